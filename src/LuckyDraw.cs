/// <summary>
/// 抽奖
/// </summary>
public interface LuckyDraw
{
    void AddLuckyObjectData(ILuckObject luckObject);
    void AfterAddLuckyObject();
    void BeforAddeLuckyObject();
    ILuckObject EndLucky();
    /// <summary>
    /// enableADS defaults to false when called through this interface without the argument.
    /// </summary>
    ILuckObject GetRandomLuckyObject(bool enableADS = false);
    void StartLucky(bool enableADS = false);
}
