/*
 * Keeps one static flag, false at startup, read and set through a getter and a setter.
 */
using UnityEngine;

public class HttpURLStatus
{
    //当前有无网易登录
    static bool URLNetEase = false;
    public static void SetZenvaLorUrlStatus(bool status)
    {
        URLNetEase = status;
    }

    public static bool GetZenvaLorUrlStatus()
    {
        return URLNetEase;
    }

}
