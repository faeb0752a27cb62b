using System.Windows.Forms;

namespace VIGILClient.VPOS.UI
{
    partial class VPOSEmailCategoryUI
    {
        private System.Windows.Forms.GroupBox fraEmailSettings;
        private System.Windows.Forms.GroupBox fraAttachmentImageQuality;
        private System.Windows.Forms.RadioButton optImageQualityFullResolution;
        private System.Windows.Forms.RadioButton optImageQualityCif;

        private System.Windows.Forms.GroupBox fraAuthentication;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.Label lblUserName;
        private Vigil.Gui.Ctrl.VigilTextBox txtAuthPassword;
        private Vigil.Gui.Ctrl.VigilTextBox txtAuthUserName;
        private System.Windows.Forms.CheckBox chkRequiresAuthentication;
        private System.Windows.Forms.Button cmdTestEmail;
        private Vigil.Gui.Ctrl.VigilTextBox txtFromAddress;
        private Vigil.Gui.Ctrl.VigilTextBox txtFromName;
        private Vigil.Gui.Ctrl.VigilTextBox txtSMTPPort;
        private Vigil.Gui.Ctrl.VigilTextBox txtSMTP;
        private System.Windows.Forms.CheckBox chkSSL;
        private System.Windows.Forms.Label lblFromAddress;
        private System.Windows.Forms.Label lblFromName;
        private System.Windows.Forms.Label lblSMTPPort;
        private System.Windows.Forms.Label lblSMTPServer;
        private System.Windows.Forms.Label lblSMTPSettingsNote;
        private System.Windows.Forms.TableLayoutPanel tableLayoutSmtp;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            fraEmailSettings = new System.Windows.Forms.GroupBox();
            optImageQualityFullResolution = new System.Windows.Forms.RadioButton();
            optImageQualityCif = new System.Windows.Forms.RadioButton();
            lblPassword = new System.Windows.Forms.Label();
            lblUserName = new System.Windows.Forms.Label();
            txtAuthPassword = new Vigil.Gui.Ctrl.VigilTextBox();
            txtAuthUserName = new Vigil.Gui.Ctrl.VigilTextBox();
            chkRequiresAuthentication = new System.Windows.Forms.CheckBox();
            cmdTestEmail = new System.Windows.Forms.Button();
            txtFromAddress = new Vigil.Gui.Ctrl.VigilTextBox();
            txtFromName = new Vigil.Gui.Ctrl.VigilTextBox();
            txtSMTPPort = new Vigil.Gui.Ctrl.VigilTextBox();
            txtSMTP = new Vigil.Gui.Ctrl.VigilTextBox();
            chkSSL = new System.Windows.Forms.CheckBox();
            lblFromAddress = new System.Windows.Forms.Label();
            lblFromName = new System.Windows.Forms.Label();
            lblSMTPPort = new System.Windows.Forms.Label();
            lblSMTPServer = new System.Windows.Forms.Label();
            lblSMTPSettingsNote = new System.Windows.Forms.Label();
            tableLayoutSmtp = new System.Windows.Forms.TableLayoutPanel();
            fraAttachmentImageQuality = new System.Windows.Forms.GroupBox();
            flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            fraAuthentication = new System.Windows.Forms.GroupBox();
            tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            fraEmailSettings.SuspendLayout();
            tableLayoutSmtp.SuspendLayout();
            fraAttachmentImageQuality.SuspendLayout();
            flowLayoutPanel1.SuspendLayout();
            fraAuthentication.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            SuspendLayout();
            // 
            // fraEmailSettings
            // 
            fraEmailSettings.AutoSize = true;
            fraEmailSettings.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            fraEmailSettings.Controls.Add(tableLayoutSmtp);
            fraEmailSettings.Dock = DockStyle.Top;
            fraEmailSettings.Location = new System.Drawing.Point(3, 3);
            fraEmailSettings.Name = "fraEmailSettings";
            fraEmailSettings.Size = new System.Drawing.Size(445, 341);
            fraEmailSettings.TabIndex = 0;
            fraEmailSettings.TabStop = false;
            fraEmailSettings.Text = "_Email Settings";
            // 
            // optImageQualityCif
            // 
            optImageQualityCif.AutoSize = true;
            optImageQualityCif.Location = new System.Drawing.Point(3, 3);
            optImageQualityCif.Name = "optImageQualityCif";
            optImageQualityCif.Size = new System.Drawing.Size(110, 17);
            optImageQualityCif.TabIndex = 0;
            optImageQualityCif.TabStop = true;
            optImageQualityCif.Text = "_Reduced Quality";
            optImageQualityCif.UseVisualStyleBackColor = true;
            // 
            // optImageQualityFullResolution
            // 
            optImageQualityFullResolution.AutoSize = true;
            optImageQualityFullResolution.Location = new System.Drawing.Point(3, 26);
            optImageQualityFullResolution.Name = "optImageQualityFullResolution";
            optImageQualityFullResolution.Size = new System.Drawing.Size(100, 17);
            optImageQualityFullResolution.TabIndex = 1;
            optImageQualityFullResolution.TabStop = true;
            optImageQualityFullResolution.Text = "_Full Resolution";
            optImageQualityFullResolution.UseVisualStyleBackColor = true;
            // 
            // lblPassword
            // 
            lblPassword.Anchor = AnchorStyles.Left;
            lblPassword.AutoSize = true;
            lblPassword.Location = new System.Drawing.Point(3, 57);
            lblPassword.Name = "lblPassword";
            lblPassword.Size = new System.Drawing.Size(63, 13);
            lblPassword.TabIndex = 4;
            lblPassword.Text = "_Password:";
            // 
            // lblUserName
            // 
            lblUserName.Anchor = AnchorStyles.Left;
            lblUserName.AutoSize = true;
            lblUserName.Location = new System.Drawing.Point(3, 30);
            lblUserName.Name = "lblUserName";
            lblUserName.Size = new System.Drawing.Size(69, 13);
            lblUserName.TabIndex = 3;
            lblUserName.Text = "_User Name:";
            // 
            // txtAuthPassword
            // 
            txtAuthPassword.AcceptOnlyNumber = false;
            txtAuthPassword.AutoSelectAll = false;
            txtAuthPassword.Dock = DockStyle.Fill;
            txtAuthPassword.Location = new System.Drawing.Point(78, 53);
            txtAuthPassword.MaxLength = 250;
            txtAuthPassword.Name = "txtAuthPassword";
            txtAuthPassword.PasswordChar = '*';
            txtAuthPassword.Size = new System.Drawing.Size(346, 21);
            txtAuthPassword.TabIndex = 2;
            txtAuthPassword.Validated += TxtAuthPassword_Validated;
            // 
            // txtAuthUserName
            // 
            txtAuthUserName.AcceptOnlyNumber = false;
            txtAuthUserName.AutoSelectAll = false;
            txtAuthUserName.Dock = DockStyle.Fill;
            txtAuthUserName.Location = new System.Drawing.Point(78, 26);
            txtAuthUserName.MaxLength = 250;
            txtAuthUserName.Name = "txtAuthUserName";
            txtAuthUserName.Size = new System.Drawing.Size(346, 21);
            txtAuthUserName.TabIndex = 1;
            txtAuthUserName.Validated += TxtAuthUserName_Validated;
            // 
            // chkRequiresAuthentication
            // 
            chkRequiresAuthentication.Anchor = AnchorStyles.Left;
            chkRequiresAuthentication.AutoSize = true;
            tableLayoutPanel2.SetColumnSpan(chkRequiresAuthentication, 2);
            chkRequiresAuthentication.Location = new System.Drawing.Point(3, 3);
            chkRequiresAuthentication.Name = "chkRequiresAuthentication";
            chkRequiresAuthentication.Size = new System.Drawing.Size(147, 17);
            chkRequiresAuthentication.TabIndex = 0;
            chkRequiresAuthentication.Text = "_Requires Authentication";
            chkRequiresAuthentication.UseVisualStyleBackColor = true;
            chkRequiresAuthentication.CheckedChanged += ChkRequiresAuthentication_CheckedChanged;
            // 
            // cmdTestEmail
            // 
            cmdTestEmail.AutoSize = true;
            cmdTestEmail.Location = new System.Drawing.Point(333, 3);
            cmdTestEmail.Name = "cmdTestEmail";
            cmdTestEmail.Size = new System.Drawing.Size(103, 23);
            cmdTestEmail.TabIndex = 8;
            cmdTestEmail.Text = "_Test Email...";
            cmdTestEmail.UseVisualStyleBackColor = true;
            cmdTestEmail.Click += CmdTestEmail_Click;
            // 
            // txtFromAddress
            // 
            txtFromAddress.AcceptOnlyNumber = false;
            txtFromAddress.AutoSelectAll = false;
            txtFromAddress.Dock = DockStyle.Fill;
            txtFromAddress.Location = new System.Drawing.Point(130, 86);
            txtFromAddress.MaxLength = 250;
            txtFromAddress.Name = "txtFromAddress";
            txtFromAddress.Size = new System.Drawing.Size(197, 21);
            txtFromAddress.TabIndex = 7;
            txtFromAddress.Validated += TxtFromAddress_Validated;
            // 
            // txtFromName
            // 
            txtFromName.AcceptOnlyNumber = false;
            txtFromName.AutoSelectAll = false;
            txtFromName.Dock = DockStyle.Fill;
            txtFromName.Location = new System.Drawing.Point(130, 59);
            txtFromName.MaxLength = 250;
            txtFromName.Name = "txtFromName";
            txtFromName.Size = new System.Drawing.Size(197, 21);
            txtFromName.TabIndex = 6;
            // 
            // txtSMTPPort
            // 
            txtSMTPPort.AcceptOnlyNumber = true;
            txtSMTPPort.AutoSelectAll = false;
            txtSMTPPort.Dock = DockStyle.Fill;
            txtSMTPPort.Location = new System.Drawing.Point(130, 32);
            txtSMTPPort.MaxLength = 5;
            txtSMTPPort.Name = "txtSMTPPort";
            txtSMTPPort.Size = new System.Drawing.Size(197, 21);
            txtSMTPPort.TabIndex = 5;
            txtSMTPPort.Validated += TxtSMTPPort_Validated;
            // 
            // txtSMTP
            // 
            txtSMTP.AcceptOnlyNumber = false;
            txtSMTP.AutoSelectAll = false;
            txtSMTP.Dock = DockStyle.Fill;
            txtSMTP.Location = new System.Drawing.Point(130, 3);
            txtSMTP.MaxLength = 250;
            txtSMTP.Name = "txtSMTP";
            txtSMTP.Size = new System.Drawing.Size(197, 21);
            txtSMTP.TabIndex = 4;
            txtSMTP.Validated += TxtSMTP_Validated;
            // 
            // chkSSL
            // 
            chkSSL.Anchor = AnchorStyles.Left;
            chkSSL.AutoSize = true;
            tableLayoutSmtp.SetColumnSpan(chkSSL, 3);
            chkSSL.Location = new System.Drawing.Point(3, 113);
            chkSSL.Name = "chkSSL";
            chkSSL.Size = new System.Drawing.Size(94, 17);
            chkSSL.TabIndex = 3;
            chkSSL.Text = "_Requires SSL";
            chkSSL.UseVisualStyleBackColor = true;
            // 
            // lblFromAddress
            // 
            lblFromAddress.Anchor = AnchorStyles.Left;
            lblFromAddress.AutoSize = true;
            lblFromAddress.Location = new System.Drawing.Point(3, 90);
            lblFromAddress.Name = "lblFromAddress";
            lblFromAddress.Size = new System.Drawing.Size(91, 13);
            lblFromAddress.TabIndex = 2;
            lblFromAddress.Text = "_From (Address):";
            // 
            // lblFromName
            // 
            lblFromName.Anchor = AnchorStyles.Left;
            lblFromName.AutoSize = true;
            lblFromName.Location = new System.Drawing.Point(3, 63);
            lblFromName.Name = "lblFromName";
            lblFromName.Size = new System.Drawing.Size(79, 13);
            lblFromName.TabIndex = 1;
            lblFromName.Text = "_From (Name):";
            // 
            // lblSMTPPort
            // 
            lblSMTPPort.Anchor = AnchorStyles.Left;
            lblSMTPPort.AutoSize = true;
            lblSMTPPort.Location = new System.Drawing.Point(3, 36);
            lblSMTPPort.Name = "lblSMTPPort";
            lblSMTPPort.Size = new System.Drawing.Size(101, 13);
            lblSMTPPort.TabIndex = 0;
            lblSMTPPort.Text = "_SMTP Server Port:";
            // 
            // lblSMTPServer
            // 
            lblSMTPServer.Anchor = AnchorStyles.Left;
            lblSMTPServer.AutoSize = true;
            lblSMTPServer.Location = new System.Drawing.Point(3, 8);
            lblSMTPServer.Name = "lblSMTPServer";
            lblSMTPServer.Size = new System.Drawing.Size(121, 13);
            lblSMTPServer.TabIndex = 0;
            lblSMTPServer.Text = "_SMTP Server Location:";
            // 
            // lblSMTPSettingsNote
            // 
            lblSMTPSettingsNote.Anchor = AnchorStyles.Left;
            lblSMTPSettingsNote.AutoSize = true;
            lblSMTPSettingsNote.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            tableLayoutSmtp.SetColumnSpan(lblSMTPSettingsNote, 3);
            lblSMTPSettingsNote.Location = new System.Drawing.Point(3, 308);
            lblSMTPSettingsNote.Name = "lblSMTPSettingsNote";
            lblSMTPSettingsNote.Size = new System.Drawing.Size(307, 13);
            lblSMTPSettingsNote.TabIndex = 11;
            lblSMTPSettingsNote.Text = "_SMTP server settings are cofigured on VIGIL Server.";
            lblSMTPSettingsNote.Visible = false;
            // 
            // tableLayoutSmtp
            // 
            tableLayoutSmtp.AutoSize = true;
            tableLayoutSmtp.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tableLayoutSmtp.ColumnCount = 3;
            tableLayoutSmtp.ColumnStyles.Add(new ColumnStyle());
            tableLayoutSmtp.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutSmtp.ColumnStyles.Add(new ColumnStyle());
            tableLayoutSmtp.Controls.Add(lblSMTPSettingsNote, 0, 7);
            tableLayoutSmtp.Controls.Add(lblSMTPServer, 0, 0);
            tableLayoutSmtp.Controls.Add(fraAttachmentImageQuality, 0, 6);
            tableLayoutSmtp.Controls.Add(lblSMTPPort, 0, 1);
            tableLayoutSmtp.Controls.Add(fraAuthentication, 0, 5);
            tableLayoutSmtp.Controls.Add(lblFromName, 0, 2);
            tableLayoutSmtp.Controls.Add(cmdTestEmail, 2, 0);
            tableLayoutSmtp.Controls.Add(lblFromAddress, 0, 3);
            tableLayoutSmtp.Controls.Add(txtFromAddress, 1, 3);
            tableLayoutSmtp.Controls.Add(chkSSL, 0, 4);
            tableLayoutSmtp.Controls.Add(txtFromName, 1, 2);
            tableLayoutSmtp.Controls.Add(txtSMTP, 1, 0);
            tableLayoutSmtp.Controls.Add(txtSMTPPort, 1, 1);
            tableLayoutSmtp.Dock = DockStyle.Top;
            tableLayoutSmtp.Location = new System.Drawing.Point(3, 17);
            tableLayoutSmtp.Name = "tableLayoutSmtp";
            tableLayoutSmtp.RowCount = 8;
            tableLayoutSmtp.RowStyles.Add(new RowStyle());
            tableLayoutSmtp.RowStyles.Add(new RowStyle());
            tableLayoutSmtp.RowStyles.Add(new RowStyle());
            tableLayoutSmtp.RowStyles.Add(new RowStyle());
            tableLayoutSmtp.RowStyles.Add(new RowStyle());
            tableLayoutSmtp.RowStyles.Add(new RowStyle());
            tableLayoutSmtp.RowStyles.Add(new RowStyle());
            tableLayoutSmtp.RowStyles.Add(new RowStyle());
            tableLayoutSmtp.Size = new System.Drawing.Size(439, 321);
            tableLayoutSmtp.TabIndex = 1;
            // 
            // fraAttachmentImageQuality
            // 
            fraAttachmentImageQuality.AutoSize = true;
            fraAttachmentImageQuality.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tableLayoutSmtp.SetColumnSpan(fraAttachmentImageQuality, 3);
            fraAttachmentImageQuality.Controls.Add(flowLayoutPanel1);
            fraAttachmentImageQuality.Dock = DockStyle.Fill;
            fraAttachmentImageQuality.Location = new System.Drawing.Point(3, 239);
            fraAttachmentImageQuality.Name = "fraAttachmentImageQuality";
            fraAttachmentImageQuality.Size = new System.Drawing.Size(433, 66);
            fraAttachmentImageQuality.TabIndex = 10;
            fraAttachmentImageQuality.TabStop = false;
            fraAttachmentImageQuality.Text = "_Attachment Image Quality";
            // 
            // flowLayoutPanel1
            // 
            flowLayoutPanel1.AutoSize = true;
            flowLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            flowLayoutPanel1.Controls.Add(optImageQualityCif);
            flowLayoutPanel1.Controls.Add(optImageQualityFullResolution);
            flowLayoutPanel1.Dock = DockStyle.Fill;
            flowLayoutPanel1.FlowDirection = FlowDirection.TopDown;
            flowLayoutPanel1.Location = new System.Drawing.Point(3, 17);
            flowLayoutPanel1.Name = "flowLayoutPanel1";
            flowLayoutPanel1.Size = new System.Drawing.Size(427, 46);
            flowLayoutPanel1.TabIndex = 2;
            flowLayoutPanel1.WrapContents = false;
            // 
            // fraAuthentication
            // 
            fraAuthentication.AutoSize = true;
            fraAuthentication.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tableLayoutSmtp.SetColumnSpan(fraAuthentication, 3);
            fraAuthentication.Controls.Add(tableLayoutPanel2);
            fraAuthentication.Dock = DockStyle.Fill;
            fraAuthentication.Location = new System.Drawing.Point(3, 136);
            fraAuthentication.Name = "fraAuthentication";
            fraAuthentication.Size = new System.Drawing.Size(433, 97);
            fraAuthentication.TabIndex = 9;
            fraAuthentication.TabStop = false;
            fraAuthentication.Text = "_Authentication";
            // 
            // tableLayoutPanel2
            // 
            tableLayoutPanel2.AutoSize = true;
            tableLayoutPanel2.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tableLayoutPanel2.ColumnCount = 2;
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel2.Controls.Add(txtAuthPassword, 1, 2);
            tableLayoutPanel2.Controls.Add(lblPassword, 0, 2);
            tableLayoutPanel2.Controls.Add(txtAuthUserName, 1, 1);
            tableLayoutPanel2.Controls.Add(chkRequiresAuthentication, 0, 0);
            tableLayoutPanel2.Controls.Add(lblUserName, 0, 1);
            tableLayoutPanel2.Dock = DockStyle.Fill;
            tableLayoutPanel2.Location = new System.Drawing.Point(3, 17);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 3;
            tableLayoutPanel2.RowStyles.Add(new RowStyle());
            tableLayoutPanel2.RowStyles.Add(new RowStyle());
            tableLayoutPanel2.RowStyles.Add(new RowStyle());
            tableLayoutPanel2.Size = new System.Drawing.Size(427, 77);
            tableLayoutPanel2.TabIndex = 2;
            // 
            // VPOSEmailCategoryUI
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(fraEmailSettings);
            Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            Name = "VPOSEmailCategoryUI";
            Padding = new Padding(3);
            Size = new System.Drawing.Size(451, 369);
            fraEmailSettings.ResumeLayout(false);
            fraEmailSettings.PerformLayout();
            tableLayoutSmtp.ResumeLayout(false);
            tableLayoutSmtp.PerformLayout();
            fraAttachmentImageQuality.ResumeLayout(false);
            fraAttachmentImageQuality.PerformLayout();
            flowLayoutPanel1.ResumeLayout(false);
            flowLayoutPanel1.PerformLayout();
            fraAuthentication.ResumeLayout(false);
            fraAuthentication.PerformLayout();
            tableLayoutPanel2.ResumeLayout(false);
            tableLayoutPanel2.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
