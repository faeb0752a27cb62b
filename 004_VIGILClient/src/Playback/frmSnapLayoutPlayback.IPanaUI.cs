/*
 * Gives outside callers control over the playback's disk cache, the switch to stitched playback
 * style and the thumbnail view. Each disk cache call first checks that a playback object and
 * player exist and changes the setting only when it differs, then refreshes the UI.
 */
using ATLCANNEDFEEDCLIENTLib;
using System.Diagnostics.CodeAnalysis;
using VIGILClient.ClientSettings;
using VIGILClient.Export;
using VIGILClient.VIGILCom;

namespace VIGILClient.Playback
{
    public partial class frmSnapLayoutPlayback
    {
        /// <summary>
        /// Only this class can set these flags.
        /// </summary>
        public bool IsUserManualControlDiskCache { get; private set;  }

        public void DisableDiskCache()
        {
            if (PlaybackContainer.PlaybackObject != null && PlaybackContainer.PlaybackObject.Player is not null)
            {
                if (PlaybackContainer.PlaybackObject.Player.DiskCacheAll)
                {
                    PlaybackContainer.PlaybackObject.Player.DiskCacheAll = false;
                    // The UI is refreshed only when the value actually changed.
                    UpdateDisckCacheUiControls();
                }
            }
        }

        public void EnableDiskCache()
        {
            if (PlaybackContainer.PlaybackObject != null && PlaybackContainer.PlaybackObject.Player is not null)
            {
                if (PlaybackContainer.PlaybackObject.Player.DiskCacheAll == false)
                {
                    PlaybackContainer.PlaybackObject.Player.DiskCacheAll = true;
                    UpdateDisckCacheUiControls();
                }
            }
        }

        public bool? IsDiskCacheEnabled
        {
            get
            {
                // Null means no playback object or player exists, which is kept apart from a cache
                // that is off.
                bool? result = null;
                if (PlaybackContainer.PlaybackObject != null && PlaybackContainer.PlaybackObject.Player is not null)
                {
                    result = PlaybackContainer.PlaybackObject.Player.DiskCacheAll;
                }
                return result;
            }
        }

        public bool IsDiskCacheComplete { get; private set; }

        public void SwitchToStitchedPlaybackStyle()
        {
            this.IsStitchedPlayback = true;
            UpdateHandleStyle();
            // Stitched playbacks cannot be added to the stitched exports list again, so that
            // button is hidden.
            this.AddToStitchedExports.Visible = false;
        }

        public void ViewThumbnails()
        {
            // When the browser reports that it could not display the thumbnails, it is reset.
            if (m_fThumbnailBrowser.Display(PlaybackContainer.PlaybackObject) == false)
            {
                ResetThumbnailBrowser();
            }
        }
    }
}
