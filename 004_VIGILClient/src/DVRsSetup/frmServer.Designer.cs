using System.Drawing;
using System.Windows.Forms;
using Vigil.Gui.Ctrl;

namespace VIGILClient.DVRsSetup
{
	public partial class frmServer
	{
		private TableLayoutPanel tableMain;
		private Label lblDescription;
		private Label lblRemoteServer;
		private Label lblUserName;
		private Label lblPassword;
		private Label lblServerGroup;
		public VigilTextBox txtDescription;
		public VigilTextBox txtRemoteServer;
		public CheckBox chkVigilConnect;
		public VigilTextBox txtVigilConnectAlias;
		public VigilTextBox txtUserName;
		public VigilTextBox txtPassword;
		private VigilComboBox cboServerGroup;
		public CheckBox chkUseEncryption;
		public CheckBox chkSiteNameDescription;
		public CheckBox chkServerAlarms;
		public VigilNumericUpDown udServerAlarmsCheckInterval;
		public CheckBox chkLivePOS;
		public VigilNumericUpDown udLivePOS;
		public CheckBox chkRelay;
		public VigilNumericUpDown udRelay;
		private FlowLayoutPanel flowButtons;
		public Button cmdIPPorts;
		private Button cmdOK;
		private Button cmdCancel;

		private void InitializeComponent()
		{
			this.tableMain = new TableLayoutPanel();
			this.lblDescription = new Label();
			this.lblRemoteServer = new Label();
			this.lblUserName = new Label();
			this.lblPassword = new Label();
			this.lblServerGroup = new Label();
			this.txtDescription = new VigilTextBox();
			this.txtRemoteServer = new VigilTextBox();
			this.chkVigilConnect = new CheckBox();
			this.txtVigilConnectAlias = new VigilTextBox();
			this.txtUserName = new VigilTextBox();
			this.txtPassword = new VigilTextBox();
			this.cboServerGroup = new VigilComboBox();
			this.chkUseEncryption = new CheckBox();
			this.chkSiteNameDescription = new CheckBox();
			this.chkServerAlarms = new CheckBox();
			this.udServerAlarmsCheckInterval = new VigilNumericUpDown();
			this.chkLivePOS = new CheckBox();
			this.udLivePOS = new VigilNumericUpDown();
			this.chkRelay = new CheckBox();
			this.udRelay = new VigilNumericUpDown();
			this.flowButtons = new FlowLayoutPanel();
			this.cmdIPPorts = new Button();
			this.cmdOK = new Button();
			this.cmdCancel = new Button();
			((System.ComponentModel.ISupportInitialize)(this.udServerAlarmsCheckInterval)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.udLivePOS)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.udRelay)).BeginInit();
			this.tableMain.SuspendLayout();
			this.flowButtons.SuspendLayout();
			this.SuspendLayout();
			//
			// tableMain
			//
			this.tableMain.ColumnCount = 2;
			this.tableMain.ColumnStyles.Add(new ColumnStyle());
			this.tableMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.tableMain.Controls.Add(this.lblDescription, 0, 0);
			this.tableMain.Controls.Add(this.txtDescription, 1, 0);
			this.tableMain.Controls.Add(this.lblRemoteServer, 0, 1);
			this.tableMain.Controls.Add(this.txtRemoteServer, 1, 1);
			this.tableMain.Controls.Add(this.chkVigilConnect, 0, 2);
			this.tableMain.Controls.Add(this.txtVigilConnectAlias, 1, 2);
			this.tableMain.Controls.Add(this.lblUserName, 0, 3);
			this.tableMain.Controls.Add(this.txtUserName, 1, 3);
			this.tableMain.Controls.Add(this.lblPassword, 0, 4);
			this.tableMain.Controls.Add(this.txtPassword, 1, 4);
			this.tableMain.Controls.Add(this.lblServerGroup, 0, 5);
			this.tableMain.Controls.Add(this.cboServerGroup, 1, 5);
			this.tableMain.Controls.Add(this.chkUseEncryption, 1, 6);
			this.tableMain.Controls.Add(this.chkSiteNameDescription, 1, 7);
			this.tableMain.Controls.Add(this.chkServerAlarms, 0, 8);
			this.tableMain.Controls.Add(this.udServerAlarmsCheckInterval, 1, 8);
			this.tableMain.Controls.Add(this.chkLivePOS, 0, 9);
			this.tableMain.Controls.Add(this.udLivePOS, 1, 9);
			this.tableMain.Controls.Add(this.chkRelay, 0, 10);
			this.tableMain.Controls.Add(this.udRelay, 1, 10);
			this.tableMain.Dock = DockStyle.Fill;
			this.tableMain.Name = "tableMain";
			this.tableMain.RowCount = 11;
			//
			// lblDescription
			//
			this.lblDescription.Anchor = AnchorStyles.Left;
			this.lblDescription.AutoSize = true;
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.Text = "_Description:";
			//
			// lblRemoteServer
			//
			this.lblRemoteServer.Anchor = AnchorStyles.Left;
			this.lblRemoteServer.AutoSize = true;
			this.lblRemoteServer.Name = "lblRemoteServer";
			this.lblRemoteServer.Text = "_Address:";
			//
			// lblUserName
			//
			this.lblUserName.Anchor = AnchorStyles.Left;
			this.lblUserName.AutoSize = true;
			this.lblUserName.Name = "lblUserName";
			this.lblUserName.Text = "_User name:";
			//
			// lblPassword
			//
			this.lblPassword.Anchor = AnchorStyles.Left;
			this.lblPassword.AutoSize = true;
			this.lblPassword.Name = "lblPassword";
			this.lblPassword.Text = "_Password:";
			//
			// lblServerGroup
			//
			this.lblServerGroup.Anchor = AnchorStyles.Left;
			this.lblServerGroup.AutoSize = true;
			this.lblServerGroup.Name = "lblServerGroup";
			this.lblServerGroup.Text = "_Site:";
			//
			// txtDescription
			//
			this.txtDescription.Dock = DockStyle.Fill;
			this.txtDescription.Name = "txtDescription";
			//
			// txtRemoteServer
			//
			this.txtRemoteServer.Dock = DockStyle.Fill;
			this.txtRemoteServer.Name = "txtRemoteServer";
			//
			// chkVigilConnect
			//
			this.chkVigilConnect.AutoSize = true;
			this.chkVigilConnect.Name = "chkVigilConnect";
			this.chkVigilConnect.Text = "_VIGIL Connect:";
			this.chkVigilConnect.CheckedChanged += new System.EventHandler(this.ChkVigilConnect_CheckedChanged);
			//
			// txtVigilConnectAlias
			//
			this.txtVigilConnectAlias.Dock = DockStyle.Fill;
			this.txtVigilConnectAlias.Name = "txtVigilConnectAlias";
			//
			// txtUserName
			//
			this.txtUserName.Dock = DockStyle.Fill;
			this.txtUserName.Name = "txtUserName";
			//
			// txtPassword
			//
			this.txtPassword.Dock = DockStyle.Fill;
			this.txtPassword.Name = "txtPassword";
			this.txtPassword.UseSystemPasswordChar = true;
			//
			// cboServerGroup
			//
			this.cboServerGroup.Dock = DockStyle.Fill;
			this.cboServerGroup.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cboServerGroup.Name = "cboServerGroup";
			//
			// chkUseEncryption
			//
			this.chkUseEncryption.AutoSize = true;
			this.chkUseEncryption.Name = "chkUseEncryption";
			this.chkUseEncryption.Text = "_Use encryption";
			//
			// chkSiteNameDescription
			//
			this.chkSiteNameDescription.AutoSize = true;
			this.chkSiteNameDescription.Name = "chkSiteNameDescription";
			this.chkSiteNameDescription.Text = "_Use the server's site name as description";
			//
			// chkServerAlarms
			//
			this.chkServerAlarms.AutoSize = true;
			this.chkServerAlarms.Name = "chkServerAlarms";
			this.chkServerAlarms.Text = "_Check server alarms every (s):";
			//
			// udServerAlarmsCheckInterval
			//
			this.udServerAlarmsCheckInterval.DecimalPlaces = 1;
			this.udServerAlarmsCheckInterval.Increment = new decimal(new int[] { 5, 0, 0, 65536 });
			this.udServerAlarmsCheckInterval.Maximum = new decimal(new int[] { 3600, 0, 0, 0 });
			this.udServerAlarmsCheckInterval.Minimum = new decimal(new int[] { 5, 0, 0, 65536 });
			this.udServerAlarmsCheckInterval.Name = "udServerAlarmsCheckInterval";
			this.udServerAlarmsCheckInterval.Size = new Size(70, 21);
			this.udServerAlarmsCheckInterval.Value = new decimal(new int[] { 1, 0, 0, 0 });
			//
			// chkLivePOS
			//
			this.chkLivePOS.AutoSize = true;
			this.chkLivePOS.Name = "chkLivePOS";
			this.chkLivePOS.Text = "_Check live POS every (s):";
			//
			// udLivePOS
			//
			this.udLivePOS.Maximum = new decimal(new int[] { 3600, 0, 0, 0 });
			this.udLivePOS.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.udLivePOS.Name = "udLivePOS";
			this.udLivePOS.Size = new Size(70, 21);
			this.udLivePOS.Value = new decimal(new int[] { 1, 0, 0, 0 });
			//
			// chkRelay
			//
			this.chkRelay.AutoSize = true;
			this.chkRelay.Name = "chkRelay";
			this.chkRelay.Text = "_Check relays every (s):";
			//
			// udRelay
			//
			this.udRelay.Maximum = new decimal(new int[] { 3600, 0, 0, 0 });
			this.udRelay.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.udRelay.Name = "udRelay";
			this.udRelay.Size = new Size(70, 21);
			this.udRelay.Value = new decimal(new int[] { 1, 0, 0, 0 });
			//
			// flowButtons
			//
			this.flowButtons.AutoSize = true;
			this.flowButtons.Controls.Add(this.cmdCancel);
			this.flowButtons.Controls.Add(this.cmdOK);
			this.flowButtons.Controls.Add(this.cmdIPPorts);
			this.flowButtons.Dock = DockStyle.Bottom;
			this.flowButtons.FlowDirection = FlowDirection.RightToLeft;
			this.flowButtons.Name = "flowButtons";
			//
			// cmdIPPorts
			//
			this.cmdIPPorts.AutoSize = true;
			this.cmdIPPorts.Name = "cmdIPPorts";
			this.cmdIPPorts.Text = "_IP Ports...";
			this.cmdIPPorts.Click += new System.EventHandler(this.CmdIPPorts_Click);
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
			// frmServer
			//
			this.AcceptButton = this.cmdOK;
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.cmdCancel;
			this.ClientSize = new Size(420, 360);
			this.Controls.Add(this.tableMain);
			this.Controls.Add(this.flowButtons);
			this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmServer";
			this.Padding = new Padding(8);
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "_Server";
			((System.ComponentModel.ISupportInitialize)(this.udServerAlarmsCheckInterval)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.udLivePOS)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.udRelay)).EndInit();
			this.tableMain.ResumeLayout(false);
			this.tableMain.PerformLayout();
			this.flowButtons.ResumeLayout(false);
			this.flowButtons.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
