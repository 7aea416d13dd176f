/// <summary>
/// 翻页
/// </summary>
public interface IPage
{
    void toTargetPage(int page);
    int LeftPage();
    int RightPage();
    int NoPage();
}
