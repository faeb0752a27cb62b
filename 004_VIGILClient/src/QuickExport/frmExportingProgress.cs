/*
 * Shows the progress of an export to one destination and lets the user hide the window or cancel
 * all exports. Exporter progress events arrive at EasyExport_ProgressChanged, which fills the
 * size, media and frame labels. It scales the progress bar and estimates the remaining time from
 * the tick count stored when ExportStarted is set true. Nearly every close request is turned into
 * hiding, so the same form instance can be shown again; only an ApplicationExitCall lets it really
 * close.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Vigil.Gui;
using Vigil.Gui.Controls;
using Vigil.Gui.Forms;
using Vigil.Localization;
using Vigil.Theme;
using Vigil.Utils;
using static VIGILClient.QuickExport.ModuleCommonLocalization;

// ReSharper disable LocalizableElement

namespace VIGILClient.QuickExport
{
    public class frmExportingProgress : FormVigilBase
    {
        /// <summary>
        /// Progress bar resolution, so one step is a hundredth of a percent; for example, 250 of
        /// 1000 bytes maps to 2500.
        /// </summary>
        private const int MaximumProgessValue = 10000;
        private long _exportStartedTickCount;
        private readonly string _exportingDestination;

        private VigilProgressBar progressBar;
        private Label lblExportDestination;
        private Button btnCancel;
        private GroupBox gbDetails;
        private TableLayoutPanel tableDetails;
        private Label lblExportingFrameValue;
        private Label lblExportingMediaValue;
        private Label lblExportingToDiscDrive;
        private Label lblExportedSizeValue;
        private Label lblExportedSize;
        private Label lblTotalSizeValue;
        private Label lblTotalSize;
        private Label lblExportingFrame;
        private Label lblRemainingTimeValue;
        private Label lblRemainingTime;
        private Button btnHide;
        private TableLayoutPanel tableLayoutMain;

        public bool ExportStarted {
            set {
                // Environment.TickCount is in milliseconds. This must be set true before progress
                // arrives, because the remaining-time estimate measures elapsed time from this
                // stamp.
                _exportStartedTickCount = value ? Environment.TickCount : 0;
            }
        }

        public frmExportingProgress(string exportingDestination)
        {
            InitializeComponent();

            _exportingDestination = exportingDestination;

            progressBar.Maximum = MaximumProgessValue;
            progressBar.Value = 0;

            // With the main form as owner, closing it raises FormOwnerClosing here, which cancels
            // the exports without asking.
            Owner = Program.MainForm;

            InitializeVigilForm();
        }

        protected override void LoadResourceStrings()
        {
            Text = $@"{ModuleName} {Languages.GetLanString("IDS_STATUS")}";
            lblExportDestination.Text = $@"{Languages.GetLanString("IDS_EXPORTINGTO")} {_exportingDestination}";

            btnCancel.Text = Languages.GetLanString("IDS_CANCEL");
            gbDetails.Text = Languages.GetLanString("IDS_DETAILS");

            lblTotalSize.Text = Languages.GetLanString("IDS_TOTAL_SIZE");
            lblExportedSize.Text = Languages.GetLanString("IDS_EXPORTED_SIZE");

            lblExportingToDiscDrive.Text = Languages.GetLanString("IDS_EXPORTING_TO_DISC_DRIVE");
            lblExportingFrame.Text = Languages.GetLanString("IDS_CURRENT_EXPORTING_FRAME");

            lblRemainingTime.Text = Languages.GetLanString("IDS_REMAINING_TIME");
            btnHide.Text = Languages.GetLanString("IDS_HIDE");
            lblRemainingTimeValue.Text = $@"{Languages.GetLanString("IDS_CALCULATING")}...";
        }

        public void EasyExport_ProgressChanged(object sender, ExportProgressEventArgs e)
        {
            // Events can keep arriving while the form is disposed or before its handle exists;
            // touching controls then is skipped.
            if (IsDisposed)
            {
                return;
            }
            if (!IsHandleCreated)
            {
                return;
            }

            lblTotalSizeValue.Text = FormatByteSize.FormatBytes(e.ContentTotalByteSize);
            lblExportedSizeValue.Text = FormatByteSize.FormatBytes(e.ExportedByteSize);

            // The event's media number is zero-based and is shown one-based.
            lblExportingMediaValue.Text = (e.CurrentMediaNumber + 1).ToString();
            lblExportingFrameValue.Text = $@"{e.CurrentMediaExportedFrames}/{e.CurrentMediaTotalFrames}";

            // For example, 3000 of 12000 bytes gives 0.25 × 10000 = 2500.
            var progress = (int)((double)e.ExportedByteSize / e.ContentTotalByteSize * MaximumProgessValue);

            // Clamped so that an exported size beyond the total cannot push Value past Maximum.
            progressBar.Value = Math.Max(0, Math.Min(progress, MaximumProgessValue));

            // With nothing exported there is no rate yet to estimate from.
            if (e.ExportedByteSize == 0)
            {
                lblRemainingTimeValue.Text = $@"{Languages.GetLanString("IDS_CALCULATING")}...";
                return;
            }
            // Elapsed milliseconds are divided by 1000 in integer arithmetic, giving whole
            // seconds. For example, 5500 ms becomes 5 s; after 1,000,000 bytes that is 0.000005 s
            // per byte.
            var timePerByte = (double)((Environment.TickCount - _exportStartedTickCount) / 1000) / e.ExportedByteSize;
            var remainingBytes = Math.Max(0, e.ContentTotalByteSize - e.ExportedByteSize);
            // Continuing the example: 3,000,000 remaining bytes give 15 s, shown as "0:00:15" by
            // the "g" format; the Min caps very large estimates.
            var timeSpan = TimeSpan.FromSeconds(Math.Round(Math.Min(TimeSpan.MaxValue.TotalSeconds, remainingBytes * timePerByte)));
            lblRemainingTimeValue.Text = timeSpan.ToString("g");
        }

        private void BtnCancel_Click(object eventSender, EventArgs e)
        {
            // Disabled while the confirmation box is open, then re-enabled whatever the answer.
            btnCancel.Enabled = false;
            CancelExport();
            btnCancel.Enabled = true;
        }

        /// <summary>
        /// Skips the question when the app is shutting down or the caller asks for silence.
        /// Otherwise it asks, with No as the default button.
        /// </summary>
        private void CancelExport(bool isShowMessage = true)
        {
            if (Program.IsAppShuttingDown || !isShowMessage)
            {
                btnCancel.Enabled = false;
                ExportCore.Instance.CancelExports();
                Hide();
                return;
            }

            if (VigilMessageBox.Show(this,
                Languages.GetLanString("IDS_MSG_CANCEL_EXPORT"), MsgBoxTitle, MessageBoxButtons.YesNo,
                MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                btnCancel.Enabled = false;
                ExportCore.Instance.CancelExports();
                Hide();
            }
        }

        private void BtnHide_Click(object sender, EventArgs e)
        {
            Hide();
        }

        private void FrmExportingProgress_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.TaskManagerClosing)
            {
                Hide();
            }
            else
            {
                // Only user-style closes ask for confirmation; owner closing and
                // ApplicationExitCall cancel silently.
                CancelExport(e.CloseReason != CloseReason.FormOwnerClosing && e.CloseReason != CloseReason.ApplicationExitCall);
            }

            // Cancelling the close keeps the form alive for reuse.
            e.Cancel = e.CloseReason != CloseReason.ApplicationExitCall;
        }

        protected override void LoadResourceIcons() {
            // Replaces the designer icon with the themed one.
            Icon = VigilThemeManager.LoadResourceIcon(Icon, "easy_export");
        }

        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(frmExportingProgress));
            progressBar = new VigilProgressBar();
            lblExportDestination = new Label();
            btnCancel = new Button();
            gbDetails = new GroupBox();
            tableDetails = new TableLayoutPanel();
            lblRemainingTime = new Label();
            lblRemainingTimeValue = new Label();
            lblExportingFrameValue = new Label();
            lblExportingMediaValue = new Label();
            lblExportingToDiscDrive = new Label();
            lblExportedSizeValue = new Label();
            lblExportedSize = new Label();
            lblTotalSizeValue = new Label();
            lblTotalSize = new Label();
            lblExportingFrame = new Label();
            btnHide = new Button();
            tableLayoutMain = new TableLayoutPanel();
            gbDetails.SuspendLayout();
            tableDetails.SuspendLayout();
            tableLayoutMain.SuspendLayout();
            SuspendLayout();
            // 
            // progressBar
            // 
            tableLayoutMain.SetColumnSpan(progressBar, 2);
            progressBar.Dock = DockStyle.Fill;
            progressBar.Location = new Point(3, 20);
            progressBar.Maximum = MaximumProgessValue;
            progressBar.Name = "progressBar";
            progressBar.Size = new Size(721, 23);
            progressBar.TabIndex = 0;
            // 
            // lblExportDestination
            // 
            lblExportDestination.Anchor = AnchorStyles.Left;
            lblExportDestination.AutoSize = true;
            tableLayoutMain.SetColumnSpan(lblExportDestination, 2);
            lblExportDestination.Location = new Point(3, 0);
            lblExportDestination.Name = "lblExportDestination";
            lblExportDestination.Size = new Size(130, 17);
            lblExportDestination.TabIndex = 1;
            lblExportDestination.Text = "_Export Destination";
            // 
            // btnCancel
            // 
            btnCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnCancel.AutoSize = true;
            btnCancel.Location = new Point(649, 138);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(75, 27);
            btnCancel.TabIndex = 3;
            btnCancel.Text = "Cancel";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += BtnCancel_Click;
            // 
            // gbDetails
            // 
            gbDetails.AutoSize = true;
            gbDetails.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tableLayoutMain.SetColumnSpan(gbDetails, 2);
            gbDetails.Controls.Add(tableDetails);
            gbDetails.Dock = DockStyle.Fill;
            gbDetails.Location = new Point(3, 49);
            gbDetails.Name = "gbDetails";
            gbDetails.Size = new Size(721, 83);
            gbDetails.TabIndex = 41;
            gbDetails.TabStop = false;
            gbDetails.Text = "_Details";
            // 
            // tableDetails
            // 
            tableDetails.AutoSize = true;
            tableDetails.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tableDetails.ColumnCount = 4;
            tableDetails.ColumnStyles.Add(new ColumnStyle());
            tableDetails.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableDetails.ColumnStyles.Add(new ColumnStyle());
            tableDetails.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableDetails.Controls.Add(lblRemainingTime, 0, 2);
            tableDetails.Controls.Add(lblRemainingTimeValue, 0, 2);
            tableDetails.Controls.Add(lblExportingFrameValue, 3, 1);
            tableDetails.Controls.Add(lblExportingMediaValue, 1, 1);
            tableDetails.Controls.Add(lblExportingToDiscDrive, 0, 1);
            tableDetails.Controls.Add(lblExportedSizeValue, 3, 0);
            tableDetails.Controls.Add(lblExportedSize, 2, 0);
            tableDetails.Controls.Add(lblTotalSizeValue, 1, 0);
            tableDetails.Controls.Add(lblTotalSize, 0, 0);
            tableDetails.Controls.Add(lblExportingFrame, 2, 1);
            tableDetails.Dock = DockStyle.Fill;
            tableDetails.Location = new Point(3, 20);
            tableDetails.Name = "tableDetails";
            tableDetails.RowCount = 3;
            tableDetails.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tableDetails.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tableDetails.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tableDetails.Size = new Size(715, 60);
            tableDetails.TabIndex = 0;
            // 
            // lblRemainingTime
            // 
            lblRemainingTime.Anchor = AnchorStyles.Left;
            lblRemainingTime.AutoSize = true;
            lblRemainingTime.Location = new Point(3, 41);
            lblRemainingTime.Name = "lblRemainingTime";
            lblRemainingTime.Size = new Size(117, 17);
            lblRemainingTime.TabIndex = 9;
            lblRemainingTime.Text = "_Remaining Time:";
            // 
            // lblRemainingTimeValue
            // 
            lblRemainingTimeValue.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            lblRemainingTimeValue.AutoSize = true;
            lblRemainingTimeValue.Location = new Point(153, 41);
            lblRemainingTimeValue.Name = "lblRemainingTimeValue";
            lblRemainingTimeValue.Size = new Size(186, 17);
            lblRemainingTimeValue.TabIndex = 8;
            // 
            // lblExportingFrameValue
            // 
            lblExportingFrameValue.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            lblExportingFrameValue.AutoSize = true;
            lblExportingFrameValue.Location = new Point(525, 21);
            lblExportingFrameValue.Name = "lblExportingFrameValue";
            lblExportingFrameValue.Size = new Size(187, 17);
            lblExportingFrameValue.TabIndex = 7;
            // 
            // lblExportingMediaValue
            // 
            lblExportingMediaValue.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            lblExportingMediaValue.AutoSize = true;
            lblExportingMediaValue.Location = new Point(153, 21);
            lblExportingMediaValue.Name = "lblExportingMediaValue";
            lblExportingMediaValue.Size = new Size(186, 17);
            lblExportingMediaValue.TabIndex = 5;
            // 
            // lblExportingToDiscDrive
            // 
            lblExportingToDiscDrive.Anchor = AnchorStyles.Left;
            lblExportingToDiscDrive.AutoSize = true;
            lblExportingToDiscDrive.Location = new Point(3, 21);
            lblExportingToDiscDrive.Name = "lblExportingToDiscDrive";
            lblExportingToDiscDrive.Size = new Size(144, 17);
            lblExportingToDiscDrive.TabIndex = 4;
            lblExportingToDiscDrive.Text = "_Exporting Media No.:";
            // 
            // lblExportedSizeValue
            // 
            lblExportedSizeValue.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            lblExportedSizeValue.AutoSize = true;
            lblExportedSizeValue.Location = new Point(525, 1);
            lblExportedSizeValue.Name = "lblExportedSizeValue";
            lblExportedSizeValue.Size = new Size(187, 17);
            lblExportedSizeValue.TabIndex = 3;
            // 
            // lblExportedSize
            // 
            lblExportedSize.Anchor = AnchorStyles.Left;
            lblExportedSize.AutoSize = true;
            lblExportedSize.Location = new Point(345, 1);
            lblExportedSize.Name = "lblExportedSize";
            lblExportedSize.Size = new Size(105, 17);
            lblExportedSize.TabIndex = 2;
            lblExportedSize.Text = "_Exported Size:";
            // 
            // lblTotalSizeValue
            // 
            lblTotalSizeValue.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            lblTotalSizeValue.AutoSize = true;
            lblTotalSizeValue.Location = new Point(153, 1);
            lblTotalSizeValue.Name = "lblTotalSizeValue";
            lblTotalSizeValue.Size = new Size(186, 17);
            lblTotalSizeValue.TabIndex = 1;
            // 
            // lblTotalSize
            // 
            lblTotalSize.Anchor = AnchorStyles.Left;
            lblTotalSize.AutoSize = true;
            lblTotalSize.Location = new Point(3, 1);
            lblTotalSize.Name = "lblTotalSize";
            lblTotalSize.Size = new Size(100, 17);
            lblTotalSize.TabIndex = 0;
            lblTotalSize.Text = "_Total File Size:";
            // 
            // lblExportingFrame
            // 
            lblExportingFrame.Anchor = AnchorStyles.Left;
            lblExportingFrame.AutoSize = true;
            lblExportingFrame.Location = new Point(345, 21);
            lblExportingFrame.Name = "lblExportingFrame";
            lblExportingFrame.Size = new Size(174, 17);
            lblExportingFrame.TabIndex = 6;
            lblExportingFrame.Text = "_Current Exporting Frame:";
            // 
            // btnHide
            // 
            btnHide.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnHide.AutoSize = true;
            btnHide.Location = new Point(568, 138);
            btnHide.Name = "btnHide";
            btnHide.Size = new Size(75, 27);
            btnHide.TabIndex = 42;
            btnHide.Text = "Hide";
            btnHide.UseVisualStyleBackColor = true;
            btnHide.Click += BtnHide_Click;
            // 
            // tableLayoutMain
            // 
            tableLayoutMain.AutoSize = true;
            tableLayoutMain.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tableLayoutMain.ColumnCount = 2;
            tableLayoutMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutMain.ColumnStyles.Add(new ColumnStyle());
            tableLayoutMain.Controls.Add(gbDetails, 0, 2);
            tableLayoutMain.Controls.Add(btnHide, 0, 3);
            tableLayoutMain.Controls.Add(lblExportDestination, 0, 0);
            tableLayoutMain.Controls.Add(btnCancel, 1, 3);
            tableLayoutMain.Controls.Add(progressBar, 0, 1);
            tableLayoutMain.Dock = DockStyle.Fill;
            tableLayoutMain.Location = new Point(8, 8);
            tableLayoutMain.Name = "tableLayoutMain";
            tableLayoutMain.RowCount = 4;
            tableLayoutMain.RowStyles.Add(new RowStyle());
            tableLayoutMain.RowStyles.Add(new RowStyle());
            tableLayoutMain.RowStyles.Add(new RowStyle());
            tableLayoutMain.RowStyles.Add(new RowStyle());
            tableLayoutMain.Size = new Size(727, 148);
            tableLayoutMain.TabIndex = 43;
            // 
            // frmExportingProgress
            // 
            AutoScaleDimensions = new SizeF(8F, 17F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            ClientSize = new Size(743, 164);
            Controls.Add(tableLayoutMain);
            Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmExportingProgress";
            Padding = new Padding(8);
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "_Quick Exporting";
            FormClosing += FrmExportingProgress_FormClosing;
            gbDetails.ResumeLayout(false);
            gbDetails.PerformLayout();
            tableDetails.ResumeLayout(false);
            tableDetails.PerformLayout();
            tableLayoutMain.ResumeLayout(false);
            tableLayoutMain.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
