/*
 * Forwards playback timeline operations to the shared timeline service and refreshes the current
 * snap layout after a row is added or removed. A separate data class holds one timeline row: its
 * index list, display and data time ranges, label and owning playback.
 */
using System;
using Vigil.Gui.Controls;
using VIGILClient.VIGILCom.VigilCommon;

namespace VIGILClient.Playback
{
    internal static class CPlaybackTimeline
    {
        internal static void AddPlaybackTimeline(int nPlaybackIndex)
        {
            LocalServices.PlaybackTimeline.AddTimeline(nPlaybackIndex);
            VIGILClient.Snaplayout.CSnapLayout.RefreshCurrentSnapLayoutBox();
        }

        internal static void RemovePlaybackTimeline(int nPlaybackIndex)
        {
            LocalServices.PlaybackTimeline.RemoveTimeline(nPlaybackIndex);
            VIGILClient.Snaplayout.CSnapLayout.RefreshCurrentSnapLayoutBox();
            // With -1, the synced focus moves to the first remaining playback still shown in the
            // timeline.
            SetSyncedPlaybackTimelineRowFocus(-1);
        }

        internal static void RenderPlaybackTimelineCursor(int nPlaybackIndex, string sCursorTime)
        {
            LocalServices.PlaybackTimeline.RenderTimelineCursor(nPlaybackIndex, sCursorTime);
        }

        /// <summary>
        /// An index from 0 to 15 is focused directly. Any other value scans the 16 playback slots
        /// and focuses the first one shown in the timeline, and nothing when none is.
        /// </summary>
        internal static void SetSyncedPlaybackTimelineRowFocus(int nPlaybackIndex = -1)
        {
            if (nPlaybackIndex >= 0 && nPlaybackIndex < 16)
            {
                LocalServices.PlaybackTimeline.SetSyncedRowFocusByPlaybackIndex(nPlaybackIndex);
            }
            else
            {
                for (int nIndex = 0; nIndex < 16; nIndex++)
                {
                    if (RunningPlaybacksManager.AllPlaybacks[nIndex]?.ShowInTimeline == true)
                    {
                        LocalServices.PlaybackTimeline.SetSyncedRowFocusByPlaybackIndex(nIndex);
                        break;
                    }
                }
            }
        }

        internal static int GetPlaybackTimlineFocusedPlaybackIndex() => LocalServices.PlaybackTimeline.GetFocusedPlaybackIndex();

        /// <summary>
        /// Skipped when the timeline service does not exist.
        /// </summary>
        internal static void SelectNonStalePlayback()
        {
            if (LocalServices.PlaybackTimeline != null)
            {
                LocalServices.PlaybackTimeline.SelectNonStalePlayback();
            }
        }
    }

    internal class CPlaybackTimelineData
    {
        public ATLPARSERLib.Parser IndexList { get; set; }
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
        public DateTime DataStartTime { get; set; }
        public DateTime DataEndTime { get; set; }
        public string Label { get; set; }
        public int PlaybackIndex { get; set; }
        public CPlayback Playback { get; set; }

        /// <summary>
        /// The finalizer only clears the parser reference held by this row.
        /// </summary>
        ~CPlaybackTimelineData()
        {
            IndexList = null;
        }
    }
}
