/*
 * Shows one cashier's shift analysis as a grid with one row per key of dailyTransactions and one
 * column per rule, after three fixed per-day columns. SetData stores the caller's collections and
 * calls DisplayData. DisplayData rebuilds the columns through InitializeGrid, fills the rows,
 * highlights tagged cells and records them in tagCells. Clicking a rule cell opens or reuses a
 * data view form with that day's POS data and forwards its PlaybackLoaded event. Clicking a column
 * header opens or reuses a daily chart, with tagged and untagged values kept apart. Both child
 * forms follow this form's visibility and minimize state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VIGILClient.Utils;
using VIGILClient.VIGILCom.VigilCommon;
using Vigil.Gui;
using Vigil.Gui.Controls;
using Vigil.Localization;
using Vigil.Theme.Drawing;
using Vigil.Utils;
using frmDailyChart = VIGILClient.VPOS.ShiftAnalysis.V1.frmDailyChart;

namespace VIGILClient.VPOS.ShiftAnalysis.V2 {

    #region frmShiftAnalysisCashierReport

    /// <summary>
    /// Display Shift Analysis report data
    /// </summary>
    public class frmShiftAnalysisCashierReport : ReportForm {
        /// <summary>
        /// Rule i in rules sits at grid column i + 3; the tagging loop and the click handler both
        /// use this offset to map between rules and columns.
        /// </summary>
        const int FIXED_COLUMNS = 3;

        /// <summary>
        /// Created on first cell click and reused until disposed.
        /// </summary>
        frmShiftAnalysisDataView dataViewForm = null;
        /// <summary>
        /// Created on first header click and reused until disposed.
        /// </summary>
        frmDailyChart dailyChartForm = null;
        DateTime startDate;
        DateTime endDate;
        string cashier;
        List<ShiftAnalysisRule> rules;
        /// <summary>
        /// The same yyyyMMdd date string that appears in a row's first cell is also the key into
        /// dailyPOSDataByDataSource when a cell is clicked.
        /// </summary>
        Dictionary<string, Dictionary<ShiftAnalysisRule, ShiftAnalysisRuleData>> dailyDataByRule;
        Dictionary<string, Dictionary<string, ATLPARSERLib.Parser>> dailyPOSDataByDataSource;
        Dictionary<string, int> dailyTransactions;
        /// <summary>
        /// Holds the highlighted rule cells and is cleared on each DisplayData. Membership decides
        /// whether a click passes transaction IDs and whether a value is charted as bad.
        /// </summary>
        List<System.Windows.Forms.DataGridViewCell> tagCells = [];
        /// <summary>
        /// CellFormatting compares against this colour, so tagged cells keep it instead of taking
        /// the alternating row colour.
        /// </summary>
        Color tagColor = Color.Gold;
        /// <summary>
        /// Overwritten with the theme colour in LoadResourceIcons.
        /// </summary>
        Color alternatingRowColor = Color.FromArgb(50, 52, 67);
        ShiftAnalysisReportSettings reportSettings;

        private IContainer components = null;
        private Button btnClose;
        private TableLayoutPanel tableLayoutMain;
        private VigilDataGridView dgReport;
        private Button btnExport;
        private Button btnEmail;

        /// <summary>
        /// Raised with the data view form's arguments, but with this form as the sender.
        /// </summary>
        public event EventHandler<PlaybackEventLoadedArgs> PlaybackLoaded;

        public frmShiftAnalysisCashierReport(CServer server, ShiftAnalysisReportSettings reportSettings) : base(server) {
            // Stored before the form is built and handed to each data view form this report
            // creates.
            this.reportSettings = reportSettings;
            InitializeComponent();
            InitializeVigilForm(false, 120);
        }

        /// <summary>
        /// Set what data to dispaly in the form
        /// </summary>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <param name="cashier"></param>
        /// <param name="rules"></param>
        /// <param name="dailyDataByRule">key: yyyyMMdd, value: a disctionary that maping a rule to it's daily data</param>
        /// <param name="dailyPOSDataByExeception">key: yyyyMMdd, value: a dictionary that maping a data source to it's POS data</param>
        /// <param name="dailyTransactions">key: yyyyMMdd, number of transactions</param>
        public void SetData(DateTime startDate, DateTime endDate, string cashier, List<ShiftAnalysisRule> rules, Dictionary<string, Dictionary<ShiftAnalysisRule, ShiftAnalysisRuleData>> dailyDataByRule, Dictionary<string, Dictionary<string, ATLPARSERLib.Parser>> dailyPOSDataByExeception, Dictionary<string, int> dailyTransactions) {
            // SetData must run before any grid event fires, because the click, header and painting
            // handlers index rules and these dictionaries.
            this.startDate = startDate;
            this.endDate = endDate;
            this.cashier = cashier;
            this.rules = rules;
            this.dailyDataByRule = dailyDataByRule;
            this.dailyPOSDataByDataSource = dailyPOSDataByExeception;
            this.dailyTransactions = dailyTransactions;

            Text = Languages.GetLanString("IDS_SHIFT_ANALYSIS_CASHIER_REPORT") + $" [{Server.Description}] - {cashier}";

            // Each call rebuilds columns and rows from scratch.
            DisplayData();
        }

        public override void Display(Form owner) {
            // Shows the form when hidden, restores it when minimized, and otherwise leaves it as
            // is. The focus call is queued through BeginInvoke so it runs after pending window
            // messages.
            if (!Visible) {
                Show(owner);
                Refresh();
            } else if (WindowState == FormWindowState.Minimized) {
                WindowState = FormWindowState.Normal;
            }
            BeginInvoke(() => { Focus(); });
        }

        /// <summary>
        /// Resoure String Loading
        /// </summary>
        protected override void LoadResourceStrings() {
            base.LoadResourceStrings();

            btnExport.Text = Languages.GetLanString("IDS_PR_EXPORT_REPORT");
            btnEmail.Text = Languages.GetLanString("IDS_PR_EMAIL_REPORT");
            btnClose.Text = Languages.GetLanString("IDS_CLOSE");
        }

        private void UpdateButtons() {
            // With no rows, for example an empty dailyTransactions, both buttons stay disabled.
            btnExport.Enabled = btnEmail.Enabled = (dgReport.RowCount > 0);
        }

        private void InitializeGrid() {
            // Clearing first keeps repeated SetData calls from appending a second set of columns.
            dgReport.Columns.Clear();

            //first 3 columns, about a day: Date, Transatcions, and Tags
            dgReport.Columns.Add(new DataGridViewColumn() {
                CellTemplate = new DataGridViewTextBoxCell(),
                HeaderText = Languages.GetLanString("IDS_DATE"),
                ReadOnly = true,
                Frozen = true,
                SortMode = DataGridViewColumnSortMode.NotSortable
            });
            // The three fixed columns are frozen so the date, transactions and tags stay visible
            // while rule columns scroll horizontally.
            var column = new DataGridViewColumn() {
                CellTemplate = new DataGridViewTextBoxCell(),
                DefaultCellStyle = new DataGridViewCellStyle() {
                    Alignment = DataGridViewContentAlignment.MiddleCenter
                },
                HeaderText = Languages.GetLanString("IDS_TRANSACTIONS"),
                ReadOnly = true,
                Frozen = true,
                SortMode = DataGridViewColumnSortMode.NotSortable
            };
            // The header needs its own style because the column's DefaultCellStyle does not centre
            // the header text.
            column.HeaderCell.Style = new DataGridViewCellStyle() {
                Alignment = DataGridViewContentAlignment.MiddleCenter//set the mode for just the heading.
            };
            dgReport.Columns.Add(column);
            column = new DataGridViewColumn() {
                CellTemplate = new DataGridViewTextBoxCell(),
                DefaultCellStyle = new DataGridViewCellStyle() {
                    Alignment = DataGridViewContentAlignment.MiddleCenter
                },
                HeaderText = Languages.GetLanString("IDS_TAGS"),
                ReadOnly = true,
                Frozen = true,
                SortMode = DataGridViewColumnSortMode.NotSortable
            };
            column.HeaderCell.Style = new DataGridViewCellStyle() {
                Alignment = DataGridViewContentAlignment.MiddleCenter//set the mode for just the heading.
            };
            dgReport.Columns.Add(column);

            //add one column for each rule
            foreach (var rule in rules) {
                // Link cells make each rule value clickable through CellContentClick. The link
                // colours start as the normal text colour, and CellFormatting adjusts them per
                // cell.
                var linkColumn = new DataGridViewLinkColumn() {
                    CellTemplate = new DataGridViewLinkCell(),
                    DefaultCellStyle = new DataGridViewCellStyle() {
                        Alignment = DataGridViewContentAlignment.MiddleCenter
                    },
                    HeaderText = rule.Name,
                    ReadOnly = true,
                    SortMode = DataGridViewColumnSortMode.NotSortable,
                    LinkColor = dgReport.DefaultCellStyle.ForeColor,//use same color as regular cell
                    VisitedLinkColor = dgReport.DefaultCellStyle.ForeColor
                };
                linkColumn.HeaderCell.Style = new DataGridViewCellStyle() {
                    Alignment = DataGridViewContentAlignment.MiddleCenter//set the mode for just the heading.
                };
                dgReport.Columns.Add(linkColumn);
            }
        }

        private void DisplayData() {
            InitializeGrid();
            // Cleared together with the grid so no stale cell references remain from a previous
            // call.
            tagCells.Clear();

            // If a date has no entry in dailyDataByRule, its row gets only the three fixed values
            // and its rule cells stay empty and untagged.
            foreach (var date in dailyTransactions.Keys) {
                //first 3 columns, about a day: date, transations, and tags
                List<string> data = [date, dailyTransactions[date].ToString(), ""];
                List<bool> tags = [];

                if (dailyDataByRule.ContainsKey(date)) {
                    var rule2data = dailyDataByRule[date];
                    foreach (var rule in rules) {
                        // A missing rule or missing cashier data still adds an empty value and a
                        // false tag, so data and tags stay aligned with rules by index.
                        if (!rule2data.ContainsKey(rule) || !rule2data[rule].HasData(cashier)) {
                            data.Add("");
                            tags.Add(false);
                        } else {
                            var dataSet = rule2data[rule];
                            var value = dataSet.GetData(cashier);
                            var format = dataSet.GetDataStringFormat();
                            // The value is formatted with the format string the rule's data
                            // supplies, and the cell is tagged when the cashier's tag count for it
                            // is above zero.
                            data.Add(value.ToString(format));
                            tags.Add(dataSet.GetTagCount(cashier) > 0);
                        }
                    }
                }

                // The collection expression spreads the list into the object array that Rows.Add
                // takes.
                var row = dgReport.Rows.Add([.. data]);

                //set the cells highlighted
                int tagCount = 0;
                // tags[i] belongs to rules[i]. For example, with two rules where only the second
                // is tagged, grid column 4 turns gold and the tags cell reads "1".
                for (int i = 0; i < tags.Count; i++)
                    if (tags[i]) {
                        tagCount++;
                        dgReport[i + FIXED_COLUMNS, row].Style.BackColor = tagColor;
                        tagCells.Add(dgReport[i + FIXED_COLUMNS, row]);
                    }
                //update the tag count column
                dgReport[2, row].Value = tagCount > 0 ? tagCount.ToString() : "";
            }

            // Column widths are sized once, after all rows exist.
            dgReport.AutoResizeColumns();
            // Leaves no cell selected, so no cell starts out highlighted by selection.
            dgReport.ClearSelection();
            UpdateButtons();
        }

        /// <summary>
        /// redirect the event to outter form.
        /// </summary>
        private void DataViewForm_PlaybackLoaded(object sender, PlaybackEventLoadedArgs e) {
            PlaybackLoaded?.Invoke(this, e);
        }

        #region Events
        private void FrmShiftAnalysisReport_Load(object sender, EventArgs e) {
            CenterToParent();
        }

        private void FrmShiftAnalysisCashierReport_VisibleChanged(object sender, EventArgs e) {
            // Child forms are shown or hidden together with this report.
            if (null != dataViewForm && !dataViewForm.IsDisposed) {
                dataViewForm.Visible = Visible;
            }
            if (null != dailyChartForm && !dailyChartForm.IsDisposed) {
                dailyChartForm.Visible = Visible;
            }
        }

        private void FrmShiftAnalysisReport_Resize(object sender, EventArgs e) {
            // Minimizing hides any open child form. Restoring or resizing shows it again, with
            // this form as owner.
            if (WindowState == FormWindowState.Minimized) {
                if(null != dataViewForm && !dataViewForm.IsDisposed && dataViewForm.Visible) {
                    dataViewForm.Hide();
                }
                if(null != dailyChartForm && !dailyChartForm.IsDisposed && dailyChartForm.Visible) {
                    dailyChartForm.Hide();
                }
            } else {
                if (null != dataViewForm && !dataViewForm.IsDisposed && !dataViewForm.Visible) {
                    dataViewForm.Show(this);
                }
                if (null != dailyChartForm && !dailyChartForm.IsDisposed && !dailyChartForm.Visible) {
                    dailyChartForm.Show(this);
                }
            }
        }

        private void FrmShiftAnalysisCashierReport_FormClosed(object sender, FormClosedEventArgs e) {
            // Returns activation to the owner form once this report closes.
            if (null != Owner && !Owner.IsDisposed) {
                Owner.Activate();
            }
        }

        private void DgReport_CellContentClick(object sender, DataGridViewCellEventArgs e) {
            //only consider button cells or link cells
            if (e.RowIndex < 0 || e.ColumnIndex < FIXED_COLUMNS) {
                return;
            }
            //get the POS data for the proper date
            var date = dgReport[0, e.RowIndex].Value.ToString();
            // The column is mapped back to its rule. For example, column 5 gives rules[2].
            var rule = rules[e.ColumnIndex - FIXED_COLUMNS];

            // POS data is looked up by date first and then by the rule's data source.
            var posData = dailyPOSDataByDataSource[date][rule.DataSource];
            if (null == dataViewForm || dataViewForm.IsDisposed) {
                dataViewForm = new frmShiftAnalysisDataView(Server, reportSettings);
                dataViewForm.PlaybackLoaded += DataViewForm_PlaybackLoaded;
            }

            //Collect error tagging info, affects how the data is displayed in the viewer.
            List<string> transactionIDs = null;
            // A tagged cell passes a list holding only the date as transactionIDs; an untagged
            // cell passes null.
            if (tagCells.Contains(dgReport[e.ColumnIndex, e.RowIndex])) {
                transactionIDs = new List<string> { date };
            }
            dataViewForm.Display(startDate, endDate, posData, cashier, rule.Name, true, null, rule, this, transactionIDs, false);
        }

        private void DgReport_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e) {
            //change link color on data appropriately
            if (e.ColumnIndex > FIXED_COLUMNS - 1) {
                var column = (DataGridViewLinkColumn)dgReport.Columns[e.ColumnIndex];
                var cell = (DataGridViewLinkCell)dgReport[e.ColumnIndex, e.RowIndex];
                cell.LinkColor = ThemeUtility.FindaProperForegroundColor(cell.Selected ? dgReport.DefaultCellStyle.SelectionForeColor : column.LinkColor, cell.Style.BackColor);
                cell.VisitedLinkColor = cell.LinkColor;
            }

            //fixing row color
            if ((e.RowIndex % 2 == 1) && (e.CellStyle.BackColor != tagColor)) {
                e.CellStyle.BackColor = alternatingRowColor;
            }
        }

        private void BtnExport_Click(object sender, EventArgs e) {
            DataGridHelper.ExportCSV(dgReport, this);
        }

        private void BtnEmail_Click(object sender, EventArgs e) {
            var startDateTime = startDate;
            // The end is stretched to the last second of the end day. For example, an endDate at
            // midnight becomes 23:59:59 of the same day.
            var endDateTime = endDate.AddDays(1).AddSeconds(-1);
            EmailReport(dgReport, startDateTime, endDateTime);
        }

        private void BtnClose_Click(object sender, EventArgs e) {
            Close();
        }

        /// <summary>
        /// Called when a column header is clicked.  
        /// </summary>
        private void DgReport_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e) {
            //ignore non-data columns
            if (e.ColumnIndex <= 0 || dgReport.Rows.Count <= 0) {
                return;
            }

            Dictionary<string, double> goodValues = [];
            Dictionary<string, double> badValues = [];
            //collect good and bad data separately, so we can display them differently on the series chart
            for (int i = 0; i < dgReport.Rows.Count; i++) {
                // A null cell value becomes an empty string.
                var valueStr = dgReport[e.ColumnIndex, i].Value?.ToString() ?? "";
                // A leading non-digit character is dropped, so "$12.50" becomes "12.50", while ""
                // is left unchanged. Text that still fails to convert becomes 0.
                if (valueStr.Length > 0 && !char.IsDigit(valueStr[0])) {
                    valueStr = valueStr[1..];//strip currency symbol
                }

                // Values are keyed by the date string, so a repeated date would keep only its last
                // value.
                if (tagCells.Contains(dgReport[e.ColumnIndex, i])) {
                    badValues[dgReport[0, i].Value.ToString()] = NoneExceptionConvert.ToDoubleWithDefault(valueStr, 0);
                } else {
                    goodValues[dgReport[0, i].Value.ToString()] = NoneExceptionConvert.ToDoubleWithDefault(valueStr, 0);
                }
            }
            //collect series name and create frmDailyChart
            var name = dgReport.Columns[e.ColumnIndex].HeaderText;
            if (null == dailyChartForm || dailyChartForm.IsDisposed) {
                dailyChartForm = new frmDailyChart();
            }
            dailyChartForm.SetData(Text, name, startDate, endDate, goodValues, badValues);
            dailyChartForm.Display(this);
        }

        private void DgReport_MouseMove(object sender, MouseEventArgs e) {
            //change mouse cursor if the cursor is on the header of a data column (cells that contains data), makes it clickable
            var hitInfo = dgReport.HitTest(e.X, e.Y);
            // Row index -1 is the header row. The hand cursor marks headers from column 1 onward,
            // which are the ones the header click handler accepts.
            if (-1 == hitInfo.RowIndex && hitInfo.ColumnIndex >= 1 && hitInfo.ColumnIndex <= dgReport.Columns.Count - 1) {
                dgReport.Cursor = Cursors.Hand;
            } else {
                dgReport.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Every cell in grid column 2, which holds the tag count, is painted in full here, header
        /// included. The handler then draws a thick line on its right edge, separating the fixed
        /// columns from the rule columns. Marking the event handled stops default painting from
        /// covering the line.
        /// </summary>
        private void DgReport_CellPainting(object sender, DataGridViewCellPaintingEventArgs e) {
            //added to make Transactions column have a double line on the right edge of the column
            if (e.ColumnIndex == 2) {
                // Draw the standard cell content
                e.Paint(e.CellBounds, DataGridViewPaintParts.All);

                // Draw a black border on the right edge
                using (Pen borderPen = new Pen(Brushes.Black, 3)) {
                    // The line sits 3 pixels inside the right edge. For example, a cell at X 100
                    // with width 80 gets its line at X 177.
                    int borderX = e.CellBounds.X + e.CellBounds.Width - 3;
                    e.Graphics.DrawLine(
                        borderPen,
                        new Point(borderX, e.CellBounds.Y),
                        new Point(borderX, e.CellBounds.Y + e.CellBounds.Height));
                }
                // Mark painting as handled
                e.Handled = true;
            }
        }
        #endregion

        protected override void LoadResourceIcons() {
            // Replaces the built-in default with the theme's alternating row colour.
            alternatingRowColor = ClassicThemePaint.AternatingRowColor;
        }

        protected override void Dispose(bool disposing) {
            // Only the designer container is disposed here; the child forms are not disposed by
            // this method.
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the grid across all three columns of the middle row and the Export, Email and
        /// Close buttons in the bottom row. Close is the CancelButton, so Escape closes the form.
        /// Export and Email start disabled until DisplayData calls UpdateButtons.
        /// </summary>
        private void InitializeComponent() {
            var alternatingRowsStyle = new DataGridViewCellStyle();
            var defaultCellStyle = new DataGridViewCellStyle();
            var rowsDefaultCellStyle = new DataGridViewCellStyle();
            var resources = new ComponentResourceManager(typeof(frmShiftAnalysisCashierReport));
            btnClose = new Button();
            tableLayoutMain = new TableLayoutPanel();
            dgReport = new VigilDataGridView();
            btnExport = new Button();
            btnEmail = new Button();
            tableLayoutMain.SuspendLayout();
            ((ISupportInitialize)dgReport).BeginInit();
            SuspendLayout();
            // btnClose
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
            // tableLayoutMain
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
            // dgReport
            dgReport.AllowUserToAddRows = false;
            dgReport.AllowUserToDeleteRows = false;
            dgReport.AllowUserToResizeRows = false;
            dgReport.AlternatingRowsDefaultCellStyle = alternatingRowsStyle;
            dgReport.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            tableLayoutMain.SetColumnSpan(dgReport, 3);
            defaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            defaultCellStyle.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            defaultCellStyle.WrapMode = DataGridViewTriState.False;
            dgReport.DefaultCellStyle = defaultCellStyle;
            dgReport.Dock = DockStyle.Fill;
            dgReport.Location = new Point(3, 3);
            dgReport.Name = "dgReport";
            dgReport.ReadOnly = true;
            dgReport.RowHeadersVisible = false;
            dgReport.RowsDefaultCellStyle = rowsDefaultCellStyle;
            dgReport.Size = new Size(868, 316);
            dgReport.TabIndex = 1;
            dgReport.Tag = "DONT_REDRAW";
            dgReport.CellContentClick += DgReport_CellContentClick;
            dgReport.CellFormatting += DgReport_CellFormatting;
            dgReport.CellPainting += DgReport_CellPainting;
            dgReport.ColumnHeaderMouseClick += DgReport_ColumnHeaderMouseClick;
            dgReport.MouseMove += DgReport_MouseMove;
            // btnExport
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
            // btnEmail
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
            // frmShiftAnalysisCashierReport
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            CancelButton = btnClose;
            ClientSize = new Size(884, 361);
            Controls.Add(tableLayoutMain);
            DisableAutoTabOrder = true;
            Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            Icon = (Icon)resources.GetObject("$this.Icon");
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
    }
    #endregion
}
