/*
 * Exposes PropManage to Lua. __Register puts a getter and a setter for TriggerCount and for
 * triggerCount on the object side, and a no-argument constructor on the class side. Every callback
 * looks up the ObjectTranslator for the calling Lua state and reads the target object from stack
 * slot 1. Any C# exception is turned into a Lua error.
 */
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;

namespace XLua.CSObjectWrap
{
	public class PropManageWrap
	{
		public static void __Register(RealStatePtr L)
		{
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(PropManage);
			// The numeric arguments match what is registered below: no metamethods, no methods,
			// two getters and two setters. Adding a member means raising the matching count.
			Utils.BeginObjectRegister(type, L, translator, 0, 0, 2, 2, -1);

			// Lua keys are case-sensitive, so TriggerCount and triggerCount are separate entries,
			// each bound to its own C# member.
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "TriggerCount", _g_get_TriggerCount);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "triggerCount", _g_get_triggerCount);

			Utils.RegisterFunc(L, Utils.SETTER_IDX, "TriggerCount", _s_set_TriggerCount);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "triggerCount", _s_set_triggerCount);

			Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

			// __CreateInstance becomes the constructor that runs when Lua calls the class table.
			Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			Utils.EndClassRegister(type, L, translator);
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int __CreateInstance(RealStatePtr L)
		{
			try
			{
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				// When Lua calls the class table, the table itself is argument 1. A stack of
				// exactly one value therefore means the script passed no arguments. Any other
				// count falls through to the invalid-arguments error below.
				if (LuaAPI.lua_gettop(L) == 1)
				{
					PropManage instance = new PropManage();
					translator.Push(L, instance);
					return 1;
				}
			}
			catch (System.Exception e)
			{
				// luaL_error raises a Lua error whose message includes the full exception text.
				return LuaAPI.luaL_error(L, "c# exception:" + e);
			}
			return LuaAPI.luaL_error(L, "invalid arguments to PropManage constructor!");
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int _g_get_TriggerCount(RealStatePtr L)
		{
			try
			{
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				PropManage target = (PropManage)translator.FastGetCSObj(L, 1);
				// One integer is pushed, and the return of 1 tells Lua that one result is on the
				// stack.
				LuaAPI.xlua_pushinteger(L, target.TriggerCount);
			}
			catch (System.Exception e)
			{
				return LuaAPI.luaL_error(L, "c# exception:" + e);
			}
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int _g_get_triggerCount(RealStatePtr L)
		{
			try
			{
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				PropManage target = (PropManage)translator.FastGetCSObj(L, 1);
				LuaAPI.xlua_pushinteger(L, target.triggerCount);
			}
			catch (System.Exception e)
			{
				return LuaAPI.luaL_error(L, "c# exception:" + e);
			}
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int _s_set_TriggerCount(RealStatePtr L)
		{
			try
			{
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				PropManage target = (PropManage)translator.FastGetCSObj(L, 1);
				// Lua passes the object and then the assigned value, so the new value is read from
				// slot 2. The setter returns 0 because it pushes nothing.
				target.TriggerCount = LuaAPI.xlua_tointeger(L, 2);
			}
			catch (System.Exception e)
			{
				return LuaAPI.luaL_error(L, "c# exception:" + e);
			}
			return 0;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int _s_set_triggerCount(RealStatePtr L)
		{
			try
			{
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				PropManage target = (PropManage)translator.FastGetCSObj(L, 1);
				target.triggerCount = LuaAPI.xlua_tointeger(L, 2);
			}
			catch (System.Exception e)
			{
				return LuaAPI.luaL_error(L, "c# exception:" + e);
			}
			return 0;
		}
	}
}
