using System;
using System.Windows.Forms;
using Vigil.Gui;
using Vigil.Gui.Forms;
using Vigil.Localization;

namespace VIGILClient.MainUI
{
    /// <summary>
    /// Asks the logged-on user for a new password. The main window shows it again until the server
    /// accepts the new password or the user cancels.
    /// </summary>
    internal partial class frmUpdatePassword : FormVigilBase
    {
        public frmUpdatePassword()
        {
            InitializeComponent();
            InitializeVigilForm(false);
        }

        /// <summary>
        /// Shows the user's name and the password last typed; true when the user confirmed a new
        /// password, which is handed back through password.
        /// </summary>
        public bool EditUser(ref string userName, ref string password)
        {
            txtUserName.Text = userName;
            txtPassword.Text = password;
            txtConfirmPassword.Text = password;

            if (ShowDialog(Program.MainForm) != DialogResult.OK)
            {
                return false;
            }

            password = txtPassword.Text;
            return true;
        }

        protected override void LoadResourceStrings()
        {
            Text = Languages.GetLanString("IDS_PASSWORD");
            lblUserName.Text = Languages.GetLanString("IDS_USERNAME");
            lblPassword.Text = Languages.GetLanString("IDS_PASSWORD");
            lblConfirmPassword.Text = Languages.GetLanString("IDS_CONFIRM_PASSWORD");
            cmdOK.Text = Languages.GetLanString("IDS_OK");
            cmdCancel.Text = Languages.GetLanString("IDS_CANCEL");
        }

        private void CmdOK_Click(object sender, EventArgs e)
        {
            // The dialog stays open until both entries match.
            if (txtPassword.Text != txtConfirmPassword.Text)
            {
                VigilMessageBox.Show(this, Languages.GetLanString("IDS_CONFIRM_PWD_ERR"), Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtConfirmPassword.Focus();
                return;
            }
            DialogResult = DialogResult.OK;
        }

        private void CmdCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
