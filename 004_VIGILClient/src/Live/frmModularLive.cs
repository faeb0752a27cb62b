/*
 * Hosts one camera's live video as a borderless MDI child box in the snap layout, wrapping a
 * LiveFeed control with a header bar (snapController), decode and record-status icons, an optional
 * door button and a person image. ShowLive resolves the server and camera from a tree key, logs on
 * if needed, checks permissions, applies stream settings and starts the feed;
 * ChangeDigitalPTZPreset and ChangePhysicalPTZPreset later rebuild that key and restart the view.
 * Feed paints, the live-viewed event and snap transforms all funnel into AdjustScreenControl,
 * which keeps the aspect ratio and suspends or resumes other lives when this box is maximized.
 * Three timers drive mouse-based auto-hide, the person image dwell and a periodic decode-icon
 * refresh. Closing stops the live and writes an audit entry, and disposing releases audio talk.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using ATLPARSERLib;
using ATLLIVEFEEDCLIENTLib;
using VIGILClient.VIGILCom;
using VIGILClient.VIGILCom.VigilCommon;
using VIGILClient.ClientSettings;
using Vigil.Gui;
using Vigil.Gui.Forms;
using Vigil.Localization;
using Vigil.Theme;
using VIGILClient.Live;
using VIGILClient.MainUI;
using VIGILClient.Snaplayout;
using VIGILClient.Utils;

namespace VIGILClient.Live
{
    /// <summary>
    /// Serves as an ILiveViewerForm for the live provider and as an ISnapLayoutBox for the snap
    /// layout; many of its public members forward straight to the single LiveFeed control or its
    /// LiveFeedObject.
    /// </summary>
    public class frmModularLive : FormVigilBase, ILiveViewerForm, ISnapLayoutBox
    {
        /// <summary>
        /// Window state seen at the end of the previous AdjustScreenControl pass. Comparing against
        /// it detects the step into or out of Maximized, so SuspendOtherLives is called once per
        /// transition rather than on every paint.
        /// </summary>
        private FormWindowState m_eLastWindowState;
        /// <summary>
        /// m_bPreShowKeepAspectRatio records that digital zoom control switched KeepAspectRatio
        /// off, so only this form switches it back on. m_bChgFrmSizeFromCode is raised before
        /// AdjustScreenControl sets Size and lowered by FrmModularLive_SizeChanged; while it is
        /// raised, AdjustScreenControl returns early.
        /// </summary>
        private bool m_bPreShowKeepAspectRatio, m_bChgFrmSizeFromCode;
        /// <summary>
        /// Stream mode at the last aspect adjustment. When SubStream or ReducedResolution differs
        /// from these, AdjustScreenControl copies the new values and runs itself once more before
        /// resizing.
        /// </summary>
        bool m_bLastSubStream = false, m_bLastReducedResolution = false;
        /// <summary>
        /// Backing value for ISnapLayoutBox.Visible. It can differ from Form.Visible because hiding
        /// moves the form off screen instead of calling Hide.
        /// </summary>
        private bool _isFormVisible;
        string m_snaplayoutID = string.Empty;
        /// <summary>
        /// Backing fields for the AutoHide properties; TmrMouseCheck_Tick reads them directly.
        /// </summary>
        bool autoHideHeader = false, autoHideSideControls = false, autoHideFooter = false;
        /// <summary>
        /// Keeps track of whether this stream was last maximized. Used to determine
        /// when to  suspend/unsuspend other layout boxes to avoid unnecessary CPU
        /// load.
        /// </summary>
        bool snapVideoBoxWasMaximized = false;
        /// <summary>
        /// Last known height / width of the snapVideoBox - used to detect when we
        /// should force a layout update on streams.
        /// </summary>
        long snapVideoBoxLastWidth, snapVideoBoxLastHeight;
        /// <summary>
        /// Door linked to this camera by LoadGarbeniaDoor, or null when none is linked. It gates
        /// the door submenu, the door menu and the door button.
        /// </summary>
        private VIGILClient.Garbenia.API.DoorStatusItem garbeniaDoor = null;
        /// <summary>
        /// Latest status from LiveFeed_RecordStatusChanged. It is combined with the decode mode to
        /// choose the live icon image.
        /// </summary>
        private LiveRecordStatus _liveRecordStatus = LiveRecordStatus.NoRecording;
        /// <summary>
        /// True while PersonImage_Click has doubled personImage's maximum size.
        /// </summary>
        bool personImage2x = false;

        /// <summary>
        /// Index under which the live provider tracks this form. It is passed to FormActivate,
        /// StopLive, SuspendOtherLives and ShowCameraControl.
        /// </summary>
        public int FormIndex { get; set; }
        public bool SuppressAutoSpeed { get; set; }

        public VIGILClient.Snaplayout.ISnapLayoutBox BuddyBox { get; set; }

        public SnapLayoutBoxController SnapLayoutBoxController { get => snapController; }

        /// <summary>
        /// The setter casts to LiveFeed, so assigning any other LiveFeedBase subtype throws
        /// InvalidCastException. Null passes the cast, and Dispose assigns null.
        /// </summary>
        public LiveFeedBase LiveFeed
        {
            get => liveFeed;
            set => liveFeed = (LiveFeed)value;
        }

        public string NodeIcon { get; set; } = null;

        /// <summary>
        /// Reading this property also refreshes the icon image through UpdateDecodeIcon. It then
        /// returns whichever of the two picture boxes matches the current decode mode.
        /// LiveFeed_Resize and LoadGarbeniaDoor use it to place the door strip.
        /// </summary>
        private PictureBox LiveIcon
        {
            get
            {
                bool isHardwareDecode = IsUsingGpuHardwareDecoding;
                UpdateDecodeIcon(isHardwareDecode, _liveRecordStatus);
                return isHardwareDecode ? picHardwareLiveIcon : picSoftwareLiveIcon;
            }
        }

        // Naming convention and public accessor should match other layout box forms

        public bool IsUsingGpuHardwareDecoding
        {
            get
            {
                // True only when the feed object exists and has UseFFDXVA2Decoder set, which
                // SetupGpuDecodeOnLiveFeed decides.
                return this.LiveFeed is not null && this.LiveFeed.LiveFeedObject is not null
                    && LiveFeed.LiveFeedObject.UseFFDXVA2Decoder;
            }
        }

        public string CameraName { get; set; }
        public string CameraPTZPresetName { get; set; }
        public string LiveKey { get; set; }

        /// <summary>
        /// Creates the identifier on first read, so every later read returns the same GUID string.
        /// </summary>
        public string ID
        {
            get
            {
                if (m_snaplayoutID.Length == 0)
                {
                    m_snaplayoutID = System.Guid.NewGuid().ToString();
                }

                return m_snaplayoutID;
            }
        }

        public string ServerDescription
        {
            get
            {
                if (LiveFeed == null || LiveFeed.Server == null)
                {
                    return string.Empty;
                }

                return LiveFeed.Server.Description;
            }
        }

        public int DockedUIHeight { get => 0; }

        public CServer Server { get; set; }
        public bool Maximized { get; set; }
        public bool IsClosing { get; set; }
        public int CameraNumber { get; set; }
        /// <summary>
        /// Falls back to eSlow when no feed object exists; LiveFeed itself must be non-null here.
        /// </summary>
        public ePlaySpeed FeedSpeed
        {
            get
            {
                if (LiveFeed.LiveFeedObject == null)
                {
                    return ePlaySpeed.eSlow;
                }
                return LiveFeed.LiveFeedObject.FeedSpeed;
            }
        }
        /// <summary>
        /// False when no feed object exists. ShowLive and AdjustScreenControl snapshot this value
        /// and ReducedResolution into the m_bLast fields.
        /// </summary>
        public bool SubStream
        {
            get
            {
                return LiveFeed.LiveFeedObject != null && LiveFeed.LiveFeedObject.SubStream;
            }
        }
        public bool ReducedResolution
        {
            get
            {
                return LiveFeed.LiveFeedObject != null && LiveFeed.LiveFeedObject.ReducedResolution;
            }
        }
        /// <summary>
        /// The setter writes through only when the value changes, and does nothing when no feed
        /// object exists.
        /// </summary>
        public bool TrueQuad
        {
            get
            {
                return LiveFeed.LiveFeedObject != null && ((ILiveFeed)LiveFeed.LiveFeedObject).TrueQuad;
            }
            set
            {
                if (LiveFeed.LiveFeedObject != null && ((ILiveFeed)LiveFeed.LiveFeedObject).TrueQuad != value)
                {
                    ((ILiveFeed)LiveFeed.LiveFeedObject).TrueQuad = value;
                }
            }
        }
        /// <summary>
        /// Explicit implementations expose the form's bounds to ILiveViewerForm callers.
        /// </summary>
        int ILiveViewerForm.Left => Left;
        int ILiveViewerForm.Top => Top;
        int ILiveViewerForm.Width => Width;
        int ILiveViewerForm.Height => Height;

        private ContextMenuStripLive ctxMenuRightClick;

        #region InitializeComponets

        /// <summary>
        /// InitializeComponent must run first, because the constructor subscribes to
        /// ctxMenuRightClick and reads LiveFeed, both of which are created there.
        /// </summary>
        public frmModularLive()
        {
            InitializeComponent();
            InitializeVigilForm(false);

            // Prevent crash Vigil 20980 : user locked
            MdiParent = Program.MainForm;
            // Unhooked again in Dispose before the menu is disposed.
            ctxMenuRightClick.Items["mnuAudioTalk"].Click += OnMenuAudioTalkClicked;

            LiveFeed.PbLeft.Visible = true;

            LiveFeed.AutoSpeed = SettingsManager.GetSettingInstance<LiveVideoSettings>().AutoAdjustSpeed;
            // The setting holds the dwell in seconds, so 5 becomes a 5000 ms interval; this
            // replaces the designer value.
            personImageTimer.Interval = SettingsManager.GetSettingInstance<GarbeniaSettings>().PersonImageDwellSeconds * 1000;

            // The same flag is raised again on close, Enter and Leave.
            Program.MainForm.Sites.IgnoreNextBringItemIntoViewEvent = true;

            // Only the dark theme changes the form's back color; other themes keep the designer's
            // Control color.
            if (VigilThemeManager.CurrentTheme == VigilTheme.Dark) BackColor = Color.FromArgb((byte)100, (byte)100, (byte)100);
        }

        /// <summary>
        /// Mirrors the menus, both icons and the header for right-to-left languages; nothing
        /// changes otherwise.
        /// </summary>
        protected override void FixRTLLayout()
        {
            if (RightToLeftProvider.IsRightToLeft)
            {
                RightToLeftConverter.ConvertRecursive(contextMenuStripRegister);
                RightToLeftConverter.ConvertRecursive(picSoftwareLiveIcon);
                RightToLeftConverter.ConvertRecursive(picHardwareLiveIcon);
                RightToLeftConverter.ConvertRecursive(snapController);
                RightToLeftConverter.ConvertRecursive(ctxMenuRightClick);
            }
        }

        #endregion

        #region ISnapLayoutBox members

        /// <summary>
        /// Showing calls Show, but hiding only moves the form to Left = -10000, so WinForms still
        /// counts the form as visible. A disposed form or an unchanged value is ignored.
        /// </summary>
        bool ISnapLayoutBox.Visible
        {
            get { return _isFormVisible; }
            set
            {
                if ((IsDisposed == false) && (_isFormVisible != value))
                {
                    _isFormVisible = value;
                    if (value)
                    {
                        Show();
                    }
                    else
                    {
                        Left = -10000;  // Have to do this because Hide is slow and .Net gets confused as to what layer the window is on, myriad glitches.
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// First swaps which of the two icon boxes is visible. It then picks an image key from the
        /// decode mode and record status, for example gpu_alarm for hardware decoding during alarm
        /// recording; a status not in the switch keeps cpu_normal. The Tag caches the key last
        /// applied, so repeated calls with the same inputs return early. If the key is missing from
        /// recordStatusImgList, the box is left with no image and its Tag unchanged. Exceptions are
        /// written to the console.
        /// </summary>
        public void UpdateDecodeIcon(bool isHardwareDecode, LiveRecordStatus recordStatus)
        {
            if (picHardwareLiveIcon.Visible != isHardwareDecode)
            {
                picHardwareLiveIcon.Visible = isHardwareDecode;
                picSoftwareLiveIcon.Visible = !isHardwareDecode;
            }

            string imageKey = "cpu_normal";

            switch (recordStatus)
            {
                case LiveRecordStatus.NoRecording:
                    imageKey = isHardwareDecode ? "gpu_normal" : "cpu_normal";
                    break;
                case LiveRecordStatus.MotionRecording:
                    imageKey = isHardwareDecode ? "gpu_motion" : "cpu_motion";
                    break;
                case LiveRecordStatus.ConstantRecording:
                    imageKey = isHardwareDecode ? "gpu_recording" : "cpu_recording";
                    break;
                case LiveRecordStatus.AlarmRecording:
                    imageKey = isHardwareDecode ? "gpu_alarm" : "cpu_alarm";
                    break;
                case LiveRecordStatus.PostRecording:
                    imageKey = isHardwareDecode ? "gpu_postrecording" : "cpu_postrecording";
                    break;
                case LiveRecordStatus.Following:
                    imageKey = isHardwareDecode ? "gpu_following" : "cpu_following";
                    break;
            }

            try
            {
                if (isHardwareDecode)
                {
                    if (picHardwareLiveIcon.Tag != null && picHardwareLiveIcon.Tag.Equals(imageKey))
                    {
                        return;
                    }
                    picHardwareLiveIcon.Image.Dispose();
                    picHardwareLiveIcon.Image = null;
                    if (recordStatusImgList.Images.ContainsKey(imageKey))
                    {
                        picHardwareLiveIcon.Image = recordStatusImgList.Images[imageKey];
                        picHardwareLiveIcon.Tag = imageKey;
                    }
                }
                else
                {
                    if (picSoftwareLiveIcon.Tag != null && picSoftwareLiveIcon.Tag.Equals(imageKey))
                    {
                        return;
                    }
                    picSoftwareLiveIcon.Image.Dispose();
                    picSoftwareLiveIcon.Image = null;
                    if (recordStatusImgList.Images.ContainsKey(imageKey))
                    {
                        picSoftwareLiveIcon.Image = recordStatusImgList.Images[imageKey];
                        picSoftwareLiveIcon.Tag = imageKey;
                    }
                }
            }
            catch (Exception exp)
            {
                Console.WriteLine(exp);
            }

        }

        /// <summary>
        /// Starts audio talk for this feed's server and camera, then attaches the service's talk
        /// object to the feed.
        /// </summary>
        private void OnMenuAudioTalkClicked(object sender, EventArgs e)
        {
            LocalServices.AudioTalkService.StartAudioTalk(this.LiveFeed.Server, this.LiveFeed.CameraNumber, true);
            ((LiveFeed)this.LiveFeed).AudioTalkObject = LocalServices.AudioTalkService.AudioTalk;
        }

        #region Form Events

        /// <summary>
        /// Turns off the feed's icon OSD, which the designer enables.
        /// </summary>
        private void FrmModularLive_Load(System.Object eventSender, System.EventArgs eventArgs)
        {
            LiveFeed.ShowIconOSD = false;
        }

        protected override void LoadResourceStrings()
        {
            Text = Languages.GetLanString("IDS_LIVE");
        }

        /// <summary>
        /// Activation tells the live provider this form is active and suspends running playback
        /// feeds.
        /// </summary>
        private void FrmModularLive_Activated(System.Object eventSender, System.EventArgs eventArgs)
        {
            LocalServices.LiveProvider.FormActivate(FormIndex, true);
            Playback.RunningPlaybacksManager.SuspendPlaybackFeeds();
        }

        private void FrmModularLive_Deactivate(System.Object eventSender, System.EventArgs eventArgs)
        {
            LocalServices.LiveProvider.FormActivate(FormIndex, false);
        }

        /// <summary>
        /// Cleanup runs in this order: hide, stop the decode timer, and log the close while Server
        /// is still set. Then the form detaches from the MDI parent, stops this live and releases
        /// the suspension of other lives, which a maximized box may have applied. The zoom window
        /// closes only when no live feeds remain.
        /// </summary>
        private void FrmModularLive_Closed(System.Object eventSender, System.EventArgs eventArgs)
        {
            Hide();
            tmrDecodeModeCheck.Enabled = false;

            ServerAuditLogOpenCloseLive(false);
            MdiParent = null;
            LocalServices.LiveProvider.StopLive(FormIndex);
            LocalServices.LiveProvider.SuspendOtherLives(FormIndex, false);

            if ((LocalServices.LiveProvider.LiveFeedCount() == 0) && (LocalServices.ZoomProvider.IsZoomOn == true))
            {
                LocalServices.ZoomProvider.Close();
            }

            Program.MainForm.Sites.IgnoreNextBringItemIntoViewEvent = true;
        }

        /// <summary>
        /// ResizeBegin and ResizeEnd bracket an interactive resize with SuspendLayout and
        /// ResumeLayout, so child layout runs once at the end.
        /// </summary>
        private void FrmModularLive_ResizeBegin(object sender, EventArgs e)
        {
            SuspendLayout();
        }

        private void FrmModularLive_ResizeEnd(object sender, EventArgs e)
        {
            ResumeLayout();
        }
        #endregion

        #region Adjust Screen




        /// <summary>
        /// Called on every feed paint, after the live view starts and after a snap transform. It
        /// reads the renderer's input size, normalises some heights through
        /// AdjustStandardVideoResolution, and tracks maximize transitions to suspend or resume
        /// other lives. When the window is normal and KeepAspectRatio is on, it resizes the form so
        /// the client area matches the video ratio. Unless the header is being dragged, it then
        /// refreshes the feed's screen and zoom ratio. A missing renderer or a disposed feed makes
        /// it return at once, and all exceptions are swallowed.
        /// </summary>
        public void AdjustScreenControl()
        {
            int nWidth, nHeight;

            try
            {
                if (LiveFeed == null || LiveFeed.PictureScreen == null || LiveFeed.PictureScreen.Renderer == null || LiveFeed.IsDisposed == true)
                {
                    return;
                }

                nWidth = LiveFeed.PictureScreen.Renderer.VideoInputWidth;
                nHeight = LiveFeed.PictureScreen.Renderer.VideoInputHeight;
                // Adjusts only nHeight; for example, 704x240 is treated as 704x480.
                AdjustStandardVideoResolution(nWidth, ref nHeight);

                // If we are in the process then don't need to change frome size.
                if (m_bChgFrmSizeFromCode == true)
                {
                    return;
                }

                if (WindowState == FormWindowState.Maximized)
                {
                    // Only the first pass after maximizing suspends other lives, because
                    // m_eLastWindowState is updated at the end of the method.
                    if (m_eLastWindowState != FormWindowState.Maximized)
                    {
                        LocalServices.LiveProvider.SuspendOtherLives(FormIndex, true);
                    }
                }
                else
                {
                    // Leaving Maximized resumes other lives. On that pass the aspect resize is
                    // skipped and left to a later call.
                    if (m_eLastWindowState == FormWindowState.Maximized)
                    {
                        LocalServices.LiveProvider.SuspendOtherLives(FormIndex, false);
                    }
                    // *** Live Auto Flow ***

                    // Keep Aspect Ratio
                    else if (SettingsManager.GetSettingInstance<AspectRatioSettings>().KeepAspectRatio && nWidth > 0 && nHeight > 0)
                    {
                        // Check stream mode
                        if (m_bLastSubStream != SubStream || m_bLastReducedResolution != ReducedResolution)
                        {
                            // Sub stream feed switched, adjust screen again
                            m_bLastSubStream = SubStream;
                            m_bLastReducedResolution = ReducedResolution;
                            // The m_bLast fields are updated before recursing, so the nested call
                            // takes the normal branch and the recursion stops after one level.
                            AdjustScreenControl();
                        }
                        else
                        {
                            // Normal adjustment
                            int nNewWidth = ClientSize.Height * nWidth / nHeight;

                            // Raised before Size changes; the SizeChanged handler clears it again.
                            m_bChgFrmSizeFromCode = true;

                            // The difference between outer size and client size is added back, so
                            // setting Size produces the computed client area.
                            int nWidthOfNoCtrl = Size.Width - ClientSize.Width;
                            int nHeightOfNoCtrl = Size.Height - ClientSize.Height;

                            SuspendLayout();

                            // Start to adjust this form
                            int nNewHeight = 0;

                            // Example with a 704x480 video in a 588x480 client area: nNewWidth =
                            // 480*704/480 = 704, which exceeds 588. The width branch therefore
                            // gives nNewHeight = 588*480/704 = 400 and nNewWidth = 400*704/480 =
                            // 586 by integer division. With a 640x480 video in an 800x480 client
                            // area, nNewWidth = 640 fits, so nNewHeight = 640*480/640 = 480.
                            if (ClientSize.Width >= nNewWidth)
                            {
                                // Height is a factor
                                nNewHeight = (nNewWidth * nHeight / nWidth);
                                Size = new Size(nNewWidth + nWidthOfNoCtrl, nNewHeight + nHeightOfNoCtrl);
                            }
                            else
                            {
                                // Width is a factor
                                nNewHeight = (int)(ClientSize.Width * nHeight / nWidth);
                                nNewWidth = (int)(nNewHeight * nWidth / nHeight);
                                Size = new Size(nNewWidth + nWidthOfNoCtrl, nNewHeight + nHeightOfNoCtrl);
                            }

                            ResumeLayout();
                        }
                    }
                }

                // While the header is being dragged, the screen and zoom refresh are skipped;
                // m_eLastWindowState is still recorded.
                if (!snapController.Dragging)
                {
                    ((LiveFeed)LiveFeed).RefreshScreen(true);
                    ((LiveFeed)LiveFeed).RefreshZoomRatio();
                }
                m_eLastWindowState = WindowState;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Rewrites the height for three widths and leaves every other size alone. Widths 704 and
        /// 720 map heights 240, 288 and 576 to 480, and width 352 maps 288, 480 and 576 to 240. For
        /// example, 720x576 becomes 720x480 and 352x480 becomes 352x240.
        /// </summary>
        internal void AdjustStandardVideoResolution(int nWidth, ref int nHeight)
        {
            if (nWidth == 704 || nWidth == 720)
            {
                if (nHeight == 240)
                {
                    nHeight = 480;
                }
                else if (nHeight == 576 || nHeight == 288)
                {
                    nHeight = 480;
                }
            }
            else if (nWidth == 352)
            {
                if (nHeight == 480)
                {
                    nHeight = 240;
                }
                else if (nHeight == 576 || nHeight == 288)
                {
                    nHeight = 240;
                }
            }
        }

        #endregion

        #region PictureScreen

        /// <summary>
        /// Rebuilds the right-click menu on each click. It initializes the menu for this form and
        /// decode mode, sets the audio talk item, and refills the door submenu from garbeniaDoor
        /// before showing the menu at the cursor.
        /// </summary>
        private void LiveFeed_RightClick(object sender, EventArgs e)
        {
            ctxMenuRightClick.Initialize(this, (LiveFeed)LiveFeed, false, IsUsingGpuHardwareDecoding, true);

            // set available for audio talk
            if (LiveFeed.Server.IsAudioTalkEnabled(LiveFeed.CameraNumber))
            {
                // Applies only when the camera allows audio talk. When the active talk already
                // targets this server and camera, the item is disabled only if that talk is
                // connected, and is otherwise left as initialized. Talk on any other camera, or no
                // talk, leaves the item enabled.
                if (LocalServices.AudioTalkService.AudioTalk != null &&
                    LocalServices.AudioTalkService.AudioTalk.Server == Server &&
                    LocalServices.AudioTalkService.AudioTalk.CameraNumber == CameraNumber)
                {
                    if (LocalServices.AudioTalkService.AudioTalk.IsConnected == true)
                    {
                        ctxMenuRightClick.mnuAudioTalk.Enabled = false;
                    }
                }
                else
                {
                    ctxMenuRightClick.mnuAudioTalk.Enabled = true;
                }
            }

            // A fresh GarbeniaDoorsMenu supplies the items on each click; without a door the
            // submenu is hidden.
            if (garbeniaDoor is not null)
            {
                this.ctxMenuRightClick.mnuDoor.DropDownItems.Clear();
                this.ctxMenuRightClick.mnuDoor.DropDownItems.AddRange(
                    new Garbenia.UI.GarbeniaDoorsMenu(this.garbeniaDoor.Id).MenuItems.ToArray()
                );
                this.ctxMenuRightClick.mnuDoor.Available = true;
            }
            else
            {
                this.ctxMenuRightClick.mnuDoor.Available = false;
            }

            ContextMenuHelper.ShowMenuAtCursor(ctxMenuRightClick);
        }

        /// <summary>
        /// Double-click toggles maximize in the snap layout, except while digital zoom is on.
        /// </summary>
        private void LiveFeed_DblClick(object sender, System.EventArgs e)
        {
            if (LocalServices.ZoomProvider.IsZoomOn == true)
            {
                return;
            }

            snapController.ToggleMaximized(this);
            Refresh();
        }

        /// <summary>
        /// Form.Refresh repaints the feed as well, which runs AdjustScreenControl through the
        /// feed's Paint handler.
        /// </summary>
        private void LiveFeed_VideoSizeChanged(object sender, EventArgs e)
        {
            Refresh();
        }

        /// <summary>
        /// Digital zoom runs with KeepAspectRatio off. On entering zoom control, the global setting
        /// is switched off and m_bPreShowKeepAspectRatio remembers this. On leaving, the setting is
        /// restored only if this form was the one that switched it off.
        /// </summary>
        private void LiveFeed_DigtalZoomCtrl(object sender, System.Boolean bControlling)
        {
            if (bControlling == true)
            {
                if (SettingsManager.GetSettingInstance<AspectRatioSettings>().KeepAspectRatio)
                {
                    m_bPreShowKeepAspectRatio = true;
                    SettingsManager.GetSettingInstance<AspectRatioSettings>().KeepAspectRatio.Apply(false);
                }
            }
            else
            {
                // turn off..
                if (m_bPreShowKeepAspectRatio == true)
                {
                    m_bPreShowKeepAspectRatio = false;
                    SettingsManager.GetSettingInstance<AspectRatioSettings>().KeepAspectRatio.Apply(true);
                }
            }
        }

        /// <summary>
        /// Turning digital PTZ control off closes the shared camera control window if one is open.
        /// </summary>
        private void LiveFeed_DigitalPTZCtrlChanged(object sender, LiveFeedBase.EventArgsIsDigitalPTZCtrl e)
        {
            if (e.IsDigitalPTZCtrl == false)
            {
                if (LocalServices.LiveProvider.CameraControlUI != null)
                {
                    LocalServices.LiveProvider.CameraControlUI.Close();
                }
            }
        }

        /// <summary>
        /// Destroys audio talk only when it belongs to this feed's server and camera, so talk on
        /// other cameras keeps running.
        /// </summary>
        private void LiveFeed_Disposed(object sender, EventArgs e)
        {
            if ((LocalServices.AudioTalkService != null) &&
                (LocalServices.AudioTalkService.CurrentDVR == LiveFeed.Server) &&
                (LocalServices.AudioTalkService.CameraNumber == LiveFeed.CameraNumber))
            {
                LocalServices.AudioTalkService.Destroy();
            }
        }

        /// <summary>
        /// A drop onto this feed is handled by the main form using this form's index; DragEnter
        /// allows the drop as a copy.
        /// </summary>
        private void LiveFeed_DragDrop(object sender, DragEventArgs e)
        {
            Program.MainForm.HandleLiveDragDrop(this.FormIndex);
        }

        /// <summary>
        /// Opens the live view for a tree node's key and returns true only when every step
        /// succeeds. Steps run in order: resolve the server from the key's GUID, log on if needed,
        /// check the permission, look up presets, apply saved geometry and stream options to the
        /// feed object, and only then call View. After View, the stream flags are snapshotted for
        /// AdjustScreenControl, the title and auto-hide options are set, and an open entry is
        /// written to the audit log. Any exception shows a message and yields false.
        /// </summary>
        public bool ShowLive(BriraZo.NET.Node nod, bool noConnectionPrompt, bool bDisplayNotConnectedMessage = true, bool bDisplaySockErr = true)
        {
            bool blnReturn = false;

            try
            {
                // Server is set here directly; a null lookup returns false with no message.
                Server = LocalServices.DvrServers[CTreeViewClient.GetTVCGetGUID(nod.Data)];
                if (Server == null)
                {
                    return false;
                }

                this.NodeIcon = nod.Icon;

                // login checks
                if (!Server.LoggedOn)
                {
                    // With noConnectionPrompt the login runs straight away. Otherwise the user
                    // must confirm it first, and Cancel returns false.
                    if (noConnectionPrompt == true)
                    {
                        if (Program.MainForm.DoLogin(Server.GUID, false, false, true, true, false, false) !=
                            LoginResult.eLoginSuccess)
                        {
                            // can not login
                            return blnReturn;
                        }
                    }
                    else
                    {
                        if (VigilMessageBox.Show(
                                Languages.GetLanString("IDS_CLIENT_SERVER_NOT_CONNECTED").Replace("[XXX]",
                                    Server.Description + " [" + Server.RemoteServerOriginal + "]"),
                                Languages.GetLanString("IDS_ERRNOTCONNECTED"), MessageBoxButtons.OKCancel,
                                MessageBoxIcon.Question) == DialogResult.OK)
                        {
                            // login with prompt password
                            if (Program.MainForm.DoLogin(Server.GUID, false, false, true, true, false, false) !=
                                LoginResult.eLoginSuccess)
                            {
                                // can not login
                                return blnReturn;
                            }
                        }
                        else
                        {
                            return blnReturn;
                        }
                    }
                }

                // check permission
                if (!Server.HasPermission(61))
                {
                    // no permission - display warning
                    VigilMessageBox.Show(
                        Languages.GetLanString("IDS_LIVEVIEW_NOTALLOWED").Replace("[XXX]", Server.Description),
                        COEM.GetOEMProductName(COEM.EnumOEMProductType.eOEMClient), MessageBoxButtons.OK,
                        MessageBoxIcon.Exclamation);
                    // A missing live-view permission shows a warning naming the server and returns
                    // false.
                    return false;
                }

                // Preset numbers below 0 mean no preset. A digital preset's description comes
                // first and a physical one is appended after a space, so descriptions North and
                // Zoom1 give North Zoom1. A preset number the server does not resolve returns
                // false.
                CameraNumber = CTreeViewClient.GetTVCCameraNo(nod.Data);
                int digitalPTZPresetNo = CTreeViewClient.GetTVCDigitalPTZPresetNo(nod.Data);
                int physicalPTZPresetNo = CTreeViewClient.GetTVCPhysicalPTZPresetNo(nod.Data);
                CameraPTZPresetName = "";
                if (digitalPTZPresetNo >= 0)
                {
                    var digitalPTZPreset = Server.GetDigitalPTZPreset(CameraNumber, digitalPTZPresetNo);
                    if (digitalPTZPreset == null)
                    {
                        return false;
                    }
                    CameraPTZPresetName += digitalPTZPreset.Description;
                }

                if (physicalPTZPresetNo >= 0)
                {
                    var physicalPTZPreset = Server.GetPhysicalPTZPreset(CameraNumber, physicalPTZPresetNo);
                    if (physicalPTZPreset == null)
                    {
                        return false;
                    }
                    if (!string.IsNullOrEmpty(CameraPTZPresetName))
                    {
                        CameraPTZPresetName += " ";
                    }
                    CameraPTZPresetName += physicalPTZPreset.Description;
                }



                int nFormLeft = CTreeViewClient.GetTVCFrmLeft(nod.Data);
                int nFormTop = CTreeViewClient.GetTVCFrmTop(nod.Data);
                int nFormWidth = CTreeViewClient.GetTVCFrmWidth(nod.Data);
                int nFormHeight = CTreeViewClient.GetTVCFrmHeight(nod.Data);
                // Saved geometry applies only to a normal window, and each value of -1 keeps the
                // current one; for example, left 100 with top -1 moves the form horizontally only.
                // The single & evaluates both state checks.
                if (((WindowState == FormWindowState.Maximized) == false) &
                    ((WindowState == FormWindowState.Minimized) == false))
                {
                    Left = (nFormLeft != -1 ? nFormLeft : Left);
                    Top = (nFormTop != -1 ? nFormTop : Top);
                    Width = (nFormWidth != -1 ? nFormWidth : Width);
                    Height = (nFormHeight != -1 ? nFormHeight : Height);
                }

                LiveKey = nod.Data;
                LiveFeed.LiveFeedObject.CameraInfoOnStatusBar = false;
                LiveFeed.LiveFeedObject.TimestampVisible = false;
                LiveFeed.LiveFeedObject.FeedSpeed = CTreeViewClient.GetTVCFeedSpeed(nod.Data);
                // The sub stream is forced whenever the server denies remote main-stream access,
                // whatever the key says.
                LiveFeed.LiveFeedObject.SubStream = CTreeViewClient.GetTVCSubStream(nod.Data) || !Server.HasRemoteMainStreamPermission();
                LiveFeed.LiveFeedObject.ReducedResolution = CTreeViewClient.GetTVCReducedResolution(nod.Data);

                // Door lookup and GPU setup run before View, so UseFFDXVA2Decoder and the feed's
                // door are set when the view starts.
                LoadGarbeniaDoor();

                // Gpu Decoding
                SetupGpuDecodeOnLiveFeed();

                ((LiveFeed)LiveFeed).View(Server, CameraNumber, digitalPTZPresetNo, physicalPTZPresetNo, true);
                ((LiveFeed)LiveFeed).IsModularLiveBorderless = true;
                // The snapshot is taken after View, so AdjustScreenControl does not see a stream
                // switch on its first pass.
                m_bLastSubStream = SubStream;
                m_bLastReducedResolution = ReducedResolution;

                CameraName = Server.GetCameraName(CameraNumber);
                snapController.Title = GetTitle();

                // Auto-hide options come from the layout-wide CSnapLayout values; each setter also
                // starts or stops tmrMouseCheck.
                AutoHideHeader = CSnapLayout.AutoHideHeader;
                AutoHideSideControls = CSnapLayout.AutoHideSideControls;
                AutoHideFooter = CSnapLayout.AutoHideFooter;
                ServerAuditLogOpenCloseLive(true);

                blnReturn = true;
            }
            catch (Exception exc)
            {
                // When no server was resolved, the user is directed to the servers window;
                // otherwise the exception message is shown.
                if (Server == null)
                {
                    VigilMessageBox.Show(Languages.GetLanString("IDS_NOTCONNECTEDTOSERVER") + Languages.GetLanString("IDS_CONNECTANDTRYAGAIN"), Languages.GetLanString("IDS_ERRNOTCONNECTED"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    LocalServices.ServersUi.Show();
                }
                else
                {
                    VigilMessageBox.Show(exc.Message, Languages.GetLanString("IDS_ERRNOTCONNECTED"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }

            return blnReturn;
        }

        /// <summary>
        /// Same flow as the node overload, keyed by TreeNode.Name, plus a per-camera permission
        /// check and the wide angle view mode. Like that overload, it forces the sub
        /// stream when main stream permission is missing.
        /// </summary>
        public bool ShowLive(System.Windows.Forms.TreeNode nod, bool noConnectionPrompt, bool bDisplayNotConnectedMessage = true, bool bDisplaySockErr = true)
        {
            bool blnReturn = false;
            // The server is kept in a local, so the Server property is assigned only after the
            // live-view permission check passes.
            CServer server = null;
            try
            {
                server = LocalServices.DvrServers[CTreeViewClient.GetTVCGetGUID(nod.Name)];
                if (server == null)
                {
                    return false;
                }

                this.NodeIcon = nod.ImageKey;

                // login checks
                if (!server.LoggedOn)
                {
                    if (noConnectionPrompt == true)
                    {
                        if (Program.MainForm.DoLogin(server.GUID, false, false, true, true, false, false) !=
                            LoginResult.eLoginSuccess)
                        {
                            // can not login
                            return blnReturn;
                        }
                    }
                    else
                    {
                        if (VigilMessageBox.Show(
                                Languages.GetLanString("IDS_CLIENT_SERVER_NOT_CONNECTED").Replace("[XXX]",
                                    server.Description + " [" + server.RemoteServerOriginal + "]"),
                                Languages.GetLanString("IDS_ERRNOTCONNECTED"), MessageBoxButtons.OKCancel,
                                MessageBoxIcon.Question) == DialogResult.OK)
                        {
                            // login with prompt password
                            if (Program.MainForm.DoLogin(server.GUID, false, false, true, true, false, false) !=
                                LoginResult.eLoginSuccess)
                            {
                                // can not login
                                return blnReturn;
                            }
                        }
                        else
                        {
                            return blnReturn;
                        }
                    }
                }

                // check permission
                if (!server.HasPermission(61))
                {
                    // no permission - display warning
                    VigilMessageBox.Show(
                        Languages.GetLanString("IDS_LIVEVIEW_NOTALLOWED").Replace("[XXX]", server.Description),
                        COEM.GetOEMProductName(COEM.EnumOEMProductType.eOEMClient), MessageBoxButtons.OK,
                        MessageBoxIcon.Exclamation);
                    return false;
                }

                // Assigned before the camera check, so a refused camera still leaves Server
                // pointing at this server.
                Server = server;
                int cameraNumber = CTreeViewClient.GetTVCCameraNo(nod.Name);
                // Only this overload checks permission for the camera itself, and it shows its own
                // message before returning false.
                if (!server.HasPermissionToCamera(cameraNumber))
                {
                    VigilMessageBox.Show(Languages.GetLanString("IDS_NO_PERMISSION_TO_CAMERA"), Languages.GetLanString("IDS_NO_PERMISSION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                }
                CameraNumber = cameraNumber;

                int digitalPTZPresetNo = CTreeViewClient.GetTVCDigitalPTZPresetNo(nod.Name);
                int physicalPTZPresetNo = CTreeViewClient.GetTVCPhysicalPTZPresetNo(nod.Name);
                CameraPTZPresetName = "";
                if (digitalPTZPresetNo >= 0)
                {
                    var digitalPTZPreset = server.GetDigitalPTZPreset(cameraNumber, digitalPTZPresetNo);
                    if (digitalPTZPreset == null)
                    {
                        return false;
                    }
                    CameraPTZPresetName += digitalPTZPreset.Description;
                }

                if (physicalPTZPresetNo >= 0)
                {
                    var physicalPTZPreset = server.GetPhysicalPTZPreset(cameraNumber, physicalPTZPresetNo);
                    if (physicalPTZPreset == null)
                    {
                        return false;
                    }
                    if (!string.IsNullOrEmpty(CameraPTZPresetName))
                    {
                        CameraPTZPresetName += " ";
                    }
                    CameraPTZPresetName += physicalPTZPreset.Description;
                }

                int nFormLeft = CTreeViewClient.GetTVCFrmLeft(nod.Name);
                int nFormTop = CTreeViewClient.GetTVCFrmTop(nod.Name);
                int nFormWidth = CTreeViewClient.GetTVCFrmWidth(nod.Name);
                int nFormHeight = CTreeViewClient.GetTVCFrmHeight(nod.Name);
                // The view mode read here is applied after View as WideAngleCtrl on the feed
                // object.
                eViewMode viewMode = CTreeViewClient.GetTVCViewMode(nod.Name);
                if (((WindowState == FormWindowState.Maximized) == false) &
                    ((WindowState == FormWindowState.Minimized) == false))
                {
                    Left = (nFormLeft != -1 ? nFormLeft : Left);
                    Top = (nFormTop != -1 ? nFormTop : Top);
                    Width = (nFormWidth != -1 ? nFormWidth : Width);
                    Height = (nFormHeight != -1 ? nFormHeight : Height);
                }

                LiveKey = nod.Name;
                LiveFeed.LiveFeedObject.CameraInfoOnStatusBar = false;
                LiveFeed.LiveFeedObject.TimestampVisible = false;
                LiveFeed.LiveFeedObject.FeedSpeed = CTreeViewClient.GetTVCFeedSpeed(nod.Name);
                LiveFeed.LiveFeedObject.SubStream = CTreeViewClient.GetTVCSubStream(nod.Name) || !server.HasRemoteMainStreamPermission();
                LiveFeed.LiveFeedObject.ReducedResolution = CTreeViewClient.GetTVCReducedResolution(nod.Name);

                LoadGarbeniaDoor();

                // Gpu Decoding
                SetupGpuDecodeOnLiveFeed();

                LiveFeed.View(server, cameraNumber, digitalPTZPresetNo, physicalPTZPresetNo, true);

                liveFeed.LiveFeedObject.WideAngleCtrl = viewMode;

                ((LiveFeed)LiveFeed).IsModularLiveBorderless = true;
                m_bLastSubStream = SubStream;
                m_bLastReducedResolution = ReducedResolution;

                CameraName = server.GetCameraName(cameraNumber);
                snapController.Title = GetTitle();

                AutoHideHeader = CSnapLayout.AutoHideHeader;
                AutoHideSideControls = CSnapLayout.AutoHideSideControls;
                AutoHideFooter = CSnapLayout.AutoHideFooter;
                ServerAuditLogOpenCloseLive(true);

                blnReturn = true;
            }
            catch (Exception exc)
            {
                if (server == null)
                {
                    VigilMessageBox.Show(Languages.GetLanString("IDS_NOTCONNECTEDTOSERVER") + Languages.GetLanString("IDS_CONNECTANDTRYAGAIN"), Languages.GetLanString("IDS_ERRNOTCONNECTED"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    LocalServices.ServersUi.Show();
                }
                else
                {
                    VigilMessageBox.Show(exc.Message, Languages.GetLanString("IDS_ERRNOTCONNECTED"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }

            return blnReturn;
        }

        /// <summary>
        /// The decode-mode timer starts only once video is live, and the first aspect adjustment
        /// follows.
        /// </summary>
        private void LiveFeed_LiveViewed(object sender, EventArgs e)
        {
            tmrDecodeModeCheck.Enabled = true;
            AdjustScreenControl();
        }

        private void LiveFeed_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Copy;
        }


        /// <summary>
        /// Dispatches on the feed's icon number. Icon 0 opens camera control with index -1, 5 opens
        /// it for this form's provider index, 3 toggles mute or starts audio talk, and 4 toggles
        /// IsTalk.
        /// </summary>
        private void LiveFeed_IconClicked(object sender, LiveFeed.EventArgsIconClick e)
        {
            switch (e.IconNumber)
            {
                case 0:
                    {
                        LocalServices.LiveProvider.ShowCameraControl(-1);
                        break;
                    }
                case 3:
                    {
                        // If the running talk belongs to this camera and is connected, mute is
                        // flipped. If it belongs to this camera but is disconnected, or belongs to
                        // another camera, talk is started for the event's server and camera and
                        // attached to the feed.
                        if (LocalServices.AudioTalkService != null &&
                            LocalServices.AudioTalkService.CurrentDVR == LiveFeed.Server &&
                            LocalServices.AudioTalkService.CameraNumber == LiveFeed.CameraNumber)
                        {
                            if (LocalServices.AudioTalkService.AudioTalk.IsConnected)
                            {
                                LocalServices.AudioTalkService.AudioTalk.IsMute =
                                    !LocalServices.AudioTalkService.AudioTalk.IsMute;
                                LocalServices.AudioTalkService.UpdateContextUI();
                            }
                            else
                            {
                                if (LocalServices.AudioTalkService != null)
                                {
                                    LocalServices.AudioTalkService.StartAudioTalk(e.DVR, e.CameraNumber,
                                        LocalServices.AudioTalkService.IsFormAudioTalkVisible);
                                }

                                ((LiveFeed)LiveFeed).AudioTalkObject = LocalServices.AudioTalkService.AudioTalk;
                            }
                        }
                        else if (LocalServices.AudioTalkService != null)
                        {
                            LocalServices.AudioTalkService.StartAudioTalk(e.DVR, e.CameraNumber,
                                LocalServices.AudioTalkService.IsFormAudioTalkVisible);
                            ((LiveFeed)LiveFeed).AudioTalkObject = LocalServices.AudioTalkService.AudioTalk;
                        }
                    }
                    break;
                case 4:
                    {
                        // Talk is flipped only on this camera's connected session; otherwise the
                        // click does nothing.
                        if (LocalServices.AudioTalkService != null &&
                            LocalServices.AudioTalkService.CurrentDVR == LiveFeed.Server &&
                            LocalServices.AudioTalkService.CameraNumber == LiveFeed.CameraNumber &&
                            LocalServices.AudioTalkService.AudioTalk.IsConnected)
                        {
                            LocalServices.AudioTalkService.AudioTalk.IsTalk =
                                !LocalServices.AudioTalkService.AudioTalk.IsTalk;
                            LocalServices.AudioTalkService.UpdateContextUI();
                        }
                    }
                    break;
                case 5:
                    {
                        LocalServices.LiveProvider.ShowCameraControl(LocalServices.LiveProvider.GetLiveFormIndex(this));
                    }
                    break;
            }
        }

        /// <summary>
        /// Opens quick playback for this camera, with this form as owner. The instant-replay
        /// pre-buffer setting goes in the argument where PerformQuickSearch passes its minute
        /// count. The OSD register and preset numbers carry over.
        /// </summary>
        private void LiveFeed_QuickSearch(object sender, EventArgs e)
        {
            VIGILClient.Search.CSearch.QuickPlayback(LiveFeed.Server, LiveFeed.CameraNumber, (int)SettingsManager.GetSettingInstance<PlaybackSettings>().InstantReplayPreBuffer, string.Empty, true, this,
                    LiveFeed.OSDRegisterNumber, LiveFeed.DigitalPresetNo, LiveFeed.PhysicalPresetNo);
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Both directions need a feed object; the setter writes only when the value changes.
        /// </summary>
        public bool TimestampVisible
        {
            get
            {
                return ((ILiveFeed)LiveFeed.LiveFeedObject).TimestampVisible;
            }
            set
            {
                if (((ILiveFeed)LiveFeed.LiveFeedObject).TimestampVisible != value)
                {
                    ((ILiveFeed)LiveFeed.LiveFeedObject).TimestampVisible = value;
                }
            }
        }

        /// <summary>
        /// Whether details are embedded comes from the live video settings, not from the caller.
        /// </summary>
        public void CopyImageToClipboard(bool bWithZoom = false, bool bWithOSD = false)
        {
            ((ILiveFeed)LiveFeed.LiveFeedObject).CopyImageToClipboard(bWithZoom, SettingsManager.GetSettingInstance<LiveVideoSettings>().EmbedDetailsClipboardImagesLive, bWithOSD);
        }

        /// <summary>
        /// A manual speed marks auto speed as suppressed; AutoSpeed(true) clears the flag again.
        /// </summary>
        public void SetFeedSpeed(ePlaySpeed eSpeed)
        {
            SuppressAutoSpeed = true;
            LiveFeed.FeedSpeed = eSpeed;
        }

        public void SetLiveFrameMode(EnumLiveFrameMode eLiveFrameMode)
        {
            LiveFeed.LiveFeedObject.LiveFrameMode = eLiveFrameMode;
        }

        /// <summary>
        /// Marking the stream type as chosen by hand makes ChangeDigitalPTZPreset and
        /// ChangePhysicalPTZPreset keep this choice when several lives are open. Exceptions are
        /// written to the console.
        /// </summary>
        public void SetSubStream(bool bSubStream)
        {
            try
            {
                LiveFeed.SubStream = bSubStream;
                LiveFeed.StreamTypeManuallySelected = true;
                LiveFeed.SubStreamOrReducedStreamManuallySelected = bSubStream;
            }
            catch (Exception exc)
            {
                Console.WriteLine(exc);
            }
        }

        /// <summary>
        /// Same manual-selection bookkeeping as SetSubStream, applied to reduced resolution and
        /// without exception handling.
        /// </summary>
        public void SetReducedResolution(bool bReducedResolution)
        {
            LiveFeed.ReducedResolution = bReducedResolution;
            LiveFeed.StreamTypeManuallySelected = true;
            LiveFeed.SubStreamOrReducedStreamManuallySelected = bReducedResolution;
        }

        /// <summary>
        /// Closing runs FrmModularLive_FormClosing and then FrmModularLive_Closed, which stop the
        /// live and write the audit entry.
        /// </summary>
        public void StopFeed()
        {
            Close();
        }

        public void PreBufferAutoSense(bool bAutoSense)
        {
            LiveFeed.PreBufferAutoSense = bAutoSense;
        }

        public void AdjustPreBuffer(int nMS)
        {
            LiveFeed.PreBuffer = nMS;
        }

        public void AdjustQuality(int nQuality)
        {
        }

        public void AdjustSize(int nSize)
        {
        }

        /// <summary>
        /// The site map is refreshed after the relay command so that it shows the relay status
        /// again.
        /// </summary>
        public void SetRelay(int nRelay, bool bOn)
        {
            LiveFeed.Server.SetRelay(nRelay, bOn);
            LocalServices.SiteMap.RefreshRelayStatus(LiveFeed.Server);
        }

        /// <summary>
        /// Unlike LiveFeed_QuickSearch, this passes the caller's minute count and instant-replay
        /// flag, and no owner form.
        /// </summary>
        public void PerformQuickSearch(int nNumSearchMinutes, bool bInstantReplay)
        {
            VIGILClient.Search.CSearch.QuickPlayback(LiveFeed.Server, LiveFeed.CameraNumber, nNumSearchMinutes, string.Empty, bInstantReplay, null,
                    LiveFeed.OSDRegisterNumber, LiveFeed.DigitalPresetNo, LiveFeed.PhysicalPresetNo);
        }

        /// <summary>
        /// Compatible with the f(x) on Local Live
        /// </summary>
        /// <param name="eMode"></param>
        public void PanaPTZMode(ePanoDisplayType eMode)
        {
            // Source-video-only mode removes this camera from an open camera control window; any
            // other mode adds it back under CameraName.
            LiveFeed.PanaPTZMode = eMode;

            // update camera control UI....
            if (LocalServices.LiveProvider.CameraControlUI != null)
            {
                if (eMode == ePanoDisplayType.eSourceVideoOnly)
                {
                    LocalServices.LiveProvider.CameraControlUI.RemoveCamera(CameraNumber, Server, false, true);
                }
                else
                {
                    LocalServices.LiveProvider.CameraControlUI.AddCamera(CameraName, CameraNumber, Server, true);
                }
            }
        }

        /// <summary>
        /// Compatible with the f(x) on Local Live
        /// </summary>
        /// <param name="nViewType"></param>
        public void PanaViewType(int nViewType)
        {
            // View type 1 removes this camera from an open camera control window, and every other
            // type adds it. Nothing is done when that window is closed.
            LiveFeed.PanaViewType = nViewType;

            // update camera control UI....
            if (LocalServices.LiveProvider.CameraControlUI != null)
            {
                if (nViewType == 1)
                {
                    LocalServices.LiveProvider.CameraControlUI.RemoveCamera(CameraNumber, Server, false, true);
                }
                else
                {
                    LocalServices.LiveProvider.CameraControlUI.AddCamera(CameraName, CameraNumber, Server, true);
                }
            }
        }

        public void RotateCtrl(bool bEnable)
        {
            ((LiveFeed)LiveFeed).RotateCtrl = bEnable;
        }

        /// <summary>
        /// The repaint runs AdjustScreenControl through the feed's Paint handler.
        /// </summary>
        public void WideAngleCtrl(eViewMode eMode)
        {
            ((LiveFeed)LiveFeed).WideAngleCtrl = eMode;
            Refresh();
        }

        public void AutoSpeed(bool bEnabled)
        {
            LiveFeed.AutoSpeed = bEnabled;
            if (bEnabled == true)
            {
                SuppressAutoSpeed = false;
            }
        }

        public void OSDVisible(bool bVisible)
        {
            ((LiveFeed)LiveFeed).OSDVisible = bVisible;
        }

        /// <summary>
        /// Both this method and SetSuspended ignore the screen index, because the form holds one
        /// feed.
        /// </summary>
        public bool GetSuspended(int nScreenIndex)
        {
            return LiveFeed.Suspended;
        }

        public void SetSuspended(int nScreenIndex, bool value)
        {
            LiveFeed.Suspended = value;
        }

        public void DigitalPTZCtrl(bool bEnable)
        {
            ((LiveFeed)LiveFeed).DigitalPTZCtrl = bEnable;
        }

        public void ZoomEnabled()
        {
            LocalServices.LiveProvider.ZoomEnabled();
        }

        public void VASettings(int index, bool bChecked)
        {
            ((LiveFeed)LiveFeed).VASettingChanged(index, bChecked);
        }

        /// <summary>
        /// Select the priority audio for the camera
        /// </summary>
        /// <param name="bEnable"></param>
        /// <param name="isUserOperation">if it is user operation, we deselect the current one</param>
        public void SelectPriorityAudio(bool bEnable, bool isUserOperation = false)
        {
            // to update the front panel
            int nAudioNumber = 0;
            // Reads the name of the camera's priority audio channel, then scans the server's audio
            // names for the first non-empty, case-insensitive match. For example, names "",
            // "Lobby", "Dock" with priority "dock" select channel 2.
            bool bFound = false;
            if (bEnable == true)
            {
                string strPriorityAudio = LiveFeed.Server.PriorityAudioChannels[LiveFeed.CameraNumber];

                for (int i = 0, j = LiveFeed.Server.AudioChannelCount; i < j; i++)
                {
                    string strCurAudio = LiveFeed.Server.AudioNames[i];
                    if (strCurAudio.Length > 0 && string.Compare(strCurAudio, strPriorityAudio, true) == 0)
                    {
                        nAudioNumber = i;
                        bFound = true;
                        break;
                    }

                }

                // A match starts audio live on an audio tree key built for that channel.
                if (bFound == true)
                {
                    // build the tvc key
                    string strTvcKey = CTreeViewClient.TVCKey(CTreeViewClient.EnumTVCType.eTVCAudio,
                        LiveFeed.Server,
                        nAudioNumber,
                        "");
                    // start radio
                    Program.MainForm.AudioLive(strTvcKey);
                }

                // Priority audio is cleared in the live provider and the virtual switch before
                // this feed's flag is set. No match, or bEnable false, stops audio live with an
                // empty key and clears the flag.
                if (bFound == true)
                {
                    DeselectPriorityAudio();
                    LocalServices.VirtualSwitchModule.VirtualSwitch.DeselectPriorityAudio();

                    LiveFeed.SelectPriorityAudio = true;
                }
                else
                {
                    // stop radio
                    Program.MainForm.AudioLive("");
                    LiveFeed.SelectPriorityAudio = false;
                }
            }
            else
            {
                // stop radio
                Program.MainForm.AudioLive("");
                LiveFeed.SelectPriorityAudio = false;
            }


        }

        #endregion

        private void DeselectPriorityAudio()
        {
            LocalServices.LiveProvider.DeselectPriorityAudio();
        }

        // Show Control
        public void ShowCameraControl()
        {
            LocalServices.LiveProvider.ShowCameraControl(this.FormIndex);
        }

        // fullscreen
        public void ShowFullScreen()
        {
        }


        /// <summary>
        /// Rebuilds LiveKey for a new digital preset and restarts the view on it. The key's type
        /// field becomes 35 for a preset and 4 for -1, and the preset field is replaced. If a live
        /// with the resulting key already exists, nothing changes. After View, the stream mode is
        /// chosen again for the number of open lives, and the title is rebuilt.
        /// </summary>
        public void ChangeDigitalPTZPreset(int digitalPresetNo)
        {
            // Fetched before the try. For -1 the result is not used, because the name is read only
            // when a preset is chosen.
            var digitalPTZPreset = LiveFeed.Server.GetDigitalPTZPreset(CameraNumber, digitalPresetNo);

            int nLiveCount = LocalServices.LiveProvider.LiveFeedCount();

            Boolean bChangeSubStreamMode = digitalPresetNo >= 0;

            try
            {
                string tvcKey;

                if (bChangeSubStreamMode == true)
                {
                    tvcKey = CTreeViewClient.ReplaceTVCFieldOfKey(LiveKey, CTreeViewClient.EnumTVCKeyField.eTVCFieldID,
                        35.ToString());

                    tvcKey = CTreeViewClient.ReplaceTVCFieldOfKey(tvcKey,
                        CTreeViewClient.EnumTVCKeyField.eTVCFieldDigitalPTZPresetNO, digitalPresetNo.ToString());
                }
                else
                {
                    tvcKey = CTreeViewClient.ReplaceTVCFieldOfKey(LiveKey, CTreeViewClient.EnumTVCKeyField.eTVCFieldID,
                        4.ToString());

                    tvcKey = CTreeViewClient.ReplaceTVCFieldOfKey(tvcKey,
                        CTreeViewClient.EnumTVCKeyField.eTVCFieldDigitalPTZPresetNO, digitalPresetNo.ToString());
                }


                // If a live with this key already exists, this form is left unchanged.
                if (LocalServices.LiveProvider.FindExistingLive(tvcKey))
                {
                    return;
                }

                LiveKey = tvcKey;
                CameraPTZPresetName = bChangeSubStreamMode ? digitalPTZPreset.Description : "";
                // Text is cleared; the visible title comes from snapController.Title, which is set
                // at the end.
                Text = string.Empty;

                LiveFeed.View(LiveFeed.Server, CameraNumber, digitalPresetNo, -1, false);

                // Check whether we need to enable sub-stream / reduced resolution for multiple videos
                bool bUseSubStreamOrReduceResolution = nLiveCount > 1;

                // The manual choice overrides only when several lives are open. With 3 lives and
                // main stream picked by hand, the flag becomes false and the main stream is kept.
                // With a single live it stays false whatever was picked.
                if (bUseSubStreamOrReduceResolution && LiveFeed.StreamTypeManuallySelected)
                {
                    //override whether using sub stream / reduced resolution
                    //taken from user click Settings -> Main Stream OR use the value taken by the query string on start
                    bUseSubStreamOrReduceResolution = LiveFeed.SubStreamOrReducedStreamManuallySelected;
                }

                //otherwise, use sub-stream for multiple screens if possible, or low-resolution if possible, whichever takes priority
                //based on the configurations in the server: server.IsSubstreamEnabled, server.IsAllowRapidLowResolutionStream
                if (LiveFeed.Server.IsSubStreamEnabled(LiveFeed.CameraNumber))
                {
                    LiveFeed.SubStream = bUseSubStreamOrReduceResolution;
                }
                else if (LiveFeed.Server.IsAllowRapidStreamOnLive)
                {
                    // Reduced resolution changes only when the setting allows it or the user chose
                    // a stream type. Cameras with a sub stream never change ReducedResolution
                    // here.
                    if (SettingsManager.GetSettingInstance<LiveVideoSettings>().ReducedResolution || LiveFeed.StreamTypeManuallySelected)
                    {
                        LiveFeed.ReducedResolution = bUseSubStreamOrReduceResolution;
                    }
                }

                m_bLastSubStream = SubStream;
                snapController.Title = GetTitle();
            }
            catch (Exception exc)
            {
                if (LiveFeed.Server == null)
                {
                    VigilMessageBox.Show(Languages.GetLanString("IDS_NOTCONNECTEDTOSERVER") + Languages.GetLanString("IDS_CONNECTANDTRYAGAIN"), Languages.GetLanString("IDS_ERRNOTCONNECTED"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    LocalServices.ServersUi.Show();
                }
                else
                {
                    VigilMessageBox.Show(exc.Message, Languages.GetLanString("IDS_ERRNOTCONNECTED"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }

        }

        /// <summary>
        /// Same flow as ChangeDigitalPTZPreset for a physical preset: rebuild the key, skip when
        /// that key is already live, restart the view with no digital preset, then reapply the
        /// stream choice and the title.
        /// </summary>
        public void ChangePhysicalPTZPreset(int physicalPresetNo)
        {
            int nLiveCount = LocalServices.LiveProvider.LiveFeedCount();

            try
            {
                // The menu offers only existing presets; the key becomes a physical PTZ key (type 36)
                // with the preset number, as a physical preset node of the tree holds it.
                string tvcKey = CTreeViewClient.ReplaceTVCFieldOfKey(LiveKey, CTreeViewClient.EnumTVCKeyField.eTVCFieldID,
                    ((int)CTreeViewClient.EnumTVCType.eTVCPhysicalPTZ).ToString());

                tvcKey = CTreeViewClient.ReplaceTVCFieldOfKey(tvcKey,
                    CTreeViewClient.EnumTVCKeyField.eTVCFieldPhysicalPTZPresetNO, physicalPresetNo.ToString());

                if (LocalServices.LiveProvider.FindExistingLive(tvcKey))
                {
                    return;
                }

                LiveKey = tvcKey;
                CameraPTZPresetName = LiveFeed.Server.GetPhysicalPTZPreset(CameraNumber, physicalPresetNo).Description;
                Text = string.Empty;

                LiveFeed.View(LiveFeed.Server, CameraNumber, -1, physicalPresetNo, false);

                // View resets the stream mode; it is set again as for a digital preset.
                bool bUseSubStreamOrReduceResolution = nLiveCount > 1;

                if (bUseSubStreamOrReduceResolution && LiveFeed.StreamTypeManuallySelected)
                {
                    bUseSubStreamOrReduceResolution = LiveFeed.SubStreamOrReducedStreamManuallySelected;
                }

                if (LiveFeed.Server.IsSubStreamEnabled(LiveFeed.CameraNumber))
                {
                    LiveFeed.SubStream = bUseSubStreamOrReduceResolution;
                }
                else if (LiveFeed.Server.IsAllowRapidStreamOnLive)
                {
                    if (SettingsManager.GetSettingInstance<LiveVideoSettings>().ReducedResolution || LiveFeed.StreamTypeManuallySelected)
                    {
                        LiveFeed.ReducedResolution = bUseSubStreamOrReduceResolution;
                    }
                }

                m_bLastSubStream = SubStream;
                snapController.Title = GetTitle();
            }
            catch (Exception exc)
            {
                if (LiveFeed.Server == null)
                {
                    VigilMessageBox.Show(Languages.GetLanString("IDS_NOTCONNECTEDTOSERVER") + Languages.GetLanString("IDS_CONNECTANDTRYAGAIN"), Languages.GetLanString("IDS_ERRNOTCONNECTED"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    LocalServices.ServersUi.Show();
                }
                else
                {
                    VigilMessageBox.Show(exc.Message, Languages.GetLanString("IDS_ERRNOTCONNECTED"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        public void EnableFocus()
        {
            // A live box has no timeline row, so only the activation applies.
            if (!IsDisposed)
            {
                Activate();
            }
        }

        /// <summary>
        /// True if this form is 'selected', i.e. has the generic controls active.
        /// </summary>
        public bool Selected
        {
            get
            {
                return snapController.Selected;
            }
            set
            {
                snapController.Selected = value;
            }
        }

        /// <summary>
        /// Gets the ID of the layout page that this box belongs to (i.e. live, playback...)
        /// </summary>
        public string LayoutPage
        {
            get
            {
                return "live";
            }
        }

        /// <summary>
        /// If true, the snapvideo box header (containing close button) will be hidden
        /// when the mouse is moved away from it.
        /// </summary>
        public bool AutoHideHeader
        {
            get
            {
                return autoHideHeader;
            }
            set
            {
                autoHideHeader = value;

                if (snapController != null)
                {
                    // The header stays visible while the box is selected, even with auto-hide on.
                    // The mouse timer runs while any of the three auto-hide options is on.
                    snapController.Visible = !autoHideHeader || Selected;
                }

                if (tmrMouseCheck != null)
                {
                    tmrMouseCheck.Enabled = value || AutoHideSideControls || AutoHideFooter;
                }
            }
        }

        /// <summary>
        /// If true, the snapvideo side controls will be hidden
        /// when the mouse is moved away from them.
        /// </summary>
        public bool AutoHideSideControls
        {
            get
            {
                return autoHideSideControls;
            }
            set
            {
                autoHideSideControls = value;

                if (LiveFeed != null)
                {
                    // Turning auto-hide on hides the side toolbar at once; the mouse handlers
                    // reveal it on hover.
                    LiveFeed.TbSide.Visible = !autoHideSideControls;
                }

                if (tmrMouseCheck != null)
                {
                    tmrMouseCheck.Enabled = value || AutoHideHeader || AutoHideFooter;
                }
            }
        }

        /// <summary>
        /// If true, the snapvideo footer controls will be hidden
        /// when the mouse is moved away from the video stream client area.
        /// </summary>
        public bool AutoHideFooter
        {
            get
            {
                return autoHideFooter;
            }
            set
            {
                autoHideFooter = value;

                if (LiveFeed != null)
                {
                    // Turning auto-hide on hides the status footer until the mouse nears the
                    // bottom edge.
                    LiveFeed.FraStatus.Visible = !autoHideFooter;
                }

                if (tmrMouseCheck != null)
                {
                    tmrMouseCheck.Enabled = value || AutoHideHeader || AutoHideSideControls;
                }
            }
        }

        #region OSD information

        /// <summary>
        /// Register picker menu, built on demand by LiveFeed_LivePOSClick; its item Tags hold the
        /// register number passed on click.
        /// </summary>
        private ContextMenuStrip contextMenuStripRegister;

        /// <summary>
        /// Ctrl plus middle-click toggles this box's selection through CSnapLayout.
        /// </summary>
        private void SnapController_ControllerMouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Middle && (ModifierKeys & Keys.Control) == Keys.Control)
            {
                CSnapLayout.UpdateSnapLayoutBoxSelect(this, !this.Selected);
            }
        }

        /// <summary>
        /// Runs after the snap layout moves or resizes this box. The aspect adjustment runs only if
        /// the size differs from the last one seen here. The suspension of other lives follows
        /// changes in the maximized state, and the feed's left panel is repainted.
        /// </summary>
        private void SnapController_TransformComplete(object Sender, EventArgs e)
        {
            if (snapVideoBoxLastWidth != Width || snapVideoBoxLastHeight != Height)
            {
                snapVideoBoxLastWidth = Width;
                snapVideoBoxLastHeight = Height;

                AdjustScreenControl();
            }

            bool maximized = CSnapLayout.IsMaximizedSnapVideoBox(this);

            if (maximized != snapVideoBoxWasMaximized)
            {
                LocalServices.LiveProvider.SuspendOtherLives(FormIndex, maximized);
                snapVideoBoxWasMaximized = maximized;
            }

            if (LiveFeed != null && !LiveFeed.IsDisposed && LiveFeed.PbLeft != null)
            {
                LiveFeed.PbLeft.Refresh();
            }
        }

        /// <summary>
        /// While an option is on, the mouse position decides each part's visibility; the header
        /// also stays visible while the box is selected.
        /// </summary>
        private void LiveFeed_MouseMove(object sender, MouseEventArgs e)
        {
            if (AutoHideHeader)
            {
                snapController.Visible = CGlobals.GetControlRect(snapController).Contains(Control.MousePosition) || Selected;
            }

            if (AutoHideSideControls)
            {
                LiveFeed.TbSide.Visible = CGlobals.GetControlRect(LiveFeed.TbSide).Contains(Control.MousePosition);
            }
            if (AutoHideFooter)
            {
                var mousePointArea = new Rectangle(Control.MousePosition.X - 25, Control.MousePosition.Y - 30, 50, 50); // use a rectangle around the mouse instead of a point because the screen stretches the underlying stream display
                // For a mouse at (400, 300), the test box spans 375..425 by 270..320. The footer
                // shows when that box meets a rectangle of the status frame's size placed at the
                // feed's bottom edge, converted to screen coordinates.
                Rectangle liveAreaBottomRect = LiveFeed.FraStatus.ClientRectangle;
                liveAreaBottomRect.Y = LiveFeed.Height;

                LiveFeed.FraStatus.Visible = mousePointArea.IntersectsWith(LiveFeed.RectangleToScreen(liveAreaBottomRect)); // rectangle / point detection
            }
        }

        /// <summary>
        /// Chooses which POS data view to open from the camera's mapped registers. None opens the
        /// all-registers view (-1), and one opens it by its 1-based number. Several use the feed's
        /// OSD register or, when that is negative, show a picker; registers 0 and 2 give items
        /// tagged -1, 1 and 3.
        /// </summary>
        private void LiveFeed_LivePOSClick(object sender, EventArgs e)
        {
            var registers = LiveFeed.Server.GetMappedPOSRegisters(LiveFeed.CameraNumber);
            if (registers.Count == 0)
            {
                LocalServices.PosModule.POSLiveEngine.ShowServerLivePOSDataView(this.LiveFeed.Server, true, -1);
            }
            else if (registers.Count == 1)
            {
                LocalServices.PosModule.POSLiveEngine.ShowServerLivePOSDataView(this.LiveFeed.Server, true, registers[0] + 1);
            }
            else // more than 1
            {
                if (this.LiveFeed.OSDRegisterNumber >= 0)
                {
                    LocalServices.PosModule.POSLiveEngine.ShowServerLivePOSDataView(this.LiveFeed.Server, true, this.LiveFeed.OSDRegisterNumber);
                }
                else // default register not mapped to camera - so display menu
                {
                    contextMenuStripRegister.Items.Clear();

                    var allRegistersMenuItem = new ToolStripMenuItem();
                    allRegistersMenuItem.Text = Languages.GetLanString("IDS_ALL_REGISTERS");
                    allRegistersMenuItem.Tag = -1;
                    allRegistersMenuItem.AutoSize = true;
                    this.contextMenuStripRegister.Items.Add(allRegistersMenuItem);

                    foreach (int registerNo in registers)
                    {
                        var registerItem = new ToolStripMenuItem();
                        registerItem.Text = Languages.GetLanString("IDS_DEFAULTREGISTER") + ": " + (registerNo + 1).ToString();
                        registerItem.Tag = registerNo + 1; // ToolStripMenuItem tag is 1 indexed
                        registerItem.AutoSize = true;
                        this.contextMenuStripRegister.Items.Add(registerItem);
                    }

                    this.contextMenuStripRegister.Show(Cursor.Position.X, Cursor.Position.Y);
                }
            }
        }

        /// <summary>
        /// Created in InitializeComponent and refilled on each click.
        /// </summary>
        ContextMenuStrip contextMenuStripDigitalPresets;
        ContextMenuStrip contextMenuStripDoors;
        /// <summary>
        /// Lists the camera's digital presets, with a first item for the plain camera (Tag -1) and
        /// a check mark on the preset now shown. Each click calls ChangeDigitalPTZPreset; a foreach
        /// variable is fresh on each iteration, so each lambda captures its own preset number.
        /// Nothing is shown when the server check fails or no presets exist.
        /// </summary>
        private void LiveFeed_DigitalPresetsClick(object sender, EventArgs e)
        {
            if (!this.LiveFeed.Server.CheckDigitalPTZPresets(LiveFeed.CameraNumber))
            {
                return;
            }

            this.contextMenuStripDigitalPresets.Items.Clear();
            var digitalPresets = this.LiveFeed.Server.GetDigitalPTZPresetsByCamera(LiveFeed.CameraNumber);
            if (digitalPresets != null && digitalPresets.Count > 0)
            {
                var cameraDefaultItem = new ToolStripMenuItem();
                cameraDefaultItem.Text = CameraName;
                cameraDefaultItem.Tag = -1;
                cameraDefaultItem.AutoSize = true;
                if (this.LiveFeed.DigitalPresetNo == -1)
                {
                    cameraDefaultItem.Checked = true;
                }
                cameraDefaultItem.Click += (object? itemSender, EventArgs itemE) =>
                {
                    this.ChangeDigitalPTZPreset(-1);
                };
                this.contextMenuStripDigitalPresets.Items.Add(cameraDefaultItem);

                foreach (int digitalPresetNo in digitalPresets.Keys)
                {
                    var digitalPresetItem = new ToolStripMenuItem();
                    digitalPresetItem.Text = digitalPresets[digitalPresetNo].Description;
                    digitalPresetItem.Tag = digitalPresetNo;
                    digitalPresetItem.AutoSize = true;
                    if (this.LiveFeed.DigitalPresetNo == digitalPresetNo)
                    {
                        digitalPresetItem.Checked = true;
                    }
                    digitalPresetItem.Click += (object? itemSender, EventArgs itemE) =>
                    {
                        this.ChangeDigitalPTZPreset(digitalPresetNo);
                    };
                    this.contextMenuStripDigitalPresets.Items.Add(digitalPresetItem);
                }

                this.contextMenuStripDigitalPresets.Show(Cursor.Position.X, Cursor.Position.Y);
            }
        }

        /// <summary>
        /// The Tag is -1 for all registers, or the 1-based register number.
        /// </summary>
        private void ContextMenuStripRegister_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            LocalServices.PosModule.POSLiveEngine.ShowServerLivePOSDataView(this.LiveFeed.Server, true, (int)e.ClickedItem.Tag);
        }

        private void LiveFeed_OSDVisibleClick(object sender, LiveFeed.OSDVisibleClickEventArgs e)
        {
            this.OSDVisible(e.IsVisible);
        }

        /// <summary>
        /// Every paint of the feed runs AdjustScreenControl. Its transition checks keep repeated
        /// paints from suspending other lives again.
        /// </summary>
        private void LiveFeed_Paint(object sender, PaintEventArgs e)
        {
            AdjustScreenControl();
        }

        /// <summary>
        /// Pins both decode icons to the feed's bottom-right corner, or the left edge in
        /// right-to-left layouts. It then places the door strip right-aligned just above the
        /// visible icon, lays out the person image and stretches the status footer to the feed
        /// width.
        /// </summary>
        private void LiveFeed_Resize(object sender, EventArgs e)
        {
            if (LiveFeed != null)
            {
                try
                {
                    picSoftwareLiveIcon.Top = LiveFeed.Top + LiveFeed.Height - picSoftwareLiveIcon.Height;

                    if (RightToLeftProvider.IsRightToLeft)
                    {
                        picSoftwareLiveIcon.Left = 0;
                    }
                    else
                    {
                        picSoftwareLiveIcon.Left = LiveFeed.Left + LiveFeed.Width - picSoftwareLiveIcon.Width;
                    }
                    picHardwareLiveIcon.Location = picSoftwareLiveIcon.Location;

                }
                catch (Exception exp)
                {
                    Console.WriteLine(exp);
                }

                // Reading LiveIcon also refreshes the icon image.
                tsDoor.Top = LiveIcon.Top - tsDoor.Height;
                tsDoor.Left = LiveIcon.Right - tsDoor.Width;

                LayoutPersonImage();

                LiveFeed.FraStatus.Width = LiveFeed.Width;
            }
        }

        public void ResetRenderer()
        {
            ((LiveFeed)LiveFeed).ResetRenderer();
        }

        public void RefreshCameraNames()
        {
            if (!IsDisposed)
            {
                if (LiveFeed != null)
                {
                    if (!LiveFeed.IsDisposed)
                    {
                        if (LiveFeed.Server != null)
                        {
                            snapController.Title = GetTitle();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Hides the header when the mouse leaves it, unless the box is selected or its drop-down
        /// menu is open.
        /// </summary>
        private void SnapController_MouseLeave(object sender, EventArgs e)
        {
            if (snapController != null)
            {
                if (AutoHideHeader && !Selected)
                {
                    if (!snapController.DropDownMenuVisible)
                    {
                        snapController.Visible = false;
                    }
                }
            }
        }

        /// <summary>
        /// Leaving the form hides the header under the same rules, and hides the footer while
        /// footer auto-hide is on.
        /// </summary>
        private void FrmModularLive_MouseLeave(object sender, EventArgs e)
        {
            if (AutoHideHeader && snapController != null)
            {
                if (!Selected)
                {
                    if (!snapController.DropDownMenuVisible)
                    {
                        snapController.Visible = false;
                    }
                }
            }

            if (AutoHideFooter)
            {
                if (LiveFeed != null && !LiveFeed.IsDisposed)
                {
                    LiveFeed.FraStatus.Visible = false;
                }
            }
        }

        /// <summary>
        /// The footer hides only when the mouse leaves below the feed's bottom edge; moving up into
        /// the video does not hide it.
        /// </summary>
        private void LiveFeed_LabelStatusLeave(object sender, EventArgs e)
        {
            if (LiveFeed != null && !LiveFeed.IsDisposed)
            {
                if ((LiveFeed.PointToClient(Control.MousePosition).Y >= LiveFeed.Height) && AutoHideFooter)
                {
                    LiveFeed.FraStatus.Visible = false;
                }
            }
        }

        /// <summary>
        /// Polls every 600 ms while an auto-hide option is on, and stops itself once the form is
        /// disposing or disposed.
        /// </summary>
        private void TmrMouseCheck_Tick(object sender, EventArgs e)
        {
            if (this.Disposing || this.IsDisposed)
            {
                tmrMouseCheck.Stop();
                return;
            }

            if (autoHideHeader)
            {
                snapController.Visible = (CGlobals.GetControlRect(snapController).Contains(Control.MousePosition) || Selected || snapController.DropDownMenuVisible);
            }

            if (autoHideSideControls)
            {
                LiveFeed.TbSide.Visible = CGlobals.GetControlRect(LiveFeed.TbSide).Contains(Control.MousePosition);
            }

            //mouse is in the area or not
            if (AutoHideFooter)
            {
                Rectangle liveArea = CGlobals.GetControlRect(this);
                Point currentMousePointer = Control.MousePosition;

                // The footer shows only while the mouse is inside the form and within the bottom
                // FraStatus.Height pixels. With a form bottom of 500 and a 20-pixel footer, Y from
                // 480 to 499 shows it.
                LiveFeed.FraStatus.Visible = liveArea.Contains(currentMousePointer) && !(currentMousePointer.Y < (liveArea.Bottom - liveFeed.FraStatus.Height));
            }
        }

        /// <summary>
        /// Any size change ends the code-driven resize started in AdjustScreenControl, and keeps
        /// the header as wide as the form.
        /// </summary>
        private void FrmModularLive_SizeChanged(object sender, EventArgs e)
        {
            m_bChgFrmSizeFromCode = false;
            SuspendLayout();

            if (snapController != null)
            {
                snapController.Width = this.Width;
            }
            ResumeLayout();
        }

        /// <summary>
        /// Acts only when GPU decoding is enabled in the hardware settings. It then turns the
        /// decoder on exactly when the live provider reports more than one feed, so one feed uses
        /// software decoding and two or more use the hardware decoder. The icon is updated to match
        /// at once.
        /// </summary>
        private void SetupGpuDecodeOnLiveFeed()
        {
            if (SettingsManager.GetSettingInstance<HardwareSettings>().IsUseGPUDecoding)
            {
                bool bUse = LocalServices.LiveProvider.LiveFeedCount() > 1;
                if (this.LiveFeed is not null && LiveFeed.LiveFeedObject is not null)
                {
                    LiveFeed.LiveFeedObject.UseFFDXVA2Decoder = bUse;
                    UpdateDecodeIcon(bUse, this._liveRecordStatus);
                }
            }
        }

        private void LiveFeed_DoorClick(object sender, EventArgs e)
        {
            this.OpenDoorContextMenu();
        }

        /// <summary>
        /// Refills the door menu from a fresh GarbeniaDoorsMenu and shows it at the cursor; without
        /// a door nothing happens.
        /// </summary>
        private void OpenDoorContextMenu()
        {
            if (this.garbeniaDoor is not null)
            {
                this.contextMenuStripDoors.Items.Clear();
                this.contextMenuStripDoors.Items.AddRange(
                    new Garbenia.UI.GarbeniaDoorsMenu(this.garbeniaDoor.Id).MenuItems.ToArray()
                );
                this.contextMenuStripDoors.Show(Cursor.Position.X, Cursor.Position.Y);
            }
        }

        /// <summary>
        /// Acts only when the integration is on. It looks up the door for this server alias and
        /// camera and hands it to the feed. When a door exists and the setting allows, it shows the
        /// door button above the live icon; otherwise the button and the person image are hidden.
        /// With the integration off, garbeniaDoor keeps its value.
        /// </summary>
        private void LoadGarbeniaDoor()
        {
            if (LocalServices.Garbenia.UsingGarbenia)
            {
                this.garbeniaDoor = LocalServices.Garbenia.GetAssociatedDoor(this.Server.VigilConnectAlias, this.CameraNumber);
                ((LiveFeed)this.LiveFeed).GarbeniaDoor = this.garbeniaDoor;

                if (this.garbeniaDoor is not null && SettingsManager.GetSettingInstance<GarbeniaSettings>().ShowDoorIconOnLive)
                {
                    this.UpdateGarbeniaDoor(this.garbeniaDoor);

                    this.btnDoor.ToolTipText = this.garbeniaDoor.Door;
                    this.tsDoor.Size = new Size(btnDoor.Width, btnDoor.Height);
                    this.tsDoor.Top = LiveIcon.Top - this.tsDoor.Height;
                    this.tsDoor.Left = LiveIcon.Right - this.tsDoor.Width;
                    this.tsDoor.Visible = true;
                    this.tsDoor.BringToFront();
                }
                else
                {
                    this.tsDoor.Visible = false;
                    personImage.Visible = false;
                }
            }
        }

        private void BtnDoor_Click(object sender, EventArgs e)
        {
            this.OpenDoorContextMenu();
        }

        /// <summary>
        /// A right click on the door button acts as a left click.
        /// </summary>
        private void BtnDoor_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                this.btnDoor.PerformClick();
            }
        }

        /// <summary>
        /// True only when a door is linked and its Id equals doorId.
        /// </summary>
        public bool HasGarbeniaDoor(String doorId)
        {
            return this.garbeniaDoor is not null && this.garbeniaDoor.Id == doorId;
        }

        /// <summary>
        /// Maps a door status to an icon name. An offline or null status gives closedgray, held
        /// open or forced open gives openred, and otherwise the lock status picks the color; an
        /// unknown lock status stays closedgray. Comparisons ignore case, so an online door with
        /// LockStatus LockedNormal gives closedgreen.
        /// </summary>
        public void UpdateGarbeniaDoor(VIGILClient.Garbenia.API.DoorStatusItem doorStatus)
        {
            // Toggle door icon based on update event

            var image = "closedgray";
            if (doorStatus is not null && doorStatus.Online)
            {
                if (doorStatus.DoorStatus.ToLower() == "heldopen" || doorStatus.DoorStatus.ToLower() == "forcedopen")
                {
                    image = "openred";
                }
                else
                {
                    switch (doorStatus.LockStatus.ToLower())
                    {
                        case "unlockednormal": image = "openblue"; break;
                        case "lockednormal": image = "closedgreen"; break;
                        case "unlockedoverridden": image = "openyellow"; break;
                        case "lockedoverridden": image = "closedred"; break;
                    }
                }
            }

            // The Tag caches the icon name, so the images are swapped only on change. The 16-pixel
            // icon goes to the feed's side toolbar Door item and the 24-pixel one to the door
            // button.
            if (this.btnDoor.Tag is null || this.btnDoor.Tag.ToString() != image)
            {
                var smallIcon = image switch
                {
                    "openblue" => App.Resources.Resources.GarbeniaDoorOpenBlue16,
                    "closedgreen" => App.Resources.Resources.GarbeniaDoorClosedGreen16,
                    "openyellow" => App.Resources.Resources.GarbeniaDoorOpenYellow16,
                    "openred" => App.Resources.Resources.GarbeniaDoorOpenRed16,
                    "closedred" => App.Resources.Resources.GarbeniaDoorClosedRed16,
                    _ => App.Resources.Resources.GarbeniaDoorClosedGray16,
                };
                var largeIcon = image switch
                {
                    "openblue" => App.Resources.Resources.GarbeniaDoorOpenBlue24,
                    "closedgreen" => App.Resources.Resources.GarbeniaDoorClosedGreen24,
                    "openyellow" => App.Resources.Resources.GarbeniaDoorOpenYellow24,
                    "openred" => App.Resources.Resources.GarbeniaDoorOpenRed24,
                    "closedred" => App.Resources.Resources.GarbeniaDoorClosedRed24,
                    _ => App.Resources.Resources.GarbeniaDoorClosedGray24,
                };
                this.btnDoor.Tag = image;
                this.liveFeed.tbSide.Items["Door"].Image = smallIcon;
                this.btnDoor.Image = largeIcon;
            }
        }

        /// <summary>
        /// A null image is ignored. The dwell timer is stopped and restarted, so the dwell counts
        /// from the latest image.
        /// </summary>
        public void ShowPersonImage(Image image)
        {
            if (image is null)
            {
                return;
            }

            personImageTimer.Enabled = false;
            personImage.Image = image;

            this.LayoutPersonImage();

            this.personImage.Visible = true;
            this.personImage.BringToFront();
            personImageTimer.Enabled = true;
        }

        /// <summary>
        /// Hides the image once and stops the timer until the next ShowPersonImage.
        /// </summary>
        private void PersonImageTimer_Tick(object sender, EventArgs e)
        {
            personImageTimer.Enabled = false;
            personImage.Visible = false;
        }

        /// <summary>
        /// Fits the image between the header bottom and the door strip top, keeping the maximum
        /// size's ratio when space is short. With a 60x80 maximum and 40 pixels free, the image is
        /// 40 high and 30 wide; a negative gap is clamped to 0. The image is right-aligned with the
        /// door strip and placed just below the header.
        /// </summary>
        private void LayoutPersonImage()
        {
            int availableHeight = Math.Max(0, tsDoor.Top - snapController.Bottom);

            if (availableHeight < personImage.MaximumSize.Height)
            {
                var ratio = (double)personImage.MaximumSize.Width / personImage.MaximumSize.Height;
                personImage.Height = availableHeight;
                personImage.Width = (int)(personImage.Height * ratio);
            }
            else
            {
                personImage.Size = this.personImage.MaximumSize;
            }

            personImage.Location = new Point(tsDoor.Right - personImage.Width, snapController.Height);
        }

        private void FrmModularLive_Enter(object sender, EventArgs e)
        {
            Program.MainForm.Sites.IgnoreNextBringItemIntoViewEvent = true;
        }

        private void FrmModularLive_Leave(object sender, EventArgs e)
        {
            Program.MainForm.Sites.IgnoreNextBringItemIntoViewEvent = true;
        }

        /// <summary>
        /// Each click doubles or halves the maximum size, from 60x80 to 120x160 and back, then lays
        /// the image out again.
        /// </summary>
        private void PersonImage_Click(object sender, EventArgs e)
        {
            if (!this.personImage2x)
            {
                this.personImage.MaximumSize = new Size(
                    this.personImage.MaximumSize.Width * 2,
                    this.personImage.MaximumSize.Height * 2);
            }
            else
            {
                this.personImage.MaximumSize = new Size(
                    this.personImage.MaximumSize.Width / 2,
                    this.personImage.MaximumSize.Height / 2);
            }
            personImage2x = !personImage2x;
            LayoutPersonImage();
        }

        /// <summary>
        /// Writes an audit entry only while a user is logged on. Camera numbers are shown 1-based,
        /// so camera 0 logs Open live: Camera 1.
        /// </summary>
        private void ServerAuditLogOpenCloseLive(bool openingLive)
        {
            if (Server is not null && Server.LoggedOnUser is not null)
            {
                var currentAction = (openingLive ? "Open live" : "Close live") + ": Camera " + (CameraNumber + 1).ToString();
                var remarksDetails = "User: " + Server.LoggedOnUser.UserName + ", Device: CLIENT, Session ID: " + Server.LoginSessionID;
                Server.AddAuditLogEntry(currentAction, 0, "", remarksDetails, 0, "");
            }
        }

        /// <summary>
        /// Refreshes the decode icon every 5000 ms while the form is visible, and stops itself on
        /// disposal. ISnapLayoutBox hiding moves the form rather than hiding it, so Visible stays
        /// true in that state.
        /// </summary>
        private void TmrDecodeModeCheck_Tick(object sender, EventArgs e)
        {
            if (Disposing || IsDisposed) { tmrDecodeModeCheck.Stop(); return; }
            if (!Visible) return;

            this.UpdateDecodeIcon(this.IsUsingGpuHardwareDecoding, this._liveRecordStatus);
        }

        /// <summary>
        /// Stores the status so that the timer and LiveIcon reuse it.
        /// </summary>
        private void LiveFeed_RecordStatusChanged(object sender, LiveRecordStatus recordStatus)
        {
            this._liveRecordStatus = recordStatus;
            UpdateDecodeIcon(IsUsingGpuHardwareDecoding, _liveRecordStatus);
        }

        /// <summary>
        /// Set at the start of closing, before FrmModularLive_Closed runs.
        /// </summary>
        private void FrmModularLive_FormClosing(object sender, FormClosingEventArgs e)
        {
            IsClosing = true;
        }

        /// <summary>
        /// Lets the theme manager replace recordStatusImgList, whose keys UpdateDecodeIcon looks
        /// up.
        /// </summary>
        protected override void LoadResourceIcons()
        {
            VigilThemeManager.LoadResourceIconsForImageList(ref recordStatusImgList);
        }

        /// <summary>
        /// Builds the header text from the localized live label, the camera name, the preset name,
        /// the lowercased localized on word and the server description. A preset name is wrapped in
        /// spaces, which gives a double space before it. Without a server, only the live label is
        /// returned.
        /// </summary>
        private string GetTitle()
        {
            if (Server != null)
            {
                return string.Format(
                    "{0}{1} {2}{3} {4}",
                    Languages.GetLanString("IDS_LIVE") + ": ",
                    Server.GetCameraName(CameraNumber),
                    string.IsNullOrEmpty(CameraPTZPresetName) ? "" : " " + CameraPTZPresetName + " ",
                    Languages.GetLanString("IDS_ON").ToLower(),
                    Server.Description);
            }
            return Languages.GetLanString("IDS_LIVE");
        }
        #endregion

        #region Layout transform methods

        public void PreTransform() // Turn off video display and OSD timer.
        {
            this.LiveFeed.LiveFeedObject.Pause();
        }

        public void PostTransform() // Turn video display and OSD timer back on again.
        {
            this.LiveFeed.LiveFeedObject.Unpause(500);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer-created controls; InitializeComponent wires liveFeed and snapController to the
        /// handlers above.
        /// </summary>
        private LiveFeed liveFeed;
        private System.ComponentModel.IContainer components;
        private SnapLayoutBoxController snapController;
        private SafePictureBox picSoftwareLiveIcon;
        private System.Windows.Forms.Timer tmrMouseCheck;
        private PictureBox personImage;
        private System.Windows.Forms.Timer personImageTimer;
        private Vigil.Gui.Ctrl.VigilToolStrip tsDoor;
        private ToolStripButton btnDoor;
        private SafePictureBox picHardwareLiveIcon;
        private System.Windows.Forms.Timer tmrDecodeModeCheck;
        private ImageList recordStatusImgList;

        /// <summary>
        /// The IsDisposed guard makes this run once. Managed disposing unhooks and disposes the
        /// right-click menu and the components container. In either case, the audio talk service is
        /// destroyed, priority audio is stopped, and the feed is disposed and cleared before the
        /// base form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!IsDisposed)
            {
                if (disposing && components != null)
                {
                    if (ctxMenuRightClick != null)
                    {
                        ctxMenuRightClick.Items["mnuAudioTalk"].Click -= OnMenuAudioTalkClicked;
                        ctxMenuRightClick.Dispose();
                        ctxMenuRightClick = null;
                    }
                    components.Dispose();
                }

                if (LiveFeed != null)
                {
                    if (LocalServices.AudioTalkService != null)
                    {
                        LocalServices.AudioTalkService.Destroy();
                    }
                    SelectPriorityAudio(false);
                    LiveFeed.Dispose();
                    LiveFeed = null;
                }

                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Builds the controls and wires their events. recordStatusImgList names its twelve images
        /// with cpu_ and gpu_ keys for the six record states that UpdateDecodeIcon uses.
        /// tmrMouseCheck ticks every 600 ms, and the person image starts at 60x80, which
        /// LayoutPersonImage treats as the maximum. The constructor replaces the personImageTimer
        /// interval set here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmModularLive));
            this.contextMenuStripRegister = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.picSoftwareLiveIcon = new SafePictureBox(this.components);
            this.tmrMouseCheck = new System.Windows.Forms.Timer(this.components);
            this.contextMenuStripDigitalPresets = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMenuStripDoors = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.personImage = new System.Windows.Forms.PictureBox();
            this.personImageTimer = new System.Windows.Forms.Timer(this.components);
            this.tsDoor = new Vigil.Gui.Ctrl.VigilToolStrip();
            this.btnDoor = new System.Windows.Forms.ToolStripButton();
            this.picHardwareLiveIcon = new SafePictureBox(this.components);
            this.tmrDecodeModeCheck = new System.Windows.Forms.Timer(this.components);
            this.snapController = new VIGILClient.Snaplayout.SnapLayoutBoxController();
            this.liveFeed = new LiveFeed();
            this.ctxMenuRightClick = new ContextMenuStripLive();
            this.recordStatusImgList = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.picSoftwareLiveIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.personImage)).BeginInit();
            this.tsDoor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picHardwareLiveIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // contextMenuStripRegister
            // 
            this.contextMenuStripRegister.ImageScalingSize = new System.Drawing.Size(0, 0);
            this.contextMenuStripRegister.Name = "contextMenuStripRegister";
            this.contextMenuStripRegister.ShowImageMargin = false;
            this.contextMenuStripRegister.ShowItemToolTips = false;
            this.contextMenuStripRegister.Size = new System.Drawing.Size(36, 4);
            this.contextMenuStripRegister.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.ContextMenuStripRegister_ItemClicked);
            // 
            // picSoftwareLiveIcon
            // 
            this.picSoftwareLiveIcon.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.picSoftwareLiveIcon.ErrorImage = ((System.Drawing.Image)(resources.GetObject("picSoftwareLiveIcon.ErrorImage")));
            this.picSoftwareLiveIcon.Image = ((System.Drawing.Image)(resources.GetObject("picSoftwareLiveIcon.Image")));
            this.picSoftwareLiveIcon.Location = new System.Drawing.Point(526, 460);
            this.picSoftwareLiveIcon.Margin = new System.Windows.Forms.Padding(0);
            this.picSoftwareLiveIcon.Name = "picSoftwareLiveIcon";
            this.picSoftwareLiveIcon.Size = new System.Drawing.Size(16, 16);
            this.picSoftwareLiveIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picSoftwareLiveIcon.TabIndex = 9;
            this.picSoftwareLiveIcon.TabStop = false;
            // 
            // tmrMouseCheck
            // 
            this.tmrMouseCheck.Interval = 600;
            this.tmrMouseCheck.Tick += new System.EventHandler(this.TmrMouseCheck_Tick);
            // 
            // contextMenuStripDigitalPresets
            // 
            this.contextMenuStripDigitalPresets.ImageScalingSize = new System.Drawing.Size(0, 0);
            this.contextMenuStripDigitalPresets.Name = "contextMenuStripRegister";
            this.contextMenuStripDigitalPresets.ShowCheckMargin = true;
            this.contextMenuStripDigitalPresets.ShowImageMargin = false;
            this.contextMenuStripDigitalPresets.ShowItemToolTips = false;
            this.contextMenuStripDigitalPresets.Size = new System.Drawing.Size(61, 4);
            // 
            // contextMenuStripDoors
            // 
            this.contextMenuStripDoors.Name = "contextMenuStripDoors";
            this.contextMenuStripDoors.Size = new System.Drawing.Size(61, 4);
            // 
            // personImage
            // 
            this.personImage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.personImage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.personImage.Location = new System.Drawing.Point(512, 31);
            this.personImage.MaximumSize = new System.Drawing.Size(60, 80);
            this.personImage.Name = "personImage";
            this.personImage.Size = new System.Drawing.Size(60, 80);
            this.personImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.personImage.TabIndex = 11;
            this.personImage.TabStop = false;
            this.personImage.Visible = false;
            this.personImage.Click += new System.EventHandler(this.PersonImage_Click);
            // 
            // personImageTimer
            // 
            this.personImageTimer.Interval = 5000;
            this.personImageTimer.Tick += new System.EventHandler(this.PersonImageTimer_Tick);
            // 
            // tsDoor
            // 
            this.tsDoor.AutoSize = false;
            this.tsDoor.BackColor = System.Drawing.Color.Black;
            this.tsDoor.Dock = System.Windows.Forms.DockStyle.None;
            this.tsDoor.GripMargin = new System.Windows.Forms.Padding(0);
            this.tsDoor.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsDoor.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnDoor});
            this.tsDoor.Location = new System.Drawing.Point(504, 389);
            this.tsDoor.Name = "tsDoor";
            this.tsDoor.Padding = new System.Windows.Forms.Padding(0);
            this.tsDoor.Size = new System.Drawing.Size(61, 28);
            this.tsDoor.TabIndex = 14;
            this.tsDoor.Visible = false;
            // 
            // btnDoor
            // 
            this.btnDoor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnDoor.Image = App.Resources.Resources.GarbeniaDoorClosedGray24;
            this.btnDoor.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnDoor.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDoor.Margin = new System.Windows.Forms.Padding(0);
            this.btnDoor.Name = "btnDoor";
            this.btnDoor.Size = new System.Drawing.Size(28, 28);
            this.btnDoor.Click += new System.EventHandler(this.BtnDoor_Click);
            this.btnDoor.MouseUp += new System.Windows.Forms.MouseEventHandler(this.BtnDoor_MouseUp);
            // 
            // picHardwareLiveIcon
            // 
            this.picHardwareLiveIcon.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.picHardwareLiveIcon.ErrorImage = ((System.Drawing.Image)(resources.GetObject("picHardwareLiveIcon.ErrorImage")));
            this.picHardwareLiveIcon.Image = ((System.Drawing.Image)(resources.GetObject("picHardwareLiveIcon.Image")));
            this.picHardwareLiveIcon.Location = new System.Drawing.Point(552, 460);
            this.picHardwareLiveIcon.Margin = new System.Windows.Forms.Padding(0);
            this.picHardwareLiveIcon.Name = "picHardwareLiveIcon";
            this.picHardwareLiveIcon.Size = new System.Drawing.Size(16, 16);
            this.picHardwareLiveIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picHardwareLiveIcon.TabIndex = 15;
            this.picHardwareLiveIcon.TabStop = false;
            // 
            // tmrDecodeModeCheck
            // 
            this.tmrDecodeModeCheck.Interval = 5000;
            this.tmrDecodeModeCheck.Tick += new System.EventHandler(this.TmrDecodeModeCheck_Tick);
            // 
            // snapController
            // 
            this.snapController.AutoSize = true;
            this.snapController.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.snapController.BackColor = System.Drawing.SystemColors.ButtonShadow;
            this.snapController.ColSpan = 1;
            this.snapController.DefaultHandleStyle = "";
            this.snapController.Dock = System.Windows.Forms.DockStyle.Top;
            this.snapController.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.snapController.Location = new System.Drawing.Point(1, 1);
            this.snapController.Margin = new System.Windows.Forms.Padding(0);
            this.snapController.Maximized = false;
            this.snapController.Name = "snapController";
            this.snapController.RowSpan = 1;
            this.snapController.Selected = false;
            this.snapController.Size = new System.Drawing.Size(586, 16);
            this.snapController.TabIndex = 1;
            this.snapController.TransformComplete += new System.EventHandler(this.SnapController_TransformComplete);
            this.snapController.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SnapController_ControllerMouseDown);
            this.snapController.MouseLeave += new System.EventHandler(this.SnapController_MouseLeave);
            // 
            // liveFeed
            // 
            this.liveFeed.AllowDrop = true;
            this.liveFeed.AudioTalkObject = null;
            this.liveFeed.AutoSpeed = false;
            this.liveFeed.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.liveFeed.BackColor = System.Drawing.Color.Black;
            this.liveFeed.CameraControlType = EnumCameraType.eUnknownProtocol;
            this.liveFeed.CameraNumber = -1;
            this.liveFeed.DigitalPresetNo = -1;
            this.liveFeed.Dock = System.Windows.Forms.DockStyle.Fill;
            this.liveFeed.FeedSpeed = ePlaySpeed.eMaximum;
            this.liveFeed.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.liveFeed.GarbeniaDoor = null;
            this.liveFeed.IsModularLiveBorderless = false;
            this.liveFeed.IsVirtualMonitor = false;
            this.liveFeed.Location = new System.Drawing.Point(1, 1);
            this.liveFeed.Margin = new System.Windows.Forms.Padding(2);
            this.liveFeed.MonitorNumber = -1;
            this.liveFeed.Name = "liveFeed";
            this.liveFeed.NormalColor = System.Drawing.Color.Empty;
            this.liveFeed.OSDFeed = COSDConfig.EnumOSDFeed.None;
            this.liveFeed.OSDRegisterNumber = -1;
            this.liveFeed.OSDVisible = true;
            this.liveFeed.PhysicalPresetNo = -1;
            this.liveFeed.PTZEnabled = false;
            this.liveFeed.ReducedResolution = false;
            this.liveFeed.Selected = false;
            this.liveFeed.SelectedColor = System.Drawing.Color.Empty;
            this.liveFeed.SelectPriorityAudio = false;
            this.liveFeed.Server = null;
            this.liveFeed.ShowIconOSD = true;
            this.liveFeed.ShowRecordStatus = true;
            this.liveFeed.ShowTimestamp = false;
            this.liveFeed.Size = new System.Drawing.Size(586, 478);
            this.liveFeed.StreamTypeManuallySelected = false;
            this.liveFeed.SubStream = false;
            this.liveFeed.SubStreamOrReducedStreamManuallySelected = false;
            this.liveFeed.Suspended = false;
            this.liveFeed.TabIndex = 0;
            this.liveFeed.RightClick += new System.EventHandler(this.LiveFeed_RightClick);
            this.liveFeed.VideoSizeChanged += new System.EventHandler(this.LiveFeed_VideoSizeChanged);
            this.liveFeed.LiveViewed += new System.EventHandler(this.LiveFeed_LiveViewed);
            this.liveFeed.DigtalZoomCtrl += new LiveFeedBase.DigtalZoomCtrlHandler(this.LiveFeed_DigtalZoomCtrl);
            this.liveFeed.DigitalPTZCtrlChanged += new LiveFeedBase.EventHandlerDigitalPTZCtrlChanged(this.LiveFeed_DigitalPTZCtrlChanged);
            this.liveFeed.PlaybackClick += new System.EventHandler(this.LiveFeed_QuickSearch);
            this.liveFeed.LivePOSClick += new System.EventHandler(this.LiveFeed_LivePOSClick);
            this.liveFeed.DigitalPresetsClick += new System.EventHandler(this.LiveFeed_DigitalPresetsClick);
            this.liveFeed.LabelStatusLeave += new System.EventHandler(this.LiveFeed_LabelStatusLeave);
            this.liveFeed.DoorClick += new System.EventHandler(this.LiveFeed_DoorClick);
            this.liveFeed.RecordStatusChanged += new LiveFeedBase.RecordStatusChangedHandler(this.LiveFeed_RecordStatusChanged);
            this.liveFeed.IconClicked += new LiveFeed.EventHandlerIconClick(this.LiveFeed_IconClicked);
            this.liveFeed.OSDVisibleClick += new System.EventHandler<LiveFeed.OSDVisibleClickEventArgs>(this.LiveFeed_OSDVisibleClick);
            this.liveFeed.DragDrop += new System.Windows.Forms.DragEventHandler(this.LiveFeed_DragDrop);
            this.liveFeed.DragEnter += new System.Windows.Forms.DragEventHandler(this.LiveFeed_DragEnter);
            this.liveFeed.Paint += new System.Windows.Forms.PaintEventHandler(this.LiveFeed_Paint);
            this.liveFeed.DoubleClick += new System.EventHandler(this.LiveFeed_DblClick);
            this.liveFeed.MouseMove += new System.Windows.Forms.MouseEventHandler(this.LiveFeed_MouseMove);
            this.liveFeed.Resize += new System.EventHandler(this.LiveFeed_Resize);
            this.liveFeed.Disposed += new System.EventHandler(this.LiveFeed_Disposed);
            // 
            // ctxMenuRightClick
            // 
            this.ctxMenuRightClick.Name = "ctxMenuRightClick";
            this.ctxMenuRightClick.ShowItemToolTips = false;
            this.ctxMenuRightClick.Size = new System.Drawing.Size(205, 500);
            // 
            // recordStatusImgList
            // 
            this.recordStatusImgList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("recordStatusImgList.ImageStream")));
            this.recordStatusImgList.TransparentColor = System.Drawing.Color.Transparent;
            this.recordStatusImgList.Images.SetKeyName(0, "cpu_normal");
            this.recordStatusImgList.Images.SetKeyName(1, "cpu_motion");
            this.recordStatusImgList.Images.SetKeyName(2, "cpu_recording");
            this.recordStatusImgList.Images.SetKeyName(3, "cpu_alarm");
            this.recordStatusImgList.Images.SetKeyName(4, "cpu_postrecording");
            this.recordStatusImgList.Images.SetKeyName(5, "cpu_following");
            this.recordStatusImgList.Images.SetKeyName(6, "gpu_normal");
            this.recordStatusImgList.Images.SetKeyName(7, "gpu_motion");
            this.recordStatusImgList.Images.SetKeyName(8, "gpu_recording");
            this.recordStatusImgList.Images.SetKeyName(9, "gpu_alarm");
            this.recordStatusImgList.Images.SetKeyName(10, "gpu_postrecording");
            this.recordStatusImgList.Images.SetKeyName(11, "gpu_following");
            // 
            // frmModularLive
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(588, 480);
            this.ControlBox = false;
            this.Controls.Add(this.picHardwareLiveIcon);
            this.Controls.Add(this.personImage);
            this.Controls.Add(this.snapController);
            this.Controls.Add(this.picSoftwareLiveIcon);
            this.Controls.Add(this.liveFeed);
            this.Controls.Add(this.tsDoor);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Location = new System.Drawing.Point(4, 23);
            this.Name = "frmModularLive";
            this.Padding = new System.Windows.Forms.Padding(1);
            this.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Activated += new System.EventHandler(this.FrmModularLive_Activated);
            this.Closed += new System.EventHandler(this.FrmModularLive_Closed);
            this.Deactivate += new System.EventHandler(this.FrmModularLive_Deactivate);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmModularLive_FormClosing);
            this.Load += new System.EventHandler(this.FrmModularLive_Load);
            this.ResizeBegin += new System.EventHandler(this.FrmModularLive_ResizeBegin);
            this.ResizeEnd += new System.EventHandler(this.FrmModularLive_ResizeEnd);
            this.SizeChanged += new System.EventHandler(this.FrmModularLive_SizeChanged);
            this.Enter += new System.EventHandler(this.FrmModularLive_Enter);
            this.Leave += new System.EventHandler(this.FrmModularLive_Leave);
            this.MouseLeave += new System.EventHandler(this.FrmModularLive_MouseLeave);
            ((System.ComponentModel.ISupportInitialize)(this.picSoftwareLiveIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.personImage)).EndInit();
            this.tsDoor.ResumeLayout(false);
            this.tsDoor.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picHardwareLiveIcon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

    }
}
