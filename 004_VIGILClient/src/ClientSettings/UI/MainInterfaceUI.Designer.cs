namespace VIGILClient.ClientSettings.UI
{
    partial class MainInterfaceUI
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
            if (disposing && (components != null))
            {
                components.Dispose();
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
            fraMainUI = new System.Windows.Forms.GroupBox();
            tableLayoutMain = new System.Windows.Forms.TableLayoutPanel();
            chkMainUIAutoLogon = new System.Windows.Forms.CheckBox();
            lblAutologonUser = new System.Windows.Forms.Label();
            btnMainUIAutoLogoff = new System.Windows.Forms.Button();
            chkMainUIAutoLogoff = new System.Windows.Forms.CheckBox();
            btnAutoLogon = new System.Windows.Forms.Button();
            chkMainUIDisplayAll = new System.Windows.Forms.CheckBox();
            lblView = new System.Windows.Forms.Label();
            cboView = new Vigil.Gui.Ctrl.VigilComboBox();
            fraMainUI.SuspendLayout();
            tableLayoutMain.SuspendLayout();
            SuspendLayout();
            // 
            // fraMainUI
            // 
            fraMainUI.AutoSize = true;
            fraMainUI.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            fraMainUI.Controls.Add(tableLayoutMain);
            fraMainUI.Dock = System.Windows.Forms.DockStyle.Fill;
            fraMainUI.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            fraMainUI.Location = new System.Drawing.Point(0, 0);
            fraMainUI.Name = "fraMainUI";
            fraMainUI.Size = new System.Drawing.Size(291, 128);
            fraMainUI.TabIndex = 0;
            fraMainUI.TabStop = false;
            fraMainUI.Text = "_Main Interface";
            // 
            // tableLayoutMain
            // 
            tableLayoutMain.AutoSize = true;
            tableLayoutMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tableLayoutMain.ColumnCount = 3;
            tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutMain.Controls.Add(chkMainUIAutoLogon, 0, 0);
            tableLayoutMain.Controls.Add(lblAutologonUser, 2, 0);
            tableLayoutMain.Controls.Add(btnMainUIAutoLogoff, 1, 1);
            tableLayoutMain.Controls.Add(chkMainUIAutoLogoff, 0, 1);
            tableLayoutMain.Controls.Add(btnAutoLogon, 1, 0);
            tableLayoutMain.Controls.Add(chkMainUIDisplayAll, 0, 2);
            tableLayoutMain.Controls.Add(lblView, 0, 3);
            tableLayoutMain.Controls.Add(cboView, 1, 3);
            tableLayoutMain.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutMain.Location = new System.Drawing.Point(3, 17);
            tableLayoutMain.Name = "tableLayoutMain";
            tableLayoutMain.RowCount = 5;
            tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutMain.Size = new System.Drawing.Size(285, 108);
            tableLayoutMain.TabIndex = 6;
            // 
            // chkMainUIAutoLogon
            // 
            chkMainUIAutoLogon.Anchor = System.Windows.Forms.AnchorStyles.Left;
            chkMainUIAutoLogon.AutoSize = true;
            chkMainUIAutoLogon.Location = new System.Drawing.Point(3, 6);
            chkMainUIAutoLogon.Name = "chkMainUIAutoLogon";
            chkMainUIAutoLogon.Size = new System.Drawing.Size(87, 17);
            chkMainUIAutoLogon.TabIndex = 0;
            chkMainUIAutoLogon.Text = "_Auto Logon";
            chkMainUIAutoLogon.UseVisualStyleBackColor = true;
            chkMainUIAutoLogon.Click += ChkMainUIAutoLogon_Click;
            // 
            // lblAutologonUser
            // 
            lblAutologonUser.Anchor = System.Windows.Forms.AnchorStyles.Left;
            lblAutologonUser.Location = new System.Drawing.Point(167, 8);
            lblAutologonUser.Name = "lblAutologonUser";
            lblAutologonUser.Size = new System.Drawing.Size(115, 13);
            lblAutologonUser.TabIndex = 2;
            lblAutologonUser.Text = "_Current:";
            // 
            // btnMainUIAutoLogoff
            // 
            btnMainUIAutoLogoff.Anchor = System.Windows.Forms.AnchorStyles.Left;
            btnMainUIAutoLogoff.AutoSize = true;
            btnMainUIAutoLogoff.Location = new System.Drawing.Point(132, 32);
            btnMainUIAutoLogoff.Name = "btnMainUIAutoLogoff";
            btnMainUIAutoLogoff.Size = new System.Drawing.Size(29, 23);
            btnMainUIAutoLogoff.TabIndex = 4;
            btnMainUIAutoLogoff.Text = "...";
            btnMainUIAutoLogoff.UseVisualStyleBackColor = true;
            btnMainUIAutoLogoff.Click += BtnMainUIAutoLogoff_Click;
            // 
            // chkMainUIAutoLogoff
            // 
            chkMainUIAutoLogoff.Anchor = System.Windows.Forms.AnchorStyles.Left;
            chkMainUIAutoLogoff.AutoSize = true;
            chkMainUIAutoLogoff.Location = new System.Drawing.Point(3, 36);
            chkMainUIAutoLogoff.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            chkMainUIAutoLogoff.Name = "chkMainUIAutoLogoff";
            chkMainUIAutoLogoff.Size = new System.Drawing.Size(111, 17);
            chkMainUIAutoLogoff.TabIndex = 3;
            chkMainUIAutoLogoff.Text = "_Inactivity Logoff";
            chkMainUIAutoLogoff.UseVisualStyleBackColor = true;
            chkMainUIAutoLogoff.CheckedChanged += ChkMainUIAutoLogoff_CheckedChanged;
            // 
            // btnAutoLogon
            // 
            btnAutoLogon.Anchor = System.Windows.Forms.AnchorStyles.Left;
            btnAutoLogon.AutoSize = true;
            btnAutoLogon.Location = new System.Drawing.Point(132, 3);
            btnAutoLogon.Name = "btnAutoLogon";
            btnAutoLogon.Size = new System.Drawing.Size(29, 23);
            btnAutoLogon.TabIndex = 1;
            btnAutoLogon.Text = "...";
            btnAutoLogon.UseVisualStyleBackColor = true;
            btnAutoLogon.Click += BtnAutoLogon_Click;
            // 
            // chkMainUIDisplayAll
            // 
            chkMainUIDisplayAll.AutoSize = true;
            tableLayoutMain.SetColumnSpan(chkMainUIDisplayAll, 3);
            chkMainUIDisplayAll.Location = new System.Drawing.Point(3, 61);
            chkMainUIDisplayAll.Name = "chkMainUIDisplayAll";
            chkMainUIDisplayAll.Size = new System.Drawing.Size(218, 17);
            chkMainUIDisplayAll.TabIndex = 5;
            chkMainUIDisplayAll.Text = "_Display All Cameras on Server Connect";
            chkMainUIDisplayAll.UseVisualStyleBackColor = true;
            chkMainUIDisplayAll.CheckedChanged += ChkMainUIDisplayAll_CheckedChanged;
            // 
            // lblView
            // 
            lblView.Anchor = System.Windows.Forms.AnchorStyles.Left;
            lblView.AutoSize = true;
            lblView.Location = new System.Drawing.Point(3, 88);
            lblView.Name = "lblView";
            lblView.Size = new System.Drawing.Size(123, 13);
            lblView.TabIndex = 6;
            lblView.Text = "_Display View on Logon:";
            // 
            // cboView
            // 
            cboView.Anchor = System.Windows.Forms.AnchorStyles.Left;
            cboView.BackColor = System.Drawing.SystemColors.Window;
            tableLayoutMain.SetColumnSpan(cboView, 2);
            cboView.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboView.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            cboView.ForeColor = System.Drawing.SystemColors.WindowText;
            cboView.FormattingEnabled = true;
            cboView.Location = new System.Drawing.Point(132, 84);
            cboView.MinimumSize = new System.Drawing.Size(150, 0);
            cboView.Name = "cboView";
            cboView.Size = new System.Drawing.Size(150, 22);
            cboView.TabIndex = 7;
            cboView.SelectedIndexChanged += CboView_SelectedIndexChanged;
            // 
            // MainInterfaceUI
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            AutoSize = true;
            AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            Controls.Add(fraMainUI);
            Name = "MainInterfaceUI";
            Size = new System.Drawing.Size(291, 128);
            fraMainUI.ResumeLayout(false);
            fraMainUI.PerformLayout();
            tableLayoutMain.ResumeLayout(false);
            tableLayoutMain.PerformLayout();
            ResumeLayout(false);
            PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox fraMainUI;
        private System.Windows.Forms.CheckBox chkMainUIDisplayAll;
        private System.Windows.Forms.CheckBox chkMainUIAutoLogon;
        private System.Windows.Forms.Label lblAutologonUser;
        private System.Windows.Forms.Button btnAutoLogon;
        private System.Windows.Forms.CheckBox chkMainUIAutoLogoff;
        private System.Windows.Forms.Button btnMainUIAutoLogoff;
        private System.Windows.Forms.TableLayoutPanel tableLayoutMain;
        private System.Windows.Forms.Label lblView;
        private Vigil.Gui.Ctrl.VigilComboBox cboView;
    }
}
