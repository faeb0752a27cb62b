using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using Vigil.PInvoke;

namespace Vigil.General
{
    /// <summary>General helpers kept from the client's older code.</summary>
    public static class Utilities
    {
        /// <summary>
        /// Splits the list at each delimiter into an ordered collection read by position (0, 1,
        /// ...). With bIncludeEmptyStrings false, empty entries are dropped; with bUniqueEntries
        /// true, a non-empty entry already present is skipped; with bTrimWhiteSpace true, each
        /// entry is trimmed first.
        /// </summary>
        public static OrderedDictionary Explode(this string sList, string sDelim, bool bIncludeEmptyStrings = true, bool bUniqueEntries = false, bool bTrimWhiteSpace = false)
        {
            var result = new OrderedDictionary();
            var seen = new HashSet<string>();
            foreach (string item in (sList ?? string.Empty).Split(new[] { sDelim }, StringSplitOptions.None))
            {
                string value = bTrimWhiteSpace ? item.Trim() : item;
                if (value.Length == 0 && !bIncludeEmptyStrings)
                {
                    continue;
                }
                if (bUniqueEntries && value.Length > 0 && !seen.Add(value))
                {
                    continue;
                }
                result.Add(result.Count, value);
            }
            return result;
        }

        /// <summary>
        /// Joins the collection's values in order with the delimiter between them, the reverse of
        /// Explode.
        /// </summary>
        public static string Implode(this OrderedDictionary col, string sDelim)
        {
            var values = new List<string>();
            foreach (object value in col.Values)
            {
                values.Add(Convert.ToString(value));
            }
            return string.Join(sDelim, values);
        }

        /// <summary>The value, or valueIfNull when it is null or a database null.</summary>
        public static object Nz(object value, object valueIfNull)
        {
            return value == null || value is DBNull ? valueIfNull : value;
        }

        /// <summary>Inserts the number in ascending order.</summary>
        public static void InsertIntoSortedNumericCollection(List<int> sortedList, int value)
        {
            int index = sortedList.BinarySearch(value);
            sortedList.Insert(index < 0 ? ~index : index, value);
        }

        /// <summary>The distance between the points (x1, y1) and (x2, y2).</summary>
        public static double Distance(double x1, double y1, double x2, double y2)
        {
            double dx = x2 - x1;
            double dy = y2 - y1;
            return Math.Sqrt(dx * dx + dy * dy);
        }

        /// <summary>Rounds to the nearest whole number, halves away from zero.</summary>
        public static int Whole(double value)
        {
            return (int)Math.Round(value, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Splits an absolute URL into its parts, as the Windows URL cracker does; for a file URL
        /// the path is the local path. Returns false, leaving the parts as they were, when the
        /// text is not an absolute URL. dwFlags is kept for the callers and takes no options.
        /// </summary>
        public static bool CrackURL(ref string sUrl, ref Win32.URL_COMPONENTS components, int dwFlags)
        {
            if (!Uri.TryCreate(sUrl, UriKind.Absolute, out Uri uri))
            {
                return false;
            }
            string[] userInfo = uri.UserInfo.Split(new[] { ':' }, 2);
            components.lpszScheme = uri.Scheme;
            components.lpszHostName = uri.Host;
            components.nPort = uri.Port;
            components.lpszUserName = userInfo[0];
            components.lpszPassword = userInfo.Length > 1 ? userInfo[1] : string.Empty;
            components.lpszUrlPath = uri.IsFile ? uri.LocalPath : uri.AbsolutePath;
            components.lpszExtraInfo = uri.Query + uri.Fragment;
            return true;
        }

        public static System.Windows.Media.Color GetMediaColorByDrawingColor(System.Drawing.Color color)
        {
            return System.Windows.Media.Color.FromArgb(color.A, color.R, color.G, color.B);
        }

        public static System.Drawing.Color GetDrawingColorByMediaColor(System.Windows.Media.Color color)
        {
            return System.Drawing.Color.FromArgb(color.A, color.R, color.G, color.B);
        }
    }
}
