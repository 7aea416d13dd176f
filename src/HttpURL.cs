/*
 * Holds the server base address and relative request paths as static strings. BASE_URL stays null
 * until SelectHttpUrl chooses between two hosts.
 */
using UnityEngine;

public class HttpURL
{
    public static string BASE_URL;
    /// <summary>
    /// 充值完成后通知发放货物
    /// </summary>
    public static string ApplePayBackRequest = "IAPPay/iap_back_notify.htm?";
    public static string NeteaseNetLogin = "/user/netlogin";
    /// <summary>
    /// 角色下线 推送消息给游服务器
    /// </summary>
    public static string SignOutRequest = "role/SignOut";
    
    public static void SelectHttpUrl(bool isLocal) {
        BASE_URL = isLocal ? "http://master.test.gameserver.example" : "http://master.develop.gameserver.example";
    }
}
