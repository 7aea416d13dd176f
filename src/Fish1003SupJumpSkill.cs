/*
 * Runs a shorter super-jump. TriggerSkill attaches a charge effect to the ball, waits three
 * seconds and starts motion, then coodDown gives three seconds of invulnerability and infinite
 * jumping while a Lua bar drains. gameLose, gameWin and OnDisable do nothing here, so they do not
 * cut the countdown short.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Fish1003SupJumpSkill : FishSupJumpSkill
{
    private GameObject jumpEff;

    public void gameLose()
    {
    }

    public void gameWin()
    {
    }

    public void closeHuaXingEffect()
    {

    }

    public void ContinuousClick()
    {

    }

    public void OnDisable()
    {

    }

    public GameObject fishJumpEff
    {
        get
        {
            return jumpEff;
        }

        set
        {
            jumpEff = value;
        }
    }

    public IEnumerator TriggerSkill()
    {
        EffectManager.playABEffect("MagicChargeBlue", (go) =>
        {
            go.transform.SetParent(ball.Instance.transform);
            go.transform.localPosition = Vector3.zero;
            fishJumpEff = go;
        });

        yield return new WaitForSeconds(3);

        ball.Instance.StartSport();
        yield return coodDown();
        ball.Instance.ResetComboJump();
        Map.Instance.setCollision();
    }

    IEnumerator coodDown()
    {
        // The counter is local, so every trigger restarts at 3. The bar reads 1, then 2/3, 1/3 and
        // 0 at one-second steps.
        float time = 3;
        ball.Instance.setInvulnerable(true);
        ball.Instance.setInfiniteJump(true);
        LuaManager.Instance.CallFunction("CommonUIModule.RefreshCommon2", 1);
        while (time > 0)
        {
            yield return new UnityEngine.WaitForSeconds(1);
            time -= 1;
            LuaManager.Instance.CallFunction("CommonUIModule.RefreshCommon2", time / 3.0f);
        }
        LuaManager.Instance.CallFunction("CommonUIModule.CloseCommon2");
        ball.Instance.setInvulnerable(false);
        ball.Instance.setInfiniteJump(false);
    }
}
