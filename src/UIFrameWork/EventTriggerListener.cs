/*
 * Routes each UI event that Unity's EventSystem sends to this component into its own EventHandle
 * slot, which holds at most one callback plus the extra arguments given when that callback was
 * registered. Callers get the component with Get and fill slots through AddTouchEventHandle or the
 * SetEventHandle adapter. Each interface callback then passes the owning GameObject and the raw
 * event data to its slot, if that slot exists. OnSelect and OnPointerClick share the isSelect
 * flag, so a click that follows a select does not fire the combined ClickOrSelect slot a second
 * time. RemoveAllHandle empties every slot and runs automatically when the component is destroyed.
 */
global using EventTriggerListener = UIFrameWork.EventTriggerListener;
using System;
using UnityEngine;
using UnityEngine.EventSystems;

namespace UIFrameWork
{
    public class EventTriggerListener : MonoBehaviour,
                                        IPointerEnterHandler,
                                        IPointerExitHandler,
                                        IPointerDownHandler,
                                        IPointerUpHandler,
                                        IPointerClickHandler,
                                        IBeginDragHandler,
                                        IInitializePotentialDragHandler,
                                        IDragHandler,
                                        IEndDragHandler,
                                        IDropHandler,
                                        IScrollHandler,
                                        IUpdateSelectedHandler,
                                        ISelectHandler,
                                        IDeselectHandler,
                                        IMoveHandler,
                                        ISubmitHandler,
                                        ICancelHandler

    {
        #region vezor
        /// <summary>
        /// Each slot stays null until AddTouchEventHandle creates it, and a callback whose slot is
        /// null does nothing.
        /// </summary>
        public EventHandle ClickHandle;
        public EventHandle EnterHandle;
        public EventHandle ExitHandle;
        public EventHandle UpHandle;
        public EventHandle DownHandle;
        public EventHandle SelectHandle;
        public EventHandle UpdateSelectedHandle;
        public EventHandle DeselectHandle;
        public EventHandle DragHandle;
        public EventHandle EndDragHandle;
        public EventHandle DropHandle;
        public EventHandle ScrollHandle;
        public EventHandle MoveHandle;
        public EventHandle BeginDrag;
        public EventHandle Cancel;
        public EventHandle InitializePotentialDrag;
        public EventHandle Submit;
        /// <summary>
        /// Fired from both OnSelect and OnPointerClick; a click that comes right after a select
        /// skips it, so that pair gives one call.
        /// </summary>
        public EventHandle ClickOrSelect;
        /// <summary>
        /// Set by OnSelect when SelectHandle exists, and cleared by the next OnPointerClick that
        /// has a ClickHandle; while it is true, that click skips ClickOrSelect.
        /// </summary>
        public bool isSelect = false;

        #endregion
        /// <summary>
        /// Holds a single callback and the argument array captured when it was registered;
        /// registering again replaces both.
        /// </summary>
        public class EventHandle
        {
            private event TouchEventHandle OnTouchEventHandle;

            /// <summary>
            /// Passed unchanged as the third argument on every call; if no extra arguments were
            /// given at registration, it is an empty array.
            /// </summary>
            private object[] Params;

            /// <summary>
            /// Release runs first, so a slot never holds more than one callback; passing null for
            /// handle leaves the slot empty, which is how RemoveEventHandle clears it.
            /// </summary>
            public void RegisterHandle(TouchEventHandle handle, params object[] _params)
            {
                Release();
                OnTouchEventHandle += handle;

                Params = _params;
            }


            /// <summary>
            /// Invokes the stored callback with the sender, the event data and the registered
            /// arguments; nothing happens when the slot is empty.
            /// </summary>
            public void CallEventHandle(UnityEngine.Object listenter, object args) //method(项目用到这个方法)
            {
                if (OnTouchEventHandle != null)
                {
                    OnTouchEventHandle(listenter, args, Params);
                }
            }


            /// <summary>
            /// Drops the callback only; Params stays until the next registration overwrites it.
            /// </summary>
            public void Release()
            {
                if (OnTouchEventHandle != null)
                {
                    OnTouchEventHandle -= OnTouchEventHandle;
                    OnTouchEventHandle = null;
                }
            }
        }
        #region touch
        public void OnPointerClick(PointerEventData eventData)
        {
            // Everything here depends on ClickHandle being registered, including ClickOrSelect and
            // the reset of isSelect; with only ClickOrSelect registered, a click does nothing.
            if (ClickHandle != null)
            {

                ClickHandle.CallEventHandle(gameObject, eventData);
                // ClickOrSelect fires only when no select came before this click; for example,
                // select then click gives a single ClickOrSelect call, made from OnSelect.
                if (!isSelect)
                {
                    if (ClickOrSelect != null)
                    {
                        ClickOrSelect.CallEventHandle(gameObject, eventData);
                    }
                    Debug.LogError("click");
                }
                // Reset so that the next click without a fresh select fires ClickOrSelect again.
                isSelect = false;
            }
        }    //点击

        /// <summary>
        /// This and the remaining callbacks each forward gameObject and the event data to their own
        /// slot when that slot exists.
        /// </summary>
        public void OnPointerEnter(PointerEventData eventData)
        {
            if (EnterHandle != null)
            {
                EnterHandle.CallEventHandle(gameObject, eventData);
            }
        }   //划入

        public void OnPointerExit(PointerEventData eventData)
        {
            if (ExitHandle != null)
            {
                ExitHandle.CallEventHandle(gameObject, eventData);
            }
        }   //划出

        public void OnPointerUp(PointerEventData eventData)
        {
            if (UpHandle != null)
            {
                UpHandle.CallEventHandle(gameObject, eventData);
            }
        }   //点击释放

        public void OnSelect(BaseEventData eventData)
        {

            // Everything below, including setting isSelect, depends on SelectHandle being
            // registered; with only ClickOrSelect registered, a select neither fires it nor marks
            // isSelect.
            if (SelectHandle != null)
            {
                SelectHandle.CallEventHandle(gameObject, eventData);
                if (ClickOrSelect != null)
                {
                    ClickOrSelect.CallEventHandle(gameObject, eventData);
                }
                isSelect = true;
                Debug.LogError("isSelect");
            }
        }       //选中

        public void OnUpdateSelected(BaseEventData eventData)
        {
            if (UpdateSelectedHandle != null)
            {
                UpdateSelectedHandle.CallEventHandle(gameObject, eventData);
            }
        }       //保持选中状态

        public void OnDeselect(BaseEventData eventData)
        {
            if (DeselectHandle != null)
            {
                DeselectHandle.CallEventHandle(gameObject, eventData);
            }
        }      //撤销选中

        public void OnDrag(PointerEventData eventData)
        {
            if (DragHandle != null)
            {
                DragHandle.CallEventHandle(gameObject, eventData);
            }
        } 

        public void OnEndDrag(PointerEventData eventData)
        {
            if (EndDragHandle != null)
            {
                EndDragHandle.CallEventHandle(gameObject, eventData);
            }
        }  //拖拽结束

        public void OnDrop(PointerEventData eventData)
        {
            if (DropHandle != null)
            {
                DropHandle.CallEventHandle(gameObject, eventData);
            }
        }    //拖入结束

        public void OnScroll(PointerEventData eventData)
        {
            if (ScrollHandle != null)
            {
                ScrollHandle.CallEventHandle(gameObject, eventData);
            }
        }    //滚动

        public void OnMove(AxisEventData eventData)
        {
            if (MoveHandle != null)
            {
                MoveHandle.CallEventHandle(gameObject, eventData);
            }
        }   //移动

        public void OnPointerDown(PointerEventData eventData)
        {
            if (DownHandle != null)
            {
                DownHandle.CallEventHandle(gameObject, eventData);
            }
        }

        public void OnBeginDrag(PointerEventData eventData)
        {
            if (BeginDrag != null)
            {
                BeginDrag.CallEventHandle(gameObject, eventData);
            }
        }
        public void OnInitializePotentialDrag(PointerEventData eventData)
        {
            if (InitializePotentialDrag != null)
            {
                InitializePotentialDrag.CallEventHandle(gameObject, eventData);
            }
        }
        public void OnSubmit(BaseEventData eventData)
        {
            if (Submit != null)
            {
                Submit.CallEventHandle(gameObject, eventData);
            }
        }
        public void OnCancel(BaseEventData eventData)
        {
            if (Cancel != null)
            {
                Cancel.CallEventHandle(gameObject, eventData);
            }
        }

        #endregion

        /// <summary>
        /// Creates the slot on first use and replaces any callback already in it; a value outside
        /// the listed cases, such as the out-of-range entry in touchHandles, reaches default and
        /// registers nothing.
        /// </summary>
        public void AddTouchEventHandle(EnumTouchHandle touchHandle, TouchEventHandle touchMethod, params object[] Params)
        {
            switch (touchHandle)
            {
                case EnumTouchHandle.Click:
                    ClickHandle = ClickHandle ?? new EventHandle();
                    ClickHandle.RegisterHandle(touchMethod, Params);
                    break;

                case EnumTouchHandle.Enter:
                    EnterHandle = EnterHandle ?? new EventHandle();
                    EnterHandle.RegisterHandle(touchMethod, Params);
                    break;

                case EnumTouchHandle.Exit:
                    ExitHandle = ExitHandle ?? new EventHandle();
                    ExitHandle.RegisterHandle(touchMethod, Params);
                    break;
                case EnumTouchHandle.Up:
                    UpHandle = UpHandle ?? new EventHandle();
                    UpHandle.RegisterHandle(touchMethod, Params);
                    break;
                case EnumTouchHandle.Down:
                    DownHandle = DownHandle ?? new EventHandle();
                    DownHandle.RegisterHandle(touchMethod, Params);
                    break;
                case EnumTouchHandle.Select:
                    SelectHandle = SelectHandle ?? new EventHandle();
                    SelectHandle.RegisterHandle(touchMethod, Params);
                    break;
                case EnumTouchHandle.UpdateSelected:
                    UpdateSelectedHandle = UpdateSelectedHandle ?? new EventHandle();
                    UpdateSelectedHandle.RegisterHandle(touchMethod, Params);
                    break;
                case EnumTouchHandle.Deselect:
                    DeselectHandle = DeselectHandle ?? new EventHandle();
                    DeselectHandle.RegisterHandle(touchMethod, Params);
                    break;
                case EnumTouchHandle.Drag:
                    DragHandle = DragHandle ?? new EventHandle();
                    DragHandle.RegisterHandle(touchMethod, Params);
                    break;
                case EnumTouchHandle.EndDrag:
                    EndDragHandle = EndDragHandle ?? new EventHandle();
                    EndDragHandle.RegisterHandle(touchMethod, Params);
                    break;
                case EnumTouchHandle.Drop:
                    DropHandle = DropHandle ?? new EventHandle();
                    DropHandle.RegisterHandle(touchMethod, Params);
                    break;
                case EnumTouchHandle.Scroll:
                    ScrollHandle = ScrollHandle ?? new EventHandle();
                    ScrollHandle.RegisterHandle(touchMethod, Params);
                    break;
                case EnumTouchHandle.Move:
                    MoveHandle = MoveHandle ?? new EventHandle();
                    MoveHandle.RegisterHandle(touchMethod, Params);
                    break;
                case EnumTouchHandle.BeginDrag:
                    BeginDrag = BeginDrag ?? new EventHandle();
                    BeginDrag.RegisterHandle(touchMethod, Params);
                    break;
                case EnumTouchHandle.Cancel:
                    Cancel = Cancel ?? new EventHandle();
                    Cancel.RegisterHandle(touchMethod, Params);
                    break;
                case EnumTouchHandle.Submit:
                    Submit = Submit ?? new EventHandle();
                    Submit.RegisterHandle(touchMethod, Params);
                    break;

                case EnumTouchHandle.InitializePotentialDrag:
                    InitializePotentialDrag = InitializePotentialDrag ?? new EventHandle();
                    InitializePotentialDrag.RegisterHandle(touchMethod, Params);
                    break;
                // This single slot is shared by OnPointerClick and OnSelect; see isSelect for how
                // the two avoid double calls.
                case EnumTouchHandle.OnClickOrOnOnSelect:
                    ClickOrSelect = ClickOrSelect ?? new EventHandle();
                    ClickOrSelect.RegisterHandle(touchMethod, Params);
                    break;

                default:
                    break;

            }

        }

        /// <summary>
        /// Empties every slot when Unity destroys the component, so the component no longer
        /// references the registered callbacks.
        /// </summary>
        private void OnDestroy()
        {
            RemoveAllHandle();
        }
        /// <summary>
        /// Empties every slot but keeps the EventHandle objects, so later registrations reuse them.
        /// </summary>
        public void RemoveAllHandle()
        {
            RemoveHandle(ClickHandle);
            RemoveHandle(EnterHandle);
            RemoveHandle(ExitHandle);
            RemoveHandle(UpHandle);
            RemoveHandle(DownHandle);
            RemoveHandle(SelectHandle);
            RemoveHandle(UpdateSelectedHandle);
            RemoveHandle(DeselectHandle);
            RemoveHandle(DragHandle);
            RemoveHandle(EndDragHandle);
            RemoveHandle(DropHandle);
            RemoveHandle(ScrollHandle);
            RemoveHandle(MoveHandle);
            RemoveHandle(Submit);
            RemoveHandle(InitializePotentialDrag);
            RemoveHandle(BeginDrag);
            RemoveHandle(Cancel);
            RemoveHandle(ClickOrSelect);
        }
        private void RemoveHandle(EventHandle handle)
        {
            if (handle != null)
            {
                handle.Release();
            }
        }

        // Static
        public static EventTriggerListener Get(GameObject Go)
        {
            // Reuses an existing listener, so repeated calls on one object share the same slots;
            // Unity's bool conversion also treats a destroyed component as missing, so a new one
            // is added in that case.
            EventTriggerListener eventTriggerListener = Go.GetComponent<EventTriggerListener>();
            if (!eventTriggerListener)
            {
                eventTriggerListener = Go.AddComponent<EventTriggerListener>();
            }
            return eventTriggerListener;
        }

        // EnumTouchEventType -> EnumTouchHandle (OnDoubleClick has no event here: ignored)
        static readonly EnumTouchHandle[] touchHandles = { EnumTouchHandle.Click, (EnumTouchHandle)(-1), EnumTouchHandle.Down, EnumTouchHandle.Up, EnumTouchHandle.Enter, EnumTouchHandle.Exit, EnumTouchHandle.Select, EnumTouchHandle.UpdateSelected, EnumTouchHandle.Deselect, EnumTouchHandle.Drag, EnumTouchHandle.EndDrag, EnumTouchHandle.Drop, EnumTouchHandle.Scroll, EnumTouchHandle.Move, EnumTouchHandle.OnClickOrOnOnSelect };
        /// <summary>
        /// Indexes touchHandles by the numeric value of type, so the array order must match
        /// EnumTouchEventType, whose values run from 0 to 14 here; the wrapper casts the sender
        /// with as, which yields the GameObject that every callback in this class passes.
        /// </summary>
        public void SetEventHandle(EnumTouchEventType type, OnTouchEventHandle handle)
        {
            AddTouchEventHandle(touchHandles[(int)type], (listener, args, p) => handle(listener as GameObject, args, p));
        }
        public void RemoveEventHandle(EnumTouchEventType type)
        {
            // Registering null through RegisterHandle releases the old callback and leaves the
            // slot empty.
            AddTouchEventHandle(touchHandles[(int)type], null);
        }
    }
    
}
