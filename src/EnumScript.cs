/// <summary>
/// Lua 脚本加载方式
/// </summary>
public enum EnumScript
{
    IphoneLoad,
    ABLoad,
}
