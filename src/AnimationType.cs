/// <summary>
/// Spine动画事件类型
/// </summary>
public enum AnimationType
{
    OnStart,
    OnInterrupt,
    OnEnd,
    OnDispose,
    OnComplete,
}
