using System;
using ATLLIVEFEEDCLIENTLib;

namespace VIGILClient.EdgeDevices.UdpCamSimulatedDvr
{
    /// <summary>
    /// What the client needs to know of a recorder that a UDP camera simulates: how the logon reply
    /// names it, the camera's own HTTP port and video source, and the firmware the client expects.
    /// </summary>
    internal static class AdaptionUtil
    {
        /// <summary>The value of the logon reply's SimulatedDVR field for a UDP camera.</summary>
        private const string UDP_SIMULATED_DVR = "UDP";

        public const int UdpCameraDefaultNativeHttpPort = 80;

        public const EnumLiveVideoSource UdpCameraLiveVideoSourceType = EnumLiveVideoSource.eVideoUDP;

        /// <summary>
        /// The camera's built-in account, used when no user is logged on; the tree holds no
        /// credentials for it, so it is empty and the camera asks for its own.
        /// </summary>
        public static readonly Account UdpCameraNativeAccount = new Account { Username = string.Empty, Password = string.Empty };

        /// <summary>The oldest firmware the client works with: the 5.00.0000 it asks of every other recorder.</summary>
        public static class UdpFirmvarePrerequisiteVersion
        {
            public const string VersionString = "5.00.0000";
        }

        public static bool IsUdpSimulatedDvr(string simulatedDvr)
        {
            return string.Equals(simulatedDvr, UDP_SIMULATED_DVR, StringComparison.OrdinalIgnoreCase);
        }
    }
}
