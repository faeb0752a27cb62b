using BriraZo;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using VIGILClient.ClientSettings;
using VIGILClient.Snaplayout;
using VIGILClient.VIGILCom.VigilCommon;
using VIGILClient.VPOS.UI;
using VIGILClient.WndStatusSerializer;
using Vigil.Gui;
using Vigil.Gui.Forms;
using Vigil.Localization;

namespace VIGILClient.Playback
{
    public partial class frmSnapLayoutPlayback
    {
        #region ScaleControl

        /// <summary>
        /// Scales the toolbars, the throttle hosts, the frame-step buttons and the status icons by
        /// the DPI factor after the base form scaling has run.
        /// </summary>
        protected override void PerformCustomScaling(SizeF fontFactor, SizeF dpiFactor)
        {
            base.PerformCustomScaling(fontFactor, dpiFactor);

            // This is computed once, before the loop, from tbrMain's current size. tbrMain is also
            // in the array, so reading it inside the loop would give later toolbars an
            // already-scaled base. Example: 16x16 at a 1.5 factor gives 24x24 for all four
            // toolbars.
            Size imagesize = new Size((int)(tbrMain.ImageScalingSize.Width * dpiFactor.Width), (int)(tbrMain.ImageScalingSize.Height * dpiFactor.Height));

            ToolStrip[] toolbarss = [tbrPlayback, tbrMarkers, tbrMain, tbrAdvanced];

            foreach (ToolStrip item in toolbarss)
            {
                item.ImageScalingSize = imagesize;
                // The image size is set before Scale, so each toolbar is laid out with its final
                // icon size.
                item.Scale(dpiFactor);
            }

            // This runs after tbrPlayback has been scaled, so the throttle hosts take the height
            // of the already-scaled Play button and line up with it.
            hostFB.Height = hostFF.Height = Play.Height;
            // Only the width is scaled by the factor. The height comes from Play.
            hostFB.Width = hostFF.Width = (int)(hostFB.Width * dpiFactor.Width);

            cmdPrevFrame.Scale(dpiFactor);
            cmdNextFrame.Scale(dpiFactor);

            picIcon.Scale(dpiFactor);
            picDiskCacheStatus.Scale(dpiFactor);
        }

        #endregion

        #region ThorttledButton

        /// <summary>
        /// Initialize the throttle button's RTL.
        /// </summary>
        private void InitializeThrottleButton()
        {
            // The backward throttle is mirrored and its direction reversed, so dragging away from
            // centre speeds it up the same way as the forward throttle.
            tbFastBackwardsPlay.RTL = true;
            tbFastBackwardsPlay.ReverseThrottleDirection = true;

            tbFastBackwardsPlay.MouseDown += new EventHandler<System.Windows.Input.MouseButtonEventArgs>(TbFastBackwardsPlay_MouseDownEvent);
            tbFastForwardsPlay.MouseDown += new EventHandler<System.Windows.Input.MouseButtonEventArgs>(TbFastForwardsPlay_MouseDownEvent);

            // In right-to-left layouts the image directions are swapped again so the arrows still
            // point the way the footage moves.
            if (RightToLeftProvider.IsRightToLeft)
            {
                tbFastBackwardsPlay.AdjustImageDirection(false);
                tbFastForwardsPlay.AdjustImageDirection(true);
            }
        }

        #endregion

        #region VPOS Events

        /// <summary>
        /// Update the playback buttons based on the playback's stale status changes.
        /// </summary>
        private void OPlayback_StaleStatusChanged(object sender, EventArgs e)
        {
            RefreshToolbar();
        }
        #endregion

        #region Language handling

        protected override void LoadResourceStrings()
        {
            //form controls
            //toolbar buttons
            Record.ToolTipText = Languages.GetLanString("IDS_RECORD_DISABLED", false);
            this.Export.ToolTipText = Languages.GetLanString("IDS_SAVE_STILL_IMAGE_OR_MOTION_VIDEO", false);
            InstantExport.ToolTipText = Languages.GetLanString("IDS_SAVE_STILL_SHOT_LAST_DEST", false);

            tbrMain_Print.ToolTipText = Languages.GetLanString("IDS_PRINT_STILL_IMAGE", false);
            OSD.ToolTipText = Languages.GetLanString("IDS_OSD", false);
            FullScreen.ToolTipText = Languages.GetLanString("IDS_PLAYINFULLSCREENTIP", false);
            VideoTag.ToolTipText = Languages.GetLanString("IDS_TAG_FOOTAGE", false);
            this.Analytics.ToolTipText = Languages.GetLanString("IDS_ANALYTICS", false);
            this.POS.ToolTipText = Languages.GetLanString("IDS_SHOW_RECEIPT", false);
            DigitalPresets.ToolTipText = Languages.GetLanString("IDS_DIGITAL_PRESET", false);
            Thumbnails.ToolTipText = Languages.GetLanString("IDS_VIEW_THUMBNAILS", false);
            DoorEvents.ToolTipText = Languages.GetLanString("IDS_GARBENIA_DOOR_EVENTS", false);
            ObjectAnalytics.ToolTipText = Languages.GetLanString("IDS_OBJECT_ANALYTICS", false);

            if ((bool)SettingsManager.GetSettingInstance<PlaybackSettings>().UserSpecifiedAddFootageMinutes)
            {
                AddFootageStart.ToolTipText = Languages.GetLanString("IDS_ADD_MORE_PREVIOUS_FOOTAGE", false);
            }
            else
            {
                AddFootageStart.ToolTipText = Languages.GetLanString("IDS_ADD_PREV_MINS", false).Replace("[XXX]", SettingsManager.GetSettingInstance<PlaybackSettings>().AddFootageMinutes.ToString());
            }

            FirstFrame.ToolTipText = Languages.GetLanString("IDS_REWINDTOBEGIN", false);
            ReverseFast.ToolTipText = Languages.GetLanString("IDS_FAST_REWIND", false);
            Reverse.ToolTipText = Languages.GetLanString("IDS_PLAYBACKWARD", false);
            FrameReverse.ToolTipText = Languages.GetLanString("IDS_REWINDFRAME", false);
            Pause.ToolTipText = Languages.GetLanString("IDS_PAUSE", false);
            Play.ToolTipText = Languages.GetLanString("IDS_PLAY", false);
            FrameForward.ToolTipText = Languages.GetLanString("IDS_FORWARDFRAME", false);
            PlayFast.ToolTipText = Languages.GetLanString("IDS_FAST_FORWARD", false);
            LastFrame.ToolTipText = Languages.GetLanString("IDS_FORWARDTOEND", false);

            if ((bool)SettingsManager.GetSettingInstance<PlaybackSettings>().UserSpecifiedAddFootageMinutes)
            {
                AddFootageEnd.ToolTipText = Languages.GetLanString("IDS_ADD_MORE_NEXT_FOOTAGE", false);
            }
            else
            {
                AddFootageEnd.ToolTipText = Languages.GetLanString("IDS_ADD_NEXT_MINS", false).Replace("[XXX]", SettingsManager.GetSettingInstance<PlaybackSettings>().AddFootageMinutes.ToString());
            }

            CompactPlay.ToolTipText = Languages.GetLanString("IDS_PLAY", false);
            CompactPause.ToolTipText = Languages.GetLanString("IDS_PAUSE", false);
            Start.ToolTipText = Languages.GetLanString("IDS_START_RANGE", false);
            End.ToolTipText = Languages.GetLanString("IDS_END_RANGE", false);
            Clear.ToolTipText = Languages.GetLanString("IDS_CLEAR", false);
            View.ToolTipText = Languages.GetLanString("IDS_VIEW_MARKER_BTN", false);
            AddToStitchedExports.ToolTipText = Languages.GetLanString("IDS_ADD_TO_STITCHED_PLAYBACKS", false);
            SmartSearch.ToolTipText = Languages.GetLanString("IDS_OPEN_SMART_SEARCH_CONTROL", false);
            Zoom.ToolTipText = Languages.GetLanString("IDS_OPEN_ZOOM_CONTROL", false);
            AdjustImage.ToolTipText = Languages.GetLanString("IDS_OPEN_ADJUST_IMAGE_CONTROL", false);
            Audio.ToolTipText = Languages.GetLanString("IDS_MDIAUDIO", false);
            this.VPOS.ToolTipText = Languages.GetLanString("IDS_OPEN_VPOS_CONTROL", false);
            AddPlayback.ToolTipText = Languages.GetLanString("IDS_ADD_PLAYBACK", false);
            ToolTipMain.SetToolTip(cmdPrevFrame, Languages.GetLanString("IDS_REWINDFRAME", false));
            ToolTipMain.SetToolTip(cmdNextFrame, Languages.GetLanString("IDS_FORWARDFRAME", false));

            contextMenuDoorsShowEvents.Text = Languages.GetLanString("IDS_GARBENIA_DOOR_EVENTS", false);
            contextMenuDoorEventFiltering.Text = Languages.GetLanString("IDS_GARBENIA_EVENT_FILTERING", false);

            btnCueToFrame.Text = Languages.GetLanString("IDS_CUEFRAME", false);
        }

        #endregion

        #region Control Event Handlers

        private void CboVPOSAlarmFlag_SelectedIndexChanged(object eventSender, EventArgs eventArgs)
        {
            // Setting up the combo box during construction raises this event. It is ignored until
            // the form is built.
            if (m_isConstructing) return;

            UpdateVPOSEventToolbar();
        }

        private void CmbAudioChannel_SelectedIndexChanged(object eventSender, EventArgs eventArgs)
        {
            UpdateAudio();

            // Index 0 means no audio channel. A warning is shown only when a real channel is
            // picked and the playback has no frames.
            if (AudioForm.AudioChannelComboBox.SelectedIndex > 0 && OPlayback.TotalFrames == 0)
            {
                VigilMessageBox.Show(Languages.GetLanString("IDS_SELECTED_AUDIO_CHANNEL_NO_DATA", false), Languages.GetLanString("IDS_AUDIO", false), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Picks the audio channel and profile from the audio panel and raises
        /// OnAudioPlayProfileChanged. The channel is -1 when no audio plays.
        /// </summary>
        public void UpdateAudio()
        {
            // This does nothing until a playback object exists.
            if (OPlayback == null)
            {
                return;
            }

            int audioChannel = 0;

            // Index 0 is the "no audio" entry. Any other entry is resolved by its name on the
            // server. A result of 0 or less is treated as no audio.
            if (AudioForm.AudioChannelComboBox.SelectedIndex > 0)
            {
                audioChannel = Server.GetAudioChannelByName(AudioForm.AudioChannelComboBox.Text);
            }

            bool bPlayingAudio = audioChannel > 0;
            // Audio-based timing is only allowed when the playback is not synchronized, or when it
            // is the only running playback. Otherwise the video-based option is forced, so
            // synchronized playbacks keep one shared clock.
            bool bResetAudioBasedProfile = !OPlayback.SynchronizedPlayback || (OPlayback.SynchronizedPlayback && RunningPlaybacksManager.GetPlaybackCount(true) == 1);

            AudioForm.AudioBasedRadioButton.Enabled = bResetAudioBasedProfile;

            if (!bResetAudioBasedProfile)
            {
                AudioForm.VideoBasedRadioButton.Checked = true;
            }

            AudioPlaybackProfile eproperty = AudioPlaybackProfile.Disabled;

            if (bPlayingAudio)
            {
                eproperty = AudioForm.AudioBasedRadioButton.Checked ? AudioPlaybackProfile.AudioBased : AudioPlaybackProfile.VideoBased;

                // The volume meter timer runs only while audio plays. When audio stops, the meter
                // is reset to 0 so it shows no stale level.
                if (!tmrAudioVolume.Enabled)
                {
                    tmrAudioVolume.Enabled = true;
                }
            }
            else
            {
                tmrAudioVolume.Enabled = false;
                AudioForm.VolumeProgressBar.Value = 0;
            }

            this.OnAudioPlayProfileChanged(new PlaybackUIAudioProfileEventArgs(eproperty, (bPlayingAudio ? audioChannel : -1)));
        }

        private void RadioButtonAudioOption_CheckedChanged(object sender, EventArgs e)
        {
            UpdateAudio();
        }

        /// <summary>
        /// Moves forward one frame when paused, or a tenth of the visible range when playing. The
        /// result is clamped to the last frame of the zoomed range or of the whole clip. Example:
        /// 250 frames while playing gives a step of 25, and 7 frames gives a step of 1 because of
        /// the Max. From frame 240 with the end at 249, the move is clamped to 249.
        /// </summary>
        private void SkipForward()
        {
            CSnapLayout.UpdateSnapLayoutBoxFocus(this, false);

            CPlayback playback = OPlayback;

            // With the timeline zoomed, both the step size and the clamp use the selected range
            // instead of the whole footage.
            int iFrames = playback.ZoomTimeline ? playback.RangeFramesCount : playback.TotalFrames;
            int currentEndFrame = playback.ZoomTimeline ? playback.EndRangeFrame : playback.TotalFrames - 1;

            int nextFrame = Math.Min(playback.CurrentFrame + (playback.Paused ? 1 : Math.Max(iFrames / 10, 1)), currentEndFrame);

            // At the boundary the frame would not change, so nothing is audited and no buttons are
            // refreshed.
            if (playback.CurrentFrame != nextFrame)
            {
                // A paused frame step is audited as its own short session: a new session id, a
                // start event, the move, then a stop event.
                if (playback.Paused)
                {
                    playback.PlaybackSessionID = Guid.NewGuid().ToString();
                    CUserAudit.SendUserAuditPlaybackStartEvent(playback);
                }

                playback.CurrentFrame = nextFrame;
                playback.Container.UpdatePlaybackButtons();

                if (playback.Paused)
                {
                    CUserAudit.SendUserAuditPlaybackStopEvent(playback);
                }
            }
        }

        /// <summary>
        /// This mirrors SkipForward. It clamps to the range start when zoomed, or to frame 0
        /// otherwise. Example: playing 300 frames from frame 20 steps by 30 and is clamped to 0.
        /// </summary>
        private void SkipReverse()
        {
            CSnapLayout.UpdateSnapLayoutBoxFocus(this, false);

            CPlayback playback = OPlayback;

            int iFrames = playback.ZoomTimeline ? playback.RangeFramesCount : playback.TotalFrames;
            int currentStartFrame = playback.ZoomTimeline ? playback.StartRangeFrame : 0;

            int next = Math.Max(playback.CurrentFrame - (playback.Paused ? 1 : Math.Max(iFrames / 10, 1)), currentStartFrame);

            if (playback.CurrentFrame != next)
            {
                if (playback.Paused)
                {
                    playback.PlaybackSessionID = Guid.NewGuid().ToString();
                    CUserAudit.SendUserAuditPlaybackStartEvent(playback);
                }

                playback.CurrentFrame = next;
                playback.Container.UpdatePlaybackButtons();

                if (playback.Paused)
                {
                    CUserAudit.SendUserAuditPlaybackStopEvent(playback);
                }
            }
        }

        private void CmdNextFrame_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            this.SkipForward();
        }

        private void CmdPrevFrame_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            this.SkipReverse();
        }

        #endregion

        #region Private Functions

        /// <summary>
        /// Hides whichever advanced panel is open, undoes its effect on the playback and clears the
        /// current feature name. An empty or unknown name only clears the name.
        /// </summary>
        private void DisableAdvancedFeature()
        {
            switch (m_sCurrentAdvancedFeature)
            {
                case "Zoom":
                    this.ZoomForm.Hide();
                    this.Zoom.Checked = false;

                    // Turning zoom off hands panorama control back to the screen and restores the
                    // default panorama display.
                    this.PlaybackContainer.PlaybackObject.SetZoomStatus(false);
                    this.PlaybackContainer.PlaybackObject.ScreenControl.PanoramaCtrl = true;
                    this.PlaybackContainer.PlaybackObject.PanoDisplay = ATLCANNEDFEEDCLIENTLib.ePanoDisplayType.eSourceVideoOnly;

                    break;
                case "SmartSearch":
                    this.SmartSearchForm.Hide();
                    this.SmartSearch.Checked = false;
                    ((IPlaybackContainer)this.PlaybackContainer.PlaybackObject.UI).ToggleShowMask(false);
                    // Restores the panorama state that EnableAdvancedFeature saved before Smart
                    // Search overrode it.
                    OPlayback.PanoDisplay = m_ePreviousPanoDisplay;
                    OPlayback.PanoRotateEnable = m_bPreviousPanoRotateEnable;
                    break;
                case "AdjustImage":
                    this.AdjustImageForm.Hide();
                    this.AdjustImage.Checked = false;
                    break;
                case "Audio":
                    this.AudioForm.Hide();
                    this.Audio.Checked = false;
                    break;
                case "VPOS":
                    this.VPOSForm.Hide();
                    this.VPOSEventForm.Hide();
                    this.VPOS.Checked = false;
                    break;
                case "ShiftAnalysis":
                    this.ShiftAnalysisForm.Hide();
                    this.ShiftAnalysisTagForm.Hide();
                    this.ShiftAnalysis.Checked = false;
                    break;
            }

            m_sCurrentAdvancedFeature = string.Empty;
        }

        /// <summary>
        /// Only one advanced panel is open at a time. The previous panel is always closed and
        /// restored before the new one opens.
        /// </summary>
        private void EnableAdvancedFeature(string sFeature)
        {
            DisableAdvancedFeature();

            switch (sFeature)
            {
                case "Zoom":

                    this.currentAdvancedFeatureForm = this.ZoomForm;
                    this.OPlayback.SetZoomStatus(true);
                    this.OPlayback.ScreenControl.PanoramaCtrl = false;
                    // Zoom turns off the screen's panorama control and forces normal display, so
                    // zooming works on the flat image. The zoom rate display starts at 0.
                    this.OPlayback.PanoDisplay = ATLCANNEDFEEDCLIENTLib.ePanoDisplayType.eSourceVideoOnly;
                    this.OPlayback.ScreenControl.ShowZoomRate(0);

                    break;
                case "SmartSearch":
                    currentAdvancedFeatureForm = this.SmartSearchForm;
                    // The current panorama display and rotation are saved before they are
                    // overridden, so DisableAdvancedFeature can put them back.
                    m_ePreviousPanoDisplay = this.OPlayback.PanoDisplay;
                    m_bPreviousPanoRotateEnable = OPlayback.PanoRotateEnable;
                    // The mask is drawn against the default, non-rotating view, so rotation is
                    // turned off while Smart Search is open.
                    OPlayback.PanoDisplay = ATLCANNEDFEEDCLIENTLib.ePanoDisplayType.eSourceVideoOnly;
                    OPlayback.PanoRotateEnable = false;
                    SmartSearchForm.ShowMaskButton.Checked = true;
                    ((IPlaybackContainer)OPlayback.UI).ToggleShowMask(true);
                    break;
                case "AdjustImage":

                    this.currentAdvancedFeatureForm = this.AdjustImageForm;

                    break;
                case "Audio":
                    this.currentAdvancedFeatureForm = this.AudioForm;
                    break;
                case "VPOS":
                    this.currentAdvancedFeatureForm = this.VPOSForm;
                    RefreshDockedUI();
                    break;
                case "ShiftAnalysis":
                    this.currentAdvancedFeatureForm = this.ShiftAnalysisForm;
                    this.ShiftAnalysis.Checked = true;
                    break;
            }

            if (currentAdvancedFeatureForm != null)
            {
                // The panel is shown owned by this form and takes its title. Positioning happens
                // after Show, when the panel has its real size.
                currentAdvancedFeatureForm.SubCaption = this.Text;
                currentAdvancedFeatureForm.Show(this);
                currentAdvancedFeatureForm.BringToFront();

                this.PositionAdvancedFeatureForm();
            }

            // The name is recorded last. DisableAdvancedFeature inside this call has already
            // cleared the old name.
            m_sCurrentAdvancedFeature = sFeature;
        }

        protected override void Dispose(bool disposing)
        {
            // Dispose can be reached more than once, so this check stops the resources from being
            // released twice.
            if (this.IsDisposed == false)
            {
                this.m_fThumbnailBrowser?.Dispose();

                if (IsInstantPlayback)
                {
                    BuddyBox.BuddyBox = null;
                }

                if (CSnapLayout.IsMaximizedSnapVideoBox(this))
                {
                    // A maximized box suspended the live feeds. Closing it passes back the
                    // suspension state saved before it was maximized.
                    LocalServices.LiveProvider.SuspendAllLiveFeed(m_bLiveSuspendedBeforeMaximized);
                }

                if (this.tmrAudioVolume != null)
                {
                    // The timers are stopped before the playback objects are unloaded and
                    // disposed, so their ticks do not touch released objects.
                    this.tmrAudioVolume.Enabled = false;
                }

                if (this.tmrCheckSeek != null)
                {
                    this.tmrCheckSeek.Enabled = false;
                }

                RunningPlaybacksManager.UnloadPlaybackObjects(m_nPlaybackIndex, true, false);

                if (disposing && components != null)
                {
                    components.Dispose();
                }

                if (this.PlaybackContainer != null && this.PlaybackContainer.PlaybackObject != null && this.PlaybackContainer.PlaybackObject.IsDisposed == false)
                {
                    // The handlers are removed before the playback object is disposed, so it
                    // cannot call back into this closing form.
                    this.PlaybackContainer.PlaybackObject.SeekStart -= OPlayback_SeekStart;
                    this.PlaybackContainer.PlaybackObject.SeekEnd -= OPlayback_SeekEnd;
                    this.PlaybackContainer.PlaybackObject.StaleStatusChanged -= OPlayback_StaleStatusChanged;
                    this.PlaybackContainer.PlaybackObject.FootageAdded -= OPlayback_FootageAdded;
                    this.PlaybackContainer.PlaybackObject.Dispose();
                    this.PlaybackContainer.PlaybackObject = null;
                }

                if (this.pbCacheStatus != null)
                {
                    this.pbCacheStatus.Dispose();
                    this.pbCacheStatus = null;
                }

                if (_vposUIHandler != null)
                {
                    _vposUIHandler.Dispose();
                    _vposUIHandler = null;
                }

                if (this.snapController != null)
                {
                    // The snap controller is released from this form and its handlers are removed,
                    // so it no longer refers to the form.
                    this.snapController.WindowManager.Form = null;
                    this.snapController.TransformComplete -= SnapController_TransformComplete;
                    this.snapController.MouseDown -= SnapController_MouseDown;
                }

                if (this.addFootageForm != null)
                {
                    this.addFootageForm.Dispose();
                    this.addFootageForm = null;
                }

                if (this.anprForm != null)
                {
                    this.anprForm.Dispose();
                    this.anprForm = null;
                }

                if (this.objectAnalyticsForm != null)
                {
                    this.objectAnalyticsForm.Dispose();
                    this.objectAnalyticsForm = null;
                }

                // The base dispose runs last, after every owned object has been released.
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Restarting the timer delays the layout, so a burst of resize events triggers
        /// PositionToolbarsActual only once.
        /// </summary>
        private void PositionToolbars()
        {
            tmrPositionToolbars.Enabled = false;
            tmrPositionToolbars.Enabled = true;
        }
        private void PositionToolbarsActual()
        {
            // Free height between the header and the status bar, never negative. Example: a 600
            // container with a 30 header and a 50 status bar gives 520.
            var sideSpace = Math.Max(0, (pnlScreenContainer.Height - this.snapController.Height - this.pnlStatusContainer.Height));
            // The maximum height is never less than the overflow button, so the toolbar can still
            // overflow in a very small box.
            tbrMain.MaximumSize = new Size(0, Math.Max(tbrMain.OverflowButton.Height, sideSpace));
            tbrAdvanced.MaximumSize = new Size(0, Math.Max(tbrAdvanced.OverflowButton.Height, sideSpace));
            if (RightToLeftProvider.IsRightToLeft)
            {
                // Toolbars are centred vertically in the free space. With 520 free and a 200-high
                // toolbar, y = 30 + 160 = 190. Right-to-left swaps the sides of the main and
                // advanced toolbars.
                tbrMain.Location = new Point(pnlScreenContainer.Width - tbrMain.Width, this.snapController.Height + (sideSpace - tbrMain.Height) / 2);
                tbrAdvanced.Location = new Point(0, this.snapController.Height + (sideSpace - tbrAdvanced.Height) / 2);
            }
            else
            {
                tbrMain.Location = new Point(0, this.snapController.Height + (sideSpace - tbrMain.Height) / 2);
                tbrAdvanced.Location = new Point(pnlScreenContainer.Width - tbrAdvanced.Width, this.snapController.Height + (sideSpace - tbrAdvanced.Height) / 2);
            }
        }
        #endregion

        #region Events

        private void MskScreen_DoubleClick(object eventSender, System.EventArgs eventArgs)
        {
            // A dewarped view turns a double-click into a PTZ position. Otherwise, unless zoom is
            // active, it toggles maximize.
            if (OPlayback != null && OPlayback.Player != null && OPlayback.DewarpPelco)
            {
                ((ATLCANNEDFEEDCLIENTLib.ICannedFeed)OPlayback.Player).SetDewarpPelcoPTZPosition(mskScreen.CurrX, mskScreen.CurrY, true);
            }
            else if (!mskScreen.ExplicitOrControlZoomEnabled)
            {
                // The busy animation and the main canvas bracket the maximize toggle, so the
                // relayout is hidden while it runs.
                LocalServices.BusyAnimation.Show(Program.MainForm);
                Program.MainForm.CanvasOn();

                snapController.ToggleMaximized();

                Program.MainForm.CanvasOff();
                LocalServices.BusyAnimation.Hide();
            }
        }

        private void MskScreen_MouseMoveEvent(object sender, MouseEventArgs e)
        {
            // While the Smart Search mask is being edited, every overlay stays hidden so it does
            // not cover the mask.
            if (UpdatingSmartSearchMask)
            {
                SetAdvancedToolbarVisible(false);
                SetToolbarVisible(false);
                SetStatusBarVisible(false);
                return;
            }
            if (autoHideHeader)
            {
                var headerRect = CGlobals.GetControlRect(snapController);
                headerRect.Width = Width;
                // The header shows while the mouse is over the header strip with no button held,
                // or while the box is selected.
                SetHeaderVisible((headerRect.Contains(Control.MousePosition) && e.Button == MouseButtons.None) || Selected);
            }
            else
            {
                SetHeaderVisible(true);
            }
            // A side toolbar shows only when auto-hide is off, or when the mouse is over that
            // toolbar with no button pressed.
            SetToolbarVisible((!autoHideSideControls
                || (CGlobals.GetControlRect(tbrMain).Contains(Control.MousePosition)
                    && e.Button == MouseButtons.None)));
            SetAdvancedToolbarVisible((!autoHideSideControls
                || (CGlobals.GetControlRect(tbrAdvanced).Contains(Control.MousePosition)
                    && e.Button == MouseButtons.None)));
            // && binds tighter than ||, so the footer shows when auto-hide is off, or when the
            // mouse is inside the status bar's height with no button pressed.
            SetStatusBarVisible(!autoHideFooter
                || (Control.MousePosition.Y - PointToScreen(Point.Empty).Y > ClientSize.Height - pnlStatusContainer.Height)
                    && e.Button == MouseButtons.None);
        }

        private void PnlScreenContrainer_SizeChanged(object sender, EventArgs e)
        {
            // Resize events during construction or after disposal are ignored, because the
            // playback object may not exist then.
            if (IsDisposed || m_isConstructing)
                return;
            // The taller status container is used only for synchronized playback in a box that is
            // not maximized.
            AdjustPnlStatusContainerHeight(PlaybackContainer.PlaybackObject.SynchronizedPlayback && !CSnapLayout.IsMaximizedSnapVideoBox(this));

            ResizeMaskScreen();

            RefreshAdvancedToolbar();

            PositionToolbars();
        }

        /// <summary>
        /// Opens the POS receipt for this playback. It first searches for POS data if there is
        /// none.
        /// </summary>
        private void POSButtonClick()
        {
            if (OPlayback == null)
            {
                return;
            }

            //Query for POS data if there is none.
            if (!OPlayback.HasPOSData())
            {
                OPlayback.SearchPOS(true, true, true);
            }

            // A register override of 0 or more takes priority over the camera's mapped registers.
            if (OPlayback.OverridePOSRegister >= 0)
            {
                CPlaybackPOSReceiptManager.AddPlayback(this.PlaybackContainer.PlaybackObject, OPlayback.OverridePOSRegister, true);
                return;
            }
            else
            {
                // Mapped registers are zero-based. They are passed and shown as number + 1, and -1
                // means all registers.
                List<int> registers = OPlayback.Server.GetMappedPOSRegisters(OPlayback.CameraNumber);
                if (registers.Count == 0)
                {
                    CPlaybackPOSReceiptManager.AddPlayback(this.PlaybackContainer.PlaybackObject, -1, true);
                    return;
                }
                else if (registers.Count == 1)
                {
                    CPlaybackPOSReceiptManager.AddPlayback(this.PlaybackContainer.PlaybackObject, registers[0] + 1, true);
                    return;
                }
                else
                {
                    // With more than one register, a menu offers "all registers" (tag -1) followed
                    // by each register (tag = number + 1). It opens at the cursor.
                    if (registers.Count > 1)
                    {
                        contextMenuStripRegister.Items.Clear();
                        {
                            var withBlock = contextMenuStripRegister.Items;
                            var withBlock1 = new ToolStripMenuItem();
                            withBlock1.Text = Languages.GetLanString("IDS_ALL_REGISTERS", false);
                            withBlock1.Tag = -1;
                            withBlock1.AutoSize = true;
                            withBlock.Add(withBlock1);
                        }
                    }

                    for (int index = 0; index < registers.Count; index++)
                    {
                        var withBlock2 = contextMenuStripRegister.Items;
                        var withBlock3 = new ToolStripMenuItem();
                        withBlock3.Text = Languages.GetLanString("IDS_DEFAULTREGISTER", false) + ": " + (registers[index] + 1).ToString();
                        withBlock3.Tag = registers[index] + 1;
                        withBlock3.AutoSize = true;
                        withBlock2.Add(withBlock3);
                    }

                    contextMenuStripRegister.Show(Cursor.Position.X, Cursor.Position.Y);
                }
            }
        }

        #endregion
    }
}
