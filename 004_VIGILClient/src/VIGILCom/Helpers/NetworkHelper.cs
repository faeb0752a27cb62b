/*
 * Opens server connections through the ATL socket component and loads their replies into a parser,
 * while managing the UI around it: wait cursor, progress window, busy animation and failure
 * messages. The ConnectSocket overloads form a chain. A port-index overload resolves the port from
 * the server, a server overload prepares the request and address, and the string overload does the
 * work and returns the socket's error code. Address helpers rewrite a "[F]" or "[U]" prefix to
 * "[T]" under different conditions. Separate utilities check network presence, compare two hosts
 * by IPv4 address and probe a TCP port.
 */
using ATLPARSERLib;
using ATLSOCKETLib;
using Vigil.Log;
using System;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using VIGILClient.ClientInterop;
using VIGILClient.ClientSettings;
using VIGILClient.VIGILCom.Common;
using VIGILClient.VIGILCom.VigilCommon;
using Vigil.General;
using Vigil.Localization;
using Vigil.Gui;
using static VIGILClient.VIGILCom.Common.CClientServer;
using Vigil.Theme;

namespace VIGILClient.VIGILCom.Helpers
{
    public static class NetworkHelper
    {
		private static readonly ILogger _logger = LogService.GetLogger("NetworkHelper");

        /// <summary>
        /// When set, ConnectSocket neither sets nor restores the main form's wait cursor.
        /// </summary>
        public static bool MultiServerConnecting { get; set; }

        /// <summary>
        /// Windows IsNetworkAlive reports whether the local machine has any network connection;
        /// IsConnected discards the connection-type flags and says nothing about reaching a
        /// particular server.
        /// </summary>
        [DllImport("sensapi.dll")]
        private static extern bool IsNetworkAlive(out int flags);

        public static bool IsConnected
        {
            get
            {
                return IsNetworkAlive(out _);
            }
        } 

        internal static int ConnectSocket(IPSocket sock, Parser pars, CServer server, CRequest request,
            EnumIPPortIndex ePort = EnumIPPortIndex.eDataPort, bool bShowStatus = true,
            bool bShowError = true, bool bOverrideModalForm = false, Form parentForm = null,
            bool overrideMessage = true, bool enableWaitPing = false,
            bool vigilconnectpermission = true, string sUsername = "", bool busingvigilconnect = false)
        {
            // Resolves the enumerated port (the data port by default) through the server before
            // delegating.
            return ConnectSocket(sock, pars, server, request, server.GetIPPort(ePort), bShowStatus, bShowError,
                bOverrideModalForm, parentForm, overrideMessage, enableWaitPing, vigilconnectpermission, sUsername, busingvigilconnect);
        }

        /// <summary>
        /// Sets the request's EncryptData from the server before DataEx() is read for the payload,
        /// and passes the server's Description as the display name.
        /// </summary>
        internal static int ConnectSocket(IPSocket sock, Parser pars, CServer server, CRequest request,
            int port, bool bShowStatus = true, bool bShowError = true,
            bool bOverrideModalForm = false, Form parentForm = null, bool overrideMessage = true,
            bool enableWaitPing = false, bool vigilconnectpermission = true, string sUsername = "",
            bool busingvigilconnect = false)
        {
            // Set Encyrption Option
            request.EncryptData = server.UseEncryption;
            //server.Remote: when using UDP vigil connect, it shoud set tcp address to connect

            string sServerRemote = server.RemoteServer;
            // Only the "[U]" prefix is rewritten here, e.g. "[U]host" becomes "[T]host"; "[F]"
            // addresses are left for the conversion in the core overload.
            if(sServerRemote.StartsWith("[U]")){
                sServerRemote = "[T]" + sServerRemote.Substring(3); 
            }
     
            return ConnectSocket(sock, pars, server.Description, sServerRemote, request.DataEx(), port, bShowStatus,
                bShowError, bOverrideModalForm, parentForm, overrideMessage, enableWaitPing, vigilconnectpermission, sUsername, busingvigilconnect);
        }

        internal static int ConnectSocket(IPSocket sock, Parser pars, string sDescription, string sRemoteServer,
            string sDataToSend, int nIPPort, bool bShowStatus = true, bool bShowError = true,
            bool bOverrideModalForm = false, Form parentForm = null, bool overrideMessage = true,
            bool enableWaitPing = false,bool vigilconnectpermission = true, string sUsername = "", bool busingvigilconnect = false)
        {
            bool bCursorChanged;
            int nErrorCode;

            Form currentActiveForm = Form.ActiveForm;

            // Automation stays suppressed for the whole connect and parse, and is re-enabled just
            // before returning.
            CAutomation.SuppressAutomation = true;

            bCursorChanged = false;

            if (!MultiServerConnecting & bShowStatus)
            {
                Program.MainForm.Cursor = Cursors.WaitCursor;
                bCursorChanged = true;
            }

            // With no description, the messages and the progress window show "remote:port"
            // instead.
            if (sDescription.Length == 0)
                sDescription = sRemoteServer + ":" + nIPPort.ToString();

            sock.ServerDescription = sDescription;
            sock.ShowProgressWnd = true;
            sock.STStyleProgress = VigilThemeManager.CurrentTheme == VigilTheme.Dark;
            // Chooses the failure text the socket will use: the no-permission variant replaces
            // [XXX] with the description and [YYY] with the user name; every other case uses the
            // generic unable-to-connect text.
            if (overrideMessage)
            {
                if(busingvigilconnect){
                    if (vigilconnectpermission)
                    {
                        sock.SetCustomConnectFailedMessage(Languages.GetLanString("IDS_UNABLE_TO_CONNECT_TO_SERVER", false).Replace("[XXX]", sDescription));
                    }
                    else
                    {
                        string msg = Languages.GetLanString("IDS_NO_VIGILCONNECT_PERMISSION", false).Replace("[XXX]", sDescription);
                        sock.SetCustomConnectFailedMessage(msg.Replace("[YYY]", sUsername));
                    }
                }
                else{

                    sock.SetCustomConnectFailedMessage(Languages.GetLanString("IDS_UNABLE_TO_CONNECT_TO_SERVER", false).Replace("[XXX]", sDescription)); 
                }
            }
            // Status display is turned off while another modal form is open (unless
            // bOverrideModalForm is set) or while cameras are being added to sync; the socket then
            // runs its progress silently.
            bShowStatus &= (bOverrideModalForm || !CGlobals.IsModalFormShowing()) && !CGlobals.IsAddCameraToSync;
            if (!bShowStatus)
                sock.SilentProgress = true;

            if (enableWaitPing)
            {
                sock.EnableWaitPing(true, 15000, 3);
            }
            // The socket shows its own error only when no override message is used and errors are
            // wanted; otherwise the check below shows the message box, so at most one of the two
            // reports a failure.
            var sRetrievedData = sock.Connect(GetServerTcpVigilConnectAddressWhenUseUdp(sRemoteServer), nIPPort, sDataToSend, bShowStatus, !overrideMessage & bShowError);

            if (bShowError & overrideMessage)
            {
                if (sock.ErrorCode != 0)
                {
                    VigilMessageBox.Show(Languages.GetLanString("IDS_UNABLE_TO_CONNECT_TO_SERVER", false).Replace("[XXX]", sDescription),
                        Languages.GetLanString("IDS_SOCKET_ERROR_WHILE_CONNECTING", false) + " [" + sDescription + "]", MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                }
            }

            // The busy animation covers parsing of the reply and is attached to parentForm or the
            // main form; afterwards the form that was active before connecting is reactivated.
            if (bShowStatus)
            {
                LocalServices.BusyAnimation.Show(parentForm ?? Program.MainForm, false);
                LocalServices.BusyAnimation.UpdateString(LanguagesHelper.AppendEllipses(Languages.GetLanString("IDS_READING_DATA", false)));
            }
            
            // Loads the retrieved data into the parser through the statically imported
            // CClientServer.ChunkParsData; this runs whether or not the connect reported an error.
            ChunkParsData(ref pars, sRetrievedData);
            
            if (bShowStatus)
            {
                LocalServices.BusyAnimation.Hide();
                currentActiveForm?.Activate();
            }

            if (!MultiServerConnecting & bCursorChanged)
                Program.MainForm.Cursor = Cursors.Default;
            
            // Returns the socket's error code, where 0 is the value the check above treats as
            // success.
            nErrorCode = sock.ErrorCode;
            CAutomation.SuppressAutomation = false;
            return nErrorCode;
        }

        internal static string GetServerTcpVigilConnectAddressWhenUseUdp(string sRemoteServer)
        {
            string sResult = sRemoteServer;
            // Needs more than three characters and a "[F]" or "[U]" prefix; when
            // CVigilConnect.UseTCPinATLSocket is set, such addresses keep their remainder under
            // "[T]", e.g. "[F]cam01" becomes "[T]cam01".
            bool bIsUdpConnect = !string.IsNullOrEmpty(sRemoteServer) && sRemoteServer.Length > 3 && (sRemoteServer.Substring(0, 3) == "[F]" || sRemoteServer.Substring(0, 3) == "[U]");
            if(VigilConnect.CVigilConnect.UseTCPinATLSocket && bIsUdpConnect){
                sResult = "[T]" + sRemoteServer.Substring(3);
            }
            return sResult;
        }

        internal static string ApplyP2PConnectionSetting(string sRemoteServer)
        {
            string sResult = sRemoteServer;
            if (!string.IsNullOrEmpty(sRemoteServer) && sRemoteServer.Length > 3 && (sRemoteServer.Substring(0, 3) == "[F]" || sRemoteServer.Substring(0, 3) == "[U]")) {
                // Same prefix test, but the rewrite happens only when
                // HardwareSettings.AllowP2PConnection is off.
                if(!(bool)SettingsManager.GetSettingInstance<HardwareSettings>().AllowP2PConnection){
                    sResult = "[T]" + sRemoteServer.Substring(3);
                }
            }
            return sResult;
        }

        internal static string ForceTcpAddress(string sRemoteServer)
        {
            string sResult = sRemoteServer;
            // Unconditional form of the same rewrite; a bare three-character "[U]" is left
            // unchanged.
            if (!string.IsNullOrEmpty(sRemoteServer) && sRemoteServer.Length > 3 && (sRemoteServer.Substring(0, 3) == "[F]" || sRemoteServer.Substring(0, 3) == "[U]"))
            {
                sResult = "[T]" + sRemoteServer.Substring(3);
            }
            return sResult;
        }

        public static bool IsSameAddress(string host1, string host2)
        {
            if(string.IsNullOrEmpty(host1) || string.IsNullOrEmpty(host2)){
                return false;
            }
            IPAddress[] IPA_host1 = null;
            IPAddress[] IPA_host2 = null;
            // DNS failures are swallowed; an unresolved host leaves its array null, and the method
            // returns false.
            try
            {
                IPA_host1 = Dns.GetHostAddresses(host1);
                IPA_host2 = Dns.GetHostAddresses(host2);
            }
            catch { }
            string s_host1_ip = string.Empty;
            string s_host2_ip = string.Empty;
            if (IPA_host1 != null && IPA_host1.Length > 0 && IPA_host2!=null && IPA_host2.Length>0)
            {
                // Only the first IPv4 address of each host is compared; IPv6 results are ignored,
                // and a host with none gives an empty string that never matches.
                for (int i = 0; i < IPA_host1.Length; i++)
                {
                    if (IPA_host1[i].AddressFamily == AddressFamily.InterNetwork)
                    {
                        s_host1_ip = IPA_host1[i].ToString();
                        break;
                    }
                }
                for (int i = 0; i < IPA_host2.Length; i++)
                {
                    if (IPA_host2[i].AddressFamily == AddressFamily.InterNetwork)
                    {
                        s_host2_ip = IPA_host2[i].ToString();
                        break;
                    }
                }
                // A loopback result for host1 is swapped for this machine's first IPv4 address, so
                // "localhost" matches the machine's own network address given as host2.
                if (s_host1_ip == "127.0.0.1" && s_host1_ip != s_host2_ip)
                {
                    s_host1_ip = GetLocalIP();
                }
                return !string.IsNullOrEmpty(s_host1_ip) && s_host1_ip == s_host2_ip;
            }
            return false;
        }

        private static string GetLocalIP()
        {
            // "?" is returned when the host has no IPv4 address, and it cannot equal a resolved
            // address.
            string sLocalIP = "?";
            IPHostEntry IPHost = Dns.GetHostEntry(Dns.GetHostName());
            foreach (IPAddress IPA in IPHost.AddressList)
            {
                if (IPA.AddressFamily == AddressFamily.InterNetwork)
                {
                    sLocalIP = IPA.ToString();
                    break;
                }
            }
            return sLocalIP;
        }

        public static bool IsTcpPortAvailabile(string hostname, int port)
        {
            // Makes a real, blocking connection attempt: true means something accepted on that
            // port, and any exception, including refusal or failed name resolution, gives false;
            // the client is disposed either way.
            using (TcpClient client = new TcpClient())
            {
                try
                {
                    client.Connect(hostname, port);
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }
    }
}
