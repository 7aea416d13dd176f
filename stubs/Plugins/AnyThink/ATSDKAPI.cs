// Stand-in for the AnyThink (TopOn) ads SDK's ATSDKAPI (AnyThinkAds.Api): no ad service here, so init fails.
using System.Collections.Generic;

namespace AnyThinkAds.Api
{
    public interface ATSDKInitListener
    {
        void initSuccess();
        void initFail(string message);
    }

    public interface ATGetUserLocationListener
    {
        void didGetUserLocation(int location);
    }

    public static class ATSDKAPI
    {
        public const string NoService = "no ad service on this machine";
        public const int kATUserLocationInEU = 1;
        public const int UNKNOWN = 2;

        public static void setChannel(string channel) { }
        public static void setSubChannel(string subChannel) { }
        public static void initCustomMap(Dictionary<string, string> customMap) { }
        public static void setCustomDataForPlacementID(Dictionary<string, string> customData, string placementId) { }

        // Without the service the location never comes.
        public static void getUserLocation(ATGetUserLocationListener listener) { }

        /// <summary>
        /// This stub calls initFail at once for any app id and key, while the real SDK reports
        /// success or failure after its own initialization.
        /// </summary>
        public static void initSDK(string appId, string appKey, ATSDKInitListener listener) => listener?.initFail(NoService);

        public static int getGDPRLevel() => UNKNOWN;
        public static void showGDPRAuth() { }
    }
}
