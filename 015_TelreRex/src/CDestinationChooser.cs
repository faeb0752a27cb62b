/*
 * Runs one modal selection of export destinations through frmSelectDestinations. Callers first set
 * the properties, register export items, audio channel names per server and an optional remote
 * server, then call ChooseDestinations. That method copies these settings into a new form, shows
 * it, and after an OK copies the user's choices back into the same properties, so the object
 * carries the inputs before the call and the results after it. On a cancel, the only value written
 * back is the overwrite prompt result. The list offered comes from Initialize, which reads the
 * registry through CDestinations.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ATLCANNEDFEEDCLIENTLib;
using Microsoft.Win32;

namespace TelreRex
{
    /// <summary>
    /// Shows frmSelectDestinations for one export and keeps what the user chose. The properties
    /// set before ChooseDestinations fill the dialog (WithAudio and WithData offer those options);
    /// after an OK they hold the user's choices.
    /// </summary>
    public class CDestinationChooser
    {
        /// <summary>
        /// Set by SetRemoteServer; the dialog gets the remote server only when this IP is
        /// non-empty.
        /// </summary>
        private string m_sRemoteServerIP;
        private int m_nRemoteServerPort;
        private bool m_bRemoteServerEncryptData;
        /// <summary>
        /// This same list object is handed to the dialog, not a copy, and after a single-file OK
        /// every item's channel is overwritten.
        /// </summary>
        private readonly List<ExportItem> m_colExportItems = new List<ExportItem>();
        /// <summary>
        /// Keyed by server ID; AddAudioChannelNames replaces any list stored earlier under the same
        /// ID.
        /// </summary>
        private readonly Dictionary<string, List<string>> m_colAudioChannelNamesByServerID = new Dictionary<string, List<string>>();

        /// <summary>
        /// When set, the files keep their own names and the file name box is disabled.
        /// </summary>
        public bool m_bPreserveFilename;

        public IWin32Window OwnerWindow { get; set; }
        public List<CDestination> PossibleDestinations { get; set; } = new List<CDestination>();
        public List<CDestination> SelectedDestinations { get; set; } = new List<CDestination>();
        public List<CDestination> SelectedRemoteDestinations { get; set; } = new List<CDestination>();
        public List<string> SelectedFullFileNames { get; set; } = new List<string>();
        /// <summary>
        /// Shares its storage with the public field m_bPreserveFilename, so setting either changes
        /// both.
        /// </summary>
        public bool PreserveFilename { get => m_bPreserveFilename; set => m_bPreserveFilename = value; }
        public string DefaultFileName { get; set; } = "";
        public string ExportName { get; private set; } = "";
        public string FileExt { get; private set; } = "";
        public string AppendString { get; set; }
        public string CurrentTime { get; set; }
        public string StartTime { get; set; }
        public string EndTime { get; set; }
        /// <summary>
        /// DateTime.MinValue, the default, counts as unset: the dialog then keeps its own pre and
        /// post times.
        /// </summary>
        public DateTime PreTime { get; set; }
        public DateTime PostTime { get; set; }
        public bool NTSC { get; set; }
        public CannedFeed Exporter { get; set; }
        public bool ForMultipleFiles { get; set; }
        public bool SingleDestinationSelect { get; set; }
        public bool OtherDestinationAvailable { get; set; }
        public bool LocalDestinationsVisible { get; set; } = true;
        public bool WithAudio { get; set; }
        public List<string> AudioChannels { get; set; } = new List<string>();
        /// <summary>
        /// -1 means no channel chosen; after an OK it holds the dialog's channel.
        /// </summary>
        public int SelectedAudioChannel { get; set; } = -1;
        public bool WithData { get; set; }
        public bool WithAllData { get; set; }
        public bool WithDataReceiptOnly { get; set; }
        public string DataReceiptNo { get; set; }
        public bool Embedded { get; set; }
        public bool AddBurnedInOsd { get; set; }
        public bool AddMosaic { get; set; }
        public bool ShowAddMosaicOption { get; set; }
        /// <summary>
        /// Quality offered by default; after an OK it holds the dialog's ImageQuality.
        /// </summary>
        public int JPGQuality { get; set; } = 95;

        /// <summary>
        /// Loads the destinations stored under the key as the ones to choose from.
        /// </summary>
        public void Initialize(RegistryKey eKeyRoot, string sKeyPathRoot)
        {
            PossibleDestinations = CDestinations.LoadDestinations(eKeyRoot, sKeyPathRoot);
        }

        public CDestination CreateCDestination()
        {
            return new CDestination();
        }

        public void SetRemoteServer(string sIP, int nPort, bool bEncrypt)
        {
            m_sRemoteServerIP = sIP;
            m_nRemoteServerPort = nPort;
            m_bRemoteServerEncryptData = bEncrypt;
        }

        public void AddAudioChannelNames(string sServerID, List<string> colNames)
        {
            m_colAudioChannelNamesByServerID[sServerID] = colNames;
        }

        public void AddExportItem(string sLabel, string sExportID, string sServerID, int nAudioChannel)
        {
            m_colExportItems.Add(new ExportItem { Label = sLabel, ExportID = sExportID, ServerID = sServerID, AudioChannel = nAudioChannel });
        }

        /// <summary>
        /// The audio channel of an export item; an unknown item gets the selected channel.
        /// </summary>
        public int GetExportAudioChannel(string sExportID)
        {
            // Takes the first item with a matching ID. For example, with no item "x" and
            // SelectedAudioChannel 2, "x" gets channel 2.
            return m_colExportItems.FirstOrDefault(i => i.ExportID == sExportID)?.AudioChannel ?? SelectedAudioChannel;
        }

        public bool DoCheckFileName(CDestination oDest, string sAppendString, out string sErrorMsg, out DialogResult eOverwritePromptResult, bool bDoAll, bool bCheckFilename)
        {
            return Utils.CheckFileName(oDest, sAppendString, out sErrorMsg, out eOverwritePromptResult, bDoAll, bCheckFilename);
        }

        public bool ChooseDestinations(eExportType eType)
        {
            List<CDestination> colPrevDests = null;
            DialogResult eOverwritePromptResult = DialogResult.None;
            // Shows the dialog with no previous destinations, checks enabled, no default channel,
            // audio unchecked and no rapid stream; the overwrite answer starts at None and is
            // discarded.
            return ChooseDestinations(eType, ref colPrevDests, ref eOverwritePromptResult, false, "", false, false);
        }

        /// <summary>
        /// Returns true when the user chose with OK. colPrevDests are checked again in the dialog
        /// and get the new choice; bSuppressChecks skips the file checks (the caller makes them);
        /// sDefaultChannel names the audio channel to preselect.
        /// </summary>
        public bool ChooseDestinations(eExportType eType, ref List<CDestination> colPrevDests, ref DialogResult eOverwritePromptResult,
            bool bSuppressChecks, string sDefaultChannel, bool bWithAudioChecked, bool bRapidStream)
        {
            // The using block disposes the form on both the cancel and the OK return.
            using (frmSelectDestinations frm = new frmSelectDestinations())
            {
                frm.ExportType = eType;
                frm.Exporter = Exporter;
                frm.ForMultipleFiles = ForMultipleFiles;
                frm.SuppressChecks = bSuppressChecks;
                frm.SingleDestinationSelect = SingleDestinationSelect;
                frm.OtherDestinationAvailable = OtherDestinationAvailable;
                frm.CurrentTime = CurrentTime;
                frm.StartTime = StartTime;
                frm.EndTime = EndTime;
                frm.NTSC = NTSC;
                frm.AppendString = AppendString;
                frm.DataReceiptNo = DataReceiptNo;
                frm.ExportPOSReceiptOnly = WithDataReceiptOnly;
                frm.ExportItems = m_colExportItems;
                frm.ColAudioChannelNamesByServerID = m_colAudioChannelNamesByServerID;
                frm.OverwritePromptResult = eOverwritePromptResult;
                // Only times the caller set are passed, so an unset MinValue never replaces the
                // dialog's values.
                if (PreTime != DateTime.MinValue) frm.PreTime = PreTime;
                if (PostTime != DateTime.MinValue) frm.PostTime = PostTime;

                frm.AddDestinations(PossibleDestinations);
                // The dialog gets a copy, so its changes leave the caller's list alone; a null
                // list stays null.
                frm.PrevDests = colPrevDests?.ToList();
                if (!string.IsNullOrEmpty(m_sRemoteServerIP))
                {
                    frm.SetRemoteServer(m_sRemoteServerIP, m_nRemoteServerPort, m_bRemoteServerEncryptData);
                }
                frm.LocalDestinationsVisible = LocalDestinationsVisible;

                frm.ArrangeLayout(eType, WithData, WithAudio, bRapidStream, ShowAddMosaicOption);
                frm.ClearFileTypeItems();
                // An empty type (an unknown export type, or a copied file whose default name has
                // no extension) leaves the type list empty with nothing selected.
                string sFileType = GetFileType(eType);
                if (!string.IsNullOrEmpty(sFileType))
                {
                    frm.AddFileTypeItem(sFileType);
                    frm.SelectedFileType = 0;
                }
                frm.SetFilename(DefaultFileName);
                frm.EnableFilename(!m_bPreserveFilename);
                frm.SetAudioNames(AudioChannels, SelectedAudioChannel);
                // Needs an exact name match: with channels "Mic" and "Line" and default "Line" the
                // index is 1; a missing name or null list gives -1 and leaves the dialog's channel
                // as SetAudioNames chose it.
                int nDefaultChannel = AudioChannels?.IndexOf(sDefaultChannel) ?? -1;
                if (nDefaultChannel >= 0)
                {
                    frm.SetAudioChannel(nDefaultChannel);
                }
                frm.CheckWithAudio(bWithAudioChecked);
                frm.AddBurnedInOsd = AddBurnedInOsd;

                DialogResult eResult = frm.ShowDialog(OwnerWindow);
                // Read back before the result is checked, so the user's overwrite answer reaches
                // the caller even after a cancel.
                eOverwritePromptResult = frm.OverwritePromptResult;
                // The dialog must close with OK and also report its own OK flag; otherwise none of
                // the choices are taken.
                if (eResult != DialogResult.OK || !frm.OK)
                {
                    return false;
                }

                SelectedDestinations = frm.SelectedDestinations;
                SelectedRemoteDestinations = frm.SelectedRemoteDests;
                SelectedFullFileNames = frm.SelectedFullFileNames;
                ExportName = frm.FileName;
                FileExt = frm.FileType;
                JPGQuality = frm.ImageQuality;
                WithAudio = frm.WithAudio;
                SelectedAudioChannel = frm.AudioChannel;
                // The dialog can turn data export off but not on: WithData true and ExportPOS
                // false gives false, and WithData false stays false whatever ExportPOS is.
                WithData = WithData && frm.ExportPOS;
                Embedded = frm.Embedded;
                WithAllData = frm.ExportAllPOS;
                WithDataReceiptOnly = frm.ExportPOSReceiptOnly;
                PreTime = frm.PreTime;
                PostTime = frm.PostTime;
                AddBurnedInOsd = frm.AddBurnedInOsd;
                AddMosaic = frm.AddMosaic;
                // A single-file export gives every item the one chosen channel; with multiple
                // files each item keeps its own.
                if (!ForMultipleFiles)
                {
                    m_colExportItems.ForEach(i => i.AudioChannel = SelectedAudioChannel);
                }
                // The caller's list now refers to the same list as SelectedDestinations, so a
                // later call offers this choice as the previous one.
                colPrevDests = SelectedDestinations;
                return true;
            }
        }

        /// <summary>
        /// The file extension an export type writes; a copied file keeps the default name's own.
        /// </summary>
        private string GetFileType(eExportType eType)
        {
            switch (eType)
            {
                case eExportType.eEXPORT_JPEG: return ".jpg";
                case eExportType.eEXPORT_BMP: return ".bmp";
                case eExportType.eEXPORT_MJP: return ".mjp";
                case eExportType.eEXPORT_MP4: return ".mp4";
                // POS and text exports both write .txt files.
                case eExportType.eEXPORT_POS:
                case eExportType.eEXPORT_TXT: return ".txt";
                case eExportType.eEXPORT_AUDIO: return ".wav";
                // Uses the extension of DefaultFileName, for example ".avi" for "clip.avi"; a null
                // name is read as empty and gives "".
                case eExportType.eCopyFile: return Path.GetExtension(DefaultFileName ?? "");
                // Any other type gives no extension, so no file type item is added.
                default: return "";
            }
        }
    }
}
