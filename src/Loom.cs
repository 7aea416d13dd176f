/*
 * Lets any thread hand work to the Unity main thread. QueueOnMainThread appends to a locked static
 * list, and each Update of the single hidden host moves that batch into a private list under the
 * lock, then runs it outside the lock. Initialize has to run on the main thread before queued
 * actions can execute, since only the host's Update drains the queue.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 主线程调度：其它线程（socket、http）把要在主线程做的事排进队列，由隐藏的宿主对象在 Update 里执行
/// </summary>
public class Loom : MonoBehaviour
{
    private static Loom _current;
    private static readonly List<Action> _actions = new List<Action>();
    private readonly List<Action> _currentActions = new List<Action>();

    /// <summary>
    /// 创建隐藏的宿主对象（已存在则不再创建）
    /// </summary>
    public static void Initialize()
    {
        if (_current == null)
        {
            GameObject go = new GameObject("Loom");
            // HideAndDontSave keeps the host out of the hierarchy and out of saved scenes.
            go.hideFlags = HideFlags.HideAndDontSave;
            DontDestroyOnLoad(go);
            _current = go.AddComponent<Loom>();
        }
    }

    /// <summary>
    /// 在主线程的下一次 Update 里执行 action（任何线程都可调用）
    /// </summary>
    public static void QueueOnMainThread(Action action)
    {
        lock (_actions)
        {
            _actions.Add(action);
        }
    }

    void Update()
    {
        lock (_actions)
        {
            // Copying and clearing inside the lock keeps enqueuing threads blocked only briefly;
            // actions queued while the batch runs wait for the next frame.
            _currentActions.AddRange(_actions);
            _actions.Clear();
        }
        foreach (Action a in _currentActions)
        {
            // 一个任务出错只记日志，不影响后面的任务
            try
            {
                a();
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
        }
        _currentActions.Clear();
    }
}
