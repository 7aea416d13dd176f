/*
 * A ground piece that breaks when the player lands on it: it hides its sprite, disables its first
 * collider and activates the object that holds its second collider. Awake restores the intact
 * state, and collider2Ds must hold at least two entries.
 */
using UnityEngine;

public class statue : Ground
{
    public SpriteRenderer thisSpriteRenderer;
    public override void Awake()
    {
        base.Awake();
        thisSpriteRenderer = GetComponent<SpriteRenderer>();
        thisSpriteRenderer.enabled = true;
        collider2Ds[0].enabled=true;
    }
    public override void LandImpact(Collision2D collision)
    {
        base.LandImpact(collision);
        if (collision != null && collision.gameObject && collision.gameObject.layer == LayerMask.NameToLayer("Player"))
        {
            // je is stored as the landing ball, and the swap only happens when that component is
            // present.
            je = collision.gameObject.GetComponent<ball>();
            if (je)
            {
                collider2Ds[0].enabled=false;
                thisSpriteRenderer.enabled = false;
                collider2Ds[1].gameObject.SetActive(true);
            }

        }
    }
}
