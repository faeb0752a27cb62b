using System;
using System.Diagnostics;

namespace VIGILClient.ServerSettings
{
    /// <summary>Ends the running instances of a program, so that a new one starts in their place.</summary>
    internal static class ProcessKiller
    {
        /// <param name="processName">the program's name without ".exe".</param>
        public static void KillProcess(string processName)
        {
            foreach (Process process in Process.GetProcessesByName(processName))
            {
                try
                {
                    process.Kill();
                    process.WaitForExit(5000);
                }
                catch (Exception)
                {
                    // The process ended by itself or can't be ended by this user.
                }
                finally
                {
                    process.Dispose();
                }
            }
        }
    }
}
