/// <summary>
/// 播放广告的用途
/// </summary>
public enum PlayADType
{
    UnLockFishSkip,
    Revive,
}
