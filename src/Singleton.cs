/*
 * Two singleton bases. Singleton<T> creates its instance on first access, and its constructor
 * calls the virtual Init. SingletonMono<T> takes its instance from Awake rather than creating one,
 * and registers a CS and a Lua publish-subscribe system under the type's name. OnDestroy removes
 * both registrations.
 */
using UnityEngine;

/// <summary>
/// 单例抽象类(非Mono单例基类)
/// </summary>
/// <typeparam name="T"></typeparam>
public abstract class Singleton<T> where T : class,new()
{
    private static T _Instance = null;
    public static T Instance
    {
        get
        {
            if (_Instance == null)
                _Instance = new T();
            return _Instance;
        }
    }

    /// <summary>
    /// Init runs from the base constructor, so an override runs before the derived constructor
    /// body.
    /// </summary>
    protected Singleton()
    {
        Init();
    }

    protected virtual void Init()
    { }
}

/// <summary>
/// Mono单例基类
/// </summary>
/// <typeparam name="T"></typeparam>
public class SingletonMono<T> : MonoBehaviour where T : MonoBehaviour
{
    private static T _Instance;
    /// <summary>
    /// Stays null until some component's Awake has run; nothing is created on demand.
    /// </summary>
    public static T Instance
    {
        get
        { 
			return _Instance;
        }
    }

    /// <summary>
    /// cs层发布系统
    /// </summary>
    protected CSPublicSubscribeSystem cSPublicSubscribeSystem = null;

    /// <summary>
    /// lua层发布系统
    /// </summary>
    protected LuaPublicSubscribeSystem luaPublicSubscribeSystem = null;
    

    protected virtual void Awake()
    {
        //强制转换上转型：目的是为了可以同语法使用
        _Instance = (this as T);

        cSPublicSubscribeSystem = Singleton<AdapterPublicSubscribeSystem>.Instance.Crteate("CS") as CSPublicSubscribeSystem;
        luaPublicSubscribeSystem = Singleton<AdapterPublicSubscribeSystem>.Instance.Crteate("Lua") as LuaPublicSubscribeSystem;

        // Both systems are registered under the same key, the full name of T, and told apart by
        // the "CS" or "Lua" tag.
        Singleton<AdapterPublicSubscribeSystem>.Instance.Add(typeof(T).ToString(), cSPublicSubscribeSystem, "CS");
        Singleton<AdapterPublicSubscribeSystem>.Instance.Add(typeof(T).ToString(), luaPublicSubscribeSystem, "Lua");
    }

    protected virtual void OnDestroy()
    {
        Singleton<AdapterPublicSubscribeSystem>.Instance.Remove(typeof(T).ToString(), "CS");
        Singleton<AdapterPublicSubscribeSystem>.Instance.Remove(typeof(T).ToString(), "Lua");
        // Only the current instance clears the field, so destroying an older duplicate does not
        // erase a newer one.
        if (_Instance == this)
            _Instance = null;
    }
}
