/*
 * Sets draw order at Start: a positive UIOrder gives the object its own overriding Canvas with
 * that sorting order, and a positive EffectOrder sets the sorting order of every child renderer.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIDepth : MonoBehaviour
{
    public int UIOrder = 0;
    public int EffectOrder = 0;

    // Use this for initialization
    void Start()
    {
        if (UIOrder > 0)
        {
            var canvas = GetComponent<Canvas>();
            var raycaster = GetComponent<GraphicRaycaster>();

            // A GraphicRaycaster is added together with a new Canvas so the sub-canvas still
            // receives UI clicks.
            if (canvas == null)
            {
                canvas = gameObject.AddComponent<Canvas>();
                raycaster = gameObject.AddComponent<GraphicRaycaster>();
            }

            canvas.overrideSorting = true;
            canvas.sortingOrder = UIOrder;
        }

        if (EffectOrder > 0)
        {
            var renders = GetComponentsInChildren<Renderer>();
            foreach (var item in renders)
            {
                item.sortingOrder = EffectOrder;
            }
        }
    }
}
