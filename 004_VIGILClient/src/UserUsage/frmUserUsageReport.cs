/*
 * Builds a user-audit report window for one server. Display loads the report types and user and
 * group rows, sets the default date range and shows the form. The search button then reads the
 * date pickers, the All, User or Group choice and the report type. It either opens a summary
 * window, builds the daily performance rows locally, or fetches a report that is bolded on the
 * month calendar and copied into the list view. The shared user parser's cursor is rewound by each
 * method that walks it, and the four date-picker handlers keep the end from falling before the
 * start.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using App.Resources;
using ATLPARSERLib;
using ATLREQUESTLib;
using Vigil.Gui;
using Vigil.Gui.Controls;
using Vigil.Gui.Ctrl;
using Vigil.Gui.Forms;
using Vigil.Utils;
using VIGILClient.VIGILCom.Common;
using VIGILClient.VIGILCom.VigilCommon;
using Vigil.Localization;
using Vigil.Theme;
using Vigil.Theme.Drawing;

namespace VIGILClient.UserUsage
{
	class frmUserUsageReport : FormVigilBase
	{
		/// <summary>
		/// Orders list rows by a string comparison of their first-column text, which holds the
		/// short-date string written by the daily performance report.
		/// </summary>
		private class DailyUsageSorter : IComparer
		{
			public int Compare(object a, object b)
			{
				return ((ListViewItem)a).Text.CompareTo(((ListViewItem)b).Text);
			}
		}

		/// <summary>
		/// Used by FillUserCombo as the starting "previous group" value, so it is compared with
		/// real group names.
		/// </summary>
		private const string Group = "Group";
		/// <summary>
		/// Client-side report ids appended after the server's report types. TbSearch_ButtonClick
		/// routes these two ids away from GenerateReport.
		/// </summary>
		private const int REPORT_ID_ALL_TYPES_SUMMARY = 1000;
		private const int REPORT_ID_DAILY_PERFORMANCE = 1001;
		private const string User = "User";
		/// <summary>
		/// True while the calendar section is hidden. Toggled only by BtnDateViewCollapse_Click.
		/// </summary>
		private bool _isDateViewCollapsed ;
		private bool _isSearchCriteriaCollapsed ;
		/// <summary>
		/// Set while one picker handler writes into the other pair of pickers, so that the
		/// ValueChanged events this raises do not copy the values back again.
		/// </summary>
		private bool m_bDateSyncing;
		/// <summary>
		/// Written by GetUserOrGroup as a side effect. It is true for Group or All, and
		/// GenerateReport reads it right after that call.
		/// </summary>
		private bool m_bGroupReport;
		private Form m_frmParent;

		// summary/detail screen if the user wants to see more detail
		private frmUserSummary m_frmSummary;
		private CServer m_oServer;
		/// <summary>
		/// Rows carry "username" and "groupname". The cursor is shared, so each reader calls
		/// MoveFirst before walking it.
		/// </summary>
		private Parser m_parsUserGroup;
		private IContainer components;
		public WebBrowser txtDescription;
		public RadioButton optAll;
		public RadioButton optGroup;
		public RadioButton optUser;
		public Label lblTo;
		public Label lblFrom;
		public Button cmdUserPerformanceReport;
		private Button btnSearch;
		public Label Line1;
		public ImageList imlSearch;
		public Button cmdPrevMonth;
		public Button cmdNextMonth;
		public MonthCalendar calReview;
		private GroupBox gbDateTime;
		private GroupBox gbUsers;
		private DateTimePicker dtpToTime;
		private CustomDateTimePicker dtpToDate;
		private DateTimePicker dtpFromTime;
		private CustomDateTimePicker dtpFromDate;
		private GroupBox gbReportType;
		private TableLayoutPanel tableMain;
		public VigilListView lvwDetails;
		private Panel pnlTitleSearchCriteria;
		private Panel pnlTitleReviewCriteria;
		private Panel pnlTitleSearchResult;
		private Label lblSearchCriteria;
		private Label lblDateView;
		private Label lblSearchResult;
		private Button btnSearchCriteriaCollapse;
		private Button btnDateViewCollapse;
		private FlowLayoutPanel flowLayoutPanel1;
		private TableLayoutPanel tableLayoutCriteria;
		private FlowLayoutPanel flowLayoutPanel2;
		private TableLayoutPanel tableLayoutCalendar;
		private TableLayoutPanel tableLayoutPanel1;
		public VigilComboBox cboUser;
		public VigilComboBox cboReportType;

		public frmUserUsageReport()
		{
			InitializeComponent();
			Owner = (Form)Program.MainForm;
			InitializeVigilForm(true, 120);
		}

		/// <summary>
		/// The width is taken from the to-time picker scaled by the font factor and given to all
		/// four pickers. The form's current size then becomes its minimum, so it cannot shrink
		/// below the scaled layout.
		/// </summary>
		protected override void PerformCustomScaling(SizeF fontFactor, SizeF dpiFactor)
		{
			base.PerformCustomScaling(fontFactor, dpiFactor);

			var dpi = (int)(dtpToTime.Width * fontFactor.Width);
			dtpFromTime.Width = dtpToDate.Width = dtpToTime.Width = dpi;
			dtpFromDate.Width = dpi;

			MinimumSize = Size;
		}

		public CServer Server => m_oServer;

		/// <summary>
		/// Takes the date from dtpToDate, removes its hours, minutes and seconds, and adds those of
		/// dtpToTime. For example, a date of Mar 5 14:20:10 and a time of 08:30:00 give Mar 5
		/// 08:30:00.
		/// </summary>
		private DateTime EndDateTime
		{
			get
			{	
				var endDateTime = dtpToDate.Value;
				endDateTime = endDateTime.AddHours(-dtpToDate.Value.Hour);
				endDateTime = endDateTime.AddMinutes(-dtpToDate.Value.Minute);
				endDateTime = endDateTime.AddSeconds(-dtpToDate.Value.Second);
				endDateTime = endDateTime.AddHours(dtpToTime.Value.Hour);
				endDateTime = endDateTime.AddMinutes(dtpToTime.Value.Minute);

				return endDateTime.AddSeconds(dtpToTime.Value.Second);
			}
		}

		/// <summary>
		/// Same combination as EndDateTime, using the from-date and from-time pickers.
		/// </summary>
		private DateTime StartDateTime
		{
			get
			{
				var dtStartTime = dtpFromDate.Value;
				dtStartTime = dtStartTime.AddHours(-dtpFromDate.Value.Hour);
				dtStartTime = dtStartTime.AddMinutes(-dtpFromDate.Value.Minute);
				dtStartTime = dtStartTime.AddSeconds(-dtpFromDate.Value.Second);
				dtStartTime = dtStartTime.AddHours(dtpFromTime.Value.Hour);
				dtStartTime = dtStartTime.AddMinutes(dtpFromTime.Value.Minute);
				return dtStartTime.AddSeconds(dtpFromTime.Value.Second);
			}
		}

		/// <summary>
		/// If the report-type list or the user data cannot be fetched, the method returns before
		/// showing the form, so it stays hidden.
		/// </summary>
		public void Display(CServer oServer)
		{
			m_oServer = oServer;
			m_frmParent = (Form)Program.MainForm;

		  Text = Languages.GetLanString("IDS_USER_AUDIT_REPORTS") + " [" + oServer.Description + "]";
			cboUser.Items.Clear();
			if (!FillReportCombo()) return;
			m_parsUserGroup = CUserAudit.GetUserData(m_oServer, true);
			if (m_parsUserGroup == null) return;
			FillUserCombo();

			// Review stations get no group option, and the user combo moves into the freed space.
			if (oServer.IsReviewStation)
			{
				optGroup.Visible = false;
				cboUser.Left = optGroup.Left;
			}

			bool showToday = false;
			// Review stations ask the server for the oldest and newest audit times. The pickers
			// use that range only when both values parse.
			if (oServer.IsReviewStation)
			{
				CRequest request = new CRequest {ServerCommand = eCommand.eUserAuditCommand};
				request.AddParam("Operation", "GetUserAuditDataDateRange");
				Parser parseData;
				parseData = m_oServer.SendRequest(request, false, 0, true);
				if (DateTime.TryParse(parseData.Field("Oldest"), out var TMP1) &&
				    DateTime.TryParse(parseData.Field("Newest"), out var TMP2))
				{
					dtpToDate.Value = TMP2;
					dtpToTime.Value = TMP2;
					dtpFromDate.Value = TMP1;
					dtpFromTime.Value = TMP1;
					showToday = true;
				}
			}

			if (!showToday)
			{
				// The default range ends at the local clock shifted by the server's time offset in
				// seconds and starts one month earlier.
				dtpToDate.Value = DateTime.Now.AddSeconds(m_oServer.ServerTimeDiff);
				dtpToTime.Value = dtpToDate.Value;
				dtpFromDate.Value = dtpToDate.Value.AddMonths(-1);
				dtpFromTime.Value = dtpFromDate.Value;
			}

			// The calendar is limited to whole months. For example, Feb 17 to Mar 17 gives MinDate
			// Feb 1 and MaxDate Mar 31 23:59:59.
			calReview.MinDate = new DateTime(dtpFromDate.Value.Year, dtpFromDate.Value.Month, 1);
			calReview.MaxDate = new DateTime(dtpToDate.Value.Year, dtpToDate.Value.Month, DateTime.DaysInMonth(dtpToDate.Value.Year, dtpToDate.Value.Month), 23, 59, 59);
			CheckNextPrevButtons();

			Show(m_frmParent);
			if (WindowState == FormWindowState.Minimized) WindowState = FormWindowState.Normal;

			// Focus is posted to the message queue so that it runs after Show has finished
			// activating the owner window.
			BeginInvoke(new MethodInvoker(() => {Focus();}));
		}

		protected override void LoadResourceStrings()
		{
			gbDateTime.Text = Languages.GetLanString("IDS_DATE_TIME");
			lblFrom.Text = Languages.GetLanString("IDS_FROM") + ":";
			lblTo.Text = Languages.GetLanString("IDS_TO") + ":";
			gbUsers.Text = Languages.GetLanString("IDS_USERS");
			optAll.Text = Languages.GetLanString("IDS_ALL_USERS");
			optUser.Text = Languages.GetLanString("IDS_INDIVIDUAL_USER");
			optGroup.Text = Languages.GetLanString("IDS_USER_GROUP");
			gbReportType.Text = Languages.GetLanString("IDS_REPORT_TYPE");
			btnSearch.Text = Languages.GetLanString("IDS_SEARCH") + "  ";
			cmdUserPerformanceReport.Text = Languages.GetLanString("IDS_USER_PERFORMANCE_REPORT");
			cmdPrevMonth.Text = Languages.GetLanString("IDS_PREV_MONTH");
			cmdNextMonth.Text = Languages.GetLanString("IDS_NEXT_MONTH");
			lblSearchCriteria.Text = Languages.GetLanString("IDS_SEARCH_CRITERIA");
			lblDateView.Text = Languages.GetLanString("IDS_CALENDAR_VIEW");
			lblSearchResult.Text = Languages.GetLanString("IDS_SEARCH_RESULTS");
		}

		/// <summary>
		/// Image index 1 is the "expand" glyph and 2 is "collapse" in imlSearch. Hiding the table
		/// lets the surrounding layout reclaim its space.
		/// </summary>
		private void BtnDateViewCollapse_Click(object sender, EventArgs e)
		{
			if (_isDateViewCollapsed)
			{
				btnDateViewCollapse.ImageIndex = 2;
				_isDateViewCollapsed = false;
        tableLayoutCalendar.Visible = true;
			}
			else
			{
				btnDateViewCollapse.ImageIndex = 1;
				_isDateViewCollapsed = true;
        tableLayoutCalendar.Visible = false;
			}
		}

		private void BtnSearchCriteriaCollapse_Click(object sender, EventArgs e)
		{
			if (_isSearchCriteriaCollapsed)
			{
				btnSearchCriteriaCollapse.ImageIndex = 2;
				_isSearchCriteriaCollapsed = false;
        tableLayoutCriteria.Visible = true;
			}
			else
			{
				btnSearchCriteriaCollapse.ImageIndex = 1;
				_isSearchCriteriaCollapsed = true;
        tableLayoutCriteria.Visible = false;
			}
		}

		private void CheckNextPrevButtons()
		{
			// GetDisplayRange(true) covers only fully shown months. Prev is enabled only while the
			// from date lies before the first shown day; Next uses the to date and the last shown
			// day the same way.
			cmdPrevMonth.Enabled = dtpFromDate.Value.Date < calReview.GetDisplayRange(true).Start.Date;
			cmdNextMonth.Enabled = dtpToDate.Value.Date > calReview.GetDisplayRange(true).End.Date;
		}

		private void CmdNextMonth_Click(object eventSender, EventArgs eventArgs)
		{
			// Moves one month past the last shown month. If that leaves no later month to reach,
			// the view is set back to the to date.
			calReview.SetDate(calReview.GetDisplayRange(true).End.AddMonths(1));
			CheckNextPrevButtons();
			if (!cmdNextMonth.Enabled) calReview.SetDate(dtpToDate.Value);
		}

		private void CmdPrevMonth_Click(object eventSender, EventArgs eventArgs)
		{
			calReview.SetDate(calReview.GetDisplayRange(true).Start.AddMonths(-1));
			CheckNextPrevButtons();
			if (!cmdPrevMonth.Enabled) calReview.SetDate(dtpFromDate.Value);
		}

		private void CmdUserPerformanceReport_Click(object eventSender, EventArgs eventArgs)
		{
			// Older servers get a message built by filling the three placeholders with the product
			// name, the required version and the server's version. The report is not opened.
			if (m_oServer.Version.CompareTo("7.70.1559") < 0)                                ///Build # For 7.70
			{
				VigilMessageBox.Show(Languages.GetLanString("IDS_FEATURE_REQUIRES_VERSION").Replace("[XXX]", Languages.GetLanString("IDS_VIGIL_DVR")).Replace("[YYY]", "7.70.1559").Replace("[ZZZ]", m_oServer.Version.VersionString), "" + cmdUserPerformanceReport.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			Cursor = Cursors.WaitCursor;
			// The performance window is disposed as soon as its Display call returns.
			using (frmUserPerformanceReport perfReport = new frmUserPerformanceReport(m_oServer))
        perfReport.Display(this);
            
			Cursor = Cursors.Default;
		}

		private void DoDailyUserPerformanceReport()
		{
			// Builds the user list from the radio buttons. All takes every parser row, User takes
			// the combo text, and Group takes the rows whose groupname equals the combo text.
			var usersToGet = new List<string>();
			if (optAll.Checked)
			{
				m_parsUserGroup.MoveFirst();
				while (!m_parsUserGroup.IsEOF())
				{
					usersToGet.Add(m_parsUserGroup.Field("username"));
					m_parsUserGroup.MoveNext();
				}
			}
			else if (optUser.Checked)
			{
				usersToGet.Add(cboUser.Text);
			}
			else
			{
				m_parsUserGroup.MoveFirst();
				while (!m_parsUserGroup.IsEOF())
				{
					if (m_parsUserGroup.Field("groupname") == cboUser.Text)
						usersToGet.Add(m_parsUserGroup.Field("username"));
					m_parsUserGroup.MoveNext();
				}
			}

			// Only the date parts are sent, so the time pickers do not affect this report.
			string dateStart = StartDateTime.ToString("yyyy-MM-dd");
			string dateEnd = EndDateTime.ToString("yyyy-MM-dd");
			lvwDetails.Columns.Add(Languages.GetLanString("IDS_DATE"), 94);
			lvwDetails.Columns.Add(Languages.GetLanString("IDS_USER"), 94);
			lvwDetails.Columns.Add(Languages.GetLanString("IDS_PERFORMANCE"), 94);
			foreach (string user in usersToGet)
			{
				Parser dailyData = CUserAudit.GetDailyUserPerformance(m_oServer, user,
					dateStart, dateEnd, false);
				while (dailyData != null && !dailyData.IsEOF())
				{
					if (DateTime.TryParse(dailyData.Field("day"), out var date))
					{
						double perf = dailyData.Field("perf").ToDoubleWithDefault(NumberFormatInfo.InvariantInfo, 0);
						// Rows are kept only when the percentage rounds above zero. For example,
						// perf 0.004 gives 0.4, which rounds to 0 and is dropped, while 0.006
						// gives 0.6, which rounds to 1 and is listed. Each kept day is also
						// bolded.
						if(Math.Round(perf*100.0, 0) > 0){
							ListViewItem lvItem = lvwDetails.Items.Add(date.ToString("d"));
							lvItem.SubItems.Add(user);
							lvItem.SubItems.Add(perf.ToString("0.00") + "%");
							
							calReview.AddBoldedDate(date);
						}
					}
					dailyData.MoveNext();
				}

			}
			// The sorter is applied once and then removed, so rows added later are not sorted
			// automatically.
			lvwDetails.ListViewItemSorter = new DailyUsageSorter();
			lvwDetails.Sort();
			lvwDetails.ListViewItemSorter = null;
			lvwDetails.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);

			calReview.UpdateBoldedDates();
		}

		private void DtpFromDate_Change(object eventSender, EventArgs eventArgs)
		{
			// If the new start is after the end, the end is moved onto the start. For example,
			// changing the from date to Mar 10 while the to date is Mar 5 sets the to pair to Mar
			// 10 with the from time.
			if (EndDateTime.Subtract(StartDateTime).TotalSeconds < 0 && !m_bDateSyncing)
			{
				m_bDateSyncing = true;
				dtpToDate.Value = dtpFromDate.Value;
				dtpToTime.Value = dtpFromTime.Value;
				m_bDateSyncing = false;
			}

			// Moving the start also moves the calendar's lower bound to the first day of that
			// month and refreshes the navigation buttons.
			calReview.MinDate = new DateTime(dtpFromDate.Value.Year, dtpFromDate.Value.Month, 1);
			calReview.SetDate(dtpFromDate.Value);
			CheckNextPrevButtons();
		}

		private void DtpFromTime_Change(object eventSender, EventArgs eventArgs)
		{
			if (EndDateTime.Subtract(StartDateTime).TotalSeconds < 0 && !m_bDateSyncing)
			{
				m_bDateSyncing = true;
				dtpToDate.Value = dtpFromDate.Value;
				dtpToTime.Value = dtpFromTime.Value;
				m_bDateSyncing = false;
			}
		}

		private void DtpToDate_Change(object eventSender, EventArgs eventArgs)
		{
			// This is the reverse case: an end earlier than the start pulls the start back onto
			// the end.
			if (EndDateTime.Subtract(StartDateTime).TotalSeconds < 0 && !m_bDateSyncing)
			{
				m_bDateSyncing = true;
				dtpFromDate.Value = dtpToDate.Value;
				dtpFromTime.Value = dtpToTime.Value;
				m_bDateSyncing = false;
			}
			calReview.MaxDate = new DateTime(dtpToDate.Value.Year, dtpToDate.Value.Month, DateTime.DaysInMonth(dtpToDate.Value.Year, dtpToDate.Value.Month), 23, 59, 59);
			calReview.SetDate(dtpToDate.Value);
			CheckNextPrevButtons();
		}

		private void DtpToTime_Change(object eventSender, EventArgs eventArgs)
		{
			if (EndDateTime.Subtract(StartDateTime).TotalSeconds < 0 && !m_bDateSyncing)
			{
				m_bDateSyncing = true;
				dtpFromDate.Value = dtpToDate.Value;
				dtpFromTime.Value = dtpToTime.Value;
				m_bDateSyncing = false;
			}
		}

		/// <summary>
		/// The report keyword chooses which columns hold the start and end of each record. Both
		/// search reports use a single date column for both.
		/// </summary>
		private void FillCalendar(string sReportKeyword, Parser pars)
		{
			DateTime dateFrom = DateTime.FromOADate(0.0);
			DateTime dateTo = DateTime.FromOADate(0.0);
			string sColumnNameFrom = "";
			string sColumnNameTo = "";
			switch (sReportKeyword)
			{
				case "TIME_LOGGED_IN":
					sColumnNameFrom = "Login Time";
					sColumnNameTo = "Logoff Time";
					break;
				case "FOOTAGE_VIEWED":
					sColumnNameFrom = "Playback Start";
					sColumnNameTo = "Playback End";
					break;
				case "POS_QUERY":
					sColumnNameFrom = "Search Date";
					sColumnNameTo = "Search Date";
					break;
				case "SEARCHES_DONE":
					sColumnNameFrom = "Search Date";
					sColumnNameTo = "Search Date";
					break;
			}

			if (pars != null)
			{
				pars.MoveFirst();
				while (!pars.IsEOF())
				{
					// An empty field leaves the value from the previous row in place.
					if (pars.Field(sColumnNameFrom) != "")
						dateFrom = DateTime.Parse(pars.Field(sColumnNameFrom));
					if (pars.Field(sColumnNameTo) != "")
						dateTo = DateTime.Parse(pars.Field(sColumnNameTo));
					
					// Bolds every day from the start date to the end date inclusive. For example,
					// a login on Mar 1 at 22:00 with logoff on Mar 3 at 01:00 bolds Mar 1, 2 and
					// 3.
					for (DateTime dtBold = dateFrom.Date; dtBold.Date <= dateTo.Date; dtBold = dtBold.AddDays(1.0))
						calReview.AddBoldedDate(dtBold);
					pars.MoveNext();
				}
				calReview.UpdateBoldedDates();
				// The cursor is rewound because FillListViewFromParser reads the same parser next.
				pars.MoveFirst();
			}
		}

		private void FillListViewFromParser(ListView lvwView, Parser pars)
		{
			ListViewItem lvItem = null;
			string fieldName;
			List<string> fields = new List<string>();

			if (pars == null) return;
			// Column names are read from index 2 until an empty name appears, and "Result" is
			// skipped. Each column's key is the raw name and its header is the localized text,
			// which LvwDetails_DoubleClick relies on.
			int i = 2;
			do
			{
				fieldName = pars.get_FieldName(i);
				if (fieldName != "" & fieldName != "Result")
				{
					lvwView.Columns.Add(fieldName, GetLocallizationFromString(fieldName), 94);
					fields.Add(fieldName);
				}
				i++;
			} while (fieldName != "");
      
      while (!pars.IsEOF())
			{
        for (i = 0; i < fields.Count; i++)
				{	
					string fieldValue = pars.Field(fields[i]);
					if(fieldValue == "")
                        fieldValue = "N/A";
                    else
                    {
                        // Values that parse as a date but not as a time span are reformatted, so
                        // durations such as 01:20:00 stay as sent.
                        if(!TimeSpan.TryParse(fieldValue, out TimeSpan t) && DateTime.TryParse(fieldValue, out DateTime d))
                            fieldValue = CGlobals.FormatDateTime<string>(fieldValue);
                    }
					if (((ListComboBoxItemData<string, int>)cboReportType.SelectedItem).Data == 14680)
					{
						if (i == 2 || i == 5)
						{
							fieldValue = GetLocallizationFromString(fieldValue);
						}
					}
					// The first field starts a new row, and later fields become its subitems.
					if (i == 0)
					{
						lvItem = lvwView.Items.Add(fieldValue);
					}
					else
					{
						lvItem.SubItems.Add(fieldValue);
					}
				}	
				pars.MoveNext();
			}
		}

		/// <summary>
		/// The server's report ids become both the localized caption key and the item data, and the
		/// two client-side entries are appended. A null list returns false, which stops Display.
		/// </summary>
		private bool FillReportCombo()
		{
			cboReportType.Items.Clear();
			Parser pars = CUserAudit.GetReportsComboList(m_oServer);
			if (pars != null)
			{
				while (!pars.IsEOF())
				{
					cboReportType.Items.Add(new ListComboBoxItemData<string, int>
					{
						Item = Languages.GetLanString(VigilLocalization.GetLanguageKey(uint.Parse(pars.Field("ids_report")))),
						Data = NoneExceptionConvert.ToInt32WithDefault(pars.Field("ids_report"), 0)
					});
					pars.MoveNext();
				}

				cboReportType.Items.Add(new ListComboBoxItemData<string, int>
				{
					Item = Languages.GetLanString("IDS_ALL_TYPES_SUMMARY"),
					Data = REPORT_ID_ALL_TYPES_SUMMARY
				});
				cboReportType.Items.Add(new ListComboBoxItemData<string, int>
				{
					Item = Languages.GetLanString("IDS_DAILY_USER_PERFORMANCE"),
					Data = REPORT_ID_DAILY_PERFORMANCE
				});

				cboReportType.SelectedIndex = 0;
				return true;
			}
			return false;
		}

		/// <summary>
		/// In user mode every username is listed. In group mode a group name is added each time it
		/// differs from the previous row's, so only adjacent repeats are collapsed. The combo
		/// itself is sorted.
		/// </summary>
		private void FillUserCombo()
		{
			var currentUser = "";

			if(m_parsUserGroup == null) return;
			cboUser.Items.Clear();
			currentUser = optGroup.Checked? Group : User;
			bool listUsers = currentUser == User;
			m_parsUserGroup.MoveFirst();
			while (!m_parsUserGroup.IsEOF())
			{
				if(listUsers)
					cboUser.Items.Add(m_parsUserGroup.Field("username"));
				else
				{
					if(m_parsUserGroup.Field("groupname") != currentUser)
					{
						currentUser = m_parsUserGroup.Field("groupname");
						cboUser.Items.Add(currentUser);
					}
				}
				m_parsUserGroup.MoveNext();
			}
			cboUser.SelectedIndex = 0;
		}

		/// <summary>
		/// The summary window is closed along with this form.
		/// </summary>
		private void FrmUserUsageReport_FormClosing(object eventSender, FormClosingEventArgs eventArgs)
		{
			if (m_frmSummary != null) m_frmSummary.Close();
			m_frmSummary = null;
		}

		private void FrmUserUsageReport_Resize(object eventSender, EventArgs eventArgs)
		{
			if (WindowState != FormWindowState.Minimized) CheckNextPrevButtons();
		}

		/// <summary>
		/// The help HTML uses dark or light styles to match the current theme and is marked
		/// right-to-left for such languages.
		/// </summary>
		private string GetHelpString()
		{
			string cssColor =
				VigilThemeManager.CurrentTheme == VigilTheme.Dark ? "<style type=\"text/css\">body {background-color: #14151B; font-family: verdana, arial, sans-serif; font-size: 10pt; color: #E6E6E6;} .report_title {font-size: 12pt; font-weight:bold; color:#1E90FF;}</style>" : 
					"<style type=\"text/css\">body {font-family: verdana, arial, sans-serif; font-size: 10pt;} .report_title {font-size: 12pt; font-weight:bold; color:#000080;}</style>";
			
			return "<html><head><meta charset='utf-8'>" + cssColor + "</head><body" + (Languages.IsRightToLeft() ? " dir='rtl'" : "") + ">" +
				"<p class=\"report_title\">" + Languages.GetLanString("IDS_USAGE_REPORT_DESCRIPTIONS") + ":</p>" +
				"<b>" + Languages.GetLanString("IDS_TIME_LOGGED_IN") + ":</b> " + Languages.GetLanString("IDS_TIME_LOGGED_IN_HELP_STRING") +
				"<br><br><b>" + Languages.GetLanString("IDS_FOOTAGE_VIEWED") + ":</b> " + Languages.GetLanString("IDS_FOOTAGE_VIEWED_HELP_STRING") +
				"<br><br><b>" + Languages.GetLanString("IDS_POS_QUERY") + ":</b> " + Languages.GetLanString("IDS_POS_QUERY_HELP_STRING") +
				"<br><br><b>" + Languages.GetLanString("IDS_SEARCHES_DONE") + ":</b> " + Languages.GetLanString("IDS_SEARCHES_DONE_HELP_STRING") +
				"<br><br><b>" + Languages.GetLanString("IDS_ALL_TYPES_SUMMARY") + ":</b> " + Languages.GetLanString("IDS_ALL_TYPES_SUMMARY_HELP_STRING") +
				"<br><br><b>" + Languages.GetLanString("IDS_LOGGED_IN_FAILED") + ":</b> " + Languages.GetLanString("IDS_USER_LOGIN_FAILED_HELP_STRING") +
				"<br><br><b>" + Languages.GetLanString("IDS_DAILY_USER_PERFORMANCE") + ":</b> " + Languages.GetLanString("IDS_DAILY_USER_PERFORMANCE_HELP_STRING") +
				"<br><br><b>" + Languages.GetLanString("IDS_USER_PERFORMANCE_REPORT") + ":</b> " + Languages.GetLanString("IDS_USER_PERFORMANCE_REPORT_HELP_STRING") +
				"<br><br></body></html>";
		}

		/// <summary>
		/// Maps server column names and a few values to localized text. Names without a case are
		/// returned unchanged.
		/// </summary>
		private string GetLocallizationFromString(string sLocal)
		{
			string sLan = sLocal;
			switch (sLocal)
			{
				case User:
					sLan = Languages.GetLanString("IDS_USER");
					break;
				case "Login Time":
					sLan = Languages.GetLanString("IDS_LOGIN_TIME");
					break;
				case "Date From":
					sLan = Languages.GetLanString("IDS_DATE_FROM");
					break;
				case "Date To":
					sLan = Languages.GetLanString("IDS_DATE_TO");
					break;
				case "Camera Names":
					sLan = Languages.GetLanString("IDS_CAMERANAMES");
					break;
				case "Footage Type":
					sLan = Languages.GetLanString("IDS_FOOTAGE_TYPE");
					break;
				case "Footage Start":
					sLan = Languages.GetLanString("IDS_FOOTAGE_START");
					break;
				case "Footage End":
					sLan = Languages.GetLanString("IDS_FOOTAGE_END");
					break;
				case "Camera Numbers":
					sLan = Languages.GetLanString("IDS_CAMERA_NUMBERS");
					break;
				case "Total Time Watched":
					sLan = Languages.GetLanString("IDS_TOTAL_TIME_WATCHED");
					break;
				case "Frames Watched":
					sLan = Languages.GetLanString("IDS_FRAMES_WATCHED");
					break;
				case "Time Idle":
					sLan = Languages.GetLanString("IDS_IDLE_TIME");
					break;
				case "Total Time":
					sLan = Languages.GetLanString("IDS_TOTAL_TIME");
					break;
				case "Logoff Time":
					sLan = Languages.GetLanString("IDS_LOGOFF_TIME");
					break;
				case "Active Time":
					sLan = Languages.GetLanString("IDS_ACTIVE_TIME");
					break;
				case "Item":
					sLan = Languages.GetLanString("IDS_POSITEM");
					break;
				case "Code":
					sLan = Languages.GetLanString("IDS_POSCODE");
					break;
				case "RegisterNo":
					sLan = Languages.GetLanString("IDS_REGISTERNUMBER");
					break;
				case "Cashier":
					sLan = Languages.GetLanString("IDS_CASHIER");
					break;
				case "MinValue":
					sLan = Languages.GetLanString("IDS_MIN_VALUE");
					break;
				case "MaxValue":
					sLan = Languages.GetLanString("IDS_MAX_VALUE");
					break;
				case "Quantity":
					sLan = Languages.GetLanString("IDS_QUANTITY");
					break;
				case "Playback Start":
					sLan = Languages.GetLanString("IDS_PLAYBACK_START");
					break;
				case "Playback End":
					sLan = Languages.GetLanString("IDS_PLAYBACK_END");
					break;
				case "Search Date":
					sLan = Languages.GetLanString("IDS_SEARCH_DATE");
					break;
				case "All":
					sLan = Languages.GetLanString("IDS_ALL_CAPTION");
					break;
				case "Alarm":
					sLan = Languages.GetLanString("IDS_ALARM");
					break;
				case "Constant":
					sLan = Languages.GetLanString("IDS_CONSTANT");
					break;
				case "Motion":
					sLan = Languages.GetLanString("IDS_MOTION");
					break;
				case "ReceiptNo":
					sLan = Languages.GetLanString("IDS_POSRECEIPTNUM");
					break;
			}
			return sLan;
		}

		/// <summary>
		/// Callers must call this before reading m_bGroupReport. An empty string stands for all
		/// users.
		/// </summary>
		private string GetUserOrGroup()
		{
			m_bGroupReport = optGroup.Checked || optAll.Checked;
			return optAll.Checked ? "" : cboUser.Text;
		}

		/// <summary>
		/// Acts only on the login-session report, recognised by its first three column keys. The
		/// selected session is opened in the summary window, and a missing logoff ("N/A") is
		/// replaced by the current server-adjusted time.
		/// </summary>
		private void LvwDetails_DoubleClick(object eventSender, EventArgs eventArgs)
		{
			if (lvwDetails.FocusedItem != null && lvwDetails.Columns.Count > 2 &&
			    lvwDetails.Columns[0].Name == User && lvwDetails.Columns[1].Name == "Login Time" &&
			    lvwDetails.Columns[2].Name == "Logoff Time")
			{
				string user = lvwDetails.FocusedItem.Text;
				DateTime loginTime = DateTime.Parse(lvwDetails.FocusedItem.SubItems[1].Text);
				DateTime logoffTime;
				if (lvwDetails.FocusedItem.SubItems[2].Text == null || lvwDetails.FocusedItem.SubItems[2].Text == "N/A")
				{
					logoffTime = DateTime.Now.AddSeconds(m_oServer.ServerTimeDiff);
				}
				else
				{
					logoffTime = DateTime.Parse(lvwDetails.FocusedItem.SubItems[2].Text);
				}
				LocalServices.UserSummary.Show(m_frmParent, m_oServer, user, loginTime, logoffTime, false, false, true, true);
			}
		}

		/// <summary>
		/// Unchecking a radio button also raises CheckedChanged, so the combo is refilled only for
		/// the button that became checked.
		/// </summary>
		private void OptGroup_CheckedChanged(object eventSender, EventArgs eventArgs)
		{
			if (eventSender is RadioButton radioButton && radioButton.Checked)
			{
				FillUserCombo();
			}
		}

		private void OptUser_CheckedChanged(object eventSender, EventArgs eventArgs)
		{
			if (eventSender is RadioButton && ((RadioButton)eventSender).Checked)
			{
				FillUserCombo();
			}
		}

		private void TbSearch_ButtonClick(object eventSender, EventArgs eventArgs)
		{
			// Results, columns and bolded days from the previous search are cleared before the
			// chosen report fills them again.
			Application.UseWaitCursor = true;
			Cursor = Cursors.WaitCursor;
			LocalServices.BusyAnimation.Show(Program.MainForm);
			lvwDetails.Items.Clear();
			lvwDetails.Columns.Clear();
			calReview.RemoveAllBoldedDates();
			switch (((ListComboBoxItemData<string, int>)cboReportType.SelectedItem).Data)
			{
				case REPORT_ID_ALL_TYPES_SUMMARY: //Summary
					LocalServices.UserSummary.Show(m_frmParent, m_oServer, optAll.Checked ? "" : cboUser.Text, StartDateTime, EndDateTime, false, optGroup.Checked || optAll.Checked, true, true);
					break;
				case REPORT_ID_DAILY_PERFORMANCE: //Daily User Performance Report
					DoDailyUserPerformanceReport();
					break;
				default:
					GenerateReport();
					break;
			}
			LocalServices.BusyAnimation.Hide();
			Application.UseWaitCursor = false;
			Cursor = Cursors.Default;
		}

		/// <summary>
		/// The help page can only be written once the about:blank navigation started in the Shown
		/// handler has produced a document.
		/// </summary>
		private void TxtDescription_Navigated(object eventSender, WebBrowserNavigatedEventArgs eventArgs)
		{
			if (txtDescription.Document != null) txtDescription.Document.Write(GetHelpString());
		}

		/// <summary>
		/// If the combo is empty, report id 0 and a null parser are passed on, and both fill
		/// methods do nothing with a null parser.
		/// </summary>
		private void GenerateReport()
		{
			Parser pars = null;
			int iReportID = 0;
			if (cboReportType.Items.Count > 0)
			{
				iReportID = ((ListComboBoxItemData<string, int>)cboReportType.SelectedItem).Data;
				pars = CUserAudit.GetReportData(m_oServer, GetUserOrGroup(), iReportID, StartDateTime, EndDateTime, m_bGroupReport);
			}
			FillCalendar(CUserAudit.GetReportTypeKeyword(m_oServer, iReportID), pars);
			FillListViewFromParser(lvwDetails, pars);
			lvwDetails.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
		}

    private void PnlTitleSearchCriteria_Click(object sender, EventArgs e)
    {
      btnSearchCriteriaCollapse.PerformClick();
    }

    private void PnlTitleReviewCriteria_Click(object sender, EventArgs e)
    {
      btnDateViewCollapse.PerformClick();
    }

    private void OptAll_CheckedChanged(object sender, EventArgs e)
    {
      cboUser.Enabled = !optAll.Checked;
    }

    private void FrmUserUsageReport_Shown(object sender, EventArgs e)
    {
      txtDescription.Navigate(new Uri("about:blank"));
    }

    private void FrmUserUsageReport_Load(object sender, EventArgs e)
    {
      CenterToParent();
    }

    /// <summary>
    /// The three title bars and their labels and buttons share the collapse-button color with black
    /// text. The search button's image is reloaded for the active theme.
    /// </summary>
    protected override void LoadResourceIcons()
    {
	    Icon = VigilThemeManager.LoadResourceIcon(Icon, "report_ico");
      VigilThemeManager.LoadResourceIconsForImageList(ref imlSearch);
      
      pnlTitleSearchCriteria.BackColor = ClassicThemePaint.CollapseButtonBackColor;
      lblSearchCriteria.BackColor = pnlTitleSearchCriteria.BackColor;
      lblSearchCriteria.ForeColor = Color.Black;
      btnSearchCriteriaCollapse.BackColor =  pnlTitleSearchCriteria.BackColor;
      
      pnlTitleReviewCriteria.BackColor = ClassicThemePaint.CollapseButtonBackColor;
      lblDateView.BackColor = pnlTitleReviewCriteria.BackColor;
      lblDateView.ForeColor = Color.Black;
      btnDateViewCollapse.BackColor = pnlTitleReviewCriteria.BackColor;
      
      pnlTitleSearchResult.BackColor = ClassicThemePaint.CollapseButtonBackColor;
      lblSearchResult.BackColor = pnlTitleSearchResult.BackColor;
      lblSearchResult.ForeColor = Color.Black;

      btnSearch.Image = VigilThemeManager.LoadResourceIcon(btnSearch.Image, "search2", IconSizeType.Small);
    }

		/// <summary>
		/// Main layout rows, top to bottom: criteria title, criteria table, calendar title,
		/// calendar table, results title and the list view. The list view takes the remaining
		/// height, and the help browser is docked on the right.
		/// </summary>
		[DebuggerStepThrough]
		private void InitializeComponent()
		{
			components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(frmUserUsageReport));
			cmdUserPerformanceReport = new Button();
			imlSearch = new ImageList(components);
			btnSearch = new Button();
			cboReportType = new VigilComboBox();
			Line1 = new Label();
			optAll = new RadioButton();
			optGroup = new RadioButton();
			optUser = new RadioButton();
			cboUser = new VigilComboBox();
			lblTo = new Label();
			lblFrom = new Label();
			cmdPrevMonth = new Button();
			cmdNextMonth = new Button();
			calReview = new MonthCalendar();
			lvwDetails = new VigilListView();
			gbReportType = new GroupBox();
			flowLayoutPanel2 = new FlowLayoutPanel();
			gbUsers = new GroupBox();
			flowLayoutPanel1 = new FlowLayoutPanel();
			gbDateTime = new GroupBox();
			tableLayoutPanel1 = new TableLayoutPanel();
			dtpToTime = new DateTimePicker();
			dtpToDate = new CustomDateTimePicker();
			dtpFromDate = new CustomDateTimePicker();
			dtpFromTime = new DateTimePicker();
			tableMain = new TableLayoutPanel();
			tableLayoutCalendar = new TableLayoutPanel();
			tableLayoutCriteria = new TableLayoutPanel();
			pnlTitleSearchCriteria = new Panel();
			btnSearchCriteriaCollapse = new Button();
			lblSearchCriteria = new Label();
			pnlTitleReviewCriteria = new Panel();
			btnDateViewCollapse = new Button();
			lblDateView = new Label();
			pnlTitleSearchResult = new Panel();
			lblSearchResult = new Label();
			txtDescription = new WebBrowser();
			gbReportType.SuspendLayout();
			flowLayoutPanel2.SuspendLayout();
			gbUsers.SuspendLayout();
			flowLayoutPanel1.SuspendLayout();
			gbDateTime.SuspendLayout();
			tableLayoutPanel1.SuspendLayout();
			tableMain.SuspendLayout();
			tableLayoutCalendar.SuspendLayout();
			tableLayoutCriteria.SuspendLayout();
			pnlTitleSearchCriteria.SuspendLayout();
			pnlTitleReviewCriteria.SuspendLayout();
			pnlTitleSearchResult.SuspendLayout();
			SuspendLayout();
			// 
			// cmdUserPerformanceReport
			// 
			cmdUserPerformanceReport.Anchor = AnchorStyles.Left;
			cmdUserPerformanceReport.AutoSize = true;
			cmdUserPerformanceReport.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			cmdUserPerformanceReport.BackColor = SystemColors.Control;
			cmdUserPerformanceReport.Cursor = Cursors.Default;
			cmdUserPerformanceReport.FlatStyle = FlatStyle.System;
			cmdUserPerformanceReport.ForeColor = SystemColors.ControlText;
			cmdUserPerformanceReport.Location = new Point(359, 3);
			cmdUserPerformanceReport.Name = "cmdUserPerformanceReport";
			cmdUserPerformanceReport.RightToLeft = RightToLeft.No;
			cmdUserPerformanceReport.Size = new Size(149, 22);
			cmdUserPerformanceReport.TabIndex = 18;
			cmdUserPerformanceReport.Text = "_User Performance Report";
			cmdUserPerformanceReport.TextImageRelation = TextImageRelation.ImageAboveText;
			cmdUserPerformanceReport.UseVisualStyleBackColor = false;
			cmdUserPerformanceReport.Click += new EventHandler(CmdUserPerformanceReport_Click);
			// 
			// imlSearch
			// 
			imlSearch.ImageStream = (ImageListStreamer)resources.GetObject("imlSearch.ImageStream");
			imlSearch.TransparentColor = Color.Silver;
			imlSearch.Images.SetKeyName(0, "search");
			imlSearch.Images.SetKeyName(1, "expand");
			imlSearch.Images.SetKeyName(2, "collapse");
			// 
			// btnSearch
			// 
			btnSearch.Anchor = AnchorStyles.Left;
			btnSearch.AutoSize = true;
			btnSearch.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			btnSearch.BackgroundImageLayout = ImageLayout.None;
			btnSearch.Image = Resources.search_16;
			btnSearch.Location = new Point(265, 3);
			btnSearch.Name = "btnSearch";
			btnSearch.Size = new Size(81, 23);
			btnSearch.TabIndex = 19;
			btnSearch.Text = "_Search   ";
			btnSearch.TextAlign = ContentAlignment.MiddleLeft;
			btnSearch.TextImageRelation = TextImageRelation.ImageBeforeText;
			btnSearch.Click += new EventHandler(TbSearch_ButtonClick);
			// 
			// cboReportType
			// 
			cboReportType.Anchor = AnchorStyles.Left;
			cboReportType.BackColor = SystemColors.Window;
			cboReportType.Cursor = Cursors.Default;
			cboReportType.DropDownStyle = ComboBoxStyle.DropDownList;
			cboReportType.ForeColor = SystemColors.WindowText;
			cboReportType.Items.AddRange(new object[] { "Time Logged In" });
			cboReportType.Location = new Point(3, 4);
			cboReportType.Name = "cboReportType";
			cboReportType.RightToLeft = RightToLeft.No;
			cboReportType.Size = new Size(256, 21);
			cboReportType.TabIndex = 14;
			// 
			// Line1
			// 
			Line1.Anchor = AnchorStyles.Left;
			Line1.BackColor = SystemColors.InactiveCaption;
			Line1.Enabled = false;
			Line1.Location = new Point(352, 2);
			Line1.Name = "Line1";
			Line1.Size = new Size(1, 24);
			Line1.TabIndex = 20;
			// 
			// optAll
			// 
			optAll.AutoSize = true;
			optAll.BackColor = SystemColors.Control;
			optAll.Cursor = Cursors.Default;
			optAll.FlatStyle = FlatStyle.System;
			optAll.ForeColor = SystemColors.ControlText;
			optAll.Location = new Point(3, 3);
			optAll.Name = "optAll";
			optAll.RightToLeft = RightToLeft.No;
			optAll.Size = new Size(78, 18);
			optAll.TabIndex = 19;
			optAll.TabStop = true;
			optAll.Text = "_All Users";
			optAll.UseVisualStyleBackColor = false;
			optAll.CheckedChanged += new EventHandler(OptAll_CheckedChanged);
			// 
			// optGroup
			// 
			optGroup.AutoSize = true;
			optGroup.BackColor = SystemColors.Control;
			optGroup.Cursor = Cursors.Default;
			optGroup.FlatStyle = FlatStyle.System;
			optGroup.ForeColor = SystemColors.ControlText;
			optGroup.Location = new Point(201, 3);
			optGroup.Name = "optGroup";
			optGroup.RightToLeft = RightToLeft.No;
			optGroup.Size = new Size(91, 18);
			optGroup.TabIndex = 4;
			optGroup.TabStop = true;
			optGroup.Text = "_User Group";
			optGroup.UseVisualStyleBackColor = false;
			optGroup.CheckedChanged += new EventHandler(OptGroup_CheckedChanged);
			// 
			// optUser
			// 
			optUser.AutoSize = true;
			optUser.BackColor = SystemColors.Control;
			optUser.Checked = true;
			optUser.Cursor = Cursors.Default;
			optUser.FlatStyle = FlatStyle.System;
			optUser.ForeColor = SystemColors.ControlText;
			optUser.Location = new Point(87, 3);
			optUser.Name = "optUser";
			optUser.RightToLeft = RightToLeft.No;
			optUser.Size = new Size(108, 18);
			optUser.TabIndex = 11;
			optUser.TabStop = true;
			optUser.Text = "_Individual User";
			optUser.UseVisualStyleBackColor = false;
			optUser.CheckedChanged += new EventHandler(OptUser_CheckedChanged);
			// 
			// cboUser
			// 
			cboUser.BackColor = SystemColors.Window;
			cboUser.Cursor = Cursors.Default;
			cboUser.DropDownStyle = ComboBoxStyle.DropDownList;
			cboUser.ForeColor = SystemColors.WindowText;
			cboUser.Location = new Point(298, 1);
			cboUser.Margin = new Padding(3, 1, 3, 3);
			cboUser.Name = "cboUser";
			cboUser.RightToLeft = RightToLeft.No;
			cboUser.Size = new Size(111, 21);
			cboUser.Sorted = true;
			cboUser.TabIndex = 12;
			// 
			// lblTo
			// 
			lblTo.Anchor = AnchorStyles.Left;
			lblTo.AutoSize = true;
			lblTo.BackColor = SystemColors.Control;
			lblTo.Cursor = Cursors.Default;
			lblTo.FlatStyle = FlatStyle.System;
			lblTo.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			lblTo.ForeColor = SystemColors.ControlText;
			lblTo.Location = new Point(3, 38);
			lblTo.Name = "lblTo";
			lblTo.RightToLeft = RightToLeft.No;
			lblTo.Size = new Size(26, 13);
			lblTo.TabIndex = 10;
			lblTo.Text = "_To";
			// 
			// lblFrom
			// 
			lblFrom.Anchor = AnchorStyles.Left;
			lblFrom.AutoSize = true;
			lblFrom.BackColor = SystemColors.Control;
			lblFrom.Cursor = Cursors.Default;
			lblFrom.FlatStyle = FlatStyle.System;
			lblFrom.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			lblFrom.ForeColor = SystemColors.ControlText;
			lblFrom.Location = new Point(3, 8);
			lblFrom.Name = "lblFrom";
			lblFrom.RightToLeft = RightToLeft.No;
			lblFrom.Size = new Size(36, 13);
			lblFrom.TabIndex = 9;
			lblFrom.Text = "_From";
			// 
			// cmdPrevMonth
			// 
			cmdPrevMonth.Anchor = AnchorStyles.Right;
			cmdPrevMonth.AutoSize = true;
			cmdPrevMonth.BackColor = SystemColors.Control;
			cmdPrevMonth.Cursor = Cursors.Default;
			cmdPrevMonth.FlatStyle = FlatStyle.System;
			cmdPrevMonth.ForeColor = SystemColors.ControlText;
			cmdPrevMonth.Location = new Point(518, 165);
			cmdPrevMonth.Name = "cmdPrevMonth";
			cmdPrevMonth.RightToLeft = RightToLeft.No;
			cmdPrevMonth.Size = new Size(85, 23);
			cmdPrevMonth.TabIndex = 16;
			cmdPrevMonth.Text = "_Prev Month";
			cmdPrevMonth.TextImageRelation = TextImageRelation.ImageAboveText;
			cmdPrevMonth.UseVisualStyleBackColor = false;
			cmdPrevMonth.Click += new EventHandler(CmdPrevMonth_Click);
			// 
			// cmdNextMonth
			// 
			cmdNextMonth.Anchor = AnchorStyles.Right;
			cmdNextMonth.AutoSize = true;
			cmdNextMonth.BackColor = SystemColors.Control;
			cmdNextMonth.Cursor = Cursors.Default;
			cmdNextMonth.FlatStyle = FlatStyle.System;
			cmdNextMonth.ForeColor = SystemColors.ControlText;
			cmdNextMonth.Location = new Point(609, 165);
			cmdNextMonth.Name = "cmdNextMonth";
			cmdNextMonth.RightToLeft = RightToLeft.No;
			cmdNextMonth.Size = new Size(85, 23);
			cmdNextMonth.TabIndex = 15;
			cmdNextMonth.Text = "_Next Month";
			cmdNextMonth.TextImageRelation = TextImageRelation.ImageAboveText;
			cmdNextMonth.UseVisualStyleBackColor = false;
			cmdNextMonth.Click += new EventHandler(CmdNextMonth_Click);
			// 
			// calReview
			// 
			calReview.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			calReview.BackColor = Color.White;
			calReview.CalendarDimensions = new Size(3, 1);
			tableLayoutCalendar.SetColumnSpan(calReview, 2);
			calReview.Enabled = false;
			calReview.Location = new Point(0, 0);
			calReview.Margin = new Padding(0);
			calReview.MaxSelectionCount = 365;
			calReview.Name = "calReview";
			calReview.ScrollChange = 1;
			calReview.ShowToday = false;
			calReview.ShowTodayCircle = false;
			calReview.TabIndex = 17;
			calReview.Tag = "DONT_REDRAW";
			// 
			// lvwDetails
			// 
			lvwDetails.BackColor = SystemColors.Window;
			lvwDetails.BorderStyle = BorderStyle.FixedSingle;
			lvwDetails.Dock = DockStyle.Fill;
			lvwDetails.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			lvwDetails.ForeColor = SystemColors.WindowText;
			lvwDetails.FullRowSelect = true;
			lvwDetails.GridLines = true;
			lvwDetails.HideSelection = false;
			lvwDetails.Location = new Point(3, 422);
			lvwDetails.MultiSelect = false;
			lvwDetails.Name = "lvwDetails";
			lvwDetails.OwnerDraw = true;
			lvwDetails.Size = new Size(697, 146);
			lvwDetails.TabIndex = 2;
			lvwDetails.UseCompatibleStateImageBehavior = false;
			lvwDetails.View = View.Details;
			lvwDetails.DoubleClick += new EventHandler(LvwDetails_DoubleClick);
			// 
			// gbReportType
			// 
			gbReportType.AutoSize = true;
			gbReportType.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			tableLayoutCriteria.SetColumnSpan(gbReportType, 2);
			gbReportType.Controls.Add(flowLayoutPanel2);
			gbReportType.Dock = DockStyle.Fill;
			gbReportType.Location = new Point(3, 89);
			gbReportType.Name = "gbReportType";
			gbReportType.Size = new Size(691, 49);
			gbReportType.TabIndex = 13;
			gbReportType.TabStop = false;
			gbReportType.Text = "_Report Type";
			// 
			// flowLayoutPanel2
			// 
			flowLayoutPanel2.AutoSize = true;
			flowLayoutPanel2.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			flowLayoutPanel2.Controls.Add(cboReportType);
			flowLayoutPanel2.Controls.Add(btnSearch);
			flowLayoutPanel2.Controls.Add(Line1);
			flowLayoutPanel2.Controls.Add(cmdUserPerformanceReport);
			flowLayoutPanel2.Dock = DockStyle.Fill;
			flowLayoutPanel2.Location = new Point(3, 17);
			flowLayoutPanel2.Name = "flowLayoutPanel2";
			flowLayoutPanel2.Size = new Size(685, 29);
			flowLayoutPanel2.TabIndex = 25;
			flowLayoutPanel2.WrapContents = false;
			// 
			// gbUsers
			// 
			gbUsers.AutoSize = true;
			gbUsers.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			gbUsers.Controls.Add(flowLayoutPanel1);
			gbUsers.Dock = DockStyle.Fill;
			gbUsers.Location = new Point(271, 3);
			gbUsers.Name = "gbUsers";
			gbUsers.Size = new Size(423, 80);
			gbUsers.TabIndex = 12;
			gbUsers.TabStop = false;
			gbUsers.Text = "_Users";
			// 
			// flowLayoutPanel1
			// 
			flowLayoutPanel1.AutoSize = true;
			flowLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			flowLayoutPanel1.Controls.Add(optAll);
			flowLayoutPanel1.Controls.Add(optUser);
			flowLayoutPanel1.Controls.Add(optGroup);
			flowLayoutPanel1.Controls.Add(cboUser);
			flowLayoutPanel1.Dock = DockStyle.Fill;
			flowLayoutPanel1.Location = new Point(3, 17);
			flowLayoutPanel1.Name = "flowLayoutPanel1";
			flowLayoutPanel1.Size = new Size(417, 60);
			flowLayoutPanel1.TabIndex = 20;
			flowLayoutPanel1.WrapContents = false;
			// 
			// gbDateTime
			// 
			gbDateTime.AutoSize = true;
			gbDateTime.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			gbDateTime.Controls.Add(tableLayoutPanel1);
			gbDateTime.Dock = DockStyle.Fill;
			gbDateTime.Location = new Point(3, 3);
			gbDateTime.Name = "gbDateTime";
			gbDateTime.Size = new Size(262, 80);
			gbDateTime.TabIndex = 11;
			gbDateTime.TabStop = false;
			gbDateTime.Text = "Date / Time";
			// 
			// tableLayoutPanel1
			// 
			tableLayoutPanel1.AutoSize = true;
			tableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			tableLayoutPanel1.ColumnCount = 3;
			tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
			tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
			tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
			tableLayoutPanel1.Controls.Add(lblTo, 0, 1);
			tableLayoutPanel1.Controls.Add(dtpToTime, 2, 1);
			tableLayoutPanel1.Controls.Add(lblFrom, 0, 0);
			tableLayoutPanel1.Controls.Add(dtpToDate, 1, 1);
			tableLayoutPanel1.Controls.Add(dtpFromDate, 1, 0);
			tableLayoutPanel1.Controls.Add(dtpFromTime, 2, 0);
			tableLayoutPanel1.Dock = DockStyle.Fill;
			tableLayoutPanel1.Location = new Point(3, 17);
			tableLayoutPanel1.Name = "tableLayoutPanel1";
			tableLayoutPanel1.RowCount = 2;
			tableLayoutPanel1.RowStyles.Add(new RowStyle());
			tableLayoutPanel1.RowStyles.Add(new RowStyle());
			tableLayoutPanel1.Size = new Size(256, 60);
			tableLayoutPanel1.TabIndex = 24;
			// 
			// dtpToTime
			// 
			dtpToTime.Anchor = AnchorStyles.Left;
			dtpToTime.Format = DateTimePickerFormat.Time;
			dtpToTime.Location = new Point(152, 33);
			dtpToTime.MinimumSize = new Size(4, 24);
			dtpToTime.Name = "dtpToTime";
			dtpToTime.ShowUpDown = true;
			dtpToTime.Size = new Size(101, 24);
			dtpToTime.TabIndex = 14;
			dtpToTime.ValueChanged += new EventHandler(DtpToTime_Change);
			// 
			// dtpToDate
			// 
			dtpToDate.Anchor = AnchorStyles.Left;
			dtpToDate.Format = DateTimePickerFormat.Short;
			dtpToDate.Location = new Point(45, 33);
			dtpToDate.MinimumSize = new Size(4, 24);
			dtpToDate.Name = "dtpToDate";
			dtpToDate.Size = new Size(101, 24);
			dtpToDate.TabIndex = 13;
			dtpToDate.ValueChanged += new EventHandler(DtpToDate_Change);
			// 
			// dtpFromDate
			// 
			dtpFromDate.Anchor = AnchorStyles.Left;
			dtpFromDate.Format = DateTimePickerFormat.Short;
			dtpFromDate.Location = new Point(45, 3);
			dtpFromDate.MinimumSize = new Size(4, 24);
			dtpFromDate.Name = "dtpFromDate";
			dtpFromDate.Size = new Size(101, 24);
			dtpFromDate.TabIndex = 11;
			dtpFromDate.ValueChanged += new EventHandler(DtpFromDate_Change);
			// 
			// dtpFromTime
			// 
			dtpFromTime.Anchor = AnchorStyles.Left;
			dtpFromTime.Format = DateTimePickerFormat.Time;
			dtpFromTime.Location = new Point(152, 3);
			dtpFromTime.MinimumSize = new Size(4, 24);
			dtpFromTime.Name = "dtpFromTime";
			dtpFromTime.ShowUpDown = true;
			dtpFromTime.Size = new Size(101, 24);
			dtpFromTime.TabIndex = 12;
			dtpFromTime.ValueChanged += new EventHandler(DtpFromTime_Change);
			// 
			// tableMain
			// 
			tableMain.AutoSize = true;
			tableMain.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			tableMain.ColumnCount = 1;
			tableMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			tableMain.Controls.Add(tableLayoutCalendar, 0, 3);
			tableMain.Controls.Add(tableLayoutCriteria, 0, 1);
			tableMain.Controls.Add(lvwDetails, 0, 5);
			tableMain.Controls.Add(pnlTitleSearchCriteria, 0, 0);
			tableMain.Controls.Add(pnlTitleReviewCriteria, 0, 2);
			tableMain.Controls.Add(pnlTitleSearchResult, 0, 4);
			tableMain.Dock = DockStyle.Fill;
			tableMain.Location = new Point(8, 8);
			tableMain.Name = "tableMain";
			tableMain.RowCount = 6;
			tableMain.RowStyles.Add(new RowStyle());
			tableMain.RowStyles.Add(new RowStyle());
			tableMain.RowStyles.Add(new RowStyle());
			tableMain.RowStyles.Add(new RowStyle());
			tableMain.RowStyles.Add(new RowStyle());
			tableMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			tableMain.Size = new Size(703, 571);
			tableMain.TabIndex = 23;
			// 
			// tableLayoutCalendar
			// 
			tableLayoutCalendar.AutoSize = true;
			tableLayoutCalendar.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			tableLayoutCalendar.BackColor = Color.White;
			tableLayoutCalendar.ColumnCount = 2;
			tableLayoutCalendar.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			tableLayoutCalendar.ColumnStyles.Add(new ColumnStyle());
			tableLayoutCalendar.Controls.Add(cmdNextMonth, 1, 1);
			tableLayoutCalendar.Controls.Add(cmdPrevMonth, 0, 1);
			tableLayoutCalendar.Controls.Add(calReview, 0, 0);
			tableLayoutCalendar.Dock = DockStyle.Fill;
			tableLayoutCalendar.Location = new Point(3, 200);
			tableLayoutCalendar.Name = "tableLayoutCalendar";
			tableLayoutCalendar.RowCount = 2;
			tableLayoutCalendar.RowStyles.Add(new RowStyle());
			tableLayoutCalendar.RowStyles.Add(new RowStyle());
			tableLayoutCalendar.Size = new Size(697, 191);
			tableLayoutCalendar.TabIndex = 24;
			// 
			// tableLayoutCriteria
			// 
			tableLayoutCriteria.AutoSize = true;
			tableLayoutCriteria.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			tableLayoutCriteria.ColumnCount = 2;
			tableLayoutCriteria.ColumnStyles.Add(new ColumnStyle());
			tableLayoutCriteria.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			tableLayoutCriteria.Controls.Add(gbReportType, 0, 1);
			tableLayoutCriteria.Controls.Add(gbDateTime, 0, 0);
			tableLayoutCriteria.Controls.Add(gbUsers, 1, 0);
			tableLayoutCriteria.Dock = DockStyle.Fill;
			tableLayoutCriteria.Location = new Point(3, 28);
			tableLayoutCriteria.Name = "tableLayoutCriteria";
			tableLayoutCriteria.RowCount = 2;
			tableLayoutCriteria.RowStyles.Add(new RowStyle());
			tableLayoutCriteria.RowStyles.Add(new RowStyle());
			tableLayoutCriteria.Size = new Size(697, 141);
			tableLayoutCriteria.TabIndex = 24;
			// 
			// pnlTitleSearchCriteria
			// 
			pnlTitleSearchCriteria.AutoSize = true;
			pnlTitleSearchCriteria.BackColor = Color.FromArgb(63, 65, 74);
			pnlTitleSearchCriteria.Controls.Add(btnSearchCriteriaCollapse);
			pnlTitleSearchCriteria.Controls.Add(lblSearchCriteria);
			pnlTitleSearchCriteria.Cursor = Cursors.Hand;
			pnlTitleSearchCriteria.Dock = DockStyle.Top;
			pnlTitleSearchCriteria.Location = new Point(3, 3);
			pnlTitleSearchCriteria.Name = "pnlTitleSearchCriteria";
			pnlTitleSearchCriteria.Size = new Size(697, 19);
			pnlTitleSearchCriteria.TabIndex = 22;
			pnlTitleSearchCriteria.Tag = "DONT_REDRAW";
			pnlTitleSearchCriteria.Click += new EventHandler(PnlTitleSearchCriteria_Click);
			// 
			// btnSearchCriteriaCollapse
			// 
			btnSearchCriteriaCollapse.Dock = DockStyle.Right;
			btnSearchCriteriaCollapse.FlatAppearance.BorderSize = 0;
			btnSearchCriteriaCollapse.FlatStyle = FlatStyle.Flat;
			btnSearchCriteriaCollapse.ImageIndex = 2;
			btnSearchCriteriaCollapse.ImageList = imlSearch;
			btnSearchCriteriaCollapse.Location = new Point(672, 0);
			btnSearchCriteriaCollapse.Name = "btnSearchCriteriaCollapse";
			btnSearchCriteriaCollapse.Size = new Size(25, 19);
			btnSearchCriteriaCollapse.TabIndex = 1;
			btnSearchCriteriaCollapse.TabStop = false;
			btnSearchCriteriaCollapse.Tag = "DONT_REDRAW_ANY";
			btnSearchCriteriaCollapse.UseVisualStyleBackColor = true;
			btnSearchCriteriaCollapse.Click += new EventHandler(BtnSearchCriteriaCollapse_Click);
			// 
			// lblSearchCriteria
			// 
			lblSearchCriteria.AutoSize = true;
			lblSearchCriteria.Location = new Point(0, 3);
			lblSearchCriteria.Margin = new Padding(3);
			lblSearchCriteria.Name = "lblSearchCriteria";
			lblSearchCriteria.Size = new Size(84, 13);
			lblSearchCriteria.TabIndex = 0;
			lblSearchCriteria.Tag = "DONT_REDRAW";
			lblSearchCriteria.Text = "_Search Criteria";
			lblSearchCriteria.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// pnlTitleReviewCriteria
			// 
			pnlTitleReviewCriteria.AutoSize = true;
			pnlTitleReviewCriteria.BackColor = Color.FromArgb(63, 65, 74);
			pnlTitleReviewCriteria.Controls.Add(btnDateViewCollapse);
			pnlTitleReviewCriteria.Controls.Add(lblDateView);
			pnlTitleReviewCriteria.Cursor = Cursors.Hand;
			pnlTitleReviewCriteria.Dock = DockStyle.Top;
			pnlTitleReviewCriteria.Location = new Point(3, 175);
			pnlTitleReviewCriteria.Name = "pnlTitleReviewCriteria";
			pnlTitleReviewCriteria.Size = new Size(697, 19);
			pnlTitleReviewCriteria.TabIndex = 23;
			pnlTitleReviewCriteria.Tag = "DONT_REDRAW";
			pnlTitleReviewCriteria.Click += new EventHandler(PnlTitleReviewCriteria_Click);
			// 
			// btnDateViewCollapse
			// 
			btnDateViewCollapse.Dock = DockStyle.Right;
			btnDateViewCollapse.FlatAppearance.BorderSize = 0;
			btnDateViewCollapse.FlatStyle = FlatStyle.Flat;
			btnDateViewCollapse.ImageIndex = 2;
			btnDateViewCollapse.ImageList = imlSearch;
			btnDateViewCollapse.Location = new Point(672, 0);
			btnDateViewCollapse.Name = "btnDateViewCollapse";
			btnDateViewCollapse.Size = new Size(25, 19);
			btnDateViewCollapse.TabIndex = 2;
			btnDateViewCollapse.TabStop = false;
			btnDateViewCollapse.Tag = "DONT_REDRAW_ANY";
			btnDateViewCollapse.UseVisualStyleBackColor = true;
			btnDateViewCollapse.Click += new EventHandler(BtnDateViewCollapse_Click);
			// 
			// lblDateView
			// 
			lblDateView.Anchor = AnchorStyles.Left;
			lblDateView.AutoSize = true;
			lblDateView.Location = new Point(0, 3);
			lblDateView.Margin = new Padding(3);
			lblDateView.Name = "lblDateView";
			lblDateView.Size = new Size(86, 13);
			lblDateView.TabIndex = 0;
			lblDateView.Tag = "DONT_REDRAW";
			lblDateView.Text = "_Review Criteria";
			lblDateView.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// pnlTitleSearchResult
			// 
			pnlTitleSearchResult.AutoSize = true;
			pnlTitleSearchResult.BackColor = Color.FromArgb(63, 65, 74);
			pnlTitleSearchResult.Controls.Add(lblSearchResult);
			pnlTitleSearchResult.Dock = DockStyle.Top;
			pnlTitleSearchResult.Location = new Point(3, 397);
			pnlTitleSearchResult.Name = "pnlTitleSearchResult";
			pnlTitleSearchResult.Size = new Size(697, 19);
			pnlTitleSearchResult.TabIndex = 24;
			pnlTitleSearchResult.Tag = "DONT_REDRAW";
			// 
			// lblSearchResult
			// 
			lblSearchResult.AutoSize = true;
			lblSearchResult.Location = new Point(0, 3);
			lblSearchResult.Margin = new Padding(3);
			lblSearchResult.Name = "lblSearchResult";
			lblSearchResult.Size = new Size(79, 13);
			lblSearchResult.TabIndex = 0;
			lblSearchResult.Tag = "DONT_REDRAW";
			lblSearchResult.Text = "_Search Result";
			lblSearchResult.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// txtDescription
			// 
			txtDescription.AllowWebBrowserDrop = false;
			txtDescription.Dock = DockStyle.Right;
			txtDescription.IsWebBrowserContextMenuEnabled = false;
			txtDescription.Location = new Point(711, 8);
			txtDescription.Name = "txtDescription";
			txtDescription.Size = new Size(251, 571);
			txtDescription.TabIndex = 17;
			txtDescription.Navigated += new WebBrowserNavigatedEventHandler(TxtDescription_Navigated);
			// 
			// frmUserUsageReport
			// 
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			AutoSize = true;
			BackColor = SystemColors.Control;
			ClientSize = new Size(970, 587);
			Controls.Add(tableMain);
			Controls.Add(txtDescription);
			Cursor = Cursors.Default;
			Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			Icon = (Icon)resources.GetObject("$this.Icon");
			Location = new Point(4, 30);
			Name = "frmUserUsageReport";
			Padding = new Padding(8);
			RightToLeft = RightToLeft.No;
			Text = "_User Usage Reports";
			FormClosing += new FormClosingEventHandler(FrmUserUsageReport_FormClosing);
			Load += new EventHandler(FrmUserUsageReport_Load);
			Shown += new EventHandler(FrmUserUsageReport_Shown);
			Resize += new EventHandler(FrmUserUsageReport_Resize);
			gbReportType.ResumeLayout(false);
			gbReportType.PerformLayout();
			flowLayoutPanel2.ResumeLayout(false);
			flowLayoutPanel2.PerformLayout();
			gbUsers.ResumeLayout(false);
			gbUsers.PerformLayout();
			flowLayoutPanel1.ResumeLayout(false);
			flowLayoutPanel1.PerformLayout();
			gbDateTime.ResumeLayout(false);
			gbDateTime.PerformLayout();
			tableLayoutPanel1.ResumeLayout(false);
			tableLayoutPanel1.PerformLayout();
			tableMain.ResumeLayout(false);
			tableMain.PerformLayout();
			tableLayoutCalendar.ResumeLayout(false);
			tableLayoutCalendar.PerformLayout();
			tableLayoutCriteria.ResumeLayout(false);
			tableLayoutCriteria.PerformLayout();
			pnlTitleSearchCriteria.ResumeLayout(false);
			pnlTitleSearchCriteria.PerformLayout();
			pnlTitleReviewCriteria.ResumeLayout(false);
			pnlTitleReviewCriteria.PerformLayout();
			pnlTitleSearchResult.ResumeLayout(false);
			pnlTitleSearchResult.PerformLayout();
			ResumeLayout(false);
			PerformLayout();
		}
  }
}
