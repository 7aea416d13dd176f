/*
 * Keeps a list of Clocker timers that this MonoBehaviour singleton advances from Unity's Update
 * each frame, removing any whose IsRetain is false after its tick. Timers are found by string
 * keyword with a linear scan, and anonymous timers get keywords from an incrementing counter.
 * Cancel, Pause, Continue, ResetTime and GetRemainTime act on one matching entry, while actual
 * removal happens only in Update.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

/// <summary>
/// Clock管理
/// </summary>
public class TimeClock : SingletonMono<TimeClock>
{
    /// <summary>
    /// Counter for anonymous keywords; it is pre-incremented, so the first anonymous timer is keyed
    /// "1".
    /// </summary>
    private uint _UnnamedTimeClock;

    /// <summary>
    /// 记录开启的计时器
    /// </summary>
    private List<Clocker> _Clockers = new List<Clocker>();

    /// <summary>
    /// 添加一个计时器，时间为0时直接执行回调
    /// </summary>
    /// <param name="second">时间间隔</param>
    /// <param name="endCallback">时间结束时的回调</param>
    public void New(float second, UnityAction endCallback)
    {
        // Exact zero runs the callback synchronously and creates no timer; any other value,
        // negative included, adds one.
        if (second == 0)
        {
            if (endCallback != null)
                endCallback();

            return;
        }

        var clocker = new Clocker((++_UnnamedTimeClock).ToString(), second, endCallback);
        _Clockers.Add(clocker);
    }

    /// <summary>
    /// 添加一个计时器，如果已经存在则不添加
    /// </summary>
    /// <param name="keyword">关键字</param>
    /// <param name="second">时间间隔</param>
    /// <param name="endCallback">时间结束时的回调</param>
    /// <param name="isLoop">是否循环</param>
    /// <param name="loopCallback">循环回调</param>
    /// <param name="totalLoopCount">循环次数总和</param>
    public void New(string keyword, float second, UnityAction endCallback, bool isLoop = false, UnityAction<ulong> loopCallback = null, ulong totalLoopCount = 0)
    {
        // Only a retained entry blocks the add, so a keyword whose timer has finished but not yet
        // been removed by Update can be reused at once.
        int tempCount = _Clockers.Count;
        for (int i = 0; i < tempCount; i++)
        {
            if (keyword == _Clockers[i].Keyword && _Clockers[i].IsRetain == true)
            {
                return;
            }
        }
        var clocker = new Clocker(keyword, second, endCallback, isLoop, loopCallback, totalLoopCount);
        _Clockers.Add(clocker);
    }

	/// <summary>
	/// 取消一个计时器，如果不存在则不进行操作
	/// </summary>
	/// <param name="keyword">关键字</param>
    public bool Cancel(string keyword, bool executeEndCallback = false)
    {
        // Scans from the end so the most recently added match is hit first; the entry stays in the
        // list until Update finds IsRetain false.
        for (int i = _Clockers.Count - 1; i >= 0; i--)
        {
            if (keyword == _Clockers[i].Keyword)
            {
                // End is used when the caller asks for the finish callback to run, Cancel
                // otherwise.
                if (executeEndCallback)
                {
                    _Clockers[i].End();
                }
                else
                {
                    _Clockers[i].Cancel();
                }
                return true;
            }
        }
        return false;
    }

    public bool Contains(string keyword)
    {
        // Matches regardless of IsRetain, so it can report a timer that has finished but awaits
        // removal; CheckClock gives the same answer scanning forward.
        for (int i = _Clockers.Count - 1; i >= 0; i--)
        {
            if (keyword == _Clockers[i].Keyword)
            {
                return true;
            }
        }

        return false;
    }

	/// <summary>
	/// 暂停一个计时器，如果不存在则不进行操作
	/// </summary>
	/// <param name="keyword">关键字</param>
    public void Pause(string keyword)
    {
        int tempCount = _Clockers.Count;
        for (int i = 0; i < tempCount; i++)
        {
            if (keyword == _Clockers[i].Keyword)
            {
                _Clockers[i].Pause();
                return;
            }
        }
    }

	/// <summary>
	/// 继续一个计时器，如果不存在则不进行操作
	/// </summary>
	/// <param name="keyword">关键字</param>
    public void Continue(string keyword)
    {
        int tempCount = _Clockers.Count;
        for (int i = 0; i < tempCount; i++)
        {
            if (keyword == _Clockers[i].Keyword)
            {
                _Clockers[i].Continue();
                return;
            }
        }
    }

	/// <summary>
	/// 重置一个计时器，如果不存在则不进行操作
	/// </summary>
	/// <param name="keyword">关键字</param>
	public void ResetTime(string keyword, float time)
	{
		int tempCount = _Clockers.Count;
		for (int i = 0; i < tempCount; i++)
		{
			if (keyword == _Clockers[i].Keyword)
			{
				// Writes RunningSecond directly; how that value maps to remaining time is decided
				// by Clocker.
				_Clockers[i].RunningSecond = time;
				return;
			}
		}
	}

    public float GetRemainTime(string keyword)
    {
        int tempCount = _Clockers.Count;
        for (int i = 0; i < tempCount; i++)
        {
            if (keyword == _Clockers[i].Keyword)
            {
                return _Clockers[i].RemainTime;
            }
        }

        // An unknown keyword returns 0, the same value as a timer with no time left.
        return 0f;
    }

    void Update()
    {
        // Walking backwards keeps RemoveAt from skipping the next element; timers added by
        // callbacks during this loop land past the start index and are first ticked next frame.
        for (int i = _Clockers.Count - 1; i >= 0; i--)
        {
            _Clockers[i].Update();
            if (!_Clockers[i].IsRetain)
            {
                _Clockers[i] = null;
                _Clockers.RemoveAt(i);
            }
        }
    }

    public bool CheckClock(string keyword)
    {
        int tempCount = _Clockers.Count;
        for (int i = 0; i < tempCount; i++)
        {
            if (keyword == _Clockers[i].Keyword)
            {
                return true;
            }
        }

        return false;
    }
}
