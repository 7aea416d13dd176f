/// <summary>
/// 复活点(标记)
/// </summary>
public interface IRevive
{
}
