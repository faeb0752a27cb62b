/*
 * Shows POS/ATM records as a paged grid of video thumbnails rendered by a ThumbnailFetcher. The
 * constructor creates one hidden Thumbnail for every cell of the largest possible grid. Display
 * stores the settings and data. The Shown handler then groups the parser records by server time
 * and camera into listThumbInfos and passes them to the fetcher. Paging, the row and column
 * spinners and resizing all run through InitPages, RnPage_Change, RefreshThumbnails and
 * ArrangeThumbnails, which map the current page onto the first N controls. The selected control
 * drives Playback, Export, the double-click viewer and the collapsible POS list, which shows
 * nearby records for the same camera.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using VIGILClient.VIGILCom.VigilCommon;
using ATLPOSREPORTINGLib;
using ATLPARSERLib;
using Microsoft.Win32;
using Vigil.Core;
using Vigil.Localization;
using Vigil.Utils;
using Vigil.Theme;
using Vigil.Gui;
using Vigil.Theme.Drawing;
using VIGILClient.VIGILCom.VASettings;
using Vigil.Gui.Forms;
using Vigil.General;

namespace VIGILClient.VPOS.UI
{

    partial class frmVPOSThumbnailBrowser : FormVigilBase
	{

		/// <summary>
		/// Holds one entry per distinct (server time, camera) pair: the time string, the camera
		/// number and the parser record index. Its order defines the global thumbnail index shared
		/// with the fetcher.
		/// </summary>
		private readonly List<Tuple<string, int, int>> listThumbInfos = new List<Tuple<string, int, int>>();
		/// <summary>
		/// Holds the "serverTime camera" keys already added to listThumbInfos, so that repeated
		/// records are skipped.
		/// </summary>
		private readonly Dictionary<string, bool> thumbNailDates = new Dictionary<string, bool>();
		/// <summary>
		/// The number of pre-created controls, the product of the two spinner maximums (8 × 8 =
		/// 64).
		/// </summary>
		private readonly int maxThumbnailControls;

		private const int THUMBNAIL_PADDING = 5;
		private readonly bool m_loaded;
		private bool m_bAscending;
		/// <summary>
		/// True while the POS list view is hidden; the form starts collapsed.
		/// </summary>
		private bool m_fraReportCollapsed;
		private decimal m_nCols;
		/// <summary>
		/// Nesting depth for ScreenLocked: layout is suspended on the first lock and resumed only
		/// when the outermost lock is released.
		/// </summary>
		private int m_nLockWindowRefCount;
		/// <summary>
		/// The number of Thumbnail controls bound to a fetcher renderer; it bounds the loop in
		/// ThumbnailSelect.
		/// </summary>
		private int m_nMaxAvailableThumbnailControls;
		private decimal m_nRows;
		/// <summary>
		/// The index of the selected control within the current page. GetThumbnailIndex turns it
		/// into a global index.
		/// </summary>
		private int m_nSelectedThumbnail;
		private int m_nThumbCount;
		private ThumbnailFetcher m_oFetcher;
		private CPOSDisplay m_oPOSDisplay;
		private CVPOSSettings m_oSettings;
		private ATLPARSERLib.Parser m_rsPOSData;
		/// <summary>
		/// The report the settings held when Display was called; CmdPlayback_Click puts it back
		/// into the settings before starting playback.
		/// </summary>
		private ATLPARSERLib.Parser m_oOriginalSettingsReport;

		public frmVPOSThumbnailBrowser()
		{
			// This call is required by the Windows Form Designer.
			this.InitializeComponent();

			// Controls are created once for the largest grid, so changing rows or columns only
			// shows or hides controls and never adds or removes them.
			maxThumbnailControls = (int)((udRows.Maximum * udCols.Maximum));

			// see http://stackoverflow.com/a/1249393
			thumbnailsContainer.GetType().GetProperty("DoubleBuffered", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(thumbnailsContainer, true, null);
           
			for (int i = 0; i < maxThumbnailControls; i++)
			{
				var thumbnail = new Thumbnail() { Visible = false };
				thumbnail.Click += this.Thumbnail_Click;
                thumbnail.DoubleClick += Thumbnail_DoubleClick;
				thumbnail.Redraw += Thumbnail_Redraw;
				this.thumbnailsContainer.Controls.Add(thumbnail);
			}

			Application.UseWaitCursor = true;

			this.m_rsPOSData = (ATLPARSERLib.Parser) new ATLPARSERLib.ParserClass();

			this.m_fraReportCollapsed = true;
			// Reads the saved grid size from the current user's registry. A missing or unparsable
			// value falls back to 3 rows or 4 columns.
			this.m_nRows = Vigil.Utils.NoneExceptionConvert.ToInt32WithDefault(Vigil.Core.CRegistry.ReadRegKey(Microsoft.Win32.Registry.CurrentUser, "SOFTWARE\\ZENLELIX Tech\\Vigil POS\\", "ThumbnailRows", 3.ToString()), 3);
			this.m_nCols = Vigil.Utils.NoneExceptionConvert.ToInt32WithDefault(Vigil.Core.CRegistry.ReadRegKey(Microsoft.Win32.Registry.CurrentUser, "SOFTWARE\\ZENLELIX Tech\\Vigil POS\\", "ThumbnailCols", 4.ToString()), 4);

			// Clamps to the spinner ranges (rows 2–8, cols 3–8) because assigning an out-of-range
			// Value below would throw; for example, a stored 10 rows becomes 8.
			this.m_nRows = Math.Max(this.udRows.Minimum, Math.Min(this.udRows.Maximum, this.m_nRows));
			this.m_nCols = Math.Max(this.udCols.Minimum, Math.Min(this.udCols.Maximum, this.m_nCols));

			// m_loaded is still false here, so the ValueChanged handlers ignore these assignments
			// and InitPages does not run before a fetcher exists.
			this.udRows.Value = this.m_nRows;
			this.udCols.Value = this.m_nCols;

			this.m_fraReportCollapsed = true;
			this.InitializePOS();

			Application.UseWaitCursor = false;
            
            this.m_loaded = true;
			InitializeVigilForm(true, 120);

			// Attached only after loading. If the user clears a spinner's text, the shared handler
			// writes its current value back.
			udRows.TextChanged += UdRows_TextChanged;
			udCols.TextChanged += UdRows_TextChanged;
		}

		private void UdRows_TextChanged(object sender, EventArgs e)
		{
			if (string.IsNullOrEmpty((sender as NumericUpDown).Text))
			{
				(sender as NumericUpDown).Text = (sender as NumericUpDown).Value.ToString();
			}
		}

		/// <summary>
		/// Asks the fetcher to redraw only the control that raised the event, marshalling the call
		/// onto the container's UI thread when it arrives from another thread.
		/// </summary>
		private void Thumbnail_Redraw(object sender, EventArgs e)
		{
			// reset the fetcher fetched data
			if (m_oFetcher != null)
			{
				if (thumbnailsContainer.InvokeRequired)
				{
					thumbnailsContainer.BeginInvoke(new MethodInvoker(() => { m_oFetcher.Redraw(false, this.thumbnailsContainer.Controls.IndexOf((Control)sender), 0); }));
				}
				else
				{
					m_oFetcher.Redraw(false, this.thumbnailsContainer.Controls.IndexOf((Control)sender), 0);
				}
			}
		}

		/// <summary>
		/// The global index of the first thumbnail on the current page; for example, page 3 of a
		/// 3×4 grid gives (3-1)×12 = 24.
		/// </summary>
		private int FirstThumbnailIndex
		{
			get
			{
				return Convert.ToInt32((decimal)(this.rnPage.PageNum - 1) * m_nCols * m_nRows);
			}
		}

		/// <summary>
		/// A write-only, reference-counted layout lock. Every true must be matched by a false, or
		/// the form's layout stays suspended.
		/// </summary>
		private bool ScreenLocked
		{
			set
			{
				if (value)
				{
					if (this.m_nLockWindowRefCount == 0)
					{
						base.SuspendLayout();
					}

					this.m_nLockWindowRefCount++;
				}
				else
				{
					this.m_nLockWindowRefCount--;
					if (this.m_nLockWindowRefCount == 0)
					{
						base.ResumeLayout();
					}
				}
			}
		}

		/// <summary>
		/// Stores the settings, the data and an optional pre-built fetcher, then shows the form
		/// modelessly. The Shown handler reads m_oSettings, so this must run before the form
		/// appears. Timeline auto-focus stays off until the Closed handler turns it back on.
		/// </summary>
		public void Display(CVPOSSettings oSettings, ATLPARSERLib.Parser rsPOSData, ATLPOSREPORTINGLib.ThumbnailFetcher oFetcher, bool bAscending, IWin32Window owner)
		{
			this.m_rsPOSData = rsPOSData;
			this.m_oSettings = oSettings;
			this.m_oOriginalSettingsReport = oSettings.m_rsReport;
			this.m_bAscending = bAscending;
            this.Visible = false;
            m_fetcher = oFetcher;
            // While the Thumbnail Browser is displayed, do not refocus the playback timeline to center on the selected indicft
            LocalServices.PlaybackTimeline.SetAutoFocus(false);
            
            Show(owner);
            // Restores a browser that the Playback button left minimised.
            if (this.WindowState == FormWindowState.Minimized)
                this.WindowState = FormWindowState.Normal;
        }

        private ThumbnailFetcher m_fetcher;
		/// <summary>
		/// Scans the parser from its first record and resolves each record's register and terminal
		/// to a camera. Each new (server time, camera) pair is added both to listThumbInfos and to
		/// a freshly initialised fetcher. Records whose camera resolves to a negative number are
		/// skipped, and the scan stops once MaxThumbnails entries exist.
		/// </summary>
		private ThumbnailFetcher GeneratePosThumbRecord()
		{
			var cCam = new Dictionary<string, int>();

			ATLPOSREPORTINGLib.ThumbnailFetcher oFetcher = null;
			CVPOS.InitFetcher(m_oSettings, ref oFetcher);

			if (this.m_rsPOSData != null)
			{
				this.m_rsPOSData.MoveFirst();
				while (this.m_rsPOSData.IsEOF() == false)
				{
					// Strips the ".000" suffix so that keys and stored times use the plain form,
					// which is what LoadPOSData and the list view compare against.
					string sServerTime = m_rsPOSData.Field("server_time", "").Replace(".000", "");
					int nCameraNumber = this.GetCameraNumber(ref cCam, Vigil.Utils.NoneExceptionConvert.ToInt32WithDefault(this.m_rsPOSData.Field("register_num", ""), 0),
						Vigil.Utils.NoneExceptionConvert.ToInt32WithDefault(this.m_rsPOSData.Field("terminal_num", ""), 0));

					if (nCameraNumber >= 0)
					{
						var thumbRecordKey = sServerTime + " " + nCameraNumber;
						if (!this.thumbNailDates.ContainsKey(thumbRecordKey))
						{
							this.listThumbInfos.Add(new Tuple<string, int, int>(sServerTime, nCameraNumber, this.m_rsPOSData.CurrentRecord));
							thumbNailDates[thumbRecordKey] = true;
							oFetcher.AddThumbInfo(sServerTime, nCameraNumber, this.m_rsPOSData.CurrentRecord, false);
						}

						if (this.listThumbInfos.Count >= m_oSettings.MaxThumbnails) break;
					}
					this.m_rsPOSData.MoveNext();
				}
			}

			return oFetcher;
		}

		/// <summary>
		/// Caches the camera for each register/terminal pair in cCam, so the server and the user
		/// are each asked at most once per pair during a scan. When the server returns a negative
		/// priority camera, a camera-select dialog asks the user. A cancelled dialog caches the
		/// negative value, so later records for that pair are skipped without asking again.
		/// </summary>
		private int GetCameraNumber(ref Dictionary<string, int> cCam, int nRegister, int nTerminal)
		{
			int nCamera;
			string sTermNo = "k" + nRegister.ToString() + "_" + nTerminal.ToString();

			if (!cCam.ContainsKey(sTermNo))
			{
				nCamera = m_oSettings.Server.GetPOSPriorityCam(nTerminal, nRegister);

				if (nCamera < 0)
				{
					// The wait cursor is turned off while the modal dialog is open and turned back
					// on afterwards, but only if it was on before.
					bool hadWaitCursor = false;

					// Ensure the cursor isn't in hour glass mode
					if (System.Windows.Forms.Application.UseWaitCursor)
					{
						hadWaitCursor = true;
						System.Windows.Forms.Application.UseWaitCursor = false;
					}

					// ask user which camera is associated with this pos record
					using (frmVPOSCameraSelect frm = new frmVPOSCameraSelect(m_oSettings, nRegister))
					{
						if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
						{
							nCamera = frm.SelectedCamera;
						}
					}

					// Reactivate wait cursor, if applicable
					if (hadWaitCursor)
					{
						System.Windows.Forms.Application.UseWaitCursor = true;
					}
				}
				cCam.Add(sTermNo, nCamera);
			}
			else
			{
				nCamera = cCam[sTermNo];
			}

			return nCamera;
		}
        
        protected override void LoadResourceStrings()
		{
			this.Text = Languages.GetLanString("IDS_THUMBNAIL_BROWSER");
			this.lblReport.Text = Languages.GetLanString("IDS_POSDATA");
			this.lblThumbnail.Text = Languages.GetLanString("IDS_THUMBNAIL");
			cmdClose.Text = Languages.GetLanString("IDS_CLOSE", false);
			cmdPlayback.Text = Languages.GetLanString("IDS_PLAYBACK", false);
			cmdExport.Text = Languages.GetLanString("IDS_EXPORT", false);
			this.cmdVA.Text = Languages.GetLanString("IDS_MOTION_ANALYTICS");
			this.lblRows.Text = Languages.GetLanString("IDS_ROWS");
			this.lblCols.Text = Languages.GetLanString("IDS_COLS");
			this.lblImageSize.Text = Languages.GetLanString("IDS_IMAGESIZE");
		}
        /// <summary>
        /// With layout suspended, sizes every visible control on the page to the cell size computed
        /// from the container width, then redraws all thumbnails through the fetcher.
        /// </summary>
        private void ArrangeThumbnails()
        {
            var thumbnailWidth = 0;
            var thumbnailHeight = 0;

            ScreenLocked = true;

            GetPicThumbnailSize(ref thumbnailWidth, ref thumbnailHeight);

            // The bound is the smallest of the page capacity, the pre-created count and the
            // current child count, since ClearReport can empty the container.
            for (var index = 0; index < (int)Math.Min(Math.Min(m_nRows * m_nCols, this.maxThumbnailControls), this.thumbnailsContainer.Controls.Count); ++index)
            {
                if (thumbnailsContainer.Controls[index] is Thumbnail thumbnail && thumbnail.Visible)
                {
                    thumbnail.Width = thumbnailWidth;
                    thumbnail.Height = thumbnailHeight;
                }
            }

            if (null != m_oFetcher)
            {
                //support high resolution to get decent quality playback image.
                const int nFULL_QUALITY = 2;

                // Stream types above 2 are lowered to 2; lower values are kept.
                if (m_oFetcher.StreamType > nFULL_QUALITY)
                {
                    m_oFetcher.StreamType = nFULL_QUALITY;
                }

				m_oFetcher.Redraw(false, -1, 0);
            }

            ScreenLocked = false;
        }

		/// <summary>
		/// Toggles the POS list and is also raised by clicks on the header bar. Expanding fills the
		/// list for the selected control's time and its fetcher camera. ImageIndex 0 and 1
		/// correspond to the "expand" and "collapse" keys in ilsCollapse.
		/// </summary>
		private void BtnCollapse_Click(object sender, EventArgs e)
		{
			if (this.m_fraReportCollapsed)
			{
				this.lvwPOS.Visible = true;
				this.m_fraReportCollapsed = false;

				if (this.thumbnailsContainer.Controls.Count > (m_nSelectedThumbnail))
				{
					string sServerTime = ((Thumbnail)this.thumbnailsContainer.Controls[m_nSelectedThumbnail]).ServerTime;
					var thumbInfo = this.m_oFetcher.get_ThumbnailInfo((int)GetThumbnailIndex());
					int nCamera = thumbInfo.nCamera;
					LoadPOSData(sServerTime, nCamera);
				}

				this.btnCollapse.ImageIndex = 0;
			}
			else
			{
				this.lvwPOS.Visible = false;
				this.m_fraReportCollapsed = true;
				this.btnCollapse.ImageIndex = 1;
			}
		}

		/// <summary>
		/// Removes every thumbnail control from the container and hides the pager; Initialize uses
		/// this when there are no thumbnails.
		/// </summary>
		private void ClearReport()
		{
			this.thumbnailsContainer.Controls.Clear();
			this.rnPage.Visible = false;
			this.rnPage.Value = 1;
		}

		private void CmdClose_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			Close();
		}

		/// <summary>
		/// Offers JPEG or bitmap output in the user's Documents folder and passes
		/// m_nSelectedThumbnail to the fetcher's Export. Both a false result and an exception are
		/// reported in a message box instead of being propagated.
		/// </summary>
		private void CmdExport_Click(Object eventSender, EventArgs eventArgs)
		{
			this.dlgSave.FileName = "";
			this.dlgSave.DefaultExt = ".jpg";
			this.dlgSave.Filter = "JPEG (*.jpg)|*.jpg|Bitmap (*.bmp)|*.bmp";
			this.dlgSave.InitialDirectory = System.Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);

			if (this.m_oFetcher != null && this.dlgSave.ShowDialog() == DialogResult.OK)
			{
				try
				{
					if (this.m_oFetcher.Export(m_nSelectedThumbnail, this.dlgSave.FileName))
					{
						VigilMessageBox.Show(Languages.GetLanString("IDS_SUCCESSFULLY_COMPLETED"), Languages.GetLanString("IDS_VIGILCLIENT"), MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
					else
					{
						VigilMessageBox.Show(Languages.GetLanString("IDS_ERREXPORT"), Languages.GetLanString("IDS_VIGILCLIENT"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
					this.cmdClose.Focus();
				}
				catch (Exception exception)
				{
					VigilMessageBox.Show(exception.Message, "", MessageBoxButtons.OKCancel, MessageBoxIcon.None);
				}
			}
		}

		private void CmdPlayback_Click(Object eventSender, EventArgs eventArgs)
		{
			if (this.m_oFetcher != null)
			{
				if (this.m_rsPOSData != null)
				{
					// Positions the browser's parser on the selected thumbnail's record, then
					// finds the same idx in the original report so that the original report points
					// at the matching row.
					this.m_rsPOSData.CurrentRecord = this.m_oFetcher.get_ThumbnailInfo((int)GetThumbnailIndex()).nPosRecord;

					if (this.m_oOriginalSettingsReport != null)
					{
					 // Find the corresponding record in the Original POS report... the Thumbnail Browser has a different one
						this.m_oOriginalSettingsReport.FindRecord("idx", this.m_rsPOSData.Field("idx", ""), true);
					}
				}

				// Restores the original report into the settings before playback is created from
				// them.
				this.m_oSettings.m_rsReport = this.m_oOriginalSettingsReport;

				// Begin new Playback
				CVPOSCreatePlaybackAdapter c = new CVPOSCreatePlaybackAdapter();
				var thumbnailControl = (Thumbnail)this.thumbnailsContainer.Controls[m_nSelectedThumbnail];
				string sServerTime = thumbnailControl.ServerTime;
				int nCamera = thumbnailControl.Camera;
				VIGILClient.Playback.CPlayback cPlayback;
				c.CreatePlaybackFromReport(m_oSettings, out cPlayback, sServerTime, nCamera);

                // Hide instead of closing the browser so that the user can return to the browser after viewing recorded playback
                this.WindowState = FormWindowState.Minimized;

                // Minimize the Search Results window
                LocalServices.VPOSReport.MinimizeSearchResultsWindow();
			}
		}

		/// <summary>
		/// Shows the analytics context menu for the current fetcher at the mouse position, then
		/// redraws all thumbnails.
		/// </summary>
		private void CmdVA_Click(Object eventSender, EventArgs eventArgs)
		{
			var ctxMenu = new ContextMenuStripVADisplay(m_oFetcher);
			ctxMenu.Show(Cursor.Position);
			m_oFetcher.Redraw(false, -1, 0);
		}

		/// <summary>
		/// Saves the list view column order and widths and the grid size to the registry, where
		/// InitializePOS and the constructor read them back. It then stops fetching, releases the
		/// renderers and re-enables timeline auto-focus.
		/// </summary>
		private void FrmVPOSThumbnailBrower_Closed(Object eventSender, EventArgs eventArgs)
		{
			if (this.lvwPOS != null)
			{
				CListViewSettings.SaveListViewColumnOrder(lvwPOS, Microsoft.Win32.Registry.CurrentUser, "SOFTWARE\\ZENLELIX Tech\\Vigil POS\\", "POSThumbnailColOrder");
				CListViewSettings.SaveListViewColumnWidth(lvwPOS, Microsoft.Win32.Registry.CurrentUser, "SOFTWARE\\ZENLELIX Tech\\Vigil POS\\", "POSThumbnailColPositions");
			}
			Vigil.Core.CRegistry.WriteRegKey(Microsoft.Win32.RegistryValueKind.DWord, Microsoft.Win32.Registry.CurrentUser, "SOFTWARE\\ZENLELIX Tech\\Vigil POS\\", "ThumbnailRows", System.Convert.ToString(this.m_nRows));
			Vigil.Core.CRegistry.WriteRegKey(Microsoft.Win32.RegistryValueKind.DWord, Microsoft.Win32.Registry.CurrentUser, "SOFTWARE\\ZENLELIX Tech\\Vigil POS\\", "ThumbnailCols", System.Convert.ToString(this.m_nCols));

			if (m_oFetcher != null)
			{
				m_oFetcher.Fetching = false;
				m_oFetcher.ResetRender();
			}

            // Restore the PlaybackTimeline focus behavior
            LocalServices.PlaybackTimeline.SetAutoFocus(true);
        }

		/// <summary>
		/// The usable width is the container's client width minus one vertical scrollbar width,
		/// which is reserved whether or not a scrollbar is showing.
		/// </summary>
		private void GetPicThumbnailSize(ref int nThumbWidth, ref int nThumbHeight)
		{
			var nSPWidth = this.thumbnailsContainer.ClientRectangle.Width;
			var scrollbarWidth = SystemInformation.VerticalScrollBarWidth;
			this.TryPicThumbnailSize(nSPWidth - scrollbarWidth, ref nThumbWidth, ref nThumbHeight);
        }

		/// <summary>
		/// Turns the page-local selection into a global thumbnail index; for example, page 2 of a
		/// 3×4 grid with control 5 selected gives 1×12+5 = 17.
		/// </summary>
		private double GetThumbnailIndex()
		{
			decimal temp = (this.rnPage.Value - 1) * this.m_nRows * this.m_nCols + this.m_nSelectedThumbnail;
			return Convert.ToDouble(temp);
		}

		/// <summary>
		/// Binds each pre-created Thumbnail's mask handle and render layers to the fetcher so it
		/// can draw into them, counting them into m_nMaxAvailableThumbnailControls. RnPage_Change
		/// calls this again after ResetRender on every page change.
		/// </summary>
		private void InitializeRenderer()
		{
			// set up the pass the data to vigil for image

			this.m_nMaxAvailableThumbnailControls = 0;

			for (int i = 0; i < maxThumbnailControls; i++)
			{
				if (this.thumbnailsContainer.Controls[i] is Thumbnail thumbnail)
				{
					var mask = thumbnail.Mask;
					this.m_nMaxAvailableThumbnailControls++;

					this.m_oFetcher.SetRenderer(false, mask.Handle.ToInt32(), thumbnail.Renderer, thumbnail.VideoLayer, -1, thumbnail.VideoSrcLayer);
				}
			}
		}

		/// <summary>
		/// Adopts the fetcher, binds the renderers and shows the total in the header. When there
		/// are thumbnails, it requests stream type 2, sets up paging (which renders the first page)
		/// and starts fetching; otherwise it clears the grid. The three action buttons are enabled
		/// only when at least one thumbnail exists.
		/// </summary>
		private void Initialize(ThumbnailFetcher oFetcher)
		{
			this.m_oFetcher = oFetcher;

			this.m_oFetcher.SetVisibleRange(0, (int)(this.m_nRows * this.m_nCols));

			this.InitializeRenderer();

			this.m_nThumbCount = this.listThumbInfos.Count;
			this.lblThumbnail.Text = Languages.GetLanString("IDS_THUMBNAIL") +
				" (" + Languages.GetLanString("IDS_TOTAL") + " " + m_nThumbCount.ToString() + ")";

			if (this.m_nThumbCount > 0)
			{
				// Start thumbnail rendering
				this.m_oFetcher.StreamType = 2; // Full Resolution

				this.InitPages();

				this.m_oFetcher.Fetching = true;
			}
			else
			{
				this.ClearReport();
			}
			this.cmdVA.Enabled = (this.m_nThumbCount > 0);
			this.cmdPlayback.Enabled = (this.m_nThumbCount > 0);
			this.cmdExport.Enabled = (this.m_nThumbCount > 0);
		}

		/// <summary>
		/// Configures the nine POS display columns with no row limit, then restores the saved
		/// column order and widths, falling back to the given defaults when nothing is stored.
		/// </summary>
		private void InitializePOS()
		{
			this.m_oPOSDisplay = new CPOSDisplay();
			this.m_oPOSDisplay.POSListView = this.lvwPOS;
			this.m_oPOSDisplay.MaxRows = 0;

			List<CPOSDisplay.EnumDisplayColumns> oColumns = new List<CPOSDisplay.EnumDisplayColumns> {CPOSDisplay.EnumDisplayColumns.eIdx,
                                                                                      CPOSDisplay.EnumDisplayColumns.eServerTime,
                                                                                      CPOSDisplay.EnumDisplayColumns.eReceiptNo,
                                                                                      CPOSDisplay.EnumDisplayColumns.eRegisterNum,
                                                                                      CPOSDisplay.EnumDisplayColumns.eCashier,
                                                                                      CPOSDisplay.EnumDisplayColumns.eValueChar,
                                                                                      CPOSDisplay.EnumDisplayColumns.eQuantity,
                                                                                      CPOSDisplay.EnumDisplayColumns.eItem,
                                                                                      CPOSDisplay.EnumDisplayColumns.eValueNum };
			this.m_oPOSDisplay.SetColumns(oColumns);

			CListViewSettings.LoadListViewColumnOrder(this.lvwPOS, Microsoft.Win32.Registry.CurrentUser, "SOFTWARE\\ZENLELIX Tech\\Vigil POS\\", "POSThumbnailColOrder", "10,8,7,5,6,4,1,2,3,9");
			CListViewSettings.LoadListViewColumnWidths(this.lvwPOS, Microsoft.Win32.Registry.CurrentUser, "SOFTWARE\\ZENLELIX Tech\\Vigil POS\\", "POSThumbnailColPositions", "840,1980,900,630,1440,1110,510,3825,780,705");
		}

		/// <summary>
		/// The page count is the ceiling of thumbnails ÷ (rows × cols); for example, 25 thumbnails
		/// on a 3×4 grid gives floor(25/12) = 2, plus 1 for the remainder, so 3 pages. It resets to
		/// page 1 and calls RnPage_Change directly to render that page.
		/// </summary>
		private void InitPages()
		{
			var nPages = 0;

			if (this.listThumbInfos.Count != 0)
			{
				if (this.m_nRows != 0 && this.m_nCols != 0)
				{
					nPages = (int)Math.Floor((decimal)this.listThumbInfos.Count / (this.m_nRows * this.m_nCols));

					if (this.listThumbInfos.Count % (int)(this.m_nRows * this.m_nCols) > 0)
					{
						nPages++;
					}
				}

				this.rnPage.Visible = true;
				this.rnPage.NumRecords = nPages;
				this.rnPage.PageNum = 1;
				this.rnPage.Value = 1;
				RnPage_Change(this.rnPage, new System.EventArgs());
			}
			else
			{
				this.rnPage.Visible = false;
			}
		}

		/// <summary>
		/// Fills the POS list with records within PlaybackTimeFrame minutes either side of the
		/// given time. Only records for the given camera, and within the span of times shown on the
		/// current page, are kept. Two ParserSearch calls find the end record and then the start
		/// record; in descending order they come back swapped and are exchanged, so the loop always
		/// runs forward. Finally the list is cued to the given time.
		/// </summary>
		private void LoadPOSData(string sServerTime, int nCamera)
		{
			Dictionary<string, int> cCam = new Dictionary<string, int>();
			DateTime dtServerTime;

			this.Cursor = Cursors.WaitCursor;

			bool bDescending = !this.m_bAscending;

			ScreenLocked = true;
			this.lvwPOS.Items.Clear();
			DateTime dtFirst, dtLast;
			if (DateTime.TryParse(sServerTime, out dtServerTime))
			{
				// dtMin starts at the current time and dtMax at DateTime.MinValue, so the two
				// loops narrow them to the earliest and latest visible thumbnail times.
				DateTime dtMin = DateTime.Now;
				DateTime dtMax = new DateTime();
				foreach (var c in GetVisibleThumbnails())
				{
					string curDate = c.ServerTime;
					if (DateTime.Parse(curDate) < dtMin)
					{
						dtMin = DateTime.Parse(curDate);
					}
				}

				foreach (var c in GetVisibleThumbnails())
				{
					string curDate = c.ServerTime;
					if (DateTime.Parse(curDate) > dtMax)
					{
						dtMax = DateTime.Parse(curDate);
					}
				}

				dtFirst = dtServerTime;
				dtFirst = dtFirst.AddMinutes((double) - m_oSettings.PlaybackTimeFrame);

				dtLast = dtServerTime;
				dtLast = dtLast.AddMinutes(m_oSettings.PlaybackTimeFrame);

				// Fetching Data
				CVPOS.ParserSearch(this.m_rsPOSData, "server_time", CGlobals.FormatDateTime(dtLast, true) + ".000", true, this.m_bAscending);

				int nRecordEnd = this.m_rsPOSData.CurrentRecord;
				CVPOS.ParserSearch(this.m_rsPOSData, "server_time", CGlobals.FormatDateTime(dtFirst, true) + ".000", true, this.m_bAscending);

				if (bDescending)
				{
					int nRecordTemp = this.m_rsPOSData.CurrentRecord;
					this.m_rsPOSData.CurrentRecord = nRecordEnd;
					nRecordEnd = nRecordTemp;
				}

				int i = this.m_rsPOSData.CurrentRecord;
				while (i <= nRecordEnd)
				{
					int nCameraNumber = this.GetCameraNumber(ref cCam, Vigil.Utils.NoneExceptionConvert.ToInt32WithDefault(this.m_rsPOSData.Field("register_num", ""), 0),
						Vigil.Utils.NoneExceptionConvert.ToInt32WithDefault(this.m_rsPOSData.Field("terminal_num", ""), 0));

					// The tenth value repeats the raw server time; LvwPOS_SelectedIndexChanged
					// reads it from sub-item 9 to match rows back to thumbnails.
					List<string> sValues = new List<string> {this.m_rsPOSData.Field("idx", ""),
					  this.m_rsPOSData.Field("server_time", "").Replace(".000", ""),
					  this.m_rsPOSData.Field("receipt_no", ""),
					  this.m_rsPOSData.Field("register_num", ""),
					  this.m_rsPOSData.Field("cashier", ""),
					  this.m_rsPOSData.Field("value_char", ""),
					  this.m_rsPOSData.Field("quantity", ""),
					  this.m_rsPOSData.Field("item", ""),
					  String.IsNullOrEmpty(this.m_rsPOSData.Field("value_num", ""))
						? string.Empty
						: m_oSettings.Server.DecimalToPOSCurrencyString(Vigil.Utils.NoneExceptionConvert.ToDecimalWithDefault(this.m_rsPOSData.Field("value_num", ""), System.Globalization.NumberFormatInfo.InvariantInfo, decimal.Zero))
						,
					  this.m_rsPOSData.Field("server_time", "").Replace(".000", ""),
					};

					if (DateTimeHelper.IsDate(this.m_rsPOSData.Field("server_time", "")))
					{
						if (dtFirst.Subtract(DateTime.Parse(this.m_rsPOSData.Field("server_time", "").Replace(".000", ""))).Seconds <= 0)
						{
							if (dtLast.Subtract(DateTime.Parse(this.m_rsPOSData.Field("server_time", "").Replace(".000", ""))).Seconds >= 0)
							{
								if (nCameraNumber == nCamera)
								{
									// Keeps only records whose time falls inside the visible
									// page's span, and reformats the displayed time (with
									// right-to-left handling) before adding the row.
									if (DateTime.Parse(sValues[1]) >= dtMin && DateTime.Parse(sValues[1]) <= dtMax)
									{
										sValues[1] = LanguagesHelper.RTL(CGlobals.FormatDateTime(sValues[1], false));
										m_oPOSDisplay.AddRecord(sValues, 0, false);
									}
								}
							}
						}

					}

					this.m_rsPOSData.MoveNext();
					i++;
				}

				m_oPOSDisplay.CuePOSItem(sServerTime, bDescending);
			}

			// Resize The Columns
			for (int i = 0; i < this.lvwPOS.Columns.Count - 1; i++)
			{
				this.lvwPOS.AutoResizeColumn(i, ColumnHeaderAutoResizeStyle.HeaderSize);
			}

			ScreenLocked = false;

			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Assumes every container child is a Thumbnail, since Cast throws otherwise; the visible
		/// ones are those on the current page.
		/// </summary>
		private List<Thumbnail> GetVisibleThumbnails()
		{
			return thumbnailsContainer.Controls.Cast<Thumbnail>().Where(c => c.Visible).ToList();
		}
        /// <summary>
        /// Refresh the thumbnails based on the current page
        /// </summary>
        private void RefreshThumbnails()
        {
            if (this.m_oFetcher != null)
            {
                var firstThumbnailIndex = this.FirstThumbnailIndex;
                var numThumbnailsInCurrentPage = 0;
                // Capped by the page capacity, the number of thumbnails and the number of
                // controls.
                var numberOfThumbnails = Math.Min(this.ThumbnailsInCurrentPage(), Math.Min(this.listThumbInfos.Count, this.thumbnailsContainer.Controls.Count));
                for (var index = 0; index < numberOfThumbnails; ++index)
                {
                    // Control index receives the time and camera of global thumbnail
                    // firstThumbnailIndex + index.
                    var thumbnailInfo = this.m_oFetcher.get_ThumbnailInfo(index + firstThumbnailIndex);
                    ((Thumbnail)this.thumbnailsContainer.Controls[index]).ServerTime = thumbnailInfo.bstrServerTime;
                    ((Thumbnail)this.thumbnailsContainer.Controls[index]).Camera = thumbnailInfo.nCamera;

                    ++numThumbnailsInCurrentPage;
                }
                // The fetcher and the controls get the same visible count, which keeps control i
                // aligned with fetcher index first + i.
                this.m_oFetcher.SetVisibleRange(firstThumbnailIndex, numThumbnailsInCurrentPage);
                this.SetVisibleRange(numThumbnailsInCurrentPage);
                this.m_oFetcher.Redraw(false, -1, 0);
            }
            // The selection returns to the first control on every refresh.
            ThumbnailSelect(0);
            this.ArrangeThumbnails();
        }

		/// <summary>
		/// Returns a full page except on the last page when the total does not divide evenly; for
		/// example, 25 thumbnails on a 3×4 grid leaves 25 % 12 = 1 on page 3.
		/// </summary>
		private int ThumbnailsInCurrentPage()
		{
			var mod = (int)this.udCols.Value * (int)this.udRows.Value;
			mod = m_nThumbCount % mod;
			int nNumThumbnailsInCurrentPage = (int)m_nRows * (int)m_nCols;
			if (this.rnPage.Value == this.rnPage.NumRecords && mod > 0)
			{
                nNumThumbnailsInCurrentPage = mod;
            }
			return nNumThumbnailsInCurrentPage;
		}

		/// <summary>
		/// Shows the first nCount controls. The rest are hidden and shrunk to their minimum size,
		/// so that ArrangeThumbnails only has to resize the visible ones.
		/// </summary>
		private void SetVisibleRange(int nCount)
		{
			// hide all of the thumb nail
			for (int i = 0; i < this.thumbnailsContainer.Controls.Count; i++)
			{
				if (this.thumbnailsContainer.Controls[i] is Thumbnail thumbnail)
				{
					if (i < nCount)
					{
						thumbnail.Visible = true;
					}
					else
					{
						thumbnail.Visible = false;
                        thumbnail.Size = thumbnail.MinimumSize;
                    }
				}
            }
        }

		/// <summary>
		/// Stops fetching and resets the fetcher's renderers, then rebinds them and resumes
		/// fetching before repopulating the page. This dereferences m_oFetcher, so a fetcher must
		/// already be set.
		/// </summary>
		private void RnPage_Change(Object eventSender, EventArgs eventArgs)
		{
			m_oFetcher.Fetching = false;
			m_oFetcher.ResetRender();

			InitializeRenderer();

			this.m_oFetcher.Fetching = true;

			this.RefreshThumbnails();
		}

        /// <summary>
        /// Opens a 600×450 viewer only when the selected thumbnail's fetcher state is connected.
        /// The index comes from the current selection, while the time comes from the sender.
        /// </summary>
        private void Thumbnail_DoubleClick(Object eventSender, EventArgs eventArgs)
        {
            // change mouse pointer
            System.Windows.Forms.Application.UseWaitCursor = true;

            var tuple = m_oFetcher.get_ThumbnailInfo((int)GetThumbnailIndex());
            if (tuple.eState == eThumbnailState.eThumbnailStateConnected)
            {
                var tn = eventSender as Thumbnail;

                var form = new frmVPOSThumbnail(this.m_oFetcher, (int)GetThumbnailIndex(), tn.ServerTime, 600, 450);
                form.Show();

            }

            // change mouse pointer
            System.Windows.Forms.Application.UseWaitCursor = false;

        }

		private void Thumbnail_Click(object sender,  EventArgs eventArgs)
		{

            var tn = sender as Thumbnail;

            // Converts the clicked control into its position in the container, which is its
            // page-local index.
            int nIndex = this.thumbnailsContainer.Controls.IndexOf(tn);

            ThumbnailSelect(nIndex);

		}

		/// <summary>
		/// Among the renderer-bound controls, marks only the one at nIndex as selected and records
		/// it. If the POS list is expanded, the list is reloaded for that thumbnail. An index
		/// outside the range deselects every control and leaves m_nSelectedThumbnail unchanged.
		/// </summary>
		private void ThumbnailSelect(int nIndex)
		{

			for (int i = 0; i < m_nMaxAvailableThumbnailControls; i++)
			{
				// select it

				if (nIndex == i)
				{
					this.m_nSelectedThumbnail = i;
					if (!this.m_fraReportCollapsed)
					{
						LoadPOSData(((Thumbnail)this.thumbnailsContainer.Controls[i]).ServerTime, this.m_oFetcher.get_ThumbnailInfo((int)GetThumbnailIndex()).nCamera);
					}

					((Thumbnail)this.thumbnailsContainer.Controls[i]).Selected = true;
				}
				else
				{
					((Thumbnail)this.thumbnailsContainer.Controls[i]).Selected = false;
				}
			}
		}

		/// <summary>
		/// Splits the width into m_nCols cells, with THUMBNAIL_PADDING before, between and after
		/// them, and keeps a 352:240 aspect. For example, 900 px with 4 columns gives (900-25)/4 =
		/// 218.75, truncated to 218 wide, and 218×240/352 = 148 high. When m_nCols is 0 the outputs
		/// are left unchanged.
		/// </summary>
		private void TryPicThumbnailSize(int nSPWidth, ref int nThumbWidth, ref int nThumbHeight)
		{
			if (this.m_nCols != 0)
			{
				nThumbWidth = (int)((nSPWidth - (this.m_nCols + 1) * THUMBNAIL_PADDING) / this.m_nCols);
				const int THUMBNAIL_WIDTH = 352;
				const int THUMBNAIL_HEIGHT = 240;
				nThumbHeight = nThumbWidth * THUMBNAIL_HEIGHT / THUMBNAIL_WIDTH;
			}
		}

		/// <summary>
		/// Ignored until the constructor finishes; after that it stores the new column count and
		/// rebuilds paging from page 1.
		/// </summary>
		private void UdCols_ValueChanged(System.Object sender, System.EventArgs e)
		{
			if (this.m_loaded)
			{
				this.m_nCols = this.udCols.Value;
				this.InitPages();
			}
		}

		/// <summary>
		/// Ignored until the constructor finishes; after that it stores the new row count and
		/// rebuilds paging from page 1.
		/// </summary>
		private void UdRows_ValueChanged(object sender, System.EventArgs e)
		{
			if (this.m_loaded)
			{
				this.m_nRows = this.udRows.Value;
				this.InitPages();
			}
		}
		/// <summary>
		/// Requires the ReviewRecordings permission; without it the form shows a warning and
		/// closes. When Display supplied no fetcher, one is built from the parser records, and the
		/// first page's entries from listThumbInfos are added to it a second time. Initialize then
		/// binds the renderers and starts rendering.
		/// </summary>
		void FrmVPOSThumbnailBrowser_Shown(object sender, EventArgs e)
		{
			this.BringToFront();

            //change mouse pointer
            System.Windows.Forms.Application.UseWaitCursor = true;

            if (m_oSettings.Server.HasPermission(Security.SecurityUserPrivilege.ReviewRecordings))
            {
                if (null == m_fetcher)
                {
                    m_fetcher = GeneratePosThumbRecord();

                    for (int nCount = 0; nCount < (int)Math.Min((int)(this.m_nRows * this.m_nCols), this.maxThumbnailControls); ++nCount)
                    {
                        if (nCount >= this.listThumbInfos.Count)
                        {
                            break;
                        }

                        m_fetcher.AddThumbInfo(this.listThumbInfos[nCount].Item1, this.listThumbInfos[nCount].Item2,
                            this.listThumbInfos[nCount].Item3, false);
                    }
                }

                this.Initialize(m_fetcher);
            }
            else
			{

				VigilMessageBox.Show(Languages.GetLanString("IDS_NO_PLAYBACK_PERM"), Languages.GetLanString("IDS_WSAEACCES").Replace(".", ""),
					 MessageBoxButtons.OK, MessageBoxIcon.Warning);
				this.Close();

			}

			//change mouse pointer
			System.Windows.Forms.Application.UseWaitCursor = false;
		}
		/// <summary>
		/// The size controls are hidden at a form width of 805 px or less, and the thumbnails are
		/// resized to the new width.
		/// </summary>
		private void FrmVPOSThumbnailBrowser_SizeChanged(System.Object sender, System.EventArgs e)
		{
			this.fraSize.Visible = this.Width > 805;
			this.ArrangeThumbnails();
		}

		/// <summary>
		/// Marks each visible thumbnail as selected when its time equals the raw time in sub-item 9
		/// of the selected row, and clears the rest. In right-to-left mode, the first character of
		/// that text is dropped and the remainder is cut to the length of the thumbnail's time
		/// string before parsing. A failed parse leaves DateTime.MinValue.
		/// </summary>
		private void LvwPOS_SelectedIndexChanged(object sender, EventArgs e)
		{
			ListViewItem selected = null;
			if (lvwPOS.SelectedItems.Count > 0)
			{
				selected = lvwPOS.SelectedItems[0];
			}
			if (selected != null)
			{
				for (int i = 0; i < GetVisibleThumbnails().Count; i++)
				{
					var cVis = GetVisibleThumbnails()[i];
          DateTime curLvItem;

          if (Vigil.Gui.RightToLeftProvider.IsRightToLeft)
          {
            char[] arrayA = selected.SubItems[9].Text.ToCharArray();
            char[] arrayB = new char[cVis.ServerTime.ToCharArray().Count()];

            for(int f = 0; f + 1 < arrayA.Length; f++)
            {
              if (f < arrayB.Length)
              {
                arrayB[f] = arrayA[f+1];
              }
            }

            StringBuilder bld = new StringBuilder();
            foreach (char c in arrayB)
            {
              bld.Append(c);
            }

                        DateTime.TryParse(bld.ToString(), out curLvItem);
          } 
          else
          {
                        DateTime.TryParse(selected.SubItems[9].Text, out curLvItem);
          }

          if (DateTime.Parse(cVis.ServerTime) == curLvItem)
          {
            cVis.Selected = true;
          }
					else
					{
						cVis.Selected = false;
					}

					
				}
			}
		}
	}

}
