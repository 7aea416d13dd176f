/*
 * Singleton bridge to a native Android activity object for SDK setup and rewarded video ads; on
 * other platforms no native object is created. ShowAd stores the callbacks and either shows a
 * loaded ad or starts a load. Native code reports back through the public methods: LoadAdSuccess
 * shows the ad if one was requested, onAdVideoComplete resets the flags, preloads the next ad and
 * runs the success callback once, and the error methods run the failure callback once.
 */
using System;
using UnityEngine;

public class PelvoNexSDK : SingletonMono<PelvoNexSDK>
{

    private static AndroidJavaObject androidObject;

    private bool isHaveAD;

    private bool IsNeedPlayAD;

    private Action SuccessCallBack;

    private Action FaileCallBack;

    protected override void Awake()
    {
        base.Awake();
        if (Application.platform == RuntimePlatform.Android)
        {
            androidObject = new AndroidJavaObject("com.sysalin.xianyufanshen.XianYuMainActivity");
        }
        InitMiSDK();
        InitdAd();
    }

    /// <summary>
    /// 初始化小米SDK
    /// </summary>
    public void InitMiSDK()
    {
       if (Application.platform == RuntimePlatform.Android)
        {
            androidObject.Call("InitMiSdk", new object[] { "YOUR_MI_APP_ID" });
        }
    }

    /// <summary>
    /// 初始化广告id
    /// </summary>
    public void InitdAd()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            androidObject.Call("ViewModel", "YOUR_AD_UNIT_ID");
        }
    }


    /// <summary>
    /// 调用android原生端加载广告
    /// </summary>
    public void loadAd()
    {        
       // This calls the native object without a platform check, so it relies on Awake having
       // created that object on Android.
       androidObject.Call("loadAd");
    }

    /// <summary>
    /// 调用android原生端播放广告
    /// </summary>
    public void ShowAd(Action successCall= null, Action failCall= null)
    {        
        Debug.LogError("请求播放广告");
        // Null arguments keep any callbacks stored by an earlier call, which is how LoadAdSuccess
        // can call ShowAd() again without losing them.
        if (successCall != null)
        {
            SuccessCallBack = successCall;
        }


        if (failCall != null)
        {
            FaileCallBack = failCall;
        }
        IsNeedPlayAD = true;
        // IsNeedPlayAD stays true during the load, so LoadAdSuccess shows the ad as soon as it
        // arrives.
        if (!isHaveAD)
        {
            loadAd();
            return;
        }
        else
        {
            androidObject.Call("ShowAd");
        }
    }


    /// <summary>
    /// 原生端广告加载回调，加载广告成功
    /// </summary>
    public void LoadAdSuccess()
    {
        Debug.LogError("打印：加载广告成功");
        isHaveAD = true;
        if (IsNeedPlayAD)
        {
            ShowAd();
        }
    }

    /// <summary>
    /// 广告播放回调
    /// </summary>
    public void onAdShown()
    {
        
    }

    /// <summary>
    /// 广告被点击回调
    /// </summary>
    public void onAdClicked()
    {
       
    }



    /// <summary>
    /// 广告出现错误
    /// </summary>
    public void onAdError()
    {
        if (FaileCallBack != null)
        {
            FaileCallBack();
            // Clearing after use makes a failure callback run at most once per request.
            FaileCallBack = null;
        }
    }

    /// <summary>
    /// 激励视频播放完成
    /// </summary>
    public void onAdVideoComplete()
    {
        // The ad is used up, so the flags reset and the next ad is loaded ahead of the following
        // ShowAd.
        isHaveAD = false;
        IsNeedPlayAD = false;
        loadAd();
        if (SuccessCallBack != null)
        {
            SuccessCallBack();
            SuccessCallBack = null;
        }
    }

    /// <summary>
    /// 广告被关闭回调
    /// </summary>
    public void onAdClosed()
    {

    }


    /// <summary>
    /// 广告奖励回调
    /// </summary>
    public void onAdReward()
    {

    }

    public void onAdVideoSkipped() {

    }



    /// <summary>
    /// 广告视频加载失败
    /// </summary>
    /// <param name="info"></param>
    public void onRewardVideoAdLoadError(string info)
    {
        Debug.LogError("打印："+ info);
        if (FaileCallBack != null)
        {
            FaileCallBack();
            FaileCallBack = null;
        }
    }

    public void DebugInfo(string orderid){

        Debug.LogError("打印："+ orderid);
    }

    
}
