/*
 * Searches a server's recorded plate-recognition events and lists the matches in a grid, one row
 * per event with the event object kept in the row's Tag. The constructor fills the camera list and
 * then calls ResetSearch, which sets a one-hour window ending now and rebuilds the attribute
 * dropdowns from the server; DoSearch reads every control, calls AnprHelper.Search and fills the
 * grid. The selected row, read through SelectedEvent, drives the toolbar state, the plate image
 * popup (backed by plateCache), playback, the context-menu re-search and the allow/deny list
 * edits. The public DoSearch overload lets other code preset the fields and run a search in one
 * call.
 */
using ATLPARSERLib;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VIGILClient.Playback;
using VIGILClient.Snaplayout;
using VIGILClient.Utils;
using VIGILClient.VIGILCom.VigilCommon;
using VIGILClient.VPOS;
using Vigil.Gui;
using Vigil.Gui.Forms;
using Vigil.Localization;

namespace VIGILClient.Analytics.ANPR
{
    public partial class AnprSearchForm : FormVigilBase
    {
        public CServer Server { get; private set; }

        /// <summary>
        /// Popup showing the plate image of the clicked row; it is closed whenever a new search or
        /// reset starts and is recreated if the user closed it.
        /// </summary>
        private AnprPlateImageForm? plateForm;

        /// <summary>
        /// Returns the event behind the first selected row, or null with no selection; the grid
        /// disallows multi-select, so there is at most one.
        /// </summary>
        private AnprEvent? SelectedEvent
        {
            get
            {
                if (lvwResults.SelectedItems.Count > 0)
                    return lvwResults.SelectedItems[0].Tag as AnprEvent;
                else
                    return null;
            }
        }

        /// <summary>
        /// Plate images already fetched, keyed by event Key, so clicking the same row again does
        /// not go back to the server.
        /// </summary>
        private PlateCache plateCache = new PlateCache();

        public AnprSearchForm(CServer server)
        {
            Server = server;

            // LoadCameras must run before ResetSearch, since ResetSearch selects index 0 of the
            // camera list; ResetSearch also fills the filter dropdowns that DoSearch casts to
            // FilterItem.
            InitializeComponent();

            InitializeVigilForm(false, 120);

            Text = Languages.GetLanString("IDS_ANPR_SEARCH") +
                " [" + Server.Description + "]";

            // Populate camera combobox
            LoadCameras();

            // Reset search state
            ResetSearch();
        }

        /// <summary>
        /// Loads the given values into the search controls and runs the normal search, so the grid
        /// and status behave as if the user had typed them.
        /// </summary>
        public void DoSearch(DateTime startTime, DateTime endTime, int camera, string plate, double minConfidence)
        {
            dtpFromDate.Value = startTime;
            dtpFromTime.Value = startTime;
            dtpToDate.Value = endTime;
            dtpToTime.Value = endTime;
            // Falls back to the leading all-cameras entry when no camera matches; that entry is a
            // plain string, which the pattern test skips.
            cboCameras.SelectedIndex = 0;
            foreach (var item in cboCameras.Items)
            {
                if (item is FilterItem fi && fi.ValueInt == camera)
                {
                    cboCameras.SelectedItem = fi;
                    break;
                }
            }
            txtPlate.Text = plate;
            // The fraction becomes a whole percent: 0.756 gives 75.6, rounded to 76. Math.Round
            // rounds halves to even, so 0.125 gives 12.
            udMinConfidence.Value = (int)Math.Round(minConfidence * 100);
            DoSearch();
        }

        protected override void LoadResourceStrings()
        {
            base.LoadResourceStrings();

            gbSearch.Text = Languages.GetLanString("IDS_SEARCH");
            lblFrom.Text = Languages.GetLanString("IDS_FROM") + ":";
            lblTo.Text = Languages.GetLanString("IDS_TO") + ":";
            lblPlate.Text = Languages.GetLanString("IDS_PLATE") + ":";
            lblCamera.Text = Languages.GetLanString("IDS_CAMERA") + ":";
            lblCountry.Text = Languages.GetLanString("IDS_COUNTRY") + ":";
            lblState.Text = Languages.GetLanString("IDS_STATE") + ":";
            lblClass.Text = Languages.GetLanString("IDS_CLASS") + ":";
            lblColor.Text = Languages.GetLanString("IDS_COLOR") + ":";
            lblMake.Text = Languages.GetLanString("IDS_MAKE") + ":";
            lblModel.Text = Languages.GetLanString("IDS_MODEL") + ":";
            lblMinConfidence.Text = Languages.GetLanString("IDS_MIN_CONFIDENCE") + ":";
            lblAlarmRuleName.Text = Languages.GetLanString("IDS_ALARM") + ":";
            btnSearch.Text = Languages.GetLanString("IDS_SEARCH");
            btnReset.Text = Languages.GetLanString("IDS_RESET");
            gbResults.Text = Languages.GetLanString("IDS_RESULTS");
            playback.Text = Languages.GetLanString("IDS_DISPLAY");
            export.Text = Languages.GetLanString("IDS_EXPORT");
            timestampColumn.Text = Languages.GetLanString("IDS_TIMESTAMP");
            cameraColumn.Text = Languages.GetLanString("IDS_CAMERA");
            plateColumn.Text = Languages.GetLanString("IDS_PLATE");
            countryColumn.Text = Languages.GetLanString("IDS_COUNTRY");
            stateColumn.Text = Languages.GetLanString("IDS_STATE");
            classColumn.Text = Languages.GetLanString("IDS_CLASS");
            colorColumn.Text = Languages.GetLanString("IDS_COLOR");
            makeColumn.Text = Languages.GetLanString("IDS_MAKE");
            modelColumn.Text = Languages.GetLanString("IDS_MODEL");
            confidenceColumn.Text = Languages.GetLanString("IDS_CONFIDENCE");
            alarmColumn.Text = Languages.GetLanString("IDS_ALARM");
            mnuSearch.Text = Languages.GetLanString("IDS_SEARCH");
            mnuAddAllow.Text = Languages.GetLanString("IDS_ADD_TO_ALLOW_LIST");
            mnuAddDeny.Text = Languages.GetLanString("IDS_ADD_TO_DENY_LIST");
            btnClose.Text = Languages.GetLanString("IDS_CLOSE");

            // Columns are resized after the headers get their translated text, so widths fit the
            // new labels.
            lvwResults.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
        }

        private void LoadCameras()
        {
            cboCameras.Items.Clear();
            // The first entry is a bare string rather than a FilterItem; DoSearch maps it to
            // camera -1, meaning no camera filter.
            cboCameras.Items.Add($"<{Languages.GetLanString("IDS_ALL_CAMERA")}>");

            foreach (int i in Server.ChannelsByDisplayOrder)
            {
                string name = Server.GetCameraName(i);

                // Only cameras that report plate-recognition support and have a non-empty name are
                // offered, in the server's display order.
                if (Server.CameraSupportsANPR(i) && !string.IsNullOrEmpty(name))
                    cboCameras.Items.Add(new FilterItem() { ValueInt = i, Name = name });
            }

            cboCameras.SelectedIndex = 0;
        }

        private void RefreshToolbar()
        {
            // Playback needs both a selected row and the ReviewRecordings privilege; export only
            // needs at least one row.
            playback.Enabled = SelectedEvent != null &&
                Server.HasPermission(Security.SecurityUserPrivilege.ReviewRecordings);

            export.Enabled = lvwResults.Items.Count > 0;
        }

        private void LoadPlayback()
        {
            if (SelectedEvent != null)
            {
                // Playback covers one minute either side of the event: an event at 10:15:30
                // requests 10:14:30 to 10:16:30, positioned at 10:15:30.
                var searchParameters = new CSearchParameters()
                {
                    Server = Server,
                    CameraNumber = SelectedEvent.Channel,
                    CameraName = SelectedEvent.ChannelName,
                    RequestedStartTime = CGlobals.FormatDateTime(
                        SelectedEvent.Timestamp.AddMinutes(-1), true),
                    RequestedEndTime = CGlobals.FormatDateTime(
                        SelectedEvent.Timestamp.AddMinutes(1), true)
                };

                Parser? parser = null;

                // A window is created only when the existing-parameters check returns a negative
                // value; if creation then fails the form stays as it is, otherwise it is
                // minimized.
                if (RunningPlaybacksManager.CheckForExistingParameters(
                        searchParameters, out var _) < 0 &&
                    !RunningPlaybacksManager.CreatePlaybackWindow(
                        searchParameters, -1, false, ref parser,
                        (CVPOSPlaybackContext?)null, out var _, out var _,
                        CGlobals.FormatDateTime(SelectedEvent.Timestamp, true),
                        (ISnapLayoutBox?)null, true, true, false, false, -1,
                        true, true, false))
                {
                    return;
                }

                WindowState = FormWindowState.Minimized;
            }
        }

        private void ResetSearch()
        {
            LocalServices.BusyAnimation.Show(this, false);

            plateForm?.Close();

            // The window ends now and starts one hour earlier on the full date and time, so a
            // reset at 00:30 gives a start of 23:30 on the previous day.
            dtpToDate.Value = DateTime.Now;
            dtpToTime.Value = dtpToDate.Value;
            dtpFromDate.Value = dtpToDate.Value.AddHours(-1);
            dtpFromTime.Value = dtpFromDate.Value;
            txtPlate.Clear();
            cboCameras.SelectedIndex = 0;
            udMinConfidence.Value = 50;
            lvwResults.Items.Clear();
            RefreshToolbar();
            lblStatus.Visible = false;

            // Re-reads the filter choices from the server, so values that have appeared since the
            // form opened become selectable.
            RefreshFilters();

            LocalServices.BusyAnimation.Hide();
        }

        private void DoSearch()
        {
            plateForm?.Close();

            // The date comes from the date picker and the time of day from the time picker: date D
            // with a time picker at 17:45 gives D at 17:45.
            var startTime = dtpFromDate.Value.Date.Add(dtpFromTime.Value.TimeOfDay);
            var endTime = dtpToDate.Value.Date.Add(dtpToTime.Value.TimeOfDay);

            // Equal start and end pass this check; only an end strictly before the start stops the
            // search.
            if (endTime < startTime)
            {
                VigilMessageBox.Show(
                    Languages.GetLanString("IDS_MSG_DURATION_TIMER_ERROR"), Text,
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            lblStatus.Text = Vigil.General.LanguagesHelper.AppendEllipses(
                Languages.GetLanString("IDS_SEARCHING"));
            lblStatus.Visible = true;
            // The trimmed plate is written back into the box so the user sees the exact text that
            // was searched.
            txtPlate.Text = txtPlate.Text.Trim();
            lvwResults.Items.Clear();
            lvwResults.BeginUpdate();

            // Unset attribute filters pass an empty ValueString, which is what the leading
            // any-entry of each dropdown holds.
            var camera = (cboCameras.SelectedItem is FilterItem fi ? fi.ValueInt : -1);
            var events = AnprHelper.Search(
                out bool exceeded, Server, -1, startTime, endTime, camera,
                txtPlate.Text, ((FilterItem)cboCountry.SelectedItem).ValueString,
                ((FilterItem)cboState.SelectedItem).ValueString,
                ((FilterItem)cboClass.SelectedItem).ValueString,
                ((FilterItem)cboColor.SelectedItem).ValueString,
                ((FilterItem)cboMake.SelectedItem).ValueString,
                ((FilterItem)cboModel.SelectedItem).ValueString,
                (double)udMinConfidence.Value / 100.0,
                ((FilterItem)cboAlarmRuleName.SelectedItem).ValueString,
                false, true, this, true);

            // A null result means the search failed and is reported below; an empty result just
            // leaves the grid empty with a count of 0.
            if (events != null)
            {
                LocalServices.BusyAnimation.Show(this, false);

                foreach (var ev in events)
                {
                    var item = lvwResults.Items.Add(new ListViewItem(
                        CGlobals.FormatDateTime(ev.Timestamp, true)));
                    item.SubItems.Add(ev.ChannelName);
                    item.SubItems.Add(ev.Plate);
                    item.SubItems.Add(ev.Country);
                    item.SubItems.Add(ev.State);
                    item.SubItems.Add(ev.Class);
                    item.SubItems.Add(ev.Color);
                    item.SubItems.Add(ev.Make);
                    item.SubItems.Add(ev.Model);
                    // Confidence is stored as a fraction and shown as a whole percent: 0.876 is
                    // shown as 88%.
                    item.SubItems.Add($"{(int)Math.Round(ev.Confidence * 100.0)}%");
                    item.SubItems.Add(ev.AlarmRuleName);
                    item.Tag = ev;
                }

                LocalServices.BusyAnimation.Hide();
            }

            lvwResults.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
            timestampColumn.Width += 3;
            plateColumn.Width -= 3;

            // EndUpdate must run on every path after BeginUpdate, including the failed search, or
            // the grid stops repainting.
            lvwResults.EndUpdate();
            RefreshToolbar();

            if (events == null)
            {
                lblStatus.Text = Languages.GetLanString("IDS_UNKNOWN_ERROR_OCCURRED");
                VigilMessageBox.Show(
                    Languages.GetLanString("IDS_UNKNOWN_ERROR_OCCURRED"), Text,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                lblStatus.Text = $"{Languages.GetLanString("IDS_RESULTS")}: {lvwResults.Items.Count}";

                // The exceeded flag from the search only adds a notice; the rows that were
                // returned are still listed, and the placeholder in the message is filled with
                // 10000.
                if (exceeded)
                {
                    VigilMessageBox.Show(
                        Languages.GetLanString("IDS_EVENTS_LIST_TRUNCATED_WARNING")
                            .Replace("[XXX]", "10000"),
                        Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        private void RefreshFilters()
        {
            AnprHelper.GetSearchFilters(Server, out List<string> countries, out List<string> states,
                out List<string> classes, out List<string> colors, out List<string> makes,
                out List<string> models, out List<string> alarms);

            // Pairs each dropdown with its list of choices so they can all be rebuilt by the same
            // loop.
            var ddl = new Dictionary<ComboBox, List<string>>()
            {
                { cboCountry, countries }, { cboState, states },
                { cboClass, classes }, { cboColor, colors },
                { cboMake, makes }, { cboModel, models },
                { cboAlarmRuleName, alarms }
            };

            foreach (ComboBox cbo in ddl.Keys)
            {
                cbo.BeginUpdate();
                cbo.Items.Clear();

                // Each dropdown starts with an any-entry whose ValueString stays empty; every
                // later entry uses the server string as both name and value.
                cbo.Items.Add(new FilterItem() { Name = $"<{Languages.GetLanString("IDS_ANY")}>" });

                foreach (var item in ddl[cbo])
                    cbo.Items.Add(new FilterItem() { Name = item, ValueString = item });

                // Selecting index 0 resets every filter to its any-entry on each refresh.
                cbo.SelectedIndex = 0;
                cbo.EndUpdate();
            }
        }

        private void LoadPlateImage()
        {
            if (SelectedEvent != null)
            {
                string key = SelectedEvent.Key;

                var img = plateCache.GetPlate(key);

                // On a cache miss the image is fetched by the event's Idx; a failed fetch is not
                // cached, so the next click tries again.
                if (img == null)
                {
                    Cursor = Cursors.WaitCursor;
                    img = AnprHelper.GetPlateImage(Server, SelectedEvent.Idx);
                    Cursor = Cursors.Default;

                    if (img != null)
                        plateCache.SetPlate(key, img);
                }

                if (img != null)
                {
                    // The popup is reused while it is open; if the user closed it, the disposed
                    // instance is replaced with a new one owned by this form.
                    if (plateForm == null || plateForm.IsDisposed)
                    {
                        plateForm = new AnprPlateImageForm() { Image = img };
                        plateForm.Show(this);
                    }
                    else
                    {
                        plateForm.Image = img;
                    }
                }
                else
                {
                    // No image for this event closes any popup so it does not keep showing the
                    // previous row's plate.
                    plateForm?.Close();
                    plateForm = null;
                }
            }
        }

        /// <summary>
        /// Adds the selected row's plate to the allow or deny rule of the row's camera, matching
        /// the rule name text exactly. SingleOrDefault throws if more than one rule matches, and a
        /// null parameter list also ends in the failure message.
        /// </summary>
        private void AddToANPREvent(bool bAllowEvent)
        {
            if (SelectedEvent == null)
                return;

            bool success = true;
            var parameters = AnprHelper.GetEventParameters(Server, this);
            var eventParams = parameters?.SingleOrDefault(
                ep => ep.Camera == SelectedEvent.Channel &&
                    ep.RuleName == (bAllowEvent ? "ANPR: Allow" : "ANPR: Deny"));

            // The list is written back only when a matching rule exists and the plate is new. If
            // no rule is found, the failure message shows. If the plate is already listed, nothing
            // is sent and the success message still shows.
            if (eventParams == null)
                success = false;
            else if (!eventParams.Plates.Contains(SelectedEvent.Plate))
            {
                eventParams.Plates.Add(SelectedEvent.Plate);
                success = AnprHelper.SetEventParameters(Server, parameters!, this);
            }

            if (success)
            {
                VigilMessageBox.Show(
                    Languages.GetLanString("IDS_ALARM_EVENT_SETTINGS_UPDATED"), Text,
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                VigilMessageBox.Show(
                    Languages.GetLanString("IDS_FAIL_UPDATE_ALARM_EVENT_SETTINGS"), Text,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void AnprSearchForm_Shown(object sender, EventArgs e)
        {
            Focus();
        }

        private void BtnSearch_Click(object sender, EventArgs e)
        {
            DoSearch();
        }

        private void BtnReset_Click(object sender, EventArgs e)
        {
            ResetSearch();
        }

        private void Playback_Click(object sender, EventArgs e)
        {
            LoadPlayback();
        }

        private void Export_Click(object sender, EventArgs e)
        {
            ListViewHelper.ExportListViewCSV(lvwResults, this);
        }

        private void LvwResults_MouseClick(object sender, MouseEventArgs e)
        {
            RefreshToolbar();
            // Only mouse clicks are wired to this refresh, so the toolbar and plate popup follow
            // mouse selection.
            LoadPlateImage();
        }

        private void LvwResults_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            LoadPlayback();
        }

        private void CmsResults_Opening(object sender, CancelEventArgs e)
        {
            // The menu opens only with exactly one selected row, so its handlers always have a row
            // to act on.
            if (lvwResults.SelectedIndices.Count != 1)
                e.Cancel = true;
        }

        private void MnuSearch_Click(object sender, EventArgs e)
        {
            if (SelectedEvent != null)
            {
                // Re-runs the search with the row's plate and its confidence as the new minimum
                // (0.62 becomes 62); the time range and other filters stay as they are.
                txtPlate.Text = SelectedEvent.Plate;
                udMinConfidence.Value = (int)Math.Round(SelectedEvent.Confidence * 100);
                DoSearch();
            }
        }

        private void MnuAddAllow_Click(object sender, EventArgs e)
        {
            AddToANPREvent(true);
        }

        private void MnuAddDeny_Click(object sender, EventArgs e)
        {
            AddToANPREvent(false);
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Dropdown entry whose ToString gives the shown text; cameras use ValueInt and attribute
        /// filters use ValueString.
        /// </summary>
        private class FilterItem
        {
            public int ValueInt { get; set; }

            public override string ToString()
            {
                return Name;
            }

            public string Name { get; set; } = "";

            public string ValueString { get; set; } = "";
        }

    }
}
