/*
 * Part of the main MDI form. It opens per-server windows (data drives, tagged footage, user audit
 * reports and settings, audit log), selects and logs on to a site found by its Counterfource id,
 * and handles logging off and back on. It also rebuilds the main menu, main toolbar and status bar
 * from startup settings, login state and full-screen mode. Logoff leads to LogoffHandle, which
 * tears down windows and servers and may call Logon again. Logoff, LogoffHandle and Logon all end
 * in UpdateToolbarsAndMenus, which runs the layout methods below. ShowSiteWithId stores its chosen
 * node in m_oCounterfourceServerNode, and DisconnectCounterfourceSite reads and clears it.
 */
using System;
using System.Data.SqlTypes;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using BriraZo.NET;
using ChannelSettings.NET;
using TelreRex;
using VIGILClient.VIGILCom;
using VIGILClient.VIGILCom.VigilCommon;
using VIGILClient.Garbenia;
using VIGILClient.Garbenia.API;
using VIGILClient.Garbenia.UI;
using VIGILClient.ServerDiagnostics;
using VIGILClient.ClientInterop;
using VIGILClient.ClientSettings;
using VIGILClient.Snaplayout;
using VIGILClient.UserUsage;
using Vigil.Log;
using Vigil.Common;
using Vigil.Gui;
using Vigil.Gui.Forms;
using Vigil.Gui.Extension;
using Vigil.Localization;
using ATLINPUTDEVICELib;
using ATLLIVEFEEDCLIENTLib;
using ATLDIRECTDRAWRENDERERLib;
using System.Linq;

namespace VIGILClient.MainUI
{
	internal partial class MDIForm1 : FormVigilBase, IGarbeniaUI
	{
		/// <summary>
		/// A null server does nothing. If a data drives window whose Server compares == to srv is
		/// already open, it is brought to the front instead of opening a second one.
		/// </summary>
		private void ShowDataDrive(CServer srv)
		{
            if( srv == null ) {
                return ;
            }

            foreach( Form frm in Application.OpenForms ) {
                frmDataDrives frm1 = frm as frmDataDrives ;
                if( frm1 != null && frm1.Server == srv ) {
                    frm.Activate();
                    return ;
                }
            }

            // Modeless and owned by the main form, so it stays above the form without blocking it.
            new frmDataDrives(srv).Show(this);
		}
        
        /// <summary>
        /// The search is reset together with the site list so the next set of sites starts from a
        /// fresh server list search.
        /// </summary>
        private void ClearSites()
        {
            Sites.Clear();
            ResetServerListSearch();
        }

        private void ShowTaggedFootage(CServer srv)
        {
            // CheckOnline(false, true) must succeed before the tagged footage view opens.
            // Otherwise a warning naming Program.CurrentSelectedDVR is shown and nothing opens.
            if( srv == null || !srv.CheckOnline( false, true ) ) {
                VigilMessageBox.Show (this, Languages.GetLanString(VIGILClient.ViLangIDList.IDS_UNABLE_TO_CONNECT_TO_SERVER).Replace("[XXX]", Program.CurrentSelectedDVR.Description),
                    Languages.GetLanString(VIGILClient.ViLangIDList.IDS_SOCKET_ERROR_WHILE_CONNECTING) + " [" + Program.CurrentSelectedDVR.Description + "]",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning); 
                return ;
            }

            LocalServices.TaggedFootage.Show( srv );
        }

        private void ShowUserAuditReports(CServer srv)
        {
            // The wait cursor covers the time UserUsageReports.Show takes to load the reports.
            Cursor=Cursors.WaitCursor;
            LocalServices.UserUsageReports.Show (srv);
            Cursor=Cursors.Default;
        }

        private void ShowUserAuditSettings(CServer srv)
        {
            // Same online check and warning as ShowTaggedFootage. On failure, no busy animation
            // starts and nothing is fetched.
            if( srv == null || !srv.CheckOnline( false,true )) {
                Vigil.Gui.VigilMessageBox.Show( this, Languages.GetLanString(ViLangIDList.IDS_UNABLE_TO_CONNECT_TO_SERVER ).Replace("[XXX]", Program.CurrentSelectedDVR.Description), 
                    Languages.GetLanString(ViLangIDList.IDS_SOCKET_ERROR_WHILE_CONNECTING) + " [" + Program.CurrentSelectedDVR.Description + "]",  
                        MessageBoxButtons.OK, MessageBoxIcon.Warning); 
                return;
            }

            LocalServices.BusyAnimation.Show( this, false);

            // Performance data is fetched while the busy animation is visible, before the settings
            // form is prepared.
            CUserAudit.GetUserPerformance( srv, false );

            using (frmUsagePerformanceSettings frm = new frmUsagePerformanceSettings())
            {
                // The steps that follow run only when PrepareToShow returns true. Otherwise the
                // form is just disposed.
                if( frm.PrepareToShow(srv)) {
                    if (srv.ShowMonthlyPerformance)
                    {
                        Vigil.Gui.VigilMessageBox.Show(Languages.GetLanString(ViLangIDList.IDS_MONTHLY_USER_PERF_RECALCULATING),  Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    // The server list is updated first, then the audit tree for srv is shown, and
                    // only then is a refresh triggered. The refresh therefore works on the updated
                    // list and tree.
                    UpdateUsagePerformanceServers(null); 
                    ShowUserAuditTree(srv);

                    TriggerUserAuditRefresh();
                }
            }

            // Runs after the using block has disposed the form, whatever PrepareToShow returned.
            LocalServices.BusyAnimation.Hide();
        }

        private void ShowAuditLog(CServer srv)
        {
            LocalServices.AuditLogView.ShowAuditLogViewer(srv);
        }

        private void ShowCounterFourceUI()
        {
            // Modal dialog; the using block disposes it once ShowDialog returns.
            using (frmCounterfource frmCounterfource = new frmCounterfource())
            {
                frmCounterfource.ShowDialog(this);
            }
        }

        public void DisconnectCounterfourceSite()
        {
            // Nothing to do when no site has been selected by ShowSiteWithId or it was already
            // disconnected.
            if (null == m_oCounterfourceServerNode)
            {
                return;
            }
            // Disconnect the site
            DisconnectDvr(m_oCounterfourceServerNode);

            // Clear the Counterfource site node instance
            m_oCounterfourceServerNode = null;
        }

        /// <summary>
        /// Returns true only when a server with a matching CounterfourceId exists and is logged on
        /// after ShowDvr's login attempt. An empty or whitespace id, or no match, shows the
        /// not-found error and returns false.
        /// </summary>
        public bool ShowSiteWithId(string siteId = "")
        {
            bool siteSelected = false;
            bool isLoggedOn = false;
            siteId = siteId.Trim();

            if (false == string.IsNullOrEmpty(siteId))
            {
                // Only the first matching server is used; break stops the search.
                foreach (CServer srv in LocalServices.DvrServers) 
                {
                    if(srv.CounterfourceId==siteId)
                    {
                        siteSelected = true;
                        // The FormCounterDis window is destroyed before the site is selected and
                        // shown.
                        LocalServices.FormCounterDis.Destroy();
                        Dvr node = GetDvrFromSideTree(srv);
                        node.IsSelected = true;
                        Program.MainForm.SelectedNodeInSites = node;
                        // Remembered so DisconnectCounterfourceSite can later log this site off.
                        m_oCounterfourceServerNode = node;
                        ShowDvr(m_oCounterfourceServerNode);

                        // Read after ShowDvr, so it reflects the result of the login attempt just
                        // made.
                        isLoggedOn = srv.LoggedOn;
                        break;
                    }
                }
            }

            if (!siteSelected)
            {
                VigilMessageBox.Show(this, Languages.GetLanString(ViLangIDList.IDS_VCM_SITE_ID_NOT_FOUND),
              	Languages.GetLanString(ViLangIDList.IDS_ERRORCAPTION), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return isLoggedOn;
        }

        private void ShowDvr(BriraZo.NET.Node nodSite)
		{
            // The server is found by the GUID stored in the tree node's Data.
            CServer srv = LocalServices.DvrServers[CTreeViewClient.GetTVCGetGUID(nodSite.Data)];
            // The node is made the selected site before the login. It stays selected even if the
            // login fails.
            Program.MainForm.SelectedNodeInSites = nodSite;
            // If DoLogin returns "success" then show DVR information
            if( DoLogin(srv.GUID, false, false, false, true) == LoginResult.eLoginSuccess ) {
                // DisplayAll(srv, -1, true) runs only on eLoginSuccess; any other LoginResult
                // leaves the display unchanged.
                DisplayAll(srv, -1, true);
            }
		}

		private void DisconnectDvr(BriraZo.NET.Node dvr)
		{
            CServer srv = LocalServices.DvrServers[CTreeViewClient.GetTVCGetGUID(dvr.Data)];
			// Logoff is only called for a server that is currently logged on, so disconnecting an
			// idle site does nothing.
			if (srv.LoggedOn)
			{
				srv.Logoff(false, true, true);
			}
		}

		private void Logoff(bool isNoPrompt = false)
        {
			// Asks for confirmation unless isNoPrompt is true. Answering No leaves everything as
			// it is.
			if (isNoPrompt == false) 
			{ 
				if (Vigil.Gui.VigilMessageBox.Show( this, Languages.GetLanString( ViLangIDList.IDS_SURE_WANT_TO_LOGOFF),  Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
	            {
	                LogoffHandle();
	            }
			}
			else
			{
				LogoffHandle();
			}
        }

        private void LogoffHandle()
        {
            // CanvasOn and CanvasOff bracket CloseAllWindows so the windows are closed between the
            // two calls.
            CanvasOn();
            CloseAllWindows(false);
            CanvasOff();

            if (LocalServices.DvrServers != null)
            {
                // Every server is logged off before the list is cleared, while the list still
                // holds them.
                CGlobals.LogOffAllServers();
                LocalServices.DvrServers.Clear();
            }

            ClearGroups();
            ClearSites();
			LocalServices.Garbenia.Deinitialize();
			// When the client is managed by VCM, LoggedOnUser is kept across the logoff.
			if(SettingsManager.GetSettingInstance<StartupSettings>().ManagedByVCM == false)
			{
				Program.LoggedOnUser = null;
			}
			pnlSiteAndCameraGroups.Visible = false;

			UpdateToolbarsAndMenus();
			// Menus are updated before automatic logoff is disabled and before any new Logon.
			Program.AutoLogoffEnabled = false;
			// With LoginAppFirst false, a new logon starts at once. With it true, the logon is not
			// started here.
			if(SettingsManager.GetSettingInstance<StartupSettings>().LoginAppFirst == false)
			{
				Logon();
			}
        }

        public void Logon()
        {
            tbrMain.Visible = true;
			// Locally managed servers load settings without any login prompt.
			if(_areServersManagedByLocal)
			{
				LoadSettings();
				LoadServerListSettings( false );
				LoadCamerasPanelSettings();
				AutomationProcessManager.CanHandleAutomationRequest = true;
				AutomationProcessManager.ExecuteDelayedRequest();
			}
			else
			{
				// Short-circuit: when ManagedByVCM is true, ClientLoginHandler.Login is not called
				// at all. When it is false, settings load only if Login returns true.
				if(SettingsManager.GetSettingInstance<StartupSettings>().ManagedByVCM || ClientLoginHandler.Login())
				{
					LoadSettings();
					LoadServerListSettings( false );
					LoadCamerasPanelSettings();
					// Automation requests are allowed only after the settings and panels have
					// loaded. ExecuteDelayedRequest then runs requests that were held until now.
					AutomationProcessManager.CanHandleAutomationRequest = true;
					AutomationProcessManager.ExecuteDelayedRequest();
				}
			}
            // Runs whether or not the login succeeded, so the menus match the resulting state.
            UpdateToolbarsAndMenus();
        }

        public void UpdateToolbarsAndMenus()
        {
			SetupLayoutOfMainMenu();
			SetupLayoutOfTabModular();
			SetupLayoutOftbrMain();
			SetupLayoutOfpanelSiteAndCameraGroups();
			
			StartupSettings settingStartup = SettingsManager.GetSettingInstance<StartupSettings>();
			// The status bar login item shows only when LoginAppFirst is set. It is still updated
			// either way.
			sb.Items["sbLogin"].Visible = settingStartup.LoginAppFirst;
			if(IsLoggedOn)
			{
				// LoggedOnUser is read only in the IsLoggedOn branch.
				sb.Items["sbLogin"].Text = (Languages.GetLanString(VIGILClient.ViLangIDList.IDS_LOGIN) + ": " + Program.LoggedOnUser.UserName);
			}
			else
			{
				sb.Items["sbLogin"].Text = Languages.GetLanString(VIGILClient.ViLangIDList.IDS_NOTLOGIN);
			}
			UpdateGroupsToolbar();
		}

		private FormMode GetFormMode()
		{
			// SnapLayout is always set, so the result is SnapLayout, or SnapLayout | FullScreen
			// when FullScreen is true.
			FormMode formMode = FormMode.SnapLayout; 
			if(FullScreen)
			{
				formMode = formMode | FormMode.FullScreen;
			}
			return formMode;
		}

		private void SetupLayoutOfMainMenu()
		{
			StartupSettings setting = SettingsManager.GetSettingInstance<StartupSettings>();

            // Import/export, and further down Settings and Servers, are only set when the client
            // is not the main interface. Otherwise they keep their earlier state.
            if( !setting.UseClientAsMainInterface) {
				mnuSettingsImport.Enabled = IsAdmin;
				mnuSettingsExport.Enabled = IsAdmin;
			}

			mnuServersConnectVCM.Enabled = IsLoggedOn && (bool)setting.ManagedByVCM;
			mnuServersConnectVCM.Visible = !setting.UseClientAsMainInterface;
			mnuServersLocalSettings.Enabled = IsLoggedOn && (bool)setting.ManagedByVCM;
			mnuServersLocalSettings.Visible = !setting.UseClientAsMainInterface;
			mnuFileAutoDetectDVRs.Enabled = IsAdmin;
			// Auto-detect is available only when the client is not the main interface and VCM
			// settings are not in use. Its separator follows that availability on the next line.
			mnuFileAutoDetectDVRs.Available = !setting.UseClientAsMainInterface && !LocalServices.VCM.UsingVCMSettings;
			mnuAutoDetectDVRsSep.Available = mnuFileAutoDetectDVRs.Available;
			mnuFileLogon.Text = IsLoggedOn ? Languages.GetLanString(ViLangIDList.IDS_LOGOFF) : Languages.GetLanString(ViLangIDList.IDS_LOGON);
			mnuFileLogon.Available = setting.LoginAppFirst;
			mnuFileLogonSep.Available = mnuFileLogon.Available;
			mnuView.Enabled = IsLoggedOn;
			// The archive entry needs the main-interface mode, a selected DVR, and
			// VigilArchive.exe in an Archive folder beside the executable's folder. The path is
			// built as <exe dir>\..\Archive\VigilArchive.exe. Even then, the DVR must report
			// HasPermission(10400).
			if( setting.UseClientAsMainInterface && Program.CurrentSelectedDVR != null &&
                    System.IO.File.Exists( System.IO.Path.Combine(
                        System.IO.Path.Combine( System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath), ".." ), "Archive",
                        "VigilArchive.exe" ))) {
				mnuFileVigilArchive.Available = Program.CurrentSelectedDVR.HasPermission( 10400);
			} else {
				mnuFileVigilArchive.Available = false;
			}
			mnuFileVigilArchiveSep.Visible = mnuFileVigilArchive.Available;
			mnuQuickExport.Visible = setting.UseClientAsMainInterface;
			((ToolStripDropDownItem)tbrMain.Items["Tools"]).DropDownItems["QuickExport"].Visible = setting.UseClientAsMainInterface;
			mnuSearch.Enabled = IsLoggedOn;
			if(!setting.UseClientAsMainInterface)
			{
				mnuSettingsSettings.Enabled = IsAdmin;
				mnuServersServers.Enabled = IsLoggedOn;
			}
			
			HelpMenuSettings settingCustomHelp = SettingsManager.GetSettingInstance<HelpMenuSettings>();
			// Custom help entries need both the setting and CanAccessCustomHelp. Otherwise all
			// five entries and their separator are hidden and disabled.
			if(settingCustomHelp.EnableCustomHelp && CanAccessCustomHelp)
			{
				// In WinForms menu text a single & marks a mnemonic. Doubling it shows a literal
				// ampersand, e.g. "Q&A" becomes "Q&&A" and displays as Q&A.
				mnuHelpCustom1.Text = settingCustomHelp.CustomHelpMenu1.MenuText.Value.Replace("&", "&&");
				mnuHelpCustom1.Enabled = settingCustomHelp.CustomHelpMenu1.ShowOnHelpMenu;
				mnuHelpCustom1.Visible = settingCustomHelp.CustomHelpMenu1.ShowOnHelpMenu;
				
				mnuHelpCustom2.Text = settingCustomHelp.CustomHelpMenu2.MenuText.Value.Replace("&", "&&");
				mnuHelpCustom2.Enabled = settingCustomHelp.CustomHelpMenu2.ShowOnHelpMenu;
				mnuHelpCustom2.Visible = settingCustomHelp.CustomHelpMenu2.ShowOnHelpMenu;
				
				mnuHelpCustom3.Text = settingCustomHelp.CustomHelpMenu3.MenuText.Value.Replace("&", "&&");
				mnuHelpCustom3.Enabled = settingCustomHelp.CustomHelpMenu3.ShowOnHelpMenu;
				mnuHelpCustom3.Visible = settingCustomHelp.CustomHelpMenu3.ShowOnHelpMenu;
				
				mnuHelpCustom4.Text = settingCustomHelp.CustomHelpMenu4.MenuText.Value.Replace("&", "&&");
				mnuHelpCustom4.Enabled = settingCustomHelp.CustomHelpMenu4.ShowOnHelpMenu;
				mnuHelpCustom4.Visible = settingCustomHelp.CustomHelpMenu4.ShowOnHelpMenu;
				
				mnuHelpCustom5.Text = settingCustomHelp.CustomHelpMenu5.MenuText.Value.Replace("&", "&&");
				mnuHelpCustom5.Enabled = settingCustomHelp.CustomHelpMenu5.ShowOnHelpMenu;
				mnuHelpCustom5.Visible = settingCustomHelp.CustomHelpMenu5.ShowOnHelpMenu;
				
				// The separator shows only when at least one of the five custom entries is
				// visible.
				CustomHelpSep.Visible = mnuHelpCustom1.Visible || mnuHelpCustom2.Visible || mnuHelpCustom3.Visible || mnuHelpCustom4.Visible || mnuHelpCustom5.Visible;
			}
			else
			{
				CustomHelpSep.Visible = false;
				mnuHelpCustom1.Enabled = false;
				mnuHelpCustom1.Visible = false;
				mnuHelpCustom2.Enabled = false;
				mnuHelpCustom2.Visible = false;
				mnuHelpCustom3.Enabled = false;
				mnuHelpCustom3.Visible = false;
				mnuHelpCustom4.Enabled = false;
				mnuHelpCustom4.Visible = false;
				mnuHelpCustom5.Enabled = false;
				mnuHelpCustom5.Visible = false;
			}
			// The main menu is hidden in full-screen mode.
			MainMenu.Visible = !FullScreen;
		}

		private void SetupLayoutOftbrMain()
		{
			StartupSettings setting = SettingsManager.GetSettingInstance<StartupSettings>();
			
			// Same VigilArchive.exe path and permission test as the Archive menu entry, applied to
			// the Tools dropdown item.
			if( setting.UseClientAsMainInterface && Program.CurrentSelectedDVR != null &&
                    System.IO.File.Exists( System.IO.Path.Combine(
                        System.IO.Path.Combine( System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath), ".." ), "Archive",
                        "VigilArchive.exe") )) {
				((ToolStripDropDownItem)tbrMain.Items["Tools"]).DropDownItems["Archive"].Visible = Program.CurrentSelectedDVR.HasPermission( 10400);
			} else {
				((ToolStripDropDownItem)tbrMain.Items["Tools"]).DropDownItems["Archive"].Visible = false;
			}
			tbrMain.Items["Exit"].Visible = FullScreen;
			tbrMain.Items["Login"].Text = IsLoggedOn ? Languages.GetLanString(VIGILClient.ViLangIDList.IDS_LOGOFF): Languages.GetLanString(VIGILClient.ViLangIDList.IDS_LOGON);
			tbrMain.Items["Login"].ToolTipText = IsLoggedOn ? Languages.GetLanString(VIGILClient.ViLangIDList.IDS_LOGOFF) : Languages.GetLanString(VIGILClient.ViLangIDList.IDS_LOGON);
			// Login is shown when LoginAppFirst or ManagedByVCM is set.
			tbrMain.Items["Login"].Visible = setting.LoginAppFirst || (bool)setting.ManagedByVCM;
			// The LocalServerLogon text follows the local server's own LoggedOn state, not
			// IsLoggedOn.
			tbrMain.Items["LocalServerLogon"].Text = modLocalServer.GetLocalServer().LoggedOn ? Languages.GetLanString(VIGILClient.ViLangIDList.IDS_LOGOFF) : Languages.GetLanString(VIGILClient.ViLangIDList.IDS_LOGON);
			tbrMain.Items["LocalServerLogon"].ToolTipText = modLocalServer.GetLocalServer().LoggedOn ? Languages.GetLanString(VIGILClient.ViLangIDList.IDS_LOGOFF) : Languages.GetLanString(VIGILClient.ViLangIDList.IDS_LOGON);
			tbrMain.Items["LocalServerLogon"].Visible = setting.UseClientAsMainInterface;
			tbrMain.Items["Sidebar"].Enabled = IsLoggedOn;
			tbrMain.Items["Sidebar"].Image = pnlSiteAndCameraGroups.Visible ? ilsEnabledModular.Images["Hide"] : ilsEnabledModular.Images["Expand"];
			tbrMain.Items["Servers"].Visible = FullScreen;
			tbrMain.Items["Search"].Enabled = IsLoggedOn;
			tbrMain.Items["SaveGroup"].Enabled = IsLoggedOn;
			tbrMain.Items["tbrMain_Sep3"].Visible = true;
			tbrMain.Items["tbrMain_FullScreen"].Visible = setting.EnableFullScreenButton;
			tbrMain.Items["StopAllButtons"].Visible = true;
			// TogglePage needs multipage mode and a positive count from GetSnapLayoutBoxCount("").
			tbrMain.Items["TogglePage"].Visible = setting.SnapLayoutMultipageModeEnabled && (CSnapLayout.GetSnapLayoutBoxCount("") > 0);
			tbrMain.Items["Settings"].Visible = FullScreen;
			// The user manual button is enabled only when the help file exists on disk.
			tbrMain.Items["UserManual"].Enabled = System.IO.File.Exists(GetHelpFileFullPathName());
			if(!setting.UseClientAsMainInterface)
			{
				tbrMain.Items["Servers"].Enabled = IsLoggedOn;
				// LoggedOnUser is read only after IsLoggedOn is true, because && short-circuits.
				tbrMain.Items["Settings"].Enabled = IsLoggedOn && Program.LoggedOnUser.IsAdministrator();
			}

			// CQG #45148: First to customize help menu when the help menu is triggered from the main toolbar
			HelpMenuSettings settingCustomHelp = SettingsManager.GetSettingInstance<HelpMenuSettings>();
			// The About button is replaced by the selected custom help entry only when custom
			// help, replace-About and CanAccessCustomHelp are all true.
			if(settingCustomHelp.EnableCustomHelp && settingCustomHelp.EnableReplaceAboutButton && CanAccessCustomHelp)
			{
				tbrMain.Items["About"].Text = settingCustomHelp.GetSeletedItemMenuText().Replace("&", "&&");
				// Ampersands are not doubled here, because tooltips do not treat & as a mnemonic.
				tbrMain.Items["About"].ToolTipText = settingCustomHelp.GetSeletedItemMenuText();
			}
			else
			{
				tbrMain.Items["About"].Text = Languages.GetLanString(VIGILClient.ViLangIDList.IDS_ABOUT);
				tbrMain.Items["About"].ToolTipText = Languages.GetLanString(VIGILClient.ViLangIDList.IDS_ABOUT);
			}
			
			if( !setting.UseClientAsMainInterface) {
				((ToolStripDropDownItem)tbrMain.Items["Tools"]).DropDownItems["Browse"].Enabled = IsLoggedOn;
			}
			((ToolStripDropDownItem)tbrMain.Items["Tools"]).DropDownItems["SiteMap"].Enabled = IsLoggedOn;
			((ToolStripDropDownItem)tbrMain.Items["Tools"]).DropDownItems["Alarms"].Enabled = IsLoggedOn;
			// Switch is only disabled here when logged out; it is never re-enabled by this method.
			if(IsLoggedOn == false)
			{
				((ToolStripDropDownItem)tbrMain.Items["Tools"]).DropDownItems["Switch"].Enabled = false;
			}
			tbrMain.Items["Tools"].Enabled = IsLoggedOn;

			tbrGroups.Enabled = IsLoggedOn;
			// Grouping needs at least one live feed.
			tbrGroups.Items["tbrGroups_Group"].Enabled = (LocalServices.LiveProvider.LiveFeedCount() > 0);

			// Sep1 is shown only if at least one of Exit, Login or LocalServerLogon is visible, so
			// the toolbar never starts with a bare separator.
			bool hasChild = tbrMain.Items["Exit"].Visible || tbrMain.Items["Login"].Visible || tbrMain.Items["LocalServerLogon"].Visible;
			FormMode formMode = GetFormMode();
			// Given GetFormMode, FullScreen true gives SnapLayout | FullScreen and the third case;
			// otherwise the SnapLayout case runs.
			switch(formMode)
			{
			case FormMode.NormalScreen:
			case FormMode.SnapLayout:
				tbrMain.Items["tbrMain_Sep1"].Visible = hasChild;
				tbrMain.Items["tbrMain_Sep2"].Visible = true;
				tbrMain.Items["Sidebar"].Visible = true;
				((ToolStripButton)tbrMain.Items["tbrMain_FullScreen"]).Checked = false;
				AdjustUsagePerformanceLocation(false);
				// The toolbar moves back into the top panel, and BringToFront restores its z-order
				// there.
				tbrMain.Parent = pnlTop;
				tbrMain.BringToFront();
				foreach(ToolStripItem item in tbrMain.Items)
				{
					item.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
				}
				pnlTop.Visible = true;
				break;
			case FormMode.FullScreen:
				tbrMain.Items["tbrMain_Sep1"].Visible = false;
				tbrMain.Items["tbrMain_Sep2"].Visible = false;
				tbrMain.Items["Sidebar"].Visible = false;
				((ToolStripButton)tbrMain.Items["tbrMain_FullScreen"]).Checked = true;
				foreach(ToolStripItem item in tbrMain.Items)
				{
					item.DisplayStyle = ToolStripItemDisplayStyle.Image;
				}
				// In full screen the toolbar moves into pnlFullScreen and pnlTop is hidden. The
				// usage performance panel moves with the toolbar through
				// AdjustUsagePerformanceLocation.
				tbrMain.Parent = pnlFullScreen;
				AdjustUsagePerformanceLocation(true);
				pnlTop.Visible = false;
				break;
			case FormMode.FullScreen | FormMode.SnapLayout:
				foreach(ToolStripItem item in tbrMain.Items)
				{
					item.DisplayStyle = ToolStripItemDisplayStyle.Image;
				}
				tbrMain.Items["tbrMain_Sep1"].Visible = hasChild;
				tbrMain.Items["tbrMain_Sep2"].Visible = true;
				tbrMain.Items["Sidebar"].Visible = true;
				((ToolStripButton)tbrMain.Items["tbrMain_FullScreen"]).Checked = true;
				tbrMain.Parent = pnlFullScreen;
				AdjustUsagePerformanceLocation(true);
				pnlTop.Visible = false;
				break;
			}
			// The Tools button menu is updated before AdjustToolStripItemToAutoSize so the widths
			// are computed from the final items.
			UpdateToolsButtonMenu();
			//set width automatically after merged toolstrip items
			tbrMain.AdjustToolStripItemToAutoSize();
		}

		/// <summary>
		/// Every toolbar item is set to a fixed width of 92. The stop-all buttons are then
		/// reapplied from the string in their Tag, which puts back their own state after the reset.
		/// </summary>
		private void ResetMainToolbarButtonWidths()
		{
			foreach(ToolStripItem item in this.tbrMain.Items)
			{
				item.Width = 92;
			}
			if(this.StopAllButtons != null)
			{
				this.ChangeStopAllButtons((string)this.StopAllButtons.Tag);
			}
		}

		private void AdjustUsagePerformanceLocation(bool fullscreen)
		{
			// The usage performance panel follows the toolbar's parent panel. In full screen its
			// frame is raised 8 pixels (Top = -8); in normal mode Top is 0.
			if(fullscreen)
			{
				this.pnlUsagePerformance.Parent = this.pnlFullScreen;
				this.fraUsagePerformance.Top = -8;
			}
			else
			{
				this.pnlUsagePerformance.Parent = this.pnlTop;
				this.fraUsagePerformance.Top = 0;
			}
		}
	}
}
