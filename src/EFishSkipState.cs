/// <summary>
/// 皮肤状态(以名字作为PlayerPrefs的键)
/// </summary>
public enum EFishSkipState
{
    lucky,
    nornal,
    not,
    select,
}
