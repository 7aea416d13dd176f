/*
 * Ground piece that anchors its parent's DistanceJoint2D at its own start position and plays a
 * sound when the player lands.
 */
using UnityEngine;

public class yuchapao : Ground
{
    DistanceJoint2D distanceJoint;

    void Start()
    {
        transform.parent.GetComponent<DistanceJoint2D>().connectedAnchor = transform.position;
    }

    public override void LandImpact(Collision2D collision)
    {
        base.LandImpact(collision);
        if (collision.gameObject.layer == LayerMask.NameToLayer("Player"))
        {
            SoundManager.Instance.PlaySound("wangyvanj");
        }
    }
}
