/*
 * Once at Start, switches the CanvasScaler on this object to match height fully when the canvas
 * rect is under 635 units tall.
 */
using UnityEngine;
using UnityEngine.UI;

public class AdaptiveScreen : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        RectTransform screenTransform = GetComponent<RectTransform>();
        {
            if (screenTransform.rect.height < 635)
            {
                CanvasScaler scaler = GetComponent<CanvasScaler>();
                scaler.matchWidthOrHeight = 1;
            }
        }
    }
}
