/*
 * Handles the UI events of a snap-layout playback window. Toolbar clicks for markers, smart
 * search, VPOS and zoom are dispatched on the clicked item's Name and passed on to the playback
 * object, while timers drive the auto-hiding of header, toolbars and footer, the audio meter,
 * transient messages and post-seek work. Seeking works as a pair: OPlayback_SeekStart may switch
 * the player to reduced-resolution rapid-seek settings and sets Seeking, and HandleSeekEnd clears
 * Seeking and arms tmrRapidSeekEnd. The _shown flag set in the Shown handler gates the slider
 * tooltip, and formClosed, set in FormClosed, suppresses the close audit entry in FormClosing.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;
using BriraZo.NET;
using VIGILClient.VIGILCom;
using Microsoft.Win32;
using VIGILClient.Snaplayout;
using System.IO;
using System.Linq;
using VIGILClient.ClientSettings;
using VIGILClient.VPOS.UI;
using Vigil.Gui.Forms;
using VigilCommon = VIGILClient.VIGILCom.VigilCommon;

namespace VIGILClient.Playback
{
    public partial class frmSnapLayoutPlayback : FormVigilBase, IPlaybackUI
    {
        private void TbrMarkers_ButtonClick(object eventSender, EventArgs eventArgs)
        {
            // Takes focus away from the snap layout box before any marker action runs.
            CSnapLayout.UpdateSnapLayoutBoxFocus(this, false) ;
            ToolStripItem item = ((ToolStripItem)eventSender);
            switch (item.Name) {
                case "Start":
                    PlaybackContainer.PlaybackObject.ZoomTimeline = false;
                    // The slider index is one higher than the frame index, so one is subtracted;
                    // slider position 10 marks frame 9. Zoom is switched off first so the range
                    // start is set against the full timeline.
                    PlaybackContainer.PlaybackObject.StartRangeFrame = (int) this.sldPlayback.IndexValue - 1;
                    RefreshMarkersToolbar();
                    break;
                case "End":
                    PlaybackContainer.PlaybackObject.SetEndRange((int) this.sldPlayback.IndexValue - 1);
                    RefreshMarkersToolbar();
                    break;
                case "Clear":
                    PlaybackContainer.PlaybackObject.ClearRange();
                    // Once the range is cleared, no End, Clear or View action applies until a new
                    // Start marker is set.
                    End.Enabled = false;
                    Clear.Enabled = false;
                    View.Enabled = false;
                    break;
                case "View":
                    PlaybackContainer.PlaybackObject.Paused = true;
                    // View toggles between the zoomed range timeline and the full one, and pauses
                    // playback so the switch does not happen while frames advance.
                    PlaybackContainer.PlaybackObject.ZoomTimeline = !PlaybackContainer.PlaybackObject.ZoomTimeline;
                    RefreshMarkersToolbar();
                    break;
                case "AddToStitchedExports":
                    // Builds the stitched-export entry from this playback's camera, server and
                    // digital preset, with start and end times taken from the slider selection.
                    var createdParams = new VIGILCom.VigilCommon.CSearchParameters() {
                        DigitalPresetNo = OPlayback.DigitalPresetNo,
                        CameraNumber = OPlayback.CameraNumber,
                        Server = OPlayback.Server
                    };
                    if (OPlayback.IsDigitalPreset == true) {
                        VIGILCom.VigilCommon.CDigitalPTZ digitalPTZ = OPlayback.Server.GetDigitalPTZPreset(OPlayback.CameraNumber, OPlayback.DigitalPresetNo);
                        // A missing preset yields empty name and source info, so the entry is
                        // still added.
                        createdParams.DigitalPresetName = (digitalPTZ is not null) ? digitalPTZ.Description : string.Empty ;
                        createdParams.DigitalPresetSourceInfo = (digitalPTZ is not null)  ? digitalPTZ.SourceInfo: string.Empty;
                    }
                    createdParams.CameraName = createdParams.Server.GetCameraName(createdParams.CameraNumber);
                    // The selection bounds are one-based slider positions; subtracting one gives
                    // the frame whose timestamp is looked up.
                    createdParams.RequestedStartTime = OPlayback.Player.get_TimestampByFrame((int)this.sldPlayback.SelectionStart-1);
                    createdParams.RequestedEndTime = OPlayback.Player.get_TimestampByFrame((int)this.sldPlayback.SelectionEnd-1);

                    LocalServices.StitchedPlaybacks.AddToExportsList(createdParams);
                    break;
            }

            // Runs after every button, so Add to stitched exports is enabled only while the marked
            // range holds at least one frame.
            AddToStitchedExports.Enabled = (PlaybackContainer.PlaybackObject.RangeFramesCount > 0);
        }

        #region " SmartSearch Events "

        private void SmartSearch_ButtonClick(object eventSender, EventArgs eventArgs)
        {
            ToolStripItem item = ((ToolStripItem)eventSender);
            // Read once here; the Reset branch reads it again after SmartSearchClearAll.
            IPlaybackContainer playbackContainer = (IPlaybackContainer)PlaybackContainer.PlaybackObject.UI;
            switch (item.Name) {
                case "ShowMask":
                    playbackContainer.ToggleShowMask(((ToolStripButton)item).Checked);
                    break;
                case "Search":
                    // The flag stops a second Search click from starting another search while one
                    // is still flagged as running.
                    if (!_isSmartSearchRunning) {
                        _isSmartSearchRunning = true;
                        playbackContainer.ExecuteSmartSearch();
                        ResetThumbnailBrowser();
                        // After a search the mask overlay is hidden, and the button is unchecked
                        // so it matches.
                        playbackContainer.ToggleShowMask(false);
                        SmartSearchForm.ShowMaskButton.Checked = false;
                        _isSmartSearchRunning = false;
                    }
                    break;
                case "Reset":
                    PlaybackContainer.PlaybackObject.SmartSearchClearAll();
                    playbackContainer = (IPlaybackContainer)PlaybackContainer.PlaybackObject.UI;
                    playbackContainer.ResetSmartSearch();
                    break;
            }
        }
        #endregion

        private void TbrVPOS_ButtonClick(object eventSender, EventArgs eventArgs)
        {
            switch (((ToolStripItem)eventSender).Name) {
                case "VPOSSendEmail":
                    PlaybackContainer.PlaybackObject.VPOSUI.ShowSendEmail();
                    break;
                case "VPOSPrint":
                    PlaybackContainer.PlaybackObject.Paused = true;
                    PlaybackContainer.PlaybackObject.VPOSUI.ShowPrint();
                    break;
                case "Receipt":
                    POSButtonClick();
                    break;
                case "Event":
                    // The event form is opened and positioned only when hidden, so it sits just
                    // above the VPOS form with the two right edges aligned.
                    if (!VPOSEventForm.Visible) {
                        VPOSEventForm.SubCaption = this.Text;
                        VPOSEventForm.Show(this);
                        VPOSEventForm.BringToFront();
                        VPOSEventForm.Location = new System.Drawing.Point(VPOSForm.Right - VPOSEventForm.Width , VPOSForm.Top - VPOSEventForm.Height);
                    }
                    break;
            }
        }

        private void TbrVPOSEvent_ButtonClick(object eventSender, EventArgs eventArgs)
        {
            switch (((ToolStripItem)eventSender).Name) {
                case "Acknowledge":
                    PlaybackContainer.PlaybackObject.VPOSUI.AcknowledgeEvent();
                    break;
            }
            // Called after any button so the Acknowledge state reflects the new event state.
            UpdateVPOSEventToolbar();
        }

        #region " LiveView Events "

        private void Zoom_ButtonClick(object eventSender, EventArgs eventArgs)
        {
            switch (((ToolStripItemClickedEventArgs)eventArgs).ClickedItem.Name) {
                case "ZoomIn":
                    this.mskScreen.QuickZoom(true);
                    // Redraws the screen at once so the new zoom level shows without waiting for
                    // the next frame.
                    this.mskScreen.Refresh(false);
                    break;
                case "ZoomOut":
                    this.mskScreen.QuickZoom(false);
                    this.mskScreen.Refresh(false);
                    break;
            }
        }
        #endregion

        private void TmrAudioVolume_Tick(Object eventSender, EventArgs eventArgs)
        {
            // Clamps the player's output volume into the progress bar's range, because assigning a
            // ProgressBar Value outside Minimum..Maximum throws; with range 0..100, a volume of
            // 130 shows as 100.
            AudioForm.VolumeProgressBar.Value = Math.Min(AudioForm.VolumeProgressBar.Maximum, Math.Max(AudioForm.VolumeProgressBar.Minimum, PlaybackContainer.PlaybackObject.AudioOutputVolume));
        }

        private void TxtVPOSAlarmNotes_TextChanged(System.Object eventSender, System.EventArgs eventArgs)
        {
            UpdateVPOSEventToolbar();
        }

        private void UpdateVPOSEventToolbar()
        {
            if (OPlayback != null) {
                VPOSEventForm.AcknowledgeButton.Enabled = OPlayback.VPOSUI.AcknowledgeEventEnabled();
            }
        }

        #region " SmartSearch "

        private void SldSensitivity_Change(System.Object sender, System.EventArgs eventArgs)
        {
            // Reuses the Scroll handler to refresh the tooltip text, then stores the new value as
            // the search sensitivity.
            SldSensitivity_Scroll(this.SmartSearchForm.SensitivitySlider, new EventArgs());
            this.OPlayback.SmartSearchSensitivity = SmartSearchForm.SensitivitySlider.Value;
        }

        private void SldSensitivity_Scroll(System.Object sender, System.EventArgs eventArgs)
        {
            string strTip;

            // Bands: above 45 very high, 36-45 high, 26-35 medium, 16-25 low, 15 or below very
            // low; a value of 30 shows Medium.
            if (SmartSearchForm.SensitivitySlider.Value > 45) {
                strTip = Vigil.Localization.Languages.GetLanString("IDS_VERYHIGH");
            }
            else if (SmartSearchForm.SensitivitySlider.Value > 35) {
                strTip = Vigil.Localization.Languages.GetLanString("IDS_HIGH");
            }
            else if (SmartSearchForm.SensitivitySlider.Value > 25) {
                strTip = Vigil.Localization.Languages.GetLanString("IDS_MEDIUM");
            }
            else if (SmartSearchForm.SensitivitySlider.Value > 15) {
                strTip = Vigil.Localization.Languages.GetLanString("IDS_LOW");
            }
            else {
                strTip = Vigil.Localization.Languages.GetLanString("IDS_VERYLOW");
            }
            this.ToolTipMain.SetToolTip(this.SmartSearchForm.SensitivitySlider, strTip);
        }
        #endregion

        #region " Common Events "

        private void FrmSnapLayoutPlayback_SizeChanged(object sender, EventArgs e)
        {
            // Every docked element depends on the form size, so all of them are laid out again,
            // followed by the compact-mode check.
            RefreshToolbar();
            RefreshAdvancedToolbar();
            RefreshDockedUI();
            RefreshIndicators();
            CheckCompactMode();
            // The title is set only once the controller has a window handle.
            if (this.snapController.IsHandleCreated) {
                this.snapController.Title = this.Text;
            }
        }
        #endregion

        #region " Timeout Event "

        private void RefreshIndicators()
        {
            // center to left, right

            picIndicatorLeft.Top = picIndicatorRight.Top = (pnlScreenContainer.Height - picIndicatorLeft.Height)/2;
            LayoutpicIndicatorBottom();
        }

        private void LayoutpicIndicatorBottom()
        {

            var left = (Width - picIndicatorBottom.Width)/2;
            // The bottom indicator is centred horizontally and sits above the status panel if
            // visible, otherwise above the cache progress bar if visible, otherwise at the form's
            // bottom edge.
            var top = Height - picIndicatorBottom.Height - (pnlStatusContainer.Visible ? pnlStatusContainer.Height : pbCacheStatus.Visible ? pbCacheStatus.Height : 0);

            picIndicatorBottom.Location = new System.Drawing.Point(left, top);
        }

        private void OPlayback_SeekStart(object sender, EventArgs e)
        {
            // Rapid-seek setup runs only on the first SeekStart of a seek, not on repeats while
            // Seeking is already true.
            if ((this.OPlayback.Seeking == false)) {
                // Rapid seek is dropped once the disk cache is complete, and because of the AND it
                // stays off for later seeks.
                this.m_bRapidSeekEnabled = this.m_bRapidSeekEnabled && (this.IsDiskCacheComplete == false);
                if (this.m_bRapidSeekEnabled)
                {
                    try
                    {
                        // A running end timer means the previous rapid seek has just ended and its
                        // reduced settings are still active; stopping the timer keeps them, and
                        // the saved original settings are left untouched.
                        if (this.tmrRapidSeekEnd.Enabled)
                        {
                            this.tmrRapidSeekEnd.Enabled = false;
                        }
                        else
                        {
                            var player = this.OPlayback.Player;
                            // Saves the player's current stream state, resolution and quality
                            // before the settings are overwritten with the rapid-seek ones.
                            m_lastRapidStreamState = player.ReducedResolution;
                            this.m_lastRapidStreamResolution = player.RapidStreamResolution;
                            this.m_lastRapidStreamQuality = player.RapidStreamQuality;
                            var playbackSettings = SettingsManager.GetSettingInstance<PlaybackSettings>();
                            player.SetReducedResolutionParameters(true, (ATLCANNEDFEEDCLIENTLib.EnumReducedResolution) playbackSettings.RapidSeekResolution,
                                (ATLCANNEDFEEDCLIENTLib.EnumReducedResolutionQuality) playbackSettings.RapidSeekQuality, player.RapidStreamMPEG);
                        }
                    }
                    catch (Exception exception)
                    {
                        // A failure while switching resolution is only written to the console, and
                        // the seek still goes ahead.
                        Console.WriteLine(exception);
                    }
                }
            }
            this.OPlayback.Seeking = true;
            this.tmrCheckSeek.Enabled = true;
            ShowSeekingStatus(Vigil.Localization.Languages.GetLanString("IDS_SEEKING"));
            // The Stream button stays disabled for the whole seek; HandleSeekEnd enables it again.
            Stream.Enabled = false;
            RefreshToolbar();
        }

        private void OPlayback_SeekEnd(object sender, EventArgs e)
        {
            HandleSeekEnd();
        }

        private void HandleSeekEnd()
        {
            // A rapid seek ends by arming tmrRapidSeekEnd instead of restoring settings
            // immediately, so a new seek that starts before it fires reuses the reduced settings.
            if (this.OPlayback.Seeking && this.m_bRapidSeekEnabled)
            {
                this.tmrRapidSeekEnd.Enabled = true;
            }

            this.tmrCheckSeek.Enabled = false;
            this.OPlayback.Seeking = false;
            HideSeekingStatus();
            // Stream is enabled only while the rapid-seek end timer is idle, and the toolbar is
            // redrawn only when that state actually changes.
            if (this.Stream.Enabled != (tmrRapidSeekEnd.Enabled == false))
            {
                this.Stream.Enabled = (this.tmrRapidSeekEnd.Enabled == false);
                RefreshToolbar();
            }
        }
        #endregion

        protected override void WndProc(ref Message m)
        {
            // The base handler runs first, and the wheel handling below runs in addition to it.
            base.WndProc(ref m);
            // 522 is the Windows WM_MOUSEWHEEL message.
            const int WM_MOUSEWHEEL = 522;
            if (m.Msg == WM_MOUSEWHEEL)
            {
                Rectangle screenRectangle = VigilCommon.CGlobals.GetControlRect(this.mskScreen);
                if (screenRectangle.Contains(Cursor.Position.X, Cursor.Position.Y))
                {
                    // LParam holds the cursor's screen position, x in the low 16 bits and y in the
                    // high 16 bits, read as signed shorts so negative coordinates on other
                    // monitors survive.
                    short x = (short)((int)m.LParam.ToInt64() & 0xffff);
                    short y = (short)((int)m.LParam.ToInt64() >> 16);
                    var hWin = Vigil.PInvoke.Win32.WindowFromPoint(new Point(x, y));
                    // Forwards the wheel only when the window under the cursor is a different
                    // window from the one that received the message.
                    if (((hWin != IntPtr.Zero) && (hWin != m.HWnd)))
                    {
                        // The wheel always moves the view-degree slider, and also acts on the
                        // player when a dewarp mode is on.
                        Vigil.PInvoke.Win32.SendMessage(this.sldViewDegree.Handle, (uint)m.Msg, m.WParam, m.LParam);
                        if (OPlayback.Player is not null && OPlayback.DewarpRPL) {
                            int viewIndex = 1;
                            // In quad view the wheel acts on the view chosen on screen, using the
                            // four-view or three-view index depending on TrueQuad; otherwise view
                            // 1 is used.
                            if (OPlayback.PanaViewType == (int)ViewType.eQuad)
                            {
                                viewIndex = OPlayback.TrueQuad ? this.mskScreen.ViewIndex1234 : this.mskScreen.ViewIndex234;
                            }
                            // The high word of WParam is the wheel delta, usually 120 per notch;
                            // it is negated, so a notch of +120 gives a relative value of -120.
                            OPlayback.Player.SetRelativePosition(0, 0, ((int)m.WParam.ToInt64() >> 16) * -1, viewIndex);
                        }
                        else if (OPlayback.Player is not null && OPlayback.DewarpPelco) {
                            // For Pelco dewarp the signed delta is passed as the zoom at the
                            // current screen point; one notch toward the user reads as 0xFF88,
                            // which is -120.
                            short zoom = (short)((int)m.WParam.ToInt64() >> 16 & 0xffff);
                            OPlayback.Player.SetDewarpPelcoPTZZoom(mskScreen.CurrX, mskScreen.CurrY, zoom);
                        }
                    }
                }
            }
        }

        private void TbFastForwardsPlay_MouseDownEvent(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (e.RightButton == System.Windows.Input.MouseButtonState.Pressed)
            {
                // A right press makes this playback the active one, so what the right click does
                // next applies to it.
                RunningPlaybacksManager.CurrentActivePlaybackIndex = this.m_nPlaybackIndex;
            }
        }

        private void TbFastBackwardsPlay_MouseDownEvent(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (e.RightButton == System.Windows.Input.MouseButtonState.Pressed)
            {
                RunningPlaybacksManager.CurrentActivePlaybackIndex = this.m_nPlaybackIndex;
            }
        }

        private void Sync_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // A new popup is built on each right click, its menu is filled for this playback's
                // index, and the synchronize and unsynchronize events are wired to this form.
                ContextMenuStripSyncPopup popup = new ContextMenuStripSyncPopup();
                popup.UpdateMenu(this.m_nPlaybackIndex);
                popup.Synchronize += FrmSyncPopup_Synchronize;
                popup.SynchronizeAll += FrmSyncPopup_SynchronizeAll;
                popup.Unsynchronize += FrmSyncPopup_Unsynchronize;
                popup.UnsynchronizeAll += FrmSyncPopup_UnsynchronizeAll;
                popup.Show(Cursor.Position);
            }
        }


        private void TbrPlayback_MouseEnter(object sender, EventArgs e)
        {
            // Focusing on hover lets the toolbar take clicks and keys without an extra click
            // first.
            tbrPlayback.Focus();
        }

        private void TbrPlayback_ItemClicked(object sender, EventArgs e)
        {
            ToolStripItem tool = (ToolStripItem)sender;
            // This only matters for synchronized playbacks; in that case First and Last frame
            // focus this playback's timeline row and every other button selects a non-stale
            // playback.
            if (PlaybackContainer.PlaybackObject.SynchronizedPlayback)
            {
                switch (tool.Name)
                {
                    case "FirstFrame":
                    case "LastFrame":
                        CPlaybackTimeline.SetSyncedPlaybackTimelineRowFocus(this.m_nPlaybackIndex);
                        break;
                    default:
                        CPlaybackTimeline.SelectNonStalePlayback();
                        break;
                }
            }
        }

        private void TmrMessage_Tick(object sender, EventArgs e)
        {
            // One-shot: hides the message and stops the timer that ShowMessage started.
            tmrMessage.Enabled = false;
            lblMessage.Visible = false;
        }

        private void DoInstantExport()
        {
            // Nothing is exported and no message is shown when there is no destination.
            if (!VIGILClient.Export.InstantExportHelper.DestinationsAvailable())
            {
                return;
            }

            string filename = VIGILClient.VIGILCom.Helpers.FilenameHelper.GenerateDefaultStillshotFilename(PlaybackContainer.PlaybackObject) + ".jpg";
            bool result = false;
            foreach (var destination in VIGILClient.Export.InstantExportHelper.GetDestinations())
            {
                var hidden = Path.Combine(destination.Path, filename);
                // The |= always runs the export for every destination and counts the shot as saved
                // if any one of them succeeds; the error box appears only when all of them fail.
                result |= PlaybackContainer.PlaybackObject.Player.ExportJPG(hidden, 85, true, false, false);
            }

            if (result)
            {
                ShowMessage(Vigil.Localization.Languages.GetLanString("IDS_STILL_SHOT_SAVED"));
            }
            else
            {
                Vigil.Gui.VigilMessageBox.Show(Vigil.Localization.Languages.GetLanString("IDS_FAILED_EXPORT_DESTINATIONS"), Vigil.Localization.Languages.GetLanString("IDS_EXPORT_FAILED_CAPTION"),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void ShowMessage(string message)
        {
            // Stopping the timer before starting it again restarts the countdown, so a new message
            // gets its full display time.
            tmrMessage.Enabled = false;
            lblMessage.Text = message;
            lblMessage.Visible = true;
            tmrMessage.Enabled = true;
        }

        #region " Synchronization Context menu operations "
        public void Synchronize(bool bUpdateToThisTime = false)
        {
            UpdateSynchronized(true);

            if (bUpdateToThisTime)
            {
                EnableFocus();
                // Assigns the current frame to itself so the setter runs again at the present
                // position.
                PlaybackContainer.PlaybackObject.CurrentFrame = PlaybackContainer.PlaybackObject.CurrentFrame;
            }
            else
            {
                // Without an update to this time, the shared timeline resynchronizes the playbacks
                // instead.
                LocalServices.PlaybackTimeline.Resynchronize();
            }
        }

        public void SynchronizeAll(bool bUpdateToThisTime = false)
        {
            // Passes this playback's index as the time reference when updating to this time, or -1
            // when none is given.
            RunningPlaybacksManager.TogglePlaybackSynchonization(true, bUpdateToThisTime ? this.m_nPlaybackIndex : -1);
        }

        public void Unsynchronize()
        {
            UpdateSynchronized(false);
        }

        public void UnsynchronizeAll()
        {
            RunningPlaybacksManager.TogglePlaybackSynchonization(false);
        }

        #endregion

        #region " OSD Button Event "

        private void OSD_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // A right click opens the OSD feature for this window; a left click is left to the
                // button itself.
                PlaybackContainer.PlaybackObject.OSDFeatureForSnaplayoutPlayback(this);
            }
        }
        #endregion

        #region " SliderChanged "

        private void SldPlayback_ValueChanged(object sender, EventArgs e)
        {
            // Skips repeat values and any change before the form has been shown, such as changes
            // made during setup.
            if ((int)sldPlayback.IndexValue == this.m_nLastSliderValue || !_shown)
            {
                return;
            }
            this.m_nLastSliderValue = (int)this.sldPlayback.IndexValue;

            // The frame tooltip appears only while the player is stopped and the mouse is over the
            // slider.
            if ((OPlayback.Player != null) && (OPlayback.Player.PlayMode == ATLCANNEDFEEDCLIENTLib.ePlayMode.eStop)
                && sldPlayback.IsMouseOver)
            {
                // The tooltip sits at the cursor's x relative to the hosted trackbar, shifted 10
                // px left and 25 px above it, and stays for 1000 ms.
                ToolTipMain.Show(((int)sldPlayback.IndexValue).ToString(), hostTrackbar,
                    MousePosition.X - hostTrackbar.PointToScreen(Point.Empty).X - 10, -25, 1000);
            }
        }
        #endregion

        #region " ToolBar Visibility "

        
        private void TbrMain_Paint(object sender, PaintEventArgs e)
        {
            if (OPlayback != null) {
                // Runs on each paint, so the Analytics and OSD buttons follow the player's current
                // metadata without a separate refresh.
                Analytics.Available = OPlayback.Player is not null && OPlayback.Player.VAHasMeta;
                OSD.Available = this.OPlayback.HasOSDData();
            }
        }

        private void PicIndicatorLeft_MouseHover(object sender, EventArgs e)
        {
            if (autoHideSideControls)
            {
                // In right-to-left layout the toolbars are mirrored, so the left indicator reveals
                // the advanced toolbar and the right one reveals the main toolbar.
                if (Vigil.Gui.RightToLeftProvider.IsRightToLeft) {
                    SetAdvancedToolbarVisible(true);
                } else {
                    SetToolbarVisible(true);
                }
            }
        }

        private void PicIndicatorBottom_MouseHover(object sender, EventArgs e)
        {
            if (autoHideFooter)
            {
                SetStatusBarVisible(true);
            }
        }

        private void PicIndicatorRight_MouseHover(object sender, EventArgs e)
        {
            if (autoHideSideControls)
            {
                if (Vigil.Gui.RightToLeftProvider.IsRightToLeft) {
                    SetToolbarVisible(true);
                } else {
                    SetAdvancedToolbarVisible(true);
                }
            }
        }

        private void TbrMain_MouseLeave(object sender, EventArgs e)
        {
            if (autoHideSideControls)
            {
                SetToolbarVisible(false);
            }
        }

        private void TbrAdvanced_MouseLeave(object sender, EventArgs e)
        {
            if (autoHideSideControls)
            {
                SetAdvancedToolbarVisible(false);
            }
        }

        #endregion

        #region Serialization

        private void LblMessage_VisibleChanged(object sender, EventArgs e)
        {
            if (lblMessage.Visible)
            {
                // Centres the message over the form each time it becomes visible.
                lblMessage.Left = (Width - lblMessage.Width) / 2;
                lblMessage.Top = (Height - lblMessage.Height) / 2;
            }
        }
        #endregion

        #region " Closing Call "

        private void FrmSnapLayoutPlayback_FormClosing(object sender, FormClosingEventArgs e)
        {
            // When the MDI parent is closing, this window cancels its own close and stays open.
            if (e.CloseReason == CloseReason.MdiFormClosing) {
                e.Cancel = true;
            }
            else {
                // Hides the window first, then saves VPOS and shift-analysis data; the close is
                // audited only if FormClosed has not yet run.
                this.Hide();
                IsClosing = true;
                if (IsVPOSPlayback) {
                    PlaybackContainer.PlaybackObject.VPOSUI.SaveEvent();
                }
                if (IsShiftAnalysis) {
                    this.ShiftAnalysisTagForm.SaveInfo();
                }
                if (formClosed == false)
                {
                    this.ServerAuditLogOpenClosePlayback(false); // open : true , close : false
                }
            }
        }
        #endregion

        #region " Activated Event "

        private void FrmSnapLayoutPlayback_Activated(object sender, EventArgs e)
        {
            // Activation only starts a timer, so the OSD work happens in a later tick instead of
            // inside the Activated event.
            tmrActivated.Enabled = true;
        }

        private void TmrActivated_Tick(object sender, EventArgs e)
        {
            // Disabled at once so each activation runs this tick only once.
            this.tmrActivated.Enabled = false;
            if (PlaybackContainer.PlaybackObject != null)
            {
                // A digital preset may feed the OSD only when OverridePOSRegister is zero or more;
                // a value of -1 blocks it.
                var tmpOverrideCanFeedOSD = PlaybackContainer.PlaybackObject.IsDigitalPreset && !(PlaybackContainer.PlaybackObject.OverridePOSRegister < 0);
                if (PlaybackContainer.PlaybackObject.OSDVisible == true)
                {
                    // POS data is shown for any ordinary camera, and for a digital preset only
                    // with a valid override register.
                    if (tmpOverrideCanFeedOSD == true || PlaybackContainer.PlaybackObject.IsDigitalPreset == false)
                    {
                        PlaybackContainer.PlaybackObject.DisplayPOSData();
                    }
                }
            }

        }

        private void FrmSnapLayoutPlayback_Shown(object sender, EventArgs e)
        {
            // Setting _shown lets SldPlayback_ValueChanged begin showing tooltips.
            this._shown = true;
            this.mskScreen.Draw();
            if (AutoDisplayANPRDataForm) {
                ShowAnpr();
            }
            if (AutoDisplayObjectDataForm) {
                ShowObjectAnalytics();
            }
        }

        #endregion

        #region " Form Closed "

        private void FrmSnapLayoutPlayback_FormClosed(object sender, FormClosedEventArgs e)
        {
            VIGILClient.Scrub.ScrubDownloader.RemoveCamera(PlaybackContainer.PlaybackObject.Server , PlaybackContainer.PlaybackObject.CameraNumber);
            // Set early so FormClosing does not write a second close audit entry afterwards.
            this.formClosed = true;
            // Detaches the form from the MDI parent and stops following the main window's moves.
            this.MdiParent = null;
            Program.MainForm.Move -= this.MainForm_Move;

            DisableAdvancedFeature();

            this.SmartSearchForm.Close();

            this.ZoomForm.Close();
            this.AdjustImageForm.Close();
            this.AudioForm.Close();
            this.VPOSForm.Close();
            this.VPOSEventForm.Close();
            this.ShiftAnalysisForm.Close();
            this.ShiftAnalysisTagForm.Close();
            // These three forms may never have been created, so they are closed only when present.
            GarbeniaDataForm?.Close();
            anprForm?.Close();
            objectAnalyticsForm?.Close();

            tmrAudioVolume.Enabled = false;

            var tempIndex = PlaybackContainer.PlaybackObject.ArrayIndex;
            // A negative ArrayIndex means the playback is not registered, so there is no snap box
            // or running playback to remove.
            if (tempIndex > -1)
            {
                CSnapLayout.RemoveSnapLayoutBox(CSnapLayout.FindSnapLayoutBoxByPlaybackIndex(tempIndex));
                RunningPlaybacksManager.UnloadPlaybackObjects(tempIndex);
            }

            // Saves a pending VPOS event only when a handler with a VPOS context exists and saving
            // is enabled.
            if (_vposUIHandler is not null && _vposUIHandler.VPOSContext is not null && _vposUIHandler.SaveEventEnabled()) {
                _vposUIHandler.SaveEvent();
            }

            VigilCommon.CGlobals.ManageLiveAudio(true);
            // Disable the resizing....since the form might not exist at this time
            Resizing = true;
            // Tells the main window's sites to skip the next bring-into-view event.
            Program.MainForm.Sites.IgnoreNextBringItemIntoViewEvent = true;
        }

        #endregion

        #region " Mouse Check Tick "

        private void TmrMouseCheck_Tick(object sender, EventArgs e)
        {
            // Stops the timer for good once the form is disposing, because the checks below read
            // its controls.
            if (this.Disposing || this.IsDisposed)
            {
                this.tmrMouseCheck.Enabled = false;
                return;
            }

            if (AutoHideHeader)
            {
                // The header stays visible while the window is selected or the cursor is over the
                // snap controller.
                SetHeaderVisible(Selected || VigilCommon.CGlobals.GetControlRect(snapController).Contains(Cursor.Position));
            }
            if (AutoHideSideControls)
            {
                SetToolbarVisible(VigilCommon.CGlobals.GetControlRect(tbrMain).Contains(Cursor.Position));
                SetAdvancedToolbarVisible(VigilCommon.CGlobals.GetControlRect(tbrAdvanced).Contains(Cursor.Position));
            }
            if (AutoHideFooter)
            {
                var rect = VigilCommon.CGlobals.GetControlRect(this);
                var mousePosition = Cursor.Position;
                // The footer shows only when the cursor is inside the form and within the bottom
                // strip as tall as the status panel; with a 30 px panel that is the last 30 px.
                SetStatusBarVisible(rect.Contains(mousePosition) && mousePosition.Y >= rect.Bottom - pnlStatusContainer.Height);
            }
        }
        #endregion
    }
}
