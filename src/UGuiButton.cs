/*
 * Forwards pointer down, pointer up and drag events on this UI element to assignable Action
 * fields; any field left null is ignored.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using System;

public class UGuiButton : MonoBehaviour, IPointerDownHandler, IPointerUpHandler,
                                                 IDragHandler
{
    public System.Action _onPointerDown;
    public System.Action _onPointerUp;
    public System.Action<float> _onDrag;
    public void OnPointerDown(PointerEventData eventData)
    {
        if (_onPointerDown != null)
        {
            _onPointerDown();
        }
    }
    public void OnPointerUp(PointerEventData eventData)
    {

        if (_onPointerUp != null)
        {
            _onPointerUp();
        }
    }

    public void OnDrag(PointerEventData eventData)
    {
        if (_onDrag != null)
        {
            // Only the pointer's screen-space y coordinate, in pixels, is passed on.
            _onDrag(eventData.position.y);
        }
    }
}
