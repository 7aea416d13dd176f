/*
 * A Ground piece that plays "jiushengqvan_clip" and forces the ball to jump through compelJump
 * when a Player-layer object with a ball lands on it.
 */
using UnityEngine;

public class Lifebuoy : Ground {
    public override void LandImpact(Collision2D collision) {
        base.LandImpact(collision);
        if (collision != null && collision.gameObject != null &&
            collision.gameObject.layer == LayerMask.NameToLayer("Player")) {
            var ball = collision.gameObject.GetComponent<ball>();
            if (ball) {
                SoundManager.Instance.PlaySound("jiushengqvan_clip");
                ball.compelJump();
            }
        }
    }
}
