/*
 * Shows a borderless, topmost popup near the mouse with the thumbnail for a playback or search
 * position. ShowScrub turns footage files into download requests ordered around the cursor time,
 * puts them at the head of that camera's downloader queue, and displays the first one. When its
 * files are cached, the index file picks the frame and the form crops the thumbnail strip to it.
 * Otherwise the form requests the download, and a timer calls DisplayScrub again until the files
 * arrive.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using ATLPARSERLib;
using VIGILClient.VIGILCom.Helpers;
using System.Drawing;
using VIGILClient.Playback;
using VIGILClient.VIGILCom.VigilCommon;
using Vigil.Gui.Forms;

namespace VIGILClient.Scrub
{
	public partial class frmScrub : FormVigilBase
	{
		/// <summary>
		/// Request and time the timer retries while the current thumbnail is still downloading.
		/// </summary>
		private DateTime currentCursorDate;
		private ScrubDownloadRequest currentScrubRequest;
        /// <summary>
        /// Parsed index files keyed by path and read once per path for the life of the form; a file
        /// that fails to read or has no lines stays cached as an empty list and never yields a
        /// frame.
        /// </summary>
        private readonly Dictionary<string, List<IndexItem>> fileIndexList = new Dictionary<string, List<IndexItem>>();

        public frmScrub()
		{
			this.InitializeComponent();

			base.InitializeVigilForm(false, 120);
			this.Owner = Program.MainForm;
		}

        /// <summary>
        /// Stops any pending retry and shows the restricted image at a fixed 160 by 96 instead of a
        /// thumbnail.
        /// </summary>
        private void ShowRestricted()
        {
            this.tmrDisplayScrub.Stop();

            this.ResetImage();

            this.Width = 160;
            this.Height = 96;
            this.picScrub.Image = App.Resources.Resources.videorestricted;
            this.picScrub.Visible = true;

            this.AdjustPosition();
            this.Show();
            this.Refresh();
        }

        /// <summary>
        /// Returns without showing anything when scrubbing is off for the server or no footage
        /// files are found; a restricted cursor time shows the restricted image instead.
        /// </summary>
        public void ShowScrub(CPlayback oPlayback, DateTime cursorDate)
        {
            if (oPlayback == null || oPlayback.Server == null || !oPlayback.Server.ScrubEnabled)
                return;
            if (((ATLCANNEDFEEDCLIENTLib.ICannedFeed)oPlayback.Player).Restricted(cursorDate))
            {
                ShowRestricted();
                return;
            }
            List<ScrubDownloadRequest> mjpList = ScrubDownloader.PrioritizeRequests(ScrubDownloader.CreateScrubDownloadRequests(oPlayback), cursorDate);
            if (mjpList.Count == 0)
                return;

            ScrubDownloader.SetCameraDownloadRequests(oPlayback.Server, oPlayback.CameraNumber, mjpList, true);
            DisplayScrub(mjpList[0], cursorDate);
        }

        /// <summary>
        /// Same flow for search results, with the restricted state decided by the caller.
        /// </summary>
        public void ShowScrub(Parser detailedSearchResults, CServer server, int cameraNumber, DateTime cursorDate, bool bRestricted)
        {
            if (detailedSearchResults == null || !server.ScrubEnabled)
                return;

            if (bRestricted)
            {
                ShowRestricted();
                return;
            }

            List<ScrubDownloadRequest> mjpList = ScrubDownloader.PrioritizeRequests(ScrubDownloader.CreateScrubDownloadRequests(detailedSearchResults, server, cameraNumber), cursorDate);
            if (mjpList.Count == 0)
                return;

            ScrubDownloader.SetCameraDownloadRequests(server, cameraNumber, mjpList, true);
            DisplayScrub(mjpList[0], cursorDate);
        }

        public void HideScrub()
        {
            this.tmrDisplayScrub.Stop();
            this.Hide();
        }

        private void ResetImage()
        {
            this.picScrub.Visible = false;
            this.picScrub.Left = 0;
        }

        /// <summary>
        /// Stops the timer first so each call leaves at most one retry pending; when the files are
        /// missing it requests the download again, which moves the request to the head of the
        /// queue, and restarts the timer.
        /// </summary>
        private void DisplayScrub(ScrubDownloadRequest request, DateTime cursorDate)
        {
            this.tmrDisplayScrub.Stop();
            if (request.IsDownloaded)
            {
                IndexItem index = GetIndexItem(request.LocalIndexFile, cursorDate);
                if (index != null)
                {
                    LoadImage(request.LocalImageFile, index);
                }
            }

            else
            {
                ScrubDownloader.RequestDownload(request);
                ResetImage();
                this.currentScrubRequest = request;
                this.currentCursorDate = cursorDate;
                this.tmrDisplayScrub.Start();
            }

            AdjustPosition();
            Show();
            Refresh();
        }

        /// <summary>
        /// Picks the last entry, in file order, whose timestamp is at or before targetDate, else
        /// the first entry. For entries at 10, 20 and 30 seconds and a target of 25, it returns the
        /// 20 second one. Returns null for an empty index.
        /// </summary>
        private IndexItem GetIndexItem(string indexFile, DateTime targetDate)
        {
            if (!this.fileIndexList.ContainsKey(indexFile))
            {
                fileIndexList[indexFile] = new List<IndexItem>();
                try
                {
                    foreach (string indexString in File.ReadAllLines(indexFile).Where(s => !string.IsNullOrEmpty(s)))
                    {
                        fileIndexList[indexFile].Add(new IndexItem(indexString));
                    }
                }
                catch (Exception)
                {
                    // ignored
                }
            }

            if (fileIndexList[indexFile].Count > 0)
            {
                var indices = fileIndexList[indexFile].Where(i => i.Timestamp <= targetDate);
                return indices.Count() > 0 ? indices.Last() : fileIndexList[indexFile][0];
            }

            return null;
        }

        /// <summary>
        /// Sizes the form to one frame and shifts the strip left by the frame's offset, so an
        /// offset of 320 puts the picture at x -320 and only that frame shows; a load failure is
        /// swallowed and leaves the picture as it was.
        /// </summary>
        private void LoadImage(string filename, IndexItem index)
        {
            try
            {
                this.Width = index.Width;
                this.Height = index.Height;
                this.picScrub.Load(filename);
                this.picScrub.Left = -index.OffsetX;
                this.picScrub.Visible = true;
            }
            catch (Exception)
            {
                // ignored
            }
        }

        /// <summary>
        /// Centres the form on the mouse horizontally, clamped to the working area, and places it
        /// 10 pixels above the cursor, or 10 below when it would cross the top; for a 160 wide
        /// form, mouse X 50 and an area starting at 0, Left is max(0, -30) = 0.
        /// </summary>
        private void AdjustPosition()
        {
            System.Windows.Forms.Screen screen = System.Windows.Forms.Screen.FromPoint(System.Windows.Forms.Control.MousePosition);
            Point pos = new Point(System.Windows.Forms.Control.MousePosition.X, System.Windows.Forms.Control.MousePosition.Y);

            Left = Math.Min(screen.WorkingArea.Right - Width, Math.Max(screen.WorkingArea.Left, (int)(pos.X - this.Width / 2)));
            if (pos.Y - Height - 10 >= screen.WorkingArea.Top)
                Top = pos.Y - Height - 10;
            else
                Top = pos.Y + 10;
        }

        private void tmrDisplayScrub_Tick(object sender, EventArgs e)
        {
            DisplayScrub(currentScrubRequest, currentCursorDate);
        }

        /// <summary>
        /// Showing the popup does not take focus from the window under the mouse.
        /// </summary>
        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams createParams = base.CreateParams;
                createParams.ExStyle = createParams.ExStyle | 0x00000008; // WS_EX_TOPMOST
                return createParams;
            }
        }

        #region Nested type: IndexItem

        /// <summary>
        /// One parsed index line of the form width;height;offsetX;offsetY;timestamp; a malformed
        /// line throws in the constructor.
        /// </summary>
        private class IndexItem
        {
            public int Width { get; private set; }
            public int Height { get; private set; }
            public int OffsetX { get; private set; }
            public int OffsetY { get; private set; }
            public DateTime Timestamp { get; private set; }

            public IndexItem(string indexString)
            {
                string[] parts = indexString.Split(';');
                Width = int.Parse(parts[0]);
                Height = int.Parse(parts[1]);
                OffsetX = int.Parse(parts[2]);
                OffsetY = int.Parse(parts[3]);
                Timestamp = DateTime.Parse(parts[4]);
            }
        }

        #endregion
    }
}
