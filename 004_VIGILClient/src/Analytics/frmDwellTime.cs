/*
 * Shows average dwell time per camera rule for one month or one year, read from a server database.
 * Each load builds a stored-procedure query for the period and the optional dwell bounds, and
 * sends it over the data port. A parse step then fills the dictionaries for the active mode, and a
 * display step writes cells into whichever report control is showing. The monthlyMode flag picks
 * the parse, display and export path, and the report controls' Updated events start a reload when
 * the user changes period. Clicking a cell opens an hourly drill-down fed by the same parser, and
 * export writes the in-memory sums to CSV.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using ATLPARSERLib;

using Vigil.Core;
using Vigil.Gui;
using Vigil.Gui.Controls;

using Vigil.Localization;
using Vigil.Utils;

using VIGILClient.VIGILCom;
using VIGILClient.VIGILCom.Common;
using VIGILClient.VIGILCom.VigilCommon;

using Microsoft.Win32;

namespace VIGILClient.Analytics
{
	public partial class frmDwellTime : ReportForm
	{
		/// <summary>
		/// Period anchor for queries and drill-downs. The Updated handlers replace it with the
		/// month or year the visible control shows, and GenerateReport derives the query range from
		/// it.
		/// </summary>
		private DateTime reportDate = DateTime.Now;
		/// <summary>
		/// Starts true to match the designer layout, where monthlyReport sits in the table and
		/// yearlyReport starts hidden.
		/// </summary>
		private bool monthlyMode = true;

		// daily data is O(days) where days = 28,29,30,31 days so not bad
		private Dictionary<string, Dictionary<string, double>> dailyData;      // day -> rule -> value
		/// <summary>
		/// Sums of value and of record_count are kept apart so that averages are weighted by record
		/// count: a rule totalling 300 over 10 records shows 30.00.
		/// </summary>
		private Dictionary<string, Dictionary<string, double>> dailyDataPointCount;         // day -> rule -> record_count	

		// Precomputed aggregates for O(1) display lookups
		private Dictionary<int, Dictionary<string, double>> weeklyTotalData;    // week -> rule -> total (day_value)
		private Dictionary<int, Dictionary<string, double>> weeklyDataPointCount;  // week -> rule -> total (record_count)
		/// <summary>
		/// Filled after parsing. DisplayDataMonthly iterates only its keys and recomputes the
		/// averages from the totals.
		/// </summary>
		private Dictionary<int, Dictionary<string, double>> weeklyAvgData;      // week -> rule -> average
		/// <summary>
		/// Rebuilt only by ParseDataYearly, so these stay null until the first yearly load. The
		/// monthly dictionaries keep the last monthly result while the yearly view shows.
		/// </summary>
		private Dictionary<int, Dictionary<string, double>> yearlyData;         // month -> rule -> (day_value)
		private Dictionary<int, Dictionary<string, double>> yearlyDataPointCount;           // month -> rule -> (record_count)

		/// <summary>
		/// Kept after parsing so that the hourly drill-down forms receive the same result set the
		/// report was built from.
		/// </summary>
		private Parser reportSource = null;

		public frmDwellTime(CServer server)
			: base(server)
		{
			// LoadDwellFilter below runs after this call has wired the CheckedChanged handlers, so
			// restoring the checkboxes also enables or disables the matching numeric fields and
			// unit labels.
			InitializeComponent();
			InitializeVigilForm(false, 120);

			// In right-to-left layouts the bottom buttons and the toggle link swap their anchors.
			if (Languages.IsRightToLeft())
			{
				flowLayoutBottom.Anchor = AnchorStyles.Right;
				lblToggleReport.Anchor = AnchorStyles.Left;
			}

			monthlyReport.HideTotalsColumn();
			monthlyReport.Units = Languages.GetLanString("IDS_SECONDS_ABBREV");
			yearlyReport.Units = Languages.GetLanString("IDS_SECONDS_ABBREV");

			// Link colour follows the theme so the link stays readable on dark and light
			// backgrounds.
			if (Vigil.Theme.VigilThemeManager.CurrentTheme == Vigil.Theme.VigilTheme.Dark)
				lblToggleReport.LinkColor = Color.FromArgb(230, 230, 230);
			else
				lblToggleReport.LinkColor = Color.FromArgb(25, 25, 25);

			LoadDwellFilter();

			// The filter panel shows only when the server version string compares at or above the
			// fixed threshold. GenerateReport adds the bound arguments only while this panel is
			// visible, so servers below it get the two-argument call.
			flpDwellFilter.Visible = server.Version.CompareTo("12.40.0000") >= 0;
		}

		/// <summary>
		/// A minimized form is restored without reloading. Only a hidden form is shown and has its
		/// monthly report reset. Focus is posted with BeginInvoke so it runs after the pending show
		/// and restore messages.
		/// </summary>
		public override void Display(Form owner)
		{
			if (this.WindowState == FormWindowState.Minimized)
			{
				this.WindowState = FormWindowState.Normal;
			}
			else if (!this.Visible)
			{
				Show(owner);
				this.Refresh();
				monthlyReport.Reset();
			}

			BeginInvoke((MethodInvoker)delegate () { Focus(); });
		}

		protected override void LoadResourceStrings()
		{
			base.LoadResourceStrings();

			// Title pairs the localized report name with the server's description, so windows for
			// different servers can be told apart.
			this.Text = Languages.GetLanString("IDS_AVERAGE_DWELL_TIME") + " [" + Server.Description + "]";

			lblDwellFilter.Text = Languages.GetLanString("IDS_DWELL_TIME_FILTER") + ":";
			chkMinDwell.Text = Languages.GetLanString("IDS_MIN_DWELL") + ":";
			lblSMin.Text = Languages.GetLanString("IDS_SECONDS_ABBREV");
			chkMaxDwell.Text = Languages.GetLanString("IDS_MAX_DWELL") + ":";
			lblSMax.Text = Languages.GetLanString("IDS_SECONDS_ABBREV");
			btnApply.Text = Languages.GetLanString("IDS_APPLY");

			lblToggleReport.Text = Languages.GetLanString("IDS_SWITCH_YEARLY_VIEW");
			btnExport.Text = Languages.GetLanString("IDS_PR_EXPORT_REPORT");
			btnClose.Text = Languages.GetLanString("IDS_CLOSE");
		}

		/// <summary>
		/// Runs on the UI thread, so the wait cursor and busy animation cover the blocking
		/// SendRequest. Both are cleared after either branch.
		/// </summary>
		private void GenerateReport()
		{
			this.Cursor = Cursors.WaitCursor;
			LocalServices.BusyAnimation.Show(this);

			DateTime start;
			DateTime end;
			if (monthlyMode)
			{
				// Formats reportDate as the first day of its month and parses it back, dropping
				// the time. The end is one second before the next period. With reportDate on the
				// 17th of a 31-day month, start is the 1st at 00:00:00 and end is the 31st at
				// 23:59:59.
				start = DateTime.Parse(reportDate.ToString("yyyy-MM-01"));
				end = start.AddMonths(1) - TimeSpan.FromSeconds(1.0);
			}
			else
			{
				start = DateTime.Parse(reportDate.ToString("yyyy-01-01"));
				end = start.AddYears(1) - TimeSpan.FromSeconds(1.0);
			}

			// Build query string with optional filter parameters
			string queryString = $"EXEC sp_get_dwell_hourly '{start:yyyy-MM-dd 00:00:00}', '{end:yyyy-MM-dd 23:59:59}'";
			if (flpDwellFilter.Visible)
			{
				// An unchecked bound becomes 0 or int.MaxValue, which leaves that side open. With
				// only max checked at 3600, the call ends with ", 0, 3600".
				int minValue = chkMinDwell.Checked ? (int)udMinDwell.Value : 0;
				int maxValue = chkMaxDwell.Checked ? (int)udMaxDwell.Value : int.MaxValue;
				queryString += $", {minValue}, {maxValue}";
			}

			CRequest request = new CRequest
			{
				ServerCommand = ATLREQUESTLib.eCommand.eExecuteQuery
			};

			request.AddParam("Database", "VIGIL-VA");
			request.AddParam("Query", queryString);

			// A new parser per request. The previous one is dropped, and drill-down forms opened
			// afterwards get this one.
			reportSource = new ParserClass();

			// On failure the form hides itself and returns focus to the main form rather than
			// showing old cells.
			if (Server.SendRequest(Server.GetIPPort(CClientServer.EnumIPPortIndex.eDataPort), request, reportSource, false, Program.AdvancedReportingTieout))
			{
				ParseData(reportSource);
				DisplayData();
			}
			else
			{
				Hide();
				Program.MainForm.Focus();
			}

			LocalServices.BusyAnimation.Hide();

			this.Cursor = Cursors.Default;
			this.Refresh();
		}

		private void ParseData(Parser pars)
		{
			if (monthlyMode)
				ParseDataMonthly(pars);
			else
				ParseDataYearly(pars);
		}

		/// <summary>
		/// Reads rows until EOF or the first row with an empty day. It sums value and record_count
		/// per day and per week for each camera-and-rule key. A missing camera defaults to 1, and a
		/// missing or unparsable number defaults to 0. Rows for the same day and rule add together,
		/// so several rows per day collapse into one daily sum.
		/// </summary>
		private void ParseDataMonthly(Parser pars)
		{
			dailyData = new Dictionary<string, Dictionary<string, double>>();                 // day  -> rule_key -> total (day_value)	
			dailyDataPointCount = new Dictionary<string, Dictionary<string, double>>();                   // day  -> rule_key -> total (record_count)

			weeklyTotalData = new Dictionary<int, Dictionary<string, double>>();              // week -> rule_key -> total (day_value)
			weeklyDataPointCount = new Dictionary<int, Dictionary<string, double>>();             // week -> rule_key -> total (record_count)
			weeklyAvgData = new Dictionary<int, Dictionary<string, double>>();                // week -> rule_key -> average

			while (!pars.IsEOF())
			{
				string day = pars.Field("day", "");
				if (string.IsNullOrEmpty(day))
					break;

				string ruleKey = GetRuleKey(NoneExceptionConvert.ToInt32WithDefault(pars.Field("camera", ""), 1),
											pars.Field("rule", ""));
				int value = NoneExceptionConvert.ToInt32WithDefault(pars.Field("value", ""), 0);
				int recordCount = NoneExceptionConvert.ToInt32WithDefault(pars.Field("record_count", ""), 0);

				// set daily values
				if (!dailyData.ContainsKey(day))
				{
					dailyData[day] = new Dictionary<string, double>();
					dailyDataPointCount[day] = new Dictionary<string, double>();
				}
				if (!dailyData[day].ContainsKey(ruleKey))
				{
					dailyData[day][ruleKey] = 0;
					dailyDataPointCount[day][ruleKey] = 0;
				}
				dailyData[day][ruleKey] += value;
				dailyDataPointCount[day][ruleKey] += recordCount;

				// set weekly values
				int week = monthlyReport.GetWeekNumber(DateTime.Parse(day).Day);
				if (!weeklyTotalData.ContainsKey(week))
				{
					weeklyTotalData[week] = new Dictionary<string, double>();
					weeklyDataPointCount[week] = new Dictionary<string, double>();
				}
				if (!weeklyTotalData[week].ContainsKey(ruleKey))
				{
					weeklyTotalData[week][ruleKey] = 0;
					weeklyDataPointCount[week][ruleKey] = 0;
				}
				weeklyTotalData[week][ruleKey] += value;
				weeklyDataPointCount[week][ruleKey] += recordCount;

				pars.MoveNext();
			}

			// A weekly average is the week's total over its record count, not a mean of daily
			// averages. Days of 100 over 2 records and 60 over 3 give 160/5 = 32, not 35.
			foreach (int week in weeklyTotalData.Keys)
			{
				foreach (string ruleKey in weeklyTotalData[week].Keys)
				{
					if (!weeklyAvgData.ContainsKey(week))
						weeklyAvgData[week] = new Dictionary<string, double>();

					double avg = weeklyTotalData[week][ruleKey] / weeklyDataPointCount[week][ruleKey];

					weeklyAvgData[week][ruleKey] = avg;
				}
			}
		}

		/// <summary>
		/// Same row loop as the monthly parse, but it groups only by the calendar month (1 to 12)
		/// of each day and builds no weekly data.
		/// </summary>
		private void ParseDataYearly(Parser pars)
		{
			yearlyData = new Dictionary<int, Dictionary<string, double>>();                   // month -> rule_key -> total (day_value)
			yearlyDataPointCount = new Dictionary<int, Dictionary<string, double>>();                 // month -> rule_key -> total (record_count)

			while (!pars.IsEOF())
			{
				string day = pars.Field("day", "");
				if (string.IsNullOrEmpty(day))
					break;

				DateTime date = DateTime.Parse(day);

				int month = date.Month;
				string ruleKey = GetRuleKey(NoneExceptionConvert.ToInt32WithDefault(pars.Field("camera", ""), 1),
											pars.Field("rule", ""));
				int value = NoneExceptionConvert.ToInt32WithDefault(pars.Field("value", ""), 0);
				int recordCount = NoneExceptionConvert.ToInt32WithDefault(pars.Field("record_count", ""), 0);

				if (!yearlyData.ContainsKey(month))
				{
					yearlyData[month] = new Dictionary<string, double>();
					yearlyDataPointCount[month] = new Dictionary<string, double>();
				}
				if (!yearlyData[month].ContainsKey(ruleKey))
				{
					yearlyData[month][ruleKey] = 0;
					yearlyDataPointCount[month][ruleKey] = 0;
				}
				yearlyData[month][ruleKey] += value;
				yearlyDataPointCount[month][ruleKey] += recordCount;

				pars.MoveNext();
			}
		}

		private void DisplayData()
		{
			if (monthlyMode)
				DisplayDataMonthly();
			else
				DisplayDataYearly();
		}

		/// <summary>
		/// For each day it adds one cell per rule plus a total cell built from the sums across all
		/// rules. With rule A at 300/10 = 30.00 and rule B at 100/5 = 20.00, the total is 400/15 =
		/// 26.67.
		/// </summary>
		private void DisplayDataMonthly()
		{
			monthlyReport.ClearCells();

			foreach (string day in dailyData.Keys)
			{
				int dt = DateTime.Parse(day).Day;

				double total = 0;
				double totalDataPointCount = 0;
				foreach (string rule in dailyData[day].Keys)
				{
					total += dailyData[day][rule];
					totalDataPointCount += dailyDataPointCount[day][rule];

					double ruleValue = dailyData[day][rule] / dailyDataPointCount[day][rule];

					GetCameraAndRuleFromRuleKey(rule, out int camera, out string ruleName);
					monthlyReport.AddDayItem(dt,
											 GetRuleLabelFromRuleKey(rule),
											 camera,
											 ruleName,
											 ruleValue.ToString("#0.00"),
											 false);
				}

				double totalValue = total / totalDataPointCount;
				// The total row passes camera -1, an empty rule name and the true flag. The click
				// handlers then send an empty rule name for total rows.
				monthlyReport.AddDayItem(dt, Languages.GetLanString("IDS_VA_AVERAGE"), -1, "", totalValue.ToString("#0.00"), true);
			}

			foreach (int week in weeklyAvgData.Keys)
			{
				double total = 0.0;
				double totalDataPointCount = 0.0;
				foreach (string rule in weeklyTotalData[week].Keys)
				{
					total += weeklyTotalData[week][rule];
					totalDataPointCount += weeklyDataPointCount[week][rule];
					// round down to 2 decimal places
					double ruleValue = Math.Floor((weeklyTotalData[week][rule] / weeklyDataPointCount[week][rule]) * 100) / 100;
					GetCameraAndRuleFromRuleKey(rule, out int camera, out string ruleName);
					monthlyReport.AddAverageItem(week,
												 GetRuleLabelFromRuleKey(rule),
												 camera,
												 ruleName,
												 ruleValue.ToString("#0.00"),
												 false);
				}

				double totalValue = total / totalDataPointCount;
				monthlyReport.AddAverageItem(week, Languages.GetLanString("IDS_VA_AVERAGE"), -1, "", totalValue.ToString("#0.00"), true);
			}

			// enable export only when there is data
			btnExport.Enabled = dailyData.Count > 0;
		}

		/// <summary>
		/// Adds one cell per rule per month plus an average cell, using the same record-weighted
		/// division as the monthly view. The last two flags are false for rule rows and true for
		/// the average row.
		/// </summary>
		private void DisplayDataYearly()
		{
			yearlyReport.ClearCells();

			foreach (int month in yearlyData.Keys)
			{
				double total = 0;
				double totalDataPointCount = 0;
				foreach (string rule in yearlyData[month].Keys)
				{
					total += yearlyData[month][rule];
					totalDataPointCount += yearlyDataPointCount[month][rule];

					double value = yearlyData[month][rule] / yearlyDataPointCount[month][rule];

					GetCameraAndRuleFromRuleKey(rule, out int camera, out string ruleName);
					yearlyReport.AddItem(month,
										 GetRuleLabelFromRuleKey(rule),
										 camera,
										 ruleName,
										 value.ToString("#0.00"),
										 false,
										 false);
				}

				double totalValue = total / totalDataPointCount;
				yearlyReport.AddItem(month, Languages.GetLanString("IDS_VA_AVERAGE"), -1, "", totalValue.ToString("#0.00"), true, true);
			}

			// enable export only when there is data
			btnExport.Enabled = yearlyData.Count > 0;
		}

		/// <summary>
		/// A cancelled dialog leaves the name empty, so the method returns before any work. Any
		/// exception from the writer is caught and turned into the failure message, so the busy
		/// animation and cursor are still restored.
		/// </summary>
		private void ExportReport()
		{
			string exportFile = String.Empty;

			using (System.Windows.Forms.SaveFileDialog dlg = new System.Windows.Forms.SaveFileDialog())
			{
				dlg.Filter = "CSV files (*.csv)|*.csv|All files (*.*)|*.*";
				dlg.OverwritePrompt = true;
				dlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
				if (dlg.ShowDialog() == DialogResult.OK)
					exportFile = dlg.FileName;
			}

			if (String.IsNullOrEmpty(exportFile))
				return;

			this.Cursor = Cursors.WaitCursor;
			LocalServices.BusyAnimation.Show(this);

			bool success = true;
			try
			{
				if (monthlyMode)
					ExportReportMonthly(exportFile);
				else
					ExportReportYearly(exportFile);
			}
			catch
			{
				success = false;
			}

			LocalServices.BusyAnimation.Hide();
			this.Cursor = Cursors.Default;
			this.Refresh();

			if (success)
				VigilMessageBox.Show(Languages.GetLanString("IDS_EXPORT_COMPLETED"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
			else
				VigilMessageBox.Show(Languages.GetLanString("IDS_EXPORT_FAILED"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}

		/// <summary>
		/// Writes two CSV sections separated by a blank line: per-day rows, then per-week rows.
		/// Each group ends with an average row whose camera field is empty. Every field is wrapped
		/// in double quotes and joined with ",".
		/// </summary>
		private void ExportReportMonthly(string exportFile)
		{
			using (StreamWriter sw = new StreamWriter(exportFile))
			{
				string[] items = {
					Languages.GetLanString("IDS_DATE"),
					Languages.GetLanString("IDS_CAMERA"),
					Languages.GetLanString("IDS_RULE"),
					Languages.GetLanString("IDS_VALUE")
				};
				sw.WriteLine("\"" + String.Join("\",\"", items) + "\"");
				foreach (string day in dailyData.Keys)
				{
					double total = 0;
					double totalDataPointCount = 0;
					foreach (string rule in dailyData[day].Keys)
					{
						total += dailyData[day][rule];
						totalDataPointCount += dailyDataPointCount[day][rule];
						double value = dailyData[day][rule] / dailyDataPointCount[day][rule];

						GetCameraAndRuleFromRuleKey(rule, out int camera, out string ruleName);

						// Camera numbers are turned into names through the server for the file,
						// whereas the report cells receive the raw number.
						items = new[] { day, Server.GetCameraName(camera), ruleName, value.ToString("#0.00") };
						sw.WriteLine("\"" + String.Join("\",\"", items) + "\"");
					}
					double totalValue = total / totalDataPointCount;
					items = new[] { day, "", Languages.GetLanString("IDS_VA_AVERAGE"), totalValue.ToString("#0.00") };
					sw.WriteLine("\"" + String.Join("\",\"", items) + "\"");
				}

				sw.WriteLine();

				items = new[] {
					Languages.GetLanString("IDS_WEEK"),
					Languages.GetLanString("IDS_CAMERA"),
					Languages.GetLanString("IDS_RULE"),
					Languages.GetLanString("IDS_VA_AVERAGE")
				};
				sw.WriteLine("\"" + String.Join("\",\"", items) + "\"");
				foreach (int week in weeklyTotalData.Keys)
				{
					double total = 0;
					double totalDataPointCount = 0;
					foreach (string rule in weeklyTotalData[week].Keys)
					{
						total += weeklyTotalData[week][rule];
						totalDataPointCount += weeklyDataPointCount[week][rule];
						// Unlike the display, weekly values here are rounded by the format string,
						// not truncated.
						double value = (weeklyTotalData[week][rule] / weeklyDataPointCount[week][rule]);

						GetCameraAndRuleFromRuleKey(rule, out int camera, out string ruleName);

						// Week keys are written plus one, so key 0 appears as week 1.
						items = new[] { (week + 1).ToString(), Server.GetCameraName(camera), ruleName, value.ToString("#0.00") };
						sw.WriteLine("\"" + String.Join("\",\"", items) + "\"");
					}
					double totalValue = total / totalDataPointCount;
					items = new[] { (week + 1).ToString(), "", Languages.GetLanString("IDS_VA_AVERAGE"), totalValue.ToString("#0.00") };
					sw.WriteLine("\"" + String.Join("\",\"", items) + "\"");
				}
			}
		}

		private void ExportReportYearly(string exportFile)
		{
			using (StreamWriter sw = new StreamWriter(exportFile))
			{
				string[] items = new[] {
					Languages.GetLanString("IDS_MONTH"),
					Languages.GetLanString("IDS_CAMERA"),
					Languages.GetLanString("IDS_RULE"),
					Languages.GetLanString("IDS_VALUE")
				};
				sw.WriteLine("\"" + String.Join("\",\"", items) + "\"");
				foreach (int month in yearlyData.Keys)
				{
					// Month label is reportDate moved by month minus one months. reportDate holds
					// the yearly control's CurrentYear here.
					DateTime dt = reportDate.AddMonths(month - 1);

					double total = 0;
					double totalDataPointCount = 0;
					foreach (string rule in yearlyData[month].Keys)
					{
						total += yearlyData[month][rule];
						totalDataPointCount += yearlyDataPointCount[month][rule];
						double value = (yearlyData[month][rule] / yearlyDataPointCount[month][rule]);

						GetCameraAndRuleFromRuleKey(rule, out int camera, out string ruleName);

						items = new[] { dt.ToString("yyyy-MM"), Server.GetCameraName(camera), ruleName, value.ToString("#0.00") };
						sw.WriteLine("\"" + String.Join("\",\"", items) + "\"");
					}
					double totalValue = total / totalDataPointCount;
					items = new[] { dt.ToString("yyyy-MM"), "", Languages.GetLanString("IDS_VA_AVERAGE"), totalValue.ToString("#0.00") };
					sw.WriteLine("\"" + String.Join("\",\"", items) + "\"");
				}
			}
		}

		private void ShowWeeklyReport(MonthlyReport.WeekInfoLink link)
		{
			string reportTitle = Languages.GetLanString("IDS_AVG_DWELL_TIME_HOURLY_REPORT");
			string valueLabel = Languages.GetLanString("IDS_DWELL") + " (" + Languages.GetLanString("IDS_SECONDS_LCASE") + ")";

			// Week 0 uses reportDate itself. Later weeks step seven days per week and go back by
			// reportDate's weekday index. With reportDate on a Wednesday (index 3), week 2 starts
			// 14 - 3 = 11 days later, on a Sunday.
			DateTime weekDate = link.Week > 0 ? reportDate.AddDays(7 * link.Week).AddDays(-(int)reportDate.DayOfWeek) : reportDate;
			string ruleName = link.IsTotal ? "" : link.Rule;
			frmHourlyReport.AverageMode averageMode = frmHourlyReport.AverageMode.ByDataPoints;

			using (frmHourlyReport frm = new frmHourlyReport(reportTitle, valueLabel, reportSource, frmHourlyReport.ReportMode.Weekly, weekDate, link.Camera, ruleName, link.Label, averageMode))
			{
				frm.Icon = this.Icon;
				frm.ShowDialog();
			}
		}

		/// <summary>
		/// Only one report control sits in table cell (0,0). The outgoing one is hidden and
		/// removed, and the incoming one is added and spanned across all three columns.
		/// lblToggleReport hides in the yearly view, so the way back to monthly is clicking a month
		/// in the yearly control.
		/// </summary>
		private void ToggleReportMode()
		{
			monthlyMode = !monthlyMode;

			// Switch report control
			Control fromCtrl = monthlyMode ? yearlyReport : (Control)monthlyReport;
			Control toCtrl = monthlyMode ? (Control)monthlyReport : yearlyReport;
			fromCtrl.Visible = false;
			tableLayoutMain.Controls.Remove(fromCtrl);
			tableLayoutMain.Controls.Add(toCtrl, 0, 0);
			tableLayoutMain.SetColumnSpan(toCtrl, 3);
			toCtrl.Visible = true;

			// Show the toggle link only in monthly view
			lblToggleReport.Visible = monthlyMode;

			this.Refresh();
		}

		private void MonthlyReport_DayItemClicked(object sender, EventArgs e)
		{
			// The clicked link object arrives as sender, not in the event args.
			MonthlyReport.DayInfoLink link = (MonthlyReport.DayInfoLink)sender;

			string reportTitle = Languages.GetLanString("IDS_AVG_DWELL_TIME_HOURLY_REPORT");
			string valueLabel = Languages.GetLanString("IDS_DWELL") + " (" + Languages.GetLanString("IDS_SECONDS_LCASE") + ")";

			// Day numbers are 1-based, so day 5 is reportDate plus 4 days.
			DateTime day = reportDate.AddDays(link.Day - 1);
			string ruleName = link.IsTotal ? "" : link.Rule;

			using (frmHourlyReport frm = new frmHourlyReport(reportTitle, valueLabel, reportSource, frmHourlyReport.ReportMode.Daily, day, link.Camera, ruleName, link.Label, frmHourlyReport.AverageMode.ByDataPoints))
			{
				frm.Icon = this.Icon;
				frm.ShowDialog();
			}
		}

		private void MonthlyReport_AverageItemClicked(object sender, EventArgs e)
		{
			ShowWeeklyReport((MonthlyReport.WeekInfoLink)sender);
		}

		private void MonthlyReport_Updated(object sender, MonthlyReport.UpdatedEventArgs e)
		{
			// Ignored while the yearly view is active, so the hidden monthly control cannot start
			// a query.
			if (monthlyMode)
			{
				reportDate = e.CurrentMonth;
				GenerateReport();
			}
		}

		private void BtnExport_Click(object sender, EventArgs e)
		{
			ExportReport();
		}

		private void LblToggleReport_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Mode flips before the date is copied. If setting ReportDate raises Updated, the
			// yearly handler already sees monthlyMode false and loads the year.
			ToggleReportMode();

			yearlyReport.ReportDate = monthlyReport.ReportDate;
		}

		private void YearlyReport_MonthClicked(object sender, YearlyReport.MonthClickedEventArgs e)
		{
			// Same order as the toggle link: monthlyMode is already true when the monthly control
			// receives the clicked month.
			ToggleReportMode();

			monthlyReport.ReportDate = e.Month;
		}

		private void YearlyReport_Updated(object sender, YearlyReport.UpdatedEventArgs e)
		{
			if (!monthlyMode)
			{
				reportDate = e.CurrentYear;
				GenerateReport();
			}
		}

		private void YearlyReport_ItemClicked(object sender, EventArgs e)
		{
			YearlyReport.InfoLink link = (YearlyReport.InfoLink)sender;

			string reportTitle = Languages.GetLanString("IDS_AVG_DWELL_TIME_HOURLY_REPORT");
			string valueLabel = Languages.GetLanString("IDS_DWELL") + " (" + Languages.GetLanString("IDS_SECONDS_LCASE") + ")";

			// Months are 1-based, so month 3 is reportDate plus two months.
			DateTime month = reportDate.AddMonths(link.Month - 1);
			string ruleName = link.IsTotal ? "" : link.Rule;

			using (frmHourlyReport frm = new frmHourlyReport(reportTitle, valueLabel, reportSource, frmHourlyReport.ReportMode.Monthly, month, link.Camera, ruleName, link.Label, frmHourlyReport.AverageMode.ByDataPoints))
			{
				frm.Icon = this.Icon;
				frm.ShowDialog();
			}
		}

		private void BtnClose_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void FrmDwellTime_Load(object sender, EventArgs e)
		{
			CenterToParent();
		}

		protected override void LoadResourceIcons()
		{
			this.Icon = Vigil.Theme.VigilThemeManager.LoadResourceIcon(this.Icon, "time_ico");
		}

		private void ChkMinDwell_CheckedChanged(object sender, EventArgs e)
		{
			// The unit label greys out together with the numeric field whenever the checkbox is
			// cleared.
			udMinDwell.Enabled = lblSMin.Enabled = chkMinDwell.Checked;
		}

		private void ChkMaxDwell_CheckedChanged(object sender, EventArgs e)
		{
			udMaxDwell.Enabled = lblSMax.Enabled = chkMaxDwell.Checked;
		}

		private void BtnApply_Click(object sender, EventArgs e)
		{
			// Saves before querying, so the chosen bounds persist even if the request fails. As
			// the form's AcceptButton, Apply also runs on Enter.
			SaveDwellFilter();
			GenerateReport();
		}

		private void LoadDwellFilter()
		{
			// Missing or unreadable values default to both bounds off, a minimum of 0 and a
			// maximum of 3600. The minimum default replaces the designer's initial value of 5.
			chkMinDwell.Checked = NoneExceptionConvert.ToBooleanVerboseWithDefault(CRegistry.ReadRegKey(RegistryHive.CurrentUser, @"Software\ZENLELIX Tech\Vigil Client", "DwellFilterMinEnabled", ""), false);
			chkMaxDwell.Checked = NoneExceptionConvert.ToBooleanVerboseWithDefault(CRegistry.ReadRegKey(RegistryHive.CurrentUser, @"Software\ZENLELIX Tech\Vigil Client", "DwellFilterMaxEnabled", ""), false);

			udMinDwell.Value = NoneExceptionConvert.ToInt32WithDefault(CRegistry.ReadRegKey(RegistryHive.CurrentUser, @"Software\ZENLELIX Tech\Vigil Client", "DwellFilterMin", ""), 0);
			udMaxDwell.Value = NoneExceptionConvert.ToInt32WithDefault(CRegistry.ReadRegKey(RegistryHive.CurrentUser, @"Software\ZENLELIX Tech\Vigil Client", "DwellFilterMax", ""), 3600);
		}

		private void SaveDwellFilter()
		{
			// Flags are stored as "1" or "0" DWORDs, and the bounds as whole seconds truncated
			// from the numeric fields.
			CRegistry.WriteRegKey(RegistryValueKind.DWord, RegistryHive.CurrentUser, @"Software\ZENLELIX Tech\Vigil Client", "DwellFilterMinEnabled", chkMinDwell.Checked ? "1" : "0");
			CRegistry.WriteRegKey(RegistryValueKind.DWord, RegistryHive.CurrentUser, @"Software\ZENLELIX Tech\Vigil Client", "DwellFilterMaxEnabled", chkMaxDwell.Checked ? "1" : "0");

			CRegistry.WriteRegKey(RegistryValueKind.DWord, RegistryHive.CurrentUser, @"Software\ZENLELIX Tech\Vigil Client", "DwellFilterMin", ((int)udMinDwell.Value).ToString());
			CRegistry.WriteRegKey(RegistryValueKind.DWord, RegistryHive.CurrentUser, @"Software\ZENLELIX Tech\Vigil Client", "DwellFilterMax", ((int)udMaxDwell.Value).ToString());
		}
	}
}
