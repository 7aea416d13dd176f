/// <summary>
/// 落脚点(标记)
/// </summary>
public interface IFoothold
{
}
