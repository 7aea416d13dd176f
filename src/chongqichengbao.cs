/*
 * Ground piece that reacts to a ball on the Player layer landing on it. On the first landing it
 * starts one random sound from soundPaths and enables the logo and music Animators on sibling
 * objects. Every landing plays a fixed clip and calls compelJump2 on the ball. Update sets that
 * first sound's volume from the last ball's horizontal distance, and OnDestroy releases it.
 */
using System;
using UnityEngine;

public class chongqichengbao : Ground
{
    public string[] soundPaths;
    private SoundInfo info;
    private ball ball;
    private Animator logo;
    private Animator music;

    public override void Awake()
    {
        base.Awake();

        logo = DisplayUtil.GetChild(transform.parent.gameObject, "logo").GetComponent<Animator>();
        music = DisplayUtil.GetChild(transform.parent.gameObject, "music").GetComponent<Animator>();
    }

    public override void LandImpact(Collision2D collision)
    {
        base.LandImpact(collision);
        if (collision != null && collision.gameObject)
        {
            if (collision.gameObject.layer == LayerMask.NameToLayer("Player"))
            {
                this.ball = collision.gameObject.GetComponent<ball>();
                if (this.ball)
                {
                    // info doubles as a flag, so the random sound and the animators start only
                    // once.
                    if (info == null) 
                    {
                        // The integer Random.Range excludes its maximum, so the index runs from 0
                        // to Length - 1.
                        info = SoundManager.Instance.PlaySound(soundPaths[UnityEngine.Random.Range(0, soundPaths.Length)]);
                        logo.enabled = music.enabled = true;
                    }
                    SoundManager.Instance.PlaySound("jiushengqvan_clip");
                    this.ball.compelJump2();
                }
            }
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

    private void Update()
    {
        if (this.ball && info != null)
        {
            Vector3 pos = this.ball.transform.position;
            float dis = Mathf.Abs(pos.x - transform.position.x);
            // Distances of 5 or more, mute, or any state other than Playing are clamped to 5; for
            // example, a distance of 2 gives volume 1 - 2/5 = 0.6, while 5 gives 0.
            dis = dis < 5 && !SoundManager.soundMute && SingletonMono<gameResult>.Instance.GameState == EGameState.Playing ? dis : 5;
            float volume = 1 - dis / 5;
            info.AudioVolume = volume;
        }
    }
}
