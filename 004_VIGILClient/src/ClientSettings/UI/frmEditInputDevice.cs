/*
 * Dialog for adding or editing one input device. The constructor picks the working device, and
 * InitializeSettingsToUI fills the type list from the ATL input device component and the COM port
 * list while change events are muted. Later combo changes write into the working device and call
 * CheckForComPortConflict. That method writes the device into the checker's shared InputDevices
 * list, re-sorts the list by device number and shows the checker's conflict text. OK closes the
 * dialog with No while a conflict is reported, otherwise with OK.
 */
using System;
using System.Collections.Generic;
using Vigil.Localization;
using Vigil.Gui.Forms;
using Vigil.Gui.Ctrl;
using Vigil.Gui;
using VIGILClient.VIGILCom.VigilCommon;

namespace VIGILClient.ClientSettings.UI
{
	internal class frmEditInputDevice:FormVigilBase
	{
		/// <summary>
		/// Starts as a blank device; in add mode the constructor gives it the next device number.
		/// </summary>
		private InputDeviceInfo _myEditingDevice = new InputDeviceInfo();

		public InputDeviceInfo EditingInputDevice { get => _myEditingDevice; }

		private bool IsEditMode { get; set; }

		private IComPortConflictCheck MyComPortConflictChecker { get; set; }

		/// <summary>
		/// Constructor to add an input device, or to edit one when a target device is given
		/// </summary>
		public frmEditInputDevice(IComPortConflictCheck comPortConflictChecker, InputDeviceInfo? targetDevice = null)
		{
			// Must be set first, because add mode reads its InputDevices count on the next lines.
			MyComPortConflictChecker = comPortConflictChecker;

			IsEditMode = targetDevice != null;

			if (targetDevice != null)
			{
				_myEditingDevice = (InputDeviceInfo)targetDevice;
			}
			else
			{
				// With two devices already listed, the new one gets number 2, which is not below
				// Count, so its first conflict check appends it rather than replacing an entry.
				_myEditingDevice.DeviceNumber = MyComPortConflictChecker.InputDevices.Count; 
			}

			// Controls must exist before InitializeSettingsToUI fills and selects them.
			InitializeComponent();
			InitializeSettingsToUI();

			InitializeVigilForm(false);
		}

		/// <summary>
		/// if PreventEventsOnLoading is true, the signal of each changed UIs won't get handled.
		/// </summary>
		private bool PreventEventsOnLoading { get; set; }

		/// <summary>
		/// initialize all UIs to the _myEditingDevice's values.
		/// </summary>
		private void InitializeSettingsToUI()
		{
			// block the events
			PreventEventsOnLoading = true;

			// if new item created, set the dirty flag
			// to remind to save.
			if (!IsEditMode)
			{
				// The designer creates cmdOK disabled, so a new device can be confirmed without
				// touching any control.
				SetDirty();
			}

			// Type
			string[] items = (string[])new ATLINPUTDEVICELib.InputDeviceClass().GetDeviceNames();

			// Each entry's data is the name's position in the returned array, which
			// CboType_SelectedIndexChanged casts to eInputDeviceType. The list is sorted by name,
			// but the data stays with its name.
			List<ListComboBoxItemData<string, int>> items1 = new List<ListComboBoxItemData<string, int>>();
			for (int i = 0; i < items.Length; i++)
			{
				items1.Add(new ListComboBoxItemData<string, int>(items[i], i));
			}

			ListComboBoxItemData<string, int>.InitializeCtrlWithData(cboType, items1.ToArray());


			
			// COMPort
			string[] comPortNames = CGlobals.GetCOMPorts();

			var items2 = new List<ListComboBoxItemData<string, int>>();
			for (int i = 0; i < comPortNames.Length; ++ i)
			{
				// Drops the first three characters and parses the rest, e.g. "COM12" gives port
				// 12.
				int comPortNumber = int.Parse(comPortNames[i].Substring(3, comPortNames[i].Length - 3));

				items2.Add(new ListComboBoxItemData<string, int>(comPortNames[i], comPortNumber));
			}

			ListComboBoxItemData<string, int>.InitializeCtrlWithData(cboCOMPort, items2.ToArray());


			// Because events are muted, this call applies the stored selections and runs the first
			// conflict check.
			RefreshControls();

			// reset the flag
			PreventEventsOnLoading = false;
		}

		/// <summary>
		/// Set dirty flag of OkBtn.
		/// </summary>
		private void SetDirty()
		{
			// Nothing in this form disables the button again once it is enabled.
			cmdOK.Enabled = true;
		}


		/// <summary>
		/// Load Language resources
		/// </summary>
		protected override void LoadResourceStrings()
		{
			base.LoadResourceStrings();

			// The title depends on the mode chosen in the constructor.
			string textId = IsEditMode ? "IDS_EDITKEYBOARD" : "IDS_ADDKEYBOARD";
			Text = Languages.GetLanString(textId);
			lblType.Text = Languages.GetLanString("IDS_TYPE") + ":";
			fraSettings.Text = Languages.GetLanString("IDS_SETTINGS");
			lblComPort.Text = Languages.GetLanString("IDS_COMPORT") + ":";
			cmdOK.Text = Languages.GetLanString("IDS_OK");
			cmdCancel.Text = Languages.GetLanString("IDS_CANCEL");
		}


		/// <summary>
		/// Handler of IED_COM_PORT changes
		/// </summary>
		private void CboCOMPort_SelectedIndexChanged(System.Object eventSender, System.EventArgs eventArgs)
		{
			// Selecting items while the lists are filled must not overwrite the device or mark it
			// dirty.
			if (PreventEventsOnLoading) return;

			// update current Input Device's COM PORT.
			_myEditingDevice.COMPort = ListComboBoxItemData<string, int>.GetCurrentSelectedData(cboCOMPort);

			// check conflict
			CheckForComPortConflict();

			SetDirty();
		}


		/// <summary>
		/// Handler of IED_TYPE changes
		/// </summary>
		private void CboType_SelectedIndexChanged(System.Object eventSender, System.EventArgs eventArgs)
		{
			if (PreventEventsOnLoading) return;

			// update current Input Device's type.
			_myEditingDevice.DeviceType = (ATLINPUTDEVICELib.eInputDeviceType)ListComboBoxItemData<string, int>.GetCurrentSelectedData(cboType);

			// refresh the form component
			RefreshControls();

			SetDirty();
		}


		/// <summary>
		/// Refresh of the form component
		/// </summary>
		private void RefreshControls()
		{
			// get index in the combobox of current input device type and update the comboboxs selectedindex.
			int typeIndex = ListComboBoxItemData<string, int>.FindItemDataIndex(cboType, (int)_myEditingDevice.DeviceType);
			// A type that is missing from the list falls back to the first item.
			cboType.SelectedIndex = typeIndex < 0 ? 0 : typeIndex;


			// get index in the combobox of current input device com port and update the comboboxs selectedindex.
			int comPort = ListComboBoxItemData<string, int>.FindItemDataIndex(cboCOMPort, _myEditingDevice.COMPort);
			// A port that is missing gives -1, which clears the selection. If any ports exist, the
			// first one is selected and its number is copied into the device.
			cboCOMPort.SelectedIndex = comPort;
            if (comPort < 0 && cboCOMPort.Items.Count > 0)
            {
				cboCOMPort.SelectedIndex = 0;

				// update current Input Device's COM PORT.
				_myEditingDevice.COMPort = ListComboBoxItemData<string, int>.GetCurrentSelectedData(cboCOMPort);

				// there's no checkbox to check COM Port. set dirty manually.
				SetDirty();
			}

			// check conflict
			CheckForComPortConflict();
		}

		/// <summary>
		/// Orders devices by DeviceNumber, ascending.
		/// </summary>
		public class InputDeviceInfoComparer:IComparer<InputDeviceInfo>
		{
			public int Compare(InputDeviceInfo x, InputDeviceInfo y)
			{
				return x.DeviceNumber.CompareTo(y.DeviceNumber);
			}
		}

		/// <summary>
		/// check if there is a conflicting or duplicated settings.
		/// </summary>
		private bool CheckForComPortConflict()
		{
			// Without a checker there is nothing to compare against, so no conflict is reported.
			if (MyComPortConflictChecker != null)
			{
				// Check for conflicts or duplicate settings
				if (MyComPortConflictChecker.InputDevices != null && _myEditingDevice.DeviceNumber < MyComPortConflictChecker.InputDevices.Count)
				{
					// A number below Count is taken as an entry that is already stored. Its port
					// is updated, the old entry is removed, and the updated one is appended.
					InputDeviceInfo dInfo = MyComPortConflictChecker.InputDevices.Find(d => d.DeviceNumber == _myEditingDevice.DeviceNumber);

					// Replace the stored entry with the updated copy.
					dInfo.COMPort = _myEditingDevice.COMPort;

					for (int ii = 0; ii < MyComPortConflictChecker.InputDevices.Count; ++ ii)
					{
						if (MyComPortConflictChecker.InputDevices[ii].DeviceNumber == _myEditingDevice.DeviceNumber)
						{
							MyComPortConflictChecker.InputDevices.RemoveAt(ii);
							break;
						}

					}

					MyComPortConflictChecker.InputDevices.Add(dInfo);
				}
				else
				{
					// After this first append Count grows, so later checks for the same device
					// take the replace branch.
					MyComPortConflictChecker.InputDevices.Add(_myEditingDevice);
				}

				// Keeps the shared list in device-number order after the remove and append above.
				MyComPortConflictChecker.InputDevices.Sort(new frmEditInputDevice.InputDeviceInfoComparer());

				// The key is "DEVICE" plus the number, e.g. "DEVICE2". Key true means a conflict,
				// and Value is the text shown to the user.
				KeyValuePair<bool, string> returnVal = MyComPortConflictChecker.IsConflictWithInputDevices("DEVICE" + _myEditingDevice.DeviceNumber.ToString());

				// Update conflict label
				lblConflict.Text = returnVal.Value;
				return returnVal.Key;
			}

			return false;
		}

		/// <summary>
		/// Handler of CmdOk's click event
		/// </summary>
		private void CmdOK_Click(System.Object sender, System.EventArgs e)
		{
			// Look for Conflicts Before Applying/Exiting!
			if (CheckForComPortConflict())
			{
				// Setting DialogResult to No still closes the modal dialog; the caller sees No
				// instead of OK.
				DialogResult = System.Windows.Forms.DialogResult.No;
				return;
			}

			// finish the dialog
			DialogResult = System.Windows.Forms.DialogResult.OK;
		}


		/// <summary>
		/// UI Generator
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEditInputDevice));
			cmdOK = new System.Windows.Forms.Button();
			cmdCancel = new System.Windows.Forms.Button();
			cboType = new Vigil.Gui.Ctrl.VigilComboBox();
			fraSettings = new System.Windows.Forms.GroupBox();
			tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			cboCOMPort = new Vigil.Gui.Ctrl.VigilComboBox();
			lblComPort = new System.Windows.Forms.Label();
			lblConflict = new System.Windows.Forms.Label();
			lblType = new System.Windows.Forms.Label();
			tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
			fraSettings.SuspendLayout();
			tableLayoutPanel1.SuspendLayout();
			tableLayoutPanel2.SuspendLayout();
			flowLayoutPanel1.SuspendLayout();
			SuspendLayout();
			// 
			// cmdOK
			// 
			cmdOK.AutoSize = true;
			cmdOK.BackColor = System.Drawing.SystemColors.Control;
			cmdOK.Cursor = System.Windows.Forms.Cursors.Default;
			cmdOK.Enabled = false;
			cmdOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			cmdOK.ForeColor = System.Drawing.SystemColors.ControlText;
			cmdOK.Location = new System.Drawing.Point(50, 3);
			cmdOK.Name = "cmdOK";
			cmdOK.RightToLeft = System.Windows.Forms.RightToLeft.No;
			cmdOK.Size = new System.Drawing.Size(84, 26);
			cmdOK.TabIndex = 2;
			cmdOK.Text = "_&OK";
			cmdOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			cmdOK.UseVisualStyleBackColor = false;
			cmdOK.Click += CmdOK_Click;
			// 
			// cmdCancel
			// 
			cmdCancel.AutoSize = true;
			cmdCancel.BackColor = System.Drawing.SystemColors.Control;
			cmdCancel.Cursor = System.Windows.Forms.Cursors.Default;
			cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			cmdCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			cmdCancel.ForeColor = System.Drawing.SystemColors.ControlText;
			cmdCancel.Location = new System.Drawing.Point(140, 3);
			cmdCancel.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
			cmdCancel.Name = "cmdCancel";
			cmdCancel.RightToLeft = System.Windows.Forms.RightToLeft.No;
			cmdCancel.Size = new System.Drawing.Size(84, 26);
			cmdCancel.TabIndex = 1;
			cmdCancel.Text = "_&Cancel";
			cmdCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			cmdCancel.UseVisualStyleBackColor = false;
			// 
			// cboType
			// 
			cboType.BackColor = System.Drawing.SystemColors.Window;
			cboType.Cursor = System.Windows.Forms.Cursors.Default;
			cboType.Dock = System.Windows.Forms.DockStyle.Top;
			cboType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			cboType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			cboType.ForeColor = System.Drawing.SystemColors.WindowText;
			cboType.Location = new System.Drawing.Point(56, 3);
			cboType.Name = "cboType";
			cboType.RightToLeft = System.Windows.Forms.RightToLeft.No;
			cboType.Size = new System.Drawing.Size(171, 25);
			cboType.Sorted = true;
			cboType.TabIndex = 0;
			cboType.SelectedIndexChanged += CboType_SelectedIndexChanged;
			// 
			// fraSettings
			// 
			fraSettings.AutoSize = true;
			tableLayoutPanel2.SetColumnSpan(fraSettings, 2);
			fraSettings.Controls.Add(tableLayoutPanel1);
			fraSettings.Dock = System.Windows.Forms.DockStyle.Top;
			fraSettings.Location = new System.Drawing.Point(3, 34);
			fraSettings.Name = "fraSettings";
			fraSettings.Size = new System.Drawing.Size(224, 71);
			fraSettings.TabIndex = 4;
			fraSettings.TabStop = false;
			fraSettings.Text = "_COM Settings";
			// 
			// tableLayoutPanel1
			// 
			tableLayoutPanel1.AutoSize = true;
			tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			tableLayoutPanel1.ColumnCount = 2;
			tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			tableLayoutPanel1.Controls.Add(cboCOMPort, 1, 0);
			tableLayoutPanel1.Controls.Add(lblComPort, 0, 0);
			tableLayoutPanel1.Controls.Add(lblConflict, 0, 1);
			tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
			tableLayoutPanel1.Location = new System.Drawing.Point(3, 20);
			tableLayoutPanel1.Name = "tableLayoutPanel1";
			tableLayoutPanel1.RowCount = 2;
			tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			tableLayoutPanel1.Size = new System.Drawing.Size(218, 48);
			tableLayoutPanel1.TabIndex = 6;
			// 
			// cboCOMPort
			// 
			cboCOMPort.BackColor = System.Drawing.SystemColors.Window;
			cboCOMPort.Cursor = System.Windows.Forms.Cursors.Default;
			cboCOMPort.Dock = System.Windows.Forms.DockStyle.Top;
			cboCOMPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			cboCOMPort.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			cboCOMPort.ForeColor = System.Drawing.SystemColors.WindowText;
			cboCOMPort.FormattingEnabled = true;
			cboCOMPort.Location = new System.Drawing.Point(84, 3);
			cboCOMPort.Name = "cboCOMPort";
			cboCOMPort.RightToLeft = System.Windows.Forms.RightToLeft.No;
			cboCOMPort.Size = new System.Drawing.Size(131, 25);
			cboCOMPort.Sorted = true;
			cboCOMPort.TabIndex = 3;
			cboCOMPort.SelectedIndexChanged += CboCOMPort_SelectedIndexChanged;
			// 
			// lblComPort
			// 
			lblComPort.Anchor = System.Windows.Forms.AnchorStyles.Left;
			lblComPort.AutoSize = true;
			lblComPort.BackColor = System.Drawing.SystemColors.Control;
			lblComPort.Cursor = System.Windows.Forms.Cursors.Default;
			lblComPort.FlatStyle = System.Windows.Forms.FlatStyle.System;
			lblComPort.ForeColor = System.Drawing.SystemColors.ControlText;
			lblComPort.Location = new System.Drawing.Point(3, 7);
			lblComPort.Name = "lblComPort";
			lblComPort.RightToLeft = System.Windows.Forms.RightToLeft.No;
			lblComPort.Size = new System.Drawing.Size(75, 17);
			lblComPort.TabIndex = 4;
			lblComPort.Text = "_COM Port";
			// 
			// lblConflict
			// 
			lblConflict.Anchor = System.Windows.Forms.AnchorStyles.Left;
			lblConflict.AutoSize = true;
			lblConflict.BackColor = System.Drawing.SystemColors.Control;
			lblConflict.Cursor = System.Windows.Forms.Cursors.Default;
			lblConflict.FlatStyle = System.Windows.Forms.FlatStyle.System;
			lblConflict.ForeColor = System.Drawing.Color.Red;
			lblConflict.Location = new System.Drawing.Point(3, 31);
			lblConflict.Name = "lblConflict";
			lblConflict.RightToLeft = System.Windows.Forms.RightToLeft.No;
			lblConflict.Size = new System.Drawing.Size(61, 17);
			lblConflict.TabIndex = 6;
			lblConflict.Text = "_Conflict";
			// 
			// lblType
			// 
			lblType.Anchor = System.Windows.Forms.AnchorStyles.Left;
			lblType.AutoSize = true;
			lblType.BackColor = System.Drawing.SystemColors.Control;
			lblType.Cursor = System.Windows.Forms.Cursors.Default;
			lblType.FlatStyle = System.Windows.Forms.FlatStyle.System;
			lblType.ForeColor = System.Drawing.SystemColors.ControlText;
			lblType.Location = new System.Drawing.Point(3, 7);
			lblType.Name = "lblType";
			lblType.RightToLeft = System.Windows.Forms.RightToLeft.No;
			lblType.Size = new System.Drawing.Size(47, 17);
			lblType.TabIndex = 5;
			lblType.Text = "_Type";
			// 
			// tableLayoutPanel2
			// 
			tableLayoutPanel2.AutoSize = true;
			tableLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			tableLayoutPanel2.ColumnCount = 2;
			tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			tableLayoutPanel2.Controls.Add(flowLayoutPanel1, 0, 2);
			tableLayoutPanel2.Controls.Add(fraSettings, 0, 1);
			tableLayoutPanel2.Controls.Add(lblType, 0, 0);
			tableLayoutPanel2.Controls.Add(cboType, 1, 0);
			tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Top;
			tableLayoutPanel2.Location = new System.Drawing.Point(8, 8);
			tableLayoutPanel2.Name = "tableLayoutPanel2";
			tableLayoutPanel2.RowCount = 3;
			tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
			tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
			tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			tableLayoutPanel2.Size = new System.Drawing.Size(230, 146);
			tableLayoutPanel2.TabIndex = 6;
			// 
			// flowLayoutPanel1
			// 
			flowLayoutPanel1.AutoSize = true;
			flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			tableLayoutPanel2.SetColumnSpan(flowLayoutPanel1, 2);
			flowLayoutPanel1.Controls.Add(cmdCancel);
			flowLayoutPanel1.Controls.Add(cmdOK);
			flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
			flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
			flowLayoutPanel1.Location = new System.Drawing.Point(3, 111);
			flowLayoutPanel1.Name = "flowLayoutPanel1";
			flowLayoutPanel1.Size = new System.Drawing.Size(224, 32);
			flowLayoutPanel1.TabIndex = 7;
			flowLayoutPanel1.WrapContents = false;
			// 
			// frmEditInputDevice
			// 
			AcceptButton = cmdOK;
			AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			AutoSize = true;
			BackColor = System.Drawing.SystemColors.Control;
			CancelButton = cmdCancel;
			ClientSize = new System.Drawing.Size(246, 116);
			Controls.Add(tableLayoutPanel2);
			Cursor = System.Windows.Forms.Cursors.Default;
			Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			Location = new System.Drawing.Point(4, 30);
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "frmEditInputDevice";
			Padding = new System.Windows.Forms.Padding(8);
			RightToLeft = System.Windows.Forms.RightToLeft.No;
			StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			Text = "_Edit Input Device";
			fraSettings.ResumeLayout(false);
			fraSettings.PerformLayout();
			tableLayoutPanel1.ResumeLayout(false);
			tableLayoutPanel1.PerformLayout();
			tableLayoutPanel2.ResumeLayout(false);
			tableLayoutPanel2.PerformLayout();
			flowLayoutPanel1.ResumeLayout(false);
			flowLayoutPanel1.PerformLayout();
			ResumeLayout(false);
			PerformLayout();
		}

		/// <summary>
		/// These designer controls are public fields, so code outside the form can reach them.
		/// </summary>
		public System.Windows.Forms.Button cmdOK;
		public System.Windows.Forms.Button cmdCancel;
		public System.Windows.Forms.Label lblConflict;
		public System.Windows.Forms.Label lblComPort;
		public System.Windows.Forms.GroupBox fraSettings;
		public System.Windows.Forms.Label lblType;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		public VigilComboBox cboType;
		public VigilComboBox cboCOMPort;
	}
}
