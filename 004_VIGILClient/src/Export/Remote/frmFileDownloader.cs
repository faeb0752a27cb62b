/*
 * Runs one remote file download at a time through a COM file downloader that posts its status as
 * window messages to this form's handle, and copies finished files onward on a worker thread.
 * Download resets the per-file state and starts the transfer. WndProc turns the posted messages
 * into the Export events on the UI thread and sets IsSucceeded or IsCancelled. A copy is polled
 * rather than evented: InitDownloadParams clears the copy state, and the worker sets CopyProgress,
 * then IsCopySuccess, then IsCopyFinished. The Cancel button raises one flag that a download and a
 * running copy both check, and a close by the user only hides the window.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Windows.Forms;
using ATLCANNEDFEEDCLIENTLib;
using Vigil.Gui.Controls;
using Vigil.Gui.Forms;
using Vigil.Localization;
using Vigil.Log;
using VIGILClient.VIGILCom.Common;
using VIGILClient.VIGILCom.Helpers;
using VIGILClient.VIGILCom.VigilCommon;

namespace VIGILClient.Export.Remote
{
    /// <summary>
    /// Downloads one file of the remote exports browser at a time from the recorder (the canned
    /// feed library's file downloader, which reports to this window's handle), and copies
    /// downloaded files to a folder, showing the progress of either.
    /// </summary>
    public class frmFileDownloader : FormVigilBase
    {
        private static readonly ILogger _myLogger = LogService.GetLogger(typeof(frmFileDownloader));

        public delegate void ExportStartedEventHandler();

        public delegate void ExportProgressChangedEventHandler(int progress);

        public delegate void ExportFinishedEventHandler();

        public delegate void ExportStatusReportEventHandler(string message);

        public event ExportStartedEventHandler ExportStartedEvent;

        public event ExportProgressChangedEventHandler ExportProgressChangedEvent;

        public event ExportFinishedEventHandler ExportingFinishedEvent;

        public event ExportStatusReportEventHandler ExportStatusMessageEvent;

        private FileDownloader _downloader;
        /// <summary>
        /// Shared by download and copy, and volatile because the Cancel click sets it on the UI
        /// thread while the copy worker reads it between chunks.
        /// </summary>
        private volatile bool _isCancelled;
        /// <summary>
        /// Written by the copy worker and read by whoever polls IsCopyFinished, so it is volatile
        /// like the progress below.
        /// </summary>
        private volatile bool _isCopyFinished;
        private volatile int _copyProgress;

        public frmFileDownloader()
        {
            InitializeComponent();
            InitializeVigilForm(false, 120);
        }

        /// <summary>The destinations the file being downloaded goes to afterwards.</summary>
        public List<string> DestPathes { get; set; }

        public string RemotePath { get; private set; }

        public string LocalPath { get; private set; }

        public bool IsSucceeded { get; private set; }

        public bool IsCancelled => _isCancelled;

        public bool IsCopyFinished => _isCopyFinished;

        public bool IsCopySuccess { get; private set; }

        /// <summary>The percentage of the file being copied.</summary>
        public int CopyProgress => _copyProgress;

        protected override void LoadResourceStrings()
        {
            base.LoadResourceStrings();
            Text = Languages.GetLanString("IDS_DOWNLOADING");
            btnHide.Text = Languages.GetLanString("IDS_HIDE");
            btnCancel.Text = Languages.GetLanString("IDS_CANCEL");
        }

        /// <summary>
        /// Starts the download of remotePath into localPath; its end is reported by
        /// ExportingFinishedEvent (IsSucceeded, IsCancelled).
        /// </summary>
        public void Download(CServer server, string remotePath, string localPath, bool preserveExistingFile, int fileNumber, int totalFiles, bool isWindowVisible)
        {
            // One window and one downloader serve every file of the download, so the previous
            // file's result and cancel state are cleared here first.
            RemotePath = remotePath;
            LocalPath = localPath;
            IsSucceeded = false;
            _isCancelled = false;
            // Shows the file's place in the batch: fileNumber 2, totalFiles 5 and a remotePath
            // ending in clip.avi give "(2/5) clip.avi".
            lblFile.Text = $"({fileNumber}/{totalFiles}) {Path.GetFileName(remotePath)}";
            progressBar.Value = 0;
            btnCancel.Enabled = true;
            if (isWindowVisible)
            {
                Show();
            }

            try
            {
                // The local cache folder may not exist yet; CreateDirectory does nothing when it
                // already does.
                Directory.CreateDirectory(Path.GetDirectoryName(localPath));
                // The COM downloader is created once and reused for later files until
                // ReleaseAllComReferences drops it.
                if (_downloader == null)
                {
                    _downloader = new FileDownloaderClass();
                }

                // Reading Handle creates the window handle even if the form was never shown, so
                // the downloader has a window to post its status messages to.
                _downloader.Download(NetworkHelper.GetServerTcpVigilConnectAddressWhenUseUdp(server.RemoteServer),
                    server.GetIPPort(CClientServer.EnumIPPortIndex.eSmartSearchPort), remotePath, localPath,
                    preserveExistingFile, Handle.ToInt32(), server.UseEncryption);
            }
            catch (Exception ex)
            {
                // A failure to start still raises ExportingFinishedEvent with IsSucceeded false,
                // so the caller moves on as it would after a failed download.
                _myLogger.ErrorFormat("[frmFileDownloader] Download {0} failed: {1}", remotePath, ex.Message);
                ExportStatusMessageEvent?.Invoke(ex.Message);
                ExportingFinishedEvent?.Invoke();
            }
        }

        /// <summary>
        /// The downloader reports its state with the messages of EnumDownloadStatus; a progress
        /// message carries the percentage in its wParam.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            // Message numbers are matched against the downloader's status values; every other
            // message goes to the base form.
            switch ((EnumDownloadStatus)m.Msg)
            {
                case EnumDownloadStatus.eDownloadStart:
                    ExportStartedEvent?.Invoke();
                    break;
                case EnumDownloadStatus.eDownloadProgress:
                    // Clamps the reported percentage: a wParam of 130 shows 100, and -5 shows 0.
                    int progress = Math.Max(0, Math.Min(100, m.WParam.ToInt32()));
                    progressBar.Value = progress;
                    ExportProgressChangedEvent?.Invoke(progress);
                    break;
                case EnumDownloadStatus.eDownloadSuccess:
                    IsSucceeded = true;
                    progressBar.Value = 100;
                    ExportingFinishedEvent?.Invoke();
                    break;
                case EnumDownloadStatus.eDownloadError:
                    ExportStatusMessageEvent?.Invoke(Languages.GetLanString("IDS_DOWNLOAD_FAILED") + " " + Path.GetFileName(RemotePath));
                    ExportingFinishedEvent?.Invoke();
                    break;
                case EnumDownloadStatus.eDownloadCancelled:
                    _isCancelled = true;
                    ExportingFinishedEvent?.Invoke();
                    break;
                default:
                    base.WndProc(ref m);
                    break;
            }
        }

        public void ReleaseAllComReferences()
        {
            if (_downloader != null)
            {
                // FinalReleaseComObject drops every runtime reference to the COM object at once;
                // nulling the field lets a later Download create a new one.
                Marshal.FinalReleaseComObject(_downloader);
                _downloader = null;
            }
        }

        /// <summary>Makes ready for the next CopyFile.</summary>
        public void InitDownloadParams()
        {
            _isCopyFinished = false;
            IsCopySuccess = false;
            _copyProgress = 0;
        }

        /// <summary>
        /// Copies sourceFile to destFile on a worker thread; the caller polls IsCopyFinished,
        /// CopyProgress and IsCopySuccess. A cancel stops the copy and deletes the part written.
        /// </summary>
        public void CopyFile(string sourceFile, string destFile, int fileIndex, int totalFiles, string caption)
        {
            lblFile.Text = $"{caption} ({fileIndex}/{totalFiles}) {Path.GetFileName(sourceFile)}";
            progressBar.Value = 0;
            // Runs off the UI thread so the window keeps pumping messages; the method returns at
            // once, and the result is seen only through the polled properties.
            Task.Run(() =>
            {
                bool success = false;
                try
                {
                    using (var source = new FileStream(sourceFile, FileMode.Open, FileAccess.Read))
                    using (var dest = new FileStream(destFile, FileMode.Create, FileAccess.Write))
                    {
                        // Copies in 1 MiB chunks, and the cancel flag is checked before each read,
                        // so a cancel takes effect within one chunk.
                        byte[] buffer = new byte[1048576];
                        long copied = 0;
                        int read;
                        while (!_isCancelled && (read = source.Read(buffer, 0, buffer.Length)) > 0)
                        {
                            dest.Write(buffer, 0, read);
                            copied += read;
                            // Percentage of bytes written: 3 MiB copied of a 4 MiB source gives
                            // 75. Math.Max keeps the division off a zero length.
                            _copyProgress = (int)(copied * 100 / Math.Max(1, source.Length));
                        }

                        // A copy that reached the end of the source counts as a success only if no
                        // cancel came in meanwhile.
                        success = !_isCancelled;
                    }

                    if (!success)
                    {
                        // The delete comes after the using block so that both streams are closed
                        // first; a cancelled copy leaves no partial file at the destination.
                        File.Delete(destFile);
                    }
                }
                catch (Exception ex)
                {
                    // An exception leaves success false, so the poller sees the copy as finished
                    // and failed.
                    _myLogger.ErrorFormat("[frmFileDownloader] Copy {0} to {1} failed: {2}", sourceFile, destFile, ex.Message);
                }

                // IsCopySuccess is written before the volatile _isCopyFinished, so a poller that
                // sees the copy finished also reads its outcome.
                IsCopySuccess = success;
                _isCopyFinished = true;
            });
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            // Disabled so that one cancel is sent per file; Download enables it again.
            btnCancel.Enabled = false;
            _isCancelled = true;
            // The null check covers a cancel pressed during a copy before any download has created
            // the downloader.
            _downloader?.Stop();
        }

        private void BtnHide_Click(object sender, EventArgs e)
        {
            // Only hides the window; a running download or copy goes on.
            Hide();
        }

        private void FrmFileDownloader_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The browser keeps this window for the whole download: a close by the user hides it.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
        }

        private TableLayoutPanel tlpMain;
        private Label lblFile;
        private VigilProgressBar progressBar;
        private FlowLayoutPanel flpButtons;
        private Button btnCancel;
        private Button btnHide;

        private void InitializeComponent()
        {
            tlpMain = new TableLayoutPanel();
            lblFile = new Label();
            progressBar = new VigilProgressBar();
            flpButtons = new FlowLayoutPanel();
            btnCancel = new Button();
            btnHide = new Button();
            tlpMain.SuspendLayout();
            flpButtons.SuspendLayout();
            SuspendLayout();
            // 
            // tlpMain
            // 
            tlpMain.ColumnCount = 1;
            tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpMain.Controls.Add(lblFile, 0, 0);
            tlpMain.Controls.Add(progressBar, 0, 1);
            tlpMain.Controls.Add(flpButtons, 0, 2);
            tlpMain.Dock = DockStyle.Fill;
            tlpMain.Location = new Point(8, 8);
            tlpMain.Name = "tlpMain";
            tlpMain.RowCount = 3;
            tlpMain.RowStyles.Add(new RowStyle());
            tlpMain.RowStyles.Add(new RowStyle());
            tlpMain.RowStyles.Add(new RowStyle());
            tlpMain.Size = new Size(418, 95);
            tlpMain.TabIndex = 0;
            // 
            // lblFile
            // 
            lblFile.AutoEllipsis = true;
            lblFile.Dock = DockStyle.Fill;
            lblFile.Location = new Point(3, 0);
            lblFile.Name = "lblFile";
            lblFile.Size = new Size(412, 20);
            lblFile.TabIndex = 0;
            lblFile.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // progressBar
            // 
            progressBar.Dock = DockStyle.Fill;
            progressBar.Location = new Point(3, 23);
            progressBar.Name = "progressBar";
            progressBar.Size = new Size(412, 23);
            progressBar.TabIndex = 1;
            // 
            // flpButtons
            // 
            flpButtons.AutoSize = true;
            flpButtons.Controls.Add(btnCancel);
            flpButtons.Controls.Add(btnHide);
            flpButtons.Dock = DockStyle.Fill;
            flpButtons.FlowDirection = FlowDirection.RightToLeft;
            flpButtons.Location = new Point(3, 52);
            flpButtons.Name = "flpButtons";
            flpButtons.Size = new Size(412, 29);
            flpButtons.TabIndex = 2;
            // 
            // btnCancel
            // 
            btnCancel.Location = new Point(334, 3);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(75, 23);
            btnCancel.TabIndex = 0;
            btnCancel.Text = "_Cancel";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += BtnCancel_Click;
            // 
            // btnHide
            // 
            btnHide.Location = new Point(253, 3);
            btnHide.Name = "btnHide";
            btnHide.Size = new Size(75, 23);
            btnHide.TabIndex = 1;
            btnHide.Text = "_Hide";
            btnHide.UseVisualStyleBackColor = true;
            btnHide.Click += BtnHide_Click;
            // 
            // frmFileDownloader
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(434, 111);
            Controls.Add(tlpMain);
            Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmFileDownloader";
            Padding = new Padding(8);
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "_Downloading";
            FormClosing += FrmFileDownloader_FormClosing;
            tlpMain.ResumeLayout(false);
            tlpMain.PerformLayout();
            flpButtons.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
