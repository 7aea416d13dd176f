/*
 * Lays out a ring of EnhanceItems from one normalized value, curHorizontalValue. Each item's curve
 * position is that value plus its index times dFactor (1/count), wrapped into 0..1, and the scale
 * and position curves turn that position into size and x. Every Update reapplies the layout,
 * advancing any tween first, then re-sorts siblings so the item nearest 0.5 is drawn last and
 * becomes curCenterItem. Buttons, item picks and drag-end all lead into LerpTweenToTarget, and
 * canChangeItem blocks new picks until a tween finishes.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 章节轮播：各项按 position/scale/depth 曲线排开，curHorizontalValue 转动整圈，Lua 通过 wrap 驱动
/// </summary>
public class EnhanceScrollView : MonoBehaviour
{
    public enum InputSystemType
    {
        NGUIAndWorldInput,
        UGUIInput,
    }

    /// <summary>
    /// Holds the most recently awakened instance.
    /// </summary>
    public static EnhanceScrollView GetInstance;
    /// <summary>
    /// 当前章节(Lua 读写)
    /// </summary>
    public static int chapterIndex;

    public InputSystemType inputType = InputSystemType.UGUIInput;
    public AnimationCurve scaleCurve;
    public AnimationCurve positionCurve;
    public AnimationCurve depthCurve;
    public int startCenterIndex = 0;
    public float cellWidth = 10f;
    public float yFixedPositionValue = 46f;
    public float lerpDuration = 0.2f;
    public int mCenterIndex = 0;
    public bool enableLerpTween = false;
    public EnhanceItem curCenterItem;
    public float dFactor = 0.2f;
    public float curHorizontalValue = 0.5f;
    public Camera sourceCamera;
    public List<EnhanceItem> listEnhanceItems;
    public EnhanceItem item;
    /// <summary>
    /// 拖拽距离换算成转动量
    /// </summary>
    public float factor = 0.001f;

    float originHorizontalValue;
    float targetHorizontalValue;
    float mCurrentDuration;
    bool canChangeItem = true;
    bool canDrag = true;

    void Awake()
    {
        GetInstance = this;
    }

    void Start()
    {
        // Spaces items evenly around the 0..1 ring; with 5 items dFactor is 0.2.
        dFactor = 1f / listEnhanceItems.Count;
        for (int i = 0; i < listEnhanceItems.Count; i++)
            listEnhanceItems[i].CurveOffSetIndex = i;
        mCenterIndex = Mathf.Clamp(startCenterIndex, 0, listEnhanceItems.Count - 1);
        // Shifts the ring so the start item lands at 0.5: with 5 items and index 2 the value is
        // 0.5-0.4=0.1, and item 2 sits at 0.1+0.4=0.5.
        curHorizontalValue = 0.5f - mCenterIndex * dFactor;
        // A zero delta lays the items out once before the first frame without advancing a tween.
        UpdateEnhanceScrollView(0f);
    }

    public void EnableDrag(bool enable)
    {
        canDrag = enable;
    }

    /// <summary>
    /// delaySeconds 后从当前水平值缓动到 targetValue
    /// </summary>
    public void LerpTweenToTarget(float targetValue, float delaySeconds, bool isRight = false)
    {
        originHorizontalValue = curHorizontalValue;
        targetHorizontalValue = targetValue;
        // A negative elapsed time makes the tween wait delaySeconds, because percent stays clamped
        // at 0 until elapsed passes zero.
        mCurrentDuration = -delaySeconds;
        enableLerpTween = true;
    }

    public void DisableLerpTween()
    {
        enableLerpTween = false;
    }

    void Update()
    {
        UpdateEnhanceScrollView(Time.deltaTime);
    }

    /// <summary>
    /// 推进缓动，再按水平值摆放各项：离中间越近越大、越靠前
    /// </summary>
    public void UpdateEnhanceScrollView(float deltaTime)
    {
        if (enableLerpTween)
        {
            mCurrentDuration += deltaTime;
            // A non-positive lerpDuration jumps straight to the target in one frame.
            float percent = lerpDuration > 0 ? Mathf.Clamp01(mCurrentDuration / lerpDuration) : 1f;
            curHorizontalValue = Mathf.Lerp(originHorizontalValue, targetHorizontalValue, percent);
            if (percent >= 1f)
            {
                enableLerpTween = false;
                canChangeItem = true;
            }
        }
        float totalHorizontalWidth = cellWidth * listEnhanceItems.Count;
        foreach (EnhanceItem enhanceItem in listEnhanceItems)
        {
            float xValue = GetXPosValue(curHorizontalValue, enhanceItem.CurveOffSetIndex * dFactor);
            enhanceItem.CenterOffSet = xValue;
            float scaleValue = scaleCurve == null ? 1f : scaleCurve.Evaluate(xValue);
            // Without a position curve x is linear: with 5 items, cellWidth 10 and xValue 0.7, x =
            // (0.7-0.5)*50 = 10.
            float x = positionCurve == null ? (xValue - 0.5f) * totalHorizontalWidth : positionCurve.Evaluate(xValue) * totalHorizontalWidth;
            enhanceItem.UpdateScrollViewItems(x, yFixedPositionValue, scaleValue);
        }
        SortEnhanceItem();
    }

    /// <summary>
    /// 曲线位置 = 水平值 + 该项偏移，取 0..1 的小数部分
    /// </summary>
    float GetXPosValue(float sliderValue, float added)
    {
        // Repeat wraps the sum into 0..1, so 0.9+0.4 gives 0.3 and items cycle around the ring.
        return Mathf.Repeat(sliderValue + added, 1f);
    }

    /// <summary>
    /// 按深度(曲线位置)排序，最中间的放到最上层并成为当前项
    /// </summary>
    void SortEnhanceItem()
    {
        List<EnhanceItem> sorted = new List<EnhanceItem>(listEnhanceItems);
        sorted.Sort(SortPosition);
        for (int i = 0; i < sorted.Count; i++)
            sorted[i].transform.SetSiblingIndex(i);
        // The sort puts the item farthest from center first, so the last one is nearest 0.5;
        // giving it the highest sibling index draws it on top.
        curCenterItem = sorted[sorted.Count - 1];
        mCenterIndex = curCenterItem.CurveOffSetIndex;
    }

    /// <summary>
    /// 离中间(0.5)远的排前面
    /// </summary>
    public static int SortPosition(EnhanceItem a, EnhanceItem b)
    {
        // Comparing b against a reverses the order, giving descending distance from 0.5.
        return Mathf.Abs(b.CenterOffSet - 0.5f).CompareTo(Mathf.Abs(a.CenterOffSet - 0.5f));
    }

    /// <summary>
    /// 转到让 targetItem 停在中间
    /// </summary>
    public void SetHorizontalTargetItemIndex(EnhanceItem targetItem)
    {
        if (!canChangeItem || curCenterItem == targetItem)
            return;
        canChangeItem = false;
        // dvalue is how far the target sits from 0.5 on the ring; a target at 0.7 gives 0.2, and
        // subtracting it moves that item to the center.
        float dvalue = GetXPosValue(curHorizontalValue, targetItem.CurveOffSetIndex * dFactor) - 0.5f;
        LerpTweenToTarget(curHorizontalValue - dvalue, 0f);
    }

    public void OnBtnRightClick()
    {
        if (!canChangeItem)
            return;
        // Modulo wraps past the last item back to index 0.
        SetHorizontalTargetItemIndex(listEnhanceItems[(mCenterIndex + 1) % listEnhanceItems.Count]);
    }

    public void OnBtnLeftClick()
    {
        if (!canChangeItem)
            return;
        // Adding Count before the modulo keeps -1 from going negative, so from item 0 it steps to
        // the last item.
        SetHorizontalTargetItemIndex(listEnhanceItems[(mCenterIndex - 1 + listEnhanceItems.Count) % listEnhanceItems.Count]);
    }

    public void OnDragEnhanceViewMove(Vector2 delta)
    {
        if (!canDrag || Mathf.Abs(delta.x) <= 0f)
            return;
        // Dragging stops any running tween so it does not overwrite the user's motion.
        enableLerpTween = false;
        // factor scales the drag delta; 100 units at 0.001 turn the ring by 0.1.
        curHorizontalValue += delta.x * factor;
    }

    /// <summary>
    /// 松手后停到最近的一项
    /// </summary>
    public void OnDragEnhanceViewEnd()
    {
        if (!canDrag)
            return;
        // Rounds to the nearest whole step: 0.13 with dFactor 0.2 gives 0.37/0.2=1.85, rounded to
        // 2, so the target is 0.1. Because positions wrap, any integer step puts an item at 0.5.
        int closestIndex = Mathf.RoundToInt((0.5f - curHorizontalValue) / dFactor);
        float target = 0.5f - closestIndex * dFactor;
        if (!Mathf.Approximately(target, curHorizontalValue))
            LerpTweenToTarget(target, 0f);
    }

    public EnhanceItem Get(int index)
    {
        // An out-of-range index returns null instead of throwing.
        return index >= 0 && index < listEnhanceItems.Count ? listEnhanceItems[index] : null;
    }

    /// <summary>
    /// 最左和最右的两项
    /// </summary>
    public void getEnhanceItem(out EnhanceItem enhanceFristItem, out EnhanceItem enhanceLastItem)
    {
        enhanceFristItem = enhanceLastItem = null;
        foreach (EnhanceItem enhanceItem in listEnhanceItems)
        {
            // Compares current localPosition.x, so the result reflects the last layout pass.
            if (enhanceFristItem == null || enhanceItem.transform.localPosition.x < enhanceFristItem.transform.localPosition.x)
                enhanceFristItem = enhanceItem;
            if (enhanceLastItem == null || enhanceItem.transform.localPosition.x > enhanceLastItem.transform.localPosition.x)
                enhanceLastItem = enhanceItem;
        }
    }
}
