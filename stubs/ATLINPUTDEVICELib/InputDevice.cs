// Stand-in for the ATLINPUTDEVICELib COM library (the drivers of the control keyboards and joysticks
// that sit on the client's COM ports), which is not in the tree. No device driver is rebuilt: the
// stand-in knows one generic serial keyboard and hands out its name table, which the settings pages
// index by device type.
namespace ATLINPUTDEVICELib
{
    /// <summary>The device types the library drives; the value indexes GetDeviceNames.</summary>
    public enum eInputDeviceType
    {
        eGenericSerialKeyboard = 0
    }

    public class InputDevice
    {
        private static readonly string[] DeviceNames = { "Generic serial keyboard" };

        /// <summary>The name of each device type (a string array), in eInputDeviceType order.</summary>
        public object GetDeviceNames()
        {
            return DeviceNames.Clone();
        }
    }

    public class InputDeviceClass : InputDevice
    {
    }
}
