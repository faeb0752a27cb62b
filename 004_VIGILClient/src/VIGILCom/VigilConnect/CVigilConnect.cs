/*
 * Resolves a device alias or serial into a reachable address and port set by asking lookup
 * servers, probing the returned addresses and copying the winner into a caller-supplied CServer.
 * GetVigilConnectInformationEx sends a connect-information request through
 * SendRequest2ReachableVigilConnect, which tries DNS-listed servers and then the static list, each
 * attempt going through SendRequest2VigilConnectServer and parsing the reply into a Parser. If
 * that request yields no record, it falls back to GetVigilConnectInformation, which gets a tuple
 * from SendVigilConnectCommad and may repeat the lookup with relay forced. State shared across
 * calls lives outside this class: CServer.TriedDirectConnect suppresses repeated direct probes,
 * and VigilConnectServer remembers the last server that answered. Alias checks, device status and
 * customer login reuse the same send path with other sub-commands.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ATLSOCKETLib;
using VIGILClient.VIGILCom.Common;
using VIGILClient.VIGILCom.VigilCommon;
using Vigil.Gui;
using CServer = VIGILClient.VIGILCom.VigilCommon.CServer;

namespace VIGILClient.VIGILCom.VigilConnect
{
    /// <summary>
    /// Static and holds no per-call state of its own; what persists between calls is the caller's
    /// CServer and the servers remembered by VigilConnectServer.
    /// </summary>
    internal static class CVigilConnect
    {
        #region Constants
        /// <summary>
        /// Milliseconds: 30000 becomes a 30-second socket timeout in
        /// SendRequest2VigilConnectServer.
        /// </summary>
        private const int VIGIL_CONNECT_TIMEOUT = 30000;
        #endregion

        /// <summary>
        /// Returns true only when one of the internal, external or relay probes answers, after
        /// copying that address and its ports into oServer when it is given. sAlias must not be
        /// null because it is trimmed. oSock is used only for the lookup request; each probe in
        /// CheckServer opens its own socket. When the lookup leaves the parser empty, every out
        /// value comes from GetVigilConnectInformation instead.
        /// </summary>
        internal static bool GetVigilConnectInformationEx(string sAlias, bool bCheckRelayRegisterStatus, out bool bRelayRegistered, out bool bVigilConnectPermission, out bool bVigilConnectConnected, out bool bAliasNameExists, out bool bCancelled, string username, CServer oServer = null, bool bShowMessage = true, IPSocket oSock = null)
        {
            bRelayRegistered = false;
            bVigilConnectPermission = false;
            // Starts true and is cleared only when no probe answers or the alias lookup fails, so
            // a success path never has to set it.
            bVigilConnectConnected = true;
            // When the caller's server already recorded a failed direct attempt, both direct
            // probes below are skipped and only the relay is probed; without oServer direct probes
            // are always allowed.
            bool bTriedDirect = oServer != null ? oServer.TriedDirectConnect : false;
            CRequest oReq = new CRequest();
            oReq.ServerCommand = ATLREQUESTLib.eCommand.eEasyLinkCommand;
            oReq.AddParam("SubCommand", ((int)VigilConnectCommandIds.eEZGetConnectInformation).ToString());
            oReq.AddParam("Alias", sAlias.Trim());
            oReq.AddParam("APP", System.Windows.Forms.Application.ProductName);
            oReq.AddParam("Username", username);
            oReq.AddParam("SupportUDP", "1");
            ATLPARSERLib.Parser oPar = new ATLPARSERLib.Parser();
            bool bUserInitiativeCancelled = false;
            bool bUseExternalPorts = false;
            // Out parameters must be assigned before any return, including the early return to the
            // fallback method.
            bAliasNameExists = false;
            bCancelled = false;
            // All three must hold: some lookup server answered, the parser holds a record, and
            // Result is "1"; a reply with no Result field reads as "0" and fails.
            if (SendRequest2ReachableVigilConnect(oReq, oPar, ref bUserInitiativeCancelled, true, bShowMessage, oSock)
                && (!oPar.IsEOF())
                && oPar.Field("Result", "0") == "1")
            {
                // A missing or unparsable field defaults to 1, so the device counts as registered:
                // field absent gives "1", which converts to 1, which yields true.
                bRelayRegistered =
                    Vigil.Utils.NoneExceptionConvert.ToInt32WithDefault(oPar.Field("RelayRegisted", "1"), 1) ==
                    1;

                // Unlike the relay flag, permission defaults to 0, so a missing UserRight field
                // means no permission.
                bVigilConnectPermission =
                    Vigil.Utils.NoneExceptionConvert.ToInt32WithDefault(oPar.Field("UserRight", "0"), 0) == 1;

                bCancelled = false;
                bAliasNameExists = true;
                string dvrInternalIp = oPar.Field("InternalIP", "");
                string dvrExternalIp = oPar.Field("ExternalIP", "");
                string relayIp = oPar.Field("RelayIP", "");
                string tempSerialNumber = oPar.Field("SerialNumber", "");
                string tempClientExternalIp = oPar.Field("ClientExternalIP", "");

                // Each port falls back to 0 when missing or not numeric; a 0 DataPortIn disables
                // both the internal probe and the relay probe below.
                int tempDataPortIn = Vigil.Utils.NoneExceptionConvert.ToInt32WithDefault(oPar.Field("DataPortIn", ""), 0);
                int tempLivePortIn = Vigil.Utils.NoneExceptionConvert.ToInt32WithDefault(oPar.Field("LivePortIn", ""), 0);
                int tempPlaybackPortIn = Vigil.Utils.NoneExceptionConvert.ToInt32WithDefault(oPar.Field("PlaybackPortIn", ""), 0);
                int tempRemoteUpdatesPortIn = Vigil.Utils.NoneExceptionConvert.ToInt32WithDefault(oPar.Field("RemoteUpdatesPortIn", ""), 0);
                int tempCameraControlPortIn = Vigil.Utils.NoneExceptionConvert.ToInt32WithDefault(oPar.Field("CameraControlPortIn", ""), 0);
                int tempRemoteRegPortIn = Vigil.Utils.NoneExceptionConvert.ToInt32WithDefault(oPar.Field("RemoteRegPortIn", ""), 0);
                int tempSmartSearchPortIn = Vigil.Utils.NoneExceptionConvert.ToInt32WithDefault(oPar.Field("SmartSearchPortIn", ""), 0);
                int tempChatPortIn = Vigil.Utils.NoneExceptionConvert.ToInt32WithDefault(oPar.Field("ChatPortIn", ""), 0);
                int tempHTTPPortIn = Vigil.Utils.NoneExceptionConvert.ToInt32WithDefault(oPar.Field("HTTPPortIn", ""), 0);
                int tempMediaServerPortIn = Vigil.Utils.NoneExceptionConvert.ToInt32WithDefault(oPar.Field("MediaServerPortIn", ""), 0);
                int tempWebBrowserPortIn = Vigil.Utils.NoneExceptionConvert.ToInt32WithDefault(oPar.Field("WebBrowserPortIn", ""), 0);

                // The Out ports are used only after the external-address probe succeeds; a 0
                // DataPortOut disables that probe.
                int tempDataPortOut = Vigil.Utils.NoneExceptionConvert.ToInt32WithDefault(oPar.Field("DataPortOut", ""), 0);
                int tempLivePortOut = Vigil.Utils.NoneExceptionConvert.ToInt32WithDefault(oPar.Field("LivePortOut", ""), 0);
                int tempPlaybackPortOut = Vigil.Utils.NoneExceptionConvert.ToInt32WithDefault(oPar.Field("PlaybackPortOut", ""), 0);
                int tempRemoteUpdatesPortOut = Vigil.Utils.NoneExceptionConvert.ToInt32WithDefault(oPar.Field("RemoteUpdatesPortOut", ""), 0);
                int tempCameraControlPortOut = Vigil.Utils.NoneExceptionConvert.ToInt32WithDefault(oPar.Field("CameraControlPortOut", ""), 0);
                int tempRemoteRegPortOut = Vigil.Utils.NoneExceptionConvert.ToInt32WithDefault(oPar.Field("RemoteRegPortOut", ""), 0);
                int tempSmartSearchPortOut = Vigil.Utils.NoneExceptionConvert.ToInt32WithDefault(oPar.Field("SmartSearchPortOut", ""), 0);
                int tempChatPortOut = Vigil.Utils.NoneExceptionConvert.ToInt32WithDefault(oPar.Field("ChatPortOut", ""), 0);
                int tempHTTPPortOut = Vigil.Utils.NoneExceptionConvert.ToInt32WithDefault(oPar.Field("HTTPPortOut", ""), 0);
                int tempMediaServerPortOut = Vigil.Utils.NoneExceptionConvert.ToInt32WithDefault(oPar.Field("MediaServerPortOut", ""), 0);
                int tempWebBrowserPortOut = Vigil.Utils.NoneExceptionConvert.ToInt32WithDefault(oPar.Field("WebBrowserPortOut", ""), 0);
                int tempMaxLiveMinutes = Vigil.Utils.NoneExceptionConvert.ToInt32WithDefault(oPar.Field("MaxLiveMinutes", ""), 0);

                // serverAddr is overwritten before every probe and only read after one succeeds,
                // so at that point it holds the address that answered.
                bool directConnectSuccess = false;
                string serverAddr = string.Empty;

                if (!bTriedDirect && !string.IsNullOrEmpty(dvrInternalIp) && tempDataPortIn > 0)
                {
                    // trying to connect to VMS via internal IP, and this cannot only success
                    // while they are in same subnets, DVR and Control Center
                    serverAddr = dvrInternalIp;
                    // The serial number goes to CheckServer, whose success depends only on the
                    // socket result of an eCheckServer request.
                    directConnectSuccess = CheckServer(dvrInternalIp, tempDataPortIn, tempSerialNumber);
                }

                // Reached only when the internal probe did not answer or was skipped, so the
                // internal address wins whenever both would work.
                if (!bTriedDirect && !directConnectSuccess && !string.IsNullOrEmpty(dvrExternalIp) && tempDataPortOut > 0)
                {
                    // trying to connect to VMS via external IP, and this may success if
                    // dvr and control center (a) in different subnets; (b) in same subnets and support NAT Loopback
                    serverAddr = dvrExternalIp;
                    directConnectSuccess = CheckServer(dvrExternalIp, tempDataPortOut, tempSerialNumber);
                    if (directConnectSuccess)
                    {
                        // This flag is what switches every port below from the In to the Out
                        // value; success on the internal or relay address keeps the In values.
                        bUseExternalPorts = true;
                    }
                }

                // Recorded after both direct probes failed or were skipped, so the next call with
                // the same server goes straight to the relay.
                if (!directConnectSuccess && oServer != null)
                {
                    oServer.TriedDirectConnect = true;
                }

                if (!directConnectSuccess && !string.IsNullOrEmpty(relayIp) && tempDataPortIn > 0)
                {
                    // trying to connect relay server, this always shall success
                    serverAddr = relayIp;
                    // The relay is probed on the internal data port and with an empty serial
                    // number.
                    directConnectSuccess = CheckServer(relayIp, tempDataPortIn, "");
                }

                if (!directConnectSuccess)
                {
                    bVigilConnectConnected = false;
                    if (bShowMessage)
                    {
                        VigilMessageBox.Show(Vigil.Localization.Languages.GetLanString("IDS_FAILED_TO_CONNECT_VIGIL_CONNECT", false),
                            Vigil.Localization.Languages.GetLanString("IDS_ERRORCAPTION", false),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Warning);
                    }
                    // Returns without the fallback lookup; bAliasNameExists stays true because the
                    // alias itself was found.
                    return false;
                }

                if (oServer != null)
                {
                    // RemoteServerOriginal keeps the address exactly as probed, while RemoteServer
                    // receives what NetworkHelper.GetServerTcpVigilConnectAddressWhenUseUdp
                    // derives from it.
                    oServer.RemoteServerOriginal = serverAddr;
                    oServer.RemoteServer = Helpers.NetworkHelper.GetServerTcpVigilConnectAddressWhenUseUdp(serverAddr);
                    oServer.SerialNumber = tempSerialNumber;
                    // Each port takes the Out value only after an external success. For example,
                    // with DataPortIn 5000 and DataPortOut 15000, an external success stores 15000
                    // and an internal or relay success stores 5000.
                    oServer.SetIpport(CClientServer.EnumIPPortIndex.eDataPort, bUseExternalPorts ? tempDataPortOut : tempDataPortIn);
                    oServer.SetIpport(CClientServer.EnumIPPortIndex.eLivePort, bUseExternalPorts ? tempLivePortOut : tempLivePortIn);
                    oServer.SetIpport(CClientServer.EnumIPPortIndex.ePlaybackPort, bUseExternalPorts ? tempPlaybackPortOut : tempPlaybackPortIn);
                    oServer.SetIpport(CClientServer.EnumIPPortIndex.eRemoteUpdatesPort, bUseExternalPorts ? tempRemoteUpdatesPortOut : tempRemoteUpdatesPortIn);
                    oServer.SetIpport(CClientServer.EnumIPPortIndex.eCameraControlPort, bUseExternalPorts ? tempCameraControlPortOut : tempCameraControlPortIn);
                    oServer.SetIpport(CClientServer.EnumIPPortIndex.eRemoteRegPort, bUseExternalPorts ? tempRemoteRegPortOut : tempRemoteRegPortIn);
                    oServer.SetIpport(CClientServer.EnumIPPortIndex.eSmartSearchPort, bUseExternalPorts ? tempSmartSearchPortOut : tempSmartSearchPortIn);
                    oServer.SetIpport(CClientServer.EnumIPPortIndex.eHTTPPort, bUseExternalPorts ? tempHTTPPortOut : tempHTTPPortIn);
                    oServer.SetIpport(CClientServer.EnumIPPortIndex.eWebBrowserPort, bUseExternalPorts ? tempWebBrowserPortOut : tempWebBrowserPortIn);

                    bAliasNameExists = true;
                }

                // Success is reported even without oServer; the caller then receives only the
                // flags.
                return true;
            }

            // An empty parser means no lookup server produced a record, so the older sub-command
            // is tried and its result and all out values are returned unchanged.
            if (oPar.IsEOF())
            {
                //server not reachable or incompatible, try old way
                return GetVigilConnectInformation(sAlias, bCheckRelayRegisterStatus,
                    out bRelayRegistered, out bVigilConnectPermission, out bVigilConnectConnected,
                    out bAliasNameExists, out bCancelled,
                    username, oServer, bShowMessage, oSock);
            }
            else
            {
                // A record came back but Result was not "1", so the alias is reported as unknown
                // unless the user cancelled.
                bVigilConnectConnected = false;
                bAliasNameExists = false;
                bCancelled = bUserInitiativeCancelled;
                if (bShowMessage)
                {
                    VigilMessageBox.Show(bUserInitiativeCancelled ? Vigil.Localization.Languages.GetLanString("IDS_OPERATION_CANCELLED", false) : "Can not find Alias/Serial number in Vigil Connect Server.",
                        Vigil.Localization.Languages.GetLanString("IDS_ERRORCAPTION", false),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                }
            }

            return false;
        }

        /// <summary>
        /// Probes one address by sending an eCheckServer request with a 5-second timeout. Success
        /// depends only on the socket error code: the reply is parsed into a local parser that is
        /// never read, and serialNumber is not placed in the request.
        /// </summary>
        static bool CheckServer(string srvIp, int port, string serialNumber)
        {
            CRequest oReq = new CRequest();
            oReq.ServerCommand = ATLREQUESTLib.eCommand.eCheckServer;
            IPSocket oSock = new IPSocket();
            oSock.Timeout = 5;
            oSock.ShowProgressWnd = true;
            oSock.STStyleProgress = Vigil.Theme.VigilThemeManager.CurrentTheme == Vigil.Theme.VigilTheme.Dark;
            ATLPARSERLib.Parser oPar = new ATLPARSERLib.Parser();

            // vc-relay force TCP
            if (srvIp.StartsWith("[U]"))
            {
                srvIp = "[T]" + srvIp.Substring(3);
            }

            // A progress window appears unless the socket is silent, and socket errors are not
            // displayed, so failures reach the caller only through the return value.
            CClientServer.ChunkParsData(ref oPar, oSock.Connect(srvIp, port, oReq.DataEx(), !oSock.SilentProgress, false));
            return oSock.ErrorCode == (int)ATLSOCKETLib.eSocketErrors.IP_SUCCESS;
        }

        /// <summary>
        /// Older lookup path, used directly or as the fallback when the newer request returns no
        /// record. An unprefixed address from the lookup is probed directly first. If that probe
        /// fails, the lookup is repeated with relay forced, and that relay answer is accepted
        /// without a probe. Prefixed addresses are accepted as returned. Any message gathered along
        /// the way is shown at the end when bShowMessage is set.
        /// </summary>
        internal static bool GetVigilConnectInformation(string sAlias, bool bCheckRelayRegistedStatus, out bool bRelayRegisterd, out bool bVigilConnectPermission, out bool bVigilConnectConnected, out bool bAliasNameExists, out bool bCancelled, string username, CServer oServer = null, bool bShowMessage = true, IPSocket oSock = null)
        {
            bool bTriedDirect = oServer != null ? oServer.TriedDirectConnect : false; // to avoid repeated direct connect

            string remoteServer;
            string serialNumber;
            Dictionary<CClientServer.EnumIPPortIndex, int> ports;
            string message;
            string title;
            // Tuple layout from SendVigilConnectCommad: Item1 success, Item2 message, Item3
            // address, Item4 serial, Item5 ports, Item6 title, Item7 (relay registered, lookup
            // connected, alias exists, user permission).
            Tuple<bool, string, string, string, Dictionary<CClientServer.EnumIPPortIndex, int>, string, Tuple<bool, bool, bool, bool>>
                res = SendVigilConnectCommad(sAlias, false, bTriedDirect, username, oSock);
            ports = res.Item5;
            message = res.Item2;
            title = res.Item6;
            bool
                bSucceeded = false;
            // Optimistic defaults; only the failure branches below clear the relay, connection and
            // alias flags.
            bRelayRegisterd = true;
            bVigilConnectPermission = false;
            bVigilConnectConnected = true;
            bAliasNameExists = true;
            bCancelled = false;

            if (res.Item1)
            {
                bVigilConnectPermission = res.Item7.Item4;
                bSucceeded = true;
                remoteServer = res.Item3;
                serialNumber = res.Item4;

                // IndexOf(x, 0, 3) == 0 tests whether the address starts with that prefix.
                // "[T]host" skips the probe and goes to the relay-status branch, while "host" is
                // probed directly. Addresses shorter than three characters also skip the probe.
                if (remoteServer.Length >= 3 && !(remoteServer.IndexOf("[T]", 0, 3) == 0 || remoteServer.IndexOf("[U]", 0, 3) == 0 || remoteServer.IndexOf("[F]", 0, 3) == 0))
                {
                    bSucceeded = false;
                    CRequest oReq = new CRequest();
                    oReq.ServerCommand = ATLREQUESTLib.eCommand.eCheckServer;
                    // A caller-supplied socket is reused, so its timeout and progress settings are
                    // overwritten here.
                    if (oSock == null) oSock = new IPSocket();
                    oSock.Timeout = 5;
                    oSock.ShowProgressWnd = true;
                    oSock.STStyleProgress = Vigil.Theme.VigilThemeManager.CurrentTheme == Vigil.Theme.VigilTheme.Dark;
                    ATLPARSERLib.Parser oPar = new ATLPARSERLib.Parser();
                    // eDataPort is always present here because SendVigilConnectCommad fills the
                    // port dictionary whenever it reports success.
                    CClientServer.ChunkParsData(ref oPar, oSock.Connect(remoteServer, ports[CClientServer.EnumIPPortIndex.eDataPort], oReq.DataEx(), !oSock.SilentProgress, false));

                    if (oSock.ErrorCode == (int)ATLSOCKETLib.eSocketErrors.IP_SUCCESS)
                    {
                        bSucceeded = true;
                        if (oServer != null)
                        {
                            oServer.RemoteServerOriginal = remoteServer;
                            oServer.RemoteServer = Helpers.NetworkHelper.GetServerTcpVigilConnectAddressWhenUseUdp(remoteServer);
                            oServer.SerialNumber = serialNumber;
                            foreach (var key in ports.Keys)
                            {
                                oServer.SetIpport(key, ports[key]);
                            }
                        }
                    }
                    else if (oSock.Cancelled) // user cancelled
                    {
                        bCancelled = true;
                        message = Vigil.Localization.Languages.GetLanString("IDS_NO_INFO_ON_VIGIL_CONNECT", false);
                    }
                    else
                    {
                        // A failed direct probe is recorded on the server, so later calls that
                        // read TriedDirectConnect skip the direct path.
                        if (oServer != null)
                        {
                            oServer.TriedDirectConnect = true;
                        }

                        // force to use relay
                        Tuple<bool, string, string, string, Dictionary<CClientServer.EnumIPPortIndex, int>, string, Tuple<bool, bool, bool, bool>> res1
                            = SendVigilConnectCommad(sAlias, false, true, username, oSock);
                        // The second lookup's message replaces the first, so it is the one shown
                        // if the dialog is enabled.
                        message = res1.Item2;
                        if (res1.Item1)
                        {
                            // The relay answer is accepted when the device is relay-registered or
                            // when the caller did not ask for that check.
                            if (res1.Item7.Item1 || !bCheckRelayRegistedStatus)
                            {
                                bSucceeded = true;
                                if (oServer != null)
                                {
                                    ports = res1.Item5;
                                    oServer.RemoteServerOriginal = res1.Item3;
                                    oServer.RemoteServer = Helpers.NetworkHelper.GetServerTcpVigilConnectAddressWhenUseUdp(res1.Item3);
                                    oServer.SerialNumber = res1.Item4;
                                    foreach (var key in ports.Keys)
                                    {
                                        oServer.SetIpport(key, ports[key]);
                                    }
                                }
                            }
                            else
                            {
                                // Fails with the relay flag cleared; the message is usually empty
                                // in this case, because the second lookup itself succeeded.
                                bRelayRegisterd = false;
                                bSucceeded = false;
                            }
                            // Permission is taken from the second lookup, replacing the value from
                            // the first.
                            bVigilConnectPermission = res1.Item7.Item4;
                        }
                    }
                }
                else if (!res.Item7.Item1 && bCheckRelayRegistedStatus)
                {
                    bRelayRegisterd = false;
                    bSucceeded = false;
                }
                else
                {
                    // A prefixed address is copied into the server without any reachability probe.
                    if (oServer != null)
                    {
                        oServer.RemoteServerOriginal = remoteServer;
                        oServer.RemoteServer = Helpers.NetworkHelper.GetServerTcpVigilConnectAddressWhenUseUdp(remoteServer);
                        oServer.SerialNumber = serialNumber;

                        foreach (var key in ports.Keys)
                        {
                            oServer.SetIpport(key, ports[key]);
                        }
                    }
                }
            }
            else
            {
                // Lookup failed: the connection and alias flags come from the tuple, and
                // permission stays false.
                bVigilConnectConnected = res.Item7.Item2;
                bAliasNameExists = res.Item7.Item3;
            }

            // A dialog appears only for a non-empty message. The title from the tuple is set only
            // when no lookup server could be reached; otherwise the generic error caption is used.
            if (bShowMessage && message.Length > 0)
            {
                if (string.IsNullOrEmpty(title))
                {
                    VigilMessageBox.Show(message,
                        Vigil.Localization.Languages.GetLanString("IDS_ERRORCAPTION", false),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                }
                else
                {
                    VigilMessageBox.Show(message,
                        title,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                }
            }
            return bSucceeded;
        }

        // Get VigilConnect information
        static Tuple<bool, string, string, string, Dictionary<CClientServer.EnumIPPortIndex, int>, string, Tuple<bool, bool, bool, bool>> SendVigilConnectCommad(
            string dvrAlaisName, bool bShowMessage, bool forceToUseRelay, string username, IPSocket sock = null)
        {
            // Tuple defaults: relay registered, connected and alias-exists start true and are
            // cleared only by the failure that concerns each one; permission starts false.
            bool bSucceeded = false;
            string message = string.Empty;
            string remoteServer = string.Empty;
            string serialNumber = string.Empty;
            Dictionary<CClientServer.EnumIPPortIndex, int> ports = new Dictionary<CClientServer.EnumIPPortIndex, int>();
            string title = string.Empty;
            bool bRelayRegisterd = true;
            bool bUserPermissionOk = false;
            bool bVigilConnectConnected = true;
            bool bAliasNameExists = true;

            CRequest oReq = new CRequest();
            oReq.ServerCommand = ATLREQUESTLib.eCommand.eEasyLinkCommand;
            oReq.AddParam("SubCommand", "2");//VigilConnect_InConst.V_VIGIL_CONNECT
            oReq.AddParam("Alias", dvrAlaisName);
            oReq.AddParam("UseUDP", "4");
            oReq.AddParam("APP", System.Windows.Forms.Application.ProductName);
            oReq.AddParam("Username", username);
            oReq.AddParam("Version", System.Windows.Forms.Application.ProductVersion);
            // Type=1 is added only when the caller forces the relay; otherwise the server may
            // return a direct address.
            if (forceToUseRelay)
            {
                oReq.AddParam("Type", "1"); //only relay server is OK
            }
            ATLPARSERLib.Parser oPar = new ATLPARSERLib.Parser();
            bool bUserInitiativeCancelled = false;
            // A progress window is shown when no socket is given, or when the given socket is not
            // silent.
            bool bShowProgressWindow = sock == null || !sock.SilentProgress;
            // bShowMessage is passed as the socket's error-display flag; both callers in this
            // class pass false, so errors come back only as the tuple message.
            if (SendRequest2ReachableVigilConnect(oReq, oPar, ref bUserInitiativeCancelled, bShowProgressWindow, bShowMessage, sock))
            {
                // No EOF check is needed here, because SendRequest2VigilConnectServer reports
                // success only for a non-empty reply with a Result field; a missing Result reads
                // as "" and fails.
                if (oPar.Field("Result", "") == "1")
                {
                    ports[CClientServer.EnumIPPortIndex.eDataPort] = Vigil.Utils.NoneExceptionConvert.ToInt32WithDefault(oPar.Field("DataPort", ""), 0);
                    ports[CClientServer.EnumIPPortIndex.eLivePort] = Vigil.Utils.NoneExceptionConvert.ToInt32WithDefault(oPar.Field("LivePort", ""), 0);
                    ports[CClientServer.EnumIPPortIndex.ePlaybackPort] = Vigil.Utils.NoneExceptionConvert.ToInt32WithDefault(oPar.Field("PlaybackPort", ""), 0);
                    ports[CClientServer.EnumIPPortIndex.eRemoteUpdatesPort] = Vigil.Utils.NoneExceptionConvert.ToInt32WithDefault(oPar.Field("RemoteUpdatesPort", ""), 0);
                    ports[CClientServer.EnumIPPortIndex.eCameraControlPort] = Vigil.Utils.NoneExceptionConvert.ToInt32WithDefault(oPar.Field("CameraControlPort", ""), 0);
                    ports[CClientServer.EnumIPPortIndex.eRemoteRegPort] = Vigil.Utils.NoneExceptionConvert.ToInt32WithDefault(oPar.Field("RemoteRegPort", ""), 0);
                    ports[CClientServer.EnumIPPortIndex.eSmartSearchPort] = Vigil.Utils.NoneExceptionConvert.ToInt32WithDefault(oPar.Field("SmartSearchPort", ""), 0);
                    ports[CClientServer.EnumIPPortIndex.eHTTPPort] = Vigil.Utils.NoneExceptionConvert.ToInt32WithDefault(oPar.Field("HTTPPort", ""), 0);
                    ports[CClientServer.EnumIPPortIndex.eWebBrowserPort] = Vigil.Utils.NoneExceptionConvert.ToInt32WithDefault(oPar.Field("WebBrowserPort", ""), 0);

                    // Data, live, playback and smart-search ports are mandatory, while the others
                    // may be 0. For example, a missing LivePort converts to 0 and returns the
                    // invalid-port message with success false, while the alias still counts as
                    // existing.
                    if (ports[CClientServer.EnumIPPortIndex.eDataPort] == 0 ||
                        ports[CClientServer.EnumIPPortIndex.eLivePort] == 0 ||
                        ports[CClientServer.EnumIPPortIndex.ePlaybackPort] == 0 ||
                        ports[CClientServer.EnumIPPortIndex.eSmartSearchPort] == 0)
                    {
                        message = Vigil.Localization.Languages.GetLanString("IDS_REMOTE_PORT_INVALID", false);
                    }
                    else
                    {
                        // The IP may carry a "[T]", "[U]" or "[F]" prefix, which
                        // GetVigilConnectInformation uses to decide whether to probe.
                        remoteServer = oPar.Field("IP", "");
                        serialNumber = oPar.Field("SerialNumber", "");
                        bRelayRegisterd = (Vigil.Utils.NoneExceptionConvert.ToInt32WithDefault(oPar.Field("RelayRegisted", "1"), 1) == 1);
                        bUserPermissionOk = (Vigil.Utils.NoneExceptionConvert.ToInt32WithDefault(oPar.Field("UserRight", "0"), 0) == 1);
                        var maxLiveMintes = Vigil.Utils.NoneExceptionConvert.ToInt32WithDefault(oPar.Field("MaxLiveMinutes", "0"), 0);
                        bSucceeded = true;
                    }
                }
                else
                {
                    // The server answered without Result "1", so the alias is reported missing;
                    // the message tells a user cancel apart from an unknown alias.
                    bAliasNameExists = false;
                    message = bUserInitiativeCancelled ? Vigil.Localization.Languages.GetLanString("IDS_OPERATION_CANCELLED", false) : Vigil.Localization.Languages.GetLanString("IDS_NO_INFO_ON_VIGIL_CONNECT", false);
                }
            }
            else
            {
                // No lookup server answered, so this is the only path that sets a custom dialog
                // title.
                bVigilConnectConnected = false;
                message = Vigil.Localization.Languages.GetLanString("IDS_FAILED_TO_CONNECT_VIGIL_CONNECT", false);
                title = Vigil.Localization.Languages.GetLanString("IDS_CONNECTION_FAILED", false);
            }

            // The port dictionary is empty on every path except the one with valid ports, so
            // callers must index it only after checking Item1.
            return Tuple.Create<bool, string, string, string, Dictionary<CClientServer.EnumIPPortIndex, int>, string, Tuple<bool, bool, bool, bool>>(
                bSucceeded, message, remoteServer, serialNumber, ports, title, Tuple.Create<bool, bool, bool, bool>(bRelayRegisterd, bVigilConnectConnected, bAliasNameExists, bUserPermissionOk));
        }

        // Check AliasName is not existed
        internal static bool CheckAliasName(string sAlias, string sMAC, bool bShowOKMessage)
        {
            // The check succeeds only when a lookup server answers with Result "1". A cancel also
            // returns false and shows the not-available dialog, whatever bShowOKMessage says.
            bool bUserCancelled = false;
            bool bCheckSucc = CheckAliasNameToConnectServers(sAlias, sMAC, ref bUserCancelled);
            if (bCheckSucc)
            {
                if (bShowOKMessage)
                    VigilMessageBox.Show(Vigil.Localization.Languages.GetLanString("IDS_ALIAS_AVAILABLE", false),
                        "",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information);
            }
            else
                VigilMessageBox.Show(Vigil.Localization.Languages.GetLanString("IDS_ALIAS_NOT_AVAILABLE", false),
                    Vigil.Localization.Languages.GetLanString("IDS_ERRORCAPTION", false),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Hand);
            return bCheckSucc;
        }

        public static bool GetDeviceStatus(string sMACorAlias, ref bool outIsUserCancelled, out VigilConnectDeviceStatus status)
        {
            // status is always a new object, so callers receive one with default fields even when
            // this returns false.
            status = new VigilConnectDeviceStatus();
            ATLPARSERLib.Parser oPar = new ATLPARSERLib.Parser();
            CRequest oReq = new CRequest();
            oReq.ServerCommand = ATLREQUESTLib.eCommand.eEasyLinkCommand;
            oReq.AddParam("SubCommand", ((int)VigilConnectCommandIds.eEZGetDeviceStatus).ToString());
            // The value goes in the "MAC" parameter whether it holds a MAC or an alias.
            oReq.AddParam("MAC", sMACorAlias);

            bool bRes = false;
            if (SendRequest2ReachableVigilConnect(oReq, oPar, ref outIsUserCancelled, true, true))
            {
                // Fields are read only when a record exists and Result equals "1"; numeric fields
                // default to 0 when missing or not numeric.
                bRes = !oPar.IsEOF() && string.Compare(oPar.Field("Result", ""), "1", StringComparison.InvariantCulture) == 0;
                if (bRes)
                {
                    status.InternalIP = oPar.Field("internal_ip", "");
                    status.ExternalIP = oPar.Field("external_ip", "");
                    status.UdpEnabled = Vigil.Utils.NoneExceptionConvert.ToInt32WithDefault(oPar.Field("udp_enabled", ""), 0);
                    status.UdpOnline = Vigil.Utils.NoneExceptionConvert.ToInt32WithDefault(oPar.Field("udp_online", ""), 0);
                    status.DataOnline = Vigil.Utils.NoneExceptionConvert.ToInt32WithDefault(oPar.Field("data_online", ""), 0);
                    status.TcpOnline = Vigil.Utils.NoneExceptionConvert.ToInt32WithDefault(oPar.Field("tcp_online", ""), 0);
                    status.HttpOnline = Vigil.Utils.NoneExceptionConvert.ToInt32WithDefault(oPar.Field("http_online", ""), 0);
                    // Only the relay address is trimmed; the IP fields are stored as received.
                    status.RelayAddress = oPar.Field("relay_address", "").Trim();
                    status.RelayPort = Vigil.Utils.NoneExceptionConvert.ToInt32WithDefault(oPar.Field("relay_port", ""), 0);
                    status.RelayGroup = Vigil.Utils.NoneExceptionConvert.ToInt32WithDefault(oPar.Field("relay_group", ""), 0);
                    status.RelayDataUsage = Vigil.Utils.NoneExceptionConvert.ToInt32WithDefault(oPar.Field("relay_data_usage", ""), 0);
                    status.TryDirect = Vigil.Utils.NoneExceptionConvert.ToInt32WithDefault(oPar.Field("try_direct", ""), 0);
                    status.AllowUdt = Vigil.Utils.NoneExceptionConvert.ToInt32WithDefault(oPar.Field("allow_udt", ""), 0);
                    status.MaxLiveMinutes = Vigil.Utils.NoneExceptionConvert.ToInt32WithDefault(oPar.Field("max_live_minutes", ""), 0);
                }
            }
            return bRes;
        }

        private static string ValidateCustomerLogin(string sUsername, string sPassword, ref bool outIsUserCancelled)
        {
            // The empty string doubles as the failure value, so a failed lookup and an empty
            // CustomerName look the same to the caller.
            string customerName = string.Empty;
            ATLPARSERLib.Parser oPar = new ATLPARSERLib.Parser();
            CRequest oReq = new CRequest();
            oReq.ServerCommand = ATLREQUESTLib.eCommand.eEasyLinkCommand;
            oReq.AddParam("SubCommand", ((int)VigilConnectCommandIds.eEZValidateCustomerLogin).ToString());
            oReq.AddParam("Username", sUsername);
            // The password is sent as a plain request parameter, like every other field.
            oReq.AddParam("Password", sPassword);
            if (SendRequest2ReachableVigilConnect(oReq, oPar, ref outIsUserCancelled, true, true) &&
                (!oPar.IsEOF()) &&
                string.Compare(oPar.Field("Result", ""), "1", StringComparison.InvariantCulture) == 0)
            {
                customerName = oPar.Field("CustomerName", "");
            }
            return customerName;
        }

        private static bool CheckAliasNameToConnectServers(string sAlias, string sMac, ref bool outIsUserCancelled)
        {
            ATLPARSERLib.Parser oPar = new ATLPARSERLib.Parser();
            CRequest oReq = new CRequest();
            oReq.ServerCommand = ATLREQUESTLib.eCommand.eEasyLinkCommand;
            oReq.AddParam("SubCommand", ((int)VigilConnectCommandIds.eEZCheckAlias).ToString());
            oReq.AddParam("MAC", sMac);
            oReq.AddParam("Alias", sAlias);
            bool bRes = false;

            if (SendRequest2ReachableVigilConnect(oReq, oPar, ref outIsUserCancelled, true, true))
            {
                // Result must be exactly "1" under an invariant comparison; any other value, or an
                // empty reply, returns false.
                bRes = !oPar.IsEOF() && string.Compare(oPar.Field("Result", ""), "1", StringComparison.InvariantCulture) == 0;
            }
            return bRes;
        }

        /// <summary>
        /// Uses DNS-discovered lookup servers. The remembered load-balancer server is tried first,
        /// but only if it still appears in the current DNS list; the list is then walked until one
        /// server answers or the user cancels. A new socket is created for each attempt. Returns
        /// false when DNS yields no servers.
        /// </summary>
        private static bool SendRequest2ReachableVigilConnectViaDns(CRequest oReq, ATLPARSERLib.Parser oPar, ref bool outIsUserCancelled, bool bShowStatus, bool bShowError)
        {
            bool success = false;
            var oVigilConnectSrvs = VigilConnectServer.GetConnectServersViaDNS();
            if (oVigilConnectSrvs != null && oVigilConnectSrvs.Count > 0)
            {
                var oVigilConnectSrv = VigilConnectServer.GetLastConnectableLoadBalancerServer();
                if (oVigilConnectSrv != null)
                {
                    // if last successfully connect server not in current dns entries, just move to next step and start searching
                    if (!oVigilConnectSrvs.Any(s => s.Address == oVigilConnectSrv.Address && s.Port == oVigilConnectSrv.Port))
                    {
                        oVigilConnectSrv = null;
                    }
                }

                if (oVigilConnectSrv != null)
                {
                    success = SendRequest2VigilConnectServer(oReq, oPar, oVigilConnectSrv, ref outIsUserCancelled, bShowStatus, bShowError);
                }

                // A cancel on the remembered server stops the search before the list is walked.
                if (!success && !outIsUserCancelled)
                {
                    foreach (var srv in oVigilConnectSrvs)
                    {
                        // start to go through the list
                        success = SendRequest2VigilConnectServer(oReq, oPar, srv, ref outIsUserCancelled, bShowStatus, bShowError);
                        if (success || outIsUserCancelled)
                        {
                            // OK or user cancelled
                            oVigilConnectSrv = srv;
                            break;
                        }
                    }
                }

                if (success)
                {
                    // Only a successful server is remembered; a server where the user cancelled is
                    // not saved.
                    VigilConnectServer.SaveAsLastConnectableLoadBalancerServer(oVigilConnectSrv);
                }
            }
            return success;
        }

        /// <summary>
        /// Uses the static server list. The remembered server is tried first with the caller's
        /// socket; the remaining servers are tried in list order, each with a new socket. Whichever
        /// answers is remembered for next time.
        /// </summary>
        private static bool SendRequest2ReachableVigilConnectViaStatic(CRequest oReq, ATLPARSERLib.Parser oPar, ref bool outIsUserCancelled, bool bShowStatus, bool bShowError, IPSocket oSock = null)
        {
            bool bRes = false;
            var oVigilConnectSrv = VigilConnectServer.GetLastConnectableServer();
            if (oVigilConnectSrv != null)
            {
                // last successfully connect is first
                bRes = SendRequest2VigilConnectServer(oReq, oPar, oVigilConnectSrv, ref outIsUserCancelled, bShowStatus, bShowError, oSock);
            }
            if (!bRes && !outIsUserCancelled)
            {
                // Remove last successfully connect one if it exists in list
                foreach (VigilConnectServer s in oVigilConnectSrv == null ? VigilConnectServer.AllConnectServers.ToList() : VigilConnectServer.AllConnectServers.Where(srv => !(srv.Address == oVigilConnectSrv.Address) || !(srv.Port == oVigilConnectSrv.Port)).ToList())
                {
                    bRes = SendRequest2VigilConnectServer(oReq, oPar, s, ref outIsUserCancelled, bShowStatus, bShowError);
                    // The variable follows the loop, so after a success it holds the server that
                    // answered, and that server is saved below.
                    oVigilConnectSrv = s;
                    if (bRes || outIsUserCancelled)
                    {
                        break;
                    }
                }
            }
            if (bRes)
            {
                VigilConnectServer.SaveAsLastConnectableServer(oVigilConnectSrv);
            }
            return bRes;
        }

        private static bool SendRequest2ReachableVigilConnect(CRequest oReq, ATLPARSERLib.Parser oPar, ref bool outIsUserCancelled, bool bShowStatus, bool bShowError, IPSocket oSock = null)
        {
            // The static list is tried only when the DNS path returns false, which includes the
            // case where DNS lists no servers at all.
            return SendRequest2ReachableVigilConnectViaDns(oReq, oPar, ref outIsUserCancelled, bShowStatus, bShowError) ||
                   SendRequest2ReachableVigilConnectViaStatic(oReq, oPar, ref outIsUserCancelled, bShowStatus, bShowError, oSock);
        }

        /// <summary>
        /// Sends one request to one lookup server. Success needs all three: the socket reports
        /// IP_SUCCESS, the parser holds a record, and that record has a Result field with any
        /// value. The cancel flag is overwritten on every call, so it reflects only the latest
        /// attempt.
        /// </summary>
        private static bool SendRequest2VigilConnectServer(CRequest oReq, ATLPARSERLib.Parser oPar, VigilConnectServer oVigilConnectSrv, ref bool bOutIsUserCancelled, bool bShowStatus, bool bShowError, IPSocket sock = null)
        {
            if (sock == null)
            {
                sock = new IPSocket();
            }
            // The constant is in milliseconds and the socket timeout is in seconds, as the probes above assign 5.
            sock.Timeout = VIGIL_CONNECT_TIMEOUT / 1000;
            sock.ShowProgressWnd = true;
            sock.STStyleProgress = Vigil.Theme.VigilThemeManager.CurrentTheme == Vigil.Theme.VigilTheme.Dark;

            CClientServer.ChunkParsData(ref oPar, sock.Connect(oVigilConnectSrv.Address, oVigilConnectSrv.Port, oReq.DataEx(), bShowStatus, bShowError));

            bool bRes = sock.ErrorCode == (int)ATLSOCKETLib.eSocketErrors.IP_SUCCESS;
            // This assignment replaces whatever the caller passed in, so a cancel recorded by an
            // earlier attempt is lost here.
            bOutIsUserCancelled = sock.Cancelled;
            return bRes && !oPar.IsEOF() && hasResultField();
            bool hasResultField()
            {
                // The sentinel default comes back only when the field is absent, so a reply with
                // Result "0" still counts as a valid answer and the caller decides what "0" means.
                return string.Compare(oPar.Field("Result", "This shall never be in result"), "This shall never be in result", StringComparison.InvariantCulture) != 0;
            }
        }

        #region properties

        public static bool UseTCPinATLSocket = true;


        #endregion
    }
}
