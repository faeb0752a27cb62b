using System;
using System.Diagnostics;
using System.Linq;
using Vigil.PInvoke;

namespace VIGILClient
{
    /// <summary>
    /// Finds the client instances already running on this desktop, for the second start of a
    /// single-instance client to hand the focus to the first.
    /// </summary>
    internal class AppInstancesDetector
    {
        private const int SW_RESTORE = 9;

        /// <summary>
        /// The other running instances of this program, oldest first.
        /// </summary>
        public Process[] GetPreInstances()
        {
            Process current = Process.GetCurrentProcess();
            return Process.GetProcessesByName(current.ProcessName)
                .Where(p => p.Id != current.Id && p.SessionId == current.SessionId)
                .OrderBy(p => p.StartTime)
                .ToArray();
        }

        /// <summary>
        /// Restores the main window of the instance at the given position and brings it to the
        /// front; false when there is none.
        /// </summary>
        public bool ActivatePreInstance(int nIndex)
        {
            Process[] instances = GetPreInstances();
            if (nIndex < 0 || nIndex >= instances.Length) return false;

            IntPtr hWnd = instances[nIndex].MainWindowHandle;
            if (hWnd == IntPtr.Zero) return false;

            ShowWindow(hWnd, SW_RESTORE);
            return Win32.SetForegroundWindow(hWnd);
        }

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);
    }
}
