// Shared by the fastJSON and MiniJSON stand-ins: JSON text to and from plain values (Dictionary<string,object>, List<object>, long, double, string, bool), through Newtonsoft.Json.
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

internal static class JsonValues
{
    // Throws JsonReaderException on text that is not JSON.
    internal static object Parse(string json)
    {
        using (JsonTextReader reader = new JsonTextReader(new StringReader(json)) { DateParseHandling = DateParseHandling.None, FloatParseHandling = FloatParseHandling.Double })
            return ToPlain(JToken.ReadFrom(reader));
    }

    static object ToPlain(JToken token)
    {
        switch (token.Type)
        {
            case JTokenType.Object:
                Dictionary<string, object> d = new Dictionary<string, object>();
                foreach (JProperty p in ((JObject)token).Properties()) d[p.Name] = ToPlain(p.Value);
                return d;
            case JTokenType.Array:
                List<object> l = new List<object>();
                foreach (JToken item in (JArray)token) l.Add(ToPlain(item));
                return l;
            case JTokenType.Integer:
                object v = ((JValue)token).Value;
                return v is long ? v : (object)(double)token;
            case JTokenType.Float: return (double)token;
            case JTokenType.Boolean: return (bool)token;
            case JTokenType.Null: return null;
            default: return (string)token;
        }
    }

    internal static string Serialize(object value) => JsonConvert.SerializeObject(value);
}
