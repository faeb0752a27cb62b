using System.Collections.Generic;
using ATLALARMSLib;

namespace VIGILClient.EdgeDevices.UdpCamSimulatedDvr
{
    /// <summary>
    /// The server alarm types of a simulated recorder, whose cameras are edge devices: a camera raises
    /// its own input, motion and network status alarms; recorder-side analytics, V-POS and ANPR are not
    /// run for it.
    /// </summary>
    internal static class SeverAlarmTypeIds
    {
        public static readonly int[] SupportedTypeIds =
        {
            (int)EnumAlarmType.atDigitalInputAlarm,
            (int)EnumAlarmType.atMotionAlarm,
            (int)EnumAlarmType.atNetworkStatusAlarm
        };

        /// <summary>
        /// Types only a simulated recorder raises; none of the recorder's types is.
        /// </summary>
        public static readonly HashSet<int> UdpExclusiveTypeIds = new HashSet<int>();
    }
}
