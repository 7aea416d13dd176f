using UnityEngine;

public class HttpURLStatus
{
    //当前有无网易登录
    static bool URLNetEase = false;
    public static void SetNetEaseUrlStatus(bool status)
    {
        URLNetEase = status;
    }

    public static bool GetNetEaseUrlStatus()
    {
        return URLNetEase;
    }

}
