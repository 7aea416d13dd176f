/*
 * Runs a timed stroke minigame in which slow horizontal drags fill GameSlider while fast ones cost
 * a second. Init supplies the slider and the clock text. OnEnable starts a coroutine that waits
 * for them, then counts curTime down from maxTime once a second until it drops below zero or the
 * slider is full. OnDrag turns each drag step into a speed and calls TouchNormal or TouchQuick,
 * and both publish their results on a Lua subscribe system registered under MyTouchMe in Awake.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class MyTouchMe : MonoBehaviour, IPointerDownHandler, IPointerUpHandler, IDragHandler
{
    private float oldPosition;
    private float offset;
    private long oldTime;
    private float speed;
    private int curTime;
    private int maxTime = 60;
    public Slider GameSlider;
    public Text ClockText;
    PublicSubscribeSystem publicSubscribeSystem;

    void Awake()
    {
        //限制一个引用
        Input.multiTouchEnabled = false;
        publicSubscribeSystem = Singleton<AdapterPublicSubscribeSystem>.Instance.Crteate(LanguageType.Lua);
        Singleton<AdapterPublicSubscribeSystem>.Instance.Add("MyTouchMe", publicSubscribeSystem, LanguageType.Lua);
    }
    void OnDestroy()
    {
        Singleton<AdapterPublicSubscribeSystem>.Instance.Remove("MyTouchMe", LanguageType.Lua);
    }

    void OnEnable()
    {
        StartCoroutine(actionTouch());
    }

    void OnDisable()
    {
        StopAllCoroutines();
    }

    IEnumerator actionTouch()
    {
        // Init may run after OnEnable, so the countdown waits one frame at a time until the clock
        // text is set.
        while (!ClockText)
        {
            yield return null;
        }
        ClockText.text = maxTime.ToString();
        curTime = maxTime;
        (this.publicSubscribeSystem as LuaPublicSubscribeSystem).Publish("MyTouchMe.TouchTimeIn");
        // The current second is shown first, then the loop waits and decrements, so the display
        // runs from 60 down to 0 before the loop ends.
        while (curTime >= 0 && GameSlider.value<1)
        {
            UpdateTouchValue(curTime);
            yield return new WaitForSeconds(1);
            curTime--;
        }
    }

    public void Init(Slider gameSlider, Text clockText)
    {
        GameSlider = gameSlider;
        ClockText = clockText;
    }

    public void OnDrag(PointerEventData eventData)
    {
        //offest偏移量
        offset = Math.Abs(Input.mousePosition.x - oldPosition);
        //当前时间和上一次时间
        long newTime = DateUtil.GetTimeStamp(false);
        // Speed is pixels per timestamp unit times 10. Example: 2 px over 10 units gives 2, a
        // normal touch, and speeds above 3 and below 20 do nothing. A zero time step with any
        // movement makes the float division infinite, which counts as quick.
        float timeOffect = newTime - oldTime;
        //offset偏移除以时间距离
        speed = offset / timeOffect * 10;
        if (speed <= 3)
            TouchNormal();
        if (speed >= 20)
            TouchQuick();
        oldPosition = Input.mousePosition.x;
        oldTime = DateUtil.GetTimeStamp(false);

    }
    //按住滑动画。。。。
    public void OnPointerDown(PointerEventData eventData)
    {
        //初始记录位置
        oldPosition = Input.mousePosition.x;
        oldTime = DateUtil.GetTimeStamp(false);

    }
    public void OnPointerUp(PointerEventData eventData)
    {

    }
    //摸人测试
    //缓慢的值trigger1
    public void TouchNormal()
    {
        //时间到了的情况下
        if (curTime <= 0)
        {
            (this.publicSubscribeSystem as LuaPublicSubscribeSystem).Publish("MyTouchMe.TouchTimeOut");
            return;
        }
        if (GameSlider.value == 1)
        {
            TouchValue();
            return;
        }
        // Growth scales with speed, so one normal step adds at most 3 * 0.003 = 0.009.
        GameSlider.value += speed * 0.003f;
        (this.publicSubscribeSystem as LuaPublicSubscribeSystem).Publish("MyTouchMe.TouchNormal", GameSlider.value,curTime);

    }
    //完成
    public void TouchValue()
    {
        print("成功");
        StopAllCoroutines();
        (this.publicSubscribeSystem as LuaPublicSubscribeSystem).Publish("MyTouchMe.Succeed",curTime);
    }
    public void TouchQuick()
    {
        //触碰的速度要摸头大于时间会变化
        //有一个挂载的脚本对象会与ui进行交流
        if (curTime > 0)
        {
            // Each quick step takes one second off the same countdown that the coroutine also
            // decrements.
            curTime = Mathf.Clamp(curTime - 1, 0, 60);
            ClockText.text = curTime.ToString();
            (this.publicSubscribeSystem as LuaPublicSubscribeSystem).Publish("MyTouchMe.TouchQuick", GameSlider.value ,curTime);
        }

    }

    //time更新时间
    public void UpdateTouchValue(int num)
    {
        ClockText.text = num.ToString();
        if (num <= 0)
        {
            ClockText.text = 0.ToString();
        }
    }
}
