// Stand-in for SharpDX.XInput, the gamepad library that 007's CameraControlUI reads (package not
// served here). Only the members CameraControlUI calls. No gamepad is connected on this machine:
// every user slot reports IsConnected false, and reading a state from it fails.
using System;

namespace SharpDX.XInput
{
    public enum UserIndex
    {
        One,
        Two,
        Three,
        Four
    }

    public enum DeviceQueryType
    {
        Gamepad = 1
    }

    [Flags]
    public enum GamepadButtonFlags : short
    {
        None = 0,
        Start = 0x10,
        RightThumb = 0x80
    }

    public struct Gamepad
    {
        public GamepadButtonFlags Buttons;
        public short LeftThumbX;
        public short LeftThumbY;
        public short RightThumbX;
        public short RightThumbY;
    }

    public struct State
    {
        public int PacketNumber;
        public Gamepad Gamepad;
    }

    public struct Capabilities
    {
    }

    public class Controller
    {
        public Controller(UserIndex userIndex)
        {
            UserIndex = userIndex;
        }

        public UserIndex UserIndex { get; }

        public bool IsConnected => false;

        public State GetState()
        {
            throw new InvalidOperationException($"No gamepad is connected at user index {UserIndex}.");
        }

        public Capabilities GetCapabilities(DeviceQueryType deviceQueryType)
        {
            throw new InvalidOperationException($"No gamepad is connected at user index {UserIndex}.");
        }
    }
}
