using System;
using System.Linq;
using System.Windows.Forms;
using Vigil.Core;
using Vigil.Gui;
using Vigil.Gui.Forms;
using Vigil.Localization;
using VIGILClient.VIGILCom.Common;
using VIGILClient.VIGILCom.VigilCommon;

namespace VIGILClient.ClientSettings.UI
{
	/// <summary>
	/// Adds or edits one virtual input mapping: the virtual input number and the recorder camera
	/// it shows. The mapping handed in is left untouched; EditingMapping holds the result after OK.
	/// The mapping being edited must not be in the settings while the dialog is open, so that its
	/// own virtual input does not count as taken.
	/// </summary>
	internal partial class frmEditVirtualInputMapping : FormVigilBase
	{
		private readonly CVirtualSwitchSettings _settings;
		private readonly CServer[] _servers;

		public frmEditVirtualInputMapping(VirtualInputMappingItem mapping, CVirtualSwitchSettings settings)
		{
			_settings = settings;
			EditingMapping = mapping.Clone();
			_servers = LocalServices.DvrServers.GetAllServers(true).ToArray();

			InitializeComponent();

			foreach (CServer server in _servers)
			{
				cboServer.Items.Add(server.Description);
			}
			udVirtualInput.Value = EditingMapping.VirtualInput > 0 ? EditingMapping.VirtualInput : settings.GetNextAvailableVirtualInput();
			cboServer.SelectedIndex = Array.FindIndex(_servers, s => s.GUID == EditingMapping.ServerGuid);
			udDvrInput.Value = Math.Max(1, EditingMapping.DvrInput);
			txtCameraName.Text = EditingMapping.CameraName;

			InitializeVigilForm(false);
		}

		public VirtualInputMappingItem EditingMapping { get; private set; }

		protected override void LoadResourceStrings()
		{
			Text = Languages.GetLanString("IDS_VIRTUAL_INPUT_MAPPINGS");
			lblVirtualInput.Text = Languages.GetLanString("IDS_VIRTUAL_INPUT") + ":";
			lblServer.Text = Languages.GetLanString("IDS_SERVER") + ":";
			lblDvrInput.Text = Languages.GetLanString("IDS_DVRINPUT") + ":";
			lblCameraName.Text = Languages.GetLanString("IDS_CAMERANAME") + ":";
			cmdOK.Text = Languages.GetLanString("IDS_OK");
			cmdCancel.Text = Languages.GetLanString("IDS_CANCEL");
		}

		/// <summary>The camera name follows the recorder and input when the recorder knows it.</summary>
		private void Camera_Changed(object sender, EventArgs e)
		{
			if (cboServer.SelectedIndex >= 0)
			{
				string name = _servers[cboServer.SelectedIndex].GetCameraName((int)udDvrInput.Value - 1);
				if (name.Length > 0)
				{
					txtCameraName.Text = name;
				}
			}
		}

		private void CmdOK_Click(object sender, EventArgs e)
		{
			int virtualInput = (int)udVirtualInput.Value;
			if (_settings.GetMuxMapping(virtualInput) != null)
			{
				VigilMessageBox.Show(Languages.GetLanString("IDS_VIRTUAL_INPUT_IN_USE"), Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				udVirtualInput.Focus();
				return;
			}
			if (cboServer.SelectedIndex < 0)
			{
				VigilMessageBox.Show(Languages.GetLanString("IDS_SELECT_SERVER"), Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				cboServer.Focus();
				return;
			}

			CServer server = _servers[cboServer.SelectedIndex];
			EditingMapping.VirtualInput = virtualInput;
			EditingMapping.ServerGuid = server.GUID;
			EditingMapping.ServerIp = server.RemoteServer;
			EditingMapping.ServerPort = server.GetIPPort(CClientServer.EnumIPPortIndex.eDataPort).ToString();
			EditingMapping.DvrInput = (int)udDvrInput.Value;
			EditingMapping.CameraName = txtCameraName.Text;
			DialogResult = DialogResult.OK;
			Close();
		}
	}
}
