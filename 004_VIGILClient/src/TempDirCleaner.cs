using System;
using System.IO;

namespace VIGILClient.QuickExport.TempDir
{
    /// <summary>
    /// Exports work in folders under one temporary root; a client that ended without cleaning up
    /// leaves them behind, and the next start deletes them.
    /// </summary>
    internal static class TempDirCleaner
    {
        /// <summary>The root under which the client's temporary export folders are made.</summary>
        public static string TempRoot => Path.Combine(Path.GetTempPath(), "VIGILClient");

        public static void DeleteGarbageTempDir()
        {
            if (!Directory.Exists(TempRoot)) return;

            foreach (string dir in Directory.GetDirectories(TempRoot))
            {
                try
                {
                    Directory.Delete(dir, true);
                }
                catch (Exception)
                {
                    // A folder still in use by another client instance is left for later.
                }
            }
        }
    }
}
