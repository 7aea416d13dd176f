using UnityEngine;

/// <summary>
/// 触摸事件回调(EventTriggerListener.SetEventHandle)
/// </summary>
public delegate void OnTouchEventHandle(GameObject _listener, object _args, params object[] _params);
