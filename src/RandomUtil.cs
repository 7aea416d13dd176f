/// <summary>
/// 随机数工具
/// </summary>
public static class RandomUtil
{
    private static System.Random random = new System.Random();

    /// <summary>
    /// [min, max) 之间的随机小数
    /// </summary>
    public static float GetRandomFloat(float min, float max)
    {
        return min + (float)random.NextDouble() * (max - min);
    }
}
