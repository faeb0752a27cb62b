using System;
using System.Diagnostics;
using System.IO;

namespace Vigil.Core
{
    /// <summary>
    /// Updates of the installed VIGIL products come through the remote updater program installed
    /// with them under Program Files\VIGIL; the client offers "Check for updates" only where it is
    /// installed.
    /// </summary>
    public static class CheckForUpdates
    {
        private const string REMOTE_UPDATER_EXE = @"RemoteUpdater\VIGILRemoteUpdater.exe";

        /// <summary>The updater program's path; empty when it is not installed.</summary>
        public static string GetRemoteUpdaterPath()
        {
            string exe = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), "VIGIL", REMOTE_UPDATER_EXE);
            return File.Exists(exe) ? exe : string.Empty;
        }

        /// <summary>Starts the updater, which looks for updates and offers them.</summary>
        public static void Check()
        {
            string exe = GetRemoteUpdaterPath();
            if (exe.Length == 0) return;
            Process.Start(new ProcessStartInfo(exe) { UseShellExecute = true, WorkingDirectory = Path.GetDirectoryName(exe) });
        }
    }
}
