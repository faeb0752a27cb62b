/*
 * Lists the configured VCM servers plus a local-settings entry and records the one the user
 * double-clicks. In multisite mode, a single multisite entry replaces the per-server items, shown
 * only when at least one server exists. A server pick returns its CVCMInfo with DialogResult.OK,
 * but only after its credentials verify. The multisite and local picks close with the default
 * Cancel result and report their choice through VCMMultiSiteSelected.
 */
using System;
using System.Windows.Forms;
using Vigil.Gui.Forms;
using VIGILClient.VIGILCom.VigilCommon;
using Vigil.Localization;

namespace VIGILClient.ClientSettings.UI
{
	internal partial class frmVCMSelect : FormVigilBase
	{
		private class VCMListViewItem : ListViewItem
		{
			public VCMListViewItem(CVCMInfo info) :
				base(new string[]{info.Name, info.Username}, (info.UseDVRAuth ? "icoDVR" : "icoVCM"))
			{
				VCMInfo = info;
			}

			public CVCMInfo VCMInfo { get; set; }
		}

		public CVCMInfo VCMInfo { get; private set; }
		public bool VCMMultiSiteSelected { get; private set; }


		#region Constructors
		public frmVCMSelect()
		{
			InitializeComponent();

			this.RefreshVCMList();

			this.InitializeVigilForm(false, 120);

			// Any close that does not set OK reports that no server was chosen.
			DialogResult = DialogResult.Cancel;
		}
		#endregion Constructors


		#region Helper Methods
		private void RefreshVCMList()
		{
			lvwVCM.BeginUpdate();
			lvwVCM.Items.Clear();

			bool multisiteMode = (bool)SettingsManager
				.GetSettingInstance<StartupSettings>().VCMMultiSite;

			if (multisiteMode)
			{
				if (VCMSettings.GetAllVCMInfo().Count > 0)
				lvwVCM.Items.Add(Languages.GetLanString("IDS_MULTISITE_MODE"), "icoVCM");
			}
			else foreach (CVCMInfo info in VCMSettings.GetAllVCMInfo())
			{
				lvwVCM.Items.Add((ListViewItem)new VCMListViewItem(info));
			}

			// Added in both modes, so the local entry is always last.
			lvwVCM.Items.Add(Languages.GetLanString("IDS_LOCAL_SETTINGS"), "icoLocal");
			lvwVCM.EndUpdate();
		}

		protected override void LoadResourceStrings()
		{
			Text = Languages.GetLanString("IDS_VCM_SERVERS");
			lblServerSelect.Text = Languages.GetLanString("IDS_SELECT_VCM");
		}
		#endregion Helper Methods


		private void LvwVCM_DoubleClick(Object eventSender, EventArgs eventArgs)
		{
			VCMListViewItem lvItem = lvwVCM.FocusedItem as VCMListViewItem;
			if (lvItem != null)
			{
				CVCMInfo info = lvItem.VCMInfo;

				// If verification fails the dialog stays open for another choice.
				if (LocalServiceProviders.VCMServerProvider.VerifyLoginCredentials(info))
				{
					VCMInfo = info;
					this.DialogResult = DialogResult.OK;
					this.Close();
				}
			}
			else
			{
				// Only the multisite entry uses "icoVCM" here; local settings uses "icoLocal".
				VCMMultiSiteSelected = lvwVCM.FocusedItem.ImageKey == "icoVCM";
				this.Close();
			}
		}

		private void FrmVCMSelect_Shown(Object sender, EventArgs e)
		{
			if (Program.Splash != null && !Program.Splash.IsDisposed)
				Program.Splash.Close();
		}
	}
}
