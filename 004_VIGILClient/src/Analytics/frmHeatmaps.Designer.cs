using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace VIGILClient.Analytics
{
    partial class frmHeatmaps : Vigil.Gui.Forms.FormVigilBase
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutParams;
        private System.Windows.Forms.Label lblCamera;
        private System.Windows.Forms.Label lblTimeframe;
        private System.Windows.Forms.Label lblFrom;
        private System.Windows.Forms.Label lblTo;
        private System.Windows.Forms.DateTimePicker dtpFromHour;
        private Vigil.Gui.Ctrl.CustomDateTimePicker dtpToDate;
        private System.Windows.Forms.DateTimePicker dtpToHour;
        private Vigil.Gui.Ctrl.CustomDateTimePicker dtpFromDate;
        private System.Windows.Forms.Button btnDisplay;
        private System.Windows.Forms.GroupBox gbParams;
        private System.Windows.Forms.TableLayoutPanel tableLayoutMain;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.GroupBox gbHeatmap;
        private System.Windows.Forms.PictureBox picHeatmap;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Label lblLessTransparent;
        private Vigil.Gui.Ctrl.VigilTrackBar transparency;
        private System.Windows.Forms.Label lblMoreTransparent;
        private Vigil.Gui.Ctrl.VigilTrackBar peakPercent;
        private ToolTip toolTip;
        private Vigil.Gui.Ctrl.VigilTrackBar peakSamples;
        private Vigil.Gui.Ctrl.VigilComboBox cboCameras;
        private CheckBox chkTransparency;
        private CheckBox chkPeakPercent;
        private CheckBox chkPeakSamples;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmHeatmaps));
            this.tableLayoutParams = new System.Windows.Forms.TableLayoutPanel();
            this.peakSamples = new Vigil.Gui.Ctrl.VigilTrackBar();
            this.lblCamera = new System.Windows.Forms.Label();
            this.lblTimeframe = new System.Windows.Forms.Label();
            this.lblFrom = new System.Windows.Forms.Label();
            this.dtpFromHour = new System.Windows.Forms.DateTimePicker();
            this.cboCameras = new Vigil.Gui.Ctrl.VigilComboBox();
            this.dtpFromDate = new Vigil.Gui.Ctrl.CustomDateTimePicker();
            this.lblTo = new System.Windows.Forms.Label();
            this.dtpToDate = new Vigil.Gui.Ctrl.CustomDateTimePicker();
            this.dtpToHour = new System.Windows.Forms.DateTimePicker();
            this.transparency = new Vigil.Gui.Ctrl.VigilTrackBar();
            this.btnReset = new System.Windows.Forms.Button();
            this.lblLessTransparent = new System.Windows.Forms.Label();
            this.lblMoreTransparent = new System.Windows.Forms.Label();
            this.btnDisplay = new System.Windows.Forms.Button();
            this.peakPercent = new Vigil.Gui.Ctrl.VigilTrackBar();
            this.chkTransparency = new System.Windows.Forms.CheckBox();
            this.chkPeakPercent = new System.Windows.Forms.CheckBox();
            this.chkPeakSamples = new System.Windows.Forms.CheckBox();
            this.gbParams = new System.Windows.Forms.GroupBox();
            this.gbHeatmap = new System.Windows.Forms.GroupBox();
            this.picHeatmap = new System.Windows.Forms.PictureBox();
            this.tableLayoutMain = new System.Windows.Forms.TableLayoutPanel();
            this.btnExport = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.tableLayoutParams.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.peakSamples)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.transparency)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.peakPercent)).BeginInit();
            this.gbParams.SuspendLayout();
            this.gbHeatmap.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picHeatmap)).BeginInit();
            this.tableLayoutMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutParams
            // 
            this.tableLayoutParams.AutoSize = true;
            this.tableLayoutParams.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutParams.ColumnCount = 9;
            this.tableLayoutParams.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutParams.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutParams.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutParams.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutParams.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutParams.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutParams.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutParams.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutParams.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutParams.Controls.Add(this.peakSamples, 1, 5);
            this.tableLayoutParams.Controls.Add(this.lblCamera, 0, 0);
            this.tableLayoutParams.Controls.Add(this.lblTimeframe, 0, 1);
            this.tableLayoutParams.Controls.Add(this.lblFrom, 1, 1);
            this.tableLayoutParams.Controls.Add(this.dtpFromHour, 3, 1);
            this.tableLayoutParams.Controls.Add(this.cboCameras, 1, 0);
            this.tableLayoutParams.Controls.Add(this.dtpFromDate, 2, 1);
            this.tableLayoutParams.Controls.Add(this.lblTo, 4, 1);
            this.tableLayoutParams.Controls.Add(this.dtpToDate, 5, 1);
            this.tableLayoutParams.Controls.Add(this.dtpToHour, 6, 1);
            this.tableLayoutParams.Controls.Add(this.transparency, 1, 2);
            this.tableLayoutParams.Controls.Add(this.btnReset, 8, 4);
            this.tableLayoutParams.Controls.Add(this.lblLessTransparent, 1, 3);
            this.tableLayoutParams.Controls.Add(this.lblMoreTransparent, 4, 3);
            this.tableLayoutParams.Controls.Add(this.btnDisplay, 7, 4);
            this.tableLayoutParams.Controls.Add(this.peakPercent, 1, 4);
            this.tableLayoutParams.Controls.Add(this.chkTransparency, 0, 2);
            this.tableLayoutParams.Controls.Add(this.chkPeakPercent, 0, 4);
            this.tableLayoutParams.Controls.Add(this.chkPeakSamples, 0, 5);
            this.tableLayoutParams.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutParams.Location = new System.Drawing.Point(3, 17);
            this.tableLayoutParams.Name = "tableLayoutParams";
            this.tableLayoutParams.RowCount = 6;
            this.tableLayoutParams.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutParams.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutParams.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutParams.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutParams.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutParams.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutParams.Size = new System.Drawing.Size(700, 159);
            this.tableLayoutParams.TabIndex = 0;
            // 
            // peakSamples
            // 
            this.peakSamples.AutoSize = false;
            this.tableLayoutParams.SetColumnSpan(this.peakSamples, 6);
            this.peakSamples.Dock = System.Windows.Forms.DockStyle.Top;
            this.peakSamples.Enabled = false;
            this.peakSamples.Location = new System.Drawing.Point(111, 136);
            this.peakSamples.Maximum = 500;
            this.peakSamples.Minimum = 10;
            this.peakSamples.Name = "peakSamples";
            this.peakSamples.Size = new System.Drawing.Size(444, 20);
            this.peakSamples.TabIndex = 16;
            this.peakSamples.TickStyle = System.Windows.Forms.TickStyle.None;
            this.peakSamples.Value = 10;
            this.peakSamples.Scroll += new System.EventHandler(this.PeakSamples_Scroll);
            // 
            // lblCamera
            // 
            this.lblCamera.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblCamera.AutoSize = true;
            this.lblCamera.Location = new System.Drawing.Point(3, 6);
            this.lblCamera.Name = "lblCamera";
            this.lblCamera.Size = new System.Drawing.Size(54, 13);
            this.lblCamera.TabIndex = 0;
            this.lblCamera.Text = "_Camera:";
            // 
            // lblTimeframe
            // 
            this.lblTimeframe.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblTimeframe.AutoSize = true;
            this.lblTimeframe.Location = new System.Drawing.Point(3, 34);
            this.lblTimeframe.Name = "lblTimeframe";
            this.lblTimeframe.Size = new System.Drawing.Size(67, 13);
            this.lblTimeframe.TabIndex = 2;
            this.lblTimeframe.Text = "_Timeframe:";
            // 
            // lblFrom
            // 
            this.lblFrom.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblFrom.AutoSize = true;
            this.lblFrom.Location = new System.Drawing.Point(111, 34);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(41, 13);
            this.lblFrom.TabIndex = 3;
            this.lblFrom.Text = "_From:";
            // 
            // dtpFromHour
            // 
            this.dtpFromHour.CustomFormat = "hh tt";
            this.dtpFromHour.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtpFromHour.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFromHour.Location = new System.Drawing.Point(260, 29);
            this.dtpFromHour.MinimumSize = new System.Drawing.Size(0, 24);
            this.dtpFromHour.Name = "dtpFromHour";
            this.dtpFromHour.ShowUpDown = true;
            this.dtpFromHour.Size = new System.Drawing.Size(66, 24);
            this.dtpFromHour.TabIndex = 5;
            // 
            // cboCameras
            // 
            this.cboCameras.BackColor = System.Drawing.SystemColors.Window;
            this.tableLayoutParams.SetColumnSpan(this.cboCameras, 6);
            this.cboCameras.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cboCameras.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCameras.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cboCameras.FormattingEnabled = true;
            this.cboCameras.Location = new System.Drawing.Point(111, 3);
            this.cboCameras.Name = "cboCameras";
            this.cboCameras.Size = new System.Drawing.Size(444, 21);
            this.cboCameras.TabIndex = 1;
            // 
            // dtpFromDate
            // 
            this.dtpFromDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtpFromDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpFromDate.Location = new System.Drawing.Point(158, 29);
            this.dtpFromDate.MinimumSize = new System.Drawing.Size(0, 24);
            this.dtpFromDate.Name = "dtpFromDate";
            this.dtpFromDate.Size = new System.Drawing.Size(96, 24);
            this.dtpFromDate.TabIndex = 4;
            // 
            // lblTo
            // 
            this.lblTo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblTo.AutoSize = true;
            this.lblTo.Location = new System.Drawing.Point(332, 34);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(29, 13);
            this.lblTo.TabIndex = 6;
            this.lblTo.Text = "_To:";
            // 
            // dtpToDate
            // 
            this.dtpToDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtpToDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpToDate.Location = new System.Drawing.Point(367, 29);
            this.dtpToDate.MinimumSize = new System.Drawing.Size(0, 24);
            this.dtpToDate.Name = "dtpToDate";
            this.dtpToDate.Size = new System.Drawing.Size(96, 24);
            this.dtpToDate.TabIndex = 7;
            // 
            // dtpToHour
            // 
            this.dtpToHour.CustomFormat = "hh tt";
            this.dtpToHour.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtpToHour.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpToHour.Location = new System.Drawing.Point(469, 29);
            this.dtpToHour.MinimumSize = new System.Drawing.Size(0, 24);
            this.dtpToHour.Name = "dtpToHour";
            this.dtpToHour.ShowUpDown = true;
            this.dtpToHour.Size = new System.Drawing.Size(86, 24);
            this.dtpToHour.TabIndex = 8;
            // 
            // transparency
            // 
            this.transparency.AutoSize = false;
            this.tableLayoutParams.SetColumnSpan(this.transparency, 6);
            this.transparency.Dock = System.Windows.Forms.DockStyle.Top;
            this.transparency.Enabled = false;
            this.transparency.Location = new System.Drawing.Point(111, 59);
            this.transparency.Maximum = 100;
            this.transparency.Minimum = 1;
            this.transparency.Name = "transparency";
            this.transparency.Size = new System.Drawing.Size(444, 20);
            this.transparency.TabIndex = 10;
            this.transparency.TickStyle = System.Windows.Forms.TickStyle.None;
            this.transparency.Value = 1;
            // 
            // btnReset
            // 
            this.btnReset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnReset.AutoSize = true;
            this.btnReset.Location = new System.Drawing.Point(642, 132);
            this.btnReset.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.btnReset.Name = "btnReset";
            this.tableLayoutParams.SetRowSpan(this.btnReset, 2);
            this.btnReset.Size = new System.Drawing.Size(51, 27);
            this.btnReset.TabIndex = 18;
            this.btnReset.Text = "_Reset";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.BtnReset_Click);
            // 
            // lblLessTransparent
            // 
            this.lblLessTransparent.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblLessTransparent.AutoSize = true;
            this.tableLayoutParams.SetColumnSpan(this.lblLessTransparent, 3);
            this.lblLessTransparent.Enabled = false;
            this.lblLessTransparent.Location = new System.Drawing.Point(111, 82);
            this.lblLessTransparent.Margin = new System.Windows.Forms.Padding(3, 0, 3, 12);
            this.lblLessTransparent.Name = "lblLessTransparent";
            this.lblLessTransparent.Size = new System.Drawing.Size(96, 13);
            this.lblLessTransparent.TabIndex = 11;
            this.lblLessTransparent.Text = "_Less Transparent";
            // 
            // lblMoreTransparent
            // 
            this.lblMoreTransparent.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblMoreTransparent.AutoSize = true;
            this.tableLayoutParams.SetColumnSpan(this.lblMoreTransparent, 3);
            this.lblMoreTransparent.Enabled = false;
            this.lblMoreTransparent.Location = new System.Drawing.Point(456, 82);
            this.lblMoreTransparent.Margin = new System.Windows.Forms.Padding(3, 0, 3, 12);
            this.lblMoreTransparent.Name = "lblMoreTransparent";
            this.lblMoreTransparent.Size = new System.Drawing.Size(99, 13);
            this.lblMoreTransparent.TabIndex = 12;
            this.lblMoreTransparent.Text = "_More Transparent";
            // 
            // btnDisplay
            // 
            this.btnDisplay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDisplay.AutoSize = true;
            this.btnDisplay.Location = new System.Drawing.Point(561, 132);
            this.btnDisplay.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.btnDisplay.Name = "btnDisplay";
            this.tableLayoutParams.SetRowSpan(this.btnDisplay, 2);
            this.btnDisplay.Size = new System.Drawing.Size(75, 27);
            this.btnDisplay.TabIndex = 17;
            this.btnDisplay.Text = "_Display";
            this.btnDisplay.UseVisualStyleBackColor = true;
            this.btnDisplay.Click += new System.EventHandler(this.BtnDisplay_Click);
            // 
            // peakPercent
            // 
            this.peakPercent.AutoSize = false;
            this.tableLayoutParams.SetColumnSpan(this.peakPercent, 6);
            this.peakPercent.Dock = System.Windows.Forms.DockStyle.Top;
            this.peakPercent.Enabled = false;
            this.peakPercent.Location = new System.Drawing.Point(111, 110);
            this.peakPercent.Maximum = 100;
            this.peakPercent.Minimum = 1;
            this.peakPercent.Name = "peakPercent";
            this.peakPercent.Size = new System.Drawing.Size(444, 20);
            this.peakPercent.TabIndex = 14;
            this.peakPercent.TickStyle = System.Windows.Forms.TickStyle.None;
            this.peakPercent.Value = 1;
            this.peakPercent.Scroll += new System.EventHandler(this.PeakPercent_Scroll);
            // 
            // chkTransparency
            // 
            this.chkTransparency.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkTransparency.AutoSize = true;
            this.chkTransparency.Location = new System.Drawing.Point(3, 60);
            this.chkTransparency.Name = "chkTransparency";
            this.chkTransparency.Size = new System.Drawing.Size(102, 17);
            this.chkTransparency.TabIndex = 9;
            this.chkTransparency.Text = "_Transparency:";
            this.chkTransparency.UseVisualStyleBackColor = true;
            this.chkTransparency.CheckedChanged += new System.EventHandler(this.ChkTransparency_CheckedChanged);
            // 
            // chkPeakPercent
            // 
            this.chkPeakPercent.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkPeakPercent.AutoSize = true;
            this.chkPeakPercent.Location = new System.Drawing.Point(3, 111);
            this.chkPeakPercent.Name = "chkPeakPercent";
            this.chkPeakPercent.Size = new System.Drawing.Size(99, 17);
            this.chkPeakPercent.TabIndex = 13;
            this.chkPeakPercent.Text = "_Peak Percent:";
            this.chkPeakPercent.UseVisualStyleBackColor = true;
            this.chkPeakPercent.CheckedChanged += new System.EventHandler(this.ChkPeakPercent_CheckedChanged);
            // 
            // chkPeakSamples
            // 
            this.chkPeakSamples.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkPeakSamples.AutoSize = true;
            this.chkPeakSamples.Location = new System.Drawing.Point(3, 137);
            this.chkPeakSamples.Name = "chkPeakSamples";
            this.chkPeakSamples.Size = new System.Drawing.Size(101, 17);
            this.chkPeakSamples.TabIndex = 15;
            this.chkPeakSamples.Text = "_Peak Samples:";
            this.chkPeakSamples.UseVisualStyleBackColor = true;
            this.chkPeakSamples.CheckedChanged += new System.EventHandler(this.ChkPeakSamples_CheckedChanged);
            // 
            // gbParams
            // 
            this.gbParams.AutoSize = true;
            this.gbParams.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutMain.SetColumnSpan(this.gbParams, 2);
            this.gbParams.Controls.Add(this.tableLayoutParams);
            this.gbParams.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbParams.Location = new System.Drawing.Point(3, 3);
            this.gbParams.Name = "gbParams";
            this.gbParams.Size = new System.Drawing.Size(706, 179);
            this.gbParams.TabIndex = 0;
            this.gbParams.TabStop = false;
            this.gbParams.Text = "_Parameters";
            // 
            // gbHeatmap
            // 
            this.tableLayoutMain.SetColumnSpan(this.gbHeatmap, 2);
            this.gbHeatmap.Controls.Add(this.picHeatmap);
            this.gbHeatmap.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbHeatmap.Location = new System.Drawing.Point(3, 188);
            this.gbHeatmap.Name = "gbHeatmap";
            this.gbHeatmap.Size = new System.Drawing.Size(706, 326);
            this.gbHeatmap.TabIndex = 1;
            this.gbHeatmap.TabStop = false;
            this.gbHeatmap.Text = "_Heatmap";
            // 
            // picHeatmap
            // 
            this.picHeatmap.BackColor = System.Drawing.Color.White;
            this.picHeatmap.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picHeatmap.Location = new System.Drawing.Point(3, 17);
            this.picHeatmap.Name = "picHeatmap";
            this.picHeatmap.Size = new System.Drawing.Size(700, 306);
            this.picHeatmap.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picHeatmap.TabIndex = 0;
            this.picHeatmap.TabStop = false;
            // 
            // tableLayoutMain
            // 
            this.tableLayoutMain.AutoSize = true;
            this.tableLayoutMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutMain.ColumnCount = 2;
            this.tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutMain.Controls.Add(this.btnExport, 0, 2);
            this.tableLayoutMain.Controls.Add(this.gbHeatmap, 0, 1);
            this.tableLayoutMain.Controls.Add(this.btnClose, 1, 2);
            this.tableLayoutMain.Controls.Add(this.gbParams, 0, 0);
            this.tableLayoutMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutMain.Location = new System.Drawing.Point(6, 6);
            this.tableLayoutMain.Name = "tableLayoutMain";
            this.tableLayoutMain.RowCount = 3;
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutMain.Size = new System.Drawing.Size(712, 550);
            this.tableLayoutMain.TabIndex = 0;
            // 
            // btnExport
            // 
            this.btnExport.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnExport.AutoSize = true;
            this.btnExport.Enabled = false;
            this.btnExport.Location = new System.Drawing.Point(553, 520);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(75, 27);
            this.btnExport.TabIndex = 2;
            this.btnExport.Text = "_Export";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.BtnExport_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnClose.AutoSize = true;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(634, 520);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 27);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "_Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.BtnClose_Click);
            // 
            // frmHeatmaps
            // 
            this.AcceptButton = this.btnDisplay;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(724, 562);
            this.Controls.Add(this.tableLayoutMain);
            this.DisableAutoTabOrder = true;
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(740, 300);
            this.Name = "frmHeatmaps";
            this.Padding = new System.Windows.Forms.Padding(6);
            this.Text = "_Heatmaps";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmHeatmaps_FormClosing);
            this.Load += new System.EventHandler(this.FrmHeatmaps_Load);
            this.tableLayoutParams.ResumeLayout(false);
            this.tableLayoutParams.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.peakSamples)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.transparency)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.peakPercent)).EndInit();
            this.gbParams.ResumeLayout(false);
            this.gbParams.PerformLayout();
            this.gbHeatmap.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picHeatmap)).EndInit();
            this.tableLayoutMain.ResumeLayout(false);
            this.tableLayoutMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
