using Vigil.Localization;

namespace VIGILClient.VPOS.UI
{
    partial class VPOSSiteContactInfoUI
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
            this.fraSiteInfo = new System.Windows.Forms.GroupBox();
            this.chkIncludeSiteInfoTextReports = new System.Windows.Forms.CheckBox();
            this.txtContactNumber = new Vigil.Gui.Ctrl.VigilTextBox();
            this.txtManagerName = new Vigil.Gui.Ctrl.VigilTextBox();
            this.txtSiteName = new Vigil.Gui.Ctrl.VigilTextBox();
            this.txtSiteLocation = new Vigil.Gui.Ctrl.VigilTextBox();
            this.lblContactNumber = new System.Windows.Forms.Label();
            this.lblManagerName = new System.Windows.Forms.Label();
            this.lblSiteName = new System.Windows.Forms.Label();
            this.lblSiteLocation = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.fraSiteInfo.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // fraSiteInfo
            // 
            this.fraSiteInfo.AutoSize = true;
            this.fraSiteInfo.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fraSiteInfo.Controls.Add(this.tableLayoutPanel1);
            this.fraSiteInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.fraSiteInfo.Location = new System.Drawing.Point(3, 3);
            this.fraSiteInfo.Name = "fraSiteInfo";
            this.fraSiteInfo.Size = new System.Drawing.Size(367, 151);
            this.fraSiteInfo.TabIndex = 0;
            this.fraSiteInfo.TabStop = false;
            this.fraSiteInfo.Text = "_DVR Site Information";
            // 
            // chkIncludeSiteInfoTextReports
            // 
            this.chkIncludeSiteInfoTextReports.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkIncludeSiteInfoTextReports.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.chkIncludeSiteInfoTextReports, 2);
            this.chkIncludeSiteInfoTextReports.Location = new System.Drawing.Point(3, 111);
            this.chkIncludeSiteInfoTextReports.Name = "chkIncludeSiteInfoTextReports";
            this.chkIncludeSiteInfoTextReports.Size = new System.Drawing.Size(280, 17);
            this.chkIncludeSiteInfoTextReports.TabIndex = 66;
            this.chkIncludeSiteInfoTextReports.Text = "_Include DVR Site Information in Text-Based Reports";
            this.chkIncludeSiteInfoTextReports.UseVisualStyleBackColor = true;
            // 
            // txtContactNumber
            // 
            this.txtContactNumber.AcceptOnlyNumber = false;
            this.txtContactNumber.AcceptsReturn = true;
            this.txtContactNumber.AutoSelectAll = false;
            this.txtContactNumber.BackColor = System.Drawing.SystemColors.Window;
            this.txtContactNumber.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtContactNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtContactNumber.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtContactNumber.Location = new System.Drawing.Point(96, 84);
            this.txtContactNumber.MaxLength = 50;
            this.txtContactNumber.Name = "txtContactNumber";
            this.txtContactNumber.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtContactNumber.Size = new System.Drawing.Size(262, 21);
            this.txtContactNumber.TabIndex = 61;
            // 
            // txtManagerName
            // 
            this.txtManagerName.AcceptOnlyNumber = false;
            this.txtManagerName.AcceptsReturn = true;
            this.txtManagerName.AutoSelectAll = false;
            this.txtManagerName.BackColor = System.Drawing.SystemColors.Window;
            this.txtManagerName.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtManagerName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtManagerName.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtManagerName.Location = new System.Drawing.Point(96, 57);
            this.txtManagerName.MaxLength = 100;
            this.txtManagerName.Name = "txtManagerName";
            this.txtManagerName.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtManagerName.Size = new System.Drawing.Size(262, 21);
            this.txtManagerName.TabIndex = 60;
            // 
            // txtSiteName
            // 
            this.txtSiteName.AcceptOnlyNumber = false;
            this.txtSiteName.AcceptsReturn = true;
            this.txtSiteName.AutoSelectAll = false;
            this.txtSiteName.BackColor = System.Drawing.SystemColors.Window;
            this.txtSiteName.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtSiteName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtSiteName.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtSiteName.Location = new System.Drawing.Point(96, 3);
            this.txtSiteName.MaxLength = 100;
            this.txtSiteName.Name = "txtSiteName";
            this.txtSiteName.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtSiteName.Size = new System.Drawing.Size(262, 21);
            this.txtSiteName.TabIndex = 59;
            // 
            // txtSiteLocation
            // 
            this.txtSiteLocation.AcceptOnlyNumber = false;
            this.txtSiteLocation.AcceptsReturn = true;
            this.txtSiteLocation.AutoSelectAll = false;
            this.txtSiteLocation.BackColor = System.Drawing.SystemColors.Window;
            this.txtSiteLocation.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtSiteLocation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtSiteLocation.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtSiteLocation.Location = new System.Drawing.Point(96, 30);
            this.txtSiteLocation.MaxLength = 100;
            this.txtSiteLocation.Name = "txtSiteLocation";
            this.txtSiteLocation.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtSiteLocation.Size = new System.Drawing.Size(262, 21);
            this.txtSiteLocation.TabIndex = 58;
            // 
            // lblContactNumber
            // 
            this.lblContactNumber.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblContactNumber.AutoSize = true;
            this.lblContactNumber.BackColor = System.Drawing.SystemColors.Control;
            this.lblContactNumber.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblContactNumber.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblContactNumber.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblContactNumber.Location = new System.Drawing.Point(3, 88);
            this.lblContactNumber.Name = "lblContactNumber";
            this.lblContactNumber.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblContactNumber.Size = new System.Drawing.Size(87, 13);
            this.lblContactNumber.TabIndex = 65;
            this.lblContactNumber.Text = "_Phone Number:";
            // 
            // lblManagerName
            // 
            this.lblManagerName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblManagerName.AutoSize = true;
            this.lblManagerName.BackColor = System.Drawing.SystemColors.Control;
            this.lblManagerName.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblManagerName.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblManagerName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblManagerName.Location = new System.Drawing.Point(3, 61);
            this.lblManagerName.Name = "lblManagerName";
            this.lblManagerName.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblManagerName.Size = new System.Drawing.Size(76, 13);
            this.lblManagerName.TabIndex = 64;
            this.lblManagerName.Text = "_Site Contact:";
            // 
            // lblSiteName
            // 
            this.lblSiteName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblSiteName.AutoSize = true;
            this.lblSiteName.BackColor = System.Drawing.SystemColors.Control;
            this.lblSiteName.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblSiteName.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblSiteName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblSiteName.Location = new System.Drawing.Point(3, 7);
            this.lblSiteName.Name = "lblSiteName";
            this.lblSiteName.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblSiteName.Size = new System.Drawing.Size(65, 13);
            this.lblSiteName.TabIndex = 63;
            this.lblSiteName.Text = "_Site Name:";
            // 
            // lblSiteLocation
            // 
            this.lblSiteLocation.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblSiteLocation.AutoSize = true;
            this.lblSiteLocation.BackColor = System.Drawing.SystemColors.Control;
            this.lblSiteLocation.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblSiteLocation.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblSiteLocation.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblSiteLocation.Location = new System.Drawing.Point(3, 34);
            this.lblSiteLocation.Name = "lblSiteLocation";
            this.lblSiteLocation.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblSiteLocation.Size = new System.Drawing.Size(78, 13);
            this.lblSiteLocation.TabIndex = 62;
            this.lblSiteLocation.Text = "_Site Location:";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.chkIncludeSiteInfoTextReports, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.lblSiteName, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtContactNumber, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblSiteLocation, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtManagerName, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblManagerName, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.txtSiteLocation, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtSiteName, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblContactNumber, 0, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 17);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(361, 131);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // VPOSSiteContactInfoUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.fraSiteInfo);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "VPOSSiteContactInfoUI";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.Size = new System.Drawing.Size(373, 158);
            this.fraSiteInfo.ResumeLayout(false);
            this.fraSiteInfo.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.GroupBox fraSiteInfo;
        private System.Windows.Forms.CheckBox chkIncludeSiteInfoTextReports;
        public Vigil.Gui.Ctrl.VigilTextBox txtContactNumber;
        public Vigil.Gui.Ctrl.VigilTextBox txtManagerName;
        public Vigil.Gui.Ctrl.VigilTextBox txtSiteName;
        public Vigil.Gui.Ctrl.VigilTextBox txtSiteLocation;
        public System.Windows.Forms.Label lblContactNumber;
        public System.Windows.Forms.Label lblManagerName;
        public System.Windows.Forms.Label lblSiteName;
        public System.Windows.Forms.Label lblSiteLocation;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    }
}
