/*
 * Binds one playback window's toolbars, sliders, throttle buttons, cache timer and timeline to the
 * CPlayback held in PlaybackObject. User input becomes playback commands, and playback state is
 * written back into the controls. PlaybackUI is set first: its setter passes each control through
 * a property whose setter moves this helper's event handlers from the old control to the new one.
 * A counting SuppressUpdate flag and two "changing by code" flags stop control changes made by the
 * code from writing back into the playback. Most handlers use PlaybackObject without a null check,
 * and Dispose unhooks handlers and clears it.
 */
using System;
using System.Windows.Forms;
using VIGILClient.VIGILCom.VigilCommon;
using ATLCANNEDFEEDCLIENTLib;
using ATLLIVEFEEDCLIENTLib;
using ePanoDisplayType = ATLCANNEDFEEDCLIENTLib.ePanoDisplayType;
using System.ComponentModel;
using ATLPARSERLib;
using Vigil.Utils;
using VIGILClient.ClientSettings;
using Vigil.Log;
using Vigil.General;
using System.Runtime.InteropServices;
using BriraZo.NET;
using System.Threading;
using static VIGILClient.VIGILCom.VigilCommon.CGlobals;
using static ChannelSettings.NET.Channels;
using Vigil.Localization;
using VIGILClient.TaggedFootage;

namespace VIGILClient.Playback
{
    /// <summary>
    /// Serves a single playback, so the container's PlaybackCount is 1 when PlaybackObject is set
    /// and 0 otherwise. Both IDisposable and a finalizer lead into the one Dispose(bool) below.
    /// </summary>
    internal sealed class CPlaybackFormHelper:IPlaybackContainer, IDisposable
    {
        #region Private fields
        /// <summary>
        /// Holds -1 until the container's FocusIndex setter stores a value. That setter also makes
        /// the playback the active one, resets the throttle ranges and rebuilds the export menu.
        /// </summary>
        private int m_nFocusIndex = -1;
        private static readonly ILogger _myLogger = LogService.GetLogger();
        /// <summary>
        /// The current UI. It is only replaced through PlaybackUI, whose setter keeps the
        /// audio-profile subscription on one UI at a time.
        /// </summary>
        private IPlaybackUI m_oUI;
        /// <summary>
        /// Stored only for IPlaybackContainer.ReceivedFrames. No member of this class reads it.
        /// </summary>
        private bool m_bReceivedFrames = false;
        /// <summary>
        /// True only while UpdateAdvFeaturesUI handles a specific feature. While it is set,
        /// ToggleShowMask stores the mask flag but skips its panorama, zoom and PTZ-line changes,
        /// so the mask uncheck caused by a feature switch leaves the screen layout to
        /// UpdateAdvFeaturesUI.
        /// </summary>
        private bool m_bChangingFeature = false;
        /// <summary>
        /// Nesting depth behind SuppressUpdate. At zero, the brightness, contrast and grayscale
        /// handlers write to the playback and pause it. The sensitivity handler then writes only
        /// while the mask is shown.
        /// </summary>
        private int m_nSuppressUpdateCount = 0;
        private bool m_bFastPlaybackButtonDown = false;
        /// <summary>
        /// Stored only for IPlaybackContainer.LastFrameTimestamp. It starts at the OLE automation
        /// zero date.
        /// </summary>
        private DateTime m_dtLastFrameTimestamp = DateTime.FromOADate(0);
        private bool m_bChangingSmrtSrchUIByCode = false;
        /// <summary>
        /// Raised while code changes the range-marker check states. CmdStartRange_Click and
        /// CmdEndRange_Click return at once while it is set, so those changes are not taken as user
        /// clicks.
        /// </summary>
        private bool m_bChangingMarkerUIByCode = false;
        /// <summary>
        /// Export and print helper, initialized in the constructor. Its owner window follows the
        /// form supplied through PlaybackUI.
        /// </summary>
        private readonly CDataUtils m_oDataUtils;
        /// <summary>
        /// Cache settings captured when reduced resolution is switched on. Either the timer or
        /// switching it off restores them. m_bPrevSaved records whether these fields hold a
        /// snapshot that has not been restored yet.
        /// </summary>
        private bool m_bPrevAutoSense = false;
        private int m_nPrevCachingThreads = 0;
        private int m_nPrevCachingFrames = 0;
        private bool m_bPrevCachihgAll = false;
        private bool m_bPrevSaved = false;
        /// <summary>
        /// Arms one check in TmrCacheStatus_Tick after reduced resolution is switched on. That
        /// check clears it, and so does switching reduced resolution off.
        /// </summary>
        private bool m_bDoItOneTime = false;
        public bool IsDisposed { get; set; }
        /// <summary>
        /// Owns the trackbar tooltip. Disposing the container in Dispose(true) therefore also
        /// releases the tooltip.
        /// </summary>
        private System.ComponentModel.IContainer components = new System.ComponentModel.Container();
        #endregion
        #region Constructor
        /// <summary>
        /// Creates the tooltip, resets the focus index and prepares the data helper. No controls
        /// are wired until PlaybackUI is assigned.
        /// </summary>
        public CPlaybackFormHelper()
            : base()
        {
            // Created inside components so it shares that container's lifetime.
            tooltipForTrackBar = new ToolTip(components);
            m_nFocusIndex = -1;
            m_oDataUtils = new CDataUtils();
            // The data helper is initialized with the current-user registry hive and a key path
            // beneath Software.
            m_oDataUtils.Initialize(Microsoft.Win32.Registry.CurrentUser, @"Software\ZENLELIX Tech\Vigil Client");
            // The hash code lets the debug log tell helper instances apart.
            _myLogger.DebugFormat("CPlaybackFormHelper created, hashcode: {0}", GetHashCode());
        }
        #endregion
        #region Properties        
        private ToolStripButton _tbGrayscale;
        private ToolStripButton _tbShowMask;
        private ToolStripButton _tbReducedResolution;
        private ToolStripButton _cmdResetAdjustImg;
        private Form _frm;
        private TrackBar _sldBrightness;
        private TrackBar _sldContrast;
        private TrackBar _sldSensitivity;
        private ThrottleButton _tbFastBackwardsPlay;
        private ThrottleButton _tbFastForwardsPlay;
        private ToolStrip _tbrPlayback;
        private ToolStrip _tbrMain;
        private ToolStripButton _cmdClearRange;
        private ToolStripButton _cmdEndRange;
        private ToolStripButton _cmdStartRange;
        private ComboBox _cmbAudioChannel;
        private System.Windows.Forms.Timer _tmrCacheStatus;
        private Timeline _tlVisualSearch;
        private readonly ToolTip tooltipForTrackBar;

        #region UI Controls
        /// <summary>
        /// Like the other control properties in this class, the setter detaches the handler from
        /// the old control before attaching it to the new one. A replaced control then no longer
        /// calls into this helper, and assigning the same control again changes nothing.
        /// </summary>
        private ToolStripButton TbReducedResolution
        {
            get
            {
                return _tbReducedResolution;
            }
            set
            {
                if (_tbReducedResolution != value)
                {
                    if (_tbReducedResolution != null)
                    {
                        _tbReducedResolution.CheckedChanged -= TbReducedResolutionCheckedChanged;
                    }
                    _tbReducedResolution = value;
                    if (_tbReducedResolution != null)
                    {
                        _tbReducedResolution.CheckedChanged += TbReducedResolutionCheckedChanged;
                    }
                }
            }
        }
        /// <summary>
        /// Switching on saves the player's cache settings, arms the timer check and then requests
        /// reduced resolution. Switching off disarms the check, restores any saved settings and
        /// reapplies the automatic disk-cache policy. Nothing happens when the playback has no
        /// player.
        /// </summary>
        private void TbReducedResolutionCheckedChanged(object sender, EventArgs eventArgs)
        {
            bool m_bIsReducedResolution = TbReducedResolution.Checked;
            CPlayback oPlayback = PlaybackObject;
            if (oPlayback.Player != null)
            {
                if (m_bIsReducedResolution)
                {
                    // The snapshot is taken before the switch, because TmrCacheStatus_Tick may
                    // call ReduceResolutionEx later and then put these exact values back.
                    m_bPrevSaved = true;
                    m_bDoItOneTime = true;
                    m_bPrevAutoSense = oPlayback.Player.CacheAutoSense;
                    m_bPrevCachihgAll = oPlayback.Player.DiskCacheAll;
                    m_nPrevCachingThreads = oPlayback.Player.CacheThreads;
                    m_nPrevCachingFrames = oPlayback.Player.CacheSize;
                    // The cache status control is refreshed from the settings as they stand before
                    // ReducedResolution changes.
                    UpdateCacheControlStatus();

                    oPlayback.Player.ReducedResolution = m_bIsReducedResolution;
                }
                else
                {
                    // The timer check is disarmed first, so a later tick cannot apply
                    // ReduceResolutionEx after the user has switched it off.
                    m_bDoItOneTime = false;
                    oPlayback.Player.ReducedResolution = m_bIsReducedResolution;
                    if (m_bPrevSaved)
                    {
                        oPlayback.Player.CacheAutoSense = m_bPrevAutoSense;
                        oPlayback.Player.DiskCacheAll = m_bPrevCachihgAll;
                        // Thread and frame counts are written back only when autosense was off.
                        // With autosense on, only the autosense and disk-cache-all flags are
                        // restored.
                        if (!m_bPrevAutoSense)
                        {
                            oPlayback.Player.CacheThreads = m_nPrevCachingThreads;
                            oPlayback.Player.CacheSize = m_nPrevCachingFrames;
                        }
                        this.UpdateCacheControlStatus();
                        // Clearing the flag keeps a later switch-off or tick from restoring the
                        // same snapshot a second time.
                        m_bPrevSaved = false;
                    }
                    // Runs on every switch-off, whether or not a snapshot was restored.
                    PlaybacksDiskCachePolicy.ApplyFeedsAutoDiskCachePolicy();
                }
            }
        }
        /// <summary>
        /// Replacing the UI moves the audio-profile subscription to the new UI and re-points every
        /// listed control property, each of which rewires its own handlers. Setting null unhooks
        /// the old UI's audio event but leaves the earlier controls in place.
        /// </summary>
        public IPlaybackUI PlaybackUI
        {
            get
            {
                return m_oUI;
            }
            set
            {
                if (m_oUI != value)
                {
                    if (m_oUI != null)
                    {
                        m_oUI.AudioPlayProfileChanged -= PlaybackUI_AudioPlayProfileChanged;
                    }
                    m_oUI = value;
                    if (m_oUI != null)
                    {
                        // Each assignment passes through a property setter, so event handlers
                        // follow the new UI's controls rather than staying on the previous ones.
                        TbGrayscale = value.TbGrayscale;
                        TbShowMask = value.TbShowMask;
                        CmdClearRange = value.CmdClearRange;
                        CmdEndRange = value.CmdEndRange;
                        CmdStartRange = value.CmdStartRange;
                        TbReducedResolution = value.TbReducedResolution;
                        CmdResetAdjustImg = value.CmdResetAdjustImg;
                        Frm = value.Frm;
                        SldBrightness = value.SldBrightness;
                        SldContrast = value.SldContrast;
                        SldSensitivity = value.SldSensitivity;
                        TbFastBackwardsPlay = value.TbFastBackwardsPlay;
                        TbFastForwardsPlay = value.TbFastForwardsPlay;
                        TbrPlayback = value.TbrPlayback;
                        TbrMain = value.TbrMain;
                        CmbAudioChannel = value.CmbAudioChannel;
                        TmrCacheStatus = value.TmrCacheStatus;

                        TbFastBackwardsPlay = value.TbFastBackwardsPlay;
                        TbFastForwardsPlay = value.TbFastForwardsPlay;
                        m_oUI.AudioPlayProfileChanged += PlaybackUI_AudioPlayProfileChanged;
                    }
                    // The data helper gets the form as its owner window only while CGlobals
                    // reports the form as loaded. Otherwise the owner is null.
                    m_oDataUtils.OwnerWnd = CGlobals.IsFormLoaded(Frm as Form) ? (Frm as Form) : null;
                }
            }
        }

        /// <summary>
        /// Call once after the UI is attached. It sets the sensitivity label and tooltip for the
        /// slider's current position, then syncs the advanced feature controls with no feature
        /// selected, which also clears any range.
        /// </summary>
        public void InitializeUI()
        {
            this.SldSensitivity_Scroll(SldSensitivity, new EventArgs());
            this.UpdateAdvFeaturesUI();
        }
        /// <summary>
        /// Shows the memory and disk parts of the cache status control according to the player's
        /// current cache settings. The whole control is hidden when neither kind of cache is in
        /// use.
        /// </summary>
        private void UpdateCacheControlStatus()
        {
            _myLogger.DebugFormat("Enter UpdateCacheControlStatus");
            var tbPlay = PlaybackObject.Player;
            // Example: autosense off, 0 threads and DiskCacheAll true give memory hidden, disk
            // shown and the control visible. Autosense off, 0 threads and DiskCacheAll false hide
            // the control.
            bool bMemUsed = tbPlay.CacheAutoSense || tbPlay.CacheThreads > 0;
            bool bDiskUsed = tbPlay.DiskCacheAll;
            bool bPublicUsed = bDiskUsed || bMemUsed;
            var pCacheStatus = PlaybackObject.CacheStatusControl;
            pCacheStatus.ShowMemCache = bMemUsed;
            pCacheStatus.ShowDiskCache = bDiskUsed;
            // Layout is redone only when visibility actually changes, because showing or hiding
            // the control changes the space the other controls get.
            if (pCacheStatus.Visible != bPublicUsed)
            {
                pCacheStatus.Visible = bPublicUsed;
                m_oUI.ResizeControls();
            }
            _myLogger.DebugFormat("Exit UpdateCacheControlStatus");
        }
        private ToolStripButton TbGrayscale
        {
            get
            {
                return _tbGrayscale;
            }
            set
            {
                if (_tbGrayscale != value)
                {
                    if (_tbGrayscale != null)
                    {
                        TbGrayscale.Click -= ChkGrayscale_Click;
                    }
                    _tbGrayscale = value;
                    if (_tbGrayscale != null)
                    {
                        TbGrayscale.Click += ChkGrayscale_Click;
                    }
                }
            }
        }
        /// <summary>
        /// Reached from button clicks and also called directly by CmdResetAdjustImg_Click. While
        /// UpdateAdvFeaturesUI loads values under SuppressUpdate it does nothing.
        /// </summary>
        private void ChkGrayscale_Click(object sender, EventArgs eventArgs)
        {
            if (!SuppressUpdate)
            {
                UpdateGrayscale();
            }
        }
        private ToolStripButton TbShowMask
        {
            get
            {
                return _tbShowMask;
            }
            set
            {
                if (_tbShowMask != value)
                {
                    if (_tbShowMask != null)
                    {
                        TbShowMask.CheckedChanged -= ChkShowMask_CheckedChanged;
                    }
                    _tbShowMask = value;
                    if (_tbShowMask != null)
                    {
                        TbShowMask.CheckedChanged += ChkShowMask_CheckedChanged;
                    }
                }
            }
        }
        /// <summary>
        /// Every check change, whether from the user or from UpdateAdvFeaturesUI, reaches
        /// ToggleShowMask.
        /// </summary>
        private void ChkShowMask_CheckedChanged(object sender, EventArgs eventArgs)
        {
            ToggleShowMask(TbShowMask.Checked);
        }
        private ToolStripButton CmdClearRange
        {
            get
            {
                return _cmdClearRange;
            }
            set
            {
                if (_cmdClearRange != value)
                {
                    if (_cmdClearRange != null)
                    {
                        CmdClearRange.Click -= CmdClearRange_Click;
                    }
                    _cmdClearRange = value;
                    if (_cmdClearRange != null)
                    {
                        CmdClearRange.Click += CmdClearRange_Click;
                    }
                }
            }
        }
        /// <summary>
        /// Clears the range in the playback, then returns both marker buttons to unchecked with End
        /// disabled. AudioBased calls this too when the audio profile changes.
        /// </summary>
        private void CmdClearRange_Click(object sender, EventArgs eventArgs)
        {
            PlaybackObject.ClearRange();
            ResetMarkerUI();
        }
        private ToolStripButton CmdEndRange
        {
            get
            {
                return _cmdEndRange;
            }
            set
            {
                if (_cmdEndRange != value)
                {
                    if (_cmdEndRange != null)
                    {
                        CmdEndRange.Click -= CmdEndRange_Click;
                    }
                    _cmdEndRange = value;
                    if (_cmdEndRange != null)
                    {
                        CmdEndRange.Click += CmdEndRange_Click;
                    }
                }
            }
        }
        /// <summary>
        /// Handles a user's check of the end marker. The start button is unchecked under the guard
        /// flag, the end of the range is set from the slider, and End is disabled until the next
        /// start marker. Unchecking does nothing here.
        /// </summary>
        private void CmdEndRange_Click(object sender, EventArgs eventArgs)
        {
            if (m_bChangingMarkerUIByCode)
            {
                return;
            }
            if (CmdEndRange.Checked)
            {
                m_bChangingMarkerUIByCode = true;
                CmdStartRange.Checked = false;
                m_bChangingMarkerUIByCode = false;
                // The slider index is taken one lower and clamped at zero. Index 120 gives frame
                // 119, and index 0 gives frame 0.
                PlaybackObject.SetEndRange(System.Math.Max(0, (int)PlaybackObject.SliderControl.IndexValue - 1));
                // CmdStartRange_Click enables this button again when a new start is marked.
                CmdEndRange.Enabled = false;
            }
        }
        private ToolStripButton CmdResetAdjustImg
        {
            get
            {
                return _cmdResetAdjustImg;
            }
            set
            {
                if (_cmdResetAdjustImg != value)
                {
                    if (_cmdResetAdjustImg != null)
                    {
                        CmdResetAdjustImg.Click -= CmdResetAdjustImg_Click;
                    }
                    _cmdResetAdjustImg = value;
                    if (_cmdResetAdjustImg != null)
                    {
                        CmdResetAdjustImg.Click += CmdResetAdjustImg_Click;
                    }
                }
            }
        }
        /// <summary>
        /// Restores the neutral image: contrast 100 (factor 1.0), brightness 0 and grayscale off.
        /// Filtering stays on and playback is paused so the refreshed still frame shows the result.
        /// </summary>
        private void CmdResetAdjustImg_Click(object sender, EventArgs eventArgs)
        {
            PlaybackObject.Player.FilterImage = true;
            PlaybackObject.Paused = true;
            // A TrackBar raises ValueChanged only when the value changes, and setting Checked does
            // not raise Click. The handlers are therefore called directly below, so all three
            // values reach the playback even when a control already held its reset value.
            SldContrast.Value = 100;
            SldBrightness.Value = 0;
            TbGrayscale.Checked = false;
            this.SldContrast_Change(SldContrast, new EventArgs());
            this.SldBrightness_Change(SldBrightness, new EventArgs());
            this.ChkGrayscale_Click(TbGrayscale, new EventArgs());
            // Redraws the paused frame after all three adjustments are applied.
            PlaybackObject.Player.RefreshScreen(true);
        }
        private ToolStripButton CmdStartRange
        {
            get
            {
                return _cmdStartRange;
            }
            set
            {
                if (_cmdStartRange != value)
                {
                    if (_cmdStartRange != null)
                    {
                        CmdStartRange.Click -= CmdStartRange_Click;
                    }
                    _cmdStartRange = value;
                    if (_cmdStartRange != null)
                    {
                        CmdStartRange.Click += CmdStartRange_Click;
                    }
                }
            }
        }
        /// <summary>
        /// Handles a user's check of the start marker. The end button is unchecked under the guard
        /// flag, the start frame is taken from the slider, and End is enabled so the range can be
        /// closed. Unchecking does nothing here.
        /// </summary>
        private void CmdStartRange_Click(object sender, EventArgs eventArgs)
        {
            if (m_bChangingMarkerUIByCode)
            {
                return;
            }

            if (CmdStartRange.Checked)
            {
                m_bChangingMarkerUIByCode = true;
                CmdEndRange.Checked = false;
                m_bChangingMarkerUIByCode = false;
                // The same one-lower, zero-clamped slider index as for the end marker is used.
                // Slider index 1 gives frame 0.
                PlaybackObject.StartRangeFrame = System.Math.Max(0, (int)PlaybackObject.SliderControl.IndexValue - 1);
                CmdEndRange.Enabled = true;
            }
        }
        /// <summary>
        /// Besides the handler moves, this form's Activated, FormClosed, Disposed and Resize events
        /// drive the feed and layout logic below.
        /// </summary>
        private Form Frm
        {
            get
            {
                return _frm;
            }
            set
            {
                if (_frm != value)
                {
                    if (_frm != null)
                    {
                        Frm.Activated -= Frm_Activated;
                        Frm.FormClosed -= Frm_Closed;
                        Frm.Disposed -= Frm_Disposed;
                        Frm.Resize -= Frm_Resize;
                    }
                    _frm = value;
                    if (_frm != null)
                    {
                        Frm.Activated += Frm_Activated;
                        Frm.FormClosed += Frm_Closed;
                        Frm.Disposed += Frm_Disposed;
                        Frm.Resize += Frm_Resize;
                    }
                }
            }
        }
        /// <summary>
        /// Activating the window makes this playback the active one and resumes the playback feeds.
        /// Disposed playbacks, playbacks without an object and tagged-footage playbacks are
        /// skipped.
        /// </summary>
        private void Frm_Activated(object sender, EventArgs eventArgs)
        {
            if (PlaybackObject == null || PlaybackObject.IsDisposed || PlaybackObject.IsForTaggedFootage)
            {
                return;
            }
            RunningPlaybacksManager.CurrentActivePlaybackIndex = PlaybackObject.ArrayIndex;
            RunningPlaybacksManager.ResumePlaybackFeeds();
        }
        private void Frm_Closed(object sender, EventArgs eventArgs)
        {
            // Live feeds are handled here only when the settings do not allow live and playback
            // streams at the same time.
            if (!SettingsManager.GetSettingInstance<PlaybackSettings>().LiveAndPlaybackStreamsSimultaneously)
            {
                // When no playbacks remain and the live feeds were not suspended by the user's
                // button, the live feeds are resumed, since false is passed to SuspendAllLiveFeed.
                if (!CGlobals.AllLiveFeedsSuspendByBtn && RunningPlaybacksManager.GetPlaybackCount(false) == 0)
                    LocalServices.LiveProvider.SuspendAllLiveFeed(false);
            }
            // Runs on every close, including when the live-feed branch above is skipped.
            RunningPlaybacksManager.SuspendPlaybackFeeds();
        }
        /// <summary>
        /// After the last playback's form is disposed, the main form's stop-all buttons are
        /// switched to match whether live feeds exist. Live feeds that were suspended, but not by
        /// the user's button, are then resumed.
        /// </summary>
        private void Frm_Disposed(object sender, EventArgs eventArgs)
        {
            if (RunningPlaybacksManager.GetPlaybackCount(false) == 0)
            {
                if (LocalServices.LiveProvider != null)
                {
                    if (LocalServices.LiveProvider.LiveFeedCount() > 0)
                    {
                        //view live
                        Program.MainForm.ChangeStopAllButtons("StopAllLive");
                    }
                    else
                    {
                        //view normal
                        Program.MainForm.ChangeStopAllButtons("StopAll");
                    }
                }
                if (LocalServices.LiveProvider != null)
                {
                    if (LocalServices.LiveProvider.SuspendAll)
                    {
                        if (!CGlobals.AllLiveFeedsSuspendByBtn)
                            LocalServices.LiveProvider.SuspendAllLiveFeed(false);// resume feed
                    }
                }
            }
        }
        /// <summary>
        /// Relays the form's resize to the UI layout. Nothing is done after disposal, with no UI,
        /// or while the form is minimized.
        /// </summary>
        private void Frm_Resize(object sender, System.EventArgs eventArgs)
        {
            if (this.IsDisposed || this.m_oUI == null)
            {
                return;
            }
            // The UI's Resizing flag is set around ResizeControls, so a resize raised during
            // layout does not start a second layout pass.
            if (!this.m_oUI.Resizing && Frm.WindowState != FormWindowState.Minimized)
            {
                this.m_oUI.Resizing = true;
                this.m_oUI.ResizeControls();
                this.m_oUI.Resizing = false;
            }
        }
        #endregion
        #region IPlaybackContainer Members
        /// <summary>
        /// The setter does not attach any handler. It stores the combo box and then has the
        /// playback fill it with audio names.
        /// </summary>
        ComboBox IPlaybackContainer.AudioChannelComboBox
        {
            get
            {
                return CmbAudioChannel;
            }
            set
            {
                CmbAudioChannel = value;
                PlaybackObject.FillAudioNames();
            }
        }
        void IPlaybackContainer.ExecuteSmartSearch()
        {
            ExecuteSmartSearch();
        }
        ThrottleButton IPlaybackContainer.FastBackwardThrottle
        {
            get
            {
                return TbFastBackwardsPlay;
            }
            set
            {
                TbFastBackwardsPlay = value;
            }
        }
        ThrottleButton IPlaybackContainer.FastForwardThrottle
        {
            get
            {
                return TbFastForwardsPlay;
            }
            set
            {
                TbFastForwardsPlay = value;
            }
        }
        void IPlaybackContainer.HandleExport()
        {
            HandleExport();
        }
        void IPlaybackContainer.HandleFullScreen()
        {
            HandleFullScreen();
        }
        void IPlaybackContainer.HandlePrint()
        {
            HandlePrint();
        }
        void IPlaybackContainer.HandleTag()
        {
            HandleTag();
        }
        DateTime IPlaybackContainer.LastFrameTimestamp
        {
            get
            {
                return m_dtLastFrameTimestamp;
            }
            set
            {
                m_dtLastFrameTimestamp = value;
            }
        }
        /// <summary>
        /// Only this helper's own playback is counted, so the result is 0 or 1.
        /// </summary>
        int IPlaybackContainer.PlaybackCount
        {
            get
            {
                int nPlaybackCount = 0;
                if (PlaybackObject != null)
                {
                    nPlaybackCount++;
                }
                return nPlaybackCount;
            }
        }
        ToolStrip IPlaybackContainer.PlaybackToolbar
        {
            get
            {
                return TbrPlayback;
            }
            set
            {
                // After the toolbar is rewired, the buttons are refreshed so the new toolbar shows
                // the current play mode.
                TbrPlayback = value;
                this.UpdatePlaybackButtons();
            }
        }
        bool IPlaybackContainer.ReceivedFrames
        {
            get
            {
                return m_bReceivedFrames;
            }
            set
            {
                m_bReceivedFrames = value;
            }
        }
        /// <summary>
        /// Unchecks both markers and disables End under the guard flag, so the marker click
        /// handlers return at once while the states change.
        /// </summary>
        public void ResetMarkerUI()
        {
            m_bChangingMarkerUIByCode = true;
            CmdStartRange.Checked = false;
            CmdEndRange.Checked = false;
            CmdEndRange.Enabled = false;
            m_bChangingMarkerUIByCode = false;
        }
        void IPlaybackContainer.ResetSmartSearch()
        {
            ResetSmartSearch();
        }
        TrackBar IPlaybackContainer.SensitivitySlider
        {
            get
            {
                return SldSensitivity;
            }
            set
            {
                SldSensitivity = value;
            }
        }
        void IPlaybackContainer.ToggleOSD()
        {
            ToggleOSD();
        }
        void IPlaybackContainer.ToggleShowMask(bool bShow)
        {
            ToggleShowMask(bShow);
        }
        /// <summary>
        /// Keeps the toolbar's "Field" item image in step with the MPEG field type and returns the
        /// field. With bCycle set, the image moves FullFrame to AFrame to BFrame and back, and
        /// eField is overwritten. Without it, the image is chosen from eField. When there is no
        /// toolbar, or the item is missing or disabled, eField comes back unchanged and nothing is
        /// redrawn.
        /// </summary>
        public eMPEGFieldType UpdateMPEGFieldUI(bool bCycle, ref eMPEGFieldType eField)
        {
            if (TbrPlayback == null)
            {
                return eField;
            }
            ToolStripItem oField = UIHelper.GetToolStripItem(TbrPlayback, "Field");
            if (oField == null || !oField.Enabled)
            {
                return eField;
            }
            string sKey = oField.ImageKey;
            string sKeyNew = string.Empty;
            if (bCycle)
            {
                // Cycle example: from "AFrame" the next image is "BFrame" with the second field.
                // Any key other than FullFrame or AFrame goes back to FullFrame with the full
                // field.
                if (sKey == "FullFrame")
                {
                    sKeyNew = "AFrame";
                    eField = eMPEGFieldType.eMPEGFirstField;
                }
                else if (sKey == "AFrame")
                {
                    sKeyNew = "BFrame";
                    eField = eMPEGFieldType.eMPEGSecondField;
                }
                else
                {
                    sKeyNew = "FullFrame";
                    eField = eMPEGFieldType.eMPEGFullField;
                }
            }
            else if (eField == eMPEGFieldType.eMPEGFullField)
            {
                sKeyNew = "FullFrame";
            }
            else if (eField == eMPEGFieldType.eMPEGFirstField)
            {
                sKeyNew = "AFrame";
            }
            else if (eField == eMPEGFieldType.eMPEGSecondField)
            {
                sKeyNew = "BFrame";
            }
            // The toolbar is repainted only when the image key actually changes.
            if (sKey != sKeyNew)
            {
                oField.ImageKey = sKeyNew;
                TbrPlayback.Refresh();
            }
            return eField;
        }
        #endregion

        private TrackBar SldBrightness
        {
            get
            {
                return _sldBrightness;
            }
            set
            {
                if (_sldBrightness != value)
                {
                    if (_sldBrightness != null)
                    {
                        SldBrightness.ValueChanged -= SldBrightness_Change;
                    }
                    _sldBrightness = value;
                    if (_sldBrightness != null)
                    {
                        SldBrightness.ValueChanged += SldBrightness_Change;
                    }
                }
            }
        }
        /// <summary>
        /// Writes the brightness through to the playback unless SuppressUpdate is raised.
        /// </summary>
        private void SldBrightness_Change(object sender, EventArgs eventArgs)
        {
            if (!SuppressUpdate)
            {
                UpdateBrightness();
            }
        }
        private TrackBar SldContrast
        {
            get
            {
                return _sldContrast;
            }
            set
            {
                if (_sldContrast != value)
                {
                    if (_sldContrast != null)
                    {
                        SldContrast.ValueChanged -= SldContrast_Change;
                    }
                    _sldContrast = value;
                    if (_sldContrast != null)
                    {
                        SldContrast.ValueChanged += SldContrast_Change;
                    }
                }
            }
        }
        /// <summary>
        /// Writes the contrast through to the playback unless SuppressUpdate is raised.
        /// </summary>
        private void SldContrast_Change(object sender, EventArgs eventArgs)
        {
            if (!SuppressUpdate)
            {
                UpdateContrast();
            }
        }
        private TrackBar SldSensitivity
        {
            get
            {
                return _sldSensitivity;
            }
            set
            {
                if (_sldSensitivity != value)
                {
                    if (_sldSensitivity != null)
                    {
                        SldSensitivity.ValueChanged -= SldSensitivity_Change;
                        SldSensitivity.Scroll -= SldSensitivity_Scroll;
                    }
                    _sldSensitivity = value;
                    if (_sldSensitivity != null)
                    {
                        SldSensitivity.ValueChanged += SldSensitivity_Change;
                        SldSensitivity.Scroll += SldSensitivity_Scroll;
                    }
                }
            }
        }
        /// <summary>
        /// The label and tooltip always follow the slider, even while suppressed.
        /// </summary>
        private void SldSensitivity_Change(object sender, EventArgs eventArgs)
        {
            SldSensitivity_Scroll(SldSensitivity, new EventArgs());
            // The playback's smart search sensitivity follows the slider only while the mask is
            // shown and updates are not suppressed. It receives the inverted Sensitivity value,
            // not the raw position.
            if (!SuppressUpdate && TbShowMask.Checked)
            {
                PlaybackObject.SmartSearchSensitivity = Sensitivity;
            }
        }
        /// <summary>
        /// Sets the slider's text, and a tooltip with the same text, to a localized level chosen by
        /// position.
        /// </summary>
        private void SldSensitivity_Scroll(object sender, EventArgs eventArgs)
        {
            int nPos = SldSensitivity.Value;
            // Positions up to 15 read very low, 16 to 25 low, 26 to 35 medium, 36 to 45 high and
            // 46 to 55 very high. A position above 55 keeps the text from before.
            if (nPos <= 15)
            {
                SldSensitivity.Text = Languages.GetLanString("IDS_VERYLOW");
            }
            else if (nPos <= 25)
            {
                SldSensitivity.Text = Languages.GetLanString("IDS_LOW");
            }
            else if (nPos <= 35)
            {
                SldSensitivity.Text = Languages.GetLanString("IDS_MEDIUM");
            }
            else if (nPos <= 45)
            {
                SldSensitivity.Text = Languages.GetLanString("IDS_HIGH");
            }
            else if (nPos <= 55)
            {
                SldSensitivity.Text = Languages.GetLanString("IDS_VERYHIGH");
            }
            tooltipForTrackBar.SetToolTip(SldSensitivity, SldSensitivity.Text);
        }
        private ThrottleButton TbFastBackwardsPlay
        {
            get
            {
                return _tbFastBackwardsPlay;
            }
            set
            {
                if (_tbFastBackwardsPlay != value)
                {
                    if (_tbFastBackwardsPlay != null)
                    {
                        _tbFastBackwardsPlay.Change -= TbFastBackwardsPlay_Change;
                        _tbFastBackwardsPlay.MouseDown -= TbFastBackwardsPlay_MouseDown;
                        _tbFastBackwardsPlay.MouseUp -= TbFastBackwardsPlay_MouseUp;
                    }
                    _tbFastBackwardsPlay = value;
                    if (_tbFastBackwardsPlay != null)
                    {
                        _tbFastBackwardsPlay.Change += TbFastBackwardsPlay_Change;
                        _tbFastBackwardsPlay.MouseDown += TbFastBackwardsPlay_MouseDown;
                        _tbFastBackwardsPlay.MouseUp += TbFastBackwardsPlay_MouseUp;
                    }
                }
            }
        }
        /// <summary>
        /// Turning the backward throttle sets the play speed from its value, starts backward play
        /// and shows the value in the caption. With synchronized playback, a non-stale playback is
        /// selected on the shared timeline first.
        /// </summary>
        private void TbFastBackwardsPlay_Change(object sender, EventArgs eventArgs)
        {
            if (PlaybackObject == null || PlaybackObject.Player == null)
            {
                return;
            }
            if (PlaybackObject.SynchronizedPlayback)
            {
                LocalServices.PlaybackTimeline.SelectNonStalePlayback();
            }
            // The opposite throttle is returned to its default, so only one direction shows a
            // speed.
            TbFastForwardsPlay.SetDefault();
            // Negative throttle values are clamped to 0 before becoming the play speed.
            PlaybackObject.PlaySpeed = System.Math.Max(0, TbFastBackwardsPlay.Value);
            PlaybackObject.PlayBackwards();
            // The localized caption's "[XXX]" placeholder is replaced by the throttle value, for
            // example 8 gives the skip-8-frames text.
            TbFastBackwardsPlay.Caption = Languages.GetLanString("IDS_SKIP_N_FRAMES").Replace("[XXX]", TbFastBackwardsPlay.Value.ToString());
        }
        /// <summary>
        /// Pressing the left button starts backward play at once, and the toolbar buttons are
        /// updated to match.
        /// </summary>
        private void TbFastBackwardsPlay_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs eventArgs)
        {
            if (eventArgs.LeftButton == System.Windows.Input.MouseButtonState.Pressed)
            {
                PlaybackObject.PlayBackwards();
                UpdatePlaybackButtons();
            }
        }
        /// <summary>
        /// Releasing the left button stops fast playback. Otherwise, a pressed right button opens
        /// the speed menu for the backward direction.
        /// </summary>
        private void TbFastBackwardsPlay_MouseUp(object sender, System.Windows.Input.MouseButtonEventArgs eventArgs)
        {
            if (eventArgs.LeftButton == System.Windows.Input.MouseButtonState.Released)
            {
                StopFastPlayback();
            }
            else if (eventArgs.RightButton == System.Windows.Input.MouseButtonState.Pressed)
            {
                ShowPlaybackSpeedMenu(true);
            }
        }
        private ThrottleButton TbFastForwardsPlay
        {
            get
            {
                return _tbFastForwardsPlay;
            }
            set
            {
                if (_tbFastForwardsPlay != value)
                {
                    if (_tbFastForwardsPlay != null)
                    {
                        _tbFastForwardsPlay.Change -= TbFastForwardsPlay_Change;
                        _tbFastForwardsPlay.MouseDown -= TbFastForwardsPlay_MouseDown;
                        _tbFastForwardsPlay.MouseUp -= TbFastForwardsPlay_MouseUp;
                    }
                    _tbFastForwardsPlay = value;
                    if (_tbFastForwardsPlay != null)
                    {
                        _tbFastForwardsPlay.Change += TbFastForwardsPlay_Change;
                        _tbFastForwardsPlay.MouseDown += TbFastForwardsPlay_MouseDown;
                        _tbFastForwardsPlay.MouseUp += TbFastForwardsPlay_MouseUp;
                    }
                }
            }
        }
        /// <summary>
        /// The forward counterpart of TbFastBackwardsPlay_Change. It resets the backward throttle,
        /// sets the speed and calls Play.
        /// </summary>
        private void TbFastForwardsPlay_Change(object sender, EventArgs eventArgs)
        {
            if (PlaybackObject == null || PlaybackObject.Player == null)
            {
                return;
            }
            if (PlaybackObject.SynchronizedPlayback)
            {
                LocalServices.PlaybackTimeline.SelectNonStalePlayback();
            }
            TbFastBackwardsPlay.SetDefault();
            PlaybackObject.PlaySpeed = System.Math.Max(0, TbFastForwardsPlay.Value);
            PlaybackObject.Play();
            TbFastForwardsPlay.Caption = Languages.GetLanString("IDS_SKIP_N_FRAMES").Replace("[XXX]", TbFastForwardsPlay.Value.ToString());
        }
        /// <summary>
        /// The null check here returns before Play when there is no playback.
        /// </summary>
        private void TbFastForwardsPlay_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs eventArgs)
        {
            if (eventArgs.LeftButton == System.Windows.Input.MouseButtonState.Pressed)
            {
                if (PlaybackObject == null)
                {
                    return;
                }
                PlaybackObject.Play();
                UpdatePlaybackButtons();
            }
        }
        /// <summary>
        /// Releasing the left button stops fast playback. Otherwise, a pressed right button opens
        /// the speed menu for the forward direction.
        /// </summary>
        private void TbFastForwardsPlay_MouseUp(object sender, System.Windows.Input.MouseButtonEventArgs eventArgs)
        {
            if (eventArgs.LeftButton == System.Windows.Input.MouseButtonState.Released)
            {
                StopFastPlayback();
            }
            else if (eventArgs.RightButton == System.Windows.Input.MouseButtonState.Pressed)
            {
                ShowPlaybackSpeedMenu(false);
            }
        }
        /// <summary>
        /// Only stored and not wired. It is read to find the Export, Print and FullScreen items.
        /// </summary>
        private ToolStrip TbrMain
        {
            get
            {
                return _tbrMain;
            }
            set
            {
                _tbrMain = value;
            }
        }
        /// <summary>
        /// Wires the item-click and mouse-up handlers, plus the drop-down handlers of the "OSD" and
        /// "Field" items when present.
        /// </summary>
        private ToolStrip TbrPlayback
        {
            get
            {
                return _tbrPlayback;
            }
            set
            {
                if (_tbrPlayback != value)
                {
                    // A toolbar with no items is neither unhooked nor hooked, so handlers attach
                    // only to a populated toolbar.
                    if (_tbrPlayback != null && TbrPlayback.Items.Count > 0)
                    {
                        TbrPlayback.ItemClicked -= TbrPlayback_ButtonClick;
                        TbrPlayback.MouseUp -= TbrPlayback_MouseUp;
                        if (TbrPlayback.Items.ContainsKey("OSD"))
                        {
                            (TbrPlayback.Items["OSD"] as ToolStripDropDownItem).DropDownItemClicked -= TbrPlayback_ButtonMenuClick;
                        }
                        if (TbrPlayback.Items.ContainsKey("Field"))
                        {
                            (TbrPlayback.Items["Field"] as ToolStripDropDownItem).DropDownItemClicked -= TbrPlayback_ButtonMenuClick;
                        }
                    }
                    _tbrPlayback = value;
                    if (_tbrPlayback != null && TbrPlayback.Items.Count > 0)
                    {
                        TbrPlayback.ItemClicked += TbrPlayback_ButtonClick;
                        TbrPlayback.MouseUp += TbrPlayback_MouseUp;
                        if (TbrPlayback.Items.ContainsKey("OSD"))
                        {
                            (TbrPlayback.Items["OSD"] as ToolStripDropDownItem).DropDownItemClicked += TbrPlayback_ButtonMenuClick;
                        }
                        if (TbrPlayback.Items.ContainsKey("Field"))
                        {
                            (TbrPlayback.Items["Field"] as ToolStripDropDownItem).DropDownItemClicked += TbrPlayback_ButtonMenuClick;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Dispatches toolbar clicks by the clicked item's Tag string. Tags that match no case are
        /// ignored. Nothing happens when the playback is missing or disposed.
        /// </summary>
        public void TbrPlayback_ButtonClick(object sender, ToolStripItemClickedEventArgs eventArgs)
        {
            if (PlaybackObject == null || PlaybackObject.IsDisposed)
            {
                return;
            }
            ToolStripItem oItem = eventArgs.ClickedItem;
            ToolStripButton oButton = oItem as ToolStripButton;
            // Frame tolerance used by FirstFrame and LastFrame. It is 30 frames for the one board
            // type tested here and 1 frame for all others, so a cursor within that many frames of
            // a marker counts as sitting on it.
            int nFrameMarkerThreshold = PlaybackObject.Server.DVRBoard == EnumLanlanexBoards.Edgeware ? 30 : 1; //HD need consider the I frame is at window start position
            string sTag = (oItem.Tag != null) ? oItem.Tag.ToString() : string.Empty;
            // PlaybackObject.UI.Frm is read here, so the playback's own UI must have a form for
            // logging to succeed.
            _myLogger.DebugFormat("buttonName={0}, PlaybackObject:[{1}:{2}], snapFrm:{3}", sTag, PlaybackObject.CameraNumber, PlaybackObject.CameraAndDigitalPresetName, PlaybackObject.UI.Frm.Text);
            switch (sTag)
            {
                case "Sync":
                    // Synchronized playback follows the Sync button's check state.
                    PlaybackObject.SynchronizedPlayback = ((ToolStripButton)oItem).Checked;
                    break;
                case "FirstFrame":
                    // Jumping to the first frame is ignored in synchronized playback.
                    if (PlaybackObject.SynchronizedPlayback)
                    {
                        break;
                    }
                    // Pause is requested on the UI thread. The jump then runs from a pool thread
                    // that first waits for the pause to take effect.
                    PlaybackObject.Paused = true;
                    //wait until the playback frame is retrieved
                    ThreadPool.QueueUserWorkItem((x) =>
                    {
                        // Polls every 50 ms on the toolbar's UI thread, through Invoke, until
                        // Paused reads true. The counter allows up to 41 polls, about 2 seconds.
                        // After that the jump runs even if the playback never paused.
                        int nTimeOutCounts = 40;
                        bool isPlayBackPaused = false;
                        do
                        {
                            Thread.Sleep(50);
                            (sender as Control).Invoke(new Action(() =>
                            {
                                isPlayBackPaused = PlaybackObject.Paused;
                            }));
                            if (isPlayBackPaused)
                            {
                                break;
                            }
                        } while (nTimeOutCounts-- > 0);

                        (sender as Control).Invoke(new Action(() =>
                        {
                            // The jump is also made on the UI thread. A zoomed timeline goes to
                            // the range start. Without a range, it goes to frame 0.
                            if (PlaybackObject.RangeFramesCount != 0) //there are range frames
                            {
                                if (PlaybackObject.ZoomTimeline)
                                {
                                    PlaybackObject.CurrentFrame = PlaybackObject.StartRangeFrame;
                                }
                                else
                                {
                                    int cf = PlaybackObject.CurrentFrame;
                                    // Example with tolerance 1, range 100 to 200: frame 250 goes
                                    // to 200, frame 150 goes to 100, and frame 100 goes to 0
                                    // because it is below 101. Repeated presses therefore step
                                    // back from end to start to the beginning.
                                    if (cf >= PlaybackObject.EndRangeFrame + nFrameMarkerThreshold) // if it's current frame is larger than the end range, when click this button, the ui will set the current frame to end range
                                    {
                                        PlaybackObject.CurrentFrame = PlaybackObject.EndRangeFrame;
                                    }
                                    else if (cf >= PlaybackObject.StartRangeFrame + nFrameMarkerThreshold) // if it's current frame is no smaller than the start range , when click this button, the ui will set the current frame to start range
                                    {
                                        PlaybackObject.CurrentFrame = PlaybackObject.StartRangeFrame;
                                    }
                                    else // if the current frame is smaller than the start range, when click this button, the ui will set the current frame to the first frame of this footage
                                    {
                                        PlaybackObject.CurrentFrame = 0;
                                    }
                                }
                            }
                            else
                            {
                                PlaybackObject.CurrentFrame = 0;
                            }
                        }));
                    });
                    break;
                case "FrameReverse":
                    if (PlaybackObject.ZoomTimeline)
                    {
                        // Steps back one frame when paused, or one LargeChange of the playback
                        // slider when playing. It never goes below the range start when zoomed, or
                        // below 0 otherwise. Example: frame 10, playing, LargeChange 25 gives 0.
                        PlaybackObject.CurrentFrame = System.Math.Max(PlaybackObject.StartRangeFrame, PlaybackObject.CurrentFrame - (PlaybackObject.Paused ? 1 : (int)m_oUI.SldPlayback.LargeChange));
                    }
                    else
                    {
                        PlaybackObject.CurrentFrame = System.Math.Max(0, PlaybackObject.CurrentFrame - (PlaybackObject.Paused ? 1 : (int)m_oUI.SldPlayback.LargeChange));
                    }
                    break;
                case "ReverseFast":
                case "Reverse":
                case "Play":
                case "PlayFast":
                    // The clicked mode button is forced on, so the toolbar shows it even before
                    // UpdatePlaybackButtons runs.
                    if (oButton != null && !oButton.Checked)
                    {
                        oButton.Checked = true;
                    }
                    // -1 marks normal speed for Play and Reverse. 10000 marks fast play, which
                    // UpdatePlaybackButtons reads as playing fast because it is 0 or more.
                    PlaybackObject.PlaySpeed = (sTag == "Play" || sTag == "Reverse") ? -1 : 10000;
                    // The UI object is cast to Form, so the play commands are posted to its thread
                    // with BeginInvoke when this runs on another thread.
                    Form frm = (Form)m_oUI;
                    if (sTag == "Play" || sTag == "PlayFast")
                    {
                        if (frm.InvokeRequired)
                        {
                            frm.BeginInvoke(new MethodInvoker(PlaybackObject.Play));
                        }
                        else
                        {
                            PlaybackObject.Play();
                        }
                    }
                    else
                    {
                        if (frm.InvokeRequired)
                        {
                            frm.BeginInvoke(new MethodInvoker(PlaybackObject.PlayBackwards));
                        }
                        else
                        {
                            PlaybackObject.PlayBackwards();
                        }
                    }
                    // Refreshes the check states from the playback's resulting play mode.
                    UpdatePlaybackButtons();
                    break;
                case "Pause":
                    // Pause is ignored in synchronized playback.
                    if (PlaybackObject.SynchronizedPlayback)
                    {
                        break;
                    }
                    if (oButton != null && !oButton.Checked)
                    {
                        oButton.Checked = true;
                    }
                    // Returns the speed to normal, so a later play does not resume at a fast or
                    // throttle speed.
                    PlaybackObject.PlaySpeed = -1;
                    PlaybackObject.Paused = true;
                    UpdatePlaybackButtons();
                    break;
                case "FrameAdvance":
                    if (PlaybackObject.ZoomTimeline)
                    {
                        // Steps forward one frame when paused, or one LargeChange when playing. It
                        // is capped at the range end when zoomed, or at the last frame
                        // (TotalFrames - 1) otherwise.
                        PlaybackObject.CurrentFrame = System.Math.Min(PlaybackObject.EndRangeFrame, PlaybackObject.CurrentFrame + (PlaybackObject.Paused ? 1 : (int)m_oUI.SldPlayback.LargeChange));
                    }
                    else
                    {
                        PlaybackObject.CurrentFrame = System.Math.Min(PlaybackObject.TotalFrames - 1, PlaybackObject.CurrentFrame + (PlaybackObject.Paused ? 1 : (int)m_oUI.SldPlayback.LargeChange));
                    }
                    break;
                case "LastFrame":
                    // Like FirstFrame, this is ignored in synchronized playback, and the jump runs
                    // after the same pause wait on a pool thread.
                    if (PlaybackObject.SynchronizedPlayback)
                    {
                        break;
                    }
                    PlaybackObject.Paused = true;
                    //wait until the playback frame is retrieved
                    ThreadPool.QueueUserWorkItem((x) =>
                    {
                        int nTimeOutCounts = 40;
                        bool isPlayBackPaused = false;
                        do
                        {
                            Thread.Sleep(50);
                            (sender as Control).Invoke(new Action(() =>
                            {
                                isPlayBackPaused = PlaybackObject.Paused;
                            }));
                            if (isPlayBackPaused)
                            {
                                break;
                            }
                        } while (nTimeOutCounts-- > 0);

                        (sender as Control).Invoke(new Action(() =>
                        {
                            if (PlaybackObject.RangeFramesCount != 0) //there are range frames
                            {
                                if (PlaybackObject.ZoomTimeline)
                                {
                                    PlaybackObject.CurrentFrame = PlaybackObject.EndRangeFrame;
                                }
                                else
                                {
                                    int cf = PlaybackObject.CurrentFrame;
                                    // Example with tolerance 1, range 100 to 200, 1000 frames:
                                    // frame 199 goes to 999, frame 150 goes to 200, and frame 50
                                    // goes to 100. Repeated presses step forward from start to end
                                    // to the last frame.
                                    if (cf >= PlaybackObject.EndRangeFrame - nFrameMarkerThreshold) // if it's current frame is larger than the end range, when click this button, the ui will set the current frame to the last frame of this footage
                                    {
                                        PlaybackObject.CurrentFrame = PlaybackObject.TotalFrames - 1;
                                    }
                                    else if (cf >= PlaybackObject.StartRangeFrame - nFrameMarkerThreshold) // if it's current frame is no smaller than the start range , when click this button, the ui will set the current frame to end range
                                    {
                                        PlaybackObject.CurrentFrame = PlaybackObject.EndRangeFrame;
                                    }
                                    else // if the current frame is smaller than the start range, when click this button, the ui will set the current frame to start range
                                    {
                                        PlaybackObject.CurrentFrame = PlaybackObject.StartRangeFrame;
                                    }
                                }
                            }
                            else
                            {
                                // Without a range, the shared playback timeline's cursor for this
                                // playback's index is also redrawn.
                                PlaybackObject.CurrentFrame = PlaybackObject.TotalFrames - 1;
                                CPlaybackTimeline.RenderPlaybackTimelineCursor(PlaybackObject.ArrayIndex, "");
                            }
                        }));
                    });
                    break;
                case "Export":
                    HandleExport();
                    break;
                case "Print":
                    HandlePrint();
                    break;
                case "AutoLoop":
                    // Auto-loop follows the "AutoLoop" item's check state, looked up by name
                    // rather than taken from the clicked item.
                    PlaybackObject.AutoLoop = ((ToolStripButton)TbrPlayback.Items["AutoLoop"]).Checked;
                    break;
                case "OSD":
                    // Flips OSD visibility directly, as ToggleOSD does.
                    PlaybackObject.OSDVisible = !PlaybackObject.OSDVisible;
                    break;
                case "FullScreenPlay":
                    HandleFullScreen();
                    break;
                case "Field":
                    // Only a click on the split button's main part cycles the field. The drop-down
                    // part is handled by TbrPlayback_ButtonMenuClick.
                    if (((ToolStripSplitButton)oItem).ButtonPressed)
                    {
                        eMPEGFieldType eField = eMPEGFieldType.eMPEGFullField;
                        PlaybackObject.MPEGField = UpdateMPEGFieldUI(true, ref eField);
                    }
                    break;
                case "Tag":
                    HandleTag();
                    break;
            }
        }
        /// <summary>
        /// Handles the OSD and Field drop-down menus. "OSDVisible" toggles the on-screen display,
        /// "OSDSetConfig" opens its configuration, and F, AF and BF set the full, first or second
        /// MPEG field and update the Field image to match.
        /// </summary>
        private void TbrPlayback_ButtonMenuClick(object sender, ToolStripItemClickedEventArgs e)
        {
            CPlayback oPlayback = PlaybackObject;
            ToolStripItem oItem = e.ClickedItem;
            if (oItem.Name == "OSDVisible")
            {
                ToggleOSD();
            }
            else if (oItem.Name == "OSDSetConfig")
            {
                COSDConfig.OSDDisplayConfig();
            }
            else if (oItem.Name == "F")
            {
                eMPEGFieldType eField = eMPEGFieldType.eMPEGFullField;
                oPlayback.MPEGField = UpdateMPEGFieldUI(false, ref eField);
            }
            else if (oItem.Name == "AF")
            {
                eMPEGFieldType eField = eMPEGFieldType.eMPEGFirstField;
                oPlayback.MPEGField = UpdateMPEGFieldUI(false, ref eField);
            }
            else if (oItem.Name == "BF")
            {
                eMPEGFieldType eField = eMPEGFieldType.eMPEGSecondField;
                oPlayback.MPEGField = UpdateMPEGFieldUI(false, ref eField);
            }
        }
        /// <summary>
        /// When the fast-playback flag is set, releasing the mouse on the toolbar clears it,
        /// pauses, and returns the speed to normal.
        /// </summary>
        private void TbrPlayback_MouseUp(object sender, MouseEventArgs mouseEventArgs)
        {
            if (m_bFastPlaybackButtonDown)
            {
                m_bFastPlaybackButtonDown = false;
                CPlayback oPlayback = PlaybackObject;
                oPlayback.PlaySpeed = -1;
                oPlayback.Paused = true;
            }
        }
        private System.Windows.Forms.Timer TmrCacheStatus
        {
            get
            {
                return _tmrCacheStatus;
            }
            set
            {
                if (_tmrCacheStatus != value)
                {
                    if (_tmrCacheStatus != null)
                    {
                        TmrCacheStatus.Tick -= TmrCacheStatus_Tick;
                    }
                    _tmrCacheStatus = value;
                    if (_tmrCacheStatus != null)
                    {
                        TmrCacheStatus.Tick += TmrCacheStatus_Tick;
                    }
                }
            }
        }
        /// <summary>
        /// Each tick copies the cache totals into the status control. It shows disk cache status
        /// when any disk caching is active, and performs the one-time reduced-resolution follow-up.
        /// Exceptions are logged at debug level and swallowed, so the next tick runs normally.
        /// </summary>
        private void TmrCacheStatus_Tick(object sender, EventArgs eventArgs)
        {
            CPlayback oPlayback = PlaybackObject;
            try
            {
                if (oPlayback != null)
                {
                    if (oPlayback.Player != null)
                    {
                        int nCacheSize = oPlayback.Player.CacheSize;
                        oPlayback.CacheStatusControl.Total = nCacheSize;

                        // The cached count is capped at the total so the bar cannot overflow.
                        // Example: cache size 200 with 250 cached frames shows 200 of 200.
                        int cachedFrames = System.Math.Min(oPlayback.Player.CachedFrames, oPlayback.CacheStatusControl.Total);
                        oPlayback.CacheStatusControl.Value = cachedFrames;
                    }
                    if (oPlayback != null && !oPlayback.IsDisposed && oPlayback.Player != null)
                    {
                        if (oPlayback.Player.DiskCacheAll || oPlayback.Player.DiskCachePlayingFrames)
                        {
                            oPlayback.CacheStatusControl.DiskCacheStatus = oPlayback.Player.DiskCacheStatus;
                        }
                    }
                    // Runs once after reduced resolution is switched on, as soon as the player
                    // reports its status as ready. If resolution was not actually reduced,
                    // ReduceResolutionEx is applied and the cache snapshot from the switch-on is
                    // restored.
                    if (oPlayback.Player != null && oPlayback.Player.IsReduceResolutionStatusReady && m_bDoItOneTime)
                    {
                        m_bDoItOneTime = false;
                        if (!oPlayback.Player.IsAuctualReducedResolution)
                        {
                            oPlayback.Player.ReduceResolutionEx();
                            if (m_bPrevSaved)
                            {
                                oPlayback.Player.CacheAutoSense = m_bPrevAutoSense;
                                oPlayback.Player.DiskCacheAll = m_bPrevCachihgAll;
                                if (!m_bPrevAutoSense)
                                {
                                    oPlayback.Player.CacheThreads = m_nPrevCachingThreads;
                                    oPlayback.Player.CacheSize = m_nPrevCachingFrames;
                                }
                                UpdateCacheControlStatus();
                            }
                        }
                    }
                }
            }
            catch (Exception _e)
            {
                _myLogger.DebugFormat("RefreshTimeline() exception : {0}", _e.Message + Environment.NewLine + _e.StackTrace + Environment.NewLine + _e.TargetSite);
            }
        }
        /// <summary>
        /// These properties pass straight through to PlaybackObject and expect it to be set.
        /// </summary>
        public bool AutoLoop
        {
            get
            {
                return PlaybackObject.AutoLoop;
            }
            set
            {
                PlaybackObject.AutoLoop = value;
            }
        }
        public int BrightnessFactor
        {
            get
            {
                return PlaybackObject.BrightnessFactor;
            }
            set
            {
                PlaybackObject.BrightnessFactor = value;
            }
        }
        public double ContrastFactor
        {
            get
            {
                return PlaybackObject.ContrastFactor;
            }
            set
            {
                PlaybackObject.ContrastFactor = value;
            }
        }
        /// <summary>
        /// Runs the data helper's export with false as its argument. PrintData passes the same
        /// value to its print call.
        /// </summary>
        public void ExportData()
        {
            m_oDataUtils.ExportData(false);
        }
        /// <summary>
        /// Besides storing the index, the setter makes this playback the active one and scales both
        /// throttles to the player's nominal frame rate. It then rebuilds the export menu
        /// permissions.
        /// </summary>
        int IPlaybackContainer.FocusIndex
        {
            get
            {
                return m_nFocusIndex;
            }
            set
            {
                m_nFocusIndex = value;
                CPlayback oPlayback = PlaybackObject;
                if (oPlayback.ArrayIndex > -1) //in native screen 
                {
                    RunningPlaybacksManager.CurrentActivePlaybackIndex = oPlayback.ArrayIndex;
                }
                CannedFeed oPlayer = oPlayback.Player;
                if (oPlayer != null)
                {
                    if (TbFastBackwardsPlay != null)
                    {
                        // Range is 6 times and -5 times the frame rate, with at least 1 fps.
                        // Example: 30 fps gives 180 and -150, and 0 fps gives 6 and -5.
                        int nNominalFPSMax = (int)(6 * System.Math.Max(1, oPlayer.NominalFPS));
                        TbFastBackwardsPlay.MaxVal = nNominalFPSMax;
                        TbFastBackwardsPlay.MinVal = -(int)(5 * System.Math.Max(1, oPlayer.NominalFPS));
                    }
                    if (TbFastForwardsPlay != null)
                    {
                        int nNominalFPSMax = (int)(6 * System.Math.Max(1, oPlayer.NominalFPS));
                        TbFastForwardsPlay.MaxVal = nNominalFPSMax;
                        TbFastForwardsPlay.MinVal = -(int)(5 * System.Math.Max(1, oPlayer.NominalFPS));
                    }
                }
                this.ResetExportPermissions();
            }
        }
        public bool GrayScale
        {
            get
            {
                return PlaybackObject.GrayScale;
            }
            set
            {
                PlaybackObject.GrayScale = value;
            }
        }
        /// <summary>
        /// The playback this helper drives. Most members use it without a null check, and Dispose
        /// sets it to null.
        /// </summary>
        public CPlayback PlaybackObject
        {
            get;
            set;
        }
        public CDataUtils DataUtils
        {
            get { return m_oDataUtils; }
        }

        public void PrintData()
        {
            m_oDataUtils.PrintData(false);
        }
        /// <summary>
        /// Null-safe in both directions: it reads null and ignores writes when there is no
        /// playback.
        /// </summary>
        public VIGILClient.VIGILCom.VigilCommon.CServer Server
        {
            get
            {
                CPlayback pb = PlaybackObject;
                if (pb != null)
                {
                    return pb.Server;
                }
                return null;
            }
            set
            {
                if (PlaybackObject != null)
                {
                    PlaybackObject.Server = value;
                }
            }
        }
        public void AnalyticsSettings()
        {
            PlaybackObject.AnalyticsSettings();
        }
        /// <summary>
        /// Sets the check state of the five mode buttons from the playback's buffered play mode and
        /// speed. Throttles go back to default when the speed is not a throttle speed. Any
        /// exception is logged at error level, and the buttons not yet set keep their previous
        /// state.
        /// </summary>
        public void UpdatePlaybackButtons()
        {
            try
            {
                bool bIsReversePressed = false;
                bool bIsForwardPressed = false;
                CPlayback.EnumPlayMode ePlaybackMode = CPlayback.EnumPlayMode.eStop;
                bool bPlayingFast = false;
                if (TbrPlayback == null || PlaybackObject.IsDisposed)
                {
                    return;
                }
                ePlaybackMode = PlaybackObject.BufferedPlayMode;
                bPlayingFast = PlaybackObject.PlaySpeed >= 0 ? true : false;
                // Speeds from 1 to 120 keep the throttle's setting. -1 (normal), 0, and 10000
                // (fast toolbar play) reset both throttles. Example: speed 10000 marks playing
                // fast and also resets the throttles.
                if (PlaybackObject.PlaySpeed <= 0 || PlaybackObject.PlaySpeed > 120)
                {
                    TbFastBackwardsPlay.SetDefault();
                    TbFastForwardsPlay.SetDefault();
                }
                _myLogger.DebugFormat("UpdatePlaybackButtons->ePlaybackMode: {0}, bPlayingFast: {1}", ePlaybackMode, bPlayingFast);
                switch (ePlaybackMode)
                {
                    case CPlayback.EnumPlayMode.eBackwards:
                        // Backward at any speed of 0 or more checks ReverseFast. Normal speed -1
                        // checks Reverse.
                        bIsReversePressed = bPlayingFast;
                        ((ToolStripButton)UIHelper.GetToolStripItem(TbrPlayback, "ReverseFast")).Checked = bIsReversePressed;
                        ((ToolStripButton)UIHelper.GetToolStripItem(TbrPlayback, "Reverse")).Checked = !bIsReversePressed;
                        ((ToolStripButton)UIHelper.GetToolStripItem(TbrPlayback, "Pause")).Checked = false;
                        ((ToolStripButton)UIHelper.GetToolStripItem(TbrPlayback, "Play")).Checked = false;
                        ((ToolStripButton)UIHelper.GetToolStripItem(TbrPlayback, "PlayFast")).Checked = false;
                        bIsReversePressed = PlaybackObject.PlaySpeed >= 0 ? true : false;
                        break;
                    // Stopped shows Pause as the only checked mode and resets both throttles.
                    case CPlayback.EnumPlayMode.eStop:
                        ((ToolStripButton)UIHelper.GetToolStripItem(TbrPlayback, "ReverseFast")).Checked = false;
                        ((ToolStripButton)UIHelper.GetToolStripItem(TbrPlayback, "Reverse")).Checked = false;
                        ((ToolStripButton)UIHelper.GetToolStripItem(TbrPlayback, "Pause")).Checked = true;
                        ((ToolStripButton)UIHelper.GetToolStripItem(TbrPlayback, "Play")).Checked = false;
                        ((ToolStripButton)UIHelper.GetToolStripItem(TbrPlayback, "PlayFast")).Checked = false;
                        TbFastBackwardsPlay.SetDefault();
                        TbFastForwardsPlay.SetDefault();
                        break;
                    // Forward at any speed of 0 or more checks PlayFast. Normal speed -1 checks
                    // Play.
                    case CPlayback.EnumPlayMode.eForwards:
                        bIsForwardPressed = bPlayingFast;
                        ((ToolStripButton)UIHelper.GetToolStripItem(TbrPlayback, "ReverseFast")).Checked = false;
                        ((ToolStripButton)UIHelper.GetToolStripItem(TbrPlayback, "Reverse")).Checked = false;
                        ((ToolStripButton)UIHelper.GetToolStripItem(TbrPlayback, "Pause")).Checked = false;
                        ((ToolStripButton)UIHelper.GetToolStripItem(TbrPlayback, "Play")).Checked = !bIsForwardPressed;
                        ((ToolStripButton)UIHelper.GetToolStripItem(TbrPlayback, "PlayFast")).Checked = bIsForwardPressed;
                        break;
                }
            }
            catch (Exception e)
            {
                _myLogger.Error(e.Message);
            }
        }
        /// <summary>
        /// The inverse of the slider position within its range, so moving the slider up lowers the
        /// value. Example: minimum 5, maximum 55, position 15 gives 45. UpdateSensitivitySlider
        /// applies the same inverse in the other direction.
        /// </summary>
        public int Sensitivity
        {
            get
            {
                return SldSensitivity.Maximum - SldSensitivity.Value + SldSensitivity.Minimum;
            }
        }
        bool IPlaybackContainer.StretchPlayback
        {
            get
            {
                return PlaybackObject.StretchPlayback;
            }
        }
        /// <summary>
        /// Reading expects a playback. Writing is ignored when there is none.
        /// </summary>
        bool IPlaybackContainer.Suspended
        {
            get
            {
                return PlaybackObject.Suspended;
            }
            set
            {
                if (PlaybackObject != null)
                {
                    PlaybackObject.Suspended = value;
                }
            }
        }

        public bool PanoRotateEnable
        {
            get { return PlaybackObject.PanoRotateEnable; }
            set
            {
                PlaybackObject.PanoRotateEnable = value;
            }

        }

        public ePanoDisplayType PanoDisplay
        {
            get
            {
                return PlaybackObject.PanoDisplay;
            }
            set
            {
                PlaybackObject.PanoDisplay = value;
            }
        }
        #endregion
        #region Methods
        /// <summary>
        /// Brings the feature controls in line with the current playback for the chosen advanced
        /// feature. eUnspecified means a plain refresh rather than a feature switch. Image,
        /// buffering, zoom and visual search values are loaded under SuppressUpdate. The field,
        /// sensitivity, range markers and audio-based state are then synced.
        /// </summary>
        public void UpdateAdvFeaturesUI(EnumAdvFeatures eAdvFeat = EnumAdvFeatures.eUnspecified)
        {
            DateTime dtStart = DateTime.FromOADate(0);
            DateTime dtEnd = DateTime.FromOADate(0);
            eMPEGFieldType eField = eMPEGFieldType.eMPEGFullField;
            // #	Set to indicate  fast change event invoking.
            if (eAdvFeat == EnumAdvFeatures.eUnspecified)
            {
                m_bChangingFeature = false; //Only when  changing features will be  set to true,
            }
            else
            {
                m_bChangingFeature = true;
            }
            // #	An adv feature button been clicked.
            if (m_bChangingFeature && (PlaybackObject != null))
            {
                // Set fast flag and set zoom status to current playback
                PlaybackObject.SetZoomStatus(eAdvFeat == EnumAdvFeatures.eZoom);
            }
            // #	Update adv features data and UI buttons of current playback.
            CPlayback oPlayback = PlaybackObject;
            // Suppression is raised before any controls are set so that the brightness, contrast,
            // grayscale and sensitivity handlers do not write back to the playback or pause it. It
            // is raised and lowered only when oPlayback is non-null.
            if (oPlayback != null)
            {
                SuppressUpdate = true;
                // In a plain refresh, m_bChangingFeature is false, so the mask follows the
                // playback's ShowMask. Any specific feature unchecks it, and through
                // ToggleShowMask that also clears the playback's mask flag.
                TbShowMask.Checked = eAdvFeat == EnumAdvFeatures.eUnspecified && (m_bChangingFeature || oPlayback.ShowMask);
                if (oPlayback.Server != null)
                {
                    // Reduced resolution can be chosen only on servers that allow it. The button
                    // keeps its state when there is no server.
                    TbReducedResolution.Enabled = oPlayback.Server.AllowReducedResolution;
                }
                if (eAdvFeat == EnumAdvFeatures.eAdjustImage)
                {
                    SldBrightness.Value = oPlayback.BrightnessFactor;
                    // The contrast factor is scaled back to slider units, so 1.25 becomes 125.
                    // This is the inverse of UpdateContrast.
                    SldContrast.Value = (int)(oPlayback.ContrastFactor * 100);
                    TbGrayscale.Checked = oPlayback.GrayScale;
                }
                else if (eAdvFeat == EnumAdvFeatures.eBuffering)
                {
                    // Runs one tick at once, so the buffering view shows current figures without
                    // waiting for the timer.
                    TmrCacheStatus_Tick(TmrCacheStatus, new EventArgs());
                }
                // Zoom turns panorama control off, shows only the source video and clears the zoom
                // rate indicator.
                if (eAdvFeat == EnumAdvFeatures.eZoom)
                {
                    if (PlaybackObject != null)
                    {
                        PlaybackObject.ScreenControl.PanoramaCtrl = false;
                        PlaybackObject.PanoDisplay = ePanoDisplayType.eSourceVideoOnly;
                        PlaybackObject.ScreenControl.ShowZoomRate(0);
                    }
                }
                else if (eAdvFeat == EnumAdvFeatures.eUnspecified)
                {
                    // In a plain refresh, panorama and the PTZ line are shown when the mask is off
                    // and hidden when it is on.
                    if (TbShowMask.Checked == false)
                    {
                        if (PlaybackObject != null)
                        {
                            PlaybackObject.ScreenControl.PanoramaCtrl = true;
                            PlaybackObject.PanoDisplay = ePanoDisplayType.eSourceAnd360;
                            PlaybackObject.ScreenControl.ShowPTZLine = true;
                        }
                    }
                    else
                    {
                        if (PlaybackObject != null)
                        {
                            PlaybackObject.ScreenControl.PanoramaCtrl = false;
                            PlaybackObject.PanoDisplay = ePanoDisplayType.eSourceVideoOnly;
                            PlaybackObject.ScreenControl.ShowPTZLine = false;
                        }
                    }
                    // Only a plain refresh syncs the reduced-resolution button from the playback.
                    TbReducedResolution.Checked = oPlayback.ReducedResolution;
                }
                else
                {
                    // Any other feature except zoom restores panorama control and the
                    // source-plus-360 display.
                    if (PlaybackObject != null)
                    {
                        PlaybackObject.ScreenControl.PanoramaCtrl = true;
                        PlaybackObject.PanoDisplay = ePanoDisplayType.eSourceAnd360;
                    }
                }
                // Visual search fills the timeline with one row per entry of the playback's index
                // list, each coloured by record mode. It needs a server.
                if (eAdvFeat == EnumAdvFeatures.eVisualSrch)
                {
                    if (oPlayback.Server != null)
                    {
                        Parser oParserReal = oPlayback.GetCurrentIndexListParser();
                        // An empty parser is replaced by a fresh index list fetched with
                        // CGlobals.ProcTimeDifference.
                        if (string.IsNullOrEmpty(oParserReal.Data))
                        {
                            oParserReal = oPlayback.GetIndexList(false, CGlobals.ProcTimeDifference);
                        }
                        string sCameraAndPresetName = oPlayback.CameraAndDigitalPresetName;
                        // A frame date string of two characters or fewer is treated as absent, and
                        // the bound then keeps the OLE automation zero date.
                        if (oPlayback.GetDateByFrame(0).Length > 2)
                        {
                            dtStart = DateTime.Parse(oPlayback.GetDateByFrame(0));
                        }
                        if (oPlayback.GetDateByFrame(oPlayback.TotalFrames - 1).Length > 2)
                        {
                            dtEnd = DateTime.Parse(oPlayback.GetDateByFrame(oPlayback.TotalFrames - 1));
                        }
                        // Existing rows are removed first, so repeated calls do not stack
                        // duplicates.
                        TlVisualSearch.Rows.Clear();
                        if (oParserReal != null)
                        {
                            oParserReal.MoveFirst();
                            while (!oParserReal.IsEOF())
                            {
                                // ".000" is stripped before conversion. Text that does not convert
                                // becomes 1900-01-01 00:00 instead of throwing.
                                DateTime dtTimestamp = Vigil.Utils.NoneExceptionConvert.ToDateTimeWithDefault(
                                    oParserReal.Field("Starttime").Replace(".000", string.Empty), 
                                    DateTime.Parse("1900-1-1 00:00"));
                                DateTime dtEndTimestamp = Vigil.Utils.NoneExceptionConvert.ToDateTimeWithDefault(
                                    oParserReal.Field("Endtime").Replace(".000", string.Empty),
                                    DateTime.Parse("1900-1-1 00:00"));
                                // Each entry is clipped to the footage: its start is the later of
                                // the entry start and the first frame's date, and its end is the
                                // earlier of the entry end and the last frame's date.
                                TlVisualSearch.AddEntry(
                                    sCameraAndPresetName, 
                                    UIHelper.GetRecordModeColor(
                                        Vigil.Utils.NoneExceptionConvert.ToInt32WithDefault(
                                            oParserReal.Field("recordmode")
                                            )
                                        ), 
                                    DateTime.Compare(dtStart, dtTimestamp) > 0 ? dtStart : dtTimestamp, 
                                    DateTime.Compare(dtEnd, dtEndTimestamp) > 0 ? dtEndTimestamp : dtEnd, 
                                    oPlayback
                                    );
                                oParserReal.MoveNext();
                            }
                        }
                        TlVisualSearch.Playing = false;
                        TlVisualSearch.RenderCursor(string.Empty);
                        TlVisualSearch.Refresh();
                        //always free all resources when CComObject not used for avoid to cause harm to final source set.
                        if (oParserReal != null)
                        {
                            // The COM parser is released through FinalReleaseComObject once the
                            // rows are built.
                            Marshal.FinalReleaseComObject(oParserReal);
                        }
                    }
                }
                // Suppression is lowered before the field and sensitivity steps.
                // UpdateSensitivitySlider raises it again for its own write.
                SuppressUpdate = false;
                eField = oPlayback.MPEGField;
                UpdateMPEGFieldUI(false, ref eField);
                UpdateSensitivitySlider();
                // Every feature other than export range clears the range and resets the markers.
                if (eAdvFeat != EnumAdvFeatures.eExportRange)
                {
                    oPlayback.ClearRange();
                    ResetMarkerUI();
                }
                else if (oPlayback.MarkerStartFrameTimestamp != "-1" &&
                    oPlayback.MarkerEndFrameTimestamp == "-1")
                {
                    // In export range with a start marker but no end, the start button is checked
                    // again. The slider's selection start is saved and written back around that
                    // change.
                    int nStart = (int)oPlayback.SliderControl.SelectionStart;
                    CmdStartRange.Checked = true;
                    oPlayback.SliderControl.SelectionStart = nStart;
                }
                else
                {
                    CmdStartRange.Checked = false;
                }
                // Reapplies the playback's audio-based mode, which also clears the range.
                this.AudioBased(oPlayback.AudioBased);
            }
            // Cleared on every exit, including when there was no playback, so ToggleShowMask works
            // normally again afterwards.
            m_bChangingFeature = false;
        }
        /// <summary>
        /// Wires the click, hover and leave handlers of a visual-search timeline.
        /// </summary>
        private Timeline TlVisualSearch
        {
            get
            {
                return _tlVisualSearch;
            }
            set
            {
                if (_tlVisualSearch != value)
                {
                    if (_tlVisualSearch != null)
                    {
                        TlVisualSearch.EntryClick -= TlVisualSearch_EntryClick;
                        TlVisualSearch.EntryMouseMove -= TlVisualSearch_EntryMouseMove;
                        TlVisualSearch.LabelClick -= TlVisualSearch_LabelClick;
                        TlVisualSearch.LabelMouseMove -= TlVisualSearch_LabelMouseMove;
                        TlVisualSearch.MouseLeave -= TlVisualSearch_MouseLeave;
                    }
                    _tlVisualSearch = value;
                    if (_tlVisualSearch != null)
                    {
                        TlVisualSearch.EntryClick += TlVisualSearch_EntryClick;
                        TlVisualSearch.EntryMouseMove += TlVisualSearch_EntryMouseMove;
                        TlVisualSearch.LabelClick += TlVisualSearch_LabelClick;
                        TlVisualSearch.LabelMouseMove += TlVisualSearch_LabelMouseMove;
                        TlVisualSearch.MouseLeave += TlVisualSearch_MouseLeave;
                    }
                }
            }
        }
        /// <summary>
        /// Clicking an entry cues playback to the clicked time by timestamp and moves the POS
        /// display to the same time. Playback is then paused.
        /// </summary>
        private void TlVisualSearch_EntryClick(object sender, TimelineEventArgs eventArgs)
        {
            CPlayback oPlayback = PlaybackObject;
            oPlayback.CueingFrameType = EnumFrameCueConstants.eFrameCueUIByTimestamp;
            // The cursor date goes through CGlobals.FormatDateTime and is parsed back, and the
            // same formatted text is passed to the POS display.
            oPlayback.CueToTime(DateTime.Parse(CGlobals.FormatDateTime(eventArgs.CursorDate)), 0, EnumFrameCueConstants.eFrameCueUIByTimestamp);
            LocalServices.PosModule.POSSearchEngine.SyncPOSDisplayCueTo(PlaybackObject.Server, CGlobals.FormatDateTime(eventArgs.CursorDate));
            PlaybackObject.Paused = true;
        }
        /// <summary>
        /// While hovering, the status line shows the entry title and the cursor time. It is blanked
        /// before the timeline start or for untitled entries, and left untouched when the timeline
        /// has no positive span.
        /// </summary>
        private void TlVisualSearch_EntryMouseMove(object sender, TimelineEventArgs eventArgs)
        {
            if (TlVisualSearch.EndDate > TlVisualSearch.StartDate)
            {
                if (eventArgs.CursorDate < TlVisualSearch.StartDate || eventArgs.Title == string.Empty)
                {
                    TlVisualSearch.SearchStatus = string.Empty;
                }
                else
                {
                    // Doubled ampersands in the title are shown as single ones, which is how
                    // WinForms labels escape a literal "&".
                    TlVisualSearch.SearchStatus = " " + eventArgs.Title.Replace("&&", "&") + " : " + LanguagesHelper.LTR(CGlobals.FormatDateTime(eventArgs.CursorDate, false));
                }
            }
        }
        /// <summary>
        /// Behaves the same as an entry click: cue by timestamp, sync the POS display, then pause.
        /// </summary>
        private void TlVisualSearch_LabelClick(object sender, TimelineEventArgs eventArgs)
        {
            CPlayback oPlayback = PlaybackObject;
            oPlayback.CueingFrameType = EnumFrameCueConstants.eFrameCueUIByTimestamp;
            oPlayback.CueToTime(DateTime.Parse(CGlobals.FormatDateTime(eventArgs.CursorDate)), 0, EnumFrameCueConstants.eFrameCueUIByTimestamp);
            LocalServices.PosModule.POSSearchEngine.SyncPOSDisplayCueTo(PlaybackObject.Server, CGlobals.FormatDateTime(eventArgs.CursorDate));
            PlaybackObject.Paused = true;
        }
        private void TlVisualSearch_LabelMouseMove(object sender, TimelineEventArgs eventArgs)
        {
            if (TlVisualSearch.EndDate > TlVisualSearch.StartDate)
            {
                TlVisualSearch.SearchStatus = string.Empty;
            }
        }
        private void TlVisualSearch_MouseLeave(object sender, EventArgs eventArgs)
        {
            TlVisualSearch.SearchStatus = string.Empty;
        }
        /// <summary>
        /// Image adjustments turn filtering on and pause, so the change is shown on a still frame.
        /// The value is applied last.
        /// </summary>
        private void UpdateBrightness()
        {
            PlaybackObject.Player.FilterImage = true;
            PlaybackObject.Paused = true;
            PlaybackObject.BrightnessFactor = SldBrightness.Value;
        }
        private void UpdateContrast()
        {
            PlaybackObject.Player.FilterImage = true;
            PlaybackObject.Paused = true;
            // Slider units are hundredths, so 150 gives a factor of 1.5 and the reset value 100
            // gives 1.0.
            PlaybackObject.ContrastFactor = SldContrast.Value / 100.0;
        }
        private void UpdateGrayscale()
        {
            PlaybackObject.Player.FilterImage = true;
            PlaybackObject.Paused = true;
            PlaybackObject.GrayScale = TbGrayscale.Checked;
        }
        /// <summary>
        /// While the mask is shown, moves the slider to the inverse of the playback's stored
        /// sensitivity. Example: minimum 5, maximum 55, sensitivity 45 gives position 15.
        /// Suppression keeps SldSensitivity_Change from writing that value back.
        /// </summary>
        private void UpdateSensitivitySlider()
        {
            SuppressUpdate = true;
            if (TbShowMask.Checked)
            {
                SldSensitivity.Value = (SldSensitivity.Maximum + SldSensitivity.Minimum) - PlaybackObject.SmartSearchSensitivity;
            }
            SuppressUpdate = false;
        }
        /// <summary>
        /// A counter, not a flag: true adds one and false removes one, so nested suppressions stay
        /// in effect until each is lowered. Example: 1, then 2, then back to 1 is still suppressed.
        /// Every raise needs a matching lower.
        /// </summary>
        private bool SuppressUpdate
        {
            get
            {
                return m_nSuppressUpdateCount > 0;
            }
            set
            {
                if (value)
                {
                    m_nSuppressUpdateCount++;
                }
                else
                {
                    m_nSuppressUpdateCount--;
                }
            }
        }
        /// <summary>
        /// Pauses, returns the speed to normal and refreshes the buttons. In synchronized playback,
        /// the shared timeline is then resynchronized. Failures are logged at info level and not
        /// rethrown.
        /// </summary>
        private void StopFastPlayback()
        {

            try
            {
                // #	So in all 4 cases because we initiated micromanage, we need to stop it.
                CPlayback oPlayback = PlaybackObject;
                oPlayback.Paused = true;
                oPlayback.PlaySpeed = -1;
                this.UpdatePlaybackButtons();
                if (oPlayback.SynchronizedPlayback)
                {
                    LocalServices.PlaybackTimeline.Resynchronize();
                }
            }
            catch (Exception ee)
            {
                _myLogger.InfoFormat("StopFastPlayback exception: {0}", ee.Message);
            }
        }

        /// <summary>
        /// Holds the combo box only. No handlers are attached to it.
        /// </summary>
        private ComboBox CmbAudioChannel
        {
            get
            {
                return _cmbAudioChannel;
            }
            set
            {
                if (_cmbAudioChannel != value)
                {
                    _cmbAudioChannel = value;
                }
            }
        }

        /// <summary>
        /// Applies the UI's chosen one-based audio channel to the playback, then switches
        /// audio-based mode to match the chosen profile.
        /// </summary>
        private void PlaybackUI_AudioPlayProfileChanged(object sender, PlaybackUIAudioProfileEventArgs e)
        {
            PlaybackObject.AudioChannel = e.OneBasedAudioChannelNumber;
            this.AudioBased(e.AudioProfile == AudioPlaybackProfile.AudioBased);
            _myLogger.DebugFormat("Playback Audio profile changed to: Channel:{0}, AudioBased:{1}", e.OneBasedAudioChannelNumber, e.AudioProfile == AudioPlaybackProfile.AudioBased);
        }
        /// <summary>
        /// Audio-based playback disables reverse, print and the fast play buttons and hides both
        /// throttles. It then clears the range and has the playback update its slider. Turning it
        /// off reverses all of these.
        /// </summary>
        private void AudioBased(bool bAudioBased)
        {
            if (PlaybackObject == null)
            {
                return;
            }
            PlaybackObject.AudioBased = bAudioBased;
            if (TbrPlayback != null)
            {
                UIHelper.GetToolStripItem(TbrPlayback, "Reverse").Enabled = !bAudioBased;
                UIHelper.GetToolStripItem(TbrMain, "Print").Enabled = !bAudioBased;
                var oStripItem = UIHelper.GetToolStripItem(TbrPlayback, "ReverseFast");
                if (oStripItem != null)
                {
                    oStripItem.Enabled = !bAudioBased;
                }
                oStripItem = UIHelper.GetToolStripItem(TbrPlayback, "PlayFast");
                if (oStripItem != null)
                {
                    oStripItem.Enabled = !bAudioBased;
                }
            }
            TbFastBackwardsPlay.Visibility = bAudioBased ? System.Windows.Visibility.Hidden : System.Windows.Visibility.Visible;
            TbFastForwardsPlay.Visibility = bAudioBased ? System.Windows.Visibility.Hidden : System.Windows.Visibility.Visible;
            // Every mode change also clears the range and resets the markers, the same as pressing
            // Clear Range.
            this.CmdClearRange_Click(CmdClearRange, new EventArgs());
            PlaybackObject.UpdateSliderControl();
        }
		#region Export and print

		#region Members
		/// <summary>
		/// The export menu is created on demand for one playback index. The speed menu is created
		/// once, and the synchronize menu is only disposed here.
		/// </summary>
		private ContextMenuStripExport m_oContextMenuExport = null;
		private ContextMenuStripSpeed oCTXSpeed = null;
		private ContextMenuStripSynchronize oCTXSynchronize = null;
		#endregion

		/// <summary>
		/// Decides which export commands exist for this playback. Availability depends on server
		/// permissions, the number of running playbacks, tagged footage, audio-based mode and PTZ
		/// state. Separators are arranged and the toolbar Export item is enabled to match. For the
		/// one server type tested first, nothing is changed.
		/// </summary>
		private void ResetExportPermissions()
		{
			if (PlaybackObject.Server != null &&
				PlaybackObject.Server.Type == ServerType.HikServer)
			{
				return;
			}
			bool bExportCapable = false;
			int nPlaybackCount = RunningPlaybacksManager.GetPlaybackCount(false);
			// The menu is rebuilt whenever this helper's playback index differs from the index the
			// menu was made for.
			if (m_oContextMenuExport == null || m_oContextMenuExport.PlaybackIndex != PlaybackObject.ArrayIndex)
			{
				m_oContextMenuExport = new ContextMenuStripExport(PlaybackObject.ArrayIndex);
			}
			ToolStripItem oExport = UIHelper.GetToolStripItem(TbrMain, "Export");
			if (TbrPlayback != null && oExport != null)
			{
				// Export starts disabled and is enabled only below, when a server grants some
				// export permission.
				oExport.Enabled = false;
			}
			if (PlaybackObject.Server != null)
			{

				// Any one of three permissions makes export possible: footage export, audio export
				// in audio-based mode, or data export when the playback has data.
				bExportCapable = PlaybackObject.Server.HasFootageExportPermission(true) ||
					(PlaybackObject.AudioBased && PlaybackObject.Server.HasAudioExportPermission()) ||
					(PlaybackObject.HasData() && PlaybackObject.Server.HasDataExportPermission());
				if (TbrPlayback != null && oExport != null)
				{
					oExport.Enabled = bExportCapable;
				}
			}
			CServer oServer = PlaybackObject.Server;
			// Without export capability, the menu items keep whatever availability they had
			// before.
			if (bExportCapable)
			{
				m_oContextMenuExport.sep1.Available = true;
				// Audio-based playback with audio permission shows audio export alone.
				if (PlaybackObject.AudioBased && oServer.HasAudioExportPermission())
				{
					m_oContextMenuExport.mnuExportStillImage.Available = false;
					m_oContextMenuExport.mnuExportMP4.Available = false;
					m_oContextMenuExport.mnuExportMP4Ex.Available = false;
					m_oContextMenuExport.mnuExportMJP.Available = false;
					m_oContextMenuExport.mnuExportMJPEx.Available = false;
					m_oContextMenuExport.mnuExportAudio.Available = true;
					m_oContextMenuExport.mnuExportData.Available = false;
					m_oContextMenuExport.mnuExportMP4_R.Available = false;
					m_oContextMenuExport.mnuExportMP4Ex_R.Available = false;
					m_oContextMenuExport.mnuExportMJP_R.Available = false;
					m_oContextMenuExport.mnuExportMJPEx_R.Available = false;
				}
				else
				{
					// Still images need the still-image permission, and the playback must not be
					// stale.
					m_oContextMenuExport.mnuExportStillImage.Available = oServer.HasStillImageExportPermission() && !PlaybackObject.IsStale();
					// PTZ screens, and tagged digital-preset footage, get separate full-image and
					// current-view choices for BMP and JPG instead of the single BMP and JPG
					// items.
					if (PlaybackObject.IsScreenWithAnyPtz || (PlaybackObject.IsForTaggedFootage && PlaybackObject.IsDigitalPreset))
					{
						m_oContextMenuExport.mnuExportBMP.Available = false;
						m_oContextMenuExport.mnuExportJPG.Available = false;
						m_oContextMenuExport.mnuExportFullBMP.Available = true;
						m_oContextMenuExport.mnuExportCurrentBMP.Available = true;
						m_oContextMenuExport.mnuExportFullJPG.Available = true;
						m_oContextMenuExport.mnuExportCurrentJPG.Available = true;
					}
					else
					{
						m_oContextMenuExport.mnuExportBMP.Available = true;
						m_oContextMenuExport.mnuExportJPG.Available = true;
						m_oContextMenuExport.mnuExportFullBMP.Available = false;
						m_oContextMenuExport.mnuExportCurrentBMP.Available = false;
						m_oContextMenuExport.mnuExportFullJPG.Available = false;
						m_oContextMenuExport.mnuExportCurrentJPG.Available = false;
					}
					// Plain video export is offered for a single playback or for tagged footage.
					// The Ex variants are offered only when more playbacks are running and the
					// footage is not tagged. Example: three playbacks, untagged, with MP4
					// permission shows MP4Ex and hides MP4.
					m_oContextMenuExport.mnuExportMP4.Available = oServer.HasMP4ExportPermission() &&
						(nPlaybackCount == 1 || PlaybackObject.IsForTaggedFootage);
					m_oContextMenuExport.mnuExportMP4Ex.Available = oServer.HasMP4ExportPermission() &&
						nPlaybackCount > 1 && !PlaybackObject.IsForTaggedFootage;
					m_oContextMenuExport.mnuExportMJP.Available = oServer.HasAuthenticVideoExportPermission() &&
						(nPlaybackCount == 1 || PlaybackObject.IsForTaggedFootage);
					m_oContextMenuExport.mnuExportMJPEx.Available = oServer.HasAuthenticVideoExportPermission() &&
						nPlaybackCount > 1 && !PlaybackObject.IsForTaggedFootage;
					m_oContextMenuExport.mnuExportAudio.Available = oServer.AudioChannelCount > 0 && oServer.HasAudioExportPermission();
					m_oContextMenuExport.mnuExportData.Available = oServer.HasDataExportPermission() && PlaybackObject.HasData();
					// The rapid variants follow the same single-or-multiple split, but also need
					// the server to allow reduced resolution, except for tagged footage in the
					// single variants.
					m_oContextMenuExport.mnuExportMP4_R.Available = oServer.HasMP4RapidExportPermission() &&
						((nPlaybackCount == 1 && oServer.AllowReducedResolution) || PlaybackObject.IsForTaggedFootage);
					m_oContextMenuExport.mnuExportMJP_R.Available = oServer.HasAuthenticVideoRapidExportPermission() &&
						((nPlaybackCount == 1 && oServer.AllowReducedResolution) || PlaybackObject.IsForTaggedFootage);
					m_oContextMenuExport.mnuExportMP4Ex_R.Available = oServer.HasMP4RapidExportPermission() &&
						nPlaybackCount > 1 && oServer.AllowReducedResolution && !PlaybackObject.IsForTaggedFootage;
					m_oContextMenuExport.mnuExportMJPEx_R.Available = oServer.HasAuthenticVideoRapidExportPermission() &&
						nPlaybackCount > 1 && oServer.AllowReducedResolution && !PlaybackObject.IsForTaggedFootage;
				}
				// Image items count only if the still-image parent is also available.
				bool bImages = m_oContextMenuExport.mnuExportBMP.Available ||
					m_oContextMenuExport.mnuExportJPG.Available ||
					m_oContextMenuExport.mnuExportFullBMP.Available ||
					m_oContextMenuExport.mnuExportCurrentBMP.Available ||
					m_oContextMenuExport.mnuExportFullJPG.Available ||
					m_oContextMenuExport.mnuExportCurrentJPG.Available;
				bImages &= m_oContextMenuExport.mnuExportStillImage.Available;
				bool bMPEG = m_oContextMenuExport.mnuExportMP4.Available ||
					m_oContextMenuExport.mnuExportMP4Ex.Available ||
					m_oContextMenuExport.mnuExportMP4_R.Available ||
					m_oContextMenuExport.mnuExportMP4Ex_R.Available ||
					m_oContextMenuExport.mnuExportMJP.Available ||
					m_oContextMenuExport.mnuExportMJPEx.Available ||
					m_oContextMenuExport.mnuExportMJP_R.Available ||
					m_oContextMenuExport.mnuExportMJPEx_R.Available;
				bool bAny = m_oContextMenuExport.mnuExportMP4.Available ||
					m_oContextMenuExport.mnuExportMP4Ex.Available ||
					m_oContextMenuExport.mnuExportMP4_R.Available ||
					m_oContextMenuExport.mnuExportMP4Ex_R.Available ||
					m_oContextMenuExport.mnuExportMJP.Available ||
					m_oContextMenuExport.mnuExportMJPEx.Available ||
					m_oContextMenuExport.mnuExportMJP_R.Available ||
					m_oContextMenuExport.mnuExportMJPEx_R.Available ||
					m_oContextMenuExport.mnuExportStillImage.Available ||
					m_oContextMenuExport.mnuExportAudio.Available ||
					m_oContextMenuExport.mnuExportData.Available;
				// The first separator appears only when both image and video items are present.
				m_oContextMenuExport.sep0.Available = bImages && bMPEG;
				if (bAny)
				{
					// The second separator appears only when data export sits alongside images or
					// video.
					m_oContextMenuExport.sep1.Available = m_oContextMenuExport.mnuExportData.Available && (bImages || bMPEG);
				}
			}
		}
		/// <summary>
		/// Opens the speed menu at the cursor, with its direction set from bBackwards. An item is
		/// checked only when the playback already plays in that direction and its text equals the
		/// speed followed by "X".
		/// </summary>
		private void ShowPlaybackSpeedMenu(bool bBackwards)
		{
			if (oCTXSpeed == null)
			{
				oCTXSpeed = new ContextMenuStripSpeed(1);
			}
			oCTXSpeed.Direction = bBackwards ? -1 : 1;
			CPlayback oPlayback = PlaybackObject;
			if (oPlayback != null)
			{
				foreach (var oStripItem in oCTXSpeed.Items)
				{
					ToolStripMenuItem oItem = (ToolStripMenuItem)oStripItem;
					if ((oPlayback.PlayMode == CPlayback.EnumPlayMode.eForwards && !bBackwards) ||
						(oPlayback.PlayMode == CPlayback.EnumPlayMode.eBackwards && bBackwards))
					{
						// Example: playing forward at speed 4 checks the item reading "4X". At
						// normal speed -1, the text "-1X" matches nothing.
						oItem.Checked = (oPlayback.PlaySpeed.ToString() + "X").Trim() == oItem.Text.Trim();
					}
					else
					{
						oItem.Checked = false;
					}
				}
				oCTXSpeed.Show(Cursor.Position);
			}
		}
		/// <summary>
		/// Rebuilds export permissions, then pauses and shows the export menu at the cursor.
		/// Still-image export is disabled when the current frame is restricted.
		/// </summary>
		public void HandleExport()
		{
			CPlayback oPlayback = PlaybackObject;
			this.ResetExportPermissions();
			// No menu is shown when the permission step returned early before any menu was
			// created.
			if (m_oContextMenuExport == null)
			{
				return;
			}
			oPlayback.Paused = true;
			m_oContextMenuExport.mnuExportStillImage.Enabled = !oPlayback.Player.IsCurrentFrameRestricted();
			m_oContextMenuExport.Show(Cursor.Position);
		}
		/// <summary>
		/// Clears digital PTZ and the zoom rate before switching the playback to full screen. Any
		/// failure there is written to the console, and the main toolbar's FullScreen button is
		/// unchecked in every case.
		/// </summary>
		public void HandleFullScreen()
		{
			try
			{
				CPlayback oPlayback = PlaybackObject;
				oPlayback.ResetDigitalPTZ();
				oPlayback.ScreenControl.ShowZoomRate(0);
				oPlayback.FullScreen = true;
			}
			catch (Exception _e)
			{
				Console.WriteLine(_e);
			}
			ToolStripButton oButton = (ToolStripButton)UIHelper.GetToolStripItem(TbrMain, "FullScreen");
			if (TbrMain != null && oButton != null)
			{
				oButton.Checked = false;
			}
		}
		/// <summary>
		/// Pauses first, so the printed image is the frame on screen.
		/// </summary>
		public void HandlePrint()
		{
			CPlayback oPlayback = PlaybackObject;
			oPlayback.Paused = true;
			oPlayback.PrintBMP();
		}
		/// <summary>
		/// Pauses first, then tags footage from this playback.
		/// </summary>
		public void HandleTag()
		{
			CPlayback oPlayback = PlaybackObject;
			oPlayback.Paused = true;
			modTaggedFootage.TagFootageFromPlayback(oPlayback);
		}
		public void ToggleOSD()
		{
			CPlayback oPlayback = PlaybackObject;
			oPlayback.OSDVisible = !oPlayback.OSDVisible;
		}
		/// <summary>
		/// Turns smart search off and reprocesses the original index list. It then resets the
		/// slider to 25 and runs its change handler, which sets the label for positions 16 to 25
		/// and writes the sensitivity when the mask is shown.
		/// </summary>
		public void ResetSmartSearch()
		{
			CPlayback oPlayback = PlaybackObject;
			oPlayback.SearchParameters.IsWithSmartSearch = false;
			oPlayback.ProcessIndexList(oPlayback.OriginalIndexList, true, true);
			SldSensitivity.Value = 25;
			SldSensitivity_Change(SldSensitivity, new EventArgs());
		}
		/// <summary>
		/// Stores the mask state on the playback. Outside a feature switch it also sets panorama,
		/// zoom rate and PTZ line for mask or normal view. Showing the mask syncs the slider from
		/// the playback, and the screen is always repainted.
		/// </summary>
		private void ToggleShowMask(bool bShow)
		{
			CPlayback oPlayback = PlaybackObject;
			oPlayback.ShowMask = bShow;
			// During UpdateAdvFeaturesUI, that method sets the panorama and PTZ display itself.
			if (!m_bChangingFeature)
			{
				if (bShow)
				{
					oPlayback.ScreenControl.PanoramaCtrl = false;
					oPlayback.ScreenControl.ShowZoomRate(0);
					oPlayback.ScreenControl.ShowPTZLine = false;
					oPlayback.ShowMask = true;
				}
				else
				{
					oPlayback.ScreenControl.PanoramaCtrl = true;
					oPlayback.ScreenControl.ShowPTZLine = true;
					oPlayback.ShowMask = false;
				}
			}
			if (!m_bChangingSmrtSrchUIByCode)
			{
				if (bShow)
				{
					m_bChangingSmrtSrchUIByCode = true;

					m_bChangingSmrtSrchUIByCode = false;
					this.UpdateSensitivitySlider();
				}
			}
			//showMask to screen
			oPlayback.ScreenControl.Refresh(false);
		}
		/// <summary>
		/// Reruns smart search while keeping the chosen MPEG field. Zoom is reset first. A new
		/// index list is fetched and processed only when the mask has changed or no earlier result
		/// exists. Otherwise only the mask is redrawn.
		/// </summary>
		private void ExecuteSmartSearch()
		{
			CPlayback oPlayback = PlaybackObject;
			oPlayback.ResetZoom(true);
			// The field is saved before the search and written back afterwards, and the toolbar
			// image is synced to it.
			eMPEGFieldType eField = oPlayback.MPEGField;
			if (oPlayback.HasMaskChanged() || string.IsNullOrEmpty(oPlayback.LastSmartSearchIndexList))
			{
				oPlayback.GetIndexList(true);
				oPlayback.ProcessIndexList(oPlayback.LastSmartSearchIndexList, true, true, null, true, true);
			}
			else
			{
				oPlayback.DrawMask();
			}
			oPlayback.MPEGField = eField;
			this.UpdateMPEGFieldUI(false, ref eField);
		}
		#endregion
		/// <summary>
		/// Disposes managed parts and suppresses finalization, so the finalizer does not run again.
		/// </summary>
		void IDisposable.Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		/// <summary>
		/// The IsDisposed guard makes repeated calls do nothing. Timer, menus, tooltip container
		/// and components are released only when disposing. Throttle, toolbar, tooltip and
		/// data-helper cleanup runs on both paths, and the playback reference is dropped last.
		/// </summary>
		private void Dispose(bool disposing)
		{
			if (!IsDisposed)
			{
				if (disposing && components != null)
				{
					// The timer is stopped before disposal so no further tick reaches
					// TmrCacheStatus_Tick.
					if (_tmrCacheStatus != null)
					{
						_tmrCacheStatus.Enabled = false;
						_tmrCacheStatus.Dispose();
						_tmrCacheStatus = null;
					}
					if (m_oContextMenuExport != null)
					{
						m_oContextMenuExport.Dispose();
						m_oContextMenuExport = null;
					}
					if (oCTXSpeed != null)
					{
						oCTXSpeed.Dispose();
						oCTXSpeed = null;
					}
					if (oCTXSynchronize != null)
					{
						oCTXSynchronize.Dispose();
						oCTXSynchronize = null;
					}
					components.Dispose();
					components = null;
				}
				// Detaching the throttle handlers keeps the throttle buttons from calling into
				// this disposed helper.
				if (_tbFastBackwardsPlay != null)
				{
					_tbFastBackwardsPlay.Change -= TbFastBackwardsPlay_Change;
					_tbFastBackwardsPlay.MouseDown -= TbFastBackwardsPlay_MouseDown;
					_tbFastBackwardsPlay.MouseUp -= TbFastBackwardsPlay_MouseUp;
					_tbFastBackwardsPlay = null;
				}
				if (_tbFastForwardsPlay != null)
				{
					_tbFastForwardsPlay.Change -= TbFastForwardsPlay_Change;
					_tbFastForwardsPlay.MouseDown -= TbFastForwardsPlay_MouseDown;
					_tbFastForwardsPlay.MouseUp -= TbFastForwardsPlay_MouseUp;
					_tbFastForwardsPlay = null;
				}
				if (tooltipForTrackBar != null)
				{
					tooltipForTrackBar.Dispose();
				}
				if (m_oDataUtils != null) m_oDataUtils.Dispose();
				// Unhooks the toolbar and its OSD and Field drop-downs, mirroring the wiring done
				// in the TbrPlayback setter.
				if (TbrPlayback != null)
				{
					TbrPlayback.ItemClicked -= TbrPlayback_ButtonClick;
					TbrPlayback.MouseUp -= TbrPlayback_MouseUp;
					if (TbrPlayback.Items.ContainsKey("OSD"))
					{
						(TbrPlayback.Items["OSD"] as ToolStripDropDownItem).DropDownItemClicked -= TbrPlayback_ButtonMenuClick;
					}
					if (TbrPlayback.Items.ContainsKey("Field"))
					{
						(TbrPlayback.Items["Field"] as ToolStripDropDownItem).DropDownItemClicked -= TbrPlayback_ButtonMenuClick;
					}
				}
				// Clearing the playback makes later handler calls find no playback. The container
				// reports disposal through IsDisposedOfContainer.
				PlaybackObject = null;
				IsDisposed = true;
			}
		}
		bool IPlaybackContainer.IsDisposedOfContainer
		{
			get
			{
				return IsDisposed;
			}
		}
		/// <summary>
		/// Finalizer path: only the cleanup outside the disposing branch runs.
		/// </summary>
		~CPlaybackFormHelper()
		{
			Dispose(false);
		}
		#endregion
		public void RefreshUi()
		{ }
	}
}
