/*
 * Builds a shift analysis grid that sums up, for each cashier, transaction counts and the values
 * produced by a set of configured rules over a chosen date range. A search checks the rules and
 * dates. GenerateReport then fetches, for each day, the cashier transaction counts and one result
 * set per distinct rule data source. It folds those rows into per-day and whole-range data per
 * rule and tags days whose figure is above a rule's limit. DisplayData lays out six fixed columns
 * plus a group of columns per rule, fills one row per cashier, and records which column indexes
 * belong to which rule; the click and paint handlers depend on those index lists. The stored
 * dictionaries are emptied at the start of each search and kept afterwards, because the child
 * forms opened from the grid read them.
 */
using ATLPARSERLib;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Vigil.Gui;
using Vigil.Gui.Controls;
using Vigil.General;
using Vigil.Theme.Drawing;
using Vigil.Utils;
using VIGILClient.Utils;
using VIGILClient.VIGILCom.Common;
using VIGILClient.VIGILCom.VigilCommon;
using VIGILClient.VPOS.ShiftAnalysis.V1;
using Vigil.Core;

namespace VIGILClient.VPOS.ShiftAnalysis.V1
{
    public partial class frmShiftAnalysisOverview : ReportForm
    {
        /// <summary>
        /// Rules that define the report's columns. The list is empty until ValidateParameters loads
        /// it from the server or the setup dialog replaces it.
        /// </summary>
        List<ShiftAnalysisRule> reportRules = new List<ShiftAnalysisRule>();

        /// <summary>
        /// For each day key ("yyyy-MM-dd"), the server result set fetched for each data source
        /// string. Rules that share a source share one parser, and the same parsers are handed to
        /// the child forms.
        /// </summary>
        readonly Dictionary<string, Dictionary<string, Parser>> dailyPOSDataByDataSource =
            new Dictionary<string, Dictionary<string, Parser>>();

        /// <summary>
        /// Each rule's cashier figures and tag dates, added up over every fetched day; this feeds
        /// the overview grid.
        /// </summary>
        readonly Dictionary<ShiftAnalysisRule, ShiftAnalysisRuleData> reportDataByRule
            = new Dictionary<ShiftAnalysisRule, ShiftAnalysisRuleData>();

        /// <summary>
        /// For each day key, each rule's cashier figures for that day alone; passed to the cashier
        /// report form.
        /// </summary>
        readonly Dictionary<string, Dictionary<ShiftAnalysisRule, ShiftAnalysisRuleData>> dailyReportDataByRule =
            new Dictionary<string, Dictionary<ShiftAnalysisRule, ShiftAnalysisRuleData>>();

        /// <summary>
        /// Grid index of the first (value) column of each rule group; the painting handler draws a
        /// group border at these columns.
        /// </summary>
        readonly List<int> ruleFirstColumnIndexes = new List<int>();
        /// <summary>
        /// Grid indexes of the per-rule tag link columns. A click on one of these is treated as
        /// viewing tags and is audited.
        /// </summary>
        readonly List<int> tagColumnIndexes = new List<int>();
        /// <summary>
        /// Maps each clickable rule column (value or tag link) to its rule. Average columns are not
        /// in it, so clicks on them do nothing.
        /// </summary>
        readonly Dictionary<int, ShiftAnalysisRule> columnRules = new Dictionary<int, ShiftAnalysisRule>();
        /// <summary>
        /// For each cashier, the transaction count on each server-reported date that had a nonzero
        /// count. Its keys decide which cashiers get a grid row, and the number of dates per
        /// cashier is the days worked.
        /// </summary>
        readonly Dictionary<string, Dictionary<string, int>> cashierDailyTransactions = new Dictionary<string, Dictionary<string, int>>();

        /// <summary>
        /// Range actually covered by the last search. endDate is pulled back on cancel, so email
        /// and the child forms only use fetched days.
        /// </summary>
        DateTime startDate;
        DateTime endDate;
        /// <summary>
        /// Default odd-row colour; LoadResourceIcons replaces it with the theme colour.
        /// </summary>
        Color alternatingRowColor = Color.FromArgb(50, 52, 67);

        ShiftAnalysisReportSettings reportSettings;

        frmShiftAnalysisCashierReport cashierReportForm;
        frmShiftAnalysisDataView dataViewForm;
        /// <summary>
        /// Count of leading summary columns (cashier, days worked, transactions, average per day,
        /// tags, average tags per day) created before any rule column.
        /// </summary>
        const int FIXED_COLUMNS = 6;

        public frmShiftAnalysisOverview(CServer server)
            : base(server)
        {
            InitializeComponent();
            InitializeVigilForm(true, 120);

            //visibility for setup is based on permission.
            btnSetup.Visible = Server.HasPermission(Permissions.PERM_POS_REPORTING_12100);
            lblStatus.Text = "";

            // Hooked here rather than in the designer; this handler draws the group borders
            // described in DgReport_CellPainting.
            dgReport.CellPainting += DgReport_CellPainting;
        }

        /// <summary>
        /// Shows this form on top of passed in form.
        /// </summary>
        /// <param name="owner"></param>
        public override void Display(Form owner)
        {
            // A minimized form is restored, a hidden one is shown owned by the caller, and a
            // visible one is left as is. Focus is queued with BeginInvoke so it runs after the
            // pending show or restore messages.
            if (WindowState == FormWindowState.Minimized)
            {
                WindowState = FormWindowState.Normal;
            }
            else if (!Visible)
            {
                Show(owner);
                Refresh();
            }

            BeginInvoke((MethodInvoker)(() =>
            {
                Focus();
            }));
        }

        protected override void PerformCustomScaling(SizeF fontFactor, SizeF dpiFactor)
        {
            base.PerformCustomScaling(fontFactor, dpiFactor);

            dtpFrom.Width = (int)(dtpFrom.Width * fontFactor.Width);
        }

        protected override void LoadResourceStrings()
        {
            base.LoadResourceStrings();

            Text = $"{Vigil.Localization.Languages.GetLanString("IDS_SHIFT_ANALYSIS_OVERVIEW", false)} [{Server.Description}]";
            gbCriteria.Text = Vigil.Localization.Languages.GetLanString("IDS_SEARCH_CRITERIA", false);
            lblFrom.Text = Vigil.Localization.Languages.GetLanString("IDS_FROM", false) + ":";
            lblTo.Text = Vigil.Localization.Languages.GetLanString("IDS_TO", false) + ":";
            btnReset.Text = Vigil.Localization.Languages.GetLanString("IDS_RESET", false);
            btnSearch.Text = Vigil.Localization.Languages.GetLanString("IDS_SEARCH", false);
            btnSetup.Text = Vigil.Localization.Languages.GetLanString("IDS_REPORT_SETTINGS", false) + "...";
            btnExport.Text = Vigil.Localization.Languages.GetLanString("IDS_PR_EXPORT_REPORT", false);
            btnEmail.Text = Vigil.Localization.Languages.GetLanString("IDS_PR_EMAIL_REPORT", false);
            btnClose.Text = Vigil.Localization.Languages.GetLanString("IDS_CLOSE", false);
        }

        protected override void LoadResourceIcons()
        {
            // Uses the theme's alternating row colour from here on in DgReport_CellFormatting.
            alternatingRowColor = ClassicThemePaint.AternatingRowColor;
        }

        void InitializeDates()
        {
            // Sets a range of DefaultSearchDays days ending yesterday, counting both ends: with 7,
            // To is yesterday and From is six days earlier. reportSettings must already be loaded.
            // Any exception is written to the console and stops the update part way.
            try
            {
                //the default number of search days, ending yesterday
                dtpTo.Value = DateTime.Now - TimeSpan.FromDays(1);
                dtpFrom.Value = dtpTo.Value - TimeSpan.FromDays(reportSettings.DefaultSearchDays - 1);
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }
        }

        void ClearReport()
        {

            // Empties every per-search collection and the status text, so index lookups and child
            // forms never see data from an earlier search.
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

        bool ValidateParameters()
        {
            // Rules are fetched from the server only when none are held; once loaded or set by
            // setup, they are reused for later searches.
            if (reportRules.Count == 0)
            {
                //get any from server
                reportRules = ShiftAnalysisHelper.GetReportRules(Server);
            }

            // With still no rules, the setup dialog opens (for permitted users only). False is
            // returned even if setup then saves rules, so the user must press Search again.
            if (reportRules.Count == 0)
            {
                VigilMessageBox.Show(
                    Vigil.Localization.Languages.GetLanString("IDS_CONFIGURE_REPORTING_RULES", false),
                    Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                DisplaySetup();

                return false;
            }

            // Only the date parts are compared, so two times on the same day pass.
            if (dtpFrom.Value.Date > dtpTo.Value.Date)
            {
                VigilMessageBox.Show(Vigil.Localization.Languages.GetLanString("IDS_ERRDATE", false),
                    Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            return true;
        }

        void UpdateButtons()
        {
            // Export and email are enabled only while at least one cashier row exists.
            btnExport.Enabled = btnEmail.Enabled = dgReport.RowCount > 0;
        }

        void UpdateDailyCashierTransactions(DateTime day)
        {
            // Requests per-cashier transaction counts from 00:00:00 to 23:59:59 of the given day.
            var request = new CRequest { ServerCommand = ATLREQUESTLib.eCommand.eVPOSCommon };
            request.AddParam("SubCommand", "GetDailyCashierTransactions");
            request.AddParam("StartTime", day.ToString("yyyy-MM-dd") + " 00:00:00");
            request.AddParam("EndTime", day.ToString("yyyy-MM-dd") + " 23:59:59");

            var p = Server.SendRequest(Server.VPOSPort, request, false, 0, false);
            if (p != null)
            {
                // Rows whose count reads as zero are skipped, so a cashier only gains dates that
                // had activity. The key is the date string the server returns, and a repeated
                // cashier and date overwrites the earlier count.
                while (!p.IsEOF())
                {
                    var transactions = p.Field("transactions", "").ToInt32WithDefault(0);
                    if (transactions != 0)
                    {
                        var date = p.Field("date", "");
                        var cashier = p.Field("cashier", "");
                        if (!cashierDailyTransactions.ContainsKey(cashier))
                        {
                            cashierDailyTransactions[cashier] = new Dictionary<string, int>();
                        }

                        cashierDailyTransactions[cashier][date] = transactions;
                    }

                    p.MoveNext();
                }
            }
        }

        void GenerateReport()
        {
            // Times are dropped so that each day is requested from midnight to 23:59:59.
            startDate = dtpFrom.Value.Date;
            endDate = dtpTo.Value.Date;

            Cursor = Cursors.WaitCursor;
            LocalServices.BusyAnimation.Show(this, true);

            // Every search starts from empty collections; results build up only from the days
            // fetched below.
            ClearReport();

            //first build the data sources lists
            var vposExceptionDataSources = new Dictionary<string, bool>();
            var sqlDataSources = new Dictionary<string, bool>();
            // Data sources are gathered into dictionaries used as sets, so a source shared by
            // several rules is requested once per day. VPOS exception rules send their source as
            // an exception identifier; every other rule type sends it as SQL text.
            foreach (var rule in reportRules)
            {
                if (rule.DataSourceType == ShiftAnalysisRule.EnumDataSourceType.VPOSException)
                {
                    vposExceptionDataSources[rule.DataSource] = true;
                }
                else
                {
                    sqlDataSources[rule.DataSource] = true;
                }
            }

            //retrieve the data, day by day
            var totalDays = (int)(endDate - startDate).TotalDays + 1;
            var cancelAll = false;
            // Fetches the range one day at a time. totalDays counts both ends, so the 3rd to the
            // 5th gives 2 + 1 = 3 days. The loop stops after the day during which the busy
            // animation reports a cancel.
            for (var i = 0; i < totalDays && !cancelAll; i++)
            {
                var msg = $"{Vigil.Localization.Languages.GetLanString("IDS_SEARCHING_DAY", false)} {i + 1}/{totalDays}"
                    .AppendEllipses();
                LocalServices.BusyAnimation.UpdateString(msg);

                var day = startDate.AddDays(i);

                //will count the number of transactions per cashier
                UpdateDailyCashierTransactions(day);

                // Day bounds in the text form sent to the server, used by both kinds of data
                // source request.
                var start = day.ToString("yyyy-MM-dd") + " 00:00:00";
                var end = day.ToString("yyyy-MM-dd") + " 23:59:59";

                //fills the parsers with data source
                var parsersByDataSource = new Dictionary<string, Parser>();
                foreach (var dataSource in vposExceptionDataSources.Keys)
                {
                    var request = new CRequest { ServerCommand = ATLREQUESTLib.eCommand.eVPOSCommon };
                    request.AddParam("SubCommand", "GetVPOSPOSData");
                    request.AddParam("ExceptionGUID", dataSource);
                    request.AddParam("StartTime", start);
                    request.AddParam("EndTime", end);

                    // A null reply leaves that source out for the day, which the calculation below
                    // treats as no data for every rule using it.
                    var p = Server.SendRequest(Server.VPOSPort, request, false, 0, false);
                    if (p != null)
                    {
                        parsersByDataSource[dataSource] = p;
                    }
                }

                foreach (var dataSource in sqlDataSources.Keys)
                {
                    var sql = dataSource.Replace("@start_time", $"'{start}'").Replace("@end_time", $"'{end}'");
                    var request = new CRequest { ServerCommand = ATLREQUESTLib.eCommand.eVPOSCommon };
                    request.AddParam("SubCommand", "RunSQL");
                    request.AddParam("SQL", sql);

                    var p = Server.SendRequest(Server.VPOSPort, request, false, 0, false);
                    if (p != null)
                    {
                        parsersByDataSource[dataSource] = p;
                    }
                }

                // A day is stored even when no source replied, so it still counts towards the days
                // covered shown in the status line.
                dailyPOSDataByDataSource[day.ToString("yyyy-MM-dd")] = parsersByDataSource;

                // On cancel, endDate becomes the last day fetched. Cancelling on the second of
                // five days (i = 1) keeps two days and sets endDate to startDate plus one day.
                cancelAll = LocalServices.BusyAnimation.Cancelled;
                if (cancelAll)
                {
                    endDate = startDate.AddDays(i);
                }
            }

            //
            //calculate the results
            //
            foreach (var day in dailyPOSDataByDataSource.Keys)
            {
                // Cashiers seen in any rule's rows on this day. It is shared across the rule loop,
                // so a rule's tag check also covers cashiers found only by earlier rules that day.
                var udaysCashiers = new Dictionary<string, bool>();
                var parsersByDataSource = dailyPOSDataByDataSource[day];

                foreach (var rule in reportRules)
                {
                    // Range data for a rule is created the first time the rule is seen and is
                    // added to on every later day.
                    if (!reportDataByRule.ContainsKey(rule))
                    {
                        reportDataByRule[rule] = new ShiftAnalysisRuleData(rule);
                    }

                    var dailyRuleData = new ShiftAnalysisRuleData(rule);

                    // No parser for the source leaves this rule with an empty daily entry for the
                    // day.
                    if (parsersByDataSource.ContainsKey(rule.DataSource))
                    {
                        var p = parsersByDataSource[rule.DataSource];
                        // Rewinds first, because an earlier rule with the same data source may
                        // already have read this parser to its end.
                        p.MoveFirst();

                        while (!p.IsEOF())
                        {
                            // Rows with an empty cashier are ignored. value_num is read with
                            // invariant culture, falling back to 0, and added to both this day's
                            // data and the range data for the rule.
                            var cashier = p.Field("cashier", "");
                            if (!String.IsNullOrEmpty(cashier))
                            {
                                udaysCashiers[cashier] = true;
                                var value = p.Field("value_num", "").ToDoubleWithDefault(NumberFormatInfo.InvariantInfo, 0);

                                //to build the data grid
                                dailyRuleData.AddData(cashier, value);
                                //to build the reports
                                reportDataByRule[rule].AddData(cashier, value);
                            }

                            p.MoveNext();
                        }
                    }

                    //store this daily report rule data
                    if (!dailyReportDataByRule.ContainsKey(day))
                    {
                        dailyReportDataByRule[day] = new Dictionary<ShiftAnalysisRule, ShiftAnalysisRuleData>();
                    }

                    dailyReportDataByRule[day][rule] = dailyRuleData;

                    //if needed to generate tags, go through the ruleStatistics
                    if (rule.GenerateTags)
                    {
                        // A day is tagged when the cashier's daily figure for the rule is strictly
                        // above MaxNormalValue: with a limit of 5, a figure of 7 tags the day and
                        // 5 does not. The day key is recorded on both the daily data and the range
                        // data.
                        foreach (var cashier in udaysCashiers.Keys)
                        {
                            if (dailyRuleData.GetData(cashier) > rule.MaxNormalValue)
                            {
                                //this is a tag for this cashier on this day, record the day on the report rule data
                                dailyRuleData.AddTagDate(cashier, day);

                                //same for the grid data
                                reportDataByRule[rule].AddTagDate(cashier, day);
                            }
                        }
                    }
                }
            }

            // The grid is built only after every day is processed. InitializeGrid may already have
            // hidden the busy animation to show its no-results message.
            DisplayData();

            LocalServices.BusyAnimation.Hide();
            Cursor = Cursors.Default;
        }

        void InitializeGrid()
        {
            // When every rule's range data is empty, no columns are added, and DisplayData reads
            // that as no results. The busy animation is hidden before the message box is shown.
            if (reportDataByRule.Values.All(d => d.IsEmpty()))
            {
                UpdateButtons();

                LocalServices.BusyAnimation.Hide();
                VigilMessageBox.Show(Vigil.Localization.Languages.GetLanString("IDS_NO_RESULTS_MATCHED_CRITERIA", false),
                    Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // Column order must match the order in which DisplayData adds row values: six fixed
            // columns, then per rule a value link column, an average column if
            // ShowAverageOnOverview is set, and a tag link column plus a tag average if
            // GenerateTags is set.
            var gridColumns = dgReport.Columns;

            // Create new DataGridViewColumn of DataGridViewLinkColumn type 
            var colCashier = new DataGridViewLinkColumn
            {
                CellTemplate = new DataGridViewLinkCell(),
                DefaultCellStyle = new DataGridViewCellStyle { Alignment = DataGridViewContentAlignment.MiddleLeft },
                HeaderText = Vigil.Localization.Languages.GetLanString("IDS_CASHIER", false),
                ReadOnly = true,
                Frozen = true,
                SortMode = DataGridViewColumnSortMode.Automatic,
                LinkColor = dgReport.DefaultCellStyle.ForeColor,
                VisitedLinkColor = dgReport.DefaultCellStyle.ForeColor
            };
            // The six fixed columns are frozen, so they stay in view while the rule columns scroll
            // sideways.
            gridColumns.Add(colCashier);

            var colDaysWorked = new DataGridViewColumn
            {
                CellTemplate = new DataGridViewTextBoxCell(),
                DefaultCellStyle = new DataGridViewCellStyle { Alignment = DataGridViewContentAlignment.MiddleCenter },
                HeaderText = Vigil.Localization.Languages.GetLanString("IDS_DAYS_WORKED", false),
                ReadOnly = true,
                Frozen = true,
                SortMode = DataGridViewColumnSortMode.Automatic,
                HeaderCell = { Style = new DataGridViewCellStyle { Alignment = DataGridViewContentAlignment.MiddleCenter } }
            };
            dgReport.Columns.Add(colDaysWorked);

            var colTransactions = new DataGridViewColumn
            {
                CellTemplate = new DataGridViewTextBoxCell(),
                DefaultCellStyle = new DataGridViewCellStyle { Alignment = DataGridViewContentAlignment.MiddleCenter },
                HeaderText = Vigil.Localization.Languages.GetLanString("IDS_TRANSACTIONS", false),
                ReadOnly = true,
                Frozen = true,
                SortMode = DataGridViewColumnSortMode.Automatic,
                HeaderCell = { Style = new DataGridViewCellStyle { Alignment = DataGridViewContentAlignment.MiddleCenter } }
            };
            dgReport.Columns.Add(colTransactions);

            var colAverageTransactions = new DataGridViewColumn
            {
                CellTemplate = new DataGridViewTextBoxCell(),
                DefaultCellStyle = new DataGridViewCellStyle { Alignment = DataGridViewContentAlignment.MiddleCenter },
                HeaderText = $"{Vigil.Localization.Languages.GetLanString("IDS_AVERAGE_ABBREV", false)} TX /{Vigil.Localization.Languages.GetLanString("IDS_DAY", false)}",
                ReadOnly = true,
                Frozen = true,
                SortMode = DataGridViewColumnSortMode.Automatic,
                HeaderCell = { Style = new DataGridViewCellStyle { Alignment = DataGridViewContentAlignment.MiddleCenter } }
            };
            dgReport.Columns.Add(colAverageTransactions);

            var colTags = new DataGridViewColumn
            {
                CellTemplate = new DataGridViewTextBoxCell(),
                DefaultCellStyle = new DataGridViewCellStyle { Alignment = DataGridViewContentAlignment.MiddleCenter },
                HeaderText = Vigil.Localization.Languages.GetLanString("IDS_TAGS", false),
                ReadOnly = true,
                Frozen = true,
                SortMode = DataGridViewColumnSortMode.Automatic,
                HeaderCell = { Style = new DataGridViewCellStyle { Alignment = DataGridViewContentAlignment.MiddleCenter } }
            };
            dgReport.Columns.Add(colTags);

            var colAverageTags = new DataGridViewColumn
            {
                CellTemplate = new DataGridViewTextBoxCell(),
                DefaultCellStyle = new DataGridViewCellStyle { Alignment = DataGridViewContentAlignment.MiddleCenter },
                HeaderText = $"{Vigil.Localization.Languages.GetLanString("IDS_AVG_TAGS", false)} /{Vigil.Localization.Languages.GetLanString("IDS_DAY", false)}",
                ReadOnly = true,
                Frozen = true,
                SortMode = DataGridViewColumnSortMode.Automatic,
                HeaderCell = { Style = new DataGridViewCellStyle { Alignment = DataGridViewContentAlignment.MiddleCenter } }
            };
            dgReport.Columns.Add(colAverageTags);

            // Example: rule A with both options and rule B with neither give columns 6 to 9 for A
            // and column 10 for B. So ruleFirstColumnIndexes is [6, 10], tagColumnIndexes is [8],
            // and columnRules maps 6 and 8 to A and 10 to B.
            foreach (var rule in reportRules)
            {
                var column = new DataGridViewLinkColumn
                {
                    CellTemplate = new DataGridViewLinkCell(),
                    DefaultCellStyle = new DataGridViewCellStyle { Alignment = DataGridViewContentAlignment.MiddleCenter },
                    HeaderText = rule.Name,
                    ReadOnly = true,
                    SortMode = DataGridViewColumnSortMode.Automatic,
                    LinkColor = dgReport.DefaultCellStyle.ForeColor,
                    VisitedLinkColor = dgReport.DefaultCellStyle.ForeColor,
                    HeaderCell = { Style = new DataGridViewCellStyle { Alignment = DataGridViewContentAlignment.MiddleCenter } }
                };
                var index = dgReport.Columns.Add(column);
                columnRules[index] = rule;
                ruleFirstColumnIndexes.Add(index);

                if (rule.ShowAverageOnOverview)
                {
                    var colAverage = new DataGridViewColumn
                    {
                        CellTemplate = new DataGridViewTextBoxCell(),
                        DefaultCellStyle = new DataGridViewCellStyle { Alignment = DataGridViewContentAlignment.MiddleCenter },
                        HeaderText = $"{Vigil.Localization.Languages.GetLanString("IDS_AVERAGE_ABBREV", false)} /TX",
                        ReadOnly = true,
                        SortMode = DataGridViewColumnSortMode.Automatic,
                        HeaderCell = { Style = new DataGridViewCellStyle { Alignment = DataGridViewContentAlignment.MiddleCenter } }
                    };
                    dgReport.Columns.Add(colAverage);
                }

                if (rule.GenerateTags)
                {
                    //link to exceptions/events if tagged
                    var colExceptionsEvents = new DataGridViewLinkColumn
                    {
                        CellTemplate = new DataGridViewLinkCell(),
                        DefaultCellStyle = new DataGridViewCellStyle { Alignment = DataGridViewContentAlignment.MiddleCenter },
                        HeaderText = Vigil.Localization.Languages.GetLanString("IDS_TAGS", false),
                        ReadOnly = true,
                        SortMode = DataGridViewColumnSortMode.Automatic,
                        LinkColor = dgReport.DefaultCellStyle.ForeColor,
                        VisitedLinkColor = dgReport.DefaultCellStyle.ForeColor,
                        HeaderCell = { Style = new DataGridViewCellStyle { Alignment = DataGridViewContentAlignment.MiddleCenter } }
                    };

                    index = dgReport.Columns.Add(colExceptionsEvents);
                    columnRules[index] = rule;
                    tagColumnIndexes.Add(index);

                    var colAverageEvents = new DataGridViewColumn
                    {
                        CellTemplate = new DataGridViewTextBoxCell(),
                        DefaultCellStyle = new DataGridViewCellStyle { Alignment = DataGridViewContentAlignment.MiddleCenter },
                        HeaderText = $"{Vigil.Localization.Languages.GetLanString("IDS_AVG_TAGS", false)} /{Vigil.Localization.Languages.GetLanString("IDS_DAY", false)}",
                        ReadOnly = true,
                        SortMode = DataGridViewColumnSortMode.Automatic,
                        HeaderCell = { Style = new DataGridViewCellStyle { Alignment = DataGridViewContentAlignment.MiddleCenter } }
                    };
                    dgReport.Columns.Add(colAverageEvents);
                }
            }
        }

        void DisplayData()
        {
            // InitializeGrid leaves the grid with no columns when there is no data, and the check
            // below then returns before any row is added.
            InitializeGrid();

            //if there's no data, don't display
            if (dgReport.Columns.Count == 0)
            {
                return;
            }

            //one row for each cashier
            var cashiers = new List<string>(cashierDailyTransactions.Keys);
            // Rows are sorted by cashier name. Only cashiers with at least one recorded
            // transaction date get a row, even if rule data exists for others.
            cashiers.Sort();

            foreach (var cashier in cashiers)
            {
                var row = new List<string>();

                // Every cashier here has at least one date with a nonzero count, so daysWorked is
                // at least 1. Example: counts of 40 and 60 on two dates give 2 days, 100
                // transactions and "50.00" per day.
                var daysWorked = cashierDailyTransactions[cashier].Keys.Count;
                var transactions = cashierDailyTransactions[cashier].Values.Sum();

                row.Add(cashier);
                row.Add(daysWorked.ToString());
                row.Add(transactions.ToString());
                row.Add((transactions / (double)daysWorked).ToString("N2"));

                // Blank cells for the tags total and tags per day; they are filled in columns 4
                // and 5 once all rules are summed.
                row.Add("");
                row.Add("");

                var tags = 0;
                double averageTagsPerDay;

                foreach (var rule in reportRules)
                {
                    // A cashier with no data for a rule still gets a blank cell for every column
                    // in that rule's group, which keeps later values under their own headers.
                    if (!reportDataByRule.ContainsKey(rule) || !reportDataByRule[rule].HasData(cashier))
                    {
                        row.Add("");

                        if (rule.ShowAverageOnOverview)
                        {
                            row.Add("");
                        }

                        if (rule.GenerateTags)
                        {
                            row.Add("");
                            row.Add("");
                        }

                        continue;
                    }

                    var reportRuleData = reportDataByRule[rule];
                    var data = reportRuleData.GetData(cashier);
                    // The average is the rule figure per transaction over the whole range; for
                    // example, 25 over 100 transactions gives 0.25.
                    var average = data / transactions;
                    //data is N2 and if 0 will show empty
                    var dataFormat = reportRuleData.GetDataStringFormat();
                    // When the figure renders as "0.00", its value and average cells are left
                    // blank.
                    if (data.ToString("N2") != "0.00")
                    {
                        row.Add(data.ToString(dataFormat));

                        if (rule.ShowAverageOnOverview)
                        {
                            //and must reflect offer a reasonable display
                            if (dataFormat == "N0")
                            {
                                // Whole-number figures still show the per-transaction average with
                                // two decimals, so 0.25 does not appear as 0.
                                row.Add(average.ToString("N2"));
                            }
                            else
                            {
                                row.Add(average.ToString(dataFormat));
                            }
                        }
                    }
                    else
                    {
                        row.Add("");

                        if (rule.ShowAverageOnOverview)
                        {
                            row.Add("");
                        }
                    }

                    if (rule.GenerateTags)
                    {
                        // Each rule's count of tagged days is added to the row total; zero counts
                        // show blank. Example: 3 tags over 2 days worked give "1.50".
                        var tagCount = reportRuleData.GetTagCount(cashier);
                        tags += tagCount;
                        row.Add(tagCount != 0 ? tagCount.ToString() : "");
                        row.Add(tagCount != 0 ? (tagCount / (double)daysWorked).ToString("N2") : "");
                    }
                }

                averageTagsPerDay = tags / (double)daysWorked;

                // The row is added first, and the tag totals are written into columns 4 and 5
                // afterwards, because they depend on every rule.
                var rowIndex = dgReport.Rows.Add(row.ToArray());
                dgReport[4, rowIndex].Value = (tags != 0 ? tags.ToString() : "");
                dgReport[5, rowIndex].Value = (tags != 0 ? averageTagsPerDay.ToString("N2") : "");
            }

            dgReport.AutoResizeColumns();
            dgReport.ClearSelection();

            // Days covered is the number of day entries fetched, which is fewer than the chosen
            // range after a cancel. The number replaces the [XXX] marker in the localized text.
            var daysCovered = dailyPOSDataByDataSource.Keys.Count;
            var status = Vigil.Localization.Languages.GetLanString(
                daysCovered == 1 ? "IDS_DISPLAYING_DATA_1_DAY" : "IDS_DISPLAYING_DATA_X_DAYS", false);
            lblStatus.Text = status.Replace("[XXX]", daysCovered.ToString());

            UpdateButtons();
        }

        List<CVPOSException> GetVPOSExceptions()
        {
            // Returns the configured VPOS exceptions for the setup dialog, or an empty list when
            // the settings call returns null.
            var settings = CVPOSClient.VPOSLoadSettingsData(Server, true);
            if (settings != null)
            {
                CVPOSClient.VPOSLoadExceptionCollection(settings);
                return settings.colExceptions.Values.ToList();
            }

            return new List<CVPOSException>();
        }

        void DisplaySetup()
        {
            // Without the reporting permission nothing happens, matching the Setup button's
            // visibility set in the constructor.
            if (!Server.HasPermission(Permissions.PERM_POS_REPORTING_12100))
            {
                return;
            }

            using (var setupForm = new frmSetupShiftAnalysis(Server, reportSettings, reportRules, GetVPOSExceptions()))
            {
                // On OK, the rules and settings in memory are replaced and written back to the
                // server. The grid already shown is not rebuilt until the next search.
                if (setupForm.ShowDialog() == DialogResult.OK)
                {
                    reportRules = setupForm.GetReportRules();
                    reportSettings = setupForm.GetReportSettings();

                    //save the settings to server
                    ShiftAnalysisHelper.SetReportRules(Server, reportRules);
                    ShiftAnalysisHelper.SetReportSettings(Server, reportSettings);
                }
            }
        }

        #region EVENT HANDLERS

        void FrmShiftAnalysisOverview_Load(object sender, EventArgs e)
        {
            CenterToParent();
        }

        void FrmShiftAnalysisOverview_Shown(object sender, EventArgs e)
        {
            // Settings are loaded before InitializeDates, because the default range uses
            // DefaultSearchDays. The ValidateParameters result is ignored here; it only prompts
            // for setup when there are no rules.
            reportSettings = ShiftAnalysisHelper.GetReportSettings(Server);

            //defaults
            InitializeDates();

            //validates and continues
            ValidateParameters();
        }

        void FrmShiftAnalysisOverview_Resize(object sender, EventArgs e)
        {
            // The data view window follows this form: it is hidden when this form is minimized and
            // shown again when it is restored, if it still exists.
            if (WindowState == FormWindowState.Minimized)
            {
                if (dataViewForm != null && !dataViewForm.IsDisposed && dataViewForm.Visible)
                {
                    dataViewForm.Hide();
                }
            }
            else
            {
                if (dataViewForm != null && !dataViewForm.IsDisposed && !dataViewForm.Visible)
                {
                    dataViewForm.Show(this);
                }
            }
        }

        void BtnReset_Click(object sender, EventArgs e)
        {
            InitializeDates();
        }

        void BtnSearch_Click(object sender, EventArgs e)
        {
            if (ValidateParameters())
            {
                GenerateReport();
            }
        }

        void BtnSetup_Click(object sender, EventArgs e)
        {
            DisplaySetup();
        }

        void DgReport_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on the header row are ignored.
            if (e.RowIndex < 0)
            {
                return;
            }

            //clicked on the Cashier column
            if (e.ColumnIndex == 0)
            {
                // Column 0 opens one shared cashier report window, recreated if it was closed, and
                // shows it before SetData passes the stored day data. The cashier key always
                // exists, because rows are built from cashierDailyTransactions.
                var cashier = dgReport[e.ColumnIndex, e.RowIndex].Value.ToString();

                if (cashierReportForm == null || cashierReportForm.IsDisposed)
                {
                    cashierReportForm = new frmShiftAnalysisCashierReport(Server);
                    cashierReportForm.PlaybackLoaded += PlaybackLoadedHandler;
                }

                cashierReportForm.Display(this);

                //display cashier report form
                cashierReportForm.SetData(
                    startDate, endDate, cashier, reportRules,
                    dailyReportDataByRule, dailyPOSDataByDataSource, cashierDailyTransactions[cashier]);
            }
            //any column with rule data
            else if (columnRules.ContainsKey(e.ColumnIndex))
            {
                // Collects the rule's parser from every fetched day that has one, giving the data
                // view all of the rule's source rows for the range.
                var rule = columnRules[e.ColumnIndex];

                var pos = new List<Parser>();
                foreach (var posByDataSource in dailyPOSDataByDataSource.Values)
                {
                    if (posByDataSource.ContainsKey(rule.DataSource))
                    {
                        pos.Add(posByDataSource[rule.DataSource]);
                    }
                }

                if (dataViewForm == null || dataViewForm.IsDisposed)
                {
                    dataViewForm = new frmShiftAnalysisDataView(Server);
                    dataViewForm.PlaybackLoaded += PlaybackLoadedHandler;
                }

                // The cashier is always read from column 0 of the clicked row. Tag dates come from
                // the range data and are passed for both value and tag clicks; isProgressiveTags
                // tells the data view which kind was clicked.
                var cashier = dgReport[0, e.RowIndex].Value.ToString();
                var progressiveTags = reportDataByRule[rule].GetTagDates(cashier);
                var isProgressiveTags = tagColumnIndexes.Contains(e.ColumnIndex);

                //display data
                //(STARTDATE, ENDDATE, PARSERS, CASHIER, NAME, SHOWZEROS, CANCEL)
                dataViewForm.Display(startDate, endDate, pos, cashier, rule.Name, true,
                    null, rule, this, progressiveTags, isProgressiveTags);

                // Viewing a tag column sends one audit event per tagged day for this cashier and
                // rule.
                if (isProgressiveTags)
                {
                    //log the event
                    LocalServices.BusyAnimation.Show(this, false);

                    foreach (var date in progressiveTags)
                    {
                        CUserAudit.SendUserAuditShiftAnalysisTagViewedEvent(Server, cashier, rule.Name, date);
                    }

                    LocalServices.BusyAnimation.Hide();
                }
            }
        }

        void DgReport_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            //make sure link column uses preferred link color of the theme
            if (e.ColumnIndex == 0)
            {
                // Column 0's link colour is chosen to stand out against the cell background,
                // starting from the selection foreground when the cell is selected. The visited
                // colour is set equal to it, so visited links look the same.
                var linkColumn = (DataGridViewLinkColumn)dgReport.Columns[e.ColumnIndex];
                var linkCell = (DataGridViewLinkCell)dgReport[e.ColumnIndex, e.RowIndex];
                linkCell.LinkColor = ThemeUtility.FindaProperForegroundColor(linkCell.Selected
                    ? dgReport.DefaultCellStyle.SelectionForeColor
                    : linkColumn.LinkColor, linkCell.Style.BackColor);

                linkCell.VisitedLinkColor = linkCell.LinkColor;
            }

            // Odd rows get the alternating background.
            if (e.RowIndex % 2 == 1)
            {
                e.CellStyle.BackColor = alternatingRowColor;
            }
        }

        void DgReport_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            //will paint the left borders on report results so it displays as a box
            var x = -1;
            // x stays -1 unless the cell needs a border. When it does, the cell is painted in
            // full, a black vertical line is drawn over it, and Handled suppresses default
            // painting. Header cells are not excluded, so borders run through the column headers
            // too.
            var lineWidth = 2; //default is 2, so outer is 3

            //any rule result columns
            if (e.ColumnIndex > 5 /* fixed heard count */ && ruleFirstColumnIndexes.Contains(e.ColumnIndex))
            {
                // Start of a rule group: a 2-pixel line on the left edge of the group's first
                // column.
                x = e.CellBounds.X;
            }
            //tag column end mark
            else if (e.ColumnIndex == FIXED_COLUMNS - 1)
            {
                // Last fixed column: a 3-pixel line on its right edge. For example, X 400 and
                // width 80 give x = 400 + 80 - 3 + 1 = 478.
                lineWidth = 3; //default is 2, so outer is 3
                x = e.CellBounds.X + e.CellBounds.Width - lineWidth + 1;
            }

            if (x >= 0)
            {
                e.Paint(e.CellBounds, DataGridViewPaintParts.All);
                using (var pen = new Pen(Brushes.Black, lineWidth))
                {
                    e.Graphics.DrawLine(pen,
                        new Point(x, e.CellBounds.Y),
                        new Point(x, e.CellBounds.Y + e.CellBounds.Height));
                }

                e.Handled = true;
            }
        }

        void BtnExport_Click(object sender, EventArgs e)
        {
            // Writes the grid's contents to a CSV file.
            DataGridHelper.ExportCSV(dgReport, this);
        }

        void BtnEmail_Click(object sender, EventArgs e)
        {
            // Uses the searched range, which a cancel may have shortened, ending at 23:59:59 on
            // its last day.
            var from = startDate;
            var to = endDate.AddDays(1).AddSeconds(-1); //excludes the 00:00:00 of end.Date
            EmailReport(dgReport, from, to);
        }

        void BtnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion
    }
}
