using UnityEngine;

/// <summary>
/// 资源路径工具
/// </summary>
public static class ResourceUtil
{
    /// <summary>
    /// 本地资源根目录（热更新下载的目录，末尾带 /）：手机上是 persistentDataPath，其它平台是 streamingAssetsPath
    /// </summary>
    public static string GetLocalPath2()
    {
        if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
        {
            return Application.persistentDataPath + "/";
        }
        return Application.streamingAssetsPath + "/";
    }

    /// <summary>
    /// StreamingAssets 的文件路径
    /// </summary>
    public static string GetStreamingAssetsPath()
    {
        return Application.streamingAssetsPath;
    }

    /// <summary>
    /// StreamingAssets 给 WWW 用的地址，末尾带 /（Android 上本身就是 jar:file:// 地址）
    /// </summary>
    public static string GetWWWStreamingAssetsPath()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            return Application.streamingAssetsPath + "/";
        }
        return "file://" + Application.streamingAssetsPath + "/";
    }
}
