/*
 * Shows hardware options as a settings page and edits one shared HardwareSettings instance. The
 * constructor copies stored values into the checkboxes. After that, each checkbox handler writes
 * its box into the matching setting's Value and calls OnChanging so the host sees the group
 * change. The buttons open dialogs seeded from a setting's VolatileValue, and they commit the
 * result only when the dialog returns OK or, for the joystick, a non-null map. LoadResourceStrings
 * sets the localized captions and then makes the buttons equal width.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Vigil.Patterns.Setting;
using VIGILClient.Live;
using Vigil.Gui;
using Vigil.Localization;
using Vigil.Common;
using Vigil.General;
using Vigil.Core;
using BriraZo.NET;

namespace VIGILClient.ClientSettings.UI
{
	internal class HardwareCategoryUI : SettingGroupUIBase
	{

		/// <summary>
		/// Indicates if the form is loading the settings to UI.
		/// </summary>
		private readonly bool IsLoading;

		public System.Windows.Forms.GroupBox fraHardware;
		public System.Windows.Forms.Button cmdVirtualInput;
		public System.Windows.Forms.CheckBox chkDDraw;
		public System.Windows.Forms.Button cmdInputDevices;
		public System.Windows.Forms.Button cmdComPorts;
		public System.Windows.Forms.Button cmdUSBJoystickConfig;
		private FlowLayoutPanel flowLayoutPanelMain;
		private CheckBox chkUseGPUDecoding;
		private CheckBox chkAllowP2PConnection;
		public System.Windows.Forms.CheckBox chkCPUUsage;
		/// <summary>
		/// Handlers read and write through this field, except CmdVirtualInput_Click, which asks
		/// SettingsManager again.
		/// </summary>
		private readonly HardwareSettings _hardwareSettings = SettingsManager.GetSettingInstance<HardwareSettings>();

		public HardwareCategoryUI() : base(SettingsManager.GetSettingInstance<HardwareSettings>())
		{
			// Setting Checked during load raises CheckedChanged whenever a loaded value is true.
			// Only the GPU handler checks this flag, so the other handlers write the loaded value
			// back and call OnChanging.
			IsLoading = true;
			InitializeComponent();
			fraHardware.Dock = DockStyle.Fill;
			IntializeSettingsToUI();
			IsLoading = false;
		}

		private void IntializeSettingsToUI()
		{
			chkDDraw.Checked = _hardwareSettings.UseDirectDraw;
			
			// GPU decoding is not available yet.
			chkUseGPUDecoding.Checked = false;
			// The box starts unchecked, so setting false raises no event, and disabling it keeps
			// the warning prompt unreachable from the UI.
			chkUseGPUDecoding.Enabled = false;

			chkAllowP2PConnection.Checked = _hardwareSettings.AllowP2PConnection;

			chkCPUUsage.Checked = _hardwareSettings.IsMonitorCPUUsage;
		}

		protected override void LoadResourceStrings()
		{
			chkDDraw.Text = Languages.GetLanString("IDS_USE_VGA_HARDWARE_ACCELERATION");
			fraHardware.Text = Languages.GetLanString("IDS_HARDWARE");
			chkCPUUsage.Text = Languages.GetLanString("IDS_MONITOR_CPU_USAGE");
			chkUseGPUDecoding.Text = Languages.GetLanString("IDS_USE_GPU_DECODING_IF_AVAILABLE");
			chkAllowP2PConnection.Text = Languages.GetLanString("IDS_ALLOW_P2P_CONNECTION");
			cmdComPorts.Text = LanguagesHelper.AppendEllipses(Languages.GetLanString("IDS_SETTABCOMPORT")).ToString();
			cmdInputDevices.Text = LanguagesHelper.AppendEllipses(Languages.GetLanString("IDS_KEYBOARDSETTINGS")).ToString();
			cmdVirtualInput.Text = LanguagesHelper.AppendEllipses(Languages.GetLanString("IDS_VIRTUAL_INPUT_MAPPINGS")).ToString();
			cmdUSBJoystickConfig.Text = LanguagesHelper.AppendEllipses(Languages.GetLanString("IDS_USB_JOYSTICK_CUSTOMIZATION")).ToString();
			// Runs after the captions are set, because the buttons auto-size to their text before
			// being equalized.
			ResizeButtons();
			
		}

		/// <summary>
		/// The first pass finds the widest control whose exact type is Button, and the second gives
		/// every such button that width. For widths 251 and 270, both end at 270.
		/// </summary>
		private void ResizeButtons()
		{
			var max = 0;
			foreach (var b in flowLayoutPanelMain.Controls)
			{
				if (b.GetType() == typeof(Button))
				{
					max = Math.Max(max, ((Button)b).Width);
				}
			}
			foreach (var b in flowLayoutPanelMain.Controls)
			{
				if (b.GetType() == typeof(Button))
				{
					((Button)b).Width = max;
				}
			}
		}

		private void ChkDDraw_CheckedChanged(object sender, System.EventArgs e)
		{
			_hardwareSettings.UseDirectDraw.Value = chkDDraw.Checked;
			OnChanging(new EventArgs());
		}

		private void ChkCPUUsage_CheckedChanged(object sender, EventArgs e)
		{
			_hardwareSettings.IsMonitorCPUUsage.Value = chkCPUUsage.Checked;
			OnChanging(new EventArgs());
		}

		private void ChkUseGPUDecoding_CheckedChanged(object sender, EventArgs e)
		{
			if (IsLoading)
			{
				return;
			}
			// Any answer other than Yes unchecks the box. That re-enters this handler with Checked
			// false, which skips the prompt and stores false before this call returns.
			if (chkUseGPUDecoding.Checked && VigilMessageBox.Show(this, Languages.GetLanString("IDS_GPU_ENABLED_WARNING_MESSAGE"),
				Languages.GetLanString("IDS_INFORMATION"), MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1) != DialogResult.Yes)
			{
				chkUseGPUDecoding.Checked = false;
				return;
			}
			_hardwareSettings.IsUseGPUDecoding.Value = chkUseGPUDecoding.Checked;
			OnChanging(new EventArgs());
		}

		private void ChkAllowP2PConnection_CheckedChanged(object sender, EventArgs e)
		{
			_hardwareSettings.AllowP2PConnection.Value = chkAllowP2PConnection.Checked;
			OnChanging(new EventArgs());
		}

		private void CmdComPorts_Click(object sender, EventArgs e)
		{
			//Clone the com port settings
			List<CComPort> comPorts = new List<CComPort>();
			// Each port is cloned, so edits made in the dialog do not touch the stored list unless
			// OK commits them.
			foreach (CComPort cOrigComPort in _hardwareSettings.COMPorts.VolatileValue)
			{
				comPorts.Add(cOrigComPort.Clone());
			}

			//Create the frmCOMSettings and pass in the settings (Hardware settings)
			using (FrmCOMSettings frmCOMSettings = new FrmCOMSettings(comPorts))
			{
				// Display the dialog
				if (frmCOMSettings.ShowDialog()  == DialogResult.OK)
				{
					// On OK the whole list replaces Value; on cancel the setting is left as it
					// was.
					_hardwareSettings.COMPorts.Value = frmCOMSettings.ComPorts;
					OnChanging(new EventArgs());
				}
			}
		}

		private void CmdInputDevices_Click(object sender, EventArgs e)
		{
			// wrap and unwrap the data in a List<> wrapper.
			List<InputDeviceInfo> serialDevices = new List<InputDeviceInfo>();
			// The list is new, but its items are the same objects held in VolatileValue and are
			// not cloned.
			foreach (InputDeviceInfo cInputDeviceInfo in _hardwareSettings.InputDevices.VolatileValue)
			{
				serialDevices.Add(cInputDeviceInfo);
			}

			using (frmInputDeviceSettings frmInputDeviceSettings = new frmInputDeviceSettings(serialDevices, new CComPortConflictCheck()))
			{
				// Display the dialog
				if (frmInputDeviceSettings.ShowDialog() == DialogResult.OK)
				{
					_hardwareSettings.InputDevices.Value = frmInputDeviceSettings.InputDevices;
					OnChanging(new EventArgs());
				}
			}
		}

		private void CmdVirtualInput_Click(object sender, EventArgs e)
		{
			// VolatileValue is passed to the dialog directly, not copied.
			CVirtualSwitchSettings settings = SettingsManager.GetSettingInstance<HardwareSettings>().VirtualInputMappings.VolatileValue;

			using (frmVirtualSwitchSetup frmVirtualSwitchSetup = new frmVirtualSwitchSetup(true, settings))
			{
				// Display the dialog
				if (frmVirtualSwitchSetup.ShowDialog() == DialogResult.OK)
				{
					SettingsManager.GetSettingInstance<HardwareSettings>().VirtualInputMappings.Value = frmVirtualSwitchSetup.VirtualSwitchSettings;
					OnChanging(new EventArgs());
				}
			}
		}

		private void CmdUSBJoystickConfig_Click(object sender, EventArgs e)
		{
			using (frmCameraControl frmJoystickConfig = new frmCameraControl())
			{
				// This must run before DXInputInitialized is read; when initialization fails, the
				// else branch asks the user to connect a joystick.
				frmJoystickConfig.CamControlUI.InitializeXDInput();
				if (frmJoystickConfig.CamControlUI.DXInputInitialized)
				{
					Dictionary<string, CUIAction> cActionMap;
					cActionMap = frmJoystickConfig.CamControlUI.DisplayJoystickCustomization(_hardwareSettings.USBJoystickActions.VolatileValue, true);
					// A null map commits nothing and raises no change.
					if (cActionMap != null)
					{
						_hardwareSettings.USBJoystickActions.Value = cActionMap;
						OnChanging(new EventArgs());
					}
				}
				else
				{
					// The caption comes from ParentForm, so this branch needs the control to be
					// hosted in a form.
					VigilMessageBox.Show(Languages.GetLanString("IDS_PLEASE_CONNECT_USB_JOYSTICK"), ParentForm.Text,
						MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}
		}

		/// <summary>
		/// Handlers are attached here, so the CheckedChanged events raised during
		/// IntializeSettingsToUI reach them. The flow panel's contents are the set that
		/// ResizeButtons scans.
		/// </summary>
		private void InitializeComponent()
		{
			this.fraHardware = new System.Windows.Forms.GroupBox();
			this.flowLayoutPanelMain = new System.Windows.Forms.FlowLayoutPanel();
			this.chkDDraw = new System.Windows.Forms.CheckBox();
			this.chkUseGPUDecoding = new System.Windows.Forms.CheckBox();
			this.chkAllowP2PConnection = new System.Windows.Forms.CheckBox();
			this.chkCPUUsage = new System.Windows.Forms.CheckBox();
			this.cmdUSBJoystickConfig = new System.Windows.Forms.Button();
			this.cmdComPorts = new System.Windows.Forms.Button();
			this.cmdInputDevices = new System.Windows.Forms.Button();
			this.cmdVirtualInput = new System.Windows.Forms.Button();
			this.fraHardware.SuspendLayout();
			this.flowLayoutPanelMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// fraHardware
			// 
			this.fraHardware.AutoSize = true;
			this.fraHardware.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.fraHardware.Controls.Add(this.flowLayoutPanelMain);
			this.fraHardware.Dock = System.Windows.Forms.DockStyle.Fill;
			this.fraHardware.Location = new System.Drawing.Point(0, 0);
			this.fraHardware.Name = "fraHardware";
			this.fraHardware.Size = new System.Drawing.Size(263, 232);
			this.fraHardware.TabIndex = 1;
			this.fraHardware.TabStop = false;
			this.fraHardware.Text = "_Hardware";
			// 
			// flowLayoutPanelMain
			// 
			this.flowLayoutPanelMain.AutoSize = true;
			this.flowLayoutPanelMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.flowLayoutPanelMain.Controls.Add(this.chkDDraw);
			this.flowLayoutPanelMain.Controls.Add(this.chkUseGPUDecoding);
			this.flowLayoutPanelMain.Controls.Add(this.chkAllowP2PConnection);
			this.flowLayoutPanelMain.Controls.Add(this.chkCPUUsage);
			this.flowLayoutPanelMain.Controls.Add(this.cmdUSBJoystickConfig);
			this.flowLayoutPanelMain.Controls.Add(this.cmdComPorts);
			this.flowLayoutPanelMain.Controls.Add(this.cmdInputDevices);
			this.flowLayoutPanelMain.Controls.Add(this.cmdVirtualInput);
			this.flowLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.flowLayoutPanelMain.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.flowLayoutPanelMain.Location = new System.Drawing.Point(3, 17);
			this.flowLayoutPanelMain.Name = "flowLayoutPanelMain";
			this.flowLayoutPanelMain.Size = new System.Drawing.Size(257, 212);
			this.flowLayoutPanelMain.TabIndex = 144;
			// 
			// chkDDraw
			// 
			this.chkDDraw.AutoSize = true;
			this.chkDDraw.Location = new System.Drawing.Point(3, 3);
			this.chkDDraw.Name = "chkDDraw";
			this.chkDDraw.Size = new System.Drawing.Size(109, 17);
			this.chkDDraw.TabIndex = 44;
			this.chkDDraw.Text = "_Use Direct Draw";
			this.chkDDraw.CheckedChanged += new System.EventHandler(this.ChkDDraw_CheckedChanged);
			// 
			// chkUseGPUDecoding
			// 
			this.chkUseGPUDecoding.AutoSize = true;
			this.chkUseGPUDecoding.Location = new System.Drawing.Point(3, 26);
			this.chkUseGPUDecoding.Name = "chkUseGPUDecoding";
			this.chkUseGPUDecoding.Size = new System.Drawing.Size(171, 17);
			this.chkUseGPUDecoding.TabIndex = 144;
			this.chkUseGPUDecoding.Text = "Use GPU Decoding If Available";
			this.chkUseGPUDecoding.UseVisualStyleBackColor = true;
			this.chkUseGPUDecoding.CheckedChanged += new System.EventHandler(this.ChkUseGPUDecoding_CheckedChanged);
			// 
			// chkAllowP2PConnection
			// 
			this.chkAllowP2PConnection.AutoSize = true;
			this.chkAllowP2PConnection.Location = new System.Drawing.Point(3, 49);
			this.chkAllowP2PConnection.Name = "chkAllowP2PConnection";
			this.chkAllowP2PConnection.Size = new System.Drawing.Size(139, 17);
			this.chkAllowP2PConnection.TabIndex = 145;
			this.chkAllowP2PConnection.Text = "Allow P2P Connection";
			this.chkAllowP2PConnection.UseVisualStyleBackColor = true;
			this.chkAllowP2PConnection.CheckedChanged += new System.EventHandler(this.ChkAllowP2PConnection_CheckedChanged);
			// 
			// chkCPUUsage
			// 
			this.chkCPUUsage.AutoSize = true;
			this.chkCPUUsage.Location = new System.Drawing.Point(3, 72);
			this.chkCPUUsage.Name = "chkCPUUsage";
			this.chkCPUUsage.Size = new System.Drawing.Size(124, 17);
			this.chkCPUUsage.TabIndex = 45;
			this.chkCPUUsage.Text = "_Monitor CPU Usage";
			this.chkCPUUsage.CheckedChanged += new System.EventHandler(this.ChkCPUUsage_CheckedChanged);
			// 
			// cmdUSBJoystickConfig
			// 
			this.cmdUSBJoystickConfig.AutoSize = true;
			this.cmdUSBJoystickConfig.BackColor = System.Drawing.SystemColors.Control;
			this.cmdUSBJoystickConfig.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdUSBJoystickConfig.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdUSBJoystickConfig.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdUSBJoystickConfig.Location = new System.Drawing.Point(3, 72);
			this.cmdUSBJoystickConfig.Name = "cmdUSBJoystickConfig";
			this.cmdUSBJoystickConfig.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdUSBJoystickConfig.Size = new System.Drawing.Size(251, 24);
			this.cmdUSBJoystickConfig.TabIndex = 143;
			this.cmdUSBJoystickConfig.Text = "_USB Joystick Configuration";
			this.cmdUSBJoystickConfig.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.cmdUSBJoystickConfig.UseVisualStyleBackColor = false;
			this.cmdUSBJoystickConfig.Click += new System.EventHandler(this.CmdUSBJoystickConfig_Click);
			// 
			// cmdComPorts
			// 
			this.cmdComPorts.AutoSize = true;
			this.cmdComPorts.BackColor = System.Drawing.SystemColors.Control;
			this.cmdComPorts.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdComPorts.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdComPorts.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdComPorts.Location = new System.Drawing.Point(3, 95);
			this.cmdComPorts.Name = "cmdComPorts";
			this.cmdComPorts.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdComPorts.Size = new System.Drawing.Size(251, 24);
			this.cmdComPorts.TabIndex = 46;
			this.cmdComPorts.Text = "_COM Ports...";
			this.cmdComPorts.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.cmdComPorts.UseVisualStyleBackColor = false;
			this.cmdComPorts.Click += new System.EventHandler(this.CmdComPorts_Click);
			// 
			// cmdInputDevices
			// 
			this.cmdInputDevices.AutoSize = true;
			this.cmdInputDevices.BackColor = System.Drawing.SystemColors.Control;
			this.cmdInputDevices.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdInputDevices.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdInputDevices.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdInputDevices.Location = new System.Drawing.Point(3, 125);
			this.cmdInputDevices.Name = "cmdInputDevices";
			this.cmdInputDevices.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdInputDevices.Size = new System.Drawing.Size(251, 24);
			this.cmdInputDevices.TabIndex = 47;
			this.cmdInputDevices.Text = "_Keyboard Setup...";
			this.cmdInputDevices.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.cmdInputDevices.UseVisualStyleBackColor = false;
			this.cmdInputDevices.Click += new System.EventHandler(this.CmdInputDevices_Click);
			// 
			// cmdVirtualInput
			// 
			this.cmdVirtualInput.AutoSize = true;
			this.cmdVirtualInput.BackColor = System.Drawing.SystemColors.Control;
			this.cmdVirtualInput.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdVirtualInput.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdVirtualInput.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdVirtualInput.Location = new System.Drawing.Point(3, 155);
			this.cmdVirtualInput.Name = "cmdVirtualInput";
			this.cmdVirtualInput.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdVirtualInput.Size = new System.Drawing.Size(251, 24);
			this.cmdVirtualInput.TabIndex = 142;
			this.cmdVirtualInput.Text = "_Virtual Switch Input Mappings...";
			this.cmdVirtualInput.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.cmdVirtualInput.UseVisualStyleBackColor = false;
			this.cmdVirtualInput.Click += new System.EventHandler(this.CmdVirtualInput_Click);
			// 
			// HardwareCategoryUI
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoSize = true;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.Controls.Add(this.fraHardware);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "HardwareCategoryUI";
			this.Size = new System.Drawing.Size(263, 232);
			this.fraHardware.ResumeLayout(false);
			this.fraHardware.PerformLayout();
			this.flowLayoutPanelMain.ResumeLayout(false);
			this.flowLayoutPanelMain.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
