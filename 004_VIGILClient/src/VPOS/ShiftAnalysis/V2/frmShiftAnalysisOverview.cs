/*
 * Builds a per-cashier shift analysis report over a range of days. For each day it fetches cashier
 * transaction counts and runs each configured rule's data source on the server. It then sums each
 * rule's values per cashier, both per day and over the whole range, and tags a cashier's day when
 * that day's value exceeds the rule's maximum normal value. The results fill a grid with six fixed
 * summary columns followed by a column group for each rule. A search runs ValidateParameters, then
 * GenerateReport, then DisplayData, then InitializeGrid. The dictionaries filled by a search stay
 * alive afterwards and are passed to the cashier report and data view windows when a link cell is
 * clicked; ClearReport empties them at the start of the next search.
 */
using ATLPARSERLib;
using ATLREQUESTLib;


using BriraZo.NET;

using Microsoft.Win32;

using Newtonsoft.Json;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

using VIGILClient.Utils;
using VIGILClient.VIGILCom.Common;
using VIGILClient.VIGILCom.VigilCommon;

using Vigil.General;
using Vigil.Gui;
using Vigil.Gui.Controls;
using Vigil.Gui.Ctrl;
using Vigil.Localization;
using Vigil.Theme;
using Vigil.Theme.Drawing;
using Vigil.Utils;
using Vigil.Core;

namespace VIGILClient.VPOS.ShiftAnalysis.V2
{
    /// <summary>
    /// Report settings are loaded in the Shown handler, so InitializeDates and DisplaySetup must
    /// not run before the form has been shown.
    /// </summary>
    public class frmShiftAnalysisOverview : ReportForm
    {
        /// <summary>
        /// Matches the six summary columns that InitializeGrid adds first: cashier, days worked,
        /// transactions, average transactions per day, tags and average tags per day. DisplayData
        /// writes cells 4 and 5 and CellPainting places its separator on the strength of this
        /// order.
        /// </summary>
        private const int FIXED_COLUMNS = 6;
        /// <summary>
        /// Placeholder {0} is the day's start time, {1} is its end time and {2} is the filter
        /// produced by the rule's search criteria. Rows come back ordered by idx.
        /// </summary>
        private const string BASE_STANDARD_QUERY = "SELECT * FROM posdata WHERE server_time between '{0}' and '{1}' and ({2}) ORDER BY idx";
        private ShiftAnalysisReportSettings reportSettings;

        private DateTime startDate;
        private DateTime endDate;
        private frmShiftAnalysisCashierReport cashierReportForm;
        private frmShiftAnalysisDataView dataViewForm;

        /// <summary>
        /// Filled on first validation or replaced by the setup dialog. Its order fixes both the
        /// order of the rule column groups and the order in which DisplayData appends row values,
        /// so the two stay aligned.
        /// </summary>
        private List<ShiftAnalysisRule> reportRules = new List<ShiftAnalysisRule>();
        /// <summary>
        /// Keyed first by day as "yyyy-MM-dd", then by the rule's data source string, with the
        /// server reply as the value. It holds replies for both standard criteria and raw SQL
        /// sources, because each day's dictionary is stored before the SQL loop adds to that same
        /// object.
        /// </summary>
        private readonly Dictionary<string, Dictionary<string, Parser>> dailyPOSDataByDataSource = new Dictionary<string, Dictionary<string, Parser>>();
        /// <summary>
        /// Range totals per rule, holding per-cashier values and tag dates across every fetched
        /// day.
        /// </summary>
        private readonly Dictionary<ShiftAnalysisRule, ShiftAnalysisRuleData> reportDataByRule = new Dictionary<ShiftAnalysisRule, ShiftAnalysisRuleData>();
        /// <summary>
        /// Per-day rule data keyed by "yyyy-MM-dd". It is handed to the cashier report window.
        /// </summary>
        private readonly Dictionary<string, Dictionary<ShiftAnalysisRule, ShiftAnalysisRuleData>> dailyReportDataByRule =
            new Dictionary<string, Dictionary<ShiftAnalysisRule, ShiftAnalysisRuleData>>();
        /// <summary>
        /// Grid index of each rule's value column. CellPainting draws a group separator at the left
        /// edge of these columns.
        /// </summary>
        private readonly List<int> ruleFirstColumnIndexes = new List<int>();
        /// <summary>
        /// Grid indexes of rule tag columns. A click on one of these opens the data view limited to
        /// tagged dates.
        /// </summary>
        private readonly List<int> tagColumnIndexes = new List<int>();
        /// <summary>
        /// Maps both the value column and the tag link column of each rule to that rule, so a click
        /// on either resolves which rule's data to show.
        /// </summary>
        private readonly Dictionary<int, ShiftAnalysisRule> columnRules = new Dictionary<int, ShiftAnalysisRule>();

        /// <summary>
        /// Cashier, then date string, then transaction count. Only non-zero counts are stored, so
        /// every cashier present has at least one day. Its keys decide which rows the grid gets.
        /// </summary>
        private readonly Dictionary<string, Dictionary<string, int>> cashierDailyTransactions = new Dictionary<string, Dictionary<string, int>>();

        /// <summary>
        /// Back color of highlighted tag cells. CellFormatting also checks for it so the
        /// alternating row color does not overwrite a highlight.
        /// </summary>
        private readonly Color tagColor = Color.Gold;
        private DataGridViewColumn totalTagsColumn;
        /// <summary>
        /// Starting value only; LoadResourceIcons replaces it with the theme's alternating row
        /// color.
        /// </summary>
        private Color alternatingRowColor = Color.FromArgb(50, 52, 67);

        public frmShiftAnalysisOverview(CServer server)
            : base(server)
        {
            InitializeComponent();

            InitializeVigilForm(false, 120);

            // The setup button is shown only with the reporting permission. DisplaySetup checks
            // the same permission again, because it can also be reached from validation.
            btnSetup.Visible = Server.HasPermission(Permissions.PERM_POS_REPORTING_12100);
            lblStatus.Text = "";

            // CellPainting is subscribed here, while the grid's other handlers are attached in
            // InitializeComponent.
            dgReport.CellPainting += DgReport_CellPainting;
        }

        #region Form

        /// <summary>
        /// Restores a minimized window or shows a hidden one. Focus is requested through
        /// BeginInvoke so it runs from the message queue after the restore or show has been
        /// handled.
        /// </summary>
        public override void Display(Form owner)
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

        protected override void PerformCustomScaling(SizeF fontFactor, SizeF dpiFactor)
        {
            base.PerformCustomScaling(fontFactor, dpiFactor);

            // Only the From picker is widened by the font factor; for example, 120 * 1.25 gives
            // 150.
            dtpFrom.Width = (int)(dtpFrom.Width * fontFactor.Width);
        }

        protected override void LoadResourceStrings()
        {
            base.LoadResourceStrings();

            // The window title appends the server description in brackets after the localized
            // report name.
            Text = $"{Languages.GetLanString("IDS_SHIFT_ANALYSIS_OVERVIEW")} [{Server.Description}]";
            gbCriteria.Text = Languages.GetLanString("IDS_SEARCH_CRITERIA");
            lblFrom.Text = $"{Languages.GetLanString("IDS_FROM")}:";
            lblTo.Text = $"{Languages.GetLanString("IDS_TO")}:";
            btnReset.Text = Languages.GetLanString("IDS_RESET");
            btnSearch.Text = Languages.GetLanString("IDS_SEARCH");
            btnSetup.Text = $"{Languages.GetLanString("IDS_REPORT_SETTINGS")}...";
            btnExport.Text = Languages.GetLanString("IDS_PR_EXPORT_REPORT");
            btnEmail.Text = Languages.GetLanString("IDS_PR_EMAIL_REPORT");
            btnClose.Text = Languages.GetLanString("IDS_CLOSE");
        }

        #endregion

        #region Methods

        /// <summary>
        /// The range ends yesterday and spans DefaultSearchDays days inclusive. With 7, From is
        /// yesterday minus 6 days. Time of day is kept here, but GenerateReport uses only the date
        /// part.
        /// </summary>
        private void InitializeDates()
        {
            dtpTo.Value = DateTime.Now - TimeSpan.FromDays(1);
            dtpFrom.Value = dtpTo.Value - TimeSpan.FromDays(reportSettings.DefaultSearchDays - 1);
        }

        /// <summary>
        /// Removes all grid columns and empties every per-search cache, so results of an earlier
        /// search cannot mix with new ones. The rule list and settings are kept.
        /// </summary>
        private void ClearReport()
        {
            dgReport.Columns.Clear();
            ruleFirstColumnIndexes.Clear();
            tagColumnIndexes.Clear();
            reportDataByRule.Clear();
            dailyReportDataByRule.Clear();
            dailyPOSDataByDataSource.Clear();
            cashierDailyTransactions.Clear();
            columnRules.Clear();
            lblStatus.Text = "";
        }

        /// <summary>
        /// Rules are fetched from the server only while the list is empty. If none are configured,
        /// the setup dialog opens and false is still returned, so the user has to press Search
        /// again. Dates are compared by day only.
        /// </summary>
        private bool ValidateParameters()
        {
            if (reportRules.Count == 0)
            {
                reportRules = ShiftAnalysisHelper.GetReportRules(Server);
            }

            if (reportRules.Count == 0)
            {
                VigilMessageBox.Show(Languages.GetLanString("IDS_CONFIGURE_REPORTING_RULES"), Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                DisplaySetup();

                return false;
            }

            if (dtpFrom.Value.Date > dtpTo.Value.Date)
            {
                VigilMessageBox.Show(Languages.GetLanString("IDS_ERRDATE"), Text, MessageBoxButtons.OK, MessageBoxIcon.Information);

                return false;
            }

            return true;
        }


        private void UpdateButtons()
        {
            // Export and email are available only while the grid has rows.
            btnExport.Enabled = btnEmail.Enabled = dgReport.RowCount > 0;
        }

        /// <summary>
        /// Adds one day of per-cashier transaction counts to cashierDailyTransactions. Rows with
        /// zero or unparsable counts are skipped, because ToInt32WithDefault yields 0. The inner
        /// key is the reply's own date field, not the day argument. A repeated cashier and date
        /// overwrites the earlier count, and a null reply adds nothing.
        /// </summary>
        private void UpdateDailyCashierTransactions(DateTime day)
        {
            var req = new CRequest
            {
                ServerCommand = eCommand.eVPOSCommon
            };

            req.AddParam("SubCommand", "GetDailyCashierTransactions");
            // The request covers the whole calendar day, from 00:00:00 to 23:59:59, in the same
            // format as the rule queries.
            req.AddParam("StartTime", day.ToString("yyyy-MM-dd") + " 00:00:00");
            req.AddParam("EndTime", day.ToString("yyyy-MM-dd") + " 23:59:59");

            Parser reply = ShiftAnalysisHelper.SendRequest(Server, req);

            if (reply != null)
            {
                while (!reply.IsEOF())
                {
                    int transactions = reply.Field("transactions", "").ToInt32WithDefault(0);
                    if (transactions != 0)
                    {
                        String date = reply.Field("date", "");
                        String cashier = reply.Field("cashier", "");

                        if (!cashierDailyTransactions.ContainsKey(cashier))
                        {
                            cashierDailyTransactions[cashier] = new Dictionary<string, int>();
                        }

                        cashierDailyTransactions[cashier][date] = transactions;
                    }

                    reply.MoveNext();
                }
            }
        }


        /// <summary>
        /// Works in three phases: collect distinct data sources, fetch each day's replies, then
        /// parse them into rule data and tags before building the grid. The busy animation stays up
        /// for the whole process and is hidden at the end.
        /// </summary>
        private void GenerateReport()
        {
            // Only the date parts are kept. endDate may be moved earlier below if the search is
            // cancelled.
            this.startDate = dtpFrom.Value.Date;
            this.endDate = dtpTo.Value.Date;

            Cursor = Cursors.WaitCursor;
            LocalServices.BusyAnimation.Show(this, true);

            // Clearing first means a cancelled or empty search leaves no stale rows or cached
            // replies behind.
            ClearReport();

            // These dictionaries act as sets, so a data source shared by several rules is queried
            // once per day. StandardQuery sources are JSON search criteria; other sources are SQL
            // text with @start_time and @end_time placeholders.
            Dictionary<string, bool> dataSources = new Dictionary<string, bool>();
            Dictionary<string, bool> sqlQueries = new Dictionary<string, bool>();
            foreach (var rule in reportRules)
            {
                if (rule.DataSourceType == ShiftAnalysisRule.EnumDataSourceType.StandardQuery)
                {
                    dataSources[rule.DataSource] = true;
                }
                else
                {
                    sqlQueries[rule.DataSource] = true;
                }
            }

            // Counts days inclusively. For example, the 1st to the 7th is 6 days apart, plus 1,
            // giving 7 iterations.
            int totalDays = (int) (endDate - startDate).TotalDays + 1;
            bool cancelled = false;
            // Cancellation is checked only after a whole day has been fetched, so the day in
            // progress always finishes.
            for (int offset = 0; offset < totalDays && !cancelled; ++offset)
            {
                string statusStr = $"{Languages.GetLanString("IDS_SEARCHING_DAY")} {offset + 1}/{totalDays}";
                LocalServices.BusyAnimation.UpdateString(statusStr.AppendEllipses());

                DateTime day = startDate.AddDays(offset);
                UpdateDailyCashierTransactions(day);

                String startTime = day.ToString("yyyy-MM-dd") + " 00:00:00";
                String endTime = day.ToString("yyyy-MM-dd") + " 23:59:59";

                // One dictionary per day, shared by the standard and SQL loops and stored under
                // the day key.
                Dictionary<string, Parser> postdataResults = new Dictionary<string, Parser>();

                // Search for POS DATA first 
                foreach (String dataSource in dataSources.Keys)
                {
                    // The data source string is the serialized criteria. Its SQL filter fills
                    // placeholder {2} of the base query.
                    ShiftAnalysisSearchCriteria criteria = JsonConvert.DeserializeObject<ShiftAnalysisSearchCriteria>(dataSource);
                    String sql = String.Format(BASE_STANDARD_QUERY, startTime, endTime, criteria.GetSqlFilter());
                    CRequest req = new CRequest
                    {
                        ServerCommand = eCommand.eVPOSCommon
                    };
                    req.AddParam("SubCommand", "RunSQL");
                    req.AddParam("SQL", sql);
                    // A null reply is not stored, so rules using that source get no data for the
                    // day.
                    Parser reply = Server.SendRequest(Server.VPOSPort, req, false);
                    if (reply != null)
                    {
                        postdataResults[dataSource] = reply;
                    }
                }

                dailyPOSDataByDataSource[day.ToString("yyyy-MM-dd")] = postdataResults;

                // Now check other queries 
                foreach (String dataSource in sqlQueries.Keys)
                {
                    // Each placeholder becomes a quoted timestamp. For example, @start_time
                    // becomes '2000-01-05 00:00:00' for that day.
                    String sql = dataSource.Replace("@start_time", $"'{startTime}'").Replace("@end_time", $"'{endTime}'");
                    CRequest req = new CRequest
                    {
                        ServerCommand = eCommand.eVPOSCommon
                    };
                    req.AddParam("SubCommand", "RunSQL");
                    req.AddParam("SQL", sql);
                    Parser reply = Server.SendRequest(Server.VPOSPort, req, false);
                    if (reply != null)
                    {
                        postdataResults[dataSource] = reply;
                    }
                }


                cancelled = LocalServices.BusyAnimation.Cancelled;
                if (cancelled)
                {
                    // Moves the end of the range back to the last fetched day, so the cashier
                    // report and email ranges match the data. If the search starts on the 1st and
                    // is cancelled at offset 2, endDate becomes the 3rd after three days were
                    // fetched.
                    endDate = startDate.AddDays(offset);
                }
            }

            // Now parse search results 
            foreach (String day in dailyPOSDataByDataSource.Keys)
            {
                // Set of cashiers seen on this day. It builds up across the rules of the day, so a
                // rule's tag check covers cashiers found by it and by the rules handled before it.
                Dictionary<string, bool> cashierCount = new Dictionary<string, bool>();
                Dictionary<string, Parser> postdataResults = dailyPOSDataByDataSource[day];

                foreach (var rule in reportRules)
                {
                    if (!reportDataByRule.ContainsKey(rule))
                    {
                        // Range totals for a rule are created on first sight, so every rule has an
                        // entry even when no day returns rows.
                        reportDataByRule[rule] = new ShiftAnalysisRuleData(rule);
                    }

                    ShiftAnalysisRuleData dayRuleData = new ShiftAnalysisRuleData(rule);
                    if (postdataResults.ContainsKey(rule.DataSource))
                    {
                        Parser results = postdataResults[rule.DataSource];
                        // Rewinds the reply because several rules may share one reply, and a
                        // previous rule's pass left it at EOF.
                        results.MoveFirst();
                        while (!results.IsEOF())
                        {
                            string cashier = results.Field("cashier", "");
                            // Rows without a cashier are not counted toward any data or tags.
                            if (!String.IsNullOrEmpty(cashier))
                            {
                                cashierCount[cashier] = true;

                                // value_num is parsed with invariant culture; a missing or
                                // non-numeric value counts as 0.
                                double value = results.Field("value_num", "").ToDoubleWithDefault(NumberFormatInfo.InvariantInfo, 0);
                                dayRuleData.AddData(cashier, value);
                                reportDataByRule[rule].AddData(cashier, value);
                            }

                            results.MoveNext();
                        }
                    }

                    if (!dailyReportDataByRule.ContainsKey(day))
                    {
                        dailyReportDataByRule[day] = new Dictionary<ShiftAnalysisRule, ShiftAnalysisRuleData>();
                    }

                    dailyReportDataByRule[day][rule] = dayRuleData;

                    // Tagging uses a strict greater-than test on the day's total. With
                    // MaxNormalValue 100, a day total of 100.01 is tagged and a total of 100 is
                    // not. The date is recorded both on the day data and on the range totals.
                    if (rule.GenerateTags)
                    {
                        foreach (string cashier in cashierCount.Keys)
                        {
                            double value = dayRuleData.GetData(cashier);

                            if (value > rule.MaxNormalValue)
                            {
                                dayRuleData.AddTagDate(cashier, day);
                                reportDataByRule[rule].AddTagDate(cashier, day);
                            }
                        }
                    }
                }

            }

            // DisplayData builds the grid, or shows the no-results message when every rule is
            // empty.
            DisplayData();

            LocalServices.BusyAnimation.Hide();
            Cursor = Cursors.Default;
        }

        #endregion

        #region Data Grid

        /// <summary>
        /// Adds no columns when every rule's data is empty. This includes the case where there is
        /// no rule data at all, because All on an empty set is true. DisplayData then stops because
        /// the column count is zero. The busy animation is hidden before the message box so the box
        /// is not covered.
        /// </summary>
        private void InitializeGrid()
        {
            if (reportDataByRule.Values.All(d => d.IsEmpty()))
            {
                UpdateButtons();
                LocalServices.BusyAnimation.Hide();
                VigilMessageBox.Show(Languages.GetLanString("IDS_NO_RESULTS_MATCHED_CRITERIA"), Text, MessageBoxButtons.OK, MessageBoxIcon.Information);

                return;
            }

            DataGridViewColumnCollection columns = dgReport.Columns;

            // The cashier column is a frozen link column. Its link colors use the default fore
            // color so names look like plain text until clicked.
            columns.Add(new DataGridViewLinkColumn
            {
                CellTemplate = new DataGridViewLinkCell(),
                DefaultCellStyle = new DataGridViewCellStyle
                {
                    Alignment = DataGridViewContentAlignment.MiddleLeft
                },
                HeaderText = Languages.GetLanString("IDS_CASHIER"),
                ReadOnly = true,
                Frozen = true,
                SortMode = DataGridViewColumnSortMode.Automatic,
                LinkColor = dgReport.DefaultCellStyle.ForeColor,
                VisitedLinkColor = dgReport.DefaultCellStyle.ForeColor
            });

            // Summary columns are frozen so they stay visible while rule columns scroll
            // horizontally.
            DataGridViewColumn daysWorkedColumn = new DataGridViewColumn
            {
                CellTemplate = new DataGridViewTextBoxCell(),
                DefaultCellStyle = new DataGridViewCellStyle
                {
                    Alignment = DataGridViewContentAlignment.MiddleCenter
                },
                HeaderText = Languages.GetLanString("IDS_DAYS_WORKED"),
                ReadOnly = true,
                Frozen = true,
                SortMode = DataGridViewColumnSortMode.Automatic
            };
            daysWorkedColumn.HeaderCell.Style = new DataGridViewCellStyle
            {
                Alignment = DataGridViewContentAlignment.MiddleCenter
            };
            dgReport.Columns.Add(daysWorkedColumn);

            DataGridViewColumn transactionsColumn = new DataGridViewColumn
            {
                CellTemplate = new DataGridViewTextBoxCell(),
                DefaultCellStyle = new DataGridViewCellStyle
                {
                    Alignment = DataGridViewContentAlignment.MiddleCenter
                },
                HeaderText = Languages.GetLanString("IDS_TRANSACTIONS"),
                ReadOnly = true,
                Frozen = true,
                SortMode = DataGridViewColumnSortMode.Automatic
            };
            transactionsColumn.HeaderCell.Style = new DataGridViewCellStyle
            {
                Alignment = DataGridViewContentAlignment.MiddleCenter
            };
            dgReport.Columns.Add(transactionsColumn);

            DataGridViewColumn averageTransactionsColumn = new DataGridViewColumn
            {
                CellTemplate = new DataGridViewTextBoxCell(),
                DefaultCellStyle = new DataGridViewCellStyle
                {
                    Alignment = DataGridViewContentAlignment.MiddleCenter
                },
                HeaderText = $"{Languages.GetLanString("IDS_AVERAGE_ABBREV")} TX /{Languages.GetLanString("IDS_DAY")}",
                ReadOnly = true,
                Frozen = true,
                SortMode = DataGridViewColumnSortMode.Automatic
            };
            averageTransactionsColumn.HeaderCell.Style = new DataGridViewCellStyle
            {
                Alignment = DataGridViewContentAlignment.MiddleCenter
            };
            dgReport.Columns.Add(averageTransactionsColumn);

            // Kept in a field because DisplayData sorts the grid by this column after adding rows.
            totalTagsColumn = new DataGridViewColumn
            {
                CellTemplate = new DataGridViewTextBoxCell(),
                DefaultCellStyle = new DataGridViewCellStyle
                {
                    Alignment = DataGridViewContentAlignment.MiddleCenter
                },
                HeaderText = Languages.GetLanString("IDS_TAGS"),
                ReadOnly = true,
                Frozen = true,
                SortMode = DataGridViewColumnSortMode.Automatic
            };
            totalTagsColumn.HeaderCell.Style = new DataGridViewCellStyle
            {
                Alignment = DataGridViewContentAlignment.MiddleCenter
            };
            dgReport.Columns.Add(totalTagsColumn);

            DataGridViewColumn averageTagsColumn = new DataGridViewColumn
            {
                CellTemplate = new DataGridViewTextBoxCell(),
                DefaultCellStyle = new DataGridViewCellStyle
                {
                    Alignment = DataGridViewContentAlignment.MiddleCenter
                },
                HeaderText = $"{Languages.GetLanString("IDS_AVG_TAGS")} /{Languages.GetLanString("IDS_DAY")}",
                ReadOnly = true,
                Frozen = true,
                SortMode = DataGridViewColumnSortMode.Automatic
            };
            averageTagsColumn.HeaderCell.Style = new DataGridViewCellStyle
            {
                Alignment = DataGridViewContentAlignment.MiddleCenter
            };
            dgReport.Columns.Add(averageTagsColumn);

            // Each rule adds a value link column, an optional average-per-transaction column, and,
            // when tagging is on, a tag link column with an average-tags-per-day column.
            // DisplayData appends row values in exactly this order.
            foreach (ShiftAnalysisRule rule in reportRules)
            {
                DataGridViewColumn viewColumn = new DataGridViewLinkColumn
                {
                    CellTemplate = new DataGridViewLinkCell(),
                    DefaultCellStyle = new DataGridViewCellStyle
                    {
                        Alignment = DataGridViewContentAlignment.MiddleCenter
                    },
                    HeaderText = rule.Name,
                    ReadOnly = true,
                    SortMode = DataGridViewColumnSortMode.Automatic,
                    LinkColor = dgReport.DefaultCellStyle.ForeColor,
                    VisitedLinkColor = dgReport.DefaultCellStyle.ForeColor
                };
                viewColumn.HeaderCell.Style = new DataGridViewCellStyle
                {
                    Alignment = DataGridViewContentAlignment.MiddleCenter
                };
                // Columns.Add returns the new column's index, which is recorded for click lookup
                // and for the separator drawn in CellPainting.
                int index = dgReport.Columns.Add(viewColumn);
                columnRules[index] = rule;
                ruleFirstColumnIndexes.Add(index);
       
                if (rule.ShowAverageOnOverview)
                {
                    DataGridViewColumn averageColumn = new DataGridViewColumn
                    {
                        CellTemplate = new DataGridViewTextBoxCell(),
                        DefaultCellStyle = new DataGridViewCellStyle
                        {
                            Alignment = DataGridViewContentAlignment.MiddleCenter
                        },
                        HeaderText = $"{Languages.GetLanString("IDS_AVERAGE_ABBREV")} /TX",
                        ReadOnly = true,
                        SortMode = DataGridViewColumnSortMode.Automatic
                    };
                    averageColumn.HeaderCell.Style = new DataGridViewCellStyle
                    {
                        Alignment = DataGridViewContentAlignment.MiddleCenter
                    };
                    dgReport.Columns.Add(averageColumn);
                }

                if (rule.GenerateTags)
                {
                    viewColumn = new DataGridViewLinkColumn
                    {
                        CellTemplate = new DataGridViewLinkCell(),
                        DefaultCellStyle = new DataGridViewCellStyle
                        {
                            Alignment = DataGridViewContentAlignment.MiddleCenter
                        },
                        HeaderText = Languages.GetLanString("IDS_TAGS"),
                        ReadOnly = true,
                        SortMode = DataGridViewColumnSortMode.Automatic,
                        LinkColor = dgReport.DefaultCellStyle.ForeColor,
                        VisitedLinkColor = dgReport.DefaultCellStyle.ForeColor
                    };
                    viewColumn.HeaderCell.Style = new DataGridViewCellStyle
                    {
                        Alignment = DataGridViewContentAlignment.MiddleCenter
                    };
                    // The tag column also maps to the rule. Its index is recorded separately so a
                    // click on it can ask for tagged dates only.
                    index = dgReport.Columns.Add(viewColumn);
                    columnRules[index] = rule;
                    tagColumnIndexes.Add(index);

                    DataGridViewColumn ruleAverageTagsColumn = new DataGridViewColumn
                    {
                        CellTemplate = new DataGridViewTextBoxCell(),
                        DefaultCellStyle = new DataGridViewCellStyle
                        {
                            Alignment = DataGridViewContentAlignment.MiddleCenter
                        },
                        HeaderText = $"{Languages.GetLanString("IDS_AVG_TAGS")} /{Languages.GetLanString("IDS_DAY")}",
                        ReadOnly = true,
                        SortMode = DataGridViewColumnSortMode.Automatic
                    };
                    ruleAverageTagsColumn.HeaderCell.Style = new DataGridViewCellStyle
                    {
                        Alignment = DataGridViewContentAlignment.MiddleCenter
                    };
                    dgReport.Columns.Add(ruleAverageTagsColumn);
                }
            }
        }
        
        /// <summary>
        /// Adds one row per cashier that had transactions, using the range totals of each rule.
        /// Cashiers with rule data but no transaction count get no row. Rows are built in name
        /// order, then the grid is re-sorted by total tags.
        /// </summary>
        private void DisplayData()
        {
            InitializeGrid();

            if (dgReport.Columns.Count == 0)
            {
                return;
            }

            List<string> cashiers = new List<string>(cashierDailyTransactions.Keys);
            cashiers.Sort();

            foreach (String cashier in cashiers)
            {
                List<String> rowValues = new List<string>();
                List<int> tagIndexes = new List<int>();

                // Days worked is the number of dates with non-zero transactions, which is at least
                // 1 for any cashier listed here.
                int days = cashierDailyTransactions[cashier].Count;
                int totalTransactions = cashierDailyTransactions[cashier].Values.Sum();

                rowValues.Add(cashier);
                rowValues.Add(days.ToString());
                rowValues.Add(totalTransactions.ToString());
                // For example, 45 transactions over 3 days gives "15.00".
                rowValues.Add(((double)totalTransactions / (double)days).ToString("N2"));
                // Placeholders for total tags and average tags per day. These are filled after the
                // rule loop, once the cashier's total is known.
                rowValues.Add("");
                rowValues.Add("");

                int cashierTotalTags = 0;
                foreach (ShiftAnalysisRule rule in reportRules)
                {
                    // Without data for this cashier, a blank is added for each column the rule
                    // owns, which keeps later cells under the right headers.
                    if (!reportDataByRule.ContainsKey(rule) || !reportDataByRule[rule].HasData(cashier))
                    {
                        rowValues.Add("");

                        if (rule.ShowAverageOnOverview)
                        {
                            rowValues.Add("");
                        }

                        if (rule.GenerateTags)
                        {
                            rowValues.Add("");
                            rowValues.Add("");
                        }
                    }
                    else
                    {
                        ShiftAnalysisRuleData ruleData = reportDataByRule[rule];
                        double value = ruleData.GetData(cashier);
                        // Average per transaction over the whole range; for example, a value of
                        // 250 over 50 transactions gives 5.
                        double average = value / totalTransactions;
                        string dataFormat = ruleData.GetDataStringFormat();

                        // A value that rounds to 0.00 is shown blank, together with its average.
                        if (value.ToString("N2") != "0.00")
                        {
                            rowValues.Add(value.ToString(dataFormat));
                            if (rule.ShowAverageOnOverview)
                            {
                                // Whole-number rules still show their average with two decimals;
                                // for example, 7 over 3 transactions gives "2.33".
                                if (dataFormat == "N0")
                                {
                                    rowValues.Add(average.ToString("N2"));
                                }
                                else
                                {
                                    rowValues.Add(average.ToString(dataFormat));
                                }
                            }
                        }
                        else
                        {
                            rowValues.Add("");
                            if (rule.ShowAverageOnOverview)
                            {
                                rowValues.Add("");
                            }
                        }

                        if (rule.GenerateTags)
                        {
                            int tags = ruleData.GetTagCount(cashier);

                            cashierTotalTags += tags;
                            rowValues.Add(tags != 0 ? tags.ToString() : "");
                            // Average tags per worked day; for example, 2 tags over 4 days gives
                            // "0.50". Both cells stay blank when there are no tags.
                            rowValues.Add(tags != 0 ? ((double)tags / (double)days).ToString("N2") : "");
                            if (tags != 0)
                            {
                                // The last two values added are the tag count and its average, so
                                // Count - 2 is the tag count cell that gets highlighted.
                                tagIndexes.Add(rowValues.Count - 2);
                            }
                        }
                    }
                }

                double cashierAverageTags = (double)cashierTotalTags / (double)days;

                // Rows.Add takes the values in column order and returns the new row's index, which
                // is used to fill the two tag summary cells.
                int rowIndex = dgReport.Rows.Add(rowValues.ToArray());
                dgReport[4, rowIndex].Value = cashierTotalTags != 0 ? cashierTotalTags.ToString() : "";
                dgReport[5, rowIndex].Value = cashierTotalTags != 0 ? cashierAverageTags.ToString("N2") : "";
                foreach (int tagIndex in tagIndexes)
                {
                    dgReport[tagIndex, dgReport.RowCount - 1].Style.BackColor = tagColor;
                }
            }

            // Sorts by total tags, highest first, through SortCompare's numeric parsing, in which
            // blank cells count as 0.
            dgReport.Sort(totalTagsColumn, ListSortDirection.Descending);
            dgReport.AutoResizeColumns();

            dgReport.ClearSelection();

            // Number of days actually fetched, so a cancelled search reports fewer days than were
            // requested.
            int count = dailyPOSDataByDataSource.Keys.Count;

            string resultString = Languages.GetLanString(count == 1 ? "IDS_DISPLAYING_DATA_1_DAY" : "IDS_DISPLAYING_DATA_X_DAYS");
            // The localized text carries an [XXX] token that is replaced by the day count.
            lblStatus.Text = resultString.Replace("[XXX]", count.ToString());

            UpdateButtons();
        }

        #endregion

        #region Display Setup

        /// <summary>
        /// Opens the rule and settings dialog only with the reporting permission. On OK the new
        /// rules and settings replace the local ones and are saved to the server. The grid keeps
        /// its current contents until the next search.
        /// </summary>
        private void DisplaySetup()
        {
            if (!Server.HasPermission(Permissions.PERM_POS_REPORTING_12100)) return;

            using var form = new frmSetupShiftAnalysis(Server, reportSettings, reportRules);
            var dlgResult = form.ShowDialog();
            if (dlgResult == DialogResult.OK)
            {
                reportRules = form.GetReportRules();
                reportSettings = form.GetReportSettings();

                ShiftAnalysisHelper.SetReportRules(Server, reportRules);
                ShiftAnalysisHelper.SetReportSettings(Server, reportSettings);
            }
        }

        #endregion

        #region Events

        private void FrmShiftAnalysisOverview_Load(object sender, EventArgs e)
        {
            CenterToParent();
        }

        /// <summary>
        /// Settings must be loaded before InitializeDates reads DefaultSearchDays. Validation runs
        /// at this point only to prompt for setup when no rules exist; its result is ignored.
        /// </summary>
        private void FrmShiftAnalysisOverview_Shown(object sender, EventArgs e)
        {
            reportSettings = ShiftAnalysisHelper.GetReportSettings(Server);
            InitializeDates();
            ValidateParameters();
        }

        /// <summary>
        /// The data view window is hidden while this form is minimized and shown again when it is
        /// restored, if that window is still alive.
        /// </summary>
        private void FrmShiftAnalysisOverview_Resize(object sender, EventArgs e)
        {
            if (WindowState == FormWindowState.Minimized)
            {
                if (dataViewForm != null && !dataViewForm.IsDisposed && dataViewForm.Visible)
                {
                    dataViewForm.Hide();
                }
            }
            else if (dataViewForm != null && !dataViewForm.IsDisposed && !dataViewForm.Visible)
            {
                dataViewForm.Show(this);
            }
        }

        private void BtnReset_Click(object sender, EventArgs e)
        {
            InitializeDates();
        }

        private void BtnSearch_Click(object sender, EventArgs e)
        {
            if (ValidateParameters())
            {
                GenerateReport();
            }
        }

        private void BtnSetup_Click(object sender, EventArgs e)
        {
            DisplaySetup();
        }

        /// <summary>
        /// Header clicks have row index -1 and are ignored. The cashier column opens the cashier
        /// report, and rule columns open the data view.
        /// </summary>
        private void DgReport_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;

            if (e.ColumnIndex == 0)
            {
                String cashier = dgReport[e.ColumnIndex, e.RowIndex].Value.ToString();

                // The cashier report window is created once and reused until it is disposed. Its
                // playback event is routed to this form's handler.
                if (cashierReportForm == null || cashierReportForm.IsDisposed)
                {
                    cashierReportForm = new frmShiftAnalysisCashierReport(Server, reportSettings);
                    cashierReportForm.PlaybackLoaded += PlaybackLoadedHandler;
                }

                // Display runs before SetData, so the window is visible when it receives the
                // search range, the rules and the shared caches. The cashier key exists because
                // grid rows are built from cashierDailyTransactions.
                cashierReportForm.Display(this);
                cashierReportForm.SetData(startDate, endDate, cashier, reportRules, dailyReportDataByRule, dailyPOSDataByDataSource, 
                    cashierDailyTransactions[cashier]);
            }
            else if (columnRules.ContainsKey(e.ColumnIndex))
            {
                ShiftAnalysisRule rule = columnRules[e.ColumnIndex];

                // Collects this rule's reply for each fetched day that has one, in the order the
                // day dictionary enumerates.
                List<Parser> dataResults = [];

                foreach (var dayData in dailyPOSDataByDataSource.Values)
                {
                    if (dayData.ContainsKey(rule.DataSource))
                    {
                        dataResults.Add(dayData[rule.DataSource]);
                    }
                }

                if (dataViewForm == null || dataViewForm.IsDisposed)
                {
                    dataViewForm = new frmShiftAnalysisDataView(Server, reportSettings);
                    dataViewForm.PlaybackLoaded += PlaybackLoadedHandler;
                }

                // The value read from column 0 is the cashier name. It is used to look up that
                // cashier's tag dates for the rule.
                string type = dgReport[0, e.RowIndex].Value.ToString();
                var tagDates = reportDataByRule[rule].GetTagDates(type);
                // True only for a rule's tag column, so the data view is limited to tagged dates.
                bool onlyTags = tagColumnIndexes.Contains(e.ColumnIndex);
                dataViewForm.Display(startDate, endDate, dataResults, type, rule.Name, true, null, rule, this, tagDates, onlyTags);
            }
        }

        /// <summary>
        /// Recomputes each link cell's color for contrast against its back color, using the
        /// selection fore color while the cell is selected. Odd rows get the alternating color
        /// unless they hold the tag highlight.
        /// </summary>
        private void DgReport_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // To handle fore color of selected link cell 
            DataGridViewLinkColumn linkColumn = dgReport.Columns[e.ColumnIndex] as DataGridViewLinkColumn;
            if (linkColumn != null)
            {
                DataGridViewLinkCell linkCell = (DataGridViewLinkCell)dgReport[e.ColumnIndex, e.RowIndex];
                linkCell.LinkColor = ThemeUtility.FindaProperForegroundColor(linkCell.Selected ? dgReport.DefaultCellStyle.SelectionForeColor : linkColumn.LinkColor, linkCell.Style.BackColor);
                linkCell.VisitedLinkColor = linkCell.LinkColor;
            }

            if (e.RowIndex % 2 == 1 && e.CellStyle.BackColor != tagColor)
            {
                e.CellStyle.BackColor = alternatingRowColor;
            }
        }

        /// <summary>
        /// Draws vertical group separators. A 2-pixel line is drawn at the left edge of each rule's
        /// first column, and a 3-pixel line at the right edge of the last fixed column. The header
        /// row is included because row index is not checked.
        /// </summary>
        private void DgReport_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            int x = -1;
            int penWidth = 2;
            if (e.ColumnIndex > FIXED_COLUMNS - 1 && ruleFirstColumnIndexes.Contains(e.ColumnIndex))
            {
                // start of rule set 
                x = e.CellBounds.X;
            }
            else if (e.ColumnIndex == FIXED_COLUMNS - 1)
            {
                // end of fixed 
                penWidth = 3;
                // Keeps the wider line inside the cell. For example, X 400 and width 80 give 400 +
                // 80 - 3 + 1 = 478.
                x = e.CellBounds.X + e.CellBounds.Width - penWidth + 1;
            }

            if (x >= 0)
            {
                // The whole cell is painted first, then the line is drawn over it. Handled stops
                // the default painting from covering the line.
                e.Paint(e.CellBounds, DataGridViewPaintParts.All);

                using (Pen p = new Pen(Brushes.Black, penWidth))
                {
                    e.Graphics.DrawLine(p, new Point(x, e.CellBounds.Y), new Point(x, e.CellBounds.Y + e.CellBounds.Height));
                }

                e.Handled = true;
            }
        }

        /// <summary>
        /// Column 0 keeps the default text sort. Other columns are compared as numbers parsed with
        /// currency style in the current culture, so grouped and currency-formatted text sorts by
        /// value. Blank or unparsable cells become 0.
        /// </summary>
        private void DgReport_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
        {
            if (e.Column.Index > 0)
            {
                Double.TryParse(e.CellValue1.ToString(), NumberStyles.Currency, NumberFormatInfo.CurrentInfo, out double d1);
                Double.TryParse(e.CellValue2.ToString(), NumberStyles.Currency, NumberFormatInfo.CurrentInfo, out double d2);

                e.SortResult = d1.CompareTo(d2);
                e.Handled = true;
            }
        }

        private void BtnExport_Click(object sender, EventArgs e)
        {
            DataGridHelper.ExportCSV(dgReport, this);
        }

        private void BtnEmail_Click(object sender, EventArgs e)
        {
            DateTime emailStartDate = this.startDate;
            // Extends the last day to its final second; for example, the 7th at 00:00 becomes the
            // 7th at 23:59:59.
            DateTime emailEndDate = this.endDate.AddDays(1).AddSeconds(-1);

            EmailReport(dgReport, emailStartDate, emailEndDate);
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion

        protected override void LoadResourceIcons()
        {
            // Replaces the starting alternating row color with the theme's color.
            alternatingRowColor = ClassicThemePaint.AternatingRowColor;
        }

        #region Dispose / Initialize Components

        private IContainer components;
        private GroupBox gbCriteria;
        private CustomDateTimePicker dtpFrom;
        private Button btnSearch;
        private Button btnClose;
        private TableLayoutPanel tableLayoutMain;
        private TableLayoutPanel tableLayoutCriteria;
        private VigilDataGridView dgReport;
        private Button btnSetup;
        public Label lblFrom;
        private Button btnExport;
        private Button btnEmail;
        private Label lblTo;
        private CustomDateTimePicker dtpTo;
        private Label lblStatus;
        private Button btnReset;

        /// <summary>
        /// Disposes designer components, then lets the base form release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Placeholder texts are replaced by LoadResourceStrings. Search is the
        /// accept button and Close is the cancel button, so Enter runs a search and Escape closes
        /// the form.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmShiftAnalysisOverview));
            gbCriteria = new GroupBox();
            tableLayoutCriteria = new TableLayoutPanel();
            dtpFrom = new CustomDateTimePicker();
            btnSetup = new Button();
            lblFrom = new Label();
            lblTo = new Label();
            dtpTo = new CustomDateTimePicker();
            btnReset = new Button();
            btnSearch = new Button();
            btnClose = new Button();
            tableLayoutMain = new TableLayoutPanel();
            dgReport = new VigilDataGridView();
            btnEmail = new Button();
            btnExport = new Button();
            lblStatus = new Label();
            gbCriteria.SuspendLayout();
            tableLayoutCriteria.SuspendLayout();
            tableLayoutMain.SuspendLayout();
            ((ISupportInitialize)dgReport).BeginInit();
            SuspendLayout();
            // 
            // gbCriteria
            // 
            gbCriteria.AutoSize = true;
            gbCriteria.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tableLayoutMain.SetColumnSpan(gbCriteria, 4);
            gbCriteria.Controls.Add(tableLayoutCriteria);
            gbCriteria.Dock = DockStyle.Fill;
            gbCriteria.Location = new Point(3, 3);
            gbCriteria.Name = "gbCriteria";
            gbCriteria.Size = new Size(1068, 49);
            gbCriteria.TabIndex = 0;
            gbCriteria.TabStop = false;
            gbCriteria.Text = "_Search Criteria";
            // 
            // tableLayoutCriteria
            // 
            tableLayoutCriteria.AutoSize = true;
            tableLayoutCriteria.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tableLayoutCriteria.ColumnCount = 7;
            tableLayoutCriteria.ColumnStyles.Add(new ColumnStyle());
            tableLayoutCriteria.ColumnStyles.Add(new ColumnStyle());
            tableLayoutCriteria.ColumnStyles.Add(new ColumnStyle());
            tableLayoutCriteria.ColumnStyles.Add(new ColumnStyle());
            tableLayoutCriteria.ColumnStyles.Add(new ColumnStyle());
            tableLayoutCriteria.ColumnStyles.Add(new ColumnStyle());
            tableLayoutCriteria.ColumnStyles.Add(new ColumnStyle());
            tableLayoutCriteria.Controls.Add(dtpFrom, 1, 0);
            tableLayoutCriteria.Controls.Add(btnSetup, 6, 0);
            tableLayoutCriteria.Controls.Add(lblFrom, 0, 0);
            tableLayoutCriteria.Controls.Add(lblTo, 2, 0);
            tableLayoutCriteria.Controls.Add(dtpTo, 3, 0);
            tableLayoutCriteria.Controls.Add(btnReset, 4, 0);
            tableLayoutCriteria.Controls.Add(btnSearch, 5, 0);
            tableLayoutCriteria.Dock = DockStyle.Fill;
            tableLayoutCriteria.Location = new Point(3, 17);
            tableLayoutCriteria.Name = "tableLayoutCriteria";
            tableLayoutCriteria.RowCount = 1;
            tableLayoutCriteria.RowStyles.Add(new RowStyle());
            tableLayoutCriteria.Size = new Size(1062, 29);
            tableLayoutCriteria.TabIndex = 0;
            // 
            // dtpFrom
            // 
            dtpFrom.Anchor = AnchorStyles.Left;
            dtpFrom.Format = DateTimePickerFormat.Short;
            dtpFrom.Location = new Point(50, 4);
            dtpFrom.Name = "dtpFrom";
            dtpFrom.Size = new Size(120, 21);
            dtpFrom.TabIndex = 1;
            // 
            // btnSetup
            // 
            btnSetup.Anchor = AnchorStyles.Right;
            btnSetup.AutoSize = true;
            btnSetup.Location = new Point(960, 3);
            btnSetup.Name = "btnSetup";
            btnSetup.Size = new Size(99, 23);
            btnSetup.TabIndex = 6;
            btnSetup.Text = "_Report Setup...";
            btnSetup.UseVisualStyleBackColor = true;
            btnSetup.Click += BtnSetup_Click;
            // 
            // lblFrom
            // 
            lblFrom.Anchor = AnchorStyles.Left;
            lblFrom.AutoSize = true;
            lblFrom.BackColor = SystemColors.Control;
            lblFrom.Cursor = Cursors.Default;
            lblFrom.FlatStyle = FlatStyle.System;
            lblFrom.ForeColor = SystemColors.ControlText;
            lblFrom.Location = new Point(3, 8);
            lblFrom.Name = "lblFrom";
            lblFrom.RightToLeft = RightToLeft.No;
            lblFrom.Size = new Size(41, 13);
            lblFrom.TabIndex = 0;
            lblFrom.Text = "_From:";
            lblFrom.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblTo
            // 
            lblTo.Anchor = AnchorStyles.Left;
            lblTo.AutoSize = true;
            lblTo.Location = new Point(176, 8);
            lblTo.Name = "lblTo";
            lblTo.Size = new Size(29, 13);
            lblTo.TabIndex = 2;
            lblTo.Text = "_To:";
            // 
            // dtpTo
            // 
            dtpTo.Anchor = AnchorStyles.Left;
            dtpTo.Format = DateTimePickerFormat.Short;
            dtpTo.Location = new Point(211, 4);
            dtpTo.Name = "dtpTo";
            dtpTo.Size = new Size(120, 21);
            dtpTo.TabIndex = 3;
            // 
            // btnReset
            // 
            btnReset.AutoSize = true;
            btnReset.Location = new Point(337, 3);
            btnReset.Name = "btnReset";
            btnReset.Size = new Size(75, 23);
            btnReset.TabIndex = 4;
            btnReset.Text = "_Reset";
            btnReset.UseVisualStyleBackColor = true;
            btnReset.Click += BtnReset_Click;
            // 
            // btnSearch
            // 
            btnSearch.Anchor = AnchorStyles.Left;
            btnSearch.AutoSize = true;
            btnSearch.Location = new Point(418, 3);
            btnSearch.Name = "btnSearch";
            btnSearch.Size = new Size(75, 23);
            btnSearch.TabIndex = 5;
            btnSearch.Text = "_Search";
            btnSearch.UseVisualStyleBackColor = true;
            btnSearch.Click += BtnSearch_Click;
            // 
            // btnClose
            // 
            btnClose.Anchor = AnchorStyles.Right;
            btnClose.AutoSize = true;
            btnClose.DialogResult = DialogResult.Cancel;
            btnClose.Location = new Point(996, 426);
            btnClose.Name = "btnClose";
            btnClose.Size = new Size(75, 23);
            btnClose.TabIndex = 5;
            btnClose.Text = "_Close";
            btnClose.UseVisualStyleBackColor = true;
            btnClose.Click += BtnClose_Click;
            // 
            // tableLayoutMain
            // 
            tableLayoutMain.AutoSize = true;
            tableLayoutMain.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tableLayoutMain.ColumnCount = 4;
            tableLayoutMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutMain.ColumnStyles.Add(new ColumnStyle());
            tableLayoutMain.ColumnStyles.Add(new ColumnStyle());
            tableLayoutMain.ColumnStyles.Add(new ColumnStyle());
            tableLayoutMain.Controls.Add(gbCriteria, 0, 0);
            tableLayoutMain.Controls.Add(dgReport, 0, 1);
            tableLayoutMain.Controls.Add(btnClose, 3, 2);
            tableLayoutMain.Controls.Add(btnEmail, 2, 2);
            tableLayoutMain.Controls.Add(btnExport, 1, 2);
            tableLayoutMain.Controls.Add(lblStatus, 0, 2);
            tableLayoutMain.Dock = DockStyle.Fill;
            tableLayoutMain.Location = new Point(5, 5);
            tableLayoutMain.Name = "tableLayoutMain";
            tableLayoutMain.RowCount = 3;
            tableLayoutMain.RowStyles.Add(new RowStyle());
            tableLayoutMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutMain.RowStyles.Add(new RowStyle());
            tableLayoutMain.Size = new Size(1074, 452);
            tableLayoutMain.TabIndex = 0;
            // 
            // dgReport
            // 
            dgReport.AllowUserToAddRows = false;
            dgReport.AllowUserToDeleteRows = false;
            dgReport.AllowUserToResizeRows = false;
            dgReport.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            dgReport.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            tableLayoutMain.SetColumnSpan(dgReport, 4);
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            dgReport.DefaultCellStyle = dataGridViewCellStyle2;
            dgReport.Dock = DockStyle.Fill;
            dgReport.Location = new Point(3, 58);
            dgReport.Name = "dgReport";
            dgReport.ReadOnly = true;
            dgReport.RowHeadersVisible = false;
            dgReport.RowsDefaultCellStyle = dataGridViewCellStyle3;
            dgReport.Size = new Size(1068, 362);
            dgReport.TabIndex = 1;
            dgReport.Tag = "DONT_REDRAW";
            dgReport.CellContentClick += DgReport_CellContentClick;
            dgReport.CellFormatting += DgReport_CellFormatting;
            dgReport.SortCompare += DgReport_SortCompare;
            // 
            // btnEmail
            // 
            btnEmail.Anchor = AnchorStyles.Right;
            btnEmail.AutoSize = true;
            btnEmail.Enabled = false;
            btnEmail.Location = new Point(907, 426);
            btnEmail.Name = "btnEmail";
            btnEmail.Size = new Size(83, 23);
            btnEmail.TabIndex = 4;
            btnEmail.Text = "_Email Report";
            btnEmail.UseVisualStyleBackColor = true;
            btnEmail.Click += BtnEmail_Click;
            // 
            // btnExport
            // 
            btnExport.Anchor = AnchorStyles.Right;
            btnExport.AutoSize = true;
            btnExport.Enabled = false;
            btnExport.Location = new Point(810, 426);
            btnExport.Name = "btnExport";
            btnExport.Size = new Size(91, 23);
            btnExport.TabIndex = 3;
            btnExport.Text = "_Export Report";
            btnExport.UseVisualStyleBackColor = true;
            btnExport.Click += BtnExport_Click;
            // 
            // lblStatus
            // 
            lblStatus.Anchor = AnchorStyles.Left;
            lblStatus.AutoSize = true;
            lblStatus.Location = new Point(3, 431);
            lblStatus.Name = "lblStatus";
            lblStatus.Size = new Size(38, 13);
            lblStatus.TabIndex = 2;
            lblStatus.Text = "Status";
            // 
            // frmShiftAnalysisOverview
            // 
            AcceptButton = btnSearch;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            CancelButton = btnClose;
            ClientSize = new Size(1084, 462);
            Controls.Add(tableLayoutMain);
            DisableAutoTabOrder = true;
            Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            Icon = (Icon)resources.GetObject("$this.Icon");
            MinimumSize = new Size(1100, 500);
            Name = "frmShiftAnalysisOverview";
            Padding = new Padding(5);
            StartPosition = FormStartPosition.CenterParent;
            Text = "_Shift Analysis Report";
            Load += FrmShiftAnalysisOverview_Load;
            Shown += FrmShiftAnalysisOverview_Shown;
            Resize += FrmShiftAnalysisOverview_Resize;
            gbCriteria.ResumeLayout(false);
            gbCriteria.PerformLayout();
            tableLayoutCriteria.ResumeLayout(false);
            tableLayoutCriteria.PerformLayout();
            tableLayoutMain.ResumeLayout(false);
            tableLayoutMain.PerformLayout();
            ((ISupportInitialize)dgReport).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
