// Stands in for xLua's LuaEnv (one Lua state with its loaders, builtins and C# bridge), on KeraLua.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
    public delegate byte[] CustomLoader(ref string filepath);

    public class LuaException : Exception
    {
        public LuaException(string message) : base(message) { }
    }

    public class LuaEnv : IDisposable
    {
        // Lua helpers run inside the state: the C# function wrapper that raises the error marker, the
        // error handler, protected table access, the require searcher and the metatable builders.
        const string Boot = @"
local marker, objindex, objnewindex, clsindex, clsnewindex, csindex, searcher = ...
local error, rawget, rawset, setmetatable, type = error, rawget, rawset, setmetatable, type
local function check(a, ...)
    if a == marker then error((...), 0) end
    return a, ...
end
local function wrap(f) return function(...) return check(f(...)) end end
objindex, objnewindex, clsindex, clsnewindex = wrap(objindex), wrap(objnewindex), wrap(clsindex), wrap(clsnewindex)
csindex, searcher = wrap(csindex), wrap(searcher)
local h = {wrap = wrap}
h.errfunc = function(e)
    if type(e) == 'string' then return debug.traceback(e, 2) end
    return e
end
h.get = function(t, k) return t[k] end
h.set = function(t, k, v) t[k] = v end
h.getpath = function(t, path)
    for part in string.gmatch(path, '[^%.]+') do
        if t == nil then return nil end
        t = t[part]
    end
    return t
end
h.setpath = function(t, path, v)
    local last
    for part in string.gmatch(path, '[^%.]+') do
        if last then t = t[last] end
        last = part
    end
    t[last] = v
end
h.objmeta = function(meta, methods, getters, setters, tid)
    meta.__index = function(o, k)
        local m = methods[k]
        if m ~= nil then return m end
        local g = getters[k]
        if g ~= nil then return g(o) end
        return objindex(tid, methods, getters, o, k)
    end
    meta.__newindex = function(o, k, v)
        local s = setters[k]
        if s ~= nil then s(o, v) return end
        objnewindex(tid, setters, o, k, v)
    end
end
h.clsmeta = function(cls, meta, getters, setters, tid)
    meta.__index = function(t, k)
        local g = getters[k]
        if g ~= nil then return g() end
        return clsindex(tid, t, getters, k)
    end
    meta.__newindex = function(t, k, v)
        local s = setters[k]
        if s ~= nil then s(v) return end
        clsnewindex(tid, setters, k, v)
    end
    setmetatable(cls, meta)
end
local nsmeta = {}
nsmeta.__index = function(t, k)
    if type(k) ~= 'string' then return nil end
    local path = rawget(t, '.fqn')
    local v = csindex(path and (path .. '.' .. k) or k)
    if v == nil then
        v = setmetatable({['.fqn'] = path and (path .. '.' .. k) or k}, nsmeta)
    end
    rawset(t, k, v)
    return v
end
CS = setmetatable({}, nsmeta)
typeof = function(t) return t.UnderlyingSystemType end
table.insert(package.searchers, 2, searcher)
return h
";

        public IntPtr rawL;
        public ObjectTranslator translator;
        public int errorFuncRef;
        internal KeraLua.Lua state;
        internal int wrapRef, getRef, setRef, getPathRef, setPathRef, objMetaRef, clsMetaRef;
        internal readonly List<CustomLoader> customLoaders = new List<CustomLoader>();
        // References released by finalizers, handed back to Lua on the owner's thread.
        internal readonly List<int> refQueue = new List<int>();
        LuaTable global;

        public LuaEnv()
        {
            state = new KeraLua.Lua(true);
            state.Encoding = Encoding.UTF8;
            rawL = state.Handle;
            translator = new ObjectTranslator(this, rawL);
            ObjectTranslatorPool.Instance.Add(rawL, translator);

            if (state.LoadString(Boot, "xlua_boot") != KeraLua.LuaStatus.OK)
                throw new LuaException(state.ToString(-1, false));
            state.PushLightUserData(LuaAPI.ErrorMarker);
            foreach (LuaDLL.lua_CSFunction f in translator.BootFunctions())
                state.PushCFunction(LuaAPI.Native(f));
            state.PushCFunction(LuaAPI.Native(Searcher));
            state.Call(state.GetTop() - 1, 1);
            wrapRef = FieldRef("wrap");
            errorFuncRef = FieldRef("errfunc");
            getRef = FieldRef("get");
            setRef = FieldRef("set");
            getPathRef = FieldRef("getpath");
            setPathRef = FieldRef("setpath");
            objMetaRef = FieldRef("objmeta");
            clsMetaRef = FieldRef("clsmeta");
            state.Pop(1);

            RegisterWrappers();
        }

        int FieldRef(string name)
        {
            state.GetField(-1, name);
            return state.Ref(KeraLua.LuaRegistry.Index);
        }

        // xLua's generated code registers each wrapper from a generated list; here the wrappers that
        // are built into this assembly are found by name.
        void RegisterWrappers()
        {
            foreach (Type t in typeof(LuaEnv).Assembly.GetTypes())
            {
                if (t.Namespace != "XLua.CSObjectWrap" || !t.Name.EndsWith("Wrap")) continue;
                MethodInfo reg = t.GetMethod("__Register", BindingFlags.Public | BindingFlags.Static, null, new[] { typeof(IntPtr) }, null);
                if (reg != null) reg.Invoke(null, new object[] { rawL });
            }
        }

        public LuaTable Global
        {
            get
            {
                if (global == null)
                {
                    state.RawGetInteger(LuaAPI.LUA_REGISTRYINDEX, 2);
                    global = new LuaTable(state.Ref(KeraLua.LuaRegistry.Index), this);
                }
                return global;
            }
        }

        public LuaTable NewTable()
        {
            state.NewTable();
            return new LuaTable(state.Ref(KeraLua.LuaRegistry.Index), this);
        }

        public object[] DoString(byte[] chunk, string chunkName = "chunk", LuaTable env = null)
        {
            Tick();
            int oldTop = state.GetTop();
            int errFunc = LuaAPI.load_error_func(rawL, errorFuncRef);
            int start = chunk.Length >= 3 && chunk[0] == 0xEF && chunk[1] == 0xBB && chunk[2] == 0xBF ? 3 : 0;
            byte[] body = start == 0 ? chunk : chunk.AsSpan(start).ToArray();
            if (state.LoadBuffer(body, chunkName) != KeraLua.LuaStatus.OK)
                ThrowExceptionFromError(oldTop);
            if (env != null)
            {
                env.push(rawL);
                state.SetUpValue(-2, 1);
            }
            if (LuaAPI.lua_pcall(rawL, 0, LuaAPI.LUA_MULTRET, errFunc) != 0)
                ThrowExceptionFromError(oldTop);
            object[] ret = translator.PopValues(rawL, errFunc);
            state.SetTop(oldTop);
            return ret;
        }

        public object[] DoString(string chunk, string chunkName = "chunk", LuaTable env = null)
        {
            return DoString(Encoding.UTF8.GetBytes(chunk), chunkName, env);
        }

        public void AddLoader(CustomLoader loader)
        {
            customLoaders.Add(loader);
        }

        // A builtin module: require(name) calls initer, which pushes the module.
        public void AddBuildin(string name, LuaDLL.lua_CSFunction initer)
        {
            state.GetGlobal("package");
            state.GetField(-1, "preload");
            LuaAPI.PushCSFunction(rawL, initer);
            state.SetField(-2, name);
            state.Pop(2);
        }

        // package.searchers[2]: asks each custom loader for the module's bytes.
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int Searcher(IntPtr L)
        {
            LuaEnv env = ObjectTranslatorPool.Instance.Find(L).env;
            string name = LuaAPI.lua_tostring(L, 1);
            try
            {
                foreach (CustomLoader loader in env.customLoaders)
                {
                    string path = name;
                    byte[] bytes = loader(ref path);
                    if (bytes == null) continue;
                    if (LuaAPI.S(L).LoadBuffer(bytes, "@" + path) != KeraLua.LuaStatus.OK)
                        return LuaAPI.luaL_error(L, "error loading module " + name + " from CustomLoader, " + LuaAPI.lua_tostring(L, -1));
                    LuaAPI.lua_pushstring(L, path);
                    return 2;
                }
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception in CustomLoader: " + e);
            }
            LuaAPI.lua_pushstring(L, "\n\tno such file '" + name + "' in CustomLoaders!");
            return 1;
        }

        public void Tick()
        {
            lock (refQueue)
            {
                foreach (int r in refQueue) state.Unref(KeraLua.LuaRegistry.Index, r);
                refQueue.Clear();
            }
        }

        public void GC()
        {
            state.GarbageCollector(KeraLua.LuaGC.Step, 0);
        }

        public void FullGc()
        {
            state.GarbageCollector(KeraLua.LuaGC.Collect, 0);
        }

        public void ThrowExceptionFromError(int oldTop)
        {
            object err = translator.GetObject(rawL, -1, typeof(object));
            state.SetTop(oldTop);
            Exception ex = err as Exception;
            if (ex != null) throw ex;
            throw new LuaException(err == null ? "unknown exception" : err.ToString());
        }

        public void Dispose()
        {
            // A second Dispose returns here at once; unlike xLua, which throws when C# delegates
            // bound to Lua functions are still alive, this stub makes no such check before closing
            // the state.
            if (state == null) return;
            // Closing runs no C# finalizers: the objects go with the translator.
            translator.DropFinalizers(rawL);
            state.Dispose();
            state = null;
            ObjectTranslatorPool.Instance.Remove(rawL);
            LuaAPI.Forget();
        }
    }
}
