using System;

/// <summary>
/// 时间工具
/// </summary>
public static class DateUtil
{
    /// <summary>
    /// Unix 时间戳：bSecond 为 true 时是秒，false 时是毫秒
    /// </summary>
    public static long GetTimeStamp(bool bSecond)
    {
        TimeSpan ts = DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
        return bSecond ? Convert.ToInt64(ts.TotalSeconds) : Convert.ToInt64(ts.TotalMilliseconds);
    }

    public static string getCurrentDateTime()
    {
        return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
    }
}
