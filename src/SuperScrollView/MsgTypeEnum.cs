namespace SuperScrollView
{
    /// <summary>
    /// 聊天消息类型
    /// </summary>
    public enum MsgTypeEnum
    {
        Str,
        Picture
    }
}
