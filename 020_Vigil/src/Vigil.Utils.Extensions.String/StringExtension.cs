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

        private static bool IsSeparatorEnding(string path)
        {
            return path.EndsWith("\\") || path.EndsWith("/");
        }
    }
}
