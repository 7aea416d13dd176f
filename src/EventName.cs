/// <summary>
/// Event keys are plain strings equal to their field names. The fields are static but not readonly,
/// so assigning one elsewhere changes the key for every later sender and listener.
/// </summary>
public class EventName
{
    #region---------socket请求事件-----------
    //HTTP请求分配IPPort
    public static string HttpRequestGetIpPort = "HttpRequestGetIpPort";
    //链接成功
    public static string SocketConnectSuccess="SocketConnectSuccess";
    //玩家被踢下线
    public static string DisConectNotify = "DisConectNotify";
    //登录游戏请求 //、链接成功后登录结果
    public static string LoginGetUserInfo = "LoginGetUserInfo";
    //版本查询 
    public static string VersionRequest = "VersionRequest";
    //请求退出游戏,大厅请求退出，包括正常退出，断线重连
    public static string QuitLoginRequest = "QuitLoginRequest";

    /// <summary>
    /// 游戏结束，结算面板弹出 
    /// </summary>
    public static string GameOver = "GameOver";


    /// <summary>
    /// 重新登陆
    /// </summary>
    public static string ReConnectHttp = "ReConnectHttp";


    //---------------登陆信息------------
    /// <summary>
    /// 打开登录界面
    /// </summary>
    public static string OpenLoginPanel = "OpenLoginPanel";

    /// <summary>
    /// 获取电池电量
    /// </summary>
    public static string GetBatteryLevel = "GetBatteryLevel";

    /// <summary>
    /// 配置初始化完成
    /// </summary>
    public static string InitResourseConfig = "InitResourseConfig";

    /// <summary>
    /// 获取管理员权限
    /// </summary>
    public static string MasterRequest = "MasterRequest";

    #endregion
}
