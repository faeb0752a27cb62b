using System.IO;

namespace Vigil.Utils.Extensions.String
{
    /// <summary>Path and file name helpers on strings.</summary>
    public static class StringExtension
    {
        /// <summary>Ends the path with a directory separator unless it already ends with one.</summary>
        public static string AppendDirectorySeparator(this string path)
        {
            return IsSeparatorEnding(path) ? path : path + Path.DirectorySeparatorChar;
        }

        /// <summary>Removes the directory separators the path ends with.</summary>
        public static string TrimEndDirectorySeparator(this string path)
        {
            return path.TrimEnd('\\', '/');
        }

        /// <summary>Joins the path and the relative path as Path.Combine does.</summary>
        public static string MakePathWithCombine(this string path, string relativePath)
        {
            return Path.Combine(path, relativePath);
        }

        /// <summary>Replaces every occurrence of any of the characters, e.g. the invalid file name characters.</summary>
        public static string Replace(this string text, char[] chars, string replacement)
        {
            var result = new System.Text.StringBuilder();
            foreach (char c in text)
            {
                if (System.Array.IndexOf(chars, c) >= 0)
                {
                    result.Append(replacement);
                }
                else
                {
                    result.Append(c);
                }
            }
            return result.ToString();
        }

        private static bool IsSeparatorEnding(string path)
        {
            return path.EndsWith("\\") || path.EndsWith("/");
        }
    }
}
