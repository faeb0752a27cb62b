/*
 * Sets up the main MDI window: the constructor wires tab controllers, the auto-view server combo,
 * Sites tree events, MDI tiling with resize handling, export menu actions, system event
 * subscriptions and timers, and the Load handler then starts hooks, settings, toolbars and
 * automation support. Errors inside Load's main block are logged and swallowed, and the closing
 * steps still run, so the form always ends up marked as loaded and shows its toolbar. Resizing the
 * MDI client restarts a 500 ms timer whose Elapsed handler refreshes the snap layout, so a burst
 * of resizes leads to one refresh.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Drawing.Design;
using System.Linq;
using System.Threading;
using System.Timers;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using System.Windows.Threading;
using Microsoft.Win32;
using ATLCANNEDFEEDCLIENTLib;
using ATLDIRECTDRAWRENDERERLib;
using ATLLIVEFEEDCLIENTLib;
using BriraZo.NET;
using VIGILClient.ClientSettings;
using VIGILClient.Search;
using VIGILClient.Snaplayout;
using VIGILClient.VIGILCom.VigilCommon;
using VIGILClient.WndStatusSerializer;
using Vigil.Core;
using Vigil.Gui;
using Vigil.Gui.Ctrl;
using Vigil.Gui.Extension;
using Vigil.Gui.Forms;
using Vigil.Log;
using Vigil.Theme;
using Vigil.Utils;
using Vigil.Gui.Controls;
using VIGILClient.Playback;
using static VIGILClient.MainUI.MDIForm1;
using Gui = Vigil.Gui;

namespace VIGILClient.MainUI
{
	internal partial class MDIForm1 : FormVigilBase, Garbenia.UI.IGarbeniaUI
	{
		public string m_sLastLiveAudioKey = string.Empty;

		/// <summary>
		/// System.Timers.Timer raises Elapsed on a thread-pool thread, not the UI thread; it is
		/// restarted on every MDI client resize, so the next Elapsed comes 500 ms after the latest
		/// resize.
		/// </summary>
		private readonly System.Timers.Timer tmrRefreshSnapLayout = new System.Timers.Timer();
		/// <summary>
		/// Added to tsAutoViewMain in the constructor, placed just before that strip's last item.
		/// </summary>
		readonly VigilToolStripComboBox autoViewServers = new VigilToolStripComboBox();

		private DateTime m_lastTbrGroupsButtonClickFinish = DateTime.UtcNow;
		/// <summary>
		/// Keyed by CServer, so each server has at most one LogoffAttributes entry;
		/// logoffServersLock is the lock object declared for it.
		/// </summary>
		private readonly Dictionary<CServer, LogoffAttributes> logoffServers = new Dictionary<CServer, LogoffAttributes>();
		private readonly object logoffServersLock = new object();
		private int _lastProgressIndex = -1;
		private readonly Dictionary<string, List<CameraNode>> doorCameraNodes = new Dictionary<string, List<CameraNode>>();
		private DateTime m_lastTvwGroupsDoubleClickFinish = DateTime.UtcNow;
		private string originalEditingGroupName = "";
		private readonly List<string> m_colUsagePerformanceServerGUIDS = new List<string>();
		private readonly List<string> colIdleServers_tmrUserAudit_Tick = new List<string>();

		internal MDIForm1()
		{
			InitializeComponent();

			// GetMdiClientWindow searches Controls, so this needs the MdiClient created by
			// InitializeComponent; if it were missing, the call would return null and this line
			// would throw.
			GetMdiClientWindow().Name = "MDIClient";
			// The title is the OEM name followed by the version in angle brackets with a leading
			// "v".
			Text = Program.OEMTitleWithCompayName + " <v" + Program.Version.VersionString + ">";

			this.m_alarmsHandler = new MDIForm1_AlarmHandler(this);
			// Custom help is turned off when the client runs as the main interface.
			this.CanAccessCustomHelp = !SettingsManager.GetSettingInstance<StartupSettings>().UseClientAsMainInterface;
			
			// Pages and ids are paired by position, so both arrays must list the same number of
			// entries in the same order.
			TabMain = new TabControlController<TabMainPageId>(
				sstMain,
				new[] {sstMain_TabPageGroup, sstMain_TabPageSites, sstMain_TabPageCustomData},
				new[] {TabMainPageId.TabPageGroup, TabMainPageId.TabPageSites, TabMainPageId.TabPageCustomData }
			);

			TabModular = new TabControlController<TabModularId>(
				sstModular,
				new[] { sstModular_TabPageLayout, sstModular_TabPageLive },
				new[] { TabModularId.TabLayout, TabModularId.TabLive }
			);

			_wndStatusPersistence = new WindowsStatusSerializerHelper(WindowStatusPersistenceId.MDIForm1, this);
			_diagnoseView = new DiagnoseViewSingleton();
			autoViewServers.DropDownStyle = ComboBoxStyle.DropDownList;
			
			autoViewServers.AutoSize = false;
			autoViewServers.Width = 150;
			// Count - 1 puts the combo before the strip's last item; an empty strip would give
			// index -1 and Insert would throw.
			tsAutoViewMain.Items.Insert(tsAutoViewMain.Items.Count - 1, autoViewServers);

			InitializeSites();

			tvwSearchResults.TreeViewNodeSorter = new MDIForm1_TreeViewSearchResultSorter();

			InitializeMdi();

			InitializeVigilForm(true, 120);

			// In right-to-left layouts the Live tab uses a mirrored image key and the copy menu
			// follows the same direction.
			if (RightToLeftProvider.IsRightToLeft)
			{
				sstModular_TabPageLive.ImageKey = "Live_rtl";
				mnuCopy.RightToLeft = RightToLeft.Yes;
			}

			ServerInfoCache = new CServerInfoCache();
			ServerInfoCache.LoadCache();

			SystemEvents.UserPreferenceChanged += SystemEvents_UserPreferenceChanged;
			RegisterExportEventsHandlers();

			SystemEvents.DisplaySettingsChanged += SystemEvents_DisplaySettingsChanged;

			// A negative registry value leaves both detector timers off; otherwise the mirror
			// driver is polled every 3 s and the foreground window every 5 s, starting from the
			// window that is in front now.
			m_nLastMirrorDriverRegKeyValue = MirrorDriverRegistryValue;

			if (m_nLastMirrorDriverRegKeyValue >= 0)
			{
				this.tmrMirrorDriverDetector.Interval = 3000;
				this.tmrMirrorDriverDetector.Enabled = true;

				this.m_hWndForeground = Vigil.PInvoke.Win32.GetForegroundWindow();
				this.tmrDetectForeWindowChanged.Interval = 5000;
				this.tmrDetectForeWindowChanged.Enabled = true;
			}

			tbrGroups.AdjustToolStripItemToSameWidth();

			// Event handler
			CUserAudit.GetUserPerformanceResponseEvent += CUserAudit_GetUserPerformanceResponseEvent;

			// The Elapsed handler is attached only once, here; the resize handler in InitializeMdi
			// just restarts the timer.
			this.tmrRefreshSnapLayout.Interval = 500;
			this.tmrRefreshSnapLayout.Elapsed += this.TmrRefreshSnapLayout_Elapsed;
		}

		/// <summary>
		/// Initialize BriraZo.NET's Sites object in the Site tab in GUI.
		/// </summary>
		private void InitializeSites()
		{
			// Default hide for camera filtering purpose.
			Sites.Visibility = Visibility.Hidden;

			// The Sites control starts hidden; these handlers send its node and mouse events to
			// this form.
			Sites.NodeExpanded += Sites_NodeExpanded;
			Sites.NodeSelected += Sites_NodeSelected;
			Sites.NodeMouseRightButtonDown += this.Sites_NodeMouseRightButtonDown;
			Sites.NodeMouseLeftButtonDoubleClick += this.Sites_NodeDoubleClick;
			Sites.NodeDragged += this.Sites_NodeDragged;
			Sites.MouseLeftButtonDown += this.Sites_MouseLeftButtonDown;
			Sites.MouseRightButtonDown += this.Sites_MouseRightButtonDown;
		}

		private void InitializeMdi()
		{
			// AutoScroll is off because child windows are tiled to fit the client area instead of
			// scrolling.
			mdiClientController = new MdiClientController { ParentForm = this, AutoScroll = false };
			this.LayoutMdi(MdiLayout.TileHorizontal);

			// ClientSizeChanged event handler
			this.GetMdiClientWindow().ClientSizeChanged += (_, _) =>
			{
				this.tmrRefreshSnapLayout.Enabled = false;
				this.tmrRefreshSnapLayout.Enabled = true;

				this.LayoutMdi(MdiLayout.TileHorizontal);
				var mdiClient = this.GetMdiClientWindow();
				// The closing panel sits 1 px inside the client on every side, e.g. a client at
				// (0,0) sized 800x600 gives a panel at (1,1) sized 798x598.
				this.pnlForClosingAllWindows
					.SetBounds
					(
						mdiClient.Left + 1,
						mdiClient.Top + 1,
						mdiClient.Width - 2,
						mdiClient.Height - 2
					);

				// Border colours are set again on each resize so they follow the current theme.
				if (VigilThemeManager.CurrentTheme == VigilTheme.Dark)
				{
					panelBottomLine.BackColor = Color.FromArgb(160, 160, 160);
					panelBottomLineIn.BackColor = Color.FromArgb(20, 21, 27);
					panelSideLine.BackColor = Color.FromArgb(160, 160, 160);
					panelSideLineIn.BackColor = Color.FromArgb(105, 105, 105);
				}
				else
				{
					panelBottomLine.BackColor = Color.DarkGray;
					panelBottomLineIn.BackColor = Color.DimGray;
					panelSideLine.BackColor = Color.DarkGray;
					panelSideLineIn.BackColor = Color.DimGray;
				}

				this.panelBottomLine.Padding = new Padding(1, 0, 0, 1);
				// The bottom line is 3 px tall and starts 2 px above the client's bottom edge,
				// e.g. Bottom 600 puts it at Top 598.
				this.panelBottomLine
					.SetBounds
					(
						mdiClient.Left,
						mdiClient.Bottom - 2,
						mdiClient.Width,
						3
					);
				this.panelSideLine.Padding = new Padding(0, 1, 1, 0);
				// The side line is 2 px wide, with its left edge 2 px inside the client's right
				// edge, and spans the client's full height.
				this.panelSideLine
					.SetBounds
					(
						mdiClient.Right - 2,
						mdiClient.Top,
						2,
						mdiClient.Height
					);

				// In the dark theme the main tab images are removed.
				if (VigilThemeManager.CurrentTheme == VigilTheme.Dark)
				{
					sstMain.ImageList = null;
				}
			};
		}

		/// <summary>
		/// Every menu item calls ExportHelper.Export with a fixed format and flags: the second
		/// argument is true only for the Multiple items, the third only for the _R items, and the
		/// fourth only for the Current items. The plain and Full items pass the same arguments.
		/// </summary>
		private void RegisterExportEventsHandlers()
		{
			mnuExportBMP.Click += (s, a) =>
			{
				ExportHelper.Export(eExportType.eEXPORT_BMP, false, false, false, null, "");
			};

			mnuExportJPG.Click += (s, a) =>
			{
				ExportHelper.Export(eExportType.eEXPORT_JPEG, false, false, false, null, "");
			};

			mnuExportFullBMP.Click += (s, a) =>
			{
				ExportHelper.Export(eExportType.eEXPORT_BMP, false, false, false, null, "");
			};

			mnuExportFullJPG.Click += (s, a) =>
			{
				ExportHelper.Export(eExportType.eEXPORT_JPEG, false, false, false, null, "");
			};

			mnuExportCurrentBMP.Click += (s, a) =>
			{
				ExportHelper.Export(eExportType.eEXPORT_BMP, false, false, true, null, "");
			};

			mnuExportCurrentJPG.Click += (s, a) =>
			{
				ExportHelper.Export(eExportType.eEXPORT_JPEG, false, false, true, null, "");
			};

			mnuExportMP4.Click += (s, a) =>
			{
				// The parent MP4 item exports directly only when neither sub-item is visible;
				// otherwise its click does nothing here and the Single or Multiple item makes the
				// choice.
				if (!mnuExportMP4Single.Visible &&
				    !mnuExportMP4Multiple.Visible)
				{
					ExportHelper.Export(eExportType.eEXPORT_MP4, false, false, false, null, "");
				}
			};

			mnuExportMP4Single.Click += (s, a) =>
			{
				ExportHelper.Export(eExportType.eEXPORT_MP4, false, false, false, null, "");
			};

			mnuExportMP4Multiple.Click += (s, a) =>
			{
				ExportHelper.Export(eExportType.eEXPORT_MP4, true, false, false, null, "");
			};

			mnuExportMJP.Click += (s, a) =>
			{
				// The same parent and sub-item rule as for MP4 applies to MJP.
				if (!mnuExportMJPSingle.Visible &&
				    !mnuExportMJPMultiple.Visible)
				{
					ExportHelper.Export(eExportType.eEXPORT_MJP, false, false, false, null, "");
				}
			};

			mnuExportMJPSingle.Click += (s, a) =>
			{
				ExportHelper.Export(eExportType.eEXPORT_MJP, false, false, false, null, "");
			};
			mnuExportMJPMultiple.Click += (s, a) =>
			{
				ExportHelper.Export(eExportType.eEXPORT_MJP, true, false, false, null, "");
			};

			mnuExportAudio.Click += (s, a) =>
			{
				ExportHelper.Export(eExportType.eEXPORT_AUDIO, false, false, false, null, "");
			};

			mnuExportData.Click += (s, a) =>
			{
				ExportHelper.Export(eExportType.eEXPORT_TXT, false, false, false, null, "");
			};

			this.mnuExportMP4_R.Click += (sender, e) =>
			{
				ExportHelper.Export(
					eExportType.eEXPORT_MP4, false, true, false, null, "");
			};

			this.mnuExportMJP_R.Click += (sender, e) =>
			{
				ExportHelper.Export(
					eExportType.eEXPORT_MJP, false, true, false, null, "");
			};

			this.mnuExportMP4_RSingle.Click += (sender, e) =>
			{
				ExportHelper.Export(
					eExportType.eEXPORT_MP4, false, true, false, null, "");
			};

			this.mnuExportMP4_RMultiple.Click += (sender, e) =>
			{
				ExportHelper.Export(
					eExportType.eEXPORT_MP4, true, true, false, null, "");
			};

			this.mnuExportMJP_RSingle.Click += (sender, e) =>
			{
				ExportHelper.Export(
					eExportType.eEXPORT_MJP, false, true, false, null, "");
			};

			this.mnuExportMJP_RMultiple.Click += (sender, e) =>
			{
				ExportHelper.Export(
					eExportType.eEXPORT_MJP, true, true, false, null, "");
			};
		}

		/// <summary>
		/// Ignored during shutdown; DoEvents lets pending messages be handled before the snap
		/// layout boxes are arranged again.
		/// </summary>
		private void SystemEvents_UserPreferenceChanged(object sender, UserPreferenceChangedEventArgs e)
		{
			if (Program.IsAppShuttingDown) return;

			System.Windows.Forms.Application.DoEvents();
			CSnapLayout.ArrangeSnapLayoutBoxes(true);
		}

		/// <summary>
		/// Returns null if the form has no MdiClient among its direct controls.
		/// </summary>
		public MdiClient GetMdiClientWindow()
		{
			return this.Controls.OfType<MdiClient>().FirstOrDefault();
		}

		// This is required only for MDI non-child window that is shown in the QuadView or FullScreen mode.
		public void LoadPreviousWindowState()
		{
			this._wndStatusPersistence.LoadWndStateAndDesktopBounds();
		}

		/// <summary>
		/// Widths and heights scale by the font factor, e.g. a minimum width of 200 at a factor of
		/// 1.25 becomes 250. Tree image lists scale by the DPI factor, e.g. 16x16 at 1.5 becomes
		/// 24x24.
		/// </summary>
		protected override void PerformCustomScaling(SizeF fontFactor, SizeF dpiFactor)
		{
			base.PerformCustomScaling(fontFactor, dpiFactor);

			var pnlSiteAndCameraGroupsSize = this.pnlSiteAndCameraGroups.MinimumSize;
			pnlSiteAndCameraGroupsSize.Width = (int)(pnlSiteAndCameraGroupsSize.Width * fontFactor.Width);
			this.pnlSiteAndCameraGroups.MinimumSize = pnlSiteAndCameraGroupsSize;

			var sstMainSize = this.sstMain.ItemSize;
			sstMainSize.Height = (int)(sstMainSize.Height * fontFactor.Height);
			this.sstMain.ItemSize = sstMainSize;

			// The strip is as tall as the server combo, plus 1 px in the dark theme.
			this.csUsagePerformance.Height = this.cboUsagePerformanceServer.Height + (VigilThemeManager.CurrentTheme == VigilTheme.Dark ? 1 : 0);

			// Each tree gets a new list at the scaled size, with images copied under their keys so
			// node image keys still resolve; both trees must already have an ImageList.
			foreach (var veries in new[] { this.tvwGroups, this.tvwSearchResults })
			{
				var iml = new ImageList();
				iml.ColorDepth = ColorDepth.Depth32Bit;
				iml.ImageSize = new SizeF(
					veries.ImageList.ImageSize.Width * dpiFactor.Width,
					veries.ImageList.ImageSize.Height * dpiFactor.Height).ToSize();

				var oldIml = veries.ImageList;
				var newIml = iml;

				foreach (var key in oldIml.Images.Keys)
				{
					newIml.Images.Add(key, oldIml.Images[key]);
				}

				veries.ImageList = newIml;
			}
		}

		private void MDIForm1_Load(object? eventSender, EventArgs eventArgs)
		{
			// Both state flags are cleared first, so other code can tell the form is still
			// loading.
			this._isMainFormLoaded = false;
			this.tbrMain.Visible = false;
			this._isMainFormLoading = true;

			_myLogger.InfoFormat("MainForm is loading, App is to close: {0}", Program.IsAppShuttingDown);
			try
			{
				this.UpdateKioskModeTitleBar();

                ClientInterop.InteropPipeServer.StatServer();

				MainMenu.SendToBack();

				// The mouse hook covers only the current UI thread; its handle is kept in
				// CGlobals.
				CGlobals.g_mdiFormMouseHook =
					Vigil.PInvoke.Win32.SetWindowsHookEx(Vigil.PInvoke.Win32.HookType.WH_MOUSE, CGlobals.delegateMDIFormMouseProc, IntPtr.Zero, 
						Vigil.PInvoke.Win32.GetCurrentThreadId());

				// The detector exists only when the setting is on; the seconds limit is cast to
				// int before Start.
				if (SettingsManager.GetSettingInstance<StartupSettings>().KeyboardAbuseDetectionEnabled)
				{
					this.keyboardAbuseDetector = new UserUsage.KeyboardAbuseDetector();
					this.keyboardAbuseDetector.AbuseDetected += this.KeyboardAbuseDetector_AbuseDetected;
					this.keyboardAbuseDetector.Start((int)SettingsManager.GetSettingInstance<StartupSettings>().KeyboardAbuseMaxSameKeyDownSeconds);
				}

				InitializeReviewStationPinger();

				CGlobals.PlaybackPOSReceiptManager = new CPlaybackPOSReceiptManager();

				this.LoadSettings();

				this.UpdateToolbarsAndMenus();
			
				this.LayoutUserAuditUI();

                this.UpdateModularToolbar();

                // The settings synchronizer takes the running event from m_clientRunningEvent, so
                // that object must be created first.
                this.m_clientRunningEvent = new MDIForm1_ClientRunningEvent();
				this.m_dvrSettingsSynchronizer = new MDIForm1_LocalDVRServerSettingsSynchronizer(this, this.m_clientRunningEvent.ClientRunningEvent);

                this.GetMdiClientWindow().BackColor = this.BackColor;

                this.InitializeExportEvent();

				// On the first-logon path the site split is fixed at 200, the old splitter
				// distance is kept in Tag, the split collapses to the search box height, and
				// automation requests are enabled and any delayed ones run. MainUiInitialized is
				// set in either case, but CanHandleAutomationRequest only here.
				if (FirstLogonClient())
				{
					this.tbrMain.Visible = true;
					this.splitSites.Height = 200;
					this.splitSites.IsSplitterFixed = true;
					this.splitSites.FixedPanel = FixedPanel.Panel1; // Camera Server Tree was overlapping when toggling
					this.splitSites.Tag = this.splitSites.SplitterDistance;
					this.splitSites.SplitterDistance = this.cfSiteSearch.Height;
					this.btnCollapse.ImageIndex = 1;

					ClientInterop.AutomationProcessManager.MainUiInitialized = true;
					ClientInterop.AutomationProcessManager.CanHandleAutomationRequest = true;
					ClientInterop.AutomationProcessManager.ExecuteDelayedRequest();
				}

				ClientInterop.AutomationProcessManager.MainUiInitialized = true;

				this.tmrUserAudit.Enabled = true;
				// The summary menu is shown only when the registry value converts to true; a
				// missing value reads as "0".
				this.mnuUserAuditSummary.Visible = ((string)CRegistry.ReadRegKey(Registry.LocalMachine, "Software\\ZENLELIX Tech\\Vigil Client", "UserAuditSummary", "0")).ToBooleanVerboseWithDefault(false);
			}
			catch (System.Exception e)
			{
				// The exception is logged but not rethrown, so the steps below still run after a
				// failed load.
				_myLogger.FatalFormat("Exception when loading: {0}", e);
			}

            // The busy animation stays up while the camera panel settings load, which happens
            // after _isMainFormLoading is cleared.
            LocalServices.BusyAnimation.Show(this, false);
			this._isMainFormLoading = false;
			this.LoadCamerasPanelSettings();
			this.tbrMain.Visible = true;
			this._isMainFormLoaded = true;
			LocalServices.BusyAnimation.Hide();
        }

		private void UpdateKioskModeTitleBar()
		{
			// Kiosk mode maximizes the window. When the control box is disabled the method returns
			// early, so the min/max setting is not checked.
			if (SettingsManager.GetSettingInstance<StartupSettings>().KioskModeEnabled)
			{
				this.WindowState = FormWindowState.Maximized;

				if (SettingsManager.GetSettingInstance<StartupSettings>().DisableControlBoxInKioskMode)
				{
					this.ControlBox = false;
					return;
				}

				if (SettingsManager.GetSettingInstance<StartupSettings>().DisableMinMaxButtonInKioskMode)
				{
					this.WindowState = FormWindowState.Maximized;
					this.MinimizeBox = false;
					this.MaximizeBox = false;
				}
			}
		}
	}
}
