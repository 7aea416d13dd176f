#if USE_UNI_LUA
using LuaAPI = UniLua.Lua;
using RealStatePtr = UniLua.ILuaState;
using LuaCSFunction = UniLua.CSharpFunctionDelegate;
#else
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;
#endif

using System;
using UnityEngine;
using UnityEngine.Events;
using XLua;


namespace XLua.CSObjectWrap
{
    public class TimeClockWrap
    {
        public static void __Register(RealStatePtr L)
        {
        	ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
        	Type type = typeof(TimeClock);
        	Utils.BeginObjectRegister(type, L, translator, 0, 8, 0, 0, -1);
        	
        	
        	
        	Utils.RegisterFunc(L, Utils.METHOD_IDX, "New", _m_New);
        	
        	Utils.RegisterFunc(L, Utils.METHOD_IDX, "Cancel", _m_Cancel);
        	
        	Utils.RegisterFunc(L, Utils.METHOD_IDX, "Contains", _m_Contains);
        	
        	Utils.RegisterFunc(L, Utils.METHOD_IDX, "Pause", _m_Pause);
        	
        	Utils.RegisterFunc(L, Utils.METHOD_IDX, "Continue", _m_Continue);
        	
        	Utils.RegisterFunc(L, Utils.METHOD_IDX, "ResetTime", _m_ResetTime);
        	
        	Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetRemainTime", _m_GetRemainTime);
        	
        	Utils.RegisterFunc(L, Utils.METHOD_IDX, "CheckClock", _m_CheckClock);
        	
			
			
			
			
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

		    Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			
			
            
			
			
			
			Utils.EndClassRegister(type, L, translator);
        }
        
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                if(LuaAPI.lua_gettop(L) == 1)
                {
                    
                    TimeClock gen_ret = new TimeClock(  );
					translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to TimeClock constructor!");
            
        }
        
        
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_New(RealStatePtr L)
        {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                TimeClock gen_to_be_invoked = (TimeClock)translator.FastGetCSObj(L, 1);
            
            
			    int gen_param_count = LuaAPI.lua_gettop(L);
            
                {
                    if(gen_param_count == 3&& LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER&& translator.Assignable<UnityEngine.Events.UnityAction>(L, 3))
                    {
                        float _staySecond = (float)LuaAPI.lua_tonumber(L, 2);
                        UnityEngine.Events.UnityAction _onComplete = translator.GetDelegate<UnityEngine.Events.UnityAction>(L, 3);
                        
                        gen_to_be_invoked.New( _staySecond, _onComplete );
                        
                        
                        
                        return 0;
                    }
                    
                }
                
                {
                    if(gen_param_count == 7&& (LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING)&& LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER&& translator.Assignable<UnityEngine.Events.UnityAction>(L, 4)&& LuaAPI.lua_type(L, 5) == LuaTypes.LUA_TBOOLEAN&& translator.Assignable<UnityEngine.Events.UnityAction<ulong>>(L, 6)&& (LuaAPI.lua_type(L, 7) == LuaTypes.LUA_TNUMBER || LuaAPI.lua_isuint64(L, 7)))
                    {
                        string _id = LuaAPI.lua_tostring(L, 2);
                        float _staySecond = (float)LuaAPI.lua_tonumber(L, 3);
                        UnityEngine.Events.UnityAction _onComplete = translator.GetDelegate<UnityEngine.Events.UnityAction>(L, 4);
                        bool _isAutoRemove = LuaAPI.lua_toboolean(L, 5);
                        UnityEngine.Events.UnityAction<ulong> _onProgress = translator.GetDelegate<UnityEngine.Events.UnityAction<ulong>>(L, 6);
                        ulong _caller = LuaAPI.lua_touint64(L, 7);
                        
                        gen_to_be_invoked.New( _id, _staySecond, _onComplete, _isAutoRemove, _onProgress, _caller );
                        
                        
                        
                        return 0;
                    }
                    
                }
                
                {
                    if(gen_param_count == 6&& (LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING)&& LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER&& translator.Assignable<UnityEngine.Events.UnityAction>(L, 4)&& LuaAPI.lua_type(L, 5) == LuaTypes.LUA_TBOOLEAN&& translator.Assignable<UnityEngine.Events.UnityAction<ulong>>(L, 6))
                    {
                        string _id = LuaAPI.lua_tostring(L, 2);
                        float _staySecond = (float)LuaAPI.lua_tonumber(L, 3);
                        UnityEngine.Events.UnityAction _onComplete = translator.GetDelegate<UnityEngine.Events.UnityAction>(L, 4);
                        bool _isAutoRemove = LuaAPI.lua_toboolean(L, 5);
                        UnityEngine.Events.UnityAction<ulong> _onProgress = translator.GetDelegate<UnityEngine.Events.UnityAction<ulong>>(L, 6);
                        
                        gen_to_be_invoked.New( _id, _staySecond, _onComplete, _isAutoRemove, _onProgress );
                        
                        
                        
                        return 0;
                    }
                    
                }
                
                {
                    if(gen_param_count == 5&& (LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING)&& LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER&& translator.Assignable<UnityEngine.Events.UnityAction>(L, 4)&& LuaAPI.lua_type(L, 5) == LuaTypes.LUA_TBOOLEAN)
                    {
                        string _id = LuaAPI.lua_tostring(L, 2);
                        float _staySecond = (float)LuaAPI.lua_tonumber(L, 3);
                        UnityEngine.Events.UnityAction _onComplete = translator.GetDelegate<UnityEngine.Events.UnityAction>(L, 4);
                        bool _isAutoRemove = LuaAPI.lua_toboolean(L, 5);
                        
                        gen_to_be_invoked.New( _id, _staySecond, _onComplete, _isAutoRemove );
                        
                        
                        
                        return 0;
                    }
                    
                }
                
                {
                    if(gen_param_count == 4&& (LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING)&& LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER&& translator.Assignable<UnityEngine.Events.UnityAction>(L, 4))
                    {
                        string _id = LuaAPI.lua_tostring(L, 2);
                        float _staySecond = (float)LuaAPI.lua_tonumber(L, 3);
                        UnityEngine.Events.UnityAction _onComplete = translator.GetDelegate<UnityEngine.Events.UnityAction>(L, 4);
                        
                        gen_to_be_invoked.New( _id, _staySecond, _onComplete );
                        
                        
                        
                        return 0;
                    }
                    
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to TimeClock.New!");
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_Cancel(RealStatePtr L)
        {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                TimeClock gen_to_be_invoked = (TimeClock)translator.FastGetCSObj(L, 1);
            
            
			    int gen_param_count = LuaAPI.lua_gettop(L);
            
                {
                    if(gen_param_count == 3&& (LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING)&& LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TBOOLEAN)
                    {
                        string _block = LuaAPI.lua_tostring(L, 2);
                        bool _isCallback = LuaAPI.lua_toboolean(L, 3);
                        
                        bool gen_ret = gen_to_be_invoked.Cancel( _block, _isCallback );
                        LuaAPI.lua_pushboolean(L, gen_ret);
                        
                        
                        
                        return 1;
                    }
                    
                }
                
                {
                    if(gen_param_count == 2&& (LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING))
                    {
                        string _block = LuaAPI.lua_tostring(L, 2);
                        
                        bool gen_ret = gen_to_be_invoked.Cancel( _block );
                        LuaAPI.lua_pushboolean(L, gen_ret);
                        
                        
                        
                        return 1;
                    }
                    
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to TimeClock.Cancel!");
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_Contains(RealStatePtr L)
        {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                TimeClock gen_to_be_invoked = (TimeClock)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    string _block = LuaAPI.lua_tostring(L, 2);
                    
                        bool gen_ret = gen_to_be_invoked.Contains( _block );
                        LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_Pause(RealStatePtr L)
        {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                TimeClock gen_to_be_invoked = (TimeClock)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    string _block = LuaAPI.lua_tostring(L, 2);
                    
                    gen_to_be_invoked.Pause( _block );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_Continue(RealStatePtr L)
        {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                TimeClock gen_to_be_invoked = (TimeClock)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    string _block = LuaAPI.lua_tostring(L, 2);
                    
                    gen_to_be_invoked.Continue( _block );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_ResetTime(RealStatePtr L)
        {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                TimeClock gen_to_be_invoked = (TimeClock)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    string _block = LuaAPI.lua_tostring(L, 2);
                    float _stayTime = (float)LuaAPI.lua_tonumber(L, 3);
                    
                    gen_to_be_invoked.ResetTime( _block, _stayTime );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetRemainTime(RealStatePtr L)
        {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                TimeClock gen_to_be_invoked = (TimeClock)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    string _block = LuaAPI.lua_tostring(L, 2);
                    
                        float gen_ret = gen_to_be_invoked.GetRemainTime( _block );
                        LuaAPI.lua_pushnumber(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_CheckClock(RealStatePtr L)
        {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                TimeClock gen_to_be_invoked = (TimeClock)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    string _block = LuaAPI.lua_tostring(L, 2);
                    
                        bool gen_ret = gen_to_be_invoked.CheckClock( _block );
                        LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
		
		
		
		
    }
}
