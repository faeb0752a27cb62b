namespace VIGILClient.ClientSettings.UI
{
    partial class TreeviewCategoryUI
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TreeviewCategoryUI));
            this.gbTreeview = new System.Windows.Forms.GroupBox();
            this.gbServerNodes = new System.Windows.Forms.GroupBox();
            this.tableLayoutTreeview = new System.Windows.Forms.TableLayoutPanel();
            this.pictureBoxDiagnostics = new System.Windows.Forms.PictureBox();
            this.showCameras = new System.Windows.Forms.CheckBox();
            this.pictureBoxCamera = new System.Windows.Forms.PictureBox();
            this.showQuickExport = new System.Windows.Forms.CheckBox();
            this.showUserAudit = new System.Windows.Forms.CheckBox();
            this.showAnalytics = new System.Windows.Forms.CheckBox();
            this.showOther = new System.Windows.Forms.CheckBox();
            this.pictureBoxEasyExport = new System.Windows.Forms.PictureBox();
            this.pictureBoxUserAudit = new System.Windows.Forms.PictureBox();
            this.pictureBoxAdvancedReporting = new System.Windows.Forms.PictureBox();
            this.pictureBoxOther = new System.Windows.Forms.PictureBox();
            this.showVPOS = new System.Windows.Forms.CheckBox();
            this.showRelay = new System.Windows.Forms.CheckBox();
            this.pictureBoxVpos = new System.Windows.Forms.PictureBox();
            this.pictureBoxRelay = new System.Windows.Forms.PictureBox();
            this.showAudio = new System.Windows.Forms.CheckBox();
            this.pictureBoxAudio = new System.Windows.Forms.PictureBox();
            this.showDiagnostics = new System.Windows.Forms.CheckBox();
            this.tlpCameras = new System.Windows.Forms.TableLayoutPanel();
            this.pictureBoxDisplayAll = new System.Windows.Forms.PictureBox();
            this.showDisplayAll = new System.Windows.Forms.CheckBox();
            this.gbTreeview.SuspendLayout();
            this.gbServerNodes.SuspendLayout();
            this.tableLayoutTreeview.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDiagnostics)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCamera)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxEasyExport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxUserAudit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxAdvancedReporting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxOther)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxVpos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRelay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxAudio)).BeginInit();
            this.tlpCameras.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDisplayAll)).BeginInit();
            this.SuspendLayout();
            // 
            // gbTreeview
            // 
            this.gbTreeview.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gbTreeview.Controls.Add(this.gbServerNodes);
            this.gbTreeview.Location = new System.Drawing.Point(25, 17);
            this.gbTreeview.Name = "gbTreeview";
            this.gbTreeview.Padding = new System.Windows.Forms.Padding(6);
            this.gbTreeview.Size = new System.Drawing.Size(276, 268);
            this.gbTreeview.TabIndex = 0;
            this.gbTreeview.TabStop = false;
            this.gbTreeview.Text = "_Treeview";
            // 
            // gbServerNodes
            // 
            this.gbServerNodes.AutoSize = true;
            this.gbServerNodes.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gbServerNodes.Controls.Add(this.tableLayoutTreeview);
            this.gbServerNodes.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbServerNodes.Location = new System.Drawing.Point(6, 20);
            this.gbServerNodes.Name = "gbServerNodes";
            this.gbServerNodes.Size = new System.Drawing.Size(264, 256);
            this.gbServerNodes.TabIndex = 1;
            this.gbServerNodes.TabStop = false;
            this.gbServerNodes.Text = "_Server Tabs";
            // 
            // tableLayoutTreeview
            // 
            this.tableLayoutTreeview.AutoSize = true;
            this.tableLayoutTreeview.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutTreeview.ColumnCount = 2;
            this.tableLayoutTreeview.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutTreeview.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutTreeview.Controls.Add(this.pictureBoxDiagnostics, 0, 9);
            this.tableLayoutTreeview.Controls.Add(this.showCameras, 1, 0);
            this.tableLayoutTreeview.Controls.Add(this.pictureBoxCamera, 0, 0);
            this.tableLayoutTreeview.Controls.Add(this.showQuickExport, 1, 2);
            this.tableLayoutTreeview.Controls.Add(this.showUserAudit, 1, 6);
            this.tableLayoutTreeview.Controls.Add(this.showAnalytics, 1, 7);
            this.tableLayoutTreeview.Controls.Add(this.showOther, 1, 8);
            this.tableLayoutTreeview.Controls.Add(this.pictureBoxEasyExport, 0, 2);
            this.tableLayoutTreeview.Controls.Add(this.pictureBoxUserAudit, 0, 6);
            this.tableLayoutTreeview.Controls.Add(this.pictureBoxAdvancedReporting, 0, 7);
            this.tableLayoutTreeview.Controls.Add(this.pictureBoxOther, 0, 8);
            this.tableLayoutTreeview.Controls.Add(this.showVPOS, 1, 5);
            this.tableLayoutTreeview.Controls.Add(this.showRelay, 1, 4);
            this.tableLayoutTreeview.Controls.Add(this.pictureBoxVpos, 0, 5);
            this.tableLayoutTreeview.Controls.Add(this.pictureBoxRelay, 0, 4);
            this.tableLayoutTreeview.Controls.Add(this.showAudio, 1, 3);
            this.tableLayoutTreeview.Controls.Add(this.pictureBoxAudio, 0, 3);
            this.tableLayoutTreeview.Controls.Add(this.showDiagnostics, 1, 9);
            this.tableLayoutTreeview.Controls.Add(this.tlpCameras, 1, 1);
            this.tableLayoutTreeview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutTreeview.Location = new System.Drawing.Point(3, 17);
            this.tableLayoutTreeview.Name = "tableLayoutTreeview";
            this.tableLayoutTreeview.RowCount = 10;
            this.tableLayoutTreeview.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutTreeview.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutTreeview.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutTreeview.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutTreeview.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutTreeview.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutTreeview.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutTreeview.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutTreeview.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutTreeview.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutTreeview.Size = new System.Drawing.Size(258, 236);
            this.tableLayoutTreeview.TabIndex = 0;
            // 
            // pictureBoxDiagnostics
            // 
            this.pictureBoxDiagnostics.Image = global::App.Resources.Resources.blue_wrench;
            this.pictureBoxDiagnostics.Location = new System.Drawing.Point(3, 216);
            this.pictureBoxDiagnostics.Name = "pictureBoxDiagnostics";
            this.pictureBoxDiagnostics.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxDiagnostics.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBoxDiagnostics.TabIndex = 3;
            this.pictureBoxDiagnostics.TabStop = false;
            // 
            // showCameras
            // 
            this.showCameras.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.showCameras.AutoSize = true;
            this.showCameras.Location = new System.Drawing.Point(25, 3);
            this.showCameras.Name = "showCameras";
            this.showCameras.Size = new System.Drawing.Size(74, 17);
            this.showCameras.TabIndex = 0;
            this.showCameras.Text = "_Cameras";
            this.showCameras.UseVisualStyleBackColor = true;
            this.showCameras.CheckedChanged += new System.EventHandler(this.ShowCameras_CheckedChanged);
            // 
            // pictureBoxCamera
            // 
            this.pictureBoxCamera.Image = global::App.Resources.Resources.Camera2_162;
            this.pictureBoxCamera.Location = new System.Drawing.Point(3, 3);
            this.pictureBoxCamera.Name = "pictureBoxCamera";
            this.pictureBoxCamera.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxCamera.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBoxCamera.TabIndex = 1;
            this.pictureBoxCamera.TabStop = false;
            // 
            // showQuickExport
            // 
            this.showQuickExport.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.showQuickExport.AutoSize = true;
            this.showQuickExport.Location = new System.Drawing.Point(25, 55);
            this.showQuickExport.Name = "showQuickExport";
            this.showQuickExport.Size = new System.Drawing.Size(93, 17);
            this.showQuickExport.TabIndex = 1;
            this.showQuickExport.Text = "_Quick Export";
            this.showQuickExport.UseVisualStyleBackColor = true;
            this.showQuickExport.CheckedChanged += new System.EventHandler(this.ShowQuickExport_CheckedChanged);
            // 
            // showUserAudit
            // 
            this.showUserAudit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.showUserAudit.AutoSize = true;
            this.showUserAudit.Location = new System.Drawing.Point(25, 147);
            this.showUserAudit.Name = "showUserAudit";
            this.showUserAudit.Size = new System.Drawing.Size(82, 17);
            this.showUserAudit.TabIndex = 5;
            this.showUserAudit.Text = "_User Audit";
            this.showUserAudit.UseVisualStyleBackColor = true;
            this.showUserAudit.CheckedChanged += new System.EventHandler(this.ShowUserAudit_CheckedChanged);
            // 
            // showAnalytics
            // 
            this.showAnalytics.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.showAnalytics.AutoSize = true;
            this.showAnalytics.Location = new System.Drawing.Point(25, 170);
            this.showAnalytics.Name = "showAnalytics";
            this.showAnalytics.Size = new System.Drawing.Size(75, 17);
            this.showAnalytics.TabIndex = 6;
            this.showAnalytics.Text = "_Analytics";
            this.showAnalytics.UseVisualStyleBackColor = true;
            this.showAnalytics.CheckedChanged += new System.EventHandler(this.ShowAnalytics_CheckedChanged);
            // 
            // showOther
            // 
            this.showOther.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.showOther.AutoSize = true;
            this.showOther.Location = new System.Drawing.Point(25, 193);
            this.showOther.Name = "showOther";
            this.showOther.Size = new System.Drawing.Size(60, 17);
            this.showOther.TabIndex = 7;
            this.showOther.Text = "_Other";
            this.showOther.UseVisualStyleBackColor = true;
            this.showOther.CheckedChanged += new System.EventHandler(this.ShowOther_CheckedChanged);
            // 
            // pictureBoxEasyExport
            // 
            this.pictureBoxEasyExport.Image = global::App.Resources.Resources.easyexport_16;
            this.pictureBoxEasyExport.Location = new System.Drawing.Point(3, 55);
            this.pictureBoxEasyExport.Name = "pictureBoxEasyExport";
            this.pictureBoxEasyExport.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxEasyExport.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBoxEasyExport.TabIndex = 1;
            this.pictureBoxEasyExport.TabStop = false;
            // 
            // pictureBoxUserAudit
            // 
            this.pictureBoxUserAudit.Image = global::App.Resources.Resources.useraudit_16;
            this.pictureBoxUserAudit.Location = new System.Drawing.Point(3, 147);
            this.pictureBoxUserAudit.Name = "pictureBoxUserAudit";
            this.pictureBoxUserAudit.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxUserAudit.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBoxUserAudit.TabIndex = 1;
            this.pictureBoxUserAudit.TabStop = false;
            // 
            // pictureBoxAdvancedReporting
            // 
            this.pictureBoxAdvancedReporting.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxAdvancedReporting.Image")));
            this.pictureBoxAdvancedReporting.Location = new System.Drawing.Point(3, 170);
            this.pictureBoxAdvancedReporting.Name = "pictureBoxAdvancedReporting";
            this.pictureBoxAdvancedReporting.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxAdvancedReporting.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBoxAdvancedReporting.TabIndex = 1;
            this.pictureBoxAdvancedReporting.TabStop = false;
            // 
            // pictureBoxOther
            // 
            this.pictureBoxOther.Image = global::App.Resources.Resources.other_16;
            this.pictureBoxOther.Location = new System.Drawing.Point(3, 193);
            this.pictureBoxOther.Name = "pictureBoxOther";
            this.pictureBoxOther.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxOther.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBoxOther.TabIndex = 1;
            this.pictureBoxOther.TabStop = false;
            // 
            // showVPOS
            // 
            this.showVPOS.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.showVPOS.AutoSize = true;
            this.showVPOS.Location = new System.Drawing.Point(25, 124);
            this.showVPOS.Name = "showVPOS";
            this.showVPOS.Size = new System.Drawing.Size(62, 17);
            this.showVPOS.TabIndex = 4;
            this.showVPOS.Text = "_V-POS";
            this.showVPOS.UseVisualStyleBackColor = true;
            this.showVPOS.CheckedChanged += new System.EventHandler(this.ShowVPOS_CheckedChanged);
            // 
            // showRelay
            // 
            this.showRelay.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.showRelay.AutoSize = true;
            this.showRelay.Location = new System.Drawing.Point(25, 101);
            this.showRelay.Name = "showRelay";
            this.showRelay.Size = new System.Drawing.Size(59, 17);
            this.showRelay.TabIndex = 3;
            this.showRelay.Text = "_Relay";
            this.showRelay.UseVisualStyleBackColor = true;
            this.showRelay.CheckedChanged += new System.EventHandler(this.ShowRelay_CheckedChanged);
            // 
            // pictureBoxVpos
            // 
            this.pictureBoxVpos.Image = global::App.Resources.Resources.V_POS_report__16;
            this.pictureBoxVpos.Location = new System.Drawing.Point(3, 124);
            this.pictureBoxVpos.Name = "pictureBoxVpos";
            this.pictureBoxVpos.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxVpos.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBoxVpos.TabIndex = 1;
            this.pictureBoxVpos.TabStop = false;
            // 
            // pictureBoxRelay
            // 
            this.pictureBoxRelay.Image = global::App.Resources.Resources.relay_16;
            this.pictureBoxRelay.Location = new System.Drawing.Point(3, 101);
            this.pictureBoxRelay.Name = "pictureBoxRelay";
            this.pictureBoxRelay.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxRelay.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBoxRelay.TabIndex = 1;
            this.pictureBoxRelay.TabStop = false;
            // 
            // showAudio
            // 
            this.showAudio.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.showAudio.AutoSize = true;
            this.showAudio.Location = new System.Drawing.Point(25, 78);
            this.showAudio.Name = "showAudio";
            this.showAudio.Size = new System.Drawing.Size(59, 17);
            this.showAudio.TabIndex = 2;
            this.showAudio.Text = "_Audio";
            this.showAudio.UseVisualStyleBackColor = true;
            this.showAudio.CheckedChanged += new System.EventHandler(this.ShowAudio_CheckedChanged);
            // 
            // pictureBoxAudio
            // 
            this.pictureBoxAudio.Image = global::App.Resources.Resources.audio_16;
            this.pictureBoxAudio.Location = new System.Drawing.Point(3, 78);
            this.pictureBoxAudio.Name = "pictureBoxAudio";
            this.pictureBoxAudio.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxAudio.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBoxAudio.TabIndex = 1;
            this.pictureBoxAudio.TabStop = false;
            // 
            // showDiagnostics
            // 
            this.showDiagnostics.AutoSize = true;
            this.showDiagnostics.Location = new System.Drawing.Point(25, 216);
            this.showDiagnostics.Name = "showDiagnostics";
            this.showDiagnostics.Size = new System.Drawing.Size(121, 17);
            this.showDiagnostics.TabIndex = 8;
            this.showDiagnostics.Text = "_Server Diagnostics";
            this.showDiagnostics.UseVisualStyleBackColor = true;
            this.showDiagnostics.CheckedChanged += new System.EventHandler(this.ShowDiagnostics_CheckedChanged);
            // 
            // tlpCameras
            // 
            this.tlpCameras.AutoSize = true;
            this.tlpCameras.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpCameras.ColumnCount = 2;
            this.tlpCameras.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpCameras.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpCameras.Controls.Add(this.pictureBoxDisplayAll, 0, 0);
            this.tlpCameras.Controls.Add(this.showDisplayAll, 1, 0);
            this.tlpCameras.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpCameras.Enabled = false;
            this.tlpCameras.Location = new System.Drawing.Point(25, 26);
            this.tlpCameras.Name = "tlpCameras";
            this.tlpCameras.RowCount = 1;
            this.tlpCameras.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpCameras.Size = new System.Drawing.Size(230, 23);
            this.tlpCameras.TabIndex = 4;
            // 
            // pictureBoxDisplayAll
            // 
            this.pictureBoxDisplayAll.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxDisplayAll.Image")));
            this.pictureBoxDisplayAll.Location = new System.Drawing.Point(3, 3);
            this.pictureBoxDisplayAll.Name = "pictureBoxDisplayAll";
            this.pictureBoxDisplayAll.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxDisplayAll.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBoxDisplayAll.TabIndex = 1;
            this.pictureBoxDisplayAll.TabStop = false;
            // 
            // showDisplayAll
            // 
            this.showDisplayAll.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.showDisplayAll.AutoSize = true;
            this.showDisplayAll.Location = new System.Drawing.Point(25, 3);
            this.showDisplayAll.Name = "showDisplayAll";
            this.showDisplayAll.Size = new System.Drawing.Size(80, 17);
            this.showDisplayAll.TabIndex = 0;
            this.showDisplayAll.Text = "_Display All";
            this.showDisplayAll.UseVisualStyleBackColor = true;
            this.showDisplayAll.CheckedChanged += new System.EventHandler(this.ShowDisplayAll_CheckedChanged);
            // 
            // TreeviewCategoryUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbTreeview);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "TreeviewCategoryUI";
            this.Size = new System.Drawing.Size(654, 381);
            this.gbTreeview.ResumeLayout(false);
            this.gbTreeview.PerformLayout();
            this.gbServerNodes.ResumeLayout(false);
            this.gbServerNodes.PerformLayout();
            this.tableLayoutTreeview.ResumeLayout(false);
            this.tableLayoutTreeview.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDiagnostics)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCamera)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxEasyExport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxUserAudit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxAdvancedReporting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxOther)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxVpos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRelay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxAudio)).EndInit();
            this.tlpCameras.ResumeLayout(false);
            this.tlpCameras.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDisplayAll)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox gbTreeview;
        private System.Windows.Forms.TableLayoutPanel tableLayoutTreeview;
        private System.Windows.Forms.CheckBox showCameras;
        private System.Windows.Forms.CheckBox showQuickExport;
        private System.Windows.Forms.CheckBox showRelay;
        private System.Windows.Forms.CheckBox showUserAudit;
        private System.Windows.Forms.CheckBox showAnalytics;
        private System.Windows.Forms.CheckBox showOther;
        private System.Windows.Forms.GroupBox gbServerNodes;
        private System.Windows.Forms.PictureBox pictureBoxCamera;
        private System.Windows.Forms.PictureBox pictureBoxEasyExport;
        private System.Windows.Forms.PictureBox pictureBoxRelay;
        private System.Windows.Forms.PictureBox pictureBoxUserAudit;
        private System.Windows.Forms.PictureBox pictureBoxAdvancedReporting;
        private System.Windows.Forms.PictureBox pictureBoxOther;
        private System.Windows.Forms.CheckBox showVPOS;
        private System.Windows.Forms.PictureBox pictureBoxVpos;
        private System.Windows.Forms.CheckBox showAudio;
        private System.Windows.Forms.PictureBox pictureBoxAudio;
        private System.Windows.Forms.PictureBox pictureBoxDiagnostics;
        private System.Windows.Forms.CheckBox showDiagnostics;
        private System.Windows.Forms.TableLayoutPanel tlpCameras;
        private System.Windows.Forms.PictureBox pictureBoxDisplayAll;
        private System.Windows.Forms.CheckBox showDisplayAll;
    }
}
