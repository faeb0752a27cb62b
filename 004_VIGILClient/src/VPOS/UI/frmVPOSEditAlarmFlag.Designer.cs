namespace VIGILClient.VPOS.UI
{
    internal partial class frmVPOSEditAlarmFlag
    {
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblColor;
        private System.Windows.Forms.TextBox txtColor;
        private System.Windows.Forms.Button cmdColor;
        private System.Windows.Forms.CheckBox chkEmail;
        private System.Windows.Forms.Label lblRecipients;
        private System.Windows.Forms.TextBox txtRecipients;
        private System.Windows.Forms.Button cmdOK;
        private System.Windows.Forms.Button cmdCancel;

        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblColor = new System.Windows.Forms.Label();
            this.txtColor = new System.Windows.Forms.TextBox();
            this.cmdColor = new System.Windows.Forms.Button();
            this.chkEmail = new System.Windows.Forms.CheckBox();
            this.lblRecipients = new System.Windows.Forms.Label();
            this.txtRecipients = new System.Windows.Forms.TextBox();
            this.cmdOK = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // lblName
            //
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(12, 15);
            this.lblName.Name = "lblName";
            this.lblName.TabIndex = 0;
            this.lblName.Text = "_Name:";
            //
            // txtName
            //
            this.txtName.Location = new System.Drawing.Point(96, 12);
            this.txtName.MaxLength = 50;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(216, 20);
            this.txtName.TabIndex = 1;
            //
            // lblColor
            //
            this.lblColor.AutoSize = true;
            this.lblColor.Location = new System.Drawing.Point(12, 43);
            this.lblColor.Name = "lblColor";
            this.lblColor.TabIndex = 2;
            this.lblColor.Text = "_Color:";
            //
            // txtColor
            //
            this.txtColor.Location = new System.Drawing.Point(96, 40);
            this.txtColor.Name = "txtColor";
            this.txtColor.ReadOnly = true;
            this.txtColor.Size = new System.Drawing.Size(180, 20);
            this.txtColor.TabStop = false;
            //
            // cmdColor
            //
            this.cmdColor.Location = new System.Drawing.Point(282, 38);
            this.cmdColor.Name = "cmdColor";
            this.cmdColor.Size = new System.Drawing.Size(30, 23);
            this.cmdColor.TabIndex = 3;
            this.cmdColor.Text = "...";
            this.cmdColor.Click += new System.EventHandler(this.CmdColor_Click);
            //
            // chkEmail
            //
            this.chkEmail.AutoSize = true;
            this.chkEmail.Location = new System.Drawing.Point(12, 70);
            this.chkEmail.Name = "chkEmail";
            this.chkEmail.TabIndex = 4;
            this.chkEmail.Text = "_E-mail";
            this.chkEmail.CheckedChanged += new System.EventHandler(this.ChkEmail_CheckedChanged);
            //
            // lblRecipients
            //
            this.lblRecipients.AutoSize = true;
            this.lblRecipients.Location = new System.Drawing.Point(12, 99);
            this.lblRecipients.Name = "lblRecipients";
            this.lblRecipients.TabIndex = 5;
            this.lblRecipients.Text = "_Recipients:";
            //
            // txtRecipients
            //
            this.txtRecipients.Location = new System.Drawing.Point(96, 96);
            this.txtRecipients.Name = "txtRecipients";
            this.txtRecipients.Size = new System.Drawing.Size(216, 20);
            this.txtRecipients.TabIndex = 6;
            //
            // cmdOK
            //
            this.cmdOK.Location = new System.Drawing.Point(156, 130);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(75, 23);
            this.cmdOK.TabIndex = 7;
            this.cmdOK.Text = "_OK";
            this.cmdOK.Click += new System.EventHandler(this.CmdOK_Click);
            //
            // cmdCancel
            //
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.Location = new System.Drawing.Point(237, 130);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(75, 23);
            this.cmdCancel.TabIndex = 8;
            this.cmdCancel.Text = "_Cancel";
            //
            // frmVPOSEditAlarmFlag
            //
            this.AcceptButton = this.cmdOK;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new System.Drawing.Size(324, 165);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblColor);
            this.Controls.Add(this.txtColor);
            this.Controls.Add(this.cmdColor);
            this.Controls.Add(this.chkEmail);
            this.Controls.Add(this.lblRecipients);
            this.Controls.Add(this.txtRecipients);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.cmdCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MinimizeBox = false;
            this.Name = "frmVPOSEditAlarmFlag";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "_Alarm flag";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
