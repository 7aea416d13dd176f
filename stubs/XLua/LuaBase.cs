// Stands in for xLua's LuaBase, LuaTable, LuaFunction and DelegateBridgeBase: C# handles on Lua values.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
    public abstract class LuaBase : IDisposable
    {
        protected bool disposed;
        protected int luaReference;
        protected LuaEnv luaEnv;

        protected LuaBase(int reference, LuaEnv luaenv)
        {
            luaReference = reference;
            luaEnv = luaenv;
        }

        ~LuaBase()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public virtual void Dispose(bool disposeManagedResources)
        {
            if (disposed) return;
            disposed = true;
            if (luaEnv.state == null) return;
            if (disposeManagedResources) luaEnv.state.Unref(KeraLua.LuaRegistry.Index, luaReference);
            else lock (luaEnv.refQueue) luaEnv.refQueue.Add(luaReference);
        }

        internal virtual void push(IntPtr L)
        {
            LuaAPI.lua_getref(L, luaReference);
        }

        // Two handles are equal when they hold the same Lua value.
        public override bool Equals(object o)
        {
            LuaBase other = o as LuaBase;
            // Unlike xLua, which returns false when the two handles are of different classes, this
            // stub compares any two handles by their Lua values alone.
            if (other == null || other.luaEnv != luaEnv || luaEnv.state == null) return false;
            KeraLua.Lua s = luaEnv.state;
            push(luaEnv.rawL);
            other.push(luaEnv.rawL);
            bool eq = s.RawEqual(-1, -2);
            s.Pop(2);
            return eq;
        }

        public override int GetHashCode()
        {
            if (luaEnv.state == null) return luaReference;
            push(luaEnv.rawL);
            int h = luaEnv.state.ToPointer(-1).GetHashCode();
            luaEnv.state.Pop(1);
            return h;
        }

        // Calls a Lua helper (table access) with this value first; protected, so a metamethod's error
        // becomes a LuaException.
        internal object CallHelper(int helperRef, Type ret, params object[] args)
        {
            IntPtr L = luaEnv.rawL;
            KeraLua.Lua s = luaEnv.state;
            int oldTop = s.GetTop();
            int errFunc = LuaAPI.load_error_func(L, luaEnv.errorFuncRef);
            LuaAPI.lua_getref(L, helperRef);
            push(L);
            foreach (object a in args) luaEnv.translator.Push(L, a);
            if (LuaAPI.lua_pcall(L, args.Length + 1, 1, errFunc) != 0) luaEnv.ThrowExceptionFromError(oldTop);
            object r = ret == null ? null : luaEnv.translator.GetObject(L, -1, ret);
            s.SetTop(oldTop);
            return r;
        }
    }

    public class LuaTable : LuaBase
    {
        public LuaTable(int reference, LuaEnv luaenv) : base(reference, luaenv) { }

        public T Get<T>(string key) => Get<string, T>(key);

        public TValue Get<TKey, TValue>(TKey key)
        {
            object o = CallHelper(luaEnv.getRef, typeof(TValue), key);
            return o == null ? default(TValue) : (TValue)o;
        }

        public void Set<TKey, TValue>(TKey key, TValue value) => CallHelper(luaEnv.setRef, null, key, value);

        public T GetInPath<T>(string path)
        {
            object o = CallHelper(luaEnv.getPathRef, typeof(T), path);
            return o == null ? default(T) : (T)o;
        }

        public void SetInPath<T>(string path, T val) => CallHelper(luaEnv.setPathRef, null, path, val);

        public bool ContainsKey<TKey>(TKey key)
        {
            KeraLua.Lua s = luaEnv.state;
            push(luaEnv.rawL);
            luaEnv.translator.Push(luaEnv.rawL, key);
            // This is a raw lookup that skips the table's __index metamethod. xLua's ContainsKey
            // uses a protected table access that honours metamethods.
            bool has = s.RawGet(-2) != KeraLua.LuaType.Nil;
            s.Pop(2);
            return has;
        }

        public int Length
        {
            get
            {
                push(luaEnv.rawL);
                int n = (int)luaEnv.state.RawLen(-1);
                luaEnv.state.Pop(1);
                return n;
            }
        }

        public void SetMetaTable(LuaTable metaTable)
        {
            push(luaEnv.rawL);
            metaTable.push(luaEnv.rawL);
            luaEnv.state.SetMetaTable(-2);
            luaEnv.state.Pop(1);
        }

        public override string ToString() => "table :" + luaReference;
    }

    public class LuaFunction : LuaBase
    {
        public LuaFunction(int reference, LuaEnv luaenv) : base(reference, luaenv) { }

        public object[] Call(params object[] args)
        {
            IntPtr L = luaEnv.rawL;
            int oldTop = LuaAPI.lua_gettop(L);
            int errFunc = LuaAPI.load_error_func(L, luaEnv.errorFuncRef);
            push(L);
            if (args != null) foreach (object a in args) luaEnv.translator.Push(L, a);
            if (LuaAPI.lua_pcall(L, args == null ? 0 : args.Length, LuaAPI.LUA_MULTRET, errFunc) != 0)
                luaEnv.ThrowExceptionFromError(oldTop);
            object[] ret = luaEnv.translator.PopValues(L, errFunc);
            LuaAPI.lua_settop(L, oldTop);
            return ret;
        }

        public T Cast<T>()
        {
            // xLua's Cast throws InvalidOperationException when T is not a delegate type, but this
            // stub has no such check.
            push(luaEnv.rawL);
            object d = luaEnv.translator.GetObject(luaEnv.rawL, -1, typeof(T));
            LuaAPI.lua_pop(luaEnv.rawL, 1);
            return (T)d;
        }

        public override string ToString() => "function :" + luaReference;
    }

    public abstract class DelegateBridgeBase : LuaBase
    {
        public int errorFuncRef;

        public DelegateBridgeBase(int reference, LuaEnv luaenv) : base(reference, luaenv)
        {
            errorFuncRef = luaenv.errorFuncRef;
        }

        // The generated DelegateBridge answers the delegate types it was generated for.
        public virtual Delegate GetDelegateByType(Type type) => null;
    }

    // Any other delegate type: a compiled lambda of the delegate's signature calls the Lua function;
    // the function's results give the return value and then the out/ref parameters.
    class GenericDelegateBridge : DelegateBridgeBase
    {
        static readonly MethodInfo invokeMethod = typeof(GenericDelegateBridge).GetMethod(nameof(Invoke), BindingFlags.Public | BindingFlags.Instance);

        public GenericDelegateBridge(int reference, LuaEnv luaenv) : base(reference, luaenv) { }

        public Delegate Create(Type type)
        {
            MethodInfo sig = type.GetMethod("Invoke");
            ParameterInfo[] ps = sig.GetParameters();
            ParameterExpression[] pe = ps.Select(p => Expression.Parameter(p.ParameterType, p.Name)).ToArray();
            List<Type> outTypes = new List<Type>();
            if (sig.ReturnType != typeof(void)) outTypes.Add(sig.ReturnType);
            List<Expression> ins = new List<Expression>();
            for (int i = 0; i < ps.Length; i++)
            {
                if (ps[i].ParameterType.IsByRef) outTypes.Add(ps[i].ParameterType.GetElementType());
                if (!ps[i].IsOut) ins.Add(Expression.Convert(pe[i], typeof(object)));
            }
            ParameterExpression res = Expression.Variable(typeof(object[]), "res");
            List<Expression> body = new List<Expression>();
            body.Add(Expression.Assign(res, Expression.Call(Expression.Constant(this), invokeMethod,
                Expression.NewArrayInit(typeof(object), ins), Expression.Constant(outTypes.ToArray()))));
            int k = sig.ReturnType != typeof(void) ? 1 : 0;
            for (int i = 0; i < ps.Length; i++)
                if (ps[i].ParameterType.IsByRef)
                    body.Add(Expression.Assign(pe[i], Expression.Convert(Expression.ArrayIndex(res, Expression.Constant(k++)), pe[i].Type)));
            if (sig.ReturnType != typeof(void))
                body.Add(Expression.Convert(Expression.ArrayIndex(res, Expression.Constant(0)), sig.ReturnType));
            else
                body.Add(Expression.Empty());
            return Expression.Lambda(type, Expression.Block(sig.ReturnType, new[] { res }, body), pe).Compile();
        }

        public object[] Invoke(object[] args, Type[] outTypes)
        {
            IntPtr L = luaEnv.rawL;
            ObjectTranslator translator = luaEnv.translator;
            int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
            push(L);
            foreach (object a in args) translator.Push(L, a);
            if (LuaAPI.lua_pcall(L, args.Length, outTypes.Length, errFunc) != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            object[] ret = new object[outTypes.Length];
            for (int i = 0; i < ret.Length; i++) ret[i] = translator.GetObject(L, errFunc + 1 + i, outTypes[i]);
            LuaAPI.lua_settop(L, errFunc - 1);
            return ret;
        }
    }

    public partial class ObjectTranslator
    {
        static readonly Type delegateBridgeType = typeof(LuaEnv).Assembly.GetType("XLua.DelegateBridge");

        // A Lua function as a delegate: through the generated DelegateBridge when it knows the type.
        internal Delegate CreateDelegate(IntPtr L, int idx, Type type)
        {
            KeraLua.Lua s = LuaAPI.S(L);
            s.PushCopy(idx);
            int reference = s.Ref(KeraLua.LuaRegistry.Index);
            if (delegateBridgeType != null)
            {
                DelegateBridgeBase b = (DelegateBridgeBase)Activator.CreateInstance(delegateBridgeType, reference, env);
                Delegate d = b.GetDelegateByType(type);
                if (d != null) return d;
                GC.SuppressFinalize(b);
            }
            GenericDelegateBridge g = new GenericDelegateBridge(reference, env);
            Delegate gd = g.Create(type);
            Remember(gd, g);
            return gd;
        }
    }
}
