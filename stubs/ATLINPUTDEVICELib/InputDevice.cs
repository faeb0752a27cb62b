// Stand-in for the ATLINPUTDEVICELib COM library, which the first commit uses and does not hold.
// Its input devices are hardware (switch keyboards and joysticks on COM ports, which post their
// commands to a listener window): none is driven here, so no device type is offered and none
// ever posts a command. Only the members that 004 calls are here; MonitorLog.cs holds the
// monitor log.
using System.Runtime.InteropServices;

namespace ATLINPUTDEVICELib
{
    /// <summary>
    /// The command a device posts (WM_COPYDATA's dwData); its parameter follows in lpData: a
    /// PTZIFMessage for eInputPTZIF, one Int32 for the others.
    /// </summary>
    public enum tagInputDeviceCommand
    {
        eInputChannelNo,
        eVinputChanged,
        eSelectMonitor,
        eInputNext,
        eInputPrevious,
        eInputLayout,
        eInputPTZIF,
        eInputPTZPreset,
        eInputPTZPresetSet,
        eInputPTZPatternRun,
        eInputPTZPatternStart,
        eInputPTZPatternStop,
        eShowNextAudio,
        eStopMonitorAudio,
        eKBError
    }

    /// <summary>The parameter of eInputLayout: the layout the keyboard asks for.</summary>
    public enum tagLayoutParameter
    {
        eLayoutSingle,
        eLayoutQuad,
        eLayoutNine,
        eLayoutSixteen
    }

    /// <summary>
    /// The device types, which index GetDeviceNames' list; no device is driven here, so there are
    /// none.
    /// </summary>
    public enum eInputDeviceType
    {
    }

    /// <summary>A joystick's speeds, each from -100 to 100 with 0 for stop.</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct PTZIFMessage
    {
        public int PanSpeed;
        public int TiltSpeed;
        public int ZoomSpeed;
        public int IrisSpeed;
        public int FocusSpeed;
    }

    public class InputDevice
    {
        /// <summary>The window the devices post their commands to.</summary>
        public long ListenerHwnd { get; set; }

        /// <summary>The names of the device types, a string[] indexed by eInputDeviceType.</summary>
        public object GetDeviceNames()
        {
            return new string[0];
        }

        /// <summary>Where the devices' settings are read (a registry root and key path); no device
        /// reads them here.</summary>
        public void SetSettingsLocation(long root, string path)
        {
        }

        /// <summary>Opens the configured devices; with no device type driven here, none opens.</summary>
        public void StartDevices()
        {
        }
    }

    public class InputDeviceClass : InputDevice
    {
    }
}
