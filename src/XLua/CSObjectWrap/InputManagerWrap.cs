/*
 * Exposes InputManager to Lua through xLua. __Register looks up the translator for a Lua state,
 * then fills the object metatable with two instance methods and one property getter, and installs
 * a constructor on the class table. Each callback finds the translator again, reads the
 * InputManager receiver from stack slot 1 and either calls it or pushes a result. Any C# exception
 * is turned into a Lua error whose message is the exception text.
 */
using System;
using XLua;
using XLua.LuaDLL;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    public class InputManagerWrap
    {
        /// <summary>
        /// Each delegate is created once and then kept in a static field, so every later
        /// registration reuses the same referenced instance.
        /// </summary>
        private static XLua.LuaDLL.lua_CSFunction canControllGameFunc;
        private static XLua.LuaDLL.lua_CSFunction unCanControllGameFunc;
        private static XLua.LuaDLL.lua_CSFunction luaPublicSubscribeSystemGetter;
        private static XLua.LuaDLL.lua_CSFunction createInstanceFunc;

        public static void __Register(System.IntPtr L)

        {
            XLua.ObjectTranslator translator = XLua.ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(global::InputManager);
            // The counts 2 and 1 match the two methods and the one getter registered in the next
            // three calls.
            XLua.Utils.BeginObjectRegister(type, L, translator, 0, 2, 1, 0, -1);
            XLua.Utils.RegisterFunc(L, XLua.Utils.METHOD_IDX, "canControllGame", canControllGameFunc ?? (canControllGameFunc = new XLua.LuaDLL.lua_CSFunction(_m_canControllGame)));
            XLua.Utils.RegisterFunc(L, XLua.Utils.METHOD_IDX, "UnCanControllGame", unCanControllGameFunc ?? (unCanControllGameFunc = new XLua.LuaDLL.lua_CSFunction(_m_UnCanControllGame)));
            XLua.Utils.RegisterFunc(L, XLua.Utils.GETTER_IDX, "LuaPublicSubscribeSystem", luaPublicSubscribeSystemGetter ?? (luaPublicSubscribeSystemGetter = new XLua.LuaDLL.lua_CSFunction(_g_get_LuaPublicSubscribeSystem)));


            XLua.Utils.EndObjectRegister(type, L, translator, null, null,
                null, null, null);

            // Registers __CreateInstance as the creator, so calling the class table from Lua
            // builds a new InputManager.
            XLua.Utils.BeginClassRegister(type, L, createInstanceFunc ?? (createInstanceFunc = new XLua.LuaDLL.lua_CSFunction(__CreateInstance)), 1, 0, 0);
            XLua.Utils.EndClassRegister(type, L, translator);
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Only a constructor call with no user arguments is accepted: the one stack slot
                // is the class table itself. For example, InputManager() gives a top of 1 and
                // succeeds, while InputManager(5) gives 2 and falls through to the error below.
                if(LuaAPI.lua_gettop(L) == 1)
                {
                    
                    global::InputManager gen_ret = new global::InputManager();
                    translator.Push(L, gen_ret);
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Reached when the argument count does not match, because the try block only returns
            // on a count of 1.
            return LuaAPI.luaL_error(L, "invalid arguments to InputManager constructor!");
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_canControllGame(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
            
                
                {
                    // Slot 1 holds the receiver, so Lua must call this with a colon, as
                    // obj:canControllGame().
                    global::InputManager gen_to_be_invoked = (global::InputManager)translator.FastGetCSObj(L, 1);
                    
                    gen_to_be_invoked.canControllGame(  );
                    
                    
                    
                    // Returning 0 tells Lua that the call leaves no results on the stack.
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_UnCanControllGame(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
            
                
                {
                    // As with canControllGame, the receiver comes from slot 1 and nothing is
                    // returned to Lua.
                    global::InputManager gen_to_be_invoked = (global::InputManager)translator.FastGetCSObj(L, 1);
                    
                    gen_to_be_invoked.UnCanControllGame(  );
                    
                    
                    
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_LuaPublicSubscribeSystem(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                global::InputManager gen_to_be_invoked = (global::InputManager)translator.FastGetCSObj(L, 1);
                // The property value is pushed onto the Lua stack, and the return of 1 below
                // reports it as the single result.
                translator.Push(L, gen_to_be_invoked.LuaPublicSubscribeSystem);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
    }
}
