namespace VIGILClient.Analytics
{
  partial class frmHourlyReport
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

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
      System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmHourlyReport));
      this.gbDetails = new System.Windows.Forms.GroupBox();
      this.tableLayoutDetails = new System.Windows.Forms.TableLayoutPanel();
      this.lblName = new System.Windows.Forms.Label();
      this.lblDate = new System.Windows.Forms.Label();
      this.lblDateValue = new System.Windows.Forms.Label();
      this.linkNext = new System.Windows.Forms.LinkLabel();
      this.linkPrev = new System.Windows.Forms.LinkLabel();
      this.lblNameValue = new System.Windows.Forms.Label();
      this.lblReportType = new System.Windows.Forms.Label();
      this.lblReportTypeValue = new System.Windows.Forms.Label();
      this.gbReport = new System.Windows.Forms.GroupBox();
      this.tableLayoutReport = new System.Windows.Forms.TableLayoutPanel();
      this.dgAfternoon = new Vigil.Gui.Controls.VigilDataGridView();
      this.colAfternoon = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.colAfterNoonValues = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.dgMorning = new Vigil.Gui.Controls.VigilDataGridView();
      this.colMorning = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.colMorningValues = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.tableLayoutMain = new System.Windows.Forms.TableLayoutPanel();
      this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
      this.btnExport = new System.Windows.Forms.Button();
      this.btnClose = new System.Windows.Forms.Button();
      this.gbChart = new System.Windows.Forms.GroupBox();
      this.chart = new System.Windows.Forms.DataVisualization.Charting.Chart();
      this.gbDetails.SuspendLayout();
      this.tableLayoutDetails.SuspendLayout();
      this.gbReport.SuspendLayout();
      this.tableLayoutReport.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dgAfternoon)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dgMorning)).BeginInit();
      this.tableLayoutMain.SuspendLayout();
      this.flowLayoutPanel1.SuspendLayout();
      this.gbChart.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.chart)).BeginInit();
      this.SuspendLayout();
      // 
      // gbDetails
      // 
      this.gbDetails.AutoSize = true;
      this.gbDetails.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.tableLayoutReport.SetColumnSpan(this.gbDetails, 2);
      this.gbDetails.Controls.Add(this.tableLayoutDetails);
      this.gbDetails.Dock = System.Windows.Forms.DockStyle.Fill;
      this.gbDetails.Location = new System.Drawing.Point(3, 0);
      this.gbDetails.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
      this.gbDetails.Name = "gbDetails";
      this.gbDetails.Size = new System.Drawing.Size(253, 96);
      this.gbDetails.TabIndex = 0;
      this.gbDetails.TabStop = false;
      // 
      // tableLayoutDetails
      // 
      this.tableLayoutDetails.AutoSize = true;
      this.tableLayoutDetails.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.tableLayoutDetails.ColumnCount = 2;
      this.tableLayoutDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.tableLayoutDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutDetails.Controls.Add(this.lblName, 0, 1);
      this.tableLayoutDetails.Controls.Add(this.lblDate, 0, 2);
      this.tableLayoutDetails.Controls.Add(this.lblDateValue, 1, 2);
      this.tableLayoutDetails.Controls.Add(this.linkNext, 1, 3);
      this.tableLayoutDetails.Controls.Add(this.linkPrev, 0, 3);
      this.tableLayoutDetails.Controls.Add(this.lblNameValue, 1, 1);
      this.tableLayoutDetails.Controls.Add(this.lblReportType, 0, 0);
      this.tableLayoutDetails.Controls.Add(this.lblReportTypeValue, 1, 0);
      this.tableLayoutDetails.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tableLayoutDetails.Location = new System.Drawing.Point(3, 17);
      this.tableLayoutDetails.Name = "tableLayoutDetails";
      this.tableLayoutDetails.RowCount = 4;
      this.tableLayoutDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutDetails.Size = new System.Drawing.Size(247, 76);
      this.tableLayoutDetails.TabIndex = 0;
      // 
      // lblName
      // 
      this.lblName.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.lblName.AutoSize = true;
      this.lblName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblName.Location = new System.Drawing.Point(3, 22);
      this.lblName.Margin = new System.Windows.Forms.Padding(3);
      this.lblName.Name = "lblName";
      this.lblName.Size = new System.Drawing.Size(77, 13);
      this.lblName.TabIndex = 0;
      this.lblName.Text = "_Rule Name:";
      // 
      // lblDate
      // 
      this.lblDate.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.lblDate.AutoSize = true;
      this.lblDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblDate.Location = new System.Drawing.Point(3, 41);
      this.lblDate.Margin = new System.Windows.Forms.Padding(3);
      this.lblDate.Name = "lblDate";
      this.lblDate.Size = new System.Drawing.Size(44, 13);
      this.lblDate.TabIndex = 0;
      this.lblDate.Text = "_Date:";
      // 
      // lblDateValue
      // 
      this.lblDateValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.lblDateValue.AutoSize = true;
      this.lblDateValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblDateValue.Location = new System.Drawing.Point(96, 41);
      this.lblDateValue.Margin = new System.Windows.Forms.Padding(3);
      this.lblDateValue.Name = "lblDateValue";
      this.lblDateValue.Size = new System.Drawing.Size(73, 13);
      this.lblDateValue.TabIndex = 0;
      this.lblDateValue.Text = "2016-01-01";
      // 
      // linkNext
      // 
      this.linkNext.Anchor = System.Windows.Forms.AnchorStyles.Right;
      this.linkNext.AutoSize = true;
      this.linkNext.LinkColor = System.Drawing.Color.Black;
      this.linkNext.Location = new System.Drawing.Point(186, 60);
      this.linkNext.Margin = new System.Windows.Forms.Padding(3);
      this.linkNext.Name = "linkNext";
      this.linkNext.Size = new System.Drawing.Size(58, 13);
      this.linkNext.TabIndex = 1;
      this.linkNext.TabStop = true;
      this.linkNext.Text = "_Next Day";
      this.linkNext.VisitedLinkColor = System.Drawing.Color.Black;
      this.linkNext.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkNext_LinkClicked);
      // 
      // linkPrev
      // 
      this.linkPrev.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.linkPrev.AutoSize = true;
      this.linkPrev.LinkColor = System.Drawing.Color.Black;
      this.linkPrev.Location = new System.Drawing.Point(3, 60);
      this.linkPrev.Margin = new System.Windows.Forms.Padding(3);
      this.linkPrev.Name = "linkPrev";
      this.linkPrev.Size = new System.Drawing.Size(76, 13);
      this.linkPrev.TabIndex = 1;
      this.linkPrev.TabStop = true;
      this.linkPrev.Text = "_Previous Day";
      this.linkPrev.VisitedLinkColor = System.Drawing.Color.Black;
      this.linkPrev.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkPrev_LinkClicked);
      // 
      // lblNameValue
      // 
      this.lblNameValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.lblNameValue.AutoSize = true;
      this.lblNameValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblNameValue.Location = new System.Drawing.Point(96, 22);
      this.lblNameValue.Margin = new System.Windows.Forms.Padding(3);
      this.lblNameValue.Name = "lblNameValue";
      this.lblNameValue.Size = new System.Drawing.Size(64, 13);
      this.lblNameValue.TabIndex = 0;
      this.lblNameValue.Text = "rule name";
      // 
      // lblReportType
      // 
      this.lblReportType.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.lblReportType.AutoSize = true;
      this.lblReportType.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblReportType.Location = new System.Drawing.Point(3, 3);
      this.lblReportType.Margin = new System.Windows.Forms.Padding(3);
      this.lblReportType.Name = "lblReportType";
      this.lblReportType.Size = new System.Drawing.Size(87, 13);
      this.lblReportType.TabIndex = 0;
      this.lblReportType.Text = "_Report Type:";
      // 
      // lblReportTypeValue
      // 
      this.lblReportTypeValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.lblReportTypeValue.AutoSize = true;
      this.lblReportTypeValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblReportTypeValue.Location = new System.Drawing.Point(96, 3);
      this.lblReportTypeValue.Margin = new System.Windows.Forms.Padding(3);
      this.lblReportTypeValue.Name = "lblReportTypeValue";
      this.lblReportTypeValue.Size = new System.Drawing.Size(72, 13);
      this.lblReportTypeValue.TabIndex = 0;
      this.lblReportTypeValue.Text = "report type";
      // 
      // gbReport
      // 
      this.gbReport.AutoSize = true;
      this.gbReport.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.gbReport.Controls.Add(this.tableLayoutReport);
      this.gbReport.Dock = System.Windows.Forms.DockStyle.Fill;
      this.gbReport.Location = new System.Drawing.Point(3, 3);
      this.gbReport.Name = "gbReport";
      this.gbReport.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
      this.gbReport.Size = new System.Drawing.Size(265, 427);
      this.gbReport.TabIndex = 1;
      this.gbReport.TabStop = false;
      // 
      // tableLayoutReport
      // 
      this.tableLayoutReport.AutoSize = true;
      this.tableLayoutReport.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.tableLayoutReport.ColumnCount = 2;
      this.tableLayoutReport.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.tableLayoutReport.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.tableLayoutReport.Controls.Add(this.gbDetails, 0, 0);
      this.tableLayoutReport.Controls.Add(this.dgAfternoon, 1, 1);
      this.tableLayoutReport.Controls.Add(this.dgMorning, 0, 1);
      this.tableLayoutReport.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tableLayoutReport.Location = new System.Drawing.Point(3, 14);
      this.tableLayoutReport.Name = "tableLayoutReport";
      this.tableLayoutReport.RowCount = 2;
      this.tableLayoutReport.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutReport.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutReport.Size = new System.Drawing.Size(259, 410);
      this.tableLayoutReport.TabIndex = 0;
      // 
      // dgAfternoon
      // 
      this.dgAfternoon.AllowUserToAddRows = false;
      this.dgAfternoon.AllowUserToDeleteRows = false;
      this.dgAfternoon.AllowUserToResizeRows = false;
      this.dgAfternoon.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
      this.dgAfternoon.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dgAfternoon.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colAfternoon,
            this.colAfterNoonValues});
      this.dgAfternoon.Dock = System.Windows.Forms.DockStyle.Fill;
      this.dgAfternoon.Location = new System.Drawing.Point(132, 102);
      this.dgAfternoon.Name = "dgAfternoon";
      this.dgAfternoon.ReadOnly = true;
      this.dgAfternoon.RowHeadersVisible = false;
      this.dgAfternoon.Size = new System.Drawing.Size(124, 305);
      this.dgAfternoon.TabIndex = 1;
      this.dgAfternoon.Leave += new System.EventHandler(this.DataGrid_Leave);
      // 
      // colAfternoon
      // 
      dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      this.colAfternoon.DefaultCellStyle = dataGridViewCellStyle1;
      this.colAfternoon.HeaderText = "_Hour";
      this.colAfternoon.Name = "colAfternoon";
      this.colAfternoon.ReadOnly = true;
      this.colAfternoon.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      // 
      // colAfterNoonValues
      // 
      dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
      this.colAfterNoonValues.DefaultCellStyle = dataGridViewCellStyle2;
      this.colAfterNoonValues.HeaderText = "_Count";
      this.colAfterNoonValues.Name = "colAfterNoonValues";
      this.colAfterNoonValues.ReadOnly = true;
      this.colAfterNoonValues.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      // 
      // dgMorning
      // 
      this.dgMorning.AllowUserToAddRows = false;
      this.dgMorning.AllowUserToDeleteRows = false;
      this.dgMorning.AllowUserToResizeRows = false;
      this.dgMorning.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
      this.dgMorning.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dgMorning.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colMorning,
            this.colMorningValues});
      this.dgMorning.Dock = System.Windows.Forms.DockStyle.Fill;
      this.dgMorning.Location = new System.Drawing.Point(3, 102);
      this.dgMorning.Name = "dgMorning";
      this.dgMorning.ReadOnly = true;
      this.dgMorning.RowHeadersVisible = false;
      this.dgMorning.Size = new System.Drawing.Size(123, 305);
      this.dgMorning.TabIndex = 2;
      this.dgMorning.Leave += new System.EventHandler(this.DataGrid_Leave);
      // 
      // colMorning
      // 
      dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      this.colMorning.DefaultCellStyle = dataGridViewCellStyle3;
      this.colMorning.HeaderText = "_Hour";
      this.colMorning.Name = "colMorning";
      this.colMorning.ReadOnly = true;
      this.colMorning.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      // 
      // colMorningValues
      // 
      dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
      this.colMorningValues.DefaultCellStyle = dataGridViewCellStyle4;
      this.colMorningValues.HeaderText = "_Count";
      this.colMorningValues.Name = "colMorningValues";
      this.colMorningValues.ReadOnly = true;
      this.colMorningValues.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      // 
      // tableLayoutMain
      // 
      this.tableLayoutMain.AutoSize = true;
      this.tableLayoutMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.tableLayoutMain.ColumnCount = 2;
      this.tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
      this.tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 70F));
      this.tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      this.tableLayoutMain.Controls.Add(this.gbReport, 0, 0);
      this.tableLayoutMain.Controls.Add(this.flowLayoutPanel1, 1, 1);
      this.tableLayoutMain.Controls.Add(this.gbChart, 1, 0);
      this.tableLayoutMain.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tableLayoutMain.Location = new System.Drawing.Point(5, 5);
      this.tableLayoutMain.Name = "tableLayoutMain";
      this.tableLayoutMain.RowCount = 2;
      this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutMain.Size = new System.Drawing.Size(904, 462);
      this.tableLayoutMain.TabIndex = 2;
      // 
      // flowLayoutPanel1
      // 
      this.flowLayoutPanel1.Anchor = System.Windows.Forms.AnchorStyles.Right;
      this.flowLayoutPanel1.AutoSize = true;
      this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.flowLayoutPanel1.Controls.Add(this.btnExport);
      this.flowLayoutPanel1.Controls.Add(this.btnClose);
      this.flowLayoutPanel1.Location = new System.Drawing.Point(713, 433);
      this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
      this.flowLayoutPanel1.Name = "flowLayoutPanel1";
      this.flowLayoutPanel1.Size = new System.Drawing.Size(191, 29);
      this.flowLayoutPanel1.TabIndex = 2;
      this.flowLayoutPanel1.WrapContents = false;
      // 
      // btnExport
      // 
      this.btnExport.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.btnExport.AutoSize = true;
      this.btnExport.Enabled = false;
      this.btnExport.Location = new System.Drawing.Point(3, 3);
      this.btnExport.Name = "btnExport";
      this.btnExport.Size = new System.Drawing.Size(91, 23);
      this.btnExport.TabIndex = 2;
      this.btnExport.Text = "_Export Report";
      this.btnExport.UseVisualStyleBackColor = true;
      this.btnExport.Click += new System.EventHandler(this.BtnExport_Click);
      // 
      // btnClose
      // 
      this.btnClose.AutoSize = true;
      this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnClose.Location = new System.Drawing.Point(100, 3);
      this.btnClose.Name = "btnClose";
      this.btnClose.Size = new System.Drawing.Size(88, 23);
      this.btnClose.TabIndex = 3;
      this.btnClose.Text = "_Close";
      this.btnClose.UseVisualStyleBackColor = true;
      // 
      // gbChart
      // 
      this.gbChart.Controls.Add(this.chart);
      this.gbChart.Dock = System.Windows.Forms.DockStyle.Fill;
      this.gbChart.Location = new System.Drawing.Point(274, 3);
      this.gbChart.Name = "gbChart";
      this.gbChart.Size = new System.Drawing.Size(627, 427);
      this.gbChart.TabIndex = 4;
      this.gbChart.TabStop = false;
      // 
      // chart
      // 
      chartArea1.AxisX.Interval = 24D;
      chartArea1.AxisX.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Hours;
      chartArea1.AxisX.IsLabelAutoFit = false;
      chartArea1.AxisX.LabelStyle.Angle = -45;
      chartArea1.AxisX.TitleFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      chartArea1.AxisY.TitleFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      chartArea1.Name = "ChartArea1";
      this.chart.ChartAreas.Add(chartArea1);
      this.chart.Dock = System.Windows.Forms.DockStyle.Fill;
      this.chart.Location = new System.Drawing.Point(3, 17);
      this.chart.Name = "chart";
      series1.BorderWidth = 3;
      series1.ChartArea = "ChartArea1";
      series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
      series1.Color = System.Drawing.Color.Red;
      series1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      series1.IsVisibleInLegend = false;
      series1.Name = "Series1";
      this.chart.Series.Add(series1);
      this.chart.Size = new System.Drawing.Size(621, 407);
      this.chart.TabIndex = 3;
      this.chart.Text = "chart1";
      // 
      // frmHourlyReport
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.AutoSize = true;
      this.CancelButton = this.btnClose;
      this.ClientSize = new System.Drawing.Size(914, 472);
      this.Controls.Add(this.tableLayoutMain);
      this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "frmHourlyReport";
      this.Padding = new System.Windows.Forms.Padding(5);
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "_Hourly Report";
      this.Activated += new System.EventHandler(this.FrmHourlyReport_Activated);
      this.gbDetails.ResumeLayout(false);
      this.gbDetails.PerformLayout();
      this.tableLayoutDetails.ResumeLayout(false);
      this.tableLayoutDetails.PerformLayout();
      this.gbReport.ResumeLayout(false);
      this.gbReport.PerformLayout();
      this.tableLayoutReport.ResumeLayout(false);
      this.tableLayoutReport.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dgAfternoon)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dgMorning)).EndInit();
      this.tableLayoutMain.ResumeLayout(false);
      this.tableLayoutMain.PerformLayout();
      this.flowLayoutPanel1.ResumeLayout(false);
      this.flowLayoutPanel1.PerformLayout();
      this.gbChart.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.chart)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.GroupBox gbDetails;
    private System.Windows.Forms.TableLayoutPanel tableLayoutReport;
    private System.Windows.Forms.TableLayoutPanel tableLayoutDetails;
    private System.Windows.Forms.Label lblName;
    private System.Windows.Forms.Label lblDate;
    private System.Windows.Forms.Label lblNameValue;
    private System.Windows.Forms.Label lblDateValue;
    private System.Windows.Forms.LinkLabel linkNext;
    private System.Windows.Forms.LinkLabel linkPrev;
    private System.Windows.Forms.GroupBox gbReport;
    private System.Windows.Forms.TableLayoutPanel tableLayoutMain;
    private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
    private System.Windows.Forms.Button btnExport;
    private System.Windows.Forms.Button btnClose;
    private Vigil.Gui.Controls.VigilDataGridView dgAfternoon;
    private Vigil.Gui.Controls.VigilDataGridView dgMorning;
    private System.Windows.Forms.DataGridViewTextBoxColumn colAfternoon;
    private System.Windows.Forms.DataGridViewTextBoxColumn colAfterNoonValues;
    private System.Windows.Forms.DataGridViewTextBoxColumn colMorning;
    private System.Windows.Forms.DataGridViewTextBoxColumn colMorningValues;
    private System.Windows.Forms.Label lblReportType;
    private System.Windows.Forms.Label lblReportTypeValue;
    private System.Windows.Forms.DataVisualization.Charting.Chart chart;
    private System.Windows.Forms.GroupBox gbChart;
  }
}
