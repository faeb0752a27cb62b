/*
 * Lists the marked footage clips reported by a server, grouped by their footage name, and lets the
 * user filter, play, export, rename or clear them. The constructor arranges the filter boxes and
 * columns to match the server's MarkedFootageVersion, and LoadData runs once the form is first
 * shown. LoadData gets rows from ExecuteGetData, keeps every row whose camera the user may see in
 * allData, and passes it through FilterData to DisplayData, which rebuilds the list groups.
 * Playback and export both go through LoadFootage, which opens or reuses playback objects for the
 * selected rows. Edits and clears send a marked footage command to the server and reload the list
 * when it succeeds.
 */
using ATLCANNEDFEEDCLIENTLib;
using ATLPARSERLib;
using ATLREQUESTLib;
using App.Resources;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Vigil.General;
using Vigil.Gui;
using Vigil.Gui.Controls;
using Vigil.Gui.Ctrl;
using Vigil.Gui.Extension;
using Vigil.Gui.Forms;
using Vigil.Localization;
using Vigil.Theme;
using Vigil.Utils;
using Vigil.Utils.Extensions.String;
using VIGILClient.Playback;
using VIGILClient.Snaplayout;
using VIGILClient.VIGILCom.Common;
using VIGILClient.VIGILCom.VigilCommon;
using VIGILClient.VPOS;
using static VIGILClient.VIGILCom.Common.CClientServer;

namespace VIGILClient.MarkedFootage
{
    public partial class frmManageMarkedFootage : FormVigilBase
    {
        /// <summary>
        /// Caps how many playbacks may be open at once and how many clips one export loads.
        /// Playback_Click, LoadFootage and DoExport all use it.
        /// </summary>
        private const int MAX_EXPORT_ITEMS = 16;
        /// <summary>
        /// Set on each load from the server's TotalDiskSpaceKB field, or -1 when that field cannot
        /// be read. Per-clip percentages are computed only while it is above zero.
        /// </summary>
        private long totalDiskSpaceKB = 0;

        public CServer? Server { get; private set; }
        /// <summary>
        /// Every permitted row from the last LoadData. Filtering re-reads this list instead of
        /// querying the server again, and LoadData clears it before each reload.
        /// </summary>
        private readonly List<MarkedFootageItem> allData = new();

        /// <summary>
        /// Does not call InitializeComponent, so every designer control stays null on an instance
        /// built this way.
        /// </summary>
        private frmManageMarkedFootage() : base()
        {
        }

        /// <summary>
        /// Order matters here: InitializeComponent creates the controls before LayoutForm and
        /// SetupColumns rearrange them. The server is stored first because both of those read it.
        /// </summary>
        public frmManageMarkedFootage(CServer? server) : base()
        {
            this.Server = server;
            InitializeComponent();
            InitializeVigilForm(true, 120);

            // Under the dark theme the list keeps the light background set in the designer and
            // gets black text.
            if (VigilThemeManager.CurrentTheme == VigilTheme.Dark)
            {
                lvwMarkedFootage.BackColor = Color.LightGray;
                lvwMarkedFootage.ForeColor = Color.Black;
            }

            LayoutForm();
            SetupColumns();
            // The designer texts of the two disk labels are cleared here. LoadData fills them only
            // when the server reports usable values.
            this.lblDiskUsage.Text = "";
            this.lblMaxLocked.Text = "";

            // Data loads on Shown rather than in the constructor, so a failed connection can show
            // its message over the form and then close it.
            Shown += FrmManageMarkedFootage_Shown;
        }

        /// <summary>
        /// Override this to layout controls (call before anything else, such as LoadData)
        /// </summary>
        protected virtual void LayoutForm()
        {
            // A null Server makes both comparisons false, so Export and Edit are hidden. Because
            // the check is null-safe, a null server falls through to the older layout below.
            Export.Available = Server?.HasFootageExportPermission() == true;
            Edit.Available = Server?.MarkedFootageVersion >= 1;

            // All filter controls are removed and then re-added in the layout that fits the server
            // version. Controls that are not re-added stay off the form.
            tableLayoutFilter.Controls.Clear();

            if (Server?.MarkedFootageVersion >= 1)
            {
                // Version 1 and later: Name and Camera fill the first row and User and Notes fill
                // the second. Each text box has its clear button right after it.
                tableLayoutFilter.Controls.Add(lblName, 0, 0);
                tableLayoutFilter.Controls.Add(txtName, 1, 0);
                tableLayoutFilter.Controls.Add(btnClearName, 2, 0);
                tableLayoutFilter.Controls.Add(lblCamera, 3, 0);
                tableLayoutFilter.Controls.Add(txtCamera, 4, 0);
                tableLayoutFilter.Controls.Add(btnClearCamera, 5, 0);
                tableLayoutFilter.Controls.Add(lblUser, 0, 1);
                tableLayoutFilter.Controls.Add(txtUser, 1, 1);
                tableLayoutFilter.Controls.Add(btnClearUser, 2, 1);
                tableLayoutFilter.Controls.Add(lblNotes, 3, 1);
                tableLayoutFilter.Controls.Add(txtNotes, 4, 1);
                tableLayoutFilter.Controls.Add(btnClearNotes, 5, 1);
            }
            else
            {
                // Older servers get only Camera and User, on one row. txtName and txtNotes are not
                // re-added, and the disk labels are hidden because these servers give no usage
                // figures.
                tableLayoutFilter.Controls.Add(lblCamera, 0, 0);
                tableLayoutFilter.Controls.Add(txtCamera, 1, 0);
                tableLayoutFilter.Controls.Add(btnClearCamera, 2, 0);
                tableLayoutFilter.Controls.Add(lblUser, 3, 0);
                tableLayoutFilter.Controls.Add(txtUser, 4, 0);
                tableLayoutFilter.Controls.Add(btnClearUser, 5, 0);

                lblDiskUsage.Visible = false;
                lblMaxLocked.Visible = false;
            }

            // Renumbers the tab order in the order the controls were just added, so Tab moves left
            // to right and then down a row.
            int i = 0;
            foreach (Control ctrl in tableLayoutFilter.Controls)
                ctrl.TabIndex = i++;
        }

        protected virtual void SetupColumns()
        {
            // Matches LayoutForm: with no server, or a server below version 1, the Notes and Disk
            // Space columns are removed. Their Index then becomes -1, which LoadData checks before
            // filling those cells.
            if (Server == null || Server.MarkedFootageVersion < 1)
            {
                lvwMarkedFootage.Columns.Remove(Notes);
                lvwMarkedFootage.Columns.Remove(DiskUsage);
            }
        }

        protected override void LoadResourceStrings()
        {
            RefreshList.Text = Languages.GetLanString("IDS_REFRESH");
            ExpandAll.Text = Languages.GetLanString("IDS_EXPAND_ALL");
            CollapseAll.Text = Languages.GetLanString("IDS_COLLAPSE_ALL");
            Playback.Text = Languages.GetLanString("IDS_DISPLAY");
            Edit.Text = Languages.GetLanString("IDS_EDIT");
            Export.Text = Languages.GetLanString("IDS_EXPORT");
            Clear.Text = Languages.GetLanString("IDS_CLEAR");
            gbFilter.Text = Languages.GetLanString("IDS_POSFILTERCMDBUTTON");
            lblName.Text = Languages.GetLanString("IDS_NAME") + ":";
            lblCamera.Text = Languages.GetLanString("IDS_CAMERA") + ":";
            lblUser.Text = Languages.GetLanString("IDS_USER") + ":";
            lblNotes.Text = Languages.GetLanString("IDS_NOTES") + ":";
            Camera.Text = Languages.GetLanString("IDS_CAMERA");
            StartTime.Text = Languages.GetLanString("IDS_START_TIME");
            EndTime.Text = Languages.GetLanString("IDS_END_TIME");
            CreatedDate.Text = Languages.GetLanString("IDS_CREATED_ON");
            User.Text = Languages.GetLanString("IDS_USER");
            Notes.Text = Languages.GetLanString("IDS_NOTES");
            DiskUsage.Text = Languages.GetLanString("IDS_HM_DISK_USAGE");
            menuExportStillImage.Text = Languages.GetLanString("IDS_STILL_IMAGE");
            menuExportBitmap.Text = Languages.GetLanString("IDS_BITMAP");
            // This menu label is fixed text and is not looked up by resource key.
            menuExportJPEG.Text = "JPG";
            menuExportMP4.Text = Languages.GetLanString("IDS_EXPORTMP4");
            menuExportMP4Rapid.Text = Languages.GetLanString("IDS_MP4_VIDEO_R");
            menuExportAuthentic.Text = Languages.GetLanString("IDS_AUTH_VIDEO");
            menuExportAuthenticRapid.Text = Languages.GetLanString("IDS_AUTHENTIC_VIDEO_R");
            btnClose.Text = Languages.GetLanString("IDS_CLOSE");
        }

        private void FrmManageMarkedFootage_Shown(object? sender, EventArgs e)
        {
            LoadData();
        }

        /// <summary>
        /// Implement this method to execute the query
        /// </summary>
        protected virtual Parser ExecuteGetData() => null;

        /// <summary>
        /// Load data from server
        /// </summary>
        protected void LoadData()
        {
            // When there is no server or it is offline, the form closes straight away and focus
            // goes back to the main form. The message names Program.CurrentSelectedDVR and not
            // this form's Server.
            if (Server == null || !Server.CheckOnline())
            {
                VigilMessageBox.Show(this,
                    Languages.GetLanString("IDS_UNABLE_TO_CONNECT_TO_SERVER").Replace("[XXX]", Program.CurrentSelectedDVR.Description),
                    Languages.GetLanString("IDS_SOCKET_ERROR_WHILE_CONNECTING") + " [" + Program.CurrentSelectedDVR.Description + "]",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);

                Close();
                Program.MainForm.Focus();
                return;
            }

            LocalServices.BusyAnimation.Show(this);
            Cursor = Cursors.WaitCursor;

            // The list and the cached rows are emptied before the query runs. A failed query
            // therefore leaves an empty list, not stale rows.
            allData.Clear();
            // Called before the groups are cleared. The matching RestoreGroupState call runs after
            // the list has been rebuilt below.
            lvwMarkedFootage.SaveGroupState();
            lvwMarkedFootage.Groups.Clear();
            lvwMarkedFootage.Items.Clear();

            this.lblDiskUsage.Text = "";
            this.lblMaxLocked.Text = "";

            // The base ExecuteGetData returns null, which is treated as an error, so
            // LoadFailedPrompt is shown unless a derived class overrides it.
            Parser result = ExecuteGetData();
            bool isError = result == null || result.Field("Result", "") != "OK";

            // Rows are read only when the query succeeded and the current row has a non-empty Idx.
            // A reply with no footage skips the loop and the disk labels.
            if (isError == false && !string.IsNullOrEmpty(result.Field("Idx", "")))
            {
                // -1 means the field was missing or unreadable, and in that case the label stays
                // empty.
                int maxLockedPercent = NoneExceptionConvert.ToInt32WithDefault(result.Field("MaxLockedFootagePercent", ""), -1);
                if (maxLockedPercent >= 0)
                    this.lblMaxLocked.Text = Languages.GetLanString("IDS_ALLOWED_LOCKED_VIDEO_USAGE") + ": " + maxLockedPercent + "%";

                totalDiskSpaceKB = NoneExceptionConvert.ToLongWithDefault(result.Field("TotalDiskSpaceKB", ""), -1);
                long totalLockedDiskSpaceKB = NoneExceptionConvert.ToLongWithDefault(result.Field("TotalLockedDiskSpaceKB", ""), -1);
                // Example: 1,200,000 KB locked out of 60,000,000 KB total gives 2.00%. A value
                // that rounds to 0.00%, such as 20 KB of 60,000,000, is shown as "< 0.00%" so a
                // non-zero amount never looks like nothing.
                if (totalLockedDiskSpaceKB >= 0 && totalDiskSpaceKB > 0)
                {
                    string diskUsage = (100.0 * totalLockedDiskSpaceKB / totalDiskSpaceKB).ToString("N2") + "%";
                    if (diskUsage == "0.00%")
                        diskUsage = "< 0.00%";

                    this.lblDiskUsage.Text = Languages.GetLanString("IDS_DISK_USAGE_ALL_LOCKED_VIDEO") + ": " + diskUsage;
                }

                while (!result.IsEOF())
                {
                    // A channel that cannot be parsed becomes -1. HasPermissionToCamera then
                    // decides whether the row is kept, and rows it rejects are skipped.
                    int cameraNumber = NoneExceptionConvert.ToInt32WithDefault(result.Field("Channel", ""), -1);
                    if (Server.HasPermissionToCamera(cameraNumber))
                    {
                        // The dates are rewritten in the fixed-width, year-first form yyyy/MM/dd
                        // HH:mm:ss, so sorting them as text also sorts them by time. A missing
                        // DiskSpaceKB counts as 0.
                        var item = new MarkedFootageItem()
                        {
                            Idx = result.Field("Idx", ""),
                            Channel = cameraNumber,
                            StartDate = DateTime.Parse(result.Field("StartDate", "")).ToString("yyyy/MM/dd HH:mm:ss"),
                            EndDate = DateTime.Parse(result.Field("EndDate", "")).ToString("yyyy/MM/dd HH:mm:ss"),
                            Username = result.Field("Username", ""),
                            CreatedDate = DateTime.Parse(result.Field("CreatedDate", "")).ToString("yyyy/MM/dd HH:mm:ss"),
                            FootageName = result.Field("Name", ""),
                            Notes = result.Field("Notes", ""),
                            DiskSpaceKB = NoneExceptionConvert.ToLongWithDefault(result.Field("DiskSpaceKB", ""), 0)
                        };

                        // Each clip's share of the total is capped at 100%. Example: 30,000 KB of
                        // 60,000,000 KB gives 0.05%. With no valid total the cell shows the
                        // not-applicable text.
                        if (totalDiskSpaceKB > 0)
                        {
                            item.DiskUsage = Math.Min(100.0, 100.0 * item.DiskSpaceKB / totalDiskSpaceKB).ToString("N2") + "%";
                            if (item.DiskUsage == "0.00%")
                                item.DiskUsage = "< 0.00%";
                        }
                        else
                        {
                            item.DiskUsage = Languages.GetLanString("IDS_NOT_APPLICIABLE");
                        }

                        // The camera name comes from the server's camera list rather than the
                        // query reply. It falls back to the not-applicable text, which LoadFootage
                        // later treats as a missing camera.
                        item.CameraName = Server.GetCameraName(item.Channel);
                        if (string.IsNullOrEmpty(item.CameraName))
                            item.CameraName = Languages.GetLanString("IDS_NOT_APPLICIABLE");

                        // Each cell is inserted at its column's current Index, so the cells follow
                        // the column order that SetupColumns left in place.
                        item.SubItems.Insert(Camera.Index, new ListViewItem.ListViewSubItem(item, item.CameraName));
                        item.SubItems.Insert(StartTime.Index, new ListViewItem.ListViewSubItem(item, item.StartDate));
                        item.SubItems.Insert(EndTime.Index, new ListViewItem.ListViewSubItem(item, item.EndDate));
                        item.SubItems.Insert(EndTime.Index, new ListViewItem.ListViewSubItem(item, item.EndDate));
                        item.SubItems.Insert(User.Index, new ListViewItem.ListViewSubItem(item, item.Username));
                        item.SubItems.Insert(CreatedDate.Index, new ListViewItem.ListViewSubItem(item, item.CreatedDate));
                        // Skipped when SetupColumns removed the column, because its Index is then
                        // -1.
                        if (DiskUsage.Index >= 0)
                            item.SubItems.Insert(DiskUsage.Index, new ListViewItem.ListViewSubItem(item, item.DiskUsage));
                        if (Notes.Index >= 0)
                            item.SubItems.Insert(Notes.Index, new ListViewItem.ListViewSubItem(item, item.Notes));

                        allData.Add(item);
                    }

                    result.MoveNext();
                }
            }

            // FilterData rebuilds the visible list from allData using the current filter text, so
            // an existing filter still applies after a refresh.
            FilterData();
            lvwMarkedFootage.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
            // Auto-sizing runs after the rows are in place. The Notes column is then limited to at
            // most 150 pixels.
            Notes.Width = Math.Min(150, Notes.Width);           // auto width is too wide
            lvwMarkedFootage.RestoreGroupState();

            LocalServices.BusyAnimation.Hide();
            Cursor = Cursors.Default;

            // The error message is shown only after the busy animation and wait cursor have been
            // cleared.
            if (isError)
            {
                VigilMessageBox.Show(this, LoadFailedPrompt, Text, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Update list view
        /// </summary>
        private void DisplayData(List<MarkedFootageItem> data)
        {
            // Rows are bucketed by FootageName. Clips that share a name end up in one list group,
            // and unnamed clips share a single key.
            Dictionary<string, List<MarkedFootageItem>> groupedData = new();
            foreach (MarkedFootageItem item in data)
            {
                if (!groupedData.ContainsKey(item.FootageName))
                    groupedData[item.FootageName] = new();

                groupedData[item.FootageName].Add(item);
            }

            lvwMarkedFootage.Groups.Clear();
            lvwMarkedFootage.Items.Clear();

            // Clips whose name is empty go into this group. It is added after the named groups,
            // and only when it actually holds at least one clip.
            ListViewGroup noNameGroup = new()
            {
                Name = "(" + Languages.GetLanString("IDS_NO_NAME") + ")"
            };

            foreach (string groupName in groupedData.Keys)
            {
                // Items are given their group before the group is added to the list view. Named
                // groups are then added one at a time, right after their items.
                ListViewGroup group = !string.IsNullOrEmpty(groupName) ? new() { Name = groupName } : noNameGroup;

                foreach (MarkedFootageItem item in groupedData[groupName])
                {
                    item.Group = group;
                    lvwMarkedFootage.Items.Add(item);
                }

                if (!string.IsNullOrEmpty(groupName))
                    lvwMarkedFootage.Groups.Add(group);
            }

            if (noNameGroup.Items.Count > 0)
                lvwMarkedFootage.Groups.Add(noNameGroup);

            // The header is the group name followed by the item count and a singular or plural
            // word. Example: a group called Lobby holding 3 clips reads "Lobby - (3 " followed by
            // the IDS_ITEMS text and ")".
            foreach (ListViewGroup group in lvwMarkedFootage.Groups)
            {
                string items = Languages.GetLanString(group.Items.Count == 1 ? "IDS_DEFAULTITEM" : "IDS_ITEMS");
                group.Header = group.Name + " - (" + group.Items.Count + " " + items + ")";
            }

            // Every rebuilt group starts collapsed. Callers that run RestoreGroupState afterwards
            // apply the saved state on top of this.
            foreach (ListViewGroup group in lvwMarkedFootage.Groups)
                lvwMarkedFootage.CollapseGroup(group);

            // The list was rebuilt, so the selection and item count may have changed, and the
            // toolbar buttons are updated to match.
            UpdateToolbar();
        }

        protected virtual string LoadFailedPrompt => "_Load failed.";
        protected virtual string ClearItemPrompt => "_Clear item?";
        protected virtual string ClearItemFailedPrompt => "_Clear item failed";

        /// <summary>
        /// Clear items
        /// </summary>
        private bool ClearItems(List<string> idxes)
        {
            // Cancel returns false before anything is sent, so the caller does not reload.
            if (VigilMessageBox.Show(this, ClearItemPrompt, Text, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Cancel)
                return false;

            LocalServices.BusyAnimation.Show(this);
            Cursor = Cursors.WaitCursor;

            CRequest request = new()
            {
                ServerCommand = eCommand.eMarkedFootageCommand
            };
            // A single request carries every selected Idx as a repeated parameter, so all the
            // clips are cleared in one round trip.
            request.AddParam("Operation", "DeleteMarkedFootage");
            foreach (var idx in idxes)
                request.AddParam("Idx", idx);

            // Sent to the smart search port. A null reply or any Result other than OK counts as a
            // failure.
            Parser result = Server.SendRequest(Server.GetIPPort(EnumIPPortIndex.eSmartSearchPort), request, false);
            bool isError = result == null || result.Field("Result", "") != "OK";

            LocalServices.BusyAnimation.Hide();
            Cursor = Cursors.Default;

            if (isError)
                VigilMessageBox.Show(this, ClearItemFailedPrompt, Text, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);

            return !isError;
        }

        public void Display(Form owner)
        {
            // A minimized form is only restored. A hidden form is shown with the given owner. A
            // form that is already visible is left as it is before it gets focus.
            if (WindowState == FormWindowState.Minimized)
            {
                WindowState = FormWindowState.Normal;
            }
            else if (!Visible)
            {
                // Have to set minimum size afterwards to ensure correct restore size (if user close form when minimized)
                Show(owner);
                MinimumSize = new System.Drawing.Size(920, 500);
            }

            // Focus is queued with BeginInvoke, so it runs after the current message has been
            // handled and after the show or restore above.
            BeginInvoke(delegate ()
            {
                Focus();
            });
        }

        #region Toolbar buttons

        private void UpdateToolbar()
        {
            // Edit, Clear and Export need a selection and a server that can lock or restrict
            // video. Playback needs only a selection. Expand and Collapse need at least one row in
            // the list.
            Edit.Enabled = Clear.Enabled = lvwMarkedFootage.SelectedItems.Count > 0 && (Server.CanLockVideo || Server.CanRestrictVideo);
            CollapseAll.Enabled = ExpandAll.Enabled = lvwMarkedFootage.Items.Count > 0;
            Playback.Enabled = lvwMarkedFootage.SelectedItems.Count > 0;
            Export.Enabled = lvwMarkedFootage.SelectedItems.Count > 0 && (Server.CanLockVideo || Server.CanRestrictVideo);
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void RefreshList_Click(object sender, EventArgs e)
        {
            LoadData();
        }

        private void LvwMarkedFootage_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Hidden when nothing is selected. Otherwise it shows the number of selected rows.
            this.lblSelected.Visible = lvwMarkedFootage.SelectedItems.Count > 0;
            this.lblSelected.Text = Languages.GetLanString("IDS_SELECTED") + ": " + lvwMarkedFootage.SelectedItems.Count;
            UpdateToolbar();
        }

        private void Clear_Click(object sender, EventArgs e)
        {
            // The Idx values are collected before any dialog opens, so the request uses the
            // selection as it stood when Clear was clicked.
            List<string> idxes = new();
            foreach (MarkedFootageItem item in lvwMarkedFootage.SelectedItems)
                idxes.Add(item.Idx);

            // The list reloads only when the server confirmed the clear.
            if (ClearItems(idxes))
                LoadData();

            BringToFront();
        }

        private void Playback_Click(object sender, EventArgs e)
        {
            // Example: with 10 playbacks already visible and 9 rows selected, 19 is over the cap
            // of 16. The user is warned, and then at most 6 clips are opened.
            int currentPlaybackCnt = RunningPlaybacksManager.GetVisiblePlaybacks().Count;

            // When the cap is already reached, nothing is opened.
            if (currentPlaybackCnt >= MAX_EXPORT_ITEMS)
            {
                VigilMessageBox.Show(Languages.GetLanString("IDS_CLIENT_MAX_PLAYBACK_REACHED").Replace("[XXX]", MAX_EXPORT_ITEMS.ToString()),
                    Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            if (lvwMarkedFootage.SelectedItems.Count + currentPlaybackCnt > MAX_EXPORT_ITEMS)
            {
                VigilMessageBox.Show(Languages.GetLanString("IDS_MARKED_FOOTAGE_MAX_PLAYBACK").Replace("[XXX]", MAX_EXPORT_ITEMS.ToString()),
                    Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            LoadFootage(true, MAX_EXPORT_ITEMS - currentPlaybackCnt);
        }

        /// <summary>
        /// Loads the selected clips as playback objects. It either opens them (display true) or
        /// only loads them for export, and stops once maxLoadable have been gathered. The form and
        /// the shared UI updates are locked for the whole loop and unlocked afterwards. A loop exit
        /// by break still reaches the unlock steps.
        /// </summary>
        private List<CPlayback> LoadFootage(bool display, int maxLoadable)
        {
            List<CPlayback> loadedPlaybacks = new();
            if (lvwMarkedFootage.SelectedItems.Count == 0)
                return loadedPlaybacks;

            Enabled = false;
            Program.MainForm.IsSuppressingOperation = true;
            CSnapLayout.LockSnapLayoutUpdates();
            LocalServices.PlaybackTimeline.LockTimelineUpdates();
            RunningPlaybacksManager.IsLoadingMultiplePlaybacks = lvwMarkedFootage.SelectedItems.Count > 1;
            Program.MainForm.CanvasOn();

            // The limit cannot exceed the selection size, so the progress text counts up to the
            // number that can really be loaded.
            maxLoadable = Math.Min(maxLoadable, lvwMarkedFootage.SelectedIndices.Count);
            string strPleaseWait = Languages.GetLanString("IDS_PLEASE_WAIT").AppendEllipses();
            for (int i = 0; i < lvwMarkedFootage.SelectedItems.Count; i++)
            {
                MarkedFootageItem item = (MarkedFootageItem)lvwMarkedFootage.SelectedItems[i];
                // The progress text, such as 3/6, goes before the please-wait text in
                // right-to-left languages and after it otherwise.
                if (RightToLeftProvider.IsRightToLeft)
                    LocalServices.BusyAnimation.UpdateString($"{loadedPlaybacks.Count + 1}/{maxLoadable}{strPleaseWait}");
                else
                    LocalServices.BusyAnimation.UpdateString($"{strPleaseWait}{loadedPlaybacks.Count + 1}/{maxLoadable}");

                LocalServices.BusyAnimation.Show(this);
                // A clip whose channel no longer has a camera name is skipped with a message, and
                // the loop goes on to the next row.
                if (string.IsNullOrEmpty(Server.GetCameraName(item.Channel)))
                {
                    LocalServices.BusyAnimation.Hide();
                    VigilMessageBox.Show(Languages.GetLanString("IDS_NOCAM_CHECK_SETTINGS_REG"),
                        item.CameraName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    // This check runs only when displaying. Once no playback slot is free, loading
                    // stops and the clips gathered so far are kept.
                    if (display && RunningPlaybacksManager.GetAvailablePlaybackArrayIndex() < 0)
                    {
                        LocalServices.BusyAnimation.Hide();
                        Vigil.Gui.VigilMessageBox.Show(this, Languages.GetLanString("IDS_CLIENT_MAX_PLAYBACK_REACHED").Replace("[XXX]", MAX_EXPORT_ITEMS.ToString()),
                            Program.MainForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;
                    }

                    CSearchParameters SearchParams = new()
                    {
                        Server = Server,
                        CameraNumber = item.Channel,
                        CameraName = item.CameraName,
                        RequestedStartTime = item.StartDate,
                        RequestedEndTime = item.EndDate
                    };

                    // When a playback with the same camera and times already exists, it is reused
                    // and no new window is created.
                    int j = RunningPlaybacksManager.CheckForExistingParameters(SearchParams, out _);

                    if (j < 0)
                    {
                        Parser Response = null;
                        if (RunningPlaybacksManager.CreatePlaybackWindow(SearchParams, display ? -1 : MAX_EXPORT_ITEMS, false, ref Response, null, out _, out CPlayback playback, null, null, display, display, false, false, -1, false, false, false))
                        {
                            // The clip's notes are copied onto the playback, and this also happens
                            // for a reused playback.
                            playback.Notes = item.Notes;
                            loadedPlaybacks.Add(playback);
                            if (loadedPlaybacks.Count >= maxLoadable)
                                break;
                        }
                    }
                    else
                    {
                        RunningPlaybacksManager.AllPlaybacks[j].Notes = item.Notes;
                        loadedPlaybacks.Add(RunningPlaybacksManager.AllPlaybacks[j]);
                        if (loadedPlaybacks.Count >= maxLoadable)
                            break;
                    }
                }
            }
            LocalServices.PlaybackTimeline.UnlockTimelineUpdates();

            // Only a display that actually opened something minimizes this form and passes true
            // when unlocking the snap layout.
            if (loadedPlaybacks.Count > 0 & display)
            {
                WindowState = FormWindowState.Minimized;
                CSnapLayout.UnlockSnapLayoutUpdates(true);
                CSnapLayout.UpdateSnapLayoutBoxFocus(null, true);
            }
            else
            {
                CSnapLayout.UnlockSnapLayoutUpdates(false);
            }

            RunningPlaybacksManager.IsLoadingMultiplePlaybacks = false;
            Program.MainForm.IsSuppressingOperation = false;

            Program.MainForm.CanvasOff();
            Enabled = true;
            LocalServices.BusyAnimation.Hide();

            // Also shown when every selected clip was skipped or nothing could be opened.
            if (loadedPlaybacks.Count == 0)
                VigilMessageBox.Show(this, Languages.GetLanString("IDS_SELECTED_FOOTAGE_NOT_FOUND"), Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);

            return loadedPlaybacks;
        }

        private void Export_Click(object sender, EventArgs e)
        {
            if (ExportHelper.IsSomethingExporting)
            {
                VigilMessageBox.Show(Languages.GetLanString("IDS_EXPORT_RUNNING_PLS_RETRY"),
                    Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The still image entries and the separator below them appear only when exactly one
            // clip is selected.
            menuExportStillImage.Available = menuExportSep.Available = lvwMarkedFootage.SelectedItems.Count == 1;
            menuExport.Show(Cursor.Position);
        }

        #endregion

        private void LvwMarkedFootage_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Sorting reorders the items. The group state is saved before the sort and restored
            // after it.
            lvwMarkedFootage.SaveGroupState();

            // The order flips on every header click, whichever column was clicked. Example:
            // ascending by Camera, then a click on Start Time sorts descending.
            lvwMarkedFootage.Sorting = (lvwMarkedFootage.Sorting == SortOrder.Ascending) ? SortOrder.Descending : SortOrder.Ascending;
            lvwMarkedFootage.ListViewItemSorter = new ListViewItemComparer(e.Column, lvwMarkedFootage.Sorting);
            lvwMarkedFootage.Sort();

            lvwMarkedFootage.SetSortIcon(e.Column);

            lvwMarkedFootage.RestoreGroupState();
        }

        private void LvwMarkedFootage_KeyDown(object sender, KeyEventArgs e)
        {
            // PerformClick on a disabled tool strip button does nothing, so Delete follows the
            // same rules as the Clear button.
            if (e.KeyCode == Keys.Delete)
                Clear.PerformClick();
        }

        private void LvwMarkedFootage_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Opens the selection with the full cap and skips the count check in Playback_Click.
            // LoadFootage still stops when no playback slot is free.
            LoadFootage(true, MAX_EXPORT_ITEMS);
        }

        private void FrmManageMarkedFootage_Load(object sender, EventArgs e)
        {
            CenterToParent();
        }

        private void Edit_Click(object sender, EventArgs e)
        {
            // Name and notes are pre-filled only when every selected clip shares them. Otherwise
            // the field starts empty.
            MarkedFootageItem firstItem = (MarkedFootageItem)lvwMarkedFootage.SelectedItems[0];
            string sampleName = firstItem.FootageName;
            string? sampleNotes = firstItem.Notes;

            foreach (MarkedFootageItem item in lvwMarkedFootage.SelectedItems)
            {
                if (item.FootageName != sampleName)
                    sampleName = "";

                if (item.Notes != sampleNotes)
                    sampleNotes = "";
            }

            using frmEditMarkedFootage? form = GetEditForm();
            // The base GetEditForm returns null, so Edit does nothing unless a derived class
            // supplies a form.
            if (form != null)
            {
                form.EditingMultiple = lvwMarkedFootage.SelectedItems.Count > 0;

                form.FootageName = sampleName;
                form.Notes = sampleNotes;

                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    string name = form.FootageName.Trim();
                    // Null notes means the notes field was not changed. UpdateMarkedFootage then
                    // sends each clip's own notes.
                    string? notes = form.NotesDirty ? form.Notes.Trim() : null;
                    if (UpdateMarkedFootage(name, notes))
                        LoadData();
                }
            }
        }

        private bool UpdateMarkedFootage(string name, string? notes)
        {
            LocalServices.BusyAnimation.Show(this);
            Cursor = Cursors.WaitCursor;

            CRequest request = new()
            {
                ServerCommand = eCommand.eMarkedFootageCommand
            };
            request.AddParam("Operation", "UpdateMarkedFootage");
            // An empty name for clips whose names differ means the name was left as is, so each
            // clip keeps its own name.
            bool keepNames = false;
            if (name.Length == 0)
                foreach (MarkedFootageItem item in lvwMarkedFootage.SelectedItems)
                    keepNames |= item.FootageName != ((MarkedFootageItem)lvwMarkedFootage.SelectedItems[0]).FootageName;
            // One request carries an Idx, Name and Notes triple for each selected clip, in
            // selection order.
            foreach (MarkedFootageItem item in lvwMarkedFootage.SelectedItems)
            {
                request.AddParam("Idx", item.Idx);
                request.AddParam("Name", keepNames ? item.FootageName : name);
                request.AddParam("Notes", notes ?? item.Notes);
            }

            // The reply is not shown to the user here. The caller only reloads when the result is
            // OK.
            Parser result = Server.SendRequest(Server.GetIPPort(EnumIPPortIndex.eSmartSearchPort), request, false);
            bool isOK = result != null && result.Field("Result", "") == "OK";

            LocalServices.BusyAnimation.Hide();
            Cursor = Cursors.Default;

            return isOK;
        }

        private void FilterTextBox_TextChanged(object? sender, EventArgs e)
        {
            // Turning the timer off and on again restarts its 500 ms interval. Filtering therefore
            // runs once, half a second after the last keystroke in any filter box.
            tmrFilterData.Enabled = false;
            tmrFilterData.Enabled = true;
        }

        private void FilterData()
        {
            // Matching ignores case and outer spaces. An empty box matches every row, because
            // every string contains the empty string.
            string name = txtName.Text.Trim().ToLower();
            string camera = txtCamera.Text.Trim().ToLower();
            string user = txtUser.Text.Trim().ToLower();
            string notes = txtNotes.Text.Trim().ToLower();

            List<MarkedFootageItem> filteredData = new();

            foreach (MarkedFootageItem item in allData)
            {
                string data1 = item.FootageName.Trim().ToLower();
                string data2 = item.CameraName.Trim().ToLower();
                string data3 = item.Username.Trim().ToLower();
                string data4 = item.Notes.Trim().ToLower();

                // A row is kept only when all four fields contain their filter text.
                if (data1.Contains(name) && data2.Contains(camera) && data3.Contains(user) && data4.Contains(notes))
                    filteredData.Add(item);
            }

            DisplayData(filteredData);
        }

        private void TmrFilterData_Tick(object sender, EventArgs e)
        {
            // The timer stops itself, so each burst of typing filters only once.
            tmrFilterData.Enabled = false;
            lvwMarkedFootage.SaveGroupState();
            FilterData();
            lvwMarkedFootage.RestoreGroupState();
        }

        protected virtual frmEditMarkedFootage? GetEditForm() => null;

        private void ExpandAll_Click(object? sender, EventArgs e)
        {
            foreach (ListViewGroup group in lvwMarkedFootage.Groups)
                lvwMarkedFootage.ExpandGroup(group);
        }

        private void CollapseAll_Click(object? sender, EventArgs e)
        {
            foreach (ListViewGroup group in lvwMarkedFootage.Groups)
                lvwMarkedFootage.CollapseGroup(group);
        }

        private void BtnClearUser_Click(object sender, EventArgs e)
        {
            txtUser.Text = "";
        }

        private void BtnClearCamera_Click(object sender, EventArgs e)
        {
            txtCamera.Text = "";
        }

        private void BtnClearName_Click(object sender, EventArgs e)
        {
            txtName.Text = "";
        }

        private void BtnClearNotes_Click(object sender, EventArgs e)
        {
            txtNotes.Text = "";
        }

        private void DoExport(eExportType exportType, bool rapidStream)
        {
            if (lvwMarkedFootage.SelectedItems.Count == 0)
                return;

            // Confirming goes ahead, but LoadFootage is limited to MAX_EXPORT_ITEMS, so only the
            // first 16 selected clips are loaded for export.
            if (lvwMarkedFootage.SelectedItems.Count > MAX_EXPORT_ITEMS)
            {
                if (VigilMessageBox.Show(Languages.GetLanString("IDS_MARKED_FOOTAGE_MAX_EXPORT").Replace("[XXX]", MAX_EXPORT_ITEMS.ToString()),
                    Text, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                {
                    return;
                }
            }

            // A prefix is used only when more than one clip is selected and all of them share the
            // same footage name. Otherwise it is empty.
            string fileNamePrefix = lvwMarkedFootage.SelectedItems.Count > 1 ? ((MarkedFootageItem)lvwMarkedFootage.SelectedItems[0]).FootageName : "";
            for (int i = 1; i < lvwMarkedFootage.SelectedItems.Count; i++)
            {
                if (((MarkedFootageItem)lvwMarkedFootage.SelectedItems[i]).FootageName != fileNamePrefix)
                {
                    fileNamePrefix = "";
                    break;
                }
            }
            // Characters that are not allowed in file names are replaced with underscores so the
            // name can be used as part of a file name.
            fileNamePrefix = fileNamePrefix.Replace(System.IO.Path.GetInvalidFileNameChars(), "_");

            // Loaded without displaying, so export does not open playback windows for clips that
            // were not already open.
            var playbacks = LoadFootage(false, MAX_EXPORT_ITEMS);
            if (playbacks.Count > 0)
            {
                ExportHelper.Export(exportType, playbacks.Count > 1, rapidStream, false, playbacks, fileNamePrefix);
                foreach (var playback in playbacks)
                {
                    // After the export, playbacks that have no visible window are unloaded.
                    // Playbacks the user already had open stay loaded.
                    playback.IsExporting = false;
                    if (playback.UI?.GetForm()?.Visible != true)
                        RunningPlaybacksManager.UnloadPlaybackObjects(playback.ArrayIndex);
                }
            }
        }

        private void MenuExportBitmap_Click(object sender, EventArgs e)
        {
            DoExport(eExportType.eEXPORT_BMP, false);
        }

        private void MenuExportJPEG_Click(object sender, EventArgs e)
        {
            DoExport(eExportType.eEXPORT_JPEG, false);
        }

        private void MenuExportMP4_Click(object? sender, EventArgs e)
        {
            DoExport(eExportType.eEXPORT_MP4, false);
        }

        private void MenuExportMP4Rapid_Click(object? sender, EventArgs e)
        {
            DoExport(eExportType.eEXPORT_MP4, true);
        }

        private void MnuExportAuthentic_Click(object sender, EventArgs e)
        {
            DoExport(eExportType.eEXPORT_MJP, false);
        }

        private void MenuExportAuthenticRapid_Click(object? sender, EventArgs e)
        {
            DoExport(eExportType.eEXPORT_MJP, true);
        }

        protected override void LoadResourceIcons()
        {
            ExpandAll.Image = VigilThemeManager.LoadResourceIcon(ExpandAll.Image, "expand", IconSizeType.Small);
            CollapseAll.Image = VigilThemeManager.LoadResourceIcon(CollapseAll.Image, "collapse", IconSizeType.Small);
        }

        /// <summary>
        /// A list row that also carries the clip's raw fields. The filter, edit, export and
        /// playback code read these fields instead of the cell text. The dates are stored as
        /// already-formatted text, and DiskUsage holds the percentage or the not-applicable text.
        /// </summary>
        private class MarkedFootageItem : ListViewItem
        {
            public string Idx { get; set; }
            public int Channel { get; set; }
            public string StartDate { get; set; }
            public string EndDate { get; set; }
            public string Username { get; set; }
            public string CreatedDate { get; set; }
            public string FootageName { get; set; }
            public string Notes { get; set; }
            public string CameraName { get; set; }
            public long DiskSpaceKB { get; set; }
            public string DiskUsage { get; set; }
        }
    }
}
