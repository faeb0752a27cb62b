using System.Drawing;
using System.Windows.Forms;

namespace VIGILClient.ClientSettings.UI
{
	internal partial class frmVCMVersionCheck
	{
		private WebBrowser wbMessage;
		private Label lblVersions;
		private CheckBox chkIgnore;
		private FlowLayoutPanel flowButtons;
		private Button cmdOK;
		private Button cmdCancel;

		private void InitializeComponent()
		{
			this.wbMessage = new WebBrowser();
			this.lblVersions = new Label();
			this.chkIgnore = new CheckBox();
			this.flowButtons = new FlowLayoutPanel();
			this.cmdOK = new Button();
			this.cmdCancel = new Button();
			this.flowButtons.SuspendLayout();
			this.SuspendLayout();
			//
			// wbMessage
			//
			this.wbMessage.AllowWebBrowserDrop = false;
			this.wbMessage.Dock = DockStyle.Fill;
			this.wbMessage.IsWebBrowserContextMenuEnabled = false;
			this.wbMessage.Name = "wbMessage";
			this.wbMessage.WebBrowserShortcutsEnabled = false;
			//
			// lblVersions
			//
			this.lblVersions.AutoSize = true;
			this.lblVersions.Dock = DockStyle.Top;
			this.lblVersions.Name = "lblVersions";
			this.lblVersions.Padding = new Padding(0, 0, 0, 6);
			//
			// chkIgnore
			//
			this.chkIgnore.AutoSize = true;
			this.chkIgnore.Name = "chkIgnore";
			this.chkIgnore.Text = "_Don't show this again";
			//
			// flowButtons
			//
			this.flowButtons.AutoSize = true;
			this.flowButtons.Controls.Add(this.cmdCancel);
			this.flowButtons.Controls.Add(this.cmdOK);
			this.flowButtons.Controls.Add(this.chkIgnore);
			this.flowButtons.Dock = DockStyle.Bottom;
			this.flowButtons.FlowDirection = FlowDirection.RightToLeft;
			this.flowButtons.Name = "flowButtons";
			//
			// cmdOK
			//
			this.cmdOK.DialogResult = DialogResult.OK;
			this.cmdOK.Name = "cmdOK";
			this.cmdOK.Size = new Size(75, 23);
			this.cmdOK.Text = "_Continue";
			//
			// cmdCancel
			//
			this.cmdCancel.DialogResult = DialogResult.Cancel;
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Size = new Size(75, 23);
			this.cmdCancel.Text = "_Close";
			//
			// frmVCMVersionCheck
			//
			this.AcceptButton = this.cmdOK;
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.cmdCancel;
			this.ClientSize = new Size(480, 320);
			this.Controls.Add(this.wbMessage);
			this.Controls.Add(this.lblVersions);
			this.Controls.Add(this.flowButtons);
			this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.MinimizeBox = false;
			this.Name = "frmVCMVersionCheck";
			this.Padding = new Padding(8);
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "_Version";
			this.flowButtons.ResumeLayout(false);
			this.flowButtons.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
