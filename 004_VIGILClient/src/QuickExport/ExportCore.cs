/*
 * Runs an export that can span several media, on a worker thread. StartExport checks that each
 * medium is ready and asks the ExportSizeChecker for the time chunk that fits it. It then runs one
 * SingleMediaExport per medium until the requested end time is reached, a medium is not ready, an
 * export fails or the user cancels. A TotalProgressCalculator turns per-medium progress into
 * overall progress. Every public event is sent through the SynchronizationContext captured at
 * start. Cancellation is one ManualResetEvent, which CancelExports sets and the loop polls. The
 * singleton is dropped when each run ends, so the next Instance call starts with a fresh, unset
 * cancel event.
 */
using ATLCANNEDFEEDCLIENTLib;
using TelreRex;
using BriraZo.NET;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using VIGILClient.Export;
using VIGILClient.QuickExport.Internal;
using VIGILClient.QuickExport.Limitation;
using VIGILClient.VIGILCom.VigilCommon;
using Vigil.Log;
using Vigil.Utils;
using Vigil.Gui;
using Vigil.Localization;

namespace VIGILClient.QuickExport
{
    class ExportCore : IExportCore
    {
        public event EventHandler<ExportProgressEventArgs> ProgressChanged;
        public event EventHandler ExportStarted;
        public event EventHandler ExportBurnStarted;
        public event EventHandler ExportEnded;
        private static readonly ILogger MyLogger = LogService.GetLogger(typeof(ExportCore));

        /// <summary>
        /// Set to null in StartExport's finally block. The next Instance call then builds a new
        /// object instead of reusing one whose cancel event is already set.
        /// </summary>
        private static ExportCore _singleton;
        /// <summary>
        /// Nothing in this class resets this event. Once set, this instance reports cancelled for
        /// good.
        /// </summary>
        private readonly ManualResetEvent _cancelExportEvent = new ManualResetEvent(false);
        private TotalProgressCalculator _progressCalculator;
        private ExportSizeChecker _sizeChecker;
        private ISingleMediaExport _currentMediaExport;
        private ExportMode _exportMode;
        private bool _is2EmbedPosData;
        private SynchronizationContext _uiSyncContext;
        public event EventHandler<ExportBurnProgressEventArgs> ExportBurnProgress;

        private ExportCore() 
        {
            _is2EmbedPosData = false;
        }

        public static IExportCore Instance
        {
            get
            {
                if (_singleton == null)
                {
                    _singleton = new ExportCore();
                }
                return _singleton;
            }
        }

        public bool IsExporting { get; private set; }

        public bool IsExportSuccessfully { get; private set; }

        public bool IsExportFailed { get; private set; }

        public void CancelExports()
        {
            // A repeated cancel returns early, so the current medium's export is cancelled only
            // once.
            if (this.IsExportCancelled)
                return;

            _cancelExportEvent.Set();
            if (_currentMediaExport != null)
            {
                // The handler is detached before the media export is cancelled, so that export's
                // later progress reports no longer reach ProgressChanged.
                _currentMediaExport.ProgressChanged -= CurrentMediaExport_ProgressChanged;
                _currentMediaExport.CancelExports();
            }
        }

        public bool IsBurning
        {
            get
            {
                return _currentMediaExport != null && _currentMediaExport.IsBurning;
            }
        }

        public bool IsExportCancelled
        {
            get
            {
                // WaitOne with a zero timeout only polls the event and never blocks.
                return _cancelExportEvent.WaitOne(0);
            }
        }

        /// <summary>
        /// do not call this function in UI thread. It blocks UI thread.
        /// </summary>
        public void StartExport(List<ExportItem> exportItems, 
                                ExportDestination exportDestination,
                                ExportSizeChecker sizeChecker, 
                                IWin32Window ownerWnd,
                                ExportMode exportMode = ExportMode.FillTheMediaFromEndTime,
                                bool is2EmbedPosData = true,
                                ExportAudit exportAudit = null)
        {
            // The context is captured on the calling thread and later used to Send every event. If
            // the caller has no context, a default one raises events on the export thread.
            _uiSyncContext = SynchronizationContext.Current ?? new SynchronizationContext();

            // Only the first item's start and end times set the exported range. An empty list
            // throws here, before ExportStarted is raised.
            MyLogger.InfoFormat("Start Export: new export, from:{0}, to:{1}, destination: {2}, mode: {3}, export crieria:{4}", exportItems[0].StartTime, exportItems[0].EndTime, exportDestination.ExportRootDirectory,
                                                                                                                               exportMode, string.Join(";", exportItems));
            _sizeChecker = sizeChecker;
            DateTime startTime = exportItems[0].StartTime;
            DateTime endTime = exportItems[0].EndTime;

            OneMediaData calbriated1stMediaData = null;
            bool isFillOneMediaWithFreeSpace = false;
            bool isExportInDifferentSizedMedia;

            // The last test implies the middle one, so this branch runs only for non-disc
            // destinations in fill-from-end mode. If the total estimate exceeds the first medium's
            // free space, a first chunk is sized to that space. The mode then switches to
            // one-after-another, and the chunk's times replace the start and end passed to every
            // SingleMediaExport.
            if (exportDestination.DriveType != DestinationDriveType.eCDR_DVDR &&
                exportMode != ExportMode.OneAfterAnotherWithDifferentSize && 
                exportMode == ExportMode.FillTheMediaFromEndTime)
            {
                if (IsMediaReady(exportDestination, ownerWnd, 0, out long availableFreeBytes))
                {
                    if (sizeChecker.GetTotalExportByteSize() > availableFreeBytes)
                    {
                        calbriated1stMediaData = sizeChecker.CalculateTheExportItemFromEndTimeToFillMediaFreeSpace(availableFreeBytes);
                        exportMode = ExportMode.OneAfterAnotherWithDifferentSize;
                        // True when the calibrated first chunk is estimated larger than a fixed
                        // byte limit after calibration. Every medium's free space is then capped
                        // at that limit.
                        isFillOneMediaWithFreeSpace = calbriated1stMediaData.TotalByteSizeEstimation > Limitations.Calbriate2EstAvailabeSpace(4617089843L);
                        startTime = calbriated1stMediaData.StartTime;
                        endTime = calbriated1stMediaData.EndTime;
                    }
                }
                else
                {
                    // When the first medium is not ready, the cancel event is set. The loop then
                    // never runs, and the export ends unsuccessfully with ExportStarted and
                    // ExportEnded still raised.
                    CancelExports();
                }
            }

            isExportInDifferentSizedMedia = exportMode == ExportMode.OneAfterAnotherWithDifferentSize || isFillOneMediaWithFreeSpace;

            if (isExportInDifferentSizedMedia)
            {
                 // In different-size mode, one calculator spans the whole run. It uses the
                 // calibrated first chunk's estimate when there is one, and otherwise the size
                 // checker's totals. Other modes build a calculator per medium inside the loop.
                 _progressCalculator = new TotalProgressCalculator(calbriated1stMediaData == null ? sizeChecker.GetTotalExportByteSize() : calbriated1stMediaData.TotalByteSizeEstimation,
                                                                   calbriated1stMediaData == null ? sizeChecker.GetTotalFramesCount() : calbriated1stMediaData.Frames);
            }
            _exportMode = exportMode;
            _is2EmbedPosData = is2EmbedPosData;

            // The flags are reset before ExportStarted, so its handlers already see IsExporting
            // true.
            IsExporting = true;
            IsExportSuccessfully = false;
            IsExportFailed = false;
            bool isExportReachingEndTime = false;
            OnExportStarted();

            try
            {
                // Starts at -1 and is incremented at the top of each pass, so the first medium is
                // number 0.
                int mediaNumber = -1;
                OneMediaData currentMediaData = null;

                MyLogger.Info("Start to loop to watch exports result.");
                while (!isExportReachingEndTime && !this.IsExportCancelled)
                {
                    Thread.Sleep(50);
                    if (this.IsExportCancelled)
                        break;

                    mediaNumber++;
                    // Stops once the previous chunk ended exactly at the first item's requested
                    // end time. The check uses that requested end, not the calibrated endTime.
                    if (currentMediaData != null && currentMediaData.EndTime == exportItems[0].EndTime)
                    {
                            isExportReachingEndTime = true;
                            break;
                    }

                    // From medium 1 on, disc and removable destinations first prompt the user to
                    // prepare a new medium. A not-ready answer cancels the whole export.
                    if (!IsMediaReady(exportDestination, ownerWnd, mediaNumber, out long availableFreeBytes))
                    {
                        CancelExports();
                        break;
                    }

                    if (this.IsExportCancelled)
                        break;

                    // Chunks are contiguous: each starts where the previous one ended. The
                    // calibrated first chunk overrides the start only once, because it is cleared
                    // right after use.
                    DateTime exportItemStartTime = currentMediaData == null ? exportItems[0].StartTime : currentMediaData.EndTime;

                    if (calbriated1stMediaData != null)
                    {
                        exportItemStartTime = calbriated1stMediaData.StartTime;
                        calbriated1stMediaData = null;
                    }

                    if (isFillOneMediaWithFreeSpace)
                    {
                        availableFreeBytes = Math.Min(availableFreeBytes, Limitations.Calbriate2EstAvailabeSpace(4617089843L));
                    }

                    // A null result means nothing is left to export, or the chunk had zero frames
                    // or bytes. The loop treats it as reaching the end, so the run counts as
                    // successful.
                    OneMediaData nextMediaData = CreateCurrentExportMedia(_exportMode, availableFreeBytes, mediaNumber, exportItemStartTime);
                    if (nextMediaData == null)
                    {
                        isExportReachingEndTime = true;
                        break;
                    }

                    if (this.IsExportCancelled)
                        break;

                    if (!isExportInDifferentSizedMedia)
                    {
                        _progressCalculator = new TotalProgressCalculator(nextMediaData.TotalByteSizeEstimation, nextMediaData.Frames);
                    }

                    currentMediaData = nextMediaData;
                    // Each media export gets its chunk and also the overall start and end, which
                    // may be the calibrated ones. The handlers attached next relay its progress
                    // and burn events.
                    _currentMediaExport = new SingleMediaExport(currentMediaData, exportDestination, eExportType.eEXPORT_MJP, _is2EmbedPosData, isFillOneMediaWithFreeSpace, startTime, endTime, exportAudit);
                    _currentMediaExport.Started += CurrentMediaExport_Started; 
                    _currentMediaExport.Ended += CurrentMediaExport_Ended;
                    _currentMediaExport.ProgressChanged += CurrentMediaExport_ProgressChanged;
                    _currentMediaExport.BurnStarted += CurrentMediaExport_BurnStarted;
                    _currentMediaExport.BurnProgress += CurrentMediaExport_BurnProgress;
                    // DoExport runs on this thread and returns when this medium is finished.
                    bool exported = _currentMediaExport.DoExport();
                    bool isBurnFailed = _currentMediaExport.IsBurnFailed;
                    bool isMediaExortFailed = _currentMediaExport.IsFailed;

                    // The non-short-circuit | evaluates every operand. A false result, a failed
                    // medium or a cancel stops the loop with isExportReachingEndTime still false.
                    if (!exported | isMediaExortFailed | _currentMediaExport.IsExportCancelled)
                        break;
                }

                MyLogger.Info("normally end to loop to watch exports result.");
                
            }
            catch (MediaUnwritableException)
            {
                // Both handlers cancel, tell the user the medium may have been removed, and mark
                // the export failed. Neither rethrows, so the finally block always raises
                // ExportEnded.
                MyLogger.Info("MediaUnwritableException exception end to loop to watch exports result.");
                CancelExports();
                VigilMessageBox.Show(Program.MainForm, ModuleCommonLocalization.MediaMaybePluggedOffExportIsToStop, ModuleCommonLocalization.MsgBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                IsExportFailed = true;
                isExportReachingEndTime = false;
            }
            catch (Exception )
            {
                MyLogger.Info("Exception exception end to loop to watch exports result.");
                CancelExports();
                VigilMessageBox.Show(Program.MainForm, ModuleCommonLocalization.MediaMaybePluggedOffExportIsToStop, ModuleCommonLocalization.MsgBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                IsExportFailed = true;
                isExportReachingEndTime = false;
            }
            finally
            {
                // Success needs no cancel, no failure and the end time reached. For example, a
                // user cancel after two media gives false even though both media were written.
                IsExportSuccessfully = !this.IsExportCancelled && !this.IsExportFailed && isExportReachingEndTime;
                IsExporting = false;
                OnExportEnded();
                // Clearing the singleton here means callers must fetch Instance again for the next
                // export.
                _singleton = null;
            }
        }

        private void CurrentMediaExport_BurnProgress(object sender, ExportBurnProgressEventArgs e)
        {
            var handler = this.ExportBurnProgress;
            if (handler != null)
            {
                // Send blocks the export thread until the handler has run on the captured context.
                _uiSyncContext.Send(_ =>
                {
                    handler(this, e);
                }, null);
            }
        }

        private void CurrentMediaExport_ProgressChanged(object sender, OneMediaExportProgressEventArgs e)
        {
            // Converts one medium's frame and byte counts into overall progress with the current
            // calculator.
            OnProgressChanged(_progressCalculator.GenerateProgess(e));
        }

        private void CurrentMediaExport_Ended(object sender, EventArgs e)
        {
            MyLogger.InfoFormat("{0} ended.", _currentMediaExport);
        }

        private void CurrentMediaExport_Started(object sender, EventArgs e)
        {
            MyLogger.InfoFormat("{0} started.", _currentMediaExport);
        }

        private void CurrentMediaExport_BurnStarted(object sender, EventArgs e)
        {
            var handler = this.ExportBurnStarted;
            if (handler != null)
            {
                _uiSyncContext.Send(_ =>
                {
                    handler(this, e);
                }, null);
            }
        }

        private void OnProgressChanged(ExportProgressEventArgs e)
        {
            var handler = this.ProgressChanged;
            if (handler != null)
            {
                _uiSyncContext.Send(_ =>
                {
                    handler(this, e);
                }, null);
            }
        }

        private void OnExportStarted()
        {
            var handler = this.ExportStarted;
            if (handler != null)
            {
                _uiSyncContext.Send(_ =>
                {
                    handler(this, EventArgs.Empty);
                }, null);
            }
        }

        private void OnExportEnded()
        {
            var handler = this.ExportEnded;
            if (handler != null)
            {
                _uiSyncContext.Send(_ =>
                {
                    handler(this, EventArgs.Empty);
                }, null);
            }
        }

        /// <summary>
        /// Returns the next chunk for the given medium, or null when nothing is left. In fill mode
        /// only medium 0 gets a chunk, so the loop ends after one medium. Unknown and unlisted
        /// modes throw.
        /// </summary>
        private OneMediaData CreateCurrentExportMedia(ExportMode mode, long mediaAvailableFreeBytes, int mediaNumber, DateTime startTime)
        {
            OneMediaData current = null;
            switch (mode)
            {
                case ExportMode.Unknown:
                    throw new ArgumentOutOfRangeException("mode", "the " + mode.ToString() + " is not supported.");
                case ExportMode.FillTheMediaFromEndTime:
                    if (mediaNumber == 0)
                    {
                        current = _sizeChecker.CalculateTheExportItemFromEndTimeToFillMediaFreeSpace(mediaAvailableFreeBytes);
                        if (current != null)
                        {
                            current.MediaNumber = mediaNumber;
                        }
                    }
                    break;
                case ExportMode.OneAfterAnotherWithDifferentSize:
                    current = _sizeChecker.GetNextMediaData(startTime, mediaAvailableFreeBytes, mediaNumber);
                    break;
                default:
                    throw new NotImplementedException("The " + mode.ToString() + " is not implemelnted yet.");
            }
            
            if (current != null)
            {
                // A chunk with zero frames or zero estimated bytes counts as nothing to export.
                if (current.Frames == 0 || current.TotalByteSizeEstimation == 0)
                {
                    current = null;
                }
            }

            return current;
        }


        /// <summary>
        /// Reports whether the medium can take data and outputs its free bytes. For discs and
        /// removable drives, it first tells the user how many media are done and asks for a new
        /// one, starting from medium 1. Network and hard-drive destinations are checked without a
        /// prompt. Other drive types throw.
        /// </summary>
        private bool IsMediaReady(ExportDestination destination, 
                                  IWin32Window msgBoxParentWnd,
                                  int zeroBasedMediaNumber,
                                  out long availableFreeBytes)
        {
            DestinationMediaChecker checker = new DestinationMediaChecker(destination, msgBoxParentWnd);
            bool ret = false;

            switch (destination.DriveType)
            {
                case DestinationDriveType.eCDR_DVDR:
                    if (zeroBasedMediaNumber != 0)
                    {
                        // no need to warn first media is to be prepared.
                        string msg = string.Format(ModuleCommonLocalization.DiscXExportedPleasePrepareNewOne_With2Arg, zeroBasedMediaNumber, Path.GetPathRoot( destination.ExportRootDirectory ));
                        Vigil.Gui.VigilMessageBox.Show(msgBoxParentWnd, msg, ModuleCommonLocalization.MsgBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    // Disc free space is returned as the checker gives it. Only the hard-drive and
                    // network path calibrates the value.
                    ret = checker.IsMediaReady(out availableFreeBytes);
                    break;
                case DestinationDriveType.ddtRemovableDrive:
                    if (zeroBasedMediaNumber != 0)
                    {
                        string msg = Languages.GetLanString("IDS_QUICK_EXPORT_REMOVEABLE_DISK_IS_FULL", false);
                        msg = msg.Replace("[XXX]", Path.GetPathRoot(destination.ExportRootDirectory));
                        Vigil.Gui.VigilMessageBox.Show(msgBoxParentWnd, msg, ModuleCommonLocalization.MsgBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    ret = checker.IsMediaReady(out availableFreeBytes);
                    break;
                case DestinationDriveType.eNetwork:
                case DestinationDriveType.ddtHardDrive:
                    ret = CheckUsbOrHddMedia(destination, msgBoxParentWnd, out availableFreeBytes, checker);
                    break;
                default:
                    throw new NotImplementedException(destination.DriveType.ToString() + " is not implemented.");
            }

            return ret;
        }

        private bool CheckUsbOrHddMedia(ExportDestination destination, IWin32Window msgBoxParentWnd, out long availableFreeBytes, DestinationMediaChecker checker)
        {
            bool ret = false;
            switch (CheckNonDiscDestination(destination, out availableFreeBytes, checker))
            { 
                case CheckNonDiscMediaResult.Success:
                    // Free space at or below the required minimum shows a warning and returns
                    // false, which makes StartExport cancel.
                    if (availableFreeBytes <= Limitations.MinmumAvailableSpaceRequired)
                    {
                        string msg = string.Format(ModuleCommonLocalization.InsufficentMinimumPrequisiteFreeSpace_With2Args, FormatByteSize.FormatBytes(availableFreeBytes), FormatByteSize.FormatBytes(Limitations.MinmumAvailableSpaceRequired));
                        Vigil.Gui.VigilMessageBox.Show(msgBoxParentWnd, msg, ModuleCommonLocalization.MsgBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                    {
                        // Readiness succeeds only here, and the caller gets the calibrated free
                        // space, not the raw drive value.
                        availableFreeBytes = Limitations.Calbriate2EstAvailabeSpace(availableFreeBytes);
                        ret = true;
                    }
                    break;
                case CheckNonDiscMediaResult.MediaIsNotReady:
                case CheckNonDiscMediaResult.Unknown:
                    string mediaUnavailableMsg = string.Format(ModuleCommonLocalization.DriveIsNotAvailable_With1Arg, Path.GetPathRoot(destination.ExportRootDirectory));
                    Vigil.Gui.VigilMessageBox.Show(msgBoxParentWnd, mediaUnavailableMsg, ModuleCommonLocalization.MsgBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    break;
                default:
                    throw new NotImplementedException();
            }

            return ret;
        }

        private enum CheckNonDiscMediaResult
        {
            Unknown, Success, MediaIsNotReady
        }
        /// <summary>
        /// UNC paths succeed only if the checker reports network space and a test write works.
        /// Otherwise the result stays Unknown. Local paths use DriveInfo readiness and free space.
        /// Any exception, such as an invalid root, maps to MediaIsNotReady, so no error escapes.
        /// </summary>
        private CheckNonDiscMediaResult CheckNonDiscDestination(ExportDestination destination, out long availableFreeBytes, DestinationMediaChecker checker)
        {
            availableFreeBytes = 0;
            CheckNonDiscMediaResult ret = CheckNonDiscMediaResult.Unknown;

            try
            {
                if (destination.IsNetworkDirectory())
                {
                    long totalNumberOfFreeBytes = 0, totalNumberOfBytes = 0;
                    if (checker.GetNetworkAvailableSpace(ref availableFreeBytes, ref totalNumberOfFreeBytes, ref totalNumberOfBytes) && 
                        checker.IsDestinationWritable(Languages.GetLanString("IDS_QUICK_EXPORT", false)))
                    {
                        ret = CheckNonDiscMediaResult.Success;
                    }
                }
                else
                {
                    DriveInfo di = new DriveInfo(destination.ExportRootDirectory);
                    if (di.IsReady)
                    {
                        availableFreeBytes = di.AvailableFreeSpace;
                        ret = CheckNonDiscMediaResult.Success;
                    }
                    else
                    {
                        ret = CheckNonDiscMediaResult.MediaIsNotReady;
                    }
                }
            }
            catch (Exception )
            {
                ret = CheckNonDiscMediaResult.MediaIsNotReady;
            }

            return ret;
        }
    }
}
