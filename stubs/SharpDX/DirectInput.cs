// Stand-in for SharpDX.DirectInput, the joystick library that 007's CameraControlUI reads
// (package not served here). Only the members CameraControlUI calls. No joystick device is
// attached on this machine: DirectInput enumerates none, so a Joystick cannot be opened.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace SharpDX.DirectInput
{
    public enum DeviceType
    {
        Joystick
    }

    [Flags]
    public enum DeviceEnumerationFlags
    {
        AttachedOnly = 1
    }

    [Flags]
    public enum CooperativeLevel
    {
        NonExclusive = 2,
        Background = 8
    }

    [Flags]
    public enum DeviceObjectTypeFlags
    {
        Axis = 3
    }

    public class DeviceInstance
    {
        public Guid InstanceGuid { get; set; }
    }

    public class DeviceObjectInstance
    {
        public string Name { get; set; }
    }

    public class Capabilities
    {
        public int ButtonCount { get; set; }
    }

    public struct InputRange
    {
        public InputRange(int minimum, int maximum)
        {
            Minimum = minimum;
            Maximum = maximum;
        }

        public int Minimum { get; }
        public int Maximum { get; }
    }

    public class DeviceProperties
    {
        public InputRange Range { get; set; }
        public int Saturation { get; set; }
    }

    public class JoystickState
    {
        public int X { get; set; }
        public int Y { get; set; }
        public int Z { get; set; }
        public bool[] Buttons { get; } = new bool[128];
    }

    public class DirectInput
    {
        // No device of any type is attached to this machine.
        public IList<DeviceInstance> GetDevices(DeviceType type, DeviceEnumerationFlags flags)
        {
            return new List<DeviceInstance>();
        }
    }

    public class Joystick
    {
        /// <summary>
        /// SharpDX's Joystick opens the device itself. This one only checks that GetDevices lists
        /// the guid, and since that list is always empty here, every construction throws.
        /// </summary>
        public Joystick(DirectInput directInput, Guid instanceGuid)
        {
            if (!directInput.GetDevices(DeviceType.Joystick, DeviceEnumerationFlags.AttachedOnly)
                    .Any(d => d.InstanceGuid == instanceGuid))
            {
                throw new ArgumentException("No joystick with this instance is attached.", nameof(instanceGuid));
            }
        }

        public Capabilities Capabilities { get; } = new Capabilities();

        public DeviceProperties Properties { get; } = new DeviceProperties();

        public void SetCooperativeLevel(IntPtr windowHandle, CooperativeLevel level)
        {
        }

        public IList<DeviceObjectInstance> GetObjects(DeviceObjectTypeFlags flags)
        {
            return new List<DeviceObjectInstance>();
        }

        public void SetNotification(WaitHandle eventHandle)
        {
        }

        public void Acquire()
        {
        }

        public void Unacquire()
        {
        }

        public JoystickState GetCurrentState()
        {
            // Returns a new all-zero state with no buttons pressed, instead of reading input from
            // a device.
            return new JoystickState();
        }
    }
}
