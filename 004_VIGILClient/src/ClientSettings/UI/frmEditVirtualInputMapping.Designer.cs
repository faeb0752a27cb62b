using System.Drawing;
using System.Windows.Forms;
using Vigil.Gui.Ctrl;

namespace VIGILClient.ClientSettings.UI
{
	internal partial class frmEditVirtualInputMapping
	{
		private TableLayoutPanel tableMain;
		private Label lblVirtualInput;
		private Label lblServer;
		private Label lblDvrInput;
		private Label lblCameraName;
		private VigilNumericUpDown udVirtualInput;
		private VigilComboBox cboServer;
		private VigilNumericUpDown udDvrInput;
		private VigilTextBox txtCameraName;
		private FlowLayoutPanel flowButtons;
		private Button cmdOK;
		private Button cmdCancel;

		private void InitializeComponent()
		{
			this.tableMain = new TableLayoutPanel();
			this.lblVirtualInput = new Label();
			this.lblServer = new Label();
			this.lblDvrInput = new Label();
			this.lblCameraName = new Label();
			this.udVirtualInput = new VigilNumericUpDown();
			this.cboServer = new VigilComboBox();
			this.udDvrInput = new VigilNumericUpDown();
			this.txtCameraName = new VigilTextBox();
			this.flowButtons = new FlowLayoutPanel();
			this.cmdOK = new Button();
			this.cmdCancel = new Button();
			((System.ComponentModel.ISupportInitialize)(this.udVirtualInput)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.udDvrInput)).BeginInit();
			this.tableMain.SuspendLayout();
			this.flowButtons.SuspendLayout();
			this.SuspendLayout();
			//
			// tableMain
			//
			this.tableMain.ColumnCount = 2;
			this.tableMain.ColumnStyles.Add(new ColumnStyle());
			this.tableMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.tableMain.Controls.Add(this.lblVirtualInput, 0, 0);
			this.tableMain.Controls.Add(this.udVirtualInput, 1, 0);
			this.tableMain.Controls.Add(this.lblServer, 0, 1);
			this.tableMain.Controls.Add(this.cboServer, 1, 1);
			this.tableMain.Controls.Add(this.lblDvrInput, 0, 2);
			this.tableMain.Controls.Add(this.udDvrInput, 1, 2);
			this.tableMain.Controls.Add(this.lblCameraName, 0, 3);
			this.tableMain.Controls.Add(this.txtCameraName, 1, 3);
			this.tableMain.Dock = DockStyle.Fill;
			this.tableMain.Name = "tableMain";
			this.tableMain.RowCount = 4;
			//
			// lblVirtualInput
			//
			this.lblVirtualInput.Anchor = AnchorStyles.Left;
			this.lblVirtualInput.AutoSize = true;
			this.lblVirtualInput.Name = "lblVirtualInput";
			this.lblVirtualInput.Text = "_Virtual input:";
			//
			// lblServer
			//
			this.lblServer.Anchor = AnchorStyles.Left;
			this.lblServer.AutoSize = true;
			this.lblServer.Name = "lblServer";
			this.lblServer.Text = "_Server:";
			//
			// lblDvrInput
			//
			this.lblDvrInput.Anchor = AnchorStyles.Left;
			this.lblDvrInput.AutoSize = true;
			this.lblDvrInput.Name = "lblDvrInput";
			this.lblDvrInput.Text = "_DVR input:";
			//
			// lblCameraName
			//
			this.lblCameraName.Anchor = AnchorStyles.Left;
			this.lblCameraName.AutoSize = true;
			this.lblCameraName.Name = "lblCameraName";
			this.lblCameraName.Text = "_Camera name:";
			//
			// udVirtualInput
			//
			this.udVirtualInput.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
			this.udVirtualInput.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.udVirtualInput.Name = "udVirtualInput";
			this.udVirtualInput.Size = new Size(80, 21);
			this.udVirtualInput.Value = new decimal(new int[] { 1, 0, 0, 0 });
			//
			// cboServer
			//
			this.cboServer.Dock = DockStyle.Fill;
			this.cboServer.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cboServer.Name = "cboServer";
			this.cboServer.SelectedIndexChanged += new System.EventHandler(this.Camera_Changed);
			//
			// udDvrInput
			//
			this.udDvrInput.Maximum = new decimal(new int[] { 256, 0, 0, 0 });
			this.udDvrInput.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.udDvrInput.Name = "udDvrInput";
			this.udDvrInput.Size = new Size(80, 21);
			this.udDvrInput.Value = new decimal(new int[] { 1, 0, 0, 0 });
			this.udDvrInput.ValueChanged += new System.EventHandler(this.Camera_Changed);
			//
			// txtCameraName
			//
			this.txtCameraName.Dock = DockStyle.Fill;
			this.txtCameraName.Name = "txtCameraName";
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
			this.cmdOK.Name = "cmdOK";
			this.cmdOK.Size = new Size(75, 23);
			this.cmdOK.Text = "_OK";
			this.cmdOK.Click += new System.EventHandler(this.CmdOK_Click);
			//
			// cmdCancel
			//
			this.cmdCancel.DialogResult = DialogResult.Cancel;
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Size = new Size(75, 23);
			this.cmdCancel.Text = "_Cancel";
			//
			// frmEditVirtualInputMapping
			//
			this.AcceptButton = this.cmdOK;
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.cmdCancel;
			this.ClientSize = new Size(340, 160);
			this.Controls.Add(this.tableMain);
			this.Controls.Add(this.flowButtons);
			this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmEditVirtualInputMapping";
			this.Padding = new Padding(8);
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "_Virtual Input Mapping";
			((System.ComponentModel.ISupportInitialize)(this.udVirtualInput)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.udDvrInput)).EndInit();
			this.tableMain.ResumeLayout(false);
			this.tableMain.PerformLayout();
			this.flowButtons.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
