/*
 * Bridges Unity C# calls to a Java ad SDK class on Android through JNI, and routes Java callbacks
 * back into the static delegates declared in HippoSDKBase. Its static methods have the same
 * signatures as the base class and hide its no-op versions, so calls through this class or
 * HippoAdSDK reach Java, while methods only the base declares stay no-ops. Init, recorder and
 * share results flow through shared static listener slots that a later call overwrites. Show, hide
 * and splash calls are posted to the activity's UI thread with RunOnUIThread. Load, position,
 * query, event and lifecycle calls run on the calling thread.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using UnityEngine;
using MoPubInternal.ThirdParty.MiniJSON;

public class HippoSDKAndroid : HippoSDKBase
{
    #region Android插件的引用

    /// <summary>
    /// Static initializers run in textual order, so unityPlayer must stay above currentActivity,
    /// which reads the player's static currentActivity field once; every later call reuses that one
    /// activity reference.
    /// </summary>
    private static AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
    private static AndroidJavaObject currentActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");

    /// <summary>
    /// Every SDK call in this class is a static Java method invoked on this one class handle.
    /// </summary>
    private static AndroidJavaClass hippoSDK = new AndroidJavaClass("com.hippo.ads.api.HippoAdSdk");

    /// <summary>
    /// One shared recorder proxy: initRecorder hands it to Java and registRecorderCallback fills
    /// its delegates, so both act on the same object whichever runs first.
    /// </summary>
    private static HippoRecordSDKInitListenerProxy listenerProxy = new HippoRecordSDKInitListenerProxy();

    // 隐藏相关的Android端的runnable
    private static AndroidJavaRunnable UIHideBannerAdsRunnable;
    /// <summary>
    /// Built on the first hide and cached, so repeated hides post the same runnable instance
    /// instead of creating a new one each time.
    /// </summary>
    private static AndroidJavaRunnable UIHideNativeExpressRunnable;

    #endregion

    /// <summary>
    /// 【废弃】广告初次加载
    /// </summary>
    [Obsolete("This function is obsolete")]
    public static void init()
    {
        UnityEngine.Debug.Log("hippo ad HippoSDKAndroid init with no callback");
        //本地写死配置
        hippoSDK.CallStatic("setJsonConfigFromLocal");
        // Loads the local JSON config first, then delegates with a null listener, which clears
        // HippoInitListener so init results reach no handler.
        init(null);
    }

    /// <summary>
    /// iOS接入 HippoAd 【仅支持穿山甲】 分成功能需要设置用户ID 加成系数 HippoSDK.setUserId()
    /// <param name="userId">【选填】流量主需要给自己的自定义用户ID，长度不超超过100；多个ID以逗号分割</param>
    /// </summary>
    public static void setUserId(string userId)
    {
        UnityEngine.Debug.Log($"hippo ad HippoSDKAndroid setUserId :{userId}. Must be called before initialization if necessary！");
        hippoSDK.CallStatic("setUserId", userId);
    }

    /// <summary>
    /// 设置穿山甲sdk激励回调userid验证方式 【仅支持穿山甲】 分成功能需要设置用户ID 加成系数 HippoSDK.setUserId()
    /// </summary>
    public static void setShouldVerifyRewarded()
    {
        UnityEngine.Debug.Log($"hippo ad HippoSDKAndroid setShouldVerifyRewarded . Must be called before initialization if necessary！");
        hippoSDK.CallStatic("setShouldVerifyRewarded");
    }

    /// <summary>
    /// 广告初次加载，穿山甲、gromore需要传递Activity,用来做权限的申请
    /// </summary>
    public static void init(Action<bool, string> initListener)
    {
        HippoSDKBase.printSDKVersion();
        // Stored in the shared static before the Java call, so a callback arriving during init
        // already finds it; a later init or checkSDKInited replaces it.
        HippoSDKAndroid.HippoInitListener = initListener;
        UnityEngine.Debug.Log("hippo ad HippoSDKAndroid init with callback");
        // Resolves to the nested AndroidJavaProxy class declared below, not the base class's plain
        // class of the same name; its onSuccess and onFailure read HippoInitListener when the
        // callback fires.
        HippoSDKInitListenerProxy proxy = new HippoSDKInitListenerProxy();
        hippoSDK.CallStatic("init", currentActivity, proxy);
    }

    public static void checkSDKInited(Action<bool, string> initListener)
    {
      
        // Shares HippoInitListener with init, so whichever of the two ran last receives the
        // results of both pending Java callbacks.
        HippoSDKAndroid.HippoInitListener = initListener;
        HippoSDKInitListenerProxy proxy = new HippoSDKInitListenerProxy();
        hippoSDK.CallStatic("checkSDKInited", proxy);
    }

    /// <summary>
    /// 注册广告回调
    /// </summary>
    public static void registCallBack()
    {
        UnityEngine.Debug.Log("hippos ad HippoSDKAndroid registCallBack");
        HippoSDKListenerProxy proxy = new HippoSDKListenerProxy();
        // Copies the current base delegates into the proxy, so handlers must be assigned to
        // onAdload, onReward, onError, onClosed and onClicked before this call; assignments made
        // afterward are not seen unless registCallBack runs again.
        proxy.adLoaded = HippoSDKBase.onAdload;
        proxy.rewarded = HippoSDKBase.onReward;
        proxy.adError = HippoSDKBase.onError;
        proxy.adClosed = HippoSDKBase.onClosed;
        proxy.adClicked = HippoSDKBase.onClicked;

        // One listener covers all placements and ad types; calling again hands a fresh proxy to
        // setAdsListener.
        hippoSDK.CallStatic("setAdsListener", proxy);
    }


    public static void logMode()
    {
        hippoSDK.CallStatic("openDebugLog");
    }

    /// <summary>
    /// 广告加载
    /// </summary>
    /// <param name="ids">此类型，需要循环加载目标id</param>
    public static void initBannerAd(string[] ids)
    {
        // A null array loads nothing; each id is requested separately, so an array of two ids
        // makes two loadBannerAds calls.
        if (ids != null)
        {
            for (int i = 0; i < ids.Length; i++)
            {
                UnityEngine.Debug.Log("hippo ad HippoSDKAndroid initBannerAd ids" + ids[i]);
                hippoSDK.CallStatic("loadBannerAds", ids[i]);
            }
        }
    }

    public static void initAndShowSplashAd(string ids)
    {
        UnityEngine.Debug.Log("hippo ad HippoSDKAndroid initSplashAd ids " + ids);
        // Posted to the UI thread because this single Java call both loads and shows the splash
        // view.
        RunOnUIThread(() =>
        {
            hippoSDK.CallStatic("loadAndShowSplashAd", ids);
        });
    }

    /// <summary>
    /// 广告加载
    /// </summary>
    /// <param name="ids">此类型，需要循环加载目标id</param>
    public static void initInterstitialAd(string[] ids)
    {
        if (ids != null)
        {
            for (int i = 0; i < ids.Length; i++)
            {
                UnityEngine.Debug.Log("hippo ad HippoSDKAndroid initInterstitialAd ids" + ids[i]);
                hippoSDK.CallStatic("loadInterstitialAds", ids[i]);
            }
        }
    }

    /// <summary>
    /// 广告加载
    /// </summary>
    /// <param name="ids">此类型，需要循环加载目标id</param>
    public static void initRewardedVideoAd(string[] ids)
    {
        if (ids != null)
        {
            for (int i = 0; i < ids.Length; i++)
            {
                UnityEngine.Debug.Log("hippo ad HippoSDKAndroid initRewardedVideoAd ids" + ids[i]);
                hippoSDK.CallStatic("loadRewardVideoAds", ids[i]);
            }
        }
    }

    /// <summary>
    /// 广告加载
    /// </summary>
    /// <param name="ids">此类型，需要循环加载目标id</param>
    public static void initFullScreenVideoAd(string[] ids)
    {
        if (ids != null)
        {
            for (int i = 0; i < ids.Length; i++)
            {
                UnityEngine.Debug.Log("hippo ad HippoSDKAndroid initRewardedVideoAd ids:" + ids[i]);
                hippoSDK.CallStatic("loadFullScreenVideoAds", ids[i]);
            }
        }
    }

    public static void initNativeExpressAd(string[] ids, int width, int height, HippoNativeExpressStyle style)
    {
        if (ids != null)
        {
            for (int i = 0; i < ids.Length; i++)
            {
                UnityEngine.Debug.Log("hippo ad HippoSDKAndroid initBannerAd ids" + ids[i]);
                // The Java style is built for each id from style.radius through the static Java
                // factory named radius, so style must be non-null whenever ids has entries.
                AndroidJavaClass nativeExpressStyle = new AndroidJavaClass("com.hippo.ads.style.NativeExpressStyle");
                hippoSDK.CallStatic("loadNativeExpressAd", ids[i], width, height, nativeExpressStyle.CallStatic<AndroidJavaObject>("radius", style.radius));
            }
        }
    }


    /// <summary>
    /// 广告展示
    /// </summary>
    /// <param name="hippoPlacementId">需要展示的目标id</param>
    public static void showBannerAd(string hippoPlacementId, BannerPosition position)
    {
        UnityEngine.Debug.Log("hippo ad HippoSDKAndroid showBannerAd ids" + hippoPlacementId);
        RunOnUIThread(() =>
        {
            // Any position other than BOTTOM maps to the Java TOP constant; the Java class handles
            // are created inside the posted lambda.
            hippoSDK.CallStatic("showBannerAds", currentActivity, hippoPlacementId, position.Equals(BannerPosition.BOTTOM) ? new AndroidJavaClass("com.hippo.ads.bean.BannerPosition").GetStatic<AndroidJavaObject>("BOTTOM") : new AndroidJavaClass("com.hippo.ads.bean.BannerPosition").GetStatic<AndroidJavaObject>("TOP"));
        });
    }

    /// <summary>
    /// 广告隐藏
    /// </summary>
    /// <param name="hippoPlacementId">需要隐藏的目标id</param>
    public static void hideBannerAd(string hippoPlacementId)
    {
        UnityEngine.Debug.Log("hippo ad HippoSDKAndroid hideBannerAd ids" + hippoPlacementId);
        if (UIHideBannerAdsRunnable == null)
        {
            UIHideBannerAdsRunnable = new AndroidJavaRunnable(() => { hippoSDK.CallStatic("hideBanner"); });
        }

        RunOnUIThread(UIHideBannerAdsRunnable);
    }

    /// <summary>
    /// 广告展示
    /// </summary>
    /// <param name="hippoPlacementId">需要展示的目标id</param>
    public static void showInterstitialAd(string hippoPlacementId)
    {
        UnityEngine.Debug.Log("hippo ad HippoSDKAndroid showInterstitialAd ids" + hippoPlacementId);
        RunOnUIThread(() =>
        {
            // Argument order follows the Java signature: placement id first, then the activity,
            // the reverse of showBannerAds.
            hippoSDK.CallStatic("showInterstitialAds", hippoPlacementId, currentActivity);
        });
    }

    /// <summary>
    /// 激励视频广告展示
    /// </summary>
    /// <param name="hippoPlacementId">目标id</param>
    public static void showVideoAd(string hippoPlacementId)
    {
        UnityEngine.Debug.Log("hippo ad HippoSDKAndroid showVideoAd ids" + hippoPlacementId);
        RunOnUIThread(() =>
        {
            hippoSDK.CallStatic("showRewardVideoAds", hippoPlacementId, currentActivity);
        });
    }

    /// <summary>
    /// 全屏视频广告展示
    /// </summary>
    /// <param name="hippoPlacementId">需要展示的目标id</param>
    public static void showFullScreenVideoAd(string hippoPlacementId)
    {
        UnityEngine.Debug.Log("hippo ad HippoSDKAndroid showVideoAd ids" + hippoPlacementId);
        RunOnUIThread(() =>
        {
            hippoSDK.CallStatic("showFullScreenVideoAds", hippoPlacementId, currentActivity);
        });
    }

    public static void setNativeExpressPosition(string hippoPlacementId, int x, int y)
    {
        UnityEngine.Debug.Log("hippo ad HippoSDKAndroid setNativeExpressPosition ids" + hippoPlacementId);
        // Runs on the calling thread rather than through RunOnUIThread; x and y go to Java
        // unchanged.
        hippoSDK.CallStatic("setNativeExpressPosition", hippoPlacementId, x, y);
    }

    public static void showNativeExpressAd(string hippoPlacementId)
    {
        UnityEngine.Debug.Log("hippo ad HippoSDKAndroid showNativeExpressAd ids" + hippoPlacementId);
        RunOnUIThread(() =>
        {
            hippoSDK.CallStatic("showNativeExpressAd", hippoPlacementId, currentActivity);
        });
    }

    public static void hideNativeExpressAd(string hippoPlacementId)
    {
        UnityEngine.Debug.Log("hippo ad HippoSDKAndroid hideNativeExpressAd ids" + hippoPlacementId);
        if (UIHideNativeExpressRunnable == null)
        {
            UIHideNativeExpressRunnable = new AndroidJavaRunnable(() => { hippoSDK.CallStatic("hideNativeExpressAd"); });
        }

        RunOnUIThread(UIHideNativeExpressRunnable);
    }

    public static void onAppResume()
    {
        // Lifecycle forwards run directly on the calling thread and pass the cached activity.
        hippoSDK.CallStatic("onAppResume", currentActivity);
    }

    public static void onAppPause()
    {
        hippoSDK.CallStatic("onAppPause", currentActivity);
    }

    private static void RunOnUIThread(AndroidJavaRunnable r)
    {
        // Posts r through the activity's runOnUiThread; the lambdas passed elsewhere convert to
        // AndroidJavaRunnable at each call site.
        currentActivity.Call("runOnUiThread", r);
    }

    /// <summary>
    /// 判断广告是否ready
    /// </summary>
    /// <param name="hippoPlacementId">目标广告id</param>
    /// <returns></returns>
    public static bool IsLoadedAd(string hippoPlacementId)
    {
        // Blocking JNI call whose Java boolean becomes the C# result.
        bool flag = hippoSDK.CallStatic<bool>("isLoaded", hippoPlacementId);
        return flag;
    }

    /// <summary>
    /// 传递自定义事件与参数上报
    /// <param name="customEvent">自定义事件名称</param>
    /// </summary>
    public static void sendEvent(string customEvent)
    {
        UnityEngine.Debug.Log("hippo_sdk customEvent:" + customEvent);
        hippoSDK.CallStatic("sendCustomEvent", customEvent);
    }

    /// <summary>
    /// 传递自定义事件与参数上报
    /// <param name="customEvent">自定义事件名称</param>
    /// <param name="dic">自定义事件参数</param>
    /// </summary>
    public static void sendEvent(string customEvent, Dictionary<string, string> dic)
    {
        // The dictionary is flattened to one JSON string with MiniJSON, so a key level with value
        // 3 becomes {"level":"3"}, which Java receives as the second argument.
        string uJosnData = Json.Serialize(dic);
        UnityEngine.Debug.Log("hippo_sdk customEvent:" + customEvent + ", unity-jsonString:" + uJosnData);
        hippoSDK.CallStatic("sendCustomEvent", customEvent, uJosnData);
    }

    public static void initRecorder(System.Action<bool> listener)
    {
        // Stored before the Java call so onEveryplayReadyForRecording can report through it.
        HippoSDKAndroid.HippoRecorderInitListener = listener;
        if (listenerProxy != null)
        {
            hippoSDK.CallStatic("initRecorder", currentActivity, listenerProxy);
        }
    }

    /// <summary>
    /// 注册录屏回调
    /// </summary>
    public static void registRecorderCallback()
    {
        UnityEngine.Debug.Log("hippo_sdk hippos ad HippoSDKAndroid registRecorderCallback");
        if (listenerProxy != null)
        {
            // Delegates are copied from the base statics at this moment, so recordStarted and
            // recordStoped must be assigned before this call.
            listenerProxy.recordStarded = recordStarted;
            listenerProxy.recordStoped = recordStoped;
        }
    }

    public static void startRecorder()
    {
        hippoSDK.CallStatic("startRecorder");
    }

    public static void stopRecorder(System.Action<string> callback)
    {
        // The file path later arrives in onFileReady through this shared static; a second
        // stopRecorder before that replaces the earlier callback.
        HippoSDKAndroid.HippoRecordCallback = callback;
        hippoSDK.CallStatic("stopRecorder");
    }


    /// <summary>
    /// 异步方法，无需前置检测
    /// </summary>
    public static bool isSupported2Share(SharePlatform platform)
    {
        return false;
    }

    /// <summary>
    /// 需要先调用初始化后并尽早初始化该方法，建议在start阶段开始初始化
    /// platform ：分享平台
    /// </summary>
    public static void share(SharePlatform platform, ShareType type, ShareContentInfo shareInfo, System.Action<bool, int, string> callback)
    {
    }

    /// <summary>
    /// Forwards Java share results to HippoShareListener: 200 with success text on success, the
    /// Java code and message on failure.
    /// </summary>
    public class ShareListenerPoxy : AndroidJavaProxy
    {
        public ShareListenerPoxy() : base("com.hippo.ads.listener.IShareListener")
        {
        }
        public void hippoShareSuccess()
        {
            //分享成功
            if (HippoSDKAndroid.HippoShareListener != null)
            {
                HippoSDKAndroid.HippoShareListener(true, 200, "success");
            }
        }

        public void hippoShareFailed(int errorCode, string errorMessage)
        {
            //分享失败
            if (HippoSDKAndroid.HippoShareListener != null)
            {
                HippoSDKAndroid.HippoShareListener(false, errorCode, errorMessage);
            }
        }
    }
    
    /// <summary>
    /// 录屏能力初始化回调
    /// </summary>
    public class HippoRecordSDKInitListenerProxy : AndroidJavaProxy
    {
        public HippoRecordStarted recordStarded;
        public HippoRecordStoped recordStoped;
     
        public HippoRecordSDKInitListenerProxy() : base("com.hippo.ads.listener.IRecordListener")
        {}

        public void onEveryplayReadyForRecording(int resultCode)
        {
            
            // Maps the Java result code to a bool: 0 gives false, and any other value, such as 1,
            // gives true; the listener is read without a null check, so initRecorder, which sets
            // it, must come before this callback.
            HippoSDKAndroid.HippoRecorderInitListener(resultCode != 0);
        }

        public void onEveryplayRecordingStarted()
        {
            if (recordStarded != null)
            {
                recordStarded();
            }
        }

        public void onEveryplayRecordingStopped()
        {
            if (recordStoped != null)
            {
                recordStoped();
            }
        }

        public void onFileReady(string filePath)
        {
            // Reads HippoRecordCallback at delivery time, so the path goes to the callback from
            // the latest stopRecorder.
            if (HippoSDKAndroid.HippoRecordCallback != null)
            {
                HippoSDKAndroid.HippoRecordCallback.Invoke(filePath);
            }      
        }
    }

    /// <summary>
    /// Hippo SDK初始化回调
    /// </summary>
    public class HippoSDKInitListenerProxy : AndroidJavaProxy
    {
        public HippoSDKInitSucess initSucess;
        public HippoSDKInitError initError;

        public HippoSDKInitListenerProxy() : base("com.hippo.ads.listener.IHippoSDKInitListener") {}
     
        public void onSuccess()
        {
            // Success passes a null message; onFailure below passes the message but drops errCode.
            if (HippoSDKAndroid.HippoInitListener != null)
            {
                HippoSDKAndroid.HippoInitListener(true,null);
            }
        }

        public void onFailure(int errCode, string message)
        {
            if (HippoSDKAndroid.HippoInitListener != null)
            {
                HippoSDKAndroid.HippoInitListener(false,message);
            }
        }
    }

    /// <summary>
    /// Hippo SDK广告回调
    /// </summary>
    public class HippoSDKListenerProxy : AndroidJavaProxy
    {
        public HippoAdLoaded adLoaded;
        public HippoRewarded rewarded;
        public HippoAdError adError;
        public HippoAdClosed adClosed;
        public HippoAdClicked adClicked;
		public HippoSDKListenerProxy() : base("com.hippo.ads.listener.IAdsListener") {}

		public void hippoAdsLoaded(string hippoAdsId, string adsType)
		{
            if (adLoaded != null) {
                // Java supplies the id then the type, while the delegate takes the type then the
                // id, so the order is swapped here.
                adLoaded(adsType, hippoAdsId);
            }
		}
  
        /// <summary>
        /// Shown events reach no delegate.
        /// </summary>
        public void hippoAdsShown(string hippoAdsId, string adsType)
        {
        }

        public void hippoAdsClicked(string hippoAdsId, string adsType)
        {
            if (adClicked != null) {
				adClicked(adsType, hippoAdsId);
			}
        }

        public void hippoAdsVideoComplete(string hippoAdsId, string adsType,string extraJson)
        {
            if (rewarded != null) {
				// Rewarded gets the id and extraJson; adsType is dropped.
				rewarded(hippoAdsId,extraJson);
			}
        }

        public void hippoAdsError(string hippoAdsId, string adsType, int code, string message)
        {
			if (adError != null) {
				// Only the type and message are forwarded; the id and numeric code are dropped.
				adError(adsType, message);
			}
        }

        public void hippoAdsClosed(string hippoAdsId,string adsType,string extraJson)
        {
            if (adClosed != null) {
				// Closed keeps all three values, reordered to type, id, extraJson.
				adClosed(adsType, hippoAdsId,extraJson);
			}
        }
    }

    /// <summary>
    /// 获取线程id
    /// </summary>
    public static string CurrentThread()
    {
        // Returns the caller's .NET managed thread id as decimal text.
        return Thread.CurrentThread.ManagedThreadId.ToString();
    }
}
