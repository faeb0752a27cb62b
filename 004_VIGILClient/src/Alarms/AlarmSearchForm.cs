/*
 * Provides a window for searching one DVR server's alarm history and listing the hits in an alarm
 * grid. SetServers builds the site list from logged-on servers that allow alarm reception.
 * Choosing a site refills the alarm-type list and turns off criteria the server cannot use. Each
 * criterion's checkbox enables its control, and CreateQueryAlarmCritera reads the enabled controls
 * and checked boxes into a query Alarm, which QueryToServer sends through AlarmManager. Results
 * are kept in AlarmSearchResult and shown MaxAlarms rows at a time, with prev and next paging
 * through GetPageFromCollection. When the user closes the window, it is hidden and cleared rather
 * than destroyed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ATLPARSERLib;
using ATLALARMSLib;
using ATLREQUESTLib;
using SettingsManager = VIGILClient.ClientSettings.SettingsManager;
using AlarmsSettings = VIGILClient.ClientSettings.AlarmsSettings;
using VigilCommon = VIGILClient.VIGILCom.VigilCommon;
using VIGILClient.VIGILCom;
using VIGILClient.VIGILCom.Common;
using VIGILClient.VIGILCom.VigilCommon;
using VIGILClient.VIGILCom.Helpers;
using Vigil.Core;
using Vigil.Gui;
using Vigil.Gui.Forms;
using Vigil.Settings;
using Vigil.Localization;
using Vigil.General;

namespace VIGILClient.Alarms;

/// <summary>
/// Derives from FormVigilBase and overrides its scaling and resource-string hooks.
/// </summary>
internal class AlarmSearchForm : FormVigilBase
{
    public bool ShowServerColumn = false;

    /// <summary>
    /// Page size for the results grid. At 0 or below, QueryToServer adds every result and leaves
    /// next disabled. GetPageFromCollection also divides by it to show page numbers.
    /// </summary>
    public int MaxAlarms = 0;

    private AlarmManager m_oAlarmManager;

    /// <summary>
    /// Every alarm returned by the last query. The grid shows at most one page of this list at a
    /// time.
    /// </summary>
    private List<Alarm> AlarmSearchResult;

    /// <summary>
    /// One-based number of the page shown. It is 1 after a search and 0 after ResetUI, and prev and
    /// next change it before GetPageFromCollection reads it.
    /// </summary>
    private int m_nCurrentPage;

    /// <summary>
    /// True when results remain beyond the page shown; it drives next.Enabled.
    /// </summary>
    private bool m_bNext;

    /// <summary>
    /// Server the current result list came from. It is set by each search, passed with footage
    /// requests and used for notes support checks.
    /// </summary>
    private VigilCommon.CServer _svrOfAlarmsList;

    private IContainer components;

    public ImageList ilsToolbarIcons;

    public ImageList ilsColumnSortIcons;

    public PictureBox picAlarms;

    private SplitContainer sp;

    private TableLayoutPanel tableLayoutResults;

    private AlarmGrid dataGridAlarms;

    private GroupBox groupBox1;

    public Vigil.Gui.Ctrl.VigilToolStrip tbrAlarms;

    private ToolStripButton live;

    private ToolStripButton playback;

    private ToolStripSeparator _tbrAlarms_Button3;

    private ToolStripButton prev;

    private ToolStripButton next;

    private Vigil.Gui.Ctrl.CustomDateTimePicker dtpToDate;

    private Vigil.Gui.Ctrl.CustomDateTimePicker dtpFromDate;

    private Vigil.Gui.Ctrl.VigilNumericUpDown udCameraNumber;

    private Vigil.Gui.Ctrl.VigilNumericUpDown udAlarmInput;

    private CheckBox chkCameraNumber;

    private CheckBox chkAlarmInput;

    private CheckBox chkAlarmType;

    private CheckBox chkTo;

    private CheckBox chkFrom;

    private CheckBox chkSite;

    public Button cmdReset;

    public Button cmdSearch;

    private Label cfSearchUI;

    private TableLayoutPanel tableLayoutLeft;

    private TableLayoutPanel tableLayoutSearch;

    private FlowLayoutPanel flowLayoutPanel2;

    private TableLayoutPanel tableLayoutRight;

    private FlowLayoutPanel flowLayoutPanel1;

    public StatusStrip sb;

    private ToolStripStatusLabel statusBar;

    public Vigil.Gui.Ctrl.VigilComboBox cboAlarmType;

    public Vigil.Gui.Ctrl.VigilComboBox cboSite;

    public Vigil.Gui.Ctrl.VigilComboBox cboStatus;

    private Vigil.Gui.Controls.VigilCheckBox chkPriority;

    private Vigil.Gui.Ctrl.VigilComboBox cmbPriority;

    private ContextMenuStrip contextMenuAlarm;

    private ToolStripMenuItem contextMenuAlarmNotes;

    private CheckBox chkNotes;

    private Vigil.Gui.Ctrl.VigilTextBox txtNotes;

    private ToolStripSeparator notesSep;

    private ToolStripButton notes;

    public delegate void LogonToServerHandler(VigilCommon.CServer srv, bool bShowLoginPrompt);

    /// <summary>
    /// Raised by the live and playback buttons with the selected alarms. Display attaches the main
    /// form's handler and a user close detaches it, so the main form listens only while the window
    /// is shown.
    /// </summary>
    public event ShowFootageHandler ShowFootage;

    /// <summary>
    /// Servers listed in the site combo. Each SetServers call rebuilds it and hands it to the grid.
    /// </summary>
    public VigilCommon.CServers DVRServers { get; private set; }

    /// <summary>
    /// The setter also passes the manager to the grid, so both use the same instance. QueryToServer
    /// calls through this property, so it must be set before a search.
    /// </summary>
    public AlarmManager AlarmManager
    {
        get
        {
            return m_oAlarmManager;
        }
        set
        {
            m_oAlarmManager = value;
            dataGridAlarms.AlarmManager = value;
        }
    }

    /// <summary>
    /// The grid's current alarm, or null when there is none or it is not an Alarm.
    /// </summary>
    private Alarm CurrentAlarm => dataGridAlarms.CurrentAlarm as Alarm;

    /// <summary>
    /// Builds the controls, fills the combos and default criteria, then applies the base form
    /// setup. The thumbnail cache goes in an AlarmSearchImages folder under the client's local data
    /// path. Its size comes from a current-user registry value that defaults to "1024"; stored text
    /// that is not a number leaves cacheSize at 0.
    /// </summary>
    public AlarmSearchForm()
    {
        InitializeComponent();
        InitializeUI();
        InitializeVigilForm(false, 120);
        // Selects "1", so int.Parse of cmbPriority.Text succeeds whenever priority is checked.
        cmbPriority.SelectedIndex = 0;
        string cacheFolder = Path.Combine(VigilClientDataPath.VigilClientLocalAppDataPath, "AlarmSearchImages");
        int.TryParse(CRegistry.ReadRegKey(Microsoft.Win32.RegistryHive.CurrentUser, "Software\\ZENLELIX Tech\\Vigil Client", "AlarmSearchImageFileCacheSize", "1024"), out var cacheSize);
        dataGridAlarms.InitThumbnailFileCache(cacheFolder, cacheSize);
    }

    /// <summary>
    /// After base scaling, the fixed top panel is resized to the criteria table's new preferred
    /// height so no criteria row is clipped.
    /// </summary>
    protected override void PerformCustomScaling(SizeF fontFactor, SizeF dpiFactor)
    {
        base.PerformCustomScaling(fontFactor, dpiFactor);
        sp.SplitterDistance = tableLayoutSearch.PreferredSize.Height;
    }

    /// <summary>
    /// Rebuilds the site list from cServers. A server is added once per serial number when it is
    /// logged on and grants ReceiveDVRAlarm. Old results are cleared, search is enabled only when
    /// at least one site is listed, and criteria are reset for the selected site. A null cServers
    /// leaves the list empty and the search button disabled.
    /// </summary>
    internal void SetServers(IEnumerable<VigilCommon.CServer> cServers, bool hasExclusiveAlarmServer)
    {
        DVRServers = new VigilCommon.CServers();
        cboSite.Items.Clear();
        if (cServers != null)
        {
            foreach (VigilCommon.CServer svr in cServers)
            {
                if (svr.LoggedOn)
                {
                    if (DVRServers.GetServerByRemoteGUID(svr.SerialNumber, false) == null && svr.HasPermission(Permissions.EnumPermission.ReceiveDVRAlarm))
                    {
                        DVRServers.AddServer(svr);
                        int index = cboSite.Items.Add(new ListComboBoxItemData<string, string>(svr.Description, svr.SerialNumber));
                        // A reference comparison with the main window's selected DVR decides which
                        // site starts selected.
                        if ((object)svr == Program.CurrentSelectedDVR)
                        {
                            cboSite.SelectedIndex = index;
                        }
                    }
                }
                else if (DVRServers.GetServerByRemoteGUID(svr.SerialNumber, false) != null)
                {
                    DVRServers.Remove(svr.GUID);
                }
            }
            // If the current DVR was not listed, the first site in the combo's sorted order is
            // selected.
            if (cboSite.Items.Count > 0 && cboSite.SelectedIndex < 0)
            {
                cboSite.SelectedIndex = 0;
            }
        }
        dataGridAlarms.DVRServers = DVRServers;
        dataGridAlarms.ClearAllAlarms();
        SetCaption(hasExclusiveAlarmServer);
        cmdSearch.Enabled = DVRServers.Count > 0;
        // Runs after the list is built, so dates can come from the selected server.
        ResetCriteria();
    }

    /// <summary>
    /// Both date pickers use the current culture's short date plus long time pattern, so times are
    /// shown to the second.
    /// </summary>
    private void InitializeUI()
    {
        cboStatus.Width = udAlarmInput.Width;
        AlarmSearchResult = new List<Alarm>();
        PopulateAlarmTypeCombo();
        PopulateStatusCombo();
        dataGridAlarms.GridMode = AlarmGrid.EnumGridMode.AlarmSearchMode;
        dtpFromDate.CustomFormat = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern + " " + CultureInfo.CurrentCulture.DateTimeFormat.LongTimePattern;
        dtpToDate.CustomFormat = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern + " " + CultureInfo.CurrentCulture.DateTimeFormat.LongTimePattern;
        ResetCriteria();
    }

    /// <summary>
    /// On the first show, or after a hide, shows the form owned by the main form and attaches its
    /// footage handler. Each of these pairs with the detach in FrmAlarmSearch_FormClosing, so the
    /// handler is not attached twice.
    /// </summary>
    public void Display()
    {
        if (!Visible)
        {
            Show(Program.MainForm);
            ShowFootage += Program.MainForm.ShowFootage;
        }
        if (WindowState == FormWindowState.Minimized)
        {
            WindowState = FormWindowState.Normal;
        }
        Activate();
    }

    /// <summary>
    /// Switches the alarm-input criterion between two ranges. For alarm-type data 2 the field
    /// accepts -1 to 0 and cboStatus stands in for it. Otherwise the field accepts 1 to 999 and is
    /// shown itself.
    /// </summary>
    private void CboAlarmType_SelectedIndexChanged(object eventSender, EventArgs eventArgs)
    {
        bool isMotion = ListComboBoxItemData<string, int>.GetCurrentSelectedData(cboAlarmType, 0) == 2;
        if (isMotion)
        {
            // The minimum is lowered first, then the value is clamped, then the maximum is
            // lowered, so Value stays inside the range throughout. For example, 5 becomes
            // Math.Min(0, Math.Max(-1, 5)) = 0 before Maximum drops to 0.
            udAlarmInput.Minimum = -1m;
            udAlarmInput.Value = Math.Min(0m, Math.Max(-1m, udAlarmInput.Value));
            udAlarmInput.Maximum = 0m;
        }
        else
        {
            // Mirrors the branch above: the maximum is raised first, the value is clamped, then
            // the minimum is raised. From -1 the value becomes Math.Min(999, Math.Max(1, -1)) = 1.
            udAlarmInput.Maximum = 999m;
            udAlarmInput.Value = Math.Min(999m, Math.Max(1m, udAlarmInput.Value));
            udAlarmInput.Minimum = 1m;
        }
        cboStatus.Visible = isMotion;
        udAlarmInput.Visible = !isMotion;
    }

    /// <summary>
    /// While the status combo is shown, its data (0 or -1) is copied into the hidden udAlarmInput,
    /// which carries the status into CreateQueryAlarmCritera.
    /// </summary>
    private void CboStatus_SelectedIndexChanged(object eventSender, EventArgs eventArgs)
    {
        if (cboStatus.Visible)
        {
            udAlarmInput.Value = ListComboBoxItemData<string, int>.GetCurrentSelectedData(cboStatus, 0);
        }
    }

    /// <summary>
    /// Builds a grid row from the tab-separated text the grid produces for the alarm. Fields 1 to
    /// 6, 8 and 9 map to columns; fields 0 and 7 are not read here. The row is passed to AddDataRow
    /// together with alarm.Key, and ShowNotes calls this again for an alarm already listed.
    /// </summary>
    private void UpdateAlarm(Alarm alarm)
    {
        string alarmString = dataGridAlarms.ReFillAlarmString(alarm);
        DataRow row = dataGridAlarms.CreateNewDataRow();
        string[] alms = alarmString.Split('\t');
        row["Site Name"] = alms[1];
        row["Alarm Type"] = alms[2];
        row["Alarm"] = alms[3];
        row["Cameras"] = alms[4];
        row["Start Time"] = alms[5];
        // If the text has fewer than seven fields, the index throws and End Time is stored as DB
        // null.
        try
        {
            row["End Time"] = alms[6];
        }
        catch
        {
            row["End Time"] = DBNull.Value;
        }
        // An empty priority becomes DB null; a non-empty one must parse as an int or int.Parse
        // throws.
        string priority = alms[8];
        if (!string.IsNullOrEmpty(priority))
        {
            row["Priority"] = int.Parse(priority);
        }
        else
        {
            row["Priority"] = DBNull.Value;
        }
        row["Notes"] = alms[9];
        row["key"] = alarm.Key;
        row["value"] = alarm;
        row["serverguid"] = alarm.ServerGUID;
        // Hidden sort column holding the grid's refined form of the Alarm text.
        row["alarmforsort"] = dataGridAlarms.RefineAlarmColumnString((string)row["Alarm"]);
        dataGridAlarms.AddDataRow(row, alarm.Key);
    }

    /// <summary>
    /// Fills the grid with page nPage of AlarmSearchResult, with binding off while rows are added.
    /// For MaxAlarms 100 and page 3, the start is (3-1)*100+1 = 201, so one-based items 201 to 300
    /// are shown.
    /// </summary>
    private void GetPageFromCollection(int nPage)
    {
        Cursor = Cursors.WaitCursor;
        dataGridAlarms.BindingData(false);
        statusBar.Text = Languages.GetLanString("IDS_SEARCHING").AppendEllipses();
        sb.Update();
        int ticks = Environment.TickCount;
        dataGridAlarms.ClearAllAlarms();
        int startOfPage = (nPage - 1) * MaxAlarms + 1;
        m_bNext = false;
        for (int i = startOfPage; i <= AlarmSearchResult.Count; i++)
        {
            // m_bNext is set only when an item past the page exists. With 300 results, page 3 ends
            // by count and next stays disabled.
            if (i - startOfPage >= MaxAlarms)
            {
                m_bNext = true;
                break;
            }
            Alarm alarm = AlarmSearchResult[i - 1];
            UpdateAlarm(alarm);
        }
        dataGridAlarms.BindingData(true);
        dataGridAlarms.GridControl.ClearSelection();
        if (dataGridAlarms.GridControl.RowCount > 0)
        {
            dataGridAlarms.GridControl.FirstDisplayedScrollingRowIndex = 0;
        }
        ticks = Environment.TickCount - ticks;
        // The page is ceil(start/MaxAlarms), so start 201 at 100 per page gives ceil(2.01) = 3.
        // The total is ceil(Count/MaxAlarms), so 250 results give 3. Elapsed TickCount
        // milliseconds are shown as seconds to one decimal.
        statusBar.Text = Languages.GetLanString("IDS_PAGE") + ": " + Math.Ceiling((double)startOfPage / (double)MaxAlarms) + "/" + Math.Ceiling((double)AlarmSearchResult.Count / (double)MaxAlarms) + "  " + Languages.GetLanString("IDS_TIMEELAPSE") + ": " + ((double)ticks / 1000.0).ToString("0.0") + " " + Languages.GetLanString("IDS_SECONDS_ABBREV");
        UpdateToolbarStatus();
        dataGridAlarms.RefreshThumbnail();
        Cursor = Cursors.Default;
    }

    private void CmdReset_Click(object eventSender, EventArgs eventArgs)
    {
        ResetCriteria();
    }

    /// <summary>
    /// Sets the range to the hour ending at the selected server's display time for now.
    /// </summary>
    private void AdjustTimeToSearchTime()
    {
        CLocalServerTimeSwitch clocalServerTimeSwitch = new CLocalServerTimeSwitch();
        DateTime dateTime = clocalServerTimeSwitch.ToClientSearchDisplayTime(GetCurrentSelectedServer(), DateTime.Now);
        dtpToDate.Value = dateTime;
        dtpFromDate.Value = dateTime.AddHours(-1.0);
    }

    /// <summary>
    /// For a review station, asks the server for footage statistics and sets the range to its
    /// oldest and newest footage. If either field is missing or does not parse, both pickers keep
    /// their values.
    /// </summary>
    private void SetReviewStationDates(VigilCommon.CServer oServer)
    {
        if (!oServer.IsReviewStation)
        {
            return;
        }
        Parser parser = oServer.SendSimpleRequest(eCommand.eFootageStatsCommand, showSocketError: false);
        if (DateTime.TryParse(parser.Field("OldestFootage", ""), out var oldestFootage) && DateTime.TryParse(parser.Field("NewestFootage", ""), out var newestFootage))
        {
            dtpFromDate.Value = oldestFootage;
            dtpToDate.Value = newestFootage;
        }
    }

    /// <summary>
    /// Restores defaults: dates from the review station or the last hour, every optional criterion
    /// unchecked, and the site box forced on and locked. Unchecking a box that was checked fires
    /// its CheckedChanged handler, which disables the matching control and drops it from the query.
    /// </summary>
    private void ResetCriteria()
    {
        VigilCommon.CServer oServer = GetCurrentSelectedServer();
        if (oServer != null && oServer.IsReviewStation)
        {
            SetReviewStationDates(oServer);
        }
        else
        {
            AdjustTimeToSearchTime();
        }
        chkAlarmInput.Checked = false;
        chkAlarmType.Checked = false;
        chkFrom.Checked = false;
        chkTo.Checked = false;
        chkCameraNumber.Checked = false;
        chkNotes.Checked = false;
        chkSite.Checked = true;
        chkSite.Enabled = false;
        // Set directly because the designer starts cboSite disabled with chkSite already checked,
        // and re-checking fires no change event.
        cboSite.Enabled = true;
        chkPriority.Checked = false;
    }

    /// <summary>
    /// Maps the selected item's serial number back to a server in DVRServers. Returns null when the
    /// list is empty.
    /// </summary>
    private VigilCommon.CServer GetCurrentSelectedServer()
    {
        if (cboSite.Items.Count <= 0)
        {
            return null;
        }
        return DVRServers.GetServerByRemoteGUID(ListComboBoxItemData<string, string>.GetCurrentSelectedData(cboSite, null), false);
    }

    /// <summary>
    /// A search needs a selected site and a valid date range before it queries.
    /// </summary>
    private void CmdSearch_Click(object eventSender, EventArgs eventArgs)
    {
        VigilCommon.CServer svr = GetCurrentSelectedServer();
        if (svr == null)
        {
            VigilMessageBox.Show("No site is selected, please select one and research.", "No site is selected", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        else if (ValidateSearchParams())
        {
            QueryToServer(svr);
        }
    }

    /// <summary>
    /// Rejects only a from time later than the to time, and only when both boxes are checked.
    /// </summary>
    private bool ValidateSearchParams()
    {
        if (chkFrom.Checked && chkTo.Checked && dtpFromDate.Value > dtpToDate.Value)
        {
            VigilMessageBox.Show(Languages.GetLanString("IDS_ERRDATE"), Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            dtpFromDate.Focus();
            return false;
        }
        return true;
    }

    /// <summary>
    /// Runs one blocking query against srv and replaces the result list. The grid's scroll position
    /// is saved first. Afterwards it is restored if it is still a valid row index; otherwise the
    /// top row is shown.
    /// </summary>
    private void QueryToServer(VigilCommon.CServer srv)
    {
        CLocalServerTimeSwitch timeSwitch = new CLocalServerTimeSwitch();
        statusBar.Text = Languages.GetLanString("IDS_SEARCHING").AppendEllipses();
        sb.Update();
        int ticks = Environment.TickCount;
        Cursor = Cursors.WaitCursor;
        AlarmSearchResult.Clear();
        dataGridAlarms.ClearAllAlarms();
        dataGridAlarms.BindingData(false);
        _svrOfAlarmsList = srv;
        int firstDisplayedScrollingRowIndex = dataGridAlarms.GridControl.FirstDisplayedScrollingRowIndex;
        Alarm qAlarm = CreateQueryAlarmCritera(srv);
        // The query carries the server's connect address, data port and encryption flag, the
        // criteria and the MaxSearchAlarmsCount setting. The reply is cast item by item to Alarm.
        object[] temp = AlarmManager.QueryFromDVR(srv.SerialNumber, NetworkHelper.GetServerTcpVigilConnectAddressWhenUseUdp(srv.RemoteServer), srv.GetIPPort(CClientServer.EnumIPPortIndex.eDataPort), qAlarm, (int)SettingsManager.GetSettingInstance<AlarmsSettings>().MaxSearchAlarmsCount, srv.UseEncryption) as object[];
        AlarmSearchResult = ((IEnumerable)temp).Cast<Alarm>().ToList();
        dataGridAlarms.SuspendLayout();
        int myCount = 0;
        // Each alarm gets the server's names and address and display-converted times. Only the
        // first MaxAlarms become rows; the rest stay in AlarmSearchResult for paging.
        foreach (Alarm alarm in AlarmSearchResult)
        {
            alarm.SiteName = srv.ServerName;
            alarm.ServerName = srv.Description;
            alarm.ServerIP = srv.RemoteServer;
            timeSwitch.SwitchATLAlarmTimeToDisplayTime(srv, alarm);
            // MaxAlarms below 1 means no paging, so every alarm is added.
            if (MaxAlarms < 1 || myCount < MaxAlarms)
            {
                UpdateAlarm(alarm);
            }
            myCount++;
        }
        dataGridAlarms.BindingData(true);
        dataGridAlarms.RefreshThumbnail();
        dataGridAlarms.ResumeLayout();
        m_nCurrentPage = 1;
        // With MaxAlarms 100, 250 results give myCount 250 and next is enabled; 40 results leave
        // it off.
        m_bNext = MaxAlarms >= 1 && !(myCount < MaxAlarms);
        ticks = Environment.TickCount - ticks;
        statusBar.Text = Languages.GetLanString("IDS_RETURNED_ITEMS").Replace("[XXX]", AlarmSearchResult.Count.ToString());
        statusBar.Text = statusBar.Text + "  " + Languages.GetLanString("IDS_TIMEELAPSE") + ": " + ((double)ticks / 1000.0).ToString("0.0") + " " + Languages.GetLanString("IDS_SECONDS_ABBREV");
        Cursor = Cursors.Default;
        dataGridAlarms.GridControl.ClearSelection();
        if (dataGridAlarms.GridControl.RowCount > 0)
        {
            dataGridAlarms.GridControl.FirstDisplayedScrollingRowIndex = ((firstDisplayedScrollingRowIndex >= 0 && firstDisplayedScrollingRowIndex < dataGridAlarms.GridControl.RowCount) ? firstDisplayedScrollingRowIndex : 0);
        }
        UpdateToolbarStatus();
    }

    /// <summary>
    /// Recomputes every toolbar button. Live and playback need a current alarm that is not
    /// atMotionAlarm and has camera numbers. Its server must grant the grid permission 61 or 60
    /// respectively, and live is also refused for review-station servers. Notes needs exactly one
    /// selected alarm and a result server that supports notes.
    /// </summary>
    private void UpdateToolbarStatus()
    {
        bool selected = CurrentAlarm != null;
        bool hasCamera = selected && CurrentAlarm.AlarmType != EnumAlarmType.atMotionAlarm && CurrentAlarm.CameraNumbers.Length > 0;
        live.Enabled = selected && hasCamera && dataGridAlarms.GetCurrentPermission(61, CurrentAlarm.ServerGUID) && !GetCurrentServerIsReviewStation();
        playback.Enabled = selected && hasCamera && dataGridAlarms.GetCurrentPermission(60, CurrentAlarm.ServerGUID);
        notes.Enabled = dataGridAlarms.SelectedAlarmCollection.Count == 1 && AlarmNotes.NotesSupported(_svrOfAlarmsList);
        prev.Enabled = m_nCurrentPage > 1;
        next.Enabled = m_bNext;
    }

    /// <summary>
    /// Zero times, atUnknownAlarm, input 0 and an empty camera string are what the server gets for
    /// criteria that are off. Times are converted for the server's search and sent as FILETIME UTC
    /// divided by 10000, that is, milliseconds since 1601.
    /// </summary>
    private Alarm CreateQueryAlarmCritera(VigilCommon.CServer srv)
    {
        Alarm qAlarm = new Alarm();
        CLocalServerTimeSwitch timeSwitch = new CLocalServerTimeSwitch();
        qAlarm.StartTime = 0m;
        qAlarm.EndTime = 0m;
        qAlarm.ServerGUID = srv.SerialNumber;
        qAlarm.AlarmType = EnumAlarmType.atUnknownAlarm;
        qAlarm.AlarmInput = 0;
        qAlarm.CameraNumbers = "";
        qAlarm.SiteName = srv.ServerName;
        qAlarm.ServerIP = srv.RemoteServer;
        if (dtpFromDate.Enabled)
        {
            qAlarm.StartTime = (decimal)(timeSwitch.ToATLAlarmSearch(srv, dtpFromDate.Value).ToFileTimeUtc() / 10000);
        }
        if (dtpToDate.Enabled)
        {
            qAlarm.EndTime = (decimal)(timeSwitch.ToATLAlarmSearch(srv, dtpToDate.Value).ToFileTimeUtc() / 10000);
        }
        if (cboAlarmType.Enabled)
        {
            qAlarm.AlarmType = (EnumAlarmType)ListComboBoxItemData<string, int>.GetCurrentSelectedData(cboAlarmType, 0);
        }
        if (udAlarmInput.Enabled)
        {
            qAlarm.AlarmInput = (int)udAlarmInput.Value;
        }
        if (udCameraNumber.Enabled)
        {
            // The camera number is sent zero-padded to four digits, so 7 becomes "0007".
            qAlarm.CameraNumbers = udCameraNumber.Value.ToString("0000");
        }
        // Without the priority box the value 10 is sent. Notes text is sent only when its box is
        // checked.
        qAlarm.Priority = (chkPriority.Checked ? int.Parse(cmbPriority.Text) : 10);
        qAlarm.Notes = (chkNotes.Checked ? txtNotes.Text : "");
        return qAlarm;
    }

    /// <summary>
    /// Lists alarm types by asking a scratch Alarm for each id's display string and dropping empty
    /// or "Unknown" names. A simulated DVR gets only its supported ids. Otherwise ids 0 to 200 are
    /// tried, skipping UDP-exclusive ids. Id 112 needs the analytics bridge and ids 101 to 200 need
    /// Vigil analytics on the server; with no server, both are listed.
    /// </summary>
    private void PopulateAlarmTypeCombo(VigilCommon.CServer srvSelected = null)
    {
        Alarm tmp = new Alarm();
        cboAlarmType.Items.Clear();
        if (srvSelected != null && srvSelected.IsSimulatedDvr)
        {
            int[] supportedTypeIds = VIGILClient.EdgeDevices.UdpCamSimulatedDvr.SeverAlarmTypeIds.SupportedTypeIds;
            foreach (int item in supportedTypeIds)
            {
                tmp.AlarmType = (EnumAlarmType)item;
                string text = tmp.AlarmTypeString;
                if (!(text == "") && !(text == "Unknown"))
                {
                    cboAlarmType.Items.Add(new ListComboBoxItemData<string, int>(text, item));
                }
            }
        }
        else
        {
            for (int i = 0; i < 201; i++)
            {
                if (VIGILClient.EdgeDevices.UdpCamSimulatedDvr.SeverAlarmTypeIds.UdpExclusiveTypeIds.Contains(i))
                {
                    continue;
                }
                tmp.AlarmType = (EnumAlarmType)i;
                string alarmName = tmp.AlarmTypeString;
                if (!(alarmName == "") && !(alarmName == "Unknown"))
                {
                    bool enabled = i switch
                    {
                        112 => srvSelected == null || srvSelected.AnalyticsBridgeEnabled, 
                        >= 101 and <= 200 => srvSelected == null || srvSelected.VigilAnalyticsEnabled, 
                        _ => true, 
                    };
                    if (enabled)
                    {
                        cboAlarmType.Items.Add(new ListComboBoxItemData<string, int>(alarmName, i));
                    }
                }
            }
        }
        // Picks the first name in sorted order, which runs CboAlarmType_SelectedIndexChanged to
        // set the alarm-input range.
        cboAlarmType.SelectedIndex = 0;
    }

    /// <summary>
    /// Offline maps to 0 and online to -1, the two values in udAlarmInput's isMotion range.
    /// </summary>
    private void PopulateStatusCombo()
    {
        cboStatus.Items.Clear();
        cboStatus.Items.Add(new ListComboBoxItemData<string, int>(Languages.GetLanString("IDS_OFFLINE"), 0));
        cboStatus.Items.Add(new ListComboBoxItemData<string, int>(Languages.GetLanString("IDS_ONLINE"), -1));
        cboStatus.SelectedIndex = 0;
    }

    /// <summary>
    /// Replaces the designer's placeholder texts with localized strings; criterion labels get a
    /// trailing colon.
    /// </summary>
    protected override void LoadResourceStrings()
    {
        Text = Languages.GetLanString("IDS_SEARCH_ALARMS");
        chkFrom.Text = Languages.GetLanString("IDS_FROM") + ":";
        chkTo.Text = Languages.GetLanString("IDS_TO") + ":";
        chkSite.Text = Languages.GetLanString("IDS_SITE") + ":";
        chkPriority.Text = Languages.GetLanString("IDS_MIN_PRIORITY_ABBREV") + ":";
        chkAlarmType.Text = Languages.GetLanString("IDS_ALARM_TYPE") + ":";
        chkAlarmInput.Text = Languages.GetLanString("IDS_ALARM") + ":";
        chkCameraNumber.Text = Languages.GetLanString("IDS_CAMERANUMBER") + ":";
        chkNotes.Text = Languages.GetLanString("IDS_NOTES") + ":";
        cmdReset.Text = Languages.GetLanString("IDS_RESET");
        cmdSearch.Text = Languages.GetLanString("IDS_SEARCH");
        cfSearchUI.Text = Languages.GetLanString("IDS_SEARCH_CRITERIA");
        live.Text = Languages.GetLanString("IDS_MDILIVE");
        notes.Text = Languages.GetLanString("IDS_NOTES");
        playback.Text = Languages.GetLanString("IDS_PLAYBACK");
        prev.Text = Languages.GetLanString("IDS_PREV");
        next.Text = Languages.GetLanString("IDS_NEXT");
        contextMenuAlarmNotes.Text = Languages.GetLanString("IDS_NOTES");
    }

    /// <summary>
    /// With an exclusive alarm server, the title and criteria header get the first listed server's
    /// description in brackets, passed through LanguagesHelper.RTL. With no servers listed, the
    /// captions are left unchanged.
    /// </summary>
    private void SetCaption(bool isExclusiveServer = false)
    {
        if (isExclusiveServer)
        {
            VigilCommon.CServer svr = null;
            foreach (VigilCommon.CServer s in DVRServers)
            {
                svr = s;
                break;
            }
            if (svr != null)
            {
                string serverPart = LanguagesHelper.RTL(" [" + svr.Description + "]");
                Text = Languages.GetLanString("IDS_SEARCH_ALARMS") + serverPart;
                cfSearchUI.Text = Languages.GetLanString("IDS_SEARCH_CRITERIA") + serverPart;
            }
        }
        else
        {
            Text = Languages.GetLanString("IDS_SEARCH_ALARMS");
            cfSearchUI.Text = Languages.GetLanString("IDS_SEARCH_CRITERIA");
        }
    }

    private void ChkFrom_CheckedChanged(object sender, EventArgs e)
    {
        dtpFromDate.Enabled = chkFrom.Checked;
    }

    private void ChkTo_CheckedChanged(object sender, EventArgs e)
    {
        dtpToDate.Enabled = chkTo.Checked;
    }

    private void ChkSite_CheckedChanged(object sender, EventArgs e)
    {
        cboSite.Enabled = chkSite.Checked;
    }

    private void ChkAlarmType_CheckedChanged(object sender, EventArgs e)
    {
        cboAlarmType.Enabled = chkAlarmType.Checked;
    }

    /// <summary>
    /// Enables both the numeric input and the status combo, because which one is visible depends on
    /// the alarm type.
    /// </summary>
    private void ChkAlarm_CheckedChanged(object sender, EventArgs e)
    {
        udAlarmInput.Enabled = chkAlarmInput.Checked;
        cboStatus.Enabled = chkAlarmInput.Checked;
    }

    private void ChkCameraNumber_CheckedChanged(object sender, EventArgs e)
    {
        udCameraNumber.Enabled = chkCameraNumber.Checked;
    }

    private void DataGridAlarms_GridSelectionChanged(object sender, EventArgs e)
    {
        UpdateToolbarStatus();
    }

    /// <summary>
    /// Dispatches on the clicked item's Name. Prev and next move the page before loading it, and
    /// notes opens the notes editor. Any other item sends the selected alarms to ShowFootage: live
    /// when the name is "live", playback otherwise.
    /// </summary>
    private void TbrAlarms_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
    {
        switch (e.ClickedItem.Name)
        {
            case "prev":
                m_nCurrentPage--;
                GetPageFromCollection(m_nCurrentPage);
                break;
            case "next":
                m_nCurrentPage++;
                GetPageFromCollection(m_nCurrentPage);
                break;
            case "notes":
                ShowNotes();
                break;
            default:
                {
                    if (dataGridAlarms.SelectedAlarmCollection.Count <= 0)
                    {
                        break;
                    }
                    // Copies the selection into a new list that is handed to the footage handler.
                    List<Alarm> alarmsToPlay = new List<Alarm>();
                    foreach (Alarm alarm in dataGridAlarms.SelectedAlarmCollection)
                    {
                        alarmsToPlay.Add(alarm);
                    }
                    ShowFootage?.Invoke((e.ClickedItem.Name == "live") ? EnumFootageType.eLive : EnumFootageType.ePlayback, alarmsToPlay, _svrOfAlarmsList);
                    break;
                }
        }
    }

    /// <summary>
    /// Looks up the current alarm's server in the global DVR list, not in DVRServers. Returns false
    /// when there is no alarm or the server is not found.
    /// </summary>
    private bool GetCurrentServerIsReviewStation()
    {
        Alarm alarm = CurrentAlarm;
        if (alarm != null)
        {
            CServer server = LocalServices.DvrServers.FindServer(alarm.ServerGUID);
            if (server != null)
            {
                return server.IsReviewStation;
            }
        }
        return false;
    }

    /// <summary>
    /// A user close is cancelled and the form hidden, so the instance and its thumbnail cache
    /// remain for the next Display. Other close reasons let the form close. DoEvents processes
    /// pending messages after the hide and before the results are cleared.
    /// </summary>
    private void FrmAlarmSearch_FormClosing(object sender, FormClosingEventArgs e)
    {
        if (e.CloseReason == CloseReason.UserClosing)
        {
            e.Cancel = true;
            ShowFootage -= Program.MainForm.ShowFootage;
            Hide();
            Application.DoEvents();
            ResetUI();
        }
    }

    /// <summary>
    /// Page 0 with m_bNext false leaves both prev and next disabled.
    /// </summary>
    private void ResetUI()
    {
        dataGridAlarms.ClearAllAlarms();
        AlarmSearchResult.Clear();
        statusBar.Text = string.Empty;
        m_bNext = false;
        m_nCurrentPage = 0;
        UpdateToolbarStatus();
    }

    /// <summary>
    /// Guarded by IsDisposed, so a second call does nothing. The grid is unhooked and disposed
    /// explicitly, besides the designer container.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (!IsDisposed)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            dataGridAlarms.GridSelectionChanged -= DataGridAlarms_GridSelectionChanged;
            dataGridAlarms.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// Refills alarm types for the new site and disables the alarm-input and camera checkboxes for
    /// simulated DVRs. The notes criterion is shown only when the site supports notes.
    /// </summary>
    private void CboSite_SelectedIndexChanged(object sender, EventArgs e)
    {
        VigilCommon.CServer current = GetCurrentSelectedServer();
        PopulateAlarmTypeCombo(current);
        bool isSim = current != null && current.IsSimulatedDvr;
        chkAlarmInput.Enabled = !isSim;
        chkCameraNumber.Enabled = !isSim;
        chkNotes.Visible = (txtNotes.Visible = current != null && AlarmNotes.NotesSupported(current));
    }

    /// <summary>
    /// Centres on the owner unless it is missing or minimised; otherwise centres on the screen.
    /// </summary>
    private void FrmAlarmSearch_Load(object sender, EventArgs e)
    {
        if (Owner != null && Owner.WindowState != FormWindowState.Minimized)
        {
            CenterToParent();
        }
        else
        {
            CenterToScreen();
        }
    }

    /// <summary>
    /// Forces a repaint of the combo whenever its size changes.
    /// </summary>
    private void CboAlarmType_SizeChanged(object sender, EventArgs e)
    {
        cboAlarmType.Refresh();
    }

    private void ChkPriority_CheckedChanged(object sender, EventArgs e)
    {
        cmbPriority.Enabled = chkPriority.Checked;
    }

    private void ChkNotes_CheckedChanged(object sender, EventArgs e)
    {
        txtNotes.Enabled = chkNotes.Checked;
    }

    /// <summary>
    /// Shows the context menu at the cursor's screen position, but only for a single selected row
    /// on a result server that supports notes.
    /// </summary>
    private void DataGridAlarms_CellRightButtonClick(object sender, DataGridViewCellMouseEventArgs e)
    {
        if (dataGridAlarms.GridControl.SelectedRows.Count == 1 && AlarmNotes.NotesSupported(_svrOfAlarmsList))
        {
            contextMenuAlarm.Show(Cursor.Position.X, Cursor.Position.Y);
        }
    }

    private void ContextMenuAlarmNotes_Click(object sender, EventArgs e)
    {
        ShowNotes();
    }

    /// <summary>
    /// Edits the notes of the first selected alarm; both callers require a single selection. When
    /// AlarmNotes.ShowNotes returns true, the row is rebuilt through UpdateAlarm so the grid shows
    /// the new text.
    /// </summary>
    private void ShowNotes()
    {
        Alarm alarm = (Alarm)dataGridAlarms.SelectedAlarmCollection[0];
        if (AlarmNotes.ShowNotes(alarm, this))
        {
            UpdateAlarm(alarm);
        }
    }

    /// <summary>
    /// Creates and lays out every control. A fixed-height top splitter panel holds the criteria
    /// table, the bottom panel holds the toolbar and grid, and a status strip sits below. It wires
    /// all the event handlers above and sets initial states, such as disabled toolbar buttons and
    /// several checked criterion boxes, which ResetCriteria later overrides.
    /// </summary>
    private void InitializeComponent()
    {
        components = new Container();
        ComponentResourceManager resources = new ComponentResourceManager(typeof(AlarmSearchForm));
        ilsToolbarIcons = new ImageList(components);
        ilsColumnSortIcons = new ImageList(components);
        picAlarms = new PictureBox();
        sp = new SplitContainer();
        tableLayoutSearch = new TableLayoutPanel();
        cfSearchUI = new Label();
        flowLayoutPanel2 = new FlowLayoutPanel();
        cmdSearch = new Button();
        cmdReset = new Button();
        tableLayoutLeft = new TableLayoutPanel();
        dtpToDate = new Vigil.Gui.Ctrl.CustomDateTimePicker();
        chkFrom = new CheckBox();
        dtpFromDate = new Vigil.Gui.Ctrl.CustomDateTimePicker();
        cboSite = new Vigil.Gui.Ctrl.VigilComboBox();
        chkTo = new CheckBox();
        chkSite = new CheckBox();
        chkPriority = new Vigil.Gui.Controls.VigilCheckBox();
        cmbPriority = new Vigil.Gui.Ctrl.VigilComboBox();
        tableLayoutRight = new TableLayoutPanel();
        flowLayoutPanel1 = new FlowLayoutPanel();
        cboStatus = new Vigil.Gui.Ctrl.VigilComboBox();
        udAlarmInput = new Vigil.Gui.Ctrl.VigilNumericUpDown();
        udCameraNumber = new Vigil.Gui.Ctrl.VigilNumericUpDown();
        chkAlarmType = new CheckBox();
        chkAlarmInput = new CheckBox();
        chkCameraNumber = new CheckBox();
        cboAlarmType = new Vigil.Gui.Ctrl.VigilComboBox();
        chkNotes = new CheckBox();
        txtNotes = new Vigil.Gui.Ctrl.VigilTextBox();
        tableLayoutResults = new TableLayoutPanel();
        groupBox1 = new GroupBox();
        tbrAlarms = new Vigil.Gui.Ctrl.VigilToolStrip();
        live = new ToolStripButton();
        playback = new ToolStripButton();
        notesSep = new ToolStripSeparator();
        notes = new ToolStripButton();
        _tbrAlarms_Button3 = new ToolStripSeparator();
        prev = new ToolStripButton();
        next = new ToolStripButton();
        sb = new StatusStrip();
        statusBar = new ToolStripStatusLabel();
        contextMenuAlarm = new ContextMenuStrip(components);
        contextMenuAlarmNotes = new ToolStripMenuItem();
        dataGridAlarms = new AlarmGrid();
        ((ISupportInitialize)picAlarms).BeginInit();
        ((ISupportInitialize)sp).BeginInit();
        sp.Panel1.SuspendLayout();
        sp.Panel2.SuspendLayout();
        sp.SuspendLayout();
        tableLayoutSearch.SuspendLayout();
        flowLayoutPanel2.SuspendLayout();
        tableLayoutLeft.SuspendLayout();
        tableLayoutRight.SuspendLayout();
        flowLayoutPanel1.SuspendLayout();
        ((ISupportInitialize)udAlarmInput).BeginInit();
        ((ISupportInitialize)udCameraNumber).BeginInit();
        tableLayoutResults.SuspendLayout();
        groupBox1.SuspendLayout();
        tbrAlarms.SuspendLayout();
        sb.SuspendLayout();
        contextMenuAlarm.SuspendLayout();
        SuspendLayout();
        // ilsToolbarIcons
        ilsToolbarIcons.ImageStream = (ImageListStreamer)resources.GetObject("ilsToolbarIcons.ImageStream");
        ilsToolbarIcons.TransparentColor = Color.Silver;
        ilsToolbarIcons.Images.SetKeyName(0, "Add");
        ilsToolbarIcons.Images.SetKeyName(1, "Edit");
        ilsToolbarIcons.Images.SetKeyName(2, "Acknowledge");
        ilsToolbarIcons.Images.SetKeyName(3, "AcknowledgeAll");
        ilsToolbarIcons.Images.SetKeyName(4, "Delete");
        ilsToolbarIcons.Images.SetKeyName(5, "DeleteAll");
        ilsToolbarIcons.Images.SetKeyName(6, "Live");
        ilsToolbarIcons.Images.SetKeyName(7, "Playback");
        ilsToolbarIcons.Images.SetKeyName(8, "Suppress");
        ilsToolbarIcons.Images.SetKeyName(9, "Search");
        ilsToolbarIcons.Images.SetKeyName(10, "Prev");
        ilsToolbarIcons.Images.SetKeyName(11, "Next");
        // ilsColumnSortIcons
        ilsColumnSortIcons.ImageStream = (ImageListStreamer)resources.GetObject("ilsColumnSortIcons.ImageStream");
        ilsColumnSortIcons.TransparentColor = Color.Silver;
        ilsColumnSortIcons.Images.SetKeyName(0, "desc");
        ilsColumnSortIcons.Images.SetKeyName(1, "asc");
        // picAlarms
        picAlarms.BackColor = SystemColors.Control;
        picAlarms.Cursor = Cursors.Default;
        picAlarms.Location = new Point(8, 188);
        picAlarms.Name = "picAlarms";
        picAlarms.Size = new Size(225, 117);
        picAlarms.TabIndex = 2;
        picAlarms.TabStop = false;
        // sp
        sp.Dock = DockStyle.Fill;
        sp.FixedPanel = FixedPanel.Panel1;
        sp.IsSplitterFixed = true;
        sp.Location = new Point(8, 8);
        sp.Name = "sp";
        sp.Orientation = Orientation.Horizontal;
        sp.Panel1.Controls.Add(tableLayoutSearch);
        sp.Panel1MinSize = 0;
        sp.Panel2.Controls.Add(tableLayoutResults);
        sp.Panel2MinSize = 0;
        sp.Size = new Size(1018, 523);
        sp.SplitterDistance = 94;
        sp.SplitterWidth = 1;
        sp.TabIndex = 24;
        // tableLayoutSearch
        tableLayoutSearch.AutoSize = true;
        tableLayoutSearch.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        tableLayoutSearch.ColumnCount = 2;
        tableLayoutSearch.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
        tableLayoutSearch.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
        tableLayoutSearch.Controls.Add(cfSearchUI, 0, 0);
        tableLayoutSearch.Controls.Add(flowLayoutPanel2, 0, 2);
        tableLayoutSearch.Controls.Add(tableLayoutLeft, 0, 1);
        tableLayoutSearch.Controls.Add(tableLayoutRight, 1, 1);
        tableLayoutSearch.Dock = DockStyle.Fill;
        tableLayoutSearch.Location = new Point(0, 0);
        tableLayoutSearch.Name = "tableLayoutSearch";
        tableLayoutSearch.RowCount = 3;
        tableLayoutSearch.RowStyles.Add(new RowStyle());
        tableLayoutSearch.RowStyles.Add(new RowStyle());
        tableLayoutSearch.RowStyles.Add(new RowStyle());
        tableLayoutSearch.Size = new Size(1018, 94);
        tableLayoutSearch.TabIndex = 27;
        // cfSearchUI
        cfSearchUI.AutoSize = true;
        cfSearchUI.BackColor = Color.LightSteelBlue;
        tableLayoutSearch.SetColumnSpan(cfSearchUI, 2);
        cfSearchUI.Dock = DockStyle.Top;
        cfSearchUI.Location = new Point(0, 0);
        cfSearchUI.Margin = new Padding(0);
        cfSearchUI.Name = "cfSearchUI";
        cfSearchUI.Padding = new Padding(5);
        cfSearchUI.Size = new Size(1018, 23);
        cfSearchUI.TabIndex = 0;
        cfSearchUI.Text = "_Search";
        // flowLayoutPanel2
        flowLayoutPanel2.AutoSize = true;
        flowLayoutPanel2.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        tableLayoutSearch.SetColumnSpan(flowLayoutPanel2, 2);
        flowLayoutPanel2.Controls.Add(cmdSearch);
        flowLayoutPanel2.Controls.Add(cmdReset);
        flowLayoutPanel2.Dock = DockStyle.Fill;
        flowLayoutPanel2.FlowDirection = FlowDirection.RightToLeft;
        flowLayoutPanel2.Location = new Point(3, 140);
        flowLayoutPanel2.Name = "flowLayoutPanel2";
        flowLayoutPanel2.Size = new Size(1012, 32);
        flowLayoutPanel2.TabIndex = 3;
        flowLayoutPanel2.WrapContents = false;
        // cmdSearch
        cmdSearch.AutoSize = true;
        cmdSearch.BackColor = SystemColors.Control;
        cmdSearch.Cursor = Cursors.Default;
        cmdSearch.FlatStyle = FlatStyle.System;
        cmdSearch.ForeColor = SystemColors.ControlText;
        cmdSearch.Location = new Point(925, 3);
        cmdSearch.Name = "cmdSearch";
        cmdSearch.RightToLeft = RightToLeft.No;
        cmdSearch.Size = new Size(84, 26);
        cmdSearch.TabIndex = 1;
        cmdSearch.Text = "_Search";
        cmdSearch.TextImageRelation = TextImageRelation.ImageAboveText;
        cmdSearch.UseVisualStyleBackColor = false;
        cmdSearch.Click += CmdSearch_Click;
        // cmdReset
        cmdReset.AutoSize = true;
        cmdReset.BackColor = SystemColors.Control;
        cmdReset.Cursor = Cursors.Default;
        cmdReset.FlatStyle = FlatStyle.System;
        cmdReset.ForeColor = SystemColors.ControlText;
        cmdReset.Location = new Point(835, 3);
        cmdReset.Name = "cmdReset";
        cmdReset.RightToLeft = RightToLeft.No;
        cmdReset.Size = new Size(84, 26);
        cmdReset.TabIndex = 0;
        cmdReset.Text = "_Reset";
        cmdReset.TextImageRelation = TextImageRelation.ImageAboveText;
        cmdReset.UseVisualStyleBackColor = false;
        cmdReset.Click += CmdReset_Click;
        // tableLayoutLeft
        tableLayoutLeft.AutoSize = true;
        tableLayoutLeft.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        tableLayoutLeft.ColumnCount = 2;
        tableLayoutLeft.ColumnStyles.Add(new ColumnStyle());
        tableLayoutLeft.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
        tableLayoutLeft.Controls.Add(dtpToDate, 1, 1);
        tableLayoutLeft.Controls.Add(chkFrom, 0, 0);
        tableLayoutLeft.Controls.Add(dtpFromDate, 1, 0);
        tableLayoutLeft.Controls.Add(cboSite, 1, 2);
        tableLayoutLeft.Controls.Add(chkTo, 0, 1);
        tableLayoutLeft.Controls.Add(chkSite, 0, 2);
        tableLayoutLeft.Controls.Add(chkPriority, 0, 3);
        tableLayoutLeft.Controls.Add(cmbPriority, 1, 3);
        tableLayoutLeft.Dock = DockStyle.Top;
        tableLayoutLeft.Location = new Point(3, 26);
        tableLayoutLeft.Name = "tableLayoutLeft";
        tableLayoutLeft.RowCount = 4;
        tableLayoutLeft.RowStyles.Add(new RowStyle());
        tableLayoutLeft.RowStyles.Add(new RowStyle());
        tableLayoutLeft.RowStyles.Add(new RowStyle());
        tableLayoutLeft.RowStyles.Add(new RowStyle());
        tableLayoutLeft.Size = new Size(503, 108);
        tableLayoutLeft.TabIndex = 1;
        // dtpToDate
        dtpToDate.Dock = DockStyle.Fill;
        dtpToDate.Format = DateTimePickerFormat.Custom;
        dtpToDate.Location = new Point(98, 30);
        dtpToDate.Name = "dtpToDate";
        dtpToDate.Size = new Size(402, 21);
        dtpToDate.TabIndex = 3;
        // chkFrom
        chkFrom.Anchor = AnchorStyles.Left;
        chkFrom.AutoSize = true;
        chkFrom.Checked = true;
        chkFrom.CheckState = CheckState.Checked;
        chkFrom.Location = new Point(3, 5);
        chkFrom.Name = "chkFrom";
        chkFrom.Size = new Size(54, 17);
        chkFrom.TabIndex = 0;
        chkFrom.Text = "_from";
        chkFrom.UseVisualStyleBackColor = true;
        chkFrom.CheckedChanged += ChkFrom_CheckedChanged;
        // dtpFromDate
        dtpFromDate.Dock = DockStyle.Fill;
        dtpFromDate.Format = DateTimePickerFormat.Custom;
        dtpFromDate.Location = new Point(98, 3);
        dtpFromDate.Name = "dtpFromDate";
        dtpFromDate.Size = new Size(402, 21);
        dtpFromDate.TabIndex = 1;
        // cboSite
        cboSite.BackColor = SystemColors.Window;
        cboSite.Cursor = Cursors.Default;
        cboSite.Dock = DockStyle.Fill;
        cboSite.DropDownStyle = ComboBoxStyle.DropDownList;
        cboSite.Enabled = false;
        cboSite.ForeColor = SystemColors.WindowText;
        cboSite.FormattingEnabled = true;
        cboSite.Location = new Point(98, 57);
        cboSite.Name = "cboSite";
        cboSite.RightToLeft = RightToLeft.No;
        cboSite.Size = new Size(402, 21);
        cboSite.Sorted = true;
        cboSite.TabIndex = 5;
        cboSite.SelectedIndexChanged += CboSite_SelectedIndexChanged;
        // chkTo
        chkTo.Anchor = AnchorStyles.Left;
        chkTo.AutoSize = true;
        chkTo.Checked = true;
        chkTo.CheckState = CheckState.Checked;
        chkTo.Location = new Point(3, 32);
        chkTo.Name = "chkTo";
        chkTo.Size = new Size(42, 17);
        chkTo.TabIndex = 2;
        chkTo.Text = "_to";
        chkTo.UseVisualStyleBackColor = true;
        chkTo.CheckedChanged += ChkTo_CheckedChanged;
        // chkSite
        chkSite.Anchor = AnchorStyles.Left;
        chkSite.AutoSize = true;
        chkSite.Checked = true;
        chkSite.CheckState = CheckState.Checked;
        chkSite.Location = new Point(3, 59);
        chkSite.Name = "chkSite";
        chkSite.Size = new Size(50, 17);
        chkSite.TabIndex = 4;
        chkSite.Text = "_Site";
        chkSite.UseVisualStyleBackColor = true;
        chkSite.CheckedChanged += ChkSite_CheckedChanged;
        // chkPriority
        chkPriority.Anchor = AnchorStyles.Left;
        chkPriority.AutoSize = true;
        chkPriority.Location = new Point(3, 86);
        chkPriority.Name = "chkPriority";
        chkPriority.Size = new Size(89, 17);
        chkPriority.TabIndex = 6;
        chkPriority.Text = "_Min. Priority";
        chkPriority.UseVisualStyleBackColor = true;
        chkPriority.CheckedChanged += ChkPriority_CheckedChanged;
        // cmbPriority
        cmbPriority.Anchor = AnchorStyles.Left;
        cmbPriority.BackColor = SystemColors.Window;
        cmbPriority.DropDownStyle = ComboBoxStyle.DropDownList;
        cmbPriority.Enabled = false;
        cmbPriority.ForeColor = SystemColors.WindowText;
        cmbPriority.FormattingEnabled = true;
        cmbPriority.Items.AddRange(new object[] { "1", "2", "3", "4", "5", "6", "7", "8", "9", "10" });
        cmbPriority.Location = new Point(98, 84);
        cmbPriority.Name = "cmbPriority";
        cmbPriority.Size = new Size(42, 21);
        cmbPriority.TabIndex = 7;
        // tableLayoutRight
        tableLayoutRight.AutoSize = true;
        tableLayoutRight.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        tableLayoutRight.ColumnCount = 3;
        tableLayoutRight.ColumnStyles.Add(new ColumnStyle());
        tableLayoutRight.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
        tableLayoutRight.ColumnStyles.Add(new ColumnStyle());
        tableLayoutRight.Controls.Add(flowLayoutPanel1, 2, 1);
        tableLayoutRight.Controls.Add(udCameraNumber, 2, 2);
        tableLayoutRight.Controls.Add(chkAlarmType, 0, 0);
        tableLayoutRight.Controls.Add(chkAlarmInput, 0, 1);
        tableLayoutRight.Controls.Add(chkCameraNumber, 0, 2);
        tableLayoutRight.Controls.Add(cboAlarmType, 1, 0);
        tableLayoutRight.Controls.Add(chkNotes, 0, 3);
        tableLayoutRight.Controls.Add(txtNotes, 1, 3);
        tableLayoutRight.Dock = DockStyle.Top;
        tableLayoutRight.Location = new Point(512, 26);
        tableLayoutRight.Name = "tableLayoutRight";
        tableLayoutRight.RowCount = 4;
        tableLayoutRight.RowStyles.Add(new RowStyle());
        tableLayoutRight.RowStyles.Add(new RowStyle());
        tableLayoutRight.RowStyles.Add(new RowStyle());
        tableLayoutRight.RowStyles.Add(new RowStyle());
        tableLayoutRight.Size = new Size(503, 108);
        tableLayoutRight.TabIndex = 2;
        // flowLayoutPanel1
        flowLayoutPanel1.Anchor = AnchorStyles.Left;
        flowLayoutPanel1.AutoSize = true;
        flowLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        flowLayoutPanel1.Controls.Add(cboStatus);
        flowLayoutPanel1.Controls.Add(udAlarmInput);
        flowLayoutPanel1.Location = new Point(310, 27);
        flowLayoutPanel1.Margin = new Padding(0);
        flowLayoutPanel1.Name = "flowLayoutPanel1";
        flowLayoutPanel1.Size = new Size(193, 27);
        flowLayoutPanel1.TabIndex = 2;
        flowLayoutPanel1.WrapContents = false;
        // cboStatus
        cboStatus.Anchor = AnchorStyles.Left;
        cboStatus.BackColor = SystemColors.Window;
        cboStatus.Cursor = Cursors.Default;
        cboStatus.DropDownStyle = ComboBoxStyle.DropDownList;
        cboStatus.Enabled = false;
        cboStatus.ForeColor = SystemColors.WindowText;
        cboStatus.Location = new Point(3, 3);
        cboStatus.Name = "cboStatus";
        cboStatus.RightToLeft = RightToLeft.No;
        cboStatus.Size = new Size(107, 21);
        cboStatus.TabIndex = 0;
        cboStatus.SelectedIndexChanged += CboStatus_SelectedIndexChanged;
        // udAlarmInput
        udAlarmInput.Anchor = AnchorStyles.Left;
        udAlarmInput.Location = new Point(116, 3);
        udAlarmInput.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
        udAlarmInput.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
        udAlarmInput.Name = "udAlarmInput";
        udAlarmInput.Size = new Size(74, 21);
        udAlarmInput.TabIndex = 1;
        udAlarmInput.Value = new decimal(new int[] { 1, 0, 0, 0 });
        // udCameraNumber
        udCameraNumber.Anchor = AnchorStyles.Left;
        udCameraNumber.Location = new Point(313, 57);
        udCameraNumber.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
        udCameraNumber.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
        udCameraNumber.Name = "udCameraNumber";
        udCameraNumber.Size = new Size(74, 21);
        udCameraNumber.TabIndex = 4;
        udCameraNumber.Value = new decimal(new int[] { 1, 0, 0, 0 });
        // chkAlarmType
        chkAlarmType.Anchor = AnchorStyles.Left;
        chkAlarmType.AutoSize = true;
        chkAlarmType.Checked = true;
        chkAlarmType.CheckState = CheckState.Checked;
        chkAlarmType.Location = new Point(3, 5);
        chkAlarmType.Name = "chkAlarmType";
        chkAlarmType.Size = new Size(86, 17);
        chkAlarmType.TabIndex = 0;
        chkAlarmType.Text = "_Alarm Type";
        chkAlarmType.UseVisualStyleBackColor = true;
        chkAlarmType.CheckedChanged += ChkAlarmType_CheckedChanged;
        // chkAlarmInput
        chkAlarmInput.Anchor = AnchorStyles.Left;
        chkAlarmInput.AutoSize = true;
        chkAlarmInput.Checked = true;
        chkAlarmInput.CheckState = CheckState.Checked;
        chkAlarmInput.Location = new Point(3, 32);
        chkAlarmInput.Name = "chkAlarmInput";
        chkAlarmInput.Size = new Size(59, 17);
        chkAlarmInput.TabIndex = 2;
        chkAlarmInput.Text = "_Alarm";
        chkAlarmInput.UseVisualStyleBackColor = true;
        chkAlarmInput.CheckedChanged += ChkAlarm_CheckedChanged;
        // chkCameraNumber
        chkCameraNumber.Anchor = AnchorStyles.Left;
        chkCameraNumber.AutoSize = true;
        chkCameraNumber.Checked = true;
        chkCameraNumber.CheckState = CheckState.Checked;
        chkCameraNumber.Location = new Point(3, 59);
        chkCameraNumber.Name = "chkCameraNumber";
        chkCameraNumber.Size = new Size(109, 17);
        chkCameraNumber.TabIndex = 3;
        chkCameraNumber.Text = "_Camera Number";
        chkCameraNumber.UseVisualStyleBackColor = true;
        chkCameraNumber.CheckedChanged += ChkCameraNumber_CheckedChanged;
        // cboAlarmType
        cboAlarmType.BackColor = SystemColors.Window;
        tableLayoutRight.SetColumnSpan(cboAlarmType, 2);
        cboAlarmType.Cursor = Cursors.Default;
        cboAlarmType.Dock = DockStyle.Fill;
        cboAlarmType.DropDownStyle = ComboBoxStyle.DropDownList;
        cboAlarmType.Enabled = false;
        cboAlarmType.ForeColor = SystemColors.WindowText;
        cboAlarmType.Location = new Point(118, 3);
        cboAlarmType.Name = "cboAlarmType";
        cboAlarmType.RightToLeft = RightToLeft.No;
        cboAlarmType.Size = new Size(382, 21);
        cboAlarmType.Sorted = true;
        cboAlarmType.TabIndex = 1;
        cboAlarmType.SelectedIndexChanged += CboAlarmType_SelectedIndexChanged;
        cboAlarmType.SizeChanged += CboAlarmType_SizeChanged;
        // chkNotes
        chkNotes.Anchor = AnchorStyles.Left;
        chkNotes.AutoSize = true;
        chkNotes.Location = new Point(3, 86);
        chkNotes.Name = "chkNotes";
        chkNotes.Size = new Size(60, 17);
        chkNotes.TabIndex = 5;
        chkNotes.Text = "_Notes";
        chkNotes.UseVisualStyleBackColor = true;
        chkNotes.CheckedChanged += ChkNotes_CheckedChanged;
        // txtNotes
        txtNotes.AcceptOnlyNumber = false;
        txtNotes.AutoSelectAll = false;
        tableLayoutRight.SetColumnSpan(txtNotes, 2);
        txtNotes.Dock = DockStyle.Fill;
        txtNotes.Enabled = false;
        txtNotes.Location = new Point(118, 84);
        txtNotes.MaxLength = 3000;
        txtNotes.Name = "txtNotes";
        txtNotes.Size = new Size(382, 21);
        txtNotes.TabIndex = 6;
        // tableLayoutResults
        tableLayoutResults.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        tableLayoutResults.ColumnCount = 1;
        tableLayoutResults.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
        tableLayoutResults.Controls.Add(dataGridAlarms, 0, 1);
        tableLayoutResults.Controls.Add(groupBox1, 0, 0);
        tableLayoutResults.Dock = DockStyle.Fill;
        tableLayoutResults.Location = new Point(0, 0);
        tableLayoutResults.Margin = new Padding(3, 0, 3, 3);
        tableLayoutResults.Name = "tableLayoutResults";
        tableLayoutResults.RowCount = 2;
        tableLayoutResults.RowStyles.Add(new RowStyle());
        tableLayoutResults.RowStyles.Add(new RowStyle());
        tableLayoutResults.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
        tableLayoutResults.Size = new Size(1018, 428);
        tableLayoutResults.TabIndex = 0;
        // groupBox1
        groupBox1.AutoSize = true;
        groupBox1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        groupBox1.Controls.Add(tbrAlarms);
        groupBox1.Dock = DockStyle.Top;
        groupBox1.Location = new Point(3, 0);
        groupBox1.Margin = new Padding(3, 0, 3, 0);
        groupBox1.Name = "groupBox1";
        groupBox1.Padding = new Padding(3, 0, 3, 3);
        groupBox1.Size = new Size(1012, 49);
        groupBox1.TabIndex = 0;
        groupBox1.TabStop = false;
        // tbrAlarms
        tbrAlarms.CanOverflow = false;
        tbrAlarms.ClickThrough = false;
        tbrAlarms.ImageList = ilsToolbarIcons;
        tbrAlarms.ImageScalingSize = new Size(20, 20);
        tbrAlarms.Items.AddRange(new ToolStripItem[] { live, playback, notesSep, notes, _tbrAlarms_Button3, prev, next });
        tbrAlarms.LayoutStyle = ToolStripLayoutStyle.Flow;
        tbrAlarms.Location = new Point(3, 14);
        tbrAlarms.Margin = new Padding(3, 0, 3, 0);
        tbrAlarms.Name = "tbrAlarms";
        tbrAlarms.Padding = new Padding(3, 3, 3, 6);
        tbrAlarms.RenderMode = ToolStripRenderMode.System;
        tbrAlarms.ShowItemToolTips = false;
        tbrAlarms.Size = new Size(1006, 32);
        tbrAlarms.TabIndex = 0;
        tbrAlarms.ItemClicked += TbrAlarms_ItemClicked;
        // live
        live.Enabled = false;
        live.Image = App.Resources.Resources.liveviewer_16;
        live.ImageScaling = ToolStripItemImageScaling.None;
        live.Name = "live";
        live.Size = new Size(53, 20);
        live.Text = "_Live";
        // playback
        playback.Enabled = false;
        playback.Image = App.Resources.Resources.playback_16;
        playback.ImageScaling = ToolStripItemImageScaling.None;
        playback.Name = "playback";
        playback.Size = new Size(79, 20);
        playback.Text = "_Playback";
        // notesSep
        notesSep.Name = "notesSep";
        notesSep.Size = new Size(6, 23);
        // notes
        notes.Enabled = false;
        notes.Image = App.Resources.Resources.Report_16;
        notes.ImageScaling = ToolStripItemImageScaling.None;
        notes.ImageTransparentColor = Color.Magenta;
        notes.Name = "notes";
        notes.Size = new Size(63, 20);
        notes.Text = "_Notes";
        // _tbrAlarms_Button3
        _tbrAlarms_Button3.Name = "_tbrAlarms_Button3";
        _tbrAlarms_Button3.Size = new Size(6, 23);
        // prev
        prev.Enabled = false;
        prev.Image = App.Resources.Resources.prev_16;
        prev.ImageScaling = ToolStripItemImageScaling.None;
        prev.Name = "prev";
        prev.Size = new Size(55, 20);
        prev.Text = "_Prev";
        // next
        next.Enabled = false;
        next.Image = App.Resources.Resources.next_16;
        next.ImageScaling = ToolStripItemImageScaling.None;
        next.Name = "next";
        next.Size = new Size(57, 20);
        next.Text = "_Next";
        // sb
        sb.GripStyle = ToolStripGripStyle.Visible;
        sb.ImageScalingSize = new Size(20, 20);
        sb.Items.AddRange(new ToolStripItem[] { statusBar });
        sb.Location = new Point(8, 531);
        sb.Name = "sb";
        sb.Size = new Size(1018, 22);
        sb.TabIndex = 0;
        // statusBar
        statusBar.AutoSize = false;
        statusBar.BorderSides = ToolStripStatusLabelBorderSides.All;
        statusBar.BorderStyle = Border3DStyle.SunkenOuter;
        statusBar.DoubleClickEnabled = true;
        statusBar.Margin = new Padding(0);
        statusBar.Name = "statusBar";
        statusBar.Size = new Size(583, 22);
        statusBar.TextAlign = ContentAlignment.MiddleLeft;
        // contextMenuAlarm
        contextMenuAlarm.Items.AddRange(new ToolStripItem[] { contextMenuAlarmNotes });
        contextMenuAlarm.Name = "contextMenuAlarm";
        contextMenuAlarm.Size = new Size(111, 26);
        // contextMenuAlarmNotes
        contextMenuAlarmNotes.Name = "contextMenuAlarmNotes";
        contextMenuAlarmNotes.Size = new Size(110, 22);
        contextMenuAlarmNotes.Text = "_Notes";
        contextMenuAlarmNotes.Click += ContextMenuAlarmNotes_Click;
        // dataGridAlarms
        dataGridAlarms.AutoSize = true;
        dataGridAlarms.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        dataGridAlarms.Dock = DockStyle.Fill;
        dataGridAlarms.GridMode = AlarmGrid.EnumGridMode.AlarmSearchMode;
        dataGridAlarms.Location = new Point(4, 53);
        dataGridAlarms.Margin = new Padding(4);
        dataGridAlarms.MaxAlarms = 100;
        dataGridAlarms.Name = "dataGridAlarms";
        dataGridAlarms.Size = new Size(1010, 371);
        dataGridAlarms.TabIndex = 0;
        dataGridAlarms.VPOSSettings = null;
        dataGridAlarms.GridSelectionChanged += DataGridAlarms_GridSelectionChanged;
        dataGridAlarms.CellRightButtonClick += DataGridAlarms_CellRightButtonClick;
        // AlarmSearchForm
        AutoScaleDimensions = new SizeF(6f, 13f);
        AutoScaleMode = AutoScaleMode.Font;
        AutoScroll = true;
        AutoSize = true;
        BackColor = SystemColors.Control;
        ClientSize = new Size(1034, 561);
        Controls.Add(sp);
        Controls.Add(sb);
        Cursor = Cursors.Default;
        Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
        Icon = (Icon)resources.GetObject("$this.Icon");
        Location = new Point(4, 30);
        MinimumSize = new Size(680, 390);
        Name = "AlarmSearchForm";
        Padding = new Padding(8);
        RightToLeft = RightToLeft.No;
        StartPosition = FormStartPosition.CenterScreen;
        Text = "Form1";
        FormClosing += FrmAlarmSearch_FormClosing;
        Load += FrmAlarmSearch_Load;
        ((ISupportInitialize)picAlarms).EndInit();
        sp.Panel1.ResumeLayout(false);
        sp.Panel1.PerformLayout();
        sp.Panel2.ResumeLayout(false);
        ((ISupportInitialize)sp).EndInit();
        sp.ResumeLayout(false);
        tableLayoutSearch.ResumeLayout(false);
        tableLayoutSearch.PerformLayout();
        flowLayoutPanel2.ResumeLayout(false);
        flowLayoutPanel2.PerformLayout();
        tableLayoutLeft.ResumeLayout(false);
        tableLayoutLeft.PerformLayout();
        tableLayoutRight.ResumeLayout(false);
        tableLayoutRight.PerformLayout();
        flowLayoutPanel1.ResumeLayout(false);
        ((ISupportInitialize)udAlarmInput).EndInit();
        ((ISupportInitialize)udCameraNumber).EndInit();
        tableLayoutResults.ResumeLayout(false);
        tableLayoutResults.PerformLayout();
        groupBox1.ResumeLayout(false);
        groupBox1.PerformLayout();
        tbrAlarms.ResumeLayout(false);
        tbrAlarms.PerformLayout();
        sb.ResumeLayout(false);
        sb.PerformLayout();
        contextMenuAlarm.ResumeLayout(false);
        ResumeLayout(false);
        PerformLayout();
    }
}
