// Stands in for xLua's Utils: the registration API that the generated wrappers call.
using System;
using System.Collections.Generic;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
    public static class Utils
    {
        // Stack slots while a wrapper registers: the object metatable, its methods, getters and setters;
        // then the class table, its metatable, static getters and static setters.
        public const int OBJ_META_IDX = -4;
        public const int METHOD_IDX = -3;
        public const int GETTER_IDX = -2;
        public const int SETTER_IDX = -1;
        public const int CLS_IDX = -4;
        public const int CLS_META_IDX = -3;
        public const int CLS_GETTER_IDX = -2;
        public const int CLS_SETTER_IDX = -1;

        public static void BeginObjectRegister(Type type, IntPtr L, ObjectTranslator translator, int meta_count, int method_count,
            int getter_count, int setter_count, int type_id = -1)
        {
            // Pushes four fresh tables and ignores the type, type_id and all four counts; xLua's
            // own version fetches or creates the type's registered metatable for the first slot
            // and presizes the tables from the counts.
            for (int i = 0; i < 4; i++) LuaAPI.S(L).NewTable();
        }

        public static void EndObjectRegister(Type type, IntPtr L, ObjectTranslator translator, LuaDLL.lua_CSFunction csIndexer,
            LuaDLL.lua_CSFunction csNewIndexer, Type base_type, LuaDLL.lua_CSFunction arrayIndexer, LuaDLL.lua_CSFunction arrayNewIndexer)
        {
            translator.EndObjectMeta(L, type);
        }

        public static void BeginClassRegister(Type type, IntPtr L, LuaDLL.lua_CSFunction creator, int class_field_count,
            int static_getter_count, int static_setter_count)
        {
            KeraLua.Lua s = LuaAPI.S(L);
            for (int i = 0; i < 4; i++) s.NewTable();
            if (creator != null)
            {
                LuaAPI.PushCSFunction(L, creator);
                s.SetField(-4, "__call");
            }
        }

        public static void EndClassRegister(Type type, IntPtr L, ObjectTranslator translator)
        {
            translator.EndClassTable(L, type);
        }

        public static void RegisterFunc(IntPtr L, int idx, string name, LuaDLL.lua_CSFunction func)
        {
            KeraLua.Lua s = LuaAPI.S(L);
            idx = s.AbsIndex(idx);
            LuaAPI.lua_pushstring(L, name);
            LuaAPI.PushCSFunction(L, func);
            s.RawSet(idx);
        }

        public static void RegisterObject(IntPtr L, ObjectTranslator translator, int idx, string name, object obj)
        {
            KeraLua.Lua s = LuaAPI.S(L);
            idx = s.AbsIndex(idx);
            LuaAPI.lua_pushstring(L, name);
            translator.PushAny(L, obj);
            s.RawSet(idx);
        }

        // Pushes the table's field (nil for a non-table); true when it is not nil.
        public static bool LoadField(IntPtr L, int idx, string field_name)
        {
            KeraLua.Lua s = LuaAPI.S(L);
            idx = s.AbsIndex(idx);
            if (!s.IsTable(idx))
            {
                s.PushNil();
                return false;
            }
            LuaAPI.lua_pushstring(L, field_name);
            return s.RawGet(idx) != KeraLua.LuaType.Nil;
        }

        // Add or replace (LuaController keeps loaded bundles by id with it).
        public static void Set<TKey, TValue>(Dictionary<TKey, TValue> dict, TKey key, TValue value)
        {
            dict[key] = value;
        }

        public static bool IsValueType(this Type type) => type.IsValueType;
        public static bool IsEnum(this Type type) => type.IsEnum;
        public static bool IsPrimitive(this Type type) => type.IsPrimitive;
    }
}
