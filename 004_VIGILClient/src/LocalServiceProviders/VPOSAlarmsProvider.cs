using System.Windows.Forms;
using Vigil.Core;
using Vigil.Localization;
using Vigil.Resources;
using Vigil.Utils;
using VIGILClient.ClientSettings;
using VIGILClient.Playback;
using VIGILClient.VIGILCom.VigilCommon;
using VIGILClient.VPOS;
using VIGILClient.VPOS.UI;

namespace VIGILClient.LocalServiceProviders
{
    /// <summary>
    /// Local service provider functions for handling the VPOS alarms window
    /// </summary>
    internal class VPOSAlarmsProvider : ILocalServiceProvider
    {
        private frmVPOSAlarms _frmVPOSAlarms;
        private readonly LocalServiceStartOption _startOption;

        /// <summary>
        /// Server always changes with VPOS alarms (can be multiple), so we have to track this for tearing down and reopening as appropriate
        /// </summary>
        private CServer previousServer;

        /// <summary>
        /// Constructor
        /// </summary>
        public VPOSAlarmsProvider(LocalServiceStartOption startOption = LocalServiceStartOption.StartManually)
        {
            _startOption = startOption;
        }

        /// <summary>
        /// VPOS events alarms window
        /// </summary>
        public frmVPOSAlarms FrmVPOSAlarms => _frmVPOSAlarms;

        /// <summary>
        /// Show VPOS events alarm screen
        /// </summary>
        /// <param name="settings">VPOS settings</param>
        /// <param name="srv">server</param>
        /// <param name="filter">event search filter</param>
        public void ShowForm(CVPOSSettings settings, CServer srv, VPOSEventSearchFilter filter = null)
        {
            // Comparing by reference means a different CServer object always tears down the open
            // alarms window, even if it is the same server; a null srv counts as a change from a
            // non-null one.
            if (srv != previousServer)
            {
                DestoryPreviousView();
                previousServer = srv;
            }

            //frmVPOSAlarms isn't multiple instance form, so no need to save the settings for each instance
            if (_frmVPOSAlarms == null || _frmVPOSAlarms.IsDisposed)
            {
                // The filter is only used when the form is created; a call that finds the window
                // already open keeps the old filter and settings.
                _frmVPOSAlarms = new frmVPOSAlarms(settings, filter);
                // Dispose and clear the field on close so the next ShowForm builds a new window
                // instead of reusing a disposed one.
                _frmVPOSAlarms.Closed += (s, e) =>
                {
                    _frmVPOSAlarms.Dispose();
                    _frmVPOSAlarms = null;
                };

                // Reload is requested before Show so the first paint already reflects the current
                // alarms.
                _frmVPOSAlarms.SetReloadAlarms();
                _frmVPOSAlarms.Show();

                // A missing registry value reads as empty and defaults to undocked; docking
                // happens after Show so the form already has a handle.
                if (CRegistry.ReadRegKey(Microsoft.Win32.Registry.CurrentUser,
                    "Software\\ZENLELIX Tech\\Vigil Client", "VPOSAlarmsDocked", "").
                    ToBooleanVerboseWithDefault(false))
                {
                    MainUI.DockController.DockDockableForm(_frmVPOSAlarms, Languages.GetLanString(ResourceStringID.IDS_EVENTS));
                }

                _frmVPOSAlarms.Focus();
            }
            else
            {
                // Show alone does not restore a minimized window, so the state is reset first.
                if (_frmVPOSAlarms.WindowState == FormWindowState.Minimized)
                {
                    _frmVPOSAlarms.WindowState = FormWindowState.Normal;
                }
                _frmVPOSAlarms.Show();
            }

            // An audit entry is written on every call, whether the window was created or only
            // brought forward.
            ServerAuditLogViewPOSEvent(srv);
        }

        /// <summary>
        /// Update VPOS settings when a server is disconnected.
        /// </summary>
        /// <param name="settings">VPOS settings</param>
        public void UpdateSettings(CVPOSSettings settings)
        {
            if (_frmVPOSAlarms != null && !_frmVPOSAlarms.IsDisposed)
            {
                // Only settings for the server the window is bound to replace its settings; others
                // are ignored.
                if (_frmVPOSAlarms.Settings.Server == settings.Server)
                {
                    _frmVPOSAlarms.Settings = settings;
                }
            }

            foreach (CPlayback pb in RunningPlaybacksManager.RegularPlaybacks)
            {
                // Only alarm playbacks on the same server are touched; null, disposed and non-VPOS
                // playbacks are skipped.
                if (pb != null && pb.VPOSPlaybackContext != null &&
                    !pb.IsDisposed && pb.Server == settings.Server &&
                    pb.VPOSPlaybackContext.AlarmPlayback)
                {
                    if (pb.VPOSPlaybackContext.VPOSSettings.Server == settings.Server)
                    {
                        // Only the alarm flags are copied, so other per-playback VPOS settings
                        // stay as they were.
                        pb.VPOSPlaybackContext.VPOSSettings.AlarmFlags = settings.AlarmFlags;
                        pb.VPOSUI.UpdateVPOSUI();
                    }
                }
            }
        }

        /// <summary>
        /// Safe to call repeatedly: does nothing when the window is null or already disposed.
        /// </summary>
        private void DestoryPreviousView()
        {
            if (_frmVPOSAlarms != null && !_frmVPOSAlarms.IsDisposed)
            {
                _frmVPOSAlarms.Close();
                _frmVPOSAlarms = null;
            }
        }

        /// <summary>
        /// Close VPOS events alarm screen
        /// </summary>
        public void CloseForm()
        {
            DestoryPreviousView();
        }

        private void ServerAuditLogViewPOSEvent(CServer srv)
        {
            // No audit entry is written without a logged-on user.
            if (srv != null && srv.LoggedOnUser != null)
            {
                string strDesc = string.Concat("User: ", srv.LoggedOnUser.UserName,
                                               ", Device: CLIENT, Session ID: ", srv.LoginSessionID);
                srv.AddAuditLogEntry("Open V-POS Events", 0, "", strDesc, 0, "");
            }
        }

        #region Implementation of ILocalServiceProvider

        void ILocalServiceProvider.Run()
        {
            // Do Nothing
        }

        void ILocalServiceProvider.Destroy()
        {
            DestoryPreviousView();
        }

        LocalServiceStartOption ILocalServiceProvider.StartOption => _startOption;

        #endregion
    }
}
