using System.Drawing;
using System.Windows.Forms;
using Vigil.Gui.Ctrl;

namespace VIGILClient.ServerSettings
{
	internal partial class frmSequence
	{
		public GroupBox fraSequence;
		private TableLayoutPanel tableSequence;
		private Label lblCamera;
		private Label lblDwell;
		private Label lblSeconds;
		public VigilComboBox cmbCameras;
		public VigilNumericUpDown txtDwell;
		private FlowLayoutPanel flowButtons;
		private Button cmdOK;
		private Button cmdCancel;

		private void InitializeComponent()
		{
			this.fraSequence = new GroupBox();
			this.tableSequence = new TableLayoutPanel();
			this.lblCamera = new Label();
			this.lblDwell = new Label();
			this.lblSeconds = new Label();
			this.cmbCameras = new VigilComboBox();
			this.txtDwell = new VigilNumericUpDown();
			this.flowButtons = new FlowLayoutPanel();
			this.cmdOK = new Button();
			this.cmdCancel = new Button();
			((System.ComponentModel.ISupportInitialize)(this.txtDwell)).BeginInit();
			this.fraSequence.SuspendLayout();
			this.tableSequence.SuspendLayout();
			this.flowButtons.SuspendLayout();
			this.SuspendLayout();
			//
			// fraSequence
			//
			this.fraSequence.Controls.Add(this.tableSequence);
			this.fraSequence.Dock = DockStyle.Fill;
			this.fraSequence.Name = "fraSequence";
			this.fraSequence.TabStop = false;
			this.fraSequence.Text = "_Sequence item";
			//
			// tableSequence
			//
			this.tableSequence.ColumnCount = 3;
			this.tableSequence.ColumnStyles.Add(new ColumnStyle());
			this.tableSequence.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.tableSequence.ColumnStyles.Add(new ColumnStyle());
			this.tableSequence.Controls.Add(this.lblCamera, 0, 0);
			this.tableSequence.Controls.Add(this.cmbCameras, 1, 0);
			this.tableSequence.SetColumnSpan(this.cmbCameras, 2);
			this.tableSequence.Controls.Add(this.lblDwell, 0, 1);
			this.tableSequence.Controls.Add(this.txtDwell, 1, 1);
			this.tableSequence.Controls.Add(this.lblSeconds, 2, 1);
			this.tableSequence.Dock = DockStyle.Fill;
			this.tableSequence.Name = "tableSequence";
			this.tableSequence.RowCount = 2;
			//
			// lblCamera
			//
			this.lblCamera.Anchor = AnchorStyles.Left;
			this.lblCamera.AutoSize = true;
			this.lblCamera.Name = "lblCamera";
			this.lblCamera.Text = "_Camera:";
			//
			// lblDwell
			//
			this.lblDwell.Anchor = AnchorStyles.Left;
			this.lblDwell.AutoSize = true;
			this.lblDwell.Name = "lblDwell";
			this.lblDwell.Text = "_Dwell:";
			//
			// lblSeconds
			//
			this.lblSeconds.Anchor = AnchorStyles.Left;
			this.lblSeconds.AutoSize = true;
			this.lblSeconds.Name = "lblSeconds";
			this.lblSeconds.Text = "_seconds";
			//
			// cmbCameras
			//
			this.cmbCameras.Dock = DockStyle.Fill;
			this.cmbCameras.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbCameras.Name = "cmbCameras";
			//
			// txtDwell
			//
			this.txtDwell.Maximum = new decimal(new int[] { 3600, 0, 0, 0 });
			this.txtDwell.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.txtDwell.Name = "txtDwell";
			this.txtDwell.Size = new Size(70, 21);
			this.txtDwell.Value = new decimal(new int[] { 5, 0, 0, 0 });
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
			// frmSequence
			//
			this.AcceptButton = this.cmdOK;
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.cmdCancel;
			this.ClientSize = new Size(300, 120);
			this.Controls.Add(this.fraSequence);
			this.Controls.Add(this.flowButtons);
			this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmSequence";
			this.Padding = new Padding(8);
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "_Sequence";
			((System.ComponentModel.ISupportInitialize)(this.txtDwell)).EndInit();
			this.fraSequence.ResumeLayout(false);
			this.tableSequence.ResumeLayout(false);
			this.tableSequence.PerformLayout();
			this.flowButtons.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
