/// <summary>
/// 抽奖对象(标记)
/// </summary>
public interface ILuckObject
{
}
