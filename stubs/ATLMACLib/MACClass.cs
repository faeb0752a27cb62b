// Stand-in for the ATLMACLib COM library (a device library: this machine's network card), which is
// not in the tree. Only what the callers use: MAC/MACClass.GetMacAddress, the machine's serial
// number. It reads the real MAC address of this machine's network card.
using System.Linq;
using System.Net.NetworkInformation;

namespace ATLMACLib
{
    public interface MAC
    {
        /// <summary>
        /// The MAC address of this machine's network card as twelve upper-case hex digits
        /// ("02FC00000001"), or an empty string when the machine has none.
        /// </summary>
        string GetMacAddress();
    }

    public class MACClass : MAC
    {
        public string GetMacAddress()
        {
            // Cards that are up come first; loopback and tunnels have no card behind them.
            var card = NetworkInterface.GetAllNetworkInterfaces()
                .Where(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback
                         && n.NetworkInterfaceType != NetworkInterfaceType.Tunnel)
                .Select(n => new { Up = n.OperationalStatus == OperationalStatus.Up, Address = n.GetPhysicalAddress().GetAddressBytes() })
                .Where(n => n.Address.Length == 6 && n.Address.Any(b => b != 0))
                .OrderByDescending(n => n.Up)
                .FirstOrDefault();

            return card == null ? string.Empty : string.Concat(card.Address.Select(b => b.ToString("X2")));
        }
    }
}
