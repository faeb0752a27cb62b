/*
 * Searches an event history service by time range, minimum event level, doors, people and reasons,
 * and shows the matches one page at a time. The constructor sets the default last-day timeframe
 * and the level list; when the form is shown it fills the door list, preselects a door, then loads
 * people and reasons from the API. Search reads every criterion from the controls, calls
 * GetEventHistory and appends the response and its event ids to two parallel lists indexed by page
 * number, which DisplayPageData then renders. Next and previous reuse cached pages where they
 * exist and only query again past the last one, while the Busy counter disables the form during
 * each blocking call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using App.Resources;
using VIGILClient.ClientSettings;
using VIGILClient.Garbenia.API;
using Vigil.Gui;
using Vigil.Gui.Forms;
using Vigil.Localization;

namespace VIGILClient.Garbenia.UI
{
    public partial class frmGarbeniaSearchEvents : FormVigilBase
    {
        /// <summary>
        /// Page size sent to the API and also the test for whether another page may exist: only a
        /// page holding exactly this many events enables the next button.
        /// </summary>
        private const int PAGE_LIMIT = 100;

        private readonly GarbeniaAPI api;
        /// <summary>
        /// Maps door id to whether that door has an in or out camera; filled in SetupDoors and read
        /// when each event row is built.
        /// </summary>
        private readonly Dictionary<string, bool> doorHasCameras = [];
        /// <summary>
        /// Cached responses, one per page fetched since the last new search; index matches
        /// currentPage.
        /// </summary>
        private readonly List<GetEventHistoryResponse> pageData = [];
        /// <summary>
        /// Per page, the set of event ids it holds, used to drop events repeated from the page
        /// before.
        /// </summary>
        private readonly List<Dictionary<string, bool>> pageEventIds = [];
        private readonly IEnumerable<DoorStatusItem> doors = [];
        private readonly string initialSelectedDoorId;
        private readonly bool forceDoorFilter;
        /// <summary>
        /// Index into pageData of the page on screen; -1 means nothing loaded, so the page label
        /// reads 1 after the first search.
        /// </summary>
        private int currentPage = -1;
        /// <summary>
        /// Nesting depth of Busy; only the 0 to 1 and 1 to 0 transitions change the UI.
        /// </summary>
        private int busySpinCount;

        /// <summary>
        /// Instantiates search form class instance.
        /// </summary>
        /// <param name="api">The garbenia API client object.</param>
        /// <param name="doors">The doors available for filtering.</param>
        /// <param name="selectedDoorId">The initial selected door id.</param>
        /// <param name="forceDoorFilter">If true, will always filter by door id.</param>
        public frmGarbeniaSearchEvents(GarbeniaAPI api, IEnumerable<DoorStatusItem> doors, string selectedDoorId, bool forceDoorFilter)
        {
            this.api = api;
            this.doors = doors;
            initialSelectedDoorId = selectedDoorId;
            this.forceDoorFilter = forceDoorFilter;

            InitializeComponent();
            InitializeVigilForm(false, 120);

            // Setup note: will use event handler instead of delegate
            // to avoid call to MouseMove event for CheckedListBox
            reasonList.ItemCheck += ReasonList_ItemCheck;

            // Sets the timeframe before the form appears; doors, people and reasons wait for the
            // Shown event.
            InitializeTimeframe();
            SetupEventLevels();
        }

        /// <summary>
        /// Populates and sets default selection for event level filtering dropdown.
        /// </summary>
        private void SetupEventLevels()
        {
            var settings = SettingsManager.GetSettingInstance<GarbeniaSettings>();
            int minEventIdx = 0;

            cboEventLevel.Items.Clear();

            foreach (var c in LocalServices.Garbenia.EventAlarmLevels)
            {
                int idx = cboEventLevel.Items.Add(new GarbeniaListItem()
                {
                    Name = c.DisplayName,
                    Level = c.Level
                });

                // Picks the level equal to the configured minimum alarm value; if several match,
                // the last one wins, and if none match the first entry stays selected.
                if (c.Level == (int)settings.EventMinAlarmValue)
                {
                    minEventIdx = idx;
                }
            }

            if (cboEventLevel.Items.Count > 0)
            {
                cboEventLevel.SelectedIndex = minEventIdx;
            }
        }

        /// <summary>
        /// Selects the door.
        /// </summary>
        /// <param name="doorId">The door ID</param>
        public void SelectDoor(string doorId)
        {
            string checkedDoorId = "";

            // Only a single checked door counts as the current selection; two or more checked
            // doors always lead to a reset below.
            if (chkDoor.Checked && doorList.CheckedItems.Count() == 1)
            {
                checkedDoorId = doorList.CheckedItems.First().Id;
            }

            // When the form already filters on exactly the requested door its inputs are kept;
            // otherwise all criteria, results and paging are cleared first.
            if (doorId != checkedDoorId)
            {
                Reset();
            }

            if (!string.IsNullOrEmpty(doorId))
            {
                // The door must already be in doorList, which is why the Shown handler calls
                // SetupDoors before this.
                doorList.SetItemChecked(doorId, true);
                chkDoor.Checked = true;
            }
        }

        protected override void LoadResourceStrings()
        {
            Text = Languages.GetLanString("IDS_GARBENIA_SEARCH_EVENTS");
            gbSearch.Text = Languages.GetLanString("IDS_SEARCH_CRITERIA");
            lblEventLevel.Text = $"{Languages.GetLanString("IDS_GARBENIA_EVENT_FILTERING")}:";
            lblFrom.Text = $"{Languages.GetLanString("IDS_FROM")}:";
            lblTo.Text = $"{Languages.GetLanString("IDS_TO")}:";
            resetButton.Text = Languages.GetLanString("IDS_RESET");
            searchButton.Text = Languages.GetLanString("IDS_SEARCH");
            lblTimeframe.Text = $"{Languages.GetLanString("IDS_TIMEFRAME")}:";
            chkDoor.Text = $"{Languages.GetLanString("IDS_GARBENIA_DOOR")}:";
            chkPerson.Text = $"{Languages.GetLanString("IDS_GARBENIA_PERSON")}:";
            chkReason.Text = $"{Languages.GetLanString("IDS_GARBENIA_EVENT")}:";
            gbResults.Text = Languages.GetLanString("IDS_GARBENIA_EVENTS");
            eventsView.EmptyMessage = Languages.GetLanString("IDS_GARBENIA_NO_EVENTS");
            tsbPrevious.Text = Languages.GetLanString("IDS_PREVIOUS_PAGE");
            tsbNext.Text = Languages.GetLanString("IDS_NEXT_PAGE");
        }

        /// <summary>
        /// Searches for events matching criteria.
        /// </summary>
        private void Search(bool nextPage = false)
        {
            // Build start time as: FormDateTime(date) + FormDateTime(time)
            DateTime fromTime = dtpFromDate.Value.Date + dtpFromTime.Value.TimeOfDay;
            fromTime = fromTime.ToUniversalTime();

            // Build end time as: FormDateTime(date) + FormDateTime(time) + 999 ms
            DateTime toTime = dtpToDate.Value.Date + dtpToTime.Value.TimeOfDay;
            // Both ends are converted to UTC before comparing, so equal from and to pickers still
            // pass the check: 10:00:00 to 10:00:00 gives an end of 10:00:00.999.
            toTime = toTime.ToUniversalTime().AddMilliseconds(999);

            if (fromTime > toTime)
            {
                VigilMessageBox.Show(Languages.GetLanString("IDS_ERRDATE"), Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            Busy = true;
            // Cleared before the query so the old page is not shown while the form is busy.
            eventsView.Clear();

            if (nextPage)
            {
                // Set end time for next page
                toTime = pageData[currentPage].Values[^1].CreatedUTC.AddSeconds(1);
            }
            else
            {
                // Start new search
                ResetPaging();
            }

            // Get selected doors
            List<string> doorIds = null;
            // Null is passed for any dimension whose checkbox is unchecked; a checked box with
            // nothing ticked sends an empty list.
            if (chkDoor.Checked)
            {
                doorIds = [];
                foreach (GarbeniaListItem c in doorList.CheckedItems)
                {
                    doorIds.Add(c.Id);
                }
            }

            // Check if door filter forced
            if (forceDoorFilter)
            {
                // With a forced door filter and no door chosen, every listed door is sent, so the
                // query is never unrestricted by door.
                if (doorIds == null || doorIds.Count == 0)
                {
                    doorIds = [];
                    foreach (GarbeniaListItem c in doorList.Items)
                    {
                        doorIds.Add(c.Id);
                    }
                }
            }

            // Get selected persons
            List<string> personIds = null;
            if (chkPerson.Checked)
            {
                personIds = [];
                foreach (GarbeniaListItem c in personList.CheckedItems)
                {
                    personIds.Add(c.Id);
                }
            }

            // Get selected reasons
            List<string> reasonIds = null;
            if (chkReason.Checked)
            {
                reasonIds = [];
                foreach (GarbeniaListItem c in reasonList.CheckedItems)
                {
                    reasonIds.Add(c.Id);
                }
            }

            GetEventHistoryResponse response = null;
            bool exceptionOccured = false;

            try
            {
                // Request event history page
                int minLevel = -1;
                // The combo is disabled while specific reasons are ticked, and -1 is then sent as
                // the level.
                if (cboEventLevel.Enabled)
                {
                    minLevel = ((GarbeniaListItem)cboEventLevel.SelectedItem).Level;
                }
                response = api.GetEventHistory(fromTime, toTime, doorIds, personIds, reasonIds, minLevel, PAGE_LIMIT);
            }
            catch (GarbeniaAPIException)
            {
                exceptionOccured = true;
            }

            if (!exceptionOccured)
            {
                // Store page data
                currentPage++;
                // Added after currentPage is incremented, so pageData[currentPage] is this
                // response.
                pageData.Add(response);

                Dictionary<string, bool> eventIds = [];

                foreach (EventInfo c in response.Values)
                {
                    eventIds[c.Id] = true;
                }

                pageEventIds.Add(eventIds);

                // Display page data
                DisplayPageData(response);
            }
            else
            {
                // Any API failure discards all cached pages, including on a next-page request, so
                // paging starts again from the first search.
                ResetPaging();
            }

            // Busy is cleared before the message boxes so the form is enabled while they are open.
            Busy = false;

            if (exceptionOccured)
            {
                VigilMessageBox.Show(Languages.GetLanString("IDS_GARBENIA_SERVER_IO_FAILED"), Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            else if (eventsView.Count == 0)
            {
                VigilMessageBox.Show(Languages.GetLanString("IDS_NO_RESULTS_MATCHED_CRITERIA"), Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Sets a value indicating whether or not a modal operation is occurring.
        /// </summary>
        private bool Busy
        {
            set
            {
                // Clamped at zero so an extra false cannot go negative. In Search it rises to 1
                // (UI locked), DisplayPageData takes it to 2 and back to 1 without touching the
                // UI, and Search's final false returns it to 0 and unlocks.
                busySpinCount = Math.Max(0, busySpinCount + (value ? 1 : -1));
                if (busySpinCount == 0)
                {
                    LocalServices.BusyAnimation.Hide();
                    Cursor = Cursors.Default;
                    Enabled = true;
                }
                else if (busySpinCount == 1)
                {
                    LocalServices.BusyAnimation.Show(this, false);
                    Cursor = Cursors.WaitCursor;
                    Enabled = false;
                }
            }
        }

        // Event handler for live event view event
        private void Item_LiveClick(object sender, EventArgs e)
        {
            // The form minimizes only when the main form reports that the live view was shown.
            if (Program.MainForm.ShowGarbeniaLive(((GarbeniaEventItem)sender).DoorId))
            {
                // The search window is minimized so the video shows, but only when the form floats
                // on its own. A docked form is left as it is.
                if (DockStatus != Vigil.Gui.Forms.DockStatus.Docked)
                {
                    WindowState = FormWindowState.Minimized;
                }
            }
        }

        // Event handler for playback event view event
        private void Item_PlaybackClick(object sender, EventArgs e)
        {
            GarbeniaEventItem eventItem = (GarbeniaEventItem)sender;
            // The row's local time is converted to UTC for playback, matching the UTC times used
            // for the search.
            if (Program.MainForm.ShowGarbeniaPlayback(eventItem.DoorId, eventItem.LocalDate.ToUniversalTime()))
            {
                if (DockStatus != Vigil.Gui.Forms.DockStatus.Docked)
                {
                    WindowState = FormWindowState.Minimized;
                }
            }
        }

        // Event handler for thumbnail event view event
        private void Item_ThumbnailClick(object sender, EventArgs e)
        {
            GarbeniaEventItem eventItem = (GarbeniaEventItem)sender;
            // Unlike live and playback, showing a thumbnail leaves the window state unchanged.
            Program.MainForm.ShowGarbeniaThumbnail(eventItem.DoorId, eventItem.LocalDate.ToUniversalTime());
        }

        /// <summary>
        /// Initializes the timeframe.
        /// </summary>
        private void InitializeTimeframe()
        {
            DateTime now = DateTime.Now;
            // The default range is the 24 hours up to now, with the same value feeding the date
            // and time pickers of each end.
            DateTime lastDay = now.AddDays(-1);

            dtpFromDate.Value = lastDay;
            dtpFromTime.Value = lastDay;

            dtpToDate.Value = now;
            dtpToTime.Value = now;
        }

        /// <summary>
        /// Resets inputs to default state.
        /// </summary>
        private void Reset()
        {
            eventsView.Clear();
            InitializeTimeframe();
            // Unchecking the boxes raises their CheckedChanged handlers, which disable the lists
            // and re-enable the level combo.
            chkDoor.Checked = false;
            chkPerson.Checked = false;
            chkReason.Checked = false;
            doorList.Reset(true);
            personList.Reset(true);
            reasonList.Reset(true);

            var settings = SettingsManager.GetSettingInstance<GarbeniaSettings>();

            // Reset level filter to min alarm value
            for (int i = 0; i < cboEventLevel.Items.Count; i++)
            {
                // Unlike SetupEventLevels, the first matching level is taken here.
                if (((GarbeniaListItem)cboEventLevel.Items[i]).Level == (int)settings.EventMinAlarmValue)
                {
                    cboEventLevel.SelectedIndex = i;
                    break;
                }
            }

            ResetPaging();
        }

        // Setup door selection
        private void SetupDoors()
        {
            foreach (DoorStatusItem c in doors)
            {
                GarbeniaListItem item = new GarbeniaListItem()
                {
                    Name = c.Door,
                    Id = c.Id
                };

                doorList.AddItem(item);

                // A door counts as having a camera when either camera id is set; events at doors
                // missing from this map count as having none.
                bool hasCamera = !string.IsNullOrEmpty(c.InCameraId) || !string.IsNullOrEmpty(c.OutCameraId);
                doorHasCameras[item.Id] = hasCamera;
            }

            doorList.Reset(false);

            // The door checkbox is disabled when no doors were supplied, so such a filter cannot
            // be chosen.
            if (!doorList.IsEmpty)
            {
                chkDoor.Enabled = true;
            }
            else
            {
                doorList.Enabled = false;
                chkDoor.Enabled = false;
            }
        }

        // Setup people and reasons
        private void SetupPeopleAndReasons()
        {
            Busy = true;

            bool exceptionOccured = false;
            GetPeopleResponse people = null;
            GetReasonsResponse reasons = null;

            try
            {
                // People and reasons share one try block, so a failure in GetReasons also leaves
                // the people list unfilled.
                people = api.GetPeople(0, "", 1000000);
                reasons = api.GetReasons();
            }
            catch (GarbeniaAPIException)
            {
                exceptionOccured = true;
            }

            if (!exceptionOccured)
            {
                // Setup person selection
                foreach (PersonInfo c in people.data.Items)
                {
                    GarbeniaListItem item = new GarbeniaListItem()
                    {
                        Name = c.FullName,
                        Id = c.Id
                    };
                    personList.AddItem(item);
                }

                personList.Reset(false);

                // Setup reason selection
                foreach (ReasonInfo c in reasons.Values)
                {
                    GarbeniaListItem item = new GarbeniaListItem()
                    {
                        Name = c.DisplayName,
                        Id = c.Id
                    };
                    reasonList.AddItem(item);
                }

                reasonList.Reset(false);
            }

            // Runs after a failure too: lists left empty get their checkbox unchecked and
            // disabled, so Search never sends them.
            if (!personList.IsEmpty)
            {
                chkPerson.Enabled = true;
            }
            else
            {
                chkPerson.Checked = false;
                chkPerson.Enabled = false;
            }

            if (!reasonList.IsEmpty)
            {
                chkReason.Enabled = true;
            }
            else
            {
                chkReason.Checked = false;
                chkReason.Enabled = false;
            }

            Busy = false;

            if (exceptionOccured)
            {
                VigilMessageBox.Show(Languages.GetLanString("IDS_GARBENIA_SERVER_IO_FAILED"), Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        private void FrmGarbeniaSearchEvents_Shown(object sender, EventArgs e)
        {
            // Lets pending messages run so the form is drawn before the blocking setup calls
            // below.
            Application.DoEvents();

            SetupDoors();

            if (!string.IsNullOrEmpty(initialSelectedDoorId))
            {
                SelectDoor(initialSelectedDoorId);
            }

            SetupPeopleAndReasons();
        }

        private void ChkDoor_CheckedChanged(object sender, EventArgs e)
        {
            doorList.Enabled = chkDoor.Checked;
        }

        private void ChkPerson_CheckedChanged(object sender, EventArgs e)
        {
            personList.Enabled = chkPerson.Checked;
        }

        private void ChkReason_CheckedChanged(object sender, EventArgs e)
        {
            reasonList.Enabled = chkReason.Checked;

            // The level filter applies only when no specific reason is ticked.
            cboEventLevel.Enabled = !reasonList.Enabled || reasonList.CheckedItems.Count() == 0;
        }

        private void ResetButton_Click(object sender, EventArgs e)
        {
            Reset();
        }

        private void SearchButton_Click(object sender, EventArgs e)
        {
            Search();
        }

        private void TsbPrevious_Click(object sender, EventArgs e)
        {
            LoadPreviousPage();
        }

        private void TsbNext_Click(object sender, EventArgs e)
        {
            LoadNextPage();
        }

        private void LoadNextPage()
        {
            // Pages already fetched are shown from the cache; only going past the last cached page
            // queries the server.
            if (currentPage < pageData.Count - 1)
            {
                DisplayPageData(pageData[++currentPage]);
            }
            else
            {
                Search(true);
            }
        }

        private void LoadPreviousPage()
        {
            // Reachable only through the previous button, which is enabled only when currentPage
            // is above 0, so the index stays valid.
            DisplayPageData(pageData[--currentPage]);
        }

        private void UpdatePagingUI()
        {
            tsbPrevious.Enabled = currentPage > 0;
            // A short page means the end of the results: a page of 37 events disables next, while
            // exactly 100 enables it, even if the following query then comes back empty.
            tsbNext.Enabled = currentPage >= 0 && pageData[currentPage].Values.Count == PAGE_LIMIT;
            pageLabel.Visible = pageData.Count > 0;
            pageLabel.Text = $"{Languages.GetLanString("IDS_CURRENT_PAGE")}: {currentPage + 1}";
        }

        private void ResetPaging()
        {
            pageData.Clear();
            pageEventIds.Clear();
            currentPage = -1;
            UpdatePagingUI();
        }

        private void DisplayPageData(GetEventHistoryResponse response)
        {
            Busy = true;

            eventsView.Clear();
            eventsView.LockUpdates();

            foreach (EventInfo c in response.Values)
            {
                // Duplicates are checked only against the page immediately before, which is where
                // the one-second overlap from Search places them; the first page shows every
                // event.
                if (currentPage <= 0 || !pageEventIds[currentPage - 1].ContainsKey(c.Id))
                {
                    bool hasCamera = !string.IsNullOrEmpty(c.DoorId) && doorHasCameras.ContainsKey(c.DoorId) && doorHasCameras[c.DoorId];
                    GarbeniaEventItem item = eventsView.AddEvent(c, hasCamera);
                    // Handlers are attached to each new row; the rows are rebuilt after each
                    // Clear, so each page display wires fresh items.
                    item.LiveClick += new EventHandler(Item_LiveClick);
                    item.PlaybackClick += new EventHandler(Item_PlaybackClick);
                    item.ThumbnailClick += new EventHandler(Item_ThumbnailClick);
                }
            }

            eventsView.UnlockUpdates();

            UpdatePagingUI();

            Busy = false;
        }

        // When we capture the item check event in the mouse move handler, the event arguments
        // are muddled with arguments from prior CheckedListBox.MouseMove event from its underlying
        // winproc handler CheckedListBox.OurWndProc, resulting in out-of-order itemcheck event
        // being returned, and a NRE, which we will avoid by delegating to event handler
        // rather than delegate
        private void ReasonList_ItemCheck(object sender, EventArgs e)
        {
            cboEventLevel.Enabled = !chkReason.Checked || reasonList.CheckedItems.Count() == 0;
        }
    }
}
