/*
 * Shows recorded-footage timelines for running playbacks in two WPF Timeline controls hosted in
 * ElementHosts: one for synchronized playbacks, with a shared cursor and VCR toolbar, and one for
 * unsynchronized playbacks, with a cursor per row. AddTimeline and RemoveTimeline keep two ordered
 * dictionaries of CPlaybackTimelineData, keyed by a unique row label, and RefreshTimelines
 * rebuilds every row from each playback's index-list parser. ResizeForm then sets the form height
 * to the sum of the visible panels. Zooming widens the hosted timeline inside an auto-scrolling
 * panel, and a 200 ms timer repeats the step while a zoom button is held. LockTimelineUpdates and
 * UnlockTimelineUpdates group many changes into one rebuild, as AddFootage does when it reloads
 * every synced playback.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using System.Windows.Input;
using VIGILClient.ClientSettings;
using VIGILClient.LocalServiceProviders;
using VIGILClient.Scrub;
using VIGILClient.VIGILCom.VigilCommon;
using Vigil.Gui;
using Vigil.Gui.Ctrl;
using Vigil.Gui.Forms;
using Vigil.Localization;
using Vigil.Log;
using Vigil.Theme;
using Vigil.Theme.Drawing;
using Vigil.Utils;
using BriraZo.NET;
using WinApi = Vigil.PInvoke;
using ATLCANNEDFEEDCLIENTLib;
using ATLPARSERLib;
using VIGILClient.Snaplayout;
using Vigil.General;
using Vigil.Common;
using Application = System.Windows.Forms.Application;
using MouseEventArgs = System.Windows.Forms.MouseEventArgs;
using Point = System.Drawing.Point;
using Size = System.Drawing.Size;

namespace VIGILClient.Playback
{
    internal sealed partial class frmPlaybackTimeline : FormVigilBase, IAddFootage
    {
        #region Private Data Members

        /// <summary>
        /// Synced timeline rows keyed by label, each mapped to its CPlaybackTimelineData. Insertion
        /// order is row order, which RefreshTimelines and RenderTimelineCursor rely on.
        /// </summary>
        private readonly OrderedDictionary m_colTimelinesSynced = new OrderedDictionary();
        /// <summary>
        /// Unsynced rows, keyed the same way. RenderTimelineCursor and RefreshTimelines use the
        /// position in this collection as the unsynced row index.
        /// </summary>
        private readonly OrderedDictionary m_colTimelinesUnsynced = new OrderedDictionary();

        /// <summary>
        /// Timeline controls created in InitializeTimeline and set to null in Dispose. The methods
        /// that reach them through ResetZoom and SetTimelineWidth check for null first.
        /// </summary>
        private Timeline tlSynced, tlUnsynced;
        /// <summary>
        /// Array index of the synced playback chosen as the focus. It stays -1 until
        /// SelectNonStalePlayback or SetSyncedRowFocusByPlaybackIndex sets it.
        /// </summary>
        private int m_nFocusedSyncedPlaybackIndex = -1;
        /// <summary>
        /// Measures how long a zoom button has been held. GetZoomValue turns the elapsed time into
        /// a larger zoom step.
        /// </summary>
        private readonly Stopwatch sWatch = new Stopwatch();
        /// <summary>
        /// When true, RefreshTimelines, RenderTimelineCursor and Resynchronize return at once.
        /// </summary>
        private bool m_bLockUpdates;
        private bool m_bCollapsedSynced, m_bCollapsedUnsynced;
        /// <summary>
        /// Cursor x-position taken just before a synced zoom step. AdjustScrollPosition uses it to
        /// keep the cursor at the same place on screen.
        /// </summary>
        private double m_nPreCursorLeft;
        private bool m_bShowPlaybackControls = true;

        /// <summary>
        /// Index of the synced playback with the earliest data start, set by RefreshTimelines. The
        /// FirstFrame button cues this playback.
        /// </summary>
        private int m_nOldestFootageSyncPlaybackIndex = -1;
        /// <summary>
        /// Index of the synced playback with the latest data end. The LastFrame button cues this
        /// playback.
        /// </summary>
        private int m_nNewestFootageSyncPlaybackIndex = -1;
        /// <summary>
        /// Playback whose time was last drawn on the synced cursor. Resynchronize re-applies that
        /// playback's frame.
        /// </summary>
        private int m_nLastRenderedPlaybackIndex;

        /// <summary>
        /// Re-entrancy guard for AddFootage, which pumps messages while it runs.
        /// </summary>
        private bool m_bAddingFootage;

        /// <summary>
        /// Scale factor for playback controls. 
        /// </summary>
        private SizeF scaleFactor;
        /// <summary>
        /// Created only when scrubbing is enabled in the settings at construction. Otherwise it
        /// stays null and callers use ?. to reach it.
        /// </summary>
        private frmScrub m_frmScrub = null;

        private static readonly ILogger _logger = LogService.GetLogger();
        #endregion

        /// <summary>
        /// Created on first use in DoAddFootage and reused for later requests.
        /// </summary>
        private MoreFootageMinutesForm addFootageForm;

        #region Constructors

        /// <summary>
        /// InitializeComponent must run first because it creates the ElementHosts and throttle
        /// buttons that InitializeTimeline and InitializeThrottleButton configure. The form is then
        /// made an MDI child of the main form and docked to the top of it.
        /// </summary>
        public frmPlaybackTimeline()
        {
            InitializeComponent();
            InitializeVigilForm(false, 120);
            InitializeTimeline();
            InitializeThrottleButton();
           
            tbrPlayback.Renderer = new NoneWhiteLineToolStripRenderer();
            // As an MDI child docked at the top, the form takes its width from the parent and its
            // height from ResizeForm.
            MdiParent = Program.MainForm;
            Dock = DockStyle.Top;
            if (SettingsManager.GetSettingInstance<PlaybackSettings>().ScrubEnabled)
            {
                m_frmScrub = new frmScrub();
            }
            lblSynchronized.ForeColor = Color.Black;
            // In right-to-left layouts, the timeline hosts, zoom bars and playback table are
            // re-laid so they are not mirrored, while the cursor label still reads right to left.
            if (RightToLeftProvider.IsRightToLeft)
            {
                RightToLeftProvider.FixRTLLayout(eHostSynced);
                RightToLeftProvider.FixRTLLayout(eHostUnsynced);
                RightToLeftProvider.FixRTLLayout(pnlBottomSynced);
                RightToLeftProvider.FixRTLLayout(pnlBottomUnsynced);
                RightToLeftProvider.FixRTLLayout(pnlPlayback);
                lblCursorTimestamp.RightToLeft = RightToLeft.Yes;
            }
        }

        #endregion

        /// <summary>
        /// Scales the toolbar images by the DPI factor and keeps it in scaleFactor for the timeline
        /// row heights. Example: with a 16x16 image size and a 1.5 factor, images become 24x24.
        /// </summary>
        protected override void PerformCustomScaling(SizeF fontFactor, SizeF dpiFactor)
        {
            base.PerformCustomScaling(fontFactor, dpiFactor);
            scaleFactor = dpiFactor;

            Size imageScalingSize = (new SizeF(tbrPlayback.ImageScalingSize.Width * dpiFactor.Width, tbrPlayback.ImageScalingSize.Height * dpiFactor.Height)).ToSize();
            tbrPlayback.ImageScalingSize = imageScalingSize;
            tbrPlayback.Scale(dpiFactor);

            tbrZoomTimelineSynced.ImageScalingSize = imageScalingSize;
            tbrZoomTimelineSynced.Scale(dpiFactor);
            // After scaling, the zoom bars are pushed back against the right edge, since their
            // width changed.
            tbrZoomTimelineSynced.Left = Width - tbrZoomTimelineSynced.Width;

            tbrZoomTimelineUnsynced.ImageScalingSize = imageScalingSize;
            tbrZoomTimelineUnsynced.Scale(dpiFactor);
            tbrZoomTimelineUnsynced.Left = Width - tbrZoomTimelineUnsynced.Width;

            // The throttle hosts match the toolbar height, and their width is scaled directly.
            // Example: 64 px at factor 1.5 gives 96 px.
            elementHost1.Height = elementHost2.Height = tbrPlayback.Height;
            elementHost1.Width = elementHost2.Width = (int) (elementHost2.Width * dpiFactor.Width);
        }

        #region Public Properties

        /// <summary>
        /// A show request is ignored while there are no timeline rows, so the form is never shown
        /// empty. ResizeForm runs only on an actual change to visible, because it returns early
        /// while the form is hidden.
        /// </summary>
        public void Display(bool bShow)
        {
            bool bck_bShow = bShow && CountOfLines() > 0;
            if (Visible != bck_bShow)
            {
                Visible = bck_bShow;
                if (bck_bShow)
                    ResizeForm();
            }
        }

        public ThrottleButton FastBackwardsPlayButton
        {
            get { return tbFastBackwardsPlay; }
        }

        public ThrottleButton FastForwardsPlayButton
        {
            get { return tbFastForwardsPlay; }
        }

        #endregion

        #region Initialize

        /// <summary>
        /// Both timelines manage their date range in this class (AutoManageDateRange false) and
        /// show each row's requested range. The row height is 14 scaled by the DPI height factor,
        /// and each zoom step defaults to 96 px.
        /// </summary>
        private void InitializeTimeline()
        {
            // create timelines and add them to the hosts' child objects
            tlSynced = new Timeline
            {
                AllowSelect = false,
                ShowCursor = true,
                DefaultZoomStepValue = 96,
                RowHeight = (int)(14 * scaleFactor.Height),
                AutoManageDateRange = false,
                ShowRowDateRange = true
            };
            // Only the synced timeline raises CursorPositionChanged here, because the unsynced
            // rows have per-row cursors driven by RenderTimelineCursor.
            tlSynced.TimelineSizeChanged += TimelineSizeChanged;
            tlSynced.ZoomLevelChanged += TlSynced_ZoomLevelChanged;
            tlSynced.EntryClick += TlSynced_EntryClick;
            tlSynced.EntryMouseMove += TlSynced_EntryMouseMove;
            tlSynced.EntryMouseLeave += TimeLineEntryMouseLeave;
            tlSynced.CursorPositionChanged += TlSynced_CursorPositionChanged;
            tlSynced.BulletMouseEnter += TlSynced_BulletMouseEnter;
            tlSynced.BulletMouseLeave += BulletMouseLeave;
            eHostSynced.Child = tlSynced;
            // The panels scroll horizontally only. Their height is set in ResizeForm to fit the
            // whole host.
            pnlTimelineSynced.VerticalScroll.Enabled = false;

            tlUnsynced = new Timeline
            {
                AllowSelect = false,
                DefaultZoomStepValue = 96,
                RowHeight = (int)(14 * scaleFactor.Height),
                AutoManageDateRange = false,
                ShowRowDateRange = true
            };
            tlUnsynced.TimelineSizeChanged += TimelineSizeChanged;
            tlUnsynced.ZoomLevelChanged += TlUnsynced_ZoomLevelChanged;
            tlUnsynced.EntryClick += TlUnsynced_EntryClick;
            tlUnsynced.EntryMouseMove += TlUnsynced_EntryMouseMove;
            tlUnsynced.EntryMouseLeave += TimeLineEntryMouseLeave;
            tlUnsynced.BulletMouseEnter += TlUnsynced_BulletMouseEnter;
            tlUnsynced.BulletMouseLeave += BulletMouseLeave;
            eHostUnsynced.Child = tlUnsynced;
            pnlTimelineUnsynced.VerticalScroll.Enabled = false;
        }

        /// <summary>
        /// The backwards throttle is mirrored and its throttle direction reversed, so dragging
        /// moves it the opposite way to the forwards one. In right-to-left layouts both images are
        /// flipped again.
        /// </summary>
        private void InitializeThrottleButton()
        {
            tbFastBackwardsPlay.RTL = true;
            tbFastBackwardsPlay.ReverseThrottleDirection = true;
            // Pressing either throttle first picks a synced playback to be the active one; see the
            // MouseDownEvent handlers.
            tbFastForwardsPlay.MouseDown += new System.EventHandler<MouseButtonEventArgs>(TbFastForwardsPlay_MouseDownEvent);
            tbFastBackwardsPlay.MouseDown += new System.EventHandler<MouseButtonEventArgs>(TbFastBackwardsPlay_MouseDownEvent);
            if (RightToLeftProvider.IsRightToLeft)
            {
                tbFastBackwardsPlay.AdjustImageDirection(false);
                tbFastForwardsPlay.AdjustImageDirection(true);
            }
        }
        #endregion

        /// <summary>
        /// Shared by both timelines. The scrub preview is hidden only when scrubbing is enabled in
        /// the current settings.
        /// </summary>
        private void TimeLineEntryMouseLeave(object sender, EventArgs e)
        {
            toolTip.Hide(this);
            if (SettingsManager.GetSettingInstance<PlaybackSettings>().ScrubEnabled)
            {
                m_frmScrub.HideScrub();
            }
        }

        private void TlUnsynced_BulletMouseEnter(object s, TimelineEventArgs e)
        {
            HandleBulletEnter(tlUnsynced, e);
        }

        private void TlSynced_BulletMouseEnter(object s, TimelineEventArgs e)
        {
            HandleBulletEnter(tlSynced, e);
        }

        /// <summary>
        /// Finds the row that owns the bullet by its RowKey, then previews the scrub frame at the
        /// bullet's time. This happens only when the row's playback server supports scrubbing.
        /// </summary>
        private void HandleBulletEnter(Timeline tl, TimelineEventArgs e)
        {
            var row = tl.Rows.FirstOrDefault(r => r.Key == e.Bullet.RowKey);
            if (row != null)
            {
                var pb = (CPlayback)row.Playback;
                if (pb != null && pb.Server.ScrubEnabled)
                {
                    m_frmScrub?.ShowScrub(pb, e.Bullet.BulletTime);
                }
            }
        }

        private void BulletMouseLeave(object s, TimelineEventArgs e)
        {
            m_frmScrub?.HideScrub();
        }

        /// <summary>
        /// Keeps the timestamp label in step with the synced cursor, then scrolls so the cursor
        /// stays in view.
        /// </summary>
        private void TlSynced_CursorPositionChanged(object s, TimelineEventArgs e)
        {
            lblCursorTimestamp.Text = CGlobals.FormatDateTime(tlSynced.CursorDate, false);
            AdjustLinesByCursor();
        }

        /// <summary>
        /// Scrolls the synced panel when the cursor leaves the visible strip. If it is left of the
        /// view, the panel scrolls to one cursor width before it. If it is past the right edge, the
        /// view shifts just enough to show it. Example: scroll 100, panel width 600, cursor width
        /// 10, cursor at 720. Then 620 &gt; 590, so the move is 720-100-600+10 = 30 and the new
        /// position is 130.
        /// </summary>
        private void AdjustLinesByCursor()
        {
            if (tlSynced.GetCursorLeft() < pnlTimelineSynced.HorizontalScroll.Value)
            {
                // Clamped to the scroll range, so that AutoScrollPosition receives a valid value.
                int nPositionX = Math.Max(pnlTimelineSynced.HorizontalScroll.Minimum, Math.Min(pnlTimelineSynced.HorizontalScroll.Maximum,
                    (int)(tlSynced.GetCursorLeft() - tlSynced.GetCursorWidth())));

                if (nPositionX > pnlTimelineSynced.HorizontalScroll.Maximum)
                    nPositionX = pnlTimelineSynced.HorizontalScroll.Maximum;

                if (nPositionX < pnlTimelineSynced.HorizontalScroll.Minimum)
                    nPositionX = pnlTimelineSynced.HorizontalScroll.Minimum;

                pnlTimelineSynced.AutoScrollPosition = new Point(nPositionX, 0);
            }

            if (tlSynced.GetCursorLeft() - pnlTimelineSynced.HorizontalScroll.Value > pnlTimelineSynced.Width - (tlSynced.GetCursorWidth()))
            {
                var _fMovePoint = tlSynced.GetCursorLeft() - pnlTimelineSynced.HorizontalScroll.Value - pnlTimelineSynced.Width + tlSynced.GetCursorWidth();
                int nPositionX = pnlTimelineSynced.HorizontalScroll.Value + (int)_fMovePoint;

                if (nPositionX > pnlTimelineSynced.HorizontalScroll.Maximum)
                    nPositionX = pnlTimelineSynced.HorizontalScroll.Maximum;

                if (nPositionX < pnlTimelineSynced.HorizontalScroll.Minimum)
                    nPositionX = pnlTimelineSynced.HorizontalScroll.Minimum;

                pnlTimelineSynced.AutoScrollPosition = new Point(nPositionX, 0);
            }
        }

        /// <summary>
        /// Runs after each zoom step. Zoom-out is enabled only above level 0, and zoom-in only
        /// while the host is narrower than the timeline's maximum width. The host height comes from
        /// the timeline in device pixels.
        /// </summary>
        private void TlSynced_ZoomLevelChanged(object sender, EventArgs e)
        {
            var source = PresentationSource.FromVisual(tlSynced);
            if (source == null)
                return;
            // TransformFromDevice turns device pixels into WPF units. Example: at 144 DPI, M22 is
            // 96/144, so a 48 px host gives a 32-unit timeline height.
            var transformFromDevice = source.CompositionTarget.TransformFromDevice;

            zoomOutSynced.Enabled = tlSynced.ZoomLevel > 0;
            zoomInSynced.Enabled = (eHostSynced.Width < (int)tlSynced.MaximumWidth);
            eHostSynced.Height = Math.Max(0, tlSynced.HostHeight);
            ((FrameworkElement)tlSynced).Height = eHostSynced.Height * transformFromDevice.M22;
            // Only the synced timeline has a shared cursor, so only it moves its scroll position
            // after a zoom.
            AdjustScrollPosition();
        }


        /// <summary>
        /// The same sizing as the synced handler, without the scroll correction.
        /// </summary>
        private void TlUnsynced_ZoomLevelChanged(object sender, EventArgs e)
        {
            var source = PresentationSource.FromVisual(tlUnsynced);
            if (source == null)
                return;
            var transformFromDevice = source.CompositionTarget.TransformFromDevice;

            zoomOutUnsynced.Enabled = tlUnsynced.ZoomLevel > 0;
            zoomInUnsynced.Enabled = (eHostUnsynced.Width < (int)tlUnsynced.MaximumWidth);
            eHostUnsynced.Height = Math.Max(0, tlUnsynced.HostHeight);
            ((FrameworkElement)tlUnsynced).Height = eHostUnsynced.Height * transformFromDevice.M22;
        }

        /// <summary>
        /// Shifts the scroll by however far the cursor moved during the zoom, so it stays at the
        /// same screen position. Example: scroll 200, cursor moved from 300 to 450, new scroll 350.
        /// In right-to-left layouts the position is mirrored against Maximum. Values at or beyond
        /// either end of the range are not applied.
        /// </summary>
        private void AdjustScrollPosition()
        {
            var position = Math.Abs(pnlTimelineSynced.HorizontalScroll.Value + (tlSynced.GetCursorLeft() - m_nPreCursorLeft));
            int _intPosX = Convert.ToInt32(position);
            if (RightToLeftProvider.IsRightToLeft)
                _intPosX = pnlTimelineSynced.HorizontalScroll.Maximum - _intPosX;

            if (_intPosX > pnlTimelineSynced.HorizontalScroll.Minimum && _intPosX < pnlTimelineSynced.HorizontalScroll.Maximum)
                pnlTimelineSynced.AutoScrollPosition = new Point(_intPosX, 0);
        }

        private void TimelineSizeChanged(object sender, EventArgs e)
        {
            ResizeForm();
        }

        /// <summary>
        /// Returns while hidden, so Display calls it again when the form is shown. Each timeline
        /// panel is the host height plus a horizontal scrollbar, so the scrollbar does not cover
        /// the rows. A section appears only when its collection has rows, and its body only when it
        /// is not collapsed.
        /// </summary>
        private void ResizeForm()
        {
            if (!Visible)
                return;
            SuspendLayout();
            eHostSynced.Height = tlSynced.HostHeight;
            pnlTimelineSynced.Height = eHostSynced.Height + (int)SystemParameters.HorizontalScrollBarHeight;
            eHostUnsynced.Height = tlUnsynced.HostHeight;
            pnlTimelineUnsynced.Height = eHostUnsynced.Height + (int)SystemParameters.HorizontalScrollBarHeight;
            
            // Sync
            pnlTopSynced.Visible = m_colTimelinesSynced.Count > 0;
            pnlTimelineSynced.Visible = pnlTopSynced.Visible && !m_bCollapsedSynced;
            pnlBottomSynced.Visible = pnlTopSynced.Visible && !m_bCollapsedSynced;
            // The VCR controls belong to the synced section. They show only when that section
            // exists and controls are enabled.
            pnlPlayback.Visible = m_bShowPlaybackControls && pnlTopSynced.Visible;

            // Seperator
            pnlSeperator.Visible = m_colTimelinesSynced.Count > 0 && m_colTimelinesUnsynced.Count > 0;

            // Unsync
            pnlTopUnsynced.Visible = m_colTimelinesUnsynced.Count > 0;
            pnlTimelineUnsynced.Visible = pnlTopUnsynced.Visible && !m_bCollapsedUnsynced;
            pnlBottomUnsynced.Visible = pnlTopUnsynced.Visible && !m_bCollapsedUnsynced;

            // The order of these calls sets the top-to-bottom order. WinForms docks from the back
            // of the z-order, so the first panel brought forward ends up furthest back and docks
            // highest.
            pnlTopSynced.BringToFront();
            pnlTimelineSynced.BringToFront();
            pnlBottomSynced.BringToFront();
            pnlPlayback.BringToFront();
            pnlSeperator.BringToFront();
            pnlTopUnsynced.BringToFront();
            pnlTimelineUnsynced.BringToFront();
            pnlBottomUnsynced.BringToFront();

            // The form height is the sum of the visible panels. With no rows at all, it is 0.
            int nHeight = 0;
            nHeight += pnlTopSynced.Visible ? pnlTopSynced.Height : 0;
            nHeight += pnlTimelineSynced.Visible ? pnlTimelineSynced.Height : 0;
            nHeight += pnlBottomSynced.Visible ? pnlBottomSynced.Height : 0;
            nHeight += pnlPlayback.Visible ? pnlPlayback.Height : 0;
            nHeight += pnlSeperator.Visible ? pnlSeperator.Height : 0;
            nHeight += pnlTopUnsynced.Visible ? pnlTopUnsynced.Height : 0;
            nHeight += pnlTimelineUnsynced.Visible ? pnlTimelineUnsynced.Height : 0;
            nHeight += pnlBottomUnsynced.Visible ? pnlBottomUnsynced.Height : 0;
            Height = nHeight;
            ResumeLayout();
        }

        #region Form Events

        /// <summary>
        /// Re-picks the focused synced playback when the form gains focus, but only if the focused
        /// snap box has no docked UI height.
        /// </summary>
        private void FrmPlaybackTimeline_Activated(object sender, EventArgs e)
        {
            ISnapLayoutBox box = CSnapLayout.GetSnapLayoutCurrentFocusedBox();
            if (box != null && box.DockedUIHeight == 0)
            {
                SelectNonStalePlayback();
            }
        }

        protected override void LoadResourceStrings()
        {
            // zoom
            zoomInSynced.Text = Languages.GetLanString("IDS_ZOOM_IN");
            zoomOutSynced.Text = Languages.GetLanString("IDS_ZOOM_OUT");
            zoomInUnsynced.Text = Languages.GetLanString("IDS_ZOOM_IN");
            zoomOutUnsynced.Text = Languages.GetLanString("IDS_ZOOM_OUT");
            lblSynchronized.Text = Languages.GetLanString("IDS_SYNCHRONIZED_PLAYBACK");
            lblUnsynchronized.Text = Languages.GetLanString("IDS_UNSYNCHRONIZED_PLAYBACK");
            // The tooltip depends on whether the user chooses the minutes each time. If a fixed
            // count is used, "[XXX]" in the string is replaced with the configured minutes.
            if (SettingsManager.GetSettingInstance<PlaybackSettings>().UserSpecifiedAddFootageMinutes)
            {
                AddFootageStart.ToolTipText = Languages.GetLanString("IDS_ADD_MORE_PREVIOUS_FOOTAGE");
            }
            else
            {
                AddFootageStart.ToolTipText = Languages.GetLanString("IDS_ADD_PREV_MINS")
                .Replace("[XXX]", SettingsManager.GetSettingInstance<PlaybackSettings>().AddFootageMinutes.ToString());
            }
            // vcr
            FirstFrame.ToolTipText = Languages.GetLanString("IDS_REWINDTOBEGIN");
            ReverseFast.ToolTipText = Languages.GetLanString("IDS_FAST_REWIND");
            Reverse.ToolTipText = Languages.GetLanString("IDS_PLAYBACKWARD");
            Pause.ToolTipText = Languages.GetLanString("IDS_PAUSE");
            Play.ToolTipText = Languages.GetLanString("IDS_PLAY");
            PlayFast.ToolTipText = Languages.GetLanString("IDS_FAST_FORWARD");
            LastFrame.ToolTipText = Languages.GetLanString("IDS_FORWARDTOEND");
            if (SettingsManager.GetSettingInstance<PlaybackSettings>().UserSpecifiedAddFootageMinutes)
            {
                AddFootageEnd.ToolTipText = Languages.GetLanString("IDS_ADD_MORE_NEXT_FOOTAGE");
            }
            else
            {
                AddFootageEnd.ToolTipText = Languages.GetLanString("IDS_ADD_NEXT_MINS")
                    .Replace("[XXX]", SettingsManager.GetSettingInstance<PlaybackSettings>().AddFootageMinutes.ToString());
            }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Adds or refreshes the row for a playback, given its index in
        /// RunningPlaybacksManager.AllPlaybacks. Disposed playbacks, null entries and playbacks
        /// hidden from the timeline are skipped, but snap layout and zoom are still reset. The
        /// playback's sync flag picks the collection.
        /// </summary>
        public void AddTimeline(int nPlaybackIndex)
        {
            var oPlayback = RunningPlaybacksManager.AllPlaybacks[nPlaybackIndex];
            if (oPlayback != null && !oPlayback.IsDisposed && oPlayback.ShowInTimeline)
            {
                bool bNew = false;
                OrderedDictionary col = oPlayback.SynchronizedPlayback ? m_colTimelinesSynced : m_colTimelinesUnsynced;
                CPlaybackTimelineData ptData = FindTimelineDataByPlaybackIndex(nPlaybackIndex, oPlayback.SynchronizedPlayback);
                if (ptData == null)
                {
                    bNew = true;
                    // For a new row, any entry for the same index is first removed from both
                    // collections without a refresh. This covers a playback that moved between the
                    // synced and unsynced lists.
                    RemoveTimeline(nPlaybackIndex, false);
                    ptData = new CPlaybackTimelineData { Label = GetUniqueTimelineLabel(oPlayback), PlaybackIndex = nPlaybackIndex };
                }
                else
                {
                    // An existing row is removed before it is renamed so GetUniqueTimelineLabel
                    // does not count its own old label. It is then re-inserted at its old position
                    // to keep the row order.
                    int nPos = CollectionHelper.GetIndex(col, ptData.Label);
                    col.Remove(ptData.Label);
                    ptData.Label = GetUniqueTimelineLabel(oPlayback);
                    col.Insert(nPos, ptData.Label, ptData);
                }
                // Requested start and end come as strings and are parsed here. A string that does
                // not parse throws from DateTime.Parse.
                ptData.StartTime = DateTime.Parse(oPlayback.RequestedStartTime);
                ptData.EndTime = DateTime.Parse(oPlayback.RequestedEndTime);
                ptData.Playback = oPlayback;
                ptData.IndexList = oPlayback.GetCurrentIndexListParser();
                if (bNew)
                {
                    col.Add(ptData.Label, ptData);
                }
                RefreshTimelines();

                // When this is the only synced row, the shared cursor is placed at its current
                // frame time straight away.
                if (m_colTimelinesSynced.Count == 1)
                {
                    RenderTimelineCursor(oPlayback.ArrayIndex, oPlayback.Player.FrameDateStamp);
                }

                // For servers with scrubbing, the footage index list is handed to the scrub
                // downloader for this camera.
                if (oPlayback.Server.ScrubEnabled)
                {
                    ScrubDownloader.AddPlaybackList(ptData.IndexList, oPlayback.Server, oPlayback.CameraNumber);
                }
            }
            CSnapLayout.ArrangeSnapLayoutBoxes(false);
            // If a zoom-in button is disabled, the host has reached its maximum width, so that
            // timeline's zoom is reset.
            if (zoomInSynced.Visible && !zoomInSynced.Enabled)
                ResetZoom(true);
            if (zoomInUnsynced.Visible && !zoomInUnsynced.Enabled)
                ResetZoom(false);
        }

        /// <summary>
        /// Looks in both collections for the index. A removed synced row triggers Resynchronize for
        /// the remaining synced playbacks. When no synced rows remain, the cursor timestamp label
        /// is cleared.
        /// </summary>
        public void RemoveTimeline(int nPlaybackIndex, bool bRefreshTimeline = true)
        {
            if (RunningPlaybacksManager.AllPlaybacks[nPlaybackIndex] != null)
            {
                CPlaybackTimelineData ptData = FindTimelineDataByPlaybackIndex(nPlaybackIndex, true);
                if (ptData != null)
                {
                    m_colTimelinesSynced.Remove(ptData.Label);
                    Resynchronize();
                }

                ptData = FindTimelineDataByPlaybackIndex(nPlaybackIndex, false);
                if (ptData != null)
                {
                    m_colTimelinesUnsynced.Remove(ptData.Label);
                }
            }
            if (bRefreshTimeline)
            {
                RefreshTimelines();
            }
            if (m_colTimelinesSynced.Count == 0)
            {
                lblCursorTimestamp.Text = "";
            }
        }

        /// <summary>
        /// Rebuilds both timelines from scratch on each call. It returns without doing anything
        /// while updates are locked. Any exception ends the rebuild silently, so later steps such
        /// as cursor rendering and plate-form updates are skipped for that call.
        /// </summary>
        private void RefreshTimelines()
        {
            if (m_bLockUpdates)
                return;
            ResizeForm();
            try
            {
                var cols = new OrderedDictionary[] { m_colTimelinesSynced, m_colTimelinesUnsynced };
                var tl = new Timeline[] { tlSynced, tlUnsynced };
                for (int col = 0; col <= cols.GetUpperBound(0); col++)
                {
                    var _colCur = cols[col];
                    var _tlCur = tl[col];
                    // These dates stay at the OLE automation zero date when the collection is
                    // empty.
                    var _dtMin = DateTime.FromOADate(0);
                    var _dtMax = DateTime.FromOADate(0);
                    var _dtLineStart = DateTime.FromOADate(0);
                    var _dtLineEnd = DateTime.FromOADate(0);
                    _tlCur.Rows.Clear();
                    bool _bFirst = true;
                    // First pass: the timeline range runs from the earliest requested start to the
                    // latest requested end among all rows in this collection.
                    foreach (CPlaybackTimelineData _ptdCur in _colCur.Values)
                    {
                        if (_bFirst)
                        {
                            _bFirst = false;
                            _dtMin = _ptdCur.StartTime;
                            _dtMax = _ptdCur.EndTime;
                        }
                        else
                        {
                            _dtMin = _dtMin < _ptdCur.StartTime ? _dtMin : _ptdCur.StartTime;
                            _dtMax = _dtMax > _ptdCur.EndTime ? _dtMax : _ptdCur.EndTime;
                        }
                    }
                    // Integer division of whole minutes by 2 plus the zoom step count. Example: a
                    // 60-minute range while no button is held, so GetZoomValue is at least 96 and
                    // the divisor is 3, gives (int)61 / 3 = 20.
                    _tlCur.ConcatenationThreshold = (int)((_dtMax - _dtMin).TotalMinutes + 1) / (2 + (int)(GetZoomValue(col == 0) / _tlCur.DefaultZoomStepValue));
                    _tlCur.StartDate = _dtMin;
                    _tlCur.EndDate = _dtMax;
                    // Second pass: each index-list record with both times becomes an entry,
                    // clipped to the timeline range and coloured by its record mode.
                    foreach (CPlaybackTimelineData _ptdCur in _colCur.Values)
                    {
                        var _ptCurID = _ptdCur.IndexList;
                        if (_ptCurID != null)
                        {
                            _ptCurID.MoveFirst();
                            var _dtMinData = DateTime.MaxValue;
                            var _dtMaxData = DateTime.MinValue;
                            while (!_ptCurID.IsEOF())
                            {
                                if (_ptCurID.Field("Starttime", "") != "" && _ptCurID.Field("Endtime", "") != "")
                                {
                                    // ".000" is removed from both times before parsing.
                                    _dtLineStart = DateTime.Parse(_ptCurID.Field("Starttime", "").Replace(".000", ""));
                                    _dtLineEnd = DateTime.Parse(_ptCurID.Field("Endtime", "").Replace(".000", ""));
                                    // Clipping example: range 10:00–11:00 and record 09:50–10:05
                                    // give an entry from 10:00 to 10:05. A record from 11:10 to
                                    // 11:20 gives LE 11:00 < LS 11:10, so no entry is added.
                                    var _dtLS = _dtMin > _dtLineStart ? _dtMin : _dtLineStart;
                                    var _dtLE = _dtMax < _dtLineEnd ? _dtMax : _dtLineEnd;
                                    // The data extents use the unclipped record times, so records
                                    // outside the range still widen DataStartTime and DataEndTime.
                                    _dtMinData = _dtLineStart < _dtMinData ? _dtLineStart : _dtMinData;
                                    _dtMaxData = _dtLineEnd > _dtMaxData ? _dtLineEnd : _dtMaxData;
                                    if (_dtLE >= _dtLS)
                                    {
                                        _tlCur.AddEntry(_ptdCur.Label, UIHelper.GetRecordModeColor(NoneExceptionConvert.ToInt32WithDefault(_ptCurID.Field("recordmode", ""))), _dtLS, _dtLE, _ptdCur.Playback);
                                    }
                                }
                                _ptCurID.MoveNext();
                            }
                            // If a list has no usable records, these remain DateTime.MaxValue and
                            // DateTime.MinValue.
                            _ptdCur.DataStartTime = _dtMinData;
                            _ptdCur.DataEndTime = _dtMaxData;
                            _tlCur.SetRowDateRange(_ptdCur.Label, _ptdCur.StartTime, _ptdCur.EndTime, _ptdCur.Playback);
                        }
                    }
                    _tlCur.Refresh();
                }

                // if there are any playbacks that are synced, get the max and min values of their ranges.
                bool _bFirstSync = true;
                var _dtMinSync = DateTime.Now;
                var _dtMaxSync = DateTime.Now;
                // Finds the synced rows with the earliest data start and the latest data end for
                // FirstFrame and LastFrame. With strict comparisons, the first row wins a tie.
                // With no synced rows, the indices keep their previous values.
                foreach (CPlaybackTimelineData _ptdSync in m_colTimelinesSynced.Values)
                {
                    if (_bFirstSync)
                    {
                        _bFirstSync = false;
                        _dtMinSync = _ptdSync.DataStartTime;
                        _dtMaxSync = _ptdSync.DataEndTime;
                        m_nOldestFootageSyncPlaybackIndex = _ptdSync.PlaybackIndex;
                        m_nNewestFootageSyncPlaybackIndex = _ptdSync.PlaybackIndex;
                    }
                    else
                    {
                        if (_ptdSync.DataStartTime < _dtMinSync)
                        {
                            _dtMinSync = _ptdSync.DataStartTime;
                            m_nOldestFootageSyncPlaybackIndex = _ptdSync.PlaybackIndex;
                        }
                        if (_ptdSync.DataEndTime > _dtMaxSync)
                        {
                            _dtMaxSync = _ptdSync.DataEndTime;
                            m_nNewestFootageSyncPlaybackIndex = _ptdSync.PlaybackIndex;
                        }
                    }
                }

                // update the unsynced timelines
                int nIndex = 0;
                // The unsynced row cursors are redrawn from each playback's current frame time,
                // using the position in the collection as the row index.
                foreach (CPlaybackTimelineData _ptdCur in m_colTimelinesUnsynced.Values)
                {
                    var _cpbCur = RunningPlaybacksManager.AllPlaybacks[_ptdCur.PlaybackIndex];
                    if (_cpbCur != null && !_cpbCur.IsDisposed)
                    {
                        tlUnsynced.RenderRowCursor(nIndex, _cpbCur.Player.FrameDateStamp);
                    }
                    nIndex++;
                }

                // notify any open plate recognition forms that the timeline has changed.
                foreach (object f in Application.OpenForms)
                {
                    var pf = f as VIGILClient.Analytics.ANPR.AnprPlatesForm;
                    if (pf != null)
                    {
                        pf.UpdatePlaybackTimeline();
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Cues a row's playback to a clicked time. The label is looked up in the matching
        /// collection, the zoom flag is cleared on all playbacks, and the playback's snap box gets
        /// focus. The playback is paused before it is cued.
        /// </summary>
        private void CueFootage(string sCueLabel, DateTime dtCueDate, bool bSynced)
        {
            ResetZoomedTimelines();
            var _ptd = (CPlaybackTimelineData)(bSynced ? m_colTimelinesSynced[sCueLabel] : m_colTimelinesUnsynced[sCueLabel]);
            var _cpb = RunningPlaybacksManager.AllPlaybacks[_ptd.PlaybackIndex];
            ISnapLayoutBox slb;
            slb = CSnapLayout.FindSnapLayoutBoxByPlaybackIndex(_ptd.PlaybackIndex);
            CSnapLayout.UpdateSnapLayoutBoxFocus(slb, false);
            _cpb.Paused = true;
            _cpb.CueToTime(dtCueDate);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// The first zoom step happens on press with the default step. The timer then repeats steps
        /// every tick, and the stopwatch restarts so GetZoomValue can grow the step with hold time.
        /// </summary>
        private void ZoomInSynced_MouseDown(object sender, MouseEventArgs e)
        {
            ZoomIn(tlSynced.DefaultZoomStepValue, true);
            tmrZoomTimeline.Enabled = true;
            sWatch.Reset();
            sWatch.Start();
        }

        /// <summary>
        /// Stopping the stopwatch keeps its elapsed time until the next press resets it, so
        /// GetZoomValue keeps returning it.
        /// </summary>
        private void ZoomInSynced_MouseUp(object sender, MouseEventArgs e)
        {
            tmrZoomTimeline.Enabled = false;
            sWatch.Stop();
        }

        private void ZoomOutSynced_MouseDown(object sender, MouseEventArgs e)
        {
            ZoomOut(tlSynced.DefaultZoomStepValue, true);
            tmrZoomTimeline.Enabled = true;
            sWatch.Reset();
            sWatch.Start();
        }

        private void ZoomOutSynced_MouseUp(object sender, MouseEventArgs e)
        {
            tmrZoomTimeline.Enabled = false;
            sWatch.Stop();
        }


        private void ZoomInUnsynced_MouseDown(object sender, MouseEventArgs e)
        {
            ZoomIn(tlUnsynced.DefaultZoomStepValue, false);
            tmrZoomTimeline.Enabled = true;
            sWatch.Reset();
            sWatch.Start();
        }

        private void ZoomInUnsynced_MouseUp(object sender, MouseEventArgs e)
        {
            tmrZoomTimeline.Enabled = false;
            sWatch.Stop();
        }

        private void ZoomOutUnsynced_MouseDown(object sender, MouseEventArgs e)
        {
            ZoomOut(tlUnsynced.DefaultZoomStepValue, false);
            tmrZoomTimeline.Enabled = true;
            sWatch.Reset();
            sWatch.Start();
        }

        private void ZoomOutUnsynced_MouseUp(object sender, MouseEventArgs e)
        {
            tmrZoomTimeline.Enabled = false;
            sWatch.Stop();
        }


        /// <summary>
        /// The Pressed state of each button decides which timeline and direction to zoom. More than
        /// one branch can run on the same tick.
        /// </summary>
        private void TmrZoomTimeline_Tick(object sender, EventArgs e)
        {
            // zoom in synced.
            if (zoomInSynced.Pressed)
            {
                ZoomIn(GetZoomValue(true), true);
            }
            // zoom out synced
            if (zoomOutSynced.Pressed)
            {
                ZoomOut(GetZoomValue(true), true);
            }
            // zoom in unsynced
            if (zoomInUnsynced.Pressed)
            {
                ZoomIn(GetZoomValue(false), false);
            }
            // zoom out unsynced
            if (zoomOutUnsynced.Pressed)
            {
                ZoomOut(GetZoomValue(false), false);
            }
        }
        /// <summary>
        /// Retrieve zoom value.  The default zoom value can vary (zoom level), hence the need to query.
        /// 
        /// </summary>
        /// 
        /// <param name="bSynced"> true = The synced timeline.</param>
        /// 
        /// <returns> The zoom value for the (un)synced timeline based on the time the zoom button has been pressed.</returns>
        private double GetZoomValue(bool bSynced)
        {
            var tl = bSynced ? tlSynced : tlUnsynced;
            // The step grows with hold time but is never below the default. Example: held 3 s with
            // a default of 96 gives 288 px per tick. Held 0.5 s gives 96.
            return Math.Max(tl.DefaultZoomStepValue, sWatch.Elapsed.TotalSeconds * tl.DefaultZoomStepValue);
        }

        /// <summary>
        /// Widens the host by the step, capped at the timeline's maximum width, and raises the zoom
        /// level. At the cap, nothing changes. For the synced timeline, the cursor position is
        /// saved first for AdjustScrollPosition.
        /// </summary>
        private void ZoomIn(double value, bool bSynced)
        {
            if (bSynced)
            {
                if (eHostSynced.Width < tlSynced.MaximumWidth)
                {
                    m_nPreCursorLeft = tlSynced.GetCursorLeft();
                    SetTimelineWidth(Math.Min(eHostSynced.Width + value, tlSynced.MaximumWidth), true);
                    tlSynced.ZoomLevel++;
                }
            }
            else
            {
                if (eHostUnsynced.Width < tlUnsynced.MaximumWidth)
                {
                    SetTimelineWidth(Math.Min(eHostUnsynced.Width + value, tlUnsynced.MaximumWidth), false);
                    tlUnsynced.ZoomLevel++;
                }
            }
        }

        /// <summary>
        /// Narrows the host by the step, but never below the panel width. A step that would go
        /// narrower resets the zoom instead, as does reaching level 0. Nothing happens at level 0.
        /// </summary>
        private void ZoomOut(double value, bool bSynced)
        {
            if (bSynced)
                m_nPreCursorLeft = tlSynced.GetCursorLeft();

            var habstractZoomTimeline = bSynced ? eHostSynced : eHostUnsynced;
            var tlZoomed = bSynced ? tlSynced : tlUnsynced;
            var pnlZoomed = bSynced ? pnlTimelineSynced : pnlTimelineUnsynced;


            if (tlZoomed.ZoomLevel > 0)
            {
                if (habstractZoomTimeline.Width - value < pnlZoomed.Width)
                {
                    ResetZoom(bSynced);
                }
                else
                {
                    SetTimelineWidth(habstractZoomTimeline.Width - value, bSynced);
                    tlZoomed.ZoomLevel--;
                }

                if (tlZoomed.ZoomLevel == 0)
                    ResetZoom(bSynced);
            }
        }

        /// <summary>
        /// Fits the timeline exactly to its panel and sets the level to 0. AutoScroll is off during
        /// the width change and back on afterwards, so the panel recomputes its scroll range for
        /// the new width.
        /// </summary>
        private void ResetZoom(bool bSynced)
        {
            var tlZoomed = bSynced ? tlSynced : tlUnsynced;
            if (tlZoomed == null)
            {
                return;
            }
            var pnlZoomed = bSynced ? pnlTimelineSynced : pnlTimelineUnsynced;

            pnlZoomed.AutoScroll = false;

            SetTimelineWidth(pnlZoomed.Width, bSynced);
            tlZoomed.ZoomLevel = 0;

            pnlZoomed.AutoScroll = true;
        }

        /// <summary>
        /// Sets the WinForms host width in pixels and the WPF timeline width in WPF units. Example:
        /// 1000 px at 120 DPI, where M11 is 0.8, gives 800 units. It does nothing until the
        /// timeline has a PresentationSource.
        /// </summary>
        private void SetTimelineWidth(double width, bool bSynced)
        {
            var tl = bSynced ? tlSynced : tlUnsynced;
            if (tl == null)
            {
                return;
            }
            var source = PresentationSource.FromVisual(tl);
            if (source == null)
                return;
            var transformFromDevice = source.CompositionTarget.TransformFromDevice;
            var devicePixelWidth = width * transformFromDevice.M11;

            if (bSynced)
            {
                tlSynced.Width = devicePixelWidth;
                eHostSynced.Width = (int)width;
            }
            else
            {
                tlUnsynced.Width = devicePixelWidth;
                eHostUnsynced.Width = (int)width;
            }
        }

        #endregion

        #region Timeline Events

        private void TlSynced_EntryClick(object sender, TimelineEventArgs e)
        {
            TimelineEntryClick(e, true);
        }

        private void TlUnsynced_EntryClick(object sender, TimelineEventArgs e)
        {
            TimelineEntryClick(e, false);
        }
        /// <summary>
        /// The click time is clamped into the clicked entry. Example: a click at 10:07 on an entry
        /// from 10:00 to 10:05 cues 10:05. The entry title is the row label used as the collection
        /// key.
        /// </summary>
        private void TimelineEntryClick(TimelineEventArgs e, bool bSynced)
        {
            DateTime dtEntryClicked = e.CursorDate > e.Entry.EndDate ? e.Entry.EndDate : e.CursorDate < e.Entry.StartDate ? e.Entry.StartDate : e.CursorDate;
            CueFootage(e.Title, dtEntryClicked, bSynced);
        }

        private void TlSynced_EntryMouseMove(object sender, TimelineEventArgs e)
        {
            TimelineEntryMouseMove(e, true);
        }

        private void TlUnsynced_EntryMouseMove(object sender, TimelineEventArgs e)
        {
            TimelineEntryMouseMove(e, false);
        }
        /// <summary>
        /// Shows the row label and cursor time as a tooltip, with doubled ampersands shown as one.
        /// The timeline panel under the mouse gets focus. For scrub-capable servers, the scrub
        /// frame at the cursor time is previewed.
        /// </summary>
        private void TimelineEntryMouseMove(TimelineEventArgs e, bool bSynced)
        {
            if (string.IsNullOrEmpty(e.Title))
            {
                SetTooltip("");
            }
            else
            {
                SetTooltip(e.Title.Replace("&&", "&") + " : " + CGlobals.FormatDateTime(e.CursorDate, false).RTL());
            }
            if (bSynced)
            {
                pnlTimelineSynced.Focus();
            }
            else
            {
                pnlTimelineUnsynced.Focus();
            }
            var pb = (CPlayback)e.Entry.Row.Playback;
            if (pb != null && pb.Server.ScrubEnabled)
            {
                m_frmScrub?.ShowScrub((CPlayback)e.Entry.Row.Playback, e.CursorDate);
            }
        }
        private void SetTooltip(string tooltipText)
        {
            Point cursor = PointToClient(Control.MousePosition);
            // The tooltip is offset 15 px right and 30 px down from the mouse position in client
            // coordinates.
            toolTip.Show(tooltipText, this, cursor.X + 15, cursor.Y + 30);
        }
        #endregion

        #region Playback Events

        /// <summary>
        /// Moves cursors to a playback's current frame time, ignoring indices outside 0–15 and
        /// empty slots. A synced playback moves the shared cursor and label and becomes the last
        /// rendered one. An unsynced playback moves its own row cursor and clears the cursor on
        /// every other unsynced row.
        /// </summary>
        public void RenderTimelineCursor(int nPlaybackIndex, string sCursorTime)
        {
            if (m_bLockUpdates)
                return;
            if (nPlaybackIndex < 16 && nPlaybackIndex > -1 && RunningPlaybacksManager.AllPlaybacks[nPlaybackIndex] != null)
            {
                if (FindTimelineDataByPlaybackIndex(nPlaybackIndex, true) != null)
                {
                    // update the synced timeline and the cursor label
                    lblCursorTimestamp.Text = CGlobals.FormatDateTime(sCursorTime, false);
                    tlSynced.RenderCursor(sCursorTime);
                    m_nLastRenderedPlaybackIndex = nPlaybackIndex;
                }
                else
                {
                    // update the unsynced timelines.  All of the unsynced timelines will be reset
                    int nIndex = 0;
                    foreach (CPlaybackTimelineData _ptdCur in m_colTimelinesUnsynced.Values)
                    {
                        tlUnsynced.RenderRowCursor(nIndex, _ptdCur.PlaybackIndex == nPlaybackIndex ? sCursorTime : "");
                        nIndex++;
                    }
                }

            }
        }
        #endregion

        #region Timeline Private Methods

        /// <summary>
        /// Builds "server: camera" and adds "(1)", "(2)" and so on until the label is unused in the
        /// target collection. Example: with two rows for the same camera already present, the third
        /// gets "(2)".
        /// </summary>
        private string GetUniqueTimelineLabel(CPlayback oPlayback)
        {
            OrderedDictionary col = oPlayback.SynchronizedPlayback ? m_colTimelinesSynced : m_colTimelinesUnsynced;
            int nNoOfFootages = 0;
            string sText = oPlayback.Server.Description + ": " + oPlayback.CameraAndDigitalPresetName;
            while (col.Contains(sText))
            {
                nNoOfFootages++;
                sText = oPlayback.Server.Description + ": " + oPlayback.CameraAndDigitalPresetName + ("(" + nNoOfFootages + ")").RTL();
            }
            return sText;
        }

        /// <summary>
        /// Linear search by playback index. It returns the first match or null.
        /// </summary>
        private CPlaybackTimelineData FindTimelineDataByPlaybackIndex(int nIndex, bool bSynced)
        {
            CPlaybackTimelineData ptdReturn = null;
            OrderedDictionary col = bSynced ? m_colTimelinesSynced : m_colTimelinesUnsynced;
            if (col != null)
            {
                foreach (CPlaybackTimelineData ptd in col.Values)
                {
                    if (ptd.PlaybackIndex == nIndex)
                    {
                        ptdReturn = ptd;
                        break;
                    }
                }
            }
            return ptdReturn;
        }

        /// <summary>
        /// Focuses the non-stale synced playback whose current timestamp is closest to the cursor
        /// label, and stops early on an exact match. If the label does not parse, dtCursor stays
        /// DateTime.MinValue. Example: cursor 10:00:00 with playback A at 10:00:30 and B at
        /// 09:59:50 picks B, 10 s away.
        /// </summary>
        public void SelectNonStalePlayback()
        {
            DateTime dtCursor;
            DateTime.TryParse(lblCursorTimestamp.Text, out dtCursor);
            CPlayback oPlayback = null;
            long nDatedAgoInSec = long.MaxValue;
            foreach (CPlayback oPlaybackCheck in RunningPlaybacksManager.RegularPlaybacks)
            {
                if (oPlaybackCheck != null && !oPlaybackCheck.IsDisposed && !oPlaybackCheck.IsStale() && oPlaybackCheck.SynchronizedPlayback)
                {
                    DateTime dtPlayback;
                    DateTime.TryParse(oPlaybackCheck.CurrentTimestamp, out dtPlayback);
                    long nCurrentDatedAgoInSec = Math.Abs((long)(dtCursor - dtPlayback).TotalSeconds);
                    if (nCurrentDatedAgoInSec < nDatedAgoInSec)
                    {
                        if (nCurrentDatedAgoInSec == 0)
                        {
                            oPlayback = oPlaybackCheck;
                            break;
                        }
                        oPlayback = oPlaybackCheck;
                        nDatedAgoInSec = nCurrentDatedAgoInSec;
                    }
                }
            }
            // If no non-stale synced playback exists, the fallback also considers stale ones.
            if (oPlayback != null)
            {
                m_nFocusedSyncedPlaybackIndex = oPlayback.ArrayIndex;
                var slb = CSnapLayout.FindSnapLayoutBoxByPlaybackIndex(m_nFocusedSyncedPlaybackIndex);
                CSnapLayout.UpdateSnapLayoutBoxFocus(slb, false);
            }
            else
            {
                // find the best synced playback
                SelectClosestSyncedPlayback();
            }
        }

        /// <summary>
        /// The fallback: compares each synced playback's player frame time with the cursor label,
        /// stale or not. It returns early if the label does not parse. Unlike
        /// SelectNonStalePlayback, it changes snap box focus but does not set
        /// m_nFocusedSyncedPlaybackIndex.
        /// </summary>
        private void SelectClosestSyncedPlayback()
        {
            DateTime dtCursor;
            // return if cursor date can't be parsed
            if (!DateTime.TryParse(lblCursorTimestamp.Text, out dtCursor))
            {
                return;
            }
            CPlayback oPlaybackClosest = null;
            TimeSpan nClosestDifference = new TimeSpan();
            foreach (CPlayback oPlaybackCheck in RunningPlaybacksManager.RegularPlaybacks)
            {
                if (oPlaybackCheck != null && !oPlaybackCheck.IsDisposed && oPlaybackCheck.SynchronizedPlayback)
                {
                    DateTime dtPlayback = DateTime.Now;
                    if (DateTime.TryParse(oPlaybackCheck.Player.FrameDateStamp, out dtPlayback))
                    {
                        if (oPlaybackClosest == null)
                        {
                            oPlaybackClosest = oPlaybackCheck;
                            nClosestDifference = dtCursor.Subtract(dtPlayback);
                        }
                        else
                        {
                            TimeSpan checkDifference = dtCursor.Subtract(dtPlayback);
                            if (Math.Abs(checkDifference.TotalSeconds) < Math.Abs(nClosestDifference.TotalSeconds))
                            {
                                oPlaybackClosest = oPlaybackCheck;
                                nClosestDifference = checkDifference;
                            }
                        }
                    }
                }
            }
            if (oPlaybackClosest != null)
            {
                CSnapLayout.UpdateSnapLayoutBoxFocus(CSnapLayout.FindSnapLayoutBoxByPlaybackIndex(oPlaybackClosest.ArrayIndex), false);
            }
        }

        /// <summary>
        /// Only indices present in the synced collection change the focus. The cursor is then moved
        /// to that playback's current frame.
        /// </summary>
        public void SetSyncedRowFocusByPlaybackIndex(int nIndex)
        {
            foreach (CPlaybackTimelineData ptdCur in m_colTimelinesSynced.Values)
            {
                if (ptdCur.PlaybackIndex == nIndex)
                {
                    m_nFocusedSyncedPlaybackIndex = nIndex;
                    _logger.DebugFormat("SetSyncedRowFocusByPlaybackIndex({0}, playback:[{1}:{2}]", nIndex,
                        RunningPlaybacksManager.AllPlaybacks[nIndex].CameraNumber,
                        RunningPlaybacksManager.AllPlaybacks[nIndex].CameraAndDigitalPresetName);
                    RenderTimelineCursor(nIndex, RunningPlaybacksManager.AllPlaybacks[nIndex].Player.FrameDateStamp);
                    break;
                }
            }
        }

        public int GetFocusedPlaybackIndex()
        {
            return m_nFocusedSyncedPlaybackIndex;
        }

        /// <summary>
        /// Clears the zoom flag on every live playback in slots 0–15, so cueing from the timeline
        /// uses the full footage range.
        /// </summary>
        private void ResetZoomedTimelines()
        {
            for (int nIndex = 0; nIndex < 16; nIndex++)
            {
                var oPlayback = RunningPlaybacksManager.AllPlaybacks[nIndex];
                if (oPlayback != null && !oPlayback.IsDisposed)
                {
                    oPlayback.ZoomTimeline = false;
                }
            }
        }

        public string GetCurrentTimestamp()
        {
            return CGlobals.FormatDateTime(lblCursorTimestamp.Text, true);
        }

        /// <summary>
        /// Any size change resets both timelines to the new panel width. In right-to-left layouts
        /// the hosts are pinned to the left edge.
        /// </summary>
        private void FrmPlaybackTimeline_SizeChanged(object sender, EventArgs e)
        {
            ResetZoom(true);
            ResetZoom(false);
            if (RightToLeftProvider.IsRightToLeft)
            {
                eHostSynced.Left = 0;
                eHostUnsynced.Left = 0;
            }
        }
        #endregion

        #region Playback Data

        /// <summary>
        /// Detaches from the MDI parent and releases the COM index-list parsers held by the synced
        /// rows, setting them to null so they are not used again.
        /// </summary>
        private void FrmPlaybackTimeline_FormClosed(object sender, FormClosedEventArgs e)
        {
            MdiParent = null;
            foreach (CPlaybackTimelineData _ptc in m_colTimelinesSynced.Values)
            {
                if (_ptc.IndexList != null)
                {
                    Marshal.FinalReleaseComObject(_ptc.IndexList);
                    _ptc.IndexList = null;
                }
            }
        }

        /// <summary>
        /// SetTimelineWidth does nothing until the WPF timelines have a PresentationSource, so this
        /// reset runs once the form is on screen.
        /// </summary>
        private void FrmPlaybackTimeline_Shown(object sender, EventArgs e)
        {
            ResetZoom(true);
            ResetZoom(false);
        }
        #endregion

        #region Additional Public Methods

        /// <summary>
        /// Not needed with fewer than two synced rows, or while updates are locked. It re-assigns
        /// the last rendered playback's CurrentFrame to itself, so any effect comes from the
        /// CurrentFrame setter.
        /// </summary>
        public void Resynchronize()
        {
            if (m_colTimelinesSynced.Count <= 1 || m_bLockUpdates)
                return;

            CPlayback pb = RunningPlaybacksManager.AllPlaybacks[m_nLastRenderedPlaybackIndex];
            if (pb != null && !pb.IsDisposed && pb.Player != null)
                pb.CurrentFrame = pb.CurrentFrame;
        }

        public void LockTimelineUpdates()
        {
            m_bLockUpdates = true;
        }

        /// <summary>
        /// Clears the lock and rebuilds once to apply everything that changed while locked.
        /// </summary>
        public void UnlockTimelineUpdates()
        {
            m_bLockUpdates = false;
            RefreshTimelines();
        }
        #endregion

        #region Events

        #region Collapse

        private void BtnCollapseSynced_Click(object sender, EventArgs e)
        {
            ToggleTimelineDisplay();
        }

        /// <summary>
        /// Flips the synced collapse state. ImageIndex 0 is the "down" image and 1 is the "up"
        /// image. The form is resized and the snap layout rearranged, since the form height
        /// changes.
        /// </summary>
        private void ToggleTimelineDisplay()
        {
            if (m_bCollapsedSynced)
            {
                m_bCollapsedSynced = false;
                btnCollapseSynced.ImageIndex = 0;
            }
            else
            {
                m_bCollapsedSynced = true;
                btnCollapseSynced.ImageIndex = 1;
            }
            ResizeForm();
            CSnapLayout.ArrangeSnapLayoutBoxes(true);
        }

        private void ToggleTimelineDisplayUnsynced()
        {
            if (m_bCollapsedUnsynced)
            {
                m_bCollapsedUnsynced = false;
                btnCollapseUnsynced.ImageIndex = 0;
            }
            else
            {
                m_bCollapsedUnsynced = true;
                btnCollapseUnsynced.ImageIndex = 1;
            }
            ResizeForm();
            CSnapLayout.ArrangeSnapLayoutBoxes(true);
        }
        #endregion

        /// <summary>
        /// Total rows in both sections; Display uses it to decide whether to show the form.
        /// </summary>
        public int CountOfLines()
        {
            return m_colTimelinesSynced.Count + m_colTimelinesUnsynced.Count;
        }

        private void PnlTopSynced_Click(object sender, EventArgs e)
        {
            ToggleTimelineDisplay();
        }

        private void LblSynchronized_Click(object sender, EventArgs e)
        {
            ToggleTimelineDisplay();
        }

        private void BtnCollapseUnsynced_Click(object sender, EventArgs e)
        {
            ToggleTimelineDisplayUnsynced();
        }

        private void PnlTopUnsynced_Click(object sender, EventArgs e)
        {
            ToggleTimelineDisplayUnsynced();
        }

        private void LblUnsynchronized_Click(object sender, EventArgs e)
        {
            ToggleTimelineDisplayUnsynced();
        }

        /// <summary>
        /// The throttle press picks a synced playback and makes it the active playback for the
        /// throttle.
        /// </summary>
        private void TbFastBackwardsPlay_MouseDownEvent(object sender, MouseButtonEventArgs e)
        {
            SelectNonStalePlayback();
            RunningPlaybacksManager.CurrentActivePlaybackIndex = GetFocusedPlaybackIndex();
        }

        private void TbFastForwardsPlay_MouseDownEvent(object sender, MouseButtonEventArgs e)
        {
            SelectNonStalePlayback();
            RunningPlaybacksManager.CurrentActivePlaybackIndex = GetFocusedPlaybackIndex();
        }

        /// <summary>
        /// Resizes only on an actual change, because ResizeForm recomputes the height.
        /// </summary>
        public void ShowPlaybackControls(bool bShow)
        {
            if (m_bShowPlaybackControls != bShow)
            {
                m_bShowPlaybackControls = bShow;
                ResizeForm();
            }
        }
        #endregion

        /// <summary>
        /// Pauses every live playback in the synced collection that still has its sync flag set.
        /// </summary>
        private void PauseAllSyncedPlaybacks()
        {
            foreach (var playback in GetPlaybacks(true))
            {
                if (playback != null && !playback.IsDisposed && playback.SynchronizedPlayback)
                {
                    playback.Paused = true;
                }
            }
        }

        /// <summary>
        /// Dispatch uses the item Name. Play and Reverse only re-pick the focused playback here.
        /// Items without a case, such as the fast and add-footage buttons, do nothing in this
        /// handler.
        /// </summary>
        private void TbrPlayback_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            _logger.DebugFormat("{0}", e.ClickedItem.Name);
            switch (e.ClickedItem.Name)
            {
                case "Play":
                case "Reverse":
                    SelectNonStalePlayback();
                    return;
                case "Pause":
                    PauseAllSyncedPlaybacks();
                    SelectNonStalePlayback();
                    Resynchronize();
                    return;
                // Cues the playback with the earliest footage to frame 0, or to its slider
                // selection start when its zoom flag is set, and focuses its row.
                case "FirstFrame":
                    PauseAllSyncedPlaybacks();
                    if (!RunningPlaybacksManager.AllPlaybacks[m_nOldestFootageSyncPlaybackIndex].ZoomTimeline)
                    {
                        RunningPlaybacksManager.AllPlaybacks[m_nOldestFootageSyncPlaybackIndex].CueToFrame(0);
                    }
                    else
                    {
                        RunningPlaybacksManager.AllPlaybacks[m_nOldestFootageSyncPlaybackIndex].CueToFrame((int)RunningPlaybacksManager.AllPlaybacks[m_nOldestFootageSyncPlaybackIndex].SliderControl.SelectionStart);
                    }
                    SetSyncedRowFocusByPlaybackIndex(m_nOldestFootageSyncPlaybackIndex);
                    break;
                // Cues the playback with the latest footage to its last frame, TotalFrames minus
                // 1, or to its slider selection end when zoomed, and focuses its row.
                case "LastFrame":
                    PauseAllSyncedPlaybacks();
                    if (!RunningPlaybacksManager.AllPlaybacks[m_nNewestFootageSyncPlaybackIndex].ZoomTimeline)
                    {
                        RunningPlaybacksManager.AllPlaybacks[m_nNewestFootageSyncPlaybackIndex].CueToFrame((RunningPlaybacksManager.AllPlaybacks[m_nNewestFootageSyncPlaybackIndex].TotalFrames - 1));
                        _logger.DebugFormat("!RunningPlaybacksManager.Playbacks[m_nOldestFootageSyncPlaybackIndex].ZoomTimeline. newest playback:[{0}:{1}]", RunningPlaybacksManager.AllPlaybacks[m_nNewestFootageSyncPlaybackIndex].CameraNumber, RunningPlaybacksManager.AllPlaybacks[m_nNewestFootageSyncPlaybackIndex].CameraAndDigitalPresetName);
                    }
                    else
                    {
                        RunningPlaybacksManager.AllPlaybacks[m_nNewestFootageSyncPlaybackIndex].CueToFrame((int)RunningPlaybacksManager.AllPlaybacks[m_nNewestFootageSyncPlaybackIndex].SliderControl.SelectionEnd);
                        _logger.DebugFormat("!RunningPlaybacksManager.Playbacks[m_nOldestFootageSyncPlaybackIndex].ZoomTimeline. newest playback:[{0}:{1}]", RunningPlaybacksManager.AllPlaybacks[m_nNewestFootageSyncPlaybackIndex].CameraNumber, RunningPlaybacksManager.AllPlaybacks[m_nNewestFootageSyncPlaybackIndex].CameraAndDigitalPresetName);
                    }
                    SetSyncedRowFocusByPlaybackIndex(m_nNewestFootageSyncPlaybackIndex);
                    break;
            }
        }

        internal void SetAutoFocus(bool focus)
        {
            tlSynced.AutoFocus = focus;
        }

        private void AddFootageStart_Click(object sender, EventArgs e)
        {
            DoAddFootage(true);
        }

        private void AddFootageEnd_Click(object sender, EventArgs e)
        {
            DoAddFootage(false);
        }

        /// <summary>
        /// If the user picks the minutes each time, a reused MoreFootageMinutesForm asks for them.
        /// Otherwise the configured minutes are used, negative for the start. Example: 15 minutes
        /// at the start gives AddFootage(-15).
        /// </summary>
        private void DoAddFootage(bool start)
        {
            PlaybackSettings _psSettings = SettingsManager.GetSettingInstance<PlaybackSettings>();
            if (_psSettings.UserSpecifiedAddFootageMinutes)
            {
                if (addFootageForm == null)
                {
                    addFootageForm = new MoreFootageMinutesForm(this);
                }
                addFootageForm.GetMinutes(start);
            }
            else
            {
                AddFootage(((int)_psSettings.AddFootageMinutes) * (start ? -1 : 1));
            }
        }

        /// <summary>
        /// Extends the synced range by the given minutes and reloads every synced playback. A
        /// negative value moves the start earlier, and a positive value or zero moves the end
        /// later. Example: range 10:00–11:00 with -15 becomes 09:45–11:00. Calls made while one is
        /// running are ignored.
        /// </summary>
        public void AddFootage(int minutes)
        {
            if (m_bAddingFootage)
                return;
            m_bAddingFootage = true;
            LocalServices.BusyAnimation.Show(Program.MainForm);
            AddFootageStart.Enabled = false; AddFootageEnd.Enabled = false;
            // Pumps messages so the busy animation and disabled buttons appear before the reload
            // begins.
            Application.DoEvents();
            // Locking stops every AddTimeline call below from rebuilding, so only one rebuild
            // runs, in UnlockTimelineUpdates.
            LockTimelineUpdates();
            PauseAllSyncedPlaybacks();
            var list = GetPlaybacks(true);
            DateTime startTime = tlSynced.StartDate; DateTime endTime = tlSynced.EndDate;
            if (minutes >= 0)
                endTime += new TimeSpan(0, minutes, 0);
            else
                startTime += new TimeSpan(0, minutes, 0);
            int index = 0;
            // Sync is turned off during each reload. All playbacks are reloaded first, then
            // resynced and re-added.
            foreach (var playback in list)
            {
                LocalServices.BusyAnimation.UpdateString(Languages.GetLanString("IDS_PLEASE_WAIT") + "..." + (++index).ToString() + "/" + list.Count.ToString());
                playback.SynchronizedPlayback = false;
                playback.ReloadVideo(startTime, endTime);
            }
            foreach (var playback in list)
            {
                playback.SynchronizedPlayback = true;
                AddTimeline(playback.ArrayIndex);
            }
            UnlockTimelineUpdates();
            Application.DoEvents();
            AddFootageStart.Enabled = true; AddFootageEnd.Enabled = true;
            LocalServices.BusyAnimation.Hide();
            m_bAddingFootage = false;
        }

        /// <summary>
        /// Replaces all bullets on the row whose playback matches, in the synced or unsynced
        /// timeline as the playback's flag picks. Nothing happens if the playback has no row.
        /// </summary>
        public void SetTimelineBullets(int playbackIndex, List<TimelineBulletInfo> bullets)
        {
            var playback = RunningPlaybacksManager.AllPlaybacks[playbackIndex];
            if (playback != null && !playback.IsDisposed && playback.ShowInTimeline)
            {
                Timeline tl = playback.SynchronizedPlayback ? tlSynced : tlUnsynced;
                var row = tl.Rows.FirstOrDefault(r => r.Playback == playback);
                if (row != null)
                {
                    row.Bullets.Clear();
                    foreach (var bullet in bullets)
                    {
                        row.AddBullet(bullet.Timestamp, bullet.Caption, "", bullet.Color, bullet.ShowCaption);
                    }
                    tl.Refresh();
                }
            }
        }

        /// <summary>
        /// The same handler is attached to both timelines, so callers must pass the same delegate
        /// to UnregisterBulletClickHandler to detach it.
        /// </summary>
        public void RegisterBulletClickHandler(Timeline.TimelineHandler handler)
        {
            tlSynced.BulletClick += handler;
            tlUnsynced.BulletClick += handler;
        }

        public void UnregisterBulletClickHandler(Timeline.TimelineHandler handler)
        {
            tlSynced.BulletClick -= handler;
            tlUnsynced.BulletClick -= handler;
        }

        /// <summary>
        /// Resolves a collection's rows to live playbacks, skipping empty slots and disposed ones.
        /// </summary>
        private List<CPlayback> GetPlaybacks(bool synced)
        {
            List<CPlayback> playbacks = new List<CPlayback>();
            OrderedDictionary timeLines = synced ? m_colTimelinesSynced : m_colTimelinesUnsynced;
            if (timeLines != null)
            {
                foreach (CPlaybackTimelineData ptd in timeLines.Values)
                {
                    var playback = RunningPlaybacksManager.AllPlaybacks[ptd.PlaybackIndex];
                    if (playback != null && !playback.IsDisposed)
                    {
                        playbacks.Add(playback);
                    }
                }
            }
            return playbacks;
        }

        /// <summary>
        /// Swaps the themed icons into the image lists by key. "down" gets the expand icon and "up"
        /// gets the collapse icon in both collapse lists. The unsynced header takes the classic
        /// collapse-button colour with black text.
        /// </summary>
        protected override void LoadResourceIcons()
        {
            // collapse icons
            var collapsedown = "down";
            ilsCollapse.Images[ilsCollapse.Images.Keys.IndexOf(collapsedown)] = VigilThemeManager.LoadResourceIcon(ilsCollapse.Images[ilsCollapse.Images.Keys.IndexOf(collapsedown)],
            "expand", IconSizeConverter.GetSizeType(this.ilsCollapse.ImageSize));

            ilsCollapseSynced.Images[ilsCollapseSynced.Images.Keys.IndexOf(collapsedown)] = VigilThemeManager.LoadResourceIcon(ilsCollapseSynced.Images[ilsCollapseSynced.Images.Keys.IndexOf(collapsedown)],
            "expand", IconSizeConverter.GetSizeType(this.ilsCollapseSynced.ImageSize));

            var collapseup = "up";
            ilsCollapse.Images[ilsCollapse.Images.Keys.IndexOf(collapseup)] = VigilThemeManager.LoadResourceIcon(ilsCollapse.Images[ilsCollapse.Images.Keys.IndexOf(collapseup)],
            "collapse", IconSizeConverter.GetSizeType(this.ilsCollapse.ImageSize));

            ilsCollapseSynced.Images[ilsCollapseSynced.Images.Keys.IndexOf(collapseup)] = VigilThemeManager.LoadResourceIcon(ilsCollapseSynced.Images[ilsCollapseSynced.Images.Keys.IndexOf(collapseup)],
            "collapse", IconSizeConverter.GetSizeType(this.ilsCollapseSynced.ImageSize));

            // unsynced
            pnlTopUnsynced.BackColor = ClassicThemePaint.CollapseButtonBackColor;
            btnCollapseUnsynced.BackColor = pnlTopUnsynced.BackColor;
            lblUnsynchronized.BackColor = pnlTopUnsynced.BackColor;
            lblUnsynchronized.ForeColor = Color.Black;
            zoomInUnsynced.Image = VigilThemeManager.LoadResourceIcon(zoomInUnsynced.Image, "zoomin", IconSizeType.Small);
            zoomOutUnsynced.Image = VigilThemeManager.LoadResourceIcon(zoomOutUnsynced.Image, "zoomout", IconSizeType.Small);

            // synced
            zoomInSynced.Image = VigilThemeManager.LoadResourceIcon(zoomInSynced.Image, "zoomin", IconSizeType.Small);
            zoomOutSynced.Image = VigilThemeManager.LoadResourceIcon(zoomOutSynced.Image, "zoomout", IconSizeType.Small);

            AddFootageStart.Image = VigilThemeManager.LoadResourceIcon(AddFootageStart.Image, "addblue", IconSizeType.Small);

            // frame buttons
            FirstFrame.Image = VigilThemeManager.LoadResourceIcon(FirstFrame.Image, "firstframe", IconSizeType.Small);
            ReverseFast.Image = VigilThemeManager.LoadResourceIcon(ReverseFast.Image, "ReverseFast", IconSizeType.Small);
            Reverse.Image = VigilThemeManager.LoadResourceIcon(ReverseFast.Image, "Reverse", IconSizeType.Small);
            Pause.Image = VigilThemeManager.LoadResourceIcon(Pause.Image, "Pause", IconSizeType.Small);
            Play.Image = VigilThemeManager.LoadResourceIcon(Play.Image, "Play", IconSizeType.Small);
            PlayFast.Image = VigilThemeManager.LoadResourceIcon(PlayFast.Image, "PlayFast", IconSizeType.Small);
            LastFrame.Image = VigilThemeManager.LoadResourceIcon(LastFrame.Image, "LastFrame", IconSizeType.Small);

            AddFootageEnd.Image = VigilThemeManager.LoadResourceIcon(AddFootageEnd.Image, "addblue", IconSizeType.Small);
        }

        /// <summary>
        /// One menu serves both throttle hosts, so SourceControl identifies the throttle. Item i is
        /// checked when IndexedValue equals i+1. Example: the fourth item, "10X", is checked at
        /// IndexedValue 4.
        /// </summary>
        private void ContextMenuThrottle_Opening(object sender, CancelEventArgs e)
        {
            var strip = sender as ContextMenuStrip;
            if (strip != null)
            {
                var host = strip.SourceControl as ElementHost;
                if (host != null)
                {
                    var button = host.Child as ThrottleButton;
                    if (button != null)
                    {
                        for (int i = 0; i < strip.Items.Count; i++)
                        {
                            ToolStripMenuItem item = (ToolStripMenuItem)strip.Items[i];
                            item.Checked = (i + 1) == button.IndexedValue;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets the throttle's IndexedValue to the 1-based position of the chosen item, the inverse
        /// of the mapping used when the menu opens.
        /// </summary>
        private void ContextMenuThrottle_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            var strip = sender as ContextMenuStrip;
            if (strip != null)
            {
                var host = strip.SourceControl as ElementHost;
                if (host != null)
                {
                    var button = host.Child as ThrottleButton;
                    if (button != null)
                    {
                        button.IndexedValue = strip.Items.IndexOf(e.ClickedItem) + 1;
                    }
                }
            }
        }

        /// <summary>
        /// The shared add-footage menu records which end it extends, then opens at the button's
        /// location on its toolbar.
        /// </summary>
        private void ShowAddFootageMenu(ToolStripButton addButton, bool addToStart)
        {
            contextMenuStripAddFootage.AddFootageToStart = addToStart;
            contextMenuStripAddFootage.Show(addButton.GetCurrentParent(), addButton.Bounds.Location);
        }

        /// <summary>
        /// A right-click opens the minutes menu for the end. A left click goes through
        /// AddFootageEnd_Click.
        /// </summary>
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

        /// <summary>
        /// Each item's Tag holds its minutes. A null or non-numeric tag is ignored. The sign
        /// follows the end recorded by ShowAddFootageMenu.
        /// </summary>
        private void ContextMenuStripAddFootage_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            var val = 0;
            if (int.TryParse(e.ClickedItem.Tag?.ToString() ?? "", out val))
            {
                AddFootage(val * (contextMenuStripAddFootage.AddFootageToStart ? -1 : 1));
            }
        }

        #region Overrides

        /// <summary>
        /// Guarded by IsDisposed, so a second call does nothing. Timeline event handlers are
        /// detached and rows cleared before the timelines and hosts are released, and the scrub
        /// form is disposed with them.
        /// </summary>
        protected override void Dispose(bool disposing)
        {        
            if (!this.IsDisposed)
            {
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
                if (tlSynced != null)
                {
                    tlSynced.TimelineSizeChanged -= TimelineSizeChanged;
                    tlSynced.ZoomLevelChanged -= TlSynced_ZoomLevelChanged;
                    tlSynced.EntryClick -= TlSynced_EntryClick;
                    tlSynced.EntryMouseMove -= TlSynced_EntryMouseMove;
                    tlSynced.EntryMouseLeave -= TimeLineEntryMouseLeave;
                    tlSynced.CursorPositionChanged -= TlSynced_CursorPositionChanged;
                    tlSynced.Rows.Clear();
                    tlSynced = null;

                    tlUnsynced.TimelineSizeChanged -= TimelineSizeChanged;
                    tlUnsynced.ZoomLevelChanged -= TlUnsynced_ZoomLevelChanged;
                    tlUnsynced.EntryClick -= TlUnsynced_EntryClick;
                    tlUnsynced.EntryMouseMove -= TlUnsynced_EntryMouseMove;
                    tlUnsynced.EntryMouseLeave -= TimeLineEntryMouseLeave;
                    tlUnsynced.Rows.Clear();
                    tlUnsynced = null;
                }
                if ((eHostSynced != null) && (!eHostSynced.IsDisposed))
                {
                    eHostSynced.Dispose();
                    eHostSynced = null;
                }
                if ((eHostUnsynced != null) && (!eHostUnsynced.IsDisposed))
                {
                    eHostUnsynced.Dispose();
                    eHostUnsynced = null;
                }
                if ((m_frmScrub != null))
                {
                    m_frmScrub.Dispose();
                    m_frmScrub = null;
                }
                base.Dispose(disposing);
            }
        }
        #endregion
    }
}
