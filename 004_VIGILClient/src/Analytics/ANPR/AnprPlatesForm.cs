/*
 * Shows licence-plate reads for one camera in a list, and lets the user filter them by plate text,
 * cue playback to a read, open its plate image and start a wider search. The reads come from
 * either a live feed or a playback session. Live reads arrive per frame through UpdateLiveData,
 * and playback reads are fetched when the form is shown. Both go through AddNewPlates into
 * allPlates, which is capped at the newest 10,000. RefreshAllPlates rebuilds visiblePlates and the
 * list from allPlates and the filter text, then scrolls and republishes playback timeline bullets.
 * Column order, column widths and dock state persist under the current user's registry hive, and a
 * user close hides the form instead of destroying it.
 */
using ATLCANNEDFEEDCLIENTLib;
using ATLLIVEFEEDCLIENTLib;
using ATLPARSERLib;
using BriraZo.NET;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VIGILClient.Live;
using VIGILClient.MainUI;
using VIGILClient.Playback;
using VIGILClient.VIGILCom.VigilCommon;
using Vigil.Localization;
using Vigil.Core;
using Vigil.Utils;
using Vigil.Gui.Controls;
using Vigil.Gui.Forms;
using Vigil.Gui.Ctrl;

namespace VIGILClient.Analytics.ANPR
{
    /// <summary>
    /// Tool window bound to one source: each public constructor sets either live or playback, and
    /// most methods branch on which one is non-null.
    /// </summary>
    public class AnprPlatesForm : FormVigilBase
    {
        /// <summary>
        /// True while the dock controller holds this form, looked up by the form's GUID string.
        /// </summary>
        public bool Docked
        {
            get { return DockController.IsFormDocked(GUID.ToString()); }
        }

        /// <summary>
        /// Set only by the playback constructor; null in live mode.
        /// </summary>
        private readonly CPlayback playback;
        /// <summary>
        /// Set only by the live constructor; null in playback mode.
        /// </summary>
        private readonly Live.LiveFeed live;
        /// <summary>
        /// Single image window reused across selections; recreated when null or disposed, and
        /// closed when a read has no image.
        /// </summary>
        private AnprPlateImageForm plateForm;

        /// <summary>
        /// Relies on one of live or playback being set, which each public constructor does before
        /// reading it for the title.
        /// </summary>
        private CServer Server
        {
            get
            {
                if (live != null)
                {
                    return live.Server;
                }

                return playback.Server;
            }
        }

        /// <summary>
        /// Caption for the dock tab, chosen by mode like the window title.
        /// </summary>
        private string TabCaption
        {
            get
            {
                return Languages.GetLanString(live != null ? "IDS_ANPR_LIVE" : "IDS_ANPR_PLAYBACK", false);
            }
        }

        /// <summary>
        /// The list is single-select, so the first selected item is the selection; its Tag is the
        /// AnprEvent stored by AddToListView. Null when nothing is selected.
        /// </summary>
        private AnprEvent SelectedEvent
        {
            get
            {
                if (lvwPlates.SelectedItems.Count > 0)
                    return lvwPlates.SelectedItems[0].Tag as AnprEvent;

                return null;
            }
        }

        /// <summary>
        /// Every read received, in arrival order, trimmed to the newest 10,000 by AddNewPlates.
        /// </summary>
        private readonly List<AnprEvent> allPlates = new List<AnprEvent>();
        /// <summary>
        /// Reads currently shown, index-aligned with the list rows; ScrollToPlayback picks a row by
        /// its index here.
        /// </summary>
        private List<AnprEvent> visiblePlates = new List<AnprEvent>();
        /// <summary>
        /// Trimmed filter text last applied, so DoFilter skips a rebuild when only surrounding
        /// spaces changed.
        /// </summary>
        private string lastFilter = "";
        /// <summary>
        /// Plate images keyed by event key, so reselecting a read does not ask the server again.
        /// </summary>
        private PlateCache plateCache = new PlateCache();

        /// <summary>
        /// Shared setup that both public constructors chain to before setting their source.
        /// </summary>
        private AnprPlatesForm()
        {
            live = null;
            playback = null;
            InitializeComponent();
            InitializeVigilForm(false, 120);

            // LoadColumns may fall back to ResetColumnWidths, which works on the list view, so it
            // must follow InitializeComponent.
            LoadColumns();

            // A throwaway row is added and removed to measure where the first row starts; that
            // offset is the header height CmsPlates_Opening uses to tell a header click from a row
            // click.
            lvwPlates.Items.Add("");
            listHeaderHeight = lvwPlates.Items[0].Bounds.Top;
            lvwPlates.Items.Clear();
        }

        public AnprPlatesForm(CPlayback playback)
            : this()
        {
            this.playback = playback;

            Text = Languages.GetLanString("IDS_ANPR_PLAYBACK", false) + $" ({playback.CameraName} {Languages.GetLanString("IDS_CAM_ON_SERVER", false)} {Server.Description})";

            // Frame changes in playback only move the scroll position; the reads themselves are
            // loaded in AnprPlatesForm_Shown.
            playback.FrameStatusChanged += Playback_FrameStatusChanged;
            // Clicking a bullet on the shared timeline cues playback to it; unregistered in
            // Dispose.
            LocalServices.PlaybackTimeline.RegisterBulletClickHandler(TimelineBulletClickHandler);
        }

        public AnprPlatesForm(Live.LiveFeed live)
            : this()
        {
            this.live = live;

            Text = Languages.GetLanString("IDS_ANPR_LIVE", false) + $" ({live.CameraName} {Languages.GetLanString("IDS_CAM_ON_SERVER", false)} {Server.Description})";

            // Each frame the live feed reports brings the plates read since the last one.
            live.LiveFeedObject.FrameStatus += LiveFeedObject_FrameStatus;
        }

        /// <summary>
        /// Replaces the placeholder texts set in InitializeComponent with localized strings.
        /// </summary>
        protected override void LoadResourceStrings()
        {
            base.LoadResourceStrings();

            lblPlate.Text = Languages.GetLanString("IDS_PLATE", false) + ":";
            clearPlate.ToolTipText = Languages.GetLanString("IDS_CLEAR", false);

            timestampColumn.Text = Languages.GetLanString("IDS_TIMESTAMP", false);
            plateColumn.Text = Languages.GetLanString("IDS_PLATE", false);
            countryColumn.Text = Languages.GetLanString("IDS_COUNTRY", false);
            stateColumn.Text = Languages.GetLanString("IDS_STATE", false);
            classColumn.Text = Languages.GetLanString("IDS_CLASS", false);
            colorColumn.Text = Languages.GetLanString("IDS_COLOR", false);
            makeColumn.Text = Languages.GetLanString("IDS_MAKE", false);
            modelColumn.Text = Languages.GetLanString("IDS_MODEL", false);
            confidenceColumn.Text = Languages.GetLanString("IDS_CONFIDENCE", false);

            mnuSearch.Text = Languages.GetLanString("IDS_SEARCH", false);
            mnuFilterPlate.Text = Languages.GetLanString("IDS_ANPR_FILTER_PLATE", false);
            mnuResetColumnOrder.Text = Languages.GetLanString("IDS_RESET_COLUMN_ORDER", false);
            mnuResetColumnWidths.Text = Languages.GetLanString("IDS_RESET_COLUMN_WIDTHS", false);
        }

        /// <summary>
        /// Autosizes columns by header. With an empty list a sample read is added before autosizing
        /// and removed after, with painting suspended so it never shows.
        /// </summary>
        private void ResetColumnWidths()
        {
            if (lvwPlates.Items.Count == 0)
            {
                lvwPlates.SuspendPaint();

                AddToListView(new AnprEvent()
                {
                    Timestamp = DateTime.Now,
                    Plate = "ABC1234",
                    Country = "USA",
                    State = "CA",
                    Class = "Truck",
                    Color = "Black",
                    Make = "Mazda",
                    Model = "Mazda 6",
                    Confidence = 1
                });

                lvwPlates.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
                lvwPlates.Items.Clear();

                lvwPlates.ResumePaint();
            }
            else
            {
                lvwPlates.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
            }

            // The timestamp column gains a few pixels, and the last column on screen (by
            // DisplayIndex, not Index) gives up the vertical scrollbar width plus the same margin.
            timestampColumn.Width += 3;
            lvwPlates.Columns.Cast<ColumnHeader>().OrderBy(c => c.DisplayIndex).Last().Width -= SystemInformation.VerticalScrollBarWidth + 3;
        }

        /// <summary>
        /// Pauses, then cues by timestamp; does nothing in live mode.
        /// </summary>
        private void TimelineBulletClickHandler(object s, TimelineEventArgs e)
        {
            if (playback != null)
            {
                playback.Paused = true;
                playback.CueToTime(e.Bullet.BulletTime, 0, EnumFrameCueConstants.eFrameCueUIByTimestamp);
            }
        }

        /// <summary>
        /// Appends a batch and keeps at most 10,000 reads by dropping the oldest. Example: 9,995
        /// held plus 10 new gives 10,005, so trim is 5 and items 0 to 4 go. An empty or null batch
        /// returns at once.
        /// </summary>
        private void AddNewPlates(List<AnprEvent> plates)
        {
            if (plates == null || plates.Count == 0)
                return;

            allPlates.AddRange(plates);

            var trim = allPlates.Count - 10000;
            if (trim > 0)
            {
                allPlates.RemoveRange(0, trim);
            }

            // With rows shown and no filter typed, rows mirror allPlates one-to-one, so new rows
            // can be appended and trim rows cut from the top instead of rebuilding everything.
            if (lvwPlates.Items.Count > 0 && string.IsNullOrWhiteSpace(txtPlate.Text))
            {
                // Active and no filtering, update list show incrementally instead of clearing
                foreach (var p in plates)
                {
                    AddToListView(p);
                }

                while (trim-- > 0)
                {
                    lvwPlates.Items.RemoveAt(0);
                }

                // A copy, so later changes to allPlates do not alter visiblePlates.
                visiblePlates = new List<AnprEvent>(allPlates);
                // Only one of these acts, since each returns at once in the other mode.
                ScrollToLive();
                ScrollToPlayback();
            }
            else
            {
                RefreshAllPlates();
            }
        }

        /// <summary>
        /// Reads the live feed's ANPR data and walks its records with the parser, turning each into
        /// an AnprEvent tagged with this camera's number. Empty data returns without touching the
        /// list.
        /// </summary>
        private void UpdateLiveData()
        {
            if (live == null)
                return;

            var data = live.LiveFeedObject.GetLiveANPRData();
            if (string.IsNullOrEmpty(data))
                return;

            var p = new ParserClass
            {
                Data = data
            };

            p.DataEnd();

            var newPlates = new List<AnprEvent>();
            while (!p.IsEOF())
            {
                DateTime t;
                // Records whose ServerTime does not parse are skipped; a missing or unparsable
                // Confidence leaves it 0, shown as 0%.
                if (DateTime.TryParse(p.Field("ServerTime", ""), out t))
                {
                    double confidence;
                    double.TryParse(p.Field("Confidence", ""), out confidence);

                    newPlates.Add(new AnprEvent
                    {
                        Timestamp = t,
                        Plate = p.Field("Plate", ""),
                        Country = p.Field("Country", ""),
                        State = p.Field("State", ""),
                        Class = p.Field("Class", ""),
                        Color = p.Field("Color", ""),
                        Make = p.Field("Make", ""),
                        Model = p.Field("Model", ""),
                        Confidence = confidence,
                        Channel = live.CameraNumber
                    });
                }

                // MoveNext runs for every record, parsed or not, so a skipped record cannot stall
                // the loop.
                p.MoveNext();
            }

            AddNewPlates(newPlates);
        }

        /// <summary>
        /// Replaces all reads with the playback session's ANPR data; clearing first makes the fetch
        /// a replacement, not an addition. Does nothing in live mode.
        /// </summary>
        private void GetPlaybackPlates()
        {
            if (playback == null)
                return;

            allPlates.Clear();
            var newPlates = playback.GetANPRData(true);
            AddNewPlates(newPlates);
        }

        /// <summary>
        /// Publishes one magenta, captioned bullet per visible (filtered) read to this playback's
        /// timeline slot; while the form is hidden an empty list is sent in their place.
        /// </summary>
        public void UpdatePlaybackTimeline()
        {
            if (playback == null)
                return;

            var bullets = new List<TimelineBulletInfo>();
            if (Visible)
            {
                foreach (var p in visiblePlates)
                {
                    bullets.Add(new TimelineBulletInfo
                    {
                        Timestamp = p.Timestamp,
                        Color = System.Windows.Media.Colors.Magenta,
                        Caption = p.Plate,
                        ShowCaption = true
                    });
                }
            }

            LocalServices.PlaybackTimeline.SetTimelineBullets(playback.ArrayIndex, bullets);
        }

        /// <summary>
        /// In live mode keeps the newest row, which is last, in view.
        /// </summary>
        private void ScrollToLive()
        {
            if (live == null || lvwPlates.Items.Count == 0)
                return;

            lvwPlates.Items[lvwPlates.Items.Count - 1].EnsureVisible();
        }

        /// <summary>
        /// Binary-searches visiblePlates, taken to be in time order, for the current playback
        /// timestamp and scrolls that row into view. An exact match wins, otherwise the final lower
        /// bound is used. Example: rows at 10:00, 10:05 and 10:10 with the cursor at 10:07: mid 1
        /// is earlier, so min becomes 2, the loop ends and row 2 (10:10) is shown. Fewer than two
        /// rows, or an unparsable timestamp, returns.
        /// </summary>
        private void ScrollToPlayback()
        {
            DateTime t;
            if (playback == null || visiblePlates.Count < 2 || !DateTime.TryParse(playback.CurrentTimestamp, out t))
                return;

            var min = 0;
            var max = visiblePlates.Count - 1;
            var found = -1;

            while (min < max)
            {
                var mid = (min + max) / 2;
                var diff = (t - visiblePlates[mid].Timestamp).TotalMilliseconds;
                if (diff < 0)
                {
                    max = mid - 1;
                }
                else if (diff > 0)
                {
                    min = mid + 1;
                }
                else
                {
                    found = mid;
                    break;
                }
            }

            if (found < 0)
            {
                // min never passes the last index, because it only becomes mid + 1 with mid below
                // max.
                found = min;
            }

            lvwPlates.Items[found].EnsureVisible();
        }

        /// <summary>
        /// Rebuilds the list from allPlates with a case-insensitive substring match on Plate; an
        /// empty filter shows everything. It then scrolls for the current mode and republishes
        /// bullets, so the timeline matches the filter.
        /// </summary>
        private void RefreshAllPlates()
        {
            var search = txtPlate.Text.ToLower();

            lvwPlates.Items.Clear();
            lvwPlates.BeginUpdate();

            visiblePlates = allPlates
                    .Where(p => string.IsNullOrEmpty(search) || p.Plate.ToLower().Contains(search))
                    .ToList();

            foreach (var p in visiblePlates)
            {
                AddToListView(p);
            }

            ScrollToPlayback();
            ScrollToLive();

            lvwPlates.EndUpdate();

            UpdatePlaybackTimeline();
        }

        /// <summary>
        /// Subitems follow the designer's column order, timestamp through confidence, which
        /// SaveColumns and LoadColumns index by. A confidence of 0.876 rounds to 88%.
        /// </summary>
        private void AddToListView(AnprEvent p)
        {
            var item = lvwPlates.Items.Add(CGlobals.FormatDateTime(p.Timestamp, true));
            item.SubItems.Add(p.Plate);
            item.SubItems.Add(p.Country);
            item.SubItems.Add(p.State);
            item.SubItems.Add(p.Class);
            item.SubItems.Add(p.Color);
            item.SubItems.Add(p.Make);
            item.SubItems.Add(p.Model);
            item.SubItems.Add($"{(int)Math.Round(p.Confidence * 100)}%");
            item.Tag = p;
        }

        /// <summary>
        /// Stops the debounce timer so one pause in typing gives one run, and rebuilds only when
        /// the trimmed text differs from the last one applied.
        /// </summary>
        private void DoFilter()
        {
            tmrFilter.Stop();

            var filter = txtPlate.Text.Trim();
            if (filter != lastFilter)
            {
                lastFilter = filter;
                RefreshAllPlates();
            }
        }

        /// <summary>
        /// Reuses an open search form whose Server equals this one, or creates one. It shows or
        /// restores that form, then searches a two-hour window centred on the selected read with
        /// its channel, plate and confidence. Needs a selected read, which the context menu only
        /// offers when one exists.
        /// </summary>
        private void DoSearch()
        {
            AnprSearchForm form = null;

            foreach (var f in Application.OpenForms)
            {
                var searchForm = f as AnprSearchForm;
                if (searchForm != null && searchForm.Server == this.Server)
                {
                    form = searchForm;
                    break;
                }
            }

            if (form == null)
            {
                form = new AnprSearchForm(this.Server);
            }

            if (!form.Visible)
            {
                form.Show(Program.MainForm);
            }
            else
            {
                form.BringToFront();
                form.WindowState = FormWindowState.Normal;
            }

            form.DoSearch(SelectedEvent.Timestamp.AddMinutes(-60), SelectedEvent.Timestamp.AddMinutes(60), SelectedEvent.Channel, SelectedEvent.Plate, SelectedEvent.Confidence);
        }

        /// <summary>
        /// Stores 1 or 0 under the current user; skipped when docking is disabled.
        /// </summary>
        private void SaveDockStatus()
        {
            if (!DisableDocking)
            {
                CRegistry.WriteRegKey(RegistryValueKind.DWord, Registry.CurrentUser,
                    "Software\\ZENLELIX Tech\\Vigil Client", "ANPRPlaybackDocked", DockController.IsFormDocked(GUID.ToString()) ? "1" : "0");
            }
        }

        /// <summary>
        /// Docks the form unless the stored value converts to false. With nothing stored, the
        /// default "1" means docked, and an unreadable value counts as false.
        /// </summary>
        public void RestoreDockStatus()
        {
            if (NoneExceptionConvert.ToBooleanVerboseWithDefault(CRegistry.ReadRegKey(Registry.CurrentUser,
                "Software\\ZENLELIX Tech\\Vigil Client", "ANPRPlaybackDocked", "1"), false))
            {
                DockController.DockDockableForm(this, TabCaption);
            }
        }

        /// <summary>
        /// Every message goes to the dock controller after normal handling, unless docking is
        /// disabled.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);

            if (!DisableDocking)
                DockController.ProcessProc(m, this, TabCaption);
        }

        /// <summary>
        /// Checks the cache first, else asks the server for the image within 30 seconds either side
        /// of the read, with a wait cursor meanwhile. Only found images are cached, so a miss is
        /// requested again next time. A found image goes to the single image window; no image
        /// closes it.
        /// </summary>
        private void LoadPlateImage()
        {
            if (SelectedEvent != null)
            {
                var key = SelectedEvent.Key;

                var img = plateCache.GetPlate(key);
                if (img == null)
                {
                    Cursor = Cursors.WaitCursor;
                    img = AnprHelper.GetPlateImage(Server,
                        SelectedEvent.Idx, SelectedEvent.Timestamp.AddSeconds(-30), SelectedEvent.Timestamp.AddSeconds(30),
                        SelectedEvent.Channel, SelectedEvent.Plate, SelectedEvent.Country, SelectedEvent.State);
                    Cursor = Cursors.Default;

                    if (img != null)
                    {
                        plateCache.SetPlate(key, img);
                    }
                }
                
                if (img != null)
                {
                    if (plateForm == null || plateForm.IsDisposed)
                    {
                        plateForm = new AnprPlateImageForm
                        {
                            Image = img
                        };
                        plateForm.Show(this);
                    }
                    else
                    {
                        plateForm.Image = img;
                    }
                }
                else
                {
                    plateForm?.Close();
                    plateForm = null;
                }
            }
        }

        /// <summary>
        /// Writes two comma lists: column indexes in on-screen order, and widths in index order.
        /// Example: dragging Plate to the front saves order 1,0,2,... Any failure is swallowed, so
        /// closing never fails here.
        /// </summary>
        private void SaveColumns()
        {
            try
            {
                var order = new List<string>();
                var widths = new List<string>();

                foreach (ColumnHeader c in lvwPlates.Columns.Cast<ColumnHeader>().OrderBy(c => c.DisplayIndex))
                {
                    order.Add(c.Index.ToString());
                }

                foreach (ColumnHeader c in lvwPlates.Columns)
                {
                    widths.Add(c.Width.ToString());
                }

                CRegistry.WriteRegKey(RegistryValueKind.String, RegistryHive.CurrentUser,
                    "Software\\ZENLELIX Tech\\Vigil Client", "ANPRPlatesColumnOrder", string.Join(",", order));

                CRegistry.WriteRegKey(RegistryValueKind.String, RegistryHive.CurrentUser,
                    "Software\\ZENLELIX Tech\\Vigil Client", "ANPRPlatesColumnWidths", string.Join(",", widths));
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Applies the saved lists only when both exist with equal lengths. A bad number or
        /// out-of-range index throws, is swallowed and leaves ok false, so widths are reset
        /// instead.
        /// </summary>
        private void LoadColumns()
        {
            var ok = false;

            try
            {
                var order = CRegistry.ReadRegKey(RegistryHive.CurrentUser,
                    "Software\\ZENLELIX Tech\\Vigil Client", "ANPRPlatesColumnOrder", "")
                    .Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

                var widths = CRegistry.ReadRegKey(RegistryHive.CurrentUser,
                    "Software\\ZENLELIX Tech\\Vigil Client", "ANPRPlatesColumnWidths", "")
                    .Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

                if (order.Length > 0 && order.Length == widths.Length)
                {
                    for (var i = 0; i < widths.Length; i++)
                    {
                        // order[i] is a column index and i its display position; widths are per
                        // index, matching SaveColumns.
                        lvwPlates.Columns[int.Parse(order[i])].DisplayIndex = i;
                        lvwPlates.Columns[i].Width = int.Parse(widths[i]);
                    }

                    ok = true;
                }
            }
            catch (Exception)
            { }

            if (!ok)
            {
                ResetColumnWidths();
            }
        }

        /// <summary>
        /// Puts each column back at its designer position.
        /// </summary>
        private void ResetColumnOrder()
        {
            try
            {
                foreach (ColumnHeader c in lvwPlates.Columns)
                {
                    c.DisplayIndex = c.Index;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Raised by the live feed for each frame.
        /// </summary>
        private void LiveFeedObject_FrameStatus()
        {
            UpdateLiveData();
        }

        /// <summary>
        /// Playback frames only move the scroll; reads are not reloaded.
        /// </summary>
        private void Playback_FrameStatusChanged(object sender, EventArgs e)
        {
            ScrollToPlayback();
        }

        /// <summary>
        /// Refresh paints the form before the playback fetch runs on this thread; in live mode the
        /// fetch returns at once.
        /// </summary>
        private void AnprPlatesForm_Shown(object sender, EventArgs e)
        {
            Refresh();

            GetPlaybackPlates();
        }

        /// <summary>
        /// A user close becomes a hide: the form is undocked, the close is cancelled and the form
        /// hidden, so it keeps its reads and subscriptions. Other close reasons let it close. Dock
        /// state is saved only while visible, so closing an already hidden form does not overwrite
        /// it.
        /// </summary>
        private void AnprPlatesForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            plateForm?.Close();

            // Save docking status when form is closed
            if (Visible)
            {
                SaveDockStatus();
            }

            SaveColumns();

            if (e.CloseReason == CloseReason.UserClosing)
            {
                DockController.Undock(this, false);
                e.Cancel = true;
                Hide();
            }
        }

        /// <summary>
        /// Restarting the timer debounces typing: the filter runs 500 ms after the last keystroke.
        /// </summary>
        private void TxtPlate_TextChanged(object sender, EventArgs e)
        {
            tmrFilter.Stop();
            tmrFilter.Start();
        }

        /// <summary>
        /// Filters at once instead of waiting for the timer.
        /// </summary>
        private void ClearPlate_Click(object sender, EventArgs e)
        {
            txtPlate.Clear();
            DoFilter();
        }

        private void TmrFilter_Tick(object sender, EventArgs e)
        {
            DoFilter();
        }

        /// <summary>
        /// Clicking a row cues playback to it; Ctrl+click also filters the list to that plate.
        /// </summary>
        private void LvwPlates_Click(object sender, EventArgs e)
        {
            if (SelectedEvent != null)
            {
                if (playback != null)
                {
                    playback.Paused = true;
                    playback.CueToTime(SelectedEvent.Timestamp, 0, EnumFrameCueConstants.eFrameCueUIByTimestamp);
                }

                if (ModifierKeys.HasFlag(Keys.Control))
                {
                    txtPlate.Text = SelectedEvent.Plate;
                    DoFilter();
                }
            }
        }

        /// <summary>
        /// Measured once in the constructor from the first row's top.
        /// </summary>
        private readonly int listHeaderHeight;

        /// <summary>
        /// Picks menu items from where the mouse is. Above the header height from the list's top,
        /// the column reset items show; over a selected row, search and filter show; anywhere else
        /// the menu is cancelled.
        /// </summary>
        private void CmsPlates_Opening(object sender, CancelEventArgs e)
        {
            var listLoc = lvwPlates.RectangleToScreen(Rectangle.Empty).Location;

            if (Control.MousePosition.Y - listLoc.Y < listHeaderHeight)
            {
                mnuFilterPlate.Visible = false;
                mnuSearch.Visible = false;
                mnuResetColumnOrder.Visible = true;
                mnuResetColumnWidths.Visible = true;
            }
            else if (SelectedEvent != null)
            {
                mnuFilterPlate.Visible = true;
                mnuSearch.Visible = true;
                mnuResetColumnOrder.Visible = false;
                mnuResetColumnWidths.Visible = false;
            }
            else
            {
                e.Cancel = true;
            }
        }

        private void MnuSearch_Click(object sender, EventArgs e)
        {
            DoSearch();
        }

        private void MnuFilterPlate_Click(object sender, EventArgs e)
        {
            if (SelectedEvent != null)
            {
                txtPlate.Text = SelectedEvent.Plate;
                DoFilter();
            }
        }

        private void MnuResetColumnOrder_Click(object sender, EventArgs e)
        {
            ResetColumnOrder();
        }

        private void MnuResetColumnWidths_Click(object sender, EventArgs e)
        {
            ResetColumnWidths();
        }

        /// <summary>
        /// Showing or hiding the form adds or removes its timeline bullets.
        /// </summary>
        private void AnprPlatesForm_VisibleChanged(object sender, EventArgs e)
        {
            UpdatePlaybackTimeline();
        }

        /// <summary>
        /// Every mouse click on the list loads the selected read's image.
        /// </summary>
        private void LvwPlates_MouseClick(object sender, MouseEventArgs e)
        {
            LoadPlateImage();
        }

        #region Windows Form Designer generated code
        private IContainer components = null;
        private VigilListView lvwPlates;
        private ColumnHeader timestampColumn;
        private ColumnHeader plateColumn;
        private ColumnHeader countryColumn;
        private ColumnHeader confidenceColumn;
        private TableLayoutPanel tlpMain;
        private Label lblPlate;
        private VigilTextBox txtPlate;
        private Timer tmrFilter;
        private VigilToolStrip tbrPlate;
        private ToolStripButton clearPlate;
        private Button btnCancel;
        private ContextMenuStrip cmsPlates;
        private ToolStripMenuItem mnuFilterPlate;
        private ToolStripMenuItem mnuSearch;
        private ColumnHeader stateColumn;
        private ToolStripMenuItem mnuResetColumnOrder;
        private ToolStripMenuItem mnuResetColumnWidths;
        private ColumnHeader classColumn;
        private ColumnHeader colorColumn;
        private ColumnHeader makeColumn;
        private ColumnHeader modelColumn;

        /// <summary>
        /// Unhooks the timeline handler and, in live mode, the frame event, so neither calls into a
        /// disposed form. components is always created by InitializeComponent, so this runs on any
        /// disposing call.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();

                LocalServices.PlaybackTimeline.UnregisterBulletClickHandler(TimelineBulletClickHandler);
                if (live?.LiveFeedObject != null)
                    live.LiveFeedObject.FrameStatus -= LiveFeedObject_FrameStatus;
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a three-column table with label, filter box and clear button on top and
        /// the list filling the rest. The list is owner-drawn, single-select and allows column
        /// reordering. The form's CancelButton is btnCancel, whose click is wired to
        /// ClearPlate_Click, so Esc clears the filter.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AnprPlatesForm));
            this.lvwPlates = new VigilListView();
            this.timestampColumn = new System.Windows.Forms.ColumnHeader();
            this.plateColumn = new System.Windows.Forms.ColumnHeader();
            this.countryColumn = new System.Windows.Forms.ColumnHeader();
            this.stateColumn = new System.Windows.Forms.ColumnHeader();
            this.classColumn = new System.Windows.Forms.ColumnHeader();
            this.colorColumn = new System.Windows.Forms.ColumnHeader();
            this.makeColumn = new System.Windows.Forms.ColumnHeader();
            this.modelColumn = new System.Windows.Forms.ColumnHeader();
            this.confidenceColumn = new System.Windows.Forms.ColumnHeader();
            this.cmsPlates = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuSearch = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFilterPlate = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuResetColumnOrder = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuResetColumnWidths = new System.Windows.Forms.ToolStripMenuItem();
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.lblPlate = new System.Windows.Forms.Label();
            this.txtPlate = new VigilTextBox();
            this.tbrPlate = new VigilToolStrip();
            this.clearPlate = new System.Windows.Forms.ToolStripButton();
            this.tmrFilter = new System.Windows.Forms.Timer(this.components);
            this.btnCancel = new System.Windows.Forms.Button();
            this.cmsPlates.SuspendLayout();
            this.tlpMain.SuspendLayout();
            this.tbrPlate.SuspendLayout();
            this.SuspendLayout();
            // 
            // lvwPlates
            // 
            this.lvwPlates.AllowColumnReorder = true;
            this.lvwPlates.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lvwPlates.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.timestampColumn,
            this.plateColumn,
            this.countryColumn,
            this.stateColumn,
            this.classColumn,
            this.colorColumn,
            this.makeColumn,
            this.modelColumn,
            this.confidenceColumn});
            this.tlpMain.SetColumnSpan(this.lvwPlates, 3);
            this.lvwPlates.ContextMenuStrip = this.cmsPlates;
            this.lvwPlates.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvwPlates.FullRowSelect = true;
            this.lvwPlates.GridLines = true;
            this.lvwPlates.Location = new System.Drawing.Point(3, 30);
            this.lvwPlates.MultiSelect = false;
            this.lvwPlates.Name = "lvwPlates";
            this.lvwPlates.OwnerDraw = true;
            this.lvwPlates.Size = new System.Drawing.Size(536, 246);
            this.lvwPlates.TabIndex = 3;
            this.lvwPlates.UseCompatibleStateImageBehavior = false;
            this.lvwPlates.View = System.Windows.Forms.View.Details;
            this.lvwPlates.Click += new System.EventHandler(this.LvwPlates_Click);
            this.lvwPlates.MouseClick += new System.Windows.Forms.MouseEventHandler(this.LvwPlates_MouseClick);
            // 
            // timestampColumn
            // 
            this.timestampColumn.Text = "_Timestamp";
            // 
            // plateColumn
            // 
            this.plateColumn.Text = "_Plate";
            // 
            // countryColumn
            // 
            this.countryColumn.Text = "_Country";
            // 
            // stateColumn
            // 
            this.stateColumn.Text = "_State";
            // 
            // classColumn
            // 
            this.classColumn.Text = "_Class";
            // 
            // colorColumn
            // 
            this.colorColumn.Text = "_Color";
            // 
            // makeColumn
            // 
            this.makeColumn.Text = "_Make";
            // 
            // modelColumn
            // 
            this.modelColumn.Text = "_Model";
            // 
            // confidenceColumn
            // 
            this.confidenceColumn.Text = "_Confidence";
            // 
            // cmsPlates
            // 
            this.cmsPlates.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cmsPlates.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuSearch,
            this.mnuFilterPlate,
            this.mnuResetColumnOrder,
            this.mnuResetColumnWidths});
            this.cmsPlates.Name = "cmdPlates";
            this.cmsPlates.Size = new System.Drawing.Size(194, 92);
            this.cmsPlates.Opening += new System.ComponentModel.CancelEventHandler(this.CmsPlates_Opening);
            // 
            // mnuSearch
            // 
            this.mnuSearch.Name = "mnuSearch";
            this.mnuSearch.Size = new System.Drawing.Size(193, 22);
            this.mnuSearch.Text = "_Search";
            this.mnuSearch.Click += new System.EventHandler(this.MnuSearch_Click);
            // 
            // mnuFilterPlate
            // 
            this.mnuFilterPlate.Name = "mnuFilterPlate";
            this.mnuFilterPlate.Size = new System.Drawing.Size(193, 22);
            this.mnuFilterPlate.Text = "_Filter Plate";
            this.mnuFilterPlate.Click += new System.EventHandler(this.MnuFilterPlate_Click);
            // 
            // mnuResetColumnOrder
            // 
            this.mnuResetColumnOrder.Name = "mnuResetColumnOrder";
            this.mnuResetColumnOrder.Size = new System.Drawing.Size(193, 22);
            this.mnuResetColumnOrder.Text = "_Reset Column Order";
            this.mnuResetColumnOrder.Click += new System.EventHandler(this.MnuResetColumnOrder_Click);
            // 
            // mnuResetColumnWidths
            // 
            this.mnuResetColumnWidths.Name = "mnuResetColumnWidths";
            this.mnuResetColumnWidths.Size = new System.Drawing.Size(193, 22);
            this.mnuResetColumnWidths.Text = "_Reset Column Widths";
            this.mnuResetColumnWidths.Click += new System.EventHandler(this.MnuResetColumnWidths_Click);
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 3;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpMain.Controls.Add(this.lvwPlates, 0, 1);
            this.tlpMain.Controls.Add(this.lblPlate, 0, 0);
            this.tlpMain.Controls.Add(this.txtPlate, 1, 0);
            this.tlpMain.Controls.Add(this.tbrPlate, 2, 0);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(6, 6);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 2;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.Size = new System.Drawing.Size(542, 279);
            this.tlpMain.TabIndex = 0;
            // 
            // lblPlate
            // 
            this.lblPlate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblPlate.AutoSize = true;
            this.lblPlate.Location = new System.Drawing.Point(3, 7);
            this.lblPlate.Name = "lblPlate";
            this.lblPlate.Size = new System.Drawing.Size(41, 13);
            this.lblPlate.TabIndex = 0;
            this.lblPlate.Text = "_Plate:";
            // 
            // txtPlate
            // 
            this.txtPlate.AcceptOnlyNumber = false;
            this.txtPlate.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtPlate.AutoSelectAll = false;
            this.txtPlate.Location = new System.Drawing.Point(50, 3);
            this.txtPlate.MaxLength = 20;
            this.txtPlate.Name = "txtPlate";
            this.txtPlate.Size = new System.Drawing.Size(462, 21);
            this.txtPlate.TabIndex = 1;
            this.txtPlate.TextChanged += new System.EventHandler(this.TxtPlate_TextChanged);
            // 
            // tbrPlate
            // 
            this.tbrPlate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tbrPlate.CanOverflow = false;
            this.tbrPlate.ClickThrough = false;
            this.tbrPlate.Dock = System.Windows.Forms.DockStyle.None;
            this.tbrPlate.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tbrPlate.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.tbrPlate.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.clearPlate});
            this.tbrPlate.Location = new System.Drawing.Point(515, 0);
            this.tbrPlate.Name = "tbrPlate";
            this.tbrPlate.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.tbrPlate.Size = new System.Drawing.Size(27, 27);
            this.tbrPlate.TabIndex = 2;
            // 
            // clearPlate
            // 
            this.clearPlate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.clearPlate.Image = ((System.Drawing.Image)(resources.GetObject("clearPlate.Image")));
            this.clearPlate.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.clearPlate.Name = "clearPlate";
            this.clearPlate.Size = new System.Drawing.Size(24, 24);
            this.clearPlate.Click += new System.EventHandler(this.ClearPlate_Click);
            // 
            // tmrFilter
            // 
            this.tmrFilter.Interval = 500;
            this.tmrFilter.Tick += new System.EventHandler(this.TmrFilter_Tick);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(199, 207);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.TabStop = false;
            this.btnCancel.Text = "button1";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.ClearPlate_Click);
            // 
            // AnprPlatesForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(554, 291);
            this.Controls.Add(this.tlpMain);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(200, 200);
            this.Name = "AnprPlatesForm";
            this.Padding = new System.Windows.Forms.Padding(6);
            this.Text = "AnprPlatesForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AnprPlatesForm_FormClosing);
            this.Shown += new System.EventHandler(this.AnprPlatesForm_Shown);
            this.VisibleChanged += new System.EventHandler(this.AnprPlatesForm_VisibleChanged);
            this.cmsPlates.ResumeLayout(false);
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.tbrPlate.ResumeLayout(false);
            this.tbrPlate.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
