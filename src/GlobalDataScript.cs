/*
 * Holds process-wide static settings and runs the client's connection watchdogs on TimerHeap
 * callbacks. CheckNetWork2 schedules StartChect. StartChect compares
 * Application.internetReachability with the label kept in curnetStr and reconnects GameSocket when
 * the network returns or switches between carrier and LAN. When the socket drops on an unchanged
 * network, it reports a failure through SocketEventHandle instead. A separate heartbeat timer
 * counts ticks in NoHeartCount until SocketEventHandle.OnHeart is raised, and showLoadUI pairs the
 * loading module with an auto-hide timer. The isHasNerWork flag on SocketEventHandle is shared
 * across these paths and gates the loading UI.
 */
using UnityEngine;
using System.Collections;
using Client.Game;
using System;
using System.Net;
using Client.Message;
using System.Collections.Generic;
using UnityEngine.Networking;
using System.Net.Sockets;
using System;
using cn.sharesdk.unity3d;

public class GlobalDataScript
{
    //全局的定时器id(作用域是主线程中的所有类)
    public static uint g_nNextTimerId = 0;

    public static readonly string Platform = "android";
    //上行授权码（必须）
    public static readonly string GameToken = "";
    //上行授权码（必须）
    public static readonly string PlayerToken = "";
    public static readonly string Country = "cn";

    public static string IOSV = "V2.0.6.1.0001";
    public static string AndroidV = "V2.0.6.2.0001";

    public static string iap = "0";
    public static int shopShow = 1;
    public string MacAddress = string.Empty;

    public static string orderId = string.Empty;
    public static string DeviceId = string.Empty;

    public static string role_name = string.Empty;

    public static string server = string.Empty;

    public static int control = 0;

    #region 数据统计字段
    public static int money_sum = 0;
    #endregion

    private string item_sum;

    public static int logout_time = 0;

    public static uint testHeart = 0;

    /// <summary>
    /// Last network state seen by StartChect; a tick only acts when reachability no longer matches
    /// this label, and resetting it to empty makes the next tick treat the current state as new.
    /// </summary>
    private static string curnetStr = string.Empty;
    /// <summary>
    /// Gates HeartDelayTime: HeartTimerStart sets it and ClearHeartTime clears it, so ticks after a
    /// clear do nothing.
    /// </summary>
    private static bool isSend = true;


    public static void AddMoneySum(int money)
    {
        money_sum += money;
    }

    /// <summary>
    /// Only the first address returned for a fixed host decides the answer; an address family other
    /// than IPv4 or IPv6 also leaves the result false.
    /// </summary>
    public static bool CheckIPV6()
    {
        bool isIPv6 = false;
        //找不到Dns地址会报错
        IPAddress[] ips = Dns.GetHostAddresses("www.baidu.com");
        if (ips[0].AddressFamily == AddressFamily.InterNetworkV6)
        {
            isIPv6 = true;
        }
        else if (ips[0].AddressFamily == AddressFamily.InterNetwork)
        {
            isIPv6 = false;
        }
        return isIPv6;
    }

    /// <summary>
    /// Resolves _ip as a host name or literal and returns the first IPv6 address in the entry as
    /// text; returns empty when there is none or when resolution throws, the exception being only
    /// logged.
    /// </summary>
    public static string ChangeIPV6(string _ip)
    {
        string ipAddr = string.Empty;
        try
        {
            IPHostEntry ipHost = Dns.GetHostEntry(_ip);

            foreach (IPAddress ip in ipHost.AddressList)
            {
                if (ip.AddressFamily == AddressFamily.InterNetworkV6)
                {
                    ipAddr = ip.ToString();
                    break;
                }
            }
        }
        catch (Exception ex)
        {
            Debug.LogErrorFormat("[ socket network ] error , GetIPAddress error: {0}", ex.Message);
        }
        return ipAddr;
    }

    /// <summary>
    /// Returns NetworkManager's configured address unchanged when the probe reports IPv4, otherwise
    /// empty, so a non-empty result comes only on an IPv4 network.
    /// </summary>
    public static string getIpv4()
    {
        Debug.LogError("get ipv4");

        string ipv6Url = NetworkManager.singleton.networkAddress;
        string _newUrl = string.Empty;

        bool isIp6 = CheckIPV6();
        if (isIp6 == false)
        {
            _newUrl = ipv6Url;
        }
        return _newUrl;
    }

    /// <summary>
    /// On an IPv6 network resolves the configured address to an IPv6 literal through ChangeIPV6; on
    /// IPv4 it returns empty. Each call repeats the DNS probe in CheckIPV6.
    /// </summary>
    public static string getIpv6()
    {
        Debug.LogError("get ipv6");

        string ipv6Url = NetworkManager.singleton.networkAddress;
        string _newUrl = string.Empty;
        bool isIp6 = CheckIPV6();

        if (isIp6 == true)
        {
            _newUrl = ChangeIPV6(ipv6Url);
        }
        return _newUrl;
    }

    #region 检测网络
    /// <summary>
    /// 检查网络状况
    /// </summary>
    public static void CheckNetWork2(int times)
    {
        // The previous check timer id is deleted before the new one is stored in
        // Defines.CheckMyNet; StartChect calls this from inside its own callback to switch between
        // the 1000- and 3000-repeat schedules.
        TimerHeap.DelTimer(Defines.CheckMyNet);
        int interval = 100;
        int repeat = times;
        Defines.CheckMyNet = TimerHeap.AddTimer((uint)interval, repeat, StartChect);
    }

    /// <summary>
    /// Each tick takes one of three branches by reachability; within a branch, work happens only
    /// when curnetStr differs from that branch's label, otherwise the tick just tests whether an
    /// existing socket has dropped.
    /// </summary>
    public static void StartChect()
    {
        LogUtil.debug("定时检查网络可用性：" + GetTimeStamp() + "--" + curnetStr);
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            if (curnetStr != "当前网络：不可用")
            {
                curnetStr = "当前网络：不可用";
                LogUtil.debug(curnetStr);
                // Must run before isHasNerWork is cleared: showLoadUI returns at once while that
                // flag is false, so the loader would stay up.
                showLoadUI(false);
                SocketEventHandle.Instance.isHasNerWork = false;
                GameController.popwin.ShowProgram1("网络不可用,点击确定重新连接服务器", () =>
                    {
                        // If the network is still down when the popup is confirmed, clearing the
                        // label makes the next tick re-enter this branch and show the popup again.
                        if (Application.internetReachability == NetworkReachability.NotReachable)
                        {
                            curnetStr = string.Empty;
                        }
                        Singleton<UIManager>.Instance.CloseUI("UIPopWindow");
                    });
                //触发掉线
                ClearHeartTime();
                // Restarts checking with 1000 repeats; the label now matches, so later ticks in
                // this state do nothing until reachability changes.
                CheckNetWork2(1000);
            }
        }
        else if (Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork)
        {
            if (curnetStr != "当前网络可用:3G")
            {
                // Returning from the offline state reconnects and marks the network present; a
                // switch from LAN to carrier also reconnects, while an empty label with the flag
                // already true only updates the label.
                if (!SocketEventHandle.Instance.isHasNerWork)
                {
                    GameSocket.Instance.ReConnect(3);
                    SocketEventHandle.Instance.isHasNerWork = true;
                }
                else if (curnetStr == "当前网络可用:WIFI")
                {
                    GameSocket.Instance.ReConnect(3);
                }
                Singleton<UIManager>.Instance.CloseUI("UIPopWindow");
                showLoadUI(false);
                curnetStr = "当前网络可用:3G";
                LogUtil.debug(curnetStr);
                CheckNetWork2(3000);
            }
            else
            {
                // Same network as last tick: a TcpClient that exists but reports not connected is
                // reported once as a failed connection and the periodic check stops; a null
                // tcpClient is skipped.
                if (GameSocket.Instance.tcpClient != null && GameSocket.Instance.isConnected == false)
                {
                    curnetStr = "当前网络可用:3G";
                    LogUtil.debug("Connected == false:" + curnetStr);
                    SocketEventHandle.Instance.OnConnectFail("定时器3秒检测4G连接失败");
                    CloseCheckNetWork2();
                }
            }
        }
        else if (Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork)
        {
            // Mirrors the carrier branch with the labels swapped; a switch from carrier to LAN
            // forces a reconnect.
            if (curnetStr != "当前网络可用:WIFI")
            {
                if (!SocketEventHandle.Instance.isHasNerWork)
                {
                    GameSocket.Instance.ReConnect(3);
                    SocketEventHandle.Instance.isHasNerWork = true;
                }
                else if (curnetStr == "当前网络可用:3G")
                {
                    GameSocket.Instance.ReConnect(3);
                }
                Singleton<UIManager>.Instance.CloseUI("UIPopWindow");
                showLoadUI(false);
                curnetStr = "当前网络可用:WIFI";
                LogUtil.debug(curnetStr);
                CheckNetWork2(3000);
            }
            else
            {
                if (GameSocket.Instance.tcpClient != null && GameSocket.Instance.isConnected == false)
                {
                    curnetStr = "当前网络可用:WIFI";
                    LogUtil.debug("Connected == false:" + curnetStr);
                    SocketEventHandle.Instance.OnConnectFail("定时器3秒检测Wifi连接失败");
                    CloseCheckNetWork2();
                }
            }
        }
    }

    public static void CloseCheckNetWork2()
    {
        TimerHeap.DelTimer(Defines.CheckMyNet);
    }

    public static void StartHeart()
    {
        // Started on the CoroutineController host because this static class is not a
        // MonoBehaviour; the heartbeat timer begins 3 seconds later.
        SingletonMono<CoroutineController>.Instance.StartCoroutine(HeartDeStart());
    }

    static IEnumerator HeartDeStart()
    {
        yield return new WaitForSeconds(3);
        HeartTimerStart();
    }

    public static void HeartTimerStart()
    {
        TimerHeap.DelTimer(Defines.Heart);
        // Re-arming sets isSend again, undoing an earlier ClearHeartTime; the new id is also
        // copied to testHeart.
        isSend = true;
        int interval = 500;
        int repeat = 5000;
        Defines.Heart = TimerHeap.AddTimer((uint)interval, repeat, HeartDelayTime);
        testHeart = Defines.Heart;
    }

    /// <summary>
    /// Each tick while isSend is set counts one missed reply before HeartCheck tests the threshold.
    /// </summary>
    public static void HeartDelayTime()
    {
        if (isSend==true)
        {
            LogUtil.error("心跳检测：时间" + GetTimeStamp());
            NoHeartCount = NoHeartCount + 1;
            HeartCheck();
        }
    }
    //检查次数
    private static int NoHeartCount = 0;

    public static void ClearHeartTime()
    {
        TimerHeap.DelTimer(Defines.Heart);
        isSend = false;
    }

    public static void HeartCheck()
    {
        // Fires on the fourth counted tick: counts 1 to 3 pass, count 4 resets to 0 and raises
        // OnHeart, so four more ticks are needed for the next one.
        if (NoHeartCount > 3)
        {
            NoHeartCount = 0;
            LogUtil.debug("-------------------------------15秒没检测到心跳响应，开始重新连接");
            LogUtil.debug(DateUtil.getCurrentDateTime());
            Debug.Log("-------------------------------15秒没检测到心跳响应，开始重新连接");

            SocketEventHandle.Instance.OnHeart();
         }

    }

    /// <summary>
    /// Zeroes the missed count without touching the timer, unlike ClearHeartTime, which stops the
    /// timer but keeps the count.
    /// </summary>
    public static void CloseHeartTime()
    {
        NoHeartCount = 0;
    }

    /// <summary>
    /// Id of the pending auto-hide timer; LoadUIComplete sets it to 0 after firing.
    /// </summary>
    private static uint LoadUITimer = 0;

    /// <summary>
    /// Does nothing while isHasNerWork is false. Otherwise it shows or hides the loading module and
    /// in both cases restarts the timer whose LoadUIComplete hides it, so repeated show calls push
    /// the auto-hide further out.
    /// </summary>
    public static void showLoadUI(bool isShow)
    {
        if (SocketEventHandle.Instance.isHasNerWork == false)
        {
            return;
        }
        UILoadUIModule loadui = Singleton<UIManager>.Instance.GetUI<UILoadUIModule>("UILoadUIModule");
        if (loadui != null)
        {
            if (isShow == true)
            {
                // Skips show() on a loader that is already active.
                if (loadui.gameObject.activeSelf == false)
                {
                    loadui.show();
                }
            }
            else
            {
                loadui.hide();
            }
        }
        else
        {
            // With no instance available, the module is opened or closed by name through
            // UIManager.
            if (isShow)
            {
                Singleton<UIManager>.Instance.OpenUI("UILoadUIModule", true);
            }
            else
            {
                Singleton<UIManager>.Instance.CloseUI("UILoadUIModule");
            }
        }
        if (SocketEventHandle.Instance.isHasNerWork == false)
        {
            TimerHeap.DelTimer(LoadUITimer);
        }
        else
        {
            TimerHeap.DelTimer(LoadUITimer);

            int interval = 6000;
            int repeat = 0;

            // LoadUIComplete deletes this id itself before hiding the loader.
            LoadUITimer = TimerHeap.AddTimer((uint)interval, repeat, LoadUIComplete);
        }
    }

    private static void LoadUIComplete()
    {
        TimerHeap.DelTimer(LoadUITimer);
        LoadUITimer = 0;

        UILoadUIModule loadui = Singleton<UIManager>.Instance.GetUI<UILoadUIModule>("UILoadUIModule");
        if (loadui != null)
        {
            loadui.hide();
        }
        else
        {
            Singleton<UIManager>.Instance.CloseUI("UILoadUIModule");
        }
    }

    #endregion

    /// <summary>
    /// Applies the global isShowIP mode to obj. With isShow false, mode 0 hides obj (or sets its
    /// CanvasGroup alpha to alphaValue) and mode 1 shows it (or sets alpha to 1). With isShow true
    /// the modes are inverted and alphaValue is ignored. Any other mode changes nothing, and a non
    /// -1 alphaValue expects a CanvasGroup on obj.
    /// </summary>
    public static void IsShowIP(GameObject obj, bool isShow = false, int alphaValue = -1)
    {
        if (obj != null && obj.transform!=null)
        {
            if (isShow == false)
            {
                if (isShowIP == 0)
                {
                    if (alphaValue==-1)
                    {
                        obj.SetActive(false);
                    }
                    else
                    {
                        // For example, alphaValue 0 keeps obj active but invisible.
                        obj.transform.GetComponent<CanvasGroup>().alpha = alphaValue;
                    }
                }
                else if (isShowIP == 1)
                {
                    if (alphaValue == -1)
                    {
                        obj.SetActive(true);
                    }
                    else
                    {
                        obj.transform.GetComponent<CanvasGroup>().alpha = 1;
                    }
                }
            }
            else
            {
                if (isShowIP == 0)
                {
                    obj.SetActive(true);
                }
                else if (isShowIP == 1)
                {
                    obj.SetActive(false);
                }
            }
        }
        else
        {
            Debug.Log("obj == null && obj.transform == null");
        }
    }

    /// <summary>
    /// 0 activates, 1 deactivates, and any other value leaves obj as it is.
    /// </summary>
    public static void IsShowTheGameobject(GameObject obj, int i = 0)
    {
        if (i == 0)
        {
            obj.SetActive(true);
        }
        if (i == 1)
        {
            obj.SetActive(false);
        }
    }

    public static int isShowIP = 0;      //0增强， 1屏蔽

    /// <summary>
    /// A failed ping forces a reconnect and restarts the 3000-repeat check with the LAN label
    /// preset. On LAN the next tick goes straight to the dropped-socket test; on carrier the label
    /// mismatch takes the switch path and calls ReConnect again.
    /// </summary>
    public static void PingCheckNet(int ping_Time, bool pingIsDone)
    {
        LogUtil.debug("endping:  ping_Time: " + ping_Time + "   pingIsDone:" + pingIsDone);

        if (!pingIsDone)
        {
            GameSocket.Instance.ReConnect(3);
            curnetStr = "当前网络可用:WIFI";
            CheckNetWork2(3000);
        }
    }

    /// <summary>
    /// Whole seconds since the Unix epoch in UTC; Convert.ToInt64 rounds the fraction to nearest
    /// (ties to even) rather than truncating, so 1.6 s gives 2.
    /// </summary>
    public static string GetTimeStamp()
    {
        return Convert.ToInt64((System.DateTime.UtcNow - new System.DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds).ToString();
    }
}
