// Stand-in for the Umeng analytics Unity SDK (Umeng.Analytics): records the events it is sent, for a test to read.
using System.Collections.Generic;

namespace Umeng
{
    public static class Analytics
    {
        public static readonly List<KeyValuePair<string, Dictionary<string, string>>> RecordedEvents = new List<KeyValuePair<string, Dictionary<string, string>>>();
        public static string AppKey, ChannelId;
        public static bool LogEnabled;

        public static void StartWithAppKeyAndChannelId(string appKey, string channelId)
        {
            AppKey = appKey;
            ChannelId = channelId;
        }

        public static void SetLogEnabled(bool value) => LogEnabled = value;

        public static void Event(string eventId, Dictionary<string, string> attributes) =>
            RecordedEvents.Add(new KeyValuePair<string, Dictionary<string, string>>(eventId, new Dictionary<string, string>(attributes)));
    }
}
