/*
 * Runs a WinForms dialog where the user picks export destinations (local tree, remote tree and a
 * single "other" folder) and sets export options such as file name and type, audio, companion
 * data, embedded POS, image quality, OSD, mosaic and a time range. Callers first call
 * ArrangeLayout to show the option controls for one export type; StackControls then positions them
 * and sizes the form. On OK, remote processing runs before local processing. Both turn the
 * selected paths into CDestination entries with full file names and run length, existence and
 * overwrite checks, and local processing also depends on the remote result. Validation and an
 * optional frmExportPOS prompt follow, and callers read the outcome back through OK,
 * SelectedDestinations, SelectedRemoteDests and SelectedFullFileNames.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Vigil.Gui;
using Vigil.Gui.Controls;
using Vigil.Gui.Ctrl;
using Vigil.Gui.Forms;
using ATLCANNEDFEEDCLIENTLib;
using Vigil.Localization;

namespace TelreRex
{
    public class frmSelectDestinations : FormVigilBase
    {
        public frmSelectDestinations()
        {
            // Controls must exist before any of the later calls, since they all reach into
            // destTabUI or other child controls.
            this.InitializeComponent();
            InitializeVigilForm(false, 120);
            BindEventHandlers();
            // m_otherDestinationAvailable is still false here, so this hides the "other
            // destination" panel until a caller sets OtherDestinationAvailable.
            ChangeOtherButtonStatus();
            // ColRemoteDests forwards to destTabUI, so this empty list is stored in the tab
            // control and not in this form.
            this.ColRemoteDests = new List<CDestination>();
            this.SelectedDestinations = new List<CDestination>();
            this.SelectedRemoteDests = new List<CDestination>();
            // The getter of SelectedFullFileNames recreates the list on demand, so null here means
            // "no list built yet" and not an error state.
            this.m_colSelectedFullFileNames = null;
        }

        /// <summary>
        /// Vertical gap in pixels that StackControls puts between stacked option controls.
        /// </summary>
        private static readonly int m_padding = 10;
        /// <summary>
        /// Extra height added to the form's computed Height: three paddings (30) plus the system
        /// caption height.
        /// </summary>
        private static readonly int m_formPadding = (m_padding * 3) + SystemInformation.CaptionHeight;

        private string m_errorMsg;
        /// <summary>
        /// Written through the out parameter of Utils.CheckFileName in ProcessSelectedDestinations,
        /// so it holds the answer for the last destination checked.
        /// </summary>
        private DialogResult m_overwritePromptResult;
        private Dictionary<string, List<string>> m_colAudioChannelNamesByServerID;

        public string CurrentTime { get; set; }
        public string StartTime { get; set; }
        public string EndTime { get; set; }
        public bool ForMultipleFiles { get; set; }
        public bool SuppressChecks { get; set; }
        public bool Loading { get; set; }
        public bool ExportAllPOS { get; set; }
        public bool ExportPOSReceiptOnly { get; set; }
        public string DataReceiptNo { get; set; }
        public bool ExportPOS { get; set; }
        public bool NTSC { get; set; }
        /// <summary>
        /// Result flag of the OK handler; true only when every step passed, and it decides whether
        /// the dialog closes with DialogResult.OK.
        /// </summary>
        public bool OK { get; set; }
        public List<CDestination> SelectedDestinations { get; set; }
        /// <summary>
        /// Write-only; passes the earlier selection to the tab control, which applies it.
        /// </summary>
        public List<CDestination> PrevDests { set => destTabUI.SetPrevDests(value); }
        private List<string> m_colSelectedFullFileNames = new List<string>();
        public List<string> SelectedFullFileNames
        {
            get
            {
                // Lazily created because the constructor and the OK handler both set the backing
                // field to null.
                if (m_colSelectedFullFileNames == null)
                    m_colSelectedFullFileNames = new List<string>();
                return m_colSelectedFullFileNames;
            }
            set
            {
                m_colSelectedFullFileNames = value;
            }
        }
        /// <summary>
        /// Local destinations live in destTabUI; this form only forwards reads and writes.
        /// </summary>
        public List<CDestination> ColDests { get => destTabUI.ColLocalDests;
            set => destTabUI.ColLocalDests = value;
        }
        /// <summary>
        /// The getter reads the time picker, which holds the full date and time because
        /// dtpToDate_ValueChanged copies the whole DateTime into it.
        /// </summary>
        public DateTime PostTime
        {
            get
            {
                return dptToTime.Value;
            }

            set
            {
                // Out-of-range values are clamped to the date picker's bounds, e.g. a value after
                // MaxDate sets both pickers to MaxDate.
                if (value > dtpToDate.MaxDate)
                {
                    dtpToDate.Value = dtpToDate.MaxDate;
                    dptToTime.Value = dtpToDate.MaxDate;
                }
                else if (value < dtpToDate.MinDate)
                {
                    dtpToDate.Value = dtpToDate.MinDate;
                    dptToTime.Value = dtpToDate.MinDate;
                }
                else
                {
                    // Setting only the date picker is enough: its ValueChanged handler copies the
                    // same value into dptToTime.
                    dtpToDate.Value = value;
                }
            }
        }

        public DateTime PreTime
        {
            get
            {
                return dptFromTime.Value;
            }

            set
            {
                // Unlike PostTime, a value outside either bound resets both pickers to MinDate and
                // is not clamped to the nearer bound.
                if (value >= dptFromTime.MinDate &&
                    value <= dptFromTime.MaxDate)
                {
                    dptFromTime.Value = value;
                    dtpFromDate.Value = value;
                }
                else
                {
                    dptFromTime.Value = dptFromTime.MinDate;
                    dtpFromDate.Value = dtpFromDate.MinDate;
                }
            }
        }
        /// <summary>
        /// Selects which branch the OK handler takes: eChooseFolder skips file-name validation,
        /// while eEXPORT_AUDIO checks the time range and skips the POS prompt.
        /// </summary>
        public eExportType ExportType { get;set; }
        public ATLCANNEDFEEDCLIENTLib.CannedFeed Exporter { get; set; }
        public string AppendString { get; set; }
        public string ErrorMsg
        {
            get
            {
                return m_errorMsg;
            }

            set
            {
                m_errorMsg = value;
            }
        }

        /// <summary>
        /// Set to true when a new folder node enters label edit in DestButtonsUI_BtnNewFolderClick;
        /// nothing in this form sets it back.
        /// </summary>
        public bool EditingTreeviewLabel { get; set; }
        public DialogResult OverwritePromptResult
        {
            get
            {
                return m_overwritePromptResult;
            }

            set
            {
                m_overwritePromptResult = value;
            }
        }
        /// <summary>
        /// Connection settings passed to Utils.CheckRemoteServerFileExists; SetRemoteServer fills
        /// them and copies them into destTabUI.
        /// </summary>
        public string RemoteServerIP { get; set; }
        public int RemoteServerPort { get; set; }
        public bool RemoteServerEncryptData { get; set; }

        public List<CDestination> ColRemoteDests { get => destTabUI.ColRemoteDests;
            set => destTabUI.ColRemoteDests = value;
        }
        /// <summary>
        /// Rebuilt on every OK press; while it is non-empty, ProcessSelectedDestinations skips
        /// silent-send local drives.
        /// </summary>
        public List<CDestination> SelectedRemoteDests { get; set; }
        public bool RemoteDestinationsLoaded
        {
            get => destTabUI.RemoteDestinationsLoaded;
            set => destTabUI.RemoteDestinationsLoaded = value;
        }
        public List<String> ColPrevRemoteDests { get; set; }
        public bool SingleDestinationSelect { get => destTabUI.SingleDestinationSelect;
            set => destTabUI.SingleDestinationSelect = value;
        }

        private void ChangeOtherButtonStatus()
        {
            // The panel shows only on the first tab (index 0) and only while a caller allows
            // another destination.
            tableLayoutPanelOtherDestBtn.Visible = (destTabUI.CurrentSelectedTabPageIndex() == 0) && OtherDestinationAvailable;
        }
        private void UpdateNewFolderButton()
        {
            // New Folder needs a tree node to add the child folder under.
            btnNewFolder.Enabled = destTabUI.CurrentSelectedTreeView().SelectedNode != null;
        }

        private bool m_otherDestinationAvailable = false;

        public bool OtherDestinationAvailable
        {
            get
            {
                return m_otherDestinationAvailable;
            }

            set
            {
                m_otherDestinationAvailable = value;
                // Refreshes the panel's visibility right away, so callers can toggle the option
                // after the form is built.
                ChangeOtherButtonStatus();
            }
        }

        /// <summary>
        /// The label text is the data itself: an empty label means no other folder was chosen, and
        /// ProcessSelectedDestinations tests for that.
        /// </summary>
        public string OtherDestination
        {
            get => lblOtherDest.Text;
            set => lblOtherDest.Text = value;
        }
        public DestinationDriveType OtherDestinationDriveType { get; set; }
        /// <summary>
        /// Lazily created so callers can add entries without first assigning a dictionary.
        /// </summary>
        public Dictionary<string, List<string>> ColAudioChannelNamesByServerID
        {
            get
            {
                if (m_colAudioChannelNamesByServerID == null)
                    m_colAudioChannelNamesByServerID = new Dictionary<string, List<string>>();
                return m_colAudioChannelNamesByServerID;
            }
            set
            {
                m_colAudioChannelNamesByServerID = value;
            }
        }
        public Dictionary<string, Control> VisibleControls { get; set; } = new Dictionary<string, Control>();
        public List<ExportItem> ExportItems
        {
            get;set;
        }

        public int AudioChannel
        {
            get => this.destChannelUI.AudioChannel;
        }

        public bool Embedded
        {
            // True only when the embedded POS box is checked and POS export is also on; each
            // selection method reads it when building paths.
            get => this.destChkEmbeddedPOSUI.ChkEmbeddedPOSChecked && this.ExportPOS;
        }
        public string FileName
        {
            get => destFileNameTypeUI.FileName;
        }
        public bool WithAudio
        {
            get => this.destChkWithAudioUI.WithAudio;
        }
        public bool AddBurnedInOsd
        {
            get => destChkAddBurnedInOsdUI.AddBurnedInOsd;
            set => destChkAddBurnedInOsdUI.AddBurnedInOsd = value;
        }
        public bool AddMosaic
        {
            get => destChkAddMosaicUI.AddMosaic;
        }
        public bool LocalDestinationsVisible { get=> destTabUI.LocalDestinationsVisible;
            set => destTabUI.LocalDestinationsVisible = value; }
        /// <summary>
        /// Lower-case name kept as a property; it reads and writes the same file name box that
        /// FileName reads.
        /// </summary>
        public string txtFileName { get => destFileNameTypeUI.FileName;
            set => destFileNameTypeUI.FileName = value; }
        public int AudioChannelCount { get => destChannelUI.AudioChannelCount; }

        public bool FileTypeEnabled { get => destFileNameTypeUI.FileTypeEnabled; }

        public int FileTypeItemCount { get => destFileNameTypeUI.FileTypeItemCount; }

        public string FileType { get => destFileNameTypeUI.FileType; }
        public int SelectedFileType { get => destFileNameTypeUI.SelectedFileType;
            set => destFileNameTypeUI.SelectedFileType = value; }
        public int ImageQuality { get => destImageQualityTrackerUI.ImageQuality; }

        /// <summary>
        /// Forwards the button click to the BtnNewFolderClick event, which BindEventHandlers
        /// subscribes to this form's own handler.
        /// </summary>
        private void btnNewFolder_Click(object sender, EventArgs e)
        {
            OnButtonNewFolderClick(e);
        }

        protected virtual void OnButtonNewFolderClick(EventArgs e)
        {
            BtnNewFolderClick?.Invoke(this, e);
        }
        public event EventHandler BtnNewFolderClick;

        private void btnOk_Click(object sender, EventArgs e)
        {
            OnButtonOKClick(e);
        }

        /// <summary>
        /// The virtual raiser lets subclasses change what happens on OK before other subscribers
        /// run.
        /// </summary>
        protected virtual void OnButtonOKClick(EventArgs e)
        {
            BtnOKClick?.Invoke(this, e);
        }
        public event EventHandler BtnOKClick;

        private void btnCancel_Click(object sender, EventArgs e)
        {
            OnButtonCancelClick(e);
        }

        protected virtual void OnButtonCancelClick(EventArgs e)
        {
            BtnCancelClick?.Invoke(this, e);
        }
        public event EventHandler BtnCancelClick;
        /// <summary>
        /// Copies the whole DateTime, so picking a date also overwrites the time picker's time of
        /// day with the date picker's time part.
        /// </summary>
        private void dtpFromDate_ValueChanged(object sender, EventArgs e) => 
            dptFromTime.Value = dtpFromDate.Value;

        private void dtpToDate_ValueChanged(object sender, EventArgs e) => 
            dptToTime.Value = dtpToDate.Value;

        public void SetFromDateFocus() => dtpFromDate.Focus();

        /// <summary>
        /// Replaces the local destination list with Clone() results of the given entries, not the
        /// caller's instances, then loads that list into the local tab.
        /// </summary>
        public void AddDestinations(List<CDestination> colDests)
        {
            ColDests = new List<CDestination>();
            foreach (CDestination oDest in colDests)
            {
                ColDests.Add(oDest.Clone());
            }
            destTabUI.LoadLocalDestinations(ColDests);
        }

        /// <summary>
        /// Localized texts; the From and To labels get a colon appended after lookup.
        /// </summary>
        protected override void LoadResourceStrings()
        {
            this.Text = Languages.GetLanString("IDS_SELECT_DESTINATION", false);
            btnOtherDest.Text = Languages.GetLanString("IDS_OTHER_DESTINATION", false);
            btnOk.Text = Languages.GetLanString("IDS_OK", false);
            btnCancel.Text = Languages.GetLanString("IDS_CANCEL", false);
            btnNewFolder.Text = Languages.GetLanString("IDS_NEW_FOLDER", false);
            lblFrom.Text = Languages.GetLanString("IDS_FROM", false) + ":";
            lblTo.Text = Languages.GetLanString("IDS_TO", false) + ":";
        }

        public Dictionary<string, int> GetAudioChannels()
        {
            return destChannelUI.GetAudioChannels();
        }
        public void SetAudioChannel(int index)
        {
            destChannelUI.SetAudioChannel(index);
        }
        public void SetAudioNames(List<string> vAudioNames, int nSelected)
        {
            destChannelUI.SetAudioNames(vAudioNames, nSelected);
        }

        /// <summary>
        /// Connects the button events raised by the form and the child option controls to this
        /// form's handlers; several handlers have empty bodies, so subscribing them changes
        /// nothing.
        /// </summary>
        private void BindEventHandlers()
        {
            BtnNewFolderClick += DestButtonsUI_BtnNewFolderClick;
            BtnOKClick += DestButtonsUI_BtnOKClick;
            BtnCancelClick += DestButtonsUI_BtnCancelClick;

            destAudioChannelButtonUI.BtnSelectAudio += DestAudioChannelButtonUI_BtnSelectAudio;
            destChannelUI.CmbChannel_SelectedIndexChanged += DestChannelUI_CmbChannel_SelectedIndexChanged;
            destChkAddBurnedInOsdUI.ChkAddBurnedInOsd_CheckedChanged += DestChkAddBurnedInOsdUI_ChkAddBurnedInOsd_CheckedChanged;
            destChkWithDataUI.ChkWithData_CheckedChanged += DestChkWithDataUI_ChkWithData_CheckedChanged;
            destChkWithAudioUI.ChkWithAudio_CheckedChanged += DestChkWithAudioUI_ChkWithAudio_CheckedChanged;
            destChkEmbeddedPOSUI.ChkEmbeddedPOS_CheckedChanged += DestChkEmbeddedPOSUI_ChkEmbeddedPOS_CheckedChanged;
            destChkAddMosaicUI.ChkAddMosaic_CheckedChanged += DestChkAddMosaicUI_ChkAddMosaic_CheckedChanged;
            destImageQualityTrackerUI.TrackBarValueChanged += DestImageQualityTrackerUI_TrackBarValueChanged;
            destFileNameTypeUI.TboxFilename_TextChanged += DestFileNameTypeUI_TboxFilename_TextChanged;
            destFileNameTypeUI.CmbFileType_SelectedIndexChanged += DestFileNameTypeUI_CmbFileType_SelectedIndexChanged;
            // Both trees share one handler, so the New Folder button state follows the selection
            // on whichever tab raised it.
            destTabUI.RemoteDestination_AfterSelect += DestTabUI_Destination_AfterSelect;
            destTabUI.LocalDestination_AfterSelect += DestTabUI_Destination_AfterSelect;
            destTabUI.SelectedIndexChangedhandler += DestTabUI_TabIndexChanged;
        }
        /// <summary>
        /// Switching tabs changes both which tree is current and whether the "other destination"
        /// panel applies, so both are refreshed.
        /// </summary>
        private void DestTabUI_TabIndexChanged(object sender, EventArgs e)
        {
            ChangeOtherButtonStatus();
            UpdateNewFolderButton();
        }

        private void DestTabUI_Destination_AfterSelect(object sender, EventArgs e)
        {
            UpdateNewFolderButton();
        }
        /// <summary>
        /// Remote entries come from ColRemoteDests and are changed in place (Path and FileName are
        /// overwritten), with no clone.
        /// </summary>
        private void SelectRemoteDestination(String path, CDestination oDest = null)
        {
            if( oDest == null )
            {
                // When called for a checked tree path, the destination is found by exact,
                // case-sensitive path equality; no match means nothing is added.
                oDest = ColRemoteDests.FirstOrDefault(d => d.Path.Equals(path));
            }
            if (oDest == null) return;
            if (ForMultipleFiles || (destChkWithDataUI.ChkWithDataChecked && Embedded))
            {
                // For multiple files, or with data plus embedded, the path gets a subfolder named
                // after the file, e.g. path "share\exp" and file "clip" give Path
                // "share\exp\clip".
                oDest.Path = Path.Combine(path, FileName);
            }
            oDest.FileName = Path.Combine(oDest.Path, FileName);
            // Adds the selected type's extension when the name lacks it; if FileType is ".mp4",
            // "clip" becomes "clip.mp4", while "clip.MP4" is left unchanged because the comparison
            // lower-cases it.
            if (!Path.GetExtension(oDest.FileName).ToLower().Equals(destFileNameTypeUI.FileType))
            {
                oDest.FileName += destFileNameTypeUI.FileType;
            }
            SelectedRemoteDests.Add(oDest);
        }
        /// <summary>
        /// Returns false when a name is too long or the user declines an overwrite; otherwise
        /// SelectedRemoteDests holds the final remote list and the method returns true, including
        /// when ColRemoteDests is null.
        /// </summary>
        private bool ProcessSelectedRemoteDestinations()
        {
            if (ColRemoteDests != null)
            {
                foreach (CDestination oDest in ColRemoteDests)
                {
                    // Silent-send remote entries are always selected, whether or not the user
                    // checked them in the tree.
                    if (oDest.DestType == DestinationType.eExportSilentSendDrive)
                    {
                        SelectRemoteDestination(oDest.Path, oDest);
                    }
                }
                foreach (String path in destTabUI.CheckedRemoteDestinations())
                {
                    SelectRemoteDestination(path, null);
                }
                List<CDestination> colTemp = new List<CDestination>();
                bool bOverwriteAll = false;
                bool bRemFileExists;
                // The checks below stop at the first failing entry, so a long name on any entry
                // rejects the whole remote selection.
                foreach (CDestination oDest in SelectedRemoteDests)
                {
                    // 259 characters is the longest accepted name; the limit is also put into the
                    // localized message through its [XXX] placeholder.
                    if (oDest.FileName.Length > 259)
                    {
                        DialogResult drRes = Vigil.Gui.VigilMessageBox.Show(Languages.GetLanString("IDS_EXPORT_FILE_NAME_EXCEEDS_X_CHARS", false).Replace("[XXX]", "259"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.None);
                        return false;
                    }
                    // Once the user accepts one overwrite, later entries skip the existence check
                    // completely.
                    if (!bOverwriteAll)
                    {
                        bRemFileExists = Utils.CheckRemoteServerFileExists(RemoteServerIP, RemoteServerPort,
                                    oDest.FileName, RemoteServerEncryptData);

                        // With data enabled, a companion ".txt" file also counts as an existing
                        // file to overwrite.
                        if (!bRemFileExists && destChkWithDataUI.ChkWithDataChecked)
                        {
                            bRemFileExists = Utils.CheckRemoteServerFileExists(RemoteServerIP, RemoteServerPort,
                                oDest.FileName + ".txt", RemoteServerEncryptData);
                        }
                        if (bRemFileExists)
                        {
                            if (Vigil.Gui.VigilMessageBox.Show(Languages.GetLanString("IDS_REMOTE_FILE_EXISTS_OVERWRITE", false), this.Text,
                            MessageBoxButtons.YesNo, MessageBoxIcon.None) == DialogResult.Yes)
                            {
                                bOverwriteAll = true;
                            }
                            else
                            {
                                // Answering No cancels the whole remote step, not just this entry.
                                return false;
                            }
                        }
                    }
                    colTemp.Add(oDest);
                }
                SelectedRemoteDests = colTemp;
            }
            return true;
        }
        private void DestChkAddBurnedInOsdUI_ChkAddBurnedInOsd_CheckedChanged(object sender, EventArgs e)
        {
            
        }

        private void DestChkAddMosaicUI_ChkAddMosaic_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void DestChkEmbeddedPOSUI_ChkEmbeddedPOS_CheckedChanged(object sender, EventArgs e)
        {
            // Embedded POS and separate data files exclude each other: checking one clears the
            // other (see the handler for the data box below).
            if (this.destChkEmbeddedPOSUI.ChkEmbeddedPOSChecked)
            {
                this.destChkWithDataUI.SetChkWithDataChecked(false);
            }
        }

        private void DestChkWithAudioUI_ChkWithAudio_CheckedChanged(object sender, EventArgs e)
        {
            // The channel label, combo and select-audio button are enabled only while "with audio"
            // is checked.
            destChannelUI.EnablelblChannel(WithAudio);
            destChannelUI.EnableCboChannel(WithAudio);
            destAudioChannelButtonUI.EnableSelectAudioChannelButton(WithAudio);
        }

        private void DestChkWithDataUI_ChkWithData_CheckedChanged(object sender, EventArgs e)
        {
            if (destChkWithDataUI.ChkWithDataChecked)
            {
                destChkEmbeddedPOSUI.SetChkEmbeddedPOS(false);
            }
        }

        private void DestFileNameTypeUI_CmbFileType_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void DestFileNameTypeUI_TboxFilename_TextChanged(object sender, EventArgs e)
        {

        }

        private void DestImageQualityTrackerUI_TrackBarValueChanged(object sender, EventArgs e)
        {

        }

        private void DestTabUI_BtnOtherClick(object sender, EventArgs e)
        {
            SelectOtherDestination();
        }

        private void DestChannelUI_CmbChannel_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void DestAudioChannelButtonUI_BtnSelectAudio(object sender, EventArgs e)
        {
        }

        private void DestButtonsUI_BtnCancelClick(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Entry point of the OK button (wired in InitializeComponent). It clears the previous
        /// results, then runs the remote and then the local selection. After that it either reports
        /// an error and leaves OK false, or falls through to the close at the end.
        /// </summary>
        private void DestButtonsUI_BtnOKClick(object sender, EventArgs e)
        {
            // Stays null when the remote step fails, because the && below short-circuits before
            // ProcessSelectedDestinations builds a new list.
            SelectedDestinations = null;
            SelectedRemoteDests = new List<CDestination>();
            m_colSelectedFullFileNames = null;
            ErrorMsg = "";
            OK = true;

            if (ExportType == eExportType.eChooseFolder)
            {
                // Remote processing must run first: ProcessSelectedDestinations adds silent-send
                // local drives only when SelectedRemoteDests ended up empty.
                if (ProcessSelectedRemoteDestinations() && ProcessSelectedDestinations())
                {
                    // For folder selection, silent-send drives added automatically do not count as
                    // a choice, so only user-picked folders remain.
                    SelectedDestinations.RemoveAll(d => d.DestType == DestinationType.eExportSilentSendDrive);
                    if (SelectedDestinations.Count == 0)
                    {
                        if (SingleDestinationSelect)
                        {
                            Vigil.Gui.VigilMessageBox.Show(Languages.GetLanString("IDS_PLEASE_SELECT_DESTINATION", false),
                                this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            Vigil.Gui.VigilMessageBox.Show(Languages.GetLanString("IDS_INVALID_DESTINATION_COUNT", false),
                                this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        OK = false;
                    }
                }
                else
                {
                    // An empty ErrorMsg means the failing step already showed its own message,
                    // such as the remote overwrite or name-length prompts.
                    if (!string.IsNullOrEmpty(ErrorMsg))
                    {
                        Vigil.Gui.VigilMessageBox.Show(ErrorMsg, this.Text, MessageBoxButtons.OK, MessageBoxIcon.None);
                    }
                    OK = false;
                }
            }
            else if (Utils.IsFilenameValid(this.FileName))
            {
                if (ProcessSelectedRemoteDestinations() && ProcessSelectedDestinations())
                {
                    if (SelectedDestinations.Count > 0 || SelectedRemoteDests.Count > 0)
                    {
                        if (!ValidateInput())
                        {
                            Vigil.Gui.VigilMessageBox.Show(ErrorMsg, this.Text, MessageBoxButtons.OK, MessageBoxIcon.None);
                            this.destFileNameTypeUI.SetFilenameFocus();
                            OK = false;
                        }
                        else if (OK)
                        {
                            if (ExportType != eExportType.eEXPORT_AUDIO)
                            {
                                if (destChkWithDataUI.ChkWithDataChecked || destChkEmbeddedPOSUI.ChkEmbeddedPOSChecked ||
                                    ExportType == eExportType.eEXPORT_POS)
                                {
                                    // MJP with embedded POS exports all POS data without asking;
                                    // every other data or POS case asks through frmExportPOS.
                                    if (ExportType == eExportType.eEXPORT_MJP && destChkEmbeddedPOSUI.ChkEmbeddedPOSChecked)
                                    {
                                        ExportPOS = true;
                                        ExportAllPOS = true;
                                    }
                                    else
                                    {
                                        using (frmExportPOS frmMediaPOS = new frmExportPOS())
                                        {
                                            frmMediaPOS.Owner = this;
                                            // The dialog's OK result decides whether POS is
                                            // exported; when it is, its time window and options
                                            // replace this form's values.
                                            frmMediaPOS.Display(CurrentTime, null, null, DataReceiptNo, false, 5, ExportPOSReceiptOnly);
                                            ExportPOS = frmMediaPOS.OK;

                                            if (ExportPOS)
                                            {
                                                PreTime = frmMediaPOS.PreTime;
                                                PostTime = frmMediaPOS.PostTime;
                                                ExportAllPOS = frmMediaPOS.All;
                                                ExportPOSReceiptOnly = frmMediaPOS.ReceiptOnly;
                                            }
                                            else
                                            {
                                                OK = false;
                                                this.Cursor = Cursors.Default;
                                                // Cancelling the POS dialog leaves this form open
                                                // with OK false.
                                                return;
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // The return leaves OK true but skips the closing block at the
                                // end, so the dialog stays open for the user to fix the range.
                                if (PreTime > PostTime)
                                {
                                    Vigil.Gui.VigilMessageBox.Show(Vigil.Localization.Languages.GetLanString("IDS_ERRDATE", false),
                                        Vigil.Localization.Languages.GetLanString("IDS_ERRORCAPTION", false),
                                        MessageBoxButtons.OK, MessageBoxIcon.None);
                                    SetFromDateFocus();
                                    return;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Keeps a more specific message from an earlier check if one was set;
                        // otherwise reports that no destination was chosen.
                        if (string.IsNullOrEmpty(ErrorMsg))
                        {
                            ErrorMsg = Vigil.Localization.Languages.GetLanString("IDS_INVALID_DESTINATION_COUNT", false);
                        }
                        Vigil.Gui.VigilMessageBox.Show(ErrorMsg, this.Text, MessageBoxButtons.OK, MessageBoxIcon.None);
                        OK = false;
                    }
                }
                else
                {
                    if (!string.IsNullOrEmpty(ErrorMsg))
                    {
                        Vigil.Gui.VigilMessageBox.Show(ErrorMsg, this.Text, MessageBoxButtons.OK, MessageBoxIcon.None);
                    }
                    OK = false;
                }
            }
            else
            {
                Vigil.Gui.VigilMessageBox.Show(Vigil.Localization.Languages.GetLanString("IDS_INVALID_FILE_NAME", false) + " " +
                    Vigil.Localization.Languages.GetLanString("IDS_INVALIDCHARACTERS", false) + "\n / \\ : * ? < > | \"\"",
                    this.Text, MessageBoxButtons.OK, MessageBoxIcon.None);
                OK = false;
            }

            // Reached only when no branch cleared OK and no early return ran; the DialogResult is
            // set before closing so ShowDialog callers see OK.
            if (OK)
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        /// <summary>
        /// Adds a child node named "New folder" under the selected tree node and starts label
        /// editing on it. Both the child's Name and Tag hold the parent folder path.
        /// </summary>
        private void DestButtonsUI_BtnNewFolderClick(object sender, EventArgs e)
        {
            VigilTreeView currentTree = destTabUI.CurrentSelectedTreeView();
            TreeNode oNode = currentTree.SelectedNode;
            if (oNode == null) return;

            oNode.Expand();
            // Expanding first and then scrolling to the last existing child keeps the area where
            // the new node appears in view.
            if (oNode.Nodes.Count > 0)
            {
                oNode.Nodes[oNode.Nodes.Count - 1].EnsureVisible();
            }

            string sPath = "";
            if (destTabUI.LocalDestinationsVisible)
            {
                // In the local tree a selected file node resolves to its parent's folder path,
                // while a folder node uses its own path; any other tag gives an empty path and
                // nothing is added.
                if (File.Exists(oNode.Tag.ToString()) && oNode.Parent != null)
                {
                    sPath = oNode.Parent.Tag?.ToString();
                }
                else if (Directory.Exists(oNode.Tag.ToString()))
                {
                    sPath = oNode.Tag?.ToString();
                }
            }
            else
            {
                // Remote tree tags are used without checking the file system, since they name
                // paths on the remote server.
                sPath = oNode.Tag?.ToString();
            }
            if (string.IsNullOrEmpty(sPath)) return;

            TreeNode oChild = new TreeNode
            {
                Name = sPath,
                Text = "New folder",
                Tag = sPath,
                SelectedImageKey = "folder",
                ImageKey = "folder",
            };
            oNode.Nodes.Add(oChild);
            currentTree.SelectedNode = oChild;
            EditingTreeviewLabel = true;
            // LabelEdit must be enabled on the tree before BeginEdit can open the editor.
            currentTree.LabelEdit = true;
            oChild.BeginEdit();
        }
        /// <summary>
        /// Stores the connection both here, for existence checks, and in destTabUI; the remote tab
        /// is shown only when an IP is given.
        /// </summary>
        public void SetRemoteServer(String sIP, int nPort, bool bEncrypt)
        {
            destTabUI.RemoteServerIP = RemoteServerIP = sIP;
            destTabUI.RemoteServerPort = RemoteServerPort = nPort;
            destTabUI.RemoteServerEncryptData = RemoteServerEncryptData = bEncrypt;

            destTabUI.SetRemoteTagPageVisible(!string.IsNullOrEmpty(sIP));
        }

        /// <summary>
        /// The chosen path goes into the label, which is what OtherDestination reads; cancelling
        /// the browser leaves the previous choice unchanged.
        /// </summary>
        private void SelectOtherDestination()
        {
            using (FolderBrowserDialog dlg = new FolderBrowserDialog())
            {
                dlg.Description = "Select a folder";
                dlg.RootFolder = Environment.SpecialFolder.MyComputer;
                dlg.ShowNewFolderButton = false;
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    OtherDestination = dlg.SelectedPath;
                }
            }
        }

        public DialogResult LastOverwritePromptResult
        {
            get
            {
                return OverwritePromptResult;
            }
        }

        private void frmSelectDestinations_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                this.Close();
        }
        /// <summary>
        /// Adds a clone of the matching local destination with its full file name, plus a second
        /// ".txt" entry when "with data" is checked. Callers that pass oDest have already built a
        /// new or cloned object.
        /// </summary>
        private void SelectDestination(String sPath, CDestination oDest = null)
        {
            if( oDest == null )
            {
                oDest = ColDests.FirstOrDefault(d => d.Path.Equals(sPath))?.Clone();
            }
            if (oDest == null) return;

            // The path before the subfolder step is saved in UnalteredPath and the final name in
            // UnalteredFileName.
            oDest.UnalteredPath = oDest.Path;
            // The subfolder rule is the reverse of the remote one for Embedded: here data without
            // embedding adds the subfolder, e.g. "D:\exp" and "clip" give "D:\exp\clip\clip.mp4"
            // when FileType is ".mp4".
            if (ForMultipleFiles || (destChkWithDataUI.ChkWithDataChecked && !Embedded))
            {
                oDest.Path = Path.Combine(sPath, FileName);
            }

            oDest.FileName = Path.Combine(oDest.Path, FileName);
            if (!Path.GetExtension(oDest.FileName).ToLower().Equals(this.destFileNameTypeUI.FileType))
            {
                oDest.FileName += this.destFileNameTypeUI.FileType;
            }
            oDest.UnalteredFileName = oDest.FileName;
            this.SelectedDestinations.Add(oDest);

            if (destChkWithDataUI.ChkWithDataChecked)
            {
                // The companion data entry is a clone, so the video entry already added keeps its
                // own FileName; the data name is FileName plus ".txt" with no type extension, e.g.
                // "D:\exp\clip\clip.txt".
                oDest = oDest.Clone();
                oDest.FileName = Path.Combine(oDest.Path, FileName) + ".txt";
                oDest.UnalteredFileName = oDest.FileName;
                oDest.TempFilename = Utils.GenerateTempFileNamesForCDR_DVDR(oDest, oDest.FileName) + ".txt";
                SelectedDestinations.Add(oDest);
            }
            else if (destChkEmbeddedPOSUI.ChkEmbeddedPOSChecked)
            {
                // Embedded POS marks the video entry itself and adds no separate data file.
                oDest.EmbeddedData = true;
            }
        }
        /// <summary>
        /// Builds SelectedDestinations and the full-file-name list from silent-send drives, the
        /// other folder and checked tree paths. Each one must pass the file name check and the
        /// network write check. Returns false only for an unwritable network drive or a cancelled
        /// overwrite prompt.
        /// </summary>
        private bool ProcessSelectedDestinations()
        {
            SelectedDestinations = new List<CDestination>();
            m_colSelectedFullFileNames = new List<string>();
            foreach (CDestination dest in ColDests)
            {
                // Silent-send local drives are used only when no remote destination was selected
                // in the step before.
                if (dest.DestType == DestinationType.eExportSilentSendDrive && SelectedRemoteDests.Count == 0)
                {
                    SelectDestination(dest.Path, dest.Clone());
                }
            }

            if (!string.IsNullOrEmpty(OtherDestination))
            {
                CDestination oDest = new CDestination();
                oDest.Path = OtherDestination;
                oDest.RootPath = OtherDestination;
                oDest.DestType = DestinationType.eExportDrive;
                oDest.DriveType = OtherDestinationDriveType;
                SelectDestination(oDest.Path, oDest);
            }

            foreach(String path  in destTabUI.CheckedLocalDestinations())
            {
                SelectDestination(path, null);
            }

            List<CDestination> selDest = new List<CDestination>();

            foreach (CDestination oDest in SelectedDestinations)
            {
                // SuppressChecks skips Utils.CheckFileName entirely, so the error text and
                // overwrite answer keep their earlier values.
                bool checkSucceeded = (SuppressChecks || Utils.CheckFileName(oDest, AppendString, out m_errorMsg,
                    out m_overwritePromptResult, ForMultipleFiles, true));
                if (checkSucceeded)
                {
                    if (oDest.DriveType == DestinationDriveType.eNetwork &&
                        oDest.DestType != DestinationType.eExportSilentSendDrive)
                    {
                        // Only non-silent network drives are probed for write access; one
                        // unwritable share stops the whole export.
                        if (!Utils.IsFolderWritable(oDest.Path))
                        {
                            Vigil.Gui.VigilMessageBox.Show(Languages.GetLanString("IDS_NETWORKDRIVEUNAVAILABLE", false)
                                + Languages.GetLanString("IDS_EXPORTWILLNOTCONTINUE", false) + oDest.Name, this.Text,
                                MessageBoxButtons.OK, MessageBoxIcon.None);
                            return false;
                        }
                    }

                    // The overwrite answer from the last check decides: No or Cancel drops the
                    // entry unless it is a silent-send drive, which is always kept.
                    if (!(OverwritePromptResult == DialogResult.Cancel || OverwritePromptResult == DialogResult.No)
                        || oDest.DestType == DestinationType.eExportSilentSendDrive)
                    {
                        // TempFilename is what callers get in SelectedFullFileNames; for a data
                        // entry SelectDestination sets it from
                        // Utils.GenerateTempFileNamesForCDR_DVDR.
                        m_colSelectedFullFileNames.Add(oDest.TempFilename);
                        selDest.Add(oDest);
                    }
                }
                else if (OverwritePromptResult == DialogResult.Cancel)
                {
                    OK = false;
                    return false;
                }
            }
            SelectedDestinations = selDest;
            return true;
        }

        /// <summary>
        /// Sets ErrorMsg and returns false when there are no destinations, or when neither the
        /// selected local list nor ColRemoteDests holds a drive or default-drive entry.
        /// </summary>
        private bool ValidateInput()
        {
            bool hasFileBasedDest = false;
            // Uses the full remote list here, not only the selected remote entries.
            if (SelectedDestinations.Count == 0 && ColRemoteDests.Count == 0)
            {
                ErrorMsg = Languages.GetLanString("IDS_INVALID_DESTINATION_COUNT", false);
                return false;
            }

            foreach (CDestination oDest in SelectedDestinations)
            {
                if (oDest.DestType == DestinationType.eExportDrive ||
                    oDest.DestType == DestinationType.eExportDefaultDrive)
                {
                    hasFileBasedDest = true;
                    break;
                }
            }

            if (!hasFileBasedDest)
            {
                foreach (CDestination oDest in ColRemoteDests)
                {
                    if (oDest.DestType == DestinationType.eExportDrive ||
                        oDest.DestType == DestinationType.eExportDefaultDrive)
                    {
                        hasFileBasedDest = true;
                        break;
                    }
                }
            }
            if (!hasFileBasedDest)
            {
                ErrorMsg = Languages.GetLanString("IDS_SELECTONEVALIDDEST", false);
                return false;
            }
            return true;
        }

        public void EnableFilename(bool bEnabled)
        {
            destFileNameTypeUI.EnableFilename(bEnabled);
        }
        public void SetFilename(string sFilename)
        {
            destFileNameTypeUI.SetFilename(sFilename);
        }
        public void EnableFileType(bool bEnabled) => this.destFileNameTypeUI.EnableFileType(bEnabled);

        public void EnableFileTypeLabel(bool bEnabled) => this.destFileNameTypeUI.EnableFileTypeLabel(bEnabled);
        public void ClearFileTypeItems() => this.destFileNameTypeUI.ClearFileTypeItems();
        public void AddFileTypeItem(string item) => this.destFileNameTypeUI.AddFileTypeItem(item);
        public void CheckWithAudio(bool bChecked) => this.destChkWithAudioUI.CheckWithAudio(bChecked);
        public void CheckEmbeddedPOS(bool bChecked) => this.destChkEmbeddedPOSUI.SetChkEmbeddedPOS(bChecked);
        public void CheckWithData(bool bChecked) => this.destChkWithDataUI.SetChkWithDataChecked(bChecked);
        public void EnableCboChannel(bool bEnabled) => this.destChannelUI.EnableCboChannel(bEnabled);

        /// <summary>
        /// Fixes the minimum size at the size shown first, after ArrangeLayout and StackControls
        /// ran, so the user cannot shrink the form below its laid-out height.
        /// </summary>
        private void frmSelectDestinations_Shown(object sender, EventArgs e)
        {
            Size size = this.Size;
            this.MinimumSize = size;
        }

        /// <summary>
        /// Hides every option control, shows those that fit eType and the flags, then restacks;
        /// bWithData adds the data checkbox for any type, and embedded POS only for MJP, MP4, BMP
        /// and JPEG.
        /// </summary>
        public void ArrangeLayout(eExportType eType, bool bWithData, bool bWithAudio, bool bRapidStream, bool bShowMasaicOption)
        {
            HideAllControls();

            // Folder selection needs no file name, so only that type hides the name and type
            // control.
            if (eType != eExportType.eChooseFolder)
                AddVisibleControl(destFileNameTypeUI);
            AddVisibleControl(tableLayoutPanelButtonsUI);

            switch (eType)
            {
                case eExportType.eEXPORT_JPEG:
                    AddVisibleControl(destImageQualityTrackerUI);
                    break;
                case eExportType.eEXPORT_MJP:
                case eExportType.eEXPORT_MP4:
                    {
                        if (eType == eExportType.eEXPORT_MP4)
                        {
                            AddVisibleControl(destChkAddBurnedInOsdUI);
                            if (bShowMasaicOption)
                                AddVisibleControl(destChkAddMosaicUI);
                        }
                        if (bWithAudio)
                        {
                            AddVisibleControl(destChkWithAudioUI);
                            // Multiple files use the button that picks channels per file; a single
                            // file uses the channel combo.
                            if (ForMultipleFiles)
                                AddVisibleControl(destAudioChannelButtonUI);
                            else
                                AddVisibleControl(destChannelUI);
                        }
                        break;
                    }
                case eExportType.eEXPORT_AUDIO:
                    AddVisibleControl(destChannelUI);
                    AddVisibleControl(tableLayoutPanelDateTimePicker);
                    break;
            }
            if (bWithData)
            {
                AddVisibleControl(destChkWithDataUI);
                if (eType == eExportType.eEXPORT_MJP ||
                    eType == eExportType.eEXPORT_MP4 ||
                    eType == eExportType.eEXPORT_BMP ||
                    eType == eExportType.eEXPORT_JPEG)
                {
                    AddVisibleControl(destChkEmbeddedPOSUI);
                }
            }

            StackControls();
        }

        /// <summary>
        /// Places visible controls top-down in a fixed order, whatever order ArrangeLayout showed
        /// them in. It starts 300 px plus padding below destTabUI's top, and each visible control
        /// moves the next one down by its height plus 10.
        /// </summary>
        private void StackControls()
        {
            Point lastPosition = destTabUI.Location;

            // With destTabUI at Y 1 the first control sits at 311; a 64 px name control moves the
            // next one to 385.
            int lastPositionY = lastPosition.Y + 300 + m_padding;

            if (destFileNameTypeUI.Visible)
            {
                destFileNameTypeUI.Location = new Point(lastPosition.X, lastPositionY);
                lastPosition = destFileNameTypeUI.Location;
                lastPositionY = lastPosition.Y + destFileNameTypeUI.Height + m_padding;
            }

            if (destImageQualityTrackerUI.Visible)
            {
                destImageQualityTrackerUI.Location = new Point(lastPosition.X, lastPositionY);
                lastPosition = destImageQualityTrackerUI.Location;
                lastPositionY = lastPosition.Y + destImageQualityTrackerUI.Height + m_padding;
            }

            if (destChkWithAudioUI.Visible)
            {
                destChkWithAudioUI.Location = new Point(lastPosition.X, lastPositionY);
                lastPosition = destChkWithAudioUI.Location;
                lastPositionY = lastPosition.Y + destChkWithAudioUI.Height + m_padding;
            }

            if (destChkWithDataUI.Visible)
            {
                destChkWithDataUI.Location = new Point(lastPosition.X, lastPositionY);
                lastPosition = destChkWithDataUI.Location;
                lastPositionY = lastPosition.Y + destChkWithDataUI.Height + m_padding;
            }

            if (destChkEmbeddedPOSUI.Visible)
            {
                destChkEmbeddedPOSUI.Location = new Point(lastPosition.X, lastPositionY);
                lastPosition = destChkEmbeddedPOSUI.Location;
                lastPositionY = lastPosition.Y + destChkEmbeddedPOSUI.Height + m_padding;
            }

            if (destChkAddMosaicUI.Visible)
            {
                destChkAddMosaicUI.Location = new Point(lastPosition.X, lastPositionY);
                lastPosition = destChkAddMosaicUI.Location;
                lastPositionY = lastPosition.Y + destChkAddMosaicUI.Height + m_padding;
            }

            if (destChkAddBurnedInOsdUI.Visible)
            {
                destChkAddBurnedInOsdUI.Location = new Point(lastPosition.X, lastPositionY);
                lastPosition = destChkAddBurnedInOsdUI.Location;
                lastPositionY = lastPosition.Y + destChkAddBurnedInOsdUI.Height + m_padding;
            }

            if (tableLayoutPanelDateTimePicker.Visible)
            {
                tableLayoutPanelDateTimePicker.Location = new Point(lastPosition.X, lastPositionY);
                lastPosition = tableLayoutPanelDateTimePicker.Location;
                lastPositionY = lastPosition.Y + tableLayoutPanelDateTimePicker.Height + m_padding;
            }

            if (destChannelUI.Visible)
            {
                destChannelUI.Location = new Point(lastPosition.X, lastPositionY);
                lastPosition = destChannelUI.Location;
                lastPositionY = lastPosition.Y + destChannelUI.Height + m_padding;
            }

            if (destAudioChannelButtonUI.Visible)
            {
                destAudioChannelButtonUI.Location = new Point(lastPosition.X, lastPositionY);
                lastPosition = destAudioChannelButtonUI.Location;
                lastPositionY = lastPosition.Y + destAudioChannelButtonUI.Height + m_padding;
            }

            if(tableLayoutPanelButtonsUI.Visible)
            {
                tableLayoutPanelButtonsUI.Location = new Point(lastPosition.X,
                lastPositionY);
                lastPosition = tableLayoutPanelButtonsUI.Location;
                lastPositionY = lastPosition.Y + tableLayoutPanelButtonsUI.Height + m_padding;
            }

            // Continuing that case with only name and buttons visible: buttons at 385 with height
            // 34 give 429, so the form Height becomes 34 + 429 + 30 + CaptionHeight.
            Height = tableLayoutPanelButtonsUI.Height + lastPositionY + m_formPadding;
        }

        /// <summary>
        /// Resets every option control ArrangeLayout can show, so a repeated layout call doesn't
        /// keep controls from a previous export type.
        /// </summary>
        private void HideAllControls()
        {
            this.destFileNameTypeUI.Visible = false;
            this.destImageQualityTrackerUI.Visible = false;
            this.destChkWithAudioUI.Visible = false;
            this.destChkWithDataUI.Visible = false;
            this.destChkEmbeddedPOSUI.Visible = false;
            this.destChkAddMosaicUI.Visible = false;
            this.destChkAddBurnedInOsdUI.Visible = false;
            this.tableLayoutPanelDateTimePicker.Visible = false;
            this.destChannelUI.Visible = false;
            this.destAudioChannelButtonUI.Visible = false;
            this.tableLayoutPanelButtonsUI.Visible = false;
        }

        private void AddVisibleControl(Control ctrl)
        {
            ctrl.Visible = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Builds the controls and places them in a 13-row single-column table: tabs,
        /// other-destination panel, name and type, quality, audio, data, embedded POS, mosaic, OSD,
        /// time range, channel, audio button and buttons. OK, Cancel and New Folder go straight to
        /// this form's handlers, and the OK and Cancel buttons are also the form's accept and
        /// cancel buttons.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSelectDestinations));
            this.tableLayoutPanelButtonsUI = new System.Windows.Forms.TableLayoutPanel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnNewFolder = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.doubleBufferedTableLayoutPanel1 = new Vigil.Gui.Ctrl.DoubleBufferedTableLayoutPanel();
            this.tableLayoutPanelDateTimePicker = new System.Windows.Forms.TableLayoutPanel();
            this.dptToTime = new System.Windows.Forms.DateTimePicker();
            this.dptFromTime = new System.Windows.Forms.DateTimePicker();
            this.dtpFromDate = new Vigil.Gui.Ctrl.CustomDateTimePicker();
            this.dtpToDate = new Vigil.Gui.Ctrl.CustomDateTimePicker();
            this.lblTo = new System.Windows.Forms.Label();
            this.lblFrom = new System.Windows.Forms.Label();
            this.destTabUI = new TelreRex.SelectDestTabUI();
            this.destAudioChannelButtonUI = new TelreRex.SelectDestAudioChannelButtonUI();
            this.destChkAddBurnedInOsdUI = new TelreRex.SelectDestChkAddBurnedInOsdUI();
            this.destChannelUI = new TelreRex.SelectDestChannelUI();
            this.destChkAddMosaicUI = new TelreRex.SelectDestChkAddMosaicUI();
            this.destImageQualityTrackerUI = new TelreRex.SelectDestImageQualityTrackerUI();
            this.destChkEmbeddedPOSUI = new TelreRex.SelectDestChkEmbeddedPOSUI();
            this.destChkWithDataUI = new TelreRex.SelectDestChkWithDataUI();
            this.destChkWithAudioUI = new TelreRex.SelectDestChkWithAudioUI();
            this.destFileNameTypeUI = new TelreRex.SelectDestFileNameTypeUI();
            this.tableLayoutPanelOtherDestBtn = new System.Windows.Forms.TableLayoutPanel();
            this.btnOtherDest = new System.Windows.Forms.Button();
            this.lblOtherDest = new System.Windows.Forms.Label();
            this.tableLayoutPanelButtonsUI.SuspendLayout();
            this.doubleBufferedTableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanelDateTimePicker.SuspendLayout();
            this.tableLayoutPanelOtherDestBtn.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanelButtonsUI
            // 
            this.tableLayoutPanelButtonsUI.ColumnCount = 3;
            this.tableLayoutPanelButtonsUI.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelButtonsUI.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelButtonsUI.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelButtonsUI.Controls.Add(this.btnCancel, 2, 0);
            this.tableLayoutPanelButtonsUI.Controls.Add(this.btnNewFolder, 0, 0);
            this.tableLayoutPanelButtonsUI.Controls.Add(this.btnOk, 1, 0);
            this.tableLayoutPanelButtonsUI.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelButtonsUI.Location = new System.Drawing.Point(3, 600);
            this.tableLayoutPanelButtonsUI.Name = "tableLayoutPanelButtonsUI";
            this.tableLayoutPanelButtonsUI.RowCount = 1;
            this.tableLayoutPanelButtonsUI.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelButtonsUI.Size = new System.Drawing.Size(502, 34);
            this.tableLayoutPanelButtonsUI.TabIndex = 19;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnCancel.Location = new System.Drawing.Point(424, 5);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 22;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.DestButtonsUI_BtnCancelClick);
            // 
            // btnNewFolder
            // 
            this.btnNewFolder.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnNewFolder.Enabled = false;
            this.btnNewFolder.Location = new System.Drawing.Point(2, 5);
            this.btnNewFolder.Margin = new System.Windows.Forms.Padding(2);
            this.btnNewFolder.Name = "btnNewFolder";
            this.btnNewFolder.Size = new System.Drawing.Size(98, 23);
            this.btnNewFolder.TabIndex = 20;
            this.btnNewFolder.Text = "New Folder";
            this.btnNewFolder.UseVisualStyleBackColor = true;
            this.btnNewFolder.Click += new System.EventHandler(this.DestButtonsUI_BtnNewFolderClick);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnOk.Location = new System.Drawing.Point(343, 5);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 21;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.DestButtonsUI_BtnOKClick);
            // 
            // doubleBufferedTableLayoutPanel1
            // 
            this.doubleBufferedTableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
            this.doubleBufferedTableLayoutPanel1.ColumnCount = 1;
            this.doubleBufferedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.tableLayoutPanelDateTimePicker, 0, 9);
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.tableLayoutPanelButtonsUI, 0, 12);
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.destTabUI, 0, 0);
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.destAudioChannelButtonUI, 0, 11);
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.destChkAddBurnedInOsdUI, 0, 8);
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.destChannelUI, 0, 10);
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.destChkAddMosaicUI, 0, 7);
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.destImageQualityTrackerUI, 0, 3);
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.destChkEmbeddedPOSUI, 0, 6);
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.destChkWithDataUI, 0, 5);
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.destChkWithAudioUI, 0, 4);
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.destFileNameTypeUI, 0, 2);
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.tableLayoutPanelOtherDestBtn, 0, 1);
            this.doubleBufferedTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.doubleBufferedTableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.doubleBufferedTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.doubleBufferedTableLayoutPanel1.Name = "doubleBufferedTableLayoutPanel1";
            this.doubleBufferedTableLayoutPanel1.RowCount = 13;
            this.doubleBufferedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.doubleBufferedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.doubleBufferedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.doubleBufferedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.doubleBufferedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.doubleBufferedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.doubleBufferedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.doubleBufferedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.doubleBufferedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.doubleBufferedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.doubleBufferedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.doubleBufferedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.doubleBufferedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.doubleBufferedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 12F));
            this.doubleBufferedTableLayoutPanel1.Size = new System.Drawing.Size(508, 637);
            this.doubleBufferedTableLayoutPanel1.TabIndex = 19;
            // 
            // tableLayoutPanelDateTimePicker
            // 
            this.tableLayoutPanelDateTimePicker.AutoSize = true;
            this.tableLayoutPanelDateTimePicker.ColumnCount = 3;
            this.tableLayoutPanelDateTimePicker.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelDateTimePicker.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelDateTimePicker.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelDateTimePicker.Controls.Add(this.dptToTime, 2, 1);
            this.tableLayoutPanelDateTimePicker.Controls.Add(this.dptFromTime, 2, 0);
            this.tableLayoutPanelDateTimePicker.Controls.Add(this.dtpFromDate, 1, 0);
            this.tableLayoutPanelDateTimePicker.Controls.Add(this.dtpToDate, 1, 1);
            this.tableLayoutPanelDateTimePicker.Controls.Add(this.lblTo, 0, 1);
            this.tableLayoutPanelDateTimePicker.Controls.Add(this.lblFrom, 0, 0);
            this.tableLayoutPanelDateTimePicker.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelDateTimePicker.Location = new System.Drawing.Point(3, 452);
            this.tableLayoutPanelDateTimePicker.Name = "tableLayoutPanelDateTimePicker";
            this.tableLayoutPanelDateTimePicker.RowCount = 2;
            this.tableLayoutPanelDateTimePicker.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelDateTimePicker.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelDateTimePicker.Size = new System.Drawing.Size(502, 58);
            this.tableLayoutPanelDateTimePicker.TabIndex = 20;
            // 
            // dptToTime
            // 
            this.dptToTime.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.dptToTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dptToTime.Location = new System.Drawing.Point(398, 32);
            this.dptToTime.Margin = new System.Windows.Forms.Padding(2);
            this.dptToTime.Name = "dptToTime";
            this.dptToTime.ShowUpDown = true;
            this.dptToTime.Size = new System.Drawing.Size(102, 23);
            this.dptToTime.TabIndex = 26;
            // 
            // dptFromTime
            // 
            this.dptFromTime.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.dptFromTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dptFromTime.Location = new System.Drawing.Point(397, 3);
            this.dptFromTime.Name = "dptFromTime";
            this.dptFromTime.ShowUpDown = true;
            this.dptFromTime.Size = new System.Drawing.Size(102, 23);
            this.dptFromTime.TabIndex = 25;
            // 
            // dtpFromDate
            // 
            this.dtpFromDate.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.dtpFromDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpFromDate.Location = new System.Drawing.Point(282, 3);
            this.dtpFromDate.Margin = new System.Windows.Forms.Padding(3, 3, 10, 3);
            this.dtpFromDate.Name = "dtpFromDate";
            this.dtpFromDate.Size = new System.Drawing.Size(102, 23);
            this.dtpFromDate.TabIndex = 23;
            this.dtpFromDate.ValueChanged += new System.EventHandler(this.dtpFromDate_ValueChanged);
            // 
            // dtpToDate
            // 
            this.dtpToDate.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.dtpToDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpToDate.Location = new System.Drawing.Point(282, 32);
            this.dtpToDate.Margin = new System.Windows.Forms.Padding(3, 3, 10, 3);
            this.dtpToDate.Name = "dtpToDate";
            this.dtpToDate.Size = new System.Drawing.Size(102, 23);
            this.dtpToDate.TabIndex = 24;
            this.dtpToDate.ValueChanged += new System.EventHandler(this.dtpToDate_ValueChanged);
            // 
            // lblTo
            // 
            this.lblTo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblTo.AutoSize = true;
            this.lblTo.Location = new System.Drawing.Point(2, 36);
            this.lblTo.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(23, 15);
            this.lblTo.TabIndex = 21;
            this.lblTo.Text = "To:";
            // 
            // lblFrom
            // 
            this.lblFrom.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblFrom.AutoSize = true;
            this.lblFrom.Location = new System.Drawing.Point(2, 7);
            this.lblFrom.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(38, 15);
            this.lblFrom.TabIndex = 22;
            this.lblFrom.Text = "From:";
            // 
            // destTabUI
            // 
            this.destTabUI.AutoSize = true;
            this.destTabUI.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
            this.destTabUI.ColLocalDests = null;
            this.destTabUI.ColRemoteDests = null;
            this.destTabUI.Dock = System.Windows.Forms.DockStyle.Fill;
            this.destTabUI.LocalDestinationsVisible = true;
            this.destTabUI.Location = new System.Drawing.Point(1, 1);
            this.destTabUI.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.destTabUI.Name = "destTabUI";
            this.destTabUI.RemoteDestinationsLoaded = false;
            this.destTabUI.RemoteDestinationsVisible = false;
            this.destTabUI.RemoteServerEncryptData = false;
            this.destTabUI.RemoteServerIP = null;
            this.destTabUI.RemoteServerPort = 0;
            this.destTabUI.SingleDestinationSelect = false;
            this.destTabUI.Size = new System.Drawing.Size(506, 202);
            this.destTabUI.TabIndex = 0;
            // 
            // destAudioChannelButtonUI
            // 
            this.destAudioChannelButtonUI.AutoSize = true;
            this.destAudioChannelButtonUI.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
            this.destAudioChannelButtonUI.Dock = System.Windows.Forms.DockStyle.Fill;
            this.destAudioChannelButtonUI.Location = new System.Drawing.Point(1, 551);
            this.destAudioChannelButtonUI.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.destAudioChannelButtonUI.Name = "destAudioChannelButtonUI";
            this.destAudioChannelButtonUI.Size = new System.Drawing.Size(506, 45);
            this.destAudioChannelButtonUI.TabIndex = 12;
            // 
            // destChkAddBurnedInOsdUI
            // 
            this.destChkAddBurnedInOsdUI.AddBurnedInOsd = false;
            this.destChkAddBurnedInOsdUI.Dock = System.Windows.Forms.DockStyle.Fill;
            this.destChkAddBurnedInOsdUI.Location = new System.Drawing.Point(1, 427);
            this.destChkAddBurnedInOsdUI.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.destChkAddBurnedInOsdUI.Name = "destChkAddBurnedInOsdUI";
            this.destChkAddBurnedInOsdUI.Size = new System.Drawing.Size(506, 21);
            this.destChkAddBurnedInOsdUI.TabIndex = 17;
            // 
            // destChannelUI
            // 
            this.destChannelUI.AutoSize = true;
            this.destChannelUI.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
            this.destChannelUI.Dock = System.Windows.Forms.DockStyle.Fill;
            this.destChannelUI.Location = new System.Drawing.Point(1, 514);
            this.destChannelUI.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.destChannelUI.Name = "destChannelUI";
            this.destChannelUI.Size = new System.Drawing.Size(506, 35);
            this.destChannelUI.TabIndex = 7;
            // 
            // destChkAddMosaicUI
            // 
            this.destChkAddMosaicUI.Dock = System.Windows.Forms.DockStyle.Fill;
            this.destChkAddMosaicUI.Location = new System.Drawing.Point(1, 404);
            this.destChkAddMosaicUI.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.destChkAddMosaicUI.Name = "destChkAddMosaicUI";
            this.destChkAddMosaicUI.Size = new System.Drawing.Size(506, 21);
            this.destChkAddMosaicUI.TabIndex = 16;
            // 
            // destImageQualityTrackerUI
            // 
            this.destImageQualityTrackerUI.AutoSize = true;
            this.destImageQualityTrackerUI.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
            this.destImageQualityTrackerUI.Dock = System.Windows.Forms.DockStyle.Fill;
            this.destImageQualityTrackerUI.Location = new System.Drawing.Point(1, 309);
            this.destImageQualityTrackerUI.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.destImageQualityTrackerUI.Name = "destImageQualityTrackerUI";
            this.destImageQualityTrackerUI.Size = new System.Drawing.Size(506, 24);
            this.destImageQualityTrackerUI.TabIndex = 2;
            // 
            // destChkEmbeddedPOSUI
            // 
            this.destChkEmbeddedPOSUI.Dock = System.Windows.Forms.DockStyle.Fill;
            this.destChkEmbeddedPOSUI.Location = new System.Drawing.Point(1, 381);
            this.destChkEmbeddedPOSUI.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.destChkEmbeddedPOSUI.Name = "destChkEmbeddedPOSUI";
            this.destChkEmbeddedPOSUI.Size = new System.Drawing.Size(506, 21);
            this.destChkEmbeddedPOSUI.TabIndex = 15;
            // 
            // destChkWithDataUI
            // 
            this.destChkWithDataUI.Dock = System.Windows.Forms.DockStyle.Fill;
            this.destChkWithDataUI.Location = new System.Drawing.Point(1, 358);
            this.destChkWithDataUI.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.destChkWithDataUI.Name = "destChkWithDataUI";
            this.destChkWithDataUI.Size = new System.Drawing.Size(506, 21);
            this.destChkWithDataUI.TabIndex = 14;
            // 
            // destChkWithAudioUI
            // 
            this.destChkWithAudioUI.Dock = System.Windows.Forms.DockStyle.Fill;
            this.destChkWithAudioUI.Location = new System.Drawing.Point(1, 335);
            this.destChkWithAudioUI.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.destChkWithAudioUI.Name = "destChkWithAudioUI";
            this.destChkWithAudioUI.Size = new System.Drawing.Size(506, 21);
            this.destChkWithAudioUI.TabIndex = 13;
            // 
            // destFileNameTypeUI
            // 
            this.destFileNameTypeUI.AutoSize = true;
            this.destFileNameTypeUI.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
            this.destFileNameTypeUI.Dock = System.Windows.Forms.DockStyle.Fill;
            this.destFileNameTypeUI.FileName = "";
            this.destFileNameTypeUI.Location = new System.Drawing.Point(1, 243);
            this.destFileNameTypeUI.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.destFileNameTypeUI.Name = "destFileNameTypeUI";
            this.destFileNameTypeUI.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.destFileNameTypeUI.SelectedFileType = -1;
            this.destFileNameTypeUI.Size = new System.Drawing.Size(506, 64);
            this.destFileNameTypeUI.TabIndex = 1;
            // 
            // tableLayoutPanelOtherDestBtn
            // 
            this.tableLayoutPanelOtherDestBtn.ColumnCount = 2;
            this.tableLayoutPanelOtherDestBtn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20.027817F));
            this.tableLayoutPanelOtherDestBtn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 79.97218F));
            this.tableLayoutPanelOtherDestBtn.Controls.Add(this.btnOtherDest, 0, 0);
            this.tableLayoutPanelOtherDestBtn.Controls.Add(this.lblOtherDest, 1, 0);
            this.tableLayoutPanelOtherDestBtn.Location = new System.Drawing.Point(2, 206);
            this.tableLayoutPanelOtherDestBtn.Margin = new System.Windows.Forms.Padding(2);
            this.tableLayoutPanelOtherDestBtn.Name = "tableLayoutPanelOtherDestBtn";
            this.tableLayoutPanelOtherDestBtn.RowCount = 1;
            this.tableLayoutPanelOtherDestBtn.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelOtherDestBtn.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tableLayoutPanelOtherDestBtn.Size = new System.Drawing.Size(503, 34);
            this.tableLayoutPanelOtherDestBtn.TabIndex = 21;
            // 
            // btnOtherDest
            // 
            this.btnOtherDest.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOtherDest.AutoEllipsis = true;
            this.btnOtherDest.Location = new System.Drawing.Point(2, 5);
            this.btnOtherDest.Margin = new System.Windows.Forms.Padding(2);
            this.btnOtherDest.Name = "btnOtherDest";
            this.btnOtherDest.Size = new System.Drawing.Size(96, 23);
            this.btnOtherDest.TabIndex = 0;
            this.btnOtherDest.Text = "Other Destination";
            this.btnOtherDest.UseVisualStyleBackColor = true;
            this.btnOtherDest.Click += new System.EventHandler(this.DestTabUI_BtnOtherClick);
            // 
            // lblOtherDest
            // 
            this.lblOtherDest.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblOtherDest.AutoEllipsis = true;
            this.lblOtherDest.AutoSize = true;
            this.lblOtherDest.Location = new System.Drawing.Point(102, 9);
            this.lblOtherDest.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblOtherDest.Name = "lblOtherDest";
            this.lblOtherDest.Size = new System.Drawing.Size(399, 15);
            this.lblOtherDest.TabIndex = 1;
            // 
            // frmSelectDestinations
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(508, 637);
            this.Controls.Add(this.doubleBufferedTableLayoutPanel1);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSelectDestinations";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Select Destination";
            this.Shown += new System.EventHandler(this.frmSelectDestinations_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmSelectDestinations_KeyDown);
            this.tableLayoutPanelButtonsUI.ResumeLayout(false);
            this.doubleBufferedTableLayoutPanel1.ResumeLayout(false);
            this.doubleBufferedTableLayoutPanel1.PerformLayout();
            this.tableLayoutPanelDateTimePicker.ResumeLayout(false);
            this.tableLayoutPanelDateTimePicker.PerformLayout();
            this.tableLayoutPanelOtherDestBtn.ResumeLayout(false);
            this.tableLayoutPanelOtherDestBtn.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Tab control holding the local and remote trees; many public properties of this form
        /// forward to it.
        /// </summary>
        private SelectDestTabUI destTabUI;
        private SelectDestImageQualityTrackerUI destImageQualityTrackerUI;
        private SelectDestChannelUI destChannelUI;
        private SelectDestAudioChannelButtonUI destAudioChannelButtonUI;
        private SelectDestChkWithAudioUI destChkWithAudioUI;
        private SelectDestChkWithDataUI destChkWithDataUI;
        private SelectDestChkEmbeddedPOSUI destChkEmbeddedPOSUI;
        private SelectDestChkAddMosaicUI destChkAddMosaicUI;
        private SelectDestChkAddBurnedInOsdUI destChkAddBurnedInOsdUI;
        private SelectDestFileNameTypeUI destFileNameTypeUI;
        /// <summary>
        /// Protected so that derived forms can reach the button row and its buttons.
        /// </summary>
        protected System.Windows.Forms.TableLayoutPanel tableLayoutPanelButtonsUI;
        protected System.Windows.Forms.Button btnCancel;
        protected System.Windows.Forms.Button btnNewFolder;
        protected System.Windows.Forms.Button btnOk;
        private Vigil.Gui.Ctrl.DoubleBufferedTableLayoutPanel doubleBufferedTableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelDateTimePicker;
        private System.Windows.Forms.Label lblTo;
        private System.Windows.Forms.Label lblFrom;
        private Vigil.Gui.Ctrl.CustomDateTimePicker dtpFromDate;
        private Vigil.Gui.Ctrl.CustomDateTimePicker dtpToDate;
        private System.Windows.Forms.DateTimePicker dptFromTime;
        private System.Windows.Forms.DateTimePicker dptToTime;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelOtherDestBtn;
        private System.Windows.Forms.Button btnOtherDest;
        private System.Windows.Forms.Label lblOtherDest;
    }
}
