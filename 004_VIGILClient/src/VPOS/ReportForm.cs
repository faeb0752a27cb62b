/*
 * Base form for reports that can mail a grid as a CSV attachment and that steps aside for playback
 * windows. EmailReport exports the grid to a temporary file, opens the email settings dialog with
 * that file attached, then deletes the file. PlaybackLoadedHandler minimizes this form when a
 * snap-layout playback form opens, remembering the prior window state. It also tracks that
 * playback form and subscribes to its FormClosed event. Closing any tracked form restores that
 * state, and Dispose unsubscribes from every form still tracked.
 */
using System.Collections.Generic;
using Vigil.Gui.Forms;
using VIGILClient.VIGILCom.VigilCommon;
using System.Windows.Forms;
using System.IO;
using Vigil.Gui.Ctrl;
using VIGILClient.Utils;
using VIGILClient.VPOS.UI;
using Vigil.Localization;
using Vigil.Log;
using System;
using Vigil.PInvoke;
using VIGILClient.Playback;

namespace VIGILClient.VPOS
{
    public class ReportForm : FormVigilBase
    {
        public CServer Server { get; set; }
        /// <summary>
        /// Written only while the form is not minimized, so it always holds the last visible state
        /// to restore.
        /// </summary>
        private FormWindowState previousWindowState = FormWindowState.Normal;

        List<Form> loadedPlaybackForms = new List<Form>();

		public ReportForm()
		{
		}

        public ReportForm(CServer server)
        {
            Server = server;
        }

        /// <summary>
        /// No-op here; derived report forms override it to show themselves.
        /// </summary>
        public virtual void Display(Form owner) { }

        protected override void Dispose(bool disposing)
        {
            // Detaching from forms that outlive this one stops their later closing from calling
            // into a disposed form.
            foreach (Form item in this.loadedPlaybackForms)
            {
                item.FormClosed -= SnapLayoutPlaybackUI_FormClosed;
            }

            this.loadedPlaybackForms = new List<Form>();
            base.Dispose(disposing);
        }

        protected void EmailReport(DataGridView grid, DateTime fromDate, DateTime toDate)
        {
            try
            {
                string attachement = Path.GetTempFileName();

                // The dialog opens only if the export succeeds.
                if (DataGridHelper.GenerateExportFile(attachement, grid, this))
                {
                    using (frmVPOSEmailSettings settingsForm = new frmVPOSEmailSettings())
                    {
                        // Caption is the form title, a blank line, then From and To lines with
                        // times as yyyy-MM-dd HH:mm:ss in 24-hour form.
                        string caption = this.Text + "\r\n\r\n" + Languages.GetLanString("IDS_FROM") + ": " + fromDate.ToString("yyyy-MM-dd HH:mm:ss") + "\r\n" + Languages.GetLanString("IDS_TO") + ": " + toDate.ToString("yyyy-MM-dd HH:mm:ss");
                        // The temporary file gets a fresh GUID as its attachment key and is always
                        // named Report.csv to the recipient.
                        settingsForm.SetAttachment(Guid.NewGuid().ToString(), "Report.csv", attachement);
                        settingsForm.Display(CVPOSClient.VPOSLoadSettingsData(this.Server, true), "", "", true, this.Text, caption, Languages.GetLanString("IDS_PR_EMAIL_REPORT"));
                    }
                }

                // Runs once the dialog has been disposed, whether or not the export succeeded.
                File.Delete(attachement);
            }
            catch { }
        }


        protected void PlaybackLoadedHandler(object sender, PlaybackEventLoadedArgs e)
        {
            if (e.Playback.SnapLayoutPlaybackUI != null)
            {
                // Skipping an already minimized form keeps a second playback load from saving
                // Minimized as the state to restore.
                if (WindowState != FormWindowState.Minimized)
                {
                    this.previousWindowState = WindowState;
                    this.WindowState = FormWindowState.Minimized;
                }

                this.loadedPlaybackForms.Add(e.Playback.SnapLayoutPlaybackUI.GetForm());
                e.Playback.SnapLayoutPlaybackUI.GetForm().FormClosed += SnapLayoutPlaybackUI_FormClosed;
            }
        }

        private void SnapLayoutPlaybackUI_FormClosed(object sender, FormClosedEventArgs e)
        {
            loadedPlaybackForms.Remove(sender as Form);
            // Restores on each close, whichever tracked form it was.
            WindowState = this.previousWindowState;
        }
	}

    
    /// <summary>
    /// Carries the loaded playback to PlaybackLoadedHandler.
    /// </summary>
    public class PlaybackEventLoadedArgs : EventArgs
    {
        public CPlayback Playback { get; set; }
    }

    
}
