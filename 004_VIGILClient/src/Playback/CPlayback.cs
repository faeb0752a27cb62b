/*
 * Drives one recorded-video pane by wrapping a CannedFeed COM player and binding it to the pane's
 * picture box, playback slider, view-degree trackbar, PTZ timer, status panel and container. The
 * usual order is: set Server and SearchParameters, bind the controls, call GetIndexList to fetch
 * an index list over a socket, then ProcessIndexList to load it into the player, and finally
 * SearchPOS. From then on, window messages from the player arrive in
 * ComMsgReceiverForPlyybackStatus_VigilCOMWndMsgArrived. That handler funnels into
 * ProcessFrameStatusChanged, which moves the slider, applies deferred cues, refreshes the POS or
 * Garbenia OSD, person images and the status text, and sends user-audit events. Most properties
 * read or write the shared m_searchParams or forward to Player. Player is set to null by Dispose,
 * which is why so many members check for null first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ATLCANNEDFEEDCLIENTLib;
using ATLDIRECTDRAWRENDERERLib;
using ATLLIVEFEEDCLIENTLib;
using ePanoDisplayType = ATLCANNEDFEEDCLIENTLib.ePanoDisplayType;
using eViewMode = ATLCANNEDFEEDCLIENTLib.eViewMode;
using EnumReducedResolution = ATLCANNEDFEEDCLIENTLib.EnumReducedResolution;
using EnumReducedResolutionQuality = ATLCANNEDFEEDCLIENTLib.EnumReducedResolutionQuality;
using ATLPARSERLib;
using ATLREQUESTLib;
using ATLSOCKETLib;
using BriraZo.NET;
using VIGILClient.Analytics.ANPR;
using VIGILClient.ClientSettings;
using VIGILClient.Garbenia;
using VIGILClient.Garbenia.API;
using VIGILClient.POS;
using VIGILClient.Utils;
using VIGILClient.VIGILCom.Common;
using VIGILClient.VIGILCom.Helpers;
using VIGILClient.VIGILCom.VASettings;
using VIGILClient.VIGILCom.VigilCommon;
using VIGILClient.VPOS;
using VIGILClient.VPOS.UI;
using Vigil.ATLComUtils;
using Vigil.General;
using Vigil.Gui;
using Vigil.Gui.Controls;
using Vigil.Localization;
using Vigil.Theme;
using Vigil.PInvoke;
using Vigil.Utils;
using Vigil.Core;
using Vigil.Log;
using VigilChannelSettings = ChannelSettings.NET.Channels;
namespace VIGILClient.Playback
{
    /// <summary>
    /// One playback pane. It owns the CannedFeed player, two POS displays (list and OSD), the OSD
    /// context menu and the COM message listeners, and it borrows UI controls through settable
    /// properties that rebind their event handlers.
    /// </summary>
    public class CPlayback : IDisposable
    {
        #region Enums

        /// <summary>
        /// Only the numeric values carry meaning here: PlayMode and BufferedPlayMode cast the
        /// player's play-mode value straight to this enum, so 0, 1 and 2 must keep the player's
        /// order.
        /// </summary>
        public enum EnumPlayMode
        {
            eBackwards = 0,
            eStop = 1,
            eForwards = 2
        }
        #endregion Enums

        #region Constructors

        /// <summary>
        /// Used when reading search results raises an SEHException in GetIndexList, and for one
        /// known NetworkInformationException message in MskScreen_RightClick.
        /// </summary>
        private static readonly ILogger _logger = LogService.GetLogger();

        /// <summary>
        /// frm is cast to IVPOSPlaybackUI, so with the default null VPOSUI starts out null. Two
        /// separate POS displays are created: POSData backs the receipt list, and
        /// m_posDisplayForOSD is refiltered per register for the OSD without touching the list's
        /// filter. Player already exists here because its auto-property initializer runs before the
        /// constructor body.
        /// </summary>
        public CPlayback(frmSnapLayoutPlayback frm = null)
        {
            VPOSUI = (IVPOSPlaybackUI)frm;
            POSData = CreatePOSDataSource();
            POSData.AllowBoldItems = true;
            m_posDisplayForOSD = CreatePOSDataSource();
            // Caching-ahead frames, disk caching and the stale-image message are read once from
            // settings at construction. Later settings changes do not reach an existing playback
            // through this path.
            PlaybackSettings playback = SettingsManager.GetSettingInstance<PlaybackSettings>();
            Player.AutoLoop = false;
            Player.CacheSize = (int)playback.CachingAheadFrames;
            Player.DiskCachePlayingFrames = playback.PlaybackDiskCacheEnabled;
            Player.ShowStaleImageMessage = playback.ShowStaleImageMessage;
            // These handlers are removed again in Dispose before the menu is disposed, so the
            // order of attachment here has no effect.
            contextMenuStripOSD.mnuSwitchToLeftTopCorner.Click += MnuSwitchToLeftTopCorner_Click;
            contextMenuStripOSD.mnuSwitchToMiddleOfTopEdge.Click += MnuSwitchToMiddleOfTopEdge_Click;
            contextMenuStripOSD.mnuSwitchToMiddleOfScreen.Click += MnuSwitchToMiddleOfScreen_Click;
            contextMenuStripOSD.mnuSwitchToMiddleOfLeftEdge.Click += MnuSwitchToMiddleOfLeftEdge_Click;
            contextMenuStripOSD.RegisterSelected += ContextMenuStripOSD_RegisterSelected;
            contextMenuStripOSD.OSDFeedSelected += ContextMenuStripOSD_OSDFeedSelected;
        }

        #endregion Constructors

        #region Events

        /// <summary>
        /// SeekStart is raised when a cue leaves the player's current frame different from the
        /// displayed frame. SeekEnd is raised from the render-frame message once the current frame
        /// equals the loaded frame, and also on any message from the error listener.
        /// </summary>
        public event EventHandler SeekStart;
        public event EventHandler SeekEnd;
        public event EventHandler StaleStatusChanged;
        public event EventHandler FootageAdded;
        /// <summary>
        /// The delegate is copied to a local first so a handler removed between the null check and
        /// the call cannot cause a NullReferenceException.
        /// </summary>
        protected virtual void OnSeekStart(EventArgs e)
        {
            EventHandler handler = SeekStart;
            handler?.Invoke(this, e);
        }
        /// <summary>
        /// Public, unlike the other raisers, so outside code can also signal that a seek has
        /// finished.
        /// </summary>
        public virtual void OnSeekEnd(EventArgs e)
        {
            EventHandler handler = SeekEnd;
            handler?.Invoke(this, e);
        }
        protected virtual void OnStaleStatusChanged(EventArgs e)
        {
            EventHandler handler = StaleStatusChanged;
            handler?.Invoke(this, e);
        }
        /// <summary>
        /// FrameStatusChanged
        /// </summary>
        public event EventHandler FrameStatusChanged;

        #endregion Events

        #region Member Variables

        /// <summary>
        /// View degree is kept in 4..100. ChangeZoomRatio clamps to this range, and 100 is treated
        /// as the full, unzoomed view by ExecuteRelativeDigitalPTZ and RefreshZoomRate. Mouse
        /// coordinates are also clamped to 0..MAX in MskScreen_MouseMove.
        /// </summary>
        private const int MIN_VIEW_DEGREE_VAL = 4;
        private const int MAX_VIEW_DEGREE_VAL = 100;

        /// <summary>
        /// Only meaningful while m_bHasDeferredCueToTime is true. The OADate zero is just the
        /// initial value.
        /// </summary>
        private DateTime m_dtDefferedCueDate = DateTime.FromOADate(0.0);

        /// <summary>
        /// The OADate zero means no truncation. Otherwise DisplayPOSData stops drawing POS rows at
        /// or after this time and shows a fixed caption instead. It is set by ProcessSearchPOS.
        /// </summary>
        private DateTime m_dtPOSTruncatedTimestamp = DateTime.FromOADate(0.0);
        /// <summary>
        /// Last play mode pushed to the container's buttons. ProcessFrameStatusChanged compares
        /// against it so UpdatePlaybackButtons runs only when the mode actually changes.
        /// </summary>
        private EnumPlayMode m_eLastPlayMode = EnumPlayMode.eStop;

        /// <summary>
        /// Index of the last POS row already written to the OSD. -1 means none, so the next
        /// DisplayPOSData starts at the beginning of its time window. It is reset every time the
        /// OSD is cleared.
        /// </summary>
        private int m_nLastPOSDisplayRow = -1;

        /// <summary>
        /// Shared backing store for CameraNumber, Server, the time strings, preset numbers, mode
        /// and smart-search flag. Replacing it through SearchParameters changes all of these at
        /// once.
        /// </summary>
        private CSearchParameters m_searchParams = new CSearchParameters();

        /// <summary>
        /// The raw index list last passed to ProcessIndexList. GetCurrentIndexListParser parses it
        /// again on demand.
        /// </summary>
        protected string m_sCurrentIndexList = string.Empty;
        /// <summary>
        /// Request data of the last successful plain and smart searches. ProcessIndexList hands one
        /// of them to Player.SearchParameters when the search range is short enough.
        /// </summary>
        private string m_sLastSearchParameters = string.Empty;
        private string m_sLastSearchParametersSmartSearch = string.Empty;
        /// <summary>
        /// One menu per playback. Registers are added to it by InitializeOSD, and its handlers are
        /// detached in Dispose.
        /// </summary>
        private ContextMenuStripOSD contextMenuStripOSD = new ContextMenuStripOSD();
        #endregion Member Variables

        #region Properties

        /// <summary>
        /// A fresh GUID per instance, set once and never changed.
        /// </summary>
        public Guid Id { get; private set; } = Guid.NewGuid();

        public bool Synchronizable { get; set; } = true;

        /// <summary>
        /// -1 means all registers. InitializeOSD may replace it with the single mapped register
        /// (1-based), and digital presets replace it with the preset's POS register.
        /// </summary>
        public int OverridePOSRegister { get; set; } = -1;
        /// <summary>
        /// Slot of this playback in RunningPlaybacksManager and CPlaybackTimeline. It stays -1
        /// until the owner assigns one.
        /// </summary>
        public int ArrayIndex { get; set; } = -1;
        public string LastSmartSearchIndexList { get; set; } = "";

        private CVPOSPlaybackContext _VPOSPlaybackContext;

        /// <summary>
        /// Timestamps of the range markers. The string "-1" means no marker (set by ClearRange and
        /// by the StartRangeFrame setter for the end marker); SetEndRange checks the start marker
        /// against that string.
        /// </summary>
        public string MarkerStartFrameTimestamp { get; private set; } = "";
        public string MarkerEndFrameTimestamp { get; private set; } = "";
        public string OriginalIndexList { get; set; } = "";

        public bool IsDisposed { get; set; } = false;

        public string PlaybackSessionID { get; set; }

        public bool ShowInTimeline { get; set; }

        public bool IsForTaggedFootage { get; set; }

        public bool IsExporting { get; set; }

        public bool Seeking { get; set; }

        public IPlaybackUI SnapLayoutPlaybackUI { get; set; }

        public IPlaybackContainer Container { get; set; }

        public IPlaybackUI UI { get; set; }

        public string Notes { get; set; }

        public bool PanoramaPTZRegisted { get; set; }

        public Parser POSPars { get; private set; }

        /// <summary>
        /// Set to null by Dispose, which is why members that may run after disposal check it before
        /// use.
        /// </summary>
        public CannedFeed Player { get; private set; } = new CannedFeed();
        private MaskablePictureBox _mskScreen;
        /// <summary>
        /// Frame number of the start marker. -1 means none; SetEndRange only acts when it is 0 or
        /// more.
        /// </summary>
        public int StartFrameNumber { get; private set; } = -1;

        private CVPOSPlaybackContext m_oVPOSContext;
        private CacheStatus pbCacheStatus;
        private Trackbar _sldPlayback;
        private Panel pnlStatusRegion;
        private TrackBar _sldViewDegree;
        public int SmartSearchSensitivity { get; set; } = 35;
        /// <summary>
        /// The mask array captured after the last successful smart search. HasMaskChanged compares
        /// the current mask against it.
        /// </summary>
        private bool[] m_arrLastSmartSearchMask;
        /// <summary>
        /// Deferred cues are consumed by ProcessFrameStatusChanged on the next status with frames
        /// loaded. Cue-to-end wins if both are set, and only one is applied per call.
        /// </summary>
        private bool m_bHasDeferredCueToTime = false;
        private bool m_bHasDeferredCueToEnd = false;
        /// <summary>
        /// Guards against RenderStatus being entered again while it is running.
        /// </summary>
        private bool m_bInRenderStatus = false;
        private bool m_bMultipleCameras = false;
        /// <summary>
        /// Set by ResetDigitalPTZ. While true, SldViewDegree_Change leaves the zoom alone. It is
        /// cleared by the next PTZ mouse-down or relative PTZ.
        /// </summary>
        private bool m_bNeedClickWindow = false;
        /// <summary>
        /// True only while ProcessFrameStatusChanged moves the slider, so SldPlayback_Change does
        /// not cue the player back to the value it just came from.
        /// </summary>
        private bool m_bSliderChangedByCode = false;
        /// <summary>
        /// Last playing state seen by RenderStatus, so audit start and stop events are sent once
        /// per transition. Dispose sends a stop if it is still true.
        /// </summary>
        private bool m_bStatusPlaying = false;
        protected bool m_bZoomTimeline = false;
        /// <summary>
        /// Cached NominalFPS. The fast-play throttle ranges are recomputed only when this changes.
        /// </summary>
        private double m_dNominalFPS = 0.0;
        private EnumFrameCueConstants m_eDeferredCueType;
        /// <summary>
        /// Non-null exactly while the full-screen dialog is open; the FullScreen getter reads it.
        /// </summary>
        private frmFullScreenPlayback m_frmFullScreen = null;
        private int m_nAudioChannelIndex = 0;
        private int m_nDefferedCueMilliseconds = 0;
        private int m_nLastPlaySpeed = 0;
        private int m_nLastSmartSearchSensitivity = 0;
        /// <summary>
        /// Last PTZ target point. Mouse-down stores raw mouse coordinates, while mouse-move and
        /// relative PTZ store values on a 0..100 scale. TmrPTZCtrl_Tick re-sends whatever is here.
        /// </summary>
        private int m_nLastX = 0;
        private int m_nLastY = 0;
        /// <summary>
        /// Filled only by SearchPOSForFullImageExport, and only when a single register is
        /// overridden. GetExportPOSDataSource uses it for all-register exports.
        /// </summary>
        private Parser m_oAllRegisterPOSPars = null; // usually -1(all registers) search result
        private readonly CPOSDisplay m_posDisplayForOSD;
        /// <summary>
        /// -2 means no matching POS record was found. -1 means the first match was found under an
        /// all-registers filter. Any other value is the idx of the first matching record. It is
        /// passed to the VPOS context when POS data is reloaded.
        /// </summary>
        private long m_FirstPosIdx = -2;
        /// <summary>
        /// Remembered so ReloadVideo and ReloadVideoForDigitalPreset repeat the POS search with the
        /// same time basis.
        /// </summary>
        private bool m_bLastSearchPOSAbsoluteTime = false;

        /// <summary>
        /// While the left button is held in panorama mode, each tick re-applies PanaCtrl at the
        /// last point.
        /// </summary>
        private System.Windows.Forms.Timer TmrPTZCtrl { get; set; }
        /// <summary>
        /// UTC time when the next audit ping is due. It is pushed one minute ahead on start and on
        /// each ping.
        /// </summary>
        private DateTime m_dtNextUserAuditPingDate;
        /// <summary>
        /// Records that the previous frame step went backwards, so the OSD is cleared once more
        /// when playback moves forward again.
        /// </summary>
        private bool osdWasGoingBackwards = false;
        /// <summary>
        /// Both listeners are created in ProcessIndexList. Their window handles are given to the
        /// player as targets for status and error messages.
        /// </summary>
        private ATLCOMWndMsgListener _comMsgReceiverForPlaybackStatus = null;
        private ATLCOMWndMsgListener _comMsgReceiverForError = null;
        private COSDConfig.EnumOSDFeed osdFeed = COSDConfig.EnumOSDFeed.POS;

        /// <summary>
        /// Last Player.Stale value seen, so StaleStatusChanged fires only on a change.
        /// </summary>
        private bool m_bIsStale = false;
        /// <summary>
        /// A null value is ignored and the old parameters are kept. A new value refreshes the audio
        /// channel list because the server may differ.
        /// </summary>
        public CSearchParameters SearchParameters
        {
            get
            {
                return m_searchParams;
            }
            set
            {
                if (value != null)
                {
                    m_searchParams = value;
                    FillAudioNames();
                }
            }
        }

        /// <summary>
        /// Stores the server in the shared parameters and copies the logged-on user name and login
        /// session id from it. A null server clears both to empty strings.
        /// </summary>
        public CServer Server
        {
            get { return m_searchParams.Server; }
            set
            {
                m_searchParams.Server = value;
                FillAudioNames();
                if (value != null)
                {
                    Username = value.LoggedOnUser.UserName;
                    LoginSessionID = value.LoginSessionID;
                }
                else
                {
                    Username = "";
                    LoginSessionID = "";
                }
            }
        }

        /// <summary>
        /// True when there is at least one stitched segment. CueToSliderValue switches camera
        /// identity between segments only when there is more than one.
        /// </summary>
        public bool IsStitchedPlayback
        {
            get
            {
                return SearchParameters != null && SearchParameters.StitchedPlaybacks != null && SearchParameters.StitchedPlaybacks.Count > 0;
            }
        }

        public string Username { get; private set; }

        public string LoginSessionID { get; private set; }

        public int CameraNumber
        {
            get
            {
                return m_searchParams.CameraNumber;
            }
            set
            {
                m_searchParams.CameraNumber = value;
            }
        }

        /// <summary>
        /// A negative DigitalPresetNo means the whole camera rather than a digital preset.
        /// </summary>
        public bool IsDigitalPreset
        {
            get
            {
                return m_searchParams.DigitalPresetNo >= 0;
            }
        }

        public int DigitalPresetNo
        {
            get
            {
                return m_searchParams.DigitalPresetNo;
            }
            set
            {
                m_searchParams.DigitalPresetNo = value;
            }
        }

        public int ScreenIndex
        {
            get
            {
                return m_searchParams.ScreenIndex;
            }
            set
            {
                m_searchParams.ScreenIndex = value;
            }
        }

        public bool WithSmartSearch
        {
            get
            {
                return m_searchParams.IsWithSmartSearch;
            }
            set
            {
                m_searchParams.IsWithSmartSearch = value;
            }
        }

        /// <summary>
        /// Separate from m_oVPOSContext, which SetVPOSContext sets and Dispose disposes. This field
        /// is only stored here.
        /// </summary>
        public CVPOSPlaybackContext VPOSPlaybackContext
        {
            get
            {
                return _VPOSPlaybackContext;
            }
            set
            {
                if (_VPOSPlaybackContext != value)
                {
                    _VPOSPlaybackContext = value;
                }
            }
        }

        public IVPOSPlaybackUI VPOSUI { get; set; }

        public ToolTip ToolTipForPicStatusRegion { get; set; }

        /// <summary>
        /// The old control's handlers are removed before the new one's are added, so a replaced
        /// picture box no longer drives this playback and no handler is attached twice. Assigning
        /// the same control again does nothing.
        /// </summary>
        public MaskablePictureBox MskScreen
        {
            get
            {
                return _mskScreen;
            }
            set
            {
                if (_mskScreen != value)
                {
                    if (_mskScreen != null)
                    {
                        _mskScreen.Zoom -= MskScreen_Zoom;
                        _mskScreen.RightClick -= MskScreen_RightClick;
                        _mskScreen.MouseDown -= MskScreen_MouseDown;
                        _mskScreen.AppGotFocus -= MskScreen_AppGotFocus;
                        _mskScreen.MouseUp -= MskScreen_MouseUp;
                        _mskScreen.MouseMove -= MskScreen_MouseMove;
                        _mskScreen.Resize -= MskScreen_Resize;
                    }
                    _mskScreen = value;
                    if (_mskScreen != null)
                    {
                        _mskScreen.Zoom += MskScreen_Zoom;
                        _mskScreen.RightClick += MskScreen_RightClick;
                        _mskScreen.MouseDown += MskScreen_MouseDown;
                        _mskScreen.AppGotFocus += MskScreen_AppGotFocus;
                        _mskScreen.MouseUp += MskScreen_MouseUp;
                        _mskScreen.MouseMove += MskScreen_MouseMove;
                        _mskScreen.Resize += MskScreen_Resize;
                    }
                }
            }
        }

        /// <summary>
        /// Same rebinding pattern as MskScreen. Slider positions are 1-based: position n stands for
        /// player frame n-1 throughout the file.
        /// </summary>
        protected Trackbar SldPlayback
        {
            get
            {
                return _sldPlayback;
            }
            set
            {
                if (_sldPlayback != value)
                {
                    if (_sldPlayback != null)
                    {
                        SldPlayback.ValueChanged -= SldPlayback_Change;
                        SldPlayback.MouseDown -= SldPlayback_MouseDown;
                        SldPlayback.PreviewMouseLeftButtonUp -= SldPlayback_MouseUp;
                        SldPlayback.Enter -= SldPlayback_Enter;
                    }
                    _sldPlayback = value;
                    if (_sldPlayback != null)
                    {
                        SldPlayback.ValueChanged += SldPlayback_Change;
                        SldPlayback.MouseDown += SldPlayback_MouseDown;
                        SldPlayback.PreviewMouseLeftButtonUp += SldPlayback_MouseUp;
                        SldPlayback.Enter += SldPlayback_Enter;
                    }
                }
            }
        }

        /// <summary>
        /// Rebinds ValueChanged when the view-degree trackbar is swapped, for example around
        /// full-screen mode.
        /// </summary>
        private TrackBar SldViewDegree
        {
            get
            {
                return _sldViewDegree;
            }
            set
            {
                if (_sldViewDegree != value)
                {
                    if (_sldViewDegree != null)
                    {
                        _sldViewDegree.ValueChanged -= SldViewDegree_Change;
                    }
                    _sldViewDegree = value;
                    if (_sldViewDegree != null)
                    {
                        _sldViewDegree.ValueChanged += SldViewDegree_Change;
                    }
                }
            }
        }
        #endregion Properties

        #region Disposing

        /// <summary>
        /// While exporting, disposal is skipped completely. The object stays usable and, since
        /// SuppressFinalize is not called, its finalizer stays registered.
        /// </summary>
        public void Dispose()
        {
            if (!IsExporting)
            {
                Dispose(true);
                GC.SuppressFinalize(this);
            }
        }

        /// <summary>
        /// Running it a second time does nothing because of IsDisposed. When called from the
        /// finalizer (disposing false) only SnapLayoutPlaybackUI is cleared. On the disposing path
        /// the audit stop is sent first, while Player still exists, then listeners, the player and
        /// the parsers are released.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (IsDisposed)
            {
                return;
            }
            SnapLayoutPlaybackUI = null;
            if (disposing)
            {
                if (m_bStatusPlaying)
                {
                    m_bStatusPlaying = false;
                    CUserAudit.SendUserAuditPlaybackStopEvent(this);
                }
                if (contextMenuStripOSD != null && !contextMenuStripOSD.IsDisposed)
                {
                    contextMenuStripOSD.mnuSwitchToLeftTopCorner.Click -= MnuSwitchToLeftTopCorner_Click;
                    contextMenuStripOSD.mnuSwitchToMiddleOfTopEdge.Click -= MnuSwitchToMiddleOfTopEdge_Click;
                    contextMenuStripOSD.mnuSwitchToMiddleOfScreen.Click -= MnuSwitchToMiddleOfScreen_Click;
                    contextMenuStripOSD.mnuSwitchToMiddleOfLeftEdge.Click -= MnuSwitchToMiddleOfLeftEdge_Click;
                    contextMenuStripOSD.Dispose();
                    contextMenuStripOSD = null;
                }
                if (_comMsgReceiverForPlaybackStatus != null)
                {
                    // The player's status window handle is cleared before the listener window
                    // closes, so the player no longer holds the handle of a closed window.
                    Player.hWndPlaybackStatus = 0;
                    _comMsgReceiverForPlaybackStatus.VigilCOMWndMsgArrived -= ComMsgReceiverForPlyybackStatus_VigilCOMWndMsgArrived;
                    _comMsgReceiverForPlaybackStatus.Close();
                    _comMsgReceiverForPlaybackStatus = null;
                }
                if (_comMsgReceiverForError != null)
                {
                    _comMsgReceiverForError.VigilCOMWndMsgArrived -= ComMsgReceiverForError_VigilCOMWndMsgArrived;
                    _comMsgReceiverForError.Close();
                    _comMsgReceiverForError = null;
                }
                if (Player != null)
                {
                    // Dewarp settings are written back to the registry paths chosen in
                    // ProcessIndexList before the player stops. The short sleep and final release
                    // follow Stop, and any exception from the release is ignored.
                    Player.SaveDewarpRPLSettings();
                    Player.SaveDewarpPelcoSettings();
                    Player.Stop();
                    try
                    {
                        Thread.Sleep(20);
                        Marshal.FinalReleaseComObject(Player);
                    }
                    catch (Exception)
                    {
                    }
                    Player = null;
                }
                if (POSPars != null)
                {
                    Marshal.FinalReleaseComObject(POSPars);
                    POSPars = null;
                }
                // Controls are let go only when the UI is not unloading. Setting MskScreen to null
                // goes through its setter and unhooks the picture-box handlers.
                if (UI != null && !UI.Unloading)
                {
                    if (MskScreen != null)
                    {
                        MskScreen = null;
                    }
                    if (pbCacheStatus != null)
                    {
                        pbCacheStatus = null;
                    }
                }
                // Tick handler removed so a timer that outlives this object no longer calls into
                // it.
                if (TmrPTZCtrl != null)
                {
                    TmrPTZCtrl.Tick -= TmrPTZCtrl_Tick;
                    TmrPTZCtrl = null;
                }
                // Only the context given to SetVPOSContext is disposed here; _VPOSPlaybackContext
                // is not touched.
                if (m_oVPOSContext != null && !m_oVPOSContext.IsDisposed)
                {
                    m_oVPOSContext.Dispose();
                    m_oVPOSContext = null;
                }
                if (POSData != null && !POSData.IsDisposed)
                {
                    POSData.Dispose();
                    POSData = null;
                }
            }
            IsDisposed = true;
        }

        ~CPlayback()
        {
            // Finalizer path. COM objects and controls are not touched here, only the disposed
            // flag and the UI reference.
            Dispose(false);
        }

        #endregion Disposing

        #region Minimizing Member Variable-less Interface to the CannedFeed COM object

        public bool AutoLoop
        {
            get
            {
                return this.Player.AutoLoop;
            }
            set
            {
                Player.AutoLoop = value;
            }
        }

        /// <summary>
        /// Writing forces a full redraw so the paused frame shows the new brightness at once.
        /// </summary>
        public int BrightnessFactor
        {
            get
            {
                return Player.BrightnessFactor;
            }
            set
            {
                Player.BrightnessFactor = value;
                Player.RefreshScreen(true);
            }
        }

        public string CameraName => m_searchParams.CameraName;

        /// <summary>
        /// The preset name is appended after a space only when present. For example camera "Lobby"
        /// with preset "Door" gives "Lobby Door", and with no preset just "Lobby".
        /// </summary>
        public string CameraAndDigitalPresetName => m_searchParams.CameraName + (string.IsNullOrEmpty(m_searchParams.DigitalPresetName) ? "" : " " + m_searchParams.DigitalPresetName);

        /// <summary>
        /// Stored per camera number on the player. A null or empty value is ignored; otherwise
        /// panorama control is switched on before the info is applied.
        /// </summary>
        public string DigitalPresetSourceInfo
        {
            get
            {
                return Player.get_DigitalPresetSourceInfo(this.m_searchParams.CameraNumber);
            }
            set
            {
                if (!string.IsNullOrEmpty(value))
                {
                    Player.PanaCtrlEnable = true;
                    Player.set_DigitalPresetSourceInfo(this.m_searchParams.CameraNumber, value);
                }
            }
        }

        public int PhysicalPresetNo
        {
            get { return m_searchParams.PhysicalPresetNo; }
            set { m_searchParams.PhysicalPresetNo = value; }
        }

        public CPOSDisplay POSData { get; private set; }
        public string Caption
        {
            get
            {
                return this.UI.Caption;
            }
            set
            {
                this.UI.Caption = value;
            }
        }

        public double ContrastFactor
        {
            get
            {
                return Player.ContrastFactor;
            }
            set
            {
                Player.ContrastFactor = value;
                Player.RefreshScreen(true);
            }
        }

        public EnumFrameCueConstants CueingFrameType
        {
            get
            {
                return this.Player.CueingFrameType;
            }
            set
            {
                Player.CueingFrameType = value;
            }
        }

        /// <summary>
        /// Audio-based playback is paused before seeking. SeekStart is raised only if the player
        /// has not already displayed the requested frame.
        /// </summary>
        public int CurrentFrame
        {
            get
            {
                return Player.CurrentFrame;
            }
            set
            {
                if (AudioBased)
                {
                    Player.Pause();
                }
                Player.CurrentFrame = value;
                if (Player.CurrentFrame != Player.CurrentDisplayedFrame)
                {
                    OnSeekStart(new EventArgs());
                }
            }
        }

        public string ActualStartTime
        {
            get
            {
                return m_searchParams.ActualStartTime;
            }
            set
            {
                m_searchParams.ActualStartTime = value;
            }
        }

        public string ActualEndTime
        {
            get
            {
                return m_searchParams.ActualEndTime;
            }
            set
            {
                m_searchParams.ActualEndTime = value;
            }
        }

        public string RequestedStartTime
        {
            get
            {
                return m_searchParams.RequestedStartTime;
            }
            set
            {
                m_searchParams.RequestedStartTime = value;
            }
        }

        public string RequestedEndTime
        {
            get
            {
                return m_searchParams.RequestedEndTime;
            }
            set
            {
                m_searchParams.RequestedEndTime = value;
            }
        }

        /// <summary>
        /// The last frame of the search range (inclusive)
        /// </summary>
        public int EndRangeFrame
        {
            // Stored as slider position = frame + 1. For example SelectionEnd 21 reads back as
            // frame 20, and the result never goes below 0.
            get
            {
                return Math.Max(0, ((int)this.SldPlayback.SelectionEnd) - 1);
            }
            private set
            {
                this.SldPlayback.SelectionEnd = value + 1;
            }
        }

        /// <summary>
        /// Turning zoom on first pulls the current frame into the marked range, then shrinks the
        /// slider to the selection and limits player playback to the matching frames. Turning it
        /// off restores the full range. Both paths end by resetting LargeChange and refreshing the
        /// slider through ProcessFrameStatusChanged.
        /// </summary>
        public virtual bool ZoomTimeline
        {
            get
            {
                return m_bZoomTimeline;
            }
            set
            {
                if (m_bZoomTimeline != value)
                {
                    int nRange = 0;
                    m_bZoomTimeline = value;
                    if (value)
                    {
                        // Example: with the range at frames 100..200 and the current frame at 50,
                        // the player is cued to 100 before the slider range shrinks.
                        int nCurrFrame = CurrentFrame;
                        if (nCurrFrame < StartRangeFrame)
                        {
                            CurrentFrame = StartRangeFrame;
                        }
                        if (nCurrFrame > EndRangeFrame)
                        {
                            CurrentFrame = EndRangeFrame;
                        }
                        // Slider positions are frame + 1, hence the -1 for the player. For example
                        // selection 101..201 gives slider 101..201 and playback frames 100..200.
                        SldPlayback.Minimum = (int)SldPlayback.SelectionStart;
                        SldPlayback.Maximum = (int)SldPlayback.SelectionEnd;
                        Player.StartPlaybackFrame = Math.Max(0, (int)SldPlayback.Minimum - 1);
                        Player.EndPlaybackFrame = Math.Max(0, (int)SldPlayback.Maximum - 1);
                        nRange = RangeFramesCount;
                    }
                    else
                    {
                        // With no frames loaded, Minimum stays 0, nRange stays 0 and LargeChange
                        // becomes 0.
                        SldPlayback.Minimum = 0;
                        if (Player != null && Player.TotalFrames > 0)
                        {
                            Player.StartPlaybackFrame = 0;
                            Player.EndPlaybackFrame = Player.TotalFrames - 1;
                            SldPlayback.Maximum = Player.EndPlaybackFrame + 1;
                            SldPlayback.Minimum = 1;
                            nRange = Player.TotalFrames;
                        }
                    }
                    // One tenth of the visible range. For example 1000 frames gives 100; ranges
                    // under 10 frames give 0.
                    SldPlayback.LargeChange = nRange / 10;
                    ProcessFrameStatusChanged();
                }
            }
        }

        /// <summary>
        /// This property returns the number of frames in the current search range.
        /// </summary>
        public int RangeFramesCount
        {
            // Difference of the slider selection bounds; returns 0 when no slider is bound.
            get
            {
                if (SldPlayback != null)
                {
                    return (int)SldPlayback.SelectionEnd - (int)SldPlayback.SelectionStart;
                }
                return 0;
            }
        }

        /// <summary>
        ///	This property is read/write.
        ///
        ///	Use this property when you want to start of the search range.
        ///
        ///	Reading the value of this property will return the last frame
        ///	before the search range.
        ///
        ///	Writing a value to this property will move the slider handle to that position
        ///	and make that frame the first of the search range.
        /// </summary>
        public int StartRangeFrame
        {
            // Returns SelectionStart - 1, never below -1, and -1 when no slider is bound.
            get
            {
                return SldPlayback != null ? Math.Max(-1, ((int)SldPlayback.SelectionStart) - 1) : -1;
            }
            set
            {
                // A value at or past the slider maximum is clamped to Maximum - 1 and the
                // selection start is left where it was. In both cases the selection collapses to
                // the start point. The start marker takes the timestamp of the frame currently
                // shown, not of the given frame number.
                StartFrameNumber = value;
                if (StartFrameNumber < SldPlayback.Maximum)
                {
                    //Reset the current playing footage marker
                    SldPlayback.SelectionStart = value + 1;
                }
                else
                {
                    StartFrameNumber = (int)SldPlayback.Maximum - 1;
                }
                SldPlayback.SelectionEnd = (int)SldPlayback.SelectionStart;
                MarkerStartFrameTimestamp = Player.FrameDateStamp;
                MarkerEndFrameTimestamp = "-1";
            }
        }

        /// <summary>
        /// Several cameras in one pane cannot share one smart-search mask, so mask, sensitivity and
        /// smart-search controls are disabled, and the mask is unchecked. UI must be set before
        /// this is written.
        /// </summary>
        public bool MultipleCameras
        {
            get
            {
                return m_bMultipleCameras;
            }
            set
            {
                m_bMultipleCameras = value;
                var ui = UI;
                ui.TbShowMask.Enabled = !value;
                if (value)
                {
                    ui.TbShowMask.Checked = false;
                }
                ui.SldSensitivity.Enabled = !value;
                ui.CmdSmartSearch.Enabled = !value;
                ui.CmdResetSearch.Enabled = !value;
            }
        }

        /** @property FullScreen
            @brief fullscreen mode or not
         */
        public bool FullScreen
        {
            get
            {
                return m_frmFullScreen != null;
            }
            // Opening full screen runs a modal dialog. The bound controls are saved to locals, the
            // picture-box mode flags are copied to the dialog's box, and ShowDialog blocks.
            // Afterwards the saved controls are put back through their setters, which rebinds
            // handlers and the renderer. Setting false disposes the open dialog, which lets the
            // pending ShowDialog return.
            set
            {
                if (value)
                {
                    // bool has been added to show the first time
                    if (m_frmFullScreen == null)
                    {
                        // save keep mask to original slot because
                        // original screen will be hide in fullscreen mode
                        bool[] msk = this.MskScreen.Mask;
                        // The using block disposes the dialog when ShowDialog returns, after
                        // m_frmFullScreen has already been set back to null.
                        using (m_frmFullScreen = new frmFullScreenPlayback())
                        {
                            // switch to fullscreen
                            m_frmFullScreen.WindowState = FormWindowState.Normal;
                            // save window states to current variables
                            MaskablePictureBox msk1 = this.MskScreen;
                            Trackbar sld = this.SldPlayback;
                            TrackBar trk = SldViewDegree;
                            System.Windows.Forms.Timer tmr = this.TmrPTZCtrl;
#pragma warning disable IDE0067 // Dispose objects before losing scope
                            Panel pnl = this.pnlStatusRegion;
                            CacheStatus cch = this.pbCacheStatus;
                            IPlaybackContainer con = this.Container;
                            IPlaybackUI ui = this.UI;
                            bool syn = this.SynchronizedPlayback;
                            // The dialog has its own view-degree trackbar, so range and value are
                            // copied in here and read back after it closes.
                            int sldViewDegreeMinimum = trk.Minimum;
                            int sldViewDegreeMaximum = trk.Maximum;
                            int sldViewDegreeValue = trk.Value;
                            // Digital presets keep their zoom. Other playbacks reset it without a
                            // redraw before switching picture boxes.
                            if (!IsDigitalPreset)
                            {
                                ResetZoom(false);
                            }
                            // point picturebox to full screen sized one
                            m_frmFullScreen.mskScreen.PanoramaCtrl = this.MskScreen.PanoramaCtrl;
                            m_frmFullScreen.mskScreen.DigitalPresetMode = this.MskScreen.DigitalPresetMode;
                            m_frmFullScreen.mskScreen.ShowPTZLine = this.MskScreen.ShowPTZLine;
                            m_frmFullScreen.mskScreen.ShowQuadPTZLine = this.MskScreen.ShowQuadPTZLine;
                            m_frmFullScreen.Init(this.Container);
                            m_frmFullScreen.localsldViewDegree.Minimum = sldViewDegreeMinimum;
                            m_frmFullScreen.localsldViewDegree.Maximum = sldViewDegreeMaximum;
                            m_frmFullScreen.localsldViewDegree.Value = sldViewDegreeValue;
                            // set renderer
                            this.RefreshScreen(true);
                            this.ProcessFrameStatusChanged();
                            // The person image currently shown is pushed to whatever UI the dialog
                            // set up.
                            this.UI.ShowPersonImage(currentPersonImage);
                            // pause user from interacting with main window
                            m_frmFullScreen.StartPosition = FormStartPosition.CenterParent;
                            // Blocks until the full-screen dialog closes, either by the user or
                            // through FullScreen = false disposing it.
                            m_frmFullScreen.ShowDialog(Program.MainForm);
                            sldViewDegreeMinimum = m_frmFullScreen.localsldViewDegree.Minimum;
                            sldViewDegreeMaximum = m_frmFullScreen.localsldViewDegree.Maximum;
                            sldViewDegreeValue = m_frmFullScreen.localsldViewDegree.Value;
                            // switch screen control back to the old one after exiting from fullscreen mode
                            this.ScreenControl = msk1;
                            this.ScreenControl.PanoramaCtrl = MskScreen.PanoramaCtrl;
                            this.ScreenControl.ShowPTZLine = MskScreen.ShowPTZLine;
                            this.ScreenControl.ShowQuadPTZLine = MskScreen.ShowQuadPTZLine;
                            this.ScreenControl.Draw();
                            this.MskScreen_Resize();
                            this.SliderControl = sld;
                            trk.Minimum = sldViewDegreeMinimum;
                            trk.Maximum = sldViewDegreeMaximum;
                            trk.Value = sldViewDegreeValue;
                            this.ViewDegreeControl = trk;
                            this.TmrPTZControl = tmr;
                            this.StatusRegion = pnl;
                            this.Container = con;
                            this.CacheStatusControl = cch;
                            this.UI = ui;
                            this.SynchronizedPlayback = syn;
                            // Cleared before the using block disposes the dialog, so FullScreen
                            // reads false from here on.
                            m_frmFullScreen = null;
#pragma warning restore IDE0067 // Dispose objects before losing scope

                        }

                        // The zoom is reset again on the restored picture box, still skipping
                        // digital presets.
                        if (!IsDigitalPreset)
                        {
                            ResetZoom(false);
                        }

                        if (Container != null)
                        {
                            Container.UpdatePlaybackButtons();
                            Container.RefreshUi();
                        }
                        // update bitmap on the switched screen
                        RefreshScreen(true);
                        // The renderer is rebuilt for the original picture box, and the slider and
                        // status are refreshed from the player.
                        ResetRenderer();
                        // reset the size
                        ProcessFrameStatusChanged();
                        // restore screen mask after calling ResetDraw
                        MskScreen.Mask = msk;
                        // A synthetic slider mouse-up re-cues a synchronized player to the slider
                        // position with a periodic-stop cue and resyncs the POS display.
                        if (SynchronizedPlayback)
                        {
                            SldPlayback_MouseUp(this.SldPlayback, null);
                        }
                    }
                }
                else
                {
                    // event will call FullScreen prop again, but will exit from previous if
                    if (m_frmFullScreen != null)
                    {
                        // Disposing the dialog ends the blocking ShowDialog in the set(true) call,
                        // which then does the restoration.
                        m_frmFullScreen.Dispose();
                    }
                }
            }
        }
        /// <summary>
        /// The feed-choice items and their separator show only when both POS and Garbenia data
        /// exist. The checks mirror the current OSDFeed. The menu opens at the cursor and calls
        /// back into the form's toolbar refresh when the OSD is toggled.
        /// </summary>
        public void OSDFeatureForSnaplayoutPlayback(frmSnapLayoutPlayback f)
        {
#pragma warning disable IDE0067 // Dispose objects before losing scope
            contextMenuStripOSD.mnuOSDTypePOS.Available = HasPOSData() && HasGarbeniaData();
            contextMenuStripOSD.mnuOSDTypeGarbenia.Available = HasPOSData() && HasGarbeniaData();
            contextMenuStripOSD.mnuOSDTypeSep.Available = HasPOSData() && HasGarbeniaData();
            contextMenuStripOSD.mnuOSDTypePOS.Checked = OSDFeed == COSDConfig.EnumOSDFeed.POS;
            contextMenuStripOSD.mnuOSDTypeGarbenia.Checked = OSDFeed == COSDConfig.EnumOSDFeed.Garbenia;
            contextMenuStripOSD.OSDToggledEventHanler += (s, e) =>
            {
                f.RefreshToolbar();
            };
            contextMenuStripOSD.Show(Cursor.Position);
#pragma warning restore IDE0067 // Dispose objects before losing scope
        }

        /// <summary>
        /// The player is refreshed and the mask redrawn so the change is visible at once.
        /// </summary>
        public bool GrayScale
        {
            get
            {
                return Player.Grayscale;
            }
            set
            {
                Player.Grayscale = value;
                Player.RefreshScreen(true);
                MskScreen.Refresh(false);
            }
        }

        public eMPEGFieldType MPEGField
        {
            get
            {
                return Player.FieldType;
            }
            set
            {
                Player.FieldType = value;
            }
        }

        public double NominalFPS
        {
            get
            {
                return Player.NominalFPS;
            }
        }

        /// <summary>
        /// Reads as paused when no player exists. Pausing sets PlaySpeed to -1 before Pause and
        /// forces a redraw. Resuming calls Run only when the player's mode is forwards; any other
        /// mode resumes with RunBackwards.
        /// </summary>
        public bool Paused
        {
            get
            {
                return Player == null || Player.IsPaused();
            }
            set
            {
                if (Player == null)
                {
                    return;
                }
                if (value)
                {
                    if (!Player.IsPaused())
                    {
                        Player.PlaySpeed = -1;
                        Player.Pause();
                        // Update screen
                        Player.RefreshScreen(true);
                    }
                }
                else
                {
                    if (Player.PlayMode == ePlayMode.eForwards)
                    {
                        Player.Run();
                    }
                    else
                    {
                        Player.RunBackwards();
                    }
                }
            }
        }

        public EnumPlayMode PlayMode
        {
            get
            {
                return (EnumPlayMode)Player.PlayMode;
            }
        }

        public EnumPlayMode BufferedPlayMode
        {
            get
            {
                return (EnumPlayMode)Player.BufferedPlayMode;
            }
        }

        /// <summary>
        /// Returns 0 and ignores writes when no player exists.
        /// </summary>
        public int PlaySpeed
        {
            get
            {
                if (Player == null)
                {
                    return 0;
                }
                return Player.PlaySpeed;
            }
            set
            {
                if (Player != null)
                {
                    Player.PlaySpeed = value;
                }
            }
        }

        /// <summary>
        /// Binds a picture box as the video surface: it is made visible, cleared of mask state, and
        /// its window handle goes to the player. Its renderer is then reset, and only afterwards
        /// does the player get the box's new renderer and layers, since SetRenderer takes objects
        /// the reset creates.
        /// </summary>
        public MaskablePictureBox ScreenControl
        {
            get
            {
                return MskScreen;
            }
            set
            {
                MskScreen = value;
                MskScreen.Visible = true;
                MskScreen.ClearAll();
                MskScreen.ShowMask = false;
                Player.VideoWnd = MskScreen.Handle.ToInt32();
                if (MskScreen.VideoType != BriraZo.NET.eVideoType.eVideoTypeDDraw && SettingsManager.GetSettingInstance<HardwareSettings>().UseDirectDraw)
                {
                    MskScreen.ResetRenderer(BriraZo.NET.eVideoType.eVideoTypeDDraw, BriraZo.NET.eScreenType.eScreenTypeVideo, false);
                }
                else
                {
                    MskScreen.ResetRenderer(BriraZo.NET.eVideoType.eVideoTypeMSVMR, BriraZo.NET.eScreenType.eScreenTypeVideo, false);
                }
                Player.SetRenderer(MskScreen.Renderer, MskScreen.VideoLayer, -1, MskScreen.VideoSrcLayer);
            }
        }

        /// <summary>
        /// Writing the same value does nothing. Turning the mask on while zoom is enabled turns
        /// zoom off first, which also resets the player zoom through ResetZoom.
        /// </summary>
        public bool ShowMask
        {
            get
            {
                return MskScreen.ShowMask;
            }
            set
            {
                if (MskScreen.ShowMask != value)
                {
                    if (ZoomEnabled && value)
                    {
                        SetZoomStatus(false);
                    }
                    MskScreen.ShowMask = value;
                    MskScreen.DrawMask();
                }
            }
        }

        /// <summary>
        /// A newly bound slider is always enabled and made visible.
        /// </summary>
        public Trackbar SliderControl
        {
            get
            {
                return SldPlayback;
            }
            set
            {
                SldPlayback = value;
                SldPlayback.IsEnabled = true;
                SldPlayback.Visibility = System.Windows.Visibility.Visible;
            }
        }

        public TrackBar ViewDegreeControl
        {
            get
            {
                return SldViewDegree;
            }
            set
            {
                SldViewDegree = value;
            }
        }

        /// <summary>
        /// The Tick handler is attached to whichever timer is given; Dispose detaches it from the
        /// last one bound.
        /// </summary>
        public System.Windows.Forms.Timer TmrPTZControl
        {
            get
            {
                return TmrPTZCtrl;
            }
            set
            {
                TmrPTZCtrl = value;
                TmrPTZCtrl.Tick += TmrPTZCtrl_Tick;
            }
        }

        /// <summary>
        /// One character per mask block, numbered from 1 to NumBlocks. For example NumBlocks 4 with
        /// blocks 1..4 = off, on, off, off gives "0100". When smart search is off or no block is
        /// selected, an empty string is returned, so no mask is sent.
        /// </summary>
        public string SmartSearchMask
        {
            get
            {
                StringBuilder sbMask = new StringBuilder();
                bool bEmpty = true;
                if (WithSmartSearch)
                {
                    bool[] mask = MskScreen.Mask;
                    int nBlocks = MskScreen.NumBlocks;
                    for (int nBlock = 1; nBlock <= nBlocks; nBlock++)
                    {
                        if (mask[nBlock])
                        {
                            sbMask.Append("1");
                            bEmpty = false;
                        }
                        else
                        {
                            sbMask.Append("0");
                        }
                    }
                }
                return bEmpty ? string.Empty : sbMask.ToString();
            }
        }

        /// <summary>
        /// The memory-cache bar shows when the player uses cache threads or auto-sense, and the
        /// disk bar when any disk caching is on. The control is hidden when neither applies.
        /// </summary>
        public CacheStatus CacheStatusControl
        {
            get
            {
                return pbCacheStatus;
            }
            set
            {
                pbCacheStatus = value;
                if (Player != null)
                {
                    bool bShowMemCache = Player.CacheThreads > 0 || Player.CacheAutoSense;
                    bool bShowDiskCache = Player.DiskCacheAll || Player.DiskCachePlayingFrames;
                    if (pbCacheStatus != null)
                    {
                        pbCacheStatus.ShowMemCache = bShowMemCache;
                        pbCacheStatus.ShowDiskCache = bShowDiskCache;
                        pbCacheStatus.Visible = pbCacheStatus.ShowDiskCache || pbCacheStatus.ShowMemCache;
                    }
                }
            }
        }

        public bool StretchPlayback
        {
            get
            {
                return Player.StretchPlayback;
            }
            set
            {
                Player.StretchPlayback = value;
            }
        }

        /// <summary>
        /// Suspending blanks the screen. Resuming redraws the current frame and the mask. Both
        /// refresh the status line, and only an actual change does anything.
        /// </summary>
        public bool Suspended
        {
            get
            {
                return Player.Suspended;
            }
            set
            {
                if (Player != null && Player.Suspended != value)
                {
                    Player.Suspended = value;
                    if (value)
                    {
                        MskScreen.ClearScreen();
                    }
                    else
                    {
                        Player.RefreshScreen(false);
                        MskScreen.DrawMask();
                    }
                    RenderStatus();
                }
            }
        }

        /// <summary>
        /// Reads false and ignores writes once disposed or without a player.
        /// </summary>
        public bool SynchronizedPlayback
        {
            get
            {
                return !IsDisposed && Player != null && Player.SynchronizedPlayback;
            }
            set
            {
                if (!IsDisposed && Player != null)
                {
                    Player.SynchronizedPlayback = value;
                }
            }
        }

        /// <summary>
        /// Returns 0 once the player has been released.
        /// </summary>
        public int TotalFrames
        {
            get
            {
                if (Player != null)
                {
                    return Player.TotalFrames;
                }
                return 0;
            }
        }

        public bool ZoomEnabled
        {
            get
            {
                return MskScreen.ZoomEnabled;
            }
            set
            {
                MskScreen.ZoomEnabled = value;
            }
        }

        /// <summary>
        /// Empty string when no player exists.
        /// </summary>
        public string CurrentTimestamp
        {
            get
            {
                return Player?.FrameDateStamp ?? "";
            }
        }

        public int SearchMode
        {
            get
            {
                return m_searchParams.Mode;
            }
            set
            {
                m_searchParams.Mode = value;
            }
        }

        /// <summary>
        /// Reads false without a player. Showing the OSD draws the current feed at once instead of
        /// waiting for the next frame status.
        /// </summary>
        public bool OSDVisible
        {
            get
            {
                return (Player != null) ? Player.OSDVisible : false;
            }
            set
            {
                Player.OSDVisible = value;
                if (value)
                {
                    if (OSDFeed == COSDConfig.EnumOSDFeed.POS)
                    {
                        DisplayPOSData();
                    }
                    else if (OSDFeed == COSDConfig.EnumOSDFeed.Garbenia)
                    {
                        DisplayGarbeniaData();
                    }
                }
                Player.RefreshScreen(true);
            }
        }

        /// <summary>
        /// Only a real change clears and redraws the OSD through ChangeOSDFeed.
        /// </summary>
        public COSDConfig.EnumOSDFeed OSDFeed
        {
            get
            {
                return osdFeed;
            }
            set
            {
                if (osdFeed != value)
                {
                    osdFeed = value;
                    ChangeOSDFeed();
                }
            }
        }

        private void ContextMenuStripOSD_OSDFeedSelected(COSDConfig.EnumOSDFeed osdFeed)
        {
            OSDFeed = osdFeed;
        }

        /// <summary>
        /// Server registers are 0-based; menu and OverridePOSRegister values are 1-based, with -1
        /// for all. If the requested register is positive but not mapped to this camera, only that
        /// register is offered. Otherwise "all registers" is added when more than one is mapped,
        /// and a single mapped register becomes the initial one. Example: mapped {0,2} with -1
        /// gives All, 1, 3 and stays -1; mapped {4} with -1 switches to 5. The active register is
        /// returned.
        /// </summary>
        private int InitializeOSD(int initialRegister)
        {
            // Load current search options.
            var oPOSMapInfo = Server.GetMappedPOSRegisters(CameraNumber);

            // Add menu entries for each available register.
            if (initialRegister > 0 && !oPOSMapInfo.Contains(initialRegister - 1))
            {
                contextMenuStripOSD.AddRegister(initialRegister, Languages.GetLanString("IDS_DEFAULTREGISTER") + " " + initialRegister);
            }
            else
            {
                if (oPOSMapInfo.Count > 1)
                {
                    contextMenuStripOSD.AddRegister(-1, Languages.GetLanString("IDS_ALL_REGISTERS"));
                }
                else if (oPOSMapInfo.Count == 1)
                {
                    initialRegister = oPOSMapInfo[0] + 1;
                }
                foreach (int i in oPOSMapInfo)
                {
                    int nNum = i + 1;
                    contextMenuStripOSD.AddRegister(nNum, Languages.GetLanString("IDS_DEFAULTREGISTER") + " " + nNum);
                }
            }

            // Activate default register.
            ChangeOSDRegister(initialRegister);

            // Return the register which is actually active.
            return initialRegister;
        }
        /// <summary>
        /// Digital presets get no register menu. The OSD is filtered straight to the preset's
        /// register, where -1 shows all, and redrawn from the start of its window.
        /// </summary>
        private void InitializeOSDForDigitalPreset(int initialRegister)
        {
            contextMenuStripOSD.ClearRegisters();
            ProcessPOSForOSD(POSPars, m_posDisplayForOSD, initialRegister);
            m_nLastPOSDisplayRow = -1;
            Player.OSDClear();
            Player.RefreshScreen(false);
            DisplayPOSData();
        }

        private void ContextMenuStripOSD_RegisterSelected(int register)
        {
            ChangeOSDRegister(register);
        }
        /// <summary>
        /// The OSD source is refiltered, the menu item ticked, and the OSD cleared and redrawn from
        /// the start of the window, since rows from the old register would otherwise remain.
        /// </summary>
        private void ChangeOSDRegister(int register)
        {
            ProcessPOSForOSD(POSPars, m_posDisplayForOSD, register);

            contextMenuStripOSD.SelectRegister(register);
            m_nLastPOSDisplayRow = -1;
            Player.OSDClear();
            Player.RefreshScreen(false);
            DisplayPOSData();
        }
        #endregion Minimizing Member Variable-less Interface to the CannedFeed COM object

        #region Public functions

        // MnuSwitchToMiddleOfLeftEdge_Click : Click action of OSD switch
        private void MnuSwitchToMiddleOfLeftEdge_Click(object sender, EventArgs e)
        {
            // Clicks that arrive after disposal or after the player is gone are ignored.
            if (IsDisposed || Player == null)
            {
                return;
            }
            SetOSDSwitch(contextMenuStripOSD.mnuSwitchToMiddleOfLeftEdge, 0, 50);
        }

        // MnuSwitchToMiddleOfScreen_Click : Click action of OSD switch
        private void MnuSwitchToMiddleOfScreen_Click(object sender, EventArgs e)
        {
            if (IsDisposed || Player == null)
            {
                return;
            }
            SetOSDSwitch(contextMenuStripOSD.mnuSwitchToMiddleOfScreen, 50, 50);
        }

        // MnuSwitchToMiddleOfTopEdge_Click : Click action of OSD switch
        private void MnuSwitchToMiddleOfTopEdge_Click(object sender, EventArgs e)
        {
            if (IsDisposed || Player == null)
            {
                return;
            }
            SetOSDSwitch(contextMenuStripOSD.mnuSwitchToMiddleOfTopEdge, 50, 0);
        }

        // MnuSwitchToLeftTopCorner_Click : Click action of OSD switch
        private void MnuSwitchToLeftTopCorner_Click(object sender, EventArgs e)
        {
            if (IsDisposed || Player == null)
            {
                return;
            }
            SetOSDSwitch(contextMenuStripOSD.mnuSwitchToLeftTopCorner, 0, 0);
        }

        // ClearOSDSwitches : unchecks all OSD switch menu items
        private void ClearOSDSwitches()
        {
            contextMenuStripOSD.mnuSwitchToLeftTopCorner.Checked = false;
            contextMenuStripOSD.mnuSwitchToMiddleOfTopEdge.Checked = false;
            contextMenuStripOSD.mnuSwitchToMiddleOfScreen.Checked = false;
            contextMenuStripOSD.mnuSwitchToMiddleOfLeftEdge.Checked = false;
        }

        // SetOSDSwitch : sets the OSD switch
        private void SetOSDSwitch(ToolStripMenuItem menuItem, int xOffSet, int yOffSet)
        {
            if (IsDisposed || Player == null)
            {
                return;
            }
            if (!menuItem.Checked)
            {
                ClearOSDSwitches();
                Player.OSDSetOffsets(xOffSet, yOffSet);
                Player.RefreshScreen(false);
                menuItem.Checked = true;
            }
            else
            {
                ClearOSDSwitches();
                Player.OSDSetOffsets(COSDConfig.GetOSDSetting("XOffset", 0), COSDConfig.GetOSDSetting("YOffset", 0));
            }
        }

        // ReadOSDSwitchFromSettings : reads the OSD switch from settings
        public void ReadOSDSwitchFromSettings()
        {
            ClearOSDSwitches();
            int osdXOffset, osdYOffset;
            osdXOffset = COSDConfig.GetOSDSetting("XOffset", 0);
            osdYOffset = COSDConfig.GetOSDSetting("YOffset", 0);
            if (osdXOffset == 0 && osdYOffset == 0)
            {
                contextMenuStripOSD.mnuSwitchToLeftTopCorner.Checked = true;
            }
            else if (osdXOffset == 0 && osdYOffset == 50)
            {
                contextMenuStripOSD.mnuSwitchToMiddleOfLeftEdge.Checked = true;
            }
            else if (osdXOffset == 50 && osdYOffset == 50)
            {
                contextMenuStripOSD.mnuSwitchToMiddleOfScreen.Checked = true;
            }
            else if (osdXOffset == 50 && osdYOffset == 0)
            {
                contextMenuStripOSD.mnuSwitchToMiddleOfTopEdge.Checked = true;
            }
        }

        /// <summary>
        /// Whether capture details are embedded in the copied image comes from the playback
        /// settings, not from the caller.
        /// </summary>
        public virtual void CopyImageToClipboard(bool bWithZoom = false, bool bWithOSD = false)
        {
            Player.CopyImageToClipboard(bWithZoom, SettingsManager.GetSettingInstance<PlaybackSettings>().EmbedDetailsClipboardImagesPlayback, bWithOSD);
        }

        /// <summary>
        /// Audio-based playback is paused before the cue. The cue type is applied before the frame
        /// is set, and SeekStart fires only when the frame is not already displayed.
        /// </summary>
        public void CueToFrame(int nFrame, EnumFrameCueConstants eCueType = EnumFrameCueConstants.eCuePeriodicStop)
        {
            if (AudioBased)
            {
                Player.Pause();
            }
            Player.CueingFrameType = eCueType;
            Player.CurrentFrame = nFrame;
            if (Player.CurrentFrame != Player.CurrentDisplayedFrame)
            {
                OnSeekStart(new EventArgs());
            }
            this.MskScreen.Refresh(false);
        }

        /// <summary>
        /// Does nothing when the player is gone or the snap layout is closing. SeekStart is raised
        /// before the cue. If the audio combo's selection differs from the current channel, it is
        /// applied first so sound follows the new position.
        /// </summary>
        public virtual void CueToTime(DateTime dt, int nMilliseconds = 0,
            EnumFrameCueConstants eCueType = EnumFrameCueConstants.eCuePeriodicStop)
        {
            if (Player == null || (SnapLayoutPlaybackUI != null && SnapLayoutPlaybackUI.IsClosing))
            {
                return;
            }
            OnSeekStart(new EventArgs());
            // If the layout is one box then be more precise because we are not playing multiple movies
            bool bSnapToKeyFrame = Snaplayout.CSnapLayout.GetLayoutBoxNum() == 1;

            // set audio channel
            if (AudioBased && (Container != null) && (Container.AudioChannelComboBox != null) && (AudioChannelIndex != Container.AudioChannelComboBox.SelectedIndex))
            {
                AudioChannel = Container.AudioChannelComboBox.SelectedIndex;
            }
            Player.CueingFrameType = eCueType;
            Player.CueToTime(dt, nMilliseconds, bSnapToKeyFrame, true);
        }
        /// <summary>
        /// Only records the request. ProcessFrameStatusChanged performs it on the next frame status
        /// once frames are loaded, which lets a cue be requested before ProcessIndexList has
        /// finished loading.
        /// </summary>
        public void DeferredCueToTime(DateTime dt, int nMilliseconds = 0,
            EnumFrameCueConstants eCueType = EnumFrameCueConstants.eCuePeriodicStop)
        {
            m_dtDefferedCueDate = dt;
            m_nDefferedCueMilliseconds = nMilliseconds;
            m_eDeferredCueType = eCueType;
            m_bHasDeferredCueToTime = true;
        }

        /// <summary>
        /// Performed by ProcessFrameStatusChanged as a cue to the last frame with a periodic-play
        /// cue, ahead of any deferred time cue.
        /// </summary>
        public void DeferredCueToEnd()
        {
            m_bHasDeferredCueToEnd = true;
        }

        public void DrawMask()
        {
            this.MskScreen.DrawMask();
        }

        /** @fn HasMaskChanged
            @brief Returns true if the mask or sensitivity have been changed since last smart search
         */

        public bool HasMaskChanged()
        {
            // A disposed container is treated as changed; otherwise the sensitivity and mask
            // comparisons below decide.
            if (Container != null && Container.IsDisposedOfContainer)
            {
                return true;
            }
            if (Container != null && m_nLastSmartSearchSensitivity != Container.Sensitivity)
            {
                return true;
            }
            if (m_arrLastSmartSearchMask == null)
            {
                return true;
            }

            // Mask arrays of different length count as changed. The current mask is compared
            // element by element with the one stored by the last smart search.
            bool[] newMask = (bool[])this.MskScreen.Mask;
            int nCount = newMask.GetUpperBound(0);
            if (m_arrLastSmartSearchMask.GetUpperBound(0) != nCount)
            {
                return true;
            }
            int nIndex = 0;
            while (nIndex < nCount)
            {
                if (m_arrLastSmartSearchMask[nIndex] != newMask[nIndex])
                {
                    return true;
                }

                nIndex++;
            }
            return false;
        }

        public void Play()
        {
            Player.Run();
        }

        public void PlayBackwards()
        {
            Player.RunBackwards();
        }

        /// <summary>
        /// PrintBMP's result only picks the message icon. A message is shown only when the player
        /// reports one.
        /// </summary>
        public void PrintBMP()
        {
            bool playingFullFrame = Player.PrintBMP(IsDigitalPreset);

            string sMessage = Player.GetLastPrintMessage();
            if (sMessage.Length > 0)
            {
                VigilMessageBox.Show(sMessage, Languages.GetLanString("IDS_PRINT_STILL_IMAGE"),
                    MessageBoxButtons.OK, playingFullFrame ? MessageBoxIcon.Information : MessageBoxIcon.Error);
            }
        }

        public void PrintData()
        {
            Container.PrintData();
        }

        /// <summary>
        /// Builds a new parser from m_sCurrentIndexList on each call; the caller owns it.
        /// </summary>
        public Parser GetCurrentIndexListParser()
        {
            Parser oSearchParser = new Parser();
            CClientServer.ChunkParsData(ref oSearchParser, m_sCurrentIndexList);
            return oSearchParser;
        }

        /// <summary>
        /// Pauses the player, asks the server for the index list of the current camera, times, mode
        /// and preset, and returns a rebuilt parser or null. A successful search stores its data,
        /// mask, sensitivity and request text for later reuse by ProcessIndexList and
        /// HasMaskChanged. A null return means all three attempts failed or the server reported
        /// overload.
        /// </summary>
        public Parser GetIndexList(bool bWithSmartSearch, bool bAbsoluteTime = false)
        {
            if (Player != null)
            {
                Player.Pause();
            }
            WithSmartSearch = bWithSmartSearch;

            CRequest oRequest = new CRequest();
            Parser oSearchParser = new Parser();

            IPSocket socket = new IPSocket();
            int nConnectToPort = Server.GetIPPort(CClientServer.EnumIPPortIndex.eSmartSearchPort);

            oRequest.ServerCommand = eCommand.eGetPlaybackIndexList;
            oRequest.AddParam("CameraNumber", CameraNumber.ToString());
            oRequest.AddParam("StartTime", CGlobals.FormatDateTime(RequestedStartTime));
            oRequest.AddParam("EndTime", CGlobals.FormatDateTime(RequestedEndTime));
            oRequest.AddParam("Mode", SearchMode.ToString());
            oRequest.AddParam("DigitalPreset", DigitalPresetSourceInfo);
            oRequest.AddParam("ConnectionTimeoutMins", Program.SearchConnectionTimeout.ToString());
            if (bAbsoluteTime)
            {
                // Absolute-time searches also send the client's current time.
                oRequest.AddParam("CurrentTime", CGlobals.FormatDateTime(DateTime.Now));
            }
            if (bWithSmartSearch)
            {
                // Smart searches also send the container's sensitivity and the block mask from
                // SmartSearchMask.
                oRequest.AddParam("SmartSearchThreshold", Container.Sensitivity.ToString());
                oRequest.AddParam("SmartSearchMask", SmartSearchMask);
            }
            socket.Timeout = Program.SearchConnectionTimeout;
            socket.ShowProgressWnd = true;
            socket.STStyleProgress = VigilThemeManager.CurrentTheme == VigilTheme.Dark;
            // 3 tries on user requested search
            int connectionTryCount = 1;
            bool bSuccess = false;

            while (!bSuccess && (connectionTryCount <= 3))
            {
                // Up to three attempts, each followed by a 100 ms sleep. The flag passed as
                // (connectionTryCount == 3) is true only on the last attempt.
                bSuccess = (NetworkHelper.ConnectSocket(socket, oSearchParser, Server, oRequest, nConnectToPort, true, (connectionTryCount == 3), false, null) == (int)eSocketErrors.IP_SUCCESS);
                connectionTryCount++;
                Thread.Sleep(100);
            }

            if (!bSuccess)
            {
                Marshal.FinalReleaseComObject(oSearchParser);
                oSearchParser = null;
            }
            else
            {
                // Issue occurred: Exception .System.Runtime.InteropServices.SEHException.

                try
                {
                    if (bWithSmartSearch)
                    {
                        LastSmartSearchIndexList = oSearchParser.Data;
                        m_arrLastSmartSearchMask = (bool[])MskScreen.Mask;  // After search successfully
                        m_nLastSmartSearchSensitivity = Container.Sensitivity;
                        m_sLastSearchParametersSmartSearch = oRequest.Data();
                    }
                    else
                    {
                        OriginalIndexList = oSearchParser.Data;
                        m_sLastSearchParameters = oRequest.Data();
                    }
                }
                catch (System.Runtime.InteropServices.SEHException e)
                {
                    _logger.FatalFormat("Access to COM Exception: {0}", e);
                }

                // An overloaded server yields no result. The stored smart-search list is cleared
                // and the user warned.
                if (oSearchParser.Field("ServerOverloaded", "") == "True")
                {
                    LastSmartSearchIndexList = string.Empty;
                    VigilMessageBox.Show(Languages.GetLanString("IDS_SMARTSEARCHOVERLOADED"), Languages.GetLanString("IDS_ERRORCAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    Marshal.FinalReleaseComObject(oSearchParser);
                    oSearchParser = null;
                }
            }
            if (!(socket is null))
            {
                Marshal.FinalReleaseComObject(socket);
            }
            if (!(oRequest is null))
            {
                oRequest.Dispose();
            }
            // Columns copied from each returned record into the rebuilt list, after the
            // DigitalPreset column.
            var fields = new List<string> { "Filename", "FrameFrom", "FrameTo", "PlaybackFrom", "PlaybackTo", "StartTime", "EndTime", "RecordMode" };
            return AddColumnToParser(oSearchParser, eCommand.eGetPlaybackIndexList, fields, "DigitalPreset", DigitalPresetSourceInfo);
        }
        /// <summary>
        /// Rebuilds a record set with an extra column. Every record adds columnName=columnValue
        /// followed by the listed fields to one request, TotalFrames is appended once at the end,
        /// and the request text is parsed into a new parser. Example: two records give
        /// DigitalPreset, Filename .. RecordMode twice, then TotalFrames. Null or empty input
        /// returns null.
        /// </summary>
        private Parser AddColumnToParser(Parser oParser, eCommand command, List<string> fields, string columnName, string columnValue)
        {
            if (oParser != null && oParser.RecordCount > 0)
            {
                CRequest segmentRequest = new CRequest()
                {
                    ServerCommand = command
                };
                // Read from the parser's current record before MoveFirst; a missing or non-numeric
                // value becomes 0.
                int totalFrames = NoneExceptionConvert.ToInt32WithDefault(oParser.Field("TotalFrames", ""), 0);

                oParser.MoveFirst();
                while (!oParser.IsEOF())
                {
                    segmentRequest.AddParam(columnName, columnValue);
                    foreach (string field in fields)
                    {
                        segmentRequest.AddParam(field, oParser.Field(field, ""));
                    }
                    oParser.MoveNext();
                }
                segmentRequest.AddParam("TotalFrames", totalFrames.ToString());
                Parser segmentParseData = new Parser();
                CClientServer.ChunkParsData(ref segmentParseData, segmentRequest.Data());
                return segmentParseData;
            }
            return null;
        }

        /** @fn ProcessIndexList
            @brief do all the processing that is needed on the index list
         */
        public bool ProcessIndexList(string sIndexList, bool bReuseWindow = false, bool bVisible = true, DateTime? dtCueTime = null, bool isSmartSearch = false, bool showMessages = true)
        {
            // SpeedTrap is the only board type which provides m2v files so far
            if (Server.DVRBoard == VigilChannelSettings.EnumLanlanexBoards.eSTrapDSPFamily)
            {
                Player.MediaFileType = eMediaFileType.eFileMPEG;
            }
            else
            {
                Player.MediaFileType = eMediaFileType.eFileMJPG;
            }

            // Stop may change synchronization, so the flag is saved here and put back right after
            // Player.View.
            bool preSynchronizedPlayback = Player.SynchronizedPlayback;
            Player.Stop();
            Player.AutoLoop = false;

            // Do not add digital preset name in the CameraName
            Player.CameraName = CameraAndDigitalPresetName;
            Player.CameraNumber = CameraNumber;

            // Search len is more than 1 may have performance issue.
            double searchLen = 0;
            // Search length in hours from the requested times. It stays 0 when either time is
            // missing.
            if (SearchParameters != null && !string.IsNullOrEmpty(SearchParameters.RequestedStartTime) && !string.IsNullOrEmpty(SearchParameters.RequestedEndTime))
            {
                DateTime dt = DateTime.Parse(SearchParameters.RequestedStartTime);
                TimeSpan ts = DateTime.Parse(SearchParameters.RequestedEndTime) - dt;
                searchLen = ts.TotalHours;
            }
            Player.IsMultiMonitorCameras = MultipleCameras;
            Player.UseEncryption = Server.UseEncryption;
            // Long searches make the player run without the saved request and with protocol
            // version -1: smart searches over 2 hours and plain searches over 24 hours. For
            // example a 3-hour plain search reuses the saved request, while a 3-hour smart search
            // does not.
            if (isSmartSearch && searchLen > 2)
            {
                Player.SearchParameters = "";
                Player.ProtocolVersion = -1;
            }
            else if (!isSmartSearch && searchLen > 24)
            {
                Player.SearchParameters = "";
                Player.ProtocolVersion = -1;
            }
            else
            {
                Player.SearchParameters = isSmartSearch ? m_sLastSearchParametersSmartSearch : m_sLastSearchParameters;
                Player.ProtocolVersion = Server.PlaybackProtocolVersion;
            }
            Player.ServerDescription = MultipleCameras ? Languages.GetLanString("IDS_VIRTUAL_SWITCH") : Server.Description;
            Player.SiteName = MultipleCameras ? Languages.GetLanString("IDS_VIRTUAL_SWITCH") : Server.ServerName;
            Player.Port = Server.GetIPPort(CClientServer.EnumIPPortIndex.ePlaybackPort);
            // A new status listener is created here and only PLAYBACK messages are added to its
            // filter. Its window handle tells the player where to post status.
            _comMsgReceiverForPlaybackStatus = new ATLCOMWndMsgListener(5);
            _comMsgReceiverForPlaybackStatus.MsgIDToFilter.Add((int)WinMsgStock.WM_VIGIL_SDK_PLAYBACK);
            Player.hWndPlaybackStatus = _comMsgReceiverForPlaybackStatus.Handle.ToInt32();
            _comMsgReceiverForPlaybackStatus.VigilCOMWndMsgArrived += ComMsgReceiverForPlyybackStatus_VigilCOMWndMsgArrived;
            if (Container != null)
            {
                Player.StretchPlayback = Container.StretchPlayback;
            }
            // If the server is a simulated DVR then just force one thread
            Player.CacheThreads = (Server.IsSimulatedDvr) ? 1 : (int)SettingsManager.GetSettingInstance<PlaybackSettings>().BufferingConnectionsCount;
            bool bAutosenseEnabled = SettingsManager.GetSettingInstance<PlaybackSettings>().BufferingAutoSense;
            if (bAutosenseEnabled)
            {
                if (Server.IsSimulatedDvr)
                {
                    Player.MaxAutosenseThreads = 1;
                }
                Player.CacheAutoSense = true;
            }
            else
            {
                Player.CacheAutoSense = false;
            }

            // The list must be in the player before the renderer is bound and View is called.
            ChunkIndexList(sIndexList);

            // this sets the renderer in a loop to avoid some invalid pointer issues
            Player.SetRenderer(null, -1, -1, -1); // reset renderer

            // The picture box's renderer is rebuilt only when its type differs from what the
            // DirectDraw setting asks for. The player is then bound to it.
            if (SettingsManager.GetSettingInstance<HardwareSettings>().UseDirectDraw)
            {
                if (MskScreen != null && MskScreen.VideoType != BriraZo.NET.eVideoType.eVideoTypeDDraw)
                {
                    MskScreen.ResetRenderer(BriraZo.NET.eVideoType.eVideoTypeDDraw, BriraZo.NET.eScreenType.eScreenTypeVideo, true);
                }
            }
            else
            {
                if (MskScreen != null && MskScreen.VideoType != BriraZo.NET.eVideoType.eVideoTypeMSVMR)
                {
                    MskScreen.ResetRenderer(BriraZo.NET.eVideoType.eVideoTypeMSVMR, BriraZo.NET.eScreenType.eScreenTypeVideo, true);
                }
            }
            if (MskScreen != null)
            {
                Player.SetRenderer(MskScreen.Renderer, MskScreen.VideoLayer, -1, MskScreen.VideoSrcLayer);
            }

            ReducedResolution = SettingsManager.GetSettingInstance<PlaybackSettings>().ReducedResolutionEnabled;

            Player.IsReviewStation = Server.IsReviewStation;
            Player.IsSimulatedDVR = Server.IsSimulatedDvr;
            _comMsgReceiverForError = new ATLCOMWndMsgListener(5);
            _comMsgReceiverForError.VigilCOMWndMsgArrived += ComMsgReceiverForError_VigilCOMWndMsgArrived;
            if (MskScreen != null)
            {
                Player.IsDigitalPresetMode = IsDigitalPreset;
                MskScreen.DigitalPresetMode = IsDigitalPreset;
                Player.IsDisplayLastError = false;
                // For the two Pana PTZ mount types, dewarp settings are stored per server and per
                // 1-based channel under the current user, e.g. camera 0 uses Channel1\Playback.
                // The mount type is passed as 1 for ceiling and 0 for wall. Dewarping is on only
                // when the loaded settings give a legacy view type of 0 or more.
                if (Server.CameraControlTypes[CameraNumber] == EnumCameraType.ePanaPTZCeilingMount || Server.CameraControlTypes[CameraNumber] == EnumCameraType.ePanaPTZWallMount)
                {
                    string sRegistryRoot = @"Software\ZENLELIX Tech\Vigil Client\" + "DewarpRPL\\" + Server.RemoteServer.ToString();
                    string sChannel = "Channel" + (CameraNumber + 1).ToString();
                    string sSubRegistryKey = sRegistryRoot + @"\" + sChannel + @"\" + "Playback";
                    Player.SetFoV(Server.CameraFoVs[CameraNumber]);
                    Player.SetDewarpRPLRegPath(sSubRegistryKey);
                    Player.LoadDewarpRPLSettings();
                    Player.SetCameraPosition((Server.CameraControlTypes[CameraNumber] == EnumCameraType.ePanaPTZCeilingMount) ? 1 : 0);
                    Player.DewarpRPL = (Player.LegacyViewType >= 0);
                }
                else
                {
                    Player.DewarpRPL = false;
                }

                // Pelco H180 DewarpPelco
                if (Server.PanoramaPTZRegistration && Server.CameraControlTypes[CameraNumber] == EnumCameraType.ePelcoOpteraDewarping)
                {
                    Player.DewarpPelco = true;
                    string sRegistryRoot = @"Software\ZENLELIX Tech\Vigil Client\" + "DewarpPelco\\" + Server.RemoteServer.ToString();
                    string sChannel = "Channel" + (CameraNumber + 1).ToString();
                    string sSubRegistryKey = sRegistryRoot + @"\" + sChannel + @"\" + "Playback";
                    Player.SetDewarpPelcoRegPath(sSubRegistryKey);
                    Player.LoadDewarpPelcoSettings();
                }
                else
                {
                    Player.DewarpPelco = false;
                }

                // For non-Pana-mount cameras, a stored control type that differs from the current
                // one means the channel key is deleted and recreated. Only the centering flag is
                // kept, defaulting to "1". The current type is then written as its integer value.
                if (Server.CameraControlTypes[CameraNumber] != EnumCameraType.ePanaPTZCeilingMount &&
                    Server.CameraControlTypes[CameraNumber] != EnumCameraType.ePanaPTZWallMount)
                {
                    string sRegistryRoot = @"Software\ZENLELIX Tech\Vigil Client\" + "DigitalPTZ\\" + Server.RemoteServer.ToString();
                    string sChannel = "Channel" + (CameraNumber + 1).ToString();
                    string sSubRegistryKey = sRegistryRoot + @"\" + sChannel;

                    string sCurrentControlType = CRegistry.ReadRegKey(Microsoft.Win32.Registry.CurrentUser, sSubRegistryKey, "CameraControlType", "");
                    if (sCurrentControlType != Server.CameraControlTypes[CameraNumber].ToString())
                    {
                        string sDigitalPTZCneterlizeEnable = CRegistry.ReadRegKey(Microsoft.Win32.Registry.CurrentUser, sSubRegistryKey, "DigitalPTZCenterlizeEnable", "");
                        CRegistry.DeleteRegKey(Microsoft.Win32.Registry.CurrentUser, sRegistryRoot, sChannel);
                        CRegistry.WriteRegKey(Microsoft.Win32.RegistryValueKind.DWord, Microsoft.Win32.Registry.CurrentUser, sSubRegistryKey, "DigitalPTZCenterlizeEnable", sDigitalPTZCneterlizeEnable != "" ? sDigitalPTZCneterlizeEnable : "1");
                    }
                    long lTmpVal = (int)Server.CameraControlTypes[CameraNumber];
                    CRegistry.WriteRegKey(Microsoft.Win32.RegistryValueKind.DWord, Microsoft.Win32.Registry.CurrentUser, sSubRegistryKey, "CameraControlType", lTmpVal.ToString());
                }

                // Starts the session: server address forced to TCP, video window, error listener
                // window, requested time range and server version.
                Player.View(NetworkHelper.ForceTcpAddress(Server.RemoteServerOriginal), MskScreen.Handle.ToInt32(), _comMsgReceiverForError.Handle.ToInt32(), RequestedStartTime, RequestedEndTime, Server.Version.VersionString);
                // Deferred synchronized playback
                Player.SynchronizedPlayback = preSynchronizedPlayback;
                // Center view for those camera's control type isn't Vigil Pano View
                if (Player.LegacyViewType < 0)
                {
                    Player.PanoDisplayCtrl = ePanoDisplayType.eSourceVideoOnly;
                    Player.RotateCtrlEnable = true;
                }
                // Default the Digital PTZ to 360 view
                if (IsDigitalPreset)
                {
                    // The preset's source info is applied only when the server still knows the
                    // preset.
                    CDigitalPTZ oDigitalPTZ = Server.GetDigitalPTZPreset(CameraNumber, DigitalPresetNo);
                    if (oDigitalPTZ != null)
                    {
                        DigitalPresetSourceInfo = oDigitalPTZ.SourceInfo;
                    }
                    Player.RefreshScreen(false);
                }
            }

            // The time cue is deferred because frames are not available yet;
            // ProcessFrameStatusChanged performs it once they are.
            if ((UI != null) & bReuseWindow && Container != null && Container.ReceivedFrames)
            {
                DateTime dt = dtCueTime ?? Container.LastFrameTimestamp;
                Player.Pause();
                DeferredCueToTime(dt, 0, EnumFrameCueConstants.eCueSynchrPeriodicStart);
                Player.RefreshScreen(true);
            }
            if (SldPlayback != null)
            {
                SldPlayback.IsEnabled = true;
            }

            // Recorded even when the list turns out empty, so GetCurrentIndexListParser reflects
            // the last attempt.
            m_sCurrentIndexList = sIndexList;

            if (Player.TotalFrames == 0)
            {
                if (MskScreen != null)
                {
                    MskScreen.ClearScreen();
                    MskScreen.DrawMask();
                }
                // Falling back to OriginalIndexList. When that also fails, false propagates; when
                // it works after a smart search, the user is told no smart-search footage was
                // found.
                if (sIndexList != OriginalIndexList)
                {
                    if (!ProcessIndexList(OriginalIndexList, bReuseWindow, isSmartSearch, showMessages: showMessages))
                    {
                        return false;
                    }
                    if (isSmartSearch && showMessages)
                    {
                        var msg = Languages.GetLanString("IDS_NO_SMART_SEARCH_FOOTAGE_FOUND");
                        var cap = Languages.GetLanString("IDS_SMARTSEARCH");
                        VigilMessageBox.Show(msg, cap, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else
                {
                    if (showMessages)
                    {
                        VigilMessageBox.Show(Languages.GetLanString("IDS_NORECORDFOUND"), Languages.GetLanString("IDS_ERRORCAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    return false;
                }
            }
            else if (((sIndexList != "") && ShowInTimeline) & bVisible)
            {
                CPlaybackTimeline.AddPlaybackTimeline(ArrayIndex);
            }

            // Display adjustments follow the container's shared settings rather than this player's
            // previous values.
            if (Container != null)
            {
                Player.BrightnessFactor = Container.BrightnessFactor;
                Player.ContrastFactor = Container.ContrastFactor;
                Player.Grayscale = Container.GrayScale;
            }
            if (MskScreen != null)
            {
                MskScreen.DrawMask();
            }

            return true;
        }

        /// <summary>
        /// Any message on the error listener ends the pending seek, so waiting UI is released even
        /// on failure.
        /// </summary>
        private void ComMsgReceiverForError_VigilCOMWndMsgArrived(object sender, ATLComMsgEventArgs e)
        {
            if (Player != null)
            {
                OnSeekEnd(new EventArgs());
            }
        }

        /// <summary>
        /// RENDER_FRAME refreshes slider and status and ends the seek once the current frame is
        /// loaded and has a timestamp. PLAYBACK carries, through lParam, a pointer to an 8-byte OLE
        /// automation date; the player is cued there unless it already shows that timestamp. Both
        /// cases call ReplyMessage so the sending thread is released, and both swallow exceptions.
        /// </summary>
        private void ComMsgReceiverForPlyybackStatus_VigilCOMWndMsgArrived(object sender, ATLComMsgEventArgs e)
        {
            var msg = e.Msg.Msg;
            switch (msg)
            {
                case (int)WinMsgStock.WM_VIGIL_SDK_RENDER_FRAME:
                    Vigil.PInvoke.Win32.ReplyMessage(0);
                    try
                    {
                        if (Player != null)
                        {
                            ProcessFrameStatusChanged();
                            if (Player.CurrentFrame == Player.CurrentLoadedFrame &&
                                !string.IsNullOrEmpty(Player.FrameDateStamp))
                            {
                                OnSeekEnd(new EventArgs());
                            }
                        }
                    }
                    catch
                    { }
                    break;
                case (int)WinMsgStock.WM_VIGIL_SDK_PLAYBACK:
                    byte[] buf = new byte[8];
                    // The date is copied out before ReplyMessage, because the memory belongs to
                    // the sending side and is only guaranteed while it waits.
                    Marshal.Copy(new IntPtr(e.Msg.LParam.ToInt64()), buf, 0, 8);
                    DateTime dt = DateTime.FromOADate(BitConverter.ToDouble(buf, 0));
                    Vigil.PInvoke.Win32.ReplyMessage(0);
                    try
                    {
                        if (Player != null)
                        {
                            string strTimestamp = CGlobals.FormatDateTime(dt);
                            if (strTimestamp != Player.FrameDateStamp)
                            {
                                // Compared as formatted strings, so a message for the time already
                                // shown does not restart a cue.
                                CueToTime(dt, 0, EnumFrameCueConstants.eCuePeriodicPlay);
                            }
                        }
                    }
                    catch
                    { }
                    break;
            }
        }

        public void RefreshScreen(bool bFullRedraw = false)
        {
            Player.RefreshScreen(bFullRedraw);
        }

        /// <summary>
        /// Ends any box zoom and right-click zoom and returns the view-degree slider to its
        /// minimum, then clears the player zoom and refreshes. Picture-box steps are skipped once
        /// disposed, but the player steps still run while it exists.
        /// </summary>
        public void ResetZoom(bool bRefreshScreen = true)
        {
            if (!IsDisposed)
            {
                if (MskScreen != null && !MskScreen.IsDisposed)
                {
                    MskScreen.EndZoom();
                    MskScreen.RightClickZoom = false;
                    if (SldViewDegree != null)
                    {
                        SldViewDegree.Value = SldViewDegree.Minimum;
                    }
                }
            }
            if (Player != null)
            {
                Player.PutZoom(false, 0, 0, 0, 0);
                Player.RefreshScreen(bRefreshScreen);
            }
        }

        /// <summary>
        /// Enabling zoom is ignored when no frames are loaded; disabling always goes through
        /// ResetZoom.
        /// </summary>
        public void SetZoomStatus(bool bEnabled)
        {
            if (bEnabled)
            {
                if (Player.TotalFrames > 0)
                {
                    this.MskScreen.RightClickZoom = true;
                    this.MskScreen.StartZoom(0, 0);
                }
            }
            else
            {
                ResetZoom();
            }
        }

        /// <summary>
        /// Opens the analytics display menu for this player at the cursor.
        /// </summary>
        public void AnalyticsSettings()
        {
#pragma warning disable IDE0067 // Dispose objects before losing scope
            new ContextMenuStripVADisplay(Player).Show(Cursor.Position);
#pragma warning restore IDE0067 // Dispose objects before losing scope
        }

        /// <summary>
        /// Mask edits are skipped once this object or its picture box is disposed.
        /// </summary>
        public void SmartSearchClearAll()
        {
            if (!IsDisposed && MskScreen != null && !MskScreen.IsDisposed)
            {
                MskScreen.ClearAll();
            }
        }

        public void SmartSearchInvertAll()
        {
            if (!IsDisposed && MskScreen != null && !MskScreen.IsDisposed)
            {
                MskScreen.InvertAll();
            }
        }

        public void SmartSearchSelectAll()
        {
            if (!IsDisposed && MskScreen != null && !MskScreen.IsDisposed)
            {
                MskScreen.SelectAll();
            }
        }

        public void StopPlayer()
        {
            if (Player != null)
            {
                Player.Stop();
            }
        }

        public void UpdateSliderControl()
        {
            ProcessFrameStatusChanged();
        }

        #endregion Public functions

        #region Member Functions

        /// <summary>
        /// In panorama mode the cursor shows SizeAll, or Arrow for digital presets. While the left
        /// button is held, the last point is clamped to 0..100 and the dewarped view follows the
        /// drag. In quad RPL view, a drag in the top-left quadrant sets an absolute position unless
        /// true-quad is on; other quadrants move relative to the quadrant under the cursor. Pelco
        /// dewarp hides the PTZ line and sends the cursor position.
        /// </summary>
        private void MskScreen_MouseMove(object eventSender, System.Windows.Forms.MouseEventArgs eventArgs)
        {
            if (IsDisposed)
            {
                return;
            }
            if (MskScreen.PanoramaCtrl)
            {
                MskScreen.MousePointer = (MskScreen.DigitalPresetMode) ? Cursors.Arrow : Cursors.SizeAll;
                if (eventArgs.Button == MouseButtons.Left)
                {
                    m_nLastX = Math.Max(0, Math.Min(eventArgs.X, MAX_VIEW_DEGREE_VAL));
                    m_nLastY = Math.Max(0, Math.Min(eventArgs.Y, MAX_VIEW_DEGREE_VAL));

                    if (Player.DewarpRPL)
                    {
                        if (Player.ViewType == (int)ViewType.eQuad)
                        {
                            System.Drawing.Rectangle rect = MskScreen.ClientRectangle;

                            if (MskScreen.CurrX < rect.Width / 2 && MskScreen.CurrY < rect.Height / 2)
                            {
                                if (!Player.TrueQuad)
                                {
                                    Player.SetAbsolutePosition(MskScreen.CurrX, MskScreen.CurrY, MskScreen.ViewIndex234);
                                }
                                else
                                {
                                    Player.SetRelativePosition(MskScreen.Pan, MskScreen.Tilt, 0, 1);
                                }
                            }
                            else
                            {
                                Player.SetRelativePosition(MskScreen.Pan, MskScreen.Tilt, 0, MskScreen.ViewIndex234);
                            }
                        }
                        else
                        {
                            Player.SetRelativePosition(MskScreen.Pan, MskScreen.Tilt, 0, 1);
                        }
                    }
                    else if (Player.DewarpPelco)
                    {
                        MskScreen.ShowPTZLine = false;
                        Player.SetDewarpPelcoPTZPosition(MskScreen.CurrX, MskScreen.CurrY, false);
                    }
                }
            }
            else
            {
                MskScreen.MousePointer = Cursors.Arrow;
            }
        }

        /// <summary>
        /// Size of the video fitted inside the picture box with its aspect ratio kept. Example: box
        /// 800x400 (ratio 2) and video 640x480 (ratio 1.33) gives height 400 and width 533. Returns
        /// 0x0 when box or video height is unknown.
        /// </summary>
        private System.Drawing.Size GetRenderedVideoSize()
        {
            System.Drawing.Size renderedVideoSize = new System.Drawing.Size();
            if ((MskScreen != null) && (MskScreen.Height > 0) && (Player != null) && (Player.VideoHeight > 0))
            {
                double screenRatio = (double)(MskScreen.Width) / (double)(MskScreen.Height);
                double vedioRatio = (double)(Player.VideoWidth) / (double)(Player.VideoHeight);
                if (screenRatio > vedioRatio)
                {
                    renderedVideoSize.Height = MskScreen.Height;
                    renderedVideoSize.Width = (int)(renderedVideoSize.Height * vedioRatio);
                }
                else
                {
                    renderedVideoSize.Width = MskScreen.Width;
                    renderedVideoSize.Height = (int)(renderedVideoSize.Width / vedioRatio);
                }
            }
            return renderedVideoSize;
        }

        /// <summary>
        /// Applies a dragged rectangle as a digital PTZ move. The rectangle centre on a 0..100
        /// scale becomes the new point, and the view-degree slider moves toward its maximum by how
        /// much of the video the rectangle leaves out. Example: box 800 wide, rectangle x 200 and
        /// width 200 gives nx = 300*100/800 = 37.
        /// </summary>
        private void ExecuteRelativeDigitalPTZ()
        {
            SldViewDegree.Focus();
            CalculateViewDegreeSlider();
            isFirstMouseDown = false;
            m_bNeedClickWindow = false;
            System.Drawing.Size videoSize = GetRenderedVideoSize();
            if (!IsDigitalPreset && (videoSize.Width > 0))
            {
                int nx = (MskScreen.RelativeMoveValue.actualX + (MskScreen.RelativeMoveValue.width / 2)) * MAX_VIEW_DEGREE_VAL / MskScreen.Width;
                int ny = (MskScreen.RelativeMoveValue.actualY + (MskScreen.RelativeMoveValue.height / 2)) * MAX_VIEW_DEGREE_VAL / MskScreen.Height;
                // At full view the centre is used directly. Otherwise it is an offset from the
                // screen middle scaled by the current view degree. Example: view degree 40 and nx
                // 70 move the point by round(20*0.4) = 8.
                if (Player.ViewDegreeVal == MAX_VIEW_DEGREE_VAL)
                {
                    m_nLastX = nx;
                    m_nLastY = ny;
                }
                else
                {
                    m_nLastX += (int)Math.Round((nx - 50) * ((double)Player.ViewDegreeVal / 100));
                    m_nLastY += (int)Math.Round((ny - 50) * ((double)Player.ViewDegreeVal / 100));
                }
                Player.PanaCtrlEnable = true;
                Player.ViewDegreeVal = MAX_VIEW_DEGREE_VAL;
                Player.PanaCtrl(m_nLastX, m_nLastY, true);
                // Example: slider value 0, maximum 100, rectangle 100 wide on a 400-wide video
                // gives 0 + round(100*0.75) = 75. Setting the value runs SldViewDegree_Change and
                // so ChangeZoomRatio; when the value does not change, ChangeZoomRatio is called
                // directly.
                int nNextCheckPoint = SldViewDegree.Value + (int)Math.Round((SldViewDegree.Maximum - SldViewDegree.Value) * (1 - Math.Abs(MskScreen.RelativeMoveValue.width / (double)videoSize.Width)));
                if (nNextCheckPoint != SldViewDegree.Value)
                {
                    SldViewDegree.Value = nNextCheckPoint;
                }
                else
                {
                    ChangeZoomRatio();
                }
            }
        }

        /// <summary>
        /// Ending a drag rectangle runs the relative PTZ. Ending a plain drag stops the repeat
        /// timer and panorama control, and sends Pelco dewarp an off position of (-1, -1).
        /// </summary>
        private void MskScreen_MouseUp(object eventSender, MouseEventArgs eventArgs)
        {
            if (MskScreen.PanoramaCtrl && eventArgs.Button == MouseButtons.Left)
            {
                if (MskScreen.RelativeMoveCtrl)
                {
                    MskScreen.RelativeMoveCtrl = false;
                    Player.RefreshScreen(false);
                    ExecuteRelativeDigitalPTZ();
                }
                else
                {
                    TmrPTZCtrl.Enabled = false;
                    Player.PanaCtrlEnable = false;
                    if (Player.DewarpPelco)
                    {
                        Player.SetDewarpPelcoPTZPosition(-1, -1, false);
                    }
                }
            }
        }

        /// <summary>
        /// Central per-frame update, skipped while several playbacks load. With frames loaded, a
        /// pending deferred cue is applied and ends the call. Otherwise the slider, buttons,
        /// throttles and status follow the player. After that, when the frame time changed, POS
        /// sync, OSD, person image and receipt manager are updated. The container's last timestamp
        /// is overwritten only at the end, so the comparisons above see the previous frame.
        /// </summary>
        private void ProcessFrameStatusChanged()
        {
            if (Player == null || RunningPlaybacksManager.MultipleLoading)
            {
                return;
            }
            // With no frames the slider is hidden with a 0..1 range, and buttons follow mode
            // changes only.
            if (Player.TotalFrames == 0 && SldPlayback != null)
            {
                SldPlayback.Visibility = System.Windows.Visibility.Hidden;
                SldPlayback.Minimum = 0;
                SldPlayback.Maximum = 1;
                if (Container != null && Container.PlaybackObject == this && (EnumPlayMode)Player.PlayMode != m_eLastPlayMode)
                {
                    Container.UpdatePlaybackButtons();
                    m_eLastPlayMode = (EnumPlayMode)Player.PlayMode;
                }
            }
            else
            {
                if (m_bHasDeferredCueToTime || m_bHasDeferredCueToEnd)
                {
                    if (m_bHasDeferredCueToEnd)
                    {
                        m_bHasDeferredCueToEnd = false;
                        CueToFrame(TotalFrames - 1, EnumFrameCueConstants.eCuePeriodicPlay);
                    }
                    else
                    {
                        m_bHasDeferredCueToTime = false;
                        CueToTime(m_dtDefferedCueDate, m_nDefferedCueMilliseconds, m_eDeferredCueType);
                    }
                    return;
                }
                else
                {
                    // Guards the slider moves below so SldPlayback_Change does not turn them into
                    // new cues.
                    m_bSliderChangedByCode = true;
                    // When not zoomed, the slider covers 1..TotalFrames with steps of 1% and 10%.
                    // For example 5000 frames gives SmallChange 50 and LargeChange 500.
                    if (!ZoomTimeline && SldPlayback != null && SldPlayback.Maximum != Player.TotalFrames)
                    {
                        SldPlayback.Minimum = 0;
                        SldPlayback.Maximum = Player.TotalFrames;
                        if (SldPlayback.Maximum > 1)
                        {
                            SldPlayback.Minimum = 1;
                            SldPlayback.SmallChange = SldPlayback.Maximum / 100;
                            SldPlayback.LargeChange = SldPlayback.Maximum / 10;
                        }
                    }
                    if (SldPlayback != null)
                    {
                        SldPlayback.Visibility = Player.TotalFrames > 0 ? System.Windows.Visibility.Visible : System.Windows.Visibility.Hidden;
                        // Slider position is the 1-based frame, capped at TotalFrames.
                        SldPlayback.IndexValue = Math.Min(Player.CurrentFrame + 1, Player.TotalFrames);
                    }
                    m_bSliderChangedByCode = false;
                    if (Player.Suspended)
                    {
                        MskScreen.ClearScreen();
                    }
                    if (Container != null && Container.PlaybackObject == this)
                    {
                        if ((EnumPlayMode)Player.PlayMode != m_eLastPlayMode)
                        {
                            Container.UpdatePlaybackButtons();
                            m_eLastPlayMode = (EnumPlayMode)Player.PlayMode;
                        }
                        if (Player.PlaySpeed != m_nLastPlaySpeed)
                        {
                            Container.UpdatePlaybackButtons();
                            m_nLastPlaySpeed = Player.PlaySpeed;
                        }
                        // Throttle ranges scale with the nominal frame rate, using at least 1. For
                        // example 15 fps gives -75..90 on both throttles.
                        if (Player.NominalFPS != m_dNominalFPS)
                        {
                            m_dNominalFPS = Player.NominalFPS;
                            UI.TbFastBackwardsPlay.MaxVal = (int)(6 * Math.Max(1, m_dNominalFPS));
                            UI.TbFastBackwardsPlay.MinVal = (int)(-5 * Math.Max(1, m_dNominalFPS));
                            UI.TbFastForwardsPlay.MaxVal = (int)(6 * Math.Max(1, m_dNominalFPS));
                            UI.TbFastForwardsPlay.MinVal = (int)(-5 * Math.Max(1, m_dNominalFPS));
                        }
                    }
                    RenderStatus();
                }
            }
            if (Container != null && Container.LastFrameTimestamp != LanguagesHelper.CDateRTL(Player.FrameDateStamp))
            {
                // Only periodic-stop style cues resync the POS search display; playing cues leave
                // it alone.
                switch (Player.CueingFrameType)
                {
                    case EnumFrameCueConstants.eCueSynchrPeriodicStop:
                    case EnumFrameCueConstants.eCuePeriodicStop:
                    case EnumFrameCueConstants.eCueNoMP4Sync:
                        if (LocalServices.PosModule.POSSearchEngine != null)
                        {
                            LocalServices.PosModule.POSSearchEngine.SyncPOSDisplayCueTo(Server, Player.FrameDateStamp);
                        }
                        break;
                }
                if (Player.OSDVisible)
                {
                    bool boolNeedReset = false;
                    // A step back in time clears the OSD and row pointers so earlier rows can be
                    // drawn again. The first forward step after going back clears once more.
                    if (Container.LastFrameTimestamp > LanguagesHelper.CDateRTL(Player.FrameDateStamp))
                    {
                        osdWasGoingBackwards = true;
                        boolNeedReset = true;
                    }
                    else
                    {
                        if (osdWasGoingBackwards)
                        {
                            osdWasGoingBackwards = false;
                            boolNeedReset = true;
                        }
                    }
                    if (boolNeedReset)
                    {
                        m_nLastPOSDisplayRow = -1;
                        lastGarbeniaOSDRow = -1;
                        Player.OSDClear();
                    }
                    if (OSDFeed == COSDConfig.EnumOSDFeed.POS)
                    {
                        DisplayPOSData();
                    }
                    else if (OSDFeed == COSDConfig.EnumOSDFeed.Garbenia)
                    {
                        DisplayGarbeniaData();
                    }
                }
                UpdatePersonImage();
                CGlobals.PlaybackPOSReceiptManager.Update(this);
            }
            // The cue type is reset after each status, so a cue's type affects only the statuses
            // that follow that cue.
            Player.CueingFrameType = EnumFrameCueConstants.eCueNoMP4Sync;
            if (Container != null)
            {
                Container.LastFrameTimestamp = LanguagesHelper.CDateRTL(Player.FrameDateStamp);
                Container.ReceivedFrames = true;
            }
            FrameStatusChanged?.Invoke(this, new EventArgs());
            RefreshZoomRate();
        }

        private void MskScreen_AppGotFocus(object eventSender, EventArgs eventArgs)
        {
            // Repaints the current frame when the application regains focus.
            if (IsDisposed || (MskScreen?.IsDisposed ?? false))
            {
                return;
            }
            // update the screen. This is needed when a screen is resized.
            Player.RefreshScreen(false);
        }

        /// <summary>
        /// A click on an unfocused pane moves the container's focus here and sets bCancel. In
        /// panorama mode a left click also starts PTZ at the raw mouse point and the timer keeps
        /// re-sending it. Relative-move rectangles are allowed only for VIGILServer servers.
        /// </summary>
        private void MskScreen_MouseDown(object eventSender, MouseDownEventArgs eventArgs)
        {
            if (Container != null && !Container.IsDisposedOfContainer)
            {
                eventArgs.bCancel = !(Container.FocusIndex == ScreenIndex);
                if (eventArgs.bCancel)
                {
                    Container.FocusIndex = ScreenIndex;
                }
                if (MskScreen.PanoramaCtrl && eventArgs.Button == MouseButtons.Left)
                {
                    m_nLastX = (int)eventArgs.X;
                    m_nLastY = (int)eventArgs.Y;
                    Player.PanaCtrlEnable = true;
                    try
                    {
                        Player.PanaCtrl(m_nLastX, m_nLastY, true);
                        Player.RefreshScreen(true);
                    }
                    catch
                    {
                    }
                    SldViewDegree.Focus();
                    CalculateViewDegreeSlider();
                    isFirstMouseDown = false;
                    m_bNeedClickWindow = false;
                    TmrPTZCtrl.Enabled = true;
                    MskScreen.RelativeMoveCtrlSupported = (Server.Type == ServerType.VIGILServer);
                }
            }
        }

        /// <summary>
        /// Builds and shows the main form's playback context menu. Hik servers only become the
        /// active playback. For a remote server, unless the client is the main interface, a lost
        /// network connection aborts with a warning. A NetworkInformationException with the
        /// memory-location message is only logged and the menu still opens. Items are configured
        /// only when frames are loaded.
        /// </summary>
        private void MskScreen_RightClick(object eventSender, RightClickEventArgs eventArgs)
        {
            if (Server.Type == ServerType.HikServer)
            {
                RunningPlaybacksManager.CurrentActivePlaybackIndex = ArrayIndex;
            }
            else
            {
                bool serverIsLocal = false;
                if (Server.RemoteServer == "localhost" || Server.RemoteServer == "127.0.0.1")
                {
                    serverIsLocal = true;
                }
                else
                {
                    IPAddress[] ipaLocal = Dns.GetHostAddresses(Dns.GetHostName());
                    foreach (IPAddress ipl in ipaLocal)
                    {
                        if (ipl.ToString() == Server.RemoteServer)
                        {
                            serverIsLocal = true;
                            break;
                        }
                    }
                }
                if (!serverIsLocal && !SettingsManager.GetSettingInstance<StartupSettings>().UseClientAsMainInterface)
                {
                    try
                    {
                        if (!NetworkHelper.IsConnected)
                        {
                            VigilMessageBox.Show(Languages.GetLanString("IDS_NO_NETWORK_CONNECTION"), Languages.GetLanString("IDS_WARNING"), MessageBoxButtons.OK, MessageBoxIcon.None);
                            return;
                        }
                    }
                    catch (System.Net.NetworkInformation.NetworkInformationException e)
                    {
                        string sameMessage = "Invalid access to memory location";
                        if (e.Message.Trim().ToLower().Equals(sameMessage.ToLower()))
                        {
                            _logger.InfoFormat(e.GetType().ToString() + Environment.NewLine + "{0}", e.Message + Environment.NewLine + e.StackTrace);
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

                if (Player.TotalFrames > 0)
                {
                    RunningPlaybacksManager.CurrentActivePlaybackIndex = ArrayIndex;
                    foreach (ToolStripMenuItem menuItem in Program.MainForm.mnuCopy.Items)
                    {
                        menuItem.Available = true;
                    }
                    Program.MainForm.mnuRemoveFeed.Available = true;
                    Program.MainForm.mnuCopyImgZoomed.Available = ((MskScreen.ZoomFactor != 1.0f) || (MskScreen.DigitalZoomFactor != 0));
                    Program.MainForm.mnuQuadView.Available = Player.IsWideAngleCam && Player.WideAngleCtrl == eViewMode.ePanaViewMode;
                    Program.MainForm.mnuPanoramaView.Available = Player.IsWideAngleCam && Player.WideAngleCtrl == eViewMode.eQuadViewMode;
                    // PTZ view items appear only when panorama PTZ is registered. Ceiling and wall
                    // mounts get the RPL view choices, ticked from the legacy and current view
                    // type. Other types get the 360 and source-only choices.
                    if (PanoramaPTZRegisted)
                    {
                        bool ptzControlAvailable = Server.CameraControlTypes[CameraNumber] == EnumCameraType.ePanaPTZ ||
                            Server.CameraControlTypes[CameraNumber] == EnumCameraType.ePanaPTZEx ||
                            Server.CameraControlTypes[CameraNumber] == EnumCameraType.ePanaPTZCeilingMount ||
                            Server.CameraControlTypes[CameraNumber] == EnumCameraType.ePanaPTZWallMount;
                        Program.MainForm.mnuPanaPTZCtrl.Available = MskScreen.PanoramaCtrl && ptzControlAvailable;
                        if (Server.CameraControlTypes[CameraNumber] == EnumCameraType.ePanaPTZCeilingMount || Server.CameraControlTypes[CameraNumber] == EnumCameraType.ePanaPTZWallMount)
                        {
                            int rplViewMode = Player.LegacyViewType;
                            int viewMode = Player.ViewType;
                            Program.MainForm.mnuPlaybackSrcVideoOnlyRotateEnabled.Checked = (rplViewMode == -1);
                            Program.MainForm.mnuPlaybackSrcVideoOnlyRotateEnabled.Text = Languages.GetLanString("IDS_SOURCE_VIDEO_ONLY") + @" (" + Languages.GetLanString("IDS_ROTATE") + @" " + Languages.GetLanString("IDS_ENABLED") + @")";

                            Program.MainForm.mnuPlaybackQuad.Checked = ((rplViewMode >= 0) && (viewMode == (int)ViewType.eQuad) && !Player.TrueQuad);
                            Program.MainForm.mnuPlaybackQuad.Text = Languages.GetLanString("IDS_QUAD_VIEW");

                            Program.MainForm.mnuPlaybackQuadTrue.Checked = ((rplViewMode >= 0) && (viewMode == (int)ViewType.eQuad) && Player.TrueQuad);
                            Program.MainForm.mnuPlaybackQuadTrue.Text = Languages.GetLanString("IDS_QUAD_TRUE_VIEW");

                            Program.MainForm.mnuPlaybackPerimeter.Checked = ((rplViewMode >= 0) && (viewMode == (int)ViewType.ePanorama));
                            Program.MainForm.mnuPlaybackPerimeter.Text = Languages.GetLanString("IDS_PANORAMA_VIEW");

                            Program.MainForm.mnuPlaybackPTZ.Checked = ((rplViewMode >= 0) && (viewMode == (int)ViewType.ePTZ));
                            Program.MainForm.mnuPlaybackPTZ.Text = Languages.GetLanString("IDS_NORMAL_VIEW");

                            Program.MainForm.mnuPlayback360andSrc.Available = false;
                            Program.MainForm.mnuPlaybackSrcVideoOnlyRotateDisabled.Available = false;
                            Program.MainForm.mnuPlaybackQuad.Available = true;
                            Program.MainForm.mnuPlaybackQuadTrue.Available = true;
                            Program.MainForm.mnuPlaybackPerimeter.Available = true;
                            Program.MainForm.mnuPlaybackPTZ.Available = true;
                        }
                        else
                        {
                            if (Server.CameraControlTypes[CameraNumber] == EnumCameraType.ePanaPTZEx)
                            {
                                Program.MainForm.mnuPlaybackSrcVideoOnlyRotateEnabled.Text = Languages.GetLanString("IDS_PANORAMA_VIEW");
                            }
                            else
                            {
                                Program.MainForm.mnuPlaybackSrcVideoOnlyRotateEnabled.Text = Languages.GetLanString("IDS_SOURCE_VIDEO_ONLY") + @" (" + Languages.GetLanString("IDS_ROTATE") + @" " + Languages.GetLanString("IDS_ENABLED") + @")";
                            }

                            Program.MainForm.mnuPlayback360andSrc.Checked = (Player.PanoDisplayCtrl == ePanoDisplayType.eSourceAnd360);
                            Program.MainForm.mnuPlaybackSrcVideoOnlyRotateEnabled.Checked =
                                (Player.PanoDisplayCtrl == ePanoDisplayType.eSourceVideoOnly && Player.RotateCtrlEnable);
                            Program.MainForm.mnuPlaybackSrcVideoOnlyRotateDisabled.Checked =
                                ((Player.PanoDisplayCtrl == ePanoDisplayType.eSourceVideoOnly) &&
                                (!Program.MainForm.mnuPlaybackSrcVideoOnlyRotateEnabled.Checked));

                            Program.MainForm.mnuPlaybackPerimeter.Available = false;
                            Program.MainForm.mnuPlaybackPTZ.Available = false;
                            Program.MainForm.mnuPlaybackQuad.Available = false;
                            Program.MainForm.mnuPlaybackQuadTrue.Available = false;

                            Program.MainForm.mnuPlayback360andSrc.Available = true;
                            Program.MainForm.mnuPlaybackSrcVideoOnlyRotateEnabled.Available = true;
                            Program.MainForm.mnuPlaybackSrcVideoOnlyRotateDisabled.Available = true;
                        }
                    }
                    else
                    {
                        Program.MainForm.mnuPanaPTZCtrl.Available = false;
                    }
                    if (
                        RunningPlaybacksManager.CurrentActivePlayback != null &&
                        RunningPlaybacksManager.CurrentActivePlayback.IsDigitalPreset)
                    {
                        Program.MainForm.mnuCopyImg.Text = Languages.GetLanString("IDS_COPY_FULL");
                        Program.MainForm.mnuCopyImgZoomed.Text = Languages.GetLanString("IDS_COPY_PRESET");
                    }
                    else
                    {
                        Program.MainForm.mnuCopyImg.Text = Languages.GetLanString("IDS_COPY");
                        Program.MainForm.mnuCopyImgZoomed.Text = Languages.GetLanString("IDS_COPY_ZOOMED");
                    }
                    Program.MainForm.mnuCopyImgOSD.Text = Languages.GetLanString("IDS_COPY_WITH_OSD");
                    Program.MainForm.mnuCopyImgData.Text = Languages.GetLanString("IDS_COPY_WITH_DATA");
                    bool posOSDenabled = Server.POSOSDEnabled(CameraNumber);

                    Program.MainForm.mnuCopyImgOSD.Visible = Player.OSDVisible && posOSDenabled;
                    Program.MainForm.mnuCopyImgData.Visible = posOSDenabled;
                    Program.MainForm.mnuCopyImg.Enabled = !Player.IsCurrentFrameRestricted();
                    Program.MainForm.mnuCopyImgZoomed.Enabled = !Player.IsCurrentFrameRestricted();
                    Program.MainForm.mnuCopyImgOSD.Enabled = !Player.IsCurrentFrameRestricted();
                    Program.MainForm.mnuCopyImgData.Enabled = !Player.IsCurrentFrameRestricted();
                    Program.MainForm.mnuExportStillImage.Enabled = !Player.IsCurrentFrameRestricted();
                    Program.MainForm.mnuShowHeader.Checked = !Snaplayout.CSnapLayout.AutoHideHeader;
                    Program.MainForm.mnuShowSideControls.Checked = !Snaplayout.CSnapLayout.AutoHideSideControls;
                    Program.MainForm.mnuShowFooter.Checked = !Snaplayout.CSnapLayout.AutoHideFooter;

                    Program.MainForm.mnuSyncSep.Available = true;
                    // Sync items depend on this playback's state and the counts. Example: 3
                    // playbacks with 1 synced and this one not synced shows Sync, Sync as master,
                    // Sync all and Sync all as master, and Unsync all.
                    int nPlaybackCount = RunningPlaybacksManager.GetPlaybackCount(false);
                    int nSyncedPlaybackCount = RunningPlaybacksManager.GetPlaybackCount(true);
                    Program.MainForm.mnuUnsyncPlayback.Available = SynchronizedPlayback;
                    Program.MainForm.mnuUnsyncAllPlaybacks.Available = (nSyncedPlaybackCount > 0);
                    Program.MainForm.mnuSyncPlayback.Available = (!SynchronizedPlayback && nSyncedPlaybackCount > 0);
                    Program.MainForm.mnuSyncPlaybackAsMaster.Available = !SynchronizedPlayback;
                    Program.MainForm.mnuSyncAllPlaybacks.Available = ((nSyncedPlaybackCount > 0) && (nSyncedPlaybackCount != nPlaybackCount));
                    Program.MainForm.mnuSyncAllPlaybacksAsMaster.Available = ((nPlaybackCount > 1) && (nSyncedPlaybackCount != nPlaybackCount));
                    // The separator shows only when both an unsync item and a sync item are
                    // visible.
                    Program.MainForm.mnuSyncSep.Available = (Program.MainForm.mnuUnsyncPlayback.Available || Program.MainForm.mnuUnsyncAllPlaybacks.Available) && (Program.MainForm.mnuSyncPlayback.Available || Program.MainForm.mnuSyncPlaybackAsMaster.Available || Program.MainForm.mnuSyncAllPlaybacks.Available || Program.MainForm.mnuSyncAllPlaybacksAsMaster.Available);
                    Program.MainForm.mnuSync.Available = Synchronizable;
                    Program.MainForm.mnuRemoveFeed.Available = !FullScreen;
                    Program.MainForm.mnuDigitalPresets.Available = Server.CheckDigitalPTZPresets(CameraNumber);
                    Program.MainForm.InitMnuDigitalPresets();
                    Program.MainForm.mnuExitFullscreenPlayback.Available = FullScreen;
                    Program.MainForm.mnuViewThumbnails.Available = SettingsManager.GetSettingInstance<PlaybackSettings>().PlaybackThumbnailsEnabled;
                    // Restrict Video related items
                    Program.MainForm.mnuRestrictVideo.Available = !IsStitchedPlayback && Server.CanRestrictVideo;
                    // The all-playbacks restrict items appear only when more than one visible,
                    // non-stitched playback's server can restrict video.
                    bool visiblePlaybacksCanRestrictVideo = RunningPlaybacksManager.GetVisiblePlaybacks().Where(p => !p.IsStitchedPlayback && p.Server.CanRestrictVideo).Count() > 1;
                    Program.MainForm.mnuRestrictVideoAllSingleCam.Available = visiblePlaybacksCanRestrictVideo;
                    Program.MainForm.mnuRestrictVideoAllAllCams.Available = visiblePlaybacksCanRestrictVideo;
                    Program.MainForm.mnuRestrictVideoRegionSingleCam.Available = visiblePlaybacksCanRestrictVideo;
                    Program.MainForm.mnuRestrictVideoRegionAllCams.Available = visiblePlaybacksCanRestrictVideo;
                    // Lock Video related items
                    Program.MainForm.mnuLockVideo.Available = !IsStitchedPlayback && Server.CanLockVideo;
                    // Same rule for locking: more than one visible, non-stitched playback whose
                    // server can lock video.
                    bool visiblePlaybacksCanLockVideo = RunningPlaybacksManager.GetVisiblePlaybacks().Where(p => !p.IsStitchedPlayback && p.Server.CanLockVideo).Count() > 1;
                    Program.MainForm.mnuLockVideoAllSingleCam.Available = visiblePlaybacksCanLockVideo;
                    Program.MainForm.mnuLockVideoAllAllCams.Available = visiblePlaybacksCanLockVideo;
                    Program.MainForm.mnuLockVideoRegionSingleCam.Available = visiblePlaybacksCanLockVideo;
                    Program.MainForm.mnuLockVideoRegionAllCams.Available = visiblePlaybacksCanLockVideo;
                    ContextMenuHelper.ShowMenuAtCursor(Program.MainForm.mnuCopy);
                }
            }
        }
        /// <summary>
        /// Ignored after ResetDigitalPTZ until the next PTZ click, and in digital preset mode.
        /// </summary>
        private void SldViewDegree_Change(object eventSender, EventArgs eventArgs)
        {
            if (!m_bNeedClickWindow && !MskScreen.DigitalPresetMode)
            {
                ChangeZoomRatio();
            }
        }
        /// <summary>
        /// Zoom rectangles are ignored while a playback is loading or after the picture box is
        /// disposed.
        /// </summary>
        private void MskScreen_Zoom(object eventSender, ZoomEventArgs eventArgs)
        {
            if (Player != null && !RunningPlaybacksManager.IsLoadingPlayback)
            {
                if (MskScreen?.IsDisposed == false)
                {
                    Player.PutZoom(MskScreen.IsZoomed, eventArgs.nLeft, eventArgs.nTop, eventArgs.nWidth, eventArgs.nBottom);
                    Player.RefreshScreen(false);
                }
            }
        }

        /// <summary>
        /// Reassigning PanaViewType to its own value reapplies the dewarp view and refreshes it at
        /// the new size.
        /// </summary>
        private void MskScreen_Resize()
        {
            if (Player != null && Player.DewarpRPL)
            {
                PanaViewType = this.PanaViewType;
            }
        }

        /// <summary>
        /// User drags cue with periodic play so frames follow the handle. Moves made by
        /// ProcessFrameStatusChanged are ignored.
        /// </summary>
        private void SldPlayback_Change(object eventSender, EventArgs eventArgs)
        {
            if (IsDisposed || m_bSliderChangedByCode)
            {
                return;
            }
            CueToSliderValue(EnumFrameCueConstants.eCuePeriodicPlay);
        }

        private void SldPlayback_Enter(object eventSender, EventArgs eventArgs)
        {
            if (IsDisposed)
            {
                return;
            }
            if (Container != null && !Container.IsDisposedOfContainer)
            {
                Container.FocusIndex = ScreenIndex;
            }
        }

        private void SldPlayback_MouseDown(object eventSender, EventArgs eventArgs)
        {
            if (IsDisposed)
            {
                return;
            }
            if (Container != null && !Container.IsDisposedOfContainer)
            {
                Container.FocusIndex = ScreenIndex;
            }
        }

        /// <summary>
        /// Releasing the handle re-cues with periodic stop and brings the POS search display to the
        /// same time.
        /// </summary>
        private void SldPlayback_MouseUp(object eventSender, EventArgs eventArgs)
        {
            if (IsDisposed)
            {
                return;
            }
            CueToSliderValue(EnumFrameCueConstants.eCuePeriodicStop);

            if (LocalServices.PosModule.POSSearchEngine != null)
            {
                LocalServices.PosModule.POSSearchEngine.SyncPOSDisplayCueTo(Server, Player.FrameDateStamp);
            }
        }

        /// <summary>
        /// The player's list is cleared first so the chunks append to an empty list. Lists of 64000
        /// characters or more are passed in 64000-character pieces. For example 150000 characters
        /// go in as 64000, 64000 and 22000.
        /// </summary>
        private void ChunkIndexList(string sData)
        {
            Player.ClearIndexList();

            if (sData.Length < 64000)
            {
                Player.ChunkIndexList(sData);
            }
            else
            {
                int nStringCount = (sData.Length + 64000 - 1) / 64000;
                for (int i = 1; i <= nStringCount; i++)
                {
                    string sSegment = sData.Substring((i - 1) * 64000, Math.Min(64000, sData.Length - (i - 1) * 64000));
                    Player.ChunkIndexList(sSegment);
                }
            }
        }

        /// <summary>
        /// Pauses, then cues to slider position minus one. When the frame changes in a stitched
        /// playback of more than one segment, the segment holding it is found by its [start, end)
        /// frames. If that segment's serial, camera and preset differ from the current ones, its
        /// identity is copied into SearchParameters so the pane follows that segment.
        /// </summary>
        private void CueToSliderValue(EnumFrameCueConstants eCueType)
        {
            if (!Player.IsPaused())
            {
                Player.Pause();
            }
            Player.CueingFrameType = eCueType;
            Player.CurrentFrame = ((int)SldPlayback.IndexValue) - 1;
            if (Player.CurrentFrame != Player.CurrentDisplayedFrame)
            {

                if (SnapLayoutPlaybackUI != null
                    && SnapLayoutPlaybackUI.IsStitchedPlayback
                    && SearchParameters.StitchedPlaybacks != null
                    && SearchParameters.StitchedPlaybacks.Count > 1)
                {
                    var stitchedPlayback = SearchParameters.StitchedPlaybacks.Find(p => p.StitchedStartFrame <= Player.CurrentFrame && p.StitchedEndFrame > Player.CurrentFrame);
                    if (stitchedPlayback != null)
                    {
                        string mainPlaybackUKey = (string.IsNullOrEmpty(SearchParameters.Server.SerialNumber) ? "" : SearchParameters.Server.SerialNumber) + SearchParameters.CameraNumber.ToString() + SearchParameters.DigitalPresetNo.ToString();
                        string newPlaybackUKey = (string.IsNullOrEmpty(stitchedPlayback.Server.SerialNumber) ? "" : stitchedPlayback.Server.SerialNumber) + stitchedPlayback.CameraNumber.ToString() + stitchedPlayback.DigitalPresetNo.ToString();
                        if (!mainPlaybackUKey.Equals(newPlaybackUKey, StringComparison.Ordinal))
                        {
                            // Only synchronize below informations if the current playback is different from the main playback
                            SearchParameters.Server = stitchedPlayback.Server;
                            SearchParameters.DigitalPresetName = stitchedPlayback.DigitalPresetName;
                            SearchParameters.CameraNumber = stitchedPlayback.CameraNumber;
                            SearchParameters.DigitalPresetNo = stitchedPlayback.DigitalPresetNo;
                            SearchParameters.CameraName = stitchedPlayback.CameraName;
                        }
                    }
                }

                OnSeekStart(new EventArgs());
            }
        }

        /// <summary>
        /// Sends audit events on play and pause transitions (a new session id on each start) and a
        /// ping at most once per minute while playing. It then writes the status text, moves the
        /// timeline cursor and raises StaleStatusChanged on a change. The reentry flag makes nested
        /// calls return at once.
        /// </summary>
        public void RenderStatus()
        {
            if (Player == null || m_bInRenderStatus)
            {
                return;
            }
            m_bInRenderStatus = true;
            if (Player.IsPaused() && m_bStatusPlaying)
            {
                CUserAudit.SendUserAuditPlaybackStopEvent(this);
            }
            else if (!Player.IsPaused() && !m_bStatusPlaying)
            {
                PlaybackSessionID = Guid.NewGuid().ToString();
                CUserAudit.SendUserAuditPlaybackStartEvent(this);
                m_dtNextUserAuditPingDate = DateTime.UtcNow.AddMinutes(1);
            }
            m_bStatusPlaying = (!Player.IsPaused());

            if ((m_bStatusPlaying) && (DateTime.UtcNow >= m_dtNextUserAuditPingDate))
            {
                CUserAudit.SendUserAuditPlaybackPingEvent(this);
                m_dtNextUserAuditPingDate = DateTime.UtcNow.AddMinutes(1);
            }

            string sStatus = "";
            if (!Player.Suspended)
            {
                string sPrefix = "";
                // In full screen, when enabled in settings, the status is prefixed with camera,
                // preset and server.
                if (FullScreen && SettingsManager.GetSettingInstance<PlaybackSettings>().PlaybackFullScreenShowCameraInfo)
                {
                    sPrefix = @"[" + m_searchParams.CameraName + @" " + (string.IsNullOrEmpty(m_searchParams.DigitalPresetName) ? "" : m_searchParams.DigitalPresetName + @" ") + Languages.GetLanString("IDS_ON") + @" " + m_searchParams.Server.Description + @"] ";
                }
                sStatus = sPrefix + Player.StatusBarMsg;
            }
            if (!string.IsNullOrEmpty(sStatus) && UI.StatusLabel != null)
            {
                if (UI.StatusLabel != null)
                {
                    DrawCaptionText(UI.StatusLabel, sStatus);
                    ToolTipForPicStatusRegion.SetToolTip(UI.StatusLabel, sStatus);
                }
            }
            // A synchronized playback only drives the timeline cursor when it is the focused one.
            // If it is stale, the timeline picks a non-stale playback instead. Unsynchronized
            // playbacks always draw their own cursor.
            if (SynchronizedPlayback && (CPlaybackTimeline.GetPlaybackTimlineFocusedPlaybackIndex() == ArrayIndex))
            {
                if (Player.Stale)
                {
                    CPlaybackTimeline.SelectNonStalePlayback();
                }
                else if (LocalServices.PlaybackTimeline.FrmPlaybackTimeline != null)
                {
                    CPlaybackTimeline.RenderPlaybackTimelineCursor(ArrayIndex, CGlobals.FormatDateTime(Player.FrameDateStamp));
                }
            }
            else if (!SynchronizedPlayback)
            {
                CPlaybackTimeline.RenderPlaybackTimelineCursor(ArrayIndex, CGlobals.FormatDateTime(Player.FrameDateStamp));
            }
            if (Player != null && m_bIsStale != Player.Stale)
            {
                m_bIsStale = Player.Stale;
                OnStaleStatusChanged(new EventArgs());
            }
            m_bInRenderStatus = false;
        }
        /** @fn SetEndRange
            @brief ensure the range points are in the right order in the slider control
         */
        public void SetEndRange(int nFrameNo)
        {
            if (StartFrameNumber >= 0 && MarkerStartFrameTimestamp != "-1")
            {
                if (SldPlayback.IndexValue < (int)SldPlayback.SelectionStart)
                {
                    int nOldStart = StartRangeFrame;
                    StartRangeFrame = nFrameNo;
                    EndRangeFrame = nOldStart;
                    SldPlayback.IndexValue = nFrameNo + 1;
                }
                else
                {
                    EndRangeFrame = nFrameNo;
                    MarkerEndFrameTimestamp = Player.FrameDateStamp;
                }
            }
        }
        /** @fn ClearRange
            @brief sets the range to 0, and also resets the range slider, and range fields
         */
        public void ClearRange()
        {
            // Zoom is turned off first so the selection collapses to the full-range minimum.
            ZoomTimeline = false;
            SldPlayback.SelectionStart = SldPlayback.Minimum;
            SldPlayback.SelectionEnd = SldPlayback.Minimum;
            StartFrameNumber = -1;
            MarkerStartFrameTimestamp = "-1";
            MarkerEndFrameTimestamp = "-1";
            if (Container != null && !Container.IsDisposedOfContainer)
            {
                Container.ResetMarkerUI();
            }
        }

        /// <summary>
        /// In full screen the font is resized one point at a time, at most 20 times, until the text
        /// width plus 5 takes 90 to 100 percent of the label. For example 400 of 500 pixels (0.81)
        /// grows the font. Outside full screen the font is put back to 8.25 points.
        /// </summary>
        private void DrawCaptionText(Label lblStatusRegion, string sText)
        {
            if (lblStatusRegion == null)
            {
                return;
            }

            // adjust the size of the font for the status bar in full screen mode
            if (FullScreen)
            {
                System.Drawing.Rectangle rectRemain = lblStatusRegion.ClientRectangle;
                using (Graphics grfx = lblStatusRegion.CreateGraphics())
                {
                    for (int i = 1; i <= 20; i++)
                    {
                        double ratio = (grfx.MeasureString(sText, lblStatusRegion.Font).Width + 5) / (rectRemain.Right - rectRemain.Left);
                        if (ratio < 0.9)
                        {
                            lblStatusRegion.Font = new System.Drawing.Font(lblStatusRegion.Font.FontFamily, lblStatusRegion.Font.Size + 1);
                        }
                        else if (ratio > 1)
                        {
                            lblStatusRegion.Font = new System.Drawing.Font(lblStatusRegion.Font.FontFamily, lblStatusRegion.Font.Size - 1);
                        }
                        else
                        {
                            break;
                        }
                    }
                }
            }
            else if (Math.Abs(lblStatusRegion.Font.Size - 8.25) > 0.1f)
            {
                lblStatusRegion.Font = new System.Drawing.Font(lblStatusRegion.Font.FontFamily, 8.25f);
            }
            lblStatusRegion.Text = sText;
        }

        /** @property int AudioChannel
            @brief sets the audio channel for this playback object. To turn off audio for the
            playback object, set the audio channel to -1.
        */
        public int AudioChannel
        {
            set
            {
                // Issue occurred: Exception .System.Runtime.InteropServices.SEHException.
                if (IsDisposed || (Player == null))
                {
                    return;
                }

                if (value > 0)
                {
                    Player.AudioChannel = m_searchParams.Server.AudioChannelNumber[value - 1];
                }
                else
                {
                    Player.AudioChannel = -1;
                }
                CGlobals.ManageLiveAudio(value == 0);
                m_nAudioChannelIndex = value;
            }
        }

        public int AudioChannelIndex
        {
            get { return m_nAudioChannelIndex; }
        }

        // AudioBased : can be changed to control who provides the time frame
        public bool AudioBased
        {
            get
            {
                return (Player != null) ? Player.AudioBased : false;
            }
            set
            {
                Player.AudioBased = value;
            }
        }

        public int AudioOutputVolume
        {
            get
            {
                return (Player != null) ? Player.OutputVolume : (int)0;
            }
        }

        /** @property bool ReducedResolution
         @brief gets or sets the reduced resolution setting for the playback object
        */
        public bool ReducedResolution
        {
            get
            {
                return (Player != null) ? Player.ReducedResolution : false;
            }
            set
            {
                if (!this.Server.AllowReducedResolution)
                {
                    value = false;
                }
                if (UI != null && UI.TbReducedResolution != null)
                {
                    UI.TbReducedResolution.CheckState = (value) ? CheckState.Checked : CheckState.Unchecked;
                }
            }
        }

        /// <summary>
        /// Item 0 is always "Disabled". It is followed by the server's non-empty audio names when
        /// it has audio channels and the user has the permission. The previous selection is kept
        /// when still in range; otherwise index 0 is selected. Example: index 3 with only 2 items
        /// now falls back to 0.
        /// </summary>
        public void FillAudioNames()
        {
            if ((UI != null) && (UI.CmbAudioChannel != null))
            {
                ComboBox cmbAudio = UI.CmbAudioChannel;
                int nCurrentAudioChannel = cmbAudio.SelectedIndex;
                cmbAudio.Items.Clear();
                if ((m_searchParams.Server.AudioChannelCount > 0) && m_searchParams.Server.HasPermission(3600))
                {
                    UI.CmbAudioChannel.Enabled = true;
                    cmbAudio.Items.Add(Languages.GetLanString("IDS_DISABLED"));

                    foreach (string apparentName in m_searchParams.Server.AudioNames)
                    {
                        if (!string.IsNullOrEmpty(apparentName))
                        {
                            cmbAudio.Items.Add(apparentName);
                        }
                    }
                }
                else
                {
                    UI.CmbAudioChannel.Enabled = false;
                    cmbAudio.Items.Add(Languages.GetLanString("IDS_DISABLED"));
                }
                if (((nCurrentAudioChannel == -1) && (cmbAudio.Items.Count > 0)) || (cmbAudio.Items.Count <= nCurrentAudioChannel))
                {
                    cmbAudio.SelectedIndex = 0;
                }
                else
                {
                    cmbAudio.SelectedIndex = nCurrentAudioChannel;
                }
            }
        }

        /// <summary>
        /// The view-degree slider is derived from the player only until the first PTZ interaction
        /// sets this false.
        /// </summary>
        private bool isFirstMouseDown = true;

        // LockFastPlaybackSpeed : Set up fast forward or fast backward (self play mode) at fixed frame rate
        public void LockFastPlaybackSpeed(int nFastFrameIncrement)
        {
            if (Container == null || Container.IsDisposedOfContainer || Container.FastBackwardThrottle == null || Container.FastForwardThrottle == null)
            {
                return;
            }
            PlaySpeed = Math.Abs(nFastFrameIncrement);
            Container.FastBackwardThrottle.IndexedValue = 0;
            Container.FastForwardThrottle.IndexedValue = 0;

            int nAbsFrameIncrement = Math.Abs(nFastFrameIncrement);
            if (nFastFrameIncrement < 0)
            {
                Container.FastBackwardThrottle.IndexedValue = nAbsFrameIncrement;
                Container.UpdatePlaybackButtons();
                PlayBackwards();
            }
            else
            {
                Container.FastForwardThrottle.IndexedValue = nAbsFrameIncrement;
                Container.UpdatePlaybackButtons();
                Play();
            }
        }

        /** @fn WideAngleCtrl
        *  @brief : wide angle of view of point control (fish eye camera), read and write the angle of view, affect quad and panorama display
            */

        public eViewMode WideAngleCtrl
        {
            get
            {
                return Player.WideAngleCtrl;
            }
            set
            {
                Player.WideAngleCtrl = value;
                Player.ResetDigitalPTZ();
                if (!Player.DewarpRPL)
                {
                    MskScreen.ShowZoomRate(0);
                }
                foreach (Control ctl in Program.MainForm.GetMdiClientWindow().Controls)
                {
                    frmSnapLayoutPlayback frm = ctl as frmSnapLayoutPlayback;
                    if (frm != null)
                    {
                        if (frm.OPlayback == this)
                        {
                            frm.ScreenControl.ResetZoom();
                        }
                    }
                }
            }
        }

        /** @fn PanoRotateEnable
         *  @brief : the dewarp algorithm can work in two different mode, rotated (normal display of the 360°
         *           scene) or non rotated(up/down orientation is inverted) . When mode is rotate, the header of
         *           of the scene is top of the display window
         *  @return :
        */

        public bool PanoRotateEnable
        {
            get
            {
                return Player.RotateCtrlEnable;
            }
            // Redraws at once so the orientation change is visible.
            set
            {
                Player.RotateCtrlEnable = value;
                Player.RefreshScreen(true);
                MskScreen.Refresh(false);
            }
        }
        /** @fn PanoDisplay
         *  @brief :Display control of dewarped images or source image control
         *  @return :
        */

        public ePanoDisplayType PanoDisplay
        {
            get
            {
                return Player.PanoDisplayCtrl;
            }
            set
            {
                Player.PanoDisplayCtrl = value;
                Player.RefreshScreen(true);
                MskScreen.Refresh(false);
            }
        }
        /** @fn DewarpRPL
         *  @brief:Dewarping control/display. Dewarpping allow to create perspective from fish eye images.
         *  @return : true if dewarping is on
        */

        public bool DewarpRPL
        {
            get
            {
                return Player.DewarpRPL;
            }
        }

        public bool DewarpPelco
        {
            get
            {
                return Player.DewarpPelco;
            }
        }

        /** @fn PanaViewType
         *  @brief:manages the different display possibilities for perspective/panorama display of images.
         *  @param value: type of display wanted. The different display view are:
         *  0 for perspective view, 1 for quad view and 2 for panorama view.
         *  Dewarping must be activated in order to see points of views (panorama/quad)
         *  @return :
        */

        public int PanaViewType
        {
            get
            {
                return Player.ViewType;
            }
            set
            {
                if (0 <= value && value <= 2)
                {
                    Player.DewarpRPL = true;
                    Player.ViewType = value;
                    Player.LegacyViewType = 0;
                }
                else
                {
                    Player.DewarpRPL = false;
                    Player.LegacyViewType = value;
                }
                MskScreen.ShowQuadPTZLine = value == 1;
                Player.RefreshScreen(true);
                MskScreen.Refresh(false);
            }
        }
        /** @fn TrueQuad
         *  @brief : Quad mode is working like a 4 PTZ (Pan Tilt Zoom).
         *  This property allows to active normal quad mode or 4 PTZ in only one quad mode view.
         *  @return :
        */

        public bool TrueQuad
        {
            get
            {
                return Player != null ? Player.TrueQuad : false;
            }
            set
            {
                if (Player != null)
                {
                    Player.TrueQuad = value;
                }
            }
        }

        private void PnlStatusRegion_MouseDown(object eventSender, MouseEventArgs eventArgs)
        {
            if (Container != null && !Container.IsDisposedOfContainer)
            {
                Container.FocusIndex = ScreenIndex;
            }
        }

        /// <summary>
        /// Re-sends the last PTZ point on each tick so the view keeps moving while the button is
        /// held. Player exceptions are ignored.
        /// </summary>
        private void TmrPTZCtrl_Tick(object eventSender, EventArgs eventArgs)
        {
            if (IsDisposed)
            {
                return;
            }
            try
            {
                Player.PanaCtrl(m_nLastX, m_nLastY, true);
                Player.RefreshScreen(true);
            }
            catch
            {
            }
        }

        /** @fn ResetDigitalPTZ
         *  @brief : Reset Digital PTZ when playback objet is moved in another different grid by drag and drop
         *  (equivalent to stop ptz movements, for digital ptz)
        */

        public void ResetDigitalPTZ()
        {
            // Only raises the flag; the view-degree handler then skips zoom changes until the next
            // PTZ click.
            m_bNeedClickWindow = true;
        }

        public string GetDateByFrame(int nFrame)
        {
            return Player.get_TimestampByFrame(nFrame);
        }

        /// <summary>
        /// A newly bound panel is shown, hooked for focus clicks, and its status label text is
        /// cleared.
        /// </summary>
        public Panel StatusRegion
        {
            get { return pnlStatusRegion; }
            set
            {
                if (pnlStatusRegion != value)
                {
                    if (pnlStatusRegion != null)
                    {
                        pnlStatusRegion.MouseDown -= PnlStatusRegion_MouseDown;
                    }
                    pnlStatusRegion = value;
                    if (pnlStatusRegion != null)
                    {
                        pnlStatusRegion.MouseDown += PnlStatusRegion_MouseDown;
                        pnlStatusRegion.Visible = true;
                        if (pnlStatusRegion.Controls["lblStatusRegion"] != null)
                        {
                            pnlStatusRegion.Controls["lblStatusRegion"].Text = string.Empty;
                        }
                    }
                }
            }
        }

        #region POS Data

        /// <summary>
        /// Fetches POS records for the playback range, up to 10000 in ascending order, stores the
        /// parser in POSPars, and sets up list, OSD and receipt manager. Absolute-time searches
        /// shift both ends by ServerTimeDiff seconds, e.g. 3600 moves them one hour later. A
        /// digital preset without a register clears POS and the OSD instead of searching. Simulated
        /// DVRs and a null server are skipped.
        /// </summary>
        public void SearchPOS(bool bAbsoluteTime, bool bShowPOS = true, bool ifFirstLoad = true)
        {
            m_bLastSearchPOSAbsoluteTime = bAbsoluteTime;
            CServer server = Server;
            if (server == null || server.IsSimulatedDvr)
            {
                return;
            }
            CRequest oRequest = new CRequest();
            IPSocket socket = new IPSocket();
            Parser oPOSParser = new Parser();
            if (IsDigitalPreset && OverridePOSRegister < 0)
            {
                POSPars = null;
                Player.OSDClear();
                Player.OSDSetFixedCaption("");
                Player.RefreshScreen(false);
            }
            else
            {
                oRequest.ServerCommand = eCommand.eSearchPOS;
                if (bAbsoluteTime)
                {
                    oRequest.AddParam("StartTime", CGlobals.FormatDateTime(DateTime.Parse(RequestedStartTime).AddSeconds(server.ServerTimeDiff)));
                    oRequest.AddParam("EndTime", CGlobals.FormatDateTime(DateTime.Parse(RequestedEndTime).AddSeconds(server.ServerTimeDiff)));
                }
                else
                {
                    oRequest.AddParam("StartTime", CGlobals.FormatDateTime(RequestedStartTime));
                    oRequest.AddParam("EndTime", CGlobals.FormatDateTime(RequestedEndTime));
                }
                if (OverridePOSRegister >= 0)
                {
                    // A register override narrows the search to that register.
                    oRequest.AddParam("andor", "and");
                    oRequest.AddParam("RegisterNo", OverridePOSRegister.ToString());
                }
                oRequest.AddParam("NumRecords", "10000");
                oRequest.AddParam("Order", "ASC");
                socket.Timeout = Program.ServerConnectionTimeoutSeconds;
                socket.ShowProgressWnd = true;
                socket.STStyleProgress = VigilThemeManager.CurrentTheme == VigilTheme.Dark;
                int connectionTryCount = 1;
                bool bSuccess = false;
                // Up to three attempts with 100 ms after each. The parser is kept even when all of
                // them fail.
                while (!bSuccess && (connectionTryCount <= 3))
                {
                    bSuccess = (NetworkHelper.ConnectSocket(socket, oPOSParser, server, oRequest, CClientServer.EnumIPPortIndex.eDataPort, false, false, false, null) == (int)eSocketErrors.IP_SUCCESS);
                    connectionTryCount++;
                    Thread.Sleep(100);
                }
                int nTruncatedRecords = NoneExceptionConvert.ToInt32WithDefault(oPOSParser.Field("TruncatedRecords", ""), 0);
                if (nTruncatedRecords > 0)
                {
                    // While several playbacks load, the truncated count is stored for later
                    // reporting instead of showing a box per playback.
                    if (RunningPlaybacksManager.IsLoadingMultiplePlaybacks)
                    {
                        CGlobals.TruncatedPOSRecords = nTruncatedRecords;
                    }
                    else
                    {
                        VigilMessageBox.Show(Languages.GetLanString("IDS_POS_DATA_LIMITED_X_RECORDS").Replace("[XXX]", oPOSParser.Field("TruncatedRecords", "")), Languages.GetLanString("IDS_PLAYBACK"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                POSPars = oPOSParser;
                // The receipt list is filled only on a first load; the OSD is rebuilt in both
                // cases.
                if (ifFirstLoad)
                {
                    ProcessSearchPOS(POSPars, POSData, OverridePOSRegister);
                }
                if (IsDigitalPreset)
                {
                    InitializeOSDForDigitalPreset(OverridePOSRegister);
                }
                else
                {
                    // InitializeOSD may replace the override, e.g. with the single mapped
                    // register.
                    OverridePOSRegister = InitializeOSD(OverridePOSRegister);
                }
            }
            // The receipt manager follows only cameras with a related register. Register-less
            // presets are removed from it.
            if (server.GetCameraRelatedRegister(CameraNumber) > -1)
            {
                if ((IsDigitalPreset && OverridePOSRegister >= 0) || !IsDigitalPreset)
                {
                    CPlaybackPOSReceiptManager.AddPlayback(this, OverridePOSRegister, bShowPOS && SettingsManager.GetSettingInstance<PlaybackSettings>().AutoDisplayPOSOnPlayback, false);
                }
                else
                {
                    CPlaybackPOSReceiptManager.RemovePlayback(this);
                }
            }
            Marshal.FinalReleaseComObject(socket);
            oRequest.Dispose();
        }

        /// <summary>
        /// Fetches every register's POS records for the camera once, for exports, and only when a
        /// single register override is active. One attempt is made and the result is kept in
        /// m_oAllRegisterPOSPars.
        /// </summary>
        public void SearchPOSForFullImageExport()
        {
            if (OverridePOSRegister < 0 || m_oAllRegisterPOSPars != null)
            {
                return;
            }
            CServer server = Server;
            if (server == null || server.IsSimulatedDvr)
            {
                return;
            }
            if (!server.POSOSDEnabled(CameraNumber) && OverridePOSRegister < 0)
            {
                return;
            }
            CRequest oRequest = new CRequest();
            IPSocket socket = new IPSocket();
            Parser oPOSParser = new Parser();
            oRequest.ServerCommand = eCommand.eSearchPOS;
            if (m_bLastSearchPOSAbsoluteTime)
            {
                oRequest.AddParam("StartTime", CGlobals.FormatDateTime(DateTime.Parse(RequestedStartTime).AddSeconds(server.ServerTimeDiff)));
                oRequest.AddParam("EndTime", CGlobals.FormatDateTime(DateTime.Parse(RequestedEndTime).AddSeconds(server.ServerTimeDiff)));
            }
            else
            {
                oRequest.AddParam("StartTime", CGlobals.FormatDateTime(RequestedStartTime));
                oRequest.AddParam("EndTime", CGlobals.FormatDateTime(RequestedEndTime));
            }
            oRequest.AddParam("Camera", CameraNumber.ToString());
            oRequest.AddParam("NumRecords", "10000");
            oRequest.AddParam("Order", "ASC");
            socket.Timeout = Program.ServerConnectionTimeoutSeconds;
            socket.ShowProgressWnd = true;
            socket.STStyleProgress = VigilThemeManager.CurrentTheme == VigilTheme.Dark;
            NetworkHelper.ConnectSocket(socket, oPOSParser, server, oRequest, CClientServer.EnumIPPortIndex.eDataPort, true, true, false, null);
            m_oAllRegisterPOSPars = oPOSParser;
            Marshal.FinalReleaseComObject(socket);
            oRequest.Dispose();
        }

        /// <summary>
        /// Fills posDisplay from the parser, keeping rows of selectedRegister (-1 keeps all) that
        /// have a server time. lastTimestamp ends as the time of the last matching row, or the
        /// OADate zero. The busy animation is hidden only if this call showed it. The parser is
        /// rewound at the end because HasPOSData reads the current record.
        /// </summary>
        private void ProcessPOSData(Parser data, CPOSDisplay posDisplay, int selectedRegister, ref DateTime lastTimestamp)
        {
            lastTimestamp = DateTime.FromOADate(0.0);
            if (data == null || posDisplay == null || posDisplay.POSListView == null)
            {
                return;
            }
            bool bBusyShown = false;
            if (!LocalServices.BusyAnimation.Visible)
            {
                LocalServices.BusyAnimation.Show(Program.MainForm, false);
                bBusyShown = true;
            }
            posDisplay.POSListView.Items.Clear();
            data.MoveFirst();
            bool bAscending = data.Field("Order", "").ToUpper() == "ASC";
            bool bFirstFound = false;
            m_FirstPosIdx = -2;
            while (!data.IsEOF())
            {
                string sServerTime = data.Field("server_time", "");
                if (!string.IsNullOrEmpty(sServerTime) &&
                    (selectedRegister < 0 || selectedRegister == NoneExceptionConvert.ToInt32WithDefault(data.Field("Register_Num", ""), 0)))
                {
                    posDisplay.RegisterFilter = selectedRegister;
                    lastTimestamp = LanguagesHelper.CDateRTL(sServerTime);
                    if (!bFirstFound)
                    {
                        // Under a register filter the idx of the first match is kept; with all
                        // registers -1 is stored.
                        m_FirstPosIdx = selectedRegister >= 0 ? NoneExceptionConvert.ToLongWithDefault(data.Field("idx", ""), 0L) : -1L;
                        bFirstFound = true;
                    }
                    string sQuantity = data.Field("quantity", "");
                    string sValueNum = data.Field("value_num", "");
                    // Column order must match the column list in CreatePOSDataSource.
                    List<string> record = new List<string>
                    {
                        data.Field("idx", ""),
                        CGlobals.FormatDateTime(lastTimestamp, false),
                        data.Field("receipt_num", ""),
                        data.Field("Register_Num", ""),
                        data.Field("cashier", ""),
                        data.Field("value_char", ""),
                        string.IsNullOrEmpty(sQuantity) ? string.Empty : NoneExceptionConvert.ToDecimalWithDefault(sQuantity, CultureInfo.InvariantCulture, decimal.Zero).ToString(),
                        data.Field("item", ""),
                        string.IsNullOrEmpty(sValueNum) ? string.Empty : Server.DecimalToPOSCurrencyString(NoneExceptionConvert.ToDecimalWithDefault(sValueNum, CultureInfo.InvariantCulture, decimal.Zero)),
                        data.Field("terminal_num", "")
                    };
                    // Descending data is added in reverse so the list keeps one order either way.
                    posDisplay.AddRecord(record, NoneExceptionConvert.ToInt32WithDefault(data.Field("terminal_num", ""), 0), !bAscending);
                }
                data.MoveNext();
            }
            data.MoveFirst();
            if (bBusyShown)
            {
                LocalServices.BusyAnimation.Hide();
            }
        }

        /// <summary>
        /// Points POSData at the given display's list view and fills it. When the server truncated
        /// the results, the cut-off time is its TruncatedTimestamp or, when that gives the OADate
        /// zero, the last row's time. If it equals the last row's time, 5 seconds are added so that
        /// row still shows: a last row at 12:00:00 gives 12:00:05.
        /// </summary>
        public void ProcessSearchPOS(Parser data, CPOSDisplay posDisplay = null, int selectedRegister = -1)
        {
            if (data == null)
            {
                return;
            }
            if (posDisplay != null && posDisplay.POSListView != null)
            {
                POSData.POSListView = posDisplay.POSListView;
                DateTime lastTimestamp = DateTime.FromOADate(0.0);
                ProcessPOSData(data, posDisplay, selectedRegister, ref lastTimestamp);
                data.MoveFirst();
                if (NoneExceptionConvert.ToInt32WithDefault(data.Field("TruncatedRecords", ""), 0) > 0)
                {
                    m_dtPOSTruncatedTimestamp = LanguagesHelper.CDateRTL(data.Field("TruncatedTimestamp", ""));
                    if (m_dtPOSTruncatedTimestamp == DateTime.FromOADate(0.0))
                    {
                        m_dtPOSTruncatedTimestamp = lastTimestamp;
                    }
                    if (m_dtPOSTruncatedTimestamp == lastTimestamp)
                    {
                        m_dtPOSTruncatedTimestamp = m_dtPOSTruncatedTimestamp.AddSeconds(5);
                    }
                }
            }
        }

        private void ProcessPOSForOSD(Parser data, CPOSDisplay posDisplay, int selectedRegister)
        {
            DateTime lastTimestamp = DateTime.FromOADate(0.0);
            ProcessPOSData(data, posDisplay, selectedRegister, ref lastTimestamp);
        }

        /// <summary>
        /// A new display each call. When all data is asked for under a register override, the
        /// separately fetched all-register parser is used; if it was never fetched, the display
        /// stays empty.
        /// </summary>
        public IDataDisplay GetExportPOSDataSource(bool ifAlldata)
        {
            CPOSDisplay posDisplay = CreatePOSDataSource();
            DateTime lastTimestamp = DateTime.FromOADate(0.0);
            if (ifAlldata && OverridePOSRegister >= 0)
            {
                ProcessPOSData(m_oAllRegisterPOSPars, posDisplay, -1, ref lastTimestamp);
            }
            else
            {
                ProcessPOSData(POSPars, posDisplay, -1, ref lastTimestamp);
            }
            return posDisplay;
        }

        /// <summary>
        /// Ten columns in a fixed order that ProcessPOSData's record list follows, with no row
        /// limit.
        /// </summary>
        private CPOSDisplay CreatePOSDataSource()
        {
            List<CPOSDisplay.EnumDisplayColumns> columns = new List<CPOSDisplay.EnumDisplayColumns>
            {
                CPOSDisplay.EnumDisplayColumns.eIdx,
                CPOSDisplay.EnumDisplayColumns.eServerTime,
                CPOSDisplay.EnumDisplayColumns.eReceiptNo,
                CPOSDisplay.EnumDisplayColumns.eRegisterNum,
                CPOSDisplay.EnumDisplayColumns.eCashier,
                CPOSDisplay.EnumDisplayColumns.eValueChar,
                CPOSDisplay.EnumDisplayColumns.eQuantity,
                CPOSDisplay.EnumDisplayColumns.eItem,
                CPOSDisplay.EnumDisplayColumns.eValueNum,
                CPOSDisplay.EnumDisplayColumns.eTerminalNum
            };
            CPOSDisplay posDisplay = new CPOSDisplay();
            posDisplay.SetColumns(columns);
            posDisplay.SetDisplayColumns(columns);
            posDisplay.MaxRows = int.MaxValue;
            posDisplay.POSListView = new VigilListView();
            return posDisplay;
        }

        /// <summary>
        /// Draws POS rows whose times fall in the dwell window ending at the current frame. Rows
        /// already shown are skipped through m_nLastPOSDisplayRow, so repeated calls only add new
        /// rows: with rows 3..7 in the window and row 5 last shown, rows 6 and 7 are added. At or
        /// past the truncation time a fixed notice replaces the rows.
        /// </summary>
        public void DisplayPOSData()
        {
            if (!HasPOSData() || OSDFeed != COSDConfig.EnumOSDFeed.POS)
            {
                return;
            }
            DateTime dtCurrent = LanguagesHelper.CDateRTL(Player.FrameDateStamp);
            if (m_dtPOSTruncatedTimestamp != DateTime.FromOADate(0.0) && dtCurrent >= m_dtPOSTruncatedTimestamp)
            {
                Player.OSDClear();
                Player.OSDSetFixedCaption(Languages.GetLanString("IDS_POS_FOOTAGE_OUTSIDE_QUERY"));
                Player.RefreshScreen(false);
                return;
            }
            Player.OSDGetConfig(out int dwellTime, out _, out string _, out int _, out int _, out int _, out int _);
            DateTime dtEnd = dtCurrent;
            // Dwell time is in milliseconds; e.g. 5000 gives a window of the last 5 seconds.
            DateTime dtStart = dtCurrent.AddSeconds(-dwellTime / 1000);

            int nStartRow = -1;
            int nStartRowOther = 0;
            bool bStartFound = false;
            bool bStartForward = false;
            m_posDisplayForOSD.FindItem(dtStart.ToString(), ref nStartRow, ref nStartRowOther, ref bStartFound, ref bStartForward);

            int nEndRow = -1;
            int nEndRowOther = 0;
            bool bEndFound = false;
            bool bEndForward = true;
            m_posDisplayForOSD.FindItem(dtEnd.ToString(), ref nEndRowOther, ref nEndRow, ref bEndFound, ref bEndForward);

            if (nStartRow >= 0 && m_posDisplayForOSD.GetItemTimestamp(nStartRow) < dtStart)
            {
                nStartRow = 0;
            }
            if (nEndRow >= 0 && m_posDisplayForOSD.GetItemTimestamp(nEndRow) > dtEnd)
            {
                nEndRow = 0;
            }
            Player.OSDSetFixedCaption(COSDConfig.OSDGetColumnHeader());
            int nRow = nStartRow >= 0 ? Math.Max(nStartRow, m_nLastPOSDisplayRow + 1) : -1;
            if (nRow < 0)
            {
                return;
            }
            bool[] columnsVisible = COSDConfig.OSDGetColumnsVisible(false);
            COSDConfig.EnumOSDColumns[] osdColumns =
            {
                COSDConfig.EnumOSDColumns.eOSDQuantity,
                COSDConfig.EnumOSDColumns.eOSDItem,
                COSDConfig.EnumOSDColumns.eOSDAmount,
                COSDConfig.EnumOSDColumns.eOSDCode,
                COSDConfig.EnumOSDColumns.eOSDRegister,
                COSDConfig.EnumOSDColumns.eOSDCashier,
                COSDConfig.EnumOSDColumns.eOSDReceipt,
                COSDConfig.EnumOSDColumns.eOSDTimestamp,
                COSDConfig.EnumOSDColumns.eOSDTerminal
            };
            while (nRow <= nEndRow)
            {
                List<string> rowText = m_posDisplayForOSD.GetRowText(nRow);
                DateTime rowTimestamp = m_posDisplayForOSD.GetItemTimestamp(nRow);
                StringBuilder sbLine = new StringBuilder();
                // Visible columns that map to an OSD column are padded to their configured widths.
                // Any further visible columns are appended as text with left-to-right marks.
                for (int nColumn = 0; nColumn < columnsVisible.Length; nColumn++)
                {
                    if (!columnsVisible[nColumn])
                    {
                        continue;
                    }
                    if (nColumn < osdColumns.Length)
                    {
                        sbLine.Append(COSDConfig.OSDItemString(rowText[nColumn], COSDConfig.OSDGetColumnWidth(osdColumns[nColumn], false), true) + " ");
                    }
                    else
                    {
                        sbLine.Append(LanguagesHelper.LTR(rowText[nColumn]));
                    }
                }
                Player.OSDAddString(sbLine.ToString().TrimEnd(), rowTimestamp);
                m_nLastPOSDisplayRow = nRow++;
            }
            Player.RefreshScreen(false);
        }

        /// <summary>
        /// Either OSD data or ANPR data. HasANPRData may start an ANPR search the first time it is
        /// asked.
        /// </summary>
        public bool HasData()
        {
            return HasOSDData() || HasANPRData();
        }

        public bool HasOSDData()
        {
            return (HasPOSData() && Server.POSOSDEnabled(CameraNumber)) || (HasGarbeniaData() && GarbeniaData.Count > 0);
        }

        /// <summary>
        /// Reads the parser's current record, which ProcessPOSData leaves at the first one.
        /// </summary>
        public bool HasPOSData()
        {
            return POSPars != null && POSPars.Field("server_time", "").Length > 0;
        }

        /// <summary>
        /// Without a register override POSPars already holds all registers; otherwise the
        /// separately fetched parser is checked.
        /// </summary>
        public bool HasAllRegistersPOSData()
        {
            if (OverridePOSRegister == -1)
            {
                return POSPars != null && POSPars.Field("server_time", "").Length > 0;
            }
            return m_oAllRegisterPOSPars != null && m_oAllRegisterPOSPars.Field("server_time", "").Length > 0;
        }

        /// <summary>
        /// With reload, POSPars is replaced by the context's data and the list refilled with the
        /// current register filter. A default row is marked red. The OSD is rebuilt from the
        /// context's register in either case. The receipt manager is updated only when data was
        /// actually reloaded.
        /// </summary>
        public void SetVPOSContext(CVPOSPlaybackContext oVPOSContext, bool ifReload = true)
        {
            bool bLoaded = false;
            if (oVPOSContext != null)
            {
                if (ifReload)
                {
                    POSPars = oVPOSContext.VPOSData;
                    if (POSPars != null)
                    {
                        ProcessSearchPOS(POSPars, POSData, (int)POSData.RegisterFilter);
                        if (oVPOSContext.DefaultPOSIdx > 0)
                        {
                            ListViewItem item = POSData.FindPOSItemByIdx(oVPOSContext.DefaultPOSIdx);
                            POSData.SetRowColor(item, Color.FromArgb(255, 0, 0), VigilThemeManager.CurrentTheme == VigilTheme.Light);
                        }
                        bLoaded = true;
                    }
                }
                if (IsDigitalPreset)
                {
                    InitializeOSDForDigitalPreset(oVPOSContext.RegisterNo);
                }
                else
                {
                    InitializeOSD(oVPOSContext.RegisterNo);
                }
            }
            VPOSUI.VPOSPlaybackContext = oVPOSContext;
            m_oVPOSContext = oVPOSContext;
            if (bLoaded && ifReload)
            {
                CPlaybackPOSReceiptManager.AddPlayback(this, OverridePOSRegister, SettingsManager.GetSettingInstance<PlaybackSettings>().AutoDisplayPOSOnPlayback, false);
            }
        }

        #endregion POS Data

        /// <summary>
        /// On the first PTZ interaction only, the slider is set to 100 minus the player's view
        /// degree, e.g. 30 gives 70. Values outside 0..100 fall back to the minimum.
        /// </summary>
        private void CalculateViewDegreeSlider()
        {
            SldViewDegree.Minimum = 0;
            if (isFirstMouseDown)
            {
                SldViewDegree.Value = Math.Max(SldViewDegree.Minimum, (Player.ViewDegreeVal >= 0 && Player.ViewDegreeVal <= MAX_VIEW_DEGREE_VAL) ? MAX_VIEW_DEGREE_VAL - Player.ViewDegreeVal : SldViewDegree.Minimum);
            }
        }

        /// <summary>
        /// Inverse of CalculateViewDegreeSlider: view degree = slider maximum minus value, clamped
        /// to 4..100. For example maximum 100 and value 70 give 30, and value 98 gives 4. Digital
        /// presets keep their view degree but are still refreshed.
        /// </summary>
        private void ChangeZoomRatio()
        {
            if (!IsDigitalPreset)
            {
                Player.ViewDegreeVal = Math.Min(MAX_VIEW_DEGREE_VAL, Math.Max(MIN_VIEW_DEGREE_VAL, (SldViewDegree.Maximum - SldViewDegree.Value)));
            }
            Player.RefreshScreen(true);
            RefreshZoomRate();
        }

        /// <summary>
        /// Without RPL dewarping, a zoomed view outside the 360 display shows the ratio of box size
        /// to input video along the limiting side. For example 1920x1080 input in a 400x600 box
        /// shows 400/1920. At full view or in the 360 display, a leftover digital zoom rate is
        /// cleared.
        /// </summary>
        private void RefreshZoomRate()
        {
            if (Player != null && MskScreen != null && MskScreen.Renderer != null && !Player.DewarpRPL)
            {
                if (Player.ViewDegreeVal != MAX_VIEW_DEGREE_VAL && Player.PanoDisplayCtrl != ePanoDisplayType.eSourceAnd360)
                {
                    if (MskScreen.Renderer.VideoInputHeight != 0 && MskScreen.Renderer.VideoInputWidth != 0 && MskScreen.Width != 0 && MskScreen.Height != 0)
                    {
                        if (MskScreen.Renderer.VideoInputWidth / MskScreen.Renderer.VideoInputHeight > MskScreen.Width / MskScreen.Height)
                        {
                            MskScreen.ShowZoomRate((double)MskScreen.Width / (double)(MskScreen.Renderer.VideoInputWidth));
                            MskScreen.Refresh(false);
                            return;
                        }
                        else
                        {
                            MskScreen.ShowZoomRate((double)MskScreen.Height / (double)(MskScreen.Renderer.VideoInputHeight));
                            MskScreen.Refresh(false);
                            return;
                        }
                    }
                }
                else
                {
                    if (Math.Abs(MskScreen.DigitalZoomFactor) > 0.00001)
                    {
                        MskScreen.ShowZoomRate(0);
                        MskScreen.Refresh(false);
                    }
                }
            }
            return;
        }

        /** @fn RefreshZoomRatio
         *  @brief : refresh zoom ratio control, view degree management for quad/panorama
         *  (panning and view degree are two components of a PTZ camera (pan, tilt, zoom))
        */

        public void RefreshZoomRatio(bool firstLoad = true)
        {
            if (MskScreen != null && MskScreen.PanoramaCtrl)
            {
                if (firstLoad)
                {
                    CalculateViewDegreeSlider();
                }
                ChangeZoomRatio();
            }
        }

        /** @fn IsStale
         *  @brief determines if the Canned Feed is stale or not (checks if the Player object is not null first)
         *  @returns true if the Player object is null, or the Player object is stale
        */
        public bool IsStale()
        {
            return Player == null || Player.Stale;
        }

        // OSDSetAllConfig : Sets the OSD configurations
        public void OSDSetAllConfig(int nDwellTime, int nNumLines, string sFontName, int nFontSize,
            int nBackColor, int nFontColor, int nFontWeight, int nXOffset, int nYOffset)
        {
            if (Player != null)
            {
                Player.OSDSetConfig(nDwellTime, nNumLines, sFontName, nFontSize, nBackColor, nFontColor, nFontWeight);
                Player.OSDSetOffsets(nXOffset, nYOffset);
                ChangeOSDFeed();
            }
        }

        /// <summary>
        /// The player drops its renderer before the picture box builds a new one, then is bound to
        /// the new one and the box redrawn.
        /// </summary>
        public void ResetRenderer()
        {
            if (ScreenControl == null)
            {
                return;
            }
            // this sets the renderer in a loop to avoid some invalid pointer issues
            Player.SetRenderer(null, -1, -1, -1); // reset renderer
            MskScreen.ResetRenderer(
                (SettingsManager.GetSettingInstance<HardwareSettings>().UseDirectDraw)
                ? BriraZo.NET.eVideoType.eVideoTypeDDraw
                : BriraZo.NET.eVideoType.eVideoTypeMSVMR,
                BriraZo.NET.eScreenType.eScreenTypeVideo, false);
            Player.SetRenderer(MskScreen.Renderer, MskScreen.VideoLayer, -1, MskScreen.VideoSrcLayer);
            MskScreen.Draw();
        }

        /// <summary>
        /// True for optical zoom, digital zoom, the 360 display, rotated source video, or a
        /// wide-angle camera in panorama mode.
        /// </summary>
        public bool IsScreenWithAnyPtz
        {
            get
            {
                bool withAnyPtz = ScreenControl.ZoomFactor != 1.0f || ScreenControl.DigitalZoomFactor != 0 || Player.PanoDisplayCtrl == ePanoDisplayType.eSourceAnd360 || (Player.PanoDisplayCtrl == ePanoDisplayType.eSourceVideoOnly && Player.RotateCtrlEnable) || (Player.IsWideAngleCam && Player.WideAngleCtrl == eViewMode.ePanaViewMode);
                return withAnyPtz;
            }
        }

        #region Minimize Member Variable-Less Functions

        /// <summary>
        /// Add or remove footage (if negative) based on a certain number of minutes.
        /// </summary>
        /// <param name="minutes"></param>
        public void AddFootage(int minutes)
        {
            if (minutes == 0)
                return;
            DateTime newStart = RequestedStartTime.ToDateTimeWithDefault(DateTime.MinValue);
            DateTime newEnd = RequestedEndTime.ToDateTimeWithDefault(DateTime.MinValue);
            if (minutes > 0)
            {
                newEnd += new TimeSpan(0, minutes, 0);
            }
            else
            {
                newStart += new TimeSpan(0, minutes, 0);
            }
            ReloadVideo(newStart, newEnd);
        }

        /// <summary>
        /// Searches again for the new range, reloads the index list with the window reused, and
        /// keeps the view at the last shown time if it lies in the new range, otherwise at the new
        /// start. POS data is reloaded either through SearchPOS or the VPOS context, and the
        /// receipt list is cued to the same time. A start after the end is ignored.
        /// </summary>
        public virtual void ReloadVideo(DateTime dtNewStart, DateTime dtNewEnd)
        {
            if (dtNewStart > dtNewEnd)
                return;
            RequestedStartTime = CGlobals.FormatDateTime(dtNewStart);
            RequestedEndTime = CGlobals.FormatDateTime(dtNewEnd);
            DateTime oldDateTimeAtCurrentFrame = Container.LastFrameTimestamp;
            if (oldDateTimeAtCurrentFrame < dtNewStart || oldDateTimeAtCurrentFrame > dtNewEnd)
                oldDateTimeAtCurrentFrame = dtNewStart;

            bool hasSmartSearch = WithSmartSearch;
            // The plain list is always fetched so OriginalIndexList is fresh. When smart search
            // was on, its result replaces the parser.
            var oSearchParser = GetIndexList(false, false);
            if (hasSmartSearch)
            {
                oSearchParser = GetIndexList(true, false);
            }
            if (oSearchParser != null)
            {
                ProcessIndexList(oSearchParser.Data, true, isSmartSearch: false, dtCueTime: oldDateTimeAtCurrentFrame);
            }
            // A visible receipt list keeps the receipt manager's register filter across the
            // reload.
            bool wasVisible = POSData.POSListView != null && POSData.POSListView.Visible;
            if (wasVisible)
            {
                POSData.RegisterFilter = CPlaybackPOSReceiptManager.RegisterFilter;
            }
            if (m_oVPOSContext == null)
            {
                SearchPOS(m_bLastSearchPOSAbsoluteTime, wasVisible);
            }
            else
            {
                m_oVPOSContext.ReloadPOSData(RequestedStartTime, RequestedEndTime, m_FirstPosIdx);
                SetVPOSContext(m_oVPOSContext);
            }
            POSData.CueItem(CGlobals.FormatDateTime(oldDateTimeAtCurrentFrame));

            FootageAdded?.Invoke(this, new EventArgs());
        }

        /// <summary>
        /// Switches this playback to a digital preset, or back to the whole camera for a negative
        /// number, then reloads footage and POS data. The two flags compare the
        /// register-less-preset state before and after the change, and only when leaving that state
        /// is the receipt list refilled. An unknown preset returns early.
        /// </summary>
        public void ReloadVideoForDigitalPreset(int nDigitalPresetNo, int nOverridePOSRegister = -1)
        {
            if (SnapLayoutPlaybackUI != null && SnapLayoutPlaybackUI.IsClosing)
            {
                return;
            }
            bool enablePOSRegistersIfAny = OverridePOSRegister < 0 && IsDigitalPreset;
            OverridePOSRegister = nOverridePOSRegister;
            DigitalPresetNo = nDigitalPresetNo;
            bool disablePOSRegistersIfAny = OverridePOSRegister < 0 && IsDigitalPreset;
            if (!IsDigitalPreset)
            {
                if (SearchParameters != null)
                {
                    SearchParameters.DigitalPresetName = string.Empty;
                }
            }
            else
            {
                CDigitalPTZ oDigitalPTZ = Server.GetDigitalPTZPreset(CameraNumber, nDigitalPresetNo);
                if (oDigitalPTZ == null)
                {
                    return;
                }
                DigitalPresetSourceInfo = oDigitalPTZ.SourceInfo;
                DigitalPresetNo = nDigitalPresetNo;
                // The preset's own POS register replaces the given override.
                OverridePOSRegister = oDigitalPTZ.POSNO;
                if (SearchParameters != null)
                {
                    SearchParameters.DigitalPresetName = oDigitalPTZ.Description;
                }
            }
            bool hasSmartSearch = WithSmartSearch;
            var oSearchParser = GetIndexList(false, false);
            if (hasSmartSearch)
            {
                oSearchParser = GetIndexList(true, false);
            }
            if (oSearchParser != null)
            {
                ProcessIndexList(oSearchParser.Data, true);
                if (!IsDigitalPreset)
                {
                    Player.ResetDigitalPTZ();
                    // The view-degree slider follows the player after the digital PTZ reset, using
                    // the same mapping as CalculateViewDegreeSlider.
                    SldViewDegree.Value = Math.Max(SldViewDegree.Minimum, (Player.ViewDegreeVal >= 0 && Player.ViewDegreeVal <= MAX_VIEW_DEGREE_VAL) ? MAX_VIEW_DEGREE_VAL - Player.ViewDegreeVal : SldViewDegree.Minimum);
                    Player.RefreshScreen(false);
                }
            }
            POSData.RegisterFilter = IsDigitalPreset ? OverridePOSRegister : CPlaybackPOSReceiptManager.RegisterFilter;
            SearchPOS(m_bLastSearchPOSAbsoluteTime, true, enablePOSRegistersIfAny && !disablePOSRegistersIfAny);
            if (m_oVPOSContext != null)
            {
                m_oVPOSContext.ReloadPOSData(RequestedStartTime, RequestedEndTime, m_FirstPosIdx);
                SetVPOSContext(m_oVPOSContext, enablePOSRegistersIfAny && !disablePOSRegistersIfAny);
            }
            // Register-less presets have no POS rows to cue.
            if (!disablePOSRegistersIfAny)
            {
                POSData.CueItem(CGlobals.FormatDateTime(Container.LastFrameTimestamp));
            }
            UI.Caption = $"{Languages.GetLanString("IDS_PLAYBACK")}: {CameraAndDigitalPresetName} {Languages.GetLanString("IDS_CAM_ON_SERVER")} {Server.Description}";
            if (Container != null)
            {
                Container.UpdatePlaybackButtons();
                Container.RefreshUi();
            }

            FootageAdded?.Invoke(this, new EventArgs());
        }

        /// <summary>
        /// Both feeds' row pointers are reset so the new feed is drawn from the start of its dwell
        /// window.
        /// </summary>
        private void ChangeOSDFeed()
        {
            if (Player != null)
            {
                Player.OSDClear();
                m_nLastPOSDisplayRow = lastGarbeniaOSDRow = -1;
                if (OSDFeed == COSDConfig.EnumOSDFeed.POS)
                {
                    DisplayPOSData();
                }
                else if (OSDFeed == COSDConfig.EnumOSDFeed.Garbenia)
                {
                    DisplayGarbeniaData();
                }
                Player.RefreshScreen(false);
            }
        }
        #endregion Minimize Member Variable-Less Functions
        #endregion Member Functions

        #region Private Members

        /// <summary>
        /// Setting it also builds the subset of events with a PersonId, which person images use.
        /// </summary>
        private IList<EventInfo> garbeniaData;
        public IList<EventInfo> GarbeniaData
        {
            get
            {
                return garbeniaData;
            }
            private set
            {
                garbeniaData = value;
                if (garbeniaData != null)
                {
                    garbeniaDataWithPeople = garbeniaData.Where(i => !string.IsNullOrEmpty(i.PersonId)).ToList();
                }
                else
                {
                    garbeniaDataWithPeople = null;
                }
            }
        }
        /// <summary>
        /// -1 until the first fetch. UpdateGarbeniaData fetches again only when the level differs.
        /// </summary>
        public int GarbeniaAlarmLevel { get; private set; } = -1;
        public bool HasGarbeniaData()
        {
            return GarbeniaData != null;
        }
        /// <summary>
        /// Fetches events at or above minAlarmValue for the camera's door over the actual range,
        /// shifted by the server's time-zone bias (a bias of 60 moves both ends one hour earlier).
        /// The data is reset to null first, so a missing door leaves none. On success the OSD
        /// switches to this feed and shows events and person image. Returns true only then.
        /// </summary>
        public bool UpdateGarbeniaData(int minAlarmValue)
        {
            if (LocalServices.Garbenia.UsingGarbenia && GarbeniaAlarmLevel != minAlarmValue)
            {
                DoorStatusItem door = LocalServices.Garbenia.GetAssociatedDoor(Server.VigilConnectAlias, CameraNumber);
                GarbeniaAlarmLevel = minAlarmValue;
                GarbeniaData = null;
                if (door != null)
                {
                    List<string> doorNames = new List<string>
                    {
                        door.Id
                    };
                    DateTime start = DateTime.Parse(ActualStartTime).AddMinutes(-Server.TimeZoneBiasMinutes);
                    DateTime end = DateTime.Parse(ActualEndTime).AddMinutes(-Server.TimeZoneBiasMinutes);
                    GarbeniaData = LocalServices.Garbenia.GetEventHistory(start, end, doorNames, minAlarmValue);
                    if (OSDVisible)
                    {
                        Player.OSDClear();
                        lastGarbeniaOSDRow = -1;
                        RefreshScreen();
                    }

                    ClearPersonImage();
                    OSDFeed = COSDConfig.EnumOSDFeed.Garbenia;
                    DisplayGarbeniaData();
                    UpdatePersonImage();
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Last Garbenia event index written to the OSD; -1 means none.
        /// </summary>
        int lastGarbeniaOSDRow = -1;
        List<EventInfo> garbeniaDataWithPeople;
        System.Drawing.Image currentPersonImage;
        DateTime currentPersonImageTimestampUTC = DateTime.MinValue.ToUniversalTime();
        string currentPersonImageId = "";
        /// <summary>
        /// Draws Garbenia events whose UTC time falls in the dwell window ending at the current
        /// frame, converted with the time-zone bias. Only indexes after lastGarbeniaOSDRow are
        /// added: with events 10..14 in the window and 12 last shown, 13 and 14 are drawn.
        /// </summary>
        private void DisplayGarbeniaData()
        {
            if (!HasGarbeniaData() || OSDFeed != COSDConfig.EnumOSDFeed.Garbenia)
            {
                return;
            }
            Player.OSDGetConfig(out int dwellTime, out _, out string fontName, out int fontSize, out int backColor, out int fontColor, out int weight);

            Player.OSDSetFixedCaption(COSDConfig.OSDGetColumnHeaderGarbenia());
            DateTime lastTimestamp = LanguagesHelper.CDateRTL(Player.FrameDateStamp).AddMinutes(-Server.TimeZoneBiasMinutes);
            DateTime end = lastTimestamp;
            DateTime start = lastTimestamp.AddSeconds(-dwellTime / 1000);
            int startsAt = -1;
            int endsAt = -1;
            for (int row = 0; row < GarbeniaData.Count; row++)
            {
                EventInfo info = GarbeniaData[row];
                if (info.CreatedUTC >= start && info.CreatedUTC <= end)
                {
                    if (startsAt < 0)
                    {
                        startsAt = endsAt = row;
                    }
                    else
                    {
                        endsAt = row;
                    }
                }
            }
            if (startsAt < 0 || endsAt <= lastGarbeniaOSDRow)
            {
                return;
            }
            int i = Math.Max(startsAt, lastGarbeniaOSDRow + 1);
            while (i <= endsAt)
            {
                EventInfo info = GarbeniaData[i];
                COSDConfig.OSDAddRecordGarbenia(Player, info, Server);

                lastGarbeniaOSDRow = i++;
            }
            Player.RefreshScreen(false);
        }

        /// <summary>
        /// Clears the image when playback went back before it or its dwell time ran out. It then
        /// looks from the newest event back for the latest one not after the current time, and
        /// shows it only if within the dwell time. With a dwell of 10 s, an event 5 s back shows,
        /// while one 12 s back ends the search with nothing shown.
        /// </summary>
        private void UpdatePersonImage()
        {
            var garbeniaSettings = SettingsManager.GetSettingInstance<GarbeniaSettings>();
            if (garbeniaDataWithPeople == null || garbeniaDataWithPeople.Count == 0 || !garbeniaSettings.ShowPersonImageOnPlayback)
            {
                return;
            }

            var curUTC = LanguagesHelper.CDateRTL(Player.FrameDateStamp).AddMinutes(-Server.TimeZoneBiasMinutes);
            if (curUTC < currentPersonImageTimestampUTC || (curUTC - currentPersonImageTimestampUTC).TotalSeconds >= garbeniaSettings.PersonImageDwellSeconds)
            {
                ClearPersonImage();
            }

            for (var i = garbeniaDataWithPeople.Count - 1; i >= 0; i--)
            {
                var info = garbeniaDataWithPeople[i];
                if (info.CreatedUTC <= curUTC)
                {
                    if ((curUTC - info.CreatedUTC).TotalSeconds < garbeniaSettings.PersonImageDwellSeconds)
                    {
                        ShowPersonImage(info);
                    }

                    break;
                }
            }
        }

        /// <summary>
        /// The same person is not fetched again, and their timestamp stays from the first event
        /// shown.
        /// </summary>
        private void ShowPersonImage(EventInfo info)
        {
            if (currentPersonImageId == info.PersonId)
                return;

            currentPersonImageId = info.PersonId;
            currentPersonImageTimestampUTC = info.CreatedUTC;
            currentPersonImage = LocalServices.Garbenia.GetPersonImage(info.PersonId);
            UI.ShowPersonImage(currentPersonImage);
        }

        private void ClearPersonImage()
        {
            currentPersonImageTimestampUTC = DateTime.MinValue.ToUniversalTime();
            currentPersonImage = null;
            currentPersonImageId = "";
            UI.ShowPersonImage(null);
        }

        public IDataDisplay GetExportGarbeniaDataSource()
        {
            return new GarbeniaDataDisplay(Server, GarbeniaData);
        }

        /// <summary>
        /// Cached once non-null, so the search runs at most once per playback unless it returns
        /// null.
        /// </summary>
        List<AnprEvent> anprData;
        /// <summary>
        /// Searches ANPR events for the camera over the actual range. With showPrompts a truncation
        /// notice or an error box is shown, titled from the UI form when it is one.
        /// </summary>
        public List<AnprEvent> GetANPRData(bool showPrompts)
        {
            if (anprData == null)
            {
                DateTime startTime = DateTime.Parse(ActualStartTime);
                DateTime endTime = DateTime.Parse(ActualEndTime);
                anprData = AnprHelper.Search(
                    out bool truncated,
                    Server,
                    -1,
                    startTime,
                    endTime,
                    CameraNumber,
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    0d,
                    "",
                    false,
                    false,
                    null,
                    showPrompts);
                if (showPrompts)
                {
                    var window = this.UI as Form;
                    var title = window?.Text ?? Languages.GetLanString("IDS_PLAYBACK");
                    if (truncated)
                    {
                        VigilMessageBox.Show(Languages.GetLanString("IDS_EVENTS_LIST_TRUNCATED_WARNING").Replace("[XXX]", "10000"),
                            title,
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else if (anprData == null)
                    {
                        VigilMessageBox.Show(Languages.GetLanString("IDS_UNKNOWN_ERROR_OCCURRED"), title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
            return anprData;
        }

        /// <summary>
        /// return the ANPR data for export
        /// </summary>
        /// <returns></returns>
        public IDataDisplay GetExportANPRDataSource()
        {
            // Missing data gives an empty export rather than null.
            return new ANPRDataDisplay(GetANPRData(false) ?? new List<AnprEvent>());
        }

        public bool HasANPRData()
        {
            // Calls GetANPRData without prompts, so the first call may run the search; null counts
            // as no data.
            return GetANPRData(false)?.Count > 0;
        }
        #endregion Private Members
    }
}
