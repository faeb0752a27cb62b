/*
 * Two WinForms pieces: a modal progress dialog that tracks a thumbnail fetcher's filter pass and
 * lets the user cancel it, and a thumbnail control that hosts a DirectDraw renderer on its inner
 * panel under a caption showing the server time. The dialog refreshes from UpdateStatus calls and
 * from window message 5, reading the fetcher's current record and thumbnail count each time.
 * Cancelling calls CancelVAFilter on the fetcher, sets the flag that Cancelled reports, and hides
 * the form. The control raises its own Click and DoubleClick for clicks on its panel and caption,
 * and raises Redraw whenever the panel paints.
 */
using libLanguages = Vigil.Localization.Languages;
using oThumbnailFetcher = ATLPOSREPORTINGLib.ThumbnailFetcher;
using vigilCommon = VIGILClient.VIGILCom.VigilCommon;
using Vigil.Gui.Forms;

namespace VIGILClient.VPOS.UI {
	internal class frmVPOSVAFilterStatus : FormVigilBase {
		private oThumbnailFetcher m_oThumbnailFetcher;
		private bool m_bCancelled;
		public bool HideThumbnailCount;
		public System.Windows.Forms.Button cmdCancel;
		public Vigil.Gui.Controls.VigilProgressBar pb;
		public System.Windows.Forms.Label lblStatus;

		public frmVPOSVAFilterStatus() {
			InitializeComponent();
			m_bCancelled = false;
			InitializeVigilForm(false, 120);
		}

		/// <summary>
		/// The fetcher and the bar maximum are set before ShowDialog so that refreshes during the
		/// modal loop have a range to work against. ShowDialog blocks until the form is closed or
		/// hidden, so the final DisplayStatus runs only after that.
		/// </summary>
		internal void Display(oThumbnailFetcher oFetcher, int nTotalRecords) {
			m_oThumbnailFetcher = oFetcher;
			pb.Maximum = nTotalRecords;
			ShowDialog();
			DisplayStatus();
		}

		private void FrmVPOSVAFilterStatus_FormClosing(object eventSender, System.Windows.Forms.FormClosingEventArgs eventArgs) {
			// Closes by the user, by Windows shutdown or by Task Manager go through the cancel
			// handler so the fetcher's filter is stopped.
			if (eventArgs.CloseReason == System.Windows.Forms.CloseReason.UserClosing || 
				eventArgs.CloseReason == System.Windows.Forms.CloseReason.WindowsShutDown ||
				eventArgs.CloseReason == System.Windows.Forms.CloseReason.TaskManagerClosing)
				CmdCancel_Click(cmdCancel, new System.EventArgs());
		}

		private void FrmVPOSVAFilterStatus_Closed(object eventSender, System.EventArgs eventArgs) {
			// Clearing the reference makes any later DisplayStatus or cancel skip the fetcher.
			m_oThumbnailFetcher = null!;
			Close();
		}

		private void CmdCancel_Click(object eventSender, System.EventArgs eventArgs) {
			// The fetcher can be unset if cancel fires before Display or after the form has
			// closed.
			if (m_oThumbnailFetcher != null) {
				m_oThumbnailFetcher.CancelVAFilter();
			}
			m_bCancelled = true;
			// Hiding a modal form ends ShowDialog, returning control to Display.
			Visible = false;
		}

		public bool Cancelled {
			get {
				return m_bCancelled;
			}
		}

		protected override void LoadResourceStrings() {
			Text = libLanguages.GetLanString("IDS_VA_FILTER_PROGRESS", false);
			cmdCancel.Text = libLanguages.GetLanString("IDS_CANCEL", false);
		}

		private void DisplayStatus() {
			if (m_oThumbnailFetcher != null) {
				// Adding one turns the fetcher's current record into a count of records processed,
				// so record 4 gives 5.
				int nProcessed = m_oThumbnailFetcher.CurrentMetaRecord + 1;

				// A count of zero or less, or one that reaches the maximum, ends the pass. With a
				// maximum of 100, record 99 gives 100 and closes the form, while record 98 shows
				// "99 of 100".
				if (nProcessed <= 0 || nProcessed >= pb.Maximum) {
					m_oThumbnailFetcher.CancelVAFilter();
					Close();
					return;
				}

				lblStatus.Text = libLanguages.GetLanString("IDS_PROCESSING", false) + " " + nProcessed.ToString() + " " + libLanguages.GetLanString("IDS_OF", false) + " " + pb.Maximum.ToString() + (HideThumbnailCount ? "" : (", " + m_oThumbnailFetcher.ThumbnailCount.ToString() + " " + libLanguages.GetLanString("IDS_THUMBNAIL", false)));
				// Because of the check above, the bar value stays between 1 and Maximum minus 1.
				pb.Value = nProcessed;
			}
		}

		public void UpdateStatus(oThumbnailFetcher oFetcher, int nTotalRecords) {
			m_oThumbnailFetcher = oFetcher;
			pb.Maximum = nTotalRecords;
			DisplayStatus();
		}

		protected override void WndProc(ref System.Windows.Forms.Message m) {
			// Message 5 triggers a status refresh before normal handling.
			if (m.Msg == 5) {
				DisplayStatus();
			}

			base.WndProc(ref m);
		}

		protected override void LoadResourceIcons() {
			Icon = Vigil.Theme.VigilThemeManager.LoadResourceIcon(Icon, "my_footage_ico");
		}

		[System.Diagnostics.DebuggerStepThrough]
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmVPOSVAFilterStatus));
			cmdCancel = new System.Windows.Forms.Button();
			pb = new Vigil.Gui.Controls.VigilProgressBar();
			lblStatus = new System.Windows.Forms.Label();
			SuspendLayout();
			// 
			// cmdCancel
			// 
			cmdCancel.BackColor = System.Drawing.SystemColors.Control;
			cmdCancel.Cursor = System.Windows.Forms.Cursors.Arrow;
			cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			cmdCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			cmdCancel.ForeColor = System.Drawing.SystemColors.ControlText;
			cmdCancel.Location = new System.Drawing.Point(114, 64);
			cmdCancel.Name = "cmdCancel";
			cmdCancel.RightToLeft = System.Windows.Forms.RightToLeft.No;
			cmdCancel.Size = new System.Drawing.Size(84, 23);
			cmdCancel.TabIndex = 2;
			cmdCancel.Text = "Cancel";
			cmdCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
			cmdCancel.UseVisualStyleBackColor = false;
			cmdCancel.Click += new System.EventHandler(CmdCancel_Click);
			// 
			// pb
			// 
			pb.Location = new System.Drawing.Point(8, 8);
			pb.Name = "pb";
			pb.Size = new System.Drawing.Size(297, 25);
			pb.TabIndex = 0;
			// 
			// lblStatus
			// 
			lblStatus.BackColor = System.Drawing.SystemColors.Control;
			lblStatus.Cursor = System.Windows.Forms.Cursors.Default;
			lblStatus.FlatStyle = System.Windows.Forms.FlatStyle.System;
			lblStatus.ForeColor = System.Drawing.SystemColors.ControlText;
			lblStatus.Location = new System.Drawing.Point(8, 40);
			lblStatus.Name = "lblStatus";
			lblStatus.RightToLeft = System.Windows.Forms.RightToLeft.No;
			lblStatus.Size = new System.Drawing.Size(297, 17);
			lblStatus.TabIndex = 1;
			lblStatus.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// frmVPOSVAFilterStatus
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			BackColor = System.Drawing.SystemColors.Control;
			CancelButton = cmdCancel;
			ClientSize = new System.Drawing.Size(312, 98);
			Controls.Add(cmdCancel);
			Controls.Add(pb);
			Controls.Add(lblStatus);
			Cursor = System.Windows.Forms.Cursors.Default;
			Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			Location = new System.Drawing.Point(3, 22);
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "frmVPOSVAFilterStatus";
			RightToLeft = System.Windows.Forms.RightToLeft.No;
			ShowInTaskbar = false;
			StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			Text = "_VA Filter Progress";
			Closed += new System.EventHandler(FrmVPOSVAFilterStatus_Closed);
			FormClosing += new System.Windows.Forms.FormClosingEventHandler(FrmVPOSVAFilterStatus_FormClosing);
			ResumeLayout(false);
		}
	}

	public class Thumbnail : System.Windows.Forms.UserControl {
		private string m_sServerTime;
		private bool _selected = false;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel msk;
		private System.Windows.Forms.Label lbl;
		/// <summary>
		/// The 5-pixel control padding leaves this back colour visible as a border around the
		/// panel. Selected switches the border to the second colour.
		/// </summary>
		private readonly System.Drawing.Color NORMAL_BACK_COLOR = System.Drawing.Color.FromArgb(63, 65, 74);
		private readonly System.Drawing.Color SELECTED_BACK_COLOR = System.Drawing.Color.FromArgb(255, 128, 128);

		public event System.EventHandler Redraw;

		public Thumbnail() {
			InitializeComponent();
			BackColor = NORMAL_BACK_COLOR;
			lbl.BackColor = System.Drawing.Color.FromArgb(230, 228, 228);

			// create a DirectX renderer
			Renderer = new ATLDIRECTDRAWRENDERERLib.RendererClass();

			// initialize the renderer with the window in which to draw the layers
			(Renderer).Initialize((long)msk.Handle.ToInt32(), true);

			// Two user textures are created on the renderer: one of 1 by 1 and one of 88 by 60,
			// with different flags.
			VideoLayer = (Renderer).CreateUserTexture(1, 1, false);

			VideoSrcLayer = (Renderer).CreateUserTexture(88, 60, true);
		}

		/// <summary>
		/// The finalizer releases the COM renderer if Dispose did not already do so.
		/// </summary>
		~Thumbnail() {
			// release the com object so its resources are freed
			if (Renderer != null) {
				System.Runtime.InteropServices.Marshal.ReleaseComObject(Renderer);
				Renderer = null;
			}
		}

		public bool Selected {
			get {
				return _selected;
			}
			set {
				_selected = value;
				BackColor = _selected ? SELECTED_BACK_COLOR : NORMAL_BACK_COLOR;
			}
		}

		public string ServerTime {
			get {
				return m_sServerTime;
			}
			set {
				System.DateTime d;

				m_sServerTime = value;

				// A value that cannot be parsed is still stored, but the caption is emptied. A
				// parsed value is formatted, and the caption height is set to the measured text
				// height.
				if (System.DateTime.TryParse(m_sServerTime, out d)) {
					lbl.Text = vigilCommon.CGlobals.FormatDateTime(d, false);

					using (System.Drawing.Graphics g = lbl.CreateGraphics()) {
						lbl.Height = (int)g.MeasureString(lbl.Text, lbl.Font).Height;
					}
				} else {
					lbl.Text = string.Empty;
				}
			}
		}

		public int Camera { get; set; }

		public System.Windows.Forms.Panel Mask {
			get {
				return msk;
			}
		}

		public ATLDIRECTDRAWRENDERERLib.Renderer Renderer { get; set; }

		[System.ComponentModel.Browsable(true)]
		public int VideoLayer { get; set; }

		[System.ComponentModel.Browsable(true)]
		public int VideoSrcLayer { get; set; }

		private void Msk_DblClick(object sender, System.EventArgs e) {
			OnDoubleClick(e);
		}

		private void Lbl_DoubleClick(object sender, System.EventArgs e) {
			OnDoubleClick(e);
		}

		private void Msk_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
			OnClick(e);
		}


		private void Lbl_Click(object sender, System.EventArgs e) {
			OnClick(e);
		}

		private void LblCover_Click(object sender, System.EventArgs e) {
			OnClick(e);
		}

		private void Msk_Click(object sender, System.EventArgs e) {
			OnClick(e);
		}

		private void Msk_Paint(object sender, System.Windows.Forms.PaintEventArgs e) {
			// Each repaint of the panel raises Redraw so the owner can draw into the renderer
			// again.
			OnRedraw(new System.EventArgs());
		}

		protected void OnRedraw(System.EventArgs e) {
			Redraw?.Invoke(this, e);
		}

		protected override void Dispose(bool disposing) {
			if (disposing) {
				components?.Dispose();
				if (Renderer != null) {
					// Setting the renderer to null after release keeps the finalizer from
					// releasing it a second time.
					System.Runtime.InteropServices.Marshal.ReleaseComObject(Renderer);
					Renderer = null;
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			msk = new System.Windows.Forms.Panel();
			lbl = new System.Windows.Forms.Label();
			SuspendLayout();
			// 
			// msk
			// 
			msk.BackColor = System.Drawing.Color.Black;
			msk.Dock = System.Windows.Forms.DockStyle.Fill;
			msk.Location = new System.Drawing.Point(5, 5);
			msk.Margin = new System.Windows.Forms.Padding(0);
			msk.Name = "msk";
			msk.Size = new System.Drawing.Size(138, 127);
			msk.TabIndex = 0;
			msk.Click += new System.EventHandler(Msk_Click);
			msk.Paint += new System.Windows.Forms.PaintEventHandler(Msk_Paint);
			msk.DoubleClick += new System.EventHandler(Msk_DblClick);
			// 
			// lbl
			// 
			lbl.Dock = System.Windows.Forms.DockStyle.Bottom;
			lbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
			lbl.Location = new System.Drawing.Point(5, 132);
			lbl.Name = "lbl";
			lbl.Size = new System.Drawing.Size(138, 13);
			lbl.TabIndex = 1;
			lbl.Text = "Thumbnail Caption";
			lbl.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			lbl.Click += new System.EventHandler(Lbl_Click);
			lbl.DoubleClick += new System.EventHandler(Lbl_DoubleClick);
			// 
			// Thumbnail
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			Controls.Add(msk);
			Controls.Add(lbl);
			Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
			Name = "Thumbnail";
			Padding = new System.Windows.Forms.Padding(5);
			Size = new System.Drawing.Size(148, 150);
			ResumeLayout(false);
		}
	}
}
