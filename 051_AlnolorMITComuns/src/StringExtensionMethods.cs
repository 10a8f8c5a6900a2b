/*
 * Regex helpers that return the pieces of a string as a list, in the order they occur, or an empty
 * list when nothing matches.
 */
using System;
using System.Collections.Generic; 
using System.Text.RegularExpressions;

namespace Alnolor.MIT.Comuns
{
    public static class StringExtensionMethods
    {
        /// <summary>
        /// Each delimiter is put after a backslash in the pattern, so it must be a single character
        /// that reads literally when escaped. For example, "ab[x]cd[y]".EverythingBetween("[", "]")
        /// gives ["x", "y"]. The lazy match takes the shortest span, the lookarounds leave the
        /// delimiters out, and a match does not cross a newline.
        /// </summary>
        public static List<String> EverythingBetween(this string source, string start, string end)
        {
            var Ret = new List<string>();
            var pattern = string.Format(@"(?<=\{0})(.*?)(?=\{1})", start, end);
            foreach (Match match in Regex.Matches(source, pattern))
            {
                Ret.Add(match.Groups[1].Value);
            }
            return Ret;
        }

        /// <summary>
        /// Returns the whole text of each match of the caller's pattern; capture groups are
        /// ignored.
        /// </summary>
        public static List<String> AplicaRegex(this string source, string regex)
        {
            var Ret = new List<string>();
            foreach (Match match in Regex.Matches(source, regex))
            {
                Ret.Add(match.Groups[0].Value);
            }
            return Ret;
        }
    }
}
