/*
 * Partial main-window code that covers settings loading and reapplying, the sidebar, the status
 * bar, full screen and live audio. LoadSettings runs at start and after a settings change: it
 * optionally shuts down a running session, loads client settings, creates the audio feed and
 * virtual switch, and then opens the initial forms. ShowClientSettings shows the settings dialog
 * with automation requests blocked. On OK it reapplies the settings through SaveClientSettings and
 * then either restarts the process, logs the user on again, or reloads the settings and reconnects
 * the servers that were connected. Sidebar visibility and width are kept in the ClientSettings.dat
 * INI file. The FullScreen setter changes the window, the taskbar state and the layout as one
 * locked step.
 */
#region

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using BriraZo.NET;
using Audio = BriraZo.NET.Audio;
using Microsoft.Win32;
using Vigil.Common;
using Vigil.Core;
using Vigil.Gui.Forms;
using Vigil.Localization;
using Vigil.PInvoke;
using static Vigil.PInvoke.Win32;
using Vigil.Utils;
using VIGILClient.ClientInterop;
using VIGILClient.ClientSettings;
using VIGILClient.ClientSettings.UI;
using VIGILClient.Garbenia.UI;
using VIGILClient.LocalServiceProviders;
using VIGILClient.Playback;
using VIGILClient.Scrub;
using VIGILClient.Snaplayout;
using VIGILClient.VIGILCom.VigilCommon;
using VIGILClient.VirtualSwitch;

#endregion

namespace VIGILClient.MainUI;

internal partial class MDIForm1 : FormVigilBase, IGarbeniaUI
{
    #region Live Detection

    /// <summary>
    /// Maps the detection slider to a sensitivity label. Zero means always on. Otherwise value = 4
    /// - slider*4/Maximum falls in 0..4, and each unit band picks a label. With Maximum 32 (set in
    /// LoadSettings), slider 8 gives 3 (super high), 16 gives 2 (high), 20 gives 1.5 (medium) and
    /// 32 gives 0 (low). A higher slider position therefore shows a lower sensitivity.
    /// </summary>
    private void UpdateDetectLbl()
    {
        if (sldDetect.Value == 0)
        {
            lblDetectDetail.Text = Languages.GetLanString("IDS_ALWAYS_ON");
        }
        else
        {
            // The double cast keeps the division fractional, so values such as 1.5 land inside a
            // band instead of being truncated.
            var value = 4 - sldDetect.Value * 4 / (double)sldDetect.Maximum;
            if (value >= 0 && value < 1)
            {
                lblDetectDetail.Text = Languages.GetLanString("IDS_LOW");
            }
            else if (value >= 1 && value < 2)
            {
                lblDetectDetail.Text = Languages.GetLanString("IDS_MEDIUM");
            }
            else if (value >= 2 && value < 3)
            {
                lblDetectDetail.Text = Languages.GetLanString("IDS_HIGH");
            }
            else if (value >= 3)
            {
                lblDetectDetail.Text = Languages.GetLanString("IDS_SUPERHIGH");
            }
        }
    }

    #endregion Live Detection

    #region Audio Live

    private void TmrAudioVolume_Tick(object eventSender, EventArgs eventArgs)
    {
        try
        {
            // Polls the output volume of the live audio feed created in LoadSettings into the
            // volume control. Any exception from the feed is swallowed so that the timer keeps
            // ticking.
            volLive.Value = ((ATLLIVEFEEDCLIENTLib.IAudioFeed)m_oAudioLive).OutputVolume;
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Update the audio icon of the tree node with the given key, or of all audio nodes
    /// </summary>
    /// <param name="sKey"></param>
    /// <param name="bOn"></param>
    private void UpdateAudioTreeStatus(string sKey, bool bOn)
    {
        // An empty or null key means every audio node in the site tree gets the same icon. A key
        // that matches no node changes nothing.
        if (string.IsNullOrEmpty(sKey))
        {
            // No valid key specified - update all nodes
            foreach (Audio node in Sites.GetNodes<Audio>())
            {
                node.Icon = (bOn ? "audioselected" : "AudioStarted");
            }
        }
        else
        {
            Audio audioNode = Sites.GetNodeByData<Audio>(sKey);
            if (audioNode != null)
            {
                audioNode.Icon = (bOn ? "audioselected" : "AudioStarted");
            }
        }
    }

    /// <summary>
    /// Acts as a toggle. Choosing the audio node that is already live, or any node that is not
    /// audio, stops live audio by passing an empty key. Any other audio node starts live audio for
    /// that node's data key.
    /// </summary>
    private void SwitchAudio(Node nod)
    {
        // The priority audio of the virtual switch is deselected first, whichever branch runs
        // below.
        LocalServices.VirtualSwitchModule.VirtualSwitch.DeselectPriorityAudio();
        string nodeKey = nod.Data;

        // Actual audio processing
        if ((nodeKey == m_sLastLiveAudioKey) || !(nod is Audio))
        {
            AudioLive(string.Empty);
            // The key is cleared so that the playback channel reset below is skipped when audio
            // was turned off.
            nodeKey = string.Empty;
        }
        else
        {
            AudioLive(nodeKey);
        }
        // If this is playback in Modular view, turn off the selector dropdown checkbox for channel 1.
        if (CGlobals.IsFormLoadedStr("frmSnapLayoutPlayback") && (RunningPlaybacksManager.AllPlaybacks[0] != null) && (nodeKey != string.Empty) 
            && (RunningPlaybacksManager.AllPlaybacks[0].UI.CmbAudioChannel != null))
            RunningPlaybacksManager.AllPlaybacks[0].UI.CmbAudioChannel.SelectedIndex = 0;
    }

    #endregion Audio Live

    #region Sidebar

    /// <summary>
    /// Rechecks which docked tabs should be visible each time the selected tab changes.
    /// </summary>
    private void SstMain_SelectedIndexChanged(object eventSender, EventArgs eventArgs)
    {
        DockController.CheckTabVisibility(TabContainer.SelectedIndex);
    }

    /// <summary>
    /// Set by ShowHideSidePannel, so it follows the most recent show or hide request.
    /// </summary>
    public bool IsSidebarShowing { get; set; }

    /// <summary>
    /// Shows or hides the entire sidebar.
    /// </summary>
    /// <param name="bShow">true to show, false to hide.</param>
    /// <param name="bFullScreen">true to update settings as if full screen is active.</param>
    private void ShowHideSidePannel(bool bShow, bool bFullScreen)
    {
        // The toolbar button state, its image, the panel, the splitter and the menu check are all
        // set from bShow, so every sidebar control agrees after the call.
        IsSidebarShowing = bShow;
        ((ToolStripButton)(tbrMain.Items["Sidebar"])).Checked = bShow;
        tbrMain.Items["Sidebar"].Image = (bShow) ? (ilsToolbarEnabled.Images["Hide"]) : (ilsToolbarEnabled.Images["Sidebar"]);
        pnlSiteAndCameraGroups.Visible = bShow;
        splitterSide.Visible = bShow;
        mnuViewSidebar.Checked = bShow;

        // The width is adjusted before the settings are saved, so the saved width is the adjusted
        // one.
        AdjustSidePanelWidth();
        // bFullScreen selects the INI key for visibility, which lets full screen and windowed mode
        // keep separate sidebar visibility.
        SaveCamerasPanelSettings(bFullScreen);
        if (!bFullScreen && bShow)
        {
            TabModular.SetPageVisible(TabModularId.TabLive, true);
            tbrLive.Visible = true;
        }
        // The Layout tab is hidden whether the sidebar is shown or hidden.
        TabModular.SetPageVisible(TabModularId.TabLayout, false);
        UpdateMainToolbarCaptions();
        // A pending form is docked only when the sidebar becomes visible.
        if (bShow)
        {
            // Dock pending form.
            DockController.DockPendingForm();
        }
        DockController.CheckTabVisibility(TabContainer.SelectedIndex);
    }

    #endregion

    #region Status Bar

    /// <summary>
    /// Dispatches on the Name of the clicked status label. Labels with any other name are ignored.
    /// </summary>
    private void Sb_PanelClick(object eventSender, EventArgs eventArgs)
    {
        string sName = ((ToolStripStatusLabel)eventSender).Name;

        switch (sName)
        {
            case "SwitchStatus":
                // Opens the virtual switch setup with the mappings stored in the hardware
                // settings.
                frmVirtualSwitchSetup.ShowSingle(this, false, (CVirtualSwitchSettings)SettingsManager.GetSettingInstance<HardwareSettings>().VirtualInputMappings);
                break;
            case "CpuUsageStatus":
                _diagnoseView.Show();
                break;
        }
    }

    /// <summary>
    /// The check on visibility means hiding the CPU label through MonitorCPUUsage also stops these
    /// updates.
    /// </summary>
    private void CPUUsagePercentageDector_Changed(object sender, CPUUsageChangedEventArgs eventArgs)
    {
        if (!CpuUsageStatus.Visible) return;
        // Usage at or below about 95 percent is drawn dark cyan and anything higher is drawn red.
        // For example, 90 gives 90 - 95 = -5, which is below Epsilon, so the bar is dark cyan. 96
        // gives 1, so the bar is red.
        CpuUsageStatus.CpuUsageBarColor = (eventArgs.CurrentCPUUsagePercentage - 95f < Single.Epsilon)
            ? Color.DarkCyan
            : Color.Red;
        CpuUsageStatus.CpuUsagePercentage = eventArgs.CurrentCPUUsagePercentage;
    }

    private void TimerInStatusBar_Tick(object sender, EventArgs e)
    {
        // Uses the short date and time formats of the current culture.
        CurrentDate.Text = DateTime.Now.ToShortDateString();
        CurrentTime.Text = DateTime.Now.ToShortTimeString();
    }

    /// <summary>
    /// Has no field of its own: it reads and writes the visibility of the CPU status label.
    /// </summary>
    private bool MonitorCPUUsage
    {
        get
        {
            return CpuUsageStatus.Visible;
        }
        set
        {
            CpuUsageStatus.Visible = value;
        }
    }

    #endregion

    #region Main Forms Open/Close

    /// <summary>
    /// Can run more than once, at start and after a settings change. If a client running event
    /// already exists, the current session is shut down before anything is loaded again.
    /// </summary>
    public void LoadSettings()
    {
        if (m_clientRunningEvent != null)
        {
            ShutDown();
        }

        // Routes CPU usage updates from the local detector to the status bar handler.
        LocalServices.CpuUsageDetecor.CPUUsageUpdated += CPUUsagePercentageDector_Changed;
        TabMain.SetSelectedPage(TabMainPageId.TabPageSites);
        TabMain.SetPageVisible(TabMainPageId.TabPageCustomData, false);
        // Clears the shutting-down flag so that later code treats the application as running
        // again.
        Program.IsAppShuttingDown = false;

        // Load client settings
        LoadClientSettings();

        StartupSettings startupSettings = SettingsManager.GetSettingInstance<StartupSettings>();
        // The maximum must be set before the value, because the clamp below compares against it.
        sldDetect.Maximum = 32;
        m_oAudioLive = new ATLLIVEFEEDCLIENTLib.AudioFeedClass();
        // The detection volume from the audio feed is capped at the slider maximum. A feed value
        // of 40 with maximum 32 gives 32.
        sldDetect.Value = (((ATLLIVEFEEDCLIENTLib.IAudioFeed)m_oAudioLive).DetectionVolume > sldDetect.Maximum)
            ? (sldDetect.Maximum)
            : (((ATLLIVEFEEDCLIENTLib.IAudioFeed)m_oAudioLive).DetectionVolume);
        // Runs the slider change handler directly, because setting the value in code is not a user
        // move.
        SldDetect_Change(sldDetect, new EventArgs());
        LocalServices.DvrSrvsProvider.Run();
        // A new virtual switch is created on each load before its disabled flag is worked out.
        LocalServices.VirtualSwitchModule.VirtualSwitch = new CVirtualSwitch();
        // The virtual switch counts as disabled for any multiplexer type other than Digital.
        // When it is disabled, the switch status text is blanked.
        LocalServices.VirtualSwitchModule.IsVirtualSwitchDisabled = ((int)SettingsManager.GetSettingInstance<VirtualSwitchSettings>().MultiplexerType != (int)VirtualSwitchSettings.MultiplexerOptions.Digital);
        if (LocalServices.VirtualSwitchModule.IsVirtualSwitchDisabled)
        {
            sb.Items["SwitchStatus"].Text = string.Empty;
        }
        ((ToolStripDropDownItem)((ToolStripSplitButton)(tbrMain.Items["Servers"]))).DropDownItems["ConnectVCM"].Enabled = startupSettings.ManagedByVCM.Value;
        ((ToolStripDropDownItem)((ToolStripSplitButton)(tbrMain.Items["Servers"]))).DropDownItems["ConnectLocal"].Enabled = startupSettings.ManagedByVCM.Value;
        mnuServersConnectVCM.Enabled = startupSettings.ManagedByVCM.Value;
        mnuServersLocalSettings.Enabled = startupSettings.ManagedByVCM.Value;
        // The initial forms are loaded only after every setting above has been applied.
        LoadInitialForms();
    }

    /// <summary>
    /// Set only in UpdateClientAsMainInterfacePermissions.
    /// </summary>
    public bool CanAccessCustomHelp { get; set; }

    /// <summary>
    /// Does work only when the client is used as the main interface. It finds the local DVR server
    /// by the GUID in the registry and turns that server's permissions into enabled states for
    /// menus and toolbar items. Each local permission flag starts false, so an item stays disabled
    /// when there is no GUID, no matching server, or no logon.
    /// </summary>
    public void UpdateClientAsMainInterfacePermissions()
    {
        CServer clientAsMainInterfaceDvr = null;
        bool clientAsMainInterfaceDvrViewCamera = false;
        bool clientAsMainInterfaceDvrManageDvrSettings = false;
        bool clientAsMainInterfaceDvrChangeSettings = false;

        // Everything in this method is skipped unless the client is used as the main interface.
        if ((bool)SettingsManager.GetSettingInstance<StartupSettings>().UseClientAsMainInterface)
        {
            // find the connected Vigil server
            string sDvrGuid = CRegistry.ReadRegKey(RegistryHive.LocalMachine, "Software\\ZENLELIX Tech\\Vigil DVR", "DVRGUID", string.Empty);
            // When there is no GUID or no matching server, CanAccessCustomHelp is not assigned
            // here and keeps the value it had before.
            if (sDvrGuid != null && sDvrGuid.Length > 0)
            {
                clientAsMainInterfaceDvr = LocalServices.DvrServers.GetServerByRemoteGUID(sDvrGuid, false);
                if (clientAsMainInterfaceDvr != null)
                {
                    if (clientAsMainInterfaceDvr.LoggedOn)
                    {
                        clientAsMainInterfaceDvrViewCamera = clientAsMainInterfaceDvr.HasPermission(65);
                        clientAsMainInterfaceDvrManageDvrSettings = clientAsMainInterfaceDvr.HasPermission(10200); // View DVR Settings
                        CanAccessCustomHelp = (clientAsMainInterfaceDvr.HasPermission(68) || clientAsMainInterfaceDvrManageDvrSettings); // custom help
                        clientAsMainInterfaceDvrChangeSettings = clientAsMainInterfaceDvr.HasPermission(80);
                    }
                    else
                    {
                        // A server that is known but not logged on turns custom help off
                        // explicitly.
                        CanAccessCustomHelp = false;
                    }
                }
            }
            // The About caption is changed only when custom help is accessible. Nothing here
            // changes it back.
            if (CanAccessCustomHelp)
            {
                tbrMain.Items["About"].Text = Languages.GetLanString("IDS_ABOUT");
                tbrMain.Items["About"].ToolTipText = Languages.GetLanString("IDS_ABOUT");
            }
            mnuFileBrowser.Enabled = clientAsMainInterfaceDvrViewCamera;
            ((ToolStripDropDownItem)((ToolStripSplitButton)tbrMain.Items["Tools"])).DropDownItems["Browse"].Enabled = clientAsMainInterfaceDvrViewCamera;
            // Quick export is checked directly on the server, so it can be enabled even when
            // viewing cameras is not allowed.
            if (clientAsMainInterfaceDvr != null)
            {
                mnuQuickExport.Enabled = clientAsMainInterfaceDvr.HasPermission(73);
                ((ToolStripDropDownItem)(((ToolStripSplitButton)(tbrMain.Items["Tools"])))).DropDownItems["QuickExport"].Enabled = clientAsMainInterfaceDvr.HasPermission(73);
            }
            else
            {
                mnuQuickExport.Enabled = false;
                ((ToolStripDropDownItem)(((ToolStripSplitButton)(tbrMain.Items["Tools"])))).DropDownItems["QuickExport"].Enabled = false;
            }
            mnuSettingsImport.Enabled = clientAsMainInterfaceDvrManageDvrSettings;
            mnuSettingsExport.Enabled = clientAsMainInterfaceDvrManageDvrSettings;
            mnuSettingsSettings.Enabled = clientAsMainInterfaceDvrManageDvrSettings;
            tbrMain.Items["Settings"].Enabled = clientAsMainInterfaceDvrManageDvrSettings;
            mnuServersServers.Enabled = clientAsMainInterfaceDvrManageDvrSettings;
            tbrMain.Items["Servers"].Enabled = clientAsMainInterfaceDvrManageDvrSettings;
            // Exit is gated by permission only in kiosk mode. Otherwise the exit items keep their
            // current state.
            if ((bool)SettingsManager.GetSettingInstance<StartupSettings>().KioskModeEnabled)
            {
                mnuFileExit.Enabled = clientAsMainInterfaceDvrChangeSettings;
                tbrMain.Items["Exit"].Enabled = clientAsMainInterfaceDvrChangeSettings;
            }
            // The general toolbar and menu refresh runs last, after the permission-based states
            // are set.
            UpdateToolbarsAndMenus();
            UpdateMainToolbarCaptions();
            UpdateToolsButtonMenu();
        }
    }

    /// <summary>
    /// Starts the virtual switch module. The switch-related menu items start disabled and are
    /// enabled later only through the EnabledChanged handler.
    /// </summary>
    private void StartInputDeviceHandler()
    {
        // Reset to being disabled since we build from scratch each time.
        mnuViewSwitch.Enabled = false;
        ((ToolStripDropDownItem)(((ToolStripSplitButton)(tbrMain.Items["Tools"])))).DropDownItems["Switch"].Enabled = false;
        mnuSearchMonitor.Enabled = false;
        ((ToolStripDropDownItem)(((ToolStripSplitButton)(tbrMain.Items["Search"])))).DropDownItems["SearchMonitor"].Enabled = false;

        // The handler is attached before Run, so any enabled change that Run raises reaches the
        // UI.
        LocalServices.VirtualSwitchModule.EnabledChanged += UpdateVirtualSwitchUI;
        LocalServices.VirtualSwitchModule.Run();
    }

    /// <summary>
    /// Returns null when the server GUID is unknown or the server is not in the side tree.
    /// </summary>
    public BriraZo.NET.Node GetCameraNode(string serverGuid, int nDvrInput)
    {
        var oSvr = LocalServices.DvrServers[serverGuid];
        if (oSvr == null) return null;
        if (GetDvrFromSideTree(oSvr) == null) return null;

        foreach (CameraNode camNode in GetCamerasInDvrFromSideTree(oSvr))
        {
            // nDvrInput is 1-based and the tree camera number is 0-based: DVR input 3 matches the
            // node whose camera number is 2.
            if (CTreeViewClient.GetTVCCameraNo(camNode.Data) == nDvrInput - 1)
            {
                return camNode;
            }
        }
        return null;
    }

    /// <summary>
    /// Mirrors the enabled state of the virtual switch onto the status label and onto the Switch
    /// and Search Monitor items.
    /// </summary>
    private void UpdateVirtualSwitchUI(object sender, VirtualSwitchEnableChangedEventArgs arg)
    {
        bool isEnable = arg.Enabled;
        sb.Items["SwitchStatus"].Visible = isEnable;
        ((ToolStripDropDownItem)(((ToolStripSplitButton)(tbrMain.Items["Tools"])))).DropDownItems["Switch"].Enabled = isEnable;
        ((ToolStripDropDownItem)(((ToolStripSplitButton)(tbrMain.Items["Search"])))).DropDownItems["SearchMonitor"].Enabled = isEnable;
        mnuSearchMonitor.Enabled = isEnable;
        // The switch view also stays disabled while the multiplexer is off, even when the switch
        // is enabled.
        mnuViewSwitch.Enabled = (SettingsManager.GetSettingInstance<VirtualSwitchSettings>().MultiplexerType != (int)VirtualSwitchSettings.MultiplexerOptions.Disabled) && isEnable;
        // The Switch control follows the computed menu state, so both use the same multiplexer
        // rule.
        Switch.Enabled = mnuViewSwitch.Enabled;
    }

    /// <summary>
    /// Applies the live toolbar and tab state when the modular view is loaded.
    /// </summary>
    private void LoadModularLiveSettings()
    {
        // Toolbar Live
        TimestampOSD.Checked = LocalServices.LiveProvider.TimestampVisible;

        // Tab control - select "Layout" if it is visible
        if (TabModular.IsPageVisible(TabModularId.TabLayout))
        {
            TabModular.SetSelectedPage(TabModularId.TabLayout);
        }
        LayoutUserAuditUI();
    }

    /// <summary>Set while the full screen layout changes.</summary>
    private bool SuppressThemeUpdates { get; set; }

    /// <summary>
    /// Setting the same value only resets the mouse position timer. A real change rebuilds the
    /// window and layout while theme updates and snap layout updates are held back. Snap layouts
    /// are unlocked with a redraw at the end, and the window state is saved after the change.
    /// </summary>
    public bool FullScreen
    {
        get { return m_bFullScreen; }
        set
        {
            // Everything inside this block runs only on an actual change, so the saved
            // pre-full-screen state is not overwritten by a repeated set.
            if (m_bFullScreen != value)
            {
                SuppressThemeUpdates = true;

                //Prevent snaplayouts from updating while the layout changes
                CSnapLayout.LockSnapLayoutUpdates();

                // The field is assigned first, so the layout methods called below see the new
                // mode.
                m_bFullScreen = value;
                pnlFullScreen.Visible = m_bFullScreen;
                if (m_bFullScreen)
                {
                    //Go fullscreen
                    preFullScreenWindowState = WindowState;
                    // The previous state is stored first so that leaving full screen can restore a
                    // maximized or minimized window.
                    WindowState = FormWindowState.Normal;   // FormWindowState.Maximized stops to work when taskbar is hidden

                    FormBorderStyle = FormBorderStyle.None; // FullScreen
                    // The bounds are captured after the state is set to normal and the border is
                    // removed. They are the bounds restored when full screen ends.
                    preFullScreenWindowBounds = Bounds;
                    var bound = Screen.FromControl(this).Bounds;
                    if ((bool)SettingsManager.GetSettingInstance<StartupSettings>().TaskbarMouseAccessFullscreen)
                    {
                        // Leaves the bottom pixel row of the screen uncovered when the
                        // TaskbarMouseAccessFullscreen setting is on.
                        bound.Height -= 1;
                    }
                    Bounds = bound;
                    // The current taskbar state is read before auto-hide is forced, so it can be
                    // restored when full screen is turned off.
                    preFullScreenTaskbarState = GetTaskbarState();
                    SetTaskbarState(AppBarStates.AutoHide);
                    // Bring the main form upfront when graphics cards are doing something really heavy
                    TopMost = true;
                    // Turning TopMost on and then off raises the form once without keeping it
                    // above other windows.
                    BringToFront();
                    TopMost = false;
                }
                else
                {
                    //Remove fullscreen
                    Bounds = preFullScreenWindowBounds;
                    // The restore order is the reverse of the entry order: bounds first, then the
                    // border, then the saved window state.
                    FormBorderStyle = FormBorderStyle.Sizable; // Normal
                    WindowState = preFullScreenWindowState;
                    SetTaskbarState(preFullScreenTaskbarState);
                }
                if (!m_bFullScreen)
                {
                    UpdateKioskModeTitleBar();
                }
                SetupLayoutOfMainMenu();
                SetupLayoutOfTabModular();
                SetupLayoutOftbrMain();
                UpdateAutoViewFullScreenPosition();
                if (!m_bFullScreen)
                {
                    ResetMainToolbarButtonWidths();
                }
                SetupLayoutOfpanelSiteAndCameraGroups();
                LayoutUserAuditUI();
                if (sstModular.Visible)
                {
                    // When the modular strip is visible, the Live tab is reselected after the
                    // layout change.
                    TabModular.SetSelectedPage(TabModularId.TabLive);
                }
                //Unlock updates and redraw layouts
                CSnapLayout.UnlockSnapLayoutUpdates(true);
                SuppressThemeUpdates = false;
                SaveWindowState();

            }
            // The mouse position timer runs only while in full screen. This line runs even when
            // the value did not change.
            tmrMousePosition.Enabled = m_bFullScreen;
        }
    }

    /// <summary>
    /// Sends the Win32 app bar message to the taskbar window, found by the shell class name
    /// Shell_TrayWnd, to set its auto-hide or always-on-top state.
    /// </summary>
    private void SetTaskbarState(AppBarStates option)
    {
        var mybar = new APPBARDATA();
        // The API requires cbSize to hold the size of the structure.
        mybar.cbSize = (uint)Marshal.SizeOf(mybar);
        mybar.hWnd = Win32.FindWindow("Shell_TrayWnd", null);
        mybar.lParam = (int)option;
        // ABM_SETSTATE
        Win32.SHAppBarMessage(10u, ref mybar);
    }

    /// <summary>
    /// Reads the current taskbar state flags and casts them to AppBarStates.
    /// </summary>
    private AppBarStates GetTaskbarState()
    {
        var mybar = new APPBARDATA();
        mybar.cbSize = (uint)Marshal.SizeOf(mybar);
        mybar.hWnd = Win32.FindWindow("Shell_TrayWnd", null);
        // ABM_GETSTATE
        return (AppBarStates)(int)Win32.SHAppBarMessage(4u, ref mybar);
    }

    /// <summary>
    /// Applies CPU monitoring and auto logoff settings and closes all playbacks. Any exception is
    /// swallowed, so a failure partway through leaves the settings applied so far in place.
    /// </summary>
    private void LoadClientSettings()
    {
        try
        {
            MonitorCPUUsage = (bool)SettingsManager.GetSettingInstance<HardwareSettings>().IsMonitorCPUUsage;

            CloseAllPlaybacks();
            // Auto logoff is reset to off before one of the branches below turns it on.
            Program.AutoLogoffEnabled = false;
            // A logged-on user with a real name, one that is not the localized "log on not
            // enabled" placeholder, gets auto logoff only if the app requires logging in first and
            // that user has it enabled. The user's own timeout is used.
            if (Program.LoggedOnUser != null &&
                !(string.IsNullOrEmpty(Program.LoggedOnUser.UserName))
                && Program.LoggedOnUser.UserName != Languages.GetLanString("IDS_CLIENT_LOG_ON_NOT_ENABLED"))
            {
                Program.AutoLogoffEnabled =
                    (bool)SettingsManager.GetSettingInstance<StartupSettings>().LoginAppFirst &&
                    Program.LoggedOnUser.AutoLogoffEnabled;
                Program.AutoLogoffTimeoutMinutes = Program.LoggedOnUser.AutoLogoffTimeoutMinutes;
            }
            else if ((bool)SettingsManager.GetSettingInstance<StartupSettings>().UseClientAsMainInterface)
            {
                // In main-interface mode without a user, the timeout comes from the main interface
                // settings. A timeout of 0 disables auto logoff, and 15 enables it with 15
                // minutes.
                Program.AutoLogoffTimeoutMinutes =
                    (int)SettingsManager.GetSettingInstance<MainInterfaceSettings>().MainUIAutoLogoffTimeout;
                Program.AutoLogoffEnabled = (Program.AutoLogoffTimeoutMinutes > 0);
            }
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Reapplies settings after the settings dialog. Playbacks are closed and the destination cache
    /// is cleared before the virtual switch is reinitialized. The input device handler then
    /// rebuilds the switch menus from the disabled state, the alarm view is updated, and the scrub
    /// downloader and scavenger are restarted.
    /// </summary>
    private void SaveClientSettings()
    {
        MonitorCPUUsage = (bool)SettingsManager.GetSettingInstance<HardwareSettings>().IsMonitorCPUUsage;

        CloseAllPlaybacks();
        RunningPlaybacksManager.SelectedDestinationsCache.Clear();
        LocalServices.VirtualSwitchModule.VirtualSwitch.ReInitialize();
        StartInputDeviceHandler();
        LocalServices.AlarmsModule.UpdateSettings2AlarmsView();

        // Restart scrub processes
        ScrubDownloader.Restart();
        ScrubScavenger.Restart();
    }

    /// <summary>
    /// Shows the client settings dialog modally. On OK it saves the connection timeout and the full
    /// screen flag and reapplies the settings. It then either restarts the process, logs the user
    /// on again, or reloads the settings and reconnects servers.
    /// </summary>
    private void ShowClientSettings()
    {
        // make sure to disable Automation Connection on settings change
        AutomationProcessManager.CanHandleAutomationRequest = false;
        using (frmClientSettings clsSettings = new frmClientSettings())
        {
            StartupSettings currentStartupSettings = SettingsManager.GetSettingInstance<StartupSettings>();
            // The startup full screen flag is read before the dialog, so it can be compared with
            // the value the same settings object holds afterwards.
            bool bIsFullScreen = currentStartupSettings.StartupFullscreen.Value;
            if (clsSettings.ShowDialog() == DialogResult.OK)
            {
                Program.ServerConnectionTimeoutSeconds = (int)SettingsManager.GetSettingInstance<StartupSettings>().ServerConnectionTimeoutSeconds;

                // Records whether the window is in full screen now, as DWORD -1 or 0.
                CRegistry.WriteRegKey(Microsoft.Win32.RegistryValueKind.DWord, Registry.CurrentUser, "Software\\ZENLELIX Tech\\Vigil Client",
                  "ClosedInFullscreenMode", (FullScreen ? -1 : 0).ToString());

                SaveClientSettings();

                // Deactivate fullscreen mode if it is active but the
                // client settings no longer start in fullscreen.
                if (bIsFullScreen && !currentStartupSettings.StartupFullscreen.Value)
                {
                    FullScreen = false;
                }

                if (clsSettings.ClientRestartRequired)
                {
                    // The restart path closes this form and starts a new copy of the executable
                    // with the "restart" argument. It returns before the alarm module runs and
                    // before automation is allowed again.
                    clientRestarting = true;
                    Close();
                    Process.Start(Process.GetCurrentProcess().MainModule.FileName, "restart");
                    return;
                }
                else
                {
                    // This flag is cleared whenever the dialog returns OK and no restart is
                    // needed.
                    _areServersManagedByLocal = false;
                    if ((bool)SettingsManager.GetSettingInstance<StartupSettings>().LoginAppFirst)
                    {
                        // When logging in first is required, the current user is logged off. With
                        // auto logon, the first history entry marked for auto logon is logged on
                        // and the settings are reloaded. If no entry is marked, the logon prompt
                        // is shown.
                        LogoffHandle();
                        if ((bool)currentStartupSettings.AutoLogonEnabled)
                        {
                            Program.LoggedOnUser = null;
                            foreach (KeyValuePair<string, CLogin> entry in SettingsManager.GetSettingInstance<LoginAccountsHistory>().LoginAccounts.VolatileValue)
                            {
                                if (entry.Value.IsAutoLogonUser)
                                {
                                    Program.LoggedOnUser = entry.Value;
                                    LoadSettings();
                                    LoadServerListSettings(false);
                                    break;
                                }
                            }
                            if (Program.LoggedOnUser == null)
                            {
                                Logon();
                            }
                        }
                        else
                        {
                            Logon();
                        }
                    }
                    else
                    {
                        //Check if the server is connected before the setting is changed
                        List<string> arrServerConnectedGuid = new List<string>();
                        if (LocalServices.DvrServers != null)
                        {
                            foreach (CServer svr in LocalServices.DvrServers.Where(s => s.LoggedOn))
                            {
                                arrServerConnectedGuid.Add(svr.GUID);
                            }
                        }
                        LoadSettings();
                        LocalServices.LiveProvider.Initialize();
                        LoadServerListSettings(false);

                        //Login the server that was connected
                        foreach (string sSvrGuid in arrServerConnectedGuid)
                        {
                            DoLogin(sSvrGuid, false, false, false, true,
                              out _, out _, out _, null, false, true, true, false);
                        }
                    }
                    UpdateToolbarsAndMenus();
                }
            }
        }
        // The alarm module runs after the dialog whether it returned OK or was cancelled.
        LocalServices.AlarmsModule.Run();
        // re-enable automation connections on settings change
        AutomationProcessManager.CanHandleAutomationRequest = true;
        AutomationProcessManager.ExecuteDelayedRequest();
    }

    #endregion

    #region Snap Layout

    /// <summary>
    /// Shows the multipage toggle only when at least one snap layout box exists and multipage mode
    /// is enabled. The live and playback page items are enabled only when their pages have boxes.
    /// The modular strip is shown only outside full screen.
    /// </summary>
    public void UpdateSnapLayoutUI()
    {
        //New multi page code

        bool mutipage = CSnapLayout.GetSnapLayoutBoxCount("") > 0 && (bool)SettingsManager.GetSettingInstance<StartupSettings>().SnapLayoutMultipageModeEnabled;

        tbrMain.Items["TogglePage"].Visible = mutipage;
        ((ToolStripDropDownItem)(((ToolStripSplitButton)(tbrMain.Items["TogglePage"])))).DropDownItems["LivePage"].Enabled = CSnapLayout.GetSnapLayoutBoxCount("live") > 0;
        ((ToolStripDropDownItem)(((ToolStripSplitButton)(tbrMain.Items["TogglePage"])))).DropDownItems["PlaybackPage"].Enabled = CSnapLayout.GetSnapLayoutBoxCount("Playback") > 0;

        sstModular.Visible = !FullScreen;
        TabModular.SetPageVisible(TabModularId.TabLayout, false);
        UpdateMainToolbarCaptions();
        UpdateModularToolbar();
        LayoutUserAuditUI();
    }

    private void SaveAspectRatioSettings()
    {
        SettingsManager.GetSettingInstance<AspectRatioSettings>().Save();
    }

    /// <summary>
    ///     load to change the size of camera panel.
    /// </summary>
    public void LoadCamerasPanelSettings()
    {
        // Retrieve user-configured size
        string filePath = ConfigFiles.GetIniFileName("ClientSettings.dat");
        // A missing or unparsable entry yields -1. That value is below the minimum width, so the
        // check below keeps the panel's current width.
        int nSidebarWidth = NoneExceptionConvert.ToInt32WithDefault(IniFileAccessor.GetIniString(filePath, "Window", "CamerasWidth", "-1"), -1);

        // Check if the value is valid.
        // These prevent a collapsed panel
        if (nSidebarWidth < pnlSiteAndCameraGroups.MinimumSize.Width
          || nSidebarWidth > (Width * 0.8))
        {
            nSidebarWidth = pnlSiteAndCameraGroups.Width;
        }

        // While the main form is still loading, the stored visibility is not read, so isVisible
        // stays false and the sidebar button ends up unchecked.
        bool isVisible = false;
        if (!_isMainFormLoading)
        {
            //  Retrieve visible or invisible setting.
            isVisible =
              NoneExceptionConvert.ToInt32WithDefault(IniFileAccessor.GetIniString(filePath, "Window", "CamerasVisible", "1"), 1).Equals(1);

            // Update UI
            try
            {
                // This runs before the stored width is applied, so the save inside
                // ShowHideSidePannel writes the panel's current width. Exceptions are swallowed,
                // so a failure here does not stop the width from being applied.
                ShowHideSidePannel(isVisible, false);
            }
            catch (Exception)
            {

            }
        }

        // Panel width
        pnlSiteAndCameraGroups.Width = nSidebarWidth;

        // Pull button.
        ((ToolStripButton)(tbrMain.Items["Sidebar"])).Checked = isVisible;
    }

    /// <summary>
    ///     Save new settings when cameras panel width is changed.
    /// </summary>
    private void SaveCamerasPanelSettings(bool bFullScreen)
    {
        // The width is always saved. Visibility goes to a separate key in full screen. The load
        // method reads only the windowed visibility key.
        string filePath = ConfigFiles.GetIniFileName("ClientSettings.dat");
        IniFileAccessor.SetIniString(filePath, "Window", "CamerasWidth", pnlSiteAndCameraGroups.Width.ToString());
        if (bFullScreen)
        {
            IniFileAccessor.SetIniString(filePath, "Window", "FullScreenCamerasVisible", (pnlSiteAndCameraGroups.Visible ? 1 : 0).ToString());
        }
        else
        {
            IniFileAccessor.SetIniString(filePath, "Window", "CamerasVisible", (pnlSiteAndCameraGroups.Visible ? 1 : 0).ToString());
        }
    }

    #endregion

    #region Search form
    /// <summary>
    /// Show Search screen with a specific server and camera
    /// </summary>
    /// <param name="oServer"></param>
    /// <param name="nCameraNumber">equal -1 not included camera</param>
    /// <param name="suppresAutoSearch">dont perform a search when the form opens</param>
    public void ShowSearchScreen(CServer oServer = null, int nCameraNumber = -1, bool suppresAutoSearch = false)
    {
        // A minimized server form is restored before the search screen is shown.
        var sf = LocalServices.ServersUi.ServerForm;
        if (sf != null)
        {
            if (sf.WindowState == FormWindowState.Minimized)
            {
                sf.WindowState = FormWindowState.Normal;
            }
        }

        LocalServices.SearchUi.Show(this, suppresAutoSearch);
        // The search runs only when a server is given, the search form accepts that server, and
        // the camera number is at least 0. With the default -1, the form is only shown and may
        // have the server set.
        if (oServer != null
          && (LocalServices.SearchUi.SearchForm?.SetServerToSearch(oServer) ?? false)
          && nCameraNumber >= 0)
        {
            // All cameras of the server are set first, and then the single requested camera is
            // set, before the retrieval starts.
            LocalServices.SearchUi.SearchForm!.SetAllCams(oServer);
            LocalServices.SearchUi.SearchForm!.SetCameras(oServer, new List<int> { nCameraNumber });

            LocalServices.SearchUi.SearchForm!.Retrieve(true, true, null);
        }
    }
    #endregion

    #region Server list
    /// <summary>
    /// Relogin server.
    /// </summary>
    /// <param name="srv">Server to re-login.</param>
    /// <param name="bEnsureVisible">Show server in view even if nothing was changed</param>
    /// <remarks>
    /// Re-login is needed when client settings change
    /// so that the server list will refresh its images
    /// with the configured values.
    /// In addition, client settings values are read
    /// when login is successful.
    /// </remarks>
    private void Relogin(CServer srv, bool bEnsureVisible)
    {
        // Does nothing unless the NotNull check on the server passes.
        if (CGlobals.NotNull(srv, nameof(srv)))
        {
            DoLogin(srv.GUID, true, true, bEnsureVisible, true, false, false);   //this closes old window and opens a new one so that ordering of the server list is recalculated 
        }
    }

    #endregion
}
