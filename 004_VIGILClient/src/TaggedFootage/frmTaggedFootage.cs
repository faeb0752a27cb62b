/*
 * Lists tagged footage records from one server in a grid and acts on them: filter mine or all,
 * refresh, edit details, play back, export through a hidden playback, untag, and save the grid as
 * CSV. Display must run first because it sets Server, which every other method uses.
 * m_colTaggedFootage runs parallel to the grid, and each helper turns a ListViewItem.Index
 * straight into a list index, so rows must stay in list order. Toolbar clicks go to one handler
 * that switches on the item Name. Export goes through DisplayFootage(false), which opens a
 * playback in a reserved slot, and a one-shot timer then starts the export.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

using Vigil.Gui;
using Vigil.Gui.Forms;
using Vigil.Theme;
using Vigil.Localization;
using Vigil.General;

using VIGILClient.Playback;
using VIGILClient.Snaplayout;
using VIGILClient.COMWrapper;
using VIGILClient.VPOS;
using VIGILClient.VIGILCom;
using VIGILClient.VIGILCom.VigilCommon;

namespace VIGILClient.TaggedFootage
{
    partial class frmTaggedFootage : FormVigilBase
    {
        #region Variables

        /// <summary>
        /// Filled by LoadTaggedFootageList in the same order as the grid rows, so grid row i
        /// describes element i; stays null until the first load and is null again if the fetch
        /// returns null.
        /// </summary>
        private List<CTaggedFootage> m_colTaggedFootage = null;

        /// <summary>
        /// Re-entrancy guard for the export button, cleared in that handler's finally block.
        /// </summary>
        private bool _isExporting;

        #endregion

        #region Constructors

        public frmTaggedFootage()
            : base()
        {
            InitializeComponent();

            base.InitializeVigilForm(false, 120);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Assigned only in Display.
        /// </summary>
        public VIGILClient.VIGILCom.VigilCommon.CServer Server { get; private set; }

        #endregion

        #region Members

        // used whenever this form is being invoked
        public void Display(CServer oServer)
        {
            // Makes the main form the owner, so this window stays tied to it.
            this.Owner = Program.MainForm;

            Server = oServer;
            // An empty user name loads every user's footage, so the form always opens in "all"
            // mode.
            LoadTaggedFootageList(string.Empty);
            
            // Hides the export button when the server reports no footage-export permission.
            tbrMain.Items["export"].Visible = oServer.HasFootageExportPermission(true);

            this.Show();
            // Queues the Focus call until after Show has been processed, so the new window ends up
            // focused.
            this.BeginInvoke( new MethodInvoker(delegate { Focus(); } ) );
        }

        // used whenever the taggedfootage form is exists and refresh request comes in
        public void RefreshTaggedFootageList()
        {
            // Keeps the current filter: the show button's ImageKey is "all" in all-users mode,
            // which reloads with an empty name, and otherwise it reloads only the logged-on user's
            // footage.
            LoadTaggedFootageList(tbrMain.Items["show"].ImageKey.ToString() == "all" ? "" : Server.LoggedOnUser.UserName);
        }

        #endregion

        #region Private Methods

        protected override void LoadResourceStrings()
        {
            // This text is overwritten by LoadTaggedFootageList to match the filter that is
            // actually loaded.
            tbrMain.Items["show"].Text = Languages.GetLanString("IDS_MY_FOOTAGE");
            ((ToolStripSplitButton)tbrMain.Items["show"]).DropDownItems["show_mine"].Text = Languages.GetLanString("IDS_MY_FOOTAGE");
            ((ToolStripSplitButton)tbrMain.Items["show"]).DropDownItems["show_all"].Text = Languages.GetLanString("IDS_ALL_FOOTAGE");
            tbrMain.Items["refresh"].Text = Languages.GetLanString("IDS_REFRESH");
            tbrMain.Items["details"].Text = Languages.GetLanString("IDS_DETAILS");
            tbrMain.Items["display"].Text = Languages.GetLanString("IDS_PLAYBACK");
            tbrMain.Items["export"].Text = Languages.GetLanString("IDS_EXPORT");
            tbrMain.Items["delete"].Text = Languages.GetLanString("IDS_DELETE");
            tbrMain.Items["exportGridData"].Text = Languages.GetLanString("IDS_EXPORT_GRID_DATA");

            // Column indices follow the designer order: camera, preset, start, end, cue,
            // description, tag time, user. The cue column is shown with the incident-time label.
            lvwTaggedFootage.Columns[0].Text = Languages.GetLanString("IDS_CAMERA");
            lvwTaggedFootage.Columns[1].Text = Languages.GetLanString("IDS_DIGITAL_PRESET");
            lvwTaggedFootage.Columns[2].Text = Languages.GetLanString("IDS_START_TIME");
            lvwTaggedFootage.Columns[3].Text = Languages.GetLanString("IDS_END_TIME");
            lvwTaggedFootage.Columns[4].Text = Languages.GetLanString("IDS_INCIDENT_TIME");
            lvwTaggedFootage.Columns[5].Text = Languages.GetLanString("IDS_DESCRIPTION");
            lvwTaggedFootage.Columns[6].Text = Languages.GetLanString("IDS_CREATED_ON");
            lvwTaggedFootage.Columns[7].Text = Languages.GetLanString("IDS_USER");

            btnClose.Text = Languages.GetLanString("IDS_CLOSE");
        }
        
        /// <summary>
        /// Untags the selected rows that the user may remove, after confirmation, then reloads the
        /// grid with the same filter.
        /// </summary>
        private void DeleteFootage()
        {
            // Nothing is done without a focused row, even if rows are selected.
            if (lvwTaggedFootage.FocusedItem == null)
                return;

            List<CTaggedFootage> colFootageToDelete = new List<CTaggedFootage>();

            foreach (ListViewItem currItem in lvwTaggedFootage.Items)
            {
                if (currItem.Selected)
                {
                    // Column 7 holds the owner's user name. A row qualifies if the user owns it or
                    // is in the Administrators group. Example: with three rows selected, one of
                    // them the user's own and no admin rights, only that one row is collected.
                    if (currItem.SubItems[7].Text == Server.LoggedOnUser.UserName ||
                        Server.LoggedOnUser.BelongsToGroup("Administrators"))
                    {
                        colFootageToDelete.Add(GetIDX(currItem));
                    }
                }
            }

            // If no selected row qualifies, the user gets an information message instead of a
            // prompt.
            if (colFootageToDelete.Count > 0)
            {
                if (VigilMessageBox.Show(Languages.GetLanString("IDS_PROMPT_REMOVE_TAGGED_FOOTAGE"), Languages.GetLanString("IDS_TAGGED_FOOTAGE"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    modTaggedFootage.UntagFootage(Server, colFootageToDelete);

                    RefreshTaggedFootageList();
                }
            }
            else
                VigilMessageBox.Show(Languages.GetLanString("IDS_CANT_REMOVE_TAGGED_FOOTAGE"), Languages.GetLanString("IDS_TAGGED_FOOTAGE"), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Opens a playback of the first selected row. With bShow true it uses a free visible slot,
        /// and with false it uses the reserved tagged-footage export slot, hidden. The result is
        /// true only when CreatePlaybackWindow succeeded; the export handler relies on this. At
        /// least one row must be selected.
        /// </summary>
        private bool DisplayFootage(bool bShow = true)
        {
            bool bFailed = false;

            ListViewItem currentItem = lvwTaggedFootage.SelectedItems[0];

            int iCameraNo = GetCameraNumber(currentItem);

            // An empty camera name means the recorded camera number no longer resolves on this
            // server, so playback is refused.
            if (String.IsNullOrEmpty(Server.GetCameraName(iCameraNo)))
            {
                VigilMessageBox.Show(Languages.GetLanString("IDS_NOCAM_CHECK_SETTINGS_REG"), Languages.GetLanString("IDS_TAGGED_FOOTAGE"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            // The free-slot check applies only to visible playback; the export path always uses
            // its fixed reserved index.
            if (bShow && RunningPlaybacksManager.GetAvailablePlaybackArrayIndex() < 0)
            {
                VigilMessageBox.Show(Languages.GetLanString("IDS_CLIENT_MAX_PLAYBACK_REACHED").Replace("[XXX]", RunningPlaybacksManager.MAX_REGULAR_PLAYBACKS.ToString()), Program.MainForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            // format user selected grid references to the corresponding footage requested by servers
            Cursor = Cursors.WaitCursor;
            LocalServices.BusyAnimation.Show(this);
            CSnapLayout.LockSnapLayoutUpdates();
            // These busy, lock and loading states are set here and undone in reverse near the end
            // of this method.
            RunningPlaybacksManager.MultipleLoading = true;  // to supress saving unnecessary setting value

            List<CTaggedFootage> colFootageToDelete = new List<CTaggedFootage>();

            using (SmartMultipleCannedFeedsFastLoadCoordinator multiLoader = new SmartMultipleCannedFeedsFastLoadCoordinator())
            {
                int iPresetNo = GetDigitalPresetNo(currentItem);
                // Stays -1 when the row has no digital preset or the preset is not found, and is
                // then passed to CreatePlaybackWindow as the physical preset.
                int iPhysicalPresetNo = -1;
                string sPresetName = "";

                // A negative DigitalPresetNo means the row has no digital preset.
                if ((iPresetNo >= 0) && (Server != null))
                {
                    CDigitalPTZ digitalPreset = Server.GetDigitalPTZPreset(iCameraNo, iPresetNo);
                    if (digitalPreset != null)
                    {
                        // The physical preset from the server's digital preset goes to the
                        // playback call. data.PhysicalPresetNo is taken from the stored record
                        // instead.
                        iPhysicalPresetNo = digitalPreset.POSNO;
                        sPresetName = digitalPreset.Description;
                    }
                }

                CSearchParameters data = new CSearchParameters();
                data.Server = Server;
                data.CameraNumber = iCameraNo;
                data.DigitalPresetNo = iPresetNo;
                data.DigitalPresetName = sPresetName;
                data.PhysicalPresetNo = GetPhysicalPresetNo(currentItem);
                data.CameraName = currentItem.SubItems[0].Text;
                // Start, end and, further down, cue times are passed as the grid's display text
                // (columns 2, 3 and 4), not as the stored values.
                data.RequestedStartTime = currentItem.SubItems[2].Text;
                data.RequestedEndTime = currentItem.SubItems[3].Text;

                ATLPARSERLib.Parser Parser = null;

                string sWaitingMsg = LanguagesHelper.AppendEllipses(Languages.GetLanString("IDS_PLEASE_WAIT"));
                // Only one clip is loaded, so the counter is always 1/1. It is placed before the
                // wait text for right-to-left languages.
                string sCurrMessage = $"{sWaitingMsg}1/1";
                if (RightToLeftProvider.IsRightToLeft)
                    sCurrMessage = $"1/1{sWaitingMsg}";

                LocalServices.BusyAnimation.UpdateString(sCurrMessage);
                // Passing -1 as the index lets the manager pick a slot for visible playback;
                // export mode forces the reserved index. Column 4 supplies the cue time.
                if (!RunningPlaybacksManager.CreatePlaybackWindow(data, bShow ? -1 : RunningPlaybacksManager.TAGGED_FOOTAGE_EXPORT_PLAYBACK_INDEX, false, ref Parser, null, out _, out var oPlayback, currentItem.SubItems[4].Text, null, bShow, bShow, false, false, iPhysicalPresetNo, true, false, false))
                {
                    // Lets pending window messages run before the untag prompt appears.
                    Application.DoEvents();

                    // offer to untag the failed footage if the user is allowed to
                    if ((currentItem.SubItems[7].Text == Server.LoggedOnUser.UserName ||
                     Server.LoggedOnUser.BelongsToGroup("Administrators")) &&
                     RunningPlaybacksManager.GetAvailablePlaybackArrayIndex() >= 0)
                    {
                        // A failed row is offered for untagging only if the user owns it or is an
                        // admin, and only while a playback slot is still free.
                        colFootageToDelete.Add(GetIDX(currentItem));
                    }
                }
                else
                    bFailed = true;
            }

            // untag requested footage in case of following error
            if (colFootageToDelete.Count > 0)
            {
                // Asks before untagging, since the footage could not be opened.
                if (VigilMessageBox.Show(Languages.GetLanString("IDS_PROMPT_DISPLAY_FOOTAGE_FAIL_REMOVE"), Languages.GetLanString("IDS_TAGGED_FOOTAGE"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    modTaggedFootage.UntagFootage(Server, colFootageToDelete);
                    RefreshTaggedFootageList();  // refresh untagged (deleted) footages
                }
            }

            // Undoes the setup from above: busy animation, snap layout lock, cursor and
            // multiple-loading flag.
            LocalServices.BusyAnimation.Hide();  
            CSnapLayout.UnlockSnapLayoutUpdates();
            Cursor = Cursors.Default;
            RunningPlaybacksManager.MultipleLoading = false;
            
            return bFailed;
        }

        /// <summary>
        /// Returns integer value containing the index to the selected camera within the specific server
        /// </summary>
        private int GetCameraNumber(ListViewItem oItem)
        {
            // Relies on grid row order matching m_colTaggedFootage.
            return m_colTaggedFootage[oItem.Index].CameraNumber;
        }

        /// <summary>
        /// Returns integer value containing the preset no of the clicked item
        /// </summary>
        private int GetDigitalPresetNo(ListViewItem oItem)
        {
            return m_colTaggedFootage[oItem.Index].DigitalPresetNo;
        }

        /// <summary>
        /// Reads the physical preset stored with the tagged record.
        /// </summary>
        private int GetPhysicalPresetNo(ListViewItem oItem)
        {
            return m_colTaggedFootage[oItem.Index].PhysicalPresetNo;
        }

        /// <summary>
        /// Returns the whole record, which the untag call needs.
        /// </summary>
        private CTaggedFootage GetIDX(ListViewItem oItem)
        {
            return m_colTaggedFootage[oItem.Index];
        }

        /// <summary>
        /// Reloads the grid from the server. An empty name means all users; otherwise only that
        /// user's footage is loaded.
        /// </summary>
        private void LoadTaggedFootageList(string sUsername)
        {
            // Guards against late refresh requests that arrive after the form or grid has been
            // disposed.
            if (this.IsDisposed)
                return;

            if (lvwTaggedFootage == null)
                return;

            if (lvwTaggedFootage.IsDisposed)
                return;

            // The title shows the server description, e.g. "Tagged Footage [Site A]".
            this.Text = $"{Languages.GetLanString("IDS_TAGGED_FOOTAGE")} [{Server.Description}]";

            tbrMain.Items["show"].Text = Languages.GetLanString(String.IsNullOrEmpty(sUsername) ? "IDS_ALL_FOOTAGE" : "IDS_MY_FOOTAGE");
            // The ImageKey stored here is later read by RefreshTaggedFootageList and the show
            // button to tell which mode is active.
            tbrMain.Items["show"].ImageKey = sUsername == "" ? "all" : "mine";

            // Cleared before the fetch, so if the fetch throws or returns null the grid stays
            // empty.
            lvwTaggedFootage.Items.Clear();

            try
            {
                LocalServices.BusyAnimation.Show(this);
                // Busy animation wraps only the server fetch; the finally block hides it even if
                // the fetch throws.
                m_colTaggedFootage = modTaggedFootage.GetTaggedFootageList(Server, sUsername);
            }
            finally
            {
                LocalServices.BusyAnimation.Hide();
            }

            if (m_colTaggedFootage != null)
            {
                foreach (CTaggedFootage footage in m_colTaggedFootage)
                {
                    // Cameras the server can no longer name are shown as not applicable rather
                    // than blank.
                    string sCameraName = Server.GetCameraName(footage.CameraNumber);
                    if (String.IsNullOrEmpty(sCameraName))
                        sCameraName = Languages.GetLanString("IDS_NOT_APPLICIABLE");
                    ListViewItem nNewItem = lvwTaggedFootage.Items.Add(sCameraName);
                    // Rows without a digital preset, or whose preset no longer exists, get an
                    // empty preset cell, so every row still has eight cells.
                    if (footage.DigitalPresetNo < 0)
                        nNewItem.SubItems.Add(string.Empty);
                    else
                    {
                        CDigitalPTZ DigitalPresetObj = Server.GetDigitalPTZPreset(footage.CameraNumber, footage.DigitalPresetNo);
                        nNewItem.SubItems.Add(DigitalPresetObj == null ? string.Empty : DigitalPresetObj.Description);
                    }
                    nNewItem.SubItems.Add(footage.StartTime.ToString());
                    nNewItem.SubItems.Add(footage.EndTime.ToString());
                    nNewItem.SubItems.Add(footage.CueTime.ToString());
                    // Newlines become spaces to keep the cell on one line. Over 50 characters, the
                    // text is cut to 50 and ellipses added; an 80-character description shows its
                    // first 50 characters and the ellipsis.
                    string sDescription = footage.Description.Replace(Environment.NewLine, " ");
                    if (sDescription.Length > 50)
                        sDescription = LanguagesHelper.AppendEllipses(sDescription.Substring(0, Math.Min(50, sDescription.Length)));
                    nNewItem.SubItems.Add(sDescription);
                    nNewItem.SubItems.Add(footage.TagTime.ToString());
                    nNewItem.SubItems.Add(footage.Username);
                }
            }
            
            // Sizes columns to their contents after the rows are added.
            lvwTaggedFootage.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
            // Clearing the grid dropped the selection, so the button states are recomputed.
            RefreshToolbar();
        }

        #endregion

        #region Event Handler

        private void LvwTaggedFootage_DoubleClick(object eventSender, EventArgs eventArgs)
        {
            // Only Ctrl on its own opens details; Ctrl+Shift or no modifier starts playback.
            if (ModifierKeys == Keys.Control)
            {
                ShowDetails();
            }
            else
            {
                DisplayFootage();
            }
        }

        private void LvwTaggedFootage_KeyDown(object eventSender, KeyEventArgs eventArgs)
        {
            Keys KeyCode = eventArgs.KeyCode;

            // F5 reloads with the current filter.
            if (KeyCode == Keys.F5)
                RefreshTaggedFootageList();

            // A plain A key with no Shift or Control selects every row.
            if (!eventArgs.Shift && !eventArgs.Control && KeyCode == Keys.A)
            {
                foreach (ListViewItem currItem in lvwTaggedFootage.Items)
                    currItem.Selected = true;
            }
        }

        private void RefreshToolbar()
        {
            // Details, playback and export work on exactly one row, delete on any selection, and
            // grid export needs at least one row.
            tbrMain.Items["details"].Enabled = lvwTaggedFootage.SelectedItems.Count == 1;
            tbrMain.Items["display"].Enabled = lvwTaggedFootage.SelectedItems.Count == 1;
            tbrMain.Items["export"].Enabled = lvwTaggedFootage.SelectedItems.Count == 1;
            tbrMain.Items["delete"].Enabled = lvwTaggedFootage.SelectedItems.Count > 0;
            tbrMain.Items["exportGridData"].Enabled = lvwTaggedFootage.Items.Count > 0;
        }

        /// <summary>
        /// Opens the details dialog for the focused row and reloads the grid when the server update
        /// reports success.
        /// </summary>
        private void ShowDetails()
        {
            if (lvwTaggedFootage.FocusedItem == null)
                return;

            CTaggedFootage footage = m_colTaggedFootage[lvwTaggedFootage.FocusedItem.Index];
            using (frmTaggedFootageDetails frmDetails = new frmTaggedFootageDetails())
            {
                // Whatever the details dialog returns is passed to the server update; a true
                // result triggers the reload.
                if (modTaggedFootage.UpdateTaggedFootage(frmDetails.Display(footage, Server, this), Server))
                    RefreshTaggedFootageList();
            }
        }

        private void TbrMain_ButtonClick(object eventSender, EventArgs eventArgs)
        {
            ToolStripItem tsButton = (ToolStripItem)eventSender;

            switch (tsButton.Name)
            {
                case "show":
                    {
                        // A click on the split button's arrow only opens its menu, so no reload
                        // happens.
                        if (((ToolStripSplitButton)tsButton).DropDownButtonPressed)
                            break;

                        // Toggles the filter: if "all" is showing, load only this user's footage,
                        // otherwise load everyone's.
                        LoadTaggedFootageList(tsButton.ImageKey == "all" ? Server.LoggedOnUser.UserName : "");
                        break;
                    }

                case "refresh":
                    {
                        RefreshTaggedFootageList();
                        break;
                    }

                case "details":
                    {
                        ShowDetails();
                        break;
                    }

                case "display":
                    {
                        DisplayFootage();

                        break;
                    }
                case "export":
                    {
                        // Stops a second export from starting while one is still being set up.
                        if (_isExporting)
                            return;

                        _isExporting = true;
                        try
                        {
                            // export has CheckOnClick, so Checked is true right after the click;
                            // the finally block clears it again.
                            if (((ToolStripButton)tsButton).Checked)
                            {
                                // Only one export may run at a time in the application.
                                if (ExportHelper.IsSomethingExporting)
                                {
                                    VigilMessageBox.Show(Languages.GetLanString("IDS_EXPORT_RUNNING_PLS_RETRY"), Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                }
                                else
                                {
                                    // tagged footage export
                                    
                                    // reset all selection for selecting single footage
                                    foreach (ListViewItem item in lvwTaggedFootage.Items)
                                        item.Selected = item == lvwTaggedFootage.FocusedItem;

                                    // Selects only the focused row so DisplayFootage's
                                    // SelectedItems[0] is that row. A true result means the hidden
                                    // playback was created in the reserved slot.
                                    if (DisplayFootage(false))
                                    {
                                        // hide (move outside screen) the playback and start export non-visually
                                        CPlayback oPlayback = RunningPlaybacksManager.AllPlaybacks[RunningPlaybacksManager.TAGGED_FOOTAGE_EXPORT_PLAYBACK_INDEX];
                                        if (oPlayback != null)
                                        {
                                            if (oPlayback.SnapLayoutPlaybackUI != null)
                                            {
                                                // Moves the window fully off screen, e.g. a 640x480
                                                // form goes to Left -670 and Top -510, so it can be
                                                // shown and exported without being seen.
                                                oPlayback.IsForTaggedFootage = true;
                                                (oPlayback.SnapLayoutPlaybackUI.GetForm()).Left = -oPlayback.SnapLayoutPlaybackUI.GetForm().Width - 30;
                                                (oPlayback.SnapLayoutPlaybackUI.GetForm()).Top = -oPlayback.SnapLayoutPlaybackUI.GetForm().Height - 30;
                                                (oPlayback.SnapLayoutPlaybackUI.GetForm()).Show();
                                            }
                                        }

                                        // The export starts on a later timer tick, after this
                                        // handler and its finally block have finished.
                                        TriggerExport();
                                    }
                                }
                            }
                        }
                        finally
                        {
                            // Resets the guard and the button's checked state even if setup
                            // throws.
                            _isExporting = false;
                            export.Checked = false;
                        }

                        break;
                    }

                case "delete":
                    {
                        DeleteFootage();
                        break;
                    }
                case "exportGridData":
                    ExportCSV();
                    break;
                default:
                    break;
            }
        }

        private void TbrMain_ButtonMenuClick(object eventSender, EventArgs eventArgs)
        {
            ToolStripMenuItem tsButton = (ToolStripMenuItem)eventSender;

            // show_all loads everyone's footage; show_mine loads the user's own.
            LoadTaggedFootageList(tsButton.Name == "show_all" ? "" : Server.LoggedOnUser.UserName);
        }
        
        private void TmrTriggerExport_Tick(object eventSender, EventArgs eventArgs)
        {
            // Disabled first, so each TriggerExport causes exactly one tick.
            tmrTriggerExport.Enabled = false;

            int iPlaybackIdx = RunningPlaybacksManager.TAGGED_FOOTAGE_EXPORT_PLAYBACK_INDEX;

            if (RunningPlaybacksManager.AllPlaybacks[iPlaybackIdx] != null)
            {
                // Sets the playback to tagged-footage, non-synchronized mode, then has its
                // container run the export.
                RunningPlaybacksManager.AllPlaybacks[iPlaybackIdx].IsForTaggedFootage = true;
                RunningPlaybacksManager.AllPlaybacks[iPlaybackIdx].SynchronizedPlayback = false;
                RunningPlaybacksManager.AllPlaybacks[iPlaybackIdx].Container.HandleExport();
            }
        }

        /// <summary>
        /// The designer sets the interval to 1 ms, so the export runs as soon as queued messages
        /// allow.
        /// </summary>
        private void TriggerExport()
        {
            tmrTriggerExport.Enabled = true;
        }

        /// <summary>
        /// Saves the grid as CSV: the header row with column titles, then one line per row.
        /// </summary>
        private void ExportCSV()
        {
            // Get the file name from user
            string filename = "";
            using (SaveFileDialog sfd = new SaveFileDialog())
            {
                // Overwrite prompt is on; the dialog opens in Documents.
                sfd.Filter = "CSV files (*.csv)|*.csv|All files (*.*)|*.*";
                sfd.OverwritePrompt = true;
                sfd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    filename = sfd.FileName;
                }
            }

            // Cancelling the dialog leaves filename empty, so no file is created.
            if (string.IsNullOrEmpty(filename))
                return; // User cancelled, so don't write anything
            // Write the CSV file
            using (StreamWriter sw = new StreamWriter(filename))
            {
                // Write header
                string[] header = new string[lvwTaggedFootage.Columns.Count];
                for (int i = 0; i < lvwTaggedFootage.Columns.Count; i++)
                {
                    header[i] = lvwTaggedFootage.Columns[i].Text;
                }
                // Header titles are joined without quotes.
                sw.WriteLine(string.Join(",", header));

                // Write rows
                for (int i = 0; i < lvwTaggedFootage.Items.Count; i++)
                {
                    // Sized to the column count; each row has eight cells, matching the eight
                    // columns.
                    string[] row = new string[lvwTaggedFootage.Columns.Count];
                    for (int j = 0; j < lvwTaggedFootage.Items[i].SubItems.Count; j++)
                    {
                        // Each cell is quoted with inner quotes doubled, e.g. He said "hi" becomes
                        // "He said ""hi""", so commas and quotes inside cells do not break the
                        // line.
                        row[j] = "\"" + lvwTaggedFootage.Items[i].SubItems[j].Text.Replace("\"", "\"\"") + "\"";
                    }
                    sw.WriteLine(string.Join(",", row));
                }
            }
            LocalServices.BusyAnimation.Hide();
            Cursor = Cursors.Default;
            VigilMessageBox.Show(Languages.GetLanString("IDS_EXPORT_COMPLETED"), Languages.GetLanString("IDS_EXPORT_GRID_DATA"), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Button states follow the selection.
        /// </summary>
        private void LvwTaggedFootage_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshToolbar();
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void FrmTaggedFootage_Load(object sender, EventArgs e)
        {
            // Centers on the owner set in Display.
            this.CenterToParent();
        }
        #endregion

        /// <summary>
        /// Replaces the designer's icons with the current theme's, including the whole toolbar
        /// image list.
        /// </summary>
        protected override void LoadResourceIcons()
        {
            Icon = VigilThemeManager.LoadResourceIcon(Icon, "tag_ico");
            VigilThemeManager.LoadResourceIconsForImageList(ref ilsToolbar);
            refresh.Image = VigilThemeManager.LoadResourceIcon(refresh.Image, "refresh", IconSizeType.Medium);
            details.Image = VigilThemeManager.LoadResourceIcon(details.Image, "details", IconSizeType.Medium);
            display.Image = VigilThemeManager.LoadResourceIcon(display.Image, "display", IconSizeType.Medium);
            export.Image = VigilThemeManager.LoadResourceIcon(export.Image, "export", IconSizeType.Medium);
            delete.Image = VigilThemeManager.LoadResourceIcon(delete.Image, "delete", IconSizeType.Medium);
            // The grid-export button uses the "vposreport" theme icon.
            exportGridData.Image = VigilThemeManager.LoadResourceIcon(exportGridData.Image, "vposreport", IconSizeType.Medium);
        }
    }
}
