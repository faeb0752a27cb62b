/*
 * A modal login dialog that collects server, user name, password and an auto-logon choice. The
 * constructor stores the LoginParams and applies control visibility through UpdateSettingsToUI.
 * OnLoad runs that method again, so Servers and ShowAutoLogon set after construction still take
 * effect. OK requires a non-empty user name, copies the control values into the public properties
 * and sets DialogResult, so callers read those properties after the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Vigil.Gui.Forms;
using Vigil.Localization;
using Vigil.Gui;

namespace VIGILClient.VIGILCom.VigilCommon
{
    public partial class frmLogin : FormVigilBase
    {
        public frmLogin(LoginParams loginArgs)
        {
            InitializeComponent();
            Server = string.Empty;
            UserName = string.Empty;
            Password = string.Empty;
            AutoLogon = false;
            ShowAutoLogon = false;
            // Must be assigned before UpdateSettingsToUI, which dereferences it; a null loginArgs
            // throws there.
            EditingLoginArgs = loginArgs;

            // Servers is still null and ShowAutoLogon false here, so the server combo and the
            // checkbox start hidden until OnLoad reapplies the settings.
            UpdateSettingsToUI();

            // Set Vigil PopUp Location
            InitializeVigilForm(false, 120);
        }

        /// <summary>
        /// Server chosen in login window
        /// </summary>
        public string Server { get; set; }

        /// <summary>
        /// Servers offered in login window. Allow for multiple servers. Make sure it define
        /// IsShowServer in LoginParams
        /// </summary>
        public List<string> Servers { get; set; }

        /// <summary>
        /// User Name In login window
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// Password in login window
        /// </summary>
        public string Password { get; set; }

        /// <summary>
        /// Checkbox of auto logon in login window
        /// </summary>
        public bool AutoLogon { get; set; }

        /// <summary>
        /// Determine wether to show Auto Logon check box
        /// </summary>
        public bool ShowAutoLogon { get; set; }

        public LoginParams EditingLoginArgs { get; private set; }

        /// <summary>
        /// Object to differentiate Login UI settings.
        /// </summary>
        public class LoginParams
        {
            public bool IsShowUserName { get; set; }
            public bool IsShowServer { get; set; }
            public bool IsTopMostWindow { get; set; }
            public string UserName { get; set; }

            /// <summary>
            /// Defaults show the user name field and hide the server row.
            /// </summary>
            public LoginParams()
            {
                IsShowUserName = true;
                IsShowServer = false;
                IsTopMostWindow = true;
                UserName = "";
            }
        }


        #region User Controls Events

        private void CmdCancel_Click(object eventSender, EventArgs eventArgs)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void CmdOK_Click(object eventSender, EventArgs eventArgs)
        {
            // A name of only spaces is trimmed to empty by TxtUserName_Validating when focus
            // leaves the box, and is then rejected here.
            if (string.IsNullOrEmpty(txtUserName.Text))
            {
                VigilMessageBox.Show(Languages.GetLanString("IDS_ERRNONAME"), Languages.GetLanString("IDS_ERRORCAPTION"),
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtUserName.Focus();
                return;
            }

            // Taken from the combo text even when the combo is hidden, so with no servers this is
            // usually empty.
            Server = cmbServers.Text;

            UserName = txtUserName.Text;
            Password = txtPassword.Text;
            AutoLogon = chkAutoLogon.Checked;
            // Setting DialogResult on a modal form closes it; the properties above are already
            // filled for the caller.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Reapplies the settings so properties assigned between construction and ShowDialog are
        /// reflected before display.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            UpdateSettingsToUI();
            base.OnLoad(e);
        }

        /// <summary>
        /// Load the display strings
        /// </summary>
        protected override void LoadResourceStrings()
        {
            Text = Languages.GetLanString("IDS_LOGIN");
            cmdOK.Text = Languages.GetLanString("IDS_OK");
            cmdCancel.Text = Languages.GetLanString("IDS_CANCEL");
            fra.Text = Languages.GetLanString("IDS_LOGIN");
            lblServer.Text = Languages.GetLanString("IDS_SERVER");
            lblUserName.Text = Languages.GetLanString("IDS_USERNAME");
            lblPassword.Text = Languages.GetLanString("IDS_PASSWORD");
            chkAutoLogon.Text = Languages.GetLanString("IDS_AUTO_LOGON_ON_STARTUP");
        }


        /// <summary>
        /// Selecting everything lets typed input replace the previous password instead of appending
        /// to it.
        /// </summary>
        private void TxtPassword_Enter(object eventSender, EventArgs eventArgs)
        {
            txtPassword.SelectAll();
        }

        /// <summary>
        /// The designer wires this to MouseEnter, so merely hovering over the combo moves focus to
        /// it.
        /// </summary>
        private void CmbServers_Enter(object eventSender, EventArgs eventArgs)
        {
            cmbServers.Select();
        }

        private void TxtUserName_Enter(object eventSender, EventArgs eventArgs)
        {
            txtUserName.SelectAll();
        }

        /// <summary>
        /// Update settings according to setting object, it depends on setting defined in LoginParams
        /// </summary>
        private void UpdateSettingsToUI()
        {
            lblServer.Visible = EditingLoginArgs.IsShowServer;
            // The label follows the flag alone, but the combo also needs a server list, so with
            // the flag set and Servers null only the label shows.
            cmbServers.Visible = EditingLoginArgs.IsShowServer && Servers != null;
            chkAutoLogon.Visible = ShowAutoLogon;
            lblUserName.Visible = EditingLoginArgs.IsShowUserName;
            txtUserName.Visible = EditingLoginArgs.IsShowUserName;
            //Populate the Servers list
            if (Servers != null)
            {
                // Clearing first keeps the second call from OnLoad from duplicating the
                // constructor's items.
                cmbServers.Items.Clear();
                foreach (var serverItem in Servers)
                    cmbServers.Items.Add(serverItem);
            }
        }

        private void TxtUserName_Validating(object sender, CancelEventArgs e)
        {
            // Writes the trimmed name back into the box, so OK sees the same text the user sees.
            txtUserName.Text = txtUserName.Text.Trim();
        }
        #endregion
    }
}
