/*
 * Holds one device's connection and relay status as plain settable values, with no logic of its
 * own. The constructor sets the three text fields to empty strings so they start non-null; the
 * numeric ones start at zero.
 */
using VIGILClient.VIGILCom.VigilCommon;

namespace VIGILClient.VIGILCom.VigilConnect;

public class VigilConnectDeviceStatus
{
    public string InternalIP { get; set; }
    public string ExternalIP { get; set; }
    public long UdpEnabled { get; set; }
    public long UdpOnline { get; set; }
    public long DataOnline { get; set; }
    public long TcpOnline { get; set; }
    public long HttpOnline { get; set; }
    public string RelayAddress { get; set; }
    public long RelayPort { get; set; }
    public long RelayGroup { get; set; }
    public long RelayDataUsage { get; set; }
    public long TryDirect { get; set; }
    public long AllowUdt { get; set; }
    public long MaxLiveMinutes { get; set; }
    public VigilConnectDeviceStatus()
    {
        InternalIP = string.Empty;
        ExternalIP = string.Empty;
        RelayAddress = string.Empty;
    }
}
