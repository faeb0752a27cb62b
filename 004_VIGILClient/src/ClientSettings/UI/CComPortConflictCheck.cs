/*
 * Tells whether the input device named by a key shares a COM port with another configured input
 * device. Each InputDevices entry becomes a subscription keyed "device" plus its number, named
 * from an InputDevice name list. The requested device's subscription is then tested against all of
 * them, and the result pairs the flag with a localized description.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using VIGILClient.Security;
using Vigil.Core;
using Vigil.Log;
using Vigil.Patterns.Setting;
using Vigil.Localization;
using ATLINPUTDEVICELib;
using ATLLIVEFEEDCLIENTLib;

namespace VIGILClient.ClientSettings.UI
{
    class CComPortConflictCheck : IComPortConflictCheck
    {
        public List<InputDeviceInfo> InputDevices { get; set; }

        public KeyValuePair<bool, string> IsConflictWithInputDevices(string sDeviceKey)
        {
            bool isConflict = false;
            string descConflict = string.Empty;

            // An empty key, a null InputDevices or a key with no matching device returns false
            // with an empty description.
            if (sDeviceKey.Length > 0)
            {
                Dictionary<string, CCOMPortSubscription> subscribers = new Dictionary<string, CCOMPortSubscription>();

                // Check for inputDevice
                if (this.InputDevices != null)
                {
                    InputDevice oDeviceList = new InputDevice();
                    string[] deviceList = (string[])oDeviceList.GetDeviceNames();

                    foreach (InputDeviceInfo device in this.InputDevices)
                    {
                        InputDeviceInfo deviceInfo = device;
                        // The device type is used as an index into the device-name list to get the
                        // subscriber name.
                        CCOMPortSubscription comPortSubscription = new CCOMPortSubscription()
                        {
                            COMPort = deviceInfo.COMPort,
                            SubscriptionType = CCOMPortSubscription.ComportSubscriptionType.hardware,
                            SubscriberName = deviceList[(int)deviceInfo.DeviceType]
                        };
                        // Keys are lower-cased here and at the lookup, so "Device3" matches
                        // "device3". Two devices with the same number make Add throw.
                        subscribers.Add(($"DEVICE{deviceInfo.DeviceNumber}").ToLower(), comPortSubscription);
                    }
                }

                if (subscribers.ContainsKey(sDeviceKey.ToLower()))
                {
                    CCOMPortSubscription comPortSubscription = subscribers[sDeviceKey.ToLower()];
                    foreach (CCOMPortSubscription subscriber in subscribers.Values)
                    {
                        // The loop stops at the first conflict, so the description names only one
                        // device.
                        if (comPortSubscription.ConflictsWith(subscriber))
                        {
                           descConflict += Languages.GetLanString("IDS_CONFLICT_WITH", false) + subscriber.SubscriberName + "   ";
                            isConflict = true;
                            break;
                        }
                    }
                }
            }

            return new KeyValuePair<bool, string>(isConflict, descConflict);
        }
    }
}
