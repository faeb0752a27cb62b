/*
 * Builds the Playback page of the client settings window and binds each control to a field of the
 * shared PlaybackSettings object. The constructor lays out the controls, wiring their change
 * handlers, and then copies the stored settings into them while IsCodeTriggeredEvents is raised.
 * After that, each handler writes the control's new state into the matching setting's Value and
 * calls OnChanging so the base class knows the page changed. Some handlers also enable or disable
 * the controls that depend on a checkbox. Checking disk caching by hand opens a modal dialog for
 * the cache location and size limit.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

using Vigil.Patterns.Setting;
using Vigil.Gui;
using Vigil.Gui.Ctrl;
using Vigil.Gui.Controls;

using ATLCANNEDFEEDCLIENTLib;

namespace VIGILClient.ClientSettings.UI
{
	/// <summary>
	/// Settings page for playback options; the base class receives a PlaybackSettings instance, and
	/// the page keeps its own reference in _playbackSettings for reading and writing.
	/// </summary>
	internal class PlaybackCategoryUI : SettingGroupUIBase
	{
		public GroupBox fraPlayback;
		private TableLayoutPanel tableLayoutPanelMain;
		private GroupBox fraAddFootage;
		private FlowLayoutPanel flowLayoutPanel11;
		public CheckBox chkAllowLiveAndPlaybackStreams;
        public GroupBox fraPriorityAudioPlayback;
        private FlowLayoutPanel flowLayoutPanel10;
        public CheckBox chkPriorityAudioPlayback;
        public CheckBox chkSynchronized;
        public GroupBox fraSynchronized;
        private FlowLayoutPanel flowLayoutPanel9;
        public CheckBox chkSyncButtonSetTimestamp;
        public CheckBox chkAllowAlarmFootageSync;
        public GroupBox fraExportAudit;
        private FlowLayoutPanel flowLayoutPanel13;
        public CheckBox chkExportAudit;
        public GroupBox fraDisplayPOSOnPlayback;
        private FlowLayoutPanel flowLayoutPanel12;
        public CheckBox chkDisplayPOSOnPlayback;
        public GroupBox fraOSDOnPlayback;
        private FlowLayoutPanel flowLayoutPanel8;
        public CheckBox chkOSDOnPlayback;
        public GroupBox fraCaching;
        private TableLayoutPanel tableLayoutPanel1;
        private FlowLayoutPanel flowLayoutPanel1;
        private FlowLayoutPanel flowLayoutPanel5;
        public GroupBox fraSimultaneousStreams;
        private FlowLayoutPanel flowLayoutPanel2;
        public GroupBox fraSubStream;
        private TableLayoutPanel tableLayoutRapidStream;
        public CheckBox chkReducedResolutionPlayback;
        private CheckBox chkRapidSeek;
        public GroupBox fraPlaybackFullScreen;
        private FlowLayoutPanel flowLayoutPanel7;
        public CheckBox chkPlaybackShowCameraInfo;
        public GroupBox fraPlaybackDiskCache;
        private TableLayoutPanel tableLayoutPanel2;
        private FlowLayoutPanel flowLayoutPanel6;
        private FlowLayoutPanel flowLayoutPanel3;
        public CheckBox chkPlaybackDiskCache;
        /// <summary>
        /// Opens the disk cache dialog; enabled only while chkPlaybackDiskCache is checked, and
        /// clicked in code when the user checks that box.
        /// </summary>
        public Button cmdDiskCacheSetup;
        public CheckBox chkDiskCacheAll;
        private GroupBox fraPlaybackThumbnails;
        private FlowLayoutPanel flowLayoutPanel4;
        private CheckBox chkPlaybackThumbnails;
        private Label lblPlaybackThumbnails;
        private VigilNumericUpDown udPlaybackThumbnails;
        private Label lblInstantReplayBuffer;
        public VigilNumericUpDown udInstantReplayBuffer;
        private Label lblInstantReplayBufferMinutes;
        private Label lblPOSPrePostBuffer;
        public VigilNumericUpDown udPOSPrePostBuffer;
        private Label lblPOSPrePostBufferMinutes;
        public CheckBox chkAutoSense;
        private Label lblRapidSeekQuality;
        /// <summary>
        /// Holds two entries after loading: index 0 is the low-quality item, mapped to
        /// eRRQCIFStream, and index 1 is the high-quality item, mapped to eRRCIFStream.
        /// </summary>
        private VigilComboBox cboRapidSeekResolution;
        private VigilNumericUpDown udAddFootageMinutes;
        private Label lblAdd;
        private Label lblAddFootageMinutes;
        private VigilCheckBox chkUserSpecifiedAddFootageMinutes;
        private Label lblFilmStripCacheLimit;
        private VigilNumericUpDown udFilmStripCacheLimit;
        private Label lblFilmStripCacheLimitUnit;
        public CheckBox chkScrubFilmStrip;
        private Label lblScrubThreads;
        private VigilNumericUpDown udScrubThreads;
        public CheckBox chkShowStaleImageMessage;
        public GroupBox gbVPOS;
        private FlowLayoutPanel flowLayoutPanel14;
        public CheckBox chkVPOSSinglePlaybackMode;
        private GroupBox gbCueToFrame;
        private FlowLayoutPanel flowLayoutPanel15;
        private CheckBox chkShowCueToFrame;
        public CheckBox chkEmbedDetailsClipboardImagesPlayback;                  

		/// <summary>
		/// Settings object that every handler writes into; its members are read here through
		/// explicit casts to bool or int and written through their Value property.
		/// </summary>
		private readonly PlaybackSettings _playbackSettings = SettingsManager.GetSettingInstance<PlaybackSettings>();

        #region Constructors & Destructors

        public PlaybackCategoryUI()
            : base(SettingsManager.GetSettingInstance<PlaybackSettings>())
		{
            DisableAutoTabOrder = true;

			// Must run before IntializeSettingsToUI, because it creates the controls and attaches
			// the change handlers that the loading step relies on.
			InitializeComponent();          

            // Makes the outer group box fill the page, overriding the fixed location and size the
            // designer gave it.
            fraPlayback.Dock = DockStyle.Fill;

			IntializeSettingsToUI();
		}

        #endregion

        #region Properties

        /// <summary>
        /// Raised only while IntializeSettingsToUI copies stored values into the controls.
        /// ChkPlaybackDiskCache_CheckedChanged reads it so that loading a stored true does not pop
        /// up the disk cache dialog.
        /// </summary>
        private bool IsCodeTriggeredEvents
        {
            get;
            set;
        }

        /// <summary>
        /// Checked by CmdDiskCacheSetup_Click, which returns without opening the dialog while this
        /// is true.
        /// </summary>
        private bool IsLoading
        {
            get;
            set;
        }

        #endregion

        #region Methods

        #region Initialize methods

        /// <summary>
        /// Copies each stored setting into its control. Because the handlers are already attached,
        /// any assignment that changes a control's state also runs its handler, which writes the
        /// same value back and raises OnChanging. Only the disk-cache handler reads
        /// IsCodeTriggeredEvents to tell this load apart from a user action.
        /// </summary>
        private void IntializeSettingsToUI()
        {
            IsCodeTriggeredEvents = true;

            this.chkAllowLiveAndPlaybackStreams.Checked = (bool)_playbackSettings.LiveAndPlaybackStreamsSimultaneously;
            this.chkEmbedDetailsClipboardImagesPlayback.Checked = (bool)_playbackSettings.EmbedDetailsClipboardImagesPlayback;
            this.chkReducedResolutionPlayback.Checked = (bool)_playbackSettings.ReducedResolutionEnabled;
            
            // The list is cleared and refilled in a fixed order, so the index mapping used here
            // and in CboRapidSeekResolution_SelectedIndexChanged holds (0 is low, 1 is high).
            this.cboRapidSeekResolution.Items.Clear();
            this.cboRapidSeekResolution.Items.Add(Vigil.Localization.Languages.GetLanString("IDS_LOW"));
            this.cboRapidSeekResolution.Items.Add(Vigil.Localization.Languages.GetLanString("IDS_HIGH"));
            // Any stored value other than eRRQCIFStream selects index 1. For example, eRRCIFStream
            // gives index 1, so the high-quality entry is shown. Setting SelectedIndex also fires
            // the selection handler, which stores eRRCIFStream for index 1.
            this.cboRapidSeekResolution.SelectedIndex = (EnumReducedResolution)_playbackSettings.RapidSeekResolution == EnumReducedResolution.eRRQCIFStream ? 0 : 1;

            // The resolution group is hidden when the client is set as the main interface by
            // StartupSettings, and shown otherwise.
            this.fraSubStream.Visible = (bool)SettingsManager.GetSettingInstance<StartupSettings>().UseClientAsMainInterface ? false : true;
           
            this.chkAutoSense.Checked = (bool)_playbackSettings.BufferingAutoSense;
            
            this.chkPlaybackDiskCache.Checked = (bool)_playbackSettings.PlaybackDiskCacheEnabled;
            this.chkDiskCacheAll.Checked = (bool)_playbackSettings.PlaybackDiskCacheAllFramesInBackground;

            // The setup button and the cache-all checkbox follow the disk cache checkbox here too,
            // because the handler does not run when the stored value equals the designer default
            // of false.
            this.cmdDiskCacheSetup.Enabled = this.chkPlaybackDiskCache.Checked;
            this.chkDiskCacheAll.Enabled = this.cmdDiskCacheSetup.Enabled;

            chkScrubFilmStrip.Checked = (bool)_playbackSettings.ScrubEnabled;
            // Clamps the stored megabyte limit to the control's range of 1 to 1024 before
            // assigning it. A stored 2048 shows as 1024 and a stored 0 shows as 1. The values
            // below are assigned without clamping, so they must already lie within the ranges set
            // in InitializeComponent, or NumericUpDown throws ArgumentOutOfRangeException.
            udFilmStripCacheLimit.Value = Math.Min(udFilmStripCacheLimit.Maximum, Math.Max(udFilmStripCacheLimit.Minimum, (int)_playbackSettings.ScrubCacheLimitMB));
            // Scrub threads range from 1 to 20.
            udScrubThreads.Value = (int)_playbackSettings.ScrubThreads;

            chkPlaybackShowCameraInfo.Checked = (bool)_playbackSettings.PlaybackFullScreenShowCameraInfo;
            this.chkExportAudit.Checked = (bool)_playbackSettings.ExportAuditEnabled;

            // Both buffer values range from 0 to 180 minutes; the minimum is the NumericUpDown
            // default because the designer does not set one.
            udPOSPrePostBuffer.Value = (int)_playbackSettings.POSPrePostBuffer;
            udInstantReplayBuffer.Value = (int)_playbackSettings.InstantReplayPreBuffer;

            this.chkDisplayPOSOnPlayback.Checked = (bool)_playbackSettings.AutoDisplayPOSOnPlayback;
            this.chkOSDOnPlayback.Checked = (bool)_playbackSettings.EnableOSDOnPlayback;
            this.chkSynchronized.Checked = (bool)_playbackSettings.DefaultSynchronizedPlayback;
            this.chkSyncButtonSetTimestamp.Checked = (bool)_playbackSettings.SyncButtonSetsTimestamp;
            this.chkAllowAlarmFootageSync.Checked = (bool)_playbackSettings.AllowAlarmFootageSync;
            this.chkPriorityAudioPlayback.Checked = (bool)_playbackSettings.SelectPriorityAudioOnPlayback;
            // The dependent controls (thumbnail count, film strip limits, RapidSeek quality) start
            // disabled in the designer, and their checkbox handlers enable them only when the
            // loaded value is true. Either way, their enabled state matches the stored setting
            // after loading.
            this.chkPlaybackThumbnails.Checked = (bool)_playbackSettings.PlaybackThumbnailsEnabled;
            // The thumbnail count ranges from 2 to 20.
            this.udPlaybackThumbnails.Value = (int)_playbackSettings.DefaultPlaybackThumbnails;
            this.chkRapidSeek.Checked = (bool)_playbackSettings.RapidSeekEnabled;

            // Add-footage minutes range from 1 to 120. The checkbox on the next line disables this
            // box when it is checked.
            udAddFootageMinutes.Value = (int)_playbackSettings.AddFootageMinutes;
            chkUserSpecifiedAddFootageMinutes.Checked = (bool)_playbackSettings.UserSpecifiedAddFootageMinutes;
            chkScrubFilmStrip.Checked = (bool)_playbackSettings.ScrubEnabled;

            chkShowStaleImageMessage.Checked = (bool)_playbackSettings.ShowStaleImageMessage;

            chkVPOSSinglePlaybackMode.Checked = (bool)_playbackSettings.VPOSSinglePlaybackMode;

            chkShowCueToFrame.Checked = (bool)_playbackSettings.ShowCueToFrameControls;

            // Cleared so that later checkbox changes count as user actions.
            IsCodeTriggeredEvents = false;
        }

        #endregion

        /// <summary>
        /// Replaces the designer placeholder texts, which start with an underscore, with localized
        /// strings. Two labels get a trailing colon appended to the looked-up text.
        /// </summary>
        protected override void LoadResourceStrings()
        {
            this.fraSimultaneousStreams.Text = Vigil.Localization.Languages.GetLanString("IDS_PLAYBACKLIVEVIDEOSTREAMS");
            this.chkAllowLiveAndPlaybackStreams.Text = Vigil.Localization.Languages.GetLanString("IDS_ALLOWBOTH");
            this.chkReducedResolutionPlayback.Text = Vigil.Localization.Languages.GetLanString("IDS_USE_REDUCED_RESOLUTION");
            this.chkRapidSeek.Text = Vigil.Localization.Languages.GetLanString("IDS_USE_RAPIDSTREAM_SEEKING");
            this.lblRapidSeekQuality.Text = Vigil.Localization.Languages.GetLanString("IDS_RAPIDSEEK_VIDEO_QUALITY") + ":";

            this.fraSubStream.Text = Vigil.Localization.Languages.GetLanString("IDS_DEFAULT_PLAYBACK_RESOLUTION");
            this.fraPlayback.Text = Vigil.Localization.Languages.GetLanString("IDS_PLAYBACK");

            this.fraCaching.Text = Vigil.Localization.Languages.GetLanString("IDS_DEFAULT_BUFFERING_SETTINGS");
            this.chkAutoSense.Text = Vigil.Localization.Languages.GetLanString("IDS_ENABLE_BUFFERING");

            this.fraPlaybackFullScreen.Text = Vigil.Localization.Languages.GetLanString("IDS_FULLSCREEN");
            this.chkPlaybackShowCameraInfo.Text = Vigil.Localization.Languages.GetLanString("IDS_SHOW_SITE_AND_CAMERA_NAME");
            this.chkEmbedDetailsClipboardImagesPlayback.Text = Vigil.Localization.Languages.GetLanString("IDS_SHOW_DETAILS_COPIED_IMAGES");

            this.fraExportAudit.Text = Vigil.Localization.Languages.GetLanString("IDS_EXPORT_AUDITING");
            this.chkExportAudit.Text = Vigil.Localization.Languages.GetLanString("IDS_AUDIT_EXPORTED_FOOTAGE");

            this.fraPlaybackDiskCache.Text = Vigil.Localization.Languages.GetLanString("IDS_PLAYBACK_DISK_CACHING");
            this.chkPlaybackDiskCache.Text = Vigil.Localization.Languages.GetLanString("IDS_ENABLE_PLAYBACK_DISK_CACHING");
            this.cmdDiskCacheSetup.Text = (Vigil.Localization.Languages.GetLanString("IDS_MDIMNUSETTINGS") + "...");
            this.chkDiskCacheAll.Text = Vigil.Localization.Languages.GetLanString("IDS_DISK_CACHE_ALL");

            this.fraDisplayPOSOnPlayback.Text = Vigil.Localization.Languages.GetLanString("IDS_DISPLAY_POS_ON_PLAYBACK");
            this.chkDisplayPOSOnPlayback.Text = Vigil.Localization.Languages.GetLanString("IDS_AUTO_DISPLAY_POS_ON_PLAYBACK");

            this.fraOSDOnPlayback.Text = Vigil.Localization.Languages.GetLanString("IDS_OSD_ON_PLAYBACK");
            this.chkOSDOnPlayback.Text = Vigil.Localization.Languages.GetLanString("IDS_ENABLE_OSD_ON_PLAYBACK");

            this.lblPOSPrePostBuffer.Text = Vigil.Localization.Languages.GetLanString("IDS_POS_PLAYBACK_PRE_POST_BUFFER");
            this.lblPOSPrePostBufferMinutes.Text = Vigil.Localization.Languages.GetLanString("IDS_MINUTES");
            this.lblInstantReplayBuffer.Text = Vigil.Localization.Languages.GetLanString("IDS_INSTANT_REPLAY_PRE_BUFFER");
            this.lblInstantReplayBufferMinutes.Text = Vigil.Localization.Languages.GetLanString("IDS_MINUTES");

            this.fraSynchronized.Text = Vigil.Localization.Languages.GetLanString("IDS_SYNCHRONIZED_PLAYBACK");
            this.chkSynchronized.Text = Vigil.Localization.Languages.GetLanString("IDS_DEFAULT_SYNCHRONIZED_PLAYBACK");
            this.chkSyncButtonSetTimestamp.Text = Vigil.Localization.Languages.GetLanString("IDS_SYNC_BUTTON_SETS_TIMESTAMP");
            this.chkAllowAlarmFootageSync.Text = Vigil.Localization.Languages.GetLanString("IDS_ALLOW_SYNC_ALARM_PLAYBACK");

            this.fraPriorityAudioPlayback.Text = Vigil.Localization.Languages.GetLanString("IDS_PRIORITY_AUDIO");
            this.chkPriorityAudioPlayback.Text = Vigil.Localization.Languages.GetLanString("IDS_SELECT_PRIORITY_AUDIO_PLAYBACK");

            this.fraPlaybackThumbnails.Text = Vigil.Localization.Languages.GetLanString("IDS_PLAYBACK_THUMBNAILS");
            this.chkPlaybackThumbnails.Text = Vigil.Localization.Languages.GetLanString("IDS_ENABLED");
            this.lblPlaybackThumbnails.Text = Vigil.Localization.Languages.GetLanString("IDS_DEFAULT_THUMBNAILS");

            this.fraAddFootage.Text = Vigil.Localization.Languages.GetLanString("IDS_ADD_FOOTAGE_BUTTONS");
            this.lblAdd.Text = Vigil.Localization.Languages.GetLanString("IDS_ADD");
            this.lblAddFootageMinutes.Text = Vigil.Localization.Languages.GetLanString("IDS_MINUTES");
            this.chkUserSpecifiedAddFootageMinutes.Text = Vigil.Localization.Languages.GetLanString("IDS_SET_VALUE_EACH_TIME");

            this.lblFilmStripCacheLimitUnit.Text = Vigil.Localization.Languages.GetLanString("IDS_MEGABYTE_ABBREV");
            this.lblFilmStripCacheLimit.Text = Vigil.Localization.Languages.GetLanString("IDS_FILM_STRIP_CACHE_LIMIT");
            this.lblScrubThreads.Text = Vigil.Localization.Languages.GetLanString("IDS_FILM_STRIP_THREADS") + ":";
            this.chkScrubFilmStrip.Text = Vigil.Localization.Languages.GetLanString("IDS_ENABLE_FILM_STRIP_THUMBNAIL");

            this.chkShowStaleImageMessage.Text = Vigil.Localization.Languages.GetLanString("IDS_SHOW_NEXT_FRAME_TIMESTAMP_OVERLAY");

            this.chkVPOSSinglePlaybackMode.Text = Vigil.Localization.Languages.GetLanString("IDS_SINGLE_PLAYBACK_MODE");

            gbCueToFrame.Text = Vigil.Localization.Languages.GetLanString("IDS_CUE_TO_FRAME");
            chkShowCueToFrame.Text = Vigil.Localization.Languages.GetLanString("IDS_SHOW_CUE_TO_FRAME_CONTROLS");
        }

        /// <summary>
        /// Every handler below follows the same pattern: copy the control state into the matching
        /// setting's Value, then call OnChanging so the hosting form can react to the edit.
        /// </summary>
        private void ChkAllowLiveAndPlaybackStreams_CheckedChanged(object sender, EventArgs e)
        {
            _playbackSettings.LiveAndPlaybackStreamsSimultaneously.Value = chkAllowLiveAndPlaybackStreams.Checked;
            OnChanging(new EventArgs());
        }

		#region Code triggered from To/Away From Site
		private void ChkReducedResolutionPlayback_CheckedChanged(object sender, EventArgs e)
		{
            _playbackSettings.ReducedResolutionEnabled.Value = this.chkReducedResolutionPlayback.Checked;
            OnChanging(new EventArgs());
		}

        private void ChkAutoSense_CheckedChanged(object sender, EventArgs e)
        {
            _playbackSettings.BufferingAutoSense.Value = chkAutoSense.Checked;
            // Keeps the connection count in step with auto-sense: 1 while buffering is enabled, 0
            // when it is disabled.
            _playbackSettings.BufferingConnectionsCount.Value = chkAutoSense.Checked ? 1 : 0;

            OnChanging(new EventArgs());
        }

        /// <summary>
        /// The order matters here. The dependent controls are enabled first, so the click check
        /// below sees the button's new Enabled state.
        /// </summary>
        private void ChkPlaybackDiskCache_CheckedChanged(object sender, EventArgs e)
        {
            this.cmdDiskCacheSetup.Enabled = this.chkPlaybackDiskCache.Checked;
            this.chkDiskCacheAll.Enabled = this.cmdDiskCacheSetup.Enabled;

            _playbackSettings.PlaybackDiskCacheEnabled.Value = this.chkPlaybackDiskCache.Checked;

			// Opens the setup dialog only when the user has just turned caching on. Unchecking the
			// box, or loading a stored value, only updates the setting.
			if (!this.IsCodeTriggeredEvents && this.cmdDiskCacheSetup.Enabled)
			{
				this.cmdDiskCacheSetup.PerformClick();
			}

			OnChanging(new EventArgs());
        }

        private void CmdDiskCacheSetup_Click(Object sender, EventArgs e)
        {
            if (this.IsLoading)
            {
                return;
            }

            // The dialog is seeded with the volatile values of the cache location and limit, and
            // the using block disposes the form once it closes.
            using (frmDiskCacheSettings frmDiskCacheSettings = new frmDiskCacheSettings(_playbackSettings.PlaybackDiskCacheLocation.VolatileValue, _playbackSettings.PlaybackDiskCacheLimit.VolatileValue))
            {
                // Only OK copies the dialog's location and limit back and raises OnChanging.
                // Cancel leaves both settings and the change state untouched.
                if (frmDiskCacheSettings.ShowDialog() == DialogResult.OK)
                {
                    _playbackSettings.PlaybackDiskCacheLocation.Value = frmDiskCacheSettings.CacheLocation;
                    _playbackSettings.PlaybackDiskCacheLimit.Value = frmDiskCacheSettings.CacheLimit;
                    
					OnChanging(new EventArgs());
                }
            }
        }

        private void ChkDiskCacheAll_CheckedChanged(object sender, EventArgs e)
        {
			_playbackSettings.PlaybackDiskCacheAllFramesInBackground.Value = chkDiskCacheAll.Checked;
            OnChanging(new EventArgs());
        }

		private void ChkPlaybackShowCameraInfo_CheckedChanged(object sender, EventArgs e)
		{
			_playbackSettings.PlaybackFullScreenShowCameraInfo.Value = chkPlaybackShowCameraInfo.Checked;
			OnChanging(new EventArgs());
		}

        private void ChkExportAudit_CheckedChanged(object sender, EventArgs e)
        {
            _playbackSettings.ExportAuditEnabled.Value = this.chkExportAudit.Checked;
            OnChanging(new EventArgs());
        }

        #endregion

        /// <summary>
        /// Creates and lays out every control and attaches all change handlers. The main table has
        /// two equal-width columns and ten rows; the wide groups span both columns, and the
        /// synchronized group spans three rows. The Minimum and Maximum values set on the numeric
        /// boxes here bound the values that IntializeSettingsToUI may assign.
        /// </summary>
        private void InitializeComponent()
		{
            this.fraPlayback = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
            this.fraAddFootage = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel11 = new System.Windows.Forms.FlowLayoutPanel();
            this.lblAdd = new System.Windows.Forms.Label();
            this.udAddFootageMinutes = new Vigil.Gui.Ctrl.VigilNumericUpDown();
            this.lblAddFootageMinutes = new System.Windows.Forms.Label();
            this.chkUserSpecifiedAddFootageMinutes = new Vigil.Gui.Controls.VigilCheckBox();
            this.fraOSDOnPlayback = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel8 = new System.Windows.Forms.FlowLayoutPanel();
            this.chkOSDOnPlayback = new System.Windows.Forms.CheckBox();
            this.fraExportAudit = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel13 = new System.Windows.Forms.FlowLayoutPanel();
            this.chkExportAudit = new System.Windows.Forms.CheckBox();
            this.fraCaching = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.lblInstantReplayBuffer = new System.Windows.Forms.Label();
            this.udInstantReplayBuffer = new Vigil.Gui.Ctrl.VigilNumericUpDown();
            this.lblInstantReplayBufferMinutes = new System.Windows.Forms.Label();
            this.flowLayoutPanel5 = new System.Windows.Forms.FlowLayoutPanel();
            this.lblPOSPrePostBuffer = new System.Windows.Forms.Label();
            this.udPOSPrePostBuffer = new Vigil.Gui.Ctrl.VigilNumericUpDown();
            this.lblPOSPrePostBufferMinutes = new System.Windows.Forms.Label();
            this.chkAutoSense = new System.Windows.Forms.CheckBox();
            this.fraSimultaneousStreams = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.chkAllowLiveAndPlaybackStreams = new System.Windows.Forms.CheckBox();
            this.chkEmbedDetailsClipboardImagesPlayback = new System.Windows.Forms.CheckBox();
            this.fraPlaybackFullScreen = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel7 = new System.Windows.Forms.FlowLayoutPanel();
            this.chkPlaybackShowCameraInfo = new System.Windows.Forms.CheckBox();
            this.fraDisplayPOSOnPlayback = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel12 = new System.Windows.Forms.FlowLayoutPanel();
            this.chkDisplayPOSOnPlayback = new System.Windows.Forms.CheckBox();
            this.fraPlaybackDiskCache = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanel6 = new System.Windows.Forms.FlowLayoutPanel();
            this.chkPlaybackDiskCache = new System.Windows.Forms.CheckBox();
            this.cmdDiskCacheSetup = new System.Windows.Forms.Button();
            this.chkDiskCacheAll = new System.Windows.Forms.CheckBox();
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.chkScrubFilmStrip = new System.Windows.Forms.CheckBox();
            this.lblFilmStripCacheLimit = new System.Windows.Forms.Label();
            this.udFilmStripCacheLimit = new Vigil.Gui.Ctrl.VigilNumericUpDown();
            this.lblFilmStripCacheLimitUnit = new System.Windows.Forms.Label();
            this.lblScrubThreads = new System.Windows.Forms.Label();
            this.udScrubThreads = new Vigil.Gui.Ctrl.VigilNumericUpDown();
            this.fraSubStream = new System.Windows.Forms.GroupBox();
            this.tableLayoutRapidStream = new System.Windows.Forms.TableLayoutPanel();
            this.chkRapidSeek = new System.Windows.Forms.CheckBox();
            this.chkReducedResolutionPlayback = new System.Windows.Forms.CheckBox();
            this.lblRapidSeekQuality = new System.Windows.Forms.Label();
            this.cboRapidSeekResolution = new Vigil.Gui.Ctrl.VigilComboBox();
            this.fraPlaybackThumbnails = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel4 = new System.Windows.Forms.FlowLayoutPanel();
            this.chkPlaybackThumbnails = new System.Windows.Forms.CheckBox();
            this.lblPlaybackThumbnails = new System.Windows.Forms.Label();
            this.udPlaybackThumbnails = new Vigil.Gui.Ctrl.VigilNumericUpDown();
            this.fraSynchronized = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel9 = new System.Windows.Forms.FlowLayoutPanel();
            this.chkSynchronized = new System.Windows.Forms.CheckBox();
            this.chkSyncButtonSetTimestamp = new System.Windows.Forms.CheckBox();
            this.chkAllowAlarmFootageSync = new System.Windows.Forms.CheckBox();
            this.chkShowStaleImageMessage = new System.Windows.Forms.CheckBox();
            this.fraPriorityAudioPlayback = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel10 = new System.Windows.Forms.FlowLayoutPanel();
            this.chkPriorityAudioPlayback = new System.Windows.Forms.CheckBox();
            this.gbVPOS = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel14 = new System.Windows.Forms.FlowLayoutPanel();
            this.chkVPOSSinglePlaybackMode = new System.Windows.Forms.CheckBox();
            this.gbCueToFrame = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel15 = new System.Windows.Forms.FlowLayoutPanel();
            this.chkShowCueToFrame = new System.Windows.Forms.CheckBox();
            this.fraPlayback.SuspendLayout();
            this.tableLayoutPanelMain.SuspendLayout();
            this.fraAddFootage.SuspendLayout();
            this.flowLayoutPanel11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udAddFootageMinutes)).BeginInit();
            this.fraOSDOnPlayback.SuspendLayout();
            this.flowLayoutPanel8.SuspendLayout();
            this.fraExportAudit.SuspendLayout();
            this.flowLayoutPanel13.SuspendLayout();
            this.fraCaching.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udInstantReplayBuffer)).BeginInit();
            this.flowLayoutPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udPOSPrePostBuffer)).BeginInit();
            this.fraSimultaneousStreams.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.fraPlaybackFullScreen.SuspendLayout();
            this.flowLayoutPanel7.SuspendLayout();
            this.fraDisplayPOSOnPlayback.SuspendLayout();
            this.flowLayoutPanel12.SuspendLayout();
            this.fraPlaybackDiskCache.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.flowLayoutPanel6.SuspendLayout();
            this.flowLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udFilmStripCacheLimit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udScrubThreads)).BeginInit();
            this.fraSubStream.SuspendLayout();
            this.tableLayoutRapidStream.SuspendLayout();
            this.fraPlaybackThumbnails.SuspendLayout();
            this.flowLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udPlaybackThumbnails)).BeginInit();
            this.fraSynchronized.SuspendLayout();
            this.flowLayoutPanel9.SuspendLayout();
            this.fraPriorityAudioPlayback.SuspendLayout();
            this.flowLayoutPanel10.SuspendLayout();
            this.gbVPOS.SuspendLayout();
            this.flowLayoutPanel14.SuspendLayout();
            this.gbCueToFrame.SuspendLayout();
            this.flowLayoutPanel15.SuspendLayout();
            this.SuspendLayout();
            // 
            // fraPlayback
            // 
            this.fraPlayback.AutoSize = true;
            this.fraPlayback.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fraPlayback.Controls.Add(this.tableLayoutPanelMain);
            this.fraPlayback.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fraPlayback.Location = new System.Drawing.Point(0, 0);
            this.fraPlayback.Name = "fraPlayback";
            this.fraPlayback.Size = new System.Drawing.Size(618, 657);
            this.fraPlayback.TabIndex = 0;
            this.fraPlayback.TabStop = false;
            this.fraPlayback.Text = "_Playback";
            // 
            // tableLayoutPanelMain
            // 
            this.tableLayoutPanelMain.AutoSize = true;
            this.tableLayoutPanelMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelMain.ColumnCount = 2;
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelMain.Controls.Add(this.gbCueToFrame, 0, 8);
            this.tableLayoutPanelMain.Controls.Add(this.fraAddFootage, 0, 9);
            this.tableLayoutPanelMain.Controls.Add(this.fraOSDOnPlayback, 1, 5);
            this.tableLayoutPanelMain.Controls.Add(this.fraExportAudit, 1, 4);
            this.tableLayoutPanelMain.Controls.Add(this.fraCaching, 0, 2);
            this.tableLayoutPanelMain.Controls.Add(this.fraSimultaneousStreams, 0, 0);
            this.tableLayoutPanelMain.Controls.Add(this.fraPlaybackFullScreen, 0, 4);
            this.tableLayoutPanelMain.Controls.Add(this.fraDisplayPOSOnPlayback, 0, 5);
            this.tableLayoutPanelMain.Controls.Add(this.fraPlaybackDiskCache, 0, 3);
            this.tableLayoutPanelMain.Controls.Add(this.fraSubStream, 0, 1);
            this.tableLayoutPanelMain.Controls.Add(this.fraPlaybackThumbnails, 1, 9);
            this.tableLayoutPanelMain.Controls.Add(this.fraSynchronized, 1, 6);
            this.tableLayoutPanelMain.Controls.Add(this.fraPriorityAudioPlayback, 0, 7);
            this.tableLayoutPanelMain.Controls.Add(this.gbVPOS, 0, 6);
            this.tableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelMain.Location = new System.Drawing.Point(3, 17);
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            this.tableLayoutPanelMain.RowCount = 10;
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelMain.Size = new System.Drawing.Size(612, 637);
            this.tableLayoutPanelMain.TabIndex = 0;
            // 
            // fraAddFootage
            // 
            this.fraAddFootage.AutoSize = true;
            this.fraAddFootage.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fraAddFootage.Controls.Add(this.flowLayoutPanel11);
            this.fraAddFootage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fraAddFootage.Location = new System.Drawing.Point(3, 591);
            this.fraAddFootage.Name = "fraAddFootage";
            this.fraAddFootage.Size = new System.Drawing.Size(300, 43);
            this.fraAddFootage.TabIndex = 11;
            this.fraAddFootage.TabStop = false;
            this.fraAddFootage.Text = "_Add Footage Buttons";
            // 
            // flowLayoutPanel11
            // 
            this.flowLayoutPanel11.AutoSize = true;
            this.flowLayoutPanel11.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel11.Controls.Add(this.lblAdd);
            this.flowLayoutPanel11.Controls.Add(this.udAddFootageMinutes);
            this.flowLayoutPanel11.Controls.Add(this.lblAddFootageMinutes);
            this.flowLayoutPanel11.Controls.Add(this.chkUserSpecifiedAddFootageMinutes);
            this.flowLayoutPanel11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel11.Location = new System.Drawing.Point(3, 17);
            this.flowLayoutPanel11.Name = "flowLayoutPanel11";
            this.flowLayoutPanel11.Size = new System.Drawing.Size(294, 23);
            this.flowLayoutPanel11.TabIndex = 0;
            this.flowLayoutPanel11.WrapContents = false;
            // 
            // lblAdd
            // 
            this.lblAdd.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblAdd.AutoSize = true;
            this.lblAdd.Location = new System.Drawing.Point(3, 5);
            this.lblAdd.Margin = new System.Windows.Forms.Padding(3);
            this.lblAdd.Name = "lblAdd";
            this.lblAdd.Size = new System.Drawing.Size(32, 13);
            this.lblAdd.TabIndex = 0;
            this.lblAdd.Text = "_Add";
            // 
            // udAddFootageMinutes
            // 
            this.udAddFootageMinutes.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.udAddFootageMinutes.Location = new System.Drawing.Point(38, 1);
            this.udAddFootageMinutes.Margin = new System.Windows.Forms.Padding(0);
            this.udAddFootageMinutes.Maximum = new decimal(new int[] {
            120,
            0,
            0,
            0});
            this.udAddFootageMinutes.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.udAddFootageMinutes.Name = "udAddFootageMinutes";
            this.udAddFootageMinutes.Size = new System.Drawing.Size(45, 21);
            this.udAddFootageMinutes.TabIndex = 1;
            this.udAddFootageMinutes.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.udAddFootageMinutes.ValueChanged += new System.EventHandler(this.UdAddFootageMinutes_ValueChanged);
            this.udAddFootageMinutes.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Ud_KeyDown);
            // 
            // lblAddFootageMinutes
            // 
            this.lblAddFootageMinutes.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblAddFootageMinutes.AutoSize = true;
            this.lblAddFootageMinutes.Location = new System.Drawing.Point(86, 5);
            this.lblAddFootageMinutes.Margin = new System.Windows.Forms.Padding(3);
            this.lblAddFootageMinutes.Name = "lblAddFootageMinutes";
            this.lblAddFootageMinutes.Size = new System.Drawing.Size(50, 13);
            this.lblAddFootageMinutes.TabIndex = 2;
            this.lblAddFootageMinutes.Text = "_Minutes";
            // 
            // chkUserSpecifiedAddFootageMinutes
            // 
            this.chkUserSpecifiedAddFootageMinutes.AutoSize = true;
            this.chkUserSpecifiedAddFootageMinutes.Location = new System.Drawing.Point(149, 3);
            this.chkUserSpecifiedAddFootageMinutes.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.chkUserSpecifiedAddFootageMinutes.Name = "chkUserSpecifiedAddFootageMinutes";
            this.chkUserSpecifiedAddFootageMinutes.Size = new System.Drawing.Size(128, 17);
            this.chkUserSpecifiedAddFootageMinutes.TabIndex = 3;
            this.chkUserSpecifiedAddFootageMinutes.Text = "_Set Value Each Time";
            this.chkUserSpecifiedAddFootageMinutes.UseVisualStyleBackColor = true;
            this.chkUserSpecifiedAddFootageMinutes.CheckedChanged += new System.EventHandler(this.ChkUserSpecifiedAddFootageMinutes_CheckedChanged);
            // 
            // fraOSDOnPlayback
            // 
            this.fraOSDOnPlayback.AutoSize = true;
            this.fraOSDOnPlayback.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fraOSDOnPlayback.Controls.Add(this.flowLayoutPanel8);
            this.fraOSDOnPlayback.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fraOSDOnPlayback.Location = new System.Drawing.Point(309, 394);
            this.fraOSDOnPlayback.Name = "fraOSDOnPlayback";
            this.fraOSDOnPlayback.Size = new System.Drawing.Size(300, 43);
            this.fraOSDOnPlayback.TabIndex = 7;
            this.fraOSDOnPlayback.TabStop = false;
            this.fraOSDOnPlayback.Text = "_OSD On Playback";
            // 
            // flowLayoutPanel8
            // 
            this.flowLayoutPanel8.AutoSize = true;
            this.flowLayoutPanel8.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel8.Controls.Add(this.chkOSDOnPlayback);
            this.flowLayoutPanel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel8.Location = new System.Drawing.Point(3, 17);
            this.flowLayoutPanel8.Name = "flowLayoutPanel8";
            this.flowLayoutPanel8.Size = new System.Drawing.Size(294, 23);
            this.flowLayoutPanel8.TabIndex = 0;
            this.flowLayoutPanel8.WrapContents = false;
            // 
            // chkOSDOnPlayback
            // 
            this.chkOSDOnPlayback.AutoSize = true;
            this.chkOSDOnPlayback.Location = new System.Drawing.Point(3, 3);
            this.chkOSDOnPlayback.Name = "chkOSDOnPlayback";
            this.chkOSDOnPlayback.Size = new System.Drawing.Size(215, 17);
            this.chkOSDOnPlayback.TabIndex = 0;
            this.chkOSDOnPlayback.Text = "_Enable On-Screen Display on Playback";
            this.chkOSDOnPlayback.CheckedChanged += new System.EventHandler(this.ChkOSDOnPlayback_CheckedChanged);
            // 
            // fraExportAudit
            // 
            this.fraExportAudit.AutoSize = true;
            this.fraExportAudit.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fraExportAudit.Controls.Add(this.flowLayoutPanel13);
            this.fraExportAudit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fraExportAudit.Location = new System.Drawing.Point(309, 345);
            this.fraExportAudit.Name = "fraExportAudit";
            this.fraExportAudit.Size = new System.Drawing.Size(300, 43);
            this.fraExportAudit.TabIndex = 5;
            this.fraExportAudit.TabStop = false;
            this.fraExportAudit.Text = "_Export Auditing";
            // 
            // flowLayoutPanel13
            // 
            this.flowLayoutPanel13.AutoSize = true;
            this.flowLayoutPanel13.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel13.Controls.Add(this.chkExportAudit);
            this.flowLayoutPanel13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel13.Location = new System.Drawing.Point(3, 17);
            this.flowLayoutPanel13.Name = "flowLayoutPanel13";
            this.flowLayoutPanel13.Size = new System.Drawing.Size(294, 23);
            this.flowLayoutPanel13.TabIndex = 0;
            this.flowLayoutPanel13.WrapContents = false;
            // 
            // chkExportAudit
            // 
            this.chkExportAudit.AutoSize = true;
            this.chkExportAudit.Location = new System.Drawing.Point(3, 3);
            this.chkExportAudit.Name = "chkExportAudit";
            this.chkExportAudit.Size = new System.Drawing.Size(97, 17);
            this.chkExportAudit.TabIndex = 0;
            this.chkExportAudit.Text = "_Audit Exports";
            this.chkExportAudit.CheckedChanged += new System.EventHandler(this.ChkExportAudit_CheckedChanged);
            // 
            // fraCaching
            // 
            this.fraCaching.AutoSize = true;
            this.fraCaching.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelMain.SetColumnSpan(this.fraCaching, 2);
            this.fraCaching.Controls.Add(this.tableLayoutPanel1);
            this.fraCaching.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fraCaching.Location = new System.Drawing.Point(3, 174);
            this.fraCaching.Name = "fraCaching";
            this.fraCaching.Size = new System.Drawing.Size(606, 70);
            this.fraCaching.TabIndex = 2;
            this.fraCaching.TabStop = false;
            this.fraCaching.Text = "_Default Playback Cache Settings";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel5, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.chkAutoSense, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 17);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(600, 50);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel1.Controls.Add(this.lblInstantReplayBuffer);
            this.flowLayoutPanel1.Controls.Add(this.udInstantReplayBuffer);
            this.flowLayoutPanel1.Controls.Add(this.lblInstantReplayBufferMinutes);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(303, 26);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(294, 21);
            this.flowLayoutPanel1.TabIndex = 2;
            this.flowLayoutPanel1.WrapContents = false;
            // 
            // lblInstantReplayBuffer
            // 
            this.lblInstantReplayBuffer.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblInstantReplayBuffer.AutoSize = true;
            this.lblInstantReplayBuffer.Location = new System.Drawing.Point(3, 4);
            this.lblInstantReplayBuffer.Margin = new System.Windows.Forms.Padding(3);
            this.lblInstantReplayBuffer.Name = "lblInstantReplayBuffer";
            this.lblInstantReplayBuffer.Size = new System.Drawing.Size(136, 13);
            this.lblInstantReplayBuffer.TabIndex = 0;
            this.lblInstantReplayBuffer.Text = "_Instant Replay Pre Buffer";
            // 
            // udInstantReplayBuffer
            // 
            this.udInstantReplayBuffer.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.udInstantReplayBuffer.BackColor = System.Drawing.SystemColors.Window;
            this.udInstantReplayBuffer.Cursor = System.Windows.Forms.Cursors.Default;
            this.udInstantReplayBuffer.ForeColor = System.Drawing.SystemColors.WindowText;
            this.udInstantReplayBuffer.Location = new System.Drawing.Point(142, 0);
            this.udInstantReplayBuffer.Margin = new System.Windows.Forms.Padding(0);
            this.udInstantReplayBuffer.Maximum = new decimal(new int[] {
            180,
            0,
            0,
            0});
            this.udInstantReplayBuffer.Name = "udInstantReplayBuffer";
            this.udInstantReplayBuffer.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.udInstantReplayBuffer.Size = new System.Drawing.Size(45, 21);
            this.udInstantReplayBuffer.TabIndex = 1;
            this.udInstantReplayBuffer.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.udInstantReplayBuffer.ValueChanged += new System.EventHandler(this.UdInstantReplayBuffer_ValueChanged);
            this.udInstantReplayBuffer.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Ud_KeyDown);
            // 
            // lblInstantReplayBufferMinutes
            // 
            this.lblInstantReplayBufferMinutes.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblInstantReplayBufferMinutes.AutoSize = true;
            this.lblInstantReplayBufferMinutes.Location = new System.Drawing.Point(190, 4);
            this.lblInstantReplayBufferMinutes.Margin = new System.Windows.Forms.Padding(3);
            this.lblInstantReplayBufferMinutes.Name = "lblInstantReplayBufferMinutes";
            this.lblInstantReplayBufferMinutes.Size = new System.Drawing.Size(50, 13);
            this.lblInstantReplayBufferMinutes.TabIndex = 2;
            this.lblInstantReplayBufferMinutes.Text = "_Minutes";
            // 
            // flowLayoutPanel5
            // 
            this.flowLayoutPanel5.AutoSize = true;
            this.flowLayoutPanel5.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel5.Controls.Add(this.lblPOSPrePostBuffer);
            this.flowLayoutPanel5.Controls.Add(this.udPOSPrePostBuffer);
            this.flowLayoutPanel5.Controls.Add(this.lblPOSPrePostBufferMinutes);
            this.flowLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel5.Location = new System.Drawing.Point(3, 26);
            this.flowLayoutPanel5.Name = "flowLayoutPanel5";
            this.flowLayoutPanel5.Size = new System.Drawing.Size(294, 21);
            this.flowLayoutPanel5.TabIndex = 1;
            this.flowLayoutPanel5.WrapContents = false;
            // 
            // lblPOSPrePostBuffer
            // 
            this.lblPOSPrePostBuffer.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblPOSPrePostBuffer.AutoSize = true;
            this.lblPOSPrePostBuffer.Location = new System.Drawing.Point(3, 4);
            this.lblPOSPrePostBuffer.Margin = new System.Windows.Forms.Padding(3);
            this.lblPOSPrePostBuffer.Name = "lblPOSPrePostBuffer";
            this.lblPOSPrePostBuffer.Size = new System.Drawing.Size(180, 13);
            this.lblPOSPrePostBuffer.TabIndex = 0;
            this.lblPOSPrePostBuffer.Text = "_POS/ATM Playback Pre/Post Buffer";
            // 
            // udPOSPrePostBuffer
            // 
            this.udPOSPrePostBuffer.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.udPOSPrePostBuffer.BackColor = System.Drawing.SystemColors.Window;
            this.udPOSPrePostBuffer.Cursor = System.Windows.Forms.Cursors.Default;
            this.udPOSPrePostBuffer.ForeColor = System.Drawing.SystemColors.WindowText;
            this.udPOSPrePostBuffer.Location = new System.Drawing.Point(186, 0);
            this.udPOSPrePostBuffer.Margin = new System.Windows.Forms.Padding(0);
            this.udPOSPrePostBuffer.Maximum = new decimal(new int[] {
            180,
            0,
            0,
            0});
            this.udPOSPrePostBuffer.Name = "udPOSPrePostBuffer";
            this.udPOSPrePostBuffer.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.udPOSPrePostBuffer.Size = new System.Drawing.Size(45, 21);
            this.udPOSPrePostBuffer.TabIndex = 1;
            this.udPOSPrePostBuffer.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.udPOSPrePostBuffer.ValueChanged += new System.EventHandler(this.UdPOSPrePostBuffer_ValueChanged);
            this.udPOSPrePostBuffer.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Ud_KeyDown);
            // 
            // lblPOSPrePostBufferMinutes
            // 
            this.lblPOSPrePostBufferMinutes.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblPOSPrePostBufferMinutes.AutoSize = true;
            this.lblPOSPrePostBufferMinutes.Location = new System.Drawing.Point(234, 4);
            this.lblPOSPrePostBufferMinutes.Margin = new System.Windows.Forms.Padding(3);
            this.lblPOSPrePostBufferMinutes.Name = "lblPOSPrePostBufferMinutes";
            this.lblPOSPrePostBufferMinutes.Size = new System.Drawing.Size(50, 13);
            this.lblPOSPrePostBufferMinutes.TabIndex = 2;
            this.lblPOSPrePostBufferMinutes.Text = "_Minutes";
            // 
            // chkAutoSense
            // 
            this.chkAutoSense.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.chkAutoSense, 2);
            this.chkAutoSense.Location = new System.Drawing.Point(3, 3);
            this.chkAutoSense.Name = "chkAutoSense";
            this.chkAutoSense.Size = new System.Drawing.Size(111, 17);
            this.chkAutoSense.TabIndex = 0;
            this.chkAutoSense.Text = "_Enable Buffering";
            this.chkAutoSense.CheckedChanged += new System.EventHandler(this.ChkAutoSense_CheckedChanged);
            // 
            // fraSimultaneousStreams
            // 
            this.fraSimultaneousStreams.AutoSize = true;
            this.fraSimultaneousStreams.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelMain.SetColumnSpan(this.fraSimultaneousStreams, 2);
            this.fraSimultaneousStreams.Controls.Add(this.flowLayoutPanel2);
            this.fraSimultaneousStreams.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fraSimultaneousStreams.Location = new System.Drawing.Point(3, 3);
            this.fraSimultaneousStreams.Name = "fraSimultaneousStreams";
            this.fraSimultaneousStreams.Size = new System.Drawing.Size(606, 66);
            this.fraSimultaneousStreams.TabIndex = 0;
            this.fraSimultaneousStreams.TabStop = false;
            this.fraSimultaneousStreams.Text = "_Playback/Live Video Streams";
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.AutoSize = true;
            this.flowLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel2.Controls.Add(this.chkAllowLiveAndPlaybackStreams);
            this.flowLayoutPanel2.Controls.Add(this.chkEmbedDetailsClipboardImagesPlayback);
            this.flowLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel2.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel2.Location = new System.Drawing.Point(3, 17);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(600, 46);
            this.flowLayoutPanel2.TabIndex = 0;
            this.flowLayoutPanel2.WrapContents = false;
            // 
            // chkAllowLiveAndPlaybackStreams
            // 
            this.chkAllowLiveAndPlaybackStreams.AutoSize = true;
            this.chkAllowLiveAndPlaybackStreams.Location = new System.Drawing.Point(3, 3);
            this.chkAllowLiveAndPlaybackStreams.Name = "chkAllowLiveAndPlaybackStreams";
            this.chkAllowLiveAndPlaybackStreams.Size = new System.Drawing.Size(344, 17);
            this.chkAllowLiveAndPlaybackStreams.TabIndex = 0;
            this.chkAllowLiveAndPlaybackStreams.Text = "_Allow Client To Stream Live And Playback Streams Simultaneously";
            this.chkAllowLiveAndPlaybackStreams.CheckedChanged += new System.EventHandler(this.ChkAllowLiveAndPlaybackStreams_CheckedChanged);
            // 
            // chkEmbedDetailsClipboardImagesPlayback
            // 
            this.chkEmbedDetailsClipboardImagesPlayback.AutoSize = true;
            this.chkEmbedDetailsClipboardImagesPlayback.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.chkEmbedDetailsClipboardImagesPlayback.Location = new System.Drawing.Point(3, 26);
            this.chkEmbedDetailsClipboardImagesPlayback.Name = "chkEmbedDetailsClipboardImagesPlayback";
            this.chkEmbedDetailsClipboardImagesPlayback.Size = new System.Drawing.Size(222, 17);
            this.chkEmbedDetailsClipboardImagesPlayback.TabIndex = 1;
            this.chkEmbedDetailsClipboardImagesPlayback.Text = "_Show Camera Details on Copied Images";
            this.chkEmbedDetailsClipboardImagesPlayback.CheckedChanged += new System.EventHandler(this.ChkEmbedDetailsClipboardImagesPlayback_CheckedChanged);
            // 
            // fraPlaybackFullScreen
            // 
            this.fraPlaybackFullScreen.AutoSize = true;
            this.fraPlaybackFullScreen.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fraPlaybackFullScreen.Controls.Add(this.flowLayoutPanel7);
            this.fraPlaybackFullScreen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fraPlaybackFullScreen.Location = new System.Drawing.Point(3, 345);
            this.fraPlaybackFullScreen.Name = "fraPlaybackFullScreen";
            this.fraPlaybackFullScreen.Size = new System.Drawing.Size(300, 43);
            this.fraPlaybackFullScreen.TabIndex = 4;
            this.fraPlaybackFullScreen.TabStop = false;
            this.fraPlaybackFullScreen.Text = "_Full Screen";
            // 
            // flowLayoutPanel7
            // 
            this.flowLayoutPanel7.AutoSize = true;
            this.flowLayoutPanel7.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel7.Controls.Add(this.chkPlaybackShowCameraInfo);
            this.flowLayoutPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel7.Location = new System.Drawing.Point(3, 17);
            this.flowLayoutPanel7.Name = "flowLayoutPanel7";
            this.flowLayoutPanel7.Size = new System.Drawing.Size(294, 23);
            this.flowLayoutPanel7.TabIndex = 0;
            this.flowLayoutPanel7.WrapContents = false;
            // 
            // chkPlaybackShowCameraInfo
            // 
            this.chkPlaybackShowCameraInfo.AutoSize = true;
            this.chkPlaybackShowCameraInfo.Location = new System.Drawing.Point(3, 3);
            this.chkPlaybackShowCameraInfo.Name = "chkPlaybackShowCameraInfo";
            this.chkPlaybackShowCameraInfo.Size = new System.Drawing.Size(170, 17);
            this.chkPlaybackShowCameraInfo.TabIndex = 0;
            this.chkPlaybackShowCameraInfo.Text = "_Show Site and Camera Name";
            this.chkPlaybackShowCameraInfo.CheckedChanged += new System.EventHandler(this.ChkPlaybackShowCameraInfo_CheckedChanged);
            // 
            // fraDisplayPOSOnPlayback
            // 
            this.fraDisplayPOSOnPlayback.AutoSize = true;
            this.fraDisplayPOSOnPlayback.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fraDisplayPOSOnPlayback.Controls.Add(this.flowLayoutPanel12);
            this.fraDisplayPOSOnPlayback.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fraDisplayPOSOnPlayback.Location = new System.Drawing.Point(3, 394);
            this.fraDisplayPOSOnPlayback.Name = "fraDisplayPOSOnPlayback";
            this.fraDisplayPOSOnPlayback.Size = new System.Drawing.Size(300, 43);
            this.fraDisplayPOSOnPlayback.TabIndex = 6;
            this.fraDisplayPOSOnPlayback.TabStop = false;
            this.fraDisplayPOSOnPlayback.Text = "_POS/ATM on Playback";
            // 
            // flowLayoutPanel12
            // 
            this.flowLayoutPanel12.AutoSize = true;
            this.flowLayoutPanel12.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel12.Controls.Add(this.chkDisplayPOSOnPlayback);
            this.flowLayoutPanel12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel12.Location = new System.Drawing.Point(3, 17);
            this.flowLayoutPanel12.Name = "flowLayoutPanel12";
            this.flowLayoutPanel12.Size = new System.Drawing.Size(294, 23);
            this.flowLayoutPanel12.TabIndex = 0;
            this.flowLayoutPanel12.WrapContents = false;
            // 
            // chkDisplayPOSOnPlayback
            // 
            this.chkDisplayPOSOnPlayback.AutoSize = true;
            this.chkDisplayPOSOnPlayback.Location = new System.Drawing.Point(3, 3);
            this.chkDisplayPOSOnPlayback.Name = "chkDisplayPOSOnPlayback";
            this.chkDisplayPOSOnPlayback.Size = new System.Drawing.Size(250, 17);
            this.chkDisplayPOSOnPlayback.TabIndex = 0;
            this.chkDisplayPOSOnPlayback.Text = "_Auto Display POS/ATM data form on playback";
            this.chkDisplayPOSOnPlayback.CheckedChanged += new System.EventHandler(this.ChkDisplayPOSOnPlayback_CheckedChanged);
            // 
            // fraPlaybackDiskCache
            // 
            this.fraPlaybackDiskCache.AutoSize = true;
            this.fraPlaybackDiskCache.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelMain.SetColumnSpan(this.fraPlaybackDiskCache, 2);
            this.fraPlaybackDiskCache.Controls.Add(this.tableLayoutPanel2);
            this.fraPlaybackDiskCache.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fraPlaybackDiskCache.Location = new System.Drawing.Point(3, 250);
            this.fraPlaybackDiskCache.Name = "fraPlaybackDiskCache";
            this.fraPlaybackDiskCache.Size = new System.Drawing.Size(606, 89);
            this.fraPlaybackDiskCache.TabIndex = 3;
            this.fraPlaybackDiskCache.TabStop = false;
            this.fraPlaybackDiskCache.Text = "_Playback Disk Caching";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.Controls.Add(this.flowLayoutPanel6, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.flowLayoutPanel3, 0, 1);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 17);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.Size = new System.Drawing.Size(600, 69);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // flowLayoutPanel6
            // 
            this.flowLayoutPanel6.AutoSize = true;
            this.flowLayoutPanel6.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel6.Controls.Add(this.chkPlaybackDiskCache);
            this.flowLayoutPanel6.Controls.Add(this.cmdDiskCacheSetup);
            this.flowLayoutPanel6.Controls.Add(this.chkDiskCacheAll);
            this.flowLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel6.Location = new System.Drawing.Point(3, 3);
            this.flowLayoutPanel6.Name = "flowLayoutPanel6";
            this.flowLayoutPanel6.Size = new System.Drawing.Size(594, 30);
            this.flowLayoutPanel6.TabIndex = 0;
            this.flowLayoutPanel6.WrapContents = false;
            // 
            // chkPlaybackDiskCache
            // 
            this.chkPlaybackDiskCache.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkPlaybackDiskCache.AutoSize = true;
            this.chkPlaybackDiskCache.Location = new System.Drawing.Point(3, 6);
            this.chkPlaybackDiskCache.Name = "chkPlaybackDiskCache";
            this.chkPlaybackDiskCache.Size = new System.Drawing.Size(172, 17);
            this.chkPlaybackDiskCache.TabIndex = 0;
            this.chkPlaybackDiskCache.Text = "_Enable Playback Disk Caching";
            this.chkPlaybackDiskCache.CheckedChanged += new System.EventHandler(this.ChkPlaybackDiskCache_CheckedChanged);
            // 
            // cmdDiskCacheSetup
            // 
            this.cmdDiskCacheSetup.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cmdDiskCacheSetup.AutoSize = true;
            this.cmdDiskCacheSetup.BackColor = System.Drawing.SystemColors.Control;
            this.cmdDiskCacheSetup.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdDiskCacheSetup.Enabled = false;
            this.cmdDiskCacheSetup.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmdDiskCacheSetup.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdDiskCacheSetup.Location = new System.Drawing.Point(181, 3);
            this.cmdDiskCacheSetup.Name = "cmdDiskCacheSetup";
            this.cmdDiskCacheSetup.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdDiskCacheSetup.Size = new System.Drawing.Size(84, 24);
            this.cmdDiskCacheSetup.TabIndex = 1;
            this.cmdDiskCacheSetup.Text = "_Settings...";
            this.cmdDiskCacheSetup.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.cmdDiskCacheSetup.UseVisualStyleBackColor = false;
            this.cmdDiskCacheSetup.Click += new System.EventHandler(this.CmdDiskCacheSetup_Click);
            // 
            // chkDiskCacheAll
            // 
            this.chkDiskCacheAll.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkDiskCacheAll.AutoSize = true;
            this.chkDiskCacheAll.Location = new System.Drawing.Point(271, 6);
            this.chkDiskCacheAll.Name = "chkDiskCacheAll";
            this.chkDiskCacheAll.Size = new System.Drawing.Size(181, 17);
            this.chkDiskCacheAll.TabIndex = 2;
            this.chkDiskCacheAll.Text = "_Cache all frames in background";
            this.chkDiskCacheAll.CheckedChanged += new System.EventHandler(this.ChkDiskCacheAll_CheckedChanged);
            // 
            // flowLayoutPanel3
            // 
            this.flowLayoutPanel3.AutoSize = true;
            this.flowLayoutPanel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel3.Controls.Add(this.chkScrubFilmStrip);
            this.flowLayoutPanel3.Controls.Add(this.lblFilmStripCacheLimit);
            this.flowLayoutPanel3.Controls.Add(this.udFilmStripCacheLimit);
            this.flowLayoutPanel3.Controls.Add(this.lblFilmStripCacheLimitUnit);
            this.flowLayoutPanel3.Controls.Add(this.lblScrubThreads);
            this.flowLayoutPanel3.Controls.Add(this.udScrubThreads);
            this.flowLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel3.Location = new System.Drawing.Point(3, 39);
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            this.flowLayoutPanel3.Size = new System.Drawing.Size(594, 27);
            this.flowLayoutPanel3.TabIndex = 1;
            // 
            // chkScrubFilmStrip
            // 
            this.chkScrubFilmStrip.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkScrubFilmStrip.AutoSize = true;
            this.chkScrubFilmStrip.Location = new System.Drawing.Point(3, 5);
            this.chkScrubFilmStrip.Name = "chkScrubFilmStrip";
            this.chkScrubFilmStrip.Size = new System.Drawing.Size(161, 17);
            this.chkScrubFilmStrip.TabIndex = 0;
            this.chkScrubFilmStrip.Text = "_Enable Film Strip Thumbnail";
            this.chkScrubFilmStrip.UseVisualStyleBackColor = true;
            this.chkScrubFilmStrip.CheckedChanged += new System.EventHandler(this.ChkScrubFilmStrip_CheckedChanged);
            // 
            // lblFilmStripCacheLimit
            // 
            this.lblFilmStripCacheLimit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblFilmStripCacheLimit.AutoSize = true;
            this.lblFilmStripCacheLimit.Enabled = false;
            this.lblFilmStripCacheLimit.Location = new System.Drawing.Point(170, 7);
            this.lblFilmStripCacheLimit.Name = "lblFilmStripCacheLimit";
            this.lblFilmStripCacheLimit.Size = new System.Drawing.Size(117, 13);
            this.lblFilmStripCacheLimit.TabIndex = 1;
            this.lblFilmStripCacheLimit.Text = "_Film Strip Cache Limit:";
            this.lblFilmStripCacheLimit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // udFilmStripCacheLimit
            // 
            this.udFilmStripCacheLimit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.udFilmStripCacheLimit.Enabled = false;
            this.udFilmStripCacheLimit.Location = new System.Drawing.Point(293, 3);
            this.udFilmStripCacheLimit.Maximum = new decimal(new int[] {
            1024,
            0,
            0,
            0});
            this.udFilmStripCacheLimit.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.udFilmStripCacheLimit.Name = "udFilmStripCacheLimit";
            this.udFilmStripCacheLimit.Size = new System.Drawing.Size(61, 21);
            this.udFilmStripCacheLimit.TabIndex = 2;
            this.udFilmStripCacheLimit.Value = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.udFilmStripCacheLimit.ValueChanged += new System.EventHandler(this.UdFilmStrpCacheLimit_ValueChanged);
            this.udFilmStripCacheLimit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Ud_KeyDown);
            // 
            // lblFilmStripCacheLimitUnit
            // 
            this.lblFilmStripCacheLimitUnit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblFilmStripCacheLimitUnit.AutoSize = true;
            this.lblFilmStripCacheLimitUnit.Enabled = false;
            this.lblFilmStripCacheLimitUnit.Location = new System.Drawing.Point(360, 7);
            this.lblFilmStripCacheLimitUnit.Name = "lblFilmStripCacheLimitUnit";
            this.lblFilmStripCacheLimitUnit.Size = new System.Drawing.Size(27, 13);
            this.lblFilmStripCacheLimitUnit.TabIndex = 3;
            this.lblFilmStripCacheLimitUnit.Text = "_MB";
            this.lblFilmStripCacheLimitUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblScrubThreads
            // 
            this.lblScrubThreads.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblScrubThreads.AutoSize = true;
            this.lblScrubThreads.Enabled = false;
            this.lblScrubThreads.Location = new System.Drawing.Point(393, 7);
            this.lblScrubThreads.Name = "lblScrubThreads";
            this.lblScrubThreads.Size = new System.Drawing.Size(98, 13);
            this.lblScrubThreads.TabIndex = 4;
            this.lblScrubThreads.Text = "_Film Strip Threads";
            this.lblScrubThreads.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // udScrubThreads
            // 
            this.udScrubThreads.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.udScrubThreads.Enabled = false;
            this.udScrubThreads.Location = new System.Drawing.Point(497, 3);
            this.udScrubThreads.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.udScrubThreads.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.udScrubThreads.Name = "udScrubThreads";
            this.udScrubThreads.Size = new System.Drawing.Size(45, 21);
            this.udScrubThreads.TabIndex = 5;
            this.udScrubThreads.Value = new decimal(new int[] {
            6,
            0,
            0,
            0});
            this.udScrubThreads.ValueChanged += new System.EventHandler(this.UdScrubThreads_ValueChanged);
            this.udScrubThreads.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Ud_KeyDown);
            // 
            // fraSubStream
            // 
            this.fraSubStream.AutoSize = true;
            this.fraSubStream.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelMain.SetColumnSpan(this.fraSubStream, 2);
            this.fraSubStream.Controls.Add(this.tableLayoutRapidStream);
            this.fraSubStream.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fraSubStream.Location = new System.Drawing.Point(3, 75);
            this.fraSubStream.Name = "fraSubStream";
            this.fraSubStream.Size = new System.Drawing.Size(606, 93);
            this.fraSubStream.TabIndex = 1;
            this.fraSubStream.TabStop = false;
            this.fraSubStream.Text = "_Default Playback Resolutions";
            // 
            // tableLayoutRapidStream
            // 
            this.tableLayoutRapidStream.AutoSize = true;
            this.tableLayoutRapidStream.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutRapidStream.ColumnCount = 2;
            this.tableLayoutRapidStream.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutRapidStream.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutRapidStream.Controls.Add(this.chkRapidSeek, 0, 1);
            this.tableLayoutRapidStream.Controls.Add(this.chkReducedResolutionPlayback, 0, 0);
            this.tableLayoutRapidStream.Controls.Add(this.lblRapidSeekQuality, 0, 2);
            this.tableLayoutRapidStream.Controls.Add(this.cboRapidSeekResolution, 1, 2);
            this.tableLayoutRapidStream.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutRapidStream.Location = new System.Drawing.Point(3, 17);
            this.tableLayoutRapidStream.Name = "tableLayoutRapidStream";
            this.tableLayoutRapidStream.RowCount = 3;
            this.tableLayoutRapidStream.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutRapidStream.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutRapidStream.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutRapidStream.Size = new System.Drawing.Size(600, 73);
            this.tableLayoutRapidStream.TabIndex = 0;
            // 
            // chkRapidSeek
            // 
            this.chkRapidSeek.AutoSize = true;
            this.tableLayoutRapidStream.SetColumnSpan(this.chkRapidSeek, 2);
            this.chkRapidSeek.Location = new System.Drawing.Point(3, 26);
            this.chkRapidSeek.Name = "chkRapidSeek";
            this.chkRapidSeek.Size = new System.Drawing.Size(183, 17);
            this.chkRapidSeek.TabIndex = 1;
            this.chkRapidSeek.Text = "_Use RapidStream when Seeking";
            this.chkRapidSeek.UseVisualStyleBackColor = true;
            this.chkRapidSeek.CheckedChanged += new System.EventHandler(this.ChkRapidSeek_CheckedChanged);
            // 
            // chkReducedResolutionPlayback
            // 
            this.chkReducedResolutionPlayback.AutoSize = true;
            this.tableLayoutRapidStream.SetColumnSpan(this.chkReducedResolutionPlayback, 2);
            this.chkReducedResolutionPlayback.Location = new System.Drawing.Point(3, 3);
            this.chkReducedResolutionPlayback.Name = "chkReducedResolutionPlayback";
            this.chkReducedResolutionPlayback.Size = new System.Drawing.Size(250, 17);
            this.chkReducedResolutionPlayback.TabIndex = 0;
            this.chkReducedResolutionPlayback.Text = "_Use Reduced Resolution If Supported by DVR";
            this.chkReducedResolutionPlayback.CheckedChanged += new System.EventHandler(this.ChkReducedResolutionPlayback_CheckedChanged);
            // 
            // lblRapidSeekQuality
            // 
            this.lblRapidSeekQuality.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblRapidSeekQuality.AutoSize = true;
            this.lblRapidSeekQuality.Enabled = false;
            this.lblRapidSeekQuality.Location = new System.Drawing.Point(3, 53);
            this.lblRapidSeekQuality.Name = "lblRapidSeekQuality";
            this.lblRapidSeekQuality.Size = new System.Drawing.Size(129, 13);
            this.lblRapidSeekQuality.TabIndex = 2;
            this.lblRapidSeekQuality.Text = "_RapidSeek Video Quality";
            // 
            // cboRapidSeekResolution
            // 
            this.cboRapidSeekResolution.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cboRapidSeekResolution.BackColor = System.Drawing.SystemColors.Window;
            this.cboRapidSeekResolution.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRapidSeekResolution.Enabled = false;
            this.cboRapidSeekResolution.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cboRapidSeekResolution.FormattingEnabled = true;
            this.cboRapidSeekResolution.Location = new System.Drawing.Point(138, 49);
            this.cboRapidSeekResolution.Name = "cboRapidSeekResolution";
            this.cboRapidSeekResolution.Size = new System.Drawing.Size(87, 21);
            this.cboRapidSeekResolution.TabIndex = 3;
            this.cboRapidSeekResolution.SelectedIndexChanged += new System.EventHandler(this.CboRapidSeekResolution_SelectedIndexChanged);
            // 
            // fraPlaybackThumbnails
            // 
            this.fraPlaybackThumbnails.AutoSize = true;
            this.fraPlaybackThumbnails.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fraPlaybackThumbnails.Controls.Add(this.flowLayoutPanel4);
            this.fraPlaybackThumbnails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fraPlaybackThumbnails.Location = new System.Drawing.Point(309, 591);
            this.fraPlaybackThumbnails.Name = "fraPlaybackThumbnails";
            this.fraPlaybackThumbnails.Size = new System.Drawing.Size(300, 43);
            this.fraPlaybackThumbnails.TabIndex = 12;
            this.fraPlaybackThumbnails.TabStop = false;
            this.fraPlaybackThumbnails.Text = "_Playback Thumbnails";
            // 
            // flowLayoutPanel4
            // 
            this.flowLayoutPanel4.AutoSize = true;
            this.flowLayoutPanel4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel4.Controls.Add(this.chkPlaybackThumbnails);
            this.flowLayoutPanel4.Controls.Add(this.lblPlaybackThumbnails);
            this.flowLayoutPanel4.Controls.Add(this.udPlaybackThumbnails);
            this.flowLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel4.Location = new System.Drawing.Point(3, 17);
            this.flowLayoutPanel4.Name = "flowLayoutPanel4";
            this.flowLayoutPanel4.Size = new System.Drawing.Size(294, 23);
            this.flowLayoutPanel4.TabIndex = 0;
            this.flowLayoutPanel4.WrapContents = false;
            // 
            // chkPlaybackThumbnails
            // 
            this.chkPlaybackThumbnails.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkPlaybackThumbnails.AutoSize = true;
            this.chkPlaybackThumbnails.Location = new System.Drawing.Point(3, 3);
            this.chkPlaybackThumbnails.Name = "chkPlaybackThumbnails";
            this.chkPlaybackThumbnails.Size = new System.Drawing.Size(70, 17);
            this.chkPlaybackThumbnails.TabIndex = 0;
            this.chkPlaybackThumbnails.Text = "_Enabled";
            this.chkPlaybackThumbnails.UseVisualStyleBackColor = true;
            this.chkPlaybackThumbnails.CheckedChanged += new System.EventHandler(this.ChkPlaybackThumbnails_CheckedChanged);
            // 
            // lblPlaybackThumbnails
            // 
            this.lblPlaybackThumbnails.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblPlaybackThumbnails.AutoSize = true;
            this.lblPlaybackThumbnails.Enabled = false;
            this.lblPlaybackThumbnails.Location = new System.Drawing.Point(79, 5);
            this.lblPlaybackThumbnails.Margin = new System.Windows.Forms.Padding(3);
            this.lblPlaybackThumbnails.Name = "lblPlaybackThumbnails";
            this.lblPlaybackThumbnails.Size = new System.Drawing.Size(104, 13);
            this.lblPlaybackThumbnails.TabIndex = 1;
            this.lblPlaybackThumbnails.Text = "_Default Thumbnails";
            // 
            // udPlaybackThumbnails
            // 
            this.udPlaybackThumbnails.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.udPlaybackThumbnails.Enabled = false;
            this.udPlaybackThumbnails.Location = new System.Drawing.Point(186, 1);
            this.udPlaybackThumbnails.Margin = new System.Windows.Forms.Padding(0);
            this.udPlaybackThumbnails.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.udPlaybackThumbnails.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.udPlaybackThumbnails.Name = "udPlaybackThumbnails";
            this.udPlaybackThumbnails.Size = new System.Drawing.Size(45, 21);
            this.udPlaybackThumbnails.TabIndex = 2;
            this.udPlaybackThumbnails.Value = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this.udPlaybackThumbnails.ValueChanged += new System.EventHandler(this.UdPlaybackThumbnails_ValueChanged);
            this.udPlaybackThumbnails.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Ud_KeyDown);
            // 
            // fraSynchronized
            // 
            this.fraSynchronized.AutoSize = true;
            this.fraSynchronized.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fraSynchronized.Controls.Add(this.flowLayoutPanel9);
            this.fraSynchronized.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fraSynchronized.Location = new System.Drawing.Point(309, 443);
            this.fraSynchronized.Name = "fraSynchronized";
            this.tableLayoutPanelMain.SetRowSpan(this.fraSynchronized, 3);
            this.fraSynchronized.Size = new System.Drawing.Size(300, 142);
            this.fraSynchronized.TabIndex = 10;
            this.fraSynchronized.TabStop = false;
            this.fraSynchronized.Text = "_Synchronized Playback";
            // 
            // flowLayoutPanel9
            // 
            this.flowLayoutPanel9.AutoSize = true;
            this.flowLayoutPanel9.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel9.Controls.Add(this.chkSynchronized);
            this.flowLayoutPanel9.Controls.Add(this.chkSyncButtonSetTimestamp);
            this.flowLayoutPanel9.Controls.Add(this.chkAllowAlarmFootageSync);
            this.flowLayoutPanel9.Controls.Add(this.chkShowStaleImageMessage);
            this.flowLayoutPanel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel9.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel9.Location = new System.Drawing.Point(3, 17);
            this.flowLayoutPanel9.Name = "flowLayoutPanel9";
            this.flowLayoutPanel9.Size = new System.Drawing.Size(294, 122);
            this.flowLayoutPanel9.TabIndex = 0;
            this.flowLayoutPanel9.WrapContents = false;
            // 
            // chkSynchronized
            // 
            this.chkSynchronized.AutoSize = true;
            this.chkSynchronized.Location = new System.Drawing.Point(3, 3);
            this.chkSynchronized.Name = "chkSynchronized";
            this.chkSynchronized.Size = new System.Drawing.Size(179, 17);
            this.chkSynchronized.TabIndex = 0;
            this.chkSynchronized.Text = "_Default Synchronized Playback";
            this.chkSynchronized.CheckedChanged += new System.EventHandler(this.ChkSynchronized_CheckedChanged);
            // 
            // chkSyncButtonSetTimestamp
            // 
            this.chkSyncButtonSetTimestamp.AutoSize = true;
            this.chkSyncButtonSetTimestamp.Location = new System.Drawing.Point(3, 26);
            this.chkSyncButtonSetTimestamp.Name = "chkSyncButtonSetTimestamp";
            this.chkSyncButtonSetTimestamp.Size = new System.Drawing.Size(252, 17);
            this.chkSyncButtonSetTimestamp.TabIndex = 1;
            this.chkSyncButtonSetTimestamp.Text = "_Synchronize Button Sets Cameara  Timestamp";
            this.chkSyncButtonSetTimestamp.CheckedChanged += new System.EventHandler(this.ChkSyncButtonSetTimestamp_CheckedChanged);
            // 
            // chkAllowAlarmFootageSync
            // 
            this.chkAllowAlarmFootageSync.AutoSize = true;
            this.chkAllowAlarmFootageSync.Location = new System.Drawing.Point(3, 49);
            this.chkAllowAlarmFootageSync.Name = "chkAllowAlarmFootageSync";
            this.chkAllowAlarmFootageSync.Size = new System.Drawing.Size(197, 17);
            this.chkAllowAlarmFootageSync.TabIndex = 2;
            this.chkAllowAlarmFootageSync.Text = "_Allow Synchronized Alarm Footage";
            this.chkAllowAlarmFootageSync.CheckedChanged += new System.EventHandler(this.ChkAllowAlarmFootageSync_CheckedChanged);
            // 
            // chkShowStaleImageMessage
            // 
            this.chkShowStaleImageMessage.AutoSize = true;
            this.chkShowStaleImageMessage.Location = new System.Drawing.Point(3, 72);
            this.chkShowStaleImageMessage.Name = "chkShowStaleImageMessage";
            this.chkShowStaleImageMessage.Size = new System.Drawing.Size(212, 17);
            this.chkShowStaleImageMessage.TabIndex = 3;
            this.chkShowStaleImageMessage.Text = "_Show Next Frame Timestamp Overlay";
            this.chkShowStaleImageMessage.CheckedChanged += new System.EventHandler(this.ChkShowStaleImageMessage_CheckedChanged);
            // 
            // fraPriorityAudioPlayback
            // 
            this.fraPriorityAudioPlayback.AutoSize = true;
            this.fraPriorityAudioPlayback.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fraPriorityAudioPlayback.Controls.Add(this.flowLayoutPanel10);
            this.fraPriorityAudioPlayback.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fraPriorityAudioPlayback.Location = new System.Drawing.Point(3, 492);
            this.fraPriorityAudioPlayback.Name = "fraPriorityAudioPlayback";
            this.fraPriorityAudioPlayback.Size = new System.Drawing.Size(300, 43);
            this.fraPriorityAudioPlayback.TabIndex = 9;
            this.fraPriorityAudioPlayback.TabStop = false;
            this.fraPriorityAudioPlayback.Text = "_Priority Audio";
            // 
            // flowLayoutPanel10
            // 
            this.flowLayoutPanel10.AutoSize = true;
            this.flowLayoutPanel10.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel10.Controls.Add(this.chkPriorityAudioPlayback);
            this.flowLayoutPanel10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel10.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel10.Location = new System.Drawing.Point(3, 17);
            this.flowLayoutPanel10.Name = "flowLayoutPanel10";
            this.flowLayoutPanel10.Size = new System.Drawing.Size(294, 23);
            this.flowLayoutPanel10.TabIndex = 0;
            this.flowLayoutPanel10.WrapContents = false;
            // 
            // chkPriorityAudioPlayback
            // 
            this.chkPriorityAudioPlayback.AutoSize = true;
            this.chkPriorityAudioPlayback.Location = new System.Drawing.Point(3, 3);
            this.chkPriorityAudioPlayback.Name = "chkPriorityAudioPlayback";
            this.chkPriorityAudioPlayback.Size = new System.Drawing.Size(237, 17);
            this.chkPriorityAudioPlayback.TabIndex = 0;
            this.chkPriorityAudioPlayback.Text = "_Automatically Select Priority Audio Channel";
            this.chkPriorityAudioPlayback.CheckedChanged += new System.EventHandler(this.ChkPriorityAudioPlayback_CheckedChanged);
            // 
            // gbVPOS
            // 
            this.gbVPOS.AutoSize = true;
            this.gbVPOS.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gbVPOS.Controls.Add(this.flowLayoutPanel14);
            this.gbVPOS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbVPOS.Location = new System.Drawing.Point(3, 443);
            this.gbVPOS.Name = "gbVPOS";
            this.gbVPOS.Size = new System.Drawing.Size(300, 43);
            this.gbVPOS.TabIndex = 8;
            this.gbVPOS.TabStop = false;
            this.gbVPOS.Text = "VPOS";
            // 
            // flowLayoutPanel14
            // 
            this.flowLayoutPanel14.AutoSize = true;
            this.flowLayoutPanel14.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel14.Controls.Add(this.chkVPOSSinglePlaybackMode);
            this.flowLayoutPanel14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel14.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel14.Location = new System.Drawing.Point(3, 17);
            this.flowLayoutPanel14.Name = "flowLayoutPanel14";
            this.flowLayoutPanel14.Size = new System.Drawing.Size(294, 23);
            this.flowLayoutPanel14.TabIndex = 0;
            this.flowLayoutPanel14.WrapContents = false;
            // 
            // chkVPOSSinglePlaybackMode
            // 
            this.chkVPOSSinglePlaybackMode.AutoSize = true;
            this.chkVPOSSinglePlaybackMode.Location = new System.Drawing.Point(3, 3);
            this.chkVPOSSinglePlaybackMode.Name = "chkVPOSSinglePlaybackMode";
            this.chkVPOSSinglePlaybackMode.Size = new System.Drawing.Size(134, 17);
            this.chkVPOSSinglePlaybackMode.TabIndex = 0;
            this.chkVPOSSinglePlaybackMode.Text = "_Single Playback Mode";
            this.chkVPOSSinglePlaybackMode.CheckedChanged += new System.EventHandler(this.ChkVPOSSinglePlaybackMode_CheckedChanged);
            // 
            // gbCueToFrame
            // 
            this.gbCueToFrame.AutoSize = true;
            this.gbCueToFrame.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gbCueToFrame.Controls.Add(this.flowLayoutPanel15);
            this.gbCueToFrame.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbCueToFrame.Location = new System.Drawing.Point(3, 541);
            this.gbCueToFrame.Name = "gbCueToFrame";
            this.gbCueToFrame.Size = new System.Drawing.Size(300, 44);
            this.gbCueToFrame.TabIndex = 13;
            this.gbCueToFrame.TabStop = false;
            this.gbCueToFrame.Text = "_Cue to Frame";
            // 
            // flowLayoutPanel15
            // 
            this.flowLayoutPanel15.AutoSize = true;
            this.flowLayoutPanel15.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel15.Controls.Add(this.chkShowCueToFrame);
            this.flowLayoutPanel15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel15.Location = new System.Drawing.Point(3, 17);
            this.flowLayoutPanel15.Name = "flowLayoutPanel15";
            this.flowLayoutPanel15.Size = new System.Drawing.Size(294, 24);
            this.flowLayoutPanel15.TabIndex = 0;
            this.flowLayoutPanel15.WrapContents = false;
            // 
            // chkShowCueToFrame
            // 
            this.chkShowCueToFrame.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkShowCueToFrame.AutoSize = true;
            this.chkShowCueToFrame.Location = new System.Drawing.Point(3, 3);
            this.chkShowCueToFrame.Name = "chkShowCueToFrame";
            this.chkShowCueToFrame.Size = new System.Drawing.Size(169, 17);
            this.chkShowCueToFrame.TabIndex = 0;
            this.chkShowCueToFrame.Text = "_Show Cue to Frame Controls";
            this.chkShowCueToFrame.UseVisualStyleBackColor = true;
            this.chkShowCueToFrame.CheckedChanged += new System.EventHandler(this.ChkShowCueToFrame_CheckedChanged);
            // 
            // PlaybackCategoryUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.fraPlayback);
            this.Name = "PlaybackCategoryUI";
            this.Size = new System.Drawing.Size(621, 660);
            this.fraPlayback.ResumeLayout(false);
            this.fraPlayback.PerformLayout();
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.tableLayoutPanelMain.PerformLayout();
            this.fraAddFootage.ResumeLayout(false);
            this.fraAddFootage.PerformLayout();
            this.flowLayoutPanel11.ResumeLayout(false);
            this.flowLayoutPanel11.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udAddFootageMinutes)).EndInit();
            this.fraOSDOnPlayback.ResumeLayout(false);
            this.fraOSDOnPlayback.PerformLayout();
            this.flowLayoutPanel8.ResumeLayout(false);
            this.flowLayoutPanel8.PerformLayout();
            this.fraExportAudit.ResumeLayout(false);
            this.fraExportAudit.PerformLayout();
            this.flowLayoutPanel13.ResumeLayout(false);
            this.flowLayoutPanel13.PerformLayout();
            this.fraCaching.ResumeLayout(false);
            this.fraCaching.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udInstantReplayBuffer)).EndInit();
            this.flowLayoutPanel5.ResumeLayout(false);
            this.flowLayoutPanel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udPOSPrePostBuffer)).EndInit();
            this.fraSimultaneousStreams.ResumeLayout(false);
            this.fraSimultaneousStreams.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            this.fraPlaybackFullScreen.ResumeLayout(false);
            this.fraPlaybackFullScreen.PerformLayout();
            this.flowLayoutPanel7.ResumeLayout(false);
            this.flowLayoutPanel7.PerformLayout();
            this.fraDisplayPOSOnPlayback.ResumeLayout(false);
            this.fraDisplayPOSOnPlayback.PerformLayout();
            this.flowLayoutPanel12.ResumeLayout(false);
            this.flowLayoutPanel12.PerformLayout();
            this.fraPlaybackDiskCache.ResumeLayout(false);
            this.fraPlaybackDiskCache.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.flowLayoutPanel6.ResumeLayout(false);
            this.flowLayoutPanel6.PerformLayout();
            this.flowLayoutPanel3.ResumeLayout(false);
            this.flowLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udFilmStripCacheLimit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udScrubThreads)).EndInit();
            this.fraSubStream.ResumeLayout(false);
            this.fraSubStream.PerformLayout();
            this.tableLayoutRapidStream.ResumeLayout(false);
            this.tableLayoutRapidStream.PerformLayout();
            this.fraPlaybackThumbnails.ResumeLayout(false);
            this.fraPlaybackThumbnails.PerformLayout();
            this.flowLayoutPanel4.ResumeLayout(false);
            this.flowLayoutPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udPlaybackThumbnails)).EndInit();
            this.fraSynchronized.ResumeLayout(false);
            this.fraSynchronized.PerformLayout();
            this.flowLayoutPanel9.ResumeLayout(false);
            this.flowLayoutPanel9.PerformLayout();
            this.fraPriorityAudioPlayback.ResumeLayout(false);
            this.fraPriorityAudioPlayback.PerformLayout();
            this.flowLayoutPanel10.ResumeLayout(false);
            this.flowLayoutPanel10.PerformLayout();
            this.gbVPOS.ResumeLayout(false);
            this.gbVPOS.PerformLayout();
            this.flowLayoutPanel14.ResumeLayout(false);
            this.flowLayoutPanel14.PerformLayout();
            this.gbCueToFrame.ResumeLayout(false);
            this.gbCueToFrame.PerformLayout();
            this.flowLayoutPanel15.ResumeLayout(false);
            this.flowLayoutPanel15.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

        #endregion

        /// <summary>
        /// Each numeric box has no decimal places configured, so casting its decimal Value to int
        /// drops nothing.
        /// </summary>
        private void UdFilmStrpCacheLimit_ValueChanged(object sender, EventArgs e)
        {
            _playbackSettings.ScrubCacheLimitMB.Value = (int)udFilmStripCacheLimit.Value;
            OnChanging(new EventArgs());
        }

        private void UdPOSPrePostBuffer_ValueChanged(object sender, EventArgs e)
        {
            _playbackSettings.POSPrePostBuffer.Value = (int)udPOSPrePostBuffer.Value;
            OnChanging(new EventArgs());
        }

        private void UdInstantReplayBuffer_ValueChanged(object sender, EventArgs e)
        {
            _playbackSettings.InstantReplayPreBuffer.Value = (int)udInstantReplayBuffer.Value;
            OnChanging(new EventArgs());
        }

        private void ChkDisplayPOSOnPlayback_CheckedChanged(object sender, EventArgs e)
        {
            _playbackSettings.AutoDisplayPOSOnPlayback.Value = chkDisplayPOSOnPlayback.Checked;
            OnChanging(new EventArgs());
        }

        private void ChkOSDOnPlayback_CheckedChanged(object sender, EventArgs e)
        {
            _playbackSettings.EnableOSDOnPlayback.Value = chkOSDOnPlayback.Checked;
            OnChanging(new EventArgs());
        }

        /// <summary>
        /// Shared KeyDown handler for every numeric box. Typing into a NumericUpDown does not
        /// update Value until the text is committed, so any keystroke marks the page changed and
        /// enables the OK button right away. The cast assumes the page is hosted in
        /// frmClientSettings.
        /// </summary>
        private void Ud_KeyDown(object sender, KeyEventArgs e)
        {
            OnChanging(new EventArgs());
            (ParentForm as frmClientSettings).cmdOK.Enabled = true;
        }

        /// <summary>
        /// The three sync checkboxes and the stale-image checkbox are stored independently; none of
        /// them enables or disables another.
        /// </summary>
        private void ChkSynchronized_CheckedChanged(object sender, EventArgs e)
        {
            _playbackSettings.DefaultSynchronizedPlayback.Value = chkSynchronized.Checked;
            OnChanging(new EventArgs());
        }

        private void ChkSyncButtonSetTimestamp_CheckedChanged(object sender, EventArgs e)
        {
            _playbackSettings.SyncButtonSetsTimestamp.Value = chkSyncButtonSetTimestamp.Checked;
            OnChanging(new EventArgs());
        }

        private void ChkAllowAlarmFootageSync_CheckedChanged(object sender, EventArgs e)
        {
            _playbackSettings.AllowAlarmFootageSync.Value = chkAllowAlarmFootageSync.Checked;
            OnChanging(new EventArgs());
        }

        private void ChkPriorityAudioPlayback_CheckedChanged(object sender, EventArgs e)
        {
            _playbackSettings.SelectPriorityAudioOnPlayback.Value = chkPriorityAudioPlayback.Checked;
            OnChanging(new EventArgs());
        }

        /// <summary>
        /// Passes the incoming event args through to OnChanging instead of creating new ones.
        /// </summary>
        private void ChkEmbedDetailsClipboardImagesPlayback_CheckedChanged(object sender, EventArgs e)
        {
            _playbackSettings.EmbedDetailsClipboardImagesPlayback.Value = chkEmbedDetailsClipboardImagesPlayback.Checked;
            OnChanging(e);
        }

        private void UdPlaybackThumbnails_ValueChanged(object sender, EventArgs e)
        {
            _playbackSettings.DefaultPlaybackThumbnails.Value = (int)udPlaybackThumbnails.Value;
            OnChanging(new EventArgs());
        }

        /// <summary>
        /// The thumbnail count label and box are usable only while thumbnails are enabled.
        /// </summary>
        private void ChkPlaybackThumbnails_CheckedChanged(object sender, EventArgs e)
        {
            _playbackSettings.PlaybackThumbnailsEnabled.Value = chkPlaybackThumbnails.Checked;

            lblPlaybackThumbnails.Enabled = chkPlaybackThumbnails.Checked;
            udPlaybackThumbnails.Enabled = chkPlaybackThumbnails.Checked;
            OnChanging(new EventArgs());
        }

        /// <summary>
        /// All five film strip controls (limit label, limit box, unit label, thread label, thread
        /// box) follow the scrub checkbox.
        /// </summary>
        private void ChkScrubFilmStrip_CheckedChanged(object sender, EventArgs e)
        {
            _playbackSettings.ScrubEnabled.Value = chkScrubFilmStrip.Checked;

            lblFilmStripCacheLimit.Enabled = chkScrubFilmStrip.Checked;
            udFilmStripCacheLimit.Enabled = chkScrubFilmStrip.Checked;
            lblFilmStripCacheLimitUnit.Enabled = chkScrubFilmStrip.Checked;
            lblScrubThreads.Enabled = chkScrubFilmStrip.Checked;
            udScrubThreads.Enabled = chkScrubFilmStrip.Checked;
            OnChanging(new EventArgs());
        }

        private void ChkRapidSeek_CheckedChanged(object sender, EventArgs e)
        {
            _playbackSettings.RapidSeekEnabled.Value = chkRapidSeek.Checked;
            // The chained assignment enables or disables both the quality label and the quality
            // list together with RapidSeek.
            lblRapidSeekQuality.Enabled = cboRapidSeekResolution.Enabled = chkRapidSeek.Checked;
            OnChanging(new EventArgs());
        }

        private void UdAddFootageMinutes_ValueChanged(object sender, EventArgs e)
        {
            _playbackSettings.AddFootageMinutes.Value = (int)udAddFootageMinutes.Value;
            OnChanging(new EventArgs());
        }

        private void CboRapidSeekResolution_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This is the inverse of the mapping in IntializeSettingsToUI: index 0 stores
            // eRRQCIFStream, and any other index stores eRRCIFStream.
            _playbackSettings.RapidSeekResolution.Value = cboRapidSeekResolution.SelectedIndex == 0 ? EnumReducedResolution.eRRQCIFStream : EnumReducedResolution.eRRCIFStream;
            OnChanging(new EventArgs());
        }

        /// <summary>
        /// When the value is set each time, the fixed-minutes label, box and unit label are
        /// disabled. When the box is unchecked, they are enabled again.
        /// </summary>
        private void ChkUserSpecifiedAddFootageMinutes_CheckedChanged(object sender, EventArgs e)
        {
            _playbackSettings.UserSpecifiedAddFootageMinutes.Value = chkUserSpecifiedAddFootageMinutes.Checked;
            lblAdd.Enabled = !chkUserSpecifiedAddFootageMinutes.Checked;
            udAddFootageMinutes.Enabled = !chkUserSpecifiedAddFootageMinutes.Checked;
            lblAddFootageMinutes.Enabled = !chkUserSpecifiedAddFootageMinutes.Checked;
            OnChanging(new EventArgs());
        }

        /// <summary>
        /// The range of 1 to 20 comes from the designer, so the stored thread count is always at
        /// least 1 when written from here.
        /// </summary>
        private void UdScrubThreads_ValueChanged(object sender, EventArgs e)
        {
            _playbackSettings.ScrubThreads.Value = (int)udScrubThreads.Value;
            OnChanging(new EventArgs());
        }

        private void ChkShowStaleImageMessage_CheckedChanged(object sender, EventArgs e)
        {
            _playbackSettings.ShowStaleImageMessage.Value = chkShowStaleImageMessage.Checked;
            OnChanging(new EventArgs());
        }

        private void ChkVPOSSinglePlaybackMode_CheckedChanged(object sender, EventArgs e)
        {
            _playbackSettings.VPOSSinglePlaybackMode.Value = chkVPOSSinglePlaybackMode.Checked;
            OnChanging(new EventArgs());
        }
        /// <summary>
        /// Same pattern as the other checkbox handlers: store the state, then notify the base
        /// class.
        /// </summary>
        private void ChkShowCueToFrame_CheckedChanged(object sender, EventArgs e)
        {
            _playbackSettings.ShowCueToFrameControls.Value = chkShowCueToFrame.Checked;
            OnChanging(new EventArgs());
        }
    }
}
