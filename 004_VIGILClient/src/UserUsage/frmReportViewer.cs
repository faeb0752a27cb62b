/*
 * Shows a report file in an embedded web browser inside a modal dialog, with toolbar buttons to
 * print and save. Display sets the title, navigates to the file, enables Print only when the given
 * server grants print permission, then blocks in ShowDialog. Saving is handed off to subscribers
 * of the SaveFile event. After the print dialog is opened, a one-second timer polls for a window
 * titled "Save the file as" and raises it to topmost once, then stops.
 */
using App.Resources;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Vigil.Localization;
using Vigil.PInvoke;
using VIGILClient.VIGILCom.VigilCommon;

namespace VIGILClient.UserUsage
{
    internal class frmReportViewer : Vigil.Gui.Forms.FormVigilBase
    {
        #region Controls
        private WebBrowser wbReport;
        private Button btnClose;
        private Vigil.Gui.Ctrl.VigilToolStrip toolStrip1;
        private ToolStripButton tsbPrint;
        private Timer tmrPrint;
        private IContainer components;
        private ToolStripButton tsbSave;
        #endregion

        public frmReportViewer()
        {
            InitializeComponent();
            InitializeVigilForm();
        }

        #region Events
        public delegate void SaveFileHandler();
        public event SaveFileHandler SaveFile;
        #endregion

        #region Overrides
        /// <summary>LoadResourceStrings</summary>
        protected override void LoadResourceStrings()
        {
            base.LoadResourceStrings();
            tsbPrint.Text = tsbPrint.ToolTipText = Languages.GetLanString("IDS_PRINT", false);
            tsbSave.Text = tsbSave.ToolTipText = Languages.GetLanString("IDS_SAVE", false);
        }
        #endregion

        #region Public Methods
        /// <summary>Display</summary>
        public void Display(string sReportFile, string sTitle, CServer server)
        {
            Text = sTitle;
            // Title, page and print state are all set before ShowDialog, which does not return
            // until the user closes the form.
            wbReport.Navigate(sReportFile);
            tsbPrint.Enabled = server.HasPrintPermission();
            ShowDialog();
        }
        #endregion

        #region Cntrl Events
        /// <summary>BtnClose_Click</summary>
        private void BtnClose_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        /// <summary>TsbPrint_Click</summary>
        private void TsbPrint_Click(object sender, EventArgs e)
        {
            wbReport.ShowPrintDialog();
            // The timer starts after ShowPrintDialog returns and keeps ticking every second until
            // the target window is found.
            tmrPrint.Enabled = true;
        }

        /// <summary>TmrPrint_Tick</summary>
        private void TmrPrint_Tick(object sender, EventArgs e)
        {
            // FindWindow matches a top-level window by its exact title; a zero handle means no
            // such window exists yet, so polling continues.
            int hWnd = Win32.FindWindow(null, "Save the file as").ToInt32();
            if (hWnd != 0)
            {
                // -1 makes the window topmost, and flag 3 keeps its current size and position; the
                // timer then stops, so this happens once per print.
                Win32.SetWindowPos(hWnd, -1, 0, 0, 0, 0, 3);
                tmrPrint.Enabled = false;
            }
        }

        /// <summary>FrmReportViewer_PrintTemplateTeardown</summary>
        private void FrmReportViewer_PrintTemplateTeardown(object pDisp)
        {
            tmrPrint.Enabled = false;
        }

        /// <summary>TsbSave_Click</summary>
        private void TsbSave_Click(object sender, EventArgs e)
        {
            // Invokes SaveFile; the actual saving is done by whatever handler is subscribed.
            SaveFile();
        }

        /// <summary>FrmReportViewer_Load</summary>
        private void FrmReportViewer_Load(object sender, EventArgs e)
        {
            // Centers the dialog over its owner when it first loads.
            CenterToParent();
        }   
        #endregion

        #region Designer
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmReportViewer));
            wbReport = new WebBrowser();
            btnClose = new Button();
            toolStrip1 = new Vigil.Gui.Ctrl.VigilToolStrip();
            tsbSave = new ToolStripButton();
            tsbPrint = new ToolStripButton();
            tmrPrint = new Timer(components);
            toolStrip1.SuspendLayout();
            SuspendLayout();
            // 
            // wbReport
            // 
            wbReport.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            wbReport.IsWebBrowserContextMenuEnabled = false;
            wbReport.Location = new Point(8, 36);
            wbReport.MinimumSize = new Size(20, 20);
            wbReport.Name = "wbReport";
            wbReport.ScriptErrorsSuppressed = true;
            wbReport.Size = new Size(840, 461);
            wbReport.TabIndex = 0;
            wbReport.WebBrowserShortcutsEnabled = false;
            // 
            // btnClose
            // 
            btnClose.DialogResult = DialogResult.Cancel;
            btnClose.Location = new Point(402, 123);
            btnClose.Name = "btnClose";
            btnClose.Size = new Size(75, 23);
            btnClose.TabIndex = 1;
            btnClose.TabStop = false;
            btnClose.Text = "button1";
            btnClose.UseVisualStyleBackColor = true;
            btnClose.Click += new EventHandler(BtnClose_Click);
            // 
            // toolStrip1
            // 
            toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            toolStrip1.Items.AddRange(new ToolStripItem[] { tsbSave, tsbPrint });
            toolStrip1.Location = new Point(8, 8);
            toolStrip1.Name = "toolStrip1";
            toolStrip1.RenderMode = ToolStripRenderMode.System;
            toolStrip1.Size = new Size(840, 25);
            toolStrip1.TabIndex = 2;
            toolStrip1.Text = "tsMain";
            // 
            // tsbSave
            // 
            tsbSave.Image = Resources.saveasaview_16;
            tsbSave.ImageTransparentColor = Color.Magenta;
            tsbSave.Name = "tsbSave";
            tsbSave.Size = new Size(56, 22);
            tsbSave.Text = "_Save";
            tsbSave.Click += new EventHandler(TsbSave_Click);
            // 
            // tsbPrint
            // 
            tsbPrint.Image = Resources.print_16;
            tsbPrint.ImageTransparentColor = Color.Magenta;
            tsbPrint.Name = "tsbPrint";
            tsbPrint.Size = new Size(57, 22);
            tsbPrint.Text = "_Print";
            tsbPrint.Click += new EventHandler(TsbPrint_Click);
            // 
            // tmrPrint
            // 
            tmrPrint.Interval = 1000;
            tmrPrint.Tick += new EventHandler(TmrPrint_Tick);
            // 
            // frmReportViewer
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnClose;
            ClientSize = new Size(856, 505);
            Controls.Add(toolStrip1);
            Controls.Add(wbReport);
            Controls.Add(btnClose);
            Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            Icon = (Icon)resources.GetObject("$this.Icon");
            MinimizeBox = false;
            MinimumSize = new Size(600, 200);
            Name = "frmReportViewer";
            Padding = new Padding(8);
            ShowInTaskbar = false;
            Text = "frmReportViewer";
            Load += new EventHandler(FrmReportViewer_Load);
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
