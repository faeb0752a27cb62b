/*
 * Lets the user pick one of the given ports in the list and change its baud rate, data bits,
 * parity and stop bits. The constructor fills the lists and selects the first port. Each selection
 * copies that port's stored values into the four lists, and each later choice in a list is written
 * straight back to the selected CComPort. Nothing is copied back on OK or undone on Cancel.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Vigil.Gui.Forms;
using Vigil.Localization;

namespace VIGILClient.ClientSettings.UI
{
	/// <summary>
	/// Edits the settings of the serial ports this computer has. The ports handed in are edited
	/// in place: the caller hands in copies and reads ComPorts back when the dialog returns OK.
	/// </summary>
	internal partial class FrmCOMSettings : FormVigilBase
	{
		private static readonly int[] BaudRates = { 1200, 2400, 4800, 9600, 19200, 38400, 57600, 115200 };

		/// <summary>Set while the selected port's values are copied into the lists.</summary>
		private bool _loading;

		public FrmCOMSettings(List<CComPort> comPorts)
		{
			ComPorts = comPorts;
			InitializeComponent();

			// The baud list holds BaudRates in order, so list position i stands for BaudRates[i]:
			// 9600 is position 3.
			foreach (int rate in BaudRates)
			{
				cboBaud.Items.Add(rate.ToString());
			}
			cboDataBits.Items.AddRange(new object[] { "7", "8" });
			cboStopBits.Items.AddRange(new object[] { "1", "2" });
			foreach (CComPort port in ComPorts)
			{
				lvwPorts.Items.Add(new ListViewItem(port.Name) { Tag = port });
			}

			InitializeVigilForm(false);

			fraSettings.Enabled = lvwPorts.Items.Count > 0;
			if (lvwPorts.Items.Count > 0)
			{
				// Selecting the first port raises SelectedIndexChanged, which loads its values
				// into the lists. With no ports, the settings stay disabled and empty.
				lvwPorts.Items[0].Selected = true;
			}
		}

		public List<CComPort> ComPorts { get; private set; }

		private CComPort SelectedPort => lvwPorts.SelectedItems.Count > 0 ? (CComPort)lvwPorts.SelectedItems[0].Tag : null;

		protected override void LoadResourceStrings()
		{
			Text = Languages.GetLanString("IDS_SETTABCOMPORT");
			colPort.Text = Languages.GetLanString("IDS_COMPORT");
			fraSettings.Text = Languages.GetLanString("IDS_SETTINGS");
			lblBaud.Text = Languages.GetLanString("IDS_BAUD_RATE") + ":";
			lblDataBits.Text = Languages.GetLanString("IDS_DATA_BITS") + ":";
			lblParity.Text = Languages.GetLanString("IDS_PARITY") + ":";
			lblStopBits.Text = Languages.GetLanString("IDS_STOP_BITS") + ":";
			cboParity.Items.Clear();
			cboParity.Items.AddRange(new object[] { Languages.GetLanString("IDS_NONE"), Languages.GetLanString("IDS_ODD"), Languages.GetLanString("IDS_EVEN") });
			cmdOK.Text = Languages.GetLanString("IDS_OK");
			cmdCancel.Text = Languages.GetLanString("IDS_CANCEL");
		}

		private void LvwPorts_SelectedIndexChanged(object sender, EventArgs e)
		{
			CComPort port = SelectedPort;
			if (port == null)
			{
				return;
			}
			_loading = true;
			// A rate not in BaudRates, 14400 say, makes IndexOf return -1 and leaves the baud list
			// blank. The other three lists show nothing when the stored position is past the
			// list's end.
			cboBaud.SelectedIndex = Array.IndexOf(BaudRates, port.Baud);
			cboDataBits.SelectedIndex = port.DataBits < cboDataBits.Items.Count ? port.DataBits : -1;
			cboParity.SelectedIndex = port.Parity < cboParity.Items.Count ? port.Parity : -1;
			cboStopBits.SelectedIndex = port.StopBits < cboStopBits.Items.Count ? port.StopBits : -1;
			_loading = false;
		}

		private void CboSetting_SelectedIndexChanged(object sender, EventArgs e)
		{
			CComPort port = SelectedPort;
			// Setting SelectedIndex in LvwPorts_SelectedIndexChanged raises this handler too, so
			// _loading stops those loads from being written back. A blank list (-1) leaves the
			// stored value unchanged.
			if (_loading || port == null || ((ComboBox)sender).SelectedIndex < 0)
			{
				return;
			}
			if (sender == cboBaud)
			{
				port.Baud = BaudRates[cboBaud.SelectedIndex];
			}
			else if (sender == cboDataBits)
			{
				port.DataBits = cboDataBits.SelectedIndex;
			}
			else if (sender == cboParity)
			{
				port.Parity = cboParity.SelectedIndex;
			}
			else
			{
				port.StopBits = cboStopBits.SelectedIndex;
			}
		}
	}
}
