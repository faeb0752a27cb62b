/*
 * Partial MDIForm1 code that handles alarm footage requests and the user's usage-performance
 * gauge. For alarms, the nested handler resolves each alarm's server and logs in or asks the user
 * when needed. It then checks camera permission and opens live views, or merges the alarms into
 * one padded search and up to four playback windows. For the gauge, UpdateUsagePerformanceServers
 * fills the server combo and m_colUsagePerformanceServerGUIDS in step, because
 * GetUsagePerformanceServer indexes that list with the combo's SelectedIndex. TmrUserAudit_Tick
 * tracks idle state, sends audit events and periodically calls UpdateUsagePerformance. Replies to
 * its requests come back through CUserAudit_GetUserPerformanceResponseEvent, which stores the data
 * on the UI thread and redraws the gauge.
 */
using ATLALARMSLib;
using ATLDIRECTDRAWRENDERERLib;
using ATLINPUTDEVICELib;
using ATLLIVEFEEDCLIENTLib;
using ATLMACLib;
using ATLPARSERLib;
using ATLREMOTEUPDATELib;
using ATLREQUESTLib;
using ATLSECURELib;
using ATLSOCKETLib;
using TelreRex;
using BriraZo.NET;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics.Eventing.Reader;
using System.Drawing;
using System.Linq;
using System.Linq.Expressions;
using System.ServiceProcess;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using VIGILClient.Alarms;
using VIGILClient.ClientSettings;
using VIGILClient.Garbenia;
using VIGILClient.Garbenia.UI;
using VIGILClient.Playback;
using VIGILClient.Snaplayout;
using VIGILClient.VIGILCom.VigilCommon;
using VIGILClient.VPOS;
using Vigil.General;
using Vigil.Gui;
using Vigil.Gui.Controls;
using Vigil.Gui.Ctrl;
using Vigil.Gui.Forms;
using Vigil.Localization;
using Vigil.Log;
using Vigil.Theme;
using Vigil.Utils;
using static System.ComponentModel.Design.ObjectSelectorEditor;
using CPerms = VIGILClient.Security.SecurityUserPrivilege;
using static System.Windows.Forms.LinkLabel;
using static VIGILClient.MainUI.MDIForm1;
using static VIGILClient.VIGILCom.VigilCommon.CGlobals;
using static VIGILClient.VIGILCom.VigilCommon.CServer;
using static VIGILClient.VIGILCom.VigilCommon.CUserAudit;
using static Vigil.General.Utilities;
using System.Reflection;
using System.Net.Http;
using System.Security.Authentication;
using static VIGILClient.Alarms.AlarmForm;
using VIGILClient.MainUI;
using BriraZo;

namespace VIGILClient.MainUI
{
    partial class MDIForm1
    {      
        private static readonly ILogger _myLogger = LogService.GetLogger(typeof(MDIForm1));

        private static readonly Color ExportProgressBackColor = Color.Orange;

        /// <summary>
        /// Acts on the current tvwGroups selection. A group node is expanded and handed to the
        /// overload that takes a node; a camera node is shown live and the groups toolbar
        /// refreshed. With no selection, or any other kind of node, nothing happens.
        /// </summary>
        private void LoadSavedViewNode()
        {
            var node = tvwGroups.SelectedNode;

            if (node != null)
            {
                if (CTreeViewClient.GetTVCCheckNode(CTreeViewClient.EnumTVCType.eTVCGroup, node))
                {
                    // group node
                    node.Expand();

                    LoadSavedViewNode(node);
                }
                else if (CTreeViewClient.GetTVCCheckCamera(node))
                {
                    LocalServices.LiveProvider.ShowLive(node, true);
                    UpdateGroupsToolbar();

                }
            }
        }

        /// <summary>
        /// Keeps a reference to the main form so alarm actions can use its side tree, its login
        /// routine and its window as dialog owner. AlarmForm_ShowFootage is the public entry point
        /// and the other members are its helpers.
        /// </summary>
        internal sealed class MDIForm1_AlarmHandler
        {
            MDIForm1 _container;

            public MDIForm1_AlarmHandler(MDIForm1 container)
            {
                _container = container;
            }

            /// <summary>
            /// Walks every camera under the alarm's server in the side tree and turns the
            /// zero-based tree index into a one-based number as text. It compares that text with
            /// each comma-separated entry of CameraNumbers without trimming. For example, index 2
            /// gives "3", which matches "1,3" but not "1, 3". Every match is selected and shown
            /// live, so one alarm can open several cameras.
            /// </summary>
            private void PlayLive(ATLALARMSLib.Alarm oAlarm, CServer srv)
            {
                var nodeCams = _container.GetCamerasInDvrFromSideTree(srv);
                foreach (var cameraNode in nodeCams)
                {
                    int nCamIndex = CTreeViewClient.GetTVCCameraNo(cameraNode.Data);
                    string camNumString = (nCamIndex + 1).ToString();

                    if (oAlarm.CameraNumbers.Split(',').Any(elem => elem == camNumString))
                    {
                        Program.MainForm.SelectedNodeInSites = cameraNode;
                        LocalServices.LiveProvider.ShowLive(cameraNode, false);
                    }
                }
            }

            /// <summary>
            /// Merges the alarms into one time range and one camera set, then opens the search
            /// window and playback windows. Each alarm re-resolves server: first the caller's
            /// server, then a lookup by remote GUID with true and then false. After the loop,
            /// server therefore holds the value resolved for the last alarm.
            /// </summary>
            private void ReplayAlarm(List<ATLALARMSLib.Alarm> colAlarms, CServer svrOfAlarms)
            {
                // The ticks are file-time values, later converted with FileTimeToDate. A start of
                // 0 means no alarm has matched yet.
                decimal ticksStart = 0, ticksEnd = 0;
                List<string> colCameraNumsString = new List<string>();
                CServer server = null;
                DateTime startTime = DateTime.FromOADate(0);

                foreach (var a in colAlarms)
                {
                    server
                        = svrOfAlarms
                        ?? LocalServices.DvrServers.GetServerByRemoteGUID(a.ServerGUID, true)
                        ?? LocalServices.DvrServers.GetServerByRemoteGUID(a.ServerGUID, false);

                    // Only alarms whose ServerGUID equals the resolved server's SerialNumber,
                    // ignoring case, add cameras and times.
                    if (server != null && string.Compare(server.SerialNumber, a.ServerGUID, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        string[] arrCameraNumbers = a.CameraNumbers.Split(new char[] { ',' });
                        for (int i = 0; i < arrCameraNumbers.Length; i++)
                        {
                            if (!string.IsNullOrEmpty(arrCameraNumbers[0]))
                            {
                                colCameraNumsString.Add(arrCameraNumbers[i]);
                            }
                        }

                        // The first matching alarm sets both ends of the range, and later alarms
                        // can only widen it. For example, alarms spanning 100–150 and 80–120 give
                        // a start of 80 and an end of 150.
                        if (ticksStart == 0)
                        {
                            ticksStart = a.StartTime;
                            ticksEnd = ticksStart;
                        }
                        else
                        {
                            ticksStart = Math.Min(ticksStart, a.StartTime);
                        }

                        ticksEnd = Math.Max(ticksEnd, a.EndTime);
                    }
                }

                if (server != null)
                {
                    // Blank entries are dropped and duplicates removed, so each camera is searched
                    // and played once.
                    colCameraNumsString.RemoveAll(string.IsNullOrWhiteSpace);
                    colCameraNumsString = colCameraNumsString.Distinct().ToList();

                    // Names are looked up in the same order as the numbers, so colCamNames[i]
                    // belongs to colCameraNumsString[i]. The loops below index both lists with the
                    // same i.
                    List<string> colCamNames = GetAlarmCameraNames(colCameraNumsString, server.GUID);
                    CLocalServerTimeSwitch timeSwitch = new CLocalServerTimeSwitch();

                    // The range is converted to server time and padded by the search settings. For
                    // example, a start of 10:00:00 with a pre-interval of 30 becomes 09:59:30, and
                    // the end is moved later by the post-interval. startTime keeps the unpadded
                    // start and is passed, formatted, to each playback window.
                    DateTime actualStart = timeSwitch.ToServerTime(server, DateTimeHelper.FileTimeToDate((long)ticksStart)).AddSeconds(-(int)SettingsManager.GetSettingInstance<SearchSettings>().AlarmEventPlaybackPreInterval);
                    DateTime actualEnd = timeSwitch.ToServerTime(server, DateTimeHelper.FileTimeToDate((long)ticksEnd)).AddSeconds((int)SettingsManager.GetSettingInstance<SearchSettings>().AlarmEventPlaybackPostInterval);

                    startTime = timeSwitch.ToServerTime(server, DateTimeHelper.FileTimeToDate((long)ticksStart));

                    // If no camera number is left after filtering, the method ends without opening
                    // any window.
                    if (colCameraNumsString.Count > 0)
                    {
                        // show search window & set date/time/cameras/server
                        if (LocalServices.SearchUi.WindowState == FormWindowState.Minimized)
                        {
                            LocalServices.SearchUi.WindowState = FormWindowState.Normal;
                        }

                        // The search form is restored, shown and filled with range and server
                        // before the cameras are set. Retrieve runs while IsSearching is held
                        // true, and the flag is cleared right after.
                        LocalServices.SearchUi.Show(_container, false);
                        LocalServices.SearchUi.SearchForm.SetStartDateTime(actualStart);
                        LocalServices.SearchUi.SearchForm.SetEndDateTime(actualEnd);
                        LocalServices.SearchUi.SearchForm.SetServerToSearch(server);

                        // Camera numbers for the search form come from the camera names. A name
                        // left empty by GetAlarmCameraNames is passed to GetCameraNumber as it is.
                        List<int> oCameras = new List<int>();
                        for (int i = 0; i < colCameraNumsString.Count; i++)
                        {
                            oCameras.Add(server.GetCameraNumber(colCamNames[i]));
                        }

                        LocalServices.SearchUi.SearchForm.SetAllCams(server);
                        LocalServices.SearchUi.SearchForm.SetCameras(server, oCameras);
                        LocalServices.SearchUi.SearchForm.tbrSearch.Focus();
                        LocalServices.SearchUi.SearchForm.IsSearching = true;
                        LocalServices.SearchUi.SearchForm.Retrieve(false, false);
                        LocalServices.SearchUi.SearchForm.IsSearching = false;

                        int nPlaybacksCreated = 0;
                        bool bNoFramesFound = false;
                        // Stops at the first camera that reports no frames, or after four playback
                        // windows are created. An entry that is not a number converts to 0, which
                        // becomes -1 and is skipped by the check below.
                        for (int i = 0; i < colCameraNumsString.Count && !bNoFramesFound; i++)
                        {
                            CSearchParameters oSearchParameters = new CSearchParameters();
                            oSearchParameters.Server = server;
                            oSearchParameters.CameraNumber = NoneExceptionConvert.ToInt32WithDefault(colCameraNumsString[i], 0) - 1;
                            oSearchParameters.CameraName = colCamNames[i];

                            if (oSearchParameters.CameraNumber >= 0)
                            {
                                oSearchParameters.RequestedStartTime = actualStart.ToString();
                                oSearchParameters.RequestedEndTime = actualEnd.ToString();
                                oSearchParameters.Mode = -1; // alarm playback
                                oSearchParameters.Unsync = true;

                                Parser oError = null;

                                // Whether alarm footage may be synced is read from the playback
                                // settings for each camera.
                                bool allowSync = (bool)SettingsManager.GetSettingInstance<PlaybackSettings>().AllowAlarmFootageSync;

                                if (RunningPlaybacksManager.CreatePlaybackWindow(oSearchParameters, -1, false, ref oError, null, out bNoFramesFound, out _, CGlobals.FormatDateTime(startTime, true), null, true, allowSync, false, false, -1, true, false, false))
                                {
                                    nPlaybacksCreated++;
                                    if (nPlaybacksCreated >= 4)
                                    {
                                        break;
                                    }
                                }
                            }
                        }

                        // Snap layout boxes are arranged once, after all playback windows for this
                        // request exist.
                        CSnapLayout.ArrangeSnapLayoutBoxes();

                        // When no window was created and no camera reported missing frames, an
                        // information box is shown. The return then leaves the search window open,
                        // because the cleanup below is skipped.
                        if (nPlaybacksCreated == 0 && !bNoFramesFound)
                        {
                            VigilMessageBox.Show(_container, Languages.GetLanString("IDS_ALARMNOFRAMES"), Languages.GetLanString("IDS_INFORMATION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }

                        // minimize alarm event window & search window
                        LocalServices.AlarmsModule.MinimizeSearchForm();
                        // After playback starts, the search UI is destroyed. The site map is
                        // minimized only when the sitemap setting MinimizeOnVideo is on.
                        LocalServices.SearchUi.Destroy();

                        if ((bool)SettingsManager.GetSettingInstance<SitemapsSettings>().MinimizeOnVideo)
                        {
                            LocalServices.SiteMap.MinimizeSiteMap();
                        }
                    }
                }
            }

            private void PlayAutoLive(ATLALARMSLib.Alarm oAlarm, CServer srv)
            {
                PlayAutoLiveInModularWindow(oAlarm, srv);
            }

            /// <summary>
            /// Works like PlayLive, but the match uses oAlarm.IncludesCamera with the one-based
            /// number instead of splitting the text. Each matching camera is selected and shown
            /// live.
            /// </summary>
            private void PlayAutoLiveInModularWindow(ATLALARMSLib.Alarm oAlarm, CServer srv)
            {
                var nodeCams = _container.GetCamerasInDvrFromSideTree(srv);
                foreach (CameraNode cameraNode in nodeCams)
                {
                    int nCamIndex = CTreeViewClient.GetTVCCameraNo(cameraNode.Data);
                    if (oAlarm.IncludesCamera(nCamIndex + 1))
                    {
                        Program.MainForm.SelectedNodeInSites = cameraNode;
                        LocalServices.LiveProvider.ShowLive(cameraNode, false);
                    }
                }
            }

            /// <summary>
            /// Does nothing when the alarms view is not open. Otherwise, for each alarm it resolves
            /// the server and checks login and permission, then acts on the first permitted camera.
            /// Live and auto-live play right away. Playback is only flagged and done once, after
            /// the loop, for the whole list.
            /// </summary>
            public void AlarmForm_ShowFootage(EnumFootageType eType, List<ATLALARMSLib.Alarm> colAlarms, CServer srvOfAlarms)
            {
                AlarmForm alarmView = LocalServices.AlarmsModule.AlarmsView;

                if (alarmView == null)
                {
                    return;
                }

                bool bDoReplay = false;
                List<string> arrServerGUIDsProcceessed = new List<string>();

                foreach (var a in colAlarms)
                {
                    CServer server
                        = srvOfAlarms
                        ?? LocalServices.DvrServers.GetServerByRemoteGUID(a.ServerGUID, true)
                        ?? LocalServices.DvrServers.GetServerByRemoteGUID(a.ServerGUID, false);

                    // The first alarm seen for a server GUID marks that GUID as processed. Later
                    // alarms from the same server skip the message and login prompt but still go
                    // through the permission and playback steps.
                    bool allreadyProccesed = arrServerGUIDsProcceessed.Contains(a.ServerGUID);
                    if (!allreadyProccesed)
                    {
                        arrServerGUIDsProcceessed.Add(a.ServerGUID);
                    }

                    // A server that cannot be resolved gets one information message per GUID, and
                    // its alarms are skipped.
                    if (server == null)
                    {
                        if (!allreadyProccesed)
                        {
                            VigilMessageBox.Show(Languages.GetLanString("IDS_CONNECTONCEFORALARMS") + Environment.NewLine + Environment.NewLine
                                + Languages.GetLanString("IDS_SERVER") + ": " + a.ServerString,
                                COEM.GetOEMProductName(COEM.EnumOEMProductType.eOEMClient),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
                        }

                        // null means that the server doesn't exist in the local aournd repository (i.e. it's a roaming server)
                        continue;
                    }
                    else if (!server.LoggedOn)
                    {
                        if (!allreadyProccesed)
                        {
                            // A logged-off server is logged in without asking when alarms are
                            // auto-displayed in live. Otherwise login happens only if the user
                            // answers Yes.
                            if ((bool)SettingsManager.GetSettingInstance<AlarmsSettings>().IsAutoDisplayAlarmsInLive)
                            {
                                _container.DoLogin(server.GUID, false, false, true, true);
                            }
                            else if (VigilMessageBox.Show(_container, Languages.GetLanString("IDS_CONNECTTOPLAYBACK") + Environment.NewLine + Environment.NewLine + Languages.GetLanString("IDS_SERVER") + ": " + server.Description + Environment.NewLine + Environment.NewLine +
                                Languages.GetLanString("IDS_CONNECT_TO_SERVER"), COEM.GetOEMProductName(COEM.EnumOEMProductType.eOEMClient), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                _container.DoLogin(server.GUID, false, false, true, true);
                            }
                        }
                    }

                    // LoggedOn is read again after the login attempt. If the server is still not
                    // logged on, the alarm is passed over with no further message.
                    if (server.LoggedOn)
                    {
                        var arrCamNumbers = Utilities.Explode(a.CameraNumbers, ",");
                        for (int i = 0; i < arrCamNumbers.Count; i++)
                        {
                            // Entries are one-based and converted to zero-based for the permission
                            // check. An entry that is not a number makes Convert.ToInt32 throw.
                            if (server.HasPermissionToCamera(Convert.ToInt32(arrCamNumbers[i]) - 1))
                            {
                                // Auto-live is the only mode that leaves the alarm unacknowledged.
                                if (eType != EnumFootageType.eAutoLive)
                                    // alarm shouldn't be acknowledged when used for "auto live" scenario
                                    alarmView.AcknowledgeAlarm((ATLALARMSLib.IGridItem)a);

                                switch (eType)
                                {
                                    case EnumFootageType.eLive:
                                        PlayLive(a, server);
                                        break;
                                    case EnumFootageType.eAutoLive:
                                        PlayAutoLive(a, server);
                                        break;
                                    case EnumFootageType.ePlayback:
                                        bDoReplay = true;
                                        break;
                                }
                                // Only the first permitted camera triggers the action. PlayLive
                                // and PlayAutoLive then open every matching camera of the alarm
                                // themselves. Each camera without permission that comes before it
                                // shows its own warning.
                                break;
                            }
                            else
                            {
                                VigilMessageBox.Show(Languages.GetLanString("IDS_NO_PERMISSION_TO_CAMERA"), Languages.GetLanString("IDS_NO_PERMISSION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }
                    }
                }

                if (bDoReplay)
                {
                    // ReplayAlarm receives the whole alarm list and the caller's server argument,
                    // which may be null. It resolves each alarm's server again itself.
                    ReplayAlarm(colAlarms, srvOfAlarms);
                }
            }

            /// <summary>
            /// Returns one name per input number, in the same order: the header of the side-tree
            /// camera whose zero-based number matches, or an empty string. Every matching node adds
            /// its header, so the list has exactly one name per number only when camera numbers are
            /// unique in the tree. A null input gives an empty list.
            /// </summary>
            private List<string> GetAlarmCameraNames(List<string> colCameraNumbers, string serverGUID)
            {
                List<string> colCamNames = new List<string>();
                if (colCameraNumbers != null)
                {
                    var cameraNodes = _container.GetCamerasInDvrFromSideTree(LocalServices.DvrServers[serverGUID]).ToList();
                    for (int i = 0; i < colCameraNumbers.Count; i++)
                    {
                        bool bFoundName = false;
                        foreach (var camNode in cameraNodes)
                        {
                            if (CTreeViewClient.GetTVCCameraNo(camNode.Data) == NoneExceptionConvert.ToInt32WithDefault(colCameraNumbers[i], 0) - 1)
                            {
                                colCamNames.Add(camNode.Header);
                                bFoundName = true;
                            }
                        }
                        if (!bFoundName)
                        {
                            colCamNames.Add(string.Empty);
                        }
                    }
                }
                return colCamNames;
            }
        }


        /// <summary>
        /// Rebuilds the server combo and the GUID list that mirrors it. It first saves the GUID to
        /// keep selected: the argument's GUID, or else the combo's current data. The query is
        /// deferred and enumerated twice, once for each list, which keeps the two in the same
        /// order.
        /// </summary>
        public void UpdateUsagePerformanceServers(CServer oSelectedServer = null)
        {
            string sGUID = string.Empty;
            if (oSelectedServer != null)
            {
                sGUID = oSelectedServer.GUID;
            }
            else
            {
                sGUID = this.cboUsagePerformanceServer != null && this.cboUsagePerformanceServer.Items.Count != 0
                        ? ListComboBoxItemData<string, string>.GetCurrentSelectedData(this.cboUsagePerformanceServer, null)
                        : string.Empty;
            }

            // Both lists are cleared together because GetUsagePerformanceServer reads the GUID
            // list at the combo's SelectedIndex.
            cboUsagePerformanceServer.Items.Clear();
            m_colUsagePerformanceServerGUIDS.Clear();

            var colServers
                = from oServer in LocalServices.DvrServers
                  where oServer.LoggedOn
                     && oServer.UserAuditRequired 
                     && oServer.UserHasUsageCriteria
                     && oServer.LoggedOnUser.HasPermission(CPerms.eUserAuditUsagePerformance)
                     && !oServer.IsReviewStation
                  select oServer;

            m_colUsagePerformanceServerGUIDS.AddRange(colServers.Select(oServer => oServer.GUID));

            this.cboUsagePerformanceServer.Items.AddRange(colServers.Select(oServer => new ListComboBoxItemData<string, string>(oServer.Description, oServer.GUID)).ToArray());
            if (cboUsagePerformanceServer.Items.Count > 0)
            {
                // A negative index from FindItemDataIndex is clamped to 0, so the first server is
                // selected when the saved one is gone. The panel is shown only when there are
                // servers and the startup setting UsagePerformanceEnabled is on.
                cboUsagePerformanceServer.SelectedIndex = Math.Max(0, ListComboBoxItemData<string, string>.FindItemDataIndex(this.cboUsagePerformanceServer, sGUID));
                if ((bool)SettingsManager.GetSettingInstance<StartupSettings>().UsagePerformanceEnabled)
                    pnlUsagePerformance.Visible = true;
                else
                    pnlUsagePerformance.Visible = false;
                LayoutUserAuditUI();
                SetupLayoutOfTabModular();
                UpdateUsagePerformance();
            }
            else
            {
                pnlUsagePerformance.Visible = false;
            }
        }


        /// <summary>
        /// Returns early during shutdown, when the frame or panel is hidden, or when no server is
        /// selected. It then sets the frame title, resets the gauge if the selected server changed,
        /// and sends one asynchronous performance request. The reply is handled in
        /// CUserAudit_GetUserPerformanceResponseEvent.
        /// </summary>
        private void UpdateUsagePerformance()
        {
            if(Program.IsAppShuttingDown)
            {
                return;
            }

            if (!fraUsagePerformance.Visible)
            {
                return;

            }
            if (!pnlUsagePerformance.Visible)
            {
                return;
            }
                

            CServer server = GetUsagePerformanceServer();
            if (server == null)
            {
                return;
            }

            string sFrameTitle = LanguagesHelper.RTL(Languages.GetLanString("IDS_USAGE_PERFORMANCE") + " (" + server.LoggedOnUser.UserName + ")");
            fraUsagePerformance.Tag = sFrameTitle;
            ToolTipMain.SetToolTip(fraUsagePerformance, "");

            try
            {
                // if the text doesn't fit the frame, use abbreviated version
                using (Graphics thisGraphics = fraUsagePerformance.CreateGraphics())
                {
                    int nSuffixCut = 0;
                    string strUsageFrameSmallText = "";
                    SizeF textSize = thisGraphics.MeasureString(sFrameTitle, fraUsagePerformance.Font);
                    // A 20-pixel margin is left for the frame border. The full title goes into the
                    // tooltip only when it has to be shortened.
                    if (textSize.Width > fraUsagePerformance.Width - 20)
                    {
                        do
                        {
                            // nSuffixCut is post-incremented, so the first pass keeps the whole
                            // user name and only adds an ellipsis. Each later pass removes one
                            // more trailing character. If the name runs out, Substring throws and
                            // the empty catch leaves the full title in Tag.
                            strUsageFrameSmallText = LanguagesHelper.RTL(Languages.GetLanString("IDS_USAGE_PERFORMANCE") + " (" + LanguagesHelper.AppendEllipses(server.LoggedOnUser.UserName.Substring(0, server.LoggedOnUser.UserName.Length - nSuffixCut++)) + ")");
                            textSize = thisGraphics.MeasureString(strUsageFrameSmallText, fraUsagePerformance.Font);
                        }
                        while (textSize.Width > fraUsagePerformance.Width - 20);

                        fraUsagePerformance.Tag = strUsageFrameSmallText;
                        ToolTipMain.SetToolTip(fraUsagePerformance, sFrameTitle);
                    }
                }
            }
            catch { }


            // In full screen the frame caption is blank, but Tag still holds the title for
            // LayoutUserAuditUI.
            fraUsagePerformance.Text = m_bFullScreen ? string.Empty : Convert.ToString(fraUsagePerformance.Tag);
            ToolTipMain.SetToolTip(csUsagePerformance, LanguagesHelper.AppendEllipses(Languages.GetLanString("IDS_CALCULATING")));

            // The gauge's Tag holds the combo text from the last UI update. A different value
            // means another server is now selected, so the gauge is reset to -1. The calculating
            // text is not written while that server is idle, because the timer is flashing the
            // idle caption.
            if (Convert.ToString(csUsagePerformance.Tag) != cboUsagePerformanceServer.Text)
            {
                // if user has selected different server, reset gauge, display "calculating..." message
                csUsagePerformance.Value = -1;
                if (!colIdleServers_tmrUserAudit_Tick.Contains(server.GUID))
                {
                    csUsagePerformance.Text = LanguagesHelper.AppendEllipses(Languages.GetLanString("IDS_CALCULATING"));
                }
            }

            // Estimates the server's current time as local time plus ServerTimeDiff seconds.
            var dtServerDT = DateTime.Now.AddSeconds(server.ServerTimeDiff);

            // Daily performance is fetched first. Monthly performance is fetched only when enabled
            // and either due or not yet known, and only if no monthly update is already running.
            // Otherwise daily performance is requested again.
            if (server.CurrentUserUsagePerformance < 0)
            {
                // display the daily perf first, and then monthly perf
                VIGILClient.VIGILCom.VigilCommon.CUserAudit.GetUserPerformance(server, true);
            }
            else if (server.ShowMonthlyPerformance && (dtServerDT >= server.NextUserMonthlyPerformanceUpdate || server.CurrentUserMonthlyPerformance < 0))
            {
                if (!server.UpdatingMonthlyUserPerformanceAsync)
                {
                    // The monthly window covers the 28 days that end yesterday in server time,
                    // both written as yyyy-MM-dd.
                    string dateFrom = dtServerDT.AddDays(-28).ToString("yyyy-MM-dd");
                    string dateTo = dtServerDT.AddDays(-1).ToString("yyyy-MM-dd");

                    VIGILClient.VIGILCom.VigilCommon.CUserAudit.GetDailyUserPerformance(server, server.LoggedOnUser.UserName, dateFrom, dateTo, true);
                }
            }
            else
            {
                VIGILClient.VIGILCom.VigilCommon.CUserAudit.GetUserPerformance(server, true);
            }
        }

        /// <summary>
        /// Depends on the combo having a selection whenever the GUID list is not empty.
        /// UpdateUsagePerformanceServers sets a non-negative index in that case.
        /// </summary>
        private CServer GetUsagePerformanceServer()
        {
            return m_colUsagePerformanceServerGUIDS.Count > 0
                ? LocalServices.DvrServers[m_colUsagePerformanceServerGUIDS[cboUsagePerformanceServer.SelectedIndex]]
                : null;
        }

        /// <summary>
        /// With the counter at 0, the next timer tick pings every logged-on server and refreshes
        /// the performance request.
        /// </summary>
        public void TriggerUserAuditRefresh()
        {
            nCount_tmrUserAudit_Tick = 0;
        }

        /// <summary>
        /// Work is posted with BeginInvoke so that controls are touched on the UI thread. The empty
        /// catch covers only the posting. Exceptions inside the lambda surface later, when it runs.
        /// </summary>
        private void CUserAudit_GetUserPerformanceResponseEvent(object sender, CUserAudit.GetUserPerformanceResponseEventArgs e)
        {
            try
            {
                BeginInvoke
                (
                    (System.Windows.Forms.MethodInvoker)(() =>
                    {
                        CServer server = LocalServices.DvrServers.GetServerByRemoteGUID(e.ServerGUID, false);
                        if (server != null && !string.IsNullOrEmpty(e.ResponseParserString))
                        {
                            ParserClass oParser = new ParserClass { Data = e.ResponseParserString };
                            Parser oParserInterface = oParser;
                            oParserInterface.DataEnd();

                            // Data is stored only for a response whose Result field is OK. A reply
                            // for a server other than the selected one is still stored, but the
                            // gauge shows only the selected server.
                            if (oParserInterface.Field("Result", "") == "OK")
                            {
                                CUserAudit.SetUserPerformanceData(server, oParserInterface);

                                UpdateUsagePerformanceUI();
                            }
                        }
                    })
                );
            }
            catch { }
        }

        /// <summary>
        /// The gauge's numeric Value is always the daily figure, rounded by Convert.ToInt32. The
        /// text shows the monthly figure when ShowMonthlyPerformance is on. Text is left alone
        /// while the server is idle, so the timer's flashing is not overwritten.
        /// </summary>
        private void UpdateUsagePerformanceUI()
        {          
            CServer server = GetUsagePerformanceServer();
            if (server == null)
            {
                return;
            }

            csUsagePerformance.Value = Convert.ToInt32(server.CurrentUserUsagePerformance);

            double dblPerformance = server.ShowMonthlyPerformance ? server.CurrentUserMonthlyPerformance : server.CurrentUserUsagePerformance;
            if (!colIdleServers_tmrUserAudit_Tick.Contains(server.GUID))
            {
                csUsagePerformance.Text = dblPerformance < 0 ? LanguagesHelper.AppendEllipses(Languages.GetLanString("IDS_CALCULATING")) : dblPerformance.ToString("0.00") + "%";
            }
            // Recording the combo text lets UpdateUsagePerformance tell when the selected server
            // has changed.
            csUsagePerformance.Tag = cboUsagePerformanceServer.Text;
            // Colour comes from Value compared with the server's thresholds. For example, with
            // green at 80 and yellow at 50, a value of 65 gives yellow and 40 gives red.
            if (csUsagePerformance.Value >= server.UsagePerformanceGreenThreshold)
            {
                csUsagePerformance.UsageBarColor = Color.Green;
            }
            else if (csUsagePerformance.Value >= server.UsagePerformanceYellowThreshold)
            {
                if (VigilThemeManager.CurrentTheme == VigilTheme.Dark)
                {
                    // using yellow on a gray-ish bar results in unpleasant vibrance, so this version of yellow was inserted instead
                    csUsagePerformance.UsageBarColor = Color.FromArgb(180, 180, 0);
                }
                else
                {
                    csUsagePerformance.UsageBarColor = Color.Yellow;
                }
            }
            else
            {
                csUsagePerformance.UsageBarColor = Color.Red;
            }
            csUsagePerformance.Refresh();

            // update tooltip
            RefreshToolTip(server);
        }

        /// <summary>
        /// Builds a daily line and, only when monthly performance is shown, a monthly line. A
        /// negative value shows the calculating text instead of a percentage. A click hint is
        /// always appended.
        /// </summary>
        private void RefreshToolTip(CServer oServer)
        {
            string sTip = Languages.GetLanString("IDS_DAILY_PERFORMANCE") + ": ";
            if (oServer.CurrentUserUsagePerformance >= 0)
            {
                sTip += oServer.CurrentUserUsagePerformance.ToString("0.00") + "%";
            }
            else
            {
                sTip += LanguagesHelper.AppendEllipses(Languages.GetLanString("IDS_CALCULATING"));
            }

            if (oServer.ShowMonthlyPerformance)
            {
                sTip += "\r\n" + Languages.GetLanString("IDS_MONTHLY_PERFORMANCE") + ": ";
                if (oServer.CurrentUserMonthlyPerformance >= 0)
                {
                    sTip += oServer.CurrentUserMonthlyPerformance.ToString("0.00") + "%";
                }
                else
                {
                    sTip += LanguagesHelper.AppendEllipses(Languages.GetLanString("IDS_CALCULATING"));
                }
            }

            sTip += "\r\n" + LanguagesHelper.RTL("(" + Languages.GetLanString("IDS_CLICK_FOR_DETAILS") + ")");
            ToolTipMain.SetToolTip(csUsagePerformance, sTip);
        }

        /// <summary>
        /// Runs on tmrUserAudit. After disposal it turns the timer off and returns. The flag below
        /// keeps a tick from running again while an earlier one is still in progress.
        /// </summary>
        void TmrUserAudit_Tick(object sender, EventArgs e)
        {            
            if (IsDisposed)
            {
                tmrUserAudit.Enabled = false;
                return;
            }

            if (inTmrUserAudit_Tick)
            {
                // prevent nested calling
                return;
            }

            inTmrUserAudit_Tick = true;
            uint uiIdleTicks = CGlobals.GetIdleTicks();

            // track servers whose user went idle or became active again
            foreach (CServer server in LocalServices.DvrServers)
            {
                if (server.LoggedOn)
                {
                    // An idle-start or idle-end event is sent only when the state changes, so a
                    // user who stays idle produces one start event. A server that logs off is
                    // dropped from the idle set without an end event.
                    if (uiIdleTicks >= server.UserAuditIdleTimeout && !colIdleServers_tmrUserAudit_Tick.Contains(server.GUID))
                    {
                        colIdleServers_tmrUserAudit_Tick.Add(server.GUID);
                        CUserAudit.SendUserAuditIdleStartEvent(server);
                    }
                    else if (uiIdleTicks < server.UserAuditIdleTimeout && colIdleServers_tmrUserAudit_Tick.Contains(server.GUID))
                    {
                        colIdleServers_tmrUserAudit_Tick.Remove(server.GUID);
                        CUserAudit.SendUserAuditIdleEndEvent(server);
                    }

                    // Pings go out only on ticks where the counter is 0.
                    if (nCount_tmrUserAudit_Tick == 0)
                    {
                        CUserAudit.SendUserAuditPingEvent(server);
                    }
                }
                else
                {
                    colIdleServers_tmrUserAudit_Tick.Remove(server.GUID);
                }
            }

            // adjust idle servers' display
            CServer oUsagePerformanceServer = GetUsagePerformanceServer();
            if (oUsagePerformanceServer != null)
            {
                if (colIdleServers_tmrUserAudit_Tick.Contains(oUsagePerformanceServer.GUID))
                {
                    // server is idle, so flash "IDLE" when state changes from text to "" to text to ...
                    string strToFlash = Languages.GetLanString("IDS_IDLE_CAPTION").ToUpper();
                    // While idle, each tick swaps between the idle caption and empty text, which
                    // makes the caption flash.
                    csUsagePerformance.Text = csUsagePerformance.Text == strToFlash ? string.Empty : strToFlash;
                }
                else
                {
                    // update performance label
                    double dblPerformance = oUsagePerformanceServer.ShowMonthlyPerformance ? oUsagePerformanceServer.CurrentUserMonthlyPerformance : oUsagePerformanceServer.CurrentUserUsagePerformance;
                    csUsagePerformance.Text = dblPerformance < 0 ? LanguagesHelper.AppendEllipses(Languages.GetLanString("IDS_CALCULATING")) : dblPerformance.ToString("0.00") + "%";
                }

                // The request is refreshed at the same cadence as the pings, or on the next tick
                // after TriggerUserAuditRefresh.
                if (nCount_tmrUserAudit_Tick == 0)
                {
                    // refresh performance, in case user has reached next level of results (daily -> monthly)
                    UpdateUsagePerformance();
                }               
            }

            // The counter wraps from 59 back to 0, so pings and refreshes happen on every 60th
            // tick.
            nCount_tmrUserAudit_Tick = (nCount_tmrUserAudit_Tick + 1) % 60;

            inTmrUserAudit_Tick = false;
        }

        /// <summary>
        /// Re-applies the saved title from Tag, leaving the caption blank in full-screen mode.
        /// </summary>
        void LayoutUserAuditUI()
        {
            fraUsagePerformance.Text = m_bFullScreen ? string.Empty : Convert.ToString(fraUsagePerformance.Tag);
        }

        private void CboUsagePerformanceServer_Click(object sender, EventArgs e)
        {
            UpdateUsagePerformance();
        }

        /// <summary>
        /// Opens the user summary for the selected server's logged-on user. The range runs from
        /// midnight of the server's current day to five minutes past server now. The short date
        /// string round trip removes the time part, so 14:30 server time gives 00:00 to 14:35.
        /// </summary>
        private void CsUsagePerformance_ClickEvent(object sender, EventArgs e)
        {
            CServer server = GetUsagePerformanceServer();
            if (server != null)
            {
                DateTime dtServerDT = DateTime.Now.AddSeconds(server.ServerTimeDiff);

                LocalServices.UserSummary.Show(this, server, server.LoggedOnUser.UserName, Convert.ToDateTime(dtServerDT.ToShortDateString()), dtServerDT.AddMinutes(5), true, false, true, false);
            }
        }
        /// <summary>
        /// This class is used to handle logout related alerts.
        /// </summary>
        private class LogoffAttributes
        {
            public string? msg { get; set; }
            public bool autoLogout { get; set; }
        }

    }
}
