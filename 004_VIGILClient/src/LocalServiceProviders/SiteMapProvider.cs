/*
 * Holds a single site map form that is created on demand and reused. ShowSiteMap brings it up and
 * restores it, and centres it over the main window when it was not already showing. Alarm and
 * relay updates reach the form only while it exists. A new alarm can create the form first when
 * the alarm settings ask for the site map on alarm. Close drops the reference, while Destroy only
 * closes the form; the IsDisposed checks cover a form that was closed but is still referenced.
 */
using VIGILClient.ClientSettings;
using VIGILClient.MainUI;
using VIGILClient.VIGILCom.VigilCommon;
using System.Windows.Forms;

namespace VIGILClient.LocalServiceProviders
{
    class SiteMapProvider : ILocalServiceProvider
    {
        private readonly LocalServiceStartOption _startOption;
        private frmSiteMap siteMapForm;

        public SiteMapProvider(LocalServiceStartOption startOption = LocalServiceStartOption.StartManually)
        {
            _startOption = startOption;
        }

        /// <summary>
        /// Builds the form without showing it. A closed modeless form is disposed, so it is
        /// replaced here.
        /// </summary>
        private void LoadSiteMap()
        {
            if (siteMapForm == null || siteMapForm.IsDisposed)
            {
                siteMapForm = new frmSiteMap();
            }
        }

        public void ShowSiteMap()
        {
            LoadSiteMap();

            // Read before Show, because afterwards the form is always visible and the
            // repositioning below could not tell the two cases apart.
            var isVisible = siteMapForm.Visible;

            siteMapForm.Show();
            siteMapForm.Focus();

            if (siteMapForm.WindowState == FormWindowState.Minimized)
            {
                siteMapForm.WindowState = FormWindowState.Normal;
            }

            if (!isVisible && Program.MainForm.WindowState != FormWindowState.Minimized)
            {
                //Reset the position back to something normal if the form wasn't already visible, as it might've been off-screen
                siteMapForm.WindowState = FormWindowState.Normal;
                // Centres the form over the main window. Example: main Left 100 and Width 1000
                // with a site map Width 400 gives Left = 100 + (1000 - 400) / 2 = 400.
                siteMapForm.Left = Program.MainForm.Left + (Program.MainForm.Width - siteMapForm.Width) / 2;
                siteMapForm.Top = Program.MainForm.Top + (Program.MainForm.Height - siteMapForm.Height) / 2;
            }
        }

        public void MinimizeSiteMap()
        {
            if (siteMapForm != null)
            {
                siteMapForm.WindowState = FormWindowState.Minimized;
            }
        }

        public void RefreshRelayStatus(CServer cServer)
        {
            if (siteMapForm != null && !siteMapForm.IsDisposed)
            {
                siteMapForm.RefreshDIOStatus(cServer);
            }
        }

        public void UpdateCameraAlarmStatus(CServer server, int camera, bool alarmed, bool acked, bool clear, bool isNew)
        {
            // A new alarm creates the form when the setting asks for it, so the form gets the
            // status below. The form is not shown here.
            if (isNew && SettingsManager.GetSettingInstance<AlarmsSettings>().ShowSitemapOnAlarm)
            {
                LoadSiteMap();
            }

            if (siteMapForm != null && !siteMapForm.IsDisposed)
            {
                siteMapForm.UpdateCameraAlarmStatus(server, camera, alarmed, acked, clear, isNew);
            }
        }

        public void UpdateInputAlarmStatus(CServer server, int input, bool alarmed, bool acked, bool clear, bool isNew)
        {
            if (isNew && SettingsManager.GetSettingInstance<AlarmsSettings>().ShowSitemapOnAlarm)
            {
                LoadSiteMap();
            }

            if (siteMapForm != null && !siteMapForm.IsDisposed)
            {
                siteMapForm.UpdateInputAlarmStatus(server, input, alarmed, acked, clear, isNew);
            }
        }

        /// <summary>
        /// Does nothing when the form has not been created or has been disposed.
        /// </summary>
        public void ClearServerState(CServer server)
        {
            if (siteMapForm != null && !siteMapForm.IsDisposed)
            {
                siteMapForm.ClearServerState(server);
            }
        }

        public void Close()
        {
            if (siteMapForm != null)
            {
                siteMapForm.Close();
                siteMapForm = null;
            }
        }

        /// <summary>
        /// Closes the form but keeps the reference; later calls rely on the IsDisposed checks.
        /// </summary>
        private void DestoryPreviousView()
        {
            if (siteMapForm != null && !siteMapForm.IsDisposed)
            {
                siteMapForm.Close();
            }
        }

        void ILocalServiceProvider.Run()
        {
        }

        void ILocalServiceProvider.Destroy()
        {
            DestoryPreviousView();
        }

        LocalServiceStartOption ILocalServiceProvider.StartOption
        {
            get { return _startOption; }
        }
    }
}
