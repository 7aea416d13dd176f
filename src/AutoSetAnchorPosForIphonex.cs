/*
 * Runs once on Awake and, only when the screen is exactly 1125x2436 or 2436x1125, insets this
 * RectTransform from its parent's edges, scaled by the reference height of the CanvasScaler on
 * mCanvas; other resolutions leave the rect as it was.
 */
using UnityEngine.UI;
using UnityEngine;

public class AutoSetAnchorPosForIphonex : MonoBehaviour
{
    public Canvas mCanvas;

    void Awake()
    {
        //1125 2436
        if (Screen.width ==1125 && Screen.height ==2436)
        {
            var CanvasScaler = mCanvas.GetComponent<CanvasScaler>();
            //设置一下避开圆角的区域
            float hh = CanvasScaler.referenceResolution.y;
            // Portrait insets top and bottom equally; for example a reference height of 1920 gives
            // 132/2436*1920, about 104 units.
            float rc = (132f / 2436f) * hh;

            var rect = this.GetComponent<RectTransform>();
            rect.offsetMin = new Vector2(0, rc);
            rect.offsetMax = new Vector2(0, -rc);
        }
        //横屏
        else if (Screen.height == 1125 && Screen.width == 2436)
        {
            var CanvasScaler = mCanvas.GetComponent<CanvasScaler>();
            //设置一下避开圆角的区域
            float hh = CanvasScaler.referenceResolution.y;
            float lr = 0.056f * hh;// 以高为标准 0.056f
            float tb = hh / 1125f * 132;//以长为标准 

            var rect = this.GetComponent<RectTransform>();
            // Landscape insets left and right by tb and the bottom by lr, with no top inset.
            rect.offsetMin = new Vector2(tb, lr);
            rect.offsetMax = new Vector2(-tb, 0);
        }
    }
}
