/*
 * Opens per-server report, analytics and footage-management windows, and handles the Sites tree's
 * expand, select, drag and right-click events for the main form. Most Show methods scan
 * Application.OpenForms for a window of the same type bound to the same CServer and bring that one
 * forward. They create a new window only when none is found, so each server has at most one window
 * of each kind. The tree handlers keep SelectedNodeInSites and Program.CurrentSelectedDVR in step
 * with the clicked node, and the right-click handler uses that selection to choose which context
 * menu opens and which items it offers. RefreshServerTree rebuilds a server's subtree, choosing
 * its branches by whether the server is a review station, a simulated DVR or neither, and logs the
 * server off when its cameras cannot be shown.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Vigil.Gui;
using Vigil.Localization;
using VIGILClient.Analytics.ANPR;
using VIGILClient.Analytics.Faces;
using VIGILClient.Analytics.ObjectAnalytics;
using VIGILClient.Analytics.Rules;
using VIGILClient.ClientSettings;
using VIGILClient.Live;
using VIGILClient.MainUI;
using VIGILClient.ServerDiagnostics.BandwidthTest;
using VIGILClient.VIGILCom.VigilCommon;
using VIGILClient.VPOS.EmployeeExceptions;
using VIGILClient.VPOS.ShiftAnalysis.V1;

namespace VIGILClient.MainUI
{
    partial class MDIForm1
    {
        /// <summary>
        /// Opens the VPOS settings only for a server that is not null and answers CheckOnline;
        /// otherwise a warning is shown. The null test comes first, so CheckOnline is never called
        /// on a null server.
        /// </summary>
        private void ShowVposSettings(CServer srv)
        {
            if (srv == null || !srv.CheckOnline())
            {
                // The [XXX] placeholder in the localized message, and the caption's bracketed
                // name, are both filled from Program.CurrentSelectedDVR.Description.
                VigilMessageBox.Show(this, Languages.GetLanString(nameof(ViLangIDList.IDS_UNABLE_TO_CONNECT_TO_SERVER)).Replace("[XXX]", Program.CurrentSelectedDVR.Description),
                    Languages.GetLanString(nameof(ViLangIDList.IDS_SOCKET_ERROR_WHILE_CONNECTING)) + " [" + Program.CurrentSelectedDVR.Description + "]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                VIGILClient.VPOS.CVPOSClient.VPOSLoadSettings(srv);
            }
        }

        /// <summary>
        /// Uses the same online check as ShowVposSettings, but on success it reuses the single
        /// shared Program.ServerLocalExportWindow instead of creating a form per server.
        /// </summary>
        public void ShowServerExportStatus(CServer srv)
        {
            if (srv == null || !srv.CheckOnline())
            {
                VigilMessageBox.Show(this, Languages.GetLanString(nameof(ViLangIDList.IDS_UNABLE_TO_CONNECT_TO_SERVER)).Replace("[XXX]", Program.CurrentSelectedDVR.Description),
                    Languages.GetLanString(nameof(ViLangIDList.IDS_SOCKET_ERROR_WHILE_CONNECTING)) + " [" + Program.CurrentSelectedDVR.Description + "]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                // PrepareToShow is called first so the shared window receives srv before it
                // becomes visible.
                Program.ServerLocalExportWindow.PrepareToShow(srv);
                Program.ServerLocalExportWindow.Show();
            }
        }

        private void ShowBandwidthTest(CServer srv)
        {
            // Shows the bandwidth test modally over this form. The using block disposes the dialog
            // once ShowDialog returns, because a form shown with ShowDialog is not disposed when
            // it closes.
            using (var frm = new frmBandwidthTest(srv))
            {
                ((Form)frm).ShowDialog(this);
            }
        }

        /// <summary>
        /// Reuses an open employee exceptions window for the same server by calling Display on it,
        /// and builds a new one only when the loop finds none. Windows for other servers are left
        /// alone, so several can be open at once.
        /// </summary>
        private void ShowEmployeeExceptionReport(CServer srv)
        {
            foreach (var openForm in Application.OpenForms)
            {
                // The pattern match filters by type and binds the variable in one step; the Server
                // comparison uses ==, so matching follows CServer equality as that operator
                // defines it.
                if (((Form)openForm) is frmEmployeeExceptions frmEmployeeExceptions && frmEmployeeExceptions.Server == srv)
                {
                    frmEmployeeExceptions.Display(this);
                    return;
                }
            }
            // Reached only when no open window matched, so a second request for the same server
            // does not create a duplicate.
            new frmEmployeeExceptions(srv).Display(this);
        }

        /// <summary>
        /// Chooses the shift analysis window by the server's ShiftAnalysisVersion. Exactly 1
        /// selects the V1 form, and every other value, for example 0 or 2, selects the V2 form.
        /// </summary>
        private void ShowShiftAnalysisOverview(CServer srv)
        {
            if (srv.ShiftAnalysisVersion == 1)
            {
                ShowShiftAnalysisOverviewV1(srv);
            }
            else
            {
                ShowShiftAnalysisOverviewV2(srv);
            }
        }

        /// <summary>
        /// The V1 and V2 forms share the class name frmShiftAnalysisOverview. The using directive
        /// resolves the bare name to the V1 namespace, so this method only finds and creates V1
        /// windows.
        /// </summary>
        private void ShowShiftAnalysisOverviewV1(CServer srv)
        {
            foreach (var openForm in Application.OpenForms)
            {
                if (((Form)openForm) is frmShiftAnalysisOverview frmShiftAnalysisOverview && frmShiftAnalysisOverview.Server == srv)
                {
                    frmShiftAnalysisOverview.Display(this);
                    return;
                }
            }
            new frmShiftAnalysisOverview(srv).Display(this);
        }

        private void ShowShiftAnalysisOverviewV2(CServer srv)
        {
            foreach (var openForm in Application.OpenForms)
            {
                // The V2 type is fully qualified here because the bare name would resolve to the
                // V1 form imported at the top.
                if (((Form)openForm) is VIGILClient.VPOS.ShiftAnalysis.V2.frmShiftAnalysisOverview frmShiftAnalysisOverview && frmShiftAnalysisOverview.Server == srv)
                {
                    frmShiftAnalysisOverview.Display(this);
                    return;
                }
            }
            new VIGILClient.VPOS.ShiftAnalysis.V2.frmShiftAnalysisOverview(srv).Display(this);
        }

        private void ShowPeopleCountingReport(CServer srv)
        {
            foreach (var openForm in Application.OpenForms)
            {
                if (((Form)openForm) is VIGILClient.Analytics.frmPeopleCounting peopleCountingReport && peopleCountingReport.Server == srv)
                {
                    peopleCountingReport.Display(this);
                    return;
                }
            }
            new VIGILClient.Analytics.frmPeopleCounting(srv).Display(this);
        }

        /// <summary>
        /// Dwell time reports follow the same one-window-per-server rule; a report for another
        /// server opens alongside the existing one.
        /// </summary>
        private void ShowDwellTimeReport(CServer srv)
        {
            foreach (var openForm in Application.OpenForms)
            {
                if (((Form)openForm) is VIGILClient.Analytics.frmDwellTime dwellTimeReport && dwellTimeReport.Server == srv)
                {
                    dwellTimeReport.Display(this);
                    return;
                }
            }
            new VIGILClient.Analytics.frmDwellTime(srv).Display(this);
        }

        private void ShowHeatmaps(CServer srv)
        {
            foreach (var openForm in Application.OpenForms)
            {
                if (((Form)openForm) is VIGILClient.Analytics.frmHeatmaps heatmapReport && heatmapReport.Server == srv)
                {
                    heatmapReport.Display(this);
                    return;
                }
            }
            new VIGILClient.Analytics.frmHeatmaps(srv).Display(this);
        }

        /// <summary>
        /// Demographics windows are matched through their Server property the same way, and Display
        /// is left to bring the found window up.
        /// </summary>
        private void ShowDemographics(CServer srv)
        {
            foreach (var openForm in Application.OpenForms)
            {
                if (((Form)openForm) is DemographicsForm demog && demog.Server == srv)
                {
                    demog.Display(this);
                    return;
                }
            }
            new DemographicsForm(srv).Display(this);
        }

        /// <summary>
        /// Unlike the Display-based reports, object search windows are surfaced directly. The found
        /// window is brought to front and restored if minimized, and a new one is opened modeless
        /// with Show(this), which makes this form its owner.
        /// </summary>
        private void ShowObjectSearch(CServer srv)
        {
            foreach (var openForm in Application.OpenForms)
            {
                if (((Form)openForm) is ObjectSearchForm objForm && objForm.Server == srv)
                {
                    objForm.BringToFront();
                    // BringToFront alone does not restore a minimized window, so the state is
                    // reset to Normal. A maximized window stays maximized because only the
                    // Minimized state is changed.
                    if (objForm.WindowState == FormWindowState.Minimized)
                    {
                        objForm.WindowState = FormWindowState.Normal;
                    }
                    return;
                }
            }
            // A window shown with an owner stays above the main form while the main form keeps
            // accepting input.
            new ObjectSearchForm(srv).Show(this);
        }

        /// <summary>
        /// Object exceptions use the same bring-to-front-and-restore pattern as object search,
        /// keyed on their own form type.
        /// </summary>
        private void ShowObjectExceptions(CServer srv)
        {
            foreach (var openForm in Application.OpenForms)
            {
                if (((Form)openForm) is ObjectExceptionsForm objForm && objForm.Server == srv)
                {
                    objForm.BringToFront();
                    if (objForm.WindowState == FormWindowState.Minimized)
                    {
                        objForm.WindowState = FormWindowState.Normal;
                    }
                    return;
                }
            }
            new ObjectExceptionsForm(srv).Show(this);
        }

        private void ShowObjectEvents(CServer srv)
        {
            foreach (var openForm in Application.OpenForms)
            {
                if (((Form)openForm) is ObjectEventsForm objForm && objForm.Server == srv)
                {
                    objForm.BringToFront();
                    if (objForm.WindowState == FormWindowState.Minimized)
                    {
                        objForm.WindowState = FormWindowState.Normal;
                    }
                    return;
                }
            }
            new ObjectEventsForm(srv).Show(this);
        }
        
        /// <summary>
        /// ANPR search and ANPR alarm setup are separate form types, so one of each can be open per
        /// server.
        /// </summary>
        private void ShowAnprSearch(CServer srv)
        {
            foreach (var openForm in Application.OpenForms)
            {
                if (((Form)openForm) is AnprSearchForm anprForm && anprForm.Server == srv)
                {
                    anprForm.BringToFront();
                    if (anprForm.WindowState == FormWindowState.Minimized)
                    {
                        anprForm.WindowState = FormWindowState.Normal;
                    }
                    return;
                }
            }
            new AnprSearchForm(srv).Show(this);
        }

        private void ShowFacesSearch(CServer srv)
        {
            foreach (var openForm in Application.OpenForms)
            {
                if (((Form)openForm) is FacesSearchForm facesForm && facesForm.Server == srv)
                {
                    facesForm.BringToFront();
                    if (facesForm.WindowState == FormWindowState.Minimized)
                    {
                        facesForm.WindowState = FormWindowState.Normal;
                    }
                    return;
                }
            }
            new FacesSearchForm(srv).Show(this);
        }

        /// <summary>
        /// Face search and face profile management are distinct form types, so a server can have
        /// one of each open, even though both methods name their variable facesForm.
        /// </summary>
        private void ShowFacesManage(CServer srv)
        {
            foreach (var openForm in Application.OpenForms)
            {
                if (((Form)openForm) is FaceProfilesForm facesForm && facesForm.Server == srv)
                {
                    facesForm.BringToFront();
                    if (facesForm.WindowState == FormWindowState.Minimized)
                    {
                        facesForm.WindowState = FormWindowState.Normal;
                    }
                    return;
                }
            }
            new FaceProfilesForm(srv).Show(this);
        }

        /// <summary>
        /// Rule exceptions and rule events are matched by separate types, so both can be open for
        /// the same server.
        /// </summary>
        private void ShowRuleExceptions(CServer srv)
        {
            foreach (var openForm in Application.OpenForms)
            {
                if (((Form)openForm) is RuleExceptionsForm exceptionForm && exceptionForm.Server == srv)
                {
                    exceptionForm.BringToFront();
                    if (exceptionForm.WindowState == FormWindowState.Minimized)
                    {
                        exceptionForm.WindowState = FormWindowState.Normal;
                    }
                    return;
                }
            }
            new RuleExceptionsForm(srv).Show(this);
        }

        private void ShowRuleEvents(CServer srv)
        {
            foreach (var openForm in Application.OpenForms)
            {
                if (((Form)openForm) is RuleEventsForm eventForm && eventForm.Server == srv)
                {
                    eventForm.BringToFront();
                    if (eventForm.WindowState == FormWindowState.Minimized)
                    {
                        eventForm.WindowState = FormWindowState.Normal;
                    }
                    return;
                }
            }
            new RuleEventsForm(srv).Show(this);
        }
        
        private void ShowAnprAlarmSetup(CServer srv)
        {
            foreach (var openForm in Application.OpenForms)
            {
                if (((Form)openForm) is AnprAlarmSetupForm anprForm && anprForm.Server == srv)
                {
                    anprForm.BringToFront();
                    if (anprForm.WindowState == FormWindowState.Minimized)
                    {
                        anprForm.WindowState = FormWindowState.Normal;
                    }
                    return;
                }
            }
            new AnprAlarmSetupForm(srv).Show(this);
        }
        
        /// <summary>
        /// Restricted and locked footage management return to the Display pattern used by the
        /// report windows.
        /// </summary>
        private void ShowManageRestrictedFootage(CServer srv)
        {
            foreach (var openForm in Application.OpenForms)
            {
                if (((Form)openForm) is VIGILClient.MarkedFootage.frmManageRestrictedFootage frmManageRestrictedFootage && frmManageRestrictedFootage.Server == srv)
                {
                    frmManageRestrictedFootage.Display(this);
                    return;
                }
            }
            new VIGILClient.MarkedFootage.frmManageRestrictedFootage(srv).Display(this);
        }

        private void ShowManageLockedFootage(CServer srv)
        {
            foreach (var openForm in Application.OpenForms)
            {
                if (((Form)openForm) is VIGILClient.MarkedFootage.frmManageLockedFootage frmManageLockedFootage && frmManageLockedFootage.Server == srv)
                {
                    frmManageLockedFootage.Display(this);
                    return;
                }
            }
            new VIGILClient.MarkedFootage.frmManageLockedFootage(srv).Display(this);
        }

        /// <summary>
        /// Flips a relay based on the node's current icon. A node showing relayon sends false to
        /// switch it off, and relayoff sends true. Any other icon leaves bON at its initial false,
        /// so an unrecognised state is sent as off.
        /// </summary>
        private void ToggleRelay(CServer srv, BriraZo.NET.Node nod)
        {
            bool bON = false;
            switch (nod.Icon)
            {
                case "relayon":
                    bON = false;
                    break;
                case "relayoff":
                    bON = true;
                    break;
            }
            // The relay number taken from the node data is reduced by one before SetRelay, so
            // relay 1 in the tree is sent as 0.
            var relayNo = CTreeViewClient.GetTVCRelayNo(nod.Data);
            srv.SetRelay(relayNo - 1, bON);
        }

        /// <summary>
        /// Only Dvr nodes get a logon attempt. Garbenia nodes load their scope the first time they
        /// are expanded.
        /// </summary>
        private void Sites_NodeExpanded(object eventSender, BriraZo.NET.NodeMouseEventArgs eventArgs)
        {
            var nod = eventArgs.Node;
            if (nod is BriraZo.NET.Dvr)
            {
                // The logon path runs only when IsDescriptionUnique returns false for the node's
                // header. The server itself is looked up by the GUID stored in the node data, not
                // by the header.
                if (!LocalServices.DvrServers.IsDescriptionUnique(nod.Header))
                {
                    var srv = LocalServices.DvrServers[CTreeViewClient.GetTVCGetGUID(nod.Data)];

                    if (CGlobals.NotNull(srv))
                    {
                        // A server that is already logged on skips the logon and only gets its
                        // list item highlighted.
                        if (!srv.LoggedOn)
                        {
                            //Expand the server - if the server can't be logged on then collapse tree again
                            LoginResult logonResult;
                            // GetValueOrDefault treats an unset UseClientAsMainInterface as false,
                            // so without that setting the DoLogin path for this server's GUID is
                            // used.
                            if (SettingsManager.GetSettingInstance<StartupSettings>().UseClientAsMainInterface.GetValueOrDefault())
                            {
                                logonResult = HandleLocalServerLogon(true);
                            }
                            else
                            {
                                logonResult = DoLogin(srv.GUID, false, false, false, true,
                                    out _,
                                    out _,
                                    out _,
                                    null, false, true, true, false);
                            }
                            // Any result other than eLoginSuccess collapses the node again, so the
                            // contents of a server that could not be logged on stay hidden.
                            if (logonResult != LoginResult.eLoginSuccess)
                            {
                                nod.Collapse();
                            }
                        }
                        //Highlight the server in the list if it isnt already -
                        LocalServices.ServersUi.HighlightServerListItem(srv.GUID);
                    }
                }
            }
            else if (nod is BriraZo.NET.GarbeniaNode tn)
            {
                // IsLoaded keeps LoadScope from running on every expansion; only the first
                // expansion of an unloaded Garbenia node loads it.
                if (!tn.IsLoaded)
                {
                    LocalServices.Garbenia.LoadScope();
                }
            }
        }

        private void Sites_NodeSelected(object eventSender, BriraZo.NET.NodeMouseEventArgs eventArgs)
        {
            // Only Server nodes change Program.CurrentSelectedDVR; selecting a camera or another
            // child node leaves the current server as it was.
            if (eventArgs.Node is BriraZo.NET.Server)
            {
                var serverGuid = CTreeViewClient.GetTVCGetGUID(eventArgs.Node.Data);
                LocalServices.ServersUi.HighlightServerListItem(serverGuid);
                // The server found by GUID becomes the one that later actions act on, for example
                // RefreshServerTree called without arguments.
                Program.CurrentSelectedDVR = LocalServices.DvrServers[serverGuid];
            }
            // These two lines read the selection properties, not eventArgs.Node. The stop-audio
            // button is enabled for an Audio node or whenever sldDetect is enabled, and dragging
            // is allowed only for camera and digital PTZ nodes.
            btnAudioStop.Enabled = SelectedNodeInSites is BriraZo.NET.Audio || sldDetect.Enabled;
            Sites.DragEnabled = Sites.SelectedNode is BriraZo.NET.CameraNode || Sites.SelectedNode is BriraZo.NET.DigitalPTZ;
        }

        private void Sites_MouseLeftButtonDown(object sender, BriraZo.NET.NodeMouseEventArgs e)
        {
            SelectedNodeInSites = e.Node;
        }

        private void Sites_MouseRightButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Hit-tests the element under the mouse in WPF coordinates. The sites background menu
            // opens only when that element is a Grid and server editing is allowed.
            var clickedElement = Sites.InputHitTest(e.GetPosition(Sites));
            if (clickedElement is System.Windows.Controls.Grid && LocalServices.ServersUi.ServerEditingAllowed)
            {
                // Cursor.Position is in screen coordinates. It is converted to this form's client
                // coordinates because Show with a control expects a point relative to that
                // control.
                mnuSitesRightClick.Show(this, PointToClient(Cursor.Position));
            }
        }

        private void Sites_NodeDragged(object sender, BriraZo.NET.NodeMouseEventArgs e)
        {
            // A node being dragged also becomes SelectedNodeInSites, so code that reads that
            // property sees the dragged node.
            SelectedNodeInSites = e.Node;
        }

        private void Sites_NodeMouseRightButtonDown(object eventSender, BriraZo.NET.NodeMouseEventArgs eventArgs)
        {
            // Setting IsSelected makes a right-click select the node too, so the menus below and
            // the selection handlers work on the node under the pointer.
            SelectedNodeInSites = eventArgs.Node;
            SelectedNodeInSites.IsSelected = true;

            // ------- Dragging
            // Cancel the Drag operation when the user releases the mouse
            // somewhere in the Window and not over a Drop target.
            CGlobals.DraggedListItem = null;

            // Garbenia nodes are excluded here even though they are ServerGroup nodes, so they get
            // none of the server root menu.
            if (SelectedNodeInSites is BriraZo.NET.ServerGroup && (SelectedNodeInSites is BriraZo.NET.GarbeniaNode) == false)
            {
                // Show Server Root Context menu
                mnuServerRootRightClick.Show(this, PointToClient(Cursor.Position));
            }
            else if (SelectedNodeInSites is BriraZo.NET.Section || SelectedNodeInSites is BriraZo.NET.Folder)
            {
                // Show USER CONTEXT MENU
                mnuServerRootRightClick.Show(this, PointToClient(Cursor.Position));
            }
            else if (SelectedNodeInSites is BriraZo.NET.Dvr)
            {
                // Show DVR CONTEXT MENU
                string srvGUID = CTreeViewClient.GetTVCGetGUID(SelectedNodeInSites.Data);
                // Right-clicking a DVR makes it the current server before the menu opens, so menu
                // actions run against this node's server.
                LocalServices.ServersUi.HighlightServerListItem(srvGUID);
                Program.CurrentSelectedDVR = LocalServices.DvrServers[CTreeViewClient.GetTVCGetGUID(SelectedNodeInSites.Data)];
                // The server returned here drives the menu's item states; when it is null, no DVR
                // menu is shown at all.
                CServer srv = GetSrvFromSelectedNod();
                if (CGlobals.NotNull(srv))
                {
                    // Refresh and disconnect stay visible but greyed out when the server is not
                    // logged on, while the items below use Available and disappear entirely.
                    mnuServerRightClickRefreshServer.Enabled = srv.LoggedOn;
                    mnuServerRightClickDisconnect.Enabled = srv.LoggedOn;
                    // Remote desktop needs all five conditions: logged on, Administrators
                    // membership, a server that is not local, the EnableRemoteDesktop startup
                    // setting (unset counts as false), and a server that is not a simulated DVR.
                    // LoggedOn is tested first, so LoggedOnUser is read only for logged-on
                    // servers.
                    mnuServerRightClickShowDesktop.Available = srv.LoggedOn && srv.LoggedOnUser.BelongsToGroup("Administrators") && !srv.IsLocalServer() && SettingsManager.GetSettingInstance<StartupSettings>().EnableRemoteDesktop.GetValueOrDefault() && !srv.IsSimulatedDvr;

                    // Server settings require permission 50, IsAdmin in this client and a server
                    // that is not a review station. Recorder status checks permission 55 and not
                    // IsAdmin.
                    mnuServerRightClickServerSettings.Available = srv.LoggedOn && srv.HasPermission(50) && !srv.IsReviewStation && IsAdmin;
                    mnuServerRightClickRecorderStatus.Available = srv.LoggedOn && srv.HasPermission(55) && !srv.IsReviewStation;

                    //  Shw menu
                    mnuServerRightClick.Show(this, PointToClient(Cursor.Position));
                }
            }
            else if (SelectedNodeInSites is BriraZo.NET.CameraNode || SelectedNodeInSites is BriraZo.NET.DigitalPTZ)
            {
                // The camera branch reads Sites.SelectedNode rather than SelectedNodeInSites, and
                // skips the menu when it is null.
                BriraZo.NET.Node nod = Sites.SelectedNode;
                // Show Camera CONTEXT MENU
                if (nod != null) // Evita crash quando nao existe um nó selecionado por qualquer motivo
                {
                    string srvGUID = CTreeViewClient.GetTVCGetGUID(nod.Data);
                    // Camera nodes carry their server's GUID in their data, so the server is
                    // looked up directly instead of through the parent DVR node.
                    CServer srv = LocalServices.DvrServers[srvGUID];
                    if (CGlobals.NotNull(srv))
                    {
                        int intCameraNo = CTreeViewClient.GetTVCCameraNo(nod.Data);
                        mnuCameraRightClickAudioTalk.Available = srv.IsAudioTalkEnabled(intCameraNo);
                        // Talk is disabled while a connected session runs for this exact server
                        // and camera. It is enabled when there is no session, or when the session
                        // belongs to another server or camera.
                        if (srv.IsAudioTalkEnabled(intCameraNo))
                        {
                            if (LocalServices.AudioTalkService.AudioTalk != null && LocalServices.AudioTalkService.AudioTalk.Server == srv && LocalServices.AudioTalkService.AudioTalk.CameraNumber == intCameraNo)
                            {
                                if (LocalServices.AudioTalkService.AudioTalk.IsConnected)
                                    mnuCameraRightClickAudioTalk.Enabled = false;
                            }
                            else {
                                mnuCameraRightClickAudioTalk.Enabled = true;
                            }                                
                        }

                        // The web interface item needs a VIGIL server, an enabled IP camera with a
                        // remote web interface at this camera index, permission 11500 and a server
                        // that is not local.
                        mnuCameraRightClickWebInterface.Available = srv.Type == ServerType.VIGILServer && srv.IPCameraEnabled[intCameraNo] && srv.IPCameraRemoteWebInterface[intCameraNo] && srv.HasPermission(11500) && !srv.IsLocalServer();
                        // Onboard analytics needs camera support, Administrators membership and a
                        // server without SupportsVSMU.
                        mnuCameraRightClickOnboardAnalytics.Available = srv.Type == ServerType.VIGILServer && srv.CameraSupportOnboardAnalytics(intCameraNo) && srv.LoggedOnUser.BelongsToGroup("Administrators") && !srv.SupportsVSMU;

                        // The door item appears only for plain camera nodes whose first status
                        // icon is visible; digital PTZ nodes do not get it.
                        mnuCameraRightClickDoor.Available = srv.Type == ServerType.VIGILServer && ((nod is BriraZo.NET.CameraNode) && nod.StatusIcon0Visible);
                    }
                    else
                    {
                        // Without a server, the talk, web interface and onboard analytics items
                        // are hidden.
                        mnuCameraRightClickAudioTalk.Available = false;
                        mnuCameraRightClickWebInterface.Available = false;
                        mnuCameraRightClickOnboardAnalytics.Available = false;
                    }
                    // The separator is shown only when the web interface item or the onboard
                    // analytics item is shown.
                    mnuCameraRightClickSep.Available = mnuCameraRightClickWebInterface.Available || mnuCameraRightClickOnboardAnalytics.Available;
                    mnuCameraRightClick.Show(this, PointToClient(Cursor.Position));
                }
            }
            else if (SelectedNodeInSites is BriraZo.NET.Audio)
            {
                // The audio menu needs a selected node and at least one related camera; with
                // neither, the right-click does nothing.
                if (Sites.SelectedNode != null && GetAudioRelatedCameras().Count > 0)
                {
                    // Show AUDIO CONTEXT MENU
                    mnuAudioRightClick.Show(this, PointToClient(Cursor.Position));
                }
            }
            else if (SelectedNodeInSites is BriraZo.NET.GarbeniaZoneNode)
            {
                // Garbenia zones with no children get no menu.
                if (SelectedNodeInSites.Children.Count > 0)
                {
                    mnuGarbeniaZoneRightClick.Show(this, PointToClient(Cursor.Position));
                }
            }
            else if (SelectedNodeInSites is BriraZo.NET.GarbeniaDoorNode)
            {
                mnuGarbeniaDoorRightClick.Show(this, PointToClient(Cursor.Position));
            }
        }

        /// <summary>
        /// Rebuilds one server's subtree. A null srv means the current selected DVR; a non-null srv
        /// becomes the current selected DVR, so later calls without arguments refresh the same
        /// server. The parser arguments are passed on to the steps that read camera names, audio
        /// info and relay status, including when they are null.
        /// </summary>
        public void RefreshServerTree(CServer srv = null, bool bEnsureVisible = true, bool bShowStatus = true,
                                            bool bShowError = true, ATLPARSERLib.Parser getCameraNamesParser = null, ATLPARSERLib.Parser audioInfoParser = null,
                                            ATLPARSERLib.Parser getRelayStatusParser = null)
        {
            if (srv == null)
            {
                srv = Program.CurrentSelectedDVR;
            }
            else
            {
                Program.CurrentSelectedDVR = srv;
            }
            if (CGlobals.NotNull(srv))
            {
                Program.MainForm.ChangeDvrType(srv);
                // With UseSiteNameForDescription, the DVR node header becomes the server name
                // followed by the logged-on user name in brackets, passed through
                // LanguagesHelper.RTL.
                if (srv.UseSiteNameForDescription)
                {
                    ((BriraZo.NET.Node)GetDvrFromSideTree(srv)).Header = srv.ServerName + Vigil.General.LanguagesHelper.RTL(" (" + srv.LoggedOnUser.UserName + ")");
                }

                // The subtree is cleared before ShowActiveCams, whose bool result decides the
                // rest: true builds the remaining branches and false logs the server off.
                ClearServerTree(srv);
                if (ShowActiveCams(bEnsureVisible, bShowStatus, bShowError, getCameraNamesParser))
                {
                    // Users without any permissions see only the cameras; every other branch is
                    // skipped, though the site search timer still starts.
                    if (srv.LoggedOnUser.HasPermissions())
                    {
                        //  ================= Quick Export
                        ShowQuickExportTree(srv);

                        // Review stations get audio info through UpdateAudioInfo rather than
                        // ShowAudioInfo. They get no relay, analytics, remote exports or live POS
                        // branches.
                        if (srv.IsReviewStation)
                        {
                            UpdateAudioInfo(srv, audioInfoParser);
                            ShowVPOSTree(srv);
                            ShowVPOSExceptionsTree(srv);
                            ShowVPOSEventsTree(srv);
                            ShowVPOSSettingsTree(srv);
                            ShowVPOSSearchTree(srv);
                            ShowVPOSQuickSearchTree(srv);
                            ShowUserAuditTree(srv);
                            ShowDiagnosticsTree(srv);
                            ShowOtherTree(srv);
                            ShowServerAlarmTree(srv);
                            ShowTaggedFootageTree(srv);
                            ShowServerExportsTree(srv);
                        }
                        else if (srv.IsSimulatedDvr) // Show only:
                        {
                            // Simulated DVRs get only relays, footage range and the bandwidth test
                            // node.
                            ShowRelayTree(srv, getRelayStatusParser);
                            ShowFootageRangeTree(srv);
                            ShowBandwidthTree(srv);
                        }
                        else // Show All:
                        {
                            //  ================= Audio
                            ShowAudioInfo(srv, audioInfoParser);

                            //  ================= Relays
                            ShowRelayTree(srv, getRelayStatusParser);

                            //  ================= VPOS
                            ShowVPOSTree(srv);
                            ShowVPOSExceptionsTree(srv);
                            ShowVPOSEventsTree(srv);
                            // The full server branch adds audio, relays, analytics, remote exports
                            // and server live POS to the set that review stations receive.
                            ShowVPOSSettingsTree(srv);
                            ShowVPOSSearchTree(srv);
                            ShowVPOSQuickSearchTree(srv);

                            // ================ User Audit
                            ShowUserAuditTree(srv);

                            // ================ Analytics
                            ShowAnalyticsTree(srv);

                            // ================= Diagnostics
                            ShowDiagnosticsTree(srv);

                            //  ================= Other
                            ShowOtherTree(srv);
                            
                            //  ================= Remote exports
                            ShowRemoteExportsTree(srv);

                            //  ================= Server Alarms
                            ShowServerAlarmTree(srv);

                            //  ================= Server Live POS
                            ShowServerLivePOSTree(srv);

                            // ================= Tagged Footage
                            ShowTaggedFootageTree(srv);

                            // ================= Server Exports
                            ShowServerExportsTree(srv);
                        }
                    }
                    // The site search timer is enabled only after ShowActiveCams succeeded.
                    tmrSiteSearch.Enabled = true;
                }
                else
                {
                    // When the cameras could not be shown, the server is logged off rather than
                    // left logged on with a partial tree.
                    srv.Logoff(false, true);
                }
            }
        }

        /// <summary>
        /// Changes only simulated DVRs. For them, the BandwidthTest child is shown while logged on
        /// to a server that is not local, and hidden otherwise. SingleOrDefault returns null when
        /// no such child exists, and throws if there is more than one.
        /// </summary>
        private void ShowBandwidthTree(CServer srv)
        {
            if (CGlobals.NotNull(srv) && srv.IsSimulatedDvr)
            {
                // Look for the Bandwidth test node
                var nod = ((BriraZo.NET.Node)GetDvrFromSideTree(srv)).Children.SingleOrDefault(s => s is BriraZo.NET.BandwidthTest);
                if (nod is not null)
                    nod.IsVisible = srv.LoggedOn && !srv.IsLocalServer();
            }
        }
    }
}
