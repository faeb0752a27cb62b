namespace VIGILClient.VPOS.UI
{
    partial class VPOSGeneralCategoryUI {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox fraReportTemplates;
        private System.Windows.Forms.Label lblRecords;
        private System.Windows.Forms.GroupBox fraPlayback;
        private Vigil.Gui.Ctrl.VigilNumericUpDown udPlaybackTimeFrame;
        private System.Windows.Forms.Label lblPlaybackTimeFrame;
        private System.Windows.Forms.Label lblPlaybackTimeFrameMins;
        private System.Windows.Forms.Label lblMaxHTMLRecordCount;
        private Vigil.Gui.Ctrl.VigilNumericUpDown udMaxHTMLRecordCount;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        #region Component Designer generated code
        
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        private void InitializeComponent() {
            this.fraReportTemplates = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.lblMaxHTMLRecordCount = new System.Windows.Forms.Label();
            this.udMaxHTMLRecordCount = new Vigil.Gui.Ctrl.VigilNumericUpDown();
            this.lblRecords = new System.Windows.Forms.Label();
            this.fraPlayback = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.lblPlaybackTimeFrame = new System.Windows.Forms.Label();
            this.udPlaybackTimeFrame = new Vigil.Gui.Ctrl.VigilNumericUpDown();
            this.lblPlaybackTimeFrameMins = new System.Windows.Forms.Label();
            this.fraReportTemplates.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udMaxHTMLRecordCount)).BeginInit();
            this.fraPlayback.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udPlaybackTimeFrame)).BeginInit();
            this.SuspendLayout();
            // 
            // fraReportTemplates
            // 
            this.fraReportTemplates.AutoSize = true;
            this.fraReportTemplates.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fraReportTemplates.Controls.Add(this.flowLayoutPanel1);
            this.fraReportTemplates.Dock = System.Windows.Forms.DockStyle.Top;
            this.fraReportTemplates.Location = new System.Drawing.Point(3, 3);
            this.fraReportTemplates.Name = "fraReportTemplates";
            this.fraReportTemplates.Size = new System.Drawing.Size(362, 47);
            this.fraReportTemplates.TabIndex = 2;
            this.fraReportTemplates.TabStop = false;
            this.fraReportTemplates.Text = "_HTML Report";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel1.Controls.Add(this.lblMaxHTMLRecordCount);
            this.flowLayoutPanel1.Controls.Add(this.udMaxHTMLRecordCount);
            this.flowLayoutPanel1.Controls.Add(this.lblRecords);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 17);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(356, 27);
            this.flowLayoutPanel1.TabIndex = 7;
            this.flowLayoutPanel1.WrapContents = false;
            // 
            // lblMaxHTMLRecordCount
            // 
            this.lblMaxHTMLRecordCount.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblMaxHTMLRecordCount.AutoSize = true;
            this.lblMaxHTMLRecordCount.Location = new System.Drawing.Point(3, 7);
            this.lblMaxHTMLRecordCount.Name = "lblMaxHTMLRecordCount";
            this.lblMaxHTMLRecordCount.Size = new System.Drawing.Size(101, 13);
            this.lblMaxHTMLRecordCount.TabIndex = 2;
            this.lblMaxHTMLRecordCount.Text = "_Limit report size to";
            // 
            // udMaxHTMLRecordCount
            // 
            this.udMaxHTMLRecordCount.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.udMaxHTMLRecordCount.Location = new System.Drawing.Point(110, 3);
            this.udMaxHTMLRecordCount.Maximum = new decimal(new int[] {
            50000,
            0,
            0,
            0});
            this.udMaxHTMLRecordCount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.udMaxHTMLRecordCount.Name = "udMaxHTMLRecordCount";
            this.udMaxHTMLRecordCount.Size = new System.Drawing.Size(79, 21);
            this.udMaxHTMLRecordCount.TabIndex = 6;
            this.udMaxHTMLRecordCount.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.udMaxHTMLRecordCount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.UdMaxHTMLRecordCount_KeyDown);
            // 
            // lblRecords
            // 
            this.lblRecords.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblRecords.AutoSize = true;
            this.lblRecords.Location = new System.Drawing.Point(195, 7);
            this.lblRecords.Name = "lblRecords";
            this.lblRecords.Size = new System.Drawing.Size(49, 13);
            this.lblRecords.TabIndex = 2;
            this.lblRecords.Text = "_records";
            // 
            // fraPlayback
            // 
            this.fraPlayback.AutoSize = true;
            this.fraPlayback.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fraPlayback.Controls.Add(this.flowLayoutPanel2);
            this.fraPlayback.Dock = System.Windows.Forms.DockStyle.Top;
            this.fraPlayback.Location = new System.Drawing.Point(3, 50);
            this.fraPlayback.Name = "fraPlayback";
            this.fraPlayback.Size = new System.Drawing.Size(362, 47);
            this.fraPlayback.TabIndex = 4;
            this.fraPlayback.TabStop = false;
            this.fraPlayback.Text = "_Playback";
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.AutoSize = true;
            this.flowLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel2.Controls.Add(this.lblPlaybackTimeFrame);
            this.flowLayoutPanel2.Controls.Add(this.udPlaybackTimeFrame);
            this.flowLayoutPanel2.Controls.Add(this.lblPlaybackTimeFrameMins);
            this.flowLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel2.Location = new System.Drawing.Point(3, 17);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(356, 27);
            this.flowLayoutPanel2.TabIndex = 7;
            this.flowLayoutPanel2.WrapContents = false;
            // 
            // lblPlaybackTimeFrame
            // 
            this.lblPlaybackTimeFrame.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblPlaybackTimeFrame.AutoSize = true;
            this.lblPlaybackTimeFrame.Location = new System.Drawing.Point(3, 7);
            this.lblPlaybackTimeFrame.Name = "lblPlaybackTimeFrame";
            this.lblPlaybackTimeFrame.Size = new System.Drawing.Size(118, 13);
            this.lblPlaybackTimeFrame.TabIndex = 0;
            this.lblPlaybackTimeFrame.Text = "_Pre/Post Event Buffer";
            // 
            // udPlaybackTimeFrame
            // 
            this.udPlaybackTimeFrame.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.udPlaybackTimeFrame.Location = new System.Drawing.Point(127, 3);
            this.udPlaybackTimeFrame.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.udPlaybackTimeFrame.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.udPlaybackTimeFrame.Name = "udPlaybackTimeFrame";
            this.udPlaybackTimeFrame.Size = new System.Drawing.Size(55, 21);
            this.udPlaybackTimeFrame.TabIndex = 1;
            this.udPlaybackTimeFrame.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.udPlaybackTimeFrame.Enter += new System.EventHandler(this.UdPlaybackTimeFrame_Enter);
            this.udPlaybackTimeFrame.KeyDown += new System.Windows.Forms.KeyEventHandler(this.UdPlaybackTimeFrame_KeyDown);
            // 
            // lblPlaybackTimeFrameMins
            // 
            this.lblPlaybackTimeFrameMins.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblPlaybackTimeFrameMins.AutoSize = true;
            this.lblPlaybackTimeFrameMins.Location = new System.Drawing.Point(188, 7);
            this.lblPlaybackTimeFrameMins.Name = "lblPlaybackTimeFrameMins";
            this.lblPlaybackTimeFrameMins.Size = new System.Drawing.Size(21, 13);
            this.lblPlaybackTimeFrameMins.TabIndex = 2;
            this.lblPlaybackTimeFrameMins.Text = "_m";
            // 
            // VPOSGeneralCategoryUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.fraPlayback);
            this.Controls.Add(this.fraReportTemplates);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "VPOSGeneralCategoryUI";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.Size = new System.Drawing.Size(368, 238);
            this.fraReportTemplates.ResumeLayout(false);
            this.fraReportTemplates.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udMaxHTMLRecordCount)).EndInit();
            this.fraPlayback.ResumeLayout(false);
            this.fraPlayback.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udPlaybackTimeFrame)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
            
        }
        
        #endregion
    }
}
