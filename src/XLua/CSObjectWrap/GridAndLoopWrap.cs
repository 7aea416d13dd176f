/*
 * Exposes GridAndLoop to Lua through xLua: __Register fills the type's method, getter and setter
 * tables and a class table whose constructor is __CreateInstance. Each callback looks up the
 * ObjectTranslator for the calling Lua state and takes the GridAndLoop from stack slot 1. It then
 * either calls RePosition or ResetPosition, pushes one field value, or writes one field from slot
 * 2. A C# exception is turned into a Lua error carrying the exception text. Nine fields are
 * exposed, and target is not among them.
 */
using System;

namespace XLua.CSObjectWrap
{
    public class GridAndLoopWrap
    {
        /// <summary>
        /// Negative stack positions of the method, getter and setter tables that
        /// BeginObjectRegister leaves on the Lua stack; RegisterFunc uses them to choose the table.
        /// </summary>
        private const int MethodIndex = -3;
        private const int GetterIndex = -2;
        private const int SetterIndex = -1;

        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Type type = typeof(GridAndLoop);
            // The counts passed here (2 methods, 9 getters, 9 setters) match the registrations
            // below and must change with them.
            Utils.BeginObjectRegister(type, L, translator, 0, 2, 9, 9, -1);

            Utils.RegisterFunc(L, MethodIndex, "RePosition", _m_RePosition);
            Utils.RegisterFunc(L, MethodIndex, "ResetPosition", _m_ResetPosition);

            Utils.RegisterFunc(L, GetterIndex, "cell_x", _g_get_cell_x);
            Utils.RegisterFunc(L, GetterIndex, "cell_y", _g_get_cell_y);
            Utils.RegisterFunc(L, GetterIndex, "cullContent", _g_get_cullContent);
            Utils.RegisterFunc(L, GetterIndex, "minIndex", _g_get_minIndex);
            Utils.RegisterFunc(L, GetterIndex, "maxIndex", _g_get_maxIndex);
            Utils.RegisterFunc(L, GetterIndex, "arrangeType", _g_get_arrangeType);
            Utils.RegisterFunc(L, GetterIndex, "ConstraintCount", _g_get_ConstraintCount);
            Utils.RegisterFunc(L, GetterIndex, "onInitializeItem", _g_get_onInitializeItem);
            Utils.RegisterFunc(L, GetterIndex, "mScroll", _g_get_mScroll);

            Utils.RegisterFunc(L, SetterIndex, "cell_x", _s_set_cell_x);
            Utils.RegisterFunc(L, SetterIndex, "cell_y", _s_set_cell_y);
            Utils.RegisterFunc(L, SetterIndex, "cullContent", _s_set_cullContent);
            Utils.RegisterFunc(L, SetterIndex, "minIndex", _s_set_minIndex);
            Utils.RegisterFunc(L, SetterIndex, "maxIndex", _s_set_maxIndex);
            Utils.RegisterFunc(L, SetterIndex, "arrangeType", _s_set_arrangeType);
            Utils.RegisterFunc(L, SetterIndex, "ConstraintCount", _s_set_ConstraintCount);
            Utils.RegisterFunc(L, SetterIndex, "onInitializeItem", _s_set_onInitializeItem);
            Utils.RegisterFunc(L, SetterIndex, "mScroll", _s_set_mScroll);

            Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

            // The class table gets only the constructor, with no static fields or functions.
            Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
            Utils.EndClassRegister(type, L, translator);
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Only a call with no extra arguments builds an instance; any other count falls
                // through to the argument error below.
                if (LuaDLL.Lua.lua_gettop(L) == 1)
                {
                    GridAndLoop result = new GridAndLoop();
                    translator.Push(L, result);
                    return 1;
                }
            }
            catch (Exception e)
            {
                // luaL_error raises the exception text as a Lua error.
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to GridAndLoop constructor!");
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_RePosition(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // FastGetCSObj reads the object at stack slot 1, the receiver of a method-style
                // call from Lua.
                GridAndLoop self = (GridAndLoop)translator.FastGetCSObj(L, 1);
                self.RePosition();
                // No results are returned to Lua.
                return 0;
            }
            catch (Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_ResetPosition(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                GridAndLoop self = (GridAndLoop)translator.FastGetCSObj(L, 1);
                self.ResetPosition();
                return 0;
            }
            catch (Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_cell_x(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                GridAndLoop self = (GridAndLoop)translator.FastGetCSObj(L, 1);
                // Each getter pushes exactly one value and returns 1 so Lua receives it.
                LuaDLL.Lua.xlua_pushinteger(L, self.cell_x);
            }
            catch (Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_cell_y(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                GridAndLoop self = (GridAndLoop)translator.FastGetCSObj(L, 1);
                LuaDLL.Lua.xlua_pushinteger(L, self.cell_y);
            }
            catch (Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_cullContent(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                GridAndLoop self = (GridAndLoop)translator.FastGetCSObj(L, 1);
                LuaDLL.Lua.lua_pushboolean(L, self.cullContent);
            }
            catch (Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_minIndex(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                GridAndLoop self = (GridAndLoop)translator.FastGetCSObj(L, 1);
                // minIndex and maxIndex are exposed directly, so Lua reads the live counters that
                // the scroll logic keeps changing.
                LuaDLL.Lua.xlua_pushinteger(L, self.minIndex);
            }
            catch (Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_maxIndex(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                GridAndLoop self = (GridAndLoop)translator.FastGetCSObj(L, 1);
                LuaDLL.Lua.xlua_pushinteger(L, self.maxIndex);
            }
            catch (Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_arrangeType(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                GridAndLoop self = (GridAndLoop)translator.FastGetCSObj(L, 1);
                // The enum goes through the translator instead of being pushed as a plain integer.
                translator.Push(L, self.arrangeType);
            }
            catch (Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_ConstraintCount(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                GridAndLoop self = (GridAndLoop)translator.FastGetCSObj(L, 1);
                LuaDLL.Lua.xlua_pushinteger(L, self.ConstraintCount);
            }
            catch (Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_onInitializeItem(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                GridAndLoop self = (GridAndLoop)translator.FastGetCSObj(L, 1);
                // Pushes whatever delegate is stored, which may be null when no callback is set.
                translator.Push(L, self.onInitializeItem);
            }
            catch (Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_mScroll(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                GridAndLoop self = (GridAndLoop)translator.FastGetCSObj(L, 1);
                translator.Push(L, self.mScroll);
            }
            catch (Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _s_set_cell_x(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                GridAndLoop self = (GridAndLoop)translator.FastGetCSObj(L, 1);
                // Each setter takes the new value from stack slot 2 and returns no results.
                self.cell_x = LuaDLL.Lua.xlua_tointeger(L, 2);
            }
            catch (Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _s_set_cell_y(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                GridAndLoop self = (GridAndLoop)translator.FastGetCSObj(L, 1);
                // Zero here makes the integer modulus in HorizontalDeal throw.
                self.cell_y = LuaDLL.Lua.xlua_tointeger(L, 2);
            }
            catch (Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _s_set_cullContent(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                GridAndLoop self = (GridAndLoop)translator.FastGetCSObj(L, 1);
                // lua_toboolean follows Lua truth rules: only nil and false give false.
                self.cullContent = LuaDLL.Lua.lua_toboolean(L, 2);
            }
            catch (Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _s_set_minIndex(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                GridAndLoop self = (GridAndLoop)translator.FastGetCSObj(L, 1);
                // Start also uses this as its clone count, so a value set before RePosition
                // decides how many clones are made; ResetPosition overwrites it with -1 first.
                self.minIndex = LuaDLL.Lua.xlua_tointeger(L, 2);
            }
            catch (Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _s_set_maxIndex(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                GridAndLoop self = (GridAndLoop)translator.FastGetCSObj(L, 1);
                // Changes which item index makes RepositionDown clone a new line.
                self.maxIndex = LuaDLL.Lua.xlua_tointeger(L, 2);
            }
            catch (Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _s_set_arrangeType(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                GridAndLoop self = (GridAndLoop)translator.FastGetCSObj(L, 1);
                GridAndLoop.ArrangeType value;
                // translator.Get converts slot 2 into the enum before it is stored.
                translator.Get<GridAndLoop.ArrangeType>(L, 2, out value);
                self.arrangeType = value;
            }
            catch (Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _s_set_ConstraintCount(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                GridAndLoop self = (GridAndLoop)translator.FastGetCSObj(L, 1);
                self.ConstraintCount = LuaDLL.Lua.xlua_tointeger(L, 2);
            }
            catch (Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _s_set_onInitializeItem(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                GridAndLoop self = (GridAndLoop)translator.FastGetCSObj(L, 1);
                // GetDelegate wraps the Lua function in slot 2 as an OnInitializeItem, so Lua code
                // can fill each item when it is cloned or renumbered.
                self.onInitializeItem = translator.GetDelegate<GridAndLoop.OnInitializeItem>(L, 2);
            }
            catch (Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _s_set_mScroll(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                GridAndLoop self = (GridAndLoop)translator.FastGetCSObj(L, 1);
                // mScroll is read only in Awake, so assigning it afterwards does not update the
                // cached content or viewport edges.
                self.mScroll = (UnityEngine.UI.ScrollRect)translator.GetObject(L, 2, typeof(UnityEngine.UI.ScrollRect));
            }
            catch (Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }
    }
}
