/*
 * Adjusts a RectTransform-based UI root to the screen shape: a fixed 46-unit inset at top and
 * bottom on notched Android screens, and resizing of each direct child to the screen's aspect
 * ratio at a fixed reference height. Start caches the RectTransform, so AndroidScreenAdaptive
 * needs Start to have run first.
 */
using LitJson;
using UnityEngine;

public class AdaptiveIphone : MonoBehaviour
{
    private RectTransform _rect;

    private float screenWidth = 720;

    private float screenHeight = 1280;

    // Start is called before the first frame update
    void Start()
    {
        _rect = GetComponent<RectTransform>();
    }

    /// <summary>
    /// 安卓刘海屏状态栏特殊处理
    /// </summary>
    /// <param name="isNotchEnable"></param>
    public void AndroidScreenAdaptive(bool isNotchEnable)
    {
        if (isNotchEnable)
        {
            _rect.offsetMin = new Vector2(0, 46);
            _rect.offsetMax = new Vector2(0, -46);
        }
    }

    /// <summary>
    /// UI界面同比例缩放
    /// </summary>
    public void SceenAdaptionResotion()
    {
        float width = Screen.width;
        float height = Screen.height;
        // This width keeps the screen's aspect at the 1280 reference height; for example, a
        // 1080x2340 screen gives 1280*1080/2340 ≈ 590.8.
        var currWidth = screenHeight * width / height;
        for (int i = 0; i < transform.childCount; i++)
        {
            transform.GetChild(i).GetComponent<RectTransform>().sizeDelta = new Vector2(currWidth, screenHeight);
        }

    }

}
