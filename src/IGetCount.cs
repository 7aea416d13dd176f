/// <summary>
/// Declares GetCount, letting callers read a count through the interface.
/// </summary>
public interface IGetCount
{
    int GetCount();
}
