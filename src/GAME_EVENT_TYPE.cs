/// <summary>
/// 引导遮罩传递的事件类型
/// </summary>
public enum GAME_EVENT_TYPE
{
    Click,
    Drag,
    Submit
}
