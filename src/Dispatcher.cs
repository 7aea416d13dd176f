/*
 * Keeps a static, process-wide map from event name to listener delegates. addEventListener takes
 * only parameterless Actions and skips duplicates. dispatchEvent<T> hands arg to listeners that
 * are Action<T> and calls plain Action listeners without it.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 全局事件派发：按事件名注册监听，派发时同步调用
/// </summary>
public static class Dispatcher
{
    private static Dictionary<string, List<Delegate>> listeners = new Dictionary<string, List<Delegate>>();

    public static void addEventListener(string eventName, Action listener)
    {
        List<Delegate> list;
        if (!listeners.TryGetValue(eventName, out list))
        {
            list = new List<Delegate>();
            listeners.Add(eventName, list);
        }
        // Delegates compare by method and target, so re-adding the same method on the same object
        // does nothing.
        if (!list.Contains(listener))
        {
            list.Add(listener);
        }
    }

    public static void dispatchEvent(string eventName)
    {
        List<Delegate> list;
        if (!listeners.TryGetValue(eventName, out list))
            return;
        // Iterating a snapshot lets a listener add listeners during dispatch without breaking the
        // loop.
        foreach (Delegate d in list.ToArray())
        {
            Action action = d as Action;
            if (action != null)
                action();
        }
    }

    public static void dispatchEvent<T>(string eventName, T arg)
    {
        List<Delegate> list;
        if (!listeners.TryGetValue(eventName, out list))
            return;
        foreach (Delegate d in list.ToArray())
        {
            if (d is Action<T>)
                ((Action<T>)d)(arg);
            else if (d is Action)
                ((Action)d)();
        }
    }
}
