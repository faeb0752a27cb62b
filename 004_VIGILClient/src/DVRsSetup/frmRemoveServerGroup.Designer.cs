using System.Drawing;
using System.Windows.Forms;

namespace VIGILClient.DVRsSetup
{
	public partial class frmRemoveServerGroup
	{
		private FlowLayoutPanel flowMain;
		private Label lblPrompt;
		private RadioButton optMoveServers;
		private RadioButton optRemoveServers;
		private FlowLayoutPanel flowButtons;
		private Button cmdOK;
		private Button cmdCancel;

		private void InitializeComponent()
		{
			this.flowMain = new FlowLayoutPanel();
			this.lblPrompt = new Label();
			this.optMoveServers = new RadioButton();
			this.optRemoveServers = new RadioButton();
			this.flowButtons = new FlowLayoutPanel();
			this.cmdOK = new Button();
			this.cmdCancel = new Button();
			this.flowMain.SuspendLayout();
			this.flowButtons.SuspendLayout();
			this.SuspendLayout();
			//
			// flowMain
			//
			this.flowMain.Controls.Add(this.lblPrompt);
			this.flowMain.Controls.Add(this.optMoveServers);
			this.flowMain.Controls.Add(this.optRemoveServers);
			this.flowMain.Dock = DockStyle.Fill;
			this.flowMain.FlowDirection = FlowDirection.TopDown;
			this.flowMain.Name = "flowMain";
			//
			// lblPrompt
			//
			this.lblPrompt.AutoSize = true;
			this.lblPrompt.Margin = new Padding(3, 3, 3, 9);
			this.lblPrompt.Name = "lblPrompt";
			this.lblPrompt.Text = "_Remove the site?";
			//
			// optMoveServers
			//
			this.optMoveServers.AutoSize = true;
			this.optMoveServers.Checked = true;
			this.optMoveServers.Name = "optMoveServers";
			this.optMoveServers.TabStop = true;
			this.optMoveServers.Text = "_Move its servers to the default site";
			//
			// optRemoveServers
			//
			this.optRemoveServers.AutoSize = true;
			this.optRemoveServers.Name = "optRemoveServers";
			this.optRemoveServers.Text = "_Remove its servers too";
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
			// frmRemoveServerGroup
			//
			this.AcceptButton = this.cmdOK;
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.cmdCancel;
			this.ClientSize = new Size(340, 140);
			this.Controls.Add(this.flowMain);
			this.Controls.Add(this.flowButtons);
			this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmRemoveServerGroup";
			this.Padding = new Padding(8);
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "_Remove Site";
			this.flowMain.ResumeLayout(false);
			this.flowMain.PerformLayout();
			this.flowButtons.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
