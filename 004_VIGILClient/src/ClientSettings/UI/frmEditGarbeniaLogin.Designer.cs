using System.Drawing;
using System.Windows.Forms;
using Vigil.Gui.Ctrl;

namespace VIGILClient.ClientSettings.UI
{
	internal partial class frmEditGarbeniaLogin
	{
		private TableLayoutPanel tableMain;
		private Label lblEndpoint;
		private Label lblUsername;
		private Label lblPassword;
		private Label lblLicenseKey;
		private VigilTextBox txtEndpoint;
		private VigilTextBox txtUsername;
		private VigilTextBox txtPassword;
		private CheckBox chkUseTokenAuth;
		private VigilTextBox txtLicenseKey;
		private FlowLayoutPanel flowButtons;
		private Button cmdOK;
		private Button cmdCancel;

		private void InitializeComponent()
		{
			this.tableMain = new TableLayoutPanel();
			this.lblEndpoint = new Label();
			this.lblUsername = new Label();
			this.lblPassword = new Label();
			this.lblLicenseKey = new Label();
			this.txtEndpoint = new VigilTextBox();
			this.txtUsername = new VigilTextBox();
			this.txtPassword = new VigilTextBox();
			this.chkUseTokenAuth = new CheckBox();
			this.txtLicenseKey = new VigilTextBox();
			this.flowButtons = new FlowLayoutPanel();
			this.cmdOK = new Button();
			this.cmdCancel = new Button();
			this.tableMain.SuspendLayout();
			this.flowButtons.SuspendLayout();
			this.SuspendLayout();
			//
			// tableMain
			//
			this.tableMain.ColumnCount = 2;
			this.tableMain.ColumnStyles.Add(new ColumnStyle());
			this.tableMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.tableMain.Controls.Add(this.lblEndpoint, 0, 0);
			this.tableMain.Controls.Add(this.txtEndpoint, 1, 0);
			this.tableMain.Controls.Add(this.lblUsername, 0, 1);
			this.tableMain.Controls.Add(this.txtUsername, 1, 1);
			this.tableMain.Controls.Add(this.lblPassword, 0, 2);
			this.tableMain.Controls.Add(this.txtPassword, 1, 2);
			this.tableMain.Controls.Add(this.chkUseTokenAuth, 1, 3);
			this.tableMain.Controls.Add(this.lblLicenseKey, 0, 4);
			this.tableMain.Controls.Add(this.txtLicenseKey, 1, 4);
			this.tableMain.Dock = DockStyle.Fill;
			this.tableMain.Name = "tableMain";
			this.tableMain.RowCount = 5;
			//
			// lblEndpoint
			//
			this.lblEndpoint.Anchor = AnchorStyles.Left;
			this.lblEndpoint.AutoSize = true;
			this.lblEndpoint.Name = "lblEndpoint";
			this.lblEndpoint.Text = "_Address:";
			//
			// lblUsername
			//
			this.lblUsername.Anchor = AnchorStyles.Left;
			this.lblUsername.AutoSize = true;
			this.lblUsername.Name = "lblUsername";
			this.lblUsername.Text = "_User name:";
			//
			// lblPassword
			//
			this.lblPassword.Anchor = AnchorStyles.Left;
			this.lblPassword.AutoSize = true;
			this.lblPassword.Name = "lblPassword";
			this.lblPassword.Text = "_Password:";
			//
			// lblLicenseKey
			//
			this.lblLicenseKey.Anchor = AnchorStyles.Left;
			this.lblLicenseKey.AutoSize = true;
			this.lblLicenseKey.Name = "lblLicenseKey";
			this.lblLicenseKey.Text = "_Licence key:";
			//
			// txtEndpoint
			//
			this.txtEndpoint.Dock = DockStyle.Fill;
			this.txtEndpoint.Name = "txtEndpoint";
			//
			// txtUsername
			//
			this.txtUsername.Dock = DockStyle.Fill;
			this.txtUsername.Name = "txtUsername";
			//
			// txtPassword
			//
			this.txtPassword.Dock = DockStyle.Fill;
			this.txtPassword.Name = "txtPassword";
			this.txtPassword.UseSystemPasswordChar = true;
			//
			// chkUseTokenAuth
			//
			this.chkUseTokenAuth.AutoSize = true;
			this.chkUseTokenAuth.Name = "chkUseTokenAuth";
			this.chkUseTokenAuth.Text = "_Use token authentication";
			//
			// txtLicenseKey
			//
			this.txtLicenseKey.Dock = DockStyle.Fill;
			this.txtLicenseKey.Name = "txtLicenseKey";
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
			// frmEditGarbeniaLogin
			//
			this.AcceptButton = this.cmdOK;
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.cmdCancel;
			this.ClientSize = new Size(380, 180);
			this.Controls.Add(this.tableMain);
			this.Controls.Add(this.flowButtons);
			this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmEditGarbeniaLogin";
			this.Padding = new Padding(8);
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "_Garbenia";
			this.tableMain.ResumeLayout(false);
			this.tableMain.PerformLayout();
			this.flowButtons.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
