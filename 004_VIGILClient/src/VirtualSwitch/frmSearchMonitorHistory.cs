/*
 * Searches the monitor logger for what one virtual-switch monitor showed during a chosen date and
 * time range, and lists the cameras that appeared on it. On load it fills the field list, sets the
 * range to the last hour and fills the monitor combo. Search parses the logger reply into
 * m_cSearchResults, logging on to servers where needed, and fills the list. Double-clicking a row
 * plays back that camera alone, while View joins the index lists of every result into one playback
 * window. m_cSearchResults and m_nMonitor are set by Search and read by View, which is enabled
 * only after a search lists at least one row.
 */
#nullable disable

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using ATLPARSERLib;
using Vigil.Gui;
using Vigil.Gui.Controls;
using Vigil.Gui.Ctrl;
using Vigil.Gui.Forms;
using Vigil.Localization;
using LocalServices = VIGILClient.LocalServices;
using Vigil.Utils;

namespace VIGILClient.VirtualSwitch;

internal class frmSearchMonitorHistory : FormVigilBase
{
    /// <summary>
    /// Results of the last search. Entries with an empty camera name are kept here but not listed,
    /// and View still includes them.
    /// </summary>
    private List<VIGILCom.VigilCommon.CSearchParameters> m_cSearchResults;

    private const int INDEX_FILEDS = 6;
    /// <summary>
    /// Field names that AddResult copies from each index record into the playback request; the Load
    /// handler fills them.
    /// </summary>
    private readonly string[] m_sFields = new string[INDEX_FILEDS];

    /// <summary>
    /// 1-based monitor number of the last search, used by View to title the playback window.
    /// </summary>
    private int m_nMonitor;

    private ColumnHeader _lvwSearchResults_ColumnHeader_1;
    private ColumnHeader _lvwSearchResults_ColumnHeader_2;
    private ColumnHeader _lvwSearchResults_ColumnHeader_3;
    private ColumnHeader _lvwSearchResults_ColumnHeader_4;
    public VigilListView lvwSearchResults;
    public Button cmdReset;
    public Button cmdView;
    public Button cmdSearch;
    public DateTimePicker dtpToTime;
    public DateTimePicker dtpFromTime;
    public CustomDateTimePicker dtpToDate;
    public CustomDateTimePicker dtpFromDate;
    public Label lblMonitor;
    public Label lblFrom;
    public Label lblTo;
    private TableLayoutPanel tableLayoutSearch;
    private FlowLayoutPanel flowLayoutPanel1;
    private Label lblSearch;
    private GroupBox groupBox1;
    private TableLayoutPanel tableLayoutPanel1;
    private FlowLayoutPanel flowLayoutPanel2;
    private Label lblResults;
    private GroupBox groupBox2;
    private TableLayoutPanel tableLayoutMain;
    public VigilComboBox cboMonitor;

    public frmSearchMonitorHistory() : base()
    {
        // ReLoadForm must follow InitializeComponent, because it names the column headers created
        // there.
        InitializeComponent();
        ReLoadForm(false);
        InitializeVigilForm(true, 120);
    }

    protected override void PerformCustomScaling(SizeF fontFactor, SizeF dpiFactor)
    {
        base.PerformCustomScaling(fontFactor, dpiFactor);
        // Scales the time picker width by the font factor and gives all four pickers that width,
        // e.g. 88 px at a factor of 1.25 becomes 110 px.
        dtpToTime.Width = dtpToDate.Width = (int)(dtpToTime.Width * fontFactor.Width);
        dtpFromTime.Width = dtpToTime.Width;
        dtpFromDate.Width = dtpToTime.Width;
    }

    private void FrmSearchMonitorHistory_Load(object eventSender, EventArgs eventArgs)
    {
        m_sFields[0] = "Filename";
        m_sFields[1] = "FrameFrom";
        m_sFields[2] = "FrameTo";
        m_sFields[3] = "StartTime";
        m_sFields[4] = "EndTime";
        m_sFields[5] = "RecordMode";

        // Sets the range to the last 60 minutes and clears any listed rows.
        ResetCriteria();
        InitMonitorCombo();
    }

    private void CmdSearch_Click(object eventSender, EventArgs eventArgs)
    {
        ATLPARSERLib.Parser pars = new ParserClass();
        // Takes the date from the date picker and the time from the time picker, joins them as
        // long strings and parses them back with the current culture.
        DateTime startdateTime = DateTime.Parse(dtpFromDate.Value.ToLongDateString() + " " + dtpFromTime.Value.ToLongTimeString());
        DateTime enddateTime = DateTime.Parse(dtpToDate.Value.ToLongDateString() + " " + dtpToTime.Value.ToLongTimeString());

        if (enddateTime < startdateTime)
        {
            VigilMessageBox.Show(Languages.GetLanString("IDS_ERRDATE"), Languages.GetLanString("IDS_FRMSEARCH"), MessageBoxButtons.OK, MessageBoxIcon.Information);

            // Whether or not focus moves, a reversed range never reaches the search branch.
            if (dtpFromDate.Enabled)
            {
                dtpFromDate.Focus();
                return;
            }
        }
        else if (cboMonitor.Items.Count > 0 && cboMonitor.SelectedIndex >= 0)
        {
            // Each combo item carries the zero-based monitor position across all blocks. Adding
            // one makes the monitor number 1-based.
            m_nMonitor = ListComboBoxItemData<string, int>.GetCurrentSelectedData(cboMonitor, 0) + 1;
            // The logger's reply is loaded into the parser, which ProcessSearch then walks record
            // by record.
            VIGILCom.Common.CClientServer.ChunkParsData(ref pars, LocalServices.MonitorLogger.Search(m_nMonitor, startdateTime.ToString(), enddateTime.ToString()));

            m_cSearchResults = ProcessSearch( ref pars);

            PopulateSearchResult();
        }
    }

    private void PopulateSearchResult()
    {
        int nIndex = 0;
        // Rows are keyed "K0", "K1", ... and counted only over listed rows, so rows with an empty
        // camera name leave no gap in the keys.
        ResetSearchResult();

        foreach (VIGILCom.VigilCommon.CSearchParameters item in m_cSearchResults)
        {
            if (item.CameraName != "")
            {
                ListViewItem lstItem = lvwSearchResults.Items.Add("K" + nIndex, item.Server.Description, "");
                lstItem.Tag = item;
                lstItem.SubItems.Add(item.CameraName);
                lstItem.SubItems.Add(item.ActualStartTime);
                lstItem.SubItems.Add(item.ActualEndTime);
                nIndex += 1;
            }
        }

        // View is enabled only when at least one row was listed.
        cmdView.Enabled = lvwSearchResults.Items.Count > 0;
    }

    /// <summary>
    /// Reads Camera, GUID, StartTime and EndTime from each record. Records whose GUID matches no
    /// known server are dropped. A logon is tried at most once per GUID per search, and records
    /// whose server is still not logged on are dropped. When nothing is kept it shows a no-record
    /// message and returns the empty list.
    /// </summary>
    private List<VIGILCom.VigilCommon.CSearchParameters> ProcessSearch(ref ATLPARSERLib.Parser pars)
    {
        List<VIGILCom.VigilCommon.CSearchParameters> cSearchResults = [];
        List<string> serverList = [];

        while (!pars.IsEOF())
        {
            // A missing or non-numeric Camera field becomes camera 0.
            VIGILCom.VigilCommon.CSearchParameters sCam = new() { CameraNumber = NoneExceptionConvert.ToInt32WithDefault(pars.Field("Camera", ""), 0) };
            string strGUID = pars.Field("GUID", "");
            sCam.Server = LocalServices.DvrServers.GetServerByRemoteGUID(strGUID);

            if (sCam.Server is not null)
            {
                if (!sCam.Server.LoggedOn && !serverList.Contains(strGUID))
                {
                    _ = Program.MainForm.DoLogin(sCam.Server.GUID, false, false, true, true, false, false);
                    serverList.Add(strGUID);
                }

                if (sCam.Server.LoggedOn)
                {
                    sCam.CameraName = sCam.Server.GetCameraName(sCam.CameraNumber);
                    sCam.RequestedStartTime = VIGILCom.VigilCommon.CGlobals.FormatDateTime((string)pars.Field("StartTime", ""));
                    sCam.RequestedEndTime = VIGILCom.VigilCommon.CGlobals.FormatDateTime((string)pars.Field("EndTime", ""));
                    cSearchResults.Add(sCam);
                }
            }
            pars.MoveNext();
        }
        // pars is passed by ref, so this also clears the caller's parser variable.
        pars = null;

        if (cSearchResults.Count == 0)
        {
            VigilMessageBox.Show(Languages.GetLanString("IDS_NORECORDFOUND"), VIGILCom.VigilCommon.COEM.GetOEMProductName(VIGILCom.VigilCommon.COEM.EnumOEMProductType.eOEMClient));
        }

        return cSearchResults;
    }

    /// <summary>
    /// Builds one eGetPlaybackIndexList request from the index lists of every result and sums their
    /// TotalFrames. For example, lists of 100 and 250 frames send TotalFrames 350. Returns true
    /// only when the playback window is created.
    /// </summary>
    private bool View()
    {
        ATLPARSERLib.Parser oList = null;
        VIGILCom.Common.CRequest oReq = null;

        int nTotal = 0;
        bool bRes = false;

        foreach (VIGILCom.VigilCommon.CSearchParameters sCam in m_cSearchResults)
        {
            oList = VIGILCom.VigilCommon.CGlobals.GetIndexList(sCam);
            nTotal += AddResult(ref oReq, oList, sCam.Server.RemoteServer, sCam.Server.GetIPPort(VIGILCom.Common.CClientServer.EnumIPPortIndex.ePlaybackPort));
        }

        if (nTotal > 0)
        { 
            // A positive total can only come from a list with records, which is also when
            // AddResult creates oReq.
            oReq.AddParam("TotalFrames", nTotal.ToString());

            if (oReq is not null)
            {
                oList = new ATLPARSERLib.ParserClass();
                // The assembled request data is parsed into a fresh parser, which is passed by ref
                // to the playback window.
                VIGILCom.Common.CClientServer.ChunkParsData(ref oList, oReq.Data());
            }

            // The first result's parameters, with the camera name replaced by the monitor title,
            // describe the joined playback window.
            VIGILCom.VigilCommon.CSearchParameters sCam = m_cSearchResults[0].Copy();
            sCam.CameraName = Languages.GetLanString("IDS_MONITOR") + " " + m_nMonitor;

            if (VIGILClient.Playback.RunningPlaybacksManager.CreatePlaybackWindow(sCam, -1, false, ref oList, null, out _, out _))
                bRes = true;
            else
                VigilMessageBox.Show(Languages.GetLanString("IDS_NORECORDFOUND"), VIGILCom.VigilCommon.COEM.GetOEMProductName(VIGILCom.VigilCommon.COEM.EnumOEMProductType.eOEMClient));
        }
        else
        {
            VigilMessageBox.Show(Languages.GetLanString("IDS_NORECORDFOUND"), VIGILCom.VigilCommon.COEM.GetOEMProductName(VIGILCom.VigilCommon.COEM.EnumOEMProductType.eOEMClient));
        }

        return bRes;
    }

    private void CmdView_Click(object eventSender, EventArgs eventArgs)
    {
        _ = View();
    }

    /// <summary>
    /// Creates the request on the first list that has records and appends to it afterwards. For
    /// each record it appends Server, Port and the six fields, so the request holds repeated groups
    /// of eight parameters. Returns the TotalFrames value read at the parser's current position
    /// before rewinding. A null or empty parser returns 0 and leaves oReq unchanged.
    /// </summary>
    private int AddResult(ref VIGILCom.Common.CRequest oReq, ATLPARSERLib.Parser oParser, string sServer, int nPort)
    {
        int nTotalRecords = 0;

        if (oParser is not null && oParser.RecordCount > 0)
        {
            if (oReq is null)
            {
                oReq = new VIGILCom.Common.CRequest() { ServerCommand = ATLREQUESTLib.eCommand.eGetPlaybackIndexList };
            }

            nTotalRecords = NoneExceptionConvert.ToInt32WithDefault(oParser.Field("TotalFrames", ""), 0);
            oParser.MoveFirst();
            while (!oParser.IsEOF())
            {
                oReq.AddParam("Server", sServer);
                oReq.AddParam("Port", nPort.ToString());

                for (int i = 0, loopTo = m_sFields.Length - 1; i <= loopTo; i++)
                    oReq.AddParam(m_sFields[i], oParser.Field(m_sFields[i], ""));
                oParser.MoveNext();
            }
        }

        return nTotalRecords;
    }

    private void LvwSearchResults_DoubleClick(object eventSender, EventArgs eventArgs)
    {
        if (lvwSearchResults.FocusedItem is not null)
        {
            // The focused row's tag holds the search result it was built from.
            VIGILCom.VigilCommon.CSearchParameters sCam = (VIGILCom.VigilCommon.CSearchParameters)lvwSearchResults.FocusedItem.Tag;
            // A row with no server cannot be played, so only an error is shown.
            if (sCam.Server is null)
            {
                VigilMessageBox.Show(Languages.GetLanString("IDS_UNABLETOSEARCH"), Languages.GetLanString("IDS_ERRPLAYBACK"));
            }
            else if (!VIGILClient.Playback.RunningPlaybacksManager.CreatePlaybackWindow(sCam, -1, false, -1))
            {
                VigilMessageBox.Show(Languages.GetLanString("IDS_NORECORDFOUND"), VIGILCom.VigilCommon.COEM.GetOEMProductName(VIGILCom.VigilCommon.COEM.EnumOEMProductType.eOEMClient));
            }
        }
    }

    private void CmdReset_Click(object eventSender, EventArgs eventArgs)
    {
        ResetCriteria();
        ResetSearchResult();
    }

    private void ResetSearchResult()
    {
        lvwSearchResults.Items.Clear();
        cmdView.Enabled = false;
    }

    /// <summary>
    /// A value of 0 means the default of 60 minutes. For example, at 10:30 the range becomes 09:30
    /// to 10:30 today. It clears the rows but does not change cmdView.
    /// </summary>
    private void ResetCriteria(int nMinutes = 0)
    {
        var now = DateTime.Now;
        if (nMinutes == 0)
        {
            nMinutes = 60;
        }
        var startDateTime = now.AddMinutes(-1 * nMinutes);
        dtpFromDate.Value = startDateTime;
        dtpFromTime.Value = startDateTime;

        dtpToDate.Value = now;
        dtpToTime.Value = now;

        lvwSearchResults.Items.Clear();
    }

    /// <summary>
    /// Checks 128 monitors in 8 blocks of 16, starting at i = 1, 17, …, 113. Each enabled block
    /// adds 16 entries labelled i+j with zero-based data i+j-1, so the block at 17 adds monitors 17
    /// to 32 with data 16 to 31. If the switch is not in use the combo stays empty, and Search does
    /// nothing.
    /// </summary>
    private void InitMonitorCombo()
    {
        cboMonitor.Items.Clear();
        if (LocalServices.VirtualSwitchModule.VirtualSwitch.InUse)
        {
            for (int i = 1; i <= 128; i += 16)
            {
                if (LocalServices.VirtualSwitchModule.VirtualSwitch.LiveFeedEnabled(i))
                {
                    for (int j = 0; j < 16; j++)
                    {
                        _ = cboMonitor.Items.Add(new ListComboBoxItemData<string, int>(Languages.GetLanString("IDS_MONITOR") + " " + Convert.ToString(i + j), i + j - 1));
                    }
                }
            }
        }

        if (cboMonitor.Items.Count > 0)
        {
            // Selects the first monitor so Search has a selection without user input.
            cboMonitor.SelectedIndex = 0;
        }
    }

    /// <summary>
    /// Replaces the designer placeholder texts. Column indexes 0 to 3 follow the header order set
    /// in InitializeComponent.
    /// </summary>
    protected override void LoadResourceStrings()
    {
        Text = Languages.GetLanString("IDS_SEARCH_MONITOR_OUTPUT");
        lblSearch.Text = Languages.GetLanString("IDS_SEARCH_CRITERIA");
        lblResults.Text = Languages.GetLanString("IDS_SEARCH_RESULTS");
        cmdSearch.Text = Languages.GetLanString("IDS_SEARCH");
        cmdReset.Text = Languages.GetLanString("IDS_RESET");
        cmdView.Text = Languages.GetLanString("IDS_VIEW_STITCHED_CAMERAS");
        lblFrom.Text = Languages.GetLanString("IDS_FROM");
        lblTo.Text = Languages.GetLanString("IDS_TO");
        lblMonitor.Text = Languages.GetLanString("IDS_MONITOR");
        lvwSearchResults.Columns[0].Text = Languages.GetLanString("IDS_SERVER");
        lvwSearchResults.Columns[1].Text = Languages.GetLanString("IDS_CAMERA");
        lvwSearchResults.Columns[2].Text = Languages.GetLanString("IDS_STARTED");
        lvwSearchResults.Columns[3].Text = Languages.GetLanString("IDS_FINISHED");
    }

    /// <summary>
    /// Lays out the search criteria grid in the top group box and the results list, which fills the
    /// bottom group box. It also wires the Search, Reset, View, double-click and Load handlers.
    /// </summary>
    [DebuggerStepThrough]
    private void InitializeComponent()
    {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(frmSearchMonitorHistory));
        lvwSearchResults = new VigilListView();
        _lvwSearchResults_ColumnHeader_1 = new ColumnHeader();
        _lvwSearchResults_ColumnHeader_2 = new ColumnHeader();
        _lvwSearchResults_ColumnHeader_3 = new ColumnHeader();
        _lvwSearchResults_ColumnHeader_4 = new ColumnHeader();
        cmdView = new Button();
        cmdSearch = new Button();
        cmdReset = new Button();
        lblMonitor = new Label();
        lblFrom = new Label();
        lblTo = new Label();
        cboMonitor = new VigilComboBox();
        dtpToTime = new DateTimePicker();
        dtpToDate = new CustomDateTimePicker();
        dtpFromTime = new DateTimePicker();
        dtpFromDate = new CustomDateTimePicker();
        tableLayoutSearch = new TableLayoutPanel();
        flowLayoutPanel1 = new FlowLayoutPanel();
        lblSearch = new Label();
        groupBox1 = new GroupBox();
        tableLayoutPanel1 = new TableLayoutPanel();
        flowLayoutPanel2 = new FlowLayoutPanel();
        lblResults = new Label();
        groupBox2 = new GroupBox();
        tableLayoutMain = new TableLayoutPanel();
        tableLayoutSearch.SuspendLayout();
        flowLayoutPanel1.SuspendLayout();
        groupBox1.SuspendLayout();
        tableLayoutPanel1.SuspendLayout();
        flowLayoutPanel2.SuspendLayout();
        groupBox2.SuspendLayout();
        tableLayoutMain.SuspendLayout();
        SuspendLayout();
        // 
        // lvwSearchResults
        // 
        lvwSearchResults.BackColor = SystemColors.Window;
        lvwSearchResults.BorderStyle = BorderStyle.FixedSingle;
        lvwSearchResults.Columns.AddRange(new ColumnHeader[] { _lvwSearchResults_ColumnHeader_1, _lvwSearchResults_ColumnHeader_2, _lvwSearchResults_ColumnHeader_3, _lvwSearchResults_ColumnHeader_4 });
        lvwSearchResults.Dock = DockStyle.Fill;
        lvwSearchResults.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
        lvwSearchResults.ForeColor = SystemColors.WindowText;
        lvwSearchResults.FullRowSelect = true;
        lvwSearchResults.GridLines = true;
        lvwSearchResults.HideSelection = false;
        lvwSearchResults.Location = new Point(3, 22);
        lvwSearchResults.Name = "lvwSearchResults";
        lvwSearchResults.OwnerDraw = true;
        lvwSearchResults.Size = new Size(608, 328);
        lvwSearchResults.TabIndex = 10;
        lvwSearchResults.Tag = "SearchForm";
        lvwSearchResults.UseCompatibleStateImageBehavior = false;
        lvwSearchResults.View = System.Windows.Forms.View.Details;
        lvwSearchResults.DoubleClick += new EventHandler(LvwSearchResults_DoubleClick);
        // 
        // _lvwSearchResults_ColumnHeader_1
        // 
        _lvwSearchResults_ColumnHeader_1.Text = "Server";
        _lvwSearchResults_ColumnHeader_1.Width = 97;
        // 
        // _lvwSearchResults_ColumnHeader_2
        // 
        _lvwSearchResults_ColumnHeader_2.Text = "Camera";
        _lvwSearchResults_ColumnHeader_2.Width = 127;
        // 
        // _lvwSearchResults_ColumnHeader_3
        // 
        _lvwSearchResults_ColumnHeader_3.Text = "Started";
        _lvwSearchResults_ColumnHeader_3.Width = 134;
        // 
        // _lvwSearchResults_ColumnHeader_4
        // 
        _lvwSearchResults_ColumnHeader_4.Text = "Finished";
        _lvwSearchResults_ColumnHeader_4.Width = 248;
        // 
        // cmdView
        // 
        cmdView.Anchor = AnchorStyles.Left;
        cmdView.AutoSize = true;
        cmdView.BackColor = SystemColors.Control;
        cmdView.Cursor = Cursors.Default;
        cmdView.Enabled = false;
        cmdView.FlatStyle = FlatStyle.System;
        cmdView.ForeColor = SystemColors.ControlText;
        cmdView.Location = new Point(395, 22);
        cmdView.Name = "cmdView";
        cmdView.RightToLeft = RightToLeft.No;
        cmdView.Size = new Size(151, 24);
        cmdView.TabIndex = 9;
        cmdView.Text = "_View Stitched Cameras";
        cmdView.TextImageRelation = TextImageRelation.Overlay;
        cmdView.UseVisualStyleBackColor = false;
        cmdView.Click += new EventHandler(CmdView_Click);
        // 
        // cmdSearch
        // 
        cmdSearch.Anchor = AnchorStyles.Left;
        cmdSearch.AutoSize = true;
        cmdSearch.BackColor = SystemColors.Control;
        cmdSearch.Cursor = Cursors.Default;
        cmdSearch.FlatStyle = FlatStyle.System;
        cmdSearch.ForeColor = SystemColors.ControlText;
        cmdSearch.Location = new Point(237, 22);
        cmdSearch.Name = "cmdSearch";
        cmdSearch.RightToLeft = RightToLeft.No;
        cmdSearch.Size = new Size(73, 24);
        cmdSearch.TabIndex = 8;
        cmdSearch.Text = "_Search";
        cmdSearch.TextImageRelation = TextImageRelation.Overlay;
        cmdSearch.UseVisualStyleBackColor = false;
        cmdSearch.Click += new EventHandler(CmdSearch_Click);
        // 
        // cmdReset
        // 
        cmdReset.Anchor = AnchorStyles.Left;
        cmdReset.AutoSize = true;
        cmdReset.BackColor = SystemColors.Control;
        cmdReset.Cursor = Cursors.Default;
        cmdReset.FlatStyle = FlatStyle.System;
        cmdReset.ForeColor = SystemColors.ControlText;
        cmdReset.Location = new Point(316, 22);
        cmdReset.Name = "cmdReset";
        cmdReset.RightToLeft = RightToLeft.No;
        cmdReset.Size = new Size(73, 24);
        cmdReset.TabIndex = 11;
        cmdReset.Text = "_Reset";
        cmdReset.TextImageRelation = TextImageRelation.Overlay;
        cmdReset.UseVisualStyleBackColor = false;
        cmdReset.Click += new EventHandler(CmdReset_Click);
        // 
        // lblMonitor
        // 
        lblMonitor.Anchor = AnchorStyles.Left;
        lblMonitor.AutoSize = true;
        lblMonitor.Location = new Point(3, 86);
        lblMonitor.Name = "lblMonitor";
        lblMonitor.Size = new Size(43, 13);
        lblMonitor.TabIndex = 10;
        lblMonitor.Text = "Monitor";
        // 
        // lblFrom
        // 
        lblFrom.Anchor = AnchorStyles.Left;
        lblFrom.AutoSize = true;
        lblFrom.Location = new Point(3, 27);
        lblFrom.Name = "lblFrom";
        lblFrom.Size = new Size(31, 13);
        lblFrom.TabIndex = 8;
        lblFrom.Text = "From";
        // 
        // lblTo
        // 
        lblTo.Anchor = AnchorStyles.Left;
        lblTo.AutoSize = true;
        lblTo.Location = new Point(3, 57);
        lblTo.Name = "lblTo";
        lblTo.Size = new Size(19, 13);
        lblTo.TabIndex = 9;
        lblTo.Text = "To";
        // 
        // cboMonitor
        // 
        cboMonitor.Anchor = AnchorStyles.Left | AnchorStyles.Right;
        cboMonitor.BackColor = SystemColors.Window;
        tableLayoutSearch.SetColumnSpan(cboMonitor, 2);
        cboMonitor.Cursor = Cursors.Default;
        cboMonitor.DropDownStyle = ComboBoxStyle.DropDownList;
        cboMonitor.ForeColor = SystemColors.WindowText;
        cboMonitor.Location = new Point(52, 82);
        cboMonitor.Name = "cboMonitor";
        cboMonitor.RightToLeft = RightToLeft.No;
        cboMonitor.Size = new Size(179, 21);
        cboMonitor.TabIndex = 12;
        // 
        // dtpToTime
        // 
        dtpToTime.Anchor = AnchorStyles.Left | AnchorStyles.Right;
        dtpToTime.Format = DateTimePickerFormat.Time;
        dtpToTime.Location = new Point(143, 52);
        dtpToTime.MinimumSize = new Size(0, 24);
        dtpToTime.Name = "dtpToTime";
        dtpToTime.ShowUpDown = true;
        dtpToTime.Size = new Size(88, 24);
        dtpToTime.TabIndex = 4;
        dtpToTime.Tag = "SearchForm";
        // 
        // dtpToDate
        // 
        dtpToDate.Anchor = AnchorStyles.Left | AnchorStyles.Right;
        dtpToDate.Format = DateTimePickerFormat.Short;
        dtpToDate.Location = new Point(52, 52);
        dtpToDate.MinimumSize = new Size(0, 24);
        dtpToDate.Name = "dtpToDate";
        dtpToDate.Size = new Size(85, 24);
        dtpToDate.TabIndex = 2;
        dtpToDate.Tag = "SearchForm";
        // 
        // dtpFromTime
        // 
        dtpFromTime.Anchor = AnchorStyles.Left | AnchorStyles.Right;
        dtpFromTime.Format = DateTimePickerFormat.Time;
        dtpFromTime.Location = new Point(143, 22);
        dtpFromTime.MinimumSize = new Size(0, 24);
        dtpFromTime.Name = "dtpFromTime";
        dtpFromTime.ShowUpDown = true;
        dtpFromTime.Size = new Size(88, 24);
        dtpFromTime.TabIndex = 3;
        dtpFromTime.Tag = "SearchForm";
        // 
        // dtpFromDate
        // 
        dtpFromDate.Anchor = AnchorStyles.Left | AnchorStyles.Right;
        dtpFromDate.Format = DateTimePickerFormat.Short;
        dtpFromDate.Location = new Point(52, 22);
        dtpFromDate.MinimumSize = new Size(0, 24);
        dtpFromDate.Name = "dtpFromDate";
        dtpFromDate.Size = new Size(85, 24);
        dtpFromDate.TabIndex = 1;
        dtpFromDate.Tag = "SearchForm";
        // 
        // tableLayoutSearch
        // 
        tableLayoutSearch.AutoSize = true;
        tableLayoutSearch.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        tableLayoutSearch.ColumnCount = 6;
        tableLayoutSearch.ColumnStyles.Add(new ColumnStyle());
        tableLayoutSearch.ColumnStyles.Add(new ColumnStyle());
        tableLayoutSearch.ColumnStyles.Add(new ColumnStyle());
        tableLayoutSearch.ColumnStyles.Add(new ColumnStyle());
        tableLayoutSearch.ColumnStyles.Add(new ColumnStyle());
        tableLayoutSearch.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
        tableLayoutSearch.Controls.Add(cboMonitor, 1, 3);
        tableLayoutSearch.Controls.Add(lblMonitor, 0, 3);
        tableLayoutSearch.Controls.Add(cmdView, 5, 1);
        tableLayoutSearch.Controls.Add(lblTo, 0, 2);
        tableLayoutSearch.Controls.Add(dtpToTime, 2, 2);
        tableLayoutSearch.Controls.Add(lblFrom, 0, 1);
        tableLayoutSearch.Controls.Add(dtpToDate, 1, 2);
        tableLayoutSearch.Controls.Add(cmdReset, 4, 1);
        tableLayoutSearch.Controls.Add(cmdSearch, 3, 1);
        tableLayoutSearch.Controls.Add(dtpFromDate, 1, 1);
        tableLayoutSearch.Controls.Add(dtpFromTime, 2, 1);
        tableLayoutSearch.Controls.Add(flowLayoutPanel1, 0, 0);
        tableLayoutSearch.Dock = DockStyle.Fill;
        tableLayoutSearch.Location = new Point(3, 14);
        tableLayoutSearch.Name = "tableLayoutSearch";
        tableLayoutSearch.RowCount = 4;
        tableLayoutSearch.RowStyles.Add(new RowStyle());
        tableLayoutSearch.RowStyles.Add(new RowStyle());
        tableLayoutSearch.RowStyles.Add(new RowStyle());
        tableLayoutSearch.RowStyles.Add(new RowStyle());
        tableLayoutSearch.Size = new Size(614, 106);
        tableLayoutSearch.TabIndex = 14;
        // 
        // flowLayoutPanel1
        // 
        flowLayoutPanel1.AutoSize = true;
        flowLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        flowLayoutPanel1.BackColor = Color.LightSteelBlue;
        tableLayoutSearch.SetColumnSpan(flowLayoutPanel1, 6);
        flowLayoutPanel1.Controls.Add(lblSearch);
        flowLayoutPanel1.Dock = DockStyle.Fill;
        flowLayoutPanel1.Location = new Point(3, 3);
        flowLayoutPanel1.Name = "flowLayoutPanel1";
        flowLayoutPanel1.Size = new Size(608, 13);
        flowLayoutPanel1.TabIndex = 13;
        // 
        // lblSearch
        // 
        lblSearch.Anchor = AnchorStyles.Left;
        lblSearch.AutoSize = true;
        lblSearch.Location = new Point(3, 0);
        lblSearch.Name = "lblSearch";
        lblSearch.Size = new Size(35, 13);
        lblSearch.TabIndex = 0;
        lblSearch.Text = "label1";
        // 
        // groupBox1
        // 
        groupBox1.AutoSize = true;
        groupBox1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        groupBox1.Controls.Add(tableLayoutSearch);
        groupBox1.Dock = DockStyle.Fill;
        groupBox1.Location = new Point(3, 3);
        groupBox1.Name = "groupBox1";
        groupBox1.Padding = new Padding(3, 0, 3, 3);
        groupBox1.Size = new Size(620, 123);
        groupBox1.TabIndex = 15;
        groupBox1.TabStop = false;
        // 
        // tableLayoutPanel1
        // 
        tableLayoutPanel1.AutoSize = true;
        tableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        tableLayoutPanel1.ColumnCount = 1;
        tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
        tableLayoutPanel1.Controls.Add(flowLayoutPanel2, 0, 0);
        tableLayoutPanel1.Controls.Add(lvwSearchResults, 0, 1);
        tableLayoutPanel1.Dock = DockStyle.Fill;
        tableLayoutPanel1.Location = new Point(3, 14);
        tableLayoutPanel1.Name = "tableLayoutPanel1";
        tableLayoutPanel1.RowCount = 2;
        tableLayoutPanel1.RowStyles.Add(new RowStyle());
        tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
        tableLayoutPanel1.Size = new Size(614, 353);
        tableLayoutPanel1.TabIndex = 16;
        // 
        // flowLayoutPanel2
        // 
        flowLayoutPanel2.AutoSize = true;
        flowLayoutPanel2.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        flowLayoutPanel2.BackColor = Color.LightSteelBlue;
        tableLayoutPanel1.SetColumnSpan(flowLayoutPanel2, 6);
        flowLayoutPanel2.Controls.Add(lblResults);
        flowLayoutPanel2.Dock = DockStyle.Fill;
        flowLayoutPanel2.Location = new Point(3, 3);
        flowLayoutPanel2.Name = "flowLayoutPanel2";
        flowLayoutPanel2.Size = new Size(608, 13);
        flowLayoutPanel2.TabIndex = 14;
        // 
        // lblResults
        // 
        lblResults.Anchor = AnchorStyles.Left;
        lblResults.AutoSize = true;
        lblResults.Location = new Point(3, 0);
        lblResults.Name = "lblResults";
        lblResults.Size = new Size(35, 13);
        lblResults.TabIndex = 0;
        lblResults.Text = "label1";
        // 
        // groupBox2
        // 
        groupBox2.AutoSize = true;
        groupBox2.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        groupBox2.Controls.Add(tableLayoutPanel1);
        groupBox2.Dock = DockStyle.Fill;
        groupBox2.Location = new Point(3, 132);
        groupBox2.Name = "groupBox2";
        groupBox2.Padding = new Padding(3, 0, 3, 3);
        groupBox2.Size = new Size(620, 370);
        groupBox2.TabIndex = 17;
        groupBox2.TabStop = false;
        // 
        // tableLayoutMain
        // 
        tableLayoutMain.AutoSize = true;
        tableLayoutMain.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        tableLayoutMain.ColumnCount = 1;
        tableLayoutMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
        tableLayoutMain.Controls.Add(groupBox1, 0, 0);
        tableLayoutMain.Controls.Add(groupBox2, 0, 1);
        tableLayoutMain.Dock = DockStyle.Fill;
        tableLayoutMain.Location = new Point(8, 8);
        tableLayoutMain.Name = "tableLayoutMain";
        tableLayoutMain.RowCount = 2;
        tableLayoutMain.RowStyles.Add(new RowStyle());
        tableLayoutMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
        tableLayoutMain.Size = new Size(626, 505);
        tableLayoutMain.TabIndex = 18;
        // 
        // frmSearchMonitorHistory
        // 
        AutoScaleDimensions = new SizeF(6f, 13f);
        AutoScaleMode = AutoScaleMode.Font;
        AutoScroll = true;
        AutoSize = true;
        BackColor = SystemColors.Control;
        ClientSize = new Size(642, 521);
        Controls.Add(tableLayoutMain);
        Cursor = Cursors.Default;
        Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
        Icon = (Icon)resources.GetObject("$this.Icon");
        Location = new Point(4, 23);
        Name = "frmSearchMonitorHistory";
        Padding = new Padding(8);
        RightToLeft = RightToLeft.No;
        StartPosition = FormStartPosition.CenterScreen;
        Text = "_Search Montior History";
        Load += new EventHandler(FrmSearchMonitorHistory_Load);
        tableLayoutSearch.ResumeLayout(false);
        tableLayoutSearch.PerformLayout();
        flowLayoutPanel1.ResumeLayout(false);
        flowLayoutPanel1.PerformLayout();
        groupBox1.ResumeLayout(false);
        groupBox1.PerformLayout();
        tableLayoutPanel1.ResumeLayout(false);
        tableLayoutPanel1.PerformLayout();
        flowLayoutPanel2.ResumeLayout(false);
        flowLayoutPanel2.PerformLayout();
        groupBox2.ResumeLayout(false);
        groupBox2.PerformLayout();
        tableLayoutMain.ResumeLayout(false);
        tableLayoutMain.PerformLayout();
        ResumeLayout(false);
        PerformLayout();
    }

    /// <summary>
    /// Only sets the column header names, whatever addEvents is.
    /// </summary>
    private void ReLoadForm(bool addEvents)
    {
        lvwSearchResults_InitializeColumnKeys();
    }

    private void lvwSearchResults_InitializeColumnKeys()
    {
        _lvwSearchResults_ColumnHeader_2.Name = "Camera";
        _lvwSearchResults_ColumnHeader_3.Name = "Started";
        _lvwSearchResults_ColumnHeader_4.Name = "Finished";
    }
}
