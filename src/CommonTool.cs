/*
 * Static helpers for UI objects and time stamps. ConvertStringToDateTime parses its text as
 * milliseconds through ConvertTimeStampToDateTime, while GetDateTime reads its text as seconds, so
 * the two give different results for the same string.
 */
using UnityEngine;
using System;

public class CommonTool
{
    public static void DestroyAllChilds(Transform transParent)
    {
        if(transParent!= null)
        {
            // DestroyImmediate removes the child at once, so childCount falls on each pass and the
            // loop ends; taking the last index each time leaves the remaining children where they
            // are.
            while (transParent.childCount > 0)
            {
                UnityEngine.GameObject.DestroyImmediate(transParent.GetChild(transParent.childCount - 1).gameObject);
            }
        }
    }

    /// <summary>
    /// 时间戳转为C#格式时间
    /// </summary>
    /// <param name="timeStamp">Unix时间戳格式</param>
    /// <returns>C#格式时间</returns>
    public static DateTime ConvertTimeStampToDateTime(long timeStamp)
    {
        DateTime dateTimeStart = new DateTime(1970, 1, 1,0,0,0);
        // Each millisecond is 10000 ticks, so a stamp of 1000 lands one second after the epoch;
        // eight hours are then added whatever the device time zone is.
        long lTime = dateTimeStart.Ticks + timeStamp * 10000;
        //加八小时 东八
        DateTime toNow = new DateTime(lTime).AddHours(8);
        return toNow;
    }

    /// <summary>
    /// 时间戳转为C#格式时间
    /// </summary>
    /// <param name="timeStamp">Unix时间戳格式</param>
    /// <returns>C#格式时间</returns>
    public static DateTime GetDateTime(string timeStamp)
    {
        DateTime dtStart = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
        long lTime = long.Parse(timeStamp);
        // The parsed value is read as seconds, so "1" adds one second to the local epoch.
        TimeSpan toNow = new TimeSpan(lTime * TimeSpan.TicksPerSecond);
        return dtStart.Add(toNow);
    }


    public static string ConvertStringToDateTime(string timeStamp)
    {

        return ConvertTimeStampToDateTime(long.Parse(timeStamp)).ToString("yyyy-MM-dd HH:mm:ss");
    }

    /// <summary>
    /// 处理昵称
    /// </summary>
    /// <param name="str"></param>
    public static string DealName(string str)
    {
        if(string.IsNullOrEmpty(str))
        {
            return str;
        }
        // Names over four characters keep their first four plus two dots, so "abcdefg" becomes
        // "abcd.."; null and empty strings are returned as given.
        if(str.Length >4)
        {
            str = str.Substring(0, 4) + "..";
        }
        return str;
    }

    //设置物体显隐
    public static void SetActiveGameobject(GameObject obj, bool isTrueOrFalse)
    {
        if (obj != null && obj.transform != null)
        {
            obj.SetActive(isTrueOrFalse);
        }
    }



    /// <summary>
    /// 判断网络是否连接
    /// </summary>
    public static bool GetInterChect()
    {
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            return false;
        }
        return true;
    }
}
