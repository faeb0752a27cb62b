/*
 * Provides localized UI strings and an ANSI encoding chosen from the system default language ID. A
 * single lazily created instance holds a Hebrew encoding. The static GetLanString forwards to
 * GetString, which fetches raw text from VigilLocalization.GetString. When the system language is
 * Hebrew, GetString decodes that text again through the stored encoding, and it can also strip '&'
 * mnemonic markers. IsRightToLeft and GetANSIEncoding ask the OS for the language ID on every call
 * and never cache it.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace Vigil.Localization
{
    public class Languages
    {
        const int MAXSTRINGLENGTH = 1000;

        // String ids that callers name with nameof(Languages.IDS_...).
        public const string IDS_BMP_WITH_POS_DATA = nameof(IDS_BMP_WITH_POS_DATA);
        public const string IDS_COPY_LINE = nameof(IDS_COPY_LINE);
        public const string IDS_EMAIL = nameof(IDS_EMAIL);
        public const string IDS_EXPORT = nameof(IDS_EXPORT);
        public const string IDS_FIVEMINUTES = nameof(IDS_FIVEMINUTES);
        public const string IDS_INSTANT_REPLAY = nameof(IDS_INSTANT_REPLAY);
        public const string IDS_JPG_WITH_POS_DATA = nameof(IDS_JPG_WITH_POS_DATA);
        public const string IDS_MARK_VIDEO_REGION = nameof(IDS_MARK_VIDEO_REGION);
        public const string IDS_ONEMINUTE = nameof(IDS_ONEMINUTE);
        public const string IDS_POS_REPORT_ONLY = nameof(IDS_POS_REPORT_ONLY);
        public const string IDS_PRINT = nameof(IDS_PRINT);
        public const string IDS_QUICKSEARCH = nameof(IDS_QUICKSEARCH);
        public const string IDS_RESET_COLUMN_ORDER = nameof(IDS_RESET_COLUMN_ORDER);
        public const string IDS_RESET_COLUMN_WIDTHS = nameof(IDS_RESET_COLUMN_WIDTHS);
        public const string IDS_SEARCH_FOR_IDX = nameof(IDS_SEARCH_FOR_IDX);
        public const string IDS_SEARCH_FOR_RECEIPT = nameof(IDS_SEARCH_FOR_RECEIPT);
        public const string IDS_SECONDS = nameof(IDS_SECONDS);
        public const string IDS_TENMINUTES = nameof(IDS_TENMINUTES);

        /// <summary>
        /// Lazy defers construction until the first GetLanString or IsRightToLeft call, and its
        /// default thread-safe mode ensures that only one HebrewEncoding is built and reused.
        /// </summary>
        readonly static Lazy<Languages> g_instance = new(() => new Languages()); 
        private readonly System.Text.Encoding m_hebrewEncoding;
        private Languages()
        {
            m_hebrewEncoding = new HebrewEncoding();
        }
        private static Languages Instance => g_instance.Value;

        public static string GetLanString(string stringID, bool bStripMnemonic = false)
        {
            return Instance.GetString(stringID, bStripMnemonic);
        }

        public static bool IsRightToLeft()
        {
            return Instance.IsRightToLeftWritingSystem();
        }

        const ushort LANG_HEBREW = 0x040D;
        const ushort LANG_CHINESE = 0x0804;
        const ushort LANG_ENGLISH = 0x09;
        const ushort LANG_SPANISH = 0x0A;
        const ushort LANG_FRENCH = 0x0C;
        const ushort LANG_GERMAN = 0x07;

        const int CP_HEBREW = 1255;
        const int CP_CHINESE = 936;
        const int CP_DEFAULT = 1252;
        [DllImport("kernel32.dll")]
        private static extern ushort GetSystemDefaultLangID();

        public static System.Text.Encoding GetANSIEncoding()
        {
            // The OS language is queried again for each comparison; when it is neither Hebrew nor
            // Chinese, the default code page is returned.
            if (GetSystemDefaultLangID() == LANG_HEBREW)
            {
                return new HebrewEncoding();
            }
            else if (GetSystemDefaultLangID() == LANG_CHINESE)
            {
                return System.Text.Encoding.GetEncoding(CP_CHINESE);
            }
            return System.Text.Encoding.GetEncoding(CP_DEFAULT);
        }

        public static bool FreeLanModule()
        {
            // Returns true unconditionally; this class holds no module handle to release.
            return true;
        }

        public bool IsRightToLeftWritingSystem()
        {
            bool bValue = false;
            if (GetSystemDefaultLangID() == LANG_HEBREW)
            {
                bValue = true;
            }
            return bValue;
        }



        private string GetString(string id, bool bStripMnemonic)
        {
            // Requests raw data with an empty default, so an unknown id comes back empty and '&'
            // markers stay intact for the strip step below.
            string szValue = VigilLocalization.GetString(id, "", false, false, false, true);
            if (string.IsNullOrEmpty(szValue))
            {
                // Example: a missing entry for IDS_PRINT yields "[IDS_PRINT]NoStr".
                return "["+id.ToString()+"]NoStr";
            }
            else
            {
                string szLocalValue = string.Empty;
                if (IsRightToLeftWritingSystem())
                {
                    // Keeps the low byte of each UTF-16 code unit and packs them into the first
                    // Length bytes; for example U+0041 encodes as 41 00 and keeps 41, while every
                    // high byte is discarded.
                    byte[] nameBytes = System.Text.Encoding.Unicode.GetBytes(szValue);
                    for (int i = 0; i < szValue.Length; i++)
                    {
                        nameBytes[i] = nameBytes[i * 2];
                    }
                    // Only the first Length bytes are decoded, so the leftover tail of the array
                    // is ignored.
                    szLocalValue = m_hebrewEncoding.GetString(nameBytes, 0, szValue.Length);
                }
                else
                {
                    szLocalValue = szValue;
                }

                if (bStripMnemonic)
                {
                    // Removes every '&', so "&Print" becomes "Print"; because raw data was
                    // requested, '&' has not already been turned into '_'.
                    szLocalValue = szLocalValue.Replace("&", "");
                }
                return szLocalValue;
            }
        }
    }
}
