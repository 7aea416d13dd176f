/*
 * A pool that traps a landing player until they click enough times. Landing disables jumping,
 * shows the click prompt, spawns splash and spinny effects, starts a looping sound and begins a
 * five-second countdown. Each click event shakes the camera, updates a Lua progress bar and raises
 * ClickCount. Reaching needClickCount frees the ball and cancels the countdown; if the countdown
 * ends first, the game is set to Lose. Update fades the sound by the ball's horizontal distance.
 */
using DG.Tweening;
using System.Collections;
using UnityEngine;

public class swimmingPool : Ground
{
    GameObject CFX2_Splash_Drops;
    bool touch;
    GameObject click;
    CSPublicSubscribeSystem inputManagerCSPublicSubscribeSystem;
    object GetMouseButtonDown0Fun;
    ball ball;
    GameObject conghuaSpinny;
    SoundInfo soundInfo = null;
    private bool controller;
    private int ClickCount = 0;
    float clickTime = 5;
    public float needClickCount = 10;
    void Start()
    {
        CFX2_Splash_Drops = DisplayUtil.GetChild(transform.parent.gameObject, "CFX2_Splash_Drops");
        inputManagerCSPublicSubscribeSystem = Singleton<AdapterPublicSubscribeSystem>.
        Instance.Get("InputManager", "CS") as CSPublicSubscribeSystem;
        if (inputManagerCSPublicSubscribeSystem != null)
        {
            GetMouseButtonDown0Fun = inputManagerCSPublicSubscribeSystem.Subscribe("FishJumpGetMouseButtonDown0", ContinuousClick);

        }
        click = DisplayUtil.GetChild(transform.parent.gameObject, "click");
        // This object serves as a template; coodDown places an active clone of it next to the
        // original.
        conghuaSpinny = DisplayUtil.GetChild(transform.parent.parent.gameObject, "PE_ConghuaSpinny (UnityEngine.GameObject)");
        click.SetActive(false);
    }

    public override void LandImpact(Collision2D collision)
    {
        base.LandImpact(collision);

        // The controller flag blocks a second trap while the player is already held.
        if (!controller && collision != null && collision.gameObject && collision.gameObject.layer == LayerMask.NameToLayer("Player"))
        {
            ball = collision.gameObject.GetComponent<ball>();
            if (ball)
            {
                ball.CanJump = false;
                controller = true;
                // The landing counts as the first click: progress shows 0, and ClickCount becomes
                // 1.
                ContinuousClick();
                StartCoroutine(coodDown());
                GameObject gameObject =Instantiate(CFX2_Splash_Drops);
                gameObject.transform.parent = transform.parent;
                gameObject.transform.position = ball.transform.position;
                gameObject.SetActive(true);
                // Each splash copy is removed after two seconds.
                Destroy(gameObject, 2);
                // The looping sound is created only once and keeps playing until OnDestroy
                // releases it.
                if (soundInfo == null)
                {
                    soundInfo = SoundManager.Instance.PlaySound("gudugudu_clip");
                    soundInfo.mAudioSource.loop = true;
                }
            }

        }
    }

    public override void DeviateImpact(Collision2D collision)
    {
        base.DeviateImpact(collision);
    }
    public void ContinuousClick()
    {
        if (controller)
        {
            SingletonMono<camera>.Instance.cameraShake(0.05f, ClickCount);
            // needClickCount is a float, so the ratio is fractional; for example, 3 clicks out of
            // 10 gives 0.3.
            LuaManager.Instance.CallFunction("CommonUIModule.RefreshCommon2", ClickCount / needClickCount);
            ClickCount++;
            // With 10 needed, the call that raises the count from 9 to 10 releases the player.
            if (needClickCount <= ClickCount)
            {
                // Stopping the coroutines cancels coodDown, so a successful escape never reaches
                // the Lose check.
                StopAllCoroutines();
                ball.CanJump = true;
                controller = false;
                ClickCount = 0;
                click.SetActive(false);
                SingletonMono<ZhenDong>.Instance.SmallZhenDong();
                LuaManager.Instance.CallFunction("CommonUIModule.CloseCommon2");
            }
        }
    }
    IEnumerator coodDown()
    {
        click.SetActive(true);
        Instantiate(conghuaSpinny, conghuaSpinny.transform.parent).SetActive(true);
        
        controller = true;
        float tempTime = clickTime;
        // Each pass waits one second, so clickTime 5 gives about five seconds. The loop ends early
        // if the game is already lost.
        while (tempTime > 0 && SingletonMono<gameResult>.Instance.GameState != EGameState.Lose)
        {
            tempTime--;
            yield return new WaitForSeconds(1);
        }
        // ClickCount is cleared before the check, so with any positive needClickCount the check
        // passes whenever the countdown runs to the end.
        ClickCount = 0;
        if (needClickCount > ClickCount)
        {
            SingletonMono<gameResult>.Instance.setGameState(EGameState.Lose);
        }
        LuaManager.Instance.CallFunction("CommonUIModule.CloseCommon2");
    }
    protected void OnDestroy()
    {
        StopAllCoroutines();
        LuaManager.Instance.CallFunction("CommonUIModule.CloseCommon2");
        if (inputManagerCSPublicSubscribeSystem != null)
        {
            inputManagerCSPublicSubscribeSystem.RemoveLitener(GetMouseButtonDown0Fun);
        }
        if (soundInfo!=null)
        {
            SoundManager.Instance.DestroySoundInfo(soundInfo);
        }
        soundInfo = null;
    }

    private void Update()
    {
        if (soundInfo!=null) {
            float distance  = Mathf.Abs(ball.transform.position.x - transform.position.x);
            // The distance is capped at 5, and muting forces it to 5. Volume is 1 minus
            // distance/5, so 2 units gives 0.6, and 5 or more gives 0.
            distance = distance >= 5 || SoundManager.soundMute ? 5 : distance;
            soundInfo.AudioVolume = 1-(distance/ 5);
        }
    }
}
