/*
 * Shows a server's rule events in a paged, read-only grid of 50 rows per page, with actions to
 * acknowledge, delete, open playback for, or export the listed events. LoadData is the central
 * path: it asks the server for the total count, fetches one page, fills rows that each carry their
 * RuleEvent in Tag, then records the page and refreshes the pager and toolbar. The fields
 * currentPage, lastPage and eventCount are shared between LoadData, UpdatePager and the
 * page-navigation handlers. The docked state is written to the current-user registry on closing
 * and read back when the form is shown, before the first load.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Vigil.Gui.Forms;
using static VIGILClient.LocalServices;
using VIGILClient.Utils;
using Vigil.Localization;
using VIGILClient.MainUI;
using VIGILClient.Playback;
using Vigil.Core;
using ATLPARSERLib;
using VIGILClient.VIGILCom.VigilCommon;
using Vigil.Gui;
using Microsoft.Win32;
using VIGILClient.Snaplayout;
using Vigil.Utils;
using VIGILClient.VPOS;

namespace VIGILClient.Analytics.Rules {
    public partial class RuleEventsForm : FormVigilBase {
        #region Constants
        /// <summary>
        /// Serves as both the fetch size and the offset step, so page 2 (zero-based) skips 100
        /// events and takes 50.
        /// </summary>
        private const int EVENTS_PER_PAGE = 50;
        #endregion

        #region Properties
        /// <summary>
        /// Set once in the constructor; it supplies the title text and camera names and is passed
        /// to every helper call.
        /// </summary>
        public VIGILClient.VIGILCom.VigilCommon.CServer Server { get; private set; }
        public bool Docked {
            get {
                return VIGILClient.MainUI.DockController.IsFormDocked(base.GUID.ToString());
            }
        }

        /// <summary>
        /// Localized caption used both when docking the form and when forwarding window messages to
        /// the dock controller.
        /// </summary>
        public string DockedTabCaption {
            get {
                return Vigil.Localization.Languages.GetLanString("IDS_RULE_EVENTS");
            }
        }
        #endregion

        #region Private Data Members
        /// <summary>
        /// Zero-based page index; it is shown as currentPage + 1 and is assigned only inside
        /// LoadData.
        /// </summary>
        private int currentPage;
        /// <summary>
        /// Zero-based index of the final page, recomputed by UpdatePager; it is 0 when there are no
        /// events.
        /// </summary>
        private int lastPage;
        /// <summary>
        /// Total number of events on the server, re-read on every LoadData.
        /// </summary>
        private int eventCount;
        #endregion

        #region Constructor
        /// <summary>
        /// Server must be set before LoadResourceStrings runs, because that method reads
        /// Server.Description for the window title.
        /// </summary>
        public RuleEventsForm(VIGILClient.VIGILCom.VigilCommon.CServer server) {
            this.Server = server;
            InitializeComponent();
            InitializeVigilForm(false, 120);
        }

        /// <summary>
        /// Replaces the designer placeholder texts with localized strings (the Idx header is left
        /// as is), then resizes the columns because the header widths have changed.
        /// </summary>
        protected override void LoadResourceStrings() {
            base.LoadResourceStrings();

            this.Text = Languages.GetLanString("IDS_RULE_EVENTS") + " [" + this.Server.Description + "]";

            refreshButton.Text = Languages.GetLanString("IDS_REFRESH");
            acknowlegeButton.Text = Languages.GetLanString("IDS_ACKNOWLEDGE");
            deleteButton.Text = Languages.GetLanString("IDS_DELETE");
            displayButton.Text = Languages.GetLanString("IDS_DISPLAY");
            exportButton.Text = Languages.GetLanString("IDS_EXPORT");

            startTimeColumn.HeaderText = Languages.GetLanString("IDS_START_TIME");
            endTimeColumn.HeaderText = Languages.GetLanString("IDS_END_TIME");
            cameraColumn.HeaderText = Languages.GetLanString("IDS_CAMERA");
            descriptionColumn.HeaderText = Languages.GetLanString("IDS_DESCRIPTION");
            ruleNameColumn.HeaderText = Languages.GetLanString("IDS_RULE_NAME");
            ruleTypeColumn.HeaderText = Languages.GetLanString("IDS_RULE_TYPE");

            firstButton.Text = Languages.GetLanString("IDS_FIRST_PAGE");
            previousButton.Text = Languages.GetLanString("IDS_PREVIOUS_PAGE");
            nextButton.Text = Languages.GetLanString("IDS_NEXT_PAGE");
            lastButton.Text = Languages.GetLanString("IDS_LAST_PAGE");

            AutoSizeColumns();
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Acknowledge and delete work on any non-empty selection, display needs exactly one row
        /// because playback opens a single event, and export needs at least one row.
        /// </summary>
        private void UpdateToolbar() {
            acknowlegeButton.Enabled = dgEvents.SelectedRows.Count > 0;
            deleteButton.Enabled = dgEvents.SelectedRows.Count > 0;
            displayButton.Enabled = dgEvents.SelectedRows.Count == 1;
            exportButton.Enabled = dgEvents.Rows.Count > 0;
        }

        private void AutoSizeColumns() {
            // autosize the columns based on the text
            dgEvents.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
        }

        /// <summary>
        /// For example, 120 events gives Ceiling(2.4) = 3 pages and lastPage 2; with 0 events
        /// totalPages is 0, lastPage stays 0 and the label still reads 1. The page box is only
        /// editable when there is more than one page.
        /// </summary>
        private void UpdatePager() {
            int totalPages = (int)Math.Ceiling(eventCount / (double)EVENTS_PER_PAGE);
            lastPage = Math.Max(0, totalPages - 1);

            currentPageText.Text = (currentPage + 1).ToString();
            totalPagesLabel.Text = Math.Max(1, totalPages).ToString();

            firstButton.Enabled = currentPage > 0;
            previousButton.Enabled = currentPage > 0;
            currentPageText.Enabled = totalPages > 1;
            nextButton.Enabled = currentPage < lastPage;
            lastButton.Enabled = currentPage < lastPage;
        }

        /// <summary>
        /// Takes a zero-based page and does no range check of its own; callers stay in range
        /// through the disabled pager buttons and the clamping in UpdatePage.
        /// </summary>
        private void LoadData(int page) {
            BusyAnimation.Show(this);
            // Clearing first leaves the grid empty when the count is zero or the fetch returns
            // null.
            dgEvents.Rows.Clear();

            eventCount = RuleExceptionsHelper.GetEventCount(Server);
            if (eventCount > 0) {
                List<RuleEvent> events = RuleExceptionsHelper.GetEvents(Server, EVENTS_PER_PAGE, page * EVENTS_PER_PAGE);
                if (events != null) {
                    foreach (RuleEvent evt in events) {
                        object[] rowItem = {
                            evt.Idx.ToString(),
                            CGlobals.FormatDateTime(evt.StartTime, true),
                            CGlobals.FormatDateTime(evt.EndTime, true),
                            Server.GetCameraName(evt.Camera),
                            evt.Description,
                            evt.RuleType,
                            evt.RuleName
                        };

                        int rowIndex = dgEvents.Rows.Add(rowItem);
                        // The RuleEvent is kept in Tag so that acknowledge, delete and playback
                        // can read Idx, camera and times back from the selected rows.
                        dgEvents.Rows[rowIndex].Tag = evt;
                        dgEvents.Rows[rowIndex].Cells[idxColumn.Index].Style.ForeColor = System.Drawing.Color.Black;
                        // The Idx cell shows acknowledgement status: yellow when acknowledged and
                        // red when not. AcknowlegeSelected turns it yellow in place after the
                        // server accepts the change.
                        dgEvents.Rows[rowIndex].Cells[idxColumn.Index].Style.BackColor = evt.Acknowleged ? System.Drawing.Color.Yellow : System.Drawing.Color.Red;
                    }
                }
            }
            AutoSizeColumns();

            lblStatus.Text = $"{Languages.GetLanString("IDS_TOTAL_RECORDS")}: {eventCount}";
            lblStatus.Visible = true;


            // Assigned only after the rows are loaded so that UpdatePager computes button states
            // for the new page.
            currentPage = page;

            UpdatePager();
            UpdateToolbar();
            BusyAnimation.Hide();
        }

        /// <summary>
        /// Collects the rows and their ids side by side and skips rows without a RuleEvent tag.
        /// Rows are recoloured only if the server call returns true, and the grid is not reloaded.
        /// </summary>
        private void AcknowlegeSelected() {
            BusyAnimation.Show(this);
            List<DataGridViewRow> selectedRows = new List<DataGridViewRow>();
            List<long> selectedEvents = new List<long>();

            // get a list of events and rows to send to the server
            foreach (DataGridViewRow r in dgEvents.SelectedRows) {
                RuleEvent re = r.Tag as RuleEvent;
                if (re != null) {
                    selectedRows.Add(r);
                    selectedEvents.Add(re.Idx);
                }
            }

            if (RuleExceptionsHelper.AcknowlegeEvents(Server, selectedEvents)) {
                foreach (var r in selectedRows) {
                    r.Cells[idxColumn.Index].Style.BackColor = System.Drawing.Color.Yellow;
                }
            }
            BusyAnimation.Hide();
        }

        /// <summary>
        /// Cancelling the confirmation returns before any server call. After deleting, the current
        /// page is reloaded so that the count, the pager and the rows reflect the server.
        /// </summary>
        private void DeleteSelected() {
            if (VigilMessageBox.Show(
                Languages.GetLanString("IDS_DELETE_MULTIPLE_FILES_CONFIRM"),
                this.Text,
                MessageBoxButtons.OKCancel,
                MessageBoxIcon.Question) != DialogResult.OK) {
                return;
            }

            BusyAnimation.Show(this);
            List<long> selectedEvents = new List<long>();

            // get a list of events to delete
            foreach (DataGridViewRow r in dgEvents.SelectedRows) {
                RuleEvent re = r.Tag as RuleEvent;
                if (re != null) {
                    selectedEvents.Add(re.Idx);
                }
            }

            RuleExceptionsHelper.DeleteEvents(Server, selectedEvents);
            BusyAnimation.Hide();

            // refresh
            LoadData(currentPage);
        }

        /// <summary>
        /// Acts only on a single selection. The requested window is widened by one minute on each
        /// side, so an event from 10:00 to 10:05 requests 9:59 to 10:06. An existing playback with
        /// matching parameters is reused when CheckForExistingParameters returns 0 or more;
        /// otherwise a new window is created. In either case the form is minimized unless it is
        /// docked.
        /// </summary>
        private void LoadPlayback() {
            if (dgEvents.SelectedRows.Count == 1) {
                RuleEvent re = dgEvents.SelectedRows[0].Tag as RuleEvent;
                if (re != null) {
                    CSearchParameters param = new CSearchParameters {
                        Server = this.Server,
                        CameraNumber = re.Camera,
                        CameraName = Server.GetCameraName(re.Camera),
                        RequestedStartTime = CGlobals.FormatDateTime(re.StartTime.AddMinutes(-1), true),
                        RequestedEndTime = CGlobals.FormatDateTime(re.EndTime.AddMinutes(1), true)
                    };


                    Parser iParser = null;
                    if (RunningPlaybacksManager.CheckForExistingParameters(param, out CPlayback newPlaybackCtrl) >= 0
                        || RunningPlaybacksManager.CreatePlaybackWindow(param, -1, false, ref iParser, (CVPOSPlaybackContext)null, out bool newWindowCreated, out newPlaybackCtrl, CGlobals.FormatDateTime(re.StartTime, true),
                            (ISnapLayoutBox)null, true, true, false, false, -1, true, false, false)) {
                        if (!this.Docked) {
                            this.WindowState = FormWindowState.Minimized;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Exports what the grid holds, which is only the page currently loaded.
        /// </summary>
        private void Export() {
            if (dgEvents.Rows.Count > 0) {
                DataGridHelper.ExportCSV(dgEvents, this);
            }
        }

        /// <summary>
        /// The box holds a one-based number that is clamped to 1..lastPage + 1, so typing 7 with 3
        /// pages loads page 3. Text that does not parse, or that names the current page, just
        /// restores the shown number.
        /// </summary>
        private void UpdatePage() {
            if (int.TryParse(currentPageText.Text, out int page)) {
                page = Math.Max(1, Math.Min(page, lastPage + 1));
                if (page != currentPage + 1) {
                    LoadData(page - 1);
                    return;
                }
            }

            // no load, reset the text
            currentPageText.Text = (currentPage + 1).ToString();
        }

        /// <summary>
        /// Stores "1" or "0" as a DWord under the current user, and skips this entirely when
        /// docking is disabled.
        /// </summary>
        private void SaveDockStatus() {
            if (!DisableDocking) {
                // Stores the docked status of the window.
                CRegistry.WriteRegKey(RegistryValueKind.DWord, Registry.CurrentUser, "Software\\ZENLELIX Tech\\Vigil Client",
                    "RuleEventsDocked", DockController.IsFormDocked(GUID.ToString()) ? "1" : "0");
            }
        }

        /// <summary>
        /// A missing value is read as an empty string, which is converted with false as the
        /// default, so the form then stays undocked.
        /// </summary>
        public void RestoreDockStatus() {
            if (CRegistry.ReadRegKey(Registry.CurrentUser, "Software\\ZENLELIX Tech\\Vigil Client", "RuleEventsDocked", "").ToBooleanVerboseWithDefault(false)) {
                DockController.DockDockableForm(this, DockedTabCaption);
            }
        }
        #endregion

        #region Base Overrides
        /// <summary>
        /// The base class handles the message first; the dock controller then sees every message
        /// unless docking is disabled.
        /// </summary>
        protected override void WndProc(ref Message m) {
            base.WndProc(ref m);
            if (!base.DisableDocking) {
                DockController.ProcessProc(m, this, DockedTabCaption);
            }
        }
        #endregion

        #region Event Handlers - Form
        /// <summary>
        /// Docking is restored before the first page loads.
        /// </summary>
        private void RuleEventsForm_Shown(object sender, EventArgs e) {
            // force the form to render, which will prevent drawing errors when left unmanaged.
            Refresh();

            RestoreDockStatus();
            LoadData(0);
        }

        /// <summary>
        /// The dock state is saved only while the form is visible, but the form is undocked on
        /// every close.
        /// </summary>
        private void RuleEventsForm_FormClosing(object sender, FormClosingEventArgs e) {
            if (base.Visible) {
                // Leave the docked window in its last docked state
                SaveDockStatus();
            }

            DockController.Undock(this, false);
        }
        #endregion

        #region Event Handlers - Buttons
        private void RefreshButton_Click(object sender, EventArgs e) {
            LoadData(currentPage);
        }

        private void AcknowlegeButton_Click(object sender, EventArgs e) {
            AcknowlegeSelected();
        }

        private void DeleteButton_Click(object sender, EventArgs e) {
            DeleteSelected();
        }

        private void DisplayButton_Click(object sender, EventArgs e) {
            LoadPlayback();
        }

        private void ExportButton_Click(object sender, EventArgs e) {
            Export();
        }

        private void DgEvents_SelectionChanged(object sender, EventArgs e) {
            UpdateToolbar();
        }

        private void DgEvents_DoubleClick(object sender, EventArgs e) {
            LoadPlayback();
        }

        /// <summary>
        /// The Delete key goes through the same confirmation as the toolbar button.
        /// </summary>
        private void DgEvents_KeyUp(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Delete) {
                DeleteSelected();
            }
        }

        private void FirstButton_Click(object sender, EventArgs e) {
            LoadData(0);
        }

        /// <summary>
        /// Relies on UpdatePager disabling Previous on page 0 and Next on the last page.
        /// </summary>
        private void PreviousButton_Click(object sender, EventArgs e) {
            LoadData(currentPage - 1);
        }

        private void NextButton_Click(object sender, EventArgs e) {
            LoadData(currentPage + 1);
        }

        private void LastButton_Click(object sender, EventArgs e) {
            LoadData(lastPage);
        }

        /// <summary>
        /// Pressing Enter or leaving the box both commit the typed page number through UpdatePage.
        /// </summary>
        private void CurrentPageText_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Return) {
                UpdatePage();
            }
        }

        private void CurrentPageText_Leave(object sender, EventArgs e) {
            UpdatePage();
        }
        #endregion
    }
}
