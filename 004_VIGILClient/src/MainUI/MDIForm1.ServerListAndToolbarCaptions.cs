/*
 * Builds the client's server side tree and sets the main window's toolbar and menu state, partly
 * from startup settings. When the client is managed by VCM, it prompts for a VCM server and logs
 * on, repeating until logon succeeds or no server is chosen; otherwise it may load servers from
 * local settings. It then rebuilds the tree (groups first, then sorted DVR nodes), keeps a
 * per-user client GUID in the registry, and in main-interface mode selects the local DVR. Last it
 * sets up timers, menus and captions from the same settings. Toolbar captions and tooltips are
 * refreshed from language strings separately.
 */
using BriraZo.NET;
using Microsoft.Win32;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using VIGILClient;
using VIGILClient.ClientSettings;
using VIGILClient.Garbenia.UI;
using VIGILClient.QuickExport;
using VIGILClient.Snaplayout;
using VIGILClient.VIGILCom.VigilCommon;
using Vigil.Core;
using Vigil.General;
using Vigil.Gui.Controls;
using Vigil.Gui.Ctrl;
using Vigil.Gui.Forms;
using Vigil.Localization;
using Vigil.Log;

namespace VIGILClient.MainUI;

internal partial class MDIForm1 : FormVigilBase, IGarbeniaUI
{
	/// <summary>
	/// Loads the server list and brings the main window to its post-logon state; passing
	/// forceLocalMode skips the VCM logon even when the settings say the client is managed by VCM.
	/// </summary>
	public void LoadServerListSettings(bool forceLocalMode = false)
	{
		ClientSettings.StartupSettings settingInstance = VIGILClient.ClientSettings.SettingsManager.GetSettingInstance<ClientSettings.StartupSettings>();
		// Cleared first, so the local load, the local-server add and the Counterfource visibility
		// below treat the list as local unless the VCM logon path sets this again.
		LocalServices.VCM.UsingVCMSettings = false;
		if ((bool)settingInstance.ManagedByVCM && !forceLocalMode)
		{
			ClearSites();
			// The loop repeats only when a server was selected but logon returned false. For
			// example, select true and logon false gives retryLogon true, so the user is prompted
			// again. A false from SelectVCMServer ends the loop with no logon.
			bool retryLogon = true;
			while (retryLogon)
			{
				retryLogon = false;
				if (SelectVCMServer())
				{
					// Multi-site VCM uses its own logon call; either result is inverted so that a
					// failed logon means retry.
					retryLogon = ((bool)settingInstance.VCMMultiSite) ? (!LocalServices.VCM.LogonVCMMultisite()) : (!LocalServices.VCM.LogonVCM());
				}
			}
		}
		LocalServices.BusyAnimation.Show(this);
		// Local server settings are read only outside main-interface mode, when VCM settings are
		// not in use and the list is still empty, so a repeated call with servers already present
		// does not reload them.
		if (!(bool)settingInstance.UseClientAsMainInterface && !LocalServices.VCM.UsingVCMSettings && LocalServices.DvrServers.Count < 1)
		{
			LocalServices.DvrServers.LoadSettings(out var _);
		}
		// Cleared again so the tree is rebuilt from whatever DvrServers now holds, whether VCM or
		// local settings filled it.
		ClearSites();
		// Groups are added before DVR nodes so each node can be placed under its group; nodes are
		// sorted by Path, then Description.
		InitializeServerGroups();
		LoadGroups();
		sites.AddDvrNodes(CTreeViewClient.GenerateSitesDvrNodes(from s in LocalServices.DvrServers
			orderby s.Path, s.Description
			select s, true));
		string clientGuid = CRegistry.ReadRegKey(Registry.CurrentUser, "Software\\ZENLELIX Tech\\Vigil Client", "ClientGUID", string.Empty);
		// An empty read means no GUID was stored yet, so one is generated and written back; later
		// runs for the same Windows user reuse it.
		if (clientGuid == string.Empty)
		{
			clientGuid = Guid.NewGuid().ToString();
			CRegistry.WriteRegKey(RegistryValueKind.String, Registry.CurrentUser, "Software\\ZENLELIX Tech\\Vigil Client", "ClientGUID", clientGuid);
		}
		CGlobals.ClientGUID = clientGuid;
		// Runs after CGlobals.ClientGUID is set.
		LoadInitialForms();
		if ((bool)settingInstance.UseClientAsMainInterface)
		{
			// The local DVR's GUID comes from the machine-wide hive; an empty value skips the
			// whole local-server selection.
			string dvrGuid = CRegistry.ReadRegKey(RegistryHive.LocalMachine, "Software\\ZENLELIX Tech\\Vigil DVR", "DVRGUID", string.Empty);
			if (dvrGuid.Length > 0)
			{
				CServer cServer = LocalServices.DvrServers.GetServerByRemoteGUID(dvrGuid);
				// The local server is added to the list only when it is not already there and the
				// list is not VCM-driven, so under VCM cServer can remain null here.
				if (cServer == null && !LocalServices.VCM.UsingVCMSettings)
				{
					cServer = AddLocalServerToList(dvrGuid);
				}
				ServersSection serversSection = Sites.GetNodes<ServersSection>().FirstOrDefault();
				if (serversSection != null)
				{
					serversSection.Header = Languages.GetLanString("IDS_LOCAL_SERVER");
				}
				// The steps below run only when a server was found or added.
				if (CGlobals.NotNull(cServer, "cSvr"))
				{
					((Node)GetDvrFromSideTree(cServer)).IsSelected = true;
					Sites.BringSelectedItemToView();
					if (!cServer.AlarmPullMode)
					{
						// Alarm pull mode is forced on with a 10000 ms (10 s) interval only if it
						// was off; a server that already pulls keeps its own interval.
						cServer.AlarmPullMode = true;
						cServer.AlarmPullIntervalMillSec = 10000;
					}
					if (!cServer.POSCheckMode)
					{
						// POS check mode, likewise, is changed only when it is off.
						cServer.POSCheckMode = true;
						cServer.POSCheckIntervalSec = 10000;
					}
				}
				UpdateClientAsMainInterfacePermissions();
				LocalServices.ServerHealth.AddServer(cServer);
			}
		}
		LocalServices.BusyAnimation.Hide();
		// Forces a window handle to exist, so the steps that follow run on a form that has one
		// even before it is shown.
		if (!IsHandleCreated)
		{
			CreateHandle();
		}
		// Garbenia is initialized only outside main-interface mode.
		if (!(bool)settingInstance.UseClientAsMainInterface)
		{
			LocalServices.Garbenia.Initialize(this);
		}
		LoadAutoViews();
		UpdateAutoViewServers();
		// Auto-logon takes priority; the default view is opened only if it is off, the app-first
		// login is on, a user with a default view is logged on, no live feeds are open, and that
		// view's group key exists under the servers root.
		if ((bool)settingInstance.AutoLogonServers)
		{
			tmrAutologonServers.Enabled = true;
		}
		else if ((bool)settingInstance.LoginAppFirst && CGlobals.NotNull(Program.LoggedOnUser, "Program.LoggedOnUser") && !string.IsNullOrEmpty(Program.LoggedOnUser.DefaultView) && LocalServices.LiveProvider.LiveFeedCount() == 0 && ((TreeView)(object)tvwGroups).Nodes.Find(CTreeViewClient.TVCKey(CTreeViewClient.EnumTVCType.eTVCServersRoot, null), searchAllChildren: true)[0].Nodes.ContainsKey(CTreeViewClient.GetTVCGroupKey(Program.LoggedOnUser.DefaultView)))
		{
			LoadSavedViewNode(((TreeView)(object)tvwGroups).Nodes.Find(CTreeViewClient.TVCKey(CTreeViewClient.EnumTVCType.eTVCServersRoot, null), searchAllChildren: true)[0].Nodes[CTreeViewClient.GetTVCGroupKey(Program.LoggedOnUser.DefaultView)]);
		}
		((ToolStripDropDownItem)(object)((ToolStrip)tbrMain).Items["Servers"]).DropDownItems["ConnectVCM"].Enabled = (bool)settingInstance.ManagedByVCM;
		((ToolStripDropDownItem)(object)((ToolStrip)tbrMain).Items["Servers"]).DropDownItems["ConnectLocal"].Enabled = (bool)settingInstance.ManagedByVCM;
		// These connect menu items are enabled only for clients managed by VCM.
		mnuServersConnectVCM.Enabled = (bool)settingInstance.ManagedByVCM;
		mnuServersLocalSettings.Enabled = (bool)settingInstance.ManagedByVCM;
		// The switch entries are enabled only when the multiplexer type is Digital.
		mnuViewSwitch.Enabled = VIGILClient.ClientSettings.SettingsManager.GetSettingInstance<VirtualSwitchSettings>().MultiplexerType == (int)VirtualSwitchSettings.MultiplexerOptions.Digital;
		Switch.Enabled = mnuViewSwitch.Enabled;
		// Counterfource is shown only for single-site VCM with VCM settings in use; the toolbar
		// entry below uses the same condition.
		mnuViewCounterfource.Visible = (bool)settingInstance.ManagedByVCM && !(bool)settingInstance.VCMMultiSite && LocalServices.VCM.UsingVCMSettings;
		((ToolStripDropDownItem)(object)((ToolStrip)tbrMain).Items["Tools"]).DropDownItems["Counterfource"].Visible = (bool)settingInstance.ManagedByVCM && !(bool)settingInstance.VCMMultiSite && LocalServices.VCM.UsingVCMSettings;
		UpdateToolsButtonMenu();
		LoadModularLiveSettings();
		VIGILClient.ClientSettings.SettingsManager.GetSettingInstance<HardwareSettings>().Load();
		StartInputDeviceHandler();
		// The comparison ignores case because of ToLower; a start from Client Link turns the
		// local-server auto-logon timer off.
		if (!string.IsNullOrEmpty(Program.ProcessStartParam) && Program.ProcessStartParam.ToLower() == "clientlink")
		{
			_myLogger.Info("Start from Client Link.");
			tmrLocalServerAutoLogon.Enabled = false;
		}
		else
		{
			// An interval of 1 ms makes the timer fire almost at once, and it is enabled only in
			// main-interface mode.
			tmrLocalServerAutoLogon.Interval = 1;
			tmrLocalServerAutoLogon.Enabled = (bool)settingInstance.UseClientAsMainInterface;
		}
		UpdateToolbarsAndMenus();
	}

	/// <summary>
	/// Adds one tree group per server group in DvrServers, then a Default group with an empty key,
	/// and makes the Sites tree visible.
	/// </summary>
	private void InitializeServerGroups()
	{
		foreach (VIGILClient.VIGILCom.VigilCommon.ServerGroup serverGroup in LocalServices.DvrServers.ServerGroups)
		{
			sites.AddServerGroup(new BriraZo.NET.ServerGroup(serverGroup.Name, serverGroup.Key, true, true));
		}
		sites.AddServerGroup(new BriraZo.NET.ServerGroup(NodeHeaders.Default, "", true, true));
		((UIElement)Sites).Visibility = Visibility.Visible;
	}

	/// <summary>
	/// Sets every main toolbar caption, tooltip and dropdown text from language strings. Logon
	/// captions follow the current state: Logoff while a user (or, for LocalServerLogon, the local
	/// server) is logged on, Logon otherwise.
	/// </summary>
	private void UpdateMainToolbarCaptions()
	{
		((ToolStrip)tbrMain).Items["Exit"].Text = Languages.GetLanString("IDS_MDIEXIT");
		((ToolStrip)tbrMain).Items["Login"].Text = ((Program.LoggedOnUser != null) ? Languages.GetLanString("IDS_LOGOFF") : Languages.GetLanString("IDS_LOGON"));
		((ToolStrip)tbrMain).Items["LocalServerLogon"].Text = modLocalServer.GetLocalServer().LoggedOn ? Languages.GetLanString("IDS_LOGOFF") : Languages.GetLanString("IDS_LOGON");
		((ToolStrip)tbrMain).Items["Servers"].Text = Languages.GetLanString("IDS_SERVERS");
		((ToolStrip)tbrMain).Items["Sidebar"].Text = Languages.GetLanString("IDS_SIDEBAR");
		((ToolStrip)tbrMain).Items["Settings"].Text = Languages.GetLanString("IDS_MDISETTINGS");
		((ToolStrip)tbrMain).Items["UserManual"].Text = Languages.GetLanString("IDS_USERGUIDE").Replace("&", "");
		// The About button shows the selected custom help item only when custom help, About
		// replacement and CanAccessCustomHelp all hold. Its Text doubles each ampersand so it
		// appears literally instead of as a mnemonic, while the tooltip keeps the raw text.
		if ((bool)VIGILClient.ClientSettings.SettingsManager.GetSettingInstance<HelpMenuSettings>().EnableCustomHelp && (bool)VIGILClient.ClientSettings.SettingsManager.GetSettingInstance<HelpMenuSettings>().EnableReplaceAboutButton && CanAccessCustomHelp)
		{
			((ToolStrip)tbrMain).Items["About"].Text = VIGILClient.ClientSettings.SettingsManager.GetSettingInstance<HelpMenuSettings>().GetSeletedItemMenuText().Replace("&", "&&");
			((ToolStrip)tbrMain).Items["About"].ToolTipText = VIGILClient.ClientSettings.SettingsManager.GetSettingInstance<HelpMenuSettings>().GetSeletedItemMenuText();
		}
		else
		{
			((ToolStrip)tbrMain).Items["About"].Text = Languages.GetLanString("IDS_ABOUT");
			((ToolStrip)tbrMain).Items["About"].ToolTipText = Languages.GetLanString("IDS_ABOUT");
		}
		((ToolStrip)tbrMain).Items["Search"].Text = Languages.GetLanString("IDS_MDIMNUSEARCH");
		((ToolStrip)tbrMain).Items["tbrMain_FullScreen"].Text = Languages.GetLanString("IDS_FULLSCREEN");
		// The stop-all button's current Tag is passed back, so its caption is rebuilt for the mode
		// it is already in.
		ChangeStopAllButtons(((ToolStrip)tbrMain).Items["StopAllButtons"].Tag.ToString());
		((ToolStrip)tbrMain).Items["TogglePage"].Text = ((CSnapLayout.GetDisplayedSnapLayoutPage() == "playback") ? Languages.GetLanString("IDS_PLAYBACK") : Languages.GetLanString("IDS_LIVE"));
		((ToolStrip)tbrMain).Items["SaveGroup"].Text = Languages.GetLanString("IDS_CLIENT_SAVE_VIEW");
		((ToolStrip)tbrMain).Items["Exit"].ToolTipText = Languages.GetLanString("IDS_MDIEXITTIP");
		((ToolStrip)tbrMain).Items["Servers"].ToolTipText = Languages.GetLanString("IDS_CONFIGURECONNECTSEVERS");
		((ToolStripDropDownItem)(object)((ToolStrip)tbrMain).Items["Servers"]).DropDownItems["ConnectVCM"].Text = Languages.GetLanString("IDS_CONNECT_VCM");
		((ToolStripDropDownItem)(object)((ToolStrip)tbrMain).Items["Servers"]).DropDownItems["ConnectLocal"].Text = Languages.GetLanString("IDS_LOCAL_SETTINGS");
		((ToolStrip)tbrMain).Items["Sidebar"].ToolTipText = Languages.GetLanString("IDS_SIDEBAR");
		((ToolStrip)tbrMain).Items["Settings"].ToolTipText = Languages.GetLanString("IDS_MDISETTINGS");
		((ToolStripDropDownItem)(object)((ToolStrip)tbrMain).Items["Settings"]).DropDownItems["SettingsImport"].Text = LanguagesHelper.AppendEllipses(Languages.GetLanString("IDS_IMPORT"));
		((ToolStripDropDownItem)(object)((ToolStrip)tbrMain).Items["Settings"]).DropDownItems["SettingsExport"].Text = LanguagesHelper.AppendEllipses(Languages.GetLanString("IDS_EXPORT"));
		((ToolStrip)tbrMain).Items["About"].ToolTipText = (((bool)VIGILClient.ClientSettings.SettingsManager.GetSettingInstance<HelpMenuSettings>().EnableCustomHelp && (bool)VIGILClient.ClientSettings.SettingsManager.GetSettingInstance<HelpMenuSettings>().EnableReplaceAboutButton && CanAccessCustomHelp) ? VIGILClient.ClientSettings.SettingsManager.GetSettingInstance<HelpMenuSettings>().GetSeletedItemMenuText() : Languages.GetLanString("IDS_ABOUT"));
		((ToolStrip)tbrMain).Items["Search"].ToolTipText = Languages.GetLanString("IDS_MDISEARCHTIP");
		((ToolStripDropDownItem)(object)((ToolStrip)tbrMain).Items["Search"]).DropDownItems["SearchScreen"].Text = Languages.GetLanString("IDS_MDISEARCHTIP");
		((ToolStripDropDownItem)(object)((ToolStrip)tbrMain).Items["Search"]).DropDownItems["SearchMonitor"].Text = Languages.GetLanString("IDS_SEARCH_MONITOR_OUTPUT");
		((ToolStripDropDownItem)(object)((ToolStrip)tbrMain).Items["Search"]).DropDownItems["CustomSearch"].Text = Languages.GetLanString("IDS_CUSTOM_SEARCH");
		((ToolStrip)tbrMain).Items["tbrMain_FullScreen"].ToolTipText = Languages.GetLanString("IDS_FULLSCREEN");
		((ToolStripDropDownItem)(object)((ToolStrip)tbrMain).Items["StopAllButtons"]).DropDownItems["StopAll"].Text = Languages.GetLanString("IDS_CLOSE_ALL");
		((ToolStripDropDownItem)(object)((ToolStrip)tbrMain).Items["StopAllButtons"]).DropDownItems["StopAllPlayback"].Text = Languages.GetLanString("IDS_CLOSE_ALL_PLAYBACK");
		((ToolStripDropDownItem)(object)((ToolStrip)tbrMain).Items["StopAllButtons"]).DropDownItems["StopAllLive"].Text = Languages.GetLanString("IDS_CLOSE_ALL_LIVE");
		((ToolStripDropDownItem)(object)((ToolStrip)tbrMain).Items["StopAllButtons"]).DropDownItems["StopUnsynced"].Text = Languages.GetLanString("IDS_CLOSE_UNSYNCED_PLAYBACK");
		((ToolStripDropDownItem)(object)((ToolStrip)tbrMain).Items["StopAllButtons"]).DropDownItems["StopSynced"].Text = Languages.GetLanString("IDS_CLOSE_SYNCHRONIZED_PLAYBACK");
		((ToolStrip)tbrMain).Items["TogglePage"].ImageKey = ((CSnapLayout.GetDisplayedSnapLayoutPage() == "playback") ? "Playback" : "Live");
		((ToolStrip)tbrMain).Items["TogglePage"].ToolTipText = ((CSnapLayout.GetDisplayedSnapLayoutPage() == "playback") ? Languages.GetLanString("IDS_PLAYBACK_PAGE") : Languages.GetLanString("IDS_LIVE_PAGE"));
		((ToolStripDropDownItem)(object)((ToolStrip)tbrMain).Items["TogglePage"]).DropDownItems["LivePage"].Text = Languages.GetLanString("IDS_LIVE_PAGE");
		((ToolStripDropDownItem)(object)((ToolStrip)tbrMain).Items["TogglePage"]).DropDownItems["PlaybackPage"].Text = Languages.GetLanString("IDS_PLAYBACK_PAGE");
		((ToolStrip)tbrMain).Items["SaveGroup"].ToolTipText = Languages.GetLanString("IDS_CLIENT_SAVE_AS_A_VIEW");
		((ToolStripDropDownItem)(object)((ToolStrip)tbrMain).Items["Tools"]).DropDownItems["QuickExport"].Text = ModuleCommonLocalization.ModuleName;
		((ToolStripDropDownItem)(object)((ToolStrip)tbrMain).Items["Tools"]).DropDownItems["Browse"].Text = Languages.GetLanString("IDS_BROWSEFILES");
		((ToolStripDropDownItem)(object)((ToolStrip)tbrMain).Items["Tools"]).DropDownItems["SiteMap"].Text = Languages.GetLanString("IDS_MDISITEMAP");
		((ToolStripDropDownItem)(object)((ToolStrip)tbrMain).Items["Tools"]).DropDownItems["Alarms"].Text = Languages.GetLanString("IDS_ALARMS");
		((ToolStripDropDownItem)(object)((ToolStrip)tbrMain).Items["Tools"]).DropDownItems["Switch"].Text = Languages.GetLanString("IDS_SWITCH");
		((ToolStripDropDownItem)(object)((ToolStrip)tbrMain).Items["Tools"]).DropDownItems["Archive"].Text = Languages.GetLanString("IDS_VIGIL_ARCHIVE");
		((ToolStripDropDownItem)(object)((ToolStrip)tbrMain).Items["Tools"]).DropDownItems["Counterfource"].Text = Languages.GetLanString("IDS_VCM_SITE_ID");
		// Run again after captions are set, as LoadServerListSettings also does after changing
		// Tools menu visibility.
		UpdateToolsButtonMenu();
	}
}
