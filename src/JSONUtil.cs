/*
 * Reads values out of parsed JSON maps and lists, returning null or 0 instead of throwing when the
 * container, index or key is missing.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

/// <summary>
/// 读取 fastJSON 解析结果(Dictionary/List, 数字为 long 或 double)
/// </summary>
public static class JSONUtil
{
    public static Dictionary<string, object> readDictionary(List<object> array, int index)
    {
        if (array == null || index < 0 || index >= array.Count)
            return null;
        return array[index] as Dictionary<string, object>;
    }

    public static int readInt(Dictionary<string, object> data, string key)
    {
        object value;
        if (data == null || !data.TryGetValue(key, out value) || value == null)
            return 0;
        if (value is string)
        {
            double number;
            // Numeric strings parse with invariant culture and are truncated toward zero, so "3.9"
            // gives 3; unparsable text gives 0.
            return double.TryParse((string)value, NumberStyles.Float, CultureInfo.InvariantCulture, out number) ? (int)number : 0;
        }
        // Long and double values both go through double before the cast, so 7.8 becomes 7.
        return (int)Convert.ToDouble(value, CultureInfo.InvariantCulture);
    }
}
