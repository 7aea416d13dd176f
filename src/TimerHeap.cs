/*
 * Runs callbacks after a delay in milliseconds measured with realtimeSinceStartup, repeating every
 * interval when the interval is positive. AddTimer creates the hidden, persistent driver object on
 * first use. The driver's Update collects due timers under the lock, sorts them by due time and
 * then by id, and runs each callback outside the lock, so callbacks may add or delete timers.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 定时器：AddTimer(开始毫秒, 间隔毫秒, 回调) 返回定时器 id，间隔为 0 只执行一次；
/// 第一次添加时创建隐藏的宿主对象，在主线程的 Update 里驱动
/// </summary>
public class TimerHeap : MonoBehaviour
{
    private class Timer
    {
        public uint id;
        public double due;
        public int interval;
        public Action callback;
    }

    private static TimerHeap _driver;
    private static uint _nextId = 0;
    private static readonly Dictionary<uint, Timer> _timers = new Dictionary<uint, Timer>();

    private static double Now
    {
        get { return Time.realtimeSinceStartup * 1000.0; }
    }

    public static uint AddTimer(uint start, int interval, Action handler)
    {
        lock (_timers)
        {
            if (_driver == null)
            {
                GameObject go = new GameObject("TimerHeap");
                go.hideFlags = HideFlags.HideAndDontSave;
                DontDestroyOnLoad(go);
                _driver = go.AddComponent<TimerHeap>();
            }
            _nextId++;
            _timers[_nextId] = new Timer { id = _nextId, due = Now + start, interval = interval, callback = handler };
            return _nextId;
        }
    }

    /// <summary>
    /// 删除定时器，不存在的 id 忽略
    /// </summary>
    public static void DelTimer(uint id)
    {
        lock (_timers)
        {
            _timers.Remove(id);
        }
    }

    void Update()
    {
        double now = Now;
        List<Timer> due = new List<Timer>();
        lock (_timers)
        {
            foreach (Timer t in _timers.Values)
            {
                if (t.due <= now)
                    due.Add(t);
            }
        }
        due.Sort((a, b) => a.due != b.due ? a.due.CompareTo(b.due) : a.id.CompareTo(b.id));
        foreach (Timer t in due)
        {
            lock (_timers)
            {
                // 前面的回调可能已经删掉了它
                if (!_timers.ContainsKey(t.id))
                    continue;
                if (t.interval > 0)
                    t.due += t.interval;
                else
                    _timers.Remove(t.id);
            }
            t.callback();
        }
    }
}
