/*
 * Holds the ball in a click challenge when it enters this trigger. Jumping is disabled, the attack
 * sprite shows, and coodDown gives clickTime seconds to reach needClickCount clicks, which arrive
 * through the input subscription into ContinuousClick. Reaching the count restores the ball's
 * jump, the idle sprite and the counters, and stops the timer.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class xionggui : Ground
{
    public Sprite idleSprite;
    public Sprite attackSprite;

    private SpriteRenderer spriteRenderer;

    private CSPublicSubscribeSystem inputManagerCSPublicSubscribeSystem;
    private object GetMouseButtonDown0Fun;

    private bool controller = false;
    private int ClickCount = 0;
    private float clickTime = 5;
    public float needClickCount = 10f; 

    private void Awake()
    {
        base.Awake();
        spriteRenderer = GetComponent<SpriteRenderer>();
    }

    private void Start()
    {
        inputManagerCSPublicSubscribeSystem = Singleton<AdapterPublicSubscribeSystem>.Instance.Get("InputManager", "CS") as CSPublicSubscribeSystem;
        if (inputManagerCSPublicSubscribeSystem != null)
        {
            GetMouseButtonDown0Fun = inputManagerCSPublicSubscribeSystem.Subscribe("FishJumpGetMouseButtonDown0", ContinuousClick);
        }

        spriteRenderer.sprite = idleSprite;
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (null != collision)
        {
            if (null != collision.gameObject)
            {
                if (collision.gameObject.layer == LayerMask.NameToLayer("Player"))
                {
                    je = collision.gameObject.GetComponent<ball>();
                    if (je)
                    {
                        je.CanJump = false;
                        controller = true;
                        // The entry itself counts as the first click, before the timer starts.
                        ContinuousClick();
                        StartCoroutine(coodDown());
                    }
                }
            }
        }
    }

    private void OnTriggerExit2D(Collider2D collision)
    {

    }

    public void ContinuousClick()
    {

        if (controller)
        {
            SingletonMono<camera>.Instance.cameraShake(.05f, ClickCount);
            // Progress is sent before the increment. With needClickCount 10, the first call sends
            // 0 and the tenth sends 0.9, after which ClickCount reaches 10 and the challenge ends.
            LuaManager.Instance.CallFunction("CommonUIModule.RefreshCommon2", new object[] { ClickCount / needClickCount });
            ClickCount++;
            if (needClickCount <= ClickCount)
            {
                spriteRenderer.sprite = idleSprite;
                // Stopping all coroutines cancels coodDown, so its time-out branch never runs
                // after a completed challenge.
                StopAllCoroutines();
                je.CanJump = true;
                controller = false;
                ClickCount = 0;
                SingletonMono<ZhenDong>.Instance.SmallZhenDong();
                LuaManager.Instance.CallFunction("CommonUIModule.CloseCommon2", new object[0]);
            }
        }
    }

    IEnumerator coodDown()
    {
        controller = true;
        float tempTime = clickTime;
        spriteRenderer.sprite = attackSprite;
        // The timer ticks in one-second steps, so clickTime 5 allows about five seconds. It exits
        // early once the game is already lost.
        while (tempTime > 0 && SingletonMono<gameResult>.Instance.GameState != EGameState.Lose)
        {
            tempTime--;
            yield return new WaitForSeconds(1);
        }
        // Execution reaches this point only when time ran out or the game was lost, because a
        // completed challenge stops this coroutine first.
        ClickCount = 0;
        if (needClickCount > ClickCount)
        {
            SingletonMono<gameResult>.Instance.setGameState(EGameState.Lose);
        }

        LuaManager.Instance.CallFunction("CommonUIModule.CloseCommon2", new object[0]);
    }

    protected void OnDestroy()
    {
        StopAllCoroutines();

        LuaManager.Instance.CallFunction("CommonUIModule.CloseCommon2", new object[0]);

        // Removing the listener stops clicks from reaching ContinuousClick after this object is
        // gone.
        if (inputManagerCSPublicSubscribeSystem != null)
        {
            inputManagerCSPublicSubscribeSystem.RemoveLitener(GetMouseButtonDown0Fun);
        }
    }
}
