/*
 * A ground tile that sounds and dips when the player lands on it. onStart moves it to the Default
 * layer and records the grandparent's starting local position. A landing with no ball yet recorded
 * plays a random clip from soundPath and a "boom". Entering the trigger resets the ball's combo
 * jump and tweens the grandparent down by 0.25 and back, each leg taking 0.25 seconds.
 */
using UnityEngine;
using DG.Tweening;

public class tone : Ground
{
    public string[] soundPath;
    bool played;
    Vector3 myInitPos;
    Vector3 toPos;
    bool canFall = true;
    Tweener tweener;
    protected override void onStart()
    {
        gameObject.layer = LayerMask.NameToLayer("Default");
        myInitPos = transform.parent.parent.localPosition;
        toPos = myInitPos;
        toPos.y -= 0.25f;
        base.onStart();
    }

    public override void LandImpact(Collision2D collision)
    {
        base.LandImpact(collision);
        // je, from Ground, acts as a once-only flag: after the first ball is stored, later
        // landings play nothing.
        if (!je)
        {
            if (!played)
            {
                // The int overload excludes its upper bound, so the index is always valid;
                // soundPath must not be empty.
                int index = Random.Range(0, soundPath.Length);
                SoundManager.Instance.PlaySound(soundPath[index].ToLower());
            }
            je = collision.gameObject.GetComponent<ball>();
            SoundManager.Instance.PlaySound("boom");
        }
    }
    private void OnTriggerEnter2D(Collider2D collision)
    {
        ball ball = collision.gameObject.GetComponent<ball>();
        if (ball)
        {
            ball.ResetComboJump();
            // canFall stays false until the return tween completes, so entries during a dip do not
            // start another one.
            if (canFall)
            {
                canFall = false;
                if (tweener != null)
                {
                    tweener.Pause();
                    tweener = null;
                }
                // Both targets come from myInitPos rather than the current position, so each dip
                // goes from the starting height to 0.25 below it and back.
                tweener = transform.parent.parent.DOLocalMoveY(myInitPos.y - 0.25f, 0.25f).OnComplete(() =>
                {
                    tweener = transform.parent.parent.DOLocalMoveY(myInitPos.y, 0.25f).OnComplete(() =>
                    {
                        canFall = true;
                    });
                });
            }

        }
    }
}
