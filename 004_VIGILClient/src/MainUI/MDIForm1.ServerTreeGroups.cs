/*
 * Decides which per-server branches of the side tree are shown. Each Show method finds the
 * server's Dvr node through GetDvrFromSideTree, picks a child group by its node type, and sets
 * IsVisible on that group and on its children. The inputs are login state, user permissions,
 * server capabilities, server version text and TreeviewSettings flags. The relay branch works
 * differently: ShowRelayTree loads RelayStatusData, RefreshRelayTree clears and rebuilds one Relay
 * node per relay, and RefreshRelayNode later changes the icon of a single node. Relay names are
 * also pushed to ServerInfoCache, and site search and the site map are resynced afterwards.
 */
using ATLLIVEFEEDCLIENTLib;
using ATLPARSERLib;
using ChannelSettings.NET;
using BriraZo.NET;
using TelreRex;
using System;
using System.Collections.Generic;
using System.Linq;
using Vigil.Core;
using Vigil.Gui.Forms;
using VIGILClient.Garbenia.UI;
using VIGILClient.VIGILCom.VigilCommon;
using CUserPermissions = VIGILClient.Security.SecurityUserPrivilege;

namespace VIGILClient.MainUI
{
    internal partial class MDIForm1 : FormVigilBase, IGarbeniaUI
    {
        /// <summary>
        /// Shows the TaggedFootage node, which sits under OtherGroup rather than directly under the
        /// Dvr. It needs a logged-on server that supports tagged footage and numeric permission 77.
        /// ShowOtherTree also counts that same permission toward showing the Other group.
        /// </summary>
        private void ShowTaggedFootageTree(CServer srv)
        {
            if (!CGlobals.NotNull(srv, "srv"))
                return;

            BriraZo.NET.Dvr dvrFromSideTree = GetDvrFromSideTree(srv);

            // SingleOrDefault throws if more than one child matches, so each group type may appear
            // at most once under a Dvr node.
            var otherNode = dvrFromSideTree.Children.SingleOrDefault(s => s is OtherGroup);

            if (otherNode == null)
                return;

            var p2p = otherNode.Children.SingleOrDefault(s => s is BriraZo.NET.TaggedFootage);

            if (p2p == null)
                return;

            p2p.IsVisible = (srv.LoggedOn && srv.TaggedFootageSupported) && srv.HasPermission(77);
        }

        /// <summary>
        /// Shows the two user-audit children and then derives the group's visibility from them.
        /// </summary>
        private void ShowUserAuditTree(CServer srv)
        {
            if (!CGlobals.NotNull(srv, "srv"))
                return;

            BriraZo.NET.Dvr dvrFromSideTree = GetDvrFromSideTree(srv);

            var parentNode = dvrFromSideTree.Children.SingleOrDefault(s => s is UserAuditGroup);

            // Audit reports need all four conditions. The permission is checked on LoggedOnUser
            // rather than on the server itself.
            var canViewAuditReports = srv.LoggedOn
                                        && srv.UserAuditRequired
                                        && srv.ClientUserAuditSupported
                                        && srv.LoggedOnUser.HasPermission(CUserPermissions.ReviewAuditTrail);

            SetNodeVisibility<UserAuditReports>(srv, canViewAuditReports);

            var canViewAuditSettings = srv.LoggedOn
                                        && srv.LoggedOnUser.HasPermission(CUserPermissions.ViewUserAuditLog);

            SetNodeVisibility<UserAuditSettings>(srv, canViewAuditSettings);

            // The group is decided last because it depends on both child flags. Example:
            // ShowUserAudit on, reports false and settings true makes the group visible. If both
            // children are false, the group is hidden even when the setting is on.
            if (parentNode != null)
                parentNode.IsVisible = VIGILClient.ClientSettings.SettingsManager.GetSettingInstance<VIGILClient.ClientSettings.TreeviewSettings>().ShowUserAudit && (canViewAuditReports || canViewAuditSettings);
        }
        /// <summary>
        /// When the version or setting check fails, or none of the five report flags is set,
        /// nothing is changed. Analytics nodes then keep whatever visibility they had before.
        /// </summary>
        private void ShowAnalyticsTree(CServer srv)
        {
            if (!CGlobals.NotNull(srv, "srv"))
                return;

            // analytics is only available with this if server version >= 9.40.xxxx
            if (srv.LoggedOn && srv.Version.CompareTo("9.40.0243") >= 0
            && VIGILClient.ClientSettings.SettingsManager.GetSettingInstance<VIGILClient.ClientSettings.TreeviewSettings>().ShowAnalytics)
            {
                bool isPosEnabled = srv.VPOSEnabled && srv.HasPermission(CUserPermissions.ViewExceptionReport);
                bool isPeopleCountingEnabled = srv.HasPermission(CUserPermissions.AccessPeopleCounting);
                bool isDwellTimeReportEnabled = srv.HasPermission(CUserPermissions.ViewDwellTimeReport);
                bool isHeatmapEnabled = srv.HasPermission(CUserPermissions.AccessHeatmaps);
                bool isShiftReportEnabled = srv.HasPermission(CUserPermissions.ViewShiftAnalysisReport);
                // Demographics is computed here but does not take part in the gate below. On its
                // own it cannot make the Analytics group appear.
                var hasDemographicsEnabledCameras = srv.DemographicsEnabledCameras.Values.Any(b => b);
                if (isPosEnabled || isPeopleCountingEnabled || isDwellTimeReportEnabled || isHeatmapEnabled || isShiftReportEnabled)
                {
                    BriraZo.NET.Dvr dvrFromSideTree = GetDvrFromSideTree(srv);
                    // The cast and the IsVisible write assume an AnalyticsGroup child exists once
                    // the gate has passed.
                    var analyticsNode = (AnalyticsGroup)dvrFromSideTree.Children.SingleOrDefault(s => s is AnalyticsGroup);
                    analyticsNode.IsVisible = true;

                    var empExceptionReportNode = analyticsNode.Children.SingleOrDefault(n => n is EmployeeExceptionReport);
                    if (empExceptionReportNode != null)
                        empExceptionReportNode.IsVisible = isPosEnabled;

                    var shiftAnalysisReportNode = analyticsNode.Children.SingleOrDefault(n => n is ShiftAnalysisReport);
                    if (shiftAnalysisReportNode != null)
                        shiftAnalysisReportNode.IsVisible = isShiftReportEnabled && !(srv.AdvancedReportingVersion < 1);

                    var peopleCountingNode = analyticsNode.Children.SingleOrDefault(n => n is PeopleCountingReport);
                    if (peopleCountingNode != null)
                        peopleCountingNode.IsVisible = isPeopleCountingEnabled;

                    var dwellTimeNode = analyticsNode.Children.SingleOrDefault(n => n is DwellTimeReport);
                    if (dwellTimeNode != null)
                        dwellTimeNode.IsVisible = isDwellTimeReportEnabled;

                    var heatmapsNode = analyticsNode.Children.SingleOrDefault(n => n is Heatmaps);
                    if (heatmapsNode != null)
                    {
                        // Heatmaps are shown only if at least one GenerateHeatmap entry is true.
                        // An empty collection hides the node.
                        var isGeneratingHeatmap = srv.GenerateHeatmap.Any(v => v);
                        heatmapsNode.IsVisible = isHeatmapEnabled && isGeneratingHeatmap;
                    }

                    var demographicNode = analyticsNode.Children.SingleOrDefault(n => n is Demographics);
                    if (demographicNode != null)
                        demographicNode.IsVisible = hasDemographicsEnabledCameras;

                    var objAnalyticsNode = analyticsNode.Children.SingleOrDefault(n => n is ObjectAnalytics);
                    if (objAnalyticsNode != null)
                    {
                        // The node is hidden first and then shown at the first camera that
                        // supports object analytics. With an empty camera list it stays hidden.
                        objAnalyticsNode.IsVisible = false;
                        var arrCams = srv.GetAvailableCameraNumbers();
                        foreach (int it in arrCams)
                        {
                            if (srv.CameraSupportsObjectAnalytics(it))
                            {
                                objAnalyticsNode.IsVisible = true;
                                break;
                            }
                        }
                    }

                    var anprNode = analyticsNode.Children.SingleOrDefault(n => n is Anpr);
                    if (anprNode != null)
                    {
                        anprNode.IsVisible = false;
                        var arrCams = srv.GetAvailableCameraNumbers();
                        foreach (var it in arrCams)
                        {
                            if (srv.CameraSupportsANPR(it))
                            {
                                anprNode.IsVisible = true;
                                // The alarm-setup child follows only the first ANPR-capable camera
                                // found. A later camera that supports ANPR alarms is never checked
                                // because of the break.
                                var anprAlarmSetupNode = anprNode.Children.SingleOrDefault(n => n is AnprAlarmSetup);

                                if (anprAlarmSetupNode != null)
                                    anprAlarmSetupNode.IsVisible = srv.CameraSupportsANPRAlarm(it);

                                break;
                            }
                        }
                    }

                    var facesNode = analyticsNode.Children.SingleOrDefault(n => n is Faces);
                    if (facesNode != null)
                    {
                        facesNode.IsVisible = false;
                        var arrCams = srv.GetAvailableCameraNumbers();
                        foreach (var it in arrCams)
                        {
                            if (srv.CameraSupportsFaces(it))
                            {
                                facesNode.IsVisible = true;
                                break;
                            }
                        }
                    }

                    var rulesNode = analyticsNode.Children.SingleOrDefault(n => n is Rules);
                    if (rulesNode != null)
                        rulesNode.IsVisible = srv.SupportsRuleExceptions;
                }
            }
        }

        /// <summary>
        /// The live POS/ATM node under VposGroup follows POSRunning. The exceptions node in
        /// ShowVPOSExceptionsTree follows VPOSEnabled instead.
        /// </summary>
        private void ShowServerLivePOSTree(CServer srv)
        {
            if (!CGlobals.NotNull(srv, "srv"))
                return;

            BriraZo.NET.Dvr dvrFromSideTree = GetDvrFromSideTree(srv);

            var parentNode = dvrFromSideTree.Children.SingleOrDefault(s => s is VposGroup);

            if (parentNode == null)
                return;

            var posLive = parentNode.Children.SingleOrDefault(s => s is PosAtmLive);

            if (posLive == null)
                return;

            posLive.IsVisible = (srv.LoggedOn && srv.POSRunning) && srv.HasPermission(CUserPermissions.ViewRegLivePos);
        }

        private void ShowServerAlarmTree(CServer srv)
        {
            if (!CGlobals.NotNull(srv, "srv"))
                return;

            // A simulated DVR keeps ServerAlarms directly under the Dvr node. A real server keeps
            // it under OtherGroup, so the lookup path depends on this flag.
            if (srv.IsSimulatedDvr) // this is always a simulator
            {
                BriraZo.NET.Dvr dvrFromSideTree = GetDvrFromSideTree(srv);
                var serverAlarmsNode = dvrFromSideTree.Children.SingleOrDefault(s => s is ServerAlarms);
                if (serverAlarmsNode != null)
                    serverAlarmsNode.IsVisible = (srv.LoggedOn && srv.HasPermission(CUserPermissions.AcknowledgeAlarms));

                // this is a simulator, we are done here.
                return;
            }

            BriraZo.NET.Dvr dvrNode = GetDvrFromSideTree(srv);

            var parentNode = dvrNode.Children.SingleOrDefault(s => s is OtherGroup);

            if (parentNode == null)
                return;

            var liveAlarms = parentNode.Children.SingleOrDefault(s => s is ServerAlarms);

            liveAlarms.IsVisible = (srv.LoggedOn && srv.HasPermission(CUserPermissions.AcknowledgeAlarms));
        }

        private void ShowQuickExportTree(CServer srv)
        {
            if (!CGlobals.NotNull(srv, "srv"))
                return;

            BriraZo.NET.Dvr dvrFromSideTree = GetDvrFromSideTree(srv);
            var quickExportNode = dvrFromSideTree.Children.SingleOrDefault(s => s is BriraZo.NET.QuickExport);
            if (quickExportNode != null)
            {
                // The header is reset to the localized module name on every call, so it follows
                // the current language.
                quickExportNode.Header = VIGILClient.QuickExport.ModuleCommonLocalization.ModuleName;
                // Quick export is always hidden for simulated DVRs, whatever permissions the user
                // holds.
                quickExportNode.IsVisible = (srv.LoggedOn) && !srv.IsSimulatedDvr && srv.HasPermission(CUserPermissions.QuickExport)
                                            && VIGILClient.ClientSettings.SettingsManager.GetSettingInstance<VIGILClient.ClientSettings.TreeviewSettings>().ShowQuickExport;
            }
        }

        /// <summary>
        /// Has two modes. With bRelayOnly true it empties the RelayGroup but leaves its visibility
        /// alone, so RefreshRelayTree can refill it. With false it only hides the group and leaves
        /// the existing children in place.
        /// </summary>
        private void RemoveRelayTree(CServer srv, bool bRelayOnly = false)
        {
            if (srv == null)
                return;

            BriraZo.NET.Dvr dvrFromSideTree = GetDvrFromSideTree(srv);
            if (dvrFromSideTree == null)
                return;

            var rootNode = dvrFromSideTree.Children.SingleOrDefault(s => s is RelayGroup);
            if (rootNode == null)
                return;

            if(bRelayOnly)
            {
                // Clear drops every child, including any Refresh node. One Refresh is added back
                // only when the server isn't in live relay mode.
                rootNode.Children.Clear();
                if (!srv.LiveRelayMode)
                {
                    rootNode.Children.Add(new BriraZo.NET.Refresh(dvrFromSideTree));
                }
            }
            else
            {
                rootNode.IsVisible = false;
            }
        }

        /// <summary>
        /// Updates one relay node's icon without rebuilding the tree. nRelay must be the 1-based
        /// number used as i + 1 in RefreshRelayTree, because the node is found by comparing its
        /// Data with a freshly built TVCKey.
        /// </summary>
        public void RefreshRelayNode(CServer srv, int nRelay, bool bEnabled)
        {
            BriraZo.NET.Dvr dvrFromSideTree = GetDvrFromSideTree(srv);
            var rootNode = dvrFromSideTree.Children.SingleOrDefault(s => s is RelayGroup);
            // The key arguments must match those used when the relay nodes were created, or no
            // child is found and nothing changes.
            var childNode = rootNode.Children.SingleOrDefault(r => r.Data == CTreeViewClient.TVCKey(CTreeViewClient.EnumTVCType.eTVCRelay, srv, nRelay, "", ePlaySpeed.speedRealtime, false, false, -1, -1, -1, -1, 1, 1, 1, eViewMode.Single, -1, -1));
            if (childNode != null)
            {
                childNode.Icon = (bEnabled ? "relayon" : "relayoff");
                SyncRelayStatusWithSiteSearchResults(srv); //SIT-23833 Sync network node status exactly with Network Site Map
            }
        }

        /// <summary>
        /// Rebuilds the relay branch from relayData and records relay names for site search.
        /// Without the view permission it hides the group instead.
        /// </summary>
        public void RefreshRelayTree(CServer srv, VIGILClient.VIGILCom.Common.RelayStatusData relayData)
        {
            if (srv.HasPermission(CUserPermissions.ViewRelayOutputStatus))
            {
                // RC cache relay friendly names
                List<string> relayNames = new(); // SIT-23833 Rewrote
                // RelayCount is stored on the server before branching, so a count of 0 is
                // remembered as well and leads to the group being hidden.
                srv.RelayCount = relayData.RelayCount;

                if (srv.RelayCount > 0)
                {
                    BriraZo.NET.Dvr dvrFromSideTree = GetDvrFromSideTree(srv);
                    if (dvrFromSideTree == null)
                        return;

                    var rootNode = dvrFromSideTree.Children.SingleOrDefault(s => s is RelayGroup);

                    if (rootNode != null)
                    {
                        rootNode.IsVisible = VIGILClient.ClientSettings.SettingsManager.GetSettingInstance<VIGILClient.ClientSettings.TreeviewSettings>().ShowRelay;
                        // A Refresh node is added here when missing, but the RemoveRelayTree call
                        // below clears all children. It then re-adds one itself under the same
                        // live-mode rule.
                        bool bExist = rootNode.Children.Any(r => r is Refresh);
                        if ((!bExist) && (!srv.LiveRelayMode))
                            rootNode.Children.Add(new BriraZo.NET.Refresh(dvrFromSideTree));
                    }

                    // Identify selected server node if among list of relay nodes
                    string strSelectedServerNodeData = string.Empty;
                    // The selected node's Data is captured before the children are cleared, so
                    // selection can be restored on the matching rebuilt node.
                    if (sites.SelectedNode is BriraZo.NET.Relay)
                        strSelectedServerNodeData = sites.SelectedNode.Data;

                    RemoveRelayTree(srv, true);

                    // RelayEnabled and RelayName are read by index up to RelayCount, so both must
                    // hold at least that many entries.
                    for (int i = 0; i < srv.RelayCount; i++)
                    {
                        bool bEnabled = relayData.RelayEnabled[i];
                        string name = relayData.RelayName[i];
                        // Example: relay index 0 named "Door" gives "R1: Door". An empty name
                        // gives the localized IDS_RELAY text followed by " 1".
                        string strFriendlyName = (name != string.Empty) ? "R" + (i+1).ToString() + ": " + name  : Vigil.Localization.Languages.GetLanString("IDS_RELAY", false) + " " + (i + 1).ToString();
                        string icon = (bEnabled ? "relayon" : "relayoff");

                        if (rootNode != null)
                        {
                            Node relayNode = new BriraZo.NET.Relay(dvrFromSideTree)
                            {
                                Header = strFriendlyName,
                                Data = CTreeViewClient.TVCKey(CTreeViewClient.EnumTVCType.eTVCRelay, srv, i + 1, "", ePlaySpeed.speedRealtime, false, false, -1, -1, -1, -1, 1, 1, 1, eViewMode.Single, -1, -1), 
                                Icon = icon
                            };
                            rootNode.Children.Add(relayNode);

                            // If existing relay node is selected server node, select it after readding to tree
                            if (relayNode.Data == strSelectedServerNodeData)
                                relayNode.IsSelected = true;
                        }

                        // Names are collected even when rootNode is null, so the cache below still
                        // receives the full list.
                        relayNames.Add(strFriendlyName);
                    }
                }
                else
                {
                    RemoveRelayTree(srv);
                }

                // RC cache relay friendly names
                if (ServerInfoCache.UpdateInfo(VIGILClient.VIGILCom.VigilCommon.CServerInfoCache.EnumServerInfoType.eSITRelay, srv.GUID.ToString(), relayNames))
                {
                    RefreshSiteSearch();
                }

                SyncRelayStatusWithSiteSearchResults(srv); //SIT-23833 Sync network node status exactly with Network Site Map

                LocalServices.SiteMap.RefreshRelayStatus(srv);
            }
            else
            {
                RemoveRelayTree(srv);
            }
        }
        /// <summary>
        /// Accepts an already fetched relay-status parser. When none is given, it asks the server
        /// for relay status.
        /// </summary>
        private void ShowRelayTree(CServer srv, Parser getRelayStatusParser)
        {
            if (!CGlobals.NotNull(srv, "srv"))
                return;

            // SIT-23833 Changed method to be more maintainable and also avoid bug
            if (srv.LoggedOn && srv.HasPermission(CUserPermissions.ViewRelayOutputStatus))
            {
                Parser? relayStatusParser = getRelayStatusParser ?? srv.GetRelayStatus(true, true);
                var relayStatusData = new VIGILClient.VIGILCom.Common.RelayStatusData();
                relayStatusData.LoadFromParser(relayStatusParser);
                // RefreshRelayTree sets the group from ShowRelay alone. The SetNodeVisibility call
                // below then runs after it and overrides that. The group stays hidden when there
                // are no inputs and no relays.
                RefreshRelayTree(srv, relayStatusData);

                // if relay node is set to be visible, check if there is at least one input or output
                SetNodeVisibility<RelayGroup>(srv, VIGILClient.ClientSettings.SettingsManager.GetSettingInstance<VIGILClient.ClientSettings.TreeviewSettings>().ShowRelay && (relayStatusData.InputCount > 0 || relayStatusData.RelayCount > 0));
            }
            else
            {
                RemoveRelayTree(srv);
            }
        }

        /// <summary>
        /// Unlike the other methods, a null server is skipped with a pattern check rather than
        /// CGlobals.NotNull.
        /// </summary>
        private void ShowDiagnosticsTree(CServer srv)
        {
            {
                if (srv is not null)
                {
                    BriraZo.NET.Dvr dvrFromSideTree = GetDvrFromSideTree(srv);
                    var baseNode = dvrFromSideTree.Children.SingleOrDefault(s => s is DiagnosticsGroup); ;
                    if (baseNode is not null)
                    {
                        // The group follows the ShowDiagnostics setting and login state. Each
                        // child below is then set separately, without regard to the group flag.
                        baseNode.IsVisible = VIGILClient.ClientSettings.SettingsManager.GetSettingInstance<VIGILClient.ClientSettings.TreeviewSettings>().ShowDiagnostics && (srv.LoggedOn);
                        var auditLogNode = baseNode.Children.SingleOrDefault(s => s is AuditLog);
                        if (auditLogNode is not null)
                            auditLogNode.IsVisible = srv.HasPermission(CUserPermissions.ViewAuditLog);

                        var bandwidthTest = baseNode.Children.SingleOrDefault(s => s is BandwidthTest);
                        if (bandwidthTest is not null)
                            bandwidthTest.IsVisible = !srv.IsLocalServer();
                        
                        var footageDTNode = baseNode.Children.SingleOrDefault(s => s is FootageDateTimeRange);
                        if (footageDTNode is not null)
                            footageDTNode.IsVisible = srv.HasPermission(CUserPermissions.ViewFootageRange);

                        var onboardAnalyticsNode = baseNode.Children.SingleOrDefault(n => n is OnboardAnalytics);
                        if (onboardAnalyticsNode is not null)
                            onboardAnalyticsNode.IsVisible = srv.AnalyticsBridgeEnabled && !(srv.Version.CompareTo("11.90.0000") < 0);

                        var performanceMonitorNode = baseNode.Children.SingleOrDefault(n => n is PerformanceMonitor);
                        if (performanceMonitorNode is not null)
                            performanceMonitorNode.IsVisible = srv.Version.CompareTo("11.90.0000") >= 0;

                        var channelDiagnostics = baseNode.Children.SingleOrDefault(n => n is ChannelDiagnostics);
                        if(channelDiagnostics is not null)
                            channelDiagnostics.IsVisible = srv.Version.CompareTo("12.40.0000") >= 0;

                        var poeDiagnostics = baseNode.Children.SingleOrDefault(n => n is POEDiagnostics);
                        if (poeDiagnostics is not null)
                            poeDiagnostics.IsVisible = srv.HasPoE;
                    }
                }
            }
        }

        private void ShowOtherTree(CServer srv = null)
        {
            if (!CGlobals.NotNull(srv, "srv"))
                return;

            BriraZo.NET.Dvr dvrFromSideTree = GetDvrFromSideTree(srv);

            var parentNode = dvrFromSideTree.Children.SingleOrDefault(s => s is OtherGroup);

            if (parentNode == null)
                return;

            // The && inside binds tighter than ||. The group therefore shows when ShowOther is on
            // and either the server is logged on with any listed permission, or the server is
            // neither a review station nor simulated. That second case applies even when logged
            // off.
            parentNode.IsVisible = VIGILClient.ClientSettings.SettingsManager.GetSettingInstance<VIGILClient.ClientSettings.TreeviewSettings>().ShowOther
                                && ((srv.LoggedOn) && (srv.HasPermission(CUserPermissions.ViewAlarms)
                                    || srv.HasPermission(CUserPermissions.ViewRegLivePos)
                                    || srv.HasPermission(CUserPermissions.ViewAuditLog)
                                    || srv.HasPermission(77)
                                    || srv.HasPermission(CUserPermissions.ViewFootageRange)
                                    || srv.CanManageRestrictedVideo
                                    || srv.CanManageLockedVideo
                                    || srv.HasPermission(CUserPermissions.ViewITVInfo))
                                || (!(srv.IsReviewStation) && (!srv.IsSimulatedDvr)));
            {
                // Restricted and locked footage children use the CanView flags. The group test
                // above uses the CanManage flags.
                var restrictedVideoNode = parentNode.Children.SingleOrDefault(n => n is ManageRestrictedFootage);
                if (restrictedVideoNode is not null)
                    restrictedVideoNode.IsVisible = srv.CanViewRestrictedVideo;

                var lockedVideoNode = parentNode.Children.SingleOrDefault(n => n is ManageLockedFootage);
                if (lockedVideoNode is not null)
                    lockedVideoNode.IsVisible = srv.CanViewLockedVideo;
            }
        }

        private void ShowVPOSTree(CServer srv = null)
        {
            if (!CGlobals.NotNull(srv, "srv"))
                return;

            BriraZo.NET.Dvr dvrFromSideTree = GetDvrFromSideTree(srv);

            var parentNode = dvrFromSideTree.Children.SingleOrDefault(s => s is VposGroup);

            if (parentNode == null)
                return;

            // The group header comes from a current-user registry value, with the localized POS
            // reporter text as the default when the value is absent.
            parentNode.Header = CRegistry.ReadRegKey(Microsoft.Win32.Registry.CurrentUser, "Software\\ZENLELIX Tech\\Vigil Client", "POSTreeNodeText", Vigil.Localization.Languages.GetLanString("IDS_PR_POS_REPORTER", false));

            // The group needs login, a running POS, a version text of at least "6.0.0094", the
            // ShowVPOS setting, and any one of the four POS permissions.
            parentNode.IsVisible = (srv.LoggedOn) && (srv.POSRunning && (srv.Version.CompareTo("6.0.0094") >= 0)) && (srv.Version.CompareTo("6.0.0094") >= 0)
                                    && VIGILClient.ClientSettings.SettingsManager.GetSettingInstance<VIGILClient.ClientSettings.TreeviewSettings>().ShowVPOS
                                    && (srv.HasPermission(CUserPermissions.ViewPosExceptionsLog) || srv.HasPermission(CUserPermissions.ViewAnnotationReport)
                                      || srv.HasPermission(CUserPermissions.ViewPosReceipts) || srv.HasPermission(CUserPermissions.ViewPosTransactions));
        }

        private void ShowVPOSExceptionsTree(CServer srv)
        {
            if (!CGlobals.NotNull(srv, "srv"))
                return;

            BriraZo.NET.Dvr dvrFromSideTree = GetDvrFromSideTree(srv);

            var parentNode = dvrFromSideTree.Children.SingleOrDefault(s => s is VposGroup);

            if (parentNode == null)
                return;

            var exceptions = parentNode.Children.SingleOrDefault(s => s is Exceptions);

            // The exceptions node uses VPOSEnabled rather than POSRunning, and only the
            // exceptions-log permission.
            exceptions.IsVisible = (srv.LoggedOn) && (srv.VPOSEnabled && (srv.Version.CompareTo("6.0.0094") >= 0)) && srv.HasPermission(CUserPermissions.ViewPosExceptionsLog);
        }
    }
}
