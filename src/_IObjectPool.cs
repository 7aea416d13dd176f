/// <summary>
/// 对象池接口(ObjectPool 按名字管理的子池)
/// </summary>
public interface _IObjectPool : IClear, IContains, IDestroyPool, IGetObject, IGetCount, IRetrunObject
{
}
