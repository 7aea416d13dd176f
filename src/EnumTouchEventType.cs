/// <summary>
/// 触摸事件类型
/// </summary>
public enum EnumTouchEventType
{
    /// <summary>
    /// Members take default values in order, OnClick 0 through OnClickOrOnOnSelect 14, so inserting
    /// one renumbers all later members.
    /// </summary>
    OnClick,
    OnDoubleClick,
    OnDown,
    OnUp,
    OnEnter,
    OnExit,
    OnSelect,
    OnUpdateSelect,
    OnDeSelect,
    OnDrag,
    OnDragEnd,
    OnDrop,
    OnScroll,
    OnMove,
    OnClickOrOnOnSelect
}
