/*
 * Export engine contract: StartExport begins a run, and events report start, progress, burn start,
 * burn progress and end. CancelExports requests a stop, and the Is* properties expose the current
 * state.
 */
using ATLLIVEFEEDCLIENTLib;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using VIGILClient.Export;

namespace VIGILClient.QuickExport
{
    internal interface IExportCore
    {
        event EventHandler<ExportProgressEventArgs> ProgressChanged;

        event EventHandler ExportStarted;
        event EventHandler ExportBurnStarted;
        event EventHandler ExportEnded;

        event EventHandler<ExportBurnProgressEventArgs> ExportBurnProgress;

        /// <summary>
        /// Only the first four arguments are required; omitted ones give FillTheMediaFromEndTime
        /// mode, POS embedding on and no audit.
        /// </summary>
        void StartExport(List<ExportItem> exportItems, ExportDestination exportDestination, ExportSizeChecker sizeChecker, IWin32Window ownerWnd, ExportMode exportMode = ExportMode.FillTheMediaFromEndTime, bool is2EmbedPosData = true, VIGILClient.Export.ExportAudit exportAudit = null);

        void CancelExports();

        bool IsExporting { get; }

        bool IsBurning { get; }

        bool IsExportCancelled { get; }

        bool IsExportFailed { get; }

        bool IsExportSuccessfully { get; }
    }
}
