/// <summary>
/// 视频方向
/// </summary>
public enum VIDEO_DIRECTION
{
    Standard,
    RotateLeft,
    RotateRight,
}
