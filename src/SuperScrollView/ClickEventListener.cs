/*
 * Forwards pointer clicks on a GameObject to a single handler that receives that GameObject. Get
 * reuses the object's listener or adds one, and SetClickEventHandler replaces any earlier handler
 * rather than adding to it.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;

namespace SuperScrollView
{
    /// <summary>
    /// 点击回调
    /// </summary>
    public class ClickEventListener : MonoBehaviour, IPointerClickHandler
    {
        Action<GameObject> mClickedHandler;

        public static ClickEventListener Get(GameObject obj)
        {
            ClickEventListener listener = obj.GetComponent<ClickEventListener>();
            if (listener == null)
                listener = obj.AddComponent<ClickEventListener>();
            return listener;
        }

        public void SetClickEventHandler(Action<GameObject> handler)
        {
            mClickedHandler = handler;
        }

        public void OnPointerClick(PointerEventData eventData)
        {
            if (mClickedHandler != null)
                mClickedHandler(gameObject);
        }
    }
}
