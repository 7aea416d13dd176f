/*
 * Drives rewarded video ads through the AnyThink Unity SDK, serving one requester at a time.
 * InitSDK configures the SDK and registers this object as the init listener, and a successful init
 * starts the first ad load. The SDK's callbacks only set string flags on a nested listener.
 * FixedUpdate polls those flags and forwards start, finish and failure to the pending IPlayAD.
 * After a play failure or a close, the requester is cleared and a new ad is loaded, so a later
 * PlayVideo call can find one ready.
 */
using AnyThinkAds.Api;
using AnyThinkAds.ThirdParty.MiniJSON;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class HippoSDKDispatcher : MonoBehaviour, ATSDKInitListener
{
  /// <summary>
  /// Set by Awake, so Instance returns the most recently awakened instance; the members below reach
  /// each other through it.
  /// </summary>
  private static HippoSDKDispatcher m_instance;
  private ATRewardedVideo rewardedVideo;
  /// <summary>
  /// Created on the first load and kept from then on; its string fields carry events from the SDK
  /// callbacks to FixedUpdate.
  /// </summary>
  private HippoSDKDispatcher.ATCallbackListener callbackListener;
  /// <summary>
  /// The caller of the ad now in progress; null means PlayVideo will accept a new request.
  /// </summary>
  public IPlayAD mPlayVideo;
  private string mPlacementId_rewardvideo_all = "YOUR_REWARDED_VIDEO_PLACEMENT_ID";
  private string showingScenario = "YOUR_SCENARIO_ID";

  public static HippoSDKDispatcher Instance => HippoSDKDispatcher.m_instance;

  private void Awake() => HippoSDKDispatcher.m_instance = this;

  /// <summary>
  /// Channel and custom data are set before initSDK is called, and the init result comes back
  /// through initSuccess or initFail on this object.
  /// </summary>
  public void InitSDK()
  {
    ATSDKAPI.setChannel("unity3d_test_channel");
    ATSDKAPI.setSubChannel("unity3d_test_Subchannel");
    Dictionary<string, string> data = new Dictionary<string, string>();
    data.Add("unity3d_data", "test_data");
    ATSDKAPI.initCustomMap(data);
    data = new Dictionary<string, string>();
    data.Add("unity3d_data_pl", "test_data_pl");
    ATSDKAPI.setCustomDataForPlacementID(data, "YOUR_PLACEMENT_ID");
    // The location answer goes to GetLocationListener, which may show the GDPR consent prompt.
    ATSDKAPI.getUserLocation((ATGetUserLocationListener) new HippoSDKDispatcher.GetLocationListener());
    ATSDKAPI.initSDK("YOUR_APP_ID", "YOUR_APP_KEY", (ATSDKInitListener) this);
  }

  public void initSuccess()
  {
    // canPlay on HippoManager records whether the SDK started, and a successful start also begins
    // the first ad load.
    HippoManager.Instance.canPlay = true;
    Debug.LogError("Developer Develop callback SDK initSuccess");
    this.loadVideo();
  }

  public void initFail(string msg)
  {
    HippoManager.Instance.canPlay = false;
    Debug.LogError(("Developer callback SDK initFail:" + msg));
  }

  /// <summary>
  /// Builds the settings passed once to ATRewardedVideo.addsetting. Each key is an integer turned
  /// to text, so 13 gives "13". Each value is a dictionary already serialized to a JSON string.
  /// Most entries serialize empty dictionaries; only 13, 14 and 15 carry options.
  /// </summary>
  private Dictionary<string, object> addsetting()
  {
    Dictionary<string, object> settings = new Dictionary<string, object>();
    Dictionary<string, object> setting2 = new Dictionary<string, object>();
    settings.Add(2.ToString() + string.Empty, Json.Serialize(setting2));
    Dictionary<string, object> setting6 = new Dictionary<string, object>();
    settings.Add(6.ToString() + string.Empty, Json.Serialize(setting6));
    Dictionary<string, object> setting5 = new Dictionary<string, object>();
    settings.Add(5.ToString() + string.Empty, Json.Serialize(setting5));
    Dictionary<string, object> setting4 = new Dictionary<string, object>();
    settings.Add(4.ToString() + string.Empty, Json.Serialize(setting4));
    Dictionary<string, object> setting3 = new Dictionary<string, object>();
    settings.Add(3.ToString() + string.Empty, Json.Serialize(setting3));
    Dictionary<string, object> setting7 = new Dictionary<string, object>();
    settings.Add(7.ToString() + string.Empty, Json.Serialize(setting7));
    Dictionary<string, object> setting9 = new Dictionary<string, object>();
    settings.Add(9.ToString() + string.Empty, Json.Serialize(setting9));
    Dictionary<string, object> setting10 = new Dictionary<string, object>();
    settings.Add(10.ToString() + string.Empty, Json.Serialize(setting10));
    Dictionary<string, object> setting11 = new Dictionary<string, object>();
    settings.Add(11.ToString() + string.Empty, Json.Serialize(setting11));
    Dictionary<string, object> setting12 = new Dictionary<string, object>();
    settings.Add(12.ToString() + string.Empty, Json.Serialize(setting12));
    Dictionary<string, object> setting13 = new Dictionary<string, object>();
    setting13.Add("orientation", 1);
    setting13.Add("isSoundEnable", true);
    setting13.Add("isBackButtonImmediatelyEnable", false);
    settings.Add(13.ToString() + string.Empty, Json.Serialize(setting13));
    Dictionary<string, object> setting14 = new Dictionary<string, object>();
    setting14.Add("enableConfirmationDialog", false);
    setting14.Add("enableResultsDialog", false);
    settings.Add(14.ToString() + string.Empty, Json.Serialize(setting14));
    Dictionary<string, object> setting15 = new Dictionary<string, object>();
    setting15.Add("requirePermission", true);
    setting15.Add("orientation", 1);
    setting15.Add("supportDeepLink", true);
    setting15.Add("rewardName", "金币");
    setting15.Add("rewardCount", 1);
    settings.Add(15.ToString() + string.Empty, Json.Serialize(setting15));
    return settings;
  }

  /// <summary>
  /// Polls the listener flags on the physics tick and turns each one into a call on the pending
  /// requester. A flag counts as raised only when it equals "True", the text of true.ToString().
  /// The null written by IE_loadVideo and the "False" written here both count as clear. While no
  /// requester is pending nothing is read, so flags raised then stay set until the next load clears
  /// them.
  /// </summary>
  public void FixedUpdate()
  {
    if (this.callbackListener == null || this.mPlayVideo == null)
      return;
    // A failed load clears the pending requester and starts another load.
    if (this.callbackListener._onRewardedVideoAdLoadFail == true.ToString())
    {
      this.callbackListener._onRewardedVideoAdLoadFail = false.ToString();
      HippoSDKDispatcher.Instance.iSetMPlayVideo();
    }
    if (this.callbackListener._onRewardedVideoAdPlayStart == true.ToString())
    {
      this.callbackListener._onRewardedVideoAdPlayStart = false.ToString();
      HippoSDKDispatcher.Instance.mPlayVideo.PlayADStart();
    }
    // PlayEnd is checked before Closed, so when both arrive in one tick the requester gets
    // PlayADFinish before it is cleared.
    if (this.callbackListener._onRewardedVideoAdPlayEnd == true.ToString())
    {
      this.callbackListener._onRewardedVideoAdPlayEnd = false.ToString();
      HippoSDKDispatcher.Instance.mPlayVideo.PlayADFinish();
    }
    // A play failure is reported to the requester first; then the requester is cleared and a new
    // ad is loaded.
    if (this.callbackListener._onRewardedVideoAdPlayFail == true.ToString())
    {
      this.callbackListener._onRewardedVideoAdPlayFail = false.ToString();
      HippoSDKDispatcher.Instance.mPlayVideo.PlayADFail();
      HippoSDKDispatcher.Instance.iSetMPlayVideo();
    }
    // Closing the ad ends the request: the requester is cleared and the next ad is loaded.
    if (!(this.callbackListener._onRewardedVideoAdPlayClosed == true.ToString()))
      return;
    this.callbackListener._onRewardedVideoAdPlayClosed = false.ToString();
    HippoSDKDispatcher.Instance.iSetMPlayVideo();
  }

  /// <summary>
  /// loadVideo starts the coroutine, which clears the flags at once and sends the load request a
  /// tenth of a second later. The requester is set to null right after that first step.
  /// </summary>
  public void iSetMPlayVideo()
  {
    HippoSDKDispatcher.Instance.loadVideo();
    HippoSDKDispatcher.Instance.mPlayVideo = null;
  }

  /// <summary>
  /// Returns true only when this call took the request and an ad was ready. A call made while
  /// another request is pending returns false and calls nothing on playVideo. If no ad is ready,
  /// playVideo gets PlayADFail at once, the request is dropped, and a reload begins.
  /// </summary>
  public bool PlayVideo(IPlayAD playVideo)
  {
    Debug.LogError("PlayVideo");
    bool flag = false;
    if (this.mPlayVideo == null)
    {
      // Stored before the show call, so the callbacks polled in FixedUpdate are routed to this
      // requester.
      this.mPlayVideo = playVideo;
      flag = this.isReady();
      if (flag)
      {
        this.showVideo();
      }
      else
      {
        playVideo.PlayADFail();
        this.iSetMPlayVideo();
      }
    }
    return flag;
  }

  public void loadVideo() => this.StartCoroutine(this.IE_loadVideo());

  /// <summary>
  /// The listener is created and registered once, on the first load. All flags are cleared before
  /// each load, so events from the previous ad do not reach the next
  /// requester.
  /// </summary>
  public IEnumerator IE_loadVideo()
  {
    if (this.callbackListener == null)
    {
      this.callbackListener = new HippoSDKDispatcher.ATCallbackListener();
      Debug.Log(("Developer init video....unitid:" + this.mPlacementId_rewardvideo_all));
      ATRewardedVideo.Instance.setListener(this.callbackListener);
      ATRewardedVideo.Instance.addsetting(this.mPlacementId_rewardvideo_all, this.addsetting());
    }
    // The flags are reset to null rather than "False"; FixedUpdate treats both the same.
    this.callbackListener._onReward = null;
    this.callbackListener._onRewardedVideoAdLoaded = null;
    this.callbackListener._onRewardedVideoAdLoadFail = null;
    this.callbackListener._onRewardedVideoAdPlayClicked = null;
    this.callbackListener._onRewardedVideoAdPlayClosed = null;
    this.callbackListener._onRewardedVideoAdPlayEnd = null;
    this.callbackListener._onRewardedVideoAdPlayFail = null;
    this.callbackListener._onRewardedVideoAdPlayStart = null;
    Dictionary<string, string> customData = new Dictionary<string, string>();
    customData.Add("placement_custom_key", "placement_custom");
    ATSDKAPI.setCustomDataForPlacementID(customData, this.mPlacementId_rewardvideo_all);
    Dictionary<string, string> jsonmap = new Dictionary<string, string>();
    // Extra key-value pairs sent with this load request.
    jsonmap.Add("age", "22");
    jsonmap.Add("sex", "lady");
    jsonmap.Add("rv", "1");
    // The flags and placement custom data are already set by now, so only the loadVideoAd call is
    // delayed.
    yield return new WaitForSeconds(0.1f);
    ATRewardedVideo.Instance.loadVideoAd(this.mPlacementId_rewardvideo_all, jsonmap);
  }

  /// <summary>
  /// Reached only from PlayVideo after isReady reported true; the Scenario entry sends
  /// showingScenario with the show call.
  /// </summary>
  private void showVideo()
  {
    Debug.Log("Developer show video....");
    Dictionary<string, string> extra = new Dictionary<string, string>();
    extra.Add("Scenario", this.showingScenario);
    ATRewardedVideo.Instance.showAd(this.mPlacementId_rewardvideo_all, extra);
  }

  private bool isReady()
  {
    bool flag = ATRewardedVideo.Instance.hasAdReady(this.mPlacementId_rewardvideo_all);
    Debug.Log(("Developer isReady video...." + flag.ToString()));
    return flag;
  }

  private void cleanad()
  {
    Debug.Log("Developer cleanad ....");
    ATRewardedVideo.Instance.cleanAd(this.mPlacementId_rewardvideo_all);
  }

  private void Update()
  {
  }

  private class GetLocationListener : ATGetUserLocationListener
  {
    public void didGetUserLocation(int location)
    {
      // The GDPR prompt appears only when the user is in the EU and no GDPR level is set yet; in
      // any other case nothing happens.
      if (location != ATSDKAPI.kATUserLocationInEU || ATSDKAPI.getGDPRLevel() != ATSDKAPI.UNKNOWN)
        return;
      ATSDKAPI.showGDPRAuth();
    }
  }

  /// <summary>
  /// Receives the SDK's rewarded-video callbacks and records each one as "True" in the matching
  /// field instead of acting on it. FixedUpdate reads and resets those fields on Unity's main loop.
  /// </summary>
  private class ATCallbackListener : ATRewardedVideoListener
  {
    public string _onRewardedVideoAdLoaded;
    public string _onRewardedVideoAdLoadFail;
    public string _onRewardedVideoAdPlayStart;
    public string _onRewardedVideoAdPlayEnd;
    public string _onRewardedVideoAdPlayFail;
    public string _onRewardedVideoAdPlayClicked;
    public string _onReward;
    public string _onRewardedVideoAdPlayClosed;

    public void onRewardedVideoAdLoaded(string unitId)
    {
      Debug.Log("hhhhhh onRewardedVideoAdLoaded------");
      this._onRewardedVideoAdLoaded = true.ToString();
    }

    public void onRewardedVideoAdLoadFail(string unitId, string code, string message)
    {
      Debug.LogError(("hhhhhh onRewardedVideoAdLoadFail------:code" + code + "--message:" + message));
      this._onRewardedVideoAdLoadFail = true.ToString();
    }

    public void onRewardedVideoAdPlayStart(string unitId, ATCallbackInfo callbackInfo)
    {
      this._onRewardedVideoAdPlayStart = true.ToString();
      Debug.Log(("hhhhhh onRewardedVideoAdPlayStart------->" + Json.Serialize(callbackInfo.toDictionary())));
    }

    public void onRewardedVideoAdPlayEnd(string unitId, ATCallbackInfo callbackInfo)
    {
      this._onRewardedVideoAdPlayEnd = true.ToString();
      Debug.LogError(("hhhhhh onRewardedVideoAdPlayEnd------->" + Json.Serialize(callbackInfo.toDictionary())));
    }

    public void onRewardedVideoAdPlayFail(string unitId, string code, string message)
    {
      this._onRewardedVideoAdPlayFail = true.ToString();
      Debug.LogError(("hhhhhh onRewardedVideoAdPlayFail------code:" + code + "---message:" + message));
    }

    public void onRewardedVideoAdPlayClosed(
      string unitId,
      bool isReward,
      ATCallbackInfo callbackInfo)
    {
      // isReward is only logged; the close flag is raised whether or not a reward was earned.
      Debug.LogError(("hhhhhh onRewardedVideoAdPlayClosed------isReward:" + isReward + "->" + Json.Serialize(callbackInfo.toDictionary())));
      this._onRewardedVideoAdPlayClosed = true.ToString();
    }

    public void onRewardedVideoAdPlayClicked(string unitId, ATCallbackInfo callbackInfo)
    {
      this._onRewardedVideoAdPlayClicked = true.ToString();
      Debug.Log(("hhhhhh onRewardVideoAdPlayClicked------->" + Json.Serialize(callbackInfo.toDictionary())));
    }

    public void onReward(string unitId, ATCallbackInfo callbackInfo)
    {
      this._onReward = true.ToString();
      // Logs whether a requester is pending when the reward arrives; _onReward itself is cleared
      // on each load.
      Debug.LogError(("hhhhhh Developer onReward------->" + (HippoSDKDispatcher.Instance.mPlayVideo == null).ToString()));
    }
  }
}
