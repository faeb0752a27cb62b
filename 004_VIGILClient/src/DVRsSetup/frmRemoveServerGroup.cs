using System;
using System.Windows.Forms;
using Vigil.Gui.Forms;
using Vigil.Localization;

namespace VIGILClient.DVRsSetup
{
	/// <summary>
	/// Asks what becomes of a site's servers when the site is removed: they move to the default
	/// site, or they are removed with it (RemoveAllDvrs).
	/// </summary>
	public partial class frmRemoveServerGroup : FormVigilBase
	{
		private readonly string _groupName;

		public frmRemoveServerGroup(string groupName)
		{
			_groupName = groupName;
			InitializeComponent();
			InitializeVigilForm(false);
		}

		public bool RemoveAllDvrs => optRemoveServers.Checked;

		protected override void LoadResourceStrings()
		{
			Text = Languages.GetLanString("IDS_REMOVE_SITE", false);
			lblPrompt.Text = Languages.GetLanString("IDS_REMOVE_SITE_PROMPT", false).Replace("[XXX]", _groupName);
			optMoveServers.Text = Languages.GetLanString("IDS_MOVE_SERVERS_TO_DEFAULT_SITE", false);
			optRemoveServers.Text = Languages.GetLanString("IDS_REMOVE_SERVERS_OF_SITE", false);
			cmdOK.Text = Languages.GetLanString("IDS_OK", false);
			cmdCancel.Text = Languages.GetLanString("IDS_CANCEL", false);
		}
	}
}
