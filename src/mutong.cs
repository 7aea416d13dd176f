/*
 * Ground that plays a sound whenever an object on the Player layer lands on it.
 */
using UnityEngine;
using DG.Tweening;

public class mutong : Ground
{
    
    public override void LandImpact(Collision2D collision)
    {
        base.LandImpact(collision);
        if (collision.gameObject.layer == LayerMask.NameToLayer("Player"))
        {
            SoundManager.Instance.PlaySound("mutong_clip");
        }
    }
}
