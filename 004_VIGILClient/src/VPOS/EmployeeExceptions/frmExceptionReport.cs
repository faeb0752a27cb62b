/*
 * Shows a server's POS/ATM exception alarms for a time range and for optional cashier and
 * exception-name filters, 25 rows per page in an alarm grid, and can export them to CSV or email
 * them. SetParameters fills the pickers and filter lists; Display then runs GenerateReport, which
 * asks the server for a record count and loads the first page through LoadReportData,
 * DisplayResults and UpdateNavigator. Every query comes from GetSQL, which reads the filter lists
 * and the from/to times captured at the last GenerateReport. Paging, export, email and
 * UpdateEvents all reuse that captured state. The Busy counter lets these steps nest without the
 * wait cursor flickering.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Vigil.Gui;
using VIGILClient.VIGILCom.Common;
using VIGILClient.VIGILCom.VigilCommon;
using Vigil.Utils;
using VIGILClient.Alarms;
using static Vigil.Localization.Languages;
using VIGILClient.VPOS.UI;
using Vigil.Theme;
using VIGILClient.Playback;
using Vigil.Gui.Forms;
using System.Text.Json;

namespace VIGILClient.VPOS.EmployeeExceptions
{
    /// <summary>
    /// A form used to display details about the data that has come in from a POS system.
    /// </summary>
    public partial class frmExceptionReport : FormVigilBase, IVPOSEventsView
    {
        /// <summary>
        /// Page size used for each grid load and for the offset and page-number arithmetic below.
        /// </summary>
        private const int RESULTS_PER_PAGE = 25;
        private readonly CServer server;
        /// <summary>
        /// Filter lists replaced by SetParameters; an empty list becomes NULL in the query, meaning
        /// no filter on that column.
        /// </summary>
        private readonly List<string> exceptions = new List<string>();
        private readonly List<string> cashiers = new List<string>();
        /// <summary>
        /// Lets the first Display call show the form and run the report; later calls only restore
        /// and focus it.
        /// </summary>
        private bool displayedOnce;
        /// <summary>
        /// Total matching records from the count query, reset to 0 at the start of each
        /// GenerateReport; TotalPages is derived from it.
        /// </summary>
        private int recordCount;
        /// <summary>
        /// Row offset of the page on screen, changed only when a page load succeeds.
        /// </summary>
        private int currentOffset;
        /// <summary>
        /// Nesting depth of Busy requests, never below zero.
        /// </summary>
        private int busySpinCount;
        /// <summary>
        /// Snapshot of FromDate/ToDate taken by GenerateReport. GetSQL reads these rather than the
        /// pickers, so editing the pickers without searching again does not change paging, export
        /// or the email text.
        /// </summary>
        private DateTime currentFromDate;
        private DateTime currentToDate;
        private readonly CVPOSSettings vposSettings;

        /// <summary>
        /// Raised when loading playback.
        /// </summary>
        public event EventHandler<PlaybackEventLoadedArgs> PlaybackLoaded;

        /// <summary>
        /// Creates a new instance of frmExceptionReport
        /// </summary>
        /// <param name="server">The server</param>
        public frmExceptionReport(CServer server)
        {
            this.server = server;

            // Must run before the grid and navigator fields are touched below, since it creates
            // them.
            InitializeComponent();

            InitializeVigilForm(false, 120); //This dialog always has a small max width

            // Loaded once and shared by the grid and by LaunchVPOSPlayback.
            vposSettings = CVPOSClient.VPOSLoadSettingsData(server, true);
            alarmDataGrid.VPOSSettings = vposSettings;
            alarmDataGrid.BindingData(true);
            alarmDataGrid.SetSortColumn(0, SortOrder.Ascending);

            // Remove any background on the ToolStrip
            tsNavigator.Renderer = new NoneWhiteLineToolStripRenderer();
        }

        /// <summary>
        /// Displays this window in either a modal or a non-modal way. If
        /// shown modaly, the owner parameter specifies who owns us.
        /// </summary>
        /// <param name="owner">The owner window</param>
        public void Display(Form owner)
        {
            // The first call shows the form and Refresh paints it before GenerateReport, which
            // blocks on the server request.
            if (!displayedOnce)
            {
                displayedOnce = true;

                Show(owner);
                Refresh();
                GenerateReport();
            }

            // Restore from minimized state if necessary
            if (WindowState == FormWindowState.Minimized)
            {
                WindowState = FormWindowState.Normal;
            }

            // Deferred with BeginInvoke so focus is set after pending window messages from showing
            // or restoring have been processed.
            BeginInvoke(new MethodInvoker(() => Focus()));
        }

        /// <summary>
        /// Sets the search parameters for the employee exception report
        /// </summary>
        /// <param name="startTime">The start date/time</param>
        /// <param name="endTime">The end date/time</param>
        /// <param name="cashiers">Cashier ID filter</param>
        /// <param name="exceptions">Exception name filter</param>
        public void SetParameters(DateTime startTime, DateTime endTime, List<string> cashiers, List<string> exceptions)
        {
            // Each pair of pickers gets the full value; FromDate and ToDate later take only the
            // date part of one picker and the time of day of the other.
            dtpFromDate.Value = dtpFromTime.Value = startTime;
            dtpToDate.Value = dtpToTime.Value = endTime;

            this.cashiers.Clear();
            this.cashiers.AddRange(cashiers);

            this.exceptions.Clear();
            this.exceptions.AddRange(exceptions);

            // Label choice by count: 0 entries shows the "all" string, 1 shows that entry itself,
            // 2 or more shows the "multiple" string.
            var selectedAllEmployees = cashiers.Count == 0;
            var selectedOneEmployee = cashiers.Count == 1;

            var selectedAllExceptions = exceptions.Count == 0;
            var selectedOneException = exceptions.Count == 1;

            lblEmployeeValue.Text = selectedAllEmployees ? GetLanString("IDS_ALL_EMPLOYEES") : selectedOneEmployee ? cashiers[0] : GetLanString("IDS_MULTIPLE_EMPLOYEES");
            lblExceptionValue.Text = selectedAllExceptions ? GetLanString("IDS_ALL_EXCEPTIONS") : selectedOneException ? exceptions[0] : GetLanString("IDS_MULTIPLE_EXCEPTIONS");

            // Title is the localized template with its [XXX] placeholder replaced by the server
            // description.
            Text = GetLanString("IDS_POSATM_REPORT_X").Replace("[XXX]", server.Description);
        }

        /// <summary>
        /// Applies the current DPI and font size changes to the dialog
        /// </summary>
        /// <param name="fontFactor"></param>
        /// <param name="dpiFactor"></param>
        protected override void PerformCustomScaling(SizeF fontFactor, SizeF dpiFactor)
        {
            base.PerformCustomScaling(fontFactor, dpiFactor);

            // All four pickers take dtpToTime's width scaled by the font factor; for example 94 at
            // 1.25 gives 117.5, truncated to 117.
            dtpFromDate.Width = dtpFromTime.Width =
                dtpToDate.Width = dtpToTime.Width = (int)(dtpToTime.Width * fontFactor.Width);

            // Icon size grows with DPI, e.g. 16 by 16 at factor 1.5 becomes 24 by 24, before the
            // strip itself is scaled.
            tsNavigator.ImageScalingSize = new SizeF(
                tsNavigator.ImageScalingSize.Width * dpiFactor.Width,
                tsNavigator.ImageScalingSize.Height * dpiFactor.Height).ToSize();
            tsNavigator.Scale(dpiFactor);
        }

        /// <summary>
        /// Loads localized strings
        /// </summary>
        protected override void LoadResourceStrings()
        {
            base.LoadResourceStrings();

            // Label and button texts are localized here instead of keeping the designer's
            // placeholder texts.
            lblEmployee.Text = GetLanString("IDS_EMPLOYEE") + ":";
            lblException.Text = GetLanString("IDS_EXCEPTION") + ":";
            lblTimeframe.Text = GetLanString("IDS_TIMEFRAME") + ":";
            lblFrom.Text = GetLanString("IDS_FROM") + ":";
            lblTo.Text = GetLanString("IDS_TO") + ":";

            btnSearch.Text = GetLanString("IDS_SEARCH");
            btnExport.Text = GetLanString("IDS_PR_EXPORT_REPORT");
            btnEmail.Text = GetLanString("IDS_PR_EMAIL_REPORT");
            btnClose.Text = GetLanString("IDS_CLOSE");
        }

        /// <summary>
        /// Sets or clears the wait cursor on this form
        /// </summary>
        private bool Busy
        {
            set
            {
                // Only the 0 to 1 and 1 to 0 transitions change the cursor and animation.
                // GenerateReport (1) calling LoadReportData (2, then back to 1) and ending (0)
                // shows and hides the animation once; the clamp keeps an extra false from going
                // negative.
                busySpinCount = Math.Max(0, busySpinCount + (value ? 1 : -1));
                if (busySpinCount == 1)
                {
                    Cursor = Cursors.WaitCursor;
                    LocalServices.BusyAnimation.Show(this, false);
                }
                else if (busySpinCount == 0)
                {
                    Cursor = Cursors.Default;
                    LocalServices.BusyAnimation.Hide();
                }
            }
        }

        /// <summary>
        /// Date part of one picker plus time of day of the other gives the full boundary used in
        /// queries.
        /// </summary>
        private DateTime FromDate => dtpFromDate.Value.Date + dtpFromTime.Value.TimeOfDay;
        private DateTime ToDate => dtpToDate.Value.Date + dtpToTime.Value.TimeOfDay;
        /// <summary>
        /// Rounded up: 60 records at 25 per page gives 2.4, so 3 pages.
        /// </summary>
        private int TotalPages => (int)Math.Ceiling(recordCount / (double)RESULTS_PER_PAGE);
        /// <summary>
        /// One-based page of the current offset: offset 50 gives 51/25 = 2.04, rounded up to page
        /// 3.
        /// </summary>
        private int CurrentPage => (int)Math.Ceiling((currentOffset + 1) / (double)RESULTS_PER_PAGE);

        private bool ValidateParameters()
        {
            // Only the order is checked; equal from and to values pass.
            if (FromDate > ToDate)
            {
                VigilMessageBox.Show(GetLanString("IDS_ERRDATE"), Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            return true;
        }

        private void GenerateReport()
        {
            Busy = true;

            // The grid and the export/email buttons are cleared first, so a failed request leaves
            // an empty report rather than stale rows.
            alarmDataGrid.ClearAllAlarms();
            alarmDataGrid.Refresh();
            btnExport.Enabled = false;
            btnEmail.Enabled = false;

            recordCount = 0;
            // With recordCount 0 and an empty grid, this hides the navigator until a page loads.
            UpdateNavigator();

            // Captured here so every later page, export and email uses the range that was actually
            // searched.
            currentFromDate = FromDate;
            currentToDate = ToDate;

            var request = new CRequest
            {
                ServerCommand = ATLREQUESTLib.eCommand.eVPOSCommon
            };

            request.AddParam("SubCommand", "RunSQL");
            // count=true with offset and limit 0 asks only for the number of matches, read back
            // from the "count" field.
            request.AddParam("SQL", GetSQL(0, 0, true));

            var p = new ATLPARSERLib.Parser();

            if (server.SendRequest(server.VPOSPort, request, p))
            {
                // A missing or unparsable count becomes 0 and takes the no-results branch.
                recordCount = p.Field("count").ToInt32WithDefault(0);

                if (recordCount > 0)
                {
                    LoadReportData(0);
                }
                else
                {
                    // Busy is cleared before the message box so the wait cursor is not shown while
                    // the dialog is open.
                    Busy = false;
                    VigilMessageBox.Show(GetLanString("IDS_NO_RESULTS_MATCHED_CRITERIA"), Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }

            Busy = false;
        }

        private void LoadReportData(int offset, bool preserveGridScroll = false)
        {
            Busy = true;

            // Read before clearing the grid, because clearing resets the scroll position; restored
            // below only when asked.
            var scrollPos = alarmDataGrid.GridControl.FirstDisplayedScrollingRowIndex;

            alarmDataGrid.ClearAllAlarms();
            alarmDataGrid.Refresh();
            btnExport.Enabled = false;
            btnEmail.Enabled = false;

            var request = new CRequest
            {
                ServerCommand = ATLREQUESTLib.eCommand.eVPOSCommon
            };

            request.AddParam("SubCommand", "RunSQL");
            request.AddParam("SQL", GetSQL(offset, RESULTS_PER_PAGE, false));

            var p = new ATLPARSERLib.Parser();

            // Short-circuit: rows are parsed only when the request succeeded, and currentOffset
            // moves only when rows were shown, so a failed load keeps the previous page number.
            if (server.SendRequest(server.VPOSPort, request, p) && DisplayResults(p))
            {
                currentOffset = offset;
            }

            // The old index is reused only if it still points at an existing row after the reload.
            if (preserveGridScroll && scrollPos >= 0 && scrollPos < alarmDataGrid.GridControl.RowCount)
            {
                alarmDataGrid.GridControl.FirstDisplayedScrollingRowIndex = scrollPos;
            }

            UpdateNavigator();
            Busy = false;
        }

        private bool DisplayResults(ATLPARSERLib.Parser pars)
        {
            // An empty alarm_idx on the first record is treated as an empty result; export and
            // email stay disabled.
            if (string.IsNullOrEmpty(pars.Field("alarm_idx")))
            {
                VigilMessageBox.Show(GetLanString("IDS_NO_RESULTS_MATCHED_CRITERIA"), Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                btnExport.Enabled = false;
                btnEmail.Enabled = false;
                return false;
            }

            alarmDataGrid.SuspendLayout();

            while (!pars.IsEOF())
            {
                var a = new CVPOSAlarm
                {
                    AlarmIDX = pars.Field("alarm_idx").ToLongWithDefault(0),
                    ExceptionDescription = pars.Field("exception_description"),
                    Cashier = pars.Field("cashier"),
                    RegisterNum = pars.Field("register_num").ToInt32WithDefault(0)
                };

                // A ".000" millisecond suffix is removed before parsing; if parsing fails,
                // AlarmTimestamp keeps its default value.
                if (DateTime.TryParse(pars.Field("server_time").Replace(".000", ""), out var d))
                {
                    a.AlarmTimestamp = d;
                }

                a.AlarmFlag = pars.Field("flag_name");
                a.Acknowledged = pars.Field("acknowledged").ToBooleanVerboseWithDefault(false);
                a.POSIDX = pars.Field("pos_idx").ToLongWithDefault(0L);
                a.AlarmNotes = pars.Field("notes");
                a.Item = pars.Field("item");
                a.Receipt = pars.Field("receipt_no");

                var row = alarmDataGrid.CreateNewDataRow();

                row["eAlarmIdx"] = a.AlarmIDX.ToString();
                row["eAlarmExceptionDescription"] = a.ExceptionDescription;
                row["eAlarmTimestamp"] = a.AlarmTimestamp;
                row["eAlarmCashier"] = a.Cashier;
                row["eAlarmRegisterNum"] = a.RegisterNum;
                row["eAlarmFlag"] = a.AlarmFlag;
                // The notes column shows only a localized yes or no depending on whether any note
                // text exists.
                row["eAlarmNotes"] = GetLanString(a.AlarmNotes.Length > 0 ? "IDS_YES" : "IDS_NO");
                // The whole alarm object is stored with the row; LaunchVPOSPlayback casts grid
                // entries back to CVPOSAlarm.
                row["value"] = a;
                row["eAlarmItem"] = a.Item;
                row["eAlarmReceipt"] = a.Receipt;

                alarmDataGrid.AddDataRow(row, a.Key);

                pars.MoveNext();
            }

            alarmDataGrid.ResumeLayout();

            btnExport.Enabled = true;
            btnEmail.Enabled = true;

            return true;
        }

        private void ExportReport()
        {
            // Stays empty when the dialog is cancelled, which ends the export without a message.
            string exportFile = "";
            using (SaveFileDialog saveFileDialog = new SaveFileDialog())
            {
                saveFileDialog.Filter = "CSV files (*.csv)|*.csv|All files (*.*)|*.*";
                saveFileDialog.OverwritePrompt = true;
                saveFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    exportFile = saveFileDialog.FileName;
                }
            }

            if (string.IsNullOrEmpty(exportFile))
            {
                return;
            }
            else
            {
                if (GenerateExportFile(exportFile))
                {
                    VigilMessageBox.Show(GetLanString("IDS_EXPORT_COMPLETED"), Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    VigilMessageBox.Show(GetLanString("IDS_EXPORT_FAILED"), Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        private bool GenerateExportFile(string exportFile)
        {
            Busy = true;
            var success = true;

            try
            {
                // A new StreamWriter on a path replaces any existing file content.
                using (var writer = new StreamWriter(exportFile))
                {
                    var headers = new List<string>()
                    {
                        GetLanString("IDS_EVENT_ID"),
                        GetLanString("IDS_DESCRIPTION"),
                        GetLanString("IDS_TIMESTAMP"),
                        GetLanString("IDS_CASHIER"),
                        GetLanString("IDS_DEFAULTREGISTER"),
                        GetLanString("IDS_POSITEM"),
                        GetLanString("IDS_POSRECEIPTNUM"),
                        GetLanString("IDS_ALARM_FLAG"),
                        GetLanString("IDS_NOTES"),
                        GetLanString("IDS_ACKNOWLEDGED"),
                    };
                    writer.WriteLine("\"" + string.Join("\",\"", headers.ToArray()) + "\"");

                    var hasMoreRecords = true;
                    var recordOffset = 0;

                    while (hasMoreRecords)
                    {
                        var request = new CRequest
                        {
                            ServerCommand = ATLREQUESTLib.eCommand.eVPOSCommon
                        };

                        request.AddParam("SubCommand", "RunSQL");
                        // Records are requested in batches of 50001. A positive RecordsTruncatedTo
                        // in the reply means there are more rows and moves the offset forward by
                        // that amount; 0 or a missing value ends the loop after this batch is
                        // written.
                        request.AddParam("SQL", GetSQL(recordOffset, 50001, false));

                        var p = new ATLPARSERLib.Parser();

                        if (server.SendRequest(server.VPOSPort, request, p))
                        {
                            var recordsTruncatedTo = p.Field("RecordsTruncatedTo").ToInt32WithDefault(0);
                            hasMoreRecords = recordsTruncatedTo > 0;
                            recordOffset += recordsTruncatedTo;

                            while (!p.IsEOF())
                            {
                                var items = new List<string>
                                    {
                                        p.Field("alarm_idx"),
                                        p.Field("exception_description"),
                                        p.Field("server_time"),
                                        p.Field("cashier"),
                                        p.Field("register_num"),
                                        p.Field("item"),
                                        p.Field("receipt_no"),
                                        p.Field("flag_name"),
                                        p.Field("notes"),
                                        p.Field("acknowledged").ToBooleanVerboseWithDefault(false) ? "1" : "0"
                                    };

                                // Every field is quoted, inner quotes are doubled and null becomes
                                // empty, so a value 12"x is written as "12""x".
                                writer.WriteLine("\"" + string.Join("\",\"", items.Select(i => (i ?? "").Replace("\"", "\"\"")).ToArray()) + "\"");

                                p.MoveNext();
                            }
                        }
                        else
                        {
                            // A failed request stops the loop and reports failure; the rows
                            // already written stay in the file.
                            success = false;
                            break;
                        }
                    }
                }

            }
            catch
            {
                // Any exception, such as the file being locked or the path being invalid, also
                // reports failure.
                success = false;
            }
            finally
            {
                // Runs on every path, so the Busy count always goes back down.
                Busy = false;
            }

            return success;
        }

        private void UpdateNavigator()
        {
            // The navigator is shown only while the grid holds rows.
            if (alarmDataGrid.AlarmCollection.Count > 0)
            {
                txtCurrentPage.Text = CurrentPage.ToString();
                lblTotalPages.Text = "/" + TotalPages;
                // With 3 pages, page 1 disables first/previous and enables next/last; page 3 does
                // the reverse.
                btnFirstPage.Enabled = btnPrevPage.Enabled = CurrentPage > 1;
                btnNextPage.Enabled = btnLastPage.Enabled = TotalPages > 1 && CurrentPage != TotalPages;
                tsNavigator.Visible = true;
            }
            else
            {
                tsNavigator.Visible = false;
            }
        }

        private string GetSQL(int offset, int limit, bool count)
        {
            var cashiersList = new List<string>();
            var exceptionsList = new List<string>();

            foreach (var cashier in cashiers)
            {
                // Single quotes are doubled because the values are embedded in quoted SQL string
                // literals; ab'c becomes 'ab''c'.
                cashiersList.Add(cashier.Replace("'", "''"));
            }

            foreach (var ex in exceptions)
            {
                exceptionsList.Add(ex.Replace("'", "''"));
            }

            // With at most one cashier and at most one exception, the seven-argument form passes
            // each as a single literal or NULL.
            if (cashiersList.Count <= 1 && exceptionsList.Count <= 1)
            {
                return string.Format(
                    "EXEC sp_get_cashier_alarm_report '{0}', '{1}', {2}, {3}, {4}, {5}, {6}",
                    CGlobals.FormatDateTime(currentFromDate, true),
                    CGlobals.FormatDateTime(currentToDate, true),
                    cashiersList.Count == 0 ? "NULL" : "'" + cashiersList[0] + "'",
                    exceptionsList.Count == 0 ? "NULL" : "'" + exceptionsList[0] + "'",
                    offset,
                    limit,
                    count ? 1 : 0);
            }

            // With several values, each list is joined with this control character and the same
            // character is passed as the eighth argument, so the procedure receives the separator
            // along with the lists.
            var delimiter = "\u0003";
            return string.Format(
                "EXEC sp_get_cashier_alarm_report '{0}', '{1}', {2}, {3}, {4}, {5}, {6}, '{7}'",
                CGlobals.FormatDateTime(currentFromDate, true),
                CGlobals.FormatDateTime(currentToDate, true),
                cashiersList.Count == 0
                    ? "NULL"
                    : "'" + string.Join(delimiter, cashiersList.Select(a => a)) + "'",

                exceptionsList.Count == 0
                    ? "NULL"
                    : "'" + string.Join(delimiter, exceptionsList.Select(a => a)) + "'",
                offset,
                limit,
                count ? 1 : 0,
                delimiter);
        }

        private void BtnSearch_Click(object sender, EventArgs e)
        {
            if (ValidateParameters())
            {
                GenerateReport();
            }
        }

        private void BtnExport_Click(object sender, EventArgs e)
        {
            ExportReport();
        }

        private void BtnFirstPage_Click(object sender, EventArgs e)
        {
            LoadReportData(0);
        }

        private void BtnPrevPage_Click(object sender, EventArgs e)
        {
            // Previous and next do no range check here; UpdateNavigator disables these buttons at
            // the first and last pages.
            LoadReportData(currentOffset - RESULTS_PER_PAGE);
        }

        private void BtnNextPage_Click(object sender, EventArgs e)
        {
            LoadReportData(currentOffset + RESULTS_PER_PAGE);
        }

        private void BtnLastPage_Click(object sender, EventArgs e)
        {
            // Offset of the last page: 60 records give 3 pages, so offset (3 - 1) * 25 = 50.
            var totalPages = (int)Math.Ceiling(recordCount / (double)RESULTS_PER_PAGE);
            LoadReportData((totalPages - 1) * RESULTS_PER_PAGE);
        }

        private void TxtCurrentPage_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The typed character is compared as a Keys value; digit characters match D0 to D9,
            // backspace matches Back and carriage return matches Enter.
            var keyCode = (Keys)e.KeyChar;

            e.Handled = (keyCode < Keys.D0 || keyCode > Keys.D9) && keyCode != Keys.Back && keyCode != Keys.Delete && keyCode != Keys.Enter;

            if (keyCode == Keys.Enter)
            {
                // The typed page is clamped to the range 1 to TotalPages: with 3 pages, 7 becomes
                // 3, and 0, empty or non-numeric text becomes 1.
                var currentPage = Math.Max(1, Math.Min(TotalPages, txtCurrentPage.Text.ToInt32WithDefault(0)));
                txtCurrentPage.Text = currentPage.ToString();

                // Reloads only when the page actually changes.
                if (currentPage != CurrentPage)
                {
                    LoadReportData((currentPage - 1) * RESULTS_PER_PAGE);
                }
            }
        }

        private void TxtCurrentPage_Leave(object sender, EventArgs e)
        {
            // On leaving, the box reverts to the page actually shown, discarding any unconfirmed
            // entry.
            txtCurrentPage.Text = CurrentPage.ToString();
        }

        private void LaunchVPOSPlayback(int gridRow)
        {
            // Double-clicking a column header gives row -1, and an index past the last loaded
            // alarm is also ignored.
            if (gridRow < 0 || gridRow > alarmDataGrid.AlarmCollection.Count - 1)
            {
                return;
            }

            try
            {
                var alarm = (CVPOSAlarm)alarmDataGrid.AlarmCollection[gridRow];
                // The alarm is opened by its POS index with no receipt number; it is marked
                // acknowledged if it already is or if the settings acknowledge on view.
                CVPOS.LoadPlaybackByIdxOrReceipt(
                    vposSettings,
                    alarm.POSIDX.ToString(),
                    "",
                    out CPlayback playback,
                    alarm.AlarmIDX,
                    alarm.ExceptionDescription,
                    alarm.Acknowledged || vposSettings.AcknowledgeOnView,
                    alarm.AlarmFlag,
                    alarm.AlarmNotes,
                    true,
                    "IDS_PR_NO_POS_RECORDS_FOUND_MSG");

                // Listeners are notified only when a playback object was produced; any exception
                // while loading is swallowed.
                if (playback != null)
                {
                    PlaybackLoaded?.Invoke(this, new PlaybackEventLoadedArgs { Playback = playback });
                }
            }
            catch
            {
            }
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FrmExceptionReport_Load(object sender, EventArgs e)
        {
            CenterToParent();
        }

        private void BtnEmail_Click(object sender, EventArgs e)
        {
            try
            {
                // The CSV is built in a temporary file using the same export path, then attached
                // under a fixed display name.
                var exportFile = Path.GetTempFileName();
                if (GenerateExportFile(exportFile))
                {
                    using (var frm = new UI.frmVPOSEmailSettings())
                    {
                        // The body repeats the form title, the filter labels and the captured
                        // search range.
                        var content = Text + "\r\n\r\n" +
                            lblEmployee.Text + " " + lblEmployeeValue.Text + "\r\n" +
                            lblException.Text + " " + lblExceptionValue.Text + "\r\n" +
                            lblFrom.Text + " " + currentFromDate.ToString("yyyy-MM-dd HH:mm:ss") + "\r\n" +
                            lblTo.Text + " " + currentToDate.ToString("yyyy-MM-dd HH:mm:ss");

                        frm.SetAttachment(Guid.NewGuid().ToString(), "DetailedEmployeeExceptions.csv", exportFile);
                        // Settings are reloaded from the server here rather than taken from
                        // vposSettings.
                        frm.Display(CVPOSClient.VPOSLoadSettingsData(server, true), "", "", true, Text, content, btnEmail.Text);
                    }
                }

                // Runs after the email dialog closes, and also when generation failed; any
                // exception is swallowed.
                File.Delete(exportFile);
            }
            catch
            {
            }
        }

        private void AlarmDataGrid_CellDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            LaunchVPOSPlayback(e.RowIndex);
        }

        void IVPOSEventsView.UpdateEvents(CServer server, List<long> eventIds, bool updateAll)
        {
            // Reloads only for this form's server, and only when all events changed or one of the
            // changed ids is on the current page; the page and scroll position are kept.
            if (server == this.server && (updateAll || alarmDataGrid.AlarmCollection.Any(a => eventIds.Contains(((CVPOSAlarm)a).AlarmIDX))))
            {
                LoadReportData(currentOffset, preserveGridScroll: true);
            }
        }

        protected override void LoadResourceIcons()
        {
            // Replaces the designer icon with the themed "events_ico" resource.
            Icon = VigilThemeManager.LoadResourceIcon(Icon, "events_ico");
        }
    }
}
