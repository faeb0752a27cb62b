/*
 * Sets up a game controller for the camera control UserControl, and defines the event-argument and
 * result types the control uses. Two static helpers share the outer class's static state. Each
 * initializer first runs its own teardown, then takes a device: the first attached DirectInput
 * joystick, or the first connected XInput controller among user slots One to Four. It then fills
 * m_colUIActions with one CUIAction per ButtonDown_/ButtonUp_ name, shows cmdJoystick and enables
 * the timer. Whichever initializer ran last owns m_colUIActions, and either teardown sets it to
 * null.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Security.Cryptography;
using System.Threading;
using System.Windows.Forms;
using SharpDX.DirectInput;
using SharpDX.XInput;
using Button = System.Windows.Forms.Button;
using TextBox = System.Windows.Forms.TextBox;
using Timer = System.Windows.Forms.Timer;

namespace BriraZo.NET;

public partial class CameraControlUI : UserControl
{
    /// <summary>
    /// Refills cmdMatrixControl first and only then calls UserControl_Initialize, so that routine
    /// runs with all fourteen buttons already in the array.
    /// </summary>
    private void ReLoadForm(bool addEvents)
    {
        InitializecmdMatrixControl();
        UserControl_Initialize();
    }

    private void InitializecmdMatrixControl()
    {
        // Each designer button goes to the slot matching its name suffix, 0 to 13; the assignment
        // order does not matter because every index is set exactly once.
        cmdMatrixControl = new Button[14];
        cmdMatrixControl[13] = _cmdMatrixControl_13;
        cmdMatrixControl[12] = _cmdMatrixControl_12;
        cmdMatrixControl[11] = _cmdMatrixControl_11;
        cmdMatrixControl[3] = _cmdMatrixControl_3;
        cmdMatrixControl[2] = _cmdMatrixControl_2;
        cmdMatrixControl[1] = _cmdMatrixControl_1;
        cmdMatrixControl[6] = _cmdMatrixControl_6;
        cmdMatrixControl[5] = _cmdMatrixControl_5;
        cmdMatrixControl[4] = _cmdMatrixControl_4;
        cmdMatrixControl[9] = _cmdMatrixControl_9;
        cmdMatrixControl[8] = _cmdMatrixControl_8;
        cmdMatrixControl[7] = _cmdMatrixControl_7;
        cmdMatrixControl[0] = _cmdMatrixControl_0;
        cmdMatrixControl[10] = _cmdMatrixControl_10;
    }

    /// <summary>
    /// DirectInput saturation is in hundredths of a percent, so 9500 makes an axis report its range
    /// limit once it is 95 percent of the way out from centre.
    /// </summary>
    private static readonly int SATURATION = Convert.ToInt32(9500.0);

    /// <summary>
    /// Shared by both input helpers and keyed by the lower-cased action name, such as buttondown_3;
    /// each initializer replaces it and each teardown sets it to null, so a lookup has to allow for
    /// null.
    /// </summary>
    private static Dictionary<string, CUIAction> m_colUIActions = null;
    private static bool m_bJoystickEventTriggered = false;

    /// <summary>
    /// Carries the CUIAction being raised plus a flag that a handler can set; both are plain public
    /// fields, so handlers write to them directly.
    /// </summary>
    public class UIActionArgs : EventArgs
    {
        public CUIAction UIAction;
        public bool CancelDefaultAction;
    }

    /// <summary>
    /// Holds one DirectInput joystick, its device instance, capabilities and current/previous state
    /// objects in static fields, so only one DirectInput device is in use at a time.
    /// </summary>
    private static class VigilDInput
    {
        public static DeviceInstance _device;
        public static Joystick _joystick;

        public static JoystickState
            _DI_currentJoystickState; // Need to clear when adding new joystick via this approach.

        public static JoystickState _DI_previousJoystickState;
        public static SharpDX.DirectInput.Capabilities _capabilities;

        public static void InitializeDirectInput(IntPtr handle, Button cmdJoystick, Timer tmrDirectInput)
        {
            // InitializeDirectInput is used to setup the DirectInput Device. A Handle to the Active window
            // is being pass to DirectX in order to receive Joystick Event Notification.

            // This code will also check your joystick capabilities, and set default ranges for all axes.
            // This Sub assume that there is only one joystick connected to computer so it use the first Joystick enumerated.
            try
            {
                // Tears down any earlier device first, so a repeated call starts from a disabled
                // timer, a null action table and cleared axis flags.
                UnInitializeDirectInput(tmrDirectInput);

                _DI_currentJoystickState = new JoystickState();
                _DI_previousJoystickState = new JoystickState();
                var directInput = new DirectInput();

                _device = directInput
                    .GetDevices(SharpDX.DirectInput.DeviceType.Joystick, DeviceEnumerationFlags.AttachedOnly).FirstOrDefault();
                // null if no joystick is detected

                if (_device != null)
                {
                    _joystick = new Joystick(directInput, _device.InstanceGuid);
                    _joystick
                        .SetCooperativeLevel(
                            handle, // Pass handle to active window
                            CooperativeLevel.NonExclusive |
                            CooperativeLevel.Background); // Share Joystick with other apps (Such as Windows Gadget App).
                    // Cached because the button count sizes the action table built below.
                    _capabilities = _joystick.Capabilities;


                    m_colUIActions = new Dictionary<string, CUIAction>();

                    // i runs from 0 through ButtonCount inclusive, so a device reporting 4 buttons
                    // yields buttondown_0 to buttondown_4 plus the matching buttonup_ keys, ten
                    // entries in all.
                    for (var i = 0; i <= _capabilities.ButtonCount; ++i)
                    {
                        var colUIAction = new CUIAction();
                        var sName = string.Concat("ButtonDown_", i);
                        colUIAction.Load(sName);
                        // Keys are stored lower-cased, so lookups must use lower-case names.
                        m_colUIActions.Add(sName.ToLower(), colUIAction);

                        colUIAction = new CUIAction();
                        sName = string.Concat("ButtonUp_", i);
                        colUIAction.Load(sName);
                        m_colUIActions.Add(sName.ToLower(), colUIAction);
                    }

                    // Enumerate All Joystick Axes that are avaiable.
                    var availableAxes = _joystick.GetObjects(DeviceObjectTypeFlags.Axis);
                    // X, Y and Z are marked by their reported names in slots 0 to 2; any other
                    // axis clears the slot at its enumeration position, so for axes listed X, Y,
                    // Z, Rz the fourth one clears slot 3.
                    for (var i = 0; i < availableAxes.Count; ++i)
                        switch (availableAxes[i].Name)
                        {
                            case "X Axis":
                                m_bAxisPresent[0] = true;
                                break;
                            case "Y Axis":
                                m_bAxisPresent[1] = true;
                                break;
                            case "Z Axis":
                                m_bAxisPresent[2] = true;
                                break;
                            default:
                                m_bAxisPresent[i] = false;
                                break;
                        }

                    // DirectInput signals this handle when the joystick state changes; it lives in
                    // the outer field that the XInput teardown also closes.
                    _joystickWaitHandle = new ManualResetEvent(false);
                    _joystick.SetNotification(_joystickWaitHandle);
                    // Range and saturation are set while the device is still unacquired, before
                    // Acquire below.
                    _joystick.Properties.Range = new InputRange(0, JOYSTICK_MAX);
                    _joystick.Properties.Saturation = SATURATION;

                    // The button and timer below are enabled only if Acquire returns without
                    // throwing.
                    _joystick.Acquire();
                    cmdJoystick.Visible = true;
                    tmrDirectInput.Enabled = true;
                }
                else
                {
                    // With no joystick found, teardown runs again, which leaves the timer off and
                    // the action table and axis flags cleared.
                    UnInitializeDirectInput(tmrDirectInput);
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        ///     Free up DirectInput Joystick Class.
        /// </summary>
        public static void UnInitializeDirectInput(Timer tmrDirectInput)
        {
            // An exception from any step is caught and discarded, and the steps after it are
            // skipped.
            try
            {
                tmrDirectInput.Enabled = false;

                if (_joystick != null)
                {
                    // Releases the device and detaches the wait handle before that handle is
                    // closed below.
                    _joystick.Unacquire();
                    _joystick.SetNotification(null);
                }

                // The field keeps its reference after Close; the next DirectInput initialize
                // replaces it with a new event.
                if (_joystickWaitHandle != null) _joystickWaitHandle.Close();

                m_colUIActions = null;
                // Clears all eight axis flags, the full length of m_bAxisPresent.
                Array.Clear(m_bAxisPresent, 0, 8);
                _device = null;
                _DI_previousJoystickState = null;
                _DI_currentJoystickState = null;
                _capabilities = null;
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Eight slots; the initializer uses 0 for X, 1 for Y and 2 for Z.
        /// </summary>
        public static bool[] m_bAxisPresent = new bool[8];
    }

    /// <summary>
    /// Plays the same role as VigilDInput for XInput controllers, which need no acquisition or wait
    /// handle, so a controller can be used as soon as it reports connected.
    /// </summary>
    private static class VigilXInput
    {
        public static Controller _device;
        public static Gamepad _joystick;
        /// <summary>
        /// State is a struct, so these fields hold copied snapshots rather than live views of the
        /// controller.
        /// </summary>
        public static State _DI_previousJoystickState;
        public static State _DI_currentJoystickState;
        public static SharpDX.XInput.Capabilities _capabilities;

        public static void InitializeXInput(IntPtr handle, Button cmdJoystick, Timer tmrDirectInput)
        {
            // InitializeXInput is used to setup the XInput device. 

            try
            {
                UnInitializeXInput(tmrDirectInput);

                _DI_previousJoystickState = new State();
                _DI_currentJoystickState = new State();

                // Probes the four XInput user slots in order and keeps the first connected
                // controller; with none connected, _device ends up null.
                Controller[] inputDevices =
                {
                    new(UserIndex.One), new(UserIndex.Two), new(UserIndex.Three), new(UserIndex.Four)
                };
                _device = inputDevices.FirstOrDefault(c => c.IsConnected);

                if (_device != null && _device.IsConnected)
                {
                    _DI_previousJoystickState = _device.GetState();
                    _capabilities = _device.GetCapabilities(DeviceQueryType.Gamepad);
                    // Gamepad is copied out of a second GetState call, so it is a snapshot taken
                    // at initialization time.
                    _joystick = _device.GetState().Gamepad;

                    m_colUIActions = new Dictionary<string, CUIAction>();

                    // Creates one CUIAction pair per named button flag, named by the enum text;
                    // for example, GamepadButtonFlags.A gives buttondown_a and buttonup_a, while
                    // None and Start get no entry.
                    var buttonOptions = Enum.GetValues(typeof(GamepadButtonFlags));
                    foreach (GamepadButtonFlags value in buttonOptions)
                    {
                        if ((value == GamepadButtonFlags.None) || (value == GamepadButtonFlags.Start)) continue;

                        var colUIAction = new CUIAction();
                        var sName = string.Concat("ButtonDown_", value);
                        colUIAction.Load(sName);
                        m_colUIActions.Add(sName.ToLower(), colUIAction);

                        colUIAction = new CUIAction();
                        sName = string.Concat("ButtonUp_", value);
                        colUIAction.Load(sName);
                        m_colUIActions.Add(sName.ToLower(), colUIAction);
                    }

                    cmdJoystick.Visible = true;
                    tmrDirectInput.Enabled = true;
                }
                else
                {
                    UnInitializeXInput(tmrDirectInput);
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        ///     Free up XInput Joystick Class.
        /// </summary>
        public static void UnInitializeXInput(Timer tmrDirectInput)
        {
            try
            {
                tmrDirectInput.Enabled = false;

                // Also closes the shared wait handle, which in the code here only the DirectInput
                // path creates.
                if (_joystickWaitHandle != null) _joystickWaitHandle.Close();

                m_colUIActions = null;
                _device = null;
                // State is a struct, so the reset uses default(State) instead of null.
                _DI_currentJoystickState = default(State);
                _DI_previousJoystickState = default(State);
            }
            catch (Exception ex)
            {
            }
        }

        public static bool[] m_bAxisPresent = new bool[8];
    }


    #region "Events"

    /// <summary>
    /// The primary-constructor parameters are copied into public fields of the same name.
    /// </summary>
    public class CameraChangedEventArgs(string sCameraName, int nCameraNumber) : EventArgs
    {
        public int nCameraNumber = nCameraNumber;
        public string sCameraName = sCameraName;
    }

    /// <summary>
    /// The primary-constructor values become settable X and Y properties.
    /// </summary>
    public class PanTiltChangedEventArgs(double x, double y) : EventArgs
    {
        public double X { get; set; } = x;
        public double Y { get; set; } = y;
    }

    /// <summary>
    /// Failures are negative and consecutive, from -10000 (E_GEN_FAIL) up to -9983
    /// (E_NO_MATRIX_CAMERA); CC_OK is the only positive member, so any result below zero is one of
    /// the failures.
    /// </summary>
    private enum EnumCCResult
    {
        E_GEN_FAIL = -10000,
        E_XFER_IN_PROGRESS = -9999,
        E_NO_PRESETS = -9998,
        E_NO_NAMED_PRESETS = -9997,
        E_NO_SUCH_PRESET = -9996,
        E_NO_PATTERNS = -9995,
        E_NO_NAMED_PATTERNS = -9994,
        E_NO_SUCH_PATTERN = -9993,
        E_NO_ENHANCEMENTS = -9992,
        E_NO_SUCH_ENHANCEMENT = -9991,
        E_NO_MENU = -9990,
        E_NO_SUCH_MENU_COMMAND = -9989,
        E_NO_SEQUENCES = -9988,
        E_NO_NAMED_SEQUENCES = -9987,
        E_NO_SUCH_SEQUENCE = -9986,
        E_INVALID_SEQUENCE_PARAM = -9985,
        E_NO_SUCH_KEYPAD_COMMAND = -9984,
        E_NO_MATRIX_CAMERA = -9983,
        CC_OK = 1
    }

    /// <summary>
    /// Positions of the spring sliders; STOP_NONE is the centre the zoom, iris and focus sliders
    /// return to when a move stops.
    /// </summary>
    private enum EnumCCStops
    {
        /// <summary>
        /// Being zero, it is also the value of default(EnumCCStops).
        /// </summary>
        STOP_NONE = 0
    }

    #endregion
}
