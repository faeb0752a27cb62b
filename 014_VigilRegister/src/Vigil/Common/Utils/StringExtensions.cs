namespace Vigil.Common.Utils
{
    public static class StringExtensions
    {
        /// <summary>
        /// The path with one trailing backslash, added when it has none.
        /// </summary>
        public static string AddTrailingBackslash(this string path)
        {
            return path.EndsWith("\\") ? path : path + "\\";
        }
    }
}
