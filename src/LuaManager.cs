/*
 * Hosts one xLua environment and runs the game's Lua entry script. The caller first sets the load
 * mode with SetEnumScript and then calls Init. Init asks GameLuaLoader to load the scripts, and
 * GameLuaLoader calls back into LuaAddLoader when it is done. LuaAddLoader registers a file loader
 * and the rapidjson builtin, runs GameMain in a fresh sandbox table and calls GameMain.Start.
 * DoFile replaces the shared scriptEnv, so the call and lookup helpers only see what the most
 * recently run file defined.
 */
using UnityEngine;
using XLua;
using System;
public class LuaManager :MonoBehaviour
{
    /// <summary>
    /// Assigned in Awake, so it stays null until this component has awoken, and a later instance
    /// overwrites it.
    /// </summary>
    public static LuaManager Instance;
    public LuaEnv luaEnv = new LuaEnv();
    /// <summary>
    /// Sandbox table of the last file run by DoFile. The call and lookup helpers dereference it, so
    /// they throw if no file has run yet.
    /// </summary>
    LuaTable scriptEnv;
    //完成标志
    public bool isFinish;
    //脚本加载方式
    EnumScript ScriptLoad;
    void Awake()
    {
        Instance = this;
    }
    /// <summary>
    /// 初始化
    /// </summary>
    public void Init()
    {
        // Both modes take the same path here. The mode only matters later, in LuaAddLoader and
        // DoFile, where it picks the loader delegate. With any other mode, Init does nothing.
        if (ScriptLoad == EnumScript.IphoneLoad)
        {
            // The callback is assigned before loading starts so that completion runs LuaAddLoader.
            GameLuaLoader.Instance.LoadLuaScriptComplete = this.LuaAddLoader;
            GameLuaLoader.Instance.LoadLuaScript();
        }
        else if (ScriptLoad == EnumScript.ABLoad)
        {
            GameLuaLoader.Instance.LoadLuaScriptComplete = this.LuaAddLoader;
            GameLuaLoader.Instance.LoadLuaScript();
        }
    }
    /// <summary>
    /// 添加Lua加载器并启动
    /// </summary>
    public void LuaAddLoader()
    {
        // A failure anywhere in the setup or inside GameMain.Start is caught here. The code then
        // dispatches the login-panel event and leaves isFinish false.
        try
        {
            if (ScriptLoad == EnumScript.IphoneLoad)
            {
                // Registers the loader that Lua's require uses to fetch module bytes through
                // GameLuaLoader.
                luaEnv.AddLoader(LuaLoader);
            }
            else if (ScriptLoad == EnumScript.ABLoad)
            {
                luaEnv.AddLoader(LuaLoader1);
            }
            #region rapidjson
            // Makes rapidjson available to Lua scripts through require.
            luaEnv.AddBuildin("rapidjson", XLua.LuaDLL.Lua.LoadRapidJson);
            //运行lua脚本
            #endregion
            DoFile("GameMain");
            //直接运行lua的start方法
            CallFunction("GameMain.Start");
            //isFinish
            isFinish = true;
        }
        catch (Exception ex)
        {
            //失败时显示登录界面
            Dispatcher.dispatchEvent(EventName.OpenLoginPanel);
            LogUtil.error(ex.ToString() + "lua初始化出错.........");
        }
    }
    /// <summary>
    /// 设置脚本枚举
    /// </summary>
    /// <param name="_script">_script</param>
    public void SetEnumScript(EnumScript _script)
    {
        ScriptLoad = _script;
    }
    /// <summary>
    /// Logs the requested path before reading it through GameLuaLoader.
    /// </summary>
    private byte[] myLoader(ref string filePath)
    {
        Debug.Log(filePath);
        return GameLuaLoader.Instance.ReadFile(filePath);
    }
    /// <summary>
    /// 转为包搜索路径
    /// </summary>
    /// <param name="path">路径</param>
    private string ToPackagePath(string path)
    {
        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        sb.Append(path);
        // 路径替换
        sb.Replace('\\', '/');   //windows ==> linux
        // The code normalises separators and adds a trailing slash before the wildcard. For
        // example, "C:\lua\scripts" becomes "C:/lua/scripts/?", and an empty string becomes "?".
        if (sb.Length > 0 && sb[sb.Length - 1] != '/')
        {
            sb.Append('/');
        }
        sb.Append("?");
        return sb.ToString();
    }
    /// <summary>
    /// 添加搜索路径
    /// </summary>
    /// <param name="fullPath">完整路径</param>
    public void AddSearchPath(string fullPath)
    {
        // Relative paths are rejected with a LuaException before any conversion happens.
        if (!System.IO.Path.IsPathRooted(fullPath))
        {
            throw new LuaException(fullPath + " is not a full path");
        }
        // 转为路径搜索格式
        fullPath = ToPackagePath(fullPath);
        LuaFileUtils.Instance.AddSearchPath(fullPath, false);
    }
    /// <summary>
    /// 执行lua字符串
    /// </summary>
    /// <param name="chunk">代码块</param>
    /// <param name="chunkName">代码块名字</param>
    /// <param name="env">环境</param>
    public void DoSttring(string chunk, string chunkName = "chunk", LuaTable env = null)
    {
        luaEnv.DoString(chunk, chunkName, env);
    }
    //执行lua文件
    /// <summary>
    /// 执行文件
    /// </summary>
    /// <returns>The file.</returns>
    /// <param name="filePath">File path.</param>
    /// <param name="bindClass">Bind class.</param>
    public LuaTable DoFile(string filePath, Type bindClass = null)
    {
        //初始化环境
        scriptEnv = luaEnv.NewTable();
        //设置元表
        LuaTable meta = luaEnv.NewTable();
        // With __index pointing at the global table, the script can read globals, while its
        // top-level assignments stay in scriptEnv.
        meta.Set<string, LuaTable>("__index", luaEnv.Global);
        scriptEnv.SetMetaTable(meta);
        // Only the C# handle is released here; the metatable stays attached to scriptEnv.
        meta.Dispose();
        //绑定类
        if (bindClass != null)
        {
            // Exposes the given Type to the script under the name self.
            scriptEnv.Set<string, Type>("self", bindClass);
        }
        byte[] lua = null;
        //执行lua文件
        if (ScriptLoad == EnumScript.IphoneLoad)
        {
            lua = GameLuaLoader.Instance.ReadFile(filePath);
        }
        else if (ScriptLoad == EnumScript.ABLoad)
        {
            lua = GameLuaLoader.Instance.ReadFile(filePath);
        }
        // If the file could not be read, the method still returns the new empty sandbox and raises
        // no error.
        if (lua != null)
        {
            luaEnv.DoString(lua, filePath, scriptEnv);
        }
        return scriptEnv;
    }
    /// <summary>
    /// 调用函数
    /// </summary>
    /// <param name="funcName">函数名称</param>
    /// <param name="args">arguments.</param>
    public void CallFunction(string funcName, params object[] args)
    {
        // Resolves dotted names such as "GameMain.Start" through scriptEnv, falling back to
        // globals. If the name is missing, the call does nothing.
        Action<object> function = scriptEnv.GetInPath<Action<object>>(funcName);
        if (function != null)
        {
            // The whole args array reaches Lua as a single argument; it is not spread into
            // separate parameters.
            function(args);
        }
    }
    /// <summary>
    /// 调用函数
    /// </summary>
    /// <param name="action">动作</param>
    public void CallFunction(Action<object> action, params object[] args)
    {
        if (action != null)
        {
            action(args);
        }
    }
    /// <summary>
    /// 调用函数（字符串参数）
    /// </summary>
    /// <param name="funcName">功能名</param>
    /// <param name="str">字符串参数</param>
    public void CallFunctionStr(string funcName, string str)
    {
        Action<string> function = scriptEnv.GetInPath<Action<string>>(funcName);
        if (function != null)
        {
            function(str);
        }
    }
    /// <summary>
    /// 获取函数
    /// </summary>
    /// <returns>The action.</returns>
    /// <param name="funcName">功能名（如UILoaingModule.RefreshProcessBar）</param>
    public Action<object> GetActionScript(string funcName)
    {
        Action<object> actionFunction = scriptEnv.GetInPath<Action<object>>(funcName);
        if (actionFunction != null)
        {
            return actionFunction;
        }
        return null;
    }
    /// <summary>
    /// 获取lua变量
    /// </summary>
    /// <typeparam name="T">The 1st type parameter.</typeparam>
    /// <param name="variableName">变量名</param>
    public T GetLuaVariable<T>(string variableName)
    {
        // The dotted path is looked up in scriptEnv, falling back to globals through __index.
        T variable = scriptEnv.GetInPath<T>(variableName);
        return variable;
    }
    /// <summary>
    /// Both loader delegates read the file the same way through GameLuaLoader.
    /// </summary>
    private static byte[] LuaLoader(ref string filepath)
    {
        return GameLuaLoader.Instance.ReadFile(filepath);
    }
    private static byte[] LuaLoader1(ref string filepath)
    {
        return GameLuaLoader.Instance.ReadFile(filepath);
    }
}
