/*
 * A Ground piece that shows lStateSprite2 from Awake and after the ball deviates off it, and
 * eStateSprite1 after a landing. canDestroy returns false.
 */
using UnityEngine;

public class light : Ground {
    public Sprite eStateSprite1;
    public Sprite lStateSprite2;
    public SpriteRenderer mImg;

    private void Awake() {
        base.Awake();
        // mImg must already be assigned in the inspector, because Awake uses it directly.
        mImg.sprite = lStateSprite2;
    }

    public override void DeviateImpact(Collision2D collision) {
        base.DeviateImpact(collision);
        // The base call and ballOut both run before the sprite changes back.
        ballOut();
        mImg.sprite = lStateSprite2;
    }

    public override void LandImpact(Collision2D collision) {
        base.LandImpact(collision);
        mImg.sprite = eStateSprite1;
    }

    public override void OnCollisionEnter2D(Collision2D collision) {
        base.OnCollisionEnter2D(collision);
    }


    public override void OnCollisionExit2D(Collision2D collision) {
        base.OnCollisionExit2D(collision);
    }

    public override bool canDestroy() {
        return false;
    }
}
