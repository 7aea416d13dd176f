/// <summary>
/// 触发器
/// </summary>
public interface ITrigger
{
    void DoTrigger();
}
