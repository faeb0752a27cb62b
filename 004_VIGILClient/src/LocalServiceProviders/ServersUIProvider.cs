/*
 * Keeps at most one servers setup form, created lazily and reused while it is still live. The
 * form's FormClosed handler clears the field, and every member checks for null or a disposed form
 * before using it. Show displays the form with a busy animation while it is built. AddServer,
 * EditServer and RemoveServer create the form without showing it, so their dialogs can run even
 * when the list is closed. The remaining members pass through to the form only while it is loaded.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using VIGILClient.VIGILCom.VigilCommon;

namespace VIGILClient.LocalServiceProviders
{
    public class ServersUIProvider : ILocalServiceProvider
    {
        /// <summary>
        /// Null until first needed; set back to null on close and by Destroy.
        /// </summary>
        private DVRsSetup.frmServers _frmServers;

        public ServersUIProvider(LocalServiceStartOption startupOption)
        {
            StartOption = startupOption;
        }

        #region ILocalServiceProvider: Generic Interface

        public void Run() { } // Nothing to run

        public void Destroy()
        {
            // A form that is already disposed is not closed again; the field is cleared either
            // way.
            if (_frmServers != null && !_frmServers.IsDisposed)
            {
                _frmServers.Close();
            }
            _frmServers = null;
        }

        public LocalServiceStartOption StartOption { get; private set; }

        #endregion

        #region Primary Interface

        private DVRsSetup.frmServers CreateServersForm()
        {
            _frmServers = new DVRsSetup.frmServers();
            // Clearing the field on close lets the next Show or Add/Edit/Remove build a fresh
            // form.
            _frmServers.FormClosed += (sender, arg) => _frmServers = null;

            // Places the form 50 pixels right of the site and camera group panel and 50 pixels
            // below the top panel of the main form.
            _frmServers.Location = new Point(Program.MainForm.pnlSiteAndCameraGroups.Panel1.Right + 50, Program.MainForm.pnlTop.Bottom + 50);
            return _frmServers;
        }

        public void Show()
        {
            // The busy animation covers form construction, which can take a while.
            if (_frmServers == null || _frmServers.IsDisposed)
            {
                LocalServices.BusyAnimation.Show(Program.MainForm);
                _frmServers = CreateServersForm();
                _frmServers.Show(Program.MainForm);
                LocalServices.BusyAnimation.Hide();
                return;
            }

            // A minimized form is restored even when it is already visible, and then the method
            // returns below.
            if (_frmServers.WindowState == FormWindowState.Minimized)
            {
                _frmServers.WindowState = FormWindowState.Normal;
            }

            if (_frmServers.Visible)
            {
                return;
            }

            _frmServers.Show(Program.MainForm);
            _frmServers.Activate();
        }

        public bool IsFormServersLoaded
        {
            get { return _frmServers != null && !_frmServers.IsDisposed; }
        }

        public void HighlightServerListItem(String srvGUID)
        {
            // The form must be visible, not just loaded, and an empty GUID selects nothing.
            if (IsFormServersLoaded && _frmServers.Visible && srvGUID != String.Empty)
            {
                _frmServers.SelectNode(srvGUID);
            }
        }

        public void UpdateLogoffServerUI(CServer srv)
        {
            if (IsFormServersLoaded)
                _frmServers.UpdateLoggedOffServerIcon(srv);
        }

        public void UpdateIcons()
        {
            if (IsFormServersLoaded)
                _frmServers.UpdateIcons();
        }

        public Guid CurrentSelectedServerGuid
        {
            get
            {
                // Stays Guid.Empty when the form is not loaded or no node is selected.
                var currentServerGuid = Guid.Empty;
                if (IsFormServersLoaded)
                {
                    var currentlySelectedServerTree = _frmServers.Sites.SelectedNode;
                    if (currentlySelectedServerTree != null)
                        currentServerGuid = Vigil.Utils.NoneExceptionConvert.ToGuid(currentlySelectedServerTree.Data);
                }
                return currentServerGuid;
            }
        }

        public void ResetUI()
        {
            if (IsFormServersLoaded)
                _frmServers.ResetUI();
        }

        public Form ServerForm { get { return _frmServers; } }

        public void PopulateServerList()
        {
            if (IsFormServersLoaded) { _frmServers.PopulateServerList(); }
        }

        public void AddServer(BriraZo.NET.Node sitesNode)
        {
            if (!IsFormServersLoaded)
            {
                _frmServers = CreateServersForm();
            }
            _frmServers.AddServer(sitesNode);
        }

        public void EditServer(BriraZo.NET.Node sitesNode)
        {
            if (!IsFormServersLoaded)
            {
                _frmServers = CreateServersForm();
            }
            _frmServers.EditServer(sitesNode);
        }

        public void RemoveServer(BriraZo.NET.Node sitesNode)
        {
            if (!IsFormServersLoaded)
            {
                _frmServers = CreateServersForm();
            }
            _frmServers.RemoveServer(sitesNode);
        }

        public bool ServerEditingAllowed
        {
            get
            {
                // Editing needs all three: the settings did not come from VCM, the logged-on user
                // is an administrator, and the client is not running as the main interface.
                return (
                        !LocalServices.VCM.UsingVCMSettings &&
                        Program.LoggedOnUser.IsAdministrator() &&
                        !ClientSettings.SettingsManager.GetSettingInstance<ClientSettings.StartupSettings>().UseClientAsMainInterface
                       );
            }
        }

        #endregion
    }
}
