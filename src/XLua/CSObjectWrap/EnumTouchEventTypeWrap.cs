/*
 * Makes the EnumTouchEventType enum usable from Lua. __Register fills a class table with the
 * fifteen named event types and the __CastFrom function, and Lua code calls __CastFrom to turn a
 * number or member name into an EnumTouchEventType pushed onto the Lua stack. Both methods fetch
 * the translator tied to state L from ObjectTranslatorPool, so L must already have one registered
 * there.
 */
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;

namespace XLua.CSObjectWrap
{
    using XLua;
	using System;
	public class EnumTouchEventTypeWrap 
	{
		public static void __Register(RealStatePtr L)
		{
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			// Instances expose no members of their own, so all object-side counts are zero and
			// every table argument to EndObjectRegister is null.
			Utils.BeginObjectRegister(typeof(EnumTouchEventType), L, translator, 0, 0, 0, 0, -1);
			
			Utils.EndObjectRegister(typeof(EnumTouchEventType), L, translator, null, null, null, null, null);
			// 16 sizes the class table: fifteen named event types plus __CastFrom; adding an enum
			// member means raising this count and adding both a RegisterObject line and a string
			// branch in __CastFrom.
			Utils.BeginClassRegister(typeof(EnumTouchEventType), L, null, 16, 0, 0);
			
			// -4 is the stack slot holding the class table after BeginClassRegister, so each name
			// becomes a field Lua reads as EnumTouchEventType.OnClick and so on.
			Utils.RegisterObject(L, translator, -4, "OnClick", EnumTouchEventType.OnClick);
			Utils.RegisterObject(L, translator, -4, "OnDoubleClick", EnumTouchEventType.OnDoubleClick);
			Utils.RegisterObject(L, translator, -4, "OnDown", EnumTouchEventType.OnDown);
			Utils.RegisterObject(L, translator, -4, "OnUp", EnumTouchEventType.OnUp);
			Utils.RegisterObject(L, translator, -4, "OnEnter", EnumTouchEventType.OnEnter);
			Utils.RegisterObject(L, translator, -4, "OnExit", EnumTouchEventType.OnExit);
			Utils.RegisterObject(L, translator, -4, "OnSelect", EnumTouchEventType.OnSelect);
			Utils.RegisterObject(L, translator, -4, "OnUpdateSelect", EnumTouchEventType.OnUpdateSelect);
			Utils.RegisterObject(L, translator, -4, "OnDeSelect", EnumTouchEventType.OnDeSelect);
			Utils.RegisterObject(L, translator, -4, "OnDrag", EnumTouchEventType.OnDrag);
			Utils.RegisterObject(L, translator, -4, "OnDragEnd", EnumTouchEventType.OnDragEnd);
			Utils.RegisterObject(L, translator, -4, "OnDrop", EnumTouchEventType.OnDrop);
			Utils.RegisterObject(L, translator, -4, "OnScroll", EnumTouchEventType.OnScroll);
			Utils.RegisterObject(L, translator, -4, "OnMove", EnumTouchEventType.OnMove);
			// OnClickOrOnOnSelect is registered under that exact spelling, so Lua must pass the
			// same string to __CastFrom.
			Utils.RegisterObject(L, translator, -4, "OnClickOrOnOnSelect", EnumTouchEventType.OnClickOrOnOnSelect);
			Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
			Utils.EndClassRegister(typeof(EnumTouchEventType), L, translator);
			
		}
		
		
		
		
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
		static int __CastFrom(RealStatePtr L)
		{
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // Argument 1 picks the conversion path; a number is cast straight to the enum, so a
            // value matching no named member still comes through as an EnumTouchEventType.
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                translator.PushEnumTouchEventType(L, (EnumTouchEventType)LuaAPI.xlua_tointeger(L, 1));
            }
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
                // Names are tested in declaration order and the first match wins; for example
                // "OnDrop" fails eleven comparisons and is pushed by the twelfth branch.
                if(LuaAPI.xlua_is_eq_str(L, 1, "OnClick"))
                {
                    translator.PushEnumTouchEventType(L, EnumTouchEventType.OnClick);
                }
                else if(LuaAPI.xlua_is_eq_str(L, 1, "OnDoubleClick"))
                {
                    translator.PushEnumTouchEventType(L, EnumTouchEventType.OnDoubleClick);
                }
                else if(LuaAPI.xlua_is_eq_str(L, 1, "OnDown"))
                {
                    translator.PushEnumTouchEventType(L, EnumTouchEventType.OnDown);
                }
                else if(LuaAPI.xlua_is_eq_str(L, 1, "OnUp"))
                {
                    translator.PushEnumTouchEventType(L, EnumTouchEventType.OnUp);
                }
                else if(LuaAPI.xlua_is_eq_str(L, 1, "OnEnter"))
                {
                    translator.PushEnumTouchEventType(L, EnumTouchEventType.OnEnter);
                }
                else if(LuaAPI.xlua_is_eq_str(L, 1, "OnExit"))
                {
                    translator.PushEnumTouchEventType(L, EnumTouchEventType.OnExit);
                }
                else if(LuaAPI.xlua_is_eq_str(L, 1, "OnSelect"))
                {
                    translator.PushEnumTouchEventType(L, EnumTouchEventType.OnSelect);
                }
                else if(LuaAPI.xlua_is_eq_str(L, 1, "OnUpdateSelect"))
                {
                    translator.PushEnumTouchEventType(L, EnumTouchEventType.OnUpdateSelect);
                }
                else if(LuaAPI.xlua_is_eq_str(L, 1, "OnDeSelect"))
                {
                    translator.PushEnumTouchEventType(L, EnumTouchEventType.OnDeSelect);
                }
                else if(LuaAPI.xlua_is_eq_str(L, 1, "OnDrag"))
                {
                    translator.PushEnumTouchEventType(L, EnumTouchEventType.OnDrag);
                }
                else if(LuaAPI.xlua_is_eq_str(L, 1, "OnDragEnd"))
                {
                    translator.PushEnumTouchEventType(L, EnumTouchEventType.OnDragEnd);
                }
                else if(LuaAPI.xlua_is_eq_str(L, 1, "OnDrop"))
                {
                    translator.PushEnumTouchEventType(L, EnumTouchEventType.OnDrop);
                }
                else if(LuaAPI.xlua_is_eq_str(L, 1, "OnScroll"))
                {
                    translator.PushEnumTouchEventType(L, EnumTouchEventType.OnScroll);
                }
                else if(LuaAPI.xlua_is_eq_str(L, 1, "OnMove"))
                {
                    translator.PushEnumTouchEventType(L, EnumTouchEventType.OnMove);
                }
                else if(LuaAPI.xlua_is_eq_str(L, 1, "OnClickOrOnOnSelect"))
                {
                    translator.PushEnumTouchEventType(L, EnumTouchEventType.OnClickOrOnOnSelect);
                }
                else
                {
                    // A string naming no member leaves nothing pushed and reports a Lua error
                    // instead.
                    return LuaAPI.luaL_error(L, "invalid string for EnumTouchEventType!");
                }
            }
            else
            {
                // Types other than number or string, such as nil or a table, are rejected with the
                // Lua type in the message.
                return LuaAPI.luaL_error(L, "invalid lua type for EnumTouchEventType! Expect number or string, got + " + lua_type);
            }

            // Returning 1 tells Lua the single pushed enum value is the call's result.
            return 1;
        }
	}
}
