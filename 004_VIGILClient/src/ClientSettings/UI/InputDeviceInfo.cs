/*
 * Value record of an input device's type, COM port and device number.
 */
using ATLINPUTDEVICELib;

namespace VIGILClient.ClientSettings.UI
{
    public struct InputDeviceInfo
    {
        public eInputDeviceType DeviceType;
        public int COMPort;
        public int DeviceNumber;
    }
}
