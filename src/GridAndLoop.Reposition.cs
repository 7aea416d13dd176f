using UnityEngine;

/// <summary>
/// 列表优化：单元格尺寸和左右刷新
/// </summary>
public partial class GridAndLoop
{
    /// <summary>
    /// 刷新时的参照原点：移出视口的子物体停放的位置(Init 里的 VecNoAction)
    /// </summary>
    Vector3 Originpos = new Vector3(10000, 10000, 0f);

    /// <summary>
    /// 单元格宽(模板子物体 0 的宽)
    /// </summary>
    int TexWidth
    {
        get { return GridAndLoopExtension.cellWidth = (int)(transform.GetChild(0) as RectTransform).rect.width; }
    }

    /// <summary>
    /// 单元格高(模板子物体 0 的高)
    /// </summary>
    int TexHeight
    {
        get { return GridAndLoopExtension.cellHeight = (int)(transform.GetChild(0) as RectTransform).rect.height; }
    }

    /// <summary>
    /// 向右拖：横向列表在最小索引一端补一列(与向上刷新同一套)
    /// </summary>
    void RepositionRight(Transform go, int flag)
    {
        if (arrangeType == ArrangeType.Horizontal)
            RepositionUp(go, flag);
    }

    /// <summary>
    /// 向左拖：横向列表在最大索引一端补一列(与向下刷新同一套)
    /// </summary>
    void RepositionLeft(Transform go, int flag)
    {
        if (arrangeType == ArrangeType.Horizontal)
            RepositionDown(go, flag);
    }
}
