/*
 * Extracts the shortest text between two literal markers.
 */
using System;
using System.Text.RegularExpressions;

namespace Utils
{
    public class StrUtil
    {
        public static string MidStrEx(string source, string startStr, string endStr)
        {
            // The lazy group stops at the first end marker after the start, so ("a[x]b[y]", "[",
            // "]") gives "x"; no match gives empty.
            Match match = Regex.Match(source, Regex.Escape(startStr) + "(.*?)" + Regex.Escape(endStr));
            return match.Success ? match.Groups[1].Value : String.Empty;
        }
    }
}
