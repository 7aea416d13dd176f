/*
 * Acts as a mask that catches pointer events and forwards them to the one UI element the guide
 * wants pressed. Each time PassEvent runs, it reads the step's target name and parent name from
 * Lua. The first raycast hit beneath the mask that matches receives the event, and 0.2 seconds
 * later Lua is asked to check whether the step is complete.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System.Collections.Generic;

public class GuideMask : MonoBehaviour, IPointerClickHandler, IPointerUpHandler
{
    private GAME_EVENT_TYPE _EventType;

    int r;
    int g;
    int b;

    public float a;

    // Pass drag events to the camera.
    public void OnBeginDrag(PointerEventData eventData)
    {
        _EventType = GAME_EVENT_TYPE.Drag;
        PassEvent(eventData, ExecuteEvents.endDragHandler);
    }

    public void OnDrag(PointerEventData eventData)
    {
        PassEvent(eventData, ExecuteEvents.dragHandler);
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        _EventType = GAME_EVENT_TYPE.Submit;
        PassEvent(eventData, ExecuteEvents.endDragHandler);
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        _EventType = GAME_EVENT_TYPE.Click;
    }

    // Pass pointer clicks to the camera.
    public void OnPointerUp(PointerEventData eventData)
    {
        _EventType = GAME_EVENT_TYPE.Click;
        PassEvent(eventData, ExecuteEvents.pointerClickHandler);
    }

    // This method does all the passing along of events through the Canvas 
    // and out into the world.
    public void PassEvent<T>(PointerEventData data, ExecuteEvents.EventFunction<T> function)
        where T : IEventSystemHandler
    {
        List<RaycastResult> results = new List<RaycastResult>();
        EventSystem.current.RaycastAll(data, results);
        GameObject current = data.pointerCurrentRaycast.gameObject;
        // Forwarding happens only when the topmost hit is the mask itself, and only while
        // _EventType is Click; OnBeginDrag and OnEndDrag set other values.
        if (current == this.gameObject)
        {
            string _StepTargetName = LuaManager.Instance.GetLuaVariable<string>("GuideManager.StepTargetName");
            string _StepTargetParent = LuaManager.Instance.GetLuaVariable<string>("GuideManager.StepTargetParent");
            for (int i = 0; i < results.Count; i++)
            {
                if (current != results[i].gameObject && _EventType == GAME_EVENT_TYPE.Click)
                {
                    if (results[i].gameObject.name == _StepTargetName)
                    {
                        // An empty parent name matches any parent. A null value from Lua is not
                        // empty, so the parent test still runs and every candidate is skipped.
                        if (_StepTargetParent != string.Empty)
                        {
                            if (_StepTargetParent != results[i].gameObject.transform.parent.name)
                            {
                                continue;
                            }
                        }
                        ExecuteEvents.Execute(results[i].gameObject, data, function);
                        // The delayed call can use results[i] because the break right after it
                        // keeps i pointing at the executed target.
                        SingletonMono<TimeClock>.Instance.New(0.2f, () =>
                        {
                            LuaManager.Instance.CallFunction("GuideManager.CheckStepComplete", results[i].gameObject);
                        });
                        break;
                    }
                   
                }
            }
        }
    }
}
