/// <summary>
/// 资源服务器：线上 / 本地
/// </summary>
public enum EnumProjectUrl
{
    Online,
    Local,
}
