/*
 * Moves a UI element back and forth along X with DOTween until the user drags it. Each tween picks
 * a random target between -230 and 180 and chains the next tween on completion. A drag stops the
 * tween, remembers the start position and follows the pointer. A drop inside a fixed rectangle
 * raises DragEvent, and any other drop snaps back and resumes the movement.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;
using System;
public class ElementRun : MonoBehaviour, IDragHandler, IBeginDragHandler, IEndDragHandler
{
    public Action<GameObject> DragEvent;

    private float speed = 10;
    private float moveMaxX = 180;
    private float moveMinX = -230;

    private float moveTargetX;
    private Tween tweener;

    private Vector2 targetMinV2 = new Vector2(-120, -78);
    private Vector2 targetMaxV2 = new Vector2(120, 220);

    public bool isHaveClickEvent;

    void Start()
    {
        SetMode();
    }

    void SetMode()
    {
        if (tweener != null)
        {
            tweener.Kill();
        }
        moveTargetX = UnityEngine.Random.Range(moveMinX, moveMaxX);
        // Duration is distance over speed, so moving from x 0 to x 100 at 10 units per second
        // takes 10 seconds.
        float cartoonTime = (Mathf.Abs(transform.localPosition.x - moveTargetX)) / speed;

        tweener = transform.DOLocalMoveX(moveTargetX, cartoonTime);
        tweener.onComplete = SetMode;
    }
    Vector2 ForwordPos;

    #region 拖拽事件处理
    public void OnBeginDrag(PointerEventData eventData)
    {
        tweener.Kill();
        ForwordPos = transform.localPosition;
    }

    public void OnDrag(PointerEventData eventData)
    {
        if (isHaveClickEvent)
        {
            return;
        }
        else
        {
           // Subtracting half the screen size maps the screen center to local position zero.
           transform.localPosition =  eventData.position - new Vector2(UnityEngine.Screen.width/2, UnityEngine.Screen.height/2);
        }
      
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        if (isHaveClickEvent)
        {
            return;
        }
        // The bounds are exclusive, so a drop exactly on an edge counts as outside. Without a
        // DragEvent listener the element also snaps back.
        if (transform.localPosition.x > targetMinV2.x && transform.localPosition.y > targetMinV2.y && transform.localPosition.x < targetMaxV2.x && transform.localPosition.y < targetMaxV2.y)
        {
            if (DragEvent != null)
            {
                DragEvent(this.gameObject);
            }
            else
            {
                RseertPostion();
            }
            
        }
        else
        {
            RseertPostion();
        }
    }
    #endregion

    public void pauseTween()
    {
        isHaveClickEvent = true;
        tweener.Kill();
    }

    public void BeginTween()
    {
        isHaveClickEvent = false;
        SetMode();
    }

    public void RseertPostion()
    {
        transform.localPosition = ForwordPos;
        BeginTween();
    }

}
