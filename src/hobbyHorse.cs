/*
 * A Ground piece that sets its parent's z rotation to sRot in Awake. It resets the ball
 * singleton's combo jump when a Player-layer ball lands on it.
 */
using UnityEngine;

public class hobbyHorse : Ground {
    private Transform root;
    private bool opened;
    public float sRot = 20f;
    public float eRot = -20f;
    public float rotTime = 0.75f;
    public float yRatio = 0.85f;


    public void Awake() {
        base.Awake();
        root = transform.parent;
        var dt = root.eulerAngles;
        dt.z = sRot;
        // With the default sRot the parent starts tilted 20 degrees on z.
        root.eulerAngles = dt;
        dt.z = eRot;
    }

    public override void setCollision() {
        base.setCollision();
    }

    public override void setTrigger() {
        base.setTrigger();
    }

    public override void LandImpact(Collision2D collision) {
        base.LandImpact(collision);
        if (collision != null && collision.gameObject != null &&
            collision.gameObject.layer == LayerMask.NameToLayer("Player")) {
            // The found ball is stored in the inherited je, but the combo reset below goes to
            // SingletonMono<ball>.Instance.
            this.je = collision.gameObject.GetComponent<ball>();
            if (je) {
                SingletonMono<ball>.Instance.ResetComboJump();
            }
        }
    }
}
