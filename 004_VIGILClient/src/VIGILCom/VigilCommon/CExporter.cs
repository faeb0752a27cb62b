/*
 * Runs a client-side export of one or more playbacks to files, optical discs and server-side
 * destinations, and keeps the per-run state and events for the caller. InitializeDestChooser fills
 * the destination dialog from ExportPlaybackObjects, and DoExport then resets all run flags,
 * checks audits and the frame limit, shows the dialog through ChoosePosition and builds a file
 * name list for each playback. For each playback with local destinations it writes the data,
 * stitched-info and notes side files. ExportMainFile then either saves stills at once or starts
 * the player's export, and DoExport pumps UI messages until FinishMainFile or the status form's
 * finished event sets _exportCompleteSign. Disc files are collected per drive in MultiCDDests and
 * burned after the last playback, server-side exports are queued by ProcessServerLocalExports, and
 * audits are logged before ExportFinishedEvent is raised.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using ATLCANNEDFEEDCLIENTLib;
using ATLFILESYSTEMLib;
using ATLPARSERLib;
using ATLREQUESTLib;
using TelreRex;
using Microsoft.Win32;
using Vigil.Gui;
using Vigil.Log;
using Vigil.Localization;
using Vigil.Utils;
using VIGILClient.BusinessRules;
using VIGILClient.ClientSettings;
using VIGILClient.Export;
using VIGILClient.Export.Remote;
using VIGILClient.Playback;
using VIGILClient.QuickExport;
using VIGILClient.VIGILCom.Common;
using VIGILClient.VIGILCom.Helpers;
using VIGILClient.POS;
using Environment = System.Environment;

namespace VIGILClient.VIGILCom.VigilCommon
{
        public partial class CExporter : IDisposable
    {
        private enum CheckNonDiscMediaResult
        {
            Unknown = 0,
            Success = 1,
            MediaIsNotReady = 2,
        };
        #region Fields and Properties
        /// <summary>
        /// IsDataTextFile treats a name ending in this extension as exported data, so the two
        /// longer suffixes below, which also end in ".txt", must be excluded from it explicitly.
        /// </summary>
        private const string DATA_TEXT_FILE_EXTENSION = ".txt";
        private const string STITCHED_INFO_FILE_EXTENSION = ".stitched.txt";
        private const string NOTES_FILE_EXTENSION = ".notes.txt";
        /// <summary>
        /// Completion flag for one playback. DoExport clears it before ExportMainFile and then
        /// spins until FinishMainFile or ExportStatusForm_ExportFinishedEvent sets it to true.
        /// </summary>
        private bool _exportCompleteSign;
        /// <summary>
        /// InitializeAudit refuses an MJP export whose marked range, or whole footage when no range
        /// is marked, has more frames than this.
        /// </summary>
        private const int MAX_EXPORT_FRAMES = 5000000;
        #region IDisposable Support
        /// <summary>
        /// Makes Dispose(bool) run its body once, whether it is reached from Dispose() or from the
        /// finalizer.
        /// </summary>
        private bool isDisposed;

        /// <summary>
        /// Assigned by the caller. SetBurnerDestination, PrepareToExport, ExportMainFile and the
        /// completion handlers all read it, so it must be set before a local export starts.
        /// </summary>
        public frmExportStatus ExportStatusForm { get; set; }

        /// <summary>
        /// Created anew by InitializeAudit for each server not yet cached. HandleServerExport asks
        /// the most recent one whether an audit is required.
        /// </summary>
        private CRemoteExportAuditDriver RemoteExportAuditDriver;
        private CRemotePermissionsDriver ExportPermsDriver;
        private CExportAuditor ExportAuditor;
        private CExportAudit CurrentExportAudit;
        /// <summary>
        /// Created in DoExport once any disc destination has been seen; its BurnStatus is forwarded
        /// as BurnProgressEvent. BurnCDDests creates one if none exists.
        /// </summary>
        private CCD_DVDBurner Burner;
        /// <summary>
        /// The destination dialog and its selections. InitializeDestChooser replaces it, and most
        /// steps of a run read their options from it.
        /// </summary>
        private TelreRex.CDestinationChooser DestChooser = new CDestinationChooser();
        private CannedFeed Player;
        /// <summary>
        /// Destinations of the playback being exported, parallel by index with
        /// SelectedFullFileNames. GetDestChooserResult assigns both, and later steps remove entries
        /// from them.
        /// </summary>
        private List<CDestination> SelectedDestinations;
        private List<string> SelectedFullFileNames;
        /// <summary>
        /// Set by the caller. The public DoExport exports every entry, and FinishMainFile compares
        /// its finished count with this list's Count to find the last task.
        /// </summary>
        public List<CPlayback> ExportPlaybackObjects;
        public bool ExportRapidStream;
        public eExportType ExportType = eExportType.eEXPORT_MJP;
        private readonly CDataUtils DataUtils = new CDataUtils();
        /// <summary>
        /// Disc destinations grouped by the text before the first backslash of their file name,
        /// such as "E:". It fills up across all playbacks and is burned once, after the last one.
        /// </summary>
        private readonly Dictionary<string, List<CDestination>> MultiCDDests = new Dictionary<string, List<CDestination>>();
        private static readonly ILogger _myLogger = Vigil.Log.LogService.GetLogger(typeof(CExporter));

        /// <summary>
        /// Result of InitializeAudit for each server GUID, rebuilt empty by every DoExport run so
        /// that a server's audit is checked at most once per run.
        /// </summary>
        private Dictionary<string, bool> _serverAuditResults;

        /// <summary>
        /// The current footage's server.
        /// </summary>
        private CServer Server;
        /// <summary>
        /// Set by ExportPOS when still images get the data embedded. ExportMainFile then draws the
        /// data text beside each saved image.
        /// </summary>
        private bool isImageExportWithEmbeddedPOS;
        public bool IsWithData;
        public bool IsWithCDExport;
        private bool IsCancelled;
        private bool IsCancelledByUser;
        private bool _isMultiple;
        private bool IsDoExport = true;
        /// <summary>
        /// Number of playbacks whose main file has finished. The public DoExport resets it, and
        /// FinishMainFile uses it both as the progress index and to detect the last task.
        /// </summary>
        private int ExportTasksFinishedTimes;
        private bool IsAllSuccess;
        private bool IsExported;
        private bool IsFirstExport = true;
        private bool IsFailed;
        private bool IsEmpty;
        /// <summary>
        /// Set once any server requires an export audit. DoExport then runs the remote auditor on
        /// every cloned audit at the end of the run.
        /// </summary>
        private bool IsRemoteAudit;
        private bool IsAudioChecked;
        private bool IsServerLocalExported;
        private bool IsHasServerLocalExports;
        /// <summary>
        /// Chooses whether ExportPOS and ProcessServerLocalExports load the playback's own data
        /// source. It is false when InitializeDestChooser took an existing container data source
        /// instead.
        /// </summary>
        private bool IsWithPOSDataEmbeded;
        private int AudioChannel;
        /// <summary>
        /// Index into the server's audio names; -1 means no channel is selected.
        /// </summary>
        public int SelectedAudioChannel = -1;
        public bool AddBurnedInOsd;
        public bool AddMosaic;
        private bool IsImageZoomed { get; set; }

        /// <summary>
        /// Pairs of camera name and message. The messages are shown together when the export
        /// finishes, and ProcessServerLocalExports skips any playback whose name appears in the
        /// list.
        /// </summary>
        private readonly List<Tuple<string, string>> _errorMessagesForMultipleExporting = new List<Tuple<string, string>>();

        /// <summary>
        /// Overwrite mode for existing files. Once IsDuplicatedFilesChecked is set,
        /// PrepareExportFilenames stops probing and follows IsOverwriteDuplicatedFiles, deleting
        /// files that are in the way.
        /// </summary>
        private bool IsOverwriteDuplicatedFiles;
        private bool IsDuplicatedFilesChecked;

        /// <summary>
        /// Final file names of each playback, built in DoExport after the dialog closes and read
        /// back by GetDestChooserResult.
        /// </summary>
        private readonly Dictionary<CPlayback, List<string>> PlaybackFullFileNames = new Dictionary<CPlayback, List<string>>();

        /// <summary>
        /// Clones of the destinations of each playback, kept parallel to PlaybackFullFileNames so
        /// that each playback keeps its own renamed copy.
        /// </summary>
        private readonly Dictionary<CPlayback, List<CDestination>> PlaybackDestinations = new Dictionary<CPlayback, List<CDestination>>();

        /// <summary>
        /// Time bounds handed to Player.Export. PrepareToExport sets them from the markers when a
        /// range is marked, otherwise from the footage's actual start and end.
        /// </summary>
        private string StartTime;
        private string EndTime;
        /// <summary>
        /// Unknown until ChoosePosition settles it. InitializeDestChooser resets it, so the data
        /// kind is decided again after each fresh dialog setup.
        /// </summary>
        private DataExportType dataExportType = DataExportType.Unknown;

        /// <summary>
        /// True only while FinishMainFile is inside BurnCDDests; exposed as IsBurnningCdDvd.
        /// </summary>
        private bool _isBurningCdDvd;

        /// <summary>
        /// Set by ChoosePosition when a chosen destination lies in a location that exports must not
        /// go to; DoExport reopens the dialog while it is set.
        /// </summary>
        private bool _exportingToSystemPartition;

        #endregion
        #endregion

        #region Events and Delegates

        public event ExportProgressChangedEventHandler ExportProgressChangedEvent;
        public event ExportFinishedEventHandler ExportFinishedEvent;
        public event ExportStartedEventHandler ExportStartedEvent;
        public event ExportStatusHandler ExportStatusEvent;
        public event BurnProgressHandler BurnProgressEvent;

        public delegate void ExportStatusHandler(string burningStatus);
        /// <summary>
        /// Forwards a status line, such as a failure or burn message, to ExportStatusEvent
        /// subscribers.
        /// </summary>
        protected virtual void OnExportStatusChangedEvent(string burningstatus)
        {
            if (ExportStatusEvent != null)
            {
                ExportStatusEvent(burningstatus);
            }
        }

        public delegate void ExportStartedEventHandler();
        protected virtual void OnExportStartedEvent()
        {
            if (ExportStartedEvent != null)
            {
                ExportStartedEvent();
            }
        }

        public delegate void ExportProgressChangedEventHandler(int progress, int index, int tasksSum);
        /// <summary>
        /// progress is the current playback's percentage, index is the count of finished playbacks
        /// and tasksSum is the playback count, as sent by
        /// ExportStatusForm_ExportProgressChangedEvent and FinishMainFile.
        /// </summary>
        protected virtual void OnExportProgressChangedEvent(int progress, int index, int tasksSum)
        {
            if (ExportProgressChangedEvent != null)
            {
                ExportProgressChangedEvent(progress, index, tasksSum);
            }
        }
        
        public delegate void BurnProgressHandler(string status, int progress);
        protected virtual void OnBurnProgressEvent(string status, int progress)
        {
            if (BurnProgressEvent != null)
            {
                BurnProgressEvent(status, progress);
            }
        }

        public delegate void ExportFinishedEventHandler();
        /// <summary>
        /// Ends a run. Errors queued during a multiple export are shown in one box unless the run
        /// was cancelled, the playbacks are unloaded, and then ExportFinishedEvent is raised.
        /// </summary>
        protected virtual void OnExportFinishedEvent()
        {
            if (!IsCancelled && _errorMessagesForMultipleExporting != null && _errorMessagesForMultipleExporting.Count > 0)
            {
                // Joins the message parts, each followed by CRLF. Two queued failures "A" and "B"
                // give "A\r\nB\r\n" as the box text.
                VigilMessageBox.Show(_errorMessagesForMultipleExporting.Aggregate(string.Empty, (current, errorMessage) => current + errorMessage.Item2 + "\r\n"),
                    Languages.GetLanString("IDS_ERREXPORT"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Cleared only after it is shown, so errors from a cancelled run stay queued into
                // the next run.
                _errorMessagesForMultipleExporting.Clear();
            }
            // Passes -1, unlike the per-playback unload in DoExport, which passes the playback's
            // ArrayIndex.
            RunningPlaybacksManager.UnloadPlaybackObjectAfterExporting(-1);
            _myLogger.InfoFormat("[CExporter] Export Finished Event. UnloadPlaybackObjectAfterExporting finished.");
            if (ExportFinishedEvent != null)
            {
                ExportFinishedEvent();
            }
        }
        #endregion

        #region Constructor
        public CExporter()
        {
            IsWithData = false;
            SelectedAudioChannel = -1;
        }


        /// <summary>
        /// The finalizer path skips form disposal but still drops the player and chooser
        /// references.
        /// </summary>
        ~CExporter()
        {
            Dispose(false);
        }
        #endregion

        #region Public Methods

        public ExportError ExportError { get; set; }

        public bool IsMultipleExport
        {
            get { return _isMultiple; }
            set { _isMultiple = value; }
        }

        public bool IsExportedSuccessfully
        {
            get { return IsAllSuccess; }
        }

        public bool IsExportingFailed
        {
            // A failure counts whether it was recorded here or only on the status form.
            get { return IsFailed || (ExportStatusForm != null && ExportStatusForm.IsFailed); }
        }

        public bool IsExportingCancelledByUser
        {
            get { return IsCancelledByUser; }
        }

        public bool IsExportEmpty
        {
            get { return IsEmpty; }
        }

        public bool IsBurnningCdDvd
        {
            get { return _isBurningCdDvd; }
        }

        public bool IsDestinationChosen { get; set; }

        /// <summary>
        /// Does nothing until a burner exists, which happens only once a disc destination has been
        /// selected.
        /// </summary>
        public void CancelBuren()
        {
            if (Burner != null)
            {
                Burner.CancelBurn();
            }
        }

        public bool IsCdDvdDriveEmpty { get; set; }

        public bool IsDiskSpaceNotEnough { get; set; }

        public bool IsAnyExportDestinationFAT32 { get; set; }

        public bool IsOnlyWithRemoteExport { get; set; }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The status form is disposed only when disposing is true, that is, through Dispose();
        /// both paths clear Player and DestChooser and set isDisposed.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!isDisposed)
            {
                if (disposing && ExportStatusForm != null && !ExportStatusForm.IsDisposed)
                {
                    ExportStatusForm.Dispose();
                    ExportStatusForm = null;
                }
                if (Player != null)
                {
                    Player = null;
                }
                DestChooser = null;
                isDisposed = true;
            }
        }

        public void DoExport(bool isZoomed = false, string defaultMultiExportFileName = "")
        {
            // Reset before every run because FinishMainFile counts up against
            // ExportPlaybackObjects.Count to detect the last playback.
            ExportTasksFinishedTimes = 0;
            IsImageZoomed = isZoomed;
            // Always passes true for multipleExporting, so a frame-limit failure in
            // InitializeAudit is queued in the error list and shown at finish rather than in its
            // own box.
            DoExport(ExportPlaybackObjects, true, isZoomed, defaultMultiExportFileName);
        }

        /// <summary>
        /// Builds a new destination dialog from ExportPlaybackObjects: one item per playback with
        /// its priority audio channel, audio names from servers that allow audio export, an
        /// optional server-side destination, and the data options.
        /// </summary>
        public void InitializeDestChooser()
        {
            DestChooser = new CDestinationChooser();
            
            DestinationChooserHelper.SetupDestinationBase(DestChooser);
            // Compared with ==, so all playbacks must share the first playback's server for the
            // server-side destination to be offered.
            bool sameServer = ExportPlaybackObjects.All(p => p.Server == ExportPlaybackObjects[0].Server);

            foreach (CPlayback oPlayback in ExportPlaybackObjects)
            {
                // Audio is offered when at least one playback's server grants audio export and has
                // audio channels; each such server's channel names are registered under its GUID.
                if (oPlayback.Server.HasAudioExportPermission() && (oPlayback.Server.AudioChannelCount > 0))
                {
                    DestChooser.WithAudio = true;
                    DestChooser.AddAudioChannelNames(oPlayback.Server.GUID, oPlayback.Server.AudioNames);
                }

                string serverAndCameraDescription = $"{oPlayback.Server.Description}: {oPlayback.Server.GetCameraName(oPlayback.CameraNumber)}";

                // GetPriorityAudioChan gives the index of the camera's priority channel among the
                // server's audio names, or -1 when none matches.
                DestChooser.AddExportItem(serverAndCameraDescription, oPlayback.Id.ToString(), oPlayback.Server.GUID, this.GetPriorityAudioChan(oPlayback.CameraNumber, oPlayback.Server));
            }

            // A server-side destination needs one shared server and no rapid-stream export.
            if (sameServer && !ExportRapidStream)
            {
                if (!ExportPlaybackObjects.Any(p => p.IsStitchedPlayback)) //Do not add remote export option to stitched playbacks.
                {
                    CPlayback playback = ExportPlaybackObjects[0];
                    // Missing or unreadable registry values count as false.
                    bool AllowLocalServerRemoteExport = Vigil.Utils.NoneExceptionConvert.ToBooleanVerboseWithDefault<string>(Vigil.Core.CRegistry.ReadRegKey(RegistryHive.CurrentUser, "Software\\ZENLELIX Tech\\Vigil Client", "AllowLocalServerRemoteExport", ""), false);
                    if (playback.Server.ServerLocalExportSupported)
                    {
                        // A server running on this machine gets the server-side option only when
                        // the registry flag allows it; any other server needs no flag.
                        if (AllowLocalServerRemoteExport || !playback.Server.IsLocalServer())
                        {
                            if (playback.Server.HasPermission(11100))
                            {
                                DestChooser.SetRemoteServer(playback.Server.RemoteServer, playback.Server.GetIPPort(CClientServer.EnumIPPortIndex.eDataPort), playback.Server.UseEncryption);
                            }
                        }
                    }
                }
            }

            // Reset so that ChoosePosition decides the data kind again for this dialog.
            dataExportType = DataExportType.Unknown;
            // Text and audio exports skip this block. For other types, the first playback whose
            // container already holds rows and whose server grants data export sets WithData, and
            // its rows become this exporter's data source.
            if (ExportType != eExportType.eEXPORT_TXT && ExportType != eExportType.eEXPORT_AUDIO)
            {
                foreach (CPlayback oPlayback in ExportPlaybackObjects)
                {
                    if (oPlayback.Container.DataUtils != null && oPlayback.Container.DataUtils.DataSource != null && oPlayback.Container.DataUtils.DataSource.RowCount > 0 && oPlayback.Server.HasDataExportPermission())
                    {
                        DestChooser.WithData = true;
                        IsWithPOSDataEmbeded = false;
                        DataUtils.DataSource = oPlayback.Container.DataUtils.DataSource;
                        _myLogger.InfoFormat("[CExporter]  Initialize Dest Chooser. DataUtils have data.");
                        break;
                    }
                }
                // A single export with no container data falls back to the playback's own data,
                // which then has to be loaded later, so the embedded-data flag is set.
                if (!IsMultipleExport)
                {
                    if (!DestChooser.WithData)
                    {
                        foreach (CPlayback oPlayback in ExportPlaybackObjects)
                        {
                            if (oPlayback.HasData() && oPlayback.Server.HasPermission(74))
                            {
                                DestChooser.WithData = true;
                                IsWithPOSDataEmbeded = true;
                                _myLogger.InfoFormat("[CExporter]  Initialize Dest Chooser. IsMultipleExport: {0} and HasData and HasPermission.",
                                    IsMultipleExport);
                                break;
                            }
                        }
                    }
                }
                else
                {
                    // A multiple export always loads each playback's own data in ExportPOS.
                    IsWithPOSDataEmbeded = true;
                }
            }
            // Text and still exports look only at the first playback, to preselect the receipt
            // shown at its current frame.
            if ((ExportType == eExportType.eEXPORT_TXT) || (ExportType == eExportType.eEXPORT_BMP) || (ExportType == eExportType.eEXPORT_JPEG))
            {
                CPlayback oPlayback = ExportPlaybackObjects[0];
                if (oPlayback.HasData() && oPlayback.Server.HasPermission(74))
                {
                    if ((ExportType == eExportType.eEXPORT_BMP) || (ExportType == eExportType.eEXPORT_JPEG))
                    {
                        DestChooser.WithData = true;
                    }
                    int currDataIndex = 0, idealDataIndex = 0;
                    // foundClosestData starts true and is passed by ref, so FindItem may change
                    // it.
                    bool foundExactData = false, foundClosestData = true;
                    if (oPlayback.HasPOSData())
                    {
                        CPOSDisplay posDisplay = (CPOSDisplay)oPlayback.GetExportPOSDataSource(false);
                        // The returned index is used directly to pick the list view item whose
                        // receipt becomes the default receipt number.
                        int iFoundIndex = posDisplay.FindItem(oPlayback.Player.FrameDateStamp, ref currDataIndex, ref idealDataIndex, ref foundExactData, ref foundClosestData);
                        string sRecpt = posDisplay.GetItemReceipt(posDisplay.POSListView.Items[iFoundIndex]);
                        DestChooser.DataReceiptNo = sRecpt;
                    }
                }
            }
        }

        #endregion

        #region Private Methods
        /// <summary>
        /// True only for an unzoomed BMP or JPEG export from a playback with OverridePOSRegister of
        /// 0 or more. For example, a JPEG with register 2 gives true, but the same JPEG zoomed
        /// gives false.
        /// </summary>
        private bool JudgeIfFullImageExport(CPlayback playback, bool zoomed)
        {
            if ((ExportType == eExportType.eEXPORT_BMP) || (ExportType == eExportType.eEXPORT_JPEG))
            {
                if (!zoomed)
                {
                    return playback.OverridePOSRegister >= 0;
                }
            }
            return false;
        }

        /// <summary>
        /// Runs one whole export of the given playbacks. It ends by raising the finished event on
        /// every path, including an early failed audit, a cancelled dialog and a broken-off loop.
        /// </summary>
        private void DoExport(List<CPlayback> playbacks, bool multipleExporting, bool zoomed = false, string defaultMultiExportFileName = "")
        {
            // Every run flag is reset first so that a reused exporter does not carry cancel,
            // failure or overwrite state from the previous run.
            bool destinationChosen = false;
            _exportCompleteSign = false;
            IsMultipleExport = false;
            IsAllSuccess = false;
            IsAudioChecked = false;
            IsCancelled = false;
            IsCancelledByUser = false;
            IsDoExport = false;
            IsExported = false;
            IsFailed = false;
            IsEmpty = false;
            IsWithCDExport = false;
            IsFirstExport = true;
            IsOverwriteDuplicatedFiles = false;
            IsDuplicatedFilesChecked = false;
            IsCdDvdDriveEmpty = false;
            IsDiskSpaceNotEnough = false;
            IsAnyExportDestinationFAT32 = false;
            IsServerLocalExported = false;
            IsOnlyWithRemoteExport = false;
            IsDestinationChosen = false;
            _serverAuditResults = new Dictionary<string, bool>();
            ExportError = ExportError.Succeeded;
            // Previous selections are cleared because later steps append to these lists.
            DestChooser.SelectedDestinations.Clear();
            DestChooser.SelectedFullFileNames.Clear();
            _myLogger.InfoFormat("[CExporter]  DoExport. Start to export footages. Sum: {0}.", playbacks.Count);

            bool allServersSame = true;
            // Recomputed from the list size, replacing any value the caller set through
            // IsMultipleExport.
            IsMultipleExport = playbacks.Count > 1;
            if (IsMultipleExport)
            {
                allServersSame = playbacks.All(p => p.Server == playbacks[0].Server);
                // Mixed servers only produce an information box; the export goes on.
                if (!allServersSame)
                {
                    VigilMessageBox.Show(Languages.GetLanString("IDS_REMOTE_DESTS_UNAVAILABLE_NOTE"), Languages.GetLanString("IDS_EXPORT"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                _myLogger.InfoFormat("[CExporter]  DoExport. IsMultipleExport, All Servers Are The Same: {0}.", allServersSame);
            }

            // The first playback alone drives the dialog setup, the first audit and the full-image
            // check.
            CPlayback firstPlayback = playbacks.FirstOrDefault();
            SetPlayerAndServer(firstPlayback);
            SetDestChooserForPlayback(Server, firstPlayback, true);
            // A false result (over the frame limit, audit not ready or invalid logon) ends the run
            // before the dialog is shown.
            IsDoExport = InitializeAudit(Server, firstPlayback, multipleExporting);
            bool isFullImageExport = JudgeIfFullImageExport(firstPlayback, zoomed);
            if (firstPlayback != null && isFullImageExport)
            {
                // Done before the dialog opens, so that the all-registers data check in
                // SetDestChooserExportAndAudioChannel can see it.
                firstPlayback.SearchPOSForFullImageExport();
            }
            if (IsDoExport)
            {
                SetDestChooserExportAndAudioChannel(firstPlayback, Server, isFullImageExport, defaultMultiExportFileName);
            }
            else
            {
                IsAllSuccess = false;
                OnExportFinishedEvent();
                return;
            }

            // ChoosePosition sets _exportingToSystemPartition when a destination is refused, which
            // reopens the dialog until the user picks allowed places or cancels.
            do
            {
                destinationChosen = ChoosePosition(Server, firstPlayback);
            } while (_exportingToSystemPartition);
            IsDestinationChosen = destinationChosen;

            List<CExportAudit> audits = new List<CExportAudit>();
            // Audits are cloned per playback unless only server-side destinations were picked. In
            // the local loop below audits[auditIndex] is read for each playback, so local export
            // depends on this list having one entry per playback.
            if (DestChooser.SelectedRemoteDestinations.Count == 0 || DestChooser.SelectedDestinations.Count > 0)
            {
                foreach (CPlayback playback in playbacks)
                {
                    // Each clone starts from the audit InitializeAudit filled for the first
                    // playback, and SetExportAudit then fills in this playback's camera and times.
                    CExportAudit audit = CurrentExportAudit.Clone();
                    SetExportAudit(audit, playback);
                    audits.Add(audit);
                }
            }

            // These maps are rebuilt for every run because they are filled from the dialog results
            // just chosen.
            PlaybackFullFileNames.Clear();
            PlaybackDestinations.Clear();
            MultiCDDests.Clear();
            foreach (CPlayback playback in playbacks)
            {
                foreach (CDestination destination in DestChooser.SelectedDestinations)
                {
                    // The name recorded here is taken before PrepareExportFilenames rewrites
                    // destination.FileName for this playback.
                    DestChooser.SelectedFullFileNames.Add(destination.FileName);
                    // PrepareExportFilenames runs for every destination because it is the left
                    // operand of ||. Only a cloud destination whose preparation failed is left out
                    // of the maps.
                    if (PrepareExportFilenames(destination, playback, IsMultipleExport) || destination.DestType != DestinationType.dtCloud)
                    {
                        // The destination object is shared by all playbacks and renamed for each
                        // one, so a Clone is stored to keep this playback's name. A name already
                        // listed for the playback is not added twice.
                        if (!PlaybackFullFileNames.ContainsKey(playback))
                        {
                            PlaybackFullFileNames.Add(playback, new List<string> { destination.FileName });
                            PlaybackDestinations.Add(playback, new List<CDestination> { destination.Clone() });
                        }
                        else if (!PlaybackFullFileNames[playback].Contains(destination.FileName))
                        {
                            PlaybackFullFileNames[playback].Add(destination.FileName);
                            PlaybackDestinations[playback].Add(destination.Clone());
                        }
                    }
                }
            }
            _myLogger.InfoFormat("[CExporter]  DoExport. destinationChosen: {0}.", destinationChosen);

            if (destinationChosen)
            {
                int auditIndex = 0;
                // The dialog's final audio, overlay and mosaic choices are copied out for
                // ExportMainFile and the server requests.
                SelectedAudioChannel = DestChooser.SelectedAudioChannel;
                AddBurnedInOsd = DestChooser.AddBurnedInOsd;
                AddMosaic = DestChooser.AddMosaic;
                playbacks.ForEach(p => p.IsExporting = true);
                IsHasServerLocalExports = DestChooser.SelectedRemoteDestinations.Count > 0;
                // With local destinations each playback is exported in turn; with none, only the
                // server-side exports run.
                if (DestChooser.SelectedDestinations.Count > 0)
                {
                    foreach (CPlayback playback in playbacks)
                    {
                        // audits holds one clone per playback in the same order, so the index
                        // follows the loop.
                        CurrentExportAudit = audits[auditIndex];
                        auditIndex++;
                        SetPlayerAndServer(playback);
                        SetDestChooserForPlayback(Server, playback, false);
                        // Called again per playback for its frame limit. The audit check itself
                        // comes from the per-server cache after the first call for each server.
                        IsDoExport = InitializeAudit(Server, playback, multipleExporting);
                        if (IsDoExport)
                        {
                            _myLogger.InfoFormat("[CExporter]  DoExport. destinationChosen  is {0}", destinationChosen);
                            GetDestChooserResult(playback);
                            // SetBurnerDestination is called before the ||, so it runs for every
                            // playback and records its audit locations and disc groups even when
                            // an earlier playback already had a disc.
                            IsWithCDExport = SetBurnerDestination(playback) || IsWithCDExport;
                            if (IsWithCDExport)
                            {
                                Burner = new CCD_DVDBurner();
                                Burner.BurnStatus += Burner_BurnStatus;
                            }
                            // A playback closed meanwhile ends the whole loop as a cancel.
                            if (playback.IsDisposed)
                            {
                                IsCancelled = true;
                                _myLogger.InfoFormat("[CExporter]  DoExport. Playback is disposed. Is Cancelled.");
                                break;
                            }
                            // With false, unwritable destinations are dropped without a question
                            // when several exist, while a single unwritable destination fails with
                            // an error box.
                            if (!PrepareToExport(Server, playback, false))
                            {
                                IsCancelled = true;
                                _myLogger.InfoFormat("[CExporter]  DoExport. PrepareToExport failed.");
                                break;
                            }
                            // The data, stitched-info and notes files are written before the main
                            // file, so that disc copies of them join MultiCDDests before the burn
                            // in FinishMainFile.
                            ExportPOS(Server, playback, isFullImageExport);
                            ExportStitchedInfo(playback);
                            ExportNotes(playback);
                            if (SelectedDestinations.Count > 0)
                            {
                                // Compares the destination count with the number of drive groups.
                                // One disc destination on drive E gives 1 and 1, so the drive is
                                // checked before exporting; a hard-drive destination plus one disc
                                // gives 2 and 1, so the check is skipped.
                                if (IsWithCDExport && SelectedDestinations.Count == MultiCDDests.Count)
                                {
                                    bool isBurn = false;
                                    string rootPath = SelectedDestinations.FirstOrDefault().RootPath;
                                    if (!string.IsNullOrEmpty(rootPath))
                                    {
                                        Burner.SetRecorder(rootPath);
                                    }
                                    if (Burner.RecordersAreAvailable)
                                    {
                                        // Ready means either the drive reports ready or the burner
                                        // says media is inserted.
                                        bool isMediaReady = IsMediaReady(rootPath) || Burner.IsInsertedMidea;
                                        // Asks again until media appears; Cancel ends the wait and
                                        // marks a user cancel.
                                        while (!isMediaReady)
                                        {
                                            Application.DoEvents();
                                            if (VigilMessageBox.Show(Languages.GetLanString("IDS_NO_DISK_IN_DRIVE"), Languages.GetLanString("IDS_MEDIA_CONTROL"), MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.Cancel)
                                            {
                                                IsCancelledByUser = true;
                                                break;
                                            }
                                            isMediaReady = IsMediaReady(rootPath) || Burner.IsInsertedMidea;
                                        }
                                        if (isMediaReady)
                                        {
                                            // Media counts as usable if the drive is ready or the
                                            // burner sees writable or rewritable disc media;
                                            // otherwise a warning is shown and isBurn stays false.
                                            if (IsMediaReady(rootPath) || Burner.IsWriteableCDDVD || Burner.IsRewriteableCDDVD)
                                            {
                                                isBurn = true;
                                            }
                                            else
                                            {
                                                VigilMessageBox.Show(Languages.GetLanString("IDS_NO_DISK_IN_DRIVE"), Languages.GetLanString("IDS_MEDIA_CONTROL"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        VigilMessageBox.Show(Languages.GetLanString("IDS_RECORDER_IS_IN_UNUSABLE_STATE"), Languages.GetLanString("IDS_MEDIA_CONTROL"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    }
                                    // Without usable media the playback loop ends, and later
                                    // playbacks are not exported either.
                                    if (IsCancelled || !isBurn)
                                    {
                                        break;
                                    }
                                    if (IsCancelledByUser)
                                    {
                                        break;
                                    }
                                }
                                _exportCompleteSign = false;
                                // The digital preset source text is passed only for a digital
                                // preset playback, and an empty string replaces a null value.
                                ExportMainFile(playback, multipleExporting, zoomed, playback.IsDigitalPreset ? (string.IsNullOrEmpty(playback.DigitalPresetSourceInfo) ? string.Empty : playback.DigitalPresetSourceInfo) : string.Empty);
                                // Waits for _exportCompleteSign in 10 ms steps while DoEvents lets
                                // queued UI messages, such as the status form's events, be
                                // processed on this thread.
                                while (!_exportCompleteSign)
                                {
                                    System.Threading.Thread.Sleep(10);
                                    Application.DoEvents();
                                }
                                // Cancel state that the status form recorded during the player
                                // export is copied into this exporter's flags.
                                if (ExportStatusForm.IsCancelledByUser)
                                {
                                    IsCancelledByUser = true;
                                }
                                if (ExportStatusForm.IsCancelled)
                                {
                                    IsCancelled = true;
                                }
                                // Any cancel, failure or full disk stops the remaining playbacks.
                                if (IsCancelled || IsFailed || IsCancelledByUser || IsDiskSpaceNotEnough)
                                {
                                    break;
                                }
                                // An empty burning drive reported by the form also stops the loop.
                                if (IsCdDvdDriveEmpty)
                                {
                                    break;
                                }
                            }
                            // Runs for every playback that passed its audit check, even when the
                            // loop above ended early.
                            RunningPlaybacksManager.UnloadPlaybackObjectAfterExporting(playback.ArrayIndex);
                        }
                        // For audio, an empty result on the status form counts as a failure and
                        // stops the loop.
                        if (ExportType == eExportType.eEXPORT_AUDIO)
                        {
                            IsFailed = IsFailed || ExportStatusForm.IsEmpty;
                            if (IsFailed)
                            {
                                IsAllSuccess = false;
                                break;
                            }
                        }
                    }
                }
                else
                {
                    IsOnlyWithRemoteExport = true;
                    HandleServerExport();
                    // With no server-side destination the run counts as a success; with one, it
                    // succeeds only if HandleServerExport queued the exports.
                    IsAllSuccess = !IsHasServerLocalExports || (IsHasServerLocalExports && IsServerLocalExported);
                }
            }
            else
            {
                // Closing the destination dialog without choosing counts as a user cancel.
                IsCancelledByUser = true;
            }

            if (IsRemoteAudit && IsDoExport && destinationChosen)
            {
                foreach (CExportAudit audit in audits)
                {
                    // An audit with no file locations gets a single space entry before it is sent.
                    if (audit.ExportedFileLocations.Count() == 0)
                    {
                        audit.AddToExportedFileLocations(" ");
                    }
                    // RunAudit takes the driver as its interface, the way TelreRex declares it.
                    IExportAudit auditDriver = RemoteExportAuditDriver;
                    ExportAuditor.RunAudit(audit, auditDriver);
                    RemoteExportAuditDriver = (CRemoteExportAuditDriver)auditDriver;
                }
            }
            // Local logging and the server audit-log entries happen only when the dialog was
            // confirmed and the last audit check passed.
            if (IsDoExport && destinationChosen)
            {
                foreach (CExportAudit audit in audits)
                {
                    CGlobals.LogExport(audit);
                }
                // ServerAuditLogExports does nothing unless there is exactly one audit per
                // playback, which holds only when local destinations caused the clones to be made.
                ServerAuditLogExports(playbacks, audits);
            }
            OnExportFinishedEvent();
        }

        private void Burner_BurnStatus(string sStatus, int nProgress)
        {
            OnBurnProgressEvent(sStatus, nProgress);
        }

        /// <summary>
        /// Makes this playback's player and server current for every later step, and pauses the
        /// player so that its frame stamp stays fixed while the export is set up.
        /// </summary>
        private void SetPlayerAndServer(CPlayback playback)
        {
            Player = playback.Player;
            Server = playback.Server;
            Player.Pause();
        }
        /// <summary>
        /// Copies one playback's times and audio options into the dialog; isFirstInit lets MJP and
        /// MP4 exports check audio even before the dialog has enabled it.
        /// </summary>
        private void SetDestChooserForPlayback(CServer server, CPlayback playback, bool isFirstInit = false)
        {
            if (ExportType == eExportType.eEXPORT_AUDIO)
            {
                DestChooser.AudioChannels = server.AudioNames;
                DestChooser.SelectedAudioChannel = SelectedAudioChannel;
                // DateTime.Parse throws a FormatException when the playback time string is not a
                // recognised date.
                DestChooser.PreTime = DateTime.Parse(playback.ActualStartTime);
                DestChooser.PostTime = DateTime.Parse(playback.ActualEndTime);
            }
            else if ((ExportType == eExportType.eEXPORT_MJP) || (ExportType == eExportType.eEXPORT_MP4))
            {
                // After the first setup, a later playback updates audio only if the dialog still
                // has audio on; a server without audio channels leaves the earlier settings in
                // place.
                if (isFirstInit || DestChooser.WithAudio)
                {
                    if (server.AudioChannelCount > 0)
                    {

                        DestChooser.WithAudio = server.HasPermission(3650);
                        DestChooser.SelectedAudioChannel = SelectedAudioChannel;
                        DestChooser.AudioChannels = server.AudioNames;
                    }
                }
            }

            DestChooser.NTSC = playback.Server.IsNTSC;
            DestChooser.CurrentTime = Player.FrameDateStamp;
            DestChooser.StartTime = playback.ActualStartTime;
            DestChooser.EndTime = playback.ActualEndTime;
            _myLogger.InfoFormat("[CExporter]  SetDestChooserForPlayback. finished.");
        }
        /// <summary>
        /// Returns whether this playback may be exported. It first applies the MJP frame limit,
        /// then returns a cached per-server answer, or builds the audit drivers and collects the
        /// audit details when the server requires them.
        /// </summary>
        private bool InitializeAudit(CServer server, CPlayback playback, bool multipleExporting)
        {
            bool result = true;

            if (ExportType == eExportType.eEXPORT_MJP)
            {
                // With no range, 6,000,000 total frames exceed 5,000,000 and fail. A marked range
                // of 1,000 frames in the same footage passes, because RangeFramesCount is then the
                // value checked.
                if ((playback.RangeFramesCount == 0 && playback.TotalFrames > MAX_EXPORT_FRAMES) || playback.RangeFramesCount > MAX_EXPORT_FRAMES)
                {
                    result = false;
                    if (multipleExporting)
                    {
                        // The placeholders [XXX] and [YYY] in the localized text become the camera
                        // name and the frame limit.
                        _errorMessagesForMultipleExporting.Add(new Tuple<string, string>(playback.CameraAndDigitalPresetName,
                            Languages.GetLanString("IDS_EXPORT_EXCEEDS_MAX_FRAMES").Replace("[XXX]", playback.CameraAndDigitalPresetName).Replace("[YYY]", MAX_EXPORT_FRAMES.ToString())));
                    }
                    else
                    {
                        string failedMessage = Languages.GetLanString("IDS_EXPORT_EXCEEDS_MAX_FRAMES_MSG");
                        OnExportStatusChangedEvent(failedMessage.Replace("[XXX]", playback.CameraAndDigitalPresetName).Replace("[YYY]", MAX_EXPORT_FRAMES.ToString()));
                        VigilMessageBox.Show(failedMessage.Replace("[XXX]", playback.CameraAndDigitalPresetName).Replace("[YYY]", MAX_EXPORT_FRAMES.ToString()),
                            Languages.GetLanString("IDS_ERREXPORT"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }

            if (!result)
            {
                return false;
            }

            // The frame check above runs every time, but the audit work is done once per server in
            // a run.
            if (_serverAuditResults != null && _serverAuditResults.Keys.Contains(server.GUID))
            {
                return _serverAuditResults[server.GUID];
            }

            RemoteExportAuditDriver = new CRemoteExportAuditDriver();

            RemoteExportAuditDriver.Port = server.GetIPPort(CClientServer.EnumIPPortIndex.eDataPort);
            RemoteExportAuditDriver.Server = server.RemoteServer;
            RemoteExportAuditDriver.EncryptData = server.UseEncryption;
            // Created only once; DoExport later replaces it with a per-playback clone.
            if (CurrentExportAudit == null)
            {
                CurrentExportAudit = new CExportAudit();
            }
            if (RemoteExportAuditDriver.AuditRequired())
            {
                // Uses the Server field, which SetPlayerAndServer has already set to this
                // playback's server. A false return here is not cached, so the next call asks
                // again.
                if (!VIGILClient.Export.ExportAudit.RemoteExportAuditReady(Server))
                {
                    return false;
                }
                CurrentExportAudit.Logon = playback.SearchParameters.Server.UserName;
                // Only the logon name of the search's server user is filled in; the password is
                // left empty.
                CurrentExportAudit.Password = String.Empty;

                ExportPermsDriver = new CRemotePermissionsDriver();

                ExportPermsDriver.Guid = server.GUID.ToString().ToUpper();
                ExportPermsDriver.Port = server.GetIPPort(CClientServer.EnumIPPortIndex.eDataPort);
                ExportPermsDriver.ServerIP = server.RemoteServer;
                ExportPermsDriver.EncryptData = server.UseEncryption;

                ExportAuditor = new CExportAuditor();

                ExportAuditor.PermissionsDriver = ExportPermsDriver;

                // CollectAuditInformation returns the audit that is kept from here on, and its
                // LogonIsValid becomes the result.
                CurrentExportAudit = ExportAuditor.CollectAuditInformation(CurrentExportAudit);

                IsRemoteAudit = true;
                result = CurrentExportAudit.LogonIsValid;
            }
            _myLogger.InfoFormat("[CExporter]  InitializeAudit. result: {0}.", result);
            if (_serverAuditResults != null)
            {
                // Cached under the server GUID so that later playbacks on the same server reuse
                // this outcome.
                _serverAuditResults.Add(Server.GUID, result);
            }
            return result;
        }
        /// <summary>
        /// Fills in the dialog's player, export frame range, default file name and audio channel
        /// for the first playback.
        /// </summary>
        private void SetDestChooserExportAndAudioChannel(CPlayback playback, CServer server, bool isFullImageExport, string defaultMultiExportFileName = "")
        {
            DestChooser.Exporter = Player;
            bool hasSelectedDataForExport = ExportPlaybackObjects.Any(oPlayback => oPlayback.HasData());
            if (isFullImageExport)
            {
                // A full-image export offers data only when some playback has data from all
                // registers.
                hasSelectedDataForExport = ExportPlaybackObjects.Any(oPlayback => oPlayback.HasAllRegistersPOSData());
            }
            if ((ExportType == eExportType.eEXPORT_MJP) || (ExportType == eExportType.eEXPORT_MP4))
            {
                // A marked range is used when its start is 0 or more and the slider selection has
                // width. Otherwise the whole footage is used; for 300 frames that is frames 0 to
                // 299.
                if ((playback.StartRangeFrame >= 0) && (playback.SliderControl.SelectionEnd - playback.SliderControl.SelectionStart > 0))
                {
                    Player.FirstExportFrame = playback.StartRangeFrame;
                    Player.LastExportFrame = playback.EndRangeFrame;
                }
                else
                {
                    Player.FirstExportFrame = 0;
                    Player.LastExportFrame = playback.TotalFrames - 1;
                }
            }

            // For several playbacks, the playback's default name is appended to each file name,
            // and the caller's default name is used as the base.
            if (IsMultipleExport)
            {
                if ((ExportType == eExportType.eEXPORT_BMP) || (ExportType == eExportType.eEXPORT_JPEG))
                {
                    string appendString = FilenameHelper.GenerateDefaultStillshotFilename(playback);
                    DestChooser.AppendString = appendString;
                }
                else if ((ExportType == eExportType.eEXPORT_MJP) || (ExportType == eExportType.eEXPORT_MP4))
                {
                    string appendString = FilenameHelper.GenerateDefaultFrameFilename(playback);
                    DestChooser.AppendString = appendString;
                }
                DestChooser.DefaultFileName = defaultMultiExportFileName; 
                DestChooser.AudioChannels = server.AudioNames;
                DestChooser.SelectedAudioChannel = GetPriorityAudioChan(Player.CameraNumber, server);
                DestChooser.ForMultipleFiles = true;
                DestChooser.WithData = hasSelectedDataForExport;
            }
            else
            {
                // For a single playback the camera's priority channel is preselected; a match also
                // turns audio on and marks it as checked for the dialog.
                DestChooser.SelectedAudioChannel = GetPriorityAudioChan(Player.CameraNumber, server);
                if (DestChooser.SelectedAudioChannel != -1)
                {
                    IsAudioChecked = true;
                    DestChooser.WithAudio = true;
                }
                if ((ExportType == eExportType.eEXPORT_BMP) || (ExportType == eExportType.eEXPORT_JPEG))
                {
                    string defaultFileName = FilenameHelper.GenerateDefaultStillshotFilename(playback);
                    DestChooser.DefaultFileName = defaultFileName;
                }
                else if ((ExportType == eExportType.eEXPORT_MJP) || (ExportType == eExportType.eEXPORT_MP4) || (ExportType == eExportType.eEXPORT_AUDIO))
                {
                    string defaultFileName = FilenameHelper.GenerateDefaultFrameFilename(playback);
                    DestChooser.DefaultFileName = defaultFileName;
                }
                else if (ExportType == eExportType.eEXPORT_TXT)
                {
                    string defaultFileName = FilenameHelper.GenerateDefaultDataFilename(playback);
                    DestChooser.DefaultFileName = defaultFileName;
                }
            }
            _myLogger.InfoFormat("[CExporter]  SetDestChooserExportAndAudioChannel . IsMultipleExport:{0}.", IsMultipleExport);
        }
        /// <summary>
        /// Shows the destination dialog and returns whether the export may go ahead. It also
        /// settles the data kind, applies registry defaults, refuses disallowed locations, confirms
        /// unusual drive formats on the server and records the overwrite answer.
        /// </summary>
        private bool ChoosePosition(CServer server, CPlayback playback)
        {
            bool result = false;
            eExportType eType = ExportType;
            DialogResult fileOverwrite = DialogResult.None;
            var selectedDestinationsCache = RunningPlaybacksManager.SelectedDestinationsCache;
            bool isSave = false;
            string defaultChannelName = GetPriorityChannelName(server, playback.CameraNumber);
            if (DestChooser.WithData || eType == eExportType.eEXPORT_TXT)
            {
                // Runs only while dataExportType is Unknown, so the data-kind question comes up
                // once per InitializeDestChooser.
                if (server.HasDataExportPermission() && (dataExportType == DataExportType.Unknown))
                {
                    dataExportType = DataExportType.None;
                    bool hasPOS = ExportPlaybackObjects.Any(oPlayback => oPlayback.HasPOSData());
                    bool hasGarbenia = ExportPlaybackObjects.Any(oPlayback => oPlayback.HasGarbeniaData() && oPlayback.GarbeniaData.Count > 0);
                    bool hasAnpr = ExportPlaybackObjects.Any(oplayback => oplayback.HasANPRData());

                    int typesCount = 0;
                    if (hasPOS) { typesCount++; }
                    if (hasGarbenia) { typesCount++; }
                    if (hasAnpr) { typesCount++; }
                    // The selection dialog appears only when more than one kind of data (POS,
                    // Garbenia, ANPR) is present; with one kind it is picked automatically, and
                    // with none it stays None.
                    if (typesCount > 1)
                    {
                        using (VIGILClient.Export.frmSelectDataExportType f = new VIGILClient.Export.frmSelectDataExportType(hasPOS, hasGarbenia, hasAnpr))
                        {
                            // A text export has to export some data, so its dialog hides the None
                            // option; cancelling the dialog cancels the whole choice.
                            f.ShowNoneOption = (ExportType != eExportType.eEXPORT_TXT);
                            if (f.ShowDialog() == DialogResult.Cancel)
                            {
                                return false;
                            }
                            dataExportType = f.ExportType;
                        }
                    }
                    else
                    {
                        if (hasPOS) { dataExportType = DataExportType.POS; }
                        else if (hasGarbenia) { dataExportType = DataExportType.Garbenia; }
                        else if (hasAnpr) { dataExportType = DataExportType.ANPR; }
                    }
                    // A receipt number applies only to POS data and is cleared for the other
                    // kinds.
                    if (dataExportType != DataExportType.POS) { DestChooser.DataReceiptNo = ""; }
                    // A text export writes the data as its main file, so WithData, which adds data
                    // beside the main file, stays off for it.
                    DestChooser.WithData = ((eType != eExportType.eEXPORT_TXT) && (dataExportType != DataExportType.None));
                    DestChooser.WithDataReceiptOnly = ((eType == eExportType.eEXPORT_BMP) || (eType == eExportType.eEXPORT_JPEG));
                }
            }
            // The last used overlay choice is the default, read as false when missing.
            bool addBurnedInOsd = NoneExceptionConvert.ToBooleanVerboseWithDefault<string>(Vigil.Core.CRegistry.ReadRegKey(Registry.CurrentUser, "Software\\ZENLELIX Tech\\Vigil Client", SettingConstants.REG_KEY_DEFAULT_ADD_BURNED_IN_OSD, ""), false);
            DestChooser.AddBurnedInOsd = addBurnedInOsd;
            try
            {
                string blurFacesEnabled = Vigil.Core.CRegistry.ReadRegKey(Registry.CurrentUser, "Software\\ZENLELIX Tech\\Vigil Client", "BlurFacesEnabled", "0");
                // The mosaic option is offered when the registry value is non-zero (default "0")
                // and the export is not rapid stream.
                bool showBlurredFaceExport = (!ExportRapidStream && (NoneExceptionConvert.ToInt32WithDefault(blurFacesEnabled, 0) != 0));
                DestChooser.ShowAddMosaicOption = showBlurredFaceExport;
                DestChooser.OtherDestinationAvailable = (bool)SettingsManager.GetSettingInstance<DestinationsSettings>().EnableOtherDestination;

                // The selection cache is passed by ref and stored back into
                // RunningPlaybacksManager after the dialog closes.
                result = DestChooser.ChooseDestinations(eType, ref selectedDestinationsCache, ref fileOverwrite, isSave, defaultChannelName, IsAudioChecked, ExportRapidStream);
            }
            catch (COMException ex)
            {
                // Only this specific COM error code is answered with the temp-file message; other
                // COM errors are rethrown, and other exceptions are logged with result left false.
                if (ex.ErrorCode == -2146827807)
                {
                    VigilMessageBox.Show(Languages.GetLanString("IDS_CLIENT_CANT_CREATE_TEMP_FILE"), Languages.GetLanString("IDS_ERRORCAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                throw;
            }
            catch (Exception ex)
            {
                _myLogger.FatalFormat("[CExporter]  ChoosePosition . Exception:{0}.", ex.Message);
            }

            RunningPlaybacksManager.SelectedDestinationsCache = selectedDestinationsCache;
            _exportingToSystemPartition = false;
            // Any cached destination in a place where exports are prevented sets the flag that
            // makes DoExport reopen the dialog.
            foreach (var cDestination in RunningPlaybacksManager.SelectedDestinationsCache)
            {
                if (ExportDestinationLimitations.ShallPreventExportingTo(cDestination.FileName))
                {
                    _exportingToSystemPartition = true;
                }
            }
            // The flag survives only when the dialog returned an overwrite answer; with a Yes
            // answer the user is also told why, and this choice is rejected.
            if(fileOverwrite == DialogResult.None)
            {
                _exportingToSystemPartition = false;
            }
            if (_exportingToSystemPartition &&  fileOverwrite == DialogResult.Yes)
            {
                VigilMessageBox.Show(Languages.GetLanString("IDS_MSG_VIGIL_SERVER_INSTALLED_ON_SYSTEM_DIR"), ModuleCommonLocalization.MsgBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                result = false;
            }
            if (result)
            {
                if ((eType == eExportType.eEXPORT_MJP) || (eType == eExportType.eEXPORT_MP4))
                {
                    // Checked only for video exports to a server that is not Linux. The first
                    // remote destination on a drive that is neither NTFS nor exFAT asks for
                    // confirmation, and the loop stops there whatever the answer.
                    if (!server.IsLinux)
                    {
                        foreach (var destination in DestChooser.SelectedRemoteDestinations)
                        {
                            if(destination.Path.Length > 0)
                            {
                                string format;
                                // The first character of the remote path is passed as the drive to
                                // look up.
                                if (server.GetRemoteExportDriveFormat(destination.Path[0].ToString(), out format))
                                {
                                    if (format.ToLower() != "ntfs" && format.ToLower() != "exfat")
                                    {
                                        if (VigilMessageBox.Show(Languages.GetLanString("IDS_REMOTE_EXPORT_DRIVE_FORMAT_CONFIRM").Replace("%s", format),
                                            Languages.GetLanString("IDS_REMOTE_EXPORT_DRIVE_FORMAT"), MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.Cancel)
                                        {
                                            result = false;
                                        }
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // A Yes answer presets overwrite mode, so PrepareExportFilenames deletes existing
            // files without probing them.
            if (fileOverwrite == DialogResult.Yes)
            {
                IsOverwriteDuplicatedFiles = true;
                IsDuplicatedFilesChecked = true;
            }

            if (result)
            {
                // The destinations and the overlay default are saved only when the choice stands;
                // the overlay is written as a DWORD of "1" or "0".
                InstantExportHelper.SaveDestinations(RunningPlaybacksManager.SelectedDestinationsCache);
                addBurnedInOsd = DestChooser.AddBurnedInOsd;
                Vigil.Core.CRegistry.WriteRegKey(RegistryValueKind.DWord, Registry.CurrentUser, "Software\\ZENLELIX Tech\\Vigil Client", SettingConstants.REG_KEY_DEFAULT_ADD_BURNED_IN_OSD, addBurnedInOsd ? "1" : "0");
            }

            return result;
        }
        /// <summary>
        /// Loads the current playback's destinations and names, falling back to the dialog's own
        /// lists when the playback has no entry. Cloud destinations with names of 260 or more
        /// characters are then dropped.
        /// </summary>
        private void GetDestChooserResult(CPlayback playback)
        {
            SelectedDestinations = PlaybackDestinations.ContainsKey(playback) ? PlaybackDestinations[playback] : DestChooser.SelectedDestinations;
            SelectedFullFileNames = PlaybackFullFileNames.ContainsKey(playback) ? PlaybackFullFileNames[playback] : DestChooser.SelectedFullFileNames;

            // Walks backwards so that RemoveAt does not shift entries not yet visited. With names
            // of length 50 and 300 where the second one is cloud, only index 1 is removed from
            // both lists.
            for (var index = SelectedDestinations.Count - 1; index >= 0; index--)
            {
                if (SelectedDestinations[index].DestType == DestinationType.dtCloud && SelectedFullFileNames[index].Length >= 260)
                {
                    SelectedDestinations.RemoveAt(index);
                    SelectedFullFileNames.RemoveAt(index);
                }
            }
        }
        /// <summary>
        /// Records the playback's file locations in the current audit and groups its disc
        /// destinations by drive. Returns whether any disc destination exists.
        /// </summary>
        private bool SetBurnerDestination(CPlayback playback)
        {
            string fullFileNameWithoutRoot = string.Empty;
            bool hasCdDest = false;
            CDestination dest = null;
            for (int i = 0; i < SelectedDestinations.Count; i++)
            {
                dest = SelectedDestinations[i];
                // When the name list is shorter, the previous name is kept and recorded again for
                // this destination.
                if (SelectedFullFileNames.Count > i)
                {
                    fullFileNameWithoutRoot = SelectedFullFileNames[i];
                }

                // A data text file is recorded only when the playback has data; every other file
                // is always recorded.
                if (!IsDataTextFile(dest.FileName) || (IsDataTextFile(dest.FileName) && playback.HasData()))
                {
                    CurrentExportAudit.AddToExportedFileLocations(fullFileNameWithoutRoot);

                }
                if (SelectedDestinations[i].DriveType == DestinationDriveType.eCDR_DVDR)
                {
                    if ((IsDataTextFile(dest.FileName) && playback.HasData()) || (!IsDataTextFile(dest.FileName)))
                    {
                        // Grouped by drive: "E:\exports\a.mjp" goes to the "E:" list, and a file
                        // name already in that list is not added again.
                        if (MultiCDDests.ContainsKey(GetDrivePart(dest.FileName)))
                        {
                            if (MultiCDDests[GetDrivePart(dest.FileName)].All(d => d.FileName != dest.FileName))
                            {
                                MultiCDDests[GetDrivePart(dest.FileName)].Add(dest);
                            }
                        }
                        else
                        {
                            MultiCDDests.Add(GetDrivePart(dest.FileName), new List<CDestination> { dest });
                        }
                    }
                    // Set for every disc destination, and it tells the form whether several
                    // footages go to one burn.
                    ExportStatusForm.IsMultipleFootages = IsMultipleExport;
                    hasCdDest = true;
                }
            }
            _myLogger.InfoFormat("[CExporter]  SetBurnerDestination . Cd Export: {0}.", hasCdDest);
            return hasCdDest;
        }
        /// <summary>
        /// Checks that the playback's destinations can be written and sets up the player and status
        /// form for the export type. Returns false when no usable destination is left.
        /// </summary>
        private bool PrepareToExport(CServer server, CPlayback playback, bool promptCheckDestinations)
        {
            FileSystem oFSAPI = new FileSystem();
            List<TelreRex.CDestination> NotReadyDestinations = new List<TelreRex.CDestination>();
            foreach (TelreRex.CDestination dest in SelectedDestinations)
            {
                if ((dest.DriveType == DestinationDriveType.ddtHardDrive) || (dest.DriveType == DestinationDriveType.eNetwork) || (dest.DriveType == DestinationDriveType.ddtRemovableDrive))
                {
                    // Cloud destinations and disc drives are not checked here; hard, network and
                    // removable drives must be writable.
                    if ((dest.DestType != DestinationType.dtCloud) && !oFSAPI.IsDriveWriteable(dest.Path, true))
                    {
                        NotReadyDestinations.Add(dest);
                    }
                }
            }

            if (NotReadyDestinations.Count > 0)
            {
                string Msg = "";
                foreach (CDestination dest in NotReadyDestinations)
                {
                    // Builds one "  - path" line per unwritable destination, joined by newlines,
                    // for the warning box.
                    Msg += (Msg.Length == 0 ? "" : "\n") + "  - " + dest.Path;
                }
                if (SelectedDestinations.Count > 1)
                {
                    // Without the prompt, unwritable destinations are dropped silently. With it,
                    // answering No aborts, and removing every destination aborts with an error.
                    if (!promptCheckDestinations || VigilMessageBox.Show(Languages.GetLanString("IDS_DESTINATION_ARE_NOT_READY").Replace("%s", Msg), Languages.GetLanString("IDS_EXPORTS"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                    {
                        foreach (CDestination dest in NotReadyDestinations)
                        {
                            SelectedDestinations.Remove(dest);
                        }
                        if (SelectedDestinations.Count == 0)
                        {
                            if (promptCheckDestinations)
                            {
                                VigilMessageBox.Show(Languages.GetLanString("IDS_NO_SELECTED_DESTS_READY_EXPORT"), Languages.GetLanString("IDS_EXPORTS"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            return false;
                        }
                    }
                    else
                    {
                        return false;

                    }
                }
                else
                {
                    VigilMessageBox.Show(Languages.GetLanString("IDS_SINGLE_DESTINATION_NOT_READY"), Languages.GetLanString("IDS_EXPORTS"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }

            if (ExportType == eExportType.eEXPORT_AUDIO)
            {
                ExportStatusForm.Player = Player;
                if (server.AudioNames.Count > 0)
                {
                    // The selected index points both into AudioNames for the form's title and into
                    // AudioChannelNumber for the channel that is exported.
                    if (DestChooser.SelectedAudioChannel != -1)
                    {
                        ExportStatusForm.SetInfo(server.AudioNames[DestChooser.SelectedAudioChannel], Player.ServerDescription, ExportType);
                        AudioChannel = server.AudioChannelNumber[DestChooser.SelectedAudioChannel];
                    }
                }
            }
            else if ((ExportType == eExportType.eEXPORT_MJP) || (ExportType == eExportType.eEXPORT_MP4))
            {
                if ((playback.StartRangeFrame >= 0) && (playback.SliderControl.SelectionEnd - playback.SliderControl.SelectionStart > 0))
                {
                    Player.FirstExportFrame = playback.StartRangeFrame;
                    Player.LastExportFrame = playback.EndRangeFrame;
                }
                else
                {
                    Player.FirstExportFrame = 0;
                    Player.LastExportFrame = playback.TotalFrames - 1;
                }
                // Math.Max turns a last frame of -1, as happens when TotalFrames is 0, into frame
                // 0 before the timestamp lookup.
                CurrentExportAudit.StartDate = Player.get_TimestampByFrame(Math.Max(0, Player.FirstExportFrame));
                CurrentExportAudit.EndDate = Player.get_TimestampByFrame(Math.Max(0, Player.LastExportFrame));
                ExportStatusForm.Player = Player;
                ExportStatusForm.SetInfo(Player.CameraName, Player.ServerDescription, ExportType);
                // A marked range exports between the marker timestamps; otherwise the footage's
                // actual start and end are used.
                if (playback.RangeFramesCount > 0)
                {
                    StartTime = playback.MarkerStartFrameTimestamp;
                    EndTime = playback.MarkerEndFrameTimestamp;
                }
                else
                {
                    StartTime = playback.ActualStartTime;
                    EndTime = playback.ActualEndTime;
                }
                AudioChannel = -1;
                // The dialog's per-item channel index is mapped to the server's channel number; a
                // negative index keeps AudioChannel at -1, which means no audio.
                if (DestChooser.WithAudio)
                {
                    int ac = DestChooser.GetExportAudioChannel(playback.Id.ToString());
                    if (ac >= 0)
                    {
                        AudioChannel = playback.SearchParameters.Server.AudioChannelNumber[ac];
                    }
                }
            }

            _myLogger.InfoFormat("[CExporter]  PrepareToExport . Finished.");
            return true;
        }

        /// <summary>
        /// Fills in one playback's audit clone. The camera number is stored one-based, so internal
        /// camera 0 becomes 1.
        /// </summary>
        private void SetExportAudit(CExportAudit audit, CPlayback playback)
        {
            audit.CameraName = playback.CameraAndDigitalPresetName;
            audit.CameraNumber = playback.CameraNumber + 1;
            audit.Dvr = playback.Server.RemoteServer;
            // Player is still the first playback's player when DoExport makes the clones;
            // PrepareToExport later writes each playback's own dates into its CurrentExportAudit.
            audit.StartDate = Player.get_TimestampByFrame(Math.Max(0, Player.FirstExportFrame));
            audit.EndDate = Player.get_TimestampByFrame(Math.Max(0, Player.LastExportFrame));
        }

        /// <summary>
        /// Writes the playback's data file. Without data, data text destinations are removed from
        /// both lists. Otherwise a temp data file is generated and copied into the embedded .cfg
        /// files, disc temp files or local text files, as the options require.
        /// </summary>
        private void ExportPOS(CServer server, CPlayback playback, bool isFullImageExport)
        {
            if ((isFullImageExport && !playback.HasAllRegistersPOSData()) || !playback.HasData())
            {
                // The same predicate is applied to both parallel lists.
                SelectedDestinations.RemoveAll(d => IsDataTextFile(d.FileName));
                SelectedFullFileNames.RemoveAll(f => IsDataTextFile(f));
                return;
            }

            string tempFilename = string.Empty;
            if (ExportType == eExportType.eEXPORT_TXT || (DestChooser.WithData && dataExportType != DataExportType.None))
            {
                DataUtils.Initialize(Registry.CurrentUser, "Software\\ZENLELIX Tech\\Vigil Client");
                if (dataExportType == DataExportType.ANPR)
                {
                    DataUtils.DataSource = playback.GetExportANPRDataSource();
                }
                else if (dataExportType == DataExportType.Garbenia)
                {
                    DataUtils.DataSource = playback.GetExportGarbeniaDataSource();
                }
                else if (IsWithPOSDataEmbeded || ExportType == eExportType.eEXPORT_TXT || isFullImageExport)
                {
                    DataUtils.DataSource = playback.GetExportPOSDataSource(isFullImageExport);
                }

                // With Embedded on, a JPEG or BMP gets the data drawn into the image, an MJP gets
                // a .cfg file (DataUtils.IsEmbedded true), and an MP4 gets neither.
                isImageExportWithEmbeddedPOS = DestChooser.Embedded && (ExportType == eExportType.eEXPORT_BMP || ExportType == eExportType.eEXPORT_JPEG);

                DataUtils.IsEmbedded = DestChooser.Embedded && !isImageExportWithEmbeddedPOS && (ExportType != eExportType.eEXPORT_MP4);

                // Three modes: all rows, the one selected receipt, or the rows between the
                // dialog's pre and post times. The frame stamp is left empty for text exports.
                if (DestChooser.WithAllData)
                {
                    string frameStamp = (ExportType == eExportType.eEXPORT_TXT) ? string.Empty : playback.Player.FrameDateStamp;
                    DataUtils.GenerateDataExportFileAll(frameStamp, false, dataExportType);
                }
                else
                {
                    if (DestChooser.WithDataReceiptOnly)
                    {
                        string frameStamp = (ExportType == eExportType.eEXPORT_TXT) ? string.Empty : playback.Player.FrameDateStamp;
                        DataUtils.GenerateDataExportFileReceipt(DestChooser.DataReceiptNo, frameStamp, false, dataExportType);
                    }
                    else
                    {
                        bool foundFirstItemInPostData = false;
                        string frameStamp = (ExportType == eExportType.eEXPORT_TXT) ? string.Empty : playback.Player.FrameDateStamp;
                        DataUtils.GenerateDataExportFileRange(DestChooser.PreTime.ToString(), DestChooser.PostTime.ToString(), 
                                                              frameStamp, ref foundFirstItemInPostData, dataExportType);
                    }
                }

                if (SelectedDestinations.Count > 0)
                {
                    tempFilename = DataUtils.TempFileName;
                    _myLogger.FatalFormat("[CExporter] ExportPOS. POS Temp Filename: {0}.", tempFilename);
                    if (DestChooser.Embedded)
                    {
                        for (int i = 0; i < SelectedDestinations.Count; i++)
                        {
                            if (ExportType == eExportType.eEXPORT_MJP)
                            {
                                try
                                {
                                    // The embedded data is copied from DataUtils.TempFileName plus
                                    // ".cfg" beside each destination's temp file; for example
                                    // "C:\out\cam1.mjp" gets "C:\out\cam1.cfg".
                                    var posDataTempFilename = System.IO.Path.ChangeExtension(SelectedDestinations[i].TempFilename, ".cfg");
                                    File.Copy(DataUtils.TempFileName + ".cfg", posDataTempFilename, true);

                                    string posDataFilename;
                                    // For a disc the .cfg joins that drive's burn list under its
                                    // name on the disc; elsewhere the temp name is already the
                                    // final name.
                                    if (SelectedDestinations[i].DriveType == DestinationDriveType.eCDR_DVDR)
                                    {
                                        posDataFilename = System.IO.Path.ChangeExtension(SelectedDestinations[i].FileName,
                                            ".cfg");
                                        var dest = new CDestination
                                        {
                                            TempFilename = posDataTempFilename,
                                            FileName = posDataFilename
                                        };
                                        MultiCDDests[GetDrivePart(dest.FileName)].Add(dest);
                                    }
                                    else
                                    {
                                        posDataFilename = posDataTempFilename;
                                    }
                                    CurrentExportAudit.AddToExportedFileLocations(posDataFilename);
                                }
                                catch (Exception ex)
                                {
                                    _myLogger.FatalFormat("[CExporter]  ExportPOS. Copy File Exception: {0}.", ex.Message);
                                }
                            }
                        }
                    }
                    else
                    {
                        // Disc copies of the data text go to their temp files only for
                        // destinations that are both queued for burning and still selected.
                        foreach (List<CDestination> dests in MultiCDDests.Values)
                        {
                            foreach (var destination in dests)
                            {
                                if (SelectedDestinations.Any(f => f.FileName == destination.FileName))
                                {
                                    if ((ExportType == eExportType.eEXPORT_TXT) || (IsDataTextFile(destination.FileName)))
                                    {
                                        try
                                        {
                                            File.Copy(DataUtils.TempFileName, destination.TempFilename, true);
                                            IsExported = true;
                                        }
                                        catch (Exception ex)
                                        {
                                            _myLogger.FatalFormat("[CExporter]  ExportPOS. Copy File Exception: {0}.", ex.Message);
                                            IsExported = false;
                                        }
                                    }
                                }
                            }
                        }

                        // Local data text files are copied straight to their final names, and
                        // missing folders are created first.
                        foreach (CDestination destination in SelectedDestinations)
                        {
                            if ((ExportType == eExportType.eEXPORT_TXT) || (IsDataTextFile(destination.FileName)))
                            {

                                if (destination.DriveType != DestinationDriveType.eCDR_DVDR)
                                {
                                    try
                                    {
                                        Directory.CreateDirectory(destination.Path);
                                        File.Copy(DataUtils.TempFileName, destination.FileName, true);
                                        IsExported = true;
                                    }
                                    catch (Exception ex)
                                    {
                                        _myLogger.FatalFormat("[CExporter]  ExportPOS. Create Directory and Copy File Exception: {0}.", ex.Message);
                                        IsExported = false;
                                    }
                                }

                                // IsAllSuccess ends up as the result of the last data file handled
                                // in this loop.
                                IsAllSuccess = IsExported;

                            }
                        }

                        // A failed text export queues its message and returns before the audit is
                        // marked successful.
                        if (!IsAllSuccess && ExportType == eExportType.eEXPORT_TXT)
                        {
                            _errorMessagesForMultipleExporting.Add(new Tuple<string, string>(playback.CameraAndDigitalPresetName, Languages.GetLanString("IDS_FAILED_EXPORT_DESTINATIONS")));
                            string failedMessage = Languages.GetLanString("IDS_FAILED_EXPORT_DESTINATIONS");
                            OnExportStatusChangedEvent(failedMessage);
                            _myLogger.InfoFormat("[CExporter]  ExportPOS. Failed export destinations: {0}.", failedMessage);
                            return;
                        }
                        CurrentExportAudit.ExportSuccess = true;
                    }
                }
            }
        }

        /// <summary>
        /// For stitched MJP or MP4 playbacks, writes the segment list once to a temp file and
        /// copies it beside each destination's temp file with the .stitched.txt suffix, adding disc
        /// copies to the burn list.
        /// </summary>
        private void ExportStitchedInfo(CPlayback playback)
        {
            if (!playback.IsStitchedPlayback || (ExportType != eExportType.eEXPORT_MJP && ExportType != eExportType.eEXPORT_MP4))
            {
                return;
            }

            // The shared temp file is deleted at the end whether or not the copies worked, and a
            // delete error is ignored.
            string tempFilename = Path.GetTempFileName();

            if (GenerateStitchedPlaybackInfoFile(playback, tempFilename))
            {
                for (int i = 0; i < SelectedDestinations.Count; i++)
                {
                    try
                    {
                        // ChangeExtension replaces only the last extension: "C:\x\a.mjp" becomes
                        // "C:\x\a.stitched.txt".
                        string uncFilename = Path.ChangeExtension(SelectedDestinations[i].TempFilename, STITCHED_INFO_FILE_EXTENSION);
                        File.Copy(tempFilename, uncFilename, true);

                        string dvdFilename;
                        if (SelectedDestinations[i].DriveType == DestinationDriveType.eCDR_DVDR)
                        {
                            dvdFilename = Path.ChangeExtension(SelectedDestinations[i].FileName, STITCHED_INFO_FILE_EXTENSION);
                            var dest = new CDestination
                            {
                                TempFilename = uncFilename,
                                FileName = dvdFilename
                            };
                            MultiCDDests[GetDrivePart(dest.FileName)].Add(dest);
                        }
                        else
                        {
                            dvdFilename = uncFilename;
                        }
                        // The disc name, or the local file path, is recorded in the audit; a
                        // failed copy for one destination is logged and the loop continues.
                        CurrentExportAudit.AddToExportedFileLocations(dvdFilename);
                    }
                    catch (Exception ex)
                    {
                        _myLogger.FatalFormat("[CExporter]  ExportStitchedInfo. Copy File Exception: {0}.", ex.Message);
                    }
                }
            }

            try
            {
                File.Delete(tempFilename);
            }
            catch { }
        }

        /// <summary>
        /// Add playback's notes to export destinations.
        /// </summary>
        private void ExportNotes(CPlayback playback)
        {
            if (string.IsNullOrEmpty(playback.Notes))
            {
                return;
            }
            var tempFilename = "";
            try
            {
                // The notes are written once to a temp file and then copied per destination with
                // the .notes.txt suffix.
                tempFilename = Path.GetTempFileName();
                using (StreamWriter writer = new StreamWriter(tempFilename))
                {
                    writer.Write(playback.Notes);
                }
                for (int i = 0; i < SelectedDestinations.Count; i++)
                {
                    var notesTempFilename = Path.ChangeExtension(SelectedDestinations[i].TempFilename, NOTES_FILE_EXTENSION);
                    File.Copy(tempFilename, notesTempFilename, true);

                    var notesFilename = "";
                    if (SelectedDestinations[i].DriveType == DestinationDriveType.eCDR_DVDR)
                    {
                        notesFilename = Path.ChangeExtension(SelectedDestinations[i].FileName, NOTES_FILE_EXTENSION);
                        var dest = new CDestination
                        {
                            TempFilename = notesTempFilename,
                            FileName = notesFilename
                        };
                        // Disc copies join the drive's burn list; the lookup by drive part assumes
                        // that SetBurnerDestination has already created that drive's entry.
                        MultiCDDests[GetDrivePart(dest.FileName)].Add(dest);
                    }
                    else
                    {
                        notesFilename = notesTempFilename;
                    }
                    CurrentExportAudit.AddToExportedFileLocations(notesFilename);
                }
            }
            catch (Exception)
            {
                // ignore errors
            }
            if (!string.IsNullOrEmpty(tempFilename))
            {
                try
                {
                    File.Delete(tempFilename);
                }
                catch { }
            }
        }

        /// <summary>
        /// Writes one playback's main file to each selected destination (a disc destination's temp
        /// file, burned later). Stills are taken from the player's current frame here and now; a
        /// data-only export was already written by ExportPOS; video and audio are exported by the
        /// player, which reports to the status form and ends with its ExportEnded event. The
        /// playback is done when _exportCompleteSign is set: by FinishMainFile, or for a failed or
        /// cancelled player export by ExportStatusForm_ExportFinishedEvent.
        /// </summary>
        private void ExportMainFile(CPlayback playback, bool multipleExporting, bool zoomed, string digitalPresetSourceInfo)
        {
            // Only the first playback of a run updates the destination caches and raises
            // ExportStartedEvent.
            if (IsFirstExport)
            {
                IsFirstExport = false;
                UpdateSelectedDestinations();
                OnExportStartedEvent();
            }
            // Data text files were written by ExportPOS; the player writes the media files only.
            List<CDestination> mediaDestinations = SelectedDestinations.Where(d => !IsDataTextFile(d.FileName)).ToList();
            // A text export was already written by ExportPOS, so its outcome comes from
            // IsAllSuccess; a playback whose destinations are all data files finishes as a
            // success.
            if (ExportType == eExportType.eEXPORT_TXT || mediaDestinations.Count == 0)
            {
                FinishMainFile(ExportType != eExportType.eEXPORT_TXT || IsAllSuccess);
                return;
            }
            if ((ExportType == eExportType.eEXPORT_JPEG) || (ExportType == eExportType.eEXPORT_BMP))
            {
                bool success = true;
                foreach (CDestination dest in mediaDestinations)
                {
                    // Each still is taken from the player's current frame, with the dialog's JPEG
                    // quality, overlay choice and zoom.
                    bool saved = (ExportType == eExportType.eEXPORT_JPEG)
                        ? Player.ExportJPG(dest.TempFilename, DestChooser.JPGQuality, AddBurnedInOsd, zoomed, true)
                        : Player.ExportBMP(dest.TempFilename, AddBurnedInOsd, zoomed, true);
                    if (saved && isImageExportWithEmbeddedPOS && File.Exists(DataUtils.TempFileName))
                    {
                        EmbedPOSDataIntoImage(dest.TempFilename, DataUtils.TempFileName, out bool overFlow);
                    }
                    // One failed save marks the whole playback as failed, but the remaining
                    // destinations are still saved.
                    success &= saved;
                }
                FinishMainFile(success);
                return;
            }

            ExportStatusForm.ExportingDestinations = mediaDestinations;
            ExportStatusForm.Burner = IsWithCDExport ? Burner : null;
            // Removing before adding keeps one subscription across playbacks, because removing a
            // handler that is not subscribed does nothing.
            ExportStatusForm.ExportFinishedEvent -= ExportStatusForm_ExportFinishedEvent;
            ExportStatusForm.ExportFinishedEvent += ExportStatusForm_ExportFinishedEvent;
            ExportStatusForm.ExportProgressChangedEvent -= ExportStatusForm_ExportProgressChangedEvent;
            ExportStatusForm.ExportProgressChangedEvent += ExportStatusForm_ExportProgressChangedEvent;
            ExportStatusForm.InitExportStatus();
            // Player_ExportEnded unsubscribes itself, so this adds one handler per export.
            Player.ExportEnded += Player_ExportEnded;

            // The data kind is passed in the player's own enum; Unknown, None and POS all become
            // POS.
            EnumDataExportType dataType = dataExportType == DataExportType.Garbenia ? EnumDataExportType.eDataExportGarbenia
                : dataExportType == DataExportType.ANPR ? EnumDataExportType.eDataExportANPR : EnumDataExportType.eDataExportPOS;
            // Embedded data travels with the video as the .cfg file ExportPOS prepared.
            string posDataFile = (DataUtils.IsEmbedded && File.Exists(DataUtils.TempFileName)) ? DataUtils.TempFileName : string.Empty;
            _myLogger.InfoFormat("[CExporter]  ExportMainFile. Camera: {0}, Start: {1}, End: {2}, Files: {3}.", playback.CameraName, StartTime, EndTime, mediaDestinations.Count);
            // The player gets the status form's window handle, the temp file names, the time
            // bounds and options, with the overlay and mosaic passed as 1 or 0.
            Player.Export(ExportStatusForm.Handle.ToInt32(), ExportType, mediaDestinations.Select(d => d.TempFilename).ToArray(), StartTime, EndTime,
                AudioChannel, posDataFile, ExportRapidStream, digitalPresetSourceInfo, dataType, AddBurnedInOsd ? 1 : 0, AddMosaic ? 1 : 0);
        }

        /// <summary>
        /// Called when the player's export ends. On success it finishes the playback; the failure
        /// path is left to the status form's event.
        /// </summary>
        private void Player_ExportEnded()
        {
            Player.ExportEnded -= Player_ExportEnded;
            // A failed, cancelled or oversized export is ended by ExportStatusForm_ExportFinishedEvent.
            if (!(ExportStatusForm.IsCancelled || ExportStatusForm.IsCancelledByUser || ExportStatusForm.IsFailed || ExportStatusForm.DiskSpaceNotEnough || ExportStatusForm.BurningDriveEmpty))
            {
                FinishMainFile(true);
            }
        }

        /// <summary>
        /// Ends one playback's export. After the last playback the discs are burned (one per
        /// drive, holding every playback's files) and the exports queued on the server are sent.
        /// </summary>
        private void FinishMainFile(bool exported)
        {
            // Counts this playback as finished whatever the outcome.
            ExportTasksFinishedTimes++;
            // With 3 playbacks, the third call gives a count of 3 and so is the last task.
            bool lastTask = ExportTasksFinishedTimes >= ExportPlaybackObjects.Count;
            if (exported)
            {
                // Files to include are copied only into successful non-disc destinations.
                HandleIncludePaths(SelectedDestinations);
                if (IsWithCDExport && lastTask && MultiCDDests.Count > 0)
                {
                    _isBurningCdDvd = true;
                    // The burn's result replaces the export result, so a failed burn makes the
                    // last task a failure.
                    exported = BurnCDDests(MultiCDDests, true);
                    _isBurningCdDvd = false;
                }
            }
            IsExported = exported;
            // IsAllSuccess reflects the latest playback only.
            IsAllSuccess = exported;
            if (CurrentExportAudit != null)
            {
                CurrentExportAudit.ExportSuccess = exported;
            }
            OnExportProgressChangedEvent(100, ExportTasksFinishedTimes, ExportPlaybackObjects.Count);
            // Server-side exports are queued only after a successful last playback.
            if (exported && lastTask)
            {
                HandleServerExport();
            }
            // Set last, so that DoExport resumes only after the burn and the server requests are
            // done.
            _exportCompleteSign = true;
        }

        /// <summary>
        /// On a cancel, failure, full disk or empty burning drive, copies the form's flags and
        /// releases DoExport's wait; in any other case it does nothing and Player_ExportEnded
        /// finishes.
        /// </summary>
        private void ExportStatusForm_ExportFinishedEvent()
        {
            if (ExportStatusForm.IsCancelled || ExportStatusForm.IsCancelledByUser || ExportStatusForm.IsFailed || ExportStatusForm.DiskSpaceNotEnough || ExportStatusForm.BurningDriveEmpty)
            {
                IsCancelled = ExportStatusForm.IsCancelled;
                IsCancelledByUser = ExportStatusForm.IsCancelledByUser;
                IsDiskSpaceNotEnough = ExportStatusForm.DiskSpaceNotEnough;
                IsAnyExportDestinationFAT32 = ExportStatusForm.IsAnyExportDestinationFAT32;
                // An empty burning drive counts only when this run has a disc destination.
                IsCdDvdDriveEmpty = IsWithCDExport && ExportStatusForm.BurningDriveEmpty;
                IsFailed = ExportStatusForm.IsFailed;
                _exportCompleteSign = true;
                if (ExportStatusForm.IsFailed)
                {
                    OnExportStatusChangedEvent("Export Failed");
                }
            }
        }

        private void ExportStatusForm_ExportProgressChangedEvent(int progress)
        {
            OnExportProgressChangedEvent(progress, ExportTasksFinishedTimes, ExportPlaybackObjects.Count);
        }

        /// <summary>
        /// Stores the current playback's destinations as the selection cache and restores each
        /// one's unaltered path. The remote cache becomes null when no remote destinations were
        /// chosen.
        /// </summary>
        private void UpdateSelectedDestinations()
        {
            // The list object itself is stored, so the Path changes below also change
            // SelectedDestinations.
            RunningPlaybacksManager.SelectedDestinationsCache = SelectedDestinations;
            
            if (RunningPlaybacksManager.SelectedDestinationsCache != null)
            {
                foreach (CDestination dest in RunningPlaybacksManager.SelectedDestinationsCache)
                {
                    if (dest.UnalteredPath.Length > 0)
                    {
                        dest.Path = dest.UnalteredPath;
                    }
                }
            }
            RunningPlaybacksManager.SelectedRemoteDestinationsCache = DestChooser.SelectedRemoteDestinations;
            if ((RunningPlaybacksManager.SelectedRemoteDestinationsCache != null) && (RunningPlaybacksManager.SelectedRemoteDestinationsCache.Count == 0))
            {
                RunningPlaybacksManager.SelectedRemoteDestinationsCache = null;
            }
        }

        /// <summary>
        /// Looks up the camera's priority channel name by camera number; an empty name is replaced
        /// by the localized "disabled" label.
        /// </summary>
        private string GetPriorityChannelName(CServer oServ, int nCam)
        {
            string defaultAudChan = oServ.PriorityAudioChannels[nCam];
            if (string.IsNullOrEmpty(defaultAudChan))
            {
                defaultAudChan = Languages.GetLanString("IDS_DISABLED");
            }
            return defaultAudChan;
        }

        /// <summary>
        /// Returns the index of the server audio channel whose name matches the camera's priority
        /// channel name, ignoring case, or -1. Priority "Mic 1" with names "Lobby" and "mic 1"
        /// gives 1.
        /// </summary>
        private int GetPriorityAudioChan(int nCam, CServer oServ)
        {
            string defaultAudChan = GetPriorityChannelName(oServ, nCam);
            if (string.IsNullOrEmpty(defaultAudChan))
            {
                defaultAudChan = Languages.GetLanString("IDS_DISABLED");
            }

            //See if an audio channel with this name actually exists on this server

            for (int j = 0; j < oServ.AudioChannelCount; j++)
            {
                string audName = oServ.AudioNames[j];
                if (!string.IsNullOrEmpty(audName) && (String.Compare(audName, defaultAudChan, true) == 0))
                {
                    return j;
                }
            }

            return -1;
        }

        /// <summary>
        /// Copies each destination's include files, a semicolon-separated list without empty
        /// entries, into the destination folder. The DvPlayer path is appended first when the
        /// setting is on and the player is installed.
        /// </summary>
        private void HandleIncludePaths(List<TelreRex.CDestination> cSelectedDestinations)
        {
            foreach (CDestination dest in cSelectedDestinations)
            {
                if ((bool)SettingsManager.GetSettingInstance<DestinationsSettings>().AlwaysIncludeDvPlayer && DvPlayerInstallationInfo.IsDvPlayerInstalled)
                {
                    dest.IncludeFilePaths += DvPlayerInstallationInfo.DvPlayerPath;
                }
                string[] includes = dest.IncludeFilePaths.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                if (includes.Length == 0)
                {
                    continue;
                }
                // Disc destinations are skipped here; a failed copy is logged and the other files
                // are still copied.
                if (dest.DriveType != TelreRex.DestinationDriveType.eCDR_DVDR)
                {
                    for (int k = 0; k < includes.Length; k++)
                    {
                        string newFile = Path.Combine(dest.Path, StripPath(includes[k]));
                        try
                        {
                            File.Copy(includes[k], newFile, true);
                        }
                        catch (Exception ex)
                        {
                            _myLogger.FatalFormat("[CExporter]  HandleIncludePaths. Copy File Exception: {0}.", ex.Message);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Returns the text after the last backslash, so "C:\a\b.exe" gives "b.exe"; with no
        /// backslash, LastIndexOf gives -1 and the whole string is returned.
        /// </summary>
        private string StripPath(string sFileName)
        {
            return sFileName.Substring(sFileName.LastIndexOf("\\") + 1);
        }
        /// <summary>
        /// Appends a destination to its drive's list. When the lookup throws for a missing key, an
        /// empty list is added; the finally block then looks the list up again and appends the
        /// destination in both cases.
        /// </summary>
        private void AddCDDest(Dictionary<string, List<CDestination>> colDest, CDestination oDest)
        {
            string DrivePart = GetDrivePart(oDest.FileName);
            List<CDestination> Dests;
            try
            {
                Dests = colDest[DrivePart];
            }
            catch
            {
                Dests = new List<CDestination>();
                colDest.Add(DrivePart, Dests);
            }
            finally
            {
                Dests = colDest[DrivePart];
                Dests.Add(oDest);
            }
        }

        /// <summary>
        /// Builds a server-side file name "name-camera(server)ext" with the characters \ / : * ?
        /// &lt; &gt; | and a doubled single quote replaced by "-". For example "export.mjp", camera
        /// "Door", server "Site:1" give "export-Door(Site-1).mjp".
        /// </summary>
        private void PrepareRemoteExportFileNames(CDestination dest, CPlayback playback)
        {
            string ext = GetExtPart(dest.FileName);
            string path = dest.Path;
            string fileName = !string.IsNullOrEmpty(dest.UnalteredFileName) ? dest.UnalteredFileName : dest.FileName;
            string name = GetNamePart(fileName);

            string serverName = playback.Server.Description;
            serverName = serverName.Replace("\\", "-").Replace("/", "-").Replace(":", "-").Replace("*", "-").Replace("?", "-").Replace("''", "-").Replace("<", "-").Replace(">", "-").Replace("|", "-");

            string cameraName = playback.CameraName;
            if (playback.IsDigitalPreset)
            {
                CDigitalPTZ preset = playback.Server.GetDigitalPTZPreset(playback.CameraNumber, playback.DigitalPresetNo);
                if (preset != null)
                {
                    // A digital preset adds its description to the camera name when the server
                    // knows the preset.
                    cameraName = cameraName + " " + preset.Description;
                }
            }
            cameraName = cameraName.Replace("\\", "-").Replace("/", "-").Replace(":", "-").Replace("*", "-").Replace("?", "-").Replace("''", "-").Replace("<", "-").Replace(">", "-").Replace("|", "-");

            string newFileName;
            // Multiple or data exports put the file into the destination path, adding a trailing
            // backslash when needed; otherwise it goes into the folder of the original file name.
            if (IsMultipleExport || DestChooser.WithData)
            {
                newFileName = (path.EndsWith("\\") ? path : (path + "\\")) + string.Format("{0}-{1}({2})", name, cameraName, serverName);
            }
            else
            {
                newFileName = GetPathPart(fileName) + string.Format("{0}-{1}({2})", name, cameraName, serverName);
            }
            newFileName = newFileName + ext;
            dest.FileName = newFileName;
        }

        /// <summary>
        /// Sets the destination's final and temp file names for one playback and creates the target
        /// folder. Returns false when deleting an existing file or creating the folder fails.
        /// </summary>
        private bool PrepareExportFilenames(CDestination oDest, CPlayback playback, bool isMultiPlaybacks)
        {
            string ext = GetExtPart(oDest.FileName);
            string path = oDest.Path;
            string fileName = !string.IsNullOrEmpty(oDest.UnalteredFileName) ? oDest.UnalteredFileName : oDest.FileName;
            string name = GetNamePart(fileName);

            string newFileName;
            int iPadVal = 0;
            bool result = true;

            if (isMultiPlaybacks)
            {
                // Several playbacks give "path\name - default frame name" built from the unaltered
                // name, so that each playback gets its own file.
                newFileName = (path.EndsWith("\\") ? path : (path + "\\")) + string.Format("{0} - {1}", name, FilenameHelper.GenerateDefaultFrameFilename(playback));
            }
            else
            {
                newFileName = GetPathPart(fileName) + GetNamePart(fileName);
            }

            string sTestFile;
            do
            {
                // Later passes would add "(n)" before the extension, for example "clip(1).mjp".
                if (iPadVal > 0) { sTestFile = newFileName + "(" + iPadVal.ToString() + ")"; }
                else { sTestFile = newFileName; }
                sTestFile = sTestFile + ext;
                iPadVal++;

                if (oDest.DriveType != DestinationDriveType.eCDR_DVDR)
                {
                    if (!IsDuplicatedFilesChecked)
                    {
                        // The first existing file found before any overwrite decision switches the
                        // run to overwrite mode, and it is deleted below.
                        if (File.Exists(sTestFile))
                        {
                            IsOverwriteDuplicatedFiles = true;
                            IsDuplicatedFilesChecked = true;
                        }
                    }
                    if (IsOverwriteDuplicatedFiles)
                    {
                        if (File.Exists(sTestFile))
                        {
                            try
                            {
                                File.Delete(sTestFile);
                            }
                            catch (Exception ex)
                            {
                                _myLogger.FatalFormat("[CExporter]  Prepare Export Filenames. Delete File Error: {0}.", ex.Message);
                                result = false;
                            }
                        }
                    }
                }

            }

            while (!(IsOverwriteDuplicatedFiles | !File.Exists(sTestFile) | (oDest.DriveType == DestinationDriveType.eCDR_DVDR)));

            oDest.FileName = sTestFile;
            if (oDest.DriveType != DestinationDriveType.eCDR_DVDR)
            {
                // Non-disc exports are written straight to their final name.
                oDest.TempFilename = oDest.FileName;
            }
            else
            {
                // Save to temporary file to burn to disk.
                oDest.TempFilename = (ExportType == eExportType.eEXPORT_MP4) ?
                    Path.ChangeExtension(Path.GetTempFileName(), "mp4") :
                    Path.GetTempFileName();
            }
            string sPath = GetPathPart(sTestFile);

            // Missing folders are created only for non-disc destinations; a failure is logged and
            // makes the result false.
            if (!string.IsNullOrEmpty(sPath) && !Directory.Exists(sPath) && (oDest.DriveType != DestinationDriveType.eCDR_DVDR))
            {
                try
                {
                    Directory.CreateDirectory(sPath);
                }
                catch (Exception ex)
                {
                    _myLogger.FatalFormat("[CExporter]  Prepare Export Filenames. Create Directory Exception: {0}.", ex.Message);
                    result = false;
                }
            }

            return result;
        }
        /// <summary>
        /// Text before the first backslash, so "E:\a\b.mjp" gives "E:". The name must contain a
        /// backslash, or Substring throws ArgumentOutOfRangeException.
        /// </summary>
        private string GetDrivePart(string s)
        {
            return s.Substring(0, s.IndexOf("\\"));
        }
        /// <summary>
        /// The file name without its folder, with the extension text removed; "C:\x\clip.v1.mjp"
        /// gives "clip.v1".
        /// </summary>
        private string GetNamePart(string s)
        {
            return StripPath(s).Replace(GetExtPart(s), "");
        }
        /// <summary>
        /// Text from the last dot on, so "clip.v1.mjp" gives ".mjp". A name without a dot makes
        /// Substring throw.
        /// </summary>
        private string GetExtPart(string s)
        {
            return s.Substring(s.LastIndexOf("."));
        }
        /// <summary>
        /// The folder including its trailing backslash, so "C:\x\a.mjp" gives "C:\x\"; a name
        /// without a backslash gives an empty string.
        /// </summary>
        private string GetPathPart(string s)
        {
            return s.Substring(0, s.LastIndexOf("\\") + 1);
        }

        /// <summary>
        /// Sends one server-local export request per playback to its server, skipping playbacks
        /// that already have queued errors. Returns true when every playback either got an ExportID
        /// back or was skipped.
        /// </summary>
        private bool ProcessServerLocalExports()
        {
            bool result = false;
            CRequest hReq = null;
            Parser Parse = null;
            List<String> exportIDs = null;
            var dests = DestChooser.SelectedRemoteDestinations;
            if (dests.Count > 0)
            {
                exportIDs = new List<String>();

                int ignoreCounts = 0;
                foreach (CPlayback oPlayback in ExportPlaybackObjects)
                {
                    // Ignore the playbacks that have logon errors, to avoid asking about the same error again and again.
                    var anyPlaybackIsConflict = _errorMessagesForMultipleExporting.Any(m => string.Compare(m.Item1, oPlayback.CameraAndDigitalPresetName, true) == 0);
                    // With 3 playbacks, 1 skipped and 2 returned IDs, 2 + 1 equals 3 and the
                    // result is true.
                    if (anyPlaybackIsConflict)
                    {
                        ignoreCounts++;
                        continue;
                    }

                    hReq = new CRequest();
                    hReq.ServerCommand = eCommand.eExportCommand;
                    hReq.AddParam("Operation", "ServerLocalExport");
                    hReq.AddParam("Username", oPlayback.Server.LoggedOnUser.UserName);
                    hReq.AddParam("LoginSessionID", oPlayback.Server.LoginSessionID);
                    hReq.AddParam("Device", "CLIENT");

                    // Camera numbers are sent one-based, and camera-specific values take the form
                    // "camera:value", such as "2:0" for camera index 1 and audio item 0.
                    hReq.AddParam("ExportType", ((int)ExportType).ToString());
                    hReq.AddParam("JPGQuality", DestChooser.JPGQuality.ToString());
                    hReq.AddParam("CameraNumber", (oPlayback.CameraNumber + 1).ToString());
                    hReq.AddParam("AudioChannel", (oPlayback.CameraNumber + 1).ToString() + ":" + DestChooser.GetExportAudioChannel(oPlayback.Id.ToString()).ToString());
                    hReq.AddParam("IsImageWithZoom", IsImageZoomed.ToString());
                    hReq.AddParam("DigitalPresetSourceInfo", (oPlayback.IsDigitalPreset ? (string.IsNullOrEmpty(oPlayback.DigitalPresetSourceInfo) ? string.Empty : oPlayback.DigitalPresetSourceInfo) : string.Empty));
                    hReq.AddParam("OverlayTextType", AddBurnedInOsd ? "1" : "0");

                    hReq.AddParam("POSDataColumnMaskHiRes", "223");
                    hReq.AddParam("POSDataColumnMaskLoRes", "79");

                    // Null when HandleServerExport found that no audit is required; the audit
                    // fields are then left out.
                    var audit = CurrentExportAudit;
                    if (audit != null)
                    {
                        hReq.AddParam("ExportAuditLogon", audit.Logon);
                        hReq.AddParam("ExportAuditOperatorName", audit.OperatorName);
                        hReq.AddParam("ExportAuditDescription", audit.ExportDescription);
                        hReq.AddParam("ExportAuditGenericField1", audit.get_GenericField(0));
                        hReq.AddParam("ExportAuditGenericField2", audit.get_GenericField(1));
                        hReq.AddParam("ExportAuditGenericField3", audit.get_GenericField(2));
                        hReq.AddParam("ExportAuditGenericField4", audit.get_GenericField(3));
                        hReq.AddParam("ExportAuditCaseNumber", audit.CaseNumber);
                    }
                    // Audio uses the dialog's pre and post times, a marked range uses its marker
                    // times, and otherwise the footage's actual bounds are sent.
                    if (ExportType == eExportType.eEXPORT_AUDIO)
                    {
                        hReq.AddParam("StartTime", (oPlayback.CameraNumber + 1) + ":" + CGlobals.FormatDateTime(DestChooser.PreTime, true));
                        hReq.AddParam("EndTime", (oPlayback.CameraNumber + 1) + ":" + CGlobals.FormatDateTime(DestChooser.PostTime, true));
                    }
                    else if (oPlayback.RangeFramesCount > 0)
                    {
                        hReq.AddParam("StartTime", (oPlayback.CameraNumber + 1) + ":" + CGlobals.FormatDateTime(oPlayback.MarkerStartFrameTimestamp, true));
                        hReq.AddParam("EndTime", (oPlayback.CameraNumber + 1) + ":" + CGlobals.FormatDateTime(oPlayback.MarkerEndFrameTimestamp, true));
                    }
                     else
                     {
                        hReq.AddParam("StartTime", (oPlayback.CameraNumber + 1) + ":" + CGlobals.FormatDateTime(oPlayback.ActualStartTime, true));
                        hReq.AddParam("EndTime", (oPlayback.CameraNumber + 1) + ":" + CGlobals.FormatDateTime(oPlayback.ActualEndTime, true));
                     }
                    hReq.AddParam("CueTime", CGlobals.FormatDateTime(((CannedFeed)oPlayback.Player).FrameDateStamp, true));

                    // The data file is generated again here for each playback, so that its bytes
                    // and time bounds can travel with the request.
                    if (oPlayback.HasData())
                    {
                        if ((ExportType == eExportType.eEXPORT_TXT) || (DestChooser.WithData))
                        {
                             DataUtils.Initialize(Registry.CurrentUser, "Software\\ZENLELIX Tech\\Vigil Client");
                             // When neither condition holds, the data source left from earlier
                             // steps is used.
                             if (IsWithPOSDataEmbeded || ExportType == eExportType.eEXPORT_TXT)
                             {
                                  DataUtils.DataSource = dataExportType == DataExportType.POS 
                                      ? oPlayback.GetExportPOSDataSource(false) 
                                      : dataExportType == DataExportType.ANPR ? oPlayback.GetExportANPRDataSource() : oPlayback.GetExportGarbeniaDataSource();
                             }

                            ATLCANNEDFEEDCLIENTLib.tagDataExportType destType;
                            switch (dataExportType)
                            {
                                case DataExportType.Garbenia:
                                    destType = ATLCANNEDFEEDCLIENTLib.tagDataExportType.eDataExportGarbenia;
                                    break;
                                case DataExportType.ANPR:
                                    destType = ATLCANNEDFEEDCLIENTLib.tagDataExportType.eDataExportANPR;
                                    break;

                                default:
                                    destType = ATLCANNEDFEEDCLIENTLib.tagDataExportType.eDataExportPOS;
                                    break;
                            }
                            hReq.AddParam("DataExportType", ((int)destType).ToString());
                            bool isImageExportWithEmbeddedPOS = DestChooser.Embedded && ((ExportType == eExportType.eEXPORT_BMP) || (ExportType == eExportType.eEXPORT_JPEG));
                            DataUtils.IsEmbedded = DestChooser.Embedded && !isImageExportWithEmbeddedPOS && (ExportType != eExportType.eEXPORT_MP4);
                            if (DestChooser.WithAllData)
                            {
                                string frameStamp = (ExportType == eExportType.eEXPORT_TXT) ? string.Empty : oPlayback.Player.FrameDateStamp;
                                DataUtils.GenerateDataExportFileAll(frameStamp, false, dataExportType);
                                // With all data, the time bounds are the first and last row
                                // timestamps.
                                hReq.AddParam("POSStartTime", CGlobals.FormatDateTime(DataUtils.DataSource.GetItemTimestamp(0), true));
                                hReq.AddParam("POSEndTime", CGlobals.FormatDateTime(DataUtils.DataSource.GetItemTimestamp(DataUtils.DataSource.RowCount - 1), true));
                            }
                            else
                            {
                                if (DestChooser.WithDataReceiptOnly)
                                {
                                    string frameStamp = (ExportType == eExportType.eEXPORT_TXT) ? string.Empty : oPlayback.Player.FrameDateStamp;
                                    DataUtils.GenerateDataExportFileReceipt(DestChooser.DataReceiptNo, frameStamp, false, dataExportType);
                                    DateTime ts1, ts2;
                                    // The receipt's start and end times are sent only when the
                                    // receipt is found.
                                    if (((CPOSDisplay)DataUtils.DataSource).GetReceiptTimestamps(DestChooser.DataReceiptNo, out ts1, out ts2))
                                    {
                                        hReq.AddParam("POSStartTime", CGlobals.FormatDateTime(ts1, true));
                                        hReq.AddParam("POSEndTime", CGlobals.FormatDateTime(ts2, true));
                                    }
                                }
                                else
                                {
                                    bool foundFirstItemInPostData = false;
                                    string frameStamp = (ExportType == eExportType.eEXPORT_TXT) ? string.Empty : oPlayback.Player.FrameDateStamp;
                                    DataUtils.GenerateDataExportFileRange(DestChooser.PreTime.ToString(), DestChooser.PostTime.ToString(), frameStamp, ref foundFirstItemInPostData, dataExportType);
                                    hReq.AddParam("POSStartTime", CGlobals.FormatDateTime(DestChooser.PreTime, true));
                                    hReq.AddParam("POSEndTime", CGlobals.FormatDateTime(DestChooser.PostTime, true));
                                }
                            }

                            // The whole data file is read and sent as Base64, prefixed with the
                            // camera number; 3 bytes become 4 Base64 characters. An empty file
                            // sends nothing.
                            string path = DataUtils.TempFileName;
                            if (path.Length > 0)
                            {
                                FileStream data;
                                byte[] dataBytes;
                                data = new FileStream(path, FileMode.Open, FileAccess.Read);
                                try
                                {
                                    if (data.Length > 0)
                                    {
                                        dataBytes = new byte[data.Length];
                                        if (data.Read(dataBytes, 0, (int)data.Length) > 0)
                                        {
                                            hReq.AddParam("POSData", (oPlayback.CameraNumber + 1) + ":" + Convert.ToBase64String(dataBytes));
                                            hReq.AddParam("POSDataEmbedded", (oPlayback.CameraNumber + 1) + ":" + DestChooser.Embedded.ToString());
                                        }
                                    }
                                }
                                finally
                                {
                                    if (data != null) ((IDisposable)data).Dispose();
                                }
                            }
                        }
                    }

                    // Each non-cloud destination adds a Destination and a FileName parameter; a
                    // clone is renamed so that the dialog's own destination keeps its name.
                    foreach (CDestination dest in dests)
                    {
                        if (dest.DestType != DestinationType.dtCloud)
                        {
                            CDestination transferredDest = dest.Clone();
                            PrepareRemoteExportFileNames(transferredDest, oPlayback);
                            hReq.AddParam("Destination", transferredDest.Name);
                            hReq.AddParam("FileName", (oPlayback.CameraNumber + 1) + ":" + transferredDest.FileName);
                        }
                    }
                    
                    // An empty ExportID in the reply means the server did not queue this playback.
                    Parse = oPlayback.Server.SendRequest(hReq, false, 0, false);
                    if (Parse.Field("ExportID", "").Length > 0)
                    {
                        exportIDs.Add(Parse.Field("ExportID", ""));
                    }
                }
                result = exportIDs.Count + ignoreCounts == ExportPlaybackObjects.Count;
                _myLogger.InfoFormat("[CExporter]  Process Server Local Exports. Export Count: {0},  Ingnore Count: {1}, Playbacks Count: {2}.", exportIDs.Count, ignoreCounts, ExportPlaybackObjects.Count);
            }
            return result;
        }

        /// <summary>
        /// Queues the server-side exports and shows the server export dialog on success, or raises
        /// a failure status.
        /// </summary>
        private void HandleServerExport()
        {
            if (IsHasServerLocalExports)
            {
                // Uses the driver from the latest InitializeAudit; when no audit is required,
                // CurrentExportAudit is cleared so that the requests carry no audit fields.
                if (!RemoteExportAuditDriver.AuditRequired())
                {
                    CurrentExportAudit = null;
                }

                if (ProcessServerLocalExports())
                {
                    using (var frmS = new frmServerLocalExport())
                    {
                        frmS.PrepareToShow(Server);
                        frmS.ShowDialog();
                    }
                    IsServerLocalExported = true;
                }
                else
                {
                    IsServerLocalExported = false;
                    string failedMessage = Languages.GetLanString("IDS_FAILED_QUEUE_SERVER_EXPORT");
                    _myLogger.InfoFormat("[CExporter]  Player_ExportEnded. Failed Message: {0}", failedMessage);
                    OnExportStatusChangedEvent(failedMessage);
                }
            }
        }

        /// <summary>
        /// Burns each drive's list in turn after confirming the recorder and media. The result is
        /// that of the last list that was burned, false if none was, and an unusable recorder stops
        /// all later drives.
        /// </summary>
        private bool BurnCDDests(Dictionary<string, List<CDestination>> colDests, bool isShowMessage = false)
        {
            bool result = false;
            foreach (List<CDestination> colDest in colDests.Values)
            {
                if (Burner == null)
                {
                    Burner = new CCD_DVDBurner();
                }
                if ((colDest != null) && (colDest.Count > 0))
                {
                    bool isBurn = false;
                    string tempPath = colDest.FirstOrDefault().RootPath;
                    if (!string.IsNullOrEmpty(tempPath))
                    {
                        Burner.SetRecorder(tempPath);
                        _myLogger.InfoFormat("[CExporter]  BurnCDDests, Burner.SetRecorder: {0}", tempPath);
                    }
                    if (Burner.RecordersAreAvailable)
                    {
                        bool isMediaReady = IsMediaReady(tempPath) || Burner.IsInsertedMidea;
                        // Cancel ends the wait; the drive is then skipped and the loop moves to
                        // the next one.
                        while (!isMediaReady)
                        {
                            Application.DoEvents();
                            if (VigilMessageBox.Show(Languages.GetLanString("IDS_NO_DISK_IN_DRIVE"), Languages.GetLanString("IDS_MEDIA_CONTROL"), MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.Cancel)
                            {
                                break;
                            }

                            isMediaReady = IsMediaReady(tempPath) || Burner.IsInsertedMidea;
                        }
                        if (isMediaReady)
                        {
                            if (IsMediaReady(tempPath) || Burner.IsWriteableCDDVD || Burner.IsRewriteableCDDVD)
                            {
                                isBurn = true;
                            }
                            else
                            {
                                VigilMessageBox.Show(Languages.GetLanString("IDS_NO_DISK_IN_DRIVE"), Languages.GetLanString("IDS_MEDIA_CONTROL"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }
                    }
                    else
                    {
                        OnExportStatusChangedEvent(Languages.GetLanString("IDS_RECORDER_IS_IN_UNUSABLE_STATE"));
                        VigilMessageBox.Show(Languages.GetLanString("IDS_RECORDER_IS_IN_UNUSABLE_STATE"), Languages.GetLanString("IDS_MEDIA_CONTROL"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        break;
                    }
                    if (isBurn)
                    {
                        result = Burner.InitalizeAndBurn(colDest, "", true, true, false, false, false, -1, false, false);
                    }
                }
            }
            _myLogger.InfoFormat("[CExporter]  BurnCDDests. burn Result: {0}", result);
            return result;
        }

        /// <summary>
        /// DriveInfo throws for a path it cannot treat as a drive, such as an empty string, and
        /// that counts as not ready.
        /// </summary>
        private bool IsMediaReady(string rootPath)
        {
            try
            {
                DriveInfo d = new DriveInfo(rootPath);
                return d.IsReady;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Adds one server audit-log entry per successfully exported playback. The audits must pair
        /// one-to-one with the playbacks, otherwise nothing is logged.
        /// </summary>
        private void ServerAuditLogExports(List<CPlayback> playbacks, List<CExportAudit> audits)
        {
            if (playbacks == null || audits == null || playbacks.Count != audits.Count)
            {
                return;
            }
            for (int i = 0; i < playbacks.Count; i++)
            {
                CExportAudit audit = audits[i];
                if (audit.ExportSuccess)
                {
                    CPlayback playback = playbacks[i];
                    string exportTypeString = "";
                    string exportStartTime = "";
                    string exportEndTime = "";
                    bool isVideoExport = false;
                    bool isPOSExport = false;
                    bool isDataExport = false;
                    switch (ExportType)
                    {
                        case eExportType.eEXPORT_MJP:
                            exportTypeString = "MJP";
                            // Video entries take their times from the audit, which holds each
                            // playback's frame range; stills log only the current frame's time.
                            exportStartTime = audit.StartDate;
                            exportEndTime = audit.EndDate;
                            isVideoExport = true;
                            break;
                        case eExportType.eEXPORT_MP4:
                            exportTypeString = "MP4";
                            exportStartTime = audit.StartDate;
                            exportEndTime = audit.EndDate;
                            isVideoExport = true;
                            break;
                        case eExportType.eEXPORT_BMP:
                            exportTypeString = "BMP";
                            exportStartTime = playback.Player.FrameDateStamp;
                            break;
                        case eExportType.eEXPORT_JPEG:
                            exportTypeString = "JPG";
                            exportStartTime = playback.Player.FrameDateStamp;
                            break;
                        case eExportType.eEXPORT_AUDIO:
                            // The audio case sets isPOSExport, which selects the audio-channel
                            // entry below.
                            isPOSExport = true;
                            break;
                        case eExportType.eEXPORT_TXT:
                            isDataExport = true;
                            if (DestChooser.WithDataReceiptOnly)
                            {
                                DateTime ts1, ts2;
                                if (((CPOSDisplay)DataUtils.DataSource).GetReceiptTimestamps(DestChooser.DataReceiptNo, out ts1, out ts2))
                                {
                                    exportStartTime = CGlobals.FormatDateTime(ts1, true);
                                    exportEndTime = CGlobals.FormatDateTime(ts2, true);
                                }
                            }
                            else
                            {
                                // Data entries use the first and last row times when all data was
                                // exported, otherwise the dialog's pre and post times.
                                exportStartTime = CGlobals.FormatDateTime(DestChooser.WithAllData ? DataUtils.DataSource.GetItemTimestamp(0) : DestChooser.PreTime, true);
                                exportEndTime = CGlobals.FormatDateTime(DestChooser.WithAllData ? DataUtils.DataSource.GetItemTimestamp(DataUtils.DataSource.RowCount - 1) : DestChooser.PostTime, true);
                            }

                            break;
                        default:
                            // Any other export type writes no entry and moves to the next
                            // playback.
                            continue;
                    }

                    string cameraActivityLogEntry;
                    if (isPOSExport)
                    {
                        // The channel is shown one-based, so selected index 0 appears as "Audio
                        // Channel 1".
                        cameraActivityLogEntry = "Export: Audio Channel " + (DestChooser.SelectedAudioChannel + 1) + ", Time: " + CGlobals.FormatDateTime(DestChooser.PreTime, true) + " to " + CGlobals.FormatDateTime(DestChooser.PostTime, true);
                    }
                    else if (isDataExport)
                    {
                        cameraActivityLogEntry = "Export Data: " + exportStartTime + " to " + exportEndTime;
                    }
                    else
                    {
                        // For example "Export: Camera 2, Type: MP4, Time: a to b, With Data: No",
                        // with ", With Audio: Yes" added for video when this playback had an audio
                        // channel.
                        cameraActivityLogEntry = "Export: Camera " + (playback.CameraNumber + 1) + ", Type: " + exportTypeString + ", Time: " +
                                                 exportStartTime + (exportEndTime.Length > 0 ? " to " + exportEndTime : "") + ", With Data: " +
                                                 (DestChooser.WithData ? "Yes" : "No");
                        if (isVideoExport)
                        {
                            bool withAudio = DestChooser.WithAudio && (DestChooser.GetExportAudioChannel(playback.Id.ToString()) >= 0);

                            cameraActivityLogEntry += ", With Audio: " + (withAudio ? "Yes" : "No");
                        }
                    }

                    string category = "User: " + playback.Username + ", Device: CLIENT, Session ID: " + playback.LoginSessionID;
                    
                    playback.Server.AddAuditLogEntry(cameraActivityLogEntry, 0, "", category, 0, "");
                }
            }
        }

        /// <summary>
        /// Writes one block per stitched segment: a numbered title underlined with as many dashes
        /// as it has characters, then the server, camera, optional digital preset and the start and
        /// end times. Returns false for a playback that is not stitched or when any write fails.
        /// </summary>
        public bool GenerateStitchedPlaybackInfoFile(CPlayback playback, string fullFileName)
        {
            if (playback.IsStitchedPlayback)
            {
                try
                {
                    using (StreamWriter sw = new StreamWriter(fullFileName, false))
                    {
                        int index = 1;
                        foreach (CSearchParameters searchParameters in playback.SearchParameters.StitchedPlaybacks)
                        {
                            string title = Languages.GetLanString("IDS_VIDEO_SEGMENT") + " " + index;

                            string content = title + "\r\n" + new string('-', title.Length) + "\r\n\t" +
                                             Languages.GetLanString("IDS_SERVER") + ": " + searchParameters.Server.Description + "\r\n\t" +
                                             Languages.GetLanString("IDS_CAMERA") + ": " + searchParameters.CameraName + "\r\n";

                            if (!string.IsNullOrEmpty(searchParameters.DigitalPresetName))
                            {
                                content += "\t" + Languages.GetLanString("IDS_SINGLE_DIGITAL_PRESET") + ": " + searchParameters.DigitalPresetName + "\r\n";
                            }

                            content += "\t" + Languages.GetLanString("IDS_START_TIME") + ": " + searchParameters.ActualStartTime + "\r\n\t" +
                                       Languages.GetLanString("IDS_END_TIME") + ": " + searchParameters.ActualEndTime + "\r\n";

                            sw.WriteLine(content);
                            index++;
                        }
                    }
                    return true;
                }
                catch
                {
                }
            }
            return false;
        }

        /// <summary>
        /// "a.txt" and "A.TXT" count as data files; "a.notes.txt" and "a.stitched.txt" do not.
        /// </summary>
        private bool IsDataTextFile(string filename)
        {
            return filename.EndsWith(DATA_TEXT_FILE_EXTENSION, StringComparison.OrdinalIgnoreCase) &&
                   !filename.EndsWith(STITCHED_INFO_FILE_EXTENSION, StringComparison.OrdinalIgnoreCase) &&
                   !filename.EndsWith(NOTES_FILE_EXTENSION, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Rebuilds a still image with the data text drawn to its right, using font and size
        /// settings from the registry. Any error leaves the image as it was and is ignored.
        /// </summary>
        private void EmbedPOSDataIntoImage(string imageFile, string posDataFile, out bool overFlow)
        {
            overFlow = false;
            // Defaults: text height is limited to 5000 pixels, the image height to 720, and the
            // font is Courier New at size 20.
            int maxHeight = NoneExceptionConvert.ToInt32WithDefault(Vigil.Core.CRegistry.ReadRegKey(RegistryHive.CurrentUser, "Software\\ZENLELIX Tech\\Vigil Client", "EmbeddedPOSImageMaxHeight", "5000"), 5000);
            string fontName = Vigil.Core.CRegistry.ReadRegKey(RegistryHive.CurrentUser, "Software\\ZENLELIX Tech\\Vigil Client", "EmbeddedPOSImageFontFace", "Courier New");
            int fontSize = NoneExceptionConvert.ToInt32WithDefault(Vigil.Core.CRegistry.ReadRegKey(RegistryHive.CurrentUser, "Software\\ZENLELIX Tech\\Vigil Client", "EmbeddedPOSImageFontSize", "20"), 20);
            int bmapHeight = NoneExceptionConvert.ToInt32WithDefault(Vigil.Core.CRegistry.ReadRegKey(RegistryHive.CurrentUser, "Software\\ZENLELIX Tech\\Vigil Client", "EmbeddedPOSImageBitmapHeight", "720"), 720);
            try
            {
                Bitmap bmNew;
                using (StreamReader sr = new StreamReader(posDataFile))
                {
                    using (Font posDataFont = new Font(fontName, fontSize))
                    {
                        using (Bitmap bm = new Bitmap(imageFile))
                        {
                            using (Graphics g = Graphics.FromImage(bm))
                            {
                                string posData = sr.ReadToEnd();
                                if (string.IsNullOrEmpty(posData))
                                {
                                    // An empty data file leaves the image unchanged.
                                    return;
                                }
                                // A header with the site name and the timestamp of the displayed
                                // frame goes before the data.
                                posData = Languages.GetLanString("IDS_SITE_NAME") + ": " + Server.ServerName + Environment.NewLine +
                                          Languages.GetLanString("IDS_TIMESTAMP") + ": " + Player.get_TimestampByFrame(Player.CurrentDisplayedFrame) + Environment.NewLine + Environment.NewLine +
                                          posData;
                                Size posDataSize = g.MeasureString(posData, posDataFont).ToSize();
                                // A height of 0 or less keeps the image's own height.
                                if (bmapHeight <= 0)
                                {
                                    bmapHeight = bm.Height;
                                }
                                // The image is scaled to bmapHeight keeping its aspect ratio. A
                                // 1920x1080 image at 720 becomes 1280 wide; with 400x900 text the
                                // new bitmap is 1680x900, since 900 is between 720 and 5000.
                                int newWidth = bmapHeight * bm.Width / bm.Height;
                                int newHeight = Math.Min(Math.Max(bmapHeight, posDataSize.Height), maxHeight);
                                // Text taller than maxHeight is cut off by the bitmap height, and
                                // overFlow reports this.
                                overFlow = posDataSize.Height > maxHeight;

                                bmNew = new Bitmap(newWidth + posDataSize.Width, newHeight);
                                using (Graphics gNew = Graphics.FromImage(bmNew))
                                {
                                    gNew.FillRectangle(Brushes.White, 0, 0, bmNew.Width, bmNew.Height);
                                    gNew.DrawImage(bm, 0, 0, newWidth, bmapHeight);
                                    gNew.DrawString(posData, posDataFont, Brushes.Black, newWidth, 0);
                                }
                            }
                        }
                    }
                }
                // The source bitmap has been disposed by now, so GDI+ no longer holds the file and
                // it can be overwritten. Names ending in ".jpg", in any case, are saved with the
                // dialog's JPEG quality.
                if (imageFile.ToLower().EndsWith(".jpg"))
                {
                    SaveAsJpeg(bmNew, imageFile, DestChooser.JPGQuality);
                }
                else
                {
                    bmNew.Save(imageFile);
                }
                bmNew.Dispose();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Saves as JPEG with the given quality, using the first installed encoder whose MIME type
        /// is image/jpeg.
        /// </summary>
        void SaveAsJpeg(Bitmap bmp, string file, int quality)
        {
            ImageCodecInfo jpgEncoder = null;
            foreach (ImageCodecInfo ici in ImageCodecInfo.GetImageEncoders())
            {
                if (ici.MimeType == "image/jpeg")
                {
                    jpgEncoder = ici;
                    break;
                }
            }

            if (jpgEncoder == null)
            {
                bmp.Save(file, ImageFormat.Jpeg);
            }

            EncoderParameters eps = new EncoderParameters(1);
            eps.Param[0] = new EncoderParameter(Encoder.Quality, quality);

            bmp.Save(file, jpgEncoder, eps);
        }
        #endregion
    }
}
