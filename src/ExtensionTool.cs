using System;
using UnityEngine;
using System.Text.RegularExpressions;

public static class ExtensionTool
{
    /// <summary>
    /// 字符串按分隔符(正则,忽略大小写)分割
    /// </summary>
    /// <param name="str"></param>
    /// <param name="separator"></param>
    /// <returns></returns>
	public static string[] Split(this string str, string separator)
	{
        // The separator is a case-insensitive regex pattern, so "." or "|" must be escaped.
        string[] values = Regex.Split(str, separator, RegexOptions.IgnoreCase);//split方法默认是大小写敏感的，而且不能用正则来查找……
        return values;
        }
    }
