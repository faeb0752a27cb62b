using System.Globalization;

namespace Vigil.Utils
{
    public static class FormatByteSize
    {
        private static readonly string[] Units = { "B", "KB", "MB", "GB", "TB", "PB" };

        /// <summary>A byte count in the largest unit of 1024 that keeps it at 1 or more, e.g. 1536 gives "1.5 KB".</summary>
        public static string FormatBytes(long bytes)
        {
            double value = bytes;
            int unit = 0;
            while (System.Math.Abs(value) >= 1024 && unit < Units.Length - 1)
            {
                value /= 1024;
                unit++;
            }
            return value.ToString("0.##", CultureInfo.CurrentCulture) + " " + Units[unit];
        }
    }
}
