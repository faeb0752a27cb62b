// Stand-in for the ATLPOSREPORTINGLib COM library, which the first commit uses and does not hold.
// Its thumbnail fetcher connects to a recorder's search and playback ports, draws the frames at
// the listed times into the callers' renderers and runs the recorder's video analytics over POS
// records: no recorder or renderer is driven here, so it keeps the list the callers build, no
// thumbnail ever connects, nothing is drawn or exported, and an analytics filter ends at once
// with no record matched. Only the members that 004 calls are here.
using System;
using System.Collections.Generic;

namespace ATLPOSREPORTINGLib
{
    public enum eThumbnailState
    {
        eThumbnailStateNotConnected,
        eThumbnailStateConnected
    }

    /// <summary>One thumbnail: the server time and camera it shows and the POS record it stands for.</summary>
    public struct ThumbnailInfo
    {
        public string bstrServerTime;
        public int nCamera;
        public int nPosRecord;
        public eThumbnailState eState;
    }

    public interface ThumbnailFetcher
    {
        string Server { get; set; }
        int SearchPort { get; set; }
        int PlaybackPort { get; set; }
        int MaxThumbnails { get; set; }
        /// <summary>The stream fetched: 2 is full resolution.</summary>
        int StreamType { get; set; }
        bool Fetching { get; set; }
        int ThumbnailCount { get; }
        /// <summary>The record the analytics filter is at, -1 when none runs.</summary>
        int CurrentMetaRecord { get; }
        /// <summary>The names of the analytics overlay options, "" where there is none.</summary>
        string[] VASettingName { get; }
        void AddThumbInfo(string bstrServerTime, int nCamera, int nPosRecord = 0, bool bFetchNow = true);
        ThumbnailInfo get_ThumbnailInfo(int nIndex);
        void SetVisibleRange(int nFirst, int nCount);
        void SetRenderer(bool bSingle, int hWnd, object renderer, int nVideoLayer, int nIndex, int nVideoSrcLayer);
        void Redraw(bool bSingle, int nIndex, int nFlags);
        void ResetRender();
        bool Export(int nIndex, string bstrFileName);
        void ApplyVAFilter(int hWndStatus, object input, object output, int nCamera, string bstrRuleName, int nCompare, int nValue, int nMaxThumbnails);
        void CancelVAFilter();
        void VASettings(bool bSet, IntPtr pSettings);
    }

    public class ThumbnailFetcherClass : ThumbnailFetcher
    {
        private readonly List<ThumbnailInfo> m_colThumbnails = new List<ThumbnailInfo>();

        public string Server { get; set; }
        public int SearchPort { get; set; }
        public int PlaybackPort { get; set; }
        public int MaxThumbnails { get; set; }
        public int StreamType { get; set; }
        public bool Fetching { get; set; }
        public int ThumbnailCount => m_colThumbnails.Count;
        public int CurrentMetaRecord { get; private set; } = -1;
        public string[] VASettingName { get; } = new string[13] { "", "", "", "", "", "", "", "", "", "", "", "", "" };

        /// <summary>A thumbnail past MaxThumbnails (when set) is not added.</summary>
        public void AddThumbInfo(string bstrServerTime, int nCamera, int nPosRecord = 0, bool bFetchNow = true)
        {
            if (MaxThumbnails > 0 && m_colThumbnails.Count >= MaxThumbnails) return;
            m_colThumbnails.Add(new ThumbnailInfo { bstrServerTime = bstrServerTime, nCamera = nCamera, nPosRecord = nPosRecord });
        }

        public ThumbnailInfo get_ThumbnailInfo(int nIndex)
        {
            if (nIndex < 0 || nIndex >= m_colThumbnails.Count) throw new ArgumentOutOfRangeException(nameof(nIndex));
            return m_colThumbnails[nIndex];
        }

        public void SetVisibleRange(int nFirst, int nCount)
        {
        }

        public void SetRenderer(bool bSingle, int hWnd, object renderer, int nVideoLayer, int nIndex, int nVideoSrcLayer)
        {
        }

        public void Redraw(bool bSingle, int nIndex, int nFlags)
        {
        }

        public void ResetRender()
        {
        }

        /// <summary>No frame was fetched, so there is nothing to save.</summary>
        public bool Export(int nIndex, string bstrFileName) => false;

        public void ApplyVAFilter(int hWndStatus, object input, object output, int nCamera, string bstrRuleName, int nCompare, int nValue, int nMaxThumbnails)
        {
            CurrentMetaRecord = -1;
        }

        public void CancelVAFilter()
        {
            CurrentMetaRecord = -1;
        }

        public void VASettings(bool bSet, IntPtr pSettings)
        {
        }
    }
}
