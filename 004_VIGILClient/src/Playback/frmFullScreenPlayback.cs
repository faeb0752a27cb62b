/*
 * Runs a borderless, maximized playback window that takes over an existing CPlayback from another
 * container. Init must run before the form is shown, because Shown and most handlers reach the
 * playback through m_oContainer. Init stores that container, copies the old slider's range, and
 * rebinds the playback's screen, slider, status, cache, view-degree and PTZ-timer controls to this
 * form. It then registers this form as the playback's Container and UI. After that, toolbar
 * buttons, the throttle buttons, the fast-play check boxes and the mouse wheel drive the playback,
 * and clicking a timeline entry cues footage. Most IPlaybackContainer properties simply forward to
 * the stored container.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using ATLCANNEDFEEDCLIENTLib;
using ChannelSettings.NET;
using TelreRex;
using Vigil.Gui.Forms;
using Vigil.Localization;
using Vigil.General;
using Vigil.PInvoke;
using VIGILClient.ClientSettings;
using VIGILClient.Scrub;
using VIGILClient.VIGILCom.VigilCommon;
using VIGILClient.VPOS.ShiftAnalysis.V2;
using Vigil.Gui.Controls;
using Vigil.Gui;

namespace VIGILClient.Playback
{
    public partial class frmFullScreenPlayback : FormVigilBase, IPlaybackUI, IPlaybackContainer
	{

		public frmFullScreenPlayback()
		{
			//This call is required by the Windows Form Designer.
			InitializeComponent();
			// Must follow InitializeComponent, since the base form setup acts on the controls that
			// call creates.
			InitializeVigilForm(true, 200);

			// m_frmScrub stays null when scrubbing is disabled in the settings;
			// TimelineEntryMouseMove checks for null before using it.
			if (ClientSettings.SettingsManager.GetSettingInstance<PlaybackSettings>().ScrubEnabled == true)
			{
				m_frmScrub = new frmScrub();
			}
		}

		/// <summary>
		/// Only the status panel's minimum height is scaled, by the font height factor; for
		/// example, 75 × 1.25 = 93.75, which truncates to 93.
		/// </summary>
		protected override void PerformCustomScaling(SizeF fontFactor, SizeF dpiFactor)
		{
			base.PerformCustomScaling(fontFactor, dpiFactor);

			var size = localpnlStatusRegion.MinimumSize;
			size.Height = (int)(size.Height * fontFactor.Height);
			localpnlStatusRegion.MinimumSize = size;
		}

		/// <summary>
		/// In right-to-left layouts the forward throttle is mirrored, the toolbar takes its images
		/// from the RTL list and the two fast-play check boxes swap images. Pause keeps its image.
		/// In left-to-right layouts only the backward throttle is mirrored.
		/// </summary>
		protected override void FixRTLLayout()
		{
			base.FixRTLLayout();

			// Because there is no RTL support directly in WPF for buttons, we need to manage image direction ourselves.
			// We also need to swap the order of the fast forward and fast backwards buttons according to their direction.
			if (Languages.IsRightToLeft())
			{
				localtbFastForwardsPlay.AdjustImageDirection(true);
				FirstFrame.Image = ilsRTLToolbarIcons.Images["FirstFrame"];
				FrameReverse.Image = ilsRTLToolbarIcons.Images["FrameReverse"];
				Play.Image = ilsRTLToolbarIcons.Images["Play"];
				FrameAdvance.Image = ilsRTLToolbarIcons.Images["FrameAdvance"];
				LastFrame.Image = ilsRTLToolbarIcons.Images["LastFrame"];

				var tmpImage = localchkFastBackwardsPlay.Image;
				localchkFastBackwardsPlay.Image = localchkFastForwardsPlay.Image;
				localchkFastForwardsPlay.Image = tmpImage;
			}
			else
			{
				localtbFastBackwardsPlay.AdjustImageDirection(true);
			}
		}

        #region FORM AND EVENT HANDLERS

        private void FrmFullScreenPlayback_Load(object eventSender, EventArgs eventArgs)
		{
			// Opens at the main form's top-left corner; Shown maximizes it later.
			Top = Program.MainForm.Top;
			Left = Program.MainForm.Left;

			mskScreen.ZoomEnabled = false;

			// The backward throttle runs in reverse so that dragging it reads as speed in the
			// backward direction.
			localtbFastBackwardsPlay.ReverseThrottleDirection = true;
			localtbFastBackwardsPlay.Change += this.TbFastBackwardsPlay_Change;
			localtbFastBackwardsPlay.MouseDown += this.TbFastBackwardsPlay_MouseDownEvent;
			localtbFastBackwardsPlay.MouseUp += this.TbFastBackwardsPlay_MouseUpEvent;
			localtbFastForwardsPlay.Change += this.TbFastForwardsPlay_Change;
			localtbFastForwardsPlay.MouseDown += this.TbFastForwardsPlay_MouseDownEvent;
			localtbFastForwardsPlay.MouseUp += this.TbFastForwardsPlay_MouseUpEvent;
			// Set while this window is open; FormClosed clears it.
			CGlobals.IsFullScreenPlayback = true;

			// These three subscriptions are removed again in Dispose.
			timeline1.EntryMouseMove += Timeline1_EntryMouseMove;
			timeline1.EntryMouseLeave += TimeLineEntryMouseLeave;
			timeline1.EntryClick += Timeline1_EntryClick;
		}

		private void Timeline1_EntryMouseMove(object s, BriraZo.NET.TimelineEventArgs e)
		{
			TimelineEntryMouseMove(e);
		}
		private void Timeline1_EntryClick(object s, BriraZo.NET.TimelineEventArgs e)
		{
			TimelineEntryClick(e);
		}
		private readonly frmScrub m_frmScrub;
		private void TimelineEntryClick(BriraZo.NET.TimelineEventArgs e)
		{
			// Clamps the clicked time into the entry's own span. For an entry from 10:00 to 10:05,
			// a cursor at 10:07 cues to 10:05 and one at 09:58 cues to 10:00.
			var dtCueDate = e.CursorDate > e.Entry.EndDate ? e.Entry.EndDate : (e.CursorDate < e.Entry.StartDate ? e.Entry.StartDate : e.CursorDate);
			CueFootage(dtCueDate);
		}

		/// <summary>
		/// Pauses first, so the cue leaves the playback stopped on the chosen frame.
		/// </summary>
		private void CueFootage(DateTime dtCueDate)
		{
			PlaybackObject.Paused = true;
			PlaybackObject.CueToTime(dtCueDate, 0, EnumFrameCueConstants.eFrameCueUIByTimestamp);
		}
		private void TimeLineEntryMouseLeave(object sender, EventArgs e)
		{
			// Hides the tooltip that SetTooltip showed, and the scrub preview if the setting is
			// on.
			toolTip.Hide(this);

			if (ClientSettings.SettingsManager.GetSettingInstance<PlaybackSettings>().ScrubEnabled == true)
			{
				m_frmScrub.HideScrub();
			}
		}
		private void TimelineEntryMouseMove(BriraZo.NET.TimelineEventArgs e)
		{
			// An empty title still calls Show, with empty text. Otherwise "&&" is collapsed to "&"
			// and the formatted cursor time is appended.
			if (string.IsNullOrEmpty(e.Title))
				SetTooltip("");
			else
				SetTooltip(e.Title.Replace("&&", "&") + " : " + LanguagesHelper.RTL(CGlobals.FormatDateTime(e.CursorDate, false)));
			// Focus is moved back to the video screen so key handling keeps working while the
			// mouse is over the timeline.
			mskScreen.Focus();

			var playback = (CPlayback)e.Entry.Row.Playback;
			// The preview needs a scrub form, a playback on the row and a server that allows
			// scrubbing.
			if (m_frmScrub != null && playback != null && playback.Server.ScrubEnabled == true)
			{
				m_frmScrub.ShowScrub(playback, e.CursorDate);
			}
		}
		private void SetTooltip(string tooltipText)
		{
			// The tooltip sits 15 pixels right of and 30 pixels above the cursor, in this form's
			// client coordinates.
			var pos = PointToClient(Cursor.Position);
			toolTip.Show(tooltipText, this, pos.X + 15, pos.Y - 30);
		}

		private void FrmFullScreenPlayback_Activated(object eventSender, EventArgs eventArgs)
		{
			// Activation can come before Init, so nothing happens until a container exists.
			if (m_oContainer == null)
				return;
			// Restores the pause state captured in Init; a paused playback redraws its status
			// because no new frames will arrive.
			m_oContainer.PlaybackObject.Paused = m_bWasPaused;
			if (m_bWasPaused)
				m_oContainer.PlaybackObject.RenderStatus();
		}

		private void InitTimeline()
		{
			if (PlaybackObject != null)
			{
				// The label and playback index are set only once. The time range and index list
				// are re-read on every call.
				if (m_cPlaybackTimelineData == null)
				{
					m_cPlaybackTimelineData = new CPlaybackTimelineData();
					m_cPlaybackTimelineData.Label = GetUniqueTimelineLabel(PlaybackObject);
					m_cPlaybackTimelineData.PlaybackIndex = PlaybackObject.ArrayIndex;
				}

				// The requested times are strings parsed with the current culture.
				m_cPlaybackTimelineData.StartTime = DateTime.Parse(PlaybackObject.RequestedStartTime);
				m_cPlaybackTimelineData.EndTime = DateTime.Parse(PlaybackObject.RequestedEndTime);
				m_cPlaybackTimelineData.Playback = PlaybackObject;
				m_cPlaybackTimelineData.IndexList = PlaybackObject.GetCurrentIndexListParser();

				RefreshTimelines();
			}
		}

		/// <summary>
		/// Rebuilds the single timeline row from the playback's index list, clipping each recorded
		/// segment to the requested range.
		/// </summary>
		private void RefreshTimelines()
		{
			try
			{
				var minDateTime = DateTime.MaxValue;
				var maxDateTime = DateTime.MinValue;

				DateTime startDateTime = m_cPlaybackTimelineData.StartTime;
				DateTime endDateTime = m_cPlaybackTimelineData.EndTime;

				DateTime entryStartDateTime = DateTime.FromOADate(0);
				DateTime entryEndDateTime = DateTime.FromOADate(0);

				timeline1.Rows.Clear();
				// The integer part of (minutes + 1) is divided by 3; a 60-minute range gives 61 /
				// 3 = 20.
				timeline1.ConcatenationThreshold = (int)((endDateTime - startDateTime).TotalMinutes + 1) / 3;
				timeline1.StartDate = startDateTime;
				timeline1.EndDate = endDateTime;

				var oParser = m_cPlaybackTimelineData.IndexList;
				if (oParser != null)
				{
					oParser.MoveFirst();

					minDateTime = DateTime.MaxValue;
					maxDateTime = DateTime.MinValue;

					while (!oParser.IsEOF())
					{
						// Records without both a start and an end time are skipped.
						if (oParser.Field("Starttime", "") != "" && oParser.Field("Endtime", "") != "")
						{
							// ".000" is removed before parsing.
							entryStartDateTime = DateTime.Parse(oParser.Field("Starttime", "").Replace(".000", ""));
							entryEndDateTime = DateTime.Parse(oParser.Field("Endtime", "").Replace(".000", ""));

							// Clips the segment to the requested range. With range 10:00–11:00,
							// segment 09:50–10:10 becomes 10:00–10:10. Segment 11:05–11:20 becomes
							// 11:05–11:00 and fails the check below.
							var entryIncludesStartTime = startDateTime > entryStartDateTime ? startDateTime : entryStartDateTime;
							var entryIncludesEndTime = endDateTime < entryEndDateTime ? endDateTime : entryEndDateTime;
							minDateTime = entryStartDateTime < minDateTime ? entryStartDateTime : minDateTime;
							maxDateTime = entryEndDateTime > maxDateTime ? entryEndDateTime : maxDateTime;
							if (entryIncludesEndTime >= entryIncludesStartTime)
							{
								// The colour comes from the record's recordmode field, which falls
								// back to 0 when it is not a number.
								timeline1.AddEntry(m_cPlaybackTimelineData.Label, Vigil.Utils.UIHelper.GetRecordModeColor(Vigil.Utils.NoneExceptionConvert.ToInt32WithDefault(oParser.Field("recordmode", ""), 0)), entryIncludesStartTime,
									entryIncludesEndTime, m_cPlaybackTimelineData.Playback);
							}
						}
						oParser.MoveNext();
					}

					// Pins the row to the requested range even where the recordings cover less of
					// it.
					timeline1.SetRowDateRange(m_cPlaybackTimelineData.Label, m_cPlaybackTimelineData.StartTime, m_cPlaybackTimelineData.EndTime, m_cPlaybackTimelineData.Playback);
				}

				// An exception anywhere above skips this Refresh and leaves whatever rows were
				// added before it.
				timeline1.Refresh();
			} catch (Exception)
			{

			}
		}

		/// <summary>
		/// Standard Windows message ID for the mouse wheel.
		/// </summary>
		private const int WM_MOUSEWHEEL = 0x020A;

		protected override void WndProc(ref Message m)
		{
			// Base processing runs first, and the wheel is then also forwarded when the cursor is
			// over the video screen.
			base.WndProc(ref m);

			if (m.Msg == WM_MOUSEWHEEL)
			{
				var zoomRect = CGlobals.GetControlRect(mskScreen);
				if (zoomRect.Contains(Control.MousePosition.X, Control.MousePosition.Y))
				{
					// For a wheel message, LParam holds the cursor's screen position, with X in
					// the low word and Y in the high word, both read as signed.
					var xPos = (short)(m.LParam.ToInt32() & 0xFFFF);
					var yPos = (short)(m.LParam.ToInt32() >> 16);

					var hWnd = Vigil.PInvoke.Win32.WindowFromPoint(new Point(xPos, yPos));
					// Acts only when the window under the cursor is some other window than this
					// form itself, such as the video surface.
					if (hWnd != IntPtr.Zero && hWnd != m.HWnd)
					{
						// Passes the same wheel message to the hidden view-degree slider.
						Vigil.PInvoke.Win32.SendMessage(localsldViewDegree.Handle, (uint)m.Msg, m.WParam, m.LParam);

						// For dewarped playback, the wheel delta in the high word of WParam is
						// negated and sent as a relative move. One notch forward (120) sends -120.
						// The view is 1 unless in quad view, where the screen's view index is
						// used.
						if (m_oContainer.PlaybackObject.DewarpRPL)
						{
							int nView = 1;

							if (m_oContainer.PlaybackObject.PanaViewType == (int)ViewType.eQuad)
							{
								nView = m_oContainer.PlaybackObject.TrueQuad ? mskScreen.ViewIndex1234 : mskScreen.ViewIndex234;
							}

							((ATLCANNEDFEEDCLIENTLib.ICannedFeed)m_oContainer.PlaybackObject.Player).SetRelativePosition(0, 0, (m.WParam.ToInt32() >> 16) * -1, nView);
						}
					}
				}
			}
		}

		/// <summary>
		/// This label is also the timeline row key, so AddEntry and SetRowDateRange must receive
		/// the same string.
		/// </summary>
		private string GetUniqueTimelineLabel(CPlayback oPlayback)
		{
			return oPlayback.Server.Description + ": " + oPlayback.CameraAndDigitalPresetName;
		}

		#endregion

		#region Externally Accessible Methods

		public void Init(IPlaybackContainer oContainer)
		{
			// The container is stored first, because PlaybackObject and later calls read through
			// it.
			m_oContainer = oContainer;
			CPlayback oPlayback = m_oContainer.PlaybackObject;

			m_bWasPaused = oPlayback.Paused;

			// The range is copied from the playback's current slider; this must happen before
			// SliderControl is replaced below.
			localsldPlayback.Minimum = (int)oPlayback.SliderControl.Minimum;
			localsldPlayback.Maximum = (int)oPlayback.SliderControl.Maximum;
			localsldPlayback.SmallChange = (int)oPlayback.SliderControl.SmallChange;
			localsldPlayback.LargeChange = (int)oPlayback.SliderControl.LargeChange;
			localsldPlayback.SelectionStart = (int)oPlayback.SliderControl.SelectionStart;
			localsldPlayback.SelectionEnd = (int)oPlayback.SliderControl.SelectionEnd;

			oPlayback.SynchronizedPlayback = false;

			// The screen's three flags are captured before the screen is handed to the playback
			// and written back afterwards. Whatever that assignment does, they end up as this form
			// had them.
			bool bPanoramaCtrl = mskScreen.PanoramaCtrl;
			bool bShowPTZLine = mskScreen.ShowPTZLine;
			bool bShowQuadPTZLine = mskScreen.ShowQuadPTZLine;
			oPlayback.ScreenControl = mskScreen;
			oPlayback.ScreenControl.PanoramaCtrl = bPanoramaCtrl;
			oPlayback.ScreenControl.ShowPTZLine = bShowPTZLine;
			oPlayback.ScreenControl.ShowQuadPTZLine = bShowQuadPTZLine;
			oPlayback.SliderControl = localsldPlayback;
			oPlayback.StatusRegion = localpnlStatusRegion;
			oPlayback.CacheStatusControl = localpbCacheStatus;
			oPlayback.ViewDegreeControl = localsldViewDegree;
			oPlayback.TmrPTZControl = localtmrPTZCtrl;

			oPlayback.Container = this;
			oPlayback.UI = this;

			// The throttle range is scaled by the frame rate, with a floor of 1. At 30 fps it is
			// -150 to 180; at 0.5 fps it is -5 to 6.
			localtbFastBackwardsPlay.MaxVal = Convert.ToInt32(6 * Math.Max(1.0, oPlayback.NominalFPS));
			localtbFastBackwardsPlay.MinVal = Convert.ToInt32(-5 * Math.Max(1.0, oPlayback.NominalFPS));
			localtbFastForwardsPlay.MaxVal = Convert.ToInt32(6 * Math.Max(1.0, oPlayback.NominalFPS));
			localtbFastForwardsPlay.MinVal = Convert.ToInt32(-5 * Math.Max(1.0, oPlayback.NominalFPS));

			// Both calls need the rebound playback and the stored container, so they come last.
			UpdatePlaybackButtons();
			InitTimeline();
		}

		#endregion

		#region Form and Event Handlers

		/// <summary>
		/// While Ctrl-zoom is active, a double-click belongs to the zoom and does not close the
		/// form.
		/// </summary>
		private void FrmFullScreenPlayback_DoubleClick(object eventSender, EventArgs eventArgs)
		{
			if (!m_bIsZooming)
				Close();
		}

		private void FrmFullScreenPlayback_KeyDown(object eventSender, KeyEventArgs eventArgs)
		{
			if (eventArgs.KeyCode == Keys.Escape)
			{
				// After closing, every snap-layout playback child redraws its screen, since this
				// form had taken over the shared playback.
				Close();
				foreach (Control ctlMDIChild in Program.MainForm.GetMdiClientWindow().Controls)
				{
					if (ctlMDIChild is frmSnapLayoutPlayback)
					{
						frmSnapLayoutPlayback oSnapLayoutPlayback = (frmSnapLayoutPlayback)ctlMDIChild;
						oSnapLayoutPlayback.ScreenControl.Refresh(false);
					}
				}
			}

			//zoom
			if (eventArgs.KeyCode == Keys.ControlKey)
			{
				// Holding Ctrl zooms. KeyUp ends the zoom without resetting it, so the zoomed view
				// stays.
				mskScreen.StartZoom(0, 0);
				m_bIsZooming = true;
			}
		}

		private void FrmFullScreenPlayback_KeyUp(object eventSender, KeyEventArgs eventArgs)
		{
			//zoom
			if (eventArgs.KeyCode == Keys.ControlKey)
			{
				mskScreen.EndZoomNoReset();
				m_bIsZooming = false;
			}
		}

		private void FrmFullScreenPlayback_FormClosing(object eventSender, FormClosingEventArgs eventArgs)
		{
			// Exposed through Unloading so the playback can tell that the form is going away.
			m_bUnloading = true;
		}

		private void FrmFullScreenPlayback_FormClosed(object sender, FormClosedEventArgs e)
		{
			localtmrHideCursor.Enabled = false;
			// Show is called only if the timer hid the cursor, keeping the system's Hide/Show
			// count balanced.
			if (m_bCursorVisible == false)
			{
				Cursor.Show();
			}
			CGlobals.IsFullScreenPlayback = false;
		}


		private void MskScreen_DoubleClick(object eventSender, EventArgs eventArgs)
		{
			if (!m_bIsZooming)
			{
				// Digital PTZ and the zoom indicator are reset before closing, so the previous
				// container gets the playback unzoomed.
				m_oContainer.PlaybackObject.ResetDigitalPTZ();
				m_oContainer.PlaybackObject.ScreenControl.ShowZoomRate(0);
				Close();
			}
		}

		private void PicStatusRegion_Click(object eventSender, EventArgs eventArgs)
		{
			// Clicking the status panel closes the form the same way as double-clicking the
			// screen.
			m_oContainer.PlaybackObject.ResetDigitalPTZ();
			m_oContainer.PlaybackObject.ScreenControl.ShowZoomRate(0);
			Close();
		}

		private void TbrPlayback_ButtonClick(object eventSender, ToolStripItemClickedEventArgs eventArgs)
		{
			ToolStripItem button = eventArgs.ClickedItem;

			int gop;
			CPlayback pb = m_oContainer.PlaybackObject;
			// One board type steps in groups of 30 frames near range edges; all others use 1.
			if (pb.Server.DVRBoard == ChannelSettings.NET.Channels.EnumLanlanexBoards.eEBH8P_Helix)
				gop = 30;
			else
				gop = 1;

			// Buttons are told apart by their Tag; an item without a Tag matches no branch and
			// only syncs the toolbar state.
			string uniqueButtonInfo = button.Tag != null ? button.Tag.ToString() : string.Empty;
			if (uniqueButtonInfo == "FirstFrame")
			{
				if (pb.RangeFramesCount != 0)
				{
					if (pb.ZoomTimeline)
					{
						pb.CurrentFrame = pb.StartRangeFrame;
					}
					else
					{
						// Repeated presses step back through range end, range start and then 0.
						// With range 100–200 and gop 1, frame 250 goes to 200, 150 goes to 100,
						// and 100 goes to 0.
						int offset = pb.CurrentFrame;
						if (offset >= pb.EndRangeFrame + gop)
						{
							pb.CurrentFrame = pb.EndRangeFrame;
						}
						else if (offset >= pb.StartRangeFrame + gop)
						{
							pb.CurrentFrame = pb.StartRangeFrame;
						}
						else
						{
							pb.CurrentFrame = 0;
						}
					}
				}
				else
				{
					pb.CurrentFrame = 0;
				}
			}
			else if (uniqueButtonInfo == "FrameReverse")
			{
				if (pb.ZoomTimeline)
				{
					// Steps one frame when paused, otherwise one slider LargeChange. The frame is
					// clamped at the range start when the timeline is zoomed, else at 0.
					pb.CurrentFrame = Math.Max(pb.StartRangeFrame, (int)(pb.CurrentFrame - (pb.Paused ? 1 : localsldPlayback.LargeChange)));
				}
				else
				{
					pb.CurrentFrame = Math.Max(0, (int)(pb.CurrentFrame - (pb.Paused ? 1 : localsldPlayback.LargeChange)));
				}
			}
			else if (uniqueButtonInfo == "Reverse")
			{
				pb.PlayBackwards();
			}
			else if (uniqueButtonInfo == "Pause")
			{
				// Pressing a Pause that is already checked returns early, skipping the toolbar
				// sync below.
				if (((ToolStripButton)button).Checked != true)
				{
					((ToolStripButton)button).Checked = true;
					((ToolStripButton)((ToolStrip)eventSender).Items["Play"]).Checked = false;
				}
				else
				{
					return;
				}
				pb.Paused = true;
				// Pausing returns both throttles to their default.
				localtbFastBackwardsPlay.SetDefault();
				localtbFastForwardsPlay.SetDefault();
			}
			else if (uniqueButtonInfo == "Play")
			{
				// Play checks itself and unchecks Pause, mirroring the Pause branch.
				if (((ToolStripButton)button).Checked != true)
				{
					((ToolStripButton)button).Checked = true;
					((ToolStripButton)((ToolStrip)eventSender).Items["Pause"]).Checked = false;
				}
				else
				{
					return;
				}
				pb.Play();
			}
			else if (uniqueButtonInfo == "FrameAdvance")
			{
				if (pb.ZoomTimeline)
				{
					// Mirrors FrameReverse, clamped at the range end or at TotalFrames - 1.
					pb.CurrentFrame = Math.Min(pb.EndRangeFrame, (int)(pb.CurrentFrame + (pb.Paused ? 1 : localsldPlayback.LargeChange)));
				}
				else
				{
					pb.CurrentFrame = Math.Min(pb.TotalFrames - 1, (int)(pb.CurrentFrame + (pb.Paused ? 1 : localsldPlayback.LargeChange)));
				}
			}
			else if (uniqueButtonInfo == "LastFrame")
			{
				if (pb.RangeFramesCount != 0)
				{
					if (pb.ZoomTimeline)
					{
						pb.CurrentFrame = pb.EndRangeFrame;
					}
					else
					{
						// Repeated presses step forward through range start, range end and then
						// the last frame. With range 100–200, gop 1 and 1000 frames, frame 50 goes
						// to 100, 150 goes to 200, and 200 goes to 999.
						int offset = pb.CurrentFrame;
						if (offset >= pb.EndRangeFrame - gop)
						{
							pb.CurrentFrame = pb.TotalFrames - 1;
						}
						else if (offset >= pb.StartRangeFrame - gop)
						{
							pb.CurrentFrame = pb.EndRangeFrame;
						}
						else
						{
							pb.CurrentFrame = pb.StartRangeFrame;
						}
					}
				}
				else
				{
					pb.CurrentFrame = pb.TotalFrames - 1;
				}
			}

			UpdateRelatedFormToolbarStatus();
		}


		/// <summary>
		/// Copies the checked state of each button, matched by Name, onto the toolbar of the
		/// snap-layout child showing the same playback. If several match, the last one found is
		/// used.
		/// </summary>
		private void UpdateRelatedFormToolbarStatus()
		{
			frmSnapLayoutPlayback frm = null;
			foreach (Control frmChild in Program.MainForm.GetMdiClientWindow().Controls)
			{
				if (frmChild is frmSnapLayoutPlayback && ((frmSnapLayoutPlayback)frmChild).OPlayback == PlaybackObject)
				{
					frm = frmChild as frmSnapLayoutPlayback;
				}
			}

			if (frm == null) return;

			// The foreach casts every toolbar item to ToolStripButton, so this toolbar must hold
			// buttons only.
			foreach (ToolStripButton srcItem in localtbrPlayback.Items)
			{

				for (int i = 0; i < frm.tbrPlayback.Items.Count; i++)
				{
					ToolStripButton destItem = frm.tbrPlayback.Items[i] as ToolStripButton;
					if (destItem != null && destItem.Name == srcItem.Name)
					{
						destItem.Checked = srcItem.Checked;
					}
				}
			}
		}

		#endregion

		private void OnFastPlayClick(bool isPressed, bool isForward)
		{
			// Skips Checked changes made by UpdatePlaybackButtons, so syncing the boxes does not
			// start or stop playback.
			if (m_bChangingPlaySpeed)
				return;

			if (isPressed)
			{
				CPlayback pb = m_oContainer.PlaybackObject;
				// Sets a fixed fast speed before starting playback in the chosen direction.
				pb.PlaySpeed = 10000;
				if(isForward)
					pb.Play();
				else
					pb.PlayBackwards();
			}
			else
			{
				StopFastPlayback();
			}
		}

		private void ChkFastBackwardsPlay_CheckStateChanged(object eventSender, EventArgs eventArgs)
		{
			OnFastPlayClick(localchkFastBackwardsPlay.Checked, false);
		}

		private void ChkFastForwardsPlay_CheckStateChanged(object eventSender, EventArgs eventArgs)
		{
			OnFastPlayClick(localchkFastForwardsPlay.Checked, true);
		}

		private void TbFastBackwardsPlay_Change(object eventSender, EventArgs eventArgs)
		{ 
			// Moving one throttle resets the other. Negative throttle values become speed 0, and
			// the caption puts the value into the localized "[XXX]" placeholder.
			localtbFastForwardsPlay.SetDefault();
			PlaybackObject.PlaySpeed= Math.Max(0, localtbFastBackwardsPlay.Value);
			PlaybackObject.PlayBackwards();
			localtbFastBackwardsPlay.Caption = Languages.GetLanString("IDS_SKIP_N_FRAMES").Replace("[XXX]",localtbFastBackwardsPlay.Value.ToString());
		}
		private void TbFastBackwardsPlay_MouseDownEvent(object eventSender, System.Windows.Input.MouseButtonEventArgs eventArgs)
		{
			// The throttle plays while the left button is held and stops on release.
			if (eventArgs.LeftButton == System.Windows.Input.MouseButtonState.Pressed)
			{
				m_oContainer.PlaybackObject.PlayBackwards();
			}
		}

		private void TbFastBackwardsPlay_MouseUpEvent(object eventSender, System.Windows.Input.MouseButtonEventArgs eventArgs)
		{
			if (eventArgs.LeftButton == System.Windows.Input.MouseButtonState.Released)
			{
				StopFastPlayback();
			}
		}

		private void TbFastForwardsPlay_Change(object eventSender, EventArgs eventArgs)
		{
			localtbFastBackwardsPlay.SetDefault();
			PlaybackObject.PlaySpeed = Math.Max(0, localtbFastForwardsPlay.Value);
			PlaybackObject.Play();
			
			localtbFastForwardsPlay.Caption = Languages.GetLanString("IDS_SKIP_N_FRAMES").Replace("[XXX]", localtbFastForwardsPlay.Value.ToString());
		}
		private void TbFastForwardsPlay_MouseDownEvent(object eventSender, System.Windows.Input.MouseButtonEventArgs eventArgs)
        {
			if(eventArgs.LeftButton == System.Windows.Input.MouseButtonState.Pressed)
			{
				m_oContainer.PlaybackObject.Play();
			}
        }

		private void TbFastForwardsPlay_MouseUpEvent(object eventSender, System.Windows.Input.MouseButtonEventArgs eventArgs)
        {
			if(eventArgs.LeftButton == System.Windows.Input.MouseButtonState.Released)
            {
				StopFastPlayback();
			}
		}

		/// <summary>
		/// Stops by pausing and setting speed -1. If Init has not run, m_oContainer is null and the
		/// exception is ignored.
		/// </summary>
		private void StopFastPlayback()
		{
			try
			{
				CPlayback pb = m_oContainer.PlaybackObject;
				pb.Paused = true;
				pb.PlaySpeed = -1;
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Tracks whether this form hid the cursor, so Hide and Show stay paired.
		/// </summary>
		private bool m_bCursorVisible = true;
		private void TmrHideCursor_Tick(object eventSender, EventArgs eventArgs)
		{
			// Polled every 250 ms. The cursor is hidden once CGlobals.GetIdleTicks exceeds 3000
			// and shown again on the first tick after activity.
			if (CGlobals.GetIdleTicks() > 3000)
			{
				if (m_bCursorVisible)
				{
					Cursor.Hide();
					m_bCursorVisible = false;
				}
			}
			else
			{
				if (m_bCursorVisible == false)
				{
					Cursor.Show();
					m_bCursorVisible = true;
				}
			}
		}

		#region IPlaybackContainer implementation
		
		/// <summary>
		/// These properties forward to the original container, so they fail before Init has set it.
		/// </summary>
		public int BrightnessFactor
		{
			get
			{
				return m_oContainer.BrightnessFactor;
			}
			set
			{
				m_oContainer.BrightnessFactor = value;
			}
		}

		public BriraZo.NET.ThrottleButton FastForwardThrottle { get; set; }

		/// <summary>
		/// This form shows a single view, so the focus index is always 0 and assignments are
		/// ignored.
		/// </summary>
		public int FocusIndex
		{
			get
			{
				return 0;
			}
			set
			{
			}
		}

		public bool GrayScale
		{
			get
			{
				return m_oContainer.GrayScale;
			}
			set
			{
				m_oContainer.GrayScale = value;
			}
		}

		public DateTime LastFrameTimestamp
		{
			get
			{
				return m_oContainer.LastFrameTimestamp;
			}
			set
			{
				m_oContainer.LastFrameTimestamp = value;
			}
		}

		public int PlaybackCount
		{
			get
			{
				return m_oContainer.PlaybackCount;
			}
		}

		public ToolStrip PlaybackToolbar { get; set; }

		public CPlayback PlaybackObject
		{
			get
			{
				return m_oContainer.PlaybackObject;
			}
			set
			{
				m_oContainer.PlaybackObject = value;
			}
		}

		/// <summary>
		/// Export, full screen, print, tag, OSD and mask toggles do nothing in this window.
		/// </summary>
		public void HandleExport()
		{
		}
		public void HandleFullScreen()
		{
		}
		public void HandlePrint()
		{
		}
		public void HandleTag()
		{
		}
		public void ToggleOSD()
		{
		}

		public void ToggleShowMask(bool bShow)
		{
		}

		#endregion

		#region IPlaybackUI implementation

		/// <summary>
		/// IPlaybackUI members this form has no control for return null, so callers must handle
		/// null.
		/// </summary>
		public System.Windows.Forms.ToolStripButton TbReducedResolution => null;
		public System.Windows.Forms.ToolStripButton TbGrayscale => null;
		public System.Windows.Forms.ToolStripButton TbShowMask => null;
        public ToolStripButton CmdAnalytics => null;
        public ToolStripButton CmdClearRange => null;
        public ToolStripButton CmdEndRange => null;
        public ToolStripButton CmdResetAdjustImg => null;
        public ToolStripButton CmdResetSearch => null;
        public ToolStripButton CmdSmartSearch => null;
        public ToolStripButton CmdStartRange => null;
		public CDataUtils DataUtils => null;
        public Form Frm => this;
        public BriraZo.NET.ThrottleButton FastBackwardThrottle { get; set; }
        public System.Windows.Forms.ComboBox CmbAudioChannel => null;

        /// <summary>
        /// Subscriptions are accepted and discarded; the event is never raised.
        /// </summary>
        public event EventHandler<PlaybackUIAudioProfileEventArgs> AudioPlayProfileChanged
        {
            add { }
            remove { }
        }

        Timer IPlaybackUI.TmrCacheStatus => null;
		public bool Resizing
        {
            get { return false; }
            set { }
        }
		public TrackBar SldBrightness => null;
		public TrackBar SldContrast => null;
		/// <summary>
		/// The explicit members hand the playback this form's own slider, throttles and toolbar.
		/// </summary>
		BriraZo.NET.Trackbar IPlaybackUI.SldPlayback => localsldPlayback;
		TrackBar IPlaybackUI.SldSensitivity => null;
		BriraZo.NET.ThrottleButton IPlaybackUI.TbFastBackwardsPlay => localtbFastBackwardsPlay;
		BriraZo.NET.ThrottleButton IPlaybackUI.TbFastForwardsPlay => localtbFastForwardsPlay;
		ToolStrip IPlaybackUI.TbrPlayback => localtbrPlayback;
		public ToolStrip TbrMain { get; private set; }
		public ToolStrip TbrAdvanced { get; private set; }
		string IPlaybackUI.Caption
        {
            get
            {
                return Text;
            }
            set
            {
                Text = value;
            }
        }

		Label IPlaybackUI.StatusLabel => lblStatusRegion;
		public bool Unloading => m_bUnloading;
		public ToolStripButton CmdShowPOSData { get; private set; }
        ToolStrip IPlaybackUI.TbrZoom => null;

		public void ResizeControls()
		{
		}

		/// <summary>
		/// Only the close flag is used; nIndex is ignored.
		/// </summary>
		public void Unload(int nIndex, bool nCloseForm)
		{
			if (nCloseForm)
			{
				Close();
			}
		}

        /// <summary>
        /// A null image hides the picture. Otherwise it is placed at the form's top-right corner
        /// and brought in front of the video layout.
        /// </summary>
        void IPlaybackUI.ShowPersonImage(Image image)
        {
            if (image == null)
            {
                personImage.Visible = false;
            }
            else
            {
                personImage.Image = image;
                personImage.Location = new Point(Width - personImage.Width, 0);
                personImage.Visible = true;

                personImage.BringToFront();
            }
        }

		#endregion

		#region IPlaybackContainer implementation

		/// <summary>
		/// Further container state forwarded to the original container.
		/// </summary>
		public bool AutoLoop {
			get {
				return m_oContainer.AutoLoop;
			}

			set {
				m_oContainer.AutoLoop = value;
			}
		}
		public double ContrastFactor {
			get {
				return m_oContainer.ContrastFactor;
			}

			set {
				m_oContainer.ContrastFactor = value;
			}
		}

        public bool ReceivedFrames {
			get {
				return m_oContainer.ReceivedFrames;
			}

			set {
				m_oContainer.ReceivedFrames = value;
			}
		}
		public CServer Server {
			get {
				return m_oContainer.Server;
			}

			set {
				m_oContainer.Server = value;
			}
		}
		public int Sensitivity {
			get {
				return m_oContainer.Sensitivity;
			}
		}
		public TrackBar SensitivitySlider { get; set; }
		public bool StretchPlayback {
			get {
				return m_oContainer.StretchPlayback;
			}
		}
		public bool Suspended {
			get {
				return m_oContainer.Suspended;
			}

			set {
				m_oContainer.Suspended = value;
			}
		}
        
        public ComboBox AudioChannelComboBox { get; set; }

        public bool PanoRotateEnable {
			get {
				return m_oContainer.PanoRotateEnable;
			}
			set {
				m_oContainer.PanoRotateEnable = value;
			}
		}

		public ATLCANNEDFEEDCLIENTLib.ePanoDisplayType PanoDisplay {
			get {
				return m_oContainer.PanoDisplay;
			}
			set {
				m_oContainer.PanoDisplay = value;
			}
		}

		private ContextMenuStrip contextMenuThrottle;
		private ToolStripMenuItem toolStripMenuItem1;
		private ToolStripMenuItem toolStripMenuItem2;
		private ToolStripMenuItem toolStripMenuItem3;
		private ToolStripMenuItem toolStripMenuItem4;
		private ToolStripMenuItem toolStripMenuItem5;
		private ToolStripMenuItem toolStripMenuItem6;
		private ToolStripMenuItem toolStripMenuItem7;
		private ToolStripMenuItem toolStripMenuItem8;

		/// <summary>
		/// The menu is shared by both throttle hosts; SourceControl picks the throttle. Item
		/// positions are 1-based, so IndexedValue 3 checks the third item, "5X".
		/// </summary>
		private void ContextMenuThrottle_Opening(object sender, CancelEventArgs e)
		{
			var menu = sender as ContextMenuStrip;
			if (menu != null)
			{
				var srcControl = menu.SourceControl as System.Windows.Forms.Integration.ElementHost;
				if (srcControl != null)
				{
					var slider = srcControl.Child as BriraZo.NET.ThrottleButton;
					if (slider != null)
					{
						for (int i = 0; i < menu.Items.Count; i++)
						{
							((ToolStripMenuItem)menu.Items[i]).Checked = i + 1 == slider.IndexedValue;
						}
					}
				}
			}
		}

		private void ContextMenuThrottle_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
			var menu = sender as ContextMenuStrip;
			if (menu != null)
			{
				var srcControl = menu.SourceControl as System.Windows.Forms.Integration.ElementHost;
				if (srcControl != null)
				{
					var slider = srcControl.Child as BriraZo.NET.ThrottleButton;
					if (slider != null)
					{
						// Clicking "10X", at position 3, sets IndexedValue to 4.
						slider.IndexedValue = menu.Items.IndexOf(e.ClickedItem) + 1;
					}
				}
			}
		}

		/// <summary>
		/// Brings the fast-play check boxes and the Play/Pause buttons into line with the
		/// playback's buffered mode. Playing backward leaves both Play and Pause unchecked.
		/// </summary>
		public void UpdatePlaybackButtons()
		{
			bool bFastBackwards, bFastForwards;
			bFastBackwards = bFastForwards = false;

			CPlayback.EnumPlayMode ePB = PlaybackObject.BufferedPlayMode;
			// A fast-play box is checked only if its direction matches the mode and PlaySpeed is
			// not negative; the -1 set by StopFastPlayback clears both.
			bool bForwards = (PlaybackObject.PlaySpeed >= 0);

			//use m_oContainer.PlaybackObject. eBufferedPlayMode instead of m_eBufferedPlayMode
			//because m_eBufferedPlayMode haven't update yet.
			switch (ePB)
			{
				case CPlayback.EnumPlayMode.eBackwards:
					bFastBackwards = bForwards;
					break;
				// Only eBackwards and eForwards set a flag; eStop leaves both fast-play boxes
				// unchecked.
				case CPlayback.EnumPlayMode.eForwards:
					bFastForwards = bForwards;
					break;
			}

			//set chkFastBackwardsPlay and chkFastForwardsPlay
			m_bChangingPlaySpeed = true;
			// Assigns only when the value differs, avoiding redundant state-change events.
			if (localchkFastBackwardsPlay.Checked ^ bFastBackwards)
			{
				localchkFastBackwardsPlay.Checked = bFastBackwards;
			}

			if (localchkFastForwardsPlay.Checked ^ bFastForwards)
			{
				localchkFastForwardsPlay.Checked = bFastForwards;
			}

			m_bChangingPlaySpeed = false;

			//set pause and play
			(localtbrPlayback.Items["Pause"] as ToolStripButton).Checked = (ePB == CPlayback.EnumPlayMode.eStop);
			(localtbrPlayback.Items["Play"] as ToolStripButton).Checked = (ePB == CPlayback.EnumPlayMode.eForwards);
		}

		/// <summary>
		/// Advanced-feature and MPEG-field UI updates are passed to the original container.
		/// </summary>
		public void UpdateAdvFeaturesUI(CGlobals.EnumAdvFeatures eAdvFeat = CGlobals.EnumAdvFeatures.eUnspecified)
		{
			m_oContainer.UpdateAdvFeaturesUI(eAdvFeat);
		}
		public eMPEGFieldType UpdateMPEGFieldUI(bool bCycle, ref eMPEGFieldType eField)
		{
			return m_oContainer.UpdateMPEGFieldUI(bCycle, ref eField);
		}

		/// <summary>
		/// Reports this form's own disposed state.
		/// </summary>
		public bool IsDisposedOfContainer
		{
			get
			{
				return IsDisposed;
			}
		}

		public bool IsClosing { get; set; }

		public bool IsInstantPlayback { get; set; }

		public bool IsStitchedPlayback { get; set; }

		/// <summary>
		/// Smart search, export and print are empty in this window; the marker reset and analytics
		/// settings go to the container.
		/// </summary>
		public void ExecuteSmartSearch()
		{
		}

		public void ExportData()
		{
		}

		public void PrintData()
		{
		}

		public void ResetMarkerUI()
		{
			m_oContainer.ResetMarkerUI();
		}

		public void ResetSmartSearch()
		{
		}

		public void AnalyticsSettings()
		{
			m_oContainer.AnalyticsSettings();
		}
		/// <summary>
		/// Keys pressed while the video screen has focus go through the form's KeyDown, so Escape
		/// and Ctrl-zoom still work there.
		/// </summary>
		private void LocalmskScreen_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
		{
			this.OnKeyDown(new KeyEventArgs(e.KeyData));
		}

		#endregion
		#region Resource Stuff

		/// <summary>
		/// Only the six toolbar buttons get localized tooltips.
		/// </summary>
		protected override void LoadResourceStrings()
		{
			//'This method loads resource strings into controls. It assumes Win RC conversion is not used so all controls have their default values
			//'Strings are loaded from string table. Code points assume default tooltips for these toolbar buttons
			FirstFrame.ToolTipText = Languages.GetLanString("IDS_REWINDTOBEGIN");
			Pause.ToolTipText = Languages.GetLanString("IDS_PAUSE");
			Play.ToolTipText = Languages.GetLanString("IDS_PLAY");
			LastFrame.ToolTipText = Languages.GetLanString("IDS_FORWARDTOEND");
			FrameReverse.ToolTipText = Languages.GetLanString("IDS_REWINDFRAME");
			FrameAdvance.ToolTipText = Languages.GetLanString("IDS_FORWARDFRAME");
		}

		#region Local Variables
		/// <summary>
		/// Set while Ctrl is held; it blocks the double-click close.
		/// </summary>
		private bool m_bIsZooming;
		private bool m_bChangingPlaySpeed;
		private bool m_bUnloading;
		/// <summary>
		/// Captured in Init and reapplied on every activation.
		/// </summary>
		private bool m_bWasPaused;
		/// <summary>
		/// The container the playback came from; it is null until Init runs.
		/// </summary>
		private IPlaybackContainer m_oContainer;
		private BriraZo.NET.Trackbar localsldPlayback;
		/// <summary>
		/// Created on the first InitTimeline call and reused afterwards.
		/// </summary>
		private CPlaybackTimelineData m_cPlaybackTimelineData;

        #endregion
        #endregion

        private void FrmFullScreenPlayback_Shown(object sender, EventArgs e)
        {
			// The form is maximized and drawn only once it is shown, then the status is rendered
			// for the current frame.
			WindowState = FormWindowState.Maximized;
			mskScreen.Draw();
			PlaybackObject.RenderStatus();
		}

        /// <summary>
        /// Refresh, audio and synchronization updates do nothing here; Init turns synchronized
        /// playback off.
        /// </summary>
        public void RefreshUi()
        {
            
        }

        public void UpdateAudio()
        {
            
        }

        public void UpdateSynchronized(bool bSynchronized)
        {
            
        }

        /// <summary>
        /// Returns this form, the same object as Frm.
        /// </summary>
        public Form GetForm()
        {
            return this;
        }

        public void ShowShiftAnalysis(ShiftAnalysisTagInfo tagInfo, ShiftAnalysisReportSettings settings)
        {
        }

		public void HideVPOS()
		{
		}
	}
}
