/*
 * Lets C# code call a Lua function through ordinary delegates. A DelegateBridge holds a reference
 * to one Lua function in one LuaEnv, and each __Gen_Delegate_Imp method calls that function
 * through one fixed C# signature. Every call follows the same stack sequence: load the error
 * handler and note its slot in errFunc, push the referenced function, push each argument with a
 * push routine matching its C# type, and run lua_pcall with the argument and result counts. The
 * results are then read from the slots just above errFunc, and lua_settop resets the stack to the
 * height it had before the call. Results must be read before that reset, since it pops them.
 * GetDelegateByType picks the method for a requested delegate type and wraps it in a new delegate
 * bound to this bridge.
 */
using System;
using System.Collections.Generic;
namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        /// <summary>
        /// Starts as a zero-length array rather than null, so code that reads its Length or loops
        /// over it sees no entries until the array is replaced.
        /// </summary>
        internal static DelegateBridge[] DelegateBridgeList = new DelegateBridge[0];
        
        /// <summary>
        /// Declared false, but the static constructor below sets it to true. The class has an
        /// explicit static constructor, so reading this field from outside runs that constructor
        /// first, and such a read never observes false.
        /// </summary>
        public static bool Gen_Flag = false;
        
        /// <summary>
        /// Runs once, before the first instance is created or any static member is used. Its only
        /// effect is raising Gen_Flag.
        /// </summary>
        static DelegateBridge()
        {
            Gen_Flag = true;
        }
        
        /// <summary>
        /// Passes the Lua reference and environment straight to DelegateBridgeBase. Every method
        /// here pushes that function with lua_getref(L, luaReference) and runs it on luaEnv.rawL,
        /// so one bridge always calls the same Lua function in the same environment.
        /// </summary>
        public DelegateBridge(int reference, LuaEnv luaenv) : base(reference, luaenv)
        {
        }
        
        
        /// <summary>
        /// Calls the Lua function with a GameObject, an arbitrary object and a variable tail of
        /// objects, and discards anything it returns. Each element of p2 becomes a separate Lua
        /// argument in array order, not a single table.
        /// </summary>
        public void __Gen_Delegate_Imp0(UnityEngine.GameObject p0,object p1,object[] p2)
        {
            IntPtr L = luaEnv.rawL;
            // errFunc is the stack index of the handler just loaded, so errFunc - 1 is the stack
            // height before this method pushed anything. The closing lua_settop returns to that
            // height.
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            // The callee must sit directly below its arguments, so it is pushed before any
            // parameter. lua_pcall then finds it nargs slots under the top.
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            translator.PushAny(L, p1);
            // A null p2 adds no arguments and counts as zero below, so the Lua function then
            // receives exactly two parameters.
            if (p2 != null)
            {
                for (int __gen_i = 0; __gen_i < p2.Length; __gen_i++)
                {
                    translator.PushAny(L, p2[__gen_i]);
                }
            }
            // nargs is 2 plus the tail length. A p2 of three items gives 5, and a null p2 gives 2.
            // nresults 0 drops any values the Lua function returns.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2 + (p2 != null ? p2.Length : 0), 0, errFunc);
            // A nonzero status means the Lua call raised an error. The error goes to
            // luaEnv.ThrowExceptionFromError along with the stack height from before the call.
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // pop the error func
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            
        }
        
        /// <summary>
        /// No arguments and no results. GetDelegateByType wraps this one method for System.Action,
        /// UnityAction and TweenCallback alike. No translator is fetched because nothing needs
        /// converting.
        /// </summary>
        public void __Gen_Delegate_Imp1()
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            LuaDLL.Lua.lua_getref(L, luaReference);
            // Both counts are zero, so after the call only the error handler remains above the
            // caller's part of the stack.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 0, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // pop the error func
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            
        }
        
        /// <summary>
        /// The single string is pushed with lua_pushstring, and nargs is therefore 1. This backs
        /// both UnityAction&lt;string&gt; and Action&lt;string&gt;.
        /// </summary>
        public void __Gen_Delegate_Imp2(string p0)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            LuaDLL.Lua.lua_getref(L, luaReference);
            LuaDLL.Lua.lua_pushstring(L, p0);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // pop the error func
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            
        }
        
        /// <summary>
        /// The GameObject is pushed through translator.Push, which is chosen by the argument's
        /// static type, and the call expects no results.
        /// </summary>
        public void __Gen_Delegate_Imp3(UnityEngine.GameObject p0)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // pop the error func
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            
        }
        
        /// <summary>
        /// Returns the Lua function's first result, converted with GetObject toward typeof(object).
        /// </summary>
        public object __Gen_Delegate_Imp4()
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            // With nresults 1, Lua pads with nil when the function returns nothing and drops any
            // extra values. Exactly one value therefore lands at errFunc + 1.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 0, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // The result sits one slot above the handler. It is read before the lua_settop below,
            // which would pop it.
            object __gen_ret = translator.GetObject(L, errFunc + 1, typeof(object));
            // pop the error func
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// The float is widened to a Lua number by lua_pushnumber. An input such as 0.1f reaches
        /// Lua as the double nearest that float, not as 0.1.
        /// </summary>
        public void __Gen_Delegate_Imp5(float p0)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            LuaDLL.Lua.lua_getref(L, luaReference);
            LuaDLL.Lua.lua_pushnumber(L, p0);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // pop the error func
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            
        }
        
        /// <summary>
        /// The int goes through xlua_pushinteger. This serves both UnityAction&lt;int&gt; and
        /// Action&lt;int&gt;.
        /// </summary>
        public void __Gen_Delegate_Imp6(int p0)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            LuaDLL.Lua.lua_getref(L, luaReference);
            LuaDLL.Lua.xlua_pushinteger(L, p0);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // pop the error func
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            
        }
        
        /// <summary>
        /// A ResourceInfo is pushed through the translator's typed Push overload, and any result is
        /// discarded.
        /// </summary>
        public void __Gen_Delegate_Imp7(ResourceInfo p0)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // pop the error func
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            
        }
        
        /// <summary>
        /// A bool becomes a Lua boolean through lua_pushboolean. This backs both Action&lt;bool&gt;
        /// and UnityAction&lt;bool&gt;.
        /// </summary>
        public void __Gen_Delegate_Imp8(bool p0)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            LuaDLL.Lua.lua_getref(L, luaReference);
            LuaDLL.Lua.lua_pushboolean(L, p0);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // pop the error func
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            
        }
        
        /// <summary>
        /// The push order fixes the Lua parameter order: the bool becomes the first Lua parameter
        /// and the string the second. The nargs value of 2 must match the number of pushes.
        /// </summary>
        public void __Gen_Delegate_Imp9(bool p0,string p1)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            LuaDLL.Lua.lua_getref(L, luaReference);
            LuaDLL.Lua.lua_pushboolean(L, p0);
            LuaDLL.Lua.lua_pushstring(L, p1);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // pop the error func
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            
        }
        
        /// <summary>
        /// Three pushes, then nargs 3. If a push is added or removed, the count passed to lua_pcall
        /// must change with it, or pcall would pick the wrong slot as the function.
        /// </summary>
        public void __Gen_Delegate_Imp10(bool p0,string p1,string p2)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            LuaDLL.Lua.lua_getref(L, luaReference);
            LuaDLL.Lua.lua_pushboolean(L, p0);
            LuaDLL.Lua.lua_pushstring(L, p1);
            LuaDLL.Lua.lua_pushstring(L, p2);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // pop the error func
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            
        }
        
        /// <summary>
        /// A StreamLoader is passed to Lua through the translator, and no result is read.
        /// </summary>
        public void __Gen_Delegate_Imp11(StreamLoader p0)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // pop the error func
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            
        }
        
        /// <summary>
        /// An object and a string are passed to Lua: the StreamLoader through the translator, the
        /// string directly with lua_pushstring.
        /// </summary>
        public void __Gen_Delegate_Imp12(StreamLoader p0,string p1)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            LuaDLL.Lua.lua_pushstring(L, p1);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // pop the error func
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            
        }
        
        /// <summary>
        /// A ClientResponse is pushed with the translator's typed overload, and the call drops any
        /// returned values.
        /// </summary>
        public void __Gen_Delegate_Imp13(ClientResponse p0)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // pop the error func
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            
        }
        
        /// <summary>
        /// Parameters typed object are pushed with PushAny rather than Push. Here that single
        /// argument is the whole call.
        /// </summary>
        public void __Gen_Delegate_Imp14(object p0)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // pop the error func
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            
        }
        
        /// <summary>
        /// A Vector2 is pushed with the translator's dedicated Vector2 routine rather than the
        /// general Push.
        /// </summary>
        public void __Gen_Delegate_Imp15(UnityEngine.Vector2 p0)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushUnityEngineVector2(L, p0);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // pop the error func
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            
        }
        
        /// <summary>
        /// A UInt64 is pushed with lua_pushuint64, a dedicated 64-bit routine, rather than with the
        /// int or number pushes used elsewhere in this file.
        /// </summary>
        public void __Gen_Delegate_Imp16(UInt64 p0)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            LuaDLL.Lua.lua_getref(L, luaReference);
            LuaDLL.Lua.lua_pushuint64(L, p0);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // pop the error func
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            
        }
        
        /// <summary>
        /// Passes a LoopListView2 and an int, and returns the first Lua result as a
        /// LoopListViewItem2.
        /// </summary>
        public LoopListViewItem2 __Gen_Delegate_Imp17(LoopListView2 p0,int p1)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            LuaDLL.Lua.xlua_pushinteger(L, p1);
            // Two arguments in, one result out. The item is then read from errFunc + 1.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // A null from GetObject passes through the cast unchanged, so a Lua function returning
            // nil yields null here.
            LoopListViewItem2 __gen_ret = (LoopListViewItem2)translator.GetObject(L, errFunc + 1, typeof(LoopListViewItem2));
            // pop the error func
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Passes an int followed by each string of p1 as its own Lua argument, and returns one
        /// result as InvokeLua.ICalc.
        /// </summary>
        public InvokeLua.ICalc __Gen_Delegate_Imp18(int p0,string[] p1)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            LuaDLL.Lua.xlua_pushinteger(L, p0);
            // A null p1 contributes no arguments. An empty array does the same.
            if (p1 != null)
            {
                for (int __gen_i = 0; __gen_i < p1.Length; __gen_i++)
                {
                    LuaDLL.Lua.lua_pushstring(L, p1[__gen_i]);
                }
            }
            // nargs is 1 plus the string count. The array {"a","b"} gives 3, and null gives 1.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1 + (p1 != null ? p1.Length : 0), 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            InvokeLua.ICalc __gen_ret = (InvokeLua.ICalc)translator.GetObject(L, errFunc + 1, typeof(InvokeLua.ICalc));
            // pop the error func
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// An int goes in, and the first Lua result comes back through xlua_tointeger.
        /// </summary>
        public int __Gen_Delegate_Imp19(int p0)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            LuaDLL.Lua.lua_getref(L, luaReference);
            LuaDLL.Lua.xlua_pushinteger(L, p0);
            // nresults 1 guarantees a value at errFunc + 1 even if the Lua function returns
            // nothing, because Lua pads with nil.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            int __gen_ret = LuaDLL.Lua.xlua_tointeger(L, errFunc + 1);
            // pop the error func
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// A Vector3 goes in through its dedicated push routine. The result is filled through
        /// translator.Get's out parameter rather than GetObject plus a cast.
        /// </summary>
        public UnityEngine.Vector3 __Gen_Delegate_Imp20(UnityEngine.Vector3 p0)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushUnityEngineVector3(L, p0);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // The declaration and the Get call share one line. Get writes the struct read from the
            // result slot into __gen_ret.
            UnityEngine.Vector3 __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
            // pop the error func
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// A MyStruct value goes to Lua through its dedicated push routine and comes back through
        /// Get with an out parameter.
        /// </summary>
        public XLuaTest.MyStruct __Gen_Delegate_Imp21(XLuaTest.MyStruct p0)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushXLuaTestMyStruct(L, p0);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            XLuaTest.MyStruct __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
            // pop the error func
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// A MyEnum value makes the same round trip: it goes out through its dedicated push routine
        /// and comes back through translator.Get.
        /// </summary>
        public XLuaTest.MyEnum __Gen_Delegate_Imp22(XLuaTest.MyEnum p0)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushXLuaTestMyEnum(L, p0);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            XLuaTest.MyEnum __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
            // pop the error func
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// A decimal is pushed with PushDecimal and the result read back with Get. Neither step
        /// goes through lua_pushnumber or lua_tonumber.
        /// </summary>
        public decimal __Gen_Delegate_Imp23(decimal p0)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushDecimal(L, p0);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            decimal __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
            // pop the error func
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// A System.Array is passed as a single argument through translator.Push; its elements are
        /// not spread out as in the object[] methods.
        /// </summary>
        public void __Gen_Delegate_Imp24(System.Array p0)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // pop the error func
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            
        }
        
        /// <summary>
        /// Models a C# signature with out and ref parameters. Only the in-going values are pushed:
        /// p0, p1 and p3, since a ref parameter is both passed and returned. p2 is out-only and is
        /// never pushed.
        /// </summary>
        public int __Gen_Delegate_Imp25(HotfixCalc p0, int p1, out double p2, ref string p3)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            LuaDLL.Lua.xlua_pushinteger(L, p1);
            LuaDLL.Lua.lua_pushstring(L, p3);
            // Three arguments and three results. Lua's first return value is the method's return
            // value, the second fills p2 and the third replaces p3.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 3, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // The results lie at errFunc + 1, + 2 and + 3 in return order. The out and ref values
            // are taken from the second and third slots, before the return value is read.
            p2 = LuaDLL.Lua.lua_tonumber(L, errFunc + 2);
            // The caller's ref string is overwritten with whatever Lua returned in third position.
            p3 = LuaDLL.Lua.lua_tostring(L, errFunc + 3);
            int __gen_ret = LuaDLL.Lua.xlua_tointeger(L, errFunc + 1);
            // pop the error func
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Passes an int and a string, and returns two values from Lua: the first becomes the int
        /// return value, the second the out DClass.
        /// </summary>
        public int __Gen_Delegate_Imp26(int p0,string p1, out CSCallLua.DClass p2)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            LuaDLL.Lua.xlua_pushinteger(L, p0);
            LuaDLL.Lua.lua_pushstring(L, p1);
            // nresults 2 places the int result at errFunc + 1 and the DClass result at errFunc +
            // 2.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 2, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            p2 = (CSCallLua.DClass)translator.GetObject(L, errFunc + 2, typeof(CSCallLua.DClass));
            int __gen_ret = LuaDLL.Lua.xlua_tointeger(L, errFunc + 1);
            // pop the error func
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Calls a Lua function that returns another function, and hands that result back as a C#
        /// Action through translator.GetDelegate.
        /// </summary>
        public System.Action __Gen_Delegate_Imp27()
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 0, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // The returned Action comes from GetDelegate<System.Action> applied to the value in
            // slot errFunc + 1, the first Lua result.
            System.Action __gen_ret = translator.GetDelegate<System.Action>(L, errFunc + 1);
            // pop the error func
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// An object and two ints go in, pushed in parameter order, and the first Lua result comes
        /// back as an int.
        /// </summary>
        public int __Gen_Delegate_Imp28(object p0,int p1,int p2)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            LuaDLL.Lua.xlua_pushinteger(L, p1);
            LuaDLL.Lua.xlua_pushinteger(L, p2);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            int __gen_ret = LuaDLL.Lua.xlua_tointeger(L, errFunc + 1);
            // pop the error func
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// An object and two Vector3 values are pushed; the vectors use the dedicated Vector3
        /// routine. One Vector3 result is read back with Get.
        /// </summary>
        public UnityEngine.Vector3 __Gen_Delegate_Imp29(object p0,UnityEngine.Vector3 p1,UnityEngine.Vector3 p2)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushUnityEngineVector3(L, p1);
            translator.PushUnityEngineVector3(L, p2);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            UnityEngine.Vector3 __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
            // pop the error func
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Follows the same out and ref layout as Imp25, except that the first argument is typed
        /// object and goes through PushAny. Result slots 1 to 3 map to the return value, p2 and p3.
        /// </summary>
        public int __Gen_Delegate_Imp30(object p0,int p1, out double p2, ref string p3)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            LuaDLL.Lua.xlua_pushinteger(L, p1);
            LuaDLL.Lua.lua_pushstring(L, p3);
            // nargs 3 counts p0, p1 and p3; p2 is out-only and has no argument slot. nresults 3
            // leaves three values above errFunc.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 3, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            p2 = LuaDLL.Lua.lua_tonumber(L, errFunc + 2);
            p3 = LuaDLL.Lua.lua_tostring(L, errFunc + 3);
            int __gen_ret = LuaDLL.Lua.xlua_tointeger(L, errFunc + 1);
            // pop the error func
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Adds a trailing object p4 to the out/ref layout. It is pushed after p3, so it is the
        /// fourth Lua argument, while the result slots stay the same as in Imp30.
        /// </summary>
        public int __Gen_Delegate_Imp31(object p0,int p1, out double p2, ref string p3,object p4)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            LuaDLL.Lua.xlua_pushinteger(L, p1);
            LuaDLL.Lua.lua_pushstring(L, p3);
            translator.PushAny(L, p4);
            // With four arguments and three results, p2 comes from errFunc + 2, p3 from errFunc +
            // 3 and the return value from errFunc + 1.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 3, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            p2 = LuaDLL.Lua.lua_tonumber(L, errFunc + 2);
            p3 = LuaDLL.Lua.lua_tostring(L, errFunc + 3);
            int __gen_ret = LuaDLL.Lua.xlua_tointeger(L, errFunc + 1);
            // pop the error func
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// A StructTest, an int and an object go in; the first two use typed pushes, the object
        /// goes through PushAny. One result comes back as a GameObject.
        /// </summary>
        public UnityEngine.GameObject __Gen_Delegate_Imp32(StructTest p0,int p1,object p2)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            LuaDLL.Lua.xlua_pushinteger(L, p1);
            translator.PushAny(L, p2);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            UnityEngine.GameObject __gen_ret = (UnityEngine.GameObject)translator.GetObject(L, errFunc + 1, typeof(UnityEngine.GameObject));
            // pop the error func
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// A StructTest and an object are passed, and any results are discarded.
        /// </summary>
        public void __Gen_Delegate_Imp33(StructTest p0,object p1)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            translator.PushAny(L, p1);
            
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // pop the error func
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            
        }
        
        /// <summary>
        /// A LuaTable is pushed back onto the stack through the translator, and the first result is
        /// read as an int.
        /// </summary>
        public int __Gen_Delegate_Imp34(XLua.LuaTable p0)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            int __gen_ret = LuaDLL.Lua.xlua_tointeger(L, errFunc + 1);
            // pop the error func
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// A LuaTable and an int are passed as the two Lua arguments, with no results expected.
        /// </summary>
        public void __Gen_Delegate_Imp35(XLua.LuaTable p0,int p1)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            LuaDLL.Lua.xlua_pushinteger(L, p1);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // pop the error func
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            
        }
        
        /// <summary>
        /// Passes a LuaTable and an arbitrary object. The Lua function receives the table first.
        /// </summary>
        public void __Gen_Delegate_Imp36(XLua.LuaTable p0,object p1)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            translator.PushAny(L, p1);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // pop the error func
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            
        }
        
        /// <summary>
        /// Passes a LuaTable and an object, and returns the first Lua result as an int.
        /// </summary>
        public int __Gen_Delegate_Imp37(XLua.LuaTable p0,object p1)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            translator.PushAny(L, p1);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            int __gen_ret = LuaDLL.Lua.xlua_tointeger(L, errFunc + 1);
            // pop the error func
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// A LuaTable, an object and an int become three Lua arguments in that order, and nothing
        /// is returned.
        /// </summary>
        public void __Gen_Delegate_Imp38(XLua.LuaTable p0,object p1,int p2)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            translator.PushAny(L, p1);
            LuaDLL.Lua.xlua_pushinteger(L, p2);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // pop the error func
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            
        }
        
        /// <summary>
        /// Passes a single LuaTable to the Lua function, and discards any results.
        /// </summary>
        public void __Gen_Delegate_Imp39(XLua.LuaTable p0)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.Push(L, p0);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // pop the error func
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            
        }
        
        /// <summary>
        /// Two ints are pushed with xlua_pushinteger, and nargs is 2.
        /// </summary>
        public void __Gen_Delegate_Imp40(int p0,int p1)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            LuaDLL.Lua.lua_getref(L, luaReference);
            LuaDLL.Lua.xlua_pushinteger(L, p0);
            LuaDLL.Lua.xlua_pushinteger(L, p1);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // pop the error func
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            
        }
        
        /// <summary>
        /// Passes an object and two ints. It has the same argument layout as Imp28 but discards the
        /// results.
        /// </summary>
        public void __Gen_Delegate_Imp41(object p0,int p1,int p2)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            LuaDLL.Lua.xlua_pushinteger(L, p1);
            LuaDLL.Lua.xlua_pushinteger(L, p2);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // pop the error func
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            
        }
        
        /// <summary>
        /// One object goes in, and the first result comes back cast to LuaTable; a nil result gives
        /// null.
        /// </summary>
        public XLua.LuaTable __Gen_Delegate_Imp42(object p0)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            XLua.LuaTable __gen_ret = (XLua.LuaTable)translator.GetObject(L, errFunc + 1, typeof(XLua.LuaTable));
            // pop the error func
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Passes an object and two ints, and returns the first Lua result as a LuaTable.
        /// </summary>
        public XLua.LuaTable __Gen_Delegate_Imp43(object p0, int p1, int p2)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            LuaDLL.Lua.xlua_pushinteger(L, p1);
            LuaDLL.Lua.xlua_pushinteger(L, p2);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            XLua.LuaTable __gen_ret = (XLua.LuaTable)translator.GetObject(L, errFunc + 1, typeof(XLua.LuaTable));
            // pop the error func
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Passes two ints and an object. The first result is read as a uint with xlua_touint, the
        /// unsigned counterpart of the integer reads used elsewhere.
        /// </summary>
        public uint __Gen_Delegate_Imp44(int p0, int p1, object p2)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            LuaDLL.Lua.xlua_pushinteger(L, p0);
            LuaDLL.Lua.xlua_pushinteger(L, p1);
            translator.PushAny(L, p2);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            uint __gen_ret = LuaDLL.Lua.xlua_touint(L, errFunc + 1);
            // pop the error func
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// A uint is pushed with xlua_pushuint, the unsigned counterpart of xlua_pushinteger.
        /// </summary>
        public void __Gen_Delegate_Imp45(uint p0)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            LuaDLL.Lua.lua_getref(L, luaReference);
            LuaDLL.Lua.xlua_pushuint(L, p0);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // pop the error func
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            
        }
        
        /// <summary>
        /// Passes one object and returns the first result as a GameObject.
        /// </summary>
        public UnityEngine.GameObject __Gen_Delegate_Imp46(object p0)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            UnityEngine.GameObject __gen_ret = (UnityEngine.GameObject)translator.GetObject(L, errFunc + 1, typeof(UnityEngine.GameObject));
            // pop the error func
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Passes one object and returns the first result as an AudioClip.
        /// </summary>
        public UnityEngine.AudioClip __Gen_Delegate_Imp47(object p0)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            UnityEngine.AudioClip __gen_ret = (UnityEngine.AudioClip)translator.GetObject(L, errFunc + 1, typeof(UnityEngine.AudioClip));
            // pop the error func
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Passes one object and returns Lua's truthiness of the first result.
        /// </summary>
        public bool __Gen_Delegate_Imp48(object p0)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // lua_toboolean follows Lua truthiness: nil and false give false, and any other value,
            // including 0, gives true. A function that returns nothing gives false, because of the
            // nil padding.
            bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
            // pop the error func
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// A parameterless predicate. The same truthiness rule applies, so a Lua function that
        /// returns nothing yields false.
        /// </summary>
        public bool __Gen_Delegate_Imp49()
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            LuaDLL.Lua.lua_getref(L, luaReference);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 0, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
            // pop the error func
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Passes an object, an int, and each element of p2 as its own Lua argument.
        /// </summary>
        public void __Gen_Delegate_Imp50(object p0,int p1,object[] p2)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            LuaDLL.Lua.xlua_pushinteger(L, p1);
            if (p2 != null)
            {
                for (int __gen_i = 0; __gen_i < p2.Length; __gen_i++)
                {
                    translator.PushAny(L, p2[__gen_i]);
                }
            }
            // nargs is 2 plus the length of p2. Two extra items give 4, and a null p2 gives 2.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2 + (p2 != null ? p2.Length : 0), 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // pop the error func
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            
        }
        
        /// <summary>
        /// Two objects are pushed with PushAny, and no results are read.
        /// </summary>
        public void __Gen_Delegate_Imp51(object p0,object p1)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // pop the error func
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            
        }
        
        /// <summary>
        /// An object and an int are passed; nothing comes back.
        /// </summary>
        public void __Gen_Delegate_Imp52(object p0,int p1)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            LuaDLL.Lua.xlua_pushinteger(L, p1);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // pop the error func
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            
        }
        
        /// <summary>
        /// Passes an object and four floats, each widened to a Lua number; nargs is 5.
        /// </summary>
        public void __Gen_Delegate_Imp53(object p0,float p1,float p2,float p3,float p4)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            LuaDLL.Lua.lua_pushnumber(L, p1);
            LuaDLL.Lua.lua_pushnumber(L, p2);
            LuaDLL.Lua.lua_pushnumber(L, p3);
            LuaDLL.Lua.lua_pushnumber(L, p4);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 5, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // pop the error func
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            
        }
        
        /// <summary>
        /// Passes one object and reads the first result as an int through xlua_tointeger.
        /// </summary>
        public int __Gen_Delegate_Imp54(object p0)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            int __gen_ret = LuaDLL.Lua.xlua_tointeger(L, errFunc + 1);
            // pop the error func
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// An int goes in and a string comes back, read with lua_tostring from errFunc + 1.
        /// </summary>
        public string __Gen_Delegate_Imp55(int p0)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            LuaDLL.Lua.lua_getref(L, luaReference);
            LuaDLL.Lua.xlua_pushinteger(L, p0);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            string __gen_ret = LuaDLL.Lua.lua_tostring(L, errFunc + 1);
            // pop the error func
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Calls with no arguments and returns the first result as an int.
        /// </summary>
        public int __Gen_Delegate_Imp56()
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            LuaDLL.Lua.lua_getref(L, luaReference);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 0, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            int __gen_ret = LuaDLL.Lua.xlua_tointeger(L, errFunc + 1);
            // pop the error func
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Three objects are pushed with PushAny in parameter order, and the results are discarded.
        /// </summary>
        public void __Gen_Delegate_Imp57(object p0,object p1,object p2)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            translator.PushAny(L, p2);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // pop the error func
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            
        }
        
        /// <summary>
        /// An Int64 is pushed with lua_pushint64, a dedicated 64-bit routine, and the first result
        /// is read as a string.
        /// </summary>
        public string __Gen_Delegate_Imp58(Int64 p0)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            LuaDLL.Lua.lua_getref(L, luaReference);
            LuaDLL.Lua.lua_pushint64(L, p0);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            string __gen_ret = LuaDLL.Lua.lua_tostring(L, errFunc + 1);
            // pop the error func
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Passes one object and returns the first result through lua_tostring.
        /// </summary>
        public string __Gen_Delegate_Imp59(object p0)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            string __gen_ret = LuaDLL.Lua.lua_tostring(L, errFunc + 1);
            // pop the error func
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Passes one object and returns the first result as a Texture2D.
        /// </summary>
        public UnityEngine.Texture2D __Gen_Delegate_Imp60(object p0)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            UnityEngine.Texture2D __gen_ret = (UnityEngine.Texture2D)translator.GetObject(L, errFunc + 1, typeof(UnityEngine.Texture2D));
            // pop the error func
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Calls with no arguments and returns the first result as a GameObject.
        /// </summary>
        public UnityEngine.GameObject __Gen_Delegate_Imp61()
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 0, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            UnityEngine.GameObject __gen_ret = (UnityEngine.GameObject)translator.GetObject(L, errFunc + 1, typeof(UnityEngine.GameObject));
            // pop the error func
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// An int goes in, and the first result is converted by GetObject toward int[] and cast to
        /// that array type.
        /// </summary>
        public int[] __Gen_Delegate_Imp62(int p0)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            LuaDLL.Lua.xlua_pushinteger(L, p0);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            int[] __gen_ret = (int[])translator.GetObject(L, errFunc + 1, typeof(int[]));
            // pop the error func
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Passes an object and two floats; three arguments in all, no results.
        /// </summary>
        public void __Gen_Delegate_Imp63(object p0,float p1,float p2)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            LuaDLL.Lua.lua_pushnumber(L, p1);
            LuaDLL.Lua.lua_pushnumber(L, p2);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // pop the error func
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            
        }
        
        /// <summary>
        /// Five arguments are pushed in parameter order: an int, three objects, then an int. nargs
        /// is 5.
        /// </summary>
        public void __Gen_Delegate_Imp64(int p0,object p1,object p2,object p3,int p4)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            LuaDLL.Lua.xlua_pushinteger(L, p0);
            translator.PushAny(L, p1);
            translator.PushAny(L, p2);
            translator.PushAny(L, p3);
            LuaDLL.Lua.xlua_pushinteger(L, p4);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 5, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // pop the error func
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            
        }
        
        /// <summary>
        /// Passes an object, two ints and another object, four arguments in all, with no results.
        /// </summary>
        public void __Gen_Delegate_Imp65(object p0,int p1,int p2,object p3)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            LuaDLL.Lua.xlua_pushinteger(L, p1);
            LuaDLL.Lua.xlua_pushinteger(L, p2);
            translator.PushAny(L, p3);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // pop the error func
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            
        }
        
        /// <summary>
        /// Adds a fifth, object-typed argument to the layout of Imp65; nargs grows to 5
        /// accordingly.
        /// </summary>
        public void __Gen_Delegate_Imp66(object p0,int p1,int p2,object p3,object p4)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            LuaDLL.Lua.xlua_pushinteger(L, p1);
            LuaDLL.Lua.xlua_pushinteger(L, p2);
            translator.PushAny(L, p3);
            translator.PushAny(L, p4);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 5, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // pop the error func
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            
        }
        
        /// <summary>
        /// Calls with no arguments and returns the first result as a string.
        /// </summary>
        public string __Gen_Delegate_Imp67()
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            LuaDLL.Lua.lua_getref(L, luaReference);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 0, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            string __gen_ret = LuaDLL.Lua.lua_tostring(L, errFunc + 1);
            // pop the error func
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Passes an object followed by each string of p1 as a separate Lua argument.
        /// </summary>
        public void __Gen_Delegate_Imp68(object p0,string[] p1)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            if (p1 != null)
            {
                for (int __gen_i = 0; __gen_i < p1.Length; __gen_i++)
                {
                    LuaDLL.Lua.lua_pushstring(L, p1[__gen_i]);
                }
            }
            // nargs is 1 plus the string count. {"x"} gives 2, and null gives 1.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1 + (p1 != null ? p1.Length : 0), 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // pop the error func
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            
        }
        
        /// <summary>
        /// Calls with no arguments and returns the first result cast to DataManager.
        /// </summary>
        public DataManager __Gen_Delegate_Imp69()
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 0, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            DataManager __gen_ret = (DataManager)translator.GetObject(L, errFunc + 1, typeof(DataManager));
            // pop the error func
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Passes two objects and returns the first result cast to ResourceInfo.
        /// </summary>
        public ResourceInfo __Gen_Delegate_Imp70(object p0,object p1)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            ResourceInfo __gen_ret = (ResourceInfo)translator.GetObject(L, errFunc + 1, typeof(ResourceInfo));
            // pop the error func
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Calls with no arguments and returns the first result as an IEnumerator, converted
        /// through GetObject.
        /// </summary>
        public System.Collections.IEnumerator __Gen_Delegate_Imp71()
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 0, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Collections.IEnumerator __gen_ret = (System.Collections.IEnumerator)translator.GetObject(L, errFunc + 1, typeof(System.Collections.IEnumerator));
            // pop the error func
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Passes an object, a bool and an int, and discards any results.
        /// </summary>
        public void __Gen_Delegate_Imp72(object p0,bool p1,int p2)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            LuaDLL.Lua.lua_pushboolean(L, p1);
            LuaDLL.Lua.xlua_pushinteger(L, p2);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // pop the error func
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            
        }
        
        /// <summary>
        /// An int and a bool go in that order; nargs is 2.
        /// </summary>
        public void __Gen_Delegate_Imp73(int p0,bool p1)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            LuaDLL.Lua.lua_getref(L, luaReference);
            LuaDLL.Lua.xlua_pushinteger(L, p0);
            LuaDLL.Lua.lua_pushboolean(L, p1);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // pop the error func
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            
        }
        
        /// <summary>
        /// Passes one object and returns the first result as an IEnumerator.
        /// </summary>
        public System.Collections.IEnumerator __Gen_Delegate_Imp74(object p0)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Collections.IEnumerator __gen_ret = (System.Collections.IEnumerator)translator.GetObject(L, errFunc + 1, typeof(System.Collections.IEnumerator));
            // pop the error func
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Passes two objects and an int, three arguments in all.
        /// </summary>
        public void __Gen_Delegate_Imp75(object p0,object p1,int p2)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            LuaDLL.Lua.xlua_pushinteger(L, p2);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // pop the error func
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            
        }
        
        /// <summary>
        /// Passes one object and returns the first result cast to UIMsgModule.
        /// </summary>
        public UIMsgModule __Gen_Delegate_Imp76(object p0)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            UIMsgModule __gen_ret = (UIMsgModule)translator.GetObject(L, errFunc + 1, typeof(UIMsgModule));
            // pop the error func
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Passes one object and returns the first result cast to UIPopWindow.
        /// </summary>
        public UIPopWindow __Gen_Delegate_Imp77(object p0)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            UIPopWindow __gen_ret = (UIPopWindow)translator.GetObject(L, errFunc + 1, typeof(UIPopWindow));
            // pop the error func
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Four objects are pushed with PushAny; nargs is 4 and nothing is read back.
        /// </summary>
        public void __Gen_Delegate_Imp78(object p0,object p1,object p2,object p3)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            translator.PushAny(L, p2);
            translator.PushAny(L, p3);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // pop the error func
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            
        }
        
        /// <summary>
        /// Passes an object and a bool, two arguments in all.
        /// </summary>
        public void __Gen_Delegate_Imp79(object p0,bool p1)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            LuaDLL.Lua.lua_pushboolean(L, p1);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // pop the error func
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            
        }
        
        /// <summary>
        /// Calls with no arguments and returns the first result cast to GameSocket.
        /// </summary>
        public GameSocket __Gen_Delegate_Imp80()
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 0, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            GameSocket __gen_ret = (GameSocket)translator.GetObject(L, errFunc + 1, typeof(GameSocket));
            // pop the error func
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// The UInt16 widens implicitly to int for xlua_pushinteger. Every value from 0 to 65535
        /// fits, so none changes.
        /// </summary>
        public void __Gen_Delegate_Imp81(object p0,object p1,UInt16 p2)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            LuaDLL.Lua.xlua_pushinteger(L, p2);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // pop the error func
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            
        }
        
        /// <summary>
        /// Passes two objects and returns the truthiness of the first result.
        /// </summary>
        public bool __Gen_Delegate_Imp82(object p0,object p1)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            bool __gen_ret = LuaDLL.Lua.lua_toboolean(L, errFunc + 1);
            // pop the error func
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Passes two objects and a bool, and no result is read.
        /// </summary>
        public void __Gen_Delegate_Imp83(object p0,object p1,bool p2)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            LuaDLL.Lua.lua_pushboolean(L, p2);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // pop the error func
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            
        }
        
        /// <summary>
        /// Passes two objects and returns the first result converted toward Transform[].
        /// </summary>
        public UnityEngine.Transform[] __Gen_Delegate_Imp84(object p0,object p1)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            UnityEngine.Transform[] __gen_ret = (UnityEngine.Transform[])translator.GetObject(L, errFunc + 1, typeof(UnityEngine.Transform[]));
            // pop the error func
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Passes an object and an int, and returns the first result as a Transform.
        /// </summary>
        public UnityEngine.Transform __Gen_Delegate_Imp85(object p0,int p1)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            LuaDLL.Lua.xlua_pushinteger(L, p1);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            UnityEngine.Transform __gen_ret = (UnityEngine.Transform)translator.GetObject(L, errFunc + 1, typeof(UnityEngine.Transform));
            // pop the error func
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Passes two objects and returns the first result as a Transform.
        /// </summary>
        public UnityEngine.Transform __Gen_Delegate_Imp86(object p0,object p1)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            UnityEngine.Transform __gen_ret = (UnityEngine.Transform)translator.GetObject(L, errFunc + 1, typeof(UnityEngine.Transform));
            // pop the error func
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Passes two objects and reads the first result as an int.
        /// </summary>
        public int __Gen_Delegate_Imp87(object p0,object p1)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            int __gen_ret = LuaDLL.Lua.xlua_tointeger(L, errFunc + 1);
            // pop the error func
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Passes two objects and returns the first result as a UnityEngine.Object.
        /// </summary>
        public UnityEngine.Object __Gen_Delegate_Imp88(object p0,object p1)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            UnityEngine.Object __gen_ret = (UnityEngine.Object)translator.GetObject(L, errFunc + 1, typeof(UnityEngine.Object));
            // pop the error func
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Passes one object and returns the first result as a Transform.
        /// </summary>
        public UnityEngine.Transform __Gen_Delegate_Imp89(object p0)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            UnityEngine.Transform __gen_ret = (UnityEngine.Transform)translator.GetObject(L, errFunc + 1, typeof(UnityEngine.Transform));
            // pop the error func
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Passes two objects and a Vector3; the vector goes through its dedicated push routine.
        /// </summary>
        public void __Gen_Delegate_Imp90(object p0,object p1,UnityEngine.Vector3 p2)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            translator.PushUnityEngineVector3(L, p2);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // pop the error func
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            
        }
        
        /// <summary>
        /// Passes two objects and returns the first result as a GameObject.
        /// </summary>
        public UnityEngine.GameObject __Gen_Delegate_Imp91(object p0,object p1)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            UnityEngine.GameObject __gen_ret = (UnityEngine.GameObject)translator.GetObject(L, errFunc + 1, typeof(UnityEngine.GameObject));
            // pop the error func
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// The Matrix4x4 uses the general translator.Push overload. There is no dedicated routine
        /// for it, unlike Vector3 or Quaternion.
        /// </summary>
        public void __Gen_Delegate_Imp92(object p0,UnityEngine.Matrix4x4 p1)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.Push(L, p1);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // pop the error func
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            
        }
        
        /// <summary>
        /// Passes one object and returns the first result as a Transform array.
        /// </summary>
        public UnityEngine.Transform[] __Gen_Delegate_Imp93(object p0)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            UnityEngine.Transform[] __gen_ret = (UnityEngine.Transform[])translator.GetObject(L, errFunc + 1, typeof(UnityEngine.Transform[]));
            // pop the error func
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Passes one object and returns the first result cast to CharacterController.
        /// </summary>
        public UnityEngine.CharacterController __Gen_Delegate_Imp94(object p0)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            UnityEngine.CharacterController __gen_ret = (UnityEngine.CharacterController)translator.GetObject(L, errFunc + 1, typeof(UnityEngine.CharacterController));
            // pop the error func
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Passes one object and reads a Vector3 result through translator.Get.
        /// </summary>
        public UnityEngine.Vector3 __Gen_Delegate_Imp95(object p0)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            UnityEngine.Vector3 __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
            // pop the error func
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Passes an object and a Vector3; the vector uses PushUnityEngineVector3.
        /// </summary>
        public void __Gen_Delegate_Imp96(object p0,UnityEngine.Vector3 p1)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushUnityEngineVector3(L, p1);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // pop the error func
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            
        }
        
        /// <summary>
        /// Passes one object and reads a Quaternion result with translator.Get.
        /// </summary>
        public UnityEngine.Quaternion __Gen_Delegate_Imp97(object p0)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            UnityEngine.Quaternion __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
            // pop the error func
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Passes an object and a Quaternion, the latter through its dedicated push routine.
        /// </summary>
        public void __Gen_Delegate_Imp98(object p0,UnityEngine.Quaternion p1)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushUnityEngineQuaternion(L, p1);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // pop the error func
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            
        }
        
        /// <summary>
        /// Passes one object and returns the first result cast to Animation.
        /// </summary>
        public UnityEngine.Animation __Gen_Delegate_Imp99(object p0)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            UnityEngine.Animation __gen_ret = (UnityEngine.Animation)translator.GetObject(L, errFunc + 1, typeof(UnityEngine.Animation));
            // pop the error func
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Passes one object and returns the first result cast to Animator.
        /// </summary>
        public UnityEngine.Animator __Gen_Delegate_Imp100(object p0)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            UnityEngine.Animator __gen_ret = (UnityEngine.Animator)translator.GetObject(L, errFunc + 1, typeof(UnityEngine.Animator));
            // pop the error func
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Passes one object and returns the first result cast to SkinnedMeshRenderer.
        /// </summary>
        public UnityEngine.SkinnedMeshRenderer __Gen_Delegate_Imp101(object p0)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            UnityEngine.SkinnedMeshRenderer __gen_ret = (UnityEngine.SkinnedMeshRenderer)translator.GetObject(L, errFunc + 1, typeof(UnityEngine.SkinnedMeshRenderer));
            // pop the error func
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Passes an object and a float; the float is widened to a Lua number.
        /// </summary>
        public void __Gen_Delegate_Imp102(object p0,float p1)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            LuaDLL.Lua.lua_pushnumber(L, p1);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // pop the error func
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            
        }
        
        /// <summary>
        /// Passes one object and returns the first result cast to RuntimeAnimatorController.
        /// </summary>
        public UnityEngine.RuntimeAnimatorController __Gen_Delegate_Imp103(object p0)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            UnityEngine.RuntimeAnimatorController __gen_ret = (UnityEngine.RuntimeAnimatorController)translator.GetObject(L, errFunc + 1, typeof(UnityEngine.RuntimeAnimatorController));
            // pop the error func
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Passes an object, a bool and a float, three arguments in all.
        /// </summary>
        public void __Gen_Delegate_Imp104(object p0,bool p1,float p2)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            LuaDLL.Lua.lua_pushboolean(L, p1);
            LuaDLL.Lua.lua_pushnumber(L, p2);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // pop the error func
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            
        }
        
        /// <summary>
        /// Passes one object. The first result is read as a double by lua_tonumber and then
        /// narrowed to float, which can lose precision.
        /// </summary>
        public float __Gen_Delegate_Imp105(object p0)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            float __gen_ret = (float)LuaDLL.Lua.lua_tonumber(L, errFunc + 1);
            // pop the error func
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Passes two objects and narrows the first numeric result from double to float.
        /// </summary>
        public float __Gen_Delegate_Imp106(object p0,object p1)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            float __gen_ret = (float)LuaDLL.Lua.lua_tonumber(L, errFunc + 1);
            // pop the error func
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Passes two objects and returns the first result as an AudioClip.
        /// </summary>
        public UnityEngine.AudioClip __Gen_Delegate_Imp107(object p0,object p1)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            UnityEngine.AudioClip __gen_ret = (UnityEngine.AudioClip)translator.GetObject(L, errFunc + 1, typeof(UnityEngine.AudioClip));
            // pop the error func
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Passes two objects and a float, with no results.
        /// </summary>
        public void __Gen_Delegate_Imp108(object p0,object p1,float p2)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            LuaDLL.Lua.lua_pushnumber(L, p2);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // pop the error func
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            
        }
        
        /// <summary>
        /// Passes two objects and returns the first result cast to SoundInfo.
        /// </summary>
        public SoundInfo __Gen_Delegate_Imp109(object p0,object p1)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            SoundInfo __gen_ret = (SoundInfo)translator.GetObject(L, errFunc + 1, typeof(SoundInfo));
            // pop the error func
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Passes four objects and returns the first result as an IEnumerator.
        /// </summary>
        public System.Collections.IEnumerator __Gen_Delegate_Imp110(object p0,object p1,object p2,object p3)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            translator.PushAny(L, p2);
            translator.PushAny(L, p3);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            System.Collections.IEnumerator __gen_ret = (System.Collections.IEnumerator)translator.GetObject(L, errFunc + 1, typeof(System.Collections.IEnumerator));
            // pop the error func
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Passes two objects, a Vector3 and an int, and returns the first result cast to
        /// SoundInfo.
        /// </summary>
        public SoundInfo __Gen_Delegate_Imp111(object p0,object p1,UnityEngine.Vector3 p2,int p3)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            translator.PushUnityEngineVector3(L, p2);
            LuaDLL.Lua.xlua_pushinteger(L, p3);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 4, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            SoundInfo __gen_ret = (SoundInfo)translator.GetObject(L, errFunc + 1, typeof(SoundInfo));
            // pop the error func
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// Passes three objects and returns the first result as a GameObject.
        /// </summary>
        public UnityEngine.GameObject __Gen_Delegate_Imp112(object p0,object p1,object p2)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.PushAny(L, p1);
            translator.PushAny(L, p2);
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            UnityEngine.GameObject __gen_ret = (UnityEngine.GameObject)translator.GetObject(L, errFunc + 1, typeof(UnityEngine.GameObject));
            // pop the error func
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            return __gen_ret;
        }
        
        /// <summary>
        /// The ref GameObject is pushed as Lua's second argument. Lua's first return value then
        /// replaces the caller's variable.
        /// </summary>
        public void __Gen_Delegate_Imp113(object p0,ref UnityEngine.GameObject p1)
        {
            IntPtr L = luaEnv.rawL;
            int errFunc = XLua.LuaDLL.Lua.load_error_func(L, errorFuncRef);
            ObjectTranslator translator = luaEnv.translator;
            LuaDLL.Lua.lua_getref(L, luaReference);
            translator.PushAny(L, p0);
            translator.Push(L, p1);
            
            // nresults 1 collects the value written back to p1. If the Lua function returns
            // nothing, p1 is set to null.
            int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            p1 = (UnityEngine.GameObject)translator.GetObject(L, errFunc + 1, typeof(UnityEngine.GameObject));
            // pop the error func
            LuaDLL.Lua.lua_settop(L, errFunc - 1);
            
        }
        
        /// <summary>
        /// Maps a requested delegate type to a new delegate bound to this bridge by testing exact
        /// Type equality in sequence. Derived or merely compatible types do not match, and each
        /// call allocates a fresh delegate instance.
        /// </summary>
        public override Delegate GetDelegateByType(Type type)
        {
            if(type == typeof(OnTouchEventHandle))
            {
                return new OnTouchEventHandle(__Gen_Delegate_Imp0);
            }
            
            // Several delegate types with the same shape share one implementation. System.Action,
            // UnityAction and TweenCallback all wrap __Gen_Delegate_Imp1.
            if(type == typeof(System.Action))
            {
                return new System.Action(__Gen_Delegate_Imp1);
            }
            
            if(type == typeof(UnityEngine.Events.UnityAction))
            {
                return new UnityEngine.Events.UnityAction(__Gen_Delegate_Imp1);
            }
            
            if(type == typeof(DG.Tweening.TweenCallback))
            {
                return new DG.Tweening.TweenCallback(__Gen_Delegate_Imp1);
            }
            
            // UnityAction<string> and Action<string> both wrap Imp2; the type is compared exactly,
            // so each needs its own check.
            if(type == typeof(UnityEngine.Events.UnityAction<string>))
            {
                return new UnityEngine.Events.UnityAction<string>(__Gen_Delegate_Imp2);
            }
            
            if(type == typeof(System.Action<string>))
            {
                return new System.Action<string>(__Gen_Delegate_Imp2);
            }
            
            if(type == typeof(System.Action<UnityEngine.GameObject>))
            {
                return new System.Action<UnityEngine.GameObject>(__Gen_Delegate_Imp3);
            }
            
            if(type == typeof(System.Func<object>))
            {
                return new System.Func<object>(__Gen_Delegate_Imp4);
            }
            
            if(type == typeof(UnityEngine.Events.UnityAction<float>))
            {
                return new UnityEngine.Events.UnityAction<float>(__Gen_Delegate_Imp5);
            }
            
            if(type == typeof(System.Action<float>))
            {
                return new System.Action<float>(__Gen_Delegate_Imp5);
            }
            
            if(type == typeof(UnityEngine.Events.UnityAction<int>))
            {
                return new UnityEngine.Events.UnityAction<int>(__Gen_Delegate_Imp6);
            }
            
            if(type == typeof(System.Action<int>))
            {
                return new System.Action<int>(__Gen_Delegate_Imp6);
            }
            
            if(type == typeof(System.Action<ResourceInfo>))
            {
                return new System.Action<ResourceInfo>(__Gen_Delegate_Imp7);
            }
            
            if(type == typeof(System.Action<bool>))
            {
                return new System.Action<bool>(__Gen_Delegate_Imp8);
            }
            
            if(type == typeof(UnityEngine.Events.UnityAction<bool>))
            {
                return new UnityEngine.Events.UnityAction<bool>(__Gen_Delegate_Imp8);
            }
            
            if(type == typeof(System.Action<bool,string>))
            {
                return new System.Action<bool,string>(__Gen_Delegate_Imp9);
            }
            
            if(type == typeof(System.Action<bool,string,string>))
            {
                return new System.Action<bool,string,string>(__Gen_Delegate_Imp10);
            }
            
            if(type == typeof(System.Action<StreamLoader>))
            {
                return new System.Action<StreamLoader>(__Gen_Delegate_Imp11);
            }
            
            if(type == typeof(System.Action<StreamLoader,string>))
            {
                return new System.Action<StreamLoader,string>(__Gen_Delegate_Imp12);
            }
            
            if(type == typeof(System.Action<ClientResponse>))
            {
                return new System.Action<ClientResponse>(__Gen_Delegate_Imp13);
            }
            
            if(type == typeof(System.Action<object>))
            {
                return new System.Action<object>(__Gen_Delegate_Imp14);
            }
            
            if(type == typeof(UnityEngine.Events.UnityAction<UnityEngine.Vector2>))
            {
                return new UnityEngine.Events.UnityAction<UnityEngine.Vector2>(__Gen_Delegate_Imp15);
            }
            
            if(type == typeof(UnityEngine.Events.UnityAction<ulong>))
            {
                return new UnityEngine.Events.UnityAction<ulong>(__Gen_Delegate_Imp16);
            }
            
            if(type == typeof(System.Func<LoopListView2,int,LoopListViewItem2>))
            {
                return new System.Func<LoopListView2,int,LoopListViewItem2>(__Gen_Delegate_Imp17);
            }
            
            // Custom delegate types are matched the same way as library ones; a CalcNew request
            // gets Imp18 with its variable string tail.
            if(type == typeof(InvokeLua.CalcNew))
            {
                return new InvokeLua.CalcNew(__Gen_Delegate_Imp18);
            }
            
            if(type == typeof(XLuaTest.IntParam))
            {
                return new XLuaTest.IntParam(__Gen_Delegate_Imp19);
            }
            
            if(type == typeof(XLuaTest.Vector3Param))
            {
                return new XLuaTest.Vector3Param(__Gen_Delegate_Imp20);
            }
            
            if(type == typeof(XLuaTest.CustomValueTypeParam))
            {
                return new XLuaTest.CustomValueTypeParam(__Gen_Delegate_Imp21);
            }
            
            if(type == typeof(XLuaTest.EnumParam))
            {
                return new XLuaTest.EnumParam(__Gen_Delegate_Imp22);
            }
            
            if(type == typeof(XLuaTest.DecimalParam))
            {
                return new XLuaTest.DecimalParam(__Gen_Delegate_Imp23);
            }
            
            if(type == typeof(XLuaTest.ArrayAccess))
            {
                return new XLuaTest.ArrayAccess(__Gen_Delegate_Imp24);
            }
            
            // TestOutDelegate binds to Imp25, so its out and ref parameters are filled from the
            // second and third Lua results.
            if(type == typeof(TestOutDelegate))
            {
                return new TestOutDelegate(__Gen_Delegate_Imp25);
            }
            
            if(type == typeof(CSCallLua.FDelegate))
            {
                return new CSCallLua.FDelegate(__Gen_Delegate_Imp26);
            }
            
            if(type == typeof(CSCallLua.GetE))
            {
                return new CSCallLua.GetE(__Gen_Delegate_Imp27);
            }
            
            // Reached when no check matches, so the caller receives null for any other delegate
            // type.
            return null;
        }
        
    }
}
