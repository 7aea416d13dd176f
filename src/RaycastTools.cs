/*
 * Answers whether the mouse is over UI or a 3D collider. Each UI query builds a PointerEventData
 * at Input.mousePosition and raycasts through all raycasters of EventSystem.current, or through
 * one canvas's GraphicRaycaster. It then reads the hit list as any hit, a hit on a given object, a
 * hit with a given name, or the topmost hit. The 3D queries cast a ray from Camera.main with
 * Physics.Raycast.
 */
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine;
/// <summary> 
/// 射线检查工具 
/// </summary> 
public class RaycastTools : Singleton<RaycastTools>
{
    /// <summary> 
    /// 检测UI是否有响应事件
    /// </summary> 
    /// <returns></returns> 
    public bool IsPointerOverUIObject()
    {
        // EventSystem.current must exist in the scene, otherwise the RaycastAll call throws.
        PointerEventData eventData = new PointerEventData(EventSystem.current);
        eventData.position = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
        List<RaycastResult> results = new List<RaycastResult>();
        EventSystem.current.RaycastAll(eventData, results);
        // Any raycast target under the pointer counts, whether or not it handles events.
        return results.Count > 0;
    }
    public bool IsPointerOverUIObject(Canvas canvas)
    {
        PointerEventData eventData = new PointerEventData(EventSystem.current);
        eventData.position = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
        List<RaycastResult> results = new List<RaycastResult>();
        // Only this canvas is tested, so UI on other canvases is ignored; the canvas needs a
        // GraphicRaycaster, otherwise raycaster is null and the next line throws.
        GraphicRaycaster raycaster = canvas.GetComponent<GraphicRaycaster>();
        raycaster.Raycast(eventData, results);
        return results.Count > 0;
    }
    public bool IsPointerOverUIObject(PointerEventData eventData)
    {
        // A passed-in event object is reused and its position overwritten with the mouse position,
        // so the caller's object is changed.
        eventData = eventData == null ? new PointerEventData(EventSystem.current) : eventData;
        eventData.position = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
        List<RaycastResult> results = new List<RaycastResult>();
        EventSystem.current.RaycastAll(eventData, results);
        return results.Count > 0;
    }
    public bool IsPointerOverUIObject(GameObject touchObj)
    {
        //创建一个点击事件//
        PointerEventData eventData = new PointerEventData(EventSystem.current);
        //将事件位置信息传给eventData//
        eventData.position = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
        //创建一个射线检测结果列表//
        List<RaycastResult> results = new List<RaycastResult>();
        //实例化点击事件//
        EventSystem.current.RaycastAll(eventData, results);
        // Matches by reference, so only the exact hit object returns true, not its parent or
        // child.
        for (int i = 0; i < results.Count; i++)
        {
            //检测点击到的UI对象是不是目标对象，如果是则返回真//
            if (results[i].gameObject == touchObj)
            {
                return true;
            }
        }
        return false;
    }
    public bool IsPointerOverUIObject(string touchObjName)
    {
        //创建一个点击事件//
        PointerEventData eventData = new PointerEventData(EventSystem.current);
        //将事件位置信息传给eventData//
        eventData.position = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
        //创建一个射线检测结果列表//
        List<RaycastResult> results = new List<RaycastResult>();
        //实例化点击事件//
        EventSystem.current.RaycastAll(eventData, results);
        // Names must match exactly; the first hit with that name returns true, so any same-named
        // object counts.
        for (int i = 0; i < results.Count; i++)
        {
            //检测点击到的UI对象是不是目标对象，如果是则返回真//
            if (results[i].gameObject.name == touchObjName)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary> 
    /// 获取指向的UI对象 
    /// </summary> 
    /// <returns></returns> 
    public GameObject GetPoniterOverUIObject()
    {
        //创建一个点击事件//
        PointerEventData eventData = new PointerEventData(EventSystem.current);
        //将事件位置信息传给eventData//
        eventData.position = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
        //创建一个射线检测结果列表//
        List<RaycastResult> results = new List<RaycastResult>();
        //实例化点击事件//
        EventSystem.current.RaycastAll(eventData, results);
        // RaycastAll sorts its results, so index 0 is the topmost hit; null when nothing is under
        // the pointer.
        return (results.Count > 0) ? results[0].gameObject : null;
    }

    /// <summary> 
    /// 射线检测3D物体 
    /// </summary> 
    /// <returns>The point over3 d object.</returns> 
    public GameObject GetPointerOver3DObject()
    {
        // Needs a camera tagged MainCamera; Physics.Raycast only sees 3D colliders, so 2D
        // colliders are never returned.
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        RaycastHit hit;
        return Physics.Raycast(ray, out hit) ? hit.collider.gameObject : null;
    }
    public string GetPointerOver3DObjectName()
    {
        GameObject obj = GetPointerOver3DObject();
        // Null both when nothing is hit and when the hit object has no name to give.
        return obj == null ? null : obj.name;
    }


}
