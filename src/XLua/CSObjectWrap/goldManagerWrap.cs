/*
 * Exposes goldManager to Lua through xLua as five instance methods plus a constructor that takes
 * no arguments. Each callback resolves the ObjectTranslator and takes the goldManager from stack
 * slot 1. Where the method needs an amount it reads an integer from slot 2, and it pushes back the
 * int or bool result; a C# exception becomes a Lua error.
 */
using System;

namespace XLua.CSObjectWrap
{
    public class goldManagerWrap
    {
        /// <summary>
        /// Only the method table is used, since no fields are exposed.
        /// </summary>
        private const int MethodIndex = -3;

        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Type type = typeof(goldManager);
            // No meta functions, five methods and no getters or setters, matching the
            // registrations below.
            Utils.BeginObjectRegister(type, L, translator, 0, 5, 0, 0, -1);

            Utils.RegisterFunc(L, MethodIndex, "getGold", _m_getGold);
            Utils.RegisterFunc(L, MethodIndex, "setGold", _m_setGold);
            Utils.RegisterFunc(L, MethodIndex, "addGold", _m_addGold);
            Utils.RegisterFunc(L, MethodIndex, "useGold", _m_useGold);
            Utils.RegisterFunc(L, MethodIndex, "canUseGold", _m_canUseGold);

            Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

            Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
            Utils.EndClassRegister(type, L, translator);
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                if (LuaDLL.Lua.lua_gettop(L) == 1)
                {
                    goldManager result = new goldManager();
                    translator.Push(L, result);
                    return 1;
                }
            }
            catch (Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            // Reached when the constructor is called with extra arguments.
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to goldManager constructor!");
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_getGold(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                goldManager self = (goldManager)translator.FastGetCSObj(L, 1);
                int gold = self.getGold();
                LuaDLL.Lua.xlua_pushinteger(L, gold);
                // Returns one result, the current balance.
                return 1;
            }
            catch (Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_setGold(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                goldManager self = (goldManager)translator.FastGetCSObj(L, 1);
                int count = LuaDLL.Lua.xlua_tointeger(L, 2);
                self.setGold(count);
                return 0;
            }
            catch (Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_addGold(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                goldManager self = (goldManager)translator.FastGetCSObj(L, 1);
                int count = LuaDLL.Lua.xlua_tointeger(L, 2);
                self.addGold(count);
                return 0;
            }
            catch (Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_useGold(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                goldManager self = (goldManager)translator.FastGetCSObj(L, 1);
                int count = LuaDLL.Lua.xlua_tointeger(L, 2);
                // useGold deducts and reports whether it did; canUseGold below runs the same test
                // without deducting.
                bool used = self.useGold(count);
                LuaDLL.Lua.lua_pushboolean(L, used);
                return 1;
            }
            catch (Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_canUseGold(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                goldManager self = (goldManager)translator.FastGetCSObj(L, 1);
                int count = LuaDLL.Lua.xlua_tointeger(L, 2);
                bool canUse = self.canUseGold(count);
                LuaDLL.Lua.lua_pushboolean(L, canUse);
                return 1;
            }
            catch (Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }
    }
}
