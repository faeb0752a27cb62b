/*
 * Runs playback exports through one shared, lazily created CExporter, turns the exporter's
 * callbacks into static events, and tracks whether an export is in progress. Export refuses to
 * start while a regular, quick or remote export runs. Otherwise it marks a regular export as
 * running and picks the playbacks: the given list, all regular tabs, or the single tab at
 * PlaybackIndex. It then configures the exporter, re-subscribes its handlers and calls DoExport.
 * When the exporter reports it has finished, the snap-layout toolbars are refreshed and
 * ExportingFinishedEvent is raised at most once until ResetStatus clears ExportFinished.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ATLCANNEDFEEDCLIENTLib;
using VIGILClient.MainUI;
using VIGILClient.QuickExport;
using VIGILClient.Snaplayout;
using VIGILClient.VIGILCom.VigilCommon;
using Vigil.Gui;
using Vigil.Localization;
using Vigil.Log;

namespace VIGILClient.Playback
{
    public static class ExportHelper
    {
        #region Fields

        private static readonly ILogger _myLogger = LogService.GetLogger(typeof(ExportHelper));
        /// <summary>
        /// Cached status form; the ExportStatusForm getter replaces it whenever it is no longer
        /// usable.
        /// </summary>
        private static frmExportStatus _frmExportStatus = null;
        private static CExporter _exporter = null;

        #endregion

        #region Delegate and Event

        public delegate void ExportCdDvdBurningStatusHandler(string burningStatus);

        public delegate void ExportFinishedEventHandler();

        public delegate void ExportProgressChangedEventHandler(int progress, int index, int tasksSum);

        public delegate void ExportStartedEventHandler();

        public delegate void BurnProgressEventHandler(string status, int progress);

        public static event ExportProgressChangedEventHandler ExportProgressChangedEvent;

        public static event ExportFinishedEventHandler ExportingFinishedEvent;

        public static event ExportStartedEventHandler ExportStartedEvent;

        public static event ExportCdDvdBurningStatusHandler ExportBurningStatusEvent;

        public static event BurnProgressEventHandler BurnProgressEvent;

        private static void OnExportBurningStatusEvent(string burningstatus)
        {
            ExportBurningStatusEvent?.Invoke(burningstatus);
        }

        private static void OnExportProgressChangedEvent(int progress, int index, int tasksSum)
        {
            ExportProgressChangedEvent?.Invoke(progress, index, tasksSum);
        }

        private static void OnExportingFinishedEvent()
        {
            ExportingFinishedEvent?.Invoke();
        }

        private static void OnExportStartedEvent()
        {
            ExportStartedEvent?.Invoke();
        }

        #endregion

        #region Properties

        public static int PlaybackIndex { get; set; }

        public static bool ExportFinished { get; set; }

        public static frmExportStatus ExportStatusForm
        {
            get
            {
                // A form whose handle was never created counts as unusable, so until the form is
                // shown each get returns a new instance.
                if (_frmExportStatus == null || !_frmExportStatus.IsHandleCreated || _frmExportStatus.Disposing || _frmExportStatus.IsDisposed)
                {
                    _frmExportStatus = new frmExportStatus();
                }
                return _frmExportStatus;
            }
            set
            {
                _frmExportStatus = value;
            }
        }

        public static CExporter Exporter
        {
            // Created on first use and then reused by every Export call, which is why handlers are
            // removed before being added again.
            get => _exporter ?? (_exporter = new CExporter());
            set => _exporter = value;
        }

        public static bool ExportSelected { get; set; }

        public static bool IsRegularExportRunning { get; set; } = false;

        /// <summary>
        /// True if any of the three export paths is busy, so each one blocks the others from
        /// starting here.
        /// </summary>
        public static bool IsSomethingExporting => IsRegularExportRunning || ExportCore.Instance.IsExporting || MDIForm1.IsRemoteExportRunning;

        #endregion

        #region Methods

        /// <summary>
        /// Reset the status of playback export.
        /// </summary>
        public static void ResetStatus()
        {
            ExportFinished = false;
            ExportSelected = false;
        }

        /// <summary>
        /// Batch export files
        /// </summary>
        /// <param name="eType">Export type (eg, VIGIL Export)</param>
        /// <param name="bMultiple">Export muliple tabs?</param>
        /// <param name="bRapidStream">Export as Rapid stream?</param>
        public static void Export(eExportType eType, bool bMultiple, bool bRapidStream, bool anyPtz = false,
            List<CPlayback> playbacks = null, string defaultMultiExportFileName = "")//if playbacks is null, export playbacks according to muliple tabs.
        {
            // On refusal IsRegularExportRunning is left untouched, the status form is hidden and
            // the user is told to retry.
            if (IsSomethingExporting)
            {
                _myLogger.InfoFormat(Languages.GetLanString("IDS_EXPORT_RUNNING_PLS_RETRY") + "IsRegularExportRunning:{0}, IsQuickExportRunning:{1}, IsRemoteExportRunning:{2}", IsRegularExportRunning.ToString(), ExportCore.Instance.IsExporting.ToString(), MDIForm1.IsRemoteExportRunning.ToString());
                ExportStatusForm.Hide();
                VigilMessageBox.Show(Languages.GetLanString("IDS_EXPORT_RUNNING_PLS_RETRY"), Languages.GetLanString("IDS_EXPORT"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // Set before any setup so that a nested call is refused; the finally block below
            // clears it.
            IsRegularExportRunning = true;

            int audioChannelIndex = -1;
            List<CPlayback> playbacksForExport = new List<CPlayback>();
            // With an explicit list, playbacks on other server types are dropped, but bMultiple is
            // taken from the unfiltered count. For example, two playbacks with one non-VIGIL
            // server export one playback in multiple mode. The audio channel stays -1.
            if (playbacks != null && playbacks.Count > 0)
            {
                playbacksForExport.AddRange(playbacks.Where(p => p.Server.Type == ServerType.VIGILServer));
                bMultiple = playbacks.Count > 1;
            }
            else
            {
                if (bMultiple)
                {
                    // Null tab slots and non-VIGIL servers are skipped.
                    playbacksForExport.AddRange(RunningPlaybacksManager.RegularPlaybacks.Where(playback => playback != null && playback.Server.Type == ServerType.VIGILServer));
                }
                else
                {
                    // The single-tab case is not filtered by server type. It expects a non-null
                    // playback at PlaybackIndex.
                    playbacksForExport.Add(RunningPlaybacksManager.AllPlaybacks[PlaybackIndex]);
                    audioChannelIndex = RunningPlaybacksManager.AllPlaybacks[PlaybackIndex].AudioChannelIndex;
                }
            }

            #region Initialize Exporter

            Exporter.ExportType = eType;
            // Still images never carry data; other types do if at least one playback has both
            // data-export permission and POS data.
            Exporter.IsWithData = eType != eExportType.eEXPORT_BMP && eType != eExportType.eEXPORT_JPEG && playbacksForExport.Any(playback => playback.Server.HasDataExportPermission() && playback.HasPOSData());
            Exporter.ExportRapidStream = bRapidStream;
            Exporter.ExportPlaybackObjects = playbacksForExport;
            Exporter.InitializeDestChooser();
            // -1 is used whenever the export covers several playbacks, so only a single-tab export
            // keeps that tab's audio channel.
            Exporter.SelectedAudioChannel = bMultiple ? -1 : audioChannelIndex;
            Exporter.IsMultipleExport = bMultiple;
            Exporter.ExportStatusForm = ExportStatusForm;
            // These handlers are removed and then added on every call to a shared, lazily
            // created exporter, so each exporter event reaches them once.
            Exporter.ExportFinishedEvent -= ExportFinishedEventTriggered;
            Exporter.ExportFinishedEvent += ExportFinishedEventTriggered;
            Exporter.ExportStartedEvent -= ExportStartedEventTriggered;
            Exporter.ExportStartedEvent += ExportStartedEventTriggered;
            Exporter.ExportStatusEvent -= ExportBurningStatusEventTriggered;
            Exporter.ExportStatusEvent += ExportBurningStatusEventTriggered;
            Exporter.ExportProgressChangedEvent -= ExportProgressChangedEventTriggered;
            Exporter.ExportProgressChangedEvent += ExportProgressChangedEventTriggered;
            Exporter.BurnProgressEvent -= Exporter_BurnProgressEvent;
            Exporter.BurnProgressEvent += Exporter_BurnProgressEvent;

            #endregion

            // Errors from DoExport are only logged by message and not rethrown; the finally block
            // resets the running flag on both success and failure.
            try
            {
                Exporter.DoExport(anyPtz, defaultMultiExportFileName);
            }
            catch (Exception ex)
            {
                _myLogger.InfoFormat("[ExportHelper]  DoExport. Error: {0}.", ex.Message);
            }
            finally
            {
                IsRegularExportRunning = false;
            }
        }

        private static void Exporter_BurnProgressEvent(string status, int progress)
        {
            BurnProgressEvent?.Invoke(status, progress);
        }

        /// <summary>
        /// Cancel export.
        /// </summary>
        public static void CancelExport()
        {
            // Only a CD/DVD burn in progress can be cancelled here; otherwise the call does
            // nothing.
            if (Exporter.IsBurnningCdDvd)
            {
                Exporter.CancelBuren();
            }
        }

        /// <summary>
        /// Refresh toolbars of all snaplayouts
        /// </summary>
        private static void RefreshAllSnapLayoutPlaybackToolbars()
        {
            // Checks slots 0 to 15 of AllPlaybacks. A box that is missing or is not a playback
            // snap box is skipped by the as-cast and null check.
            for (int iIndex = 0; iIndex < 16; iIndex++)
            {
                if (RunningPlaybacksManager.AllPlaybacks[iIndex] != null)
                {
                    frmSnapLayoutPlayback playbackBox = CSnapLayout.FindSnapLayoutBoxByPlaybackIndex(iIndex) as frmSnapLayoutPlayback;
                    playbackBox?.RefreshToolbar();
                }
            }
        }

        private static void ExportFinishedEventTriggered()
        {
            RefreshAllSnapLayoutPlaybackToolbars();
            // If the exporter finishes during DoExport, the running flag is still set and the
            // event is raised. After DoExport returns, the event is raised only if ExportFinished
            // is still false. Repeated finish callbacks are therefore suppressed until
            // ResetStatus.
            if (IsRegularExportRunning || !ExportFinished)
            {
                OnExportingFinishedEvent();
            }
            ExportFinished = true;
            IsRegularExportRunning = false;
        }

        private static void ExportStartedEventTriggered()
        {
            OnExportStartedEvent();
        }

        private static void ExportProgressChangedEventTriggered(int progress, int index, int tasksSum)
        {
            OnExportProgressChangedEvent(progress, index, tasksSum);
        }

        private static void ExportBurningStatusEventTriggered(string burningStatus)
        {
            OnExportBurningStatusEvent(burningStatus);
        }

        #endregion
    }
}
