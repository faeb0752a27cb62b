/*
 * Holds the events and cancellation state shared by single-media exports. Cancellation is a
 * ManualResetEventSlim that CancelExports sets and IsExportCancelled polls without blocking;
 * nothing here resets it, so once cancelled an instance stays cancelled.
 */
using System;
using System.Threading;


namespace VIGILClient.QuickExport.Internal
{
    public abstract class SingleMediaExportBase: ISingleMediaExport
    {
        public event EventHandler<OneMediaExportProgressEventArgs> ProgressChanged;
        public event EventHandler Started, Ended, BurnStarted;
        public event EventHandler<ExportBurnProgressEventArgs> BurnProgress;
        readonly ManualResetEventSlim _cancelExportEvent = new ManualResetEventSlim(false);

        protected virtual void OnStarted()
        {
            if (Started != null)
                Started(this, EventArgs.Empty);
        }

        protected virtual void OnBurnStarted()
        {
            if (BurnStarted != null)
                BurnStarted(this, EventArgs.Empty);
        }

        protected virtual void OnBurnProgress(string status, int progress)
        {
            if (BurnProgress != null)
                BurnProgress(this, new ExportBurnProgressEventArgs { Status = status, Progress = progress });
        }

        protected virtual void OnEnded()
        {
            // Reads the handler into a local once, so the null check and the call use the same
            // delegate.
            EventHandler eh = Ended;
            if (eh != null)
                eh(this, EventArgs.Empty);
        }

        protected virtual void OnProgressChanged(OneMediaExportProgressEventArgs e)
        {
            if (ProgressChanged != null)
                ProgressChanged(this, e);
        }

        /// <summary>
        /// Default export does no work and reports success; derived classes override it.
        /// </summary>
        public virtual bool DoExport()
        {
            return true;
        }

        public virtual void CancelExports()
        {
            _cancelExportEvent.Set();
        }

        /// <summary>
        /// Wait(0) returns immediately, giving the current state of the cancel event without
        /// blocking.
        /// </summary>
        public bool IsExportCancelled { get { return _cancelExportEvent.Wait(0); } }
        public bool IsBurning { get; set; }
        public bool IsBurnFailed { get; set; }
        public bool IsFailed { get; set; }
    }
}
