/*
 * Strips every angle-bracket tag, such as rich-text markup, from a string and keeps the text
 * between the tags.
 */
using System.Text.RegularExpressions;

namespace ZalmeNo.Runtime.Scripts.Utils
{
    public static class StringUtils
    {
        public static string RemoveTags(this string str)
        {
            return Regex.Replace(str, "<[^>]*>", string.Empty);
        }
    }
}
