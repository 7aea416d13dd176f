// Stands in for xLua's ObjectTranslator (C# values <-> Lua values) and ObjectTranslatorPool.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
    public class ObjectTranslatorPool
    {
        public static readonly ObjectTranslatorPool Instance = new ObjectTranslatorPool();
        readonly Dictionary<IntPtr, ObjectTranslator> translators = new Dictionary<IntPtr, ObjectTranslator>();

        internal void Add(IntPtr L, ObjectTranslator t) { lock (translators) translators[L] = t; }
        internal void Remove(IntPtr L) { lock (translators) translators.Remove(L); }

        // L may be a coroutine: its translator is the one of its main thread.
        public ObjectTranslator Find(IntPtr L)
        {
            lock (translators)
            {
                ObjectTranslator t;
                if (translators.TryGetValue(L, out t)) return t;
                KeraLua.Lua main = LuaAPI.S(L).MainThread;
                translators.TryGetValue(main.Handle, out t);
                return t;
            }
        }
    }

    public partial class ObjectTranslator
    {
        internal readonly LuaEnv env;
        readonly List<object> objects = new List<object>();
        readonly Stack<int> freeSlots = new Stack<int>();
        readonly Dictionary<object, int> reverse = new Dictionary<object, int>(new IdentityOrEnum());
        readonly Dictionary<Type, int> metaRefs = new Dictionary<Type, int>();
        readonly Dictionary<Type, int> classRefs = new Dictionary<Type, int>();
        readonly Dictionary<Type, int> typeIds = new Dictionary<Type, int>();
        readonly List<Type> types = new List<Type>();
        readonly int cacheRef;
        // Delegates made from Lua functions, so that pushing them back gives the Lua function.
        static readonly ConditionalWeakTable<Delegate, LuaBase> bridges = new ConditionalWeakTable<Delegate, LuaBase>();
        static readonly LuaDLL.lua_CSFunction gcFunc = Collect;

        class IdentityOrEnum : IEqualityComparer<object>
        {
            public new bool Equals(object a, object b) => a is Enum ? a.Equals(b) : ReferenceEquals(a, b);
            public int GetHashCode(object o) => o is Enum ? o.GetHashCode() : RuntimeHelpers.GetHashCode(o);
        }

        internal ObjectTranslator(LuaEnv env, IntPtr L)
        {
            this.env = env;
            KeraLua.Lua s = LuaAPI.S(L);
            s.NewTable();
            s.NewTable();
            s.PushString("v");
            s.SetField(-2, "__mode");
            s.SetMetaTable(-2);
            cacheRef = s.Ref(KeraLua.LuaRegistry.Index);
        }

        internal int TypeId(Type t)
        {
            int id;
            if (!typeIds.TryGetValue(t, out id))
            {
                id = types.Count;
                types.Add(t);
                typeIds.Add(t, id);
            }
            return id;
        }

        // ---------------------------------------------------------------- C# -> Lua

        public void PushAny(IntPtr L, object o) => Push(L, o);

        public void Push(IntPtr L, object o)
        {
            KeraLua.Lua s = LuaAPI.S(L);
            switch (o)
            {
                case null: s.PushNil(); return;
                case string str: LuaAPI.lua_pushstring(L, str); return;
                case bool b: s.PushBoolean(b); return;
                case int i: s.PushInteger(i); return;
                case long l: s.PushInteger(l); return;
                case uint ui: s.PushInteger(ui); return;
                case ulong ul: s.PushInteger((long)ul); return;
                case short sh: s.PushInteger(sh); return;
                case ushort us: s.PushInteger(us); return;
                case byte by: s.PushInteger(by); return;
                case sbyte sb: s.PushInteger(sb); return;
                case char c: s.PushInteger(c); return;
                case float f: s.PushNumber(f); return;
                case double d: s.PushNumber(d); return;
                // A decimal becomes a Lua float here, so any digits beyond double precision are
                // lost. xLua itself passes decimal to Lua as a userdata value without that loss.
                case decimal m: s.PushNumber((double)m); return;
                case byte[] bytes: s.PushBuffer(bytes); return;
                case IntPtr p: s.PushLightUserData(p); return;
                case LuaBase lb: lb.push(L); return;
                case LuaDLL.lua_CSFunction fn: LuaAPI.PushCSFunction(L, fn); return;
            }
            Delegate del = o as Delegate;
            LuaBase bridge;
            if (del != null && (del.Target is DelegateBridgeBase || bridges.TryGetValue(del, out bridge)))
            {
                (del.Target as LuaBase ?? BridgeOf(del)).push(L);
                return;
            }
            PushObject(L, o);
        }

        static LuaBase BridgeOf(Delegate d) { LuaBase b; bridges.TryGetValue(d, out b); return b; }

        internal static void Remember(Delegate d, LuaBase bridge) { if (d != null) bridges.AddOrUpdate(d, bridge); }

        // Objects travel as a userdata holding their slot; a reference (or an enum value) keeps one
        // userdata while Lua holds it, so that == in Lua compares C# identity.
        void PushObject(IntPtr L, object o)
        {
            KeraLua.Lua s = LuaAPI.S(L);
            bool cached = !o.GetType().IsValueType || o is Enum;
            int slot;
            if (cached && reverse.TryGetValue(o, out slot))
            {
                s.RawGetInteger(LuaAPI.LUA_REGISTRYINDEX, cacheRef);
                if (s.RawGetInteger(-1, slot) != KeraLua.LuaType.Nil)
                {
                    s.Remove(-2);
                    return;
                }
                s.Pop(2);
            }
            if (freeSlots.Count > 0) { slot = freeSlots.Pop(); objects[slot] = o; }
            else { slot = objects.Count; objects.Add(o); }
            if (cached) reverse[o] = slot;
            Marshal.WriteInt32(s.NewUserData(4), slot);
            PushMeta(L, o.GetType());
            s.SetMetaTable(-2);
            if (cached)
            {
                s.RawGetInteger(LuaAPI.LUA_REGISTRYINDEX, cacheRef);
                s.PushCopy(-2);
                s.RawSetInteger(-2, slot);
                s.Pop(1);
            }
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int Collect(IntPtr L)
        {
            ObjectTranslator t = ObjectTranslatorPool.Instance.Find(L);
            if (t == null) return 0;
            int slot = Marshal.ReadInt32(LuaAPI.S(L).ToUserData(1));
            object o = t.objects[slot];
            t.objects[slot] = null;
            t.freeSlots.Push(slot);
            int cur;
            if (o != null && t.reverse.TryGetValue(o, out cur) && cur == slot) t.reverse.Remove(o);
            return 0;
        }

        public void PushEGameState(IntPtr L, EGameState v) => Push(L, v);
        public void PushEnumTouchEventType(IntPtr L, EnumTouchEventType v) => Push(L, v);
        public void PushUnityEngineVector2(IntPtr L, UnityEngine.Vector2 v) => Push(L, v);
        public void PushUnityEngineVector3(IntPtr L, UnityEngine.Vector3 v) => Push(L, v);
        public void PushUnityEngineQuaternion(IntPtr L, UnityEngine.Quaternion v) => Push(L, v);
        public void PushDecimal(IntPtr L, decimal v) => Push(L, v);
        public void PushXLuaTestMyStruct(IntPtr L, XLuaTest.MyStruct v) => Push(L, v);
        public void PushXLuaTestMyEnum(IntPtr L, XLuaTest.MyEnum v) => Push(L, v);

        // ---------------------------------------------------------------- Lua -> C#

        // The C# object of one of our userdata (4 bytes, with a metatable), else null.
        internal object ObjectAt(IntPtr L, int idx)
        {
            KeraLua.Lua s = LuaAPI.S(L);
            if (s.Type(idx) != KeraLua.LuaType.UserData || s.RawLen(idx) != 4) return null;
            int slot = Marshal.ReadInt32(s.ToUserData(idx));
            return slot >= 0 && slot < objects.Count ? objects[slot] : null;
        }

        public object FastGetCSObj(IntPtr L, int idx) => ObjectAt(L, idx);

        public object GetObject(IntPtr L, int idx, Type type)
        {
            KeraLua.Lua s = LuaAPI.S(L);
            idx = s.AbsIndex(idx);
            if (type.IsByRef) type = type.GetElementType();
            Type under = Nullable.GetUnderlyingType(type);
            if (under != null) type = under;
            switch (LuaAPI.lua_type(L, idx))
            {
                case LuaTypes.LUA_TBOOLEAN:
                    return s.ToBoolean(idx);
                case LuaTypes.LUA_TNUMBER:
                    return ToNumber(L, idx, type);
                case LuaTypes.LUA_TSTRING:
                    if (type == typeof(byte[])) return s.ToBuffer(idx, false);
                    string str = LuaAPI.lua_tostring(L, idx);
                    if (type == typeof(char) && str.Length > 0) return str[0];
                    return str;
                case LuaTypes.LUA_TTABLE:
                    return TableTo(L, idx, type);
                case LuaTypes.LUA_TFUNCTION:
                    if (typeof(Delegate).IsAssignableFrom(type) && type != typeof(Delegate)) return CreateDelegate(L, idx, type);
                    s.PushCopy(idx);
                    return new LuaFunction(s.Ref(KeraLua.LuaRegistry.Index), env);
                case LuaTypes.LUA_TUSERDATA:
                    object o = ObjectAt(L, idx);
                    if (o is Enum && type.IsPrimitive) return Convert.ChangeType(o, type);
                    return o;
                case LuaTypes.LUA_TLIGHTUSERDATA:
                    return s.ToUserData(idx);
                default:
                    return type.IsValueType && type != typeof(void) ? Activator.CreateInstance(type) : null;
            }
        }

        object ToNumber(IntPtr L, int idx, Type type)
        {
            KeraLua.Lua s = LuaAPI.S(L);
            bool isInt = s.IsInteger(idx);
            long l = LuaAPI.lua_toint64(L, idx);
            double d = s.ToNumber(idx);
            if (type.IsEnum) return Enum.ToObject(type, l);
            switch (Type.GetTypeCode(type))
            {
                case TypeCode.Int32: return (int)l;
                case TypeCode.Int64: return l;
                case TypeCode.UInt32: return (uint)l;
                case TypeCode.UInt64: return (ulong)l;
                case TypeCode.Int16: return (short)l;
                case TypeCode.UInt16: return (ushort)l;
                case TypeCode.Byte: return (byte)l;
                case TypeCode.SByte: return (sbyte)l;
                case TypeCode.Char: return (char)l;
                case TypeCode.Single: return (float)d;
                case TypeCode.Double: return d;
                case TypeCode.Decimal: return (decimal)d;
                case TypeCode.String: return LuaAPI.lua_tostring(L, idx);
            }
            if (!isInt) return d;
            return l >= int.MinValue && l <= int.MaxValue ? (object)(int)l : l;
        }

        // A table becomes a LuaTable, a System.Type (a class table), an array or list, or a struct/class
        // filled field by field.
        object TableTo(IntPtr L, int idx, Type type)
        {
            KeraLua.Lua s = LuaAPI.S(L);
            if (type == typeof(Type))
            {
                s.PushString("UnderlyingSystemType");
                s.RawGet(idx);
                object t = ObjectAt(L, -1);
                s.Pop(1);
                return t;
            }
            if (type.IsArray || (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>)))
            {
                Type elem = type.IsArray ? type.GetElementType() : type.GetGenericArguments()[0];
                int n = (int)s.RawLen(idx);
                IList list = type.IsArray ? (IList)Array.CreateInstance(elem, n) : (IList)Activator.CreateInstance(type);
                for (int i = 1; i <= n; i++)
                {
                    s.RawGetInteger(idx, i);
                    object v = GetObject(L, -1, elem);
                    s.Pop(1);
                    if (type.IsArray) list[i - 1] = v; else list.Add(v);
                }
                return list;
            }
            if (type != typeof(object) && !type.IsAssignableFrom(typeof(LuaTable)) && !type.IsInterface && !type.IsAbstract
                && (type.IsValueType || type.GetConstructor(Type.EmptyTypes) != null))
            {
                object o = Activator.CreateInstance(type);
                foreach (var f in type.GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance))
                {
                    s.PushString(f.Name);
                    if (s.RawGet(idx) != KeraLua.LuaType.Nil) f.SetValue(o, GetObject(L, -1, f.FieldType));
                    s.Pop(1);
                }
                return o;
            }
            s.PushCopy(idx);
            return new LuaTable(s.Ref(KeraLua.LuaRegistry.Index), env);
        }

        public void Get<T>(IntPtr L, int idx, out T v)
        {
            object o = GetObject(L, idx, typeof(T));
            v = o == null ? default(T) : (T)o;
        }

        public T GetDelegate<T>(IntPtr L, int idx) where T : class
        {
            return GetObject(L, idx, typeof(T)) as T;
        }

        public bool Assignable<T>(IntPtr L, int idx) => Match(L, idx, typeof(T)) > 0;

        public T[] GetParams<T>(IntPtr L, int idx)
        {
            int top = LuaAPI.lua_gettop(L);
            T[] ret = new T[Math.Max(0, top - idx + 1)];
            for (int i = idx; i <= top; i++) Get(L, i, out ret[i - idx]);
            return ret;
        }

        // The values from idx+1 to the top, as C# objects.
        internal object[] PopValues(IntPtr L, int idx)
        {
            int top = LuaAPI.lua_gettop(L);
            object[] ret = new object[top - idx];
            for (int i = idx + 1; i <= top; i++) ret[i - idx - 1] = GetObject(L, i, typeof(object));
            return ret;
        }

        // How well the Lua value at idx fits type: 0 not at all, 1 by conversion, 2 closely.
        internal int Match(IntPtr L, int idx, Type type)
        {
            KeraLua.Lua s = LuaAPI.S(L);
            if (type.IsByRef) type = type.GetElementType();
            Type under = Nullable.GetUnderlyingType(type);
            bool nullable = under != null || !type.IsValueType;
            if (under != null) type = under;
            bool isObj = type == typeof(object);
            switch (LuaAPI.lua_type(L, idx))
            {
                case LuaTypes.LUA_TNIL:
                case LuaTypes.LUA_TNONE:
                    return nullable ? 1 : 0;
                case LuaTypes.LUA_TBOOLEAN:
                    return type == typeof(bool) ? 2 : isObj ? 1 : 0;
                case LuaTypes.LUA_TNUMBER:
                    if (type.IsEnum) return 1;
                    switch (Type.GetTypeCode(type))
                    {
                        case TypeCode.Single: case TypeCode.Double: case TypeCode.Decimal:
                            return s.IsInteger(idx) ? 1 : 2;
                        case TypeCode.Int32: case TypeCode.Int64: case TypeCode.UInt32: case TypeCode.UInt64:
                        case TypeCode.Int16: case TypeCode.UInt16: case TypeCode.Byte: case TypeCode.SByte: case TypeCode.Char:
                            return s.IsInteger(idx) ? 2 : 1;
                    }
                    return isObj ? 1 : 0;
                case LuaTypes.LUA_TSTRING:
                    return type == typeof(string) ? 2 : isObj || type == typeof(byte[]) || type == typeof(char) ? 1 : 0;
                case LuaTypes.LUA_TTABLE:
                    if (type == typeof(LuaTable)) return 2;
                    return isObj || type == typeof(Type) || type.IsArray || type.IsValueType && !type.IsPrimitive && !type.IsEnum
                        || type.IsAssignableFrom(typeof(LuaTable)) || type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>) ? 1 : 0;
                case LuaTypes.LUA_TFUNCTION:
                    if (type == typeof(LuaFunction)) return 2;
                    return isObj || typeof(Delegate).IsAssignableFrom(type) || type.IsAssignableFrom(typeof(LuaFunction)) ? 1 : 0;
                case LuaTypes.LUA_TUSERDATA:
                    object o = ObjectAt(L, idx);
                    if (o == null) return isObj ? 1 : 0;
                    if (o.GetType() == type) return 2;
                    return type.IsInstanceOfType(o) || o is Enum && type.IsPrimitive ? 1 : 0;
                case LuaTypes.LUA_TLIGHTUSERDATA:
                    return type == typeof(IntPtr) ? 2 : isObj ? 1 : 0;
            }
            return 0;
        }
    }
}
