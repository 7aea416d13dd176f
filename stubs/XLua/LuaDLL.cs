// Stands in for xLua's LuaDLL (the native API binding), on KeraLua's native Lua 5.4.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;

namespace XLua
{
    public enum LuaTypes
    {
        LUA_TNONE = -1, LUA_TNIL = 0, LUA_TBOOLEAN = 1, LUA_TLIGHTUSERDATA = 2, LUA_TNUMBER = 3,
        LUA_TSTRING = 4, LUA_TTABLE = 5, LUA_TFUNCTION = 6, LUA_TUSERDATA = 7, LUA_TTHREAD = 8,
    }

    [AttributeUsage(AttributeTargets.Method)]
    public class MonoPInvokeCallbackAttribute : Attribute
    {
        public MonoPInvokeCallbackAttribute(Type t) { }
    }
}

namespace XLua.LuaDLL
{
    public delegate int lua_CSFunction(IntPtr L);

    public static partial class Lua
    {
        public const int LUA_REGISTRYINDEX = -1001000;
        public const int LUA_MULTRET = -1;

        // Native code keeps only a function pointer: every delegate handed over stays referenced here.
        static readonly Dictionary<lua_CSFunction, KeraLua.LuaFunction> natives = new Dictionary<lua_CSFunction, KeraLua.LuaFunction>();
        // A C# function never raises a Lua error itself (longjmp over managed frames): it returns this
        // marker and the message, and the Lua closure that wraps every C# function raises the error.
        internal static readonly IntPtr ErrorMarker = new IntPtr(0x7e1a);

        [ThreadStatic] static IntPtr lastL;
        [ThreadStatic] static KeraLua.Lua lastState;

        internal static KeraLua.Lua S(IntPtr L)
        {
            if (L != lastL || lastState == null)
            {
                lastState = KeraLua.Lua.FromIntPtr(L);
                lastL = L;
            }
            return lastState;
        }

        internal static void Forget() { lastL = IntPtr.Zero; lastState = null; }

        internal static KeraLua.LuaFunction Native(lua_CSFunction f)
        {
            lock (natives)
            {
                KeraLua.LuaFunction n;
                if (!natives.TryGetValue(f, out n))
                {
                    n = new KeraLua.LuaFunction(f);
                    natives.Add(f, n);
                }
                return n;
            }
        }

        // Pushes a C# function as a Lua closure that turns the error marker into a Lua error.
        internal static void PushCSFunction(IntPtr L, lua_CSFunction f)
        {
            KeraLua.Lua s = S(L);
            s.RawGetInteger(LUA_REGISTRYINDEX, ObjectTranslatorPool.Instance.Find(L).env.wrapRef);
            s.PushCFunction(Native(f));
            s.Call(1, 1);
        }

        public static int lua_gettop(IntPtr L) => S(L).GetTop();
        public static void lua_settop(IntPtr L, int idx) => S(L).SetTop(idx);
        public static void lua_pop(IntPtr L, int n) => S(L).Pop(n);
        public static void lua_getref(IntPtr L, int reference) => S(L).RawGetInteger(LUA_REGISTRYINDEX, reference);

        public static int load_error_func(IntPtr L, int errorFuncRef)
        {
            lua_getref(L, errorFuncRef);
            return lua_gettop(L);
        }

        public static int lua_pcall(IntPtr L, int nArgs, int nResults, int errFunc) => (int)S(L).PCall(nArgs, nResults, errFunc);

        /// <summary>
        /// Code after this call still runs: it only pushes the marker and message and returns 2,
        /// unlike the Lua C API's luaL_error, which raises the error at once and never returns, so
        /// callers return its result straight away.
        /// </summary>
        public static int luaL_error(IntPtr L, string msg)
        {
            KeraLua.Lua s = S(L);
            s.PushLightUserData(ErrorMarker);
            lua_pushstring(L, msg);
            return 2;
        }

        public static LuaTypes lua_type(IntPtr L, int idx) => (LuaTypes)(int)S(L).Type(idx);
        public static bool lua_isnil(IntPtr L, int idx) => S(L).IsNil(idx);
        public static bool lua_isuint64(IntPtr L, int idx) => S(L).IsInteger(idx);

        public static bool xlua_is_eq_str(IntPtr L, int idx, string s)
        {
            return lua_type(L, idx) == LuaTypes.LUA_TSTRING && lua_tostring(L, idx) == s;
        }

        public static string lua_tostring(IntPtr L, int idx)
        {
            byte[] b = S(L).ToBuffer(idx, false);
            return b == null ? null : Encoding.UTF8.GetString(b);
        }

        public static double lua_tonumber(IntPtr L, int idx) => S(L).ToNumber(idx);
        public static bool lua_toboolean(IntPtr L, int idx) => S(L).ToBoolean(idx);

        public static long lua_toint64(IntPtr L, int idx)
        {
            KeraLua.Lua s = S(L);
            return s.IsInteger(idx) ? s.ToInteger(idx) : (long)s.ToNumber(idx);
        }

        public static int xlua_tointeger(IntPtr L, int idx) => (int)lua_toint64(L, idx);
        public static uint xlua_touint(IntPtr L, int idx) => (uint)lua_toint64(L, idx);
        public static ulong lua_touint64(IntPtr L, int idx) => (ulong)lua_toint64(L, idx);

        public static void lua_pushboolean(IntPtr L, bool b) => S(L).PushBoolean(b);
        public static void lua_pushnumber(IntPtr L, double n) => S(L).PushNumber(n);

        public static void lua_pushstring(IntPtr L, string s)
        {
            if (s == null) S(L).PushNil();
            else S(L).PushBuffer(Encoding.UTF8.GetBytes(s));
        }

        public static void xlua_pushinteger(IntPtr L, int n) => S(L).PushInteger(n);
        public static void xlua_pushuint(IntPtr L, uint n) => S(L).PushInteger(n);
        public static void lua_pushint64(IntPtr L, long n) => S(L).PushInteger(n);
        public static void lua_pushuint64(IntPtr L, ulong n) => S(L).PushInteger((long)n);

        // Value-type fields copied in and out of native buffers.
        public static bool xlua_pack_int8_t(IntPtr buff, int offset, byte field) { Marshal.WriteByte(buff, offset, field); return true; }
        public static bool xlua_unpack_int8_t(IntPtr buff, int offset, out byte field) { field = Marshal.ReadByte(buff, offset); return true; }
        public static bool xlua_pack_int16_t(IntPtr buff, int offset, short field) { Marshal.WriteInt16(buff, offset, field); return true; }
        public static bool xlua_unpack_int16_t(IntPtr buff, int offset, out short field) { field = Marshal.ReadInt16(buff, offset); return true; }
        public static bool xlua_pack_int32_t(IntPtr buff, int offset, int field) { Marshal.WriteInt32(buff, offset, field); return true; }
        public static bool xlua_unpack_int32_t(IntPtr buff, int offset, out int field) { field = Marshal.ReadInt32(buff, offset); return true; }
        public static bool xlua_pack_int64_t(IntPtr buff, int offset, long field) { Marshal.WriteInt64(buff, offset, field); return true; }
        public static bool xlua_unpack_int64_t(IntPtr buff, int offset, out long field) { field = Marshal.ReadInt64(buff, offset); return true; }
        public static bool xlua_pack_float(IntPtr buff, int offset, float field) => xlua_pack_int32_t(buff, offset, BitConverter.SingleToInt32Bits(field));
        public static bool xlua_pack_double(IntPtr buff, int offset, double field) => xlua_pack_int64_t(buff, offset, BitConverter.DoubleToInt64Bits(field));

        public static bool xlua_unpack_float(IntPtr buff, int offset, out float field)
        {
            field = BitConverter.Int32BitsToSingle(Marshal.ReadInt32(buff, offset));
            return true;
        }

        public static bool xlua_unpack_double(IntPtr buff, int offset, out double field)
        {
            field = BitConverter.Int64BitsToDouble(Marshal.ReadInt64(buff, offset));
            return true;
        }

        public static bool xlua_pack_float2(IntPtr buff, int offset, float f1, float f2)
        {
            return xlua_pack_float(buff, offset, f1) && xlua_pack_float(buff, offset + 4, f2);
        }

        public static bool xlua_unpack_float2(IntPtr buff, int offset, out float f1, out float f2)
        {
            xlua_unpack_float(buff, offset, out f1);
            return xlua_unpack_float(buff, offset + 4, out f2);
        }

        public static bool xlua_pack_float3(IntPtr buff, int offset, float f1, float f2, float f3)
        {
            return xlua_pack_float2(buff, offset, f1, f2) && xlua_pack_float(buff, offset + 8, f3);
        }

        public static bool xlua_unpack_float3(IntPtr buff, int offset, out float f1, out float f2, out float f3)
        {
            xlua_unpack_float2(buff, offset, out f1, out f2);
            return xlua_unpack_float(buff, offset + 8, out f3);
        }

        public static bool xlua_pack_float4(IntPtr buff, int offset, float f1, float f2, float f3, float f4)
        {
            return xlua_pack_float2(buff, offset, f1, f2) && xlua_pack_float2(buff, offset + 8, f3, f4);
        }

        public static bool xlua_unpack_float4(IntPtr buff, int offset, out float f1, out float f2, out float f3, out float f4)
        {
            xlua_unpack_float2(buff, offset, out f1, out f2);
            return xlua_unpack_float2(buff, offset + 8, out f3, out f4);
        }

        public static bool xlua_pack_decimal(IntPtr buff, int offset, ref decimal dec)
        {
            int[] bits = decimal.GetBits(dec);
            for (int i = 0; i < 4; i++) Marshal.WriteInt32(buff, offset + i * 4, bits[i]);
            return true;
        }

        public static bool xlua_unpack_decimal(IntPtr buff, int offset, out decimal dec)
        {
            int[] bits = new int[4];
            for (int i = 0; i < 4; i++) bits[i] = Marshal.ReadInt32(buff, offset + i * 4);
            dec = new decimal(bits);
            return true;
        }
    }
}
