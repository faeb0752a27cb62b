/*
 * Value type pairing a username with a password for the simulated recorder.
 */
namespace VIGILClient.EdgeDevices.UdpCamSimulatedDvr
{
    struct Account
    {
        public string Username;
        public string Password;
    }
}
