/*
 * Routes commands from an external input device to the virtual switch's numbered monitors 1 to
 * 128. It selects monitors, maps virtual inputs to server cameras and shows them live, switches
 * priority audio, changes layouts, and drives PTZ either digitally on a panorama feed or through a
 * camera control client. Messages reach a COM window-message listener, are decoded in
 * ComMsgReceiver_VigilCOMWndMsgArrived and handed to HandlePTZMessage or HandleInputDeviceMessage;
 * LoadInputState replays the same dispatcher from registry values. Shared state centres on
 * CurrentVideoNumber, whose setter reselects video, switches audio, refreshes status and persists
 * the choice, plus per-monitor dictionaries of feeds and mappings and an array of virtual input
 * numbers. Digital PTZ keeps speed targets in fields that QuickMove applies once and a 150 ms
 * timer reapplies, which needs StartPTZCtrl to have created that timer.
 */
using Vigil.Localization;

using Microsoft.Win32;

using Newtonsoft.Json.Serialization;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Windows.Forms;

using BriraZo.NET;

using VIGILClient.Live;
using VIGILClient.VIGILCom.Common;

namespace VIGILClient.VirtualSwitch
{
    using RegistryNetNativeAdapter = VigilActivation.RegistryNetNativeAdapter;

    using VIGILClient.VIGILCom.VigilCommon;

    using Vigil.ATLComUtils;
    using Vigil.Core;
    using Vigil.Gui;
    using Vigil.Utils;
    using Vigil.Utils.Extensions.String;

    using static VIGILClient.VirtualSwitch.GUInputDevices;

    /// <summary>
    /// Owns the input device COM object and its listener window, and tracks which live feed and
    /// virtual input each monitor shows. Monitor numbers are 1-based throughout, and the
    /// per-monitor array is indexed by monitor minus one.
    /// </summary>
    internal class CInputDeviceHandler : IDisposable
    {
        /// <summary>
        /// Managed view of the block pointed to by the message's LParam. dwData carries the input
        /// device command, and lpData points to its payload: a PTZIFMessage for PTZ, otherwise a
        /// single 32-bit parameter. Marshalling follows the declared field order, so the fields
        /// must keep this order and these types.
        /// </summary>
        internal struct InputCopyData
        {
            public int          dwData;    // function identifier 
            public int          cbData;    // size of data 
            public IntPtr       lpData;    // data structure
        };

        /// <summary>
        /// Highest monitor number; CurrentVideoNumber wraps around at 1 and at this value.
        /// </summary>
        const int IDC_MAX_CHANNELS = 128;
        /// <summary>
        /// Appended to the client's base key; the leading backslash makes it a subkey of that key.
        /// </summary>
        const string REG_KEY_INPUT_STATE    = "\\InputState";
        /// <summary>
        /// Registry value that records that LoadInputState's one-time copy from HKEY_CURRENT_CONFIG
        /// to HKEY_CURRENT_USER has run; 0 or missing means it has not.
        /// </summary>
        const string REG_KEY_MIGRATE_VER    = "MigrationVersion";

        /// <summary>
        /// Feed used for digital PTZ. It is assigned from the current monitor's feed only when that
        /// screen is in panorama mode. QuickMove and the timer tick use it only while a move or
        /// zoom flag is set, and only the digital path sets those flags, so by then it has been
        /// assigned.
        /// </summary>
        ATLLIVEFEEDCLIENTLib.LiveFeed       _atlLiveFeed = null;
        /// <summary>
        /// Created only when the registry reports at least one device. While it is null, incoming
        /// messages are ignored and ListenerHwnd reads 0.
        /// </summary>
        readonly ATLINPUTDEVICELib.InputDevice _atlInputDevice = null;
        System.Windows.Forms.Timer  _timerPTZCtrl = null;
        System.Windows.Forms.Timer  _statusCheckTimer = null;
        /// <summary>
        /// Digital PTZ targets: m_nX and m_nY are pan/tilt positions on a 0..100 scale with 50 as
        /// centre, and m_nZoom holds the raw zoom speed.
        /// </summary>
        int                         m_nX = 0;
        int                         m_nY = 0;
        int                         m_nZoom = 0;
        /// <summary>
        /// Readonly and left at 0, so every digital PTZ call in this class addresses camera 0 of
        /// _atlLiveFeed.
        /// </summary>
        readonly int                    m_nCameraNum = 0;
        /// <summary>
        /// Set while a nonzero pan/tilt (move) or zoom is active. QuickMove and the timer tick act
        /// only on the flags that are set.
        /// </summary>
        bool                        m_bPTZStartMove = false;
        bool                        m_bPTZStartZoom = false;

        /// <summary>
        /// True only while LoadInputState runs, so restoring saved inputs does not request logins
        /// for servers that are logged off.
        /// </summary>
        bool                        m_bByPassLogon = false;
        /// <summary>
        /// True while LoadInputState restores the monitors. It is passed inverted to AddStream so
        /// the layout is not adjusted for each restored feed.
        /// </summary>
        bool                        m_bSuppressAdjustLayout = false;

        /// <summary>
        /// Static, so it is shared by every instance: the camera control client used on the camera
        /// control UI path, and the server address it was last initialized for.
        /// </summary>
        static string               ServerIP = "";
        static ATLLIVEFEEDCLIENTLib.CameraControlClient oCamCtrl = null;

        readonly ATLCOMWndMsgListener  _comMsgReceiver = null;

        public bool IsDisposed;

        public CVirtualSwitchSettings VirtualSwitchSettings
        {
            get;
            set;
        }

        /// <summary>
        /// Subkey that holds each monitor's virtual input number. Under VCM settings its last
        /// segment comes from VCM; otherwise it is the fixed InputState key. The migration and
        /// LastSelectedInput values use the fixed key in both cases.
        /// </summary>
        private string InputStateRegNodePath
        {
            get
            {
                if (LocalServices.VCM.UsingVCMSettings)
                {
                    string name = LocalServices.VCM.InputStateRegNodePathRootName;
                    return $@"Software\ZENLELIX Tech\Vigil Client\{name}";
                }
                else
                    return @"Software\ZENLELIX Tech\Vigil Client\InputState";
            }
        }

        /// <summary>
        /// Live feed per monitor number, added in AddMonitorLiveFeed and removed in
        /// RemoveMonitorLiveFeed. A missing key means that monitor has no feed.
        /// </summary>
        readonly Dictionary<int, LiveFeedBase> _videoNumberToLiveFeeds = new Dictionary<int, LiveFeedBase>();
        /// <summary>
        /// Mapping item per monitor number, giving the server GUID and DVR input. The previous/next
        /// commands start from this mapping.
        /// </summary>
        readonly Dictionary<int, VirtualInputMappingItem> _videoNumberToVirtualInputs = new Dictionary<int, VirtualInputMappingItem>();

        /// <summary>
        /// Virtual input number per monitor, stored at index monitor - 1. It is written through
        /// CurrentVirtualInput and reset to 0 in KillFeeds.
        /// </summary>
        readonly int[] _videoToVirtualInput = new int[IDC_MAX_CHANNELS];

        /// <summary>
        /// Reads NumDevices under the InputDevice key; a missing or unparsable value counts as 0
        /// and leaves the handler without a device. Otherwise it creates the device and the
        /// listener, gives the device the listener's window handle, points the device at its
        /// settings and starts it.
        /// </summary>
        public CInputDeviceHandler()
        {         
            string sDeviceCount = CRegistry.ReadRegKey(Registry.CurrentUser,
                                                StringExtension.MakePathWithCombine(@"Software\ZENLELIX Tech\Vigil Client", "InputDevice"),
                                                "NumDevices", "0");

            if (NoneExceptionConvert.ToInt32WithDefault(sDeviceCount, 0) > 0)
            {
                _atlInputDevice = new ATLINPUTDEVICELib.InputDevice();
                _comMsgReceiver = new ATLCOMWndMsgListener(74);
                _comMsgReceiver.VigilCOMWndMsgArrived += ComMsgReceiver_VigilCOMWndMsgArrived;
                // The ListenerHwnd setter forwards only when _atlInputDevice is non-null, so this
                // must come after the device is created.
                ListenerHwnd = _comMsgReceiver.Handle.ToInt32();
                // The device reads its settings from HKEY_CURRENT_USER under the client key; the
                // .NET root is converted to the native root value that the COM call takes.
                _atlInputDevice.SetSettingsLocation((long)RegistryNetNativeAdapter.ConvertNetRegistryRoot2Native(Registry.CurrentUser), @"Software\ZENLELIX Tech\Vigil Client");
                _atlInputDevice.StartDevices();
            }

            // Set default to -1.
            _currentVideoNumber = -1;
        }

        /// <summary>
        /// Selects the next monitor above the current one that has a feed, wrapping round to search
        /// from 1. If no monitor has a feed, the selection stays as it is. A current value of 0 or
        /// -1 is treated as 0, so the search starts at 1. Example: feeds on 3 and 7 with 7 current;
        /// 8..128 finds nothing, so 1..6 picks 3.
        /// </summary>
        public void SelectNextLiveMonitor()
        {
            int i;
            int iCurrentVideoNumber = CurrentVideoNumber > 0 ? CurrentVideoNumber : 0;

            for (i = iCurrentVideoNumber + 1; i <= IDC_MAX_CHANNELS; i++)
            {
                if (GetMonitorLiveFeedObject(i) != null)
                {
                    CurrentVideoNumber = (int)i;
                    return;
                }
            }

            // The wrap-around pass stops below the current monitor, so the current one is not
            // chosen again.
            for (i = 1; i < iCurrentVideoNumber; i++)
            {
                if (GetMonitorLiveFeedObject(i) != null)
                {
                    CurrentVideoNumber = (int)i;
                    return;
                }
            }
        }

        /// <summary>
        /// Mirror of SelectNextLiveMonitor. Example: feeds on 3 and 7 with 3 current; 2 down to 1
        /// finds nothing, so 128 down to 4 picks 7. With no current monitor the first loop is
        /// skipped and the second searches 128 down to 1.
        /// </summary>
        public void SelectPreviousLiveMonitor()
        {
            int i;
            int iCurrentVideoNumber = CurrentVideoNumber > 0 ? CurrentVideoNumber : 0;

            for (i = iCurrentVideoNumber - 1; i > 0; i--)
            {
                if (GetMonitorLiveFeedObject(i) != null)
                {
                    CurrentVideoNumber = (int)i;
                    return;
                }
            }

            for (i = IDC_MAX_CHANNELS; i > iCurrentVideoNumber; i--)
            {
                if (GetMonitorLiveFeedObject(i) != null)
                {
                    CurrentVideoNumber = (int)i;
                    return;
                }
            }
        }

        /// <summary>
        /// Handles a message delivered to the listener window. The command comes from dwData; PTZ
        /// commands carry a full PTZIFMessage structure at lpData, and every other command carries
        /// one int read from lpData. controller is false here, so ShowVirtualInputLive never shows
        /// its no-monitor message box for device input.
        /// </summary>
        private void ComMsgReceiver_VigilCOMWndMsgArrived(object sender, ATLComMsgEventArgs e)
        {
            if (_atlInputDevice != null)
            {
                InputCopyData ocds          = (InputCopyData)e.Msg.GetLParam(typeof(InputCopyData));
                var oInputDeviceCommand  = (ATLINPUTDEVICELib.tagInputDeviceCommand) ocds.dwData;

                if (oInputDeviceCommand == ATLINPUTDEVICELib.tagInputDeviceCommand.eInputPTZIF)
                {
                    var lpPTZIF = (ATLINPUTDEVICELib.PTZIFMessage)Marshal.PtrToStructure(ocds.lpData, typeof(ATLINPUTDEVICELib.PTZIFMessage));
                    HandlePTZMessage(lpPTZIF);
                }
                else
                {
                    int iParam = Marshal.ReadInt32(ocds.lpData);
                    HandleInputDeviceMessage(oInputDeviceCommand, iParam, false);
                }
            }
        }

        /// <summary>
        /// Dispose(false) releases nothing, because all cleanup sits inside the disposing branch.
        /// </summary>
        ~CInputDeviceHandler()
        {
            Dispose(false/*disposing*/);
        }

        public void Dispose()
        {
            Dispose(true/*disposing*/);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// With disposing true, it detaches and closes the listener and disposes each tracked feed
        /// that is not yet disposed, then drops the control form reference.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!IsDisposed)
            {
                if (disposing)
                {
                    // Dispose any allocated objects here.
                    if (_comMsgReceiver != null)
                    {
                        // Clears the window handle held by the device before the listener window
                        // is closed.
                        ListenerHwnd = 0;
                        _comMsgReceiver.VigilCOMWndMsgArrived -= ComMsgReceiver_VigilCOMWndMsgArrived;
                        _comMsgReceiver.Close();
                    }

                    foreach (LiveFeedBase oLiveFeedBase in _videoNumberToLiveFeeds.Values)
                    {
                        if ((oLiveFeedBase != null) && (!oLiveFeedBase.IsDisposed))
                            oLiveFeedBase.Dispose();
                    }

                    _virtualSwitchControlForm = null;
                }
            }
        }

        /// <summary>
        /// Restores each monitor's virtual input at startup. A one-time migration copies values
        /// 1..128 from HKEY_CURRENT_CONFIG to HKEY_CURRENT_USER and writes MigrationVersion 1 so it
        /// does not run again. Each monitor except the last selected one is made current and sent
        /// eInputChannelNo with its stored number: a positive number shows it live, and 0 clears
        /// the monitor. The last selected monitor is handled at the end so that it remains current.
        /// </summary>
        public void LoadInputState()
        {
            // Keeps ShowVirtualInputLive from requesting logins during the restore.
            m_bByPassLogon = true;

            // Read input states from registry and set feeds.
            // On first run, migrate the values from HKCC to HKCU and record the migration version.
            int iMigrationVersion               = NoneExceptionConvert.ToInt32WithDefault(CRegistry.ReadRegKey(Registry.CurrentUser, @"Software\ZENLELIX Tech\Vigil Client" + REG_KEY_INPUT_STATE, REG_KEY_MIGRATE_VER, "0"), 0);

            if (iMigrationVersion == 0)
            { 
                for (int i = 1; i <= IDC_MAX_CHANNELS; i++)
                {
                    // Missing or non-numeric old values become 0, so every monitor gets a value
                    // written under HKEY_CURRENT_USER.
                    int iValue = NoneExceptionConvert.ToInt32WithDefault(CRegistry.ReadRegKey(Registry.CurrentConfig, @"Software\ZENLELIX Tech\Vigil Client" + REG_KEY_INPUT_STATE, i.ToString(), "0"), 0);
                    CRegistry.WriteRegKey(RegistryValueKind.DWord, Registry.CurrentUser, @"Software\ZENLELIX Tech\Vigil Client" + REG_KEY_INPUT_STATE, i.ToString(), iValue.ToString());
                }
                CRegistry.WriteRegKey(RegistryValueKind.DWord, Registry.CurrentUser, @"Software\ZENLELIX Tech\Vigil Client" + REG_KEY_INPUT_STATE, REG_KEY_MIGRATE_VER, "1");
            }

            // Read the last selected input number from registry; it is selected last.
            // -1 if there is no last selection.
            int iLastSelectedVInput = NoneExceptionConvert.ToInt32WithDefault(CRegistry.ReadRegKey(Registry.CurrentUser, @"Software\ZENLELIX Tech\Vigil Client" + REG_KEY_INPUT_STATE, "LastSelectedInput", "-1"), -1);
            // Holds the last selected monitor's stored input until the loop has finished.
            int iLivePriority = 0;

            m_bSuppressAdjustLayout = true;
            for (int i = 1; i <= IDC_MAX_CHANNELS; i++)
            {
                // Reads from InputStateRegNodePath, which under VCM settings is a different key
                // from the one just migrated.
                int iValue = NoneExceptionConvert.ToInt32WithDefault(CRegistry.ReadRegKey(Registry.CurrentUser, InputStateRegNodePath, i.ToString(), "0"), 0);

                // Select the video input only if its NOT the last selection.
                if (i == iLastSelectedVInput)
                    iLivePriority = iValue;
                else
                {
                    // Each assignment also writes LastSelectedInput through the setter; the
                    // assignment after the loop sets it back.
                    CurrentVideoNumber = i;
                    HandleInputDeviceMessage(ATLINPUTDEVICELib.tagInputDeviceCommand.eInputChannelNo, iValue, false);
                }
            }
            m_bSuppressAdjustLayout = false;
            // Set the last Virtual Input selection.
            CurrentVideoNumber = iLastSelectedVInput;
            // If LastSelectedInput is -1, the setter wraps it to 128, and this call sends the
            // stored value held in iLivePriority, which stays 0, for monitor 128.
            HandleInputDeviceMessage(ATLINPUTDEVICELib.tagInputDeviceCommand.eInputChannelNo, iLivePriority, false);

            m_bByPassLogon = false;
        }

        /// <summary>
        /// Window handle the device sends its messages to, held by the device itself. It reads 0
        /// and ignores writes when there is no device, and it converts between int and the device's
        /// long property.
        /// </summary>
        public int ListenerHwnd
        {
            get
            {
                int hWnd = 0;
                if (_atlInputDevice != null)
                {
                    hWnd = (int)_atlInputDevice.ListenerHwnd;
                }
                return hWnd;
            }
            set
            {
                if (_atlInputDevice != null)
                {
                    _atlInputDevice.ListenerHwnd = (long)value;
                }
            }
        }

        ToolStripStatusLabel _statusPanel;

        /// <summary>
        /// Setting the label refreshes it at once. Error messages and normal status appear only
        /// while a label is set.
        /// </summary>
        public ToolStripStatusLabel StatusPanel
        {
            get
            {
                return _statusPanel;
            }
            set
            {
                _statusPanel = value;
                UpdateStatus();
            }
        }

        frmVirtualSwitchControl _virtualSwitchControlForm;

        /// <summary>
        /// Write-only. Setting it pushes the current status to the form, and Dispose clears it.
        /// </summary>
        public frmVirtualSwitchControl VirtualSwitchControlForm
        {
            set
            {
                _virtualSwitchControlForm = value;
                UpdateStatus();
            }
        }

        /// <summary>
        /// Creates the 150 ms PTZ timer once and starts it; later calls do nothing. Until it has
        /// run, EnablePTZCtrlTimer has no timer to enable, so digital PTZ is applied only once per
        /// device message.
        /// </summary>
        public void StartPTZCtrl()
        {
            if (_timerPTZCtrl == null)
            {
                _timerPTZCtrl = new System.Windows.Forms.Timer() { Interval = 150 };
                _timerPTZCtrl.Tick += TimerPTZCtrl_Tick;
                _timerPTZCtrl.Enabled = true;
            }
        }

        // EnablePTZCtrlTimer
        //
        // Pass true or false to enable or disable the timer.
        private void EnablePTZCtrlTimer(bool bEnable)
        {
            if (_timerPTZCtrl != null)
            {
                _timerPTZCtrl.Enabled = bEnable;
            }
        }

        bool _switchMainMonitor = false;

        /// <summary>
        /// When true, ShowVirtualInputLive skips assigning the input to the selected monitor and
        /// takes its last branch instead, which shows the camera through the main form.
        /// </summary>
        public bool SwitchMainMonitor
        {
            get
            {
                return _switchMainMonitor;
            }
            set
            {
                _switchMainMonitor = value;
            }
        }

        int _currentVideoNumber = 0;

        /// <summary>
        /// Acts only when the value changes. The equality test comes before wrapping: values below
        /// 1 become 128 and values above 128 become 1, so 0 → 128 and 129 → 1. It deselects the old
        /// video, selects the new one, switches audio, refreshes status and persists the selection.
        /// </summary>
        public int CurrentVideoNumber
        {
            get
            {
                return _currentVideoNumber;
            }
            set
            {
                if (_currentVideoNumber != value)
                {
                    if (value < 1)
                        value = IDC_MAX_CHANNELS;
                    else if (value > IDC_MAX_CHANNELS)
                        value = 1;

                    // On the first selection the old number is -1 from the constructor, and it is
                    // passed to SelectVideo as it is.
                    LocalServices.VirtualSwitchModule.VirtualSwitch.SelectVideo(_currentVideoNumber, false);
                    _currentVideoNumber = value;

                    // Write the current input to XML.
                    LocalServices.VirtualSwitchModule.VirtualSwitch.SelectVideo(_currentVideoNumber, true);
                    // Runs after the field is updated, so SwitchAudio's lookup of the current
                    // monitor finds the same feed.
                    SwitchAudio(value);
                    UpdateStatus();

                    if (_currentVideoNumber > 0)
                    {
                        // Store the last selected vinput number to registry to prevent
                        // the blank monitor issue while reconnecting to DX2/DX3 server.
                        CRegistry.WriteRegKey(RegistryValueKind.DWord, Registry.CurrentUser, @"Software\ZENLELIX Tech\Vigil Client" + REG_KEY_INPUT_STATE, "LastSelectedInput", _currentVideoNumber.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Camera control client for the current monitor's feed, connected to the server's camera
        /// control port. If the feed has no live object, or the current monitor has no feed, a new
        /// client is returned that this code does not initialize. Each read can create a new
        /// client.
        /// </summary>
        ATLLIVEFEEDCLIENTLib.CameraControlClient ATLCameraControl
        {
            get
            {
                ATLLIVEFEEDCLIENTLib.CameraControlClient oCameraControl = null;
                LiveFeedBase oLiveFeedBase = GetMonitorLiveFeedObject(CurrentVideoNumber);
                if (oLiveFeedBase != null)
                {
                    if (oLiveFeedBase.LiveFeedObject != null)
                        return oLiveFeedBase.LiveFeedObject.GetCameraControlObject(oLiveFeedBase.Server.GetIPPort(CClientServer.EnumIPPortIndex.eCameraControlPort));
                    else
                        return new ATLLIVEFEEDCLIENTLib.CameraControlClientClass();
                }

                if (oCameraControl == null)
                {
                    oCameraControl = new ATLLIVEFEEDCLIENTLib.CameraControlClientClass();
                }
                return oCameraControl;
            }
        }

        /// <summary>
        /// Virtual input number of the current monitor, or -1 when no monitor in 1..128 is current.
        /// The setter writes the value to the registry under the monitor number before updating the
        /// array, and does nothing without a valid monitor.
        /// </summary>
        public int CurrentVirtualInput
        {
            get
            {
                if ((CurrentVideoNumber >= 1) && (CurrentVideoNumber <= _videoToVirtualInput.Length))
                    return _videoToVirtualInput[CurrentVideoNumber - 1];
                else
                    return -1;
            }
            set
            {
                if ((CurrentVideoNumber >= 1) && (CurrentVideoNumber <= _videoToVirtualInput.Length))
                {
                    CRegistry.WriteRegKey(RegistryValueKind.DWord, Registry.CurrentUser, InputStateRegNodePath, CurrentVideoNumber.ToString(), value.ToString());
                    _videoToVirtualInput[CurrentVideoNumber - 1] = value;
                }
            }
        }

        /// <summary>
        /// DVR camera index of the current monitor's feed, or 0 without a feed. 0 is also the index
        /// of the first camera.
        /// </summary>
        int CurrentCameraNumber
        {
            get
            {
                int iCurrentCameraNumber = 0;
                LiveFeedBase oLiveFeedBase = GetMonitorLiveFeedObject(CurrentVideoNumber);
                if (oLiveFeedBase != null)
                    iCurrentCameraNumber = oLiveFeedBase.CameraNumber;

                return iCurrentCameraNumber;
            }
        }

        /// <summary>
        /// Mapping of the current monitor. When it has none, a new empty item is returned, and the
        /// previous/next lookups start from that item.
        /// </summary>
        VirtualInputMappingItem CurrentVirtualInputMappingItem
        {
            get
            {
                VirtualInputMappingItem currentMapping;
                if (!_videoNumberToVirtualInputs.TryGetValue(CurrentVideoNumber, out currentMapping))
                    currentMapping = new VirtualInputMappingItem();

                return currentMapping;
            }
        }

        /// <summary>
        /// If the current monitor has a feed, the message takes the virtual switch path. That path
        /// is digital when the feed's screen is in panorama mode, and in that case the feed is
        /// cached in _atlLiveFeed for QuickMove and the timer. Without a feed, the message goes to
        /// the camera control UI path.
        /// </summary>
        public void HandlePTZMessage(ATLINPUTDEVICELib.PTZIFMessage PTZIF)
        {
            bool bIsDigitalPTZ = false;
            LiveFeedBase oLiveFeedBase = GetMonitorLiveFeedObject(CurrentVideoNumber);

            bool bUseVirtualSwitch = false;
            if (oLiveFeedBase != null)
            {
                if ((oLiveFeedBase.PictureScreen != null) && (oLiveFeedBase.PictureScreen.PanoramaCtrl))
                {
                    _atlLiveFeed = oLiveFeedBase.LiveFeedObject;
                    bIsDigitalPTZ = true;
                }
                bUseVirtualSwitch = true;
            }
                
            if (bUseVirtualSwitch)
                HandleVirtualSwitchCamPTZMessage(PTZIF, bIsDigitalPTZ);
            else
                HandleCamCtrlUICamPTZMessage(PTZIF);
        }

        /// <summary>
        /// In digital mode it converts speeds into target positions and flags. In physical mode it
        /// forwards all five speeds to the camera while any of them is nonzero, and sends a stop
        /// when all are zero.
        /// </summary>
        void HandleVirtualSwitchCamPTZMessage(ATLINPUTDEVICELib.PTZIFMessage PTZIF, bool bIsDigitalPTZ)
        {
            if (bIsDigitalPTZ == true)
            {
                if (PTZIF.PanSpeed != 0 || PTZIF.TiltSpeed != 0)
                {
                    // PanSpeed/TiltSpeed range from -100 to 100 (0 is stop);
                    // map them to 0..100 with 50 as the center.
                    m_nX = (PTZIF.PanSpeed + 100) / 2;
                    // Pan: -100 → 0, 0 → 50, 100 → 100, and 35 → 67 by integer division. Tilt is
                    // inverted: 100 → 0 and -100 → 100.
                    m_nY = (100 - PTZIF.TiltSpeed) / 2;

                    // Applies the move at once; the timer then repeats it every 150 ms while the
                    // flag stays set.
                    m_bPTZStartMove = true;
                    QuickMove();
                    EnablePTZCtrlTimer(true);
                }
                else
                    m_bPTZStartMove = false;

                if (PTZIF.ZoomSpeed != 0)
                {
                    // Zoom speed is kept signed. Each step lowers the view degree by twice this
                    // value, so negative speeds raise it.
                    m_nZoom = PTZIF.ZoomSpeed;
                    m_bPTZStartZoom = true;
                    QuickMove();
                    EnablePTZCtrlTimer(true);
                }
                else
                    m_bPTZStartZoom = false;

                // Both flags are already false here, so ticks do nothing until the next nonzero
                // message.
                if (PTZIF.PanSpeed == 0 && PTZIF.TiltSpeed == 0 && PTZIF.ZoomSpeed == 0)
                    EnablePTZCtrlTimer(true);
            }
            else
            {
                if (PTZIF.PanSpeed != 0 || PTZIF.TiltSpeed != 0 || PTZIF.ZoomSpeed != 0 || PTZIF.IrisSpeed != 0 || PTZIF.FocusSpeed != 0)
                    ATLCameraControl.StartPTZIF(CurrentCameraNumber, PTZIF.PanSpeed, PTZIF.TiltSpeed, PTZIF.ZoomSpeed, PTZIF.IrisSpeed, PTZIF.FocusSpeed);
                else
                    ATLCameraControl.StopPTZIF(CurrentCameraNumber);
            }
        }

        /// <summary>
        /// Used when the current monitor has no feed. It acts only when the camera control UI is
        /// loaded and has a current server, and it drives that UI's current camera through the
        /// shared static client.
        /// </summary>
        void HandleCamCtrlUICamPTZMessage(ATLINPUTDEVICELib.PTZIFMessage PTZIF)
        {
            if (LocalServices.LiveProvider.IsCameraControlUILoaded == true)
            {
                int iCameraNumber = LocalServices.LiveProvider.CameraControlUI.CurrentCamNo;
                CServer oServer = LocalServices.LiveProvider.CameraControlUI.CurrentServer;
                if (oServer != null)
                {
                    // oCamCtrl is a static obj, so the value will be kept.
                    if (oCamCtrl == null)
                    {
                        oCamCtrl = new ATLLIVEFEEDCLIENTLib.CameraControlClientClass();
                        oCamCtrl.Initialize(oServer.RemoteServer, oServer.GetIPPort(CClientServer.EnumIPPortIndex.eCameraControlPort));
                        oCamCtrl.EncryptData = oServer.UseEncryption;
                    }

                    // Reinitializes the shared client whenever the UI's server differs from the
                    // address recorded in ServerIP, which is set only here.
                    if ((oCamCtrl != null) && (ServerIP != oServer.RemoteServer))
                    {
                        oCamCtrl.Initialize(oServer.RemoteServer, oServer.GetIPPort(CClientServer.EnumIPPortIndex.eCameraControlPort));
                        oCamCtrl.EncryptData = oServer.UseEncryption;
                        ServerIP = oServer.RemoteServer;
                    }


                    if (PTZIF.PanSpeed != 0 || PTZIF.TiltSpeed != 0 || PTZIF.ZoomSpeed != 0 || PTZIF.IrisSpeed != 0 || PTZIF.FocusSpeed != 0)
                    {
                        oCamCtrl.StartPTZIF(iCameraNumber, PTZIF.PanSpeed, PTZIF.TiltSpeed, PTZIF.ZoomSpeed, PTZIF.IrisSpeed, PTZIF.FocusSpeed);
                    }
                    else
                    {
                        oCamCtrl.StopPTZIF(iCameraNumber);
                    }
                }
            }
        }

        /// <summary>
        /// Applies one digital PTZ step. For zoom, the view degree becomes degree - 2 × zoom,
        /// capped at 100 and floored at 25 / ceil(zoomRatio / 100). Example: ratio 250 gives
        /// ceil(2.5) = 3, so the floor is 8. Degree 60 with zoom 5 becomes 50. Degree 90 with zoom
        /// -10 is capped at 100.
        /// </summary>
        void QuickMove()
        {
            if (m_bPTZStartZoom == true)
            {
                int iDegree = _atlLiveFeed.get_ViewDegreeVal(m_nCameraNum);
                iDegree = Math.Max((int)(25 / Math.Ceiling((_atlLiveFeed.GetZoomRatio(m_nCameraNum) / 100.0))), Math.Min(100, iDegree - (2 * m_nZoom)));

                _atlLiveFeed.set_ViewDegreeVal(m_nCameraNum, iDegree);
                _atlLiveFeed.RefreshScreen(true);
                // At 100 degrees the zoom rate indicator is cleared with 0. Otherwise it shows
                // screen height divided by video input height, skipped when that height is 0 to
                // avoid dividing by zero.
                MaskablePictureBox currentScreen = LocalServices.VirtualSwitchModule.VirtualSwitch.GetVideoScreen(CurrentVideoNumber);
                if (currentScreen != null)
                {
                    if (iDegree != 100)
                    {
                        if (currentScreen.Renderer.VideoInputHeight != 0)
                            currentScreen.ShowZoomRate(((double)(currentScreen.Height) / (double)(currentScreen.Renderer.VideoInputHeight)));
                    }
                    else
                        currentScreen.ShowZoomRate(0);
                }
            }

            // Moves the panorama view to the stored 0..100 pan/tilt target.
            if (m_bPTZStartMove == true)
            {
                _atlLiveFeed.PanaCtrl(m_nCameraNum, m_nX, m_nY, true);
                _atlLiveFeed.RefreshScreen(true);
            }
        }

        /// <summary>
        /// Repeats QuickMove's steps on each 150 ms tick, so a held stick keeps zooming or panning.
        /// With both flags false a tick does nothing.
        /// </summary>
        private void TimerPTZCtrl_Tick(Object eventSender, EventArgs eventArgs)
        {
            if (m_bPTZStartZoom == true)
            {
                int iDegree = _atlLiveFeed.get_ViewDegreeVal(m_nCameraNum);
                iDegree = Math.Max((int)(25 / Math.Ceiling((_atlLiveFeed.GetZoomRatio(m_nCameraNum) / 100.0))), Math.Min(100, iDegree - (2 * m_nZoom)));

                _atlLiveFeed.set_ViewDegreeVal(m_nCameraNum, iDegree);
                _atlLiveFeed.RefreshScreen(true);
                MaskablePictureBox currentScreen = LocalServices.VirtualSwitchModule.VirtualSwitch.GetVideoScreen(CurrentVideoNumber);
                if (currentScreen != null)
                {
                    if (iDegree != 100)
                    {
                        if (currentScreen.Renderer.VideoInputHeight != 0)
                            currentScreen.ShowZoomRate(((double)(currentScreen.Height) / (double)(currentScreen.Renderer.VideoInputHeight)));
                    }
                    else
                        currentScreen.ShowZoomRate(0);
                }
            }

            if (m_bPTZStartMove == true)
            {
                _atlLiveFeed.PanaCtrl(m_nCameraNum, m_nX, m_nY, true);
                _atlLiveFeed.RefreshScreen(true);
            }

        }

        /// <summary>
        /// Dispatcher for device commands; the COM handler, LoadInputState and outside callers all
        /// use it. It returns true only when eSelectMonitor selects a monitor, or when
        /// eInputChannelNo/eVinputChanged shows a positive virtual input; other commands return
        /// false. controller only decides whether ShowVirtualInputLive shows the no-monitor box.
        /// </summary>
        public bool HandleInputDeviceMessage(ATLINPUTDEVICELib.tagInputDeviceCommand nCmd, int nParam = 0, bool controller = false)
        {
            bool bResult = false;
            int nLayout = 0;
            bool bIsDigitalPTZ = false;

            switch (nCmd)
            {
                case ATLINPUTDEVICELib.tagInputDeviceCommand.eKBError:
                    {
                        // keyboard error
                        VigilMessageBox.Show(Languages.GetLanString("IDS_KEYBOARD_ERROR", false)
                                           , Languages.GetLanString("IDS_KEYBOARD_ERROR_CAPTION", false)
                                           , MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    }
                case ATLINPUTDEVICELib.tagInputDeviceCommand.eShowNextAudio:
                    {
                        // try to switch the audio
                        SwitchAudio(CurrentVideoNumber);
                        break;
                    };
                // Clears every feed's priority audio flag and stops the audio shown in the main
                // form.
                case ATLINPUTDEVICELib.tagInputDeviceCommand.eStopMonitorAudio:
                    {
                        for (int i = 0; i < IDC_MAX_CHANNELS; i++)
                        {
                            LiveFeedBase oLiveFeedBase = GetMonitorLiveFeedObject(i);
                            if (oLiveFeedBase != null)
                                oLiveFeedBase.SelectPriorityAudio = false;
                        }
                        Program.MainForm.AudioLive(string.Empty);
                        break;
                    };
                // nParam is a monitor number. It is selected only if the virtual switch reports
                // its live feed as enabled; otherwise the status bar shows an error with the
                // number substituted for [XXX].
                case ATLINPUTDEVICELib.tagInputDeviceCommand.eSelectMonitor:
                    {
                        // select the monitor if it is active, otherwise report it
                        if (LocalServices.VirtualSwitchModule.VirtualSwitch.LiveFeedEnabled(nParam))
                        {
                            CurrentVideoNumber = nParam;
                            bResult = true;
                        }
                        else
                        {
                            ShowError(Languages.GetLanString("IDS_MON_NOT_ENABLED", false).Replace("[XXX]", nParam.ToString()));
                        }
                    }
                    break;
                // A positive nParam shows that virtual input on the current monitor. Zero or less
                // stops audio, removes the current monitor's feed and stores nParam as its virtual
                // input, which is also written to the registry. Example: nParam 0 on monitor 4
                // clears monitor 4 and stores 0 under value "4".
                case ATLINPUTDEVICELib.tagInputDeviceCommand.eInputChannelNo:
                case ATLINPUTDEVICELib.tagInputDeviceCommand.eVinputChanged:
                    {
                        // is this a virtual input? (1-1000)
                        if (nParam > 0)
                        {
                            // select camera according to table entry; add it if necessary
                            if (VirtualSwitchSettings != null)
                            {
                                bResult = ShowVirtualInputLive(nParam, controller);
                            }
                        }
                        else
                        {
                            // Always turn UI of live audio off first, if there is any audio on.
                            for (int i = 0; i < IDC_MAX_CHANNELS; i++)
                            {
                                LiveFeedBase oLiveFeedBase = GetMonitorLiveFeedObject(i);
                                if (oLiveFeedBase != null)
                                    oLiveFeedBase.SelectPriorityAudio = false;
                            }
                            Program.MainForm.AudioLive(string.Empty);

                            // remove the monitor, and enter the selected virtual input
                            RemoveMonitorLiveFeed(CurrentVideoNumber);
                            CurrentVirtualInput = nParam;
                        }

                        UpdateStatus();
                        break;
                    };
                // Preset numbers arrive 1-based and are sent 0-based, so preset 3 becomes index 2.
                // The preset is applied digitally when the current screen is in panorama mode, and
                // otherwise through the camera control client.
                case ATLINPUTDEVICELib.tagInputDeviceCommand.eInputPTZPreset:
                    {
                        LiveFeedBase oLiveFeedBase = GetMonitorLiveFeedObject(CurrentVideoNumber);
                        MaskablePictureBox currentScreen = LocalServices.VirtualSwitchModule.VirtualSwitch.GetVideoScreen(CurrentVideoNumber);
                        if ((oLiveFeedBase != null) && (currentScreen != null))
                        {
                            if (currentScreen.PanoramaCtrl)
                            {
                                _atlLiveFeed = oLiveFeedBase.LiveFeedObject;
                                bIsDigitalPTZ = true;
                            }
                        }

                        if (bIsDigitalPTZ)
                        {
                            // The preset parameter is an index number.
                            _atlLiveFeed.GotoPreset(m_nCameraNum, nParam - 1);
                            _atlLiveFeed.RefreshScreen(true);

                            if (currentScreen != null)
                            {
                                if (_atlLiveFeed.get_ViewDegreeVal(m_nCameraNum) != 100)
                                {
                                    if (currentScreen.Renderer.VideoInputHeight != 0)
                                        currentScreen.ShowZoomRate(((double)currentScreen.Height / (double)currentScreen.Renderer.VideoInputHeight));
                                }
                                else
                                    currentScreen.ShowZoomRate(0);
                            }
                        }
                        else
                        { 
                            ATLCameraControl.GotoPreset(CurrentCameraNumber, (nParam - 1));
                        }
                    }
                    break;
                // The set, run, start and stop pattern commands convert the same 1-based parameter
                // to 0-based. StopPattern takes it as a string.
                case ATLINPUTDEVICELib.tagInputDeviceCommand.eInputPTZPresetSet:
                    ATLCameraControl.SetPreset(CurrentCameraNumber, (nParam - 1), "");
                    break;
                case ATLINPUTDEVICELib.tagInputDeviceCommand.eInputPTZPatternRun:
                    ATLCameraControl.RunPattern(CurrentCameraNumber, (nParam - 1));
                    break;
                case ATLINPUTDEVICELib.tagInputDeviceCommand.eInputPTZPatternStart:
                    ATLCameraControl.StartPattern(CurrentCameraNumber, (nParam - 1));
                    break;
                case ATLINPUTDEVICELib.tagInputDeviceCommand.eInputPTZPatternStop:
                    ATLCameraControl.StopPattern(CurrentCameraNumber, (nParam - 1).ToString());
                    break;
                // Shows the mapping before or after the current monitor's mapping; the result is
                // not reported to the caller.
                case ATLINPUTDEVICELib.tagInputDeviceCommand.eInputPrevious:
                    if (VirtualSwitchSettings != null)
                    {
                        var newMapping = VirtualSwitchSettings.GetPreviousMapping(CurrentVirtualInputMappingItem);
                        ShowVirtualInputLive(newMapping.VirtualInput, false);
                    }
                    break;
                case ATLINPUTDEVICELib.tagInputDeviceCommand.eInputNext:
                    if (VirtualSwitchSettings != null)
                    {
                        var newMapping = VirtualSwitchSettings.GetNextMapping(CurrentVirtualInputMappingItem);
                        ShowVirtualInputLive(newMapping.VirtualInput, false);
                    }
                    break;
                // Layout parameters outside the four listed leave nLayout at 0.
                case ATLINPUTDEVICELib.tagInputDeviceCommand.eInputLayout:
                    // Message sent when a link layout command is sent over the keyboard. Param is the new layout command
                    switch ((ATLINPUTDEVICELib.tagLayoutParameter)(nParam))
                    {
                        case ATLINPUTDEVICELib.tagLayoutParameter.eLayoutSingle:
                            nLayout = (int)tagNLayout.e1DUsingTopLeftFirst;
                            break;
                        case ATLINPUTDEVICELib.tagLayoutParameter.eLayoutQuad:
                            nLayout = (int)tagNLayout.e4DUsingTopLeftFirst;
                            break;
                        case ATLINPUTDEVICELib.tagLayoutParameter.eLayoutNine:
                            nLayout = (int)tagNLayout.e9DUsingTopLeftFirst;
                            break;
                        case ATLINPUTDEVICELib.tagLayoutParameter.eLayoutSixteen:
                            nLayout = (int)tagNLayout.e16DUsingTopLeftFirst;
                            break;
                    }

                    // A layout is applied only when a monitor is selected.
                    if (CurrentVideoNumber > 0)
                    {
                        LocalServices.VirtualSwitchModule.VirtualSwitch.AdjustLayout(CurrentVideoNumber, nLayout);

                        // adjust - input number must be valid
                        if (LocalServices.VirtualSwitchModule.VirtualSwitch.InUse)
                        {
                            // The layout change can disable the current monitor. Step down until
                            // an enabled monitor is found, stopping at 1.
                            while (!LocalServices.VirtualSwitchModule.VirtualSwitch.LiveFeedEnabled(CurrentVideoNumber))
                            {
                                // Example: if monitors 5 to 7 are disabled after the change and 7
                                // is selected, the selection moves 7 → 6 → 5 → 4. Monitor 1 is
                                // kept even if it is disabled. Each step goes through the setter,
                                // so video, audio and registry follow.
                                if (CurrentVideoNumber <= 1)
                                    break;
                                else
                                    CurrentVideoNumber--;
                            }

                            UpdateStatus();
                        }
                    }

                    break;
                default:
                    break;
            }

            return bResult;
        }

        /// <summary>
        /// Replaces whatever the monitor shows with camera (0-based) on server. A stream is created
        /// only while the virtual switch is in use, and it carries the monitor's entry in
        /// _videoToVirtualInput, so that entry should be set first. videoNumber must be 1..128 to
        /// index the array.
        /// </summary>
        void AddMonitorLiveFeed(int videoNumber, int camera, CServer server)
        {
            // v switch already added this feed in existing monitor, remove it first then add it again.
            RemoveMonitorLiveFeed(videoNumber);

            LiveFeedBase oLiveFeedBase = null;
            if (LocalServices.VirtualSwitchModule.VirtualSwitch.InUse)
            {
                oLiveFeedBase = LocalServices.VirtualSwitchModule.VirtualSwitch.AddStream(videoNumber, _videoToVirtualInput[videoNumber - 1], server, camera, !m_bSuppressAdjustLayout);
                if (oLiveFeedBase != null)
                    oLiveFeedBase.MonitorNumber = videoNumber;

                // Records the camera change for this monitor against the server's serial number;
                // server must be non-null here.
                LocalServices.MonitorLogger.ChangeCamera(videoNumber, camera, server.SerialNumber);
            }

            if (oLiveFeedBase != null)
            {
                // Add throws on an existing key; the removal at the top of the method ensures
                // there is none.
                _videoNumberToLiveFeeds.Add(videoNumber, oLiveFeedBase);
                // Resize back and forth to refresh the status panel.
                oLiveFeedBase.Height--;
                oLiveFeedBase.Height++;
            }

            UpdateStatus();
        }

        /// <summary>
        /// Stops a tracked feed that is not disposed and has a live object, then drops its feed and
        /// mapping entries. The feed is stopped, not disposed. For any positive number, the stream
        /// is removed and camera -1 is logged even if nothing was tracked. Zero or negative numbers
        /// are ignored.
        /// </summary>
        void RemoveMonitorLiveFeed(int nMonitor)
        {
            if (nMonitor > 0)
            {
                LiveFeedBase oLiveFeedBase = GetMonitorLiveFeedObject(nMonitor);
                if (oLiveFeedBase != null)
                {
                    if (!oLiveFeedBase.IsDisposed)
                    {
                        if (oLiveFeedBase.LiveFeedObject != null)
                            oLiveFeedBase.Stop();
                    }
                    _videoNumberToLiveFeeds.Remove(nMonitor);
                    _videoNumberToVirtualInputs.Remove(nMonitor);
                }
                LocalServices.VirtualSwitchModule.VirtualSwitch.RemoveStream(nMonitor);
                LocalServices.MonitorLogger.ChangeCamera(nMonitor, -1, string.Empty);
            }
        }

        /// <summary>
        /// Returns null for numbers below 1 and for monitors without a tracked feed.
        /// </summary>
        private LiveFeedBase GetMonitorLiveFeedObject(int nMonitor)
        {
            LiveFeedBase oLiveFeedBase = null;
            if (nMonitor > 0)
            {
                _videoNumberToLiveFeeds.TryGetValue(nMonitor, out oLiveFeedBase);
            }
            return oLiveFeedBase;
        }

        // UpdateStatus
        //
        // Shows the names of V Inputs, DVR Inputs, and Servers.
        void UpdateStatus()
        {
            // The message is built only while a status label exists; without one, the control form
            // receives an empty message.
            string sMsg = string.Empty;

            // Status bar
            if (_statusPanel != null)
            {
                // -1 shows "not selected", and 0 shows the live viewer name in place of a number.
                if (CurrentVideoNumber >= 0)
                {
                    sMsg =   Languages.GetLanString("IDS_MONITOR", false) + ": " 
                            + ((CurrentVideoNumber > 0) ? CurrentVideoNumber.ToString() : Languages.GetLanString("IDS_FRMLIVEVIEWER", false));

                    // Without a feed the message adds "no camera". With one, it lists the virtual
                    // input, the DVR input shown 1-based (camera 0 shows as 1), the camera name
                    // and the server name.
                    LiveFeedBase oLiveFeedBase = GetMonitorLiveFeedObject(CurrentVideoNumber);

                    // If nothing is selected, display the not selected message.
                    if (oLiveFeedBase == null)
                        sMsg = sMsg + " (" + Languages.GetLanString("IDS_NO_CAMERA", false) + ")";
                    else
                        sMsg =   sMsg + ",  "
                               + Languages.GetLanString("IDS_VIRTUAL_INPUT", false)
                               + " " + CurrentVirtualInput.ToString() 
                               + " <-> " + Languages.GetLanString("IDS_DVRINPUT", false) 
                               + " " + (Convert.ToDouble(oLiveFeedBase.CameraNumber) + 1).ToString()
                               + " (" + oLiveFeedBase.CameraName + ") "
                               + Languages.GetLanString("IDS_CAM_ON_SERVER", false)
                               + " " + oLiveFeedBase.ServerName;
                }
                else
                {
                    sMsg = Languages.GetLanString("IDS_MONITOR", false) + ": " + Languages.GetLanString("IDS_NOT_SELECTED", false);
                }
                // A trailing space is appended to the status text.
                _statusPanel.Text = sMsg + " ";
            }

            // Message window
            if (_virtualSwitchControlForm != null)
            {
                // The form receives the monitor, the virtual input and the same text.
                _virtualSwitchControlForm.StatusChange(CurrentVideoNumber, CurrentVirtualInput, sMsg);
            }
        }

        /// <summary>
        /// Looks up the mapping for nVirtualInput and its server, requests a login if needed, finds
        /// the camera node and selects it in the site tree. It then either puts the camera on the
        /// selected monitor, reports that no monitor is selected, or shows it through the main
        /// form. It returns true when the camera was shown.
        /// </summary>
        private bool ShowVirtualInputLive(int nVirtualInput, bool controller = false)
        {
            bool bResult = false;
            VirtualInputMappingItem oVirtualInputMappingItem = VirtualSwitchSettings.GetMuxMapping(nVirtualInput);

            CServer oServer = LocalServices.DvrServers[oVirtualInputMappingItem.ServerGuid];
            if (oServer != null)
            {
                // No login is requested while LoadInputState runs. LoggedOn is checked again
                // afterwards, so a failed login is reported below.
                if (!(oServer.LoggedOn) && (!m_bByPassLogon))
                    Program.MainForm.DoLogin(oServer.GUID, false, false, true, true);

                if (oServer.LoggedOn)
                {
                    { 
                        // DvrInput is 1-based in the mapping and becomes a 0-based camera for
                        // AddMonitorLiveFeed, so DvrInput 5 is camera 4.
                        BriraZo.NET.Node oCameraNode = Program.MainForm.GetCameraNode(oServer.GUID, oVirtualInputMappingItem.DvrInput);
                            

                        if (oCameraNode != null)
                        {
                            Program.MainForm.SelectedNodeInSites = oCameraNode;

                            // Assigning the virtual input before AddMonitorLiveFeed passes the new
                            // number to AddStream. If the monitor already had a feed,
                            // AddMonitorLiveFeed removed its mapping, so the check below adds the
                            // new one.
                            if (CurrentVideoNumber > 0 && !_switchMainMonitor)
                            {
                                CurrentVirtualInput = nVirtualInput;
                                AddMonitorLiveFeed(CurrentVideoNumber, oVirtualInputMappingItem.DvrInput - 1, oServer);
                                if (!_videoNumberToVirtualInputs.ContainsKey(CurrentVideoNumber))
                                {
                                    _videoNumberToVirtualInputs.Add(CurrentVideoNumber, oVirtualInputMappingItem);
                                }
                                bResult = true;
                            }
                            else if (controller)
                            {
                                VigilMessageBox.Show(Program.MainForm,
                                                Languages.GetLanString("IDS_VIRTUAL_SWITCH_NO_MONITOR_SELECTED", false),
                                                Languages.GetLanString("IDS_VIRTUAL_SWITCH", false),
                                                MessageBoxButtons.OK,
                                                MessageBoxIcon.Information,
                                                MessageBoxDefaultButton.Button1);
                                bResult = false;
                            }
                            else
                            {
                                // Reached when SwitchMainMonitor is true, or when no monitor is
                                // selected and the call did not come from the controller. This
                                // branch leaves _videoToVirtualInput unchanged, and it keys the
                                // mapping by CurrentVideoNumber even when that is -1.
                                if (CurrentVideoNumber > 0)
                                {
                                    AddMonitorLiveFeed(CurrentVideoNumber, oVirtualInputMappingItem.DvrInput - 1, oServer);

                                    Program.MainForm.ShowLive(Program.MainForm.SelectedNodeInSites);
                                }

                                if (_videoNumberToVirtualInputs.ContainsKey(CurrentVideoNumber))
                                {
                                    _videoNumberToVirtualInputs.Remove(CurrentVideoNumber);
                                }
                                _videoNumberToVirtualInputs.Add(CurrentVideoNumber, oVirtualInputMappingItem);

                                UpdateStatus();
                                bResult = true;
                            }
                        }
                        else
                        {
                            // The camera node was not found. [XXX] becomes the 1-based DVR input
                            // and [YYY] the server description.
                            ShowError(Languages.GetLanString("IDS_INPUT_NOT_ACTIVE_ON_SERVER", false).Replace("[XXX]", oVirtualInputMappingItem.DvrInput.ToString()).Replace("[YYY]", oServer.Description));
                        }
                    }
                }
                else
                {
                    // Still logged off after the login attempt.
                    ShowError(Languages.GetLanString("IDS_FAILED_TO_LOG_ON_SERVER", false).Replace("[XXX]", oServer.Description));
                }
            }

            return bResult;
        }

        /// <summary>
        /// Returns 2 for digital PTZ and 1 for physical PTZ. It returns 0 when there is no PTZ, the
        /// server is unknown, or the server is logged off. Digital is checked first, so a camera
        /// with both reports 2. The default -1 means the current monitor's virtual input.
        /// </summary>
        public int PTZMode(int nVirtualInput = -1)
        {
            int iMode = 0;
            if (nVirtualInput < 0)
                nVirtualInput = CurrentVirtualInput;
            VirtualInputMappingItem oVirtualInputMappingItem = VirtualSwitchSettings.GetMuxMapping(nVirtualInput);

            CServer oServer = LocalServices.DvrServers[oVirtualInputMappingItem.ServerGuid];
            if (oServer != null)
            {
                if (oServer.LoggedOn)
                {
                    if (oServer.GetDigitalPTZEnabled(oVirtualInputMappingItem.DvrInput - 1))
                        iMode = 2; // Digital PTZ
                    else if (oServer.IsPTZEnabled(oVirtualInputMappingItem.DvrInput - 1))
                        iMode = 1; // Physical PTZ
                    else
                        iMode = 0;
                }
            }
            return iMode;
        }

        /// <summary>
        /// Shows an error in the status label with two short beeps, and normal status returns after
        /// two seconds. Without a label the error is not shown.
        /// </summary>
        private void ShowError(string sMsg)
        {
            if (_statusPanel != null)
            {
                _statusPanel.Text = sMsg;
                Console.Beep(300, 50);
                Console.Beep(250, 50);
                StartStatusCheckTimer();
            }
        }

        /// <summary>
        /// The timer fires once. While one is pending, later errors do not restart it, so normal
        /// status returns two seconds after the first error.
        /// </summary>
        private void StartStatusCheckTimer()
        {
            if (_statusCheckTimer == null)
            {
                _statusCheckTimer = new System.Windows.Forms.Timer() { Enabled = true, Interval = 2000 }; //2 seconds
                _statusCheckTimer.Tick += (s, e) =>
                {
                    // The timer is disabled before the refresh so it fires only once, and the
                    // field is nulled so the next error creates a new timer.
                    _statusCheckTimer.Enabled = false;
                    UpdateStatus();
                    _statusCheckTimer.Dispose();
                    _statusCheckTimer = null;
                };
            }
        }


        /*
         * This is called when a DVR is being deleted.
         * It will kill and remove all the livefeeds associated with that DVR's Guid.
         */
        public void KillFeeds(string guid)
        {
            // Removes every feed whose server GUID matches and resets that monitor's virtual input
            // in the array only; the registry keeps its stored value.
            for (int i = 1; i <= IDC_MAX_CHANNELS; i++)
            {
                LiveFeedBase oLiveFeedBase = GetMonitorLiveFeedObject(i);
                if ((oLiveFeedBase != null) && (oLiveFeedBase.Server.GUID == guid))
                {
                    RemoveMonitorLiveFeed(i);
                    _videoToVirtualInput[i-1] = 0;
                }
            }
            UpdateStatus();
        }

        /// <summary>
        /// Plays the priority audio channel of monitor nMonitor's camera, and otherwise stops
        /// audio. The camera's configured channel name is matched case-insensitively against the
        /// server's audio names, and names that are empty or equal to the "disabled" label are
        /// skipped.
        /// </summary>
        private void SwitchAudio(int nMonitor)
        {
            LiveFeedBase oLiveFeedBase = GetMonitorLiveFeedObject(nMonitor);
            if (oLiveFeedBase == null)
            {
                Program.MainForm.AudioLive(string.Empty);
                return;
            }
            if (!(oLiveFeedBase.PlayPriorityAudio))
            {
                Program.MainForm.AudioLive(string.Empty);
                return;
            }

            // The camera number indexes the server's per-camera priority channel names.
            string sAudioChannel = oLiveFeedBase.Server.PriorityAudioChannels[oLiveFeedBase.CameraNumber];

            int i = 0;
            bool bFound = false;
            int nAudioChannel = 0;

            if ((sAudioChannel != Languages.GetLanString("IDS_DISABLED", false)) && (sAudioChannel != ""))
            {
                int nAudioChannelCount = oLiveFeedBase.Server.AudioChannelCount;
                // Find the channel number by name
                for (i = 0; i < nAudioChannelCount; i++)
                {
                    string sTempAudioName = oLiveFeedBase.Server.AudioNames[i];
                    // Empty names never match, and the first match wins; for example "Lobby"
                    // matches "lobby".
                    if ((sTempAudioName.Length > 0) && (0 == String.Compare(sTempAudioName, sAudioChannel, true)))
                    {
                        bFound = true;
                        nAudioChannel = i;
                        break;
                    }
                }
            }

            if (bFound)
            {
                // Show the audio in the appropriate box
                string sAudioKey = MainUI.CTreeViewClient.TVCKey(
                    MainUI.CTreeViewClient.EnumTVCType.eTVCAudio,
                    oLiveFeedBase.Server, nAudioChannel, "",
                    ATLLIVEFEEDCLIENTLib.ePlaySpeed.eMaximum, false, false);
                Program.MainForm.AudioLive(sAudioKey);
                for (i = 0; i < IDC_MAX_CHANNELS; i++)
                {
                    oLiveFeedBase = GetMonitorLiveFeedObject(i);
                    if (oLiveFeedBase != null)
                        oLiveFeedBase.SelectPriorityAudio = false;
                }
                // Uses CurrentVideoNumber. Every caller in this class passes the current monitor,
                // so this lookup finds the feed already checked above.
                oLiveFeedBase = GetMonitorLiveFeedObject(CurrentVideoNumber);
                oLiveFeedBase.SelectPriorityAudio = oLiveFeedBase.PlayPriorityAudio;
            }
            else
            {
                Program.MainForm.AudioLive(string.Empty);
            }
        }
    }
}
