using System.Diagnostics;

namespace Vigil.Utils
{
    public static class GetProcessesUtil
    {
        /// <summary>The running processes with the given name (no extension); empty when they cannot be listed.</summary>
        public static Process[] GetProcessesByName(string processName)
        {
            try
            {
                return Process.GetProcessesByName(processName);
            }
            catch (System.Exception)
            {
                return new Process[0];
            }
        }
    }
}
