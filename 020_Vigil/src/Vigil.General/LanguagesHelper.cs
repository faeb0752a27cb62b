using System;
using System.Globalization;
using System.Text;
using Vigil.Localization;

namespace Vigil.General
{
    /// <summary>
    /// Text helpers for the user interface language. Under a right-to-left language, text that
    /// must keep its own direction (names, dates, numbers) is wrapped in Unicode directional marks;
    /// StripDirectionalMarks removes them again before such text is parsed or stored.
    /// </summary>
    public static class LanguagesHelper
    {
        private const char LeftToRightMark = '\u200E';
        private const char RightToLeftMark = '\u200F';

        /// <summary>True when the user interface language is written right to left.</summary>
        public static bool RightToLeft => Languages.IsRightToLeft();

        /// <summary>Appends "..." as menu and button captions that open a dialog show it.</summary>
        public static string AppendEllipses(this string text)
        {
            return text + "...";
        }

        /// <summary>Marks the text as right to left under a right-to-left language.</summary>
        public static string RTL(this string text)
        {
            return RightToLeft ? RightToLeftMark + text + RightToLeftMark : text;
        }

        /// <summary>Marks the text as left to right under a right-to-left language.</summary>
        public static string LTR(string text)
        {
            return RightToLeft ? LeftToRightMark + text + LeftToRightMark : text;
        }

        /// <summary>Removes the Unicode directional marks and embeddings (U+200E, U+200F, U+202A to U+202E).</summary>
        public static string StripDirectionalMarks(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return text;
            }
            var sb = new StringBuilder(text.Length);
            foreach (char c in text)
            {
                if (c != LeftToRightMark && c != RightToLeftMark && (c < '\u202A' || c > '\u202E'))
                {
                    sb.Append(c);
                }
            }
            return sb.ToString();
        }

        /// <summary>Whether the text, without directional marks, reads as a date in the current culture.</summary>
        public static bool IsDateRTL(string text)
        {
            return DateTime.TryParse(StripDirectionalMarks(text), CultureInfo.CurrentCulture, DateTimeStyles.None, out _);
        }

        /// <summary>
        /// Reads the text, without directional marks, as a date in the current culture; throws when
        /// it is none. An empty text gives DateTime's default, the callers' "no time".
        /// </summary>
        public static DateTime CDateRTL(string text)
        {
            return string.IsNullOrEmpty(text) ? default : DateTime.Parse(StripDirectionalMarks(text), CultureInfo.CurrentCulture);
        }
    }
}
