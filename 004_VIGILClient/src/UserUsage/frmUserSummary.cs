/*
 * Builds a usage summary or a performance evaluation for one user or for all users as an HTML
 * page, writes it to a temporary file and shows it in an embedded browser. Display stores the
 * server, user and report flags in fields, fills the date and time pickers, and calls
 * GenerateReport. Refresh reuses those fields with the range read back through StartDateTime and
 * EndDateTime. GenerateReport puts the page together from GenerateHeader and GenerateTable, and
 * GenerateTable builds each row with GenerateEvalRow or GenerateSummaryRow, which format times
 * with DaysHoursMinutesSeconds or HoursMinutes. The report file is deleted before each refresh and
 * when the window closes, and the four picker handlers keep the end at or after the start.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Vigil.Gui;
using Vigil.Localization;

namespace VIGILClient.UserUsage
{
	internal class frmUserSummary : Vigil.Gui.Forms.FormVigilBase
	{
		/// <summary>
		/// After the base scaling, all four pickers get one width: the to-time picker's current
		/// width times the font width factor, truncated. For example, 97 at a factor of 1.25
		/// becomes 121.
		/// </summary>
		protected override void PerformCustomScaling(SizeF fontFactor, SizeF dpiFactor) {
			base.PerformCustomScaling(fontFactor, dpiFactor);
			dtpFromDate.Width = dtpFromTime.Width = dtpToDate.Width = dtpToTime.Width = (int) (dtpToTime.Width * fontFactor.Width);
		}
		/// <summary>
		/// True when the form shows the performance evaluation rather than the period summary;
		/// Refresh passes it again.
		/// </summary>
		private bool m_bEval;
		/// <summary>
		/// Passed to the header, the data query and the table. In the table it also turns off the
		/// fallback to group criteria.
		/// </summary>
		private bool m_bGroup;
		/// <summary>
		/// When false, GenerateReport writes a line break in place of the header, and the header's
		/// no-results check is skipped.
		/// </summary>
		private bool m_bShowHeaderInfo;
		/// <summary>
		/// Placed inside each report's head. The odd class shades alternating rows, and tooltipDiv
		/// styles the box that the page script fills.
		/// </summary>
		private const string STYLESHEET = "<style type='text/css'>body {font-family: verdana, arial, sans-serif;} h2 { font-size: 14pt; margin: 0px; } h3 { font-size: 11pt; } div { margin-bottom: 25px; } table { width: 100%; font-size: 8pt; border: none; border-collapse: collapse; text-align: left; } td { white-space: nowrap; padding-top: 5px; padding-bottom: 5px; } td.type { width: 200px; } td.value { text-align: center; } tr.productListHeader {  } tr.odd { background-color: #DBDBDB; } #tooltipDiv { border: 1px solid black; padding: 2px 4px; background-color: #ffffff; font-size: 8pt; } </style>";
		private VIGILClient.VIGILCom.VigilCommon.CServer m_oServer;
		/// <summary>
		/// Path of the temporary HTML file now shown. It holds null or an empty string after a
		/// failed generation, and it is deleted on refresh and on close.
		/// </summary>
		private string m_sReportFile;
		/// <summary>
		/// An empty value means all users; GenerateReport then substitutes the localized all-users
		/// text.
		/// </summary>
		private string m_sUser;

		/// <summary>
		/// True while the search group box is hidden by the collapse button.
		/// </summary>
		private bool m_collapsed;
		/// <summary>
		/// Set while one picker handler rewrites the other pair of pickers, so that the
		/// ValueChanged events those assignments raise do not sync back again.
		/// </summary>
		private bool m_bDateSyncing;

		public VIGILClient.VIGILCom.VigilCommon.CServer Server {
			get { return m_oServer; }
		}

		/// <summary>
		/// Takes the date from the to-date picker and the time of day from the to-time picker. It
		/// subtracts the date picker's hours, minutes and seconds, then adds the time picker's. For
		/// example, 5 March 14:20:10 and a time of 08:30:00 give 5 March 08:30:00.
		/// </summary>
		private DateTime EndDateTime {
			get {
				DateTime argdateTime = dtpToDate.Value;
				argdateTime = argdateTime.AddHours((double)(-dtpToDate.Value.Hour));
				argdateTime = argdateTime.AddMinutes((double)(-dtpToDate.Value.Minute));
				argdateTime = argdateTime.AddSeconds((double)(-dtpToDate.Value.Second));
				argdateTime = argdateTime.AddHours((double)dtpToTime.Value.Hour);
				argdateTime = argdateTime.AddMinutes((double)dtpToTime.Value.Minute);
				return argdateTime.AddSeconds((double)(dtpToTime.Value.Second));
			}
		}

		/// <summary>
		/// Combines the from-date and from-time pickers the same way EndDateTime does. Refresh, the
		/// header queries and the sync handlers all read it.
		/// </summary>
		private DateTime StartDateTime {
			get {
				DateTime argdateTime = dtpFromDate.Value;
				argdateTime = argdateTime.AddHours((double)(-dtpFromDate.Value.Hour));
				argdateTime = argdateTime.AddMinutes((double)(-dtpFromDate.Value.Minute));
				argdateTime = argdateTime.AddSeconds((double)(-dtpFromDate.Value.Second));
				argdateTime = argdateTime.AddHours((double)dtpFromTime.Value.Hour);
				argdateTime = argdateTime.AddMinutes((double)dtpFromTime.Value.Minute);
				return argdateTime.AddSeconds((double)dtpFromTime.Value.Second);
			}
		}
		/// <summary>
		/// Recreates the browser if it is disposed, blanks it, fills the pickers, stores the
		/// arguments and generates the report. The form is shown modeless with frmOwner only when a
		/// report file was produced. On failure an error box appears and the form is not shown.
		/// </summary>
		public void Display(Form frmOwner, VIGILClient.VIGILCom.VigilCommon.CServer oServer, string sUser, DateTime dtFrom, DateTime dtTo, bool bPerformanceReport, bool bGroup, bool bShowHeaderInfo, bool bShowControls)
		{
			// Rebuilds the browser control with settings like the designer's when an earlier use
			// has disposed it.
			if (wbSummaryReport.IsDisposed) {
				wbSummaryReport = new WebBrowser();
				wbSummaryReport.AllowWebBrowserDrop = false;
				wbSummaryReport.Dock = DockStyle.Fill;
				wbSummaryReport.IsWebBrowserContextMenuEnabled = false;
				wbSummaryReport.Location = new System.Drawing.Point(3, 103);
				wbSummaryReport.Name = "wbSummaryReport";
				wbSummaryReport.Size = new System.Drawing.Size(830, 377);
				wbSummaryReport.TabIndex = 0;
				this.tableMain.Controls.Add(wbSummaryReport, 0, 1);
			}
			
			// Clears any previous page before the new report is built.
			wbSummaryReport.Navigate(new Uri("about:blank"));

			// Both pickers of each pair get the full timestamp. StartDateTime and EndDateTime
			// later take only the date from one and the time of day from the other.
			dtpFromDate.Value = dtFrom;
			dtpFromTime.Value = dtFrom;
			dtpToDate.Value = dtTo;
			dtpToTime.Value = dtTo;

			m_oServer = oServer;
			m_sUser = sUser;
			m_bGroup = bGroup;
			m_bEval = bPerformanceReport;
			m_bShowHeaderInfo = bShowHeaderInfo;

			// The evaluation title also replaces the criteria label set in LoadResourceStrings.
			// Otherwise the title depends on whether the search controls are shown.
			if (bPerformanceReport) {
				this.Text = Languages.GetLanString("IDS_USER_EVALUATION") + " [" + m_oServer.Description + "]";
				lblSearchCriteria.Text = Languages.GetLanString("IDS_EVALUATION_CRITERIA");
			}
			else {
				this.Text = Languages.GetLanString((bShowControls ? "IDS_USER_SUMMARY" : "IDS_AUDIT_ENTRY_REPORT")) + " [" + m_oServer.Description + "]";
			}
			// This first report uses the passed range directly; later refreshes use the picker
			// values.
			m_sReportFile = GenerateReport(m_sUser, dtFrom, dtTo, m_bEval, m_bGroup, m_bShowHeaderInfo);

			// An empty result means no temp file could be had or no results were found.
			if (string.IsNullOrEmpty(m_sReportFile)) {
				Vigil.Gui.VigilMessageBox.Show(Vigil.Localization.Languages.GetLanString("IDS_REPORT_GEN_FAILED_NETWORK"), Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			wbSummaryReport.Navigate(new Uri(m_sReportFile));

			// When bShowControls is false, both the criteria header panel and the search box are
			// hidden.
			pnlSearchCriteria.Visible = gbSearch.Visible = bShowControls;

			// Print is enabled only when the server grants print permission.
			cmdPrint.Enabled = oServer.HasPrintPermission();

			Show(frmOwner);
		}

		/// <summary>
		/// Sets the localized captions. Display replaces the criteria label for evaluations.
		/// </summary>
		protected override void LoadResourceStrings()
		{
			lblFrom.Text = Languages.GetLanString("IDS_FROM") + ":";
			lblTo.Text = Languages.GetLanString("IDS_TO") + ":";
			cmdRefresh.Text = Languages.GetLanString("IDS_REFRESH");
			lblSearchCriteria.Text = Languages.GetLanString("IDS_SUMMARY_CRITERIA");
			cmdPrint.Text = Languages.GetLanString("IDS_PRINT");
		}

		/// <summary>
		/// Opens the browser's print dialog, then starts the timer that looks for the save dialog
		/// window.
		/// </summary>
		private void CmdPrint_Click(object eventSender, EventArgs eventArgs)
		{
			wbSummaryReport.ShowPrintDialog();
			//TASK:1164979 In the Print 'Save As' dialog, the Downloads path and file by printed will be displayed
			tmrPrint.Enabled = true;
		}

		/// <summary>
		/// Regenerates the report for the range now in the pickers, keeping the user and flags
		/// stored by Display.
		/// </summary>
		private void CmdRefresh_Click(object eventSender, EventArgs eventArgs)
		{
			wbSummaryReport.Navigate(new Uri("about:blank"));
			try {
				// TASK 1279830: Javascript IIS Error when moving away from Reports screen
				// the report file gets locked if it's being displayed in this window so
				// we need to forcibly make the browser control navigate to a new empty
				// page and then delete the report file before generating another one
				File.Delete(m_sReportFile);
			}
			catch {
			}
			// If generation fails, the browser stays on the blank page and m_sReportFile keeps the
			// empty result; the delete on close then fails inside its catch.
			m_sReportFile = GenerateReport(m_sUser, StartDateTime, EndDateTime, m_bEval, m_bGroup, m_bShowHeaderInfo);
			if (string.IsNullOrEmpty(m_sReportFile)) {
				Vigil.Gui.VigilMessageBox.Show(Vigil.Localization.Languages.GetLanString("IDS_REPORT_GEN_FAILED_NETWORK"), Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			wbSummaryReport.Navigate(new Uri(m_sReportFile));
		}

		/// <summary>
		/// Caps a logged-in time in minutes at the minutes elapsed since local midnight. For
		/// example, at 09:15 the cap is 555, so 600 becomes 555 while 300 stays 300.
		/// </summary>
		private double CurrentLoginTimeTodayInMinutes(double currentUserLogInTimeInMinutes)
		{
			//RAS Performance criteria needs to be recalcualted, based on the login time
			int currentTimeInMinutes = DateTime.Now.Hour > 0 ? (DateTime.Now.Hour * 60) : 0;
			currentTimeInMinutes += DateTime.Now.Minute;
			double currentLogInTimeInMinutes = currentUserLogInTimeInMinutes;
			if(currentTimeInMinutes < currentUserLogInTimeInMinutes) {
				currentLogInTimeInMinutes = currentTimeInMinutes;
			}
			return currentLogInTimeInMinutes;
		}
		
		/// <summary>
		/// Removes the temp report file when the window closes. Any failure, including a null or
		/// empty path, is ignored.
		/// </summary>
		private void FrmUserSummary_Closed(object eventSender, EventArgs eventArgs)
		{
			try {
				File.Delete(m_sReportFile);
			}
			catch (Exception) {
			}
		}

		/// <summary>
		/// Builds one four-cell evaluation row: the name, the actual value, the required value, and
		/// the percentage of the requirement met, coloured by the server thresholds. A criteria
		/// value of zero or less yields an empty string, which GenerateTable treats as a skipped
		/// row.
		/// </summary>
		private string GenerateEvalRow(string fieldName, double value, int criteriaValue, string criteriaType, string unitsLangId, string cssRowClass = "")
		{
			string row;
			if (criteriaValue > 0) {
				string actValue;
				string critValue;
				// Minute-based items show the actual value from days down to seconds and the
				// requirement as hours and minutes. Other items show the value truncated to an
				// integer, followed by the localized unit.
				if (unitsLangId == "IDS_MINS") {
					actValue = DaysHoursMinutesSeconds(value);
					critValue = HoursMinutes(criteriaValue);
				}
				else {
					actValue = ((int) value).ToString() + " " + Languages.GetLanString(unitsLangId);
					critValue = criteriaValue.ToString() + " " + Languages.GetLanString(unitsLangId);
				}
				// Only these three types add a suffix; any other type leaves both the name and the
				// requirement unchanged.
				switch (criteriaType) {
					case "Monthly":
						fieldName += " (" + Languages.GetLanString("IDS_MONTHLY") + ")";
						critValue += " " + Languages.GetLanString("IDS_MONTHLY");
						break;
					case "Weekly":
						fieldName += " (" + Languages.GetLanString("IDS_WEEKLY") + ")";
						critValue += " " + Languages.GetLanString("IDS_WEEKLY");
						break;
					case "Daily":
						fieldName += " (" + Languages.GetLanString("IDS_DAILY") + ")";
						critValue += " " + Languages.GetLanString("IDS_DAILY");
						break;
				}

				// The percentage is rounded to two places and capped at 100. For example, a value
				// of 300 against a criterion of 480 gives 62.5.
				double percent = Math.Min(100, Math.Round((value * 100D / criteriaValue), 2));
				string colour;
				// Thresholds are checked from green down, so a percentage equal to a threshold
				// takes that threshold's colour. Anything below the yellow threshold gets the last
				// colour.
				if (percent >= m_oServer.UsagePerformanceGreenThreshold) {
					colour = "#00FF00";
				}
				else if (percent >= m_oServer.UsagePerformanceYellowThreshold) {
					colour = "#FFFF00";
				}
				else {
					colour = "#FF0000";
				}
				// Single quotes in the name are escaped so it fits inside the showTooltip call.
				// The page script strips any bracketed suffix before matching the name.
				row = "<tr class='" + cssRowClass + "'>" + "<td class='type' onmouseover=\"showTooltip(event,'" + fieldName.Replace("'", "\\'") + "')\" onmouseout=\"hideTooltip()\">" + fieldName + "</td>" + "<td class='value'>" + actValue + "</td><td class='value'>" + critValue + "</td><td style='background-color:" + colour + ";text-align: center;'>" + percent.ToString("0.00") + "%</td></tr>";
			}
			else {
				row = "";
			}

			return row;
		}

		/// <summary>
		/// Returns a paragraph with the generation time and, for a single user, the logged-in,
		/// active and idle totals. It returns an empty string when the logged-in query reports no
		/// results, and GenerateReport treats that as an empty report.
		/// </summary>
		private string GenerateHeader(string sUser, bool bGroup, bool bEval)
		{
			string html = "<p style='font-size: 10'>" + Languages.GetLanString("IDS_REPORT_GENERATED") + ": <em>" + System.DateTime.Now.ToString() + "</em><br/><br/>";
			bool noResults;
			// Both queries use the picker range, which Display has already set from its arguments.
			double loggedInTime = VIGILClient.VIGILCom.VigilCommon.CUserAudit.GetTotalLoggedInTimeToday(m_oServer, this.StartDateTime, this.EndDateTime, out noResults, sUser);
			if (noResults) {
				return "";
			}
			double idleTime = VIGILClient.VIGILCom.VigilCommon.CUserAudit.GetIdleTimeToday(m_oServer, this.StartDateTime, this.EndDateTime, sUser);
			if (!bGroup) {
				// The current-session block appears only when the report user matches the
				// logged-on user, ignoring case.
				if (string.Compare(sUser, m_oServer.LoggedOnUser.UserName, StringComparison.OrdinalIgnoreCase) == 0) {
					// Session minutes run from LoginDate to now, clamped at zero. Active minutes
					// subtract the idle seconds converted to minutes and are also clamped. For
					// example, 90 minutes logged on with 1200 idle seconds shows 70 minutes
					// active.
					double totalLoginMinutes = Math.Max(0, (DateTime.Now - m_oServer.LoginDate).TotalSeconds / 60.0D);
					double totalIdleTimeMinutes = m_oServer.TotalSessionIdleTimeSeconds / 60.0D;
					string loginSummaryText = Languages.GetLanString("IDS_UA_LOGIN_SESSION_SUMMARY").Replace("[DATE]", m_oServer.LoginDate.ToString());
					loginSummaryText = loginSummaryText.Replace("[TOTAL_MINUTES]", DaysHoursMinutesSeconds(totalLoginMinutes));
					loginSummaryText = loginSummaryText.Replace("[ACTIVE_MINUTES]", DaysHoursMinutesSeconds(Math.Max(0, totalLoginMinutes - totalIdleTimeMinutes)));
					loginSummaryText = loginSummaryText.Replace("[IDLE_MINUTES]", DaysHoursMinutesSeconds(totalIdleTimeMinutes));
					html += loginSummaryText + "<br /><br/>";
				}
				// Evaluations use the today texts and summaries use the period texts; each
				// replaces [VALUE] with a days-to-seconds string.
				html += Languages.GetLanString(bEval ? "IDS_UA_TOTAL_LOGGED_IN_TODAY" : "IDS_UA_TOTAL_LOGGED_IN_PERIOD").Replace("[VALUE]", DaysHoursMinutesSeconds(loggedInTime));
				html += "<br />";
				html += Languages.GetLanString(bEval ? "IDS_UA_TOTAL_ACTIVE_TODAY" : "IDS_UA_TOTAL_ACTIVE_PERIOD").Replace("[VALUE]", DaysHoursMinutesSeconds(loggedInTime - idleTime));
				html += "<br />";
				html += Languages.GetLanString(bEval ? "IDS_UA_TOTAL_IDLE_TODAY" : "IDS_UA_TOTAL_IDLE_PERIOD").Replace("[VALUE]", DaysHoursMinutesSeconds(idleTime));
				html += "<br />";
			}
			html += "</p>";
			return html;
		}

		/// <summary>
		/// Writes the page to a new temp file and returns its path. It returns null when no temp
		/// file could be had, or an empty string when there are no results. The busy animation is
		/// hidden before each return.
		/// </summary>
		private string GenerateReport(string sUser, DateTime dtStart, DateTime dtEnd, bool bEval, bool bGroup, bool bShowHeaderInfo)
		{
			string html = string.Empty;
			LocalServices.BusyAnimation.Show(Program.MainForm, false);
			string text = VIGILClient.VIGILCom.VigilCommon.CGlobals.GetAppTempFile(true);
			if (string.IsNullOrEmpty(text)) {
				LocalServices.BusyAnimation.Hide();
				return null;
			}
			// The possessive adds "s" unless the name already ends in a lower-case s.
			string sUserText = sUser.Length > 0 ? sUser : Languages.GetLanString("IDS_ALL_USERS");
			// The inline script places the tooltip at the mouse position. It fills the tooltip
			// with the help text for the hovered row's localized item name, after removing a
			// bracketed suffix such as the criteria type.
			html += "<html><head><meta charset='utf-8'><title>" + sUserText + "'" + (sUserText.EndsWith("s") ? "" : "s") + " " + Languages.GetLanString(bEval ? "IDS_USAGE_PERFORMANCE" : "IDS_USAGE_SUM") + "</title>" + STYLESHEET + "<script type=\"text/javascript\">" + "function getObj(sId) { var obj = null; if(document.getElementById) obj = document.getElementById(sId); else obj = document.all[sId]; return obj; }" + "function hideTooltip() { getObj('tooltipDiv').style.display = ''; getObj('tooltipDiv').style.visibility = 'hidden'; return false; }" + "function showTooltip(oEvent,sWhichTip){ var oDiv = getObj('tooltipDiv'); var posx = 0; var posy = 0; if (!oEvent) var oEvent = window.event;" +
				"switch (sWhichTip.replace(/[ ]*\\(.+\\)/g,\"\"))" +
				"{" +
				"  case \"" + Languages.GetLanString("IDS_FOOTAGE_VIEWED") + "\": oDiv.innerHTML = \"<b>" + Languages.GetLanString("IDS_FOOTAGE_VIEWED") + ":</b> " + Languages.GetLanString("IDS_FOOTAGE_VIEWED_HELP_STRING_ALT") + "\";" +
				"	break;" +
				"  case \"" + Languages.GetLanString("IDS_FRAMES_VIEWED") + "\": oDiv.innerHTML = \"<b>" + Languages.GetLanString("IDS_FRAMES_VIEWED") + ":</b> " + Languages.GetLanString("IDS_FRAMES_VIEWED_HELP_STRING_ALT") + "\";" +
				"	break;" +
				"  case \"" + Languages.GetLanString("IDS_IDLE_TIME") + "\": oDiv.innerHTML = \"<b>" + Languages.GetLanString("IDS_IDLE_TIME") + ":</b> " + Languages.GetLanString("IDS_IDLE_TIME_HELP_STRING_ALT") + "\";" +
				"	break;" +
				"  case \"" + Languages.GetLanString("IDS_POS_QUERY") + "\": oDiv.innerHTML = \"<b>" + Languages.GetLanString("IDS_POS_QUERY") + ":</b> " + Languages.GetLanString("IDS_POS_QUERY_HELP_STRING_ALT") + "\";" +
				"    break;" +
				"  case \"" + Languages.GetLanString("IDS_SEARCHES_DONE") + "\": oDiv.innerHTML = \"<b>" + Languages.GetLanString("IDS_SEARCHES_DONE") + ":</b> " + Languages.GetLanString("IDS_SEARCHES_DONE_HELP_STRING_ALT") + "\";" +
				"    break;" +
				"  case \"" + Languages.GetLanString("IDS_TIME_LOGGED_IN") + "\": oDiv.innerHTML = \"<b>" + Languages.GetLanString("IDS_TIME_LOGGED_IN") + ":</b> " + Languages.GetLanString("IDS_TIME_LOGGED_IN_HELP_STRING_ALT") + "\";" +
				"    break;" +
				"  case \"" + Languages.GetLanString("IDS_ACTIVE_TIME") + "\": oDiv.innerHTML = \"<b>" + Languages.GetLanString("IDS_ACTIVE_TIME") + ":</b> " + Languages.GetLanString("IDS_ACTIVE_TIME_HELP_STRING_ALT") + "\";" +
				"    break;" +
				"  case \"" + Languages.GetLanString("IDS_POS_EVENTS_FLAGGED") + "\": oDiv.innerHTML = \"<b>" + Languages.GetLanString("IDS_POS_EVENTS_FLAGGED") + ":</b> " + Languages.GetLanString("IDS_POS_EVENTS_FLAGGED_HELP_STRING_ALT") + "\";" +
				"    break;" +
				"  case \"" + Languages.GetLanString("IDS_POS_EVENTS_FLAGGED_PERCENT") + "\": oDiv.innerHTML = \"<b>" + Languages.GetLanString("IDS_POS_EVENTS_FLAGGED_PERCENT") + ":</b> " + Languages.GetLanString("IDS_POS_EVENTS_FLAGGED_PERCENT_HELP_STRING_ALT") + "\";" +
				"    break;" +
				"  case \"" + Languages.GetLanString("IDS_SHIFT_ANALYSIS_TAGS_VIEWED") + "\": oDiv.innerHTML = \"<b>" + Languages.GetLanString("IDS_SHIFT_ANALYSIS_TAGS_VIEWED") + ":</b> " + Languages.GetLanString("IDS_SHIFT_ANALYSIS_HELP_STRING_ALT") + "\";" +
				"    break;" +
				"  default: oDiv.innerHTML = \"\";" +
				"	break; } " + "if (oEvent.pageX || oEvent.pageY) { posx = oEvent.pageX; posy = oEvent.pageY } else if (oEvent.clientX || oEvent.clientY) { posx = oEvent.clientX + document.body.scrollLeft + document.documentElement.scrollLeft; posy = oEvent.clientY + document.body.scrollTop + document.documentElement.scrollTop; } oDiv.style.left = posx; oDiv.style.top = posy; oDiv.style.display = 'block'; oDiv.style.visibility = 'visible'; oDiv.style.display = 'block'; oDiv.style.visibility = 'visible'; return false;" + "}</script></head>";
			// Right-to-left languages get a page direction of rtl.
			html += "<body" + (Languages.IsRightToLeft() ? " dir='rtl'" : "") + "><div id='tooltipDiv' style=\"position:absolute; display:none; visibility:hidden;\">&nbsp;</div>" + "<h2 style='border-bottom: solid;'>" + sUserText + "'" + (sUserText.EndsWith("s") ? "" : "s") + " " + Languages.GetLanString(bEval ? "IDS_USAGE_PERFORMANCE" : "IDS_USAGE_SUM") + "</h2>";

			bool noResults = false;
			ATLPARSERLib.Parser pars = null;
			// The header doubles as the no-results check: an empty header skips the data query
			// entirely.
			if(bShowHeaderInfo) {
				string html2 = this.GenerateHeader(sUser, bGroup, bEval);
				noResults = string.IsNullOrEmpty(html2);
				html += html2;
			} else {
				html += "<br />";
			}
			if (!noResults) {
				if (bEval) {
					html += "<h3 style='border-bottom: solid; border-width: thin;'>" + Languages.GetLanString("IDS_USER_CRITERIA") + "</h3>";
					// Evaluations ignore the date range and query the user's performance criteria;
					// summaries query the range with the group flag.
					pars = VIGILClient.VIGILCom.VigilCommon.CUserAudit.GetSummaryPerformance(m_oServer, sUser, null);
				}
				else {
					pars = VIGILClient.VIGILCom.VigilCommon.CUserAudit.GetSummaryAll(m_oServer, sUser, dtStart, dtEnd, bGroup);
				}
			}
			
			// A missing parser also counts as no results.
			if (pars is not null) {
				html += this.GenerateTable(pars, bEval, bGroup);
			}
			else {
				noResults = true;
			}
			html += "</body></html>";
			// The page is written even when it is deleted right after.
			using (var fileStream = File.OpenWrite(text))
			{
				StreamWriter sw = new StreamWriter(fileStream);
				sw.Write(html);
				sw.Flush();
			}
			// With no results, the file is deleted and an empty string is returned, so callers see
			// the same failure as a missing temp file.
			if (noResults) {
				try {
					File.Delete(text);
				}
				catch {
					// ignore
				}
				text = "";
			}

			LocalServices.BusyAnimation.Hide();

			return text;
		}

		/// <summary>
		/// Builds a two-cell summary row with the same value formatting and tooltip hook as
		/// GenerateEvalRow. It never returns empty, so every parser record yields a row.
		/// </summary>
		private string GenerateSummaryRow(string fieldName, double value, string unitsLangId, string cssRowClass = "")
		{
			string actValue;
			if (unitsLangId == "IDS_MINS") {
				actValue = DaysHoursMinutesSeconds(value);
			}
			else {
				actValue = ((int) value).ToString() + " " + Languages.GetLanString(unitsLangId);
			}
			return "<tr class='" + cssRowClass + "'>" + "<td class='type' onmouseover=\"showTooltip(event,'" + fieldName.Replace("'", "\\'") + "')\" onmouseout='hideTooltip()'>" + fieldName + "</td>" + "<td class='value' style='text-align: left;'>" + actValue  + "</td></tr>";
		}

		/// <summary>
		/// Walks the parser from its first record to EOF, appending one row per record. The header
		/// cells depend on whether the report is an evaluation or a summary.
		/// </summary>
		private string GenerateTable(ATLPARSERLib.Parser pars, bool bEval, bool bGroup)
		{
			var html = new StringBuilder();
			html.Append("<table>" + "<tr>");

			if (bEval) {
				html.Append("<th>" + Languages.GetLanString("IDS_REPORT_TYPE") + "</th>");
				html.Append("<th style='text-align: center'>" + Languages.GetLanString("IDS_CURRENT_VALUE") + "</th>");
				html.Append("<th style='text-align: center'>" + Languages.GetLanString("IDS_REQUIRED_VALUE") + "</th>" + "<th style='text-align: center'>" + Languages.GetLanString("IDS_RASSTATUS") + "</th>");
			}
			else {
				html.Append("<th>" + Languages.GetLanString("IDS_USAGE_ITEM") + "</th>");
				html.Append("<th>" + Languages.GetLanString("IDS_VALUE") + "</th>");
			}
			html.Append("</tr>");
			bool odd = true;
			pars.MoveFirst();
			string actKey;
			while (!pars.IsEOF()) {
				string sTitle = pars.Field("title", "");
				// Values parse with the invariant format, default to 0 on bad input, and are
				// rounded to two places.
				double dValue = Math.Round(Vigil.Utils.NoneExceptionConvert.ToDoubleWithDefault(pars.Field("value", ""), System.Globalization.NumberFormatInfo.InvariantInfo, 0),2);
				int criteriaValue = Vigil.Utils.NoneExceptionConvert.ToInt32WithDefault(pars.Field("Criteria Value", ""), 0);
				string criteriaType;
				// For a single user without a positive criterion of their own, the group
				// criterion, rounded to a whole number, is used with the group type. In group mode
				// the record's own criterion is always used, even when it is zero.
				if (criteriaValue <= 0 && !bGroup) {
					criteriaValue = Convert.ToInt32(Math.Round(Vigil.Utils.NoneExceptionConvert.ToDoubleWithDefault(pars.Field("Group Criteria Value", "") , System.Globalization.NumberFormatInfo.InvariantInfo, 0), 0));
					criteriaType = pars.Field("Group Criteria Type", "");
				}
				else {
					criteriaType = pars.Field("Criteria Type", "");
				}

				//RAS Performance criteria needs to be recalcualted, based on the login time i.e. only login to 23.59
				if (sTitle == "TIME_LOGGED_IN" && bEval) {
					dValue = CurrentLoginTimeTodayInMinutes(dValue);
				}

				// The raw title is replaced with its localized name only after the key check
				// above. ids_report must parse as an unsigned integer.
				sTitle = Languages.GetLanString(VigilLocalization.GetLanguageKey(uint.Parse(pars.Field("ids_report", ""))));
				// Units fall back to a fixed key id when ids_units is missing or invalid. The
				// resulting key decides whether the row builders use minute formatting.
				actKey = VigilLocalization.GetLanguageKey((uint) Vigil.Utils.NoneExceptionConvert.ToInt32WithDefault(pars.Field("ids_units", "") , 10678));

				string row;
				if (bEval) {
					row = GenerateEvalRow(sTitle, dValue, criteriaValue, criteriaType, actKey, odd ? "odd" : "");
				}
				else {
					row = GenerateSummaryRow(sTitle, dValue, actKey, odd ? "odd" : "");
				}
				html.Append(row);
				// Striping flips only when a row was emitted, so skipped evaluation rows do not
				// break the alternation.
				odd = row == "" ? odd : !odd;
				pars.MoveNext();
			}
			html.Append("</table>");
			return html.ToString();
		}

		/// <summary>
		/// Rounds the minutes to whole seconds, then shows whole hours (even beyond 24) and the
		/// remaining minutes. Seconds are dropped, and the hours part is omitted when it is zero.
		/// For example, 605 minutes gives 10 hours 5 minutes, and 45 gives 45 minutes.
		/// </summary>
		private string HoursMinutes(double totalMinutes)
		{
			var totalTimeSpan = new TimeSpan(0, 0, Convert.ToInt32(totalMinutes * 60D));
			string hoursAbbrev = Languages.GetLanString("IDS_HOURS_ABBREV");
			string minutesAbbrev = Languages.GetLanString("IDS_MINUTES_ABBREV");
			return ((int)totalTimeSpan.TotalHours > 0 ? ((int)totalTimeSpan.TotalHours).ToString() + hoursAbbrev + " " : "") + totalTimeSpan.Minutes.ToString() + minutesAbbrev;
		}

		/// <summary>
		/// Shows days, hours, minutes and seconds, leaving out leading zero units but keeping inner
		/// ones. For example, 1500.5 minutes is 90030 seconds, which gives 1 day 1 hour 0 minutes
		/// 30 seconds.
		/// </summary>
		private string DaysHoursMinutesSeconds(double totalMinutes)
		{
			var totalTimeSpan = new TimeSpan(0, 0, Convert.ToInt32(totalMinutes * 60D));
			string daysAbbrev = Languages.GetLanString("IDS_DAYS_ABBREV");
			string hoursAbbrev = Languages.GetLanString("IDS_HOURS_ABBREV");
			string minutesAbbrev = Languages.GetLanString("IDS_MINUTES_ABBREV");
			string secondsAbbrev = Languages.GetLanString("IDS_SECONDS_ABBREV");

			return (totalTimeSpan.Days > 0 ? totalTimeSpan.Days.ToString() + daysAbbrev + " " : "") + 
				((totalTimeSpan.Days > 0 || totalTimeSpan.Hours > 0) ? totalTimeSpan.Hours.ToString() + hoursAbbrev + " " : "") +
				((totalTimeSpan.Days > 0 || totalTimeSpan.Hours > 0 || totalTimeSpan.Minutes > 0) ? totalTimeSpan.Minutes.ToString() + minutesAbbrev + " " : "") +
				totalTimeSpan.Seconds.ToString() + secondsAbbrev;
		}

		/// <summary>
		/// Toggles the search box and switches the button image between the list's collapse and
		/// expand entries.
		/// </summary>
		private void BtnSearchCriteriaCollapse_Click(object sender, EventArgs e)
		{
			if (m_collapsed) {
				m_collapsed = false;
				gbSearch.Visible = true;
				btnSearchCriteriaCollapse.ImageIndex = 1; // collapse
			}
			else {
				m_collapsed = true;
				gbSearch.Visible = false;
				btnSearchCriteriaCollapse.ImageIndex = 0; // expand
			}
		}

		/// <summary>
		/// Checks on each timer tick for a window titled "Save the file as". Once found, the window
		/// is passed to SetWindowPos and the timer stops, so polling ends after the first hit.
		/// </summary>
		private void TmrPrint_Tick(object sender, EventArgs e)
		{
			// TASKID:1164979 - Bringing the print dialog in front to show the download location
			int winHandle = Vigil.PInvoke.Win32.FindWindow(null, "Save the file as").ToInt32();
			if (winHandle != 0) {
				Vigil.PInvoke.Win32.SetWindowPos(winHandle, -1, 0, 0, 0, 0, 0x1 | 0x2);
				tmrPrint.Enabled = false;
			}
		}
		
		/// <summary>
		/// Stops the polling timer when printing ends, whether or not the save window was found.
		/// </summary>
		private void FrmUserSummary_PrintTemplateTeardown(object pDisp)
		{
			tmrPrint.Enabled = false;
		}

		/// <summary>
		/// If the start is now after the end, the end pickers are moved to the start. The flag
		/// keeps the handlers fired by those assignments from syncing back.
		/// </summary>
		private void DtpFromDate_ValueChanged(object sender, EventArgs e)
		{
			if (EndDateTime.Subtract(StartDateTime).TotalSeconds < 0 && !m_bDateSyncing) {
				m_bDateSyncing = true;
				dtpToDate.Value = dtpFromDate.Value;
				dtpToTime.Value = dtpFromTime.Value;
				m_bDateSyncing = false;
			}
		}

		private void DtpFromTime_ValueChanged(object sender, EventArgs e)
		{
			if (EndDateTime.Subtract(StartDateTime).TotalSeconds < 0 && !m_bDateSyncing) {
				m_bDateSyncing = true;
				dtpToDate.Value = dtpFromDate.Value;
				dtpToTime.Value = dtpFromTime.Value;
				m_bDateSyncing = false;
			}
		}

		/// <summary>
		/// Mirrors the from handlers: an end before the start drags the start pickers to the end.
		/// </summary>
		private void DtpToDate_ValueChanged(object sender, EventArgs e)
		{
			if (EndDateTime.Subtract(StartDateTime).TotalSeconds < 0 && !m_bDateSyncing) {
				m_bDateSyncing = true;
				dtpFromDate.Value = dtpToDate.Value;
				dtpFromTime.Value = dtpToTime.Value;
				m_bDateSyncing = false;
			}
		}

		private void DtpToTime_ValueChanged(object sender, EventArgs e)
		{
			if (EndDateTime.Subtract(StartDateTime).TotalSeconds < 0 && !m_bDateSyncing) {
				m_bDateSyncing = true;
				dtpFromDate.Value = dtpToDate.Value;
				dtpFromTime.Value = dtpToTime.Value;
				m_bDateSyncing = false;
			}
		}

		private void FrmUserSummary_Load(object sender, EventArgs e)
		{
			CenterToParent();
		}
		
		#region "Windows Form Designer generated code"
		private System.ComponentModel.IContainer components;
		public System.Windows.Forms.Button cmdPrint;
		public System.Windows.Forms.Button cmdRefresh;
		private System.Windows.Forms.Label lblFrom;
		private System.Windows.Forms.Label lblTo;
		private Vigil.Gui.Ctrl.CustomDateTimePicker dtpFromDate;
		private Vigil.Gui.Ctrl.CustomDateTimePicker dtpToDate;
		private System.Windows.Forms.DateTimePicker dtpFromTime;
		private System.Windows.Forms.DateTimePicker dtpToTime;
		private System.Windows.Forms.TableLayoutPanel tableMain;
		private System.Windows.Forms.Panel pnlSearchCriteria;
		private System.Windows.Forms.Label lblSearchCriteria;
		private System.Windows.Forms.Button btnSearchCriteriaCollapse;
		/// <summary>
		/// Enabled by Print, and disabled when the save window is found or printing ends.
		/// </summary>
		private System.Windows.Forms.Timer tmrPrint;
		private System.Windows.Forms.TableLayoutPanel tableLayoutSearch;
		private System.Windows.Forms.GroupBox gbSearch;
		public System.Windows.Forms.ImageList imlSearch;
		/// <summary>
		/// Replaced by a new instance in Display if it has been disposed.
		/// </summary>
		public WebBrowser wbSummaryReport;
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(frmUserSummary));
			this.cmdPrint = new System.Windows.Forms.Button();
			this.cmdRefresh = new System.Windows.Forms.Button();
			this.lblFrom = new System.Windows.Forms.Label();
			this.lblTo = new System.Windows.Forms.Label();
			this.dtpFromDate = new Vigil.Gui.Ctrl.CustomDateTimePicker();
			this.dtpToDate = new Vigil.Gui.Ctrl.CustomDateTimePicker();
			this.dtpFromTime = new System.Windows.Forms.DateTimePicker();
			this.dtpToTime = new System.Windows.Forms.DateTimePicker();
			this.pnlSearchCriteria = new System.Windows.Forms.Panel();
			this.btnSearchCriteriaCollapse = new System.Windows.Forms.Button();
			this.imlSearch = new System.Windows.Forms.ImageList(this.components);
			this.lblSearchCriteria = new System.Windows.Forms.Label();
			this.tableMain = new System.Windows.Forms.TableLayoutPanel();
			this.gbSearch = new System.Windows.Forms.GroupBox();
			this.tableLayoutSearch = new System.Windows.Forms.TableLayoutPanel();
			this.wbSummaryReport = new System.Windows.Forms.WebBrowser();
			this.tmrPrint = new System.Windows.Forms.Timer(this.components);
			this.pnlSearchCriteria.SuspendLayout();
			this.tableMain.SuspendLayout();
			this.gbSearch.SuspendLayout();
			this.tableLayoutSearch.SuspendLayout();
			this.SuspendLayout();
			//
			//cmdPrint
			//
			this.cmdPrint.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.cmdPrint.AutoSize = true;
			this.cmdPrint.BackColor = System.Drawing.SystemColors.Control;
			this.cmdPrint.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdPrint.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdPrint.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdPrint.Location = new System.Drawing.Point(326, 33);
			this.cmdPrint.Name = "cmdPrint";
			this.cmdPrint.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdPrint.Size = new System.Drawing.Size(74, 25);
			this.cmdPrint.TabIndex = 9;
			this.cmdPrint.Text = "_Print";
			this.cmdPrint.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.cmdPrint.UseVisualStyleBackColor = false;
			this.cmdPrint.Click += new System.EventHandler(this.CmdPrint_Click);
			//
			//cmdRefresh
			//
			this.cmdRefresh.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.cmdRefresh.AutoSize = true;
			this.cmdRefresh.BackColor = System.Drawing.SystemColors.Control;
			this.cmdRefresh.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmdRefresh.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdRefresh.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdRefresh.Location = new System.Drawing.Point(246, 33);
			this.cmdRefresh.Name = "cmdRefresh";
			this.cmdRefresh.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdRefresh.Size = new System.Drawing.Size(74, 25);
			this.cmdRefresh.TabIndex = 6;
			this.cmdRefresh.Text = "_Refresh";
			this.cmdRefresh.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.cmdRefresh.UseVisualStyleBackColor = false;
			this.cmdRefresh.Click += new System.EventHandler(this.CmdRefresh_Click);
			//
			//lblFrom
			//
			this.lblFrom.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblFrom.AutoSize = true;
			this.lblFrom.Location = new System.Drawing.Point(3, 8);
			this.lblFrom.Name = "lblFrom";
			this.lblFrom.Size = new System.Drawing.Size(31, 13);
			this.lblFrom.TabIndex = 3;
			this.lblFrom.Text = "From";
			//
			//lblTo
			//
			this.lblTo.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblTo.AutoSize = true;
			this.lblTo.Location = new System.Drawing.Point(3, 39);
			this.lblTo.Name = "lblTo";
			this.lblTo.Size = new System.Drawing.Size(19, 13);
			this.lblTo.TabIndex = 4;
			this.lblTo.Text = "To";
			//
			//dtpFromDate
			//
			this.dtpFromDate.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.dtpFromDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpFromDate.Location = new System.Drawing.Point(40, 3);
			this.dtpFromDate.MinimumSize = new System.Drawing.Size(0, 24);
			this.dtpFromDate.Name = "dtpFromDate";
			this.dtpFromDate.Size = new System.Drawing.Size(97, 24);
			this.dtpFromDate.TabIndex = 5;
			this.dtpFromDate.ValueChanged += new System.EventHandler(this.DtpFromDate_ValueChanged);
			//
			//dtpToDate
			//
			this.dtpToDate.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.dtpToDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpToDate.Location = new System.Drawing.Point(40, 33);
			this.dtpToDate.MinimumSize = new System.Drawing.Size(0, 24);
			this.dtpToDate.Name = "dtpToDate";
			this.dtpToDate.Size = new System.Drawing.Size(97, 24);
			this.dtpToDate.TabIndex = 6;
			this.dtpToDate.ValueChanged += new System.EventHandler(this.DtpToDate_ValueChanged);
			//
			//dtpFromTime
			//
			this.dtpFromTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.dtpFromTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
			this.dtpFromTime.Location = new System.Drawing.Point(143, 3);
			this.dtpFromTime.MinimumSize = new System.Drawing.Size(0, 24);
			this.dtpFromTime.Name = "dtpFromTime";
			this.dtpFromTime.ShowUpDown = true;
			this.dtpFromTime.Size = new System.Drawing.Size(97, 24);
			this.dtpFromTime.TabIndex = 7;
			this.dtpFromTime.ValueChanged += this.DtpFromTime_ValueChanged;
			//
			//dtpToTime
			//
			this.dtpToTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.dtpToTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
			this.dtpToTime.Location = new System.Drawing.Point(143, 33);
			this.dtpToTime.MinimumSize = new System.Drawing.Size(0, 24);
			this.dtpToTime.Name = "dtpToTime";
			this.dtpToTime.ShowUpDown = true;
			this.dtpToTime.Size = new System.Drawing.Size(97, 24);
			this.dtpToTime.TabIndex = 8;
			this.dtpToTime.ValueChanged += this.DtpToTime_ValueChanged;
			//
			//pnlSearchCriteria
			//
			this.pnlSearchCriteria.AutoSize = true;
			this.pnlSearchCriteria.BackColor = System.Drawing.Color.FromArgb(63, 65, 74);
			this.pnlSearchCriteria.Controls.Add(this.btnSearchCriteriaCollapse);
			this.pnlSearchCriteria.Controls.Add(this.lblSearchCriteria);
			this.pnlSearchCriteria.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlSearchCriteria.Location = new System.Drawing.Point(3, 3);
			this.pnlSearchCriteria.Name = "pnlSearchCriteria";
			this.pnlSearchCriteria.Size = new System.Drawing.Size(830, 15);
			this.pnlSearchCriteria.TabIndex = 0;
			this.pnlSearchCriteria.Tag = "DONT_REDRAW";
			//
			//btnSearchCriteriaCollapse
			//
			this.btnSearchCriteriaCollapse.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnSearchCriteriaCollapse.FlatAppearance.BorderSize = 0;
			this.btnSearchCriteriaCollapse.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnSearchCriteriaCollapse.ImageIndex = 1;
			this.btnSearchCriteriaCollapse.ImageList = this.imlSearch;
			this.btnSearchCriteriaCollapse.Location = new System.Drawing.Point(805, 0);
			this.btnSearchCriteriaCollapse.Name = "btnSearchCriteriaCollapse";
			this.btnSearchCriteriaCollapse.Size = new System.Drawing.Size(25, 15);
			this.btnSearchCriteriaCollapse.TabIndex = 2;
			this.btnSearchCriteriaCollapse.TabStop = false;
			this.btnSearchCriteriaCollapse.Tag = "DONT_REDRAW_ANY";
			this.btnSearchCriteriaCollapse.UseVisualStyleBackColor = true;
			this.btnSearchCriteriaCollapse.Click += this.BtnSearchCriteriaCollapse_Click;
			//
			//imlSearch
			//
			this.imlSearch.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlSearch.ImageStream")));
			this.imlSearch.TransparentColor = System.Drawing.Color.Silver;
			this.imlSearch.Images.SetKeyName(0, "expand");
			this.imlSearch.Images.SetKeyName(1, "collapse");
			//
			//lblSearchCriteria
			//
			this.lblSearchCriteria.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblSearchCriteria.AutoSize = true;
			this.lblSearchCriteria.ForeColor = System.Drawing.Color.FromArgb(230, 230, 230);
			this.lblSearchCriteria.Location = new System.Drawing.Point(0, 2);
			this.lblSearchCriteria.Name = "lblSearchCriteria";
			this.lblSearchCriteria.Size = new System.Drawing.Size(78, 13);
			this.lblSearchCriteria.TabIndex = 0;
			this.lblSearchCriteria.Tag = "DONT_REDRAW";
			this.lblSearchCriteria.Text = "Search Criteria";
			//
			//tableMain
			//
			this.tableMain.AutoSize = true;
			this.tableMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableMain.BackColor = System.Drawing.SystemColors.Control;
			this.tableMain.ColumnCount = 1;
			this.tableMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100.0F));
			this.tableMain.Controls.Add(this.gbSearch, 0, 1);
			this.tableMain.Controls.Add(this.wbSummaryReport, 0, 2);
			this.tableMain.Controls.Add(this.pnlSearchCriteria, 0, 0);
			this.tableMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableMain.Location = new System.Drawing.Point(8, 8);
			this.tableMain.Name = "tableMain";
			this.tableMain.RowCount = 3;
			this.tableMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100.0F));
			this.tableMain.Size = new System.Drawing.Size(836, 482);
			this.tableMain.TabIndex = 11;
			//
			//gbSearch
			//
			this.gbSearch.AutoSize = true;
			this.gbSearch.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.gbSearch.Controls.Add(this.tableLayoutSearch);
			this.gbSearch.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbSearch.Location = new System.Drawing.Point(3, 24);
			this.gbSearch.Name = "gbSearch";
			this.gbSearch.Size = new System.Drawing.Size(830, 81);
			this.gbSearch.TabIndex = 12;
			this.gbSearch.TabStop = false;
			//
			//tableLayoutSearch
			//
			this.tableLayoutSearch.AutoSize = true;
			this.tableLayoutSearch.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutSearch.ColumnCount = 5;
			this.tableLayoutSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutSearch.Controls.Add(this.lblTo, 0, 1);
			this.tableLayoutSearch.Controls.Add(this.lblFrom, 0, 0);
			this.tableLayoutSearch.Controls.Add(this.dtpToDate, 1, 1);
			this.tableLayoutSearch.Controls.Add(this.dtpFromDate, 1, 0);
			this.tableLayoutSearch.Controls.Add(this.cmdPrint, 4, 1);
			this.tableLayoutSearch.Controls.Add(this.dtpFromTime, 2, 0);
			this.tableLayoutSearch.Controls.Add(this.cmdRefresh, 3, 1);
			this.tableLayoutSearch.Controls.Add(this.dtpToTime, 2, 1);
			this.tableLayoutSearch.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutSearch.Location = new System.Drawing.Point(3, 17);
			this.tableLayoutSearch.Name = "tableLayoutSearch";
			this.tableLayoutSearch.RowCount = 2;
			this.tableLayoutSearch.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutSearch.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutSearch.Size = new System.Drawing.Size(824, 61);
			this.tableLayoutSearch.TabIndex = 12;
			//
			//wbSummaryReport
			//
			this.wbSummaryReport.AllowWebBrowserDrop = false;
			this.wbSummaryReport.Dock = System.Windows.Forms.DockStyle.Fill;
			this.wbSummaryReport.IsWebBrowserContextMenuEnabled = false;
			this.wbSummaryReport.Location = new System.Drawing.Point(3, 111);
			this.wbSummaryReport.Name = "wbSummaryReport";
			this.wbSummaryReport.Size = new System.Drawing.Size(830, 368);
			this.wbSummaryReport.TabIndex = 0;
			//
			//tmrPrint
			//
			this.tmrPrint.Interval = 1000;
			this.tmrPrint.Tick += this.TmrPrint_Tick;
			//
			//frmUserSummary
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(852, 498);
			this.Controls.Add(this.tableMain);
			this.Cursor = System.Windows.Forms.Cursors.Default;
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Location = new System.Drawing.Point(4, 30);
			this.Name = "frmUserSummary";
			this.Padding = new System.Windows.Forms.Padding(8);
			this.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Text = "_User Summary Report";
			this.Closed += this.FrmUserSummary_Closed;
			this.Load += this.FrmUserSummary_Load;
			this.pnlSearchCriteria.ResumeLayout(false);
			this.pnlSearchCriteria.PerformLayout();
			this.tableMain.ResumeLayout(false);
			this.tableMain.PerformLayout();
			this.gbSearch.ResumeLayout(false);
			this.gbSearch.PerformLayout();
			this.tableLayoutSearch.ResumeLayout(false);
			this.tableLayoutSearch.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
