using UnityEngine;

/// <summary>
/// Only radius is sent, through the Java NativeExpressStyle.radius factory.
/// </summary>
public class HippoNativeExpressStyle
{
    /// <summary>
    /// 圆角 0 无极
    /// 小于5 表示 dp
    /// 大于5 表示 百分比  50 代表圆角占广告大小的 50%
    /// </summary>
    public int radius;
}
