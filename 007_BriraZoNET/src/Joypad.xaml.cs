/*
 * Turns mouse drags and joystick input into a direction vector, drawn as a line from the pad's
 * centre and stored in XComponent and YComponent. The mouse handlers pass positions relative to
 * DirectionLine to RefreshDirectionLine, which clamps them to radius 50 and doubles them.
 * SetCoords feeds joystick values the same way after an optional dead-zone remap. While _mouseDown
 * is set, joystick input is ignored. Showing or hiding the line raises Changed or the custom
 * MouseUp event.
 */
using System;
using System.Windows;
using System.Windows.Input;

namespace BriraZo.NET
{
    public partial class Joypad
    {
        public delegate void ChangedHandler(object Sender, EventArgs e);
        /// <summary>
        /// Roughly -100..100 on each axis, and reset to 0 near the centre, on release and on mouse
        /// leave.
        /// </summary>
        public double XComponent, YComponent;//Coordinate
        /// <summary>
        /// Set from mouse down until mouse up; it both blocks SetCoords and lets
        /// RefreshDirectionLine move the line.
        /// </summary>
        bool _mouseDown;

        public Joypad()
        {
            InitializeComponent();
        }

        public event ChangedHandler Changed;

        /// <summary>
        /// Hides the inherited UIElement.MouseUp; it is raised with null args when DirectionLine
        /// becomes hidden or through TriggerMouseUpEvent.
        /// </summary>
        public new event MouseEventHandler MouseUp;

        private void Joypad_OnMouseMove(object sender, MouseEventArgs e)
        {
            // make the position relative to the DirectionLine 
            // (0,0 at central point)
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                // Capturing on every move with the button held keeps drags beyond the circle
                // reporting positions.
                Circle.CaptureMouse();
                _mouseDown = true;
                RefreshDirectionLine(e.GetPosition(DirectionLine));
                DirectionLine.Visibility = Visibility.Visible;
                if (Changed != null)
                    Changed(this, null);
            }
            else
            {
                DirectionLine.Visibility = Visibility.Hidden;
            }
        }

        private void Joypad_OnMouseDown(object sender, MouseButtonEventArgs e)
        {
            // cature the mouse
            Circle.CaptureMouse();
            _mouseDown = true;
            // get the CurrentPosition rleative to the line
            RefreshDirectionLine(e.GetPosition(DirectionLine));
            DirectionLine.Visibility = Visibility.Visible;
        }

        private void Joypad_OnMouseUp(object sender, MouseButtonEventArgs e)
        {
            _mouseDown = false;
            RefreshDirectionLine(e.GetPosition(DirectionLine));
            DirectionLine.Visibility = Visibility.Hidden;
            Circle.ReleaseMouseCapture();
        }

        private void RefreshDirectionLine(Point point, bool bFromJoystick = false)
        {
            // A point within 2 units of the centre counts as centred: the components are zeroed,
            // the line is hidden and nothing else runs.
            if (Vigil.General.Utilities.Distance(0, 0, point.X, point.Y) < 2)
            {
                XComponent = 0;
                YComponent = 0;
                if (DirectionLine.Visibility == Visibility.Visible)
                    DirectionLine.Visibility = Visibility.Hidden;
                return;
            }
            
            if (_mouseDown | bFromJoystick)
            {
                if (Vigil.General.Utilities.Distance(0, 0, point.X, point.Y) > 50)
                {
                    // Atan only returns -π/2..π/2, so the sign of X restores the direction; e.g.
                    // (60, 80) gives d = atan(4/3), clamped to (30, 40), and (-60, 0) becomes
                    // (-50, 0).
                    double d = Math.Atan(point.Y / point.X);
                    point.X = 50 * Math.Cos(d) * (point.X >= 0 ? 1 : -1);
                    point.Y = 50 * Math.Sin(d) * (point.X >= 0 ? 1 : -1);

                }
                
                
                DirectionLine.X2 = point.X;
                DirectionLine.Y2 = point.Y;

                // using 2 ya can convert [-50][50] to [-100][100]
                XComponent = 2 * DirectionLine.X2;
                YComponent = 2 * DirectionLine.Y2;
            }
            // mouse up within the range - has no affect on the line
            else
            {
                // 0 out the Components
                XComponent = 0;
                YComponent = 0;
            }
            
            // Showing the line here fires DirectionLine_OnIsVisibleChanged, which raises Changed.
            if (bFromJoystick && DirectionLine.Visibility == Visibility.Hidden)
                DirectionLine.Visibility = Visibility.Visible;
                       
        }
        
        public void SetCoords(double x, double y, bool bFromJoystick = false)
        {
            // A held mouse takes priority, so joystick updates are dropped.
            if (_mouseDown)
                return;
            // The dead zone is on unless the current-user registry value EnableJoystickdeadzone
            // reads "0", with "1" as the default.
            if (Vigil.Core.CRegistry.ReadRegKey(Microsoft.Win32.Registry.CurrentUser, @"Software\ZENLELIX Tech\Vigil DVR\JoystickCustomization",
                "EnableJoystickdeadzone", "1") != "0")
            {
                if (Math.Abs(x) < 0.1)
                    x = 0;
                else
                {
                    x = this.CovertBaseOnDeadZone(x);
                }
                if (Math.Abs(y) < 0.1)
                    y = 0;
                else
                {
                    y = this.CovertBaseOnDeadZone(y);
                }
            }
            // Multiplying by 100 maps -1..1 to -100..100 before clamping to radius 50, so
            // magnitudes of 0.5 or more reach the rim.
            RefreshDirectionLine(new Point(x * 100, y * 100), bFromJoystick);
            if (Changed != null)
                Changed(this, null);
        }

        /// <summary>
        /// Piecewise-linear remap of magnitudes 0.1..0.5 whose segments meet at 0.14, 0.27 and 0.39
        /// and end at 0.5; e.g. 0.25 gives 0.14 + 0.05 × 1.3 = 0.205, and the sign is restored at
        /// the end.
        /// </summary>
        private double CovertBaseOnDeadZone(double dCoord)
        {
            double result = 0;

            bool isLessThanZero = dCoord < 0;
            dCoord = Math.Abs(dCoord);
            if (dCoord >= 0.1 && dCoord < 0.2)
            {
                result = (dCoord - 0.1) * 1.4;
            }
            else if (dCoord >= 0.2 && dCoord < 0.3)
            {
                result = 0.14 + (dCoord - 0.2) * 1.3;
            }
            else if (dCoord >= 0.3 && dCoord < 0.4)
            {
                result = 0.27 + (dCoord - 0.3) * 1.2;
            }
            else if (dCoord >= 0.4 && dCoord <= 0.5)
            {
                result = 0.39 + (dCoord - 0.4) * 1.1;
            }

            return isLessThanZero ? -result : result;
        }

        private void Joypad_OnMouseLeave(object sender, MouseEventArgs e)
        {
            // Hiding the line also raises MouseUp through the visibility handler.
            DirectionLine.Visibility = Visibility.Hidden;
            XComponent = 0;
            YComponent = 0;
        }

        /// <summary>
        /// Fires when IsVisible changes; the handler then reads Visibility to choose between
        /// MouseUp and Changed.
        /// </summary>
        private void DirectionLine_OnIsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (DirectionLine.Visibility == Visibility.Hidden && this.MouseUp != null)
                this.MouseUp(this, null);
            if (DirectionLine.Visibility == Visibility.Visible && Changed != null)
                Changed(this, null);
        }

        /// <summary>
        /// Lets callers raise MouseUp without any change to the line.
        /// </summary>
        public void TriggerMouseUpEvent()
        {
            if(this.MouseUp != null)
            {
                this.MouseUp(this, null);
            }
        }
    }
}
