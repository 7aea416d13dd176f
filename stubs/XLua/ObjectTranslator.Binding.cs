// Stands in for xLua's type binding: a metatable per C# type and a class table per type under CS,
// filled by the generated wrappers when registered, and by reflection for everything else.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
    public partial class ObjectTranslator
    {
        const BindingFlags Inst = BindingFlags.Public | BindingFlags.Instance;
        const BindingFlags Stat = BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy;
        static readonly Dictionary<string, Type> typeByName = new Dictionary<string, Type>();

        internal IEnumerable<LuaDLL.lua_CSFunction> BootFunctions()
        {
            return new LuaDLL.lua_CSFunction[] { ObjIndex, ObjNewIndex, ClsIndex, ClsNewIndex, CsIndex };
        }

        static ObjectTranslator Of(IntPtr L) => ObjectTranslatorPool.Instance.Find(L);

        // Object metatable: with the four tables of BeginObjectRegister on the stack, finish and pop them.
        internal void EndObjectMeta(IntPtr L, Type type)
        {
            KeraLua.Lua s = LuaAPI.S(L);
            int meta = s.AbsIndex(-4);
            s.RawGetInteger(LuaAPI.LUA_REGISTRYINDEX, env.objMetaRef);
            for (int i = 0; i < 4; i++) s.PushCopy(meta + i);
            s.PushInteger(TypeId(type));
            s.Call(5, 0);
            s.PushCFunction(LuaAPI.Native(gcFunc));
            s.SetField(meta, "__gc");
            SetMeta(L, meta, "__tostring", MetaToString);
            SetMeta(L, meta, "__eq", MetaEq);
            if (typeof(Delegate).IsAssignableFrom(type)) SetMeta(L, meta, "__call", MetaCallDelegate);
            if (typeof(ICollection).IsAssignableFrom(type)) SetMeta(L, meta, "__len", MetaLen);
            s.PushCopy(meta);
            metaRefs[type] = s.Ref(KeraLua.LuaRegistry.Index);
            s.Pop(4);
        }

        internal void DropFinalizers(IntPtr L)
        {
            KeraLua.Lua s = LuaAPI.S(L);
            foreach (int r in metaRefs.Values)
            {
                s.RawGetInteger(LuaAPI.LUA_REGISTRYINDEX, r);
                s.PushNil();
                s.SetField(-2, "__gc");
                s.Pop(1);
            }
        }

        static void SetMeta(IntPtr L, int meta, string name, LuaDLL.lua_CSFunction f)
        {
            LuaAPI.PushCSFunction(L, f);
            LuaAPI.S(L).SetField(meta, name);
        }

        // Class table: with the four tables of BeginClassRegister on the stack, finish and pop them.
        internal void EndClassTable(IntPtr L, Type type)
        {
            KeraLua.Lua s = LuaAPI.S(L);
            int cls = s.AbsIndex(-4);
            if (s.GetField(cls + 1, "__call") == KeraLua.LuaType.Nil)
            {
                LuaAPI.PushCSFunction(L, new MethodCall(type, type.GetConstructors(), 2).Call);
                s.SetField(cls + 1, "__call");
            }
            s.Pop(1);
            Push(L, type);
            s.SetField(cls, "UnderlyingSystemType");
            s.RawGetInteger(LuaAPI.LUA_REGISTRYINDEX, env.clsMetaRef);
            for (int i = 0; i < 4; i++) s.PushCopy(cls + i);
            s.PushInteger(TypeId(type));
            s.Call(5, 0);
            s.PushCopy(cls);
            classRefs[type] = s.Ref(KeraLua.LuaRegistry.Index);
            s.Pop(4);
        }

        void PushMeta(IntPtr L, Type type)
        {
            int r;
            if (!metaRefs.TryGetValue(type, out r))
            {
                Utils.BeginObjectRegister(type, L, this, 0, 0, 0, 0);
                EndObjectMeta(L, type);
                r = metaRefs[type];
            }
            LuaAPI.S(L).RawGetInteger(LuaAPI.LUA_REGISTRYINDEX, r);
        }

        internal void PushClass(IntPtr L, Type type)
        {
            int r;
            if (!classRefs.TryGetValue(type, out r))
            {
                Utils.BeginClassRegister(type, L, null, 0, 0, 0);
                EndClassTable(L, type);
                r = classRefs[type];
            }
            LuaAPI.S(L).RawGetInteger(LuaAPI.LUA_REGISTRYINDEX, r);
        }

        internal static Type FindType(string name)
        {
            lock (typeByName)
            {
                Type t;
                if (typeByName.TryGetValue(name, out t)) return t;
                if (typeByName.Count == 0)
                    foreach (AssemblyName an in typeof(ObjectTranslator).Assembly.GetReferencedAssemblies())
                        try { Assembly.Load(an); } catch (Exception) { }
                foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
                {
                    t = a.GetType(name);
                    if (t != null) break;
                }
                typeByName[name] = t;
                return t;
            }
        }

        // CS.<path>: the class table of the type of that full name, else nil (a namespace).
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int CsIndex(IntPtr L)
        {
            try
            {
                Type t = FindType(LuaAPI.lua_tostring(L, 1));
                if (t == null) LuaAPI.S(L).PushNil();
                else Of(L).PushClass(L, t);
                return 1;
            }
            catch (Exception e) { return LuaAPI.luaL_error(L, "c# exception:" + e); }
        }

        // obj[key] missing from the type's tables: (tid, methods, getters, obj, key).
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int ObjIndex(IntPtr L)
        {
            try
            {
                ObjectTranslator t = Of(L);
                KeraLua.Lua s = LuaAPI.S(L);
                Type type = t.types[(int)s.ToInteger(1)];
                object obj = t.ObjectAt(L, 4);
                if (LuaAPI.lua_type(L, 5) != LuaTypes.LUA_TSTRING)
                    return t.IndexElement(L, obj, 5, 0);
                string name = LuaAPI.lua_tostring(L, 5);
                MethodInfo[] methods = type.GetMethods(Inst).Where(m => m.Name == name && !m.IsGenericMethodDefinition).ToArray();
                if (methods.Length > 0)
                {
                    LuaAPI.PushCSFunction(L, new MethodCall(type, methods, 2).Call);
                    s.PushCopy(5);
                    s.PushCopy(-2);
                    s.RawSet(2);
                    return 1;
                }
                MemberInfo m0 = Field(type, name, Inst);
                if (m0 == null)
                {
                    s.PushNil();
                    return 1;
                }
                LuaDLL.lua_CSFunction getter = L2 => { Of(L2).Push(L2, Value(m0, Of(L2).ObjectAt(L2, 1))); return 1; };
                s.PushCopy(5);
                LuaAPI.PushCSFunction(L, getter);
                s.RawSet(3);
                t.Push(L, Value(m0, obj));
                return 1;
            }
            catch (Exception e) { return LuaAPI.luaL_error(L, "c# exception:" + Unwrap(e)); }
        }

        // obj[key] = v missing from the setters: (tid, setters, obj, key, value).
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int ObjNewIndex(IntPtr L)
        {
            try
            {
                ObjectTranslator t = Of(L);
                KeraLua.Lua s = LuaAPI.S(L);
                Type type = t.types[(int)s.ToInteger(1)];
                object obj = t.ObjectAt(L, 3);
                if (LuaAPI.lua_type(L, 4) != LuaTypes.LUA_TSTRING)
                    return t.IndexElement(L, obj, 4, 5);
                string name = LuaAPI.lua_tostring(L, 4);
                MemberInfo m = Field(type, name, Inst);
                if (m == null) return LuaAPI.luaL_error(L, "no such member " + name + " in " + type.FullName);
                LuaDLL.lua_CSFunction setter = L2 => { Of(L2).SetValue(L2, m, Of(L2).ObjectAt(L2, 1), 2); return 0; };
                s.PushCopy(4);
                LuaAPI.PushCSFunction(L, setter);
                s.RawSet(2);
                t.SetValue(L, m, obj, 5);
                return 0;
            }
            catch (Exception e) { return LuaAPI.luaL_error(L, "c# exception:" + Unwrap(e)); }
        }

        // cls[key] missing from the class table: (tid, cls, getters, key).
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int ClsIndex(IntPtr L)
        {
            try
            {
                ObjectTranslator t = Of(L);
                KeraLua.Lua s = LuaAPI.S(L);
                Type type = t.types[(int)s.ToInteger(1)];
                string name = LuaAPI.lua_tostring(L, 4);
                MethodInfo[] methods = type.GetMethods(Stat).Where(m => m.Name == name && !m.IsGenericMethodDefinition).ToArray();
                Type nested = name == null ? null : type.GetNestedType(name);
                if (methods.Length > 0 || nested != null)
                {
                    if (nested != null) t.PushClass(L, nested);
                    else LuaAPI.PushCSFunction(L, new MethodCall(type, methods, 1).Call);
                    s.PushCopy(4);
                    s.PushCopy(-2);
                    s.RawSet(2);
                    return 1;
                }
                MemberInfo m0 = name == null ? null : Field(type, name, Stat);
                if (m0 == null)
                {
                    s.PushNil();
                    return 1;
                }
                LuaDLL.lua_CSFunction getter = L2 => { Of(L2).Push(L2, Value(m0, null)); return 1; };
                s.PushCopy(4);
                LuaAPI.PushCSFunction(L, getter);
                s.RawSet(3);
                t.Push(L, Value(m0, null));
                return 1;
            }
            catch (Exception e) { return LuaAPI.luaL_error(L, "c# exception:" + Unwrap(e)); }
        }

        // cls[key] = v missing from the static setters: (tid, setters, key, value).
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int ClsNewIndex(IntPtr L)
        {
            try
            {
                ObjectTranslator t = Of(L);
                KeraLua.Lua s = LuaAPI.S(L);
                Type type = t.types[(int)s.ToInteger(1)];
                string name = LuaAPI.lua_tostring(L, 3);
                MemberInfo m = name == null ? null : Field(type, name, Stat);
                if (m == null) return LuaAPI.luaL_error(L, "no such static member " + name + " in " + type.FullName);
                LuaDLL.lua_CSFunction setter = L2 => { Of(L2).SetValue(L2, m, null, 1); return 0; };
                s.PushCopy(3);
                LuaAPI.PushCSFunction(L, setter);
                s.RawSet(2);
                t.SetValue(L, m, null, 4);
                return 0;
            }
            catch (Exception e) { return LuaAPI.luaL_error(L, "c# exception:" + Unwrap(e)); }
        }

        static MemberInfo Field(Type type, string name, BindingFlags flags)
        {
            PropertyInfo p = type.GetProperties(flags).FirstOrDefault(x => x.Name == name && x.GetIndexParameters().Length == 0);
            return (MemberInfo)p ?? type.GetField(name, flags);
        }

        static object Value(MemberInfo m, object obj)
        {
            return m is PropertyInfo p ? p.GetValue(obj) : ((FieldInfo)m).GetValue(obj);
        }

        void SetValue(IntPtr L, MemberInfo m, object obj, int idx)
        {
            if (m is PropertyInfo p) p.SetValue(obj, GetObject(L, idx, p.PropertyType));
            else ((FieldInfo)m).SetValue(obj, GetObject(L, idx, ((FieldInfo)m).FieldType));
        }

        // arr[i] (from 0, as in C#), list[i], dict[key]; set when valueIdx > 0.
        int IndexElement(IntPtr L, object obj, int keyIdx, int valueIdx)
        {
            if (obj is Array arr)
            {
                int i = LuaAPI.xlua_tointeger(L, keyIdx);
                if (valueIdx == 0) { Push(L, arr.GetValue(i)); return 1; }
                arr.SetValue(GetObject(L, valueIdx, arr.GetType().GetElementType()), i);
                return 0;
            }
            if (obj is IList list)
            {
                int i = LuaAPI.xlua_tointeger(L, keyIdx);
                if (valueIdx == 0) { Push(L, i >= 0 && i < list.Count ? list[i] : null); return 1; }
                list[i] = GetObject(L, valueIdx, typeof(object));
                return 0;
            }
            if (obj is IDictionary dict)
            {
                Type[] args = dict.GetType().IsGenericType ? dict.GetType().GetGenericArguments() : new[] { typeof(object), typeof(object) };
                object key = GetObject(L, keyIdx, args[0]);
                if (valueIdx == 0) { Push(L, dict.Contains(key) ? dict[key] : null); return 1; }
                dict[key] = GetObject(L, valueIdx, args[1]);
                return 0;
            }
            if (valueIdx == 0) { LuaAPI.S(L).PushNil(); return 1; }
            return LuaAPI.luaL_error(L, "cannot index " + obj);
        }

        static Exception Unwrap(Exception e) => e is TargetInvocationException && e.InnerException != null ? e.InnerException : e;

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int MetaToString(IntPtr L)
        {
            object o = Of(L).ObjectAt(L, 1);
            LuaAPI.lua_pushstring(L, o == null ? "null" : o.ToString() + ": " + o.GetHashCode());
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int MetaEq(IntPtr L)
        {
            ObjectTranslator t = Of(L);
            LuaAPI.lua_pushboolean(L, Equals(t.ObjectAt(L, 1), t.ObjectAt(L, 2)));
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int MetaLen(IntPtr L)
        {
            ICollection c = Of(L).ObjectAt(L, 1) as ICollection;
            LuaAPI.xlua_pushinteger(L, c == null ? 0 : c.Count);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int MetaCallDelegate(IntPtr L)
        {
            try
            {
                ObjectTranslator t = Of(L);
                Delegate d = (Delegate)t.ObjectAt(L, 1);
                ParameterInfo[] ps = d.GetType().GetMethod("Invoke").GetParameters();
                object[] args = new object[ps.Length];
                for (int i = 0; i < ps.Length; i++) args[i] = t.GetObject(L, i + 2, ps[i].ParameterType);
                object ret = d.DynamicInvoke(args);
                if (d.GetType().GetMethod("Invoke").ReturnType == typeof(void)) return 0;
                t.Push(L, ret);
                return 1;
            }
            catch (Exception e) { return LuaAPI.luaL_error(L, "c# exception:" + Unwrap(e)); }
        }

        // A method group (or the constructors) called from Lua: the overload is chosen by argument
        // count and how well each Lua value fits its parameter; out/ref values follow the result.
        class MethodCall
        {
            readonly Type type;
            readonly MethodBase[] overloads;
            readonly int first; // stack index of the first argument: 2 for obj:Method(...) and cls(...)

            public MethodCall(Type type, MethodBase[] overloads, int first)
            {
                this.type = type;
                this.overloads = overloads;
                this.first = first;
            }

            public int Call(IntPtr L)
            {
                try
                {
                    ObjectTranslator t = Of(L);
                    int n = LuaAPI.lua_gettop(L) - first + 1;
                    MethodBase best = null;
                    int bestScore = -1;
                    // The overload with the highest score wins, and a tie keeps the earlier one;
                    // xLua's reflection wrapper instead calls the first overload whose argument
                    // check passes.
                    foreach (MethodBase m in overloads)
                    {
                        int score = Score(t, L, m, n, first);
                        if (score > bestScore) { best = m; bestScore = score; }
                    }
                    if (best == null)
                    {
                        if (type.IsValueType && first == 2 && n == 0)
                        {
                            t.Push(L, Activator.CreateInstance(type));
                            return 1;
                        }
                        return LuaAPI.luaL_error(L, "invalid arguments to " + type.FullName + "." + (overloads.Length > 0 ? overloads[0].Name : "ctor"));
                    }
                    ParameterInfo[] ps = best.GetParameters();
                    object[] args = new object[ps.Length];
                    int li = first;
                    for (int i = 0; i < ps.Length; i++)
                    {
                        ParameterInfo p = ps[i];
                        if (p.IsOut && p.ParameterType.IsByRef) continue;
                        if (IsParams(p))
                        {
                            Type elem = p.ParameterType.GetElementType();
                            Array rest = Array.CreateInstance(elem, Math.Max(0, n - (li - first)));
                            for (int k = 0; k < rest.Length; k++) rest.SetValue(t.GetObject(L, li++, elem), k);
                            args[i] = rest;
                        }
                        else if (li - first >= n && p.HasDefaultValue) args[i] = p.DefaultValue;
                        else args[i] = t.GetObject(L, li++, p.ParameterType);
                    }
                    object self = best.IsStatic || best.IsConstructor ? null : t.ObjectAt(L, 1);
                    if (!best.IsStatic && !best.IsConstructor && self == null)
                        return LuaAPI.luaL_error(L, "calling " + best.Name + " needs an object (use ':')");
                    object ret = best.IsConstructor ? ((ConstructorInfo)best).Invoke(args) : best.Invoke(self, args);
                    int count = 0;
                    if (best.IsConstructor || ((MethodInfo)best).ReturnType != typeof(void)) { t.Push(L, ret); count++; }
                    for (int i = 0; i < ps.Length; i++)
                        if (ps[i].ParameterType.IsByRef) { t.Push(L, args[i]); count++; }
                    return count;
                }
                catch (Exception e) { return LuaAPI.luaL_error(L, "c# exception:" + Unwrap(e)); }
            }

            static bool IsParams(ParameterInfo p) => p.ParameterType.IsArray && p.IsDefined(typeof(ParamArrayAttribute), false);

            // -1 when the overload does not take these arguments.
            static int Score(ObjectTranslator t, IntPtr L, MethodBase m, int n, int first)
            {
                ParameterInfo[] ps = m.GetParameters().Where(p => !(p.IsOut && p.ParameterType.IsByRef)).ToArray();
                bool hasParams = ps.Length > 0 && IsParams(ps[ps.Length - 1]);
                int fixedCount = hasParams ? ps.Length - 1 : ps.Length;
                int required = ps.Take(fixedCount).Count(p => !p.HasDefaultValue);
                if (n < required || (!hasParams && n > fixedCount)) return -1;
                int score = n == ps.Length ? 1 : 0;
                for (int i = 0; i < n; i++)
                {
                    Type pt = i < fixedCount ? ps[i].ParameterType : ps[ps.Length - 1].ParameterType.GetElementType();
                    int s = t.Match(L, first + i, pt);
                    if (s == 0) return -1;
                    score += s;
                }
                return score;
            }
        }
    }
}
