/*
 * Ground subtype that pops when a Player-layer object lands on it. It plays "boom" and forces the
 * ball into compelJump, shows sprite1 for 0.05 s and sprite2 for 0.02 s, then destroys the parent
 * object.
 */
using UnityEngine;

//气球
public class balloon : Ground
{
    public Sprite sprite1;
    public Sprite sprite2;
    public SpriteRenderer spriteRenderer;

    protected override void onStart()
    {
        // The qiqiu sprite renderer is found on the parent before the base start logic runs.
        spriteRenderer = DisplayUtil.GetChild(transform.parent.gameObject, "qiqiu", true).GetComponent<SpriteRenderer>();
        base.onStart();
    }

    public override void DeviateImpact(Collision2D collision)
    {
        base.DeviateImpact(collision);
    }

    public override void LandImpact(Collision2D collision)
    {
        base.LandImpact(collision);
        if (collision != null && collision.gameObject && collision.gameObject.layer == LayerMask.NameToLayer("Player"))
        {
            var ball = collision.gameObject.GetComponent<ball>();
            if (ball)
            {
                SoundManager.Instance.PlaySound("boom");
                ball.compelJump();
                StartCoroutine(IBallOut());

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

    System.Collections.IEnumerator IBallOut()
    {
        ballOut();
        spriteRenderer.sprite = sprite1;
        yield return new WaitForSeconds(0.05f);
        spriteRenderer.sprite = sprite2;
        yield return new WaitForSeconds(0.02f);
        // Destroys the parent object, which removes this component along with its siblings.
        Destroy(transform.parent.gameObject);
    }

    public override bool canDestroy()
    {
        return true;
    }
}
