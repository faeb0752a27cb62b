using System.Drawing;
using System.Windows.Forms;

namespace VIGILClient.UserUsage
{
	internal partial class frmCalculateUserAudit
	{
		private FlowLayoutPanel flowMain;
		private Label lblStatus;
		private ProgressBar progressBar;
		private Button cmdCancel;

		private void InitializeComponent()
		{
			this.flowMain = new FlowLayoutPanel();
			this.lblStatus = new Label();
			this.progressBar = new ProgressBar();
			this.cmdCancel = new Button();
			this.flowMain.SuspendLayout();
			this.SuspendLayout();
			//
			// flowMain
			//
			this.flowMain.Controls.Add(this.lblStatus);
			this.flowMain.Controls.Add(this.progressBar);
			this.flowMain.Controls.Add(this.cmdCancel);
			this.flowMain.Dock = DockStyle.Fill;
			this.flowMain.FlowDirection = FlowDirection.TopDown;
			this.flowMain.Name = "flowMain";
			//
			// lblStatus
			//
			this.lblStatus.AutoEllipsis = true;
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.Size = new Size(320, 17);
			//
			// progressBar
			//
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new Size(320, 20);
			//
			// cmdCancel
			//
			this.cmdCancel.Anchor = AnchorStyles.Right;
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Size = new Size(75, 23);
			this.cmdCancel.Text = "_Cancel";
			this.cmdCancel.Click += new System.EventHandler(this.CmdCancel_Click);
			//
			// frmCalculateUserAudit
			//
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(344, 96);
			this.ControlBox = false;
			this.Controls.Add(this.flowMain);
			this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmCalculateUserAudit";
			this.Padding = new Padding(8);
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "_User Audit Summary";
			this.flowMain.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
