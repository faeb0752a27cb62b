/*
 * Shows a camera's object-analytics detections for the current playback window in a filterable
 * list and keeps that list in step with the playback position. On first show, GetData fetches
 * every object between the playback's start and end times into allObjects, UpdateClassFilter
 * builds the class combo from them, and ShowData copies the matching objects into the list view
 * and into visibleObjects in the same order. Frame changes from the playback scroll the list to
 * the object whose start time is nearest the playback time; clicking a row cues playback to that
 * object. The form can dock into the main UI, and its docked state is stored in the current user's
 * registry.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using Vigil.Core;
using Vigil.Gui;
using Vigil.Localization;
using Vigil.Gui.Forms;
using Microsoft.Win32;
using VIGILClient.MainUI;
using VIGILClient.Playback;
using Vigil.Utils;
using VIGILClient.VIGILCom.VigilCommon;

#nullable disable
namespace VIGILClient.Analytics.ObjectAnalytics {
  public class ObjectAnalyticsForm : FormVigilBase {
    public bool Docked {
      get {
        // Docking state is looked up by this form's GUID string.
        return MainUI.DockController.IsFormDocked(GUID.ToString());
      }
    }

    public string DockedTabCaption {
      get { return Languages.GetLanString("IDS_OBJECT_ANALYTICS"); }
    }

    private long highlightObjectExtendedId;
    public long HighlightObjectExtendedId {
      get { return highlightObjectExtendedId; }
      // Re-highlights at once, so setting this after the list is built moves the bold crimson row
      // straight away.
      set {
        highlightObjectExtendedId = value;
        UpdateHighlightItem();
      }
    }

    private readonly CPlayback playback;
    private readonly List<ObjectAnalyticsInfo> allObjects = new();
    /// <summary>
    /// Holds the filtered objects index-for-index with lvwObjects.Items; ScrollToPlayback searches
    /// this list and then uses the found index on the list view.
    /// </summary>
    private readonly List<ObjectAnalyticsInfo> visibleObjects = new();

    /// <summary>
    /// True while the combo is being refilled, so the SelectedIndexChanged events that the refill
    /// raises don't rebuild the list half-way.
    /// </summary>
    private bool isLoadingObjectFilter = false;
    /// <summary>
    /// Lets the columns autosize once, on the first ShowData that actually has rows.
    /// </summary>
    private bool firstLoadWithData = true;
    private ListViewItem highlightItem;

    private IContainer components;
    private TableLayoutPanel tlpMain;
    private Vigil.Gui.Controls.VigilListView lvwObjects;
    private ColumnHeader startTimeColumn;
    private ColumnHeader endTimeColumn;
    private ColumnHeader objectClassColumn;
    private ColumnHeader confidenceColumn;
    private ColumnHeader colorsColumn;
    private Label lblClassFilter;
    private Vigil.Gui.Ctrl.VigilComboBox cboClassFilter;
    private Timer tmrDeferredSync;
    private ColumnHeader dwellColumn;
    private ColumnHeader vcaIdColumn;

    public ObjectAnalyticsForm(CPlayback playback) {
      this.playback = playback;

      InitializeComponent();
      InitializeVigilForm(false, 120);

      playback.FrameStatusChanged += Playback_FrameStatusChanged;
    }

    private void Playback_FrameStatusChanged(object sender, EventArgs e) {
      // While paused, turning the timer off and on restarts its 200 ms wait, so a burst of frame
      // changes (such as stepping) gives a single scroll after the last one. While playing, the
      // list scrolls on every change.
      if (playback.Paused) {
        tmrDeferredSync.Enabled = false;
        tmrDeferredSync.Enabled = true;
      }
      else {
        ScrollToPlayback();
      }
    }

    protected override void LoadResourceStrings() {
      base.LoadResourceStrings();

      Text = $"{Languages.GetLanString("IDS_OBJECT_ANALYTICS")} ({playback.CameraName} {Languages.GetLanString("IDS_CAM_ON_SERVER")} {playback.Server.Description})";
      lblClassFilter.Text = Languages.GetLanString("IDS_OBJECT_CLASS") + ":";

      objectClassColumn.Text = Languages.GetLanString("IDS_OBJECT_CLASS");
      colorsColumn.Text = Languages.GetLanString("IDS_COLORS");
      startTimeColumn.Text = Languages.GetLanString("IDS_START_TIME");
      endTimeColumn.Text = Languages.GetLanString("IDS_END_TIME");
      dwellColumn.Text = Languages.GetLanString("IDS_DWELL");
      confidenceColumn.Text = Languages.GetLanString("IDS_CONFIDENCE");
      AutoSizeColumns();
    }

    private void AutoSizeColumns() {
      lvwObjects.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);

      // The colors text can be long, so its column is capped at 100 pixels after fitting to
      // content.
      colorsColumn.Width = Math.Min(colorsColumn.Width, 100);
      startTimeColumn.Width += 3; // add some margin to the date/time columns
      endTimeColumn.Width += 3;
    }

    private void GetData() {
      LocalServices.BusyAnimation.Show(this);

      allObjects.Clear();

      // If parsing fails, the time stays DateTime.MinValue and is still passed to the search.
      DateTime.TryParse(playback.ActualStartTime, out var startTime);
      DateTime.TryParse(playback.ActualEndTime, out var endTime);
      var results = ObjectAnalyticsHelper.SearchObjects(
        playback.Server, startTime, endTime, "", playback.CameraNumber,
        "", "", "", 0f, 0,
        out var truncated);

      LocalServices.BusyAnimation.Hide();

      if (results != null) {
        allObjects.AddRange(results);

        // The warning text has its [XXX] placeholder filled with 10000.
        if (truncated) {
          _ = VigilMessageBox.Show(
            Languages.GetLanString("IDS_EVENTS_LIST_TRUNCATED_WARNING").Replace("[XXX]", "10000"),
            Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
      }
      else {
        // On a null result allObjects stays empty, so the filter and the list come out empty.
        _ = VigilMessageBox.Show(Languages.GetLanString("IDS_UNKNOWN_ERROR_OCCURRED"), Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
      }
    }

    private void UpdateClassFilter() {
      isLoadingObjectFilter = true;
      cboClassFilter.BeginUpdate();

      var spaceDictionary = new Dictionary<string, bool>();
      foreach (var obj in allObjects) {
        // Used as a set: repeated classes collapse to one key before sorting.
        spaceDictionary[obj.Class] = true;
      }

      var spaceList = new List<string>(spaceDictionary.Keys);
      spaceList.Sort();

      // Index 0 is the "<Any>" entry, so only a real class choice is carried over.
      var selectedClass = cboClassFilter.SelectedIndex > 0 ? cboClassFilter.Text : "";

      cboClassFilter.Items.Clear();
      // Populate combo with the classes of the loaded objects
      _ = cboClassFilter.Items.Add("<" + Languages.GetLanString("IDS_ANY") + ">");
      cboClassFilter.Items.AddRange(spaceList.ToArray());

      // Keep the previously selected filter unless it isn't in the list of available classes
      if (spaceDictionary.ContainsKey(selectedClass)) {
        cboClassFilter.SelectedItem = selectedClass;
      }
      else {
        cboClassFilter.SelectedIndex = 0;
      }

      cboClassFilter.EndUpdate();
      isLoadingObjectFilter = false;
    }

    /// <summary>
    /// Rebuilds the list from allObjects, either every object (index 0, "&lt;Any&gt;") or only
    /// those whose Class equals the combo text.
    /// </summary>
    private void ShowData() {
      if (isLoadingObjectFilter) return;

      LocalServices.BusyAnimation.Show(Program.MainForm);

      lvwObjects.BeginUpdate();
      lvwObjects.Items.Clear();
      // The old highlighted item is being removed, so the reference is dropped and
      // UpdateHighlightItem below finds it again in the new items.
      highlightItem = null;
      visibleObjects.Clear();

      var anyClass = cboClassFilter.SelectedIndex == 0;
      var classFilter = cboClassFilter.Text;

      foreach (var obj in allObjects) {
        if (anyClass || classFilter == obj.Class) {
          var item = lvwObjects.Items.Add(obj.VcaId.ToString());
          _ = item.SubItems.Add(obj.Class);
          _ = item.SubItems.Add(obj.Colors);
          _ = item.SubItems.Add(CGlobals.FormatDateTime(obj.StartTime, true));
          _ = item.SubItems.Add(CGlobals.FormatDateTime(obj.EndTime, true));
          // Dwell is the TimeSpan text of end minus start, e.g. 10:00:00 to 10:01:30 shows
          // 00:01:30.
          _ = item.SubItems.Add((obj.EndTime - obj.StartTime).ToString());
          // The fraction is cut down, not rounded: 0.876 shows as 87%.
          _ = item.SubItems.Add($"{(int)(obj.Confidence * 100d)}%");
          item.Tag = obj;
          visibleObjects.Add(obj);
        }
      }

      if (firstLoadWithData && lvwObjects.Items.Count > 0) {
        firstLoadWithData = false;
        AutoSizeColumns();
      }

      UpdateHighlightItem();

      ScrollToPlayback();

      lvwObjects.EndUpdate();
      LocalServices.BusyAnimation.Hide();
    }

    private void ScrollToPlayback() {
      // Needs at least two rows and a parseable playback timestamp; otherwise nothing scrolls.
      if (visibleObjects.Count < 2 || !DateTime.TryParse(playback.CurrentTimestamp, out var search)) return;

      // Binary search (approximate): find the item with the start time closest to the playback time
      var lo = 0;
      var hi = visibleObjects.Count - 1;
      var i = -1;

      // This depends on visibleObjects being in ascending StartTime order. Example with starts
      // 10:00, 10:05, 10:10, 10:15, 10:20 and playback 10:12: mid=2 (10:10) is earlier, so lo=3;
      // mid=3 (10:15) is later, so hi=2; the loop ends and i=lo=3 shows the 10:15 row.
      while (lo < hi) {
        var mid = (lo + hi) / 2;
        var delta = (search - visibleObjects[mid].StartTime).TotalMilliseconds;
        if (delta < 0) {
          hi = mid - 1;
        }
        else if (delta > 0) {
          lo = mid + 1;
        }
        else {
          i = mid;
          break;
        }
      }
      // With no exact match, lo is where the search ended and is used as the nearest row.
      if (i < 0) i = lo;

      lvwObjects.Items[i].EnsureVisible();
    }

    private void UpdateHighlightItem() {
      // Puts the previous highlight back to the list's normal font and color before another row is
      // looked up.
      if (highlightItem != null) {
        foreach (ListViewItem.ListViewSubItem subItem in highlightItem.SubItems) {
          subItem.Font = new System.Drawing.Font(lvwObjects.Font, System.Drawing.FontStyle.Regular);
          subItem.ForeColor = lvwObjects.ForeColor;
        }
      }

      // An id of zero or less means no highlight; otherwise the first row whose VcaExtendedId
      // matches turns bold crimson.
      if (highlightObjectExtendedId > 0) {
        foreach (ListViewItem itemSearch in lvwObjects.Items) {
          var objSearch = itemSearch.Tag as ObjectAnalyticsInfo;
          if (objSearch != null) {
            if (objSearch.VcaExtendedId == highlightObjectExtendedId) {
              foreach (ListViewItem.ListViewSubItem subItem in itemSearch.SubItems) {
                subItem.Font = new System.Drawing.Font(lvwObjects.Font, System.Drawing.FontStyle.Bold);
                subItem.ForeColor = System.Drawing.Color.Crimson;
              }
              highlightItem = itemSearch;
              break;
            }
          }
        }
      }
    }

    private void SaveDockStatus() {
      if (DisableDocking == false) {
        // Saved on every close, as a DWord 1 or 0, unless docking is disabled.
        _ = CRegistry.WriteRegKey(RegistryValueKind.DWord, Registry.CurrentUser, "Software\\ZENLELIX Tech\\Vigil Client",
            "ObjectAnalyticsPlaybackDocked", DockController.IsFormDocked(GUID.ToString()) ? "1" : "0");
      }
    }

    public void RestoreDockStatus() {
      // The default "1" means the form docks when no value has been stored yet.
      if (NoneExceptionConvert.ToBooleanVerboseWithDefault(CRegistry.ReadRegKey(
        Registry.CurrentUser, "Software\\ZENLELIX Tech\\Vigil Client", "ObjectAnalyticsPlaybackDocked", "1"), false)) {
        DockController.DockDockableForm(this, DockedTabCaption);
      }
    }

    protected override void WndProc(ref Message m) {
      base.WndProc(ref m);

      if (DisableDocking == false) {
        // Every window message goes to the dock controller after the base handling, so it can
        // react to drags and moves.
        DockController.ProcessProc(m, this, DockedTabCaption);
      }
    }

    private void ObjectAnalyticsForm_Shown(object sender, EventArgs e) {
      // The form is painted before the blocking fetch, so the busy animation has a drawn parent.
      Refresh(); // Draw the parent form to ensure busy spinner gets drawn
      GetData(); // Get data from the server
      UpdateClassFilter();
      ShowData(); // Populate the controls
    }

    private void ObjectAnalyticsForm_FormClosing(object sender, FormClosingEventArgs e) {
      SaveDockStatus();

      // A user close undocks and hides the form so it can be shown again; any other close reason
      // goes ahead.
      if (e.CloseReason == CloseReason.UserClosing) {
        DockController.Undock(this);

        e.Cancel = true;
        Hide();
      }
    }

    private void CboClassFilter_SelectedIndexChanged(object sender, EventArgs e) {
      ShowData();
    }

    private void LvwObjects_Click(object sender, EventArgs e) {
      if (lvwObjects.SelectedItems.Count > 0) {
        var obj = lvwObjects.SelectedItems[0].Tag as ObjectAnalyticsInfo;
        if (obj != null) {
          playback.CueToTime(obj.StartTime, 0, ATLCANNEDFEEDCLIENTLib.EnumFrameCueConstants.eFrameCueUIByTimestamp);
          playback.Paused = true;
          // Ctrl+click also sets the filter to this object's class, which raises
          // SelectedIndexChanged and rebuilds the list through ShowData.
          if (ModifierKeys.HasFlag(Keys.Control)) {
            cboClassFilter.SelectedItem = obj.Class;
          }
        }
      }
    }

    private void TmrDeferredSync_Tick(object sender, EventArgs e) {
      // Disabled first so the timer acts once per restart from Playback_FrameStatusChanged.
      tmrDeferredSync.Enabled = false;
      ScrollToPlayback();
    }

    protected override void Dispose(bool disposing) {
      if (disposing && components != null) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// The column order, with VCA ID first, matches the order in which ShowData adds the item text
    /// and sub-items.
    /// </summary>
    private void InitializeComponent() {
      components = new Container();
      var resources = new ComponentResourceManager(typeof(ObjectAnalyticsForm));
      tlpMain = new TableLayoutPanel();
      lvwObjects = new Vigil.Gui.Controls.VigilListView();
      objectClassColumn = new ColumnHeader();
      colorsColumn = new ColumnHeader();
      startTimeColumn = new ColumnHeader();
      endTimeColumn = new ColumnHeader();
      dwellColumn = new ColumnHeader();
      confidenceColumn = new ColumnHeader();
      lblClassFilter = new Label();
      cboClassFilter = new Vigil.Gui.Ctrl.VigilComboBox();
      tmrDeferredSync = new Timer(components);
      vcaIdColumn = new ColumnHeader();
      tlpMain.SuspendLayout();
      SuspendLayout();
      //
      // tlpMain
      //
      tlpMain.ColumnCount = 2;
      tlpMain.ColumnStyles.Add(new ColumnStyle());
      tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
      tlpMain.Controls.Add(lvwObjects, 0, 1);
      tlpMain.Controls.Add(lblClassFilter, 0, 0);
      tlpMain.Controls.Add(cboClassFilter, 1, 0);
      tlpMain.Dock = DockStyle.Fill;
      tlpMain.Location = new System.Drawing.Point(6, 6);
      tlpMain.Name = "tlpMain";
      tlpMain.RowCount = 2;
      tlpMain.RowStyles.Add(new RowStyle());
      tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
      tlpMain.Size = new System.Drawing.Size(562, 275);
      tlpMain.TabIndex = 0;
      //
      // lvwObjects
      //
      lvwObjects.BorderStyle = BorderStyle.FixedSingle;
      lvwObjects.Columns.AddRange(new ColumnHeader[] {
        vcaIdColumn,
        objectClassColumn,
        colorsColumn,
        startTimeColumn,
        endTimeColumn,
        dwellColumn,
        confidenceColumn});
      tlpMain.SetColumnSpan(lvwObjects, 2);
      lvwObjects.Dock = DockStyle.Fill;
      lvwObjects.FullRowSelect = true;
      lvwObjects.GridLines = true;
      lvwObjects.HideSelection = false;
      lvwObjects.Location = new System.Drawing.Point(3, 30);
      lvwObjects.MultiSelect = false;
      lvwObjects.Name = "lvwObjects";
      lvwObjects.OwnerDraw = true;
      lvwObjects.Size = new System.Drawing.Size(556, 242);
      lvwObjects.TabIndex = 2;
      lvwObjects.UseCompatibleStateImageBehavior = false;
      lvwObjects.View = View.Details;
      lvwObjects.Click += LvwObjects_Click;
      //
      // objectClassColumn
      //
      objectClassColumn.Text = "_Object Class";
      //
      // colorsColumn
      //
      colorsColumn.Text = "_Colors";
      //
      // startTimeColumn
      //
      startTimeColumn.Text = "_Start Time";
      //
      // endTimeColumn
      //
      endTimeColumn.Text = "_End Time";
      //
      // dwellColumn
      //
      dwellColumn.Text = "_Dwell";
      //
      // confidenceColumn
      //
      confidenceColumn.Text = "_Confidence";
      //
      // lblClassFilter
      //
      lblClassFilter.Anchor = AnchorStyles.Left;
      lblClassFilter.AutoSize = true;
      lblClassFilter.Location = new System.Drawing.Point(3, 7);
      lblClassFilter.Name = "lblClassFilter";
      lblClassFilter.Size = new System.Drawing.Size(77, 13);
      lblClassFilter.TabIndex = 0;
      lblClassFilter.Text = "_Object Class:";
      //
      // cboClassFilter
      //
      cboClassFilter.Anchor = AnchorStyles.Left | AnchorStyles.Right;
      cboClassFilter.BackColor = System.Drawing.SystemColors.Window;
      cboClassFilter.DropDownStyle = ComboBoxStyle.DropDownList;
      cboClassFilter.ForeColor = System.Drawing.SystemColors.WindowText;
      cboClassFilter.FormattingEnabled = true;
      cboClassFilter.Location = new System.Drawing.Point(86, 3);
      cboClassFilter.Name = "cboClassFilter";
      cboClassFilter.Size = new System.Drawing.Size(473, 21);
      cboClassFilter.TabIndex = 1;
      cboClassFilter.SelectedIndexChanged += CboClassFilter_SelectedIndexChanged;
      //
      // tmrDeferredSync
      //
      tmrDeferredSync.Interval = 200;
      tmrDeferredSync.Tick += TmrDeferredSync_Tick;
      //
      // vcaIdColumn
      //
      vcaIdColumn.Text = "VCA ID";
      //
      // ObjectAnalyticsForm
      //
      AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      AutoScaleMode = AutoScaleMode.Font;
      ClientSize = new System.Drawing.Size(574, 287);
      Controls.Add(tlpMain);
      Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
      Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
      MinimumSize = new System.Drawing.Size(200, 200);
      Name = "ObjectAnalyticsForm";
      Padding = new Padding(6);
      Text = "_Object Analytics";
      FormClosing += ObjectAnalyticsForm_FormClosing;
      Shown += ObjectAnalyticsForm_Shown;
      tlpMain.ResumeLayout(false);
      tlpMain.PerformLayout();
      ResumeLayout(false);
    }
  }
}
