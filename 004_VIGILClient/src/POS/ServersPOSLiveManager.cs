/*
 * Manages live POS data for the client's servers through a single COM LivePOS fetcher. The
 * constructor creates a window-message listener and passes its handle to the fetcher as
 * StatusWindow. Each message on that listener runs LivePOSDataIn, which drains the fetcher's
 * queued records, parses each one and routes it by upper-cased server GUID to a
 * ServerPOSLiveController in m_colSrvLivePosCtl. The Add and Remove methods register or unregister
 * servers with the fetcher, and the data-view methods create, show and shut down the per-server
 * controllers. Data is dispatched only to servers whose controller already exists in the
 * dictionary; records for other servers are dropped.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Vigil.ATLComUtils;
using Vigil.Gui;
using ATLLIVEFEEDCLIENTLib;
using Vigil.Log;
using VIGILClient.Live;
using VIGILClient.VIGILCom;
using VIGILClient.VIGILCom.Common;
using VIGILClient.VIGILCom.Helpers;
using VIGILClient.VIGILCom.VigilCommon;
using ATLPARSERLib;

namespace VIGILClient.POS
{
    public class ServersPOSLiveManager : IDisposable
    {
        private static readonly ILogger Logger = LogService.GetLogger(typeof(ServersPOSLiveManager));
        /// <summary>
        /// Receives the window messages that signal new live POS data; its Handle is handed to the
        /// fetcher as StatusWindow.
        /// </summary>
        private ATLCOMWndMsgListener _posDataInMsgReceiver;
        /// <summary>
        /// Per-server controllers keyed by the upper-cased id from GetUnifiedServerId, so every
        /// lookup must use that same unified form or it will miss.
        /// </summary>
        private Dictionary<string, ServerPOSLiveController> m_colSrvLivePosCtl;

        /// <summary>
        /// COM fetcher shared by every public method; it stays null when its creation fails in the
        /// constructor, and the Add and Remove methods then return without action.
        /// </summary>
        private LivePOS m_oLivePOSFetcher;

        public ServersPOSLiveManager()
        {
            Logger.InfoFormat("start to load.");
            m_colSrvLivePosCtl = new Dictionary<string, ServerPOSLiveController>();

            // The listener is built before the fetcher because its Handle is passed to the fetcher
            // just below.
            _posDataInMsgReceiver = new ATLCOMWndMsgListener(2023);
            _posDataInMsgReceiver.VigilCOMWndMsgArrived +=
                (sender, arg) => LivePOSDataIn();
            
            // live POS
            try
            {
                // Creating the COM class can throw; the exception is only written to the console
                // and the manager carries on with a null fetcher.
                LivePOS fetcher = new LivePOSClass();
                // The window handle is narrowed to int for the COM StatusWindow property.
                fetcher.StatusWindow = (int)_posDataInMsgReceiver.Handle;
                m_oLivePOSFetcher = fetcher;
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }

            Logger.InfoFormat("load ended.");
        }

        /// <summary>
        /// Tears down in reverse order of construction. The fetcher's StatusWindow is reset to 0
        /// before the listener is closed. Every controller is then disposed, and the map is
        /// replaced with an empty one so later lookups still find a dictionary.
        /// </summary>
        public void Dispose()
        {
            Logger.InfoFormat("dispose started");
            if (null != m_oLivePOSFetcher)
            {
                m_oLivePOSFetcher.StatusWindow = 0;
                m_oLivePOSFetcher = null;
            }

            if (null != _posDataInMsgReceiver)
            {
                _posDataInMsgReceiver.VigilCOMWndMsgArrived -=
                    (sender, arg) => LivePOSDataIn();
                _posDataInMsgReceiver.Close();
                _posDataInMsgReceiver = null;
            }

            // Disposing through GetSrvliveposctrl does not modify the dictionary, so enumerating
            // Keys stays valid; the map is only replaced after the loop.
            foreach (var key in m_colSrvLivePosCtl.Keys)
            {
                GetSrvliveposctrl(key).Dispose();
            }

            m_colSrvLivePosCtl = new Dictionary<string, ServerPOSLiveController>();

            Logger.InfoFormat("dispose ended");
        }

        public LivePOS LivePOSFetcher
        {
            get { return m_oLivePOSFetcher; }
        }

        /// <summary>
        /// Returns the controller for the id, or null when none is registered; callers pass an id
        /// already unified by GetUnifiedServerId.
        /// </summary>
        private ServerPOSLiveController GetSrvliveposctrl(string dvrGuid)
        {
            ServerPOSLiveController retCtl = null;
            if (m_colSrvLivePosCtl.ContainsKey(dvrGuid))
            {
                retCtl = m_colSrvLivePosCtl[dvrGuid];
            }
            return retCtl;
        }

        /// <summary>
        /// Drains the fetcher's queue. The loop reads POSData repeatedly and stops at the first
        /// record whose GUID or data text is empty. One Parser instance is reused for every record:
        /// ChunkParsData fills it by ref from the record's text, and DispatchLivePOS then hands it
        /// to that server's controller.
        /// </summary>
        public void LivePOSDataIn()
        {
            try
            {
                tagPOSData pd = new tagPOSData();
                Parser pars = new Parser();
                while (true)
                {
                    pd = m_oLivePOSFetcher.POSData;
                    if (pd.bstrGUID.Length > 0)
                    {
                        if (pd.bstrData.Length > 0)
                        {
                            CClientServer.ChunkParsData(ref pars, pd.bstrData);
                            // The GUID from the fetcher is upper-cased so it matches dictionary
                            // keys created from CServer.GUID.
                            var dvrGuidStr = GetUnifiedServerId(pd.bstrGUID);
                            DispatchLivePOS(dvrGuidStr, pars);
                        }
                        else
                        {
                            break;

                        }
                    }
                    else
                    {
                        break;
                    }
                }
                pars = null;
            }
            catch (Exception ex)
            {
                // Any exception stops the loop and is shown in a message box; nothing is rethrown
                // to the message listener.
                VigilMessageBox.Show(ex.ToString(),"", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Registers a server for live POS only when a fetcher exists and the server has both
        /// POSCheckMode and POSRunning set. A controller is created only on first registration, but
        /// AddServer on the fetcher is called every time, even when the controller already existed.
        /// </summary>
        public void AddOSDLivePosServer(CServer oSrv)
        {
            try
            {
                ServerPOSLiveController oSrvLivePosCtl = null;
                if (oSrv != null && m_oLivePOSFetcher != null)
                {
                    if (oSrv.POSCheckMode && oSrv.POSRunning)
                    {
                        var guidString = GetUnifiedServerId(oSrv);
                        if (GetSrvliveposctrl(guidString) == null)
                        {
                            oSrvLivePosCtl = new ServerPOSLiveController {Server = oSrv};
                            m_colSrvLivePosCtl.Add(guidString, oSrvLivePosCtl);
                        }
                        // Version is compared as a string against "8.80.0082". At or above it, the
                        // live port is passed with the flag false; below it, the data port is
                        // passed with the flag true. The other arguments are identical in both
                        // branches.
                        if (oSrv.Version.CompareTo("8.80.0082") >= 0)
                        {
                            m_oLivePOSFetcher.AddServer(guidString,
                                NetworkHelper.GetServerTcpVigilConnectAddressWhenUseUdp(oSrv.RemoteServer), 
                                oSrv.GetIPPort(CClientServer.EnumIPPortIndex.eLivePort), false,
                                oSrv.POSCheckIntervalSec, oSrv.UseEncryption);
                        }
                        else
                        {
                            m_oLivePOSFetcher.AddServer(guidString,
                                NetworkHelper.GetServerTcpVigilConnectAddressWhenUseUdp(oSrv.RemoteServer), 
                                oSrv.GetIPPort(CClientServer.EnumIPPortIndex.eDataPort),
                                true, oSrv.POSCheckIntervalSec, oSrv.UseEncryption);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                VigilMessageBox.Show(ex.ToString(),"", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Unregisters the server from the fetcher only, and its controller stays in the
        /// dictionary. Unlike the add path, POSRunning is not checked here.
        /// </summary>
        public void RemoveOSDLivePosServer(CServer oSrv)
        {
            try
            {
                if (oSrv != null && m_oLivePOSFetcher != null)
                {
                    if (oSrv.POSCheckMode)
                    {
                        var guidString = GetUnifiedServerId(oSrv);
                        m_oLivePOSFetcher.RemoveServer(guidString);
                    }
                }
            }
            catch (Exception ex)
            {
                VigilMessageBox.Show(ex.ToString(),"", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Sends the new check interval to the fetcher, always using the data port and the flag
        /// false. If the server's controller is currently displaying live data, the server is
        /// registered again through AddLivePOSDataViewServer. With bLive set, every live feed of
        /// the same server whose OSD is visible is told to show its OSD again.
        /// </summary>
        public void ChangePOSLiveServerSettings(CServer oServer, int checkIntervalSec, bool bLive)
        {
            try
            {
                ServerPOSLiveController liveposctrl = null;
                if (oServer != null)
                {
                    var guidString = GetUnifiedServerId(oServer);
                    m_oLivePOSFetcher.ChangeSettings(guidString,
                        NetworkHelper.GetServerTcpVigilConnectAddressWhenUseUdp(oServer.RemoteServer), oServer.GetIPPort(CClientServer.EnumIPPortIndex.eDataPort), checkIntervalSec, false);
                    liveposctrl = GetSrvliveposctrl(guidString);
                    if (liveposctrl != null && liveposctrl.DisplayingLiveData)
                    {
                        this.AddLivePOSDataViewServer(oServer);
                    }

                    if (bLive)
                    {
                        var liveProvider = LocalServices.LiveProvider;
                        if (liveProvider != null)
                        {
                            foreach (var liveFeedView in liveProvider.GetAllLiveFeeds().Values)
                            {
                                // Feeds are matched by unified id, so GUIDs that differ only in
                                // case count as the same server.
                                if (liveFeedView != null && liveFeedView.LiveFeed.OSDVisible &&
                                    GetUnifiedServerId(liveFeedView.LiveFeed.Server) == guidString)
                                {
                                    liveFeedView.OSDVisible(true);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                VigilMessageBox.Show(ex.ToString(),"", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Returns the data-view form for the server, creating its controller on first use. With
        /// bMainView set, the existing form of every controller belonging to another server is
        /// closed first. Returns null when oSrv is null or an exception occurs.
        /// </summary>
        public frmServerLivePOS ShowServerLivePOSDataView(CServer oSrv, bool bMainView = true, int nRegisterFilter = -1, bool bDocked = false)
        {
            try
            {
                frmServerLivePOS frmServerLiveData = null;
                ServerPOSLiveController ctrlSrvLivePos = null;

                if (bMainView)
                {
                    foreach (var ctlr in m_colSrvLivePosCtl.Values)
                    {
                        if (ctlr.Server != oSrv)
                        {
                            ctlr.CloseExistingForm();
                        }
                    }
                }
                if (oSrv != null && m_colSrvLivePosCtl != null)
                {
                    var guidString = GetUnifiedServerId(oSrv);
                    if (!m_colSrvLivePosCtl.ContainsKey(guidString))
                    {
                        ctrlSrvLivePos = new ServerPOSLiveController {Server = oSrv};
                        m_colSrvLivePosCtl.Add(guidString, ctrlSrvLivePos);
                    }
                    // Read back from the map so an existing controller is reused when the add
                    // above was skipped.
                    ctrlSrvLivePos = m_colSrvLivePosCtl[guidString];
                    frmServerLiveData = ctrlSrvLivePos.ShowDataView(bMainView, nRegisterFilter, bDocked);
                }
                return frmServerLiveData;
            }
            catch (Exception ex)
            {
                VigilMessageBox.Show(ex.ToString(),"", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return null;
            }
        }

        /// <summary>
        /// Disposes the controller, shuts it down and removes its entry; a server without a
        /// controller is ignored.
        /// </summary>
        public void RemoveServerLivePOSDataView(CServer oSrv)
        {
            try
            {
                if (oSrv != null)
                {
                    var guidString = GetUnifiedServerId(oSrv);
                    if (m_colSrvLivePosCtl.ContainsKey(guidString))
                    {
                        GetSrvliveposctrl(guidString).Dispose();
                        m_colSrvLivePosCtl[guidString].ShutDown();
                        m_colSrvLivePosCtl.Remove(guidString);
                    }
                }
            }
            catch (Exception ex)
            {
                VigilMessageBox.Show(ex.ToString(),"", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Shuts down every controller and replaces the map with an empty one; the controllers are
        /// not disposed here.
        /// </summary>
        public void RemoveAllServerLivePOSDataViews()
        {
            try
            {
                foreach (var ctrl in m_colSrvLivePosCtl.Values)
                {
                    ctrl.ShutDown();
                }
                m_colSrvLivePosCtl = new Dictionary<string, ServerPOSLiveController>();
            }
            catch (Exception ex)
            {
                VigilMessageBox.Show(ex.ToString(),"", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Performs the same fetcher registration as AddOSDLivePosServer, including the
        /// version-based port choice, but never creates a controller.
        /// </summary>
        public void AddLivePOSDataViewServer(CServer oSrv)
        {
            try
            {
                if (oSrv != null && m_oLivePOSFetcher != null)
                {
                    if (oSrv.POSCheckMode && oSrv.POSRunning)
                    {
                        if (oSrv.Version.CompareTo("8.80.0082") >= 0)
                        {
                            m_oLivePOSFetcher.AddServer(GetUnifiedServerId(oSrv),
                                NetworkHelper.GetServerTcpVigilConnectAddressWhenUseUdp(oSrv.RemoteServer), 
                                oSrv.GetIPPort(CClientServer.EnumIPPortIndex.eLivePort),
                                false, oSrv.POSCheckIntervalSec, oSrv.UseEncryption);
                        }
                        else
                        {
                            m_oLivePOSFetcher.AddServer(GetUnifiedServerId(oSrv),
                                NetworkHelper.GetServerTcpVigilConnectAddressWhenUseUdp(oSrv.RemoteServer), 
                                oSrv.GetIPPort(CClientServer.EnumIPPortIndex.eDataPort),
                                true, oSrv.POSCheckIntervalSec, oSrv.UseEncryption);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                VigilMessageBox.Show(ex.ToString(),"", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Counterpart of AddLivePOSDataViewServer: removes the server from the fetcher when
        /// POSCheckMode is set.
        /// </summary>
        public void RemoveLivePOSDataViewServer(CServer oSrv)
        {
            try
            {
                if (oSrv != null && m_oLivePOSFetcher != null)
                {
                    if (oSrv.POSCheckMode)
                    {
                        m_oLivePOSFetcher.RemoveServer(GetUnifiedServerId(oSrv));
                    }
                }
            }
            catch (Exception ex)
            {
                VigilMessageBox.Show(ex.ToString(),"", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Records for an id with no registered controller are dropped without notice.
        /// </summary>
        private void DispatchLivePOS(string dvrGuid, Parser pars)
        {
            try
            {
                ServerPOSLiveController liveposctrl = GetSrvliveposctrl(dvrGuid);
                liveposctrl?.ProcessLivePOS(dvrGuid, pars);
            }
            catch (Exception ex)
            {
                VigilMessageBox.Show(ex.ToString(),"", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Returns the server GUID in a normalized (upper case) form,
        /// used as the key for the live POS data streams.
        /// </summary>
        /// <param name="oSrv">server object</param>
        /// <returns>a string of the server guid</returns>
        public static string GetUnifiedServerId(CServer oSrv)
        {
            string id = string.Empty;
            if (oSrv != null)
            {
                id = GetUnifiedServerId(oSrv.GUID);
            }
            return id;
        }

        /// <summary>
        /// Upper-cases with the invariant culture, so "ab12-cd34" becomes "AB12-CD34". A null
        /// string yields an empty string, as does a null CServer in the overload above.
        /// </summary>
        public static string GetUnifiedServerId(string guidString)
        {
            string id = string.Empty;
            if (guidString != null)
            {
                id = guidString.ToUpperInvariant();
            }
            return id;
        }
    }
}
