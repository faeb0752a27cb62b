using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using BriraZo.NET;
using ATLCANNEDFEEDCLIENTLib;
using Vigil.Theme;
using Vigil.Utils;
using VIGILClient.VPOS.UI;
using VIGILClient.Analytics.ANPR;
using VIGILClient.Analytics.ObjectAnalytics;

namespace VIGILClient.Playback
{
	public partial class frmSnapLayoutPlayback : Vigil.Gui.Forms.FormVigilBase,
                                                 IPlaybackUI, IPlaybackContainer,
                                                 VIGILClient.VPOS.UI.IVPOSPlaybackUI,
                                                 VIGILClient.WndStatusSerializer.IWndStatusSerializable,
                                                 VIGILClient.Snaplayout.ISnapLayoutBox,
                                                 IPlaybackDiskCachePolicyActor,
                                                 IVPOSEventsView,
                                                 IAddFootage
	{
        /// <summary>
        /// Loads the themed toolbar icons. The image list is loaded first because the ImageKey
        /// assignments below look their keys up in ilsToolbar.
        /// </summary>
        protected override void LoadResourceIcons()
        {
            VigilThemeManager.LoadResourceIconsForImageList(ref ilsToolbar);

            SmartSearch.Image          = VigilThemeManager.LoadResourceIcon(SmartSearch.Image, "smartsearch", IconSizeType.Medium);
            Zoom.Image                 = VigilThemeManager.LoadResourceIcon(Zoom.Image, "zoom", IconSizeType.Medium);
            AdjustImage.Image          = VigilThemeManager.LoadResourceIcon(AdjustImage.Image, "adjustimage", IconSizeType.Medium);
            Audio.Image                = VigilThemeManager.LoadResourceIcon(Audio.Image, "audio", IconSizeType.Medium);
            VPOS.Image                 = VigilThemeManager.LoadResourceIcon(VPOS.Image, "vpos", IconSizeType.Medium);
            ShiftAnalysis.Image        = VigilThemeManager.LoadResourceIcon(ShiftAnalysis.Image, "shiftanalysis", IconSizeType.Medium);
            AddPlayback.Image          = VigilThemeManager.LoadResourceIcon(AddPlayback.Image, "addplayback", IconSizeType.Medium);
            Stream.ImageKey            = "rapaidstream";
            Export.ImageKey            = "export";
            VideoTag.ImageKey          = "videotag";
            InstantExport.ImageKey     = "jpgexport";
            tbrMain_Print.ImageKey     = "print";
            OSD.ImageKey               = "osdon";
            FullScreen.ImageKey        = "fullscreen";
            Analytics.ImageKey         = "analytics";
            POS.ImageKey               = "POS";
            Sync.ImageKey              = "synchronized";
            Thumbnails.Image            = VigilThemeManager.LoadResourceIcon(AddPlayback.Image, "thumbnailbrowser", IconSizeType.Medium);
            DigitalPresets.Image        = VigilThemeManager.LoadResourceIcon(DigitalPresets.Image, "digitalptz", IconSizeType.Medium);
            DoorEvents.Image            = VigilThemeManager.LoadResourceIcon(DoorEvents.Image, "garbeniadoor", IconSizeType.Medium);
            AddFootageStart.Image       = VigilThemeManager.LoadResourceIcon(AddFootageStart.Image, "addblue", IconSizeType.Medium);
            FirstFrame.Image            = VigilThemeManager.LoadResourceIcon(FirstFrame.Image, "firstframe", IconSizeType.Medium);
            ReverseFast.Image           = VigilThemeManager.LoadResourceIcon(ReverseFast.Image, "ReverseFast", IconSizeType.Medium);
            Reverse.Image               = VigilThemeManager.LoadResourceIcon(ReverseFast.Image, "Reverse", IconSizeType.Medium);
            Pause.Image                 = VigilThemeManager.LoadResourceIcon(Pause.Image, "Pause", IconSizeType.Medium);
            Play.Image                  = VigilThemeManager.LoadResourceIcon(Play.Image, "Play", IconSizeType.Medium);
            PlayFast.Image              = VigilThemeManager.LoadResourceIcon(PlayFast.Image, "PlayFast", IconSizeType.Medium);
            LastFrame.Image             = VigilThemeManager.LoadResourceIcon(LastFrame.Image, "LastFrame", IconSizeType.Medium);
            AddFootageEnd.Image         = VigilThemeManager.LoadResourceIcon(AddFootageEnd.Image, "addblue", IconSizeType.Medium);
            CompactPlay.Image           = VigilThemeManager.LoadResourceIcon(CompactPlay.Image, "CompactPlay", IconSizeType.Medium);
            Start.Image                 = VigilThemeManager.LoadResourceIcon(Start.Image, "marker_start", IconSizeType.Medium);
            End.Image                   = VigilThemeManager.LoadResourceIcon(End.Image, "marker_end", IconSizeType.Medium);
            Clear.Image                 = VigilThemeManager.LoadResourceIcon(Clear.Image, "marker_clear", IconSizeType.Medium);
            View.Image                  = VigilThemeManager.LoadResourceIcon(View.Image, "marker_view", IconSizeType.Medium);
            AddToStitchedExports.Image  = VigilThemeManager.LoadResourceIcon(AddToStitchedExports.Image, "marker_add", IconSizeType.Medium);
            cmdPrevFrame.Image          = VigilThemeManager.LoadResourceIcon(cmdPrevFrame.Image, "frame_reverse", IconSizeType.Medium);
            cmdNextFrame.Image          = VigilThemeManager.LoadResourceIcon(cmdNextFrame.Image, "frame_next", IconSizeType.Medium);
            picSeekingAnimation.Image   = VigilThemeManager.LoadResourceIcon(picSeekingAnimation.Image, "generalloading", IconSizeType.Medium);
        }

        void CueToFrame()
        {
            if (OPlayback == null)
            {
                return;
            }

            // The text box is 1-based, but the playback cues 0-based frame indexes. Empty or
            // unparsable text becomes 0 and is then raised to 1, and values above TotalFrames are
            // capped. With TotalFrames 500, "800" becomes 500 and cues index 499. If TotalFrames
            // is 0, the result is still 1.
            int targetFrame = Math.Max(1, Math.Min(NoneExceptionConvert.ToInt32WithDefault(CueToFrameText.Text, 0), OPlayback.TotalFrames));
            // Writes the clamped value back, so the box always shows the frame that was actually
            // cued.
            CueToFrameText.Text = targetFrame.ToString();

            // Skips the cue when the playback is already on that frame.
            if (targetFrame - 1 != OPlayback.CurrentFrame)
            {
                OPlayback.CueToFrame(targetFrame - 1, EnumFrameCueConstants.eFrameCueUIByIndex);
            }
        }

        void BtnCueToFrame_Click(object sender, EventArgs e)
        {
            CueToFrame();
        }

        void CueToFrameText_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                // Marked handled so the Enter key is not processed any further once the cue has
                // run.
                e.Handled = true;
                CueToFrame();
            }
            else
            {
                // Only digits and control keys such as Backspace get through. Pasted text does not
                // raise KeyPress, so CueToFrame still has to parse with a default.
                e.Handled = !Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar);
            }
        }

        void ContextMenuThrottle_Opening(object sender, CancelEventArgs e)
        {
            ContextMenuStrip contextMenuStrip = sender as ContextMenuStrip;

            if (contextMenuStrip == null)
            {
                return;
            }

            if (!(contextMenuStrip.SourceControl is ElementHost ch))
            {
                return;
            }

            if (!(ch.Child is ThrottleButton throttleButton))
            {
                return;
            }

            // Menu item i stands for IndexedValue i + 1. Every item must be a ToolStripMenuItem,
            // or the cast throws.
            for (int i = 0; i < contextMenuStrip.Items.Count; i++)
            {
                ((ToolStripMenuItem)contextMenuStrip.Items[i]).Checked = ((i + 1) == throttleButton.IndexedValue);
            }
        }

        void ContextMenuThrottle_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            ContextMenuStrip contextMenuStrip = sender as ContextMenuStrip;

            if (contextMenuStrip == null)
            {
                return;
            }

            if (!(contextMenuStrip.SourceControl is ElementHost fixedChannelsElementHost))
            {
                return;
            }

            if (!(fixedChannelsElementHost.Child is ThrottleButton throttleButton))
            {
                return;
            }

            // Uses the same 1-based mapping as the Opening handler, so the clicked item's position
            // becomes the value.
            throttleButton.IndexedValue = contextMenuStrip.Items.IndexOf(e.ClickedItem) + 1;
        }

        public void PreTransform()  { }
        public void PostTransform() { }

        void ShowAnpr()
        {
            if (!OPlayback.Server.CameraSupportsANPR(OPlayback.CameraNumber))
            {
                return;
            }

            // The form is created once and reused, so later calls keep its state.
            if (anprForm == null)
            {
                anprForm = new AnprPlatesForm(OPlayback);
            }

            // A docked form only comes to the front. Its location and window state are left alone.
            if (anprForm.Docked)
            {
                anprForm.BringToFront();
                return;
            }

            anprForm.Location = PointToScreen(Location);

            // RestoreDockStatus runs only on the first show after the form was hidden, and only
            // after Show has created the window.
            if (!anprForm.Visible)
            {
                anprForm.Show(Program.MainForm);
                anprForm.RestoreDockStatus();
            }

            // Restores the form if it was minimized.
            anprForm.WindowState = FormWindowState.Normal;
        }

        void ShowObjectAnalytics()
        {
            if (!OPlayback.Server.CameraSupportsObjectAnalytics(OPlayback.CameraNumber))
            {
                return;
            }

            if (objectAnalyticsForm == null)
            {
                // HighlightObjectExtendedId is applied only when the form is created. A form that
                // already exists keeps its earlier value.
                objectAnalyticsForm = new ObjectAnalyticsForm(OPlayback) { HighlightObjectExtendedId = highlightObjectExtendedId };
            }

            if (objectAnalyticsForm.Docked)
            {
                objectAnalyticsForm.BringToFront();
                return;
            }

            objectAnalyticsForm.Location = PointToScreen(Location);

            if (!objectAnalyticsForm.Visible)
            {
                objectAnalyticsForm.Show(Program.MainForm);
                objectAnalyticsForm.RestoreDockStatus();
            }

            objectAnalyticsForm.WindowState = FormWindowState.Normal;
        }

        void AnprPlates_Click(object sender, EventArgs e)
        {
            ShowAnpr();
        }

        void ObjectAnalytics_Click(object sender, EventArgs e)
        {
            ShowObjectAnalytics();
        }

        private void ShowAddFootageMenu(ToolStripButton addButton, bool addToStart)
        {
            // Set before Show, because ContextMenuStripAddFootage_ItemClicked reads it to choose
            // the direction.
            contextMenuStripAddFootage.AddFootageToStart = addToStart;
            contextMenuStripAddFootage.Show(addButton.GetCurrentParent(), addButton.Bounds.Location);
        }

        private void AddFootageEnd_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                ShowAddFootageMenu(AddFootageEnd, false);
            }
        }

        private void AddFootageStart_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                ShowAddFootageMenu(AddFootageStart, true);
            }
        }

        private void ContextMenuStripAddFootage_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // An item whose Tag is missing or not an integer adds nothing.
            if (int.TryParse(e.ClickedItem.Tag?.ToString() ?? "", out int at))
            {
                // The sign encodes the side: adding to the start passes a negative amount. For
                // example, Tag "30" from the start button gives AddFootage(-30).
                AddFootage(at * (contextMenuStripAddFootage.AddFootageToStart ? -1 : 1));
            }
        }

        private void FrameReverse_Click(object sender, EventArgs e)
        {
            SkipReverse();
        }

        private void FrameForward_Click(object sender, EventArgs e)
        {
            SkipForward();
        }

        private void TbrMain_MouseEnter(object sender, EventArgs e)
        {
            tbrMain.Focus();
        }
    }
}
