using System.Windows.Forms;
using Vigil.Localization;

namespace VIGILClient.Analytics.ObjectAnalytics
{
  partial class DemographicsForm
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
      System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
      System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
      System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
      System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
      System.Windows.Forms.DataVisualization.Charting.Title title1 = new System.Windows.Forms.DataVisualization.Charting.Title();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DemographicsForm));
      tableLayoutPanel1 = new TableLayoutPanel();
      tlpSearch = new TableLayoutPanel();
      dtpFromDate = new Vigil.Gui.Ctrl.CustomDateTimePicker();
      lblFrom = new Label();
      lblTo = new Label();
      dtpToDate = new Vigil.Gui.Ctrl.CustomDateTimePicker();
      dtpFromTime = new DateTimePicker();
      dtpToTime = new DateTimePicker();
      lblCamera = new Label();
      cboCameras = new Vigil.Gui.Ctrl.VigilComboBox();
      lblGender = new Label();
      cboGenders = new Vigil.Gui.Ctrl.VigilComboBox();
      flpSearch = new FlowLayoutPanel();
      btnSearch = new Button();
      btnReset = new Button();
      chart = new System.Windows.Forms.DataVisualization.Charting.Chart();
      btnClose = new Button();
      btnExport = new Button();
      tableLayoutPanel1.SuspendLayout();
      tlpSearch.SuspendLayout();
      flpSearch.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)chart).BeginInit();
      SuspendLayout();
      // 
      // tableLayoutPanel1
      // 
      tableLayoutPanel1.ColumnCount = 2;
      tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
      tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
      tableLayoutPanel1.Controls.Add(tlpSearch, 0, 0);
      tableLayoutPanel1.Controls.Add(chart, 0, 1);
      tableLayoutPanel1.Controls.Add(btnClose, 1, 2);
      tableLayoutPanel1.Controls.Add(btnExport, 0, 2);
      tableLayoutPanel1.Dock = DockStyle.Fill;
      tableLayoutPanel1.Location = new System.Drawing.Point(5, 6);
      tableLayoutPanel1.Name = "tableLayoutPanel1";
      tableLayoutPanel1.RowCount = 3;
      tableLayoutPanel1.RowStyles.Add(new RowStyle());
      tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
      tableLayoutPanel1.RowStyles.Add(new RowStyle());
      tableLayoutPanel1.Size = new System.Drawing.Size(774, 549);
      tableLayoutPanel1.TabIndex = 0;
      // 
      // tlpSearch
      // 
      tlpSearch.AutoSize = true;
      tlpSearch.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      tlpSearch.ColumnCount = 6;
      tableLayoutPanel1.SetColumnSpan(tlpSearch, 2);
      tlpSearch.ColumnStyles.Add(new ColumnStyle());
      tlpSearch.ColumnStyles.Add(new ColumnStyle());
      tlpSearch.ColumnStyles.Add(new ColumnStyle());
      tlpSearch.ColumnStyles.Add(new ColumnStyle());
      tlpSearch.ColumnStyles.Add(new ColumnStyle());
      tlpSearch.ColumnStyles.Add(new ColumnStyle());
      tlpSearch.Controls.Add(dtpFromDate, 1, 0);
      tlpSearch.Controls.Add(lblFrom, 0, 0);
      tlpSearch.Controls.Add(lblTo, 0, 1);
      tlpSearch.Controls.Add(dtpToDate, 1, 1);
      tlpSearch.Controls.Add(dtpFromTime, 2, 0);
      tlpSearch.Controls.Add(dtpToTime, 2, 1);
      tlpSearch.Controls.Add(lblCamera, 3, 0);
      tlpSearch.Controls.Add(cboCameras, 4, 0);
      tlpSearch.Controls.Add(lblGender, 3, 1);
      tlpSearch.Controls.Add(cboGenders, 4, 1);
      tlpSearch.Controls.Add(flpSearch, 5, 0);
      tlpSearch.Dock = DockStyle.Fill;
      tlpSearch.Location = new System.Drawing.Point(3, 3);
      tlpSearch.Name = "tlpSearch";
      tlpSearch.RowCount = 3;
      tlpSearch.RowStyles.Add(new RowStyle());
      tlpSearch.RowStyles.Add(new RowStyle());
      tlpSearch.RowStyles.Add(new RowStyle());
      tlpSearch.Size = new System.Drawing.Size(768, 60);
      tlpSearch.TabIndex = 0;
      // 
      // dtpFromDate
      // 
      dtpFromDate.Anchor = AnchorStyles.Left;
      dtpFromDate.Format = DateTimePickerFormat.Short;
      dtpFromDate.Location = new System.Drawing.Point(50, 3);
      dtpFromDate.MinimumSize = new System.Drawing.Size(4, 24);
      dtpFromDate.Name = "dtpFromDate";
      dtpFromDate.Size = new System.Drawing.Size(81, 24);
      dtpFromDate.TabIndex = 1;
      // 
      // lblFrom
      // 
      lblFrom.Anchor = AnchorStyles.Left;
      lblFrom.AutoSize = true;
      lblFrom.Location = new System.Drawing.Point(3, 8);
      lblFrom.Name = "lblFrom";
      lblFrom.Size = new System.Drawing.Size(41, 13);
      lblFrom.TabIndex = 0;
      lblFrom.Text = "_From:";
      // 
      // lblTo
      // 
      lblTo.Anchor = AnchorStyles.Left;
      lblTo.AutoSize = true;
      lblTo.Location = new System.Drawing.Point(3, 38);
      lblTo.Name = "lblTo";
      lblTo.Size = new System.Drawing.Size(29, 13);
      lblTo.TabIndex = 3;
      lblTo.Text = "_To:";
      // 
      // dtpToDate
      // 
      dtpToDate.Anchor = AnchorStyles.Left;
      dtpToDate.Format = DateTimePickerFormat.Short;
      dtpToDate.Location = new System.Drawing.Point(50, 33);
      dtpToDate.MinimumSize = new System.Drawing.Size(4, 24);
      dtpToDate.Name = "dtpToDate";
      dtpToDate.Size = new System.Drawing.Size(81, 24);
      dtpToDate.TabIndex = 4;
      // 
      // dtpFromTime
      // 
      dtpFromTime.Anchor = AnchorStyles.Left;
      dtpFromTime.Format = DateTimePickerFormat.Time;
      dtpFromTime.Location = new System.Drawing.Point(137, 3);
      dtpFromTime.MinimumSize = new System.Drawing.Size(4, 24);
      dtpFromTime.Name = "dtpFromTime";
      dtpFromTime.ShowUpDown = true;
      dtpFromTime.Size = new System.Drawing.Size(90, 24);
      dtpFromTime.TabIndex = 2;
      // 
      // dtpToTime
      // 
      dtpToTime.Anchor = AnchorStyles.Left;
      dtpToTime.Format = DateTimePickerFormat.Time;
      dtpToTime.Location = new System.Drawing.Point(137, 33);
      dtpToTime.MinimumSize = new System.Drawing.Size(4, 24);
      dtpToTime.Name = "dtpToTime";
      dtpToTime.ShowUpDown = true;
      dtpToTime.Size = new System.Drawing.Size(90, 24);
      dtpToTime.TabIndex = 5;
      // 
      // lblCamera
      // 
      lblCamera.Anchor = AnchorStyles.Left;
      lblCamera.AutoSize = true;
      lblCamera.Location = new System.Drawing.Point(233, 8);
      lblCamera.Name = "lblCamera";
      lblCamera.Size = new System.Drawing.Size(54, 13);
      lblCamera.TabIndex = 6;
      lblCamera.Text = "_Camera:";
      // 
      // cboCameras
      // 
      cboCameras.BackColor = System.Drawing.SystemColors.Window;
      cboCameras.Dock = DockStyle.Fill;
      cboCameras.DropDownStyle = ComboBoxStyle.DropDownList;
      cboCameras.ForeColor = System.Drawing.SystemColors.WindowText;
      cboCameras.FormattingEnabled = true;
      cboCameras.Location = new System.Drawing.Point(293, 3);
      cboCameras.Name = "cboCameras";
      cboCameras.Size = new System.Drawing.Size(174, 21);
      cboCameras.TabIndex = 7;
      // 
      // lblGender
      // 
      lblGender.Anchor = AnchorStyles.Left;
      lblGender.AutoSize = true;
      lblGender.Location = new System.Drawing.Point(233, 38);
      lblGender.Name = "lblGender";
      lblGender.Size = new System.Drawing.Size(52, 13);
      lblGender.TabIndex = 8;
      lblGender.Text = "_Gender:";
      // 
      // cboGenders
      // 
      cboGenders.BackColor = System.Drawing.SystemColors.Window;
      cboGenders.Dock = DockStyle.Fill;
      cboGenders.DropDownStyle = ComboBoxStyle.DropDownList;
      cboGenders.ForeColor = System.Drawing.SystemColors.WindowText;
      cboGenders.FormattingEnabled = true;
      cboGenders.Location = new System.Drawing.Point(293, 33);
      cboGenders.Name = "cboGenders";
      cboGenders.Size = new System.Drawing.Size(174, 21);
      cboGenders.TabIndex = 9;
      // 
      // flpSearch
      // 
      flpSearch.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
      flpSearch.AutoSize = true;
      flpSearch.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      flpSearch.Controls.Add(btnSearch);
      flpSearch.Controls.Add(btnReset);
      flpSearch.Location = new System.Drawing.Point(473, 26);
      flpSearch.Name = "flpSearch";
      tlpSearch.SetRowSpan(flpSearch, 2);
      flpSearch.Size = new System.Drawing.Size(140, 31);
      flpSearch.TabIndex = 10;
      flpSearch.WrapContents = false;
      // 
      // btnSearch
      // 
      btnSearch.Anchor = AnchorStyles.Left;
      btnSearch.AutoSize = true;
      btnSearch.Location = new System.Drawing.Point(3, 3);
      btnSearch.Name = "btnSearch";
      btnSearch.Size = new System.Drawing.Size(64, 25);
      btnSearch.TabIndex = 0;
      btnSearch.Text = "_Search";
      btnSearch.UseVisualStyleBackColor = true;
      btnSearch.Click += btnSearch_Click;
      // 
      // btnReset
      // 
      btnReset.Anchor = AnchorStyles.Left;
      btnReset.AutoSize = true;
      btnReset.Location = new System.Drawing.Point(73, 3);
      btnReset.Name = "btnReset";
      btnReset.Size = new System.Drawing.Size(64, 25);
      btnReset.TabIndex = 1;
      btnReset.Text = "_Reset";
      btnReset.UseVisualStyleBackColor = true;
      btnReset.Click += btnReset_Click;
      // 
      // chart
      // 
      chartArea1.Name = "ChartArea1";
      chart.ChartAreas.Add(chartArea1);
      tableLayoutPanel1.SetColumnSpan(chart, 2);
      chart.Dock = DockStyle.Fill;
      legend1.Name = "Legend1";
      chart.Legends.Add(legend1);
      chart.Location = new System.Drawing.Point(3, 69);
      chart.Name = "chart";
      series1.ChartArea = "ChartArea1";
      series1.Legend = "Legend1";
      series1.Name = "Male";
      series2.ChartArea = "ChartArea1";
      series2.Legend = "Legend1";
      series2.Name = "Female";
      chart.Series.Add(series1);
      chart.Series.Add(series2);
      chart.Size = new System.Drawing.Size(768, 446);
      chart.TabIndex = 1;
      chart.Tag = "DONT_REDRAW";
      chart.Text = "chart1";
      title1.Name = "Title1";
      title1.Text = "_Gender and Age";
      chart.Titles.Add(title1);
      // 
      // btnClose
      // 
      btnClose.Anchor = AnchorStyles.Right;
      btnClose.AutoSize = true;
      btnClose.DialogResult = DialogResult.Cancel;
      btnClose.Location = new System.Drawing.Point(707, 521);
      btnClose.Name = "btnClose";
      btnClose.Size = new System.Drawing.Size(64, 25);
      btnClose.TabIndex = 3;
      btnClose.Text = "_Close";
      btnClose.UseVisualStyleBackColor = true;
      btnClose.Click += btnClose_Click;
      // 
      // btnExport
      // 
      btnExport.Anchor = AnchorStyles.Right;
      btnExport.AutoSize = true;
      btnExport.Enabled = false;
      btnExport.Location = new System.Drawing.Point(637, 521);
      btnExport.Name = "btnExport";
      btnExport.Size = new System.Drawing.Size(64, 25);
      btnExport.TabIndex = 2;
      btnExport.Text = "_Export";
      btnExport.UseVisualStyleBackColor = true;
      btnExport.Click += btnExport_Click;
      // 
      // DemographicsForm
      // 
      AcceptButton = btnSearch;
      AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      AutoScaleMode = AutoScaleMode.Font;
      CancelButton = btnClose;
      ClientSize = new System.Drawing.Size(784, 561);
      Controls.Add(tableLayoutPanel1);
      Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      MinimumSize = new System.Drawing.Size(259, 281);
      Name = "DemographicsForm";
      Padding = new Padding(5, 6, 5, 6);
      StartPosition = FormStartPosition.CenterScreen;
      Text = "Demographics";
      tableLayoutPanel1.ResumeLayout(false);
      tableLayoutPanel1.PerformLayout();
      tlpSearch.ResumeLayout(false);
      tlpSearch.PerformLayout();
      flpSearch.ResumeLayout(false);
      flpSearch.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)chart).EndInit();
      ResumeLayout(false);
    }

    #endregion

    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    private System.Windows.Forms.Button btnClose;
    private System.Windows.Forms.DataVisualization.Charting.Chart chart;
    private System.Windows.Forms.TableLayoutPanel tlpSearch;
    private Vigil.Gui.Ctrl.CustomDateTimePicker dtpFromDate;
    private System.Windows.Forms.Label lblFrom;
    private System.Windows.Forms.Label lblTo;
    private Vigil.Gui.Ctrl.CustomDateTimePicker dtpToDate;
    private System.Windows.Forms.DateTimePicker dtpFromTime;
    private System.Windows.Forms.DateTimePicker dtpToTime;
    private System.Windows.Forms.FlowLayoutPanel flpSearch;
    private System.Windows.Forms.Button btnSearch;
    private System.Windows.Forms.Button btnReset;
    private Vigil.Gui.Ctrl.VigilComboBox cboCameras;
    private Label lblGender;
    private Vigil.Gui.Ctrl.VigilComboBox cboGenders;
    private System.Windows.Forms.Label lblCamera;
    private System.Windows.Forms.Button btnExport;
  }
}
