/*
 * Lists the object analytics events of one server in pages of 50 and lets the user acknowledge,
 * delete, export or play back the selected events. LoadData is the central path: it clears the
 * grid, asks the server for the total count, clamps the requested page, fetches that page and
 * fills rows that each carry their event in Tag, then refreshes the status label, pager and
 * toolbar. Every paging control and the delete action end in LoadData, and currentPage and
 * lastPage hold the page state that LoadData and UpdatePager set. On Shown the saved dock state is
 * restored before the first load; on closing it is saved and the form is undocked.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Win32;
using Vigil.Utils;
using Vigil.Localization;
using Vigil.Core;
using Vigil.Gui;
using App.Resources;
using VIGILClient.VIGILCom.VigilCommon;
using VIGILClient.Utils;
using static VIGILClient.LocalServices;
using VIGILClient.Playback;
using VIGILClient.MainUI;

namespace VIGILClient.Analytics.ObjectAnalytics
{
  /// <summary>
  /// Form for viewing Object Analytics events (alarms)
  /// </summary>
  public partial class ObjectEventsForm : Vigil.Gui.Forms.FormVigilBase
  {
    //==========================================================================
    #region Constants

    const int EVENTS_PER_PAGE = 50;

    #endregion
    //==========================================================================
    #region Public properties
    //==========================================================================

    public CServer Server { get; private set; }

    /// <summary>
    /// Docking is looked up by the form's GUID string; LoadPlayback reads this to decide whether to
    /// maximize the playback window.
    /// </summary>
    public bool Docked { get { return DockController.IsFormDocked(GUID.ToString()); } }
    public string DockedTabCaption { get { return Languages.GetLanString("IDS_OBJECT_EVENTS", false); } }

    #endregion
    //==========================================================================
    #region Fields
    //==========================================================================

    private int currentPage;
    /// <summary>
    /// Zero-based index of the final page, recomputed by UpdatePager; it stays 0 when there are no
    /// events.
    /// </summary>
    private int lastPage;
    /// <summary>
    /// Total number of events on the server, not the number of rows on the current page.
    /// </summary>
    private int eventCount;

    #endregion
    //==========================================================================
    #region Constructors
    //==========================================================================

    public ObjectEventsForm(CServer server)
    {
      // Server is assigned before the form is built because LoadResourceStrings reads
      // Server.Description for the window title.
      Server = server;
      InitializeComponent();
      InitializeVigilForm(false, 120);
    }

    #endregion
    //==========================================================================
    #region Initialize and GUI Language
    //==========================================================================

    protected override void LoadResourceStrings()
    {
      base.LoadResourceStrings();
      // The title joins the localized caption and the server description in brackets.
      Text = Languages.GetLanString("IDS_OBJECT_EVENTS", false) + " [" + Server.Description + "]";

      refreshButton.Text = Languages.GetLanString("IDS_REFRESH", false);
      acknowlegeButton.Text = Languages.GetLanString("IDS_ACKNOWLEDGE", false);
      deleteButton.Text = Languages.GetLanString("IDS_DELETE", false);
      displayButton.Text = Languages.GetLanString("IDS_DISPLAY", false);
      exportButton.Text = Languages.GetLanString("IDS_EXPORT", false);

      // The VCA ID column keeps its designer header text; only the other six headers are
      // localized.
      timestampColumn.HeaderText = Languages.GetLanString("IDS_TIMESTAMP", false);
      cameraColumn.HeaderText = Languages.GetLanString("IDS_CAMERA", false);
      descriptionColumn.HeaderText = Languages.GetLanString("IDS_DESCRIPTION", false);
      objectClassColumn.HeaderText = Languages.GetLanString("IDS_OBJECT_CLASS", false);
      colorsColumn.HeaderText = Languages.GetLanString("IDS_COLORS", false);
      dwellColumn.HeaderText = Languages.GetLanString("IDS_DWELL", false);

      firstButton.Text = Languages.GetLanString("IDS_FIRST_PAGE", false);
      previousButton.Text = Languages.GetLanString("IDS_PREVIOUS_PAGE", false);
      nextButton.Text = Languages.GetLanString("IDS_NEXT_PAGE", false);
      lastButton.Text = Languages.GetLanString("IDS_LAST_PAGE", false);

      // Column widths depend on header text, so they are resized after the headers change.
      AutoSizeColumns();
    }

    #endregion    
    //==========================================================================
    #region Private methods
    //==========================================================================

    private void UpdateToolbar()
    {
      // Acknowledge and delete work on any selection, display needs exactly one row because
      // LoadPlayback opens a single event, and export needs rows on the current page.
      acknowlegeButton.Enabled = dgEvents.SelectedRows.Count > 0;
      deleteButton.Enabled = dgEvents.SelectedRows.Count > 0;
      displayButton.Enabled = dgEvents.SelectedRows.Count == 1;
      exportButton.Enabled = dgEvents.Rows.Count > 0;
    }

    private void AutoSizeColumns()
    {
      dgEvents.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
    }

    private void UpdatePager()
    {
      // Example: 120 events gives 2.4, rounded up to 3 pages, so lastPage is 2; 0 events gives 0
      // pages, lastPage 0 and a total label of 1.
      int pages = (int)Math.Ceiling(((double)eventCount) / EVENTS_PER_PAGE);
      lastPage = Math.Max(0, pages - 1);

      currentPageText.Text = (currentPage + 1).ToString();
      totalPagesLabel.Text = Math.Max(1, pages).ToString();

      firstButton.Enabled = currentPage > 0;
      previousButton.Enabled = currentPage > 0;
      // With a single page there is nothing to type, so the page box is disabled.
      currentPageText.Enabled = pages > 1;
      nextButton.Enabled = currentPage < lastPage;
      lastButton.Enabled = currentPage < lastPage;
    }

    private void LoadData(int page)
    {
      BusyAnimation.Show(this, false);

      // The grid is cleared first so a failed or empty fetch leaves no rows from the previous
      // page.
      dgEvents.Rows.Clear();

      eventCount = ObjectAnalyticsHelper.GetEventCount(Server);
      // Only the upper bound is clamped here, e.g. after deletes drop the count from 101 to 100, a
      // request for page index 2 becomes 1. The lower bound is kept by the callers: Previous is
      // enabled only when currentPage > 0, and UpdatePage clamps to at least 1.
      page = Math.Min(page, Math.Max(0, (int)Math.Ceiling(((double)eventCount) / EVENTS_PER_PAGE) - 1));
      if (eventCount > 0)
      {
        // The offset skips whole pages, so page index 2 starts at event 100.
        var events = ObjectAnalyticsHelper.GetEvents(Server, EVENTS_PER_PAGE, page * EVENTS_PER_PAGE);
        if (events != null)
        {
          foreach (var e in events)
          {
            // Values follow the designer's column order; colors get a space after each comma, and
            // dwell is the end time minus the start time.
            var values = new object[]
            {
                e.VcaId.ToString(),
                CGlobals.FormatDateTime(e.StartTime, true),
                Server.GetCameraName(e.Camera),
                e.Description,
                e.ObjectClass,
                e.ColorNames.Replace(",", ", "),
                (e.EndTime - e.StartTime).ToString()
            };
            int rowIndex = dgEvents.Rows.Add(values);
            // The event is kept in Tag so acknowledge, delete and playback can read it back from
            // the selected rows.
            dgEvents.Rows[rowIndex].Tag = e;
            // Acknowledged events highlighted in YELLOW, otherwise RED
            dgEvents.Rows[rowIndex].Cells[idxColumn.Index].Style.ForeColor = System.Drawing.Color.Black;
            // Only the VCA ID cell is colored, marking the acknowledged state.
            dgEvents.Rows[rowIndex].Cells[idxColumn.Index].Style.BackColor = e.Acknowleged ? System.Drawing.Color.Yellow : System.Drawing.Color.Red;
          }
        }
      }

      AutoSizeColumns();

      lblStatus.Text = Languages.GetLanString("IDS_TOTAL_RECORDS", false) + ": " + eventCount;
      lblStatus.Visible = true;
      // currentPage takes the clamped value before UpdatePager reads it.
      currentPage = page;
      UpdatePager();
      UpdateToolbar();

      BusyAnimation.Hide();
    }

    /// <summary>
    /// Rows are collected alongside their ids so that only those rows are recolored, and only if
    /// the server call succeeds; the grid is not reloaded.
    /// </summary>
    private void AcknowlegeSelected()
    {
      BusyAnimation.Show(this, false);

      var rows = new List<DataGridViewRow>();
      var ids = new List<long>();
      foreach (DataGridViewRow row in dgEvents.SelectedRows)
      {
        var e = row.Tag as ObjectEvent;
        if (e != null)
        {
          rows.Add(row);
          ids.Add(e.Idx);
        }
      }

      // The server is given each event's Idx, not the VCA ID shown in the first column.
      bool result = ObjectAnalyticsHelper.AcknowlegeEvents(Server, ids);
      if (result)
      {
        // Highlight acknowledged rows in yellow
        foreach (var row in rows)
        {
          row.Cells[idxColumn.Index].Style.BackColor = System.Drawing.Color.Yellow;
        }
      }

      BusyAnimation.Hide();
    }

    private void DeleteSelected()
    {
      // Cancelling the confirmation leaves the server and the grid untouched.
      if (VigilMessageBox.Show(
        Languages.GetLanString("IDS_DELETE_MULTIPLE_FILES_CONFIRM", false),
        Text, MessageBoxButtons.OKCancel,
        MessageBoxIcon.Question) != DialogResult.OK)
      {
        return;
      }

      BusyAnimation.Show(this, false);

      var ids = new List<long>();
      foreach (DataGridViewRow row in dgEvents.SelectedRows)
      {
        var e = row.Tag as ObjectEvent;
        if (e != null)
        {
          ids.Add(e.Idx);
        }
      }
      // After the delete the current page is reloaded, and LoadData moves back to the last page if
      // the current one no longer exists.
      ObjectAnalyticsHelper.DeleteEvents(Server, ids);

      BusyAnimation.Hide();

      LoadData(currentPage);
    }

    private void LoadPlayback()
    {
      // Playback is opened for one selected event only.
      if (dgEvents.SelectedRows.Count == 1)
      {
        var e = dgEvents.SelectedRows[0].Tag as ObjectEvent;
        if (e != null)
        {
          // The search window is widened by one minute on each side of the event.
          var searchParams = new CSearchParameters
          {
            Server = Server,
            CameraNumber = e.Camera,
            CameraName = Server.GetCameraName(e.Camera),
            RequestedStartTime = CGlobals.FormatDateTime(e.StartTime.AddMinutes(-1), true),
            RequestedEndTime = CGlobals.FormatDateTime(e.EndTime.AddMinutes(1), true)
          };

          var parser = null as ATLPARSERLib.Parser;

          // Use an already open playback or start a new one at the event time,
          // then highlight the object using the extended ID.
          var openParams = RunningPlaybacksManager.CheckForExistingParameters(searchParams, out _);
          // An existing playback (index 0 or more) is reused; otherwise a new window is created
          // starting at the event start time. Both branches then find the playback through
          // searchParams.ScreenIndex.
          if (openParams >= 0 || RunningPlaybacksManager.CreatePlaybackWindow(
            searchParams, -1, false, ref parser, null, out bool success, out _,
            CGlobals.FormatDateTime(e.StartTime, true), null, true,
            true, false, false, -1, true, false, true))
          {
            var playback = RunningPlaybacksManager.AllPlaybacks[searchParams.ScreenIndex].UI as frmSnapLayoutPlayback;
            if (playback != null)
            {
              // The extended ID tells the playback which object to highlight.
              playback.HighlightObjectExtendedId = e.VcaExtendedId;
            }

            // Maximize if not docked
            var playbackForm = RunningPlaybacksManager.AllPlaybacks[searchParams.ScreenIndex].UI as Form;
            // The playback window is maximized only when this form is not docked.
            if (!Docked && playbackForm != null)
            {
              playbackForm.WindowState = FormWindowState.Maximized;
            }
          }
        }
      }
    }

    private void Export()
    {
      if (dgEvents.Rows.Count > 0)
      {
        // The grid holds only the current page, so only those rows are exported.
        DataGridHelper.ExportCSV(dgEvents, this);
      }
    }

    /// <summary>
    /// Change data page using the page text box
    /// </summary>
    private void UpdatePage()
    {
      // The typed page is clamped to 1..lastPage+1, e.g. with 3 pages, 9 loads index 2 and 0 loads
      // index 0. An unchanged page or non-numeric text falls through to restore the box.
      if (int.TryParse(currentPageText.Text, out int enteredPage))
      {
        enteredPage = Math.Max(1, Math.Min(enteredPage, lastPage + 1));
        if (enteredPage != currentPage + 1)
        {
          LoadData(enteredPage - 1);
          return;
        }
      }

      // Reset page text box
      currentPageText.Text = (currentPage + 1).ToString();
    }

    private void SaveDockStatus()
    {
      if (!DisableDocking)
      {
        // The docked state is stored as 1 or 0 in a per-user registry value; nothing is written
        // when docking is disabled.
        CRegistry.WriteRegKey(RegistryValueKind.DWord, Registry.CurrentUser, "Software\\ZENLELIX Tech\\Vigil Client", "ObjectAnalyticsEventsDocked", DockController.IsFormDocked(GUID.ToString()) ? "1" : "0");
      }
    }

    public void RestoreDockStatus()
    {
      // A missing or unreadable value falls back to false, so the form stays undocked.
      if (CRegistry.ReadRegKey(Registry.CurrentUser, "Software\\ZENLELIX Tech\\Vigil Client", "ObjectAnalyticsEventsDocked", "").ToBooleanVerboseWithDefault(false))
      {
        DockController.DockDockableForm(this, DockedTabCaption);
      }
    }

    #endregion
    //==========================================================================
    #region Overrides
    //==========================================================================

    protected override void WndProc(ref Message m)
    {
      // The base handler runs first, then the dock controller sees the same message unless docking
      // is disabled.
      base.WndProc(ref m);
      if (!DisableDocking)
      {
        DockController.ProcessProc(m, this, DockedTabCaption);
      }
    }

    #endregion
    //==========================================================================
    #region Event handlers
    //==========================================================================

    private void ObjectEventsForm_Shown(object sender, EventArgs e)
    {
      // The form is painted before the blocking load, and docking is restored before the first
      // page is fetched.
      Refresh();
      RestoreDockStatus();
      LoadData(0);
    }

    private void ObjectEventsForm_FormClosing(object sender, FormClosingEventArgs e)
    {
      // Save dock status, if form is still visible
      if (Visible)
      {
        // The docked state is saved only while the form is still visible.
        SaveDockStatus();
      }

      DockController.Undock(this, false);
    }

    private void RefreshButton_Click(object sender, EventArgs e)
    {
      LoadData(currentPage);
    }

    private void AcknowlegeButton_Click(object sender, EventArgs e)
    {
      AcknowlegeSelected();
    }

    private void DeleteButton_Click(object sender, EventArgs e)
    {
      DeleteSelected();
    }

    private void DisplayButton_Click(object sender, EventArgs e)
    {
      LoadPlayback();
    }

    private void ExportButton_Click(object sender, EventArgs e)
    {
      Export();
    }

    private void DgEvents_SelectionChanged(object sender, EventArgs e)
    {
      UpdateToolbar();
    }

    private void DgEvents_DoubleClick(object sender, EventArgs e)
    {
      LoadPlayback();
    }

    private void DgEvents_KeyUp(object sender, KeyEventArgs e)
    {
      // Only the Delete key is handled; it asks for confirmation like the toolbar button.
      switch (e.KeyCode)
      {
        case Keys.Delete:
          DeleteSelected();
          break;
      }
    }

    private void FirstButton_Click(object sender, EventArgs e)
    {
      LoadData(0);
    }

    private void PreviousButton_Click(object sender, EventArgs e)
    {
      LoadData(currentPage - 1);
    }

    private void NextButton_Click(object sender, EventArgs e)
    {
      LoadData(currentPage + 1);
    }

    private void LastButton_Click(object sender, EventArgs e)
    {
      // lastPage comes from the last UpdatePager call; LoadData clamps it again if the count has
      // shrunk since.
      LoadData(lastPage);
    }

    private void CurrentPageText_KeyDown(object sender, KeyEventArgs e)
    {
      // Enter applies the typed page; leaving the box does the same.
      if (e.KeyCode == Keys.Enter)
      {
        UpdatePage();
      }
    }

    private void CurrentPageText_Leave(object sender, EventArgs e)
    {
      UpdatePage();
    }

    #endregion
  }
}
