/*
 * Moves a ground piece back and forth around its start position with DOTween, horizontally,
 * vertically or both, and sets its rope joints and end body to match. Start records the centre,
 * sets up the physics, and starts both tween loops. When a leg finishes, it starts the opposite
 * leg, so the loops never stop. serialize and DeSerialization carry the motion values and the end
 * body's name through ropeSelfMovementControlConfig.
 */
using DG.Tweening;
using System.Collections;
using UnityEngine;

public class RopeSlefMovementControl : Ground
{
  private float oldx;
  private float oldy;
  public float moveTargetX;
  public float moveTargetY;
  public float xTime;
  public float yTime;
  public HingeJoint2D[] hingeJoint2Ds;
  public Rigidbody2D endRigidbody;

  private bool canUpDwon => Mathf.Abs(this.moveTargetY) > 0.0;

  private bool canLeftRight => Mathf.Abs(this.moveTargetX) > 0.0;

  /// <summary>
  /// A zero moveTargetX locks every hinge at 0 degrees and leaves the end body dynamic. Any other
  /// value lets the joints swing 25 degrees each way and makes the end body kinematic. These values
  /// are read only here, so DeSerialization affects them only if it runs first.
  /// </summary>
  private IEnumerator Start()
  {
    this.oldx = this.transform.localPosition.x;
    this.oldy = this.transform.localPosition.y;
    if (this.endRigidbody)
      this.endRigidbody.bodyType = this.canLeftRight ? RigidbodyType2D.Kinematic : RigidbodyType2D.Dynamic;
    foreach (HingeJoint2D hingeJoint2D in this.hingeJoint2Ds)
      hingeJoint2D.limits = this.canLeftRight ? new JointAngleLimits2D()
      {
        min = -25f,
        max = 25f
      } : new JointAngleLimits2D() { min = 0.0f, max = 0.0f };
    this.go();
    // The vertical loop begins one frame after the horizontal one.
    yield return null;
    this.down();
  }

  public void go()
  {
    if (!this.canLeftRight)
      return;
    // Example: with oldx 2, moveTargetX 1.5 and xTime 3, the piece moves to 0.5 in 3 s and then to
    // 3.5 in 3 s. The first leg covers half the distance in the same time. A negative moveTargetX
    // starts the swing the other way.
    this.transform.DOLocalMoveX(this.oldx - this.moveTargetX, this.xTime).SetEase<Tweener>(Ease.Linear).OnComplete<Tweener>(new TweenCallback(this.back));
  }

  public void back()
  {
    if (!this.canLeftRight)
      return;
    this.transform.DOLocalMoveX(this.oldx + this.moveTargetX, this.xTime).SetEase<Tweener>(Ease.Linear).OnComplete<Tweener>(new TweenCallback(this.go));
  }

  public void up()
  {
    if (!this.canUpDwon)
      return;
    this.transform.DOLocalMoveY(this.oldy + this.moveTargetY, this.yTime).SetEase<Tweener>(Ease.Linear).OnComplete<Tweener>(new TweenCallback(this.down));
  }

  public void down()
  {
    if (!this.canUpDwon)
      return;
    this.transform.DOLocalMoveY(this.oldy - this.moveTargetY, this.yTime).SetEase<Tweener>(Ease.Linear).OnComplete<Tweener>(new TweenCallback(this.up));
  }

  public string serialize()
  {
    // An unassigned endRigidbody is stored as an empty name.
    return JsonUtility.ToJson(new ropeSelfMovementControlConfig(this.moveTargetX, this.moveTargetY, this.xTime, this.yTime, this.endRigidbody ? this.endRigidbody.name : string.Empty));
  }

  public void DeSerialization(ropeSelfMovementControlConfig ropeSelfMovementControlConfig)
  {
    this.moveTargetX = ropeSelfMovementControlConfig.moveTargetX;
    this.moveTargetY = ropeSelfMovementControlConfig.moveTargetY;
    this.xTime = ropeSelfMovementControlConfig.xTime;
    this.yTime = ropeSelfMovementControlConfig.yTime;
    if (string.IsNullOrEmpty(ropeSelfMovementControlConfig.endRigidbody))
      return;
    // The end body is looked up by its stored name under the parent; an empty name keeps the
    // current reference.
    this.endRigidbody = DisplayUtil.GetChild(this.transform.parent.gameObject, ropeSelfMovementControlConfig.endRigidbody, true).GetComponent<Rigidbody2D>();
  }

  public override void LandImpact(Collision2D collision)
  {
    base.LandImpact(collision);
    // After the base landing handling, only objects on the Player layer that have a ball component
    // get their combo jump reset.
    if (collision == null || !collision.gameObject || collision.gameObject.layer != LayerMask.NameToLayer("Player"))
      return;
    ball component = collision.gameObject.GetComponent<ball>();
    if (!component)
      return;
    component.ResetComboJump();
  }
}
