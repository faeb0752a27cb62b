/*
 * Per-medium export contract with a burn status enum; DoExport runs one export, with Started,
 * progress, burn start, burn progress and Ended reported through events.
 */
using System;
using VIGILClient.Export;

namespace VIGILClient.QuickExport.Internal
{
    internal enum DiscBurnStatus
    {
        Unknown,
        Success,
        Cancelled,
        Failed
    }


    internal interface ISingleMediaExport
    {
        event EventHandler<OneMediaExportProgressEventArgs> ProgressChanged;

        event EventHandler Started;
        event EventHandler Ended;

        event EventHandler BurnStarted;
        event EventHandler<ExportBurnProgressEventArgs> BurnProgress;

        /// <summary>Performs the data exporting.</summary>
        /// <returns>Returns true for a success.</returns>
        bool DoExport();

        void CancelExports();

        bool IsExportCancelled { get; }

        /// <summary>
        /// Unlike IsExportCancelled, the burn and failure flags are settable, so callers can record
        /// state on the exporter.
        /// </summary>
        bool IsBurning { get; set; }

        bool IsBurnFailed { get; set; }

        bool IsFailed { get; set; }
    }
}
