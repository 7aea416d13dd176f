/// <summary>
/// 可放入 ObjectPool_ZH 的对象: 归还时 Reset
/// </summary>
public interface IPooledObjSupporter
{
    void Reset();
    void Dispose();
}
