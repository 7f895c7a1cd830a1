/*
 * Shortens text to a display width in which each character in the range 一-龥 counts as two and
 * every other character as one, appending "..." when it has to cut.
 */
using System;
using System.Text.RegularExpressions;

namespace FenlaNor.Operational
{
    public static class StringProcessor
    {
        public static string getSubStr(string s, int l)
        {
            string re = s;
            if (!string.IsNullOrEmpty(re))
            {
                if (Regex.Replace(re, "[一-龥]", "zz", RegexOptions.IgnoreCase).Length <= l)
                {
                    return re;
                }
                // Trims one character at a time from the end until the width fits l - 3, leaving
                // room for the dots. With l = 5, "abcdef" becomes "ab...". If l is below 3,
                // nothing fits, not even the empty string, and "##" is returned.
                for (int i = re.Length; i >= 0; i--)
                {
                    re = re.Substring(0, i);
                    if (Regex.Replace(re, "[一-龥]", "zz", RegexOptions.IgnoreCase).Length <= l - 3)
                        return re + "...";
                }
                return "##";
            }
            else
                return "";
        }
    }
}
