/*
 * Ground piece that spawns a throttled landing effect and plays its sound once. It sends the ball
 * out on a deviating hit and reports that it can't be destroyed.
 */
using UnityEngine;
using DG.Tweening;
public class youyanji : Ground
{
    private float showEffectTime;
    public Sprite eStateSprite1;
    public Sprite lStateSprite2;
    public SpriteRenderer mImg;
    public GameObject effectGo;

    private bool played = false;
    private bool canShowEffect
    {
        // Uses real time since startup, so timeScale doesn't affect it. Effects spawn at most once
        // per 0.75 s, and because showEffectTime starts at 0, the first one needs 0.75 s after
        // startup.
        get { return Time.realtimeSinceStartup - showEffectTime > 0.75f; }
    }

    void Awake()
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
        if (canShowEffect)
        {
            showEffectTime = Time.realtimeSinceStartup;
            Transform effect = Instantiate(effectGo).transform;
            effect.position = effectGo.transform.position;
            effect.gameObject.SetActive(true);
        }
        // played is never reset, so the sound plays once per component.
        if(!played)
        {
            SoundManager.Instance.PlaySound("youyanji_clip");
            played = true;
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
}
