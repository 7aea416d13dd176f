/*
 * Ground piece that reacts to the first landing of a ball on the Player layer. It activates the
 * sibling light_bg object, starts dance_clip and loops the Spine animation on the sibling dance
 * object. Update then scales the clip's volume by the ball's horizontal distance, and OnDestroy
 * releases the clip.
 */
using UnityEngine;

public class dancingBlanket : Ground
{
    private GameObject light_bg;
    private SpineTool spineTool;
    private SoundInfo info;
    private ball ball;

    public override void Awake()
    {
        base.Awake();

        spineTool = DisplayUtil.GetChildComponent<SpineTool>(transform.parent.gameObject, "dance");
    }

    public override void LandImpact(Collision2D collision)
    {
        base.LandImpact(collision);
        if (collision != null && collision.gameObject)
        {
            if (collision.gameObject.layer == LayerMask.NameToLayer("Player"))
            {
                this.ball = collision.gameObject.GetComponent<ball>();
                // light_bg stays null until the first landing, so this block runs once; later
                // landings only refresh the ball reference.
                if (this.ball && !light_bg)
                {
                    light_bg = DisplayUtil.GetChild(transform.parent.gameObject, "light_bg", true);
                    light_bg.SetActive(true);
                    if (info == null)
                    {
                        info = SoundManager.Instance.PlaySound("dance_clip");
                    }
                    spineTool.PlayAnim("animation", true);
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
            // Mute or a distance of 5 or more gives 5; for example, a distance of 1.5 gives volume
            // 1 - 1.5/5 = 0.7.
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
