/*
 * Binds ResourceInfo to Lua: five instance methods, eight fields readable and writable by name,
 * and a constructor that takes either a Dictionary<string, object> or nothing. __Register fills
 * the object metatable first and then the class table. At run time each callback resolves the
 * ObjectTranslator for the Lua state and casts stack slot 1 to ResourceInfo. It then either calls
 * the C# member and pushes the result, or converts slot 2 and assigns it. Results are pushed with
 * a type-specific call: strings, integers, booleans, or translator.Push for the list. Every C#
 * exception surfaces in Lua as an error carrying the exception text.
 */
using XLua;
using System.Collections.Generic;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;

namespace XLua.CSObjectWrap
{
	public class ResourceInfoWrap
	{
		public static void __Register(RealStatePtr L)
		{
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(ResourceInfo);
			// The counts 0, 5, 8, 8 match the registrations below: no metamethods, five methods,
			// eight getters and eight setters. Keep them in step when members are added or
			// removed.
			Utils.BeginObjectRegister(type, L, translator, 0, 5, 8, 8, -1);

			// Methods go under METHOD_IDX and field accessors under GETTER_IDX/SETTER_IDX. Lua
			// code calls the methods with colon syntax, for example info:dispose(), which places
			// the object in slot 1.
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "dispose", _m_dispose);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "addReference", _m_addReference);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "removeReference", _m_removeReference);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "getReference", _m_getReference);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "isLasyLoader", _m_isLasyLoader);

			// Each field is registered under the same key in both the getter and the setter
			// tables. This lets Lua read and assign info.id and the other fields with plain dot
			// syntax.
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "assetParams", _g_get_assetParams);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "id", _g_get_id);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "type", _g_get_type);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "name", _g_get_name);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "path", _g_get_path);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "isLoading", _g_get_isLoading);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "isLoaded", _g_get_isLoaded);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "iswww", _g_get_iswww);

			Utils.RegisterFunc(L, Utils.SETTER_IDX, "assetParams", _s_set_assetParams);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "id", _s_set_id);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "type", _s_set_type);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "name", _s_set_name);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "path", _s_set_path);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "isLoading", _s_set_isLoading);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "isLoaded", _s_set_isLoaded);
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "iswww", _s_set_iswww);

			Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

			// __CreateInstance is the creator used when Lua calls the ResourceInfo class table.
			Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			Utils.EndClassRegister(type, L, translator);
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int __CreateInstance(RealStatePtr L)
		{
			try
			{
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				// The class table takes slot 1, so ResourceInfo(tbl) gives a stack of two values
				// with the argument in slot 2. That argument must be assignable to
				// Dictionary<string, object> before this overload is chosen.
				if (LuaAPI.lua_gettop(L) == 2 && translator.Assignable<Dictionary<string, object>>(L, 2))
				{
					// GetObject converts the Lua value in slot 2 to the dictionary type checked
					// just above.
					Dictionary<string, object> respData = (Dictionary<string, object>)translator.GetObject(L, 2, typeof(Dictionary<string, object>));
					ResourceInfo instance = new ResourceInfo(respData);
					translator.Push(L, instance);
					return 1;
				}
				// This branch handles a bare ResourceInfo() call, where only the class table is on
				// the stack.
				if (LuaAPI.lua_gettop(L) == 1)
				{
					ResourceInfo instance = new ResourceInfo();
					translator.Push(L, instance);
					return 1;
				}
			}
			catch (System.Exception e)
			{
				return LuaAPI.luaL_error(L, "c# exception:" + e);
			}
			// This is reached for any other argument count, or when two values are passed but slot
			// 2 is not assignable to the dictionary type.
			return LuaAPI.luaL_error(L, "invalid arguments to ResourceInfo constructor!");
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int _m_dispose(RealStatePtr L)
		{
			try
			{
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				ResourceInfo target = (ResourceInfo)translator.FastGetCSObj(L, 1);
				// Instance methods with no return value push nothing and return 0, so Lua sees no
				// results from info:dispose(), addReference() or removeReference().
				target.dispose();
				return 0;
			}
			catch (System.Exception e)
			{
				return LuaAPI.luaL_error(L, "c# exception:" + e);
			}
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int _m_addReference(RealStatePtr L)
		{
			try
			{
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				ResourceInfo target = (ResourceInfo)translator.FastGetCSObj(L, 1);
				target.addReference();
				return 0;
			}
			catch (System.Exception e)
			{
				return LuaAPI.luaL_error(L, "c# exception:" + e);
			}
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int _m_removeReference(RealStatePtr L)
		{
			try
			{
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				ResourceInfo target = (ResourceInfo)translator.FastGetCSObj(L, 1);
				target.removeReference();
				return 0;
			}
			catch (System.Exception e)
			{
				return LuaAPI.luaL_error(L, "c# exception:" + e);
			}
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int _m_getReference(RealStatePtr L)
		{
			try
			{
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				ResourceInfo target = (ResourceInfo)translator.FastGetCSObj(L, 1);
				// The int from getReference is pushed as a Lua integer, and the return of 1
				// reports that single result.
				int result = target.getReference();
				LuaAPI.xlua_pushinteger(L, result);
				return 1;
			}
			catch (System.Exception e)
			{
				return LuaAPI.luaL_error(L, "c# exception:" + e);
			}
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int _m_isLasyLoader(RealStatePtr L)
		{
			try
			{
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				ResourceInfo target = (ResourceInfo)translator.FastGetCSObj(L, 1);
				// The bool result becomes a Lua boolean.
				bool result = target.isLasyLoader();
				LuaAPI.lua_pushboolean(L, result);
				return 1;
			}
			catch (System.Exception e)
			{
				return LuaAPI.luaL_error(L, "c# exception:" + e);
			}
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int _g_get_assetParams(RealStatePtr L)
		{
			try
			{
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				ResourceInfo target = (ResourceInfo)translator.FastGetCSObj(L, 1);
				// assetParams is pushed through the translator rather than a primitive push, so
				// Lua receives whatever representation the translator gives the List<object>.
				translator.Push(L, target.assetParams);
			}
			catch (System.Exception e)
			{
				return LuaAPI.luaL_error(L, "c# exception:" + e);
			}
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int _g_get_id(RealStatePtr L)
		{
			try
			{
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				ResourceInfo target = (ResourceInfo)translator.FastGetCSObj(L, 1);
				// id, name and path are pushed as Lua strings with lua_pushstring.
				LuaAPI.lua_pushstring(L, target.id);
			}
			catch (System.Exception e)
			{
				return LuaAPI.luaL_error(L, "c# exception:" + e);
			}
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int _g_get_type(RealStatePtr L)
		{
			try
			{
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				ResourceInfo target = (ResourceInfo)translator.FastGetCSObj(L, 1);
				// type is read as an integer in both directions: pushed here with xlua_pushinteger
				// and read back with xlua_tointeger in its setter.
				LuaAPI.xlua_pushinteger(L, target.type);
			}
			catch (System.Exception e)
			{
				return LuaAPI.luaL_error(L, "c# exception:" + e);
			}
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int _g_get_name(RealStatePtr L)
		{
			try
			{
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				ResourceInfo target = (ResourceInfo)translator.FastGetCSObj(L, 1);
				LuaAPI.lua_pushstring(L, target.name);
			}
			catch (System.Exception e)
			{
				return LuaAPI.luaL_error(L, "c# exception:" + e);
			}
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int _g_get_path(RealStatePtr L)
		{
			try
			{
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				ResourceInfo target = (ResourceInfo)translator.FastGetCSObj(L, 1);
				LuaAPI.lua_pushstring(L, target.path);
			}
			catch (System.Exception e)
			{
				return LuaAPI.luaL_error(L, "c# exception:" + e);
			}
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int _g_get_isLoading(RealStatePtr L)
		{
			try
			{
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				ResourceInfo target = (ResourceInfo)translator.FastGetCSObj(L, 1);
				// isLoading, isLoaded and iswww are each exposed as a Lua boolean.
				LuaAPI.lua_pushboolean(L, target.isLoading);
			}
			catch (System.Exception e)
			{
				return LuaAPI.luaL_error(L, "c# exception:" + e);
			}
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int _g_get_isLoaded(RealStatePtr L)
		{
			try
			{
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				ResourceInfo target = (ResourceInfo)translator.FastGetCSObj(L, 1);
				LuaAPI.lua_pushboolean(L, target.isLoaded);
			}
			catch (System.Exception e)
			{
				return LuaAPI.luaL_error(L, "c# exception:" + e);
			}
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int _g_get_iswww(RealStatePtr L)
		{
			try
			{
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				ResourceInfo target = (ResourceInfo)translator.FastGetCSObj(L, 1);
				LuaAPI.lua_pushboolean(L, target.iswww);
			}
			catch (System.Exception e)
			{
				return LuaAPI.luaL_error(L, "c# exception:" + e);
			}
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int _s_set_assetParams(RealStatePtr L)
		{
			try
			{
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				ResourceInfo target = (ResourceInfo)translator.FastGetCSObj(L, 1);
				// The value in slot 2 is converted through the translator with List<object> as the
				// requested type, and the result is cast before it is stored.
				target.assetParams = (List<object>)translator.GetObject(L, 2, typeof(List<object>));
			}
			catch (System.Exception e)
			{
				return LuaAPI.luaL_error(L, "c# exception:" + e);
			}
			return 0;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int _s_set_id(RealStatePtr L)
		{
			try
			{
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				ResourceInfo target = (ResourceInfo)translator.FastGetCSObj(L, 1);
				// lua_tostring reads slot 2 as the new string, and the same pattern is used for
				// name and path.
				target.id = LuaAPI.lua_tostring(L, 2);
			}
			catch (System.Exception e)
			{
				return LuaAPI.luaL_error(L, "c# exception:" + e);
			}
			return 0;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int _s_set_type(RealStatePtr L)
		{
			try
			{
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				ResourceInfo target = (ResourceInfo)translator.FastGetCSObj(L, 1);
				// The integer in slot 2 becomes the new type value.
				target.type = LuaAPI.xlua_tointeger(L, 2);
			}
			catch (System.Exception e)
			{
				return LuaAPI.luaL_error(L, "c# exception:" + e);
			}
			return 0;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int _s_set_name(RealStatePtr L)
		{
			try
			{
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				ResourceInfo target = (ResourceInfo)translator.FastGetCSObj(L, 1);
				target.name = LuaAPI.lua_tostring(L, 2);
			}
			catch (System.Exception e)
			{
				return LuaAPI.luaL_error(L, "c# exception:" + e);
			}
			return 0;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int _s_set_path(RealStatePtr L)
		{
			try
			{
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				ResourceInfo target = (ResourceInfo)translator.FastGetCSObj(L, 1);
				target.path = LuaAPI.lua_tostring(L, 2);
			}
			catch (System.Exception e)
			{
				return LuaAPI.luaL_error(L, "c# exception:" + e);
			}
			return 0;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int _s_set_isLoading(RealStatePtr L)
		{
			try
			{
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				ResourceInfo target = (ResourceInfo)translator.FastGetCSObj(L, 1);
				// lua_toboolean follows Lua truthiness. Only nil and false store false, and every
				// other value, including 0 and the empty string, stores true. The same rule
				// applies to isLoaded and iswww.
				target.isLoading = LuaAPI.lua_toboolean(L, 2);
			}
			catch (System.Exception e)
			{
				return LuaAPI.luaL_error(L, "c# exception:" + e);
			}
			return 0;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int _s_set_isLoaded(RealStatePtr L)
		{
			try
			{
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				ResourceInfo target = (ResourceInfo)translator.FastGetCSObj(L, 1);
				target.isLoaded = LuaAPI.lua_toboolean(L, 2);
			}
			catch (System.Exception e)
			{
				return LuaAPI.luaL_error(L, "c# exception:" + e);
			}
			return 0;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int _s_set_iswww(RealStatePtr L)
		{
			try
			{
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				ResourceInfo target = (ResourceInfo)translator.FastGetCSObj(L, 1);
				target.iswww = LuaAPI.lua_toboolean(L, 2);
			}
			catch (System.Exception e)
			{
				return LuaAPI.luaL_error(L, "c# exception:" + e);
			}
			return 0;
		}
	}
}
