/*
 * Shows a page of point-of-sale search results in an embedded web browser, with a pager and
 * buttons for thumbnails, email, export, print and close. ShowReport is the entry point: it stores
 * the parser, sets the title to the total count, makes the window visible, loads the HTML file and
 * sets up the pager. Every button, the pager and browser navigation hand their work to the shared
 * LocalServices.VPOSReport.FrmVPOSReport object, so this form holds almost no report state of its
 * own. The thumbnail button uses the parser that ShowReport stored, so ShowReport should run
 * before it is clicked.
 */
using System.Windows.Forms;
using Vigil.Gui.Forms;

namespace VIGILClient.VPOS.UI
{
    /// <summary>
    /// Summary description for frmVPOSSearchResults.
    /// </summary>
    public class frmVPOSSearchResults : FormVigilBase
    {
        /// <summary>
        /// Parser from the latest ShowReport call; it stays null until then, and CmdThumbnail_Click
        /// passes it as it stands.
        /// </summary>
        private ATLPARSERLib.Parser m_Parser;
        private System.ComponentModel.IContainer components;
        public System.Windows.Forms.WebBrowser wbPOSReport;
        private System.Windows.Forms.Button cmdAdvExport;
        public System.Windows.Forms.Button cmdThumbnail;
        public System.Windows.Forms.Button cmdClose;
        public System.Windows.Forms.Button cmdPrint;
        public System.Windows.Forms.Button cmdExport;
        public System.Windows.Forms.Button cmdEmailPage;
        private Vigil.Gui.Controls.VigilPager rnPage;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutMain;

        public frmVPOSSearchResults()
        {
            InitializeComponent();

            InitializeVigilForm(true, 120);
        }

        protected override void LoadResourceStrings()
        {
            //All Variable refenced should be declared by this point
            cmdThumbnail.Text = Vigil.Localization.Languages.GetLanString("IDS_THUMBNAIL_BROWSER");
            cmdEmailPage.Text = Vigil.Localization.Languages.GetLanString("IDS_EMAIL_PAGE");
            cmdExport.Text = Vigil.Localization.Languages.GetLanString("IDS_PR_EXPORT_REPORT");
            cmdAdvExport.Text = Vigil.Localization.Languages.GetLanString("IDS_ADVANCED_VPOS_EXPORT");
            cmdPrint.Text = Vigil.Localization.Languages.GetLanString("IDS_PRINT_PAGE");
            cmdClose.Text = Vigil.Localization.Languages.GetLanString("IDS_CLOSE");
        }

        /// <summary>
        /// Prints the web browser's contents.
        /// </summary>
        /// <param name="eventSender"></param>
        /// <param name="eventArgs"></param>
        private void CmdPrint_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            CVPOS.PrintWebBrowser(wbPOSReport);
        }

        private void CmdClose_Click(System.Object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Does nothing when the browser control is null; otherwise each call replaces the stored
        /// parser and reloads the page, so the window can be reused for later result pages.
        /// </summary>
        public void ShowReport(string sReportHTMFile, int nNumRecords, int nCurrentValue, int nRecordsPerPage, ATLPARSERLib.Parser parser, VIGILClient.VIGILCom.VigilCommon.CServer server)
        {
            if (wbPOSReport != null)
            {
                m_Parser = parser;
                // For example, with 250 records the title is the IDS_SEARCH_RESULTS text, then "
                // (", the IDS_TOTAL text, and " 250)".
                this.Text = Vigil.Localization.Languages.GetLanString("IDS_SEARCH_RESULTS") + " (" + Vigil.Localization.Languages.GetLanString("IDS_TOTAL") + " " + nNumRecords.ToString() + ")";
                // Restores a minimized window, such as one minimized by WbPOSReport_Navigating, so
                // that new results are seen.
                if ((int)this.WindowState == (int)FormWindowState.Minimized)
                {
                    this.WindowState = FormWindowState.Normal;
                }

                // Only a hidden window is shown, and it is owned by the main form; an open window
                // is reused as it is.
                if (!this.Visible)
                {
                    this.Show(Program.MainForm);
                    this.BringToFront();
                }

                wbPOSReport.Navigate(sReportHTMFile);
                // Print permission is checked again on each call, so it follows the server passed
                // in for this page.
                cmdPrint.Enabled = server.HasPrintPermission();

                rnPage.Init(nNumRecords, nCurrentValue, nRecordsPerPage);
                // Uses the values the pager holds after Init; for example, 40 records at 25 per
                // page enables paging, while 20 records at 25 per page disables it.
                rnPage.Enabled = rnPage.NumRecords > rnPage.PageSize;
            }
        }

        private void CmdThumbnail_Click(System.Object sender, System.EventArgs e)
        {
            LocalServices.VPOSReport.FrmVPOSReport.ShowThumbnails(m_Parser);
        }


        /// <summary>
        /// Opens up the email system and emails the current web browser page.
        /// </summary>
        /// <param name="sender">Object throwing the click event.</param>
        /// <param name="e">Event data.</param>
        private void CmdEmailPage_Click(System.Object sender, System.EventArgs e)
        {
            LocalServices.VPOSReport.FrmVPOSReport.Email();
        }

        /// <summary>
        /// Exports the current report using a dialog to ask the user for more options.
        /// </summary>
        /// <param name="sender">Object sending the click event.</param>
        /// <param name="e">Event argumens.</param>
        private void CmdAdvExport_Click(System.Object sender, System.EventArgs e)
        {
            LocalServices.VPOSReport.FrmVPOSReport.AdvancedExport();
        }


        private void CmdExport_Click(System.Object sender, System.EventArgs e)
        {
            LocalServices.VPOSReport.FrmVPOSReport.Export();
        }

        private void RnPage_Change(System.Object sender, System.EventArgs e)
        {
            // Passes the pager's current Value to the shared report object as the new start
            // record.
            LocalServices.VPOSReport.FrmVPOSReport.ChangeStartRecord(rnPage.Value);
        }

        /// <summary>
        /// Block web navigation.
        /// </summary>
        /// <param name="sender">Object sending the navigating event.</param>
        /// <param name="e">Event arguments.</param>
        private void WbPOSReport_Navigating(object sender, System.Windows.Forms.WebBrowserNavigatingEventArgs e)
        {
            // Cancel is a property and cannot be passed by ref, so it goes through a local and is
            // written back afterwards; ReportNavigate decides whether navigation goes ahead.
            bool cancel = e.Cancel;
            if (LocalServices.VPOSReport.FrmVPOSReport.ReportNavigate(e.Url.LocalPath, ref cancel))
            {
                // A true result minimizes this window, and the next ShowReport restores it.
                this.WindowState = FormWindowState.Minimized;
            }

            e.Cancel = cancel;
        }

        private void FrmVPOSSearchResults_Load(object sender, System.EventArgs e)
        {
            this.CenterToParent();
        }

        protected override void LoadResourceIcons()
        {
            this.Icon = Vigil.Theme.VigilThemeManager.LoadResourceIcon(this.Icon, "report_ico");
        }

        protected override void Dispose(bool disposing)
        {
            // Only managed components are released, and only when called through Dispose rather
            // than from a finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.
        //Do not modify it using the code editor.
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmVPOSSearchResults));
            this.cmdAdvExport = new System.Windows.Forms.Button();
            this.rnPage = new Vigil.Gui.Controls.VigilPager();
            this.cmdThumbnail = new System.Windows.Forms.Button();
            this.cmdClose = new System.Windows.Forms.Button();
            this.cmdPrint = new System.Windows.Forms.Button();
            this.cmdExport = new System.Windows.Forms.Button();
            this.cmdEmailPage = new System.Windows.Forms.Button();
            this.wbPOSReport = new System.Windows.Forms.WebBrowser();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.tableLayoutMain = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanel1.SuspendLayout();
            this.tableLayoutMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmdAdvExport
            // 
            this.cmdAdvExport.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cmdAdvExport.AutoSize = true;
            this.cmdAdvExport.Location = new System.Drawing.Point(227, 3);
            this.cmdAdvExport.Name = "cmdAdvExport";
            this.cmdAdvExport.Size = new System.Drawing.Size(143, 27);
            this.cmdAdvExport.TabIndex = 22;
            this.cmdAdvExport.Text = "Advanced Export";
            this.cmdAdvExport.UseVisualStyleBackColor = true;
            this.cmdAdvExport.Click += new System.EventHandler(this.CmdAdvExport_Click);
            // 
            // rnPage
            // 
            this.rnPage.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rnPage.AutoSize = true;
            this.rnPage.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.rnPage.HasPageLimit = false;
            this.rnPage.LastPageForLimit = 1;
            this.rnPage.Location = new System.Drawing.Point(0, 470);
            this.rnPage.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.rnPage.Name = "rnPage";
            this.rnPage.NumRecords = 1;
            this.rnPage.PageNum = 1;
            this.rnPage.PageSize = 1;
            this.rnPage.Size = new System.Drawing.Size(151, 21);
            this.rnPage.TabIndex = 21;
            this.rnPage.Value = 1;
            this.rnPage.Change += new System.EventHandler(this.RnPage_Change);
            // 
            // cmdThumbnail
            // 
            this.cmdThumbnail.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cmdThumbnail.AutoSize = true;
            this.cmdThumbnail.BackColor = System.Drawing.SystemColors.Control;
            this.cmdThumbnail.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdThumbnail.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmdThumbnail.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdThumbnail.Location = new System.Drawing.Point(3, 3);
            this.cmdThumbnail.Name = "cmdThumbnail";
            this.cmdThumbnail.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdThumbnail.Size = new System.Drawing.Size(128, 27);
            this.cmdThumbnail.TabIndex = 20;
            this.cmdThumbnail.Text = "Thumbnail";
            this.cmdThumbnail.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.cmdThumbnail.UseVisualStyleBackColor = false;
            this.cmdThumbnail.Click += new System.EventHandler(this.CmdThumbnail_Click);
            // 
            // cmdClose
            // 
            this.cmdClose.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cmdClose.AutoSize = true;
            this.cmdClose.BackColor = System.Drawing.SystemColors.Control;
            this.cmdClose.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdClose.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmdClose.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdClose.Location = new System.Drawing.Point(562, 3);
            this.cmdClose.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.cmdClose.Name = "cmdClose";
            this.cmdClose.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdClose.Size = new System.Drawing.Size(84, 27);
            this.cmdClose.TabIndex = 11;
            this.cmdClose.Text = "Close";
            this.cmdClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.cmdClose.UseVisualStyleBackColor = false;
            this.cmdClose.Click += new System.EventHandler(this.CmdClose_Click);
            // 
            // cmdPrint
            // 
            this.cmdPrint.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cmdPrint.AutoSize = true;
            this.cmdPrint.BackColor = System.Drawing.SystemColors.Control;
            this.cmdPrint.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdPrint.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmdPrint.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdPrint.Location = new System.Drawing.Point(472, 3);
            this.cmdPrint.Name = "cmdPrint";
            this.cmdPrint.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdPrint.Size = new System.Drawing.Size(84, 27);
            this.cmdPrint.TabIndex = 10;
            this.cmdPrint.Text = "Print Page";
            this.cmdPrint.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.cmdPrint.UseVisualStyleBackColor = false;
            this.cmdPrint.Click += new System.EventHandler(this.CmdPrint_Click);
            // 
            // cmdExport
            // 
            this.cmdExport.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cmdExport.AutoSize = true;
            this.cmdExport.BackColor = System.Drawing.SystemColors.Control;
            this.cmdExport.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdExport.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmdExport.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdExport.Location = new System.Drawing.Point(376, 3);
            this.cmdExport.Name = "cmdExport";
            this.cmdExport.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdExport.Size = new System.Drawing.Size(90, 27);
            this.cmdExport.TabIndex = 9;
            this.cmdExport.Text = "Export Report";
            this.cmdExport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.cmdExport.UseVisualStyleBackColor = false;
            this.cmdExport.Click += new System.EventHandler(this.CmdExport_Click);
            // 
            // cmdEmailPage
            // 
            this.cmdEmailPage.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cmdEmailPage.AutoSize = true;
            this.cmdEmailPage.BackColor = System.Drawing.SystemColors.Control;
            this.cmdEmailPage.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdEmailPage.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmdEmailPage.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdEmailPage.Location = new System.Drawing.Point(137, 3);
            this.cmdEmailPage.Name = "cmdEmailPage";
            this.cmdEmailPage.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdEmailPage.Size = new System.Drawing.Size(84, 27);
            this.cmdEmailPage.TabIndex = 8;
            this.cmdEmailPage.Text = "Email Page";
            this.cmdEmailPage.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.cmdEmailPage.UseVisualStyleBackColor = false;
            this.cmdEmailPage.Click += new System.EventHandler(this.CmdEmailPage_Click);
            // 
            // wbPOSReport
            // 
            this.tableLayoutMain.SetColumnSpan(this.wbPOSReport, 2);
            this.wbPOSReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wbPOSReport.IsWebBrowserContextMenuEnabled = false;
            this.wbPOSReport.Location = new System.Drawing.Point(3, 3);
            this.wbPOSReport.Name = "wbPOSReport";
            this.wbPOSReport.Size = new System.Drawing.Size(842, 455);
            this.wbPOSReport.TabIndex = 7;
            this.wbPOSReport.Navigating += new System.Windows.Forms.WebBrowserNavigatingEventHandler(this.WbPOSReport_Navigating);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel1.Controls.Add(this.cmdThumbnail);
            this.flowLayoutPanel1.Controls.Add(this.cmdEmailPage);
            this.flowLayoutPanel1.Controls.Add(this.cmdAdvExport);
            this.flowLayoutPanel1.Controls.Add(this.cmdExport);
            this.flowLayoutPanel1.Controls.Add(this.cmdPrint);
            this.flowLayoutPanel1.Controls.Add(this.cmdClose);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(202, 464);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(646, 33);
            this.flowLayoutPanel1.TabIndex = 9;
            this.flowLayoutPanel1.WrapContents = false;
            // 
            // tableLayoutMain
            // 
            this.tableLayoutMain.AutoSize = true;
            this.tableLayoutMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutMain.ColumnCount = 2;
            this.tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutMain.Controls.Add(this.wbPOSReport, 0, 0);
            this.tableLayoutMain.Controls.Add(this.rnPage, 0, 1);
            this.tableLayoutMain.Controls.Add(this.flowLayoutPanel1, 1, 1);
            this.tableLayoutMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutMain.Location = new System.Drawing.Point(8, 8);
            this.tableLayoutMain.Name = "tableLayoutMain";
            this.tableLayoutMain.RowCount = 2;
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutMain.Size = new System.Drawing.Size(848, 500);
            this.tableLayoutMain.TabIndex = 10;
            // 
            // frmVPOSSearchResults
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(864, 516);
            this.Controls.Add(this.tableLayoutMain);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            this.MinimumSize = new System.Drawing.Size(880, 400);
            this.Name = "frmVPOSSearchResults";
            this.Padding = new System.Windows.Forms.Padding(8);
            this.Text = "frmVPOSSearchResults";
            this.Load += new System.EventHandler(this.FrmVPOSSearchResults_Load);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.tableLayoutMain.ResumeLayout(false);
            this.tableLayoutMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
