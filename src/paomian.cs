/*
 * When the player's ball lands here, plays a sound, spawns a copy of an effect child under this
 * transform and forces the ball to jump with compelJump.
 */
using UnityEngine;

public class paomian : Ground
{
    GameObject effect;
    public override void Awake()
    {
        base.Awake();
        effect = DisplayUtil.GetChild(transform.parent.gameObject, "PE_PaoMainSpinny (UnityEngine.GameObject) 1", true);
    }

    public override void LandImpact(Collision2D collision)
    {
        base.LandImpact(collision);
        if (collision != null && collision.gameObject && collision.gameObject.layer == LayerMask.NameToLayer("Player")){
        ball ball = collision.gameObject.GetComponent<ball>();
        if(ball){
         SoundManager.Instance.PlaySound("jiushengqvan_clip");
                    // Each landing makes a new active copy; the template found in Awake stays
                    // inactive.
                    Instantiate(effect, transform).SetActive(true);
          ball.compelJump();
        }
        }

    }
}
