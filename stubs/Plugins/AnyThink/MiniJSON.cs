// Stand-in for the MiniJSON bundled with the AnyThink SDK (AnyThinkAds.ThirdParty.MiniJSON.Json): Serialize.
namespace AnyThinkAds.ThirdParty.MiniJSON
{
    public static class Json
    {
        public static string Serialize(object obj) => JsonValues.Serialize(obj);
    }
}
