/*
 * Finish marker triggered when a ball on the Player layer enters its trigger. Each entry switches
 * the sibling endPoint sprite to finishSprite. The first entry only also plays ending_clip and
 * spawns a confetti effect loaded from Resources, parented here and scaled threefold. Update fades
 * the clip by horizontal distance to the ball, and OnDestroy releases it.
 */
using UnityEngine;

public class endPoint : Ground
{
    public Sprite finishSprite;
    private SpriteRenderer spriteRenderer;

    private ball ball;
    private SoundInfo info;
    private void Awake()
    {
        base.Awake();
        spriteRenderer = DisplayUtil.GetChild(transform.parent.gameObject, "endPoint").GetComponent<SpriteRenderer>();
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision != null && collision.gameObject)
        {
            if (collision.gameObject.layer == LayerMask.NameToLayer("Player"))
            {
                this.ball = collision.gameObject.GetComponent<ball>();
                if (this.ball)
                {
                    spriteRenderer.sprite = finishSprite;
                    // info serves as the one-time flag for both the sound and the effect.
                    if (info == null)
                    {
                        info = SoundManager.Instance.PlaySound("ending_clip");
                        GameObject fx = GameObject.Instantiate(Resources.Load<GameObject>("Epic Toon FX/PE_ConfettiBlastRainbow (UnityEngine.GameObject)"), transform.position, Quaternion.identity, transform);
                        fx.transform.localScale = Vector3.one * 3;
                    }
                }
            }
        }
    }

    private void Update()
    {
        if (this.ball && info != null)
        {
            Vector3 pos = this.ball.transform.position;
            float dis = Mathf.Abs(pos.x - transform.position.x);
            // Mute or a distance of 5 or more gives 5; for example, a distance of 4 gives volume 1
            // - 4/5 = 0.2.
            dis = dis < 5 && !SoundManager.soundMute ? dis : 5;
            float volume = 1 - dis / 5;
            info.AudioVolume = volume;
        }
    }

    private void OnDestroy()
    {
        if (info != null)
        {
            SoundManager.Instance.DestroySoundInfo(info);
        }
        info = null;
    }
}
