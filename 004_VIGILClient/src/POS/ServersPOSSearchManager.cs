/*
 * Keeps one ServerPOSSearchController per server, keyed by server.GUID exactly as given, and
 * forwards POS search, parsing, video-result and display-sync calls to it. The start, process and
 * set-result calls create the controller on demand through PrepareTargetCtrl. The sync, statistics
 * and multi-select calls use GetTargetCtrl and do nothing when no controller exists yet. Dispose
 * disposes every controller and drops the dictionary.
 */
using ATLPARSERLib;
using System;
using System.Collections.Generic;
using VIGILClient.VIGILCom;
using VIGILClient.VIGILCom.VigilCommon;

namespace VIGILClient.POS
{
    public class ServersPOSSearchManager : IDisposable
    {
        /* * *
         *  M E M B E R S   A N D   M E T H O D S   F O R   O S D   V I D E O   P L A Y B A C K
         * */

        #region SERVERS OSD-VIDEO-PLAYBACK METHODS

        // Dictionary with <server GUID, ServerPOSSearchController>
        private Dictionary<string, ServerPOSSearchController> serverSearchResultPOSCtls;

        public void StartToSearchPOS(CServer server)
        {
            PrepareTargetCtrl(server).StartToSearchPOS();
        }

        public void ProcessSearchPOS(CServer server, Parser pars, string searchPOSIdx)
        {
            PrepareTargetCtrl(server).ProcessSrvPOS(pars, searchPOSIdx);
        }

        public void SetSearchPOSVideoResult(CServer server, List<CSearchParameters> colVideoResult)
        {
            ServerPOSSearchController poscrl = PrepareTargetCtrl(server);
            poscrl?.SetVideoSearchResult(colVideoResult);
        }

        /// <summary>
        /// Only removes the map entry; the controller itself is not disposed here.
        /// </summary>
        public void DestroyServerController(CServer server)
        {
            if (serverSearchResultPOSCtls.ContainsKey(server.GUID))
            {
                serverSearchResultPOSCtls.Remove(server.GUID);
            }
        }

        /// <summary>
        /// Multi-select is switched on before the display cue is moved to targetDate, and it stays
        /// on afterwards.
        /// </summary>
        public void SyncPOSDisplayCueTo(CServer server, string targetDate)
        {
            if (server != null)
            {
                ServerPOSSearchController poscrl = GetTargetCtrl(server);
                if (poscrl != null)
                {
                    poscrl.AllowPOSDisplayMultiSelected(true);
                    poscrl.SyncPOSDisplayCueTo(targetDate);
                }
            }
        }

        /// <summary>
        /// When the server has no controller, the ref values are left untouched, so callers get
        /// back exactly what they passed in.
        /// </summary>
        public void GetServerPOSStatisticsInfo(CServer server, ref int outCount, ref DateTime startTime, ref DateTime endTime )
        {
            ServerPOSSearchController poscrl = GetTargetCtrl(server);
            if (poscrl != null )
            {
                poscrl.GetPOSStatisticsInfo(ref outCount, ref startTime, ref endTime);
            }
        }

        public void AllowPOSDisplayMultiSelected(CServer server, bool isMulti)
        {
            ServerPOSSearchController poscrl = GetTargetCtrl(server);
            if (poscrl != null)
            {
                poscrl.AllowPOSDisplayMultiSelected(isMulti);
            }
        }

        #endregion SERVERS OSD-VIDEO-PLAYBACK METHODS

        // for managing server search/search results controllers

        public ServersPOSSearchManager()
        {
            serverSearchResultPOSCtls = new Dictionary<string, ServerPOSSearchController>();
        }

        /// <summary>
        /// Returns the existing controller or creates and stores a new one. In both cases
        /// SetContext is called again, so the controller holds the latest CServer instance and this
        /// manager. server must not be null, since its GUID is read directly.
        /// </summary>
        private ServerPOSSearchController PrepareTargetCtrl(CServer server)
        {
            ServerPOSSearchController ctrl;
            if (serverSearchResultPOSCtls.ContainsKey(server.GUID))
            {
                ctrl = serverSearchResultPOSCtls[server.GUID];
                ctrl.SetContext(server, this);
            }
            else
            {
                ctrl = new ServerPOSSearchController();
                ctrl.SetContext(server, this);
                serverSearchResultPOSCtls.Add(server.GUID, ctrl);
            }
            return ctrl;
        }

        /// <summary>
        /// Lookup without creation; returns null for a null server or an unknown GUID.
        /// </summary>
        private ServerPOSSearchController GetTargetCtrl(CServer server)
        {
            ServerPOSSearchController retCtrl = null;
            if (server != null && serverSearchResultPOSCtls.ContainsKey(server.GUID))
            {
                retCtrl = serverSearchResultPOSCtls[server.GUID];
            }
            return retCtrl;
        }

        /// <summary>
        /// The map is set to null once all controllers are disposed, so a second Dispose call does
        /// nothing.
        /// </summary>
        public void Dispose()
        {
            if (serverSearchResultPOSCtls != null)
            {
                // dispose all ctls
                foreach (ServerPOSSearchController ctrl in serverSearchResultPOSCtls.Values)
                {
                    ctrl.Dispose();
                }
                serverSearchResultPOSCtls = null;
            }
        }
    }


}
