/*
 * Shows up to 16 live-video panes for one monitor number and arranges them in a 1x1, 2x2, 3x3 or
 * 4x4 grid. The current layout and the last multi-pane layout are kept in ClientSettings.dat under
 * a "VGA" plus monitor-number section, so the grid survives a restart. Each pane index maps to the
 * video number MonitorNumber * 16 + index + 1, which is reported to the virtual switch module's
 * input device handler when a pane is clicked. The ILiveViewerForm members act only on the pane at
 * _activeLiveFeedIndex, which AddStream, SelectVideo, a right-click and ToggleLayout set.
 * Display-change messages and a one-shot timer react when monitors are removed.
 */
using ATLDIRECTDRAWRENDERERLib;
using ATLINPUTDEVICELib;
using ATLLIVEFEEDCLIENTLib;
using ATLPARSERLib;
using BriraZo.NET;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VIGILClient.ClientSettings;
using VIGILClient.Garbenia.API;
using VIGILClient.Live;
using VIGILClient.MainUI;
using VIGILClient.POS;
using VIGILClient.Search;
using VIGILClient.Snaplayout;
using VIGILClient.VIGILCom;
using VIGILClient.VIGILCom.VigilCommon;
using Vigil.General;
using Vigil.Gui.Forms;
using Vigil.Localization;
using Vigil.PInvoke;
using Vigil.Utils;
using LanguagesHelper = Vigil.General.LanguagesHelper;
using LiveFeed = VIGILClient.Live.LiveFeed;

namespace VIGILClient.VirtualSwitch
{
    /// <summary>
    /// Every per-feed ILiveViewerForm command goes to LiveFeeds[_activeLiveFeedIndex], so a caller
    /// must make the wanted pane active before calling one of them.
    /// </summary>
    public class frmVirtualSwitch : FormVigilBase, ILiveViewerForm
    {
        #region Constructors

        /// <summary>
        /// InitializeComponent must run first because it creates defaultLiveFeed, which
        /// InitializeLiveFeed stores in slot 0. The layout fields are read afterwards, and the grid
        /// is only sized later by AdjustLayout (for example from the Resize handler).
        /// </summary>
        public frmVirtualSwitch(int nMonitorNumber)
        {
            this.InitializeComponent();
            this.InitializeLiveFeed();

            this.UseHardware = false;
            this.MonitorNumber = nMonitorNumber;
            // The last multi-pane layout is what ToggleLayout goes back to after a double-click
            // leaves single view. Both a missing key and an unparsable value give 0, meaning there
            // is nothing to go back to.
            this.m_nLastLayout = NoneExceptionConvert.ToInt32WithDefault(IniFileAccessor.GetIniString(ClientSettings.ConfigFiles.GetIniFileName("ClientSettings.dat"), "VGA" + MonitorNumber.ToString(), "LastLayout", "0"), 0);
            // If the key is missing, the "3" default gives the 4x4 grid. If the stored text cannot
            // be parsed, the fallback is 0, so a corrupt entry opens in single view instead.
            this.m_nLayout = NoneExceptionConvert.ToInt32WithDefault(IniFileAccessor.GetIniString(ClientSettings.ConfigFiles.GetIniFileName("ClientSettings.dat"), "VGA" + MonitorNumber.ToString(), "Layout", "3"), 0);
            this.InitializeVigilForm();
        }

        /// <summary>
        /// Dispose(false) skips the loop that disposes the child feeds, so finalization does not
        /// touch other managed controls.
        /// </summary>
        ~frmVirtualSwitch()
        {
            this.Dispose(false);
        }

        #endregion

        #region Fields
        /// <summary>
        /// Gap in pixels between cells and around the grid edge. A row of n cells has n + 1 gaps,
        /// which SizeScreenToGrid subtracts before splitting the space.
        /// </summary>
        private const int VirtualMonitorMargin = 2;

        /// <summary>
        /// SizeScreenToGrid divides by these two values, so AdjustLayout sets them before it sizes
        /// any pane.
        /// </summary>
        private int m_nGridCols;
        private int m_nGridRows;
        /// <summary>
        /// Layout code: 0 is single view, and 1, 2 and 3 are the 2x2, 3x3 and 4x4 grids. A value
        /// greater than 0 also tells ToggleMainSubStream that more than one pane is showing.
        /// </summary>
        private int m_nLayout;
        /// <summary>
        /// Holds the grid layout in use before a double-click switched to single view. 0 means
        /// there is no grid to return to.
        /// </summary>
        private int m_nLastLayout;
        /// <summary>
        /// Slot that every ILiveViewerForm member operates on. It stays within 0 to 15 as long as
        /// the senders found by Array.IndexOf belong to LiveFeeds.
        /// </summary>
        private int _activeLiveFeedIndex=0;
        /// <summary>
        /// Cached only so each new right-click context menu knows whether OSD is currently on.
        /// </summary>
        private bool m_bShowOSD;

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Enabled only by the Resize handler. The Tick handler turns it off again at once, so each
        /// resize gives a single monitor check.
        /// </summary>
        public System.Windows.Forms.Timer tmrDetectMonitor;
        private LiveFeed defaultLiveFeed;

        /// <summary>
        /// Virtual input number shown in each pane. 0 means none, and ToggleLayout's main-monitor
        /// path ignores regions at 0.
        /// </summary>
        private readonly int[] _virtualInput = new int[16];

        /// <summary>
        /// The runtime element type is LiveFeed, so storing any other LiveFeedBase subtype here
        /// (for example through the LiveFeed property setter) throws ArrayTypeMismatchException.
        /// </summary>
        public LiveFeedBase[] LiveFeeds = new LiveFeed[16];

        #endregion

        #region Properties

        /// <summary>
        /// Number of panes the current layout shows: 1, 4, 9 or 16. An unknown layout code leaves
        /// it unchanged.
        /// </summary>
        public int Regions { get; private set; }

        #endregion

        #region Methods

        /// <summary>
        /// Slot 0 reuses the designer-created defaultLiveFeed, which is already in Controls. Slots
        /// 1 to 15 are created here and added, so all 16 slots are non-null after construction.
        /// </summary>
        private void InitializeLiveFeed()
        {
            for (int i = 0; i < 16; i++)
            {
                if (i == 0)
                {
                    LiveFeeds[0] = defaultLiveFeed;
                    LiveFeeds[0].IsVirtualMonitor = true;
                }
                else
                {
                    LiveFeeds[i] = new LiveFeed { IsVirtualMonitor = true };
                    this.Controls.Add(LiveFeeds[i]);
                }
                // Each pane gets its click handler and its Monitor and VirtualInputNumber labels.
                // _virtualInput is still all zeros at this point.
                SetupMouseDownEventHandler(LiveFeeds[i]);
                UpdateStatus(i);
            }
        }

        /// <summary>
        /// Initialize mouse down events to live feed object
        /// </summary>
        private void SetupMouseDownEventHandler(LiveFeedBase liveFeed)
        {
            // The slot is found by identity in the live array, so a pane replaced later by
            // AddStream still reports its own index. A sender that is not in the array gives -1,
            // which SwitchVideo turns into video MonitorNumber * 16.
            liveFeed.MouseDown += (sender, e) =>
            {
                var liveFeedArr = LiveFeeds;
                SwitchVideo(Array.IndexOf(liveFeedArr, sender));
            };
        }

        /// <summary>
        /// Set the active status live feed object in UI
        /// </summary>
        public void SelectVideo(int region, bool isSelected)
        {
            // Out-of-range regions are ignored. Selecting one pane deselects every other non-null
            // pane, so at most one pane is selected after a selecting call.
            if (region >= 0 && region < 16)
            {
                this.LiveFeeds[region].Selected = isSelected;

                if (isSelected)
                {
                    // The module's USB joystick control is pointed at the newly selected pane.
                    // Deselecting does not call it.
                    LocalServices.VirtualSwitchModule.VirtualSwitch.UpdateUSBJoystickControl(this.LiveFeeds[region]);

                    foreach (var lf in this.LiveFeeds)
                    {
                        if (lf != this.LiveFeeds[region] && lf != null)
                        {
                            lf.Selected = false;
                        }
                    }
                }
                // Deselecting any region resets the active slot to 0, not to the previously active
                // one.
                _activeLiveFeedIndex = isSelected ? region : 0;
            }
        }

        [DefaultValue(false)]
        public bool UseHardware { get; set; }

        [DefaultValue(0)]
        public int MonitorNumber { get; set; }

        /// <summary>
        /// Write-only: stretching means switching off aspect-ratio preservation on every pane's
        /// renderer, hence the inverted value.
        /// </summary>
        public bool Stretch
        {
            set
            {
                foreach (var lf in this.LiveFeeds)
                {
                    if (lf != null)
                    {
                        lf.PictureScreen.Renderer.ShowAspectRatio = !value;
                    }
                }
            }
        }

        public bool ShowTimestamp
        {
            set
            {
                foreach (var lf in this.LiveFeeds)
                {
                    if (lf != null)
                    {
                        lf.ShowTimestamp = value;
                    }
                }
            }
        }

        public bool ShowOSD
        {
            set
            {
                // The value is stored as well as applied, because LiveFeed_RightClick passes it to
                // each newly built context menu.
                m_bShowOSD = value;
                foreach (var lf in this.LiveFeeds)
                {
                    if (lf != null)
                    {
                        lf.PictureScreen.AllowOSD = value;
                    }
                }
            }
        }

        public bool ShowRecordStatus
        {
            set
            {
                foreach (var lf in this.LiveFeeds)
                {
                    if (lf != null)
                    {
                        lf.ShowRecordStatus = value;
                    }
                }
            }
        }

        /// <summary>
        /// Returns null when the region's pane is hidden, which includes every slot beyond the
        /// current layout's Regions count.
        /// </summary>
        public MaskablePictureBox GetVideowindow(int nRegion)
        {
            MaskablePictureBox mpbVideowindow = null;

            if (RegionEnabled(nRegion))
            {
                mpbVideowindow = this.LiveFeeds[nRegion].PictureScreen;
            }
            return mpbVideowindow;
        }

        /// <summary>
        /// Set the renderer type
        /// </summary>
        public void ResetRenderer()
        {
            for (var i = 0; i < 16; i++)
            {
                // The DirectDraw setting is read again for each slot, so all 16 renderers switch
                // to the same video type as that setting.
                LiveFeeds[i].PictureScreen.ResetRenderer(
                        (bool)ClientSettings.SettingsManager.GetSettingInstance<HardwareSettings>().UseDirectDraw ? eVideoType.DirectDrawVideo : eVideoType.NormalVideo,
                        eScreenType.LiveScreen);
            }
        }


        /// <summary>
        /// Setting the OSD details for the live feeds
        /// </summary>
        public void OSDSetAllConfig(int nDwellTime, int nNumLines, string sFontName, int nFontSize, long nBackColor, long nFontColor, int nFontWeight, int nXOffset, int nYOffset)
        {
            // Applies the same OSD style and offsets to every existing pane. The long colour
            // values are narrowed to int for the feed object's API.
            for (var i = LiveFeeds.GetLowerBound(0); i <= LiveFeeds.GetUpperBound(0); i++)
            {
                if(LiveFeeds[i] != null)
                {
                    LiveFeeds[i].LiveFeedObject.OSDSetConfig(nDwellTime, nNumLines, sFontName, nFontSize, (int)nBackColor, (int)nFontColor, nFontWeight);
                    LiveFeeds[i].LiveFeedObject.OSDSetOffsets(nXOffset, nYOffset);
                   // The existing OSD contents are cleared after the new configuration is applied.
                   LiveFeeds[i].LiveFeedObject.OSDClear(true);
                }
            }
        }

        /// <summary>
        /// Display the data to overlay on live feeds
        /// </summary>
        public void OSDAddData(Parser pars, string guid, int nCamera,
            bool addBlank = false)
        {
            // Server ids are normalised on both sides, so a feed matches even when its server is
            // identified differently from the guid passed in. Every pane showing that server and
            // camera gets the records.
            var serverGuid = ServersPOSLiveManager.GetUnifiedServerId(guid);
            foreach (var lf in this.LiveFeeds)
            {
                if (lf != null && lf.Server != null)
                {
                    var liveFeedServerGuid = ServersPOSLiveManager.GetUnifiedServerId(lf.Server);
                    if (liveFeedServerGuid == serverGuid && lf.CameraNumber == nCamera)
                    {
                        COSDConfig.OSDAddRecords(lf.Server, lf.LiveFeedObject, pars, addBlank, lf.DigitalPresetNo, lf.OSDRegisterNumber);
                    }
                }
            }
        }

        /// <summary>
        /// Video numbers run on per monitor. For example, monitor 2, slot 15 gives 2 * 16 + 15 + 1
        /// = 48.
        /// </summary>
        private void UpdateStatus(int index)
        {
            LiveFeeds[index].Monitor = MonitorNumber * 16 + index + 1;
            LiveFeeds[index].VirtualInputNumber = _virtualInput[index];
        }

        /// <summary>
        /// Does something only when sub-stream or reduced-resolution viewing is on together with
        /// UseMainStreamInSingleLayout. Callers pass m_nLayout &gt; 0, so single view asks for the
        /// main stream and grids ask for the lighter one.
        /// </summary>
        private void ToggleMainSubStream(LiveFeedBase liveObject, bool isSubStream)
        {
            var videoSettings = ClientSettings.SettingsManager.GetSettingInstance<LiveVideoSettings>();
            if ((bool)videoSettings.UseSubStream || (bool)videoSettings.ReducedResolution)
            {
                if ((bool)videoSettings.UseMainStreamInSingleLayout)
                {
                    if (liveObject?.Server == null)
                    {
                        return;
                    }
                    // Without remote main-stream permission the lighter stream is forced, even in
                    // single view.
                    if (!liveObject.Server.HasRemoteMainStreamPermission())
                    {
                        isSubStream = true;
                    }
                    else if (liveObject.StreamTypeManuallySelected && isSubStream)
                    {
                        // A manual choice recorded by SetReducedResolution can only lift a grid
                        // request back to the main stream. It never changes a single-view request.
                        isSubStream = liveObject.SubStreamOrReducedStreamManuallySelected;
                    }
                    // Cameras with a sub-stream get SubStream. Otherwise ReducedResolution is
                    // used, but only if the server allows rapid streams and the setting is on. If
                    // neither applies, nothing changes.
                    if (liveObject.Server.IsSubStreamEnabled(liveObject.CameraNumber))
                    {
                        liveObject.SubStream = isSubStream;
                    }
                    else if (liveObject.Server.IsAllowRapidStreamOnLive && (bool)videoSettings.ReducedResolution)
                    {
                        liveObject.ReducedResolution = isSubStream;
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The IsDisposed guard makes a repeated Dispose (for example from the timer and from
            // the finalizer) do nothing.
            if (!this.IsDisposed)
            {
                if (disposing)
                {
                    for (var i = 0; i < 16; i++)
                    {
                        if (LiveFeeds[i] != null)
                        {
                            LiveFeeds[i].Dispose();
                        }
                    }
                }
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Set up and display live video on a number of screens
        /// </summary>
        public void AdjustLayout(int nLayout)
        {
            // Slot 0 null means the feeds are not set up yet, for instance during a Resize raised
            // inside InitializeComponent, so nothing is laid out.
            if (LiveFeeds[0] == null)
            {
                return;
            }

            // Layout is suspended so the moves and resizes of all 16 panes are applied in one pass
            // at ResumeLayout.
            this.SuspendLayout();
            Refresh();
            m_nLayout = nLayout;
            // The layout code is written to the ini file on every call, including the re-layout
            // that each resize triggers.
            IniFileAccessor.SetIniString(ClientSettings.ConfigFiles.GetIniFileName("ClientSettings.dat"), "VGA" + MonitorNumber.ToString(), "Layout", m_nLayout.ToString());

            switch (m_nLayout)
            {
                case 0:
                    // Single screen
                    m_nGridCols = 1;
                    m_nGridRows = 1;
                    // Single view gives the whole grid to the active pane and hides the other 15
                    // through ShowHideScreen.
                    SizeScreenToGrid(_activeLiveFeedIndex, 0, 0);
                    for (var i = 0; i < 16; i++)
                    {
                        ShowHideScreen(i, _activeLiveFeedIndex.Equals(i));
                    }
                    this.Regions = 1;
                    break;
                case 1:
                    m_nGridCols = 2;
                    m_nGridRows = m_nGridCols;
                    var visibleScreens = m_nGridCols * m_nGridRows;
                    for (var i = 0; i < visibleScreens; i++)
                    {
                        // Panes fill the grid row by row. For example, in the 3x3 layout slot 5
                        // goes to row 5 / 3 = 1, column 5 % 3 = 2.
                        SizeScreenToGrid(i, i / m_nGridCols, i % m_nGridCols);
                    }
                    MakeScreensVisible(visibleScreens);
                    this.Regions = visibleScreens;
                    break;
                case 2:
                    m_nGridCols = 3;
                    m_nGridRows = m_nGridCols;
                    visibleScreens = m_nGridCols * m_nGridRows;
                    for (var i = 0; i < visibleScreens; i++)
                    {
                        SizeScreenToGrid(i, i / m_nGridCols, i % m_nGridCols);
                    }
                    MakeScreensVisible(visibleScreens);
                    this.Regions = visibleScreens;
                    break;
                case 3:
                    m_nGridCols = 4;
                    m_nGridRows = m_nGridCols;
                    visibleScreens = m_nGridCols * m_nGridRows;
                    for (var i = 0; i < visibleScreens; i++)
                    {
                        SizeScreenToGrid(i, i / m_nGridCols, i % m_nGridCols);
                    }
                    MakeScreensVisible(visibleScreens);
                    this.Regions = visibleScreens;
                    break;
            }
            // 255 refreshes the zoom label of every pane that has panorama control on.
            ShowZoomRatio(255);
            this.ResumeLayout();
            this.BringToFront();
        }

        /// <summary>
        /// Set up the layout of the live feeds
        /// </summary>
        private void SizeScreenToGrid(int nIndex, int nGridRow, int nGridCol)
        {
            // Worked example for the 405x389 designer size with a 2x2 grid: nCWidth = 405 - 2 * 3
            // = 399 and nCHeight = 389 - 6 = 383. That gives 199 x 191 cells, and the cell at row
            // 1, column 1 goes to x = 199 + 3 + 2 = 204, y = 191 + 4 + 2 = 197.
            int nCWidth = this.Width - (VirtualMonitorMargin * (m_nGridCols + 1));
            int nCHeight = this.ClientSize.Height - (VirtualMonitorMargin * (m_nGridRows + 1));
            LiveFeeds[nIndex].Location = new Point(nGridCol * nCWidth / m_nGridCols + (this.ClientSize.Width - nCWidth) / 2 + nGridCol * VirtualMonitorMargin, nGridRow * nCHeight / m_nGridRows + this.Padding.Top + nGridRow * VirtualMonitorMargin);
            LiveFeeds[nIndex].Width = nCWidth / m_nGridCols;
            LiveFeeds[nIndex].Height = nCHeight / m_nGridRows;
        }

        /// <summary>
        /// Set up the visibility of the screens
        /// </summary>
        private void MakeScreensVisible(int nScreens)
        {
            // Show the relevant screens
            for (var i = 0; i < nScreens; i++)
            {
                ShowHideScreen(i, true);
            }
            // Hide the rest
            for (var i = nScreens; i < 16; i++)
            {
                ShowHideScreen(i, false);
            }
        }

        /// <summary>
        /// Show and hide screen
        /// </summary>
        private void ShowHideScreen(int nIndex, bool bShow)
        {
            if (!bShow)
            {
                // Hidden panes are also shrunk to zero size, so they take no space in the form.
                LiveFeeds[nIndex].Width = 0;
                LiveFeeds[nIndex].Height = 0;
            }
            LiveFeeds[nIndex].Visible = bShow;
            LiveFeeds[nIndex].EnableVideo = bShow;
            if (bShow)
            {
                // Only shown panes get their stream type re-evaluated for the current layout.
                ToggleMainSubStream(LiveFeeds[nIndex], m_nLayout > 0);
            }
            // Showing resumes the feed and hiding suspends it, so hidden panes stop displaying
            // video.
            SuspendFeed(nIndex, !bShow);
        }


        /// <summary>
        /// Suspend showing live video
        /// </summary>
        private void SuspendFeed(int nIndex, bool bSuspended)
        {
            // Acts only on a change of state. The screen is cleared on suspend so a resumed pane
            // does not show a stale frame.
            if (LiveFeeds[nIndex].Suspended != bSuspended)
            {
                LiveFeeds[nIndex].Suspended = bSuspended;
                if (bSuspended)
                {
                    LiveFeeds[nIndex].PictureScreen.ClearScreen();
                }
            }
        }

        #endregion

        #region Event handling

        /// <summary>
        /// Each resize re-lays out the current grid and arms the one-shot monitor check.
        /// </summary>
        private void FrmVirtualSwitch_Resize(object sender, EventArgs e)
        {
            AdjustLayout(m_nLayout);
            tmrDetectMonitor.Enabled = true;
        }

        /// <summary>
        /// The server is required here: its camera name and description form the caption. Each pane
        /// starts at maximum speed with the timestamp off, and priority audio and GPU decoding are
        /// taken from the settings.
        /// </summary>
        private void SetUpLiveFeed(LiveFeedBase liveFeed, CServer server, int cameraNum)
        {
            liveFeed.Server = server;
            liveFeed.CameraNumber = cameraNum;
            // The bracketed server description goes through the RTL helper before it is appended
            // to the camera name.
            liveFeed.Caption = server.GetCameraName(cameraNum) + LanguagesHelper.RTL(" [" + server.Description + "] ");
            liveFeed.LiveFeedObject.CameraInfoOnStatusBar = true;
            liveFeed.LiveFeedObject.TimestampVisible = false;
            liveFeed.LiveFeedObject.FeedSpeed = ePlaySpeed.eMaximum;
            liveFeed.LiveFeedObject.SubStream = false;
            liveFeed.LiveFeedObject.ReducedResolution = true;
            liveFeed.PlayPriorityAudio = (bool)ClientSettings.SettingsManager.GetSettingInstance<VirtualSwitchSettings>().DigitalMuxSettings.DisplaySettings.PriorityAudioEnabled;
            liveFeed.LiveFeedObject.UseFFDXVA2Decoder = (bool)ClientSettings.SettingsManager.GetSettingInstance<HardwareSettings>().IsUseGPUDecoding;

            // Removing before adding keeps one subscription each when a slot is set up again by a
            // later AddStream.
            liveFeed.DoubleClick -= LiveFeed_DoubleClick;
            liveFeed.DoubleClick += LiveFeed_DoubleClick;
            liveFeed.RightClick -= LiveFeed_RightClick;
            liveFeed.RightClick += LiveFeed_RightClick;
            liveFeed.EnableVideo = true;
            liveFeed.View();
        }

        /// <summary>
        /// The sender is cast to LiveFeed, which every slot holds. Panes with no server get no
        /// menu.
        /// </summary>
        private void LiveFeed_RightClick(object sender, EventArgs e)
        {
            var liveFeed = (LiveFeed)sender;
            if (liveFeed.Server != null)
            {
                var cmnuLDPop = new ContextMenuStripLive();
                var liveFeedArr = LiveFeeds;
                // The clicked pane becomes active first, so the commands the menu invokes through
                // ILiveViewerForm act on it.
                _activeLiveFeedIndex = Array.IndexOf(liveFeedArr, sender);
                cmnuLDPop.Initialize(this,liveFeed,true, liveFeed.LiveFeedObject.UseFFDXVA2Decoder, m_bShowOSD);
                // A new menu is built on each click. This handler also stores the started talk
                // session on the clicked pane.
                cmnuLDPop.Items["mnuAudioTalk"].Click += (senderMenu,eMenu) =>
                {
                    LocalServices.AudioTalkService.StartAudioTalk(liveFeed.Server, liveFeed.CameraNumber, true);
                    liveFeed.AudioTalkObject = LocalServices.AudioTalkService.AudioTalk;
                };
                cmnuLDPop.Show(Cursor.Position);
            }
        }

        /// <summary>
        /// The pane's slot is found by identity and passed to ToggleLayout.
        /// </summary>
        private void LiveFeed_DoubleClick(object sender, EventArgs e)
        {
            int nRegion;
            var LiveFeedArr = LiveFeeds;
            nRegion = Array.IndexOf(LiveFeedArr, sender);
            ToggleLayout(nRegion);
        }
        #endregion

        #region Internal methods

        /// <summary>
        /// Returns null and changes nothing for a region outside 0 to 15. Otherwise the slot is
        /// recreated if it is missing or disposed, then pointed at the server camera and returned.
        /// </summary>
        public LiveFeedBase AddStream(int  nRegion, int nInput, CServer server, int cameraNum, bool adjustLayout)
        {
            LiveFeedBase newLiveFeed = null;
            if (nRegion >= 0 && nRegion < 16)
            {
                // A recreated pane gets the click handler here; SetUpLiveFeed then adds the
                // double-click and right-click handlers.
                if (this.LiveFeeds[nRegion] == null || this.LiveFeeds[nRegion].IsDisposed)
                {
                    this.LiveFeeds[nRegion] = new LiveFeed { IsVirtualMonitor = true };
                    this.Controls.Add(LiveFeeds[nRegion]);
                    SetupMouseDownEventHandler(LiveFeeds[nRegion]);

                }
                SetUpLiveFeed(LiveFeeds[nRegion], server, cameraNum);
                newLiveFeed = LiveFeeds[nRegion];

                ShowZoomRatio(nRegion);
                _virtualInput[nRegion] = nInput;
                UpdateStatus(nRegion);
                // The pane is made active before AdjustLayout, so single view shows it.
                // SelectPriorityAudio below also relies on this, because it works on the active
                // slot.
                _activeLiveFeedIndex = nRegion;
                if (adjustLayout)
                {
                   // Callers adding several streams can pass false and lay out once afterwards.
                   AdjustLayout(m_nLayout);
                }

                // The pane's stored priority-audio flag, taken from the settings in SetUpLiveFeed,
                // decides whether its audio is routed now.
                this.SelectPriorityAudio(this.LiveFeeds[nRegion].PlayPriorityAudio);
                ToggleMainSubStream(this.LiveFeeds[nRegion], m_nLayout > 0);
                this.LiveFeeds[nRegion].Selected = true;
            }
            return newLiveFeed;
        }
        /// <summary>
        /// 255 selects the all-panes branch. Any other value is used directly as a slot index
        /// without a range check.
        /// </summary>
        public void ShowZoomRatio(int nIndex = 255)
        {
            int nResolutionDiff;
            int nOnlineWidth;

            // The single-pane branch does not check PanoramaCtrl, unlike the loop for all panes
            // below.
            if(nIndex != 255)
            {//Update zoom ratio for a single video
                //Check resolution of offline feed to current one
                nResolutionDiff = LiveFeeds[nIndex].LiveFeedObject.get_ViewDegreeVal(nIndex);
                if (nResolutionDiff != 100 && LiveFeeds[nIndex].LiveFeedObject.get_PanoDisplayCtrl(nIndex) != ePanoDisplayType.eGlobal2DAnd3D)
                {//No need to show zoom in normal screen
                    // The rate shown is 10000 divided by the product of the two values. For
                    // example, a view-degree value of 50 and a zoom ratio of 4 give 10000 / 200 =
                    // 50. A value of 100, or the global 2D-and-3D mode, shows 0 instead.
                    nOnlineWidth = LiveFeeds[nIndex].LiveFeedObject.GetZoomRatio(nIndex) * nResolutionDiff;
                    //Check for division by zero caused by unknown bug
                    if (nOnlineWidth != 0)
                    {
                        LiveFeeds[nIndex].PictureScreen.ShowZoomRate(10000d / nOnlineWidth);
                    }
                }
                else
                {
                    LiveFeeds[nIndex].PictureScreen.ShowZoomRate(0d);
                }
            }
            else
            {//Update zoom for all videos
                for (int liveViewIndex = 0; liveViewIndex < 16; liveViewIndex++)
                {
                    // Panes without panorama control are skipped, so their zoom labels stay as
                    // they were.
                    if (LiveFeeds[liveViewIndex].PictureScreen.PanoramaCtrl)
                    {
                        nResolutionDiff = LiveFeeds[liveViewIndex].LiveFeedObject.get_ViewDegreeVal(liveViewIndex);
                        if (nResolutionDiff != 100 && LiveFeeds[liveViewIndex].LiveFeedObject.get_PanoDisplayCtrl(liveViewIndex) != ePanoDisplayType.eGlobal2DAnd3D)
                        {//No need to show zoom in normal screen
                            nOnlineWidth = LiveFeeds[liveViewIndex].LiveFeedObject.GetZoomRatio(liveViewIndex) * nResolutionDiff;
                            //Check for division by zero caused by unknown bug
                            if (nOnlineWidth != 0)
                            {
                                LiveFeeds[liveViewIndex].PictureScreen.ShowZoomRate(10000d / nOnlineWidth);
                            }
                        }
                        else
                        {
                            LiveFeeds[liveViewIndex].PictureScreen.ShowZoomRate(0d);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Clear out the data associated with a particular feed/region
        /// </summary>
        public void RemoveStream(int nRegion)
        {
            // Ignores out-of-range regions. The input number is cleared even when the pane is
            // missing or disposed.
            if (nRegion >= 0 && nRegion < 16)
            {
                // Resetting to 0 makes ToggleLayout's main-monitor path ignore this region until a
                // new stream is added.
                _virtualInput[nRegion] = 0;
                if (this.LiveFeeds[nRegion] != null && !this.LiveFeeds[nRegion].IsDisposed)
                {
                    this.LiveFeeds[nRegion].EnableVideo = false;
                    this.LiveFeeds[nRegion].PictureScreen.PanoramaCtrl = false;
                    this.LiveFeeds[nRegion].PictureScreen.DigitalCtrl = false;
                    this.LiveFeeds[nRegion].PictureScreen.ClearScreen();
                    this.LiveFeeds[nRegion].PictureScreen.MousePointer = Cursors.Default;
                    this.LiveFeeds[nRegion].Caption = Languages.GetLanString("IDS_CAMERANAME");
                    this.LiveFeeds[nRegion].Server = null;

                    UpdateStatus(nRegion);
                }

                // Refresh runs even when there was no live pane to clear.
                Refresh();
            }
        }

        /// <summary>
        /// A region counts as enabled only when its pane is visible, so it depends on the current
        /// layout and not on whether a stream is assigned.
        /// </summary>
        public bool RegionEnabled(int nRegion)
        {
            return this.LiveFeeds[nRegion].Visible;
        }

        private void TmrDetectMonitor_Tick(object sender, EventArgs e)
        {
            try
            {
                // The timer is stopped before the check, so each resize causes at most one check.
                this.tmrDetectMonitor.Enabled = false;
                var monitorHelper = new CVGAMonitorHelper();
                // When no monitor is detected the form disposes itself. Any exception from the
                // check is swallowed, and the form stays open.
                if (monitorHelper.Monitors == 0)
                {
                    this.Dispose();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Only reports the video number while the module is running. For example, monitor 1,
        /// region 2 becomes 1 * 16 + 2 + 1 = 19.
        /// </summary>
        private void SwitchVideo(int region)
        {
            if (LocalServices.VirtualSwitchModule.IsVirtualSwitchRunning)
            {
                LocalServices.VirtualSwitchModule.InputDeviceHandler.CurrentVideoNumber = this.MonitorNumber * 16 + region + 1;
            }
        }

        /// <summary>
        /// Double-click has two behaviours. With SwitchMainMonitor on, it sends the pane's input to
        /// the main monitor. Otherwise it toggles between single view and the previous grid.
        /// </summary>
        private void ToggleLayout(int region)
        {
            if((bool)ClientSettings.SettingsManager.GetSettingInstance<VirtualSwitchSettings>().DigitalMuxSettings.DisplaySettings.SwitchMainMonitor)
            {
                if (LocalServices.VirtualSwitchModule.IsVirtualSwitchRunning && _virtualInput[region] > 0)
                {
                    // The flag is raised only around this one input-changed message and is cleared
                    // straight afterwards.
                    LocalServices.VirtualSwitchModule.InputDeviceHandler.SwitchMainMonitor = true;
                    SwitchVideo(region);
                    LocalServices.VirtualSwitchModule.InputDeviceHandler.HandleInputDeviceMessage(tagInputDeviceCommand.eVinputChanged, _virtualInput[region], false);
                    LocalServices.VirtualSwitchModule.InputDeviceHandler.SwitchMainMonitor = false;
                }
            }
            else
            {
                LocalServices.VirtualSwitchModule.InputDeviceHandler.SwitchMainMonitor = false;
                SwitchVideo(region);
                // For example, in the 4x4 grid a double-click on slot 5 stores 3, makes slot 5
                // active and shows it alone. The next double-click restores layout 3 and sets the
                // stored value back to 0.
                if (m_nLayout > 0)
                {
                    this.m_nLastLayout = m_nLayout;
                    _activeLiveFeedIndex = region;
                    this.AdjustLayout(0);
                }
                else if (m_nLastLayout > 0)
                {
                    this.AdjustLayout(m_nLastLayout);
                    this.m_nLastLayout = 0;
                }
                // The value is saved on every non-main-monitor double-click, so a restart resumes
                // the same toggle state.
                IniFileAccessor.SetIniString(ClientSettings.ConfigFiles.GetIniFileName("ClientSettings.dat"), "VGA" + MonitorNumber.ToString(), "LastLayout", this.m_nLastLayout.ToString());
            }
        }

        /// <summary>
        /// Clears the flag on every pane of this form. SelectPriorityAudio uses the module's copy
        /// of this call before it marks one pane.
        /// </summary>
        public void DeselectPriorityAudio()
        {
            for (var i = 0; i < 16; i++)
            {
                if (this.LiveFeeds[i] != null)
                {
                    this.LiveFeeds[i].SelectPriorityAudio = false;
                }
            }
        }

        #endregion

        #region ILiveViewerForm members

        #region Properties
        /// <summary>
        /// Always reports false, and the setter ignores its value. Timestamps are controlled
        /// through ShowTimestamp.
        /// </summary>
        public bool TimestampVisible
        {
            get
            {
                return false;
            }
            set
            {

            }
        }
        /// <summary>
        /// Both getter and setter use the active slot. See the note on the array for what may be
        /// assigned.
        /// </summary>
        public LiveFeedBase LiveFeed
        {
            get
            {
                return LiveFeeds[_activeLiveFeedIndex];
            }
            set
            {
                LiveFeeds[_activeLiveFeedIndex] = value;
            }
        }

        /// <summary>
        /// Backed by one flag per slot, so each pane remembers its own value across changes of the
        /// active slot.
        /// </summary>
        public bool SuppressAutoSpeed
        {
            get
            {
                return m_bSuppressAutoFeed[_activeLiveFeedIndex];
            }
            set
            {
                m_bSuppressAutoFeed[_activeLiveFeedIndex] = value;
            }
        }

        private readonly bool[] m_bSuppressAutoFeed = new bool[16];


        public int FormIndex { get; set; }

        public SnapLayoutBoxController SnapLayoutBoxController { get; set; }

        public string CameraName { get; set; }

        public int CameraNumber { get; set; }

        public CServer Server { get; set; }

        public string LiveKey { get; set; }

        public bool Maximized { get; set; }

        public bool IsClosing { get; set; }

        public ePlaySpeed FeedSpeed { get; set; }

        public bool SubStream { get; set; }

        public bool ReducedResolution { get; set; }

        public string ServerDescription { get; set; }
        public string NodeIcon { get; set; }
        public string CameraPTZPresetName { get; set; }

        #endregion

        #region Methods

        public void CopyImageToClipboard(bool bWithZoom = false, bool bWithOSD = false)
        {
            if (LiveFeeds[_activeLiveFeedIndex] != null)
            {
                // Whether details are embedded comes from the live-video settings. The caller
                // supplies only the zoom flag.
                LiveFeeds[_activeLiveFeedIndex].LiveFeedObject.CopyImageToClipboard(bWithZoom, (bool)ClientSettings.SettingsManager.GetSettingInstance<LiveVideoSettings>().EmbedDetailsClipboardImagesLive);
            }
        }

        public void SetFeedSpeed(ePlaySpeed eSpeed)
        {
            if (LiveFeeds[_activeLiveFeedIndex] != null)
            {
                // Auto speed is switched off before the fixed speed is applied to the feed object.
                LiveFeeds[_activeLiveFeedIndex].AutoSpeed = false;
                LiveFeeds[_activeLiveFeedIndex].LiveFeedObject.FeedSpeed = eSpeed;
            }
        }
        public void SetLiveFrameMode(EnumLiveFrameMode eLiveFrameMode)
        {
            if (LiveFeeds[_activeLiveFeedIndex] != null)
            {
                LiveFeeds[_activeLiveFeedIndex].LiveFeedObject.LiveFrameMode = eLiveFrameMode;
            }
        }

        public void SetSubStream(bool bSubStream)
        {
            if (LiveFeeds[_activeLiveFeedIndex] != null)
            {
                LiveFeeds[_activeLiveFeedIndex].SubStream = bSubStream;
            }
        }

        public void SetReducedResolution(bool bReducedResolution)
        {
            var liveFeedBase = LiveFeeds[_activeLiveFeedIndex];
            if (liveFeedBase != null)
            {
                liveFeedBase.ReducedResolution = bReducedResolution;
                // Records the choice as manual. ToggleMainSubStream and ChangeDigitalPTZPreset
                // read these flags to keep it.
                liveFeedBase.StreamTypeManuallySelected = true;
                liveFeedBase.SubStreamOrReducedStreamManuallySelected = bReducedResolution;
            }
        }


        public void StopFeed()
        {
            LiveFeeds[_activeLiveFeedIndex].LiveFeedObject.Stop();
        }

        public void PreBufferAutoSense(bool bAutoSense)
        {
            LiveFeeds[_activeLiveFeedIndex].PreBufferAutoSense = bAutoSense;
        }

        public void AdjustPreBuffer(int nMS)
        {
            LiveFeeds[_activeLiveFeedIndex].PreBuffer = nMS;
        }

        public void AdjustQuality(int nQuality)
        {
        }

        public void AdjustSize(int nSize)
        {
        }

        public void SetRelay(int nRelay, bool bOn)
        {
            if (LiveFeeds[_activeLiveFeedIndex] != null)
            {
                // After the relay is set, the site map's relay status for that server is
                // refreshed.
                LiveFeeds[_activeLiveFeedIndex].Server.SetRelay(nRelay, bOn);
                LocalServices.SiteMap.RefreshRelayStatus(LiveFeeds[_activeLiveFeedIndex].Server);
            }
        }

        public void PerformQuickSearch(int nNumSearchMinutes, bool bInstantReplay)
        {
            if (LiveFeeds[_activeLiveFeedIndex] != null)
            {
                // Quick playback uses the active pane's server and camera for the given number of
                // minutes.
                CSearch.QuickPlayback(LiveFeeds[_activeLiveFeedIndex].Server, LiveFeeds[_activeLiveFeedIndex].CameraNumber, nNumSearchMinutes, string.Empty, bInstantReplay);
            }
        }

        public void PanaPTZMode(ePanoDisplayType eMode)
        {
            if (LiveFeeds[_activeLiveFeedIndex] != null)
            {
                // The display mode is set for the active slot's index, and the frame is refreshed
                // so it takes effect at once.
                LiveFeeds[_activeLiveFeedIndex].LiveFeedObject.set_PanoDisplayCtrl(_activeLiveFeedIndex, eMode);
                //reload the frame
                LiveFeeds[_activeLiveFeedIndex].LiveFeedObject.RefreshScreen(true);
                // The quad PTZ line is drawn only in the global 2D-and-3D mode. ShowZoomRatio then
                // shows a zoom of 0 for that mode.
                var showQuadPTZLine = (eMode == ePanoDisplayType.eGlobal2DAnd3D);
                LiveFeeds[_activeLiveFeedIndex].PictureScreen.ShowQuadPTZLine = showQuadPTZLine;
                ShowZoomRatio(_activeLiveFeedIndex);
            }
        }


        public void RotateCtrl(bool bEnable)
        {
            if (LiveFeeds[_activeLiveFeedIndex] != null)
            {
                LiveFeeds[_activeLiveFeedIndex].LiveFeedObject.set_RotateCtrlEnable(_activeLiveFeedIndex, bEnable);
            }
        }

        public void WideAngleCtrl(eViewMode eMode)
        {
            if (LiveFeeds[_activeLiveFeedIndex] != null)
            {
                LiveFeeds[_activeLiveFeedIndex].LiveFeedObject.WideAngleCtrl = eMode;
                // The view degree is reset to 100, which is the value ShowZoomRatio treats as no
                // zoom, and the label is set to 0 to match.
                LiveFeeds[_activeLiveFeedIndex].LiveFeedObject.set_ViewDegreeVal(_activeLiveFeedIndex, 100);
                LiveFeeds[_activeLiveFeedIndex].PictureScreen.ShowZoomRate(0d);
            }
        }

        public void AutoSpeed(bool bEnabled)
        {
            if (LiveFeeds[_activeLiveFeedIndex] != null)
            {
                LiveFeeds[_activeLiveFeedIndex].AutoSpeed = bEnabled;
            }
        }

        public void OSDVisible(bool bVisible)
        {
            if (LiveFeeds[_activeLiveFeedIndex] != null)
            {
                LiveFeeds[_activeLiveFeedIndex].OSDVisible = bVisible;
            }
        }

        public bool GetSuspended(int nScreenIndex)
        {
            // This function is only required by the old Monitor Controller
            return false;
        }
        public void SetSuspended(int nScreenIndex, bool value)
        {
        }

        public void DigitalPTZCtrl(bool enable)
        {
            // Enabling turns on panorama control and the PTZ line, and sets the source-disabled
            // display mode. Disabling sets source-video-only. The state is also stored on the
            // server for the camera.
            LiveFeeds[_activeLiveFeedIndex].PictureScreen.PanoramaCtrl = enable;
            LiveFeeds[_activeLiveFeedIndex].PictureScreen.ShowPTZLine = enable;
            LiveFeeds[_activeLiveFeedIndex].LiveFeedObject.set_PanoDisplayCtrl(_activeLiveFeedIndex, enable ? ePanoDisplayType.eSourceDisabled : ePanoDisplayType.eSourceVideoOnly);
            LiveFeeds[_activeLiveFeedIndex].Server.SetDigitalPTZEnabled(LiveFeeds[_activeLiveFeedIndex].CameraNumber, enable);
            ShowZoomRatio(_activeLiveFeedIndex);

            if (enable)
            {
                // The view-degree slider gets focus only when digital PTZ is turned on.
                LiveFeeds[_activeLiveFeedIndex].SldViewDegree.Focus();
            }
        }

        public void ZoomEnabled()
        {

        }

        public void VASettings(int Index, bool isChecked)
        {
            LiveFeeds[_activeLiveFeedIndex].VASettingChanged(Index, isChecked);
        }


        /// <summary>
        /// Indicate a channel to be the audio channel in the POS List.
        /// </summary>
        /// <param name="bEnable"> flag to indicate whether to set the channel as the audio channel</param>
        /// <param name="isUserOperation">User initiative to change audio channel</param>
        public void SelectPriorityAudio(bool bEnable, bool isUserOperation =false)
        {
            // Works on the active pane. AddStream makes its new pane active before calling this.
            if (LiveFeeds[_activeLiveFeedIndex] == null)
            {
                return;
            }
            if (bEnable)
            {
                // The camera's priority channel name is looked up on the server. An empty name or
                // the localised "disabled" text stops audio, because an empty key is passed on.
                var channelAudio = LiveFeeds[_activeLiveFeedIndex].Server.PriorityAudioChannels[LiveFeeds[_activeLiveFeedIndex].CameraNumber];
                if (channelAudio != Languages.GetLanString("IDS_DISABLED") && !String.IsNullOrEmpty(channelAudio))
                {
                    var nNum = LiveFeeds[_activeLiveFeedIndex].Server.AudioChannelCount;
                    var bFind = false;
                    var nFinded = 0;
                    // The first server audio name equal to the channel name, ignoring case, wins.
                    // Its index forms the audio tree key. If there is no match, the empty key
                    // stops audio.
                    for (var k = 0; k < nNum; k++)
                    {
                        var channelName = LiveFeeds[_activeLiveFeedIndex].Server.AudioNames[k];
                        if (!String.IsNullOrEmpty(channelName) && string.Compare(channelName, channelAudio, true) == 0)
                        {
                            nFinded = k;
                            bFind = true;
                            break;
                        }
                    }
                    if (bFind)
                    {
                        var key = CTreeViewClient.TVCKey(CTreeViewClient.EnumTVCType.eTVCAudio, LiveFeeds[_activeLiveFeedIndex].Server, nFinded);
                        Program.MainForm.AudioLive(key);
                    }
                    else
                    {
                        Program.MainForm.AudioLive("");
                    }
                }
                else
                {
                    Program.MainForm.AudioLive("");
                }
                // Priority audio is cleared on all panes through the module before this pane is
                // marked, so only this pane keeps the mark.
                LocalServices.VirtualSwitchModule.VirtualSwitch.DeselectPriorityAudio();
                this.LiveFeeds[_activeLiveFeedIndex].SelectPriorityAudio = true;
            }
            else
            {
                Program.MainForm.AudioLive("");
                LiveFeeds[_activeLiveFeedIndex].SelectPriorityAudio = false;
            }
            if(isUserOperation)
            {
                // Only a user action changes the stored preference that AddStream applies the next
                // time a stream is set up on this pane.
                LiveFeeds[_activeLiveFeedIndex].PlayPriorityAudio = bEnable;
            }
        }
        public void ShowCameraControl()
        {

        }

        public void ShowFullScreen()
        {
        }

        public void ChangeDigitalPTZPreset(int digitalPresetNo)
        {
            if (LiveFeeds[_activeLiveFeedIndex]?.Server == null)
            {
                return;
            }
            // LiveFeeds always has 16 elements, so subStream starts true. Only a manual choice
            // recorded by SetReducedResolution changes it.
            var liveFeedLength = this.LiveFeeds.Length;
            Text = string.Empty;
            // The form text is cleared, and the feed is restarted on the same server and camera
            // with the new digital preset.
            LiveFeeds[_activeLiveFeedIndex].View(LiveFeeds[_activeLiveFeedIndex].Server, LiveFeeds[_activeLiveFeedIndex].CameraNumber, digitalPresetNo);
            var subStream = liveFeedLength > 1;
            if (subStream && LiveFeeds[_activeLiveFeedIndex].StreamTypeManuallySelected)
            {
                subStream = LiveFeeds[_activeLiveFeedIndex].SubStreamOrReducedStreamManuallySelected;
            }

            // Cameras with a sub-stream get SubStream. Otherwise, on servers that allow rapid
            // streams, ReducedResolution is changed only when the setting or a manual choice calls
            // for it.
            if (LiveFeeds[_activeLiveFeedIndex].Server.IsSubStreamEnabled(LiveFeeds[_activeLiveFeedIndex].CameraNumber))
            {
                LiveFeeds[_activeLiveFeedIndex].SubStream = subStream;
            }
            else if (LiveFeeds[_activeLiveFeedIndex].Server.IsAllowRapidStreamOnLive)
            {
                if ((bool)ClientSettings.SettingsManager.GetSettingInstance<LiveVideoSettings>().ReducedResolution
                    || LiveFeeds[_activeLiveFeedIndex].StreamTypeManuallySelected)
                {
                    LiveFeeds[_activeLiveFeedIndex].ReducedResolution = subStream;
                }
            }
        }

        public void ChangePhysicalPTZPreset(int physicalPresetNo)
        {
        }

        #endregion

        #endregion

        #region Interface Overrides

        /// <summary>
        /// Listen the window message. If the monitor number is changed, reinitialize virtual switch
        /// </summary>
        protected override  void WndProc(ref Message m)
        {
            // WM_DISPLAYCHANGE is the Windows message sent when the display configuration changes.
            const int WM_DISPLAYCHANGE = 0x7E;
            // check if the monitor number is changed
            if (m.Msg == WM_DISPLAYCHANGE)
            {
                // The virtual switch is reinitialised only when exactly one screen remains. The
                // message is always passed on to the base class.
                if (Screen.AllScreens.Count() == 1)
                {
                    LocalServices.VirtualSwitchModule.VirtualSwitch.ReInitialize();
                }
            }
             // call the base class's method
            base.WndProc(ref m);
        }

        /// <summary>
        /// Always false: this form shows no doors.
        /// </summary>
        public bool HasGarbeniaDoor(string doorId)
        {
            return false;
        }

        #region UnimplementedInterfaceProperties
        /// <summary>
        /// Both ShowLive overloads return false and show nothing, so node-based viewing through
        /// this form always reports failure.
        /// </summary>
        public bool ShowLive(BriraZo.NET.Node nod, bool noConnectionPrompt, bool bDisplayNotConnectedMessage = true,
           bool bDisplaySockErr = true)
        {
            return false;
        }

        public void UpdateDecodeIcon(bool isHardwareDecode, LiveRecordStatus recordStatus)
        {
        }

        public bool ShowLive(TreeNode nod, bool noConnectionPrompt, bool bDisplayNotConnectedMessage = true,
           bool bDisplaySockErr = true)
        {
            return false;
        }
        public void ShowPersonImage(Image image)
        {

        }
        #endregion UnimplementedInterfaceProperties

        public void UpdateGarbeniaDoor(DoorStatusItem doorStatus)
        {
        }

        public void PanaViewType(int nViewType)
        {
            // Goes through the LiveFeed property, so it acts on the active slot.
            LiveFeed.PanaViewType = nViewType;
        }
        public bool TrueQuad
        {
            get
            {
                // A pane without a feed object reports false.
                return LiveFeed.LiveFeedObject != null && LiveFeed.LiveFeedObject.TrueQuad;
            }
            set
            {
                // The setter writes only on a real change, and it does nothing when the feed
                // object is missing.
                if (LiveFeed.LiveFeedObject != null && LiveFeed.LiveFeedObject.TrueQuad != value)
                {
                    LiveFeed.LiveFeedObject.TrueQuad = value;
                }
            }
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Creates the monitor-check timer, left disabled with the default WinForms interval of 100
        /// ms, and the designer pane that later becomes slot 0. The form itself is borderless,
        /// black, hidden from the taskbar and placed manually.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tmrDetectMonitor = new System.Windows.Forms.Timer(this.components);
            this.defaultLiveFeed = new VIGILClient.Live.LiveFeed();
            this.SuspendLayout();
            // 
            // tmrDetectMonitor
            // 
            this.tmrDetectMonitor.Tick += new System.EventHandler(this.TmrDetectMonitor_Tick);
            // 
            // defaultLiveFeed
            // 
            this.defaultLiveFeed.AudioTalkObject = null;
            this.defaultLiveFeed.AutoSpeed = false;
            this.defaultLiveFeed.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.defaultLiveFeed.BackColor = System.Drawing.Color.Transparent;
            this.defaultLiveFeed.CameraControlType = ((ATLLIVEFEEDCLIENTLib.EnumCameraType)(40));
            this.defaultLiveFeed.CameraNumber = -1;
            this.defaultLiveFeed.FeedSpeed = ATLLIVEFEEDCLIENTLib.ePlaySpeed.eMaximum;
            this.defaultLiveFeed.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.defaultLiveFeed.IsModularLiveBorderless = false;
            this.defaultLiveFeed.IsVirtualMonitor = true;
            this.defaultLiveFeed.Location = new System.Drawing.Point(38, 28);
            this.defaultLiveFeed.Margin = new System.Windows.Forms.Padding(2);
            this.defaultLiveFeed.MonitorNumber = -1;
            this.defaultLiveFeed.Name = "defaultLiveFeed";
            this.defaultLiveFeed.NormalColor = System.Drawing.Color.DimGray;
            this.defaultLiveFeed.OSDVisible = true;
            this.defaultLiveFeed.PTZEnabled = true;
            this.defaultLiveFeed.ReducedResolution = false;
            this.defaultLiveFeed.Selected = false;
            this.defaultLiveFeed.SelectPriorityAudio = false;
            this.defaultLiveFeed.Server = null;
            this.defaultLiveFeed.ShowIconOSD = true;
            this.defaultLiveFeed.ShowRecordStatus = true;
            this.defaultLiveFeed.ShowTimestamp = true;
            this.defaultLiveFeed.Size = new System.Drawing.Size(219, 176);
            this.defaultLiveFeed.StreamTypeManuallySelected = false;
            this.defaultLiveFeed.SubStream = false;
            this.defaultLiveFeed.Suspended = false;
            this.defaultLiveFeed.TabIndex = 2;
            // 
            // frmVirtualSwitch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(405, 389);
            this.ControlBox = false;
            this.Controls.Add(this.defaultLiveFeed);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.DisableAutoRTL = true;
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(0, -12);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmVirtualSwitch";
            this.Padding = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Resize += new System.EventHandler(this.FrmVirtualSwitch_Resize);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
