/*
 * Code-behind for a throttle control that picks one of eight speed steps by clicking or dragging
 * across a bar. A press captures the mouse and maps the x position, split into bands of
 * SpeedBorder's width, to a step index and a speed, then resizes a fill rectangle to that step and
 * raises Change when the speed differs. IndexedValue sets the step directly through the same
 * step-to-speed table. RTL mirrors the layout, ReverseThrottleDirection mirrors the mapping and
 * the fill. A ThrottleButtonModel is created per control and serves as its DataContext.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace BriraZo.NET
{
    /// <summary>
    /// Interaction logic for ThrottleButton.xaml
    /// </summary>
    public partial class ThrottleButton
    {
        /// <summary>
        /// Current step from 0 to 8, shared by IndexedValue, CalculateIndexValue and
        /// UpdateSpeedRectangle, which draws it as that many eighths of the bar.
        /// </summary>
        private int indexedValue;
        private bool rtl;
        private readonly ThrottleButtonModel tbModel;

        public ThrottleButton()
        {
            InitializeComponent();
            tbModel = new ThrottleButtonModel();
            DataContext = tbModel;
        }

        public event EventHandler Change;
        public event EventHandler<MouseButtonEventArgs> MouseDown;
        public event EventHandler<MouseButtonEventArgs> MouseUp;

        /// <summary>
        /// With true the bar takes the stretching column 0, the 26-wide icon column moves to the
        /// right and the RTL image shows; false restores the mirrored layout with the LTR image.
        /// </summary>
        public bool RTL
        {
            get => rtl;
            set
            {
                rtl = value;
                if (value)
                {
                    ColumnDefinition1.Width = new GridLength(1, GridUnitType.Star);
                    ColumnDefinition2.Width = new GridLength(26);
                    Grid.SetColumn(SpeedBorder, 0);
                    Grid.SetColumn(ButtonImageRTL, 1);
                    Grid.SetColumn(ButtonImageLTR, 1);
                    ButtonImageRTL.Visibility = Visibility.Visible;
                    ButtonImageLTR.Visibility = Visibility.Hidden;
                }
                else
                {
                    ColumnDefinition1.Width = new GridLength(26);
                    ColumnDefinition2.Width = new GridLength(1, GridUnitType.Star);
                    Grid.SetColumn(SpeedBorder, 1);
                    Grid.SetColumn(ButtonImageRTL, 0);
                    Grid.SetColumn(ButtonImageLTR, 0);
                    ButtonImageRTL.Visibility = Visibility.Hidden;
                    ButtonImageLTR.Visibility = Visibility.Visible;
                }
            }
        }

        public bool ReverseThrottleDirection { get; set; }
        public int MaxVal { get; set; }
        public int MinVal { get; set; }
        public int Value { get; set; }

        /// <summary>
        /// Setting a step maps it to a speed through a fixed table, e.g. 4 gives 10 and 8 gives
        /// 120; any value outside 1 to 8 gives 0. Unlike mouse input, this always raises Change,
        /// even when the speed is unchanged.
        /// </summary>
        public int IndexedValue
        {
            get => indexedValue;
            set
            {
                indexedValue = value;
                switch (indexedValue)
                {
                    case 1:
                        Value = 1;
                        break;
                    case 2:
                        Value = 3;
                        break;
                    case 3:
                        Value = 5;
                        break;
                    case 4:
                        Value = 10;
                        break;
                    case 5:
                        Value = 15;
                        break;
                    case 6:
                        Value = 30;
                        break;
                    case 7:
                        Value = 60;
                        break;
                    case 8:
                        Value = 120;
                        break;
                    default:
                        Value = 0;
                        break;
                }
                UpdateSpeedRectangle();
                Change?.Invoke(this, new EventArgs());
            }
        }

        /// <summary>
        /// Write-only; ShowToolTip does nothing until a caption is set, because it returns while
        /// the tooltip content is null.
        /// </summary>
        public string Caption
        {
            set => ValueToolTip.Content = value;
        }

        /// <summary>
        /// Only switches which image is visible, without moving the columns the way RTL does.
        /// </summary>
        public void AdjustImageDirection(bool rtl)
        {
            if (rtl)
            {
                ButtonImageRTL.Visibility = Visibility.Visible;
                ButtonImageLTR.Visibility = Visibility.Hidden;
            }
            else
            {
                ButtonImageRTL.Visibility = Visibility.Hidden;
                ButtonImageLTR.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// While the left button is held, the speed is recomputed from the pointer and Change fires
        /// only when it differs. The rectangle is redrawn before the comparison because
        /// CalculateIndexValue has already updated the step.
        /// </summary>
        private void MainGrid_OnMouseMove(object sender, MouseEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                var speed = CalculateIndexValue(e.GetPosition(SpeedBorder));
                UpdateSpeedRectangle();

                if (speed != Value)
                {
                    Value = speed;
                    Change?.Invoke(this, new EventArgs());
                }
                ShowToolTip();
            }
            else { HideToolTip(); }
        }

        /// <summary>
        /// MouseUp is raised before the capture taken on press is released, so later moves outside
        /// the control stop reaching it.
        /// </summary>
        private void MainGrid_OnPreviewMouseUp(object sender, MouseButtonEventArgs e)
        {
            HideToolTip();
            MouseUp?.Invoke(this, e);
            ReleaseMouseCapture();
        }

        private void MainGrid_OnMouseEnter(object sender, MouseEventArgs e)
        {
            MainGrid.Background = ThemeStyle.ButtonHoverColor;
        }

        private void MainGrid_OnMouseLeave(object sender, MouseEventArgs e)
        {
            MainGrid.Background = Brushes.Transparent;
            HideToolTip();
        }

        /// <summary>
        /// Capturing first lets a drag keep updating after the pointer leaves the control.
        /// MouseDown is raised only when the press changes the speed, and always before Change.
        /// </summary>
        private void MainGrid_OnPreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            CaptureMouse();
            var speed = CalculateIndexValue(e.GetPosition(SpeedBorder));
            UpdateSpeedRectangle();

            if (speed != Value)
            {
                Value = speed;
                MouseDown?.Invoke(this, e);
                Change?.Invoke(this, new EventArgs());
            }
            ShowToolTip();
        }

        /// <summary>
        /// Width is step eighths of the bar, e.g. a 160-wide bar at step 3 gives 60. When reversed,
        /// a left margin of 160 - 60 = 100 pins the fill to the right edge so it grows leftward.
        /// Before layout ActualWidth is 0, so the fill stays empty.
        /// </summary>
        private void UpdateSpeedRectangle()
        {
            var newWidth = (SpeedBorder.ActualWidth * indexedValue) / 8.0;
            SpeedRectangle.Width = newWidth;
            if (ReverseThrottleDirection)
            {
                var marginLeft = SpeedRectangle.Margin;
                marginLeft.Left = SpeedBorder.ActualWidth - newWidth;
                SpeedRectangle.Margin = marginLeft;
            }
        }

        /// <summary>
        /// Resets speed and step and redraws the fill without raising Change, unlike IndexedValue.
        /// </summary>
        public void SetDefault()
        {
            Value = 0;
            indexedValue = 0;
            UpdateSpeedRectangle();
        }

        public void ShowToolTip()
        {
            if (ValueToolTip.Content == null) return;
            ValueToolTip.IsOpen = true;
            ValueToolTip.Visibility = Visibility.Visible;
        }

        private void HideToolTip()
        {
            ValueToolTip.IsOpen = false;
            ValueToolTip.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// Below a quarter of the bar width is step 1, then one band per eighth up to step 7 just
        /// short of the full width; at or past the width is step 8, which only mouse capture lets a
        /// drag reach, and negative x counts as the first band. Reversed direction gives step 9
        /// minus that and its speed. Example: width 200, x 90 is past 75 but below 100, so step 3
        /// and speed 5, or step 6 and speed 30 reversed. The step is stored as a side effect; only
        /// the speed is returned for the caller to store.
        /// </summary>
        public int CalculateIndexValue(Point p)
        {
            int val;
            if (p.X >= 0)
            {
                // Value 0 means disconnected 
                if (p.X < (0.25 * SpeedBorder.ActualWidth))
                {
                    val = ReverseThrottleDirection ? 120 : 1;
                    indexedValue = ReverseThrottleDirection ? 8 : 1;
                }
                else if (p.X < (0.375 * SpeedBorder.ActualWidth))
                {
                    val = ReverseThrottleDirection ? 60 : 3;
                    indexedValue = ReverseThrottleDirection ? 7 : 2;
                }
                else if (p.X < (0.5 * SpeedBorder.ActualWidth))
                {
                    val = ReverseThrottleDirection ? 30 : 5;
                    indexedValue = ReverseThrottleDirection ? 6 : 3;
                }
                else if (p.X < (0.625 * SpeedBorder.ActualWidth))
                {
                    val = ReverseThrottleDirection ? 15 : 10;
                    indexedValue = ReverseThrottleDirection ? 5 : 4;
                }
                else if (p.X < (0.75 * SpeedBorder.ActualWidth))
                {
                    val = ReverseThrottleDirection ? 10 : 15;
                    indexedValue = ReverseThrottleDirection ? 4 : 5;
                }
                else if (p.X < (0.875 * SpeedBorder.ActualWidth))
                {
                    val = ReverseThrottleDirection ? 5 : 30;
                    indexedValue = ReverseThrottleDirection ? 3 : 6;
                }
                else if (p.X < (1.0 * SpeedBorder.ActualWidth))
                {
                    val = ReverseThrottleDirection ? 3 : 60;
                    indexedValue = ReverseThrottleDirection ? 2 : 7;
                }
                else
                {
                    val = ReverseThrottleDirection ? 1 : 120;
                    indexedValue = ReverseThrottleDirection ? 1 : 8;
                }
            }
            else
            {
                val = ReverseThrottleDirection ? 120 : 1;
                indexedValue = ReverseThrottleDirection ? 8 : 1;
            }

            return val;
        }
    }
}
