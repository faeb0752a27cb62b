/*
 * Lists the exports a server runs to its own destinations. PrepareToShow binds the server and
 * loads the list, the Refresh button reloads it, and a three-second timer reloads it only while
 * the window is visible. Each load sends one export request asking for the server-local exports
 * and rebuilds the list view from the reply's records, mapping each numeric status to a localized
 * text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ATLPARSERLib;
using ATLREQUESTLib;
using Vigil.Gui.Controls;
using Vigil.Gui.Forms;
using Vigil.Localization;
using VIGILClient.VIGILCom.Common;
using VIGILClient.VIGILCom.VigilCommon;

namespace VIGILClient.Export.Remote
{
    /// <summary>
    /// The exports a server runs on its own destinations (server-local exports): what each
    /// exports and how far it is, asked from the server when shown and every few seconds while
    /// visible.
    /// </summary>
    public class frmServerLocalExport : FormVigilBase
    {
        /// <summary>
        /// The server's export states, in the order of its numbers (0 to 8).
        /// </summary>
        private static readonly string[] StatusStringIds =
        {
            "IDS_UNKNOWN", "IDS_WAITING", "IDS_EXPORTING", "IDS_WAITING_FOR_DISC", "IDS_BURNING_CD_DVD",
            "IDS_FINISHING", "IDS_EXPORT_COMPLETED", "IDS_EXPORT_CANCELLED", "IDS_EXPORT_FAILED",
        };

        public frmServerLocalExport()
        {
            InitializeComponent();
            InitializeVigilForm(false, 120);
        }

        /// <summary>The server whose exports are shown.</summary>
        public CServer Server { get; private set; }

        public void PrepareToShow(CServer server)
        {
            Server = server;
            Text = Languages.GetLanString("IDS_SERVER_EXPORTS") + " [" + server.Description + "]";
            LoadExports();
        }

        protected override void LoadResourceStrings()
        {
            base.LoadResourceStrings();
            colCamera.Text = Languages.GetLanString("IDS_CAMERA");
            colStart.Text = Languages.GetLanString("IDS_START_TIME");
            colFinish.Text = Languages.GetLanString("IDS_END_TIME");
            colUser.Text = Languages.GetLanString("IDS_USER");
            colStatus.Text = Languages.GetLanString("IDS_STATUS");
            btnRefresh.Text = Languages.GetLanString("IDS_REFRESH");
            btnClose.Text = Languages.GetLanString("IDS_CLOSE");
        }

        private void LoadExports()
        {
            // The timer can tick before PrepareToShow has set a server, so loading does nothing
            // until then.
            if (Server == null)
            {
                return;
            }

            var request = new CRequest { ServerCommand = eCommand.eExportCommand };
            request.AddParam("Operation", "GetServerLocalExports");
            Parser parser = Server.SendRequest(request, false, 0, false);
            // With no reply, the rows already shown stay on screen instead of being cleared.
            if (parser == null)
            {
                return;
            }

            // Repainting is held while the list is cleared and refilled, so the timer's reloads do
            // not flicker.
            lvwExports.BeginUpdate();
            lvwExports.Items.Clear();
            parser.MoveFirst();
            while (!parser.IsEOF())
            {
                string exportId = parser.Field("ExportID", "");
                // Records without an ExportID are skipped; the ID becomes the item's key.
                if (exportId.Length > 0)
                {
                    // A missing or non-numeric status becomes 0, which is shown as unknown.
                    int status = Vigil.Utils.NoneExceptionConvert.ToInt32WithDefault(parser.Field("Status", ""), 0);
                    var item = lvwExports.Items.Add(exportId, parser.Field("CameraName", ""), 0);
                    item.SubItems.Add(parser.Field("StartTime", ""));
                    item.SubItems.Add(parser.Field("FinishTime", ""));
                    item.SubItems.Add(parser.Field("Username", ""));
                    // Out-of-range statuses also fall back to index 0: a status of 12 or -1 shows
                    // IDS_UNKNOWN, while 6 shows IDS_EXPORT_COMPLETED.
                    item.SubItems.Add(Languages.GetLanString(StatusStringIds[status >= 0 && status < StatusStringIds.Length ? status : 0]));
                }

                parser.MoveNext();
            }
            lvwExports.EndUpdate();
        }

        private void TmrRefresh_Tick(object sender, EventArgs e)
        {
            // The timer runs from construction, so this check keeps a hidden window from querying
            // the server every three seconds.
            if (Visible)
            {
                LoadExports();
            }
        }

        private void BtnRefresh_Click(object sender, EventArgs e)
        {
            LoadExports();
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            // components owns the refresh timer, so disposing it stops the ticks.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;
        private TableLayoutPanel tlpMain;
        private VigilListView lvwExports;
        private ColumnHeader colCamera;
        private ColumnHeader colStart;
        private ColumnHeader colFinish;
        private ColumnHeader colUser;
        private ColumnHeader colStatus;
        private FlowLayoutPanel flpButtons;
        private Button btnClose;
        private Button btnRefresh;
        private Timer tmrRefresh;

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            tlpMain = new TableLayoutPanel();
            lvwExports = new VigilListView();
            colCamera = new ColumnHeader();
            colStart = new ColumnHeader();
            colFinish = new ColumnHeader();
            colUser = new ColumnHeader();
            colStatus = new ColumnHeader();
            flpButtons = new FlowLayoutPanel();
            btnClose = new Button();
            btnRefresh = new Button();
            tmrRefresh = new Timer(components);
            tlpMain.SuspendLayout();
            flpButtons.SuspendLayout();
            SuspendLayout();
            // 
            // tlpMain
            // 
            tlpMain.ColumnCount = 1;
            tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpMain.Controls.Add(lvwExports, 0, 0);
            tlpMain.Controls.Add(flpButtons, 0, 1);
            tlpMain.Dock = DockStyle.Fill;
            tlpMain.Location = new Point(8, 8);
            tlpMain.Name = "tlpMain";
            tlpMain.RowCount = 2;
            tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpMain.RowStyles.Add(new RowStyle());
            tlpMain.Size = new Size(618, 295);
            tlpMain.TabIndex = 0;
            // 
            // lvwExports
            // 
            lvwExports.Columns.AddRange(new[] { colCamera, colStart, colFinish, colUser, colStatus });
            lvwExports.Dock = DockStyle.Fill;
            lvwExports.FullRowSelect = true;
            lvwExports.HideSelection = false;
            lvwExports.Name = "lvwExports";
            lvwExports.TabIndex = 0;
            lvwExports.UseCompatibleStateImageBehavior = false;
            lvwExports.View = View.Details;
            colCamera.Text = "_Camera";
            colCamera.Width = 140;
            colStart.Text = "_Start Time";
            colStart.Width = 130;
            colFinish.Text = "_End Time";
            colFinish.Width = 130;
            colUser.Text = "_User";
            colUser.Width = 90;
            colStatus.Text = "_Status";
            colStatus.Width = 100;
            // 
            // flpButtons
            // 
            flpButtons.AutoSize = true;
            flpButtons.Controls.Add(btnClose);
            flpButtons.Controls.Add(btnRefresh);
            flpButtons.Dock = DockStyle.Fill;
            flpButtons.FlowDirection = FlowDirection.RightToLeft;
            flpButtons.Name = "flpButtons";
            flpButtons.TabIndex = 1;
            // 
            // btnClose
            // 
            btnClose.DialogResult = DialogResult.Cancel;
            btnClose.Name = "btnClose";
            btnClose.Size = new Size(75, 23);
            btnClose.TabIndex = 0;
            btnClose.Text = "_Close";
            btnClose.UseVisualStyleBackColor = true;
            btnClose.Click += BtnClose_Click;
            // 
            // btnRefresh
            // 
            btnRefresh.Name = "btnRefresh";
            btnRefresh.Size = new Size(75, 23);
            btnRefresh.TabIndex = 1;
            btnRefresh.Text = "_Refresh";
            btnRefresh.UseVisualStyleBackColor = true;
            btnRefresh.Click += BtnRefresh_Click;
            // 
            // tmrRefresh
            // 
            tmrRefresh.Enabled = true;
            tmrRefresh.Interval = 3000;
            tmrRefresh.Tick += TmrRefresh_Tick;
            // 
            // frmServerLocalExport
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnClose;
            ClientSize = new Size(634, 311);
            Controls.Add(tlpMain);
            Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            MinimizeBox = false;
            Name = "frmServerLocalExport";
            Padding = new Padding(8);
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "_Server Exports";
            tlpMain.ResumeLayout(false);
            tlpMain.PerformLayout();
            flpButtons.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
