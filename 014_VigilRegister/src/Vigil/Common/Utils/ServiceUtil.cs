using System.Diagnostics;
using Vigil.Utils;

namespace Vigil.Common.Utils
{
    public static class ServiceUtil
    {
        public static class ServerRebooter
        {
            /// <summary>
            /// Restarts the running VIGIL server program (vigil) so that it starts anew with the
            /// current registration.
            /// </summary>
            public static void Reboot()
            {
                foreach (var process in GetProcessesUtil.GetProcessesByName("vigil"))
                {
                    var exe = process.MainModule.FileName;
                    process.Kill();
                    process.WaitForExit();
                    Process.Start(exe);
                }
            }
        }
    }
}
