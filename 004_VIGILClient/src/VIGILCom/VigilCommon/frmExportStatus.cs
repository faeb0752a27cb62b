/*
 * Tracks a video export in a status window, driven by repeated calls to ExportFrameStatusReport;
 * WndProc makes one such call for each WM_SIZE message while the export is neither cancelled nor
 * failed. Each report reads the Player's current export frame. It moves the progress bar, raises
 * the progress and finished events, and estimates the final size and time left from the megabytes
 * written so far. Free space across the destinations is measured once per export, and a sustained
 * size overrun leads to ShowOversizeWarning. InitExportStatus resets the counters and flags before
 * an export; CancelExport is the shared exit for the cancel, close, failure and dispose paths.
 */
using TelreRex;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Vigil.Core;
using Vigil.Gui;
using Vigil.Gui.Controls;
using Vigil.Gui.Forms;
using Vigil.General;
using Vigil.Localization;
using ATLCANNEDFEEDCLIENTLib;
using Vigil.Log;
using VIGILClient.Export;
using System.IO;

namespace VIGILClient.VIGILCom.VigilCommon
{

	public class frmExportStatus : FormVigilBase
	{
        private static readonly ILogger _myLogger = LogService.GetLogger(typeof(frmExportStatus));

        #region Event Delegates

        public delegate void ExportStartedEventHandler(int tasksSum);
        public event ExportStartedEventHandler ExportStartedEvent;

        protected virtual void OnExportStartedEvent(int taskssum)
        {
            ExportStartedEvent?.Invoke(taskssum);
        }

        public delegate void ExportProgressChangedEventHandler(int progress);
        public event ExportProgressChangedEventHandler ExportProgressChangedEvent;

        protected virtual void OnExportProgressChangedEvent(int progress)
        {
            ExportProgressChangedEvent?.Invoke(progress);
        }

        public delegate void ExportFinishedEventHandler();
        public event ExportFinishedEventHandler ExportFinishedEvent;

        /// <summary>
        /// Clears the running flag and sets _exportedFiles back to -1 before notifying. Later
        /// status reports then return at once, and the next Burner assignment re-reads the disc's
        /// free space.
        /// </summary>
        protected virtual void OnExportFinishedEvent()
        {
            _isExportRunning = false;
            _exportedFiles = -1;
            lblStatus.Text = string.Empty;

            ExportFinishedEvent?.Invoke();
        }

        #endregion
        public string CameraName { get; set; }
        private string SiteName { get; set; }
		private eExportType ExportType { get; set; }
		public ExportError ExportError { get; set; }
		private DateTime _dtExportStart;
		/// <summary>
		/// Static, so the one-second label refresh throttle is shared by every instance of this
		/// form.
		/// </summary>
		private static DateTime _dtLastUpdate;
		/// <summary>
		/// Megabytes written for the footage now exporting; they are moved into _fTotalExportMb
		/// when the player reports frame 1 again.
		/// </summary>
		private float _fCurrentExportMb;
		private float _fTotalExportMb;
		public CannedFeed Player;
        private bool _isVisible = true;
        public bool Visibility
		{
			get
			{
				return _isVisible;
			}
			set
			{
				_isVisible = value;
				// Hiding moves the form off-screen to twice its own size in negative coordinates.
				// Showing offsets it by half the size difference from the main form, e.g. main
				// 1200x800 and form 320x230 give (440, 285).
				Location = !value ? new Point(-2 * Width, -2 * Height) : new Point((Program.MainForm.Width - Width) / 2, (Program.MainForm.Height - Height) / 2);
				Visible = value;
			}
		}
		/// <summary>
		/// Only ShowOversizeWarning sets this and BurningDriveEmpty. IsAnyExportDestinationFAT32 is
		/// set by GetMinFreeSpace and is not reset by InitExportStatus.
		/// </summary>
		public bool DiskSpaceNotEnough = false;
		public bool BurningDriveEmpty = false;
		public bool IsAnyExportDestinationFAT32 = false;
        private readonly List<string> _footageNamesForMultipleExport = new List<string>();
        private bool _isUsed;
        /// <summary>
        /// -1 means not yet measured. It is filled lazily on the first positive frame report and
        /// reduced after each footage in multi-footage mode.
        /// </summary>
        private int _freeSpaceInMb = -1;
        private int _cdFreeSpaceInMb;
        /// <summary>
        /// Number of reports in a row in which the size estimate exceeded free space; 30 in a row
        /// trigger the oversize warning.
        /// </summary>
        private int _checkSizeCounter;
        private bool _isOversized;
        private bool _isExportRunning;
        private int _exportedFiles = -1;

        private CCD_DVDBurner _burner;
        public CCD_DVDBurner Burner
        {
            get
            {
                return _burner;
            }
            set
            {
                _burner = value;
                if (_burner != null)
                {
                    if (IsMultipleFootages)
                    {
                        // _exportedFiles is -1 at the start and again after each export
                        // finishes, so the disc's free space is read and the name list cleared
                        // when the first burner after that is assigned.
                        if (_exportedFiles == -1)
                        {
                            _cdFreeSpaceInMb = (int)_burner.FreeDiscSpace;
                            _footageNamesForMultipleExport.Clear();
                            _myLogger.InfoFormat("[frmExportStatus] Set Burner, space size: {0}", _cdFreeSpaceInMb);
                        }

                        _exportedFiles++;
                    }
                    else
                    {
                        _cdFreeSpaceInMb = (int)_burner.FreeDiscSpace;
                        _myLogger.InfoFormat("[frmExportStatus] Set Burner, space size: {0}", _cdFreeSpaceInMb);
                    }
                }

                // Runs on every assignment, including the null assignment in Dispose, so a newly
                // set burner never inherits an oversize state.
                _isOversized = false;
            }
        }
        public bool IsMultipleFootages { get; set; }
		public bool IsCancelledByUser { get; private set; }
		public bool IsCancelled { get; private set; }
		public bool IsFailed { get; private set; }
		public bool IsEmpty => 0 == _fTotalExportMb && 0 == _fCurrentExportMb;
		/// <summary>
		/// False only while the player reports -2 or -3, the two codes ExportFrameStatusReport
		/// handles as failures.
		/// </summary>
		public bool IsFrameValid => null == Player
					 || (Player.CurrentExportFrame != -2
						 && Player.CurrentExportFrame != -3);

        #region Components

        private System.ComponentModel.IContainer components;
		public ToolTip ToolTipMain;
		public Button cmdCancel;
		public VigilProgressBar ProgressBar1;
		public Label lblStatus;
		private System.Windows.Forms.GroupBox fraDetails;
		private Label lblEstimatedSize;
		private System.Windows.Forms.Label lblExported;
		private Label lblTimeLeft;
		public Button btnHide;


		private string[] visualControls = new[] { "components", "ToolTipMain", "cmdCancel", "ProgressBar1", "lblStatus" };

		public List<CDestination> ExportingDestinations { get; set; }

		public frmExportStatus()
		{
			InitializeComponent();
			InitializeVigilForm(false);

			Visibility = false;
			Owner = Program.MainForm;
			ExportType = eExportType.eEXPORT_MJP;
		}
		bool HasSelentSendFile { get; set; }

		/// <summary>
		/// Scales the reported sizes by (n-1)/n when a silent-send destination is among several.
		/// For example, 4 destinations give 0.75. With one destination, or none of that type, the
		/// ratio is 1.
		/// </summary>
		public float RatioWithoutSilentSendFile
		{
			get
			{
				if ( HasSelentSendFile && ExportingDestinations.Count > 1)
				{
					return (float)(ExportingDestinations.Count - 1) / (float)ExportingDestinations.Count;
				}
				return 1.0f;
			}
		}

		#endregion

		#region Methods

		/// <summary>
		/// Resets the per-export state. Free space goes back to -1 so it is measured again, and
		/// _isExportRunning is set so status reports are processed.
		/// </summary>
		public void InitExportStatus()
		{
			lblStatus.Text = string.Empty;
			lblExported.Text = Languages.GetLanString("IDS_EXPORTED") + ": " + Languages.GetLanString("IDS_MEGABYTE_ABBREV");
			lblEstimatedSize.Text = Languages.GetLanString("IDS_ESTIMATED_EXPORT_SIZE") + ": " + Languages.GetLanString("IDS_CALCULATING").AppendEllipses();
			lblTimeLeft.Text = Languages.GetLanString("IDS_ESTIMATED_TIME_LEFT") + ": " + Languages.GetLanString("IDS_CALCULATING").AppendEllipses();
			ProgressBar1.Value = 0;
			IsCancelled = false;
			IsCancelledByUser = false;
			BurningDriveEmpty = false;
			DiskSpaceNotEnough = false;
			IsFailed = false;
			_isUsed = false;
			_checkSizeCounter = 0;
			_freeSpaceInMb = -1;

			_fTotalExportMb = 0;
			_fCurrentExportMb = 0;
            _isOversized = false;
            _isExportRunning = true;

			_dtExportStart = DateTime.Now;

			// Assigning Visibility again recentres a form that is already meant to be visible.
			if (Visibility)
			{
				Visible = true;
                Visibility = true;
            }

            HasSelentSendFile = false;
            if (ExportingDestinations != null)
            {
                foreach (var exportingDestination in ExportingDestinations)
                {
                    if (exportingDestination.DestType == DestinationType.eExportSilentSendDrive)
                    {
						HasSelentSendFile = true;
						break;
                    }
				}
            }
		}

		/// <summary>
		/// Closes prompts that may be displayed by other windows via system message boxes shown by SendMessage.
		/// </summary>
		public void ClosePrompts()
		{
			// confirmingCancel is true only while ConfirmCancel's modal Yes/No box is open, so
			// only that prompt is closed.
			if (confirmingCancel)
			{
				CGlobals.CloseSystemDialogWindow();
			}
		}

		private bool confirmingCancel;
		private bool ConfirmCancel()
		{
			confirmingCancel = true;
			bool confirmCancel = VigilMessageBox.Show(this, Languages.GetLanString("IDS_MSG_CANCEL_EXPORT"), Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes;
			confirmingCancel = false;
			return confirmCancel;
		}

		/// <summary>
		/// The button is disabled while cancelling. If CancelExport returns false (no Player, or
		/// the cancel threw), the finished event is raised here so that listeners still see the
		/// export end.
		/// </summary>
		private void CmdCancel_Click(System.Object eventSender, System.EventArgs e)
		{
			if ( !ConfirmCancel())
			{
				return;
			}
            cmdCancel.Enabled = false;
			IsCancelledByUser = true;
			if (!CancelExport())
			{
				OnExportFinishedEvent();
			}
            cmdCancel.Enabled = true;

            _myLogger.InfoFormat($"[frmExportStatus] cmdCancel_Click");
        }

		private void FrmExportStatus_Load(System.Object eventSender, System.EventArgs e)
		{
			InitExportStatus();
		}

		/// <summary>
		/// For right-to-left layouts the label parts are reversed and joined with " :" instead of
		/// ": ".
		/// </summary>
		protected override void LoadResourceStrings()
		{
			Text = Languages.GetLanString("IDS_FRMEXPORTSTATUS");
			fraDetails.Text = Languages.GetLanString("IDS_DETAILS");
            if (RightToLeftProvider.IsRightToLeft)
            {
                lblExported.Text = Languages.GetLanString("IDS_MEGABYTE_ABBREV") + " :" + Languages.GetLanString("IDS_EXPORTED");
                lblEstimatedSize.Text = Languages.GetLanString("IDS_CALCULATING").AppendEllipses() + " :" + Languages.GetLanString("IDS_ESTIMATED_EXPORT_SIZE");
                lblTimeLeft.Text = Languages.GetLanString("IDS_CALCULATING").AppendEllipses() + " :" + Languages.GetLanString("IDS_ESTIMATED_TIME_LEFT");

            }
            else
            {
                lblExported.Text = Languages.GetLanString("IDS_EXPORTED") + ": " + Languages.GetLanString("IDS_MEGABYTE_ABBREV");
                lblEstimatedSize.Text = Languages.GetLanString("IDS_ESTIMATED_EXPORT_SIZE") + ": " + Languages.GetLanString("IDS_CALCULATING").AppendEllipses();
                lblTimeLeft.Text = Languages.GetLanString("IDS_ESTIMATED_TIME_LEFT") + ": " + Languages.GetLanString("IDS_CALCULATING").AppendEllipses();
            }
            cmdCancel.Text = Languages.GetLanString("IDS_CANCEL");
		}

		/// <summary>
		/// Returns the smallest free space in MB among destinations whose drive can be found. It
		/// returns _cdFreeSpaceInMb when a burner is set and every destination is optical. It
		/// returns 0 when no burner is set and no destination is non-optical.
		/// </summary>
		private int GetMinFreeSpace()
		{
			int freeSpace = 0;
			var hddSelected = ExportingDestinations.Any(dest => dest.DriveType != DestinationDriveType.eCDR_DVDR);
			if (Burner == null || hddSelected)
			{
				if (ExportingDestinations.FirstOrDefault(d => d.DriveType != DestinationDriveType.eCDR_DVDR) == null)
				{
					return 0;
				}

				long minAvailableFree = -1;
				foreach (var exportingDestination in ExportingDestinations)
				{
					// Matches by the first three characters of RootPath, case-insensitively, e.g.
					// "D:\Exports" matches root "d:\". A destination with no matching drive is
					// skipped; if none match, -1 is returned and the measurement is retried on the
					// next report.
					var drive = DriveInfo.GetDrives().FirstOrDefault(d =>
						d.RootDirectory.ToString().ToLower() == exportingDestination.RootPath.Substring(0, 3).ToLower());
					if (drive != null)
					{
						long currentFreeSpace = 0;
						if (exportingDestination.DriveType == DestinationDriveType.eCDR_DVDR)
						{
							currentFreeSpace = _cdFreeSpaceInMb;
						}
						else
						{
							// Bytes are converted to whole megabytes by integer division.
							currentFreeSpace = drive.AvailableFreeSpace / 1024 / 1024;
							if (drive.DriveFormat == "FAT32")
							{
								IsAnyExportDestinationFAT32 = true;

								// Caps free space at the FAT32 single-file limit, e.g. 20000 MB
								// free counts as 4096.
								currentFreeSpace = Math.Min(currentFreeSpace, 4 * 1024L);
							}
						}

						if (minAvailableFree < 0)
						{
							minAvailableFree = currentFreeSpace;
						}
						else
						{
							minAvailableFree = Math.Min(minAvailableFree, currentFreeSpace);
						}
					}
				}

				freeSpace = (int)minAvailableFree;
			}
			else
			{
				freeSpace = _cdFreeSpaceInMb;
			}

			return freeSpace;
		}

        /// <summary>
        /// A frame above -1 means the export is in progress. -2 and -3 are failures. Any other
        /// negative value means the export completed, unless an oversize cancel has already
        /// happened.
        /// </summary>
        public void ExportFrameStatusReport()
		{
			if (!_isExportRunning)
			{
				return;
			}
			// Once cancelled or torn down, the form ends the export instead of touching controls
			// that may be gone.
			if (IsCancelled || !IsHandleCreated || Disposing || IsDisposed)
			{
				OnExportFinishedEvent();
				return;
			}
			if (null == Player)
			{
				_myLogger.InfoFormat("[frmExportStatus] ExportFrameStatusReport Player == null, return.");
				OnExportFinishedEvent();
				return;
			}

			try
			{
				int currentFrame = Player.CurrentExportFrame;

				double estimatedFinalSize = 0;
				if (currentFrame > -1)
				{
                    // Throttles mid-export reports to one per 500 ms of ticks. Frames 0 and 1, and
                    // the final frame, are always processed.
                    int timeSpan = Environment.TickCount - _lastTickCount;
                    if (currentFrame > 1 && currentFrame < Player.TotalExportFrameCount && Math.Abs(timeSpan) < 500)
                    {
                        return;
                    }

                    _lastTickCount = Environment.TickCount;

                    UpdateLastExportStatusTimestamp();

					ProgressBar1.Maximum = Player.TotalExportFrameCount;

					// Frame 1 starts a new footage, so the megabytes counted for the previous one
					// are folded into the running total.
					if (currentFrame == 1)
					{
						_fTotalExportMb += _fCurrentExportMb;
						_fCurrentExportMb = 0;
					}

					// The frame is clamped to the bar's range before it is assigned, because
					// setting Value outside Minimum and Maximum throws.
					currentFrame = currentFrame > ProgressBar1.Maximum ? ProgressBar1.Maximum : currentFrame;
					currentFrame = currentFrame < ProgressBar1.Minimum ? ProgressBar1.Minimum : currentFrame;

					ProgressBar1.Value = currentFrame;
                    // Uses the clamped frame, e.g. frame 250 of 1000 gives 25.
                    int percetage = (currentFrame * 100) / Player.TotalExportFrameCount;
                    OnExportProgressChangedEvent(percetage);

                    DisplayCaption(Player.ExportMediaType);
					lblStatus.Text = Languages.GetLanString("IDS_PROCESSING_FRAME_X_OF_Y").Replace("[XXX]", ProgressBar1.Value.ToString()).Replace("[YYY]", ProgressBar1.Maximum.ToString());

					if (_freeSpaceInMb < 0)
					{
						_freeSpaceInMb = GetMinFreeSpace();
						_myLogger.InfoFormat("[frmExportStatus] GetMinFreeSpace(): {0}", _freeSpaceInMb);
					}

					// At the end of each footage in a multi-footage export, its rounded-up size is
					// taken from the cached free space, e.g. 5000 - ceil(812.3) = 4187. The early
					// return skips the estimate and size check for this report.
					if (ProgressBar1.Value == ProgressBar1.Maximum && IsMultipleFootages)
					{
						_freeSpaceInMb -= (int)Math.Ceiling(Player.TotalExportMB); // Remove size for the next footage
						return;
					}
				}
				// -2 = Failed to send to at least one destination, so cancel
				else if (Player.CurrentExportFrame == -2)
				{
					Hide();
					Visibility = false;
					_myLogger.InfoFormat("[frmExportStatus] Player.CurrentExportFrame == -2");

					ProgressBar1.Value = 0;
					lblStatus.Text = Languages.GetLanString("IDS_FAILED_EXPORT_DESTINATIONS");
					IsFailed = true;

					if (!CancelExport())
					{
						OnExportFinishedEvent();
					}
				}
				else if (currentFrame == -3)
				{
					Hide();
					Visibility = false;
					_myLogger.InfoFormat("[frmExportStatus] Player.CurrentExportFrame == -3");

					lblStatus.Text = Languages.GetLanString("IDS_FAILED_EXPORT_DESTINATIONS");
					IsFailed = true;

					if (!CancelExport())
					{
						OnExportFinishedEvent();
					}
				}
				else if (!_isOversized)
				{
					Hide();
                    ProgressBar1.Value = 0;
					lblStatus.Text = Languages.GetLanString("IDS_EXPORTCOMPLETE");

                    OnExportProgressChangedEvent(0);
                    OnExportFinishedEvent();
				}
				else
				{
					_myLogger.InfoFormat("[frmExportStatus] ExportFrameStatusReport, oversized, return.");
					return;
				}

				// Extrapolates from the average size per frame, e.g. total 0 and 120 MB at frame
				// 300 of 1000 with ratio 1 give 120 / 300 * 1000 = 400 MB.
				_fCurrentExportMb = Player.TotalExportMB - _fTotalExportMb;
				estimatedFinalSize = _fTotalExportMb
									 + ((ProgressBar1.Value > 0) ? _fCurrentExportMb / ProgressBar1.Value * ProgressBar1.Maximum * RatioWithoutSilentSendFile: 0);

				// Labels refresh at most once a second. Size and time estimates wait until 3
				// seconds after the start so the early averages have settled.
				if ((DateTime.Now - _dtLastUpdate).TotalSeconds >= 1 && ProgressBar1.Value > 0 )
				{
					lblExported.Text = Languages.GetLanString("IDS_EXPORTED") + ": " + (Player.TotalExportMB * RatioWithoutSilentSendFile).ToString( "0.00") + Languages.GetLanString("IDS_MEGABYTE_ABBREV");
					if ((DateTime.Now - _dtExportStart).TotalSeconds >= 3)
					{
						lblEstimatedSize.Text = Languages.GetLanString("IDS_ESTIMATED_EXPORT_SIZE") + ": " + estimatedFinalSize.ToString("0.00") + Languages.GetLanString("IDS_MEGABYTE_ABBREV");
						// Time left is elapsed / frames done * frames remaining, e.g. 60 s at
						// frame 300 of 1000 gives 140 s, shown as "0:02:20" by keeping the last
						// two characters of a "0"-prefixed value.
						int timeLeft = Convert.ToInt32((DateTime.Now - _dtExportStart).TotalSeconds / ProgressBar1.Value * (ProgressBar1.Maximum - ProgressBar1.Value));
						int h = timeLeft / 3600;
						int m = (timeLeft / 60) % 60;
						int s = timeLeft % 60;
						lblTimeLeft.Text = Languages.GetLanString("IDS_ESTIMATED_TIME_LEFT") + ": " + h.ToString() + ":" + ("0" + m.ToString()).Substring(("0" + m.ToString()).Length - 2, 2) + ":" + ("0" + s.ToString()).Substring(("0" + s.ToString()).Length - 2, 2);
					}
					_dtLastUpdate = DateTime.Now;
				}

				if (_freeSpaceInMb >= 0)
				{
					// The counter grows on each report over the limit and resets on any report
					// within it. Once it has reached 30, a report with zero exported megabytes
					// also counts as over the limit.
					if (estimatedFinalSize > _freeSpaceInMb || (_checkSizeCounter >= 30 && Player.TotalExportMB == 0))
					{
						_checkSizeCounter++;
						if (_checkSizeCounter >= 30)
						{
							ShowOversizeWarning();
						}
					}
					else
					{
						_checkSizeCounter = 0;
					}
				}
			}
			catch (Exception exc)
			{
				// Any exception in a report marks the export failed and cancels it.
				IsFailed = true;
				if (!CancelExport())
				{
					OnExportFinishedEvent();
				}
				_myLogger.InfoFormat("[frmExportStatus] ExportFrameStatusReport Exception: {0}", exc.Message);
			}
		}

		/// <summary>
		/// _isOversized is set first so that later negative-frame reports do not announce
		/// completion. This size estimate leaves out RatioWithoutSilentSendFile.
		/// </summary>
		private void ShowOversizeWarning()
		{
			_isOversized = true;
			double estimatedFinalSize = _fTotalExportMb
								 + ((ProgressBar1.Value > 0) ? _fCurrentExportMb / ProgressBar1.Value * ProgressBar1.Maximum : 0);

			lblExported.Text = Languages.GetLanString("IDS_EXPORTED") + ": " + Player.TotalExportMB.ToString("0.00") + Languages.GetLanString("IDS_MEGABYTE_ABBREV");
			lblEstimatedSize.Text = Languages.GetLanString("IDS_ESTIMATED_EXPORT_SIZE") + ": " + estimatedFinalSize.ToString("0.00") + Languages.GetLanString("IDS_MEGABYTE_ABBREV");

			double timeLeftInSeconds = (DateTime.Now - _dtExportStart).TotalSeconds / ProgressBar1.Value * (ProgressBar1.Maximum - ProgressBar1.Value);
			double h = timeLeftInSeconds / 3600;
			double m = (timeLeftInSeconds / 60) % 60;
			double s = timeLeftInSeconds % 60;
			lblTimeLeft.Text = Languages.GetLanString("IDS_ESTIMATED_TIME_LEFT") + ": " + h.ToString("N0")
				+ ":" + ("0" + m.ToString("N0")).Substring(("0" + m.ToString("N0")).Length - 2, 2)
				+ ":" + ("0" + s.ToString("N0")).Substring(("0" + s.ToString("N0")).Length - 2, 2);

			if (Burner != null)
			{
				// A burner whose disc reports no free space at all is flagged as an empty burning
				// drive.
				BurningDriveEmpty = _cdFreeSpaceInMb <= 0;
			}
			DiskSpaceNotEnough = true;

			if (!CancelExport())
			{
				OnExportFinishedEvent();
			}

            _myLogger.InfoFormat("[frmExportStatus] ShowOversizeWarning. BurningDriveEmpty: {0}, DiskSpaceNotEnough: {1}. ", BurningDriveEmpty.ToString(), DiskSpaceNotEnough.ToString());
			Hide();
		}

		/// <summary>
		/// During the audio phase of an MP4 export the caption names audio instead of the camera.
		/// </summary>
		private void DisplayCaption(eExportMediaType eMediaType)
		{
			string caption;
			if (ExportType == eExportType.eEXPORT_MP4
				&& eMediaType == eExportMediaType.eExportAudio)
			{
				caption = Languages.GetLanString("IDS_FRMEXPORTSTATUS")
						  + "-" + Languages.GetLanString("IDS_MDIAUDIO") + " (" + SiteName + ")";
			}
			else
			{
				caption = Languages.GetLanString("IDS_FRMEXPORTSTATUS")
						  + "-" + CameraName + " (" + SiteName + ")";
            }

            // The caption is assigned only when it differs, so repeated reports with the same
            // title leave Text untouched.
            if (Text != null
                && Text != caption)
                {
				Text = caption;
			}
		}

		/// <summary>
		/// In multi-footage mode each footage's name is appended. The list is cleared when the
		/// first burner after an export end is assigned.
		/// </summary>
		public void SetInfo(string sCameraName, string sSiteName, eExportType eType)
		{
			CameraName = sCameraName;
			SiteName = sSiteName;
			ExportType = eType;
			DisplayCaption(eExportMediaType.eExportVideo);
            if (IsMultipleFootages)
			{
                _footageNamesForMultipleExport.Add(CameraName + " (" + SiteName + ")");
            }
		}

		#endregion

		#region Other Events

		/// <summary>
		/// Cancels any live export. While _isUsed is set, it pumps messages until the player's
		/// frame drops below 0. Exceptions during teardown are swallowed, and Player and Burner are
		/// cleared before the base dispose.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (!IsDisposed)
			{
				if (disposing)
				{
					if (components != null)
					{
						components.Dispose();
					}
				}
				if (null != Player)
				{
					try
					{
						if (!CancelExport() )
						{
                            OnExportFinishedEvent();
                        }
						if (_isUsed)
						{
							while (Player.CurrentExportFrame > -1)
							{
								Application.DoEvents();
							}
						}
					}
					catch (Exception)
					{

					}
					Player = null;
                    Burner = null;
				}
				base.Dispose(disposing);
			}
		}
		/// <summary>
		/// WM_SIZE messages are consumed as status-report ticks and not passed to the base handler
		/// while the export is live; all other messages go through normally.
		/// </summary>
		protected override void WndProc(ref System.Windows.Forms.Message m)
		{
			if (m.Msg == 0x05 //WM_Size
				&& !IsDisposed && IsHandleCreated && !IsCancelled && !IsCancelledByUser 
				&& !IsFailed)
			{
				ExportFrameStatusReport();
				return;
			}
			base.WndProc(ref m);
		}

        /// <summary>
        /// A user close asks for confirmation and may cancel the export. Owner closing, shutdown
        /// and application exit only hide the form. The close itself is cancelled unless Windows is
        /// shutting down or the application is exiting.
        /// </summary>
        private void FrmExportStatus_FormClosing(object sender, FormClosingEventArgs e)
		{
            _myLogger.InfoFormat("[frmExportStatus] frmExportStatus_FormClosing");
            if (e.CloseReason != CloseReason.FormOwnerClosing 
                && e.CloseReason != CloseReason.WindowsShutDown 
                && e.CloseReason != CloseReason.ApplicationExitCall )
            {
                if (ConfirmCancel())
                {
                    IsCancelledByUser = true;
                    if (!CancelExport())
                    {
                        OnExportFinishedEvent();
                    }
                }
            }
            else
            {
                Hide();
            }

            e.Cancel = (e.CloseReason != CloseReason.WindowsShutDown
                        && !(e.CloseReason == CloseReason.ApplicationExitCall));
		}

        /// <summary>
        /// Writes the current UTC time as a string value under the current user's registry key on
        /// every processed progress report.
        /// </summary>
        private void UpdateLastExportStatusTimestamp()
        {
            CRegistry.WriteRegKey(RegistryValueKind.String, Registry.CurrentUser, "Software\\ZENLELIX Tech\\Vigil DVR", "LastExportStatusTimestamp", DateTime.UtcNow.ToString("yyyy-MM-dd HH':'mm':'ss"));
        }
        #endregion
        #region Private Methods
        /// <summary>
        /// Cancel the current export operation, close or burn files step
        /// </summary>
        /// <returns> Returns a value indicating whether the current step has been cancelled. </returns>
        private bool CancelExport()
		{
            // Returns true at once when already cancelled. Without a Player, or if a cancel call
            // throws, IsCancelled stays false and callers raise the finished event themselves. The
            // form is hidden in every case.
            _myLogger.InfoFormat("[frmExportStatus] CancelExport() begin");
			if (IsCancelled)
			{
                _myLogger.InfoFormat("[frmExportStatus] CancelExport() already cancelled");
                return true;
			}

			if (null != Player)
			{
				try
				{
					if (_burner != null)
					{
						_myLogger.InfoFormat("[frmExportStatus] CancelExport() _burner: CancelBurn.");
						_burner.CancelBurn();
					}
					Player.CancelExport();
					IsCancelled = true;
				}
				catch (Exception)
				{
				}
			}
			Hide();

			_myLogger.InfoFormat("[frmExportStatus] CancelExport() Result: {0}.", IsCancelled.ToString());
			return IsCancelled;
		}

		#endregion

		/// <summary>
		/// Hides the window without cancelling; WM_SIZE reports still drive the export status.
		/// </summary>
		private void BtnHide_Click(object sender, EventArgs e)
		{
			Hide();
			Visibility = false;
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Escape triggers cmdCancel because it is the form's CancelButton.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmExportStatus));
			ToolTipMain = new System.Windows.Forms.ToolTip(components);
			cmdCancel = new System.Windows.Forms.Button();
			ProgressBar1 = new VigilProgressBar();
			lblStatus = new System.Windows.Forms.Label();
			fraDetails = new System.Windows.Forms.GroupBox();
			lblTimeLeft = new System.Windows.Forms.Label();
			lblEstimatedSize = new System.Windows.Forms.Label();
			lblExported = new System.Windows.Forms.Label();
			btnHide = new Button();
			fraDetails.SuspendLayout();
			SuspendLayout();
			// 
			// cmdCancel
			// 
			cmdCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			cmdCancel.BackColor = System.Drawing.SystemColors.Control;
			cmdCancel.Cursor = Cursors.Arrow;
			cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			cmdCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			cmdCancel.ForeColor = System.Drawing.SystemColors.ControlText;
			cmdCancel.Location = new System.Drawing.Point(221, 171);
			cmdCancel.Name = "cmdCancel";
			cmdCancel.RightToLeft = RightToLeft.No;
			cmdCancel.Size = new System.Drawing.Size(84, 23);
			cmdCancel.TabIndex = 2;
			cmdCancel.Text = "Cancel";
			cmdCancel.TextImageRelation = TextImageRelation.ImageAboveText;
			cmdCancel.UseVisualStyleBackColor = false;
			cmdCancel.Click += CmdCancel_Click;

			// 
			// ProgressBar1
			// 
			ProgressBar1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			ProgressBar1.Location = new System.Drawing.Point(8, 12);
			ProgressBar1.Name = "ProgressBar1";
			ProgressBar1.Size = new System.Drawing.Size(297, 25);
			ProgressBar1.TabIndex = 0;
			// 
			// lblStatus
			// 
			lblStatus.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			lblStatus.BackColor = System.Drawing.SystemColors.Control;
			lblStatus.Cursor = Cursors.Default;
			lblStatus.FlatStyle = System.Windows.Forms.FlatStyle.System;
			lblStatus.ForeColor = System.Drawing.SystemColors.ControlText;
			lblStatus.Location = new System.Drawing.Point(8, 43);
			lblStatus.Name = "lblStatus";
			lblStatus.RightToLeft = RightToLeft.No;
			lblStatus.Size = new System.Drawing.Size(297, 17);
			lblStatus.TabIndex = 1;
			lblStatus.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// fraDetails
			// 
			fraDetails.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			fraDetails.Controls.Add(lblTimeLeft);
			fraDetails.Controls.Add(lblEstimatedSize);
			fraDetails.Controls.Add(lblExported);
			fraDetails.Location = new System.Drawing.Point(8, 62);
			fraDetails.Name = "fraDetails";
			fraDetails.Size = new System.Drawing.Size(297, 103);
			fraDetails.TabIndex = 3;
			fraDetails.TabStop = false;
			fraDetails.Text = "groupBox1";
			// 
			// lblTimeLeft
			// 
			lblTimeLeft.Location = new System.Drawing.Point(8, 65);
			lblTimeLeft.Name = "lblTimeLeft";
			lblTimeLeft.Size = new System.Drawing.Size(282, 20);
			lblTimeLeft.TabIndex = 2;
			lblTimeLeft.Text = "label3";
			lblTimeLeft.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// lblEstimatedSize
			// 
			lblEstimatedSize.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			lblEstimatedSize.Location = new System.Drawing.Point(8, 41);
			lblEstimatedSize.Name = "lblEstimatedSize";
			lblEstimatedSize.Size = new System.Drawing.Size(282, 20);
			lblEstimatedSize.TabIndex = 1;
			lblEstimatedSize.Text = "label2";
			lblEstimatedSize.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// lblExported
			// 
			lblExported.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			lblExported.Location = new System.Drawing.Point(8, 17);
			lblExported.Name = "lblExported";
			lblExported.Size = new System.Drawing.Size(282, 20);
			lblExported.TabIndex = 0;
			lblExported.Text = "label1";
			lblExported.TextAlign = ContentAlignment.MiddleCenter;

            //Hide button

            btnHide.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            btnHide.BackColor = System.Drawing.SystemColors.Control;
            btnHide.Cursor = Cursors.Arrow;
            btnHide.DialogResult = DialogResult.Cancel;
            btnHide.FlatStyle = FlatStyle.System;
            btnHide.ForeColor = SystemColors.ControlText;
            btnHide.Location = new System.Drawing.Point(131, 171); 
            btnHide.Name = "btnHide";
            btnHide.RightToLeft = RightToLeft.No;
            btnHide.Size = new System.Drawing.Size(84, 23);
            btnHide.TabIndex = 4;
            btnHide.Text = "Hide";
            btnHide.TextImageRelation = TextImageRelation.ImageAboveText;
            btnHide.UseVisualStyleBackColor = false;
            btnHide.Click += BtnHide_Click;
            // 
            // frmExportStatus
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			BackColor = SystemColors.Control;
			CancelButton = cmdCancel;
			ClientSize = new System.Drawing.Size(312, 201);
			Controls.Add(btnHide);
            Controls.Add(fraDetails);
			Controls.Add(cmdCancel);
			Controls.Add(lblStatus);
			Controls.Add(ProgressBar1);
			Cursor = Cursors.Default;
			Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			Location = new System.Drawing.Point(3, 22);
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "frmExportStatus";
			RightToLeft = RightToLeft.No;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterScreen;
			Text = "Export Status";
			FormClosing += FrmExportStatus_FormClosing;
			Load += FrmExportStatus_Load;
			fraDetails.ResumeLayout(false);
			ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Environment.TickCount at the last report that passed the 500 ms throttle.
		/// </summary>
		private int _lastTickCount;
    }
}
