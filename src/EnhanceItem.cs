using UnityEngine;

/// <summary>
/// 章节轮播里的一项：EnhanceScrollView 按曲线摆放它
/// </summary>
public class EnhanceItem : MonoBehaviour
{
    /// <summary>
    /// 在轮播里的序号
    /// </summary>
    public int CurveOffSetIndex;
    /// <summary>
    /// 当前在曲线上的位置(0..1，0.5 为中间)
    /// </summary>
    public float CenterOffSet;

    public void UpdateScrollViewItems(float xValue, float yValue, float scaleValue)
    {
        transform.localPosition = new Vector3(xValue, yValue, 0);
        transform.localScale = new Vector3(scaleValue, scaleValue, 1);
    }
}
