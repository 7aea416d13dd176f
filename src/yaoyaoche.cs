/*
 * Ground piece that starts a looping animation and sound on the first player landing. It then
 * fades the sound by the ball's horizontal distance while ducking the scene audio.
 */
using UnityEngine;

public class yaoyaoche : Ground
{
    SoundInfo info;
    public SpineTool animation;
    float oldmSceneAudioSourceVolume;
    public override void Awake()
    {
        // The SpineTool is read from the transform four levels above this object.
        animation = transform.parent.parent.parent.parent.GetComponent<SpineTool>();
        canSetParent = false;
        base.Awake();
        // The scene volume recorded here is the baseline that Update ducks from and OnDisable
        // restores.
        oldmSceneAudioSourceVolume = SoundManager.Instance.mSceneAudioSource.volume;
    }
    void OnDestroy()
    {
        if (info != null)
        {
            SoundManager.Instance.DestroySoundInfo(info);
        }
        info = null;
    }
    public override void LandImpact(Collision2D collision)
    {
        base.LandImpact(collision);
        if (collision != null && collision.gameObject && collision.gameObject.layer == LayerMask.NameToLayer("Player"))
        {
            // info stays non-null after the first landing, so later landings don't restart the
            // animation or sound.
            if (info == null)
            {
                animation.PlayAnim("animation", true);
                info = SoundManager.Instance.PlaySound("yaoyaoche_clip");
            }
            je = collision.gameObject.GetComponent<ball>();
            if (je)
            {
                je.ResetComboJump();
            }
        }
    }

    void Update()
    {
        if (SingletonMono<ball>.Instance && info != null)
        {
            float dis = Mathf.Abs(SingletonMono<ball>.Instance.transform.position.x - transform.position.x);
            if (dis >= 5 || SoundManager.soundMute)
            {
                dis = 5;
            }
            // The distance is capped at 5, and forced to 5 when sound is muted. At 2 units the
            // value is 0.6, so a 0.8 baseline scene volume drops to 0.2, floored at 0.
            float value = 1 - dis / 5;
            info.AudioVolume = value;
            float oldValue = oldmSceneAudioSourceVolume - value;
            if (oldValue < 0)
            {
                oldValue = 0;
            }
            SoundManager.Instance.mSceneAudioSource.volume = oldValue;
        }
    }
    void OnDisable()
    {
        SoundManager.Instance.mSceneAudioSource.volume = oldmSceneAudioSourceVolume;
    }
}
