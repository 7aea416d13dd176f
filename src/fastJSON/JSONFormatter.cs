/*
 * Turns a compact JSON string into an indented, multi-line form by scanning it once, character by
 * character. DatasetSchema is a plain holder for a name and a list of strings. PrettyPrint copies
 * quoted strings as they are, starts a new indented line after each opening bracket and comma,
 * puts each closing bracket on its own line one level out, and drops any whitespace found outside
 * strings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace fastJSON
{
    public sealed class DatasetSchema
    {
        public List<String> Info;
        public string Name;
    }

    internal static class Formatter
    {
        /// <summary>
        /// Shared by every call, so changing it changes all later output.
        /// </summary>
        public static string Indent = "   ";

        public static void AppendIndent(StringBuilder sb, int count)
        {
            // A count of zero or below appends nothing, so an unbalanced closing bracket does not
            // fail here.
            for (; count > 0; count--) sb.Append(Indent);
        }

        public static string PrettyPrint(string input)
        {
            StringBuilder sb = new StringBuilder();
            int indent = 0;
            int len = input.Length;
            char[] chars = input.ToCharArray();
            for (int i = 0; i < len; i++)
            {
                char ch = chars[i];
                // Copies the whole string literal and steps over each escaped character, so an
                // escaped quote does not end it; the closing quote is left in ch and appended by
                // the default case below.
                if (ch == '"')
                {
                    bool inString = true;
                    while (inString)
                    {
                        sb.Append(ch);
                        ch = chars[++i];
                        if (ch == '\\')
                        {
                            sb.Append(ch);
                            ch = chars[++i];
                        }
                        else if (ch == '"')
                            inString = false;
                    }
                }
                // For example, {"a":1} becomes {, then a newline, three spaces and "a" : 1, then a
                // newline and }.
                switch (ch)
                {
                    case '{':
                    case '[':
                        sb.Append(ch);
                        sb.AppendLine();
                        AppendIndent(sb, ++indent);
                        break;
                    case '}':
                    case ']':
                        sb.AppendLine();
                        AppendIndent(sb, --indent);
                        sb.Append(ch);
                        break;
                    case ',':
                        sb.Append(ch);
                        sb.AppendLine();
                        AppendIndent(sb, indent);
                        break;
                    case ':':
                        sb.Append(" : ");
                        break;
                    default:
                        if (!Char.IsWhiteSpace(ch))
                            sb.Append(ch);
                        break;
                }
            }
            return sb.ToString();
           
        }

    }

   

}
