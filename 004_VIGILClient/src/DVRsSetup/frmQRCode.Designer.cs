using System.Drawing;
using System.Windows.Forms;

namespace VIGILClient.DVRsSetup
{
	public partial class frmQRCode
	{
		private FlowLayoutPanel flowMain;
		private PictureBox picQRCode;
		private Label lblSerialNumber;
		private Label lblVigilConnect;
		private Button cmdClose;

		private void InitializeComponent()
		{
			this.flowMain = new FlowLayoutPanel();
			this.picQRCode = new PictureBox();
			this.lblSerialNumber = new Label();
			this.lblVigilConnect = new Label();
			this.cmdClose = new Button();
			((System.ComponentModel.ISupportInitialize)(this.picQRCode)).BeginInit();
			this.flowMain.SuspendLayout();
			this.SuspendLayout();
			//
			// flowMain
			//
			this.flowMain.AutoSize = true;
			this.flowMain.Controls.Add(this.picQRCode);
			this.flowMain.Controls.Add(this.lblSerialNumber);
			this.flowMain.Controls.Add(this.lblVigilConnect);
			this.flowMain.Controls.Add(this.cmdClose);
			this.flowMain.Dock = DockStyle.Fill;
			this.flowMain.FlowDirection = FlowDirection.TopDown;
			this.flowMain.Name = "flowMain";
			//
			// picQRCode
			//
			this.picQRCode.Name = "picQRCode";
			this.picQRCode.Size = new Size(240, 240);
			this.picQRCode.SizeMode = PictureBoxSizeMode.Zoom;
			//
			// lblSerialNumber
			//
			this.lblSerialNumber.AutoSize = true;
			this.lblSerialNumber.Name = "lblSerialNumber";
			//
			// lblVigilConnect
			//
			this.lblVigilConnect.MaximumSize = new Size(240, 0);
			this.lblVigilConnect.AutoSize = true;
			this.lblVigilConnect.Name = "lblVigilConnect";
			//
			// cmdClose
			//
			this.cmdClose.Anchor = AnchorStyles.Right;
			this.cmdClose.DialogResult = DialogResult.Cancel;
			this.cmdClose.Name = "cmdClose";
			this.cmdClose.Size = new Size(75, 23);
			this.cmdClose.Text = "_Close";
			//
			// frmQRCode
			//
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.AutoSize = true;
			this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.CancelButton = this.cmdClose;
			this.Controls.Add(this.flowMain);
			this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmQRCode";
			this.Padding = new Padding(8);
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "_QR Code";
			((System.ComponentModel.ISupportInitialize)(this.picQRCode)).EndInit();
			this.flowMain.ResumeLayout(false);
			this.flowMain.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
