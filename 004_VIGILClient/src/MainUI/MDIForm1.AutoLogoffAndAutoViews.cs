/*
 * Handles three jobs for the main window: idle auto-logoff, server logoffs queued for later, and
 * the auto-view toolbar. An auto-logoff timer compares system idle time against the configured
 * timeout: it shows a countdown warning near the limit, then closes windows, logs off and may log
 * the local server back on. Other code queues server logoffs through InitiateServerLogoff, and a
 * second timer drains that queue under the same lock, showing each message. Auto-view buttons are
 * rebuilt from AutoViewSettings on every save. A click runs live video, playback search or VPOS
 * events against the server chosen in the server dropdown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Vigil.Gui.Forms;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BriraZo.NET;
using Vigil.Localization;
using Vigil.Gui.Ctrl;
using Vigil.Log;
using VIGILClient.AutoView;
using VIGILClient.ClientSettings;
using VIGILClient.ClientSettings.UI;
using VIGILClient.Garbenia.UI;
using VIGILClient.VIGILCom.VigilCommon;
using VIGILClient.VPOS;
using Vigil.Gui;
using VIGILClient.QuickExport;
using Vigil.General;
using Vigil.Gui.Extension;

namespace VIGILClient.MainUI
{
    internal partial class MDIForm1 : FormVigilBase, IGarbeniaUI
    {
        protected override void Dispose(bool disposing)
        {
            // Disposal runs only when disposing is true; on the finalizer path only the base class
            // cleanup runs.
            if (disposing && (components != null))
            {
                components.Dispose();
                mnuHelp.Dispose();
                SettingsImport.Dispose();
                SettingsExport.Dispose();
            }
            base.Dispose(disposing);
        }

        private void TmrAutoLogoff_Tick(object sender, EventArgs eventArgs)
        {
            // The busy flag stops a nested tick while a logoff is in progress. Once the local
            // server has been logged back on automatically, auto-logoff stays off.
            if (!inAutoLogoffTimerProc && Program.AutoLogoffEnabled && !Program.ClientMainUIAutoReloggedOn)
            {
                inAutoLogoffTimerProc = true;

                // Idle time is counted when the client is not the main interface, or when it is
                // and at least one server is logged on. Otherwise the warning is hidden.
                if ((GetLoggedOnServerCount() > 0 &&
                    ((bool)SettingsManager.GetSettingInstance<StartupSettings>().UseClientAsMainInterface)) ||
                    !((bool)SettingsManager.GetSettingInstance<StartupSettings>().UseClientAsMainInterface))
                {
                    // While auto-logoff is blocked, the tick ends early and leaves the warning
                    // form as it is.
                    if (AutoLogoffHelper.IsAutoLogoffBlocked())
                    {
                        inAutoLogoffTimerProc = false;
                        return;
                    }

                    uint nIdleTicks = CGlobals.GetIdleTicks();

                    // Integer division turns idle milliseconds into whole minutes. For example,
                    // 299,999 ms gives 4, which is still below a 5-minute timeout.
                    if (nIdleTicks / (60 * 1000) >= Program.AutoLogoffTimeoutMinutes)
                    {
                        // Only one blocking window is closed per tick, and the tick then returns.
                        // The actual logoff happens on a later tick, once nothing is left to close
                        // and the user is still idle.
                        if (CGlobals.SystemDialogWindowLoaded())
                        {
                            CGlobals.CloseSystemDialogWindow();
                            inAutoLogoffTimerProc = false;
                            return;
                        }
                        if (CGlobals.VB6WindowLoaded())
                        {
                            CGlobals.CloseVB6Window();
                            inAutoLogoffTimerProc = false;
                            return;
                        }

                        // A full-screen playback window is closed and disposed on its own tick,
                        // for the same reason as the dialogs above.
                        foreach (Form frm in Application.OpenForms)
                        {
                            if (frm.Name == "frmFullScreenPlayback")
                            {
                                frm.Close();
                                frm.Dispose();
                                inAutoLogoffTimerProc = false;
                                return;
                            }
                        }
                        // Window closing is wrapped in CanvasOn and CanvasOff. The warning is
                        // hidden before the logoff because the countdown no longer applies.
                        CanvasOn();
                        CloseAllWindows(true);
                        CanvasOff();
                        frmAutoLogoffWarning.Singleton.Hide();

                        // In main-interface mode, every server is logged off. Otherwise the whole
                        // client logs off.
                        if ((bool)SettingsManager.GetSettingInstance<StartupSettings>().UseClientAsMainInterface)
                        {
                            CGlobals.LogOffAllServers();
                        }
                        else
                        {
                            Logoff(true);
                        }

                        // The relogon runs after the logoff, so the configured account replaces
                        // the session that has just ended.
                        HandleLocalServerRelogon();

                        if (SettingsManager.GetSettingInstance<MainInterfaceSettings>().MainUIAutoLogoffEnterFullscreenMode.Value)
                        {
                            FullScreen = true;
                        }
                    }
                    else
                    {
                        // This gives the seconds left until logoff. For example, a 5-minute
                        // timeout with 280,000 ms of idle time gives 300 - 280 = 20, so the
                        // warning counts down from 20.
                        int nSeconds = (int)((Program.AutoLogoffTimeoutMinutes * 60) - (nIdleTicks / (1000)));

                        if (nSeconds <= 30)
                        {
                            // Prompt user to cancel logoff
                            frmAutoLogoffWarning.Singleton.Display(nSeconds, this);
                        }
                        else
                        {
                            frmAutoLogoffWarning.Singleton.Hide();
                        }
                    }
                }
                else
                {
                    frmAutoLogoffWarning.Singleton.Hide();
                }

                inAutoLogoffTimerProc = false;
            }
        }

        /// <summary>
        /// Only used in main-interface mode with extended logon enabled. The local server's stored
        /// credentials are replaced by the configured ones, and then a login is attempted.
        /// </summary>
        private void HandleLocalServerRelogon()
        {
            if (((bool)SettingsManager.GetSettingInstance<StartupSettings>().UseClientAsMainInterface) &&
                 SettingsManager.GetSettingInstance<MainInterfaceSettings>().MainUIExtendLogonEnabled.Value)
            {
                CServer s = modLocalServer.GetLocalServer();

                s.UserName = SettingsManager.GetSettingInstance<MainInterfaceSettings>().MainUIExtendLogonUserName.Value;
                s.Password = SettingsManager.GetSettingInstance<MainInterfaceSettings>().MainUIExtendLogonPassword.Value;

                DoLogin(s.GUID, false, false);

                // The flag is set only when the login succeeds. A set flag makes
                // TmrAutoLogoff_Tick skip all later auto-logoff handling.
                if (s.LoggedOn)
                {
                    Program.ClientMainUIAutoReloggedOn = true;
                }

                UpdateToolbarsAndMenus();
            }
        }

        /// <summary>
        /// Records a logoff request so the logoff timer can handle it later. An unknown GUID, or a
        /// missing server list, is ignored. A second request for the same server replaces the first
        /// one.
        /// </summary>
        public void InitiateServerLogoff(string serverGuid, string message, bool autoLogout = false)
        {
            lock (logoffServersLock)
            {
                CServer server = LocalServices.DvrServers?.GetServerByRemoteGUID(serverGuid);

                if (server != null)
                    logoffServers[server] = new LogoffAttributes { msg = message, autoLogout = autoLogout };
            }
        }

        private void CheckLogoffServers()
        {
            lock (logoffServersLock)
            {
                // While the app shuts down or an export is checking media, nothing is removed from
                // the queue, so the requests wait for a later tick.
                if (logoffServers.Count == 0 || Program.IsAppShuttingDown || (Program.MainForm.ExportingParamsForm != null && Program.MainForm.ExportingParamsForm.IsCheckingMedia))
                    return;

                // As in the auto-logoff tick, one blocking window is closed per tick, and the
                // queue is kept for the next tick.
                if (CGlobals.SystemDialogWindowLoaded())
                {
                    CGlobals.CloseSystemDialogWindow();
                    return;
                }
                if (CGlobals.VB6WindowLoaded())
                {
                    CGlobals.CloseVB6Window();
                    return;
                }

                foreach (var (server, attributes) in logoffServers.Select(p => (p.Key, p.Value)))
                {
                    string message = attributes.msg;

                    // An entry with no message gets no logoff here. It is still dropped by the
                    // Clear below.
                    if (string.IsNullOrEmpty(message))
                        continue;

                    // For an automatic logout, the server is logged off before the message
                    // appears. Otherwise the message is shown first and the logoff waits until the
                    // user confirms it.
                    if (attributes.autoLogout)
                    {
                        server.Logoff(false, true);
                        VigilMessageBox.Show(message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                    {
                        VigilMessageBox.Show(message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        server.Logoff(false, true);
                    }
                }

                // The queue is emptied only after a full pass through it.
                logoffServers.Clear();
            }
        }

        private void TmrCheckLogoffServers_Tick(object sender, EventArgs e)
        {
            // The timer is paused while the queue is processed, because the modal message boxes
            // run a message loop in which the timer could tick again and re-enter
            // CheckLogoffServers.
            tmrCheckLogoffServers.Enabled = false;
            CheckLogoffServers();
            tmrCheckLogoffServers.Enabled = true;
        }

        #region AutoView Buttons

        /// <summary>
        /// Rebuilds every button from the saved settings. The loading flag stops the ItemAdded
        /// events raised here from saving the half-built list back through
        /// UpdateAutoViewButtonOrder.
        /// </summary>
        private void LoadAutoViews()
        {
            loadingAutoViews = true;
            tsAutoViewButtons.Items.Clear();

            AutoViewSettings settings = SettingsManager.GetSettingInstance<AutoViewSettings>();

            if ((bool)settings.Enabled)
            {
                foreach (BaseAutoView view in settings.AutoViews.Value)
                {
                    ToolStripButton btn = new(view.Name);

                    // A view type with no case here gets a button without an image.
                    switch (view.Type)
                    {
                        case (AutoViewType.LiveVideo):
                            btn.Image = ilsAutoView.Images["LiveVideo"];
                            break;
                        case (AutoViewType.Playback):
                            btn.Image = ilsAutoView.Images["Playback"];
                            break;
                        case (AutoViewType.VPOSEvents):
                            btn.Image = ilsAutoView.Images["VPOSEvents"];
                            break;
                    }

                    // The button's Tag holds its view, which the click and context-menu handlers
                    // read back. A disabled view still gets a button, but a hidden one, so the
                    // button list keeps the same order as the stored views.
                    btn.Tag = view;
                    btn.Visible = view.Enabled;
                    tsAutoViewButtons.Items.Add(btn);
                }

                // Drag reordering is allowed only when button editing is allowed. The context menu
                // also uses this value to decide whether it may open.
                tsAutoViewButtons.AllowItemReorder = (bool)settings.AllowButtonEdit;
            }

            UpdateAutoViewControls();

            loadingAutoViews = false;
        }

        /// <summary>
        /// Fills the server dropdown and keeps the earlier selection when possible. The "all
        /// connected servers" entry is a plain string, so selecting it reads as no server (null) in
        /// ExecuteAutoView.
        /// </summary>
        public void UpdateAutoViewServers()
        {
            CServer selectedServer = autoViewServers.SelectedItem as CServer;

            autoViewServers.Items.Clear();

            // The "all servers" entry is added only when there are two or more servers.
            if (LocalServices.DvrServers.Count > 1)
            {
                autoViewServers.Items.Add(Languages.GetLanString("IDS_ALL_CONNECTED_SERVERS"));
            }

            List<CServer> servers = LocalServices.DvrServers.ToList();

            // Servers are listed in order of their description.
            servers.Sort((s1, s2) =>
            {
                return s1.Description.CompareTo(s2.Description);
            });

            autoViewServers.Items.AddRange(servers.ToArray());
            // If the earlier selection was the "all servers" entry, or is gone, nothing is
            // selected. The first item is then chosen, which is "all servers" whenever that entry
            // exists.
            autoViewServers.SelectedItem = selectedServer;

            if (autoViewServers.SelectedItem == null && autoViewServers.Items.Count > 0)
            {
                autoViewServers.SelectedIndex = 0;
            }

            UpdateAutoViewControls();
        }

        private void UpdateAutoViewControls()
        {
            AutoViewSettings settings = SettingsManager.GetSettingInstance<AutoViewSettings>();
            // The bar stays visible with no views when editing is allowed, so the user can still
            // add a button through the context menu.
            tableLayoutAutoView.Visible = ((bool)settings.Enabled && (settings.AutoViews.Value.Count > 0 || (bool)settings.AllowButtonEdit));
            // More than one item means at least two servers plus the "all servers" entry. With a
            // single server the dropdown is hidden, and that server is the selected one.
            bool showServerDropDown = autoViewServers.Items.Count > 1;
            autoViewServersSep.Visible = lblAutoViewServer.Visible = autoViewServers.Visible = showServerDropDown;
        }

        private void ExecuteAutoView(BaseAutoView view)
        {
            if (view == null)
                return;

            CServer selectedServer = autoViewServers.SelectedItem as CServer;
            // A null selection means the scope is every connected server. This also happens when
            // the list is empty, and then the not-connected message below appears.
            bool allConnectedServers = selectedServer == null;

            if (allConnectedServers && view.Type == AutoViewType.VPOSEvents)
            {
                VigilMessageBox.Show(
                    Languages.GetLanString("IDS_AUTOVIEW_NO_VPOS_ALL_SERVERS"),
                    Text,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
                return;
            }

            if (allConnectedServers)
            {
                if (!LocalServices.DvrServers.Any(s => s.LoggedOn))
                {
                    VigilMessageBox.Show(
                        Languages.GetLanString("IDS_NOT_CONNECTED_TO_ANY_SERVERS"),
                        Text,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information);
                    return;
                }
            }
            else // Single selected server.
            {
                // A single server that is logged off is logged on first. If the login fails, the
                // view is dropped without a message.
                if (!selectedServer.LoggedOn)
                {
                    // Connect and Login.
                    DoLogin(selectedServer.GUID, false, false, true, true);
                    if (!selectedServer.LoggedOn)
                        return;
                }
            }

            if (view.Type == AutoViewType.LiveVideo)
            {
                List<CameraNode> nodes = GetAutoViewCameraNodes(selectedServer, (VideoAutoView)view);

                if (nodes.Count == 0)
                {
                    VigilMessageBox.Show(
                        Languages.GetLanString("IDS_AUTOVIEW_NO_MATCHING_CAMS"),
                        Text,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information);
                    return;
                }

                Cursor = Cursors.WaitCursor;
                CanvasOn();

                LocalServices.BusyAnimation.Show(this);
                // Every current live feed is stopped before the matching cameras open.
                LocalServices.LiveProvider.KillAllFeeds(null);

                for (int i = 0; i < nodes.Count; i++)
                {
                    // Progress is shown as the "please wait" text plus a counter, such as "3/10".
                    LocalServices.BusyAnimation.UpdateString(LanguagesHelper.AppendEllipses(Languages.GetLanString("IDS_PLEASE_WAIT")) + (i + 1) + "/" + nodes.Count);

                    if (!this.ShowLive(nodes[i]))
                        break; // Max number of views reached.
                }

                LocalServices.BusyAnimation.Hide();

                CanvasOff();
                Cursor = Cursors.Default;

            }
            else if (view.Type == AutoViewType.VPOSEvents)
            {
                // Requires a VIGIL server with exactly one visible events node. SingleOrDefault
                // throws if more than one such node matches.
                if (selectedServer.Type != ServerType.VIGILServer || Sites.GetNodes<Events>().SingleOrDefault(n => n.Dvr.Guid == selectedServer.GUID && n.IsVisible) == null)
                {
                    VigilMessageBox.Show(
                        Languages.GetLanString("IDS_AUTOVIEW_NO_VPOS_EVENTS"),
                        Text,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information);
                    return;
                }

                VPOSEventsAutoView autoView = (VPOSEventsAutoView)view;

                VPOSEventSearchFilter settings = new()
                {
                    ExceptionEnabled = autoView.ExceptionNames.Count > 0,
                    ExceptionFilter = autoView.ExceptionNames,
                    TimeframeEnabled = autoView.SearchDaysEnabled,
                    ToDate = new CLocalServerTimeSwitch().ToClientSearchDisplayTime(selectedServer, DateTime.Now),
                    FromDate = new CLocalServerTimeSwitch().ToClientSearchDisplayTime(selectedServer, DateTime.Now.AddDays(-autoView.SearchDays))
                };

                LocalServices.VPOSAlarms.CloseForm();
                CVPOSClient.VPOSLoadAlarms(selectedServer, settings);
            }
            else if (view.Type == AutoViewType.Playback)
            {
                List<CameraNode> nodes = GetAutoViewCameraNodes(selectedServer, (VideoAutoView)view);

                if (nodes.Count == 0)
                {
                    VigilMessageBox.Show(
                        Languages.GetLanString("IDS_AUTOVIEW_NO_MATCHING_CAMS"),
                        Text,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information);
                    return;
                }

                // Camera numbers are grouped by their owning server. A node whose DVR is not found
                // in the server list is skipped.
                Dictionary<CServer, List<int>> serverCams = [];

                foreach (CameraNode node in nodes)
                {
                    CServer server = LocalServices.DvrServers.GetServerByRemoteGUID(node.Dvr.Guid);

                    if (server != null)
                    {
                        if (!serverCams.ContainsKey(server))
                            serverCams[server] = [];

                        serverCams[server].Add(CTreeViewClient.GetTVCCameraNo(node.Data));
                    }
                }

                List<CServer> servers = [];

                // For all servers, only the servers that own a matching camera are searched. For a
                // single server, that server is searched.
                if (allConnectedServers)
                {
                    servers.AddRange(serverCams.Keys);
                }
                else
                {
                    servers.Add(selectedServer!);
                }

                // A search across more than one server needs the multi-server search setting, or
                // it stops here with a message.
                if (servers.Count > 1 && !(bool)SettingsManager.GetSettingInstance<SearchSettings>().MultiServerSearchEnabled)
                {
                    VigilMessageBox.Show(
                        Languages.GetLanString("IDS_AUTOVIEW_ENABLE_MULTI_SERVER_SEARCH"),
                        Text,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information);
                    return;
                }
                LocalServices.SearchUi.Show(this, true);

                // Auto-search stays suppressed while the criteria are reset and filled in. It is
                // released just before the explicit Retrieve.
                LocalServices.SearchUi.SearchForm.SuppressAutoSearch = true;
                LocalServices.SearchUi.ResetCriteria();
                LocalServices.SearchUi.SearchForm.SetServersToSearch(servers);

                foreach (CServer server in servers)
                {
                    if (serverCams.ContainsKey(server))
                    {
                        LocalServices.SearchUi.SearchForm.SetCameras(server, serverCams[server]);
                    }
                }

                // The search window runs from SearchHours before now up to now. Both ends are
                // converted for the selected server.
                LocalServices.SearchUi.SearchForm.SetStartDateTime(new CLocalServerTimeSwitch().ToClientSearchDisplayTime(selectedServer, DateTime.Now.AddHours(-((PlaybackAutoView)view).SearchHours)));
                LocalServices.SearchUi.SearchForm.SetEndDateTime(new CLocalServerTimeSwitch().ToClientSearchDisplayTime(selectedServer, DateTime.Now));
                LocalServices.SearchUi.SearchForm.SuppressAutoSearch = false;
                LocalServices.SearchUi.SearchForm.Retrieve(true);
            }
            else
            {
                VigilMessageBox.Show("Not implemented.", "", MessageBoxButtons.OKCancel, MessageBoxIcon.None);
            }
        }

        /// <summary>
        /// A null server means all servers. A server that is logged off yields no nodes. A view
        /// with no names and no numbers matches every visible camera in scope.
        /// </summary>
        private List<CameraNode> GetAutoViewCameraNodes(CServer server, VideoAutoView view)
        {
            if (server != null && !server.LoggedOn)
                return [];

            if (view.CameraNames.Count == 0 && view.CameraNumbers.Count == 0)
            {
                return sites.GetNodes<CameraNode>().Where(n => ((server == null) || (n.Dvr.Guid == server.GUID)) && n.IsVisible).ToList();
            }

            List<CameraNode> matches = [];

            foreach (string name in view.CameraNames)
            {
                if (name.Contains("*"))
                {
                    // The name is escaped and '*' becomes '.*', and the whole name must match,
                    // ignoring case. For example, "Lobby*" becomes "^Lobby.*$", which matches
                    // "lobby east". Other regex characters in the name match literally.
                    string regex = "^" + System.Text.RegularExpressions.Regex.Escape(name).Replace("\\*", ".*") + "$";
                    foreach (CameraNode node in sites.GetNodes<CameraNode>().Where(n => ((server == null) || (n.Dvr.Guid == server.GUID)) && n.IsVisible))
                    {
                        if (System.Text.RegularExpressions.Regex.IsMatch(GetCameraName(node), regex, System.Text.RegularExpressions.RegexOptions.IgnoreCase))
                        {
                            matches.Add(node);
                        }
                    }
                }
                else
                {
                    // A name without '*' must equal the camera name exactly, apart from case.
                    matches.AddRange(sites.GetNodes<CameraNode>().Where(n => ((server == null) || (n.Dvr.Guid == server.GUID)) && GetCameraName(n).ToLower() == name.ToLower() && n.IsVisible));
                }
            }

            foreach (int camNum in view.CameraNumbers)
            {
                // View camera numbers start at 1, while tree numbers start at 0. For example,
                // camera number 3 matches the node whose tree number is 2.
                matches.AddRange(sites.GetNodes<CameraNode>().Where(n => ((server == null) || (n.Dvr.Guid == server.GUID)) && CTreeViewClient.GetTVCCameraNo(n.Data) == camNum - 1 && n.IsVisible));
            }

            // Distinct removes a node matched by more than one name or number. Nodes stay in the
            // order of their first match.
            return new List<CameraNode>(matches.Distinct());
        }

        private void UpdateAutoViewFullScreenPosition()
        {
            // In full-screen mode, the auto-view bar moves into the full-screen panel and is
            // anchored left. Otherwise it returns to the form, docked at the top. BringToFront
            // puts it ahead of the other controls in the docking order.
            if (m_bFullScreen)
            {
                tableLayoutAutoView.Anchor = AnchorStyles.Left;
                tableLayoutAutoView.Parent = pnlFullScreen;
            }
            else
            {
                Controls.Add(tableLayoutAutoView);
                tableLayoutAutoView.Dock = DockStyle.Top;
                tableLayoutAutoView.BringToFront();
            }
        }

        #endregion

        #region AutoView Button Event Handlers

        private void UpdateAutoViewButtonOrder()
        {
            // Runs on every ItemAdded. The list is saved only when loading is not in progress and
            // the toolstrip holds one button per stored view, taking the view order from the
            // button order.
            if (!loadingAutoViews && tsAutoViewButtons.Items.Count == SettingsManager.GetSettingInstance<AutoViewSettings>().AutoViews.Value.Count)
            {
                List<BaseAutoView> views = [];

                foreach (ToolStripButton btn in tsAutoViewButtons.Items)
                {
                    views.Add((BaseAutoView)btn.Tag);
                }
                SaveAutoViews(views);
            }
        }

        private void AddAutoViewButton()
        {
            using (frmEditAutoView frm = new(null))
            {
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // The new view is added to the end of a copy of the stored list.
                    List<BaseAutoView> views = new(SettingsManager.GetSettingInstance<AutoViewSettings>().AutoViews.Value) { frm.NewView };
                    SaveAutoViews(views);
                }
            }
        }

        private void EditAutoViewButton(BaseAutoView view)
        {
            if (view != null)
            {
                using (frmEditAutoView frm = new(view))
                {
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        List<BaseAutoView> views = new(SettingsManager.GetSettingInstance<AutoViewSettings>().AutoViews.Value);
                        // The edited view takes the place of the old one at the same index, so the
                        // button keeps its position.
                        int index = views.IndexOf(view);
                        views.RemoveAt(index);
                        views.Insert(index, frm.NewView);
                        SaveAutoViews(views);
                    }
                }
            }
        }

        private void RemoveAutoViewButton(BaseAutoView view)
        {
            // A view is removed only after the user confirms.
            if (view != null && VigilMessageBox.Show(Languages.GetLanString("IDS_REMOVE_AUTOVIEW_BUTTON_CONFIRM"), Text, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                List<BaseAutoView> views = new(SettingsManager.GetSettingInstance<AutoViewSettings>().AutoViews.Value);
                views.Remove(view);
                SaveAutoViews(views);
            }
        }

        private void SaveAutoViews(List<BaseAutoView> views)
        {
            // Saving a view list applies it, writes it to storage and rebuilds the buttons. Each
            // add, edit, remove and reorder goes through this method.
            AutoViewSettings settings = SettingsManager.GetSettingInstance<AutoViewSettings>();
            settings.AutoViews.Value = views;
            settings.Apply();
            settings.Save();
            LoadAutoViews();
        }

        private string GetCameraName(CameraNode node)
        {
            // A node with no data gets an empty name. The name comes from the node's own server
            // and uses the camera's original name.
            if (node != null && node.Data != null)
            {
                return LocalServices.DvrServers[node.Dvr.Guid].GetOriginalCameraName(CTreeViewClient.GetTVCCameraNo(node.Data));
            }
            return "";
        }

        private void TsAutoViewButtons_ItemAdded(object sender, ToolStripItemEventArgs e)
        {
            UpdateAutoViewButtonOrder();
        }

        private void TsAutoViewButtons_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            ExecuteAutoView((BaseAutoView)e.ClickedItem.Tag);
        }

        private void ContextMenuAutoView_Opening(object sender, CancelEventArgs e)
        {
            // When reordering is not allowed, the menu does not open, so button editing is off.
            if (!tsAutoViewButtons.AllowItemReorder)
            {
                e.Cancel = true;
                return;
            }

            // The mouse position is converted to toolstrip coordinates to find the button under
            // it. That button's view goes to Edit and Remove. Over empty space, only Add stays
            // visible.
            Point pt = tsAutoViewButtons.PointToClient(MousePosition);

            foreach (ToolStripItem item in tsAutoViewButtons.Items)
            {
                if (item.Bounds.Contains(pt))
                {
                    mnuAutoViewEdit.Tag = item.Tag;
                    mnuAutoViewEdit.Visible = true;
                    mnuAutoViewRemove.Tag = item.Tag;
                    mnuAutoViewRemove.Visible = true;
                    return;
                }
            }
            mnuAutoViewEdit.Visible = false;
            mnuAutoViewRemove.Visible = false;
        }

        private void MnuAutoViewAdd_Click(object sender, EventArgs e)
        {
            AddAutoViewButton();
        }

        private void MnuAutoViewEdit_Click(object sender, EventArgs e)
        {
            EditAutoViewButton((BaseAutoView)mnuAutoViewEdit.Tag);
        }

        private void MnuAutoViewRemove_Click(object sender, EventArgs e)
        {
            RemoveAutoViewButton((BaseAutoView)mnuAutoViewRemove.Tag);
        }

        #endregion
    }
}
