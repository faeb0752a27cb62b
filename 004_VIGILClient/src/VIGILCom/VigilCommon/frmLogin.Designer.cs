using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Vigil.Gui.Ctrl;

namespace VIGILClient.VIGILCom.VigilCommon
{
    public partial class frmLogin
    {
        public Button cmdCancel;
        public Button cmdOK;
        public VigilTextBox txtPassword;
        public VigilTextBox txtUserName;
        public Label lblServer;
        public Label lblPassword;
        public Label lblUserName;
        public GroupBox fra;
        public CheckBox chkAutoLogon;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel2;
        private VigilComboBox cmbServers;

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmLogin));
            cmdCancel = new Button();
            cmdOK = new Button();
            fra = new GroupBox();
            tableLayoutPanel2 = new TableLayoutPanel();
            lblServer = new Label();
            txtPassword = new VigilTextBox();
            lblPassword = new Label();
            txtUserName = new VigilTextBox();
            lblUserName = new Label();
            cmbServers = new VigilComboBox();
            chkAutoLogon = new CheckBox();
            tableLayoutPanel1 = new TableLayoutPanel();
            fra.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // cmdCancel
            // 
            cmdCancel.Anchor = AnchorStyles.Left;
            cmdCancel.AutoSize = true;
            cmdCancel.BackColor = SystemColors.Control;
            cmdCancel.Cursor = Cursors.Default;
            cmdCancel.DialogResult = DialogResult.Cancel;
            cmdCancel.FlatStyle = FlatStyle.System;
            cmdCancel.ForeColor = SystemColors.ControlText;
            cmdCancel.Location = new Point(301, 111);
            cmdCancel.Name = "cmdCancel";
            cmdCancel.RightToLeft = RightToLeft.No;
            cmdCancel.Size = new Size(84, 24);
            cmdCancel.TabIndex = 4;
            cmdCancel.Text = "Cancel";
            cmdCancel.TextImageRelation = TextImageRelation.Overlay;
            cmdCancel.UseVisualStyleBackColor = false;
            cmdCancel.Click += new EventHandler(CmdCancel_Click);
            // 
            // cmdOK
            // 
            cmdOK.Anchor = AnchorStyles.Left;
            cmdOK.AutoSize = true;
            cmdOK.BackColor = SystemColors.Control;
            cmdOK.Cursor = Cursors.Default;
            cmdOK.FlatStyle = FlatStyle.System;
            cmdOK.ForeColor = SystemColors.ControlText;
            cmdOK.Location = new Point(211, 111);
            cmdOK.Name = "cmdOK";
            cmdOK.RightToLeft = RightToLeft.No;
            cmdOK.Size = new Size(84, 24);
            cmdOK.TabIndex = 3;
            cmdOK.Text = "OK";
            cmdOK.TextImageRelation = TextImageRelation.Overlay;
            cmdOK.UseVisualStyleBackColor = false;
            cmdOK.Click += new EventHandler(CmdOK_Click);
            // 
            // fra
            // 
            fra.AutoSize = true;
            fra.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tableLayoutPanel1.SetColumnSpan(fra, 3);
            fra.Controls.Add(tableLayoutPanel2);
            fra.Dock = DockStyle.Fill;
            fra.Location = new Point(3, 3);
            fra.Name = "fra";
            fra.Size = new Size(382, 102);
            fra.TabIndex = 5;
            fra.TabStop = false;
            fra.Text = "_Login";
            // 
            // tableLayoutPanel2
            // 
            tableLayoutPanel2.AutoSize = true;
            tableLayoutPanel2.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tableLayoutPanel2.ColumnCount = 2;
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel2.Controls.Add(lblServer, 0, 0);
            tableLayoutPanel2.Controls.Add(txtPassword, 1, 2);
            tableLayoutPanel2.Controls.Add(lblPassword, 0, 2);
            tableLayoutPanel2.Controls.Add(txtUserName, 1, 1);
            tableLayoutPanel2.Controls.Add(lblUserName, 0, 1);
            tableLayoutPanel2.Controls.Add(cmbServers, 1, 0);
            tableLayoutPanel2.Dock = DockStyle.Fill;
            tableLayoutPanel2.Location = new Point(3, 17);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 3;
            tableLayoutPanel2.RowStyles.Add(new RowStyle());
            tableLayoutPanel2.RowStyles.Add(new RowStyle());
            tableLayoutPanel2.RowStyles.Add(new RowStyle());
            tableLayoutPanel2.Size = new Size(376, 82);
            tableLayoutPanel2.TabIndex = 9;
            // 
            // lblServer
            // 
            lblServer.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            lblServer.AutoSize = true;
            lblServer.BackColor = SystemColors.Control;
            lblServer.Cursor = Cursors.Default;
            lblServer.FlatStyle = FlatStyle.System;
            lblServer.ForeColor = SystemColors.ControlText;
            lblServer.Location = new Point(3, 7);
            lblServer.Name = "lblServer";
            lblServer.RightToLeft = RightToLeft.No;
            lblServer.Size = new Size(63, 13);
            lblServer.TabIndex = 6;
            lblServer.Text = "Server:";
            // 
            // txtPassword
            // 
            txtPassword.AcceptOnlyNumber = false;
            txtPassword.AcceptsReturn = true;
            txtPassword.AutoSelectAll = false;
            txtPassword.BackColor = SystemColors.Window;
            txtPassword.Cursor = Cursors.IBeam;
            txtPassword.Dock = DockStyle.Fill;
            txtPassword.ForeColor = SystemColors.WindowText;
            txtPassword.ImeMode = ImeMode.Disable;
            txtPassword.Location = new Point(72, 58);
            txtPassword.MaxLength = 0;
            txtPassword.Name = "txtPassword";
            txtPassword.PasswordChar = '*';
            txtPassword.RightToLeft = RightToLeft.No;
            txtPassword.Size = new Size(301, 21);
            txtPassword.TabIndex = 1;
            txtPassword.Enter += new EventHandler(TxtPassword_Enter);
            // 
            // lblPassword
            // 
            lblPassword.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            lblPassword.AutoSize = true;
            lblPassword.BackColor = SystemColors.Control;
            lblPassword.Cursor = Cursors.Default;
            lblPassword.FlatStyle = FlatStyle.System;
            lblPassword.ForeColor = SystemColors.ControlText;
            lblPassword.Location = new Point(3, 62);
            lblPassword.Name = "lblPassword";
            lblPassword.RightToLeft = RightToLeft.No;
            lblPassword.Size = new Size(63, 13);
            lblPassword.TabIndex = 8;
            lblPassword.Text = "&Password:";
            // 
            // txtUserName
            // 
            txtUserName.AcceptOnlyNumber = false;
            txtUserName.AcceptsReturn = true;
            txtUserName.AutoSelectAll = false;
            txtUserName.BackColor = SystemColors.Window;
            txtUserName.Cursor = Cursors.IBeam;
            txtUserName.Dock = DockStyle.Fill;
            txtUserName.ForeColor = SystemColors.WindowText;
            txtUserName.Location = new Point(72, 31);
            txtUserName.MaxLength = 0;
            txtUserName.Name = "txtUserName";
            txtUserName.RightToLeft = RightToLeft.No;
            txtUserName.Size = new Size(301, 21);
            txtUserName.TabIndex = 0;
            txtUserName.Enter += new EventHandler(TxtUserName_Enter);
            txtUserName.Validating += new CancelEventHandler(TxtUserName_Validating);
            // 
            // lblUserName
            // 
            lblUserName.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            lblUserName.AutoSize = true;
            lblUserName.BackColor = SystemColors.Control;
            lblUserName.Cursor = Cursors.Default;
            lblUserName.FlatStyle = FlatStyle.System;
            lblUserName.ForeColor = SystemColors.ControlText;
            lblUserName.Location = new Point(3, 35);
            lblUserName.Name = "lblUserName";
            lblUserName.RightToLeft = RightToLeft.No;
            lblUserName.Size = new Size(63, 13);
            lblUserName.TabIndex = 7;
            lblUserName.Text = "&User Name:";
            // 
            // cmbServers
            // 
            cmbServers.BackColor = SystemColors.Window;
            cmbServers.Dock = DockStyle.Fill;
            cmbServers.DrawMode = DrawMode.Normal;
            cmbServers.FlatStyle = FlatStyle.Flat;
            cmbServers.ForeColor = SystemColors.WindowText;
            cmbServers.FormattingEnabled = true;
            cmbServers.Location = new Point(72, 3);
            cmbServers.Name = "cmbServers";
            cmbServers.Size = new Size(301, 22);
            cmbServers.TabIndex = 9;
            cmbServers.MouseEnter += new EventHandler(CmbServers_Enter);
            // 
            // chkAutoLogon
            // 
            chkAutoLogon.Anchor = AnchorStyles.Left;
            chkAutoLogon.AutoSize = true;
            chkAutoLogon.Location = new Point(3, 116);
            chkAutoLogon.Name = "chkAutoLogon";
            chkAutoLogon.Padding = new Padding(6, 0, 0, 0);
            chkAutoLogon.Size = new Size(21, 14);
            chkAutoLogon.TabIndex = 2;
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.AutoSize = true;
            tableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tableLayoutPanel1.ColumnCount = 3;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.Controls.Add(cmdOK, 1, 1);
            tableLayoutPanel1.Controls.Add(fra, 0, 0);
            tableLayoutPanel1.Controls.Add(cmdCancel, 2, 1);
            tableLayoutPanel1.Controls.Add(chkAutoLogon, 0, 1);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(3, 3);
            tableLayoutPanel1.Margin = new Padding(0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 2;
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.Size = new Size(388, 138);
            tableLayoutPanel1.TabIndex = 6;
            // 
            // frmLogin
            // 
            AcceptButton = cmdOK;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            BackColor = SystemColors.Control;
            CancelButton = cmdCancel;
            ClientSize = new Size(394, 144);
            Controls.Add(tableLayoutPanel1);
            Cursor = Cursors.Default;
            Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Icon = (Icon)resources.GetObject("$this.Icon");
            Location = new Point(189, 232);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmLogin";
            Padding = new Padding(3);
            RightToLeft = RightToLeft.No;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Login";
            fra.ResumeLayout(false);
            fra.PerformLayout();
            tableLayoutPanel2.ResumeLayout(false);
            tableLayoutPanel2.PerformLayout();
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
