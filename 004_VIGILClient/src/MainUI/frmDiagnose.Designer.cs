namespace VIGILClient.MainUI
{
    partial class frmDiagnose
    {
        private System.ComponentModel.IContainer components;
        public System.Windows.Forms.ToolTip ToolTipMain;
        public System.Windows.Forms.Button cmdRefresh;
        public System.Windows.Forms.Button cmdSave;
        public System.Windows.Forms.CheckBox chkPause;
        public System.Windows.Forms.TreeView tvDetails;
        public System.Windows.Forms.Timer tmrUpdate;
        public System.Windows.Forms.Button cmdClose;
        public System.Windows.Forms.ImageList ilsSortIcons;
        public System.Windows.Forms.NumericUpDown udUpdateFrequency;
        public System.Windows.Forms.Label lblUpdateFrequency;
        public System.Windows.Forms.Label lblSeconds;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;

        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDiagnose));
            this.ToolTipMain = new System.Windows.Forms.ToolTip(this.components);
            this.cmdRefresh = new System.Windows.Forms.Button();
            this.cmdSave = new System.Windows.Forms.Button();
            this.chkPause = new System.Windows.Forms.CheckBox();
            this.tvDetails = new Vigil.Gui.Controls.VigilTreeView();
            this.tmrUpdate = new System.Windows.Forms.Timer(this.components);
            this.cmdClose = new System.Windows.Forms.Button();
            this.ilsSortIcons = new System.Windows.Forms.ImageList(this.components);
            this.udUpdateFrequency = new Vigil.Gui.Ctrl.VigilNumericUpDown();
            this.lblUpdateFrequency = new System.Windows.Forms.Label();
            this.lblSeconds = new System.Windows.Forms.Label();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.udUpdateFrequency)).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmdRefresh
            // 
            this.cmdRefresh.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cmdRefresh.AutoSize = true;
            this.cmdRefresh.BackColor = System.Drawing.SystemColors.Control;
            this.cmdRefresh.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdRefresh.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmdRefresh.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdRefresh.Location = new System.Drawing.Point(74, 3);
            this.cmdRefresh.Name = "cmdRefresh";
            this.cmdRefresh.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdRefresh.Size = new System.Drawing.Size(65, 25);
            this.cmdRefresh.TabIndex = 8;
            this.cmdRefresh.Text = "_Refresh";
            this.cmdRefresh.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.cmdRefresh.UseVisualStyleBackColor = false;
            this.cmdRefresh.Click += new System.EventHandler(this.CmdRefresh_Click);
            // 
            // cmdSave
            // 
            this.cmdSave.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cmdSave.AutoSize = true;
            this.cmdSave.BackColor = System.Drawing.SystemColors.Control;
            this.cmdSave.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdSave.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmdSave.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdSave.Location = new System.Drawing.Point(145, 3);
            this.cmdSave.Name = "cmdSave";
            this.cmdSave.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdSave.Size = new System.Drawing.Size(65, 25);
            this.cmdSave.TabIndex = 3;
            this.cmdSave.Text = "_Save";
            this.cmdSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.cmdSave.UseVisualStyleBackColor = false;
            this.cmdSave.Click += new System.EventHandler(this.CmdSave_Click);
            // 
            // chkPause
            // 
            this.chkPause.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkPause.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkPause.BackColor = System.Drawing.SystemColors.Control;
            this.chkPause.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkPause.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chkPause.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkPause.Location = new System.Drawing.Point(3, 3);
            this.chkPause.Name = "chkPause";
            this.chkPause.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkPause.Size = new System.Drawing.Size(65, 25);
            this.chkPause.TabIndex = 2;
            this.chkPause.Text = "_Pause";
            this.chkPause.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkPause.UseVisualStyleBackColor = false;
            this.chkPause.CheckStateChanged += new System.EventHandler(this.ChkPause_CheckStateChanged);
            // 
            // tvDetails
            // 
            this.tvDetails.Indent = 28;
            this.tableLayoutPanel1.SetColumnSpan(this.tvDetails, 2);
            this.tvDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvDetails.Location = new System.Drawing.Point(3, 3);
            this.tvDetails.Name = "tvDetails";
            this.tvDetails.Size = new System.Drawing.Size(517, 299);
            this.tvDetails.TabIndex = 1;
            // 
            // tmrUpdate
            // 
            this.tmrUpdate.Enabled = true;
            this.tmrUpdate.Interval = 5000;
            this.tmrUpdate.Tick += new System.EventHandler(this.TmrUpdate_Tick);
            // 
            // cmdClose
            // 
            this.cmdClose.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cmdClose.AutoSize = true;
            this.cmdClose.BackColor = System.Drawing.SystemColors.Control;
            this.cmdClose.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdClose.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmdClose.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdClose.Location = new System.Drawing.Point(216, 3);
            this.cmdClose.Name = "cmdClose";
            this.cmdClose.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdClose.Size = new System.Drawing.Size(65, 25);
            this.cmdClose.TabIndex = 0;
            this.cmdClose.Text = "Close";
            this.cmdClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.cmdClose.UseVisualStyleBackColor = false;
            this.cmdClose.Click += new System.EventHandler(this.CmdClose_Click);
            // 
            // ilsSortIcons
            // 
            this.ilsSortIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilsSortIcons.ImageStream")));
            this.ilsSortIcons.TransparentColor = System.Drawing.Color.Silver;
            this.ilsSortIcons.Images.SetKeyName(0, "");
            this.ilsSortIcons.Images.SetKeyName(1, "");
            // 
            // udUpdateFrequency
            // 
            this.udUpdateFrequency.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.udUpdateFrequency.Location = new System.Drawing.Point(105, 3);
            this.udUpdateFrequency.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.udUpdateFrequency.Name = "udUpdateFrequency";
            this.udUpdateFrequency.Size = new System.Drawing.Size(45, 21);
            this.udUpdateFrequency.TabIndex = 4;
            this.udUpdateFrequency.ValueChanged += new System.EventHandler(this.UdUpdateFrequency_Change);
            // 
            // lblUpdateFrequency
            // 
            this.lblUpdateFrequency.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblUpdateFrequency.AutoSize = true;
            this.lblUpdateFrequency.BackColor = System.Drawing.SystemColors.Control;
            this.lblUpdateFrequency.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblUpdateFrequency.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblUpdateFrequency.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblUpdateFrequency.Location = new System.Drawing.Point(3, 7);
            this.lblUpdateFrequency.Name = "lblUpdateFrequency";
            this.lblUpdateFrequency.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblUpdateFrequency.Size = new System.Drawing.Size(96, 13);
            this.lblUpdateFrequency.TabIndex = 7;
            this.lblUpdateFrequency.Text = "Update Frequency";
            // 
            // lblSeconds
            // 
            this.lblSeconds.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblSeconds.AutoSize = true;
            this.lblSeconds.BackColor = System.Drawing.SystemColors.Control;
            this.lblSeconds.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblSeconds.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblSeconds.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblSeconds.Location = new System.Drawing.Point(156, 7);
            this.lblSeconds.Name = "lblSeconds";
            this.lblSeconds.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblSeconds.Size = new System.Drawing.Size(12, 13);
            this.lblSeconds.TabIndex = 6;
            this.lblSeconds.Text = "s";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel1.Controls.Add(this.chkPause);
            this.flowLayoutPanel1.Controls.Add(this.cmdRefresh);
            this.flowLayoutPanel1.Controls.Add(this.cmdSave);
            this.flowLayoutPanel1.Controls.Add(this.cmdClose);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(239, 308);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(284, 31);
            this.flowLayoutPanel1.TabIndex = 9;
            this.flowLayoutPanel1.WrapContents = false;
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.flowLayoutPanel2.AutoSize = true;
            this.flowLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel2.Controls.Add(this.lblUpdateFrequency);
            this.flowLayoutPanel2.Controls.Add(this.udUpdateFrequency);
            this.flowLayoutPanel2.Controls.Add(this.lblSeconds);
            this.flowLayoutPanel2.Location = new System.Drawing.Point(0, 310);
            this.flowLayoutPanel2.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(171, 27);
            this.flowLayoutPanel2.TabIndex = 10;
            this.flowLayoutPanel2.WrapContents = false;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.tvDetails, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel2, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(8, 8);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(523, 342);
            this.tableLayoutPanel1.TabIndex = 11;
            // 
            // frmDiagnose
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(539, 358);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = new System.Drawing.Point(4, 30);
            this.Name = "frmDiagnose";
            this.Padding = new System.Windows.Forms.Padding(8);
            this.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Live Stream Statistics";
            this.Closed += new System.EventHandler(this.FrmDiagnose_Closed);
            this.Load += new System.EventHandler(this.FrmDiagnose_Load);
            ((System.ComponentModel.ISupportInitialize)(this.udUpdateFrequency)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
