using System;
using System.Drawing;
using System.Windows.Forms;

using Vigil.Gui;
using Vigil.Gui.Controls;

namespace VIGILClient.Analytics
{
	partial class frmDwellTime
	{
		private System.ComponentModel.IContainer components = null;

		private TableLayoutPanel tableLayoutMain;
		private FlowLayoutPanel flowLayoutBottom;
		private Button btnExport;
		private Button btnClose;
		private YearlyReport yearlyReport;
		private LinkLabel lblToggleReport;
		private MonthlyReport monthlyReport;
		private VigilCheckBox chkMinDwell;
		private Vigil.Gui.Ctrl.VigilNumericUpDown udMinDwell;
		private VigilCheckBox chkMaxDwell;
		private Vigil.Gui.Ctrl.VigilNumericUpDown udMaxDwell;
		private Button btnApply;
		private Label lblDwellFilter;
		private FlowLayoutPanel flpDwellFilter;
		private Label lblSMin;
		private Label lblSMax;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDwellTime));
			this.tableLayoutMain = new TableLayoutPanel();
			this.flowLayoutBottom = new FlowLayoutPanel();
			this.btnExport = new Button();
			this.btnClose = new Button();
			this.monthlyReport = new MonthlyReport();
			this.lblToggleReport = new LinkLabel();
			this.flpDwellFilter = new FlowLayoutPanel();
			this.lblDwellFilter = new Label();
			this.chkMinDwell = new VigilCheckBox();
			this.udMinDwell = new Vigil.Gui.Ctrl.VigilNumericUpDown();
			this.chkMaxDwell = new VigilCheckBox();
			this.udMaxDwell = new Vigil.Gui.Ctrl.VigilNumericUpDown();
			this.btnApply = new Button();
			this.yearlyReport = new YearlyReport();
			this.lblSMax = new Label();
			this.lblSMin = new Label();
			this.tableLayoutMain.SuspendLayout();
			this.flowLayoutBottom.SuspendLayout();
			this.flpDwellFilter.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.udMinDwell)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.udMaxDwell)).BeginInit();
			this.SuspendLayout();
			// 
			// tableLayoutMain
			// 
			this.tableLayoutMain.AutoSize = true;
			this.tableLayoutMain.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.tableLayoutMain.ColumnCount = 3;
			this.tableLayoutMain.ColumnStyles.Add(new ColumnStyle());
			this.tableLayoutMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.tableLayoutMain.ColumnStyles.Add(new ColumnStyle());
			this.tableLayoutMain.Controls.Add(this.flowLayoutBottom, 2, 1);
			this.tableLayoutMain.Controls.Add(this.monthlyReport, 0, 0);
			this.tableLayoutMain.Controls.Add(this.lblToggleReport, 1, 1);
			this.tableLayoutMain.Controls.Add(this.flpDwellFilter, 0, 1);
			this.tableLayoutMain.Dock = DockStyle.Fill;
			this.tableLayoutMain.Location = new Point(5, 5);
			this.tableLayoutMain.Name = "tableLayoutMain";
			this.tableLayoutMain.RowCount = 2;
			this.tableLayoutMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			this.tableLayoutMain.RowStyles.Add(new RowStyle());
			this.tableLayoutMain.Size = new Size(1174, 652);
			this.tableLayoutMain.TabIndex = 0;
			// 
			// flowLayoutBottom
			// 
			this.flowLayoutBottom.Anchor = AnchorStyles.Right;
			this.flowLayoutBottom.AutoSize = true;
			this.flowLayoutBottom.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.flowLayoutBottom.Controls.Add(this.btnExport);
			this.flowLayoutBottom.Controls.Add(this.btnClose);
			this.flowLayoutBottom.Location = new Point(983, 620);
			this.flowLayoutBottom.Margin = new Padding(0);
			this.flowLayoutBottom.Name = "flowLayoutBottom";
			this.flowLayoutBottom.Size = new Size(191, 29);
			this.flowLayoutBottom.TabIndex = 1;
			this.flowLayoutBottom.WrapContents = false;
			// 
			// btnExport
			// 
			this.btnExport.Anchor = AnchorStyles.Left;
			this.btnExport.AutoSize = true;
			this.btnExport.Enabled = false;
			this.btnExport.Location = new Point(3, 3);
			this.btnExport.Name = "btnExport";
			this.btnExport.Size = new Size(91, 23);
			this.btnExport.TabIndex = 0;
			this.btnExport.Text = "_Export Report";
			this.btnExport.UseVisualStyleBackColor = true;
			this.btnExport.Click += new EventHandler(this.BtnExport_Click);
			// 
			// btnClose
			// 
			this.btnClose.Anchor = AnchorStyles.Left;
			this.btnClose.AutoSize = true;
			this.btnClose.DialogResult = DialogResult.Cancel;
			this.btnClose.Location = new Point(100, 3);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new Size(88, 23);
			this.btnClose.TabIndex = 1;
			this.btnClose.Text = "_Close";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new EventHandler(this.BtnClose_Click);
			// 
			// monthlyReport
			// 
			this.tableLayoutMain.SetColumnSpan(this.monthlyReport, 3);
			this.monthlyReport.Dock = DockStyle.Fill;
			this.monthlyReport.Location = new Point(3, 3);
			this.monthlyReport.Name = "monthlyReport";
			this.monthlyReport.ShowTotalsColumn = false;
			this.monthlyReport.Size = new Size(1168, 611);
			this.monthlyReport.TabIndex = 0;
			this.monthlyReport.Units = null;
			this.monthlyReport.Updated += new EventHandler<MonthlyReport.UpdatedEventArgs>(this.MonthlyReport_Updated);
			this.monthlyReport.DayItemClicked += new EventHandler(this.MonthlyReport_DayItemClicked);
			this.monthlyReport.AverageItemClicked += new EventHandler(this.MonthlyReport_AverageItemClicked);
			// 
			// lblToggleReport
			// 
			this.lblToggleReport.Anchor = AnchorStyles.Right;
			this.lblToggleReport.AutoSize = true;
			this.lblToggleReport.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lblToggleReport.LinkColor = Color.Black;
			this.lblToggleReport.Location = new Point(846, 628);
			this.lblToggleReport.Name = "lblToggleReport";
			this.lblToggleReport.Size = new Size(134, 13);
			this.lblToggleReport.TabIndex = 1;
			this.lblToggleReport.TabStop = true;
			this.lblToggleReport.Text = "_Switch to Yearly View";
			this.lblToggleReport.VisitedLinkColor = Color.FromArgb(230, 230, 230);
			this.lblToggleReport.LinkClicked += new LinkLabelLinkClickedEventHandler(this.LblToggleReport_LinkClicked);
			// 
			// flpDwellFilter
			// 
			this.flpDwellFilter.AutoSize = true;
			this.flpDwellFilter.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.flpDwellFilter.BackColor = SystemColors.Control;
			this.flpDwellFilter.Controls.Add(this.lblDwellFilter);
			this.flpDwellFilter.Controls.Add(this.chkMinDwell);
			this.flpDwellFilter.Controls.Add(this.udMinDwell);
			this.flpDwellFilter.Controls.Add(this.lblSMin);
			this.flpDwellFilter.Controls.Add(this.chkMaxDwell);
			this.flpDwellFilter.Controls.Add(this.udMaxDwell);
			this.flpDwellFilter.Controls.Add(this.lblSMax);
			this.flpDwellFilter.Controls.Add(this.btnApply);
			this.flpDwellFilter.Dock = DockStyle.Fill;
			this.flpDwellFilter.Location = new Point(3, 620);
			this.flpDwellFilter.Name = "flpDwellFilter";
			this.flpDwellFilter.Size = new Size(521, 29);
			this.flpDwellFilter.TabIndex = 4;
			this.flpDwellFilter.Tag = "";
			this.flpDwellFilter.Visible = false;
			this.flpDwellFilter.WrapContents = false;
			// 
			// lblDwellFilter
			// 
			this.lblDwellFilter.Anchor = AnchorStyles.Left;
			this.lblDwellFilter.AutoSize = true;
			this.lblDwellFilter.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lblDwellFilter.Location = new Point(3, 8);
			this.lblDwellFilter.Name = "lblDwellFilter";
			this.lblDwellFilter.Size = new Size(110, 13);
			this.lblDwellFilter.TabIndex = 7;
			this.lblDwellFilter.Text = "_Dwell Time Filter:";
			// 
			// chkMinDwell
			// 
			this.chkMinDwell.Anchor = AnchorStyles.Left;
			this.chkMinDwell.AutoSize = true;
			this.chkMinDwell.Location = new Point(119, 6);
			this.chkMinDwell.Margin = new Padding(3, 3, 0, 3);
			this.chkMinDwell.Name = "chkMinDwell";
			this.chkMinDwell.Size = new Size(84, 17);
			this.chkMinDwell.TabIndex = 1;
			this.chkMinDwell.Text = "_Min. Dwell:";
			this.chkMinDwell.UseVisualStyleBackColor = true;
			this.chkMinDwell.CheckedChanged += new EventHandler(this.ChkMinDwell_CheckedChanged);
			// 
			// udMinDwell
			// 
			this.udMinDwell.Anchor = AnchorStyles.Left;
			this.udMinDwell.Enabled = false;
			this.udMinDwell.Location = new Point(206, 4);
			this.udMinDwell.Maximum = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
			this.udMinDwell.Name = "udMinDwell";
			this.udMinDwell.Size = new Size(52, 21);
			this.udMinDwell.TabIndex = 3;
			this.udMinDwell.Value = new decimal(new int[] { 5, 0, 0, 0 });
			// 
			// chkMaxDwell
			// 
			this.chkMaxDwell.Anchor = AnchorStyles.Left;
			this.chkMaxDwell.AutoSize = true;
			this.chkMaxDwell.Location = new Point(295, 6);
			this.chkMaxDwell.Margin = new Padding(10, 3, 0, 3);
			this.chkMaxDwell.Name = "chkMaxDwell";
			this.chkMaxDwell.Size = new Size(88, 17);
			this.chkMaxDwell.TabIndex = 2;
			this.chkMaxDwell.Text = "_Max. Dwell:";
			this.chkMaxDwell.UseVisualStyleBackColor = true;
			this.chkMaxDwell.CheckedChanged += new EventHandler(this.ChkMaxDwell_CheckedChanged);
			// 
			// udMaxDwell
			// 
			this.udMaxDwell.Anchor = AnchorStyles.Left;
			this.udMaxDwell.Enabled = false;
			this.udMaxDwell.Location = new Point(386, 4);
			this.udMaxDwell.Maximum = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
			this.udMaxDwell.Name = "udMaxDwell";
			this.udMaxDwell.Size = new Size(52, 21);
			this.udMaxDwell.TabIndex = 4;
			this.udMaxDwell.Value = new decimal(new int[] { 3600, 0, 0, 0 });
			// 
			// btnApply
			// 
			this.btnApply.Anchor = AnchorStyles.Left;
			this.btnApply.AutoSize = true;
			this.btnApply.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.btnApply.Location = new Point(468, 3);
			this.btnApply.Name = "btnApply";
			this.btnApply.Size = new Size(50, 23);
			this.btnApply.TabIndex = 6;
			this.btnApply.Text = "_Apply";
			this.btnApply.UseVisualStyleBackColor = true;
			this.btnApply.Click += new EventHandler(this.BtnApply_Click);
			// 
			// yearlyReport
			// 
			this.yearlyReport.BackColor = Color.White;
			this.yearlyReport.Dock = DockStyle.Fill;
			this.yearlyReport.Location = new Point(5, 5);
			this.yearlyReport.Name = "yearlyReport";
			this.yearlyReport.ReportDate = new DateTime(2016, 1, 1, 0, 0, 0, 0);
			this.yearlyReport.Size = new Size(1174, 652);
			this.yearlyReport.TabIndex = 2;
			this.yearlyReport.Units = null;
			this.yearlyReport.Visible = false;
			this.yearlyReport.MonthClicked += new EventHandler<YearlyReport.MonthClickedEventArgs>(this.YearlyReport_MonthClicked);
			this.yearlyReport.Updated += new EventHandler<YearlyReport.UpdatedEventArgs>(this.YearlyReport_Updated);
			this.yearlyReport.ItemClicked += new EventHandler(this.YearlyReport_ItemClicked);
			// 
			// lblSMax
			// 
			this.lblSMax.Anchor = AnchorStyles.Left;
			this.lblSMax.AutoSize = true;
			this.lblSMax.Enabled = false;
			this.lblSMax.Location = new Point(444, 8);
			this.lblSMax.Name = "lblSMax";
			this.lblSMax.Size = new Size(18, 13);
			this.lblSMax.TabIndex = 8;
			this.lblSMax.Text = "_s";
			// 
			// lblSMin
			// 
			this.lblSMin.Anchor = AnchorStyles.Left;
			this.lblSMin.AutoSize = true;
			this.lblSMin.Enabled = false;
			this.lblSMin.Location = new Point(264, 8);
			this.lblSMin.Name = "lblSMin";
			this.lblSMin.Size = new Size(18, 13);
			this.lblSMin.TabIndex = 8;
			this.lblSMin.Text = "_s";
			// 
			// frmDwellTime
			// 
			this.AcceptButton = this.btnApply;
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.btnClose;
			this.ClientSize = new Size(1184, 662);
			this.Controls.Add(this.tableLayoutMain);
			this.Controls.Add(this.yearlyReport);
			this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new Size(1200, 700);
			this.Name = "frmDwellTime";
			this.Padding = new Padding(5);
			this.Text = "_People Counting Report";
			this.Load += new EventHandler(this.FrmDwellTime_Load);
			this.tableLayoutMain.ResumeLayout(false);
			this.tableLayoutMain.PerformLayout();
			this.flowLayoutBottom.ResumeLayout(false);
			this.flowLayoutBottom.PerformLayout();
			this.flpDwellFilter.ResumeLayout(false);
			this.flpDwellFilter.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.udMinDwell)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.udMaxDwell)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
