/*
 * Fetches demographic detections from the server for a chosen date and time range, with an
 * optional camera and gender filter, and charts them as counts per age bracket with one series per
 * gender; it can also write the fetched rows to CSV. The constructor calls ResetReport, which sets
 * a default range and loads the filter lists from the server. Search runs RefreshReport, which
 * stores its result in the data field, and Export writes that same field. The export button is
 * enabled only at the end of a search that returned rows. Display shows the window with its owner
 * on the first call and afterwards only restores and focuses it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using VIGILClient.VIGILCom.VigilCommon;
using Vigil.Gui.Forms;
using Vigil.Localization;
using Vigil.Gui;
using Vigil.Common;

namespace VIGILClient.Analytics.ObjectAnalytics
{
  public partial class DemographicsForm : FormVigilBase
  {
    /// <summary>
    /// Makes sure Show(owner) runs only on the first Display call; later calls reuse the existing
    /// window.
    /// </summary>
    private bool displayedOnce;
    /// <summary>
    /// Rows from the last search that passed the range check; DoExport writes exactly these rows.
    /// </summary>
    private List<DemographicInfo> data;

    public CServer Server { get; private set; }

    /// <summary>
    /// Server is assigned before ResetReport because LoadSearchFilters reads the camera list and
    /// the gender filters from it.
    /// </summary>
    public DemographicsForm(CServer server)
    {
      InitializeComponent();
      InitializeVigilForm();
      Server = server;

      ResetReport();
    }

    public void Display(Form owner)
    {
      if (!displayedOnce)
      {
        displayedOnce = true;
        Show(owner);
      }

      if (WindowState == FormWindowState.Minimized)
      { WindowState = FormWindowState.Normal; }
      // Focus is posted with BeginInvoke so it runs after the messages queued by Show or by the
      // restore are handled.
      BeginInvoke(new MethodInvoker(() => { this.Focus(); }));
    }

    /// <summary>
    /// Replaces the designer placeholder texts with localized strings, and adds a colon to the
    /// labels.
    /// </summary>
    protected override void LoadResourceStrings()
    {
      base.LoadResourceStrings();

      Text = Languages.GetLanString("IDS_DEMOGRAPHICS");
      lblFrom.Text = Languages.GetLanString("IDS_FROM") + ":";
      lblTo.Text = Languages.GetLanString("IDS_TO") + ":";
      lblCamera.Text = Languages.GetLanString("IDS_CAMERA") + ":";
      lblGender.Text = Languages.GetLanString("IDS_GENDER") + ":";
      btnSearch.Text = Languages.GetLanString("IDS_SEARCH");
      btnReset.Text = Languages.GetLanString("IDS_RESET");
      btnExport.Text = Languages.GetLanString("IDS_EXPORT");
      btnClose.Text = Languages.GetLanString("IDS_CLOSE");
    }

    private void RefreshReport()
    {
      // Takes the day from the date picker and the time of day from the time picker, e.g. a day
      // read as midnight plus a time picker at 14:30 gives that day at 14:30.
      DateTime fromTimestamp = dtpFromDate.Value.Date + dtpFromTime.Value.TimeOfDay;
      DateTime toTimestamp = dtpToDate.Value.Date + dtpToTime.Value.TimeOfDay;

      // A reversed range is rejected before the chart is cleared, so the previous chart and export
      // state are kept.
      if (toTimestamp < fromTimestamp)
      {
        VigilMessageBox.Show(Languages.GetLanString("IDS_MSG_DURATION_TIMER_ERROR"), Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
        return;
      }

      chart.Series.Clear();
      chart.Titles.Clear();
      btnExport.Enabled = false;

      LocalServices.BusyAnimation.Show(this, false);

      // The "<Any>" entry at index 0 is a plain string, not a CameraItem, so it maps to camera -1;
      // gender index 0 likewise maps to an empty tag.
      var cameraIndex = (cboCameras.SelectedItem as CameraItem)?.CameraNumber ?? -1;
      var genderTag = cboGenders.SelectedIndex > 0 ? cboGenders.Text : "";
      data = ObjectAnalyticsHelper.GetDemographics(Server, fromTimestamp, toTimestamp, cameraIndex, genderTag);
      // Each early return hides the busy animation that was shown above.
      if (data == null)
      {
        LocalServices.BusyAnimation.Hide();
        VigilMessageBox.Show(Languages.GetLanString("IDS_UNKNOWN_ERROR_OCCURRED"), Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        return;
      }
      else if (data.Count == 0)
      {
        LocalServices.BusyAnimation.Hide();
        VigilMessageBox.Show(Languages.GetLanString("IDS_BU_NODATA2"), Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
        return;
      }

      // Keys are the six age brackets, added in ascending order; iterating summary.Keys later
      // gives the X positions.
      var summary = new Dictionary<string, Dictionary<string, int>>();
      summary["18-24"] = new Dictionary<string, int>();
      summary["25-34"] = new Dictionary<string, int>();
      summary["35-44"] = new Dictionary<string, int>();
      summary["45-54"] = new Dictionary<string, int>();
      summary["55-64"] = new Dictionary<string, int>();
      summary["65+"] = new Dictionary<string, int>();

      var genders = new Dictionary<string, int>();
      // summary[age bracket][gender] = count

      foreach (var item in data)
      {
        var age = item.Age;
        Dictionary<string, int> bracketCounts = null;
        // Ages under 18 match no bracket, so bracketCounts stays null and the row is skipped, e.g.
        // age 17 is dropped and age 70 counts in "65+".
        if (18 <= age && age <= 24) { bracketCounts = summary["18-24"]; }
        else if (25 <= age && age <= 34) { bracketCounts = summary["25-34"]; }
        else if (35 <= age && age <= 44) { bracketCounts = summary["35-44"]; }
        else if (45 <= age && age <= 54) { bracketCounts = summary["45-54"]; }
        else if (55 <= age && age <= 64) { bracketCounts = summary["55-64"]; }
        else if (65 <= age) { bracketCounts = summary["65+"]; }

        if (bracketCounts != null)
        {
          // genders is used only as a set of gender names taken from counted rows; its values are
          // never read.
          genders[item.Gender] = 1;
          if (!(bracketCounts.ContainsKey(item.Gender))) { bracketCounts[item.Gender] = 1; }
          else { bracketCounts[item.Gender]++; }
        }
      }

      // Each distinct gender gets one series, named by the gender string, which the point loop
      // uses to look it up.
      foreach (var gender in genders.Keys)
      {
        chart.Series.Add(gender);
        chart.Series[gender].XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.String;
      }

      // pos runs from 1 to 6, one step per bracket; a bracket with no rows of some gender adds no
      // point to that gender's series, e.g. a bracket holding only female rows gets one point.
      int pos = 0;
      foreach (var ageLabel in summary.Keys)
      {
        pos++;
        var bracketCounts = summary[ageLabel];
        foreach (var item in bracketCounts.Keys)
        {
          chart.Series[item].Points.Add(new System.Windows.Forms.DataVisualization.Charting.DataPoint(pos, bracketCounts[item]) { AxisLabel = ageLabel });
        }
      }

      chart.Titles.Add(Languages.GetLanString("IDS_GENDER_BY_AGE_BRACKET"));
      chart.ChartAreas[0].AxisX.Title = Languages.GetLanString("IDS_AGE_BRACKET");
      chart.ChartAreas[0].AxisY.Title = Languages.GetLanString("IDS_VA_COUNT");

      btnExport.Enabled = true;
      LocalServices.BusyAnimation.Hide();
    }

    /// <summary>
    /// Clears the chart and sets the range to the 24 hours ending now; the time pickers copy the
    /// full value, but only their time of day is read later.
    /// </summary>
    private void ResetReport()
    {
      chart.Series.Clear();
      chart.Titles.Clear();

      dtpToDate.Value = DateTime.Now;
      dtpToTime.Value = dtpToDate.Value;
      dtpFromDate.Value = dtpToDate.Value.AddDays(-1);
      dtpFromTime.Value = dtpFromDate.Value;
      btnExport.Enabled = false;

      LoadSearchFilters();
    }

    /// <summary>
    /// Loads the list of cameras as well as the available genders.
    /// </summary>
    private void LoadSearchFilters()
    {
      LocalServices.BusyAnimation.Show(this, false);

      // Cameras
      cboCameras.Items.Clear();
      // The first entry stands for "any camera" and stays selected after a reload.
      cboCameras.Items.Add("<" + Languages.GetLanString("IDS_ANY") + ">");
      foreach (var ch in Server.DemographicsEnabledCameras.Keys)
      {
        if (Server.DemographicsEnabledCameras[ch])
        {
          // Only cameras whose flag is true are listed; the number shown is channel plus one, e.g.
          // channel 0 appears as "1 - " followed by its name.
          cboCameras.Items.Add(new CameraItem() { CameraNumber = ch, Name = $"{ch + 1} - {Server.GetCameraName(ch)}" });
        }
      }
      cboCameras.SelectedIndex = 0;

      // Genders
      cboGenders.Items.Clear();
      cboGenders.Items.Add("<" + Languages.GetLanString("IDS_ANY") + ">");

      // Only the genders output is used here; the other three results are discarded.
      ObjectAnalyticsHelper.GetAvailableSearchFilters(Server, out _, out _, out _, out var availableGenders);

      if (availableGenders != null) { cboGenders.Items.AddRange(availableGenders.ToArray()); }
      cboGenders.SelectedIndex = 0;

      LocalServices.BusyAnimation.Hide();
    }

    private void DoExport()
    {
      var filePath = "";

      using (SaveFileDialog dlg = new SaveFileDialog())
      {
        dlg.Filter = "CSV files (*.csv)|*.csv|All files (*.*)|*.*";
        dlg.OverwritePrompt = true;
        if (dlg.ShowDialog() == DialogResult.OK)
        {
          filePath = dlg.FileName;
        }
      }

      // An empty path means the dialog was cancelled, and nothing is written.
      if (string.IsNullOrEmpty(filePath)) { return; }

      try
      {
        using (var sw = new System.IO.StreamWriter(filePath))
        {
          var headerColumns = new List<string>() { "Idx", "VcaExtendedId", "Channel", "StartTime", "EndTime", "Age", "Gender" };
          // Each field is wrapped in double quotes and the fields are joined with ",".
          sw.WriteLine("\"" + string.Join("\",\"", headerColumns) + "\"");
          foreach (var item in data)
          {
            var lineColumns = new List<string>()
            {
              item.Idx.ToString(),
              item.VcaExtendedId.ToString(),
              item.Channel.ToString(),
              item.StartTime.ToString("yyyy-MM-dd HH:mm:ss"),
              item.EndTime.ToString("yyyy-MM-dd HH:mm:ss"),
              item.Age.ToString(),
              item.Gender
            };
            sw.WriteLine("\"" + string.Join("\",\"", lineColumns) + "\"");
          }
          VigilMessageBox.Show(Languages.GetLanString("IDS_EXPORT_COMPLETED"), Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
      }
      catch
      {
        // Any exception while opening or writing the file shows the failure message instead of the
        // completion message.
        VigilMessageBox.Show(Languages.GetLanString("IDS_EXPORT_FAILED"), Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    private void btnClose_Click(object sender, EventArgs e) { Close(); }

    private void btnSearch_Click(object sender, EventArgs e) { RefreshReport(); }

    private void btnReset_Click(object sender, EventArgs e) { ResetReport(); }

    private void btnExport_Click(object sender, EventArgs e) { DoExport(); }

    /// <summary>
    /// Entry of the camera combo box; ToString returns Name, so the list displays the number and
    /// name.
    /// </summary>
    private class CameraItem
    {
      public int CameraNumber { get; set; }

      public override string ToString() { return Name; }

      public string Name { get; set; } = "";
    }
  }
}
