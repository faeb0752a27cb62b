using System;
using System.Windows.Forms;
using Vigil.Gui.Forms;
using Vigil.Localization;

namespace VIGILClient.ClientSettings.UI
{
	/// <summary>
	/// Edits the connection to the Garbenia access control server: its API address, the account,
	/// token authentication and the licence key the server issued. Works on a copy; Login holds
	/// the result after OK.
	/// </summary>
	internal partial class frmEditGarbeniaLogin : FormVigilBase
	{
		public frmEditGarbeniaLogin(GarbeniaSettings.LoginSettings login)
		{
			Login = login.Clone();
			InitializeComponent();

			txtEndpoint.Text = Login.APIEndpoint;
			txtUsername.Text = Login.APIUsername;
			txtPassword.Text = Login.APIPassword;
			chkUseTokenAuth.Checked = Login.UseTokenAuth;
			txtLicenseKey.Text = Login.LicenseKey;

			InitializeVigilForm(false);
		}

		public GarbeniaSettings.LoginSettings Login { get; private set; }

		protected override void LoadResourceStrings()
		{
			Text = Languages.GetLanString("IDS_GARBENIA_LOGIN", false);
			lblEndpoint.Text = Languages.GetLanString("IDS_ADDRESS", false) + ":";
			lblUsername.Text = Languages.GetLanString("IDS_USERNAME", false) + ":";
			lblPassword.Text = Languages.GetLanString("IDS_PASSWORD", false) + ":";
			chkUseTokenAuth.Text = Languages.GetLanString("IDS_USE_TOKEN_AUTHENTICATION", false);
			lblLicenseKey.Text = Languages.GetLanString("IDS_LICENSE_KEY", false) + ":";
			cmdOK.Text = Languages.GetLanString("IDS_OK", false);
			cmdCancel.Text = Languages.GetLanString("IDS_CANCEL", false);
		}

		private void CmdOK_Click(object sender, EventArgs e)
		{
			Login.APIEndpoint = txtEndpoint.Text.Trim();
			Login.APIUsername = txtUsername.Text;
			Login.APIPassword = txtPassword.Text;
			Login.UseTokenAuth = chkUseTokenAuth.Checked;
			Login.LicenseKey = txtLicenseKey.Text.Trim();
			DialogResult = DialogResult.OK;
			Close();
		}
	}
}
