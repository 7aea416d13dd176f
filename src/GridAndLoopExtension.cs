/// <summary>
/// GridAndLoop.ArrangeType 的单元格步长
/// </summary>
public static class GridAndLoopExtension
{
    /// <summary>
    /// 最近一次排版量到的单元格尺寸
    /// </summary>
    internal static int cellWidth = 100;
    internal static int cellHeight = 100;

    /// <summary>
    /// 横向排列一步是宽，纵向是高
    /// </summary>
    public static int GetSize(this GridAndLoop.ArrangeType arrangeType)
    {
        return arrangeType == GridAndLoop.ArrangeType.Horizontal ? cellWidth : cellHeight;
    }
}
