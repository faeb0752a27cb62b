/*
 * Exports one media's worth of playback footage for a quick export. Output goes either straight
 * into a directory on the destination drive or, for CD/DVD destinations, into temporary files that
 * are then burned to disc. The constructor chooses the target directory, either one unique folder
 * or a static root shared across instances with a time-range sub-folder per media, and creates it
 * on disk unless the target is a disc. DoExport calls ExportAllFeeds and then BurnToDisc, which
 * adds the DvPlayer files when needed and burns every queued CDestination, grouped by drive root.
 * Frame reports from the exporting feed pass through the progress calculator to ProgressChanged,
 * and a failed write is kept in _mediaUnwritableException and rethrown only after cleanup.
 * Cancelling sets the base-class flag and then, under a lock, stops any current feed and any disc
 * burn.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.IO;
using System.Windows.Forms;

using TelreRex;
using VIGILClient.ClientSettings;
using VIGILClient.QuickExport.TempDir;
using VIGILClient.VIGILCom;
using VIGILClient.VIGILCom.Common;
using VIGILClient.VIGILCom.VigilCommon;
using VIGILClient.Export;
using Vigil.Gui;
using Vigil.Log;
using Vigil.Utils.Extensions.String;


namespace VIGILClient.QuickExport.Internal
{
    internal partial class SingleMediaExport : SingleMediaExportBase
    {
        static readonly ILogger _myLogger = LogService.GetLogger(typeof(SingleMediaExport));

        readonly OneMediaData _exportMedia;
        readonly ExportDestination _exportDestination;
        /// <summary>
        /// Directory that every exported file is named under; for disc exports it is never created
        /// on disk and only gives the paths the files will have once burned.
        /// </summary>
        readonly string _exportFullPath;
        /// <summary>
        /// Read from the DVR of the first valid export item and handed to the disc burner as its
        /// NTSC flag.
        /// </summary>
        readonly bool _isNTSC;

        /// <summary>
        /// Holds the temp files for disc exports and the POS data copies; DoExport deletes and
        /// destroys it at the end of every run.
        /// </summary>
        readonly VIGILClient.QuickExport.TempDir.TemporaryDirectory _tempDirectory = new VIGILClient.QuickExport.TempDir.TemporaryDirectory();
        /// <summary>
        /// Files queued for burning, each pairing its final path on the disc with the temp file
        /// holding its content; filled by DoSinglePlaybackExport and CopyDvPlayerFilesToTaget, and
        /// read by BurnToDisc.
        /// </summary>
        readonly List<TelreRex.CDestination> _toBurnDestinationFiles = new List<TelreRex.CDestination>();
        /// <summary>
        /// Created only for CD/DVD destinations and null otherwise, which is why CancelExports
        /// checks it before cancelling a burn.
        /// </summary>
        readonly CCD_DVDBurner _discBurner;
        readonly bool _isDiscExport = false;
        bool _isAllSuccess = true;
        /// <summary>
        /// Feed being exported, if any; CancelExports cancels it under the lock.
        /// </summary>
        ATLCANNEDFEEDCLIENTLib.CannedFeed _currentExportingFeed;
        /// <summary>
        /// Last absolute frame number the feed reported, kept so that each report can be turned
        /// into an increment.
        /// </summary>
        long _currentFeedLastExportFrameNumber = 0;
        readonly SingleMediaExportProgessCalculator _progressGenerator;
        /// <summary>
        /// Serializes cancelling the current feed and the disc burner.
        /// </summary>
        readonly Object _lockForBackgroundFeedsExportThread = new Object();
        /// <summary>
        /// Set when a playback export fails; it makes IsCompleteSuccess false and is thrown from
        /// DoExport after cleanup.
        /// </summary>
        Exception _mediaUnwritableException;

        readonly ATLCANNEDFEEDCLIENTLib.eExportType _exportType;
        readonly bool _is2EmbedPosData;
        readonly DateTime? _quickExportStartTime;
        readonly DateTime? _quickExportEndTime;
        readonly bool _useMultipleSubFolderStructure;
        readonly ExportAudit _exportAudit;
        /// <summary>
        /// Static and never cleared here, so a later instance whose media number is not 0 reuses
        /// the root chosen by an earlier one.
        /// </summary>
        static string _mutlipleSubFolderRoot = null;

        /// <summary>
        /// Copies the destination and chooses the output directory, creating it unless the target
        /// is a disc. It also reads the NTSC flag from the first item that has a DVR and both times
        /// set; First throws InvalidOperationException if no item qualifies.
        /// </summary>
        public SingleMediaExport(OneMediaData exportMediaDataCritera, ExportDestination exportDestination,
            ATLCANNEDFEEDCLIENTLib.eExportType eType = ATLCANNEDFEEDCLIENTLib.eExportType.eEXPORT_MJP,
            bool is2EmbedPosData = true, bool useMultipleSubFolderStructure = false, DateTime? quickExportStartTime = null, DateTime? quickExportEndTime = null, ExportAudit exportAudit = null)
        {
            IsBurning = false;
            IsBurnFailed = false;

            _isAllSuccess = false;
            _exportDestination = new ExportDestination(exportDestination);
            _exportMedia = exportMediaDataCritera;
            _exportType = eType;
            _is2EmbedPosData = is2EmbedPosData;
            _useMultipleSubFolderStructure = useMultipleSubFolderStructure;
            _quickExportStartTime = quickExportStartTime;
            _quickExportEndTime = quickExportEndTime;
            _exportAudit = exportAudit;

            // Only CD/DVD destinations get a burner; every other drive type receives the final
            // files directly.
            if (_exportDestination.DriveType == DestinationDriveType.eCDR_DVDR && _discBurner == null)
            {
                _discBurner = new CCD_DVDBurner();
                _isDiscExport = true;
            }

            // With sub-folders, quickExportStartTime and quickExportEndTime must be non-null,
            // because CreateMultipleSubFolderStructure reads their Value when it picks a new root.
            _exportFullPath = _useMultipleSubFolderStructure
                ? CreateMultipleSubFolderStructure()
                : CreateExportDirectoryStructure();

            ExportItem fisrtExportItem =
                _exportMedia.ExportItems.First(
                    elem =>
                        elem.Dvr != null && elem.StartTime != DateTime.MinValue && elem.EndTime != DateTime.MinValue);
            _isNTSC = fisrtExportItem.Dvr.IsNTSC;

            // for multi-folder export media number should be 0
            _progressGenerator = new SingleMediaExportProgessCalculator(_useMultipleSubFolderStructure ? 0 : _exportMedia.MediaNumber, _exportMedia.Frames);
        }

        /// <summary>
        /// Forwards a burner status text and percentage to the BurnProgress event.
        /// </summary>
        private void DiscBurner_BurnStatus(string sStatus, int nProgress)
        {
            OnBurnProgress(sStatus, nProgress);
        }

        /// <summary>
        /// Builds the export root plus a sub-directory named from the first valid item's server and
        /// time range, made unique with a numeric suffix. The directory is created only for
        /// non-disc drives.
        /// </summary>
        string CreateExportDirectoryStructure()
        {
            ExportItem fisrtExportItem =
                _exportMedia.ExportItems.First(
                    elem =>
                    elem.Dvr != null && elem.StartTime != DateTime.MinValue && elem.EndTime != DateTime.MinValue);
            string subDirName = ExportDirectoryStructure.GetFinalSubDirectoryName(fisrtExportItem.Dvr.ServerName, fisrtExportItem.StartTime, fisrtExportItem.EndTime);
            string exportingDirName = Path.Combine(_exportDestination.ExportRootDirectory, subDirName);
            exportingDirName = GetUniqueDirectoryName(exportingDirName);
            if (_exportDestination.DriveType != DestinationDriveType.eCDR_DVDR)
            {
                Directory.CreateDirectory(exportingDirName);
            }

            return exportingDirName;
        }

        /// <summary>
        /// Returns a unique time-range folder for the first valid item, under the shared root. It
        /// creates the root first when this is media 0 or no root has been chosen yet. Neither
        /// folder is created for disc targets.
        /// </summary>
        string CreateMultipleSubFolderStructure()
        {
            ExportItem fisrtExportItem =
                _exportMedia.ExportItems.First(
                    elem =>
                    elem.Dvr != null && elem.StartTime != DateTime.MinValue && elem.EndTime != DateTime.MinValue);
            string subDirName, subFolderName;
            // The root is static and shared by every instance, so only the first media of a
            // multi-folder export picks a new unique root; later media add time-range sub-folders
            // beneath it.
            if (_exportMedia.MediaNumber == 0 || string.IsNullOrEmpty(_mutlipleSubFolderRoot))
            {
                subDirName = ExportDirectoryStructure.GetFinalSubDirectoryName(fisrtExportItem.Dvr.ServerName, _quickExportStartTime.Value, _quickExportEndTime.Value);
                string exportRootDirectory = Path.Combine(_exportDestination.ExportRootDirectory, subDirName);
                exportRootDirectory = GetUniqueDirectoryName(exportRootDirectory);
                if (_exportDestination.DriveType != DestinationDriveType.eCDR_DVDR)
                {
                    Directory.CreateDirectory(exportRootDirectory);
                }
                _mutlipleSubFolderRoot = exportRootDirectory;
            }

            // The sub-folder uses this media's own item times, while the root above uses the
            // overall quick export range.
            subDirName = ExportDirectoryStructure.GetStartEndTimeRangeDirectoryName(fisrtExportItem.StartTime, fisrtExportItem.EndTime);
            subFolderName = Path.Combine(_mutlipleSubFolderRoot, subDirName);
            subFolderName = GetUniqueDirectoryName(subFolderName);
            if (_exportDestination.DriveType != DestinationDriveType.eCDR_DVDR)
            {
                Directory.CreateDirectory(subFolderName);
            }
            return subFolderName;
        }

        /// <summary>
        /// Tries the bare name, then name(1), name(2) and so on, returning the first that
        /// Directory.Exists reports as absent. For example, if C:\Exp\X and C:\Exp\X(1) exist, the
        /// result is C:\Exp\X(2). An exception during the check is swallowed and the next suffix is
        /// tried.
        /// </summary>
        static string GetUniqueDirectoryName(string directoryName)
        {
            long suffix = 0;
            while (true)
            {
                string strSuffix = suffix > 0 ? "(" + suffix + ")" : string.Empty;
                string directoryNameWithSuffix = string.Format("{0}{1}", directoryName, strSuffix);

                try
                {
                    if (!Directory.Exists(directoryNameWithSuffix))
                    {
                        directoryName = directoryNameWithSuffix;
                        break;
                    }
                }
                catch (Exception)
                {
                }

                suffix += 1;
            }

            return directoryName;
        }

        /// <summary>
        /// Runs the feed exports and then the burn step. Started is raised first and Ended last
        /// whatever happens. An exception is logged, sets IsFailed and cancels remaining work
        /// instead of propagating.
        /// </summary>
        public override bool DoExport()
        {
            bool isAllCompleted = false;
            try
            {
                OnStarted();
                ExportAllFeeds();
                isAllCompleted = BurnToDisc();
            }
            catch (Exception ex)
            {
                _myLogger.InfoFormat("Do Export exception: {0}", ex.Message);
                IsFailed = true;
                CancelExports();
            }
            finally
            {
                // Full progress is reported only if nothing was cancelled, no write failure was
                // stored and BurnToDisc returned true.
                if (IsCompleteSuccess && isAllCompleted)
                {
                    OnProgressChanged(_progressGenerator.GenerateCompleteProgess());
                }
                // A cancelled drive export deletes its partial output in the background; with
                // sub-folders the whole shared root is deleted, not just this media's folder. Disc
                // exports wrote nothing to the destination, so there is nothing to delete.
                if (IsExportCancelled && !_isDiscExport)
                {
                    var backyardCleaner = new BackgroundDirectoryDeleter();
                    if (_useMultipleSubFolderStructure)
                    {
                        if (!string.IsNullOrEmpty(_mutlipleSubFolderRoot))
                        {
                            backyardCleaner.DeleteDirectory(_mutlipleSubFolderRoot);
                        } 
                    }
                    else
                    {
                        backyardCleaner.DeleteDirectory(_exportFullPath);    
                    }
                }
                // Temp files are removed on every path, including success, because queued burn
                // files have already been written to disc by now.
                _tempDirectory.DeleteDirectory();
                _tempDirectory.Distroy();
                OnEnded();
            }
            // Thrown after the finally block, so cleanup and Ended have already run before the
            // caller sees the error.
            if (_mediaUnwritableException != null)
            {
                throw _mediaUnwritableException;
            }
            return IsCompleteSuccess && isAllCompleted;
        }

        /// <summary>
        /// Returns false at once if cancelled, leaving IsBurning untouched. A drive export returns
        /// true once the optional DvPlayer copy is done. A disc export returns true only if a burn
        /// reports Success, so a disc export with nothing queued returns false.
        /// </summary>
        bool BurnToDisc()
        {
            if (IsExportCancelled)
            {
                return false;
            }

            bool result = false;
            IsBurning = true;
            IsBurnFailed = false;

            if (_isDiscExport)
            {
                OnBurnStarted();
                CopyDvPlayerFilesToTaget();
            }
            else
            {
                DestinationsSettings settings = SettingsManager.GetSettingInstance<DestinationsSettings>();

                if (settings.AlwaysIncludeDvPlayer && DvPlayerInstallationInfo.IsDvPlayerInstalled)
                { //check setting first!!!
                    CopyDvPlayerFilesToTaget();
                }

                result = true;
            }

            if (!IsExportCancelled && _isDiscExport && _toBurnDestinationFiles.Any())
            {
                var drive2FilesDictionary = CreateBurnDrives2FilesDictionay(_toBurnDestinationFiles);
                bool isRetryOnFail = false;

                // Burning repeats while the user answers Yes to the retry prompt after a failure.
                // An Unknown status also ends the loop, leaving result false.
                do
                {
                    var burnStatus = BurnToDiscs(drive2FilesDictionary);

                    if (burnStatus == DiscBurnStatus.Success || burnStatus == DiscBurnStatus.Cancelled)
                    {
                        isRetryOnFail = false;
                        result = burnStatus == DiscBurnStatus.Success;
                        // continue jumps to the while test, which is false here, so this leaves
                        // the loop.
                        continue;
                    }

                    if (burnStatus == DiscBurnStatus.Failed)
                    {
                        isRetryOnFail = VigilMessageBox.Show(ModuleCommonLocalization.BurnFaildReburn,
                            ModuleCommonLocalization.MsgBoxTitle, MessageBoxButtons.YesNo,
                            MessageBoxIcon.Question) == DialogResult.Yes;
                        // Answering No ends the loop with IsBurnFailed true and result false.
                        IsBurnFailed = !isRetryOnFail;
                    }

                } while (isRetryOnFail);
            }

            IsBurning = false;
            return result;
        }
        /// <summary>
        /// True when the run was not cancelled and no write failure was stored; it does not look at
        /// the burn outcome.
        /// </summary>
        bool IsCompleteSuccess
        {
            get
            {
                return !IsExportCancelled && _mediaUnwritableException == null;
            }
        }

        /// <summary>
        /// The feed reports absolute frame numbers, and only the positive difference from the last
        /// report is forwarded. For example, reports of 100 and then 250 add 100 and then 150
        /// frames. A lower report adds nothing but becomes the new baseline.
        /// </summary>
        void CurrentExportingFeed_ExportProgressChanged(int nCurrentFrameNumber, int nFeedTotalFrames)
        {
            if (_currentFeedLastExportFrameNumber != nCurrentFrameNumber)
            {
                long increasedFrameCount = Math.Max(0, nCurrentFrameNumber - _currentFeedLastExportFrameNumber);
                _currentFeedLastExportFrameNumber = nCurrentFrameNumber;
                OneMediaExportProgressEventArgs e = _progressGenerator.GenerateProgress(increasedFrameCount);
                OnProgressChanged(e);
            }
        }

        /// <summary>
        /// Does nothing if DvPlayer is not installed. For disc exports the player files are copied
        /// into the temp directory and queued to burn under the export folder, with an autorun.inf
        /// queued at the disc root. Otherwise the files are copied straight into the export folder.
        /// </summary>
        void CopyDvPlayerFilesToTaget()
        {
            if (!DvPlayerInstallationInfo.IsDvPlayerInstalled) return;

            //only include infected player if it is a disk
            bool shouldInfectedPlayerCopyFirst = _exportDestination.DriveType == DestinationDriveType.eCDR_DVDR;

            if (_isDiscExport)
            {
                var tempDirName = _tempDirectory.TempDirectory;
                var dictFileName2TempFileName = DvPlayerInstallationInfo.CopyDvPlayerFilesTo(tempDirName, shouldInfectedPlayerCopyFirst);

                // The path root of the export folder is the disc drive, so autorun.inf lands at
                // the top level of the disc.
                var root = Path.GetPathRoot(_exportFullPath); 
                foreach (var kvp in dictFileName2TempFileName)
                {
                    var fileToBurn = new CDestination
                    {
                        DriveType = DestinationDriveType.eCDR_DVDR,
                        FileName = Path.Combine(_exportFullPath, kvp.Key),
                        TempFilename = kvp.Value
                    };
                    _toBurnDestinationFiles.Add(fileToBurn);
                }

                // Copy AutoPlayDVPlayer autorun.inf file to work directory
                var autorunInfFileMaker = new AutorunInfFileMaker();
                string tempFilename = autorunInfFileMaker.MakeAutorunInfFile(tempDirName, _exportFullPath);

                var dvplayerBat = new TelreRex.CDestination
                {
                    DriveType = DestinationDriveType.eCDR_DVDR,
                    FileName = Path.Combine(root, AutorunInfFileMaker.DiscAutoRunInfFileName),
                    TempFilename = tempFilename
                };
                _toBurnDestinationFiles.Add(dvplayerBat);
            }
            else
            {
                DvPlayerInstallationInfo.CopyDvPlayerFilesTo(_exportFullPath, shouldInfectedPlayerCopyFirst);
            }
        }

        /// <summary>
        /// Wraps one item in a canned-feed exporter, with start and end times formatted by
        /// CGlobals.FormatDateTime and the POS flag and register passed through.
        /// </summary>
        static ExportCannnedFeed CreateExportCannedFeed(ExportItem exportItem)
        {
            var searchParameter = new CSearchParameters
            {
                Server = exportItem.Dvr,
                CameraNumber = exportItem.CameraNumber,
                CameraName = exportItem.Dvr.GetCameraName(exportItem.CameraNumber),
                RequestedStartTime = CGlobals.FormatDateTime(exportItem.StartTime, true),
                RequestedEndTime = CGlobals.FormatDateTime(exportItem.EndTime, true)
            };
            var exporterComWrapper = new ExportCannnedFeed(searchParameter, exportItem.IncludePosData,
                exportItem.POSRegister);

            return exporterComWrapper;
        }

        /// <summary>
        /// Exports one item in stages: POS data to a temp file, then a side-car .txt or .cfg next
        /// to the video, then the video, waiting for the feed to finish. Cancellation is checked
        /// before each stage, and posFilePath reports the side-car path or empty.
        /// </summary>
        ExportResult DoSinglePlaybackExport(ExportCannnedFeed exportCannedFeed, ExportItem exportItem, ExportFile exportFile, out string posFilePath)
        {
            ExportResult result = ExportResult.Failed;
            posFilePath = string.Empty;

            if (IsExportCancelled)
            {
                return ExportResult.Cancelled;
            }

            if (IsExportCancelled)
            {
                return ExportResult.Cancelled;
            }

            //the tmp file must have unique name or the parallel export/burn will fail
            string posTmpFileFullPath = ExportPosData2TempFile(exportCannedFeed, exportItem, _tempDirectory, _is2EmbedPosData);
            // When POS data is embedded, CDataUtils writes a companion file at the POS temp path
            // plus .cfg; it is tracked here so it can be deleted on failure.
            string configFileName = _is2EmbedPosData && !string.IsNullOrEmpty(posTmpFileFullPath) ? posTmpFileFullPath + ".cfg" : string.Empty;

            //start exporting POS data
            ExportFile txtFile = ExportPosDataToTxtFile(posTmpFileFullPath, exportFile, _isDiscExport, _is2EmbedPosData);
            posFilePath = txtFile != null ? txtFile.FullPathName : string.Empty;

            if (IsExportCancelled)
            {
                return ExportResult.Cancelled;
            }

            //start exporting canned feeds
            ExportMainFile(exportCannedFeed, exportItem, _exportType, exportFile, _is2EmbedPosData ? posTmpFileFullPath : string.Empty);
            result = WaitExportFinish(exportCannedFeed.CannedFeed);

            switch (result)
            {
                case ExportResult.Success:
                    // Only a successful disc export queues its video, and its side-car when it has
                    // a temp path, for burning; drive exports have already written to their final
                    // paths.
                    if (_isDiscExport)
                    {
                        var fileToBurn = new CDestination
                        {
                            FileName = exportFile.FullPathName,
                            TempFilename = exportFile.TempFullPathName
                        };
                        _toBurnDestinationFiles.Add(fileToBurn);

                        if (txtFile != null && !string.IsNullOrEmpty(txtFile.TempFullPathName))
                        {
                            var asfileToBurn = new CDestination
                            {
                                FileName = txtFile.FullPathName,
                                TempFilename = txtFile.TempFullPathName
                            };
                            _toBurnDestinationFiles.Add(asfileToBurn);
                        }
                    }

                    break;

                case ExportResult.Failed:
                    // A failed item cancels the rest of the export and stores the error that
                    // DoExport throws once cleanup is done.
                    CancelExports();
                    _mediaUnwritableException = new MediaUnwritableException("Exporting failed. This may be caused by the exporting media is plugged off or cannot be writable.\r\nThe export will be canncelled.");
                    break;

                case ExportResult.Cancelled:
                    break;
            }

            // After an unsuccessful disc export, the video temp is deleted, together with either
            // the .cfg companion (embedded) or the POS temp itself. Delete errors are ignored.
            if (_isDiscExport && result != ExportResult.Success)
            {
                try
                {
                    if (!string.IsNullOrEmpty(exportFile.TempFullPathName) && File.Exists(exportFile.TempFullPathName))
                    {
                        File.Delete(exportFile.TempFullPathName);
                    }

                    if (!string.IsNullOrEmpty(posTmpFileFullPath))
                    {
                        if (_is2EmbedPosData)
                        {
                            if (File.Exists(configFileName))
                            {
                                File.Delete(configFileName);
                            }
                        }
                        else if (File.Exists(posTmpFileFullPath))
                        {
                            File.Delete(posTmpFileFullPath);
                        }
                    }
                }
                catch (Exception )
                {
                }
            }

            return result;
        }
        /// <summary>
        /// Burns each drive's list with the single burner, numbering the disc as media number plus
        /// one. The result reflects the last drive burned. An empty dictionary counts as Success,
        /// while a dictionary holding only empty lists leaves Unknown.
        /// </summary>
        DiscBurnStatus BurnToDiscs(Dictionary<string, List<CDestination>> dictDrive2Files)
        {
            if (dictDrive2Files == null || dictDrive2Files.Count == 0)
            {
                return DiscBurnStatus.Success;
            }

            var result = DiscBurnStatus.Unknown;
            var discBurner = _discBurner;

            try
            {
                foreach (var kvp in dictDrive2Files)
                {
                    if (kvp.Value != null && kvp.Value.Count > 0)
                    {
                        // If no recorder is usable, the user is warned and both this export and
                        // every export in ExportCore are cancelled; the result keeps its previous
                        // value.
                        if (discBurner.RecordersAreAvailable)
                        {
                            bool isNTSC = _isNTSC;
                            const bool burnInverted = true;
                            bool isAllSuccess = discBurner.InitalizeAndBurn(kvp.Value, "", true, true, true, true, burnInverted, _exportMedia.MediaNumber + 1,
                                                                            true, isNTSC);
                            // A cancelled burn is reported as Cancelled even if InitalizeAndBurn
                            // returned true.
                            result = discBurner.Cancelled ? DiscBurnStatus.Cancelled : isAllSuccess ? DiscBurnStatus.Success : DiscBurnStatus.Failed;

                            if (discBurner.Cancelled)
                            {
                                CancelExports();
                                ExportCore.Instance.CancelExports();
                            }
                            else
                            {
                                // Pending window messages are processed before the tray of the
                                // drive just burned is opened.
                                Application.DoEvents();
                                discBurner.OpenTray(kvp.Key);
                            }
                        }
                        else
                        {
                            VigilMessageBox.Show(Vigil.Localization.Languages.GetLanString("IDS_RECORDER_IS_IN_UNUSABLE_STATE", false), ModuleCommonLocalization.MsgBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            CancelExports();
                            ExportCore.Instance.CancelExports();
                        }
                    }
                }
            }
            catch (Exception )
            {
                // Any exception counts as Failed, which makes BurnToDisc offer a retry.
                result = DiscBurnStatus.Failed;
            }

            return result;
        }

        /// <summary>
        /// Groups the files by the path root of their destination name; for example, E:\Exp\Cam1
        /// files and E:\autorun.inf both go under E:\. Files with an empty Path get that root as
        /// their Path.
        /// </summary>
        Dictionary<string, List<CDestination>> CreateBurnDrives2FilesDictionay(List<CDestination> filesToBurn)
        {
            var result = new Dictionary<string, List<CDestination>>();

            if (filesToBurn != null && filesToBurn.Count > 0)
            {
                foreach (var fileToBurn in filesToBurn)
                {
                    var drive = Path.GetPathRoot(fileToBurn.FileName);

                    if (!result.ContainsKey(drive))
                    {
                        result[drive] = new List<CDestination>();
                    }

                    if (string.IsNullOrEmpty(fileToBurn.Path))
                    {
                        fileToBurn.Path = drive;
                    }

                    result[drive].Add(fileToBurn);
                }
            }

            return result;
        }

        /// <summary>
        /// Builds the video file name from the camera text, with the invalid file-name characters
        /// passed to Replace with an empty replacement, adds the video extension, and makes the
        /// name unique within the export folder.
        /// </summary>
        ExportFile CreateExportFileName(string sCam)
        {
            string fileExtension = ExportFile.VideoFileExtension;
            string fileName = string.Format("{0}{1}", sCam.Replace(Path.GetInvalidFileNameChars(), string.Empty), fileExtension);
            fileName = CreateUniqueFileName(Path.Combine(_exportFullPath, fileName));

            var exportFile = new ExportFile();
            exportFile.FullPathName = fileName;

            //for CD/DVD export, the same file name will cause collision after burning
            //and the export tmp file name can not contain any Path.InvalidFileNameChars(such as *)
            if (_isDiscExport)
            {
                exportFile.TempFullPathName = CreateUniqueFileName(_tempDirectory.GetNewTempFile(".tmp"));
            }

            return exportFile;
        }

        /// <summary>
        /// Inserts (1), (2) and so on before the extension until no file of that name exists; for
        /// example, an existing Cam1.ext gives Cam1(1).ext. Any exception falls back to the
        /// unchanged name.
        /// </summary>
        string CreateUniqueFileName(string fileName)
        {
            string exportTmpFileName = fileName;
            try
            {
                string extention = Path.GetExtension(fileName);
                string rawName = fileName.Substring(0, fileName.Length - extention.Length);
                int index = 1;
                while (File.Exists(exportTmpFileName))
                {
                    exportTmpFileName = string.Format("{0}{1}{2}", rawName, "(" + index + ")", extention);
                    index++;
                }
            }
            catch
            {
                exportTmpFileName = fileName;
            }
            return exportTmpFileName;
        }

        /// <summary>
        /// Returns empty unless the item asks for POS data and the feed has a POS source. Otherwise
        /// it returns the copy in the export's temp directory, or the CDataUtils path if copying
        /// threw, or empty if no file was produced.
        /// </summary>
        [SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope")]
        static string ExportPosData2TempFile(ExportCannnedFeed exportComWrapper, ExportItem exportItem, TemporaryDirectory tempDir, bool is2EmbedPosData)
        {
            var pathFileName = string.Empty;

            if (!exportItem.IncludePosData) return pathFileName;
            if (!exportComWrapper.HasPosData) return pathFileName;
            using (CDataUtils dataUtils = new CDataUtils())
            {
                dataUtils.Initialize(Microsoft.Win32.Registry.CurrentUser, @"Software\ZENLELIX Tech\Vigil Client");
                dataUtils.DataSource = exportComWrapper.PosDataSource;
                dataUtils.IsEmbedded = is2EmbedPosData;
                // A register value of -1 selects the filter "All"; any other value filters on that
                // register number.
                dataUtils.RegisterFilter = exportItem.POSRegister == -1 ? "All" : exportItem.POSRegister.ToString();
                dataUtils.GenerateDataExportFileAll(string.Empty, false, DataExportType.POS);
                pathFileName = dataUtils.TempFileName;

                //the data util may not have any data for the comWrapper, check it before going on
                try
                {
                    if (string.IsNullOrEmpty(pathFileName))
                    {
                        pathFileName = string.Empty;
                    }
                    else if (!File.Exists(pathFileName))
                    {
                        pathFileName = string.Empty;
                    }
                }
                catch (Exception)
                {
                }

                //the raw file will be deleted by CDataUtils, so need a new logical file name
                if (!string.IsNullOrEmpty(pathFileName))
                {
                    try
                    {
                        var newFullName = Path.Combine(tempDir.TempDirectory, Path.GetFileName(pathFileName));
                        File.Copy(pathFileName, newFullName, true);
                        pathFileName = newFullName;
                        if (is2EmbedPosData)
                        {
                            newFullName = Path.Combine(tempDir.TempDirectory, Path.GetFileName(dataUtils.TempFileName) + ".cfg");
                            // The .cfg companion is copied under the same base name, so it stays
                            // at the returned path plus .cfg, which is where
                            // DoSinglePlaybackExport and ExportPosDataToTxtFile look for it.
                            File.Copy(dataUtils.TempFileName + ".cfg", newFullName, true);
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            return pathFileName;
        }

        /// <summary>
        /// Fills an audit record from a feed. The camera number is stored one-based, and the dates
        /// are the timestamps of the feed's first and last export frames.
        /// </summary>
        static void SetExportAudit(CServer server, ExportCannnedFeed playbackComWrapper, CExportAudit exportAudit, string exportFileName)
        {
            exportAudit.CameraName = playbackComWrapper.SearchParameter.CameraName;
            exportAudit.CameraNumber = playbackComWrapper.SearchParameter.CameraNumber + 1;
            exportAudit.Dvr = server.RemoteServer;
            exportAudit.StartDate = playbackComWrapper.CannedFeed.get_TimestampByFrame(playbackComWrapper.CannedFeed.FirstExportFrame);
            exportAudit.EndDate = playbackComWrapper.CannedFeed.get_TimestampByFrame(playbackComWrapper.CannedFeed.LastExportFrame);
            exportAudit.AddToExportedFileLocations(exportFileName);
        }

        /// <summary>
        /// Starts the feed only for the MJP export type; for other types nothing is started here.
        /// Disc exports write to the temp file and drive exports to the final path, using the
        /// actual start and end times from the search parameters.
        /// </summary>
        void ExportMainFile(ExportCannnedFeed playbackComWrapper, ExportItem exportItem, ATLCANNEDFEEDCLIENTLib.eExportType exportType, ExportFile exportFile, string embeddedPosFile)
        {
            if (exportType == ATLCANNEDFEEDCLIENTLib.eExportType.eEXPORT_MJP)
            {
                string strExportStartTime = playbackComWrapper.SearchParameter.ActualStartTime;
                string strExportEndTime = playbackComWrapper.SearchParameter.ActualEndTime;

                playbackComWrapper.CannedFeed.ExportWithoutView(
                    playbackComWrapper.SearchParameter.Server.RemoteServer,
                    playbackComWrapper.SearchParameter.Server.GetIPPort(CClientServer.EnumIPPortIndex.ePlaybackPort),
                    0,
                    exportType,
                    new string[] { _isDiscExport ? exportFile.TempFullPathName : exportFile.FullPathName },
                    strExportStartTime,
                    strExportEndTime,
                    exportItem.AudioChannelNumber,
                    embeddedPosFile,
                    exportItem.UseRapidStream,
                    string.Empty,
                    ATLCANNEDFEEDCLIENTLib.EnumDataExportType.eDataExportPOS, 0, 0, -1, -1);

            }

        }

        /// <summary>
        /// Sets the base cancel flag first, so that IsExportCancelled checks stop further stages,
        /// and then, under the lock, cancels the running feed and any burn in progress.
        /// </summary>
        public override void CancelExports()
        {
            _myLogger.InfoFormat("[SingleMediaExport] CancelExports() Start.");

            base.CancelExports();

            lock (_lockForBackgroundFeedsExportThread)
            {
                if (_currentExportingFeed != null)
                {
                    _currentExportingFeed.CancelExport();
                }

                if (_discBurner != null)
                {
                    _myLogger.InfoFormat("[SingleMediaExport]  _discBurner CancelBurn().");
                    _discBurner.CancelBurn();
                }
            }
        }

        /// <summary>
        /// Names the side-car after the video file in the same folder, with .txt, or .cfg when
        /// isConfigFile, which also switches the source to the temp path plus .cfg. Drive exports
        /// move the temp file there. Disc exports leave it in place and keep its path as the temp
        /// to burn. Returns null if there is no source file or anything throws.
        /// </summary>
        static ExportFile ExportPosDataToTxtFile(string posTmpFileFullPath, ExportFile videoExportingFile, bool isDiscExport, bool isConfigFile = false)
        {
            string posFileExtensioin = isConfigFile ? ".cfg" : ".txt";

            if (string.IsNullOrEmpty(posTmpFileFullPath))
            {
                return null;
            }
            if (isConfigFile)
            {
                posTmpFileFullPath = posTmpFileFullPath + ".cfg";
            }
            ExportFile exportFileTxt = null;
            try
            {
                if (File.Exists(posTmpFileFullPath))
                {
                    exportFileTxt = new ExportFile
                    {
                        //the 'com' name it returns has two '.', which cause no .txt to be export
                        FullPathName = Path.Combine(Path.GetDirectoryName(videoExportingFile.FullPathName),
                            Path.GetFileNameWithoutExtension(videoExportingFile.FullPathName) + posFileExtensioin),
                        TempFullPathName = isDiscExport
                            ? posTmpFileFullPath
                            : string.Empty
                    };
                    if (!isDiscExport)
                    {
                        File.Move(posTmpFileFullPath, exportFileTxt.FullPathName);
                    }
                }
            }
            catch (Exception)
            {
                exportFileTxt = null;
            }

            return exportFileTxt;
        }

        /// <summary>
        /// Writes a server audit entry with a one-based camera number, the actual time range, and
        /// Yes for audio when the channel number is 0 or more.
        /// </summary>
        void AddServerAuditLogEntry(ExportItem exportItem, ExportCannnedFeed exportCannedFeed)
        {
            string description = "Quick Export: Camera " + (exportItem.CameraNumber + 1).ToString()
                + ", Time: " + exportCannedFeed.SearchParameter.ActualStartTime + " to " + exportCannedFeed.SearchParameter.ActualEndTime
                + ", With Audio: " + (exportItem.AudioChannelNumber >= 0 ? "Yes" : "No")
                + ", With Data: " + (exportItem.IncludePosData ? "Yes" : "No");

            string reporter = "User: " + exportItem.Username + ", Device: CLIENT, Session ID: " + exportItem.LoginSessionID;

            exportItem.Dvr.AddAuditLogEntry(description, 0, "", reporter, 0, "");
        }
    }
}
