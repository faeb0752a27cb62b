using System.Diagnostics;

namespace Vigil.Utils
{
    public static class GetProcessesUtil
    {
        /// <summary>
        /// The processes of this machine running the program <paramref name="processName"/> (a file
        /// name without extension).
        /// </summary>
        public static Process[] GetProcessesByName(string processName)
        {
            return Process.GetProcessesByName(processName);
        }
    }
}
