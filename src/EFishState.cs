/// <summary>
/// 鱼的种类(决定超级跳技能)
/// </summary>
public enum EFishState
{
    norFish,
    Fish1001,
    Fish1002,
}
