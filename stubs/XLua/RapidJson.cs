// Stands in for xLua's lua-rapidjson builtin: a module with encode/decode, on Newtonsoft.Json.
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace XLua.LuaDLL
{
    public static partial class Lua
    {
        static readonly lua_CSFunction jsonEncode = JsonEncode, jsonDecode = JsonDecode;

        [MonoPInvokeCallback(typeof(lua_CSFunction))]
        public static int LoadRapidJson(IntPtr L)
        {
            KeraLua.Lua s = S(L);
            // Only encode and decode are set on the module here. lua-rapidjson also provides null,
            // object, array, load and dump.
            s.NewTable();
            PushCSFunction(L, jsonEncode);
            s.SetField(-2, "encode");
            PushCSFunction(L, jsonDecode);
            s.SetField(-2, "decode");
            return 1;
        }

        // encode(value [, {pretty = true}])
        [MonoPInvokeCallback(typeof(lua_CSFunction))]
        static int JsonEncode(IntPtr L)
        {
            try
            {
                KeraLua.Lua s = S(L);
                bool pretty = false;
                if (s.IsTable(2))
                {
                    s.GetField(2, "pretty");
                    pretty = s.ToBoolean(-1);
                    s.Pop(1);
                }
                lua_pushstring(L, JsonConvert.SerializeObject(ToJson(L, 1, 0), pretty ? Formatting.Indented : Formatting.None));
                return 1;
            }
            catch (Exception e)
            {
                return luaL_error(L, "rapidjson.encode: " + e.Message);
            }
        }

        // A table with keys 1..n is an array, any other table an object; an empty table is an object.
        static object ToJson(IntPtr L, int idx, int depth)
        {
            KeraLua.Lua s = S(L);
            idx = s.AbsIndex(idx);
            switch (lua_type(L, idx))
            {
                case LuaTypes.LUA_TBOOLEAN: return s.ToBoolean(idx);
                case LuaTypes.LUA_TNUMBER: return s.IsInteger(idx) ? (object)s.ToInteger(idx) : s.ToNumber(idx);
                case LuaTypes.LUA_TSTRING: return lua_tostring(L, idx);
                case LuaTypes.LUA_TTABLE:
                    if (depth > 100) throw new InvalidOperationException("nested too deep");
                    int n = (int)s.RawLen(idx);
                    int count = 0;
                    s.PushNil();
                    while (s.Next(idx)) { count++; s.Pop(1); }
                    if (n > 0 && n == count)
                    {
                        List<object> list = new List<object>();
                        for (int i = 1; i <= n; i++)
                        {
                            s.RawGetInteger(idx, i);
                            list.Add(ToJson(L, -1, depth + 1));
                            s.Pop(1);
                        }
                        return list;
                    }
                    Dictionary<string, object> obj = new Dictionary<string, object>();
                    s.PushNil();
                    while (s.Next(idx))
                    {
                        s.PushCopy(-2);
                        string key = lua_tostring(L, -1);
                        s.Pop(1);
                        obj[key] = ToJson(L, -1, depth + 1);
                        s.Pop(1);
                    }
                    return obj;
                default: return null;
            }
        }

        [MonoPInvokeCallback(typeof(lua_CSFunction))]
        static int JsonDecode(IntPtr L)
        {
            try
            {
                JToken token;
                using (JsonTextReader r = new JsonTextReader(new System.IO.StringReader(lua_tostring(L, 1) ?? "")))
                {
                    r.DateParseHandling = DateParseHandling.None;
                    token = JToken.ReadFrom(r);
                }
                PushJson(L, token);
                return 1;
            }
            catch (Exception e)
            {
                S(L).PushNil();
                lua_pushstring(L, e.Message);
                return 2;
            }
        }

        static void PushJson(IntPtr L, JToken token)
        {
            KeraLua.Lua s = S(L);
            switch (token.Type)
            {
                case JTokenType.Object:
                    s.NewTable();
                    foreach (JProperty p in ((JObject)token).Properties())
                    {
                        lua_pushstring(L, p.Name);
                        PushJson(L, p.Value);
                        s.RawSet(-3);
                    }
                    break;
                case JTokenType.Array:
                    s.NewTable();
                    int i = 1;
                    foreach (JToken item in (JArray)token)
                    {
                        PushJson(L, item);
                        s.RawSetInteger(-2, i++);
                    }
                    break;
                case JTokenType.Integer: s.PushInteger(token.Value<long>()); break;
                case JTokenType.Float: s.PushNumber(token.Value<double>()); break;
                case JTokenType.Boolean: s.PushBoolean(token.Value<bool>()); break;
                case JTokenType.String: lua_pushstring(L, token.Value<string>()); break;
                // JSON null falls here and becomes nil, so a null array element leaves a hole and
                // a null member is dropped. lua-rapidjson decodes null to its rapidjson.null
                // sentinel instead.
                default: s.PushNil(); break;
            }
        }
    }
}
