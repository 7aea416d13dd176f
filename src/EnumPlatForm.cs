/// <summary>
/// 运行平台
/// </summary>
public enum EnumPlatForm
{
    PC,
    Iphone,
    Android,
}
