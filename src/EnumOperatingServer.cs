/// <summary>
/// 运营服务器
/// </summary>
public enum EnumOperatingServer
{
    ZenvaLor,
}
