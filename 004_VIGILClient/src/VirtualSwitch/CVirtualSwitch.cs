/*
 * Runs up to eight full-screen video wall forms, one for each non-primary monitor, with 16 video
 * regions on each form. The constructor reads the licensed monitor count and the monitor geometry,
 * then Initialize reads the "Multiplexer" and "VGAn" sections of ClientSettings.dat to build,
 * place and show the forms. Callers use one global 1-based monitor number: GetVirtualSwitchForm
 * turns it into a form slot and Mon2Region into a region on that form. The class also keeps the
 * camera control form following the most recently added PTZ feed and turns its change-monitor
 * actions into live-monitor selection. ReInitialize tears everything down through Cleanup and then
 * rebuilds it.
 */
using ATLLIVEFEEDCLIENTLib;
using ATLPARSERLib;
using BriraZo.NET;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using VIGILClient.ClientSettings;
using VIGILClient.Live;
using VIGILClient.VIGILCom.VigilCommon;
using Vigil.Gui;
using Vigil.Localization;
using Vigil.Utils;

namespace VIGILClient.VirtualSwitch
{
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    public class CVirtualSwitch : IDisposable
    {
        // Available VGA card numbers for our hardware (1 to 8)
        private readonly frmVirtualSwitch[]
            _virtualSwitchForms = new frmVirtualSwitch[8 + 1];
        /// <summary>
        /// Slot 0 is never used. LoadMonitorInfo fills slots 1..ConnectedMonitorNumber, so they
        /// line up with the 1-based _virtualSwitchForms slots.
        /// </summary>
        private readonly MonitorInfo[] _monitorInfos = new MonitorInfo[8 + 1];
        /// <summary>
        /// Counts the forms Initialize created. Cleanup sets it back to zero, and InUse is derived
        /// from it.
        /// </summary>
        private int _monitorsInUse;
        private bool _stretch;
        /// <summary>
        /// The license limit is read only once, in the constructor. It caps _monitorsInUse in
        /// Initialize, and ReInitialize does not read it again.
        /// </summary>
        private readonly int _registeredMonitors;
        /// <summary>
        /// When false, OSDAddData forwards nothing to the forms.
        /// </summary>
        private bool _isShowOSD;
        private readonly frmCameraControl _cameraControlForm = new frmCameraControl();
        /// <summary>
        /// The feed whose camera is currently on the camera control form. UpdateUSBJoystickControl
        /// and Cleanup remove that camera before dropping the reference.
        /// </summary>
        private LiveFeedBase _lastCameraControlLiveFeed;

        /// <summary>
        /// The previous UI action from the camera control form. CamControlUI_OnUIAction compares
        /// against it to ignore repeats of the same action.
        /// </summary>
        private CUIAction _lastUSBJoystickUIAction;

        public bool ShowRecordStatus { get; private set; }

        public bool ShowTimeStamp { get; private set; }

        public bool PlayPriorityAudio { get; private set; }

        public int ConnectedMonitorNumber { get; private set; }

        public bool InUse
        {
            get { return _monitorsInUse > 0; }
        }

        public bool USBJoystickEnabled
        {
            get { return _cameraControlForm.JoystickEnabled; }
            set { _cameraControlForm.JoystickEnabled = value; }
        }

        public CVirtualSwitch()
        {
            _registeredMonitors =
                CRegisterHelper.RegisterLicenseCount(3000);

            // LoadMonitorInfo must run before Initialize, because Initialize checks
            // ConnectedMonitorNumber and positions forms from _monitorInfos.
            LoadMonitorInfo();
            Initialize();
        }

        ~CVirtualSwitch() 
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public bool IsDisposed;

        /// <summary>
        /// Cleanup touches managed forms, so it runs only from an explicit Dispose. The finalizer
        /// path (disposing false) does no work.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!IsDisposed)
            {
                if (disposing == true)
                {
                    Cleanup();
                }
            }
        }

        private void Cleanup()
        {
            if (_lastCameraControlLiveFeed != null)
            {
                _cameraControlForm.RemoveCamera(_lastCameraControlLiveFeed.CameraNumber, _lastCameraControlLiveFeed.Server, true, false);
                _lastCameraControlLiveFeed = null;
            }

            // Pairs with the subscription at the end of Initialize. Without this, ReInitialize
            // would attach the handler twice and each change-monitor action would step twice.
            _cameraControlForm.CamControlUI.OnUIAction -= CamControlUI_OnUIAction;

            foreach (var virtualSwitchForm in _virtualSwitchForms)
            {
                if (virtualSwitchForm != null)
                {
                    virtualSwitchForm.Dispose();
                }
            }

            // Forms are disposed and array slots are cleared, so later calls cannot reach
            // disposed forms.
            Array.Clear(_virtualSwitchForms, 0, _virtualSwitchForms.Length);
            // With the count at zero, InUse is false, so AddStream, RemoveStream and AdjustLayout
            // do nothing until Initialize creates forms again.
            _monitorsInUse = 0;
        }

        /// <summary>
        /// Gets the analog monitors.
        /// </summary>
        [SuppressMessage(category: "Microsoft.Design", checkId: "CA1062:ValidateArgumentsOfPublicMethods", MessageId = "0")]
        public int AnalogMonitors => new LiveFeedClass().MuxMonitors;

        /// <summary>
        /// Returns null when no form covers the monitor number. Otherwise it switches the region's
        /// renderer to DirectDraw or ATL to match the UseDirectDraw setting, but only when the
        /// renderer differs. It keeps the aspect ratio unless stretching is on.
        /// </summary>
        public MaskablePictureBox GetVideoScreen(int nMonitor)
        {
            MaskablePictureBox screen = null;
            var virtualSwitchForm = GetVirtualSwitchForm(nMonitor);
            if (virtualSwitchForm != null)
            {
                screen = virtualSwitchForm.GetVideowindow((int)Mon2Region(nMonitor));
                if ((bool)SettingsManager.GetSettingInstance<HardwareSettings>().UseDirectDraw)
                {
                    if (screen.VideoType != eVideoType.DirectDraw)
                    {
                        screen.ResetRenderer(eVideoType.DirectDraw, eScreenType.DirectX, true);
                    }
                }
                else
                {
                    if (screen.VideoType != eVideoType.ATLVideoWindow)
                    {
                        screen.ResetRenderer(eVideoType.ATLVideoWindow, eScreenType.DirectX, true);
                    }
                }

                screen.Renderer.ShowAspectRatio = !_stretch;
            }

            return screen;
        }

        private void SaveDisableValue()
        {
            // Storing "0" makes the next Initialize read Digital as off.
            IniFileAccessor.SetIniString(ConfigFiles.GetIniFileName("ClientSettings.dat"), "Multiplexer", "Digital", "0");
        }

        /// <summary>
        /// Does nothing when the module is registered. With trial days left, the message fills "%s"
        /// with the module name and "%d" with the days; otherwise it shows the expired text. The
        /// setting is turned off on disk only if the user answers Yes.
        /// </summary>
        private void ShowVirtualSwitchMessage()
        {
            CRegister register = new CRegister();

            register.InitializeRegister(3000, "");

            if (!register.IsRegistered())
            {
                string sMessage;
                var sModuleName = modRegister.GetRegisterModuleString(3000);
                var nTrialDaysLeft = register.NumberOfTrialDaysRemaining;

                if (nTrialDaysLeft > 0)
                {
                    sMessage = Languages.GetLanString("IDS_UNREGISTERED_MODULE", false).Replace("%s", sModuleName);
                    sMessage = sMessage.Replace("%d", nTrialDaysLeft.ToString());
                }
                else
                {
                    sMessage = Languages.GetLanString("IDS_MODULE_EXPIRED", false).Replace("%s", sModuleName);
                }

                if (VigilMessageBox.Show(sMessage + " " + Languages.GetLanString("IDS_DISABLE_CLIENT_MONITOR_OUTPUT_MODULE"),
                                    Languages.GetLanString("IDS_MODULE_UNREGISTERED"), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                {
                    SaveDisableValue();
                }
            }
        }

        private void Initialize()
        {
            int nVGA;
            var bShowMessage = false;
            string sSection = "Multiplexer";

            string sIniFileName;
            sIniFileName = ConfigFiles.GetIniFileName("ClientSettings.dat");

            // A flag is true only when its value parses to exactly 1. A missing or unparsable
            // value falls back to 0, which means false.
            var bUsesDigital = NoneExceptionConvert.ToInt32WithDefault(IniFileAccessor.GetIniString(sIniFileName, sSection, "Digital", "0"), 0) == 1;
            ShowRecordStatus = NoneExceptionConvert.ToInt32WithDefault(IniFileAccessor.GetIniString(sIniFileName, sSection, "VGAShowStatus", "0"), 0) == 1;
            ShowTimeStamp = NoneExceptionConvert.ToInt32WithDefault(IniFileAccessor.GetIniString(sIniFileName, sSection, "VGAShowTimeStamp", "0"), 0) == 1;
            _stretch = NoneExceptionConvert.ToInt32WithDefault(IniFileAccessor.GetIniString(sIniFileName, sSection, "VGAStretch", "0"), 0) == 1;
            _isShowOSD = NoneExceptionConvert.ToInt32WithDefault(IniFileAccessor.GetIniString(sIniFileName, sSection, "VGAShowOSD", "0"), 0) == 1;
            PlayPriorityAudio = NoneExceptionConvert.ToInt32WithDefault(IniFileAccessor.GetIniString(sIniFileName, sSection, "PriorityAudio", "0"), 0) == 1;

            // Digital output is switched off only for this run. It stays off on disk only if the
            // user chose Yes in ShowVirtualSwitchMessage.
            if (bUsesDigital && !CRegisterHelper.IsModuleUsable(3000))
            {
                ShowVirtualSwitchMessage();
                bUsesDigital = false;
            }

            if (bUsesDigital)
            {
                // The first pass creates forms for the VGA1..VGA8 sections that have Used=1.
                // Example: two monitors connected, a license for 3, and VGA1 and VGA3 used. VGA1
                // gets a form; VGA3 is above the connected count, so the error box appears.
                for (nVGA = 1; nVGA <= 8; ++nVGA)
                {
                    sSection = "VGA" + (nVGA).ToString();
                    if (NoneExceptionConvert.ToInt32WithDefault(IniFileAccessor.GetIniString(sIniFileName, sSection, "Used", "0"), 0) == 1)
                    {
                        // The slot needs geometry loaded in _monitorInfos, and the license count
                        // must not yet be used up.
                        if ((nVGA <= ConnectedMonitorNumber) && _monitorsInUse < _registeredMonitors)
                        {
                            _virtualSwitchForms[nVGA] = new frmVirtualSwitch(nVGA - 1);
                            ++_monitorsInUse;
                        }
                        else if (!bShowMessage)
                        {
                            VigilMessageBox.Show(Languages.GetLanString("IDS_NO_MONITOR", false), AssemblyHelper.GetTitle(Assembly.GetExecutingAssembly()), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            // Limits the error to one message box per Initialize, however many
                            // sections fail.
                            bShowMessage = true;
                        }
                    }
                }

                // The second pass sets up and shows only the forms the first pass created.
                for (nVGA = 1; nVGA <= 8; ++nVGA)
                {
                    sSection = "VGA" + (nVGA).ToString();

                    if (_virtualSwitchForms[nVGA] != null && !_virtualSwitchForms[nVGA].IsDisposed)
                    {
                        // Do layout in silence.
                        _virtualSwitchForms[nVGA].SuspendLayout();

                        // The form's monitor number is zero-based, while the slot index is
                        // one-based.
                        _virtualSwitchForms[nVGA].MonitorNumber = nVGA - 1;
                        // Note that Location also specifies which Monitor for the form to be
                        // placed in.
                        _virtualSwitchForms[nVGA].Location = new System.Drawing.Point(_monitorInfos[nVGA].nX, _monitorInfos[nVGA].nY);
                        _virtualSwitchForms[nVGA].Width = _monitorInfos[nVGA].nWidth;
                        _virtualSwitchForms[nVGA].Height = _monitorInfos[nVGA].nHeight;

                        // Have to do this because configure form doesn't have 'Use Hardware' to
                        // control
                        // which renderer to use
                        _virtualSwitchForms[nVGA].UseHardware =
                            NoneExceptionConvert.ToInt32WithDefault(IniFileAccessor.GetIniString(sIniFileName, sSection, "UseHardware", "1"), 0) == 1;

                        _virtualSwitchForms[nVGA].ShowRecordStatus = ShowRecordStatus;
                        _virtualSwitchForms[nVGA].ShowTimestamp = ShowTimeStamp;
                        _virtualSwitchForms[nVGA].ShowOSD = _isShowOSD;
                        // The renderer is reset after the display flags are set, so it is built
                        // with them.
                        _virtualSwitchForms[nVGA].ResetRenderer();

                        _virtualSwitchForms[nVGA].Stretch = _stretch;
                        // Resume. Redraw all queued stuff now.
                        _virtualSwitchForms[nVGA].ResumeLayout();

                        _virtualSwitchForms[nVGA].Show();
                    }
                }
            }

            // Subscribed even when digital output is off. Cleanup removes it.
            _cameraControlForm.CamControlUI.OnUIAction += CamControlUI_OnUIAction;
        }
        
        /// <summary>
        /// Only eChangeMonitor is handled, and its default action is always cancelled. The monitor
        /// steps only when the action or parameter differs from the previous one, so repeated
        /// identical events step just once. A parameter equal to the localized "Next" text selects
        /// the next monitor; any other value selects the previous one. The last action is recorded
        /// for every action type, so any other action in between allows stepping again.
        /// </summary>
        private void CamControlUI_OnUIAction(object sender, CameraControlUI.UIActionArgs e)
        {
            var joystickSelectionChanged = _lastUSBJoystickUIAction == null ||
                                           _lastUSBJoystickUIAction.Action != e.UIAction.Action ||
                                           _lastUSBJoystickUIAction.Param != e.UIAction.Param;

            if (e.UIAction.Action == CUIAction.EnumUIActionType.eChangeMonitor)
            {
                e.CancelDefaultAction = true;
                if (joystickSelectionChanged)
                {
                    if (e.UIAction.Param == Languages.GetLanString("IDS_NEXT"))
                    {
                        LocalServices.VirtualSwitchModule.InputDeviceHandler.SelectNextLiveMonitor();
                    }
                    else
                    {
                        LocalServices.VirtualSwitchModule.InputDeviceHandler.SelectPreviousLiveMonitor();
                    }
                }
            }

            _lastUSBJoystickUIAction = e.UIAction;
        }

        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", MessageId = "Vigil.Localization.Languages.GetLanString(System.String,System.Boolean)")]
        public void ReInitialize()
        {
            // Neither monitor geometry nor the license count is reloaded here. Forms are rebuilt
            // using the values from the last LoadMonitorInfo.
            Cleanup();

            Initialize();
        }

        /// <summary>
        /// Checks if the passed in monitor number has live feed.
        /// </summary>
        public bool LiveFeedEnabled(int nMonitor)
        {
            var virtualSwitchForm = GetVirtualSwitchForm(nMonitor);

            // True only when a form exists and the region that Mon2Region maps to is enabled on
            // it.
            return virtualSwitchForm != null && virtualSwitchForm.RegionEnabled(Mon2Region(nMonitor));
        }

        /// <summary>
        /// Uses float division, then truncates. 16 gives 15/16+1 = 1.9375, so form 1; 17 gives 2.0,
        /// so form 2; 0 gives 0.9375, which truncates to 0. Values of 0 and below, or above 128,
        /// therefore give null.
        /// </summary>
        private frmVirtualSwitch GetVirtualSwitchForm(int nMonitor)
        {
            frmVirtualSwitch virtualSwitchForm = null;

            /*
             * 1..16  -> virtual switch 1 (physical monitor 1)
             * 17..32 -> virtual switch 2 (physical monitor 2)
             * 33..48 -> virtual switch 3 (physical monitor 3)
             * ...
             * 
             */
            nMonitor = (int)((nMonitor - 1) / (float)16 + 1f);
            if (nMonitor >= 1 && nMonitor <= 8)
            {
                virtualSwitchForm = _virtualSwitchForms[nMonitor];
            }

            return virtualSwitchForm;
        }

        public void AdjustLayout(int nMonitor, int nLayout)
        {
            if (InUse)
            {
                var virtualSwitchForm = GetVirtualSwitchForm(nMonitor);
                // Does nothing when no form covers the monitor number.
                virtualSwitchForm?.AdjustLayout(nLayout);
            }
        }

        /// <summary>
        /// Adds the stream.
        /// </summary>
        /// <param name="videoNumber">The video number.</param>
        /// <param name="virtualInput">The virtual input.</param>
        /// <param name="server">The server.</param>
        /// <param name="cameraNum">The camera num.</param>
        /// <param name="adjustLayout">if set to <c>true</c> [adjust layout].</param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", MessageId = "3")]
        public LiveFeedBase AddStream(int videoNumber, int virtualInput, CServer server, int cameraNum, bool adjustLayout)
        {
            LiveFeedBase liveFeed = null;

            if (InUse)
            {
                var virtualSwitchForm = GetVirtualSwitchForm(videoNumber);
                if (virtualSwitchForm != null)
                {
                    // On success, the new feed is passed to the camera control form so the
                    // joystick follows the most recently added stream.
                    liveFeed = virtualSwitchForm.AddStream(Mon2Region(videoNumber), virtualInput, server, cameraNum, adjustLayout);;

                    if (liveFeed != null)
                    {
                        UpdateUSBJoystickControl(liveFeed);
                    }
                }
            }

            return liveFeed;
        }

        public void RemoveStream(int nMonitor)
        {
            if (InUse)
            {
                var virtualSwitchForm = GetVirtualSwitchForm(nMonitor);
                virtualSwitchForm?.RemoveStream(Mon2Region(nMonitor));
            }
        }

        #region Private Functions

        /// <summary>
        /// Only non-primary screens are counted, and at most 8. So get_MonitorInfo gets an index in
        /// 1..8 and returns a value. Slots above a smaller new count are not cleared.
        /// </summary>
        public void LoadMonitorInfo()
        {
            var monitorHelper = new CVGAMonitorHelper();
            ConnectedMonitorNumber = monitorHelper.Monitors;
            for (var monitor = 1; monitor <= ConnectedMonitorNumber; ++monitor)
            {
                _monitorInfos[monitor] = monitorHelper.get_MonitorInfo(monitor).Value;
            }
        }

        private int Mon2Region(int nMonitor)
        {
            // Zero-based region within a form: 1 gives 0, 16 gives 15, 17 gives 0 again.
            return ((nMonitor - 1) % 16);
        }

        #endregion Private Functions

        public void SelectVideo(int nMonitor, bool bSelected)
        {
            // Monitor numbers of zero or below are ignored. Unlike AddStream, this does not check
            // InUse.
            if (nMonitor > 0)
            {
                var virtualSwitchForm = GetVirtualSwitchForm(nMonitor);
                virtualSwitchForm?.SelectVideo(Mon2Region(nMonitor), bSelected);
            }
        }

        public void DeselectPriorityAudio()
        {
            for (var nVGA = 1; nVGA <= 8; ++nVGA)
            {
                if (_virtualSwitchForms[nVGA] != null)
                {
                    _virtualSwitchForms[nVGA].DeselectPriorityAudio();
                }
            }
        }

        #region OSD

        public void OSDSetAllConfig(int nDwellTime, int nNumLines, string sFontName, int nFontSize, long nBackColor, long nFontColor, int nFontWeight, int nXOffset, int nYOffset)
        {
            // The loop includes slot 0, which Initialize never fills, so the null check skips it.
            for (var nIndex = _virtualSwitchForms.GetLowerBound(0); nIndex <= _virtualSwitchForms.GetUpperBound(0); ++nIndex)
            {
                if (_virtualSwitchForms[nIndex] != null)
                {
                    _virtualSwitchForms[nIndex].OSDSetAllConfig(nDwellTime, nNumLines, sFontName, nFontSize, nBackColor, nFontColor, nFontWeight, nXOffset, nYOffset);
                }
            }
        }

        //nCamera, relative to each monitor
        public void OSDAddData(Parser pars, string guid, int nCamera, bool addBlank = false)
        {
            // nCamera is passed unchanged to every form, which interprets it relative to its own
            // monitor.
            if (_isShowOSD)
            {
                for (var nIndex = _virtualSwitchForms.GetLowerBound(0); nIndex <= _virtualSwitchForms.GetUpperBound(0); ++nIndex)
                {
                    if (_virtualSwitchForms[nIndex] != null)
                    {
                        _virtualSwitchForms[nIndex].OSDAddData(pars, guid, nCamera, addBlank);
                    }
                }
            }
        }

        #endregion OSD

        /// <summary>
        /// Never returns null. Empty slots are filtered out and the forms stay in slot order.
        /// </summary>
        public List<frmVirtualSwitch> GetVirtualSwitchForms()
        {
            List<frmVirtualSwitch> forms = null;

            if (_virtualSwitchForms != null && _virtualSwitchForms.Length > 0)
            {
                forms = _virtualSwitchForms.Where(f => f != null).ToList();
            }

            return forms ?? new List<frmVirtualSwitch>();
        }

        public void UpdateUSBJoystickControl(LiveFeedBase liveFeed)
        {
            // The feed is skipped when it is null, has no server, or is already the tracked feed.
            if (liveFeed == null || liveFeed.Server == null || liveFeed == _lastCameraControlLiveFeed)
            {
                return;
            }
            else if (_lastCameraControlLiveFeed != null && _cameraControlForm != null)
            {
                _cameraControlForm.RemoveCamera(_lastCameraControlLiveFeed.CameraNumber, _lastCameraControlLiveFeed.Server, true, false);
            }

            // The camera is added only for PTZ feeds whose panoramic display is supported. The
            // feed is recorded as last either way, so calling again with the same feed is skipped.
            if (liveFeed.PTZEnabled && liveFeed.LiveFeedObject.get_PanoDisplayCtrl(liveFeed.CameraNumber) != ePanoDisplayType.PANO_NOT_SUPPORT)
            {
                _cameraControlForm.AddCamera(liveFeed.CameraName, liveFeed.CameraNumber, liveFeed.Server, true);
                _cameraControlForm.EnsureCameraSelected();
            }

            _lastCameraControlLiveFeed = liveFeed;
        }
    }
}
