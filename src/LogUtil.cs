using UnityEngine;

/// <summary>
/// 日志工具：debug/info/error 都经 Debug 输出（Debug 可在 socket 线程里调用）
/// </summary>
public static class LogUtil
{
    public static void debug(object msg)
    {
        Debug.Log(msg);
    }

    public static void info(string msg)
    {
        Debug.Log(msg);
    }

    public static void error(string msg)
    {
        Debug.LogError(msg);
    }
}
