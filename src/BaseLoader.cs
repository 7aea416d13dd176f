/// <summary>
/// ResourceManager 缓存池里的通用加载器
/// </summary>
public class BaseLoader : StreamLoader
{
}
