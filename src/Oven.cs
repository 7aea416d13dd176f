/*
 * When the player's ball lands on this ground, a checkTime-second countdown starts and a warning
 * text and fuse effect appear next to the ball. If the ball is still recorded as standing here
 * when the countdown ends and it is not invulnerable, the game is lost. LandImpact records the
 * collision in `other`, starts the countdown (CheckCollision2D) and the red-tint coroutine
 * (maoYan). DeviateImpact, which runs when contact ends, stops the countdown, fades the tint out,
 * hides the text and effect, and clears `other`. Both coroutines read `other` and `je`, so the
 * ball leaving in time is what prevents the loss.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Oven : Ground
{
    /// <summary>
    /// Collision of the ball now standing here, or null once it has left; CheckCollision2D reads
    /// this to decide whether the ball stayed too long.
    /// </summary>
    Collision2D other;
    public Transform maoyanEffect;
    GameObject text_yaosi;
    Coroutine maoYanCoroutine;
    /// <summary>
    /// Running countdown, non-null while it is pending; it is reset to null only in DeviateImpact.
    /// </summary>
    Coroutine CheckCoroutine;
    /// <summary>
    /// Seconds the ball may stay before losing; also the length of every tint fade.
    /// </summary>
    public float checkTime= 3;
    void Awake()
    {
        base.Awake();
        maoyanEffect = DisplayUtil.GetChild(transform.parent.gameObject, "PE_BombFuse2 (UnityEngine.GameObject)", true).transform;
        text_yaosi = DisplayUtil.GetChild(transform.parent.parent.gameObject, "text_yaosi", true);
        text_yaosi.gameObject.SetActive(false);
        maoyanEffect.gameObject.SetActive(false);
    }


    /// <summary>
    /// 接触烤箱，弹跳能力失效
    /// </summary>
    /// <param name="collision"></param>
    public override void DeviateImpact(Collision2D collision)
    {
        base.DeviateImpact(collision);
        if(collision!=null)
        if (collision.gameObject.layer == LayerMask.NameToLayer("Player"))
        {
            je = collision.gameObject.GetComponent<ball>();
            if (je)
            {
                // Stopping the countdown here is what cancels the loss when the ball leaves before
                // checkTime runs out.
                if(CheckCoroutine != null)
                {
                   StopCoroutine(CheckCoroutine);
                    CheckCoroutine = null;
                }
                // Fades the ball from its current colour back to transparent white over checkTime,
                // undoing the red tint that maoYan applied.
                SingletonMono<ball>.Instance.fade(SingletonMono<ball>.Instance.curColor, new Color(1f, 1f, 1f, 0f), checkTime);
                maoyanEffect.transform.position = SingletonMono<ball>.Instance.transform.position;
                maoyanEffect.gameObject.SetActive(false);
                if(maoYanCoroutine!=null)
                StopCoroutine(maoYanCoroutine);
                text_yaosi.gameObject.SetActive(false);
            }
        }
        // Only the ball recorded on landing clears `other`; contact ending with any other object
        // leaves it set.
        if(other!=null)
        if (collision.gameObject == other.gameObject)
        {
            other = null;
        }
    }

    /// <summary>
    /// 即将弹跳（开始进行冒膜检测）
    /// </summary>
    /// <param name="collision"></param>
    public override void LandImpact(Collision2D collision)
    {
        base.LandImpact(collision);
        if(collision!=null)
        if (collision.gameObject.layer == LayerMask.NameToLayer("Player"))
        {
            je = collision.gameObject.GetComponent<ball>();
            if (je)
            {
                // Only one countdown runs at a time, so a second landing before DeviateImpact does
                // not restart it and time still counts from the first landing.
                if(CheckCoroutine == null)
                CheckCoroutine= StartCoroutine(CheckCollision2D());
                other = collision;
                text_yaosi.gameObject.SetActive(true);
                // The warning text sits 1.2 units to the right of the ball; for example, a ball at
                // x=3 puts it at x=4.2.
                Vector3 force = je.transform.position;
                force.x += 1.2f;
                text_yaosi.transform.position = force;
                maoyanEffect.transform.position = SingletonMono<ball>.Instance.transform.position;
                maoyanEffect.gameObject.SetActive(true);
                SingletonMono<ball>.Instance.ResetComboJump();
                UnityEngine.Debug.LogError("kaishi");
                if (maoYanCoroutine != null)
                    StopCoroutine(maoYanCoroutine);
                // Restarting the tint coroutine means each landing begins a fresh 4.5-second tint.
                maoYanCoroutine = StartCoroutine(maoYan());
                if (SingletonMono<gameResult>.Instance.GameState == EGameState.Start || SingletonMono<gameResult>.Instance.GameState == EGameState.Playing)
                    SoundManager.Instance.PlaySound("teibanshao");
            }
        }
    }
    /// <summary>
    /// 触发烤箱效果
    /// </summary>
    /// <returns></returns>
    IEnumerator maoYan()
    {
        Color color = Color.red;
        color.a = 0.5f;

        SingletonMono<ball>.Instance.fade(new Color(1f, 1f, 1f, 0f), color,checkTime);
        // Waits a fixed 4.5 seconds whatever checkTime is, then fades the tint out and hides the
        // effect.
        yield return new WaitForSeconds(1.5f + 3f);
        maoyanEffect.transform.position = SingletonMono<ball>.Instance.transform.position;
        SingletonMono<ball>.Instance.fade(SingletonMono<ball>.Instance.curColor, new Color(1f, 1f, 1f, 0f), checkTime);
        maoyanEffect.gameObject.SetActive(false);
    }
    /// <summary>
    /// 碰撞检测(弹跳后处理检测)
    /// </summary>
    /// <returns></returns>
    IEnumerator CheckCollision2D()
    {
        // After checkTime, a non-null `other` means DeviateImpact has not run for this ball since
        // it landed.
        yield return new WaitForSeconds(checkTime);
        if (other != null)
            if (other.gameObject.layer == LayerMask.NameToLayer("Player"))
        {
            if (!je.isInvulnerable())
                SingletonMono<gameResult>.Instance.setGameState(EGameState.Lose);
        }

    }
}
