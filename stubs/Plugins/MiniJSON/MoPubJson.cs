// Stand-in for MoPub's bundled MiniJSON (MoPubInternal.ThirdParty.MiniJSON.Json): Serialize, and Deserialize to Dictionary<string,object>/List<object>/long/double/string/bool, null for text that is not JSON.
namespace MoPubInternal.ThirdParty.MiniJSON
{
    public static class Json
    {
        public static object Deserialize(string json)
        {
            if (json == null) return null;
            try { return JsonValues.Parse(json); }
            catch (Newtonsoft.Json.JsonException) { return null; }
        }

        public static string Serialize(object obj) => JsonValues.Serialize(obj);
    }
}
