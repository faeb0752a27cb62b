/*
 * Drives the playback window's cache indicators, its camera-adding and footage-extending commands,
 * compact toolbar layout, Garbenia event filtering, audit logging and shift analysis display.
 * Player cache events and UpdateDisckCacheUiControls write the same toolbar switch and status
 * picture, and share IsDiskCacheComplete, which AddFootage clears again. The "add playback" list
 * is filled identically in this window and in the VPOS and shift analysis forms; each item carries
 * a CSearchParameters tag that the click handler passes to AddPlaybackCamera. AddCamerastoSync
 * creates playbacks for many servers while CGlobals.IsAddCameraToSync is set, then synchronizes
 * them all.
 */
using ATLCANNEDFEEDCLIENTLib;
using ATLPARSERLib;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Vigil.Gui.Forms;
using Vigil.Localization;
using Vigil.Utils;
using VIGILClient.ClientSettings;
using VIGILClient.Garbenia.API;
using VIGILClient.Garbenia.UI;
using VIGILClient.POS;
using VIGILClient.Snaplayout;
using VIGILClient.VIGILCom.VigilCommon;
using VIGILClient.VPOS;
using VIGILClient.VPOS.ShiftAnalysis.V2;
using VIGILClient.VPOS.UI;
using VIGILClient.WndStatusSerializer;

namespace VIGILClient.Playback
{
    public partial class frmSnapLayoutPlayback : FormVigilBase, IPlaybackUI, IPlaybackContainer, IDisposable, IVPOSPlaybackUI, IWndStatusSerializable, ISnapLayoutBox, IPlaybackDiskCachePolicyActor, IVPOSEventsView, IAddFootage
    {
        /// <summary>
        /// This method updates the disk cache controls of playback.
        /// </summary>
        private void UpdateDisckCacheUiControls()
        {
            // With no playback object there is no player to read cache state from, so the
            // indicators are left as they are.
            if (PlaybackContainer.PlaybackObject == null)
                return;
            // The player supplies DiskCacheAll, CacheThreads and CacheAutoSense below, so the
            // method also returns until the player exists.
            if (PlaybackContainer.PlaybackObject != null && PlaybackContainer.PlaybackObject.Player == null)
                return;

            //Update Diskiche Icon and Status
            bool bNeedShowDiskCacheControl = false;
            // The disk cache switch is offered only when the playback settings report the
            // disk-cache-all capability; every icon update below depends on it.
            tbrMain_DiskCacheSwitch.Available = SettingsManager.GetSettingInstance<PlaybackSettings>().PlaybackHasDiskCacheAllCapability;
            if (tbrMain_DiskCacheSwitch.Available)
            {
                bool bDiskCacheAll = PlaybackContainer.PlaybackObject.Player.DiskCacheAll;

                // A completed cache overrides the enabled and disabled icons, and the status
                // picture reuses the toolbar image list entry under the same key.
                if (IsDiskCacheComplete)
                {
                    tbrMain_DiskCacheSwitch.ToolTipText = Languages.GetLanString("IDS_PLAYBACK_DISKCACHE_COMPLETED");
                    tbrMain_DiskCacheSwitch.ImageKey = "DiskCacheCompleted";
                    picDiskCacheStatus.Image = ilsToolbar.Images[tbrMain_DiskCacheSwitch.ImageKey];
                }
                else
                {
                    // The tooltip offers the opposite action: stop when caching everything, start
                    // otherwise.
                    tbrMain_DiskCacheSwitch.ToolTipText = Languages.GetLanString(bDiskCacheAll ? "IDS_PLAYBACK_DISKCACHE_STOP" : "IDS_PLAYBACK_DISKCACHE_START");
                    // Two flags pick one of four keys; for example DiskCacheAll true with
                    // automatic control gives "DiskCacheAutoEnabled", and both false gives
                    // "DiskCacheAutoDisabled".
                    tbrMain_DiskCacheSwitch.ImageKey = bDiskCacheAll ? (IsUserManualControlDiskCache ?
                        "DiskCacheManulEnabled" : "DiskCacheAutoEnabled") : (IsUserManualControlDiskCache ? "DiskCacheManulDisabled" : "DiskCacheAutoDisabled");

                    // The animation is set even when caching is off; the visibility line below
                    // hides it in that case.
                    picDiskCacheStatus.Image = IsUserManualControlDiskCache ? App.Resources.Resources.DiskCacheManualCachingAnimation : App.Resources.Resources.DiskCacheAutoCachingAnimation;
                }
                // The status picture appears only while caching everything or after caching has
                // completed.
                picDiskCacheStatus.Visible = bDiskCacheAll || IsDiskCacheComplete;
                bNeedShowDiskCacheControl = true;
            }
            else
            {
                // Without the capability, the shared disk cache policy can still ask for the disk
                // cache section to be shown.
                if (PlaybacksDiskCachePolicy.NeedToShowDiskCacheControl)
                    bNeedShowDiskCacheControl = true;
            }

            //Update Memcache Icon and Status
            bool bNeedShowMemCacheControl = (PlaybackContainer.PlaybackObject.Player.CacheThreads > 0 ||
                PlaybackContainer.PlaybackObject.Player.CacheAutoSense);

            // The memory cache section is needed when the player runs cache threads or has
            // automatic cache sensing on.
            pbCacheStatus.ShowMemCache = bNeedShowMemCacheControl;
            pbCacheStatus.ShowDiskCache = bNeedShowDiskCacheControl;
            // The whole cache status control is hidden only when neither section is needed.
            pbCacheStatus.Visible = bNeedShowDiskCacheControl || bNeedShowMemCacheControl;
        }

        /// <summary>
        /// When the policy shows disk cache control, pbCacheStatus follows the status container:
        /// inside it while it is visible, otherwise in the host table at row 1. The indicator
        /// layout is refreshed in every case.
        /// </summary>
        private void PnlStatusContainer_VisibleChanged(object sender, EventArgs e)
        {
            if (PlaybacksDiskCachePolicy.NeedToShowDiskCacheControl)
            {
                if (pnlStatusContainer.Visible)
                {
                    // The control is taken from one parent before being added to the other, so it
                    // sits in exactly one place.
                    pnlStatusContainerHost.Controls.Remove(pbCacheStatus);
                    pnlStatusContainer.Controls.Add(pbCacheStatus);
                }
                else
                {
                    pnlStatusContainer.Controls.Remove(pbCacheStatus);
                    pnlStatusContainerHost.Controls.Add(pbCacheStatus);

                    // In the host table the control goes in the second row.
                    pnlStatusContainerHost.SetRow(pbCacheStatus, 1);
                }

            }
            LayoutpicIndicatorBottom();
        }

        /// <summary>
        /// This method handles the playback cache signal event.
        /// </summary>
        private void PlayerCacheEvent_AllFramesCached2Disk()
        {
            // The flag keeps later calls of UpdateDisckCacheUiControls on the completed icon until
            // AddFootage clears it.
            IsDiskCacheComplete = true;
            picDiskCacheStatus.Image = ilsToolbar.Images["DiskCacheCompleted"];
            tbrMain_DiskCacheSwitch.ToolTipText = Languages.GetLanString("IDS_PLAYBACK_DISKCACHE_COMPLETED");
            tbrMain_DiskCacheSwitch.ImageKey = "DiskCacheCompleted";

            //if it's just a single screen cache, release 50% caches
            if (PlaybacksDiskCachePolicy.AmISingleScreenPlayer(this))
                PlaybacksDiskCachePolicy.SingleScreenFeedDiskCacheCompleted(this);
        }

        /// <summary>
        /// Picks the manual or automatic caching animation by the same rule
        /// UpdateDisckCacheUiControls uses.
        /// </summary>
        private void PlayerCacheEvent_DiskCacheCaching()
        {
            picDiskCacheStatus.Image = IsUserManualControlDiskCache ? App.Resources.Resources.DiskCacheManualCachingAnimation : App.Resources.Resources.DiskCacheAutoCachingAnimation;
        }

        /// <summary>
        /// Only the status picture shows the full state; the toolbar switch icon and tooltip keep
        /// their last values.
        /// </summary>
        private void PlayerCacheEvent_DiskCacheFull()
        {
            picDiskCacheStatus.Image = ilsToolbar.Images["DiskCacheFull"];
        }

        /// <summary>
        /// Maximizing this snap window enters single-screen mode in the disk cache policy; any
        /// other status change leaves it.
        /// </summary>
        private void SnapController_WindowStatusChanged(object sender, SnapLayoutWindowStatusChangedEventArgs e)
        {
            if (e.IsMaximized)
                PlaybacksDiskCachePolicy.EnterSingleScreenPlayback(this);
            else
                PlaybacksDiskCachePolicy.ExitSingleScreenPlayback(this);
        }

        #region IWndStatusSerializable

        /// <summary>
        /// Window state and bounds are handled entirely by _wndStatusPersistence.
        /// </summary>
        void IWndStatusSerializable.LoadWndStateAndDesktopBounds()
        {
            _wndStatusPersistence.LoadWndStateAndDesktopBounds();
        }

        void IWndStatusSerializable.SaveWndStateAndDesktopBounds()
        {
            _wndStatusPersistence.SaveWndStateAndDesktopBounds();
        }

        #endregion

        /// <summary>
        /// The old thumbnail browser is disposed before a new empty one replaces it, so no
        /// reference to the old instance may be used afterwards.
        /// </summary>
        private void ResetThumbnailBrowser()
        {
            m_fThumbnailBrowser.Dispose();
            m_fThumbnailBrowser = new frmPlaybackThumbnails();
           
        }

        /// <summary>
        /// Ellipses are added to the text, and the panel is positioned before it becomes visible.
        /// Bringing it to front keeps it above the video, and Refresh paints it at once instead of
        /// waiting for the next paint cycle.
        /// </summary>
        private void ShowSeekingStatus(string text)
        {
            lblSeeking.Text = Vigil.General.LanguagesHelper.AppendEllipses(text);
            UpdateSeekingStatusPosition();
            pnlSeeking.Visible = true;
            pnlSeeking.BringToFront();
            pnlSeeking.Refresh();
        }

        private void HideSeekingStatus()
        {
            // Hiding and repainting happen only when the panel is shown, so repeated calls do
            // nothing.
            if (pnlSeeking.Visible)
            {
                pnlSeeking.Visible = false;
                pnlSeeking.Refresh();
            }
        }
        /// <summary>
        /// The quad PTZ line is shown for dewarped playback when PanaViewType equals 1, otherwise
        /// when the player displays global 2D and 3D. Focus then moves to the snap controller.
        /// </summary>
        private void MskScreen_MouseEnter(object Sender, System.EventArgs e)
        {
            if (OPlayback.DewarpRPL)
            {
                mskScreen.ShowQuadPTZLine = OPlayback.PanaViewType == 1;
            }
            else
            {
                mskScreen.ShowQuadPTZLine = PlaybackContainer.PlaybackObject.Player.PanoDisplayCtrl == ePanoDisplayType.eGlobal2DAnd3D;
            }
            snapController.Select();
        }

        /// <summary>
        /// Rebuilds the add-playback lists of this window, the VPOS form and the shift analysis
        /// form with the same entries.
        /// </summary>
        private void PopulateAddPlaybackDropdowns()
        {
            var playback = OPlayback;
            if (playback is not null)
            {
                var server = playback.Server;
                AddPlayback.DropDownDirection = ToolStripDropDownDirection.Left;
                AddPlayback.DropDownItems.Clear();

                VPOSForm.AddPlaybackDropdown.DropDownItems.Clear();
                ShiftAnalysisForm.AddPlaybackDropdown.DropDownItems.Clear();


                // Channels are visited in the server's display order, so the menus list cameras in
                // that order.
                foreach (int number in server.ChannelsByDisplayOrder)
                {
                    // Each candidate copies this playback's requested time range and mode,
                    // changing only camera number and name.
                    CSearchParameters sp = new CSearchParameters
                    {
                        Server = this.Server,
                        RequestedStartTime = playback.SearchParameters.RequestedStartTime,
                        RequestedEndTime = playback.SearchParameters.RequestedEndTime,
                        CameraNumber = number,
                        CameraName = server.GetCameraName(number),
                        Mode = playback.SearchParameters.Mode
                    };

                    CPlayback p;
                    // A camera is offered only if it is not this window's camera, is active, the
                    // user may view it, and no running playback matches these parameters (a
                    // negative result means no match).
                    if (number != playback.CameraNumber && server.CameraActive[number] && server.HasPermissionToCamera(number) && RunningPlaybacksManager.CheckForExistingParameters(sp, out p) < 0)
                    {
                        // The tag carries the search parameters back to
                        // AddPlayback_DropDownItemClicked.
                        AddPlayback.DropDownItems.Add(sp.CameraName).Tag = sp;
                        VPOSForm.AddPlaybackDropdown.DropDownItems.Add(sp.CameraName).Tag = sp;
                        ShiftAnalysisForm.AddPlaybackDropdown.DropDownItems.Add(sp.CameraName).Tag = sp;

                    }
                }
                // Only this window's list is counted, since the other two received the same
                // entries; when it is empty each list gets one disabled placeholder.
                if (AddPlayback.DropDown.Items.Count == 0)
                {
                    AddPlayback.DropDown.Items.Add(Languages.GetLanString("IDS_NO_MORE_CAMERAS_AVAILABLE")).Enabled = false;
                    VPOSForm.AddPlaybackDropdown.DropDown.Items.Add(Languages.GetLanString("IDS_NO_MORE_CAMERAS_AVAILABLE")).Enabled = false;
                    ShiftAnalysisForm.AddPlaybackDropdown.DropDown.Items.Add(Languages.GetLanString("IDS_NO_MORE_CAMERAS_AVAILABLE")).Enabled = false;
                }

            }
        }

        /// <summary>
        /// Automatic bring-to-front is turned off on the VPOS and shift analysis forms while the
        /// list is open, and turned back on in AddPlaybackDropdown_DropDownClosed. The lists are
        /// refilled on every opening, so they reflect the playbacks running at that moment.
        /// </summary>
        private void AddPlayback_DropDownOpening(object sender, EventArgs e)
        {
            VPOSForm.AutoBringToFrontEnabled = false;
            ShiftAnalysisForm.AutoBringToFrontEnabled = false;
            PopulateAddPlaybackDropdowns();
        }

        private void AddPlaybackDropdown_DropDownClosed(object sender, EventArgs e)
        {
            VPOSForm.AutoBringToFrontEnabled = true;
            ShiftAnalysisForm.AutoBringToFrontEnabled = true;
        }

        private void AddPlayback_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // All three dropdowns are closed, since the click may come from any of them.
            VPOSForm.AddPlaybackDropdown.HideDropDown();
            ShiftAnalysisForm.AddPlaybackDropdown.HideDropDown();
            AddPlayback.HideDropDown();
            AddPlaybackCamera((CSearchParameters)e.ClickedItem.Tag);
        }

        private void AddPlaybackCamera(CSearchParameters sp)
        {
            CPlayback existing;
            // The check is repeated because a matching playback may have opened since the list was
            // filled.
            if (RunningPlaybacksManager.CheckForExistingParameters(sp, out existing) >= 0)
            {
                return;
            }

            CPlayback newPlayback;

            // For VPOS playback the camera's related register is looked up and the new playback
            // starts from the VPOS context's terminal and initial time stamp.
            if (IsVPOSPlayback)
            {
                POSPlaybackCreator creator = new POSPlaybackCreator();
                var registerNumber = VPOSContext.Server.GetCameraRelatedRegister(sp.CameraNumber);
                creator.LaunchPOSPlayBack(sp, VPOSContext.TerminalNo, registerNumber, VPOSContext.PlaybackInitialTimeStamp, out newPlayback);
            }
            else
            {
                Parser parser = null;
                bool tooManyCameras;
                // On failure, tooManyCameras picks the message: the limit message with [XXX]
                // replaced by 16, or a no-footage notice.
                if (!RunningPlaybacksManager.CreatePlaybackWindow(sp, -1, false, ref parser, null, out tooManyCameras, out newPlayback))
                {
                    if (tooManyCameras)
                    {
                        Vigil.Gui.VigilMessageBox.Show( Languages.GetLanString( "IDS_CLIENT_MAX_PLAYBACK_REACHED" ).Replace( "[XXX]", 16.ToString() ), sp.CameraName, MessageBoxButtons.OK, MessageBoxIcon.Information );
                    }
                    else
                    {
                        Vigil.Gui.VigilMessageBox.Show( Languages.GetLanString( "IDS_NO_FOOTAGE_AVAILABLE" ), sp.CameraName, MessageBoxButtons.OK, MessageBoxIcon.Information );
                    }
                }
            }

            // A new playback with a snap layout window takes this playback's synchronized state.
            if (newPlayback != null && newPlayback.SnapLayoutPlaybackUI != null)
            {
                newPlayback.SnapLayoutPlaybackUI.UpdateSynchronized(OPlayback.SynchronizedPlayback);
            }
        }

        private void AddFootageStart_Click(object sender, EventArgs e)
        {
            DoAddFootage(true);
        }

        private void AddFootageEnd_Click(object sender, EventArgs e)
        {
            DoAddFootage(false);
        }

        /// <summary>
        /// If the user chooses minutes, one MoreFootageMinutesForm is created on first use and
        /// reused. Otherwise the fixed setting is signed by direction: with AddFootageMinutes 10,
        /// the start button passes -10 and the end button passes 10.
        /// </summary>
        private void DoAddFootage(bool start)
        {
            var settings = SettingsManager.GetSettingInstance<PlaybackSettings>();
            if (settings.UserSpecifiedAddFootageMinutes)
            {
                if (addFootageForm == null)
                {
                    addFootageForm = new MoreFootageMinutesForm(this);
                }
                addFootageForm.GetMinutes(start);
            }
            else
            {
                this.AddFootage(settings.AddFootageMinutes * (start ? -1 : 1));
            }
        }

        /// <summary>
        /// The indicated amount of footage is being added.  The minutes can be positive or negative.
        /// </summary>
        /// <param name="minutes"></param>
        public void AddFootage(int minutes)
        {
            // Zero minutes changes nothing, so the buttons and cache flag are left untouched.
            if (minutes == 0)
            {
                return;
            }

            // Both add-footage buttons are disabled for the call, and the cache is marked
            // incomplete because the widened range is not cached yet.
            AddFootageStart.Enabled = false;
            AddFootageEnd.Enabled = false;
            IsDiskCacheComplete = false;

            // A maximized window that was synchronized extends the shared PlaybackTimeline;
            // otherwise only this window's playback is extended.
            if (CSnapLayout.IsMaximizedSnapVideoBox(this) && m_bWasSynchronized)
            {
                LocalServices.PlaybackTimeline.AddFootage( minutes );
            }
            else
            {
                this.OPlayback.AddFootage( minutes );
            }

            AddFootageStart.Enabled = true;
            AddFootageEnd.Enabled = true;
        }

        private void SnapController_Resize(object sender, EventArgs e)
        {
            // The icon strip is placed directly under the snap controller.
            flowIcons.Top = snapController.Height;
            LayoutPersonImage();
        }

        #region Public methods area.
        /// <summary>
        /// Refreshes the markers, advanced and main toolbars, then turns off Zoom or SmartSearch
        /// when the playback is a digital preset.
        /// </summary>
        public void RefreshUi()
        {
            this.RefreshMarkersToolbar();
            this.RefreshAdvancedToolbar();
            this.RefreshToolbar();

            if (this.PlaybackContainer.PlaybackObject != null && PlaybackContainer.PlaybackObject.IsDigitalPreset)
            {
                if (m_sCurrentAdvancedFeature == "Zoom" || m_sCurrentAdvancedFeature == "SmartSearch")
                {
                    DisableAdvancedFeature();
                }
            }
        }
        #endregion

        #region compact mode

        /// <summary>
        /// Determines whether the playback window width is below the threshold for compact mode and takes the proper action.
        /// </summary>
        private void CheckCompactMode()
        {
            // Compact means width below the threshold; for example a threshold of 400 and a width
            // of 399 is compact. Returning when the mode is unchanged means the toolbars are
            // rebuilt only when the width crosses the threshold.
            var newMode = Width < compactModeThresholdPixels;
            if (compactMode == newMode) return;
            compactMode = newMode;   // keep track of what we did last time

            foreach (var toolbar in new [] { tbrPlayback, tbrMarkers })
            {
                toolbar.SuspendLayout();
                // In compact mode every button of both toolbars goes to the overflow menu;
                // otherwise none does.
                foreach (ToolStripItem button in toolbar.Items)
                    button.Overflow = compactMode ? ToolStripItemOverflow.Always : ToolStripItemOverflow.Never;
                toolbar.ResumeLayout();
            }

            // we always want Play and Pause to always be "Never" because we rely on their visible properties to set the state of the controls into compact mode.
            CompactPlay.Overflow = ToolStripItemOverflow.Never;
            // Play and Pause are set after the loop so that the loop's overflow setting does not
            // apply to them.
            CompactPause.Overflow = ToolStripItemOverflow.Never;
            
            // In compact mode the playback toolbar moves to cell (0, 0) of the trackbar table;
            // otherwise it returns to its own panel.
            if (compactMode)    // we're too small - remove playback toolstrip from panel and shove it into the bottom row
                tableLayoutTrackbar.Controls.Add(tbrPlayback, 0, 0);
            else                                            // we're big enough to have it on its own row
                pnlPlayback.Controls.Add(tbrPlayback);

            // reset the Play/Pause and forward / reverse buttons.
            UpdatePlaybackButtons();

            // With no playback, the status container height is adjusted as for an unsynchronized
            // playback.
            AdjustPnlStatusContainerHeight( OPlayback?.SynchronizedPlayback ?? false );
        }
        #endregion

        private void TmrPositionToolbars_Tick(object sender, EventArgs e)
        {
            // The timer disables itself on the first tick, so each enabling positions the toolbars
            // and refreshes the indicators once.
            tmrPositionToolbars.Enabled = false;
            PositionToolbarsActual();
            RefreshIndicators();
        }

        #region Door control

        /// <summary>
        /// A door event filter choice; carries the alarm level the click handler applies.
        /// </summary>
        private class EventFilterToolStripMenuItem : ToolStripMenuItem
        {
            /// <summary>
            /// Compared with the playback's GarbeniaAlarmLevel to check the current choice, and
            /// passed to UpdateGarbeniaData when clicked.
            /// </summary>
            public int Level { get; set; }
        }

        /// <summary>
        /// The filter events menu item was clicked.  Present a submenu that lets the user decide what will be shown.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DoorEvents_Click(object sender, EventArgs e)
        {
            // The filter submenu is rebuilt on every click from the current alarm levels, with the
            // active level checked, then the context menu opens at the mouse position.
            this.contextMenuDoorEventFiltering.DropDownItems.Clear();
            foreach (EventAlarmLevel eal in LocalServices.Garbenia.EventAlarmLevels) {
                this.contextMenuDoorEventFiltering.DropDownItems.Add( new EventFilterToolStripMenuItem() {
                    Text = eal.DisplayName,
                    Level = eal.Level,
                    Checked = OPlayback.GarbeniaAlarmLevel == eal.Level
                } );
            }

            this.contextMenuDoor.Show( Cursor.Position );
        }

        /// <summary>
        /// Show the #SCR-2567 form that displays door control events during playback.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ContextMenuDoorsShowEvents_Click(object sender, EventArgs e)
        {
            // Only one events form is kept: a new one is created and owned by the main form when
            // none exists or it was closed; otherwise the open one is restored and brought
            // forward.
            if (GarbeniaDataForm == null || GarbeniaDataForm.IsDisposed)
            {
                GarbeniaDataForm = new frmGarbeniaPlaybackEvents( OPlayback );
                GarbeniaDataForm.Show( Program.MainForm );
            }
            else
            {
                if (GarbeniaDataForm.WindowState == FormWindowState.Minimized)
                {
                    GarbeniaDataForm.WindowState = FormWindowState.Normal;
                }
                GarbeniaDataForm.BringToFront();
            }
        }

        /// <summary>
        /// Tell the door events form (if it's loaded) to update its data.
        /// </summary>
        private void UpdateGarbeniaDataForm()
        {
            if (GarbeniaDataForm != null && !GarbeniaDataForm.IsDisposed)
            {
                // Does nothing when the events form is not open.
                GarbeniaDataForm.LoadEvents();
            }
        }

        /// <summary>
        /// Change the visibility of door events in the playback.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ContextMenuDoorEventFiltering_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Every submenu item is an EventFilterToolStripMenuItem, as added in DoorEvents_Click;
            // the events form reloads only when UpdateGarbeniaData returns true.
            var dd = (EventFilterToolStripMenuItem)e.ClickedItem;
            if (this.OPlayback.UpdateGarbeniaData(dd.Level))
            {
                UpdateGarbeniaDataForm();
            }
        }
        #endregion

        private void FrmSnapLayoutPlayback_Enter(object sender, EventArgs e)
        {
            // Entering and leaving this window both set the flag.
            Program.MainForm.Sites.IgnoreNextBringItemIntoViewEvent = true;
        }

        private void FrmSnapLayoutPlayback_Leave(object sender, EventArgs e)
        {
            Program.MainForm.Sites.IgnoreNextBringItemIntoViewEvent = true;
        }

        private void PersonImage_Click(object sender, EventArgs e)
        {
            // Clicking toggles the image limit between normal and double size; for example 160x120
            // becomes 320x240 and then 160x120 again, exact because doubled sizes are even.
            if (personImage2x == false)
            {
                this.personImage.MaximumSize = new Size(this.personImage.MaximumSize.Width * 2, this.personImage.MaximumSize.Height * 2);
            }
            else
            {
                this.personImage.MaximumSize = new Size(this.personImage.MaximumSize.Width / 2, this.personImage.MaximumSize.Height / 2);
            }
            personImage2x = !personImage2x;
            LayoutPersonImage();
        }

        private void ServerAuditLogOpenClosePlayback(bool openingPlayback)
        {
            // An entry is written only when there is a server, a logged-on user and a playback.
            if (this.Server != null && this.Server.LoggedOnUser != null && this.OPlayback != null)
            {
                // The camera number is logged 1-based: CameraNumber 0 appears as "Camera 1".
                string strRecord = (openingPlayback ? "Open playback" : "Close playback") + ": Camera " + (this.OPlayback.CameraNumber + 1).ToString() + ", Time: " + this.OPlayback.ActualStartTime + " to " + this.OPlayback.ActualEndTime;
                string record2 = "User: " + this.Server.LoggedOnUser.UserName + ", Device: " + "CLIENT" + ", Session ID: " + this.Server.LoginSessionID;
                
                Server.AddAuditLogEntry( strRecord, 0, 
                    "", record2, 0, "");

            }
        }
        
        /// <summary>
        /// Reacts only to events of this window's server when a VPOS context exists, and only if
        /// everything changed or the context's alarm is among the changed ids. The alarm is then
        /// reloaded through the stored procedure and the VPOS UI updated.
        /// </summary>
        void IVPOSEventsView.UpdateEvents(CServer server, List<long> eventIds, bool updateAll)
        {
            try
            {
                if (server == this.Server)
                {
                    if (this.VPOSContext != null)
                    {
                        if (updateAll || eventIds.Contains(this.VPOSContext.AlarmIDX))
                        {
                            string sql = string.Format("exec sp_get_alarms @filter = 'AND alarm_idx = {0}'", this.VPOSContext.AlarmIDX);
                            var parser = CVPOSClient.VPOSRunSQLEx(this.Server, sql, "IDS_POSDATATRUNCATEDWARNING");
                            // The result is compared without regard to case; any other result
                            // leaves the alarm data unchanged.
                            if (parser.Field("Result", "").ToLower() == "ok")
                            {
                                // Flag and notes are trimmed, and an unreadable acknowledged value
                                // counts as false.
                                this.VPOSContext.UpdateAlarmData(parser.Field("flag", "").Trim(), parser.Field("notes", "").Trim(), NoneExceptionConvert.ToBooleanVerboseWithDefault(parser.Field("acknowledged", ""), false));
                                UpdateVPOSUI();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)   // not handled - error - print it out
            {
                // Exceptions are written to the console and not rethrown, so the caller continues.
                Console.WriteLine(ex);
            }
        }

        private bool IsShiftAnalysis
        {
            get
            {
                // Shift analysis mode is on exactly when the tag form holds tag info, as set by
                // ShowShiftAnalysis.
                return ShiftAnalysisTagForm.TagInfo != null;
            }
        }

        public bool IsClosing { get; set; }

        public void ShowShiftAnalysis(ShiftAnalysisTagInfo tagInfo, ShiftAnalysisReportSettings settings)
        {
            // Server and settings are assigned before TagInfo, and TagInfo is what makes
            // IsShiftAnalysis true for EnableAdvancedFeature and the toolbar refresh.
            this.ShiftAnalysisTagForm.Server = this.Server;
            this.ShiftAnalysisTagForm.Settings = settings;
            this.ShiftAnalysisTagForm.TagInfo = tagInfo;
            EnableAdvancedFeature("ShiftAnalysis");
            RefreshAdvancedToolbar();
        }

        private void ShiftAnalysisReceiptButton_Click(object sender, EventArgs e)
        {
            POSButtonClick();
            
        }

        private void ShiftAnalysisEditTagButton_Click(object sender, EventArgs e)
        {
            // The tag form is shown only if hidden, then placed so its bottom-right corner meets
            // the shift analysis form's top-right; with Right 800 and width 300 its left edge is
            // 500.
            if (!ShiftAnalysisTagForm.Visible)
            {
                ShiftAnalysisTagForm.SubCaption = Text;
                ShiftAnalysisTagForm.Show(this);
                ShiftAnalysisTagForm.BringToFront();
                ShiftAnalysisTagForm.Location = new Point(this.ShiftAnalysisForm.Right - ShiftAnalysisTagForm.Width, this.ShiftAnalysisForm.Top - ShiftAnalysisTagForm.Height);
            }
        }

        /// <summary>
        /// Add cameras to sync
        /// </summary>
        public void AddCamerastoSync(List<CServer> servers, Dictionary<CServer, List<int>> selectedCamerasByServer,
            Dictionary<CServer, bool> searchAllCamerasByServer, bool showMessages, out bool noFootageOccurred,
            out bool maxCamsReached)
        {
            // Both outputs are reset first, so a call with no playback reports neither failure.
            noFootageOccurred = false;
            maxCamsReached = false;
            var playback = OPlayback;
            if (playback == null)
                return;

            // The global flag stays set while the cameras are created and is cleared before
            // synchronizing.
            CGlobals.IsAddCameraToSync = true;
            for (var i = 0; i < servers.Count; i++)
            {
                var server = servers[i];
                var cameraNumbers = new List<int>();
                // A server's search-all flag takes precedence over its selected list; servers with
                // neither give an empty list and are skipped.
                if (searchAllCamerasByServer.ContainsKey(server) && searchAllCamerasByServer[server])
                {
                    //if the server was not checked, check its all cameras
                    cameraNumbers = server.GetActiveCameras();
                }
                else if (selectedCamerasByServer.ContainsKey(server))
                {
                    cameraNumbers = selectedCamerasByServer[server];
                }

                if (cameraNumbers.Count == 0)
                    continue;
                foreach (var number in cameraNumbers)
                {
                    //Check that we haven't exceeded the limit of simultaneous playback windows.
                    if (RunningPlaybacksManager.GetAvailablePlaybackArrayIndex() < 0)
                    {
                        maxCamsReached = true;
                        if (showMessages)
                        {
                            Vigil.Gui.VigilMessageBox.Show(Languages.GetLanString("IDS_CLIENT_MAX_PLAYBACK_REACHED").Replace("[XXX]",
                                    16.ToString()), Program.MainForm.Text, MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
                        }

                        break;
                    }

                    // New playbacks copy this playback's requested time range and mode, with the
                    // server and camera of the current pair.
                    var sp = new CSearchParameters
                    {
                        Server = server,
                        RequestedStartTime = playback.SearchParameters.RequestedStartTime,
                        RequestedEndTime = playback.SearchParameters.RequestedEndTime,
                        CameraNumber = number,
                        CameraName = server.GetCameraName(number),
                        Mode = playback.SearchParameters.Mode
                    };

                    CPlayback existing;
                    // Cameras that already have a matching playback are skipped without a message.
                    if (RunningPlaybacksManager.CheckForExistingParameters(sp, out existing) < 0)
                    {
                        CPlayback newPlayback;

                        if (IsVPOSPlayback)
                        {
                            POSPlaybackCreator creator = new POSPlaybackCreator();
                            var registerNumber = VPOSContext.Server.GetCameraRelatedRegister(sp.CameraNumber);
                            if (!creator.LaunchPOSPlayBack(sp, VPOSContext.TerminalNo, registerNumber,
                                    VPOSContext.PlaybackInitialTimeStamp,
                                    out newPlayback))
                            {
                                // A failed POS launch counts as no footage but shows no message.
                                noFootageOccurred = true;
                            }
                        }
                        else
                        {
                            Parser parser = null;
                            bool tooManyCameras;
                            if (!RunningPlaybacksManager.CreatePlaybackWindow(sp, -1, false, ref parser, null, out tooManyCameras,
                                    out newPlayback))
                            {
                                // A failure caused by too many cameras neither sets
                                // noFootageOccurred nor shows a message here.
                                if (!tooManyCameras)
                                {
                                    noFootageOccurred = true;
                                    if (showMessages)
                                    {
                                        Vigil.Gui.VigilMessageBox.Show(Languages.GetLanString("IDS_NO_FOOTAGE_AVAILABLE"), sp.CameraName,
                                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    }
                                }
                            }
                        }
                    }
                }
            }

            CGlobals.IsAddCameraToSync = false;
            // All playbacks are synchronized afterwards, even when no camera was added.
            SynchronizeAll(true);
        }

        public void HideVPOS()
        {
            // The hideVPOS flag is set along with hiding the VPOS form and its toolbar button.
            this.hideVPOS = true;
            VPOSForm.Hide();
            this.VPOS.Visible = false;
        }
        
        public Form GetForm()
        {
            // Gives callers that hold this window through an interface access to it as a Form.
            return this;
        }
    }
}
