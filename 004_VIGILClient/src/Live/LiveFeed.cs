/*
 * Shows one camera's live video in a WinForms user control. It drives a COM live-feed object
 * (LiveFeedObject) that renders into a maskable picture box, and turns mouse, wheel and slider
 * input into either digital pan and zoom on the decoded picture or physical PTZ commands sent
 * through a camera-control client. View() configures and starts the feed for the current Server
 * and CameraNumber; Stop, Reset and ReleaseLiveFeedObject wind it down. The feed's FrameStatus
 * event drives UpdateFrameStatus, while a one-second timer drives RefreshToolbar, which rebuilds
 * the side toolbar from server permissions and feed state. The mouse handlers, ZoomDigitally and
 * several timer ticks share the last pan point (m_nLastX/m_nLastY) and the view-degree slider. On
 * relay connections a pause timer suspends the feed after the server's live-minute limit, and a
 * click then resumes every feed paused that way.
 */
using ATLLIVEFEEDCLIENTLib;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VIGILClient.Analytics.ANPR;
using VIGILClient.ClientSettings;
using VIGILClient.Export;
using VIGILClient.Garbenia.API;
using VIGILClient.MainUI;
using VIGILClient.Playback;
using VIGILClient.VIGILCom.Common;
using VIGILClient.VIGILCom.Helpers;
using VIGILClient.VIGILCom.VASettings;
using VIGILClient.VIGILCom.VigilCommon;
using Vigil.Gui;
using Vigil.Gui.Ctrl;
using Vigil.Localization;
using Vigil.Theme;
using VIGILClient.EdgeDevices.UdpCamSimulatedDvr;

namespace VIGILClient.Live
{
    public class LiveFeed : LiveFeedBase
    {
        /// <summary>
        /// Full, unzoomed view degree on the feed object's 0..100 scale. ZoomDigitally never writes
        /// less than MIN_VIEW_DEGREE_VAL, so the tightest digital zoom is a view degree of 4.
        /// Panorama drags also clamp mouse coordinates to 0..MAX_VIEW_DEGREE_VAL before passing
        /// them to PanaCtrl.
        /// </summary>
        private const int MAX_VIEW_DEGREE_VAL = 100;
        private const int MIN_VIEW_DEGREE_VAL = 4;

        private bool m_bShowTimestamp;
        private bool m_bShowRecordStatus;
        private bool m_bSelected;
        private bool m_bVirtualMonitor;
        private bool m_bSubStream;
        private bool m_bReducedResolution;
        private bool m_bAutoSpeed;
        /// <summary>
        /// Environment.TickCount, in milliseconds, of the last automatic speed change.
        /// AutoFeedSpeed sets it and the AutoSpeed setter zeroes it; AutoSpeedNeedAdjust stays
        /// false until more than 10 s have passed since this value.
        /// </summary>
        private int m_nLastAutoSpeedAdjust;
        /// <summary>
        /// Window handle passed to the feed as hWndVirtualSwitch in View; -1 means none.
        /// UserControlInitialize and Reset both restore -1, and LiveFeed_MouseMove only moves focus
        /// to the slider when it is set.
        /// </summary>
        private int m_hWndHardwareWindow;
        /// <summary>
        /// Toggled on each TmrLiveStatus_Tick, so while the feed is healthy imgStatus is visible on
        /// one tick and hidden on the next, giving a blink with a two-second period.
        /// </summary>
        private bool m_bFlashStatus;
        /// <summary>
        /// Last video input size read from the renderer, 0 until the first frame.
        /// CheckVideoSizeChange compares against it to detect a size change, and
        /// GetRenderedVideoSize uses it as the source aspect ratio.
        /// </summary>
        private int m_nVideoWidth;
        private int m_nVideoHeight;
        /// <summary>
        /// Set true only at the end of Dispose. Timers that are started with Enabled =
        /// !m_bUnitialized stay off after that, so mouse and zoom handlers that fire during
        /// teardown cannot restart them.
        /// </summary>
        private bool m_bUnitialized;
        private ATLLIVEFEEDCLIENTLib.ICameraControlClient m_oCamControl;
        /// <summary>
        /// Set by a double click on the screen; MskScreen_MouseUpEvent clears it and then waits 300
        /// ms before stopping a physical zoom, so the release that ends a double click does not cut
        /// the move short.
        /// </summary>
        private bool m_bDoubleClick;
        /// <summary>
        /// Guards OnLoad so resource strings and the DPI scaling are applied only once; running the
        /// scaling again would multiply the sizes a second time.
        /// </summary>
        private bool loaded;
        /// <summary>
        /// Backing field for OSDFeed; Reset writes it directly to None, which skips ChangeOSDFeed
        /// on a feed object that is about to be released.
        /// </summary>
        private COSDConfig.EnumOSDFeed osdFeed;
        private DoorStatusItem garbeniaDoor;

        private AnprPlatesForm anprForm;

        private readonly bool m_bFlash;
        private readonly bool m_IconEnabled;
        /// <summary>
        /// Last pan point handed to PanaCtrl and repeated by TmrPTZCtrl_Tick. Panorama drags store
        /// it clamped to 0..100, DigitalPTZStart and CameraZIFStart store raw mouse coordinates,
        /// and ExecuteRelativeDigitalPTZ overwrites or shifts it.
        /// </summary>
        private int m_nLastX;
        private int m_nLastY;
        private ContextMenuExportForLiveFeed exportMenu;
        private LiveRecordStatus _liveRecordStatus;
        /// <summary>
        /// False until the first FrameStatus event after construction; UpdateFrameStatus then
        /// raises OnLiveViewed once, sets the name colour and starts the five-second decode-mode
        /// recheck clock.
        /// </summary>
        private bool _isStarted;
        /// <summary>
        /// Start of the current timed relay session, or null when nothing is being timed. The first
        /// eligible pause-timer tick sets it; StopLivePauseTimer clears it, and so does any tick on
        /// which the feed is suspended or not on a relay connection.
        /// </summary>
        private DateTime? _liveStartTime;
        /// <summary>
        /// True while the feed was suspended by the relay time limit rather than by the user.
        /// ResumeLiveIfForcedPaused only acts when this is set, and StopForcedPause clears it.
        /// </summary>
        public bool IsVideoForcePaused;

        private System.ComponentModel.IContainer components;
        internal System.Windows.Forms.Timer tmrZoomDelay;
        internal System.Windows.Forms.PictureBox imgStatus;
        internal System.Windows.Forms.Label lblStatus;
        internal System.Windows.Forms.Panel fraStatus;
        internal System.Windows.Forms.PictureBox picOverlayIcon;
        internal System.Windows.Forms.Timer tmrPTZCtrl;
        internal System.Windows.Forms.Timer tmrShowZoomRate;
        internal Vigil.Gui.Ctrl.VigilTrackBar sldViewDegree;
        internal System.Windows.Forms.ToolTip tooltipStatus;
        internal System.Windows.Forms.Label lblMonitor;
        internal System.Windows.Forms.Label lblName;
        internal System.Windows.Forms.Label lblCamera;
        internal System.Windows.Forms.Label lblTimestamp;
        private BriraZo.NET.MaskablePictureBox mskScreen;
        internal System.Windows.Forms.ImageList ilsToolbar;
        internal Vigil.Gui.Ctrl.VigilToolStrip tbSide;
        internal System.Windows.Forms.ToolStripButton PTZ;
        internal System.Windows.Forms.ToolStripButton OSD;
        internal System.Windows.Forms.ToolStripButton Stream;
        internal System.Windows.Forms.ToolStripButton AudioTalk;
        internal System.Windows.Forms.ToolStripButton Mic;
        internal System.Windows.Forms.ToolStripButton Playback;
        public System.Windows.Forms.Panel pnlOfMaskableScreen;
        private System.Windows.Forms.ToolStripButton LivePOS;
        private System.Windows.Forms.ToolStripButton AudioTalkStop;
        private System.Windows.Forms.Timer tmrLiveStatus;
        private System.Windows.Forms.ToolStripButton Export;
        private System.Windows.Forms.ToolStripButton InstantExport;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.Timer tmrMessage;
        public System.Windows.Forms.PictureBox pbLeft;
        private System.Windows.Forms.ToolStripButton Record;
        private System.Windows.Forms.TableLayoutPanel pnlInfoVirtualMonitor;
        private System.Windows.Forms.ToolStripButton DigitalPresets;
        private System.Windows.Forms.ToolStripButton Door;
        private System.Windows.Forms.ToolStripButton ANPRPlates;
        internal System.Windows.Forms.Timer tmrPauseLive;
        private System.Windows.Forms.Label lblPauseLiveMessage;

        /// <summary>
        /// Reassigning the current value does nothing. A real change clears the overlay and sets
        /// the column header for the new source through ChangeOSDFeed, so the caption always
        /// matches the selected source.
        /// </summary>
        public override COSDConfig.EnumOSDFeed OSDFeed
        {
            get => osdFeed;
            set
            {
                if (osdFeed != value)
                {
                    osdFeed = value;
                    ChangeOSDFeed();
                }
            }
        }

        public event EventHandlerIconClick IconClicked;

        /// <summary>
        /// Assigning a non-null door also copies its Door value into the Door button's tooltip.
        /// RefreshToolbar makes that button available only while this is non-null, and View prefers
        /// this feed over POS when choosing OSDFeed.
        /// </summary>
        public DoorStatusItem GarbeniaDoor
        {
            get => garbeniaDoor;
            set
            {
                garbeniaDoor = value;
                if (garbeniaDoor != null)
                    UpdateToolbarTooltip(nameof(Door), garbeniaDoor.Door);
            }
        }

        /// <summary>
        /// Copies the delegate to a local before the null test, so a handler removed between the
        /// test and the call cannot cause a call through null.
        /// </summary>
        protected virtual void OnIconClicked(EventArgsIconClick e)
        {
            EventHandlerIconClick handler = IconClicked;
            handler?.Invoke(this, e);
        }
        public event EventHandler<OSDVisibleClickEventArgs> OSDVisibleClick;
        protected virtual void OnOSDVisibleClick(OSDVisibleClickEventArgs e)
        {
            OSDVisibleClick?.Invoke(this, e);
        }

        /// <summary>
        /// Sent to IconClicked subscribers with the server, camera and an icon number;
        /// Toolbar1_ItemClicked passes 5 for PTZ, 3 for AudioTalk and 4 for Mic.
        /// </summary>
        public sealed class EventArgsIconClick : EventArgs
        {
            public EventArgsIconClick(CServer svr, int intCameraNumber, int intIconNumber)
            {
                DVR = svr;
                CameraNumber = intCameraNumber;
                IconNumber = intIconNumber;
            }
            public CServer DVR { get; set; }
            public int CameraNumber { get; set; }
            public int IconNumber { get; set; }
        }

        /// <summary>
        /// Carries the OSD state the user asked for; the toolbar sends the opposite of the current
        /// OSDVisible, and the subscriber decides whether to apply it.
        /// </summary>
        public sealed class OSDVisibleClickEventArgs : EventArgs
        {
            public bool IsVisible { get; set; }

            public OSDVisibleClickEventArgs(bool bVisible)
            {
                IsVisible = bVisible;
            }
        }


        public delegate void EventHandlerIconClick(object sender, EventArgsIconClick e);

        /// <summary>
        /// The order matters here. The OSD menu and the camera-control defaults are set before
        /// InitializeComponent; UserControlInitialize and InitializeEvent need the controls it
        /// creates; ReadOSDSwitchFromSettings needs the menu. eLastProtocol and
        /// m_bDigitalPTZEnabled = true are only starting values, which the CameraControlType setter
        /// replaces during View.
        /// </summary>
        public LiveFeed()
        {
            //Force initialize.
            m_bDigitalPTZEnabled = true;
            m_eCameraControlType = EnumCameraType.eLastProtocol;

            contextMenuStripOSD = new ContextMenuStripOSD();

            // Starts the decode-mode recheck clock so the five-second comparison in
            // UpdateFrameStatus has a valid base before the first frame arrives.
            _dtFirstCheckDecodeModeTime = DateTime.Now;

            InitializeComponent();
            UserControlInitialize();
            InitializeEvent();

            ShowIconOSD = true;
            PTZEnabled = true;
            PlayPriorityAudio = false;
            SelectPriorityAudio = false;
            _isStarted = false;

            // The colours are set before Selected, but m_bSelected is already false, so Selected =
            // false is a no-op here and the labels keep their designer colours until the first
            // real selection change.
            SelectedColor = Color.Red;
            NormalColor = Color.FromArgb(105, 105, 105);
            Selected = false;

            mskScreen.AllowOSD = true;
            mskScreen.RelativeMoveCtrlSupported = true;

            _liveRecordStatus = LiveRecordStatus.NoRecording;

            // -1 marks "not set" for the monitor, OSD register, digital preset and physical preset
            // numbers; View and IsDigitalPreset-based branches test against these sentinels.
            MonitorNumber = -1;
            OSDRegisterNumber = -1;
            DigitalPresetNo = -1;
            PhysicalPresetNo = -1;

            // OSD source choices from the right-click menu go through the OSDFeed setter, and the
            // four position items go to SetOSDSwitch; Dispose removes the position handlers again.
            contextMenuStripOSD.OSDFeedSelected += new ContextMenuStripOSD.OSDFeedSelectedHandler(ContextMenuStripOSD_OSDFeedSelected);
            contextMenuStripOSD.mnuSwitchToLeftTopCorner.Click += new EventHandler(MnuSwitchToLeftTopCorner_Click);
            contextMenuStripOSD.mnuSwitchToMiddleOfTopEdge.Click += new EventHandler(MnuSwitchToMiddleOfTopEdge_Click);
            contextMenuStripOSD.mnuSwitchToMiddleOfScreen.Click += new EventHandler(MnuSwitchToMiddleOfScreen_Click);
            contextMenuStripOSD.mnuSwitchToMiddleOfLeftEdge.Click += new EventHandler(MnuSwitchToMiddleOfLeftEdge_Click);

            // Ticks the position item that matches the stored OSD offsets, so the menu reflects
            // the saved setting before any feed is shown.
            ReadOSDSwitchFromSettings();

            exportMenu = new ContextMenuExportForLiveFeed(this);

            tbSide.OverflowButton.DropDownDirection = ToolStripDropDownDirection.BelowRight;

            // In the light theme the status strip switches to system colours and the status dot
            // and toolbar image list are swapped for theme resources; the ref argument lets the
            // theme manager replace the image list.
            if (VigilThemeManager.CurrentTheme == VigilTheme.Light)
            {
                lblStatus.BackColor = SystemColors.Control;
                lblStatus.ForeColor = SystemColors.ControlText;
                imgStatus.BackColor = SystemColors.Control;
                imgStatus.Image = VigilThemeManager.LoadResourceIcon(imgStatus.Image, "dot");
                VigilThemeManager.LoadResourceIconsForImageList(ref ilsToolbar);
            }
        }

        private bool m_bDigitalPTZEnabled;
        private ATLLIVEFEEDCLIENTLib.EnumCameraType m_eCameraControlType;
        private ContextMenuStripOSD contextMenuStripOSD;
        private DateTime _dtFirstCheckDecodeModeTime;


        private void ContextMenuStripOSD_OSDFeedSelected(COSDConfig.EnumOSDFeed osdFeed)
        {
            OSDFeed = osdFeed;
        }

        /// <summary>
        /// Calls the base first so Load subscribers run; the loaded flag then makes everything
        /// below run only the first time the control is loaded.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            if (loaded)
            {
                return;
            }

            // Load resource
            LoadResourceString();

            // set the focus to make the focus move from contextMenuStripOSD
            sldViewDegree.Focus();

            // Scales the status strip and toolbar images relative to 96 DPI. For example, at 144
            // DPI the ratio is 1.5, so the 16-pixel status strip becomes 24 pixels and 16x16
            // toolbar images become 24x24.
            using (Graphics g = this.CreateGraphics())
            {
                SizeF ratio = new SizeF(g.DpiX / 96, g.DpiY / 96);
                fraStatus.Height = (int)(fraStatus.Height * ratio.Height);
                tbSide.ImageScalingSize = new SizeF(tbSide.ImageScalingSize.Width * ratio.Width, tbSide.ImageScalingSize.Height * ratio.Height).ToSize();
                tbSide.Scale(ratio);
            }

            loaded = true;
        }

        /// <summary>
        /// Reads the auto-speed setting and prepares the picture box renderer. The null check
        /// matters because this also runs while the designer builds the control.
        /// </summary>
        private void UserControlInitialize()
        {
            m_bAutoSpeed = SettingsManager.GetSettingInstance<LiveVideoSettings>().AutoAdjustSpeed;

            // Creates the COM feed object that every later call goes through; Reset and
            // ReleaseLiveFeedObject release it, and Reset creates a new one.
            LiveFeedObject = new ATLLIVEFEEDCLIENTLib.LiveFeedClass();

            if (mskScreen != null)
            {
                mskScreen.RightClickZoom = false;
                mskScreen.BorderStyle = BorderStyle.None;
                mskScreen.Appearance = 1;

                if (mskScreen.Renderer != null)
                {
                    mskScreen.Renderer.ShowAspectRatio = true;
                }

                mskScreen.UseMaskLayer = true;
                mskScreen.UseSrcLayer = true;
                mskScreen.VideoType = BriraZo.NET.eVideoType.HardwareOverlayD3D;
            }

            // CameraNumber -1 makes View return early and keeps SavePresetSettings and
            // CameraZIFStart from acting until a camera is assigned.
            CameraNumber = -1;
            m_hWndHardwareWindow = -1;

            m_bShowRecordStatus = true;
            m_bShowTimestamp = true;

            // Clears the timestamp label and paints the control black, the same state used when
            // video is disabled.
            ResetStatus();
        }

        /// <summary>
        /// Forwards double clicks on the four overlay labels and the picture box to the control's
        /// own DoubleClick, so a container sees one event wherever in the tile the user clicks.
        /// </summary>
        private void InitializeEvent()
        {
            lblName.DoubleClick += new EventHandler((object sender, EventArgs eventArg) => { OnDoubleClick(eventArg); });
            lblTimestamp.DoubleClick += new EventHandler((object sender, EventArgs eventArg) => { OnDoubleClick(eventArg); });
            lblMonitor.DoubleClick += new EventHandler((object sender, EventArgs eventArg) => { OnDoubleClick(eventArg); });
            lblCamera.DoubleClick += new EventHandler((object sender, EventArgs eventArg) => { OnDoubleClick(eventArg); });

            mskScreen.DblClick += new BriraZo.NET.MaskablePictureBox.DblClickHandler((object sender, EventArgs eventArg) => { OnDoubleClick(eventArg); });
            mskScreen.Click += new BriraZo.NET.MaskablePictureBox.ClickHandler((object sender, EventArgs eventArg) => { OnClick(eventArg); });
            // Drag-drop on the picture box is passed on with null event args; the drop data is not
            // forwarded.
            mskScreen.OLEDragDrop += new BriraZo.NET.MaskablePictureBox.OLEDragDropHandler((object sender, BriraZo.NET.OLEDragDropEventArgs eventArg) => { OnDragDrop(null); });

            // The slider's focus loss is reported as the control's LostFocus.
            sldViewDegree.LostFocus += new EventHandler((object sender, EventArgs e) => { OnLostFocus(e); });
        }

        /// <summary>
        /// Returns the control to a no-camera state and swaps in a fresh feed object. The old
        /// object's dewarp and preset settings are saved inside ReleaseLiveFeedObject before it is
        /// released.
        /// </summary>
        public override void Reset()
        {
            CameraNumber = -1;
            m_hWndHardwareWindow = -1;
            m_nVideoWidth = 0;
            m_nVideoHeight = 0;

            osdFeed = COSDConfig.EnumOSDFeed.None;
            // The GarbeniaDoor setter skips the tooltip update on null, so the Door tooltip keeps
            // its last text until another door is assigned.
            GarbeniaDoor = null;

            ReleaseLiveFeedObject();
            LiveFeedObject = new LiveFeedClass();
        }

        /// <summary>
        /// Performs either a full RefreshToolbar or based on the redrawStatusBar boolean
        /// This should be the only single method that calls to redraw the items on the toolbar
        /// </summary>
        private void RefreshToolbar()
        {
            // Nothing to show in the designer or before View has assigned a server. This runs from
            // the one-second status tick, after each toolbar click, when the toolbar becomes
            // visible and after OSD toggles. Any exception is swallowed, so buttons after the
            // failing call keep their previous state until the next pass.
            if (DesignMode || Server == null)
                return;

            try
            {
                // Export is hidden while the feed is decoding through DXVA2 and has neither signal
                // loss nor a live error.
                bool dxva2Decoding = LiveFeedObject != null && !LiveFeedObject.SignalLoss && !LiveFeedObject.LiveError && LiveFeedObject.UseFFDXVA2Decoder;

                tbSide.Items["PTZ"].Visible = PTZEnabled;

                // The OSD button appears when the camera has POS OSD or a door is attached. The
                // source-choice items in its right-click menu are available only when both exist,
                // because with a single source there is nothing to choose.
                var isPOSOSDEnabled = Server.POSOSDEnabled(CameraNumber);
                if (isPOSOSDEnabled || GarbeniaDoor != null)
                {
                    UpdateToolbarImage("OSD", OSDVisible ? "OSDEnabled" : "OSDDisabled");
                    UpdateToolbarTooltip("OSD", OSDVisible ? Languages.GetLanString("IDS_DISABLE_OSD") : Languages.GetLanString("IDS_ENABLE_OSD"));
                    tbSide.Items["OSD"].Visible = true;

                    contextMenuStripOSD.mnuOSDTypePOS.Available =
                    contextMenuStripOSD.mnuOSDTypeGarbenia.Available =
                    contextMenuStripOSD.mnuOSDTypeSep.Available = isPOSOSDEnabled && GarbeniaDoor != null;

                    contextMenuStripOSD.mnuOSDTypePOS.Checked = OSDFeed == COSDConfig.EnumOSDFeed.POS;
                    contextMenuStripOSD.mnuOSDTypeGarbenia.Checked = OSDFeed == COSDConfig.EnumOSDFeed.Garbenia;
                }
                else
                {
                    tbSide.Items["OSD"].Visible = false;
                }


                // A digital preset with no OSD register has no POS data to show, so the OSD button
                // is hidden even if it was made visible above.
                if (IsDigitalPreset && OSDRegisterNumber < 0)
                {
                    tbSide.Items["OSD"].Visible = false;
                }

                // Substream
                if (Server.HasRemoteMainStreamPermission())
                {
                    // With sub stream support the Stream button toggles Main/Sub; without it, but
                    // with rapid stream allowed, it toggles Main/Reduced; otherwise it is hidden.
                    // The same button and m_bSubStream/m_bReducedResolution are toggled in
                    // Toolbar1_ItemClicked.
                    if (Server.IsSubStreamEnabled(CameraNumber))
                    {
                        UpdateToolbarImage("Stream", m_bSubStream ? "Sub" : "Main");
                        UpdateToolbarTooltip("Stream", m_bSubStream ? Languages.GetLanString("IDS_CHANGE_TO_MAIN_STREAM") : Languages.GetLanString("IDS_CHANGE_TO_SUB_STREAM"));

                        tbSide.Items["Stream"].Visible = true;
                    }
                    // Reduced Resolution
                    else if (Server.IsAllowRapidStreamOnLive)
                    {
                        UpdateToolbarImage("Stream", m_bReducedResolution ? "Reduced" : "Main");
                        UpdateToolbarTooltip("Stream", m_bReducedResolution ? Languages.GetLanString("IDS_CHANGE_TO_MAIN_STREAM") : Languages.GetLanString("IDS_CHANGE_TO_RAPID_STREAM"));

                        tbSide.Items["Stream"].Visible = true;
                    }
                    else
                    {
                        tbSide.Items["Stream"].Visible = false;
                    }
                }
                else
                {
                    tbSide.Items["Stream"].Visible = false;
                }
                // Enabled is recomputed on every pass, so the button is greyed out whenever main
                // stream permission is missing, even if it was shown.
                tbSide.Items["Stream"].Enabled = Server.HasRemoteMainStreamPermission();

                // POS
                tbSide.Items["LivePOS"].Visible = Server.POSRunning && Server.HasPermission(11000);

                // Digital PTZ
                tbSide.Items["DigitalPresets"].Visible = Server.CheckDigitalPTZPresets(CameraNumber) && !Suspended;

                // Audio Talk
                if (Server.IsAudioTalkEnabled(CameraNumber))
                {
                    // Stations
                    if (AudioTalkObject != null && AudioTalkObject.Server == Server && AudioTalkObject.CameraNumber == CameraNumber)
                    {
                        // Only an audio-talk session bound to this exact server and camera is
                        // shown as connected; a session on another tile leaves this one showing
                        // AudioTalkDisabled.
                        if (AudioTalkObject.IsConnected)
                        {
                            UpdateToolbarImage("AudioTalk", AudioTalkObject.IsMute ? "AudioTalkOff" : (m_bFlash ? "AudioTalkFlash" : "AudioTalkOn"));
                            UpdateToolbarTooltip("AudioTalk", Languages.GetLanString(AudioTalkObject.IsMute ? "IDS_UNMUTE" : "IDS_MUTE"));

                            UpdateToolbarImage("Mic", AudioTalkObject.IsTalk ? (m_bFlash ? "MicFlash" : "MicOn") : "MicOff");
                            UpdateToolbarTooltip("Mic", Languages.GetLanString(AudioTalkObject.IsTalk ? "IDS_MICROPHONE_MUTE" : "IDS_MICROPHONE_ENABLE"));

                            tbSide.Items["AudioTalk"].Visible = true;
                            tbSide.Items["Mic"].Visible = true;
                            // The microphone button is disabled when the talk session reports
                            // error code 2.
                            tbSide.Items["Mic"].Enabled = !(2 == AudioTalkObject.ErrorCode);
                            tbSide.Items["AudioTalkStop"].Visible = true;
                        }
                        else
                        {
                            UpdateToolbarImage("AudioTalk", "AudioTalkDisconnected");
                            UpdateToolbarTooltip("AudioTalk", AudioTalkObject.CurrentStatus);

                            tbSide.Items["AudioTalk"].Visible = true;
                            tbSide.Items["Mic"].Visible = false;
                            tbSide.Items["AudioTalkStop"].Visible = false;
                        }
                    }
                    // Server has support for Audio Talk
                    else
                    {
                        // The camera supports audio talk but this tile has no session yet, so only
                        // the entry button is shown and the mic and stop buttons are hidden.
                        UpdateToolbarImage("AudioTalk", "AudioTalkDisabled");
                        UpdateToolbarTooltip("AudioTalk", Languages.GetLanString("IDS_AUDIO_TALK"));

                        tbSide.Items["AudioTalk"].Visible = true;
                        tbSide.Items["Mic"].Visible = false;
                        tbSide.Items["AudioTalkStop"].Visible = false;
                    }
                }
                // Audio Talk disabled
                else
                {
                    tbSide.Items["AudioTalk"].Visible = false;
                    tbSide.Items["Mic"].Visible = false;
                }

                // Playback
                if (Server != null)
                    tbSide.Items["Playback"].Visible = Server.HasPermission(60);

                // Save and Export for BF 7552 Disable "Save Still Image as.." when no cameras is viewing
                if (LiveFeedObject != null)
                {
                    // The still-image export buttons are hidden while DXVA2 decoding is active.
                    if (dxva2Decoding)
                    {
                        tbSide.Items["InstantExport"].Visible = false;
                        tbSide.Items["Export"].Visible = false;

                    }
                    else
                    {
                        // Instant export is shown only when an export destination is configured.
                        tbSide.Items["InstantExport"].Visible = InstantExportHelper.DestinationsAvailable();

                        // check to see if InstantExport items are available first
                        tbSide.Items["Export"].Visible = true;

                        // Export needs a picture: for example, VideoWidth 0 before the first frame
                        // gives a product of 0 and leaves both buttons disabled, as does signal
                        // loss, a live error or missing footage-export permission.
                        bool enableExportbutton = !LiveFeedObject.SignalLoss && !LiveFeedObject.LiveError && (LiveFeedObject.VideoWidth * LiveFeedObject.VideoHeight > 0 && Server.HasFootageExportPermission(true));

                        Export.Enabled = enableExportbutton;
                        InstantExport.Enabled = enableExportbutton;
                    }
                }

                // ANPR is shown for cameras the server reports as ANPR-capable; View creates the
                // matching AnprPlatesForm for the same test.
                ANPRPlates.Visible = Server.CameraSupportsANPR(CameraNumber);

                // Centres the toolbar vertically and pins it and the left arrow to the right edge
                // in right-to-left layouts, or to the left edge otherwise.
                tbSide.Top = (Height - tbSide.Height) / 2;
                if (RightToLeftProvider.IsRightToLeft)
                {
                    RightToLeftConverter.ConvertRecursive(fraStatus);

                    tbSide.Left = ClientSize.Width - tbSide.Width;
                    pbLeft.Left = ClientSize.Width - pbLeft.Width;
                }
                else
                {
                    tbSide.Left = 0;
                    pbLeft.Left = 0;
                }

                Door.Available = GarbeniaDoor != null;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Writes only when the text differs, so the one-second refresh does not keep reassigning
        /// identical tooltips.
        /// </summary>
        private void UpdateToolbarTooltip(string sButtonKey, string sTip)
        {
            if (tbSide.Items[sButtonKey].ToolTipText != sTip)
            {
                tbSide.Items[sButtonKey].ToolTipText = sTip;
            }
        }

        /// <summary>
        /// Writes only when the key differs, so unchanged buttons are not given their image again
        /// on every refresh.
        /// </summary>
        private void UpdateToolbarImage(string sButtonKey, string sImageKey)
        {
            if (tbSide.Items[sButtonKey].ImageKey != sImageKey)
            {
                tbSide.Items[sButtonKey].ImageKey = sImageKey;
            }
        }

        /// <summary>
        /// Load Resource String 
        /// </summary>
        private void LoadResourceString()
        {
            // Called once from OnLoad; the OSD tooltip set here depends on OSDVisible at load
            // time, and RefreshToolbar keeps it current afterwards.
            this.Export.ToolTipText = Languages.GetLanString("IDS_SAVE_STILL_IMAGE");
            this.InstantExport.ToolTipText = Languages.GetLanString("IDS_SAVE_STILL_SHOT_LAST_DEST");
            this.UpdateToolbarTooltip("PTZ", Languages.GetLanString("IDS_OPEN_CAMERA_CONTROL_WINDOW"));
            this.UpdateToolbarTooltip("OSD", OSDVisible ? Languages.GetLanString("IDS_DISABLE_OSD") : Languages.GetLanString("IDS_ENABLE_OSD"));
            this.UpdateToolbarTooltip("Playback", Languages.GetLanString("IDS_INSTANT_PLAYBACK"));
            this.UpdateToolbarTooltip("LivePOS", Languages.GetLanString("IDS_OPEN_LIVE_POS_DATA_WINDOW"));
            this.UpdateToolbarTooltip("DigitalPresets", Languages.GetLanString("IDS_DIGITAL_PRESET"));
            this.UpdateToolbarTooltip("AudioTalkStop", Languages.GetLanString("IDS_STOP_AUDIO_TALK"));

            // Localises the captions the picture box draws in digital preset and digital zoom
            // modes.
            mskScreen.DigitalPresetOSDText = Languages.GetLanString("IDS_SINGLE_DIGITAL_PRESET");
            mskScreen.DigitalZoomOSDText = Languages.GetLanString("IDS_DIGITAL_ZOOM_CAPTION");
        }


        /// <summary>
        /// ZoomDigitally enables this timer and raises OnDigtalZoomCtrl(true); this one-shot tick,
        /// 3000 ms later per the designer, disables the timer and raises OnDigtalZoomCtrl(false).
        /// </summary>
        private void TmrZoomDelay_Tick(object eventSender, EventArgs eventArgs)
        {
            tmrZoomDelay.Enabled = false;
            OnDigtalZoomCtrl(false);
        }

        /// <summary>
        /// Reads the current analytics display settings through the feed object, flips one entry
        /// and writes the whole set back. Entry Index becomes 1 when bChecked is false and 0 when
        /// it is true; both callbacks go through LiveFeedObject.VASettings.
        /// </summary>
        public override void VASettingChanged(int Index, bool bChecked)
        {
            CVideoAnalytics.VADisplaySettings VASetting = CVideoAnalytics.VADisplaySettings.GetVADisplaySettings((bool bSet, long intPtr) =>
            {
                LiveFeedObject.VASettings(bSet, intPtr);
            });
            VASetting.nSettings[Index] = (!bChecked) ? 1 : 0;
            CVideoAnalytics.VADisplaySettings.SetVADisplaySettings(VASetting, (bool bSet, long intPtr) =>
            {
                LiveFeedObject.VASettings(bSet, intPtr);
            });
        }

        /// <summary>
        /// MouseDown turns the status timer off; a right click re-enables it here unless the
        /// control has been disposed.
        /// </summary>
        private void MskScreen_RightClick(object eventSender, BriraZo.NET.RightClickEventArgs eventArgs)
        {
            OnRightClick(new EventArgs());
            tmrLiveStatus.Enabled = !m_bUnitialized;
        }


        /// <summary>
        /// Raises OnVideoSizeChanged only when the renderer's input size differs from the stored
        /// one, and stores the new size first. For example, a switch from 1920x1080 to 704x480
        /// fires once; later frames at 704x480 do not fire again.
        /// </summary>
        private void CheckVideoSizeChange()
        {
            if (mskScreen.Renderer == null)
                return;

            int nVideoWidth = mskScreen.Renderer.VideoInputWidth;
            int nVideoHeight = mskScreen.Renderer.VideoInputHeight;

            if (nVideoWidth != m_nVideoWidth || nVideoHeight != m_nVideoHeight)
            {
                m_nVideoWidth = nVideoWidth;
                m_nVideoHeight = nVideoHeight;
                OnVideoSizeChanged(null);
            }
        }

        /// <summary>
        /// Runs for every FrameStatus event from the feed object. It marks the first frame,
        /// refreshes the status text or the name colour, pushes the timestamp and reports
        /// record-status changes.
        /// </summary>
        private void UpdateFrameStatus()
        {
            if (LiveFeedObject == null)
                return;

            // The camera name is drawn in lime when GPU decoding is enabled in settings, the feed
            // is not suspended and it is using the DXVA2 decoder; otherwise it is light grey.
            var foreColor = SettingsManager.GetSettingInstance<HardwareSettings>().IsUseGPUDecoding && !LiveFeedObject.Suspended && LiveFeedObject.UseFFDXVA2Decoder ? Color.Lime : Color.FromArgb(230, 230, 230);
            if (!_isStarted)
            {
                OnLiveViewed(new EventArgs());
                lblName.ForeColor = foreColor;

                _dtFirstCheckDecodeModeTime = DateTime.Now;
                _isStarted = true;
            }

            // Normal tiles refresh size and status text on every frame; virtual monitor tiles,
            // which hide the status strip, only recheck the name colour.
            if (!m_bVirtualMonitor)
            {
                CheckVideoSizeChange();
                if (lblStatus.Visible)
                {
                    lblStatus.Text = LiveFeedObject.Suspended ? string.Empty : LiveFeedObject.StatusMessage;
                    tooltipStatus.SetToolTip(lblStatus, lblStatus.Text);
                }
            }
            else //No need to creep out every second.
            {
                // Limits the virtual monitor recheck to once every 5 seconds from the last check;
                // Math.Abs also lets it fire if the clock has moved backwards by 5 seconds or
                // more.
                if (Math.Abs((DateTime.Now - _dtFirstCheckDecodeModeTime).TotalSeconds) >= 5)
                {
                    if (lblName.ForeColor != foreColor)
                        lblName.ForeColor = foreColor;

                    _dtFirstCheckDecodeModeTime = DateTime.Now;
                }
            }


            if (m_bShowTimestamp)
            {
                TimeStamp = LiveFeedObject.Timestamp;
            }

            // Update the picture column
            LiveRecordStatus liveRecordStatus = GetCurrentLiveRecordStatus();
            // Raises OnRecordStatusChanged only on a transition, then stores the new status for
            // the next comparison.
            if (liveRecordStatus != _liveRecordStatus)
            {
                OnRecordStatusChanged(liveRecordStatus);
                _liveRecordStatus = liveRecordStatus;
            }

            // Display Live Status via the frame color 
            if (m_bVirtualMonitor && ShowRecordStatus)
            {
                // The padding of 4 set by IsVirtualMonitor lets this background show as a coloured
                // frame around the video: blue for motion, green for constant, red for alarm,
                // yellow for post-recording, dark green for following, black otherwise.
                Color imageBackColor;
                switch (liveRecordStatus)
                {
                    case LiveRecordStatus.MotionRecording:
                        imageBackColor = Color.FromArgb(0, 0, 224);
                        break;
                    case LiveRecordStatus.ConstantRecording:
                        imageBackColor = Color.FromArgb(0, 192, 0);
                        break;
                    case LiveRecordStatus.AlarmRecording:
                        imageBackColor = Color.FromArgb(224, 0, 0);
                        break;
                    case LiveRecordStatus.PostRecording:
                        imageBackColor = Color.FromArgb(224, 224, 0);
                        break;
                    case LiveRecordStatus.Following:
                        imageBackColor = Color.FromArgb(0, 112, 0);
                        break;
                    default:                // No recording
                        imageBackColor = Color.FromArgb(0, 0, 0);
                        break;
                }
                pnlOfMaskableScreen.BackColor = imageBackColor;
            }
        }

        /// <summary>
        /// Helper function to make it simple to obtain the current Live Record Status
        /// </summary>
        /// <returns>Either MotionRecording, ConstantRecording, AlarmRecording
        /// PostRecording, Following, or NoRecording depending on the current status</returns>
        private LiveRecordStatus GetCurrentLiveRecordStatus()
        {
            // Maps the feed's record status and mode to one value. A null feed gives NoRecording,
            // and so does eRecording with a mode other than motion, constant or alarm, because the
            // inner switch has no default.
            LiveRecordStatus liveRecordStatus = LiveRecordStatus.NoRecording;

            if (LiveFeedObject != null)
            {
                switch (LiveFeedObject.RecordStatus)
                {
                    case eChannelRecordStatus.eRecording:
                        switch (LiveFeedObject.RecordMode)
                        {
                            case eChannelRecordMode.eMotion:
                                liveRecordStatus = LiveRecordStatus.MotionRecording;
                                break;
                            case eChannelRecordMode.eConstant:
                                liveRecordStatus = LiveRecordStatus.ConstantRecording;
                                break;
                            case eChannelRecordMode.eAlarm:
                                liveRecordStatus = LiveRecordStatus.AlarmRecording;
                                break;
                        }
                        break;
                    case eChannelRecordStatus.ePostRecording:
                        liveRecordStatus = LiveRecordStatus.PostRecording;
                        break;
                    case eChannelRecordStatus.eFollowing:
                        liveRecordStatus = LiveRecordStatus.Following;
                        break;
                    default:
                        liveRecordStatus = LiveRecordStatus.NoRecording;
                        break;
                }
            }

            return liveRecordStatus;
        }

        /// <summary>
        /// Creates the camera-control client on the first call with a non-null server, using that
        /// server's camera-control port and encryption flag. Every later call returns the same
        /// object; while none exists and srv is null it returns null.
        /// </summary>
        private ICameraControlClient GetCameraControlObject(CServer srv)
        {
            if (m_oCamControl == null && srv != null)
            {
                m_oCamControl = new CameraControlClientClass();
                m_oCamControl.Initialize(srv.RemoteServer, srv.GetIPPort(CClientServer.EnumIPPortIndex.eCameraControlPort));
                m_oCamControl.EncryptData = srv.UseEncryption;
            }
            return m_oCamControl;
        }

        /// <summary>
        /// Assigns a camera to this tile and starts it. When reusing a tile (isNew false), the
        /// previous camera's presets are saved and the tile is removed from the speed adjuster
        /// first, because View() adds it back.
        /// </summary>
        public override void View(CServer srv, int nCameraNumber, int nDigitalPTZPresetNo = -1, int nPhysicalPTZPresetNo = -1, bool isNew = true)
        {
            if (!isNew)
            {
                SavePresetSettings();
                LocalServices.LiveSpeedAdjuster.RemoveLiveFeed(this);
            }

            Server = srv;
            CameraNumber = nCameraNumber;
            DigitalPresetNo = nDigitalPTZPresetNo;
            PhysicalPresetNo = nPhysicalPTZPresetNo;

            // A door takes priority over POS as the OSD source; if neither applies, OSDFeed keeps
            // its previous value.
            if (GarbeniaDoor != null)
                OSDFeed = COSDConfig.EnumOSDFeed.Garbenia;
            else if (Server.POSOSDEnabled(CameraNumber))
                OSDFeed = COSDConfig.EnumOSDFeed.POS;

            // Cameras with ANPR get a fresh plates form; if the new camera has none, the old form
            // is disposed so ANPRPlates_Click finds null.
            if (srv.CameraSupportsANPR(nCameraNumber))
                anprForm = new AnprPlatesForm(this);
            else if (anprForm != null)
            {
                anprForm.Dispose();
                anprForm = null;
            }

            // The parameterless View does the actual configuration and start.
            View();
        }

        /// <summary>
        /// Configures every feed property from settings and server state, then starts the stream
        /// and refreshes it. Without a feed object, a server or a camera number in 0..MaxCameras-1,
        /// it returns before touching anything.
        /// </summary>
        public override void View()
        {
            LiveVideoSettings liveVideoSettings = SettingsManager.GetSettingInstance<LiveVideoSettings>();
            if (LiveFeedObject == null)
                return;

            if (Server == null || CameraNumber < 0 || CameraNumber >= Server.MaxCameras)
                return;

            string physicalPTZPositionKeyValue = "";
            if (IsDigitalPreset)
            {
                // A digital preset supplies the OSD register and the stored source position; the
                // position is applied after the stream starts, further below.
                CDigitalPTZ digitalPTZPreset = Server.GetDigitalPTZPreset(CameraNumber, DigitalPresetNo);
                OSDRegisterNumber = digitalPTZPreset.POSNO;
                physicalPTZPositionKeyValue = digitalPTZPreset.SourceInfo;
                LiveFeedObject.IsDigitalPresetMode = true;
            }
            else
            {
                OSDRegisterNumber = -1;
                LiveFeedObject.IsDigitalPresetMode = false;
            }

            // The CameraControlType setter loads PTZ and preset settings and switches picture-box
            // PTZ modes, so it must run before the stream starts.
            CameraControlType = Server.CameraControlTypes[CameraNumber];
            mskScreen.DigitalPresetMode = LiveFeedObject.IsDigitalPresetMode;

            // Stop Live View if it's already live
            try
            {
                // Any stream already running is stopped first; a failure here is only logged so
                // the new view still starts.
                LiveFeedObject.Stop();
            }
            catch (Exception excp)
            {
                Console.WriteLine(excp);
            }

            // [Updated as per hardware setting]
            if (SettingsManager.GetSettingInstance<HardwareSettings>().UseDirectDraw)
            {
                // The renderer type follows the hardware setting, and the renderer is rebuilt only
                // when the type actually differs, because a reset recreates the video layers.
                if (mskScreen.VideoType != BriraZo.NET.eVideoType.HardwareOverlayDDraw)
                {
                    mskScreen.ResetRenderer(BriraZo.NET.eVideoType.HardwareOverlayDDraw, BriraZo.NET.eScreenType.Primary);
                }
            }
            else
            {
                if (mskScreen.VideoType != BriraZo.NET.eVideoType.HardwareOverlay)
                {
                    mskScreen.ResetRenderer(BriraZo.NET.eVideoType.HardwareOverlay, BriraZo.NET.eScreenType.Primary);
                }
            }

            // Binds the feed to the picture box's renderer and layers; Stop and ResetRenderer
            // unbind with null and -1.
            LiveFeedObject.SetRenderer(mskScreen.Renderer, mskScreen.VideoLayer, -1, mskScreen.VideoSrcLayer);
            LiveFeedObject.Port = Server.GetIPPort(CClientServer.EnumIPPortIndex.eLivePort);

            // Apply switch
            if (m_hWndHardwareWindow != -1)
            {
                LiveFeedObject.hWndVirtualSwitch = m_hWndHardwareWindow;
            }

            // Set if use fast feed or not            
            if (m_bAutoSpeed || !(Server.HasPermission(63)) || Program.Force1Fps) //Allow Auto Adjust and remote user without the permission use 1 fps
            {
                // Slow speed is forced when auto speed is on, when the server lacks permission 63,
                // or when Program.Force1Fps is set; the LiveSpeedAdjuster then changes speed
                // through AutoFeedSpeed.
                LiveFeedObject.FeedSpeed = ePlaySpeed.eSlow;
            }
            else
            {
                LiveFeedObject.FeedSpeed = (ePlaySpeed)liveVideoSettings.LiveSpeed;
            }

            // Set live stream mode
            LiveFeedObject.LiveFrameMode = (EnumLiveFrameMode)liveVideoSettings.LiveStreamMode;

            // Set bitrate and frame size labels
            LiveFeedObject.ShowBitrate = liveVideoSettings.ShowBitrate;
            LiveFeedObject.ShowKBPerFrame = liveVideoSettings.ShowFrameSize;

            // Set detection mode
            LiveFeedObject.TransferMotionBlocks = liveVideoSettings.TransferMotionBlock;

            // Sub stream
            m_bSubStream = (Server.IsSubStreamEnabled(CameraNumber) && liveVideoSettings.UseSubStream) || !Server.HasRemoteMainStreamPermission();

            // Reduced resolution
            m_bReducedResolution = (Server.IsAllowRapidStreamOnLive && !Server.IsSubStreamEnabled(CameraNumber)) && liveVideoSettings.ReducedResolution;

            // Set Them in LiveFeedObject
            LiveFeedObject.SubStream = m_bSubStream;
            // Sub stream is forced on when main stream permission is missing, even without sub
            // stream support. Reduced resolution is used only when rapid stream is allowed, the
            // camera has no sub stream and the setting asks for it, so the two are never both
            // chosen from settings.
            LiveFeedObject.ReducedResolution = m_bReducedResolution;

            // For simulated DVRs using the HTTP native live port, the feed uses the UDP camera
            // source type and the logged-on user's credentials, or the built-in account when
            // nobody is logged on.
            if (Server.IsSimulatedDvr && Server.IsUdpUsingHttpNativeLivePort)
            {
                LiveFeedObject.VideoSource = AdaptionUtil.UdpCameraLiveVideoSourceType;
                string userName = Server.LoggedOnUser == null
                    ? AdaptionUtil.UdpCameraNativeAccount.Username
                    : Server.LoggedOnUser.UserName;
                LiveFeedObject.Username = userName;
                string password = Server.LoggedOnUser == null
                    ? AdaptionUtil.UdpCameraNativeAccount.Password
                    : Server.LoggedOnUser.Password;
                LiveFeedObject.Password = password;
            }

            // Listen on LiveFeedObject Events
            ListenLiveFeedEvents();

            // Show/Hide info according to monitor mode
            if (m_bVirtualMonitor)
            {
                // Record status drawing inside the video is off in both modes, because this
                // control shows it through UpdateFrameStatus; only the timestamp differs between
                // virtual monitor and normal tiles.
                LiveFeedObject.ShowRecordStatus = false;
                LiveFeedObject.TimestampVisible = false;
            }
            else
            {
                LiveFeedObject.ShowRecordStatus = false;
                LiveFeedObject.TimestampVisible = ShowTimestamp;
            }

            // Panorama dewarping applies to ceiling-mount cameras only when the server has
            // panorama registration, but to wall-mount cameras regardless. Its settings live in a
            // per-server, per-channel key under the current user's registry hive.
            if ((Server.PanoramaPTZRegistration && CameraControlType == EnumCameraType.ePanaPTZCeilingMount) || CameraControlType == EnumCameraType.ePanaPTZWallMount)  //Dewarp QuadRPL
            {
                string szDewarpRPLPath = @"Software\ZENLELIX Tech\Vigil Client\DewarpRPL\" + Server.RemoteServer.ToString();
                // Channel keys are 1-based: camera 0 is stored under "Channel1".
                string szChannel = "Channel" + (CameraNumber + 1).ToString();
                string szSubDewarpPath = szDewarpRPLPath + @"\" + szChannel;

                LiveFeedObject.SetFoV(Server.CameraFoVs[CameraNumber]);
                LiveFeedObject.SetDewarpRPLRegPath(szSubDewarpPath);

                LiveFeedObject.LoadDewarpRPLSettings();
                LiveFeedObject.SetCameraPosition((CameraControlType == EnumCameraType.ePanaPTZCeilingMount) ? 1 : 0);

                // A negative legacy view type means raw view: dewarping is off and the panorama
                // display and rotate settings are applied through their setters, which also save
                // presets.
                if (LiveFeedObject.LegacyViewType < 0)
                {//RawView mode
                    LiveFeedObject.DewarpRPL = false;
                    PanaPTZMode = ePanoDisplayType.eSourceDisabled;
                    RotateCtrl = true;
                }
                else
                {
                    LiveFeedObject.DewarpRPL = true;
                    mskScreen.ShowQuadPTZLine = LiveFeedObject.ViewType == 1;
                }
            }
            else
            {
                LiveFeedObject.DewarpRPL = false;
            }

            // Pelco dewarping needs panorama registration and the Pelco dewarping control type,
            // and uses its own registry branch with the same per-channel layout.
            if (Server.PanoramaPTZRegistration && CameraControlType == EnumCameraType.ePelcoOpteraDewarping)//Dewarp Pelco
            {
                LiveFeedObject.DewarpPelco = true;
                string szDewarpRPLPath = @"Software\ZENLELIX Tech\Vigil Client\DewarpPelco\" + Server.RemoteServer.ToString();
                string szChannel = "Channel" + (CameraNumber + 1).ToString();
                string szSubDewarpPath = szDewarpRPLPath + @"\" + szChannel;

                LiveFeedObject.SetDewarpPelcoRegPath(szSubDewarpPath);
                LiveFeedObject.LoadDewarpPelcoSettings();
            }
            else
            {
                LiveFeedObject.DewarpPelco = false;
            }

            // DXVA2 decoding renders into the picture box's video panel handle.
            LiveFeedObject.hWndDXVA2 = mskScreen.PnlVideoHWND;

            // The server's original address is passed through the P2P connection setting before
            // use.
            string RemoteServerP2P = NetworkHelper.ApplyP2PConnectionSetting(Server.RemoteServerOriginal);

            // Servers whose version compares above "10.60.0000" are flagged as current; all
            // others, including exactly that version, use the old-server path.
            if (Server.Version.CompareTo("10.60.0000") > 0)
            {
                LiveFeedObject.View(mskScreen.Handle.ToInt32(), Server.Description, RemoteServerP2P, Server.GetCameraName(CameraNumber), CameraNumber, true, bOldVersionServer: false, bstrServerVersion: Server.Version.VersionString);
            }
            else
            {
                LiveFeedObject.View(mskScreen.Handle.ToInt32(), Server.Description, RemoteServerP2P, Server.GetCameraName(CameraNumber), CameraNumber, true, bOldVersionServer: true, bstrServerVersion: Server.Version.VersionString);
            }

            // A saved digital preset position is shown as soon as the monitor starts
            if (!string.IsNullOrEmpty(physicalPTZPositionKeyValue))
            {
                // A saved digital preset position is shown by enabling digital PTZ, disabling the
                // source view and passing the stored source info before the refresh.
                DigitalPTZCtrl = true;
                LiveFeedObject.set_PanoDisplayCtrl(0, ePanoDisplayType.eSourceDisabled);
                LiveFeedObject.set_DigitalPresetSourceInfo(CameraNumber, physicalPTZPositionKeyValue);
                LiveFeedObject.ReFresh(CameraNumber);
            }
            else
            {
                LiveFeedObject.ReFresh(CameraNumber);
            }

            // OSD setup only runs if the feed already has OSD on and a POS live engine exists.
            // Virtual monitors show it only for cameras linked to a register, with the header for
            // the current source; normal tiles clear it and use the startup setting.
            if (LiveFeedObject.OSDVisible && LocalServices.PosModule.POSLiveEngine != null)
            {
                if (m_bVirtualMonitor)
                {
                    if (Server.GetCameraRelatedRegister(CameraNumber) > -1)
                    {
                        OSDVisible = liveVideoSettings.ShowOSDOnStartup;

                        if (OSDFeed == COSDConfig.EnumOSDFeed.POS)
                            LiveFeedObject.OSDSetFixedCaption(COSDConfig.OSDGetColumnHeader());
                        else if (OSDFeed == COSDConfig.EnumOSDFeed.Garbenia)
                            LiveFeedObject.OSDSetFixedCaption(COSDConfig.OSDGetColumnHeaderGarbenia());
                        else
                            LiveFeedObject.OSDClear(true);
                    }
                    else
                    {
                        LiveFeedObject.OSDClear(true);
                    }
                }
                else
                {
                    LiveFeedObject.OSDClear(true);
                    OSDVisible = liveVideoSettings.ShowOSDOnStartup;
                }
            }

            //Add nStatus listener if using auto speed
            LocalServices.LiveSpeedAdjuster.AddLiveFeed(this);

            //Start Timer to Update Status
            tmrLiveStatus.Enabled = true;

            // Stopping first clears any old session start time, so the relay time limit counts
            // from this view.
            StopLivePauseTimer();
            StartLivePauseTimer();
        }

        /// <summary>
        /// Unbinds the renderer and port so the tile holds no stream resources; it keeps the feed
        /// object, so View can start it again. Errors are logged and ignored.
        /// </summary>
        public override void Stop()
        {
            try
            {
                if (LiveFeedObject != null)
                {
                    StopLivePauseTimer();
                    LiveFeedObject.Stop();
                    LiveFeedObject.SetRenderer(null, -1, -1, -1);
                    LiveFeedObject.Port = -1;
                    Caption = string.Empty;
                }
            }
            catch (Exception excp)
            {
                Console.WriteLine(excp);
            }
        }

        /// <summary>
        /// Raised by the feed object for frame status updates; View subscribes it.
        /// </summary>
        private void LiveFeedObject_FrameStatus()
        {
            UpdateFrameStatus();
        }

        /// <summary>
        /// Called from every View; UnlistenLiveFeedEvents removes it during Dispose.
        /// </summary>
        private void ListenLiveFeedEvents()
        {
            LiveFeedObject.FrameStatus += LiveFeedObject_FrameStatus;
        }

        private void UnlistenLiveFeedEvents()
        {
            if (LiveFeedObject != null)
                LiveFeedObject.FrameStatus -= LiveFeedObject_FrameStatus;
        }

        /// <summary>
        /// Used when video is disabled and when timestamp or record status display is turned off.
        /// </summary>
        public void ResetStatus()
        {
            BackColor = Color.Black;
            lblTimestamp.Text = string.Empty;
        }

        /// <summary>
        /// Skips redraw while the main window is minimised. A full redraw is requested after zoom,
        /// pan and view-mode changes.
        /// </summary>
        public void RefreshScreen(bool isFullRedraw = false)
        {
            if (LiveFeedObject != null && Program.MainForm.WindowState != FormWindowState.Minimized)
                LiveFeedObject.RefreshScreen(isFullRedraw);
        }

        /// <summary>
        /// Audio-talk session RefreshToolbar checks against Server and CameraNumber; AudioTalkStop
        /// calls StopAudioTalk on it.
        /// </summary>
        public CAudioTalk AudioTalkObject { get; set; }

        /// <summary>
        /// Client area of the picture box in pixels; the client rectangle starts at 0,0, so Right
        /// times Bottom is width times height, e.g. 320x207 gives 66240.
        /// </summary>
        public int VideoWindowSize
        {
            get
            {
                Rectangle ctrl = this.mskScreen.ClientRectangle;
                return ctrl.Right * ctrl.Bottom;
            }
        }

        /// <summary>
        /// On a Pelco-dewarped feed a double click sends the point under the cursor as the new PTZ
        /// centre.
        /// </summary>
        private void MskScreen_DoubleClick(object eventSender, EventArgs eventArgs)
        {
            m_bDoubleClick = true;

            // Pelco Dewarp Center Down
            if (LiveFeedObject != null && LiveFeedObject.DewarpPelco)
            {
                LiveFeedObject.SetDewarpPelcoPTZPosition(mskScreen.CurrX, mskScreen.CurrY, true);
            }
        }
        private bool IsMouseDown { get; set; }

        #region Detect Mouse Down of BriraZo.NET MaskablePictureBox

        /// <summary>
        /// Stops the status timer while a button is held; MouseUp and RightClick turn it back on. A
        /// left click starts digital PTZ and makes this camera the target of the camera-control
        /// panel.
        /// </summary>
        private void MskScreen_MouseDownEvent(object eventSender, BriraZo.NET.MouseDownEventArgs e)
        {
            tmrLiveStatus.Enabled = false;
            IsMouseDown = true;

            if (false == m_IconEnabled)
            {
                if (e.Button == MouseButtons.Left)
                {
                    // User has clicked on the screen - start live PTZ if supported 
                    DigitalPTZStart(e.X, e.Y);

                    LocalServices.LiveProvider.SwitchCameraControl(LiveFeedObject.CameraName, LiveFeedObject.CameraNumber, Server);
                }
            }

            // User has clicked on the screen - so resume forced-paused feeds if any
            ResumeLiveIfForcedPaused();

            OnMouseDown(new MouseEventArgs(e.Button, 1, (int)e.X, (int)e.Y, 0));

            // Runs the move handler once at the press point, so pan or zoom starts without waiting
            // for the mouse to move.
            MskScreen_MouseMoveEvent(eventSender, new MouseEventArgs(e.Button, 1, (int)e.X, (int)e.Y, 0));
        }

        /// <summary>
        /// Acts only when this feed is both force-paused and suspended, and then resumes every
        /// force-paused feed the live provider knows. Setting Suspended to false on each runs
        /// StopForcedPause, which hides its message and restarts its timer.
        /// </summary>
        private void ResumeLiveIfForcedPaused()
        {
            if (IsVideoForcePaused && Suspended)
            {
                foreach (ILiveViewerForm viewer in LocalServices.LiveProvider.GetAllLiveFeeds().Values)
                {
                    if (viewer != null)
                    {
                        var feed = viewer.LiveFeed as LiveFeed;
                        if (feed != null && feed.IsVideoForcePaused)
                        {
                            feed.Suspended = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Called when a suspended feed is resumed by any route; the pause timer starts again only
        /// for relay servers with a positive live-minute limit.
        /// </summary>
        private void StopForcedPause()
        {
            lblPauseLiveMessage.Hide();
            IsVideoForcePaused = false;

            StartLivePauseTimer();
        }


        /// <summary>
        /// While the left button is held on a PTZ-enabled camera outside digital preset mode, this
        /// steers the view. Panorama cameras are steered by RPL or Pelco dewarping or by PanaCtrl;
        /// other PTZ cameras get continuous move commands through CameraZIFStart. Without the
        /// button it restores the arrow cursor and hides the PTZ line.
        /// </summary>
        private void MskScreen_MouseMoveEvent(object eventSender, MouseEventArgs eventArgs)
        {
            if (Server != null && !IsDisposed && mskScreen != null && !mskScreen.IsDisposed)
            {
                if (IsMouseDown && Server.IsPTZEnabled(CameraNumber) && !mskScreen.DigitalPresetMode)
                {
                    UpdateViewDegreeSlider();

                    mskScreen.MousePointer = Cursors.SizeAll;
                    // The PTZ guide line is hidden while the global zoom tool is on.
                    mskScreen.ShowPTZLine = !LocalServices.ZoomProvider.IsZoomOn;

                    if (eventArgs.Button == MouseButtons.Left && false == m_IconEnabled)
                    {
                        if (mskScreen.PanoramaCtrl)
                        {
                            // Coordinates are clamped to 0..100 before PanaCtrl; for example X 250
                            // becomes 100 and -5 becomes 0.
                            m_nLastX = Math.Max(0, Math.Min(eventArgs.X, MAX_VIEW_DEGREE_VAL));
                            m_nLastY = Math.Max(0, Math.Min(eventArgs.Y, MAX_VIEW_DEGREE_VAL));

                            if (LiveFeedObject != null && LiveFeedObject.DewarpRPL)
                            {
                                if (LiveFeedObject.ViewType == 1)      //QuadView
                                {
                                    Rectangle rect = mskScreen.ClientRectangle;
                                    // In quad view, drags in the top-left quarter set an absolute
                                    // position unless the feed is in true quad mode; the other
                                    // quarters and other view types move relatively by the picture
                                    // box's pan and tilt.
                                    if (mskScreen.CurrX < rect.Width / 2 && mskScreen.CurrY < rect.Height / 2)
                                    {
                                        if (!LiveFeedObject.TrueQuad)
                                        {
                                            LiveFeedObject.SetAbsolutePosition(mskScreen.CurrX, mskScreen.CurrY, mskScreen.ViewIndex234);
                                        }
                                        else
                                        {
                                            LiveFeedObject.SetRelativePosition(mskScreen.Pan, mskScreen.Tilt, 0, 1);
                                        }
                                    }
                                    else
                                    {
                                        LiveFeedObject.SetRelativePosition(mskScreen.Pan, mskScreen.Tilt, 0, mskScreen.ViewIndex234);
                                    }
                                }
                                else        //Other view mode
                                {
                                    LiveFeedObject.SetRelativePosition(mskScreen.Pan, mskScreen.Tilt, 0, 1);
                                }
                            }
                            else if (LiveFeedObject != null && LiveFeedObject.DewarpPelco)
                            {
                                mskScreen.ShowPTZLine = false;
                                LiveFeedObject.SetDewarpPelcoPTZPosition(mskScreen.CurrX, mskScreen.CurrY, false);
                            }
                            else if (LiveFeedObject != null)
                                LiveFeedObject.PanaCtrl(0, m_nLastX, m_nLastY, true);
                        }
                        else
                        {
                            CameraZIFStart(eventArgs.X, eventArgs.Y);
                        }
                    }
                }
                else
                {
                    mskScreen.MousePointer = Cursors.Arrow;
                    mskScreen.ShowPTZLine = false;
                }
            }

            OnMouseMove(new MouseEventArgs(eventArgs.Button, 1, eventArgs.X / 15, eventArgs.Y / 15, 0));

        }
        #endregion

        #region Detect Zooming of BriraZo.NET.MaskablePictureBox

        /// <summary>
        /// Passes the picture box zoom rectangle to the feed, guarded against a disposed control or
        /// a released feed.
        /// </summary>
        private void MskScreen_Zoom(object eventSender, BriraZo.NET.ZoomEventArgs eventArgs)
        {
            if (LiveFeedObject != null && !IsDisposed && mskScreen != null && !mskScreen.IsDisposed)
            {
                LiveFeedObject.PutZoom(mskScreen.IsZoomed, eventArgs.nLeft, eventArgs.nTop, eventArgs.nWidth, eventArgs.nBottom);
            }
        }

        #endregion

        /// <summary>
        /// For digital panorama control, pans to the click point and starts the 150 ms PTZ timer,
        /// which repeats the pan while the button is held. For physical PTZ, it recentres the
        /// slider at 150 of 0..300, the neutral value ZoomDigitally ignores.
        /// </summary>
        public void DigitalPTZStart(double x, double y)
        {
            if (Server != null)
            {
                if (mskScreen != null && !mskScreen.IsDisposed && mskScreen.PanoramaCtrl)
                {
                    try
                    {
                        m_nLastX = (int)x;
                        m_nLastY = (int)y;
                        LiveFeedObject.set_PanaCtrlEnable(0, true);
                        LiveFeedObject.PanaCtrl(0, m_nLastX, m_nLastY, true);
                        tmrPTZCtrl.Interval = 150;
                        tmrPTZCtrl.Enabled = !m_bUnitialized;

                        // Moves focus to the slider only when this tile's form is active, so wheel
                        // input reaches it without stealing focus from another window.
                        if (Form.ActiveForm == ParentForm)
                            sldViewDegree.Focus();
                    }
                    catch (Exception)
                    {
                    }
                }
                else if (Server.HasPermissionToCamera(CameraNumber))
                {
                    sldViewDegree.Minimum = 0;
                    sldViewDegree.Maximum = 300;
                    sldViewDegree.Value = 150;

                    sldViewDegree.Focus();
                }
            }
        }

        /// <summary>
        /// Ends a panorama drag: stops the repeat timer, disables panorama control, tells Pelco
        /// dewarping the drag ended with -1,-1, then redraws and saves the preset state.
        /// </summary>
        public void DigitalPTZStop()
        {
            tmrPTZCtrl.Enabled = false;
            LiveFeedObject.set_PanaCtrlEnable(0, false);

            // Pelco End
            if (LiveFeedObject != null && LiveFeedObject.DewarpPelco)
            {
                LiveFeedObject.SetDewarpPelcoPTZPosition(-1, -1, false);
            }

            RefreshScreen(true);
            SavePresetSettings();
        }

        /// <summary>
        /// Converts a pixel to a -100..100 speed from the centre of the picture box. For example,
        /// on a 400-pixel-wide box, x = 300 gives (300-200)*200/400 = 50 for pan; the result starts
        /// a continuous move until CameraZIFStop.
        /// </summary>
        public void CameraZIFStart(double x, double y)
        {
            if (Server == null || CameraNumber == -1)
                return;

            m_nLastX = (int)x;
            m_nLastY = (int)y;
            int nX = Convert.ToInt32(((x - mskScreen.Width / 2d) * 200d) / mskScreen.Width);
            int nY = Convert.ToInt32(((mskScreen.Height / 2d - y) * 200d) / mskScreen.Width);
            this.GetCameraControlObject(Server).StartPTZIF(CameraNumber, nX, nY, 0, 0, 0);
        }

        public void CameraZIFStop()
        {
            if (Server != null && CameraNumber != -1)
            {
                if (LiveFeedObject != null)
                {
                    this.GetCameraControlObject(Server).StopPTZIF(CameraNumber);
                }
            }
        }

        /// <summary>
        /// Sends a relative move from the picture box's drag-box result when the camera is not in
        /// digital PTZ mode.
        /// </summary>
        public void CameraRelativeMove(float nX, float nY, float nZoom)
        {
            if (Server != null && CameraNumber != -1)
                this.GetCameraControlObject(Server).RelativeMove(CameraNumber, nX, nY, nZoom);
        }

        /// <summary>
        /// obtain size of what is actually rendered, rather than the control.
        /// e.g. A 640x480 input stream could be rendered at 428x240 due to the current proportions of the control
        /// the 640x480 input should fit along (but not fully) the control's horizontal axis due to the 4:3 ratio of input image dimensions and 16:9 setup of control.
        /// </summary>
        /// <returns></returns>
        private Size GetRenderedVideoSize()
        {
            // Fits the stored video size into the picture box. For example, with a 640x360 box
            // (ratio 1.78) and 640x480 video (ratio 1.33), the box ratio is larger, so the height
            // is 360 and the width 360*1.33 = 480. A zero box height or unknown video height
            // returns 0x0.
            Size renderedVideoSize = new Size();

            if (mskScreen.Height > 0 && m_nVideoHeight > 0) //avoid divide by 0 exceptions
            {
                double dControlAspectRatio = mskScreen.Width / (double)mskScreen.Height;
                double dInputStreamAspectRatio = m_nVideoWidth / (double)m_nVideoHeight;
                if (dControlAspectRatio > dInputStreamAspectRatio)
                {//the video is taller than the control's aspect ratio - fitted vertically
                    renderedVideoSize.Height = mskScreen.Height;
                    renderedVideoSize.Width = (int)(renderedVideoSize.Height * dInputStreamAspectRatio);
                }
                else
                {//the video is wider than the control - fitted horizontally
                    renderedVideoSize.Width = mskScreen.Width;
                    renderedVideoSize.Height = (int)(renderedVideoSize.Width / dInputStreamAspectRatio);
                }
            }
            return renderedVideoSize;
        }

        /// <summary>
        /// Turns a drag box drawn on a non-preset feed into a digital pan and zoom. The box centre
        /// is mapped to the 0..100 scale, the view degree is reset to full, and the slider is moved
        /// in proportion to the box width.
        /// </summary>
        private void ExecuteRelativeDigitalPTZ()
        {
            const int nViewDegreeMax = 100;
            Size vidSize = GetRenderedVideoSize();

            //e-Stor Physical doesn't fit the renderd area, so we'll say no relative digital ptz will execute
            //e-Stor Preset will do digital ptz for all of renderd/non-renderd area
            if (!IsDigitalPreset && vidSize.Width > 0)
            {
                //=== calculate m_nLastX & m_nLastY as you would if doing a physical PTZ situation, but use it for digital PTZ ===
                //get centered coordinates within the renderered video size
                //multiply by MAX_VIEW_DEGREE_VAL to normalize coordinates between {0..100}
                int centeredRelativeDigitalPTZCrossHairX = ((mskScreen.RelativeMoveValue.actualX + mskScreen.RelativeMoveValue.width / 2) * nViewDegreeMax) / mskScreen.Width;
                int centeredRelativeDigitalPTZCrossHairY = ((mskScreen.RelativeMoveValue.actualY + mskScreen.RelativeMoveValue.height / 2) * nViewDegreeMax) / mskScreen.Height;

                // With the view at full degree, the box centre becomes the pan point directly.
                // Otherwise the pan point moves by the offset from 50, scaled by the current
                // degree: with degree 50, a centre at 70 moves m_nLastX by round(20*0.5) = 10.
                if (LiveFeedObject.get_ViewDegreeVal(0) == MAX_VIEW_DEGREE_VAL)
                {
                    m_nLastX = centeredRelativeDigitalPTZCrossHairX;
                    m_nLastY = centeredRelativeDigitalPTZCrossHairY;
                }
                else
                {
                    m_nLastX += (int)Math.Round((centeredRelativeDigitalPTZCrossHairX - nViewDegreeMax / 2) * (LiveFeedObject.get_ViewDegreeVal(0) / (double)nViewDegreeMax));
                    m_nLastY += (int)Math.Round((centeredRelativeDigitalPTZCrossHairY - nViewDegreeMax / 2) * (LiveFeedObject.get_ViewDegreeVal(0) / (double)nViewDegreeMax));
                }

                LiveFeedObject.set_PanaCtrlEnable(0, true);
                // The view degree is reset to full before the new pan so the zoom below starts
                // from the unzoomed picture.
                LiveFeedObject.set_ViewDegreeVal(0, nViewDegreeMax); //reset view degree before a new digital PTZ
                LiveFeedObject.PanaCtrl(0, m_nLastX, m_nLastY, true);

                // A plain click without a drag leaves the slider at its minimum, so it is first
                // synced to the current view degree.
                if (sldViewDegree.Value == sldViewDegree.Minimum) //called when you click, but don't drag (therefore the view degree will not change, but you will want to zoom by a set amount)
                {
                    UpdateViewDegreeSlider();
                }

                // The zoom step grows as the box shrinks: slider value 0, maximum 300 and a box
                // half as wide as the video give 0 + round(300*(1-0.5)) = 150. If that equals the
                // current value, ValueChanged would not fire, so ZoomDigitally is called directly.
                int newZoomValue = sldViewDegree.Value + (int)Math.Round((sldViewDegree.Maximum - sldViewDegree.Value) * (1 - Math.Abs(mskScreen.RelativeMoveValue.width / (double)vidSize.Width))); //zoom in proportion to the dragged distance

                if (newZoomValue != sldViewDegree.Value)
                {   //zoom digtially according to curent zoom ratio
                    sldViewDegree.Value = newZoomValue;
                }
                else//if the zoom factor won't yield any changes, call zoom manually
                {
                    ZoomDigitally();
                }
            }
        }

        /// <summary>
        /// Releasing the left button ends the hold and reruns the move handler to restore the
        /// cursor. Then exactly one branch finishes the gesture: a drag box, a panorama drag, or a
        /// physical move.
        /// </summary>
        private void MskScreen_MouseUpEvent(object eventSender, MouseEventArgs eventArgs)
        {
            if (eventArgs.Button == MouseButtons.Left)
            {
                IsMouseDown = false;
                MskScreen_MouseMoveEvent(mskScreen, new MouseEventArgs(eventArgs.Button, eventArgs.Clicks, eventArgs.X, eventArgs.Y, 0));
            }

            // The drag-box flag is cleared before the digital pan or relative move, so a later
            // release is not treated as another drag box.
            if (mskScreen.RelativeMoveCtrl && eventArgs.Button == MouseButtons.Left)
            {
                mskScreen.RelativeMoveCtrl = false;
                if (m_bDigitalPTZEnabled)
                {
                    RefreshScreen();
                    ExecuteRelativeDigitalPTZ();
                }
                else
                {
                    CameraRelativeMove(mskScreen.RelativeMoveValue.nX, mskScreen.RelativeMoveValue.nY, mskScreen.RelativeMoveValue.nZoom);
                }
            }
            else if (mskScreen.PanoramaCtrl && eventArgs.Button == MouseButtons.Left)
            {
                DigitalPTZStop();
            }
            else if (eventArgs.Button == MouseButtons.Left && Server != null && Server.HasPermissionToCamera(CameraNumber))
            {

                // Ensure we don't cut off the single click
                if (m_bDoubleClick)
                {
                    // After a double click, the stop is delayed by 300 ms so the move started by
                    // the click still takes effect.
                    m_bDoubleClick = false;
                    System.Threading.Thread.Sleep(300);
                }

                CameraZIFStop();
            }

            // Restores the status timer that MouseDown turned off, unless the control is disposed.
            tmrLiveStatus.Enabled = !m_bUnitialized;
        }

        /// <summary>
        /// Slider changes zoom the picture except in digital preset mode, where the preset fixes
        /// the view.
        /// </summary>
        public void SldViewDegree_Change(object eventSender, EventArgs eventArgs)
        {
            if (!mskScreen.DigitalPresetMode)
            {
                ZoomDigitally();
            }
        }

        /// <summary>
        /// Maps the slider to zoom. Digital panorama zoom uses view degree = max(4, 100 - value/3).
        /// Physical PTZ sends a timed zoom move and recentres the slider. It does nothing without a
        /// feed, while suspended, or at the neutral value 150.
        /// </summary>
        private void ZoomDigitally(bool suppressPTZ = false)
        {
            if (LiveFeedObject == null || LiveFeedObject.Suspended)
                return;

            const int max_zoom_val = 150;
            if (sldViewDegree.Value == max_zoom_val) return;


            tmrZoomDelay.Enabled = !m_bUnitialized;
            OnDigtalZoomCtrl(true);

            // Panorama example: slider 90 gives 100 - 30 = 70; 288 gives 100 - 96 = 4; 299 would
            // give 1, which is clamped to 4. Digital presets keep their own view degree, but the
            // screen and zoom ratio are still refreshed.
            if (mskScreen.PanoramaCtrl)
            {
                try
                {
                    if (!IsDigitalPreset)
                        LiveFeedObject.set_ViewDegreeVal(0, Math.Max(MIN_VIEW_DEGREE_VAL, MAX_VIEW_DEGREE_VAL - sldViewDegree.Value / 3));
                    RefreshScreen(true);
                    RefreshZoomRatio();
                }
                catch (Exception)
                {
                }
            }
            else if (Server != null && Server.IsPTZEnabled(CameraNumber))
            {
                int nVal;
                // The slider offset from 150 chooses a zoom speed and duration: -6 gives -75 and
                // -3 gives -60 for 1000 ms, 3 gives 60 and 6 gives 75 for 1000 ms, and any other
                // offset gives ±85 for 2000 ms by its sign.
                int nDelta = sldViewDegree.Value - max_zoom_val;

                switch (nDelta)
                {
                    case -6:
                        nVal = -75;
                        tmrPTZCtrl.Interval = 1000;
                        tmrPTZCtrl.Enabled = true;
                        break;
                    case -3:
                        nVal = -60;
                        tmrPTZCtrl.Interval = 1000;
                        tmrPTZCtrl.Enabled = true;
                        break;
                    case 3:
                        nVal = 60;
                        tmrPTZCtrl.Interval = 1000;
                        tmrPTZCtrl.Enabled = true;
                        break;
                    case 6:
                        nVal = 75;
                        tmrPTZCtrl.Interval = 1000;
                        tmrPTZCtrl.Enabled = true;
                        break;
                    default:
                        //must be greater than max_zoom_val
                        nVal = (nDelta > 0) ? 85 : -85;
                        tmrPTZCtrl.Interval = 2000;
                        tmrPTZCtrl.Enabled = true;
                        break;
                }

                // Recentring the slider at 150 makes each zoom step a single timed move; the
                // ValueChanged this raises hits the neutral-value return.
                sldViewDegree.Minimum = 0;
                sldViewDegree.Maximum = 300;
                sldViewDegree.Value = 150;

                if (CameraNumber != -1 && Server.HasPermissionToCamera(CameraNumber))
                {
                    GetCameraControlObject(Server).StartPTZIF(CameraNumber, 0, 0, nVal, 0, 0);

                    // Pelco D cameras get a quarter of the interval, so 1000 ms becomes 250 ms and
                    // 2000 ms becomes 500 ms before the stop tick.
                    if (Server.CameraControlTypes[CameraNumber] == EnumCameraType.ePelcoDProtocol)
                    {
                        // Pelco seems to need a little more time to return to 1x zoom
                        if (tmrPTZCtrl.Interval == 200)
                            tmrPTZCtrl.Interval = 1000;

                        tmrPTZCtrl.Interval /= 4;
                    }

                    tmrPTZCtrl.Enabled = !m_bUnitialized;
                }

                // Resize passes suppressPTZ so that relayouting the tile starts no physical zoom
                // stop timer.
                if (suppressPTZ)
                    tmrPTZCtrl.Enabled = false;
            }
        }

        /// <summary>
        /// For panorama control this re-applies the last pan point on each tick while held. For
        /// physical PTZ it is one-shot: it stops the move started by ZoomDigitally or
        /// CameraZIFStart after the chosen interval.
        /// </summary>
        private void TmrPTZCtrl_Tick(object eventSender, EventArgs eventArgs)
        {
            if (mskScreen.PanoramaCtrl)
            {
                if (LiveFeedObject != null)
                {
                    LiveFeedObject.PanaCtrl(0, m_nLastX, m_nLastY, true);
                    RefreshScreen(true);
                }
            }
            else if (Server != null)
            {
                GetCameraControlObject(Server).StopPTZIF(CameraNumber);
                tmrPTZCtrl.Enabled = false;
            }
        }

        /// <summary>
        /// Defers the zoom ratio display by the 300 ms timer, so rapid changes produce a single
        /// refresh.
        /// </summary>
        public void ShowZoomRatio()
        {
            tmrShowZoomRate.Enabled = !m_bUnitialized;
        }

        /// <summary>
        /// Shows 10000 / (zoom ratio x view degree); for example a ratio of 2 at view degree 50
        /// gives 100. It shows 0 at full view, when the degree is 0, or in the global 2D+3D
        /// panorama mode, and returns without drawing in RPL mode.
        /// </summary>
        public void RefreshZoomRatio()
        {
            if (LiveFeedObject == null || LiveFeedObject.DewarpRPL)  //RPL mode need not show Zoon Ratio
            {
                return;
            }

            int nViewDegree = LiveFeedObject != null ? LiveFeedObject.get_ViewDegreeVal(0) : 0;

            if (nViewDegree > 0 && nViewDegree != MAX_VIEW_DEGREE_VAL && LiveFeedObject.get_PanoDisplayCtrl(0) != ePanoDisplayType.eGlobal2DAnd3D)
            {
                int nVal = LiveFeedObject.GetZoomRatio(0) * nViewDegree;
                if (nVal != 0)
                {
                    mskScreen.ShowZoomRate(10000d / nVal);
                }
            }
            else
            {
                mskScreen.ShowZoomRate(0d);
            }
        }

        private void TmrShowZoomRate_Tick(object eventSender, EventArgs eventArgs)
        {
            tmrShowZoomRate.Enabled = false;
            RefreshZoomRatio();
        }

        private void LblStatus_MouseEnter(object sender, EventArgs e)
        {
            tooltipStatus.Active = true;
        }

        /// <summary>
        /// The tooltip is enabled only while the pointer is over the status label, and its text is
        /// refreshed each frame in UpdateFrameStatus.
        /// </summary>
        private void LblStatus_MouseLeave(object sender, EventArgs e)
        {
            if (tooltipStatus != null)
            {
                tooltipStatus.Active = false;
            }
            OnLabelStatusLeave(e);
        }

        private void LblStatus_Click(object sender, EventArgs e)
        {
            OnStatusPanelClick(e);
        }

        private void MskScreen_MouseEnterEvent(object sender, EventArgs e)
        {
            OnMouseEnter(e);
        }

        #region Properties of LiveFeed

        /// <summary>
        /// Turning auto speed on or off zeroes the last-adjust time, so AutoSpeedNeedAdjust can
        /// report true without waiting a further 10 s.
        /// </summary>
        [Browsable(true)]
        public override bool AutoSpeed
        {
            get
            {
                return m_bAutoSpeed;
            }
            set
            {
                m_nLastAutoSpeedAdjust = 0;
                m_bAutoSpeed = value;
            }
        }

        /// <summary>
        /// Reads and writes through the feed object, reading false when there is none. Turning OSD
        /// on sets the header for the current source, or none for a digital preset without a
        /// register, and registers the server with the POS live engine. Turning it off unregisters
        /// the server.
        /// </summary>
        [Browsable(true)]
        public override bool OSDVisible
        {
            get
            {
                bool bVisible = false;

                if (LiveFeedObject != null)
                {
                    bVisible = LiveFeedObject.OSDVisible;
                }
                return bVisible;
            }
            set
            {
                if (LiveFeedObject != null)
                {
                    LiveFeedObject.OSDVisible = value;
                    if (value)
                    {
                        //Check server can show OSD
                        if (Server != null)
                        {
                            if (OSDFeed == COSDConfig.EnumOSDFeed.POS)
                            {
                                if (IsDigitalPreset && OSDRegisterNumber < 0)
                                {
                                    LiveFeedObject.OSDSetFixedCaption("");
                                }
                                else
                                {
                                    LiveFeedObject.OSDSetFixedCaption(COSDConfig.OSDGetColumnHeader());
                                }
                            }
                            else if (OSDFeed == COSDConfig.EnumOSDFeed.Garbenia)
                                LiveFeedObject.OSDSetFixedCaption(COSDConfig.OSDGetColumnHeaderGarbenia());
                            else
                                LiveFeedObject.OSDSetFixedCaption("");
                        }

                        //Add to POSEngine, and start the engine
                        if (LocalServices.PosModule.POSLiveEngine != null)
                            LocalServices.PosModule.POSLiveEngine.AddOSDLivePosServer(Server);
                    }
                    else
                    {
                        if (LocalServices.PosModule.POSLiveEngine != null)
                            LocalServices.PosModule.POSLiveEngine.RemoveOSDLivePosServer(Server);
                    }
                }
            }
        }

        /// <summary>
        /// Reads 0 and ignores writes while no feed object exists, for example between
        /// ReleaseLiveFeedObject and the next Reset.
        /// </summary>
        [Browsable(true)]
        [DefaultValue(0)]
        public override int PreBuffer
        {
            get
            {
                int nVal = 0;

                if (LiveFeedObject != null)
                {
                    nVal = LiveFeedObject.PreBuffer;
                }
                return nVal;
            }
            set
            {
                if (LiveFeedObject != null)
                {
                    LiveFeedObject.PreBuffer = value;
                }
            }
        }

        /// <summary>
        /// Same rule as PreBuffer: false and writes ignored without a feed object.
        /// </summary>
        [Browsable(true)]
        [DefaultValue(false)]
        public override bool PreBufferAutoSense
        {
            get
            {
                bool bEnabled = false;

                if (LiveFeedObject != null)
                {
                    bEnabled = LiveFeedObject.AutoPreBuffer;
                }
                return bEnabled;
            }
            set
            {
                if (LiveFeedObject != null)
                {
                    LiveFeedObject.AutoPreBuffer = value;
                }
            }
        }

        /// <summary>
        /// Without a feed object the tile counts as suspended. A real change clears the screen.
        /// Resuming also ends any forced pause and restarts the relay timer, while suspending stops
        /// the timer so suspended time is not counted.
        /// </summary>
        [Browsable(true)]
        public override bool Suspended
        {
            get
            {
                return (LiveFeedObject == null) || LiveFeedObject.Suspended;
            }
            set
            {
                if (LiveFeedObject != null)
                {
                    if (LiveFeedObject.Suspended != value)
                    {
                        LiveFeedObject.Suspended = value;
                        mskScreen.ClearScreen();

                        // anytime live feed is resumed again, we should resume force paused live feed if exist
                        if (value == false)
                        {
                            StopForcedPause();
                        }
                        else
                        {
                            StopLivePauseTimer();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes the feed first and then the cached flag RefreshToolbar draws from; there is no
        /// null check, so it needs a feed object.
        /// </summary>
        [Browsable(false)]
        public override bool SubStream
        {
            get
            {
                return m_bSubStream;
            }
            set
            {
                LiveFeedObject.SubStream = value;
                m_bSubStream = value;
            }
        }

        [Browsable(false)]
        public override bool ReducedResolution
        {
            get
            {
                return m_bReducedResolution;
            }
            set
            {
                LiveFeedObject.ReducedResolution = value;
                m_bReducedResolution = value;
            }
        }

        /// <summary>
        /// True only with auto speed on and more than 10000 ms since the last automatic change; the
        /// absolute value keeps the test working when TickCount wraps past int.MaxValue.
        /// </summary>
        [Browsable(false)]
        public bool AutoSpeedNeedAdjust
        {
            get
            {
                return (m_bAutoSpeed && Math.Abs(Environment.TickCount - m_nLastAutoSpeedAdjust) > 10000); //Intervals greater than 10s for any further adjustments
            }
        }

        /// <summary>
        /// Assigning a control type configures both the feed and the picture box for it. Digital
        /// and panorama types, plus unknown and ONVIF when the server has digital PTZ on for the
        /// channel, enable digital PTZ. The type is stored per channel in the registry, and
        /// PTZEnabled is recomputed. Before a server and camera exist only the field is set.
        /// </summary>
        [Browsable(false)]
        public ATLLIVEFEEDCLIENTLib.EnumCameraType CameraControlType
        {
            get
            {
                return m_eCameraControlType;
            }
            set
            {
                m_eCameraControlType = value;
                if (Server != null && CameraNumber >= 0)
                {
                    switch (value)
                    {
                        case ATLLIVEFEEDCLIENTLib.EnumCameraType.eUnknownProtocol:
                        case ATLLIVEFEEDCLIENTLib.EnumCameraType.eONVIFPTZProtocol:
                        case ATLLIVEFEEDCLIENTLib.EnumCameraType.eDigitalPTZ:
                        case ATLLIVEFEEDCLIENTLib.EnumCameraType.ePanaPTZ:
                        case ATLLIVEFEEDCLIENTLib.EnumCameraType.ePanaPTZCeilingMount:
                        case ATLLIVEFEEDCLIENTLib.EnumCameraType.ePanaPTZWallMount:
                        case ATLLIVEFEEDCLIENTLib.EnumCameraType.ePelcoOpteraDewarping:
                            // Unknown and ONVIF types enable digital PTZ only if the server has it
                            // on for this channel; the dewarping and digital types always enable
                            // it.
                            m_bDigitalPTZEnabled = Server.GetDigitalPTZEnabled(CameraNumber) || value == ATLLIVEFEEDCLIENTLib.EnumCameraType.eDigitalPTZ || value == ATLLIVEFEEDCLIENTLib.EnumCameraType.ePanaPTZ || value == ATLLIVEFEEDCLIENTLib.EnumCameraType.ePanaPTZCeilingMount || value == ATLLIVEFEEDCLIENTLib.EnumCameraType.ePanaPTZWallMount || value == ATLLIVEFEEDCLIENTLib.EnumCameraType.ePelcoOpteraDewarping;

                            LiveFeedObject.LoadQuadViewSettings(Server.RemoteServer, CameraNumber);

                            // Save current control type
                            long nCameraControlType = (int)value;
                            // Per-server, per-channel registry key; channel numbering is 1-based
                            // as in View.
                            string szRegPath = @"Software\ZENLELIX Tech\Vigil Client\DigitalPTZ\" + Server.RemoteServer.ToString();
                            string szChannel = "Channel" + (CameraNumber + 1).ToString();
                            string szSubRegPath = szRegPath + @"\" + szChannel;
                            // When the stored control type differs, the channel key is deleted so
                            // old PTZ data does not carry over. The centring flag is read first
                            // and written back, defaulting to "1" when it was absent.
                            if (Vigil.Core.CRegistry.ReadRegKey(Microsoft.Win32.Registry.CurrentUser, szSubRegPath, "CameraControlType", "") != nCameraControlType.ToString())
                            {
                                string szDigitalPTZCenterlizeEnable = Vigil.Core.CRegistry.ReadRegKey(Microsoft.Win32.Registry.CurrentUser, szSubRegPath, "DigitalPTZCenterlizeEnable", "");
                                Vigil.Core.CRegistry.DeleteRegKey(Microsoft.Win32.Registry.CurrentUser, szRegPath, szChannel);
                                Vigil.Core.CRegistry.WriteRegKey(Microsoft.Win32.RegistryValueKind.DWord, Microsoft.Win32.Registry.CurrentUser, szSubRegPath, "DigitalPTZCenterlizeEnable", szDigitalPTZCenterlizeEnable != "" ? szDigitalPTZCenterlizeEnable : "1");
                            }
                            Vigil.Core.CRegistry.WriteRegKey(Microsoft.Win32.RegistryValueKind.DWord, Microsoft.Win32.Registry.CurrentUser, szSubRegPath, "CameraControlType", nCameraControlType.ToString());

                            if (m_bDigitalPTZEnabled)
                            {
                                LiveFeedObject.LoadPresetSettings(Server.RemoteServer, CameraNumber);
                                // A loaded preset that says source video only is turned back into
                                // source-disabled, because digital PTZ needs the processed view.
                                if (LiveFeedObject.get_PanoDisplayCtrl(CameraNumber) == ePanoDisplayType.eSourceVideoOnly)
                                {
                                    LiveFeedObject.set_PanoDisplayCtrl(CameraNumber, ePanoDisplayType.eSourceDisabled);
                                }
                                mskScreen.PanoramaCtrl = true;

                                switch (value)
                                {
                                    case ATLLIVEFEEDCLIENTLib.EnumCameraType.eDigitalPTZ:
                                    case ATLLIVEFEEDCLIENTLib.EnumCameraType.ePanaPTZ:
                                    case ATLLIVEFEEDCLIENTLib.EnumCameraType.ePanaPTZCeilingMount:
                                    case ATLLIVEFEEDCLIENTLib.EnumCameraType.ePanaPTZWallMount:
                                        // Fisheye-style types draw quad lines only in the global
                                        // 2D+3D mode; Pelco dewarping uses neither digital control
                                        // nor quad lines; unknown and ONVIF with digital PTZ show
                                        // the plain PTZ line.
                                        mskScreen.DigitalCtrl = true;
                                        mskScreen.ShowQuadPTZLine = LiveFeedObject.get_PanoDisplayCtrl(CameraNumber) == ePanoDisplayType.eGlobal2DAnd3D;
                                        break;
                                    case ATLLIVEFEEDCLIENTLib.EnumCameraType.ePelcoOpteraDewarping:
                                        mskScreen.DigitalCtrl = false;
                                        mskScreen.ShowQuadPTZLine = false;
                                        break;
                                    default:
                                        mskScreen.DigitalCtrl = false;
                                        mskScreen.ShowPTZLine = true;
                                        break;
                                }

                                tmrShowZoomRate.Enabled = !m_bUnitialized;
                            }
                            else
                            {
                                mskScreen.PanoramaCtrl = false;
                                mskScreen.DigitalCtrl = false;
                                mskScreen.ShowPTZLine = false;
                                LiveFeedObject.set_PanoDisplayCtrl(CameraNumber, ePanoDisplayType.eSourceVideoOnly);
                            }
                            break;
                        // Any other control type turns all digital PTZ off in the picture box and
                        // tells the server digital PTZ is disabled for this channel.
                        default:
                            {
                                m_bDigitalPTZEnabled = false;
                                mskScreen.PanoramaCtrl = false;
                                mskScreen.DigitalCtrl = false;
                                mskScreen.ShowPTZLine = false;
                                Server.SetDigitalPTZEnabled(CameraNumber, false);
                            }
                            break;
                    }

                    // Whether the PTZ toolbar button shows depends on the server's real PTZ
                    // support, recomputed for every type.
                    PTZEnabled = Server.IsRealPTZEnabled(CameraNumber);
                }
            }
        }

        /// <summary>
        /// Switches digital PTZ on or off in the picture box and feed, records the choice on the
        /// server, schedules a zoom-ratio refresh, saves presets and raises
        /// OnDigitalPTZCtrlChanged.
        /// </summary>
        [Browsable(false)]
        public bool DigitalPTZCtrl
        {
            set
            {
                bool val = value;
                mskScreen.PanoramaCtrl = val;
                mskScreen.ShowPTZLine = val;
                LiveFeedObject.set_PanoDisplayCtrl(0, value ? ePanoDisplayType.eSourceDisabled : ePanoDisplayType.eSourceVideoOnly);
                Server.SetDigitalPTZEnabled(CameraNumber, value);
                ShowZoomRatio();
                SavePresetSettings();
                OnDigitalPTZCtrlChanged(new EventArgsIsDigitalPTZCtrl(val));
            }
        }

        /// <summary>
        /// Changes the panorama display mode; quad lines are drawn only in the global 2D+3D mode,
        /// and the choice is saved with the presets.
        /// </summary>
        [Browsable(false)]
        public override ePanoDisplayType PanaPTZMode
        {
            set
            {
                LiveFeedObject.set_PanoDisplayCtrl(0, value);
                RefreshScreen(true);
                ShowZoomRatio();

                bool isProgFovZoom = value == ePanoDisplayType.eGlobal2DAnd3D;
                mskScreen.ShowQuadPTZLine = isProgFovZoom;

                SavePresetSettings();
            }
        }

        [Browsable(false)]
        public bool RotateCtrl
        {
            set
            {
                LiveFeedObject.set_RotateCtrlEnable(0, value);
                SavePresetSettings();
            }
        }

        /// <summary>
        /// Changing the wide-angle mode resets the view to full degree, clears the zoom ratio
        /// display and saves the mode for this server and camera.
        /// </summary>
        [Browsable(false)]
        public ATLLIVEFEEDCLIENTLib.eViewMode WideAngleCtrl
        {
            set
            {
                LiveFeedObject.WideAngleCtrl = value;
                LiveFeedObject.set_ViewDegreeVal(0, MAX_VIEW_DEGREE_VAL);
                mskScreen.ShowZoomRate(0d);
                LiveFeedObject.SaveQuadViewSettings(Server.RemoteServer, CameraNumber, value);
            }
        }

        /// <summary>
        /// Without a feed object it reads the default live rate. Setting it explicitly turns auto
        /// speed off, so the LiveSpeedAdjuster stops changing this tile.
        /// </summary>
        [Browsable(false)]
        public override ePlaySpeed FeedSpeed
        {
            get
            {
                if (LiveFeedObject != null)
                {
                    return LiveFeedObject.FeedSpeed;
                }
                else
                {
                    return CGlobals.DEFAULT_LIVE_FPS;
                }
            }
            set
            {
                m_bAutoSpeed = false;
                LiveFeedObject.FeedSpeed = value;
            }
        }

        /// <summary>
        /// The LiveSpeedAdjuster's route for changing speed: unlike FeedSpeed it leaves auto speed
        /// on and stamps the time that AutoSpeedNeedAdjust measures from.
        /// </summary>
        [Browsable(false)]
        public ePlaySpeed AutoFeedSpeed
        {
            set
            {
                LiveFeedObject.FeedSpeed = value;
                m_nLastAutoSpeedAdjust = Environment.TickCount;
            }
        }

        /// <summary>
        /// Virtual monitor tiles hide the status strip, show the name bar, get a 4-pixel coloured
        /// frame when record status is shown, and drop the mask layer and PTZ line. The renderer is
        /// rebuilt with the current hardware setting so the mask layer change takes effect.
        /// </summary>
        [Browsable(true)]
        public override bool IsVirtualMonitor
        {
            get
            {
                return m_bVirtualMonitor;
            }
            set
            {
                m_bVirtualMonitor = value;
                bool bEnable = (m_bVirtualMonitor == false);

                if (bEnable)
                {
                    pnlOfMaskableScreen.Padding = new Padding(0);
                }
                else if (ShowRecordStatus)
                {
                    pnlOfMaskableScreen.Padding = new Padding(4);   // for more contrast
                }

                // Increase the limit of supported video light when the system config show mask layer
                // Show Mask Layer
                mskScreen.ShowPTZLine = bEnable;
                // Use Mask Layer
                mskScreen.UseMaskLayer = bEnable;

                // The timestamp label appears only on virtual monitors, and only when the digital
                // mux display settings ask for it or in the designer.
                lblTimestamp.Visible = m_bVirtualMonitor && (DesignMode || SettingsManager.GetSettingInstance<VirtualSwitchSettings>().DigitalMuxSettings.DisplaySettings.ShowTimestamp);
                pnlInfoVirtualMonitor.Visible = m_bVirtualMonitor;
                fraStatus.Visible = bEnable;

                // Update the hardware setting
                mskScreen.ResetRenderer(SettingsManager.GetSettingInstance<HardwareSettings>().UseDirectDraw ? BriraZo.NET.eVideoType.HardwareOverlayDDraw : BriraZo.NET.eVideoType.HardwareOverlay, BriraZo.NET.eScreenType.Primary, false);
            }
        }

        [Browsable(false)]
        public override BriraZo.NET.MaskablePictureBox PictureScreen
        {
            get
            {
                return mskScreen;
            }
        }

        /// <summary>
        /// Only disabling has an effect: it turns off panorama and digital control and blanks the
        /// picture and timestamp; setting true does nothing.
        /// </summary>
        [Browsable(false)]
        public override bool EnableVideo
        {
            set
            {
                if (!value && !IsDisposed)
                {
                    mskScreen.PanoramaCtrl = false;
                    mskScreen.DigitalCtrl = false;
                    mskScreen.ClearScreen();
                    ResetStatus();
                }
            }
        }

        /// <summary>
        /// Turning record status off blanks the control via ResetStatus; turning it on waits for
        /// the next frame to redraw.
        /// </summary>
        [Browsable(true)]
        public override bool ShowRecordStatus
        {
            get
            {
                return m_bShowRecordStatus;
            }
            set
            {
                m_bShowRecordStatus = value;
                if (!value)
                {
                    ResetStatus();
                }
            }
        }

        [Browsable(true)]
        public override bool ShowTimestamp
        {
            get
            {
                return m_bShowTimestamp;
            }
            // Turning timestamps off also clears the label, and UpdateFrameStatus stops pushing
            // new values while it is false.
            set
            {
                m_bShowTimestamp = value;
                if (!value)
                {
                    ResetStatus();
                }
            }
        }

        [Browsable(false)]
        public string TimeStamp
        {
            // Ignored while timestamps are hidden, and writes only changed text to avoid
            // repainting on every frame.
            set
            {
                if (m_bShowTimestamp)
                {
                    if (lblTimestamp.Text != value)
                        lblTimestamp.Text = value;
                }
            }
        }

        /// <summary>
        /// Repaints only on a real change, with layout suspended so the four colour changes produce
        /// one layout pass.
        /// </summary>
        [Browsable(true)]
        public override bool Selected
        {
            get
            {
                return m_bSelected;
            }
            set
            {
                if (m_bSelected != value)
                {
                    m_bSelected = value;

                    pnlInfoVirtualMonitor.SuspendLayout();

                    lblCamera.BackColor = m_bSelected ? SelectedColor : NormalColor;
                    lblMonitor.BackColor = m_bSelected ? SelectedColor : NormalColor;
                    lblName.BackColor = m_bSelected ? SelectedColor : NormalColor;
                    pnlInfoVirtualMonitor.BackColor = m_bSelected ? SelectedColor : NormalColor;

                    pnlInfoVirtualMonitor.ResumeLayout();
                }
            }
        }

        [Browsable(true)]
        [DefaultValue(typeof(System.Drawing.Color), "Red")]
        public Color SelectedColor { get; set; }

        [Browsable(true)]
        [DefaultValue(typeof(System.Drawing.Color), "Color.DimGray")]
        public Color NormalColor { get; set; }

        /// <summary>
        /// Positive numbers are zero-padded to three digits, e.g. 7 gives "MON 007" and 1234 gives
        /// "MON 1234"; 0 or below clears the label.
        /// </summary>
        [Browsable(false)]
        public override int Monitor
        {
            set
            {
                lblMonitor.Text = (value > 0) ? "MON " + value.ToString().PadLeft(3, '0') : string.Empty;
            }
        }

        [Browsable(false)]
        public override int VirtualInputNumber
        {
            // Same format as Monitor, e.g. 12 gives "CAM 012"; 0 or below clears the label.
            set
            {
                lblCamera.Text = (value > 0) ? "CAM " + value.ToString().PadLeft(3, '0') : string.Empty;
            }
        }

        [Browsable(false)]
        public override string Caption
        {
            set
            {
                lblName.Text = value;
            }
        }

        #endregion

        /// <summary>
        /// Runs once while not yet disposed. The OSD menu handlers are removed before the menu is
        /// disposed, then the feed event is removed and the feed object is saved and released. Each
        /// stage logs and swallows its own exceptions so later stages still run; the timers are
        /// stopped and m_bUnitialized set before the base dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (IsDisposed == false)
            {
                try
                {
                    if (contextMenuStripOSD != null && contextMenuStripOSD.IsDisposed == false)
                    {
                        // Destory subscribers' functions
                        try
                        {
                            // Removes the OSD toggle handler that POS_MouseDown adds on each right
                            // click; the -= is only reached while the event has subscribers.
                            if (contextMenuStripOSD.OSDToggledEventHanler != null)
                                contextMenuStripOSD.OSDToggledEventHanler -= OnOSDToggledEventHanler;

                            contextMenuStripOSD.mnuSwitchToLeftTopCorner.Click -= new EventHandler(this.MnuSwitchToLeftTopCorner_Click);
                            contextMenuStripOSD.mnuSwitchToMiddleOfTopEdge.Click -= new EventHandler(this.MnuSwitchToMiddleOfTopEdge_Click);
                            contextMenuStripOSD.mnuSwitchToMiddleOfScreen.Click -= new EventHandler(this.MnuSwitchToMiddleOfScreen_Click);
                            contextMenuStripOSD.mnuSwitchToMiddleOfLeftEdge.Click -= new EventHandler(this.MnuSwitchToMiddleOfLeftEdge_Click);

                            contextMenuStripOSD.Dispose();
                            contextMenuStripOSD = null;
                        }
                        catch (Exception excp)
                        {
                            Console.WriteLine(excp);
                        }
                    }

                    if (anprForm != null)
                    {
                        anprForm.Dispose();
                        anprForm = null;
                    }

                    UnlistenLiveFeedEvents();
                    ReleaseLiveFeedObject();
                }
                catch (Exception excp)
                {
                    Console.WriteLine(excp);
                }

                try
                {
                    // Clean up any components being used.
                    if (disposing && components != null)
                    {
                        components.Dispose();
                    }

                    if (exportMenu != null && !exportMenu.IsDisposed)
                    {
                        exportMenu.Dispose();
                        exportMenu = null;
                    }

                    if (mskScreen != null && !mskScreen.IsDisposed)
                    {
                        mskScreen.Dispose();
                        mskScreen = null;
                    }
                }
                catch (Exception excp)
                {
                    Console.WriteLine(excp);
                }

                tmrLiveStatus.Enabled = false;
                tmrShowZoomRate.Enabled = false;
                tmrZoomDelay.Enabled = false;
                tmrPTZCtrl.Enabled = false;
                // From here on, every timer enable written as !m_bUnitialized stays off.
                m_bUnitialized = true;

                // Remove LivieFeed from AdjustServer
                if (LocalServices.LiveSpeedAdjuster != null)
                {
                    LocalServices.LiveSpeedAdjuster.RemoveLiveFeed(this);
                }

                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Stops the stream, removes the server from the POS engine if OSD was on, saves both
        /// dewarp settings and the presets, and then fully releases the COM object. The order
        /// matters, because the save calls need the live object, and the field is nulled so later
        /// null checks skip it.
        /// </summary>
        public void ReleaseLiveFeedObject()
        {
            if (LiveFeedObject != null)
            {
                try
                {
                    StopLivePauseTimer();
                    LiveFeedObject.Stop();

                    if (OSDVisible && LocalServices.PosModule != null && LocalServices.PosModule.POSLiveEngine != null)
                    {
                        LocalServices.PosModule.POSLiveEngine.RemoveOSDLivePosServer(Server);
                    }

                    LiveFeedObject.SaveDewarpRPLSettings();
                    LiveFeedObject.SaveDewarpPelcoSettings();
                    SavePresetSettings();
                    System.Runtime.InteropServices.Marshal.FinalReleaseComObject(LiveFeedObject);
                    LiveFeedObject = null;
                }
                catch (Exception excp)
                {
                    Console.WriteLine(excp);
                }
            }
        }

        /// <summary>
        /// Presets are saved per server and camera only for a real camera that is not a digital
        /// preset, whose view is fixed.
        /// </summary>
        public override void SavePresetSettings()
        {
            if (Server != null && CameraNumber >= 0 && !IsDigitalPreset)
            {
                LiveFeedObject.SavePresetSettings(Server.RemoteServer, CameraNumber);
            }
        }

        private void MskScreen_MouseLeaveEvent(object sender, EventArgs e)
        {
            OnMouseLeave(e);
        }

        /// <summary>
        /// Dispatches toolbar clicks by button name. Menu and dialog work is posted with
        /// BeginInvoke so it runs after the click handling ends, and the toolbar is refreshed
        /// afterwards unless a handler disposed the control.
        /// </summary>
        private void Toolbar1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            switch (e.ClickedItem.Name)
            {
                case "PTZ":
                    OnIconClicked(new EventArgsIconClick(Server, CameraNumber, 5));
                    break;
                case "OSD":
                    OnOSDVisibleClick(new OSDVisibleClickEventArgs(!OSDVisible));
                    break;
                case "Stream":
                    // Stream toggles the sub stream when the camera has one and otherwise toggles
                    // reduced resolution, matching the choice RefreshToolbar shows; both record
                    // that the stream was picked manually.
                    if (Server.IsSubStreamEnabled(CameraNumber))
                    {
                        m_bSubStream = !m_bSubStream;
                        LiveFeedObject.SubStream = m_bSubStream;
                        SubStreamOrReducedStreamManuallySelected = m_bSubStream;
                    }
                    else if (Server.IsAllowRapidStreamOnLive)
                    {
                        m_bReducedResolution = !m_bReducedResolution;
                        LiveFeedObject.ReducedResolution = m_bReducedResolution;
                        SubStreamOrReducedStreamManuallySelected = m_bReducedResolution;
                    }

                    StreamTypeManuallySelected = true;
                    break;
                case "Record":
                    BeginInvoke(new MethodInvoker(delegate {
                        if (LiveRecording)
                        {
                            ChangeRecordingStatus(false);
                        }
                        else
                        {
                            SaveFileDialog saveFileDialog = new SaveFileDialog();
                            saveFileDialog.Filter = "MJP files (*.mjp)|*.mjp|All files (*.*)|*.*";

                            if (saveFileDialog.ShowDialog() == DialogResult.OK)
                            {
                                ChangeRecordingStatus(true);
                            }
                        }
                    }));
                    break;
                case "Export":
                    // A second export is refused with a warning while any regular, quick or remote
                    // export is running.
                    if (ExportHelper.IsRegularExportRunning || QuickExport.ExportCore.Instance.IsExporting || MDIForm1.IsRemoteExportRunning)
                    {
                        VigilMessageBox.Show(Languages.GetLanString("IDS_EXPORT_RUNNING_PLS_RETRY"), Languages.GetLanString("IDS_EXPORT"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    BeginInvoke(new MethodInvoker(delegate {
                        // With any digital or optical view change active, the menu offers both
                        // full-frame and current-view JPEG; without one only the plain JPEG item
                        // appears, since both views would be the same.
                        if (IsWithAnyPtz)
                        {   //support photo export full / current view
                            exportMenu.mnuExportJPG.Available = false;
                            exportMenu.mnuExportFullJPG.Available = true;
                            exportMenu.mnuExportCurrentJPG.Available = true;
                        }
                        else
                        {   //does not support current view export due to lack of PTZ
                            exportMenu.mnuExportJPG.Available = true;
                            exportMenu.mnuExportFullJPG.Available = false;
                            exportMenu.mnuExportCurrentJPG.Available = false;
                        }

                        exportMenu.Show(Cursor.Position);
                        // Pumps messages until the export menu reports completion, the app begins
                        // shutting down or the menu is gone; this keeps the UI responsive while
                        // the posted delegate waits.
                        while (false == Program.IsAppShuttingDown && null != exportMenu && false == exportMenu.ExportFinished) //wait export ends
                        {
                            Application.DoEvents();
                        }
                    }));
                    break;
                case "InstantExport":
                    DoInstantExport();
                    break;
                case "AudioTalk":
                    OnIconClicked(new EventArgsIconClick(Server, CameraNumber, 3));
                    break;
                case "Mic":
                    OnIconClicked(new EventArgsIconClick(Server, CameraNumber, 4));
                    break;
                case "AudioTalkStop":
                    AudioTalkObject.StopAudioTalk();
                    break;
                case "Playback":
                    OnPlaybackClick();
                    break;
                case "LivePOS":
                    OnLivePOSClick();
                    break;
                case "DigitalPresets":
                    OnDigitalPresetsClick();
                    break;
                case "Door":
                    OnDoorClick();
                    break;
                default:
                    break;
            }

            if (!IsDisposed)
            {
                RefreshToolbar();
            }
        }

        /// <summary>
        /// Keeps LiveRecording and the Record button image in step.
        /// </summary>
        public void ChangeRecordingStatus(bool isRecording)
        {
            if (isRecording)
            {
                LiveRecording = true;
                Record.Image = App.Resources.Resources.record_enabled;
            }
            else
            {
                LiveRecording = false;
                Record.Image = App.Resources.Resources.record_disabled;
            }
        }

        private void Toolbar1_VisibleChanged(object sender, EventArgs e)
        {
            if (tbSide.Visible)
            {
                RefreshToolbar();
            }
        }

        /// <summary>
        /// Forces the status label back to left-to-right whenever something switches it, for
        /// example RightToLeftConverter in RefreshToolbar.
        /// </summary>
        private void LblStatus_RightToLeftChanged(object sender, EventArgs e)
        {
            if (lblStatus.RightToLeft == RightToLeft.Yes)
            {
                lblStatus.RightToLeft = RightToLeft.No;
            }
        }

        /// <summary>
        /// Every second: refreshes the toolbar, alternates the status dot while the feed is healthy
        /// and not suspended, and reports signal presence to the main window. On ticks that hide
        /// the dot the camera status report is skipped.
        /// </summary>
        private void TmrLiveStatus_Tick(object sender, EventArgs e)
        {
            RefreshToolbar();

            if (m_bFlashStatus)
            {
                imgStatus.Visible = false;
                m_bFlashStatus = false;
            }
            else if (LiveFeedObject != null)
            {
                bool bSignalLoss = LiveFeedObject.SignalLoss;
                if (lblStatus.Visible && !Suspended && !bSignalLoss && !LiveFeedObject.LiveError)
                {
                    imgStatus.Visible = true;
                    m_bFlashStatus = true;
                }

                Program.MainForm.UpdateCameraStatus(Server, CameraNumber, !bSignalLoss);
            }
        }

        /// <summary>
        /// A right click on the OSD button opens the OSD menu at the cursor, with OSD toggles
        /// routed back to RefreshToolbar.
        /// </summary>
        private void POS_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                contextMenuStripOSD.OSDToggledEventHanler += new EventHandler(OnOSDToggledEventHanler);
                contextMenuStripOSD.Show(Cursor.Position);
            }
        }

        private void OnOSDToggledEventHanler(object sender, EventArgs e)
        {
            if (IsDisposed == false && LiveFeedObject != null)
            {
                RefreshToolbar();
            }
        }

        private void MnuSwitchToMiddleOfLeftEdge_Click(object sender, EventArgs e)
        {
            if (IsDisposed == false && LiveFeedObject != null)
            {
                SetOSDSwitch(contextMenuStripOSD.mnuSwitchToMiddleOfLeftEdge, 0, 50);
            }
        }

        private void MnuSwitchToMiddleOfScreen_Click(object sender, EventArgs e)
        {
            if (IsDisposed == false && LiveFeedObject != null)
            {
                SetOSDSwitch(contextMenuStripOSD.mnuSwitchToMiddleOfScreen, 50, 50);
            }
        }

        private void MnuSwitchToMiddleOfTopEdge_Click(object sender, EventArgs e)
        {
            if (IsDisposed == false && LiveFeedObject != null)
            {
                SetOSDSwitch(contextMenuStripOSD.mnuSwitchToMiddleOfTopEdge, 50, 0);
            }
        }

        private void MnuSwitchToLeftTopCorner_Click(object sender, EventArgs e)
        {
            if (IsDisposed == false && LiveFeedObject != null)
            {
                SetOSDSwitch(contextMenuStripOSD.mnuSwitchToLeftTopCorner, 0, 0);
            }
        }

        /// <summary>
        /// Clicking an unchecked position item moves the OSD to that position, given as percentage
        /// offsets such as 50,50 for the centre, and checks only that item. Clicking the checked
        /// item unchecks all four and restores the offsets stored in settings.
        /// </summary>
        private void SetOSDSwitch(ToolStripMenuItem menuItem, int xOffSet, int yOffSet)
        {
            if (IsDisposed == false && LiveFeedObject != null)
            {
                if (menuItem.Checked == false)
                {
                    contextMenuStripOSD.mnuSwitchToLeftTopCorner.Checked = false;
                    contextMenuStripOSD.mnuSwitchToMiddleOfTopEdge.Checked = false;
                    contextMenuStripOSD.mnuSwitchToMiddleOfScreen.Checked = false;
                    contextMenuStripOSD.mnuSwitchToMiddleOfLeftEdge.Checked = false;

                    LiveFeedObject.OSDSetOffsets(xOffSet, yOffSet);
                    menuItem.Checked = true;
                }
                else
                {
                    contextMenuStripOSD.mnuSwitchToLeftTopCorner.Checked = false;
                    contextMenuStripOSD.mnuSwitchToMiddleOfTopEdge.Checked = false;
                    contextMenuStripOSD.mnuSwitchToMiddleOfScreen.Checked = false;
                    contextMenuStripOSD.mnuSwitchToMiddleOfLeftEdge.Checked = false;

                    LiveFeedObject.OSDSetOffsets(COSDConfig.GetOSDSetting("XOffset", 0), COSDConfig.GetOSDSetting("YOffset", 0));
                }
            }
        }

        /// <summary>
        /// Ticks the item matching the stored offsets: 0,0 top-left, 0,50 left edge, 50,50 centre,
        /// 50,0 top edge. Any other pair leaves all four unchecked.
        /// </summary>
        public override void ReadOSDSwitchFromSettings()
        {
            contextMenuStripOSD.mnuSwitchToLeftTopCorner.Checked = false;
            contextMenuStripOSD.mnuSwitchToMiddleOfTopEdge.Checked = false;
            contextMenuStripOSD.mnuSwitchToMiddleOfScreen.Checked = false;
            contextMenuStripOSD.mnuSwitchToMiddleOfLeftEdge.Checked = false;

            int xOffSet = COSDConfig.GetOSDSetting("XOffset", 0);
            int yOffSet = COSDConfig.GetOSDSetting("YOffset", 0);

            if (xOffSet == 0 && yOffSet == 0)
            {
                contextMenuStripOSD.mnuSwitchToLeftTopCorner.Checked = true;
            }
            else if (xOffSet == 0 && yOffSet == 50)
            {
                contextMenuStripOSD.mnuSwitchToMiddleOfLeftEdge.Checked = true;
            }
            else if (xOffSet == 50 && yOffSet == 50)
            {
                contextMenuStripOSD.mnuSwitchToMiddleOfScreen.Checked = true;
            }
            else if (xOffSet == 50 && yOffSet == 0)
            {
                contextMenuStripOSD.mnuSwitchToMiddleOfTopEdge.Checked = true;
            }
        }

        /// <summary>
        /// Keeps the toolbar at most 32 pixels shorter than the tile, but never shorter than the
        /// overflow button, so extra buttons fall into overflow. It also recentres both side
        /// controls and syncs the slider; with IsSuppressResizeEvent set it does nothing.
        /// </summary>
        private void LiveFeed_Resize(object sender, EventArgs e)
        {
            if (!IsSuppressResizeEvent)
            {
                // Hides POS Tools when Resize
                tbSide.MaximumSize = new Size(0, Math.Max(tbSide.OverflowButton.Height, Height - 32));

                // Postionate POSToolbar
                tbSide.Top = (Height - tbSide.Height) / 2;
                // Digital panorama PTZ on a PTZ camera re-applies the zoom after a resize, with
                // the physical stop timer suppressed.
                pbLeft.Top = (Height - pbLeft.Height) / 2;

                // Update slider view degree
                UpdateViewDegreeSlider();

                if (Server != null && Server.IsPTZEnabled(CameraNumber) && mskScreen.PanoramaCtrl)
                {
                    ZoomDigitally(true);
                }
            }
        }

        /// <summary>
        /// Syncs the slider with the feed's digital view degree, but only with a live renderer,
        /// non-zero video and box heights and panorama control. The maximum can only grow here, so
        /// a larger maximum from physical PTZ is kept.
        /// </summary>
        private void UpdateViewDegreeSlider()
        {
            // Check if everything is still in place
            if (Server != null && !IsDisposed && mskScreen != null && mskScreen.Renderer != null &&
                !mskScreen.IsDisposed && Server.IsPTZEnabled(CameraNumber) &&
                mskScreen.Renderer.VideoInputHeight != 0 && mskScreen.Height != 0 &&
                mskScreen.PanoramaCtrl)
            {

                // Find out digital view degree maximum by its zooming maximum
                int nViewDegreeLimit = MAX_VIEW_DEGREE_VAL - Math.Min(((int)((int)(2500) / (int)(LiveFeedObject.GetZoomRatio(0)))), MAX_VIEW_DEGREE_VAL);
                // The zoom limit comes from the feed's zoom ratio: a ratio of 50 gives 2500/50 =
                // 50, a limit of 100 - 50 = 50 and a slider maximum of 150. Ratios of 25 or below
                // give a limit of 0 and leave the maximum unchanged.
                if (nViewDegreeLimit * 3 > sldViewDegree.Maximum)
                {
                    sldViewDegree.Maximum = nViewDegreeLimit * 3;
                }

                // Slider value = (100 - view degree) * 3, clamped to the slider range; for example
                // a view degree of 70 gives 90, the inverse of ZoomDigitally's mapping.
                sldViewDegree.Value = Math.Max(sldViewDegree.Minimum, Math.Min(sldViewDegree.Maximum, (MAX_VIEW_DEGREE_VAL - LiveFeedObject.get_ViewDegreeVal(0)) * 3));
            }
        }

        /// <summary>
        /// Restarts the 2000 ms hide timer by disabling it first, so each message stays visible for
        /// the full interval; LblMessage_VisibleChanged centres the label.
        /// </summary>
        public void ShowMessage(string message)
        {
            tmrMessage.Enabled = false;
            lblMessage.Text = message;
            lblMessage.Visible = true;
            lblMessage.BringToFront();
            tmrMessage.Enabled = true;
        }

        /// <summary>
        /// Sets the text before sizing the font, because the fitting measures the current text
        /// against the tile width.
        /// </summary>
        public void ShowPauseLiveMessage(string message)
        {
            lblPauseLiveMessage.Text = message;
            FitPauseLiveMessageFont();
            lblPauseLiveMessage.Visible = true;
            lblPauseLiveMessage.BringToFront();
        }

        /// <summary>
        /// Tries sizes from 9 down in 0.5-point steps while above 5, which is 9, 8.5, ..., 5.5,
        /// eight sizes in all. It keeps the first whose measured width fits the tile minus 4
        /// pixels; if none fits it uses 5 points. Each replaced or rejected font is disposed.
        /// </summary>
        private void FitPauseLiveMessageFont()
        {
            int targetWidth = Math.Max(1, this.Width - 4);
            float maxFontSize = 9f;
            const float minFontSize = 5f;

            System.Drawing.FontFamily family = lblPauseLiveMessage.Font.FontFamily;
            System.Drawing.FontStyle style = lblPauseLiveMessage.Font.Style;

            using (System.Drawing.Graphics graphics = lblPauseLiveMessage.CreateGraphics())
            {
                for (; maxFontSize > minFontSize; maxFontSize -= 0.5f)
                {
                    System.Drawing.Font testFont = new System.Drawing.Font(family, maxFontSize, style);
                    System.Drawing.SizeF size = graphics.MeasureString(lblPauseLiveMessage.Text, testFont);
                    if ((int)Math.Ceiling(size.Width) <= targetWidth)
                    {
                        var oldFont = lblPauseLiveMessage.Font;
                        lblPauseLiveMessage.Font = testFont;
                        oldFont.Dispose();
                        return;
                    }

                    testFont.Dispose();
                }
            }

            var fallbackFont = lblPauseLiveMessage.Font;
            lblPauseLiveMessage.Font = new System.Drawing.Font(family, minFontSize, style);
            fallbackFont.Dispose();
        }

        private void TmrMessage_Tick(object sender, EventArgs e)
        {
            tmrMessage.Enabled = false;
            lblMessage.Visible = false;
        }

        /// <summary>
        /// Saves a JPEG still to the default export paths, and does nothing when no instant-export
        /// destination is available.
        /// </summary>
        private void DoInstantExport()
        {
            if (!InstantExportHelper.DestinationsAvailable())
            {
                return;
            }

            if (exportMenu != null)
            {
                exportMenu.ExportByDefaultPaths(ATLCANNEDFEEDCLIENTLib.eExportType.eEXPORT_JPEG);
            }
        }

        /// <summary>
        /// Rebuilds the renderer with the current hardware setting. The feed is unbound first and
        /// rebound to the new renderer and layers afterwards, so it never writes to a destroyed
        /// one.
        /// </summary>
        public override void ResetRenderer()
        {
            if (LiveFeedObject != null)
            {
                LiveFeedObject.SetRenderer(null, -1, -1, -1);
                mskScreen.ResetRenderer(SettingsManager.GetSettingInstance<HardwareSettings>().UseDirectDraw ? BriraZo.NET.eVideoType.HardwareOverlayDDraw : BriraZo.NET.eVideoType.HardwareOverlay, BriraZo.NET.eScreenType.Primary, true);
                LiveFeedObject.SetRenderer(mskScreen.Renderer, mskScreen.VideoLayer, -1, mskScreen.VideoSrcLayer);
                mskScreen.Draw();
            }
        }

        /// <summary>
        /// Centres the message label each time it is shown, because the tile may have been resized
        /// since the last message.
        /// </summary>
        private void LblMessage_VisibleChanged(object sender, EventArgs e)
        {
            if (lblMessage.Visible)
            {
                lblMessage.Left = (Width - lblMessage.Width) / 2;
                lblMessage.Top = (Height - lblMessage.Height) / 2;
            }
        }

        private void LblStatus_MouseMove(object sender, MouseEventArgs e)
        {
            this.OnMouseMove(e);
        }

        /// <summary>
        /// Lets the base handle the message first, then routes a wheel turn over the video to the
        /// view-degree slider. The forwarding only happens when the window under the wheel point is
        /// a different window, not this control. RPL and Pelco dewarped feeds also receive the turn
        /// as a dewarp zoom.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);

            if (m.Msg == 0x20a)/* WM_MOUSEWHEEL */
            {
                Rectangle l = CGlobals.GetControlRect(mskScreen);
                if (l.Contains(Control.MousePosition.X, Control.MousePosition.Y))
                {
                    // The wheel message carries the screen point in lParam, x in the low 16 bits
                    // and y in the high 16 bits, both signed so points on monitors left of or
                    // above the primary come out negative.
                    short x = (short)(m.LParam.ToInt64() & 0xffff);
                    short y = (short)(m.LParam.ToInt64() >> 16);
                    IntPtr hwndTemp = Vigil.PInvoke.Win32.WindowFromPoint(new Point(x, y));
                    if (hwndTemp != IntPtr.Zero && hwndTemp != m.HWnd)
                    {
                        UpdateViewDegreeSlider(); //in case the height of the window has changed since the last time UpdateViewDegreeSlider was run
                        Vigil.PInvoke.Win32.SendMessage(sldViewDegree.Handle, (uint)m.Msg, m.WParam, m.LParam);

                        if (LiveFeedObject != null && LiveFeedObject.DewarpRPL)
                        {
                            int nRPLViewIndex = 1;
                            if (LiveFeedObject.ViewType == 1)       //QuadView
                            {
                                nRPLViewIndex = LiveFeedObject.TrueQuad ? mskScreen.ViewIndex1234 : mskScreen.ViewIndex234;
                            }
                            // The high word of wParam is the wheel delta, 120 per notch; it is
                            // negated, so one notch forward sends -120 as the relative zoom for
                            // the chosen view pane.
                            LiveFeedObject.SetRelativePosition(0, 0, (int)(m.WParam.ToInt64() >> 16) * -1, nRPLViewIndex);
                        }
                        else if (LiveFeedObject != null && LiveFeedObject.DewarpPelco)
                        {
                            // The Pelco path masks the delta to 16 bits and casts to short, so a
                            // backward notch reads as -120.
                            short zDelta = (short)(m.WParam.ToInt64() >> 16 & 0xffff);
                            LiveFeedObject.SetDewarpPelcoPTZZoom(mskScreen.CurrX, mskScreen.CurrY, (int)zDelta);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Digital Zoom, Rotate, Wideangle View
        /// </summary>
        public bool IsWithAnyPtz
        {
            // True for a picture box zoom, a digital zoom, rotation, or a wide-angle camera in
            // quad view. The export menu uses it to offer a current-view export; it reads the feed
            // object, so it needs one.
            get
            {
                // reflect all PTZs (Virtual Zoom, vPTZ)
                return mskScreen.ZoomFactor != 1 || mskScreen.DigitalZoomFactor != 0 || LiveFeedObject.get_RotateCtrlEnable(CameraNumber) || (LiveFeedObject.IsWideAngleCam && LiveFeedObject.WideAngleCtrl == ATLLIVEFEEDCLIENTLib.eViewMode.eQuadViewMode);
            }
        }

        /// <summary>
        /// Moves focus to the slider on mouse move only when a virtual switch handle is set.
        /// </summary>
        private void LiveFeed_MouseMove(object sender, MouseEventArgs e)
        {
            if (m_hWndHardwareWindow != -1)
            {
                sldViewDegree.Focus();
            }
        }

        /// <summary>
        /// Clears the overlay, then shows the POS or door column header for the new source; with
        /// None only the clear happens.
        /// </summary>
        private void ChangeOSDFeed()
        {
            if (LiveFeedObject != null)
            {
                LiveFeedObject.OSDClear(true);

                if (OSDFeed == COSDConfig.EnumOSDFeed.POS)
                    LiveFeedObject.OSDSetFixedCaption(COSDConfig.OSDGetColumnHeader());
                else if (OSDFeed == COSDConfig.EnumOSDFeed.Garbenia)
                    LiveFeedObject.OSDSetFixedCaption(COSDConfig.OSDGetColumnHeaderGarbenia());
            }
        }

        /// <summary>
        /// A docked plates form is only brought to front. An undocked one is placed over the tile,
        /// shown owned by the main window and restored to its saved dock state if hidden, then
        /// un-minimised.
        /// </summary>
        private void ANPRPlates_Click(object sender, EventArgs e)
        {
            if (anprForm == null)
                return;

            if (anprForm.Docked)
            {
                anprForm.BringToFront();
                return;
            }

            anprForm.Location = PointToScreen(Location);

            if (!anprForm.Visible)
            {
                anprForm.Show(Program.MainForm);
                anprForm.RestoreDockStatus();
            }

            anprForm.WindowState = FormWindowState.Normal;
        }
        public override Panel FraStatus
        {
            get
            {
                return fraStatus;
            }
        }
        public override VigilTrackBar SldViewDegree
        {
            get
            {
                return sldViewDegree;
            }
        }
        public override VigilToolStrip TbSide
        {
            get
            {
                return tbSide;
            }
        }
        public override PictureBox PbLeft
        {
            get
            {
                return pbLeft;
            }
        }

        /// <summary>
        /// Values 0..2 select an RPL dewarp view and reset the legacy type to 0. Any other value,
        /// such as -1, turns RPL off and stores it as the legacy type, which View treats as raw
        /// view when negative. Quad lines are drawn only for view 1.
        /// </summary>
        [Browsable(false)]
        public override int PanaViewType
        {
            set
            {
                if (0 <= value && value <= 2) //RPL mode
                {
                    LiveFeedObject.DewarpRPL = true;
                    LiveFeedObject.ViewType = value;
                    LiveFeedObject.LegacyViewType = 0;
                }
                else //Raw View mode
                {
                    LiveFeedObject.DewarpRPL = false;
                    LiveFeedObject.LegacyViewType = value;
                }
                RefreshScreen(true);
                mskScreen.ShowQuadPTZLine = value == 1; //we only want lines on View_Quad, as all other 3D views don't split the window lengthwise/widthwise evenly
            }
        }

        private void TbSide_MouseEnter(object sender, EventArgs e) // Set focus when the user mouses over the Toolbar.
        {
            tbSide.Focus();
        }

        /// <summary>
        /// Runs only for relay servers with a positive live-minute limit; the tick itself rechecks
        /// the connection type and limit.
        /// </summary>
        private void StartLivePauseTimer()
        {
            if (Server == null || !Server.UsingRelay || Server.MaxLiveMinutes <= 0)
                return;

            tmrPauseLive.Enabled = true;
        }

        /// <summary>
        /// Also clears the start time, so a later start counts from zero instead of from an old
        /// session.
        /// </summary>
        private void StopLivePauseTimer()
        {
            tmrPauseLive.Enabled = false;
            _liveStartTime = null;
        }

        /// <summary>
        /// Every 3000 ms, per the designer: time is counted only while the feed is live over a
        /// relay connection, and any other state resets the count. The first eligible tick records
        /// the start, so counting begins up to one interval late.
        /// </summary>
        private void tmrPauseLive_Tick(object sender, EventArgs e)
        {
            if (Suspended || Server == null || LiveFeedObject == null)
            {
                _liveStartTime = null;
                return;
            }

            long maxMinutes = Server.MaxLiveMinutes;
            if (maxMinutes <= 0)
            {
                StopLivePauseTimer();
                return;
            }

            if (LiveFeedObject.ConnectType != EnumConnectType.eCTRelay)
            {
                _liveStartTime = null;
                return;
            }

            if (_liveStartTime == null)
            {
                _liveStartTime = DateTime.Now;
                return;
            }

            // For example, a 30-minute limit trips once 1800 s have elapsed. The feed is then
            // suspended and marked force-paused, and the message asks for a click;
            // ResumeLiveIfForcedPaused undoes this.
            var elapsed = DateTime.Now - _liveStartTime.Value;
            if (elapsed.TotalSeconds >= maxMinutes * 60)
            {
                Suspended = true;
                IsVideoForcePaused = true;
                _liveStartTime = null;
                ShowPauseLiveMessage($"Live feed paused after {maxMinutes} minutes.\nClick anywhere in the window to resume.");
            }
        }

        /// <summary>
        /// Clicking the pause message resumes force-paused feeds, the same as clicking the video.
        /// </summary>
        private void lblPauseLiveMessage_Click(object sender, EventArgs e)
        {
            ResumeLiveIfForcedPaused();
        }

        private void lblPauseLiveMessage_VisibleChanged(object sender, EventArgs e)
        {
            // Centres the pause message each time it is shown, after FitPauseLiveMessageFont has
            // sized it.
            if (lblPauseLiveMessage.Visible)
            {
                lblPauseLiveMessage.Left = (Width - lblPauseLiveMessage.Width) / 2;
                lblPauseLiveMessage.Top = (Height - lblPauseLiveMessage.Height) / 2;
            }
        }

        /// <summary>
        /// Builds the child controls and timers. Intervals: zoom delay 3000 ms, PTZ repeat 150 ms,
        /// zoom-ratio display 300 ms, live status 1000 ms, message hide 2000 ms and relay pause
        /// check 3000 ms. The toolbar image keys named here are the ones RefreshToolbar switches
        /// between.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LiveFeed));
            this.tmrZoomDelay = new System.Windows.Forms.Timer(this.components);
            this.fraStatus = new System.Windows.Forms.Panel();
            this.imgStatus = new System.Windows.Forms.PictureBox();
            this.lblStatus = new System.Windows.Forms.Label();
            this.tmrPTZCtrl = new System.Windows.Forms.Timer(this.components);
            this.tmrShowZoomRate = new System.Windows.Forms.Timer(this.components);
            this.tooltipStatus = new System.Windows.Forms.ToolTip(this.components);
            this.lblMonitor = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.lblCamera = new System.Windows.Forms.Label();
            this.lblTimestamp = new System.Windows.Forms.Label();
            this.ilsToolbar = new System.Windows.Forms.ImageList(this.components);
            this.pnlOfMaskableScreen = new System.Windows.Forms.Panel();
            this.lblPauseLiveMessage = new System.Windows.Forms.Label();
            this.tbSide = new Vigil.Gui.Ctrl.VigilToolStrip();
            this.PTZ = new System.Windows.Forms.ToolStripButton();
            this.OSD = new System.Windows.Forms.ToolStripButton();
            this.Stream = new System.Windows.Forms.ToolStripButton();
            this.Record = new System.Windows.Forms.ToolStripButton();
            this.Export = new System.Windows.Forms.ToolStripButton();
            this.InstantExport = new System.Windows.Forms.ToolStripButton();
            this.AudioTalk = new System.Windows.Forms.ToolStripButton();
            this.Mic = new System.Windows.Forms.ToolStripButton();
            this.AudioTalkStop = new System.Windows.Forms.ToolStripButton();
            this.Playback = new System.Windows.Forms.ToolStripButton();
            this.LivePOS = new System.Windows.Forms.ToolStripButton();
            this.ANPRPlates = new System.Windows.Forms.ToolStripButton();
            this.DigitalPresets = new System.Windows.Forms.ToolStripButton();
            this.Door = new System.Windows.Forms.ToolStripButton();
            this.pbLeft = new System.Windows.Forms.PictureBox();
            this.lblMessage = new System.Windows.Forms.Label();
            this.mskScreen = new BriraZo.NET.MaskablePictureBox();
            this.pnlInfoVirtualMonitor = new System.Windows.Forms.TableLayoutPanel();
            this.tmrLiveStatus = new System.Windows.Forms.Timer(this.components);
            this.tmrMessage = new System.Windows.Forms.Timer(this.components);
            this.picOverlayIcon = new System.Windows.Forms.PictureBox();
            this.sldViewDegree = new Vigil.Gui.Ctrl.VigilTrackBar();
            this.tmrPauseLive = new System.Windows.Forms.Timer(this.components);
            this.fraStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgStatus)).BeginInit();
            this.pnlOfMaskableScreen.SuspendLayout();
            this.tbSide.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLeft)).BeginInit();
            this.pnlInfoVirtualMonitor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picOverlayIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sldViewDegree)).BeginInit();
            this.SuspendLayout();
            // 
            // tmrZoomDelay
            // 
            this.tmrZoomDelay.Interval = 3000;
            this.tmrZoomDelay.Tick += new System.EventHandler(this.TmrZoomDelay_Tick);
            // 
            // fraStatus
            // 
            this.fraStatus.BackColor = System.Drawing.SystemColors.Control;
            this.fraStatus.CausesValidation = false;
            this.fraStatus.Controls.Add(this.imgStatus);
            this.fraStatus.Controls.Add(this.lblStatus);
            this.fraStatus.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.fraStatus.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fraStatus.Location = new System.Drawing.Point(0, 191);
            this.fraStatus.Margin = new System.Windows.Forms.Padding(0);
            this.fraStatus.Name = "fraStatus";
            this.fraStatus.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.fraStatus.Size = new System.Drawing.Size(320, 16);
            this.fraStatus.TabIndex = 0;
            this.fraStatus.Visible = false;
            // 
            // imgStatus
            // 
            this.imgStatus.BackColor = System.Drawing.Color.Black;
            this.imgStatus.Dock = System.Windows.Forms.DockStyle.Left;
            this.imgStatus.Image = ((System.Drawing.Image)(resources.GetObject("imgStatus.Image")));
            this.imgStatus.Location = new System.Drawing.Point(0, 2);
            this.imgStatus.Margin = new System.Windows.Forms.Padding(0);
            this.imgStatus.Name = "imgStatus";
            this.imgStatus.Size = new System.Drawing.Size(16, 12);
            this.imgStatus.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.imgStatus.TabIndex = 0;
            this.imgStatus.TabStop = false;
            // 
            // lblStatus
            // 
            this.lblStatus.BackColor = System.Drawing.Color.Black;
            this.lblStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblStatus.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblStatus.Font = new System.Drawing.Font("Tahoma", 7F);
            this.lblStatus.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblStatus.Location = new System.Drawing.Point(0, 2);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblStatus.Size = new System.Drawing.Size(320, 12);
            this.lblStatus.TabIndex = 7;
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.lblStatus.UseMnemonic = false;
            this.lblStatus.RightToLeftChanged += new System.EventHandler(this.LblStatus_RightToLeftChanged);
            this.lblStatus.Click += new System.EventHandler(this.LblStatus_Click);
            this.lblStatus.MouseEnter += new System.EventHandler(this.LblStatus_MouseEnter);
            this.lblStatus.MouseLeave += new System.EventHandler(this.LblStatus_MouseLeave);
            this.lblStatus.MouseMove += new System.Windows.Forms.MouseEventHandler(this.LblStatus_MouseMove);
            // 
            // tmrPTZCtrl
            // 
            this.tmrPTZCtrl.Interval = 150;
            this.tmrPTZCtrl.Tick += new System.EventHandler(this.TmrPTZCtrl_Tick);
            // 
            // tmrShowZoomRate
            // 
            this.tmrShowZoomRate.Interval = 300;
            this.tmrShowZoomRate.Tick += new System.EventHandler(this.TmrShowZoomRate_Tick);
            // 
            // lblMonitor
            // 
            this.lblMonitor.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblMonitor.AutoSize = true;
            this.lblMonitor.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.lblMonitor.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblMonitor.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMonitor.ForeColor = System.Drawing.Color.Lime;
            this.lblMonitor.Location = new System.Drawing.Point(3, 0);
            this.lblMonitor.Name = "lblMonitor";
            this.lblMonitor.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblMonitor.Size = new System.Drawing.Size(55, 16);
            this.lblMonitor.TabIndex = 3;
            this.lblMonitor.Tag = "DONT_REDRAW";
            this.lblMonitor.Text = "MON 00";
            this.lblMonitor.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblName
            // 
            this.lblName.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblName.AutoSize = true;
            this.lblName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.lblName.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblName.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblName.ForeColor = System.Drawing.Color.Black;
            this.lblName.Location = new System.Drawing.Point(317, 0);
            this.lblName.Name = "lblName";
            this.lblName.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblName.Size = new System.Drawing.Size(0, 16);
            this.lblName.TabIndex = 2;
            this.lblName.Tag = "DONT_REDRAW";
            this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCamera
            // 
            this.lblCamera.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblCamera.AutoSize = true;
            this.lblCamera.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.lblCamera.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblCamera.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCamera.ForeColor = System.Drawing.Color.Aqua;
            this.lblCamera.Location = new System.Drawing.Point(64, 0);
            this.lblCamera.Name = "lblCamera";
            this.lblCamera.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblCamera.Size = new System.Drawing.Size(68, 16);
            this.lblCamera.TabIndex = 1;
            this.lblCamera.Tag = "DONT_REDRAW";
            this.lblCamera.Text = " CAM 000";
            this.lblCamera.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblTimestamp
            // 
            this.lblTimestamp.BackColor = System.Drawing.Color.Black;
            this.lblTimestamp.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTimestamp.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblTimestamp.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTimestamp.ForeColor = System.Drawing.Color.LightGray;
            this.lblTimestamp.Location = new System.Drawing.Point(0, 0);
            this.lblTimestamp.Name = "lblTimestamp";
            this.lblTimestamp.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblTimestamp.Size = new System.Drawing.Size(320, 17);
            this.lblTimestamp.TabIndex = 0;
            this.lblTimestamp.Text = "Timestamp";
            this.lblTimestamp.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lblTimestamp.Visible = false;
            // 
            // ilsToolbar
            // 
            this.ilsToolbar.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.ilsToolbar.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilsToolbar.ImageStream")));
            this.ilsToolbar.TransparentColor = System.Drawing.Color.Transparent;
            this.ilsToolbar.Images.SetKeyName(0, "AudioTalkFlash");
            this.ilsToolbar.Images.SetKeyName(1, "AudioTalkDisabled");
            this.ilsToolbar.Images.SetKeyName(2, "AudioTalkOff");
            this.ilsToolbar.Images.SetKeyName(3, "AudioTalkOn");
            this.ilsToolbar.Images.SetKeyName(4, "AudioTalkDisconnected");
            this.ilsToolbar.Images.SetKeyName(5, "MicFlash");
            this.ilsToolbar.Images.SetKeyName(6, "MicOff");
            this.ilsToolbar.Images.SetKeyName(7, "MicOn");
            this.ilsToolbar.Images.SetKeyName(8, "Main");
            this.ilsToolbar.Images.SetKeyName(9, "Sub");
            this.ilsToolbar.Images.SetKeyName(10, "OSDEnabled");
            this.ilsToolbar.Images.SetKeyName(11, "OSDDisabled");
            this.ilsToolbar.Images.SetKeyName(12, "Reduced");
            this.ilsToolbar.Images.SetKeyName(13, "Playback");
            this.ilsToolbar.Images.SetKeyName(14, "LivePOS");
            this.ilsToolbar.Images.SetKeyName(15, "AudioTalkStop");
            this.ilsToolbar.Images.SetKeyName(16, "PTZ");
            this.ilsToolbar.Images.SetKeyName(17, "Export");
            this.ilsToolbar.Images.SetKeyName(18, "InstantExport");
            // 
            // pnlOfMaskableScreen
            // 
            this.pnlOfMaskableScreen.AutoSize = true;
            this.pnlOfMaskableScreen.BackColor = System.Drawing.Color.Black;
            this.pnlOfMaskableScreen.Controls.Add(this.lblPauseLiveMessage);
            this.pnlOfMaskableScreen.Controls.Add(this.tbSide);
            this.pnlOfMaskableScreen.Controls.Add(this.fraStatus);
            this.pnlOfMaskableScreen.Controls.Add(this.pbLeft);
            this.pnlOfMaskableScreen.Controls.Add(this.lblMessage);
            this.pnlOfMaskableScreen.Controls.Add(this.mskScreen);
            this.pnlOfMaskableScreen.Controls.Add(this.pnlInfoVirtualMonitor);
            this.pnlOfMaskableScreen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlOfMaskableScreen.Location = new System.Drawing.Point(0, 17);
            this.pnlOfMaskableScreen.Name = "pnlOfMaskableScreen";
            this.pnlOfMaskableScreen.Size = new System.Drawing.Size(320, 223);
            this.pnlOfMaskableScreen.TabIndex = 12;
            // 
            // lblPauseLiveMessage
            // 
            this.lblPauseLiveMessage.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblPauseLiveMessage.AutoSize = true;
            this.lblPauseLiveMessage.BackColor = System.Drawing.Color.Black;
            this.lblPauseLiveMessage.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPauseLiveMessage.ForeColor = System.Drawing.Color.White;
            this.lblPauseLiveMessage.Location = new System.Drawing.Point(160, 103);
            this.lblPauseLiveMessage.Margin = new System.Windows.Forms.Padding(0);
            this.lblPauseLiveMessage.Name = "lblPauseLiveMessage";
            this.lblPauseLiveMessage.Size = new System.Drawing.Size(0, 17);
            this.lblPauseLiveMessage.TabIndex = 15;
            this.lblPauseLiveMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblPauseLiveMessage.Visible = false;
            this.lblPauseLiveMessage.Click += new System.EventHandler(this.lblPauseLiveMessage_Click);
            this.lblPauseLiveMessage.VisibleChanged += new System.EventHandler(this.lblPauseLiveMessage_VisibleChanged);
            // 
            // tbSide
            // 
            this.tbSide.ClickThrough = false;
            this.tbSide.Dock = System.Windows.Forms.DockStyle.None;
            this.tbSide.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbSide.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tbSide.ImageList = this.ilsToolbar;
            this.tbSide.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.PTZ,
            this.OSD,
            this.Stream,
            this.Record,
            this.Export,
            this.InstantExport,
            this.AudioTalk,
            this.Mic,
            this.AudioTalkStop,
            this.Playback,
            this.LivePOS,
            this.ANPRPlates,
            this.DigitalPresets,
            this.Door});
            this.tbSide.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.tbSide.Location = new System.Drawing.Point(3, 39);
            this.tbSide.Name = "tbSide";
            this.tbSide.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.tbSide.Size = new System.Drawing.Size(24, 191);
            this.tbSide.TabIndex = 11;
            this.tbSide.Visible = false;
            this.tbSide.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.Toolbar1_ItemClicked);
            this.tbSide.VisibleChanged += new System.EventHandler(this.Toolbar1_VisibleChanged);
            this.tbSide.MouseEnter += new System.EventHandler(this.TbSide_MouseEnter);
            // 
            // PTZ
            // 
            this.PTZ.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.PTZ.ImageKey = "PTZ";
            this.PTZ.Name = "PTZ";
            this.PTZ.Size = new System.Drawing.Size(22, 20);
            this.PTZ.Text = "PTZ";
            this.PTZ.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // OSD
            // 
            this.OSD.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.OSD.Name = "OSD";
            this.OSD.Size = new System.Drawing.Size(22, 4);
            this.OSD.Text = "OSD";
            this.OSD.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.OSD.MouseDown += new System.Windows.Forms.MouseEventHandler(this.POS_MouseDown);
            // 
            // Stream
            // 
            this.Stream.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Stream.Name = "Stream";
            this.Stream.Size = new System.Drawing.Size(22, 4);
            this.Stream.Text = "Stream";
            this.Stream.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // Record
            // 
            this.Record.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Record.Image = ((System.Drawing.Image)(resources.GetObject("Record.Image")));
            this.Record.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Record.Name = "Record";
            this.Record.Size = new System.Drawing.Size(22, 20);
            this.Record.Text = "Record";
            this.Record.Visible = false;
            // 
            // Export
            // 
            this.Export.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Export.Enabled = false;
            this.Export.ImageKey = "Export";
            this.Export.Name = "Export";
            this.Export.Size = new System.Drawing.Size(22, 20);
            this.Export.Text = "Export";
            this.Export.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // InstantExport
            // 
            this.InstantExport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.InstantExport.Enabled = false;
            this.InstantExport.ImageKey = "InstantExport";
            this.InstantExport.Name = "InstantExport";
            this.InstantExport.Size = new System.Drawing.Size(22, 20);
            this.InstantExport.Text = "InstantExport";
            this.InstantExport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.InstantExport.Visible = false;
            // 
            // AudioTalk
            // 
            this.AudioTalk.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.AudioTalk.Name = "AudioTalk";
            this.AudioTalk.Size = new System.Drawing.Size(22, 4);
            this.AudioTalk.Text = "AudioTalk";
            this.AudioTalk.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // Mic
            // 
            this.Mic.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Mic.Name = "Mic";
            this.Mic.Size = new System.Drawing.Size(22, 4);
            this.Mic.Text = "Mic";
            this.Mic.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // AudioTalkStop
            // 
            this.AudioTalkStop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.AudioTalkStop.ImageKey = "AudioTalkStop";
            this.AudioTalkStop.Name = "AudioTalkStop";
            this.AudioTalkStop.Size = new System.Drawing.Size(22, 20);
            this.AudioTalkStop.Text = "AudioTalkStop";
            this.AudioTalkStop.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.AudioTalkStop.Visible = false;
            // 
            // Playback
            // 
            this.Playback.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Playback.ImageKey = "Playback";
            this.Playback.Name = "Playback";
            this.Playback.Size = new System.Drawing.Size(22, 20);
            this.Playback.Text = "Playback";
            this.Playback.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // LivePOS
            // 
            this.LivePOS.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.LivePOS.Image = ((System.Drawing.Image)(resources.GetObject("LivePOS.Image")));
            this.LivePOS.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.LivePOS.Name = "LivePOS";
            this.LivePOS.Size = new System.Drawing.Size(22, 20);
            this.LivePOS.Text = "LivePOS";
            this.LivePOS.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // ANPRPlates
            // 
            this.ANPRPlates.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ANPRPlates.Image = ((System.Drawing.Image)(resources.GetObject("ANPRPlates.Image")));
            this.ANPRPlates.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ANPRPlates.Name = "ANPRPlates";
            this.ANPRPlates.Size = new System.Drawing.Size(22, 20);
            this.ANPRPlates.Text = "ANPR";
            this.ANPRPlates.Click += new System.EventHandler(this.ANPRPlates_Click);
            // 
            // DigitalPresets
            // 
            this.DigitalPresets.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.DigitalPresets.Image = ((System.Drawing.Image)(resources.GetObject("DigitalPresets.Image")));
            this.DigitalPresets.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.DigitalPresets.Name = "DigitalPresets";
            this.DigitalPresets.Size = new System.Drawing.Size(22, 20);
            this.DigitalPresets.Text = "DigitalPresets";
            // 
            // Door
            // 
            this.Door.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Door.Image = ((System.Drawing.Image)(resources.GetObject("Door.Image")));
            this.Door.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Door.Name = "Door";
            this.Door.Size = new System.Drawing.Size(22, 20);
            this.Door.Text = "Door";
            // 
            // pbLeft
            // 
            this.pbLeft.Image = ((System.Drawing.Image)(resources.GetObject("pbLeft.Image")));
            this.pbLeft.Location = new System.Drawing.Point(6, 75);
            this.pbLeft.Name = "pbLeft";
            this.pbLeft.Size = new System.Drawing.Size(4, 16);
            this.pbLeft.TabIndex = 13;
            this.pbLeft.TabStop = false;
            this.pbLeft.Visible = false;
            // 
            // lblMessage
            // 
            this.lblMessage.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblMessage.AutoSize = true;
            this.lblMessage.BackColor = System.Drawing.Color.Black;
            this.lblMessage.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMessage.ForeColor = System.Drawing.Color.White;
            this.lblMessage.Location = new System.Drawing.Point(160, 105);
            this.lblMessage.Margin = new System.Windows.Forms.Padding(0);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(0, 17);
            this.lblMessage.TabIndex = 12;
            this.lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblMessage.Visible = false;
            this.lblMessage.VisibleChanged += new System.EventHandler(this.LblMessage_VisibleChanged);
            // 
            // mskScreen
            // 
            this.mskScreen.AllowOSD = true;
            this.mskScreen.BackColor = System.Drawing.Color.Black;
            this.mskScreen.DigitalCtrl = false;
            this.mskScreen.DigitalPresetMode = false;
            this.mskScreen.DigitalPresetOSDText = "Digital Preset";
            this.mskScreen.DigitalZoomOSDText = "Digital Zoom";
            this.mskScreen.Dirty = true;
            this.mskScreen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mskScreen.ForceMaskLayer = false;
            this.mskScreen.ForceSystemMemory = false;
            this.mskScreen.FullScreen = false;
            this.mskScreen.GridCols = 1;
            this.mskScreen.GridRows = 1;
            this.mskScreen.Location = new System.Drawing.Point(0, 0);
            this.mskScreen.LockMask = false;
            this.mskScreen.Margin = new System.Windows.Forms.Padding(20);
            this.mskScreen.Mask = new bool[] {
        false,
        false};
            this.mskScreen.MaskLayer = -1;
            this.mskScreen.MousePointer = System.Windows.Forms.Cursors.Default;
            this.mskScreen.Name = "mskScreen";
            this.mskScreen.Padding = new System.Windows.Forms.Padding(50);
            this.mskScreen.PanoramaCtrl = false;
            this.mskScreen.PnlVideoAspectRatio = 0D;
            this.mskScreen.RelativeMoveCtrl = false;
            this.mskScreen.RelativeMoveCtrlSupported = false;
            this.mskScreen.RightClickZoom = false;
            this.mskScreen.ShowMask = false;
            this.mskScreen.ShowPTZLine = true;
            this.mskScreen.ShowQuadPTZLine = false;
            this.mskScreen.Size = new System.Drawing.Size(320, 207);
            this.mskScreen.TabIndex = 8;
            this.mskScreen.UseMaskLayer = true;
            this.mskScreen.UseSrcLayer = true;
            this.mskScreen.VideoLayer = 0;
            this.mskScreen.VideoSrcLayer = 0;
            this.mskScreen.VideoType = BriraZo.NET.eVideoType.HardwareOverlayD3D;
            this.mskScreen.ViewPaneBottom = 0;
            this.mskScreen.ViewPaneleft = 0;
            this.mskScreen.ViewPaneRight = 0;
            this.mskScreen.ViewPaneTop = 0;
            this.mskScreen.ZoomEnabled = false;
            this.mskScreen.RightClick += new BriraZo.NET.MaskablePictureBox.RightClickHandler(this.MskScreen_RightClick);
            this.mskScreen.DblClick += new BriraZo.NET.MaskablePictureBox.DblClickHandler(this.MskScreen_DoubleClick);
            this.mskScreen.Zoom += new BriraZo.NET.MaskablePictureBox.ZoomHandler(this.MskScreen_Zoom);
            this.mskScreen.MouseDown += new BriraZo.NET.MaskablePictureBox.MouseDownHandler(this.MskScreen_MouseDownEvent);
            this.mskScreen.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MskScreen_MouseMoveEvent);
            this.mskScreen.MouseUp += new System.Windows.Forms.MouseEventHandler(this.MskScreen_MouseUpEvent);
            this.mskScreen.MouseLeave += new BriraZo.NET.MaskablePictureBox.MouseLeaveHandler(this.MskScreen_MouseLeaveEvent);
            this.mskScreen.MouseEnter += new BriraZo.NET.MaskablePictureBox.MouseEnterHandler(this.MskScreen_MouseEnterEvent);
            // 
            // pnlInfoVirtualMonitor
            // 
            this.pnlInfoVirtualMonitor.AutoSize = true;
            this.pnlInfoVirtualMonitor.BackColor = System.Drawing.Color.Black;
            this.pnlInfoVirtualMonitor.ColumnCount = 3;
            this.pnlInfoVirtualMonitor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.pnlInfoVirtualMonitor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.pnlInfoVirtualMonitor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pnlInfoVirtualMonitor.Controls.Add(this.lblName, 2, 0);
            this.pnlInfoVirtualMonitor.Controls.Add(this.lblMonitor, 0, 0);
            this.pnlInfoVirtualMonitor.Controls.Add(this.lblCamera, 1, 0);
            this.pnlInfoVirtualMonitor.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlInfoVirtualMonitor.Location = new System.Drawing.Point(0, 207);
            this.pnlInfoVirtualMonitor.Name = "pnlInfoVirtualMonitor";
            this.pnlInfoVirtualMonitor.RowCount = 1;
            this.pnlInfoVirtualMonitor.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.pnlInfoVirtualMonitor.Size = new System.Drawing.Size(320, 16);
            this.pnlInfoVirtualMonitor.TabIndex = 14;
            // 
            // tmrLiveStatus
            // 
            this.tmrLiveStatus.Interval = 1000;
            this.tmrLiveStatus.Tick += new System.EventHandler(this.TmrLiveStatus_Tick);
            // 
            // tmrMessage
            // 
            this.tmrMessage.Enabled = true;
            this.tmrMessage.Interval = 2000;
            this.tmrMessage.Tick += new System.EventHandler(this.TmrMessage_Tick);
            // 
            // picOverlayIcon
            // 
            this.picOverlayIcon.BackColor = System.Drawing.Color.Yellow;
            this.picOverlayIcon.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.picOverlayIcon.Location = new System.Drawing.Point(251, 126);
            this.picOverlayIcon.Margin = new System.Windows.Forms.Padding(0);
            this.picOverlayIcon.Name = "picOverlayIcon";
            this.picOverlayIcon.Padding = new System.Windows.Forms.Padding(3);
            this.picOverlayIcon.Size = new System.Drawing.Size(22, 22);
            this.picOverlayIcon.TabIndex = 6;
            this.picOverlayIcon.TabStop = false;
            this.picOverlayIcon.Visible = false;
            // 
            // sldViewDegree
            // 
            this.sldViewDegree.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.sldViewDegree.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.sldViewDegree.LargeChange = 1;
            this.sldViewDegree.Location = new System.Drawing.Point(3, 103);
            this.sldViewDegree.Maximum = 99;
            this.sldViewDegree.Name = "sldViewDegree";
            this.sldViewDegree.Size = new System.Drawing.Size(314, 45);
            this.sldViewDegree.TabIndex = 5;
            this.sldViewDegree.TickFrequency = 20;
            this.sldViewDegree.ValueChanged += new System.EventHandler(this.SldViewDegree_Change);
            // 
            // tmrPauseLive
            // 
            this.tmrPauseLive.Interval = 3000;
            this.tmrPauseLive.Tick += new System.EventHandler(this.tmrPauseLive_Tick);
            // 
            // LiveFeed
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.BackColor = System.Drawing.Color.Lime;
            this.Controls.Add(this.pnlOfMaskableScreen);
            this.Controls.Add(this.picOverlayIcon);
            this.Controls.Add(this.lblTimestamp);
            this.Controls.Add(this.sldViewDegree);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "LiveFeed";
            this.Size = new System.Drawing.Size(320, 240);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.LiveFeed_MouseMove);
            this.Resize += new System.EventHandler(this.LiveFeed_Resize);
            this.fraStatus.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imgStatus)).EndInit();
            this.pnlOfMaskableScreen.ResumeLayout(false);
            this.pnlOfMaskableScreen.PerformLayout();
            this.tbSide.ResumeLayout(false);
            this.tbSide.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLeft)).EndInit();
            this.pnlInfoVirtualMonitor.ResumeLayout(false);
            this.pnlInfoVirtualMonitor.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picOverlayIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sldViewDegree)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
