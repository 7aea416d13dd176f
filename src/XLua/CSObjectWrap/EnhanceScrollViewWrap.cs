/*
 * Exposes EnhanceScrollView to Lua through xLua. __Register fills the instance tables that Lua
 * uses when a script calls a method on, reads or assigns a field of an EnhanceScrollView, then
 * fills the class table for construction and the static members. Each entry is a static callback
 * that finds the ObjectTranslator for the Lua state, takes the target object from stack slot 1
 * where one is needed, converts the remaining slots to C# values, performs the call or field
 * access, and pushes any results back. A callback's return value is how many results it leaves for
 * Lua, and any C# exception inside it is caught and reported to Lua as an error.
 */
namespace XLua.CSObjectWrap
{
    using System;
    using LuaAPI = XLua.LuaDLL.Lua;
    
        
    /// <summary>
    /// Holds only static state and static callbacks, and its empty public constructor takes no part
    /// in the binding. Lua can reach the members listed here through a given Lua state only after
    /// __Register has run for that state.
    /// </summary>
    public class EnhanceScrollViewWrap 
    {
        /// <summary>
        /// Cached delegates, one per exposed member. Each is created the first time __Register runs
        /// and reused on every later run, so registering into several Lua states shares one
        /// delegate per callback. The static reference also keeps each delegate reachable for as
        /// long as the class is loaded, which matters because Lua calls them as native callbacks,
        /// as the MonoPInvokeCallback attributes mark.
        /// </summary>
        private static XLua.LuaDLL.lua_CSFunction enableDragFunc;
        private static XLua.LuaDLL.lua_CSFunction lerpTweenToTargetFunc;
        private static XLua.LuaDLL.lua_CSFunction disableLerpTweenFunc;
        private static XLua.LuaDLL.lua_CSFunction updateEnhanceScrollViewFunc;
        private static XLua.LuaDLL.lua_CSFunction setHorizontalTargetItemIndexFunc;
        private static XLua.LuaDLL.lua_CSFunction onBtnRightClickFunc;
        private static XLua.LuaDLL.lua_CSFunction onBtnLeftClickFunc;
        private static XLua.LuaDLL.lua_CSFunction onDragEnhanceViewMoveFunc;
        private static XLua.LuaDLL.lua_CSFunction onDragEnhanceViewEndFunc;
        private static XLua.LuaDLL.lua_CSFunction getFunc;
        private static XLua.LuaDLL.lua_CSFunction getEnhanceItemFunc;
        private static XLua.LuaDLL.lua_CSFunction getInputTypeFunc;
        private static XLua.LuaDLL.lua_CSFunction getScaleCurveFunc;
        private static XLua.LuaDLL.lua_CSFunction getPositionCurveFunc;
        private static XLua.LuaDLL.lua_CSFunction getDepthCurveFunc;
        private static XLua.LuaDLL.lua_CSFunction getStartCenterIndexFunc;
        private static XLua.LuaDLL.lua_CSFunction getCellWidthFunc;
        private static XLua.LuaDLL.lua_CSFunction getYFixedPositionValueFunc;
        private static XLua.LuaDLL.lua_CSFunction getLerpDurationFunc;
        private static XLua.LuaDLL.lua_CSFunction getMCenterIndexFunc;
        private static XLua.LuaDLL.lua_CSFunction getEnableLerpTweenFunc;
        private static XLua.LuaDLL.lua_CSFunction getCurCenterItemFunc;
        private static XLua.LuaDLL.lua_CSFunction getDFactorFunc;
        private static XLua.LuaDLL.lua_CSFunction getCurHorizontalValueFunc;
        private static XLua.LuaDLL.lua_CSFunction getSourceCameraFunc;
        private static XLua.LuaDLL.lua_CSFunction getListEnhanceItemsFunc;
        private static XLua.LuaDLL.lua_CSFunction getItemFunc;
        private static XLua.LuaDLL.lua_CSFunction getFactorFunc;
        private static XLua.LuaDLL.lua_CSFunction setInputTypeFunc;
        private static XLua.LuaDLL.lua_CSFunction setScaleCurveFunc;
        private static XLua.LuaDLL.lua_CSFunction setPositionCurveFunc;
        private static XLua.LuaDLL.lua_CSFunction setDepthCurveFunc;
        private static XLua.LuaDLL.lua_CSFunction setStartCenterIndexFunc;
        private static XLua.LuaDLL.lua_CSFunction setCellWidthFunc;
        private static XLua.LuaDLL.lua_CSFunction setYFixedPositionValueFunc;
        private static XLua.LuaDLL.lua_CSFunction setLerpDurationFunc;
        private static XLua.LuaDLL.lua_CSFunction setMCenterIndexFunc;
        private static XLua.LuaDLL.lua_CSFunction setEnableLerpTweenFunc;
        private static XLua.LuaDLL.lua_CSFunction setCurCenterItemFunc;
        private static XLua.LuaDLL.lua_CSFunction setDFactorFunc;
        private static XLua.LuaDLL.lua_CSFunction setCurHorizontalValueFunc;
        private static XLua.LuaDLL.lua_CSFunction setSourceCameraFunc;
        private static XLua.LuaDLL.lua_CSFunction setListEnhanceItemsFunc;
        private static XLua.LuaDLL.lua_CSFunction setItemFunc;
        private static XLua.LuaDLL.lua_CSFunction setFactorFunc;
        /// <summary>
        /// Constructor callback, handed to BeginClassRegister instead of RegisterFunc, and cached
        /// in the same way as the member callbacks.
        /// </summary>
        private static XLua.LuaDLL.lua_CSFunction createInstanceFunc;
        private static XLua.LuaDLL.lua_CSFunction sortPositionFunc;
        /// <summary>
        /// Static members have their own callbacks: GetInstance can only be read, while
        /// chapterIndex has both a getter and a setter that work on the class rather than on an
        /// instance.
        /// </summary>
        private static XLua.LuaDLL.lua_CSFunction getGetInstanceFunc;
        private static XLua.LuaDLL.lua_CSFunction getChapterIndexFunc;
        private static XLua.LuaDLL.lua_CSFunction setChapterIndexFunc;
        
        public EnhanceScrollViewWrap()
        {
        }
        
        /// <summary>
        /// Registers every binding for one Lua state in two bracketed phases: BeginObjectRegister
        /// through EndObjectRegister fill the tables used for instances, then BeginClassRegister
        /// through EndClassRegister fill the class table. The order matters because each
        /// RegisterFunc call names its target table by a negative index counted from the stack top.
        /// That index is only valid while the matching Begin call's tables sit on top and nothing
        /// else has been pushed, so a call that pushes onto the Lua stack between a Begin and its
        /// End would shift every later index.
        /// </summary>
        public static void __Register(System.IntPtr L)
        {
            // Looked up once here and passed to both phases; each callback looks the translator up
            // again for every call, from its own L.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(EnhanceScrollView);
            // The counts 0, 11, 17 and 17 match the registrations that follow: no metamethods,
            // eleven instance methods at index -3, seventeen getters at -2 and seventeen setters
            // at -1. Adding or removing a registration in this phase changes the matching count.
            Utils.BeginObjectRegister(type, L, translator, 0, 11, 17, 17, -1);
            // Every registration follows one pattern: copy the state, pick the target table by
            // index (-3 here, for methods), give the name Lua will see, create the cached delegate
            // if it does not exist yet, then store it under that name.
            System.IntPtr enableDragL = L;
            int enableDragIdx = -3;
            string enableDragName = "EnableDrag";
            // Null only on the first run of __Register; later runs skip creation and reuse the
            // delegate already stored in the field.
            if (enableDragFunc == null)
            {
                enableDragFunc = new XLua.LuaDLL.lua_CSFunction(_m_EnableDrag);
            }
            
            Utils.RegisterFunc(enableDragL, enableDragIdx, enableDragName, enableDragFunc);
            // LerpTweenToTarget is registered once under one name even though it covers two C#
            // overloads; _m_LerpTweenToTarget chooses between them at call time.
            System.IntPtr lerpTweenToTargetL = L;
            int lerpTweenToTargetIdx = -3;
            string lerpTweenToTargetName = "LerpTweenToTarget";
            if (lerpTweenToTargetFunc == null)
            {
                lerpTweenToTargetFunc = new XLua.LuaDLL.lua_CSFunction(_m_LerpTweenToTarget);
            }
            
            Utils.RegisterFunc(lerpTweenToTargetL, lerpTweenToTargetIdx, lerpTweenToTargetName, lerpTweenToTargetFunc);
            System.IntPtr disableLerpTweenL = L;
            int disableLerpTweenIdx = -3;
            string disableLerpTweenName = "DisableLerpTween";
            if (disableLerpTweenFunc == null)
            {
                disableLerpTweenFunc = new XLua.LuaDLL.lua_CSFunction(_m_DisableLerpTween);
            }
            
            Utils.RegisterFunc(disableLerpTweenL, disableLerpTweenIdx, disableLerpTweenName, disableLerpTweenFunc);
            System.IntPtr updateEnhanceScrollViewL = L;
            int updateEnhanceScrollViewIdx = -3;
            string updateEnhanceScrollViewName = "UpdateEnhanceScrollView";
            if (updateEnhanceScrollViewFunc == null)
            {
                updateEnhanceScrollViewFunc = new XLua.LuaDLL.lua_CSFunction(_m_UpdateEnhanceScrollView);
            }
            
            Utils.RegisterFunc(updateEnhanceScrollViewL, updateEnhanceScrollViewIdx, updateEnhanceScrollViewName, updateEnhanceScrollViewFunc);
            System.IntPtr setHorizontalTargetItemIndexL = L;
            int setHorizontalTargetItemIndexIdx = -3;
            string setHorizontalTargetItemIndexName = "SetHorizontalTargetItemIndex";
            if (setHorizontalTargetItemIndexFunc == null)
            {
                setHorizontalTargetItemIndexFunc = new XLua.LuaDLL.lua_CSFunction(_m_SetHorizontalTargetItemIndex);
            }
            
            Utils.RegisterFunc(setHorizontalTargetItemIndexL, setHorizontalTargetItemIndexIdx, setHorizontalTargetItemIndexName, setHorizontalTargetItemIndexFunc);
            System.IntPtr onBtnRightClickL = L;
            int onBtnRightClickIdx = -3;
            string onBtnRightClickName = "OnBtnRightClick";
            if (onBtnRightClickFunc == null)
            {
                onBtnRightClickFunc = new XLua.LuaDLL.lua_CSFunction(_m_OnBtnRightClick);
            }
            
            Utils.RegisterFunc(onBtnRightClickL, onBtnRightClickIdx, onBtnRightClickName, onBtnRightClickFunc);
            System.IntPtr onBtnLeftClickL = L;
            int onBtnLeftClickIdx = -3;
            string onBtnLeftClickName = "OnBtnLeftClick";
            if (onBtnLeftClickFunc == null)
            {
                onBtnLeftClickFunc = new XLua.LuaDLL.lua_CSFunction(_m_OnBtnLeftClick);
            }
            
            Utils.RegisterFunc(onBtnLeftClickL, onBtnLeftClickIdx, onBtnLeftClickName, onBtnLeftClickFunc);
            System.IntPtr onDragEnhanceViewMoveL = L;
            int onDragEnhanceViewMoveIdx = -3;
            string onDragEnhanceViewMoveName = "OnDragEnhanceViewMove";
            if (onDragEnhanceViewMoveFunc == null)
            {
                onDragEnhanceViewMoveFunc = new XLua.LuaDLL.lua_CSFunction(_m_OnDragEnhanceViewMove);
            }
            
            Utils.RegisterFunc(onDragEnhanceViewMoveL, onDragEnhanceViewMoveIdx, onDragEnhanceViewMoveName, onDragEnhanceViewMoveFunc);
            System.IntPtr onDragEnhanceViewEndL = L;
            int onDragEnhanceViewEndIdx = -3;
            string onDragEnhanceViewEndName = "OnDragEnhanceViewEnd";
            if (onDragEnhanceViewEndFunc == null)
            {
                onDragEnhanceViewEndFunc = new XLua.LuaDLL.lua_CSFunction(_m_OnDragEnhanceViewEnd);
            }
            
            Utils.RegisterFunc(onDragEnhanceViewEndL, onDragEnhanceViewEndIdx, onDragEnhanceViewEndName, onDragEnhanceViewEndFunc);
            // Get is an instance method taking an index; Lua calls it as view:Get(i), and it
            // returns one item.
            System.IntPtr getL = L;
            int getIdx = -3;
            string getName = "Get";
            if (getFunc == null)
            {
                getFunc = new XLua.LuaDLL.lua_CSFunction(_m_Get);
            }
            
            Utils.RegisterFunc(getL, getIdx, getName, getFunc);
            System.IntPtr getEnhanceItemL = L;
            int getEnhanceItemIdx = -3;
            // The Lua name keeps the lower-case spelling of the C# method. Lua table lookups are
            // case-sensitive, so scripts must write getEnhanceItem exactly as registered.
            string getEnhanceItemName = "getEnhanceItem";
            if (getEnhanceItemFunc == null)
            {
                getEnhanceItemFunc = new XLua.LuaDLL.lua_CSFunction(_m_getEnhanceItem);
            }
            
            Utils.RegisterFunc(getEnhanceItemL, getEnhanceItemIdx, getEnhanceItemName, getEnhanceItemFunc);
            System.IntPtr getInputTypeL = L;
            // From here on, index -2 targets the getter table. A Lua read such as view.inputType
            // runs the getter with the object on the stack, and no parentheses are written.
            int getInputTypeIdx = -2;
            string getInputTypeName = "inputType";
            if (getInputTypeFunc == null)
            {
                getInputTypeFunc = new XLua.LuaDLL.lua_CSFunction(_g_get_inputType);
            }
            
            Utils.RegisterFunc(getInputTypeL, getInputTypeIdx, getInputTypeName, getInputTypeFunc);
            System.IntPtr getScaleCurveL = L;
            int getScaleCurveIdx = -2;
            string getScaleCurveName = "scaleCurve";
            if (getScaleCurveFunc == null)
            {
                getScaleCurveFunc = new XLua.LuaDLL.lua_CSFunction(_g_get_scaleCurve);
            }
            
            Utils.RegisterFunc(getScaleCurveL, getScaleCurveIdx, getScaleCurveName, getScaleCurveFunc);
            System.IntPtr getPositionCurveL = L;
            int getPositionCurveIdx = -2;
            string getPositionCurveName = "positionCurve";
            if (getPositionCurveFunc == null)
            {
                getPositionCurveFunc = new XLua.LuaDLL.lua_CSFunction(_g_get_positionCurve);
            }
            
            Utils.RegisterFunc(getPositionCurveL, getPositionCurveIdx, getPositionCurveName, getPositionCurveFunc);
            System.IntPtr getDepthCurveL = L;
            int getDepthCurveIdx = -2;
            string getDepthCurveName = "depthCurve";
            if (getDepthCurveFunc == null)
            {
                getDepthCurveFunc = new XLua.LuaDLL.lua_CSFunction(_g_get_depthCurve);
            }
            
            Utils.RegisterFunc(getDepthCurveL, getDepthCurveIdx, getDepthCurveName, getDepthCurveFunc);
            System.IntPtr getStartCenterIndexL = L;
            int getStartCenterIndexIdx = -2;
            string getStartCenterIndexName = "startCenterIndex";
            if (getStartCenterIndexFunc == null)
            {
                getStartCenterIndexFunc = new XLua.LuaDLL.lua_CSFunction(_g_get_startCenterIndex);
            }
            
            Utils.RegisterFunc(getStartCenterIndexL, getStartCenterIndexIdx, getStartCenterIndexName, getStartCenterIndexFunc);
            System.IntPtr getCellWidthL = L;
            int getCellWidthIdx = -2;
            string getCellWidthName = "cellWidth";
            if (getCellWidthFunc == null)
            {
                getCellWidthFunc = new XLua.LuaDLL.lua_CSFunction(_g_get_cellWidth);
            }
            
            Utils.RegisterFunc(getCellWidthL, getCellWidthIdx, getCellWidthName, getCellWidthFunc);
            System.IntPtr getYFixedPositionValueL = L;
            int getYFixedPositionValueIdx = -2;
            string getYFixedPositionValueName = "yFixedPositionValue";
            if (getYFixedPositionValueFunc == null)
            {
                getYFixedPositionValueFunc = new XLua.LuaDLL.lua_CSFunction(_g_get_yFixedPositionValue);
            }
            
            Utils.RegisterFunc(getYFixedPositionValueL, getYFixedPositionValueIdx, getYFixedPositionValueName, getYFixedPositionValueFunc);
            System.IntPtr getLerpDurationL = L;
            int getLerpDurationIdx = -2;
            string getLerpDurationName = "lerpDuration";
            if (getLerpDurationFunc == null)
            {
                getLerpDurationFunc = new XLua.LuaDLL.lua_CSFunction(_g_get_lerpDuration);
            }
            
            Utils.RegisterFunc(getLerpDurationL, getLerpDurationIdx, getLerpDurationName, getLerpDurationFunc);
            System.IntPtr getMCenterIndexL = L;
            int getMCenterIndexIdx = -2;
            string getMCenterIndexName = "mCenterIndex";
            if (getMCenterIndexFunc == null)
            {
                getMCenterIndexFunc = new XLua.LuaDLL.lua_CSFunction(_g_get_mCenterIndex);
            }
            
            Utils.RegisterFunc(getMCenterIndexL, getMCenterIndexIdx, getMCenterIndexName, getMCenterIndexFunc);
            System.IntPtr getEnableLerpTweenL = L;
            int getEnableLerpTweenIdx = -2;
            string getEnableLerpTweenName = "enableLerpTween";
            if (getEnableLerpTweenFunc == null)
            {
                getEnableLerpTweenFunc = new XLua.LuaDLL.lua_CSFunction(_g_get_enableLerpTween);
            }
            
            Utils.RegisterFunc(getEnableLerpTweenL, getEnableLerpTweenIdx, getEnableLerpTweenName, getEnableLerpTweenFunc);
            System.IntPtr getCurCenterItemL = L;
            int getCurCenterItemIdx = -2;
            string getCurCenterItemName = "curCenterItem";
            if (getCurCenterItemFunc == null)
            {
                getCurCenterItemFunc = new XLua.LuaDLL.lua_CSFunction(_g_get_curCenterItem);
            }
            
            Utils.RegisterFunc(getCurCenterItemL, getCurCenterItemIdx, getCurCenterItemName, getCurCenterItemFunc);
            System.IntPtr getDFactorL = L;
            int getDFactorIdx = -2;
            string getDFactorName = "dFactor";
            if (getDFactorFunc == null)
            {
                getDFactorFunc = new XLua.LuaDLL.lua_CSFunction(_g_get_dFactor);
            }
            
            Utils.RegisterFunc(getDFactorL, getDFactorIdx, getDFactorName, getDFactorFunc);
            System.IntPtr getCurHorizontalValueL = L;
            int getCurHorizontalValueIdx = -2;
            string getCurHorizontalValueName = "curHorizontalValue";
            if (getCurHorizontalValueFunc == null)
            {
                getCurHorizontalValueFunc = new XLua.LuaDLL.lua_CSFunction(_g_get_curHorizontalValue);
            }
            
            Utils.RegisterFunc(getCurHorizontalValueL, getCurHorizontalValueIdx, getCurHorizontalValueName, getCurHorizontalValueFunc);
            System.IntPtr getSourceCameraL = L;
            int getSourceCameraIdx = -2;
            string getSourceCameraName = "sourceCamera";
            if (getSourceCameraFunc == null)
            {
                getSourceCameraFunc = new XLua.LuaDLL.lua_CSFunction(_g_get_sourceCamera);
            }
            
            Utils.RegisterFunc(getSourceCameraL, getSourceCameraIdx, getSourceCameraName, getSourceCameraFunc);
            System.IntPtr getListEnhanceItemsL = L;
            int getListEnhanceItemsIdx = -2;
            string getListEnhanceItemsName = "listEnhanceItems";
            if (getListEnhanceItemsFunc == null)
            {
                getListEnhanceItemsFunc = new XLua.LuaDLL.lua_CSFunction(_g_get_listEnhanceItems);
            }
            
            Utils.RegisterFunc(getListEnhanceItemsL, getListEnhanceItemsIdx, getListEnhanceItemsName, getListEnhanceItemsFunc);
            System.IntPtr getItemL = L;
            int getItemIdx = -2;
            string getItemName = "item";
            if (getItemFunc == null)
            {
                getItemFunc = new XLua.LuaDLL.lua_CSFunction(_g_get_item);
            }
            
            Utils.RegisterFunc(getItemL, getItemIdx, getItemName, getItemFunc);
            System.IntPtr getFactorL = L;
            int getFactorIdx = -2;
            string getFactorName = "factor";
            if (getFactorFunc == null)
            {
                getFactorFunc = new XLua.LuaDLL.lua_CSFunction(_g_get_factor);
            }
            
            Utils.RegisterFunc(getFactorL, getFactorIdx, getFactorName, getFactorFunc);
            System.IntPtr setInputTypeL = L;
            // Index -1 targets the setter table. The getter and the setter share the Lua name
            // inputType without clashing because they live in separate tables, and an assignment
            // view.inputType = v runs this setter with the object and the new value.
            int setInputTypeIdx = -1;
            string setInputTypeName = "inputType";
            if (setInputTypeFunc == null)
            {
                setInputTypeFunc = new XLua.LuaDLL.lua_CSFunction(_s_set_inputType);
            }
            
            Utils.RegisterFunc(setInputTypeL, setInputTypeIdx, setInputTypeName, setInputTypeFunc);
            System.IntPtr setScaleCurveL = L;
            int setScaleCurveIdx = -1;
            string setScaleCurveName = "scaleCurve";
            if (setScaleCurveFunc == null)
            {
                setScaleCurveFunc = new XLua.LuaDLL.lua_CSFunction(_s_set_scaleCurve);
            }
            
            Utils.RegisterFunc(setScaleCurveL, setScaleCurveIdx, setScaleCurveName, setScaleCurveFunc);
            System.IntPtr setPositionCurveL = L;
            int setPositionCurveIdx = -1;
            string setPositionCurveName = "positionCurve";
            if (setPositionCurveFunc == null)
            {
                setPositionCurveFunc = new XLua.LuaDLL.lua_CSFunction(_s_set_positionCurve);
            }
            
            Utils.RegisterFunc(setPositionCurveL, setPositionCurveIdx, setPositionCurveName, setPositionCurveFunc);
            System.IntPtr setDepthCurveL = L;
            int setDepthCurveIdx = -1;
            string setDepthCurveName = "depthCurve";
            if (setDepthCurveFunc == null)
            {
                setDepthCurveFunc = new XLua.LuaDLL.lua_CSFunction(_s_set_depthCurve);
            }
            
            Utils.RegisterFunc(setDepthCurveL, setDepthCurveIdx, setDepthCurveName, setDepthCurveFunc);
            System.IntPtr setStartCenterIndexL = L;
            int setStartCenterIndexIdx = -1;
            string setStartCenterIndexName = "startCenterIndex";
            if (setStartCenterIndexFunc == null)
            {
                setStartCenterIndexFunc = new XLua.LuaDLL.lua_CSFunction(_s_set_startCenterIndex);
            }
            
            Utils.RegisterFunc(setStartCenterIndexL, setStartCenterIndexIdx, setStartCenterIndexName, setStartCenterIndexFunc);
            System.IntPtr setCellWidthL = L;
            int setCellWidthIdx = -1;
            string setCellWidthName = "cellWidth";
            if (setCellWidthFunc == null)
            {
                setCellWidthFunc = new XLua.LuaDLL.lua_CSFunction(_s_set_cellWidth);
            }
            
            Utils.RegisterFunc(setCellWidthL, setCellWidthIdx, setCellWidthName, setCellWidthFunc);
            System.IntPtr setYFixedPositionValueL = L;
            int setYFixedPositionValueIdx = -1;
            string setYFixedPositionValueName = "yFixedPositionValue";
            if (setYFixedPositionValueFunc == null)
            {
                setYFixedPositionValueFunc = new XLua.LuaDLL.lua_CSFunction(_s_set_yFixedPositionValue);
            }
            
            Utils.RegisterFunc(setYFixedPositionValueL, setYFixedPositionValueIdx, setYFixedPositionValueName, setYFixedPositionValueFunc);
            System.IntPtr setLerpDurationL = L;
            int setLerpDurationIdx = -1;
            string setLerpDurationName = "lerpDuration";
            if (setLerpDurationFunc == null)
            {
                setLerpDurationFunc = new XLua.LuaDLL.lua_CSFunction(_s_set_lerpDuration);
            }
            
            Utils.RegisterFunc(setLerpDurationL, setLerpDurationIdx, setLerpDurationName, setLerpDurationFunc);
            System.IntPtr setMCenterIndexL = L;
            int setMCenterIndexIdx = -1;
            string setMCenterIndexName = "mCenterIndex";
            if (setMCenterIndexFunc == null)
            {
                setMCenterIndexFunc = new XLua.LuaDLL.lua_CSFunction(_s_set_mCenterIndex);
            }
            
            Utils.RegisterFunc(setMCenterIndexL, setMCenterIndexIdx, setMCenterIndexName, setMCenterIndexFunc);
            System.IntPtr setEnableLerpTweenL = L;
            int setEnableLerpTweenIdx = -1;
            string setEnableLerpTweenName = "enableLerpTween";
            if (setEnableLerpTweenFunc == null)
            {
                setEnableLerpTweenFunc = new XLua.LuaDLL.lua_CSFunction(_s_set_enableLerpTween);
            }
            
            Utils.RegisterFunc(setEnableLerpTweenL, setEnableLerpTweenIdx, setEnableLerpTweenName, setEnableLerpTweenFunc);
            System.IntPtr setCurCenterItemL = L;
            int setCurCenterItemIdx = -1;
            string setCurCenterItemName = "curCenterItem";
            if (setCurCenterItemFunc == null)
            {
                setCurCenterItemFunc = new XLua.LuaDLL.lua_CSFunction(_s_set_curCenterItem);
            }
            
            Utils.RegisterFunc(setCurCenterItemL, setCurCenterItemIdx, setCurCenterItemName, setCurCenterItemFunc);
            System.IntPtr setDFactorL = L;
            int setDFactorIdx = -1;
            string setDFactorName = "dFactor";
            if (setDFactorFunc == null)
            {
                setDFactorFunc = new XLua.LuaDLL.lua_CSFunction(_s_set_dFactor);
            }
            
            Utils.RegisterFunc(setDFactorL, setDFactorIdx, setDFactorName, setDFactorFunc);
            System.IntPtr setCurHorizontalValueL = L;
            int setCurHorizontalValueIdx = -1;
            string setCurHorizontalValueName = "curHorizontalValue";
            if (setCurHorizontalValueFunc == null)
            {
                setCurHorizontalValueFunc = new XLua.LuaDLL.lua_CSFunction(_s_set_curHorizontalValue);
            }
            
            Utils.RegisterFunc(setCurHorizontalValueL, setCurHorizontalValueIdx, setCurHorizontalValueName, setCurHorizontalValueFunc);
            System.IntPtr setSourceCameraL = L;
            int setSourceCameraIdx = -1;
            string setSourceCameraName = "sourceCamera";
            if (setSourceCameraFunc == null)
            {
                setSourceCameraFunc = new XLua.LuaDLL.lua_CSFunction(_s_set_sourceCamera);
            }
            
            Utils.RegisterFunc(setSourceCameraL, setSourceCameraIdx, setSourceCameraName, setSourceCameraFunc);
            System.IntPtr setListEnhanceItemsL = L;
            int setListEnhanceItemsIdx = -1;
            string setListEnhanceItemsName = "listEnhanceItems";
            if (setListEnhanceItemsFunc == null)
            {
                setListEnhanceItemsFunc = new XLua.LuaDLL.lua_CSFunction(_s_set_listEnhanceItems);
            }
            
            Utils.RegisterFunc(setListEnhanceItemsL, setListEnhanceItemsIdx, setListEnhanceItemsName, setListEnhanceItemsFunc);
            System.IntPtr setItemL = L;
            int setItemIdx = -1;
            string setItemName = "item";
            if (setItemFunc == null)
            {
                setItemFunc = new XLua.LuaDLL.lua_CSFunction(_s_set_item);
            }
            
            Utils.RegisterFunc(setItemL, setItemIdx, setItemName, setItemFunc);
            System.IntPtr setFactorL = L;
            int setFactorIdx = -1;
            string setFactorName = "factor";
            if (setFactorFunc == null)
            {
                setFactorFunc = new XLua.LuaDLL.lua_CSFunction(_s_set_factor);
            }
            
            Utils.RegisterFunc(setFactorL, setFactorIdx, setFactorName, setFactorFunc);
            // Closes the instance phase before the class phase begins; no extra handlers are
            // supplied, only the tables filled above.
            Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

            // Created before BeginClassRegister because that call receives it directly as the
            // constructor callback for the class.
            if (createInstanceFunc == null)
            {
                createInstanceFunc = new XLua.LuaDLL.lua_CSFunction(__CreateInstance);
            }
            
            // The static getter and setter counts, 2 and 1, match the registrations below:
            // GetInstance and chapterIndex as getters, and chapterIndex alone as a setter.
            Utils.BeginClassRegister(type, L, createInstanceFunc, 2, 2, 1);
            System.IntPtr sortPositionL = L;
            // In the class phase, -4 targets the class table itself, so scripts reach SortPosition
            // as EnhanceScrollView.SortPosition(a, b) with no instance involved.
            int sortPositionIdx = -4;
            string sortPositionName = "SortPosition";
            if (sortPositionFunc == null)
            {
                sortPositionFunc = new XLua.LuaDLL.lua_CSFunction(_m_SortPosition_xlua_st_);
            }
            
            Utils.RegisterFunc(sortPositionL, sortPositionIdx, sortPositionName, sortPositionFunc);
            System.IntPtr getGetInstanceL = L;
            int getGetInstanceIdx = -2;
            // GetInstance is registered as a static getter, not as a method. Lua reads
            // EnhanceScrollView.GetInstance without calling it, and _g_get_GetInstance supplies
            // the value.
            string getGetInstanceName = "GetInstance";
            if (getGetInstanceFunc == null)
            {
                getGetInstanceFunc = new XLua.LuaDLL.lua_CSFunction(_g_get_GetInstance);
            }
            
            Utils.RegisterFunc(getGetInstanceL, getGetInstanceIdx, getGetInstanceName, getGetInstanceFunc);
            System.IntPtr getChapterIndexL = L;
            int getChapterIndexIdx = -2;
            string getChapterIndexName = "chapterIndex";
            if (getChapterIndexFunc == null)
            {
                getChapterIndexFunc = new XLua.LuaDLL.lua_CSFunction(_g_get_chapterIndex);
            }
            
            Utils.RegisterFunc(getChapterIndexL, getChapterIndexIdx, getChapterIndexName, getChapterIndexFunc);
            System.IntPtr setChapterIndexL = L;
            // Static setter for chapterIndex. Its callback reads the new value from slot 1 because
            // no instance is on the stack.
            int setChapterIndexIdx = -1;
            string setChapterIndexName = "chapterIndex";
            if (setChapterIndexFunc == null)
            {
                setChapterIndexFunc = new XLua.LuaDLL.lua_CSFunction(_s_set_chapterIndex);
            }
            
            Utils.RegisterFunc(setChapterIndexL, setChapterIndexIdx, setChapterIndexName, setChapterIndexFunc);
            // Closes the class phase, after which the class table, the constructor and the static
            // getters and setters are all in place for this state.
            Utils.EndClassRegister(type, L, translator);
        }
        
        /// <summary>
        /// Constructor callback. It accepts exactly one stack value, the one present when the class
        /// is called with no arguments, so EnhanceScrollView() creates an instance and pushes it as
        /// a single result. Any extra argument, as in EnhanceScrollView(1), makes the top 2, skips
        /// the branch and ends in the invalid-arguments error below.
        /// </summary>
        [XLua.MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(System.IntPtr L)
        {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                if(LuaAPI.lua_gettop(L) == 1)
                {
                    
                    // The parameterless constructor is the only one reachable from Lua through
                    // this binding.
                    EnhanceScrollView gen_ret = new EnhanceScrollView();
                    translator.Push(L, gen_ret);
                    
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                // An exception from the constructor or from Push becomes a Lua error.
                // Concatenating the exception calls its ToString, so the message carries the
                // exception type, text and stack trace.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Reached only when the argument count did not match the single accepted form.
            return LuaAPI.luaL_error(L, "invalid arguments to EnhanceScrollView constructor!");
            
        }
        
        /// <summary>
        /// Binds EnableDrag(bool). The object comes from slot 1, so scripts call it with colon
        /// syntax, view:EnableDrag(true); no argument count or type is checked here.
        /// </summary>
        [XLua.MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_EnableDrag(System.IntPtr L)
        {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // FastGetCSObj reads the C# object behind slot 1. If that slot holds an object of
                // another type, the cast throws InvalidCastException and the catch below reports
                // it to Lua. This step repeats in every instance callback.
                EnhanceScrollView gen_to_be_invoked = (EnhanceScrollView)translator.FastGetCSObj(L, 1);
                
                
                
                {
                    // lua_toboolean follows Lua truth: nil, false or a missing argument give
                    // false, and every other value, including 0 and an empty table, gives true. So
                    // view:EnableDrag(0) passes true.
                    bool _enable = LuaAPI.lua_toboolean(L, 2);
                    
                    // Returns 0 because EnableDrag is void and nothing is pushed for Lua.
                    gen_to_be_invoked.EnableDrag( _enable );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Binds both LerpTweenToTarget overloads and picks one by the number and Lua types of the
        /// stack values, where the count includes the object in slot 1. The checks use lua_type, so
        /// a numeric string such as "2" is not LUA_TNUMBER and fails both branches.
        /// </summary>
        [XLua.MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_LerpTweenToTarget(System.IntPtr L)
        {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                EnhanceScrollView gen_to_be_invoked = (EnhanceScrollView)translator.FastGetCSObj(L, 1);
                
                // Example: view:LerpTweenToTarget(3, 0.5, true) leaves 4 values (object, 3, 0.5,
                // true) and takes the first branch, while view:LerpTweenToTarget(3, 0.5) leaves 3
                // and takes the second.
                int gen_param_count = LuaAPI.lua_gettop(L);
                
                // The counts 4 and 3 exclude each other, so the order of the two branches does not
                // decide the choice. An explicit nil for the flag, view:LerpTweenToTarget(3, 0.5,
                // nil), still counts 4, but slot 4 is LUA_TNIL rather than boolean, so neither
                // branch matches and the call errors.
                if(gen_param_count == 4&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2)&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 3)&& LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 4)) 
                {
                    // Lua numbers arrive as double and are narrowed to float, so any precision
                    // beyond the roughly seven significant digits of a float is lost.
                    float _targetValue = (float)LuaAPI.lua_tonumber(L, 2);
                    float _delaySeconds = (float)LuaAPI.lua_tonumber(L, 3);
                    bool _isRight = LuaAPI.lua_toboolean(L, 4);
                    
                    gen_to_be_invoked.LerpTweenToTarget( _targetValue, _delaySeconds, _isRight );
                    
                    
                    
                    return 0;
                }
                // Form without the boolean flag; only the two numbers are passed on to the
                // two-parameter overload.
                if(gen_param_count == 3&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2)&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 3)) 
                {
                    float _targetValue = (float)LuaAPI.lua_tonumber(L, 2);
                    float _delaySeconds = (float)LuaAPI.lua_tonumber(L, 3);
                    
                    gen_to_be_invoked.LerpTweenToTarget( _targetValue, _delaySeconds );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            // Reached when neither branch matched, for example with a wrong count, a string target
            // or a non-boolean flag.
            return LuaAPI.luaL_error(L, "invalid arguments to EnhanceScrollView.LerpTweenToTarget!");
            
        }
        
        /// <summary>
        /// Binds DisableLerpTween(). Any arguments after the object are ignored, because nothing
        /// past slot 1 is read.
        /// </summary>
        [XLua.MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_DisableLerpTween(System.IntPtr L)
        {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                EnhanceScrollView gen_to_be_invoked = (EnhanceScrollView)translator.FastGetCSObj(L, 1);
                
                
                
                {
                    
                    gen_to_be_invoked.DisableLerpTween(  );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Binds UpdateEnhanceScrollView(float) without a type check. lua_tonumber converts a
        /// numeric string such as "0.016" and yields 0 for nil, a missing argument or any
        /// non-numeric value, so view:UpdateEnhanceScrollView() runs with a delta of 0.
        /// </summary>
        [XLua.MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_UpdateEnhanceScrollView(System.IntPtr L)
        {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                EnhanceScrollView gen_to_be_invoked = (EnhanceScrollView)translator.FastGetCSObj(L, 1);
                
                
                
                {
                    float _deltaTime = (float)LuaAPI.lua_tonumber(L, 2);
                    
                    gen_to_be_invoked.UpdateEnhanceScrollView( _deltaTime );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        
        /// <summary>
        /// Binds the static SortPosition(EnhanceItem, EnhanceItem). With no instance involved, both
        /// operands sit in slots 1 and 2, and the script gets one return value.
        /// </summary>
        [XLua.MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_SortPosition_xlua_st_(System.IntPtr L)
        {
            
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                {
                    // The casts to EnhanceItem throw if a converted value is of some other type;
                    // the catch then reports the failure as a Lua error.
                    EnhanceItem _x = (EnhanceItem)translator.GetObject(L, 1, typeof(EnhanceItem));
                    EnhanceItem _y = (EnhanceItem)translator.GetObject(L, 2, typeof(EnhanceItem));
                    
                        int gen_ret = EnhanceScrollView.SortPosition( _x, _y );
                        // The int result is pushed as a Lua integer, so a script comparing it with
                        // 0, or with negative and positive values, sees the exact value
                        // SortPosition returned.
                        LuaAPI.xlua_pushinteger(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Binds SetHorizontalTargetItemIndex(EnhanceItem), taking the item from slot 2 and
        /// converting it through the translator.
        /// </summary>
        [XLua.MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_SetHorizontalTargetItemIndex(System.IntPtr L)
        {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                EnhanceScrollView gen_to_be_invoked = (EnhanceScrollView)translator.FastGetCSObj(L, 1);
                
                
                
                {
                    EnhanceItem _targetItem = (EnhanceItem)translator.GetObject(L, 2, typeof(EnhanceItem));
                    
                    // Returns nothing to Lua; any effect shows only through the view's own state.
                    gen_to_be_invoked.SetHorizontalTargetItemIndex( _targetItem );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Binds OnBtnRightClick() with no arguments beyond the object and no results.
        /// </summary>
        [XLua.MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_OnBtnRightClick(System.IntPtr L)
        {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                EnhanceScrollView gen_to_be_invoked = (EnhanceScrollView)translator.FastGetCSObj(L, 1);
                
                
                
                {
                    
                    gen_to_be_invoked.OnBtnRightClick(  );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Counterpart of the right-click binding, with the same shape: the object only, nothing
        /// returned.
        /// </summary>
        [XLua.MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_OnBtnLeftClick(System.IntPtr L)
        {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                EnhanceScrollView gen_to_be_invoked = (EnhanceScrollView)translator.FastGetCSObj(L, 1);
                
                
                
                {
                    
                    gen_to_be_invoked.OnBtnLeftClick(  );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Binds OnDragEnhanceViewMove(Vector2).
        /// </summary>
        [XLua.MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_OnDragEnhanceViewMove(System.IntPtr L)
        {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                EnhanceScrollView gen_to_be_invoked = (EnhanceScrollView)translator.FastGetCSObj(L, 1);
                
                
                
                {
                    // translator.Get fills the Vector2 from slot 2 alone. A call written as
                    // view:OnDragEnhanceViewMove(x, y) would convert only x and leave y in slot 3
                    // unread, so the script must pass one value the translator can turn into a
                    // Vector2.
                    UnityEngine.Vector2 _pos;translator.Get(L, 2, out _pos);
                    
                    gen_to_be_invoked.OnDragEnhanceViewMove( _pos );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Binds OnDragEnhanceViewEnd(), the no-argument counterpart of the move binding; like the
        /// others it reads only the object.
        /// </summary>
        [XLua.MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_OnDragEnhanceViewEnd(System.IntPtr L)
        {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                EnhanceScrollView gen_to_be_invoked = (EnhanceScrollView)translator.FastGetCSObj(L, 1);
                
                
                
                {
                    
                    gen_to_be_invoked.OnDragEnhanceViewEnd(  );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Binds Get(int) and returns one value: the EnhanceItem from the C# call, pushed through
        /// the translator.
        /// </summary>
        [XLua.MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_Get(System.IntPtr L)
        {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                EnhanceScrollView gen_to_be_invoked = (EnhanceScrollView)translator.FastGetCSObj(L, 1);
                
                
                
                {
                    // xlua_tointeger reads the index from slot 2 and passes it on unchanged, so
                    // the valid range is whatever Get itself accepts; an index that Get rejects
                    // with an exception becomes a Lua error.
                    int _index = LuaAPI.xlua_tointeger(L, 2);
                    
                        EnhanceItem gen_ret = gen_to_be_invoked.Get( _index );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Binds getEnhanceItem(out EnhanceItem, out EnhanceItem). Lua has no out parameters, so
        /// the script passes only the object and receives both values as two results in declaration
        /// order: local first, last = view:getEnhanceItem().
        /// </summary>
        [XLua.MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_getEnhanceItem(System.IntPtr L)
        {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                EnhanceScrollView gen_to_be_invoked = (EnhanceScrollView)translator.FastGetCSObj(L, 1);
                // C# definite assignment is satisfied because the out call must set both locals
                // before Push reads them.
                EnhanceItem _enhanceFristItem;EnhanceItem _enhanceLastItem;
                
                    gen_to_be_invoked.getEnhanceItem( out _enhanceFristItem, out _enhanceLastItem );
                    // The first out value is pushed first, so it becomes the first of the two Lua
                    // results.
                    translator.Push(L, _enhanceFristItem);
                        
                    translator.Push(L, _enhanceLastItem);
                    
                    
                    
                    // Returning 2 tells Lua to take the top two stack values, which are the two
                    // pushes above, in that order.
                    return 2;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        
        /// <summary>
        /// Static getter that reads EnhanceScrollView.GetInstance and pushes it as one result.
        /// Because it is registered as a getter, merely reading the name runs it, and with no
        /// instance on the stack nothing is taken from slot 1.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_GetInstance(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                translator.Push(L, EnhanceScrollView.GetInstance);
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // The result count is returned after the try block; on an exception the catch returns
            // earlier through luaL_error instead.
            return 1;
        }
        
        /// <summary>
        /// Instance getters from here on share one shape: the object from slot 1, one value pushed,
        /// return 1.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_inputType(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                EnhanceScrollView gen_to_be_invoked = (EnhanceScrollView)translator.FastGetCSObj(L, 1);
                // inputType holds an EnhanceScrollView.InputSystemType value, which is pushed
                // through the translator rather than as a plain number.
                translator.Push(L, gen_to_be_invoked.inputType);
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// The three curve getters each push the AnimationCurve currently stored in the field
        /// through the translator.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_scaleCurve(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                EnhanceScrollView gen_to_be_invoked = (EnhanceScrollView)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.scaleCurve);
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_positionCurve(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                EnhanceScrollView gen_to_be_invoked = (EnhanceScrollView)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.positionCurve);
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_depthCurve(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                EnhanceScrollView gen_to_be_invoked = (EnhanceScrollView)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.depthCurve);
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Int fields are pushed with xlua_pushinteger, float fields with lua_pushnumber, bool
        /// fields with lua_pushboolean, and fields of object types through translator.Push.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_startCenterIndex(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                EnhanceScrollView gen_to_be_invoked = (EnhanceScrollView)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.startCenterIndex);
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// lua_pushnumber widens the float to double, so a cellWidth of 0.1f reaches Lua as about
        /// 0.100000001 rather than exactly 0.1.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_cellWidth(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                EnhanceScrollView gen_to_be_invoked = (EnhanceScrollView)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushnumber(L, gen_to_be_invoked.cellWidth);
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_yFixedPositionValue(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                EnhanceScrollView gen_to_be_invoked = (EnhanceScrollView)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushnumber(L, gen_to_be_invoked.yFixedPositionValue);
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_lerpDuration(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                EnhanceScrollView gen_to_be_invoked = (EnhanceScrollView)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushnumber(L, gen_to_be_invoked.lerpDuration);
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Static getter: chapterIndex belongs to the class, so neither the translator nor an
        /// object lookup is needed, and the value is pushed directly.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_chapterIndex(System.IntPtr L)
        {
            try {
                // One chapterIndex is shared by every EnhanceScrollView instance, so every script
                // that reads it sees the same value.
                LuaAPI.xlua_pushinteger(L, EnhanceScrollView.chapterIndex);
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_mCenterIndex(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                EnhanceScrollView gen_to_be_invoked = (EnhanceScrollView)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.mCenterIndex);
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes a real Lua boolean, so a script can test the result directly or compare it with
        /// true or false.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_enableLerpTween(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                EnhanceScrollView gen_to_be_invoked = (EnhanceScrollView)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.enableLerpTween);
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// curCenterItem is pushed through the translator; the getter pushes whatever the field
        /// holds and computes nothing from other fields.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_curCenterItem(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                EnhanceScrollView gen_to_be_invoked = (EnhanceScrollView)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.curCenterItem);
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_dFactor(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                EnhanceScrollView gen_to_be_invoked = (EnhanceScrollView)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushnumber(L, gen_to_be_invoked.dFactor);
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_curHorizontalValue(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                EnhanceScrollView gen_to_be_invoked = (EnhanceScrollView)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushnumber(L, gen_to_be_invoked.curHorizontalValue);
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_sourceCamera(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                EnhanceScrollView gen_to_be_invoked = (EnhanceScrollView)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.sourceCamera);
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// The List&lt;EnhanceItem&gt; is pushed as one value through the translator; this callback
        /// does not build a Lua table from its elements.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_listEnhanceItems(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                EnhanceScrollView gen_to_be_invoked = (EnhanceScrollView)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.listEnhanceItems);
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_item(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                EnhanceScrollView gen_to_be_invoked = (EnhanceScrollView)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.item);
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_factor(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                EnhanceScrollView gen_to_be_invoked = (EnhanceScrollView)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushnumber(L, gen_to_be_invoked.factor);
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        /// <summary>
        /// Setters mirror the getters: the object in slot 1, the new value in slot 2, and zero
        /// results returned.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_inputType(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                EnhanceScrollView gen_to_be_invoked = (EnhanceScrollView)translator.FastGetCSObj(L, 1);
                // translator.Get converts slot 2 to the nested EnhanceScrollView.InputSystemType
                // enum, so the value must be one the translator can map to that enum type.
                EnhanceScrollView.InputSystemType gen_value;translator.Get(L, 2, out gen_value);
				gen_to_be_invoked.inputType = gen_value;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Curve setters convert slot 2 with GetObject and cast to AnimationCurve. On a value of
        /// another type the cast throws, the catch turns that into a Lua error, and the field keeps
        /// its old value because the assignment is never reached.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_scaleCurve(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                EnhanceScrollView gen_to_be_invoked = (EnhanceScrollView)translator.FastGetCSObj(L, 1);
                UnityEngine.AnimationCurve gen_value = (UnityEngine.AnimationCurve)translator.GetObject(L, 2, typeof(UnityEngine.AnimationCurve));
				gen_to_be_invoked.scaleCurve = gen_value;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_positionCurve(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                EnhanceScrollView gen_to_be_invoked = (EnhanceScrollView)translator.FastGetCSObj(L, 1);
                UnityEngine.AnimationCurve gen_value = (UnityEngine.AnimationCurve)translator.GetObject(L, 2, typeof(UnityEngine.AnimationCurve));
				gen_to_be_invoked.positionCurve = gen_value;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_depthCurve(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                EnhanceScrollView gen_to_be_invoked = (EnhanceScrollView)translator.FastGetCSObj(L, 1);
                UnityEngine.AnimationCurve gen_value = (UnityEngine.AnimationCurve)translator.GetObject(L, 2, typeof(UnityEngine.AnimationCurve));
				gen_to_be_invoked.depthCurve = gen_value;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Reads the new startCenterIndex from slot 2; no range check is made here, so the value is
        /// stored as given.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_startCenterIndex(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                EnhanceScrollView gen_to_be_invoked = (EnhanceScrollView)translator.FastGetCSObj(L, 1);
                int gen_value = LuaAPI.xlua_tointeger(L, 2);
				gen_to_be_invoked.startCenterIndex = gen_value;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Float setters read slot 2 with lua_tonumber and narrow it to float. A non-numeric value
        /// yields 0 and is stored, because nothing checks the Lua type first.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_cellWidth(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                EnhanceScrollView gen_to_be_invoked = (EnhanceScrollView)translator.FastGetCSObj(L, 1);
                float gen_value = (float)LuaAPI.lua_tonumber(L, 2);
				gen_to_be_invoked.cellWidth = gen_value;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_yFixedPositionValue(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                EnhanceScrollView gen_to_be_invoked = (EnhanceScrollView)translator.FastGetCSObj(L, 1);
                float gen_value = (float)LuaAPI.lua_tonumber(L, 2);
				gen_to_be_invoked.yFixedPositionValue = gen_value;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_lerpDuration(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                EnhanceScrollView gen_to_be_invoked = (EnhanceScrollView)translator.FastGetCSObj(L, 1);
                float gen_value = (float)LuaAPI.lua_tonumber(L, 2);
				gen_to_be_invoked.lerpDuration = gen_value;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Static setter: with no instance on the stack, the new value sits in slot 1. For
        /// EnhanceScrollView.chapterIndex = 2, slot 1 holds 2, and because the field is static the
        /// change is seen through every instance.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_chapterIndex(System.IntPtr L)
        {
            try {
                // Neither the translator nor an object is needed here, since only the class field
                // is written.
                int gen_value = LuaAPI.xlua_tointeger(L, 1);
				EnhanceScrollView.chapterIndex = gen_value;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Stores the new mCenterIndex exactly as given; this callback updates no other field of
        /// the view.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_mCenterIndex(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                EnhanceScrollView gen_to_be_invoked = (EnhanceScrollView)translator.FastGetCSObj(L, 1);
                int gen_value = LuaAPI.xlua_tointeger(L, 2);
				gen_to_be_invoked.mCenterIndex = gen_value;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Uses the same truth rule as EnableDrag: assigning nil stores false, and assigning 0
        /// stores true.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_enableLerpTween(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                EnhanceScrollView gen_to_be_invoked = (EnhanceScrollView)translator.FastGetCSObj(L, 1);
                bool gen_value = LuaAPI.lua_toboolean(L, 2);
				gen_to_be_invoked.enableLerpTween = gen_value;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Stores the converted EnhanceItem as given; this callback does not compare it with the
        /// items in listEnhanceItems.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_curCenterItem(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                EnhanceScrollView gen_to_be_invoked = (EnhanceScrollView)translator.FastGetCSObj(L, 1);
                EnhanceItem gen_value = (EnhanceItem)translator.GetObject(L, 2, typeof(EnhanceItem));
				gen_to_be_invoked.curCenterItem = gen_value;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_dFactor(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                EnhanceScrollView gen_to_be_invoked = (EnhanceScrollView)translator.FastGetCSObj(L, 1);
                float gen_value = (float)LuaAPI.lua_tonumber(L, 2);
				gen_to_be_invoked.dFactor = gen_value;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_curHorizontalValue(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                EnhanceScrollView gen_to_be_invoked = (EnhanceScrollView)translator.FastGetCSObj(L, 1);
                float gen_value = (float)LuaAPI.lua_tonumber(L, 2);
				gen_to_be_invoked.curHorizontalValue = gen_value;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// The camera setter follows the same GetObject-and-cast path as the curve setters, with
        /// the same failure behaviour on a value of the wrong type.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_sourceCamera(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                EnhanceScrollView gen_to_be_invoked = (EnhanceScrollView)translator.FastGetCSObj(L, 1);
                UnityEngine.Camera gen_value = (UnityEngine.Camera)translator.GetObject(L, 2, typeof(UnityEngine.Camera));
				gen_to_be_invoked.sourceCamera = gen_value;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Replaces the whole list reference held by the view with the converted
        /// List&lt;EnhanceItem&gt;; the callback does not touch individual items.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_listEnhanceItems(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                EnhanceScrollView gen_to_be_invoked = (EnhanceScrollView)translator.FastGetCSObj(L, 1);
                System.Collections.Generic.List<EnhanceItem> gen_value = (System.Collections.Generic.List<EnhanceItem>)translator.GetObject(L, 2, typeof(System.Collections.Generic.List<EnhanceItem>));
				// The cast throws if slot 2 converts to anything other than List<EnhanceItem>, and
				// the old list then stays in place.
				gen_to_be_invoked.listEnhanceItems = gen_value;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// The item setter takes the same conversion path as the curCenterItem setter and stores
        /// the result unchanged.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_item(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                EnhanceScrollView gen_to_be_invoked = (EnhanceScrollView)translator.FastGetCSObj(L, 1);
                EnhanceItem gen_value = (EnhanceItem)translator.GetObject(L, 2, typeof(EnhanceItem));
				gen_to_be_invoked.item = gen_value;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Last of the float setters. As with the others, narrowing a double that is too large for
        /// a float gives infinity, so factor = 1e39 from Lua stores positive infinity.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_factor(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                EnhanceScrollView gen_to_be_invoked = (EnhanceScrollView)translator.FastGetCSObj(L, 1);
                float gen_value = (float)LuaAPI.lua_tonumber(L, 2);
				gen_to_be_invoked.factor = gen_value;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
    }
}
