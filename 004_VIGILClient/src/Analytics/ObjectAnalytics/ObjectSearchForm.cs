/*
 * Searches one server's object analytics records and lists the matches. The filters are a date and
 * time range, a VCA ID, a camera, a class, a color, a color type, a minimum confidence and a
 * minimum dwell. When the form is shown, ResetSearch sets default filters and loads the class and
 * color choices from the server. PerformSearch reads every filter control, calls
 * ObjectAnalyticsHelper.SearchObjects and fills the list, tagging each row with its
 * ObjectAnalyticsInfo. A selected or double-clicked row opens or reuses a playback window around
 * that object's time span. UpdateToolbar runs after each list or selection change so Display and
 * Export match the list state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ATLPARSERLib;
using Vigil.Gui;
using Vigil.Gui.Forms;
using Vigil.Localization;
using VIGILClient.Playback;
using VIGILClient.Utils;
using VIGILClient.VIGILCom.VigilCommon;
using VIGILClient.VPOS;
using Vigil.General;

namespace VIGILClient.Analytics.ObjectAnalytics
{
    public class ObjectSearchForm : FormVigilBase
    {
        private IContainer components;
        private GroupBox gbSearch;
        private TableLayoutPanel tlpSearch;
        private Label lblFrom;
        private Label lblTo;
        private Vigil.Gui.Ctrl.CustomDateTimePicker dtpFromDate;
        private Vigil.Gui.Ctrl.CustomDateTimePicker dtpToDate;
        private DateTimePicker dtpFromTime;
        private DateTimePicker dtpToTime;
        private GroupBox gbResults;
        private TableLayoutPanel tlpResults;
        private Vigil.Gui.Controls.VigilListView lvwResults;
        private ColumnHeader classColumn;
        private ColumnHeader colorsColumn;
        private ColumnHeader startTimeColumn;
        private ColumnHeader endTimeColumn;
        private ColumnHeader confidenceColumn;
        private ColumnHeader cameraColumn;
        private TableLayoutPanel tlpMain;
        private FlowLayoutPanel flpSearch;
        private Button btnSearch;
        private Button btnReset;
        private Label lblCamera;
        private Vigil.Gui.Ctrl.VigilComboBox cboCameras;
        private Label lblClass;
        private Vigil.Gui.Ctrl.VigilComboBox cboClasses;
        private Label lblColor;
        private Vigil.Gui.Ctrl.VigilComboBox cboColors;
        private Label lblMinConfidencedence;
        private Vigil.Gui.Ctrl.VigilNumericUpDown udMinConfidence;
        private Label lblPercent;
        private Button btnClose;
        private Label lblStatus;
        private Vigil.Gui.Ctrl.VigilToolStrip tsResults;
        private System.Windows.Forms.ToolStripButton displayButton;
        private System.Windows.Forms.ToolStripButton exportButton;
        private ColumnHeader dwellColumn;
        private Label lblMinDwell;
        private Vigil.Gui.Ctrl.VigilNumericUpDown udMinDwell;
        private Label lblS;
        private Label lblColorType;
        private Vigil.Gui.Ctrl.VigilComboBox cboColorTypes;
        private ColumnHeader vcaIdColumn;
        private Label lblVCAID;
        private Vigil.Gui.Ctrl.VigilTextBox txtVCAID;

        /// <summary>
        /// Every camera lookup, filter query, search and playback window uses this server; it is
        /// set only in the constructor.
        /// </summary>
        public CServer Server { get; private set; }

        public ObjectSearchForm(CServer server)
        {
            Server = server;

            // InitializeComponent must run first, because LoadCameras fills cboCameras, which does
            // not exist until then.
            InitializeComponent();
            InitializeVigilForm(false);
            LoadCameras();
        }

        /// <summary>
        /// Null when no row is selected or when the row's Tag is not an ObjectAnalyticsInfo;
        /// PerformSearch sets that Tag on every row it adds.
        /// </summary>
        ObjectAnalyticsInfo SelectedItem => lvwResults.SelectedItems.Count > 0 ? lvwResults.SelectedItems[0].Tag as ObjectAnalyticsInfo : null;

        protected override void LoadResourceStrings()
        {
            base.LoadResourceStrings();

            // The title gets the server description in brackets, so the window shows which server
            // it searches.
            Text = Languages.GetLanString("IDS_OBJECT_SEARCH") + $" [{Server.Description}]";
            gbSearch.Text = Languages.GetLanString("IDS_SEARCH");
            lblFrom.Text = Languages.GetLanString("IDS_FROM") + ":";
            lblTo.Text = Languages.GetLanString("IDS_TO") + ":";
            lblCamera.Text = Languages.GetLanString("IDS_CAMERA") + ":";
            lblClass.Text = Languages.GetLanString("IDS_OBJECT_CLASS") + ":";
            lblColor.Text = Languages.GetLanString("IDS_OBJECT_COLOR") + ":";
            lblColorType.Text = Languages.GetLanString("IDS_COLOR_TYPE") + ":";
            lblMinConfidencedence.Text = Languages.GetLanString("IDS_MIN_CONFIDENCE") + ":";
            lblMinDwell.Text = Languages.GetLanString("IDS_MIN_DWELL") + ":";
            lblS.Text = Languages.GetLanString("IDS_SECONDS_ABBREV");
            btnSearch.Text = Languages.GetLanString("IDS_SEARCH");
            btnReset.Text = Languages.GetLanString("IDS_RESET");
            gbResults.Text = Languages.GetLanString("IDS_RESULTS");
            displayButton.Text = Languages.GetLanString("IDS_DISPLAY");
            exportButton.Text = Languages.GetLanString("IDS_EXPORT");
            cameraColumn.Text = Languages.GetLanString("IDS_CAMERA");
            classColumn.Text = Languages.GetLanString("IDS_OBJECT_CLASS");
            colorsColumn.Text = Languages.GetLanString("IDS_COLORS");
            startTimeColumn.Text = Languages.GetLanString("IDS_START_TIME");
            endTimeColumn.Text = Languages.GetLanString("IDS_END_TIME");
            dwellColumn.Text = Languages.GetLanString("IDS_DWELL");
            confidenceColumn.Text = Languages.GetLanString("IDS_CONFIDENCE");
            btnClose.Text = Languages.GetLanString("IDS_CLOSE");

            // Runs after the headers are localized, because the widths are sized to the header
            // text.
            AutoSizeResultsColumns();
        }

        /// <summary>
        /// Sizes columns to their header text, then adjusts some of them: a Colors width of 140 is
        /// capped to 100, Start and End Time gain 3 pixels each, and Confidence loses 6.
        /// </summary>
        void AutoSizeResultsColumns()
        {
            lvwResults.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
            colorsColumn.Width = Math.Min(colorsColumn.Width, 100);
            startTimeColumn.Width += 3;
            endTimeColumn.Width += 3;
            confidenceColumn.Width -= 6;
        }

        void LoadCameras()
        {
            cboCameras.Items.Clear();
            // Index 0 is a plain string, not a CameraItem, so when it is selected the cast in
            // PerformSearch yields null and the camera becomes -1.
            cboCameras.Items.Add("<" + Languages.GetLanString("IDS_ANY") + ">");
            foreach (var channel in Server.ChannelsByDisplayOrder)
            {
                var name = Server.GetCameraName(channel);
                // Skips cameras that lack object analytics support or have an empty name, so they
                // can never be chosen as a filter.
                if (Server.CameraSupportsObjectAnalytics(channel) && !string.IsNullOrEmpty(name))
                {
                    cboCameras.Items.Add(new CameraItem { CameraNumber = channel, Name = name });
                }
            }
            cboCameras.SelectedIndex = 0;
        }

        void PerformSearch()
        {
            // Takes the day from the date picker and the time of day from the time picker; a From
            // date on some day with a From time of 14:30 gives that day at 14:30.
            DateTime requestedStart = dtpFromDate.Value.Date.Add(dtpFromTime.Value.TimeOfDay);
            DateTime requestedEnd = dtpToDate.Value.Date.Add(dtpToTime.Value.TimeOfDay);

            // An equal start and end is allowed. The method returns before the busy animation is
            // shown, so nothing needs to be undone.
            if (requestedEnd < requestedStart)
            {
                VigilMessageBox.Show(Languages.GetLanString("IDS_MSG_DURATION_TIMER_ERROR"), Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            LocalServices.BusyAnimation.Show(this);

            lblStatus.Text = Languages.GetLanString("IDS_SEARCHING").AppendEllipses();
            lblStatus.Visible = true;

            var vcaId = txtVCAID.Text.Trim();
            var cameraItem = cboCameras.SelectedItem as CameraItem;
            // -1 is passed when the "<Any>" entry at index 0 is selected.
            int camera = cameraItem != null ? cameraItem.CameraNumber : -1;
            // Index 0 in each of these combos is the "<Any>" placeholder, which becomes an empty
            // string, meaning no filter.
            var selectedClass = cboClasses.SelectedIndex > 0 ? cboClasses.Text : "";
            var selectedColor = cboColors.SelectedIndex > 0 ? cboColors.Text : "";
            var selectedColorType = cboColorTypes.SelectedIndex > 0 ? cboColorTypes.Text : "";
            // Converts the percent control to a fraction, so 50 becomes 0.5.
            var minConfidence = (float)(float)udMinConfidence.Value / 100;
            var minDwell = (int)udMinDwell.Value;

            // The list is cleared before the search, so this UpdateToolbar call disables both
            // Display and Export while the query runs.
            lvwResults.Items.Clear();
            lvwResults.BeginUpdate();

            UpdateToolbar();

            // A null result means the search failed. It is reported after the busy animation is
            // hidden.
            var results = ObjectAnalyticsHelper.SearchObjects(Server, requestedStart, requestedEnd, vcaId, camera, selectedClass, selectedColor, selectedColorType, minConfidence, minDwell, out bool truncated);

            if (results != null)
            {
                foreach (var info in results)
                {
                    // The sub-items are added in the same order as the columns declared in
                    // InitializeComponent: VCA ID, camera, class, colors, start, end, dwell,
                    // confidence.
                    var item = lvwResults.Items.Add(info.VcaId.ToString());
                    item.SubItems.Add(info.ChannelName);
                    item.SubItems.Add(info.Class);
                    // Adds a space after each comma, so "red,blue" displays as "red, blue".
                    item.SubItems.Add(info.Colors.Replace(",", ", "));
                    item.SubItems.Add(CGlobals.FormatDateTime(info.StartTime, true));
                    item.SubItems.Add(CGlobals.FormatDateTime(info.EndTime, true));
                    // Dwell is the TimeSpan's default text; a 90-second object shows as 00:01:30.
                    item.SubItems.Add((info.EndTime - info.StartTime).ToString());
                    // The int cast truncates rather than rounds, so 0.876 shows as 87%.
                    item.SubItems.Add($"{(int)(info.Confidence * 100)}%");

                    item.Tag = info;
                }
            }

            AutoSizeResultsColumns();
            lvwResults.EndUpdate();

            UpdateToolbar();

            LocalServices.BusyAnimation.Hide();

            if (results == null)
            {
                lblStatus.Text = Languages.GetLanString("IDS_UNKNOWN_ERROR_OCCURRED");
                VigilMessageBox.Show(Languages.GetLanString("IDS_UNKNOWN_ERROR_OCCURRED"), Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                lblStatus.Text = Languages.GetLanString("IDS_RESULTS") + $": {lvwResults.Items.Count}";
                if (truncated)
                {
                    // The "[XXX]" placeholder in the localized message is filled with a fixed
                    // count.
                    VigilMessageBox.Show(Languages.GetLanString("IDS_EVENTS_LIST_TRUNCATED_WARNING").Replace("[XXX]", "10000"), Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        void ResetSearch()
        {
            // Sets To to now and From to one hour earlier. At 00:30, From falls on the previous
            // day because the hour is subtracted from the full DateTime. The time pickers get full
            // values, but PerformSearch reads only their TimeOfDay.
            dtpToDate.Value = DateTime.Now;
            dtpToTime.Value = dtpToDate.Value;
            dtpFromDate.Value = dtpToDate.Value.AddHours(-1);
            dtpFromTime.Value = dtpFromDate.Value;

            txtVCAID.Text = "";
            // The camera list itself is not reloaded; only its selection returns to "<Any>".
            cboCameras.SelectedIndex = 0;

            udMinConfidence.Value = 50;
            udMinDwell.Value = 0;

            lblStatus.Visible = false;
            lvwResults.Items.Clear();

            AutoSizeResultsColumns();
            UpdateToolbar();
            // Class, color and color type are not reset above, because this reload rebuilds those
            // combos and selects "<Any>" in each.
            LoadClassesAndColors();
        }

        void LoadClassesAndColors()
        {
            LocalServices.BusyAnimation.Show(this);
            cboClasses.Items.Clear();
            cboColors.Items.Clear();
            // Each combo is cleared and gets "<Any>" at index 0 before the server values, which
            // keeps the SelectedIndex > 0 checks in PerformSearch valid.
            cboColorTypes.Items.Clear();

            cboClasses.Items.Add("<" + Languages.GetLanString("IDS_ANY") + ">");
            cboColors.Items.Add("<" + Languages.GetLanString("IDS_ANY") + ">");
            cboColorTypes.Items.Add("<" + Languages.GetLanString("IDS_ANY") + ">");

            // The fourth out value is discarded. A null list leaves that combo holding only the
            // placeholder.
            ObjectAnalyticsHelper.GetAvailableSearchFilters(Server, out var availableClasses, out var availableColors, out var availableColorTypes, out _);

            if (availableClasses != null) cboClasses.Items.AddRange(availableClasses.ToArray());
            if (availableColors != null) cboColors.Items.AddRange(availableColors.ToArray());
            if (availableColorTypes != null) cboColorTypes.Items.AddRange(availableColorTypes.ToArray());

            cboClasses.SelectedIndex = 0;
            cboColors.SelectedIndex = 0;
            cboColorTypes.SelectedIndex = 0;

            LocalServices.BusyAnimation.Hide();
        }

        /// <summary>
        /// Display needs a selected row; Export needs at least one row.
        /// </summary>
        void UpdateToolbar()
        {
            displayButton.Enabled = SelectedItem != null;
            exportButton.Enabled = lvwResults.Items.Count > 0;
        }

        void LoadPlayback()
        {
            if (SelectedItem != null)
            {
                // Pads the playback range by one minute on each side, so an object seen from
                // 10:00:00 to 10:00:40 requests 09:59:00 to 10:01:40.
                var parameters = new CSearchParameters
                {
                    Server = Server,
                    CameraNumber = SelectedItem.Channel,
                    CameraName = SelectedItem.ChannelName,
                    RequestedStartTime = CGlobals.FormatDateTime(SelectedItem.StartTime.AddMinutes(-1), true),
                    RequestedEndTime = CGlobals.FormatDateTime(SelectedItem.EndTime.AddMinutes(1), true)
                };

                Parser parser = null;

                // Reuses a running playback when CheckForExistingParameters returns an index of 0
                // or more; otherwise it creates a window and passes the object's own start time as
                // the last argument.
                if (RunningPlaybacksManager.CheckForExistingParameters(parameters, out _) >= 0 || RunningPlaybacksManager.CreatePlaybackWindow(parameters, -1, false, ref parser, null, out _, out _, CGlobals.FormatDateTime(SelectedItem.StartTime, true)))
                {
                    // The object's extended ID is handed over only when the window at ScreenIndex
                    // is a frmSnapLayoutPlayback.
                    if (RunningPlaybacksManager.AllPlaybacks[parameters.ScreenIndex].UI is frmSnapLayoutPlayback playback)
                    {
                        playback.HighlightObjectExtendedId = SelectedItem.VcaExtendedId;
                    }

                    // The form minimizes only when a playback was found or created.
                    WindowState = FormWindowState.Minimized;
                }
            }
        }

        private void ObjectSearchForm_Shown(object sender, EventArgs e)
        {
            // Defaults and the server's filter lists are loaded when the form is first shown, not
            // at construction.
            ResetSearch();
        }

        private void BtnSearch_Click(object sender, EventArgs e)
        {
            PerformSearch();
        }

        private void BtnReset_Click(object sender, EventArgs e)
        {
            ResetSearch();
        }

        private void DisplayButton_Click(object sender, EventArgs e)
        {
            LoadPlayback();
        }

        private void ExportButton_Click(object sender, EventArgs e)
        {
            // Reachable only when rows exist, because UpdateToolbar disables Export on an empty
            // list.
            ListViewHelper.ExportListViewCSV(lvwResults, this);
        }

        private void LvwResults_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateToolbar();
        }

        private void LvwResults_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            LoadPlayback();
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// components is never assigned in InitializeComponent, so the null-conditional call covers
        /// a null value.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                components?.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires every event handler this form uses. Enter triggers Search
        /// through AcceptButton, and Escape triggers Close through CancelButton. The list columns
        /// are declared in the same order that PerformSearch adds sub-items.
        /// </summary>
        void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(ObjectSearchForm));
            gbSearch = new GroupBox();
            tlpSearch = new TableLayoutPanel();
            dtpFromDate = new Vigil.Gui.Ctrl.CustomDateTimePicker();
            lblFrom = new Label();
            lblTo = new Label();
            dtpToDate = new Vigil.Gui.Ctrl.CustomDateTimePicker();
            dtpFromTime = new DateTimePicker();
            dtpToTime = new DateTimePicker();
            flpSearch = new FlowLayoutPanel();
            btnSearch = new Button();
            btnReset = new Button();
            lblMinConfidencedence = new Label();
            udMinConfidence = new Vigil.Gui.Ctrl.VigilNumericUpDown();
            lblPercent = new Label();
            lblMinDwell = new Label();
            udMinDwell = new Vigil.Gui.Ctrl.VigilNumericUpDown();
            lblS = new Label();
            lblColor = new Label();
            cboColors = new Vigil.Gui.Ctrl.VigilComboBox();
            lblCamera = new Label();
            lblClass = new Label();
            cboClasses = new Vigil.Gui.Ctrl.VigilComboBox();
            cboCameras = new Vigil.Gui.Ctrl.VigilComboBox();
            lblColorType = new Label();
            cboColorTypes = new Vigil.Gui.Ctrl.VigilComboBox();
            gbResults = new GroupBox();
            tlpResults = new TableLayoutPanel();
            lvwResults = new Vigil.Gui.Controls.VigilListView();
            cameraColumn = new ColumnHeader();
            classColumn = new ColumnHeader();
            colorsColumn = new ColumnHeader();
            startTimeColumn = new ColumnHeader();
            endTimeColumn = new ColumnHeader();
            dwellColumn = new ColumnHeader();
            confidenceColumn = new ColumnHeader();
            tsResults = new Vigil.Gui.Ctrl.VigilToolStrip();
            displayButton = new System.Windows.Forms.ToolStripButton();
            exportButton = new System.Windows.Forms.ToolStripButton();
            tlpMain = new TableLayoutPanel();
            btnClose = new Button();
            lblStatus = new Label();
            vcaIdColumn = new ColumnHeader();
            lblVCAID = new Label();
            txtVCAID = new Vigil.Gui.Ctrl.VigilTextBox();
            gbSearch.SuspendLayout();
            tlpSearch.SuspendLayout();
            flpSearch.SuspendLayout();
            ((ISupportInitialize)udMinConfidence).BeginInit();
            ((ISupportInitialize)udMinDwell).BeginInit();
            gbResults.SuspendLayout();
            tlpResults.SuspendLayout();
            tsResults.SuspendLayout();
            tlpMain.SuspendLayout();
            SuspendLayout();
            // 
            // gbSearch
            // 
            gbSearch.AutoSize = true;
            gbSearch.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tlpMain.SetColumnSpan(gbSearch, 2);
            gbSearch.Controls.Add(tlpSearch);
            gbSearch.Dock = DockStyle.Fill;
            gbSearch.Location = new Point(3, 3);
            gbSearch.Name = "gbSearch";
            gbSearch.Size = new Size(706, 169);
            gbSearch.TabIndex = 0;
            gbSearch.TabStop = false;
            gbSearch.Text = "_Search";
            // 
            // tlpSearch
            // 
            tlpSearch.AutoSize = true;
            tlpSearch.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tlpSearch.ColumnCount = 7;
            tlpSearch.ColumnStyles.Add(new ColumnStyle());
            tlpSearch.ColumnStyles.Add(new ColumnStyle());
            tlpSearch.ColumnStyles.Add(new ColumnStyle());
            tlpSearch.ColumnStyles.Add(new ColumnStyle());
            tlpSearch.ColumnStyles.Add(new ColumnStyle());
            tlpSearch.ColumnStyles.Add(new ColumnStyle());
            tlpSearch.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpSearch.Controls.Add(dtpFromDate, 1, 0);
            tlpSearch.Controls.Add(lblFrom, 0, 0);
            tlpSearch.Controls.Add(lblTo, 0, 1);
            tlpSearch.Controls.Add(dtpToDate, 1, 1);
            tlpSearch.Controls.Add(dtpFromTime, 2, 0);
            tlpSearch.Controls.Add(dtpToTime, 2, 1);
            tlpSearch.Controls.Add(flpSearch, 3, 4);
            tlpSearch.Controls.Add(lblMinConfidencedence, 3, 3);
            tlpSearch.Controls.Add(udMinConfidence, 4, 3);
            tlpSearch.Controls.Add(lblPercent, 5, 3);
            tlpSearch.Controls.Add(lblMinDwell, 3, 2);
            tlpSearch.Controls.Add(udMinDwell, 4, 2);
            tlpSearch.Controls.Add(lblS, 5, 2);
            tlpSearch.Controls.Add(lblColor, 3, 0);
            tlpSearch.Controls.Add(cboColors, 4, 0);
            tlpSearch.Controls.Add(lblColorType, 3, 1);
            tlpSearch.Controls.Add(cboColorTypes, 4, 1);
            tlpSearch.Controls.Add(lblClass, 0, 4);
            tlpSearch.Controls.Add(cboClasses, 1, 4);
            tlpSearch.Controls.Add(lblCamera, 0, 3);
            tlpSearch.Controls.Add(cboCameras, 1, 3);
            tlpSearch.Controls.Add(lblVCAID, 0, 2);
            tlpSearch.Controls.Add(txtVCAID, 1, 2);
            tlpSearch.Dock = DockStyle.Fill;
            tlpSearch.Location = new Point(3, 17);
            tlpSearch.Name = "tlpSearch";
            tlpSearch.RowCount = 6;
            tlpSearch.RowStyles.Add(new RowStyle());
            tlpSearch.RowStyles.Add(new RowStyle());
            tlpSearch.RowStyles.Add(new RowStyle());
            tlpSearch.RowStyles.Add(new RowStyle());
            tlpSearch.RowStyles.Add(new RowStyle());
            tlpSearch.RowStyles.Add(new RowStyle());
            tlpSearch.Size = new Size(700, 149);
            tlpSearch.TabIndex = 0;
            // 
            // dtpFromDate
            // 
            dtpFromDate.Anchor = AnchorStyles.Left;
            dtpFromDate.Format = DateTimePickerFormat.Short;
            dtpFromDate.Location = new Point(86, 3);
            dtpFromDate.MinimumSize = new Size(4, 24);
            dtpFromDate.Name = "dtpFromDate";
            dtpFromDate.Size = new Size(94, 24);
            dtpFromDate.TabIndex = 1;
            // 
            // lblFrom
            // 
            lblFrom.Anchor = AnchorStyles.Left;
            lblFrom.AutoSize = true;
            lblFrom.Location = new Point(3, 8);
            lblFrom.Name = "lblFrom";
            lblFrom.Size = new Size(41, 13);
            lblFrom.TabIndex = 0;
            lblFrom.Text = "_From:";
            // 
            // lblTo
            // 
            lblTo.Anchor = AnchorStyles.Left;
            lblTo.AutoSize = true;
            lblTo.Location = new Point(3, 38);
            lblTo.Name = "lblTo";
            lblTo.Size = new Size(29, 13);
            lblTo.TabIndex = 3;
            lblTo.Text = "_To:";
            // 
            // dtpToDate
            // 
            dtpToDate.Anchor = AnchorStyles.Left;
            dtpToDate.Format = DateTimePickerFormat.Short;
            dtpToDate.Location = new Point(86, 33);
            dtpToDate.MinimumSize = new Size(4, 24);
            dtpToDate.Name = "dtpToDate";
            dtpToDate.Size = new Size(94, 24);
            dtpToDate.TabIndex = 4;
            // 
            // dtpFromTime
            // 
            dtpFromTime.Anchor = AnchorStyles.Left;
            dtpFromTime.Format = DateTimePickerFormat.Time;
            dtpFromTime.Location = new Point(186, 3);
            dtpFromTime.MinimumSize = new Size(4, 24);
            dtpFromTime.Name = "dtpFromTime";
            dtpFromTime.ShowUpDown = true;
            dtpFromTime.Size = new Size(94, 24);
            dtpFromTime.TabIndex = 2;
            // 
            // dtpToTime
            // 
            dtpToTime.Anchor = AnchorStyles.Left;
            dtpToTime.Format = DateTimePickerFormat.Time;
            dtpToTime.Location = new Point(186, 33);
            dtpToTime.MinimumSize = new Size(4, 24);
            dtpToTime.Name = "dtpToTime";
            dtpToTime.ShowUpDown = true;
            dtpToTime.Size = new Size(94, 24);
            dtpToTime.TabIndex = 5;
            // 
            // flpSearch
            // 
            flpSearch.Anchor = AnchorStyles.Right;
            flpSearch.AutoSize = true;
            flpSearch.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tlpSearch.SetColumnSpan(flpSearch, 4);
            flpSearch.Controls.Add(btnSearch);
            flpSearch.Controls.Add(btnReset);
            flpSearch.Location = new Point(577, 117);
            flpSearch.Name = "flpSearch";
            tlpSearch.SetRowSpan(flpSearch, 2);
            flpSearch.Size = new Size(120, 29);
            flpSearch.TabIndex = 22;
            flpSearch.WrapContents = false;
            // 
            // btnSearch
            // 
            btnSearch.Anchor = AnchorStyles.Left;
            btnSearch.AutoSize = true;
            btnSearch.Location = new Point(3, 3);
            btnSearch.Name = "btnSearch";
            btnSearch.Size = new Size(57, 23);
            btnSearch.TabIndex = 0;
            btnSearch.Text = "_Search";
            btnSearch.UseVisualStyleBackColor = true;
            btnSearch.Click += BtnSearch_Click;
            // 
            // btnReset
            // 
            btnReset.Anchor = AnchorStyles.Left;
            btnReset.AutoSize = true;
            btnReset.Location = new Point(66, 3);
            btnReset.Name = "btnReset";
            btnReset.Size = new Size(51, 23);
            btnReset.TabIndex = 1;
            btnReset.Text = "_Reset";
            btnReset.UseVisualStyleBackColor = true;
            btnReset.Click += BtnReset_Click;
            // 
            // lblMinConfidencedence
            // 
            lblMinConfidencedence.Anchor = AnchorStyles.Left;
            lblMinConfidencedence.AutoSize = true;
            lblMinConfidencedence.Location = new Point(326, 94);
            lblMinConfidencedence.Name = "lblMinConfidencedence";
            lblMinConfidencedence.Size = new Size(94, 13);
            lblMinConfidencedence.TabIndex = 19;
            lblMinConfidencedence.Text = "_Min. Confidence:";
            // 
            // udMinConfidence
            // 
            udMinConfidence.Anchor = AnchorStyles.Left;
            udMinConfidence.Location = new Point(426, 90);
            udMinConfidence.Name = "udMinConfidence";
            udMinConfidence.Size = new Size(50, 21);
            udMinConfidence.TabIndex = 20;
            udMinConfidence.Value = 50;
            // 
            // lblPercent
            // 
            lblPercent.Anchor = AnchorStyles.Left;
            lblPercent.AutoSize = true;
            lblPercent.Location = new Point(482, 94);
            lblPercent.Name = "lblPercent";
            lblPercent.Size = new Size(18, 13);
            lblPercent.TabIndex = 21;
            lblPercent.Text = "%";
            // 
            // lblMinDwell
            // 
            lblMinDwell.Anchor = AnchorStyles.Left;
            lblMinDwell.AutoSize = true;
            lblMinDwell.Location = new Point(326, 67);
            lblMinDwell.Name = "lblMinDwell";
            lblMinDwell.Size = new Size(65, 13);
            lblMinDwell.TabIndex = 16;
            lblMinDwell.Text = "_Min. Dwell:";
            // 
            // udMinDwell
            // 
            udMinDwell.Anchor = AnchorStyles.Left;
            udMinDwell.Location = new Point(426, 63);
            udMinDwell.Maximum = 86400;
            udMinDwell.Name = "udMinDwell";
            udMinDwell.Size = new Size(50, 21);
            udMinDwell.TabIndex = 17;
            // 
            // lblS
            // 
            lblS.Anchor = AnchorStyles.Left;
            lblS.AutoSize = true;
            lblS.Location = new Point(482, 67);
            lblS.Name = "lblS";
            lblS.Size = new Size(18, 13);
            lblS.TabIndex = 18;
            lblS.Text = "_s";
            // 
            // lblColor
            // 
            lblColor.Anchor = AnchorStyles.Left;
            lblColor.AutoSize = true;
            lblColor.Location = new Point(326, 8);
            lblColor.Name = "lblColor";
            lblColor.Size = new Size(42, 13);
            lblColor.TabIndex = 12;
            lblColor.Text = "_Color:";
            // 
            // cboColors
            // 
            cboColors.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            cboColors.BackColor = SystemColors.Window;
            tlpSearch.SetColumnSpan(cboColors, 2);
            cboColors.DropDownStyle = ComboBoxStyle.DropDownList;
            cboColors.ForeColor = SystemColors.WindowText;
            cboColors.FormattingEnabled = true;
            cboColors.Location = new Point(426, 4);
            cboColors.Name = "cboColors";
            cboColors.Size = new Size(234, 21);
            cboColors.TabIndex = 13;
            // 
            // lblCamera
            // 
            lblCamera.Anchor = AnchorStyles.Left;
            lblCamera.AutoSize = true;
            lblCamera.Location = new Point(3, 94);
            lblCamera.Name = "lblCamera";
            lblCamera.Size = new Size(54, 13);
            lblCamera.TabIndex = 8;
            lblCamera.Text = "_Camera:";
            // 
            // lblClass
            // 
            lblClass.Anchor = AnchorStyles.Left;
            lblClass.AutoSize = true;
            lblClass.Location = new Point(3, 121);
            lblClass.Name = "lblClass";
            lblClass.Size = new Size(77, 13);
            lblClass.TabIndex = 10;
            lblClass.Text = "_Object Class:";
            // 
            // cboClasses
            // 
            cboClasses.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            cboClasses.BackColor = SystemColors.Window;
            tlpSearch.SetColumnSpan(cboClasses, 2);
            cboClasses.DropDownStyle = ComboBoxStyle.DropDownList;
            cboClasses.ForeColor = SystemColors.WindowText;
            cboClasses.FormattingEnabled = true;
            cboClasses.Location = new Point(86, 117);
            cboClasses.Name = "cboClasses";
            cboClasses.Size = new Size(234, 21);
            cboClasses.TabIndex = 11;
            // 
            // cboCameras
            // 
            cboCameras.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            cboCameras.BackColor = SystemColors.Window;
            tlpSearch.SetColumnSpan(cboCameras, 2);
            cboCameras.DropDownStyle = ComboBoxStyle.DropDownList;
            cboCameras.ForeColor = SystemColors.WindowText;
            cboCameras.FormattingEnabled = true;
            cboCameras.Location = new Point(86, 90);
            cboCameras.Name = "cboCameras";
            cboCameras.Size = new Size(234, 21);
            cboCameras.TabIndex = 9;
            // 
            // lblColorType
            // 
            lblColorType.Anchor = AnchorStyles.Left;
            lblColorType.AutoSize = true;
            lblColorType.Location = new Point(326, 38);
            lblColorType.Name = "lblColorType";
            lblColorType.Size = new Size(69, 13);
            lblColorType.TabIndex = 14;
            lblColorType.Text = "_Color Type:";
            // 
            // cboColorTypes
            // 
            cboColorTypes.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            cboColorTypes.BackColor = SystemColors.Window;
            tlpSearch.SetColumnSpan(cboColorTypes, 2);
            cboColorTypes.DropDownStyle = ComboBoxStyle.DropDownList;
            cboColorTypes.ForeColor = SystemColors.WindowText;
            cboColorTypes.FormattingEnabled = true;
            cboColorTypes.Location = new Point(426, 34);
            cboColorTypes.Name = "cboColorTypes";
            cboColorTypes.Size = new Size(234, 21);
            cboColorTypes.TabIndex = 15;
            // 
            // gbResults
            // 
            tlpMain.SetColumnSpan(gbResults, 2);
            gbResults.Controls.Add(tlpResults);
            gbResults.Dock = DockStyle.Fill;
            gbResults.Location = new Point(3, 178);
            gbResults.Name = "gbResults";
            gbResults.Size = new Size(706, 219);
            gbResults.TabIndex = 1;
            gbResults.TabStop = false;
            gbResults.Text = "_Results";
            // 
            // tlpResults
            // 
            tlpResults.ColumnCount = 1;
            tlpResults.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpResults.Controls.Add(lvwResults, 0, 1);
            tlpResults.Controls.Add(tsResults, 0, 0);
            tlpResults.Dock = DockStyle.Fill;
            tlpResults.Location = new Point(3, 17);
            tlpResults.Name = "tlpResults";
            tlpResults.RowCount = 2;
            tlpResults.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tlpResults.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpResults.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tlpResults.Size = new Size(700, 199);
            tlpResults.TabIndex = 0;
            // 
            // lvwResults
            // 
            lvwResults.BorderStyle = BorderStyle.FixedSingle;
            lvwResults.Columns.AddRange(new ColumnHeader[] {
            vcaIdColumn,
            cameraColumn,
            classColumn,
            colorsColumn,
            startTimeColumn,
            endTimeColumn,
            dwellColumn,
            confidenceColumn});
            lvwResults.Dock = DockStyle.Fill;
            lvwResults.FullRowSelect = true;
            lvwResults.GridLines = true;
            lvwResults.HideSelection = false;
            lvwResults.Location = new Point(3, 33);
            lvwResults.Name = "lvwResults";
            lvwResults.OwnerDraw = true;
            lvwResults.Size = new Size(694, 163);
            lvwResults.TabIndex = 1;
            lvwResults.UseCompatibleStateImageBehavior = false;
            lvwResults.View = View.Details;
            lvwResults.SelectedIndexChanged += LvwResults_SelectedIndexChanged;
            lvwResults.MouseDoubleClick += LvwResults_MouseDoubleClick;
            // 
            // vcaIdColumn
            // 
            vcaIdColumn.Text = "VCA ID";
            // 
            // cameraColumn
            // 
            cameraColumn.Text = "_Camera";
            // 
            // classColumn
            // 
            classColumn.Text = "_Object Class";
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
            // tsResults
            // 
            tsResults.ClickThrough = false;
            tsResults.GripStyle = ToolStripGripStyle.Hidden;
            tsResults.Items.AddRange(new ToolStripItem[] {
            displayButton,
            exportButton});
            tsResults.Location = new Point(0, 0);
            tsResults.Name = "tsResults";
            tsResults.RenderMode = ToolStripRenderMode.System;
            tsResults.ShowItemToolTips = false;
            tsResults.Size = new Size(700, 25);
            tsResults.TabIndex = 0;
            tsResults.Text = "vigilToolStrip1";
            // 
            // displayButton
            // 
            displayButton.Enabled = false;
            displayButton.Image = App.Resources.Resources.playback_16;
            displayButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            displayButton.Name = "displayButton";
            displayButton.Size = new Size(70, 22);
            displayButton.Text = "_Display";
            displayButton.Click += DisplayButton_Click;
            // 
            // exportButton
            // 
            exportButton.Enabled = false;
            exportButton.Image = App.Resources.Resources.export_16;
            exportButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            exportButton.Name = "exportButton";
            exportButton.Size = new Size(66, 22);
            exportButton.Text = "_Export";
            exportButton.Click += ExportButton_Click;
            // 
            // tlpMain
            // 
            tlpMain.AutoSize = true;
            tlpMain.ColumnCount = 2;
            tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpMain.ColumnStyles.Add(new ColumnStyle());
            tlpMain.Controls.Add(gbSearch, 0, 0);
            tlpMain.Controls.Add(gbResults, 0, 1);
            tlpMain.Controls.Add(btnClose, 1, 2);
            tlpMain.Controls.Add(lblStatus, 0, 2);
            tlpMain.Dock = DockStyle.Fill;
            tlpMain.Location = new Point(6, 6);
            tlpMain.Name = "tlpMain";
            tlpMain.RowCount = 3;
            tlpMain.RowStyles.Add(new RowStyle());
            tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpMain.RowStyles.Add(new RowStyle());
            tlpMain.Size = new Size(712, 429);
            tlpMain.TabIndex = 0;
            // 
            // btnClose
            // 
            btnClose.Anchor = AnchorStyles.Left;
            btnClose.AutoSize = true;
            btnClose.DialogResult = DialogResult.Cancel;
            btnClose.Location = new Point(621, 403);
            btnClose.Name = "btnClose";
            btnClose.Size = new Size(88, 23);
            btnClose.TabIndex = 3;
            btnClose.Text = "_Close";
            btnClose.UseVisualStyleBackColor = true;
            btnClose.Click += BtnClose_Click;
            // 
            // lblStatus
            // 
            lblStatus.Anchor = AnchorStyles.Left;
            lblStatus.AutoSize = true;
            lblStatus.Location = new Point(3, 408);
            lblStatus.Name = "lblStatus";
            lblStatus.Size = new Size(38, 13);
            lblStatus.TabIndex = 2;
            lblStatus.Text = "Status";
            lblStatus.Visible = false;
            // 
            // lblVCAID
            // 
            lblVCAID.Anchor = AnchorStyles.Left;
            lblVCAID.AutoSize = true;
            lblVCAID.Location = new Point(3, 67);
            lblVCAID.Name = "lblVCAID";
            lblVCAID.Size = new Size(45, 13);
            lblVCAID.TabIndex = 6;
            lblVCAID.Text = "VCA ID:";
            // 
            // txtVCAID
            // 
            txtVCAID.AcceptOnlyNumber = false;
            txtVCAID.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            txtVCAID.AutoSelectAll = false;
            tlpSearch.SetColumnSpan(txtVCAID, 2);
            txtVCAID.Location = new Point(86, 63);
            txtVCAID.MaxLength = 20;
            txtVCAID.Name = "txtVCAID";
            txtVCAID.Size = new Size(234, 21);
            txtVCAID.TabIndex = 7;
            // 
            // ObjectSearchForm
            // 
            AcceptButton = btnSearch;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnClose;
            ClientSize = new Size(724, 441);
            Controls.Add(tlpMain);
            DisableAutoTabOrder = true;
            Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            Icon = (Icon)resources.GetObject("$this.Icon");
            MinimumSize = new Size(595, 330);
            Name = "ObjectSearchForm";
            Padding = new Padding(6);
            StartPosition = FormStartPosition.CenterScreen;
            Text = "_Object Search";
            Shown += ObjectSearchForm_Shown;
            gbSearch.ResumeLayout(false);
            gbSearch.PerformLayout();
            tlpSearch.ResumeLayout(false);
            tlpSearch.PerformLayout();
            flpSearch.ResumeLayout(false);
            flpSearch.PerformLayout();
            ((ISupportInitialize)udMinConfidence).EndInit();
            ((ISupportInitialize)udMinDwell).EndInit();
            gbResults.ResumeLayout(false);
            tlpResults.ResumeLayout(false);
            tlpResults.PerformLayout();
            tsResults.ResumeLayout(false);
            tsResults.PerformLayout();
            tlpMain.ResumeLayout(false);
            tlpMain.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Entry for the camera combo. ToString returns Name, so the combo shows the camera name
        /// while the search receives CameraNumber.
        /// </summary>
        private class CameraItem
        {
            public int CameraNumber { get; set; }
            public string Name { get; set; } = "";
            public override string ToString() => Name;
        }
    }
}
