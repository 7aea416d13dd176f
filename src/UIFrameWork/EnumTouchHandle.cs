/*
 * Kinds of pointer, drag, selection and submit events that a touch callback can be registered for,
 * one member per event.
 */
namespace UIFrameWork
{
    /// <summary>
    /// EventTriggerListener 的事件类型
    /// </summary>
    public enum EnumTouchHandle
    {
        Click,
        Enter,
        Exit,
        Up,
        Down,
        Select,
        UpdateSelected,
        Deselect,
        Drag,
        EndDrag,
        Drop,
        Scroll,
        Move,
        BeginDrag,
        Cancel,
        Submit,
        InitializePotentialDrag,
        OnClickOrOnOnSelect
    }
}
