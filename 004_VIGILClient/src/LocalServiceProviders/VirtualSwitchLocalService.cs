/*
 * Runs the virtual switch: it loads its settings, builds a CInputDeviceHandler, connects the
 * servers that the mappings refer to, and restores the saved input state. StartInputDeviceHandler
 * picks the server-managed settings file when LocalServices.VCM.UsingVCMSettings is set, so it has
 * to run after the server logon. When it starts or stops, it raises EnabledChanged with a
 * VirtualSwitchEnableChangedEventArgs. A null InputDeviceHandler means "not running", and the
 * controller window, KillVSFeeds and RestoreInputState do nothing in that state.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using VIGILClient.ClientSettings;
using Vigil.Log;
using Vigil.Core;
using Vigil.Utils;
using VIGILClient.VIGILCom.Common;
using VIGILClient.VIGILCom.VigilCommon;
using VIGILClient.VirtualSwitch;
using Vigil.Localization;
using VIGILClient.ClientSettings.UI;
using Vigil.General;
using Vigil.Settings;

namespace VIGILClient.LocalServiceProviders
{
    public class VirtualSwitchEnableChangedEventArgs : EventArgs
    {
        public VirtualSwitchEnableChangedEventArgs(bool enabled)
        {
            Enabled = enabled;
        }

        public bool Enabled { get; private set; }
    }

    internal class VirtualSwitchProvider : LocalServiceProviderDefaultBase
    {
        /// <summary>
        /// A public delegate field, not an event, so callers can also assign or clear it directly;
        /// OnEnabledChanged copies it before invoking.
        /// </summary>
        public EventHandler<VirtualSwitchEnableChangedEventArgs> EnabledChanged;
        frmVirtualSwitchControl _virtualSwitchController;
        public CInputDeviceHandler InputDeviceHandler { get; private set; }
        public CVirtualSwitch VirtualSwitch { get; set; }
        public bool IsVirtualSwitchDisabled { get; set; }
        CVirtualSwitchSettings _virtualSwitchSettings;

        public VirtualSwitchProvider(LocalServiceStartOption startupOption)
            :base(startupOption)
        {                    
        }
        public override void Run()
        {
            StartInputDeviceHandler(true);
        }
        /// <summary>
        /// Clears the handler and settings without raising EnabledChanged.
        /// </summary>
        public override void Destroy()
        {
            base.Destroy();
            InputDeviceHandler = null;
            _virtualSwitchSettings = null;
        }

        #region Virtual Switch Settings and start/stop
        /// <summary>
        /// Also true in hotkey-only mode, where a handler exists without switch mappings.
        /// </summary>
        public bool IsVirtualSwitchRunning => (InputDeviceHandler != null);

        /// <param name="bStart">true to start the virtual switch. false to close it.</param>
        public void StartInputDeviceHandler(bool bStart = true)
        {
            // Each call replaces the settings object, so a second start reloads from disk.
            _virtualSwitchSettings = new CVirtualSwitchSettings();
            if (LocalServices.VCM.UsingVCMSettings)
            {
                _virtualSwitchSettings.VCMFileName = LocalServices.VCM.VirtualSwitchSettingsFileName;
                _virtualSwitchSettings.ManagedByVCM = true;
            }
            else
            {
                _virtualSwitchSettings.VCMFileName = String.Empty;
                _virtualSwitchSettings.ManagedByVCM = false;
            }
            _virtualSwitchSettings.AppDataPath = VigilClientDataPath.VigilClientRelativeDataPath;
            _virtualSwitchSettings.LoadSettings();

            // If no virtual switch but input devices are configured, still create handler for scPIP direct hotkeys
            var hardwareSettings = SettingsManager.GetSettingInstance<HardwareSettings>();
            // Counted by walking the collection; only zero versus non-zero matters below.
            int inputDeviceCount = 0;
            foreach (InputDeviceInfo inputDeviceInfo in hardwareSettings.InputDevices.Value)
            {
                inputDeviceCount++;
            }

            if (bStart)
            {
                // The disabled flag is read from LocalServices.VirtualSwitchModule rather than
                // from this instance's own property.
                if (_virtualSwitchSettings.Count > 0 && !LocalServices.VirtualSwitchModule.IsVirtualSwitchDisabled)
                {
                    InputDeviceHandler = new CInputDeviceHandler();
                    InputDeviceHandler.VirtualSwitchSettings = _virtualSwitchSettings;
                    InputDeviceHandler.StartPTZCtrl();
                    // Keyed by server GUID so each server is connected once; for example, three
                    // mappings on two servers give two entries. GUIDs not found among the DVR
                    // servers are skipped.
                    Dictionary<string, CServer> connectList = new Dictionary<string, CServer>();
                    foreach (VirtualInputMappingItem mapping in _virtualSwitchSettings.AllMuxMappings)
                    {
                        if (!connectList.ContainsKey(mapping.ServerGuid))
                        {
                            CServer server = LocalServices.DvrServers[mapping.ServerGuid];
                            if (server != null)
                            {
                                connectList.Add(mapping.ServerGuid, server);
                            }
                        }
                    }
                    var startup = SettingsManager.GetSettingInstance<StartupSettings>();
                    // With auto-logon on, the servers are taken as already connected and the
                    // connect dialog is not shown.
                    if (connectList.Count > 0 && !startup.AutoLogonServers)  // don't need to do any of this if all servers are already connected
                    {

                        using (DVRsSetup.frmMultiServerConnect frm = new DVRsSetup.frmMultiServerConnect(connectList.Values,
                            Vigil.Localization.Languages.GetLanString("IDS_CONNECT_VIRTUAL_INPUT_SERVERS").AppendEllipses()))
                        {
                            frm.ShowDialog(Program.MainForm);
                            Application.DoEvents();
                        }
                    }
                    // Runs after the connect dialog has closed.
                    InputDeviceHandler.LoadInputState();
                    InputDeviceHandler.StatusPanel = Program.MainForm.sb.Items["SwitchStatus"] as ToolStripStatusLabel;
                    // Reports true only when there are mappings and the virtual switch is in use.
                    OnEnabledChanged(IsVirtualSwitchEnabled);
                }
                else if (inputDeviceCount > 0)
                {
                    // No virtual switch encoders, but input devices configured - create handler for scPIP direct hotkeys
                    InputDeviceHandler = new CInputDeviceHandler();
                    // Hotkey-only mode starts no PTZ control, loads no input state and raises no
                    // EnabledChanged.
                    InputDeviceHandler.VirtualSwitchSettings = _virtualSwitchSettings;
                }
                else
                {
                    OnEnabledChanged(false);
                }
            }
            else
            {
                // Raised before the handler is cleared.
                OnEnabledChanged(false);
                // The handler is cleared here, so IsVirtualSwitchRunning reports false when bStart
                // is false.
                InputDeviceHandler = null;
                _virtualSwitchSettings = null;
            }
        }
        private void OnEnabledChanged(bool enabled)
        {
            var handler = EnabledChanged;
            if (handler != null) handler(this, new VirtualSwitchEnableChangedEventArgs(enabled));
        }

        /// <summary>
        /// Reads _virtualSwitchSettings, so it may be used only after StartInputDeviceHandler has
        /// loaded settings.
        /// </summary>
        private bool IsVirtualSwitchEnabled
        {
            get
            {
                bool enabled = false;
                if (_virtualSwitchSettings.Count > 0 && LocalServices.VirtualSwitchModule.VirtualSwitch.InUse)
                    enabled = true;
                return enabled;
            }
        }

        #endregion

        /// <summary>
        /// Creates the window only while the switch is running and reuses a live one; a window that
        /// is already visible is left as it is.
        /// </summary>
        public void ShowVirtualSwitchController()
        {
            if ((_virtualSwitchController == null) || (_virtualSwitchController.IsDisposed))
            {
                if (IsVirtualSwitchRunning)
                {
                    _virtualSwitchController = new frmVirtualSwitchControl();
                    _virtualSwitchController.Controller = this.InputDeviceHandler;
                }
            }
            if ((_virtualSwitchController != null) && (!_virtualSwitchController.IsDisposed) && !_virtualSwitchController.Visible)
            {
                _virtualSwitchController.Show(Program.MainForm);
            }
        }

        public void CloseVirtualSwtichController()
        {
            if ((_virtualSwitchController != null) && (!_virtualSwitchController.IsDisposed))
            {
                _virtualSwitchController.Close();
            }
        }

        /// <summary>
        /// Does nothing when no handler exists.
        /// </summary>
        public void KillVSFeeds(string guid)
        {
            if (IsVirtualSwitchRunning)
            {
                InputDeviceHandler.KillFeeds(guid);
            }
        }
        /// <summary>
        /// Reloads the saved input state only while a handler exists.
        /// </summary>
        public void RestoreInputState()
        {
            if (IsVirtualSwitchRunning)
            {
                InputDeviceHandler.LoadInputState();
            }
        }
    }
}
