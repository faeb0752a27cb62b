/*
 * Lists server endpoints and remembers which one last worked. A static constructor builds a fixed
 * list of address and port pairs and loads a second, load-balancer list from a text file, looked
 * for first beside the application and then at a fixed install path. Each file line is read as
 * address:port. The last working endpoint of each kind is stored as an address and port pair under
 * the current user's registry, and the Get methods read it back, returning null when either value
 * is missing or the port is not a number.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using Vigil.Core;

namespace VIGILClient.VIGILCom.VigilConnect
{
    internal class VigilConnectServer
    {
        /// <summary>
        /// Filled once in the static constructor and exposed read-only through AllConnectServers.
        /// </summary>
        private static readonly List<VigilConnectServer> _connectServers;
        /// <summary>
        /// Empty when no server file exists; GetConnectServersViaDNS returns this same list, not a
        /// copy, so a caller's changes affect every later caller.
        /// </summary>
        private static readonly List<VigilConnectServer> _loadBalancerServers;

        /// <summary>
        /// Splits on CRLF only, so LF-only text arrives as one entry. A line is kept only when
        /// splitting on ':' gives exactly two non-empty parts, and a port that does not parse is
        /// stored as 0. Example: "host:22700" gives (host, 22700), "host:abc" gives (host, 0), and
        /// "host:1:2" is dropped.
        /// </summary>
        private static void GetConnectServersFromStr(string hostedServerList, out List<VigilConnectServer> vigilConnectServers)
        {
            vigilConnectServers = new List<VigilConnectServer>();
            var vigilConnectServerList = hostedServerList.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            foreach (var vigilConnectServer in vigilConnectServerList)
            {
                var vigilConnectServerDetail = vigilConnectServer.Split(new[] { ":" }, StringSplitOptions.RemoveEmptyEntries);
                if (vigilConnectServerDetail.Length == 2)
                {
                    int port;
                    int.TryParse(vigilConnectServerDetail[1], out port);
                    vigilConnectServers.Add(new VigilConnectServer(vigilConnectServerDetail[0], port));
                }
            }
        }
        static VigilConnectServer()
        {
            _connectServers = new List<VigilConnectServer>(new[]
          {
              new VigilConnectServer("connect-ip.example", 22700),
              new VigilConnectServer("203.0.113.10", 22700),
              new VigilConnectServer("203.0.113.10", 80 ),
              new VigilConnectServer("203.0.113.10", 443),
              new VigilConnectServer("relay-cloud.example", 22700),
              new VigilConnectServer("relay-cloud.example", 80),
              new VigilConnectServer("relay-cloud.example", 443),
              new VigilConnectServer("203.0.113.20", 22700),
              new VigilConnectServer("203.0.113.20", 80),
              new VigilConnectServer("203.0.113.20", 443)
          });
            // Runs after the fixed list is built; a missing file leaves the load-balancer list
            // empty rather than null.
            InitLoadBalancerListFromFile(out _loadBalancerServers);
        }

        private VigilConnectServer(string address, int port)
        {
            Address = address;
            Port = port;
        }

        public string Address { get; set; }

        public int Port { get; set; }

        public static ReadOnlyCollection<VigilConnectServer> AllConnectServers => _connectServers.AsReadOnly();

        #region Constants

        private const string REG_KEY_EASY_LINK_LAST_IP = "LastWorkingIP";
        private const string REG_KEY_EASY_LINK_LAST_PORT = "LastWorkingPort";
        private const string REG_KEY_EASY_LINK_LAST_IP_LOADBALANCER = "LastWorkingDnsIP";
        private const string REG_KEY_EASY_LINK_LAST_PORT_LOADBALANCER = "LastWorkingDnsPort";
        private const string REG_EASY_LINK = "\\EasyLink";
        private const string REG_VIGIL_PATH = "Software\\ZENLELIX Tech\\Vigil DVR";
        private const string SERVER_FILE_NAME = "vigilconnectservers.txt";
        private const string SERVER_FILE_PATH = "C:\\Program Files (x86)\\Vigil\\Config\\vigilconnectservers.txt";

        #endregion

        /// <summary>
        /// Does nothing for a null server or a blank address. The port is written as its decimal
        /// text with a DWord kind, and GetLastConnectableServer parses it back from text.
        /// </summary>
        public static void SaveAsLastConnectableServer(VigilConnectServer srv)
        {
            if (srv != null && !string.IsNullOrWhiteSpace(srv.Address))
            {
                CRegistry.WriteRegKey(Microsoft.Win32.RegistryValueKind.String, Microsoft.Win32.Registry.CurrentUser,
                    REG_VIGIL_PATH + REG_EASY_LINK, REG_KEY_EASY_LINK_LAST_IP, srv.Address);
                CRegistry.WriteRegKey(Microsoft.Win32.RegistryValueKind.DWord, Microsoft.Win32.Registry.CurrentUser,
                    REG_VIGIL_PATH + REG_EASY_LINK, REG_KEY_EASY_LINK_LAST_PORT, srv.Port.ToString());
            }
        }

        private static void InitLoadBalancerListFromFile(out List<VigilConnectServer> _connectServers)
        {
            _connectServers = new List<VigilConnectServer>();
            string filePath;
            // The copy beside the application takes priority over the one at the fixed install
            // path; with neither, the method returns with the empty list already assigned.
            if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + SERVER_FILE_NAME))
            {
                filePath = AppDomain.CurrentDomain.BaseDirectory + SERVER_FILE_NAME;
            }
            else if(File.Exists(SERVER_FILE_PATH))
            {
                filePath = SERVER_FILE_PATH;
            }
            else
            {
                return;
            }

            using (var fileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read))
            {
                // The whole file is read into one buffer and decoded as ASCII; an empty file skips
                // parsing and leaves the list empty.
                var bytes = new byte[fileStream.Length];
                if (fileStream.Read(bytes, 0, (int)fileStream.Length) > 0)
                {
                    var fileStr = System.Text.Encoding.ASCII.GetString(bytes);
                    GetConnectServersFromStr(fileStr, out _connectServers);
                }
            }
        }

        public static List<VigilConnectServer> GetConnectServersViaDNS()
        {
            return _loadBalancerServers;
        }

        /// <summary>
        /// Same rules as SaveAsLastConnectableServer, but under the load-balancer value names, so
        /// the two remembered servers are kept apart.
        /// </summary>
        public static void SaveAsLastConnectableLoadBalancerServer(VigilConnectServer srv)
        {
            if (srv != null && !string.IsNullOrWhiteSpace(srv.Address))
            {
                CRegistry.WriteRegKey(Microsoft.Win32.RegistryValueKind.String, Microsoft.Win32.Registry.CurrentUser,
                    REG_VIGIL_PATH + REG_EASY_LINK, REG_KEY_EASY_LINK_LAST_IP_LOADBALANCER, srv.Address);
                CRegistry.WriteRegKey(Microsoft.Win32.RegistryValueKind.DWord, Microsoft.Win32.Registry.CurrentUser,
                    REG_VIGIL_PATH + REG_EASY_LINK, REG_KEY_EASY_LINK_LAST_PORT_LOADBALANCER, srv.Port.ToString());
            }
        }

        public static VigilConnectServer GetLastConnectableLoadBalancerServer()
        {
            var addr = CRegistry.ReadRegKey(Microsoft.Win32.Registry.CurrentUser, REG_VIGIL_PATH + REG_EASY_LINK,
                REG_KEY_EASY_LINK_LAST_IP_LOADBALANCER, string.Empty);
            var portStr = CRegistry.ReadRegKey(Microsoft.Win32.Registry.CurrentUser, REG_VIGIL_PATH + REG_EASY_LINK,
                REG_KEY_EASY_LINK_LAST_PORT_LOADBALANCER, string.Empty);
            // Both values must be present: a blank address or a port text that is not an integer
            // gives null, so callers must handle having no remembered server.
            if (!string.IsNullOrWhiteSpace(addr) && int.TryParse(portStr, out int port))
            {
                return new VigilConnectServer(addr, port);
            }
            return null;
        }

        public static VigilConnectServer GetLastConnectableServer()
        {
            var addr = CRegistry.ReadRegKey(Microsoft.Win32.Registry.CurrentUser, REG_VIGIL_PATH + REG_EASY_LINK,
                REG_KEY_EASY_LINK_LAST_IP, string.Empty);
            var portStr = CRegistry.ReadRegKey(Microsoft.Win32.Registry.CurrentUser, REG_VIGIL_PATH + REG_EASY_LINK,
                REG_KEY_EASY_LINK_LAST_PORT, string.Empty);
            // Same check as the load-balancer version, applied to the values written by
            // SaveAsLastConnectableServer.
            if (!string.IsNullOrWhiteSpace(addr) && int.TryParse(portStr, out int port))
            {
                return new VigilConnectServer(addr, port);
            }
            return null;
        }
    }
}
