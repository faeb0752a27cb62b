using System.Runtime.InteropServices;
using System.Security;

namespace ATLVIGILLib
{
    /// <summary>
    /// Entry points of the native PoE switch driver that PoE calls. init, powerCycle and
    /// powerCyclePort return 0 on success; PoE brackets every other call between a successful init
    /// and a deinit.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    public static class PoEPInvoke
    {
        [DllImport("PoE.dll", ExactSpelling = true, SetLastError = true)]
        public static extern int PoE__init();

        [DllImport("PoE.dll", ExactSpelling = true, SetLastError = true)]
        public static extern void PoE__deinit();

        [DllImport("PoE.dll", ExactSpelling = true, SetLastError = true)]
        public static extern int PoE__powerCycle();

        [DllImport("PoE.dll", ExactSpelling = true, SetLastError = true)]
        public static extern int PoE__powerCyclePort(int port);

        [DllImport("PoE.dll", ExactSpelling = true, SetLastError = true)]
        public static extern PoEDeviceInfo PoE__getDeviceInfo();

        [DllImport("PoE.dll", ExactSpelling = true, SetLastError = true)]
        public static extern PoEBankInfo PoE__getBankInfo(int bank);

        [DllImport("PoE.dll", ExactSpelling = true, SetLastError = true)]
        public static extern PoEPortInfo PoE__getPortInfo(int port);
    }
}
