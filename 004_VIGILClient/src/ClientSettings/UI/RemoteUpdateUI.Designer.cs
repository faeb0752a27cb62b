namespace VIGILClient.ClientSettings.UI
{
    partial class RemoteUpdateUI
    {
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
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpClientUpdate = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.lblPath = new System.Windows.Forms.Label();
            this.lblFTPUser = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.txtPath = new System.Windows.Forms.TextBox();
            this.txtUser = new System.Windows.Forms.TextBox();
            this.btnTest = new System.Windows.Forms.Button();
            this.radioFTP = new System.Windows.Forms.RadioButton();
            this.radioCloud = new System.Windows.Forms.RadioButton();
            this.chkIsUpdate = new System.Windows.Forms.CheckBox();
            this.grpClientUpdate.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpClientUpdate
            // 
            this.grpClientUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpClientUpdate.Controls.Add(this.groupBox1);
            this.grpClientUpdate.Controls.Add(this.btnTest);
            this.grpClientUpdate.Controls.Add(this.radioFTP);
            this.grpClientUpdate.Controls.Add(this.radioCloud);
            this.grpClientUpdate.Controls.Add(this.chkIsUpdate);
            this.grpClientUpdate.Location = new System.Drawing.Point(3, 3);
            this.grpClientUpdate.Name = "grpClientUpdate";
            this.grpClientUpdate.Size = new System.Drawing.Size(479, 243);
            this.grpClientUpdate.TabIndex = 0;
            this.grpClientUpdate.TabStop = false;
            this.grpClientUpdate.Text = "Client Update";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblPassword);
            this.groupBox1.Controls.Add(this.lblPath);
            this.groupBox1.Controls.Add(this.lblFTPUser);
            this.groupBox1.Controls.Add(this.txtPassword);
            this.groupBox1.Controls.Add(this.txtPath);
            this.groupBox1.Controls.Add(this.txtUser);
            this.groupBox1.Location = new System.Drawing.Point(36, 86);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(432, 106);
            this.groupBox1.TabIndex = 7;
            this.groupBox1.TabStop = false;
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(9, 76);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(103, 13);
            this.lblPassword.TabIndex = 2;
            this.lblPassword.Text = "FTP User Password:";
            // 
            // lblPath
            // 
            this.lblPath.AutoSize = true;
            this.lblPath.Location = new System.Drawing.Point(9, 24);
            this.lblPath.Name = "lblPath";
            this.lblPath.Size = new System.Drawing.Size(33, 13);
            this.lblPath.TabIndex = 2;
            this.lblPath.Text = "Path:";
            // 
            // lblFTPUser
            // 
            this.lblFTPUser.AutoSize = true;
            this.lblFTPUser.Location = new System.Drawing.Point(9, 49);
            this.lblFTPUser.Name = "lblFTPUser";
            this.lblFTPUser.Size = new System.Drawing.Size(84, 13);
            this.lblFTPUser.TabIndex = 2;
            this.lblFTPUser.Text = "FTP User Name:";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(126, 73);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(300, 21);
            this.txtPassword.TabIndex = 3;
            this.txtPassword.TextChanged += new System.EventHandler(this.TxtPassword_TextChanged);
            // 
            // txtPath
            // 
            this.txtPath.Location = new System.Drawing.Point(126, 21);
            this.txtPath.Name = "txtPath";
            this.txtPath.Size = new System.Drawing.Size(300, 21);
            this.txtPath.TabIndex = 3;
            this.txtPath.Text = "ftp://";
            this.txtPath.TextChanged += new System.EventHandler(this.TxtPath_TextChanged);
            // 
            // txtUser
            // 
            this.txtUser.Location = new System.Drawing.Point(126, 46);
            this.txtUser.Name = "txtUser";
            this.txtUser.Size = new System.Drawing.Size(300, 21);
            this.txtUser.TabIndex = 3;
            this.txtUser.TextChanged += new System.EventHandler(this.TxtUser_TextChanged);
            // 
            // btnTest
            // 
            this.btnTest.Location = new System.Drawing.Point(36, 205);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new System.Drawing.Size(144, 23);
            this.btnTest.TabIndex = 4;
            this.btnTest.Text = "Test Connection";
            this.btnTest.UseVisualStyleBackColor = true;
            // 
            // radioFTP
            // 
            this.radioFTP.AutoSize = true;
            this.radioFTP.Location = new System.Drawing.Point(36, 66);
            this.radioFTP.Name = "radioFTP";
            this.radioFTP.Size = new System.Drawing.Size(118, 17);
            this.radioFTP.TabIndex = 1;
            this.radioFTP.TabStop = true;
            this.radioFTP.Text = "Check FTP Location";
            this.radioFTP.UseVisualStyleBackColor = true;
            this.radioFTP.CheckedChanged += new System.EventHandler(this.RadioFTP_CheckedChanged);
            // 
            // radioCloud
            // 
            this.radioCloud.AutoSize = true;
            this.radioCloud.Location = new System.Drawing.Point(36, 43);
            this.radioCloud.Name = "radioCloud";
            this.radioCloud.Size = new System.Drawing.Size(130, 17);
            this.radioCloud.TabIndex = 1;
            this.radioCloud.TabStop = true;
            this.radioCloud.Text = "Check belbeTec Cloud";
            this.radioCloud.UseVisualStyleBackColor = true;
            // 
            // chkIsUpdate
            // 
            this.chkIsUpdate.AutoSize = true;
            this.chkIsUpdate.Location = new System.Drawing.Point(16, 20);
            this.chkIsUpdate.Name = "chkIsUpdate";
            this.chkIsUpdate.Size = new System.Drawing.Size(198, 17);
            this.chkIsUpdate.TabIndex = 0;
            this.chkIsUpdate.Text = "Check Vigil Client Version on Startup";
            this.chkIsUpdate.UseVisualStyleBackColor = true;
            this.chkIsUpdate.CheckedChanged += new System.EventHandler(this.ChkIsUpdate_CheckedChanged);
            // 
            // RemoteUpdateUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpClientUpdate);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.Name = "RemoteUpdateUI";
            this.Size = new System.Drawing.Size(496, 249);
            this.grpClientUpdate.ResumeLayout(false);
            this.grpClientUpdate.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpClientUpdate;
        private System.Windows.Forms.CheckBox chkIsUpdate;
        private System.Windows.Forms.Button btnTest;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.TextBox txtUser;
        private System.Windows.Forms.TextBox txtPath;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.Label lblFTPUser;
        private System.Windows.Forms.Label lblPath;
        private System.Windows.Forms.RadioButton radioFTP;
        private System.Windows.Forms.RadioButton radioCloud;
        private System.Windows.Forms.GroupBox groupBox1;
    }
}
