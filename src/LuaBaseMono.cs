/*
 * Forwards Unity lifecycle messages to public Action fields that Lua fills in, so a Lua script can
 * act as a MonoBehaviour without its own C# class. Each hook is null-checked, so any message whose
 * Action is unassigned does nothing.
 */
using System;
using UnityEngine;
using DG.Tweening;
using XLua;
using SuperScrollView;

/// <summary>
/// Lua组件的基类
/// </summary>
[LuaCallCSharp(GenFlag.No)]
public class LuaBaseMono : MonoBehaviour
{
    public Action AwakeAction;
    public Action StartAction;
    public Action OnEnableAction;
    public Action OnDisableAction;
    public Action UpdateAction;
    public Action OnDestroyAction;

    #region MonoBehaviour
    private void Awake()
    {
        if (AwakeAction != null)
            AwakeAction();
    }

    private void Start()
    {
        if (StartAction != null)
            StartAction();
    }

    private void OnEnable()
    {
        if (OnEnableAction != null)
            OnEnableAction();
    }

    private void OnDisable()
    {
        if (OnDisableAction != null)
            OnDisableAction();
    }

    private void Update()
    {
        if (UpdateAction != null)
            UpdateAction();
    }

    /// <summary>
    /// The destroy hook runs first, and then every delegate is cleared so the component no longer
    /// holds Lua-bound callbacks after destruction.
    /// </summary>
    private void OnDestroy()
    {
        if (OnDestroyAction != null)
            OnDestroyAction();

        AwakeAction = null;
        StartAction = null;
        OnEnableAction = null;
        OnDisableAction = null;
        UpdateAction = null;
        OnDestroyAction = null;
    }
    #endregion
}
