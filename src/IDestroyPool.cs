/// <summary>
/// Declares DestroyPool, whose key defaults to null when callers omit it.
/// </summary>
public interface IDestroyPool
{
    bool DestroyPool(string key = null);
}
