/*
 * Moves a horizontal ScrollRect between equal pages by setting its normalized x position. It keeps
 * the current page index so LeftPage and RightPage can step from it and report the result.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScrollViewPage : IPage
{
    private int curPageIndex;
    public int pageCount;
    public Scrollbar scrollbar;
    public ScrollRect scrollRect;


    public ScrollViewPage(ScrollRect scrollRect, int pageCount)
    {
        this.pageCount = pageCount;
        this.scrollRect = scrollRect;
    }

    protected void Start()
    {
    }

    public void toTargetPage(int index)
    {
        // Out-of-range indexes are clamped, so LeftPage on page 0 stays at 0. With 3 pages the
        // positions are 0, 0.5 and 1, and one or zero pages always give 0.
        index = Mathf.Clamp(index, 0, Mathf.Max(0, pageCount - 1));
        float singleIndex = pageCount > 1 ? 1.0f / (pageCount - 1) : 0;
        float toValue = singleIndex * index;
        Vector2 unitPos = scrollRect.normalizedPosition;
        unitPos.x = toValue;
        scrollRect.normalizedPosition = unitPos;
        curPageIndex = index;
    }

    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            scrollbar.value = 0.5f;
        }
    }
    

    public int LeftPage()
    {
        int toIndex = curPageIndex - 1;
        toTargetPage(toIndex);
        return curPageIndex;
    }

    public int NoPage()
    {
        return curPageIndex;

    }

    public int RightPage()
    {
        int toIndex = curPageIndex + 1;
        toTargetPage(toIndex);
        return curPageIndex;
    }
}
