/*
 * Drives the "close" flag of the animator on mImg's object as the ball meets this ground piece. A
 * landing by a ball on the Player layer opens it, while a deviating hit swaps in eStateSprite1,
 * calls ballOut and closes it again.
 */
using UnityEngine;

public class TV : Ground
{
    public Animator animator;
    public Sprite eStateSprite1;
    public SpriteRenderer mImg;

    private void Awake()
    {
        base.Awake();
        // The Animator is taken from mImg's object, so mImg must be assigned before Awake. Setting
        // the flag to true makes the piece start closed.
        animator = mImg.gameObject.GetComponent<Animator>();
        animator.SetBool("close", true);
    }

    public override void DeviateImpact(Collision2D collision)
    {
        base.DeviateImpact(collision);
        mImg.sprite = eStateSprite1;
        ballOut();
        animator.SetBool("close", true);
        StopAllCoroutines();

    }

    public override void LandImpact(Collision2D collision)
    {
        base.LandImpact(collision);
        if (collision != null)
        {
            if (collision.gameObject != null)
            {
                if (collision.gameObject.layer == LayerMask.NameToLayer("Player"))
                {
                    ball _ball = collision.gameObject.GetComponent<ball>();
                    if (_ball)
                    {
                        animator.SetBool("close", false);
                    }
                }
            }
        }

    }

    public override void OnCollisionEnter2D(Collision2D collision)
    {
        base.OnCollisionEnter2D(collision);
    }

    public override void OnCollisionExit2D(Collision2D collision)
    {
        base.OnCollisionExit2D(collision);
    }

    public override bool canDestroy()
    {
        return false;
    }

    private void OnDestroy()
    {
        StopAllCoroutines();
    }
}
