/*
 * Shows a per-day chart of values in a closable window. A caller creates the form, then calls
 * SetData with a title, a unit label, an inclusive date range and two dictionaries keyed by
 * yyyy-MM-dd strings. SetData stores these and calls LoadChart, which fills the single series with
 * one point per day. Values from tagData take precedence over those from data and are drawn in
 * red, and days found in neither dictionary are plotted as zero. Display shows or restores the
 * form and then focuses it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

using Vigil.Theme;
using Vigil.Localization;

namespace VIGILClient.VPOS.ShiftAnalysis.V1
{
    public class frmDailyChart : ReportForm
    {
        private Dictionary<string, double> data;
        private Dictionary<string, double> tagData;
        private DateTime startDate;
        private DateTime endDate;
        private string unit;

        private IContainer components;
        private Chart chart;
        private TableLayoutPanel tableLayoutMain;
        private Button btnClose;

        /// <summary>
        /// Initializes a new instance of the <see cref="frmDailyChart"/> class.
        /// </summary>
        public frmDailyChart()
        {
            InitializeComponent();

            // Initialize the form
            InitializeVigilForm(false, 120);

            // Only the dark theme changes axis titles, labels and tick marks to white; other
            // themes keep the designer defaults set in InitializeComponent.
            if (VigilThemeManager.CurrentTheme == VigilTheme.Dark)
            {
                // X축 설정 (레이블, 그리드 라인 등)
                chart.ChartAreas[0].AxisX.TitleForeColor = Color.White;
                chart.ChartAreas[0].AxisX.LabelStyle.ForeColor = Color.White;
                chart.ChartAreas[0].AxisX.MajorTickMark.LineColor = Color.White;

                // Y축 설정 (레이블, 그리드 라인 등)
                chart.ChartAreas[0].AxisY.TitleForeColor = Color.White;
                chart.ChartAreas[0].AxisY.LabelStyle.ForeColor = Color.White;
                chart.ChartAreas[0].AxisY.MajorTickMark.LineColor = Color.White;
            }
        }

        /// <summary>
        /// Neither dictionary may be null, because LoadChart calls ContainsKey on both for every
        /// day. Calling this again clears and redraws the chart.
        /// </summary>
        public void SetData(string title, string unit, DateTime startDate, DateTime endDate, Dictionary<string, double> data, Dictionary<string, double> tagData)
        {
            Text = title;
            this.unit = unit;
            this.startDate = startDate;
            this.endDate = endDate;
            this.data = data;
            this.tagData = tagData;
            LoadChart();
        }

        /// <summary>
        /// A minimized form is only restored, a hidden one is shown and repainted, and a visible
        /// one is left as it is. Focus is queued with BeginInvoke so it runs after the messages
        /// raised by showing or restoring.
        /// </summary>
        public override void Display(Form? owner)
        {
            if (WindowState == FormWindowState.Minimized)
            {
                WindowState = FormWindowState.Normal;
            }
            else if (!Visible)
            {
                Show(owner);
                Refresh();
            }

            BeginInvoke(new MethodInvoker(() =>
            {
                Focus();
            }));
        }

        protected override void LoadResourceStrings()
        {
            base.LoadResourceStrings();

            // 다국어 적용
            btnClose.Text = Languages.GetLanString("IDS_CLOSE");
        }

        private void LoadChart()
        {
            // Clear existing points
            chart.Series[0].Points.Clear();

            // i is both the X value and the index of the point just added, which only holds
            // because the series was cleared first.
            int i = 0;

            // Comparing against the day after endDate makes the range inclusive. For example, a
            // start of the 1st and an end of the 3rd gives three points, and a start later than
            // the end gives none.
            for (DateTime date = startDate; date < endDate.AddDays(1); date = date.AddDays(1))
            {
                string key = date.ToString("yyyy-MM-dd");
                // When both dictionaries hold the same day, the tagged value is used.
                double value = tagData.ContainsKey(key) ? tagData[key] : data.ContainsKey(key) ? data[key] : 0;

                chart.Series[0].Points.AddXY(i, value);

                chart.Series[0].Points[i].AxisLabel = key;                

                if (tagData.ContainsKey(key)) 
                {
                    chart.Series[0].Points[i].Color = Color.Red;
                }
                i++;
            }

            chart.ChartAreas[0].AxisX.Title = Languages.GetLanString("IDS_DAY");
            chart.ChartAreas[0].AxisY.Title = unit;
            // This keeps the X axis to about 30 labels: 90 days gives an interval of 3, and
            // anything under 60 days gives 1.
            chart.ChartAreas[0].AxisX.Interval = Math.Max(i / 30, 1);
        }

        private void FrmDailyChart_Load(object sender, EventArgs e)
        {
            CenterToParent();
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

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
            ChartArea chartArea1 = new ChartArea();
            Series series1 = new Series();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmDailyChart));
            this.chart = new Chart();
            this.tableLayoutMain = new TableLayoutPanel();
            this.btnClose = new Button();
            ((ISupportInitialize)this.chart).BeginInit();
            this.tableLayoutMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // chart
            // 
            chartArea1.AxisX.IntervalType = DateTimeIntervalType.Days;
            chartArea1.AxisX.IsLabelAutoFit = false;
            chartArea1.AxisX.LabelStyle.Angle = -45;
            chartArea1.AxisX.LabelStyle.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            chartArea1.AxisX.TitleFont = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            chartArea1.AxisX2.IsLabelAutoFit = false;
            chartArea1.AxisX2.LabelStyle.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            chartArea1.AxisX2.TitleFont = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            chartArea1.AxisY.IsLabelAutoFit = false;
            chartArea1.AxisY.LabelStyle.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            chartArea1.AxisY.TitleFont = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            chartArea1.AxisY2.IsLabelAutoFit = false;
            chartArea1.AxisY2.LabelStyle.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            chartArea1.AxisY2.TitleFont = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            chartArea1.Name = "ChartArea1";
            this.chart.ChartAreas.Add(chartArea1);
            this.tableLayoutMain.SetColumnSpan(this.chart, 2);
            this.chart.Dock = DockStyle.Fill;
            this.chart.Location = new Point(3, 3);
            this.chart.Name = "chart";
            series1.BorderWidth = 3;
            series1.ChartArea = "ChartArea1";
            series1.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            series1.Name = "Series1";
            series1.YValuesPerPoint = 6;
            this.chart.Series.Add(series1);
            this.chart.Size = new Size(766, 314);
            this.chart.TabIndex = 0;
            this.chart.Text = "chart1";
            // 
            // tableLayoutMain
            // 
            this.tableLayoutMain.ColumnCount = 2;
            this.tableLayoutMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutMain.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutMain.Controls.Add(this.chart, 0, 0);
            this.tableLayoutMain.Controls.Add(this.btnClose, 1, 1);
            this.tableLayoutMain.Dock = DockStyle.Fill;
            this.tableLayoutMain.Location = new Point(6, 6);
            this.tableLayoutMain.Name = "tableLayoutMain";
            this.tableLayoutMain.RowCount = 2;
            this.tableLayoutMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutMain.RowStyles.Add(new RowStyle());
            this.tableLayoutMain.Size = new Size(772, 349);
            this.tableLayoutMain.TabIndex = 1;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = AnchorStyles.Right;
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.btnClose.Location = new Point(694, 323);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(75, 23);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "_Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.BtnClose_Click);
            // 
            // frmDailyChart
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new Size(784, 361);
            this.Controls.Add(this.tableLayoutMain);
            this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.MinimizeBox = false;
            this.MinimumSize = new Size(800, 400);
            this.Name = "frmDailyChart";
            this.Padding = new Padding(6);
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "_Daily Chart";
            this.Load += new EventHandler(this.FrmDailyChart_Load);
            ((ISupportInitialize)this.chart).EndInit();
            this.tableLayoutMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
