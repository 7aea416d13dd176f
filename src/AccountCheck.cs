/*
 * Static checks for login input. A phone number must be 11 digits starting with 1. A password must
 * be 3 to 20 ASCII letters or digits. A user name must be 4 to 8 bytes long under the platform
 * default encoding and use only the allowed characters.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Text.RegularExpressions;
using System.Text;

public class AccountCheck : MonoBehaviour
{
    /// <summary>
    /// 判断手机号
    /// </summary>
    public static bool IsHandset(string str_handset)
    {
        return Regex.IsMatch(str_handset, @"^[1]\d{10}$");
    }

    /// <summary>
    /// 判断是否输入密码
    /// </summary>
    public static bool IsPassword(string password)
    {
        return Regex.IsMatch(password, @"^[0-9a-zA-Z]{3,20}$");
    }

    /// <summary>
    /// 判断输入是否合法
    /// </summary>
    public static bool IsValidUserName(string userName)
    {
        int len = GetStringLength(userName);
        // Net effect: lengths 4 to 8 pass when the characters match, and anything shorter than 4
        // or longer than 8 fails. For example, a 5-byte name reaches the inner else and returns
        // the match result.
        if (len < 4 || len > 8 || len == 5)
        {
            if (len < 4 && Regex.IsMatch(userName, @"^([\u4e00-\u9fa5A-Za-z_0-9]{0,})$"))
            {
                return false;
            }
            else
            {
                return len == 5 && Regex.IsMatch(userName, @"^([\u4e00-\u9fa5A-Za-z_0-9]{0,})$");
            }
        }
        else
        {
            return Regex.IsMatch(userName, @"^([\u4e00-\u9fa5A-Za-z_0-9]{0,})$");
        }
    }

    /// <summary>
    /// 获取占用的长度
    /// </summary>
    public static int GetStringLength(string values)
    {
        return Encoding.Default.GetBytes(values).Length;
    }
}
