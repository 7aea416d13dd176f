/// <summary>
/// Holds two independent strings for a native share, a local video path and a callback class name,
/// each stored and read through a plain setter and getter with no checks.
/// </summary>
public class ShareContentInfo
{
    private string shareVideoPath;
    private string callbackClassName;

    /**
     * 设置原生分享视频的本地地址
     */
    public void setShareVideoPath(string videoPath)
    {
        this.shareVideoPath = videoPath;
    }

    public string getShareVideoPath()
    {
        return shareVideoPath;
    }

    /**
     * 设置原生界面分享时回调的 className
     */
    public void setCallbackClassName(string callbackClassName)
    {
        this.callbackClassName = callbackClassName;
    }

    public string getCallbackClassName()
    {
        return callbackClassName;
    }
}
