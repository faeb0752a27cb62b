using System;
using System.Windows.Forms;
using Vigil.Gui.Forms;
using Vigil.Localization;

namespace VIGILClient.ClientSettings.UI
{
	/// <summary>
	/// Shows the message a central management server sends when this client's version is not the
	/// one it expects. When the server still allows access the user may go on (OK) and choose not
	/// to be told again for that server version; otherwise only closing is offered.
	/// </summary>
	internal partial class frmVCMVersionCheck : FormVigilBase
	{
		public frmVCMVersionCheck()
		{
			InitializeComponent();
			InitializeVigilForm(false);
		}

		/// <param name="enableIgnore">true when the user asked not to be told again for this server version.</param>
		public DialogResult Display(string messageHtml, string serverVersion, string clientVersion, string serverName,
			bool accessAllowed, IWin32Window owner, out bool enableIgnore)
		{
			Text = Languages.GetLanString("IDS_VCM_SERVERS", false) + " - " + serverName;
			lblVersions.Text = Languages.GetLanString("IDS_SERVER_VERSION", false) + ": " + serverVersion + "    "
				+ Languages.GetLanString("IDS_CLIENT_VERSION", false) + ": " + clientVersion;
			wbMessage.DocumentText = messageHtml;
			chkIgnore.Visible = accessAllowed;
			cmdOK.Visible = accessAllowed;

			DialogResult result = ShowDialog(owner);
			enableIgnore = accessAllowed && chkIgnore.Checked;
			return accessAllowed ? result : DialogResult.Cancel;
		}

		protected override void LoadResourceStrings()
		{
			chkIgnore.Text = Languages.GetLanString("IDS_DO_NOT_SHOW_AGAIN", false);
			cmdOK.Text = Languages.GetLanString("IDS_CONTINUE", false);
			cmdCancel.Text = Languages.GetLanString("IDS_CLOSE", false);
		}
	}
}
