/*
 * Makes this ground piece swing briefly the first time it is landed on. The body turns dynamic
 * with its distance joint on, and half a second later both are frozen again. A deviating hit calls
 * ballOut.
 */
using UnityEngine;

public class weinasi : Ground
{
    public Sprite eStateSprite1;
    public Sprite lStateSprite2;
    public SpriteRenderer mImg;
    public Rigidbody2D rigidbody;
    public DistanceJoint2D distanceJoint;
    private bool isDynamic;
    private void Awake()
    {
        base.Awake();
    }

    public override void DeviateImpact(Collision2D collision)
    {
        base.DeviateImpact(collision);
        ballOut();
    }

    public override void LandImpact(Collision2D collision)
    {
        base.LandImpact(collision);
        // isDynamic is never reset, so only the first landing starts the swing. The Invoke string
        // must match stopDistanceJoint's name.
        if (isDynamic) return;
        isDynamic = true;
        rigidbody.bodyType = RigidbodyType2D.Dynamic;
        distanceJoint.enabled = true;
        Invoke("stopDistanceJoint", .5f);
    }

    public void stopDistanceJoint()
    {
        rigidbody.bodyType = RigidbodyType2D.Static;
        distanceJoint.enabled = false;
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
}
