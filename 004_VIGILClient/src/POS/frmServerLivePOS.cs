/*
 * Shows the live point-of-sale rows of one server in a dockable window, with a register filter, a
 * pop-out button and a context menu for copy, export, print, quick search and instant replay. The
 * MyServer setter fills the register combo and caption, MyPOSDispData holds the live display data
 * and its RegisterFilter, and the controller set through POSController is asked, by Key, to refill
 * the list when the filter changes and to drop the view when the form closes. Row handlers read
 * cells by position: subitem 1 is the timestamp, 3 the register, 9 the terminal, and the row Tag a
 * site number. Column order and widths are loaded from the current-user registry on first
 * activation and saved on close, and docking messages go through DockController.
 */
using BriraZo.NET;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VIGILClient.ClientSettings;
using static VIGILClient.LocalServices;
using VIGILClient.MainUI;
using VIGILClient.Playback;
using VIGILClient.Search;
using VIGILClient.VIGILCom.VigilCommon;
using VIGILClient.VPOS.UI;
using Vigil.Core;
using Vigil.General;
using Vigil.Gui;
using Vigil.Gui.Controls;
using Vigil.Gui.Forms;
using Vigil.Localization;
using Vigil.Theme;
using Vigil.Utils;

namespace VIGILClient.POS
{
    public partial class frmServerLivePOS : FormVigilBase
    {
        /// <summary>
        /// Raised from the Closed handler after the server and display references are cleared and
        /// before the controller removes this view.
        /// </summary>
        public delegate void LivePOSViewClosedHandler();
        public event LivePOSViewClosedHandler LivePOSViewClosed;

        /// <summary>
        /// Identifies this view to the controller; it is passed to RefreshFromCache when the filter
        /// changes and to RemoveDataView on close.
        /// </summary>
        public string Key { get; set; }

        private CServer m_oServer;
        private CPOSDisplay m_oPOSDisplayLive;
        /// <summary>
        /// Exposed through LivePOSUpdateSuppressed; export and print set it while they read the
        /// display data.
        /// </summary>
        private bool m_bSupressLivePOSUpdate;

        private ServerPOSLiveController m_oPOSController;
        private bool m_bIsMainView;
        /// <summary>
        /// Pixel offset from the list's top edge to its first row, which is the header height; 24
        /// is only the fallback, since the constructor replaces it with a measured value.
        /// PosContextMenuStrip_Opening uses it to tell header clicks from row clicks.
        /// </summary>
        private readonly int m_nListViewHeaderHeight = 24;

        /// <summary>
        /// Makes the saved column layout load only on the first activation; Load resets it to
        /// false.
        /// </summary>
        private bool m_bActivated;
        /// <summary>
        /// Set as the last step of the Closed handler; once true, SaveDockStatus writes nothing.
        /// </summary>
        private bool m_bFormClosed;

        /// <summary>
        /// Used by LayoutForm when the register bar is hidden.
        /// </summary>
        private const int PADDING = 14; //All paddings are in pixels.

        public frmServerLivePOS()
        {
            // Must run first, because the column-key step and everything below use the controls it
            // creates.
            InitializeComponent();
            lvwPOSLiveResults_InitializeColumnKeys();
            // The main form is the owner, and CenterToParent in the Load handler centers over it.
            Owner = Program.MainForm;
            InitializeVigilForm(false, 120);
            if (RightToLeftProvider.IsRightToLeft)
            {
                posContextMenuStrip.RightToLeft = RightToLeft.Yes;
            }
            // Header height is measured by adding a blank row so that TopItem exists, reading that
            // row's Y offset, then removing it; with a 24-pixel header the row sits at Y 24.
            lvwPOSLiveResults.Items.Add("");
            m_nListViewHeaderHeight = lvwPOSLiveResults.TopItem.Bounds.Y;
            lvwPOSLiveResults.Items.Clear();
        }

        protected override void PerformCustomScaling(SizeF fontFactor, SizeF dpiFactor)
        {
            base.PerformCustomScaling(fontFactor, dpiFactor);
            // Size is scaled by the font factor only, truncating to int; for example a width of
            // 294 with factor 1.25 gives 367.
            Width = (int)(Width * fontFactor.Width);
            Height = (int)(Height * fontFactor.Height);
        }

        public CServer MyServer
        {
            get => m_oServer;
            // The server is stored before the combo and caption are rebuilt, because both of those
            // read m_oServer.
            set
            {
                m_oServer = value;
                PopulateRegisters();
                UpdateCaption();
            }

        }

        public CPOSDisplay MyPOSDispData
        {
            get => m_oPOSDisplayLive;
            set
            {
                // Null is accepted; the caption then shows only the data-live text and the server
                // description.
                m_oPOSDisplayLive = value;
                if (m_oPOSDisplayLive != null)
                {
                    ListComboBoxItemData<string, int>.FindItemDataIndex(cmbRegister, (int)m_oPOSDisplayLive.RegisterFilter);
                }
                UpdateCaption();
            }

        }

        /// <summary>
        /// Write-only; while it is null, filter changes do not refresh, the pop-out button does
        /// nothing and closing does not deregister the view.
        /// </summary>
        public ServerPOSLiveController POSController
        {
            set => m_oPOSController = value;
        }

        /// <summary>
        /// Setting it re-runs LayoutForm, which shows the register bar only for the main view.
        /// </summary>
        public bool IsMainView
        {
            get => m_bIsMainView;
            set
            {
                m_bIsMainView = value;
                LayoutForm();
            }
        }

        /// <summary>
        /// Docking state is looked up by this form's GUID string.
        /// </summary>
        public bool IsDocked => DockController.IsFormDocked(GUID.ToString());


        /// <summary>
        /// Returns -1 when there is no display data, the same value the combo uses for all
        /// registers.
        /// </summary>
        public long RegisterFilter
        {
            get
            {
                if (m_oPOSDisplayLive != null)
                {
                    return m_oPOSDisplayLive.RegisterFilter;
                }
                return -1;
            }
        }

        private void CmbRegister_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Only the main view reacts to selection changes. Index 0 is always the
                // all-registers entry (both combo builders add it first), so it maps to -1; other
                // entries supply their stored register number, with 0 as the default.
                if (m_bIsMainView & m_oPOSDisplayLive != null)
                {
                    if (cmbRegister.SelectedIndex == 0)
                    {
                        m_oPOSDisplayLive.RegisterFilter = -1;
                    }
                    else
                    {
                        m_oPOSDisplayLive.RegisterFilter = ListComboBoxItemData<string, int>.GetCurrentSelectedData(cmbRegister, 0);
                    }

                    // Rows from the old filter are cleared before the controller refills the list
                    // from its cache for this Key.
                    lvwPOSLiveResults.Items.Clear();
                    UpdateCaption();

                    if (m_oPOSController != null)
                    {
                        m_oPOSController.RefreshFromCache(Key);
                    }
                }
            }
            catch (Exception ex)
            {
                VigilMessageBox.Show(ex.ToString());
            }
        }

        private void CmdPopout_Click(object sender, EventArgs e)
        {
            try
            {
                // Asks the controller for a separate data view, passing the current register
                // filter.
                if (m_oPOSController != null & m_oPOSDisplayLive != null)
                {
                    m_oPOSController.ShowDataView(false, (int)m_oPOSDisplayLive.RegisterFilter);
                }
            }
            catch (Exception ex)
            {
                VigilMessageBox.Show(ex.ToString());
            }
        }

        private void FrmServerLivePOS_Activated(object sender, EventArgs e)
        {
            try
            {
                // The saved layout is applied once, on the first activation rather than in Load.
                // Each default string holds ten values, one per column, and is used when nothing
                // has been saved yet.
                if (!m_bActivated)
                {
                    m_bActivated = true;

                    CListViewSettings.LoadListViewColumnOrder(lvwPOSLiveResults, Registry.CurrentUser, ClientConstants.RegClientRoot, "POSLiveColOrder", "10,8,7,5,6,4,1,2,3,9");
                    CListViewSettings.LoadListViewColumnWidths(lvwPOSLiveResults, Registry.CurrentUser, ClientConstants.RegClientRoot, "POSLiveColWidths", "840,1980,900,630,1440,1110,510,3825,780,705");
                }
            }
            catch (Exception ex)
            {
                VigilMessageBox.Show(ex.ToString());
            }
        }

        private void LayoutForm()
        {
            try
            {
                // In the main view the register label, combo and pop-out button are shown;
                // otherwise they are hidden, the list is moved to the PADDING offset and its
                // height grows by PADDING.
                if (m_bIsMainView)
                {
                    cmbRegister.Visible = true;
                    lblRegister.Visible = true;
                    cmdPopout.Visible = true;
                }
                else
                {
                    cmbRegister.Visible = false;
                    lblRegister.Visible = false;
                    cmdPopout.Visible = false;

                    lvwPOSLiveResults.Top = PADDING;
                    lvwPOSLiveResults.Height = lvwPOSLiveResults.Height + PADDING;
                }
            }
            catch (Exception ex)
            {
                VigilMessageBox.Show(ex.ToString());
            }
        }

        public bool LivePOSUpdateSuppressed
        {
            get => m_bSupressLivePOSUpdate;
            set => m_bSupressLivePOSUpdate = value;
        }

        /// <summary>
        /// Clears the rows only; the register filter and caption are left as they are.
        /// </summary>
        public void NewLiveStart()
        {
            lvwPOSLiveResults.Items.Clear();
        }

        private void FrmServerLivePOS_Load(System.Object eventSender, System.EventArgs eventArgs)
        {
            // Resetting m_bActivated here makes the next Activated event load the saved column
            // layout.
            LivePOSUpdateSuppressed = false;
            m_bActivated = false;
            LayoutForm();
            UpdateCaption();
            CenterToParent();
        }

        private void FrmServerLivePOS_Closed(System.Object eventSender, System.EventArgs eventArgs)
        {
            // Column layout is saved only while the list view is not yet disposed.
            if (!lvwPOSLiveResults.IsDisposed)
            {
                CListViewSettings.SaveListViewColumnOrder(lvwPOSLiveResults, Registry.CurrentUser, ClientConstants.RegClientRoot, "POSLiveColOrder");
                CListViewSettings.SaveListViewColumnWidth(lvwPOSLiveResults, Registry.CurrentUser, ClientConstants.RegClientRoot, "POSLiveColWidths");
            }

            // Close order: drop the server and display references, raise LivePOSViewClosed,
            // deregister from the controller, then mark the form closed so later dock-state saves
            // are skipped.
            m_oServer = null;
            m_oPOSDisplayLive = null;
            LivePOSViewClosed?.Invoke();

            if (m_oPOSController != null)
            {
                m_oPOSController.RemoveDataView(Key);
            }
            m_bFormClosed = true;
        }

        public void SaveDockStatus()
        {
            try
            {
                // Writes a DWord of 1 or 0 under POSLiveDocked, unless docking is disabled or the
                // form has closed.
                if (!base.DisableDocking && !m_bFormClosed)
                {
                    CRegistry.WriteRegKey(RegistryValueKind.DWord, Registry.CurrentUser, ClientConstants.RegClientRoot, "POSLiveDocked", DockController.IsFormDocked(base.GUID.ToString()) ? "1" : "0");
                }
            }
            catch(Exception ex)
            {
                VigilMessageBox.Show(ex.ToString());
            }
        }

        private void LvwPOSLiveResults_DoubleClick(System.Object eventSender, System.EventArgs eventArgs)
        {
            // Live video opens only for a focused row whose first cell is not empty; blank rows
            // are ignored, the same rule the context menu applies.
            ListViewItem Item = lvwPOSLiveResults.FocusedItem;

            if (lvwPOSLiveResults.Items.Count > 0)
            {
                if (Item != null)
                {
                    if (Item.Text != string.Empty)
                    {
                        ShowLiveInModularWnd(Item);
                    }
                }
            }
        }

        private void ShowLiveInModularWnd(ListViewItem Item)
        {
            int nCam = 0;
            try
            {
                // The site comes from the terminal cell (subitem 9) or, when that is not numeric,
                // from the row Tag, which must then hold a boxed int; the lane comes from the
                // register cell, else -1. For example, cells "2" and "4" give site 2 and lane 4.
                int site = NoneExceptionConvert.ToInt32WithDefault(Item.SubItems[9].Text, (int)Item.Tag);
                int lane = NoneExceptionConvert.ToInt32WithDefault(Item.SubItems[3].Text, -1);
                int presetNum = -1;
                CServer oServer = MyServer;

                if (oServer != null)
                {
                    nCam = oServer.GetPOSPriorityCam(site, lane);
                    // A digital PTZ preset is looked up only when the row has a valid lane.
                    if (lane >= 0)
                    {
                        oServer.GetDigitalPTZPresetByPosRegisterNo(nCam, lane, ref presetNum);
                    }
                }

                // Scans the server's camera nodes in the side tree for the priority camera. When a
                // preset was found, that preset's node is shown instead of the camera; if the
                // preset list is null or has no match, nothing is shown. The search stops at the
                // first matching camera.
                foreach (CameraNode oCameraNode in Program.MainForm.GetCamerasInDvrFromSideTree(oServer))
                {
                    int camno = CTreeViewClient.GetTVCCameraNo(oCameraNode.Data);
                    if ((camno.Equals(nCam) && nCam > -1))
                    {
                        if (presetNum >= 0)
                        {
                            IEnumerable<Node> presets = Program.MainForm.GetPTZPresetsInCameraFromSideTree(oServer, camno, true);
                            if (presets == null)
                                break;
                            foreach (Node presetNode in presets)
                            {
                                int digitalPTZ = CTreeViewClient.GetTVCDigitalPTZPresetNo(presetNode.Data);
                                if (digitalPTZ.Equals(presetNum))
                                {
                                    LiveProvider.ShowLive(presetNode, false);
                                    break;
                                }
                            }
                        }
                        else
                        {
                            LiveProvider.ShowLive(oCameraNode, false);
                        }
                        break;
                    }
                }
                oServer = null;
            }
            catch (Exception ex)
            {
                VigilMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Columns are addressed by collection index, 0 to 9 in the order they were added (Idx
        /// through Terminal), which stays fixed even after the user reorders the displayed columns.
        /// </summary>
        protected override void LoadResourceStrings()
        {
            lblRegister.Text = Languages.GetLanString("IDS_DEFAULTREGISTER") + ":";
            cmdPopout.Text = Languages.GetLanString("IDS_POP_OUT");
            lvwPOSLiveResults.Columns[0].Text = Languages.GetLanString("IDS_POSIDX");
            lvwPOSLiveResults.Columns[1].Text = Languages.GetLanString("IDS_POSTIMESTAMP");
            lvwPOSLiveResults.Columns[2].Text = Languages.GetLanString("IDS_POSRECEIPTNUM");
            lvwPOSLiveResults.Columns[3].Text = Languages.GetLanString("IDS_POSREGISTERNUM");
            lvwPOSLiveResults.Columns[4].Text = Languages.GetLanString("IDS_CASHIER");
            lvwPOSLiveResults.Columns[5].Text = Languages.GetLanString("IDS_POSCODE");
            lvwPOSLiveResults.Columns[6].Text = Languages.GetLanString("IDS_QUANTITY_ABBREV");
            lvwPOSLiveResults.Columns[7].Text = Languages.GetLanString("IDS_POSITEM");
            lvwPOSLiveResults.Columns[8].Text = Languages.GetLanString("IDS_POSAMOUNT");
            lvwPOSLiveResults.Columns[9].Text = Languages.GetLanString("IDS_POS_TERMINAL_ABBREV");
        }

        /// <summary>
        /// Works on the first selected row: the site comes from the Tag (1 when null) and the
        /// register from subitem 3 (0 when not numeric). Without a mapped priority camera the user
        /// picks one, and cancelling ends the search. Playback covers nMinutes around the row's
        /// timestamp text in subitem 1.
        /// </summary>
        private void QuickSearch(int nMinutes)
        {
            try
            {
                ListViewItem selectedRow = null;
                if (lvwPOSLiveResults.SelectedItems.Count > 0)
                {
                    selectedRow = lvwPOSLiveResults.SelectedItems[0];
                }

                if (selectedRow != null && MyServer != null)
                {
                    int siteNo = selectedRow.Tag == null ? 1 : (int)selectedRow.Tag;
                    int registerNo = NoneExceptionConvert.ToInt32WithDefault(selectedRow.SubItems[3].Text, 0);
                    int selectedCam = MyServer.GetPOSPriorityCam(siteNo, registerNo);
                    int overridingRegisterNo = -1;

                    if (selectedCam < 0)
                    {
                        // Prompt user to select camera as there was no priority cam mapped 
                        using (frmVPOSCameraSelect camSelect = new frmVPOSCameraSelect(MyServer.CameraNames))
                        {
                            if (camSelect.ShowDialog() == DialogResult.OK)
                            {
                                selectedCam = camSelect.SelectedCamera;
                                overridingRegisterNo = registerNo;    // set the overriding register no. this will display the Pos info on the searched vid
                            }
                            else
                            {
                                return;
                            }
                            camSelect.Close();
                        }
                    }

                    CSearch.QuickPlayback(MyServer, selectedCam, nMinutes, selectedRow.SubItems[1].Text, false, null, overridingRegisterNo, -1, -1);
                }
            }
            catch (Exception ex)
            {
                VigilMessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Adds a register only if it is not already listed. Entries after the all-registers item
        /// are collected in sorted order, the new number is inserted, and the combo is rebuilt with
        /// the all entry first; for example 1 and 3 plus 2 give &lt;All&gt;, 1, 2, 3.
        /// </summary>
        public void UpdateRegistersCombox(long registerNumber)
        {
            var sortedRegisters = new List<int>();
            for (int i = 1; i < cmbRegister.Items.Count; i++)
            {
                var itemData = (ListComboBoxItemData<string, int>)cmbRegister.Items[i];
                if (itemData.Data == (int)registerNumber)
                    return;
                Utilities.InsertIntoSortedNumericCollection(sortedRegisters, itemData.Data);
            }

            Utilities.InsertIntoSortedNumericCollection(sortedRegisters, (int)registerNumber);

            cmbRegister.Items.Clear();
            cmbRegister.Items.Add(new ListComboBoxItemData<string, int>("<" + Languages.GetLanString("IDS_ALL_REGISTERS") + ">", -1));
            for (int c = 0; c < sortedRegisters.Count; ++c)
                cmbRegister.Items.Add(new ListComboBoxItemData<string, int>(sortedRegisters[c].ToString(), sortedRegisters[c]));

  
            // Selection is restored to the entry matching the current filter. Assigning
            // SelectedIndex raises SelectedIndexChanged when the index changes, which in the main
            // view clears the list and refreshes it from cache.
            int nSelect = ListComboBoxItemData<string, int>.FindItemDataIndex(cmbRegister, (int)m_oPOSDisplayLive.RegisterFilter);
            cmbRegister.SelectedIndex = nSelect;
        }

        private void PopulateRegisters()
        {
            try
            {
                List<int> registers = new List<int>();
                cmbRegister.Items.Clear();
                cmbRegister.Items.Add(new ListComboBoxItemData<string, int>("<" + Languages.GetLanString("IDS_ALL_REGISTERS") + ">", -1));
                if (m_oServer != null)
                {
                    // Register numbers from the server are shown and stored plus one, so a mapped
                    // register 0 appears as "1" with data 1.
                    registers = m_oServer.GetMappedPOSRegisters(-1);
                    for (int nIndex = 0; nIndex < registers.Count; nIndex++)
                    {
                        cmbRegister.Items.Add(new ListComboBoxItemData<string, int>((registers[nIndex] + 1).ToString(),(registers[nIndex] + 1)));
                    }
                }

                if (m_oPOSDisplayLive != null)
                {
                    ListComboBoxItemData<string, int>.FindItemDataIndex(cmbRegister, (int)m_oPOSDisplayLive.RegisterFilter);
                }
                else
                {
                    // With no display data yet, the all-registers entry is selected.
                    cmbRegister.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                VigilMessageBox.Show(ex.ToString());
            }
        }

        private void UpdateCaption()
        {
            try
            {
                // The caption is built as the data-live text, then " - " with either the
                // all-registers text or the register label and number, then the server description
                // in brackets; a filter of 3 gives something like "... - Register 3 [desc]".
                // Without a server, only the data-live text remains.
                string sCaption = Languages.GetLanString("IDS_DATALIVE");

                if (m_oServer != null)
                {
                    if (m_oPOSDisplayLive != null)
                    {
                        sCaption += " - " + (m_oPOSDisplayLive.RegisterFilter < 0 ? Languages.GetLanString("IDS_ALL_REGISTERS") : Languages.GetLanString("IDS_DEFAULTREGISTER") + " " + Convert.ToString(m_oPOSDisplayLive.RegisterFilter));
                    }

                    sCaption += " [" + m_oServer.Description + "]";
                }

                Text = sCaption;
            }
            catch (Exception ex)
            {
                VigilMessageBox.Show(ex.ToString());
            }
        }

        public void SelectRegister(int nRegister)
        {
            try
            {
                ListComboBoxItemData<string, int>.FindItemDataIndex(cmbRegister, nRegister);
            }
            catch (Exception ex)
            {
                VigilMessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Copying delegates to the display data, which is set to null once the form closes.
        /// </summary>
        private void PosContextMenuStrip_mnuPOSCopyClick()
        {
            m_oPOSDisplayLive.CopyToClipboard();
        }

        /// <summary>
        /// Both reset handlers act on the same registry names the load and save steps use.
        /// </summary>
        private void PosContextMenuStrip_mnuResetColumnOrderClick()
        {
            CListViewSettings.ResetListViewColumnOrder(lvwPOSLiveResults, Registry.CurrentUser, ClientConstants.RegClientRoot, "POSLiveColOrder");
        }

        private void PosContextMenuStrip_mnuPOSExportDataOnlyClick()
        {
            // The export destination root is chosen in order: the DVR setting uses the
            // LocalMachine DVR root, then the global setting uses the LocalMachine client root,
            // and otherwise the current-user client root is used.
            CDataUtils oDataUtils = new CDataUtils();

            if ((bool)SettingsManager.GetSettingInstance<DestinationsSettings>().UseDVRExportDestination)
            {
                oDataUtils.Initialize(Registry.LocalMachine, ClientConstants.RegDVRRoot);
            }
            else if ((bool)SettingsManager.GetSettingInstance<DestinationsSettings>().UseGlobalExportDestination)
            {
                oDataUtils.Initialize(Registry.LocalMachine, ClientConstants.RegClientRoot);
            }
            else
            {
                oDataUtils.Initialize(Registry.CurrentUser, ClientConstants.RegClientRoot);
            }

            try
            {
                // A filter of -1 is written as "All"; any other filter is written as its number.
                oDataUtils.RegisterFilter = m_oPOSDisplayLive.RegisterFilter == -1 ? "All" : m_oPOSDisplayLive.RegisterFilter.ToString();
                oDataUtils.ServerName = MyServer.ServerName;
                oDataUtils.DataSource = m_oPOSDisplayLive;
                // Live updates are suppressed while the export reads from the live display data, and
                // they resume when ExportData returns or throws.
                LivePOSUpdateSuppressed = true;
                oDataUtils.ExportData(true);
            }
            catch (Exception ex)
            {
                VigilMessageBox.Show(ex.ToString());
            }
            finally
            {
                LivePOSUpdateSuppressed = false;
            }
        }

        /// <summary>
        /// Uses the same destination selection as export. Printing runs directly on the UI thread,
        /// or is posted through BeginInvoke when called from another thread.
        /// </summary>
        private void PosContextMenuStrip_mnuPOSPrintClick()
        {
            try
            {
                CDataUtils oDataUtils = new CDataUtils();
                
                if ((bool)SettingsManager.GetSettingInstance<DestinationsSettings>().UseDVRExportDestination)
                {
                    oDataUtils.Initialize(Registry.LocalMachine, ClientConstants.RegDVRRoot);
                }
                else if ((bool)SettingsManager.GetSettingInstance<DestinationsSettings>().UseGlobalExportDestination)
                {
                    oDataUtils.Initialize(Registry.LocalMachine, ClientConstants.RegClientRoot);
                }
                else
                {
                    oDataUtils.Initialize(Registry.CurrentUser, ClientConstants.RegClientRoot);
                }

                oDataUtils.DataSource = MyPOSDispData;
                LivePOSUpdateSuppressed = true;

                if (InvokeRequired)
                {
                    BeginInvoke((MethodInvoker)(() =>
                    {
                        oDataUtils.PrintData(true);
                    }));
                }
                else
                {
                    oDataUtils.PrintData(true);
                }

                LivePOSUpdateSuppressed = false;
            }
            catch (Exception ex)
            {
                VigilMessageBox.Show(ex.ToString());
            }
        }


        /// <summary>
        /// The three quick-search entries differ only in the minute span passed to QuickSearch: 1,
        /// 5 or 10.
        /// </summary>
        private void PosContextMenuStrip_mnuSearchOneMinClick()
        {
            QuickSearch(1);
        }

        private void PosContextMenuStrip_mnuSearchFiveMinsClick()
        {
            QuickSearch(5);
        }

        private void PosContextMenuStrip_mnuSearchTenMinsClick()
        {
            QuickSearch(10);
        }

        /// <summary>
        /// Follows the same steps as QuickSearch, but the span comes from the playback
        /// instant-replay pre-buffer setting and the flag passed to QuickPlayback is true. Any
        /// exception here is swallowed without a message.
        /// </summary>
        private void PosContextMenuStrip_mnuInstantlySearchClick()
        {
            try
            {
                ListViewItem selectedRow = null;
                if (lvwPOSLiveResults.SelectedItems.Count > 0)
                {
                    selectedRow = lvwPOSLiveResults.SelectedItems[0];
                }

                if (selectedRow != null && MyServer != null)
                {
                    int siteNo = selectedRow.Tag == null ? 1 : (int)selectedRow.Tag;
                    int registerNo = NoneExceptionConvert.ToInt32WithDefault(selectedRow.SubItems[3].Text,0);
                    int selectedCam = MyServer.GetPOSPriorityCam(siteNo, registerNo);
                    int overridingRegisterNo = -1;

                    if (selectedCam < 0)
                    {
                        // Prompt user to select camera as there was no priority cam mapped 
                        using (frmVPOSCameraSelect camSelect = new frmVPOSCameraSelect(MyServer.CameraNames))
                        {
                            if (camSelect.ShowDialog() == DialogResult.OK)
                            {
                                selectedCam = camSelect.SelectedCamera;
                                overridingRegisterNo = registerNo;    // set the overriding register no. this will display the Pos info on the searched vid
                            }
                            else
                            {
                                return;
                            }
                            camSelect.Close();
                        }
                    }

                    CSearch.QuickPlayback(
                        MyServer,
                        selectedCam,
                        (int)SettingsManager.GetSettingInstance<PlaybackSettings>().InstantReplayPreBuffer,
                        selectedRow.SubItems[1].Text,
                        true,
                        null,
                        overridingRegisterNo,
                        -1,
                        -1);
                }
            }
            catch (Exception) 
            {
            }
        }

        /// <summary>
        /// The base handler runs first, and then every message is passed to the dock controller,
        /// with the localized window title, unless docking is disabled.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (!DisableDocking)
            {
                DockController.ProcessProc(m, this, Languages.GetLanString("IDS_POSLIVE"));
            }
        }

        private void PosContextMenuStrip_mnuResetColumnWidthsClick()
        {
            CListViewSettings.ResetListViewColumnWidths(lvwPOSLiveResults, Registry.CurrentUser, ClientConstants.RegClientRoot, "POSLiveColWidths");
        }

        /// <summary>
        /// Each dock or undock is written to the registry straight away through SaveDockStatus.
        /// </summary>
        public override void DockStateChanged(bool isDocked)
        {
            base.DockStateChanged(isDocked);
            SaveDockStatus();
        }

        private void PosContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            // The empty rectangle converted to screen coordinates gives the list's top-left
            // corner. With the list top at screen Y 300 and a 24-pixel header, a click at Y 310
            // (offset 10) opens the header menu, and a click at Y 330 opens the row menu.
            Rectangle r = lvwPOSLiveResults.RectangleToScreen(Rectangle.Empty);
            var p = Control.MousePosition;

            if ((p.Y - r.Y) < m_nListViewHeaderHeight)
            {
                posContextMenuStrip.mnuResetColumnOrder.Available = true;
                posContextMenuStrip.mnuResetColumnWidths.Available = true;
                posContextMenuStrip.mnuEmail.Visible = false;
                posContextMenuStrip.mnuMarkVideoRegion.Visible = false;
                posContextMenuStrip.mnuPOSCopy.Visible = false;
                posContextMenuStrip.mnuPOSExport.Visible = false;
                posContextMenuStrip.mnuPOSPlaybackRegister.Visible = false;
                posContextMenuStrip.mnuPOSPrint.Visible = false;
                posContextMenuStrip.mnuPOSRegister.Visible = false;
                posContextMenuStrip.mnuPOSSearchIDX.Visible = false;
                posContextMenuStrip.mnuPOSSearchReceipt.Visible = false;
                posContextMenuStrip.mnuQuickSearch.Visible = false;
            }
            else
            {
                // The row menu is used when the list has rows, and every row item is hidden when
                // it is empty.
                ListViewItem item = null;

                if (lvwPOSLiveResults.Items.Count > 0)
                {
                    // GetItemAt expects client coordinates, so the screen offset is subtracted. A
                    // click below the last row selects and uses the last row, and a row with empty
                    // first-cell text is deselected and treated as no row.
                    item = lvwPOSLiveResults.GetItemAt(Control.MousePosition.X - r.X, Control.MousePosition.Y - r.Y);

                    if (item == null)
                    {
                        item = lvwPOSLiveResults.Items[lvwPOSLiveResults.Items.Count - 1];
                        item.Selected = true;
                    }
                    else if (item.Text.Equals(string.Empty))
                    {
                        item.Selected = false;
                        lvwPOSLiveResults.SelectedItems.Clear();
                        item = null;
                    }

                    if (item != null)
                    {
                        lvwPOSLiveResults.FocusedItem = item;
                    }

                    posContextMenuStrip.mnuResetColumnOrder.Available = false;
                    posContextMenuStrip.mnuResetColumnWidths.Available = false;
                    posContextMenuStrip.mnuPOSCopy.Visible = true;

                    posContextMenuStrip.mnuPOSExport.Available = MyServer.HasPermission(Permissions.PERM_DATA_EXPORT_74);
                    // Print requires both print permission and an available export item.
                    posContextMenuStrip.mnuPOSPrint.Available = MyServer.HasPrintPermission() && posContextMenuStrip.mnuPOSExport.Available;

                    posContextMenuStrip.mnuEmail.Available = false;

                    posContextMenuStrip.mnuPOSPlaybackRegister.Available = false;

                    // While a playback is active, export and print still follow this window's
                    // server, whose data the menu acts on, not the playback's server.
                    if(RunningPlaybacksManager.CurrentActivePlayback != null)
                    {
                        posContextMenuStrip.mnuPOSExport.Available = MyServer.HasPermission(Permissions.PERM_DATA_EXPORT_74);
                        posContextMenuStrip.mnuPOSPrint.Available = MyServer.HasPrintPermission() && posContextMenuStrip.mnuPOSExport.Available;
                    }
                    
                    // Quick search is shown only with the live-view permission.
                    posContextMenuStrip.mnuQuickSearch.Visible = MyServer.HasPermission(Permissions.PERM_LIVE_VIEW_61);
                }
                else
                {
                    posContextMenuStrip.mnuEmail.Visible = false;
                    posContextMenuStrip.mnuMarkVideoRegion.Visible = false;
                    posContextMenuStrip.mnuPOSCopy.Visible = false;
                    posContextMenuStrip.mnuPOSExport.Visible = false;
                    posContextMenuStrip.mnuPOSPlaybackRegister.Visible = false;
                    posContextMenuStrip.mnuPOSPrint.Visible = false;
                    posContextMenuStrip.mnuPOSRegister.Visible = false;
                    posContextMenuStrip.mnuPOSSearchIDX.Visible = false;
                    posContextMenuStrip.mnuPOSSearchReceipt.Visible = false;
                    posContextMenuStrip.mnuQuickSearch.Visible = false;
                }

                // The menu is cancelled when no usable row was hit, so an empty list or a blank
                // row opens nothing.
                if (item == null || String.IsNullOrEmpty(item.Text))
                {
                    e.Cancel = true;
                }
            }
        }

        protected override void LoadResourceIcons()
        {
            // Replaces the designer icon with the theme's POS icon.
            Icon = VigilThemeManager.LoadResourceIcon(Icon, "pos_ico");
        }
    }
}
