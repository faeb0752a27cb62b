/*
 * Shows a per-employee count of exceptions over a chosen time range as a grid: one row per
 * cashier, one column per exception type, with a total column and a total row. GenerateReport
 * sends one SQL request to the server, BuildData turns the returned rows into nested dictionaries
 * (applying any active employee/exception filter), and DisplayData builds the grid from them. The
 * raw parser result is kept in lastRawData, so filtering and clearing filters rebuild the grid
 * without another server round trip. The order of exception columns comes from the combo box (by
 * totals, by the saved custom order, or left alone), and both the method and the custom order are
 * saved under the current user's registry. Clicking a cell opens a separate frmExceptionReport for
 * the matching employee(s) and exception(s).
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Vigil.Localization;
using Microsoft.Win32;
using VIGILClient.VIGILCom.VigilCommon;
using VIGILClient.Utils;
using Vigil.Utils;
using Vigil.General;
using Vigil.Gui;
using VIGILClient.VIGILCom.Common;
using Vigil.Gui.Controls;
using System.Drawing.Text;
using Vigil.Theme;
using Vigil.Gui.Forms;
using Vigil.Theme.Drawing;

namespace VIGILClient.VPOS.EmployeeExceptions
{
    public class frmEmployeeExceptions : ReportForm
    {
        /// <summary>
        /// Link text colour for the grid: black under the Light theme, light grey under any other
        /// theme.
        /// </summary>
        private static Color DefaultForeColor
        {
            get
            {
                return (VigilThemeManager.CurrentTheme == VigilTheme.Light) ? Color.Black : Color.FromArgb(230, 230, 230);
            }
        }
        /// <summary>
        /// Per-user registry key that holds the chosen column order method as a DWORD value.
        /// </summary>
        private const string REG_ROOT_EMPLOYEE_EXCEPTIONS = "SOFTWARE\\ZENLELIX Tech\\VIGIL Client\\Reporting\\EmployeeExceptions\\";
        /// <summary>
        /// Parent key for saved custom column orders; each server gets its own subkey named by its
        /// GUID, so different servers keep separate orders.
        /// </summary>
        private const string REG_ROOT_COLUMN_ORDER = "SOFTWARE\\ZENLELIX Tech\\VIGIL Client\\Reporting\\EmployeeExceptions\\ColumnOrder\\";
        private const string REG_VALUE_COLUMN_ORDER_METHOD = "ColumnOrderMethod";
        /// <summary>
        /// Active filters. Only the keys are used; an empty dictionary means "no filter" in
        /// BuildData, not "match nothing".
        /// </summary>
        private Dictionary<string, bool> employeesFilter = new Dictionary<string, bool>();
        private Dictionary<string, bool> exceptionsFilter = new Dictionary<string, bool>();
        /// <summary>
        /// The Employee and Total columns, at indexes 0 and 1, are frozen and never reordered;
        /// exception columns start at index 2.
        /// </summary>
        private const int FIXED_COLUMN_COUNT = 2;
        /// <summary>
        /// Column index from the last mouse-down hit test, or -1 if the click was on a row header
        /// or outside any column; the context menu acts on this column.
        /// </summary>
        private int lastMouseDownColumn = -1;

        /// <summary>
        /// The detail window opened from a cell click; only one is kept open at a time.
        /// </summary>
        private frmExceptionReport fExceptionReport;
        private Dictionary<string, Dictionary<string, int>> lastDisplayedData;
        /// <summary>
        /// Parser from the last successful query, reread by BuildData whenever the filters change.
        /// </summary>
        private ATLPARSERLib.Parser lastRawData;
        /// <summary>
        /// Fallback order method used when the registry has no readable value; LoadServerSettings
        /// can replace it with the server's setting.
        /// </summary>
        private ColumnOrderMethod defaultColumnOrderMethod = ColumnOrderMethod.Totals;
        /// <summary>
        /// True during the constructor and ResetColumnOrderMethod, so combo changes there neither
        /// re-sort nor save the method.
        /// </summary>
        private bool loadingForm;
        /// <summary>
        /// True while DisplayData or SortResults move columns, so ColumnDisplayIndexChanged does
        /// not treat those moves as a user's custom order.
        /// </summary>
        private bool loadingData;

        /// <summary>
        /// The numeric values are written to the registry as a DWORD and read back by cast, so
        /// changing them changes what saved settings mean.
        /// </summary>
        private enum ColumnOrderMethod
        {
            Custom = 0,
            Totals = 1,
            ExceptionRank = 2,
        }

        /// <summary>
        /// Combo box item pairing a localized display name (shown through ToString) with its order
        /// method.
        /// </summary>
        private class ColumnOrderMethodItem
        {
            public ColumnOrderMethod Value;
            public override string ToString()
            {
                return Name;
            }
            public string Name = "";
        }

        /// <summary>
        /// Row comparer for DataGridView.Sort that reads the cell at one column index from each row
        /// as a string. In numeric mode the strings are converted with 0 as the default, so "12"
        /// sorts above "9"; in text mode "12" sorts before "9".
        /// </summary>
        private class ReportRowComparer : System.Collections.IComparer
        {
            private readonly int column;
            private readonly ListSortDirection sortDir;
            private readonly bool isNumeric;

            public ReportRowComparer(int column, ListSortDirection sortDir, bool isNumeric)
            {
                this.column = column;
                this.sortDir = sortDir;
                this.isNumeric = isNumeric;
            }

            public int Compare(object x, object y)
            {
                string first = ((DataGridViewRow)x).Cells[this.column].Value.ToString();
                string second = ((DataGridViewRow)y).Cells[this.column].Value.ToString();

                if (this.isNumeric)
                {
                    int firstValue = NoneExceptionConvert.ToInt32WithDefault(first, 0);
                    int secondValue = NoneExceptionConvert.ToInt32WithDefault(second, 0);

                    // Descending order is produced by swapping the operands rather than negating
                    // the result.
                    return (this.sortDir == ListSortDirection.Ascending) ? firstValue.CompareTo(secondValue) : secondValue.CompareTo(firstValue);
                }

                return (this.sortDir == ListSortDirection.Ascending) ? first.CompareTo(second) : second.CompareTo(first);
            }
        }

        /// <summary>
        /// Colour for odd-numbered rows; LoadResourceIcons replaces it with the theme's alternating
        /// row colour.
        /// </summary>
        private Color alternatingRowColor = Color.FromArgb(50, 52, 67);

        public frmEmployeeExceptions(VIGILCom.VigilCommon.CServer server) : base(server)
        {
            // Held true until the end of setup, so the SelectColumnOrderMethod call below does not
            // trigger SortResults or write the method back to the registry.
            this.loadingForm = true;

            this.InitializeComponent();
            this.InitializeVigilForm(false, 120);
            this.InitializeDates();
            // Must run before GetColumnOrderMethod, because the server's default becomes the
            // fallback when the registry has no usable value.
            this.LoadServerSettings();
            this.SelectColumnOrderMethod(GetColumnOrderMethod());
            // The email-settings button is shown only when the server version string compares at
            // or above the given version string; this is an ordinal comparison of text, not of
            // numbers.
            btnEmailReportSettings.Visible = server.Version.CompareTo("11.90.0000") >= 0;

            this.loadingForm = false;
        }

        /// <summary>
        /// Brings the form to the front. If the form is minimized it is restored without
        /// re-querying. If it is hidden it is shown and the report is generated once. An open
        /// detail window is re-displayed on top; otherwise focus is returned to this form after
        /// pending messages are handled.
        /// </summary>
        public override void Display(Form owner)
        {
            if (this.WindowState == FormWindowState.Minimized)
            {
                this.WindowState = FormWindowState.Normal;
            }
            else if (!this.Visible)
            {
                this.Show(owner);
                this.Refresh();

                this.GenerateReport();
            }

            if (fExceptionReport != null && !fExceptionReport.IsDisposed)
            {
                fExceptionReport.Display(this);
            }
            else
            {
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    this.Focus();
                }));
            }
        }

        /// <summary>
        /// Scales the time picker's width by the font factor and applies it to all four date and
        /// time pickers so they stay equal. For example, a width of 94 with a factor of 1.25 gives
        /// 117.
        /// </summary>
        protected override void PerformCustomScaling(SizeF fontFactor, SizeF dpiFactor)
        {
            base.PerformCustomScaling(fontFactor, dpiFactor);

            int dateTimeWidth = dtpToDate.Width = dtpToTime.Width = (int)(dtpToTime.Width * fontFactor.Width);
            dtpFromDate.Width = dtpFromTime.Width = dateTimeWidth;
        }

        //Set resource strings
        protected override void LoadResourceStrings()
        {
            base.LoadResourceStrings();

            Text = Languages.GetLanString("IDS_EMPLOYEE_EXCEPTIONS_REPORT") + " [" + Server.Description + "]";
            gbCriteria.Text = Languages.GetLanString("IDS_SEARCH_CRITERIA");
            lblTimeframe.Text = Languages.GetLanString("IDS_TIMEFRAME") + ":";
            lblFrom.Text = Languages.GetLanString("IDS_FROM") + ":";
            lblTo.Text = Languages.GetLanString("IDS_TO") + ":";
            btnSearch.Text = Languages.GetLanString("IDS_SEARCH");
            btnEmailReportSettings.Text = Languages.GetLanString("IDS_PR_EMAIL_REPORT").AppendEllipses();
            lblColumnOrder.Text = Languages.GetLanString("IDS_COLUMN_ORDER") + ":";
            btnFilter.Text = Languages.GetLanString("IDS_AUDITLOG_MNUFILTER", true);
            btnClear.Text = Languages.GetLanString("IDS_CLEAR_FILTER");
            btnExport.Text = Languages.GetLanString("IDS_PR_EXPORT_REPORT");
            btnEmail.Text = Languages.GetLanString("IDS_PR_EMAIL_REPORT");
            btnClose.Text = Languages.GetLanString("IDS_CLOSE");
            contextMenuGridResetColumnOrder.Text = Languages.GetLanString("IDS_RESET_COLUMN_ORDER");
            contextMenuGridSortAsc.Text = Languages.GetLanString("IDS_SORT_COLUMN_ASC");
            contextMenuGridSortDesc.Text = Languages.GetLanString("IDS_SORT_COLUMN_DESC");
            contextMenuGridMoveLeft.Text = Languages.GetLanString("IDS_MOVE_COLUMN_LEFT");
            contextMenuGridMoveRight.Text = Languages.GetLanString("IDS_MOVE_COLUMN_RIGHT");

            // The combo is cleared and refilled with new items each time the strings load, so the
            // current selection must be set again afterwards through SelectColumnOrderMethod.
            cmbColumnOrderMethod.Items.Clear();
            cmbColumnOrderMethod.Items.Add(new ColumnOrderMethodItem { Name = Languages.GetLanString("IDS_BY_TOTALS"), Value = ColumnOrderMethod.Totals });
            cmbColumnOrderMethod.Items.Add(new ColumnOrderMethodItem { Name = Languages.GetLanString("IDS_BY_EXCEPTION_ORDER"), Value = ColumnOrderMethod.ExceptionRank });
            cmbColumnOrderMethod.Items.Add(new ColumnOrderMethodItem { Name = Languages.GetLanString("IDS_CUSTOM"), Value = ColumnOrderMethod.Custom });
        }

        /// <summary>
        /// Selects the combo item whose Value matches. If no item matches, including when the combo
        /// is still empty, the selection is left unchanged.
        /// </summary>
        private void SelectColumnOrderMethod(ColumnOrderMethod method)
        {
            foreach (ColumnOrderMethodItem item in cmbColumnOrderMethod.Items)
            {
                if (item.Value == method)
                {
                    cmbColumnOrderMethod.SelectedItem = item;
                    break;
                }
            }
        }

        /// <summary>
        /// Defaults to all of yesterday: midnight to midnight plus 86399 seconds, that is 00:00:00
        /// to 23:59:59 of the same day.
        /// </summary>
        private void InitializeDates()
        {
            DateTime now = DateTime.Now - TimeSpan.FromDays(1);
            dtpFromDate.Value = dtpFromTime.Value = now.Date;
            dtpToDate.Value = dtpToTime.Value = now.Date + TimeSpan.FromSeconds(86399);
        }

        /// <summary>
        /// Each date picker supplies the day and its time picker supplies the time of day. The
        /// check compares the formatted strings, so it orders correctly only when
        /// CGlobals.FormatDateTime produces text that sorts in time order.
        /// </summary>
        private bool ValidateParameters()
        {
            string startDate = CGlobals.FormatDateTime(dtpFromDate.Value.Date + dtpFromTime.Value.TimeOfDay, true);
            string endDate = CGlobals.FormatDateTime(dtpToDate.Value.Date + dtpToTime.Value.TimeOfDay, true);

            if (startDate.CompareTo(endDate) > 0)
            {
                Vigil.Gui.VigilMessageBox.Show(Languages.GetLanString("IDS_ERRDATE"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Asks the server to run a stored procedure for the chosen range, then builds and shows
        /// the grid. If SendRequest fails, the grid keeps its previous contents and only the busy
        /// state is cleared.
        /// </summary>
        private void GenerateReport()
        {
            this.Cursor = Cursors.WaitCursor;
            LocalServices.BusyAnimation.Show(this, false);

            string startDate = CGlobals.FormatDateTime(dtpFromDate.Value.Date + dtpFromTime.Value.TimeOfDay, true);
            string endDate = CGlobals.FormatDateTime(dtpToDate.Value.Date + dtpToTime.Value.TimeOfDay, true);

            string sql = string.Format("EXEC sp_get_cashier_alarm_counts '{0}', '{1}'", startDate, endDate);

            VIGILCom.Common.CRequest request = new VIGILCom.Common.CRequest();

            request.ServerCommand = ATLREQUESTLib.eCommand.eVPOSCommon;
            request.AddParam("SubCommand", "RunSQL");
            request.AddParam("SQL", sql);

            ATLPARSERLib.Parser parser = new ATLPARSERLib.ParserClass();

            if (Server.SendRequest(Server.VPOSPort, request, parser))
            {
                Dictionary<string, Dictionary<string, int>> data = BuildData(parser);

                this.DisplayData(data);

                if (data.Count == 0)
                {
                    // The busy animation is hidden before the message box so it does not sit over
                    // the dialog; the second Hide below then runs again on this path.
                    LocalServices.BusyAnimation.Hide();
                    Vigil.Gui.VigilMessageBox.Show(Languages.GetLanString("IDS_NO_RESULTS_MATCHED_CRITERIA"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }

            LocalServices.BusyAnimation.Hide();
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Turns the result rows into cashier → (exception description → count) and applies the
        /// active filters. Rows with an empty cashier or description are skipped. A repeated
        /// cashier/description pair adds both counts to the cashier's running total, but the cell
        /// keeps only the later count. Cashiers whose counts add up to 0 are dropped afterwards;
        /// for example, a cashier with rows of 0 and 0 disappears, while one with 0 and 3 stays.
        /// </summary>
        private Dictionary<string, Dictionary<string, int>> BuildData(ATLPARSERLib.Parser parser)
        {
            Dictionary<string, Dictionary<string, int>> employeeExceptions = new Dictionary<string, Dictionary<string, int>>();
            Dictionary<string, int> employeeTotals = new Dictionary<string, int>();

            parser.MoveFirst();
            while (!parser.IsEOF())
            {
                string cashier = parser.Field("cashier", "");
                string exceptionDescription = parser.Field("exception_description", "");

                if (!string.IsNullOrEmpty(cashier) && !string.IsNullOrEmpty(exceptionDescription))
                {
                    if (this.employeesFilter.Count == 0 || this.employeesFilter.ContainsKey(cashier))
                    {
                        if (this.exceptionsFilter.Count == 0 || this.exceptionsFilter.ContainsKey(exceptionDescription))
                        {
                            if (!employeeExceptions.ContainsKey(cashier))
                            {
                                employeeTotals[cashier] = 0;
                                employeeExceptions[cashier] = new Dictionary<string, int>();
                            }

                            int exceptionCount = NoneExceptionConvert.ToInt32WithDefault(parser.Field("count", ""), 0);
                            employeeTotals[cashier] += exceptionCount;

                            employeeExceptions[cashier][exceptionDescription] = exceptionCount;
                        }
                    }
                }

                parser.MoveNext();
            }

            // remove employees with zero exceptions
            foreach (KeyValuePair<string, int> employeeTotal in employeeTotals)
            {
                if (employeeTotal.Value == 0)
                {
                    employeeExceptions.Remove(employeeTotal.Key);
                }
            }

            // Keeping the parser lets the filter, clear and Escape handlers rebuild from the same
            // result set.
            this.lastRawData = parser;

            return employeeExceptions;
        }

        /// <summary>
        /// Rebuilds all grid columns and rows from data. Clearing the columns also removes every
        /// row, so an empty result leaves a blank grid. Exception columns are created from the
        /// first employee's keys only, and each row appends its own dictionary's values in that
        /// dictionary's order. Cells therefore line up under the right headers only when every
        /// employee's dictionary holds the same keys in the same order.
        /// </summary>
        private void DisplayData(Dictionary<string, Dictionary<string, int>> data)
        {
            this.lastDisplayedData = data;
            dgReport.Columns.Clear();
            if (data.Count == 0)
            {
                return;
            }

            // Set after the empty check, so the early return leaves the flag unchanged.
            this.loadingData = true;

            bool isFirst = true;
            foreach (string employeeName in data.Keys)
            {
                if (isFirst)
                {
                    isFirst = false;

                    // All columns are link columns, so any cell click raises CellContentClick and
                    // opens the detail report. Sorting is programmatic and done only through
                    // SortColumn.
                    dgReport.Columns.Add(new DataGridViewLinkColumn()
                    {
                        CellTemplate = new DataGridViewLinkCell(),
                        ReadOnly = true,
                        Frozen = true,
                        HeaderText = Languages.GetLanString("IDS_EMPLOYEE"),
                        SortMode = DataGridViewColumnSortMode.Programmatic,
                        LinkColor = DefaultForeColor,
                        VisitedLinkColor = DefaultForeColor,
                    });

                    dgReport.Columns.Add(new DataGridViewLinkColumn()
                    {
                        CellTemplate = new DataGridViewLinkCell(),
                        DefaultCellStyle = new DataGridViewCellStyle() { Alignment = DataGridViewContentAlignment.MiddleCenter },
                        HeaderText = Languages.GetLanString("IDS_TOTAL_HEADER"),
                        ReadOnly = true,
                        Frozen = true,
                        SortMode = DataGridViewColumnSortMode.Programmatic,
                        LinkColor = DefaultForeColor,
                        VisitedLinkColor = DefaultForeColor,
                    });
                    dgReport.Columns[1].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

                    foreach (string exceptionDescription in data[employeeName].Keys)
                    {
                        DataGridViewColumn col;
                        col = new DataGridViewLinkColumn()
                        {
                            CellTemplate = new DataGridViewLinkCell(),
                            DefaultCellStyle = new DataGridViewCellStyle() { Alignment = DataGridViewContentAlignment.MiddleCenter },
                            HeaderText = exceptionDescription,
                            ReadOnly = true,
                            SortMode = DataGridViewColumnSortMode.Programmatic,
                            LinkColor = DefaultForeColor,
                            VisitedLinkColor = DefaultForeColor,
                        };
                        col.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        dgReport.Columns.Add(col);
                    }
                }

                // add rows
                List<string> rowList = new List<string>();

                rowList.Add(employeeName);

                // The row total is the sum of this employee's own counts. For example, counts 2, 0
                // and 5 give 7, which goes in column 1.
                int rowTotal = 0;
                foreach (int val in data[employeeName].Values)
                {
                    rowTotal += val;
                }
                rowList.Add(rowTotal.ToString());

                foreach (int val in data[employeeName].Values)
                {
                    rowList.Add(val.ToString());
                }

                dgReport.Rows.Add(rowList.ToArray());
            }

            // add total row
            List<string> totalRowList = new List<string>();
            totalRowList.Add(Languages.GetLanString("IDS_TOTAL_HEADER"));

            // Built before the total row is added, so RowCount here covers only employee rows.
            // Column 0 of this row holds the localized "Total" label instead of a sum.
            for (int i = 1; i < dgReport.ColumnCount; i++)
            {
                int colTotal = 0;
                for (int j = 0; j < dgReport.RowCount; j++)
                {
                    if (dgReport[i, j].Value != null)
                    {
                        colTotal += NoneExceptionConvert.ToInt32WithDefault(dgReport[i, j].Value.ToString(), 0);
                    }
                }
                totalRowList.Add(colTotal.ToString());
            }

            int totalRow = dgReport.Rows.Add(totalRowList.ToArray());
            dgReport.Columns[1].HeaderCell.Style.Font = new Font(this.dgReport.Font, FontStyle.Bold);
            dgReport[0, totalRow].Style.Font = new Font(this.dgReport.Font, FontStyle.Bold);

            // Runs before UpdateButtons because SortResults reorders columns and sorts rows by
            // total descending; loadingData stays true throughout, so none of these moves are
            // saved as a custom order.
            this.SortResults();
            this.UpdateButtons();
            dgReport.ClearSelection();

            this.loadingData = false;
        }

        /// <summary>
        /// A new search always clears both filters before querying.
        /// </summary>
        private void BtnSearch_Click(object sender, EventArgs e)
        {
            if (this.ValidateParameters())
            {
                ResetEmployeeExceptionFilter();
                this.GenerateReport();
            }
        }

        private void BtnExport_Click(object sender, EventArgs e)
        {
            DataGridHelper.ExportCSV(dgReport, this);
        }

        /// <summary>
        /// Sorts the employee rows by one column while keeping the total row last. The total row is
        /// taken out before sorting and added back afterwards. Column 0 (names) compares as text;
        /// all other columns compare as numbers. Every other column's sort glyph is cleared so only
        /// one header shows a direction.
        /// </summary>
        private void SortColumn(int column, bool ascending)
        {
            if (column < 0 || column >= this.dgReport.ColumnCount)
            {
                return;
            }

            DataGridViewRow totalRow = dgReport.Rows[dgReport.RowCount - 1];
            dgReport.Rows.RemoveAt(dgReport.RowCount - 1);
            ListSortDirection dir = ascending ? ListSortDirection.Ascending : ListSortDirection.Descending;
            dgReport.Sort(new ReportRowComparer(column, dir, column > 0));
            dgReport.Rows.Add(totalRow);

            for (int i = 0; i < dgReport.ColumnCount; ++i)
            {
                if (i == column)
                {
                    dgReport.Columns[i].HeaderCell.SortGlyphDirection = (ascending) ? SortOrder.Ascending : SortOrder.Descending;
                }
                else
                {
                    dgReport.Columns[i].HeaderCell.SortGlyphDirection = SortOrder.None;
                }
            }
        }

        /// <summary>
        /// Shifts an exception column one display position. It does nothing for the frozen columns,
        /// when only one exception column exists, or when the column is already at the left edge
        /// (display index 2) or the right edge.
        /// </summary>
        private void MoveColumn(int column, bool left)
        {
            if (column < FIXED_COLUMN_COUNT ||
                column > dgReport.ColumnCount ||
                dgReport.ColumnCount == FIXED_COLUMN_COUNT + 1 ||
                (dgReport.Columns[column].DisplayIndex == 2 && left) ||
                (dgReport.Columns[column].DisplayIndex == (dgReport.ColumnCount - 1) && !left))
            {
                return;
            }

            dgReport.Columns[column].DisplayIndex += (left) ? -1 : 1;
        }

        /// <summary>
        /// Opens the detail report for the clicked cell. An employee row gives that one employee.
        /// The total row gives every listed employee only if the server's advanced reporting
        /// version is at least 1 and an employee filter is active; otherwise the list stays empty.
        /// The exception list is built the same way from the columns. Any exception is written to
        /// the console and the click is ignored.
        /// </summary>
        private void DgReport_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                // clicked on the header column
                return;
            }

            try
            {
                DateTime startDate = dtpFromDate.Value.Date + dtpFromTime.Value.TimeOfDay;
                DateTime endDate = dtpToDate.Value.Date + dtpToTime.Value.TimeOfDay;

                List<string> employeeNames = new List<string>();
                if (e.RowIndex < dgReport.RowCount - 1)
                {
                    employeeNames.Add(this.dgReport[0, e.RowIndex].Value.ToString());
                }
                else if (this.Server.AdvancedReportingVersion >= 1 && this.employeesFilter.Count > 0)
                {
                    for (int i = 0; i < dgReport.RowCount - 1; i++)
                    {
                        employeeNames.Add(this.dgReport[0, i].Value.ToString());
                    }
                }

                List<string> exceptionNames = new List<string>();
                if (e.ColumnIndex > 1 && e.ColumnIndex < dgReport.ColumnCount)
                {
                    exceptionNames.Add(dgReport.Columns[e.ColumnIndex].HeaderText);
                }
                else if (this.Server.AdvancedReportingVersion >= 1 && this.exceptionsFilter.Count > 0)
                {
                    for (int i = 2; i < dgReport.ColumnCount; i++)
                    {
                        exceptionNames.Add(dgReport.Columns[i].HeaderText);
                    }
                }

                // Any earlier detail window is closed before a new one is created, so at most one
                // stays open.
                if (this.fExceptionReport != null && !this.fExceptionReport.IsDisposed)
                {
                    this.fExceptionReport.Close();
                }
                this.fExceptionReport = new frmExceptionReport(this.Server);
                this.fExceptionReport.PlaybackLoaded += new EventHandler<PlaybackEventLoadedArgs>(this.PlaybackLoadedHandler);
                this.fExceptionReport.SetParameters(startDate, endDate, employeeNames, exceptionNames);
                this.fExceptionReport.Display(this);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }
        }

        /// <summary>
        /// Picks a link colour that stays readable against the cell's background, starting from the
        /// selection fore colour for selected cells and the column's link colour otherwise. The
        /// visited colour is kept the same so links never change colour after being clicked. Odd
        /// rows get the alternating background.
        /// </summary>
        private void DgReport_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            DataGridViewLinkColumn linkCol = (DataGridViewLinkColumn)dgReport.Columns[e.ColumnIndex];
            DataGridViewLinkCell linkCell = (DataGridViewLinkCell)dgReport[e.ColumnIndex, e.RowIndex];
            linkCell.LinkColor = Vigil.Theme.Drawing.ThemeUtility.FindaProperForegroundColor((linkCell.Selected ? dgReport.DefaultCellStyle.SelectionForeColor : linkCol.LinkColor), linkCell.Style.BackColor);

            linkCell.VisitedLinkColor = linkCell.LinkColor;

            if (e.RowIndex % 2 == 1)
            {
                e.CellStyle.BackColor = this.alternatingRowColor;
            }
        }

        /// <summary>
        /// Records which column was clicked for the context menu and adjusts the grid's selection
        /// mode before the grid processes the click.
        /// </summary>
        private void DgReport_MouseDown(object sender, MouseEventArgs e)
        {
            DataGridView.HitTestInfo hitTest = this.dgReport.HitTest(e.X, e.Y);
            int row = hitTest.RowIndex;
            int column = hitTest.ColumnIndex;

            if (row < 0 && column >= 0)
            {
                // clicked on a column
                this.dgReport.AllowUserToOrderColumns = !this.dgReport.Columns[column].Frozen;
            }

            if (row < 0 && column >= FIXED_COLUMN_COUNT)
            {
                // A click on an exception header switches to column selection so whole exception
                // columns can be picked for filtering. A click on a row header of any row except
                // the total row switches to row selection.
                this.dgReport.SelectionMode = DataGridViewSelectionMode.ColumnHeaderSelect;
            }
            else if (column < 0 && row >= 0 && row < this.dgReport.RowCount - 1)
            {
                this.dgReport.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
            }

            this.lastMouseDownColumn = column;
        }

        /// <summary>
        /// Only moves made by the user reach this point with loadingData false. Each such move
        /// rewrites the saved order, then switches the combo to Custom. The switch is posted with
        /// BeginInvoke so it runs after the grid finishes the current move; it then fires
        /// SelectedIndexChanged, which re-sorts and saves the method.
        /// </summary>
        private void DgReport_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            if (!this.loadingData)
            {
                this.SaveColumnOrder();
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    this.SelectColumnOrderMethod(ColumnOrderMethod.Custom);
                }));
            }
        }

        private void DgReport_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter applies a filter from the current selection. Escape drops both filters and
            // rebuilds from the cached result if there is one.
            if (e.KeyCode == Keys.Enter)
            {
                this.FilterBySelection();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                this.ResetEmployeeExceptionFilter();
                if (this.lastRawData != null)
                {
                    this.DisplayData(this.BuildData(this.lastRawData));
                }
            }
        }

        private void DgReport_SelectionChanged(object sender, EventArgs e)
        {
            this.UpdateButtons();
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Closes and disposes the detail window together with this form.
        /// </summary>
        private void FrmEmployeeExceptions_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (this.fExceptionReport != null && !this.fExceptionReport.IsDisposed)
            {
                this.fExceptionReport.Close();
                this.fExceptionReport.Dispose();
            }
        }

        private void FrmEmployeeExceptions_Load(object sender, EventArgs e)
        {
            this.CenterToParent();
        }

        /// <summary>
        /// Writes the current order as one value per column: the name is the column's display index
        /// and the data is its header text. The whole per-server subkey is deleted first, so
        /// positions from an earlier order do not remain. Any registry error is ignored.
        /// </summary>
        private void SaveColumnOrder()
        {
            try
            {
                ResetColumnOrder();

                using (RegistryKey regKey = Registry.CurrentUser.CreateSubKey(REG_ROOT_COLUMN_ORDER + this.Server.GUID))
                {
                    for (int i = 0; i < dgReport.ColumnCount; i++)
                    {
                        regKey.SetValue(this.dgReport.Columns[i].DisplayIndex.ToString(), this.dgReport.Columns[i].HeaderText);
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Reads values named "0", "1", … up to ValueCount − 1 and returns their header texts in
        /// position order. The first two entries are the Employee and Total headers; SortResults
        /// only matches from column 2, so these are skipped there. A missing key, or any read
        /// error, leaves the list as far as it got.
        /// </summary>
        private List<string> GetCustomColumnOrder()
        {
            List<string> columns = new List<string>();
            try
            {
                using (RegistryKey regKey = Registry.CurrentUser.OpenSubKey(REG_ROOT_COLUMN_ORDER + this.Server.GUID))
                {
                    if (regKey != null)
                    {
                        for (int i = 0; i < regKey.ValueCount; i++)
                        {
                            columns.Add(regKey.GetValue(i.ToString()).ToString());
                        }
                    }
                }
            }
            catch { }
            return columns;
        }

        /// <summary>
        /// Deletes this server's saved order. Errors are ignored, including when the subkey does
        /// not exist.
        /// </summary>
        private void ResetColumnOrder()
        {
            try
            {
                using (RegistryKey regKey = Registry.CurrentUser.CreateSubKey(REG_ROOT_COLUMN_ORDER))
                {
                    regKey.DeleteSubKeyTree(this.Server.GUID);
                }
            }
            catch { }
        }

        /// <summary>
        /// When the value is missing, GetValue returns null and the ToString call throws. That is
        /// caught, and the server-provided or built-in default is returned. A value that is present
        /// is converted with 0 (Custom) as the default and cast without checking it against the
        /// enum.
        /// </summary>
        private ColumnOrderMethod GetColumnOrderMethod()
        {
            try
            {
                using (RegistryKey regKey = Registry.CurrentUser.CreateSubKey(REG_ROOT_EMPLOYEE_EXCEPTIONS))
                {
                    return (ColumnOrderMethod)NoneExceptionConvert.ToInt32WithDefault(regKey.GetValue(REG_VALUE_COLUMN_ORDER_METHOD).ToString(), 0);
                }
            }
            catch { }

            // fallback to default
            return this.defaultColumnOrderMethod;
        }

        /// <summary>
        /// Stores the enum's integer value of the current combo selection.
        /// </summary>
        private void SaveColumnOrderMethod()
        {
            try
            {
                using (RegistryKey regKey = Registry.CurrentUser.CreateSubKey(REG_ROOT_EMPLOYEE_EXCEPTIONS))
                {
                    regKey.SetValue(REG_VALUE_COLUMN_ORDER_METHOD, ((ColumnOrderMethodItem)cmbColumnOrderMethod.SelectedItem).Value, RegistryValueKind.DWord);
                }
            }
            catch { }
        }

        /// <summary>
        /// Deletes the saved method, then selects whatever GetColumnOrderMethod now returns (the
        /// default), with loadingForm raised so the selection is neither sorted nor saved again. If
        /// DeleteValue throws, the combo is left as it was.
        /// </summary>
        private void ResetColumnOrderMethod()
        {
            try
            {
                using (RegistryKey regKey = Registry.CurrentUser.CreateSubKey(REG_ROOT_EMPLOYEE_EXCEPTIONS))
                {
                    regKey.DeleteValue(REG_VALUE_COLUMN_ORDER_METHOD);
                }

                this.loadingForm = true;
                this.SelectColumnOrderMethod(GetColumnOrderMethod());
                this.loadingForm = false;
            }
            catch { }
        }

        /// <summary>
        /// Clears the saved order and method, then redraws from the last data; DisplayData then
        /// sorts by the default method.
        /// </summary>
        private void ContextMenuGridResetColumnOrder_Click(object sender, EventArgs e)
        {
            this.ResetColumnOrder();
            this.ResetColumnOrderMethod();
            this.DisplayData(this.lastDisplayedData);
        }

        /// <summary>
        /// Passes the grid as currently ordered and filtered, along with the combined date and time
        /// bounds.
        /// </summary>
        private void BtnEmail_Click(object sender, EventArgs e)
        {
            DateTime startDate = dtpFromDate.Value.Date + dtpFromTime.Value.TimeOfDay;
            DateTime endDate = dtpToDate.Value.Date + dtpToTime.Value.TimeOfDay;

            this.EmailReport(this.dgReport, startDate, endDate);
        }

        /// <summary>
        /// Builds new filters from the selected exception columns and the selected employee rows,
        /// excluding the frozen columns and the total row. Only a non-empty set replaces the
        /// current one, so filtering on employees keeps an existing exception filter, and the
        /// reverse. If nothing usable is selected, nothing changes.
        /// </summary>
        private void FilterBySelection()
        {
            Dictionary<string, bool> employeesFilter = new Dictionary<string, bool>();
            Dictionary<string, bool> exceptionsFilter = new Dictionary<string, bool>();

            foreach (DataGridViewColumn col in dgReport.SelectedColumns)
            {
                if (col.Index > 1)
                {
                    exceptionsFilter[col.HeaderText] = true;
                }
            }

            foreach (DataGridViewRow row in dgReport.SelectedRows)
            {
                if (row.Index < dgReport.RowCount - 1)
                {
                    employeesFilter[this.dgReport.Rows[row.Index].Cells[0].Value.ToString()] = true;
                }
            }

            if (employeesFilter.Count > 0 || exceptionsFilter.Count > 0)
            {
                if (employeesFilter.Count > 0)
                {
                    this.employeesFilter = employeesFilter;
                }

                if (exceptionsFilter.Count > 0)
                {
                    this.exceptionsFilter = exceptionsFilter;
                }

                this.DisplayData(this.BuildData(this.lastRawData));
            }
        }

        /// <summary>
        /// Clears the dictionaries in place; FilterBySelection assigns new instances instead of
        /// mutating them.
        /// </summary>
        private void ResetEmployeeExceptionFilter()
        {
            this.employeesFilter.Clear();
            this.exceptionsFilter.Clear();
        }

        private void BtnFilter_Click(object sender, EventArgs e)
        {
            this.FilterBySelection();
        }

        private void BtnClear_Click(object sender, EventArgs e)
        {
            this.ResetEmployeeExceptionFilter();
            this.DisplayData(this.BuildData(this.lastRawData));
        }

        /// <summary>
        /// The Filter button appears only when the selection includes at least one filterable
        /// column or row and does not cover everything. For rows, "everything" counts the total row
        /// too. Clear appears while either filter is active. Export and Email are enabled whenever
        /// the grid has any rows.
        /// </summary>
        private void UpdateButtons()
        {
            bool visible = false;
            bool isEntireSelection = false;

            if (this.dgReport.SelectionMode == DataGridViewSelectionMode.ColumnHeaderSelect)
            {
                isEntireSelection = (this.dgReport.SelectedColumns.Count == this.dgReport.ColumnCount);
                foreach (DataGridViewColumn col in dgReport.SelectedColumns)
                {
                    if (col.Index > 1)
                    {
                        visible = true;
                        break;
                    }
                }
            }
            else if (this.dgReport.SelectionMode == DataGridViewSelectionMode.RowHeaderSelect)
            {
                isEntireSelection = (this.dgReport.SelectedRows.Count == this.dgReport.RowCount);
                foreach (DataGridViewRow row in dgReport.SelectedRows)
                {
                    if (row.Index < dgReport.RowCount - 1)
                    {
                        visible = true;
                        break;
                    }
                }
            }

            this.btnFilter.Visible = visible && !isEntireSelection;
            this.btnClear.Visible = (this.employeesFilter.Count > 0 || this.exceptionsFilter.Count > 0);
            this.btnExport.Enabled = this.btnEmail.Enabled = (dgReport.RowCount > 0);
        }

        /// <summary>
        /// Orders the exception columns by the chosen method, then sorts rows by total, descending.
        /// It is skipped during construction and when no exception column exists. Columns are first
        /// reset to their natural positions, so each method starts from the same layout.
        /// </summary>
        private void SortResults()
        {
            if (this.loadingForm || this.dgReport.ColumnCount <= FIXED_COLUMN_COUNT)
            {
                return;
            }

            this.loadingData = true;

            for (int col = FIXED_COLUMN_COUNT; col < dgReport.ColumnCount; col++)
            {
                dgReport.Columns[col].DisplayIndex = col;
            }

            ColumnOrderMethod method = ((ColumnOrderMethodItem)cmbColumnOrderMethod.SelectedItem).Value;

            // Custom places each saved header, in saved order and matched without regard to case,
            // at the next free display position. Unmatched columns keep the positions assigned
            // above. If no saved header matches, the method falls through to Totals.
            if (method == ColumnOrderMethod.Custom)
            {
                bool isCustomSortApplied = false;
                int positionStartIndex = FIXED_COLUMN_COUNT;
                List<string> columnOrder = GetCustomColumnOrder();
                foreach (string colHeaderText in columnOrder)
                {
                    for (int col = FIXED_COLUMN_COUNT; col < dgReport.ColumnCount; col++)
                    {
                        if (this.dgReport.Columns[col].HeaderText.ToLower() == colHeaderText.ToLower())
                        {
                            isCustomSortApplied = true;
                            this.dgReport.Columns[col].DisplayIndex = positionStartIndex++;
                            break;
                        }
                    }
                }

                if (!isCustomSortApplied)
                {
                    method = ColumnOrderMethod.Totals;
                }
            }

            // Orders exception columns by their value in the total row, largest first, with ties
            // kept in natural column order. For example, totals A=5, B=9, C=5 at indexes 2, 3 and
            // 4 give B, A, C. The cast to string holds because DisplayData adds every cell value
            // as a string. ExceptionRank matches neither branch, so it keeps the natural order set
            // above.
            if (method == ColumnOrderMethod.Totals)
            {
                Dictionary<string, int> naturalColumnIndexes = new Dictionary<string, int>();
                Dictionary<string, int> columnHeaderTotals = new Dictionary<string, int>();
                int totalRowIndex = dgReport.RowCount - 1;

                for (int col = FIXED_COLUMN_COUNT; col < dgReport.ColumnCount; col++)
                {
                    naturalColumnIndexes[this.dgReport.Columns[col].HeaderText] = this.dgReport.Columns[col].Index;
                    columnHeaderTotals[this.dgReport.Columns[col].HeaderText] = NoneExceptionConvert.ToInt32WithDefault((string)this.dgReport[col, totalRowIndex].Value, 0);
                }

                List<KeyValuePair<string, int>> list = columnHeaderTotals.ToList();
                list.Sort((KeyValuePair<string, int> p1, KeyValuePair<string, int> p2) =>
                {
                    if (p1.Value == p2.Value)
                    {
                        return naturalColumnIndexes[p1.Key].CompareTo(naturalColumnIndexes[p2.Key]);
                    }
                    else
                    {
                        return p2.Value.CompareTo(p1.Value);
                    }
                });

                int positionIndex = FIXED_COLUMN_COUNT;
                foreach (KeyValuePair<string, int> kv in list)
                {
                    for (int col = FIXED_COLUMN_COUNT; col < dgReport.ColumnCount; col++)
                    {
                        if (kv.Key == this.dgReport.Columns[col].HeaderText)
                        {
                            dgReport.Columns[col].DisplayIndex = positionIndex++;
                        }
                    }
                }
            }

            // Rows are always re-sorted by the Total column, descending, after any column reorder.
            this.SortColumn(1, false);

            this.loadingData = false;
        }

        private void ContextMenuGridSortAsc_Click(object sender, EventArgs e)
        {
            this.SortColumn(this.lastMouseDownColumn, true);
        }

        private void ContextMenuGridSortDesc_Click(object sender, EventArgs e)
        {
            this.SortColumn(this.lastMouseDownColumn, false);
        }

        /// <summary>
        /// The menu is cancelled when the grid has no columns. Sort items show only when the last
        /// click hit a column. Move items show only for an exception column when at least two
        /// exception columns exist, and each one is hidden at the edge it cannot pass.
        /// </summary>
        private void ContextMenuGrid_Opening(object sender, CancelEventArgs e)
        {
            if (dgReport.ColumnCount == 0)
            {
                e.Cancel = true;
                return;
            }

            bool visible = (this.lastMouseDownColumn >= 0);
            this.contextMenuGridSortAsc.Available = this.contextMenuGridSortDesc.Available = this.contextMenuGridSortSep.Available = visible;

            if (this.lastMouseDownColumn >= FIXED_COLUMN_COUNT && dgReport.ColumnCount > FIXED_COLUMN_COUNT + 1)
            {
                this.contextMenuGridMoveLeft.Available = dgReport.Columns[this.lastMouseDownColumn].DisplayIndex > 2;
                this.contextMenuGridMoveRight.Available = dgReport.Columns[this.lastMouseDownColumn].DisplayIndex < (dgReport.ColumnCount - 1);
                this.contextMenuGridMoveSep.Available = this.contextMenuGridMoveLeft.Available || this.contextMenuGridMoveRight.Available;
            }
            else
            {
                this.contextMenuGridMoveLeft.Available = this.contextMenuGridMoveRight.Available = this.contextMenuGridMoveSep.Available = false;
            }
        }

        private void ContextMenuGridMoveLeft_Click(object sender, EventArgs e)
        {
            this.MoveColumn(this.lastMouseDownColumn, true);
        }

        private void ContextMenuGridMoveRight_Click(object sender, EventArgs e)
        {
            this.MoveColumn(this.lastMouseDownColumn, false);
        }

        /// <summary>
        /// Applies and saves a method the user picks; changes made while loadingForm is set are
        /// ignored.
        /// </summary>
        private void CmbColumnOrderMethod_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!this.loadingForm)
            {
                this.SortResults();
                this.SaveColumnOrderMethod();
            }
        }

        /// <summary>
        /// Asks the server for its default column order method. The value -1 is passed as the
        /// default and is not an enum value, so a missing field is rejected by the IsDefined check
        /// and the built-in default (Totals) stays.
        /// </summary>
        private void LoadServerSettings()
        {
            VIGILCom.Common.CRequest request = new VIGILCom.Common.CRequest();
            request.ServerCommand = ATLREQUESTLib.eCommand.eVPOSCommon;
            request.AddParam("SubCommand", "GetEmployeeExceptionsSettings");

            ATLPARSERLib.Parser parser = new ATLPARSERLib.ParserClass();
            if (this.Server.SendRequest(this.Server.VPOSPort, request, parser))
            {
                int columnOrderMethod = NoneExceptionConvert.ToInt32WithDefault(parser.Field("DefaultColumnOrderMethod", ""), -1);
                if (Enum.IsDefined(typeof(ColumnOrderMethod), columnOrderMethod))
                {
                    defaultColumnOrderMethod = (ColumnOrderMethod)columnOrderMethod;
                }
            }
        }

        /// <summary>
        /// Besides the icon, this replaces the alternating row colour with the theme's value.
        /// </summary>
        protected override void LoadResourceIcons()
        {
            this.Icon = VigilThemeManager.LoadResourceIcon(this.Icon, "events_ico");

            alternatingRowColor = ClassicThemePaint.AternatingRowColor;
        }

        /// <summary>
        /// Opens the email settings as a modal dialog and disposes it when it closes.
        /// </summary>
        private void BtnEmailReportSettings_Click(object sender, EventArgs e)
        {
            using (EmployeeExceptionsMailSettingsForm form = new EmployeeExceptionsMailSettingsForm(this.Server))
            {
                form.ShowDialog();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: criteria in a group box at the top, the grid in the stretching middle
        /// row, and the order combo, filter buttons and action buttons in the bottom row. It also
        /// wires up the grid, menu and form events that the handlers above depend on. The Filter
        /// and Clear buttons start hidden, and Export and Email start disabled, until UpdateButtons
        /// changes them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEmployeeExceptions));
            this.gbCriteria = new System.Windows.Forms.GroupBox();
            this.tableLayoutCriteria = new System.Windows.Forms.TableLayoutPanel();
            this.lblTimeframe = new System.Windows.Forms.Label();
            this.dtpToTime = new System.Windows.Forms.DateTimePicker();
            this.dtpFromDate = new Vigil.Gui.Ctrl.CustomDateTimePicker();
            this.dtpToDate = new Vigil.Gui.Ctrl.CustomDateTimePicker();
            this.dtpFromTime = new System.Windows.Forms.DateTimePicker();
            this.lblTo = new System.Windows.Forms.Label();
            this.btnSearch = new System.Windows.Forms.Button();
            this.lblFrom = new System.Windows.Forms.Label();
            this.btnEmailReportSettings = new System.Windows.Forms.Button();
            this.lblColumnOrder = new System.Windows.Forms.Label();
            this.cmbColumnOrderMethod = new System.Windows.Forms.ComboBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnEmail = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            this.dgReport = new Vigil.Gui.Controls.VigilDataGridView();
            this.contextMenuGrid = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMenuGridSortAsc = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuGridSortDesc = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuGridSortSep = new System.Windows.Forms.ToolStripSeparator();
            this.contextMenuGridMoveLeft = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuGridMoveRight = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuGridMoveSep = new System.Windows.Forms.ToolStripSeparator();
            this.contextMenuGridResetColumnOrder = new System.Windows.Forms.ToolStripMenuItem();
            this.tableLayoutMain = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnFilter = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.gbCriteria.SuspendLayout();
            this.tableLayoutCriteria.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgReport)).BeginInit();
            this.contextMenuGrid.SuspendLayout();
            this.tableLayoutMain.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbCriteria
            // 
            this.gbCriteria.AutoSize = true;
            this.gbCriteria.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutMain.SetColumnSpan(this.gbCriteria, 6);
            this.gbCriteria.Controls.Add(this.tableLayoutCriteria);
            this.gbCriteria.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbCriteria.Location = new System.Drawing.Point(3, 3);
            this.gbCriteria.Name = "gbCriteria";
            this.gbCriteria.Size = new System.Drawing.Size(858, 50);
            this.gbCriteria.TabIndex = 0;
            this.gbCriteria.TabStop = false;
            this.gbCriteria.Text = "_Search Criteria";
            // 
            // tableLayoutCriteria
            // 
            this.tableLayoutCriteria.AutoSize = true;
            this.tableLayoutCriteria.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutCriteria.ColumnCount = 9;
            this.tableLayoutCriteria.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutCriteria.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutCriteria.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutCriteria.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutCriteria.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutCriteria.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutCriteria.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutCriteria.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutCriteria.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutCriteria.Controls.Add(this.lblTimeframe, 0, 0);
            this.tableLayoutCriteria.Controls.Add(this.dtpToTime, 6, 0);
            this.tableLayoutCriteria.Controls.Add(this.dtpFromDate, 2, 0);
            this.tableLayoutCriteria.Controls.Add(this.dtpToDate, 5, 0);
            this.tableLayoutCriteria.Controls.Add(this.dtpFromTime, 3, 0);
            this.tableLayoutCriteria.Controls.Add(this.lblTo, 4, 0);
            this.tableLayoutCriteria.Controls.Add(this.btnSearch, 7, 0);
            this.tableLayoutCriteria.Controls.Add(this.lblFrom, 1, 0);
            this.tableLayoutCriteria.Controls.Add(this.btnEmailReportSettings, 8, 0);
            this.tableLayoutCriteria.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutCriteria.Location = new System.Drawing.Point(3, 17);
            this.tableLayoutCriteria.Name = "tableLayoutCriteria";
            this.tableLayoutCriteria.RowCount = 1;
            this.tableLayoutCriteria.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutCriteria.Size = new System.Drawing.Size(852, 30);
            this.tableLayoutCriteria.TabIndex = 0;
            // 
            // lblTimeframe
            // 
            this.lblTimeframe.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblTimeframe.AutoSize = true;
            this.lblTimeframe.Location = new System.Drawing.Point(3, 8);
            this.lblTimeframe.Name = "lblTimeframe";
            this.lblTimeframe.Size = new System.Drawing.Size(67, 13);
            this.lblTimeframe.TabIndex = 0;
            this.lblTimeframe.Text = "_Timeframe:";
            this.lblTimeframe.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dtpToTime
            // 
            this.dtpToTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.dtpToTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpToTime.Location = new System.Drawing.Point(458, 3);
            this.dtpToTime.MinimumSize = new System.Drawing.Size(4, 24);
            this.dtpToTime.Name = "dtpToTime";
            this.dtpToTime.ShowUpDown = true;
            this.dtpToTime.Size = new System.Drawing.Size(94, 24);
            this.dtpToTime.TabIndex = 6;
            // 
            // dtpFromDate
            // 
            this.dtpFromDate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.dtpFromDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpFromDate.Location = new System.Drawing.Point(123, 3);
            this.dtpFromDate.MinimumSize = new System.Drawing.Size(4, 24);
            this.dtpFromDate.Name = "dtpFromDate";
            this.dtpFromDate.Size = new System.Drawing.Size(94, 24);
            this.dtpFromDate.TabIndex = 2;
            // 
            // dtpToDate
            // 
            this.dtpToDate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.dtpToDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpToDate.Location = new System.Drawing.Point(358, 3);
            this.dtpToDate.MinimumSize = new System.Drawing.Size(4, 24);
            this.dtpToDate.Name = "dtpToDate";
            this.dtpToDate.Size = new System.Drawing.Size(94, 24);
            this.dtpToDate.TabIndex = 5;
            // 
            // dtpFromTime
            // 
            this.dtpFromTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.dtpFromTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpFromTime.Location = new System.Drawing.Point(223, 3);
            this.dtpFromTime.MinimumSize = new System.Drawing.Size(4, 24);
            this.dtpFromTime.Name = "dtpFromTime";
            this.dtpFromTime.ShowUpDown = true;
            this.dtpFromTime.Size = new System.Drawing.Size(94, 24);
            this.dtpFromTime.TabIndex = 3;
            // 
            // lblTo
            // 
            this.lblTo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblTo.AutoSize = true;
            this.lblTo.BackColor = System.Drawing.SystemColors.Control;
            this.lblTo.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblTo.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblTo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTo.Location = new System.Drawing.Point(323, 8);
            this.lblTo.Name = "lblTo";
            this.lblTo.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblTo.Size = new System.Drawing.Size(29, 13);
            this.lblTo.TabIndex = 4;
            this.lblTo.Text = "_To:";
            this.lblTo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnSearch
            // 
            this.btnSearch.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnSearch.AutoSize = true;
            this.btnSearch.Location = new System.Drawing.Point(558, 3);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(75, 23);
            this.btnSearch.TabIndex = 7;
            this.btnSearch.Text = "_Search";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.BtnSearch_Click);
            // 
            // lblFrom
            // 
            this.lblFrom.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblFrom.AutoSize = true;
            this.lblFrom.BackColor = System.Drawing.SystemColors.Control;
            this.lblFrom.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblFrom.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblFrom.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblFrom.Location = new System.Drawing.Point(76, 8);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblFrom.Size = new System.Drawing.Size(41, 13);
            this.lblFrom.TabIndex = 1;
            this.lblFrom.Text = "_From:";
            this.lblFrom.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnEmailReportSettings
            // 
            this.btnEmailReportSettings.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnEmailReportSettings.AutoSize = true;
            this.btnEmailReportSettings.Location = new System.Drawing.Point(749, 3);
            this.btnEmailReportSettings.Name = "btnEmailReportSettings";
            this.btnEmailReportSettings.Size = new System.Drawing.Size(100, 23);
            this.btnEmailReportSettings.TabIndex = 8;
            this.btnEmailReportSettings.Text = "_Email Reports...";
            this.btnEmailReportSettings.UseVisualStyleBackColor = true;
            this.btnEmailReportSettings.Click += new System.EventHandler(this.BtnEmailReportSettings_Click);
            // 
            // lblColumnOrder
            // 
            this.lblColumnOrder.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblColumnOrder.AutoSize = true;
            this.lblColumnOrder.Location = new System.Drawing.Point(3, 440);
            this.lblColumnOrder.Name = "lblColumnOrder";
            this.lblColumnOrder.Size = new System.Drawing.Size(119, 13);
            this.lblColumnOrder.TabIndex = 2;
            this.lblColumnOrder.Text = "_Report Column Order:";
            // 
            // cmbColumnOrderMethod
            // 
            this.cmbColumnOrderMethod.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cmbColumnOrderMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbColumnOrderMethod.FormattingEnabled = true;
            this.cmbColumnOrderMethod.Location = new System.Drawing.Point(128, 436);
            this.cmbColumnOrderMethod.Name = "cmbColumnOrderMethod";
            this.cmbColumnOrderMethod.Size = new System.Drawing.Size(194, 21);
            this.cmbColumnOrderMethod.TabIndex = 3;
            this.cmbColumnOrderMethod.SelectedIndexChanged += new System.EventHandler(this.CmbColumnOrderMethod_SelectedIndexChanged);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnClose.AutoSize = true;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(773, 435);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(88, 23);
            this.btnClose.TabIndex = 7;
            this.btnClose.Text = "_Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.BtnClose_Click);
            // 
            // btnEmail
            // 
            this.btnEmail.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnEmail.AutoSize = true;
            this.btnEmail.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnEmail.Enabled = false;
            this.btnEmail.Location = new System.Drawing.Point(674, 435);
            this.btnEmail.Name = "btnEmail";
            this.btnEmail.Size = new System.Drawing.Size(93, 23);
            this.btnEmail.TabIndex = 6;
            this.btnEmail.Text = "_Email Report";
            this.btnEmail.UseVisualStyleBackColor = true;
            this.btnEmail.Click += new System.EventHandler(this.BtnEmail_Click);
            // 
            // btnExport
            // 
            this.btnExport.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnExport.AutoSize = true;
            this.btnExport.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExport.Enabled = false;
            this.btnExport.Location = new System.Drawing.Point(595, 435);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(73, 23);
            this.btnExport.TabIndex = 5;
            this.btnExport.Text = "_Export Report";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.BtnExport_Click);
            // 
            // dgReport
            // 
            this.dgReport.AllowUserToAddRows = false;
            this.dgReport.AllowUserToDeleteRows = false;
            this.dgReport.AllowUserToOrderColumns = true;
            this.dgReport.AllowUserToResizeRows = false;
            this.dgReport.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.tableLayoutMain.SetColumnSpan(this.dgReport, 6);
            this.dgReport.ContextMenuStrip = this.contextMenuGrid;
            this.dgReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgReport.Location = new System.Drawing.Point(3, 59);
            this.dgReport.Name = "dgReport";
            this.dgReport.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgReport.Size = new System.Drawing.Size(858, 370);
            this.dgReport.TabIndex = 1;
            this.dgReport.Tag = "DONT_REDRAW";
            this.dgReport.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DgReport_CellContentClick);
            this.dgReport.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.DgReport_CellFormatting);
            this.dgReport.ColumnDisplayIndexChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.DgReport_ColumnDisplayIndexChanged);
            this.dgReport.SelectionChanged += new System.EventHandler(this.DgReport_SelectionChanged);
            this.dgReport.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DgReport_KeyDown);
            this.dgReport.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DgReport_MouseDown);
            // 
            // contextMenuGrid
            // 
            this.contextMenuGrid.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contextMenuGridSortAsc,
            this.contextMenuGridSortDesc,
            this.contextMenuGridSortSep,
            this.contextMenuGridMoveLeft,
            this.contextMenuGridMoveRight,
            this.contextMenuGridMoveSep,
            this.contextMenuGridResetColumnOrder});
            this.contextMenuGrid.Name = "contextMenuGrid";
            this.contextMenuGrid.Size = new System.Drawing.Size(187, 126);
            this.contextMenuGrid.Opening += new System.ComponentModel.CancelEventHandler(this.ContextMenuGrid_Opening);
            // 
            // contextMenuGridSortAsc
            // 
            this.contextMenuGridSortAsc.Name = "contextMenuGridSortAsc";
            this.contextMenuGridSortAsc.Size = new System.Drawing.Size(186, 22);
            this.contextMenuGridSortAsc.Text = "_Sort Ascending";
            this.contextMenuGridSortAsc.Click += new System.EventHandler(this.ContextMenuGridSortAsc_Click);
            // 
            // contextMenuGridSortDesc
            // 
            this.contextMenuGridSortDesc.Name = "contextMenuGridSortDesc";
            this.contextMenuGridSortDesc.Size = new System.Drawing.Size(186, 22);
            this.contextMenuGridSortDesc.Text = "_Sort Descending";
            this.contextMenuGridSortDesc.Click += new System.EventHandler(this.ContextMenuGridSortDesc_Click);
            // 
            // contextMenuGridSortSep
            // 
            this.contextMenuGridSortSep.Name = "contextMenuGridSortSep";
            this.contextMenuGridSortSep.Size = new System.Drawing.Size(183, 6);
            // 
            // contextMenuGridMoveLeft
            // 
            this.contextMenuGridMoveLeft.Name = "contextMenuGridMoveLeft";
            this.contextMenuGridMoveLeft.Size = new System.Drawing.Size(186, 22);
            this.contextMenuGridMoveLeft.Text = "_Move Column Left";
            this.contextMenuGridMoveLeft.Click += new System.EventHandler(this.ContextMenuGridMoveLeft_Click);
            // 
            // contextMenuGridMoveRight
            // 
            this.contextMenuGridMoveRight.Name = "contextMenuGridMoveRight";
            this.contextMenuGridMoveRight.Size = new System.Drawing.Size(186, 22);
            this.contextMenuGridMoveRight.Text = "_Move Column Right";
            this.contextMenuGridMoveRight.Click += new System.EventHandler(this.ContextMenuGridMoveRight_Click);
            // 
            // contextMenuGridMoveSep
            // 
            this.contextMenuGridMoveSep.Name = "contextMenuGridMoveSep";
            this.contextMenuGridMoveSep.Size = new System.Drawing.Size(183, 6);
            // 
            // contextMenuGridResetColumnOrder
            // 
            this.contextMenuGridResetColumnOrder.Name = "contextMenuGridResetColumnOrder";
            this.contextMenuGridResetColumnOrder.Size = new System.Drawing.Size(186, 22);
            this.contextMenuGridResetColumnOrder.Text = "_Reset Column Order";
            this.contextMenuGridResetColumnOrder.Click += new System.EventHandler(this.ContextMenuGridResetColumnOrder_Click);
            // 
            // tableLayoutMain
            // 
            this.tableLayoutMain.AutoSize = true;
            this.tableLayoutMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutMain.ColumnCount = 6;
            this.tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutMain.Controls.Add(this.btnClose, 5, 2);
            this.tableLayoutMain.Controls.Add(this.btnEmail, 4, 2);
            this.tableLayoutMain.Controls.Add(this.btnExport, 3, 2);
            this.tableLayoutMain.Controls.Add(this.cmbColumnOrderMethod, 1, 2);
            this.tableLayoutMain.Controls.Add(this.lblColumnOrder, 0, 2);
            this.tableLayoutMain.Controls.Add(this.gbCriteria, 0, 0);
            this.tableLayoutMain.Controls.Add(this.dgReport, 0, 1);
            this.tableLayoutMain.Controls.Add(this.flowLayoutPanel1, 2, 2);
            this.tableLayoutMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutMain.Location = new System.Drawing.Point(5, 5);
            this.tableLayoutMain.Name = "tableLayoutMain";
            this.tableLayoutMain.RowCount = 3;
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutMain.Size = new System.Drawing.Size(864, 461);
            this.tableLayoutMain.TabIndex = 0;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel1.Controls.Add(this.btnFilter);
            this.flowLayoutPanel1.Controls.Add(this.btnClear);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(325, 432);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(267, 29);
            this.flowLayoutPanel1.TabIndex = 4;
            this.flowLayoutPanel1.WrapContents = false;
            // 
            // btnFilter
            // 
            this.btnFilter.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnFilter.AutoSize = true;
            this.btnFilter.Location = new System.Drawing.Point(12, 3);
            this.btnFilter.Margin = new System.Windows.Forms.Padding(12, 3, 3, 3);
            this.btnFilter.Name = "btnFilter";
            this.btnFilter.Size = new System.Drawing.Size(135, 23);
            this.btnFilter.TabIndex = 0;
            this.btnFilter.Text = "_Filter by Selection";
            this.btnFilter.UseVisualStyleBackColor = true;
            this.btnFilter.Visible = false;
            this.btnFilter.Click += new System.EventHandler(this.BtnFilter_Click);
            // 
            // btnClear
            // 
            this.btnClear.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnClear.AutoSize = true;
            this.btnClear.Location = new System.Drawing.Point(153, 3);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(111, 23);
            this.btnClear.TabIndex = 1;
            this.btnClear.Text = "_Clear Filtering";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Visible = false;
            this.btnClear.Click += new System.EventHandler(this.BtnClear_Click);
            // 
            // frmEmployeeExceptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(874, 471);
            this.Controls.Add(this.tableLayoutMain);
            this.DisableAutoTabOrder = true;
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(890, 510);
            this.Name = "frmEmployeeExceptions";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Text = "_Employee Exceptions";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmEmployeeExceptions_FormClosed);
            this.Load += new System.EventHandler(this.FrmEmployeeExceptions_Load);
            this.gbCriteria.ResumeLayout(false);
            this.gbCriteria.PerformLayout();
            this.tableLayoutCriteria.ResumeLayout(false);
            this.tableLayoutCriteria.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgReport)).EndInit();
            this.contextMenuGrid.ResumeLayout(false);
            this.tableLayoutMain.ResumeLayout(false);
            this.tableLayoutMain.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Designer-created controls; dgReport's ContextMenuStrip is contextMenuGrid, whose Opening
        /// handler decides which items appear for the last clicked column.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox gbCriteria;
        private System.Windows.Forms.TableLayoutPanel tableLayoutCriteria;
        private System.Windows.Forms.Label lblTimeframe;
        private System.Windows.Forms.DateTimePicker dtpToTime;
        public System.Windows.Forms.Label lblFrom;
        private Vigil.Gui.Ctrl.CustomDateTimePicker dtpFromDate;
        private Vigil.Gui.Ctrl.CustomDateTimePicker dtpToDate;
        private System.Windows.Forms.DateTimePicker dtpFromTime;
        public System.Windows.Forms.Label lblTo;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnExport;
        private Vigil.Gui.Controls.VigilDataGridView dgReport;
        private System.Windows.Forms.TableLayoutPanel tableLayoutMain;
        private System.Windows.Forms.ContextMenuStrip contextMenuGrid;
        private System.Windows.Forms.ToolStripMenuItem contextMenuGridResetColumnOrder;
        private System.Windows.Forms.Button btnEmail;
        private System.Windows.Forms.Button btnFilter;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.ToolStripMenuItem contextMenuGridSortAsc;
        private System.Windows.Forms.ToolStripMenuItem contextMenuGridSortDesc;
        private System.Windows.Forms.ToolStripSeparator contextMenuGridSortSep;
        private System.Windows.Forms.ToolStripSeparator contextMenuGridMoveSep;
        private System.Windows.Forms.ToolStripMenuItem contextMenuGridMoveLeft;
        private System.Windows.Forms.ToolStripMenuItem contextMenuGridMoveRight;
        private System.Windows.Forms.Label lblColumnOrder;
        private System.Windows.Forms.ComboBox cmbColumnOrderMethod;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Button btnEmailReportSettings;
    }
}
