/*
 * Holds the state of the client's main MDI window. This includes flags for full-screen, loading,
 * shutdown, restart and minimize handling, a mirror-driver registry reading, handler objects for
 * alarms and DVR settings, and the menu, toolbar, tab, tree, timer and status-bar controls the
 * window is built from. The properties are thin views over that state: TabContainer and Sites hand
 * out private controls, ShowFootage wraps the alarm handler in a delegate, and IsLoggedOn and
 * IsAdmin read Program.LoggedOnUser on every access. Two accessors carry rules of their own:
 * setting SelectedNodeInSites always clears SelectedSearchCameraNode, and DestinationBrowser
 * builds a new browser form whenever the cached one is unusable.
 */
using System;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using ATLALARMSLib;
using ATLCANNEDFEEDCLIENTLib;
using ATLDIRECTDRAWRENDERERLib;
using ATLFILESYSTEMLib;
using ATLINPUTDEVICELib;
using ATLLIVEFEEDCLIENTLib;
using ATLMACLib;
using ATLPARSERLib;
using ATLREMOTEUPDATELib;
using ATLREQUESTLib;
using ATLSECURELib;
using ATLSOCKETLib;
using TelreRex;
using BriraZo.NET;
using Microsoft.Win32;
using Vigil.Common;
using Vigil.Core;
using Vigil.Gui.Controls;
using Vigil.Gui.Ctrl;
using Vigil.Gui.Forms;
using Vigil.Log;
using Vigil.Utils;
using VIGILClient.Alarms;
using VIGILClient.Export;
using VIGILClient.Garbenia.UI;
using VIGILClient.QuickExport;
using VIGILClient.UserUsage;
using VIGILClient.VIGILCom;
using VIGILClient.VIGILCom.VigilCommon;
using VIGILClient.WndStatusSerializer;

namespace VIGILClient.MainUI;

internal partial class MDIForm1 : FormVigilBase, IGarbeniaUI
{
    /// <summary>
    /// Live audio feed object; as a reference-type field it is null until assigned, so code that
    /// reads it has to allow for null.
    /// </summary>
    private AudioFeed m_oAudioLive;

    /// <summary>
    /// Full-screen flag; like every bool field in this class it starts false through the language
    /// default, so the window begins in normal mode.
    /// </summary>
    private bool m_bFullScreen;

    /// <summary>
    /// These three fields hold window bounds, the taskbar app-bar state from the
    /// Vigil.PInvoke.Win32 wrapper and the WinForms window state, which together are what a window
    /// needs to be put back as it was. Their preFullScreen prefix ties them to the flag above.
    /// </summary>
    private Rectangle preFullScreenWindowBounds;
    private Vigil.PInvoke.Win32.AppBarStates preFullScreenTaskbarState;
    private FormWindowState preFullScreenWindowState;

    /// <summary>
    /// m_selectedNodeInSites is the backing field of SelectedNodeInSites; write through the
    /// property rather than the field, because only the property setter clears
    /// SelectedSearchCameraNode.
    /// </summary>
    private Node m_oCounterfourceServerNode;
    private Node m_selectedNodeInSites;

    /// <summary>
    /// Registry path relative to a hive; MirrorDriverRegistryValue opens it under
    /// Registry.LocalMachine and reads the value named Attach.ToDeskTop. The verbatim string keeps
    /// every backslash literal.
    /// </summary>
    private const string MirrorDriverKeyRegistry = @"SYSTEM\CurrentControlSet\Hardware Profiles\Current\System\CurrentControlSet\SERVICES\mirrorv3\Device0";
    /// <summary>
    /// Typed int to match MirrorDriverRegistryValue, which yields -1 when no number can be read, so
    /// -1 is a reading this field can hold alongside real values.
    /// </summary>
    private int m_nLastMirrorDriverRegKeyValue;
    private bool m_isMirrorDriverValueChanged;

    private int m_hWndForeground;

    private bool m_isResetingAllScreenRenders;
    private bool m_bTurnOffByAudioTalk;

    /// <summary>
    /// Loading, loaded, shutting-down and restarting flags all start false, so until something sets
    /// them the form reports itself as neither loading nor loaded.
    /// </summary>
    private bool _isMainFormLoading;
    private bool _isMainFormLoaded;
    private bool m_systemShuttingDown;
    private bool clientRestarting;

    /// <summary>
    /// These two fields are separate from the public IsMinimized property; changing one never
    /// changes the others, so code that needs them to agree must set each of them.
    /// </summary>
    private bool wasMinimized;
    private bool wasLiveSuspendedBeforeMinimized;

    private bool _isDoLoggingOn;

    /// <summary>
    /// With no access modifier this field is private, and since it is not readonly it can be
    /// replaced after construction.
    /// </summary>
    KeyboardAbuseDetector keyboardAbuseDetector;

    private bool refreshSnapLayoutInvoking;

    /// <summary>
    /// Readonly, so it can only be assigned in a constructor or initializer; ShowFootage binds a
    /// delegate to this object's AlarmForm_ShowFootage method, so it must be set before that
    /// property is read.
    /// </summary>
    private readonly MDIForm1_AlarmHandler m_alarmsHandler;

    /// <summary>
    /// Unlike the alarm handler this field is not readonly, so it may be created or replaced after
    /// construction.
    /// </summary>
    private MDIForm1_LocalDVRServerSettingsSynchronizer m_dvrSettingsSynchronizer;

#pragma warning disable IDE1006 // Naming Styles
    private readonly WindowsStatusSerializerHelper _wndStatusPersistence;
    private readonly DiagnoseViewSingleton _diagnoseView;
#pragma warning restore IDE1006 // Naming Styles

    private MDIForm1_ClientRunningEvent m_clientRunningEvent;

    /// <summary>
    /// Standard EventHandler event; with no subscribers its backing delegate is null, so raising it
    /// needs a null-conditional or null-checked call.
    /// </summary>
    public event EventHandler LoadingServerEvent;

    /// <summary>
    /// The explicit false initializer equals the default; the public setter lets other classes
    /// switch the flag at any time.
    /// </summary>
    public bool IsSuppressingOperation { get; set; } = false;
    
    /// <summary>
    /// With no modifier this auto-property is private, unlike the public properties around it.
    /// </summary>
    bool IsDisplayingAllLiveFeeds { get; set; }

    int m_nLastSitesSplitterPOS;

    /// <summary>
    /// Public get and set with no checks, so any caller can replace the cache or set it to null.
    /// </summary>
    public CServerInfoCache ServerInfoCache { get; set; }

    /// <summary>
    /// Each read builds a new ShowFootageHandler bound to m_alarmsHandler. Two reads give different
    /// instances that still compare equal, because delegate equality compares target and method, so
    /// removing a handler obtained from a separate read still works.
    /// </summary>
    public ShowFootageHandler ShowFootage
    {
        get
        {
            return new ShowFootageHandler(m_alarmsHandler.AlarmForm_ShowFootage);
        }
    }

    /// <summary>
    /// Returns the private sstMain control itself, not a copy, so callers that change its pages or
    /// selection change the main window's tabs directly.
    /// </summary>
    public Vigil.Gui.Ctrl.VigilTabControl TabContainer
    {
        get
        {
            return sstMain;
        }
    }

    /// <summary>
    /// Both controllers have private setters: other classes can read and use them, but only this
    /// class can assign them; each is keyed by its own enum id type.
    /// </summary>
    public TabControlController<TabMainPageId> TabMain { get; private set; }
    public TabControlController<TabModularId> TabModular { get; private set; }

    /// <summary>
    /// Setter order matters. Assigning any value here, including the same node or null, wipes
    /// SelectedSearchCameraNode, so a caller that sets both must set this one first. For example,
    /// setting SelectedSearchCameraNode to a tree node and then setting SelectedNodeInSites leaves
    /// the camera node null.
    /// </summary>
    public Node SelectedNodeInSites
    {
        get
        {
            return m_selectedNodeInSites;
        }
        set
        {
            m_selectedNodeInSites = value;
            SelectedSearchCameraNode = null;
        }
    }

    /// <summary>
    /// A WinForms TreeNode, whereas SelectedNodeInSites is a Node; the two are stored separately
    /// and linked only through the clearing in the setter above.
    /// </summary>
    public System.Windows.Forms.TreeNode SelectedSearchCameraNode { get; set; }

    /// <summary>
    /// Exposes the private sites control declared further down in the control list, returning the
    /// instance itself.
    /// </summary>
    public BriraZo.NET.Sites Sites { get { return sites; } }

    /// <summary>
    /// Reads the registry on every get, with no caching. The string "-1" passed to ReadRegKey and
    /// the -1 passed to ToInt32WithDefault agree, so whichever fallback is taken the caller gets
    /// -1, while a stored 1 yields 1.
    /// </summary>
    private int MirrorDriverRegistryValue
    {
        get
        {
            var value = CRegistry.ReadRegKey(Registry.LocalMachine, MirrorDriverKeyRegistry, "Attach.ToDeskTop", "-1");
            return NoneExceptionConvert.ToInt32WithDefault(value, -1);
        }
    }

    /// <summary>
    /// Public auto-property with its own storage; it is not derived from WindowState, so it is only
    /// as current as whatever last set it.
    /// </summary>
    public bool IsMinimized { get; set; }

    /// <summary>
    /// Evaluated from Program.LoggedOnUser on every read, so it follows log-on and log-off without
    /// any field here being updated.
    /// </summary>
    private bool IsLoggedOn => Program.LoggedOnUser != null;

    /// <summary>
    /// The &amp;&amp; short-circuits: when no user is logged on, IsAdministrator is never called,
    /// so a null LoggedOnUser yields false instead of throwing.
    /// </summary>
    private bool IsAdmin => IsLoggedOn && Program.LoggedOnUser.IsAdministrator();

    /// <summary>
    /// Backing field for DestinationBrowser; read it through that property, which replaces an
    /// unusable instance.
    /// </summary>
    private frmDestinationBrowser _frmDestinationBrowser;
    private bool InTbrMain_ButtonMenuClick;
    private FormWindowState searchFormState;
    private MdiClientController mdiClientController;

    private bool m_inTbrGroupsButtonClick;

    /// <summary>
    /// A new browser is built when the cached one is null, has no window handle yet, or is
    /// disposed. The null check comes first, so the other two member reads never run on null. A
    /// form that was created but never shown has no handle yet, so reading the property twice
    /// before showing it yields two different forms; keep the returned reference.
    /// </summary>
    private frmDestinationBrowser DestinationBrowser
    {
        get
        {
            if ((_frmDestinationBrowser == null) || !_frmDestinationBrowser.IsHandleCreated || _frmDestinationBrowser.IsDisposed)
            {
                _frmDestinationBrowser = new TelreRex.frmDestinationBrowser();
            }

            return _frmDestinationBrowser;
        }
    }

    /// <summary>
    /// Private bool that starts false until assigned.
    /// </summary>
    private bool _areServersManagedByLocal;

    /// <summary>
    /// The IContainer follows the WinForms pattern for components such as the Timer, ToolTip and
    /// ImageList fields below, which are not controls and so are not held in any Controls
    /// collection.
    /// </summary>
    private System.ComponentModel.IContainer components;
    /// <summary>
    /// Fields marked public or internal in this list are reachable by other classes, but only
    /// within the assembly, because the enclosing class is internal.
    /// </summary>
    public System.Windows.Forms.ToolStripMenuItem mnuFileAutoDetectDVRs;
    public System.Windows.Forms.ToolStripSeparator mnuAutoDetectDVRsSep;
    public System.Windows.Forms.ToolStripMenuItem mnuFileLogon;
    public System.Windows.Forms.ToolStripSeparator mnuFileLogonSep;
    public System.Windows.Forms.ToolStripMenuItem mnuFileExit;
    public System.Windows.Forms.ToolStripMenuItem mnuFile;
    public System.Windows.Forms.ToolStripMenuItem mnuViewToolbar;
    public System.Windows.Forms.ToolStripMenuItem mnuViewSidebar;
    public System.Windows.Forms.ToolStripSeparator sep2;
    public System.Windows.Forms.ToolStripMenuItem mnuFileBrowser;
    public System.Windows.Forms.ToolStripMenuItem mnuViewSiteMap;
    public System.Windows.Forms.ToolStripMenuItem mnuViewAlarm;
    public System.Windows.Forms.ToolStripMenuItem mnuViewSwitch;
    public System.Windows.Forms.ToolStripMenuItem mnuView;
    public System.Windows.Forms.ToolStripMenuItem mnuSearchScreen;
    public System.Windows.Forms.ToolStripMenuItem mnuSearchMonitor;
    public System.Windows.Forms.ToolStripMenuItem mnuCustomSearch;
    public System.Windows.Forms.ToolStripMenuItem mnuSearch;
    public System.Windows.Forms.ToolStripMenuItem mnuHelpUserGuide;
    public System.Windows.Forms.ToolStripSeparator sep3;
    public System.Windows.Forms.ToolStripMenuItem mnuHelpAbout;
    public System.Windows.Forms.ToolStripMenuItem mnuHelp;
    public System.Windows.Forms.ContextMenuStrip mnuServerRightClick;
    public System.Windows.Forms.ToolStripMenuItem mnuServerRootRightClick_ConnectALL;
    public System.Windows.Forms.ToolStripMenuItem mnuServerRootRightClick_RefreshALL;
    public System.Windows.Forms.ToolStripMenuItem mnuServerRootRightClick_DisconnectALL;
    public System.Windows.Forms.ToolStripMenuItem mnuServerRootRightClick_CollapseAll;
    public System.Windows.Forms.ContextMenuStrip mnuServerRootRightClick;
    public System.Windows.Forms.ToolStripMenuItem mnuSmartSearchClear;
    public System.Windows.Forms.ToolStripMenuItem mnuSmartSearchSetAll;
    public System.Windows.Forms.ToolStripMenuItem mnuSmartSearchInvert;
    public System.Windows.Forms.ContextMenuStrip mnuSmartSearch;
    public System.Windows.Forms.ToolStripMenuItem mnuRemoveFeed;
    public System.Windows.Forms.ToolStripMenuItem mnuDigitalPresets;
    public System.Windows.Forms.ToolStripMenuItem mnuCopyImg;
    public System.Windows.Forms.ToolStripMenuItem mnuCopyImgZoomed;
    public System.Windows.Forms.ToolStripMenuItem mnuCopyImgOSD;
    public System.Windows.Forms.ToolStripMenuItem mnuCopyImgData;
    public System.Windows.Forms.ToolStripMenuItem mnuQuadView;
    public System.Windows.Forms.ToolStripMenuItem mnuPanoramaView;
    public System.Windows.Forms.ToolStripMenuItem mnuPlaybackSrcVideoOnlyRotateDisabled;
    public System.Windows.Forms.ToolStripMenuItem mnuPlaybackSrcVideoOnlyRotateEnabled;
    public System.Windows.Forms.ToolStripMenuItem mnuPlayback360andSrc;
    public System.Windows.Forms.ToolStripMenuItem mnuPlaybackPerimeter;
    public System.Windows.Forms.ToolStripMenuItem mnuPlaybackPTZ;
    public System.Windows.Forms.ToolStripMenuItem mnuPlaybackQuad;
    public System.Windows.Forms.ToolStripMenuItem mnuPlaybackQuadTrue;
    public System.Windows.Forms.ToolStripMenuItem mnuPanaPTZCtrl;
    public System.Windows.Forms.ContextMenuStrip mnuCopy;
    public System.Windows.Forms.ToolStripMenuItem mnuPrintImage;
    public System.Windows.Forms.ContextMenuStrip mnuPrint;
    public System.Windows.Forms.ToolStripMenuItem mnuCameraRightClickReplayCamera;
    public System.Windows.Forms.ToolStripMenuItem mnuCameraRightClickAudioTalk;
    public System.Windows.Forms.ContextMenuStrip mnuCameraRightClick;
    public System.Windows.Forms.ToolStripMenuItem mnuAudioRightClickShowLive;
    public System.Windows.Forms.ContextMenuStrip mnuAudioRightClick;
    public System.Windows.Forms.MenuStrip MainMenu;
    public System.Windows.Forms.ToolStripStatusLabel Status;
    public System.Windows.Forms.ToolStripStatusLabel SwitchStatus;
    /// <summary>
    /// CpuUsageStatus and ExportStatusLabel, declared further down, share the
    /// CPUPercentageToolStripStatusLabel type.
    /// </summary>
    public CPUPercentageToolStripStatusLabel CpuUsageStatus;
    private System.Windows.Forms.ToolStripStatusLabel CurrentDate;
    private System.Windows.Forms.ToolStripStatusLabel CurrentTime;
    public System.Windows.Forms.StatusStrip sb;
    private System.Windows.Forms.ToolStripMenuItem _tbrMain_Button15_ButtonMenu1;
    private System.Windows.Forms.ToolStripMenuItem _tbrMain_Button15_ButtonMenu2;
    private System.Windows.Forms.ToolStripMenuItem _tbrMain_Button15_ButtonMenu3;
    /// <summary>
    /// This timer and the other timers in the list are System.Windows.Forms.Timer. Their Tick
    /// events run on the UI thread, so handlers can touch controls directly but also block the
    /// window while they run.
    /// </summary>
    public System.Windows.Forms.Timer tmrAudioVolume;
    public System.Windows.Forms.ImageList ilsToolbarEnabled;
    public System.Windows.Forms.ImageList ilsTab16;
    public System.Windows.Forms.ImageList ilsLiveEnabled;
    public Vigil.Gui.Controls.VigilListView lvwCustomData;
    internal System.Windows.Forms.ToolStripButton tbrGroups_Group;
    private System.Windows.Forms.ToolStripButton tbrGroups_Delete;
    private System.Windows.Forms.ToolStripButton tbrGroups_GoLive;
    public Vigil.Gui.Ctrl.VigilToolStrip tbrGroups;
    public Vigil.Gui.Controls.VigilTreeView tvwGroups;
    private System.Windows.Forms.TabPage sstMain_TabPageGroup;
    public System.Windows.Forms.Button cmdAudioStop;
    public Vigil.Gui.Ctrl.VigilTrackBar sldDetection;
    public System.Windows.Forms.Label lblDetect;
    public System.Windows.Forms.Label lblDetectVolume;
    public System.Windows.Forms.Label lblAudioChannel;
    private System.Windows.Forms.GroupBox fraAudio;
    private System.Windows.Forms.TabPage sstMain_TabPageSites;
    /// <summary>
    /// Private here, but handed out by the public TabContainer property, so other classes can still
    /// reach and change it.
    /// </summary>
    private Vigil.Gui.Ctrl.VigilTabControl sstMain;
    private System.Windows.Forms.TabPage sstModular_TabPageLayout;
    private System.Windows.Forms.ToolStripButton Turbo;
    private System.Windows.Forms.ToolStripButton TimestampOSD;
    private System.Windows.Forms.ToolStripButton OSD;
    private System.Windows.Forms.ToolStripButton PTZ;
    private System.Windows.Forms.ToolStripButton SuspendFeed;
    public Vigil.Gui.Ctrl.VigilToolStrip tbrLive;
    private System.Windows.Forms.TabPage sstModular_TabPageLive;
    public System.Windows.Forms.ToolStripMenuItem mnuServerRightClickConnect;
    public System.Windows.Forms.ToolStripMenuItem mnuServerRightClickConnectAs;
    public System.Windows.Forms.ToolStripMenuItem mnuServerRightClickRefreshServer;
    public System.Windows.Forms.ToolStripMenuItem mnuServerRightClickDisconnect;
    public System.Windows.Forms.SplitContainer pnlSiteAndCameraGroups;
    private System.Windows.Forms.TabPage sstMain_TabPageCustomData;
    public Vigil.Gui.Ctrl.VigilToolStrip tbrMain;
    private System.Windows.Forms.ToolStripButton Exit;
    private System.Windows.Forms.ToolStripButton Login;
    private System.Windows.Forms.ToolStripSeparator tbrMain_Sep1;
    private System.Windows.Forms.ToolStripSplitButton Servers;
    private System.Windows.Forms.ToolStripMenuItem ConnectVCM;
    private System.Windows.Forms.ToolStripMenuItem ConnectLocal;
    private System.Windows.Forms.ToolStripButton Sidebar;
    private System.Windows.Forms.ToolStripSeparator tbrMain_Sep2;
    private System.Windows.Forms.ToolStripSplitButton Search;
    private System.Windows.Forms.ToolStripMenuItem SearchScreen;
    private System.Windows.Forms.ToolStripMenuItem SearchMonitor;
    private System.Windows.Forms.ToolStripMenuItem CustomSearch;
    private System.Windows.Forms.ToolStripMenuItem Browse;
    private System.Windows.Forms.ToolStripMenuItem SiteMap;
    private System.Windows.Forms.ToolStripMenuItem Alarms;
    private System.Windows.Forms.ToolStripMenuItem Switch;
    private System.Windows.Forms.ToolStripSeparator tbrMain_Sep3;
    private System.Windows.Forms.ToolStripSplitButton Settings;
    private System.Windows.Forms.ToolStripMenuItem SettingsImport;
    private System.Windows.Forms.ToolStripMenuItem SettingsExport;
    private System.Windows.Forms.ToolStripMenuItem Counterfource;
    private System.Windows.Forms.ToolStripButton About;
    private System.Windows.Forms.ToolStripPanel toolStripPanelRight;
    private System.Windows.Forms.ToolStripPanel toolStripPanelLeft;
    private System.Windows.Forms.Splitter splitterSide;
    private System.Windows.Forms.Timer timerInStatusBar;
    private System.Windows.Forms.Label lblDetectSensitivity;
    private System.Windows.Forms.Label lblDetectDetail;
    private System.Windows.Forms.ToolTip toolTipForsldDetect;
    public System.Windows.Forms.ImageList ils16x16;
    internal System.Windows.Forms.ToolStripPanel toolStripPanelBottom;
    private System.Windows.Forms.ToolStripButton LocalServerLogon;
    private System.Windows.Forms.ToolStripSplitButton Tools;
    private System.Windows.Forms.ToolStripMenuItem Archive;
    private System.Windows.Forms.ToolStripButton tbrMain_FullScreen;
    internal System.Windows.Forms.ToolStripSplitButton StopAllButtons;
    private System.Windows.Forms.ToolStripSplitButton TogglePage;
    private System.Windows.Forms.ToolStripSplitButton SaveGroup;
    private System.Windows.Forms.ToolStripSeparator tbrMain_Sep4;
    private System.Windows.Forms.ToolStripMenuItem LivePage;
    private System.Windows.Forms.ToolStripMenuItem PlaybackPage;
    private System.Windows.Forms.ToolStripMenuItem StopAllPlayback;
    private System.Windows.Forms.ToolStripMenuItem StopAll;
    private System.Windows.Forms.ToolStripMenuItem StopAllLive;
    private System.Windows.Forms.ToolStripMenuItem StopUnsynced;
    private System.Windows.Forms.ToolStripMenuItem mnuFileVigilArchive;
    private System.Windows.Forms.ToolStripSeparator mnuFileVigilArchiveSep;
    private System.Windows.Forms.ToolStripSeparator CustomHelpSep;
    private System.Windows.Forms.ToolStripMenuItem mnuHelpCustom1;
    private System.Windows.Forms.ToolStripStatusLabel sbLogin;
    private System.Windows.Forms.Timer tmrLocalServerAutoLogon;
    private System.Windows.Forms.GroupBox fraUsagePerformance;
    public System.Windows.Forms.ImageList ilsEnabledModular;
    private System.Windows.Forms.ToolTip ToolTipMain;
    public System.Windows.Forms.ToolStripMenuItem mnuPlaybackWindow;
    public System.Windows.Forms.ToolStripMenuItem mnuShowHeader;
    public System.Windows.Forms.ToolStripMenuItem mnuShowSideControls;
    public System.Windows.Forms.ToolStripMenuItem mnuShowFooter;
    private System.Windows.Forms.Timer tmrAutoLogoff;
    private System.Windows.Forms.Timer tmrUserAudit;
    private System.Windows.Forms.Timer tmrMousePosition;
    private System.Windows.Forms.ToolStripMenuItem mnuViewCounterfource;
    public System.Windows.Forms.FlowLayoutPanel pnlTop;
    private System.Windows.Forms.FlowLayoutPanel pnlFullScreen;
    private System.Windows.Forms.Panel pnlUsagePerformance;
    private System.Windows.Forms.Timer tmrSiteSearch;
    private System.Windows.Forms.SplitContainer splitSites;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.ImageList ilsCollapse;
    private System.Windows.Forms.Button btnCollapse;
    private System.Windows.Forms.Label cfSiteSearch;
    internal System.Windows.Forms.ToolStripMenuItem mnuSync;
    internal System.Windows.Forms.ToolStripMenuItem mnuUnsyncPlayback;
    internal System.Windows.Forms.ToolStripMenuItem mnuUnsyncAllPlaybacks;
    internal System.Windows.Forms.ToolStripSeparator mnuSyncSep;
    internal System.Windows.Forms.ToolStripMenuItem mnuSyncPlayback;
    internal System.Windows.Forms.ToolStripMenuItem mnuSyncPlaybackAsMaster;
    internal System.Windows.Forms.ToolStripMenuItem mnuSyncAllPlaybacks;
    internal System.Windows.Forms.ToolStripMenuItem mnuSyncAllPlaybacksAsMaster;
    private System.Windows.Forms.ToolStripMenuItem mnuExport;
    public System.Windows.Forms.ToolStripMenuItem mnuExportStillImage;
    private System.Windows.Forms.ToolStripSeparator sepExport1;
    private System.Windows.Forms.ToolStripMenuItem mnuExportMP4;
    private System.Windows.Forms.ToolStripMenuItem mnuExportMP4Ex;
    private System.Windows.Forms.ToolStripMenuItem mnuExportMJP;
    private System.Windows.Forms.ToolStripMenuItem mnuExportMJPEx;
    private System.Windows.Forms.ToolStripMenuItem mnuExportAudio;
    private System.Windows.Forms.ToolStripSeparator sepExport2;
    private System.Windows.Forms.ToolStripMenuItem mnuExportData;
    private System.Windows.Forms.ToolStripMenuItem mnuExportMJPSingle;
    private System.Windows.Forms.ToolStripMenuItem mnuExportMJPMultiple;
    private System.Windows.Forms.ToolStripMenuItem mnuExportBMP;
    private System.Windows.Forms.ToolStripMenuItem mnuExportJPG;
    private System.Windows.Forms.ToolStripMenuItem mnuExportFullBMP;
    private System.Windows.Forms.ToolStripMenuItem mnuExportFullJPG;
    private System.Windows.Forms.ToolStripMenuItem mnuExportCurrentBMP;
    private System.Windows.Forms.ToolStripMenuItem mnuExportCurrentJPG;
    private System.Windows.Forms.ToolStripMenuItem mnuExportMP4Single;
    private System.Windows.Forms.ToolStripMenuItem mnuExportMP4Multiple;
    private System.Windows.Forms.Panel pnlForClosingAllWindows;
    internal System.Windows.Forms.ToolStripMenuItem mnuExitFullscreenPlayback;
    private System.Windows.Forms.ToolStripMenuItem mnuHelpCustom2;
    private System.Windows.Forms.ToolStripMenuItem mnuHelpCustom3;
    private System.Windows.Forms.ToolStripMenuItem mnuHelpCustom4;
    private System.Windows.Forms.ToolStripMenuItem mnuHelpCustom5;
    private System.Windows.Forms.ToolStripMenuItem mnuExportMP4_R;
    private System.Windows.Forms.ToolStripMenuItem mnuExportMJP_R;
    private System.Windows.Forms.ToolStripMenuItem QuickExport;
    private System.Windows.Forms.ToolStripMenuItem mnuQuickExport;
    private System.Windows.Forms.ToolStripMenuItem mnuExportMP4_REx;
    private System.Windows.Forms.ToolStripMenuItem mnuExportMP4_RSingle;
    private System.Windows.Forms.ToolStripMenuItem mnuExportMP4_RMultiple;
    private System.Windows.Forms.ToolStripMenuItem mnuExportMJP_REx;
    private System.Windows.Forms.ToolStripMenuItem mnuExportMJP_RSingle;
    private System.Windows.Forms.ToolStripMenuItem mnuExportMJP_RMultiple;
    private System.Windows.Forms.ToolStripMenuItem mnuCameraRightClickOnboardAnalytics;
    private System.Windows.Forms.ToolStripMenuItem mnuCameraRightClickWebInterface;
    private System.Windows.Forms.ToolStripSeparator mnuCameraRightClickSep;
    private System.Windows.Forms.ToolStripMenuItem mnuServerRightClickShowDesktop;
    private System.Windows.Forms.ToolStripMenuItem mnuServers;
    private System.Windows.Forms.ToolStripMenuItem mnuServersServers;
    private System.Windows.Forms.ToolStripSeparator mnuServersSep;
    private System.Windows.Forms.ToolStripMenuItem mnuServersConnectVCM;
    private System.Windows.Forms.ToolStripMenuItem mnuServersLocalSettings;
    private System.Windows.Forms.ToolStripMenuItem mnuSettings;
    private System.Windows.Forms.ToolStripMenuItem mnuSettingsSettings;
    private System.Windows.Forms.ToolStripSeparator mnuSettingsSep;
    private System.Windows.Forms.ToolStripMenuItem mnuSettingsImport;
    private System.Windows.Forms.ToolStripMenuItem mnuSettingsExport;
    public System.Windows.Forms.ToolStripMenuItem mnuViewThumbnails;
    /// <summary>
    /// ElementHost is the WinForms host for WPF content; the sites field beside it is the control
    /// that the public Sites property returns.
    /// </summary>
    private System.Windows.Forms.Integration.ElementHost hostForSites;
    private BriraZo.NET.Sites sites;
    private System.Windows.Forms.ToolStripMenuItem mnuServerRightClickServerSettings;
    private System.Windows.Forms.Timer tmrMirrorDriverDetector;
    private System.Windows.Forms.Timer tmrDetectForeWindowChanged;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanelAudio;
    private System.Windows.Forms.Button btnAudioStop;
    private System.Windows.Forms.Label lblAudioChannelDetail;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanelUsagePerformance;
    private UsagePerformanceControl csUsagePerformance;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanelSearch;
    private Vigil.Gui.Ctrl.VigilTextBox txtSiteSearch;
    private System.Windows.Forms.Button cmdClearSiteSearch;
    private Vigil.Gui.Controls.VigilTreeView tvwSearchResults;
    public CPUPercentageToolStripStatusLabel ExportStatusLabel;
    private System.Windows.Forms.ContextMenuStrip mnuGarbeniaZoneRightClick;
    private System.Windows.Forms.ToolStripMenuItem mnuGarbeniaZoneRefreshDoorStatuses;
    private System.Windows.Forms.ContextMenuStrip mnuGarbeniaDoorRightClick;
    private System.Windows.Forms.ToolStripMenuItem mnuGarbeniaDoorRefreshStatus;
    private System.Windows.Forms.ToolStripMenuItem mnuGarbeniaDoorMomentaryUnlock;
    private System.Windows.Forms.RadioButton optSearchServers;
    private System.Windows.Forms.RadioButton optSearchCameras;
    private System.Windows.Forms.RadioButton optSearchAudio;
    private System.Windows.Forms.RadioButton optSearchRelays;
    private System.Windows.Forms.RadioButton optGarbeniaDoors;
    private System.Windows.Forms.ToolStripMenuItem mnuCameraRightClickDoor;
    private System.Windows.Forms.ToolStripMenuItem mnuCameraRightClickDoorUnlock;
    private System.Windows.Forms.ToolStripMenuItem mnuCameraRightClickDoorLiveEvents;
    private System.Windows.Forms.ToolStripMenuItem mnuCameraRightClickDoorRefresh;
    private System.Windows.Forms.ToolStripMenuItem mnuCameraRightClickDoorSearchEvents;
    public System.Windows.Forms.ToolStripMenuItem mnuRestrictVideo;
    public System.Windows.Forms.ToolStripMenuItem mnuRestrictVideoAll;
    public System.Windows.Forms.ToolStripMenuItem mnuRestrictVideoAllSingleCam;
    public System.Windows.Forms.ToolStripMenuItem mnuRestrictVideoAllAllCams;
    public System.Windows.Forms.ToolStripMenuItem mnuRestrictVideoRegion;
    public System.Windows.Forms.ToolStripMenuItem mnuRestrictVideoRegionSingleCam;
    public System.Windows.Forms.ToolStripMenuItem mnuRestrictVideoRegionAllCams;
    public System.Windows.Forms.ToolStripMenuItem mnuLockVideo;
    public System.Windows.Forms.ToolStripMenuItem mnuLockVideoAll;
    public System.Windows.Forms.ToolStripMenuItem mnuLockVideoAllSingleCam;
    public System.Windows.Forms.ToolStripMenuItem mnuLockVideoAllAllCams;
    public System.Windows.Forms.ToolStripMenuItem mnuLockVideoRegion;
    public System.Windows.Forms.ToolStripMenuItem mnuLockVideoRegionSingleCam;
    public System.Windows.Forms.ToolStripMenuItem mnuLockVideoRegionAllCams;
    private System.Windows.Forms.ToolStripMenuItem mnuUserAuditSummary;
    public System.Windows.Forms.ToolStripMenuItem mnuCheckForUpdates;
    private System.Windows.Forms.ToolStripMenuItem mnuServerRootRightClick_Search;
    private System.Windows.Forms.ToolStripMenuItem mnuServerRightClickSearch;
    private System.Windows.Forms.ToolStripMenuItem mnuServerRootRightClick_ExpandAll;
    private Vigil.Gui.Ctrl.VigilToolStrip tsAutoViewMain;
    private System.Windows.Forms.ToolStripLabel lblAutoView;
    private System.Windows.Forms.ToolStripSeparator autoViewServersSep;
    private System.Windows.Forms.ImageList ilsAutoView;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
    private System.Windows.Forms.ToolStripLabel lblAutoViewServer;
    private System.Windows.Forms.TableLayoutPanel tableLayoutAutoView;
    private Vigil.Gui.Ctrl.VigilToolStrip tsAutoViewButtons;
    private System.Windows.Forms.ContextMenuStrip contextMenuAutoView;
    private System.Windows.Forms.ToolStripMenuItem mnuAutoViewAdd;
    private System.Windows.Forms.ToolStripMenuItem mnuAutoViewEdit;
    private System.Windows.Forms.ToolStripMenuItem mnuAutoViewRemove;
    /// <summary>
    /// Internal rather than private, so other classes in the assembly can reach this tab control
    /// directly, whereas sstMain is reached through TabContainer.
    /// </summary>
    internal Vigil.Gui.Ctrl.VigilTabControl sstModular;
    private Vigil.Gui.Ctrl.VigilComboBox cboUsagePerformanceServer;
    private System.Windows.Forms.Panel panelBottomLine;
    private System.Windows.Forms.Panel panelBottomLineIn;
    private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
    private System.Windows.Forms.Label lblCurrentChannel;
    private Vigil.Gui.Ctrl.VigilVolumeBar volLive;
    public Vigil.Gui.Ctrl.VigilTrackBar sldDetect;
    private System.Windows.Forms.ToolStripMenuItem mnuAddCameraToSync;
    private System.Windows.Forms.Panel panelSideLine;
    private System.Windows.Forms.Panel panelSideLineIn;
    /// <summary>
    /// Four edge ToolStripPanels plus a ToolStripContentPanel, in addition to toolStripPanelLeft,
    /// toolStripPanelRight and toolStripPanelBottom declared above.
    /// </summary>
    private System.Windows.Forms.ToolStripPanel BottomToolStripPanel;
    private System.Windows.Forms.ToolStripPanel TopToolStripPanel;
    private System.Windows.Forms.ToolStripPanel RightToolStripPanel;
    private System.Windows.Forms.ToolStripPanel LeftToolStripPanel;
    private System.Windows.Forms.ToolStripContentPanel ContentPanel;
    private System.Windows.Forms.Timer tmrDisplayServerIssues;
    private System.Windows.Forms.ToolStripButton UserManual;
    private System.Windows.Forms.Timer tmrAutologonServers;
    private System.Windows.Forms.Timer tmrCheckLogoffServers;
    private System.Windows.Forms.ContextMenuStrip contextMenuViews;
    private System.Windows.Forms.ToolStripMenuItem contextMenuViewsRename;
    private System.Windows.Forms.ToolStripMenuItem contextMenuViewsViewNotes;
    private System.Windows.Forms.ToolStripMenuItem StopSynced;
    private System.Windows.Forms.ToolStripMenuItem mnuServerRightClickEditServer;
    private System.Windows.Forms.ToolStripMenuItem mnuServerRightClickRemoveServer;
    private System.Windows.Forms.ToolStripMenuItem mnuServerRootRightClickAddServer;
    private System.Windows.Forms.ToolStripSeparator mnuServerRightClickSep;
    private System.Windows.Forms.ToolStripSeparator mnuServerRootRightClickSep;
    private System.Windows.Forms.ContextMenuStrip mnuSitesRightClick;
    private System.Windows.Forms.ToolStripMenuItem mnuSitesRightClickAddServer;
    private System.Windows.Forms.ToolStripMenuItem mnuServerRightClickRecorderStatus;
    private System.Windows.Forms.ToolStripMenuItem mnuOnlineHelp;

    /// <summary>
    /// The fields after the control list hold runtime state: their bool flags start false, the int
    /// fields start at 0, and the form, export and pinger references start null.
    /// </summary>
    private bool inAutoLogoffTimerProc;
    private bool loadingAutoViews;
    private int _lastProgressValue;
    private VIGILClient.Garbenia.UI.frmGarbeniaThumbnails garbeniaThumbnailsForm;
    private VIGILClient.QuickExport.IExportCore _easyExport;
    private VIGILClient.Export.Remote.frmRemoteExportBrowser _frmRemoteExportBrowser;
    private ATLSOCKETLib.IPServerPinger _m_oReviewStationPinger;
    private bool m_inTvwGroupsDoubleClick;
    /// <summary>
    /// These two fields carry the name of the tmrUserAudit timer's Tick handler; as an int and a
    /// bool they start at 0 and false.
    /// </summary>
    private int nCount_tmrUserAudit_Tick;
    private bool inTmrUserAudit_Tick;
}
