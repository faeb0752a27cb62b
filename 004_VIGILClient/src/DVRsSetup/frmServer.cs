using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BriraZo.NET;
using Vigil.Gui;
using Vigil.Gui.Forms;
using Vigil.Localization;
using VIGILClient.VIGILCom.Common;
using VIGILClient.VIGILCom.VigilCommon;
using ServerGroup = VIGILClient.VIGILCom.VigilCommon.ServerGroup;

namespace VIGILClient.DVRsSetup
{
	/// <summary>
	/// Adds or edits one recorder of the server list: its address (or VIGIL Connect alias),
	/// description, logon, ports, group and polling options. The dialog only collects the values;
	/// the server list reads them back from its controls and properties after OK.
	/// </summary>
	public partial class frmServer : FormVigilBase
	{
		private readonly bool _edit;
		private readonly Dictionary<CClientServer.EnumIPPortIndex, int> _ports = new Dictionary<CClientServer.EnumIPPortIndex, int>();
		private CServer _server;
		private string _originalRemoteServer = string.Empty;

		/// <param name="serverGroupKey">the group a new server goes to.</param>
		public frmServer(bool edit, string serverGroupKey = "")
		{
			_edit = edit;
			InitializeComponent();

			cboServerGroup.Items.Add(NodeHeaders.Default);
			foreach (ServerGroup group in LocalServices.DvrServers.ServerGroups)
			{
				cboServerGroup.Items.Add(group.Name);
			}
			SelectGroup(serverGroupKey);

			// A new server polls alarms, POS and relays as CServer's defaults do.
			chkServerAlarms.Checked = true;
			udServerAlarmsCheckInterval.Value = 1;
			chkLivePOS.Checked = true;
			udLivePOS.Value = 1;
			chkRelay.Checked = true;
			udRelay.Value = 1;
			chkUseEncryption.Checked = true;
			RefreshVigilConnect();

			InitializeVigilForm(false);
		}

		/// <summary>The server being edited; setting it copies its values into the dialog.</summary>
		public CServer Server
		{
			get => _server;
			set
			{
				_server = value;
				_originalRemoteServer = value.RemoteServerOriginal;
				txtDescription.Text = value.Description;
				txtRemoteServer.Text = value.RemoteServerOriginal;
				txtUserName.Text = value.UserName;
				txtPassword.Text = value.Password;
				chkUseEncryption.Checked = value.UseEncryption;
				chkVigilConnect.Checked = value.UseVigilConnect;
				txtVigilConnectAlias.Text = value.VigilConnectAlias;
				chkSiteNameDescription.Checked = value.UseSiteNameForDescription;
				foreach (CClientServer.EnumIPPortIndex index in Enum.GetValues(typeof(CClientServer.EnumIPPortIndex)))
				{
					SetIpport(index, value.GetIPPort(index));
				}
				chkServerAlarms.Checked = value.AlarmPullMode;
				udServerAlarmsCheckInterval.Value = Math.Min(udServerAlarmsCheckInterval.Maximum, Math.Max(udServerAlarmsCheckInterval.Minimum, value.AlarmPullIntervalMillSec / 1000m));
				chkLivePOS.Checked = value.POSCheckMode;
				udLivePOS.Value = Math.Min(udLivePOS.Maximum, Math.Max(udLivePOS.Minimum, value.POSCheckIntervalSec));
				chkRelay.Checked = value.LiveRelayMode;
				udRelay.Value = Math.Min(udRelay.Maximum, Math.Max(udRelay.Minimum, value.LiveRelayIntervalSec));
				IsReviewStation = value.IsReviewStation;
				IsUdpSimulatedDvr = value.IsUdpSimulatedDvr;
				IsHikSimulatedDvr = value.IsHikSimulatedDvr;
				SelectGroup(value.ServerGroupKey);
				RefreshVigilConnect();
			}
		}

		public bool IsReviewStation { get; set; }

		/// <summary>Null leaves the server's own value as it is.</summary>
		public bool? IsUdpSimulatedDvr { get; private set; }

		public bool? IsHikSimulatedDvr { get; private set; }

		/// <summary>The name of the chosen group; the default group's name for no group.</summary>
		public string SelectedServerGroup => cboServerGroup.Text;

		/// <summary>Channel names learnt for the server; the server list keeps its cache when empty.</summary>
		public List<string> CameraNames { get; } = new List<string>();

		public List<string> AudioChannels { get; } = new List<string>();

		public List<string> Relays { get; } = new List<string>();

		/// <summary>True when an edited server's address was changed.</summary>
		public bool IsServerAddressChanged => _edit && !chkVigilConnect.Checked && txtRemoteServer.Text != _originalRemoteServer;

		public int GetIpport(CClientServer.EnumIPPortIndex index)
		{
			return _ports.TryGetValue(index, out int port) ? port : 0;
		}

		public void SetIpport(CClientServer.EnumIPPortIndex index, int port)
		{
			_ports[index] = port;
		}

		private void SelectGroup(string serverGroupKey)
		{
			ServerGroup group = LocalServices.DvrServers.ServerGroups.FirstOrDefault(g => g.Key == serverGroupKey);
			cboServerGroup.SelectedIndex = group == null ? 0 : cboServerGroup.Items.IndexOf(group.Name);
		}

		private void RefreshVigilConnect()
		{
			txtVigilConnectAlias.Enabled = chkVigilConnect.Checked;
			txtRemoteServer.Enabled = !chkVigilConnect.Checked;
		}

		protected override void LoadResourceStrings()
		{
			Text = Languages.GetLanString(_edit ? "IDS_EDIT_SERVER" : "IDS_ADD_SERVER", false);
			lblDescription.Text = Languages.GetLanString("IDS_DESCRIPTION", false) + ":";
			lblRemoteServer.Text = Languages.GetLanString("IDS_ADDRESS", false) + ":";
			chkVigilConnect.Text = Languages.GetLanString("IDS_USE_VIGIL_CONNECT", false);
			lblUserName.Text = Languages.GetLanString("IDS_USERNAME", false) + ":";
			lblPassword.Text = Languages.GetLanString("IDS_PASSWORD", false) + ":";
			lblServerGroup.Text = Languages.GetLanString("IDS_SITE", false) + ":";
			chkUseEncryption.Text = Languages.GetLanString("IDS_USE_ENCRYPTION", false);
			chkSiteNameDescription.Text = Languages.GetLanString("IDS_USE_SITE_NAME_FOR_DESCRIPTION", false);
			chkServerAlarms.Text = Languages.GetLanString("IDS_CHECK_SERVER_ALARMS_EVERY", false);
			chkLivePOS.Text = Languages.GetLanString("IDS_CHECK_LIVE_POS_EVERY", false);
			chkRelay.Text = Languages.GetLanString("IDS_CHECK_RELAYS_EVERY", false);
			cmdIPPorts.Text = Languages.GetLanString("IDS_IP_PORTS", false) + "...";
			cmdOK.Text = Languages.GetLanString("IDS_OK", false);
			cmdCancel.Text = Languages.GetLanString("IDS_CANCEL", false);
		}

		private void ChkVigilConnect_CheckedChanged(object sender, EventArgs e)
		{
			RefreshVigilConnect();
		}

		private void CmdIPPorts_Click(object sender, EventArgs e)
		{
			using (var frmPorts = new frmIPPorts(txtRemoteServer.Text, chkUseEncryption.Checked))
			{
				foreach (CClientServer.EnumIPPortIndex index in Enum.GetValues(typeof(CClientServer.EnumIPPortIndex)))
				{
					frmPorts.SetIpport(index, GetIpport(index));
				}
				if (frmPorts.ShowDialog(this) == DialogResult.OK)
				{
					foreach (CClientServer.EnumIPPortIndex index in Enum.GetValues(typeof(CClientServer.EnumIPPortIndex)))
					{
						SetIpport(index, frmPorts.GetIpport(index));
					}
				}
			}
		}

		private void CmdOK_Click(object sender, EventArgs e)
		{
			// The address, or the alias when VIGIL Connect is used, is what the server is reached by.
			TextBox required = chkVigilConnect.Checked ? (TextBox)txtVigilConnectAlias : txtRemoteServer;
			if (required.Enabled && required.Text.Trim().Length == 0)
			{
				VigilMessageBox.Show(Languages.GetLanString(chkVigilConnect.Checked ? "IDS_ENTER_VIGIL_CONNECT_ALIAS" : "IDS_ENTER_SERVER_ADDRESS", false), Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				required.Focus();
				return;
			}
			DialogResult = DialogResult.OK;
			Close();
		}
	}
}
