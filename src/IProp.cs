/// <summary>
/// 道具(标记)
/// </summary>
public interface IProp
{
}
