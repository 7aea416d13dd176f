/*
 * Plays a sound when the player lands on it; everything else comes from Ground.
 */
using UnityEngine;

public class powerGrid : Ground
{
    public override void LandImpact(Collision2D collision)
    {
        base.LandImpact(collision);
        if(collision.gameObject.layer == LayerMask.NameToLayer("Player")){
          SoundManager.Instance.PlaySound("dianwang_clip");
        }
    }

}
