using System.Drawing;
using System.Windows.Forms;

namespace VIGILClient.ClientSettings.UI
{
	internal partial class FrmCOMSettings
	{
		private ListView lvwPorts;
		private ColumnHeader colPort;
		private GroupBox fraSettings;
		private TableLayoutPanel tableSettings;
		private Label lblBaud;
		private Label lblDataBits;
		private Label lblParity;
		private Label lblStopBits;
		private ComboBox cboBaud;
		private ComboBox cboDataBits;
		private ComboBox cboParity;
		private ComboBox cboStopBits;
		private FlowLayoutPanel flowButtons;
		private Button cmdOK;
		private Button cmdCancel;

		private void InitializeComponent()
		{
			this.lvwPorts = new ListView();
			this.colPort = new ColumnHeader();
			this.fraSettings = new GroupBox();
			this.tableSettings = new TableLayoutPanel();
			this.lblBaud = new Label();
			this.lblDataBits = new Label();
			this.lblParity = new Label();
			this.lblStopBits = new Label();
			this.cboBaud = new ComboBox();
			this.cboDataBits = new ComboBox();
			this.cboParity = new ComboBox();
			this.cboStopBits = new ComboBox();
			this.flowButtons = new FlowLayoutPanel();
			this.cmdOK = new Button();
			this.cmdCancel = new Button();
			this.fraSettings.SuspendLayout();
			this.tableSettings.SuspendLayout();
			this.flowButtons.SuspendLayout();
			this.SuspendLayout();
			//
			// lvwPorts
			//
			this.lvwPorts.Columns.AddRange(new ColumnHeader[] { this.colPort });
			this.lvwPorts.Dock = DockStyle.Left;
			this.lvwPorts.FullRowSelect = true;
			this.lvwPorts.HideSelection = false;
			this.lvwPorts.MultiSelect = false;
			this.lvwPorts.Name = "lvwPorts";
			this.lvwPorts.Size = new Size(120, 150);
			this.lvwPorts.TabIndex = 0;
			this.lvwPorts.View = View.Details;
			this.lvwPorts.SelectedIndexChanged += new System.EventHandler(this.LvwPorts_SelectedIndexChanged);
			//
			// colPort
			//
			this.colPort.Text = "_Port";
			this.colPort.Width = 100;
			//
			// fraSettings
			//
			this.fraSettings.Controls.Add(this.tableSettings);
			this.fraSettings.Dock = DockStyle.Fill;
			this.fraSettings.Name = "fraSettings";
			this.fraSettings.Padding = new Padding(8);
			this.fraSettings.TabIndex = 1;
			this.fraSettings.TabStop = false;
			this.fraSettings.Text = "_Settings";
			//
			// tableSettings
			//
			this.tableSettings.ColumnCount = 2;
			this.tableSettings.ColumnStyles.Add(new ColumnStyle());
			this.tableSettings.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.tableSettings.Controls.Add(this.lblBaud, 0, 0);
			this.tableSettings.Controls.Add(this.cboBaud, 1, 0);
			this.tableSettings.Controls.Add(this.lblDataBits, 0, 1);
			this.tableSettings.Controls.Add(this.cboDataBits, 1, 1);
			this.tableSettings.Controls.Add(this.lblParity, 0, 2);
			this.tableSettings.Controls.Add(this.cboParity, 1, 2);
			this.tableSettings.Controls.Add(this.lblStopBits, 0, 3);
			this.tableSettings.Controls.Add(this.cboStopBits, 1, 3);
			this.tableSettings.Dock = DockStyle.Fill;
			this.tableSettings.Name = "tableSettings";
			this.tableSettings.RowCount = 4;
			//
			// labels
			//
			foreach (Label label in new[] { this.lblBaud, this.lblDataBits, this.lblParity, this.lblStopBits })
			{
				label.Anchor = AnchorStyles.Left;
				label.AutoSize = true;
			}
			this.lblBaud.Text = "_Baud rate:";
			this.lblDataBits.Text = "_Data bits:";
			this.lblParity.Text = "_Parity:";
			this.lblStopBits.Text = "_Stop bits:";
			//
			// combo boxes
			//
			foreach (ComboBox combo in new[] { this.cboBaud, this.cboDataBits, this.cboParity, this.cboStopBits })
			{
				combo.Dock = DockStyle.Fill;
				combo.DropDownStyle = ComboBoxStyle.DropDownList;
				combo.SelectedIndexChanged += new System.EventHandler(this.CboSetting_SelectedIndexChanged);
			}
			//
			// flowButtons
			//
			this.flowButtons.AutoSize = true;
			this.flowButtons.Controls.Add(this.cmdCancel);
			this.flowButtons.Controls.Add(this.cmdOK);
			this.flowButtons.Dock = DockStyle.Bottom;
			this.flowButtons.FlowDirection = FlowDirection.RightToLeft;
			this.flowButtons.Name = "flowButtons";
			//
			// cmdOK
			//
			this.cmdOK.DialogResult = DialogResult.OK;
			this.cmdOK.Name = "cmdOK";
			this.cmdOK.Size = new Size(75, 23);
			this.cmdOK.Text = "_OK";
			//
			// cmdCancel
			//
			this.cmdCancel.DialogResult = DialogResult.Cancel;
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Size = new Size(75, 23);
			this.cmdCancel.Text = "_Cancel";
			//
			// FrmCOMSettings
			//
			this.AcceptButton = this.cmdOK;
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.cmdCancel;
			this.ClientSize = new Size(360, 190);
			this.Controls.Add(this.fraSettings);
			this.Controls.Add(this.lvwPorts);
			this.Controls.Add(this.flowButtons);
			this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmCOMSettings";
			this.Padding = new Padding(8);
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "_COM Ports";
			this.fraSettings.ResumeLayout(false);
			this.tableSettings.ResumeLayout(false);
			this.tableSettings.PerformLayout();
			this.flowButtons.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
