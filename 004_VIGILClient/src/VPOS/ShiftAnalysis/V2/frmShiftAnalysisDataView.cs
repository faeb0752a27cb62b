using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using ATLPARSERLib;
using ATLREQUESTLib;
using VIGILClient.ClientSettings;
using VIGILClient.Playback;
using VIGILClient.Utils;
using VIGILClient.VIGILCom.Common;
using VIGILClient.VIGILCom.VigilCommon;
using Vigil.Localization;
using Vigil.Theme.Drawing;
using Vigil.Utils;

namespace VIGILClient.VPOS.ShiftAnalysis.V2
{
    /// <summary>
    /// Data Grid View for Shift Analysis.
    /// </summary>
    public class frmShiftAnalysisDataView : ReportForm
    {
        /// <summary>
        /// Holds a list of all the receipt parsers that are loaded.
        /// </summary>
        private readonly Dictionary<string, Parser> receiptParsers = new Dictionary<string, Parser>();

        /// <summary>
        /// The cashier whose data is displayed.
        /// </summary>
        private string cashier;

        /// <summary>
        /// Flag indicating whether receipts may be drilled down to.
        /// </summary>
        private bool enableReceiptDrilldown;

        /// <summary>
        /// Data View Form for the receipt drilldown.
        /// </summary>
        private frmShiftAnalysisDataView dataViewForm;

        /// <summary>
        /// List of parsers to display.
        /// </summary>
        private List<Parser> dataParsers = new List<Parser>();

        /// <summary>
        /// The Shift Analysis rule that the data view will drilldown on.
        /// </summary>
        private ShiftAnalysisRule rule = null;

        /// <summary>
        /// The row to select after formatting the data.
        /// </summary>
        private string selectedIdx = "";

        /// <summary>
        /// The date range for the data view.
        /// </summary>
        private DateTime startDate;
        /// <summary>
        /// The date range for the data view.
        /// </summary>
        private DateTime endDate;

        /// <summary>
        /// Tag info by date and idx, used for keeping track of the acknowledged status
        /// while viewing data.
        /// </summary>
        private Dictionary<long, ShiftAnalysisTagInfo> tagInfoByPosIdx = new Dictionary<long, ShiftAnalysisTagInfo>();

        /// <summary>
        /// The list of highlight dates that will be highlighting transactions.
        /// </summary>
        private List<string> highlightDates;

        /// <summary>
        /// Indicate whether to only show data from the highlight dates list.
        /// </summary>
        private bool displayHighlightDatesOnly;

        /// <summary>
        /// The Shift Analysis report settings.
        /// </summary>
        private readonly ShiftAnalysisReportSettings reportSettings;

        /// <summary>
        /// Playback launched event.
        /// </summary>
        public event EventHandler<PlaybackEventLoadedArgs> PlaybackLoaded;

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="frmShiftAnalysisDataView"/> class.
        /// </summary>
        public frmShiftAnalysisDataView(CServer server, ShiftAnalysisReportSettings reportSettings) : base(server)
        {
            this.reportSettings = reportSettings;

            InitializeComponent();

            base.InitializeVigilForm();
            // This must run after InitializeComponent, because it adds items to the
            // designer-created flag menu.
            LoadContextMenu();
        }

        #endregion

        /// <summary>
        /// Loads the resource strings.
        /// </summary>
        protected override void LoadResourceStrings()
        {
            base.LoadResourceStrings();

            Text = Languages.GetLanString("IDS_DATA_VIEW");

            colQuantity.HeaderText = Languages.GetLanString("IDS_QUANTITY");
            colItem.HeaderText = Languages.GetLanString("IDS_POSITEM");
            colValue.HeaderText = Languages.GetLanString("IDS_VALUE");
            colCode.HeaderText = Languages.GetLanString("IDS_POSCODE");
            colCashier.HeaderText = Languages.GetLanString("IDS_CASHIER");
            colReceipt.HeaderText = Languages.GetLanString("IDS_POSRECEIPTNUM");
            colTimestamp.HeaderText = Languages.GetLanString("IDS_POSTIMESTAMP");
            colRegister.HeaderText = Languages.GetLanString("IDS_POSREGISTERNUM");
            colIdx.HeaderText = Languages.GetLanString("IDS_POSIDX");
            colConnection.HeaderText = Languages.GetLanString("IDS_POS_TERMINAL_ABBREV");
            colNotes.HeaderText = Languages.GetLanString("IDS_NOTES");

            contextMenuViewReceipt.Text = Languages.GetLanString("IDS_VIEW_RECEIPT");
            contextMenuPlayback.Text = Languages.GetLanString("IDS_VIEW_VIDEO");
            contextMenuNotes.Text = Languages.GetLanString("IDS_NOTES");

            contextMenuFlag.Text = Languages.GetLanString("IDS_SET_ALARM_FLAG");
            contextMenuFlagClear.Text = Languages.GetLanString("IDS_CLEAR");

            btnReceipt.Text = Languages.GetLanString("IDS_VIEW_RECEIPT");
            btnPlayback.Text = Languages.GetLanString("IDS_VIEW_VIDEO");
            btnExport.Text = Languages.GetLanString("IDS_PR_EXPORT_REPORT");
            btnEmail.Text = Languages.GetLanString("IDS_PR_EMAIL_REPORT");
            btnClose.Text = Languages.GetLanString("IDS_CLOSE");
        }

        #region Methods

        /// <summary>
        /// Displays the specified start date.
        /// </summary>
        /// <param name="startDate">The start date.</param>
        /// <param name="endDate">The end date.</param>
        /// <param name="pars">The parser for the data.</param>
        /// <param name="cashier">The cashier.</param>
        /// <param name="subTitle">The window title subtitle.</param>
        /// <param name="enableDrilldown">Flag indicating whether to enable receipt drilldown.</param>
        /// <param name="selectedIdx">The idx of the row to select.</param>
        /// <param name="rule">The Shift Analysis rule.</param>
        /// <param name="parentForm">The parent form.</param>
        /// <param name="highlightDates">The list of dates to flag transactions with.</param>
        /// <param name="displayHighlightDatesOnly">Display only transactions from the highlighted dates.</param>
        public void Display(
            DateTime startDate,
            DateTime endDate,
            Parser pars,
            string cashier,
            string subTitle,
            bool enableDrilldown,
            string selectedIdx,
            ShiftAnalysisRule rule,
            Form parentForm,
            List<string> highlightDates = null,
            bool displayHighlightDatesOnly = false)
        {
            // A single parser is wrapped in a list and goes through the same path.
            Display(startDate, endDate, new List<Parser> {pars}, cashier, subTitle, enableDrilldown, selectedIdx, rule,
                parentForm, highlightDates, displayHighlightDatesOnly);
        }

        /// <summary>
        /// Displays the specified start date.
        /// </summary>
        /// <param name="startDate">The start date.</param>
        /// <param name="endDate">The end date.</param>
        /// <param name="parsers">The parsers to display data from.</param>
        /// <param name="cashier">The cashier.</param>
        /// <param name="subTitle">The window title subtitle.</param>
        /// <param name="enableDrilldown">Flag indicating whether to enable receipt drilldown.</param>
        /// <param name="selectedIdx">The idx of the row to select.</param>
        /// <param name="rule">The Shift Analysis rule.</param>
        /// <param name="parentForm">The parent form.</param>
        /// <param name="highlightDates">The list of dates to flag transactions with.</param>
        /// <param name="displayHighlightDatesOnly">Display only transactions from the highlighted dates.</param>
        public void Display(
            DateTime startDate,
            DateTime endDate,
            List<Parser> parsers,
            string cashier,
            string subTitle,
            bool enableDrilldown,
            string selectedIdx,
            ShiftAnalysisRule rule,
            Form parentForm,
            List<string> highlightDates = null,
            bool displayHighlightDatesOnly = false)
        {
            this.startDate = startDate;
            this.endDate = endDate;
            this.highlightDates = highlightDates;
            dataParsers = parsers;
            this.cashier = cashier;
            enableReceiptDrilldown = enableDrilldown;
            this.rule = rule;
            this.selectedIdx = selectedIdx;
            this.displayHighlightDatesOnly = displayHighlightDatesOnly;

            UpdateColumnVisibility();

            // Enable/Disable playback button.
            btnPlayback.Visible = contextMenuPlayback.Visible = (colReceipt.Visible || colIdx.Visible) &&
                                  Server.HasPermission(60);

            // Enable/Disable the drill down to receipt window.
            btnReceipt.Visible = contextMenuViewReceipt.Visible = enableDrilldown && colReceipt.Visible;

            if (!string.IsNullOrEmpty(subTitle))
            {
                Text += ": " + subTitle;
            }

            // Close an other data view window.
            if (dataViewForm != null && !dataViewForm.IsDisposed)
            {
                // Only one child receipt view exists at a time, and it is closed before this form
                // shows new data.
                dataViewForm.Close();
            }

            if (!Visible)
            {
                // Display the window if it is hidden.
                Show(parentForm);
                CenterToParent();
            }
            else if (WindowState == FormWindowState.Minimized)
            {
                WindowState = FormWindowState.Normal;
            }

            // Tags must be loaded before RefreshData, because building the rows reads notes and
            // colours from the tag cache.
            RefreshTagInfo();

            // Refresh the data.
            RefreshData();
        }

        /// <summary>
        /// Populates the event flag menu.
        /// </summary>
        private void LoadContextMenu()
        {
            // Add event flags for alarm rules.
            if (reportSettings.EventFlags.Count == 0)
            {
                contextMenuFlag.Enabled = false;
                return;
            }

            foreach (var eventFlag in reportSettings.EventFlags.Values)
            {
                var item = contextMenuFlag.DropDownItems.Add(eventFlag.FlagName);
                // Each item carries its flag id in Tag, which FlagMenuItem_Click reads back.
                item.Tag = eventFlag.Id;
                item.Click += FlagMenuItem_Click;
            }
        }

        /// <summary>
        /// Shows or hides the tag related context menu items for the selected row.
        /// </summary>
        private void UpdateContextMenu()
        {
            // Tag items are hidden when the selected row has no tag, that is, when there is no
            // rule or the row's date is not highlighted.
            var tagInfo = GetTagInfo();
            if (tagInfo == null)
            {
                contextMenuAcknowledgeSep.Visible = false;
                contextMenuAcknowledge.Visible = false;
                contextMenuNotesSep.Visible = false;
                contextMenuNotes.Visible = false;
                contextMenuFlagSep.Visible = false;
                contextMenuFlag.Visible = false;
                return;
            }

            contextMenuAcknowledgeSep.Visible = true;
            contextMenuAcknowledge.Visible = true;
            contextMenuNotesSep.Visible = true;
            contextMenuNotes.Visible = true;
            contextMenuFlagSep.Visible = true;
            contextMenuFlag.Visible = true;

            contextMenuAcknowledge.Enabled = !tagInfo.Acknowledged;
            contextMenuAcknowledge.Text = Languages.GetLanString(tagInfo.Acknowledged
                ? "IDS_ACKNOWLEDGED"
                : "IDS_ACKNOWLEDGE");
        }

        /// <summary>
        /// Shows only the columns that have data in the parsers.
        /// </summary>
        private void UpdateColumnVisibility()
        {
            // Hide all the columns to start with.
            foreach (DataGridViewColumn column in dgData.Columns)
            {
                // Every column starts hidden. With that reset, the |= below is only true when at
                // least one parser has the field.
                column.Visible = false;
            }

            // Collect the field names from all the parsers.
            var fieldNames = new Dictionary<string, bool>();
            foreach (Parser pars in dataParsers)
            {
                int fieldIndex = 0;
                while (true)
                {
                    // Field names are compared in lower case. Enumeration stops at the first empty
                    // name, so field indexes must be contiguous.
                    string fieldName = pars.get_FieldName(fieldIndex).ToLower();
                    if (string.IsNullOrEmpty(fieldName))
                    {
                        break;
                    }

                    fieldNames[fieldName] = true;
                    fieldIndex++;
                }
            }

            colTimestamp.Visible |= fieldNames.ContainsKey("server_time");
            colCashier.Visible |= fieldNames.ContainsKey("cashier");
            colItem.Visible |= fieldNames.ContainsKey("item");
            colCode.Visible |= fieldNames.ContainsKey("value_char");
            colValue.Visible |= fieldNames.ContainsKey("value_num");
            colQuantity.Visible |= fieldNames.ContainsKey("quantity");
            colReceipt.Visible |= fieldNames.ContainsKey("receipt_no");
            colRegister.Visible |= fieldNames.ContainsKey("register_num");
            colConnection.Visible |= fieldNames.ContainsKey("terminal_num");
            colIdx.Visible |= fieldNames.ContainsKey("idx");

            // Notes are only available for a rule.
            colNotes.Visible = rule != null;
        }

        /// <summary>
        /// Refreshes the data view.
        /// </summary>
        private void RefreshData(bool preserveScroll = false)
        {
            LocalServices.BusyAnimation.Show(this, false);

            // The scroll position is captured before the rows are cleared, because clearing resets
            // it.
            int firstRow = dgData.FirstDisplayedScrollingRowIndex;
            dgData.Rows.Clear();
            dgData.Refresh();

            int currentRow = -1; // Current row to specifically select.

            foreach (Parser pars in dataParsers)
            {
                // Cycle through the data.
                pars.MoveFirst();
                while (!pars.IsEOF())
                {
                    // Make sure the cashier is right.
                    if (pars.Field("cashier", "") != cashier)
                    {
                        pars.MoveNext();
                        continue;
                    }

                    string timestamp = pars.Field("server_time", "");

                    // Filter out anything not in the highlight dates.
                    if (displayHighlightDatesOnly)
                    {
                        // This filter requires highlightDates to be non-null when
                        // displayHighlightDatesOnly is set. The timestamp must also parse as a
                        // date.
                        if (!highlightDates.Contains($"{DateTime.Parse(timestamp):yyyy-MM-dd}"))
                        {
                            pars.MoveNext();
                            continue;
                        }
                    }

                    // Add the row.
                    var values = new string[dgData.Columns.Count];
                    values[colTimestamp.Index] = timestamp;
                    values[colQuantity.Index] = pars.Field("quantity", "");
                    values[colItem.Index] = pars.Field("item", "");

                    string value = pars.Field("value_num", "");
                    if (!string.IsNullOrEmpty(value))
                        value = Server.DecimalToPOSCurrencyString(
                            NoneExceptionConvert.ToDecimalWithDefault(value, CultureInfo.InvariantCulture, decimal.Zero));

                    values[colValue.Index] = value;
                    values[colCode.Index] = pars.Field("value_char", "");
                    values[colCashier.Index] = cashier;
                    values[colReceipt.Index] = pars.Field("receipt_no", "");
                    values[colRegister.Index] = pars.Field("register_num", "");
                    string idx = pars.Field("idx", "");
                    values[colIdx.Index] = idx;
                    values[colConnection.Index] = pars.Field("terminal_num", "");

                    // Get the Notes
                    if (rule != null &&
                        DateTime.TryParse(timestamp, out DateTime tagDate))
                    {
                        if (long.TryParse(idx, out long posIdx))
                        {
                            var tagInfo = GetTagInfo(rule.GUID, cashier, tagDate, posIdx);
                            if (tagInfo != null)
                            {
                                values[colNotes.Index] = tagInfo.Notes;
                            }
                        }
                    }

                    dgData.Rows.Add(values);

                    // If this is the one that was selected, hold onto it.
                    if (idx == selectedIdx)
                    {
                        // If several rows share the selected idx, which can happen across parsers,
                        // the last one added is the one selected.
                        currentRow = dgData.RowCount - 1;
                    }

                    // Move to the next record.
                    pars.MoveNext();
                }
            }

            // Refresh the row highlights.
            RefreshAllRowColors();

            // Resize the columns.
            dgData.AutoResizeColumns();

            // Highlight the row that was just drilled into.
            if (currentRow >= 0)
            {
                // Make the font bold.
                for (int i = 0; i < dgData.Columns.Count; i++)
                {
                    // Every cell of the drilled-into row gets a bold font one point larger than
                    // the grid font.
                    dgData[i, currentRow].Style.Font =
                        new Font(dgData.Font.FontFamily, dgData.Font.Size + 1, FontStyle.Bold);
                }

                dgData.Rows[currentRow].Selected = true;
            }
            else
            {
                dgData.ClearSelection();
            }

            // Export and e-mail are disabled when the view is empty.
            btnEmail.Enabled = btnExport.Enabled = dgData.Rows.Count > 0;

            // Preserve scroll?
            if (preserveScroll)
            {
                // The old scroll position is restored only if that row still exists after the
                // reload.
                if (firstRow >= 0 && firstRow < dgData.RowCount)
                    dgData.FirstDisplayedScrollingRowIndex = firstRow;
            }

            LocalServices.BusyAnimation.Hide();
        }

        /// <summary>
        /// Refreshes the Notes column for the specified row.
        /// </summary>
        /// <param name="rowIndex"></param>
        private void RefreshNotesColumn(int rowIndex)
        {
            if (rule == null)
                return;

            // Find the tag to refresh for this row.
            int start = rowIndex >= 0 ? rowIndex : 0;
            int end = rowIndex >= 0 ? rowIndex : dgData.Rows.Count - 1;

            for (int i = start; i <= end; ++i)
            {
                // Get the tag.
                var tagInfo = GetTagInfo(i);
                if (tagInfo != null)
                {
                    if (string.IsNullOrEmpty(tagInfo.Notes))
                    {
                        // An empty note clears the cell rather than leaving stale text behind.
                        dgData[colNotes.Index, i].Value = null;
                        continue;
                    }

                    // Update the notes.
                    var display = tagInfo.Notes;
                    // Notes longer than 20 characters are cut to 17 characters plus "...", which
                    // keeps the cell at 20. For example, a 25-character note shows its first 17
                    // characters and then the dots.
                    if (display.Length > 20)
                    {
                        display = display.Substring(0, 17) + "...";
                    }

                    dgData[colNotes.Index, i].Value = display;
                }
            }
        }

        /// <summary>
        /// Displays the receipt for the selected transaction.
        /// </summary>
        private void ShowReceipt()
        {
            // Make sure the receipt drilldown is enabled.
            if (!enableReceiptDrilldown || dgData.SelectedRows.Count == 0)
            {
                return;
            }

            string receiptNo = dgData[colReceipt.Index, dgData.SelectedRows[0].Index].Value.ToString();
            if (string.IsNullOrEmpty(receiptNo))
            {
                return;
            }

            string idx = dgData[colIdx.Index, dgData.SelectedRows[0].Index].Value.ToString();

            // Look for receipt data.
            Parser dataPars;
            // Receipt results are cached by receipt number and row time for the life of this form,
            // as receipt numbers repeat. Opening the same row's receipt again reuses the first
            // result without querying the server.
            string timestampField = dgData[colTimestamp.Index, dgData.SelectedRows[0].Index].Value.ToString();
            string receiptKey = receiptNo + " " + timestampField;
            if (receiptParsers.ContainsKey(receiptKey))
            {
                // Use locally cached one.
                dataPars = receiptParsers[receiptKey];
            }
            else
            {
                // Get receipt data around the specified timestamp in an hour timeframe.
                DateTime timestamp = DateTime.Parse(timestampField);
                // The query window is one hour either side of the selected row's timestamp. For
                // example, a row at 14:30 searches from 13:30 to 15:30, which separates receipts
                // that reuse the same number at other times.
                string lowerTimestampValue = CGlobals.FormatDateTime(timestamp.AddHours(-1), true);
                string upperTimestampValue = CGlobals.FormatDateTime(timestamp.AddHours(1), true);
                // Single quotes are doubled because the receipt number is embedded in a quoted SQL
                // literal.
                string escapedReceiptNo = receiptNo.Replace("'", "''");

                // Rows are ordered by idx so the receipt lines appear in the order they were
                // recorded.
                string request = $"SELECT * FROM vw_posdata WHERE receipt_no = '{escapedReceiptNo}' AND server_time BETWEEN '{lowerTimestampValue}'" +
                                 $" AND '{upperTimestampValue}' ORDER BY idx";

                CRequest req = new CRequest()
                {
                    ServerCommand = eCommand.eVPOSCommon,
                };

                req.AddParam("SubCommand", "RunSQL");
                req.AddParam("SQL", request);

                dataPars = Server.SendRequest(Server.VPOSPort, req);
            }

            // Make sure valid results.
            if (dataPars != null)
            {
                // The result is cached only when the server returns a parser.
                receiptParsers[receiptKey] = dataPars;

                var subtitle = $"{Languages.GetLanString("IDS_RECEIPT_NUMBER")} {receiptNo}";

                // Create the data view form if not already available.
                if (dataViewForm == null || dataViewForm.IsDisposed)
                {
                    dataViewForm = new frmShiftAnalysisDataView(Server, reportSettings);
                    dataViewForm.PlaybackLoaded += DataViewForm_PlaybackLoaded;
                }

                // Display the data.
                dataViewForm.Display(startDate, endDate, dataPars, cashier, subtitle, false, idx, null, this);
            }
        }

        /// <summary>
        /// Launches the playback.
        /// </summary>
        private void LaunchPlayback()
        {
            // Make sure there is a selected row.
            if (dgData.SelectedRows.Count == 0)
            {
                return;
            }

            string timestampField = dgData[colTimestamp.Index, dgData.SelectedRows[0].Index].Value.ToString();
            string idxField = dgData[colIdx.Index, dgData.SelectedRows[0].Index].Value.ToString();

            // If the idx is not numeric, posIdx stays 0.
            long.TryParse(idxField, out long posIdx);

            // Declare parameters needed for playback.
            CPlayback playback;
            var posSettings = new CVPOSSettings
            {
                Server = Server,
                PlaybackTimeFrame = (int)SettingsManager.GetSettingInstance<PlaybackSettings>().POSPrePostBuffer
            };

            // Load the playback.
            if (rule != null)
            {
                // Need to specify the selected row, otherwise the playback will load the first row with matching receipt number.
                CVPOS.LoadPlaybackByIdxOrReceipt(
                    posSettings, idxField, "", out playback, posIdx, "", false, "", "", true,
                    "IDS_PR_NO_POS_RECORDS_FOUND_MSG", timestampField);
            }
            else
            {
                CVPOS.LoadPlaybackByIdxOrReceipt(
                    posSettings, idxField, "", out playback, 0, "", false, "", "", true,
                    "IDS_PR_NO_POS_RECORDS_FOUND_MSG", timestampField);
            }

            // Playback is only handed on when something listens for PlaybackLoaded.
            if (playback != null && PlaybackLoaded != null)
            {
                // Show the Shift Analysis display only if this is a highlighted date.
                var playbackDate = DateTime.Parse(timestampField).Date;
                var dateStr = playbackDate.ToString("yyyy-MM-dd");
                // The shift analysis panel is shown only for highlighted dates. It uses rule.GUID,
                // so highlight dates imply a rule.
                if (highlightDates != null && highlightDates.Contains(dateStr))
                {
                    playback.SnapLayoutPlaybackUI.ShowShiftAnalysis(GetTagInfo(
                        rule.GUID, cashier, playbackDate, posIdx), reportSettings);
                }
                else
                {
                    // Hide notes.
                    playback.SnapLayoutPlaybackUI.HideVPOS();
                }

                // Trigger the event.
                PlaybackLoaded(this, new PlaybackEventLoadedArgs { Playback = playback });
            }
        }

        /// <summary>
        /// Updates the event flag color for the specified row.
        /// </summary>
        /// <param name="rowIndex"></param>
        private void RefreshEventFlagRow(int rowIndex)
        {
            var color = colIdx.DefaultCellStyle.BackColor;
            var tagInfo = GetTagInfo(rowIndex);
            if (tagInfo != null &&
                tagInfo.EventFlagId != null &&
                reportSettings.EventFlags.ContainsKey(tagInfo.EventFlagId))
            {
                color = reportSettings.EventFlags[tagInfo.EventFlagId].FlagColor;
            }

            // The idx cell's back colour is the marker for the row's current flag colour, so
            // unchanged rows are not restyled on every refresh.
            if (dgData[colIdx.Index, rowIndex].Style.BackColor != color)
            {
                for (int i = 0; i < dgData.ColumnCount; ++i)
                {
                    // The timestamp cell is skipped because it carries the highlight colour set by
                    // RefreshHighlightRow, and a flag colour must not overwrite it.
                    if (i != colTimestamp.Index)
                    {
                        dgData[i, rowIndex].Style.BackColor = color;
                        dgData[i, rowIndex].Style.ForeColor =
                            ThemeUtility.FindaProperForegroundColor(dgData.DefaultCellStyle.ForeColor, color);
                    }
                }
            }
        }

        /// <summary>
        /// Updates the color of the row to highlight it.
        /// </summary>
        /// <param name="rowIndex"></param>
        private void RefreshHighlightRow(int rowIndex)
        {
            // Make sure the date is in the highlight list.
            var rowDate = DateTime.Parse((string)dgData[colTimestamp.Index, rowIndex].Value).Date;
            var rowDateStr = rowDate.ToString("yyyy-MM-dd");
            if (highlightDates.Contains(rowDateStr))
            {
                long.TryParse(dgData[colIdx.Index, rowIndex].Value.ToString(), out long posIdx);
                // This uses rule.GUID, so it needs a rule whenever highlight dates are given.
                var tagInfo = GetTagInfo(rule.GUID, cashier, rowDate, posIdx);
                // Timestamp cells on highlighted dates show Gold until the tag is acknowledged and
                // Green after. A missing tag counts as unacknowledged.
                var color = tagInfo == null || !tagInfo.Acknowledged ? Color.Gold : Color.Green;
                dgData[colTimestamp.Index, rowIndex].Style.BackColor = color;
            }
        }

        /// <summary>
        /// Refreshes the colors for all the rows.
        /// </summary>
        private void RefreshAllRowColors()
        {
            // Highlight any rows that have tags.
            if (highlightDates != null && highlightDates.Count > 0)
            {
                for (var i = 0; i < dgData.RowCount; ++i)
                {
                    RefreshRowColors(i);
                }
            }
        }

        /// <summary>
        /// Refreshes the row that is currently selected.
        /// </summary>
        private void RefreshRowColors(int rowIndex = -1)
        {
            // Check for invalid row indicies.
            if (rowIndex < 0 || rowIndex > dgData.RowCount - 1)
            {
                // Try to get the currently selected row.
                if (dgData.SelectedRows.Count > 0)
                {
                    rowIndex = dgData.SelectedRows[0].Index;
                }
                else
                {
                    return;
                }
            }

            // Event flag colours are applied only once at least one tag is cached. Because
            // GetTagInfo creates entries on lookup, this becomes true as soon as any highlighted
            // row is touched.
            if (tagInfoByPosIdx.Count > 0)
            {
                RefreshEventFlagRow(rowIndex);
            }
            
            if (highlightDates != null && highlightDates.Count > 0)
            {
                RefreshHighlightRow(rowIndex);
            }
        }

        /// <summary>
        /// Handles the PlaybackLoaded event of the DataViewForm control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="PlaybackEventLoadedArgs"/> instance containing the event data.</param>
        private void DataViewForm_PlaybackLoaded(object sender, PlaybackEventLoadedArgs e)
        {
            if (PlaybackLoaded != null)
            {
                // The child form's playback is re-raised with this form as the sender, so
                // subscribers only need to listen to the top form.
                PlaybackLoaded(this, e);
            }
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Handles the VisibleChanged event of the frmShiftAnalysisDataView control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void FrmShiftAnalysisDataView_VisibleChanged(object sender, EventArgs e)
        {
            // Toggle the visibility of the data view if needed.
            if (dataViewForm != null && !dataViewForm.IsDisposed)
            {
                // The child receipt view is hidden and shown along with this form.
                dataViewForm.Visible = Visible;
            }
        }

        /// <summary>
        /// Handles the FormClosed event of the frmShiftAnalysisDataView control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="FormClosedEventArgs"/> instance containing the event data.</param>
        private void FrmShiftAnalysisDataView_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Refresh the focus to the owner form.
            if (Owner != null && !Owner.IsDisposed)
            {
                // Focus goes back to the owner form when this one closes.
                Owner.Activate();
            }
        }

        /// <summary>
        /// Handles the CellDoubleClick event of the dgData control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="DataGridViewCellEventArgs"/> instance containing the event data.</param>
        private void DgData_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only launch playback if enabled.
            if (btnPlayback.Visible && btnPlayback.Enabled)
            {
                LaunchPlayback();
            }
        }

        /// <summary>
        /// Handles the MouseDown event of the dgData control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="MouseEventArgs"/> instance containing the event data.</param>
        private void DgData_MouseDown(object sender, MouseEventArgs e)
        {
            DataGridView.HitTestInfo hitTest = dgData.HitTest(e.X, e.Y);
            if (hitTest.RowIndex >= 0)
            {
                // A mouse press, including a right-click, selects the row under the cursor so that
                // the context menu and buttons act on it. Clicking outside the rows clears the
                // selection.
                dgData.Rows[hitTest.RowIndex].Selected = true;
            }
            else
            {
                dgData.ClearSelection();
            }
        }

        /// <summary>
        /// Handles the SelectionChanged event of the dgData control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void DgData_SelectionChanged(object sender, EventArgs e)
        {
            // Enable/Disable buttons.
            if (enableReceiptDrilldown)
            {
                // The receipt button needs a non-empty receipt number in the selected row.
                btnReceipt.Enabled = contextMenuViewReceipt.Enabled = dgData.SelectedRows.Count > 0 &&
                    dgData[colReceipt.Index, dgData.SelectedRows[0].Index].Value != null &&
                    !string.IsNullOrEmpty(dgData[colReceipt.Index, dgData.SelectedRows[0].Index].Value.ToString());
            }

            btnPlayback.Enabled = contextMenuPlayback.Enabled = dgData.SelectedRows.Count > 0;

            UpdateAcknowledgeButton();
        }

        /// <summary>
        /// Refreshes the data if the user presses F5.
        /// </summary>
        private void DgData_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
            {
                // Refresh the data.
                if (rule != null && rule.GenerateTags)
                {
                    RefreshData(true);
                }
            }
        }

        /// <summary>
        /// Performs validation during column sort.
        /// </summary>
        private void DgData_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
        {
            // Quantity, Value, Register, Idx and Connection need to be sorted as numbers and not strings.
            if (e.Column == colQuantity || e.Column == colValue ||
                e.Column == colRegister || e.Column == colIdx || e.Column == colConnection)
            {
                // Values are parsed with currency styles in the current culture so that the
                // formatted currency in the Value column still compares numerically. Anything that
                // fails to parse sorts as 0.
                double.TryParse(e.CellValue1.ToString(), NumberStyles.Currency,
                    NumberFormatInfo.CurrentInfo, out double cell1Val);
                double.TryParse(e.CellValue2.ToString(), NumberStyles.Currency,
                    NumberFormatInfo.CurrentInfo, out double cell2Val);

                e.SortResult = cell1Val.CompareTo(cell2Val);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Handles the Click event of the btnReceipt control.
        /// </summary>
        private void BtnReceipt_Click(object sender, EventArgs e)
        {
            ShowReceipt();
        }

        /// <summary>
        /// Handles the Click event of the btnPlayback control.
        /// </summary>
        private void BtnPlayback_Click(object sender, EventArgs e)
        {
            LaunchPlayback();
        }

        /// <summary>
        /// Handles the Click event of the btnExport control.
        /// </summary>
        private void BtnExport_Click(object sender, EventArgs e)
        {
            DataGridHelper.ExportCSV(dgData, this);
        }

        /// <summary>
        /// Handles the Click event of the btnEmail control.
        /// </summary>
        private void BtnEmail_Click(object sender, EventArgs e)
        {
            // The end date is widened to its last second, so midnight becomes 23:59:59 on the same
            // day and the e-mailed range includes the whole end day.
            DateTime endDateTime = endDate.AddDays(1).AddSeconds(-1);
            EmailReport(dgData, startDate, endDateTime);
        }

        /// <summary>
        /// Handles the Click event of the btnClose control.
        /// </summary>
        private void BtnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Cancels opening the contextMenu if nothing is selected.
        /// </summary>
        private void ContextMenu_Opening(object sender, CancelEventArgs e)
        {
            // Cancel menu
            if (dgData.SelectedRows.Count == 0)
            {
                // Even when the menu is cancelled, its items are still brought up to date below.
                e.Cancel = true;
            }

            UpdateContextMenu();
        }

        /// <summary>
        /// Opens the receipt.
        /// </summary>
        private void ContextMenuViewReceipt_Click(object sender, EventArgs e)
        {
            ShowReceipt();
        }

        /// <summary>
        /// Opens playback if video is available for this transaction.
        /// </summary>
        private void ContextMenuPlayback_Click(object sender, EventArgs e)
        {
            LaunchPlayback();
        }

        /// <summary>
        /// Hold onto the tag info and monitor for updates.
        /// </summary>
        private void RefreshTagInfo()
        {
            // Load the tags for the rule.
            if (rule != null)
            {
                // The cache is rebuilt only when there is a rule. Without one, the previous
                // contents remain.
                tagInfoByPosIdx.Clear();
                foreach (var tagInfo in ShiftAnalysisHelper.GetShiftAnalysisTagInfo(
                    Server, rule.GUID, cashier, startDate, endDate))
                {
                    // RuleName is filled in here because the audit and display code read it from
                    // the tag.
                    tagInfo.RuleName = rule.Name;
                    tagInfoByPosIdx[tagInfo.PosIdx] = tagInfo;
                    tagInfo.Updated += TagInfo_Updated;
                }
            }
        }

        /// <summary>
        /// Handles the Updated event of the TagInfo control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void TagInfo_Updated(object sender, EventArgs e)
        {
            // Refresh the row(s) this tag was applied to.
            var tagInfo = (ShiftAnalysisTagInfo)sender;

            for (int i = 0; i < dgData.Rows.Count; ++i)
            {
                // A non-numeric idx compares as 0. Only the first row with a matching idx is
                // refreshed.
                if (NoneExceptionConvert.ToLongWithDefault(dgData[colIdx.Index, i].Value.ToString(), 0) == tagInfo.PosIdx)
                {
                    RefreshNotesColumn(i);
                    RefreshRowColors(i);
                    UpdateAcknowledgeButton();
                    break;
                }
            }
        }

        /// <summary>
        /// Gets the specified tag info.
        /// </summary>
        /// <param name="ruleId"></param>
        /// <param name="cashier"></param>
        /// <param name="tagDate"></param>
        /// <param name="posIdx"></param>
        /// <returns></returns>
        private ShiftAnalysisTagInfo GetTagInfo(
            string ruleId,
            string cashier,
            DateTime tagDate,
            long posIdx)
        {
            // Tags exist only for dates in the highlight list, so a row on any other date gets
            // null, and with it no notes, acknowledgement or flag. Dates are compared as
            // "yyyy-MM-dd" strings, so callers must use the same format in highlightDates.
            if (highlightDates?.Contains(tagDate.ToString("yyyy-MM-dd")) != true)
            {
                return null;
            }

            // The cache key is the POS idx alone. The rule, cashier and date passed in are used
            // only when a new entry has to be created.
            if (tagInfoByPosIdx.ContainsKey(posIdx))
            {
                return tagInfoByPosIdx[posIdx];
            }

            // Generate an entry that might be edited later.
            var tagInfo = new ShiftAnalysisTagInfo
            {
                RuleId = ruleId,
                Cashier = cashier,
                TagDate = tagDate,
                PosIdx = posIdx,
                RuleName = rule.Name
            };
            tagInfoByPosIdx[posIdx] = tagInfo;
            // New entries are hooked to TagInfo_Updated just like the loaded ones, so later edits
            // refresh their row.
            tagInfo.Updated += TagInfo_Updated;

            return tagInfo;
        }

        /// <summary>
        /// Gets the tag info for the specified row or selected row.
        /// </summary>
        /// <param name="rowIndex">Index of the row.</param>
        /// <returns></returns>
        private ShiftAnalysisTagInfo GetTagInfo(int rowIndex = -1)
        {
            if (rule == null)
                return null;

            if (rowIndex < 0)
            {
                if (dgData.SelectedRows.Count == 0)
                    return null;

                rowIndex = dgData.SelectedRows[0].Index;
            }

            var cashier = (string)dgData[colCashier.Index, rowIndex].Value;
            // The tag date is the calendar day of the row's timestamp, with the time dropped.
            var tagDate = DateTime.Parse((string)dgData[colTimestamp.Index, rowIndex].Value).Date;
            var posIdx = NoneExceptionConvert.ToLongWithDefault(
                dgData[colIdx.Index, rowIndex].Value.ToString(),0);
            return GetTagInfo(rule.GUID, cashier, tagDate, posIdx);
        }

        /// <summary>
        /// Acknowledges the selected item.
        /// </summary>
        private void AcknowledgeSelected()
        {
            if (dgData.SelectedRows.Count == 0)
                return;

            var tagInfo = GetTagInfo();
            if (tagInfo != null)
            {
                // The local tag is marked acknowledged even if saving fails. The audit event is
                // sent only after a successful save.
                tagInfo.Acknowledged = true;
                if (ShiftAnalysisHelper.SetShiftAnalysisTagInfo(Server, tagInfo))
                {
                    // Audit user viewed tag event.
                    CUserAudit.SendUserAuditShiftAnalysisTagViewedEvent(
                        Server, tagInfo.Cashier, tagInfo.RuleName, tagInfo.TagDate.ToString("yyyy-MM-dd"));
                }

                // Colours and the button are refreshed so the timestamp cell turns Green and the
                // button shows "Acknowledged".
                RefreshRowColors(dgData.SelectedRows[0].Index);
                UpdateAcknowledgeButton();
            }
        }

        /// <summary>
        /// Updates the state of the acknowledge button.
        /// </summary>
        private void UpdateAcknowledgeButton()
        {
            var tagInfo = GetTagInfo();
            if (tagInfo == null)
            {
                btnAcknowledge.Visible = false;
                return;
            }

            // Reflect the acknowledged state of this tag.
            btnAcknowledge.Enabled = !tagInfo.Acknowledged;
            btnAcknowledge.Text = Languages.GetLanString(tagInfo.Acknowledged
                ? "IDS_ACKNOWLEDGED"
                : "IDS_ACKNOWLEDGE");

            btnAcknowledge.Visible = true;
        }

        /// <summary>
        /// Handles the Click event of the FlagMenuItem control.
        /// </summary>
        private void FlagMenuItem_Click(object sender, EventArgs e)
        {
            // Make sure something is selected.
            if (dgData.SelectedRows.Count == 0)
                return;

            // Get the event flag Id.
            var menuItem = (ToolStripItem)sender;
            // The Clear item has no Tag, so eventId is null and the tag's flag is cleared.
            var eventId = (string)menuItem.Tag;

            var tagInfo = GetTagInfo();
            // Choosing the flag that is already set does nothing, which avoids a redundant save.
            if (tagInfo != null && tagInfo.EventFlagId != eventId)
            {
                // Update the event flag.
                tagInfo.EventFlagId = eventId;
                ShiftAnalysisHelper.SetShiftAnalysisTagInfo(Server, tagInfo);
                RefreshRowColors(dgData.SelectedRows[0].Index);
            }
        }

        /// <summary>
        /// Handles the Activated event of the frmShiftAnalysisDataView control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void FrmShiftAnalysisDataView_Activated(object sender, EventArgs e)
        {
            // All rows are recoloured each time the form is activated.
            RefreshAllRowColors();
        }

        /// <summary>
        /// Calculates the forecolors for the relevant cells.
        /// </summary>
        private void DgData_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Calculate the forecolor for the hightlight color.
            if (e.ColumnIndex >= 0)
            {
                // The text colour is chosen for each cell from its back colour, so text stays
                // readable on the flag and highlight colours.
                e.CellStyle.ForeColor =
                    ThemeUtility.FindaProperForegroundColor(dgData.DefaultCellStyle.ForeColor,
                        e.CellStyle.BackColor);
            }
        }

        /// <summary>
        /// Handles the Click event of the contextMenuAcknowledge control.
        /// </summary>
        private void ContextMenuAcknowledge_Click(object sender, EventArgs e)
        {
            AcknowledgeSelected();
        }

        /// <summary>
        /// Handles the Click event of the btnAcknowledge control.
        /// </summary>
        private void BtnAcknowledge_Click(object sender, EventArgs e)
        {
            AcknowledgeSelected();
        }

        /// <summary>
        /// Handles the Click event of the contextMenuNotes control.
        /// </summary>
        private void ContextMenuNotes_Click(object sender, EventArgs e)
        {
            // Make sure the tag already exists before trying to edit it.
            var tagInfo = GetTagInfo();
            if (tagInfo != null)
            {
                using (var notesDialog = new frmShiftAnalysisEditNotes(tagInfo.Notes))
                {
                    if (notesDialog.ShowDialog() == DialogResult.OK)
                    {
                        tagInfo.Notes = notesDialog.Notes;
                        ShiftAnalysisHelper.SetShiftAnalysisTagInfo(Server, tagInfo);
                        // Only the edited row's notes cell is refreshed.
                        RefreshNotesColumn(dgData.SelectedRows[0].Index);
                    }
                }
            }
        }

        #endregion

        #region Dispose
        /// <summary>
        /// Releases the unmanaged resources used by the <see cref="T:System.Windows.Forms.Form"/> and its child controls and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            // Dispose of other forms.
            if (disposing && dataViewForm is not null)
            {
                dataViewForm.Dispose();
            }

            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmShiftAnalysisDataView));
            this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMenuViewReceipt = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuPlayback = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuAcknowledgeSep = new System.Windows.Forms.ToolStripSeparator();
            this.contextMenuAcknowledge = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuFlagSep = new System.Windows.Forms.ToolStripSeparator();
            this.contextMenuFlag = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuFlagClear = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.btnClose = new System.Windows.Forms.Button();
            this.tableLayoutMain = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnReceipt = new System.Windows.Forms.Button();
            this.btnPlayback = new System.Windows.Forms.Button();
            this.btnAcknowledge = new System.Windows.Forms.Button();
            this.dgData = new Vigil.Gui.Controls.VigilDataGridView();
            this.colTimestamp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCashier = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colItem = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colQuantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colReceipt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRegister = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colConnection = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIdx = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNotes = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnEmail = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            this.contextMenuNotesSep = new System.Windows.Forms.ToolStripSeparator();
            this.contextMenuNotes = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenu.SuspendLayout();
            this.tableLayoutMain.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgData)).BeginInit();
            this.flowLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenu
            // 
            this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contextMenuViewReceipt,
            this.contextMenuPlayback,
            this.contextMenuAcknowledgeSep,
            this.contextMenuAcknowledge,
            this.contextMenuNotesSep,
            this.contextMenuNotes,
            this.contextMenuFlagSep,
            this.contextMenuFlag});
            this.contextMenu.Name = "contextMenu";
            this.contextMenu.Size = new System.Drawing.Size(181, 154);
            this.contextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.ContextMenu_Opening);
            // 
            // contextMenuViewReceipt
            // 
            this.contextMenuViewReceipt.Name = "contextMenuViewReceipt";
            this.contextMenuViewReceipt.Size = new System.Drawing.Size(180, 22);
            this.contextMenuViewReceipt.Text = "_View Receipt";
            this.contextMenuViewReceipt.Click += new System.EventHandler(this.ContextMenuViewReceipt_Click);
            // 
            // contextMenuPlayback
            // 
            this.contextMenuPlayback.Name = "contextMenuPlayback";
            this.contextMenuPlayback.Size = new System.Drawing.Size(180, 22);
            this.contextMenuPlayback.Text = "_Playback";
            this.contextMenuPlayback.Click += new System.EventHandler(this.ContextMenuPlayback_Click);
            // 
            // contextMenuAcknowledgeSep
            // 
            this.contextMenuAcknowledgeSep.Name = "contextMenuAcknowledgeSep";
            this.contextMenuAcknowledgeSep.Size = new System.Drawing.Size(177, 6);
            // 
            // contextMenuAcknowledge
            // 
            this.contextMenuAcknowledge.Name = "contextMenuAcknowledge";
            this.contextMenuAcknowledge.Size = new System.Drawing.Size(180, 22);
            this.contextMenuAcknowledge.Text = "_Acknowledge";
            this.contextMenuAcknowledge.Click += new System.EventHandler(this.ContextMenuAcknowledge_Click);
            // 
            // contextMenuFlagSep
            // 
            this.contextMenuFlagSep.Name = "contextMenuFlagSep";
            this.contextMenuFlagSep.Size = new System.Drawing.Size(177, 6);
            // 
            // contextMenuFlag
            // 
            this.contextMenuFlag.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contextMenuFlagClear,
            this.toolStripMenuItem2});
            this.contextMenuFlag.Name = "contextMenuFlag";
            this.contextMenuFlag.Size = new System.Drawing.Size(180, 22);
            this.contextMenuFlag.Text = "_Set Event Flag";
            // 
            // contextMenuFlagClear
            // 
            this.contextMenuFlagClear.Name = "contextMenuFlagClear";
            this.contextMenuFlagClear.Size = new System.Drawing.Size(106, 22);
            this.contextMenuFlagClear.Text = "_Clear";
            this.contextMenuFlagClear.Click += new System.EventHandler(this.FlagMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(103, 6);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnClose.AutoSize = true;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(477, 3);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "_Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.BtnClose_Click);
            // 
            // tableLayoutMain
            // 
            this.tableLayoutMain.ColumnCount = 2;
            this.tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutMain.Controls.Add(this.flowLayoutPanel1, 0, 1);
            this.tableLayoutMain.Controls.Add(this.dgData, 0, 0);
            this.tableLayoutMain.Controls.Add(this.flowLayoutPanel2, 1, 1);
            this.tableLayoutMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutMain.Location = new System.Drawing.Point(6, 6);
            this.tableLayoutMain.Name = "tableLayoutMain";
            this.tableLayoutMain.RowCount = 2;
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutMain.Size = new System.Drawing.Size(822, 449);
            this.tableLayoutMain.TabIndex = 0;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel1.Controls.Add(this.btnReceipt);
            this.flowLayoutPanel1.Controls.Add(this.btnPlayback);
            this.flowLayoutPanel1.Controls.Add(this.btnAcknowledge);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 420);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(267, 29);
            this.flowLayoutPanel1.TabIndex = 1;
            this.flowLayoutPanel1.WrapContents = false;
            // 
            // btnReceipt
            // 
            this.btnReceipt.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnReceipt.AutoSize = true;
            this.btnReceipt.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnReceipt.Enabled = false;
            this.btnReceipt.Location = new System.Drawing.Point(3, 3);
            this.btnReceipt.Name = "btnReceipt";
            this.btnReceipt.Size = new System.Drawing.Size(86, 23);
            this.btnReceipt.TabIndex = 0;
            this.btnReceipt.Text = "_View Receipt";
            this.btnReceipt.UseVisualStyleBackColor = true;
            this.btnReceipt.Visible = false;
            this.btnReceipt.Click += new System.EventHandler(this.BtnReceipt_Click);
            // 
            // btnPlayback
            // 
            this.btnPlayback.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnPlayback.AutoSize = true;
            this.btnPlayback.Enabled = false;
            this.btnPlayback.Location = new System.Drawing.Point(95, 3);
            this.btnPlayback.Name = "btnPlayback";
            this.btnPlayback.Size = new System.Drawing.Size(75, 23);
            this.btnPlayback.TabIndex = 1;
            this.btnPlayback.Text = "_Playback";
            this.btnPlayback.UseVisualStyleBackColor = true;
            this.btnPlayback.Click += new System.EventHandler(this.BtnPlayback_Click);
            // 
            // btnAcknowledge
            // 
            this.btnAcknowledge.AutoSize = true;
            this.btnAcknowledge.Location = new System.Drawing.Point(176, 3);
            this.btnAcknowledge.Name = "btnAcknowledge";
            this.btnAcknowledge.Size = new System.Drawing.Size(88, 23);
            this.btnAcknowledge.TabIndex = 2;
            this.btnAcknowledge.Text = "_Acknowledge";
            this.btnAcknowledge.UseVisualStyleBackColor = true;
            this.btnAcknowledge.Visible = false;
            this.btnAcknowledge.Click += new System.EventHandler(this.BtnAcknowledge_Click);
            // 
            // dgData
            // 
            this.dgData.AllowUserToAddRows = false;
            this.dgData.AllowUserToDeleteRows = false;
            this.dgData.AllowUserToResizeRows = false;
            this.dgData.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colTimestamp,
            this.colCashier,
            this.colItem,
            this.colCode,
            this.colValue,
            this.colQuantity,
            this.colReceipt,
            this.colRegister,
            this.colConnection,
            this.colIdx,
            this.colNotes});
            this.tableLayoutMain.SetColumnSpan(this.dgData, 3);
            this.dgData.ContextMenuStrip = this.contextMenu;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgData.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgData.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))));
            this.dgData.Location = new System.Drawing.Point(3, 3);
            this.dgData.MultiSelect = false;
            this.dgData.Name = "dgData";
            this.dgData.ReadOnly = true;
            this.dgData.RowHeadersVisible = false;
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            this.dgData.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dgData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgData.Size = new System.Drawing.Size(816, 414);
            this.dgData.TabIndex = 0;
            this.dgData.Tag = "";
            this.dgData.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DgData_CellDoubleClick);
            this.dgData.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.DgData_CellPainting);
            this.dgData.SelectionChanged += new System.EventHandler(this.DgData_SelectionChanged);
            this.dgData.SortCompare += new System.Windows.Forms.DataGridViewSortCompareEventHandler(this.DgData_SortCompare);
            this.dgData.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DgData_KeyDown);
            this.dgData.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DgData_MouseDown);
            // 
            // colTimestamp
            // 
            this.colTimestamp.HeaderText = "_Timestamp";
            this.colTimestamp.Name = "colTimestamp";
            this.colTimestamp.ReadOnly = true;
            this.colTimestamp.Width = 89;
            // 
            // colCashier
            // 
            this.colCashier.HeaderText = "_Cashier";
            this.colCashier.Name = "colCashier";
            this.colCashier.ReadOnly = true;
            this.colCashier.Width = 74;
            // 
            // colItem
            // 
            this.colItem.HeaderText = "_Item";
            this.colItem.Name = "colItem";
            this.colItem.ReadOnly = true;
            this.colItem.Width = 60;
            // 
            // colCode
            // 
            this.colCode.HeaderText = "_Code";
            this.colCode.Name = "colCode";
            this.colCode.ReadOnly = true;
            this.colCode.Width = 63;
            // 
            // colValue
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colValue.DefaultCellStyle = dataGridViewCellStyle3;
            this.colValue.HeaderText = "_Value";
            this.colValue.Name = "colValue";
            this.colValue.ReadOnly = true;
            this.colValue.Width = 64;
            // 
            // colQuantity
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colQuantity.DefaultCellStyle = dataGridViewCellStyle4;
            this.colQuantity.HeaderText = "_Quantity";
            this.colQuantity.Name = "colQuantity";
            this.colQuantity.ReadOnly = true;
            this.colQuantity.Width = 80;
            // 
            // colReceipt
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colReceipt.DefaultCellStyle = dataGridViewCellStyle5;
            this.colReceipt.HeaderText = "_Receipt";
            this.colReceipt.Name = "colReceipt";
            this.colReceipt.ReadOnly = true;
            this.colReceipt.Width = 74;
            // 
            // colRegister
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colRegister.DefaultCellStyle = dataGridViewCellStyle6;
            this.colRegister.HeaderText = "_Register";
            this.colRegister.Name = "colRegister";
            this.colRegister.ReadOnly = true;
            this.colRegister.Width = 78;
            // 
            // colConnection
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colConnection.DefaultCellStyle = dataGridViewCellStyle7;
            this.colConnection.HeaderText = "_Connection";
            this.colConnection.Name = "colConnection";
            this.colConnection.ReadOnly = true;
            this.colConnection.Width = 92;
            // 
            // colIdx
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colIdx.DefaultCellStyle = dataGridViewCellStyle8;
            this.colIdx.HeaderText = "_Idx";
            this.colIdx.Name = "colIdx";
            this.colIdx.ReadOnly = true;
            this.colIdx.Width = 54;
            // 
            // colNotes
            // 
            this.colNotes.HeaderText = "_Notes";
            this.colNotes.Name = "colNotes";
            this.colNotes.ReadOnly = true;
            this.colNotes.Width = 66;
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.AutoSize = true;
            this.flowLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel2.Controls.Add(this.btnClose);
            this.flowLayoutPanel2.Controls.Add(this.btnEmail);
            this.flowLayoutPanel2.Controls.Add(this.btnExport);
            this.flowLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel2.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel2.Location = new System.Drawing.Point(267, 420);
            this.flowLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(555, 29);
            this.flowLayoutPanel2.TabIndex = 2;
            this.flowLayoutPanel2.WrapContents = false;
            // 
            // btnEmail
            // 
            this.btnEmail.AutoSize = true;
            this.btnEmail.Enabled = false;
            this.btnEmail.Location = new System.Drawing.Point(388, 3);
            this.btnEmail.Name = "btnEmail";
            this.btnEmail.Size = new System.Drawing.Size(83, 23);
            this.btnEmail.TabIndex = 1;
            this.btnEmail.Text = "_Email Report";
            this.btnEmail.UseVisualStyleBackColor = true;
            this.btnEmail.Click += new System.EventHandler(this.BtnEmail_Click);
            // 
            // btnExport
            // 
            this.btnExport.AutoSize = true;
            this.btnExport.Enabled = false;
            this.btnExport.Location = new System.Drawing.Point(291, 3);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(91, 23);
            this.btnExport.TabIndex = 0;
            this.btnExport.Text = "_Export Report";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.BtnExport_Click);
            // 
            // contextMenuNotesSep
            // 
            this.contextMenuNotesSep.Name = "contextMenuNotesSep";
            this.contextMenuNotesSep.Size = new System.Drawing.Size(177, 6);
            // 
            // contextMenuNotes
            // 
            this.contextMenuNotes.Name = "contextMenuNotes";
            this.contextMenuNotes.Size = new System.Drawing.Size(180, 22);
            this.contextMenuNotes.Text = "_Notes";
            this.contextMenuNotes.Click += new System.EventHandler(this.ContextMenuNotes_Click);
            // 
            // frmShiftAnalysisDataView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(834, 461);
            this.Controls.Add(this.tableLayoutMain);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(850, 400);
            this.Name = "frmShiftAnalysisDataView";
            this.Padding = new System.Windows.Forms.Padding(6);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "_Data View";
            this.Activated += new System.EventHandler(this.FrmShiftAnalysisDataView_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmShiftAnalysisDataView_FormClosed);
            this.VisibleChanged += new System.EventHandler(this.FrmShiftAnalysisDataView_VisibleChanged);
            this.contextMenu.ResumeLayout(false);
            this.tableLayoutMain.ResumeLayout(false);
            this.tableLayoutMain.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgData)).EndInit();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.TableLayoutPanel tableLayoutMain;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private Vigil.Gui.Controls.VigilDataGridView dgData;
        private System.Windows.Forms.ContextMenuStrip contextMenu;
        private System.Windows.Forms.ToolStripMenuItem contextMenuViewReceipt;
        private System.Windows.Forms.ToolStripMenuItem contextMenuPlayback;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.Button btnEmail;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.Button btnReceipt;
        private System.Windows.Forms.Button btnPlayback;
        private System.Windows.Forms.ToolStripSeparator contextMenuFlagSep;
        private System.Windows.Forms.ToolStripMenuItem contextMenuFlag;
        private System.Windows.Forms.ToolStripMenuItem contextMenuFlagClear;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripSeparator contextMenuAcknowledgeSep;
        private System.Windows.Forms.ToolStripMenuItem contextMenuAcknowledge;
        private System.Windows.Forms.Button btnAcknowledge;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTimestamp;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCashier;
        private System.Windows.Forms.DataGridViewTextBoxColumn colItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn colQuantity;
        private System.Windows.Forms.DataGridViewTextBoxColumn colReceipt;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRegister;
        private System.Windows.Forms.DataGridViewTextBoxColumn colConnection;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIdx;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNotes;

        /// <summary>
        /// Separator before the notes menu item.
        /// </summary>
        private System.Windows.Forms.ToolStripSeparator contextMenuNotesSep;

        /// <summary>
        /// Menu item to view notes.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem contextMenuNotes;

        #endregion

    }
}
