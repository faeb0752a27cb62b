/*
 * Runs a settings export or import in a modal dialog, with the work on a background worker.
 * TransferWindow records the direction, sets the title and status, and shows the form. The form's
 * Load event starts the worker, and TransferHandler then shows a save or open dialog on the UI
 * thread and runs CSettingsTransfer.Export or Import. It records the success and cancel flags
 * before closing the form. Progress events from the transfer update the label and bar through
 * Invoke, and closing the form asks the transfer to cancel. The caller reads m_bSuccess and
 * Cancelled after ShowDialog returns.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VIGILClient.MainUI;
using Vigil.General;
using Vigil.Gui;
using Vigil.Gui.Controls;
using Vigil.Localization;
using Vigil.Utils;

namespace VIGILClient.VIGILCom.VigilCommon
{
	internal class frmSettingsTransfer : Vigil.Gui.Forms.FormVigilBase
	{

		//- DTS7749
		private const string FILE_FILTER = "Settings Files (*.xml)|*.xml|All Files (*.*)|*.*";
		private CSettingsTransfer _m_oTransfer;
		private bool m_bExporting;
		private bool m_bSuccess;
        private bool bExportSiteMap = false;

		public Button cmdCancel;
		public VigilProgressBar pb;
		public OpenFileDialog dlgOpen;
		public SaveFileDialog dlgSave;
		public Label lblStatus;
		private TableLayoutPanel tableLayoutPanel1;
		private BackgroundWorker backgroundWorker1;

        public frmSettingsTransfer()
		{
			InitializeComponent();
            this.InitializeVigilForm(false, 120);
			this.InitializeVigilForm(false, 120);
		}

		/// <summary>
		/// The setter moves the Progress subscription to the new transfer object, so the form only
		/// hears from the current one; assigning null detaches the handler.
		/// </summary>
		private CSettingsTransfer OTransfer
		{
			get { return _m_oTransfer; }
			set {
				if ((_m_oTransfer != value)) {
					if ((_m_oTransfer != null)) {
						OTransfer.Progress -= OTransfer_Progress;
					}
					_m_oTransfer = value;
					if ((_m_oTransfer != null)) {
						OTransfer.Progress += OTransfer_Progress;
					}
				}
			}
		}

		/// <summary>
		/// Blocks until the form closes and returns the flag TransferHandler set, which is also
		/// true when the user dismisses the file dialog, so callers check Cancelled to tell that
		/// case apart.
		/// </summary>
		public bool TransferWindow(bool bExporting, bool exportSiteMap, MDIForm1 fOwner = null)
		{
			this.Cursor = Cursors.AppStarting;

			m_bExporting = bExporting;
            bExportSiteMap = exportSiteMap;
			// Both flags are reset before showing, so results from an earlier run of this instance
			// do not carry over.
			m_bSuccess = false;
			this.Cancelled = false;

			this.Text = bExporting ? Languages.GetLanString("IDS_EXPORTING", false) : Languages.GetLanString("IDS_IMPORTING", false);
			this.Text = LanguagesHelper.AppendEllipses(this.Text);
			this.Status = this.Text;

			this.ShowDialog(fOwner);

			this.Cursor = Cursors.Default;
			return m_bSuccess;
		}

        //- DTS9329 - cancelled
        public bool Cancelled { get; private set; }

		private string Status
		{
			set { lblStatus.Text = value; }
		}
		private void CmdCancel_Click(object eventSender, EventArgs eventArgs)
		{
			// The null check covers clicks before TransferHandler creates the transfer or after it
			// clears it.
			OTransfer?.Cancel();
		}

		private void FrmSettingsTransfer_Load(object eventSender, EventArgs eventArgs)
		{
            backgroundWorker1.RunWorkerAsync();
		}

		protected override void LoadResourceStrings()
		{
			cmdCancel.Text = Languages.GetLanString("IDS_CANCEL", false);
		}

		/// <summary>
		/// Stops a running transfer when the form is closed by any route, including the Cancel
		/// button, which is also the form's CancelButton. The form stays open until the worker has
		/// ended the transfer, and TransferHandler then closes it.
		/// </summary>
		private void FrmSettingsTransfer_FormClosing(object eventSender, FormClosingEventArgs eventArgs)
		{
			if ((OTransfer != null)) {
				OTransfer.Cancel();
				// While the worker runs, the close is refused. TransferHandler's own Close comes
				// after OTransfer is set to null, so it skips this block and goes through.
				eventArgs.Cancel = backgroundWorker1.IsBusy;
			}
		}

		private void OTransfer_Progress(string sFileName, int nFileIndex)
		{
			// The transfer raises this on the worker thread, so the update is marshalled to the UI thread.
			if (this.InvokeRequired) {
				this.Invoke(new CSettingsTransfer.ProgressHandler(OTransfer_Progress), new object[] { sFileName, nFileIndex });
				return;
			}
			Status = sFileName;
			// Maximum is re-read on each event from the transfer's FileCount. The index is shown
			// one-based: index 2 of 5 files shows 3, and Min keeps index 5 of 5 at 5 rather than
			// 6.
			pb.Maximum = OTransfer.FileCount;
			pb.Value = Math.Min(pb.Maximum, (nFileIndex + 1));
		}

        private void TransferHandler()
        {
            // This runs on the worker thread, so control updates and the file dialogs go through
            // Invoke.
            this.Invoke((MethodInvoker)(() => { pb.Value = pb.Minimum; }));

            //- DTS7749
            dlgOpen.DefaultExt = ".xml";
            dlgSave.DefaultExt = ".xml";
            dlgOpen.Filter = FILE_FILTER;
            dlgSave.Filter = FILE_FILTER;
            dlgOpen.FileName = "";
            dlgSave.FileName = "";
            // On Vista or newer, both dialogs start in the user's Documents folder; otherwise they
            // keep their default start folder.
            if (WindowsVersion.IsWinVistaOrNewer) {
                dlgOpen.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
                dlgSave.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
            }

            OTransfer = new CSettingsTransfer();

            //- DTS9329 - cancelled
            bool bCancelled = false;

            if (m_bExporting) {
                //- DTS3884
                dlgSave.Title = Languages.GetLanString("IDS_EXPORTINGTO", false).Trim();
                dlgSave.Title = LanguagesHelper.AppendEllipses(dlgSave.Title);
                // Dismissing the dialog counts as success with bCancelled set, so the caller gets
                // true and Cancelled true, and no transfer runs.
                if ((DialogResult)this.Invoke((Func<DialogResult>)(() => dlgSave.ShowDialog())) == DialogResult.Cancel) {
                    bCancelled = true;
                    m_bSuccess = true;
                }
                else {
                    m_bSuccess = OTransfer.Export((dlgSave.FileName), bExportSiteMap);
                }
            }
            else {
                //- DTS3884
                dlgOpen.Title = Languages.GetLanString("IDS_IMPORTINGFROM", false).Trim();
                dlgOpen.Title = LanguagesHelper.AppendEllipses(dlgOpen.Title);
                if ((DialogResult)this.Invoke((Func<DialogResult>)(() => dlgOpen.ShowDialog())) == DialogResult.Cancel) {
                    bCancelled = true;
                    m_bSuccess = true;
                }
                else {
                    m_bSuccess = OTransfer.Import((dlgOpen.FileName));
                }
            }

            //- DTS9329
            Cancelled = bCancelled || OTransfer.Cancelled;
            // Clearing the transfer detaches the progress handler and lets FormClosing allow the
            // Close below.
            OTransfer = null;
            this.Invoke((MethodInvoker)(() => { this.Close(); }));
        }

        private void BackgroundWorker1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // DoWork runs off the UI thread, so the transfer runs here and the window stays
            // responsive; TransferHandler marshals the file dialogs and control updates back to
            // the UI thread.
            TransferHandler();
        }

        /// <summary>
        /// If TransferHandler throws, it never reaches its own Close, so this handler reports
        /// e.Error and closes the form.
        /// </summary>
        private void BackgroundWorker1_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled) {
                VigilMessageBox.Show("Operation was canceled", "", MessageBoxButtons.OKCancel, MessageBoxIcon.None);
            }
            else if (e.Error != null) {
                VigilMessageBox.Show(string.Format("An error occurred: {0}", e.Error.Message), "", MessageBoxButtons.OKCancel, MessageBoxIcon.None);
            }
            this.Close();
        }

		[System.Diagnostics.DebuggerStepThrough]
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(frmSettingsTransfer));
			cmdCancel = new Button();
			pb = new VigilProgressBar();
			dlgOpen = new OpenFileDialog();
			dlgSave = new SaveFileDialog();
			lblStatus = new Label();
			tableLayoutPanel1 = new TableLayoutPanel();
			backgroundWorker1 = new BackgroundWorker();
			tableLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			//
			// cmdCancel
			//
			cmdCancel.Anchor = AnchorStyles.None;
			cmdCancel.AutoSize = true;
			cmdCancel.BackColor = SystemColors.Control;
			cmdCancel.Cursor = Cursors.Default;
			cmdCancel.DialogResult = DialogResult.Cancel;
			cmdCancel.FlatStyle = FlatStyle.System;
			cmdCancel.ForeColor = SystemColors.ControlText;
			cmdCancel.Location = new Point(113, 57);
			cmdCancel.Name = "cmdCancel";
			cmdCancel.RightToLeft = RightToLeft.No;
			cmdCancel.Size = new Size(80, 24);
			cmdCancel.TabIndex = 2;
			cmdCancel.Text = "Cancel";
			cmdCancel.TextImageRelation = TextImageRelation.Overlay;
			cmdCancel.UseVisualStyleBackColor = false;
			cmdCancel.Click += new EventHandler(CmdCancel_Click);
			//
			// pb
			//
			pb.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			pb.Location = new Point(7, 30);
			pb.Margin = new Padding(7, 3, 7, 3);
			pb.Name = "pb";
			pb.Size = new Size(292, 21);
			pb.TabIndex = 1;
			//
			// lblStatus
			//
			lblStatus.AutoSize = true;
			lblStatus.BackColor = SystemColors.Control;
			lblStatus.Cursor = Cursors.Default;
			lblStatus.FlatStyle = FlatStyle.System;
			lblStatus.ForeColor = SystemColors.ControlText;
			lblStatus.Location = new Point(7, 7);
			lblStatus.Margin = new Padding(7);
			lblStatus.Name = "lblStatus";
			lblStatus.RightToLeft = RightToLeft.No;
			lblStatus.Size = new Size(0, 13);
			lblStatus.TabIndex = 0;
			//
			// tableLayoutPanel1
			//
			tableLayoutPanel1.AutoSize = true;
			tableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			tableLayoutPanel1.ColumnCount = 1;
			tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			tableLayoutPanel1.Controls.Add(lblStatus, 0, 0);
			tableLayoutPanel1.Controls.Add(pb, 0, 1);
			tableLayoutPanel1.Controls.Add(cmdCancel, 0, 2);
			tableLayoutPanel1.Dock = DockStyle.Fill;
			tableLayoutPanel1.Location = new Point(0, 0);
			tableLayoutPanel1.Name = "tableLayoutPanel1";
			tableLayoutPanel1.RowCount = 3;
			tableLayoutPanel1.RowStyles.Add(new RowStyle());
			tableLayoutPanel1.RowStyles.Add(new RowStyle());
			tableLayoutPanel1.RowStyles.Add(new RowStyle());
			tableLayoutPanel1.Size = new Size(306, 81);
			tableLayoutPanel1.TabIndex = 3;
			//
			// backgroundWorker1
			//
			backgroundWorker1.DoWork += new DoWorkEventHandler(BackgroundWorker1_DoWork);
			backgroundWorker1.RunWorkerCompleted += new RunWorkerCompletedEventHandler(BackgroundWorker1_RunWorkerCompleted);
			//
			// frmSettingsTransfer
			//
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.AutoSize = true;
			this.BackColor = SystemColors.Control;
			this.CancelButton = cmdCancel;
			this.ClientSize = new Size(306, 81);
			this.Controls.Add(tableLayoutPanel1);
			this.Cursor = Cursors.Default;
			this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
			this.Location = new Point(3, 22);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmSettingsTransfer";
			this.RightToLeft = RightToLeft.No;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.FormClosing += new FormClosingEventHandler(FrmSettingsTransfer_FormClosing);
			this.Load += new EventHandler(FrmSettingsTransfer_Load);
			tableLayoutPanel1.ResumeLayout(false);
			tableLayoutPanel1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
    }
}
