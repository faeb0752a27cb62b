/*
 * Sums per-hour values from a parser record set over a day, week or month for one camera and rule,
 * or for all of them, and shows the result in two 12-row grids (hours 00–11 and 12–23) and a
 * 24-point line chart. The constructor stores the filters and builds the empty grid rows through
 * InitializeReport. The first Activated event runs LoadReport. The previous and next links move
 * Date, whose setter also rewrites the date label, and then call LoadReport again. ExportReport
 * writes whatever the grids currently hold to a CSV file.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using Vigil.Utils;
using Vigil.Localization;
using Vigil.Gui.Forms;
using ATLPARSERLib;
using Vigil.Gui;

namespace VIGILClient.Analytics
{
  /// <summary>
  /// Displays hourly reports of number of events for a camera/rule.
  /// </summary>
  public partial class frmHourlyReport : FormVigilBase
  {

    /// <summary>
    /// None shows raw sums; ByDays divides each hour's sum by the number of days in the range;
    /// ByDataPoints divides it by that hour's summed record_count.
    /// </summary>
    public enum AverageMode
    {
      None,
      ByDays,
      ByDataPoints
    }

    /// <summary>
    /// Sets the length of the range LoadReport scans and how far the previous and next links step.
    /// </summary>
    public enum ReportMode
    {
      Daily,
      Weekly,
      Monthly
    }

    /// <summary>
    /// Record cursor read by LoadReport, which rewinds it with MoveFirst before every scan, so each
    /// load sees all records.
    /// </summary>
    private readonly Parser sourceData;
    /// <summary>
    /// Start of the shown range; assign it through Date so lblDateValue stays in sync.
    /// </summary>
    private DateTime date;
    /// <summary>
    /// A negative value matches records from every camera.
    /// </summary>
    private readonly int camera;
    /// <summary>
    /// Null or empty matches every rule, and the name label then shows the all-rules text.
    /// </summary>
    private readonly string rule;
    private readonly string ruleLabel; // THE LABEL CAN BE MORE DESCRIPTIVE THAN RULE CFG MESSAGE BECAUSE THIS LABEL COMES FROM THE COUNTING RULE PARSER DATA
    private readonly AverageMode averageMode;
    /// <summary>
    /// Makes sure FrmHourlyReport_Activated loads the report only on the first activation.
    /// </summary>
    private bool activatedOnce;
    private readonly ReportMode mode;
    private readonly string unit;

    public frmHourlyReport(string title, string unit, Parser data, ReportMode mode, DateTime date, int camera, string rule, string ruleLabel, AverageMode averageMode)
    {

      this.unit = unit;
      this.sourceData = data;
      this.mode = mode;
      this.camera = camera;
      this.rule = rule;
      this.ruleLabel = ruleLabel;
      this.averageMode = averageMode;

      InitializeComponent();
      InitializeVigilForm(false, 120);
      this.Text = title;
      // Must follow InitializeComponent because the Date setter writes lblDateValue, which does
      // not exist before then.
      this.Date = date;
      this.InitializeReport();

      if (Vigil.Theme.VigilThemeManager.CurrentTheme == Vigil.Theme.VigilTheme.Light) {
        chart.BackColor = System.Drawing.Color.White;
        linkPrev.LinkColor = System.Drawing.Color.FromArgb(230, 230, 230);
        linkNext.LinkColor = System.Drawing.Color.FromArgb(230, 230, 230);
      }

    }

    protected override void LoadResourceStrings()
    {
      base.LoadResourceStrings();
      lblReportType.Text = Languages.GetLanString("IDS_REPORT_TYPE") + ":";
      lblName.Text = Languages.GetLanString("IDS_RULE") + ":";
      if (mode == ReportMode.Daily) {
        lblDate.Text = Languages.GetLanString("IDS_DAY") + ":";
        linkPrev.Text = Languages.GetLanString("IDS_PREVIOUS_DAY");
        linkNext.Text = Languages.GetLanString("IDS_NEXT_DAY");
      }
      else if (mode == ReportMode.Weekly) {
        lblDate.Text = Languages.GetLanString("IDS_WEEK") + ":";
        linkPrev.Text = Languages.GetLanString("IDS_PREVIOUS_WEEK");
        linkNext.Text = Languages.GetLanString("IDS_NEXT_WEEK");
      }
      else {
        lblDate.Text = Languages.GetLanString("IDS_MONTH") + ":";
        linkPrev.Text = Languages.GetLanString("IDS_PREVIOUS_MONTH");
        linkNext.Text = Languages.GetLanString("IDS_NEXT_MONTH");
      }
      dgMorning.Columns[0].HeaderText = dgAfternoon.Columns[0].HeaderText = Languages.GetLanString("IDS_HOUR");
      // The value column header shows the caller's unit string as given, not a translated text.
      dgMorning.Columns[1].HeaderText = dgAfternoon.Columns[1].HeaderText = unit;
      btnExport.Text = Languages.GetLanString("IDS_PR_EXPORT_REPORT");
      btnClose.Text = Languages.GetLanString("IDS_CLOSE");
    }

    private DateTime Date
    {
      get
      {
        return date;
      }
      set
      {
        date = value;
        if (mode == ReportMode.Daily) {
          lblDateValue.Text = date.ToString("yyyy-MM-dd");
        }
        else if (mode == ReportMode.Weekly) {
          // Weekly ranges show as "start to end", with the end clipped to the month by
          // GetWeekEndDate.
          lblDateValue.Text = Languages.GetLanString("IDS_DATE_X_TO_DATE_Y").Replace("[XXX]", date.ToString("yyyy-MM-dd")).Replace("[YYY]", GetWeekEndDate(date).ToString("yyyy-MM-dd"));
        }
        else {
          lblDateValue.Text = date.ToString("MMMM, yyyy");
        }
      }
    }

    /// <summary>
    /// Gets the saturday that closes the week. If the week ends on another month, sets the date to the last day of the current month.
    /// </summary>
    private DateTime GetWeekEndDate(DateTime date)
    {
      // DayOfWeek counts Sunday as 0 and Saturday as 6, so adding 6 minus it lands on Saturday; a
      // Wednesday (3) gains 3 days.
      DateTime currEndDate = date.AddDays(6 - (int) date.DayOfWeek);
      if (currEndDate.Month != date.Month) {
        // Taking away the day number from a date in the next month gives the last day of the
        // previous one: if Saturday falls on the 2nd, AddDays(-2) returns the current month's last
        // day.
        currEndDate = currEndDate.AddDays(-currEndDate.Day);
      }
      return currEndDate;
    }

    /// <summary>
    /// Gets the sunday that starts the week. If the week starts on another month, sets the date to the first day of the current month.
    /// </summary>
    private DateTime GetWeekStartDate(DateTime date)
    {
      // Going back by DayOfWeek reaches Sunday; for a Tuesday the 3rd that Sunday is in the
      // previous month, so the date is reset to 3 - 3 + 1 = the 1st.
      DateTime currStartDate = date.AddDays(-(int) date.DayOfWeek);
      if (currStartDate.Month != date.Month) {
        currStartDate = date.AddDays(-date.Day + 1);
      }
      return currStartDate;
    }

    private void InitializeReport()
    {

      if (mode == ReportMode.Daily)
      {
        lblReportTypeValue.Text = Languages.GetLanString(averageMode == AverageMode.None ? "IDS_DAILY_TOTALS" : "IDS_DAILY_AVERAGES");
      }
      else if (mode == ReportMode.Weekly)
      {
        lblReportTypeValue.Text = Languages.GetLanString(averageMode == AverageMode.None ? "IDS_WEEKLY_TOTALS" : "IDS_WEEKLY_AVERAGES");
      }
      else
      {
        lblReportTypeValue.Text = Languages.GetLanString(averageMode == AverageMode.None ? "IDS_MONTHLY_TOTALS" : "IDS_MONTHLY_AVERAGES");
      }

      lblNameValue.Text = string.IsNullOrEmpty(rule) ? Languages.GetLanString("IDS_ALL_RULES") : ruleLabel;
      dgMorning.Columns[1].HeaderCell.Style.Alignment = dgAfternoon.Columns[1].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
      // Hours 0–11 go to dgMorning and 12–23 to dgAfternoon, so each grid's row index is the hour
      // mod 12, which LoadReport relies on when filling values.
      for (int t = 0; t < 24; t++)
      {
        (t < 12 ? dgMorning : dgAfternoon).Rows.Add(new[] { $"{t:00}:00" });
      }
      chart.ChartAreas[0].AxisX.Title = Languages.GetLanString("IDS_HOUR");
      chart.ChartAreas[0].AxisY.Title = unit;

    }

    private void LoadReport()
    {

      this.Cursor = Cursors.WaitCursor;

      // CLEAR RESULTS
      foreach (DataGridView dg in new[]{dgMorning,dgAfternoon}) {
        // Blanks the previous range's values so hours with no data in the new range show empty.
        for (int t = 0; t < dg.RowCount; t++) {
          dg[1, t].Value = "";
        }
      }

      sourceData.MoveFirst();
      var currDate = Date;
      // Dates are compared as text; the fixed-width year-month-day format sorts the same as the
      // dates themselves, provided the records' day field uses that format.
      string currDateStr = currDate.ToString("yyyy-MM-dd");
      string endDateStr;
      // GET LAST DAY OF RANGE
      if (mode == ReportMode.Daily) {
        endDateStr = currDateStr;
      }
      else if (mode == ReportMode.Weekly) {
        currDate = GetWeekEndDate(Date);
        endDateStr = currDate.ToString("yyyy-MM-dd");
      }
      else { // Monthly
        currDate = Date;
        currDate = currDate.AddMonths(1);
        // One second before the same day next month; only the date part is kept, so a start on the
        // 1st ends on that month's last day.
        currDate = currDate.AddSeconds(-1);
        endDateStr = currDate.ToString("yyyy-MM-dd");
      }
      // INITIALIZE VARIABLES
      double[] counter = new double[24];
      int[] counterRecordCount = new int[24];
      var reportExists = false;
      // LOOP ALL DATA
      while (!sourceData.IsEOF()) {
        // PARSE CURRENT DATA
        string day = sourceData.Field("day");
        string currRule = sourceData.Field("rule");
        // An unparsable camera or hour becomes 0, so such records are counted as camera 0 or hour
        // 0.
        int currCamera = NoneExceptionConvert.ToInt32WithDefault(sourceData.Field("camera"), 0);
        // CHECK IF CURRENT RECORD IS WITHIN RANGE
        if (day.CompareTo(currDateStr) >= 0 && day.CompareTo(endDateStr) <= 0) {
          // CHECK IF CURRENT CAMERA IS SELECTED CAMERA
          if (currCamera == camera || camera < 0) {
            // CHECK IF CURRENT RULE IS SELECTED RULE
            if (currRule == rule || string.IsNullOrEmpty(rule)) {
              int hour = NoneExceptionConvert.ToInt32WithDefault(sourceData.Field("hour"), 0);
              if (hour >= 0 && hour < 24) {
                // Values are parsed with the invariant culture (dot as decimal separator); an
                // unparsable value adds 0.
                counter[hour] += NoneExceptionConvert.ToDoubleWithDefault(sourceData.Field("value"), NumberFormatInfo.InvariantInfo, 0d);
                counterRecordCount[hour] += NoneExceptionConvert.ToInt32WithDefault(sourceData.Field("record_count"), 0);
                reportExists = true;
              }
            }
          }
        }
        sourceData.MoveNext();
      }
      chart.Series[0].Points.Clear();
      // "PRINT" RESULT
      for (int hour = 0; hour < 24; hour++) {
        var dg = hour < 12 ? dgMorning : dgAfternoon;
        int current = hour < 12 ? hour : hour - 12;
        double currentTotal = 0d;
        // An hour whose summed record_count is 0 stays blank in the grid even if its values were
        // non-zero, though it still gets a chart point of 0.
        if (counterRecordCount[hour] > 0) {
          string currentStr;
          if (averageMode != AverageMode.None) {
            if (mode == ReportMode.Weekly) {
              // For a clipped week from Thursday the 1st to Saturday the 3rd, ByDays divides by 3,
              // so a sum of 9 shows as 3.00.
              int daysCounted = averageMode == AverageMode.ByDataPoints ? counterRecordCount[hour] : GetDaysInWeek();
              currentTotal = counter[hour] / daysCounted;
              currentStr = $"{currentTotal:#0.00}";
            }
            else {
              // Daily mode also takes this branch; a daily average by days divides by one day,
              // a monthly one by the length of the whole month.
              int daysCounted = averageMode == AverageMode.ByDataPoints ? counterRecordCount[hour] : (mode == ReportMode.Daily ? 1 : GetDaysInMonth());
              currentTotal = counter[hour] / daysCounted;
              currentStr = $"{currentTotal:#0.00}";
            }
          }
          else {
            currentTotal = counter[hour];
            // Totals are shown rounded to whole numbers; averages keep two decimals.
            currentStr = $"{currentTotal:#0}";
          }
          dg[1, current].Value = currentStr;
        }
        // All 24 hours get a point in order, so Points[hour] is the point just added.
        chart.Series[0].Points.AddXY(hour, currentTotal);
        chart.Series[0].Points[hour].AxisLabel = hour.ToString("00") + ":00";
      }
      // UPDATE UI
      if (mode == ReportMode.Monthly) {
        // Monthly navigation stops at January and at any month whose successor would start after
        // today.
        linkPrev.Enabled = date.Month > 1;
        linkNext.Enabled = date.AddMonths(1) <= DateTime.Now.Date;
      }
      else {
        // Daily and weekly navigation stay inside the month: previous is disabled on the 1st, and
        // next is disabled when a step of 1 or 7 days would leave the month.
        linkPrev.Enabled = date.Day > 1;
        linkNext.Enabled = date.AddDays(mode == ReportMode.Weekly ? 7 : 1).Month == date.Month;
      }
      // Export is offered only when at least one record in the range matched the camera and rule
      // filters.
      btnExport.Enabled = reportExists;

      // UNSELECT CELLS
      UnselectDatagridCells(dgMorning);
      UnselectDatagridCells(dgAfternoon);

      this.Cursor = Cursors.Default;

    }

    /// <summary>
    /// Gets the weekday count from this.date to weekend date. Starting with 1 instead of 0.
    /// </summary>
    private int GetDaysInWeek()
    {
      // Counts both ends: Thursday the 1st to Saturday the 3rd gives 2 + 1 = 3.
      return (GetWeekEndDate(date) - date).Days + 1;
    }

    private int GetDaysInMonth()
    {
      // Monthly ByDays averages divide by the full month length, whatever number of days actually
      // have data.
      return new GregorianCalendar().GetDaysInMonth(date.Year, date.Month);
    }

    /// <summary>
    /// Writes one header row taken from dgMorning, then the morning rows followed by the afternoon
    /// rows, with every field wrapped in quotes.
    /// </summary>
    private void ExportReport()
    {

      // GET FILENAME
      string fileName = "";
      using (SaveFileDialog saveFile = new SaveFileDialog())
      {
        saveFile.Filter = "CSV files (*.csv)|*.csv|All files (*.*)|*.*";
        saveFile.OverwritePrompt = true;
        saveFile.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
        if (saveFile.ShowDialog() == DialogResult.OK)
        {
          fileName = saveFile.FileName;
        }
      }
      // A cancelled dialog leaves fileName empty, so the method returns without any message.
      if (string.IsNullOrEmpty(fileName))
      {
        return;
      }

      this.Cursor = Cursors.WaitCursor;
      LocalServices.BusyAnimation.Show(this, false);

      bool success = true;
      try
      {
        using (var writer = new System.IO.StreamWriter(fileName))
        {
          List<string> row = new List<string>();
          for (int t = 0; t < dgMorning.ColumnCount; t++)
          {
            row.Add(dgMorning.Columns[t].HeaderText);
          }
          writer.WriteLine("\"" + string.Join("\",\"", row.ToArray()) + "\"");
          foreach (DataGridView dg in new[]{dgMorning, dgAfternoon}) {
            for (int t = 0; t < dg.RowCount; t++)
            {
              row = new List<string>();
              for (int c = 0; c < dg.ColumnCount; c++) 
              {
                  // Cells hold strings set by InitializeReport and LoadReport; blank hours are
                  // written as empty quoted fields.
                  row.Add(dg[c, t].Value.ToString());
              }
              writer.WriteLine("\"" + string.Join("\",\"", row.ToArray()) + "\"");
            }
          }
        }
      }
      catch
      {
        // Any exception while writing is reported as a failed export rather than passed on.
        success = false;
      }
      finally
      {
        // Runs before the result message so the busy animation and wait cursor are gone while the
        // box is shown.
        LocalServices.BusyAnimation.Hide();
        this.Cursor = Cursors.Default;
      }
      if (success)
      {
        VigilMessageBox.Show(Languages.GetLanString("IDS_EXPORT_COMPLETED"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
      }
      else
      {
        VigilMessageBox.Show(Languages.GetLanString("IDS_EXPORT_FAILED"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
      }

    }

    private void LinkPrev_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      if (mode == ReportMode.Daily)
      {
        Date = Date.AddDays(-1);
      }
      else if (mode == ReportMode.Weekly)
      {
        // Steps to the day before the current start and snaps to that week's Sunday or that
        // month's 1st; from Sunday the 8th it goes to Sunday the 1st.
        Date = GetWeekStartDate(Date.AddDays(-1));
      }
      else
      {
        Date = Date.AddMonths(-1);
      }
      LoadReport();
    }

    private void LinkNext_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      if (mode == ReportMode.Daily)
      {
        Date = Date.AddDays(1);
      }
      else if (mode == ReportMode.Weekly)
      {
        // The day after the current week's end is either the next Sunday or the 1st of the next
        // month.
        Date = GetWeekEndDate(Date).AddDays(1);
      }
      else
      {
        Date = Date.AddMonths(1);
      }
      LoadReport();
    }

    /// <summary>
    /// Clears selection when focus leaves either grid so no highlighted cell is left behind.
    /// </summary>
    private void DataGrid_Leave(object sender, EventArgs e)
    {
      UnselectDatagridCells((DataGridView) sender);
    }

    /// <summary>
    /// Cells are automatically selected when a datagrid gets loaded, make sure no cells are  selected.
    /// </summary>
    private void UnselectDatagridCells(DataGridView dg)
    {
      foreach (DataGridViewCell cell in dg.SelectedCells) {
        cell.Selected = false;
      }
    }

    private void BtnExport_Click(object sender, EventArgs e)
    {
      ExportReport();
    }

    private void FrmHourlyReport_Activated(object sender, EventArgs e)
    {
      // Activated fires every time the form regains focus; the flag keeps the scan to the first
      // time, and Refresh paints the form before the scan blocks the UI thread.
      if (!activatedOnce)
      {
        activatedOnce = true;
        Refresh();
        LoadReport();
      }
    }

  }

}
