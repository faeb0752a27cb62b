/*
 * Static helpers that split a delimited string into a list, with optional trimming, empty-entry
 * removal and de-duplication, and that add or strip trailing backslashes on paths.
 */
using System;
using System.Collections.Generic;

namespace TelreRex
{
    public static class StringUtil
    {

        public static List<string> Explode(string sList, string sDelim = ",", bool bIncludeEmptyStrings = true, bool bUniqueEntries = false, bool bTrimWhiteSpace = false)
        {
            // Records values already added, so with de-duplication only the first occurrence is
            // kept and input order is preserved.
            Dictionary<string, bool> existingEntries = new Dictionary<string, bool>();
            var buff = new List<string>();

            string[] dataArray = sList.Split(new[] { sDelim }, bIncludeEmptyStrings ? StringSplitOptions.None : StringSplitOptions.RemoveEmptyEntries);

            foreach (var entry in dataArray)
            {
                string data = bTrimWhiteSpace ? entry.Trim() : entry;
                // Split already dropped empty pieces, but this catches pieces that become empty
                // only after trimming; "a, ,b" with trimming yields a and b.
                if (!bIncludeEmptyStrings && data.Length == 0)
                {
                    continue;
                }
                if (bUniqueEntries)
                {
                    if (!existingEntries.ContainsKey(data))
                    {
                        existingEntries[data] = true;
                        buff.Add(data);
                    }
                }
                else
                {
                    buff.Add(data);
                }
            }

            return buff;
        }

        /// <summary>
        /// This will return a path with a trailing back slash.  IF one is not passed in
        /// </summary>
        public static string AddTrailingBackslash(string s)
        {
            if (s.EndsWith("\\"))
            {
                return s;
            }
            return s + "\\";
        }

        public static string DelTrailingBackslash(string s)
        {
            // Removes every trailing backslash, so "C:\dir\\" becomes "C:\dir".
            return s.TrimEnd('\\');
        }

        public static string EnsurePlatformTrailingSlash(string s)
        {
            // Only a trailing backslash counts as already present; otherwise the platform
            // separator is appended.
            return s.EndsWith("\\") ? s : s + System.IO.Path.DirectorySeparatorChar;
        }
    }
}
