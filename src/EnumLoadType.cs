/// <summary>
/// 界面加载方式：Resources 目录 / AssetBundle
/// </summary>
public enum EnumLoadType
{
    L_Resources,
    L_AssetBundle,
}
