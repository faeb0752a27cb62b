/*
 * Process-wide static state for the detected capture board: pixel depth, two resolution arrays,
 * board-type flags, a board name and per-bank frame-rate limits. Callers read and write the fields
 * directly, and Reset puts every field back to its declared initial value.
 */
using System;

namespace ChannelSettings.NET
{
    class Global
    {
        public static int g_nBitsPerPixel = 0;

        public static CameraResolution[] g_arrResolutions = null;
        public static CameraResolution[] g_arrResolutionsEx = null;

        public static bool g_bHik = false;

        public static bool g_bCpro = false;  
        public static bool g_bCproHD4000 = false;
        public static bool g_bCproHV4000 = false;

        public static bool g_bHikSupportNonRealTime = false;
        public static bool g_bHikNonRealTime = false;

        public static string g_sHikBoardName = "";

        public static int g_nMaxFPSPerBank = 0;
        public static int g_nMaxFPSHiResPerBank = 0;

        public static void Reset()
        {
            g_nBitsPerPixel = 0;

            // The null check matters because Array.Clear throws on a null array; an empty array
            // has nothing to clear.
            if (g_arrResolutions != null && g_arrResolutions.Length > 0)
            {
                Array.Clear(g_arrResolutions, 0, g_arrResolutions.Length); // Clear the array
                Array.Resize(ref g_arrResolutions, 0);
            }

            if (g_arrResolutionsEx != null && g_arrResolutionsEx.Length > 0)
            {
                Array.Clear(g_arrResolutionsEx, 0, g_arrResolutionsEx.Length);
                Array.Resize(ref g_arrResolutionsEx, 0);
            }

            // Both arrays end up null whichever branch ran above, so readers must null-check them
            // after Reset.
            g_arrResolutions = null;
            g_arrResolutionsEx = null;

            g_bHik = false;

            g_bCpro = false;
            g_bCproHD4000 = false;
            g_bCproHV4000 = false;

            g_bHikSupportNonRealTime = false;
            g_bHikNonRealTime = false;

            // The name goes back to an empty string, not null, matching its declared initial
            // value.
            g_sHikBoardName = "";

            g_nMaxFPSPerBank = 0;
            g_nMaxFPSHiResPerBank = 0;
        }
    }
}
