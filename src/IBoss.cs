/// <summary>
/// Boss(ToString作为血量缓存的键)
/// </summary>
public interface IBoss
{
    /// <summary>
    /// Hp has a setter, so implementers must let callers change it.
    /// </summary>
    int Hp { get; set; }
    bool hit();
    bool moveing();
    bool isFishCanJump();
}
