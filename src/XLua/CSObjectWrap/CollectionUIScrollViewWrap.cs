/*
 * Exposes CollectionUIScrollView to Lua through xLua: __Register binds 22 instance methods, the
 * `sort` member through a getter and a setter, a constructor and 15 static functions under fixed
 * Lua names. Each binding is a static callback that finds the ObjectTranslator for the calling Lua
 * state, reads its arguments from Lua stack slots, calls the matching C# member and pushes any
 * result back. Instance bindings take the target object from slot 1 and arguments from slot 2 on,
 * while static bindings read arguments from slot 1. For overloaded members a binding picks the C#
 * overload by checking argument count and Lua types in a fixed order. A call that matches no
 * overload, or a thrown exception, ends in luaL_error.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Holds no per-object state: every field and method is static, and the methods run only when
    /// Lua calls through the tables that __Register fills.
    /// </summary>
    public class CollectionUIScrollViewWrap 
    {
        /// <summary>
        /// Each callback is wrapped in a delegate once and kept in a static field, so it stays
        /// referenced for as long as native Lua holds its function pointer. A delegate built inline
        /// and then dropped could be garbage-collected while Lua still calls it. C# runs all static
        /// field initializers before __Register first executes, so the fields declared further down
        /// are already set when it reads them.
        /// </summary>
        static LuaDLL.lua_CSFunction Lua_CreateInstance = new LuaDLL.lua_CSFunction(__CreateInstance);
        /// <summary>
        /// The getter and setter are both registered under the Lua name "sort", but in separate
        /// index tables, so reading `view.sort` reaches this delegate and assigning to it reaches
        /// Lua_set_sort.
        /// </summary>
        static LuaDLL.lua_CSFunction Lua_get_sort = new LuaDLL.lua_CSFunction(_g_get_sort);
        static LuaDLL.lua_CSFunction Lua_set_sort = new LuaDLL.lua_CSFunction(_s_set_sort);

        /// <summary>
        /// Fills the Lua metatables for CollectionUIScrollView. Object registration runs first and
        /// covers the instance methods, getter and setter. Class registration follows and covers
        /// the constructor and the static functions. Each RegisterFunc call must fall between its
        /// Begin and End pair to land in the table that pair builds.
        /// </summary>
        public static void __Register(System.IntPtr L)
        {
            // Finds the translator bound to this Lua state, so objects and delegates are converted
            // by the translator that owns this state.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(CollectionUIScrollView);
            // The 22, 1 and 1 passed here match the numbers of METHOD_IDX, GETTER_IDX and
            // SETTER_IDX registrations that follow.
            Utils.BeginObjectRegister(type, L, translator, 0, 22, 1, 1, -1);
            
            // The string is the key Lua code looks up, so renaming it changes the Lua-visible name
            // while the C# method keeps its own. Lua keys are case-sensitive.
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetMouseButtonDown", Lua_GetMouseButtonDown);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetMouseButton", Lua_GetMouseButton);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetMouseButtonUp", Lua_GetMouseButtonUp);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "ShowAlbumCollection", Lua_ShowAlbumCollection);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "ShowCourseCollection", Lua_ShowCourseCollection);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "ShowPropCollection", Lua_ShowPropCollection);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "ShowSkipCollection", Lua_ShowSkipCollection);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "addCollection", Lua_addCollection);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "addEffectCollection", Lua_addEffectCollection);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "addFishCollection", Lua_addFishCollection);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "addCourseCollection", Lua_addCourseCollection);
            // Lua sees this name and "addAlbumCollection" below as two separate keys because they
            // differ only in letter case. This one takes an AlbumCollectionItem, and the other
            // takes a name and a state number.
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "addalbumCollection", Lua_addalbumCollection);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "addAlbumCollection", Lua_addAlbumCollection);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "finishCollection", Lua_finishCollection);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "finishFishSkip", Lua_finishFishSkip);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "finishCourse", Lua_finishCourse);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "finishAlbum", Lua_finishAlbum);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "showInfo", Lua_showInfo);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "hideInfo", Lua_hideInfo);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "showSkinInfo", Lua_showSkinInfo);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "setSkinName", Lua_setSkinName);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "setSkinIndex", Lua_setSkinIndex);
            
            // Getter and setter tables use the same key "sort". Lua reads pick the getter and Lua
            // writes pick the setter.
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "sort", Lua_get_sort);
            
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "sort", Lua_set_sort);
            
            // Closes the instance-side tables. Every METHOD_IDX, GETTER_IDX and SETTER_IDX
            // registration above has to happen before this call.
            Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);
            
            // Starts the class table and hands it Lua_CreateInstance as the constructor. The
            // RegisterFunc calls up to EndClassRegister add static functions that Lua calls with
            // dot syntax, such as `CollectionUIScrollView.add(...)`.
            Utils.BeginClassRegister(type, L, Lua_CreateInstance, 16, 0, 0);
            // Static functions get no target object, so their wrappers read the first argument
            // from slot 1, not slot 2.
            Utils.RegisterFunc(L, Utils.CLS_IDX, "add", Lua_add_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "addSkin", Lua_addSkin_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "addEffect", Lua_addEffect_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "addCourse", Lua_addCourse_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "getYeMuName", Lua_getYeMuName_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "addAlbum", Lua_addAlbum_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "isLuckFishSkip", Lua_isLuckFishSkip_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "UnLockFishSkin", Lua_UnLockFishSkin_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "isCollectionLock", Lua_isCollectionLock_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "isCollectionNew", Lua_isCollectionNew_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "unCollectionLock", Lua_unCollectionLock_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "isSkipLock", Lua_isSkipLock_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "setUsingSkip", Lua_setUsingSkip_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "isUsingSkip", Lua_isUsingSkip_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "EqualsLevel", Lua_EqualsLevel_xlua_st_);
            
            // Finishes the class table. Static functions registered after this point would not
            // belong to this registration.
            Utils.EndClassRegister(type, L, translator);
        }
        
        /// <summary>
        /// The attribute marks the method as a callback invoked from native code. Ahead-of-time
        /// compiled builds need that mark to call it through a function pointer.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int __CreateInstance(System.IntPtr L)
        {
			
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Only a stack holding exactly one value creates an instance, and no constructor
                // arguments are read. With any other count the try block falls through, and
                // execution reaches the invalid-arguments error after the catch.
                if(LuaAPI.lua_gettop(L) == 1)
                {
					CollectionUIScrollView gen_ret = new CollectionUIScrollView();
					// Pushes the new object so Lua receives it. The returned 1 tells Lua that one
					// result is on the stack.
					translator.Push(L, gen_ret);
                    return 1;
                }
			}
			catch(System.Exception gen_e) {
				// The exception text, which includes its type, message and stack trace through
				// Exception.ToString, goes to Lua as an error. luaL_error raises the Lua error
				// rather than returning normally, so the return only satisfies the C# signature.
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
            // Reached when the stack holds zero values or two or more.
            return LuaAPI.luaL_error(L, "invalid arguments to CollectionUIScrollView constructor!");
        }
        
		/// <summary>
		/// Wraps the no-argument GetMouseButtonDown call. This and the wrappers that follow it use
		/// the same pattern: target from slot 1, arguments after it, result count returned.
		/// </summary>
		static LuaDLL.lua_CSFunction Lua_GetMouseButtonDown = new LuaDLL.lua_CSFunction(_m_GetMouseButtonDown);

		
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetMouseButtonDown(System.IntPtr L)
        {
			
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Slot 1 holds the object the method was called on, as in
                // `view:GetMouseButtonDown()`. If it holds some other C# type, the cast throws
                // InvalidCastException. If the lookup gives null, the call below throws
                // NullReferenceException. Either way the catch turns it into a Lua error.
                CollectionUIScrollView gen_to_be_invoked = (CollectionUIScrollView)translator.FastGetCSObj(L, 1);
                
                    // Reads no arguments, so Lua values after slot 1 are ignored.
                    gen_to_be_invoked.GetMouseButtonDown(  );
                    
                    
                // The C# method returns nothing, so zero values are reported back to Lua.
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		static LuaDLL.lua_CSFunction Lua_GetMouseButton = new LuaDLL.lua_CSFunction(_m_GetMouseButton);

		
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetMouseButton(System.IntPtr L)
        {
			
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                CollectionUIScrollView gen_to_be_invoked = (CollectionUIScrollView)translator.FastGetCSObj(L, 1);
                
                    // Same shape as GetMouseButtonDown: slot 1 is the target and any further slots
                    // are ignored.
                    gen_to_be_invoked.GetMouseButton(  );
                    
                    
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		static LuaDLL.lua_CSFunction Lua_GetMouseButtonUp = new LuaDLL.lua_CSFunction(_m_GetMouseButtonUp);

		
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetMouseButtonUp(System.IntPtr L)
        {
			
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                CollectionUIScrollView gen_to_be_invoked = (CollectionUIScrollView)translator.FastGetCSObj(L, 1);
                
                    // No result is pushed. The Lua caller receives nothing from this call.
                    gen_to_be_invoked.GetMouseButtonUp(  );
                    
                    
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		static LuaDLL.lua_CSFunction Lua_ShowAlbumCollection = new LuaDLL.lua_CSFunction(_m_ShowAlbumCollection);

		
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_ShowAlbumCollection(System.IntPtr L)
        {
			
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                CollectionUIScrollView gen_to_be_invoked = (CollectionUIScrollView)translator.FastGetCSObj(L, 1);
                
                    // Reads nothing beyond the target in slot 1. Anything the C# method changes
                    // stays on the object, because Lua receives no result.
                    gen_to_be_invoked.ShowAlbumCollection(  );
                    
                    
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		static LuaDLL.lua_CSFunction Lua_ShowCourseCollection = new LuaDLL.lua_CSFunction(_m_ShowCourseCollection);

		
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_ShowCourseCollection(System.IntPtr L)
        {
			
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                CollectionUIScrollView gen_to_be_invoked = (CollectionUIScrollView)translator.FastGetCSObj(L, 1);
                
                    // Same single-target pattern as ShowAlbumCollection, with no argument checks
                    // because nothing beyond slot 1 is read.
                    gen_to_be_invoked.ShowCourseCollection(  );
                    
                    
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		static LuaDLL.lua_CSFunction Lua_ShowPropCollection = new LuaDLL.lua_CSFunction(_m_ShowPropCollection);

		
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_ShowPropCollection(System.IntPtr L)
        {
			
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                CollectionUIScrollView gen_to_be_invoked = (CollectionUIScrollView)translator.FastGetCSObj(L, 1);
                
                    // Lua arguments passed after the target are accepted and ignored.
                    gen_to_be_invoked.ShowPropCollection(  );
                    
                    
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		static LuaDLL.lua_CSFunction Lua_ShowSkipCollection = new LuaDLL.lua_CSFunction(_m_ShowSkipCollection);

		
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_ShowSkipCollection(System.IntPtr L)
        {
			
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                CollectionUIScrollView gen_to_be_invoked = (CollectionUIScrollView)translator.FastGetCSObj(L, 1);
                
                    // Works like the other Show wrappers: cast slot 1, call, return 0 results.
                    gen_to_be_invoked.ShowSkipCollection(  );
                    
                    
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		static LuaDLL.lua_CSFunction Lua_addCollection = new LuaDLL.lua_CSFunction(_m_addCollection);

		
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_addCollection(System.IntPtr L)
        {
			
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // The target comes from slot 1 in both overload branches below, so it is resolved
                // once before the argument count is checked.
                CollectionUIScrollView gen_to_be_invoked = (CollectionUIScrollView)translator.FastGetCSObj(L, 1);
            
                // The count includes the target. `view:addCollection(item)` gives 2, and the
                // six-field form gives 7.
                int gen_param_count = LuaAPI.lua_gettop(L);
                
                // The object overload is tested first. A two-value call whose slot 2 cannot
                // convert to CollectionItem matches neither branch, because the other branch needs
                // exactly 7.
                if(gen_param_count == 2&& translator.Assignable<CollectionItem>(L, 2)) 
                {
                    CollectionItem _cItem = (CollectionItem)translator.GetObject(L, 2, typeof(CollectionItem));
                    
                    gen_to_be_invoked.addCollection( _cItem );
                    
                    return 0;
                }
                // Requires Lua numbers at slots 2 and 6, and either a string or nil at slots 3, 4,
                // 5 and 7. For example, `view:addCollection(3, "a", nil, "5", 10, "i")` gives a
                // count of 7 and passes, because nil is allowed at slot 4. Passing 10 as a string
                // at slot 6 fails the check and ends in the invalid-arguments error.
                if(gen_param_count == 7&& LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER&& (LuaAPI.lua_isnil(L, 3) || LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TSTRING)&& (LuaAPI.lua_isnil(L, 4) || LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TSTRING)&& (LuaAPI.lua_isnil(L, 5) || LuaAPI.lua_type(L, 5) == LuaTypes.LUA_TSTRING)&& LuaAPI.lua_type(L, 6) == LuaTypes.LUA_TNUMBER&& (LuaAPI.lua_isnil(L, 7) || LuaAPI.lua_type(L, 7) == LuaTypes.LUA_TSTRING)) 
                {
                    // The type check accepts any Lua number, and xlua_tointeger turns it into the
                    // int that C# receives.
                    int _id = LuaAPI.xlua_tointeger(L, 2);
                    string _name = LuaAPI.lua_tostring(L, 3);
                    string _nameEn = LuaAPI.lua_tostring(L, 4);
                    string _star = LuaAPI.lua_tostring(L, 5);
                    int _item = LuaAPI.xlua_tointeger(L, 6);
                    string _icon = LuaAPI.lua_tostring(L, 7);
                    
                    // The six values reach C# in slot order: id, name, nameEn, star, item, icon.
                    gen_to_be_invoked.addCollection( _id, _name, _nameEn, _star, _item, _icon );
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Reached after neither branch matches, for example a call with five values or a table
            // in slot 2 that is not a CollectionItem.
            return LuaAPI.luaL_error(L, "invalid arguments to CollectionUIScrollView.addCollection!");
        }
        
		static LuaDLL.lua_CSFunction Lua_addEffectCollection = new LuaDLL.lua_CSFunction(_m_addEffectCollection);

		
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_addEffectCollection(System.IntPtr L)
        {
			
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                CollectionUIScrollView gen_to_be_invoked = (CollectionUIScrollView)translator.FastGetCSObj(L, 1);
            
                // Five values are the target plus id and three strings. Two values select the
                // EffectCollection overload.
                int gen_param_count = LuaAPI.lua_gettop(L);
                
                // The object form is tried first. Only when it fails does the count of 5 decide.
                if(gen_param_count == 2&& translator.Assignable<EffectCollection>(L, 2)) 
                {
                    EffectCollection _cItem = (EffectCollection)translator.GetObject(L, 2, typeof(EffectCollection));
                    
                    gen_to_be_invoked.addEffectCollection( _cItem );
                    
                    return 0;
                }
                // Slot 2 must be a number, and slots 3 to 5 may each be a string or nil. For
                // example, `view:addEffectCollection(7, "n", "e", nil)` passes with a count of 5.
                if(gen_param_count == 5&& LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER&& (LuaAPI.lua_isnil(L, 3) || LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TSTRING)&& (LuaAPI.lua_isnil(L, 4) || LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TSTRING)&& (LuaAPI.lua_isnil(L, 5) || LuaAPI.lua_type(L, 5) == LuaTypes.LUA_TSTRING)) 
                {
                    int _id = LuaAPI.xlua_tointeger(L, 2);
                    string _name = LuaAPI.lua_tostring(L, 3);
                    string _nameEn = LuaAPI.lua_tostring(L, 4);
                    string _source = LuaAPI.lua_tostring(L, 5);
                    
                    // The arguments pass in slot order: id, name, nameEn, source.
                    gen_to_be_invoked.addEffectCollection( _id, _name, _nameEn, _source );
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to CollectionUIScrollView.addEffectCollection!");
        }
        
		static LuaDLL.lua_CSFunction Lua_addFishCollection = new LuaDLL.lua_CSFunction(_m_addFishCollection);

		
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_addFishCollection(System.IntPtr L)
        {
			
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                CollectionUIScrollView gen_to_be_invoked = (CollectionUIScrollView)translator.FastGetCSObj(L, 1);
            
                // Two values mean the FishCollection overload. Ten values mean the target plus
                // nine fields.
                int gen_param_count = LuaAPI.lua_gettop(L);
                
                if(gen_param_count == 2&& translator.Assignable<FishCollection>(L, 2)) 
                {
                    FishCollection _cItem = (FishCollection)translator.GetObject(L, 2, typeof(FishCollection));
                    
                    gen_to_be_invoked.addFishCollection( _cItem );
                    
                    return 0;
                }
                // Numbers are required at slots 2, 7, 9 and 10, and string-or-nil is required at
                // slots 3 to 6 and 8. Passing a string at slot 7, where tier belongs, fails the
                // whole check and ends in the invalid-arguments error.
                if(gen_param_count == 10&& LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER&& (LuaAPI.lua_isnil(L, 3) || LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TSTRING)&& (LuaAPI.lua_isnil(L, 4) || LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TSTRING)&& (LuaAPI.lua_isnil(L, 5) || LuaAPI.lua_type(L, 5) == LuaTypes.LUA_TSTRING)&& (LuaAPI.lua_isnil(L, 6) || LuaAPI.lua_type(L, 6) == LuaTypes.LUA_TSTRING)&& LuaAPI.lua_type(L, 7) == LuaTypes.LUA_TNUMBER&& (LuaAPI.lua_isnil(L, 8) || LuaAPI.lua_type(L, 8) == LuaTypes.LUA_TSTRING)&& LuaAPI.lua_type(L, 9) == LuaTypes.LUA_TNUMBER&& LuaAPI.lua_type(L, 10) == LuaTypes.LUA_TNUMBER) 
                {
                    int _id = LuaAPI.xlua_tointeger(L, 2);
                    string _skinName = LuaAPI.lua_tostring(L, 3);
                    string _name = LuaAPI.lua_tostring(L, 4);
                    string _nameEn = LuaAPI.lua_tostring(L, 5);
                    string _star = LuaAPI.lua_tostring(L, 6);
                    int _tier = LuaAPI.xlua_tointeger(L, 7);
                    string _icon = LuaAPI.lua_tostring(L, 8);
                    int _level = LuaAPI.xlua_tointeger(L, 9);
                    // Slot 10 is read as an int and passed last as `_wenhaoId`.
                    int _wenhaoId = LuaAPI.xlua_tointeger(L, 10);
                    
                    // The nine values pass in slot order, from id at slot 2 to the last int at
                    // slot 10.
                    gen_to_be_invoked.addFishCollection( _id, _skinName, _name, _nameEn, _star, _tier, _icon, _level, _wenhaoId );
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to CollectionUIScrollView.addFishCollection!");
        }
        
		static LuaDLL.lua_CSFunction Lua_addCourseCollection = new LuaDLL.lua_CSFunction(_m_addCourseCollection);

		
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_addCourseCollection(System.IntPtr L)
        {
			
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                CollectionUIScrollView gen_to_be_invoked = (CollectionUIScrollView)translator.FastGetCSObj(L, 1);
            
                int gen_param_count = LuaAPI.lua_gettop(L);
                
                // A CourseCollectionItem in slot 2 with a count of 2 takes this branch before the
                // field form is checked.
                if(gen_param_count == 2&& translator.Assignable<CourseCollectionItem>(L, 2)) 
                {
                    CourseCollectionItem _cItem = (CourseCollectionItem)translator.GetObject(L, 2, typeof(CourseCollectionItem));
                    
                    gen_to_be_invoked.addCourseCollection( _cItem );
                    
                    return 0;
                }
                // Unlike the other add wrappers, the strings come first here, at slots 2 and 3.
                // Slots 4 and 5 must be numbers, and slot 6 must be an actual Lua boolean. Passing
                // nil or 1 at slot 6 fails the check.
                if(gen_param_count == 6&& (LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING)&& (LuaAPI.lua_isnil(L, 3) || LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TSTRING)&& LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TNUMBER&& LuaAPI.lua_type(L, 5) == LuaTypes.LUA_TNUMBER&& LuaAPI.lua_type(L, 6) == LuaTypes.LUA_TBOOLEAN) 
                {
                    string _nameCh = LuaAPI.lua_tostring(L, 2);
                    string _nameEn = LuaAPI.lua_tostring(L, 3);
                    int _level = LuaAPI.xlua_tointeger(L, 4);
                    int _group = LuaAPI.xlua_tointeger(L, 5);
                    // lua_toboolean follows Lua truthiness, but the check above already limits
                    // slot 6 to true or false.
                    bool _open = LuaAPI.lua_toboolean(L, 6);
                    
                    gen_to_be_invoked.addCourseCollection( _nameCh, _nameEn, _level, _group, _open );
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to CollectionUIScrollView.addCourseCollection!");
        }
        
		static LuaDLL.lua_CSFunction Lua_addalbumCollection = new LuaDLL.lua_CSFunction(_m_addalbumCollection);

		
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_addalbumCollection(System.IntPtr L)
        {
			
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                CollectionUIScrollView gen_to_be_invoked = (CollectionUIScrollView)translator.FastGetCSObj(L, 1);
            
            
                // No count or type check is made: slot 2 is converted straight to
                // AlbumCollectionItem, and any values after it are ignored. A failing conversion
                // surfaces through the catch below.
                AlbumCollectionItem _cItem = (AlbumCollectionItem)translator.GetObject(L, 2, typeof(AlbumCollectionItem));
                    
                gen_to_be_invoked.addalbumCollection( _cItem );
                    
                
                return 0;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
		static LuaDLL.lua_CSFunction Lua_addAlbumCollection = new LuaDLL.lua_CSFunction(_m_addAlbumCollection);

		
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_addAlbumCollection(System.IntPtr L)
        {
			
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                CollectionUIScrollView gen_to_be_invoked = (CollectionUIScrollView)translator.FastGetCSObj(L, 1);
            
            
                // Also unchecked: slot 2 is read as the name and slot 3 as the state. Extra values
                // are ignored, and the function never reaches an invalid-arguments error.
                string _name = LuaAPI.lua_tostring(L, 2);
                int _state = LuaAPI.xlua_tointeger(L, 3);
                
                    // Calls the C# overload that takes a string and an int.
                    gen_to_be_invoked.addAlbumCollection( _name, _state );
                    
                
                return 0;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
		static LuaDLL.lua_CSFunction Lua_finishCollection = new LuaDLL.lua_CSFunction(_m_finishCollection);

		
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_finishCollection(System.IntPtr L)
        {
			
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                CollectionUIScrollView gen_to_be_invoked = (CollectionUIScrollView)translator.FastGetCSObj(L, 1);
                
                    // Takes only the target. The remaining finish wrappers below have the same
                    // shape.
                    gen_to_be_invoked.finishCollection(  );
                    
                    
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		static LuaDLL.lua_CSFunction Lua_finishFishSkip = new LuaDLL.lua_CSFunction(_m_finishFishSkip);

		
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_finishFishSkip(System.IntPtr L)
        {
			
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                CollectionUIScrollView gen_to_be_invoked = (CollectionUIScrollView)translator.FastGetCSObj(L, 1);
                
                    // Nothing is read beyond slot 1 and nothing is pushed back.
                    gen_to_be_invoked.finishFishSkip(  );
                    
                    
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		static LuaDLL.lua_CSFunction Lua_finishCourse = new LuaDLL.lua_CSFunction(_m_finishCourse);

		
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_finishCourse(System.IntPtr L)
        {
			
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                CollectionUIScrollView gen_to_be_invoked = (CollectionUIScrollView)translator.FastGetCSObj(L, 1);
                
                    // Same no-argument call on the target object.
                    gen_to_be_invoked.finishCourse(  );
                    
                    
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		static LuaDLL.lua_CSFunction Lua_finishAlbum = new LuaDLL.lua_CSFunction(_m_finishAlbum);

		
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_finishAlbum(System.IntPtr L)
        {
			
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                CollectionUIScrollView gen_to_be_invoked = (CollectionUIScrollView)translator.FastGetCSObj(L, 1);
                
                    // Same no-argument call on the target object, with no result for Lua.
                    gen_to_be_invoked.finishAlbum(  );
                    
                    
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		
		static LuaDLL.lua_CSFunction Lua_add_xlua_st_ = new LuaDLL.lua_CSFunction(_m_add_xlua_st_);
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_add_xlua_st_(System.IntPtr L)
        {
			
            try {
                
                    // Static and unchecked: the six values are read from slots 1 to 6 in the same
                    // order as the instance addCollection field form, without the target slot.
                    int _id = LuaAPI.xlua_tointeger(L, 1);
                    string _name = LuaAPI.lua_tostring(L, 2);
                    string _nameEn = LuaAPI.lua_tostring(L, 3);
                    string _star = LuaAPI.lua_tostring(L, 4);
                    
                    int _item = LuaAPI.xlua_tointeger(L, 5);
                    
                    string _icon = LuaAPI.lua_tostring(L, 6);
                    
                    // Calls the class-level add. No target object is involved, so it works without
                    // a CollectionUIScrollView instance.
                    CollectionUIScrollView.add( _id, _name, _nameEn, _star, _item, _icon );
                    
                    
                    
                    return 0;
                
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
		
		static LuaDLL.lua_CSFunction Lua_addSkin_xlua_st_ = new LuaDLL.lua_CSFunction(_m_addSkin_xlua_st_);
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_addSkin_xlua_st_(System.IntPtr L)
        {
			
            try {
                
                    // Reads nine values from slots 1 to 9 with no count or type checks. Ints sit
                    // at slots 1, 6, 8 and 9 and strings at the others.
                    int _id = LuaAPI.xlua_tointeger(L, 1);
                    string _name = LuaAPI.lua_tostring(L, 2);
                    string _nameEn = LuaAPI.lua_tostring(L, 3);
                    string _star = LuaAPI.lua_tostring(L, 4);
                    
                    string _source = LuaAPI.lua_tostring(L, 5);
                    
                    int _view = LuaAPI.xlua_tointeger(L, 6);
                    
                    string _icon = LuaAPI.lua_tostring(L, 7);
                    
                    int _named = LuaAPI.xlua_tointeger(L, 8);
                    
                    int _level = LuaAPI.xlua_tointeger(L, 9);
                    
                    // The arguments pass in slot order: id, name, nameEn, star, source, view,
                    // icon, named, level.
                    CollectionUIScrollView.addSkin( _id, _name, _nameEn, _star, _source, _view, _icon, _named, _level );
                    
                    
                    
                    return 0;
                
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
		
		static LuaDLL.lua_CSFunction Lua_addEffect_xlua_st_ = new LuaDLL.lua_CSFunction(_m_addEffect_xlua_st_);
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_addEffect_xlua_st_(System.IntPtr L)
        {
			
            try {
                
                    // Four unchecked values: id at slot 1, then three strings at slots 2 to 4.
                    int _id = LuaAPI.xlua_tointeger(L, 1);
                    string _name = LuaAPI.lua_tostring(L, 2);
                    string _nameEn = LuaAPI.lua_tostring(L, 3);
                    
                    string _source = LuaAPI.lua_tostring(L, 4);
                    
                    CollectionUIScrollView.addEffect( _id, _name, _nameEn, _source );
                    
                    
                    
                    return 0;
                
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
		
		static LuaDLL.lua_CSFunction Lua_addCourse_xlua_st_ = new LuaDLL.lua_CSFunction(_m_addCourse_xlua_st_);
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_addCourse_xlua_st_(System.IntPtr L)
        {
			
            try {
                
                    // Strings come first here as well: nameCh at slot 1 and nameEn at slot 2,
                    // followed by level and group as ints.
                    string _nameCh = LuaAPI.lua_tostring(L, 1);
                    string _nameEn = LuaAPI.lua_tostring(L, 2);
                    
                    int _level = LuaAPI.xlua_tointeger(L, 3);
                    
                    int _group = LuaAPI.xlua_tointeger(L, 4);
                    
                    // This slot is not type-checked, so Lua truthiness applies: nil or false give
                    // false, and any other value, including 0, gives true.
                    bool _open = LuaAPI.lua_toboolean(L, 5);
                    
                    
                    CollectionUIScrollView.addCourse( _nameCh, _nameEn, _level, _group, _open );
                    
                    
                    
                    return 0;
                
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
		
		static LuaDLL.lua_CSFunction Lua_getYeMuName_xlua_st_ = new LuaDLL.lua_CSFunction(_m_getYeMuName_xlua_st_);
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_getYeMuName_xlua_st_(System.IntPtr L)
        {
			
            try {
                
                    // The id is read from slot 1 with no type check.
                    int _id = LuaAPI.xlua_tointeger(L, 1);
                    
                    var gen_ret = CollectionUIScrollView.getYeMuName( _id );
                    // The string result is pushed onto the Lua stack, and returning 1 makes it the
                    // single value Lua receives.
                    LuaAPI.lua_pushstring(L, gen_ret);
                    
                    
                    return 1;
                
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
		
		static LuaDLL.lua_CSFunction Lua_addAlbum_xlua_st_ = new LuaDLL.lua_CSFunction(_m_addAlbum_xlua_st_);
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_addAlbum_xlua_st_(System.IntPtr L)
        {
			
            try {
                
                    // Name from slot 1 and state from slot 2, mirroring the instance
                    // addAlbumCollection without its target slot.
                    string _name = LuaAPI.lua_tostring(L, 1);
                    
                    int _state = LuaAPI.xlua_tointeger(L, 2);
                    
                    CollectionUIScrollView.addAlbum( _name, _state );
                    
                    
                    
                    return 0;
                
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
		
		static LuaDLL.lua_CSFunction Lua_isLuckFishSkip_xlua_st_ = new LuaDLL.lua_CSFunction(_m_isLuckFishSkip_xlua_st_);
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_isLuckFishSkip_xlua_st_(System.IntPtr L)
        {
			
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // The count selects the overload. Three values mean a callback is supplied, and
                // two mean none is.
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                // Slots 1 and 2 must be numbers, and slot 3 must be convertible to System.Action.
                // For example, `CollectionUIScrollView.isLuckFishSkip(4, 1, function() end)` takes
                // this branch.
                if(gen_param_count == 3&&(LuaAPI.lua_type(L, 1) == LuaTypes.LUA_TNUMBER)&&(LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER)&&translator.Assignable<System.Action>(L, 3))
                {
                    int _itemId = LuaAPI.xlua_tointeger(L, 1);
                    int _times = LuaAPI.xlua_tointeger(L, 2);
                    // GetDelegate turns the Lua value in slot 3 into an Action that C# can invoke.
                    System.Action _action = translator.GetDelegate<System.Action>(L, 3);
                    
                    CollectionUIScrollView.isLuckFishSkip( _itemId, _times, _action );
                    
                    
                    
                    return 0;
                }
                // Two numbers without a callback. A call like `isLuckFishSkip(4, 1, 5)` has a
                // count of 3 but fails the Action check, and it matches neither branch.
                if(gen_param_count == 2&&(LuaAPI.lua_type(L, 1) == LuaTypes.LUA_TNUMBER)&&(LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER))
                {
                    int _itemId = LuaAPI.xlua_tointeger(L, 1);
                    int _times = LuaAPI.xlua_tointeger(L, 2);
                    
                    CollectionUIScrollView.isLuckFishSkip( _itemId, _times );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to CollectionUIScrollView.isLuckFishSkip!");
        }
        
		
		static LuaDLL.lua_CSFunction Lua_UnLockFishSkin_xlua_st_ = new LuaDLL.lua_CSFunction(_m_UnLockFishSkin_xlua_st_);
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_UnLockFishSkin_xlua_st_(System.IntPtr L)
        {
			
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                    // Unchecked: slot 1 is converted to FishCollection and slot 2 to an Action. No
                    // count check is made, so extra values are ignored.
                    FishCollection _cItem = (FishCollection)translator.GetObject(L, 1, typeof(FishCollection));
                    System.Action _action = translator.GetDelegate<System.Action>(L, 2);
                    
                    CollectionUIScrollView.UnLockFishSkin( _cItem, _action );
                    
                    
                    
                    return 0;
                
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
		
		static LuaDLL.lua_CSFunction Lua_isCollectionLock_xlua_st_ = new LuaDLL.lua_CSFunction(_m_isCollectionLock_xlua_st_);
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_isCollectionLock_xlua_st_(System.IntPtr L)
        {
			
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                // A number in slot 1 selects the int overload. This test comes first, so a numeric
                // argument never reaches the CollectionItem branch.
                if(gen_param_count == 1&&(LuaAPI.lua_type(L, 1) == LuaTypes.LUA_TNUMBER))
                {
                    int _id = LuaAPI.xlua_tointeger(L, 1);
                    
                    var gen_ret = CollectionUIScrollView.isCollectionLock( _id );
                    // The bool result is pushed as a Lua boolean, and returning 1 gives Lua one
                    // value.
                    LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    
                    return 1;
                }
                // Only a single value that converts to CollectionItem reaches the object overload.
                // A string or table that is not a CollectionItem matches neither branch.
                if(gen_param_count == 1&&translator.Assignable<CollectionItem>(L, 1))
                {
                    CollectionItem _cItem = (CollectionItem)translator.GetObject(L, 1, typeof(CollectionItem));
                    
                    var gen_ret = CollectionUIScrollView.isCollectionLock( _cItem );
                    LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to CollectionUIScrollView.isCollectionLock!");
        }
        
		
		static LuaDLL.lua_CSFunction Lua_isCollectionNew_xlua_st_ = new LuaDLL.lua_CSFunction(_m_isCollectionNew_xlua_st_);
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_isCollectionNew_xlua_st_(System.IntPtr L)
        {
			
            try {
                
                    // One unchecked int from slot 1. The bool result is pushed and returned as one
                    // value.
                    int _cid = LuaAPI.xlua_tointeger(L, 1);
                    
                    var gen_ret = CollectionUIScrollView.isCollectionNew( _cid );
                    LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    
                    return 1;
                
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
		
		static LuaDLL.lua_CSFunction Lua_unCollectionLock_xlua_st_ = new LuaDLL.lua_CSFunction(_m_unCollectionLock_xlua_st_);
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_unCollectionLock_xlua_st_(System.IntPtr L)
        {
			
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                // Both branches need exactly two values with string-or-nil in slot 2. A number in
                // slot 1 selects the id overload, for example `unCollectionLock(12, nil)`.
                if(gen_param_count == 2&&(LuaAPI.lua_type(L, 1) == LuaTypes.LUA_TNUMBER)&&(LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING))
                {
                    int _id = LuaAPI.xlua_tointeger(L, 1);
                    string _sName = LuaAPI.lua_tostring(L, 2);
                    
                    CollectionUIScrollView.unCollectionLock( _id, _sName );
                    
                    
                    
                    return 0;
                }
                // Reached only when slot 1 is not a number and converts to CollectionItem. A
                // single-value call matches neither branch, even if the name is omitted on
                // purpose.
                if(gen_param_count == 2&&translator.Assignable<CollectionItem>(L, 1)&&(LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING))
                {
                    CollectionItem _cItem = (CollectionItem)translator.GetObject(L, 1, typeof(CollectionItem));
                    string _sName = LuaAPI.lua_tostring(L, 2);
                    
                    CollectionUIScrollView.unCollectionLock( _cItem, _sName );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to CollectionUIScrollView.unCollectionLock!");
        }
        
		
		static LuaDLL.lua_CSFunction Lua_isSkipLock_xlua_st_ = new LuaDLL.lua_CSFunction(_m_isSkipLock_xlua_st_);
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_isSkipLock_xlua_st_(System.IntPtr L)
        {
			
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                // Numeric slot 1 goes to the int overload, and a FishCollection goes to the object
                // overload below. This mirrors isCollectionLock.
                if(gen_param_count == 1&&(LuaAPI.lua_type(L, 1) == LuaTypes.LUA_TNUMBER))
                {
                    int _id = LuaAPI.xlua_tointeger(L, 1);
                    
                    var gen_ret = CollectionUIScrollView.isSkipLock( _id );
                    LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    
                    return 1;
                }
                // Checked after the number branch, so it takes only a non-number value that
                // converts to FishCollection.
                if(gen_param_count == 1&&translator.Assignable<FishCollection>(L, 1))
                {
                    FishCollection _cItem = (FishCollection)translator.GetObject(L, 1, typeof(FishCollection));
                    
                    var gen_ret = CollectionUIScrollView.isSkipLock( _cItem );
                    LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to CollectionUIScrollView.isSkipLock!");
        }
        
		
		static LuaDLL.lua_CSFunction Lua_setUsingSkip_xlua_st_ = new LuaDLL.lua_CSFunction(_m_setUsingSkip_xlua_st_);
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_setUsingSkip_xlua_st_(System.IntPtr L)
        {
			
            try {
                
                    // One unchecked int from slot 1. Nothing is returned to Lua.
                    int _id = LuaAPI.xlua_tointeger(L, 1);
                    
                    CollectionUIScrollView.setUsingSkip( _id );
                    
                    
                    
                    return 0;
                
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
		
		static LuaDLL.lua_CSFunction Lua_isUsingSkip_xlua_st_ = new LuaDLL.lua_CSFunction(_m_isUsingSkip_xlua_st_);
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_isUsingSkip_xlua_st_(System.IntPtr L)
        {
			
            try {
                
                    int _id = LuaAPI.xlua_tointeger(L, 1);
                    
                    // Reads the id from slot 1 and pushes the bool result as the single return
                    // value.
                    var gen_ret = CollectionUIScrollView.isUsingSkip( _id );
                    LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    
                    return 1;
                
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
		
		static LuaDLL.lua_CSFunction Lua_showInfo = new LuaDLL.lua_CSFunction(_m_showInfo);

		
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_showInfo(System.IntPtr L)
        {
			
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // An instance method with unchecked arguments: the target is in slot 1, the
                // CollectionItem in slot 2 and the callback in slot 3.
                CollectionUIScrollView gen_to_be_invoked = (CollectionUIScrollView)translator.FastGetCSObj(L, 1);
                    
                    CollectionItem _cItem = (CollectionItem)translator.GetObject(L, 2, typeof(CollectionItem));
                    // The Lua value in slot 3 is turned into an Action that the C# side can invoke
                    // later.
                    System.Action _action = translator.GetDelegate<System.Action>(L, 3);
                    
                    gen_to_be_invoked.showInfo( _cItem, _action );
                    
                    
                    
                    return 0;
                
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
		static LuaDLL.lua_CSFunction Lua_hideInfo = new LuaDLL.lua_CSFunction(_m_hideInfo);

		
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_hideInfo(System.IntPtr L)
        {
			
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                CollectionUIScrollView gen_to_be_invoked = (CollectionUIScrollView)translator.FastGetCSObj(L, 1);
                
                    // Takes only the target and returns no values.
                    gen_to_be_invoked.hideInfo(  );
                    
                    
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		static LuaDLL.lua_CSFunction Lua_showSkinInfo = new LuaDLL.lua_CSFunction(_m_showSkinInfo);

		
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_showSkinInfo(System.IntPtr L)
        {
			
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                CollectionUIScrollView gen_to_be_invoked = (CollectionUIScrollView)translator.FastGetCSObj(L, 1);
                    // Four unchecked arguments after the target: star string at slot 2, SkinItem
                    // at slot 3 and two Unity Sprite objects at slots 4 and 5. Sprites must come
                    // from C# objects already on the Lua side, because GetObject converts them and
                    // does not load them.
                    string _cStar = LuaAPI.lua_tostring(L, 2);
                    SkinItem _cItem = (SkinItem)translator.GetObject(L, 3, typeof(SkinItem));
                    UnityEngine.Sprite _frameBig = (UnityEngine.Sprite)translator.GetObject(L, 4, typeof(UnityEngine.Sprite));
                    UnityEngine.Sprite _frameTitle = (UnityEngine.Sprite)translator.GetObject(L, 5, typeof(UnityEngine.Sprite));
                    
                    gen_to_be_invoked.showSkinInfo( _cStar, _cItem, _frameBig, _frameTitle );
                    
                    
                    
                    return 0;
                
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
		static LuaDLL.lua_CSFunction Lua_setSkinName = new LuaDLL.lua_CSFunction(_m_setSkinName);

		
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_setSkinName(System.IntPtr L)
        {
			
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                CollectionUIScrollView gen_to_be_invoked = (CollectionUIScrollView)translator.FastGetCSObj(L, 1);
                    // Slot 2 is read as a string with no type check and passed straight to
                    // setSkinName.
                    string _skinName = LuaAPI.lua_tostring(L, 2);
                    
                    gen_to_be_invoked.setSkinName( _skinName );
                    
                    
                    
                    return 0;
                
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
		static LuaDLL.lua_CSFunction Lua_setSkinIndex = new LuaDLL.lua_CSFunction(_m_setSkinIndex);

		
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_setSkinIndex(System.IntPtr L)
        {
			
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                CollectionUIScrollView gen_to_be_invoked = (CollectionUIScrollView)translator.FastGetCSObj(L, 1);
                    // Slot 2 is converted to SkinItem without checking its type first. A
                    // conversion failure surfaces through the catch.
                    SkinItem _sItem = (SkinItem)translator.GetObject(L, 2, typeof(SkinItem));
                    
                    gen_to_be_invoked.setSkinIndex( _sItem );
                    
                    
                    
                    return 0;
                
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
		
		static LuaDLL.lua_CSFunction Lua_EqualsLevel_xlua_st_ = new LuaDLL.lua_CSFunction(_m_EqualsLevel_xlua_st_);
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_EqualsLevel_xlua_st_(System.IntPtr L)
        {
			
            try {
                
                    // One unchecked int from slot 1. The bool result goes back as the single Lua
                    // value.
                    int _level = LuaAPI.xlua_tointeger(L, 1);
                    
                    var gen_ret = CollectionUIScrollView.EqualsLevel( _level );
                    LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    
                    return 1;
                
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_sort(System.IntPtr L)
        {
			try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                CollectionUIScrollView gen_to_be_invoked = (CollectionUIScrollView)translator.FastGetCSObj(L, 1);
                // The getter gets the object from slot 1 and pushes the current `sort` Dictionary
                // through the translator. Returning 1 gives Lua that one value.
                translator.Push(L, gen_to_be_invoked.sort);
			} catch(System.Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
            // The return sits after the try, so it runs only when no exception occurred. A failed
            // read leaves through the catch instead.
            return 1;
        }
        
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_sort(System.IntPtr L)
        {
			try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                CollectionUIScrollView gen_to_be_invoked = (CollectionUIScrollView)translator.FastGetCSObj(L, 1);
                // The setter gets the object from slot 1 and the new value from slot 2. The value
                // is converted to Dictionary<int, CollectionItem> and cast. A value of some other
                // type makes the cast throw, and the catch reports it to Lua.
                gen_to_be_invoked.sort = (System.Collections.Generic.Dictionary<int, CollectionItem>)translator.GetObject(L, 2, typeof(System.Collections.Generic.Dictionary<int, CollectionItem>));
            
			} catch(System.Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
            // A setter gives Lua no values, so it returns 0.
            return 0;
        }
    }
}
