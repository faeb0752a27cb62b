/*
 * Shows one cashier's shift analysis as a grid with one row per day: the date, the transaction
 * count, the number of tagged rules, then one link column per rule. SetData stores the caller's
 * dictionaries and calls DisplayData, which rebuilds the columns and rows and records the tagged
 * cells in gold. Clicking a rule cell opens a data view for that day's POS parser, and clicking a
 * column header charts that column by date. The data view and chart windows follow this form when
 * it is hidden, minimized or restored, and playback events from the data view are raised again
 * from this form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ATLPARSERLib;
using Vigil.Gui.Controls;
using Vigil.Theme.Drawing;
using Vigil.Utils;
using VIGILClient.Utils;
using VIGILClient.VIGILCom.VigilCommon;

namespace VIGILClient.VPOS.ShiftAnalysis.V1
{
    public class frmShiftAnalysisCashierReport : ReportForm
    {
        /// <summary>
        /// Counts the date, transactions and tags columns; rule i sits at grid column i +
        /// FIXED_COLUMNS, and the click handler subtracts it to get back to rules[i].
        /// </summary>
        private const int FIXED_COLUMNS = 3;

        private frmShiftAnalysisDataView dataViewForm;
        private frmDailyChart dailyChartForm;

        private DateTime startDate;
        private DateTime endDate;
        private string cashier;
        private List<ShiftAnalysisRule> rules;
        private Dictionary<string, Dictionary<ShiftAnalysisRule, ShiftAnalysisRuleData>> dailyDataByRule;
        /// <summary>
        /// Keyed by the same date text as grid column 0, then by a rule's DataSource; the click
        /// handler indexes both levels directly, so each shown date must hold every rule's data
        /// source.
        /// </summary>
        private Dictionary<string, Dictionary<string, Parser>> dailyPOSDataByDataSource;
        /// <summary>
        /// Rule cells painted gold because the rule has tags for the cashier. Clicks use it to send
        /// the audit event and pass tags, and charts use it to split values; it is cleared on each
        /// DisplayData.
        /// </summary>
        private readonly List<DataGridViewCell> tagCells = new List<DataGridViewCell>();
        /// <summary>
        /// CellFormatting compares against this colour, so the alternating row colour never
        /// replaces the gold.
        /// </summary>
        private readonly Color tagColor = Color.Gold;
        private Dictionary<string, int> dailyTransactions;

        private IContainer? components = null;
        private Button btnClose;
        private TableLayoutPanel tableLayoutMain;
        private VigilDataGridView dgReport;
        private Button btnExport;
        private Button btnEmail;
        private Color alternatingRowColor = Color.FromArgb(50, 52, 67);

        public event EventHandler<PlaybackEventLoadedArgs>? PlaybackLoaded;

        public frmShiftAnalysisCashierReport(CServer server)
            : base(server)
        {
            InitializeComponent();
            InitializeVigilForm(false, 120);
        }

        /// <summary>
        /// The fields are set before DisplayData runs because it reads all of them; calling this
        /// again rebuilds the whole grid.
        /// </summary>
        public void SetData(DateTime startDate, DateTime endDate, string cashier, List<ShiftAnalysisRule> rules,
            Dictionary<string, Dictionary<ShiftAnalysisRule, ShiftAnalysisRuleData>> dailyDataByRule, Dictionary<string, Dictionary<string, Parser>>dailyPOSDataByExeception, Dictionary<string, int> dailyTransactions)
        {
            this.startDate = startDate;
            this.endDate = endDate;
            this.cashier = cashier;
            this.rules = rules;
            this.dailyDataByRule = dailyDataByRule;
            dailyPOSDataByDataSource = dailyPOSDataByExeception;
            this.dailyTransactions = dailyTransactions;

            Text = Vigil.Localization.Languages.GetLanString("IDS_SHIFT_ANALYSIS_CASHIER_REPORT") + " [" + Server.Description + "] - " + cashier;

            DisplayData();
        }

        /// <summary>
        /// Shows a hidden form or restores a minimized one. Focus is posted with BeginInvoke so it
        /// runs after the messages raised by showing have been handled.
        /// </summary>
        public override void Display(Form owner)
        {
            if (!Visible)
            {
                Show(owner);
                Refresh();
            }
            else if (WindowState == FormWindowState.Minimized)
            {
                WindowState = FormWindowState.Normal;
            }

            BeginInvoke(() =>
            {
                Focus();
            });
        }

        protected override void LoadResourceStrings()
        {
            base.LoadResourceStrings();

            this.btnExport.Text = Vigil.Localization.Languages.GetLanString("IDS_PR_EXPORT_REPORT");
            this.btnEmail.Text = Vigil.Localization.Languages.GetLanString("IDS_PR_EMAIL_REPORT");
            this.btnClose.Text = Vigil.Localization.Languages.GetLanString("IDS_CLOSE");
        }

        private void UpdateButtons()
        {
            // Export and email stay disabled while the grid has no rows.
            btnExport.Enabled = btnEmail.Enabled = dgReport.RowCount > 0;
        }

        /// <summary>
        /// Rebuilds every column. The three fixed columns are frozen so they stay visible during
        /// horizontal scrolling, and rule columns follow the order of rules, which both DisplayData
        /// and the click handler depend on.
        /// </summary>
        private void InitializeGrid()
        {
            dgReport.Columns.Clear();

            dgReport.Columns.Add(new DataGridViewColumn
            {
                CellTemplate = new DataGridViewTextBoxCell(),
                DefaultCellStyle = new DataGridViewCellStyle(),
                HeaderText = Vigil.Localization.Languages.GetLanString("IDS_DATE"),
                ReadOnly = true,
                Frozen = true,
                SortMode = DataGridViewColumnSortMode.Automatic
            });

            DataGridViewColumn column = new DataGridViewColumn()
            {
                CellTemplate = new DataGridViewTextBoxCell(),
                DefaultCellStyle = new DataGridViewCellStyle { Alignment = DataGridViewContentAlignment.MiddleRight },
                HeaderText = Vigil.Localization.Languages.GetLanString("IDS_TRANSACTIONS"),
                ReadOnly = true,
                Frozen = true,
                SortMode = DataGridViewColumnSortMode.Automatic
            };

            column.HeaderCell.Style = new DataGridViewCellStyle { Alignment = DataGridViewContentAlignment.MiddleRight };
            dgReport.Columns.Add(column);

            column = new DataGridViewColumn
            {
                CellTemplate = new DataGridViewTextBoxCell(),
                DefaultCellStyle = new DataGridViewCellStyle { Alignment = DataGridViewContentAlignment.MiddleRight },
                HeaderText = Vigil.Localization.Languages.GetLanString("IDS_TAGS"),
                ReadOnly = true,
                Frozen = true,
                SortMode = DataGridViewColumnSortMode.Automatic
            };

            column.HeaderCell.Style = new DataGridViewCellStyle { Alignment = DataGridViewContentAlignment.MiddleRight };
            dgReport.Columns.Add(column);

            foreach (ShiftAnalysisRule rule in rules)
            {
                // Link colours start as the plain text colour, and CellFormatting then picks a
                // colour that can be read on the cell's background.
                DataGridViewLinkColumn linkColumn = new()
                {
                    CellTemplate = new DataGridViewLinkCell(),
                    DefaultCellStyle = new DataGridViewCellStyle { Alignment = DataGridViewContentAlignment.MiddleRight },
                    HeaderText = rule.Name,
                    ReadOnly = true,
                    SortMode = DataGridViewColumnSortMode.Automatic,
                    LinkColor = dgReport.DefaultCellStyle.ForeColor,
                    VisitedLinkColor = dgReport.DefaultCellStyle.ForeColor
                };

                linkColumn.HeaderCell.Style = new DataGridViewCellStyle { Alignment = DataGridViewContentAlignment.MiddleRight };
                dgReport.Columns.Add(linkColumn);
            }
        }

        private void DisplayData()
        {
            this.InitializeGrid();

            tagCells.Clear();

            // Rows
            foreach (string date in dailyTransactions.Keys)
            {
                List<string> cellList = new List<string>
                {
                    date,
                    dailyTransactions[date].ToString(),
                    string.Empty,
                };

                List<bool> tagList = new List<bool>();

                // If the day has no rule data, the row holds just the three fixed values, so the
                // rule cells stay blank and tagList stays empty.
                if (dailyDataByRule.ContainsKey(date))
                {
                    Dictionary<ShiftAnalysisRule, ShiftAnalysisRuleData> ruleData = dailyDataByRule[date];

                    foreach (ShiftAnalysisRule rule in rules)
                    {
                        // A missing rule or one with no data for this cashier still adds a blank
                        // cell and a false tag, which keeps cellList and tagList aligned with the
                        // rule columns.
                        if (!ruleData.ContainsKey(rule) || !ruleData[rule].HasData(cashier))
                        {
                            cellList.Add(string.Empty);
                            tagList.Add(false);
                        }
                        else
                        {
                            ShiftAnalysisRuleData data = ruleData[rule];
                            double count = data.GetData(cashier);
                            string countStringFormat = data.GetDataStringFormat();
                            cellList.Add(count.ToString(countStringFormat));
                            tagList.Add(data.GetTagCount(cashier) > 0);
                        }
                    }
                }

                int rowIndex = dgReport.Rows.Add(cellList.ToArray());
                int tagCount = 0;

                // tagList index i maps to grid column i + 3. For example, tags [false, true]
                // colour column 4 gold, give a tagCount of 1, and put "1" in the tags column.
                for (int i = 0; i < tagList.Count; ++i)
                {
                    if (!tagList[i])
                    {
                        continue;
                    }

                    ++tagCount;

                    dgReport[i + FIXED_COLUMNS, rowIndex].Style.BackColor = tagColor;
                    tagCells.Add(dgReport[i + FIXED_COLUMNS, rowIndex]);
                }

                // The tags column is left blank instead of showing 0.
                dgReport[2, rowIndex].Value = tagCount > 0 ? tagCount.ToString() : "";
            }

            dgReport.AutoResizeColumns();
            dgReport.ClearSelection();

            UpdateButtons();
        }

        private void DataViewForm_PlaybackLoaded(object? sender, PlaybackEventLoadedArgs e)
        {
            PlaybackLoaded?.Invoke(this, e);
        }

        private void FrmShiftAnalysisReport_Load(object sender, EventArgs e)
        {
            this.CenterToParent();
        }

        private void FrmShiftAnalysisCashierReport_VisibleChanged(object? sender, EventArgs e)
        {
            // The open child windows are shown or hidden along with this form.
            if (dataViewForm != null && !dataViewForm.IsDisposed)
            {
                dataViewForm.Visible = Visible;
            }

            if (dailyChartForm != null && !dailyChartForm.IsDisposed)
            {
                dailyChartForm.Visible = Visible;
            }
        }

        private void FrmShiftAnalysisReport_Resize(object? sender, EventArgs e)
        {
            // Minimizing hides the child windows. Any other resize shows again every live child
            // window that is hidden, owned by this form.
            if (WindowState == FormWindowState.Minimized)
            {
                if (dataViewForm != null && !dataViewForm.IsDisposed && dataViewForm.Visible)
                {
                    dataViewForm.Hide();
                }

                if (dailyChartForm != null && !dailyChartForm.IsDisposed && dailyChartForm.Visible)
                {
                    dailyChartForm.Hide();
                }
            }
            else
            {
                if (dataViewForm != null && !dataViewForm.IsDisposed && !dataViewForm.Visible)
                {
                    dataViewForm.Show(this);
                }

                if (dailyChartForm != null && !dailyChartForm.IsDisposed && !dailyChartForm.Visible)
                {
                    dailyChartForm.Show(this);
                }
            }
        }

        private void FrmShiftAnalysisCashierReport_FormClosed(object? sender, FormClosedEventArgs e)
        {
            // Gives focus back to the owner window when the report closes.
            if (Owner != null && !Owner.IsDisposed)
            {
                Owner.Activate();
            }
        }

        private void DgReport_CellContentClick(object? sender, DataGridViewCellEventArgs e)
        {
            // Ignores header clicks (row -1) and the fixed columns, so only rule link cells open
            // the data view.
            if (e.RowIndex < 0 || e.ColumnIndex < FIXED_COLUMNS)
            {
                return;
            }

            string date = dgReport[0, e.RowIndex].Value.ToString();
            ShiftAnalysisRule rule = rules[e.ColumnIndex - FIXED_COLUMNS];
            Parser posData = dailyPOSDataByDataSource[date][rule.DataSource];

            // The data view is reused while it is alive, and the handler is attached only when the
            // form is created, so each playback event is raised once.
            if (dataViewForm == null || dataViewForm.IsDisposed)
            {
                dataViewForm = new frmShiftAnalysisDataView(Server);
                dataViewForm.PlaybackLoaded += new EventHandler<PlaybackEventLoadedArgs>(DataViewForm_PlaybackLoaded);
            }

            List<string> tags = null;

            // Only gold cells send the tag viewed audit event and pass the day as the tag filter;
            // other cells pass null tags.
            if (tagCells.Contains(dgReport[e.ColumnIndex, e.RowIndex]))
            {
                CUserAudit.SendUserAuditShiftAnalysisTagViewedEvent(Server, cashier, rule.Name, date);
                tags = new List<string> { date };
            }

            dataViewForm.Display(startDate, endDate, posData, cashier, rule.Name, true, null, rule, this, tags, false);
        }

        private void DgReport_CellFormatting(object? sender, DataGridViewCellFormattingEventArgs e)
        {
            // Columns above 2 are the rule link columns, so the casts hold. The link colour is
            // matched for contrast to the cell's background colour, using the selection colour
            // when the cell is selected.
            if (e.ColumnIndex > 2)
            {
                DataGridViewLinkColumn column = (DataGridViewLinkColumn)dgReport.Columns[e.ColumnIndex];
                DataGridViewLinkCell cell = (DataGridViewLinkCell)dgReport[e.ColumnIndex, e.RowIndex];

                cell.LinkColor = ThemeUtility.FindaProperForegroundColor(cell.Selected ? dgReport.DefaultCellStyle.SelectionForeColor : column.LinkColor,
                    cell.Style.BackColor);

                cell.VisitedLinkColor = cell.LinkColor;
            }

            // Odd rows get the themed alternating colour unless the cell is gold.
            if (e.RowIndex % 2 == 1 && e.CellStyle.BackColor != tagColor)
            {
                e.CellStyle.BackColor = alternatingRowColor;
            }
        }

        private void BtnExport_Click(object? sender, EventArgs e)
        {
            DataGridHelper.ExportCSV(dgReport, this);
        }

        private void BtnEmail_Click(object? sender, EventArgs e)
        {
            DateTime startDate = this.startDate;
            // Moves the end to the last second of that day: an end at midnight becomes 23:59:59 of
            // the same day, so the whole final day is covered.
            DateTime endDate = this.endDate.AddDays(1).AddSeconds(-1);

            EmailReport(dgReport, startDate, endDate);
        }

        private void BtnClose_Click(object? sender, EventArgs e)
        {
            Close();
        }

        private void DgReport_ColumnHeaderMouseClick(object? sender, DataGridViewCellMouseEventArgs e)
        {
            // The date column is excluded because it is the chart's key, and an empty grid is not
            // charted.
            if (e.ColumnIndex > 0 && dgReport.Rows.Count > 0)
            {
                Dictionary<string, double> data = new Dictionary<string, double>();
                Dictionary<string, double> emptyData = new Dictionary<string, double>();

                for (int i = 0; i < dgReport.Rows.Count; ++i)
                {
                    string value = dgReport[e.ColumnIndex, i].Value?.ToString() ?? string.Empty;

                    // A leading non-digit such as a currency sign is dropped, so "$12.50" charts
                    // as 12.5. Blank or unparsable text becomes 0.
                    if (value.Length > 0 && !char.IsDigit(value[0]))
                    {
                        value = value.Substring(1);
                    }

                    // Gold cells go to the second series and all others go to the first. The fixed
                    // columns are never in tagCells, so their values all go to data.
                    if (tagCells.Contains(dgReport[e.ColumnIndex, i]))
                    {
                        emptyData[dgReport[0, i].Value.ToString()] = NoneExceptionConvert.ToDoubleWithDefault(value, 0);
                    }
                    else
                    {
                        data[dgReport[0, i].Value.ToString()] = NoneExceptionConvert.ToDoubleWithDefault(value, 0);
                    }
                }

                string legend = dgReport.Columns[e.ColumnIndex].HeaderText;

                if (dailyChartForm == null || dailyChartForm.IsDisposed)
                {
                    dailyChartForm = new frmDailyChart();
                }

                dailyChartForm.SetData(Text, legend, startDate, endDate, data, emptyData);
                dailyChartForm.Display(this);
            }
        }

        private void DgReport_MouseMove(object? sender, MouseEventArgs e)
        {
            // Shows a hand cursor over the column headers that can be charted (column 1 and up),
            // matching the rule in the header click handler.
            DataGridView.HitTestInfo hti = dgReport.HitTest(e.X, e.Y);

            if (hti.RowIndex == -1 && hti.ColumnIndex >= 1 && hti.ColumnIndex <= dgReport.Columns.Count - 1)
            {
                dgReport.Cursor = Cursors.Hand;
            }
            else
            {
                dgReport.Cursor = Cursors.Default;
            }
        }

        private void DgReport_CellPainting(object? sender, DataGridViewCellPaintingEventArgs e)
        {
            // The tags column is painted normally, and then a 3-pixel black line is drawn at its
            // right edge to divide the fixed columns from the rule columns. Handled stops the
            // default painting from drawing over it.
            if (e.ColumnIndex == 2)
            {
                e.Paint(e.CellBounds, DataGridViewPaintParts.All);

                using (Pen pen = new Pen(Brushes.Black, 3))
                {
                    // The line is moved in by the pen width so it stays inside the cell bounds.
                    int x = e.CellBounds.X + e.CellBounds.Width - 3;
                    e.Graphics.DrawLine(pen, new Point(x, e.CellBounds.Y), new Point(x, e.CellBounds.Y + e.CellBounds.Height));
                }

                e.Handled = true;
            }
        }

        protected override void LoadResourceIcons()
        {
            // Replaces the default alternating colour with the theme's colour.
            alternatingRowColor = ClassicThemePaint.AternatingRowColor;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Sets up the grid across all three layout columns in the stretching middle row, with
        /// export, email and close in the bottom row. Close is the CancelButton, so Escape closes
        /// the form, and export and email start disabled until UpdateButtons enables them.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle gridAlternateCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmShiftAnalysisCashierReport));
            btnClose = new Button();
            tableLayoutMain = new TableLayoutPanel();
            dgReport = new VigilDataGridView();
            btnExport = new Button();
            btnEmail = new Button();
            tableLayoutMain.SuspendLayout();
            ((ISupportInitialize)dgReport).BeginInit();
            SuspendLayout();
            // 
            // btnClose
            // 
            btnClose.Anchor = AnchorStyles.Right;
            btnClose.AutoSize = true;
            btnClose.DialogResult = DialogResult.Cancel;
            btnClose.Location = new Point(796, 325);
            btnClose.Name = "btnClose";
            btnClose.Size = new Size(75, 23);
            btnClose.TabIndex = 4;
            btnClose.Text = "_Close";
            btnClose.UseVisualStyleBackColor = true;
            btnClose.Click += BtnClose_Click;
            // 
            // tableLayoutMain
            // 
            tableLayoutMain.AutoSize = true;
            tableLayoutMain.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tableLayoutMain.ColumnCount = 3;
            tableLayoutMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutMain.ColumnStyles.Add(new ColumnStyle());
            tableLayoutMain.ColumnStyles.Add(new ColumnStyle());
            tableLayoutMain.Controls.Add(dgReport, 0, 1);
            tableLayoutMain.Controls.Add(btnExport, 0, 2);
            tableLayoutMain.Controls.Add(btnClose, 2, 2);
            tableLayoutMain.Controls.Add(btnEmail, 1, 2);
            tableLayoutMain.Dock = DockStyle.Fill;
            tableLayoutMain.Location = new Point(5, 5);
            tableLayoutMain.Name = "tableLayoutMain";
            tableLayoutMain.RowCount = 3;
            tableLayoutMain.RowStyles.Add(new RowStyle());
            tableLayoutMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutMain.RowStyles.Add(new RowStyle());
            tableLayoutMain.Size = new Size(874, 351);
            tableLayoutMain.TabIndex = 0;
            // 
            // dgReport
            // 
            dgReport.AllowUserToAddRows = false;
            dgReport.AllowUserToDeleteRows = false;
            dgReport.AllowUserToResizeRows = false;
            dgReport.AlternatingRowsDefaultCellStyle = gridAlternateCellStyle;
            dgReport.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            tableLayoutMain.SetColumnSpan(dgReport, 3);
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            dgReport.DefaultCellStyle = dataGridViewCellStyle2;
            dgReport.Dock = DockStyle.Fill;
            dgReport.Location = new Point(3, 3);
            dgReport.Name = "dgReport";
            dgReport.ReadOnly = true;
            dgReport.RowHeadersVisible = false;
            dgReport.RowsDefaultCellStyle = dataGridViewCellStyle3;
            dgReport.Size = new Size(868, 316);
            dgReport.TabIndex = 1;
            dgReport.Tag = "DONT_REDRAW";
            dgReport.CellContentClick += DgReport_CellContentClick;
            dgReport.CellFormatting += DgReport_CellFormatting;
            dgReport.CellPainting += DgReport_CellPainting;
            dgReport.ColumnHeaderMouseClick += DgReport_ColumnHeaderMouseClick;
            dgReport.MouseMove += DgReport_MouseMove;
            // 
            // btnExport
            // 
            btnExport.Anchor = AnchorStyles.Right;
            btnExport.AutoSize = true;
            btnExport.Enabled = false;
            btnExport.Location = new Point(610, 325);
            btnExport.Name = "btnExport";
            btnExport.Size = new Size(91, 23);
            btnExport.TabIndex = 2;
            btnExport.Text = "_Export Report";
            btnExport.UseVisualStyleBackColor = true;
            btnExport.Click += BtnExport_Click;
            // 
            // btnEmail
            // 
            btnEmail.Anchor = AnchorStyles.Right;
            btnEmail.AutoSize = true;
            btnEmail.Enabled = false;
            btnEmail.Location = new Point(707, 325);
            btnEmail.Name = "btnEmail";
            btnEmail.Size = new Size(83, 23);
            btnEmail.TabIndex = 3;
            btnEmail.Text = "_Email Report";
            btnEmail.UseVisualStyleBackColor = true;
            btnEmail.Click += BtnEmail_Click;
            // 
            // frmShiftAnalysisCashierReport
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            CancelButton = btnClose;
            ClientSize = new Size(884, 361);
            Controls.Add(tableLayoutMain);
            DisableAutoTabOrder = true;
            Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            Icon = ((Icon)(resources.GetObject("$this.Icon")));
            MinimumSize = new Size(900, 400);
            Name = "frmShiftAnalysisCashierReport";
            Padding = new Padding(5);
            StartPosition = FormStartPosition.CenterParent;
            Text = "_Shift Analysis Report";
            FormClosed += FrmShiftAnalysisCashierReport_FormClosed;
            Load += FrmShiftAnalysisReport_Load;
            VisibleChanged += FrmShiftAnalysisCashierReport_VisibleChanged;
            Resize += FrmShiftAnalysisReport_Resize;
            tableLayoutMain.ResumeLayout(false);
            tableLayoutMain.PerformLayout();
            ((ISupportInitialize)dgReport).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
