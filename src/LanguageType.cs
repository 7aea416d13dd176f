/// <summary>
/// 发布订阅系统的语言类型
/// </summary>
public class LanguageType
{
    public const string Lua = "Lua";
    public const string CS = "CS";
}
