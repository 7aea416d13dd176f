/*
 * Runs a Lua-backed UI by calling Lua functions named after the GameObject, such as
 * "LoginPanel.Awake" for an object named LoginPanel. Awake registers a Lua publish/subscribe
 * adapter under that name and OnDestroy removes it. Start caches the Lua Update function so each
 * frame avoids a name lookup. Update also ticks the Lua environment's garbage collection,
 * throttled through a static timestamp.
 */
using DG.Tweening;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using DG.Tweening.Plugins.Options;
using XLua;

/// <summary>
/// Lua界面的基类
/// </summary>
[LuaCallCSharp(GenFlag.No)]
public class LuaBaseUI : BaseUI
{
    /// <summary>
    /// Static, so it is shared by every LuaBaseUI: the environment ticks at most about once per
    /// second in total, not once per open view.
    /// </summary>
    internal static float lastGCTime = 0;
    internal const float GCInterval = 1; //1 second 

    private Action<object> UpAction;

    /// <summary>
    /// Creates the "Lua" subscribe system and registers it under this object's name before calling
    /// the Lua Awake, so the script can publish or subscribe from its first call.
    /// </summary>
    void Awake()
    {
        var tmp = Singleton<AdapterPublicSubscribeSystem>.Instance.Crteate("Lua");
        LuaPublicSubscribeSystem lp = tmp as LuaPublicSubscribeSystem;
        Singleton<AdapterPublicSubscribeSystem>.Instance.Add(name, lp, "Lua");

        LuaManager.Instance.CallFunction(name + ".Awake", gameObject);
    }

    /// <summary>
    /// ViewsProxy is notified that the view opened before the view's own SetUI receives the
    /// parameters.
    /// </summary>
    protected override void SetUI(params object[] uiParams)
    {
        LuaManager.Instance.CallFunction("ViewsProxy.OpenUICallBack", name, uiParams);
        LuaManager.Instance.CallFunction(name + ".SetUI", uiParams);
    }

    void Start()
    {
        LuaManager.Instance.CallFunction(name + ".Start", gameObject);
        // Cached once; if the Lua table defines no Update, UpAction stays null and Update only
        // runs the GC check.
        UpAction = LuaManager.Instance.GetActionScript(name + ".Update");
    }

    private void OnEnable()
    {
        LuaManager.Instance.CallFunction(name + ".OnEnable", gameObject);
    }

    private void OnDisable()
    {
        LuaManager.Instance.CallFunction(name + ".OnDisable", gameObject);
    }

    void Update()
    {
        if (UpAction != null)
        {
            UpAction(gameObject);
        }
        // Example: lastGCTime 2.4 and Time.time 3.5 give 1.1 > 1, so Tick runs and lastGCTime
        // becomes 3.5.
        if (Time.time - lastGCTime > GCInterval)
        {
            LuaManager.Instance.luaEnv.Tick();
            lastGCTime = Time.time;
        }
    }

    void OnDestroy()
    {
        LuaManager.Instance.CallFunction(name + ".OnDestroy", gameObject);
        Singleton<AdapterPublicSubscribeSystem>.Instance.Remove(name, "Lua");
    }
    /// <summary>
    /// Parameterless hooks callable by name through Unity's Invoke or SendMessage; each forwards to
    /// the Lua function of the same name.
    /// </summary>
    void OnInvoke()
    {
        LuaManager.Instance.CallFunction(name + ".OnInvoke", gameObject);
    }
    void OnInvokeRepeating()
    {
        LuaManager.Instance.CallFunction(name + ".OnInvokeRepeating", gameObject);
    }
    void OnCommonOne()
    {
        LuaManager.Instance.CallFunction(name + ".OnCommonOne", gameObject);

    }
    void OnCommonTwo()
    {
        LuaManager.Instance.CallFunction(name + ".OnCommonTwo", gameObject);
    }
}
