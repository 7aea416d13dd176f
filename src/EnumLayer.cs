/// <summary>
/// 界面层级（越往后越靠上）
/// </summary>
public enum EnumLayer
{
    Scene,
    PopWindow,
    KeyWindow,
}
