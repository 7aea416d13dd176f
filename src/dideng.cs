/*
 * Ground piece that, on the first landing by a ball on the Player layer, swaps the sibling bideng
 * sprite to unLight and makes the parent's Rigidbody2D dynamic so it falls under physics.
 */
using UnityEngine;

public class dideng : Ground
{
    public Sprite unLight;
    private SpriteRenderer render;
    private Rigidbody2D rigidbody2D;

    public override void LandImpact(Collision2D collision)
    {
        base.LandImpact(collision);
        // render stays null until that landing and then acts as a done flag, so the swap and the
        // drop happen once.
        if (!render)
        {
            if (collision != null && collision.gameObject)
            {
                if (collision.gameObject.layer == LayerMask.NameToLayer("Player"))
                {
                    je = collision.gameObject.GetComponent<ball>();
                    if (je)
                    {
                        rigidbody2D = transform.parent.GetComponent<Rigidbody2D>();
                        render = DisplayUtil.GetChildComponent<SpriteRenderer>(transform.parent.gameObject, "bideng");
                        render.sprite = unLight;
                        rigidbody2D.bodyType = RigidbodyType2D.Dynamic;
                    }
                }
            }
        }
    }
}
