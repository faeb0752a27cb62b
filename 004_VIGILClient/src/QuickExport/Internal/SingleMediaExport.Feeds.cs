using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace VIGILClient.QuickExport.Internal
{
    internal partial class SingleMediaExport
    {
        /// <summary>
        /// Exports the media's items one camera at a time, in their order. A camera with nothing
        /// recorded in its range is skipped; a failed or cancelled camera ends the media.
        /// </summary>
        void ExportAllFeeds()
        {
            foreach (ExportItem exportItem in _exportMedia.ExportItems)
            {
                if (IsExportCancelled)
                {
                    break;
                }

                ExportCannnedFeed exportCannedFeed = CreateExportCannedFeed(exportItem);
                try
                {
                    if (exportCannedFeed.CannedFeed == null)
                    {
                        _myLogger.InfoFormat("Nothing to export for camera {0}.", exportItem.CameraNumber + 1);
                        continue;
                    }

                    ExportFile exportFile = CreateExportFileName(exportCannedFeed.SearchParameter.CameraName);
                    lock (_lockForBackgroundFeedsExportThread)
                    {
                        _currentExportingFeed = exportCannedFeed.CannedFeed;
                        _currentFeedLastExportFrameNumber = 0;
                        _currentFeedExportEnded = false;
                        _currentExportFilePath = _isDiscExport ? exportFile.TempFullPathName : exportFile.FullPathName;
                    }
                    // Both are subscribed before the export starts, so an end raised while it
                    // starts is not missed.
                    _currentExportingFeed.ExportProgressChanged += CurrentExportingFeed_ExportProgressChanged;
                    _currentExportingFeed.ExportEnded += CurrentExportingFeed_ExportEnded;

                    ExportResult result = DoSinglePlaybackExport(exportCannedFeed, exportItem, exportFile, out string posFilePath);
                    exportCannedFeed.CannedFeed.ExportProgressChanged -= CurrentExportingFeed_ExportProgressChanged;
                    exportCannedFeed.CannedFeed.ExportEnded -= CurrentExportingFeed_ExportEnded;

                    if (result != ExportResult.Cancelled)
                    {
                        AddServerAuditLogEntry(exportItem, exportCannedFeed);
                        _exportAudit?.RunAudit(result == ExportResult.Success, new List<string> { exportFile.FullPathName, posFilePath },
                            exportCannedFeed.SearchParameter.CameraName, exportItem.CameraNumber, exportItem.StartTime, exportItem.EndTime);
                    }

                    if (result != ExportResult.Success)
                    {
                        break;
                    }
                }
                finally
                {
                    lock (_lockForBackgroundFeedsExportThread)
                    {
                        _currentExportingFeed = null;
                    }
                    exportCannedFeed.Destory();
                }
            }
        }

        volatile bool _currentFeedExportEnded;
        string _currentExportFilePath;

        void CurrentExportingFeed_ExportEnded()
        {
            _currentFeedExportEnded = true;
        }

        /// <summary>
        /// Waits for the feed's ExportEnded event, pumping messages meanwhile, as the feed raises
        /// its events on the thread that created it. A cancel (which stops the feed's export) ends
        /// the wait. An export that ended without writing its file failed (the media is gone or
        /// cannot be written).
        /// </summary>
        ExportResult WaitExportFinish(ATLCANNEDFEEDCLIENTLib.CannedFeed cannedFeed)
        {
            while (!_currentFeedExportEnded && !IsExportCancelled)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }

            if (IsExportCancelled)
            {
                return ExportResult.Cancelled;
            }

            return File.Exists(_currentExportFilePath) ? ExportResult.Success : ExportResult.Failed;
        }
    }
}
