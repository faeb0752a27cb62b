using System;

namespace VIGILClient.EdgeDevices.HikCamSimulatedDvr
{
    /// <summary>
    /// A recorder that a Hikvision camera simulates, as the logon reply names it.
    /// </summary>
    internal static class HikCamAdaptionUtil
    {
        /// <summary>The value of the logon reply's SimulatedDVR field for a Hikvision camera.</summary>
        private const string HIK_SIMULATED_DVR = "HIK";

        public static bool IsHikSimulatedDvr(string simulatedDvr)
        {
            return string.Equals(simulatedDvr, HIK_SIMULATED_DVR, StringComparison.OrdinalIgnoreCase);
        }
    }
}
