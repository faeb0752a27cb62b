/*
 * Runs footage searches across one or more servers and shows the results either as a table or as a
 * timeline hosted in eHost. The servers the user checked and the cameras chosen for each server
 * are kept in two dictionaries keyed by server. RefreshServerList and RefreshCameraList rebuild
 * the list boxes from those dictionaries, and flags such as serversRefreshing mark changes the
 * code makes itself. RetrieveVideo checks the criteria, clears earlier results and queries each
 * server in turn under a busy animation the user can cancel. Each reply goes to ProcessRetrieve,
 * which stores that server's results and fills the list view, and then page 0 of the results is
 * displayed. RefreshCameraList builds its rows from the listed servers, so it needs
 * RefreshServerList to have run first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Vigil.General;
using Vigil.Log;
using Vigil.Localization;
using ATLPARSERLib;
using ATLREQUESTLib;
using ATLSOCKETLib;
using VIGILClient.ClientSettings;
using VIGILClient.WndStatusSerializer;
using VIGILClient.VPOS;
using VIGILClient.VIGILCom.VigilCommon;
using Vigil.Gui;
using Vigil.Gui.Forms;
using Vigil.Gui.Ctrl;
using System.ComponentModel;
using ATLCANNEDFEEDCLIENTLib;
using System.Data.SqlTypes;

namespace VIGILClient.Search
{
    partial class frmSearch : FormVigilBase, ISearchForm, IWndStatusSerializable
    {
        #region Fields

        /// <summary>
        /// Saves and restores this window's state under the Search persistence id; the constructor
        /// creates it with the form itself.
        /// </summary>
        private readonly WindowsStatusSerializerHelper _wndStatusPersistence;

        /// <summary>The visual results: a WPF timeline hosted in eHost.</summary>
        private readonly BriraZo.NET.Timeline tlVisualSearch;

        /// <summary>The preview shown while the mouse moves along the timeline; null when scrub is off.</summary>
        private readonly Scrub.frmScrub scrubForm;

        /// <summary>
        /// Reassigned each time DisplayCustomSearch opens the custom search dialog.
        /// </summary>
        private frmCustomSearch fCustomSearch;

        /// <summary>Times how long a zoom button is held.</summary>
        private readonly System.Diagnostics.Stopwatch sWatch = new System.Diagnostics.Stopwatch();

        // The results of the last search by server, and their split into pages of servers.
        private readonly Dictionary<CServer, Dictionary<int, CSearchParameters>> searchResultsByServer = new Dictionary<CServer, Dictionary<int, CSearchParameters>>();
        /// <summary>
        /// Keyed by server: the raw parser of a detailed search, or null when the search was not
        /// detailed or returned no results; ProcessRetrieve sets it for every server it processes.
        /// </summary>
        private readonly Dictionary<CServer, Parser> detailedSearchResultsByServer = new Dictionary<CServer, Parser>();
        /// <summary>
        /// Keyed by server: VPOS alarms over that server's result window, or null when the server
        /// has VPOS off or exceptions are not shown.
        /// </summary>
        private readonly Dictionary<CServer, Parser> vposAlarmsByServer = new Dictionary<CServer, Parser>();
        private readonly List<RestrictededFootageItem> restrictededFootageItemsFromSearchedServers = new List<RestrictededFootageItem>();
        private readonly List<List<CServer>> pageServers = new List<List<CServer>>();
        private int currentPage;

        // The cameras to search on each server: all of them, or the listed ones.
        private readonly Dictionary<CServer, bool> searchAllCamerasByServer = new Dictionary<CServer, bool>();
        /// <summary>
        /// Camera numbers picked one by one, read only while the server's all-cameras flag is off;
        /// the entry goes back to an empty list whenever that flag is set on again.
        /// </summary>
        private readonly Dictionary<CServer, List<int>> selectedCamerasByServer = new Dictionary<CServer, List<int>>();

        /// <summary>
        /// The range of the last search run. It is written after validation and again after any
        /// date auto-correction, so it holds the range actually sent to the servers.
        /// </summary>
        private DateTime m_dtLastSearchFrom;
        private DateTime m_dtLastSearchTo;
        private DateTime lastSearchButtonRetrieveEnd;
        private CSearchParameters _clickedItem;
        private List<string> selectedCameraRowKeyList;
        private double _preDiff;
        private bool m_bDoubleClicking;
        private bool m_bShowMessage = true;
        private bool loadingView;
        /// <summary>
        /// True while the code itself changes server rows or checks, in RefreshServerList and
        /// ResetAll; camerasRefreshing does the same for the camera list in RefreshCameraList.
        /// </summary>
        private bool serversRefreshing;
        private bool serversChecking;
        private bool camerasRefreshing;
        private bool camerasChecking;
        private bool CalledByAutomation;
        private bool IsLoadingSelectedFootage;

        /// <summary>
        /// The mode a result is played back in: the event mode of the first four mode choices,
        /// ePlayback when none is chosen, and the alarm mode (ePlaybackStart) for the data choices.
        /// </summary>
        private enum EnumPlaybackMode
        {
            ePlayback = (int)eChannelRecordMode.eConstant,
            ePlaybackStart = (int)eChannelRecordMode.eAlarm
        }

        #endregion

        #region Construction and state

        public frmSearch()
        {
            // InitializeComponent must run first, because everything below touches designer
            // controls.
            InitializeComponent();
            InitializeVigilForm();
            _wndStatusPersistence = new WindowsStatusSerializerHelper(WindowStatusPersistenceId.Search, this);

            // The timeline is built in code, not by the designer, and becomes the child of the
            // eHost element host. Its selection, bullet, entry, label and mouse-leave events are
            // all routed to handlers on this form.
            tlVisualSearch = new BriraZo.NET.Timeline();
            tlVisualSearch.StartSelecting += TlVisualSearch_StartSelecting;
            tlVisualSearch.Selecting += TlVisualSearch_Selecting;
            tlVisualSearch.SelectionUpdated += TlVisualSearch_SelectionUpdated;
            tlVisualSearch.TimelineSizeChanged += TlVisualSearch_TimelineSizeChanged;
            tlVisualSearch.BulletClick += TlVisualSearch_BulletClick;
            tlVisualSearch.BulletMouseEnter += TlVisualSearch_BulletMouseEnter;
            tlVisualSearch.BulletMouseLeave += TlVisualSearch_BulletMouseLeave;
            tlVisualSearch.EntryClick += TlVisualSearch_EntryClick;
            tlVisualSearch.EntryMouseMove += TlVisualSearch_EntryMouseMove;
            tlVisualSearch.EntryMouseLeave += TlVisualSearch_EntryMouseLeave;
            tlVisualSearch.LabelClick += TlVisualSearch_LabelClick;
            tlVisualSearch.LabelMouseMove += TlVisualSearch_LabelMouseMove;
            tlVisualSearch.MouseLeave += TlVisualSearch_MouseLeaveEvent;
            eHost.Child = tlVisualSearch;

            // The scrub preview is created only when the playback setting enables it, so every use
            // of scrubForm has to allow for null.
            if (SettingsManager.GetSettingInstance<PlaybackSettings>().ScrubEnabled == true)
            {
                scrubForm = new Scrub.frmScrub();
            }

            // The first four choices search by recording (event) mode; the others search alarms
            // of one kind, the alarm mask going to the server as the data mode.
            cboMode.Items.Add(new ListComboBoxItemData<string, int>(Languages.GetLanString("IDS_ALL"), (int)eChannelRecordMode.eConstant));
            cboMode.Items.Add(new ListComboBoxItemData<string, int>(Languages.GetLanString("IDS_MOTION"), (int)eChannelRecordMode.eMotion));
            cboMode.Items.Add(new ListComboBoxItemData<string, int>(Languages.GetLanString("IDS_ALARM"), (int)eChannelRecordMode.eAlarm));
            cboMode.Items.Add(new ListComboBoxItemData<string, int>(Languages.GetLanString("IDS_SCHEDULE"), (int)eChannelRecordMode.eSchedule));
            cboMode.Items.Add(new ListComboBoxItemData<string, int>(Languages.GetLanString("IDS_DIO_ALARM"), (int)eAlarmMask.eAlarmMaskDIO));
            cboMode.Items.Add(new ListComboBoxItemData<string, int>(Languages.GetLanString("IDS_MOTION_ALARM"), (int)eAlarmMask.eAlarmMaskMotion));
            cboMode.Items.Add(new ListComboBoxItemData<string, int>(Languages.GetLanString("IDS_LOITERING_ALARM"), (int)eAlarmMask.eAlarmMaskLoitering));
            cboMode.Items.Add(new ListComboBoxItemData<string, int>(Languages.GetLanString("IDS_POS_ALARM"), (int)eAlarmMask.eAlarmMaskPOS));
            cboMode.SelectedIndex = 0;

            // Adds one quick-retrieve item per interval, with the minutes as the item data;
            // ResetCriteria later selects item 0.
            foreach (int minutes in CSearch.GetQuickRetrieveIntervals(SettingsManager.GetSettingInstance<SearchSettings>().QuichRetrieveIntervalEnabled))
            {
                cboQuickRetrieve.Items.Add(new ListComboBoxItemData<string, int>(CSearch.GetQuickRetrieveText(minutes), minutes));
            }

            // Read back from the value ChkShowExceptions_CheckedChanged writes.
            chkShowExceptions.Checked = Vigil.Utils.NoneExceptionConvert.ToBooleanVerboseWithDefault(Vigil.Core.CRegistry.ReadRegKey(Microsoft.Win32.Registry.CurrentUser, "Software\\ZENLELIX Tech\\Vigil Client", "DisplayExceptionsOnSearchTimeline", "0"), false);

            // The view menu handlers are called directly so the display mode starts as the setting
            // says; VisualSearchEnabled later reads the displaymode text they leave.
            if (SettingsManager.GetSettingInstance<SearchSettings>().VisualSearchDefaultEnabled)
            {
                VisualToolStripMenuItem_Click(this, EventArgs.Empty);
            }
            else
            {
                TabularToolStripMenuItem_Click(this, EventArgs.Empty);
            }
            // The data button and the restrict and lock buttons start hidden; RefreshServerList
            // hides them again when no server is listed.
            DataButtonVisible = false;
            RestrictLockFootageAvailable = false;
            UpdateViews();
        }

        /// <summary>Set by callers while a search runs; the reset and data buttons wait for it.</summary>
        public bool IsSearching { get; set; }

        /// <summary>True while search results are being opened as playbacks.</summary>
        public bool IsLoadingPlaybacks { get; private set; }

        /// <summary>Skips the automatic search of the next show only.</summary>
        public bool SuppressAutoSearchOnShow { get; set; }

        /// <summary>Skips the automatic search of a reset while a caller sets servers, cameras and times.</summary>
        public bool SuppressAutoSearch { get; set; }

        /// <summary>
        /// Multi-server search is on when the MultiServerSearchEnabled setting is on and the client
        /// is not the main interface.
        /// </summary>
        private bool MultiSearchSupported =>
            (bool)SettingsManager.GetSettingInstance<SearchSettings>().MultiServerSearchEnabled &&
            !(bool)SettingsManager.GetSettingInstance<StartupSettings>().UseClientAsMainInterface;

        /// <summary>The results show as a timeline (visual) rather than as a table.</summary>
        private bool VisualSearchEnabled => displaymode.Text == Languages.GetLanString("IDS_VISUAL");

        /// <summary>
        /// The setter shows or hides the data button together with its separator sep2; the getter
        /// reads only the button.
        /// </summary>
        private bool DataButtonVisible
        {
            get => dataButton.Available;
            set => dataButton.Available = sep2.Available = value;
        }

        /// <summary>
        /// The setter shows or hides the restrict-all and lock-all buttons together; the getter
        /// reads only restrictAll.
        /// </summary>
        private bool RestrictLockFootageAvailable
        {
            get => restrictAll.Available;
            set => restrictAll.Available = lockAll.Available = value;
        }

        /// <summary>Sets the range back to the first quick retrieve choice (the current day) and the first mode.</summary>
        public void ResetCriteria()
        {
            if (cboMode.Items.Count > 0)
            {
                cboMode.SelectedIndex = 0;
            }
            if (cboQuickRetrieve.Items.Count > 0)
            {
                cboQuickRetrieve.SelectedIndex = 0;
            }
            // Passes the minutes stored on the quick-retrieve item just selected, with 0 as the
            // default when no item is selected.
            ResetCriteria(ListComboBoxItemData<string, int>.GetCurrentSelectedData(cboQuickRetrieve, 0));
        }

        /// <summary>Sets the range of the quick retrieve choice of the given minutes.</summary>
        private void ResetCriteria(int quickRetrieveMinutes)
        {
            // CSearch works out from and to for the interval, measured from the current time; the
            // start picker is set before the end picker.
            CSearch.GetQuickRetrieveRange(quickRetrieveMinutes, DateTime.Now, out DateTime dtFrom, out DateTime dtTo);
            SetStartDateTime(dtFrom);
            SetEndDateTime(dtTo);
        }

        /// <summary>
        /// Clears the results and resets the criteria: the range and mode, all cameras, and (unless
        /// the settings preserve them) the checked servers back to the selected one. Then searches
        /// when automatic search is on.
        /// </summary>
        private void ResetAll()
        {
            ClearSearchResults();
            reloadVideo.Visible = false;
            loadselected.Visible = false;
            RefreshSearchResultsUI();
            ResetCriteria();

            // Unless the setting preserves them, exactly one server stays checked. It is the
            // selected row, or row 0 when nothing is selected (SelectedIndex -1 becomes 0 through
            // Math.Max). serversRefreshing marks these check changes as made by the code.
            if (!SettingsManager.GetSettingInstance<SearchSettings>().PreserveSelectedServersOnReset && lstServers.Items.Count > 0)
            {
                serversRefreshing = true;
                int selected = Math.Max(0, lstServers.SelectedIndex);
                for (int i = 0; i < lstServers.Items.Count; i++)
                {
                    lstServers.SetItemChecked(i, i == selected);
                }
                serversRefreshing = false;
            }
            // Every server goes back to all cameras, and the camera list is rebuilt so its checks
            // show that.
            SetSearchAllCameras(null, true);
            RefreshCameraList();

            // The automatic search runs only in single-server mode, only when no caller has set
            // SuppressAutoSearch, and only when the auto-search setting is on.
            if (!MultiSearchSupported && !SuppressAutoSearch && SettingsManager.GetSettingInstance<SearchSettings>().AutoSearchDefaultEnabled)
            {
                SearchButton_Click(this, EventArgs.Empty);
            }
        }

        /// <summary>Lists the saved views (the view nodes of the main window's views tree) in the Views drop-down.</summary>
        public void UpdateViews()
        {
            viewsDropdown.DropDownItems.Clear();
            // Lists only the children of the first root node whose image key is "Group", by their
            // text. The drop-down is disabled when none is found.
            if (Program.MainForm != null && Program.MainForm.tvwGroups.Nodes.Count > 0)
            {
                foreach (TreeNode node in Program.MainForm.tvwGroups.Nodes[0].Nodes)
                {
                    if (node.ImageKey == "Group")
                    {
                        viewsDropdown.DropDownItems.Add(node.Text);
                    }
                }
            }
            viewsDropdown.Enabled = viewsDropdown.DropDownItems.Count > 0;
        }

        /// <summary>
        /// The current criteria as a custom search: the selected (or first checked) server, its
        /// cameras, and the time of day of the range.
        /// </summary>
        internal CCustomSearch GetCustomSearchCriteria(string description)
        {
            var customSearch = new CCustomSearch { Description = description };
            // Falls back to the first checked server when no row is selected or the all-servers
            // row is selected, since GetSelectedServer returns null in both cases.
            CServer server = GetSelectedServer() ?? GetCheckedServers().FirstOrDefault();
            if (server != null)
            {
                customSearch.ServerName = server.Description;
                customSearch.ServerGUID = server.GUID;
            }
            // With no server the search covers all cameras. Otherwise only explicit cameras
            // numbered 0 to 255 are marked; any others are dropped.
            customSearch.AllCams = server == null || GetSearchAllCameras(server);
            if (!customSearch.AllCams)
            {
                foreach (int camera in GetSearchCameras(server).Where(c => c >= 0 && c < 256))
                {
                    customSearch.SetCamerastatus(camera, true);
                }
            }
            // Start and end are taken from the time pickers only, not from the date pickers.
            customSearch.StartTime = dtpFromTime.Value;
            customSearch.EndTime = dtpToTime.Value;
            return customSearch;
        }

        #endregion

        #region Control Event Handlers

        public void RefreshServerList()
        {
            serversRefreshing = true;

            // The selection and the checks are captured before the list is cleared, so they can be
            // applied again to the new rows by object identity.
            CServer selected = GetSelectedServer();
            List<CServer> uncheckedServers = GetAllServers();
            List<CServer> checkedServers = GetCheckedServers();

            lstServers.Items.Clear();

            // Searchable servers are listed sorted by description. A row with a null server, the
            // all-servers row, goes first only when multi-server search is on and at least two
            // servers are searchable.
            var servers = LocalServices.DvrServers.GetSearchableServers(true, "").OrderBy(s => s.Description);
            if (MultiSearchSupported && servers.Count() > 1)
            {
                lstServers.Items.Add(new ServerListItem(null));
            }

            foreach (CServer srv in servers)
            {
                int idx = lstServers.Items.Add(new ServerListItem(srv));
                lstServers.SetItemChecked(idx, checkedServers.Contains(srv));
                // Casting to object forces a reference comparison, so the selection is restored
                // only on the same server instance.
                if ((object)srv == (object)selected)
                {
                    lstServers.SelectedIndex = idx;
                }
                // Each listed server is reset to all cameras on every refresh, so camera choices
                // made one by one do not survive a refresh.
                SetSearchAllCameras(srv, true);
                // After the loop, uncheckedServers holds the servers that were listed before but
                // are no longer searchable; their camera state is removed further down.
                uncheckedServers.Remove(srv);
            }

            // When any row exists, something is checked and something is selected, with row 0 as
            // the default (the all-servers row when present). With no rows, the camera list is
            // cleared and the data and restrict/lock buttons are hidden.
            if (lstServers.Items.Count > 0)
            {
                if (lstServers.CheckedItems.Count == 0)
                {
                    lstServers.SetItemChecked(0, true);
                }
                if (lstServers.SelectedIndex < 0)
                {
                    lstServers.SelectedIndex = 0;
                }
            }
            else
            {
                lstCameras.Items.Clear();
                DataButtonVisible = false;
                RestrictLockFootageAvailable = false;
            }

            foreach (CServer srv in uncheckedServers)
            {
                RemoveSearchCameras(srv);
            }

            // Results are kept only while every server that produced them is still listed; if one
            // of them is missing, all results are cleared.
            foreach (CServer searchServer in GetSearchResultServers())
            {
                bool serverFound = false;
                foreach (ServerListItem item in lstServers.Items)
                {
                    if ((object)searchServer == (object)item.Server)
                    {
                        serverFound = true;
                        break;
                    }
                }

                if (!serverFound)
                {
                    ClearSearchResults();
                    break;
                }
            }

            RefreshSearchResultsUI();
            serversRefreshing = false;
        }

        public void RefreshCameraList()
        {
            // Does nothing when no server is listed, and the existing camera rows stay as they
            // are.
            if (GetAllServers().Count == 0)
            {
                return;
            }

            camerasRefreshing = true;

            CServer selected = GetSelectedServer();
            // A null selection means the all-servers row is selected, or no row is. In that case
            // every listed server's cameras are shown together, with server names.
            bool allServersSelected = selected == null;

            List<CServer> srvList;
            if (!allServersSelected)
            {
                srvList = new List<CServer>();
                srvList.Add(selected);
            }
            else
            {
                srvList = GetAllServers();
            }

            // first records whether the list has already been cleared. In all-servers mode the
            // null-server call clears it, so no server call clears it again. In single-server mode
            // only the one server's call clears it. Example with two servers: the rows are a
            // shared all-cameras row, then for each server its own all-cameras row followed by its
            // permitted cameras.
            bool first = false;
            if (allServersSelected)
            {
                LoadCameraList(null, true, true);
                first = true;
            }

            foreach (CServer srv in srvList)
            {
                LoadCameraList(srv, allServersSelected, !first);
                first = true;
            }

            // Rows were just rebuilt, so their checks are set again from the dictionaries.
            UpdateCameraListCheckedState();

            camerasRefreshing = false;
        }

        private void LoadCameraList(CServer srv, bool showServerNames, bool clearList)
        {
            this.lstCameras.Enabled = false;

            if (clearList)
            {
                lstCameras.Items.Clear();
            }

            // Each block starts with an all-cameras row using camera number -1; for a null server
            // that row is the only one added. Camera rows follow the server's display order and
            // include only cameras the user has permission to see.
            lstCameras.Items.Add(new CameraListItem(srv, -1, Languages.GetLanString("IDS_SEARCHALLCAMERAS"), showServerNames));
            if (srv != null)
            {
                foreach (int k in srv.ChannelsByDisplayOrder)
                {
                    if (srv.HasPermissionToCamera(k))
                    {
                        lstCameras.Items.Add(new CameraListItem(srv, k, srv.GetCameraName(k), showServerNames));
                    }
                }
            }

            this.lstCameras.Enabled = true;
        }

        private List<CServer> GetAllServers()
        {
            List<CServer> servers = new List<CServer>();
            foreach (ServerListItem item in lstServers.Items)
            {
                if (item.Server != null)
                {
                    servers.Add(item.Server);
                }
            }
            return servers;
        }

        private List<CServer> GetCheckedServers()
        {
            List<CServer> servers = new List<CServer>();
            foreach (ServerListItem item in lstServers.CheckedItems)
            {
                if (item.Server != null)
                {
                    servers.Add(item.Server);
                }
            }
            return servers;
        }

        /// <summary>
        /// When row 0 is the checked all-servers row, every listed server is searched, whatever the
        /// other checks are.
        /// </summary>
        private List<CServer> GetSearchServers()
        {
            if (lstServers.Items.Count > 0 &&
                lstServers.GetItemChecked(0) &&
                ((ServerListItem)lstServers.Items[0]).IsAllServers)
            {
                return GetAllServers();
            }
            else
            {
                return GetCheckedServers();
            }
        }

        /// <summary>
        /// Returns null both when no row is selected and when the all-servers row is selected.
        /// </summary>
        private CServer GetSelectedServer()
        {
            if (lstServers.SelectedIndex >= 0)
            {
                return ((ServerListItem)lstServers.SelectedItem).Server;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// A null server means every listed server. Setting the flag on also empties the explicit
        /// list; setting it off keeps the list as it is.
        /// </summary>
        private void SetSearchAllCameras(CServer server, bool set = true)
        {
            List<CServer> servers;
            if (server == null)
            {
                servers = GetAllServers();
            }
            else
            {
                servers = new List<CServer>();
                servers.Add(server);
            }

            foreach (CServer srv in servers)
            {

                searchAllCamerasByServer[srv] = set;
                if (set)
                {
                    selectedCamerasByServer[srv] = new List<int>();
                }
            }
        }

        private bool GetSearchAllCameras(CServer server)
        {
            if (server == null)
            {
                // True only when the number of servers flagged all-cameras equals the number of
                // listed servers. Example: three listed servers with two flagged gives false.
                return searchAllCamerasByServer.Values.Where((v) => { return v; }).Count() == GetAllServers().Count;
            }
            else
            {
                // A server that has no entry counts as not all-cameras.
                return searchAllCamerasByServer.ContainsKey(server) && searchAllCamerasByServer[server];
            }
        }

        /// <summary>
        /// Adding a camera ignores duplicates and turns the server's all-cameras flag off. Removing
        /// a camera leaves the flag off, so removing the last one leaves the server with nothing to
        /// search.
        /// </summary>
        private void SetSearchCamera(CServer server, int camera, bool set = true)
        {
            if (set)
            {
                if (!selectedCamerasByServer.ContainsKey(server))
                {
                    selectedCamerasByServer[server] = new List<int>();
                }
                if (!selectedCamerasByServer[server].Contains(camera))
                {
                    selectedCamerasByServer[server].Add(camera);
                }
                SetSearchAllCameras(server, false);
            }
            else
            {
                if (GetSearchCamera(server, camera))
                {
                    selectedCamerasByServer[server].Remove(camera);
                }
            }
        }

        private bool GetSearchCamera(CServer server, int camera)
        {
            return selectedCamerasByServer.ContainsKey(server) && selectedCamerasByServer[server].Contains(camera);
        }

        private void RemoveSearchCameras(CServer server)
        {
            searchAllCamerasByServer.Remove(server);
            selectedCamerasByServer.Remove(server);
        }

        private List<int> GetSearchCameras(CServer server)
        {
            // A null server gives an empty list. An all-cameras server gives the server's
            // available camera numbers. Otherwise the result is a copy of the explicit list, which
            // needs an entry for the server (created by SetSearchAllCameras with true or by
            // SetSearchCamera); without one, the dictionary indexer throws KeyNotFoundException.
            if (server == null)
            {
                return new List<int>();
            }
            if (GetSearchAllCameras(server))
            {
                return server.GetAvailableCameraNumbers();
            }
            return new List<int>(selectedCamerasByServer[server]);
        }

        private void UpdateCameraListCheckedState()
        {
            // Each row's check mirrors the dictionaries. An all-cameras row with a null server is
            // checked only when every listed server is flagged all-cameras.
            for (int i = 0; i < lstCameras.Items.Count; i++)
            {
                CameraListItem item = (CameraListItem)lstCameras.Items[i];
                if (item.IsAllCameras)
                {
                    lstCameras.SetItemChecked(i, GetSearchAllCameras(item.Server));
                }
                else
                {
                    lstCameras.SetItemChecked(i, GetSearchCamera(item.Server, item.CameraNumber));
                }
            }
        }

        private void SetReviewStationDates(CServer srv)
        {
            // Only review stations take their range from the server; any other server keeps the
            // current range.
            if (!srv.IsReviewStation)
            {
                return;
            }

            Parser pars = srv.SendSimpleRequest(eCommand.eFootageStatsCommand, false, true);
            DateTime oldLockedGot, newLockedGot;
            // Both footage-stats fields must parse, otherwise the range is left unchanged.
            if (DateTime.TryParse(pars.Field("OldestFootage", ""), out oldLockedGot) &&
                DateTime.TryParse(pars.Field("NewestFootage", ""), out newLockedGot))
            {
                // If we perform 2 separate assignment statements - one to DateTime and 
                // another to Time, it can result in wrong time portion in From-Time-Piker.
                // Because the new time segment can be assigned before date is updated. 
                // To prevent this we need to assign it once to minimal/maximal possible value
                // and only then assign the needed propper value - in such order.
                dtpFromDate.Value = dtpFromDate.MinDate;
                dtpFromTime.Value = dtpFromTime.MinDate;
                dtpToDate.Value = dtpToDate.MaxDate;
                dtpToTime.Value = dtpToTime.MaxDate;
                dtpFromDate.Value = oldLockedGot;
                dtpFromTime.Value = oldLockedGot;
                dtpToDate.Value = newLockedGot;
                dtpToTime.Value = newLockedGot;
            }
        }

        /// <summary>
        /// Show a custom search dialog.
        /// </summary>
        public void DisplayCustomSearch()
        {
            // The dialog is owned by the search form from LocalServices and is disposed in the
            // finally block, whether ShowDialog returns or throws.
            frmCustomSearch dialog = fCustomSearch = new frmCustomSearch(this);
            try
            {
                fCustomSearch.ShowDialog(LocalServices.SearchUi.SearchForm);
            }
            finally
            {
                dialog?.Dispose();
            }
        }

        /// <summary>
        /// Load a view and populate the camera list with the cameras from the view
        /// </summary>
        /// <param name="viewName">Name of view</param>
        private void LoadView(string viewName)
        {
            // Loading a view first resets every server to all cameras, then narrows the search to
            // the view's cameras. loadingView stays true for the whole load.
            loadingView = true;
            SetSearchAllCameras(null, true);
            bool anyCamSelected = false;

            var viewServerCameras = Program.MainForm.GetSavedViewServerCameras(viewName);

            // In multi-server mode every server in the view is logged on if needed. The servers
            // that end up logged on become the checked servers, and each one gets the view's
            // cameras.
            if (MultiSearchSupported)
            {
                // For this landmark each server and each camera must be processed individually 

                // Logon to required servers if not already logged on
                foreach (var srv in viewServerCameras.Keys.Where(s => !s.LoggedOn))
                {
                    LogonToServer(srv.GUID);
                }

                // Select only the checked servers...
                SetServersToSearch(viewServerCameras.Keys.Where(s => s.LoggedOn).ToList());

                // ...and their cameras
                foreach (CServer server in GetCheckedServers())
                {
                    foreach (int camId in viewServerCameras[server])
                    {
                        SetSearchCamera(server, camId, true);
                        anyCamSelected = true;
                    }
                }
            }
            else
            {
                // In single-server mode a warning is shown when the view spans several servers.
                // Only the first server that is or becomes logged on and has at least one view
                // camera is used; a server with no cameras in the view is passed over and the next
                // one is tried.
                if (viewServerCameras.Keys.Count > 1)
                {
                    VigilMessageBox.Show(Languages.GetLanString("IDS_MULTISERVER_VIEW_WARNING"), Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                foreach (CServer server in viewServerCameras.Keys)
                {
                    // Logon to required server if not already logged on
                    if (!server.LoggedOn)
                    {
                        LogonToServer(server.GUID);
                    }

                    // Then add its cameras and show the results
                    if (server.LoggedOn)
                    {
                        SetServerToSearch(server);

                        // Select only the checked cameras
                        foreach (int camId in viewServerCameras[server])
                        {
                            SetSearchCamera(server, camId, true);
                            anyCamSelected = true;
                        }
                        if (anyCamSelected)
                        {
                            break;
                        }
                    }
                }
            }

            // Update the selections on list view
            RefreshCameraList();

            loadingView = false;

            // Run search if at least one cam was selected and if configured in settings
            if (anyCamSelected)
            {
                if (!MultiSearchSupported && (bool)SettingsManager.GetSettingInstance<SearchSettings>().AutoSearchDefaultEnabled)
                {
                    searchButton.PerformClick();
                }
            }
            else
            {
                VigilMessageBox.Show(Languages.GetLanString("IDS_UNABLE_SELECT_ANY_VIEW_CAM"), Languages.GetLanString("IDS_FRMSEARCH"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Check the search range against the oldest and newest footage recorded on the server
        /// and offer to move the range into the recorded period.
        /// A range ending before the oldest footage is accepted when it overlaps locked video.
        /// </summary>
        /// <param name="server"></param>
        /// <param name="dtFrom"></param>
        /// <param name="dtTo"></param>
        private void AutoCorrectSearchDates(CServer server, ref DateTime dtFrom, ref DateTime dtTo)
        {
            // Both cases use the footage-stats reply, and each applies only when its field parses.
            Parser pars = server.SendSimpleRequest(eCommand.eFootageStatsCommand, false, true);
            DateTime oldestRec, newestRec;

            // 1. Search range ends before the oldest footage
            if (DateTime.TryParse(pars.Field("OldestFootage", string.Empty), out oldestRec) &&
                dtTo < oldestRec)
            {
                bool oldestFound;
                if (DateTime.TryParse(pars.Field("OldestLockedVideo", ""), out DateTime oldestLocked) &&
                    DateTime.TryParse(pars.Field("NewestLockedVideo", ""), out DateTime newestLocked) && dtFrom <= newestLocked && dtTo >= oldestLocked)
                {
                    oldestFound = true;
                }
                else
                {
                    oldestFound = false;
                }

                if (!oldestFound &&
                    VigilMessageBox.Show(Languages.GetLanString("IDS_END_DATE_OUT_OF_RANGE"), Languages.GetLanString("IDS_FRMSEARCH"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    dtpFromDate.Value = oldestRec;
                    dtpFromTime.Value = dtpFromDate.Value;
                    dtpToDate.Value = oldestRec.AddHours(1);
                    dtpToTime.Value = dtpToDate.Value;
                    // The ref parameters take the pickers' values, so the caller searches exactly
                    // what the pickers show.
                    dtFrom = dtpFromTime.Value;
                    dtTo = dtpToTime.Value;
                }
            }

            // 2. Search range starts after the newest footage
            if (DateTime.TryParse(pars.Field("NewestFootage", string.Empty), out newestRec) &&
                dtFrom > newestRec)
            {
                if (VigilMessageBox.Show(Languages.GetLanString("IDS_START_DATE_OUT_OF_RANGE"), Languages.GetLanString("IDS_FRMSEARCH"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    dtpFromDate.Value = newestRec.AddHours(-1);
                    dtpFromTime.Value = dtpFromDate.Value;
                    dtpToDate.Value = newestRec.AddHours(0);
                    dtpToTime.Value = dtpToDate.Value;
                    dtFrom = dtpFromTime.Value;
                    dtTo = dtpToTime.Value;
                }
            }
        }

        /// <summary>
        /// Perform a search using the user's parameters.
        /// </summary>
        /// <param name="dtFrom">Search start date and time.</param>
        /// <param name="dtTo">Search end date and time</param>
        /// <returns>
        /// true - if at least one server performed search. 
        /// false - otherwise.
        /// </returns>
        private bool RetrieveVideo(DateTime dtFrom, DateTime dtTo, bool isShowNoRecordsMessage = true, bool isShowDateOutofRange = true)
        {
            // Validate search parameters
            if (lstServers.Items.Count == 0)
            {
                string msg;
                if (LocalServices.DvrServers.Any((s) => s.LoggedOn))
                {
                    msg = Languages.GetLanString("IDS_NO_SEARCH_PERM_ANY_CONNECTED_SERVER");
                }
                else
                {
                    msg = Languages.GetLanString("IDS_ERRNOTCONNECTSEVER");
                }
                VigilMessageBox.Show(msg, Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            List<CServer> servers = GetSearchServers();
            if (servers.Count == 0)
            {
                // When servers are listed but none is to be searched, a logged-on server that
                // lacks permission 60 produces the no-playback message; otherwise the user is
                // asked to select a server.
                foreach (CServer server in LocalServices.DvrServers)
                {
                    if (server.LoggedOn && !server.HasPermission(60))
                    {
                        VigilMessageBox.Show(Languages.GetLanString("IDS_NO_PLAYBACK_PERM"), Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return false;
                    }
                }
                VigilMessageBox.Show(Languages.GetLanString("IDS_SELECT_ONE_SERVER_TO_SEARCH"), Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            bool selectedCam = false;
            foreach (CServer server in GetSearchServers())
            {
                if (GetSearchCameras(server).Count > 0)
                {
                    selectedCam = true;
                    break;
                }
            }
            if (!selectedCam)
            {
                VigilMessageBox.Show(Languages.GetLanString("IDS_SELECT_AS_LEAST_ONE_SEARCH_CAM"), Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            if (dtTo < dtFrom)
            {
                VigilMessageBox.Show(Languages.GetLanString("IDS_ERRDATE"), Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                dtpFromDate.Focus();
                return false;
            }

            // The last-search range is recorded before the old results are cleared.
            m_dtLastSearchFrom = dtFrom;
            m_dtLastSearchTo = dtTo;

            ClearSearchResults();

            CGlobals.ProcTimeDifference = false;

            // Get mode information
            int eventMode;
            int dataMode = 0;
            // Mode choices 0 to 3 send their record mode as the event mode, with data mode 0.
            // Later choices send event mode 2 with the alarm mask as the data mode. Example: the
            // POS alarm choice, index 7, sends eventMode 2 and dataMode eAlarmMaskPOS.
            if (cboMode.SelectedIndex <= 3)
            {
                eventMode = ListComboBoxItemData<string, int>.GetCurrentSelectedData(cboMode, 0);
            }
            else
            {
                eventMode = 2;
                dataMode = ListComboBoxItemData<string, int>.GetCurrentSelectedData(cboMode, 0);
            }

            bool searchStarted = false;
            bool searchLimitReached = false;
            bool simulatedUdpSearchLimitReached = false;

            // Loop through each of the selected server
            LocalServices.BusyAnimation.Show(this, false);
            // If one server is selected that check if oldest footage is 
            // and if its before then start date the portion of Start Time 
            // selection then auto correct Start Time selection if user wish 
            // to correct it .
            if (((servers.Count == 1) & isShowDateOutofRange) &&
                (servers[0].Type == 0))
            {
                AutoCorrectSearchDates(servers[0], ref dtFrom, ref dtTo);
                m_dtLastSearchFrom = dtFrom;
                m_dtLastSearchTo = dtTo;
            }

            LocalServices.BusyAnimation.Show(this, true);

            // Servers are searched one at a time, and a cancel stops the loop before the next
            // server.
            for (int serverIdx = 0; serverIdx < servers.Count; serverIdx++)
            {
                if (LocalServices.BusyAnimation.Cancelled)
                {
                    break;
                }

                // Each server gets a new socket, which is handed to the busy animation.
                IPSocket searchSocket = new IPSocketClass();
                LocalServices.BusyAnimation.Socket = searchSocket;

                CServer searchServer = servers[serverIdx];
                DateTime searchStart = dtFrom;
                DateTime searchEnd = dtTo;
                bool isVigilServer = servers[serverIdx].Type == ServerType.VIGILServer;

                LocalServices.BusyAnimation.UpdateString(LanguagesHelper.AppendEllipses(Languages.GetLanString("IDS_SEARCHING") + " " + (serverIdx + 1).ToString() + "/" + servers.Count.ToString()));

                List<int> searchCameras = GetSearchCameras(searchServer);
                if (searchCameras.Count > 0)
                {
                    Dictionary<string, CameraSelection> cameras = new Dictionary<string, CameraSelection>();

                    // Example of the one-day limit: a range from 00:00 Monday to 12:00 Wednesday
                    // searches only up to 00:00 Tuesday. The flag is set even when no clipping
                    // happens.
                    if (searchServer.LimitSearchToOneDay)
                    {
                        if (searchEnd > searchStart.AddDays(1))
                        {
                            searchEnd = searchStart.AddDays(1);
                        }
                        searchLimitReached = true; // show warning later...
                    }
                    // Simulated UDP recorders are searched for at most one hour from the start.
                    if (searchServer.IsUdpSimulatedDvr && 
                        (searchEnd - searchStart).TotalHours > 1)
                    {
                        searchEnd = searchStart.AddHours(1);
                        simulatedUdpSearchLimitReached = true; // show warning later...
                    }

                    if (isVigilServer) // the following is not for older VIGIL DVRs and CMS servers
                    {
                        // An empty footage-stats reply skips this server. If more servers remain,
                        // the user may cancel the rest of the search.
                        Parser config = searchServer.SendSimpleRequest(eCommand.eFootageStatsCommand, false, true);
                        if (config.Data.Length == 0)
                        {
                            if (serverIdx < servers.Count - 1 &&
                                VigilMessageBox.Show(Languages.GetLanString("IDS_CONTINUE_SEARCH_OTHER_SERVERS"), Text, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                            {
                                break;
                            }
                            continue;
                        }
                    }

                    // Keys are camera numbers as text. Cameras the user has no permission for are
                    // left out, so the dictionary can be empty even when cameras were chosen.
                    foreach (int camera in searchCameras)
                    {
                        if (searchServer.HasPermissionToCamera(camera))
                        {
                            cameras.Add(camera.ToString(), CameraSelection.YES);
                        }
                    }

                    Parser pars = CSearch.PerformSearch(searchServer, cameras, CGlobals.FormatDateTime(searchStart, true), CGlobals.FormatDateTime(searchEnd, true), eventMode, dataMode, false, false, VisualSearchEnabled, this, false, searchSocket);

                    if (LocalServices.BusyAnimation.Cancelled)
                    {
                        break;
                    }

                    // A reply is processed only when it is non-empty and a mode is selected. The
                    // no-records message is allowed only for a single-server search the caller
                    // permits. An exception from ProcessRetrieve is written to the console, and
                    // the loop goes on with the next server.
                    if (pars != null &&
                        pars.Length > 0 &&
                        cboMode.SelectedItem != null)
                    {
                        try
                        {
                            ProcessRetrieve(((ListComboBoxItemData<string, int>)cboMode.SelectedItem).Data, pars, searchServer, servers.Count == 1 & isShowNoRecordsMessage, VisualSearchEnabled);
                        }
                        catch (Exception ex)
                        {
                            Console.WriteLine(ex);
                        }
                    }
                    pars = null;

                    // Set for every server that reached PerformSearch, whatever its reply held.
                    searchStarted = true;
                }
            }

            // The cancel state is read before the animation is hidden and its socket dropped. It
            // decides between showing page 0 of the results and clearing them.
            bool cancelled = LocalServices.BusyAnimation.Cancelled;
            LocalServices.BusyAnimation.Hide();
            LocalServices.BusyAnimation.Socket = null;

            if (!cancelled)
            {
                // Display the results
                DisplayResults(0);

                // display center limitation information later...
                if (searchLimitReached)
                {
                    // The 24-hour warning looks at the whole requested range after any
                    // auto-correction, so a range of one day or less shows no message.
                    if ((dtTo - dtFrom).TotalDays > 1)
                    {
                        VigilMessageBox.Show(Languages.GetLanString("IDS_SEARCH_RESULTS_24_HOUR_WARNING"), Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                
                if (simulatedUdpSearchLimitReached)
                {
                    VigilMessageBox.Show(Languages.GetLanString("IDS_SEARCH_RESULTS_ONE_HOUR_WARNING"), Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                ClearSearchResults();
            }

            return searchStarted;
        }

        /// <summary>
        /// Process results of search per server.
        /// </summary>
        /// <param name="nMode"></param>
        /// <param name="pars"></param>
        /// <param name="srv"></param>
        /// <param name="bShowNoRecordsMessage"></param>
        /// <param name="bDetailedSearch"></param>
        private void ProcessRetrieve(int nMode, Parser pars, CServer srv, bool bShowNoRecordsMessage = true, bool bDetailedSearch = false)
        {
            // The result window starts at the current time and keeps that value when no named
            // result is found.
            DateTime searchStart = DateTime.Now;
            DateTime searchEnd = DateTime.Now;

            // Actually populate the search results
            Dictionary<int, CSearchParameters> results = CSearch.ProcessSearch(nMode, ref pars, srv, bShowNoRecordsMessage, bDetailedSearch);

            // Replaces any results this server produced earlier.
            searchResultsByServer[srv] = results;            

            // Get the start and end times of the result set
            bool first = true;
            foreach (int cam in srv.ChannelsByDisplayOrder)
            {
                // Results are keyed by channel plus one, so channel 0 is found under key 1.
                int camX = cam + 1;
                if (results.ContainsKey(camX))
                {
                    CSearchParameters param = results[camX];
                    if (!String.IsNullOrEmpty(param.CameraName))
                    {
                        // The row key is "K" plus the camera number, and the row text is the
                        // server description. The tag holds the result parameters used later for
                        // playback.
                        ListViewItem item = lvwSearchResults.Items.Add("K" + param.CameraNumber.ToString(), srv.Description, "");
                        item.SubItems.Add(param.CameraName);
                        item.SubItems.Add(DateTime.Parse(param.ActualStartTime).ToString("yyyy/MM/dd HH:mm:ss"));
                        item.SubItems.Add(DateTime.Parse(param.ActualEndTime).ToString("yyyy/MM/dd HH:mm:ss"));
                        item.SubItems.Add(param.CameraNumber.ToString());
                        item.Tag = param;
                        // The first result found, in display order, sets the window when it is
                        // named; later named results widen it. Example: 09:00-10:00 followed by
                        // 08:30-09:30 gives a window of 08:30 to 10:00.
                        if (first)
                        {
                            searchStart = DateTime.Parse(param.ActualStartTime);
                            searchEnd = DateTime.Parse(param.ActualEndTime);
                        }
                        else
                        {
                            if (DateTime.Parse(param.ActualStartTime) < searchStart)
                            {
                                searchStart = DateTime.Parse(param.ActualStartTime);
                            }
                            if (DateTime.Parse(param.ActualEndTime) > searchEnd)
                            {
                                searchEnd = DateTime.Parse(param.ActualEndTime);
                            }
                        }
                    }
                    first = false;
                }
            }
            // Get the applicable VPOS alarms
            vposAlarmsByServer[srv] = null;
            // VPOS alarms are fetched over the result window only for servers with VPOS enabled
            // while exceptions are shown; otherwise the null set above stays.
            if (searchResultsByServer.Count > 0 &&
                srv.VPOSEnabled &&
                chkShowExceptions.Checked)
            {
                vposAlarmsByServer[srv] = CVPOSClient.VPOSGetAlarmsDateRange(srv, searchStart, searchEnd, false);
            }

            // The raw parser is kept only for a detailed search that returned results.
            if (bDetailedSearch && searchResultsByServer[srv].Count > 0)
            {
                detailedSearchResultsByServer[srv] = pars;
            }
            else
            {
                detailedSearchResultsByServer[srv] = null;
            }

            // The first row of the list view becomes the dragged item shared through CGlobals.
            if (lvwSearchResults.Items.Count > 0)
            {
                CGlobals.DraggedListItem = lvwSearchResults.Items[0];
            }
        }

        #endregion
                
    }
}
