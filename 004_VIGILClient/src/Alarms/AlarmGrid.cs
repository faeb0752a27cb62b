/*
 * Shows alarms in a data grid backed by one DataTable whose columns depend on the grid mode.
 * Setting GridMode rebuilds the table schema, and BindingData then binds the grid to the table's
 * DefaultView, adds a preview image column in alarm and alarm-search modes, hides the bookkeeping
 * columns and applies a starting sort. Callers fill rows through CreateNewDataRow and AddDataRow.
 * Each row is keyed by its "key" column and carries the alarm object itself in "value", so lookups
 * go either by key or by DefaultView position, and DefaultView positions follow the current sort
 * and filter. Acknowledging or deleting an alarm asks its server to acknowledge it, and in alarm
 * mode it also updates the site map. Thumbnail work goes to a ThumbnailForm that is created
 * lazily, and only in alarm and alarm-search modes.
 */
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System;
using System.Resources;
using System.Windows.Forms;
using VIGILClient.VPOS;
using VIGILClient.ClientSettings;
using ATLALARMSLib;
using VIGILClient.VIGILCom.VigilCommon;
using Vigil.Localization;
using VIGILClient.VIGILCom.Common;
using Vigil.Theme.Drawing;
using System.Collections.Generic;
using Vigil.Theme;
using System.Linq;
using Vigil.Gui.Controls;
using Vigil.Utils;

namespace VIGILClient.Alarms
{
    /// <summary>
    /// User control that wraps GridControl. GridMode must be set before binding: until then the
    /// table has no columns, and the ThumbnailForm-backed properties keep no values.
    /// </summary>
    public class AlarmGrid : UserControl
    {
        /// <summary>
        /// Starting value of MaxAlarms. AddDataRow trims the table back to MaxAlarms in every mode
        /// except SuppressedAlarmsMode.
        /// </summary>
        private const int DEFAULT_MAX_ALARMS = 100;

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Created in InitializeComponent. Dispose may dispose it and set it to null.
        /// </summary>
        public VigilDataGridView GridControl;

        /// <summary>
        /// Background for odd-numbered rows in suppressed and search modes. The constructor
        /// replaces this value depending on the current theme, which a readonly field allows only
        /// there.
        /// </summary>
        private readonly Color ALTERNATING_ROW_COLOR = Color.FromArgb(50, 52, 67);
        /// <summary>
        /// Row colour for unacknowledged alarms. The yellow below is used for acknowledged ones,
        /// both in alarm mode and for the first VPOS column.
        /// </summary>
        private readonly Color DEFAULT_ERROR_COLOR = Color.Red;
        private readonly Color DEFAULT_WARNING_COLOR = Color.Yellow;

        /// <summary>
        /// The single table behind the grid. Mode-specific columns come first and the four
        /// bookkeeping columns are appended after them, so grid column indices used elsewhere
        /// depend on that order.
        /// </summary>
        private readonly DataTable tblAlarms = new DataTable("tblAlarms");
        /// <summary>
        /// Holds tblAlarms only. The table is removed and added again on every schema rebuild,
        /// because a DataTable cannot be added to the same DataSet twice.
        /// </summary>
        private readonly DataSet tblDataSet = new DataSet();

        /// <summary>
        /// In UnknowMode no switch case matches, so the table gets only the bookkeeping columns.
        /// </summary>
        private EnumGridMode m_gridMode = EnumGridMode.UnknowMode;

        /// <summary>
        /// Raised from GridControl's SelectionChanged, except while EditingData is set during bulk
        /// edits.
        /// </summary>
        public event EventHandler GridSelectionChanged;
        /// <summary>
        /// Raised with the alarm key when an alarm is acknowledged, and when an alarm is deleted in
        /// alarm mode.
        /// </summary>
        public event EventHandler<AlarmEventArgs> RemoveAutoAckAlarm;

        public delegate void AlarmAcknowledgedHandler();
        /// <summary>
        /// Raised only when an alarm changes from unacknowledged to acknowledged, not when an
        /// acknowledged alarm is acknowledged again.
        /// </summary>
        public event AlarmAcknowledgedHandler AlarmAcknowledged;
        /// <summary>
        /// Raised after a right-click has selected the clicked row and made the clicked cell
        /// current.
        /// </summary>
        public event DataGridViewCellMouseEventHandler CellRightButtonClick;
        /// <summary>
        /// Forwarded unchanged from GridControl's CellMouseDoubleClick, with this control as the
        /// sender.
        /// </summary>
        public event DataGridViewCellMouseEventHandler CellDoubleClick;

        /// <summary>
        /// Source of VPOS flag colours in CellPainting. When it is null, the settings of
        /// LocalServices.VPOSAlarms.FrmVPOSAlarms are used if that form exists.
        /// </summary>
        public CVPOSSettings VPOSSettings
        {
            get;
            set;
        }

        /// <summary>
        /// The server collection is stored on the ThumbnailForm, so a value is kept only in modes
        /// that have one. In other modes the getter returns null and the setter drops the value,
        /// which means GridMode must be set before this is assigned.
        /// </summary>
        [Browsable(false)]
        public CServers DVRServers
        {
            // Reading ThumbnailForm may create the form as a side effect when in alarm or search
            // mode.
            private get
            {
                return ThumbnailForm?.DVRServers;
            }
            set
            {
                if (ThumbnailForm != null)
                    ThumbnailForm.DVRServers = value;
            }
        }
        
        /// <summary>
        /// Creates the child grid first, so GridControl exists before anything else touches it. The
        /// table schema is not built here; that waits until GridMode is assigned.
        /// </summary>
        public AlarmGrid()
        {
            InitializeComponent();
            MaxAlarms = DEFAULT_MAX_ALARMS;
            EditingData = false;
            // Light theme takes ClassicThemePaint's alternating colour; any other theme keeps the
            // dark value the field initializer already set.
            ALTERNATING_ROW_COLOR = VigilThemeManager.CurrentTheme == VigilTheme.Light ? ClassicThemePaint.AternatingRowColor : Color.FromArgb(50, 52, 67);
        }

        /// <summary>
        /// Event data for RemoveAutoAckAlarm. It carries only the alarm key.
        /// </summary>
        public class AlarmEventArgs : EventArgs
        {
            public string AlarmKey;

            public AlarmEventArgs(string alarmKey)
            {
                AlarmKey = alarmKey;
            }
        }

        /// <summary>
        /// Upper bound on table rows, enforced in AddDataRow by removing the earliest-inserted
        /// rows.
        /// </summary>
        public int MaxAlarms { get; set; }

        /// <summary>
        /// Every assignment rebuilds the table columns, even when the new mode equals the current
        /// one.
        /// </summary>
        public EnumGridMode GridMode
        {
            get { return m_gridMode; }
            set
            {
                m_gridMode = value;
                // Only the DataTable schema changes here. The grid columns are set up again only
                // when BindingData is called.
                InitializeAlarmsDataGridView();
            }
        }

        /// <summary>
        /// Selects the column set, colouring, sorting and thumbnail behaviour. UnknowMode is the
        /// initial state.
        /// </summary>
        public enum EnumGridMode
        {
            AlarmMode,
            SuppressedAlarmsMode,
            AlarmSearchMode,
            VPOSMode,
            UnknowMode
        }

        /// <summary>
        /// Clears and repopulates tblAlarms columns for the current mode, then re-registers the
        /// table in tblDataSet. Mode columns are added before the bookkeeping columns so that they
        /// keep the lowest indices.
        /// </summary>
        private void InitializeAlarmsDataGridView()
        {
            tblAlarms.Columns.Clear();
            // Detaches the table so the Tables.Add at the end of this method does not find it
            // already registered.
            tblDataSet.Tables.Clear();
            switch (GridMode)
            {
                case EnumGridMode.AlarmMode:
                    InitializeAlarmsDataGridViewDefault();

                    // Only alarm mode with automatic thumbnail download starts the retry timer. A
                    // new timer is created and started on each such mode assignment, and it fires
                    // every 3000 ms.
                    if ((bool)SettingsManager.GetSettingInstance<AlarmsSettings>().AutoDownloadThumbnails)
                    {
                        _reFetchFailedThumbnailTimer = new System.Windows.Forms.Timer { Interval = 3000 };
                        _reFetchFailedThumbnailTimer.Tick += new System.EventHandler(ReFetchFailedThumbnailTimer_Tick);
                        _reFetchFailedThumbnailTimer.Start();
                    }

                    break;
                case EnumGridMode.SuppressedAlarmsMode:
                    InitializeAlarmsDataGridViewSuppressed();
                    break;
                case EnumGridMode.AlarmSearchMode:
                    InitializeAlarmsDataGridViewAlarmSearch();
                    break;
                case EnumGridMode.VPOSMode:
                    InitializeAlarmsDataGridViewVPOS();
                    break;
            }
            // Bookkeeping columns shared by all modes. BindingData hides them, and lookups,
            // filters and sorting rely on them.
            tblAlarms.Columns.Add("key", typeof(string));
            // Stores the alarm object itself, so every lookup casts this cell back to IGridItem,
            // IAlarm or Alarm.
            tblAlarms.Columns.Add("value", typeof(IGridItem));
            tblAlarms.Columns.Add("serverguid", typeof(string));
            // Primary sort key whenever the "Alarm" column is sorted. See SetSortColumn.
            tblAlarms.Columns.Add("alarmforsort", typeof(string));
            tblDataSet.Tables.Add(tblAlarms);
        }

        /// <summary>
        /// Thirteen VPOS columns. BindingData's loops over indices 0 to 12 assume exactly these
        /// columns, in this order.
        /// </summary>
        private void InitializeAlarmsDataGridViewVPOS()
        {
            tblAlarms.Columns.Add("eAlarmIdx", typeof(int));
            tblAlarms.Columns.Add("eAlarmPOSIDX", typeof(string));
            tblAlarms.Columns.Add("eAlarmExceptionDescription", typeof(string));
            tblAlarms.Columns.Add("eAlarmTimestamp", typeof(DateTime));
            tblAlarms.Columns.Add("eAlarmReceipt", typeof(string));
            tblAlarms.Columns.Add("eAlarmCashier", typeof(string));
            tblAlarms.Columns.Add("eAlarmRegisterNum", typeof(string));
            tblAlarms.Columns.Add("eAlarmCode", typeof(string));
            tblAlarms.Columns.Add("eAlarmQuantity", typeof(string));
            tblAlarms.Columns.Add("eAlarmItem", typeof(string));
            tblAlarms.Columns.Add("eAlarmPrice", typeof(string));
            tblAlarms.Columns.Add("eAlarmFlag", typeof(string));
            tblAlarms.Columns.Add("eAlarmNotes", typeof(string));

            // Captions come from Languages. BindingData copies them into the grid header text, so
            // column names stay fixed while the headers are localized.
            tblAlarms.Columns["eAlarmIdx"].Caption = Languages.GetLanString("IDS_EVENT_ID");
            tblAlarms.Columns["eAlarmPOSIDX"].Caption = Languages.GetLanString("IDS_IDX");
            tblAlarms.Columns["eAlarmExceptionDescription"].Caption = Languages.GetLanString("IDS_DESCRIPTION");
            tblAlarms.Columns["eAlarmTimestamp"].Caption = Languages.GetLanString("IDS_POSTIMESTAMP");
            tblAlarms.Columns["eAlarmReceipt"].Caption = Languages.GetLanString("IDS_POSRECEIPTNUM");
            tblAlarms.Columns["eAlarmCashier"].Caption = Languages.GetLanString("IDS_CASHIER");
            tblAlarms.Columns["eAlarmRegisterNum"].Caption = Languages.GetLanString("IDS_DEFAULTREGISTER");
            tblAlarms.Columns["eAlarmCode"].Caption = Languages.GetLanString("IDS_POSCODE");
            tblAlarms.Columns["eAlarmQuantity"].Caption = Languages.GetLanString("IDS_QUANTITY");
            tblAlarms.Columns["eAlarmItem"].Caption = Languages.GetLanString("IDS_POSITEM");
            tblAlarms.Columns["eAlarmPrice"].Caption = Languages.GetLanString("IDS_VALUE");
            tblAlarms.Columns["eAlarmFlag"].Caption = Languages.GetLanString("IDS_ALARM_FLAG");
            tblAlarms.Columns["eAlarmNotes"].Caption = Languages.GetLanString("IDS_NOTES");
        }

        /// <summary>
        /// Same as the default layout except that there is no Description column. This keeps Start
        /// Time at table index 4 in both layouts.
        /// </summary>
        private void InitializeAlarmsDataGridViewAlarmSearch()
        {
            tblAlarms.Columns.Add("Site Name", typeof(string));
            tblAlarms.Columns.Add("Alarm Type", typeof(string));
            tblAlarms.Columns.Add("Alarm", typeof(string));
            tblAlarms.Columns.Add("Cameras", typeof(string));
            tblAlarms.Columns.Add("Start Time", typeof(DateTime));
            tblAlarms.Columns.Add("End Time", typeof(DateTime));
            tblAlarms.Columns.Add("Priority", typeof(int));
            tblAlarms.Columns.Add("Notes", typeof(string));

            tblAlarms.Columns["Site Name"].Caption = Languages.GetLanString("IDS_SITENAME");
            tblAlarms.Columns["Alarm Type"].Caption = Languages.GetLanString("IDS_ALARM_TYPE");
            tblAlarms.Columns["Alarm"].Caption = Languages.GetLanString("IDS_ALARM");
            tblAlarms.Columns["Cameras"].Caption = Languages.GetLanString("IDS_CAMERAS");
            tblAlarms.Columns["Start Time"].Caption = Languages.GetLanString("IDS_CUSTOM_SEARCH_START_TIME");
            tblAlarms.Columns["End Time"].Caption = Languages.GetLanString("IDS_CUSTOM_SEARCH_END_TIME");
            tblAlarms.Columns["Priority"].Caption = Languages.GetLanString("IDS_PRIORITY");
            tblAlarms.Columns["Notes"].Caption = Languages.GetLanString("IDS_NOTES");
        }

        /// <summary>
        /// Suppressed layout. Expiration is stored as a string, so it is neither date-formatted nor
        /// sorted by date.
        /// </summary>
        private void InitializeAlarmsDataGridViewSuppressed()
        {
            tblAlarms.Columns.Add("Site Name", typeof(string));
            tblAlarms.Columns.Add("Alarm Type", typeof(string));
            tblAlarms.Columns.Add("Alarm Input", typeof(string));
            tblAlarms.Columns.Add("Expiration", typeof(string));

            tblAlarms.Columns["Site Name"].Caption = Languages.GetLanString("IDS_SITENAME");
            tblAlarms.Columns["Alarm Type"].Caption = Languages.GetLanString("IDS_ALARM_TYPE");
            tblAlarms.Columns["Alarm Input"].Caption = Languages.GetLanString("IDS_ALARM");
            tblAlarms.Columns["Expiration"].Caption = Languages.GetLanString("IDS_EXPIRATION");
        }

        /// <summary>
        /// Alarm-mode layout. Start Time is table column 4; once the preview column is inserted at
        /// grid index 0, it becomes grid index 5.
        /// </summary>
        private void InitializeAlarmsDataGridViewDefault()
        {
            tblAlarms.Columns.Add("Site Name", typeof(string));
            tblAlarms.Columns.Add("Alarm Type", typeof(string));
            tblAlarms.Columns.Add("Alarm", typeof(string));
            tblAlarms.Columns.Add("Cameras", typeof(string));
            tblAlarms.Columns.Add("Start Time", typeof(DateTime));
            tblAlarms.Columns.Add("End Time", typeof(DateTime));
            tblAlarms.Columns.Add("Description", typeof(string));
            tblAlarms.Columns.Add("Priority", typeof(int));
            tblAlarms.Columns.Add("Notes", typeof(string));

            tblAlarms.Columns["Site Name"].Caption = Languages.GetLanString("IDS_SITENAME");
            tblAlarms.Columns["Alarm Type"].Caption = Languages.GetLanString("IDS_ALARM_TYPE");
            tblAlarms.Columns["Alarm"].Caption = Languages.GetLanString("IDS_ALARM");
            tblAlarms.Columns["Cameras"].Caption = Languages.GetLanString("IDS_CAMERAS");
            tblAlarms.Columns["Start Time"].Caption = Languages.GetLanString("IDS_CUSTOM_SEARCH_START_TIME");
            tblAlarms.Columns["End Time"].Caption = Languages.GetLanString("IDS_CUSTOM_SEARCH_END_TIME");
            tblAlarms.Columns["Description"].Caption = Languages.GetLanString("IDS_DESCRIPTION");
            tblAlarms.Columns["Priority"].Caption = Languages.GetLanString("IDS_PRIORITY");
            tblAlarms.Columns["Notes"].Caption = Languages.GetLanString("IDS_NOTES");
        }

        /// <summary>
        /// With true, binds the grid to tblAlarms.DefaultView and prepares the columns (preview
        /// column, hidden bookkeeping, captions, sorting, date format, widths). With false, only
        /// detaches the data source.
        /// </summary>
        public void BindingData(bool isBinding)
        {
            if (isBinding)
            {
                SuspendLayout();

                // The steps that follow find grid columns by name, so they rely on the grid having
                // columns named after the table columns once this data source is set.
                GridControl.DataSource = tblAlarms.DefaultView;
                GridControl.AutoGenerateColumns = false;
                if (GridMode == EnumGridMode.AlarmMode || GridMode == EnumGridMode.AlarmSearchMode)
                {
                    // The name check keeps a repeated BindingData call from inserting a second
                    // preview column.
                    if (GridControl.Columns.Count > 0 && GridControl.Columns[0].Name != "Preview")
                    {
                        var imgCoulmn = new DataGridViewImageColumn(false) { Name = "Preview", HeaderText = Languages.GetLanString("IDS_PREVIEW") };
                        GridControl.Columns.Insert(0, imgCoulmn);
                        // A null NullValue makes rows without a thumbnail show an empty cell
                        // instead of the image column's default placeholder image.
                        imgCoulmn.DefaultCellStyle.NullValue = null;
                    }
                }

                // Bookkeeping columns stay in the data source for lookups but are not shown. A
                // missing name yields a null column, so it is skipped.
                string[] hideColumns = { "key", "value", "serverguid", "alarmforsort" };
                foreach (string columnName in hideColumns)
                {
                    DataGridViewColumn col = GridControl.Columns[columnName];
                    if (col != null)
                        col.Visible = false;
                }

                // Only columns backed by a table column get a caption and programmatic sorting.
                // The preview column is left out, so header clicks and SetSortColumn ignore it.
                foreach (DataGridViewColumn col in GridControl.Columns)
                {
                    if (tblAlarms.Columns.IndexOf(col.Name) >= 0)
                    {
                        col.HeaderText = tblAlarms.Columns[col.Name].Caption;
                        col.SortMode = DataGridViewColumnSortMode.Programmatic;
                    }
                }

                // Visibility and display position for grid columns 0 to 12 come from CVPOSSettings
                // by index, which assumes the grid's first 13 columns are the VPOS table columns
                // in declaration order.
                if (GridMode == EnumGridMode.VPOSMode)
                {
                    for (int i = 0; i < 13; i++)
                    {
                        GridControl.Columns[i].Visible = CVPOSSettings.IsAlarmColumnVisible(i);
                        GridControl.Columns[i].DisplayIndex = CVPOSSettings.GetAlarmColumnOrder(i);
                    }
                    for (int i = 0; i < 13; i++)
                    {
                        GridControl.Columns[i].Visible = CVPOSSettings.IsAlarmColumnVisible(i);
                        GridControl.Columns[i].DisplayIndex = CVPOSSettings.GetAlarmColumnOrder(i);
                    }
                }
                // Index 5 is Start Time in alarm and search modes (Preview, Site Name, Alarm Type,
                // Alarm, Cameras, Start Time). Index 3 is eAlarmTimestamp in VPOS mode. Suppressed
                // mode gets no starting sort.
                if (GridMode == EnumGridMode.AlarmSearchMode)
                    SetSortColumn(5, SortOrder.Descending);
                else if (GridMode == EnumGridMode.VPOSMode)
                    SetSortColumn(3, SortOrder.Descending);
                else if (GridMode == EnumGridMode.AlarmMode)
                    SetSortColumn(5, SortOrder.Descending);

                // Binding may leave a row selected. Clearing it means nothing is selected until
                // the user clicks.
                GridControl.ClearSelection();
                foreach (DataGridViewColumn col in GridControl.Columns)
                {
                    // Every DateTime column, for example Start Time or eAlarmTimestamp, is
                    // displayed as year/month/day and 24-hour time.
                    if (col.ValueType == typeof(DateTime))
                    {
                        col.DefaultCellStyle.Format = "yyyy/MM/dd HH:mm:ss";
                    }
                }
                ResizeGridColumns();

                ResumeLayout();
            }
            else
            {
                // The table and its rows are kept. Only the grid stops showing them.
                GridControl.DataSource = null;
            }
        }

        /// <summary>
        /// Sizes each column once to fit its current cells and then fixes that width, so the user
        /// can resize it and later data does not resize it automatically. The preview column gets a
        /// fixed 88 pixels.
        /// </summary>
        private void ResizeGridColumns()
        {
            for (int index = 0; index < GridControl.ColumnCount; ++index)
            {
                if (GridControl.Columns[index].Name == "Preview")
                {
                    GridControl.Columns[index].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                    GridControl.Columns[index].Width = 88;
                }
                else
                {
                    // AllCells mode makes the grid compute a fitted width. That width is read on
                    // the next line and kept after auto-sizing is switched off.
                    GridControl.Columns[index].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                    int width = GridControl.Columns[index].Width;
                    GridControl.Columns[index].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                    GridControl.Columns[index].Width = width;
                }
            }
        }

        /// <summary>
        /// Creates the thumbnail form on first access, but only in alarm or search mode; in other
        /// modes it stays null. Once created, the form is kept even if GridMode changes later.
        /// </summary>
        private ThumbnailForm ThumbnailForm
        {
            get
            {
                if (m_fThumbnail == null)
                {
                    if (GridMode == EnumGridMode.AlarmMode || GridMode == EnumGridMode.AlarmSearchMode)
                    {
                        m_fThumbnail = new ThumbnailForm
                        {
                            AlarmGrid = this
                        };
                    }
                }

                return m_fThumbnail;
            }
        }

        /// <summary>
        /// Dereferences ThumbnailForm without a check, so it must only be called in alarm or search
        /// mode.
        /// </summary>
        public void InitThumbnailFileCache(string cacheFolder, int cacheSizeMB)
        {
            ThumbnailForm.InitThumbnailFileCache(cacheFolder, cacheSizeMB);
        }

        /// <summary>
        /// Returns false whenever no thumbnail form exists.
        /// </summary>
        public bool HasThumbnail(string alarmKey)
        {
            return ThumbnailForm != null && ThumbnailForm.HasThumbnail(alarmKey);
        }

        /// <summary>
        /// Write-only pass-through to the thumbnail form. The value is dropped when there is no
        /// form.
        /// </summary>
        public AlarmManager AlarmManager
        {
            set
            {
                if (ThumbnailForm != null)
                    ThumbnailForm.AlarmManager = value;
            }
        }

        /// <summary>
        /// Reused by AlarmCollection: the same list is cleared and refilled on every read.
        /// </summary>
        private List<IGridItem> m_alarmCollection;

        private ThumbnailForm m_fThumbnail;
        /// <summary>
        /// Retry timer created in InitializeAlarmsDataGridView, ticking
        /// ReFetchFailedThumbnailTimer_Tick.
        /// </summary>
        private Timer _reFetchFailedThumbnailTimer;

        /// <summary>
        /// Checks only the rows visible through the current DefaultView filter, because it reads
        /// AlarmCollection. Null items are ignored.
        /// </summary>
        public bool HasUnacknowledgedAlarm
        {
            get
            {
                foreach (IGridItem alarm in AlarmCollection)
                {
                    if (alarm != null && !alarm.Acknowledged)
                        return true;
                }

                return false;
            }
        }
        /// <summary>
        /// Like HasUnacknowledgedAlarm, this is limited to rows passing the current filter.
        /// </summary>
        public bool HasAcknowledgedAlarm
        {
            get
            {
                return AlarmCollection.Any(oAlarm => oAlarm != null && oAlarm.Acknowledged);
            }
        }

        /// <summary>
        /// Builds a DataView sort string: the chosen column in the requested direction, then every
        /// other visible bound column descending as tie-breakers. For example, an ascending sort on
        /// the Alarm column in alarm mode gives "alarmforsort ASC,Alarm ASC,Site Name DESC,Alarm
        /// Type DESC,…".
        /// </summary>
        public void SetSortColumn(int columnIndex, SortOrder sortDirection = SortOrder.Descending)
        {
            DataGridViewColumn col = GridControl.Columns[columnIndex];
            // The preview column and any column not set to Programmatic are ignored, and the
            // current sort stays as it is.
            if (col.SortMode != DataGridViewColumnSortMode.Programmatic)
                return;

            // Remembered for CellPainting, which paints this column's cells differently in the
            // light theme.
            m_nSortColumn = columnIndex;
            string strSort = string.Empty;

            switch (sortDirection)
            {
                case SortOrder.Ascending:
                    strSort = col.DataPropertyName + " ASC";
                    // Alarm is ordered by alarmforsort first, and the Alarm text only breaks ties.
                    if (col.DataPropertyName.CompareTo("Alarm") == 0)
                        strSort = "alarmforsort ASC,Alarm ASC";
                    break;
                case SortOrder.Descending:
                    strSort = col.DataPropertyName + " DESC";
                    if (col.DataPropertyName.CompareTo("Alarm") == 0)
                        strSort = "alarmforsort DESC,Alarm DESC";
                    break;
            }

            foreach (DataGridViewColumn c in GridControl.Columns)
            {
                // An empty DataPropertyName excludes the unbound preview column, and the Visible
                // check excludes the hidden bookkeeping columns and any VPOS columns switched off
                // in settings.
                if (c.Index != columnIndex && c.DataPropertyName != string.Empty && c.Visible)
                {
                    c.HeaderCell.SortGlyphDirection = SortOrder.None;
                    if (strSort == string.Empty)
                        strSort = c.DataPropertyName + " DESC";
                    else
                        strSort = strSort + "," + c.DataPropertyName + " DESC";
                }
            }
            // Reorders the DefaultView. From now on GetAlarmItem(int), GetRowIndexByAlarmKey and
            // AlarmCollection follow the new order.
            tblAlarms.DefaultView.Sort = strSort;

            // With SortOrder.None the sort string holds only the tie-breakers, and no glyph is set
            // on the chosen column.
            switch (sortDirection)
            {
                case SortOrder.Ascending:
                    col.HeaderCell.SortGlyphDirection = SortOrder.Ascending;
                    break;
                case SortOrder.Descending:
                    col.HeaderCell.SortGlyphDirection = SortOrder.Descending;
                    break;
            }

            // Thumbnails are rendered again for the alarms in their new order.
            RefreshThumbnail();
        }

        private void GridControl_SelectionChanged(object sender, EventArgs e)
        {
            if (GridSelectionChanged != null && !EditingData)
                GridSelectionChanged(this, e);
        }

        /// <summary>
        /// Deletes every selected alarm: each gets the same server acknowledge, thumbnail and site
        /// map handling as a single DeleteAlarm.
        /// </summary>
        public void ClearSelectedAlarms()
        {
            GridControl.SuspendLayout();

            // Suspend notifications
            EditingData = true;

            // foreach reads SelectedAlarmCollection once into a separate list, so removing rows
            // during the loop does not affect the items being visited.
            foreach (IGridItem alarm in SelectedAlarmCollection)
                DeleteAlarm(alarm.Key);

            GridControl.ClearSelection();

            // Resume notifications
            EditingData = false;

            GridControl.ResumeLayout();
        }

        /// <summary>
        /// Removes one alarm from the table and clears its thumbnail. In alarm mode it also updates
        /// the site map and raises RemoveAutoAckAlarm, and finally it asks the server to
        /// acknowledge the alarm.
        /// </summary>
        private void DeleteAlarm(string key)
        {
            // The item is fetched before its row is removed, because the key lookup needs the row.
            IGridItem item = GetAlarmItem(key);

            if (ThumbnailForm != null)
                ThumbnailForm.ClearThumbnail(key);

            DataRow oDataRow = GetDataRowByAlarmKey(key);
            tblAlarms.Rows.Remove(oDataRow);

            // Only alarm mode casts to Alarm here. In other modes the "as" cast below simply gives
            // null for non-Alarm items, and the server call then returns at once.
            if (GridMode == EnumGridMode.AlarmMode)
            {
                StopSitemapAlarm((Alarm)item);
                RemoveAutoAckAlarm?.Invoke(this, new AlarmEventArgs(((IAlarm)((Alarm)item)).Key));
            }
            
            AckAlarmOnServer(item as Alarm);
        }

        /// <summary>
        /// SelectedAlarmCollection is rebuilt from the grid selection on each pass. Acknowledging
        /// does not remove rows, so the index stays aligned with the same selection.
        /// </summary>
        public void AcknowledgeSelectedAlarms()
        {
            for (int i = 0; i < SelectedAlarmCollection.Count; i++)
            {
                AcknowledgeAlarm(SelectedAlarmCollection[i].Key);
            }
        }

        /// <summary>
        /// In alarm mode each row is deleted individually, so every alarm gets the server, site map
        /// and event handling. Other modes only clear the table and all thumbnails.
        /// </summary>
        public void ClearAllAlarms()
        {
            // Suspend notifications
            EditingData = true;

            if (GridMode == EnumGridMode.AlarmMode)
            {
                // Walks from the last row to the first, so removing a row never shifts the
                // positions that are still to be visited.
                for (int i = GridControl.Rows.Count - 1; i >= 0; i--)
                {
                    IGridItem item = GetAlarmItem(i);
                    DeleteAlarm(item.Key);
                }
            }
            else
            {
                tblAlarms.Rows.Clear();
                if (ThumbnailForm != null)
                    ThumbnailForm.ClearAllThumbnails();
            }

            // Resume notifications
            EditingData = false;
        }

        /// <summary>
        /// Covers only alarms visible through the current filter. AlarmCollection is rebuilt on
        /// each pass, which stays consistent because acknowledging removes no rows.
        /// </summary>
        public void AcknowledgeAll()
        {
            for (int i = 0; i < AlarmCollection.Count; i++)
            {
                IGridItem item = AlarmCollection[i];
                AcknowledgeAlarm(item.Key);
            }
        }

        /// <summary>
        /// An unknown key is ignored. The auto-ack event and the server request happen even for
        /// alarms that are already acknowledged. The local flag, the AlarmAcknowledged event, the
        /// site map and the repaint happen only on the change from unacknowledged to acknowledged.
        /// </summary>
        public void AcknowledgeAlarm(string alarmKey)
        {
            IGridItem oAlarm = GetAlarmItem(alarmKey);
            if (oAlarm == null)
                return;

            RemoveAutoAckAlarm?.Invoke(this, new AlarmEventArgs(alarmKey));

            AckAlarmOnServer(oAlarm as Alarm);

            if (!oAlarm.Acknowledged)
            {
                oAlarm.Acknowledged = true;
                AlarmAcknowledged?.Invoke();

                if (GridMode == EnumGridMode.AlarmMode)
                    AckSitemapAlarm((Alarm)oAlarm);

                // The repaint makes CellPainting recolour the row from red to yellow in alarm
                // mode.
                GridControl.Invalidate();
            }
        }

        /// <summary>
        /// Row indices outside the grid are ignored. The foreground is set to black on both
        /// background colours.
        /// </summary>
        private void UpdateRowBackColor(int rowIndex, bool acknowledged)
        {
            if (rowIndex < GridControl.Rows.Count)
            {
                GridControl.Rows[rowIndex].DefaultCellStyle.BackColor = acknowledged ? DEFAULT_WARNING_COLOR : DEFAULT_ERROR_COLOR;
                GridControl.Rows[rowIndex].DefaultCellStyle.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Returns a new list on every read. Items follow the order of GridControl.SelectedRows,
        /// which is not necessarily display order, and grid row indices are mapped through
        /// DefaultView positions.
        /// </summary>
        public List<IGridItem> SelectedAlarmCollection
        {
            get
            {
                var lstItem = new List<IGridItem>();
                foreach (DataGridViewRow row in GridControl.SelectedRows)
                {
                    IGridItem item = GetAlarmItem(row.Index);
                    if (item != null)
                        lstItem.Add(item);
                }
                return lstItem;
            }
        }

        /// <summary>
        /// Returns the alarms in DefaultView order, so only filtered rows are included, in sort
        /// order. The same list instance is returned each time and refilled, so a reference kept by
        /// a caller changes on the next read.
        /// </summary>
        public List<IGridItem> AlarmCollection
        {
            get
            {
                if (m_alarmCollection == null)
                    m_alarmCollection = new List<IGridItem>();

                m_alarmCollection.Clear();

                for (int nRow = 0; nRow < tblAlarms.DefaultView.Count; nRow++)
                {
                    var strKey = (IGridItem)tblAlarms.DefaultView[nRow].Row["value"];
                    m_alarmCollection.Add(strKey);
                }

                return m_alarmCollection;
            }
        }

        /// <summary>
        /// Every row in the table, in insertion order, ignoring the current filter and sort. A new
        /// list is built on every read.
        /// </summary>
        public List<IGridItem> AllAlarms
        {
            get
            {
                var lstItem = new List<IGridItem>();
                foreach (DataRow oRow in tblAlarms.Rows)
                {
                    lstItem.Add((IGridItem)oRow["value"]);
                }
                return lstItem;
            }
        }

        /// <summary>
        /// The first entry of SelectedAlarmCollection, or null when nothing is selected.
        /// </summary>
        public IGridItem CurrentAlarm
        {
            get
            {
                if (SelectedAlarmCollection.Count > 0)
                    return SelectedAlarmCollection[0];
                else
                    return null;
            }
        }

        /// <summary>
        /// Doubles single quotes so the value can sit inside a quoted DataTable expression literal.
        /// For example, O'Neil becomes O''Neil. A null value stays null.
        /// </summary>
        private static string EscapeFilterValue(string value)
        {
            return value?.Replace("'", "''");
        }

        /// <summary>
        /// Returns the first row whose key matches, or null when there is none.
        /// </summary>
        private DataRow GetDataRowByAlarmKey(string strKey)
        {
            DataRow[] rows = tblAlarms.Select("key = '" + EscapeFilterValue(strKey) + "'");
            if (rows.Length > 0)
                return rows[0];

            return null;
        }

        /// <summary>
        /// Position of the alarm in the DefaultView, and therefore in the grid. Returns -1 when the
        /// key is unknown or the row is hidden by the filter. It scans linearly, so the cost grows
        /// with the number of visible rows.
        /// </summary>
        public int GetRowIndexByAlarmKey(string strKey)
        {
            DataRow oDataRow = GetDataRowByAlarmKey(strKey);
            if (oDataRow != null)
            {
                // Take it along the sort and filter
                for (int nRow = 0; nRow < tblAlarms.DefaultView.Count; nRow++)
                {
                    DataRow oCurrentDataRow = tblAlarms.DefaultView[nRow].Row;
                    if (oDataRow == oCurrentDataRow)
                    {
                        return nRow;
                    }
                }
            }

            return -1;
        }

        /// <summary>
        /// While set, selection notifications to GridSelectionChanged and the repaint on scroll are
        /// suppressed.
        /// </summary>
        private bool EditingData { get; set; }

        /// <summary>
        /// Inserts newRow, or copies its values into the existing row with the same key. Returns
        /// true for an insert and false for an update. newRow should come from CreateNewDataRow so
        /// that it has this table's schema.
        /// </summary>
        public bool AddDataRow(DataRow newRow, string AlarmKey)
        {
            EditingData = true;
            // Remembers whether anything was selected, so that adding a row does not leave a
            // selection the user never made.
            var isSelected = GridControl.SelectedRows.Count > 0;
            var isNew = true;
            #region Add
            if (DataTableContains(AlarmKey))
            {
                var isAck = false;
                if (GridMode == EnumGridMode.AlarmMode)
                {
                    // In alarm mode the old acknowledged state is read before the row is
                    // overwritten, and it is put back onto the new item so an update does not
                    // clear an acknowledgement.
                    isAck = GetAlarmItem(AlarmKey).Acknowledged;
                }

                DataRow row = GetDataRowByAlarmKey(AlarmKey);
                for (int i = 0; i < tblAlarms.Columns.Count; i++)
                {
                    row[i] = newRow[i];
                }

                if (GridMode == EnumGridMode.AlarmMode)
                {
                    ((IGridItem)(row["value"])).Acknowledged = isAck;
                }
                isNew = false;
            }
            else
                tblAlarms.Rows.Add(newRow);

            // Removes Rows[0], the earliest-inserted row, until the count fits. With MaxAlarms 100
            // and 101 rows, exactly one row goes. These removals bypass DeleteAlarm, so there is
            // no server acknowledge, thumbnail clearing or site map update.
            while (GridMode != EnumGridMode.SuppressedAlarmsMode && tblAlarms.Rows.Count > MaxAlarms)
                tblAlarms.Rows.RemoveAt(0);

            // Renders the thumbnail of the row just added or updated. The item is cast to Alarm in
            // both thumbnail modes.
            if (GridMode == EnumGridMode.AlarmMode || GridMode == EnumGridMode.AlarmSearchMode)
            {
                Alarm oAlarm = (Alarm)GetAlarmItem(AlarmKey);
                RenderGridThumbnail(oAlarm);
            }

            if (!isSelected)
                GridControl.ClearSelection();

            #endregion
            ResizeGridColumns();
            EditingData = false;
            return isNew;
        }

        /// <summary>
        /// Rows must be created by this table so that AddDataRow can add them to it.
        /// </summary>
        public DataRow CreateNewDataRow()
        {
            return tblAlarms.NewRow();
        }

        private void RenderGridThumbnail(Alarm oAlarm)
        {
            if (ThumbnailForm != null)
                ThumbnailForm.RenderGridThumbnail(oAlarm);
        }


        /// <summary>
        /// True when any row has this key. The key is escaped for the filter expression.
        /// </summary>
        public bool DataTableContains(string strKey)
        {
            return tblAlarms.Select("key = '" + EscapeFilterValue(strKey) + "'").Length != 0;
        }

        /// <summary>
        /// Zero-pads the leading run of digits to at least four places and keeps the rest of the
        /// string. Examples: "12abc" gives "0012abc", "7" gives "0007", "12345" is unchanged, and
        /// both "abc" and "" give "0000", because index stays 0 when the first character is not a
        /// digit.
        /// </summary>
        public string RefineAlarmColumnString(string oldStr)
        {
            string intNum = string.Empty;
            int index = 0;
            for (int i = 0; i < oldStr.Length; i++)
            {
                if (char.IsNumber(oldStr, i))
                {
                    intNum += oldStr.Substring(i, 1);
                }
                else
                {
                    index = i;
                    break;
                }
            }
            // index is also 0 when the whole string is digits, so that case returns only the
            // padded number.
            if (index == 0)
                return NoneExceptionConvert.ToInt32WithDefault(intNum, 0).ToString("0000");
            else
                return NoneExceptionConvert.ToInt32WithDefault(intNum, 0).ToString("0000") + oldStr.Substring(index, oldStr.Length - index);
        }

        /// <summary>
        /// Replaces the fifth tab-separated field of GridString (comma-separated camera numbers,
        /// counted from 1) with camera names from the alarm's server. For example,
        /// "a\tb\tc\td\t1,3\te" becomes "a\tb\tc\td\tName0,Name2\te". The field must be followed by
        /// another tab.
        /// </summary>
        public string ReFillAlarmString(Alarm oAlarm)
        {
            CServer oServer = null;
            string strCamerasName = string.Empty;
            string strNumber = string.Empty;
            bool bToken = false;
            // When the server is not found, no names are looked up and the original numbers are
            // kept, because NoNumberInName then sees an empty string.
            oServer = DVRServers.GetServerByRemoteGUID(oAlarm.ServerGUID, false);

            // Three more IndexOf calls after this one leave nIndexStart on the fourth tab, the one
            // just before the camera field.
            string strOrigin = oAlarm.GridString;
            int nIndexStart = strOrigin.IndexOf("\t");
            nIndexStart = strOrigin.IndexOf("\t", nIndexStart + 1);
            nIndexStart = strOrigin.IndexOf("\t", nIndexStart + 1);
            nIndexStart = strOrigin.IndexOf("\t", nIndexStart + 1);

            int nIndexStartNumber = nIndexStart;
            int nIndEnd = strOrigin.IndexOf("\t", nIndexStart + 1);
            // The camera field runs from the character after the fourth tab up to the fifth tab.
            string strNumbers = strOrigin.Substring(nIndexStartNumber + 1, Math.Min(nIndEnd - nIndexStartNumber - 1, strOrigin.Length - nIndexStartNumber));

            int idxStart = 0;
            int idxComma = 0;
            // Splits on commas by hand. Each segment before a comma gets a trailing comma, the
            // segment after the last comma is handled once bToken is set, and a field with no
            // comma is converted as a whole. Tracing "1,3": "1" adds Name0 and a comma; then no
            // comma follows index 2, so "3" adds Name2 and the loop ends.
            do
            {
                idxComma = strNumbers.IndexOf(",", idxStart);
                if (idxComma > 0)
                {
                    strNumber = strNumbers.Substring(idxStart, Math.Min(idxComma - idxStart, strNumbers.Length - idxStart));
                    if (NoneExceptionConvert.IsNumeric(strNumber) && oServer != null)
                        strCamerasName = strCamerasName + oServer.GetCameraName(NoneExceptionConvert.ToInt32WithDefault(strNumber, 0) - 1) + ",";
                    bToken = true;
                }
                else if (bToken)
                {
                    // Last segment after the final comma. It takes the rest of the string, with no
                    // trailing comma.
                    strNumber = strNumbers.Substring(idxStart, Math.Min(strNumbers.Length - idxStart, strNumbers.Length - idxStart));
                    if (NoneExceptionConvert.IsNumeric(strNumber) && oServer != null)
                        strCamerasName = strCamerasName + oServer.GetCameraName(NoneExceptionConvert.ToInt32WithDefault(strNumber, 0) - 1);
                    break;
                }
                else
                {
                    // A single number with no comma. Non-numeric text leaves strCamerasName empty,
                    // and the original field is kept below.
                    if (NoneExceptionConvert.IsNumeric(strNumbers) && oServer != null)
                        strCamerasName = oServer.GetCameraName(NoneExceptionConvert.ToInt32WithDefault(strNumbers, 0) - 1);
                    break;
                }
                idxStart = idxComma + 1;

            } while (idxComma > 0);

            //if camera bad, use the original
            if (NoNumberInName(strCamerasName))
                strCamerasName = strNumbers;

            // Keeps everything up to and including the fourth tab, inserts the names, and appends
            // everything from the fifth tab to the end. The expression is equivalent to
            // strOrigin.Substring(nIndEnd).
            return strOrigin.Substring(0, nIndexStart + 1) + strCamerasName + strOrigin.Substring(strOrigin.Length - (strOrigin.Length - nIndEnd), strOrigin.Length - nIndEnd);
        }

        /// <summary>
        /// Decides whether the name lookup failed. With a comma, a leading comma means the first
        /// name came out empty, for example ",Cam3". Without a comma, only an empty result counts
        /// as failure.
        /// </summary>
        private bool NoNumberInName(string sName)
        {
            if (sName.IndexOf(',') >= 0)
                return sName.StartsWith(",");
            else
                return sName == "";
        }

        /// <summary>
        /// Key lookup that runs two filter queries. Returns null when the key is absent.
        /// </summary>
        public IGridItem GetAlarmItem(string strAlarmKey)
        {
            if (DataTableContains(strAlarmKey))
            {
                DataRow row = GetDataRowByAlarmKey(strAlarmKey);
                return (IGridItem)((row["value"]));
            }
            return null;
        }

        /// <summary>
        /// False for an empty GUID or a server that is not found. Otherwise the server's own
        /// permission check decides.
        /// </summary>
        public bool GetCurrentPermission(int nPermID, string serverGUID)
        {
            bool bRet = false;
            if (serverGUID.Length > 0)
            {
                CServer server = DVRServers.GetServerByRemoteGUID(serverGUID, false);
                if (server != null)
                {
                    bRet = server.HasPermission(nPermID);
                }
            }
            return bRet;
        }

        /// <summary>
        /// Index into the DefaultView, which matches the grid row index while the grid is bound to
        /// it. Returns null when the index is out of range.
        /// </summary>
        public IGridItem GetAlarmItem(int nIndex)
        {
            if (nIndex >= 0 && nIndex < tblAlarms.DefaultView.Count && tblAlarms.DefaultView[nIndex] != null)
            {
                DataRow row = tblAlarms.DefaultView[nIndex].Row;
                return (IGridItem)(row["value"]);
            }
            return null;
        }

        /// <summary>
        /// A click on a header toggles the sort and keeps the user's selection across the reorder.
        /// </summary>
        private void GridControl_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            DataGridViewColumn oCol = GridControl.Columns[e.ColumnIndex];
            if (oCol.SortMode != DataGridViewColumnSortMode.Programmatic)
                return;

            List<IGridItem> lstItem = new List<IGridItem>();
            foreach (IGridItem item in SelectedAlarmCollection)
            {
                lstItem.Add(item);
            }

            // Ascending becomes descending, descending becomes ascending, and an unsorted column
            // starts descending.
            SortOrder originOrder = oCol.HeaderCell.SortGlyphDirection;
            SortOrder order = SortOrder.Descending;
            if (originOrder == SortOrder.Ascending)
            {
                order = SortOrder.Descending;
            }
            else if (originOrder == SortOrder.Descending)
            {
                order = SortOrder.Ascending;
            }

            // Sorting moves rows, so the selection is cleared and then restored below by alarm key
            // rather than by position.
            SetSortColumn(e.ColumnIndex, order);
            GridControl.ClearSelection();

            // Selected alarms that the current filter hides are not re-selected.
            foreach (IGridItem item in lstItem)
            {
                int idx = GetRowIndexByAlarmKey(item.Key);
                if (idx >= 0)
                {
                    GridControl.Rows[idx].Selected = true;
                }
            }
        }

        /// <summary>
        /// Formatted values of every grid column for one row, hidden ones included, in collection
        /// order rather than display order. Returns an empty list for an out-of-range row.
        /// </summary>
        public List<string> GetRowText(int nRow)
        {
            var strArray = new List<string>();
            if (nRow >= 0 && nRow < GridControl.RowCount)
            {
                for (int nCol = 0; nCol < GridControl.ColumnCount; nCol++)
                {
                    strArray.Add(Convert.ToString(GridControl[nCol, nRow].FormattedValue));
                }
            }
            return strArray;
        }

        /// <summary>
        /// The cell event handlers below only forward to the thumbnail form when one exists. Cell
        /// double-clicks and content double-clicks both go to ThumbnailForm.CellDoubleClick.
        /// </summary>
        private void GridControl_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (ThumbnailForm != null)
                ThumbnailForm.CellDoubleClick(sender, e);
        }

        private void GridControl_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (ThumbnailForm != null)
                ThumbnailForm.CellMouseLeave(sender, e);
        }

        private void GridControl_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (ThumbnailForm != null)
                ThumbnailForm.CellMouseEnter(sender, e);
        }

        private void GridControl_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (ThumbnailForm != null)
                ThumbnailForm.CellClick(sender, e);
        }

        private void GridControl_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (ThumbnailForm != null)
                ThumbnailForm.CellDoubleClick(sender, e);
        }

        /// <summary>
        /// Acts only when someone subscribes to CellRightButtonClick, and ignores the header row.
        /// It selects just the clicked row and makes the clicked cell current before raising the
        /// event, so handlers can read CurrentAlarm.
        /// </summary>
        private void GridControl_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (CellRightButtonClick != null && e.Button == MouseButtons.Right && e.RowIndex >= 0)
            {
                GridControl.ClearSelection();
                GridControl.Rows[e.RowIndex].Selected = true;
                GridControl.CurrentCell = GridControl[e.ColumnIndex, e.RowIndex];
                CellRightButtonClick(this, e);
            }
        }

        /// <summary>
        /// Requires a selected alarm and an existing thumbnail form. The image is copied into a new
        /// Bitmap and written as JPEG. When no thumbnail exists, nothing is written.
        /// </summary>
        public void SaveCurrentThumbnail(string path)
        {
            Image image = ThumbnailForm.GetThumbnail(CurrentAlarm.Key);
            if (image != null)
                new Bitmap(image).Save(path, System.Drawing.Imaging.ImageFormat.Jpeg);
        }

        private void GridControl_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            CellDoubleClick?.Invoke(this, e);
        }

        /// <summary>
        /// Filters the view to one server's alarms, or shows all when set to null. The serverguid
        /// column is compared with the server's SerialNumber, which is the same match
        /// RemoveAlarmsForServer and GetServerAlarms use.
        /// </summary>
        [Browsable(false)]
        public CServer FilterServer
        {
            set
            {
                if (GridControl.DataSource == null)
                {
                    if (value == null)
                        tblAlarms.DefaultView.RowFilter = string.Empty;
                    else
                        tblAlarms.DefaultView.RowFilter = "serverguid = '" + EscapeFilterValue(value.SerialNumber) + "'";
                }
                else
                {
                    // While bound, the grid is detached, the filter is changed, and the grid is
                    // attached again.
                    GridControl.DataSource = null;

                    if (value == null)
                        tblAlarms.DefaultView.RowFilter = string.Empty;
                    else
                        tblAlarms.DefaultView.RowFilter = "serverguid = '" + EscapeFilterValue(value.SerialNumber) + "'";

                    GridControl.DataSource = tblAlarms.DefaultView;
                }
            }
        }

        /// <summary>
        /// For data cells, sets the colours for the mode. For headers in the dark theme, draws
        /// background, text and sort triangle by hand. In the light theme, controls which parts are
        /// painted for columns other than the sort column.
        /// </summary>
        private void GridControl_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.ColumnIndex >= 0 && e.RowIndex >= 0)
            {
                if (GridMode == EnumGridMode.SuppressedAlarmsMode || GridMode == EnumGridMode.AlarmSearchMode)
                {
                    // Only odd rows (1, 3, 5 …) are changed. The colour is written into the row's
                    // style, so it stays after this paint.
                    if (e.RowIndex % 2 == 1)
                        GridControl.Rows[e.RowIndex].DefaultCellStyle.BackColor = ALTERNATING_ROW_COLOR;
                }
                else if (GridMode == EnumGridMode.AlarmMode)
                {
                    // In alarm mode the whole row turns yellow when acknowledged and red
                    // otherwise.
                    if (GetAlarmItem(e.RowIndex) != null)
                        UpdateRowBackColor(e.RowIndex, GetAlarmItem(e.RowIndex).Acknowledged);
                }
                else if (GridMode == EnumGridMode.VPOSMode)
                {
                    // In VPOS mode only the first column shows the acknowledged colour. A flag
                    // colour, when present, colours the whole row.
                    CVPOSAlarm oAlarm = (CVPOSAlarm)GetAlarmItem(e.RowIndex);
                    
                    if (e.ColumnIndex == 0 && oAlarm != null)
                    {
                        GridControl[e.ColumnIndex, e.RowIndex].Style.BackColor = oAlarm.Acknowledged ? DEFAULT_WARNING_COLOR : DEFAULT_ERROR_COLOR;
                        GridControl[e.ColumnIndex, e.RowIndex].Style.ForeColor = Color.Black;
                    }
                    if (oAlarm != null && !string.IsNullOrEmpty(oAlarm.AlarmFlag))
                    {
                        Color color = Color.Black;
                        if (VPOSSettings != null)
                        {
                            color = VPOSSettings.GetAlarmFlagColor(oAlarm.AlarmFlag);
                        }
                        else if (LocalServices.VPOSAlarms.FrmVPOSAlarms != null)
                        {
                            color = LocalServices.VPOSAlarms.FrmVPOSAlarms.Settings.GetAlarmFlagColor(oAlarm.AlarmFlag);
                        }
                        // Black stands for "no flag colour" here, so a flag mapped to black leaves
                        // the row's colours unchanged.
                        if (color != Color.Black)
                        {
                            GridControl.Rows[e.RowIndex].DefaultCellStyle.BackColor = color;
                            GridControl.Rows[e.RowIndex].DefaultCellStyle.ForeColor = ThemeUtility.FindaProperForegroundColor(GridControl.Rows[e.RowIndex].DefaultCellStyle.ForeColor, color);
                        }
                    }
                }
            }

            // In the dark theme only header cells (RowIndex -1) are drawn here. Data cells go on
            // to the grid's normal painting.
            if (VigilThemeManager.CurrentTheme == VigilTheme.Dark)
            {
                if (e.RowIndex == -1)
                {
                    Rectangle rect = e.CellBounds;
                    Rectangle textRect = rect;
                    // Left and right aligned header text is moved in by the column padding plus 4
                    // pixels. Centred text keeps the full cell bounds.
                    if (GridControl.Columns[e.ColumnIndex].DefaultCellStyle.Alignment != DataGridViewContentAlignment.MiddleCenter)
                        textRect.X += GridControl.Columns[e.ColumnIndex].DefaultCellStyle.Padding.Left + 4;
                    // Header background and text colours depend on whether the control is enabled.
                    e.Graphics.FillRectangle(new SolidBrush(Enabled ? Color.FromArgb(58, 60, 70) : Color.FromArgb(52, 54, 64)), rect);
                    e.Graphics.DrawLine(new Pen(Color.FromArgb(84, 86, 96), 1), new Point(rect.X + rect.Width - 1, rect.Y), new Point(rect.X + rect.Width - 1, rect.Y + rect.Height));
                    e.Graphics.DrawString(GridControl.Columns[e.ColumnIndex].HeaderText, Font, new SolidBrush(Enabled ? Color.FromArgb(230, 230, 230) : Color.FromArgb(105, 105, 105)), textRect, new StringFormat
                    {
                        Alignment = GetStringAlignment(GridControl.Columns[e.ColumnIndex].DefaultCellStyle.Alignment),
                        LineAlignment = StringAlignment.Center
                    });
                    // Anti-aliasing is switched on only for the triangle, and the previous mode is
                    // restored afterwards.
                    var smoothMode = e.Graphics.SmoothingMode;
                    e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                    if (GridControl.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection == SortOrder.Ascending)
                    {
                        // The triangle box is 7x4 pixels near the right edge. Its top is (Y +
                        // Height - 5) / 2; for a header at Y 0 with height 25 that gives 10.
                        System.Drawing.Drawing2D.GraphicsPath path = BuildTriangleUp(new Rectangle(rect.X + rect.Width - 8, (rect.Y + rect.Height - 5) / 2, 7, 4));
                        e.Graphics.FillPath(new SolidBrush(Enabled ? Color.FromArgb(201, 201, 201) : Color.FromArgb(118, 120, 120)), path);
                    }
                    else if (GridControl.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection == SortOrder.Descending)
                    {
                        System.Drawing.Drawing2D.GraphicsPath path = BuildTriangleDown(new Rectangle(rect.X + rect.Width - 8, (rect.Y + rect.Height - 5) / 2, 7, 4));
                        e.Graphics.FillPath(new SolidBrush(Enabled ? Color.FromArgb(201, 201, 201) : Color.FromArgb(118, 120, 120)), path);
                    }
                    e.Graphics.SmoothingMode = smoothMode;
                    return;
                }
            }
            else
            {
                // Before any sort column is recorded, the cell is painted in full.
                if (m_nSortColumn == -1)
                {
                    e.Paint(e.CellBounds, e.PaintParts);
                    return;
                }

                if (e.ColumnIndex != m_nSortColumn)
                {
                    // Non-sort columns are painted without ContentBackground and marked handled,
                    // so the grid's default painting does not run for them.
                    e.Paint(e.CellBounds, DataGridViewPaintParts.Background | DataGridViewPaintParts.Border | DataGridViewPaintParts.ContentForeground | DataGridViewPaintParts.ErrorIcon | DataGridViewPaintParts.Focus | DataGridViewPaintParts.SelectionBackground);
                    e.Handled = true;
                    return;
                }
                e.Paint(e.CellBounds, e.PaintParts);
            }
        }

        /// <summary>
        /// Converts the horizontal part of a cell alignment into a StringAlignment.
        /// </summary>
        private StringAlignment GetStringAlignment(DataGridViewContentAlignment fromAlignment)
        {
            switch (fromAlignment)
            {
                case DataGridViewContentAlignment.TopLeft:
                case DataGridViewContentAlignment.MiddleLeft:
                case DataGridViewContentAlignment.BottomLeft:
                    return System.Drawing.StringAlignment.Near;

                case DataGridViewContentAlignment.TopCenter:
                case DataGridViewContentAlignment.MiddleCenter:
                case DataGridViewContentAlignment.BottomCenter:
                    return System.Drawing.StringAlignment.Center;

                case DataGridViewContentAlignment.TopRight:
                case DataGridViewContentAlignment.MiddleRight:
                case DataGridViewContentAlignment.BottomRight:
                    return System.Drawing.StringAlignment.Far;
            }
            // Alignments matching no case, such as NotSet, fall back to Near.
            return System.Drawing.StringAlignment.Near;
        }

        /// <summary>
        /// Triangle with a flat top edge and its apex at the bottom. For a 7x4 box, both margins
        /// are 0 and triangleLeftX is 3, so the top runs from x to x+6 and the apex sits at x+3 on
        /// the bottom edge.
        /// </summary>
        private System.Drawing.Drawing2D.GraphicsPath BuildTriangleDown(Rectangle bounds)
        {
            int leftMargin = bounds.Width / 10;
            int topMargin = bounds.Height / 10;

            // Half the width less the margin, kept from going below 0. It is both the apex offset
            // and half of the base length.
            int triangleLeftX = Math.Max(0, (bounds.Width / 2) - leftMargin);

            System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
            path.AddLine(bounds.Left + leftMargin, bounds.Top + topMargin, bounds.Left + leftMargin + (triangleLeftX * 2), bounds.Top + topMargin);
            path.AddLine(bounds.Left + leftMargin + (triangleLeftX * 2), bounds.Top + topMargin, bounds.Left + leftMargin + triangleLeftX, bounds.Bottom - topMargin);
            path.CloseAllFigures();
            return path;
        }

        /// <summary>
        /// Mirror of BuildTriangleDown: the flat edge is at the bottom and the apex at the top.
        /// </summary>
        private System.Drawing.Drawing2D.GraphicsPath BuildTriangleUp(Rectangle bounds)
        {
            int leftMargin = bounds.Width / 10;
            int topMargin = bounds.Height / 10;

            int triangleLeftX = Math.Max(0, (bounds.Width / 2) - leftMargin);

            System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
            path.AddLine(bounds.Left + leftMargin, bounds.Bottom - topMargin, bounds.Left + leftMargin + (triangleLeftX * 2), bounds.Bottom - topMargin);
            path.AddLine(bounds.Left + leftMargin + (triangleLeftX * 2), bounds.Bottom - topMargin, bounds.Left + leftMargin + triangleLeftX, bounds.Top + topMargin);
            path.CloseAllFigures();
            return path;
        }

        /// <summary>
        /// Renders a thumbnail for every alarm in the view, in view order. Items are cast to Alarm,
        /// and nothing happens outside the two thumbnail modes.
        /// </summary>
        internal void RefreshThumbnail()
        {
            if (GridMode == EnumGridMode.AlarmMode || GridMode == EnumGridMode.AlarmSearchMode)
            {
                foreach (Alarm oAlarm in AlarmCollection)
                {
                    RenderGridThumbnail(oAlarm);
                }
            }
        }

        /// <summary>
        /// A left click that hits neither a row nor a column, such as the empty area below the
        /// rows, clears the selection.
        /// </summary>
        private void GridControl_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                DataGridView.HitTestInfo hit = GridControl.HitTest(e.X, e.Y);

                if (hit.RowIndex < 0 && hit.ColumnIndex < 0)
                {
                    GridControl.ClearSelection();
                }
            }
        }

        /// <summary>
        /// -1 until SetSortColumn records a column. CellPainting checks this value.
        /// </summary>
        private int m_nSortColumn = -1;

        /// <summary>
        /// With a handler attached, data errors in cells are absorbed instead of bringing up the
        /// grid's default error dialog.
        /// </summary>
        private void GridControl_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        /// <summary>
        /// Repaints after scrolling so that the per-row colours set in CellPainting are applied to
        /// rows that come into view.
        /// </summary>
        private void GridControl_Scroll(object sender, ScrollEventArgs e)
        {
            if (!EditingData)
                GridControl.Invalidate();
        }
        /// <summary>
        /// Removes every row of one server, matching serverguid against SerialNumber. No
        /// acknowledge, thumbnail or site map handling is done.
        /// </summary>
        public void RemoveAlarmsForServer(CServer srv)
        {
            var toRemove = new List<DataRow>();
            foreach (DataRow row in tblAlarms.Rows)
            {
                if (row["serverguid"].ToString() == srv.SerialNumber)
                    toRemove.Add(row);
            }

            // Rows are collected first and removed afterwards, because removing rows while
            // enumerating tblAlarms.Rows would break the enumeration. A failure on one row does
            // not stop the rest.
            foreach (DataRow row in toRemove)
            {
                try
                {
                    tblAlarms.Rows.Remove(row);
                }
                catch (Exception)
                { }
            }
        }

        /// <summary>
        /// Updates the site map after an alarm is deleted, once per camera and once for its input.
        /// If no other alarm covers the camera, the flags passed are (true, false, true, false). If
        /// others cover it and all are acknowledged, they are (false, true, false, false). If an
        /// unacknowledged one remains, they are (true, false, false, false).
        /// </summary>
        private void StopSitemapAlarm(Alarm alarm)
        {
            foreach (string camera in alarm.CameraNumbers.Split(','))
            {
                int cameraNum = NoneExceptionConvert.ToInt32WithDefault(camera, -1);
                // Other alarms are looked up only on the same server. A camera entry that is not a
                // number becomes camera -1.
                bool noOtherAlarms = !OtherAlarmCameraExists(alarm, cameraNum, false);
                bool onlyAcknowledged = !noOtherAlarms && !OtherAlarmCameraExists(alarm, cameraNum, true);

                LocalServices.SiteMap.UpdateCameraAlarmStatus(
                    DVRServers.GetServerByRemoteGUID(alarm.ServerGUID, false),
                    cameraNum,
                    !onlyAcknowledged,
                    onlyAcknowledged,
                    noOtherAlarms,
                    false);
            }

            // Inputs are handled only for digital-input alarms, using the same three cases as
            // cameras.
            if (alarm.AlarmType == EnumAlarmType.atDigitalInputAlarm)
            {
                bool noOtherAlarms = !OtherAlarmInputExists(alarm, alarm.AlarmInput, false);
                bool onlyAcknowledged = !noOtherAlarms && !OtherAlarmInputExists(alarm, alarm.AlarmInput, true);

                LocalServices.SiteMap.UpdateInputAlarmStatus(
                    DVRServers.GetServerByRemoteGUID(alarm.ServerGUID, false),
                    alarm.AlarmInput,
                    !onlyAcknowledged,
                    onlyAcknowledged,
                    noOtherAlarms,
                    false);
            }
        }

        /// <summary>
        /// After an acknowledge, a camera or input is reported as (false, true, false, false) only
        /// when no other unacknowledged alarm still covers it. Otherwise its status is left alone.
        /// </summary>
        private void AckSitemapAlarm(Alarm alarm)
        {
            foreach (string camera in alarm.CameraNumbers.Split(','))
            {
                int cameraNum = NoneExceptionConvert.ToInt32WithDefault(camera, -1);

                if (!OtherAlarmCameraExists(alarm, cameraNum, true))
                {
                    LocalServices.SiteMap.UpdateCameraAlarmStatus(
                        DVRServers.GetServerByRemoteGUID(alarm.ServerGUID, false),
                        cameraNum,
                        false,
                        true,
                        false,
                        false);
                }
            }

            if (alarm.AlarmType == EnumAlarmType.atDigitalInputAlarm && !OtherAlarmInputExists(alarm, alarm.AlarmInput, true))
            {
                LocalServices.SiteMap.UpdateInputAlarmStatus(
                    DVRServers.GetServerByRemoteGUID(alarm.ServerGUID, false),
                    alarm.AlarmInput,
                    false,
                    true,
                    false,
                    false);
            }
        }

        /// <summary>
        /// True when another digital-input alarm on the same server has the same input number. With
        /// unackedOnly set, only unacknowledged ones count. "Other" means a different object
        /// reference.
        /// </summary>
        private bool OtherAlarmInputExists(Alarm alarm, int input, bool unackedOnly)
        {
            var inputAlarms = GetServerAlarms(DVRServers.GetServerByRemoteGUID(alarm.ServerGUID, false))
                .Cast<Alarm>()
                .Where(i => i.AlarmType == EnumAlarmType.atDigitalInputAlarm && i != alarm && (!unackedOnly || !i.Acknowledged) && i.AlarmInput == input);
            return inputAlarms.Count() > 0;
        }

        /// <summary>
        /// Same as OtherAlarmInputExists, but matches on IncludesCamera, and alarms of any type
        /// count.
        /// </summary>
        private bool OtherAlarmCameraExists(Alarm alarm, int camera, bool unackedOnly)
        {
            var cameraAlarms = GetServerAlarms(DVRServers.GetServerByRemoteGUID(alarm.ServerGUID, false))
                .Cast<Alarm>()
                .Where(i => i != alarm && (!unackedOnly || !i.Acknowledged) && i.IncludesCamera(camera));
            return cameraAlarms.Count() > 0;
        }

        /// <summary>
        /// Recomputes the site map from every alarm in the table, ignoring the filter. A camera is
        /// reported as acknowledged-only when every alarm on it is acknowledged; otherwise it is
        /// reported as alarmed. Every alarm on the same camera computes the same answer, so the
        /// order of the calls does not matter.
        /// </summary>
        public void RefreshSitemapAlarms()
        {
            if (GridMode == EnumGridMode.AlarmMode)
            {
                List<Alarm> alarms = new List<Alarm>(AllAlarms.Cast<Alarm>());

                foreach (Alarm alarm in alarms)
                {
                    foreach (string camera in alarm.CameraNumbers.Split(','))
                    {
                        int cameraNum = NoneExceptionConvert.ToInt32WithDefault(camera, -1);

                        // For an acknowledged alarm A with an unacknowledged alarm B on the same
                        // camera, A's check finds B and gives false, and B gives false because it
                        // is not acknowledged. Both report (true, false).
                        bool alarmed = alarm.Acknowledged && !OtherAlarmCameraExists(alarm, cameraNum, true);

                        LocalServices.SiteMap.UpdateCameraAlarmStatus(
                            DVRServers.GetServerByRemoteGUID(alarm.ServerGUID, false),
                            cameraNum,
                            !alarmed,
                            alarmed,
                            false,
                            false);
                    }

                    if (alarm.AlarmType == EnumAlarmType.atDigitalInputAlarm)
                    {
                        bool alarmed = alarm.Acknowledged && !OtherAlarmInputExists(alarm, alarm.AlarmInput, true);

                        LocalServices.SiteMap.UpdateInputAlarmStatus(
                            DVRServers.GetServerByRemoteGUID(alarm.ServerGUID, false),
                            alarm.AlarmInput,
                            !alarmed,
                            alarmed,
                            false,
                            false);
                    }
                }
            }
        }

        /// <summary>
        /// Replaces the selection with the given alarm. The alarm ends up unselected if the filter
        /// hides it.
        /// </summary>
        public void SelectAlarm(IAlarm alarm)
        {
            if (GridControl.Rows.Count == 0)
                return;

            GridControl.ClearSelection();

            int idx = GetRowIndexByAlarmKey(alarm.Key);
            if (idx >= 0)
            {
                GridControl.Rows[idx].Selected = true;
            }
        }

        /// <summary>
        /// Queries the table directly, so the current view filter does not apply. A null server
        /// gives an empty list.
        /// </summary>
        public List<IAlarm> GetServerAlarms(CServer server)
        {
            List<IAlarm> alarms = new List<IAlarm>();
            if (server != null)
            {
                foreach (DataRow dr in tblAlarms.Select("serverguid = '" + EscapeFilterValue(server.SerialNumber) + "'"))
                {
                    alarms.Add((IAlarm)dr["value"]);
                }
            }

            return alarms;
        }

        /// <summary>
        /// The alarms come from a list built in advance, so deleting rows inside the loop does not
        /// disturb the enumeration. The three methods below work the same way.
        /// </summary>
        public void ClearAlarmsByInput(CServer server, int input)
        {
            foreach (IAlarm alarm in GetServerAlarms(server).Where(a => a.AlarmInput == input))
            {
                DeleteAlarm(alarm.Key);
            }
        }

        public void ClearAlarmsByCamera(CServer server, int camera)
        {
            foreach (IAlarm alarm in GetServerAlarms(server).Where(a => a.IncludesCamera(camera)))
            {
                DeleteAlarm(alarm.Key);
            }
        }

        public void AckAlarmsByInput(CServer server, int input)
        {
            foreach (IAlarm alarm in GetServerAlarms(server).Where(a => a.AlarmInput == input))
            {
                AcknowledgeAlarm(alarm.Key);
            }
        }

        public void AckAlarmsByCamera(CServer server, int camera)
        {
            foreach (IAlarm alarm in GetServerAlarms(server).Where(a => a.IncludesCamera(camera)))
            {
                AcknowledgeAlarm(alarm.Key);
            }
        }

        /// <summary>
        /// Sends an asynchronous AckAlarm subcommand with the alarm key to the alarm's server.
        /// Nothing is sent when the alarm is null or the server cannot be found.
        /// </summary>
        public void AckAlarmOnServer(Alarm alarm)
        {
            if (alarm == null)
                return;

            CServer server = DVRServers.GetServerByRemoteGUID(alarm.ServerGUID, false);

            if (server == null)
                return;

            CRequest request = new CRequest
            {
                ServerCommand = ATLREQUESTLib.eCommand.eSrvAlarmCommon
            };
            request.AddParam("SubCommand", "AckAlarm");
            request.AddParam("AlarmKey", ((IAlarm)alarm).Key);
            server.SendAsyncRequest(request, 0);
        }
        /// <summary>
        /// On each tick, asks the thumbnail form to retry failed thumbnails for every alarm
        /// currently in the view.
        /// </summary>
        private void ReFetchFailedThumbnailTimer_Tick(object sender, EventArgs e)
        {
            foreach (Alarm oAlarm in AlarmCollection)
            {
                if (ThumbnailForm != null)
                    ThumbnailForm.ReFetchFailedThumbnail(oAlarm);
            }
        }

        /// <summary>
        /// A second call returns early once the control is disposed. GridControl is disposed here
        /// only when components is not null.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (IsDisposed)
                return;

            if (disposing && components != null)
            {
                components.Dispose();
                if (GridControl != null)
                {
                    GridControl.Dispose();
                    GridControl = null;
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup: a read-only, full-row-select grid with no user add, delete or row
        /// resize, docked to fill the control, with all of its event handlers wired to this class.
        /// </summary>
        private void InitializeComponent()
        { 
            this.GridControl = new Vigil.Gui.Controls.VigilDataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.GridControl)).BeginInit();
            this.SuspendLayout();
            // 
            // GridControl
            // 
            this.GridControl.AllowUserToAddRows = false;
            this.GridControl.AllowUserToDeleteRows = false;
            this.GridControl.AllowUserToResizeRows = false;
            this.GridControl.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.GridControl.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.GridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridControl.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.GridControl.Location = new System.Drawing.Point(0, 0);
            this.GridControl.Name = "GridControl";
            this.GridControl.ReadOnly = true;
            this.GridControl.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.GridControl.RowHeadersVisible = false;
            this.GridControl.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.GridControl.Size = new System.Drawing.Size(533, 275);
            this.GridControl.TabIndex = 10;
            this.GridControl.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.GridControl_CellClick);
            this.GridControl.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.GridControl_CellContentDoubleClick);
            this.GridControl.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.GridControl_CellDoubleClick);
            this.GridControl.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.GridControl_CellMouseDoubleClick);
            this.GridControl.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.GridControl_CellMouseDown);
            this.GridControl.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.GridControl_CellMouseEnter);
            this.GridControl.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.GridControl_CellMouseLeave);
            this.GridControl.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.GridControl_CellPainting);
            this.GridControl.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.GridControl_ColumnHeaderMouseClick);
            this.GridControl.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.GridControl_DataError);
            this.GridControl.Scroll += new System.Windows.Forms.ScrollEventHandler(this.GridControl_Scroll);
            this.GridControl.SelectionChanged += new System.EventHandler(this.GridControl_SelectionChanged);
            this.GridControl.MouseDown += new System.Windows.Forms.MouseEventHandler(this.GridControl_MouseDown);
            // 
            // AlarmGrid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.GridControl);
            this.Name = "AlarmGrid";
            this.Size = new System.Drawing.Size(533, 275);
            ((System.ComponentModel.ISupportInitialize)(this.GridControl)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
