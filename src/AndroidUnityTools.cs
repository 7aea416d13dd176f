/*
 * Polls a Java helper class every 10 seconds, starting 1 second after Awake, and logs the battery
 * level and Wi-Fi signal strength; debug builds also copy a fixed test string to the clipboard.
 */
using UnityEngine;

/// <summary>
/// 安卓软件，获取手机当前的资源信息
/// </summary>
public class AndroidUnityTools : MonoBehaviour
{
    //获取当前的电量
    //获取无线信号强度

    void Awake()

    {

        //间隔1秒后每隔10秒执行一次方法  
        InvokeRepeating("UpdateUI", 1f, 10f);
    }

    void UpdateUI()

    {

        AndroidJavaObject aj = new AndroidJavaObject("com.tencent.tmgp.zthxhaileyichunmajiang.AndroidUnityTools");//类所在包，类名

        int battery = aj.CallStatic<int>("BatteryLevel");

        LogUtil.debug(battery);

        int wifi = aj.CallStatic<int>("GetWIFISignalStrength");

        LogUtil.debug(wifi);


        if (Debug.isDebugBuild)
            aj.CallStatic("copyTextToClipboard", "123123123123123");

    }
}
