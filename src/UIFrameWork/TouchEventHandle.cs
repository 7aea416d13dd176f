namespace UIFrameWork
{
    /// <summary>
    /// 触摸事件回调：发送者、事件数据、注册时的参数
    /// </summary>
    public delegate void TouchEventHandle(UnityEngine.Object listener, object args, params object[] Params);
}
