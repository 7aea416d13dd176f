/// <summary>
/// 界面模块名
/// </summary>
public enum UIModuleEnum
{
    UIPopWindow,
}
