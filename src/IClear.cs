/// <summary>
/// Declares a single Clear member that reports its outcome as a bool.
/// </summary>
public interface IClear
{
    bool Clear();
}
