using System;
using System.Globalization;

namespace Vigil.Utils
{
    public static class DateTimeHelper
    {
        /// <summary>Whether the text reads as a date and time in the current culture.</summary>
        public static bool IsDate(string text)
        {
            return DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out _);
        }

        /// <summary>A Windows file time (100-ns intervals since 1601 UTC) as local time.</summary>
        public static DateTime FileTimeToDate(long fileTime)
        {
            return DateTime.FromFileTime(fileTime);
        }

        /// <summary>
        /// A currency value holds a 64-bit integer scaled by 10,000; this returns that integer as
        /// text, e.g. 12.3456 gives "123456".
        /// </summary>
        public static string CurrencyToInt64String(decimal currency)
        {
            return decimal.ToInt64(currency * 10000m).ToString(CultureInfo.InvariantCulture);
        }
    }
}
