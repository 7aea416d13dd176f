/// <summary>
/// Declares a name lookup that reports by bool whether the name is present.
/// </summary>
public interface IContains
{
    bool Contains(string name);
}
