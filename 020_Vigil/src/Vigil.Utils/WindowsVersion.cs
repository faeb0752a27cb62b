using System;

namespace Vigil.Utils
{
    /// <summary>Which Windows release the program runs on; false on any other system.</summary>
    public static class WindowsVersion
    {
        public static bool IsWinVistaOrNewer => IsWindowsAtLeast(new Version(6, 0));

        public static bool IsWin7OrNewer => IsWindowsAtLeast(new Version(6, 1));

        private static bool IsWindowsAtLeast(Version version)
        {
            return Environment.OSVersion.Platform == PlatformID.Win32NT && Environment.OSVersion.Version >= version;
        }
    }
}
