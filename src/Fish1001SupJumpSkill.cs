/*
 * Runs a timed super-jump for the object reached through ball.Instance. TriggerSkill plays the
 * charge, screen and burst effects, waits one second and then hands off to coodDown. coodDown sets
 * zero gravity, a fixed push, invulnerability and infinite jumping for as long as the time field
 * lasts. Its loop ticks every 0.2 s, drives a Lua progress bar, starts a countdown sound, and then
 * restores every setting it changed. gameLose and gameWin end the loop early by zeroing time, and
 * OnDisable destroys the two effects kept in fields.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;

public class Fish1001SupJumpSkill : FishSupJumpSkill
{
    /// <summary>
    /// These are templates found under ball.Instance and cached by the properties below. Unity's
    /// destroyed-object check makes a destroyed cache read as false, so the lookup runs again.
    /// </summary>
    private GameObject tadian;
    private GameObject qipao_effect;
    private GameObject shandian;
    private GameObject jumpEff;
    public GameObject fishJumpEff;
    /// <summary>
    /// Seconds of super-jump left. coodDown counts it down in 0.2 s steps, so 5 gives about 25
    /// ticks.
    /// </summary>
    public float time = 5;

    public GameObject TaDian
    {
        get
        {
            if (tadian)
            {
                return tadian;
            }
            else
            {
                return tadian = DisplayUtil.GetChild(ball.Instance.gameObject, "tadian", true);
            }
        }
    }

    public GameObject Qipao_effect
    {
        get
        {
            if (qipao_effect)
            {
                return qipao_effect;
            }
            else
            {
                return qipao_effect = DisplayUtil.GetChild(ball.Instance.gameObject, "qipao_effect", true);
            }
        }
    }

    public GameObject Shandian
    {
        get
        {
            if (shandian)
            {
                return shandian;
            }
            else
            {
                return shandian = DisplayUtil.GetChild(ball.Instance.gameObject, "shandian", true);
            }
        }
    }

    public void CreateShandian()
    {
        GameObject _shandian = GameObject.Instantiate(Shandian, ball.Instance.transform);
        _shandian.transform.localPosition = Vector3.zero;
        // Instantiate copies the template's active state, so the copy placed at the ball's local
        // origin is switched on explicitly.
        _shandian.gameObject.SetActive(true);
    }

    public void Createqipao_Effect()
    {
        GameObject _shandian = GameObject.Instantiate(Qipao_effect, ball.Instance.transform);
        _shandian.transform.localPosition = Vector3.zero;
        _shandian.gameObject.SetActive(true);
    }


    public void CreatetadianEffect()
    {
        // The copy is not parented, so it stays where the ball was: 0.4 units below and 0.2 to the
        // right of the ball's world position at that moment.
        GameObject _tadian = GameObject.Instantiate(TaDian);
        _tadian.transform.position = ball.Instance.transform.position + Vector3.down * 0.4f + new Vector3(0.2f, 0, 0);
        _tadian.gameObject.SetActive(true);

        SoundManager.Instance.PlaySound("fishskillclick");
    }

    public void closeHuaXingEffect()
    {

    }

    public void ContinuousClick()
    {

    }

    public void OnDisable()
    {
        //结束的时候删除
        GameObject.Destroy(jumpEff);
        GameObject.Destroy(fishJumpEff);
    }

    public IEnumerator TriggerSkill()
    {
        // The charge effect is parented to the ball and stored in jumpEff so that OnDisable can
        // remove it.
        EffectManager.playABEffect("MagicChargeBlue", (go) =>
        {
            go.transform.SetParent(ball.Instance.transform);
            go.transform.localPosition = Vector3.zero;
            jumpEff = go;
        });

        SoundManager.Instance.PlaySound("superjump");

        EffectManager.playABEffect("xianyutiaoyue", (go) =>
        {
            go.transform.position = Camera.main.ViewportToWorldPoint(new UnityEngine.Vector3(0.5f, 0.5f));
            fishJumpEff = go;
        });

        // This burst effect is doubled in size and is not stored, so OnDisable does not destroy
        // it.
        EffectManager.playABEffect("fishJumpEff", (go) =>
        {
            go.transform.position = ball.Instance.transform.position;
            go.transform.localScale *= 2.0f;
        });

        UnityEngine.Vector3 curGravity = GravityManager.Instance.curGravity;

        // The wait before the push totals two seconds: one second here and one inside coodDown
        // after the shandian copy appears.
        yield return new WaitForSeconds(1);

        yield return coodDown();
        // Runs only after coodDown's loop has ended and the ball settings have been restored.
        ball.Instance.ResetComboJump();
        Map.Instance.setCollision();
    }

    IEnumerator coodDown()
    {
        CreateShandian();
        yield return new WaitForSeconds(1);
        ball.Instance.changleGravityScale(0);
        ball.Instance.StartSport();
        ball.Instance.superJump(25, 0);
        ball.Instance.ChangleForce(new Vector2(300f, 0f));
        ball.Instance.setInvulnerable(true);
        ball.Instance.setInfiniteJump(true);

        Createqipao_Effect();

        SoundInfo countdown = null;
        // Ends when time reaches zero or below, either by counting down or because gameLose or
        // gameWin set it to 0.
        while (time > 0)
        {
            yield return new UnityEngine.WaitForSeconds(0.2f);
            time -= 0.2f;
            // The bar value falls from 4.8 / 5 = 0.96 after the first tick down to 0.
            LuaManager.Instance.CallFunction("CommonUIModule.RefreshCommon2", time / 5.0f);
            ball.Instance.AddResistance1();

            // Using 3.1 rather than 3 leaves room for float drift from repeated 0.2 subtraction.
            // The null check plays the sound once, about two seconds into the loop.
            if (time <= 3.1f && countdown == null)
            {
                countdown = SoundManager.Instance.PlaySound("countdown");
            }
        }
        // Undoes each change made before the loop (gravity, invulnerability, infinite jump, force
        // and fish state), then closes the bar.
        ball.Instance.resetGravityScale();
        ball.Instance.setInvulnerable(false);
        ball.Instance.setInfiniteJump(false);
        ball.Instance.ResetForce();
        ball.Instance.ChangleFishState(EFishState.norFish);
        LuaManager.Instance.CallFunction("CommonUIModule.CloseCommon2");
    }

    public void gameLose()
    {
        time = 0;
    }

    public void gameWin()
    {
        time = 0;
    }

}
