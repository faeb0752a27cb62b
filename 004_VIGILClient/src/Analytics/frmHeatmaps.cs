/*
 * Lets the user pick a camera that the server flags for heatmaps, choose an hourly time range and
 * optional transparency and peak settings, and shows the resulting image from a HeatmapGenerator.
 * The form keeps one generator for its whole life. DisplayHeatmap copies the control values into
 * it and asks for an image. Export writes to a file through the same generator, and its button is
 * enabled only after an image has been shown. The generator is disposed when the form closes. The
 * two peak checkboxes are kept mutually exclusive by their handlers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Vigil.Gui;
using Vigil.Localization;

namespace VIGILClient.Analytics
{
    /// <summary>
    /// Heatmaps window.
    /// </summary>
    public partial class frmHeatmaps : Vigil.Gui.Forms.FormVigilBase
    {
        /// <summary>
        /// Holds the 1-based camera number passed to the generator. ToString supplies the text the
        /// combo box displays for each item.
        /// </summary>
        private class CameraItem
        {
            public int CameraNumber { get; set; }
            public string CameraName { get; set; }

            public override string ToString()
            {
                return CameraName;
            }
        }

        /// <summary>
        /// Gets and sets the server.
        /// </summary>
        public VIGILClient.VIGILCom.VigilCommon.CServer Server { get; set; }

        /// <summary>
        /// Display calls Show(owner) only the first time. Later calls just restore a minimized
        /// window and bring it to the front.
        /// </summary>
        private bool displayedOnce = false;
        /// <summary>
        /// Shared by DisplayHeatmap and Export, and disposed in FrmHeatmaps_FormClosing, so the
        /// form must not be reused after closing.
        /// </summary>
        private readonly HeatmapGenerator heatmapGenerator;

        /// <summary>
        /// Initializes a new instance of the frmHeatmaps class.
        /// </summary>
        public frmHeatmaps(VIGILClient.VIGILCom.VigilCommon.CServer server)
        {
            Server = server;
            heatmapGenerator = new HeatmapGenerator(server);

            // Must run before ResetCriteria, which fills the controls created here. ResetCriteria
            // also reads Server, so a null server fails in the constructor.
            InitializeComponent();
            InitializeVigilForm(false, 120); //don't show restore in title bar, min width = 120 (+2px border)

            ResetCriteria();
        }

        /// <summary>
        /// Displays the window.
        /// </summary>
        public void Display(Form owner)
        {
            if (!displayedOnce)
            {
                displayedOnce = true;
                Show(owner);
            }

            if (WindowState == FormWindowState.Minimized)
            {
                WindowState = FormWindowState.Normal;
            }

            // Posting Focus through BeginInvoke runs it after the current message handling
            // finishes, including the first Show.
            BeginInvoke(new MethodInvoker(() =>
            {
                Focus();
            }));
        }

        /// <summary>
        /// Loads the language strings.
        /// </summary>
        protected override void LoadResourceStrings()
        {
            Text = Languages.GetLanString("IDS_HEATMAPS");
            gbParams.Text = Languages.GetLanString("IDS_PARAMETERS");
            lblCamera.Text = Languages.GetLanString("IDS_CAMERA") + ":";
            lblTimeframe.Text = Languages.GetLanString("IDS_TIMEFRAME") + ":";
            lblFrom.Text = Languages.GetLanString("IDS_FROM") + ":";
            lblTo.Text = Languages.GetLanString("IDS_TO") + ":";
            btnDisplay.Text = Languages.GetLanString("IDS_DISPLAY");
            btnReset.Text = Languages.GetLanString("IDS_RESET");

            gbHeatmap.Text = Languages.GetLanString("IDS_VA_RULE_HEATMAP");
            chkTransparency.Text = Languages.GetLanString("IDS_TRANSPARENCY") + ":";
            lblLessTransparent.Text = Languages.GetLanString("IDS_LESS_TRANSPARENT");
            lblMoreTransparent.Text = Languages.GetLanString("IDS_MORE_TRANSPARENT");
            chkPeakPercent.Text = Languages.GetLanString("IDS_HEATMAP_PEAK_PERCENT") + ":";
            chkPeakSamples.Text = Languages.GetLanString("IDS_HEATMAP_PEAK_SAMPLES") + ":";
            btnExport.Text = Languages.GetLanString("IDS_EXPORT");
            btnClose.Text = Languages.GetLanString("IDS_CLOSE");
        }

        /// <summary>
        /// Clears any shown image and disables Export before rebuilding the camera list. Index i in
        /// GenerateHeatmap maps to camera number i + 1. For example, flags [false, true, true] add
        /// cameras 2 and 3, with names read from indices 1 and 2. If no camera is flagged, the
        /// combo box has no selection and DisplayHeatmap returns without doing anything.
        /// </summary>
        private void ResetCriteria()
        {
            picHeatmap.Image = null;
            btnExport.Enabled = false;

            cboCameras.Items.Clear();
            for (int i = 0; i < Server.GenerateHeatmap.Count; i++)
            {
                if (Server.GenerateHeatmap[i])
                {
                    cboCameras.Items.Add(new CameraItem
                    {
                        CameraNumber = i + 1,
                        CameraName = Server.GetCameraName(i)
                    });
                }
            }

            if (cboCameras.Items.Count > 0)
            {
                cboCameras.SelectedIndex = 0;
            }

            // Both pickers of each pair get the same DateTime, but only the date part of the date
            // pickers and the hour of the hour pickers are used later. At 14:37 this gives a range
            // from today 13:00 to today 14:00. At 00:20 the start falls on the previous day at
            // 23:00.
            DateTime now = DateTime.Now;
            dtpFromDate.Value = now.AddHours(-1);
            dtpFromHour.Value = now.AddHours(-1);
            dtpToDate.Value = now;
            dtpToHour.Value = now;
        }

        private bool ValidateParameters()
        {
            // Minutes are dropped, so a from-time equal to the to-time passes validation. Only a
            // start later than the end is rejected.
            DateTime fromDate = dtpFromDate.Value.Date.AddHours(dtpFromHour.Value.Hour);
            DateTime toDate = dtpToDate.Value.Date.AddHours(dtpToHour.Value.Hour);

            if (fromDate > toDate)
            {
                VigilMessageBox.Show(Languages.GetLanString("IDS_ERRDATE"), Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Validation runs first, then the camera check. A failed check returns before any UI is
        /// locked.
        /// </summary>
        private void DisplayHeatmap()
        {
            if (!ValidateParameters())
            {
                return;
            }

            if (cboCameras.SelectedItem == null)
            {
                return;
            }

            // Generation runs synchronously on the UI thread, so the form is disabled and shows
            // busy feedback until it returns. The Refresh call makes the cleared picture repaint
            // before the blocking call.
            LocalServices.BusyAnimation.Show(this, false);
            this.Cursor = Cursors.WaitCursor;
            this.Enabled = false;

            picHeatmap.Image = null;
            picHeatmap.Refresh();

            // The time range is rebuilt the same way as in ValidateParameters, so the generator
            // receives the values that passed validation. Slider values are passed even when their
            // checkbox is off, together with the enabled flag.
            heatmapGenerator.CameraNumber = ((CameraItem)cboCameras.SelectedItem).CameraNumber;
            heatmapGenerator.FromDate = dtpFromDate.Value.Date.AddHours(dtpFromHour.Value.Hour);
            heatmapGenerator.ToDate = dtpToDate.Value.Date.AddHours(dtpToHour.Value.Hour);
            heatmapGenerator.TransparencyEnabled = chkTransparency.Checked;
            heatmapGenerator.TransparencyValue = transparency.Value;
            heatmapGenerator.PeakPercentEnabled = chkPeakPercent.Checked;
            heatmapGenerator.PeakPercentValue = peakPercent.Value;
            heatmapGenerator.PeakSamplesEnabled = chkPeakSamples.Checked;
            heatmapGenerator.PeakSamplesValue = peakSamples.Value;

            // An empty message means no HeatmapGeneratorException was caught. In that case, a null
            // image is reported as "not available" rather than as an error.
            string message = "";
            try
            {
                picHeatmap.Image = heatmapGenerator.GenerateHeatmap();
            }
            catch (HeatmapGeneratorException ex)
            {
                message = ex.Message;
            }

            this.Enabled = true;

            LocalServices.BusyAnimation.Hide();
            this.Cursor = Cursors.Default;
            // Export is enabled only when an image was produced, which keeps Export from running
            // before a successful display.
            btnExport.Enabled = (picHeatmap.Image != null);

            if (!string.IsNullOrEmpty(message))
            {
                VigilMessageBox.Show(message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else if (picHeatmap.Image == null)
            {
                VigilMessageBox.Show(Languages.GetLanString("IDS_HEATMAP_NOT_AVAILABLE"), Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Builds the default file name from the server, the displayed camera name and the end hour
        /// of the range. An empty file name after the dialog means the user cancelled, and nothing
        /// is written.
        /// </summary>
        private void Export()
        {
            string filename = "";
            using (SaveFileDialog sfd = new SaveFileDialog())
            {
                DateTime endDate = dtpToDate.Value.Date.AddHours(dtpToHour.Value.Hour);
                string defaultName = String.Format("{0}_{1}",
                    VIGILClient.VIGILCom.Helpers.FilenameHelper.GenerateDefaultExportFilename(Server, cboCameras.Text, endDate),
                    Languages.GetLanString("IDS_VA_RULE_HEATMAP"));

                sfd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
                sfd.FileName = defaultName;
                sfd.Filter = "JPG files (*.jpg)|*.jpg|BMP files (*.bmp)|*.bmp|PNG files (*.png)|*.png";
                sfd.OverwritePrompt = true;

                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    filename = sfd.FileName;
                }
            }

            if (string.IsNullOrEmpty(filename))
            {
                return;
            }

            this.Cursor = Cursors.WaitCursor;
            LocalServices.BusyAnimation.Show(this, false);

            string message = "";
            try
            {
                heatmapGenerator.Export(filename);
            }
            catch (HeatmapGeneratorException ex)
            {
                message = ex.Message;
            }

            // The busy UI is cleared before any message box, so the result dialog is not shown
            // under the busy animation.
            LocalServices.BusyAnimation.Hide();
            this.Cursor = Cursors.Default;

            if (string.IsNullOrEmpty(message))
            {
                VigilMessageBox.Show(Languages.GetLanString("IDS_EXPORT_COMPLETED"), Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                VigilMessageBox.Show(message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        #region Events

        private void BtnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void BtnExport_Click(object sender, EventArgs e)
        {
            Export();
        }

        private void BtnDisplay_Click(object sender, EventArgs e)
        {
            DisplayHeatmap();
        }

        private void BtnReset_Click(object sender, EventArgs e)
        {
            ResetCriteria();
        }

        private void FrmHeatmaps_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Disposes the generator created in the constructor. After this the form cannot
            // generate or export again.
            heatmapGenerator.Dispose();
        }

        private void PeakPercent_Scroll(object sender, EventArgs e)
        {
            // Converts the cursor position to client coordinates. It then moves the point down by
            // the distance from the window's top edge to the client area's top, plus 24 pixels, so
            // the value appears near the slider being dragged. The tooltip closes after 2000 ms.
            Point p = PointToClient(Cursor.Position);
            p.Y += (RectangleToScreen(base.ClientRectangle).Top - this.Top + 24);
            toolTip.Show(peakPercent.Value.ToString(), this, p, 2000);
        }

        private void PeakSamples_Scroll(object sender, EventArgs e)
        {
            Point p = PointToClient(Cursor.Position);
            p.Y += RectangleToScreen(base.ClientRectangle).Top - this.Top + 24;
            toolTip.Show(peakSamples.Value.ToString(), this, p, 2000);
        }

        /// <summary>
        /// The two labels follow the slider's enabled state so the whole transparency row appears
        /// active only when the option is on.
        /// </summary>
        private void ChkTransparency_CheckedChanged(object sender, EventArgs e)
        {
            transparency.Enabled = chkTransparency.Checked;
            lblMoreTransparent.Enabled = chkTransparency.Checked;
            lblLessTransparent.Enabled = chkTransparency.Checked;
        }

        /// <summary>
        /// Checking this box unchecks the other one. That raises the other handler, which only
        /// resyncs the sliders' enabled state because its own box is now off. Both boxes may be
        /// unchecked at once, but never both checked.
        /// </summary>
        private void ChkPeakPercent_CheckedChanged(object sender, EventArgs e)
        {
            if(chkPeakPercent.Checked)
            {
                chkPeakSamples.Checked = false;
            }

            peakPercent.Enabled = chkPeakPercent.Checked;
            peakSamples.Enabled = chkPeakSamples.Checked;
        }

        private void ChkPeakSamples_CheckedChanged(object sender, EventArgs e)
        {
            if (chkPeakSamples.Checked)
            {
                chkPeakPercent.Checked = false;
            }

            peakPercent.Enabled = chkPeakPercent.Checked;
            peakSamples.Enabled = chkPeakSamples.Checked;
        }

        private void FrmHeatmaps_Load(object sender, EventArgs e)
        {
            // Centers the window on its owner when it is first loaded; Display shows it with the
            // owner it was given.
            this.CenterToParent();
        }

        #endregion
    }
}
