using UnityEngine;
using System;
using System.Text;
using System.Text.RegularExpressions;
public class UnicodeUtil:Singleton<UnicodeUtil>
{
    /// <summary> 
    /// 字符串转Unicode 
    /// </summary> 
    /// <param name="value">源字符串</param> 
    /// <returns>Unicode编码后的字符串</returns> 
    public string StringToUnicode(string value)
    {
        // Encoding.Unicode is UTF-16 little-endian, so every char yields two bytes with the low
        // byte first. A null value throws.
        var bytes = Encoding.Unicode.GetBytes(value);
        var stringBuilder = new StringBuilder();
        for (var i = 0; i < bytes.Length; i += 2)
        {
            // The high byte is printed first, so "A" (bytes 41 00) becomes "\u0041".
            stringBuilder.AppendFormat("\\u{0}{1}", bytes[i + 1].ToString("x").PadLeft(2, '0'),
                bytes[i].ToString("x").PadLeft(2, '0'));
        }
        return stringBuilder.ToString();
    }
    /// <summary> 
    /// Unicode转字符串 
    /// </summary> 
    /// <param name="unicode">Unicode编码后的字符串</param> 
    /// <returns>字符串</returns> 
    public string UnicodeToString(string unicode)
    {
        // Only a backslash, "u" and exactly four hex digits in either case are replaced.
        return new Regex(@"\\u([0-9A-F]{4})", RegexOptions.IgnoreCase).Replace(
            unicode, x => string.Empty + Convert.ToChar(Convert.ToUInt16(x.Result("$1"), 16)));
    }
}
