/// <summary>
/// Data holder for RopeSlefMovementControl's motion settings: the two move distances, their tween
/// durations, and the end body's GameObject name.
/// </summary>
public class ropeSelfMovementControlConfig
{
    public float moveTargetX;
    public float moveTargetY;
    public float xTime;
    public float yTime;
    public string endRigidbody;

    public ropeSelfMovementControlConfig(float moveTargetX, float moveTargetY, float xTime, float yTime, string endRigidbody)
    {
        this.moveTargetX = moveTargetX;
        this.moveTargetY = moveTargetY;
        this.xTime = xTime;
        this.yTime = yTime;
        this.endRigidbody = endRigidbody;
    }
}
