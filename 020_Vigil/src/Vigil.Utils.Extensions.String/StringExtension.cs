using System.IO;

namespace Vigil.Utils.Extensions.String
{
    /// <summary>Path helpers on strings.</summary>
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

        /// <summary>Replaces every one of the characters with the text, e.g. the characters a file name can't hold.</summary>
        public static string Replace(this string text, char[] oldChars, string newValue)
        {
            var sb = new System.Text.StringBuilder(text.Length);
            foreach (char c in text)
            {
                if (System.Array.IndexOf(oldChars, c) >= 0)
                    sb.Append(newValue);
                else
                    sb.Append(c);
            }
            return sb.ToString();
        }

        private static bool IsSeparatorEnding(string path)
        {
            return path.EndsWith("\\") || path.EndsWith("/");
        }
    }
}
