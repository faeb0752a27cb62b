/*
 * Shows a people-counting report for one server, either as one month split into days and weeks or
 * as one year split into months, and can export either view to CSV. When a report control raises
 * Updated in the active mode, GenerateReport runs a stored-procedure query over that month or
 * year. The matching Parse method then sums the returned rows into nested dictionaries keyed by
 * period and by a camera-and-rule key, and the matching Display method passes those sums to the
 * visible control. The monthlyMode flag picks the monthly or yearly branch at every step, and
 * ToggleReportMode flips it and swaps which control sits in the layout. The parser holding the
 * last query result is kept and handed to frmHourlyReport when a day, week or month cell is
 * clicked.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ATLPARSERLib;
using ATLREQUESTLib;
using VIGILClient.VIGILCom;
using VIGILClient.VIGILCom.Common;
using VIGILClient.VIGILCom.VigilCommon;
using Vigil.Gui;
using Vigil.Localization;
using Vigil.Theme;
using Vigil.Utils;

namespace VIGILClient.Analytics
{
    /// <summary>
    /// All report state lives on the instance; a form hidden and shown again through Display keeps
    /// the dictionaries and parser from its previous query.
    /// </summary>
    public class frmPeopleCounting : ReportForm
    {
        /// <summary>
        /// The month (monthly mode) or year (yearly mode) being reported; it is overwritten from
        /// the controls' Updated events and is the base for the week, day and month dates computed
        /// for drill-down and export.
        /// </summary>
        private DateTime reportDate = DateTime.Now;

        /// <summary>
        /// Starts true because InitializeComponent places monthlyReport in the layout and keeps
        /// yearlyReport hidden.
        /// </summary>
        private bool monthlyMode = true;

        /// <summary>
        /// Day string exactly as returned in the "day" column, then rule key, mapped to the summed
        /// value for that day.
        /// </summary>
        private Dictionary<string, Dictionary<string, double>> dailyData;

        /// <summary>
        /// Week number from monthlyReport.GetWeekNumber, then rule key, mapped to the value summed
        /// over that week's rows.
        /// </summary>
        private Dictionary<int, Dictionary<string, double>> weeklyTotalData;

        /// <summary>
        /// Same keys as weeklyTotalData, with each total divided by the number of that week's days
        /// that fall inside the month.
        /// </summary>
        private Dictionary<int, Dictionary<string, double>> weeklyAvgData;

        /// <summary>
        /// Calendar month number 1 to 12, then rule key, mapped to the value summed for that month.
        /// </summary>
        private Dictionary<int, Dictionary<string, double>> yearlyData;

        /// <summary>
        /// Result of the last query, kept after parsing so the hourly drill-down dialogs read the
        /// same rows; each GenerateReport call replaces it.
        /// </summary>
        private ATLPARSERLib.Parser reportSource;

        private IContainer components;

        private TableLayoutPanel tableLayoutMain;

        private FlowLayoutPanel flowLayoutBottom;

        private Button btnExport;

        private Button btnClose;

        private MonthlyReport monthlyReport;

        private YearlyReport yearlyReport;

        private LinkLabel lblToggleReport;

        /// <summary>
        /// In right-to-left languages only the toggle link moves, to the left edge; the button
        /// strip stays anchored right as in the designer. The link is dark grey in any theme except
        /// Dark, which gets light grey; the early return stops the Dark colour from overwriting the
        /// other one.
        /// </summary>
        public frmPeopleCounting(VIGILClient.VIGILCom.VigilCommon.CServer server) : base(server)
        {
            this.InitializeComponent();
            base.InitializeVigilForm(false, 120);
            if (Languages.IsRightToLeft())
            {
                this.flowLayoutBottom.Anchor = AnchorStyles.Right;
                this.lblToggleReport.Anchor = AnchorStyles.Left;
            }
            if (VigilThemeManager.CurrentTheme != VigilTheme.Dark)
            {
                this.lblToggleReport.LinkColor = Color.FromArgb(25, 25, 25);
                return;
            }
            this.lblToggleReport.LinkColor = Color.FromArgb(230, 230, 230);
        }

        /// <summary>
        /// Restores a minimised window, or shows a hidden one and resets the monthly control; a
        /// form that is already visible and not minimised is only focused. Focus is posted with
        /// BeginInvoke so it runs after the pending show and layout messages.
        /// </summary>
        public override void Display(Form owner)
        {
            if (base.WindowState == FormWindowState.Minimized)
            {
                base.WindowState = FormWindowState.Normal;
            }
            else if (!base.Visible)
            {
                base.Show(owner);
                this.Refresh();
                this.monthlyReport.Reset();
            }
            base.BeginInvoke(new MethodInvoker(delegate()
            {
                base.Focus();
            }));
        }

        /// <summary>
        /// The window title is the localised report name followed by the server's description in
        /// square brackets.
        /// </summary>
        protected override void LoadResourceStrings()
        {
            base.LoadResourceStrings();
            base.Text = Languages.GetLanString("IDS_PEOPLE_COUNTING_REPORT") + " [" + this.Server.Description + "]";
            this.lblToggleReport.Text = Languages.GetLanString("IDS_SWITCH_YEARLY_VIEW");
            this.btnExport.Text = Languages.GetLanString("IDS_PR_EXPORT_REPORT");
            this.btnClose.Text = Languages.GetLanString("IDS_CLOSE");
        }

        /// <summary>
        /// Loads the whole month of reportDate in monthly mode, or its whole calendar year
        /// otherwise. If the request fails, the form is hidden and the main form refocused; the
        /// busy animation and cursor are restored in both cases.
        /// </summary>
        private void GenerateReport()
        {
            this.Cursor = Cursors.WaitCursor;
            LocalServices.BusyAnimation.Show(this, false);
            DateTime from;
            DateTime to;
            // Formatting and reparsing truncates the date to the first of the month. For example,
            // a reportDate of 17 March gives from = 1 March 00:00:00 and to = 31 March 23:59:59,
            // one second before 1 April.
            if (this.monthlyMode)
            {
                from = DateTime.Parse(this.reportDate.ToString("yyyy-MM-01"));
                to = from.AddMonths(1) - TimeSpan.FromSeconds(1.0);
            }
            else
            {
                // Same truncation for the year: 1 January 00:00:00 to 31 December 23:59:59.
                from = DateTime.Parse(this.reportDate.ToString("yyyy-01-01"));
                to = from.AddYears(1) - TimeSpan.FromSeconds(1.0);
            }
            // The time parts are fixed text, so the range always covers whole days from the first
            // to the last day of the period.
            string query = string.Format("EXEC sp_get_counters_hourly '{0}', '{1}'", from.ToString("yyyy-MM-dd 00:00:00"), to.ToString("yyyy-MM-dd 23:59:59"));
            CRequest request = new CRequest
            {
                ServerCommand = eCommand.eExecuteQuery
            };
            request.AddParam("Database", "VIGIL-VA");
            request.AddParam("Query", query);
            // A new parser for each request, so reportSource and the drill-down dialogs see only
            // this period's rows.
            this.reportSource = new ParserClass();
            // Sent on the data port with Program.AdvancedReportingTieout as the timeout; parsing
            // and display run only when the call reports success.
            if (this.Server.SendRequest(this.Server.GetIPPort(CClientServer.EnumIPPortIndex.eDataPort), request, this.reportSource, false, Program.AdvancedReportingTieout, true))
            {
                this.ParseData(this.reportSource);
                this.DisplayData();
            }
            else
            {
                base.Hide();
                Program.MainForm.Focus();
            }
            LocalServices.BusyAnimation.Hide();
            this.Cursor = Cursors.Default;
            this.Refresh();
        }

        private void ParseData(ATLPARSERLib.Parser pars)
        {
            if (this.monthlyMode)
            {
                this.ParseDataMonthly(pars);
                return;
            }
            this.ParseDataYearly(pars);
        }

        /// <summary>
        /// Rebuilds the daily, weekly-total and weekly-average dictionaries from scratch, so
        /// nothing carries over from an earlier month. Each row adds its value to its day and to
        /// its week; the averages are derived only after every row has been summed.
        /// </summary>
        private void ParseDataMonthly(ATLPARSERLib.Parser pars)
        {
            this.dailyData = new Dictionary<string, Dictionary<string, double>>();
            this.weeklyTotalData = new Dictionary<int, Dictionary<string, double>>();
            this.weeklyAvgData = new Dictionary<int, Dictionary<string, double>>();
            // Stops at the end of the data or at the first row with an empty day field; no row
            // after such a row is read.
            while (!pars.IsEOF())
            {
                string day = pars.Field("day", "");
                if (string.IsNullOrEmpty(day))
                {
                    break;
                }
                // The camera is converted with 1 as its default and the value with 0 as its
                // default.
                string key = this.GetRuleKey(NoneExceptionConvert.ToInt32WithDefault(pars.Field("camera", ""), 1), pars.Field("rule", ""));
                int numValue = NoneExceptionConvert.ToInt32WithDefault(pars.Field("value", ""), 0);
                // The inner dictionary and a zero entry are created the first time a day or key is
                // seen, so the addition below always finds its key.
                if (!this.dailyData.ContainsKey(day))
                {
                    this.dailyData[day] = new Dictionary<string, double>();
                }
                if (!this.dailyData[day].ContainsKey(key))
                {
                    this.dailyData[day][key] = 0.0;
                }
                // Adds the row's value to the running sum for this day and key; the temporary only
                // holds the inner dictionary.
                Dictionary<string, double> dictionary;
                (dictionary = this.dailyData[day])[key] = dictionary[key] + (double)numValue;
                // Rows are bucketed by the control's own week numbering of the day of the month,
                // so these totals line up with its week rows. GetDaysInWeek must count days for
                // the same numbering, or the averages divide by the wrong day count.
                int weeknumber = this.monthlyReport.GetWeekNumber(DateTime.Parse(day).Day);
                if (!this.weeklyTotalData.ContainsKey(weeknumber))
                {
                    this.weeklyTotalData[weeknumber] = new Dictionary<string, double>();
                }
                if (!this.weeklyTotalData[weeknumber].ContainsKey(key))
                {
                    this.weeklyTotalData[weeknumber][key] = 0.0;
                }
                (dictionary = this.weeklyTotalData[weeknumber])[key] = dictionary[key] + (double)numValue;
                pars.MoveNext();
            }
            // Per-day average of each week: the total divided by that week's days inside the
            // month. For example, a total of 35 gives 7 in a 5-day partial week and 5 in a full
            // 7-day week.
            foreach (int num in this.weeklyTotalData.Keys)
            {
                using (Dictionary<string, double>.KeyCollection.Enumerator enumerator2 = this.weeklyTotalData[num].Keys.GetEnumerator())
                {
                    while (enumerator2.MoveNext())
                    {
                        string key2 = enumerator2.Current;
                        if (!this.weeklyAvgData.ContainsKey(num))
                        {
                            this.weeklyAvgData[num] = new Dictionary<string, double>();
                        }
                        this.weeklyAvgData[num][key2] = this.weeklyTotalData[num][key2] / (double)this.GetDaysInWeek(num);
                    }
                }
            }
        }

        /// <summary>
        /// Works like the monthly parse but buckets rows only by the calendar month of their day;
        /// the year of the day is not checked.
        /// </summary>
        private void ParseDataYearly(ATLPARSERLib.Parser pars)
        {
            this.yearlyData = new Dictionary<int, Dictionary<string, double>>();
            while (!pars.IsEOF())
            {
                string day = pars.Field("day", "");
                if (string.IsNullOrEmpty(day))
                {
                    break;
                }
                int month = DateTime.Parse(day).Month;
                string key = this.GetRuleKey(NoneExceptionConvert.ToInt32WithDefault(pars.Field("camera", ""), 1), pars.Field("rule", ""));
                int numValue = NoneExceptionConvert.ToInt32WithDefault(pars.Field("value", ""), 0);
                if (!this.yearlyData.ContainsKey(month))
                {
                    this.yearlyData[month] = new Dictionary<string, double>();
                }
                if (!this.yearlyData[month].ContainsKey(key))
                {
                    this.yearlyData[month][key] = 0.0;
                }
                Dictionary<string, double> dictionary;
                (dictionary = this.yearlyData[month])[key] = dictionary[key] + (double)numValue;
                pars.MoveNext();
            }
        }

        /// <summary>
        /// Counts the days of week number week that fall in reportDate's month, with weeks running
        /// Sunday to Saturday (DayOfWeek counts Sunday as 0). Week n above 0 starts 7n days after
        /// the Sunday on or before reportDate, and an end past the month is pulled back to the
        /// month's last day. With reportDate on Wednesday the 1st of a 31-day month: week 0 is the
        /// 1st to 4th (4 days), week 1 is the 5th to 11th (7 days), and week 4 is the 26th to the
        /// 1st of the next month, cut back to the 31st (6 days).
        /// </summary>
        private int GetDaysInWeek(int week)
        {
            DateTime from = (week > 0) ? this.reportDate.AddDays((double)(7 * week)).AddDays((double)(-(double)this.reportDate.DayOfWeek)) : this.reportDate;
            DateTime dateTime = (week > 0) ? from.AddDays(6.0) : from.AddDays((double)(6 - (int)this.reportDate.DayOfWeek));
            // AddDays(-Day) steps back to the last day of the previous month, which is the last
            // day of reportDate's month.
            if (dateTime.Month != this.reportDate.Month)
            {
                dateTime = dateTime.AddDays((double)(-(double)dateTime.Day));
            }
            // Week 0 ends the day before week 1 starts, at reportDate + 6 - DayOfWeek.
            return (dateTime - from).Days + 1;
        }

        private void DisplayData()
        {
            if (this.monthlyMode)
            {
                this.DisplayDataMonthly();
                return;
            }
            this.DisplayDataYearly();
        }

        /// <summary>
        /// Fills three sections of monthlyReport: a row per rule for each day, each week's totals,
        /// and each week's averages. Every group ends with a summary row marked by camera -1, an
        /// empty rule and the last argument true.
        /// </summary>
        private void DisplayDataMonthly()
        {
            foreach (string text in this.dailyData.Keys)
            {
                DateTime dateTime = DateTime.Parse(text);
                int day = dateTime.Day;
                double dayTotal = 0.0;
                foreach (string key in this.dailyData[text].Keys)
                {
                    double ruleValue = this.dailyData[text][key];
                    dayTotal += ruleValue;
                    int camera;
                    string rule;
                    this.GetCameraAndRuleFromRuleKey(key, out camera, out rule);
                    this.monthlyReport.AddDayItem(day, this.GetRuleLabelFromRuleKey(key), camera, rule, ruleValue.ToString("#0"), false);
                }
                this.monthlyReport.AddDayItem(day, Languages.GetLanString("IDS_TOTAL_HEADER"), -1, "", dayTotal.ToString("#0"), true);
            }
            foreach (int week in this.weeklyTotalData.Keys)
            {
                double weekTotal = 0.0;
                foreach (string key2 in this.weeklyTotalData[week].Keys)
                {
                    double ruleTotal = this.weeklyTotalData[week][key2];
                    weekTotal += ruleTotal;
                    int camera2;
                    string rule2;
                    this.GetCameraAndRuleFromRuleKey(key2, out camera2, out rule2);
                    this.monthlyReport.AddTotalItem(week, this.GetRuleLabelFromRuleKey(key2), camera2, rule2, ruleTotal.ToString("#0"), false);
                }
                this.monthlyReport.AddTotalItem(week, Languages.GetLanString("IDS_TOTAL_HEADER"), -1, "", weekTotal.ToString("#0"), true);
            }
            foreach (int week in this.weeklyAvgData.Keys)
            {
                double averageTotal = 0.0;
                foreach (string key3 in this.weeklyAvgData[week].Keys)
                {
                    // Averages are floored to two decimals before they are summed, so the summary
                    // row equals the sum of the figures shown; for example, 7.456 shows as 7.45,
                    // not 7.46.
                    double ruleAverage = Math.Floor(this.weeklyAvgData[week][key3] * 100.0) / 100.0;
                    averageTotal += ruleAverage;
                    int camera3;
                    string rule3;
                    this.GetCameraAndRuleFromRuleKey(key3, out camera3, out rule3);
                    this.monthlyReport.AddAverageItem(week, this.GetRuleLabelFromRuleKey(key3), camera3, rule3, ruleAverage.ToString("#0.00"), false);
                }
                this.monthlyReport.AddAverageItem(week, Languages.GetLanString("IDS_TOTAL_HEADER"), -1, "", averageTotal.ToString("#0.00"), true);
            }
            // Export is enabled only when the month returned at least one parsed row.
            this.btnExport.Enabled = (this.dailyData.Count > 0);
        }

        /// <summary>
        /// One group per month that has data: a row per rule, a total row, and an average row whose
        /// last argument is also true.
        /// </summary>
        private void DisplayDataYearly()
        {
            foreach (int month in this.yearlyData.Keys)
            {
                GregorianCalendar gregorianCalendar = new GregorianCalendar();
                double monthTotal = 0.0;
                foreach (string key in this.yearlyData[month].Keys)
                {
                    double ruleValue = this.yearlyData[month][key];
                    monthTotal += ruleValue;
                    int camera;
                    string rule;
                    this.GetCameraAndRuleFromRuleKey(key, out camera, out rule);
                    this.yearlyReport.AddItem(month, this.GetRuleLabelFromRuleKey(key), camera, rule, ruleValue.ToString("#0"), false, false);
                }
                // Average per calendar day of the month, leap years included; for example, a
                // February total of 580 in a 29-day February gives 20.00.
                double value = monthTotal / (double)gregorianCalendar.GetDaysInMonth(this.reportDate.Year, month);
                this.yearlyReport.AddItem(month, Languages.GetLanString("IDS_TOTAL_HEADER"), -1, "", monthTotal.ToString("#0"), true, false);
                this.yearlyReport.AddItem(month, Languages.GetLanString("IDS_VA_AVERAGE"), -1, "", value.ToString("#0.00"), true, true);
            }
            this.btnExport.Enabled = (this.yearlyData.Count > 0);
        }

        /// <summary>
        /// Asks for a file, then writes the data of the current mode. Cancelling leaves path empty
        /// and returns before the busy indicator is shown. Any exception while writing becomes the
        /// failure message, and the busy state is cleared before either message box appears.
        /// </summary>
        private void ExportReport()
        {
            string path = "";
            using (SaveFileDialog saveFileDialog = new SaveFileDialog())
            {
                saveFileDialog.Filter = "CSV files (*.csv)|*.csv|All files (*.*)|*.*";
                saveFileDialog.OverwritePrompt = true;
                saveFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    path = saveFileDialog.FileName;
                }
            }
            if (string.IsNullOrEmpty(path))
            {
                return;
            }
            this.Cursor = Cursors.WaitCursor;
            LocalServices.BusyAnimation.Show(this, false);
            bool exported = true;
            try
            {
                if (this.monthlyMode)
                {
                    this.ExportReportMonthly(path);
                }
                else
                {
                    this.ExportReportYearly(path);
                }
            }
            catch
            {
                exported = false;
            }
            LocalServices.BusyAnimation.Hide();
            this.Cursor = Cursors.Default;
            this.Refresh();
            if (exported)
            {
                VigilMessageBox.Show(Languages.GetLanString("IDS_EXPORT_COMPLETED"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            VigilMessageBox.Show(Languages.GetLanString("IDS_EXPORT_FAILED"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        /// <summary>
        /// Writes two CSV sections separated by a blank line: daily rows with a total for each day,
        /// then weekly rows with a total and a floored average. Every field is wrapped in double
        /// quotes and joined with commas; camera numbers are written as names from the server, and
        /// summary rows leave the camera empty.
        /// </summary>
        private void ExportReportMonthly(string exportFile)
        {
            using (StreamWriter streamWriter = new StreamWriter(exportFile))
            {
                string[] value = new string[]
                {
                    Languages.GetLanString("IDS_DATE"),
                    Languages.GetLanString("IDS_CAMERA"),
                    Languages.GetLanString("IDS_RULE"),
                    Languages.GetLanString("IDS_VALUE")
                };
                streamWriter.WriteLine("\"" + string.Join("\",\"", value) + "\"");
                foreach (string text in this.dailyData.Keys)
                {
                    double dayTotal = 0.0;
                    foreach (string key in this.dailyData[text].Keys)
                    {
                        double ruleValue = this.dailyData[text][key];
                        dayTotal += ruleValue;
                        int cameraNumber;
                        string ruleLabel;
                        this.GetCameraAndRuleFromRuleKey(key, out cameraNumber, out ruleLabel);
                        value = new string[]
                        {
                            text,
                            this.Server.GetCameraName(cameraNumber),
                            ruleLabel,
                            ruleValue.ToString("#0")
                        };
                        streamWriter.WriteLine("\"" + string.Join("\",\"", value) + "\"");
                    }
                    value = new string[]
                    {
                        text,
                        "",
                        Languages.GetLanString("IDS_TOTAL_HEADER"),
                        dayTotal.ToString("#0")
                    };
                    streamWriter.WriteLine("\"" + string.Join("\",\"", value) + "\"");
                }
                streamWriter.WriteLine();
                value = new string[]
                {
                    Languages.GetLanString("IDS_WEEK"),
                    Languages.GetLanString("IDS_CAMERA"),
                    Languages.GetLanString("IDS_RULE"),
                    Languages.GetLanString("IDS_TOTAL_HEADER"),
                    Languages.GetLanString("IDS_VA_AVERAGE")
                };
                streamWriter.WriteLine("\"" + string.Join("\",\"", value) + "\"");
                foreach (int week in this.weeklyTotalData.Keys)
                {
                    double weekTotal = 0.0;
                    double averageTotal = 0.0;
                    foreach (string key2 in this.weeklyTotalData[week].Keys)
                    {
                        double ruleTotal = this.weeklyTotalData[week][key2];
                        // weeklyAvgData was built from weeklyTotalData with the same week and key
                        // entries, so this lookup finds each key; flooring matches the averages
                        // shown on screen.
                        double ruleAverage = Math.Floor(this.weeklyAvgData[week][key2] * 100.0) / 100.0;
                        weekTotal += ruleTotal;
                        averageTotal += ruleAverage;
                        int cameraNumber2;
                        string ruleLabel2;
                        this.GetCameraAndRuleFromRuleKey(key2, out cameraNumber2, out ruleLabel2);
                        // Weeks are written one-based, so internal week 0 appears as 1.
                        value = new string[]
                        {
                            (week + 1).ToString(),
                            this.Server.GetCameraName(cameraNumber2),
                            ruleLabel2,
                            ruleTotal.ToString("#0"),
                            ruleAverage.ToString("#0.00")
                        };
                        streamWriter.WriteLine("\"" + string.Join("\",\"", value) + "\"");
                    }
                    value = new string[]
                    {
                        (week + 1).ToString(),
                        "",
                        Languages.GetLanString("IDS_TOTAL_HEADER"),
                        weekTotal.ToString("#0"),
                        averageTotal.ToString("#0.00")
                    };
                    streamWriter.WriteLine("\"" + string.Join("\",\"", value) + "\"");
                }
            }
        }

        /// <summary>
        /// One group per month: a row per rule, a total row, then an average per calendar day of
        /// that month.
        /// </summary>
        private void ExportReportYearly(string exportFile)
        {
            using (StreamWriter streamWriter = new StreamWriter(exportFile))
            {
                string[] value = new string[]
                {
                    Languages.GetLanString("IDS_MONTH"),
                    Languages.GetLanString("IDS_CAMERA"),
                    Languages.GetLanString("IDS_RULE"),
                    Languages.GetLanString("IDS_VALUE")
                };
                streamWriter.WriteLine("\"" + string.Join("\",\"", value) + "\"");
                GregorianCalendar gregorianCalendar = new GregorianCalendar();
                foreach (int month in this.yearlyData.Keys)
                {
                    // Month labels are counted forward from reportDate; with reportDate in
                    // January, month 3 gives a label for March of that year.
                    DateTime dateTime = this.reportDate.AddMonths(month - 1);
                    double monthTotal = 0.0;
                    foreach (string key in this.yearlyData[month].Keys)
                    {
                        double ruleValue = this.yearlyData[month][key];
                        monthTotal += ruleValue;
                        int cameraNumber;
                        string ruleLabel;
                        this.GetCameraAndRuleFromRuleKey(key, out cameraNumber, out ruleLabel);
                        value = new string[]
                        {
                            dateTime.ToString("yyyy-MM"),
                            this.Server.GetCameraName(cameraNumber),
                            ruleLabel,
                            ruleValue.ToString("#0")
                        };
                        streamWriter.WriteLine("\"" + string.Join("\",\"", value) + "\"");
                    }
                    value = new string[]
                    {
                        dateTime.ToString("yyyy-MM"),
                        "",
                        Languages.GetLanString("IDS_TOTAL_HEADER"),
                        monthTotal.ToString("#0")
                    };
                    streamWriter.WriteLine("\"" + string.Join("\",\"", value) + "\"");
                    double monthAverage = monthTotal / (double)gregorianCalendar.GetDaysInMonth(dateTime.Year, dateTime.Month);
                    value = new string[]
                    {
                        dateTime.ToString("yyyy-MM"),
                        "",
                        Languages.GetLanString("IDS_VA_AVERAGE"),
                        monthAverage.ToString("#0.00")
                    };
                    streamWriter.WriteLine("\"" + string.Join("\",\"", value) + "\"");
                }
            }
        }

        /// <summary>
        /// Opens a modal hourly report for one week, reusing reportSource. The start date follows
        /// GetDaysInWeek: reportDate for week 0, otherwise 7·Week days after the Sunday on or
        /// before reportDate. Summary rows pass an empty rule, and average cells request averaging
        /// by days.
        /// </summary>
        private void ShowWeeklyReport(MonthlyReport.WeekInfoLink link, bool average)
        {
            string pageTitle = Languages.GetLanString("IDS_PEOPLE_COUNTING_HOURLY_REPORT");
            string headerText = Languages.GetLanString("IDS_VA_COUNT");
            DateTime date = (link.Week > 0) ? this.reportDate.AddDays((double)(7 * link.Week)).AddDays((double)(-(double)this.reportDate.DayOfWeek)) : this.reportDate;
            string rule = link.IsTotal ? "" : link.Rule;
            frmHourlyReport.AverageMode average2 = average ? frmHourlyReport.AverageMode.ByDays : frmHourlyReport.AverageMode.None;
            using (frmHourlyReport frmHourlyReport = new frmHourlyReport(pageTitle, headerText, this.reportSource, frmHourlyReport.ReportMode.Weekly, date, link.Camera, rule, link.Label, average2))
            {
                frmHourlyReport.Icon = base.Icon;
                frmHourlyReport.ShowDialog();
            }
        }

        /// <summary>
        /// Flips monthlyMode and swaps which report control fills the top cell of tableLayoutMain,
        /// spanning both columns. The yearly control starts outside the table, and Controls.Add
        /// reparents it into the table. The link shows only in monthly mode, because the yearly
        /// view returns through MonthClicked.
        /// </summary>
        private void ToggleReportMode()
        {
            this.monthlyMode = !this.monthlyMode;
            UserControl userControl = this.monthlyMode ? this.yearlyReport : this.monthlyReport;
            UserControl userControl2 = this.monthlyMode ? this.monthlyReport : this.yearlyReport;
            userControl.Visible = false;
            this.tableLayoutMain.Controls.Remove(userControl);
            this.tableLayoutMain.Controls.Add(userControl2, 0, 0);
            this.tableLayoutMain.SetColumnSpan(userControl2, 2);
            userControl2.Visible = true;
            this.lblToggleReport.Visible = this.monthlyMode;
            this.Refresh();
        }

        /// <summary>
        /// Opens an hourly report for one day at reportDate plus Day - 1 days, so day 1 maps to
        /// reportDate itself; summary rows pass an empty rule.
        /// </summary>
        private void MonthlyReport_DayItemClicked(object sender, EventArgs e)
        {
            MonthlyReport.DayInfoLink dayInfoLink = (MonthlyReport.DayInfoLink)sender;
            string pageTitle = Languages.GetLanString("IDS_PEOPLE_COUNTING_HOURLY_REPORT");
            string headerText = Languages.GetLanString("IDS_VA_COUNT");
            string rule = dayInfoLink.IsTotal ? "" : dayInfoLink.Rule;
            using (frmHourlyReport frmHourlyReport = new frmHourlyReport(pageTitle, headerText, this.reportSource, frmHourlyReport.ReportMode.Daily, this.reportDate.AddDays((double)(dayInfoLink.Day - 1)), dayInfoLink.Camera, rule, dayInfoLink.Label, frmHourlyReport.AverageMode.None))
            {
                frmHourlyReport.Icon = base.Icon;
                frmHourlyReport.ShowDialog();
            }
        }

        private void MonthlyReport_TotalItemClicked(object sender, EventArgs e)
        {
            this.ShowWeeklyReport((MonthlyReport.WeekInfoLink)sender, false);
        }

        private void MonthlyReport_AverageItemClicked(object sender, EventArgs e)
        {
            this.ShowWeeklyReport((MonthlyReport.WeekInfoLink)sender, true);
        }

        /// <summary>
        /// Ignored unless monthly mode is active, so the hidden monthly control never starts a
        /// query; otherwise it stores the month shown and reloads.
        /// </summary>
        private void MonthlyReport_Updated(object sender, MonthlyReport.UpdatedEventArgs e)
        {
            if (this.monthlyMode)
            {
                this.reportDate = e.CurrentMonth;
                this.GenerateReport();
            }
        }

        private void BtnExport_Click(object sender, EventArgs e)
        {
            this.ExportReport();
        }

        /// <summary>
        /// The mode is flipped before the yearly control's date is set. YearlyReport_Updated acts
        /// only when monthlyMode is false, so if that assignment raises Updated, the year is
        /// reloaded.
        /// </summary>
        private void LblToggleReport_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.ToggleReportMode();
            this.yearlyReport.ReportDate = this.monthlyReport.ReportDate;
        }

        /// <summary>
        /// Drills down from a clicked month to the monthly view, in the same order as the link
        /// handler, so an Updated raised by setting the date passes MonthlyReport_Updated's mode
        /// check.
        /// </summary>
        private void YearlyReport_MonthClicked(object sender, YearlyReport.MonthClickedEventArgs e)
        {
            this.ToggleReportMode();
            this.monthlyReport.ReportDate = e.Month;
        }

        /// <summary>
        /// Mirrors MonthlyReport_Updated for yearly mode: reportDate becomes the year shown, then
        /// the data is reloaded.
        /// </summary>
        private void YearlyReport_Updated(object sender, YearlyReport.UpdatedEventArgs e)
        {
            if (!this.monthlyMode)
            {
                this.reportDate = e.CurrentYear;
                this.GenerateReport();
            }
        }

        /// <summary>
        /// Opens an hourly report for one month at reportDate plus Month - 1 months; summary rows
        /// pass an empty rule, and average rows request averaging by days.
        /// </summary>
        private void YearlyReport_ItemClicked(object sender, EventArgs e)
        {
            YearlyReport.InfoLink infoLink = (YearlyReport.InfoLink)sender;
            string pageTitle = Languages.GetLanString("IDS_PEOPLE_COUNTING_HOURLY_REPORT");
            string headerText = Languages.GetLanString("IDS_VA_COUNT");
            DateTime date = this.reportDate.AddMonths(infoLink.Month - 1);
            string rule = infoLink.IsTotal ? "" : infoLink.Rule;
            frmHourlyReport.AverageMode average = infoLink.IsAverage ? frmHourlyReport.AverageMode.ByDays : frmHourlyReport.AverageMode.None;
            using (frmHourlyReport frmHourlyReport = new frmHourlyReport(pageTitle, headerText, this.reportSource, frmHourlyReport.ReportMode.Monthly, date, infoLink.Camera, rule, infoLink.Label, average))
            {
                frmHourlyReport.Icon = base.Icon;
                frmHourlyReport.ShowDialog();
            }
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// Centres the form over its parent when it first loads.
        /// </summary>
        private void FrmPeopleCounting_Load(object sender, EventArgs e)
        {
            base.CenterToParent();
        }

        protected override void LoadResourceIcons()
        {
            this.Icon = VigilThemeManager.LoadResourceIcon(this.Icon, "user_ico");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a two-row table: the monthly control spans both columns of row 0, and row 1
        /// holds the toggle link and the button strip. The yearly control is added to the form
        /// itself, hidden, until ToggleReportMode moves it into the table. Export starts disabled
        /// until data is displayed, and Close is the CancelButton, so Escape closes the form.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmPeopleCounting));
            this.tableLayoutMain = new TableLayoutPanel();
            this.flowLayoutBottom = new FlowLayoutPanel();
            this.btnExport = new Button();
            this.btnClose = new Button();
            this.monthlyReport = new MonthlyReport();
            this.lblToggleReport = new LinkLabel();
            this.yearlyReport = new YearlyReport();
            this.tableLayoutMain.SuspendLayout();
            this.flowLayoutBottom.SuspendLayout();
            base.SuspendLayout();
            this.tableLayoutMain.AutoSize = true;
            this.tableLayoutMain.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutMain.ColumnCount = 2;
            this.tableLayoutMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            this.tableLayoutMain.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutMain.Controls.Add(this.flowLayoutBottom, 1, 1);
            this.tableLayoutMain.Controls.Add(this.monthlyReport, 0, 0);
            this.tableLayoutMain.Controls.Add(this.lblToggleReport, 0, 1);
            this.tableLayoutMain.Dock = DockStyle.Fill;
            this.tableLayoutMain.Location = new Point(5, 5);
            this.tableLayoutMain.Name = "tableLayoutMain";
            this.tableLayoutMain.RowCount = 2;
            this.tableLayoutMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            this.tableLayoutMain.RowStyles.Add(new RowStyle());
            this.tableLayoutMain.Size = new Size(1174, 652);
            this.tableLayoutMain.TabIndex = 0;
            this.flowLayoutBottom.Anchor = AnchorStyles.Right;
            this.flowLayoutBottom.AutoSize = true;
            this.flowLayoutBottom.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.flowLayoutBottom.Controls.Add(this.btnExport);
            this.flowLayoutBottom.Controls.Add(this.btnClose);
            this.flowLayoutBottom.Location = new Point(983, 623);
            this.flowLayoutBottom.Margin = new Padding(0);
            this.flowLayoutBottom.Name = "flowLayoutBottom";
            this.flowLayoutBottom.Size = new Size(191, 29);
            this.flowLayoutBottom.TabIndex = 1;
            this.flowLayoutBottom.WrapContents = false;
            this.btnExport.Anchor = AnchorStyles.Left;
            this.btnExport.AutoSize = true;
            this.btnExport.Enabled = false;
            this.btnExport.Location = new Point(3, 3);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new Size(91, 23);
            this.btnExport.TabIndex = 0;
            this.btnExport.Text = "_Export Report";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new EventHandler(this.BtnExport_Click);
            this.btnClose.Anchor = AnchorStyles.Left;
            this.btnClose.AutoSize = true;
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.btnClose.Location = new Point(100, 3);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(88, 23);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "_Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.BtnClose_Click);
            this.tableLayoutMain.SetColumnSpan(this.monthlyReport, 2);
            this.monthlyReport.Dock = DockStyle.Fill;
            this.monthlyReport.Location = new Point(3, 3);
            this.monthlyReport.Name = "monthlyReport";
            this.monthlyReport.ShowTotalsColumn = false;
            this.monthlyReport.Size = new Size(1168, 617);
            this.monthlyReport.TabIndex = 0;
            this.monthlyReport.Units = null;
            this.monthlyReport.Updated += new EventHandler<MonthlyReport.UpdatedEventArgs>(this.MonthlyReport_Updated);
            this.monthlyReport.DayItemClicked += new EventHandler(this.MonthlyReport_DayItemClicked);
            this.monthlyReport.TotalItemClicked += new EventHandler(this.MonthlyReport_TotalItemClicked);
            this.monthlyReport.AverageItemClicked += new EventHandler(this.MonthlyReport_AverageItemClicked);
            this.lblToggleReport.Anchor = AnchorStyles.Right;
            this.lblToggleReport.AutoSize = true;
            this.lblToggleReport.Font = new Font("Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.lblToggleReport.ForeColor = Color.FromArgb(230, 230, 230);
            this.lblToggleReport.LinkColor = Color.Black;
            this.lblToggleReport.Location = new Point(846, 631);
            this.lblToggleReport.Name = "lblToggleReport";
            this.lblToggleReport.Size = new Size(134, 13);
            this.lblToggleReport.TabIndex = 1;
            this.lblToggleReport.TabStop = true;
            this.lblToggleReport.Text = "_Switch to Yearly View";
            this.lblToggleReport.VisitedLinkColor = Color.FromArgb(230, 230, 230);
            this.lblToggleReport.LinkClicked += new LinkLabelLinkClickedEventHandler(this.LblToggleReport_LinkClicked);
            this.yearlyReport.BackColor = Color.White;
            this.yearlyReport.Dock = DockStyle.Fill;
            this.yearlyReport.Location = new Point(5, 5);
            this.yearlyReport.Name = "yearlyReport";
            this.yearlyReport.ReportDate = new DateTime(2016, 1, 1, 0, 0, 0, 0);
            this.yearlyReport.Size = new Size(1174, 652);
            this.yearlyReport.TabIndex = 2;
            this.yearlyReport.Units = null;
            this.yearlyReport.Visible = false;
            this.yearlyReport.MonthClicked += new EventHandler<YearlyReport.MonthClickedEventArgs>(this.YearlyReport_MonthClicked);
            this.yearlyReport.Updated += new EventHandler<YearlyReport.UpdatedEventArgs>(this.YearlyReport_Updated);
            this.yearlyReport.ItemClicked += new EventHandler(this.YearlyReport_ItemClicked);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.CancelButton = this.btnClose;
            base.ClientSize = new Size(1184, 662);
            base.Controls.Add(this.tableLayoutMain);
            base.Controls.Add(this.yearlyReport);
            this.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            base.Icon = (Icon)resources.GetObject("$this.Icon");
            this.MinimumSize = new Size(1200, 700);
            base.Name = "frmPeopleCounting";
            base.Padding = new Padding(5);
            this.Text = "_People Counting Report";
            base.Load += new EventHandler(this.FrmPeopleCounting_Load);
            this.tableLayoutMain.ResumeLayout(false);
            this.tableLayoutMain.PerformLayout();
            this.flowLayoutBottom.ResumeLayout(false);
            this.flowLayoutBottom.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
