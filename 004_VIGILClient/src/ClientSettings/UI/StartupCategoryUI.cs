/*
 * Builds the Startup page of the client settings dialog and keeps its controls in step with
 * several settings objects. The constructor fills every control from the startup, login history,
 * Garbenia and VCM settings while IsLoading is true. After that, each control's event handler
 * writes its new state straight into the matching setting's Value and calls OnChanging. Some
 * handlers keep choices exclusive, such as VCM management against client login and auto logon to
 * all servers against single-user auto login, and some open editing dialogs through PerformClick.
 * Save and Cancel go through the base class and then to each extra settings object that changed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VIGILClient.VIGILCom.VigilCommon;
using Vigil.Gui;
using Vigil.Gui.Ctrl;
using Vigil.Localization;
using Vigil.Patterns.Setting;

namespace VIGILClient.ClientSettings.UI
{
    /// <summary>
    /// Handlers write into setting Value properties as the user edits; keeping or discarding those
    /// edits is left to Save and Cancel.
    /// </summary>
    internal class StartupCategoryUI : SettingGroupUIBase
    {
        #region Variables
        private readonly StartupSettings startupSettings = SettingsManager.GetSettingInstance<StartupSettings>();
        private readonly LoginAccountsHistory loginAccountSettings = SettingsManager.GetSettingInstance<LoginAccountsHistory>();
        private readonly GarbeniaSettings garbeniaSettings = SettingsManager.GetSettingInstance<GarbeniaSettings>();
        private readonly VCMSettings vcmSettings = SettingsManager.GetSettingInstance<VCMSettings>();
        /// <summary>
        /// True only while the constructor fills the controls. Handlers that check it return early,
        /// so loading opens no dialog and clears no opposing auto-logon box. Handlers without the
        /// check still run when a loaded value changes a control, and they write that same value
        /// back.
        /// </summary>
        private bool IsLoading { get; set; }
        #endregion Variables

        #region Controls
        public CheckBox chkSnapLayoutMultiPage;
        public Label lblSnapLayoutAspectRatio;
        public CheckBox chkAutoHideFullScreenToolbar;
        public CheckBox chkStartFullScreen;
        public CheckBox chkAutoLogon;
        public Button btnSetAutoLogonUser;
        public Label lblCurrentUser;
        public CheckBox chkRememberVCMSiteLogin;
        public CheckBox chkPreserveVCMServerListHierarchy;
        public CheckBox chkVCMMultiSite;
        public VigilNumericUpDown udServerConnectionTimeoutSeconds;
        public Label lblTimeoutSeconds;
        public Label lblServerConnectionTimeout;
        public CheckBox chkPromptLogon;
        public CheckBox chkDisplayAll;
        public CheckBox chkAutoLogonToAllServer;
        public CheckBox chkShowCameraNumber;
        public CheckBox chkBlackTheme;
        public CheckBox chkTaskbarMouseAccessFullscreen;
        private GroupBox fraDisplaySettings;
        private GroupBox fraLogonSettings;
        private VigilComboBox cmbSnapLayoutAspectRatio;
        private TableLayoutPanel tableLayoutPanelLogon;
        private TableLayoutPanel tableLayoutPanelDisplay;
        private FlowLayoutPanel flowLayoutPanel1;
        private FlowLayoutPanel flowLayoutAutoLogon;
        private TableLayoutPanel tableLayoutStartup;
        private CheckBox chkGarbenia;
        private FlowLayoutPanel flowLayoutGarbenia;
        private Button btnGarbeniaLogins;
        private Button btnGarbeniaSettings;
        private GroupBox fraStartupBehavior;
        private TableLayoutPanel tableLayoutPanel1;
        private FlowLayoutPanel flowLayoutPanel3;
        private Label connectionsSeperator;
        public CheckBox chkEnableFullScreenButton;
        private CheckBox chkAllowMultipleInstances;
        public GroupBox fraStartup;
        public CheckBox chkShowSplashScreen;
        public CheckBox chkClientLogin;
        public CheckBox chkMngVCM;
        public Button cmdSetVcm;
        public Button cmdSetLogin;
        #endregion Controls

        /// <summary>
        /// Order matters here: the controls must exist before IntializeSettingsToUI sets them, and
        /// IsLoading must stay true across that fill so the guarded handlers, and the dialogs they
        /// would open, are skipped.
        /// </summary>
        public StartupCategoryUI() : base(SettingsManager.GetSettingInstance<StartupSettings>())
        {
            IsLoading = true;

            this.InitializeComponent();

            this.DisableAutoTabOrder = true;

            IntializeSettingsToUI();

            // The Garbenia settings are injected only after the UI has been filled from them.
            this.InjectSetting(garbeniaSettings);

            IsLoading = false;
        }

        #region Overrides
        public override void Save()
        {
            // The base class handles the startup settings passed to its constructor. The login
            // history, Garbenia and VCM settings are separate instances, so each is saved here,
            // and only when dirty.
            base.Save();

            if (loginAccountSettings.IsDirty)
            {
                loginAccountSettings.Save();
            }

            if (garbeniaSettings.IsDirty)
            {
                garbeniaSettings.Save();
            }

            if (vcmSettings.IsDirty)
            {
                vcmSettings.Save();
            }
        }

        public override void Cancel()
        {
            // Same split as Save: the base class cancels the startup settings, and the three extra
            // instances are rolled back only if they changed.
            base.Cancel();

            if (loginAccountSettings.IsDirty)
            {
                loginAccountSettings.Cancel();
            }

            if (garbeniaSettings.IsDirty)
            {
                garbeniaSettings.Cancel();
            }

            if (vcmSettings.IsDirty)
            {
                vcmSettings.Cancel();
            }
        }

        /// <summary>
        /// Replaces the designer texts with localized strings. Buttons that open a dialog get "..."
        /// appended, and field labels get a trailing colon.
        /// </summary>
        protected override void LoadResourceStrings()
        {
            base.LoadResourceStrings();
            fraStartup.Text = Languages.GetLanString("IDS_TABSTARTUP");
            fraDisplaySettings.Text = Languages.GetLanString("IDS_DISPLAY");
            cmdSetVcm.Text = Languages.GetLanString("IDS_VCM_SETTINGS") + "...";
            chkRememberVCMSiteLogin.Text = Languages.GetLanString("IDS_REMEMBER_DVR_USERNAME_PASSWORD_WHEN_USING_VCM");
            chkPreserveVCMServerListHierarchy.Text = Languages.GetLanString("IDS_PRESERVE_SERVER_LIST_HIERARCHY");
            chkVCMMultiSite.Text = Languages.GetLanString("IDS_MULTISITE_MODE");
            chkDisplayAll.Text = Languages.GetLanString("IDS_DISPLAY_ALL_CAMERAS");
            chkAutoLogonToAllServer.Text = Languages.GetLanString("IDS_AUTOLOGON_ALLSERVERS");
            chkPromptLogon.Text = Languages.GetLanString("IDS_PROMPT_LOGON");
            lblSnapLayoutAspectRatio.Text = Languages.GetLanString("IDS_VIDEO_ASPECT_RATIO") + ":";
            chkSnapLayoutMultiPage.Text = Languages.GetLanString("IDS_SEPARATE_PAGES_LIVE_PLAYBACK");
            chkStartFullScreen.Text = Languages.GetLanString("IDS_CLIENT_START_FULLSCREEN");
            chkAutoHideFullScreenToolbar.Text = Languages.GetLanString("IDS_CLIENT_AUTOHIDE_FULLSCREEN_TOOLBAR");
            chkTaskbarMouseAccessFullscreen.Text = Languages.GetLanString("IDS_FULLSCREEN_MOUSE_TASKBAR_ACCESS");
            lblServerConnectionTimeout.Text = Languages.GetLanString("IDS_CONNECTIONTIMEOUT") + ":";
            lblTimeoutSeconds.Text = Languages.GetLanString("IDS_SECONDS");
            chkShowSplashScreen.Text = Languages.GetLanString("IDS_SHOWCLIENTSPLASHSCREEN");
            chkShowCameraNumber.Text = Languages.GetLanString("IDS_SHOW_CAMERA_NUMBER");
            btnGarbeniaSettings.Text = Languages.GetLanString("IDS_SETTINGS") + "...";
            chkMngVCM.Text = Languages.GetLanString("IDS_VCM");
            chkGarbenia.Text = Languages.GetLanString("IDS_GARBENIA");
            fraLogonSettings.Text = Languages.GetLanString("IDS_CONNECTIONS");
            btnGarbeniaLogins.Text = Languages.GetLanString("IDS_MANAGE_GARBENIA_LOGINS") + "...";
            chkClientLogin.Text = Languages.GetLanString("IDS_ENABLECLIENTLOGIN");
            cmdSetLogin.Text = Languages.GetLanString("IDS_CLIENT_LOGINS") + "...";
            fraStartupBehavior.Text = Languages.GetLanString("IDS_STARTUP_BEHAVIOR");
            chkAutoLogon.Text = Languages.GetLanString("IDS_AUTO_LOGIN");
            btnSetAutoLogonUser.Text = Languages.GetLanString("IDS_SET_AUTO_LOGON_USER") + "...";
            chkBlackTheme.Text = Languages.GetLanString("IDS_DARK_THEME");
            chkEnableFullScreenButton.Text = Languages.GetLanString("IDS_ENABLE_FULL_SCREEN_BUTTON");
            chkAllowMultipleInstances.Text = Languages.GetLanString("IDS_ALLOW_MULTIPLE_APP_INSTANCES");
        }
        #endregion Overrides

        #region Functions
        /// <summary>
        /// Copies the stored settings into the controls. Assigning Checked, SelectedIndex or Value
        /// raises the matching handler whenever the new value differs from the designer value, so
        /// IsLoading must already be true when this runs.
        /// </summary>
        private void IntializeSettingsToUI()
        {
            // When the client is the main interface, the VCM and client login options and the
            // whole startup behavior group are hidden. The handlers below also keep ManagedByVCM
            // and LoginAppFirst false in this mode.
            if (startupSettings.UseClientAsMainInterface)
            {
                chkMngVCM.Visible = false;
                cmdSetVcm.Visible = false; // hidden because VCM is required for this setting
                chkRememberVCMSiteLogin.Visible = false; // hidden because VCM is required for this setting
                chkPreserveVCMServerListHierarchy.Visible = false; // hidden because VCM is required for this setting
                chkVCMMultiSite.Visible = false; // hidden because VCM is required for this setting

                connectionsSeperator.Visible = false;
                chkClientLogin.Visible = false; // checkbox
                cmdSetLogin.Visible = false; // set user
                chkAutoLogon.Visible = false; // checkbox
                flowLayoutAutoLogon.Visible = false;
                fraStartupBehavior.Visible = false;
            }

            // Manage By VCM
            chkMngVCM.Checked = startupSettings.ManagedByVCM;
            // The VCM sub-options can be used only while VCM management is checked.
            cmdSetVcm.Enabled = chkMngVCM.Checked;
            chkRememberVCMSiteLogin.Checked = startupSettings.RememberVCMSiteLogin;
            chkRememberVCMSiteLogin.Enabled = chkMngVCM.Checked;
            chkPreserveVCMServerListHierarchy.Checked = startupSettings.PreserveVCMServerListHierarchy;
            chkPreserveVCMServerListHierarchy.Enabled = chkMngVCM.Checked;
            chkVCMMultiSite.Checked = startupSettings.VCMMultiSite;
            chkVCMMultiSite.Enabled = chkMngVCM.Checked;

            // VCM management and client login exclude each other, so client login is locked while
            // VCM is checked.
            chkClientLogin.Enabled = !chkMngVCM.Checked;

            chkClientLogin.Checked = startupSettings.LoginAppFirst;
            cmdSetLogin.Enabled = chkClientLogin.Checked;
            chkAutoLogon.Enabled = chkClientLogin.Checked;
            chkAutoLogon.Checked = startupSettings.AutoLogonEnabled;
            // The auto-logon user button and its label need both client login and auto login to be
            // checked.
            btnSetAutoLogonUser.Enabled = chkClientLogin.Checked && chkAutoLogon.Checked;
            lblCurrentUser.Enabled = chkClientLogin.Checked && chkAutoLogon.Checked;
            lblCurrentUser.Text = GetCurrentUserName();

            chkAutoLogonToAllServer.Checked = startupSettings.AutoLogonServers;
            // Display all cameras applies only while auto logon to all servers is on.
            chkDisplayAll.Enabled = chkAutoLogonToAllServer.Checked;
            chkDisplayAll.Checked = startupSettings.DisplayAllAvailableCameras;

            chkPromptLogon.Checked = startupSettings.PromptAutoLogonFailure;

            // Splash Screen/black theme etc..
            chkShowSplashScreen.Checked = startupSettings.ShowSplash;
            chkShowCameraNumber.Checked = startupSettings.ShowCameraNumber;
            chkBlackTheme.Checked = startupSettings.BlackTheme;
            chkEnableFullScreenButton.Checked = startupSettings.EnableFullScreenButton;
            chkAllowMultipleInstances.Checked = startupSettings.AllowMultiInstances;

            // Aspect Ratio
            chkSnapLayoutMultiPage.Checked = startupSettings.SnapLayoutMultipageModeEnabled;
            chkStartFullScreen.Checked = startupSettings.StartupFullscreen;
            chkAutoHideFullScreenToolbar.Checked = startupSettings.AutoHideFullScreenToolbar;
            chkTaskbarMouseAccessFullscreen.Checked = startupSettings.TaskbarMouseAccessFullscreen;
            // Any stored ratio at or below 1.5 selects 4:3, and anything above it selects 16:9.
            // For example, 4/3 ≈ 1.333 gives 1.333 − 1.5 = −0.167, which is below double.Epsilon,
            // so the index is 0. 16/9 ≈ 1.778 gives 0.278, so the index is 1. When the index
            // changes, the SelectedIndexChanged handler writes back exactly 4/3 or 16/9.
            cmbSnapLayoutAspectRatio.SelectedIndex = startupSettings.SnapLayoutDesiredVideoAspectRatio - 1.5 < double.Epsilon ? 0 : 1;

            // Connection Timeout
            udServerConnectionTimeoutSeconds.Value = startupSettings.ServerConnectionTimeoutSeconds;

            // Garbenia
            chkGarbenia.Checked = garbeniaSettings.GarbeniaEnabled;
        }
        #endregion Functions

        #region Event Handlers
        /// <summary>
        /// Auto logon to all servers and single-user auto login exclude each other. Checking this
        /// box unchecks chkAutoLogon, whose handler then clears AutoLogonEnabled. Unchecking it
        /// leaves auto login as it is.
        /// </summary>
        private void ChkAutoLogonToAllServer_CheckedChanged(object sender, EventArgs e)
        {
            if (IsLoading) { return; } // exit if load is being performed, do not save anything and trigger changes

            startupSettings.AutoLogonServers.Value = chkAutoLogonToAllServer.Checked;
            chkDisplayAll.Enabled = chkAutoLogonToAllServer.Checked;
            if (chkAutoLogonToAllServer.Checked)
            {
                chkAutoLogon.Checked = false;
            }
            OnChanging(new EventArgs());
        }

        /// <summary>
        /// This handler has no IsLoading check, so it also runs when loading changes the box.
        /// </summary>
        private void ChkDisplayAll_CheckedChanged(object sender, EventArgs e)
        {
            startupSettings.DisplayAllAvailableCameras.Value = chkDisplayAll.Checked;
            OnChanging(new EventArgs());
        }

        /// <summary>
        /// UpdateLoginMethodUI runs first so that cmdSetVcm is enabled exactly when this box is
        /// checked. PerformClick does nothing on a disabled button, so the VCM editor opens only
        /// when the box is being checked.
        /// </summary>
        private void ChkMngVCM_CheckedChanged(object sender, EventArgs e)
        {
            UpdateLoginMethodUI();

            // The stored flag stays false when the client is the main interface, whatever the box
            // shows.
            startupSettings.ManagedByVCM.Value = chkMngVCM.Checked && !startupSettings.UseClientAsMainInterface;

            cmdSetVcm.PerformClick();
            OnChanging(new EventArgs());
        }

        private void ChkPromptLogon_CheckedChanged(object sender, EventArgs e)
        {
            startupSettings.PromptAutoLogonFailure.Value = chkPromptLogon.Checked;
            OnChanging(new EventArgs());
        }

        private void ChkShowSplashScreen_CheckedChanged(object sender, EventArgs e)
        {
            startupSettings.ShowSplash.Value = chkShowSplashScreen.Checked;
            OnChanging(new EventArgs());
        }

        private void ChkShowCameraNumber_CheckedChanged(object sender, EventArgs e)
        {
            startupSettings.ShowCameraNumber.Value = chkShowCameraNumber.Checked;
            OnChanging(new EventArgs());
        }

        /// <summary>
        /// Same pattern as the VCM box: UpdateLoginMethodUI enables cmdSetLogin only while this box
        /// is checked, so the logins dialog opens on checking and not on unchecking.
        /// </summary>
        private void ChkClientLogin_CheckedChanged(object sender, EventArgs e)
        {
            UpdateLoginMethodUI();

            cmdSetLogin.PerformClick();
            startupSettings.LoginAppFirst.Value = chkClientLogin.Checked && !startupSettings.UseClientAsMainInterface;
            OnChanging(new EventArgs());
        }

        /// <summary>
        /// Checking auto login unchecks auto logon to all servers and then opens the user chooser.
        /// The button is enabled first because PerformClick ignores a disabled button.
        /// </summary>
        private void ChkAutoLogon_CheckedChanged(object sender, EventArgs e)
        {
            if (IsLoading) { return; } // exit if load is being performed, do not save anything and trigger changes

            startupSettings.AutoLogonEnabled.Value = chkAutoLogon.Checked;
            btnSetAutoLogonUser.Enabled = chkAutoLogon.Checked;
            lblCurrentUser.Enabled = chkAutoLogon.Checked;

            if (chkAutoLogon.Checked)
            {
                chkAutoLogonToAllServer.Checked = false;
                btnSetAutoLogonUser.PerformClick(); // auto logon, select Auto Logon User
            }

            OnChanging(e);
        }

        /// <summary>
        /// The decimal value is cast to int, which drops any fraction.
        /// </summary>
        private void UdServerConnectionTimeoutSeconds_ValueChanged(object sender, EventArgs e)
        {
            startupSettings.ServerConnectionTimeoutSeconds.Value = (int)udServerConnectionTimeoutSeconds.Value;
            OnChanging(new EventArgs());
        }

        /// <summary>
        /// Each server is cloned before the dialog sees it, so cancelling the dialog leaves the
        /// setting's own objects untouched. On OK, the dialog's list replaces the value and the VCM
        /// settings are injected into the page.
        /// </summary>
        private void CmdSetVcm_Click(object sender, EventArgs e)
        {
            if (IsLoading) { return; } // exit if load is being performed, do not save anything and trigger changes

            var parseServers = new List<CVCMInfo>();

            VCMSettings vcmSetting = SettingsManager.GetSettingInstance<VCMSettings>();
            vcmSetting.Apply(); // apply current value before reading it again

            foreach (CVCMInfo srv in vcmSetting.VCMs.Value)
            {
                parseServers.Add((CVCMInfo)srv.Clone());
            }

            using (var frmEditVcm = new frmEditVCMs(parseServers))
            {
                if (frmEditVcm.ShowDialog() == DialogResult.OK)
                {
                    SettingsManager.GetSettingInstance<VCMSettings>().VCMs.Value = frmEditVcm.VCMServers;
                    this.InjectSetting(SettingsManager.GetSettingInstance<VCMSettings>());
                    OnChanging(new EventArgs());
                }
            }
        }

        /// <summary>
        /// The dialog gets a new dictionary built from the volatile login map, so adding or
        /// removing entries there does not touch the setting until OK. On OK, the setting is
        /// injected and its value is replaced with the dialog's EditingLogins.
        /// </summary>
        private void CmdSetLogin_Click(object sender, EventArgs e)
        {
            if (IsLoading) { return; } // exit if load is being performed, do not save anything and trigger changes

            LoginAccountsHistory logSetting = SettingsManager.GetSettingInstance<LoginAccountsHistory>();
            using (var frmManageLogins = new frmManageLogins(logSetting.LoginAccounts.VolatileValue.ToDictionary(kvp => kvp.Key, kvp => kvp.Value)))
            {
                if (frmManageLogins.ShowDialog() == DialogResult.OK)
                {
                    this.InjectSetting(logSetting);
                    logSetting.LoginAccounts.Value = frmManageLogins.EditingLogins;
                    OnChanging(new EventArgs());
                }
            }
        }
        #endregion Event Handlers

        #region Designer Code
        /// <summary>
        /// Builds the control tree, a docked group with three rows: display at row 0, connections
        /// at row 1 and startup behavior at row 2. It also wires every control event to the
        /// handlers in this class. The timeout box is limited to 10–60 seconds with 30 as its
        /// starting value, and both Garbenia buttons start disabled until chkGarbenia is checked.
        /// </summary>
        private void InitializeComponent()
        {
            fraStartup = new GroupBox();
            tableLayoutStartup = new TableLayoutPanel();
            fraStartupBehavior = new GroupBox();
            tableLayoutPanel1 = new TableLayoutPanel();
            flowLayoutPanel3 = new FlowLayoutPanel();
            udServerConnectionTimeoutSeconds = new VigilNumericUpDown();
            lblTimeoutSeconds = new Label();
            lblServerConnectionTimeout = new Label();
            chkPromptLogon = new CheckBox();
            chkDisplayAll = new CheckBox();
            chkAutoLogonToAllServer = new CheckBox();
            fraDisplaySettings = new GroupBox();
            tableLayoutPanelDisplay = new TableLayoutPanel();
            chkAutoHideFullScreenToolbar = new CheckBox();
            chkStartFullScreen = new CheckBox();
            chkSnapLayoutMultiPage = new CheckBox();
            flowLayoutPanel1 = new FlowLayoutPanel();
            lblSnapLayoutAspectRatio = new Label();
            cmbSnapLayoutAspectRatio = new VigilComboBox();
            chkBlackTheme = new CheckBox();
            chkShowCameraNumber = new CheckBox();
            chkShowSplashScreen = new CheckBox();
            chkTaskbarMouseAccessFullscreen = new CheckBox();
            chkEnableFullScreenButton = new CheckBox();
            chkAllowMultipleInstances = new CheckBox();
            fraLogonSettings = new GroupBox();
            tableLayoutPanelLogon = new TableLayoutPanel();
            connectionsSeperator = new Label();
            chkPreserveVCMServerListHierarchy = new CheckBox();
            chkRememberVCMSiteLogin = new CheckBox();
            cmdSetVcm = new Button();
            chkMngVCM = new CheckBox();
            chkVCMMultiSite = new CheckBox();
            chkClientLogin = new CheckBox();
            cmdSetLogin = new Button();
            chkAutoLogon = new CheckBox();
            chkGarbenia = new CheckBox();
            flowLayoutAutoLogon = new FlowLayoutPanel();
            btnSetAutoLogonUser = new Button();
            lblCurrentUser = new Label();
            flowLayoutGarbenia = new FlowLayoutPanel();
            btnGarbeniaLogins = new Button();
            btnGarbeniaSettings = new Button();
            fraStartup.SuspendLayout();
            tableLayoutStartup.SuspendLayout();
            fraStartupBehavior.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            flowLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)udServerConnectionTimeoutSeconds).BeginInit();
            fraDisplaySettings.SuspendLayout();
            tableLayoutPanelDisplay.SuspendLayout();
            flowLayoutPanel1.SuspendLayout();
            fraLogonSettings.SuspendLayout();
            tableLayoutPanelLogon.SuspendLayout();
            flowLayoutAutoLogon.SuspendLayout();
            flowLayoutGarbenia.SuspendLayout();
            this.SuspendLayout();
            // 
            // fraStartup
            // 
            fraStartup.AutoSize = true;
            fraStartup.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            fraStartup.Controls.Add(tableLayoutStartup);
            fraStartup.Dock = DockStyle.Fill;
            fraStartup.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            fraStartup.Location = new Point(0, 0);
            fraStartup.Name = "fraStartup";
            fraStartup.Size = new Size(660, 584);
            fraStartup.TabIndex = 0;
            fraStartup.TabStop = false;
            fraStartup.Text = "_Startup";
            // 
            // tableLayoutStartup
            // 
            tableLayoutStartup.AutoSize = true;
            tableLayoutStartup.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tableLayoutStartup.ColumnCount = 1;
            tableLayoutStartup.ColumnStyles.Add(new ColumnStyle());
            tableLayoutStartup.Controls.Add(fraStartupBehavior, 0, 2);
            tableLayoutStartup.Controls.Add(fraDisplaySettings, 0, 0);
            tableLayoutStartup.Controls.Add(fraLogonSettings, 0, 1);
            tableLayoutStartup.Dock = DockStyle.Fill;
            tableLayoutStartup.Location = new Point(3, 17);
            tableLayoutStartup.Name = "tableLayoutStartup";
            tableLayoutStartup.RowCount = 3;
            tableLayoutStartup.RowStyles.Add(new RowStyle());
            tableLayoutStartup.RowStyles.Add(new RowStyle());
            tableLayoutStartup.RowStyles.Add(new RowStyle());
            tableLayoutStartup.Size = new Size(654, 564);
            tableLayoutStartup.TabIndex = 0;
            // 
            // fraStartupBehavior
            // 
            fraStartupBehavior.AutoSize = true;
            fraStartupBehavior.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            fraStartupBehavior.Controls.Add(tableLayoutPanel1);
            fraStartupBehavior.Dock = DockStyle.Top;
            fraStartupBehavior.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            fraStartupBehavior.Location = new Point(3, 496);
            fraStartupBehavior.Name = "fraStartupBehavior";
            fraStartupBehavior.Size = new Size(648, 117);
            fraStartupBehavior.TabIndex = 2;
            fraStartupBehavior.TabStop = false;
            fraStartupBehavior.Text = "_Startup Behavior";
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.AutoSize = true;
            tableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tableLayoutPanel1.ColumnCount = 2;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Controls.Add(flowLayoutPanel3, 1, 3);
            tableLayoutPanel1.Controls.Add(lblServerConnectionTimeout, 0, 3);
            tableLayoutPanel1.Controls.Add(chkPromptLogon, 0, 2);
            tableLayoutPanel1.Controls.Add(chkDisplayAll, 0, 1);
            tableLayoutPanel1.Controls.Add(chkAutoLogonToAllServer, 0, 0);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(3, 17);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 4;
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tableLayoutPanel1.Size = new Size(642, 97);
            tableLayoutPanel1.TabIndex = 0;
            // 
            // flowLayoutPanel3
            // 
            flowLayoutPanel3.AutoSize = true;
            flowLayoutPanel3.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            flowLayoutPanel3.Controls.Add(udServerConnectionTimeoutSeconds);
            flowLayoutPanel3.Controls.Add(lblTimeoutSeconds);
            flowLayoutPanel3.Dock = DockStyle.Fill;
            flowLayoutPanel3.Location = new Point(147, 73);
            flowLayoutPanel3.Name = "flowLayoutPanel3";
            flowLayoutPanel3.Size = new Size(492, 21);
            flowLayoutPanel3.TabIndex = 15;
            flowLayoutPanel3.WrapContents = false;
            // 
            // udServerConnectionTimeoutSeconds
            // 
            udServerConnectionTimeoutSeconds.Anchor = AnchorStyles.Left;
            udServerConnectionTimeoutSeconds.BackColor = SystemColors.Window;
            udServerConnectionTimeoutSeconds.Cursor = Cursors.Default;
            udServerConnectionTimeoutSeconds.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            udServerConnectionTimeoutSeconds.ForeColor = SystemColors.WindowText;
            udServerConnectionTimeoutSeconds.Location = new Point(0, 0);
            udServerConnectionTimeoutSeconds.Margin = new Padding(0);
            udServerConnectionTimeoutSeconds.Maximum = new decimal(new int[] { 60, 0, 0, 0 });
            udServerConnectionTimeoutSeconds.Minimum = new decimal(new int[] { 10, 0, 0, 0 });
            udServerConnectionTimeoutSeconds.Name = "udServerConnectionTimeoutSeconds";
            udServerConnectionTimeoutSeconds.RightToLeft = RightToLeft.No;
            udServerConnectionTimeoutSeconds.Size = new Size(42, 21);
            udServerConnectionTimeoutSeconds.TabIndex = 0;
            udServerConnectionTimeoutSeconds.Value = new decimal(new int[] { 30, 0, 0, 0 });
            udServerConnectionTimeoutSeconds.ValueChanged += new EventHandler(UdServerConnectionTimeoutSeconds_ValueChanged);
            udServerConnectionTimeoutSeconds.KeyDown += Ud_KeyDown;
            // 
            // lblTimeoutSeconds
            // 
            lblTimeoutSeconds.Anchor = AnchorStyles.Left;
            lblTimeoutSeconds.BackColor = SystemColors.Control;
            lblTimeoutSeconds.Cursor = Cursors.Default;
            lblTimeoutSeconds.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblTimeoutSeconds.ForeColor = SystemColors.ControlText;
            lblTimeoutSeconds.Location = new Point(45, 4);
            lblTimeoutSeconds.Margin = new Padding(3);
            lblTimeoutSeconds.Name = "lblTimeoutSeconds";
            lblTimeoutSeconds.RightToLeft = RightToLeft.No;
            lblTimeoutSeconds.Size = new Size(53, 13);
            lblTimeoutSeconds.TabIndex = 1;
            lblTimeoutSeconds.Text = "_seconds";
            lblTimeoutSeconds.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblServerConnectionTimeout
            // 
            lblServerConnectionTimeout.Anchor = AnchorStyles.Left;
            lblServerConnectionTimeout.AutoSize = true;
            lblServerConnectionTimeout.BackColor = SystemColors.Control;
            lblServerConnectionTimeout.Cursor = Cursors.Default;
            lblServerConnectionTimeout.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblServerConnectionTimeout.ForeColor = SystemColors.ControlText;
            lblServerConnectionTimeout.Location = new Point(3, 77);
            lblServerConnectionTimeout.Margin = new Padding(3);
            lblServerConnectionTimeout.Name = "lblServerConnectionTimeout";
            lblServerConnectionTimeout.RightToLeft = RightToLeft.No;
            lblServerConnectionTimeout.Size = new Size(138, 13);
            lblServerConnectionTimeout.TabIndex = 14;
            lblServerConnectionTimeout.Text = "Set Connection Timeout to:";
            lblServerConnectionTimeout.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // chkPromptLogon
            // 
            chkPromptLogon.Anchor = AnchorStyles.Left;
            chkPromptLogon.AutoSize = true;
            tableLayoutPanel1.SetColumnSpan(chkPromptLogon, 2);
            chkPromptLogon.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            chkPromptLogon.Location = new Point(3, 50);
            chkPromptLogon.Name = "chkPromptLogon";
            chkPromptLogon.Size = new Size(179, 17);
            chkPromptLogon.TabIndex = 13;
            chkPromptLogon.Text = "_Prompt when Auto Logon fails.";
            chkPromptLogon.CheckedChanged += new EventHandler(ChkPromptLogon_CheckedChanged);
            // 
            // chkDisplayAll
            // 
            chkDisplayAll.Anchor = AnchorStyles.Left;
            chkDisplayAll.AutoSize = true;
            chkDisplayAll.BackColor = SystemColors.Control;
            tableLayoutPanel1.SetColumnSpan(chkDisplayAll, 2);
            chkDisplayAll.Cursor = Cursors.Default;
            chkDisplayAll.FlatStyle = FlatStyle.System;
            chkDisplayAll.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            chkDisplayAll.ForeColor = SystemColors.ControlText;
            chkDisplayAll.Location = new Point(30, 26);
            chkDisplayAll.Margin = new Padding(30, 3, 3, 3);
            chkDisplayAll.Name = "chkDisplayAll";
            chkDisplayAll.RightToLeft = RightToLeft.No;
            chkDisplayAll.Size = new Size(173, 18);
            chkDisplayAll.TabIndex = 12;
            chkDisplayAll.Text = "_Display all available cameras";
            chkDisplayAll.UseVisualStyleBackColor = false;
            chkDisplayAll.CheckedChanged += new EventHandler(ChkDisplayAll_CheckedChanged);
            // 
            // chkAutoLogonToAllServer
            // 
            chkAutoLogonToAllServer.Anchor = AnchorStyles.Left;
            chkAutoLogonToAllServer.AutoSize = true;
            tableLayoutPanel1.SetColumnSpan(chkAutoLogonToAllServer, 2);
            chkAutoLogonToAllServer.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            chkAutoLogonToAllServer.Location = new Point(3, 3);
            chkAutoLogonToAllServer.Name = "chkAutoLogonToAllServer";
            chkAutoLogonToAllServer.Size = new Size(212, 17);
            chkAutoLogonToAllServer.TabIndex = 11;
            chkAutoLogonToAllServer.Text = "_Auto Logon To All Servers On Startup";
            chkAutoLogonToAllServer.CheckedChanged += new EventHandler(ChkAutoLogonToAllServer_CheckedChanged);
            // 
            // fraDisplaySettings
            // 
            fraDisplaySettings.AutoSize = true;
            fraDisplaySettings.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            fraDisplaySettings.Controls.Add(tableLayoutPanelDisplay);
            fraDisplaySettings.Dock = DockStyle.Top;
            fraDisplaySettings.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            fraDisplaySettings.Location = new Point(3, 3);
            fraDisplaySettings.Name = "fraDisplaySettings";
            fraDisplaySettings.Size = new Size(648, 260);
            fraDisplaySettings.TabIndex = 0;
            fraDisplaySettings.TabStop = false;
            fraDisplaySettings.Text = "_Display";
            // 
            // tableLayoutPanelDisplay
            // 
            tableLayoutPanelDisplay.AutoSize = true;
            tableLayoutPanelDisplay.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tableLayoutPanelDisplay.ColumnCount = 1;
            tableLayoutPanelDisplay.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanelDisplay.Controls.Add(chkAutoHideFullScreenToolbar, 0, 3);
            tableLayoutPanelDisplay.Controls.Add(chkStartFullScreen, 0, 2);
            tableLayoutPanelDisplay.Controls.Add(chkSnapLayoutMultiPage, 0, 1);
            tableLayoutPanelDisplay.Controls.Add(flowLayoutPanel1, 0, 0);
            tableLayoutPanelDisplay.Controls.Add(chkBlackTheme, 0, 7);
            tableLayoutPanelDisplay.Controls.Add(chkShowCameraNumber, 0, 6);
            tableLayoutPanelDisplay.Controls.Add(chkShowSplashScreen, 0, 5);
            tableLayoutPanelDisplay.Controls.Add(chkTaskbarMouseAccessFullscreen, 0, 4);
            tableLayoutPanelDisplay.Controls.Add(chkEnableFullScreenButton, 0, 8);
            tableLayoutPanelDisplay.Controls.Add(chkAllowMultipleInstances, 0, 9);
            tableLayoutPanelDisplay.Dock = DockStyle.Fill;
            tableLayoutPanelDisplay.Location = new Point(3, 17);
            tableLayoutPanelDisplay.Name = "tableLayoutPanelDisplay";
            tableLayoutPanelDisplay.RowCount = 10;
            tableLayoutPanelDisplay.RowStyles.Add(new RowStyle());
            tableLayoutPanelDisplay.RowStyles.Add(new RowStyle());
            tableLayoutPanelDisplay.RowStyles.Add(new RowStyle());
            tableLayoutPanelDisplay.RowStyles.Add(new RowStyle());
            tableLayoutPanelDisplay.RowStyles.Add(new RowStyle());
            tableLayoutPanelDisplay.RowStyles.Add(new RowStyle());
            tableLayoutPanelDisplay.RowStyles.Add(new RowStyle());
            tableLayoutPanelDisplay.RowStyles.Add(new RowStyle());
            tableLayoutPanelDisplay.RowStyles.Add(new RowStyle());
            tableLayoutPanelDisplay.RowStyles.Add(new RowStyle());
            tableLayoutPanelDisplay.Size = new Size(642, 240);
            tableLayoutPanelDisplay.TabIndex = 0;
            // 
            // chkAutoHideFullScreenToolbar
            // 
            chkAutoHideFullScreenToolbar.Anchor = AnchorStyles.Left;
            chkAutoHideFullScreenToolbar.AutoSize = true;
            chkAutoHideFullScreenToolbar.Location = new Point(3, 82);
            chkAutoHideFullScreenToolbar.Name = "chkAutoHideFullScreenToolbar";
            chkAutoHideFullScreenToolbar.Size = new Size(213, 17);
            chkAutoHideFullScreenToolbar.TabIndex = 3;
            chkAutoHideFullScreenToolbar.Text = "_Auto Hide Toolbar in Full Screen Mode";
            chkAutoHideFullScreenToolbar.CheckedChanged += new EventHandler(ChkAutoHideFullScreenToolbar_CheckedChanged);
            // 
            // chkStartFullScreen
            // 
            chkStartFullScreen.Anchor = AnchorStyles.Left;
            chkStartFullScreen.AutoSize = true;
            chkStartFullScreen.Location = new Point(3, 59);
            chkStartFullScreen.Name = "chkStartFullScreen";
            chkStartFullScreen.Size = new Size(151, 17);
            chkStartFullScreen.TabIndex = 2;
            chkStartFullScreen.Text = "_Start in Full Screen Mode";
            chkStartFullScreen.CheckedChanged += new EventHandler(ChkStartFullScreen_CheckedChanged);
            // 
            // chkSnapLayoutMultiPage
            // 
            chkSnapLayoutMultiPage.Anchor = AnchorStyles.Left;
            chkSnapLayoutMultiPage.AutoSize = true;
            chkSnapLayoutMultiPage.Location = new Point(3, 36);
            chkSnapLayoutMultiPage.Name = "chkSnapLayoutMultiPage";
            chkSnapLayoutMultiPage.Size = new Size(213, 17);
            chkSnapLayoutMultiPage.TabIndex = 1;
            chkSnapLayoutMultiPage.Text = "_Separate Pages for Live and Playback";
            chkSnapLayoutMultiPage.CheckedChanged += new EventHandler(ChkSnapLayoutMultiPage_CheckedChanged);
            // 
            // flowLayoutPanel1
            // 
            flowLayoutPanel1.Anchor = AnchorStyles.Left;
            flowLayoutPanel1.AutoSize = true;
            flowLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            flowLayoutPanel1.Controls.Add(lblSnapLayoutAspectRatio);
            flowLayoutPanel1.Controls.Add(cmbSnapLayoutAspectRatio);
            flowLayoutPanel1.Location = new Point(3, 3);
            flowLayoutPanel1.Name = "flowLayoutPanel1";
            flowLayoutPanel1.Size = new Size(178, 27);
            flowLayoutPanel1.TabIndex = 0;
            flowLayoutPanel1.WrapContents = false;
            // 
            // lblSnapLayoutAspectRatio
            // 
            lblSnapLayoutAspectRatio.Anchor = AnchorStyles.Left;
            lblSnapLayoutAspectRatio.AutoSize = true;
            lblSnapLayoutAspectRatio.BackColor = SystemColors.Control;
            lblSnapLayoutAspectRatio.Cursor = Cursors.Default;
            lblSnapLayoutAspectRatio.FlatStyle = FlatStyle.System;
            lblSnapLayoutAspectRatio.ForeColor = SystemColors.ControlText;
            lblSnapLayoutAspectRatio.Location = new Point(3, 7);
            lblSnapLayoutAspectRatio.Margin = new Padding(3);
            lblSnapLayoutAspectRatio.Name = "lblSnapLayoutAspectRatio";
            lblSnapLayoutAspectRatio.RightToLeft = RightToLeft.No;
            lblSnapLayoutAspectRatio.Size = new Size(107, 13);
            lblSnapLayoutAspectRatio.TabIndex = 0;
            lblSnapLayoutAspectRatio.Text = "_Video Aspect Ratio:";
            // 
            // cmbSnapLayoutAspectRatio
            // 
            cmbSnapLayoutAspectRatio.Anchor = AnchorStyles.Left;
            cmbSnapLayoutAspectRatio.BackColor = SystemColors.Window;
            cmbSnapLayoutAspectRatio.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbSnapLayoutAspectRatio.ForeColor = SystemColors.WindowText;
            cmbSnapLayoutAspectRatio.FormattingEnabled = true;
            cmbSnapLayoutAspectRatio.Items.AddRange(new object[] { "4:3", "16:9" });
            cmbSnapLayoutAspectRatio.Location = new Point(116, 3);
            cmbSnapLayoutAspectRatio.Name = "cmbSnapLayoutAspectRatio";
            cmbSnapLayoutAspectRatio.Size = new Size(59, 21);
            cmbSnapLayoutAspectRatio.TabIndex = 1;
            cmbSnapLayoutAspectRatio.SelectedIndexChanged += new EventHandler(CmbSnapLayoutAspectRatio_SelectedIndexChanged);
            // 
            // chkBlackTheme
            // 
            chkBlackTheme.Anchor = AnchorStyles.Left;
            chkBlackTheme.AutoSize = true;
            chkBlackTheme.Location = new Point(3, 174);
            chkBlackTheme.Name = "chkBlackTheme";
            chkBlackTheme.Size = new Size(91, 17);
            chkBlackTheme.TabIndex = 7;
            chkBlackTheme.Text = "_Black Theme";
            chkBlackTheme.CheckedChanged += new EventHandler(ChkBlackTheme_CheckedChanged);
            // 
            // chkShowCameraNumber
            // 
            chkShowCameraNumber.Anchor = AnchorStyles.Left;
            chkShowCameraNumber.AutoSize = true;
            chkShowCameraNumber.Location = new Point(3, 151);
            chkShowCameraNumber.Name = "chkShowCameraNumber";
            chkShowCameraNumber.Size = new Size(138, 17);
            chkShowCameraNumber.TabIndex = 6;
            chkShowCameraNumber.Text = "_Show Camera Number";
            chkShowCameraNumber.CheckedChanged += new EventHandler(ChkShowCameraNumber_CheckedChanged);
            // 
            // chkShowSplashScreen
            // 
            chkShowSplashScreen.Anchor = AnchorStyles.Left;
            chkShowSplashScreen.AutoSize = true;
            chkShowSplashScreen.Location = new Point(3, 128);
            chkShowSplashScreen.Name = "chkShowSplashScreen";
            chkShowSplashScreen.Size = new Size(181, 17);
            chkShowSplashScreen.TabIndex = 5;
            chkShowSplashScreen.Text = "_Show Splash Screen At Startup";
            chkShowSplashScreen.CheckedChanged += new EventHandler(ChkShowSplashScreen_CheckedChanged);
            // 
            // chkTaskbarMouseAccessFullscreen
            // 
            chkTaskbarMouseAccessFullscreen.Anchor = AnchorStyles.Left;
            chkTaskbarMouseAccessFullscreen.AutoSize = true;
            chkTaskbarMouseAccessFullscreen.Location = new Point(3, 105);
            chkTaskbarMouseAccessFullscreen.Name = "chkTaskbarMouseAccessFullscreen";
            chkTaskbarMouseAccessFullscreen.Size = new Size(322, 17);
            chkTaskbarMouseAccessFullscreen.TabIndex = 4;
            chkTaskbarMouseAccessFullscreen.Text = "_Allow Mouse Access to Windows Taskbar in Full Screen Mode";
            chkTaskbarMouseAccessFullscreen.CheckedChanged += new EventHandler(ChkTaskbarMouseAccessFullscreen_CheckedChanged);
            // 
            // chkEnableFullScreenButton
            // 
            chkEnableFullScreenButton.Anchor = AnchorStyles.Left;
            chkEnableFullScreenButton.AutoSize = true;
            chkEnableFullScreenButton.Location = new Point(3, 197);
            chkEnableFullScreenButton.Name = "chkEnableFullScreenButton";
            chkEnableFullScreenButton.Size = new Size(154, 17);
            chkEnableFullScreenButton.TabIndex = 8;
            chkEnableFullScreenButton.Text = "_Enable Full Screen Button";
            chkEnableFullScreenButton.CheckedChanged += new EventHandler(ChkEnableFullScreenButton_CheckedChanged);
            // 
            // chkAllowMultipleInstances
            // 
            chkAllowMultipleInstances.AutoSize = true;
            chkAllowMultipleInstances.Location = new Point(3, 220);
            chkAllowMultipleInstances.Name = "chkAllowMultipleInstances";
            chkAllowMultipleInstances.Size = new Size(168, 17);
            chkAllowMultipleInstances.TabIndex = 9;
            chkAllowMultipleInstances.Text = "_Allow Multiple App Instances";
            chkAllowMultipleInstances.UseVisualStyleBackColor = true;
            chkAllowMultipleInstances.CheckedChanged += new EventHandler(ChkAllowMultipleInstances_CheckedChanged);
            // 
            // fraLogonSettings
            // 
            fraLogonSettings.AutoSize = true;
            fraLogonSettings.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            fraLogonSettings.Controls.Add(tableLayoutPanelLogon);
            fraLogonSettings.Dock = DockStyle.Top;
            fraLogonSettings.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            fraLogonSettings.Location = new Point(3, 269);
            fraLogonSettings.Name = "fraLogonSettings";
            fraLogonSettings.Size = new Size(648, 221);
            fraLogonSettings.TabIndex = 1;
            fraLogonSettings.TabStop = false;
            fraLogonSettings.Text = "_Connections";
            // 
            // tableLayoutPanelLogon
            // 
            tableLayoutPanelLogon.AutoSize = true;
            tableLayoutPanelLogon.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tableLayoutPanelLogon.ColumnCount = 2;
            tableLayoutPanelLogon.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanelLogon.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanelLogon.Controls.Add(connectionsSeperator, 0, 5);
            tableLayoutPanelLogon.Controls.Add(chkPreserveVCMServerListHierarchy, 0, 2);
            tableLayoutPanelLogon.Controls.Add(chkRememberVCMSiteLogin, 0, 1);
            tableLayoutPanelLogon.Controls.Add(cmdSetVcm, 1, 0);
            tableLayoutPanelLogon.Controls.Add(chkMngVCM, 0, 0);
            tableLayoutPanelLogon.Controls.Add(chkVCMMultiSite, 0, 3);
            tableLayoutPanelLogon.Controls.Add(chkClientLogin, 0, 6);
            tableLayoutPanelLogon.Controls.Add(cmdSetLogin, 1, 6);
            tableLayoutPanelLogon.Controls.Add(chkAutoLogon, 0, 7);
            tableLayoutPanelLogon.Controls.Add(chkGarbenia, 0, 4);
            tableLayoutPanelLogon.Controls.Add(flowLayoutAutoLogon, 1, 7);
            tableLayoutPanelLogon.Controls.Add(flowLayoutGarbenia, 1, 4);
            tableLayoutPanelLogon.Dock = DockStyle.Fill;
            tableLayoutPanelLogon.Location = new Point(3, 17);
            tableLayoutPanelLogon.Name = "tableLayoutPanelLogon";
            tableLayoutPanelLogon.RowCount = 8;
            tableLayoutPanelLogon.RowStyles.Add(new RowStyle());
            tableLayoutPanelLogon.RowStyles.Add(new RowStyle());
            tableLayoutPanelLogon.RowStyles.Add(new RowStyle());
            tableLayoutPanelLogon.RowStyles.Add(new RowStyle());
            tableLayoutPanelLogon.RowStyles.Add(new RowStyle());
            tableLayoutPanelLogon.RowStyles.Add(new RowStyle());
            tableLayoutPanelLogon.RowStyles.Add(new RowStyle());
            tableLayoutPanelLogon.RowStyles.Add(new RowStyle());
            tableLayoutPanelLogon.Size = new Size(642, 201);
            tableLayoutPanelLogon.TabIndex = 0;
            // 
            // connectionsSeperator
            // 
            connectionsSeperator.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            connectionsSeperator.BorderStyle = BorderStyle.Fixed3D;
            tableLayoutPanelLogon.SetColumnSpan(connectionsSeperator, 2);
            connectionsSeperator.Location = new Point(3, 135);
            connectionsSeperator.Margin = new Padding(3, 1, 3, 1);
            connectionsSeperator.Name = "connectionsSeperator";
            connectionsSeperator.Size = new Size(636, 1);
            connectionsSeperator.TabIndex = 52;
            // 
            // chkPreserveVCMServerListHierarchy
            // 
            chkPreserveVCMServerListHierarchy.Anchor = AnchorStyles.Left;
            chkPreserveVCMServerListHierarchy.AutoSize = true;
            tableLayoutPanelLogon.SetColumnSpan(chkPreserveVCMServerListHierarchy, 2);
            chkPreserveVCMServerListHierarchy.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            chkPreserveVCMServerListHierarchy.Location = new Point(30, 56);
            chkPreserveVCMServerListHierarchy.Margin = new Padding(30, 3, 3, 3);
            chkPreserveVCMServerListHierarchy.Name = "chkPreserveVCMServerListHierarchy";
            chkPreserveVCMServerListHierarchy.Size = new Size(173, 17);
            chkPreserveVCMServerListHierarchy.TabIndex = 3;
            chkPreserveVCMServerListHierarchy.Text = "_Preserve server list hierarchy";
            chkPreserveVCMServerListHierarchy.CheckedChanged += new EventHandler(ChkPreserveVCMServerListHierarchy_CheckedChanged);
            // 
            // chkRememberVCMSiteLogin
            // 
            chkRememberVCMSiteLogin.Anchor = AnchorStyles.Left;
            chkRememberVCMSiteLogin.AutoSize = true;
            tableLayoutPanelLogon.SetColumnSpan(chkRememberVCMSiteLogin, 2);
            chkRememberVCMSiteLogin.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            chkRememberVCMSiteLogin.Location = new Point(30, 33);
            chkRememberVCMSiteLogin.Margin = new Padding(30, 3, 3, 3);
            chkRememberVCMSiteLogin.Name = "chkRememberVCMSiteLogin";
            chkRememberVCMSiteLogin.Size = new Size(261, 17);
            chkRememberVCMSiteLogin.TabIndex = 2;
            chkRememberVCMSiteLogin.Text = "_Remember DVR user/password when using VCM";
            chkRememberVCMSiteLogin.CheckedChanged += new EventHandler(ChkRememberVCMSiteLogin_CheckedChanged);
            // 
            // cmdSetVcm
            // 
            cmdSetVcm.Anchor = AnchorStyles.Left;
            cmdSetVcm.AutoSize = true;
            cmdSetVcm.BackColor = SystemColors.Control;
            cmdSetVcm.Cursor = Cursors.Default;
            cmdSetVcm.FlatStyle = FlatStyle.System;
            cmdSetVcm.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            cmdSetVcm.ForeColor = SystemColors.ControlText;
            cmdSetVcm.Location = new Point(131, 3);
            cmdSetVcm.Name = "cmdSetVcm";
            cmdSetVcm.RightToLeft = RightToLeft.No;
            cmdSetVcm.Size = new Size(96, 24);
            cmdSetVcm.TabIndex = 1;
            cmdSetVcm.Text = "VCM Settings...";
            cmdSetVcm.TextImageRelation = TextImageRelation.ImageAboveText;
            cmdSetVcm.UseVisualStyleBackColor = false;
            cmdSetVcm.Click += new EventHandler(CmdSetVcm_Click);
            // 
            // chkMngVCM
            // 
            chkMngVCM.Anchor = AnchorStyles.Left;
            chkMngVCM.AutoSize = true;
            chkMngVCM.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            chkMngVCM.Location = new Point(3, 6);
            chkMngVCM.Name = "chkMngVCM";
            chkMngVCM.Size = new Size(53, 17);
            chkMngVCM.TabIndex = 0;
            chkMngVCM.Text = "_VCM";
            chkMngVCM.CheckedChanged += new EventHandler(ChkMngVCM_CheckedChanged);
            // 
            // chkVCMMultiSite
            // 
            chkVCMMultiSite.Anchor = AnchorStyles.Left;
            chkVCMMultiSite.AutoSize = true;
            tableLayoutPanelLogon.SetColumnSpan(chkVCMMultiSite, 2);
            chkVCMMultiSite.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            chkVCMMultiSite.Location = new Point(30, 79);
            chkVCMMultiSite.Margin = new Padding(30, 3, 3, 3);
            chkVCMMultiSite.Name = "chkVCMMultiSite";
            chkVCMMultiSite.Size = new Size(100, 17);
            chkVCMMultiSite.TabIndex = 4;
            chkVCMMultiSite.Text = "_Multisite Mode";
            chkVCMMultiSite.CheckedChanged += new EventHandler(ChkVCMMultiSite_CheckedChanged);
            // 
            // chkClientLogin
            // 
            chkClientLogin.Anchor = AnchorStyles.Left;
            chkClientLogin.AutoSize = true;
            chkClientLogin.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            chkClientLogin.Location = new Point(3, 144);
            chkClientLogin.Margin = new Padding(3, 6, 3, 3);
            chkClientLogin.Name = "chkClientLogin";
            chkClientLogin.Size = new Size(122, 17);
            chkClientLogin.TabIndex = 5;
            chkClientLogin.Text = "_Enable Client Login";
            chkClientLogin.CheckedChanged += new EventHandler(ChkClientLogin_CheckedChanged);
            // 
            // cmdSetLogin
            // 
            cmdSetLogin.Anchor = AnchorStyles.Left;
            cmdSetLogin.AutoSize = true;
            cmdSetLogin.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            cmdSetLogin.BackColor = SystemColors.Control;
            cmdSetLogin.Cursor = Cursors.Default;
            cmdSetLogin.FlatStyle = FlatStyle.System;
            cmdSetLogin.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            cmdSetLogin.ForeColor = SystemColors.ControlText;
            cmdSetLogin.Location = new Point(131, 140);
            cmdSetLogin.Name = "cmdSetLogin";
            cmdSetLogin.RightToLeft = RightToLeft.No;
            cmdSetLogin.Size = new Size(99, 22);
            cmdSetLogin.TabIndex = 6;
            cmdSetLogin.Text = "_Client Logins...";
            cmdSetLogin.TextImageRelation = TextImageRelation.ImageAboveText;
            cmdSetLogin.UseVisualStyleBackColor = false;
            cmdSetLogin.Click += new EventHandler(CmdSetLogin_Click);
            // 
            // chkAutoLogon
            // 
            chkAutoLogon.Anchor = AnchorStyles.Left;
            chkAutoLogon.AutoSize = true;
            chkAutoLogon.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            chkAutoLogon.Location = new Point(30, 176);
            chkAutoLogon.Margin = new Padding(30, 6, 3, 3);
            chkAutoLogon.Name = "chkAutoLogon";
            chkAutoLogon.Size = new Size(83, 17);
            chkAutoLogon.TabIndex = 7;
            chkAutoLogon.Text = "_Auto Login";
            chkAutoLogon.CheckedChanged += new EventHandler(ChkAutoLogon_CheckedChanged);
            // 
            // chkGarbenia
            // 
            chkGarbenia.Anchor = AnchorStyles.Left;
            chkGarbenia.AutoSize = true;
            chkGarbenia.Location = new Point(3, 108);
            chkGarbenia.Name = "chkGarbenia";
            chkGarbenia.Size = new Size(67, 17);
            chkGarbenia.TabIndex = 9;
            chkGarbenia.Text = "_Garbenia";
            chkGarbenia.UseVisualStyleBackColor = true;
            chkGarbenia.CheckedChanged += new EventHandler(ChkGarbenia_CheckedChanged);
            // 
            // flowLayoutAutoLogon
            // 
            flowLayoutAutoLogon.AutoSize = true;
            flowLayoutAutoLogon.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            flowLayoutAutoLogon.Controls.Add(btnSetAutoLogonUser);
            flowLayoutAutoLogon.Controls.Add(lblCurrentUser);
            flowLayoutAutoLogon.Location = new Point(131, 168);
            flowLayoutAutoLogon.Name = "flowLayoutAutoLogon";
            flowLayoutAutoLogon.Size = new Size(295, 30);
            flowLayoutAutoLogon.TabIndex = 8;
            flowLayoutAutoLogon.WrapContents = false;
            // 
            // btnSetAutoLogonUser
            // 
            btnSetAutoLogonUser.Anchor = AnchorStyles.Left;
            btnSetAutoLogonUser.AutoSize = true;
            btnSetAutoLogonUser.BackColor = SystemColors.Control;
            btnSetAutoLogonUser.Cursor = Cursors.Default;
            btnSetAutoLogonUser.FlatStyle = FlatStyle.System;
            btnSetAutoLogonUser.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnSetAutoLogonUser.ForeColor = SystemColors.ControlText;
            btnSetAutoLogonUser.Location = new Point(0, 3);
            btnSetAutoLogonUser.Margin = new Padding(0, 3, 3, 3);
            btnSetAutoLogonUser.Name = "btnSetAutoLogonUser";
            btnSetAutoLogonUser.RightToLeft = RightToLeft.No;
            btnSetAutoLogonUser.Size = new Size(132, 24);
            btnSetAutoLogonUser.TabIndex = 0;
            btnSetAutoLogonUser.Text = "Set Auto Login User...";
            btnSetAutoLogonUser.TextImageRelation = TextImageRelation.ImageAboveText;
            btnSetAutoLogonUser.UseVisualStyleBackColor = false;
            btnSetAutoLogonUser.Click += new EventHandler(BtnSetAutoLogonUser_Click);
            // 
            // lblCurrentUser
            // 
            lblCurrentUser.Anchor = AnchorStyles.Left;
            lblCurrentUser.AutoSize = true;
            lblCurrentUser.BackColor = SystemColors.Control;
            lblCurrentUser.Cursor = Cursors.Default;
            lblCurrentUser.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblCurrentUser.ForeColor = SystemColors.ControlText;
            lblCurrentUser.Location = new Point(138, 8);
            lblCurrentUser.Margin = new Padding(3);
            lblCurrentUser.Name = "lblCurrentUser";
            lblCurrentUser.RightToLeft = RightToLeft.No;
            lblCurrentUser.Size = new Size(154, 13);
            lblCurrentUser.TabIndex = 1;
            lblCurrentUser.Text = "Current : Username or Not Set";
            lblCurrentUser.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // flowLayoutGarbenia
            // 
            flowLayoutGarbenia.Anchor = AnchorStyles.Left;
            flowLayoutGarbenia.AutoSize = true;
            flowLayoutGarbenia.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            flowLayoutGarbenia.Controls.Add(btnGarbeniaLogins);
            flowLayoutGarbenia.Controls.Add(btnGarbeniaSettings);
            flowLayoutGarbenia.Location = new Point(131, 102);
            flowLayoutGarbenia.Name = "flowLayoutGarbenia";
            flowLayoutGarbenia.Size = new Size(186, 29);
            flowLayoutGarbenia.TabIndex = 10;
            flowLayoutGarbenia.WrapContents = false;
            // 
            // btnGarbeniaLogins
            // 
            btnGarbeniaLogins.Anchor = AnchorStyles.Left;
            btnGarbeniaLogins.AutoSize = true;
            btnGarbeniaLogins.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            btnGarbeniaLogins.Enabled = false;
            btnGarbeniaLogins.Location = new Point(0, 3);
            btnGarbeniaLogins.Margin = new Padding(0, 3, 3, 3);
            btnGarbeniaLogins.Name = "btnGarbeniaLogins";
            btnGarbeniaLogins.Size = new Size(103, 23);
            btnGarbeniaLogins.TabIndex = 0;
            btnGarbeniaLogins.Text = "_Garbenia Logins...";
            btnGarbeniaLogins.UseVisualStyleBackColor = true;
            btnGarbeniaLogins.Click += new EventHandler(BtnGarbeniaLogins_Click);
            // 
            // btnGarbeniaSettings
            // 
            btnGarbeniaSettings.Anchor = AnchorStyles.Left;
            btnGarbeniaSettings.AutoSize = true;
            btnGarbeniaSettings.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            btnGarbeniaSettings.Enabled = false;
            btnGarbeniaSettings.Location = new Point(109, 3);
            btnGarbeniaSettings.Name = "btnGarbeniaSettings";
            btnGarbeniaSettings.Size = new Size(74, 23);
            btnGarbeniaSettings.TabIndex = 1;
            btnGarbeniaSettings.Text = "_Settings...";
            btnGarbeniaSettings.UseVisualStyleBackColor = true;
            btnGarbeniaSettings.Click += new EventHandler(BtnGarbeniaSettings_Click);
            // 
            // StartupCategoryUI
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            Controls.Add(fraStartup);
            Name = "StartupCategoryUI";
            Size = new Size(660, 584);
            Load += new EventHandler(StartupCategoryUI_Load);
            fraStartup.ResumeLayout(false);
            fraStartup.PerformLayout();
            tableLayoutStartup.ResumeLayout(false);
            tableLayoutStartup.PerformLayout();
            fraStartupBehavior.ResumeLayout(false);
            fraStartupBehavior.PerformLayout();
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            flowLayoutPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)udServerConnectionTimeoutSeconds).EndInit();
            fraDisplaySettings.ResumeLayout(false);
            fraDisplaySettings.PerformLayout();
            tableLayoutPanelDisplay.ResumeLayout(false);
            tableLayoutPanelDisplay.PerformLayout();
            flowLayoutPanel1.ResumeLayout(false);
            flowLayoutPanel1.PerformLayout();
            fraLogonSettings.ResumeLayout(false);
            fraLogonSettings.PerformLayout();
            tableLayoutPanelLogon.ResumeLayout(false);
            tableLayoutPanelLogon.PerformLayout();
            flowLayoutAutoLogon.ResumeLayout(false);
            flowLayoutAutoLogon.PerformLayout();
            flowLayoutGarbenia.ResumeLayout(false);
            flowLayoutGarbenia.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion Designer Code

        /// <summary>
        /// Like the other plain checkbox handlers, this copies the box state into one startup
        /// setting and signals the change. It has no IsLoading check, so it also runs when loading
        /// changes the box.
        /// </summary>
        private void ChkSnapLayoutMultiPage_CheckedChanged(object sender, EventArgs e)
        {
            startupSettings.SnapLayoutMultipageModeEnabled.Value = chkSnapLayoutMultiPage.Checked;
            OnChanging(new EventArgs());
        }

        private void ChkStartFullScreen_CheckedChanged(object sender, EventArgs e)
        {
            startupSettings.StartupFullscreen.Value = chkStartFullScreen.Checked;
            OnChanging(new EventArgs());
        }

        private void ChkAutoHideFullScreenToolbar_CheckedChanged(object sender, EventArgs e)
        {
            startupSettings.AutoHideFullScreenToolbar.Value = chkAutoHideFullScreenToolbar.Checked;
            OnChanging(new EventArgs());
        }

        private void ChkTaskbarMouseAccessFullscreen_CheckedChanged(object sender, EventArgs e)
        {
            startupSettings.TaskbarMouseAccessFullscreen.Value = chkTaskbarMouseAccessFullscreen.Checked;
            OnChanging(new EventArgs());
        }

        /// <summary>
        /// Index 0 stores 4/3 and index 1 stores 16/9. IntializeSettingsToUI maps these back to an
        /// index with the 1.5 threshold.
        /// </summary>
        private void CmbSnapLayoutAspectRatio_SelectedIndexChanged(object sender, EventArgs e)
        {
            startupSettings.SnapLayoutDesiredVideoAspectRatio.Value = cmbSnapLayoutAspectRatio.SelectedIndex == 0 ? 4.0 / 3.0 : 16.0 / 9.0;
            OnChanging(new EventArgs());
        }

        /// <summary>
        /// Flips chkDisplayAll to right-to-left when RightToLeftProvider reports a right-to-left
        /// layout.
        /// </summary>
        private void StartupCategoryUI_Load(object sender, EventArgs e)
        {
            if (RightToLeftProvider.IsRightToLeft)
            {
                chkDisplayAll.RightToLeft = RightToLeft.Yes;
            }
        }

        /// <summary>
        /// Marks the page as changed on every key press in the timeout box, not only when
        /// ValueChanged fires, and enables the OK button of the hosting form. The page must be
        /// hosted in a frmClientSettings for this cast to reach that button.
        /// </summary>
        private void Ud_KeyDown(object sender, KeyEventArgs e)
        {
            OnChanging(new EventArgs());
            ((ParentForm as frmClientSettings).cmdOK as Button).Enabled = true;
        }

        /// <summary>
        /// Asks for a user name and password until they match a stored client login or the dialog
        /// is cancelled. The lookup uses the lowercased name as the key and compares the password
        /// exactly; for example, typing "Admin" finds the entry keyed "admin". On a match, every
        /// login's auto-logon flag is cleared and only the matched one is set, so at most one
        /// auto-logon user remains.
        /// </summary>
        private void BtnSetAutoLogonUser_Click(object sender, EventArgs e)
        {
            if (IsLoading) { return; } // exit if load is being performed, do not save anything and trigger changes

            Dictionary<string, CLogin> logSetting = loginAccountSettings.LoginAccounts.VolatileValue.ToDictionary(kvp => kvp.Key, kvp => kvp.Value);

            using (var frmLogin = new VIGILClient.VIGILCom.VigilCommon.frmLogin(new VIGILClient.VIGILCom.VigilCommon.frmLogin.LoginParams()))
            {
                frmLogin.Text = VIGILClient.VIGILCom.VigilCommon.COEM.GetOEMProductName(VIGILClient.VIGILCom.VigilCommon.COEM.EnumOEMProductType.eOEMClient);

                while (frmLogin.ShowDialog() == DialogResult.OK)
                {
                    CLogin login;
                    if (logSetting.TryGetValue(frmLogin.UserName.ToLower(), out login) && login != null && login.Password == frmLogin.Password)
                    {
                        foreach (CLogin log in logSetting.Values)
                        {
                            log.IsAutoLogonUser = false;
                        }

                        logSetting[frmLogin.UserName.ToLower()].IsAutoLogonUser = true;
                        // The login history is injected before its value is replaced, the same
                        // order as in CmdSetLogin_Click.
                        this.InjectSetting(loginAccountSettings);
                        loginAccountSettings.LoginAccounts.Value = logSetting;
                        lblCurrentUser.Text = GetCurrentUserName();
                        break;
                    }
                    else
                    {
                        // A failed match shows this message, and the loop then shows the login
                        // dialog again.
                        VigilMessageBox.Show(Languages.GetLanString("IDS_LOGONFAILEDFORUSER") + frmLogin.UserName, Languages.GetLanString("IDS_LOGONFAILED"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }

            // This runs after the loop whether a user was set or the dialog was cancelled.
            OnChanging(e);
            ((ParentForm as frmClientSettings).cmdOK as Button).Enabled = true;
        }

        /// <summary>
        /// Builds the label text from the localized "current" prefix plus the first login flagged
        /// as the auto-logon user. If no login is flagged or the map is empty, it uses the not-set
        /// text instead.
        /// </summary>
        private string GetCurrentUserName()
        {
            string userName = Languages.GetLanString("IDS_CURRENT_WITH_COLON") + Languages.GetLanString("IDS_NOT_SET");
            foreach (KeyValuePair<string, CLogin> kvp in loginAccountSettings.LoginAccounts.VolatileValue)
            {
                if (kvp.Value.IsAutoLogonUser)
                {
                    userName = Languages.GetLanString("IDS_CURRENT_WITH_COLON") + kvp.Value.UserName;
                    break;
                }
            }
            return userName;
        }

        private void ChkRememberVCMSiteLogin_CheckedChanged(object sender, EventArgs e)
        {
            startupSettings.RememberVCMSiteLogin.Value = chkRememberVCMSiteLogin.Checked;
            OnChanging(new EventArgs());
        }

        private void ChkPreserveVCMServerListHierarchy_CheckedChanged(object sender, EventArgs e)
        {
            startupSettings.PreserveVCMServerListHierarchy.Value = chkPreserveVCMServerListHierarchy.Checked;
            OnChanging(new EventArgs());
        }

        private void ChkVCMMultiSite_CheckedChanged(object sender, EventArgs e)
        {
            startupSettings.VCMMultiSite.Value = chkVCMMultiSite.Checked;
            OnChanging(new EventArgs());
        }

        private void BtnGarbeniaLogins_Click(object sender, EventArgs e)
        {
            if (IsLoading) { return; } // exit if load is being performed, do not save anything and trigger changes

            GarbeniaSettings.LoginSettings login;
            // Only the first Garbenia login is edited. An empty list starts from a new login.
            if (garbeniaSettings.Logins.VolatileValue.Count > 0)
            {
                login = garbeniaSettings.Logins.VolatileValue[0];
            }
            else
            {
                login = new GarbeniaSettings.LoginSettings();
            }

            using (frmEditGarbeniaLogin f = new frmEditGarbeniaLogin(login))
            {
                if (f.ShowDialog(this) == DialogResult.OK)
                {
                    // On OK, the list is replaced by a one-item list holding the edited login, so
                    // any logins after the first are dropped.
                    List<GarbeniaSettings.LoginSettings> logins = new List<GarbeniaSettings.LoginSettings>() { f.Login };
                    garbeniaSettings.Logins.Value = logins;
                    OnChanging(new EventArgs());
                }
            }
        }

        /// <summary>
        /// Checking enables both Garbenia buttons, stores the flag and opens the logins dialog. If
        /// no login exists afterwards, the box is unchecked again. That re-enters this handler with
        /// the box cleared, which disables the buttons and stores false, so Garbenia cannot stay
        /// enabled without a login.
        /// </summary>
        private void ChkGarbenia_CheckedChanged(object sender, EventArgs e)
        {
            btnGarbeniaLogins.Enabled = btnGarbeniaSettings.Enabled = chkGarbenia.Checked;
            garbeniaSettings.GarbeniaEnabled.Value = chkGarbenia.Checked;
            // The logins button is enabled only while the box is checked, so this opens the dialog
            // on checking and does nothing on unchecking.
            btnGarbeniaLogins.PerformClick();

            if (garbeniaSettings.Logins.VolatileValue.Count == 0)
            {
                chkGarbenia.Checked = false;
            }

            OnChanging(new EventArgs());
        }

        /// <summary>
        /// Keeps VCM management and client login exclusive. Each box is disabled while the other is
        /// checked, and a box that ends up disabled is also cleared, which raises its own handler.
        /// The dependent controls then follow their parent box. If client login and auto login are
        /// both on, auto logon to all servers is cleared, which runs that box's handler.
        /// </summary>
        private void UpdateLoginMethodUI()
        {
            chkMngVCM.Enabled = !chkClientLogin.Checked;
            chkClientLogin.Enabled = !chkMngVCM.Checked;

            if (!chkMngVCM.Enabled)
            {
                chkMngVCM.Checked = false;
            }

            if (!chkClientLogin.Enabled)
            {
                chkClientLogin.Checked = false;
            }

            cmdSetVcm.Enabled = chkMngVCM.Checked;
            chkRememberVCMSiteLogin.Enabled = chkMngVCM.Checked;
            chkPreserveVCMServerListHierarchy.Enabled = chkMngVCM.Checked;
            chkVCMMultiSite.Enabled = chkMngVCM.Checked;

            cmdSetLogin.Enabled = chkClientLogin.Checked;
            chkAutoLogon.Enabled = chkClientLogin.Checked;
            btnSetAutoLogonUser.Enabled = chkAutoLogon.Checked && chkClientLogin.Checked;

            if (chkClientLogin.Checked && chkAutoLogon.Checked)
            {
                chkAutoLogonToAllServer.Checked = false;
            }
        }

        /// <summary>
        /// Shows the Garbenia settings dialog and flags a change only on OK. This handler writes no
        /// setting itself.
        /// </summary>
        private void BtnGarbeniaSettings_Click(object sender, EventArgs e)
        {
            using (frmGarbeniaSettings f = new frmGarbeniaSettings())
            {
                if (f.ShowDialog() == DialogResult.OK)
                {
                    OnChanging(new EventArgs());
                }
            }
        }

        private void ChkBlackTheme_CheckedChanged(object sender, EventArgs e)
        {
            startupSettings.BlackTheme.Value = chkBlackTheme.Checked;
            OnChanging(new EventArgs());
        }

        private void ChkEnableFullScreenButton_CheckedChanged(object sender, EventArgs e)
        {
            startupSettings.EnableFullScreenButton.Value = chkEnableFullScreenButton.Checked;
            OnChanging(new EventArgs());
        }

        private void ChkAllowMultipleInstances_CheckedChanged(object sender, EventArgs e)
        {
            startupSettings.AllowMultiInstances.Value = chkAllowMultipleInstances.Checked;
            OnChanging(new EventArgs());
        }
    }
}
