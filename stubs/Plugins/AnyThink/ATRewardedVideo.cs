// Stand-in for the AnyThink ads SDK's rewarded video (AnyThinkAds.Api): no ad service, so every load and show fails through the listener.
using System.Collections.Generic;

namespace AnyThinkAds.Api
{
    public interface ATRewardedVideoListener
    {
        void onRewardedVideoAdLoaded(string unitId);
        void onRewardedVideoAdLoadFail(string unitId, string code, string message);
        void onRewardedVideoAdPlayStart(string unitId, ATCallbackInfo callbackInfo);
        void onRewardedVideoAdPlayEnd(string unitId, ATCallbackInfo callbackInfo);
        void onRewardedVideoAdPlayFail(string unitId, string code, string message);
        void onRewardedVideoAdPlayClosed(string unitId, bool isReward, ATCallbackInfo callbackInfo);
        void onRewardedVideoAdPlayClicked(string unitId, ATCallbackInfo callbackInfo);
        void onReward(string unitId, ATCallbackInfo callbackInfo);
    }

    // What the SDK tells about a shown ad; no ad is shown here, so it holds nothing.
    public class ATCallbackInfo
    {
        public Dictionary<string, object> toDictionary() => new Dictionary<string, object>();
    }

    public class ATRewardedVideo
    {
        const string NoAdCode = "-1";
        public static readonly ATRewardedVideo Instance = new ATRewardedVideo();
        ATRewardedVideoListener listener;

        public void setListener(ATRewardedVideoListener listener) => this.listener = listener;
        public void addsetting(string placementId, Dictionary<string, object> settings) { }
        public void loadVideoAd(string placementId, Dictionary<string, string> extra) => listener?.onRewardedVideoAdLoadFail(placementId, NoAdCode, ATSDKAPI.NoService);
        public void showAd(string placementId, Dictionary<string, string> extra) => listener?.onRewardedVideoAdPlayFail(placementId, NoAdCode, ATSDKAPI.NoService);
        public bool hasAdReady(string placementId) => false;
        public void cleanAd(string placementId) { }
    }
}
