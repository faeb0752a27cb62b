namespace TelreRex
{
    partial class frmAuditInfo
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAuditInfo));
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.tboxNotes4 = new Vigil.Gui.Ctrl.VigilTextBox();
            this.tboxNotes3 = new Vigil.Gui.Ctrl.VigilTextBox();
            this.tboxNotes2 = new Vigil.Gui.Ctrl.VigilTextBox();
            this.tboxNotes1 = new Vigil.Gui.Ctrl.VigilTextBox();
            this.lblNotes4 = new System.Windows.Forms.Label();
            this.lblNotes3 = new System.Windows.Forms.Label();
            this.lblNotes2 = new System.Windows.Forms.Label();
            this.lblNotes1 = new System.Windows.Forms.Label();
            this.tboxDesc = new Vigil.Gui.Ctrl.VigilTextBox();
            this.lblDesc = new System.Windows.Forms.Label();
            this.tboxCaseNumber = new Vigil.Gui.Ctrl.VigilTextBox();
            this.lblCaseNumber = new System.Windows.Forms.Label();
            this.tboxPwd = new Vigil.Gui.Ctrl.VigilTextBox();
            this.lblPwd = new System.Windows.Forms.Label();
            this.tboxUser = new Vigil.Gui.Ctrl.VigilTextBox();
            this.lblUser = new System.Windows.Forms.Label();
            this.tboxFullname = new Vigil.Gui.Ctrl.VigilTextBox();
            this.lblFullname = new System.Windows.Forms.Label();
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.lblIntro = new System.Windows.Forms.Label();
            this.tlpMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnOK.Location = new System.Drawing.Point(348, 362);
            this.btnOK.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(64, 25);
            this.btnOK.TabIndex = 20;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnCancel.Location = new System.Drawing.Point(416, 362);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(64, 25);
            this.btnCancel.TabIndex = 19;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // tboxNotes4
            // 
            this.tboxNotes4.AcceptOnlyNumber = false;
            this.tboxNotes4.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tboxNotes4.AutoSelectAll = false;
            this.tlpMain.SetColumnSpan(this.tboxNotes4, 2);
            this.tboxNotes4.Location = new System.Drawing.Point(125, 337);
            this.tboxNotes4.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tboxNotes4.MaximumSize = new System.Drawing.Size(355, 0);
            this.tboxNotes4.Name = "tboxNotes4";
            this.tboxNotes4.Size = new System.Drawing.Size(355, 21);
            this.tboxNotes4.TabIndex = 18;
            // 
            // tboxNotes3
            // 
            this.tboxNotes3.AcceptOnlyNumber = false;
            this.tboxNotes3.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tboxNotes3.AutoSelectAll = false;
            this.tlpMain.SetColumnSpan(this.tboxNotes3, 2);
            this.tboxNotes3.Location = new System.Drawing.Point(125, 312);
            this.tboxNotes3.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tboxNotes3.MaximumSize = new System.Drawing.Size(355, 0);
            this.tboxNotes3.Name = "tboxNotes3";
            this.tboxNotes3.Size = new System.Drawing.Size(355, 21);
            this.tboxNotes3.TabIndex = 17;
            // 
            // tboxNotes2
            // 
            this.tboxNotes2.AcceptOnlyNumber = false;
            this.tboxNotes2.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tboxNotes2.AutoSelectAll = false;
            this.tlpMain.SetColumnSpan(this.tboxNotes2, 2);
            this.tboxNotes2.Location = new System.Drawing.Point(125, 287);
            this.tboxNotes2.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tboxNotes2.MaximumSize = new System.Drawing.Size(355, 0);
            this.tboxNotes2.Name = "tboxNotes2";
            this.tboxNotes2.Size = new System.Drawing.Size(355, 21);
            this.tboxNotes2.TabIndex = 16;
            // 
            // tboxNotes1
            // 
            this.tboxNotes1.AcceptOnlyNumber = false;
            this.tboxNotes1.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tboxNotes1.AutoSelectAll = false;
            this.tlpMain.SetColumnSpan(this.tboxNotes1, 2);
            this.tboxNotes1.Location = new System.Drawing.Point(125, 262);
            this.tboxNotes1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tboxNotes1.MaximumSize = new System.Drawing.Size(355, 0);
            this.tboxNotes1.Name = "tboxNotes1";
            this.tboxNotes1.Size = new System.Drawing.Size(355, 21);
            this.tboxNotes1.TabIndex = 15;
            // 
            // lblNotes4
            // 
            this.lblNotes4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblNotes4.AutoSize = true;
            this.lblNotes4.Location = new System.Drawing.Point(2, 341);
            this.lblNotes4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblNotes4.Name = "lblNotes4";
            this.lblNotes4.Size = new System.Drawing.Size(95, 13);
            this.lblNotes4.TabIndex = 14;
            this.lblNotes4.Text = "Notes 4 (Optional)";
            // 
            // lblNotes3
            // 
            this.lblNotes3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblNotes3.AutoSize = true;
            this.lblNotes3.Location = new System.Drawing.Point(2, 316);
            this.lblNotes3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblNotes3.Name = "lblNotes3";
            this.lblNotes3.Size = new System.Drawing.Size(95, 13);
            this.lblNotes3.TabIndex = 13;
            this.lblNotes3.Text = "Notes 3 (Optional)";
            // 
            // lblNotes2
            // 
            this.lblNotes2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblNotes2.AutoSize = true;
            this.lblNotes2.Location = new System.Drawing.Point(2, 291);
            this.lblNotes2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblNotes2.Name = "lblNotes2";
            this.lblNotes2.Size = new System.Drawing.Size(95, 13);
            this.lblNotes2.TabIndex = 12;
            this.lblNotes2.Text = "Notes 2 (Optional)";
            // 
            // lblNotes1
            // 
            this.lblNotes1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblNotes1.AutoSize = true;
            this.lblNotes1.Location = new System.Drawing.Point(2, 266);
            this.lblNotes1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblNotes1.Name = "lblNotes1";
            this.lblNotes1.Size = new System.Drawing.Size(95, 13);
            this.lblNotes1.TabIndex = 11;
            this.lblNotes1.Text = "Notes 1 (Optional)";
            // 
            // tboxDesc
            // 
            this.tboxDesc.AcceptOnlyNumber = false;
            this.tboxDesc.AutoSelectAll = false;
            this.tlpMain.SetColumnSpan(this.tboxDesc, 2);
            this.tboxDesc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tboxDesc.Location = new System.Drawing.Point(125, 158);
            this.tboxDesc.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tboxDesc.MaximumSize = new System.Drawing.Size(355, 0);
            this.tboxDesc.MinimumSize = new System.Drawing.Size(0, 100);
            this.tboxDesc.Multiline = true;
            this.tboxDesc.Name = "tboxDesc";
            this.tboxDesc.Size = new System.Drawing.Size(355, 100);
            this.tboxDesc.TabIndex = 10;
            // 
            // lblDesc
            // 
            this.lblDesc.AutoSize = true;
            this.lblDesc.Location = new System.Drawing.Point(2, 156);
            this.lblDesc.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblDesc.Name = "lblDesc";
            this.lblDesc.Size = new System.Drawing.Size(95, 13);
            this.lblDesc.TabIndex = 9;
            this.lblDesc.Text = "Export Description";
            // 
            // tboxCaseNumber
            // 
            this.tboxCaseNumber.AcceptOnlyNumber = false;
            this.tboxCaseNumber.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tboxCaseNumber.AutoSelectAll = false;
            this.tlpMain.SetColumnSpan(this.tboxCaseNumber, 2);
            this.tboxCaseNumber.Location = new System.Drawing.Point(125, 133);
            this.tboxCaseNumber.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tboxCaseNumber.MaximumSize = new System.Drawing.Size(355, 0);
            this.tboxCaseNumber.Name = "tboxCaseNumber";
            this.tboxCaseNumber.Size = new System.Drawing.Size(355, 21);
            this.tboxCaseNumber.TabIndex = 8;
            this.tboxCaseNumber.Text = "case number";
            // 
            // lblCaseNumber
            // 
            this.lblCaseNumber.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblCaseNumber.AutoSize = true;
            this.lblCaseNumber.Location = new System.Drawing.Point(2, 137);
            this.lblCaseNumber.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblCaseNumber.Name = "lblCaseNumber";
            this.lblCaseNumber.Size = new System.Drawing.Size(119, 13);
            this.lblCaseNumber.TabIndex = 7;
            this.lblCaseNumber.Text = "Case Number(Optional)";
            // 
            // tboxPwd
            // 
            this.tboxPwd.AcceptOnlyNumber = false;
            this.tboxPwd.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tboxPwd.AutoSelectAll = false;
            this.tlpMain.SetColumnSpan(this.tboxPwd, 2);
            this.tboxPwd.Location = new System.Drawing.Point(125, 108);
            this.tboxPwd.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tboxPwd.MaximumSize = new System.Drawing.Size(355, 0);
            this.tboxPwd.Name = "tboxPwd";
            this.tboxPwd.PasswordChar = '*';
            this.tboxPwd.Size = new System.Drawing.Size(355, 21);
            this.tboxPwd.TabIndex = 6;
            this.tboxPwd.Text = "password";
            // 
            // lblPwd
            // 
            this.lblPwd.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblPwd.AutoSize = true;
            this.lblPwd.Location = new System.Drawing.Point(2, 112);
            this.lblPwd.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblPwd.Name = "lblPwd";
            this.lblPwd.Size = new System.Drawing.Size(53, 13);
            this.lblPwd.TabIndex = 5;
            this.lblPwd.Text = "Password";
            // 
            // tboxUser
            // 
            this.tboxUser.AcceptOnlyNumber = false;
            this.tboxUser.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tboxUser.AutoSelectAll = false;
            this.tlpMain.SetColumnSpan(this.tboxUser, 2);
            this.tboxUser.Location = new System.Drawing.Point(125, 83);
            this.tboxUser.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tboxUser.MaximumSize = new System.Drawing.Size(355, 0);
            this.tboxUser.Name = "tboxUser";
            this.tboxUser.Size = new System.Drawing.Size(355, 21);
            this.tboxUser.TabIndex = 4;
            this.tboxUser.Text = "admin";
            // 
            // lblUser
            // 
            this.lblUser.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblUser.AutoSize = true;
            this.lblUser.Location = new System.Drawing.Point(2, 87);
            this.lblUser.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblUser.Name = "lblUser";
            this.lblUser.Size = new System.Drawing.Size(59, 13);
            this.lblUser.TabIndex = 3;
            this.lblUser.Text = "User Nmae";
            // 
            // tboxFullname
            // 
            this.tboxFullname.AcceptOnlyNumber = false;
            this.tboxFullname.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tboxFullname.AutoSelectAll = false;
            this.tlpMain.SetColumnSpan(this.tboxFullname, 2);
            this.tboxFullname.Location = new System.Drawing.Point(125, 58);
            this.tboxFullname.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tboxFullname.MaximumSize = new System.Drawing.Size(355, 0);
            this.tboxFullname.Name = "tboxFullname";
            this.tboxFullname.Size = new System.Drawing.Size(355, 21);
            this.tboxFullname.TabIndex = 2;
            this.tboxFullname.Text = "demo";
            // 
            // lblFullname
            // 
            this.lblFullname.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblFullname.AutoSize = true;
            this.lblFullname.Location = new System.Drawing.Point(2, 62);
            this.lblFullname.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblFullname.Name = "lblFullname";
            this.lblFullname.Size = new System.Drawing.Size(107, 13);
            this.lblFullname.TabIndex = 1;
            this.lblFullname.Text = "Enter Your Full Name";
            // 
            // tlpMain
            // 
            this.tlpMain.AutoSize = true;
            this.tlpMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpMain.ColumnCount = 3;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpMain.Controls.Add(this.lblFullname, 0, 1);
            this.tlpMain.Controls.Add(this.btnOK, 1, 10);
            this.tlpMain.Controls.Add(this.tboxFullname, 1, 1);
            this.tlpMain.Controls.Add(this.btnCancel, 2, 10);
            this.tlpMain.Controls.Add(this.lblNotes4, 0, 9);
            this.tlpMain.Controls.Add(this.tboxNotes4, 1, 9);
            this.tlpMain.Controls.Add(this.lblNotes3, 0, 8);
            this.tlpMain.Controls.Add(this.tboxUser, 1, 2);
            this.tlpMain.Controls.Add(this.lblNotes2, 0, 7);
            this.tlpMain.Controls.Add(this.tboxNotes3, 1, 8);
            this.tlpMain.Controls.Add(this.lblNotes1, 0, 6);
            this.tlpMain.Controls.Add(this.tboxPwd, 1, 3);
            this.tlpMain.Controls.Add(this.tboxNotes2, 1, 7);
            this.tlpMain.Controls.Add(this.tboxCaseNumber, 1, 4);
            this.tlpMain.Controls.Add(this.tboxNotes1, 1, 6);
            this.tlpMain.Controls.Add(this.lblUser, 0, 2);
            this.tlpMain.Controls.Add(this.lblPwd, 0, 3);
            this.tlpMain.Controls.Add(this.lblCaseNumber, 0, 4);
            this.tlpMain.Controls.Add(this.lblDesc, 0, 5);
            this.tlpMain.Controls.Add(this.tboxDesc, 1, 5);
            this.tlpMain.Controls.Add(this.lblIntro, 0, 0);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(8, 8);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 11;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.Size = new System.Drawing.Size(482, 381);
            this.tlpMain.TabIndex = 1;
            // 
            // lblIntro
            // 
            this.lblIntro.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tlpMain.SetColumnSpan(this.lblIntro, 3);
            this.lblIntro.Location = new System.Drawing.Point(14, 0);
            this.lblIntro.Margin = new System.Windows.Forms.Padding(3, 0, 3, 10);
            this.lblIntro.MaximumSize = new System.Drawing.Size(460, 0);
            this.lblIntro.Name = "lblIntro";
            this.lblIntro.Size = new System.Drawing.Size(453, 46);
            this.lblIntro.TabIndex = 19;
            this.lblIntro.Text = "You are about to enter auditing information which may be reviewed by the System " +
    "Administrators.  You must fill out this form in its entirety to continue exporti" +
    "ng video footage.";
            this.lblIntro.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // frmAuditInfo
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(498, 397);
            this.Controls.Add(this.tlpMain);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAuditInfo";
            this.Padding = new System.Windows.Forms.Padding(8);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Enter audit info";
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private Vigil.Gui.Ctrl.VigilTextBox tboxNotes4;
        private Vigil.Gui.Ctrl.VigilTextBox tboxNotes3;
        private Vigil.Gui.Ctrl.VigilTextBox tboxNotes2;
        private Vigil.Gui.Ctrl.VigilTextBox tboxNotes1;
        private System.Windows.Forms.Label lblNotes4;
        private System.Windows.Forms.Label lblNotes3;
        private System.Windows.Forms.Label lblNotes2;
        private System.Windows.Forms.Label lblNotes1;
        private Vigil.Gui.Ctrl.VigilTextBox tboxDesc;
        private System.Windows.Forms.Label lblDesc;
        private Vigil.Gui.Ctrl.VigilTextBox tboxCaseNumber;
        private System.Windows.Forms.Label lblCaseNumber;
        private Vigil.Gui.Ctrl.VigilTextBox tboxPwd;
        private System.Windows.Forms.Label lblPwd;
        private Vigil.Gui.Ctrl.VigilTextBox tboxUser;
        private System.Windows.Forms.Label lblUser;
        private Vigil.Gui.Ctrl.VigilTextBox tboxFullname;
        private System.Windows.Forms.Label lblFullname;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private System.Windows.Forms.Label lblIntro;
    }
}
