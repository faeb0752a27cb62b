/*
 * Shows and edits the main-interface settings: auto logon credentials, the inactivity logoff
 * timeout with its extend-logon options, showing all cameras on server connect, and a view to show
 * on logon. The constructor builds the controls and copies stored values into them while
 * _IsLoading is set. After that, each handler writes the user's change into the shared settings
 * object and raises OnChanging. Auto logon credentials are stored only after the login dialog's
 * entries pass CheckLocalServerLogin. The view combo and the display-all checkbox clear each
 * other.
 */
using System;
using System.Windows.Forms;

using Vigil.Patterns.Setting;
using Localization = Vigil.Localization;


namespace VIGILClient.ClientSettings.UI
{
    public partial class MainInterfaceUI : SettingGroupUIBase
    {
        /// <summary>
        /// Settings object that handlers read through VolatileValue and write through Value.
        /// </summary>
        private readonly MainInterfaceSettings _mainInterfaceSettings = SettingsManager.GetSettingInstance<MainInterfaceSettings>();

        /// <summary>
        /// True only while the constructor runs. It stops ChkMainUIAutoLogoff_CheckedChanged from
        /// opening the timeout dialog or rewriting the timeout when the checkbox is set from stored
        /// values.
        /// </summary>
        private readonly bool _IsLoading;

        public MainInterfaceUI()
            : base(SettingsManager.GetSettingInstance<MainInterfaceSettings>())
        {
            _IsLoading = true;

            InitializeComponent();
            DisableAutoTabOrder = true;

            IntializeSettingsToUI();

            _IsLoading = false;
        }

        protected override void LoadResourceStrings()
        {
            // Replaces the designer captions with localized text. lblAutologonUser is left out
            // because RefreshClientMainUISettingsUI builds its text.
            fraMainUI.Text = Localization.Languages.GetLanString("IDS_CLIENT_MAIN_UI_SETTINGS_CAPTION", false);
            chkMainUIAutoLogon.Text = Localization.Languages.GetLanString("IDS_AUTOLOGON", false);
            chkMainUIAutoLogoff.Text = Localization.Languages.GetLanString("IDS_INACTIVITY_LOG_OFF", false);
            chkMainUIDisplayAll.Text = Localization.Languages.GetLanString("IDS_DISPLAY_ALL_CAMS_ON_SERVER_CONNECT", false);
            lblView.Text = Localization.Languages.GetLanString("IDS_DISPLAY_VIEW_ON_LOGON", false) + ":";
        }

        private void IntializeSettingsToUI()
        {
            // Must come first: setting chkMainUIDisplayAll below can fire its handler, which
            // selects cboView index 0, so the combo needs its items already.
            LoadSavedViews();

            // A stored timeout of 0 or less shows the box unchecked. The handler this fires
            // returns early because _IsLoading is set.
            chkMainUIAutoLogoff.Checked = _mainInterfaceSettings.MainUIAutoLogoffTimeout > 0;
            chkMainUIDisplayAll.Checked = _mainInterfaceSettings.ClientMainUIDisplayAll;
            RefreshClientMainUISettingsUI();
        }

        private void RefreshClientMainUISettingsUI()
        {
            // Auto logon has no flag of its own; it counts as on exactly when a username is
            // stored. The buttons and label below follow the checkboxes.
            chkMainUIAutoLogon.Checked = !string.IsNullOrEmpty(_mainInterfaceSettings.MainUIAutoLogonUsername.VolatileValue);
            btnMainUIAutoLogoff.Enabled = chkMainUIAutoLogoff.Checked;
            btnAutoLogon.Enabled = chkMainUIAutoLogon.Checked;
            lblAutologonUser.Enabled = chkMainUIAutoLogon.Checked;

            string username = _mainInterfaceSettings.MainUIAutoLogonUsername.VolatileValue;
            // Gives the current-label text followed by the username, or by the not-set text when
            // the username is empty.
            lblAutologonUser.Text = Localization.Languages.GetLanString("IDS_CURRENT_WITH_COLON", false) + (username.Length > 0 ? username : Localization.Languages.GetLanString("IDS_NOT_SET", false));
        }

        private void ChkMainUIAutoLogon_Click(object sender, EventArgs e)
        {
            // Click runs after the user toggles the box. Ticking it opens the login dialog, and
            // cancelling the dialog unticks the box again. Unticking clears both credentials, so
            // the refresh keeps the box unticked.
            if (chkMainUIAutoLogon.Checked)
                chkMainUIAutoLogon.Checked = EnableMainUIAutoLogon();
            else
            {
                _mainInterfaceSettings.MainUIAutoLogonUsername.Value = string.Empty;
                _mainInterfaceSettings.MainUIAutoLogonPassword.Value = string.Empty;
            }

            RefreshClientMainUISettingsUI();
            OnChanging(new EventArgs());
        }

        private bool EnableMainUIAutoLogon()
        {
            bool bSuccessfulLogon = false;
            using (VIGILCom.VigilCommon.frmLogin loginFrm = new VIGILCom.VigilCommon.frmLogin(new VIGILCom.VigilCommon.frmLogin.LoginParams()))
            {
                // Shows the dialog again after each failed check, until a login succeeds or the
                // dialog returns anything other than OK.
                while (!bSuccessfulLogon && (loginFrm.ShowDialog() == DialogResult.OK))
                {
                    string username = loginFrm.UserName;
                    string password = loginFrm.Password;

                    if (VIGILCom.VigilCommon.modLocalServer.CheckLocalServerLogin(username, password))
                    {
                        _mainInterfaceSettings.MainUIAutoLogonUsername.Value = username;
                        _mainInterfaceSettings.MainUIAutoLogonPassword.Value = password;
                        bSuccessfulLogon = true;
                    }
                    else
                        Vigil.Gui.VigilMessageBox.Show(Localization.Languages.GetLanString("IDS_VALIDATE_LOGON", false), Localization.Languages.GetLanString("IDS_TITLE_LOGIN_FAIL", false), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }

            // BtnAutoLogon_Click relies on this notification. On the checkbox path the Click
            // handler also raises OnChanging, so a success there raises it twice.
            if (bSuccessfulLogon)
                OnChanging(new EventArgs());

            return bSuccessfulLogon;
        }

        private void ChkMainUIAutoLogoff_CheckedChanged(object sender, EventArgs e)
        {
            if (_IsLoading)
                return;

            // The refresh enables btnMainUIAutoLogoff before PerformClick, which does not click a
            // disabled button.
            RefreshClientMainUISettingsUI();

            if (chkMainUIAutoLogoff.Checked)
            {
                btnMainUIAutoLogoff.PerformClick();
                // A cancelled dialog or a timeout of 0 or less unticks the box. That re-enters
                // this handler, which stores 0 before this call goes on.
                if (_mainInterfaceSettings.MainUIAutoLogoffTimeout.VolatileValue <= 0)
                    chkMainUIAutoLogoff.Checked = false;
            }

            // Unchecking stores 0, the value IntializeSettingsToUI reads back as "logoff
            // disabled". When checked, the timeout chosen in the dialog opened just above is kept;
            // if that dialog leaves no positive timeout, the box is unticked and 0 is stored.
            _mainInterfaceSettings.MainUIAutoLogoffTimeout.Value = chkMainUIAutoLogoff.Checked ? _mainInterfaceSettings.MainUIAutoLogoffTimeout.VolatileValue : 0;
            OnChanging(new EventArgs());
        }

        private void BtnMainUIAutoLogoff_Click(object sender, EventArgs e)
        {
            // The dialog edits five settings, seeded from their current values. They are written
            // back only when it returns OK.
            using (frmExtendLogon frmExtendLogonForm = new frmExtendLogon())
            {
                frmExtendLogonForm.SetUserAuthenticator(new CVigilUserAuthenticator());

                frmExtendLogonForm.AutoLogoffTimeout = _mainInterfaceSettings.MainUIAutoLogoffTimeout.VolatileValue;
                frmExtendLogonForm.ExtendLogonEnabled = _mainInterfaceSettings.MainUIExtendLogonEnabled.VolatileValue;
                frmExtendLogonForm.ExtendLogonUserName = _mainInterfaceSettings.MainUIExtendLogonUserName.VolatileValue;
                frmExtendLogonForm.ExtendLogonPassword = _mainInterfaceSettings.MainUIExtendLogonPassword.VolatileValue;
                frmExtendLogonForm.EnterFullscreenMode = _mainInterfaceSettings.MainUIAutoLogoffEnterFullscreenMode.VolatileValue;
                if (frmExtendLogonForm.ShowDialog() == DialogResult.OK)
                {
                    _mainInterfaceSettings.MainUIAutoLogoffTimeout.Value = frmExtendLogonForm.AutoLogoffTimeout;
                    _mainInterfaceSettings.MainUIExtendLogonEnabled.Value = frmExtendLogonForm.ExtendLogonEnabled;
                    _mainInterfaceSettings.MainUIExtendLogonUserName.Value = frmExtendLogonForm.ExtendLogonUserName;
                    _mainInterfaceSettings.MainUIExtendLogonPassword.Value = frmExtendLogonForm.ExtendLogonPassword;
                    _mainInterfaceSettings.MainUIAutoLogoffEnterFullscreenMode.Value = frmExtendLogonForm.EnterFullscreenMode;

                    OnChanging(new EventArgs());
                }
            }
        }

        private void ChkMainUIDisplayAll_CheckedChanged(object sender, EventArgs e)
        {
            _mainInterfaceSettings.ClientMainUIDisplayAll.Value = chkMainUIDisplayAll.Checked;

            // Index 0 is the "no view" entry, and its handler then stores an empty view name.
            if (chkMainUIDisplayAll.Checked)
                cboView.SelectedIndex = 0;

            OnChanging(new EventArgs());
        }

        private void BtnAutoLogon_Click(object sender, EventArgs e)
        {
            // OnChanging is raised inside EnableMainUIAutoLogon and only on success. The refresh
            // then re-derives the checkbox from the stored username.
            EnableMainUIAutoLogon();
            RefreshClientMainUISettingsUI();
        }

        private void CboView_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Unticking display-all does not touch the combo in that handler, so the two handlers
            // do not loop.
            if (cboView.SelectedIndex > 0)
                chkMainUIDisplayAll.Checked = false;

            _mainInterfaceSettings.SavedViewOnLogon.Value = cboView.SelectedIndex > 0 ? cboView.Text : "";

            OnChanging(new EventArgs());
        }

        /// <summary>
        /// Reads Group1, Group2, … from the Admin section until a key is missing or empty. Because
        /// item 0 is the "no view" entry, each group's item index equals its number. Example:
        /// Group1="Lobby" and Group2="Yard" with "Yard" saved gives the items [none, Lobby, Yard]
        /// and selects index 2.
        /// </summary>
        private void LoadSavedViews()
        {
            cboView.Items.Add(Localization.Languages.GetLanString("IDS_NO_VIEW_SELECTED", false));

            int groupIndex = 0;
            string filename = ConfigFiles.GetIniFileName("GroupSettings_MainUI.dat");
            if (System.IO.File.Exists(filename))
            {
                for (int loopi = 1; ; loopi++)
                {
                    string groupName = "";
                    groupName = Vigil.Utils.IniFileAccessor.GetIniString(filename, "Admin", "Group" + loopi.ToString(), "");
                    if (string.IsNullOrEmpty(groupName))
                        break;

                    // With duplicate names the last match wins. If no name matches, index 0 stays
                    // selected, and the selection handler then stores an empty view name.
                    if (_mainInterfaceSettings.SavedViewOnLogon.Value == groupName)
                        groupIndex = loopi;

                    cboView.Items.Add(groupName);
                }
            }

            cboView.SelectedIndex = groupIndex;
        }
    }
}
