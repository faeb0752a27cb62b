/*
 * Context menu for VPOS playback that emails the current POS report, either alone or with a BMP or
 * JPG still of the paused frame. Each menu item calls Email. Email pauses playback, exports the
 * still to a temp file when needed, and builds the subject from the context's alarm and exception
 * data. It then renders the report with GenerateHTML, inserts the image tag through CustomizeHTML
 * and opens the shared email settings form. Camera name, alarm flag and alarm notes are strings
 * captured when the menu is constructed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ATLCANNEDFEEDCLIENTLib;
using Vigil.Localization;
using VIGILClient.Playback;
using VIGILClient.VIGILCom.VigilCommon;
using VIGILClient.VPOS;
using VIGILClient.VPOS.UI;

namespace VIGILClient.POS
{
    public sealed class VPOSContextMenuStrip : ContextMenuStrip
    {
        private readonly CPlayback m_oPlayback;
        private readonly CVPOSPlaybackContext VPOSContext;

        /// <summary>
        /// These texts are fixed at construction and do not follow later changes in the caller's
        /// controls.
        /// </summary>
        private readonly string txt_cboCameras;

        private readonly string txt_cboVPOSAlarmFlag;
        private readonly string txt_txtVPOSAlarmNotes;

        private IContainer components;
        public ToolStripMenuItem mnuEmailBMP;
        public ToolStripMenuItem mnuEmailJPG;
        public ToolStripMenuItem mnuEmailData;
        public ToolStripMenuItem mnuEmail;

        /// <summary>
        /// One email form per menu, reused by every Email call.
        /// </summary>
        private readonly frmVPOSEmailSettings _frmVPOSEmailSettings = new frmVPOSEmailSettings();

        public VPOSContextMenuStrip(CPlayback cPlayback, CVPOSPlaybackContext context, string cboCameras, string cboVPOSAlarmFlag, string txtVPOSAlarmNotes)
        {
            InitializeComponent();
            // Runs after InitializeComponent so the localized texts replace the default texts set
            // there.
            LoadResourceStrings();

            m_oPlayback = cPlayback;
            VPOSContext = context;

            txt_cboCameras = cboCameras;
            txt_cboVPOSAlarmFlag = cboVPOSAlarmFlag;
            txt_txtVPOSAlarmNotes = txtVPOSAlarmNotes;
        }

        private void LoadResourceStrings()
        {
            mnuEmail.Text = Languages.GetLanString("IDS_EMAIL", false);
            mnuEmailBMP.Text = Languages.GetLanString("IDS_BMP_WITH_POS_DATA", false);
            mnuEmailJPG.Text = Languages.GetLanString("IDS_JPG_WITH_POS_DATA", false);
            mnuEmailData.Text = Languages.GetLanString("IDS_POS_REPORT_ONLY", false);
        }

        private void MnuEmailData_Click(object sender, EventArgs e)
        {
            Email(bBMP: false, bDataOnly: true);
        }

        private void MnuEmailJPG_Click(object sender, EventArgs e)
        {
            Email(bBMP: false, bDataOnly: false);
        }

        private void MnuEmailBMP_Click(object sender, EventArgs e)
        {
            Email(bBMP: true, bDataOnly: false);
        }

        /// <summary>
        /// Nothing is shown when the image export fails; a data-only mail always counts as
        /// successful.
        /// </summary>
        private void Email(bool bBMP, bool bDataOnly = false)
        {
            bool bSuccessful;
            var sImagePath = string.Empty;

            var iWaitCount = 100;
            // Pauses playback before the still is exported and FrameDateStamp is read, so the
            // image and the subject stamp refer to the same frame.
            while (m_oPlayback.Paused == false && iWaitCount <= 100)
            {
                m_oPlayback.Paused = true;
                if (iWaitCount <= 1000)
                {
                    iWaitCount += 50;
                }
            }

            if (bDataOnly == true)
            {
                bSuccessful = true;
            }
            else
            {
                // The exported still is written to this temp path and later attached from it.
                sImagePath = CGlobals.GetAppTempFile(true);
                if (bBMP == true)
                {
                    bSuccessful = m_oPlayback.Player.ExportBMP(sImagePath, true, false, false);
                }
                else
                {
                    bSuccessful = m_oPlayback.Player.ExportJPG(sImagePath, 80, true, false, true);
                }
            }

            if (bSuccessful == true)
            {
                string sHTML;
                // An alarm context (AlarmIDX above 0) picks the report-title text, otherwise the
                // POS-reporter text. For example, AlarmIDX 7 with no ExceptionName gives title,
                // site name, then the event-id label with ": 7", then the frame stamp, all joined
                // by " - ".
                string sSubject =
                    VPOSContext.AlarmIDX > 0
                        ? Languages.GetLanString("IDS_PR_REPORTTITLE", false)
                        : Languages.GetLanString("IDS_POS_REPORTER", false);
                sSubject = sSubject + " - " + VPOSContext.VPOSSettings.SiteName;

                if (!string.IsNullOrEmpty(VPOSContext.ExceptionName))
                {
                    sSubject = sSubject + " - " + VPOSContext.ExceptionName;
                }
                else if (VPOSContext.AlarmIDX > 0)
                {
                    sSubject = sSubject + " - " + Languages.GetLanString("IDS_EVENT_ID", false) + ": " +
                               VPOSContext.AlarmIDX;
                }

                if (m_oPlayback != null)
                {
                    sSubject = sSubject + " - " + m_oPlayback.Player.FrameDateStamp;
                }

                string sContentID = null;
                string sAttachmentName = null;
                if (bDataOnly == false)
                {
                    // The content ID combines Environment.TickCount with the file extension so the
                    // HTML can reference the attachment by cid. The attachment name reuses the
                    // full subject.
                    sContentID = Environment.TickCount + (bBMP ? ".bmp" : ".jpg") + "@vendor.example";
                    sAttachmentName = sSubject + (bBMP ? ".bmp" : ".jpg");
                    _frmVPOSEmailSettings.SetAttachment(sContentID, sAttachmentName, sImagePath);
                }

                // For data-only mail, sAttachmentName and sContentID stay null, so CustomizeHTML
                // inserts no image.
                sHTML = CustomizeHTML(GenerateHTML(), sAttachmentName, sContentID);

                _frmVPOSEmailSettings.Display(
                    CVPOSClient.VPOSLoadSettingsData(VPOSContext.Server, true),
                    string.Empty,
                    sHTML,
                    true,
                    sSubject,
                    string.Empty,
                    string.Empty);
            }
        }

        /// <summary>
        /// It's very costly to acquire all POS information once again.
        /// Use with caution.
        /// </summary>
        private string GenerateHTML(bool bWithNotes = true, bool bWithData = true)
        {
            // Returns an empty string when the context holds no raw report data.
            var result = string.Empty;
            if (VPOSContext.VPOSReportRawData != null)
            {
                var reporter = new POSHTMLReporter
                {
                    SiteName = VPOSContext.VPOSSettings.SiteName,
                    Location = VPOSContext.VPOSSettings.SiteLocation,
                    Manager = VPOSContext.VPOSSettings.ManagerName,
                    ContactNumber = VPOSContext.VPOSSettings.ContactNumber,
                    ServerName = VPOSContext.VPOSSettings.ServerName,
                    POSCurrencySymbol = VPOSContext.Server.POSCurrencySymbol,
                };

                // ServerIP is filled only when it differs from ServerName, so an address used as
                // the name is not printed twice.
                if (VPOSContext.VPOSSettings.ServerName != VPOSContext.VPOSSettings.ServerIP)
                {
                    reporter.ServerIP = VPOSContext.VPOSSettings.ServerIP;
                }

                reporter.Camera = txt_cboCameras;
                if (m_oPlayback != null)
                {
                    reporter.Timestamp = m_oPlayback.Player.FrameDateStamp;
                }

                //ALARM RELATED
                if (VPOSContext.AlarmIDX > 0)
                {
                    // The alarm fields, including the highlighted POS index, are set only for
                    // alarm contexts.
                    reporter.AlarmFlag = txt_cboVPOSAlarmFlag;
                    reporter.AlarmIdx = (int) VPOSContext.AlarmIDX;
                    if (bWithNotes)
                    {
                        reporter.AlarmNotes = txt_txtVPOSAlarmNotes;
                    }
                    reporter.ExceptionName = VPOSContext.ExceptionName;
                    reporter.HighlightIdx = (int)VPOSContext.DefaultPOSIdx;
                }

                // With a custom template, the template and CSS directories are passed; otherwise
                // both are empty strings. The end argument is LastRecordNo + 1, so FirstRecordNo
                // 10 and LastRecordNo 14 are passed as 10 and 15. When bWithData is false, null is
                // passed instead of the raw data.
                if (VPOSContext.VPOSSettings.CustomTemplateEnabled)
                {
                    var pdfPath = string.Empty;
                    result = reporter.GenerateReport(
                        bWithData ? VPOSContext.VPOSReportRawData : null,
                        ref pdfPath,
                        VPOSContext.FirstRecordNo,
                        VPOSContext.LastRecordNo + 1,
                        VPOSContext.VPOSSettings.TemplateDirectory,
                        VPOSContext.VPOSSettings.CSSDirectory
                        );
                }
                else
                {
                    var dummy = string.Empty;
                    result = reporter.GenerateReport(
                        bWithData ? VPOSContext.VPOSReportRawData : null,
                        ref dummy,
                        VPOSContext.FirstRecordNo,
                        VPOSContext.LastRecordNo + 1,
                        string.Empty,
                        string.Empty);
                }
            }

            return result;
        }

        private string CustomizeHTML(string sHTML, string sImageFile, string sContentID = "")
        {
            var embeddedImage = string.Empty;

            if (!string.IsNullOrEmpty(sImageFile))
            {
                string url;
                if (!string.IsNullOrEmpty(sContentID))
                {
                    //EMBEDDED
                    url = "cid:" + sContentID;
                }
                else
                {
                    //EXTERNAL
                    url = "file:///" + sImageFile;
                }

                embeddedImage = embeddedImage +
                                "<img style='display:block;margin-left:auto;margin-right:auto;' alt='" + sImageFile +
                                "' src='" + url + "'>";
            }

            sHTML = sHTML.Replace("<!-- @Images -->", embeddedImage);
            return sHTML;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Only the three email items go into Items; mnuEmail is configured but not placed in this
        /// strip. The texts set here are overwritten by LoadResourceStrings.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.mnuEmail = new ToolStripMenuItem();
            this.mnuEmailBMP = new ToolStripMenuItem();
            this.mnuEmailJPG = new ToolStripMenuItem();
            this.mnuEmailData = new ToolStripMenuItem();

            this.Items.AddRange(new ToolStripItem[] { this.mnuEmailBMP, this.mnuEmailJPG, this.mnuEmailData });
            this.mnuEmail.Name = "mnuEmail";
            this.mnuEmail.Size = new Size(156, 22);
            this.mnuEmail.Text = "_Email";

            this.mnuEmailBMP.Name = "mnuEmailBMP";
            this.mnuEmailBMP.Size = new Size(168, 22);
            this.mnuEmailBMP.Text = "_E-Mail BMP Still";
            this.mnuEmailBMP.Click += this.MnuEmailBMP_Click;

            this.mnuEmailJPG.Name = "mnuEmailJPG";
            this.mnuEmailJPG.Size = new Size(168, 22);
            this.mnuEmailJPG.Text = "_E-Mail JPG Still";
            this.mnuEmailJPG.Click += this.MnuEmailJPG_Click;

            this.mnuEmailData.Name = "mnuEmailData";
            this.mnuEmailData.Size = new Size(168, 22);
            this.mnuEmailData.Text = "_E-Mail Data Only";
            this.mnuEmailData.Click += this.MnuEmailData_Click;
        }
    }
}
