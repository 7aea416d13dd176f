/*
 * Bridges a Unity scene to an Android Java plugin object. Awake creates the plugin instance into a
 * static field, and OnEnable then asks it whether the screen has a cutout and stores the answer on
 * the UIManager singleton. Because the field is static, OnScreenAdapation works only after some
 * AndroidManager has run Awake; it passes the cutout flag to the AdaptiveIphone component under
 * Canvas/BlackMask. callback handles the strings "back" and "home", and focus changes are only
 * logged.
 */
using UnityEngine;
using System;

public class AndroidManager : MonoBehaviour     
{
    static AndroidJavaObject neteaseObject;
    static AndroidJavaObject androidObject;
    float i1 = 0;
    float i2 = 0;
    int AnCount = 0;
    public static bool isNotchEnable;

    void Awake()
    {
        androidObject = new AndroidJavaObject("com.netease.ntunisdk.unisdk4UnityPlugin.AndroidPlugin");
    }
    void OnEnable()
    {
       getScreenAdapation();
    }

    /// <summary>
    /// 安卓物理按键监听
    /// </summary>
    /// <param name="order"></param>
    public void callback(string order)
    {
        LogUtil.debug("order::" + order);
        if (order.Equals("back"))
        {
            LogUtil.debug("back");
            // Back presses are counted in pairs: the first stamps i1, and the second stamps i2 and
            // resets the count to 0 in both branches, so a third press starts a new pair.
            AnCount++;
            if (AnCount == 1)
            {
                i1 = Time.time;
				
            }
            if (AnCount == 2)
            {
                i2 = Time.time;
                if (i2 - i1 <= 2)
                {
                    AnCount = 0;
                }
                else
                {
                    AnCount = 0;
                }
               
            }

			
               
        }
        if (order.Equals("home"))
        {
            LogUtil.debug("home");
        }


    }


    public void QuitGame()
    {
            Application.Quit();
        
    }

    /// <summary>
    /// 安卓刘海屏幕分辨率适配
    /// </summary>
    public static void OnScreenAdapation()
    {
        isNotchEnable = androidObject.CallStatic<bool>("hasCutout");
        LogUtil.debug("isNotchEnable:" + isNotchEnable);
        GameObject canvas = GameObject.Find("Canvas");
        GameObject blackMask = DisplayUtil.GetChild(canvas, "BlackMask", true);
        AdaptiveIphone component = blackMask.GetComponent<AdaptiveIphone>();
        component.AndroidScreenAdaptive(isNotchEnable);
    }

    public  void getScreenAdapation()
    {
        Singleton<UIManager>.Instance.isHaveLiuHaiSceen = androidObject.CallStatic<bool>("hasCutout");
        LogUtil.debug("isNotchEnable:" + isNotchEnable);
    }
    private void OnApplicationFocus(bool isFocus)
    {
        if (isFocus == false)
        {
            LogUtil.debug("切出游戏时......................");
        }
        else
        {
            LogUtil.debug("切回游戏时......................");
        }
    }
}
