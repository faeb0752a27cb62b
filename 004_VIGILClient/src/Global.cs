using System.Diagnostics;
using System.IO;
using Vigil.Core;

namespace VIGILClient
{
    internal static class Global
    {
        /// <summary>
        /// True while the remote updater runs: it replaces the client's files, so the client does
        /// not start meanwhile.
        /// </summary>
        public static bool IsInUpdateProcess
        {
            get
            {
                string updater = CheckForUpdates.GetRemoteUpdaterPath();
                return updater.Length > 0 && Process.GetProcessesByName(Path.GetFileNameWithoutExtension(updater)).Length > 0;
            }
        }
    }
}
