/*
 * Handles the playback box's toolbar buttons and keeps their visible and enabled states in line
 * with the server's permissions and the playback's state. It also shows and hides the toolbars,
 * status bar and header, and places the floating advanced-feature forms. When the snap controller
 * finishes a transform that changes the box's maximized state, it suspends or resumes live feeds.
 * On the same transition it stores or restores the playback's sync flags in fields, so a restore
 * puts back what maximizing took away. A main-toolbar click first checks the network when the
 * server is remote, then dispatches on the button's Name, and ends with RefreshToolbar unless the
 * click was Export. Recording asks for MJP destinations, caches them in RunningPlaybacksManager,
 * and starts or stops the player's MJP export.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using ATLCANNEDFEEDCLIENTLib;
using TelreRex;
using Vigil.Gui;
using VIGILClient.ClientSettings;
using VIGILClient.Export;
using VIGILClient.Snaplayout;
using VIGILClient.VIGILCom.VigilCommon;
using VIGILClient.VPOS.UI;
using Vigil.Log;
using Vigil.Localization;

namespace VIGILClient.Playback
{
    public partial class frmSnapLayoutPlayback
    {
        #region [ Button Click Events ]

        /// <summary>
        /// Rebuilds the digital-preset menu from scratch on each click and shows it at the cursor.
        /// It returns without showing anything when the server reports no presets for this camera.
        /// The first item carries Tag -1 and is checked when DigitalPresetNo is -1; each preset
        /// item carries its dictionary key as Tag. ContextMenuStripDigitalPresets_ItemClicked then
        /// reads that Tag.
        /// </summary>
        private void DigitalPresetsButtonClick()
        {
            if (!PlaybackContainer.PlaybackObject.Server.CheckDigitalPTZPresets(PlaybackContainer.PlaybackObject.CameraNumber))
            {
                return;
            }
            // Without clearing, each click would append another full copy of the items.
            contextMenuStripDigitalPresets.Items.Clear();

            var presets = PlaybackContainer.PlaybackObject.Server.
                GetDigitalPTZPresetsByCamera(PlaybackContainer.PlaybackObject.CameraNumber);

            // Tag -1 is the same value DigitalPresetNo holds when no preset is active, so the
            // click handler can compare tags with it directly.
            var fullPresetItem = new ToolStripMenuItem { Text = PlaybackContainer.PlaybackObject.CameraName, Tag = -1, AutoSize = true };
            
            if (PlaybackContainer.PlaybackObject.DigitalPresetNo == -1)
            {
                fullPresetItem.Checked = true;
            }
            contextMenuStripDigitalPresets.Items.Add(fullPresetItem);

            // Items follow the dictionary's key order. For example, with presets keyed 2 and 5 and
            // DigitalPresetNo 5, the menu has three items and only the last is checked.
            foreach (int key in presets.Keys)
            {
                int presetNumber = key;
                var item = new ToolStripMenuItem { Text = presets[presetNumber].Description, Tag = key, AutoSize = true };
                if (PlaybackContainer.PlaybackObject.DigitalPresetNo == key)
                {
                    item.Checked = true;
                }
                contextMenuStripDigitalPresets.Items.Add(item);
            }

            contextMenuStripDigitalPresets.Show(Cursor.Position.X, Cursor.Position.Y);
        }

        /// <summary>
        /// Unboxes the clicked item's Tag as an int, so every item in this menu must carry an int
        /// Tag or the cast throws.
        /// </summary>
        private void ContextMenuStripRegister_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            CPlaybackPOSReceiptManager.AddPlayback(PlaybackContainer.PlaybackObject, (int)e.ClickedItem.Tag, true, true);
        }

        /// <summary>
        /// Clicking the item that is already checked does nothing; any other item requests a reload
        /// for its Tag, including -1 from the camera-name item.
        /// </summary>
        private void ContextMenuStripDigitalPresets_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            var presetNumber = (int)e.ClickedItem.Tag;
            if (PlaybackContainer.PlaybackObject.DigitalPresetNo != presetNumber)
                PlaybackContainer.PlaybackObject.ReloadVideoForDigitalPreset(presetNumber, -1);
        }

        /// <summary>
        /// Runs when tbrAdvanced becomes visible and does nothing until both the container and its
        /// playback exist.
        /// </summary>
        private void RefreshAdvancedToolbar()
        {
            if (PlaybackContainer != null && PlaybackContainer.PlaybackObject != null)
            {
                // Audio needs both an enabled channel combo and the server permission; either one
                // missing hides the button.
                Audio.Visible = AudioForm.AudioChannelComboBox.Enabled && PlaybackContainer.PlaybackObject.Server.HasPermission(3600);
                VPOS.Visible = !IsShiftAnalysis && 
                               !PlaybackContainer.PlaybackObject.IsDisposed && 
                               PlaybackContainer.PlaybackObject.VPOSUI.VPOSPlaybackContext != null && !hideVPOS;
                ShiftAnalysis.Visible = IsShiftAnalysis;
				
                // The flag makes the automatic VPOS activation happen once. The first refresh that
                // finds a VPOS context checks the button and opens the feature, and later
                // refreshes leave the user's choice alone.
                if ((VPOSContext != null) && (!bHasVPOSContext_RefreshAdvancedToolbar))
                {
                    bHasVPOSContext_RefreshAdvancedToolbar = true;
                    VPOS.Checked = true;
                    EnableAdvancedFeature("VPOS");
                }

                Thumbnails.Visible = (bool)ClientSettings.SettingsManager.GetSettingInstance<ClientSettings.PlaybackSettings>().PlaybackThumbnailsEnabled;

                AddPlayback.Visible = !this.IsInstantPlayback;
                Zoom.Visible = !PlaybackContainer.PlaybackObject.IsDigitalPreset;

                // Smart search shows for non-simulated DVRs, for simulated DVRs whose version
                // string compares at or above "8.80.0018" (for example "8.80.0020" passes and
                // "8.80.0010" does not), and for Hik simulated DVRs. A digital preset then hides
                // it in every case.
                SmartSearch.Visible = !Server.IsSimulatedDvr
                                      || (Server.IsSimulatedDvr && Server.Version.CompareTo("8.80.0018") >= 0)
                                      || this.Server.IsHikSimulatedDvr;

                SmartSearch.Visible &= !PlaybackContainer.PlaybackObject.IsDigitalPreset;
            }
        }

        /// <summary>
        /// Only acts while the docked VPOS form is visible. The event button needs a nonzero
        /// AlarmIDX together with AlarmPlayback.
        /// </summary>
        private void RefreshDockedUI()
        {
            if (VPOSForm.Visible)
            {
                VPOSForm.EventButton.Available = VPOSContext.AlarmIDX != 0 & VPOSContext.AlarmPlayback;
                VPOSForm.PrintButton.Available = OPlayback.Server.HasPrintPermission();
            }
        }

        /// <summary>
        /// A MarkerStartFrameTimestamp of "-1" means no marker has been started. End and Clear stay
        /// disabled until one has, and View needs at least one range frame.
        /// </summary>
        private void RefreshMarkersToolbar()
        {
            if (PlaybackContainer.PlaybackObject != null)
            {
                var isMarkBusy = OPlayback.MarkerStartFrameTimestamp != "-1";
                End.Enabled = isMarkBusy;
                Clear.Enabled = isMarkBusy;
                View.Enabled = OPlayback.RangeFramesCount > 0;
            }
        }

        /// <summary>
        /// Recomputes every main-toolbar button from the current server and playback. It is called
        /// after most main-toolbar clicks, when tbrMain is shown, and when a box leaves the
        /// maximized state. Nothing changes unless the container, the playback and its server all
        /// exist.
        /// </summary>
        public void RefreshToolbar()
        {
            if (PlaybackContainer != null && PlaybackContainer.PlaybackObject != null && PlaybackContainer.PlaybackObject.Server != null)
            {
                var server = PlaybackContainer.PlaybackObject.Server;
                this.Stream.Available = server.AllowReducedResolution;

                // Export is offered if any one of three holds: footage export permission, an
                // audio-based playback with audio export permission, or POS data with data export
                // permission.
                this.Export.Available = (server.HasFootageExportPermission(true) || (PlaybackContainer.PlaybackObject.AudioBased &&
                                        server.HasAudioExportPermission()) || (PlaybackContainer.PlaybackObject.HasPOSData() && server.HasDataExportPermission()));

                var isStiched = IsStitchedPlayback;

                this.VideoTag.Available = !isStiched && PlaybackContainer.PlaybackObject.Server.TaggedFootageSupported
                                      && PlaybackContainer.PlaybackObject.Server.HasPermission(77);
                // The POS button is hidden while the docked VPOS form is up; the receipt button on
                // that form takes over.
                this.POS.Available = Server.POSRunning && !VPOSForm.Visible;

                if (VPOSForm.Visible)
                {
                    // The receipt button shows when a register override is set (0 or above) or the
                    // playback carries POS data.
                    VPOSForm.ReceiptButton.Visible = (PlaybackContainer.PlaybackObject.OverridePOSRegister >= 0) ||
                                       PlaybackContainer.PlaybackObject.HasPOSData();

                    RefreshDockedUI();
                }

                this.OSD.Available = OPlayback.HasOSDData();
                this.DigitalPresets.Available = PlaybackContainer.PlaybackObject.Server.CheckDigitalPTZPresets(PlaybackContainer.PlaybackObject.CameraNumber);

                // enable this button only if the server has the permission and also if there is at least one footage in the relevant STS
                tbrMain_Print.Available = server.HasPrintPermission() && !PlaybackContainer.PlaybackObject.IsStale();
                // Like Print, recording is hidden for a stale playback, and so is InstantExport
                // below.
                this.Record.Available = server.HasScreenRecPermission() && !PlaybackContainer.PlaybackObject.IsStale();
                // Sync is withdrawn while the header reports the box maximized, matching the sync
                // flags cleared in SnapController_TransformComplete.
                Sync.Available = PlaybackContainer.PlaybackObject.Synchronizable && !snapController.Maximized;
                InstantExport.Available = InstantExportHelper.DestinationsAvailable() && !PlaybackContainer.PlaybackObject.IsStale();

                // decides whether analytics button should be available
                this.Analytics.Available = PlaybackContainer.PlaybackObject.Player != null &&
                                           PlaybackContainer.PlaybackObject.Player.VAHasMeta;

                // Icon, checked state and tooltip all follow ReducedResolution. The tooltip names
                // the action a click would take, so reduced resolution shows the
                // change-to-main-stream text.
                Stream.ImageKey = PlaybackContainer.PlaybackObject.ReducedResolution ? "RapidStream" : "MainStream";
                Stream.Checked = PlaybackContainer.PlaybackObject.ReducedResolution;
                OSD.ImageKey = PlaybackContainer.PlaybackObject.OSDVisible ? "OSDOn" : "OSDOff";

                // these are dynamic tooltp texts
                Stream.ToolTipText = Languages.GetLanString(PlaybackContainer.PlaybackObject.ReducedResolution ? "IDS_CHANGE_TO_MAIN_STREAM" : "IDS_CHANGE_TO_RAPID_STREAM");
                OSD.ToolTipText = Languages.GetLanString(PlaybackContainer.PlaybackObject.OSDVisible ? "IDS_DISABLE_OSD" : "IDS_ENABLE_OSD");

                // the sync/unsync button
                this.Sync.ImageKey = PlaybackContainer.PlaybackObject.SynchronizedPlayback ? "Synchronized" : "Unsynchronized";
                this.Sync.ToolTipText = Languages.GetLanString(PlaybackContainer.PlaybackObject.SynchronizedPlayback ? "IDS_UNSYNCHRONIZED_PLAYBACK" : "IDS_SYNCHRONIZED_PLAYBACK");

                // These per-camera buttons depend on the data the playback holds and on what the
                // server reports for this camera number.
                DoorEvents.Available = OPlayback.HasGarbeniaData();
                AnprPlates.Available = this.Server.CameraSupportsANPR(OPlayback.CameraNumber);
                ObjectAnalytics.Available = this.Server.CameraSupportsObjectAnalytics(OPlayback.CameraNumber);

                UpdateDisckCacheUiControls();
            }
        }
        #endregion

        #region [ Resize Events ]
        /// <summary>
        /// Insets the mask one pixel from each edge of the screen container. For example, a 640x480
        /// container gives a 638x478 mask at (1,1).
        /// </summary>
        private void ResizeMaskScreen()
        {
            mskScreen.Location = new Point(1, 1);
            mskScreen.Height = pnlScreenContainer.Height - 2;
            mskScreen.Width = pnlScreenContainer.Width - 2;

            mskScreen.Refresh(false);
        }
        #endregion

        #region [ Visibility Changes ]

        /// <summary>
        /// The smart-search mask update forces the toolbar hidden. Returning on no change means
        /// RefreshAdvancedToolbar and BringToFront run only on the hidden-to-shown transition.
        /// </summary>
        private void SetAdvancedToolbarVisible(bool isVisible)
        {
            isVisible &= !UpdatingSmartSearchMask;

            if (tbrAdvanced.Visible == isVisible)
                return;

            tbrAdvanced.Visible = isVisible;
            if (tbrAdvanced.Visible)
            {
                RefreshAdvancedToolbar();
                tbrAdvanced.BringToFront();
            }
        }

        /// <summary>
        /// The status bar is forced visible while the slider is dragged with the left button, or in
        /// compact mode while Start or AddFootageStart is shown. The OR is applied before the AND,
        /// so a smart-search mask update still hides it.
        /// </summary>
        private void SetStatusBarVisible(bool isVisible)
        {
            isVisible |= (sldPlayback.IsMouseLeftButtonDown || 
                         (compactMode && (Start.Visible || this.AddFootageStart.Visible)));
            isVisible &= !UpdatingSmartSearchMask;

            if (pnlStatusContainer.Visible == isVisible)
            {
                return;
            }

            pnlStatusContainer.Visible = isVisible;

            if (pnlStatusContainer.Visible)
            {
                RefreshMarkersToolbar();
                pnlStatusContainer.BringToFront();
            }
            
            // The seeking panel and toolbars are repositioned on each visibility change, whichever
            // way it goes.
            UpdateSeekingStatusPosition();
            PositionToolbars();
        }

        private void SetHeaderVisible(bool isVisible)
        {
            if (snapController.Visible != isVisible)
            {
                this.snapController.Visible = isVisible;
            }
        }

        /// <summary>
        /// Puts the seeking panel directly above the status host and centres it horizontally. For
        /// example, an 800-wide box and a 200-wide panel give Left 300.
        /// </summary>
        private void UpdateSeekingStatusPosition()
        {
            pnlSeeking.Top = pnlStatusContainerHost.Top - pnlSeeking.Height;
            pnlSeeking.Left = (base.Width - pnlSeeking.Width) / 2;
        }

        /// <summary>
        /// Follows the same pattern as SetAdvancedToolbarVisible, with RefreshToolbar run only when
        /// the toolbar becomes shown.
        /// </summary>
        private void SetToolbarVisible(bool isVisible)
        {
            isVisible &= !UpdatingSmartSearchMask;
            if (tbrMain.Visible == isVisible)
                return;

            tbrMain.Visible = isVisible;
            if (tbrMain.Visible)
            {
                RefreshToolbar();
                tbrMain.BringToFront();
            }
        }

        #endregion

        /// <summary>
        /// Ctrl plus left click toggles this box's selection. The equality test means Ctrl combined
        /// with another modifier does not count.
        /// </summary>
        private void SnapController_MouseDown(object eventSender, MouseEventArgs eventArgs)
        {
            if (eventArgs.Button == MouseButtons.Left
                && ModifierKeys == Keys.Control)
            {
                CSnapLayout.UpdateSnapLayoutBoxSelect(this, !this.Selected);
            }
        }

        /// <summary>
        /// The flag guards against re-entry while the handler runs. The box's screen rectangle is
        /// compared with the one stored last time to tell a resize from a move. The maximize block
        /// runs only when the box's maximized state differs from bWasMaximized.
        /// </summary>
        private void SnapController_TransformComplete(object sender, System.EventArgs e)
        {
            if (in_snapController_TransformComplete) return;
            in_snapController_TransformComplete = true;

            Rectangle currentRect = RectangleToScreen(ClientRectangle);
            bool bSizeChanged = currentRect.Size != lastRect_snapController_TransformComplete.Size;
            bool bLocationChanged = currentRect.Location != lastRect_snapController_TransformComplete.Location;
            lastRect_snapController_TransformComplete = currentRect;

            // Zoom is refreshed only on a real size change, so a pure move leaves the zoom ratio
            // untouched.
            CPlayback playback = OPlayback;
            // Zoom ratio is refreshed only when the size changed and the box holds a playback
            // (indexes start at 0).
            if (bSizeChanged
                && m_nPlaybackIndex >= 0
                && playback != null)
            {
                playback.RefreshZoomRatio(true);
            }

            if (CSnapLayout.IsMaximizedSnapVideoBox(this) != bWasMaximized_snapController_TransformComplete)
            {
                sldViewDegree.Focus();
                RunningPlaybacksManager.SuspendPlaybackFeeds(); // Suspend all playback stream while resizing to avoid any flickering

                // Leaving maximized: restores the live suspend state and sync flags saved on
                // entry, then reattaches the controls with the saved sync state and refreshes the
                // toolbar.
                if (bWasMaximized_snapController_TransformComplete)
                {
                    LocalServices.LiveProvider.SuspendAllLiveFeed(m_bLiveSuspendedBeforeMaximized); // force resume even when live preview is disabled in the user setting if is like that before entering full screen mode
                    
                    if (!this.IsInstantPlayback)
                    {
                        // Enable all sync modes
                        if (playback != null)
                        {
                            playback.Synchronizable = m_bWasSynchronizable;
                            playback.SynchronizedPlayback = m_bWasSynchronized;
                            Program.MainForm.StopAllButtons.DropDown.Items["StopUnsynced"].Available = true;
                            Program.MainForm.StopAllButtons.DropDown.Items["StopSynced"].Available = true;
                        }
                        AttachPlaybackControls(m_bWasSynchronized);
                        RefreshToolbar();
                    }
                }
                else
                {
                    // The current suspend state is read before forcing suspension, so the restore
                    // branch can hand back the value that applied before maximizing.
                    m_bLiveSuspendedBeforeMaximized = LocalServices.LiveProvider.SuspendAll;
                    LocalServices.LiveProvider.SuspendAllLiveFeed(true); // force suspend of live feed when going into full screen mode because of ratio changes
                    
                    if (!this.IsInstantPlayback)
                    {
                        // Disable all sync modes
                        if (playback != null)
                        {
                            // Each flag is saved into a field before being cleared, and the
                            // restore branch writes these fields back.
                            m_bWasSynchronizable = playback.Synchronizable;
                            playback.Synchronizable = false;
                            m_bWasSynchronized = playback.SynchronizedPlayback;
                            playback.SynchronizedPlayback = false;
                            Program.MainForm.StopAllButtons.DropDown.Items["StopUnsynced"].Available = false;
                            Program.MainForm.StopAllButtons.DropDown.Items["StopSynced"].Available = false;
                        }
                        // Detach
                        AttachPlaybackControls(false);
                        // Takes focus away from the box and moves the synced timeline row focus to
                        // this playback's index.
                        CSnapLayout.UpdateSnapLayoutBoxFocus(this, false);
                        CPlaybackTimeline.SetSyncedPlaybackTimelineRowFocus(m_nPlaybackIndex);
                    }
                }

                if (!this.IsInstantPlayback)
                {
                    // Force new frame load
                    if (playback != null)
                        playback.CurrentFrame = playback.CurrentFrame;
                }
                // Toggling instead of re-reading keeps the flag in step, because this block only
                // runs when the flag and the actual state differ.
                bWasMaximized_snapController_TransformComplete = !bWasMaximized_snapController_TransformComplete;

                // Audio
                UpdateAudio();
            }

            // The screen refresh runs after every transform, including those that changed neither
            // maximize state nor size.
            if (playback != null)
                playback.RefreshScreen(false);

            // Update advanced feature's form location
            if (bSizeChanged || bLocationChanged)
                PositionAdvancedFeatureForm();

            // The indicator pictures are redrawn last, after size and position have settled.
            picIndicatorLeft.Refresh();
            picIndicatorRight.Refresh();
            picIndicatorBottom.Refresh();
            in_snapController_TransformComplete = false;
        }

        /// <summary>
        /// Places the current advanced-feature form in screen coordinates. Smart search is centred
        /// on the box's bottom edge. VPOS and ShiftAnalysis sit left of tbrAdvanced with their
        /// bottom at the status host's top, and each companion form is stacked above its right
        /// edge. Zoom, AdjustImage and Audio align to their toolbar button's top, just left of it.
        /// Any other form is left where it is.
        /// </summary>
        private void PositionAdvancedFeatureForm()
        {
            #region [ Position and Size ]
            if (currentAdvancedFeatureForm != null)
            {
                if (currentAdvancedFeatureForm == SmartSearchForm)
                {
                    // For example, a 400-wide smart search form in a 1000-wide box gets client X
                    // 300 and a bottom flush with the box's bottom.
                    currentAdvancedFeatureForm.Location = base.PointToScreen
                        (new Point((base.Width - SmartSearchForm.Width) / 2, base.Height - SmartSearchForm.Height));
                }
                else if (currentAdvancedFeatureForm == VPOSForm)
                {
                    currentAdvancedFeatureForm.Location = base.PointToScreen(new Point(tbrAdvanced.Left - VPOSForm.Width, pnlStatusContainerHost.Top - VPOSForm.Height));

                    if (VPOSEventForm.Visible)
                        VPOSEventForm.Location = new Point(VPOSForm.Right - VPOSEventForm.Width, VPOSForm.Top - VPOSEventForm.Height);
                }
                else if (currentAdvancedFeatureForm == ShiftAnalysisForm)
                {
                    currentAdvancedFeatureForm.Location = base.PointToScreen(new Point(tbrAdvanced.Left - ShiftAnalysisForm.Width, pnlStatusContainerHost.Top - ShiftAnalysisForm.Height));

                    if (ShiftAnalysisTagForm.Visible)
                        ShiftAnalysisTagForm.Location = new Point(ShiftAnalysisForm.Right - ShiftAnalysisTagForm.Width, ShiftAnalysisForm.Top - ShiftAnalysisTagForm.Height);
                }
                else
                {
                    ToolStripItem toolBarButton = null;
                    if (currentAdvancedFeatureForm == ZoomForm)
                        toolBarButton = Zoom;
                    else if (currentAdvancedFeatureForm == AdjustImageForm)
                        toolBarButton = AdjustImage;
                    else if (currentAdvancedFeatureForm == AudioForm)
                        toolBarButton = Audio;

                    if (toolBarButton != null)
                    {
                        // The button's bounds are converted through tbrAdvanced, then shifted left
                        // by the form's width so the form's right edge meets the button.
                        Point formPos = tbrAdvanced.PointToScreen(toolBarButton.Bounds.Location);
                        formPos.X -= currentAdvancedFeatureForm.Width;
                        currentAdvancedFeatureForm.Location = formPos;
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// The checked state after the click decides the action: checking opens the feature named
        /// after the button, and unchecking closes the current one. The cast throws if the sender
        /// is not a ToolStripButton.
        /// </summary>
        private void TbrAdvanced_ButtonClick(object eventSender, EventArgs eventArgs)
        {
            // Advanced Features
            ToolStripItem button = (ToolStripItem)eventSender;
            if (((ToolStripButton)button).Checked)
            {
                EnableAdvancedFeature(button.Name);
            }
            else
            {
                DisableAdvancedFeature();
            }            
        }

        private void TbrMain_ButtonClick(object eventSender, EventArgs eventArgs)
        {
            bool refresh = false;

            ToolStripItem button = (ToolStripItem)eventSender;
            IPlaybackContainer plCont = (IPlaybackContainer)PlaybackContainer.PlaybackObject.UI;
            
            bool isLocal = false;

            if (plCont.Server.RemoteServer == "localhost" || plCont.Server.RemoteServer == "127.0.0.1")
            {
                isLocal = true;
            }
            else
            {
                System.Net.IPAddress[] localaddrs = System.Net.Dns.GetHostAddresses(System.Net.Dns.GetHostName());
                foreach (System.Net.IPAddress ip in localaddrs)
                {                    
                    if(ip.ToString() == plCont.Server.RemoteServer)
                    {
                        isLocal = true;
                        break;
                     }
                }
            }

            if (!isLocal && !(bool)ClientSettings.SettingsManager.GetSettingInstance<ClientSettings.StartupSettings>().UseClientAsMainInterface)
            {
                try
                {
                    if (!VIGILClient.VIGILCom.Helpers.NetworkHelper.IsConnected)
                    {
                        VigilMessageBox.Show(Languages.GetLanString("IDS_NO_NETWORK_CONNECTION"), Languages.GetLanString("IDS_WARNING"), MessageBoxButtons.OK, MessageBoxIcon.None);
                        return;
                    }
                }
                catch (System.Net.NetworkInformation.NetworkInformationException ex)
                {
                    // This one exception message, after trimming and lower-casing, is only logged
                    // and the click proceeds. Any other network error shows a warning and cancels
                    // the click.
                    if (ex.Message.Trim().ToLower().Equals("invalid access to memory location"))
                    {
                        _logger.InfoFormat("{0}" + Environment.NewLine + "{1}", ex.GetType(), ex.Message + Environment.NewLine + ex.StackTrace);
                    }
                    else
                    {
                        VigilMessageBox.Show(Languages.GetLanString("IDS_NETWORKERROR"), Languages.GetLanString("IDS_WARNING"), MessageBoxButtons.OK, MessageBoxIcon.None);
                        return;
                    }
                }
                catch
                {
                    VigilMessageBox.Show(Languages.GetLanString("IDS_NETWORKERROR"), Languages.GetLanString("IDS_WARNING"), MessageBoxButtons.OK, MessageBoxIcon.None);
                    return;
                }
            }            

            // Dispatch is by item Name. A name not listed here still reaches the final
            // RefreshToolbar.
            switch (button.Name)
            {
                case "Stream":
                    PlaybackContainer.PlaybackObject.UI.TbReducedResolution.Checked= !PlaybackContainer.PlaybackObject.UI.TbReducedResolution.Checked;
                    break;
                case "Record":
                    // BeginInvoke queues the toggle on the UI thread, so it runs after this
                    // handler and its toolbar refresh have finished.
                    BeginInvoke(new MethodInvoker(() => ChangeRecordingStatus(!LiveRecording)));
                    break;
                case "Export":
                    // Export is also queued, and refresh is set so the closing RefreshToolbar is
                    // skipped for this button.
                    BeginInvoke(new MethodInvoker(plCont.HandleExport));
                    refresh = true;
                    break;
                case "tbrMain_Print":
                    plCont.HandlePrint();
                    break;
                case "OSD":
                    PlaybackContainer.PlaybackObject.OSDVisible = !PlaybackContainer.PlaybackObject.OSDVisible;
                    break;
                case "FullScreen":
                    plCont.HandleFullScreen();
                    break;
                case "VideoTag":
                    plCont.HandleTag();
                    break;
                case "Analytics":
                    PlaybackContainer.PlaybackObject.AnalyticsSettings();
                    break;
                case "POS":
                    POSButtonClick();
                    break;
                case "DigitalPresets":
                    DigitalPresetsButtonClick();
                    break;
                case "Sync":
                    // When synchronizing, the PlaybackSettings value SyncButtonSetsTimestamp
                    // supplies the AsMaster flag.
                    if (PlaybackContainer.PlaybackObject.SynchronizedPlayback)
                        FrmSyncPopup_Unsynchronize(null, new EventArgs());
                    else
                        FrmSyncPopup_Synchronize(null, new SyncEventArgs { AsMaster = ((bool)ClientSettings.SettingsManager.GetSettingInstance<ClientSettings.PlaybackSettings>().SyncButtonSetsTimestamp) });
                    break;
                case "Thumbnails":
                    ViewThumbnails();
                    break;
                case "InstantExport":
                    DoInstantExport();
                    break;
                case "tbrMain_DiskCacheSwitch":
                    // Manual control is marked before switching. When IsDiskCacheEnabled is null
                    // the flag is still set, but neither switch runs.
                    IsUserManualControlDiskCache = true;
                    if (IsDiskCacheEnabled != null)
                        if (IsDiskCacheEnabled.Value)
                            DisableDiskCache();
                        else
                            EnableDiskCache();
                    break;
            }

            if (!refresh)
                RefreshToolbar();
        }

        /// <summary>
        /// Starting recording only goes ahead once ChooseRecordDestination returns true. It then
        /// streams MJP export to the FileName of every cached destination. Stopping needs no
        /// dialog.
        /// </summary>
        public void ChangeRecordingStatus(bool isRecording)
        {
            if (isRecording)
            {
                if (ChooseRecordDestination())
                {
                    LiveRecording = true;
                    Record.Image = App.Resources.Resources.record_enabled;
                    Record.ToolTipText = Languages.GetLanString("IDS_RECORD_ENABLED");
                    ((ATLCANNEDFEEDCLIENTLib.ICannedFeed)OPlayback.Player).StartExportMJP(
                        RunningPlaybacksManager.SelectedDestinationsCache.Select(
                        (c) => { return c.FileName; }).ToArray());
                }
            }
            else
            {
                LiveRecording = false;
                Record.Image = App.Resources.Resources.record_disabled;
                Record.ToolTipText = Languages.GetLanString("IDS_RECORD_DISABLED");
                ((ATLCANNEDFEEDCLIENTLib.ICannedFeed)OPlayback.Player).StopExportMJP();
            }
        }

        /// <summary>
        /// Opens the destination chooser for a single, non-audio MJP file. The cached destinations
        /// are passed by ref so the chooser can start from them and hand back its choice.
        /// </summary>
        private bool ChooseRecordDestination()
        {
            eExportType exportType = eExportType.eEXPORT_MJP;
            DialogResult dialogResult = DialogResult.None;
            List<CDestination> destinations = RunningPlaybacksManager.SelectedDestinationsCache;

            bool audioOnly = false;
            bool multipleFile = false;

            _destinationChooser.ForMultipleFiles = multipleFile;
            _destinationChooser.OtherDestinationAvailable = (bool)ClientSettings.SettingsManager.GetSettingInstance<ClientSettings.DestinationsSettings>().EnableOtherDestination;
            bool ok = _destinationChooser.ChooseDestinations(
                                exportType, ref destinations, ref dialogResult, audioOnly, "", false, false);

            if (ok)
            {
                // The cache is replaced as soon as the chooser returns true, even if the
                // restriction check below then rejects the choice.
                RunningPlaybacksManager.SelectedDestinationsCache = destinations;

                // Check export destination against restriction rules: unable to save to VIGIL Server installed folder
                bool leastOneDestinationmatched = false;
                foreach (CDestination savingDestination in RunningPlaybacksManager.SelectedDestinationsCache)
                {
                    if (VIGILClient.BusinessRules.ExportDestinationLimitations.ShallPreventExportingTo(savingDestination.FileName))
                    {
                        leastOneDestinationmatched = true;
                        break;
                    }
                }

                // A None dialog result turns off the restriction check. Only Yes combined with a
                // restricted destination shows the warning and returns false.
                if (dialogResult == DialogResult.None)
                {
                    leastOneDestinationmatched = false;
                }

                if (leastOneDestinationmatched && (dialogResult == DialogResult.Yes))
                {
                    VigilMessageBox.Show(Languages.GetLanString("IDS_MSG_VIGIL_SERVER_INSTALLED_ON_SYSTEM_DIR"), VIGILClient.QuickExport.ModuleCommonLocalization.MsgBoxTitle,
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
            }

            // Otherwise the chooser's own result decides, so a cancelled dialog returns false.
            return ok;
        }

        /// <summary>
        /// These thin wrappers let the sync popup's events and the Sync button share the same
        /// paths. The button passes a null sender.
        /// </summary>
        private void FrmSyncPopup_Synchronize(object sender, SyncEventArgs eventArgs)
        {
            Synchronize(eventArgs.AsMaster);
        }

        private void FrmSyncPopup_SynchronizeAll(object sender, SyncEventArgs eventArgs)
        {
            SynchronizeAll(eventArgs.AsMaster);
        }

        private void FrmSyncPopup_Unsynchronize(object sender, EventArgs eventArgs)
        {
            Unsynchronize();
        }
        private void FrmSyncPopup_UnsynchronizeAll(object sender, EventArgs eventArgs)
        {
            UnsynchronizeAll();
        }
    }
}
