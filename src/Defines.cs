using UnityEngine;

public class Defines : MonoBehaviour{ 

    public static uint CheckMyNet = 4;  //检查网络 4秒执行一次
    public static uint Heart = 5;       //发送心跳 5秒执行一次
    /// <summary>
    /// The 15-second timeout spans three 5-second heartbeat intervals (15 / 5 = 3).
    /// </summary>
    public static uint CheckHeart = 15; //检查服务器心跳超时时间
    public static uint CheckSystemTime = 100; //检查系统时间变更
    public static uint CheckBattery = 20;     //检车手机电量
    public static uint CheckNetWorker = 2;    //网络超支检测

    public static uint Face=3;
    public static uint HuPai=4;
    public static uint TableTime=1;//牌桌读秒频率

    public static uint InitAllCard = 0;//显示全部牌  1显示

    public static uint Shaizi =10;//自动摇色子停留帧数

    /// <summary>
    /// Fields below with no initializer start at 0 until something assigns them at runtime.
    /// </summary>
    public static uint DissolutionRoom;//是否允许解散

    public static uint Luckyw;

    public  static  int RecordNumPerPage;

    public static uint Advertisement;
    public static uint BtnGroup;//是否显示已组合的按钮
    public static uint ChuPaiCheck;//出牌自动检测

    public static uint ZhuaMa;//抓码

    public static uint PlayBack;//开启回放功能
}
