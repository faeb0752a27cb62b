/*
 * Lists a server's modules in a checklist and, on save, writes the checked ones through
 * RegistrationFormTransfer.Export to an XML file the user picks. The dialog closes with OK only
 * after a successful export; cancelling the file picker or a failed export leaves it open.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Vigil.Gui;
using Vigil.Gui.Forms;
using Vigil.Localization;

namespace VIGILClient.DVRsSetup
{
	/// <summary>
	/// Writes a key request file for the selected server: the user picks the modules to ask keys
	/// for, and the file (see RegistrationFormTransfer.Export) goes to the sales or support
	/// representative. It holds no key.
	/// </summary>
	public partial class frmModuleSelect : FormVigilBase
	{
		private readonly List<RegisterInfo> _modules;

		public frmModuleSelect(List<RegisterInfo> modules, string serialNumber)
		{
			_modules = modules;
			InitializeComponent();

			lblSerialNumberValue.Text = serialNumber;
			foreach (RegisterInfo info in modules)
			{
				// Every module starts checked; item positions match the modules list, which
				// CmdSave_Click relies on.
				clbModules.Items.Add(info.ModuleDescription, true);
			}

			InitializeVigilForm(false);
		}

		protected override void LoadResourceStrings()
		{
			Text = Languages.GetLanString("IDS_KEY_REQUEST", false);
			lblSerialNumber.Text = Languages.GetLanString("IDS_SERIAL_NUMBER", false) + ":";
			lblModules.Text = Languages.GetLanString("IDS_SELECT_MODULES", false) + ":";
			cmdSave.Text = Languages.GetLanString("IDS_SAVE", false) + "...";
			cmdCancel.Text = Languages.GetLanString("IDS_CANCEL", false);
		}

		private void CmdSave_Click(object sender, EventArgs e)
		{
			// Checked indices map back by position: checking items 0 and 2 of three modules
			// selects the first and third.
			List<RegisterInfo> selected = clbModules.CheckedIndices.Cast<int>().Select(i => _modules[i]).ToList();
			if (selected.Count == 0)
			{
				VigilMessageBox.Show(Languages.GetLanString("IDS_SELECT_MODULES", false), Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}

			// Suggests the serial number as the file name.
			using (var dialog = new SaveFileDialog { Filter = "XML (*.xml)|*.xml", FileName = lblSerialNumberValue.Text + ".xml" })
			{
				if (dialog.ShowDialog(this) != DialogResult.OK)
				{
					return;
				}
				// On failure the dialog stays open so another file can be tried.
				if (RegistrationFormTransfer.Export(dialog.FileName, selected))
				{
					DialogResult = DialogResult.OK;
					Close();
				}
				else
				{
					VigilMessageBox.Show(Languages.GetLanString("IDS_FAILED_SAVE_FILE", false), Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}
		}
	}
}
