/*
 * Declares the SDK's shared surface: the version and ad-type string constants, the static
 * delegates that carry init, recorder, share and ad events, and no-op or fixed-result defaults for
 * the SDK calls. HippoSDKAndroid declares static methods and nested proxy classes with the same
 * names, which hide these when called through that class. Methods it leaves out, such as
 * getCustomConfigValue, sendFeedback, the rating views and the scence overloads, still resolve
 * here and only return their fixed results. Host code assigns the public delegate fields, and the
 * Android registration calls copy them into Java listener proxies.
 */
using System.Collections.Generic;
using System.Security.Policy;
using UnityEngine;

public class HippoSDKBase
{
    /** sdk版本 */
    public static readonly string SDK_VERSION = "1.5.5"; 

    /** 万能广告类型-横幅广告 */
    public static readonly string ADS_TYPE_BANNER = "banner";

    /** 万能广告类型-插屏广告 */
    public static readonly string ADS_TYPE_INTERSTITIAL = "interstitial";

    /** 万能广告类型-激励视频 */
    public static readonly string ADS_TYPE_REWARDED = "rewardVideo";

    /** 万能广告类型-全屏视频广告 */
    public static readonly string ADS_TYPE_FULLSCREEN = "fullScreenVideo";

    /** 万能广告类型-信息流 */
    public static readonly string ADS_TYPE_NATIVEEXPRESS = "nativeExpress";

    /** 万能广告类型-开屏 */
    public static readonly string ADS_TYPE_SPLASH = "splash";

    /// <summary>
    /// Shared init result slot: true with a null message on success, false with the failure message
    /// otherwise; init and checkSDKInited overwrite it.
    /// </summary>
    public static System.Action<bool,string> HippoInitListener;

    /// <summary>
    /// Receives the recorder readiness result, which the Android proxy sets to true for any nonzero
    /// ready code.
    /// </summary>
    public static System.Action<bool> HippoRecorderInitListener;

    /// <summary>
    /// Share result slot holding the success flag, the code and the message.
    /// </summary>
    public static System.Action<bool,int,string> HippoShareListener;

    /// <summary>
    /// Receives the recorded file path after stopRecorder.
    /// </summary>
    public static System.Action<string> HippoRecordCallback;

    /// <summary>
    /// Ad event handlers assigned by host code; registCallBack copies them, so values set afterward
    /// do not reach the Java listener.
    /// </summary>
    public static HippoSDKBase.HippoAdLoaded onAdload;
    public static HippoSDKBase.HippoRewarded onReward;
    public static HippoSDKBase.HippoAdError onError;
    public static HippoSDKBase.HippoAdClosed onClosed;
    public static HippoSDKBase.HippoAdClicked onClicked;
    /// <summary>
    /// Recorder start and stop handlers, copied by registRecorderCallback.
    /// </summary>
    public static HippoSDKBase.HippoRecordStarted recordStarted;
    public static HippoSDKBase.HippoRecordStoped recordStoped;
    public static HippoSDKBase.HippoFeedback onFeedback;     
    /// <summary>
    /// These two delegates type the initSucess and initError fields of the init proxy classes.
    /// </summary>
    public delegate void HippoSDKInitSucess();
    public delegate void HippoSDKInitError(string errorMessage);
    /// <summary>
    /// Ad delegates take the ad type first and the placement id second, except HippoRewarded, which
    /// takes the id and the extra JSON.
    /// </summary>
    public delegate void HippoAdLoaded(string adType, string hippoPlacementId);
    public delegate void HippoRewarded(string hippoPlacementId,string extraJson);
    public delegate void HippoRecordFileRead(string videoPath);
    public delegate void HippoRecordStarted();
    public delegate void HippoRecordStoped();
    public delegate void HippoAdError(string adType, string errorMessage);
    /// <summary>
    /// Closed also carries the extra JSON that the Java close event supplies.
    /// </summary>
    public delegate void HippoAdClosed(string adType, string hippoPlacementId,string extraJson);
    public delegate void HippoAdClicked(string adType,string hippoPlacementId);
    public delegate void HippoFeedback(bool isSuccess, string errorMessage);

 

    /// <summary>
    /// 【废弃】广告初次加载
    /// </summary>
    [System.Obsolete("This function is obsolete")]
    public static void init()
    {
        
    }

    /// <summary>
    /// iOS接入 HippoAd 【仅支持穿山甲】 分成功能需要设置用户ID 加成系数 HippoSDK.setUserId()
    /// <param name="userId">【选填】流量主需要给自己的自定义用户ID，长度不超超过100；多个ID以逗号分割</param>
    /// </summary>
    public static void setUserId(string userId)
    {
    }

    /// <summary>
    /// 设置穿山甲sdk激励回调userid验证方式 【仅支持穿山甲】 分成功能需要设置用户ID 加成系数 HippoSDK.setUserId()
    /// </summary>
    public static void setShouldVerifyRewarded()
    {
    }

    /// <summary>
    /// 广告初次加载
    /// </summary>
    public static void init(System.Action<bool,string> initListener)
    {
    }

    public static void checkSDKInited(System.Action<bool,string> initListener)   {}

    /// <summary>
    /// 注册广告回调
    /// </summary>
    public static void registCallBack()
    {
    }

    public static void logMode()
    {
    }

    /// <summary>
    /// Logs SDK_VERSION; HippoSDKAndroid.init calls it before starting the Java init.
    /// </summary>
    protected static void printSDKVersion()
    {
        Debug.Log("Hippo SDK Unity Version:" + SDK_VERSION);
    }
    
    /// <summary>
    /// 广告加载
    /// </summary>
    /// <param name="ids">此类型，需要循环加载目标id</param>
    public static void initBannerAd(string[] ids)
    {
    }
    
    /// <summary>
    /// 广告加载
    /// </summary>
    /// <param name="ids">此类型，需要循环加载目标id</param>
    public static void initInterstitialAd(string[] ids)
    {
    }

    /// <summary>
    /// 广告加载
    /// </summary>
    /// <param name="ids">此类型，需要循环加载目标id</param>
    public static void initRewardedVideoAd(string[] ids)
    {
    }
    public static void initNativeExpressAd(string[] ids,int width,int height,HippoNativeExpressStyle style)
    {
    }
    
    public static void initAndShowSplashAd(string ids)
    {
    }

    /// <summary>
    /// 广告展示
    /// </summary>
    /// <param name="hippoPlacementId">需要展示的目标id</param>
    public static void showBannerAd(string hippoPlacementId,BannerPosition position)
    {
    }

    /// <summary>
    /// 广告隐藏
    /// </summary>
    /// <param name="hippoPlacementId">需要隐藏的目标id</param>
    public static void hideBannerAd(string hippoPlacementId)
    {
    }

    /// <summary>
    /// 广告展示
    /// </summary>
    /// <param name="hippoPlacementId">需要展示的目标id</param>
    public static void showInterstitialAd(string hippoPlacementId)
    {
    }
    
    /// <summary>
    /// 广告展示
    /// </summary>
    /// <param name="hippoPlacementId">需要展示的目标id</param>
    /// <param name="scence">【选填】展示页面</param>
    public static void showInterstitialAd(string hippoPlacementId, string scence)
    {
    }

    /// <summary>
    /// 激励视频广告展示
    /// </summary>
    /// <param name="hippoPlacementId">需要展示的目标id</param>
    public static void showVideoAd(string hippoPlacementId)
    {
    }
    
    /// <summary>
    /// 穿山甲sdk2.8.0.0版本 分成功能需要在广告展示方法中传递 scence HippoSDK.showRewardVideoAd()
    /// </summary>
    /// <param name="hippoPlacementId">需要展示的目标id</param>
    /// <param name="scence">【选填】展示页面</param>
    public static void showVideoAd(string hippoPlacementId,string scence)
    {
    }

    /// <summary>
    /// 广告加载
    /// </summary>
    /// <param name="ids">此类型，需要循环加载目标id</param>
    public static void initFullScreenVideoAd(string[] ids)
    {
    }
    
    /// <summary>
    /// 全屏视频广告展示
    /// </summary>
    /// <param name="hippoPlacementId">需要展示的目标id</param>
    public static void showFullScreenVideoAd(string hippoPlacementId)
    {
    }

    public static void setNativeExpressPosition(string hippoPlacementId,int x,int y)
    {
    }

    public static void showNativeExpressAd(string hippoPlacementId)
    {
    }
    
    public static void hideNativeExpressAd(string hippoPlacementId)
    {
    }


    /// <summary>
    /// Private, so subclasses cannot reach it; HippoSDKAndroid declares its own.
    /// </summary>
    private static void RunOnUIThread(AndroidJavaRunnable r)
    {
        
    }

    /// <summary>
    /// 判断广告是否ready
    /// </summary>
    /// <param name="hippoPlacementId">目标广告id</param>
    /// <returns></returns>
    public static bool IsLoadedAd(string hippoPlacementId)
    {
        // By default every placement reports as not loaded.
        bool flag = false;
        return flag;
    }

    /// <summary>
    /// 传递自定义事件与参数上报
    /// <param name="customEvent">自定义事件名称</param>
    /// </summary>
    public static void sendEvent(string customEvent)
    {
        // By default the event name is logged as an error instead of being sent anywhere.
        Debug.LogError("u meng :" + customEvent);
    }

    /// <summary>
    /// 传递自定义事件与参数上报
    /// <param name="customEvent">自定义事件名称</param>
    /// <param name="dic">自定义事件参数</param>
    /// </summary>
    public static void sendEvent(string customEvent, Dictionary<string, string> dic)
    {
    }

    /// <summary>
    /// 获取自定义配置
    /// </summary>
    /// <param name="key"></param>
    /// <returns></returns>
    public static string getCustomConfigValue(string key)
    {
        // By default every key yields null.
        return null;
    }
    
    /// <summary>
    /// 获取自定义配置, 当值为空时返回默认值
    /// </summary>
    /// <param name="key"></param>
    /// <param name="defaultValue"></param>
    /// <returns></returns>
    public static string getCustomConfigValue(string key ,string defaultValue)
    {
        // Returns null even when defaultValue is given, since no lookup exists here.
        return null;
    }


    public static void initRecorder(System.Action<bool> recorderInitListener)
    {
    }
    
    
    public static void registRecorderCallback()
    {
        
    }

    public static void startRecorder()
    {
        
    }

    public static void stopRecorder(System.Action<string> callback)
    {
        
    }
    
    /// <summary>
    /// 异步方法，无需前置检测
    /// </summary>
    public static bool isSupported2Share(SharePlatform platform)
    {
        // By default sharing reports as unsupported for every platform.
        return false;
    }

    /// <summary>
    /// 需要先调用初始化后并尽早初始化该方法，建议在start阶段开始初始化
    /// <param name="platform">分享平台</param>
    /// <param name="type">媒介类型,程序使用Route</param>
    /// <param name="shareInfo">分享内容载体</param>
    /// <param name="callback">分享回调</param>
    /// </summary>
    public static void share(SharePlatform platform,ShareType type, ShareContentInfo shareInfo,System.Action<bool,int,string> callback)
    {
    }
    
    /// <summary>
    /// 异步方法，无需前置检测
    /// </summary>
    public static void showRatingsOrFeedbackView(){
        
    }
    /// <summary>
    /// 异步方法，无需前置检测
    /// </summary>
    public static void showRatingsView(){
        
    }
    
    /// <summary>
    /// 发送反馈
    /// <param name="content">反馈内容</param>
    /// <param name="contact">反馈联系方式(QQ，微信、手机号等)</param>
    /// <param name="score">App评分(分值（取值范围1~5），上送小：不足5分含5分，否则上送 大</param>
    /// </summary>
    public static void sendFeedback(string content,string contact,string score){
        
    }

    public static string CurrentThread()
    {
        // By default an empty string is returned rather than a thread id.
        return string.Empty;
    }

    public static void onAppResume()
    {
    }

    public static void onAppPause()
    {
    }

    /// <summary>
    /// Plain class sharing its name with the AndroidJavaProxy subclass in HippoSDKAndroid, which
    /// hides it there; its handlers do nothing.
    /// </summary>
    public class HippoSDKInitListenerProxy
    {
        public HippoSDKInitSucess initSucess;
        public HippoSDKInitError initError;

        public void onSuccess()
        {
        }

        public void onFailure(int errCode, string message)
        {
        }
    }

    /// <summary>
    /// Inside HippoSDKAndroid the same-named AndroidJavaProxy class hides this one, so these empty
    /// handlers are reached only by naming HippoSDKBase.HippoSDKListenerProxy directly.
    /// </summary>
    public class HippoSDKListenerProxy
    {
        public HippoAdLoaded adLoaded;
        public HippoRewarded rewarded;
        public HippoAdError adError;
        public HippoAdClosed adClosed;
        public HippoAdClicked adClicked;

        public void hippoAdsLoaded(string hippoAdsId, string adsType)
        {
        }

        public void hippoAdsShown(string hippoAdsId, string adsType)
        {
        }

        public void hippoAdsClicked(string hippoAdsId, string adsType)
        {
        }

        public void hippoAdsVideoComplete(string hippoAdsId, string adsType)
        {
        }

        public void hippoAdsError(string hippoAdsId, string adsType, int code, string message)
        {
        }

        public void hippoAdsClosed(string hippoAdsId, string adsType, string extraJson)
        {
        }
    }
}
