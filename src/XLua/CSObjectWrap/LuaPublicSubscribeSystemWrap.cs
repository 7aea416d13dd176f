/*
 * Exposes LuaPublicSubscribeSystem to Lua scripts through xLua. __Register builds the instance
 * method table and a constructor for the type. Each _m_ function takes its target object from Lua
 * stack slot 1 and its arguments from slot 2 onward, calls the matching C# method, pushes any
 * result and returns how many values it pushed. The delegates are cached in static fields, so a
 * later registration reuses the same instances. Exceptions thrown inside any bridge function are
 * caught and turned into Lua errors with luaL_error, which carry the exception text after a "c#
 * exception:" prefix.
 */
using System;
using System.Collections.Generic;
using UIWidgets;
using UnityEngine;
using UnityEngine.EventSystems;


namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    using LuaAPI = XLua.LuaDLL.Lua;
    public class LuaPublicSubscribeSystemWrap
    {
        /// <summary>
        /// Each field holds one bridge delegate. It is created on the first __Register call and
        /// reused by later calls because of the null checks below.
        /// </summary>
        private static XLua.LuaDLL.lua_CSFunction getFunc = null;
        private static XLua.LuaDLL.lua_CSFunction crteateFunc = null;
        private static XLua.LuaDLL.lua_CSFunction addFunc = null;
        private static XLua.LuaDLL.lua_CSFunction removeFunc = null;
        private static XLua.LuaDLL.lua_CSFunction subscribeFunc = null;
        private static XLua.LuaDLL.lua_CSFunction removeLitenerFunc = null;
        private static XLua.LuaDLL.lua_CSFunction publishFunc = null;
        private static XLua.LuaDLL.lua_CSFunction createInstanceFunc = null;
        
        public LuaPublicSubscribeSystemWrap()
        {
        }
        
        public static void __Register(System.IntPtr L)
        {
            XLua.ObjectTranslator translator = XLua.ObjectTranslatorPool.Instance.Find(L);
        	System.Type type = typeof(LuaPublicSubscribeSystem);
            // The 7 is the number of method slots, and it matches the seven RegisterFunc calls
            // that follow. If a method is added or removed here, this count must change with it.
            Utils.BeginObjectRegister(type, L, translator, 0, 7, 0, 0, -1);
            
            
            if (getFunc == null) getFunc = new XLua.LuaDLL.lua_CSFunction(_m_Get);
            // The string is the exact name Lua scripts call, as in obj:Get(name). Spellings such
            // as "Crteate" and "RemoveLitener" must stay as they are, or existing Lua calls will
            // stop resolving.
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "Get", getFunc);
            if (crteateFunc == null) crteateFunc = new XLua.LuaDLL.lua_CSFunction(_m_Crteate);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "Crteate", crteateFunc);
            if (addFunc == null) addFunc = new XLua.LuaDLL.lua_CSFunction(_m_Add);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "Add", addFunc);
            if (removeFunc == null) removeFunc = new XLua.LuaDLL.lua_CSFunction(_m_Remove);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "Remove", removeFunc);
            if (subscribeFunc == null) subscribeFunc = new XLua.LuaDLL.lua_CSFunction(_m_Subscribe);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "Subscribe", subscribeFunc);
            if (removeLitenerFunc == null) removeLitenerFunc = new XLua.LuaDLL.lua_CSFunction(_m_RemoveLitener);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "RemoveLitener", removeLitenerFunc);
            if (publishFunc == null) publishFunc = new XLua.LuaDLL.lua_CSFunction(_m_Publish);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "Publish", publishFunc);
            
            // Closes the instance registration opened by BeginObjectRegister. The pair has to
            // finish before the class-level registration begins.
            Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

            if (createInstanceFunc == null) createInstanceFunc = new XLua.LuaDLL.lua_CSFunction(__CreateInstance);
            // Registers createInstanceFunc as the constructor that runs when the class is called
            // from Lua. Nothing sits between this call and EndClassRegister, so no static members
            // are exposed.
            Utils.BeginClassRegister(type, L, createInstanceFunc, 1, 0, 0);
            
            
            
            
            Utils.EndClassRegister(type, L, translator);
        }
        
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CreateInstance(System.IntPtr L)
        {
            
            
			try {
                XLua.ObjectTranslator translator = XLua.ObjectTranslatorPool.Instance.Find(L);
				
				// When a table is called through its __call metamethod, Lua passes that table as
				// the first argument. A bare LuaPublicSubscribeSystem() therefore leaves exactly
				// one value on the stack. Any extra argument skips this branch and reaches the
				// invalid-arguments error below.
				if(LuaAPI.lua_gettop(L) == 1)
				{
					
					LuaPublicSubscribeSystem __cl_gen_ret = new LuaPublicSubscribeSystem();
					translator.Push(L, __cl_gen_ret);
					
					return 1;
				}
				
			} catch (System.Exception __gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
			}
            
            return LuaAPI.luaL_error(L, "invalid arguments to LuaPublicSubscribeSystem constructor!");
        }
        
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_Get(System.IntPtr L)
        {
            
            
			try {
                XLua.ObjectTranslator translator = XLua.ObjectTranslatorPool.Instance.Find(L);
                // Slot 1 is the receiver of a colon call, such as obj in obj:Get("x"). If it holds
                // some other type, the cast throws, and the catch reports the failure as a Lua
                // error.
                LuaPublicSubscribeSystem __cl_gen_to_be_invoked = (LuaPublicSubscribeSystem)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    // The value is read without a type check. Lua's own conversion turns a number
                    // such as 5 into the string "5".
                    string _topcsName = LuaAPI.lua_tostring(L, 2);
                    
                        PublicSubscribeSystem __cl_gen_ret = __cl_gen_to_be_invoked.Get( _topcsName );
                        // One value is pushed, so the Lua caller receives the returned object.
                        translator.Push(L, __cl_gen_ret);
                    
                    
                    
                    return 1;
                }
                
            } catch (System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            
        }
        
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_Crteate(System.IntPtr L)
        {
            
            
			try {
                XLua.ObjectTranslator translator = XLua.ObjectTranslatorPool.Instance.Find(L);
                LuaPublicSubscribeSystem __cl_gen_to_be_invoked = (LuaPublicSubscribeSystem)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    
                        // Crteate reads nothing beyond the receiver, so any extra Lua arguments
                        // are ignored.
                        PublicSubscribeSystem __cl_gen_ret = __cl_gen_to_be_invoked.Crteate(  );
                        translator.Push(L, __cl_gen_ret);
                    
                    
                    
                    return 1;
                }
                
            } catch (System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            
        }
        
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_Add(System.IntPtr L)
        {
            
            
			try {
                XLua.ObjectTranslator translator = XLua.ObjectTranslatorPool.Instance.Find(L);
                LuaPublicSubscribeSystem __cl_gen_to_be_invoked = (LuaPublicSubscribeSystem)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    string _topcsName = LuaAPI.lua_tostring(L, 2);
                    // The value in slot 3 is converted to PublicSubscribeSystem and cast. If the
                    // conversion does not produce that type, the cast throws and is reported
                    // through the catch.
                    PublicSubscribeSystem _psbUnit = (PublicSubscribeSystem)translator.GetObject(L, 3, typeof(PublicSubscribeSystem));
                    
                        bool __cl_gen_ret = __cl_gen_to_be_invoked.Add( _topcsName, _psbUnit );
                        // Pushes the bool result as a Lua boolean, which is the single return
                        // value.
                        LuaAPI.lua_pushboolean(L, __cl_gen_ret);
                    
                    
                    
                    return 1;
                }
                
            } catch (System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            
        }
        
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_Remove(System.IntPtr L)
        {
            
            
			try {
                XLua.ObjectTranslator translator = XLua.ObjectTranslatorPool.Instance.Find(L);
                LuaPublicSubscribeSystem __cl_gen_to_be_invoked = (LuaPublicSubscribeSystem)translator.FastGetCSObj(L, 1);
            
            
            
                // Remove has two overloads, and the one to call is chosen from the argument count
                // and the Lua type in slot 2. Unlike the other methods here, Remove validates its
                // arguments before reading them.
                int __gen_param_count = LuaAPI.lua_gettop(L);
            
                // The string overload is checked first, and it also accepts nil. For example,
                // obj:Remove("chat") and obj:Remove(nil) both land here and return a boolean. A
                // number is not LUA_TSTRING, so obj:Remove(5) fails this test.
                if(__gen_param_count == 2&& (LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING))
                {
                    string _csName = LuaAPI.lua_tostring(L, 2);
                    
                    {
                        
                        bool __cl_gen_ret = __cl_gen_to_be_invoked.Remove( _csName );
                        LuaAPI.lua_pushboolean(L, __cl_gen_ret);
                    
                    
                    
                    return 1;
                    }
                }
                // Reached only when slot 2 is neither a string nor nil. The object must be
                // assignable to PublicSubscribeSystem to take this overload.
                if(__gen_param_count == 2&& translator.Assignable<PublicSubscribeSystem>(L, 2))
                {
                    PublicSubscribeSystem _psbUnit = (PublicSubscribeSystem)translator.GetObject(L, 2, typeof(PublicSubscribeSystem));
                    
                    {
                        __cl_gen_to_be_invoked.Remove( _psbUnit );
                        
                        
                        
                        // This overload pushes nothing, so obj:Remove(unit) gives Lua no return
                        // values, while the string form returns a boolean.
                        return 0;
                    }
                }
                
            } catch (System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            
            // Reached when neither overload matches, such as a number argument or a wrong argument
            // count.
            return LuaAPI.luaL_error(L, "invalid arguments to LuaPublicSubscribeSystem.Remove!");
        }
        
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_Subscribe(System.IntPtr L)
        {
            
            
			try {
                XLua.ObjectTranslator translator = XLua.ObjectTranslatorPool.Instance.Find(L);
                LuaPublicSubscribeSystem __cl_gen_to_be_invoked = (LuaPublicSubscribeSystem)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    string _topcsName = LuaAPI.lua_tostring(L, 2);
                    // The target type is object, so whatever value is in slot 3 is converted and
                    // passed on without any type restriction.
                    object _obj = translator.GetObject(L, 3, typeof(object));
                    
                        object __cl_gen_ret = __cl_gen_to_be_invoked.Subscribe( _topcsName, _obj );
                        // PushAny chooses how to push from the runtime type of the returned
                        // object, because its static type is only object.
                        translator.PushAny(L, __cl_gen_ret);
                    
                    
                    
                    return 1;
                }
                
            } catch (System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            
        }
        
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_RemoveLitener(System.IntPtr L)
        {
            
            
			try {
                XLua.ObjectTranslator translator = XLua.ObjectTranslatorPool.Instance.Find(L);
                LuaPublicSubscribeSystem __cl_gen_to_be_invoked = (LuaPublicSubscribeSystem)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    string _topcsName = LuaAPI.lua_tostring(L, 2);
                    // As in Subscribe, the listener argument is taken as a plain object with no
                    // type check.
                    object _listenner = translator.GetObject(L, 3, typeof(object));
                    __cl_gen_to_be_invoked.RemoveLitener( _topcsName, _listenner );
                    
                    
                    
                    // RemoveLitener returns void, so nothing is pushed.
                    return 0;
                }
                
            } catch (System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            
        }
        
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_Publish(System.IntPtr L)
        {
            
            
			try {
                XLua.ObjectTranslator translator = XLua.ObjectTranslatorPool.Instance.Find(L);
                LuaPublicSubscribeSystem __cl_gen_to_be_invoked = (LuaPublicSubscribeSystem)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    string _topcsName = LuaAPI.lua_tostring(L, 2);
                    // Gathers every argument from slot 3 onward into one array. For example,
                    // obj:Publish("t", 1, "a") gives Publish an array of two elements.
                    object[] _objParams = translator.GetParams<object>(L, 3);
                    __cl_gen_to_be_invoked.Publish( _topcsName, _objParams );
                    
                    
                    
                    // Publish returns void, so the Lua call yields no values.
                    return 0;
                }
                
            } catch (System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            
        }
        
        
        
        
        
        
		
		
		
		
    }
}
