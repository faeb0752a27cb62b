/*
 * Runs the alarm window, with an upper grid of incoming alarms and its toolbar, and a collapsible
 * lower grid of suppression rules; both grids can be narrowed to one exclusive server. Incoming
 * alarms arrive through NewAlarm. It skips suppressed alarms, fills in missing server details and
 * writes a grid row, and it may then start auto-acknowledge, a beep or auto-live footage. Toolbar
 * buttons and the matching context menus all reach HandleCommand through the item Name, and
 * UpdateToolbarUI recomputes button states after commands, selection changes and acknowledgements.
 * WinForms timers carry the deferred work: finishing the grid bind, auto-acknowledge, the
 * repeating beep, label flashing, suppression expiry and queued auto-live requests.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Media;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ATLCANNEDFEEDCLIENTLib;
using TelreRex;
using VIGILClient.VIGILCom.Helpers;
using VIGILClient.VIGILCom.VigilCommon;
using Vigil.PInvoke;
using Vigil.Core;
using Vigil.General;
using Vigil.Gui;
using Vigil.Gui.Forms;
using Vigil.Localization;
using Vigil.Settings;
using Vigil.Theme;
using Vigil.Theme.Drawing;

namespace VIGILClient.Alarms
{
    partial class AlarmForm : FormVigilBase
    {
        #region Enums

        /// <summary>
        /// Status codes with explicit values: eOffline is -1 and the others count up from 0.
        /// </summary>
        private enum EnumDvrStatus
        {
            eOffline = -1,
            eRefreshing = 0,
            eOk = 1,
            eWarning = 2,
            eError = 3,
            eLoginFailed = 4,
            eUpdating = 5
        }

        #endregion

        #region Events

        /// <summary>
        /// The field target puts NonSerialized on the compiler-generated backing field, because the
        /// attribute is not valid on the event itself. Raised after every change this form makes to
        /// suppressions: add, edit, delete and expiry cleanup.
        /// </summary>
        [field: NonSerialized]
        public event SuppressionMetaDataChangedHandler SuppressionMetaDataChanged;
        public delegate void SuppressionMetaDataChangedHandler();

        /// <summary>
        /// Raised by PlayFootage with the play type and the alarm list; the constructor connects it
        /// to the main form's handler.
        /// </summary>
        [field: NonSerialized]
        public event ShowFootageHandler ShowFootage;

        #endregion

        #region Variables

        /// <summary>
        /// Created lazily by the AlarmSearch getter; it stays null until the first access.
        /// </summary>
        private AlarmSearchForm m_fAlarmSearch;
        /// <summary>
        /// Copied into MaxAlarmsForSearch by the constructor and read only when the search form is
        /// first created.
        /// </summary>
        private const int DEFAULT_MAX_ALARMS_FOR_SEARCH = 100;
        private ATLALARMSLib.AlarmManager m_oAlarmManager;
        private VIGILClient.VIGILCom.VigilCommon.CServer m_exclusiveAlarmSrv;
        /// <summary>
        /// Alarms waiting to be auto-acknowledged, keyed by alarm key; TmrAutoAck_Tick keeps
        /// running while this holds any entry.
        /// </summary>
        private readonly Dictionary<string, ATLALARMSLib.Alarm> m_colAutoAckAlarms;
        /// <summary>
        /// The time each key was queued for auto-acknowledge; TmrAutoAck_Tick compares it with the
        /// dwell time. Entries are removed together with m_colAutoAckAlarms in
        /// DataGridAlarms_RemoveAutoAckAlarm.
        /// </summary>
        private readonly Dictionary<string, DateTime> m_colAutoAckAlarmsTimeStamp;
        private readonly System.Media.SoundPlayer soundPlayer = new System.Media.SoundPlayer();
        /// <summary>
        /// Tick counter for the suppressed-label flash, kept at 0 or 1 by the modulo in the tick
        /// handler.
        /// </summary>
        private int i_tmrFlashSuppressedAlarms_Tick;
        /// <summary>
        /// True when the suppressed-alarms pane is folded down to its header. BtnCollapse_Click,
        /// FrmAlarms_Resize and the splitter mouse handlers read it.
        /// </summary>
        private bool _collapsed;
        /// <summary>
        /// Tracks whether the looping wave file was started, so that BeepVoice starts it once and
        /// stops it only if it is running.
        /// </summary>
        private bool m_bWavePlaying;
        /// <summary>
        /// An alarm that must be selected once the grid has finished binding. It is set by
        /// SelectAlarmByInput/SelectAlarmByCamera and cleared after selection in Display or
        /// TimerBinding_Tick.
        /// </summary>
        private ATLALARMSLib.IAlarm alarmToSelectOnDisplay;
        /// <summary>
        /// Auto-live requests that arrived while a live feed was loading;
        /// tmrDeferredPlayFootageAutoLive replays them.
        /// </summary>
        private Queue<Action> deferredPlayFootageAutoLives = new Queue<Action>();

        #endregion

        #region Properties
        /// <summary>
        /// Read only in the AlarmSearch getter, so a change after the search form exists has no
        /// effect on it.
        /// </summary>
        private int MaxAlarmsForSearch { get; set; }
        /// <summary>
        /// These settings have public setters and private getters, so the owning code pushes them
        /// in and only this form reads them.
        /// </summary>
        public bool ShowServerColumn { private get; set; }
        public int AutoAckAlarmDwell { private get; set; }
        public bool AutoAckAlarm { private get; set; }
        public bool AudioOnInBoundAlarm { private get; set; }
        public bool SystemBeepOnAlarm { private get; set; }
        public string AlarmWaveFile { private get; set; }
        public bool AutoLive { private get; set; }
        /// <summary>
        /// A live view of the upper grid's list, not a copy.
        /// </summary>
        public List<ATLALARMSLib.IGridItem> AlarmCollection => dataGridAlarms.AlarmCollection;

        /// <summary>
        /// Rebuilt on every SetServers call; it holds only servers that were logged on at that
        /// time.
        /// </summary>
        public VIGILClient.VIGILCom.VigilCommon.CServers DVRServers { get; private set; }

        public VIGILClient.VIGILCom.VigilCommon.CServer ExculsiveAlarmServer => this.m_exclusiveAlarmSrv;

        /// <summary>
        /// The setter assigns the backing field first, so that if the AlarmSearch getter creates
        /// the search form here, the form picks up the new manager. It then passes the manager to
        /// the grid and the search form.
        /// </summary>
        public ATLALARMSLib.AlarmManager AlarmManager
        {            
            get => this.m_oAlarmManager;
            set
            {
                this.m_oAlarmManager = value;
                this.dataGridAlarms.AlarmManager = value;
                this.AlarmSearch.AlarmManager = value;
            }
        }

        /// <summary>
        /// Lazily builds the search form from ShowServerColumn, MaxAlarmsForSearch and AlarmManager
        /// as they are at first access. Later changes to the first two are not copied to the
        /// existing form.
        /// </summary>
        public AlarmSearchForm AlarmSearch
        {
            get
            {
                if (m_fAlarmSearch == null)
                    m_fAlarmSearch = new AlarmSearchForm
                    {
                        AlarmManager = AlarmManager,
                        ShowServerColumn = ShowServerColumn,
                        MaxAlarms = MaxAlarmsForSearch
                    };
                return m_fAlarmSearch;
            }
            set => m_fAlarmSearch = value;
        }

        /// <summary>
        /// Each access asks the manager again and builds a new list. Loops that unsuppress entries
        /// while enumerating this list therefore do not touch the list they are walking.
        /// </summary>
        private List<ATLALARMSLib.Alarm> SuppressedAlarmCollection => (AlarmManager.GetSuppressedAlarms() as object[]).Cast<ATLALARMSLib.Alarm>().ToList();

        #endregion

        #region Region Form control events

        /// <summary>
        /// InitializeComponent must run first, because every later step uses designer-created
        /// controls. The form starts with the suppressed pane collapsed, the beep timer running and
        /// the thumbnail cache set up.
        /// </summary>
        public AlarmForm()
        {
            InitializeComponent();

            m_colAutoAckAlarms = new Dictionary<string, ATLALARMSLib.Alarm>();
            m_colAutoAckAlarmsTimeStamp = new Dictionary<string, DateTime>();

            MaxAlarmsForSearch = DEFAULT_MAX_ALARMS_FOR_SEARCH;

            dataGridAlarms.GridMode = AlarmGrid.EnumGridMode.AlarmMode;
            dataGridSuppressedAlarms.GridMode = AlarmGrid.EnumGridMode.SuppressedAlarmsMode;
            // The suppressed grid is bound at construction. The alarm grid is bound later, by
            // Display or FilterServer together with the binding timer.
            dataGridSuppressedAlarms.BindingData(true);

            // Starts collapsed with image index 1. CollapseDistance is set to 0, so the first
            // expand in BtnCollapse_Click falls back to half the client height.
            _collapsed = true;
            btnCollapse.ImageIndex = 1;

            // With the designer client height of 461 this puts the splitter at 441, leaving about
            // 20 pixels for the lower header.
            splitContainer.SplitterDistance = CollapseFixedDistance();
            CollapseDistance = 0;
            // The beep timer runs for the form's whole life; BeepVoice decides on each tick
            // whether any sound is due.
            tmrBeepTimer.Enabled = true;
            InitializeVigilForm();

            // Both handlers belong to objects outside this form, so Program.MainForm and
            // LocalServices.AlarmsModule must already exist when the form is constructed.
            ShowFootage += Program.MainForm.ShowFootage;
            SuppressionMetaDataChanged += LocalServices.AlarmsModule.OAlarmForm_SuppressionMetaDataChanged;

            if (RightToLeftProvider.IsRightToLeft)
            {
                this.contextMenuAlarm.RightToLeft = RightToLeft.Yes;
                this.contextMenuSuppressedAlarm.RightToLeft = RightToLeft.Yes;
            }

            var strImageFileCacheDir = Path.Combine(VigilClientDataPath.VigilClientLocalAppDataPath, "AlarmImages");
            // The registry value defaults to the string "1024". If it cannot be parsed, TryParse
            // leaves the size at 0, and that value is what InitThumbnailFileCache receives.
            Int32.TryParse(CRegistry.ReadRegKey(Microsoft.Win32.RegistryHive.CurrentUser, "Software\\ZENLELIX Tech\\Vigil Client", "AlarmImageFileCacheSize", "1024"), out int imageFileCacheOneGb);
            this.dataGridAlarms.InitThumbnailFileCache(strImageFileCacheDir, imageFileCacheOneGb);
        }


        /// <summary>
        /// After the base scaling, the form's own width is multiplied by the horizontal font
        /// factor; for example, 1054 becomes 1317 at a factor of 1.25.
        /// </summary>
        protected override void PerformCustomScaling(SizeF fontFactor, SizeF dpiFactor)
        {
            base.PerformCustomScaling(fontFactor, dpiFactor);

            // scale form width as controls don't do that as a group
            Width = (int)(Width * fontFactor.Width);
        }



        /// <summary>
        /// The finalizer detaches the two handlers that the constructor attached.
        /// </summary>
        ~AlarmForm()
        {
            ShowFootage -= Program.MainForm.ShowFootage;
            SuppressionMetaDataChanged -= LocalServices.AlarmsModule.OAlarmForm_SuppressionMetaDataChanged;
        }

        /// <summary>
        /// Copies the current toolbars into the two context menus. It runs from
        /// LoadResourceStrings, after the localized texts are set, so the menu items carry the
        /// localized captions.
        /// </summary>
        private void GenerateContextMenu()
        {            
            foreach (ToolStripItem item in this.tbrAlarm.Items)
            {
                // Toolbar separators have empty text, so they become menu separators here; every
                // other item becomes a menu item.
                if(item.Text == string.Empty)
                {
                    this.contextMenuAlarm.Items.Add(new ToolStripSeparator());
                }
                else
                {
                    // The Name is copied so that HandleCommand's switch and the Items[name]
                    // lookups in the Opening handlers work the same for menu and toolbar.
                    this.contextMenuAlarm.Items.Add(new ToolStripMenuItem() { Name = item.Name, Text = item.Text });
                }
            }

            this.contextMenuAlarm.Items.Add(new ToolStripSeparator());
            // Only the alarm menu gets the extra "save" entry; HandleCommand sends it to
            // SaveThumbnail.
            this.contextMenuAlarm.Items.Add(new ToolStripMenuItem(){Name = "save", Text = Languages.GetLanString("IDS_EXPORT_IMAGE")});
            // Both menus share the toolbar click handler, so a menu click and a button click with
            // the same Name run the same command.
            contextMenuAlarm.ItemClicked += TbrAlarm_ItemClicked;

            foreach (ToolStripItem item in this.tbrSuppressedAlarms.Items)
            {
                if (item.Text == string.Empty)
                {
                    this.contextMenuSuppressedAlarm.Items.Add(new ToolStripSeparator());                    
                }
                else
                {
                    this.contextMenuSuppressedAlarm.Items.Add(new ToolStripMenuItem() { Name = item.Name, Text = item.Text });
                }
            }
            contextMenuSuppressedAlarm.ItemClicked += TbrAlarm_ItemClicked;

        }

        /// <summary>
        /// Setting the same server again does nothing. A different server updates the captions and
        /// refilters both grids, which also restarts the binding timer through FilterServer.
        /// </summary>
        public void AddExculsiveAlarmServer(VIGILClient.VIGILCom.VigilCommon.CServer oSrv)
        {
            if (oSrv == m_exclusiveAlarmSrv)
                return;

            m_exclusiveAlarmSrv = oSrv;
            ChangeCaption();
            FilterServer(oSrv);
        }

        /// <summary>
        /// With no argument it clears whatever server is set. With an argument it clears only if
        /// that server is the current one and otherwise returns without refiltering.
        /// </summary>
        public void RemoveExclusiveAlarmServer(VIGILClient.VIGILCom.VigilCommon.CServer srv = null)
        {
            if (m_exclusiveAlarmSrv == null && srv == null)
                return;

            if (srv != null)
            {
                if (srv == m_exclusiveAlarmSrv)
                    m_exclusiveAlarmSrv = null;
                else
                    return;
            }
            else
            {
                m_exclusiveAlarmSrv = null;
            }

            ChangeCaption();
            FilterServer();
        }

        public void RemoveAlarmsForServer(CServer srv)
        {
            dataGridAlarms.RemoveAlarmsForServer(srv);
        }

        #endregion

        #region Private functions

        /// <summary>
        /// Sets every caption from the language tables and then builds the context menus from the
        /// localized toolbar texts.
        /// </summary>
        protected override void LoadResourceStrings()
        {
            this.Text = Languages.GetLanString("IDS_SERVERALARMS");
            this.lblAlarms.Text = Languages.GetLanString("IDS_ALARMS");
            this.lblSuppressedAlarms.Text = Languages.GetLanString("IDS_SUPPRESSED_ALARMS");

            this.search.Text = Languages.GetLanString("IDS_SEARCH_ALARMS");
            this.acknowledge.Text = Languages.GetLanString("IDS_ACKNOWLEDGE");
            this.acknowledgeAll.Text = Languages.GetLanString("IDS_ACKNOWLEDGE_ALL");
            this.clearSelected.Text = Languages.GetLanString("IDS_CLEAR");
            this.clearAll.Text = Languages.GetLanString("IDS_CLEARALLENTRIES_ABBR");
            this.suppress.Text = Languages.GetLanString("IDS_SUPPRESS");
            this.live.Text = Languages.GetLanString("IDS_MDILIVE");
            this.playback.Text = Languages.GetLanString("IDS_PLAYBACK");
            this.notes.Text = Languages.GetLanString("IDS_NOTES");
            this.prevAlarm.Text = Languages.GetLanString("IDS_PREV_ALARM");
            this.nextAlarm.Text = Languages.GetLanString("IDS_NEXT_ALARM");

            acknowledge.ToolTipText = Languages.GetLanString("IDS_ACKNOWLEDGE_ALARM_TIP");
            acknowledgeAll.ToolTipText = Languages.GetLanString("IDS_ACKNOWLEDGE_ALL_ALARMS_TIP");
            clearSelected.ToolTipText = Languages.GetLanString("IDS_DELETESELALARM");
            clearAll.ToolTipText = Languages.GetLanString("IDS_CLEARALLALARMS");
            live.ToolTipText = Languages.GetLanString("IDS_STARTLIVEFEED");
            playback.ToolTipText = Languages.GetLanString("IDS_REPLAYALARMFOOTAGE");
            prevAlarm.ToolTipText = Languages.GetLanString("IDS_PLAY_PREV_ALARMFOOTAGE");
            nextAlarm.ToolTipText = Languages.GetLanString("IDS_PLAY_NEXT_ALARMFOOTAGE");

            addSuppressedAlarm.Text = Languages.GetLanString("IDS_ADD");
            editSupressedAlarm.Text = Languages.GetLanString("IDS_EDIT");
            deleteSuppressedAlarm.Text = Languages.GetLanString("IDS_DELETE");
            deleteAllSuppressedAlarm.Text = Languages.GetLanString("IDS_DELETE_ALL");
            
            GenerateContextMenu();
        }

        /// <summary>
        /// Replaces designer images with themed icons and paints the two header panels and the
        /// collapse button in the theme's header color.
        /// </summary>
        protected override void LoadResourceIcons()
        {
            base.Icon = VigilThemeManager.LoadResourceIcon(this.Icon, "alarm_ico");
            // The collapse image list is reloaded by reference, and btnCollapse.ImageIndex 0 and 1
            // continue to pick the expand and collapse images from it.
            VigilThemeManager.LoadResourceIconsForImageList(ref this.ilsCollapse);

            this.search.Image = VigilThemeManager.LoadResourceIcon(this.search.Image, "searchalarms_16");
            this.acknowledge.Image = VigilThemeManager.LoadResourceIcon(this.acknowledge.Image, "acknowledge_16");
            this.acknowledgeAll.Image = VigilThemeManager.LoadResourceIcon(this.acknowledgeAll.Image, "acknowledge_all_16");
            this.clearSelected.Image = VigilThemeManager.LoadResourceIcon(this.clearSelected.Image, "ClearSelectedAcknowledged1_16");
            this.clearAll.Image = VigilThemeManager.LoadResourceIcon(this.clearAll.Image, "ClearAllAcknowledged1_16");
            this.suppress.Image = VigilThemeManager.LoadResourceIcon(this.suppress.Image, "suppress_16");
            this.live.Image = VigilThemeManager.LoadResourceIcon(this.live.Image, "live_16");
            this.playback.Image = VigilThemeManager.LoadResourceIcon(this.playback.Image, "playback_16");

            addSuppressedAlarm.Image = VigilThemeManager.LoadResourceIcon(this.addSuppressedAlarm.Image, "Add");
            editSupressedAlarm.Image = VigilThemeManager.LoadResourceIcon(this.editSupressedAlarm.Image, "Edit");
            deleteSuppressedAlarm.Image = VigilThemeManager.LoadResourceIcon(this.deleteSuppressedAlarm.Image, "Delete");
            deleteAllSuppressedAlarm.Image = VigilThemeManager.LoadResourceIcon(this.deleteAllSuppressedAlarm.Image, "Delete_all");

            lblAlarms.BackColor = ClassicThemePaint.CollapseButtonBackColor;
            panel1.BackColor = ClassicThemePaint.CollapseButtonBackColor;
            lblSuppressedAlarms.BackColor = ClassicThemePaint.CollapseButtonBackColor;
            pnlSuppressedAlarms.BackColor = ClassicThemePaint.CollapseButtonBackColor;
            btnCollapse.BackColor = ClassicThemePaint.CollapseButtonBackColor;
            lblSuppressedAlarms.ForeColor = Color.Black;
            lblAlarms.ForeColor = Color.Black;
        }

        /// <summary>
        /// Builds a new DVRServers from the logged-on servers, skipping any whose serial number was
        /// already added. It then hands the collection to both grids and to the search form, which
        /// also receives whether an exclusive server is active.
        /// </summary>
        internal void SetServers(IEnumerable<CServer> cServers)
        {
            //get only logged on servers
            DVRServers = new CServers();
            if (cServers != null)
            {
                foreach (var server in cServers)
                {
                    if (server.LoggedOn)
                    {
                        // Servers are matched by serial number through GetServerByRemoteGUID, so a
                        // second logged-on entry with the same serial is ignored.
                        if (DVRServers.GetServerByRemoteGUID(server.SerialNumber) == null)
                        {
                            DVRServers.AddServer(server);
                        }
                    }
                    else
                    {
                        if (DVRServers.GetServerByRemoteGUID(server.SerialNumber) != null)
                        {
                            DVRServers.Remove(server.GUID);
                        }
                    }
                }
            }
            
            // Both grids share the same collection instance.
            this.dataGridAlarms.DVRServers = DVRServers;
            this.dataGridSuppressedAlarms.DVRServers = DVRServers;
            this.AlarmSearch.SetServers(SearchAlarmServers, HasExclusiveAlarmServer());
        }

        /// <summary>
        /// With an exclusive server set, search is limited to a one-server collection; otherwise it
        /// covers every logged-on server.
        /// </summary>
        private CServers SearchAlarmServers
        {
            get
            {
                if (HasExclusiveAlarmServer())
                {
                    var searchAlarmServers = new CServers();
                    searchAlarmServers.AddServer(this.m_exclusiveAlarmSrv);
                    return searchAlarmServers;
                }

                return DVRServers;
            }
        }

        /// <summary>
        /// True from the moment a bind is started by Display or FilterServer until
        /// TimerBinding_Tick completes it. NewAlarm reads it to pause the binding timer.
        /// </summary>
        private bool StartCheckBounchAlarm { get; set; }

        /// <summary>
        /// On first show it starts a partial bind and arms the 50 ms binding timer, whose tick
        /// finishes the bind and selects alarmToSelectOnDisplay. If the form is already visible and
        /// no bind is pending, the pending alarm is selected at once.
        /// </summary>
        public void Display()
        {
            if (!Visible)
            {
                Show(Program.MainForm);
                this.timerBinding.Enabled = true;
                // BindingData(false) here is paired with BindingData(true) in TimerBinding_Tick;
                // the wait cursor shows until that tick restores it.
                dataGridAlarms.BindingData(false);
                this.Cursor = Cursors.WaitCursor;
                StartCheckBounchAlarm = true;
            }
            else if(alarmToSelectOnDisplay != null && !timerBinding.Enabled)
            {
                // Reached only when no bind is pending; otherwise TimerBinding_Tick does this
                // selection after binding.
                dataGridAlarms.SelectAlarm(alarmToSelectOnDisplay);
                alarmToSelectOnDisplay = null;
            }

            if (WindowState == FormWindowState.Minimized)
                WindowState = FormWindowState.Normal;

            // Focus is posted through BeginInvoke so that it runs after the messages already
            // queued by Show and the window-state change.
            BeginInvoke(new MethodInvoker(() => { Focus(); }));
        }
        
        /// <summary>
        /// A null server removes the filter. Both selections are cleared because filtered rows may
        /// have been selected. The flash state follows the filtered suppressed row count, and a
        /// fresh bind is started the same way Display starts one.
        /// </summary>
        private void FilterServer(CServer srv = null)
        {
            this.dataGridAlarms.FilterServer = srv;
            this.dataGridSuppressedAlarms.FilterServer = srv;
            dataGridAlarms.GridControl.ClearSelection();
            dataGridSuppressedAlarms.GridControl.ClearSelection();
            // The count is read after the filter is applied, so only the filtered server's
            // suppressed rows decide whether the label flashes.
            bool isSupAlarmFound = this.dataGridSuppressedAlarms.GridControl.Rows.Count > 0;
            FlashSuppressedAlarms(isSupAlarmFound);
            this.timerBinding.Enabled = true;
            dataGridAlarms.BindingData(false);
            this.Cursor = Cursors.WaitCursor;
            StartCheckBounchAlarm = true;
        }



        /// <summary>
        /// Appends the exclusive server's description in brackets to the window title and both pane
        /// headers, or restores the plain captions when no server is set.
        /// </summary>
        private void ChangeCaption()
        {
            if (m_exclusiveAlarmSrv != null)
            {
                // The bracketed suffix goes through the right-to-left helper before being joined
                // to each caption.
                String serverName = LanguagesHelper.RTL(" [" + m_exclusiveAlarmSrv.Description + "]");

                this.Text = Languages.GetLanString("IDS_SERVERALARMS") + serverName;
                this.lblAlarms.Text = Languages.GetLanString("IDS_ALARMS") + serverName;
                this.lblSuppressedAlarms.Text = Languages.GetLanString("IDS_SUPPRESSED_ALARMS") + serverName;
            }
            else
            {
                this.Text = Languages.GetLanString("IDS_SERVERALARMS");
                this.lblAlarms.Text = Languages.GetLanString("IDS_ALARMS");
                this.lblSuppressedAlarms.Text = Languages.GetLanString("IDS_SUPPRESSED_ALARMS");
            }
        }

        /// <summary>
        /// MITS#24060: if more than one alarm is selected that have the same metadata (suppression data) only suppress one of them and aknowledge all of them
        /// </summary>
        private bool AddSuppressionFromAlarm()
        {
            // Alarms are grouped by MetaData. For selected alarms A, B and C where A and C share
            // metadata, dialogs open for A and B only, and the caller then acknowledges all three.
            List<string> addedMetaData = new List<string>();
            bool success = false;
            foreach (ATLALARMSLib.Alarm alarm in dataGridAlarms.SelectedAlarmCollection)
            {
                // MetaData identifies the suppression, so a second alarm with the same value would
                // only repeat the same rule.
                if (addedMetaData.Contains(alarm.MetaData)) continue;

                addedMetaData.Add(alarm.MetaData);
                ATLALARMSLib.Alarm suppressionData = alarm.Clone();
                DateTime now = DateTime.UtcNow;
                // ToFileTime()/10000 gives milliseconds since 1601 UTC, and 900000 ms is 15
                // minutes. TmrCleanupSuppressions_Tick compares EndTime on this same scale.
                suppressionData.EndTime = now.ToFileTime() / 10000 + 900000;// Suppress 15 minutes                 
                success = AddEditSuppression(suppressionData);
                // The loop stops at the first cancelled or failed dialog, leaving later alarms
                // unprocessed and making the whole operation return false.
                if (!success)
                {
                    break;
                }
            }

            // This holds the result of the last dialog shown; with no selected alarms it stays
            // false, so the caller acknowledges nothing.
            return success;
        }

        /// <summary>
        /// With no argument it adds a new suppression; with existing data the dialog is pre-filled
        /// and the old rule is removed before the new one is added, so an edit replaces the rule.
        /// It returns false if there is no manager, the dialog is cancelled or the dialog yields no
        /// alarm.
        /// </summary>
        private bool AddEditSuppression(ATLALARMSLib.Alarm oExistingSuppressionData = null)
        {
            bool success = false;
            if (AlarmManager != null)
            {
                using (EditAlarmSuppressionForm frm = new EditAlarmSuppressionForm(ShowServerColumn, oExistingSuppressionData, DVRServers))
                {
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        ATLALARMSLib.Alarm oAlarm = frm.EditingAlarm;

                        if (oAlarm != null)
                        {
                            // If Edit, then unsuppress what we are editing
                            if (oExistingSuppressionData != null) AlarmManager.UnsuppressAlarm(oExistingSuppressionData.AlarmType, oExistingSuppressionData.AlarmInput, oExistingSuppressionData.ServerGUID);

                            // Add New suppression
                            AlarmManager.SuppressAlarm(oAlarm.AlarmType, oAlarm.AlarmInput, oAlarm.EndTime, oAlarm.ServerGUID);
                            // Listeners are told before the lower grid is rebuilt.
                            SuppressionMetaDataChanged?.Invoke();
                            
                            // Populate new suppressed alarms
                            PopulateSuppressedAlarms();

                            success = true;
                        }
                    }
                }
            }

            return success;
        }

        /// <summary>
        /// Acknowledges by key through the grid; TmrAutoAck_Tick also uses this.
        /// </summary>
        public void AcknowledgeAlarm(ATLALARMSLib.IGridItem oAlarm)
        {
            dataGridAlarms.AcknowledgeAlarm(oAlarm.Key);
        }

        /// <summary>
        /// Runs every toolbar and context-menu command by item Name. Both menus are closed first,
        /// so a command such as search, which minimizes the form, does not leave a menu open.
        /// Toolbar states are refreshed after each command.
        /// </summary>
        private void HandleCommand(string sKey)
        {
            //close the context menus
            if (this.contextMenuAlarm.Visible)
                this.contextMenuAlarm.Close();

            if (this.contextMenuSuppressedAlarm.Visible)
                this.contextMenuSuppressedAlarm.Close();

            // Names not listed here run no command, but UpdateToolbarUI still runs afterwards.
            switch (sKey)
            {
                case "search":
                    AlarmSearch.SetServers(SearchAlarmServers, HasExclusiveAlarmServer());
                    AlarmSearch.Display();
                    // The alarm window is minimized while the search form is shown.
                    WindowState = FormWindowState.Minimized;
                    break;

                case "clearAll":
                    dataGridAlarms.ClearAllAlarms();
                    break;

                case "clearSelected":
                    dataGridAlarms.ClearSelectedAlarms();
                    break;

                case "suppress":
                    // Selected alarms are acknowledged only if every suppression dialog succeeded.
                    if (AddSuppressionFromAlarm())
                    {
                        dataGridAlarms.AcknowledgeSelectedAlarms();
                    }
                    break;

                case "live":
                    ShowAlarmLive();
                    break;

                case "playback":
                    PlaybackAlarm();
                    break;

                case "acknowledge":
                    dataGridAlarms.AcknowledgeSelectedAlarms();
                    break;

                case "acknowledgeAll":
                    dataGridAlarms.AcknowledgeAll();
                    break;

                case "addSuppressedAlarm":
                    AddEditSuppression();
                    break;

                case "editSupressedAlarm":
                    // Takes the first selected entry. The edit button and menu item are enabled
                    // only when exactly one suppressed row is selected.
                    AddEditSuppression((ATLALARMSLib.Alarm)dataGridSuppressedAlarms.SelectedAlarmCollection[0]);
                    break;
                case "deleteSuppressedAlarm":
                    this.DeleteSuppression(false);
                    break;

                case "deleteAllSuppressedAlarm":
                    DeleteSuppression(true);
                    break;
                case "save":
                    SaveThumbnail();
                    break;
                case "notes":
                    ShowNotes();
                    break;
                case "prevAlarm":
                    PlaybackPrevAlarm();
                    break;
                case "nextAlarm":
                    PlaybackNextAlarm();
                    break;
            }

            UpdateToolbarUI();
        }

        private void ShowAlarmLive()
        {
            PlayFootage(EnumFootageType.eLive, dataGridAlarms.SelectedAlarmCollection);
        }

        private void PlaybackAlarm()
        {
            PlayFootage(EnumFootageType.ePlayback, dataGridAlarms.SelectedAlarmCollection);
        }

        /// <summary>
        /// The selected row's index is used directly as the index into AlarmCollection; with row 3
        /// selected, the previous alarm is item 2, and row 0 gives -1, which the bounds check
        /// rejects.
        /// </summary>
        private void PlaybackPrevAlarm()
        {
            int prevIndex = dataGridAlarms.GridControl.SelectedRows[0].Index - 1;
            if(prevIndex >= 0 && prevIndex < dataGridAlarms.GridControl.RowCount)
            {
                // GetRange(index, 1) wraps the single neighbouring alarm in the list PlayFootage
                // expects.
                PlayFootage(EnumFootageType.ePlayback, dataGridAlarms.AlarmCollection.GetRange(prevIndex, 1));
            }
        }

        private void PlaybackNextAlarm()
        {
            int nextIndex = dataGridAlarms.GridControl.SelectedRows[0].Index + 1;
            if (nextIndex >= 0 && nextIndex < dataGridAlarms.GridControl.RowCount)
            {
                PlayFootage(EnumFootageType.ePlayback, dataGridAlarms.AlarmCollection.GetRange(nextIndex, 1));
            }
        }

        /// <summary>
        /// Renders the alarm to a tab-separated string and copies fields 1 to 9 into a new row.
        /// Field 0 is not used. The key, the alarm object and the server GUID are stored for
        /// lookups, and the grid's AddDataRow result is returned.
        /// </summary>
        public bool UpdateAlarmGrid(ATLALARMSLib.Alarm oAlarm)
        {            
            string alarmString = dataGridAlarms.ReFillAlarmString(oAlarm);
            DataRow drNewRowSet = dataGridAlarms.CreateNewDataRow();
            // For example "x\tSite\tType\tIn 2\t1,3\tstart\tend\tdesc\t2\tnote" puts "Site" in
            // Site Name, 2 in Priority and "note" in Notes.
            String[] values = alarmString.Split('\t');
            drNewRowSet["Site Name"] = values[1];//SiteName
            drNewRowSet["Alarm Type"] = values[2];
            drNewRowSet["Alarm"] = values[3];//Alarm            
            drNewRowSet["Cameras"] = values[4];//Cameras
            drNewRowSet["Start Time"] = values[5];//Start Time
            try
            {
                // If reading or storing the end-time field throws, the row stores DBNull in that
                // column.
                drNewRowSet["End Time"] = values[6];//End Time
            }
            catch (Exception)
            {
                drNewRowSet["End Time"] = DBNull.Value;
            }
            drNewRowSet["Description"] = values[7];//Description
            string priority = values[8];
            // An empty priority becomes DBNull. A non-empty value must parse as an integer, or
            // int.Parse throws out of this method.
            if(!string.IsNullOrEmpty(priority))
            {
                drNewRowSet["Priority"] = int.Parse(priority);
            }
            else
            {
                drNewRowSet["Priority"] = DBNull.Value;
            }
            
            drNewRowSet["Notes"] = values[9];
            drNewRowSet["key"] = oAlarm.Key;
            drNewRowSet["value"] = oAlarm;
            drNewRowSet["serverguid"] = oAlarm.ServerGUID;

            // The alarm key is passed along with the row so that the grid can identify the entry.
            return dataGridAlarms.AddDataRow(drNewRowSet, oAlarm.Key);
        }        

        /// <summary>
        /// Returns false without doing anything for a null alarm, a missing manager or an alarm
        /// whose metadata is suppressed. Otherwise the row is always written, even if the alarm
        /// belongs to a server outside the exclusive filter.
        /// </summary>
        public bool NewAlarm(ATLALARMSLib.Alarm oAlarm)
        {
            bool bReturn = false;
            // Suppression is checked before anything is added, so suppressed alarms never reach
            // the grid.
            if (AlarmManager != null && oAlarm != null && !AlarmManager.IsAlarmSuppressed(oAlarm.MetaData))
            {
                UpdateServerMetaData(oAlarm);
                // While the first binding after showing the form is still pending, the binding
                // timer is paused so it cannot rebind in the middle of this insert. It is enabled
                // again before either return.
                if (this.StartCheckBounchAlarm) this.timerBinding.Enabled = false;
                bReturn = UpdateAlarmGrid(oAlarm);
                // An alarm from another server while a server is exclusive stays in the grid but
                // gets no auto-acknowledge, beep or auto-live, and the toolbar refresh at the end
                // is skipped.
                if (!NeedToHandleAlarm(oAlarm))
                {
                    if (this.StartCheckBounchAlarm) this.timerBinding.Enabled = true;
                    return false;
                }

                // Only unacknowledged alarms enter the auto-acknowledge queue.
                if (AutoAckAlarm && !oAlarm.Acknowledged)
                {
                    StartAutoAcknowledge(oAlarm.Key);
                }

                if (Visible)
                {
                    System.Media.SystemSounds.Beep.Play();
                }

                // Auto-live runs only when the grid reported that it accepted the row.
                if (AutoLive & bReturn)
                {
                    PlayFootage(EnumFootageType.eAutoLive, new List<ATLALARMSLib.IGridItem> { (ATLALARMSLib.IGridItem)oAlarm });
                }

                if (this.StartCheckBounchAlarm) this.timerBinding.Enabled = true;
            }
            // Also runs when the alarm was ignored as null or suppressed.
            UpdateToolbarUI();
            return bReturn;
        }

        /// <summary>
        /// Queues an alarm for auto-acknowledge. A key that is already in the alarm dictionary is
        /// removed and re-added without touching its timestamp, so the dwell still counts from the
        /// first time the alarm was queued.
        /// </summary>
        private void StartAutoAcknowledge(string strAlarmKey)
        {
            if (m_colAutoAckAlarms.ContainsKey(strAlarmKey))
            {
                m_colAutoAckAlarms.Remove(strAlarmKey);
            }
            else
            {
                m_colAutoAckAlarmsTimeStamp.Add(strAlarmKey, DateTime.Now);
            }

            // The stored object comes from the grid; if the grid has no item for the key, only the
            // timestamp is recorded.
            ATLALARMSLib.Alarm oAlarm = (ATLALARMSLib.Alarm)dataGridAlarms.GetAlarmItem(strAlarmKey);
            if (oAlarm != null)
            {
                if (!m_colAutoAckAlarms.ContainsKey(strAlarmKey))
                {
                    m_colAutoAckAlarms.Add(oAlarm.Key, oAlarm);
                }
            }

            // Enabling the timer restarts its 1000 ms cycle; the tick turns it off once nothing is
            // left.
            tmrAutoAck.Enabled = true;
        }

        /// <summary>
        /// Sends footage requests to the ShowFootage handler. Live and playback requests
        /// acknowledge the alarms and minimize the form; auto-live requests do neither and are
        /// queued while a live feed is still loading.
        /// </summary>
        private void PlayFootage(EnumFootageType ePlayType, List<ATLALARMSLib.IGridItem> colAlarms)
        {
            // The lambda captures the same type and list, so the deferred call runs this method
            // again with the same arguments and rechecks the loading state.
            if (ePlayType == EnumFootageType.eAutoLive && LocalServices.LiveProvider.IsLoadingLiveFeed)
            {
                // we don't want to invoke ShowFootage event because VIGIL client process only one event at a time.
                // Defer calling it until prior idle
                deferredPlayFootageAutoLives.Enqueue(() =>
                {
                    PlayFootage(ePlayType, colAlarms);
                });
                tmrDeferredPlayFootageAutoLive.Enabled = true;
            }
            else
            {
                // The list is copied into a typed list before any acknowledgement, so the handler
                // receives every requested alarm.
                List<ATLALARMSLib.Alarm> oSelectedAlarms = new List<ATLALARMSLib.Alarm>();
                foreach (ATLALARMSLib.Alarm oAlarm in colAlarms)
                {
                    oSelectedAlarms.Add(oAlarm);
                }

                foreach (ATLALARMSLib.Alarm oAlarm in colAlarms)
                {
                    // Network status alarms are never acknowledged here, and nothing is
                    // acknowledged for auto-live.
                    if (oAlarm.AlarmType != ATLALARMSLib.EnumAlarmType.atNetworkStatusAlarm &&
                        ePlayType != EnumFootageType.eAutoLive)
                    {
                        dataGridAlarms.AcknowledgeAlarm(oAlarm.Key);
                    }
                }

                // Manual requests minimize the alarm window; auto-live leaves it as it is.
                if (ePlayType != EnumFootageType.eAutoLive)
                    WindowState = FormWindowState.Minimized;
                ShowFootage?.Invoke(ePlayType, oSelectedAlarms, null);
            }
        }
        
        /// <summary>
        /// Fills in blank site name, server name and IP from the logged-on server whose serial
        /// matches the alarm's ServerGUID. Non-empty values are kept, and nothing changes if no
        /// server matches.
        /// </summary>
        private void UpdateServerMetaData(ATLALARMSLib.Alarm oAlarm)
        {
            if (oAlarm != null && DVRServers != null)
            {
                CServer oSrv = DVRServers.GetServerByRemoteGUID(oAlarm.ServerGUID);
                if (oSrv != null)
                {
                    // The site name comes from the server's ServerName and the server name from
                    // its Description.
                    if (oAlarm.SiteName.Length == 0)
                    {
                        oAlarm.SiteName = oSrv.ServerName;
                    }
                    if (oAlarm.ServerName.Length == 0)
                    {
                        oAlarm.ServerName = oSrv.Description;
                    }
                    if (oAlarm.ServerIP.Length == 0)
                    {
                        oAlarm.ServerIP = oSrv.RemoteServer;
                    }
                }
            }
        }

        #endregion

        #region Events

        private void TbrAlarm_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {            
            HandleCommand(e.ClickedItem.Name);
        }

        /// <summary>
        /// Always true without an exclusive server; with one, only alarms whose ServerGUID equals
        /// that server's serial number pass.
        /// </summary>
        private bool NeedToHandleAlarm(ATLALARMSLib.Alarm oAlarm)
        {
            if (m_exclusiveAlarmSrv == null)
                return true;
            return m_exclusiveAlarmSrv.SerialNumber == oAlarm.ServerGUID;
        }

        private bool HasExclusiveAlarmServer()
        {
            return m_exclusiveAlarmSrv != null;
        }

        /// <summary>
        /// A user close only hides the form. Closes for other reasons, such as application exit, go
        /// ahead normally.
        /// </summary>
        private void FrmAlarmsNew_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason != CloseReason.UserClosing)
                return;

            // Cancelling keeps the form instance and its timers alive for the next Display call.
            e.Cancel = true;
            Form ownerForm = Owner;
            if(ownerForm != null)
                ownerForm.Activate();
            Hide();            
            // Hiding also drops the exclusive filter and stops taskbar flashing, so the next show
            // starts unfiltered.
            RemoveExclusiveAlarmServer();
            StopTaskBarFlashing();
        }

        /// <summary>
        /// Rebuilds the lower grid from the manager's current suppressions. It turns the cleanup
        /// timer on if any entry has an end time, then sets the flash state from whether a relevant
        /// suppression exists.
        /// </summary>
        private void PopulateSuppressedAlarms()
        {
            bool hasExpiration = false;
            // The grid is cleared even when there is no manager, so it ends up empty in that case.
            dataGridSuppressedAlarms.ClearAllAlarms();
            if (AlarmManager != null)
            {
                foreach (ATLALARMSLib.Alarm oSuppressAlarm in SuppressedAlarmCollection)
                {
                    // Entries no longer reported as suppressed, for example expired ones, are left
                    // out; TmrCleanupSuppressions_Tick removes them from the manager.
                    if (AlarmManager.IsAlarmSuppressed(oSuppressAlarm.MetaData))
                    {
                        // EndTime 0 means no expiry; any positive end time is enough to keep the
                        // cleanup timer running.
                        if ((double) oSuppressAlarm.EndTime > 0)
                            hasExpiration = true;
                        UpdateServerMetaData(oSuppressAlarm);
                        DataRow drNewRowSet = dataGridSuppressedAlarms.CreateNewDataRow();
                        string[] values = oSuppressAlarm.GridString.Split('\t');
                        drNewRowSet["Site Name"] = values[1]; //site name
                        drNewRowSet["Alarm Type"] = values[2]; //Alarm Type
                        drNewRowSet["Alarm Input"] = values[3]; //Alarm
                        drNewRowSet["Expiration"] = values[6];
                        drNewRowSet["key"] = oSuppressAlarm.Key;
                        drNewRowSet["value"] = (ATLALARMSLib.IGridItem) oSuppressAlarm;
                        drNewRowSet["serverguid"] = oSuppressAlarm.ServerGUID;
                        dataGridSuppressedAlarms.AddDataRow(drNewRowSet, oSuppressAlarm.Key);
                    }
                }
            }

            // The cleanup timer keeps its last interval; its tick recomputes the interval to the
            // nearest expiry.
            tmrCleanupSuppressions.Enabled = hasExpiration;

            bool isSupAlarmFound = false;
            // With an exclusive server only that server's suppressions count, because the grid's
            // collection may also hold other servers' rules.
            if (HasExclusiveAlarmServer())
            {                
                foreach (ATLALARMSLib.Alarm item in this.dataGridSuppressedAlarms.AlarmCollection)
                {
                    if (NeedToHandleAlarm(item))
                    {
                        isSupAlarmFound = true;
                        break;
                    }
                }
            }
            else
            {
                isSupAlarmFound = this.dataGridSuppressedAlarms.GridControl.Rows.Count > 0;
            }
            
            FlashSuppressedAlarms(isSupAlarmFound);
        }

        /// <summary>
        /// Flashing is done by the one-second tick handler. Turning it off stops the timer and sets
        /// the container's fore color back to the theme's normal color.
        /// </summary>
        private void FlashSuppressedAlarms(bool bFlash)
        {
            if (bFlash)
            {
                tmrFlashSuppressedAlarms.Enabled = true;
            }
            else
            {
                // Even when the timer stops on a red tick, this resets the color.
                tmrFlashSuppressedAlarms.Enabled = false;
                //Remove the red color
                cfSuppressedAlarms.ForeColor = NormalForeColor();
            }
        }

        /// <summary>
        /// The light theme uses the system window text color; other themes use a light grey.
        /// </summary>
        private Color NormalForeColor()
        {
            return VigilThemeManager.CurrentTheme == VigilTheme.Light? SystemColors.WindowText : Color.FromArgb(230, 230, 230);
        }

        private void DataGridAlarms_GridSelectionChanged(object sender, EventArgs e)
        {
            UpdateToolbarUI();
        }

        /// <summary>
        /// Sets every toolbar button's enabled state from the two grids' selections and contents,
        /// then starts or stops taskbar flashing while the form is visible.
        /// </summary>
        private void UpdateToolbarUI()
        {            
            bool bNeedAck = false;
            bool showPlayback = false;
            bool bEnableButtons = dataGridAlarms.GridControl.SelectedRows.Count > 0;
            string serverGuid = string.Empty;
            
            // Check if we can acknowledge the selecting alarms            
            foreach (ATLALARMSLib.Alarm oAlarm in dataGridAlarms.SelectedAlarmCollection)
            {
                if (!oAlarm.Acknowledged)
                    bNeedAck = true;

                // Server GUID and camera check come from the grid's current alarm, not from the
                // loop variable, so they reflect one alarm no matter how many are selected.
                var firstOAlarm = dataGridAlarms.CurrentAlarm as ATLALARMSLib.Alarm;
                if(firstOAlarm != null)
                {
                    serverGuid = firstOAlarm.ServerGUID;
                    if (firstOAlarm.CameraNumbers.Length > 0)
                        showPlayback = true;
                }
                // The loop stops once both flags are known to be true, since they can only change
                // from false to true.
                if (bNeedAck && showPlayback)
                    break;
            }

            acknowledge.Enabled = (bEnableButtons && bNeedAck);
            acknowledgeAll.Enabled = dataGridAlarms.HasUnacknowledgedAlarm;
            clearSelected.Enabled = bEnableButtons;
            clearAll.Enabled = dataGridAlarms.GridControl.Rows.Count > 0;
            suppress.Enabled = bEnableButtons;
            // Live and playback need selected rows, a current alarm with cameras and a permission
            // check for that alarm's server.
            live.Enabled = (bEnableButtons && (showPlayback && dataGridAlarms.GetCurrentPermission(61, serverGuid)));
            playback.Enabled = (bEnableButtons && (showPlayback && dataGridAlarms.GetCurrentPermission(60, serverGuid)));
            // Notes require exactly one selected alarm and a server that supports notes.
            notes.Enabled = dataGridAlarms.SelectedAlarmCollection.Count == 1 && (AlarmNotes.NotesSupported(DVRServers.GetServerByRemoteGUID(serverGuid)));
            // Previous is disabled on the first row and next on the last row, so PlaybackPrevAlarm
            // and PlaybackNextAlarm are reached only with a valid neighbour.
            if (dataGridAlarms.SelectedAlarmCollection.Count == 1)
            {
                int selRowIdx = dataGridAlarms.GridControl.SelectedRows[0].Index;
                prevAlarm.Enabled = (bEnableButtons && (showPlayback && dataGridAlarms.GetCurrentPermission(60, serverGuid)) && selRowIdx > 0);
                nextAlarm.Enabled = (bEnableButtons && (showPlayback && dataGridAlarms.GetCurrentPermission(60, serverGuid)) && selRowIdx < dataGridAlarms.AlarmCollection.Count - 1);
            }
            else
            {
                prevAlarm.Enabled = false;
                nextAlarm.Enabled = false;
            }

            // Edit needs exactly one selected suppression, delete needs at least one, and
            // delete-all needs any row.
            editSupressedAlarm.Enabled = dataGridSuppressedAlarms.GridControl.SelectedRows.Count == 1;
            deleteSuppressedAlarm.Enabled = dataGridSuppressedAlarms.GridControl.SelectedRows.Count > 0;
            deleteAllSuppressedAlarm.Enabled = dataGridSuppressedAlarms.GridControl.Rows.Count > 0;

            // Only a visible form affects the taskbar; a hidden form neither starts nor stops
            // flashing here.
            if (Visible)
            {
                FlashTaskBar();
            }
        }

        /// <summary>
        /// Flashes the main form's taskbar button, not this window's, for as long as any alarm is
        /// unacknowledged; otherwise it sends the stop request.
        /// </summary>
        private void FlashTaskBar()
        {
            Win32.FLASHWINFO fInfo = new Win32.FLASHWINFO();
            fInfo.cbSize = Marshal.SizeOf(fInfo);
            fInfo.hWnd = Program.MainForm.Handle.ToInt32(); // Handle to main form
            fInfo.dwFlags = 0; // Stop flashing
            fInfo.dwTimeout = 1000; // Make flashing interval 1000 millseconds = 1 second
            fInfo.uCount = 0;
            if (dataGridAlarms.HasUnacknowledgedAlarm)
            {
                 fInfo.uCount = -1; // Flash as long as possible
                 fInfo.dwFlags = 6; // Start flashing (set dwFlags = FLASHW_TRAY | FLASHW_TIMER)
            }

            // flash the taskbar button     
            Win32.FlashWindowEx(ref fInfo);
        }

        /// <summary>
        /// Sends the same stop request FlashTaskBar uses when nothing is unacknowledged, without
        /// checking alarm state.
        /// </summary>
        private void StopTaskBarFlashing()
        {                                
            Win32.FLASHWINFO fInfo = new Win32.FLASHWINFO();
            fInfo.cbSize = Marshal.SizeOf(fInfo);
            fInfo.hWnd = Program.MainForm.Handle.ToInt32(); // Handle to main form
            fInfo.dwFlags = 0; // Stop flashing
            fInfo.dwTimeout = 1000; // Make flashing interval 1000 millseconds = 1 second
            fInfo.uCount = 0;

            // stop flashing the taskbar button     
            Win32.FlashWindowEx(ref fInfo);
        }

        /// <summary>
        /// Acknowledges queued alarms whose dwell has passed, then keeps the timer running while
        /// any are still queued.
        /// </summary>
        private void TmrAutoAck_Tick(object sender, EventArgs e)
        {
            // With a 30-second dwell and a tick at 10:00:40, the cutoff is 10:00:10, so an alarm
            // queued at 10:00:05 is acknowledged and one queued at 10:00:20 waits.
            var dtAck = DateTime.Now.AddSeconds(-AutoAckAlarmDwell);

            // Iterating over a copy lets the dictionaries change while alarms are acknowledged
            // without breaking the loop.
            foreach (ATLALARMSLib.Alarm oAlarm in new Dictionary<string, ATLALARMSLib.Alarm>(this.m_colAutoAckAlarms).Values.Where(oAlarm => m_colAutoAckAlarmsTimeStamp[oAlarm.Key] <= dtAck))
            {
                AcknowledgeAlarm((ATLALARMSLib.IGridItem)oAlarm);
            }

            // Entries leave the dictionary only through DataGridAlarms_RemoveAutoAckAlarm, so the
            // timer stays on until the grid reports their removal.
            this.tmrAutoAck.Enabled = this.m_colAutoAckAlarms.Count > 0;
        }

        /// <summary>
        /// Removes the key from both auto-acknowledge dictionaries; a missing key is ignored.
        /// </summary>
        private void DataGridAlarms_RemoveAutoAckAlarm(object sender, AlarmGrid.AlarmEventArgs e)
        {
            if (m_colAutoAckAlarms.ContainsKey(e.AlarmKey))
            {
                m_colAutoAckAlarms.Remove(e.AlarmKey);
            }

            if (m_colAutoAckAlarmsTimeStamp.ContainsKey(e.AlarmKey))
            {
                m_colAutoAckAlarmsTimeStamp.Remove(e.AlarmKey);
            }
        }

        private void DataGridSuppressedAlarms_GridSelectionChanged(object sender, EventArgs e)
        {
            UpdateToolbarUI();
        }

        /// <summary>
        /// Removes suppressions through the manager, then notifies listeners and rebuilds the lower
        /// grid. Nothing happens without a manager.
        /// </summary>
        private void DeleteSuppression(bool bDeleteAll)
        {
            if (m_oAlarmManager != null)
            {
                if (bDeleteAll)
                {
                    // With an exclusive server, delete-all removes only that server's rules and
                    // leaves the others in place.
                    if (HasExclusiveAlarmServer())
                    {
                        foreach (var item in this.SuppressedAlarmCollection)
                        {
                            if (NeedToHandleAlarm(item))
                                m_oAlarmManager.UnsuppressAlarm(item.AlarmType, item.AlarmInput, item.ServerGUID);
                        }
                    }
                    else
                    {
                        // Without an exclusive server, every suppression in the manager is cleared
                        // in one call.
                        m_oAlarmManager.ClearSuppressedAlarms();
                    }
                }
                else
                {
                    foreach (ATLALARMSLib.Alarm oAlarm in dataGridSuppressedAlarms.SelectedAlarmCollection)
                    {
                        m_oAlarmManager.UnsuppressAlarm(oAlarm.AlarmType, oAlarm.AlarmInput, oAlarm.ServerGUID);
                    }
                }

                SuppressionMetaDataChanged?.Invoke();
                PopulateSuppressedAlarms();

            }
        }        

        /// <summary>
        /// Alternates the suppressed-alarms label between red and the normal color each second; the
        /// toolbar and grid are kept at the normal color.
        /// </summary>
        private void TmrFlashSuppressedAlarms_Tick(object sender, EventArgs e)
        {            
            Color RedColor = VigilThemeManager.CurrentTheme != VigilTheme.Light ? Color.FromArgb(243, 139, 118) : Color.Red;

            // The counter goes 1, 0, 1, 0, so odd ticks paint red and even ticks paint the normal
            // color.
            i_tmrFlashSuppressedAlarms_Tick++;
            i_tmrFlashSuppressedAlarms_Tick = i_tmrFlashSuppressedAlarms_Tick % 2;
           
            this.lblSuppressedAlarms.ForeColor = ColorTranslator.FromOle(i_tmrFlashSuppressedAlarms_Tick != 0 ? ColorTranslator.ToOle(RedColor) : ColorTranslator.ToOle(NormalForeColor()));

            // Only the label flashes; these two are reset on every tick.
            this.tbrSuppressedAlarms.ForeColor = NormalForeColor();
            this.dataGridSuppressedAlarms.ForeColor = NormalForeColor();
        }

        /// <summary>
        /// Unsuppresses expired entries and reschedules itself for the nearest remaining end time.
        /// If anything expired, it notifies listeners and rebuilds the lower grid.
        /// </summary>
        private void TmrCleanupSuppressions_Tick(object sender, EventArgs e)
        {
            decimal nextExpiringSuppression = 0;
            bool hasExpiredSuppression = false;

            if (m_oAlarmManager != null)
            {
                foreach (ATLALARMSLib.Alarm oSuppressAlarm in SuppressedAlarmCollection)
                {
                    // Entries the manager still reports as suppressed are candidates for the next
                    // wake-up; the rest are removed from the manager below.
                    if (m_oAlarmManager.IsAlarmSuppressed(oSuppressAlarm.MetaData))
                    {
                        // Finds the smallest positive EndTime; 0 on the accumulator means none has
                        // been found yet.
                        if(oSuppressAlarm.EndTime > 0 && (nextExpiringSuppression == 0 || oSuppressAlarm.EndTime < nextExpiringSuppression))
                        {
                            nextExpiringSuppression = oSuppressAlarm.EndTime;
                        }
                    }
                    else
                    {
                        // The loop can remove entries safely because SuppressedAlarmCollection
                        // returns a fresh list.
                        m_oAlarmManager.UnsuppressAlarm(oSuppressAlarm.AlarmType, oSuppressAlarm.AlarmInput, oSuppressAlarm.ServerGUID);
                        hasExpiredSuppression = true;
                    }
                }
            }

            // The timer is stopped first, so it stays off unless a future expiry is found.
            tmrCleanupSuppressions.Enabled = false;
            if (nextExpiringSuppression > 0)
            {
                // Milliseconds to the next expiry, clamped to 10..60000: 90 s away gives 60000,
                // 250 ms gives 250, and a time already passed gives 10.
                tmrCleanupSuppressions.Interval = (int)Math.Max(10,
                    Math.Min(60000, nextExpiringSuppression - DateTime.UtcNow.ToFileTime() / 10000));
                tmrCleanupSuppressions.Enabled = true;
            }

            // The lower grid is rebuilt only if something expired; rebuilding re-enables the timer
            // if end times remain.
            if (hasExpiredSuppression)
            {
                SuppressionMetaDataChanged?.Invoke();
                PopulateSuppressedAlarms();
            }
        }        

        /// <summary>
        /// Enables every menu item and then disables previous on the first row and next on the last
        /// row. The Opening handler raised by Show then sets the other items' states.
        /// </summary>
        private void DataGridAlarms_CellRightButtonClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            //enable all items
            this.contextMenuAlarm.Items.Cast<ToolStripItem>().ToList().ForEach(item => item.Enabled = true);
            // Items are matched by localized caption, which equals the toolbar text copied in
            // GenerateContextMenu.
            if (dataGridAlarms.GridControl.SelectedRows[0].Index == 0)
            {
                this.contextMenuAlarm.Items.Cast<ToolStripItem>().First(i => i.Text.Equals(Languages.GetLanString("IDS_PREV_ALARM"))).Enabled = false;
            }
            if(dataGridAlarms.GridControl.SelectedRows[0].Index == dataGridAlarms.GridControl.RowCount - 1)
            {
                this.contextMenuAlarm.Items.Cast<ToolStripItem>().First(i => i.Text.Equals(Languages.GetLanString("IDS_NEXT_ALARM"))).Enabled = false;
            }
            // The menu appears at the screen cursor position, not relative to the clicked cell.
            this.contextMenuAlarm.Show(Cursor.Position.X, Cursor.Position.Y);
        }

        private void DataGridSuppressedAlarms_CellRightButtonClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            this.contextMenuSuppressedAlarm.Show(Cursor.Position.X, Cursor.Position.Y);
        }

        /// <summary>
        /// Repeats UpdateToolbarUI's rules for the menu items, found by the toolbar item Names
        /// copied into the menu.
        /// </summary>
        private void ContextMenuAlarm_Opening(object sender, CancelEventArgs e)
        {
            bool bNeedAck = false;
            bool showPlayback = false;
            bool bEnableButtons = dataGridAlarms.GridControl.SelectedRows.Count > 0;
            string serverGuid = string.Empty;
            // Check if we can acknowledge the selecting alarms            
            foreach (ATLALARMSLib.Alarm oAlarm in dataGridAlarms.SelectedAlarmCollection)
            {
                if (!oAlarm.Acknowledged)
                    bNeedAck = true;

                var firstOAlarm = dataGridAlarms.CurrentAlarm as ATLALARMSLib.Alarm;
                if (firstOAlarm != null)
                {
                    serverGuid = firstOAlarm.ServerGUID;
                    if (firstOAlarm.CameraNumbers.Length > 0)
                        showPlayback = true;
                }
                if (bNeedAck && showPlayback)
                    break;
            }

            contextMenuAlarm.Items[acknowledge.Name].Enabled = (bEnableButtons && bNeedAck);
            contextMenuAlarm.Items[acknowledgeAll.Name].Enabled = dataGridAlarms.HasUnacknowledgedAlarm;
            contextMenuAlarm.Items[clearSelected.Name].Enabled = bEnableButtons;
            contextMenuAlarm.Items[clearAll.Name].Enabled = dataGridAlarms.GridControl.Rows.Count > 0;
            contextMenuAlarm.Items[suppress.Name].Enabled = bEnableButtons;
            contextMenuAlarm.Items[live.Name].Enabled = (bEnableButtons && (showPlayback && dataGridAlarms.GetCurrentPermission(61, serverGuid)));
            contextMenuAlarm.Items[playback.Name].Enabled = (bEnableButtons && (showPlayback && dataGridAlarms.GetCurrentPermission(60, serverGuid)));
            // Notes copies the toolbar button's state, which UpdateToolbarUI last computed.
            contextMenuAlarm.Items[notes.Name].Enabled = this.tbrAlarm.Items[notes.Name].Enabled;
            // Save is enabled only for a single selected alarm that has a thumbnail.
            contextMenuAlarm.Items["save"].Enabled = dataGridAlarms.GridControl.SelectedRows.Count == 1 && dataGridAlarms.HasThumbnail(dataGridAlarms.CurrentAlarm.Key);
            
            // Without this permission for the current alarm's server, the save entry is hidden
            // rather than disabled.
            contextMenuAlarm.Items["save"].Visible = dataGridAlarms.GetCurrentPermission(70, serverGuid);
        }

        /// <summary>
        /// Sets the suppression menu's edit, delete and delete-all states with the same rules as
        /// the toolbar.
        /// </summary>
        private void ContextMenuSuppressedAlarm_Opening(object sender, CancelEventArgs e)
        {            
            contextMenuSuppressedAlarm.Items[editSupressedAlarm.Name].Enabled = dataGridSuppressedAlarms.GridControl.SelectedRows.Count == 1;
            contextMenuSuppressedAlarm.Items[deleteSuppressedAlarm.Name].Enabled = dataGridSuppressedAlarms.GridControl.SelectedRows.Count > 0;
            contextMenuSuppressedAlarm.Items[deleteAllSuppressedAlarm.Name].Enabled = dataGridSuppressedAlarms.GridControl.Rows.Count > 0; ;
        }

        /// <summary>
        /// Exports the current alarm's thumbnail as JPEG to each chosen destination and burns the
        /// CD/DVD targets in one batch. Any exception is shown as a message rather than thrown.
        /// </summary>
        private void SaveThumbnail()
        {
            try
            {
                CDestinationChooser oDestChooser = new CDestinationChooser();
                DestinationChooserHelper.SetupDestinationBase(oDestChooser);

                // The check covers the whole grid and runs after the chooser is set up but before
                // it is shown.
                if (dataGridAlarms.GridControl.RowCount == 0)
                {
                    VigilMessageBox.Show(Languages.GetLanString("IDS_NODATAEXPORT"), Languages.GetLanString("IDS_NODATA"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // Need to do it this way because when the form is passed in 
                // it will make the form visible on exit of the dialog
                oDestChooser.OwnerWindow = null;

                oDestChooser.CurrentTime = DateTime.Now.ToString();
                
                var destSettings = VIGILClient.ClientSettings.SettingsManager.GetSettingInstance<VIGILClient.ClientSettings.DestinationsSettings>();
                oDestChooser.OtherDestinationAvailable = (bool)destSettings.EnableOtherDestination;

                eExportType exportType = eExportType.eEXPORT_JPEG;

                // If the user cancels the chooser, nothing is written and no message appears.
                if (oDestChooser.ChooseDestinations(exportType))    // Get export destination
                {
                    // Get the export files
                    List<string> sExportedFileNames = oDestChooser.SelectedFullFileNames;
                    List<CDestination> destinations = oDestChooser.SelectedDestinations;
                    if (sExportedFileNames.Count > 0)
                    {                        
                        bool DVD = false;
                        // File names and destinations are read by the same index, so the two lists
                        // are used in parallel.
                        for (int i = 0; i < sExportedFileNames.Count; i++)
                        {
                            string sExportedFileName = sExportedFileNames[i];
                            dataGridAlarms.SaveCurrentThumbnail(sExportedFileName);                            
                            // Burn to CD/DVD
                            if (destinations[i].DriveType == DestinationDriveType.eCDR_DVDR)
                            {
                                DVD = true;
                            }
                        }

                        // Burning starts only after all files are written. If no recorder is
                        // available, a warning is shown and the files stay where they were
                        // written.
                        if (DVD)
                        {
                            CCD_DVDBurner oCDDVDWriter = new CCD_DVDBurner();
                            if (oCDDVDWriter.RecordersAreAvailable)
                            {
                                List<CDestination> CDdestinations = new List<CDestination>();
                                for (int i = 0; i < sExportedFileNames.Count; i++)
                                {
                                    if (destinations[i].DriveType == DestinationDriveType.eCDR_DVDR)
                                        CDdestinations.Add(destinations[i]);
                                }
                                oCDDVDWriter.Burn(CDdestinations);
                            }
                            else
                            {
                                VigilMessageBox.Show(Languages.GetLanString("IDS_NO_RECORDERS_AVAILABLE"), Languages.GetLanString("IDS_ERREXPORT"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }

                        // The completion message appears after any burn attempt, including when
                        // recorders were missing.
                        VigilMessageBox.Show(Languages.GetLanString("IDS_EXPORTCOMPLETE"), Languages.GetLanString("IDS_EXPORTCOMPLETE"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }                        
                }
            }
            catch (Exception ex)
            {
                // The exception text is shown under the save-error title.
                VigilMessageBox.Show(ex.Message, Languages.GetLanString("IDS_ERRSAVE"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void DataGridAlarms_AlarmAcknowledged()
        {            
            UpdateToolbarUI();
        }

        private void TmrBeepTimer_Tick(object sender, EventArgs e)
        {
            BeepVoice();
        }

        /// <summary>
        /// Lower priority numbers pass the test; with a limit of 3, an unacknowledged alarm of
        /// priority 2 counts and one of priority 5 does not. It checks AllAlarms, not only the
        /// selected rows.
        /// </summary>
        private bool HasUnacknowledgedAlarm(int minPriority)
        {
           foreach(ATLALARMSLib.Alarm alarm in  this.dataGridAlarms.AllAlarms)
            {
                if(!alarm.Acknowledged && alarm.Priority <= minPriority)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Called every second by tmrBeepTimer. While the form is visible and a qualifying alarm is
        /// unacknowledged, it either beeps on each tick or starts the wave file once; otherwise it
        /// stops a playing wave.
        /// </summary>
        private void BeepVoice()
        {
            // The priority limit is read from the alarm settings on every tick, so a change
            // applies from the next second.
            if (Visible && HasUnacknowledgedAlarm((int)VIGILClient.ClientSettings.SettingsManager.GetSettingInstance<VIGILClient.ClientSettings.AlarmsSettings>().AudioNotifyInboundAlarmsMinPriority))
            {
                if (AudioOnInBoundAlarm)
                {
                    if (SystemBeepOnAlarm)
                    {
                        // The system beep repeats on every tick while the condition holds.
                        Win32.BeepEx(1000, 250);
                    }
                    else
                    {
                        // The wave loops on its own once started, so later ticks skip it.
                        if (!m_bWavePlaying)
                        {
                            soundPlayer.SoundLocation = AlarmWaveFile;
                            try
                            {
                                soundPlayer.PlayLooping();
                                m_bWavePlaying = true;
                            }
                            catch
                            {
                                // If the wave fails to play, for example because the file is
                                // missing, the form switches to the system beep for later ticks.
                                SystemBeepOnAlarm = true;
                            }
                        }
                    }
                }
            }
            else
            {
                // Reached when the form is hidden or nothing qualifies; this also covers the case
                // where audio was turned off while the wave was playing.
                if (m_bWavePlaying)
                {
                    soundPlayer.Stop();
                    m_bWavePlaying = false;
                }
            }
        }

        /// <summary>
        /// The splitter position saved at the last collapse; 0 means none is saved yet.
        /// </summary>
        private int CollapseDistance { get; set; }

        /// <summary>
        /// Toggles the lower pane. Expanding restores the saved splitter position, or half the
        /// client height, and frees the splitter. Collapsing saves the position, pins the splitter
        /// near the bottom and fixes it.
        /// </summary>
        private void BtnCollapse_Click(object sender, EventArgs e)
        {
            if (_collapsed)
            {
                _collapsed = false;
                btnCollapse.ImageIndex = 0;
                // With a client height of 461 and nothing saved, the first expand places the
                // splitter at 230.
                splitContainer.SplitterDistance = (CollapseDistance == 0)
                    ? ClientSize.Height / 2
                    : CollapseDistance;
                splitContainer.IsSplitterFixed = false;
            }
            else
            {
                _collapsed = true;
                btnCollapse.ImageIndex = 1;
                // The position is saved before the splitter moves, so the next expand returns to
                // it.
                CollapseDistance = splitContainer.SplitterDistance;
                splitContainer.SplitterDistance = CollapseFixedDistance();
                splitContainer.IsSplitterFixed = true;
            }
        }

        /// <summary>
        /// Keeps 20 pixels below the splitter for the suppressed pane's header row.
        /// </summary>
        private int CollapseFixedDistance()
        {
            return ClientSize.Height - 20;
        }

        /// <summary>
        /// Opens the edit dialog only for a double-click on a real cell while exactly one
        /// suppression is selected; header clicks have a negative index.
        /// </summary>
        private void DataGridSuppressedAlarms_CellDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex >= 0 && e.RowIndex >= 0)
            {
                if (dataGridSuppressedAlarms.SelectedAlarmCollection.Count == 1)
                {
                    AddEditSuppression((ATLALARMSLib.Alarm)dataGridSuppressedAlarms.SelectedAlarmCollection[0]);
                }
            }
        }

        /// <summary>
        /// One-shot: the 50 ms tick stops its own timer and finishes the bind. It then selects the
        /// pending alarm, ends the bind-pending state and restores the cursor set by Display or
        /// FilterServer.
        /// </summary>
        private void TimerBinding_Tick(object sender, EventArgs e)
        {
            // Stopping first keeps a slow BindingData from being entered again by another tick.
            this.timerBinding.Enabled = false;
           
            this.dataGridAlarms.BindingData(true);

            if(alarmToSelectOnDisplay != null)
            {
                dataGridAlarms.SelectAlarm(alarmToSelectOnDisplay);
                alarmToSelectOnDisplay = null;
            }

            // After this, NewAlarm no longer pauses or re-enables the binding timer.
            StartCheckBounchAlarm = false;
            this.Cursor = Cursors.Default;
            
        }

        /// <summary>
        /// While expanded, fixing the splitter on mouse-down disables the built-in drag, so
        /// SplitContainer_MouseMove moves it by hand and SplitContainer_MouseUp frees it again.
        /// </summary>
        private void SplitContainer_MouseDown(object sender, MouseEventArgs e)
        {
            //allow the split container control on the panel to be moved
            if (!_collapsed)
            {
                ((SplitContainer)sender).IsSplitterFixed = true;
            }
        }

        private void SplitContainer_MouseUp(object sender, MouseEventArgs e)
        {
            if (!_collapsed)
            {
                ((SplitContainer)sender).IsSplitterFixed = false;
            }
        }

        /// <summary>
        /// Moves the splitter to the mouse position during a left-button drag started in
        /// SplitContainer_MouseDown. Positions at or beyond the container's edges are ignored. When
        /// collapsed, the splitter stays fixed and this does nothing.
        /// </summary>
        private void SplitContainer_MouseMove(object sender, MouseEventArgs e)
        {
            SplitContainer splitcontroller = ((SplitContainer)sender);
            //don't make the splitter move if the alarms pane is minimized
            if (splitcontroller.IsSplitterFixed && !_collapsed)
            {
                if (e.Button.Equals(MouseButtons.Left))
                {
                    if (splitcontroller.Orientation.Equals(Orientation.Vertical))
                    {
                        if (e.X > 0 && e.X < ((SplitContainer)sender).Width)
                        {
                            System.Windows.Forms.Cursor.Current = Cursors.NoMoveHoriz;
                            splitcontroller.SplitterDistance = e.X;
                            splitcontroller.Refresh();
                        }
                    }
                    else
                    {
                        if (e.Y > 0 && e.Y < splitcontroller.Height)
                        {
                            // With horizontal orientation the mouse Y becomes the height of the
                            // upper pane.
                            splitcontroller.SplitterDistance = e.Y;
                            splitcontroller.Refresh();
                        }
                    }
                }
                else
                {
                    // A move without the left button means the drag has ended, so the splitter is
                    // freed.
                    splitcontroller.IsSplitterFixed = false;
                }
            }
        }

        /// <summary>
        /// Keeps a collapsed pane pinned to the bottom as the form resizes.
        /// </summary>
        private void FrmAlarms_Resize(object sender, EventArgs e)
        {
            // Skips values of 0 or less, which occur when the client area is 20 pixels tall or
            // less, for example while minimized.
            if (_collapsed && CollapseFixedDistance() > 0)
            {
                splitContainer.SplitterDistance = CollapseFixedDistance();
            }
        }

        #endregion

        #region External methods

        public void RefreshSitemapAlarms()
        {
            this.dataGridAlarms.RefreshSitemapAlarms();
        }

        /// <summary>
        /// Makes the server exclusive, picks the first alarm in the grid with that input and
        /// acknowledgement state, and displays the form with that alarm queued for selection. It
        /// returns the alarm, or null if none matched.
        /// </summary>
        public ATLALARMSLib.IAlarm SelectAlarmByInput(CServer server, int input, bool acknowledged)
        {
            AddExculsiveAlarmServer(server);
            // The search reads AlarmCollection after the filter is set but before the new bind
            // finishes.
            var alarm = this.dataGridAlarms.AlarmCollection.Cast<ATLALARMSLib.IAlarm>().FirstOrDefault(a => a.AlarmInput == input && a.Acknowledged == acknowledged);
            // A newly applied filter restarts the binding timer, so Display leaves the selection
            // to TimerBinding_Tick. If the server was already exclusive and no bind is pending,
            // Display selects it immediately.
            this.alarmToSelectOnDisplay = alarm;
            Display();
            return alarm;
        }
        
        /// <summary>
        /// Same as SelectAlarmByInput, but matches the first alarm that includes the camera.
        /// </summary>
        public ATLALARMSLib.IAlarm SelectAlarmByCamera(CServer server, int camera, bool acknowledged)
        {
            AddExculsiveAlarmServer(server);
            // Matching uses IncludesCamera, so an alarm covering several cameras matches any of
            // them.
            var alarm = this.dataGridAlarms.AlarmCollection.Cast<ATLALARMSLib.IAlarm>().FirstOrDefault(a => a.IncludesCamera(camera) && a.Acknowledged == acknowledged);

            this.alarmToSelectOnDisplay = alarm;
            Display();
            return alarm;
        }

        public void ClearAlarmsByInput(CServer server, int input)
        {
            this.dataGridAlarms.ClearAlarmsByInput(server, input);
        }

        public void ClearAlarmsByCamera(CServer server, int camera)
        {
            this.dataGridAlarms.ClearAlarmsByCamera(server, camera);
        }

        public void AckAlarmsByInput(CServer server, int input)
        {
            this.dataGridAlarms.AckAlarmsByInput(server, input);
        }

        public void AckAlarmsByCamera(CServer server, int camera)
        {
            this.dataGridAlarms.AckAlarmsByCamera(server, camera);
        }

        /// <summary>
        /// Plays back the first of the server's alarms with the given input, which acknowledges it
        /// and minimizes the form. If none matches, nothing happens.
        /// </summary>
        public void PlaybackAlarmByInput(CServer server, int input)
        {
            // Only the first match is played, even if several alarms share the input.
            var alarm = this.dataGridAlarms.GetServerAlarms(server).FirstOrDefault(a => a.AlarmInput == input);
            if(alarm != null)
            {
                PlayFootage(EnumFootageType.ePlayback, new List<ATLALARMSLib.IGridItem>() { (ATLALARMSLib.IGridItem)alarm });
            }
        }

        public void PlaybackAlarmByCamera(CServer server, int camera)
        {
            var alarm = this.dataGridAlarms.GetServerAlarms(server).FirstOrDefault(a => a.IncludesCamera(camera));
            if (alarm != null)
            {
                PlayFootage(EnumFootageType.ePlayback, new List<ATLALARMSLib.IGridItem>() { (ATLALARMSLib.IGridItem)alarm });
            }
        }

        #endregion

        /// <summary>
        /// Centers on the owner when there is one and it is not minimized; otherwise centers on the
        /// screen.
        /// </summary>
        private void FrmAlarms_Load(object sender, EventArgs e)
        {
            if(Owner != null && Owner.WindowState != FormWindowState.Minimized)
            {
                CenterToParent();
            }
            else
            {
                CenterToScreen();
            }
        }

        /// <summary>
        /// Opens the notes dialog for the current alarm and rebuilds its grid row when the dialog
        /// reports a change.
        /// </summary>
        private void ShowNotes()
        {
            var alarm = this.dataGridAlarms.CurrentAlarm as ATLALARMSLib.Alarm;
            if (AlarmNotes.ShowNotes(alarm, this))
            {
                // Re-rendering through UpdateAlarmGrid puts the new notes text into the row's
                // Notes column.
                UpdateAlarmGrid(alarm);
            }
        }

        /// <summary>
        /// Every 500 ms, waits until no live feed is loading and then replays the queued auto-live
        /// requests in order.
        /// </summary>
        private void tmrDeferredPlayFootageAutoLive_Tick(object sender, EventArgs e)
        {
            // The timer stays enabled, so the check repeats until loading finishes.
            if (LocalServices.LiveProvider.IsLoadingLiveFeed)
                return;

            tmrDeferredPlayFootageAutoLive.Enabled = false;
            // The count is taken before replay. A replayed request can find a feed loading again
            // and queue itself, and that new entry waits for a later tick instead of keeping this
            // loop running.
            int len = deferredPlayFootageAutoLives.Count;
            for (int i = 0; i < len; i++)
            {
                // Invoke runs each queued action synchronously on the UI thread before the next is
                // dequeued.
                Invoke(deferredPlayFootageAutoLives.Dequeue());
            }
        }
    }
}
