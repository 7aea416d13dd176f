/*
 * A frame-driven timer whose Update its owner must call once per frame: it adds Time.deltaTime
 * until the trigger time is reached, then either ends or fires a loop callback. End runs the end
 * callback and closes the timer, Cancel closes it without the callback, and both clear IsRetain.
 * Pause and Continue only toggle whether Update does anything, so a paused clocker keeps IsRetain
 * and can resume.
 */
using UnityEngine;
using UnityEngine.Events;

public class Clocker
{
    private bool _IsLoop;
    private ulong _NowLoopCount;
    private ulong _TotalLoopCount;
    private float _RunningSecond;
    private float _TriggerSecond;
    private UnityAction _EndCallback;
    private UnityAction<ulong> _LoopCallback;
    private bool _IsRetain = true;
    private string _KeyWord = string.Empty;
    private bool _IsOpen = true;

    public bool IsRetain { get { return _IsRetain; } }//是否保留
    public string Keyword { get { return _KeyWord; } }
    public float RunningSecond { get { return _RunningSecond; } set { _RunningSecond = value; } }  //执行的时间
    public float RemainTime { get { return _TriggerSecond - _RunningSecond; } } //剩余的时间

    /// <param name="keyword">关键字</param>
    /// <param name="second">执行完需要的时间片段</param>
    /// <param name="endCallback">函数回调</param>
    /// <param name="isLoop">是否循环</param>
    /// <param name="loopCallback">循环回调</param>
    /// <param name="totalLoopCount">循环次数</param>
    public Clocker(string keyword, float second, UnityAction endCallback, bool isLoop = false, UnityAction<ulong> loopCallback = null, ulong totalLoopCount = 0)
    {
        _IsLoop = isLoop;
        _TotalLoopCount = totalLoopCount;
        _KeyWord = keyword;
        _TriggerSecond = second;
        _LoopCallback = loopCallback;
        _EndCallback = endCallback;
    }


    public void Update()
    {
        if (!_IsOpen)
            return;
        //如果已运行的秒数小于触发秒数
        if (_RunningSecond < _TriggerSecond)
        {
            //累加帧间隔时间
            _RunningSecond += Time.deltaTime;
        }
        else
        {
            //如果第一次执行结束
            if (_IsLoop)
            {
                if (_LoopCallback == null)
                {
                    LogUtil.error("Loop clocker 'LoopCallBack' function can not be empty!");
                    return;
                }
                //如果总执行次数为0
                if (_TotalLoopCount == 0)
                {
                    // Subtracting the period instead of zeroing keeps the overshoot, so a 1 s
                    // clocker that reaches 1.03 s starts the next period at 0.03 s. In this
                    // unlimited mode _NowLoopCount is never incremented, so every callback
                    // receives 0.
                    _RunningSecond -= _TriggerSecond;
                    _LoopCallback(_NowLoopCount);
                }
                else if (_TotalLoopCount != 0 && _NowLoopCount < _TotalLoopCount - 1)
                {
                    _RunningSecond -= _TriggerSecond;
                    _NowLoopCount += 1;
                    _LoopCallback(_NowLoopCount);
                }
                else
                {
                    End();
                }
            }
            //如果当前不进行循环
            else
            {
                End();
            }
        }
    }


    /// <summary>
    /// 结束
    /// </summary>
    public void End()
    {
        if (_EndCallback != null)
            _EndCallback();
        _IsOpen = false;
        _IsRetain = false;
    }


    public void Cancel()
    {
        _IsOpen = false;
        _IsRetain = false;
    }

    public void Pause()
    {
        _IsOpen = false;
    }

    public void Continue()
    {
        _IsOpen = true;
    }
}
