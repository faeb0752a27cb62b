using System.Collections.Generic;
using static ATLVIGILLib.PoEPInvoke;
using Vigil.PInvoke;

namespace ATLVIGILLib
{
    public class PoE : AbstractNativeObjectWrapper
    {
        private static readonly object lockObject = new();

        /* Checks if a PoE device exists.
        * Usage: PoE.Exists()
        * Returns: true if exists, false otherwise.
        */
        public static bool Exists() {
            // One shared lock serialises every init and deinit pair, so two callers never hold the
            // driver open at once.
            lock (lockObject) {
                // The driver returns 0 from init on success, and each successful init is matched
                // by a deinit before the lock is released.
                if (PoE__init() == 0) {
                    PoE__deinit();
                    return true;
                }
            }

            return false;
        }

        /* Resets a PoE device, immediately powering it down and back up.
        * Usage: PoE.Reset()
        * Returns: true on success, false on any issue.
        */
        public static bool Reset(int port = -1) {
            bool ret = false;
            lock (lockObject) {
                if (PoE__init() == 0) {
                    // A negative port, including the default -1, power-cycles the whole device;
                    // zero or above cycles just that port.
                    if (port >= 0)
                        ret = (PoE__powerCyclePort(port) == 0);
                    else
                        ret = (PoE__powerCycle() == 0);
                    PoE__deinit();
                }
            }
            
            return ret;
        }

        /* Polls the PoE device for information.
        * Usage: PoE.GetInfo(out deviceInfo, out bankInfos, out portsInfo)
        * Output parameters: deviceInfo, bankInfos, portsInfo
        * Returns: true on success, false on any issue.
        */
        public static bool GetInfo(out PoEDeviceInfo? deviceInfo, out List<PoEBankInfo> bankInfos, out List<PoEPortInfo> portsInfo) {
            deviceInfo = null;
            bankInfos = null;
            portsInfo = null;

            lock (lockObject) {
                if (PoE__init() == 0) {
                    var info = PoE__getDeviceInfo();
                    // The bank and port lists are built only when validInfo is exactly 1; their
                    // lengths come from banks and numPorts in the same report.
                    if (info.validInfo == 1) {
                        // Output device info
                        deviceInfo = info;

                        bankInfos = new();
                        // Gather the bank information
                        for (int i = 0; i < info.banks; ++i) {
                            bankInfos.Add(PoE__getBankInfo(i));
                        }

                        portsInfo = new();
                        // Gather the port information
                        for (int i = 0; i < info.numPorts; ++i) {
                            portsInfo.Add(PoE__getPortInfo(i));
                        }
                    }
                    PoE__deinit();
                }
            }
            // Success needs all three outputs set, which happens only when the device reported
            // valid info; a failed init or an invalid report leaves all three null.
            return deviceInfo.HasValue && bankInfos != null && portsInfo != null;
        }
    }
}
