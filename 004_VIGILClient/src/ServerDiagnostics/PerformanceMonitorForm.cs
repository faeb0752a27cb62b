/*
 * Fetches one server's performance samples for a chosen time window and plots one selected metric
 * as a single line chart, with host details shown in a footer. The Shown event and the Update
 * button call UpdateData, which sends one statistics request, rebuilds perfData from the reply
 * rows and then calls UpdateChart. UpdateChart only reads perfData and the selected combo item, so
 * changing the metric redraws the chart without fetching again. When Live Update is checked, a
 * timer moves the window to the last hour and fetches again every 30 seconds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

using ATLREQUESTLib;
using VIGILClient.VIGILCom.Common;
using VIGILClient.VIGILCom.VigilCommon;

namespace VIGILClient.ServerDiagnostics
{
    public class PerformanceMonitorForm : Vigil.Gui.Forms.FormVigilBase
    {
        #region Vars
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Disposing components also disposes tmrLiveUpdate, because the timer is created with
        /// this.components as its container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private System.Windows.Forms.TableLayoutPanel tableLayoutMain;
        private System.Windows.Forms.Timer tmrLiveUpdate;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart;
        private Vigil.Gui.Ctrl.VigilComboBox cboMetric;
        private System.Windows.Forms.Label lblMetric;
        private System.Windows.Forms.Button btnUpdate;
        private Vigil.Gui.Controls.VigilCheckBox chkLiveUpdate;
        private System.Windows.Forms.DateTimePicker dtpEnd;
        private System.Windows.Forms.Label lblEndTime;
        private System.Windows.Forms.DateTimePicker dtpStart;
        private System.Windows.Forms.Label lblStartTime;
        private System.Windows.Forms.TableLayoutPanel tableLayoutFooter;
        private System.Windows.Forms.Label lblProcessorName;
        private System.Windows.Forms.Label lblProcessorNameValue;
        private System.Windows.Forms.Label lblTotalPhysicalMemory;
        private System.Windows.Forms.Label lblTotalPhysicalMemoryValue;
        private System.Windows.Forms.Label lblLogicalCPUCount;
        private System.Windows.Forms.Label lblLogicalCPUCountValue;
        private System.Windows.Forms.Label lblOS;
        private System.Windows.Forms.Label lblOSValue;
        #endregion
        /// <summary>
        /// The server supplies three things here: the channel for SendRequest, the time zone bias
        /// used to build server-local times, and the description shown in the window title.
        /// </summary>
        public CServer Server { get; private set; }
        #region Init
        /// <summary>
        /// Holds the samples from the last successful fetch, sorted by ServerTime. A failed fetch
        /// leaves it untouched, so switching metrics still redraws the earlier data.
        /// </summary>
        private List<PerfRecord> perfData = new List<PerfRecord>();
        /// <summary>
        /// Kept at 1 or more because UpdateChart divides by it.
        /// </summary>
        private int logicalCPUCount = 1;

        public PerformanceMonitorForm(CServer server)
        {
            Server = server;
            InitializeComponent();
            InitializeVigilForm(false, 120);

            // Times are server-local, meaning UTC shifted by the bias in minutes. For example, a
            // bias of -300 at 15:00 UTC gives an end of 10:00 and a start of 09:00.
            dtpEnd.Value = DateTime.UtcNow.AddMinutes(server.TimeZoneBiasMinutes);
            dtpStart.Value = dtpEnd.Value.AddHours(-1);

            cboMetric.Items.Add(new MetricComboItem { Metric = MetricIndex.VigilCpuUsage });
            cboMetric.Items.Add(new MetricComboItem { Metric = MetricIndex.VigilPrivateBytes });
            cboMetric.Items.Add(new MetricComboItem { Metric = MetricIndex.VigilVirtualBytes });
            cboMetric.Items.Add(new MetricComboItem { Metric = MetricIndex.VigilHandleCount });
            cboMetric.Items.Add(new MetricComboItem { Metric = MetricIndex.VigilThreadCount });
            cboMetric.Items.Add(new MetricComboItem { Metric = MetricIndex.CpuUsage });
            cboMetric.Items.Add(new MetricComboItem { Metric = MetricIndex.MemUsage });
            cboMetric.Items.Add(new MetricComboItem { Metric = MetricIndex.OSDriveWriteBytes });
            // Setting the index fires CboMetric_SelectedIndexChanged while perfData is still
            // empty. That clears the series and sets the titles, and guarantees SelectedItem is
            // non-null for later casts.
            cboMetric.SelectedIndex = 0;

            // Blanks the designer placeholder texts until the first successful fetch fills them.
            lblOSValue.Text = lblTotalPhysicalMemoryValue.Text = lblProcessorNameValue.Text = lblLogicalCPUCountValue.Text = "";
        }

        /// <summary>
        /// Row 0 of the main table is the toolbar. Column 6 is the only stretching column, and it
        /// holds the right-anchored metric label, which keeps the label and combo at the right
        /// edge. The chart spans all 8 columns of row 1 and takes the remaining height, and the
        /// footer in row 2 sizes to its labels.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Title title1 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PerformanceMonitorForm));
            this.tableLayoutMain = new System.Windows.Forms.TableLayoutPanel();
            this.cboMetric = new Vigil.Gui.Ctrl.VigilComboBox();
            this.lblMetric = new System.Windows.Forms.Label();
            this.chart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.chkLiveUpdate = new Vigil.Gui.Controls.VigilCheckBox();
            this.dtpEnd = new System.Windows.Forms.DateTimePicker();
            this.lblEndTime = new System.Windows.Forms.Label();
            this.dtpStart = new System.Windows.Forms.DateTimePicker();
            this.lblStartTime = new System.Windows.Forms.Label();
            this.tableLayoutFooter = new System.Windows.Forms.TableLayoutPanel();
            this.lblOS = new System.Windows.Forms.Label();
            this.lblOSValue = new System.Windows.Forms.Label();
            this.lblTotalPhysicalMemory = new System.Windows.Forms.Label();
            this.lblTotalPhysicalMemoryValue = new System.Windows.Forms.Label();
            this.lblLogicalCPUCount = new System.Windows.Forms.Label();
            this.lblProcessorName = new System.Windows.Forms.Label();
            this.lblLogicalCPUCountValue = new System.Windows.Forms.Label();
            this.lblProcessorNameValue = new System.Windows.Forms.Label();
            this.tmrLiveUpdate = new System.Windows.Forms.Timer(this.components);
            this.tableLayoutMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chart)).BeginInit();
            this.tableLayoutFooter.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutMain
            // 
            this.tableLayoutMain.ColumnCount = 8;
            this.tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutMain.Controls.Add(this.cboMetric, 7, 0);
            this.tableLayoutMain.Controls.Add(this.lblMetric, 6, 0);
            this.tableLayoutMain.Controls.Add(this.chart, 0, 1);
            this.tableLayoutMain.Controls.Add(this.btnUpdate, 5, 0);
            this.tableLayoutMain.Controls.Add(this.chkLiveUpdate, 0, 0);
            this.tableLayoutMain.Controls.Add(this.dtpEnd, 4, 0);
            this.tableLayoutMain.Controls.Add(this.lblEndTime, 3, 0);
            this.tableLayoutMain.Controls.Add(this.dtpStart, 2, 0);
            this.tableLayoutMain.Controls.Add(this.lblStartTime, 1, 0);
            this.tableLayoutMain.Controls.Add(this.tableLayoutFooter, 0, 2);
            this.tableLayoutMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutMain.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutMain.Name = "tableLayoutMain";
            this.tableLayoutMain.Padding = new System.Windows.Forms.Padding(6);
            this.tableLayoutMain.RowCount = 3;
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutMain.Size = new System.Drawing.Size(924, 551);
            this.tableLayoutMain.TabIndex = 0;
            // 
            // cboMetric
            // 
            this.cboMetric.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cboMetric.BackColor = System.Drawing.SystemColors.Window;
            this.cboMetric.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMetric.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cboMetric.FormattingEnabled = true;
            this.cboMetric.Location = new System.Drawing.Point(732, 9);
            this.cboMetric.Name = "cboMetric";
            this.cboMetric.Size = new System.Drawing.Size(183, 21);
            this.cboMetric.TabIndex = 7;
            this.cboMetric.SelectedIndexChanged += new System.EventHandler(this.CboMetric_SelectedIndexChanged);
            // 
            // lblMetric
            // 
            this.lblMetric.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblMetric.AutoSize = true;
            this.lblMetric.Location = new System.Drawing.Point(680, 14);
            this.lblMetric.Name = "lblMetric";
            this.lblMetric.Size = new System.Drawing.Size(46, 13);
            this.lblMetric.TabIndex = 6;
            this.lblMetric.Text = "_Metric:";
            // 
            // chart
            // 
            chartArea1.AxisX.IsLabelAutoFit = false;
            chartArea1.AxisX.LabelStyle.Angle = -30;
            chartArea1.AxisX.LabelStyle.Format = "MM-dd HH:mm";
            chartArea1.AxisX.MajorGrid.LineColor = System.Drawing.Color.LightGray;
            chartArea1.AxisY.MajorGrid.LineColor = System.Drawing.Color.Gray;
            chartArea1.Name = "ChartArea1";
            this.chart.ChartAreas.Add(chartArea1);
            this.tableLayoutMain.SetColumnSpan(this.chart, 8);
            this.chart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chart.Location = new System.Drawing.Point(9, 38);
            this.chart.Name = "chart";
            series1.BorderWidth = 2;
            series1.ChartArea = "ChartArea1";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series1.Color = System.Drawing.Color.Red;
            series1.Name = "Series1";
            series1.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.DateTime;
            this.chart.Series.Add(series1);
            this.chart.Size = new System.Drawing.Size(906, 472);
            this.chart.TabIndex = 8;
            this.chart.Tag = "DONT_REDRAW";
            this.chart.Text = "chart1";
            title1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            title1.Name = "Title1";
            this.chart.Titles.Add(title1);
            // 
            // btnUpdate
            // 
            this.btnUpdate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnUpdate.Location = new System.Drawing.Point(574, 9);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(75, 23);
            this.btnUpdate.TabIndex = 5;
            this.btnUpdate.Text = "_Update";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new System.EventHandler(this.BtnUpdate_Click);
            // 
            // chkLiveUpdate
            // 
            this.chkLiveUpdate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkLiveUpdate.AutoSize = true;
            this.chkLiveUpdate.Location = new System.Drawing.Point(9, 12);
            this.chkLiveUpdate.Name = "chkLiveUpdate";
            this.chkLiveUpdate.Size = new System.Drawing.Size(89, 17);
            this.chkLiveUpdate.TabIndex = 0;
            this.chkLiveUpdate.Text = "_Live Update";
            this.chkLiveUpdate.UseVisualStyleBackColor = true;
            this.chkLiveUpdate.CheckedChanged += new System.EventHandler(this.ChkLiveUpdate_CheckedChanged);
            // 
            // dtpEnd
            // 
            this.dtpEnd.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.dtpEnd.CustomFormat = "yyyy-MM-dd hh:mm:ss tt";
            this.dtpEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpEnd.Location = new System.Drawing.Point(408, 10);
            this.dtpEnd.Name = "dtpEnd";
            this.dtpEnd.Size = new System.Drawing.Size(160, 21);
            this.dtpEnd.TabIndex = 4;
            // 
            // lblEndTime
            // 
            this.lblEndTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblEndTime.AutoSize = true;
            this.lblEndTime.Location = new System.Drawing.Point(342, 14);
            this.lblEndTime.Name = "lblEndTime";
            this.lblEndTime.Size = new System.Drawing.Size(60, 13);
            this.lblEndTime.TabIndex = 3;
            this.lblEndTime.Text = "_End Time:";
            // 
            // dtpStart
            // 
            this.dtpStart.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.dtpStart.CustomFormat = "yyyy-MM-dd hh:mm:ss tt";
            this.dtpStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpStart.Location = new System.Drawing.Point(176, 10);
            this.dtpStart.Name = "dtpStart";
            this.dtpStart.Size = new System.Drawing.Size(160, 21);
            this.dtpStart.TabIndex = 2;
            // 
            // lblStartTime
            // 
            this.lblStartTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblStartTime.AutoSize = true;
            this.lblStartTime.Location = new System.Drawing.Point(104, 14);
            this.lblStartTime.Name = "lblStartTime";
            this.lblStartTime.Size = new System.Drawing.Size(66, 13);
            this.lblStartTime.TabIndex = 1;
            this.lblStartTime.Text = "_Start Time:";
            // 
            // tableLayoutFooter
            // 
            this.tableLayoutFooter.AutoSize = true;
            this.tableLayoutFooter.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutFooter.ColumnCount = 4;
            this.tableLayoutMain.SetColumnSpan(this.tableLayoutFooter, 8);
            this.tableLayoutFooter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutFooter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutFooter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutFooter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutFooter.Controls.Add(this.lblOS, 0, 0);
            this.tableLayoutFooter.Controls.Add(this.lblOSValue, 1, 0);
            this.tableLayoutFooter.Controls.Add(this.lblTotalPhysicalMemory, 0, 1);
            this.tableLayoutFooter.Controls.Add(this.lblTotalPhysicalMemoryValue, 1, 1);
            this.tableLayoutFooter.Controls.Add(this.lblLogicalCPUCount, 2, 1);
            this.tableLayoutFooter.Controls.Add(this.lblProcessorName, 2, 0);
            this.tableLayoutFooter.Controls.Add(this.lblLogicalCPUCountValue, 3, 1);
            this.tableLayoutFooter.Controls.Add(this.lblProcessorNameValue, 3, 0);
            this.tableLayoutFooter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutFooter.Location = new System.Drawing.Point(9, 516);
            this.tableLayoutFooter.Name = "tableLayoutFooter";
            this.tableLayoutFooter.RowCount = 2;
            this.tableLayoutFooter.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutFooter.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutFooter.Size = new System.Drawing.Size(906, 26);
            this.tableLayoutFooter.TabIndex = 9;
            // 
            // lblOS
            // 
            this.lblOS.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblOS.AutoSize = true;
            this.lblOS.Location = new System.Drawing.Point(3, 0);
            this.lblOS.Name = "lblOS";
            this.lblOS.Size = new System.Drawing.Size(103, 13);
            this.lblOS.TabIndex = 0;
            this.lblOS.Text = "_Operating System:";
            // 
            // lblOSValue
            // 
            this.lblOSValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblOSValue.AutoSize = true;
            this.lblOSValue.Location = new System.Drawing.Point(132, 0);
            this.lblOSValue.Name = "lblOSValue";
            this.lblOSValue.Size = new System.Drawing.Size(119, 13);
            this.lblOSValue.TabIndex = 0;
            this.lblOSValue.Text = "operating system value";
            // 
            // lblTotalPhysicalMemory
            // 
            this.lblTotalPhysicalMemory.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblTotalPhysicalMemory.AutoSize = true;
            this.lblTotalPhysicalMemory.Location = new System.Drawing.Point(3, 13);
            this.lblTotalPhysicalMemory.Name = "lblTotalPhysicalMemory";
            this.lblTotalPhysicalMemory.Size = new System.Drawing.Size(123, 13);
            this.lblTotalPhysicalMemory.TabIndex = 0;
            this.lblTotalPhysicalMemory.Text = "_Total Physical Memory:";
            // 
            // lblTotalPhysicalMemoryValue
            // 
            this.lblTotalPhysicalMemoryValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblTotalPhysicalMemoryValue.AutoSize = true;
            this.lblTotalPhysicalMemoryValue.Location = new System.Drawing.Point(132, 13);
            this.lblTotalPhysicalMemoryValue.Name = "lblTotalPhysicalMemoryValue";
            this.lblTotalPhysicalMemoryValue.Size = new System.Drawing.Size(140, 13);
            this.lblTotalPhysicalMemoryValue.TabIndex = 0;
            this.lblTotalPhysicalMemoryValue.Text = "total physical memory value";
            // 
            // lblLogicalCPUCount
            // 
            this.lblLogicalCPUCount.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblLogicalCPUCount.AutoSize = true;
            this.lblLogicalCPUCount.Location = new System.Drawing.Point(465, 13);
            this.lblLogicalCPUCount.Name = "lblLogicalCPUCount";
            this.lblLogicalCPUCount.Size = new System.Drawing.Size(104, 13);
            this.lblLogicalCPUCount.TabIndex = 0;
            this.lblLogicalCPUCount.Text = "_Logical CPU Count:";
            // 
            // lblProcessorName
            // 
            this.lblProcessorName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblProcessorName.AutoSize = true;
            this.lblProcessorName.Location = new System.Drawing.Point(465, 0);
            this.lblProcessorName.Name = "lblProcessorName";
            this.lblProcessorName.Size = new System.Drawing.Size(94, 13);
            this.lblProcessorName.TabIndex = 0;
            this.lblProcessorName.Text = "_Processor Name:";
            // 
            // lblLogicalCPUCountValue
            // 
            this.lblLogicalCPUCountValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblLogicalCPUCountValue.AutoSize = true;
            this.lblLogicalCPUCountValue.Location = new System.Drawing.Point(575, 13);
            this.lblLogicalCPUCountValue.Name = "lblLogicalCPUCountValue";
            this.lblLogicalCPUCountValue.Size = new System.Drawing.Size(115, 13);
            this.lblLogicalCPUCountValue.TabIndex = 0;
            this.lblLogicalCPUCountValue.Text = "logical cpu count value";
            // 
            // lblProcessorNameValue
            // 
            this.lblProcessorNameValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblProcessorNameValue.AutoSize = true;
            this.lblProcessorNameValue.Location = new System.Drawing.Point(575, 0);
            this.lblProcessorNameValue.Name = "lblProcessorNameValue";
            this.lblProcessorNameValue.Size = new System.Drawing.Size(112, 13);
            this.lblProcessorNameValue.TabIndex = 0;
            this.lblProcessorNameValue.Text = "processor name value";
            // 
            // tmrLiveUpdate
            // 
            this.tmrLiveUpdate.Interval = 30000;
            this.tmrLiveUpdate.Tick += new System.EventHandler(this.TmrLiveUpdate_Tick);
            // 
            // PerformanceMonitorForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(924, 551);
            this.Controls.Add(this.tableLayoutMain);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(940, 590);
            this.Name = "PerformanceMonitorForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "_Performance Monitor";
            this.Shown += new System.EventHandler(this.PerformanceMonitorForm_Shown);
            this.tableLayoutMain.ResumeLayout(false);
            this.tableLayoutMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chart)).EndInit();
            this.tableLayoutFooter.ResumeLayout(false);
            this.tableLayoutFooter.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
        #region MISC.

        /// <summary>
        /// Replaces the underscore-prefixed designer texts with localized strings and appends a
        /// colon to each caption label.
        /// </summary>
        protected override void LoadResourceStrings()
        {
            chkLiveUpdate.Text = Vigil.Localization.Languages.GetLanString("IDS_LIVE_UPDATE");
            lblStartTime.Text = Vigil.Localization.Languages.GetLanString("IDS_START_TIME") + ":";
            lblEndTime.Text = Vigil.Localization.Languages.GetLanString("IDS_END_TIME") + ":";
            btnUpdate.Text = Vigil.Localization.Languages.GetLanString("IDS_UPDATE");
            lblMetric.Text = Vigil.Localization.Languages.GetLanString("IDS_METRIC") + ":";
            lblOS.Text = Vigil.Localization.Languages.GetLanString("IDS_OPERATING_SYSTEM") + ":";
            lblTotalPhysicalMemory.Text = Vigil.Localization.Languages.GetLanString("IDS_TOTAL_PHYSICAL_MEMORY") + ":";
            lblProcessorName.Text = Vigil.Localization.Languages.GetLanString("IDS_PROCESSOR_NAME") + ":";
            lblLogicalCPUCount.Text = Vigil.Localization.Languages.GetLanString("IDS_LOGICAL_CPU_COUNT") + ":";
        }
        /// <summary>
        /// On the first call the form is shown as an owned window of parent. If it is already
        /// visible, it is restored and activated instead, so a second copy is never opened.
        /// </summary>
        public void Display(Form parent)
        {
            if (!Visible)
            {
                Text = Vigil.Localization.Languages.GetLanString("IDS_PERFORMANCEMONITOR") + 
                    " [" + 
                    Server.Description + 
                    "]";

                Show(parent);
                CenterToParent();
            }
            else
            {
                WindowState = FormWindowState.Normal;
                Activate();
            }
        }
        #endregion
        /// <summary>
        /// Sends the request for the current picker range and applies the reply to the footer
        /// labels, perfData and the chart.
        /// </summary>
        private void UpdateData(bool showStatus)
        {
            var request = new CRequest { ServerCommand = eCommand.eGetStatisticsInfo };
            ATLPARSERLib.Parser parser;
            // Swaps a reversed range so the request always runs from the earlier time to the later
            // one.
            if (dtpStart.Value > dtpEnd.Value)
            {
                var y = dtpStart.Value;
                dtpStart.Value = dtpEnd.Value;
                dtpEnd.Value = y;
            }

            request.AddParam("Operation", "GetPerformanceMonitorInfo");
            request.AddParam("StartTime", CGlobals.FormatDateTime(dtpStart.Value, true));
            request.AddParam("EndTime", CGlobals.FormatDateTime(dtpEnd.Value, true));


            // showStatus is passed through to SendRequest twice. Button clicks and Shown pass
            // true, while timer ticks pass false.
            parser = Server.SendRequest(request, showStatus, 0, showStatus);

            // Only a reply whose Result is OK changes anything. A null parser or any other result
            // leaves the data, labels and chart as they were.
            if (parser != null && 
                parser.Field(
                    "Result",
                    string.Empty) == "OK")
            {
                perfData.Clear();
                // A missing or non-numeric count converts to 0 and is then raised to 1. For
                // example, "8" gives 8 and "" gives 1.
                logicalCPUCount = Math.Max(
                    Vigil.Utils.NoneExceptionConvert.ToInt32WithDefault(
                        parser.Field("LogicalCPUCount", string.Empty),
                        0),
                    1);
                lblLogicalCPUCountValue.Text = logicalCPUCount.ToString();
                lblProcessorNameValue.Text = parser.Field("ProcessorName", string.Empty);
                lblOSValue.Text = parser.Field("OSProductName", string.Empty) +
                    " " +
                    parser.Field("OSDisplayVersion", string.Empty);

                if (ulong.TryParse(
                        parser.Field("TotalPhysicalMemory", string.Empty),
                        out var totalMemory))
                {
                    // For example, 17179869184 bytes divided by 1024 three times is 16, shown as
                    // "16.00 GB".
                    lblTotalPhysicalMemoryValue.Text = $"{totalMemory / 1024.0 / 1024.0 / 1024.0:0.00} GB";
                }
                else
                {
                    lblTotalPhysicalMemoryValue.Text = string.Empty;
                }

                // Each reply row is one sample. A row whose server_time does not parse is skipped,
                // but MoveNext still runs so the loop moves forward.
                while (!parser.IsEOF())
                {
                    var d = new PerfRecord();
                    if (DateTime.TryParse(
                        parser.Field("server_time", string.Empty),
                        out d.ServerTime))
                    {
                        // Every metric is stored for each kept row, with missing fields becoming
                        // 0. This guarantees that the Data lookup in UpdateChart always finds its
                        // key.
                        d.Data[MetricIndex.CpuUsage] = Vigil.Utils.NoneExceptionConvert.ToLongWithDefault(
                            parser.Field("cpu_usage", string.Empty), 0);
                        // Size fields use integer division by 1024, which truncates; for example,
                        // 2047 becomes 1. GetYAxisTitle labels these metrics in megabytes.
                        d.Data[MetricIndex.MemUsage] = Vigil.Utils.NoneExceptionConvert.ToLongWithDefault(
                            parser.Field("mem_usage", string.Empty), 0) / 
                            1024;
                        d.Data[MetricIndex.MemAvailable] = Vigil.Utils.NoneExceptionConvert.ToLongWithDefault(
                            parser.Field("mem_available", string.Empty), 0) /
                            1024;
                        d.Data[MetricIndex.MemTotal] = Vigil.Utils.NoneExceptionConvert.ToLongWithDefault(
                            parser.Field("mem_total", string.Empty), 0) /
                            1024;
                        d.Data[MetricIndex.VigilCpuUsage] = Vigil.Utils.NoneExceptionConvert.ToLongWithDefault(
                            parser.Field("vigil_cpu_usage", string.Empty), 0);
                        d.Data[MetricIndex.VigilPrivateBytes] = Vigil.Utils.NoneExceptionConvert.ToLongWithDefault(
                            parser.Field("vigil_private_bytes", string.Empty), 0) /
                            1024;
                        d.Data[MetricIndex.VigilHandleCount] = Vigil.Utils.NoneExceptionConvert.ToLongWithDefault(
                            parser.Field("vigil_handle_count", string.Empty), 0);
                        d.Data[MetricIndex.VigilThreadCount] = Vigil.Utils.NoneExceptionConvert.ToLongWithDefault(
                            parser.Field("vigil_thread_count", string.Empty), 0);
                        d.Data[MetricIndex.VigilVirtualBytes] = Vigil.Utils.NoneExceptionConvert.ToLongWithDefault(
                            parser.Field("vigil_virtual_bytes", string.Empty), 0) / 
                            1024;
                        d.Data[MetricIndex.OSDriveWriteBytes] = Vigil.Utils.NoneExceptionConvert.ToLongWithDefault(
                            parser.Field("os_drive_write_bytes", string.Empty), 0) /
                            1024;

                        perfData.Add(d);
                    }
                    parser.MoveNext();
                }

                // Sorting lets the line run left to right and lets UpdateChart treat the first and
                // last items as the range bounds.
                perfData = perfData.OrderBy(d => d.ServerTime).ToList();

                UpdateChart();
            }
        }
        
        /// <summary>
        /// Fetches with status shown once the form is on screen, rather than in the constructor.
        /// </summary>
        private void PerformanceMonitorForm_Shown(object sender, EventArgs e)
        {
            CenterToParent();
            UpdateData(true);
        }

        private void BtnUpdate_Click(object sender, EventArgs e)
        {
            UpdateData(true);
        }
        /// <summary>
        /// These values are the keys of PerfRecord.Data and identify the metric each combo item
        /// stands for.
        /// </summary>
        private enum MetricIndex
        {
            CpuUsage,
            MemUsage,
            MemAvailable,
            MemTotal,
            VigilCpuUsage,
            VigilPrivateBytes,
            VigilHandleCount,
            VigilThreadCount,
            VigilVirtualBytes,
            OSDriveWriteBytes,
        }

        /// <summary>
        /// Rebuilds the single series from perfData for the selected metric, then updates the
        /// pickers and titles.
        /// </summary>
        private void UpdateChart()
        {
            chart.Series[0].Points.Clear();

            var metric = ((MetricComboItem)cboMetric.SelectedItem).Metric;
            foreach (var d in perfData)
            {
                var metricValue = 0.0;
                if (metric == MetricIndex.VigilCpuUsage)
                {
                    // Vigil CPU usage is divided by the logical CPU count, for example 400 on 8
                    // CPUs plots as 50.0. System CPU usage is plotted as received.
                    metricValue = (double)d.Data[metric] / logicalCPUCount;
                }
                else
                {
                    metricValue = d.Data[metric];
                }
                chart.Series[0].Points.AddXY(d.ServerTime, metricValue);
            }

            // After a fetch, the pickers snap to the first and last sample times, so they show the
            // range actually returned. With no samples they keep their values.
            if (perfData.Count > 0)
            {
                dtpStart.Value = perfData[0].ServerTime;
                dtpEnd.Value = perfData[perfData.Count - 1].ServerTime;
            }
            // The X-axis title uses the default DateTime string form of both picker values.
            chart.ChartAreas[0].AxisX.Title = $"{dtpStart.Value} - {dtpEnd.Value}";
            chart.ChartAreas[0].AxisY.Title = GetYAxisTitle(metric);
            chart.Titles[0].Text = cboMetric.Text;
        }
        private void CboMetric_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateChart();
        }
        /// <summary>
        /// Maps a metric to its localized unit label. Drive writes use megabytes per second, and
        /// any metric without a case gets an empty title.
        /// </summary>
        private string GetYAxisTitle(MetricIndex metric)
        {
            switch (metric)
            {
                case MetricIndex.CpuUsage:
                case MetricIndex.VigilCpuUsage:
                    return Vigil.Localization.Languages.GetLanString("IDS_PERCENT_CAP");
                case MetricIndex.MemUsage:
                case MetricIndex.MemAvailable:
                case MetricIndex.MemTotal:
                case MetricIndex.VigilPrivateBytes:
                case MetricIndex.VigilVirtualBytes:
                    return Vigil.Localization.Languages.GetLanString("IDS_MEGABYTES");
                case MetricIndex.VigilHandleCount:
                case MetricIndex.VigilThreadCount:
                    return Vigil.Localization.Languages.GetLanString("IDS_VA_COUNT");
                case MetricIndex.OSDriveWriteBytes:
                    return Vigil.Localization.Languages.GetLanString("IDS_MEGABYTES") + " / s";
            }
            return "";
        }
        /// <summary>
        /// While live updating is on, the manual range controls and the Update button are disabled
        /// because each tick overwrites the range.
        /// </summary>
        private void ChkLiveUpdate_CheckedChanged(object sender, EventArgs e)
        {
            var x = chkLiveUpdate.Checked;

            dtpStart.Enabled = lblStartTime.Enabled =
            dtpEnd.Enabled = lblEndTime.Enabled =
            btnUpdate.Enabled = !x;

            if (x && !tmrLiveUpdate.Enabled)
            {
                // Switching from off to on sets a 1 ms interval so the first refresh happens
                // almost immediately instead of after 30 seconds.
                tmrLiveUpdate.Interval = 1;
            }
            tmrLiveUpdate.Enabled = x;
        }

        private void TmrLiveUpdate_Tick(object sender, EventArgs e)
        {
            // Stops the timer while the fetch runs so no further tick fires mid-fetch. It is
            // restarted afterwards with the normal 30-second interval, which also replaces the 1
            // ms first-tick interval.
            tmrLiveUpdate.Enabled = false;

            // Each tick resets the window to the hour ending at the current server-local time.
            dtpEnd.Value = DateTime.UtcNow.AddMinutes(Server.TimeZoneBiasMinutes);
            dtpStart.Value = dtpEnd.Value.AddHours(-1);

            UpdateData(false);

            tmrLiveUpdate.Interval = 30000;
            tmrLiveUpdate.Enabled = true;
        }

        /// <summary>
        /// ToString supplies both the combo display text and, through cboMetric.Text, the chart
        /// title. A metric without a case shows as an empty string.
        /// </summary>
        private class MetricComboItem
        {
            public MetricIndex Metric;
            public override string ToString()
            {
                switch(Metric)
                {
                    case MetricIndex.CpuUsage: return 
                            Vigil.Localization.Languages.GetLanString("IDS_SYSTEM_CPU_USAGE");
                    case MetricIndex.MemUsage: return 
                            Vigil.Localization.Languages.GetLanString("IDS_SYSTEM_MEMORY_USAGE");
                    case MetricIndex.VigilCpuUsage: return 
                            Vigil.Localization.Languages.GetLanString("IDS_VIGIL_CPU_USAGE");
                    case MetricIndex.VigilPrivateBytes: return 
                            Vigil.Localization.Languages.GetLanString("IDS_VIGIL_PRIVATE_BYTES");
                    case MetricIndex.VigilHandleCount: return 
                            Vigil.Localization.Languages.GetLanString("IDS_VIGIL_HANDLE_COUNT");
                    case MetricIndex.VigilThreadCount: return 
                            Vigil.Localization.Languages.GetLanString("IDS_VIGIL_THREAD_COUNT");
                    case MetricIndex.VigilVirtualBytes: return 
                            Vigil.Localization.Languages.GetLanString("IDS_VIGIL_VIRTUAL_BYTES");
                    case MetricIndex.OSDriveWriteBytes: return 
                            Vigil.Localization.Languages.GetLanString("IDS_OS_DRIVE_WRITES");
                }
                return "";
            }
        }
        /// <summary>
        /// One sample: its server-local time plus a value for each metric, already scaled by
        /// UpdateData.
        /// </summary>
        private class PerfRecord
        {
            public DateTime ServerTime;
            public Dictionary<MetricIndex, long> Data = new Dictionary<MetricIndex, long>();
        }
    }
}
