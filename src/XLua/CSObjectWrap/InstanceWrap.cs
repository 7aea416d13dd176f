/*
 * Exposes the Instance class to Lua through xLua: __Register fills the object metatable with 19
 * methods, 18 property getters and 10 property setters, then builds the class table with a
 * constructor and the InvalidBoneID constant. Every callback has the lua_CSFunction shape. It
 * finds the ObjectTranslator for the Lua state, reads the receiver from stack slot 1 and any
 * arguments from slot 2 onward, calls the matching Instance member, pushes any result and returns
 * how many values it pushed. The static delegate fields are shared by all registrations. Any C#
 * exception inside a callback is turned into a Lua error carrying the exception text, so Lua code
 * can catch it with pcall like any other error.
 */
using System;
using XLua;
using XLua.LuaDLL;
using UnityEngine;
using LuaAPI = XLua.LuaDLL.Lua;


namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Holds no per-object state; every member is static, so __Register can be run for any Lua
    /// state and works with the ObjectTranslator that belongs to that state.
    /// </summary>
    public class InstanceWrap 
    {
        /// <summary>
        /// Cached delegates, one per exposed member. Each one is created the first time __Register
        /// runs and is reused by every later call through the ?? assignment. The static field also
        /// keeps the delegate referenced while the class is loaded, which a delegate handed to
        /// native Lua code needs so the garbage collector does not reclaim it.
        /// </summary>
        private static XLua.LuaDLL.lua_CSFunction castFunc = null;
        private static XLua.LuaDLL.lua_CSFunction disposeFunc = null;
        private static XLua.LuaDLL.lua_CSFunction emptyFunc = null;
        private static XLua.LuaDLL.lua_CSFunction getBoneByIdFunc = null;
        private static XLua.LuaDLL.lua_CSFunction getBoneByNameFunc = null;
        private static XLua.LuaDLL.lua_CSFunction getBoneIdByNameFunc = null;
        private static XLua.LuaDLL.lua_CSFunction getComponentFunc = null;
        private static XLua.LuaDLL.lua_CSFunction getLayerFunc = null;
        private static XLua.LuaDLL.lua_CSFunction getTransformFunc = null;
        private static XLua.LuaDLL.lua_CSFunction getAvatarTransformFunc = null;
        private static XLua.LuaDLL.lua_CSFunction parentFunc = null;
        private static XLua.LuaDLL.lua_CSFunction replaceInstanceObjectFunc = null;
        private static XLua.LuaDLL.lua_CSFunction resetFunc = null;
        private static XLua.LuaDLL.lua_CSFunction setActiveFunc = null;
        private static XLua.LuaDLL.lua_CSFunction setLayerFunc = null;
        private static XLua.LuaDLL.lua_CSFunction setMatrixFunc = null;
        private static XLua.LuaDLL.lua_CSFunction unCastFunc = null;
        private static XLua.LuaDLL.lua_CSFunction unParentFunc = null;
        private static XLua.LuaDLL.lua_CSFunction getBillboardTransFunc = null;
        private static XLua.LuaDLL.lua_CSFunction getBonesFunc = null;
        private static XLua.LuaDLL.lua_CSFunction getCharacterControllerFunc = null;
        private static XLua.LuaDLL.lua_CSFunction getInstanceObjectFunc = null;
        private static XLua.LuaDLL.lua_CSFunction getIsVisibleFunc = null;
        private static XLua.LuaDLL.lua_CSFunction getLocalPosFunc = null;
        private static XLua.LuaDLL.lua_CSFunction getLocalRotateFunc = null;
        private static XLua.LuaDLL.lua_CSFunction getObjAnimationFunc = null;
        private static XLua.LuaDLL.lua_CSFunction getObjAnimatorFunc = null;
        private static XLua.LuaDLL.lua_CSFunction getPosFunc = null;
        private static XLua.LuaDLL.lua_CSFunction getRendererFunc = null;
        private static XLua.LuaDLL.lua_CSFunction getRotateFunc = null;
        private static XLua.LuaDLL.lua_CSFunction getScaleFunc = null;
        private static XLua.LuaDLL.lua_CSFunction getSlotShadowTransFunc = null;
        private static XLua.LuaDLL.lua_CSFunction getBillboardTransPosFunc = null;
        private static XLua.LuaDLL.lua_CSFunction getRuntimeAnimatorControllerFunc = null;
        private static XLua.LuaDLL.lua_CSFunction getMAvatarTransformFunc = null;
        private static XLua.LuaDLL.lua_CSFunction getMBillboardTransFunc = null;
        private static XLua.LuaDLL.lua_CSFunction getMSlotShadowTransFunc = null;
        private static XLua.LuaDLL.lua_CSFunction setLocalPosFunc = null;
        private static XLua.LuaDLL.lua_CSFunction setLocalRotateFunc = null;
        private static XLua.LuaDLL.lua_CSFunction setPosFunc = null;
        private static XLua.LuaDLL.lua_CSFunction setRotateFunc = null;
        private static XLua.LuaDLL.lua_CSFunction setScaleFactorFunc = null;
        private static XLua.LuaDLL.lua_CSFunction setScaleFunc = null;
        private static XLua.LuaDLL.lua_CSFunction setRuntimeAnimatorControllerFunc = null;
        private static XLua.LuaDLL.lua_CSFunction setMAvatarTransformFunc = null;
        private static XLua.LuaDLL.lua_CSFunction setMBillboardTransFunc = null;
        private static XLua.LuaDLL.lua_CSFunction setMSlotShadowTransFunc = null;
        /// <summary>
        /// Constructor callback for the class table, cached the same way as the member delegates
        /// above.
        /// </summary>
        private static XLua.LuaDLL.lua_CSFunction createInstanceFunc = null;
			
		/// <summary>
		/// Registers Instance with the Lua state L. Each Begin/End pair brackets the entries
		/// registered between them: first the object metatable used by instances, then the class
		/// table used for the type itself.
		/// </summary>
		public static void __Register(IntPtr L)
		{
			// Looks up the translator tied to this Lua state. The same lookup starts every
			// callback below, because callbacks receive only the raw state pointer.
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(Instance);
			// The last three counts match the 19 methods, 18 getters and 10 setters registered
			// below; keep them in step when adding or removing an entry.
			Utils.BeginObjectRegister(type, L, translator, 0, 19, 18, 10);
			
			
            // Methods go into METHOD_IDX under the exact name Lua uses. Names are case-sensitive,
            // so the getBillboardTrans entry below must be called with a lowercase g.
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "Cast", castFunc ?? (castFunc = _m_Cast));
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "Dispose", disposeFunc ?? (disposeFunc = _m_Dispose));
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "Empty", emptyFunc ?? (emptyFunc = _m_Empty));
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetBoneByID", getBoneByIdFunc ?? (getBoneByIdFunc = _m_GetBoneByID));
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetBoneByName", getBoneByNameFunc ?? (getBoneByNameFunc = _m_GetBoneByName));
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetBoneIDByName", getBoneIdByNameFunc ?? (getBoneIdByNameFunc = _m_GetBoneIDByName));
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetComponent", getComponentFunc ?? (getComponentFunc = _m_GetComponent));
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetLayer", getLayerFunc ?? (getLayerFunc = _m_GetLayer));
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetTransform", getTransformFunc ?? (getTransformFunc = _m_GetTransform));
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetAvatarTransform", getAvatarTransformFunc ?? (getAvatarTransformFunc = _m_GetAvatarTransform));
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "Parent", parentFunc ?? (parentFunc = _m_Parent));
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "ReplaceInstanceObject", replaceInstanceObjectFunc ?? (replaceInstanceObjectFunc = _m_ReplaceInstanceObject));
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "Reset", resetFunc ?? (resetFunc = _m_Reset));
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetActive", setActiveFunc ?? (setActiveFunc = _m_SetActive));
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetLayer", setLayerFunc ?? (setLayerFunc = _m_SetLayer));
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetMatrix", setMatrixFunc ?? (setMatrixFunc = _m_SetMatrix));
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "UnCast", unCastFunc ?? (unCastFunc = _m_UnCast));
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "UnParent", unParentFunc ?? (unParentFunc = _m_UnParent));
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "getBillboardTrans", getBillboardTransFunc ?? (getBillboardTransFunc = _m_getBillboardTrans));
			
			
			// Getters go into GETTER_IDX and run when Lua reads obj.Name. A property listed only
			// here, such as Bones or IsVisible, has no registered setter, so Lua code cannot
			// assign it through this wrapper.
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "Bones", getBonesFunc ?? (getBonesFunc = _g_get_Bones));
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "CharacterController", getCharacterControllerFunc ?? (getCharacterControllerFunc = _g_get_CharacterController));
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "InstanceObject", getInstanceObjectFunc ?? (getInstanceObjectFunc = _g_get_InstanceObject));
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "IsVisible", getIsVisibleFunc ?? (getIsVisibleFunc = _g_get_IsVisible));
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "LocalPos", getLocalPosFunc ?? (getLocalPosFunc = _g_get_LocalPos));
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "LocalRotate", getLocalRotateFunc ?? (getLocalRotateFunc = _g_get_LocalRotate));
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "ObjAnimation", getObjAnimationFunc ?? (getObjAnimationFunc = _g_get_ObjAnimation));
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "ObjAnimator", getObjAnimatorFunc ?? (getObjAnimatorFunc = _g_get_ObjAnimator));
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "Pos", getPosFunc ?? (getPosFunc = _g_get_Pos));
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "Renderer", getRendererFunc ?? (getRendererFunc = _g_get_Renderer));
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "Rotate", getRotateFunc ?? (getRotateFunc = _g_get_Rotate));
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "Scale", getScaleFunc ?? (getScaleFunc = _g_get_Scale));
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "SlotShadowTrans", getSlotShadowTransFunc ?? (getSlotShadowTransFunc = _g_get_SlotShadowTrans));
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "BillboardTransPos", getBillboardTransPosFunc ?? (getBillboardTransPosFunc = _g_get_BillboardTransPos));
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "RuntimeAnimatorController", getRuntimeAnimatorControllerFunc ?? (getRuntimeAnimatorControllerFunc = _g_get_RuntimeAnimatorController));
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "mAvatarTransform", getMAvatarTransformFunc ?? (getMAvatarTransformFunc = _g_get_mAvatarTransform));
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "m_billboardTrans", getMBillboardTransFunc ?? (getMBillboardTransFunc = _g_get_m_billboardTrans));
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "mSlotShadowTrans", getMSlotShadowTransFunc ?? (getMSlotShadowTransFunc = _g_get_mSlotShadowTrans));
            // Setters go into SETTER_IDX and run when Lua assigns obj.Name = value, with the
            // object in slot 1 and the value in slot 2.
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "LocalPos", setLocalPosFunc ?? (setLocalPosFunc = _s_set_LocalPos));
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "LocalRotate", setLocalRotateFunc ?? (setLocalRotateFunc = _s_set_LocalRotate));
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "Pos", setPosFunc ?? (setPosFunc = _s_set_Pos));
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "Rotate", setRotateFunc ?? (setRotateFunc = _s_set_Rotate));
            // Lowercase scale and uppercase Scale are separate setters: scale takes a single
            // number, Scale takes a Vector3, and only Scale also has a getter. For example,
            // obj.scale = 2 runs _s_set_scale, while obj.Scale = CS.UnityEngine.Vector3(2, 2, 2)
            // runs _s_set_Scale.
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "scale", setScaleFactorFunc ?? (setScaleFactorFunc = _s_set_scale));
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "Scale", setScaleFunc ?? (setScaleFunc = _s_set_Scale));
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "RuntimeAnimatorController", setRuntimeAnimatorControllerFunc ?? (setRuntimeAnimatorControllerFunc = _s_set_RuntimeAnimatorController));
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "mAvatarTransform", setMAvatarTransformFunc ?? (setMAvatarTransformFunc = _s_set_mAvatarTransform));
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "m_billboardTrans", setMBillboardTransFunc ?? (setMBillboardTransFunc = _s_set_m_billboardTrans));
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "mSlotShadowTrans", setMSlotShadowTransFunc ?? (setMSlotShadowTransFunc = _s_set_mSlotShadowTrans));
            
			// All five optional hooks are passed as null, so this wrapper adds no custom indexer
			// or newindex behaviour beyond the entries registered above.
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

		    // Opens the class table, which Lua reaches as the type itself, and installs
		    // __CreateInstance as the function that runs when that table is called.
		    Utils.BeginClassRegister(type, L, createInstanceFunc ?? (createInstanceFunc = __CreateInstance), 2, 0, 0);
			
			// InvalidBoneID is read once, here, and stored in the class table, so Lua reads the
			// value this C# member held at registration time.
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "InvalidBoneID", Instance.InvalidBoneID);
			
			Utils.EndClassRegister(type, L, translator);
		}
		
        /// <summary>
        /// Constructor called from Lua as Instance(). When a table is called, Lua passes the table
        /// itself as the first argument, so a call with no user arguments leaves exactly one value
        /// on the stack and takes the parameterless path. Instance(x), for example, leaves two
        /// values and ends in the invalid-arguments error.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CreateInstance(IntPtr L)
        {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                if(LuaAPI.lua_gettop(L) == 1)
                {
                    
                    Instance gen_ret = new Instance();
                    translator.Push(L, gen_ret);
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                // luaL_error raises a Lua error in the caller; the returned int only satisfies the
                // callback signature. The message carries the exception's ToString text, which
                // includes its type, message and stack trace.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Reached only when no argument pattern matched. An exception never gets here, because
            // the catch has already raised.
            return LuaAPI.luaL_error(L, "invalid arguments to Instance constructor!");
            
        }
        
		
        
		/// <summary>
		/// Chooses between two overloads by argument count, receiver included. obj:Cast(go) leaves
		/// two values and calls Cast(go, true); obj:Cast(go, false) leaves three, with a boolean
		/// third, and passes that flag. obj:Cast(go, nil) also leaves three values, but nil is not
		/// LUA_TBOOLEAN, so neither branch matches and Lua gets the invalid-arguments error.
		/// </summary>
		[MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_Cast(IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
                // Slot 1 is the receiver, so Lua must use colon syntax, as in obj:Cast(go).
                // Writing obj.Cast(go) would put the GameObject in slot 1 and shift every
                // argument.
                Instance gen_to_be_invoked = (Instance)translator.FastGetCSObj(L, 1);
            
            
            
            
            // The count includes the receiver in slot 1, which is why the branches test 3 and 2
            // rather than 2 and 1.
            int gen_param_count = LuaAPI.lua_gettop(L);
            
            // The three-argument form is tested first and demands a real boolean. A truthy
            // non-boolean such as 1 makes this test fail instead of being read as true.
            if(gen_param_count == 3&& translator.Assignable<UnityEngine.GameObject>(L, 2) && LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TBOOLEAN) 
            {
                UnityEngine.GameObject _original = (UnityEngine.GameObject)translator.GetObject(L, 2, typeof(UnityEngine.GameObject));
                bool _turnOn = LuaAPI.lua_toboolean(L, 3);
                
                gen_to_be_invoked.Cast( _original, _turnOn );
                
                
                
                return 0;
            }
            // Reached when the three-argument test failed; with exactly two values on the stack,
            // the flag argument is absent.
            if(gen_param_count == 2&& translator.Assignable<UnityEngine.GameObject>(L, 2)) 
            {
                UnityEngine.GameObject _original = (UnityEngine.GameObject)translator.GetObject(L, 2, typeof(UnityEngine.GameObject));
                
                // With the flag absent, true is supplied in its place.
                gen_to_be_invoked.Cast( _original, true );
                
                
                
                return 0;
            }
            
        } catch (System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
        // Falls through to here when the count is neither 2 nor 3, or when a type check failed.
        return LuaAPI.luaL_error(L, "invalid arguments to Instance.Cast!");
        }
        
        /// <summary>
        /// Calls Dispose on the receiver and pushes nothing. Extra arguments are neither checked
        /// nor read. Nothing here removes the object from the translator, so the same Lua value
        /// still reaches this Instance after the call.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_Dispose(IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
                Instance gen_to_be_invoked = (Instance)translator.FastGetCSObj(L, 1);
            
            
            
            
            
                gen_to_be_invoked.Dispose(  );
                
            return 0;
        } catch (System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
        }
        
        /// <summary>
        /// Returns the receiver's Empty() result to Lua as a boolean. No argument count is checked,
        /// so extra arguments are ignored.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_Empty(IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
                Instance gen_to_be_invoked = (Instance)translator.FastGetCSObj(L, 1);
            
            
            
            
            
                bool gen_ret = gen_to_be_invoked.Empty(  );
                LuaAPI.lua_pushboolean(L, gen_ret);
            

                
                return 1;
            
        } catch (System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
        }
        
        /// <summary>
        /// Reads a bone index from slot 2 and pushes the Transform that GetBoneByID returns.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetBoneByID(IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
                Instance gen_to_be_invoked = (Instance)translator.FastGetCSObj(L, 1);
                // Read with xlua_tointeger and without the Assignable-style checks that the
                // overloaded Cast and Parent use.
                int _boneID = LuaAPI.xlua_tointeger(L, 2);
            
            
            
                UnityEngine.Transform gen_ret = gen_to_be_invoked.GetBoneByID( _boneID );
                translator.Push(L, gen_ret);
            

                
                return 1;
            
        } catch (System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
        }
        
        /// <summary>
        /// Looks up a bone Transform by name and pushes it to Lua.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetBoneByName(IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
                Instance gen_to_be_invoked = (Instance)translator.FastGetCSObj(L, 1);
                // lua_tostring follows Lua's conversion rules, so a number argument such as 3
                // arrives as the string "3".
                string _boneName = LuaAPI.lua_tostring(L, 2);
            
            
            
                UnityEngine.Transform gen_ret = gen_to_be_invoked.GetBoneByName( _boneName );
                translator.Push(L, gen_ret);
            

                
                return 1;
            
        } catch (System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
        }
        
        /// <summary>
        /// Converts a bone name to its integer ID and pushes it with xlua_pushinteger. The result
        /// can be passed straight to GetBoneByID or compared with the class table's InvalidBoneID.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetBoneIDByName(IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
                Instance gen_to_be_invoked = (Instance)translator.FastGetCSObj(L, 1);
                string _boneName = LuaAPI.lua_tostring(L, 2);
            
            
            
                int gen_ret = gen_to_be_invoked.GetBoneIDByName( _boneName );
                LuaAPI.xlua_pushinteger(L, gen_ret);
            

                
                return 1;
            
        } catch (System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
        }
        
        /// <summary>
        /// Looks up a component by System.Type. Lua must pass a Type object, for example
        /// typeof(CS.UnityEngine.Animator), because slot 2 is converted to System.Type with
        /// GetObject rather than matched by name.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetComponent(IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
                Instance gen_to_be_invoked = (Instance)translator.FastGetCSObj(L, 1);
                System.Type _type = (System.Type)translator.GetObject(L, 2, typeof(System.Type));
            
            
            
                // The result is typed as UnityEngine.Object and is pushed through the general
                // Push.
                UnityEngine.Object gen_ret = gen_to_be_invoked.GetComponent( _type );
                translator.Push(L, gen_ret);
            

                
                return 1;
            
        } catch (System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
        }
        
        /// <summary>
        /// Pushes the receiver's layer as a Lua integer; SetLayer below writes it from an integer
        /// read the same way.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetLayer(IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
                Instance gen_to_be_invoked = (Instance)translator.FastGetCSObj(L, 1);
            
            
            
            
            
                int gen_ret = gen_to_be_invoked.GetLayer(  );
                LuaAPI.xlua_pushinteger(L, gen_ret);
            

                
                return 1;
            
        } catch (System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
        }
        
        /// <summary>
        /// Pushes the Transform returned by GetTransform. Transform is a class, so Lua gets a
        /// handle to that same object, and changes made through it act on the same Transform.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetTransform(IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
                Instance gen_to_be_invoked = (Instance)translator.FastGetCSObj(L, 1);
            
            
            
            
            
                UnityEngine.Transform gen_ret = gen_to_be_invoked.GetTransform(  );
                translator.Push(L, gen_ret);
            

                
                return 1;
            
        } catch (System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
        }
        
        /// <summary>
        /// A method call, separate from the mAvatarTransform getter below, which reads that member
        /// directly.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetAvatarTransform(IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
                Instance gen_to_be_invoked = (Instance)translator.FastGetCSObj(L, 1);
            
            
            
            
            
                UnityEngine.Transform gen_ret = gen_to_be_invoked.GetAvatarTransform(  );
                translator.Push(L, gen_ret);
            

                
                return 1;
            
        } catch (System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
        }
        
        /// <summary>
        /// Picks one of three overloads by count and argument type, tested in order: two arguments
        /// with an Instance, two with a Transform, then three with a Transform and a Vector3.
        /// obj:Parent(other) with another Instance takes the first branch, obj:Parent(t) with a
        /// Transform the second, and obj:Parent(t, CS.UnityEngine.Vector3(0, 1, 0)) the third. Any
        /// other shape, such as an Instance followed by a Vector3, ends in the invalid-arguments
        /// error.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_Parent(IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
                Instance gen_to_be_invoked = (Instance)translator.FastGetCSObj(L, 1);
            
            
            
            
            // The count includes the receiver, so 2 means one user argument and 3 means two.
            int gen_param_count = LuaAPI.lua_gettop(L);
            
            // Tried before the Transform check, so a value that passes both tests goes to
            // Parent(Instance).
            if(gen_param_count == 2&& translator.Assignable<Instance>(L, 2)) 
            {
                Instance _parent = (Instance)translator.GetObject(L, 2, typeof(Instance));
                
                gen_to_be_invoked.Parent( _parent );
                
                
                
                return 0;
            }
            if(gen_param_count == 2&& translator.Assignable<UnityEngine.Transform>(L, 2)) 
            {
                UnityEngine.Transform _parent = (UnityEngine.Transform)translator.GetObject(L, 2, typeof(UnityEngine.Transform));
                
                gen_to_be_invoked.Parent( _parent );
                
                
                
                return 0;
            }
            // Requires both the Transform and the Vector3 test to pass; if either fails, the call
            // falls through to the error below.
            if(gen_param_count == 3&& translator.Assignable<UnityEngine.Transform>(L, 2)&& translator.Assignable<UnityEngine.Vector3>(L, 3)) 
            {
                UnityEngine.Transform _parent = (UnityEngine.Transform)translator.GetObject(L, 2, typeof(UnityEngine.Transform));
                // Vector3 is a struct, so it is read into a local with translator.Get rather than
                // through GetObject and a cast.
                UnityEngine.Vector3 _localPos;translator.Get(L, 3, out _localPos);
                
                gen_to_be_invoked.Parent( _parent, _localPos );
                
                
                
                return 0;
            }
            
        } catch (System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
        // Reached when none of the three shapes matched.
        return LuaAPI.luaL_error(L, "invalid arguments to Instance.Parent!");
        }
        
        /// <summary>
        /// Passes a GameObject to ReplaceInstanceObject and pushes the GameObject it returns. Slot
        /// 2 is converted without the Assignable check that Cast uses.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_ReplaceInstanceObject(IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
                Instance gen_to_be_invoked = (Instance)translator.FastGetCSObj(L, 1);
                UnityEngine.GameObject _obj = (UnityEngine.GameObject)translator.GetObject(L, 2, typeof(UnityEngine.GameObject));
            
            
            
                UnityEngine.GameObject gen_ret = gen_to_be_invoked.ReplaceInstanceObject( _obj );
                translator.Push(L, gen_ret);
            

                
                return 1;
            
        } catch (System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
        }
        
        /// <summary>
        /// Calls Reset on the receiver; no arguments are read and nothing is pushed.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_Reset(IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
                Instance gen_to_be_invoked = (Instance)translator.FastGetCSObj(L, 1);
            
            
            
            
            
                gen_to_be_invoked.Reset(  );
                
            return 0;
        } catch (System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
        }
        
        /// <summary>
        /// Turns the receiver on or off from a Lua value in slot 2 and pushes nothing.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SetActive(IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
                Instance gen_to_be_invoked = (Instance)translator.FastGetCSObj(L, 1);
                // lua_toboolean uses Lua truthiness, where only nil and false give false. So
                // obj:SetActive(0) passes true, and obj:SetActive() with no argument passes false.
                bool _v = LuaAPI.lua_toboolean(L, 2);
            
            
            
                gen_to_be_invoked.SetActive( _v );
                
            return 0;
        } catch (System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
        }
        
        /// <summary>
        /// Sets the receiver's layer from slot 2 and pushes nothing.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SetLayer(IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
                Instance gen_to_be_invoked = (Instance)translator.FastGetCSObj(L, 1);
                // Read with xlua_tointeger, the same conversion GetBoneByID uses.
                int _layer = LuaAPI.xlua_tointeger(L, 2);
            
            
            
                gen_to_be_invoked.SetLayer( _layer );
                
            return 0;
        } catch (System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
        }
        
        /// <summary>
        /// Applies a Matrix4x4 from slot 2 to the receiver and pushes nothing.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SetMatrix(IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
                Instance gen_to_be_invoked = (Instance)translator.FastGetCSObj(L, 1);
                // Matrix4x4 is a struct filled in place by translator.Get. The Instance receives a
                // copy, so later changes to the Lua-side matrix do not reach it without another
                // SetMatrix call.
                UnityEngine.Matrix4x4 _matrix;translator.Get(L, 2, out _matrix);
            
            
            
                gen_to_be_invoked.SetMatrix( _matrix );
                
            return 0;
        } catch (System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
        }
        
        /// <summary>
        /// Calls UnCast with no arguments and pushes the GameObject it returns.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_UnCast(IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
                Instance gen_to_be_invoked = (Instance)translator.FastGetCSObj(L, 1);
            
            
            
            
            
                UnityEngine.GameObject gen_ret = gen_to_be_invoked.UnCast(  );
                translator.Push(L, gen_ret);
            

                
                return 1;
            
        } catch (System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
        }
        
        /// <summary>
        /// Calls UnParent with no arguments. It pushes nothing, so Lua sees no return values.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_UnParent(IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
                Instance gen_to_be_invoked = (Instance)translator.FastGetCSObj(L, 1);
            
            
            
            
            
                gen_to_be_invoked.UnParent(  );
                
            return 0;
        } catch (System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
        }
        
        /// <summary>
        /// Exposed under its lowercase C# name and registered as a method, so Lua calls
        /// obj:getBillboardTrans(). It is separate from the m_billboardTrans member, which is
        /// registered as a getter and a setter.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_getBillboardTrans(IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
            
                Instance gen_to_be_invoked = (Instance)translator.FastGetCSObj(L, 1);
            
            
            
            
            
                UnityEngine.Transform gen_ret = gen_to_be_invoked.getBillboardTrans(  );
                translator.Push(L, gen_ret);
            

                
                return 1;
            
        } catch (System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
        }
        
        
        /// <summary>
        /// Property getters: slot 1 holds the object being read (obj.Bones puts obj there), the
        /// value is pushed, and the function reports one result. Bones has no setter registered.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_Bones(IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                Instance gen_to_be_invoked = (Instance)translator.FastGetCSObj(L, 1);
                    
			
                translator.Push(L, gen_to_be_invoked.Bones);
            
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Reached only when the push succeeded; the one pushed value becomes the result of the
            // property read.
            return 1;
        }
        
        /// <summary>
        /// Read-only from Lua: CharacterController has a getter here but no setter.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_CharacterController(IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                Instance gen_to_be_invoked = (Instance)translator.FastGetCSObj(L, 1);
                    
			
                translator.Push(L, gen_to_be_invoked.CharacterController);
            
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Read-only from Lua, since no InstanceObject setter is registered. ReplaceInstanceObject
        /// is a separate method.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_InstanceObject(IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                Instance gen_to_be_invoked = (Instance)translator.FastGetCSObj(L, 1);
                    
			
                translator.Push(L, gen_to_be_invoked.InstanceObject);
            
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// IsVisible is pushed directly as a Lua boolean rather than through the translator, and it
        /// has no setter.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_IsVisible(IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                Instance gen_to_be_invoked = (Instance)translator.FastGetCSObj(L, 1);
                    
			
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.IsVisible);
            
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Vector3 values use the translator's dedicated Vector3 push. Because Vector3 is a struct,
        /// Lua receives a copy: after local p = obj.LocalPos; p.y = 1, the Instance is unchanged
        /// until Lua writes obj.LocalPos = p, which runs _s_set_LocalPos.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_LocalPos(IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                Instance gen_to_be_invoked = (Instance)translator.FastGetCSObj(L, 1);
                    
			
                translator.PushUnityEngineVector3(L, gen_to_be_invoked.LocalPos);
            
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Quaternion is also a struct, so the same copy rule holds: edit the value in Lua, then
        /// assign it back to LocalRotate.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_LocalRotate(IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                Instance gen_to_be_invoked = (Instance)translator.FastGetCSObj(L, 1);
                    
			
                translator.PushUnityEngineQuaternion(L, gen_to_be_invoked.LocalRotate);
            
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes ObjAnimation through the general Push; no setter is registered, so it is
        /// read-only from Lua.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_ObjAnimation(IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                Instance gen_to_be_invoked = (Instance)translator.FastGetCSObj(L, 1);
                    
			
                translator.Push(L, gen_to_be_invoked.ObjAnimation);
            
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// ObjAnimator follows the same pattern as ObjAnimation and also has no setter.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_ObjAnimator(IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                Instance gen_to_be_invoked = (Instance)translator.FastGetCSObj(L, 1);
                    
			
                translator.Push(L, gen_to_be_invoked.ObjAnimator);
            
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pos is a copied Vector3, like LocalPos. Write it back with obj.Pos = value, which runs
        /// _s_set_Pos.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_Pos(IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                Instance gen_to_be_invoked = (Instance)translator.FastGetCSObj(L, 1);
                    
			
                translator.PushUnityEngineVector3(L, gen_to_be_invoked.Pos);
            
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Renderer is read-only from Lua, since no setter is registered for it.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_Renderer(IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                Instance gen_to_be_invoked = (Instance)translator.FastGetCSObj(L, 1);
                    
			
                translator.Push(L, gen_to_be_invoked.Renderer);
            
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Rotate is a copied Quaternion, so edited values take effect only when assigned back to
        /// obj.Rotate.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_Rotate(IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                Instance gen_to_be_invoked = (Instance)translator.FastGetCSObj(L, 1);
                    
			
                translator.PushUnityEngineQuaternion(L, gen_to_be_invoked.Rotate);
            
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Scale is read as a Vector3 copy. The lowercase scale setter takes a number instead and
        /// has no getter registered here.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_Scale(IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                Instance gen_to_be_invoked = (Instance)translator.FastGetCSObj(L, 1);
                    
			
                translator.PushUnityEngineVector3(L, gen_to_be_invoked.Scale);
            
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// SlotShadowTrans is read-only here, while mSlotShadowTrans below has both a getter and a
        /// setter.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_SlotShadowTrans(IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                Instance gen_to_be_invoked = (Instance)translator.FastGetCSObj(L, 1);
                    
			
                translator.Push(L, gen_to_be_invoked.SlotShadowTrans);
            
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// BillboardTransPos is a Vector3 copy with no setter, so edits to it in Lua stay in the
        /// copy.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_BillboardTransPos(IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                Instance gen_to_be_invoked = (Instance)translator.FastGetCSObj(L, 1);
                    
			
                translator.PushUnityEngineVector3(L, gen_to_be_invoked.BillboardTransPos);
            
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Getter half of RuntimeAnimatorController; the setter below assigns through the same
        /// property name.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_RuntimeAnimatorController(IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                Instance gen_to_be_invoked = (Instance)translator.FastGetCSObj(L, 1);
                    
			
                translator.Push(L, gen_to_be_invoked.RuntimeAnimatorController);
            
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Reads mAvatarTransform directly, separately from the GetAvatarTransform method.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_mAvatarTransform(IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                Instance gen_to_be_invoked = (Instance)translator.FastGetCSObj(L, 1);
                    
			
                translator.Push(L, gen_to_be_invoked.mAvatarTransform);
            
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Registered under the C# member name m_billboardTrans, which is distinct from the
        /// getBillboardTrans method.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_m_billboardTrans(IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                Instance gen_to_be_invoked = (Instance)translator.FastGetCSObj(L, 1);
                    
			
                translator.Push(L, gen_to_be_invoked.m_billboardTrans);
            
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// mSlotShadowTrans can be both read and written from Lua, unlike SlotShadowTrans.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_mSlotShadowTrans(IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                Instance gen_to_be_invoked = (Instance)translator.FastGetCSObj(L, 1);
                    
			
                translator.Push(L, gen_to_be_invoked.mSlotShadowTrans);
            
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        /// <summary>
        /// Property setters: slot 1 holds the object being assigned (obj.LocalPos = v), slot 2
        /// holds the new value, and nothing is pushed, so the function returns 0.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_LocalPos(IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Instance gen_to_be_invoked = (Instance)translator.FastGetCSObj(L, 1);
                // translator.Get converts slot 2 into a Vector3 and stores it in the local; the
                // property then receives that value.
                UnityEngine.Vector3 gen_value;translator.Get(L, 2, out gen_value);
				gen_to_be_invoked.LocalPos = gen_value;
            
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Quaternion counterpart of the LocalPos setter, converting slot 2 with translator.Get.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_LocalRotate(IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Instance gen_to_be_invoked = (Instance)translator.FastGetCSObj(L, 1);
                UnityEngine.Quaternion gen_value;translator.Get(L, 2, out gen_value);
				gen_to_be_invoked.LocalRotate = gen_value;
            
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Since the Pos getter hands out copies, assigning through this setter is how an edited
        /// value reaches the Instance.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_Pos(IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Instance gen_to_be_invoked = (Instance)translator.FastGetCSObj(L, 1);
                UnityEngine.Vector3 gen_value;translator.Get(L, 2, out gen_value);
				gen_to_be_invoked.Pos = gen_value;
            
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Writes Rotate from a Quaternion converted out of slot 2.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_Rotate(IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Instance gen_to_be_invoked = (Instance)translator.FastGetCSObj(L, 1);
                UnityEngine.Quaternion gen_value;translator.Get(L, 2, out gen_value);
				gen_to_be_invoked.Rotate = gen_value;
            
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Sets the lowercase scale member from a single number; the Vector3 Scale member is set by
        /// _s_set_Scale instead.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_scale(IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Instance gen_to_be_invoked = (Instance)translator.FastGetCSObj(L, 1);
                // lua_tonumber follows Lua's conversion rules: a numeric string such as "1.5"
                // becomes 1.5, and a non-numeric value becomes 0. The double is then narrowed to
                // float, so 0.1 is stored as the nearest float value, not exactly 0.1.
                float gen_value = (float)LuaAPI.lua_tonumber(L, 2);
				gen_to_be_invoked.scale = gen_value;
            
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Sets Scale from a Vector3, separately from the number-based scale setter above.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_Scale(IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Instance gen_to_be_invoked = (Instance)translator.FastGetCSObj(L, 1);
                UnityEngine.Vector3 gen_value;translator.Get(L, 2, out gen_value);
				gen_to_be_invoked.Scale = gen_value;
            
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Slot 2 is converted to RuntimeAnimatorController with GetObject and a cast before it is
        /// assigned.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_RuntimeAnimatorController(IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Instance gen_to_be_invoked = (Instance)translator.FastGetCSObj(L, 1);
                UnityEngine.RuntimeAnimatorController gen_value = (UnityEngine.RuntimeAnimatorController)translator.GetObject(L, 2, typeof(UnityEngine.RuntimeAnimatorController));
				gen_to_be_invoked.RuntimeAnimatorController = gen_value;
            
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Assigns a Transform to mAvatarTransform directly; GetAvatarTransform is a separate
        /// method.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_mAvatarTransform(IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Instance gen_to_be_invoked = (Instance)translator.FastGetCSObj(L, 1);
                UnityEngine.Transform gen_value = (UnityEngine.Transform)translator.GetObject(L, 2, typeof(UnityEngine.Transform));
				gen_to_be_invoked.mAvatarTransform = gen_value;
            
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Assigns a Transform to m_billboardTrans after converting slot 2 with GetObject and a
        /// cast.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_m_billboardTrans(IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Instance gen_to_be_invoked = (Instance)translator.FastGetCSObj(L, 1);
                UnityEngine.Transform gen_value = (UnityEngine.Transform)translator.GetObject(L, 2, typeof(UnityEngine.Transform));
				gen_to_be_invoked.m_billboardTrans = gen_value;
            
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Assigns a Transform to mSlotShadowTrans; SlotShadowTrans, by contrast, has no setter.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_mSlotShadowTrans(IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Instance gen_to_be_invoked = (Instance)translator.FastGetCSObj(L, 1);
                UnityEngine.Transform gen_value = (UnityEngine.Transform)translator.GetObject(L, 2, typeof(UnityEngine.Transform));
				gen_to_be_invoked.mSlotShadowTrans = gen_value;
            
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Nothing was pushed, so the zero tells Lua that the assignment produced no results.
            return 0;
        }
    }
}
