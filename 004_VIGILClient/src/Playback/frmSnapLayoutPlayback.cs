/*
 * Builds and runs a window that plays back recorded video, with a playback toolbar, a trackbar and
 * a set of floating advanced-feature windows around the video surface (mskScreen). The constructor
 * sets up the layout in a fixed order. It then wires every floating window's events back to
 * handlers on this form and creates two one-shot timers. Both timers fire on thread-pool threads
 * and hand their work to the UI thread with BeginInvoke, where they read the player through
 * PlaybackContainer.PlaybackObject. The floating windows are created once per instance, and a
 * user's close request hides them instead of closing them until formClosed is set.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using ATLLIVEFEEDCLIENTLib;
using ATLCANNEDFEEDCLIENTLib;
using ePanoDisplayType = ATLCANNEDFEEDCLIENTLib.ePanoDisplayType;
using EnumReducedResolution = ATLCANNEDFEEDCLIENTLib.EnumReducedResolution;
using EnumReducedResolutionQuality = ATLCANNEDFEEDCLIENTLib.EnumReducedResolutionQuality;
using ATLSECURELib;

using TelreRex;
using BriraZo.NET;
using System.Windows.Forms.Integration;
using System.Drawing.Imaging;
using Vigil.Gui;
using Vigil.Gui.Forms;
using Vigil.Localization;
using VIGILClient.Analytics.ANPR;
using VIGILClient.Analytics.ObjectAnalytics;
using ATLSOCKETLib;
using System.Threading;
using VIGILClient.VIGILCom.Helpers;
using VIGILClient.Garbenia.UI;
using VIGILClient.VPOS.UI;
using VIGILClient.WndStatusSerializer;
using VIGILClient.Snaplayout;

namespace VIGILClient.Playback
{
	public partial class frmSnapLayoutPlayback : Vigil.Gui.Forms.FormVigilBase, IPlaybackUI, IPlaybackContainer, IDisposable, IVPOSPlaybackUI, IWndStatusSerializable, ISnapLayoutBox, IPlaybackDiskCachePolicyActor, IVPOSEventsView, IAddFootage
	{
        private static readonly Vigil.Log.ILogger _logger = Vigil.Log.LogService.GetLogger();
        private bool m_bWasSynchronizable;
        private bool m_bWasSynchronized;
        private readonly WindowsStatusSerializerHelper _wndStatusPersistence;
        /// <summary>
        /// Readonly, so it can change only inside the constructor: it is true from the
        /// constructor's first step until SetupAdvancedFeatureForms has run, and false for the rest
        /// of the form's life.
        /// </summary>
        private readonly bool m_isConstructing;
        #region Fields

        /// <summary>
        /// Both timer handlers and ShowInTimeline reach the player through this field's
        /// PlaybackObject.Player.
        /// </summary>
        public IPlaybackContainer PlaybackContainer;
		private bool _shown = false;

		private CPlaybackFormVPOSUIHandler _vposUIHandler = null;

		private int m_nLastSliderValue = -1;

        private bool bHasVPOSContext_RefreshAdvancedToolbar;

        private bool bWasMaximized_snapController_TransformComplete;

        private bool autoHideHeader;

        private bool autoHideSideControls;
        private bool autoHideFooter;

		private bool m_bLiveSuspendedBeforeMaximized;
        private bool m_isPlaybackObjectLoaded;
        private int m_nPlaybackIndex;
        /// <summary>
        /// Each playback window creates its own thumbnail browser when the instance is built.
        /// </summary>
        private frmPlaybackThumbnails m_fThumbnailBrowser = new frmPlaybackThumbnails();

		#region Extra Carry-overs

		private int m_nResizingRefCount = 0;
        private bool m_bRapidSeekEnabled = false;
        /// <summary>
        /// Field initializers run before the constructor body, so this reads the setting once per
        /// window; a later change to the setting does not reach an open window.
        /// </summary>
        private bool m_bRapidSeekNormallyEnabled = (bool)VIGILClient.ClientSettings.SettingsManager.GetSettingInstance<VIGILClient.ClientSettings.PlaybackSettings>().RapidSeekEnabled;

		/// <summary>
		/// These three values, together with m_lastRapidStreamState, are what
		/// TmrRapidSeekEnd_Elapsed passes back to SetReducedResolutionParameters once rapid seeking
		/// ends. Until something updates them, they ask for a high-quality CIF stream, switched on
		/// or off by the reduced-resolution setting.
		/// </summary>
		private EnumReducedResolutionQuality m_lastRapidStreamQuality = EnumReducedResolutionQuality.eRRQualityHigh;
		private EnumReducedResolution m_lastRapidStreamResolution = EnumReducedResolution.eRRCIFStream;
		private bool m_lastRapidStreamState = (bool)VIGILClient.ClientSettings.SettingsManager.GetSettingInstance<VIGILClient.ClientSettings.PlaybackSettings>().ReducedResolutionEnabled;

        private CDestinationChooser _destinationChooser = new CDestinationChooser();

		private PlaybackUIAudioProfileEventArgs _currentAudioProfile = null;

		private ePanoDisplayType m_ePreviousPanoDisplay;
		private bool m_bPreviousPanoRotateEnable;

		#endregion


		#region Advanced Feature Forms

		// Smart Search
		private readonly frmSmartSearch SmartSearchForm = new frmSmartSearch();
        private bool _isSmartSearchRunning;
        /// <summary>
        /// True only while the Smart Search window is on screen and its Show Mask toggle is
        /// checked; hiding the window makes it false even if the toggle stays checked.
        /// </summary>
        private bool UpdatingSmartSearchMask => this.SmartSearchForm.Visible && this.SmartSearchForm.ShowMaskButton.Checked;

        // Zoom
        private readonly frmPlaybackZoom ZoomForm = new frmPlaybackZoom();

		// Adjust Image
		private readonly frmAdjustImage AdjustImageForm = new frmAdjustImage();

		// Audio
		private readonly frmPlaybackAudio AudioForm = new frmPlaybackAudio();

		// VPOS
		private readonly frmVPOSToolbar VPOSForm = new frmVPOSToolbar();
		/// <summary>
		/// Each of these floating windows is created once per playback window.
		/// AdvancedFeatureForm_FormClosing hides it rather than closing it, so it is reused for
		/// every later show.
		/// </summary>
		private readonly frmVPOSEvent VPOSEventForm = new frmVPOSEvent();
		private bool hideVPOS;
		
		// Shift Analysis		
		private readonly frmShiftAnalysisToolbar ShiftAnalysisForm = new frmShiftAnalysisToolbar();
		private readonly frmShiftAnalysisTag ShiftAnalysisTagForm = new frmShiftAnalysisTag();
		
		private AdvancedFeatureForm currentAdvancedFeatureForm = null;

		private string m_sCurrentAdvancedFeature = String.Empty;

        // add footage
        private MoreFootageMinutesForm addFootageForm = null;

        // anpr
        private AnprPlatesForm anprForm = null;
        public bool AutoDisplayANPRDataForm { get; set; }

        // object analytics
        private ObjectAnalyticsForm objectAnalyticsForm = null;
        public bool AutoDisplayObjectDataForm { get; set; }
        
        // Garbenia
        private frmGarbeniaPlaybackEvents GarbeniaDataForm = null;

		#endregion

		/// <summary>
		/// Gates AdvancedFeatureForm_FormClosing: while false, user and owner closes of the
		/// floating windows are cancelled; once true, they close normally.
		/// </summary>
		private bool formClosed;

		/// <summary>
		/// Both timers are System.Timers.Timer with no synchronizing object, so their Elapsed
		/// handlers run off the UI thread and must marshal any control access.
		/// </summary>
		private readonly System.Timers.Timer tmrRapidSeekEnd;
		private readonly System.Timers.Timer tmrCheckSeek;

        private long highlightObjectExtendedId = 0;
        public long HighlightObjectExtendedId {
            get {
                return this.highlightObjectExtendedId;
            }
            // The value is stored even when no analytics window exists yet; it is forwarded only
            // to a window that already exists at the moment of the set.
            set {
                this.highlightObjectExtendedId = value;
                if (this.objectAnalyticsForm != null) {
                    this.objectAnalyticsForm.HighlightObjectExtendedId = value;
                }
            }
        }

        #endregion

        /// <summary>
        /// The setup steps depend on one another's results. For example, compactModeThresholdPixels
        /// is read only after SetupPlaybackControls has filled the toolbar, and the screen
        /// container is sized only after the padding is in place.
        /// </summary>
        public frmSnapLayoutPlayback()
		{
            // Stays true through every step below until SetupAdvancedFeatureForms has wired the
            // floating windows.
            this.m_isConstructing = true;
            InitializeComponent();
            this.InitializeVigilForm(false, 120);
            // The helper is given this form and the Playback id, so window state is stored under
            // the playback key.
            _wndStatusPersistence = new WindowsStatusSerializerHelper(WindowStatusPersistenceId.Playback, this);
            InitializePlayback();
			mskScreen.DigitalPresetOSDText = Vigil.Localization.Languages.GetLanString("IDS_SINGLE_DIGITAL_PRESET", false);
            mskScreen.DigitalZoomOSDText = Vigil.Localization.Languages.GetLanString("IDS_DIGITAL_ZOOM_CAPTION", false);
			SetupPlaybackControls();

            // Readonly: it captures the playback toolbar's width as it stands after
            // SetupPlaybackControls has added its items, and never changes afterwards.
            compactModeThresholdPixels = tbrPlayback.Width;

            tmrCacheStatus.Enabled = true;
			
			RemoveStatusControlsDesignTimeColors();

			RTLButtons();

            this.InitializeThrottleButton();
            this.InitializeTrackbar();

            this.ResizeMaskScreen();

            this.mskScreen.SetPlaybackDefaultLayersProperties();

			DestinationChooserHelper.SetupDestinationBase( _destinationChooser );
			// The container fills the client area inside the padding. For example, a
			// 640-pixel-wide form with 4-pixel left and right padding gives a 632-pixel-wide
			// container placed at x = 4.
			pnlScreenContainer.Location = new Point( base.Padding.Left, base.Padding.Top );
			pnlScreenContainer.Size = new Size( Width - Padding.Left - Padding.Right, Height - Padding.Top - Padding.Bottom );
			MdiParent = Program.MainForm;
            mskScreen.PanoramaCtrl = true;
			// The status-region tooltip is active only while the pointer is over the label.
			lblStatusRegion.MouseEnter += ( sender, e ) => tooltipForPicStatusRegion.Active = true;
			lblStatusRegion.MouseLeave += ( sender, e ) => tooltipForPicStatusRegion.Active = false;

			tbrMain.OverflowButton.DropDownDirection = ToolStripDropDownDirection.BelowRight;
			tbrAdvanced.OverflowButton.DropDownDirection = ToolStripDropDownDirection.BelowLeft;

			PositionToolbars();
			
			// In right-to-left layouts the status container is raised above its siblings in
			// z-order.
			if ( RightToLeftProvider.IsRightToLeft )
			{
				pnlStatusContainer.BringToFront();
			}

			// Sizes the seeking panel to end exactly at the label's right edge; a label at Left 20
			// with Width 80 gives a panel 100 pixels wide.
			pnlSeeking.Width = lblSeeking.Left + lblSeeking.Width;
			SetupAdvancedFeatureForms();

			this.m_isConstructing = false;

            // The main form's Move event keeps a reference to this window for as long as the
            // handler stays attached, so the floating feature window follows the main window when
            // it moves.
            Program.MainForm.Move += new EventHandler(this.MainForm_Move);
            Program.MainForm.Sites.IgnoreNextBringItemIntoViewEvent = true;

            if (Vigil.Theme.VigilThemeManager.CurrentTheme == Vigil.Theme.VigilTheme.Dark)
                this.BackColor = Color.FromArgb(100, 100, 100);

            // One-shot, one-second timer. Its handler clears m_bRapidSeekEnabled and restores the
            // reduced-resolution stream parameters.
            this.tmrRapidSeekEnd = new System.Timers.Timer();
            this.tmrRapidSeekEnd.Elapsed += new System.Timers.ElapsedEventHandler(this.TmrRapidSeekEnd_Elapsed);
            this.tmrRapidSeekEnd.Interval = 1000;
            this.tmrRapidSeekEnd.AutoReset = false;

            // Starts polling at once. Because AutoReset is false, each tick runs exactly once, and
            // its handler re-enables it only while the seek target frame has not loaded.
            this.tmrCheckSeek = new System.Timers.Timer();
            this.tmrCheckSeek.Elapsed += new System.Timers.ElapsedEventHandler(this.TmrCheckSeek_Elapsed);
            this.tmrCheckSeek.Interval = 1000;
            this.tmrCheckSeek.AutoReset = false;
            this.tmrCheckSeek.Enabled = true;


            this.mskScreen.RelativeMoveCtrlSupported = true;
		}

        private void PnlStatusContainerHost_LocationSizeChanged( object sender, EventArgs e )
        {
            this.UpdateSeekingStatusPosition();
        }

        /// <summary>
        /// Polls seek completion about once a second on the UI thread. A seek counts as done when
        /// the current frame equals the loaded frame, or when the viewer failed to initialise, and
        /// then OnSeekEnd is raised. For example, current 120 and loaded 118 re-arms the timer; on
        /// a later tick with both at 120, OnSeekEnd fires and the timer stays off until something
        /// enables it again.
        /// </summary>
        private void TmrCheckSeek_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            this.BeginInvoke(new MethodInvoker(() =>
            {
                if (this.PlaybackContainer.PlaybackObject != null && this.PlaybackContainer.PlaybackObject.Player != null && (this.PlaybackContainer.PlaybackObject.Player.CurrentFrame == this.PlaybackContainer.PlaybackObject.Player.CurrentLoadedFrame || this.PlaybackContainer.PlaybackObject.Player.ViewerInitializeFailed ))
                {
                    // frame is loaded
                    this.PlaybackContainer.PlaybackObject.OnSeekEnd(new EventArgs());
                }
                else
                {
                    // not loaded continue to wait
                    this.tmrCheckSeek.Enabled = true;
                }
            }));
        }

        /// <summary>
        /// The flag is cleared on the timer thread before any UI work is queued, so rapid seeking
        /// counts as ended even if the queued work never runs.
        /// </summary>
        private void TmrRapidSeekEnd_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            this.tmrRapidSeekEnd.Enabled = false;
            this.m_bRapidSeekEnabled = false;

            // BeginInvoke needs a live window handle, so nothing is queued once the form is
            // disposed or no playback object is loaded.
            if (!this.IsDisposed 
                && this.PlaybackContainer != null 
                && this.PlaybackContainer.PlaybackObject != null)
            {
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    // Checked again on the UI thread, because the container or its playback object
                    // can change between queueing and running.
                    if (this.PlaybackContainer != null && this.PlaybackContainer.PlaybackObject != null)
                    {
                        var canFeed = this.PlaybackContainer.PlaybackObject.Player;
                        // When the player is missing, its viewer failed, or the parameters are
                        // refused, the callback ends with no status change.
                        if (canFeed != null && !canFeed.ViewerInitializeFailed 
                            && canFeed.SetReducedResolutionParameters(this.m_lastRapidStreamState, this.m_lastRapidStreamResolution,
                                                                  this.m_lastRapidStreamQuality, canFeed.RapidStreamMPEG))
                        {
                            // If the target frame exists, the "updating" text is shown while the
                            // full-resolution frame loads; if it was not found, the seek is
                            // finished immediately through HandleSeekEnd.
                            if (!canFeed.FrameNotFound)
                            {
                                this.ShowSeekingStatus(Languages.GetLanString("IDS_UPDATING", false));
                            }
                            else
                            {
                                this.HandleSeekEnd();
                            }
                        }
                    }
                }));
            }
        }

        private void MainForm_Move(object sender, EventArgs e)
        {
            this.PositionAdvancedFeatureForm();
        }

        /// <summary>
        /// Every floating window shares AdvancedFeatureForm_FormClosing. The Smart Search buttons
        /// share one click handler, the VPOS buttons share TbrVPOS_ButtonClick, and the VPOS and
        /// Shift Analysis toolbars share the same add-playback dropdown handlers.
        /// </summary>
        private void SetupAdvancedFeatureForms()
        {
            // Smart Search
            this.SmartSearchForm.FormClosing += new FormClosingEventHandler(this.AdvancedFeatureForm_FormClosing);
            this.SmartSearchForm.ShowMaskButton.Click += new EventHandler(this.SmartSearch_ButtonClick);
            this.SmartSearchForm.SearchButton.Click += new EventHandler(this.SmartSearch_ButtonClick);
            this.SmartSearchForm.ResetButton.Click += new EventHandler(this.SmartSearch_ButtonClick);
            this.SmartSearchForm.SensitivitySlider.ValueChanged += new EventHandler(this.SldSensitivity_Change);
            this.SmartSearchForm.SensitivitySlider.Scroll += new EventHandler(SldSensitivity_Scroll);

            // Zoom
			this.ZoomForm.FormClosing += new FormClosingEventHandler(AdvancedFeatureForm_FormClosing);
			this.ZoomForm.ZoomToolbar.ItemClicked += new ToolStripItemClickedEventHandler(Zoom_ButtonClick);

			// Adjust Image
			this.AdjustImageForm.FormClosing += new FormClosingEventHandler(AdvancedFeatureForm_FormClosing);

			// Audio
			this.AudioForm.FormClosing += new FormClosingEventHandler(AdvancedFeatureForm_FormClosing);
			this.AudioForm.AudioChannelComboBox.SelectedIndexChanged += new EventHandler(CmbAudioChannel_SelectedIndexChanged);
			this.AudioForm.AudioBasedRadioButton.CheckedChanged += new EventHandler(RadioButtonAudioOption_CheckedChanged);

			// VPOS
			this.VPOSForm.FormClosing += new FormClosingEventHandler(AdvancedFeatureForm_FormClosing);
			this.VPOSForm.AddPlaybackDropdown.DropDownOpening += new EventHandler(AddPlayback_DropDownOpening);
			this.VPOSForm.AddPlaybackDropdown.DropDownClosed += new EventHandler(AddPlaybackDropdown_DropDownClosed);
			this.VPOSForm.AddPlaybackDropdown.DropDownItemClicked += new ToolStripItemClickedEventHandler(AddPlayback_DropDownItemClicked);
			this.VPOSForm.SendMailButton.Click += new EventHandler(TbrVPOS_ButtonClick);
			this.VPOSForm.PrintButton.Click += new EventHandler(TbrVPOS_ButtonClick);
            this.VPOSForm.ReceiptButton.Click += new EventHandler(TbrVPOS_ButtonClick);
			this.VPOSForm.EventButton.Click += new EventHandler(TbrVPOS_ButtonClick);

			this.VPOSEventForm.FormClosing += new FormClosingEventHandler(AdvancedFeatureForm_FormClosing);
			this.VPOSEventForm.AcknowledgeButton.Click += new EventHandler(TbrVPOSEvent_ButtonClick);
			this.VPOSEventForm.AlarmFlagComboBox.SelectedIndexChanged += new EventHandler(CboVPOSAlarmFlag_SelectedIndexChanged);
			
			// Shift Analysis
			this.ShiftAnalysisForm.FormClosing += new FormClosingEventHandler(AdvancedFeatureForm_FormClosing);
			this.ShiftAnalysisForm.AddPlaybackDropdown.DropDownOpening += new EventHandler(AddPlayback_DropDownOpening);
			this.ShiftAnalysisForm.AddPlaybackDropdown.DropDownClosed += new EventHandler(AddPlaybackDropdown_DropDownClosed);
			this.ShiftAnalysisForm.AddPlaybackDropdown.DropDownItemClicked += new ToolStripItemClickedEventHandler(AddPlayback_DropDownItemClicked);
			this.ShiftAnalysisForm.EditTagButton.Click += new EventHandler(this.ShiftAnalysisEditTagButton_Click);
            this.ShiftAnalysisForm.ReceiptButton.Click += new EventHandler(this.ShiftAnalysisReceiptButton_Click);

			this.ShiftAnalysisTagForm.FormClosing += new FormClosingEventHandler(AdvancedFeatureForm_FormClosing);
			
		}

		/// <summary>
		/// Cancels a user or owner close while formClosed is false. On a user close, the VPOS event
		/// window saves its event, hides, and then falls through to DisableAdvancedFeature. The
		/// shift-analysis tag window saves, hides and returns without disabling the feature. Every
		/// other window only disables the feature. An owner close is cancelled with no other
		/// action. For example, clicking the close box of the VPOS event window saves, hides and
		/// disables the feature.
		/// </summary>
		private void AdvancedFeatureForm_FormClosing( object sender, FormClosingEventArgs e )
		{
            e.Cancel = !this.formClosed && (e.CloseReason == CloseReason.UserClosing || e.CloseReason == CloseReason.FormOwnerClosing);
			if ( e.Cancel && e.CloseReason != CloseReason.FormOwnerClosing )
			{
				if ( sender is frmVPOSEvent )
				{
					OPlayback.VPOSUI.SaveEvent();
					this.VPOSEventForm.Hide();
				}

				if ( sender is frmShiftAnalysisTag )
				{
					this.ShiftAnalysisTagForm.SaveInfo();
					this.ShiftAnalysisTagForm.Hide();
					return;
				}

				DisableAdvancedFeature();
			}
		}

		/// <summary>
		/// The two throttle buttons live in element hosts that a ToolStrip cannot hold directly, so
		/// each is wrapped in a ToolStripControlHost. AutoSize is turned off so the host keeps the
		/// size set here.
		/// </summary>
		private void SetupPlaybackControls()
		{
			// VF482-9261 - The field would show up to tiny in a DPI setting greater than 100%
			hostFB.MinimumSize = new Size( hostFB.Width, Play.Height );
			ToolStripControlHost fbTSH = new ToolStripControlHost( hostFB );
			fbTSH.AutoSize = false;

			// VF482-9261 - The field would show up to tiny in a DPI setting greater than 100%
			hostFF.MinimumSize = new Size( hostFF.Width, Play.Height );
			ToolStripControlHost ffTSH = new ToolStripControlHost( hostFF );
			ffTSH.AutoSize = false;

			////Protects against FlowLayout bugs
			this.tbrPlayback.SuspendLayout();
			// Rebuilding the list from empty fixes the left-to-right order of the playback
			// buttons; adding items in a different order changes their on-screen order.
			this.tbrPlayback.Items.Clear();
			tbrPlayback.Items.Add( CompactPlay );
			tbrPlayback.Items.Add( CompactPause );
			tbrPlayback.Items.Add( fbTSH );
			tbrPlayback.Items.Add( AddFootageStart );
			tbrPlayback.Items.Add( FirstFrame );
			tbrPlayback.Items.Add( ReverseFast );
			tbrPlayback.Items.Add( FrameReverse );
			tbrPlayback.Items.Add( Reverse );
			tbrPlayback.Items.Add( Pause );
			tbrPlayback.Items.Add( Play );
			tbrPlayback.Items.Add( FrameForward );
			tbrPlayback.Items.Add( PlayFast );
			tbrPlayback.Items.Add( LastFrame );
			tbrPlayback.Items.Add( AddFootageEnd );
            tbrPlayback.Items.Add( ffTSH );
            // The setting is read once here, so the cue-to-frame controls appear only if it was on
            // when the window was built.
            if ((bool)VIGILClient.ClientSettings.SettingsManager.GetSettingInstance<VIGILClient.ClientSettings.PlaybackSettings>().ShowCueToFrameControls)
            {
                tbrPlayback.Items.Add(this.CueToFrameSeperator);
                tbrPlayback.Items.Add(this.CueToFrameText);
                // Caps the cue button's height at the Play button's height so the hosted button
                // does not grow the toolbar row.
                this.btnCueToFrame.MaximumSize = new System.Drawing.Size(this.btnCueToFrame.Width, Play.Height);
                tbrPlayback.Items.Add(new ToolStripControlHost(this.btnCueToFrame));
            }

			tbrPlayback.ResumeLayout(); 

			// The overflow dropdown gets a fixed size: the toolbar width minus its horizontal
			// padding, and one pixel taller than the toolbar. A 600-pixel toolbar with 3-pixel
			// padding on each side gives a 594-pixel-wide dropdown.
			tbrPlayback.OverflowButton.DropDown.AutoSize = false;
			tbrPlayback.OverflowButton.DropDownDirection = ToolStripDropDownDirection.BelowRight;
			tbrPlayback.OverflowButton.DropDown.Size = new Size( this.tbrPlayback.Width - this.tbrPlayback.Padding.Horizontal, this.tbrPlayback.Height + 1 );

			// The hosted trackbar sits in column 1, row 0 of the trackbar table.
			tableLayoutTrackbar.Controls.Add( hostTrackbar, 1, 0 );
		}

		// Aligning a custom template with the Right To Left (RTL) language setting.
		protected override void FixRTLLayout()
		{
			// Only the direct children of the screen container are tested; picture boxes of either
			// type are left unmirrored, while other children are converted with all their
			// descendants.
			if (RightToLeftProvider.IsRightToLeft)
			{
				foreach (Control control in pnlScreenContainer.Controls)
				{
					if (!(control is MaskablePictureBox) && !(control is PictureBox))
					{
						RightToLeftConverter.ConvertRecursive(control);
					}
				}

				RightToLeftConverter.ConvertRecursive(tbrAdvanced);
                RightToLeftConverter.ConvertRecursive(tbrMain);
				RightToLeftConverter.ConvertRecursive(snapController);

                //AA275-5794 - Person icon appearing at the left side on RTL
                this.flowIcons.Anchor = AnchorStyles.Top | AnchorStyles.Left;
                this.flowIcons.Left = 1;

                // After mirroring, the anchors are swapped so that the advanced toolbar stays on
                // the left and the main toolbar on the right.
                tbrAdvanced.Anchor = AnchorStyles.Left;
                tbrMain.Anchor = AnchorStyles.Right;
			}
		}

		#region Properties

		[System.ComponentModel.Browsable(false)]
		public bool LiveRecording { get; private set; }
		public string ServerGuid { get; set; }
		public int FormIndex { get; set; }

		/// <summary>
		/// Gives an empty string when there is no VPOS context; otherwise it gives the context's
		/// caption suffix.
		/// </summary>
		private string VPOSAppendCaption
		{
			get
			{
				string sVPOSAppend = string.Empty;
				if (_vposUIHandler.VPOSContext != null)
				{
					sVPOSAppend = _vposUIHandler.VPOSContext.VPOSCaptionAppendString;
				}
				return sVPOSAppend;
			}
		}

		#endregion
		
		private bool _isFormVisible;

		private bool in_snapController_TransformComplete;

		private Rectangle lastRect_snapController_TransformComplete;

        /// <summary>
        /// Playback toolbar width captured once in the constructor.
        /// </summary>
        private readonly int compactModeThresholdPixels;
        private bool compactMode;
        private bool personImage2x;
        /// <summary>
        /// Gets a value indicates whether this frmSnapLayout should show up in TimelineForm.
        /// </summary>
        public bool ShowInTimeline
        {
            // False when there is no container or no loaded playback object; otherwise the
            // playback object decides.
            get
            {
                bool showInTimeline = false;
                if ( PlaybackContainer != null )
                {
                    if ( PlaybackContainer.PlaybackObject != null )
                    {
                        showInTimeline = PlaybackContainer.PlaybackObject.ShowInTimeline;
                    }
                }
                return showInTimeline;
            }
        }

		private System.ComponentModel.IContainer components;
		public System.Windows.Forms.ToolTip ToolTipMain;
		public System.Windows.Forms.Timer tmrAudioVolume;
		private System.Windows.Forms.ToolStripButton SmartSearch;
		private System.Windows.Forms.ToolStripButton Zoom;
		private System.Windows.Forms.ToolStripButton AdjustImage;
		private System.Windows.Forms.ToolStripButton Audio;
		private System.Windows.Forms.ToolStripButton VPOS;
		public Vigil.Gui.Ctrl.VigilToolStrip tbrAdvanced;
		public VIGILClient.Snaplayout.SnapLayoutBoxController snapController;
		private System.Windows.Forms.ToolStripButton Stream;
		private System.Windows.Forms.ToolStripButton Export;
		private System.Windows.Forms.ToolStripButton tbrMain_Print;
		private System.Windows.Forms.ToolStripButton OSD;
		private System.Windows.Forms.ToolStripButton FullScreen;
		private System.Windows.Forms.ToolStripButton VideoTag;
		private System.Windows.Forms.ToolStripButton Analytics;
		private System.Windows.Forms.ToolStripButton POS;
		public Vigil.Gui.Ctrl.VigilToolStrip tbrMain;
		public System.Windows.Forms.Button cmdPrevFrame;
		public System.Windows.Forms.Button cmdNextFrame;
		private System.Windows.Forms.ToolStripButton Start;
		private System.Windows.Forms.ToolStripButton End;
		private System.Windows.Forms.ToolStripButton Clear;
		private System.Windows.Forms.ToolStripButton View;
		public Vigil.Gui.Ctrl.VigilToolStrip tbrMarkers;
		public System.Windows.Forms.ImageList ilsPlaybackIcons;
		public System.Windows.Forms.PictureBox picIcon;
		public Vigil.Gui.Ctrl.VigilTrackBar sldViewDegree;
		private System.Windows.Forms.Panel pnlStatusContainer;
		private CacheStatus pbCacheStatus;
		private System.Windows.Forms.Panel pnlScreenContainer;
		/// <summary>
		/// Video surface: the constructor sets its digital preset and zoom OSD texts, its default
		/// playback layers, panorama control and relative-move support.
		/// </summary>
		private BriraZo.NET.MaskablePictureBox mskScreen;
		private System.Windows.Forms.Panel pnlSeeking;
		private System.Windows.Forms.Label lblSeeking;
		private System.Windows.Forms.ToolTip tooltipForPicStatusRegion;
		private System.Windows.Forms.Label lblMessage;
		/// <summary>
		/// Its items are cleared and re-added in a fixed order by SetupPlaybackControls.
		/// </summary>
		public Vigil.Gui.Ctrl.VigilToolStrip tbrPlayback;
		private System.Windows.Forms.ToolStripButton FirstFrame;
		private System.Windows.Forms.ToolStripButton ReverseFast;
		private System.Windows.Forms.ToolStripButton Reverse;
		private System.Windows.Forms.ToolStripButton Pause;
		private System.Windows.Forms.ToolStripButton Play;
		private System.Windows.Forms.ToolStripButton PlayFast;
		private System.Windows.Forms.ToolStripButton LastFrame;
		private System.Windows.Forms.Timer tmrMessage;
		private System.Windows.Forms.ToolStripButton InstantExport;
		private System.Windows.Forms.ToolStripButton Sync;
		private System.Windows.Forms.FlowLayoutPanel flowIcons;
		private System.Windows.Forms.ContextMenuStrip contextMenuStripRegister;
		public System.Windows.Forms.PictureBox picIndicatorLeft;
		public System.Windows.Forms.PictureBox picIndicatorRight;
		public System.Windows.Forms.PictureBox picIndicatorBottom;
		private System.Windows.Forms.Timer tmrActivated;
		private System.Windows.Forms.ToolStripButton tbrMain_DiskCacheSwitch;
		private System.Windows.Forms.TableLayoutPanel pnlStatusContainerHost;
		private System.Windows.Forms.PictureBox picDiskCacheStatus;
		private System.Windows.Forms.PictureBox picSeekingAnimation;
		/// <summary>
		/// hostFF and hostFB are given a minimum height equal to the Play button's height and are
		/// then wrapped in toolbar hosts.
		/// </summary>
		private System.Windows.Forms.Integration.ElementHost hostFF;
		private BriraZo.NET.ThrottleButton tbFastForwardsPlay;
		private System.Windows.Forms.Integration.ElementHost hostFB;
		private BriraZo.NET.ThrottleButton tbFastBackwardsPlay;
		private System.Windows.Forms.ToolStripButton AddToStitchedExports;
		/// <summary>
		/// Added to the trackbar table by SetupPlaybackControls.
		/// </summary>
		private System.Windows.Forms.Integration.ElementHost hostTrackbar;
		private BriraZo.NET.Trackbar sldPlayback;
		public System.Windows.Forms.Timer tmrCacheStatus;
		private System.Windows.Forms.Timer tmrPTZCtrl;
		private System.Windows.Forms.Timer tmrMouseCheck;
		private System.Windows.Forms.ToolStripButton Thumbnails;
		private System.Windows.Forms.ToolStripButton Record;
		private System.Windows.Forms.ToolStripDropDownButton AddPlayback;
		private System.Windows.Forms.ToolStripButton AddFootageStart;
		private System.Windows.Forms.ToolStripButton AddFootageEnd;
		public System.Windows.Forms.ImageList ilsToolbar;
		private System.Windows.Forms.TableLayoutPanel pnlPlayback;
		private System.Windows.Forms.TableLayoutPanel tableLayoutTrackbar;
		private System.Windows.Forms.ToolStripButton DigitalPresets;
		private System.Windows.Forms.ContextMenuStrip contextMenuStripDigitalPresets;
		/// <summary>
		/// The compact play and pause buttons are the first two items of the rebuilt playback
		/// toolbar.
		/// </summary>
		private System.Windows.Forms.ToolStripButton CompactPlay;
		private System.Windows.Forms.ToolStripButton CompactPause;
		private System.Windows.Forms.Timer tmrPositionToolbars;
		private System.Windows.Forms.ToolStripButton DoorEvents;
		private System.Windows.Forms.ContextMenuStrip contextMenuDoor;
		private System.Windows.Forms.ToolStripMenuItem contextMenuDoorsShowEvents;
		private System.Windows.Forms.ToolStripMenuItem contextMenuDoorEventFiltering;
		private System.Windows.Forms.PictureBox personImage;
		public Vigil.Gui.Ctrl.VigilComboBox cboCameras;
		private System.Windows.Forms.ToolStripButton ShiftAnalysis;
		/// <summary>
		/// These three cue-to-frame controls join the playback toolbar only when
		/// ShowCueToFrameControls is on.
		/// </summary>
		private System.Windows.Forms.ToolStripTextBox CueToFrameText;
		private System.Windows.Forms.ToolStripSeparator CueToFrameSeperator;
		private System.Windows.Forms.Button btnCueToFrame;
		private System.Windows.Forms.ContextMenuStrip contextMenuThrottle;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem6;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem7;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem8;
		private System.Windows.Forms.Panel statusLabelContainer;
		private System.Windows.Forms.Label lblStatusRegion;
		private System.Windows.Forms.ToolStripButton AnprPlates;
		private ContextMenuStripAddFootage contextMenuStripAddFootage;
		/// <summary>
		/// Frame-step buttons placed on either side of the Reverse, Pause, Play group in the
		/// playback toolbar.
		/// </summary>
		private System.Windows.Forms.ToolStripButton FrameReverse;
		private System.Windows.Forms.ToolStripButton FrameForward;
		private System.Windows.Forms.ToolStripButton ObjectAnalytics;
	}
}
