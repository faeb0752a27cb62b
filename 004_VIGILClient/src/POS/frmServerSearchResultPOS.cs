/*
 * Shows POS search results for one server in a list view, with a combo box of registers whose keys
 * are kept in a parallel list. The host fills the form through its setters and AddRegister, then
 * calls Display, which starts a timer that shows the form once search playbacks finish loading.
 * Changing the register selection or pressing Pop Out raises events carrying the register key.
 * Double-clicking a row launches playback around that row's timestamp, and right-clicking can
 * create a VPOS event for the row. Column order and widths are read from the current user's
 * registry on first activation and written back on close, and the docked state is stored there as
 * well.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Collections.Generic;
using Microsoft.Win32;
using Vigil.Core;
using Vigil.Utils;
using Vigil.Gui;
using Vigil.Gui.Controls;
using Vigil.Gui.Ctrl;
using Vigil.Gui.Forms;
using VIGILClient.VIGILCom;
using VIGILClient.VIGILCom.VigilCommon;
using VIGILClient.Playback;
using VIGILClient.MainUI;
using VIGILClient.ClientSettings;
using System.Windows.Forms.Integration;
using VIGILClient.VPOS;
using VIGILClient.VPOS.UI;
using VIGILClient.Utils;
using Vigil.Localization;

namespace VIGILClient.POS
{
    internal class frmServerSearchResultPOS : FormVigilBase
    {
        /// <summary>
        /// PADDING is used to compensate for the visibility of combobox and label
        /// </summary>
        private const int PADDING = 14;
        /// <summary>
        /// Handed in through SetPOSDisplaySearch and owned from then on: Dispose clears its
        /// POSListView and disposes it. Double-click reads each row's timestamp through it.
        /// </summary>
        private CPOSDisplay m_oPOSDisplaySearch;
        private CServer m_oSrv;
        /// <summary>
        /// Candidate video results that GetPOSPlaybackParameter searches for a camera. Entries with
        /// no server get this form's server written into them during that search. Set to null on
        /// close.
        /// </summary>
        private List<CSearchParameters> m_colVideoSearchResult;
        /// <summary>
        /// Read by LayoutForm: false hides the register label, combo and Pop Out button and gives
        /// their space to the list view.
        /// </summary>
        private bool m_bShowRegisterControls;
        /// <summary>
        /// Load resets this to false, so the first Activated after loading reads the saved column
        /// layout once and later activations skip it.
        /// </summary>
        private bool m_bActivated = false;
        /// <summary>
        /// Static, so it is shared by every instance. Each constructor resets it, and the first
        /// timer tick that shows a form sets it, so the saved dock choice is checked once after the
        /// latest construction.
        /// </summary>
        private static bool bIsDisplayed_Display = false;
        /// <summary>
        /// Set in the Closed handler so that dock changes raised after closing do not overwrite the
        /// stored dock preference.
        /// </summary>
        private bool m_bFormClosed = false;
        /// <summary>
        /// True only after the saved layout was loaded. Closing checks it so that a form that was
        /// never activated does not write its designer layout over the stored one.
        /// </summary>
        private bool columnOrderLoaded = false;
        /// <summary>
        /// The focused row at the last qualifying right-click. The Create VPOS Event handler reads
        /// its fields.
        /// </summary>
        private ListViewItem rightClickedItem;
        /// <summary>
        /// Loaded on the first Create VPOS Event click and reused after that.
        /// </summary>
        private CVPOSSettings vposSettings;
        private Panel errorPanel;
        private Label errorLabel;
        public delegate void SearchResultPOSViewClosedHandler();
        [field: NonSerialized]
        public event SearchResultPOSViewClosedHandler SearchResultPOSViewClosed;
        public delegate void RegisterSelectedHandler(string sKey, bool ifReloadplayback);
        [field: NonSerialized]
        public event RegisterSelectedHandler RegisterSelected;
        public delegate void PopOutClickedHandler(string sKey);
        [field: NonSerialized]
        public event PopOutClickedHandler PopOutClicked;

        /// <summary>
        /// Register keys parallel to cmbRegister.Items: index i in one always matches index i in
        /// the other, because every add and remove changes both lists together.
        /// </summary>
        private readonly List<string> m_colRegisterKeys;
        
        private readonly PlaybackSettings _playbackSettings = SettingsManager.GetSettingInstance<PlaybackSettings>();
        private readonly string m_sErrorMessage = string.Empty;
        /// <summary>
        /// The constructor overwrites this default with the measured header height.
        /// HeaderContextMenu_Opening uses it as the height of the header band.
        /// </summary>
        private readonly int m_nListViewHeaderHeight = 24;
        /// <summary>
        /// True except while SelectRegister runs. That method sets it to the caller's value so the
        /// SelectedIndexChanged it triggers passes that value to RegisterSelected, then sets it
        /// back to true.
        /// </summary>
        private bool m_ifReloadPlaybackForDigitalPreset = true;

        private System.ComponentModel.IContainer components;
        private ColumnHeader _lvwPOSSearchResults_ColumnHeader_1;
        private ColumnHeader _lvwPOSSearchResults_ColumnHeader_2;
        private ColumnHeader _lvwPOSSearchResults_ColumnHeader_3;
        private ColumnHeader _lvwPOSSearchResults_ColumnHeader_4;
        private ColumnHeader _lvwPOSSearchResults_ColumnHeader_5;
        private ColumnHeader _lvwPOSSearchResults_ColumnHeader_6;
        private ColumnHeader _lvwPOSSearchResults_ColumnHeader_7;
        private ColumnHeader _lvwPOSSearchResults_ColumnHeader_8;
        private ColumnHeader _lvwPOSSearchResults_ColumnHeader_9;
        public VigilListView lvwPOSSearchResults;
        private ColumnHeader _lvwPOSSearchResults_ColumnHeader_10;
        private Label lblSource;
        private Button cmdPopout;
        private Timer Docktimer;
        private Timer tmrCheckPlayback;
        private ContextMenuStrip HeaderContextMenu;
        private ToolStripMenuItem ResetColumnOrder;
        private ToolStripMenuItem ResetColumnWidth;
        private TableLayoutPanel tableLayoutPanel1;
        private VigilComboBox cmbRegister;
        private ContextMenuStrip POSItemContextMenu;
        private ToolStripMenuItem createVPOSEventToolStripMenuItem;

        public frmServerSearchResultPOS()
        {
            this.InitializeComponent();
            // Must run after InitializeComponent, because that method creates the column headers
            // being named here.
            InitializeListViewPOSSearchResultsColumnKeys();
            this.Owner = Program.MainForm as Form;
            // A new instance re-enables the one-time saved-dock check in TmrCheckPlayback_Tick.
            bIsDisplayed_Display = false;
            this.m_colRegisterKeys = new List<string>();
            InitializeVigilForm(false, 120);

            // A throwaway row lets TopItem report where the first row starts, which is just below
            // the header. The row is removed right after. For example, if the first row starts at
            // y = 20, the header band is 20 pixels high.
            lvwPOSSearchResults.Items.Add("");
            m_nListViewHeaderHeight = lvwPOSSearchResults.TopItem.Bounds.Y;
            lvwPOSSearchResults.Items.Clear();
        }

        protected override void PerformCustomScaling(System.Drawing.SizeF fontFactor, System.Drawing.SizeF dpiFactor)
        {
            // Only the font factor is applied; the DPI factor is not used. For example, a width of
            // 300 with a font factor of 1.25 becomes 375, and fractional results are truncated.
            Width = (int)(Width * fontFactor.Width);
            Height = (int)(Height * fontFactor.Height);
        }

        /// <summary>
        /// Initializes the lvw POS search result column keys.
        /// </summary>
        private void InitializeListViewPOSSearchResultsColumnKeys()
        {
            // Gives these headers keys so they can be found by name in the Columns collection.
            // Headers 5, 7 and 10 get no name here.
            _lvwPOSSearchResults_ColumnHeader_1.Name = "idx";
            _lvwPOSSearchResults_ColumnHeader_2.Name = "TimeStamp";
            _lvwPOSSearchResults_ColumnHeader_3.Name = "ReceiptNum";
            _lvwPOSSearchResults_ColumnHeader_4.Name = "RegNum";
            _lvwPOSSearchResults_ColumnHeader_6.Name = "Code";
            _lvwPOSSearchResults_ColumnHeader_8.Name = "Item";
            _lvwPOSSearchResults_ColumnHeader_9.Name = "Amount";
        }

        #region publicApi

        public string Title
        {
            set { this.Text = value; }
        }

        public void SetPOSDisplaySearch(CPOSDisplay posDisplay)
        {
            m_oPOSDisplaySearch = posDisplay;
        }

        public CServer Server
        {
            get { return m_oSrv; }
            set
            {
                m_oSrv = value;
                // The title becomes the localized caption followed by the server description in
                // brackets.
                this.Text = Languages.GetLanString("IDS_DATASEARCH") + " [" + value.Description + "]";
            }
        }

        public void SetVideoSearchResult(List<CSearchParameters> colVideoResult)
        {
            m_colVideoSearchResult = colVideoResult;
        }

        public bool ShowRegisterControls
        {
            set
            {
                m_bShowRegisterControls = value;
                // Re-runs the layout each time so the register row's visibility follows the new
                // value.
                LayoutForm();
            }
        }

        public void NewSearchStart()
        {
            // Only the rows are removed; columns and the register list stay as they are.
            lvwPOSSearchResults.Items.Clear();
        }

        #endregion

        #region ui events

        private void CmbRegister_SelectedIndexChanged(object eventSender, EventArgs eventArgs)
        {
            {
                // SelectedIndex is -1 when nothing is selected, as when the selected register is
                // removed. The upper bound holds because items and keys are added and removed in
                // pairs at the same index.
                if (cmbRegister.SelectedIndex != -1 && cmbRegister.SelectedIndex + 1 <= m_colRegisterKeys.Count)
                {
                    RegisterSelected?.Invoke(m_colRegisterKeys[cmbRegister.SelectedIndex], m_ifReloadPlaybackForDigitalPreset);
                }
            }
        }

        private void CmdPopout_Click(object eventSender, EventArgs eventArgs)
        {
            {
                // The same range check as the selection handler: a key is sent only when the
                // selected index has a matching key.
                if (cmbRegister.SelectedIndex != -1 && cmbRegister.SelectedIndex < m_colRegisterKeys.Count)
                {
                    PopOutClicked?.Invoke(m_colRegisterKeys[cmbRegister.SelectedIndex]);
                }
            }
        }

        private void FrmServerSearchResultPOS_Activated(object sender, EventArgs e)
        {
            if (!m_bActivated)
            {
                m_bActivated = true;

                // The last argument of each call is a fallback string of column order or widths.
                CListViewSettings.LoadListViewColumnOrder(lvwPOSSearchResults, Registry.CurrentUser, "Software\\ZENLELIX Tech\\Vigil Client", "POSSearchColOrder", "10,8,7,5,6,4,1,2,3,9");
                CListViewSettings.LoadListViewColumnWidths(lvwPOSSearchResults, Registry.CurrentUser, "Software\\ZENLELIX Tech\\Vigil Client", "POSSearchColWidths", "840,1980,900,630,1440,1110,510,3825,780,705");

                // Allows the Closed handler to save the layout.
                columnOrderLoaded = true;
            }
        }
        
        private void FrmServerSearchResultPOS_Load(object eventSender, EventArgs eventArgs)
        {
            m_bActivated = false;
            LayoutForm();
        }

        private void FrmServerSearchResultPOS_Closed(object eventSender, EventArgs eventArgs)
        {
            // The list view may already be disposed by the time Closed fires; the check prevents
            // saving from a disposed control.
            if (!lvwPOSSearchResults.IsDisposed && columnOrderLoaded)
            {
                CListViewSettings.SaveListViewColumnOrder(lvwPOSSearchResults, Registry.CurrentUser, "Software\\ZENLELIX Tech\\Vigil Client", "POSSearchColOrder");
                CListViewSettings.SaveListViewColumnWidth(lvwPOSSearchResults, Registry.CurrentUser, "Software\\ZENLELIX Tech\\Vigil Client", "POSSearchColWidths");
            }

            frmServerSearchResultPOS popout = this;
            // Passed through a local because RemovePopout takes its argument by ref.
            CPlaybackPOSReceiptManager.RemovePopout(ref popout);
            m_oSrv = null;
            m_colVideoSearchResult = null;
            m_bFormClosed = true;
            // Raised last, after the form has dropped its server and results and marked itself
            // closed.
            SearchResultPOSViewClosed?.Invoke();
        }

        public override void DockStateChanged(bool isDocked)
        {
            base.DockStateChanged(isDocked);
            // When docking is disabled or the form has already closed, the preference is left
            // unchanged.
            if (!DisableDocking && !m_bFormClosed)
            {
                // Stores 1 for docked and 0 for floating. TmrCheckPlayback_Tick reads this value
                // to decide whether to dock.
                CRegistry.WriteRegKey(RegistryValueKind.DWord, Registry.CurrentUser, "Software\\ZENLELIX Tech\\Vigil Client", "POSDataViewDocked", isDocked ? "1" : "0");
            }
        }

        /// <summary>
        /// Loads the resource strings.
        /// </summary>
        protected override void LoadResourceStrings()
        {
            lblSource.Text = Languages.GetLanString("IDS_DATA_SOURCE") + ":";
            cmdPopout.Text = Languages.GetLanString("IDS_POP_OUT");
            lvwPOSSearchResults.Columns[0].Text = Languages.GetLanString("IDS_POSIDX");
            lvwPOSSearchResults.Columns[1].Text = Languages.GetLanString("IDS_POSTIMESTAMP");
            lvwPOSSearchResults.Columns[2].Text = Languages.GetLanString("IDS_POSRECEIPTNUM");
            lvwPOSSearchResults.Columns[3].Text = Languages.GetLanString("IDS_POSREGISTERNUM");
            lvwPOSSearchResults.Columns[4].Text = Languages.GetLanString("IDS_CASHIER");
            lvwPOSSearchResults.Columns[5].Text = Languages.GetLanString("IDS_POSCODE");
            lvwPOSSearchResults.Columns[6].Text = Languages.GetLanString("IDS_QUANTITY_ABBREV");
            lvwPOSSearchResults.Columns[7].Text = Languages.GetLanString("IDS_POSITEM");
            lvwPOSSearchResults.Columns[8].Text = Languages.GetLanString("IDS_POSAMOUNT");
            lvwPOSSearchResults.Columns[9].Text = Languages.GetLanString("IDS_POS_TERMINAL_ABBREV");
            createVPOSEventToolStripMenuItem.Text = Languages.GetLanString("IDS_CREATE_VPOS_EVENT");
        }

        /// <summary>
        /// Creates playback and uses cue time to navigate
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="eventArgs"></param>
        private void LvwPOSSearchResults_DoubleClick(object sender, EventArgs eventArgs)
        {
            // With no registers to play from, a double-click closes the form instead of starting
            // playback.
            if (cmbRegister.Items.Count <= 0)
            {
                Close();
                return;
            }
            int nChIndex, nReg;
            CPlayback oPlayback = null;
            POSPlaybackCreator oPOSPlaybackManager = new POSPlaybackCreator();
           
            var focusedItem = lvwPOSSearchResults.FocusedItem;
            // When no row has focus, the first selected row is used. If nothing is selected
            // either, the first row is focused and selected, so a double-click on a non-empty list
            // always has a row to play.
            if (focusedItem == null)
            {
                if (lvwPOSSearchResults.SelectedItems.Count > 0)
                {
                    focusedItem = lvwPOSSearchResults.SelectedItems[0];
                }
                else if (lvwPOSSearchResults.Items.Count > 0)
                {
                    lvwPOSSearchResults.Items[0].Focused = true;
                    lvwPOSSearchResults.Items[0].Selected = true;
                    focusedItem = lvwPOSSearchResults.Items[0];
                }
            }
            if (lvwPOSSearchResults.Items.Count > 0 && focusedItem != null && m_oPOSDisplaySearch != null)
            {
                DateTime itemTimeStamp = m_oPOSDisplaySearch.GetItemTimestamp(focusedItem);
                // Timestamps at or before the OLE automation zero date are treated as missing, and
                // no playback starts.
                if (itemTimeStamp > DateTime.FromOADate(0))
                {
                    // The row's Tag holds the channel index. Sub-item 3 is the Reg# column, and -1
                    // is used when its text is not a number.
                    nChIndex = NoneExceptionConvert.ToInt32WithDefault(focusedItem.Tag.ToString());
                    nReg = NoneExceptionConvert.ToInt32WithDefault(focusedItem.SubItems[3].Text, -1);
                    bool bCancel = false;
                    // bCancel is set only when the user dismisses the camera choice dialog, which
                    // stops playback from launching.
                    CSearchParameters posPlaybackParameter = GetPOSPlaybackParameter(m_oSrv, nChIndex, nReg, ref bCancel);
                    if (!bCancel)
                    {
                        if (posPlaybackParameter != null)
                        {
                            // The window spans POSPrePostBuffer minutes on each side of the row
                            // time. For example, with a buffer of 2 and a row at 10:15:00,
                            // playback runs from 10:13:00 to 10:17:00 and cues to 10:15:00.
                            posPlaybackParameter.RequestedStartTime = CGlobals.FormatDateTime(itemTimeStamp.AddMinutes(-((int)_playbackSettings.POSPrePostBuffer)));
                            posPlaybackParameter.RequestedEndTime = CGlobals.FormatDateTime(itemTimeStamp.AddMinutes((int)_playbackSettings.POSPrePostBuffer));
                            posPlaybackParameter.ActualStartTime = posPlaybackParameter.RequestedStartTime;
                            posPlaybackParameter.ActualEndTime = posPlaybackParameter.RequestedEndTime;
                            posPlaybackParameter.CueTime = CGlobals.FormatDateTime(itemTimeStamp);
                        }
                        // This call is reached even when no search result matched the camera, in
                        // which case the parameter is null.
                        oPOSPlaybackManager.LaunchPOSPlayBack(posPlaybackParameter, nChIndex, nReg,
                            itemTimeStamp, out oPlayback);
                    }                    
                }
            }
            // Every non-null regular playback is paused after the launch attempt, including when
            // nothing was launched.
            foreach (CPlayback oPlaybackItem in RunningPlaybacksManager.RegularPlaybacks)
            {
                if (oPlaybackItem != null)
                {
                    oPlaybackItem.Paused = true;
                }
            }
        }

        private void ResetColumnOrder_Click(object sender, EventArgs e)
        {
            CListViewSettings.ResetListViewColumnOrder(lvwPOSSearchResults, Registry.CurrentUser, "Software\\ZENLELIX Tech\\Vigil Client", "POSSearchColOrder");
        }

        private CSearchParameters GetPOSPlaybackParameter(CServer server, int terminal, int register, ref bool cancelled)
        {
            CSearchParameters result = null;
            if (server != null && m_colVideoSearchResult != null)
            {
                // The server's priority camera for this terminal and register. A negative value
                // means none is set.
                int camera = server.GetPOSPriorityCam(terminal, register);
                // With no priority camera and at least one candidate result, the user chooses a
                // camera. With an empty list, the method returns null and does not mark the
                // request cancelled.
                if (camera < 0 && m_colVideoSearchResult.Count > 0)
                {
                    //ask for resolution
                    using (var frmCameraSelect = new frmVPOSCameraSelect(m_colVideoSearchResult,register))
                    {
                        if (frmCameraSelect.ShowDialog() == DialogResult.OK)
                        {
                            camera = frmCameraSelect.SelectedCamera;
                        }
                        else
                        {
                            // Closing the dialog without OK leaves the camera negative, so the
                            // method returns null and the caller skips the launch.
                            cancelled = true;
                        }
                    }
                }
                // Returns the first result with the chosen camera whose server is this server, or
                // null when none matches.
                if (camera >= 0)
                {
                    foreach (CSearchParameters result1 in m_colVideoSearchResult)
                    {
                        if (result1.CameraNumber == camera)
                        {
                            // A result with no server is claimed for this server before the
                            // comparison, so it always matches and the change remains in the
                            // shared list.
                            if (result1.Server == null)
                            {
                                result1.Server = server;
                            }
                            if (server == result1.Server)
                            {
                                result = result1;
                                break;
                            }
                        }
                    }
                }
            }
            return result;
        }

        #endregion

        #region extra calls

        /// <summary>
        /// Displays this instance.
        /// Plugin and manual search uses this to confirm windows is brought back before showing
        /// </summary>
        public void Display()
        {
            // Nothing is shown here. The timer shows the form on the first tick, roughly a second
            // later, at which search playbacks are no longer loading.
            tmrCheckPlayback.Enabled = true;
        }

        /// <summary>
        /// Needed when switching from another server playback, physical position will be messed up.
        /// Also when switching back, the position will be messed up.
        /// So Forcing it here.
        /// </summary>
        private void PaintPanelAndLabel()
        {
            if (!string.Empty.Equals(m_sErrorMessage))
            {
                this.errorPanel = new Panel();
                this.errorPanel.BorderStyle = BorderStyle.None;
                this.errorPanel.Height = this.errorPanel.Height - 40;
                this.errorPanel.Width = this.lvwPOSSearchResults.ClientSize.Width >= 600 ? 400 : this.lvwPOSSearchResults.ClientSize.Width - 140;
                this.errorPanel.Top = (this.lvwPOSSearchResults.Height - this.errorPanel.Height) / 2;
                this.errorPanel.Left = (this.lvwPOSSearchResults.Width - this.errorPanel.Width) / 2;
                this.errorPanel.Paint += ErrorPanel_Paint;
                this.errorPanel.Parent = lvwPOSSearchResults;
                this.errorPanel.Anchor = AnchorStyles.None;
                this.errorPanel.Visible = true;
                this.errorLabel = new Label
                {
                    AutoSize = false,
                    Text = this.m_sErrorMessage,
                    TextAlign = System.Drawing.ContentAlignment.MiddleCenter,
                    ForeColor = System.Drawing.Color.Red,
                    Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Bold),
                    Top = 1,
                    Left = 1,
                    Width = this.errorPanel.Width - 2,
                    Height = this.errorPanel.Height - 2,
                    Parent = this.errorPanel,
                    Anchor = AnchorStyles.None,
                    Visible = true
    };
            }
        }

        private void ErrorPanel_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            var panel = (Panel)sender;
            var pen = new System.Drawing.Pen(System.Drawing.Color.Red);
            pen.DashStyle = DashStyle.Solid;
            // Subtracting Location from the edges yields local coordinates: left and top are 0,
            // right is Width-1 and bottom is Height-1, so the four lines trace the panel's inner
            // border.
            var left = panel.Left - panel.Location.X;
            var right = panel.Right - panel.Location.X - 1;
            var top = panel.Top - panel.Location.Y;
            var bottom = panel.Bottom - panel.Location.Y - 1;

            // Draws the top, right, bottom and left edges in that order with a solid red pen.
            e.Graphics.DrawLine(pen, left, top, right, top);
            e.Graphics.DrawLine(pen, right, top, right, bottom);
            e.Graphics.DrawLine(pen, left, bottom, right, bottom);
            e.Graphics.DrawLine(pen, left, top, left, bottom);
        }

        private void ResetColumnWidth_Click(object sender, EventArgs e)
        {
            CListViewSettings.ResetListViewColumnWidths(lvwPOSSearchResults, Registry.CurrentUser, "Software\\ZENLELIX Tech\\Vigil Client", "POSSearchColWidths");
        }

        private void LayoutForm()
        {
            // Showing the controls does not undo the move and growth applied when they were
            // hidden.
            if (this.m_bShowRegisterControls)
            {
                cmbRegister.Visible = true;
                lblSource.Visible = true;
                cmdPopout.Visible = true;
            }
            else
            {
                cmbRegister.Visible = false;
                lblSource.Visible = false;
                cmdPopout.Visible = false;
                // The list view moves up to PADDING and gains PADDING in height, using the space
                // the hidden row leaves.
                lvwPOSSearchResults.Top = PADDING;
                lvwPOSSearchResults.Height += PADDING;
            }
        }

        public void AddRegister(string sText, ref string sKey)
        {
            // A duplicate key leaves both lists untouched, so the combo never shows two entries
            // for one key. sKey is not changed.
            if (!this.m_colRegisterKeys.Contains(sKey))//only when sKey doesn't exist
            {
                this.cmbRegister.Items.Add(sText);
                this.m_colRegisterKeys.Add(sKey);
            }
        }

        public void RemoveRegisters(List<string> sKeys, string selectedKey)
        {
            if (sKeys == null || sKeys.Count == 0)
            {
                return;
            }

            // Each key removes at most its first match, at the same index in both lists, so the
            // lists stay aligned.
            foreach(string key in sKeys)
            {
                for (int i = 0; i < m_colRegisterKeys.Count; i++)
                {
                    if (m_colRegisterKeys[i] == key)
                    {
                        this.m_colRegisterKeys.RemoveAt(i);
                        this.cmbRegister.Items.RemoveAt(i);
                        break;
                    }
                }
            }

            // The caller's key is searched for with an ordinal match after removal. For example,
            // with keys A, B and C, removing B and passing C selects index 1.
            if (!string.IsNullOrEmpty(selectedKey))
            {
                var selectedIndex = m_colRegisterKeys.FindIndex(p => p.Equals(selectedKey, StringComparison.Ordinal));
                if (selectedIndex >= 0)
                {
                    cmbRegister.SelectedIndex = selectedIndex;
                    return;
                }
            }

            // Falls back to the first register. If none remain, the form closes itself.
            if (this.cmbRegister.Items.Count > 0)
            {
                this.cmbRegister.SelectedIndex = 0;
            }
            else
            {
                Close();
            }
        }

        public void RemoveRegister(string sKey)
        {
            // Unlike RemoveRegisters, this method never closes the form, and an unknown key
            // changes nothing.
            for (int i = 0; i < this.m_colRegisterKeys.Count; i++)
            {
                if (this.m_colRegisterKeys[i] == sKey)
                {
                    this.m_colRegisterKeys.RemoveAt(i);
                    this.cmbRegister.Items.RemoveAt(i);
                    // After a removal the selection jumps to the first remaining register,
                    // whichever one was selected before.
                    if (this.cmbRegister.Items.Count > 0)
                    {
                        this.cmbRegister.SelectedIndex = 0;
                    }
                    break;
                }
            }
        }
        
        public void SelectRegister(string sKey, bool ifLoadPlayback = false)
        {
            // The flag stays in place for the SelectedIndexChanged raised by the assignment below
            // and is then restored.
            m_ifReloadPlaybackForDigitalPreset = ifLoadPlayback;
            bool bSelected = false;
            for (int i = 0; i < m_colRegisterKeys.Count; i++)
            {                
                if (this.m_colRegisterKeys[i] == sKey)
                {
                    // The index changes only when it differs from the current one and the combo
                    // has that many items. Otherwise bSelected stays false.
                    if (this.cmbRegister.SelectedIndex != i && i < this.cmbRegister.Items.Count)
                    {
                        this.cmbRegister.SelectedIndex = i;
                        bSelected = true;
                    }

                    break;
                }
            }

            // When the key was not found or not applied and nothing is selected, the first
            // register is selected. A register that is already selected is left alone.
            if(!bSelected && this.cmbRegister.Items.Count>0 && this.cmbRegister.SelectedIndex<0)
            {
                this.cmbRegister.SelectedIndex = 0;
            }
            m_ifReloadPlaybackForDigitalPreset = true;
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            // Every message reaches the base form first, and then the dock controller unless
            // docking is disabled.
            if (!DisableDocking)
            {
                DockController.ProcessProc(m, this, Languages.GetLanString("IDS_POS_PLAYBACK"));
            }
        }

        /// <summary>
        /// Select playback and sets is as a recipient of hot keys and other events.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="eventArgs"></param>
        private void LvwPOSSearchResults_Click(object sender, EventArgs eventArgs)
        {
            // Tells the shared receipt manager that this form's list was clicked.
            CGlobals.PlaybackPOSReceiptManager.POSItemClicked(this);
        }

        private void FrmServerSearchResultPOS_Resize(object sender, EventArgs e)
        {
            // The previous error panel and label are disposed before a new pair is built for the
            // new size.
            if (this.errorPanel != null && !this.errorLabel.IsDisposed)
            {
                this.errorLabel.Dispose();
                this.errorPanel.Dispose();
            }
            PaintPanelAndLabel();
        }
        #endregion

        #region Dispose/ etc

        protected override void Dispose(bool disposing)
        {
            if (!IsDisposed)
            {
                // Handlers are removed and child controls disposed only on an explicit dispose
                // when the designer container exists. The base dispose still runs whenever the
                // form is not already disposed.
                if (disposing && this.components != null)
                {
                    this.components.Dispose();
                    if (lvwPOSSearchResults != null)
                    {
                        lvwPOSSearchResults.Click -= LvwPOSSearchResults_Click;
                        lvwPOSSearchResults.DoubleClick -= LvwPOSSearchResults_DoubleClick;
                        lvwPOSSearchResults.Dispose();
                        lvwPOSSearchResults = null;
                    }
                    if (this.m_oPOSDisplaySearch != null)
                    {
                        // The display's list view reference is cleared before the display is
                        // disposed, and this form's reference is cleared after.
                        this.m_oPOSDisplaySearch.POSListView = null;
                        this.m_oPOSDisplaySearch.Dispose();
                        this.m_oPOSDisplaySearch = null;
                    }
                    if (cmdPopout != null)
                    {
                        cmdPopout.Click -= CmdPopout_Click;
                        cmdPopout.Dispose();
                    }
                    if (cmbRegister != null)
                    {
                        cmbRegister.SelectedIndexChanged -= CmbRegister_SelectedIndexChanged;
                        cmbRegister.Dispose();
                    }
                }
                base.Dispose(disposing);
            }
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Builds a table with the label, a stretching combo and the Pop Out button on top and the
        /// list view below. The list view's ContextMenuStrip is the header menu, which its Opening
        /// handler limits to the header band. The item menu is not attached to any control and is
        /// shown only from MouseUp. The playback timer ticks every 1000 ms but stays off until
        /// Display enables it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmServerSearchResultPOS));
            this.lvwPOSSearchResults = new VigilListView();
            this._lvwPOSSearchResults_ColumnHeader_1 = new ColumnHeader();
            this._lvwPOSSearchResults_ColumnHeader_2 = new ColumnHeader();
            this._lvwPOSSearchResults_ColumnHeader_3 = new ColumnHeader();
            this._lvwPOSSearchResults_ColumnHeader_4 = new ColumnHeader();
            this._lvwPOSSearchResults_ColumnHeader_5 = new ColumnHeader();
            this._lvwPOSSearchResults_ColumnHeader_6 = new ColumnHeader();
            this._lvwPOSSearchResults_ColumnHeader_7 = new ColumnHeader();
            this._lvwPOSSearchResults_ColumnHeader_8 = new ColumnHeader();
            this._lvwPOSSearchResults_ColumnHeader_9 = new ColumnHeader();
            this._lvwPOSSearchResults_ColumnHeader_10 = new ColumnHeader();
            this.HeaderContextMenu = new ContextMenuStrip(this.components);
            this.ResetColumnOrder = new ToolStripMenuItem();
            this.ResetColumnWidth = new ToolStripMenuItem();
            this.lblSource = new Label();
            this.cmbRegister = new VigilComboBox();
            this.cmdPopout = new Button();
            this.Docktimer = new Timer(this.components);
            this.tmrCheckPlayback = new Timer(this.components);
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.POSItemContextMenu = new ContextMenuStrip(this.components);
            this.createVPOSEventToolStripMenuItem = new ToolStripMenuItem();
            this.HeaderContextMenu.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.POSItemContextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // lvwPOSSearchResults
            // 
            this.lvwPOSSearchResults.AllowColumnReorder = true;
            this.lvwPOSSearchResults.AutoArrange = false;
            this.lvwPOSSearchResults.BackColor = System.Drawing.SystemColors.Window;
            this.lvwPOSSearchResults.BorderStyle = BorderStyle.FixedSingle;
            this.lvwPOSSearchResults.Columns.AddRange(new ColumnHeader[] {
                this._lvwPOSSearchResults_ColumnHeader_1,
                this._lvwPOSSearchResults_ColumnHeader_2,
                this._lvwPOSSearchResults_ColumnHeader_3,
                this._lvwPOSSearchResults_ColumnHeader_4,
                this._lvwPOSSearchResults_ColumnHeader_5,
                this._lvwPOSSearchResults_ColumnHeader_6,
                this._lvwPOSSearchResults_ColumnHeader_7,
                this._lvwPOSSearchResults_ColumnHeader_8,
                this._lvwPOSSearchResults_ColumnHeader_9,
                this._lvwPOSSearchResults_ColumnHeader_10});
            this.tableLayoutPanel1.SetColumnSpan(this.lvwPOSSearchResults, 3);
            this.lvwPOSSearchResults.ContextMenuStrip = this.HeaderContextMenu;
            this.lvwPOSSearchResults.Dock = DockStyle.Fill;
            this.lvwPOSSearchResults.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lvwPOSSearchResults.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lvwPOSSearchResults.FullRowSelect = true;
            this.lvwPOSSearchResults.GridLines = true;
            this.lvwPOSSearchResults.HideSelection = false;
            this.lvwPOSSearchResults.Location = new System.Drawing.Point(3, 30);
            this.lvwPOSSearchResults.Name = "lvwPOSSearchResults";
            this.lvwPOSSearchResults.OwnerDraw = true;
            this.lvwPOSSearchResults.Size = new System.Drawing.Size(282, 462);
            this.lvwPOSSearchResults.TabIndex = 0;
            this.lvwPOSSearchResults.Tag = "SearchForm";
            this.lvwPOSSearchResults.UseCompatibleStateImageBehavior = false;
            this.lvwPOSSearchResults.View = View.Details;
            this.lvwPOSSearchResults.Click += new EventHandler(this.LvwPOSSearchResults_Click);
            this.lvwPOSSearchResults.DoubleClick += new EventHandler(this.LvwPOSSearchResults_DoubleClick);
            this.lvwPOSSearchResults.MouseUp += new MouseEventHandler(this.LvwPOSSearchResults_MouseUp);
            // 
            // _lvwPOSSearchResults_ColumnHeader_1
            // 
            this._lvwPOSSearchResults_ColumnHeader_1.Text = "Idx";
            this._lvwPOSSearchResults_ColumnHeader_1.Width = 25;
            // 
            // _lvwPOSSearchResults_ColumnHeader_2
            // 
            this._lvwPOSSearchResults_ColumnHeader_2.Text = "TimeStamp";
            this._lvwPOSSearchResults_ColumnHeader_2.Width = 25;
            // 
            // _lvwPOSSearchResults_ColumnHeader_3
            // 
            this._lvwPOSSearchResults_ColumnHeader_3.Text = "Receipt#";
            this._lvwPOSSearchResults_ColumnHeader_3.TextAlign = HorizontalAlignment.Center;
            this._lvwPOSSearchResults_ColumnHeader_3.Width = 59;
            // 
            // _lvwPOSSearchResults_ColumnHeader_4
            // 
            this._lvwPOSSearchResults_ColumnHeader_4.Text = "Reg#";
            this._lvwPOSSearchResults_ColumnHeader_4.TextAlign = HorizontalAlignment.Center;
            this._lvwPOSSearchResults_ColumnHeader_4.Width = 40;
            // 
            // _lvwPOSSearchResults_ColumnHeader_5
            // 
            this._lvwPOSSearchResults_ColumnHeader_5.Text = "Cashier";
            this._lvwPOSSearchResults_ColumnHeader_5.Width = 49;
            // 
            // _lvwPOSSearchResults_ColumnHeader_6
            // 
            this._lvwPOSSearchResults_ColumnHeader_6.Text = "Code";
            this._lvwPOSSearchResults_ColumnHeader_6.TextAlign = HorizontalAlignment.Center;
            this._lvwPOSSearchResults_ColumnHeader_6.Width = 37;
            // 
            // _lvwPOSSearchResults_ColumnHeader_7
            // 
            this._lvwPOSSearchResults_ColumnHeader_7.Text = "Quantity";
            this._lvwPOSSearchResults_ColumnHeader_7.Width = 54;
            // 
            // _lvwPOSSearchResults_ColumnHeader_8
            // 
            this._lvwPOSSearchResults_ColumnHeader_8.Text = "Item";
            this._lvwPOSSearchResults_ColumnHeader_8.Width = 62;
            // 
            // _lvwPOSSearchResults_ColumnHeader_9
            // 
            this._lvwPOSSearchResults_ColumnHeader_9.Text = "Amount";
            this._lvwPOSSearchResults_ColumnHeader_9.TextAlign = HorizontalAlignment.Right;
            this._lvwPOSSearchResults_ColumnHeader_9.Width = 51;
            // 
            // _lvwPOSSearchResults_ColumnHeader_10
            // 
            this._lvwPOSSearchResults_ColumnHeader_10.Text = "Connection";
            this._lvwPOSSearchResults_ColumnHeader_10.Width = 1;
            // 
            // HeaderContextMenu
            // 
            this.HeaderContextMenu.Items.AddRange(new ToolStripItem[] {
                this.ResetColumnOrder,
                this.ResetColumnWidth});
            this.HeaderContextMenu.Name = "contextMenuStrip1";
            this.HeaderContextMenu.Size = new System.Drawing.Size(184, 48);
            this.HeaderContextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.HeaderContextMenu_Opening);
            // 
            // ResetColumnOrder
            // 
            this.ResetColumnOrder.Name = "ResetColumnOrder";
            this.ResetColumnOrder.Size = new System.Drawing.Size(183, 22);
            this.ResetColumnOrder.Text = "Reset Column Order";
            this.ResetColumnOrder.Click += new EventHandler(this.ResetColumnOrder_Click);
            // 
            // ResetColumnWidth
            // 
            this.ResetColumnWidth.Name = "ResetColumnWidth";
            this.ResetColumnWidth.Size = new System.Drawing.Size(183, 22);
            this.ResetColumnWidth.Text = "Reset Column Width";
            this.ResetColumnWidth.Click += new EventHandler(this.ResetColumnWidth_Click);
            // 
            // lblSource
            // 
            this.lblSource.Anchor = AnchorStyles.Left;
            this.lblSource.AutoSize = true;
            this.lblSource.Location = new System.Drawing.Point(3, 7);
            this.lblSource.Name = "lblSource";
            this.lblSource.Size = new System.Drawing.Size(50, 13);
            this.lblSource.TabIndex = 1;
            this.lblSource.Text = "_Source:";
            // 
            // cmbRegister
            // 
            this.cmbRegister.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.cmbRegister.BackColor = System.Drawing.SystemColors.Window;
            this.cmbRegister.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbRegister.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbRegister.FormattingEnabled = true;
            this.cmbRegister.Location = new System.Drawing.Point(59, 3);
            this.cmbRegister.Name = "cmbRegister";
            this.cmbRegister.Size = new System.Drawing.Size(145, 21);
            this.cmbRegister.TabIndex = 2;
            this.cmbRegister.SelectedIndexChanged += new EventHandler(this.CmbRegister_SelectedIndexChanged);
            // 
            // cmdPopout
            // 
            this.cmdPopout.Anchor = AnchorStyles.Right;
            this.cmdPopout.Location = new System.Drawing.Point(210, 3);
            this.cmdPopout.Name = "cmdPopout";
            this.cmdPopout.Size = new System.Drawing.Size(75, 21);
            this.cmdPopout.TabIndex = 3;
            this.cmdPopout.Text = "Pop Out";
            this.cmdPopout.UseVisualStyleBackColor = true;
            this.cmdPopout.Click += new EventHandler(this.CmdPopout_Click);
            // 
            // tmrCheckPlayback
            // 
            this.tmrCheckPlayback.Interval = 1000;
            this.tmrCheckPlayback.Tick += new EventHandler(this.TmrCheckPlayback_Tick);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.lblSource, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.cmbRegister, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.cmdPopout, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.lvwPOSSearchResults, 1, 1);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(288, 495);
            this.tableLayoutPanel1.TabIndex = 4;
            // 
            // POSItemContextMenu
            // 
            this.POSItemContextMenu.Items.AddRange(new ToolStripItem[] {
                this.createVPOSEventToolStripMenuItem});
            this.POSItemContextMenu.Name = "POSItemContextMenu";
            this.POSItemContextMenu.Size = new System.Drawing.Size(178, 26);
            // 
            // createVPOSEventToolStripMenuItem
            // 
            this.createVPOSEventToolStripMenuItem.Name = "createVPOSEventToolStripMenuItem";
            this.createVPOSEventToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.createVPOSEventToolStripMenuItem.Text = "_Create VPOS Event";
            this.createVPOSEventToolStripMenuItem.Click += new EventHandler(this.CreateVPOSEventToolStripMenuItem_Click);
            // 
            // frmServerSearchResultPOS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(294, 501);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Cursor = Cursors.Default;
            this.DockedImageKey = "POSSearchResult";
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = new System.Drawing.Point(4, 30);
            this.Name = "frmServerSearchResultPOS";
            this.Padding = new Padding(3);
            this.RightToLeft = RightToLeft.No;
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "POSRegistryItems Search Result - [xxx]";
            this.Activated += new EventHandler(this.FrmServerSearchResultPOS_Activated);
            this.Closed += new EventHandler(this.FrmServerSearchResultPOS_Closed);
            this.FormClosing += new FormClosingEventHandler(this.FrmServerSearchResultPOS_FormClosing);
            this.Load += new EventHandler(this.FrmServerSearchResultPOS_Load);
            this.Shown += new EventHandler(this.FrmServerSearchResultPOS_Shown);
            this.Resize += new EventHandler(this.FrmServerSearchResultPOS_Resize);
            this.HeaderContextMenu.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.POSItemContextMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region windows forms
        private void FrmServerSearchResultPOS_Shown(object sender, EventArgs e)
        {
            // Scrolls each selected row into view once the form first appears.
            foreach (ListViewItem item in lvwPOSSearchResults.Items)
            {
                if (item.Selected)
                {
                    item.EnsureVisible();
                }
            }
        }

        private void TmrCheckPlayback_Tick(object sender, EventArgs e)
        {
            // While search playbacks are loading, the tick does nothing and the timer keeps
            // running, so the form waits.
            if (!LocalServices.SearchUi.IsLoadingPlaybacks)
            {
                // A floating form that is not yet visible opens 10 pixels right of and below the
                // main window's corner.
                if (!DockController.IsFormDocked(this.GUID.ToString()) && !this.Visible)
                {
                    Location = new System.Drawing.Point(Program.MainForm.Location.X + 10, Program.MainForm.Location.Y + 10);
                }
                this.Show();
                if (!DisableDocking)
                {
                    if (!bIsDisplayed_Display)
                    {
                        // The flag is set before the registry read, so the saved-dock check runs
                        // once even if docking does not happen.
                        bIsDisplayed_Display = true;
                        //Dock Search Result if user chose to Dock it and Dock Restriction is false
                        if (NoneExceptionConvert.ToBooleanVerboseWithDefault(CRegistry.ReadRegKey(Registry.CurrentUser, "Software\\ZENLELIX Tech\\Vigil Client", "POSDataViewDocked", ""), false)) { DockController.DockDockableForm(this, Languages.GetLanString("IDS_POS_PLAYBACK")); }
                    }
                }

                // Turned off only after the form has been shown, so Display produces exactly one
                // show.
                tmrCheckPlayback.Enabled = false;
            }
        }

        private void HeaderContextMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Converting an empty rectangle gives only the list view's client origin in screen
            // coordinates.
            System.Drawing.Rectangle listViewScreenRect = this.lvwPOSSearchResults.RectangleToScreen(System.Drawing.Rectangle.Empty);
            // The header band is built from the list view's on-screen corner and the header height
            // measured in the constructor; the menu opens only when the cursor's 1x1 box meets
            // that band, so a right-click on the rows never shows the column reset menu.
            System.Drawing.Rectangle rHeader = new System.Drawing.Rectangle(listViewScreenRect.Left, listViewScreenRect.Top, this.lvwPOSSearchResults.Width, m_nListViewHeaderHeight);
            if (!rHeader.IntersectsWith(new System.Drawing.Rectangle(Cursor.Position, new System.Drawing.Size(1, 1))))
            {
                e.Cancel = true;
            }
        }

        private void FrmServerSearchResultPOS_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A minimized form is restored to normal before it closes; closing is never cancelled.
            if (WindowState == FormWindowState.Minimized)
            {
                WindowState = FormWindowState.Normal;
            }
        }
        #endregion
        private void CreateVPOSEventToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CPlayback playback;
            CPOSDisplay POSDisplay;
            // The playback and POS display come from the shared receipt manager for this form, not
            // from this form's own fields.
            CGlobals.PlaybackPOSReceiptManager.GetPlaybackAndPosDisplay(this, out playback, out POSDisplay);

            // Settings are loaded once from the playback's server and then reused for later
            // events.
            if (this.vposSettings == null)
            {
                //try to get vpos settings first
                this.vposSettings = CVPOSClient.VPOSLoadSettingsData(playback.Server, true);
            }
            // get the events data from the listview item
            using (var createVposEventForm = new VPOSEventForm(this.vposSettings))
            {
                // Every field of the dialog is filled from the right-clicked row through the POS
                // display.
                createVposEventForm.Timestamp = CGlobals.FormatDateTime(POSDisplay.GetItemTimestamp(rightClickedItem));
                createVposEventForm.Receipt = POSDisplay.GetItemReceipt(rightClickedItem);
                createVposEventForm.Item = POSDisplay.GetItemDescription(rightClickedItem);
                createVposEventForm.Quantity = POSDisplay.GetItemQuantity(rightClickedItem);
                createVposEventForm.Value = POSDisplay.GetItemValue(rightClickedItem);
                createVposEventForm.Code = POSDisplay.GetItemCode(rightClickedItem);
                createVposEventForm.Cashier = POSDisplay.GetItemCashier(rightClickedItem);
                createVposEventForm.Register = POSDisplay.GetItemRegister(rightClickedItem);

                // On OK the row's POS index is parsed as a long. MouseUp opens this menu only when
                // that index is not empty.
                if (createVposEventForm.ShowDialog(this) == DialogResult.OK)
                {
                    //add the event to the server
                    long idx = long.Parse(POSDisplay.GetItemPosIdx(rightClickedItem));
                    if (CVPOSClient.VPOSAddEvent(playback.Server, idx, 0, createVposEventForm.AlarmFlag, createVposEventForm.Notes, createVposEventForm.Acknowledged))
                    {
                        //display this line in red for this window only
                        POSDisplay.SetRowColor(rightClickedItem, System.Drawing.Color.Red);

                        //refresh the vpos events window
                        CVPOSClient.RefreshVPOSEventsViews(null, playback.Server, null, true);
                    }
                    else
                    {
                        // Only a failed server call shows this error, and the row's color stays
                        // unchanged.
                        VigilMessageBox.Show(Languages.GetLanString("IDS_FAIL_CREATE_VPOS_EVENT"),this.Text, MessageBoxButtons.OK,MessageBoxIcon.Error);
                    }
                }
            }
        }

        private void LvwPOSSearchResults_MouseUp(object sender, MouseEventArgs e)
        {
            // Only right-clicks are handled. Left clicks reach the Click handler instead.
            if (e.Button == MouseButtons.Right)
            {
                CPlayback playback;
                CPOSDisplay POSDisplay;
                CGlobals.PlaybackPOSReceiptManager.GetPlaybackAndPosDisplay(this, out playback, out POSDisplay);
                // The menu needs a playback and display from the manager and a VPOS-enabled server
                // whose version string compares at or above the shown value.
                if (POSDisplay != null && playback != null && playback.Server.VPOSEnabled && playback.Server.Version.CompareTo("11.90.0000") >= 0)
                {
                    playback.Paused = true;
                    // The playback is paused and the focused row is recorded before deciding
                    // whether a menu is shown.
                    rightClickedItem = this.lvwPOSSearchResults.FocusedItem;
                    //an empty item, do nothing
                    if (!string.IsNullOrEmpty(POSDisplay.GetItemPosIdx(rightClickedItem)))
                    {
                        // Rows with an empty POS index get no menu.
                        ContextMenuHelper.ShowMenuAtCursor(POSItemContextMenu);
                    }
                }
            }
        }
    }
}
