/*
 * Scans the network for DVR servers, lists each responder that is not already configured, and lets
 * the user add the checked rows as configured servers. Start Looking builds a DvrsAutoDetector
 * that is handed this form as AutoDetectUI, sets up its UDP port and broadcasts a request.
 * AddServer is the public entry that puts a reported server into the list. A 30-second timer ends
 * the scan while a second timer animates the progress bar. Add opens frmServer, prefilled for one
 * row or with shared settings for many, then saves all servers and removes the rows it added.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Vigil.Localization;
using Vigil.Utils;
using VIGILClient.DVRsSetup;
using VIGILClient.VIGILCom;
using VIGILClient.VIGILCom.Common;
using VIGILClient.VIGILCom.VigilCommon;
using Vigil.Gui.Controls;
using Vigil.Gui.Forms;


namespace VIGILClient.MainUI.DvrDetector
{
    internal class frmAutoDetectDVR : FormVigilBase
    {

        /// <summary>
        /// Created on demand by InitializeDetector and set to null by DisposeofDetector, so each
        /// scan after a stop gets a new instance.
        /// </summary>
        private DvrsAutoDetector _dvrAutoDetector;

        /// <summary>
        /// True from Start Looking until StopLooking; StopLooking checks it, so its repeated calls
        /// from the button, the timer and Closed do nothing after the first.
        /// </summary>
        private bool m_bLookingForDVRs;
        /// <summary>
        /// Rows added to the list during the current scan, shown in lblNewDVRsFound.
        /// </summary>
        private int m_iDVRsFound;
        /// <summary>
        /// Every distinct IP and port reported, including ones already configured, so it is never
        /// below m_iDVRsFound.
        /// </summary>
        private int m_iTotalDVRsFound;

        /// <summary>
        /// Localized default site name, used both as the prefix of the name pattern in AddServer
        /// and as the base of generated names.
        /// </summary>
        private string m_sDefaultName = string.Empty;

        /// <summary>
        /// Number appended to the next generated name; Reset sets it one past GetMaxDVRSiteName, so
        /// with a highest existing number of 4 the rows get 5, 6 and so on.
        /// </summary>
        private int m_maxDVRSiteAdded = 0;

        /// <summary>
        /// -1 means no column has been clicked, so the first click on any column sorts ascending.
        /// </summary>
        private int m_sortColumn = -1;

        private System.ComponentModel.IContainer components;
        public System.Windows.Forms.Timer tmrStatus;
        public VigilProgressBar pbStatus;
        public System.Windows.Forms.CheckBox chkSelectAll;
        private System.Windows.Forms.ColumnHeader lvwAutoDetectDVRs_ColumnHeader_DVRSite;
        private System.Windows.Forms.ColumnHeader lvwAutoDetectDVRs_ColumnHeader_IPDNSName;
        private System.Windows.Forms.ColumnHeader lvwAutoDetectDVRs_ColumnHeader_Port;
        public VigilListView lvwAutoDetectDVRs;
        public System.Windows.Forms.Button cmdClose;
        public System.Windows.Forms.Button cmdAddDVRs;
        public System.Windows.Forms.Button cmdStopLooking;
        public System.Windows.Forms.Label lblNewDVRsFound;
        public System.Windows.Forms.Label lblNumDVRsFound;
        public System.Windows.Forms.Label lblNew;
        public System.Windows.Forms.Label lblFound;
        private System.Windows.Forms.TableLayoutPanel tableLayoutMain;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Timer tmrDetect;


        /// <summary>
        /// The detector is created after InitializeComponent, once the controls it may report into
        /// exist.
        /// </summary>
        public frmAutoDetectDVR() : base()
        {
            InitializeComponent();
            InitializeDetector();

            InitializeVigilForm(false, 120);
        }

        /// <summary>
        /// Does nothing while a detector exists; the constructor makes the first one and Start
        /// Looking makes a new one after StopLooking disposed it.
        /// </summary>
        private void InitializeDetector()
        {
            if (_dvrAutoDetector == null) _dvrAutoDetector = new DvrsAutoDetector() { AutoDetectUI = this };
        }


        protected override void LoadResourceStrings()
        {

            Text = Languages.GetLanString("IDS_AUTO_DETECT_DVR_SERVERS");
            cmdStopLooking.Text = Languages.GetLanString("IDS_START_LOOKING");
            lblFound.Text = Languages.GetLanString("IDS_NUM_OF_DVRS_FOUND") + ":";
            lblNew.Text = Languages.GetLanString("IDS_NEW_DVRS") + ":";
            chkSelectAll.Text = Languages.GetLanString("IDS_SELECT_ALL");
            cmdAddDVRs.Text = Languages.GetLanString("IDS_ADD");
            cmdClose.Text = Languages.GetLanString("IDS_CLOSE");        

            lvwAutoDetectDVRs_ColumnHeader_DVRSite.Text = Languages.GetLanString("IDS_SITE_NAME");
            lvwAutoDetectDVRs_ColumnHeader_IPDNSName.Text = Languages.GetLanString("IDS_IPDNSNAME");

            lvwAutoDetectDVRs_ColumnHeader_Port.Text = Languages.GetLanString("IDS_PORT");

        }


        /// <summary>
        /// False when a configured server already uses the name or any listed row has the same
        /// text, compared case-insensitively.
        /// </summary>
        private bool UniqueDescription(string sName)
        {
            if (! LocalServices.DvrServers.IsDescriptionUnique(sName, null, false))
                return false;

            for (int i = 0; i < lvwAutoDetectDVRs.Items.Count; i++)
            {
                if ((string.Compare(lvwAutoDetectDVRs.Items[i].Text, sName, true) == 0))
                    return false;
            }
            return true;
        }

        public void AddServer(string sName, string sServerIP, string sPort, bool isReviewStation)
        {


            // A row is identified by IP and port; a repeated reply returns here without touching
            // either counter.
            for (int i = 0; i < lvwAutoDetectDVRs.Items.Count; i++)
            {
                if ((string.Compare(lvwAutoDetectDVRs.Items[i].SubItems[1].Text, sServerIP, true) == 0) && (string.Compare(lvwAutoDetectDVRs.Items[i].SubItems[2].Text, sPort, true) == 0))
                    return;
            }

            // Counted before the configured-server check, so the total includes servers already
            // set up.
            m_iTotalDVRsFound += 1;

            // Port text that is not a number becomes 0 for the comparison.
            if (!DVRExists(sServerIP, NoneExceptionConvert.ToInt32WithDefault(sPort, 0)))
            {
                ListViewItem itm;

                // The pattern is the default name followed by ".*", with "?" turned into ".";
                // IsMatch is unanchored, so with a default name "A" any reported name containing
                // "A" gets a generated name such as "A 5". A name already in use also gets one.
                if (Regex.IsMatch(sName, (m_sDefaultName + "*").Replace("*", ".*").Replace('?', '.')) || (!UniqueDescription(sName)))
                {
                    itm = lvwAutoDetectDVRs.Items.Add(m_sDefaultName + " " + m_maxDVRSiteAdded.ToString());
                    m_maxDVRSiteAdded++;
                }
                else
                    itm = lvwAutoDetectDVRs.Items.Add(sName);

                itm.SubItems.Add(sServerIP);
                itm.SubItems.Add(sPort);

                itm.Tag = isReviewStation ? "REVIEWSTATION" : "SERVER";       // tag, based on it we connect to the right port

                m_iDVRsFound += 1;
                lblNewDVRsFound.Text = m_iDVRsFound.ToString();
            }

            lblNumDVRsFound.Text = m_iTotalDVRsFound.ToString();

        }

        /// <summary>
        /// Only configured servers whose RemoteServer parses as an IP address can match; host names
        /// never do. The port is compared with the data port.
        /// </summary>
        private static bool DVRExists(string sServerIP, int iPort)
        {

            foreach (CServer svr in LocalServices.DvrServers)
            {
                IPAddress ip;
                if (IPAddress.TryParse(svr.RemoteServer, out ip) 
                    && (string.Compare(ip.ToString(), sServerIP, StringComparison.OrdinalIgnoreCase) == 0)
                    && (svr.GetIPPort(CClientServer.EnumIPPortIndex.eDataPort) == iPort))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Unchecked is 0, so both Checked and Indeterminate check every row.
        /// </summary>
        private void ChkSelectAll_CheckStateChanged(System.Object eventSender, System.EventArgs eventArgs)
        {
            for (int i = 0; i < lvwAutoDetectDVRs.Items.Count; i++)
            {
                lvwAutoDetectDVRs.Items[i].Checked = chkSelectAll.CheckState != 0;
            }
            SelectionChanged();
        }

        private void CmdAddDVRs_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            // Left at the index of the last checked row; only read when exactly one row is
            // checked.
            int idx = 0;
            var selectedItems = new List<ListViewItem>();
            // Taken before the dialog opens and used both to choose the dialog mode and to adjust
            // the label afterwards.
            int anGroupSelectedItemCnt = lvwAutoDetectDVRs.CheckedItems.Count;

            for (int i = 0; i < lvwAutoDetectDVRs.Items.Count; i++)
            {
                if (lvwAutoDetectDVRs.Items[i].Checked)
                {
                    idx = i;
                    selectedItems.Add(lvwAutoDetectDVRs.Items[i]);
                }
            }


            using (frmServer addServerUI = new frmServer(false, ""))
            {

                switch (anGroupSelectedItemCnt)
                {
                    // Returning inside the using block disposes the dialog unshown and skips
                    // SelectionChanged.
                    case 0:
                        return;
                    case 1:
                        addServerUI.txtDescription.Text = lvwAutoDetectDVRs.Items[idx].Text;
                        addServerUI.txtRemoteServer.Text = lvwAutoDetectDVRs.Items[idx].SubItems[1].Text;
                        // Each port index gets the row's base port plus that index's offset, e.g.
                        // base 5000 and offset 2 give 5002; int.Parse throws if the port text is
                        // not numeric.
                        foreach (CClientServer.EnumIPPortIndex eIP in Enum.GetValues(typeof(CClientServer.EnumIPPortIndex)))
                            addServerUI.SetIpport(eIP, int.Parse(lvwAutoDetectDVRs.Items[idx].SubItems[2].Text) + (int)CClientServer.IPPortOffset(eIP));
                        break;
                    default:
                        // For several rows the per-server fields are placeholders and disabled,
                        // because each row's own name, address and ports are written in later;
                        // only the shared settings come from the user.
                        addServerUI.txtDescription.Text = "<" + anGroupSelectedItemCnt.ToString() + " Servers>";
                        addServerUI.txtRemoteServer.Text = "<" + anGroupSelectedItemCnt.ToString() + " Servers>";
                        addServerUI.txtDescription.Enabled = false;
                        addServerUI.txtRemoteServer.Enabled = false;
                        addServerUI.cmdIPPorts.Enabled = false;
                        addServerUI.chkSiteNameDescription.Enabled = false;
                        break;
                }
                addServerUI.chkVigilConnect.Enabled = false;

                if (addServerUI.ShowDialog() == DialogResult.OK)
                {
                    if (anGroupSelectedItemCnt == 1)
                    {
                        AddOneServer(addServerUI.txtRemoteServer.Text, addServerUI.txtDescription.Text, addServerUI, ((string)selectedItems[0].Tag == "REVIEWSTATION"));
                    }
                    else
                    {
                        // The dialog serves as the holder for one row at a time: each row's values
                        // are written into its fields, then AddOneServer reads them back together
                        // with the shared settings.
                        foreach (ListViewItem itm in selectedItems)
                        {

                            addServerUI.txtDescription.Text = itm.Text;
                            addServerUI.txtRemoteServer.Text = itm.SubItems[1].Text;
                            foreach (CClientServer.EnumIPPortIndex eIP in Enum.GetValues(typeof(CClientServer.EnumIPPortIndex)))
                                addServerUI.SetIpport(eIP, int.Parse(itm.SubItems[2].Text) + (int)CClientServer.IPPortOffset(eIP));

                            AddOneServer(addServerUI.txtRemoteServer.Text, addServerUI.txtDescription.Text, addServerUI, ((string)itm.Tag == "REVIEWSTATION"));
                        }
                    }

                    // Saved once, after all servers are added.
                    LocalServices.DvrServers.SaveSettings("", null, null, null, "", "");
                    LocalServices.AlarmsModule.UpdateSettings2AlarmsView();
                    // Reduces the shown new-server count by the number just added.
                    lblNewDVRsFound.Text = (NoneExceptionConvert.ToInt32WithDefault(lblNewDVRsFound.Text, 0) - anGroupSelectedItemCnt).ToString();

                    foreach (ListViewItem itm in lvwAutoDetectDVRs.CheckedItems)
                        lvwAutoDetectDVRs.Items.Remove(itm);
                }
            }

            SelectionChanged();

        }

        private static void AddOneServer(string txtRemoteServer, string txtDescription, frmServer addServerUI, bool isReviewStation)
        {
            // Logon is saved only when both user name and password are non-empty.
            bool bSaveLogon = (addServerUI.txtPassword.Text != "" && addServerUI.txtUserName.Text != "");

            // Each server gets a new upper-case GUID string in the call.
            var c = LocalServices.DvrServers.Add(txtRemoteServer, txtDescription, addServerUI.txtUserName.Text, addServerUI.txtPassword.Text, false, false, false, Guid.NewGuid().ToString().ToUpper(), ServerType.VIGILServer);
            // The group is matched by name; no match leaves an empty key, and SingleOrDefault
            // throws if two groups share the name.
            var svrGroup = LocalServices.DvrServers.ServerGroups.SingleOrDefault(s => s.Name == addServerUI.SelectedServerGroup);
            c.ServerGroupKey = (svrGroup != null) ? svrGroup.Key : string.Empty;

            // Copies every port index from the dialog, which holds either the user's ports or the
            // row's computed ones.
            foreach (CClientServer.EnumIPPortIndex eIP in Enum.GetValues(typeof(CClientServer.EnumIPPortIndex)))
                c.SetIpport(eIP, addServerUI.GetIpport(eIP));
            c.IsReviewStation = isReviewStation;
            c.SaveLogon = bSaveLogon;
            c.UseVigilConnect = false;
            c.VigilConnectAlias = string.Empty;
            c.AlarmPullMode = addServerUI.chkServerAlarms.Checked;
            c.UseEncryption = addServerUI.chkUseEncryption.Checked;
            Program.MainForm.AddDvrToSideTree(c, false);
        }

        private void CmdClose_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            Close();
        }


        /// <summary>
        /// Disposes the detector and stops both timers. It then re-enables the list and reapplies
        /// the Select All state, which sets every row's check to match the box and refreshes the
        /// Add button.
        /// </summary>
        private void StopLooking()
        {
            if (m_bLookingForDVRs)
            {
                DisposeofDetector();

                tmrStatus.Enabled = false;
                tmrDetect.Enabled = false;
                pbStatus.Value = 0;
                pbStatus.Visible = false;
                m_bLookingForDVRs = false;

                lvwAutoDetectDVRs.Enabled = true;
                chkSelectAll.Enabled = true;
                ChkSelectAll_CheckStateChanged(chkSelectAll, new System.EventArgs());
            }
        }
        /// <summary>
        /// Toggles the scan: while looking it stops, otherwise it clears old results and starts a
        /// new scan.
        /// </summary>
        private void CmdStopLooking_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            if (m_bLookingForDVRs)
            {
                cmdStopLooking.Text = Languages.GetLanString("IDS_START_LOOKING");
                StopLooking();
                return;
            }

            Reset();

            pbStatus.Visible = true;

            tmrStatus.Enabled = true;
            tmrDetect.Enabled = true;

            InitializeDetector();
            // The UDP port is set up first, then the broadcast is sent.
            _dvrAutoDetector.StartAutoFindUDPPort();
            _dvrAutoDetector.BroadcastToDvrsRequestIp();

            cmdStopLooking.Text = Languages.GetLanString("IDS_STOP_LOOKING");

            m_bLookingForDVRs = true;
            // The list and Select All stay disabled until StopLooking re-enables them.
            lvwAutoDetectDVRs.Enabled = false;
            chkSelectAll.Enabled = false;
        }


        /// <summary>
        /// Clears the rows, zeroes both counters and labels, restarts the name counter from the
        /// configured servers and disables Add until something is checked.
        /// </summary>
        private void Reset()
        {
            m_iDVRsFound = 0;
            m_iTotalDVRsFound = 0;
            pbStatus.Value = 0;
            lvwAutoDetectDVRs.Items.Clear();

            m_maxDVRSiteAdded = LocalServices.DvrServers.GetMaxDVRSiteName() + 1;
            lblNewDVRsFound.Text = "0";
            lblNumDVRsFound.Text = "0";
            cmdAddDVRs.Enabled = false;
        }

        private void FrmAutoDetectDVR_Load(System.Object eventSender, System.EventArgs eventArgs)
        {
            // The default name must be set before any AddServer call builds its pattern from it.
            m_sDefaultName = Languages.GetLanString("IDS_VIGILDVRSITE");
            m_bLookingForDVRs = false;
            Reset();
        }
        /// <summary>
        /// An exception while reading items is written to the console and treated as no selection.
        /// </summary>
        private bool HasSelection()
        {
            for (int i = 0; i < lvwAutoDetectDVRs.Items.Count; i++)
            {
                try
                {
                    if (lvwAutoDetectDVRs.Items[i].Checked)
                        return true;

                }
                catch (Exception excep)
                {
                    Console.WriteLine(excep);
                    return false;
                }
            }

            return false;
        }
        private void SelectionChanged()
        {
            cmdAddDVRs.Enabled = HasSelection();
        }
        private void FrmAutoDetectDVR_Closed(System.Object eventSender, System.EventArgs eventArgs)
        {
            StopLooking();
        }
        private void LvwAutoDetectDVRs_ColumnClick(System.Object eventSender, System.Windows.Forms.ColumnClickEventArgs eventArgs)
        {
            // A new column sorts ascending; clicking the same column again flips the order.
            if (eventArgs.Column != m_sortColumn)
            {
                m_sortColumn = eventArgs.Column;
                lvwAutoDetectDVRs.Sorting = SortOrder.Ascending;
            }
            else
                lvwAutoDetectDVRs.Sorting = (lvwAutoDetectDVRs.Sorting == SortOrder.Ascending) ? SortOrder.Descending : SortOrder.Ascending;
            // Sort runs with the sorter already set; the new comparer for this column is assigned
            // afterwards.
            lvwAutoDetectDVRs.Sort();
            lvwAutoDetectDVRs.ListViewItemSorter = new ListViewItemComparer(eventArgs.Column, lvwAutoDetectDVRs.Sorting);
        }
        /// <summary>
        /// ItemCheck fires before the check state changes, so HasSelection sees the old state here;
        /// ItemChecked, handled below, fires after the change and corrects the button.
        /// </summary>
        private void LvwAutoDetectDVRs_ItemCheck(object eventSender, System.Windows.Forms.ItemCheckEventArgs eventArgs)
        {
            SelectionChanged();
        }
        private void TmrStatus_Tick(System.Object eventSender, System.EventArgs eventArgs)
        {
            // With Maximum 20 and a 500 ms interval, the bar climbs from 0 to 20 and wraps to 0, a
            // cycle of about 10.5 seconds.
            if (pbStatus.Value < pbStatus.Maximum)
                pbStatus.Value += 1;
            else
                pbStatus.Value = 0;
        }
        private void LvwAutoDetectDVRs_ItemChecked(object sender, System.Windows.Forms.ItemCheckedEventArgs eventArgs)
        {
            SelectionChanged();
        }


        private void DisposeofDetector()
        {
            // Nulling the field makes later calls do nothing and lets InitializeDetector create a
            // new detector.
            if (_dvrAutoDetector != null)
            {
                _dvrAutoDetector.Dispose();
                _dvrAutoDetector = null;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The IsDisposed check stops a second Dispose from running again; the detector is
            // disposed whether disposing is true or false.
            if (!IsDisposed)
            {
                if (disposing && (components != null))
                {
                    components.Dispose();
                    components = null;
                }

                DisposeofDetector();
                base.Dispose(disposing);
            }

        }

        /// <summary>
        /// Fires 30 seconds after the scan starts; StopLooking disables this timer, so it ends each
        /// scan only once.
        /// </summary>
        private void TmrDetect_Tick(object sender, EventArgs e)
        {
            if(m_bLookingForDVRs)
            {
                cmdStopLooking.Text = Languages.GetLanString("IDS_START_LOOKING");
                StopLooking();
            }
        }

        /// <summary>
        /// Both timers are created in the components container, which Dispose disposes.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAutoDetectDVR));
            this.tmrStatus = new System.Windows.Forms.Timer(this.components);
            this.pbStatus = new VigilProgressBar();
            this.chkSelectAll = new System.Windows.Forms.CheckBox();
            this.lvwAutoDetectDVRs = new VigilListView();
            this.lvwAutoDetectDVRs_ColumnHeader_DVRSite = new System.Windows.Forms.ColumnHeader();
            this.lvwAutoDetectDVRs_ColumnHeader_IPDNSName = new System.Windows.Forms.ColumnHeader();
            this.lvwAutoDetectDVRs_ColumnHeader_Port = new System.Windows.Forms.ColumnHeader();
            this.cmdClose = new System.Windows.Forms.Button();
            this.cmdAddDVRs = new System.Windows.Forms.Button();
            this.cmdStopLooking = new System.Windows.Forms.Button();
            this.lblNewDVRsFound = new System.Windows.Forms.Label();
            this.lblNumDVRsFound = new System.Windows.Forms.Label();
            this.lblNew = new System.Windows.Forms.Label();
            this.lblFound = new System.Windows.Forms.Label();
            this.tableLayoutMain = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.tmrDetect = new System.Windows.Forms.Timer(this.components);
            this.tableLayoutMain.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tmrStatus
            // 
            this.tmrStatus.Interval = 500;
            this.tmrStatus.Tick += new System.EventHandler(this.TmrStatus_Tick);
            // 
            // pbStatus
            // 
            this.pbStatus.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.pbStatus.Location = new System.Drawing.Point(120, 4);
            this.pbStatus.Maximum = 20;
            this.pbStatus.Name = "pbStatus";
            this.tableLayoutMain.SetRowSpan(this.pbStatus, 2);
            this.pbStatus.Size = new System.Drawing.Size(113, 22);
            this.pbStatus.TabIndex = 9;
            this.pbStatus.Visible = false;
            // 
            // chkSelectAll
            // 
            this.chkSelectAll.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkSelectAll.AutoSize = true;
            this.chkSelectAll.BackColor = System.Drawing.SystemColors.Control;
            this.chkSelectAll.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkSelectAll.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chkSelectAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkSelectAll.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkSelectAll.Location = new System.Drawing.Point(3, 425);
            this.chkSelectAll.Name = "chkSelectAll";
            this.chkSelectAll.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkSelectAll.Size = new System.Drawing.Size(76, 18);
            this.chkSelectAll.TabIndex = 6;
            this.chkSelectAll.Text = "Select All";
            this.chkSelectAll.UseVisualStyleBackColor = false;
            this.chkSelectAll.CheckStateChanged += new System.EventHandler(this.ChkSelectAll_CheckStateChanged);
            // 
            // lvwAutoDetectDVRs
            // 
            this.lvwAutoDetectDVRs.BackColor = System.Drawing.SystemColors.Window;
            this.lvwAutoDetectDVRs.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lvwAutoDetectDVRs.CheckBoxes = true;
            this.lvwAutoDetectDVRs.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.lvwAutoDetectDVRs_ColumnHeader_DVRSite,
            this.lvwAutoDetectDVRs_ColumnHeader_IPDNSName,
            this.lvwAutoDetectDVRs_ColumnHeader_Port});
            this.tableLayoutMain.SetColumnSpan(this.lvwAutoDetectDVRs, 4);
            this.lvwAutoDetectDVRs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvwAutoDetectDVRs.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lvwAutoDetectDVRs.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lvwAutoDetectDVRs.FullRowSelect = true;
            this.lvwAutoDetectDVRs.GridLines = true;
            this.lvwAutoDetectDVRs.Location = new System.Drawing.Point(3, 33);
            this.lvwAutoDetectDVRs.Name = "lvwAutoDetectDVRs";
            this.lvwAutoDetectDVRs.OwnerDraw = true;
            this.lvwAutoDetectDVRs.Size = new System.Drawing.Size(461, 383);
            this.lvwAutoDetectDVRs.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.lvwAutoDetectDVRs.TabIndex = 5;
            this.lvwAutoDetectDVRs.UseCompatibleStateImageBehavior = false;
            this.lvwAutoDetectDVRs.View = System.Windows.Forms.View.Details;
            this.lvwAutoDetectDVRs.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.LvwAutoDetectDVRs_ColumnClick);
            this.lvwAutoDetectDVRs.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.LvwAutoDetectDVRs_ItemCheck);
            this.lvwAutoDetectDVRs.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.LvwAutoDetectDVRs_ItemChecked);
            // 
            // lvwAutoDetectDVRs_ColumnHeader_DVRSite
            // 
            this.lvwAutoDetectDVRs_ColumnHeader_DVRSite.Text = "DVR Site";
            this.lvwAutoDetectDVRs_ColumnHeader_DVRSite.Width = 206;
            // 
            // lvwAutoDetectDVRs_ColumnHeader_IPDNSName
            // 
            this.lvwAutoDetectDVRs_ColumnHeader_IPDNSName.Text = "IP/DNS Name";
            this.lvwAutoDetectDVRs_ColumnHeader_IPDNSName.Width = 167;
            // 
            // lvwAutoDetectDVRs_ColumnHeader_Port
            // 
            this.lvwAutoDetectDVRs_ColumnHeader_Port.Text = "Port";
            this.lvwAutoDetectDVRs_ColumnHeader_Port.Width = 86;
            // 
            // cmdClose
            // 
            this.cmdClose.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.cmdClose.AutoSize = true;
            this.cmdClose.BackColor = System.Drawing.SystemColors.Control;
            this.cmdClose.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdClose.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmdClose.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdClose.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdClose.Location = new System.Drawing.Point(148, 3);
            this.cmdClose.Name = "cmdClose";
            this.cmdClose.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdClose.Size = new System.Drawing.Size(80, 24);
            this.cmdClose.TabIndex = 3;
            this.cmdClose.Text = "Close";
            this.cmdClose.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.cmdClose.UseVisualStyleBackColor = false;
            this.cmdClose.Click += new System.EventHandler(this.CmdClose_Click);
            // 
            // cmdAddDVRs
            // 
            this.cmdAddDVRs.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cmdAddDVRs.AutoSize = true;
            this.cmdAddDVRs.BackColor = System.Drawing.SystemColors.Control;
            this.cmdAddDVRs.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdAddDVRs.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmdAddDVRs.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdAddDVRs.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdAddDVRs.Location = new System.Drawing.Point(62, 3);
            this.cmdAddDVRs.Name = "cmdAddDVRs";
            this.cmdAddDVRs.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdAddDVRs.Size = new System.Drawing.Size(80, 24);
            this.cmdAddDVRs.TabIndex = 2;
            this.cmdAddDVRs.Text = "Add";
            this.cmdAddDVRs.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.cmdAddDVRs.UseVisualStyleBackColor = false;
            this.cmdAddDVRs.Click += new System.EventHandler(this.CmdAddDVRs_Click);
            // 
            // cmdStopLooking
            // 
            this.cmdStopLooking.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cmdStopLooking.AutoSize = true;
            this.cmdStopLooking.BackColor = System.Drawing.SystemColors.Control;
            this.cmdStopLooking.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdStopLooking.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmdStopLooking.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdStopLooking.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdStopLooking.Location = new System.Drawing.Point(3, 3);
            this.cmdStopLooking.Name = "cmdStopLooking";
            this.cmdStopLooking.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tableLayoutMain.SetRowSpan(this.cmdStopLooking, 2);
            this.cmdStopLooking.Size = new System.Drawing.Size(111, 24);
            this.cmdStopLooking.TabIndex = 1;
            this.cmdStopLooking.Text = "Start Looking";
            this.cmdStopLooking.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.cmdStopLooking.UseVisualStyleBackColor = false;
            this.cmdStopLooking.Click += new System.EventHandler(this.CmdStopLooking_Click);
            // 
            // lblNewDVRsFound
            // 
            this.lblNewDVRsFound.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblNewDVRsFound.AutoSize = true;
            this.lblNewDVRsFound.BackColor = System.Drawing.SystemColors.Control;
            this.lblNewDVRsFound.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblNewDVRsFound.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblNewDVRsFound.Font = new System.Drawing.Font("Tahoma", 7.5F);
            this.lblNewDVRsFound.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblNewDVRsFound.Location = new System.Drawing.Point(454, 15);
            this.lblNewDVRsFound.Name = "lblNewDVRsFound";
            this.lblNewDVRsFound.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblNewDVRsFound.Size = new System.Drawing.Size(10, 12);
            this.lblNewDVRsFound.TabIndex = 8;
            this.lblNewDVRsFound.Text = "0";
            this.lblNewDVRsFound.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblNumDVRsFound
            // 
            this.lblNumDVRsFound.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblNumDVRsFound.AutoSize = true;
            this.lblNumDVRsFound.BackColor = System.Drawing.SystemColors.Control;
            this.lblNumDVRsFound.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblNumDVRsFound.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblNumDVRsFound.Font = new System.Drawing.Font("Tahoma", 7.5F);
            this.lblNumDVRsFound.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblNumDVRsFound.Location = new System.Drawing.Point(454, 0);
            this.lblNumDVRsFound.Name = "lblNumDVRsFound";
            this.lblNumDVRsFound.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblNumDVRsFound.Size = new System.Drawing.Size(10, 12);
            this.lblNumDVRsFound.TabIndex = 7;
            this.lblNumDVRsFound.Text = "0";
            this.lblNumDVRsFound.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblNew
            // 
            this.lblNew.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblNew.AutoSize = true;
            this.lblNew.BackColor = System.Drawing.SystemColors.Control;
            this.lblNew.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblNew.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblNew.Font = new System.Drawing.Font("Tahoma", 7.5F);
            this.lblNew.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblNew.Location = new System.Drawing.Point(393, 15);
            this.lblNew.Name = "lblNew";
            this.lblNew.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblNew.Size = new System.Drawing.Size(55, 12);
            this.lblNew.TabIndex = 4;
            this.lblNew.Text = "New DVRs:";
            this.lblNew.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblFound
            // 
            this.lblFound.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblFound.AutoSize = true;
            this.lblFound.BackColor = System.Drawing.SystemColors.Control;
            this.lblFound.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblFound.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblFound.Font = new System.Drawing.Font("Tahoma", 7.5F);
            this.lblFound.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblFound.Location = new System.Drawing.Point(330, 0);
            this.lblFound.Name = "lblFound";
            this.lblFound.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblFound.Size = new System.Drawing.Size(118, 12);
            this.lblFound.TabIndex = 0;
            this.lblFound.Text = "Number Of DVRs Found:";
            this.lblFound.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // tableLayoutMain
            // 
            this.tableLayoutMain.AutoSize = true;
            this.tableLayoutMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutMain.ColumnCount = 4;
            this.tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutMain.Controls.Add(this.flowLayoutPanel1, 2, 3);
            this.tableLayoutMain.Controls.Add(this.lblNumDVRsFound, 3, 0);
            this.tableLayoutMain.Controls.Add(this.chkSelectAll, 0, 3);
            this.tableLayoutMain.Controls.Add(this.pbStatus, 1, 0);
            this.tableLayoutMain.Controls.Add(this.lvwAutoDetectDVRs, 0, 2);
            this.tableLayoutMain.Controls.Add(this.lblNewDVRsFound, 3, 1);
            this.tableLayoutMain.Controls.Add(this.lblFound, 2, 0);
            this.tableLayoutMain.Controls.Add(this.lblNew, 2, 1);
            this.tableLayoutMain.Controls.Add(this.cmdStopLooking, 0, 0);
            this.tableLayoutMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutMain.Location = new System.Drawing.Point(8, 8);
            this.tableLayoutMain.Name = "tableLayoutMain";
            this.tableLayoutMain.RowCount = 4;
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutMain.Size = new System.Drawing.Size(467, 449);
            this.tableLayoutMain.TabIndex = 10;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.tableLayoutMain.SetColumnSpan(this.flowLayoutPanel1, 2);
            this.flowLayoutPanel1.Controls.Add(this.cmdClose);
            this.flowLayoutPanel1.Controls.Add(this.cmdAddDVRs);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(236, 419);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(231, 30);
            this.flowLayoutPanel1.TabIndex = 11;
            this.flowLayoutPanel1.WrapContents = false;
            // 
            // tmrDetect
            // 
            this.tmrDetect.Interval = 30000;
            this.tmrDetect.Tick += new System.EventHandler(this.TmrDetect_Tick);
            // 
            // frmAutoDetectDVR
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(483, 465);
            this.Controls.Add(this.tableLayoutMain);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = new System.Drawing.Point(4, 30);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(441, 372);
            this.Name = "frmAutoDetectDVR";
            this.Padding = new System.Windows.Forms.Padding(8);
            this.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Auto Detect DVR Servers";
            this.Closed += new System.EventHandler(this.FrmAutoDetectDVR_Closed);
            this.Load += new System.EventHandler(this.FrmAutoDetectDVR_Load);
            this.tableLayoutMain.ResumeLayout(false);
            this.tableLayoutMain.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
