using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Vigil.Gui;
using Vigil.Gui.Forms;
using Vigil.Localization;
using Vigil.Log;
using Vigil.Utils;
using VIGILClient.BusinessRules;
using VIGILClient.Export;
using VIGILClient.QuickExport.Internal;
using VIGILClient.QuickExport.Limitation;
using VIGILClient.VIGILCom.VigilCommon;

namespace VIGILClient.QuickExport
{
    /// <summary>
    /// The Quick Export dialog: cameras of one server, a period, and where to: a folder, drive or
    /// disc of this computer (checked against the footage's size here, exported by ExportCore once
    /// the dialog closes, see ExportingParam), or one of the server's own export destinations (the
    /// server is asked to export, and its exports window shows the progress).
    /// </summary>
    public class frmExport : FormVigilBase
    {
        private static readonly ILogger _myLogger = LogService.GetLogger(typeof(frmExport));

        private readonly CServer _server;
        private ExportDestination _destination;
        private frmSelectRemoteDestination _remoteDestination;

        public frmExport(CServer server)
        {
            _server = server;
            InitializeComponent();
            InitializeVigilForm(false, 120);

            // Lists only cameras the user has permission to, in ascending number order.
            foreach (int camera in server.GetAvailableCameraNumbers().Where(server.HasPermissionToCamera).OrderBy(c => c))
            {
                clbCameras.Items.Add(new CameraItem(camera, server.GetCameraName(camera)));
            }

            dtpEnd.Value = DateTime.Now;
            // The default period is the last hour. End is set first because start is derived from
            // it.
            dtpStart.Value = dtpEnd.Value.AddHours(-1);
            // Server destinations are offered only for a remote server that supports server-local
            // export and when the user holds permission 11100.
            btnServerDestination.Visible = server.ServerLocalExportSupported && !server.IsLocalServer() && server.HasPermission(11100);
            // This may still be null; the text stays empty and Export then asks for a destination.
            SetDestination(DestinationConfig.GetLastExportDestination() ?? DestinationConfig.GetDefaultExportDestination());
        }

        /// <summary>Set when the user started a local export; ExportingParam then holds it.</summary>
        public bool IsQuickExportStarted { get; set; }

        public ExportParam ExportingParam { get; private set; }

        /// <summary>True while the footage's size and the destination's media are checked.</summary>
        public bool IsCheckingMedia { get; private set; }

        protected override void LoadResourceStrings()
        {
            base.LoadResourceStrings();
            Text = ModuleCommonLocalization.ModuleName + " [" + _server.Description + "]";
            lblCameras.Text = Languages.GetLanString("IDS_CAMERAS") + ":";
            lblStart.Text = Languages.GetLanString("IDS_FROM") + ":";
            lblEnd.Text = Languages.GetLanString("IDS_TO") + ":";
            chkWithData.Text = Languages.GetLanString("IDS_POSDATA");
            chkSplit.Text = Languages.GetLanString("IDS_QUICK_EXPORT_SPLIT_ON_MEDIA");
            lblDestination.Text = Languages.GetLanString("IDS_DESTINATION") + ":";
            btnBrowse.Text = Languages.GetLanString("IDS_BROWSE");
            btnServerDestination.Text = Languages.GetLanString("IDS_REMOTE_DESTINATIONS");
            btnExport.Text = Languages.GetLanString("IDS_EXPORT");
            btnCancel.Text = Languages.GetLanString("IDS_CANCEL");
        }

        private void SetDestination(ExportDestination destination)
        {
            _destination = destination;
            // A local and a server destination exclude each other; the server button clears
            // _destination the same way.
            _remoteDestination = null;
            txtDestination.Text = destination?.ExportRootDirectory ?? string.Empty;
        }

        private void BtnBrowse_Click(object sender, EventArgs e)
        {
            using (var dlg = new FolderBrowserDialog())
            {
                dlg.SelectedPath = _destination?.ExportRootDirectory ?? string.Empty;
                if (dlg.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }

                try
                {
                    // A path the ExportDestination constructor rejects with ArgumentException
                    // leaves the previous destination in place.
                    SetDestination(new ExportDestination(dlg.SelectedPath));
                }
                catch (ArgumentException)
                {
                    VigilMessageBox.Show(this, Languages.GetLanString("IDS_INVALID_PATH"), Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        private void BtnServerDestination_Click(object sender, EventArgs e)
        {
            // The dialog is kept rather than disposed, because its SelectedDestination and
            // SelectedPath are read when exporting.
            var dlg = new frmSelectRemoteDestination(_server);
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                _destination = null;
                _remoteDestination = dlg;
                txtDestination.Text = _server.Description + ": " + dlg.SelectedPath;
            }
        }

        private List<ExportItem> CreateExportItems()
        {
            var items = new List<ExportItem>();
            foreach (CameraItem camera in clbCameras.CheckedItems)
            {
                var item = new ExportItem
                {
                    Dvr = _server,
                    CameraNumber = camera.Number,
                    CameraName = camera.Name,
                    StartTime = dtpStart.Value,
                    EndTime = dtpEnd.Value,
                };
                // The POS data of the camera's register and terminal goes with it.
                if (chkWithData.Checked && _server.GetPosRegisterAndTerminalByCameraNumber(camera.Number, out int register, out int terminal) > 0)
                {
                    // Register and terminal are filled only when the lookup returns more than 0;
                    // otherwise they keep their defaults.
                    item.POSRegister = register;
                    item.POSTerminal = terminal;
                }

                items.Add(item);
            }

            return items;
        }

        private void BtnExport_Click(object sender, EventArgs e)
        {
            if (clbCameras.CheckedItems.Count == 0)
            {
                VigilMessageBox.Show(this, Languages.GetLanString("IDS_SELECT_AT_LEAST_ONE_CAMERA"), Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // Equal times are refused as well.
            if (dtpStart.Value >= dtpEnd.Value)
            {
                VigilMessageBox.Show(this, Languages.GetLanString("IDS_INVALID_TIME_RANGE"), Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // A server destination skips the system-folder, audit and size checks below;
            // ExportOnServer does its own audit.
            if (_remoteDestination != null)
            {
                ExportOnServer();
                return;
            }

            if (_destination == null)
            {
                VigilMessageBox.Show(this, Languages.GetLanString("IDS_NO_EXPORT_DESTINATION_SELECTED"), Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            if (ExportDestinationLimitations.ShallPreventExportingTo(_destination.ExportRootDirectory))
            {
                VigilMessageBox.Show(this, Languages.GetLanString("IDS_MSG_VIGIL_SERVER_INSTALLED_ON_SYSTEM_DIR"), Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // A failed audit initialization ends the click without a message here.
            var exportAudit = new ExportAudit();
            if (!exportAudit.Initialize(_server))
            {
                return;
            }

            List<ExportItem> items = CreateExportItems();
            var sizeChecker = new ExportSizeChecker(items);
            // The finally block resets the flag and the cursor on every way out, including the
            // early returns inside try.
            IsCheckingMedia = true;
            Cursor = Cursors.WaitCursor;
            try
            {
                sizeChecker.CheckToServer(true);
                // Zero bytes means the checked cameras have no footage in the period.
                if (sizeChecker.GetTotalExportByteSize() == 0)
                {
                    VigilMessageBox.Show(this, Languages.GetLanString("IDS_NO_FOOTAGE_FOUND"), Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                if (!IsMediaCountAccepted(sizeChecker))
                {
                    return;
                }
            }
            catch (Exception ex)
            {
                _myLogger.InfoFormat("[Quick Export] Size check failed: {0}", ex.Message);
                // Only a server that cannot span media gets the localized text; any other failure
                // shows its own message.
                VigilMessageBox.Show(this, ex is DvrNotSupportMediaSpanException ? Languages.GetLanString("IDS_QUICK_EXPORT_NOT_SUPPORTED_BY_SERVER") : ex.Message,
                    Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            finally
            {
                Cursor = Cursors.Default;
                IsCheckingMedia = false;
            }

            ExportingParam = new ExportParam
            {
                Server = _server,
                ExportDestination = _destination,
                ExportItems = items,
                ExportSizeChecker = sizeChecker,
                ExportMode = chkSplit.Checked ? ExportMode.OneAfterAnotherWithDifferentSize : ExportMode.FillTheMediaFromEndTime,
                IsEmbeddedPosData = true,
                ExportAudit = exportAudit,
            };
            // This is set before DialogResult closes the dialog, so the caller can read
            // ExportingParam afterwards.
            IsQuickExportStarted = true;
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Footage larger than what the destination's media can take is exported on several media:
        /// the user is told how many and may go on or not. A disc filled back from the end time
        /// is one disc, whatever the footage's size.
        /// </summary>
        private bool IsMediaCountAccepted(ExportSizeChecker sizeChecker)
        {
            // A disc that is not split is filled back from the end time, and that never needs a
            // second disc.
            bool isOneDisc = !chkSplit.Checked && _destination.DriveType == TelreRex.DestinationDriveType.eCDR_DVDR;
            var checker = new DestinationMediaChecker(_destination, this);
            long freeBytes = 0, totalFree = 0, total = 0;
            // Only freeBytes is used later; the network totals are discarded.
            bool ready = _destination.IsNetworkDirectory()
                ? checker.GetNetworkAvailableSpace(ref freeBytes, ref totalFree, ref total)
                : checker.IsMediaReady(out freeBytes);
            if (!ready)
            {
                return false;
            }

            long mediaBytes = Limitations.Calbriate2EstAvailabeSpace(freeBytes);
            // This happens when the free space is no more than the DV Player files plus 100 MB;
            // the message compares it with the 100 MB minimum only.
            if (mediaBytes <= 0)
            {
                VigilMessageBox.Show(this, string.Format(ModuleCommonLocalization.InsufficentMinimumPrequisiteFreeSpace_With2Args,
                    FormatByteSize.FormatBytes(freeBytes), FormatByteSize.FormatBytes(Limitations.MinmumAvailableSpaceRequired)),
                    Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            long totalBytes = sizeChecker.GetTotalExportByteSize();
            // With 10 GB of footage and 4 GB of room, the user is asked to accept the count that
            // GetMediaCount gives for 4 GB.
            if (totalBytes <= mediaBytes || isOneDisc)
            {
                return true;
            }

            using (var oversize = new frmOversizeExporting(totalBytes, sizeChecker.GetMediaCount(mediaBytes)))
            {
                // Only OK goes ahead; closing the box counts as a refusal.
                return oversize.ShowDialog(this) == DialogResult.OK;
            }
        }

        /// <summary>
        /// Asks the server to export to its destination; its exports window follows the export.
        /// </summary>
        private void ExportOnServer()
        {
            var exportAudit = new ExportAudit();
            if (!exportAudit.Initialize(_server))
            {
                return;
            }

            // The items are built from the pickers as they are now.
            RemoteExport.ExecuteExport(_server, _remoteDestination.SelectedDestination, _remoteDestination.SelectedPath,
                CreateExportItems(), true, exportAudit);
            // IsQuickExportStarted stays false, so the caller starts no local export for this OK.
            DialogResult = DialogResult.OK;

            Program.ServerLocalExportWindow.PrepareToShow(_server);
            Program.ServerLocalExportWindow.Show();
            Program.ServerLocalExportWindow.BringToFront();
        }

        private class CameraItem
        {
            public CameraItem(int number, string name)
            {
                Number = number;
                Name = name;
            }

            public int Number { get; }

            public string Name { get; }

            public override string ToString()
            {
                // The checked list shows the camera name.
                return Name;
            }
        }

        private TableLayoutPanel tlpMain;
        private Label lblCameras;
        private CheckedListBox clbCameras;
        private Label lblStart;
        private DateTimePicker dtpStart;
        private Label lblEnd;
        private DateTimePicker dtpEnd;
        private CheckBox chkWithData;
        private CheckBox chkSplit;
        private Label lblDestination;
        private TextBox txtDestination;
        private FlowLayoutPanel flpDestination;
        private Button btnBrowse;
        private Button btnServerDestination;
        private FlowLayoutPanel flpButtons;
        private Button btnExport;
        private Button btnCancel;

        private void InitializeComponent()
        {
            tlpMain = new TableLayoutPanel();
            lblCameras = new Label();
            clbCameras = new CheckedListBox();
            lblStart = new Label();
            dtpStart = new DateTimePicker();
            lblEnd = new Label();
            dtpEnd = new DateTimePicker();
            chkWithData = new CheckBox();
            chkSplit = new CheckBox();
            lblDestination = new Label();
            txtDestination = new TextBox();
            flpDestination = new FlowLayoutPanel();
            btnBrowse = new Button();
            btnServerDestination = new Button();
            flpButtons = new FlowLayoutPanel();
            btnExport = new Button();
            btnCancel = new Button();
            tlpMain.SuspendLayout();
            flpDestination.SuspendLayout();
            flpButtons.SuspendLayout();
            SuspendLayout();
            // 
            // tlpMain
            // 
            tlpMain.ColumnCount = 2;
            tlpMain.ColumnStyles.Add(new ColumnStyle());
            tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpMain.Controls.Add(lblCameras, 0, 0);
            tlpMain.Controls.Add(clbCameras, 1, 0);
            tlpMain.Controls.Add(lblStart, 0, 1);
            tlpMain.Controls.Add(dtpStart, 1, 1);
            tlpMain.Controls.Add(lblEnd, 0, 2);
            tlpMain.Controls.Add(dtpEnd, 1, 2);
            tlpMain.Controls.Add(chkWithData, 1, 3);
            tlpMain.Controls.Add(chkSplit, 1, 4);
            tlpMain.Controls.Add(lblDestination, 0, 5);
            tlpMain.Controls.Add(txtDestination, 1, 5);
            tlpMain.Controls.Add(flpDestination, 1, 6);
            tlpMain.Controls.Add(flpButtons, 0, 7);
            tlpMain.SetColumnSpan(flpButtons, 2);
            tlpMain.Dock = DockStyle.Fill;
            tlpMain.Location = new Point(8, 8);
            tlpMain.Name = "tlpMain";
            tlpMain.RowCount = 8;
            tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            for (int i = 1; i < 8; i++)
            {
                tlpMain.RowStyles.Add(new RowStyle());
            }
            tlpMain.Size = new Size(418, 393);
            tlpMain.TabIndex = 0;
            // 
            // lblCameras
            // 
            lblCameras.AutoSize = true;
            lblCameras.Location = new Point(3, 3);
            lblCameras.Margin = new Padding(3, 3, 3, 0);
            lblCameras.Name = "lblCameras";
            lblCameras.Size = new Size(52, 13);
            lblCameras.TabIndex = 0;
            lblCameras.Text = "_Cameras:";
            // 
            // clbCameras
            // 
            clbCameras.CheckOnClick = true;
            clbCameras.Dock = DockStyle.Fill;
            clbCameras.IntegralHeight = false;
            clbCameras.Location = new Point(84, 3);
            clbCameras.Name = "clbCameras";
            clbCameras.Size = new Size(331, 180);
            clbCameras.TabIndex = 1;
            // 
            // lblStart
            // 
            lblStart.Anchor = AnchorStyles.Left;
            lblStart.AutoSize = true;
            lblStart.Name = "lblStart";
            lblStart.TabIndex = 2;
            lblStart.Text = "_From:";
            // 
            // dtpStart
            // 
            dtpStart.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            dtpStart.Format = DateTimePickerFormat.Custom;
            dtpStart.Name = "dtpStart";
            dtpStart.Size = new Size(160, 21);
            dtpStart.TabIndex = 3;
            // 
            // lblEnd
            // 
            lblEnd.Anchor = AnchorStyles.Left;
            lblEnd.AutoSize = true;
            lblEnd.Name = "lblEnd";
            lblEnd.TabIndex = 4;
            lblEnd.Text = "_To:";
            // 
            // dtpEnd
            // 
            dtpEnd.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            dtpEnd.Format = DateTimePickerFormat.Custom;
            dtpEnd.Name = "dtpEnd";
            dtpEnd.Size = new Size(160, 21);
            dtpEnd.TabIndex = 5;
            // 
            // chkWithData
            // 
            chkWithData.AutoSize = true;
            chkWithData.Name = "chkWithData";
            chkWithData.TabIndex = 6;
            chkWithData.Text = "_POS Data";
            chkWithData.UseVisualStyleBackColor = true;
            // 
            // chkSplit
            // 
            chkSplit.AutoSize = true;
            chkSplit.Name = "chkSplit";
            chkSplit.TabIndex = 7;
            chkSplit.Text = "_Export the whole period on as many media as it needs";
            chkSplit.UseVisualStyleBackColor = true;
            // 
            // lblDestination
            // 
            lblDestination.Anchor = AnchorStyles.Left;
            lblDestination.AutoSize = true;
            lblDestination.Name = "lblDestination";
            lblDestination.TabIndex = 8;
            lblDestination.Text = "_Destination:";
            // 
            // txtDestination
            // 
            txtDestination.Dock = DockStyle.Fill;
            txtDestination.Name = "txtDestination";
            txtDestination.ReadOnly = true;
            txtDestination.TabIndex = 9;
            // 
            // flpDestination
            // 
            flpDestination.AutoSize = true;
            flpDestination.Controls.Add(btnBrowse);
            flpDestination.Controls.Add(btnServerDestination);
            flpDestination.Dock = DockStyle.Fill;
            flpDestination.Name = "flpDestination";
            flpDestination.TabIndex = 10;
            // 
            // btnBrowse
            // 
            btnBrowse.AutoSize = true;
            btnBrowse.Name = "btnBrowse";
            btnBrowse.Size = new Size(75, 23);
            btnBrowse.TabIndex = 0;
            btnBrowse.Text = "_Browse...";
            btnBrowse.UseVisualStyleBackColor = true;
            btnBrowse.Click += BtnBrowse_Click;
            // 
            // btnServerDestination
            // 
            btnServerDestination.AutoSize = true;
            btnServerDestination.Name = "btnServerDestination";
            btnServerDestination.Size = new Size(75, 23);
            btnServerDestination.TabIndex = 1;
            btnServerDestination.Text = "_Remote Destinations";
            btnServerDestination.UseVisualStyleBackColor = true;
            btnServerDestination.Click += BtnServerDestination_Click;
            // 
            // flpButtons
            // 
            flpButtons.AutoSize = true;
            flpButtons.Controls.Add(btnCancel);
            flpButtons.Controls.Add(btnExport);
            flpButtons.Dock = DockStyle.Fill;
            flpButtons.FlowDirection = FlowDirection.RightToLeft;
            flpButtons.Name = "flpButtons";
            flpButtons.TabIndex = 11;
            // 
            // btnExport
            // 
            btnExport.Name = "btnExport";
            btnExport.Size = new Size(75, 23);
            btnExport.TabIndex = 1;
            btnExport.Text = "_Export";
            btnExport.UseVisualStyleBackColor = true;
            btnExport.Click += BtnExport_Click;
            // 
            // btnCancel
            // 
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(75, 23);
            btnCancel.TabIndex = 0;
            btnCancel.Text = "_Cancel";
            btnCancel.UseVisualStyleBackColor = true;
            // 
            // frmExport
            // 
            AcceptButton = btnExport;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new Size(434, 409);
            Controls.Add(tlpMain);
            Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmExport";
            Padding = new Padding(8);
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "_Quick Export";
            tlpMain.ResumeLayout(false);
            tlpMain.PerformLayout();
            flpDestination.ResumeLayout(false);
            flpDestination.PerformLayout();
            flpButtons.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
