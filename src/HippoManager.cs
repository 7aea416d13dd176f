/*
 * Keeps a scene-wide HippoManager that reports analytics events to Umeng and sends rewarded-ad
 * requests to one handler per PlayADType. Awake publishes the instance, starts Umeng and logs a
 * first event; Start then registers the handlers, on Android alone. PlayAD (Lua callback names)
 * and PlayAD_1 (Actions) both go to IPlayAD.PlayAD, which stores the callbacks before the handler
 * asks PelvoNexSDK to show an ad with its own PlayADFinish and PlayADFail as results. Those
 * methods run the stored callbacks and copy curTime into playADLastTime.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Hippo;
using Lean.Pool;
using DG.Tweening;
using UnityEngine.EventSystems;
using Lean.Touch;
using Thor.Core;
using Newtonsoft.Json;
using UnityEngine.UI;

public class HippoManager : MonoBehaviour
{
    /// <summary>
    /// Copied into playADLastTime by setPlayADLastTime; nothing in this file updates it, so it
    /// holds whatever is assigned from outside.
    /// </summary>
    public float curTime;
    private static HippoManager m_instance;
    public static HippoManager Instance
    {
        get { return m_instance; }
    }

    //上次播放广告的时间
    public float playADLastTime = -10000;
    private Dictionary<PlayADType, IPlayAD> iplayADs;
    public bool canPlay = false;

    void Awake()
    {
        // Each Awake overwrites the instance with no duplicate check, so the last HippoManager to
        // wake is the one Instance returns.
        m_instance = this;
        Umeng.Analytics.StartWithAppKeyAndChannelId("YOUR_UMENG_APP_KEY", "umeng");
        Umeng.Analytics.SetLogEnabled( Debug.isDebugBuild);
        // Umeng has to be started on the line above before this first event is sent; this becomes
        // event GameState with the single pair GameState=Awake.
        sendEvent("GameState", "Awake", "GameState");
     }

    void Start()
    {
        InitADS();
    }

    /// <summary>
    /// keys is used both as the pair list and as the event ID, so it must itself be in key#value
    /// form.
    /// </summary>
    public static void sendEvent(string keys)
    {
        if (!string.IsNullOrEmpty(keys))
            UMengDictEventDouble(keys, keys);
    }

    public static void sendEvent(string dictStr, string eventID)
    {
        if (!string.IsNullOrEmpty(dictStr) && !string.IsNullOrEmpty(eventID))
            UMengDictEventDouble(dictStr, eventID);
    }

    public static void sendEvent(string dictStr, string value, string eventID)
    {
        if (!string.IsNullOrEmpty(dictStr) && !string.IsNullOrEmpty(eventID) && !string.IsNullOrEmpty(value))
            UMengDictEvent(dictStr, value, eventID);
    }


    /// <summary>
    /// Sends one event whose attribute dictionary holds exactly one keys=value pair.
    /// </summary>
    public static void UMengDictEvent(string keys, string value, string eventID)
    {
        Dictionary<string, string> Dict = new Dictionary<string, string>();
        Dict.Add(keys, value);
        Umeng.Analytics.Event(eventID, Dict);
    }

    //传入 dictStr="key1#use0,key2#use2"
    public static void UMengDictEventDouble(string dictStr, string eventID)
    {
        // Each comma-separated segment must contain a '#', or kv[1] throws
        // IndexOutOfRangeException; a repeated key makes Dictionary.Add throw ArgumentException;
        // text after a second '#' is dropped.
        Dictionary<string, string> Dict = new Dictionary<string, string>();
        string[] arrs = dictStr.Split(',');
        foreach (string dict in arrs)
        {
            string[] kv = dict.Split('#');
            Dict.Add(kv[0], kv[1]);
        }
        Umeng.Analytics.Event(eventID, Dict);
    }


    //初始化广告 
    private void InitADS()
    {
        // On other platforms iplayADs stays null, which is why both PlayAD methods return early
        // there before touching it.
        if (Application.platform == RuntimePlatform.Android)
        {
            iplayADs = new Dictionary<PlayADType, IPlayAD>();
            // Each handler gets this manager so it can read canPlay and record the last ad time.
            iplayADs.Add(PlayADType.UnLockFishSkip, new PlayADOnUnLockFishSkip(this));
            iplayADs.Add(PlayADType.Revive, new PlayADOnRevive(this));
        }

    }

    //判断广告是否能得到播放
    public bool canPlayAD()
    {
        return canPlay;
    }

    //设置上次广告时间
    public void setPlayADLastTime()
    {
        // Called by the handlers after an ad finishes or fails, so playADLastTime marks the end of
        // the most recent attempt.
        playADLastTime = curTime;
    }

    //-----------------------------包装广告等操作-------------------------

    public void ShowBannerAd()
    {

    }

    public void HideBannerAds()
    {
    }

    //供Lua调用得播放激励广告
    public void PlayAD(PlayADType playADType, string failCallBack, string startCallBack, string finishCallBack)
    {
        // This return has to come before the lookup, because iplayADs is null off Android.
        if (Application.platform != RuntimePlatform.Android)
            return;
        // An unregistered type is ignored without any callback being run.
        if (iplayADs.ContainsKey(playADType))
        {
            IPlayAD playAD = iplayADs[playADType];
            playAD.PlayAD(failCallBack, startCallBack, finishCallBack);
        }
    }
    /// <summary>
    /// Same as PlayAD but with delegates; both reach the same object-typed IPlayAD.PlayAD, which
    /// tells strings from Actions by type.
    /// </summary>
    public void PlayAD_1(PlayADType playADType, Action failCallBack, Action startCallBack, Action finishCallBack)
    {
        if (Application.platform != RuntimePlatform.Android)
           return;
        if (iplayADs.ContainsKey(playADType))
        {
            IPlayAD playAD = iplayADs[playADType];
            playAD.PlayAD(failCallBack, startCallBack, finishCallBack);
        }
    }

    void Update()
    {

    }
}

/// <summary>
/// Handles the UnLockFishSkip ad and keeps a persistent count of finished ads.
/// </summary>
public class PlayADOnUnLockFishSkip : IPlayAD
{
    public PlayADOnUnLockFishSkip(HippoManager hippoManager)
        : base(hippoManager)
    {
    }

    /// <summary>
    /// The PlayAD below never calls this, so canPlay does not gate this ad.
    /// </summary>
    public override bool CanPlayAD()
    {
        return base.CanPlayAD();
    }

    //广告播放完成（视频广告）无论看多长，都触发此方法
    public override void PlayADFinish()
    {
        // The count lives in PlayerPrefs under the key named by DataVar.playVdoCount, starting at
        // 0; a saved 2 becomes 3, is written back, and 3 is passed along with 4.
        int playVdoCount = PlayerPrefs.GetInt(Singleton<DataVar>.Instance.playVdoCount, 0);
        playVdoCount++;
        PlayerPrefs.SetInt(Singleton<DataVar>.Instance.playVdoCount, playVdoCount);
        CollectionUIScrollView.isLuckFishSkip(4, playVdoCount);
        // The base callbacks run after the count is saved, so they see the updated value.
        base.PlayADFinish();
        if (hippoManager != null)
        {
            hippoManager.setPlayADLastTime();
        }

    }

    //广告播放失败（包括，视频没看完中途退出，互动广告没有安装就打开）
    public override void PlayADFail()
    {
        base.PlayADFail();
        if (hippoManager != null)
        {
            hippoManager.setPlayADLastTime();
        }
    }

    public override void PlayAD(object failCallBack, object startCallBack, object finishCallBack)
    {
        // Stores the callbacks first so PlayADFinish and PlayADFail can find them when the SDK
        // reports back.
        base.PlayAD(failCallBack, startCallBack, finishCallBack);
        if (Application.platform != RuntimePlatform.Android)
            return;
        Debug.LogError("aaa----------播放广告");
        SingletonMono<PelvoNexSDK>.Instance.ShowAd(PlayADFinish,PlayADFail);
    }
}



/// <summary>
/// Handles the Revive ad and logs an ADS event on completion.
/// </summary>
public class PlayADOnRevive : IPlayAD
{
    public PlayADOnRevive(HippoManager hippoManager)
        : base(hippoManager)
    {
    }

    //广告播放完成（视频广告）无论看多长，都触发此方法
    public override void PlayADFinish()
    {
        base.PlayADFinish();
        if (hippoManager != null)
        {
            hippoManager.setPlayADLastTime();
        }
        // Logged after the callbacks, as event ADS with the pair Revive=PlayADFinish.
        HippoManager.sendEvent("Revive", "PlayADFinish", "ADS");

    }

    //广告播放失败（包括，视频没看完中途退出，互动广告没有安装就打开）
    public override void PlayADFail()
    {
        base.PlayADFail();
        if (hippoManager != null)
        {
            hippoManager.setPlayADLastTime();
        }
    }

    /// <summary>
    /// Always returns true, so the canPlay flag on HippoManager has no effect on this ad.
    /// </summary>
    public override bool CanPlayAD()
    {
        bool canPlay = true;
        return canPlay;
    }

    public override void PlayAD(object failCallBack, object startCallBack, object finishCallBack)
    {
        if (!CanPlayAD())
            return;
        base.PlayAD(failCallBack, startCallBack, finishCallBack);
        if (Application.platform != RuntimePlatform.Android)
            return;
        SingletonMono<PelvoNexSDK>.Instance.ShowAd(PlayADFinish, PlayADFail);
        Debug.LogError("bbb----------播放广告");
    }
}


/// <summary>
/// Base class for ad handlers: keeps each callback either as a Lua function name or as an Action
/// and runs whichever is set when the SDK reports a result.
/// </summary>
public class IPlayAD
{
    /// <summary>
    /// For each kind, a non-null argument to PlayAD leaves at most one of the string and the Action
    /// set; a null argument keeps the previous value.
    /// </summary>
    protected string failCallBack;
    protected string startCallBack;
    protected string finishCallBack;

    protected Action failCallBack_action;
    protected Action startCallBack_action;
    protected Action finishCallBack_action;

    protected HippoManager hippoManager;

    public IPlayAD(HippoManager hippoManager)
    {
        this.hippoManager = hippoManager;
    }

    //广告播放失败（包括，视频没看完中途退出，互动广告没有安装就打开）
    public virtual void PlayADFail()
    {
        // When both forms are set, the Lua function runs before the Action.
        if (!string.IsNullOrEmpty(failCallBack))
            LuaManager.Instance.CallFunction(failCallBack);
        if (failCallBack_action != null)
            failCallBack_action();
    }

    //广告播放开始（）视频广告、互动广告有效
    public virtual void PlayADStart()
    {
        if (!string.IsNullOrEmpty(startCallBack))
            LuaManager.Instance.CallFunction(startCallBack);
        if (startCallBack_action != null)
            startCallBack_action();
    }

    //广告播放完成（视频广告）无论看多长，都触发此方法
    public virtual void PlayADFinish()
    {
        if (!string.IsNullOrEmpty(finishCallBack))
        {
            Debug.LogError("hhhhcall22222" + finishCallBack);
            LuaManager.Instance.CallFunction(finishCallBack);
        }
        
        if (finishCallBack_action != null)
            finishCallBack_action();
    }

    IEnumerator IEfinishCallBack()
    {
        yield return new WaitForSeconds(0.05f);
        Debug.LogError("hhhhcall111" + finishCallBack);
        if (!string.IsNullOrEmpty(finishCallBack))
        {
            Debug.LogError("hhhhcall22222" + finishCallBack);
            LuaManager.Instance.CallFunction(finishCallBack);
        }
            
        if (finishCallBack_action != null)
            finishCallBack_action();
    }




    /// <summary>
    /// Example: PlayAD("OnFail", null, act) sets failCallBack to "OnFail" with a null Action,
    /// leaves both start fields unchanged, and stores act with a null finish string.
    /// </summary>
    public virtual void PlayAD(object failCallBack, object startCallBack, object finishCallBack)
    {
        if (failCallBack != null)
        {
            var isFun = failCallBack is Action;
            this.failCallBack_action = isFun ? failCallBack as System.Action : null;
            // Any object that is not an Action is stored through ToString, so a Lua name string
            // passes through as is.
            this.failCallBack = isFun ? null : failCallBack.ToString();
        }

        if (startCallBack != null)
        {
            var isFun = startCallBack is Action;
            this.startCallBack_action = isFun ? startCallBack as System.Action : null;
            this.startCallBack = isFun ? null : startCallBack.ToString();
        }

        if (finishCallBack != null)
        {
            var isFun = finishCallBack is Action;
            this.finishCallBack_action = isFun ? finishCallBack as System.Action : null;
            this.finishCallBack = isFun ? null : finishCallBack.ToString();
        }
    }

    public virtual bool CanPlayAD()
    {
        // Uses Unity's object truth test, so a null or destroyed manager yields false before
        // canPlayAD is read.
        return hippoManager && hippoManager.canPlayAD();
    }
}
