/*
 * HippoSDKIOS adds nothing to HippoSDKBase. HippoSDKIOSProxy is a singleton MonoBehaviour that
 * survives scene loads and takes JSON-array strings on its public Emit methods. Each method turns
 * the text into a string array of at least a fixed length through DecodeArgs, picks fields by
 * position and forwards them to the matching static HippoSDKBase delegate when one is set.
 * InitProxy creates the hosting GameObject, and Awake and OnDestroy keep Instance pointing at the
 * first live proxy.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Hippo;

public class HippoSDKIOS : HippoSDKBase
{

}

public class HippoSDKIOSProxy : MonoBehaviour
{
    /// <summary>
    /// 获取单例
    /// </summary>
    public static HippoSDKIOSProxy Instance { get; private set; }

    #region MonoBehaviour callbacks
    /// <summary>
    /// The first proxy to wake becomes Instance; later ones remove only their component, leaving
    /// their GameObject in place.
    /// </summary>
    void Awake()
    {
        if (Instance == null)
        {
            Instance = this;
            DontDestroyOnLoad(gameObject);
        }
        else
        {
            Destroy(this);
        }
    }

    void OnDestroy()
    {
        // The equality check stops a destroyed duplicate from clearing the live singleton.
        if (Instance == this) { Instance = null; }
    }
    #endregion

    /// <summary>
    /// Adding the component runs Awake at once; if a proxy already existed, the new one has marked
    /// itself for destruction, which Unity defers, so GetComponent still returns it and the warning
    /// fires.
    /// </summary>
    public static void InitProxy()
    {
        System.Type type = typeof(HippoSDKIOSProxy);
        var go = new GameObject(nameof(HippoSDKIOSProxy), type);
        var proxy = go.GetComponent<HippoSDKIOSProxy>();
        if (Instance != proxy)
        {
            Debug.LogWarning("It looks like you have the " + type.Name + " on a GameObject in your scene. Please remove the script from your scene.");
        }
    }

    public void EmitAdLoadedEvent(string argsJson)
    {
        Debug.Log("[INFO][HippoSDKIOSProxy EmitAdLoadedEvent] json:" + argsJson);
        // Index 0 is the ad type and index 1 the unit ID; the handler takes them in the reverse
        // order.
        var args = DecodeArgs(argsJson, 2);
        var adsType = args[0];
        var moPubAdUnitId = args[1];

        // Copying the delegate to a local means the null check and the call see the same value.
        HippoSDKBase.HippoAdLoaded handler = HippoSDKBase.onAdload;
        if( handler != null ) handler( moPubAdUnitId, adsType );
    }

    public void EmitVideoRewardEvent(string argsJson)
    {
        Debug.Log("[INFO][HippoSDKIOSProxy EmitVideoRewardEvent] json:" + argsJson);
        var args = DecodeArgs(argsJson, 1);
        var moPubAdUnitId = args[0];

        HippoSDKBase.HippoRewarded handler = HippoSDKBase.onReward;
        // The reward delegate always gets null as its second argument here.
        if (handler != null) handler(moPubAdUnitId, null);
    }

    public void EmitAdErrorEvent(string argsJson)
    {
        Debug.Log("[INFO][HippoSDKIOSProxy EmitAdErrorEvent] json:" + argsJson);
        var args = DecodeArgs(argsJson, 3);
        // The unit ID comes from index 1 and the message from index 2; index 0 is not passed on.
        var moPubAdUnitId = args[1];

        var errorMsg = args[2];

        HippoSDKBase.HippoAdError handler = HippoSDKBase.onError;
        if (handler != null) handler(moPubAdUnitId, errorMsg);
    }

    public void EmitAdClosedEvent(string argsJson)
    {
        Debug.Log("[INFO][HippoSDKIOSProxy EmitAdClosedEvent] json:" + argsJson);
        var args = DecodeArgs(argsJson, 2);
        var adsType = args[0];
        var moPubAdUnitId = args[1];

        HippoSDKBase.HippoAdClosed handler = HippoSDKBase.onClosed;
        if (handler != null) handler(moPubAdUnitId, adsType, string.Empty);
    }

    public void EmitAdClickedEvent(string argsJson)
    {
        Debug.Log("[INFO][HippoSDKIOSProxy EmitAdClickedEvent] json:" + argsJson);
        var args = DecodeArgs(argsJson, 2);
        var adsType = args[0];
        var moPubAdUnitId = args[1];
        HippoSDKBase.HippoAdClicked handler = HippoSDKBase.onClicked;
        if( handler != null ) handler( moPubAdUnitId, adsType);
    }

    public void EmitSdkInitEvent(string argsJson)
    {
        Debug.Log("[INFO][HippoSDKIOSProxy EmitSdkInitEvent] json:" + argsJson);
        var args = DecodeArgs(argsJson, 2);
        var isSuccess = args[0];
        var msg = args[1];
        
        Action<bool, string> handler = HippoSDKBase.HippoInitListener;
        // Success only when the first element's text is exactly the lowercase string "true";
        // anything else, including an empty pad, counts as failure.
        if (handler != null) handler(isSuccess == "true", msg);
    }

    public void EmitSendFeedbackEvent(string argsJson)
    {
        Debug.Log("[INFO][HippoSDKIOSProxy EmitSendFeedbackEvent] json:" + argsJson);
        var args = DecodeArgs(argsJson, 2);
        var isSuccess = args[0];
        var msg = args[1];

        HippoSDKBase.HippoFeedback handler = HippoSDKBase.onFeedback;
        if (handler != null) handler(isSuccess == "true", msg);
    }
    

    /// <summary>
    /// Parses argsJson as a JSON array and returns its elements as strings, padded with empty
    /// strings up to min. Example: ["banner"] with min 2 logs a missing-values error and returns
    /// {"banner", ""}. Extra elements are kept. Text that is not a JSON array logs one error and
    /// yields min empty strings.
    /// </summary>
    private string[] DecodeArgs(string argsJson, int min)
    {
        bool valid = false;
        var list = MoPubInternal.ThirdParty.MiniJSON.Json.Deserialize(argsJson) as List<object>;
        if (list == null)
        {
            Debug.LogError("Invalid JSON data: " + argsJson);
            list = new List<object>();
            valid = true; // Pretend this was valid to suppress warnings about missing values below.
        }

        if (list.Count < min)
        {
            if (!valid) Debug.LogError("Missing one or more values: " + argsJson + " (expected " + min + ")");
            while (list.Count < min) list.Add(string.Empty);
        }

        // Each element goes through ToString, so numbers and other values arrive as their text
        // form.
        return list.Select(v => v.ToString()).ToArray();
    }
}
