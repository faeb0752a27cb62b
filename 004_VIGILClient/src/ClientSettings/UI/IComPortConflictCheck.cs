/*
 * Holds a list of input devices and tests a device key against them, returning a flag paired with
 * text.
 */
using System.Collections.Generic;

namespace VIGILClient.ClientSettings.UI
{
    public interface IComPortConflictCheck
    {
        List<InputDeviceInfo> InputDevices
        {
            get;
            set;
        }

        KeyValuePair<bool, string> IsConflictWithInputDevices(string sDeviceKey);
    }
}
