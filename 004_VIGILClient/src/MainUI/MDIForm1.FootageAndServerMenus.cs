/*
 * Handles the main window's footage-marking menus, server tree context menus, status-bar clicks,
 * snapshot copying and periodic server health alerts. Footage menu handlers all funnel into
 * MarkFootage with different flag combinations. Server tree menus read the selected node, resolve
 * its servers, and hand search, add, edit or remove work to LocalServices. Two tick-driven timers
 * switch themselves off while their modal dialogs run, and an elapsed-event timer marshals
 * snap-layout rearrangement onto the UI thread behind a flag. Health alerts are throttled by
 * next-display times stored on each server object.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.Layout;
using System.Windows.Forms.VisualStyles;
using BriraZo.NET;
using Microsoft.Win32;
using Vigil.Core;
using Vigil.Gui;
using Vigil.Gui.Forms;
using Vigil.Localization;
using Vigil.Theme;
using Vigil.Theme.Drawing;
using Vigil.Utils;
using VIGILClient.ClientSettings;
using VIGILClient.Garbenia.UI;
using VIGILClient.Playback;
using VIGILClient.Snaplayout;
using VIGILClient.VIGILCom.Helpers;
using VIGILClient.VIGILCom.VigilCommon;

// ReSharper disable once CheckNamespace
namespace VIGILClient.MainUI;

internal partial class MDIForm1 : FormVigilBase, IGarbeniaUI
{
    /// <summary>
    /// When the item has sub-items, its single- and all-camera children handle the click, so the
    /// parent acts only without a drop-down. Across these handlers the first MarkFootage argument
    /// is true only in the all-cameras variants, the second is true only for restrict-region, and
    /// the third is false only for lock-all.
    /// </summary>
    private void MnuRestrictVideoRegion_Click(object sender, EventArgs e)
    {
        // No drop down => not per-camera mode.
        if (!mnuRestrictVideoRegion.HasDropDownItems)
        {
            MarkFootage(false, true, true, null, null);
        }
    }

    private void MnuRestrictVideoRegionSingleCam_Click(object sender, EventArgs e)
    {
        MarkFootage(false, true, true, null, null);
    }

    private void MnuRestrictVideoRegionAllCams_Click(object sender, EventArgs e)
    {
        MarkFootage(true, true, true, null, null);
    }

    private void MnuLockVideoAll_Click(object sender, EventArgs e)
    {
        // No drop down => not per-camera mode.
        if (!mnuLockVideoAll.HasDropDownItems)
        {
            MarkFootage(false, false, false, null, null);
        }
    }

    private void MnuLockVideoAllSingleCam_Click(object sender, EventArgs e)
    {
        MarkFootage(false, false, false, null, null);
    }

    private void MnuLockVideoAllAllCams_Click(object sender, EventArgs e)
    {
        MarkFootage(true, false, false, null, null);
    }

    private void MnuLockVideoRegion_Click(object sender, EventArgs e)
    {
        // No drop down => not per-camera mode.
        if (!mnuLockVideoRegion.HasDropDownItems)
        {
            MarkFootage(false, false, true, null, null);
        }
    }

    private void MnuLockVideoRegionSingleCam_Click(object sender, EventArgs e)
    {
        MarkFootage(false, false, true, null, null);
    }

    private void MnuLockVideoRegionAllCams_Click(object sender, EventArgs e)
    {
        MarkFootage(true, false, true, null, null);
    }

    private void MnuUserAuditSummary_Click(object sender, EventArgs e)
    {
        new UserUsage.frmCustomUserAuditSummry().ShowDialog(this);
    }

    /// <summary>
    /// A TreeView does not select a node on right-click by default, so selecting it here makes
    /// later context-menu actions target the clicked node.
    /// </summary>
    private void TvwSearchResults_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
    {
        tvwSearchResults.SelectedNode = e.Node;
    }

    private void MnuCheckForUpdates_Click(object? sender, EventArgs? e)
    {
        CheckForUpdates.Check();
    }

    /// <summary>
    /// Searches every logged-on server under the selected tree node at once; with no selection or
    /// no logged-on server the click does nothing.
    /// </summary>
    private void MnuServerRootRightClick_Search_Click(object sender, EventArgs e)
    {
        var selNode = Sites.SelectedNode;
        if (selNode == null) return;
        var availableServers = GetServersByNode(selNode).Where(s => s.LoggedOn).ToList();
        if (availableServers.Count <= 0) return;
        // The screen is shown and criteria are reset before the server list is set, so the
        // retrieve runs against fresh criteria and only these servers.
        ShowSearchScreen();
        LocalServices.SearchUi.ResetCriteria();
        LocalServices.SearchUi.SearchForm.SetServersToSearch(availableServers);
        LocalServices.SearchUi.SearchForm.Retrieve(true, false);
    }

    /// <summary>
    /// Search is offered only when multi-server search is enabled and at least one server under the
    /// node is logged on, may review recordings and has a camera available.
    /// </summary>
    private void MnuServerRootRightClick_Opening(object sender, System.ComponentModel.CancelEventArgs e)
    {
        //Edit menu available based on user rights;
        mnuServerRootRightClick_Search.Available = SettingsManager.GetSettingInstance<SearchSettings>().MultiServerSearchEnabled &&
            GetServersByNode(sites.SelectedNode)
                .Any(s => s.LoggedOn && s.HasPermission(VIGILClient.Security.SecurityUserPrivilege.ReviewRecordings) && s.GetAvailableCameraNumbers().Count > 0);
        // The add-server item and its separator share one visibility value, so the separator never
        // shows alone.
        mnuServerRootRightClickAddServer.Available = mnuServerRootRightClickSep.Available = LocalServices.ServersUi.ServerEditingAllowed;
    }

    /// <summary>
    /// Single-server variant of the root search; a null server from the selected node ends the
    /// click silently.
    /// </summary>
    private void MnuServerRightClickSearch_Click(object sender, EventArgs e)
    {
        var srv = GetSrvFromSelectedNod();
        if (srv == null) return;
        ShowSearchScreen();
        LocalServices.SearchUi.ResetCriteria();
        LocalServices.SearchUi.SearchForm.SetServerToSearch(srv);
        LocalServices.SearchUi.SearchForm.Retrieve(true, false);
    }

    /// <summary>
    /// Applies the same login, permission and camera-count test as the root menu, but to the one
    /// server behind the selected node.
    /// </summary>
    private void MnuServerRightClick_Opening(object sender, System.ComponentModel.CancelEventArgs e)
    {
        var srv = GetSrvFromSelectedNod();
        //Edit menu available based on user rights;
        mnuServerRightClickSearch.Available =
            srv != null && srv.LoggedOn && srv.HasPermission(VIGILClient.Security.SecurityUserPrivilege.ReviewRecordings) && srv.GetAvailableCameraNumbers().Count >0;
        // Edit, remove and their separator all follow the single server-editing flag together.
        mnuServerRightClickRemoveServer.Available =
            mnuServerRightClickEditServer.Available = mnuServerRightClickSep.Available = LocalServices.ServersUi.ServerEditingAllowed ;
    }

    /// <summary>
    /// Expands the whole subtree of the selected node; nothing happens without a selection.
    /// </summary>
    private void MnuServerRootRightClick_ExpandAll_Click(object sender, EventArgs e)
    {
        var selNode = Sites.SelectedNode;
        if (selNode != null) Sites.ExpandAll(selNode);
    }

    private void ExportStatusLabel_Click(object sender, EventArgs e)
    {
        ShowExportStatus();
    }

    /// <summary>
    /// The checked state is flipped before the call, so the live provider receives the item with
    /// its new state.
    /// </summary>
    public void ToggleTimestampOSD()
    {
        TimestampOSD.Checked = !TimestampOSD.Checked;
        LocalServices.LiveProvider.ToolBarClick(TimestampOSD);
    }

    /// <summary>
    /// Adds cameras chosen in the sync dialog to the snap-layout box of the active playback; a
    /// cancelled dialog or a box of another type stops the flow.
    /// </summary>
    private void MnuAddCameraToSync_Click(object sender, EventArgs e)
    {
        var dlg = new Playback.frmSyncCameraList();
        if (dlg.ShowDialog(this) != DialogResult.OK) return;
        var snapLayoutBox = CSnapLayout.FindSnapLayoutBoxByPlaybackIndex(RunningPlaybacksManager.CurrentActivePlaybackIndex);
        if (snapLayoutBox is not Playback.frmSnapLayoutPlayback snapLayout) return;
        // The busy animation covers only the add call, and is hidden before either message
        // appears.
        LocalServices.BusyAnimation.Show(this, false);
        snapLayout.AddCamerastoSync(dlg.GetSearchServers(), dlg.selectedCamerasByServer, dlg.searchAllCamerasByServer, false, out var noFootage,
            out var maxPlaybackReached);
        LocalServices.BusyAnimation.Hide();
        // Both outcome flags are checked independently, so the user can see two messages in a row.
        if (maxPlaybackReached)
        {
            VigilMessageBox.Show(
                Languages.GetLanString("IDS_CLIENT_MAX_PLAYBACK_REACHED", false).Replace("[XXX]", 16.ToString()),
                Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        if (noFootage)
        {
            VigilMessageBox.Show(Languages.GetLanString("IDS_ADD_MULTI_SYNC_CAM_NO_FOOTAGE", false), Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }

    /// <summary>
    /// Each layout area auto-hides exactly when its menu item is unchecked.
    /// </summary>
    private void MnuShowHeader_Click(object sender, EventArgs e)
    {
        CSnapLayout.AutoHideHeader = !this.mnuShowHeader.Checked;
    }

    private void MnuShowSideControls_Click(object sender, EventArgs e)
    {
        CSnapLayout.AutoHideSideControls = !this.mnuShowSideControls.Checked;
    }

    private void MnuShowFooter_Click(object sender, EventArgs e)
    {
        CSnapLayout.AutoHideFooter = !this.mnuShowFooter.Checked;
    }

    /// <summary>
    /// Loads the resource icons from throughout the application.  Currently Toolstrip items
    /// </summary>
    protected override void LoadResourceIcons()
    {
        // Each image list is passed by reference so the theme manager can replace it with themed
        // icons.
        VigilThemeManager.LoadResourceIconsForImageList(ref ils16x16);
        VigilThemeManager.LoadResourceIconsForImageList(ref ilsTab16);
        VigilThemeManager.LoadResourceIconsForImageList(ref ilsEnabledModular);
        VigilThemeManager.LoadResourceIconsForImageList(ref ilsLiveEnabled);
        VigilThemeManager.LoadResourceIconsForImageList(ref ilsToolbarEnabled);
        VigilThemeManager.LoadResourceIconsForImageList(ref ilsCollapse);
        VigilThemeManager.LoadResourceIconsForImageList(ref ilsAutoView);
        // Toolbar icons are looked up by the item's name, with the current image passed in as
        // well.
        foreach (ToolStripItem item in tbrMain.Items)
        {
            item.Image = VigilThemeManager.LoadResourceIcon(item.Image, item.Name);
        }

        // The collapse button and site search box copy the panel colour so the strip reads as one
        // surface.
        panel1.BackColor = ClassicThemePaint.CollapseButtonBackColor;

        btnCollapse.BackColor = panel1.BackColor;
        cfSiteSearch.BackColor = panel1.BackColor;
        cfSiteSearch.ForeColor = Color.Black;

        ExportStatusLabel.Image = VigilThemeManager.LoadResourceIcon(ExportStatusLabel.Image, "export");
        SwitchStatus.Image = VigilThemeManager.LoadResourceIcon(SwitchStatus.Image, "switchstatus_normal");
        sbLogin.Image = VigilThemeManager.LoadResourceIcon(sbLogin.Image, "log_in");
        CpuUsageStatus.Image = VigilThemeManager.LoadResourceIcon(CpuUsageStatus.Image, "cpu_usage");
        CurrentDate.Image = VigilThemeManager.LoadResourceIcon(CurrentDate.Image, "date");
        CurrentTime.Image = VigilThemeManager.LoadResourceIcon(CurrentTime.Image, "time");
        UserManual.Image = VigilThemeManager.LoadResourceIcon(UserManual.Image, "usermanual", IconSizeType.Large);
    }

    /// <summary>
    /// Reads trial flags from the login response after moving its cursor to the first record. An
    /// expired trial takes precedence over an active one; in either case OK opens registration when
    /// RefreshList succeeds. Missing or unparsable flags count as false. Returns whether any prompt
    /// was shown, even if the user cancelled.
    /// </summary>
    private bool CheckServerTrialVersion(ATLPARSERLib.Parser loginResponse)
    {
        ((ATLPARSERLib.IParser)loginResponse).MoveFirst();
        var popup = false;
        var trialDetected = false;
        if (NoneExceptionConvert.ToBooleanVerboseWithDefault(((ATLPARSERLib.IParser)loginResponse).Field("ServerTrialModeExpired", ""), false))
        {
            popup = true;
            var caption = Languages.GetLanString("IDS_REGTRIALEXPIRED", false) + " [" + Program.CurrentSelectedDVR.Description + "]";
            var message = Languages.GetLanString("IDS_REGTRIALTIMEOUT", false).Replace("[XXX]", COEM.GetOEMCompanyName())
                .Replace("[YYY]", COEM.GetOEMEMailAddress(COEM.EnumOEMProductType.eOEMServer))
                + "\r\n\r\n" + Languages.GetLanString("IDS_REGISTER_NOW_PROMPT");
            trialDetected = VigilMessageBox.Show(this,
                message, caption, MessageBoxButtons.OKCancel,
                MessageBoxIcon.Error, MessageBoxDefaultButton.Button1) == DialogResult.OK;
        }
        else if (NoneExceptionConvert.ToBooleanVerboseWithDefault(((ATLPARSERLib.IParser)loginResponse).Field("ServerInTrialMode", ""), false))
        {
            popup = true;
            var caption = Languages.GetLanString("IDS_REGTRIALVERSION", false) + " [" + Program.CurrentSelectedDVR.Description + "]";
            // The days-left field is inserted as the raw text from the response.
            var message =
                Languages.GetLanString("IDS_VIGIL_SERVER_TRIAL_INFO_PROMPT", false)
                    .Replace("[XXX]", COEM.GetOEMCompanyName())
                    .Replace("[YYY]", COEM.GetOEMEMailAddress(COEM.EnumOEMProductType.eOEMServer))
                    .Replace("[ZZZ]", ((ATLPARSERLib.IParser)loginResponse).Field("ServerTrialModeDaysLeft", ""))
                + "\r\n\r\n" + Languages.GetLanString("IDS_REGISTER_NOW_PROMPT");
            trialDetected = VigilMessageBox.Show(this,
                message, caption, MessageBoxButtons.OKCancel,
                MessageBoxIcon.Information, MessageBoxDefaultButton.Button1) == DialogResult.OK;
        }

        if (trialDetected)
        {
            using (var registerForm = new DVRsSetup.frmRegisterNew())
            {
                // The registration form is shown only when its list refreshes successfully; it is
                // disposed either way.
                if (registerForm.RefreshList())
                {
                    registerForm.ShowDialog(this);
                }
            }
        }

        return popup;
    }

    /// <summary>
    /// The timer is off while servers are processed because the modal dialogs below keep pumping
    /// messages and could otherwise let further ticks re-enter.
    /// </summary>
    private void TmrDisplayServerIssues_Tick(object sender, EventArgs e)
    {
        tmrDisplayServerIssues.Enabled = false;
        foreach (var availableServer in LocalServices.DvrServers)
        {
            DisplayServerIssues(availableServer);
        }

        tmrDisplayServerIssues.Enabled = true;
    }

    /// <summary>
    /// Shows at most one round of alerts per health update, each kind on its own throttle stored on
    /// the server. Critical errors repeat after ten minutes or sooner when their hash changes;
    /// drive errors and scheduled-export issues wait a day; unacknowledged errors wait as long as
    /// the user chose.
    /// </summary>
    private void DisplayServerIssues(CServer server)
    {
        var healthInfo = LocalServices.ServerHealth.GetHealthInfo(server);
        if (healthInfo == null)
        {
            return;
        }
        // Skips the server unless its health data changed since the last pass.
        if (server.LastDisplayServerIssues >= healthInfo.LastUpdate)
        {
            return;
        }

        // For a remote server both flags are always true; for the local server each is true only
        // when no process of that name is running.
        var vigilServiceNotRunning = !server.IsLocalServer() || Process.GetProcessesByName("vigil").Length == 0;
        var sentinelServiceNotRunning = !server.IsLocalServer() || Process.GetProcessesByName("sentinel").Length == 0;
        if (SettingsManager.GetSettingInstance<AlarmsSettings>().ServerErrorAlertsEnabled && vigilServiceNotRunning &&
            healthInfo.CriticalErrors.Count > 0)
        {
            // A changed error hash shows the form at once, even within the ten-minute quiet
            // period.
            if (DateTime.UtcNow >= server.NextDisplayCriticalErrors || server.CriticalErrorsHash != healthInfo.CriticalErrorsHash)
            {
                using (var form = new ServerHealth.ServerCriticalErrorForm(server, healthInfo.CriticalErrors))
                {
                    form.ShowDialog(this);
                }

                // The hash is stored with the new time, so the same set of errors stays quiet
                // until the time passes.
                server.CriticalErrorsHash = healthInfo.CriticalErrorsHash;
                //Don't show next time for at least 10 minutes
                server.NextDisplayCriticalErrors = DateTime.UtcNow.AddMinutes(10);
            }
        }

        // Unlike critical errors, drive errors have no hash test and wait only on the one-day
        // timer.
        if (SettingsManager.GetSettingInstance<AlarmsSettings>().ServerErrorAlertsEnabled && sentinelServiceNotRunning &&
            healthInfo.HardDriveErrors.Count > 0 && DateTime.UtcNow >= server.NextDisplayHDDErrors)
        {
            using (var form = new ServerHealth.HardDriveTemperatureErrorForm(server, healthInfo.HardDriveErrors))
            {
                form.ShowDialog(this);
            }

            server.NextDisplayHDDErrors = DateTime.UtcNow.AddDays(1);
        }

        // This block does not check the alerts setting. Only the two scheduled-export issue names
        // produce a message; other issues are skipped but still start the one-day wait.
        if (healthInfo.Issues.Count > 0 && DateTime.UtcNow >= server.NextDisplayIssues)
        {
            foreach (var issue in healthInfo.Issues)
            {
                if (issue == "VigilArchiveScheduledExportFailed")
                {
                    var title = Languages.GetLanString("IDS_ARCHIVE_SCHEDULE_EXPORT") + " [" + server.Description + "]";
                    VigilMessageBox.Show(Languages.GetLanString("IDS_ARCHIVE_SCHEDULED_EXPORT_FAIL_MSG"), title,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (issue == "VigilArchiveScheduledExportRetentionFailed")
                {
                    var title = Languages.GetLanString("IDS_ARCHIVE_SCHEDULE_EXPORT") + " [" + server.Description + "]";
                    VigilMessageBox.Show(Languages.GetLanString("IDS_ARCHIVE_SCHEDULED_EXPORT_RETENTION_FAIL_MSG"), title,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            server.NextDisplayIssues = DateTime.UtcNow.AddDays(1);
        }

        // The acknowledgement form may open the audit log and sets its own snooze length.
        if (SettingsManager.GetSettingInstance<AlarmsSettings>().ServerErrorAlertsEnabled && healthInfo.HasUnacknowledgedErrors &&
            DateTime.UtcNow >= server.NextDisplayUnacknowledgedErrors)
        {
            using (var form = new ServerHealth.AckErrorsForm(server))
            {
                form.ShowDialog(this);
                if (form.LaunchAuditLog)
                {
                    ShowAuditLog(server);
                }

                // A SleepMinutes of zero lets the form appear again on the next pass that sees
                // newer health data.
                server.NextDisplayUnacknowledgedErrors = DateTime.UtcNow.AddMinutes(form.SleepMinutes);
            }
        }

        // Stamped even when nothing was shown, so this health update is not processed twice.
        server.LastDisplayServerIssues = DateTime.UtcNow;
    }

    /// <summary>
    /// One-shot: the timer stays off after the first tick. The connecting flag is raised while the
    /// multi-server dialog exists and lowered after it is disposed.
    /// </summary>
    private void TmrAutologonServers_Tick(object sender, EventArgs e)
    {
        tmrAutologonServers.Enabled = false;
        using (var frmConn = new DVRsSetup.frmMultiServerConnect(LocalServices.DvrServers.GetAllServers(true, ""), ""))
        {
            NetworkHelper.MultiServerConnecting = true;
            // The dialog opens only if some server is still unconnected; the show-all-cameras
            // setting applies either way.
            if (frmConn.HasUnconnectedServers)
            {
                frmConn.ShowDialog(this);
            }

            if (SettingsManager.GetSettingInstance<StartupSettings>().DisplayAllAvailableCameras)
            {
                ViewAllCameras();
            }
        }

        NetworkHelper.MultiServerConnecting = false;
    }

    /// <summary>
    /// Reuses an open status form for the same server instead of opening a duplicate; the two
    /// diagnostics helpers below follow the same rule.
    /// </summary>
    private void ShowOnboardAnalyticsStatus(CServer server)
    {
        foreach (var form in Application.OpenForms)
        {
            if (form is ServerDiagnostics.OnboardAnalyticsStatusForm statusForm && statusForm.Server == server)
            {
                statusForm.Display(this);
                return;
            }
        }

        new ServerDiagnostics.OnboardAnalyticsStatusForm(server).Display(this);
    }

    private void ShowPerformanceMonitor(CServer server)
    {
        foreach (var form in Application.OpenForms)
        {
            if (form is ServerDiagnostics.PerformanceMonitorForm performanceForm && performanceForm.Server == server)
            {
                performanceForm.Display(this);
                return;
            }
        }

        new ServerDiagnostics.PerformanceMonitorForm(server).Display(this);
    }

    private void ShowPOEDiagnostics(CServer server)
    {
        foreach (var form in Application.OpenForms)
        {
            if (form is ServerDiagnostics.POE.POEDiagnosticsForm poeDiagnosticsForm && poeDiagnosticsForm.Server == server)
            {
                poeDiagnosticsForm.Display(this);
                return;
            }
        }

        new ServerDiagnostics.POE.POEDiagnosticsForm(server).Display(this);
    }

    private void MnuServerRootRightClickAddServer_Click(object sender, EventArgs e)
    {
        LocalServices.ServersUi.AddServer(sites.SelectedNode);
    }

    private void MnuServerRightClickEditServer_Click(object sender, EventArgs e)
    {
        LocalServices.ServersUi.EditServer(sites.SelectedNode);
    }

    private void MnuServerRightClickRemoveServer_Click(object sender, EventArgs e)
    {
        LocalServices.ServersUi.RemoveServer(sites.SelectedNode);
    }

    /// <summary>
    /// Same action as the root menu's add item, reached from the sites menu.
    /// </summary>
    private void MnuSitesRightClickAddServer_Click(object sender, EventArgs e)
    {
        LocalServices.ServersUi.AddServer(sites.SelectedNode);
    }

    /// <summary>
    /// Copies the active playback frame to the clipboard; the two booleans differ from the data
    /// copy below only in the second value.
    /// </summary>
    private void MnuCopyImgOSD_Click(object sender, EventArgs e)
    {
        RunningPlaybacksManager.CurrentActivePlayback.CopyImageToClipboard(false, true);
    }

    /// <summary>
    /// Copies the frame, then, when the playback has data and the server grants permission 74,
    /// writes the matching receipt to a temp file. That file's text is drawn beside the frame and
    /// the combined image replaces the clipboard contents.
    /// </summary>
    private void MnuCopyImgData_Click(object sender, EventArgs e)
    {
        var dataUtils = new CDataUtils();
        var activePlayback = RunningPlaybacksManager.CurrentActivePlayback;
        activePlayback.CopyImageToClipboard(false, false);
        if (activePlayback.HasData() && activePlayback.Server.HasPermission(74))
        {
            Int32 viewMaxRows = 0;
            Int32 viewVisibleRows = 0;
            Boolean viewFound = false;
            Boolean viewIsVisible = true;
            // FindItem locates the transaction at the current frame time, and that row's receipt
            // is the one exported.
            CPOSDisplay display = (CPOSDisplay)activePlayback.GetExportPOSDataSource(false);
            Int32 viewTransactionIndex = display.FindItem(activePlayback.Player.FrameDateStamp, ref viewMaxRows, ref viewVisibleRows, ref viewFound, ref viewIsVisible);
            string receipt = display.GetItemReceipt(display.POSListView.Items[viewTransactionIndex]);
            dataUtils.Initialize(Registry.CurrentUser, "Software\\ZENLELIX Tech\\Vigil Client");
            dataUtils.DataSource = activePlayback.GetExportPOSDataSource(false);
            dataUtils.IsEmbedded = false;
            dataUtils.GenerateDataExportFileReceipt(receipt, activePlayback.Player.FrameDateStamp, false, DataExportType.POS);
        }

        string filename = dataUtils.TempFileName;
        bool cropdata = false;
        // Layout values come from the user's registry, with the given defaults used when a value
        // is missing or not numeric.
        int maxheight = NoneExceptionConvert.ToInt32WithDefault(CRegistry.ReadRegKey(RegistryHive.CurrentUser, "Software\\ZENLELIX Tech\\Vigil Client", "EmbeddedPOSImageMaxHeight", "5000"), 5000);
        string fontface = CRegistry.ReadRegKey(RegistryHive.CurrentUser, "Software\\ZENLELIX Tech\\Vigil Client", "EmbeddedPOSImageFontFace", "Courier New");
        int fontsize = NoneExceptionConvert.ToInt32WithDefault(CRegistry.ReadRegKey(RegistryHive.CurrentUser, "Software\\ZENLELIX Tech\\Vigil Client", "EmbeddedPOSImageFontSize", "20"), 20);
        int bitmapheight = NoneExceptionConvert.ToInt32WithDefault(CRegistry.ReadRegKey(RegistryHive.CurrentUser, "Software\\ZENLELIX Tech\\Vigil Client", "EmbeddedPOSImageBitmapHeight", "720"), 720);
        try
        {
            Bitmap bitmap;
            using (System.IO.StreamReader sr = new System.IO.StreamReader(filename))
            {
                using (System.Drawing.Font f = new System.Drawing.Font(fontface, fontsize))
                {
                    using (System.Drawing.Bitmap srcBitmap = new Bitmap(Clipboard.GetImage()))
                    {
                        using (Graphics graphics = Graphics.FromImage(srcBitmap))
                        {
                            string data = sr.ReadToEnd();
                            if (string.IsNullOrEmpty(data)) return;
                            data = $"{Languages.GetLanString("IDS_SITE_NAME", false)}: {activePlayback.Server.ServerName}{Environment.NewLine}{Languages.GetLanString("IDS_TIMESTAMP")}: {activePlayback.Player.FrameDateStamp}{Environment.NewLine}{Environment.NewLine}{data}";
                            Size sText = graphics.MeasureString(data, f).ToSize();
                            // A bitmap height of zero or less keeps the frame at its original
                            // height.
                            if (bitmapheight <= 0)
                            {
                                bitmapheight = srcBitmap.Height;
                            }
                            // The frame width is scaled to keep its aspect ratio; a 1920x1080
                            // frame at height 720 gives 720*1920/1080 = 1280.
                            int videowidth = bitmapheight * srcBitmap.Width / srcBitmap.Height;
                            // The height is the taller of frame and text, capped at the maximum:
                            // text 900 high with frame 720 gives 900, while text 6000 high with a
                            // 5000 cap gives 5000 and sets the crop warning.
                            int h = Math.Min(Math.Max(bitmapheight, sText.Height), maxheight);
                            cropdata = sText.Height > maxheight;
                            // The text column sits to the right of the frame, so the width is the
                            // frame width plus the text width.
                            bitmap = new Bitmap(videowidth + sText.Width, h);
                            using (var graphics2 = Graphics.FromImage(bitmap))
                            {
                                // The white fill shows below the frame when the text is taller
                                // than the frame.
                                graphics2.FillRectangle(Brushes.White, 0, 0, bitmap.Width, bitmap.Height);
                                graphics2.DrawImage(srcBitmap, 0, 0, videowidth, bitmapheight);
                                graphics2.DrawString(data, f, Brushes.Black, videowidth, 0);
                            }
                        }
                    }
                }
            }

            // The bitmap is disposed right after SetImage, because the clipboard stores the image
            // data rather than holding this object.
            Clipboard.SetImage(bitmap);
            bitmap.Dispose();
            if (cropdata)
            {
                VigilMessageBox.Show(Languages.GetLanString("IDS_EMBEDDED_DATA_HEIGHT_OVERFLOW_WARNING"), Languages.GetLanString("IDS_EXPORT"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Works only when the selected node is a recorder node whose data resolves to a known server
    /// by its GUID.
    /// </summary>
    private void MnuServerRightClickRecorderStatus_Click(object sender, EventArgs e)
    {
        var dvr = Sites.SelectedNode as Dvr;
        if (dvr == null) return;
        var server = LocalServices.DvrServers[CTreeViewClient.GetTVCGetGUID(dvr.Data)];
        if (server == null) return;
        using (ServerSettings.RecorderStatusForm form = new ServerSettings.RecorderStatusForm(server))
        {
            form.ShowDialog();
        }
    }

    /// <summary>
    /// Runs on a timer thread, so the layout work is posted to the UI thread. The flag keeps at
    /// most one rearrangement queued, and the timer stays off until it is restarted.
    /// </summary>
    private void TmrRefreshSnapLayout_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
    {
        tmrRefreshSnapLayout.Enabled = false;
        if (!refreshSnapLayoutInvoking)
        {
            refreshSnapLayoutInvoking = true;
            try
            {
                BeginInvoke((MethodInvoker)delegate
                {
                    // Refresh the snaplayout boxes once the user has finished resizing.
                    CSnapLayout.ArrangeSnapLayoutBoxes(true);

                    refreshSnapLayoutInvoking = false;
                });
            }
            catch
            {
                // If posting fails, the flag is cleared so a later tick can try again.
                refreshSnapLayoutInvoking = false;
            }
        }
    }

    private void MnuOnlineHelp_Click(object sender, EventArgs e)
    {
        try
        {
            // Shell execution is needed to open a web address in the default browser; any failure
            // is only logged.
            var psi = new ProcessStartInfo
            {
                FileName = "https://help.belbetec.cloud/vigilhelp/Default.htm",
                UseShellExecute = true
            };
            Process.Start(psi);
        }
        catch (Exception ex)
        {
            _myLogger.ErrorFormat("Failed to open help URL: {0}", ex.Message);
        }
    }
}
