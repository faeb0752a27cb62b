/*
 * Exports report records through one of two reporter types while this modeless dialog stays
 * responsive. Export picks the records, sizes the bar, shows the form and chooses the reporter by
 * file extension. Watch hooks the reporter's progress event so that it moves the bar, pumps
 * messages and reads m_bCancelled, which the Cancel button sets. Export closes the form at its
 * end, so each instance serves one export.
 */
using System;
using System.IO;
using System.Windows.Forms;
using ATLPARSERLib;
using Vigil.Gui;
using Vigil.Gui.Forms;
using Vigil.Localization;
using VIGILClient.POS;

namespace VIGILClient.VPOS.UI
{
    /// <summary>
    /// Writes a POS report to a file while it shows the progress: HTML for .htm/.html, CSV for
    /// .csv and plain text otherwise. The records are the ones handed in, or the settings' report
    /// when none are.
    /// </summary>
    internal partial class frmVPOSExportReport : FormVigilBase
    {
        private const int PROGRESS_INTERVAL = 100;

        private readonly CVPOSSettings m_oSettings;
        private readonly string m_sFileName;
        private readonly Parser m_rsData;
        /// <summary>
        /// Written only by the Cancel button and read by the progress callback and by Export's
        /// result; it is never reset, so a cancelled instance stays cancelled.
        /// </summary>
        private bool m_bCancelled;

        public frmVPOSExportReport(CVPOSSettings oSettings, string sFileName, Parser rsData = null)
        {
            m_oSettings = oSettings;
            m_sFileName = sFileName;
            m_rsData = rsData;
            InitializeComponent();
            InitializeVigilForm(false);
        }

        /// <summary>
        /// Writes the file; bByReceiptNo groups the records by receipt. Returns false when there
        /// was nothing to write, the user cancelled or the file could not be written.
        /// </summary>
        public bool Export(bool bByReceiptNo = false)
        {
            // Records passed to the constructor win over the settings' report; if both are null,
            // Export returns before the form is shown.
            Parser rsReport = m_rsData ?? m_oSettings.m_rsReport;
            if (rsReport == null)
            {
                return false;
            }

            // Math.Max keeps the maximum at least 1: a report of 0 records gets a maximum of 1
            // rather than 0.
            pb.Maximum = Math.Max(rsReport.RecordCount, 1);
            Show(Program.MainForm);
            Cursor = Cursors.WaitCursor;
            // Local copy because GenerateReport takes the name by ref and may change it, while the
            // field is readonly and feeds lblFile.
            string sFileName = m_sFileName;
            try
            {
                // A name with no extension gives an empty string and falls to the plain-text
                // branch; report.csv gives .csv and CSV mode.
                string sExtension = Path.GetExtension(sFileName).ToLowerInvariant();
                if (sExtension == ".html" || sExtension == ".htm")
                {
                    var reporter = new POSHTMLReporter
                    {
                        SiteName = m_oSettings.SiteName,
                        Location = m_oSettings.SiteLocation,
                        Manager = m_oSettings.ManagerName,
                        ContactNumber = m_oSettings.ContactNumber,
                        ServerName = m_oSettings.ServerName,
                        TotalRecords = rsReport.RecordCount.ToString(),
                        POSCurrencySymbol = m_oSettings.Server.POSCurrencySymbol,
                        IsDepartedByReceiptNo = bByReceiptNo
                    };
                    if (m_oSettings.ServerName != m_oSettings.ServerIP)
                    {
                        reporter.ServerIP = m_oSettings.ServerIP;
                    }
                    Watch(reporter);
                    if (m_oSettings.CustomTemplateEnabled)
                    {
                        reporter.GenerateReport(rsReport, ref sFileName, 0, 0, m_oSettings.TemplateDirectory, m_oSettings.CSSDirectory);
                    }
                    else
                    {
                        reporter.GenerateReport(rsReport, ref sFileName);
                    }
                }
                else
                {
                    var reporter = new POSPlainTextReporter
                    {
                        CSVMode = sExtension == ".csv",
                        POSCurrencySymbol = m_oSettings.Server.POSCurrencySymbol,
                        IsDepartedByReceiptNo = bByReceiptNo
                    };
                    Watch(reporter);
                    reporter.GenerateReport(rsReport, ref sFileName, 0, 0, CVPOS.GetPlaintextheader(m_oSettings));
                }
                // Cancelling only sets the flag the reporter reads, so a cancelled export returns
                // false here without any exception.
                return !m_bCancelled;
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
            {
                VigilMessageBox.Show(e.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            finally
            {
                Cursor = Cursors.Default;
                Close();
            }
        }

        protected override void LoadResourceStrings()
        {
            base.LoadResourceStrings();
            Text = Languages.GetLanString("IDS_EXPORT");
            lblFile.Text = m_sFileName;
            cmdCancel.Text = Languages.GetLanString("IDS_CANCEL");
        }

        private void Watch(POSInformationReporter reporter)
        {
            reporter.ProgressUpdateInterval = PROGRESS_INTERVAL;
            reporter.ProgressUpdate += (int nNumRecords, ref bool bCancel) =>
            {
                // Clamped so the bar never passes its maximum; with an empty report (maximum 1), a
                // count of 100 shows as 1.
                pb.Value = Math.Min(nNumRecords, pb.Maximum);
                // Pumps pending messages so the Cancel click can run while the export holds this
                // thread.
                Application.DoEvents();
                bCancel = m_bCancelled;
            };
        }

        private void CmdCancel_Click(object sender, EventArgs e)
        {
            m_bCancelled = true;
        }
    }
}
