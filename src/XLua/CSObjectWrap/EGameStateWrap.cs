/*
 * Exposes the EGameState enum to Lua: __Register builds a Lua class table holding each named state
 * plus a __CastFrom converter, and __CastFrom turns a Lua number or member-name string into an
 * EGameState pushed back onto the Lua stack. Both methods look up the translator for state L in
 * ObjectTranslatorPool, so L must already have one there.
 */
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;

namespace XLua.CSObjectWrap
{
    using XLua;
	using System;
	public class EGameStateWrap 
	{
		public static void __Register(RealStatePtr L)
		{
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			// Enum instances carry no methods or fields, so every object-side count is zero and
			// EndObjectRegister receives null for all member tables.
			Utils.BeginObjectRegister(typeof(EGameState), L, translator, 0, 0, 0, 0, -1);
			
			Utils.EndObjectRegister(typeof(EGameState), L, translator, null, null, null, null, null);
			// The count 7 is the number of class fields: six named states plus __CastFrom.
			Utils.BeginClassRegister(typeof(EGameState), L, null, 7, 0, 0);
			
			// -4 is the stack slot holding the class table after BeginClassRegister, so each call
			// adds one named field that Lua reads as EGameState.None and so on.
			Utils.RegisterObject(L, translator, -4, "None", EGameState.None);
			Utils.RegisterObject(L, translator, -4, "Start", EGameState.Start);
			Utils.RegisterObject(L, translator, -4, "Playing", EGameState.Playing);
			Utils.RegisterObject(L, translator, -4, "Win", EGameState.Win);
			Utils.RegisterObject(L, translator, -4, "Lose", EGameState.Lose);
			Utils.RegisterObject(L, translator, -4, "End", EGameState.End);
			Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
			Utils.EndClassRegister(typeof(EGameState), L, translator);
			
		}
		
		
		
		
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
		static int __CastFrom(RealStatePtr L)
		{
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // Argument 1 picks the path: numbers are cast directly with no check against the named
            // members, strings are matched by name, and any other type raises a Lua error.
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                translator.PushEGameState(L, (EGameState)LuaAPI.xlua_tointeger(L, 1));
            }
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
                if(LuaAPI.xlua_is_eq_str(L, 1, "None"))
                {
                    translator.PushEGameState(L, EGameState.None);
                }
                else if(LuaAPI.xlua_is_eq_str(L, 1, "Start"))
                {
                    translator.PushEGameState(L, EGameState.Start);
                }
                else if(LuaAPI.xlua_is_eq_str(L, 1, "Playing"))
                {
                    translator.PushEGameState(L, EGameState.Playing);
                }
                else if(LuaAPI.xlua_is_eq_str(L, 1, "Win"))
                {
                    translator.PushEGameState(L, EGameState.Win);
                }
                else if(LuaAPI.xlua_is_eq_str(L, 1, "Lose"))
                {
                    translator.PushEGameState(L, EGameState.Lose);
                }
                else if(LuaAPI.xlua_is_eq_str(L, 1, "End"))
                {
                    translator.PushEGameState(L, EGameState.End);
                }
                else
                {
                    return LuaAPI.luaL_error(L, "invalid string for EGameState!");
                }
            }
            else
            {
                return LuaAPI.luaL_error(L, "invalid lua type for EGameState! Expect number or string, got + " + lua_type);
            }

            // One value, the converted state, is left on the stack as the call's result.
            return 1;
        }
	}
}
