/*
 * Runs the default super-jump, whose strength depends on tapping. TriggerSkill plays the start
 * effects, then coodDown opens a click window in which ContinuousClick counts taps and fills a Lua
 * bar. After the window it loads two bundle effects, raises a jump counter saved in PlayerPrefs,
 * and launches the ball with a value scaled by the tap count. closeHuaXingEffect removes the
 * effect that follows the ball, and OnDisable removes the screen effect.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class NorFishSupJumpSkill : FishSupJumpSkill
{
    private GameObject jumpEff;
    private int ClickCount;
    private bool controller = false;
    private float clickTime = 3;
    private GameObject huaXingObj;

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
        // Removes the screen effect left from an earlier trigger before the new one is stored.
        if (fishJumpEff)
            GameObject.Destroy(fishJumpEff);

        SoundManager.Instance.PlaySound("superjump");

        EffectManager.playABEffect("xianyutiaoyue", (go) =>
        {
            go.transform.position = Camera.main.ViewportToWorldPoint(new UnityEngine.Vector3(0.5f, 0.5f));
            fishJumpEff = go;
        });

        EffectManager.playABEffect("fishJumpEff", (go) =>
        {
            go.transform.position = ball.Instance.transform.position;
            go.transform.localScale *= 2.0f;
        });

        yield return coodDown();
        yield return new WaitForSeconds(0.15f);
        // The bar stays visible for 0.15 s after the click window closes.
        LuaManager.Instance.CallFunction("CommonUIModule.CloseCommon2");

        PlayFlyEffect();
        PlayHuaXingEffect();
        yield return new WaitForSeconds(0.3f);

        // The saved count defaults to 0, so the first jump stores 1.
        int count = PlayerPrefs.GetInt(DataVar.Instance.fishJunpCount, 0) + 1;
        PlayerPrefs.SetInt(DataVar.Instance.fishJunpCount, count);

        CollectionUIScrollView.isLuckFishSkip(1, count);

        ball.Instance.StartSport();
        // The first value grows by 50 per tap: 12 taps in the window give superJump(600, 1750),
        // and no taps give 0.
        ball.Instance.superJump(ClickCount * 50, 1750);
        ball.Instance.ResetComboJump();
    }

    void PlayFlyEffect()
    {
        ResourceInfo info = ResourceManager.getInfoById("chaojitiaoyueqitiao");
        if (info != null)
        {
            LoaderManager.instance().loadInfo(info, PlayFlyEffectComplete);
        }
        else
        {
            LogUtil.debug("加载UIGameScene失败");
        }
    }

    void PlayFlyEffectComplete(ResourceInfo info)
    {
        AssetBundleInfo abInfo = info as AssetBundleInfo;
        if (abInfo != null)
        {
            GameObject obj = abInfo.assetBundle.LoadAsset<GameObject>(info.id);
            // The effect is not parented, so it stays where the ball was when the load callback
            // ran.
            GameObject effect = GameObject.Instantiate(obj);
            effect.transform.position = ball.Instance.transform.position;
            //效果右到左
            effect.transform.localScale = new Vector3(-1, 1, 1);
        }
    }

    void PlayHuaXingEffect()
    {
        ResourceInfo info = ResourceManager.getInfoById("chaojitiaoyuehuaxing");
        if (info != null)
        {
            LoaderManager.instance().loadInfo(info, PlayHuaXingEffectComplete);
        }
        else
        {
            LogUtil.debug("加载UIGameScene失败");
        }
    }

    void PlayHuaXingEffectComplete(ResourceInfo info)
    {
        AssetBundleInfo abInfo = info as AssetBundleInfo;
        if (abInfo != null)
        {
            GameObject obj = abInfo.assetBundle.LoadAsset<GameObject>(info.id);
            // The effect is parented to the ball and kept in a field so closeHuaXingEffect can
            // destroy it. A later load replaces the reference.
            huaXingObj = GameObject.Instantiate(obj);
            huaXingObj.transform.SetParent(ball.Instance.transform);
            huaXingObj.transform.localPosition = Vector3.zero;
            huaXingObj.transform.localScale = Vector3.one;
        }
    }



    IEnumerator coodDown()
    {
        // Resets the tap count and opens the window that ContinuousClick checks.
        ClickCount = 0;
        controller = true;
        // With clickTime 3 the loop waits at 3, 2 and 1, so the window lasts three seconds.
        for (float tempTime = clickTime; tempTime > 0; tempTime--)
        {
            yield return new UnityEngine.WaitForSeconds(1);
        }
        controller = false;
    }



    public void OnDisable()
    {
        //结束的时候删除
        if (fishJumpEff)
            GameObject.Destroy(fishJumpEff);
    }

    public void ContinuousClick()
    {
        // Taps outside the coodDown window are ignored.
        if (controller)
        {
            ClickCount++;
            // Twenty taps fill the bar to 1, and further taps push the value past 1.
            LuaManager.Instance.CallFunction("CommonUIModule.RefreshCommon2", ClickCount / 20f);
            camera.Instance.cameraShake(0.05f, ClickCount);
            ZhenDong.Instance.SmallZhenDong();
        }
    }


    public void closeHuaXingEffect()
    {

        if (huaXingObj)
            GameObject.Destroy(huaXingObj.gameObject);
    }

    public void gameLose()
    {
    }

    public void gameWin()
    {
    }
}
