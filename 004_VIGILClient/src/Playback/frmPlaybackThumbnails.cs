/*
 * Shows a modal browser that splits a playback recording into a strip of still thumbnails the user
 * can drill into, step back and forward through, or pick a frame from. Display borrows the
 * caller's player, pauses it, sends its rendering to a hidden screen and switches decoding to
 * reduced resolution, then shows the dialog. A one-shot timer starts the first load once the
 * dialog is up. LoadThumbnails divides a range into boxes by frame count or by whole seconds, then
 * cues the player to each box's first frame and exports it as an image. Cueing waits while pumping
 * messages and sets a shared failure flag after 60 seconds, which stops further cueing and makes
 * Display return false. When the dialog closes, Display restores the player's settings and cues it
 * to the chosen frame.
 */
using ATLCANNEDFEEDCLIENTLib;
using BriraZo.NET;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Vigil.Gui.Forms;
using Vigil.Gui.Ctrl;
using VIGILClient.ClientSettings;
using VIGILClient.VIGILCom;
using VIGILClient.VIGILCom.VigilCommon;
using Vigil.Localization;
using Vigil.Gui;

namespace VIGILClient.Playback
{
    public class frmPlaybackThumbnails : FormVigilBase
    {
        /// <summary>
        /// Cap on cached thumbnail sets; once the cache holds more than this, LoadThumbnails drops
        /// the set that has gone unused longest.
        /// </summary>
        private const int MAX_CACHE_ITEMS = 50;
        private const int BOX_WIDTH_PIXELS = 300;
        private const int BOX_HEIGHT_PIXELS = 225;
        /// <summary>
        /// How long CueFrame and CueTime wait for the displayed frame to match the requested one
        /// before they set m_failed.
        /// </summary>
        private const int CUEFRAME_TIMEOUT_SECONDS = 60;

        private CannedFeed m_player;
        private ThumbnailBox[] m_currentThumbnails;
        /// <summary>
        /// Set while LoadThumbnails runs. Cueing pumps messages through Application.DoEvents, so
        /// button handlers can run mid-load and must be turned away by this flag.
        /// </summary>
        private bool m_loading;
        /// <summary>
        /// Frame the player is cued to after the dialog closes. It starts as the frame that was
        /// current on entry, and ThumbnailBox_Cue replaces it with the picked box's start frame.
        /// </summary>
        private int m_cueFrame;
        /// <summary>
        /// True when Display received a different player than last time. That case resets the
        /// history, the cache and the image count and loads the whole recording; otherwise the last
        /// history entry is shown again.
        /// </summary>
        private bool m_reloadThumbnails;
        /// <summary>
        /// Sticky flag set by a cue timeout. While it is set, CueFrame and CueTime return at once
        /// and the frame-walking loops stop. Only Display clears it.
        /// </summary>
        private bool m_failed;

        private IContainer components;
        private FlowLayoutPanel thumbnailContainer;
        private Button btnBack;
        private Button btnForward;
        private Label status;
        private Button btnClose;
        private Label lblNumImages;
        private System.Windows.Forms.Timer tmrInitialLoad;
        private MaskablePictureBox screen;
        private Button btnApply;
        private VigilNumericUpDown udThumbnails;
        private TableLayoutPanel tableLayoutPanel1;
        private FlowLayoutPanel flpImages;

        /// <summary>
        /// Maps "count;range key" to a ThumbnailBox[] in insertion order. A hit is removed and
        /// added again, which moves it to the newest end, so RemoveAt(0) evicts the set that has
        /// gone unused longest.
        /// </summary>
        readonly private OrderedDictionary m_thumbnailCache = new OrderedDictionary();
        /// <summary>
        /// Drill-down history. m_historyPosition indexes the entry on screen, and -1 means nothing
        /// has been loaded yet.
        /// </summary>
        readonly private List<VideoRangeInfo> m_history = new List<VideoRangeInfo>();
        private int m_historyPosition = -1;

        public frmPlaybackThumbnails()
        {
            InitializeComponent();
            InitializeVigilForm();
        }

        protected override void LoadResourceStrings()
        {
            base.LoadResourceStrings();
            Text = Vigil.Localization.Languages.GetLanString("IDS_THUMBNAIL_BROWSER");
            lblNumImages.Text = Vigil.Localization.Languages.GetLanString("IDS_NUMBER_OF_IMAGES") + ":";
            btnApply.Text = Vigil.Localization.Languages.GetLanString("IDS_APPLY");
            btnClose.Text = Vigil.Localization.Languages.GetLanString("IDS_CLOSE");
        }

        /// <summary>
        /// Opens the thumbnail browser.
        /// </summary>
        /// <param name="playback">CPlayback</param>
        /// <returns>Boolean indicating success/failure.</returns>
        public bool Display(CPlayback playback)
        {
            // The playback's own screen control is swapped for this form's hidden one while
            // thumbnails are extracted, and it is put back after ShowDialog returns.
            MaskablePictureBox playbackControl = playback.ScreenControl;
            
            playback.ScreenControl = screen;
            screen.Visible = false;

            // This comparison must run before m_player is overwritten on the next line.
            m_reloadThumbnails = m_player != playback.Player;
            m_failed = false;
            m_player = playback.Player;
            // The status window handle and synchronized playback are saved and switched off while
            // browsing, and both are restored after the dialog closes.
            int hwndPlaybackStatus = m_player.hWndPlaybackStatus;
            m_player.hWndPlaybackStatus = 0;
            m_player.Pause();
            m_cueFrame = m_player.CurrentFrame;

            bool synchro = m_player.SynchronizedPlayback;
            m_player.SynchronizedPlayback = false;

            // The caller's reduced-resolution settings are saved so the same values can be written
            // back after the dialog; only the MPEG setting is kept as it was.
            bool reducedResolution = m_player.ReducedResolution;
            EnumReducedResolution reducedResolutionMode = m_player.RapidStreamResolution;
            EnumReducedResolutionQuality reducedResolutionQuality = m_player.RapidStreamQuality;
            m_player.SetReducedResolutionParameters(
                true, // enable
                EnumReducedResolution.eRRCIFStream, // reduce to quarter resolution
                EnumReducedResolutionQuality.eRRQualitySupperHigh, // full image quality
                m_player.RapidStreamMPEG
            );

            if (m_reloadThumbnails)
            {
                udThumbnails.Value = (int)SettingsManager.GetSettingInstance<PlaybackSettings>().DefaultPlaybackThumbnails;
                m_history.Clear();
                m_historyPosition = -1;
                m_thumbnailCache.Clear();
            }

            // Loading is left to the timer so it runs once the modal loop has shown the form;
            // ShowDialog blocks until the dialog closes.
            tmrInitialLoad.Enabled = true;
            
            ShowDialog();

            playback.ScreenControl = playbackControl;
            m_player.SetReducedResolutionParameters(reducedResolution, reducedResolutionMode, reducedResolutionQuality, m_player.RapidStreamMPEG);
            m_player.hWndPlaybackStatus = hwndPlaybackStatus;
            m_player.SynchronizedPlayback = synchro;
            
            // The player is cued after its settings are restored. The target is either the frame
            // from entry or the start frame of the box the user cued.
            CueFrame(m_cueFrame);
            playback.ResetRenderer();

            return !m_failed;
        }
        /// <summary>
        /// Boxes are only detached from the container, never disposed, so a cached set can be
        /// attached again later.
        /// </summary>
        private void AddBoxes(ThumbnailBox[] boxes)
        {
            foreach (ThumbnailBox box in boxes)
            {
                thumbnailContainer.Controls.Add(box);
            }
        }

        private void RemoveBoxes(ThumbnailBox[] boxes)
        {
            foreach (ThumbnailBox box in boxes)
            {
                thumbnailContainer.Controls.Remove(box);
            }
        }

        /// <summary>
        /// Each new box is hidden and wired to the drill-down and cue handlers;
        /// RefreshThumbnailLayout decides later which boxes to show.
        /// </summary>
        private ThumbnailBox[] LoadThumbnailBoxes(int numThumbnails)
        {
            ThumbnailBox[] boxes = new ThumbnailBox[numThumbnails];
            for (int i = 0; i < boxes.Length; i++)
            {
                ThumbnailBox box = new ThumbnailBox
                {
                    Width = BOX_WIDTH_PIXELS,
                    Height = BOX_HEIGHT_PIXELS
                };
                box.DrillDown += ThumbnailBox_DrillDown;
                box.Cue += ThumbnailBox_Cue;
                box.TabStop = false;
                box.Visible = false;
                boxes[i] = box;
            }
            return boxes;
        }

        /// <summary>
        /// Gets the range of frame numbers for which a given date range holds true.
        /// </summary>
        /// <param name="startDate">Date at the beginning of the range.</param>
        /// <param name="endDate">Date at the end of the range.</param>
        /// <param name="startFrame">Out param containing the frame number for the start of the range.</param>
        /// <param name="endFrame">Out param containing the frame number for the end of the range.</param>
        private void GetBookendFrameNumbers(DateTime startDate, DateTime endDate, out int startFrame, out int endFrame)
        {
            // Frame stamps are compared as strings with the CGlobals.FormatDateTime text of the
            // bounds. CueTime only lands near a time, so both bookends are corrected by stepping
            // one frame at a time.
            endFrame = -1;
            string startDateString = CGlobals.FormatDateTime(startDate);
            string endDateString = CGlobals.FormatDateTime(endDate);

            // The landing frame may be before or after startDate, so the two branches below walk
            // toward the first frame whose stamp is at or after it.
            CueTime(startDate);

            string stringDate;
            // The player landed before the start, so it steps forward until a stamp reaches the
            // start or the last frame is reached.
            if (m_player.FrameDateStamp.CompareTo(startDateString) < 0)
            {
                while (m_player.FrameDateStamp.CompareTo(startDateString) < 0 && m_player.CurrentFrame < m_player.TotalFrames - 1 && !m_failed)
                {
                    CueFrame(m_player.CurrentFrame + 1);
                }

                startFrame = m_player.CurrentFrame;
                stringDate = m_player.FrameDateStamp;
            }
            else
            {
                // The player landed at or after the start, so it steps back while stamps still
                // qualify, and startFrame keeps the last frame that did. Example: frames 10, 11
                // and 12 are stamped 09:59, 10:00 and 10:00, with a start of 10:00 and a landing
                // on 12. The walk records 12, then 11, then sees 09:59 and stops, so startFrame is
                // 11.
                startFrame = m_player.CurrentFrame;
                stringDate = m_player.FrameDateStamp;
                
                while (m_player.FrameDateStamp.CompareTo(startDateString) >= 0 && m_player.CurrentFrame > 0 && !m_failed)
                {
                    startFrame = m_player.CurrentFrame;
                    stringDate = m_player.FrameDateStamp;
                    CueFrame(startFrame - 1);
                }

                // The backward walk also stops at frame 0. If frame 0 still qualifies, it becomes
                // the start.
                if (m_player.FrameDateStamp.CompareTo(startDateString) >= 0)
                {
                    startFrame = m_player.CurrentFrame;
                    stringDate = m_player.FrameDateStamp;
                }
            }
                       
            // If even the chosen start frame is stamped outside [startDate, endDate], no frame
            // lies in the range; the method returns -1 for both bookends.
            if (stringDate.CompareTo(startDateString) < 0 || stringDate.CompareTo(endDateString) > 0)
            {
                startFrame = -1;
                return;
            }

            // The 999 ms offset cues near the end of endDate's second. The mirror-image walk then
            // finds the last frame stamped at or before endDate.
            CueTime(endDate, 999);
            if (m_player.FrameDateStamp.CompareTo(endDateString) <= 0) // endframe is greater than or equal to current frame
            {
                endFrame = m_player.CurrentFrame;
                stringDate = m_player.FrameDateStamp;
                
                // This forward walk keeps the last frame still at or before the end. It stops on
                // the first frame past the end or on the last frame.
                while (m_player.FrameDateStamp.CompareTo(endDateString) <= 0 && m_player.CurrentFrame < m_player.TotalFrames - 1 && !m_failed)
                {
                    endFrame = m_player.CurrentFrame;
                    stringDate = m_player.FrameDateStamp;
                    CueFrame(m_player.CurrentFrame + 1);
                }

                // This covers the walk stopping on the last frame of the recording while still in
                // range.
                if (m_player.FrameDateStamp.CompareTo(endDateString) <= 0)
                {
                    endFrame = m_player.CurrentFrame;
                    stringDate = m_player.FrameDateStamp;
                }
            }
            else
            {
                // The player landed past the end, so it steps back until a stamp is at or before
                // the end, or until frame 0.
                while (m_player.FrameDateStamp.CompareTo(endDateString) > 0 && m_player.CurrentFrame > 0 && !m_failed)
                {
                    CueFrame(m_player.CurrentFrame - 1);
                }
                endFrame = m_player.CurrentFrame;
                stringDate = m_player.FrameDateStamp;
            }

            // A final end frame stamped outside the range means no valid end, and the method
            // returns -1 for it.
            if (stringDate.CompareTo(startDateString) < 0 || stringDate.CompareTo(endDateString) > 0)
            {
                endFrame = -1;
            }
        }

        /// <summary>
        /// Sets the frame, then busy-waits with message pumping until the player shows that frame
        /// or reports it was not found. m_player is checked again on each pass because pumped
        /// handlers can run and Dispose clears the field.
        /// </summary>
        private void CueFrame(int frame)
        {
            if (m_failed || m_player == null)
            {
                return;
            }

            DateTime startTime = DateTime.UtcNow;
            m_player.CurrentFrame = frame;
            while (m_player != null && m_player.CurrentFrame != m_player.CurrentDisplayedFrame && !m_player.FrameNotFound)
            {
                Application.DoEvents();
                if ((DateTime.UtcNow - startTime).TotalSeconds >= CUEFRAME_TIMEOUT_SECONDS)
                {
                    m_failed = true;
                    break;
                }
            }
        }

        /// <summary>
        /// Works like CueFrame but cues by date plus milliseconds. It returns without waiting once
        /// m_failed is set.
        /// </summary>
        private void CueTime(DateTime time, int milliseconds = 0)
        {
            if (m_failed)
            {
                return;
            }
            DateTime startTime = DateTime.UtcNow;
            m_player.CueToTime(time, milliseconds, false, false);
            while (m_player.CurrentFrame != m_player.CurrentDisplayedFrame && !m_player.FrameNotFound)
            {
                Application.DoEvents();
                if ((DateTime.UtcNow - startTime).TotalSeconds >= CUEFRAME_TIMEOUT_SECONDS)
                {
                    m_failed = true;
                    return;
                }
            }
        }

        /// <summary>
        /// Loads a thumbnail display given a range of video.
        /// </summary>
        /// <param name="info">Object defining start and end dates and frame numbers.</param>
        /// <param name="numThumbnails">Number of thumbnails to display.</param>
        /// <param name="pushHistory">Whether or not to add this thumbnail set to the drill-down history.</param>
        private void LoadThumbnails(VideoRangeInfo info, int numThumbnails, bool pushHistory)
        {
            // Do not allow this method to be run concurrently.
            if (m_loading)
            {
                return;
            }

            // Shows the busy state for the whole load and locks the count spinner until the load
            // ends.
            LocalServices.BusyAnimation.Show(this);
            Cursor = Cursors.WaitCursor;
            m_loading = true;
            udThumbnails.Enabled = false;
            
            // Remove current thumbnails from container.
            if (m_currentThumbnails != null)
            {
                // The outgoing boxes are only detached; they stay alive through the cache entry
                // added when they were shown.
                RemoveBoxes(m_currentThumbnails);
            }

            // Pushing drops any forward entries first. For example, a history of [A,B,C] at
            // position 0 followed by a drill into D becomes [A,D] at position 1.
            if (pushHistory)
            {
                // Remove everything in history after current position.
                while (m_historyPosition < m_history.Count - 1)
                {
                    m_history.RemoveAt(m_historyPosition + 1);
                }

                // Push object to end of history.
                m_history.Add(info);
                m_historyPosition++;
            }

            // Retrieve requested thumbnail set from cache, if applicable.
            string cacheKey = numThumbnails + ";" + info.Key;
            // The OrderedDictionary indexer returns null for a missing key, which is treated as a
            // cache miss.
            m_currentThumbnails = (ThumbnailBox[])m_thumbnailCache[cacheKey];
            if (m_currentThumbnails != null)
            {
                AddBoxes(m_currentThumbnails);
                // The hit is removed here and added again below, which moves it to the newest end
                // of the cache.
                m_thumbnailCache.Remove(cacheKey);
            }
            else
            {
                // No cache hit, proceed with instantiating new set
                m_currentThumbnails = LoadThumbnailBoxes(numThumbnails);
                AddBoxes(m_currentThumbnails);

                // If time between dates is < 1 second, we can be confident frame-wise loading will be more accurate.
                if ((info.EndTime - info.StartTime).TotalSeconds < 1)
                {
                    LoadVideoRangeInfoFramewise(info);
                }
                else // Otherwise, time-wise loading is the way to go.
                {
                    LoadVideoRangeInfoTimewise(info);
                }
            }
            
            // Refresh thumbnail layout in order to disable overlapping thumbnails and grey out disabled drill-down.
            RefreshThumbnailLayout();

            // Adding cannot hit a duplicate key: a miss means the key is absent, and a hit was
            // removed above.
            m_thumbnailCache.Add(cacheKey, m_currentThumbnails);

            // Remove oldest thumbnail set from cache if we're exceeding our pre-determined max count.
            if (m_thumbnailCache.Count > MAX_CACHE_ITEMS)
            {
                m_thumbnailCache.RemoveAt(0);
            }
            
            m_loading = false;
            udThumbnails.Enabled = true;
            Cursor = Cursors.Default;
            LocalServices.BusyAnimation.Hide();

            // Apply stays off until the spinner is changed again.
            btnApply.Enabled = false;

            // A cue timeout during the load hides the form before the error message is shown.
            if (m_failed)
            {
                Visible = false;
                VigilMessageBox.Show(Vigil.Localization.Languages.GetLanString("IDS_FAILED_LOAD_THUMBNAILS"),
                                       Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void LoadVideoRangeInfoFramewise(VideoRangeInfo info)
        {
            // Frames per box. Example: frames 100–109 across 4 boxes gives delta 2.5 and the
            // ranges 100–102, 103–105, 106–108 and 109–109. With frames 100–101 across 4 boxes,
            // the ranges are 100, 101, 101 and 101; the repeated boxes are hidden later by
            // RefreshThumbnailLayout.
            double delta = (double)(info.EndFrame - info.StartFrame + 1) / m_currentThumbnails.Length;
            int lastEndFrame = 0;

            for (int i = 0; i < m_currentThumbnails.Length; i++)
            {
                LocalServices.BusyAnimation.UpdateString(Vigil.Localization.Languages.GetLanString("IDS_PLEASE_WAIT") + "..." + (i + 1).ToString() + "/" + m_currentThumbnails.Length.ToString());
                // Set a thumbnail image.
                int startFrameThumb = i == 0                                 ? info.StartFrame                   : Math.Min(info.EndFrame, lastEndFrame + 1);
                // The last box always ends at EndFrame, and Math.Max and Math.Min keep every range
                // within the bounds with its end at or after its start.
                lastEndFrame =        i == m_currentThumbnails.Length - 1    ? info.EndFrame                     : Math.Min(info.EndFrame, Math.Max(startFrameThumb, (int)Math.Floor(startFrameThumb + delta)));
                // Each bookend frame is cued so its stamp can be read for the box's start and end
                // times.
                CueFrame(startFrameThumb);
                VideoRangeInfo newInfo = new VideoRangeInfo()
                {
                    StartFrame = startFrameThumb,
                    EndFrame = lastEndFrame,
                    StartTime = DateTime.Parse(m_player.FrameDateStamp)
                };
                CueFrame(lastEndFrame);
                newInfo.EndTime = DateTime.Parse(m_player.FrameDateStamp);

                m_currentThumbnails[i].VideoRangeInfo = newInfo;
                LoadThumbnailImage(m_currentThumbnails[i]);
            }
        }


        private void LoadVideoRangeInfoTimewise(VideoRangeInfo info)
        {
            TimeSpan delta = info.EndTime - info.StartTime;
            // Each box covers an even share of the span, and its end is floored to whole seconds
            // from StartTime. Example: 10:00:00–10:00:10 across 3 boxes gives 10:00:00–:03,
            // :04–:06 and :07–:10.
            double secondsDelta = delta.TotalSeconds / m_currentThumbnails.Length;
            DateTime lastEndTime = info.EndTime;

            for (int i = 0; i < m_currentThumbnails.Length; i++)
            {
                LocalServices.BusyAnimation.UpdateString(Vigil.Localization.Languages.GetLanString("IDS_PLEASE_WAIT") + "..." + (i + 1).ToString() + "/" + m_currentThumbnails.Length.ToString());
                // Set a thumbnail image.
                DateTime startTimeThumb = i == 0 ? info.StartTime : lastEndTime.AddSeconds(1);
                // The one-second step can pass EndTime when the span is short, so the start is
                // clamped to it.
                if (startTimeThumb > info.EndTime)
                {
                    startTimeThumb = info.EndTime;
                }
                lastEndTime = i == m_currentThumbnails.Length - 1 ? info.EndTime : info.StartTime.AddSeconds(Math.Floor((i + 1) * secondsDelta));
                // This keeps the range from being reversed when the clamped start is later than
                // the floored end.
                if (lastEndTime < startTimeThumb)
                {
                    lastEndTime = startTimeThumb;
                }
                
                int startFrameThumb, lastEndFrame;
                GetBookendFrameNumbers(startTimeThumb, lastEndTime, out startFrameThumb, out lastEndFrame);

                // Any missing or reversed bookend makes the box an empty range of -1 frames.
                // LoadThumbnailImage skips such a box, and a following -1 box is hidden as a
                // repeat.
                if (startFrameThumb < 0 || lastEndFrame < 0 || lastEndFrame < startFrameThumb)
                {
                    startFrameThumb = lastEndFrame = -1;
                }
                m_currentThumbnails[i].VideoRangeInfo = new VideoRangeInfo()
                {
                    StartFrame = startFrameThumb,
                    EndFrame = lastEndFrame,
                    StartTime = startTimeThumb,
                    EndTime = lastEndTime,
                };
                LoadThumbnailImage(m_currentThumbnails[i]);
            }
        }

        /// <summary>
        /// Given a thumbnail box object, loads the image of the box's range's start frame and loads it into the box.
        /// </summary>
        /// <param name="box">The thumbnail box to load with an image.</param>
        public void LoadThumbnailImage(ThumbnailBox box)
        {
            // Boxes with StartFrame -1 get no image.
            if (box.VideoRangeInfo.StartFrame >= 0)
            {
                CueFrame(box.VideoRangeInfo.StartFrame);
                try
                {
                    // Export a bitmap of current video frame and load it into provided thumbnail box.
                    string tempFileName = Path.GetTempFileName();
                    m_player.ExportBMP(tempFileName, true, false, false);
                    box.LoadImage(tempFileName);
                    File.Delete(tempFileName);
                }
                catch (IOException) { } // Just move on to the next one and don't load an image.
            }
        }
        
        /// <summary>
        /// Refreshes the UI of the thumbnail container.
        /// </summary>
        public void RefreshThumbnailLayout()
        {
            // A box is hidden and left inactive, which makes DrillDown ignore it, when its start
            // frame equals the previous box's start or end frame. The previous box counts even if
            // it is itself hidden.
            for (int i = 0; i < m_currentThumbnails.Length; i++)
            {
                ThumbnailBox box = m_currentThumbnails[i];
                box.Active = false;

                // If either the start or end frame have already been instantiated, do not display this thumbnail.
                if (i > 0 &&
                    (box.VideoRangeInfo.StartFrame == m_currentThumbnails[i-1].VideoRangeInfo.StartFrame ||
                    box.VideoRangeInfo.StartFrame == m_currentThumbnails[i-1].VideoRangeInfo.EndFrame))
                {
                    box.Visible = false;
                    continue;
                }

                // Disable the drilldown button for one-frame time spans.
                box.DrillDownEnabled = box.VideoRangeInfo.StartFrame != box.VideoRangeInfo.EndFrame;
                box.Visible = true;
                box.Active = true;
            }
            RefreshUI();
        }

        /// <summary>
        /// Given video events, uses player to identify video range info.
        /// </summary>
        /// <param name="startFrame">First frame with a valid date</param>
        /// <param name="endFrame">Frame at which parent segment ends</param>
        /// <returns>Object containing VideoRangeInfo, with start frame, end frame, start time, and end time.</returns>
        private VideoRangeInfo GetVideoRangeInfo(int startFrame, int endFrame)
        {
            // Builds the range from frame numbers by cueing each end and parsing its stamp. A
            // stamp that does not parse leaves that time at its default value.
            LocalServices.BusyAnimation.Show(this);
            Cursor = Cursors.WaitCursor;
            VideoRangeInfo retVal = new VideoRangeInfo()
            {
                StartFrame = startFrame,
                EndFrame = endFrame
            };

            CueFrame(startFrame);

            DateTime startFrameStamp;
            if (DateTime.TryParse(m_player.FrameDateStamp, out startFrameStamp))
            {
                retVal.StartTime = startFrameStamp;
            }

            CueFrame(endFrame);
            DateTime endFrameStamp;
            if (DateTime.TryParse(m_player.FrameDateStamp, out endFrameStamp))
            {
                retVal.EndTime = endFrameStamp;
            }
            LocalServices.BusyAnimation.Hide();
            Cursor = Cursors.Default;


            return retVal;
        }

        /// <summary>
        /// Back and Forward reuse the current box count rather than the spinner value, and they
        /// move the position without pushing history.
        /// </summary>
        private void GoBack()
        {
            if (!m_loading && m_historyPosition > 0)
            {
                LoadThumbnails(m_history[--m_historyPosition], m_currentThumbnails.Length, false);
            }
        }

        private void GoForward()
        {
            if (!m_loading && m_historyPosition < m_history.Count - 1)
            {
                LoadThumbnails(m_history[++m_historyPosition], m_currentThumbnails.Length, false);
            }
        }

        private void RefreshUI()
        {
            if (m_historyPosition >= 0)
            {
                status.Text = m_history[m_historyPosition].GetLabelText();
            }
            btnBack.Enabled = m_historyPosition > 0;
            // Forward stays available only while newer entries exist past the current position.
            btnForward.Enabled = m_historyPosition >= 0 && m_historyPosition < m_history.Count - 1;
        }

        public void DrillDown(ThumbnailBox box)
        {
            // Hidden boxes are inactive, so drill-down only acts on boxes that are visible and
            // hold more than one frame.
            if (box.Active && box.DrillDownEnabled)
            {
                LoadThumbnails(box.VideoRangeInfo, m_currentThumbnails.Length, true);
            }
        }
        
        private void ThumbnailBox_DrillDown(object sender, EventArgs e)
        {
            DrillDown((ThumbnailBox) sender);
        }

        private void ThumbnailBox_Cue(object sender, EventArgs e)
        {
            // Records the box's start frame and closes the dialog; Display cues to that frame
            // after restoring the player settings.
            m_cueFrame = ((ThumbnailBox) sender).VideoRangeInfo.StartFrame;
            Close();
        }
        
        private void ThumbnailContainer_MouseEnter(object sender, EventArgs e)
        {
            thumbnailContainer.Focus();
        }

        private void BtnBack_Click(object sender, EventArgs e)
        {
            GoBack();
        }

        private void BtnForward_Click(object sender, EventArgs e)
        {
            GoForward();
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void UdThumbnails_ValueChanged(object sender, EventArgs e)
        {
            // If the first box is null, then we haven't loaded yet. Do not enable Apply button.
            if (m_currentThumbnails != null)
            {
                btnApply.Enabled = true;
            }
        }

        private void TmrInitialLoad_Tick(object sender, EventArgs e)
        {
            // The timer is turned off first so it fires only once per Display.
            tmrInitialLoad.Enabled = false;
            if (m_reloadThumbnails)
            {
                LoadThumbnails(GetVideoRangeInfo(0, m_player.TotalFrames - 1), (int)udThumbnails.Value, true);
            }
            else
            {
                // The same player is shown again at its last history entry and box count, so the
                // cached set can usually be reused.
                LoadThumbnails(m_history[m_historyPosition], m_currentThumbnails.Length, false);
            }
        }

        private void BtnApply_Click(object sender, EventArgs e)
        {
            // Reloads the current history entry with the spinner's count, without adding a history
            // entry.
            LoadThumbnails(m_history[m_historyPosition], (int) udThumbnails.Value, false);
        }

        private void UdThumbnails_KeyDown(object sender, KeyEventArgs e)
        {
            // Any key press enables Apply, since typed text may not raise ValueChanged until it is
            // committed.
            btnApply.Enabled = true;
        }

        private void UdThumbnails_MouseDown(object sender, MouseEventArgs e)
        {
            udThumbnails.Focus();
        }

        protected override void Dispose(bool disposing)
        {
            // m_player is cleared only when disposing managed resources; any exception from the
            // base Dispose is written to the console.
            if (disposing && (components != null))
            {
                m_player = null;
                components.Dispose();
            }
            try
            {
                base.Dispose(disposing);
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }
        }

        /// <summary>
        /// Sets up the layout. The spinner allows 2 to 20 images with 9 as the default, the load
        /// timer fires after 1 ms, and the screen control sits outside the table. Enter triggers
        /// Apply and Escape triggers Close.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmPlaybackThumbnails));
            thumbnailContainer = new FlowLayoutPanel();
            status = new Label();
            btnClose = new Button();
            udThumbnails = new VigilNumericUpDown();
            lblNumImages = new Label();
            btnForward = new Button();
            btnBack = new Button();
            tmrInitialLoad = new System.Windows.Forms.Timer(components);
            screen = new MaskablePictureBox();
            btnApply = new Button();
            tableLayoutPanel1 = new TableLayoutPanel();
            flpImages = new FlowLayoutPanel();
            ((ISupportInitialize)udThumbnails).BeginInit();
            tableLayoutPanel1.SuspendLayout();
            flpImages.SuspendLayout();
            SuspendLayout();
            // 
            // thumbnailContainer
            // 
            thumbnailContainer.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            thumbnailContainer.AutoScroll = true;
            thumbnailContainer.BackColor = Color.Black;
            tableLayoutPanel1.SetColumnSpan(thumbnailContainer, 4);
            thumbnailContainer.Location = new Point(3, 3);
            thumbnailContainer.Name = "thumbnailContainer";
            thumbnailContainer.Size = new Size(1022, 281);
            thumbnailContainer.TabIndex = 0;
            thumbnailContainer.WrapContents = false;
            thumbnailContainer.MouseEnter += ThumbnailContainer_MouseEnter;
            // 
            // status
            // 
            tableLayoutPanel1.SetColumnSpan(status, 2);
            status.Dock = DockStyle.Fill;
            status.Location = new Point(260, 287);
            status.Name = "status";
            status.Size = new Size(508, 60);
            status.TabIndex = 1;
            status.TextAlign = ContentAlignment.TopCenter;
            // 
            // btnClose
            // 
            btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnClose.AutoSize = true;
            btnClose.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            btnClose.DialogResult = DialogResult.Cancel;
            btnClose.Location = new Point(976, 359);
            btnClose.Name = "btnClose";
            btnClose.Size = new Size(49, 23);
            btnClose.TabIndex = 5;
            btnClose.Text = "_Close";
            btnClose.UseVisualStyleBackColor = true;
            btnClose.Click += BtnClose_Click;
            // 
            // udThumbnails
            // 
            udThumbnails.Anchor = AnchorStyles.Right;
            udThumbnails.Location = new Point(112, 4);
            udThumbnails.Maximum = new decimal(new int[] { 20, 0, 0, 0 });
            udThumbnails.Minimum = new decimal(new int[] { 2, 0, 0, 0 });
            udThumbnails.Name = "udThumbnails";
            udThumbnails.Size = new Size(40, 21);
            udThumbnails.TabIndex = 1;
            udThumbnails.Value = new decimal(new int[] { 9, 0, 0, 0 });
            udThumbnails.ValueChanged += UdThumbnails_ValueChanged;
            udThumbnails.KeyDown += UdThumbnails_KeyDown;
            udThumbnails.MouseDown += UdThumbnails_MouseDown;
            // 
            // lblNumImages
            // 
            lblNumImages.Anchor = AnchorStyles.Right;
            lblNumImages.AutoSize = true;
            lblNumImages.Location = new Point(3, 8);
            lblNumImages.Name = "lblNumImages";
            lblNumImages.Size = new Size(103, 13);
            lblNumImages.TabIndex = 0;
            lblNumImages.Text = "_Number of images:";
            // 
            // btnForward
            // 
            btnForward.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnForward.Enabled = false;
            btnForward.Image = (Image)resources.GetObject("btnForward.Image");
            btnForward.Location = new Point(517, 350);
            btnForward.Name = "btnForward";
            btnForward.Size = new Size(46, 32);
            btnForward.TabIndex = 4;
            btnForward.UseVisualStyleBackColor = true;
            btnForward.Click += BtnForward_Click;
            // 
            // btnBack
            // 
            btnBack.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnBack.Enabled = false;
            btnBack.Image = (Image)resources.GetObject("btnBack.Image");
            btnBack.Location = new Point(465, 350);
            btnBack.Name = "btnBack";
            btnBack.Size = new Size(46, 32);
            btnBack.TabIndex = 3;
            btnBack.UseVisualStyleBackColor = true;
            btnBack.Click += BtnBack_Click;
            // 
            // tmrInitialLoad
            // 
            tmrInitialLoad.Interval = 1;
            tmrInitialLoad.Tick += TmrInitialLoad_Tick;
            // 
            // screen
            // 
            screen.AllowOSD = false;
            screen.BackColor = Color.Black;
            screen.DigitalCtrl = false;
            screen.DigitalPresetMode = false;
            screen.DigitalPresetOSDText = "Digital Preset";
            screen.DigitalZoomOSDText = "Digital Zoom";
            screen.Dirty = false;
            screen.ForceMaskLayer = false;
            screen.ForceSystemMemory = false;
            screen.FullScreen = false;
            screen.GridCols = 22;
            screen.GridRows = 15;
            screen.Location = new Point(643, 618);
            screen.LockMask = false;
            screen.Margin = new Padding(4);
            screen.Mask = new bool[331];
            screen.MaskLayer = -1;
            screen.MousePointer = Cursors.Default;
            screen.Name = "screen";
            screen.PanoramaCtrl = false;
            screen.PnlVideoAspectRatio = 0D;
            screen.RelativeMoveCtrl = false;
            screen.RelativeMoveCtrlSupported = false;
            screen.RightClickZoom = false;
            screen.ShowMask = true;
            screen.ShowPTZLine = false;
            screen.ShowQuadPTZLine = false;
            screen.Size = new Size(150, 150);
            screen.TabIndex = 12;
            screen.UseMaskLayer = false;
            screen.UseSrcLayer = false;
            screen.VideoLayer = 0;
            screen.VideoSrcLayer = 0;
            screen.VideoType = default(eVideoType);
            screen.ViewIndex1234 = 1;
            screen.ViewIndex234 = 2;
            screen.ViewPaneBottom = 150;
            screen.ViewPaneleft = 0;
            screen.ViewPaneRight = 150;
            screen.ViewPaneTop = 0;
            screen.ZoomEnabled = false;
            // 
            // btnApply
            // 
            btnApply.Anchor = AnchorStyles.Right;
            btnApply.Enabled = false;
            btnApply.Location = new Point(158, 3);
            btnApply.Name = "btnApply";
            btnApply.Size = new Size(50, 23);
            btnApply.TabIndex = 2;
            btnApply.Text = "_Apply";
            btnApply.UseVisualStyleBackColor = true;
            btnApply.Click += BtnApply_Click;
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 4;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            tableLayoutPanel1.Controls.Add(flpImages, 3, 1);
            tableLayoutPanel1.Controls.Add(thumbnailContainer, 0, 0);
            tableLayoutPanel1.Controls.Add(status, 1, 1);
            tableLayoutPanel1.Controls.Add(btnBack, 1, 2);
            tableLayoutPanel1.Controls.Add(btnForward, 2, 2);
            tableLayoutPanel1.Controls.Add(btnClose, 3, 2);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(8, 8);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 3;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.Size = new Size(1028, 385);
            tableLayoutPanel1.TabIndex = 0;
            // 
            // flpImages
            // 
            flpImages.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            flpImages.AutoSize = true;
            flpImages.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            flpImages.Controls.Add(lblNumImages);
            flpImages.Controls.Add(udThumbnails);
            flpImages.Controls.Add(btnApply);
            flpImages.Location = new Point(814, 290);
            flpImages.Name = "flpImages";
            flpImages.Size = new Size(211, 29);
            flpImages.TabIndex = 2;
            // 
            // frmPlaybackThumbnails
            // 
            AcceptButton = btnApply;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnClose;
            ClientSize = new Size(1044, 401);
            Controls.Add(tableLayoutPanel1);
            Controls.Add(screen);
            Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            MinimumSize = new Size(900, 440);
            Name = "frmPlaybackThumbnails";
            Padding = new Padding(8);
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "_Thumbnail Browser";
            ((ISupportInitialize)udThumbnails).EndInit();
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            flpImages.ResumeLayout(false);
            flpImages.PerformLayout();
            ResumeLayout(false);
        }
    }
}
