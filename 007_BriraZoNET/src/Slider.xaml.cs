using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace BriraZo.NET
{
    /// <summary>
    /// Frequently used slider for various controls that ask for 'slider' user element.
    /// The event handling and mapping was done like this so that the rest of
    /// existing code doesn't have to change to fit this new control.
    /// </summary>
    public partial class Slider
    {
        /// <summary>
        /// This wrapper exposes the inner WPF Slider through int properties and plain EventHandler
        /// events, so callers never touch the RoutedEvent types.
        /// </summary>
        public Slider()
        {
            InitializeComponent();
        }

        /// <summary>
        /// These events hide the same-named UserControl events. Handlers attached through a Slider
        /// reference get the relayed events, but the events passed through the sender are the
        /// original WPF arguments.
        /// </summary>
        public event EventHandler ValueChanged;
        public event EventHandler MouseDown;
        public event EventHandler MouseUp;
        public event EventHandler Enter; 

        /// <summary>
        /// Getters round the double values with Convert.ToInt32, which uses banker's rounding: 2.5
        /// becomes 2 and 3.5 becomes 4.
        /// </summary>
        public int SelectedEnd
        {
            get { return Convert.ToInt32(SliderElement.SelectionEnd); }
            set { SliderElement.SelectionEnd = value; }
        }

        public int SelectedStart
        {
            get { return Convert.ToInt32(SliderElement.SelectionStart); }
            set { SliderElement.SelectionStart = value; }
        }

        public int Maximum
        {
            get { return Convert.ToInt32(SliderElement.Maximum); }
            set { SliderElement.Maximum = value; }
        }

        public int Minimum
        {
            get { return Convert.ToInt32(SliderElement.Minimum); }
            set { SliderElement.Minimum = value; }
        }

        public bool Enabled
        {
            get { return SliderElement.IsEnabled; }
            set { SliderElement.IsEnabled = value; }
        }

        public int SmallChange
        {
            get { return Convert.ToInt32(SliderElement.SmallChange); }
            set { SliderElement.SmallChange = value; }
        }

        public int LargeChange
        {
            get { return Convert.ToInt32(SliderElement.LargeChange); }
            set { SliderElement.LargeChange = value; }
        }

        /// <summary>
        /// When a drag lands between whole numbers, the getter returns the rounded value while
        /// ValueChanged has already fired for the fractional one.
        /// </summary>
        public int Value
        {
            get { return Convert.ToInt32(SliderElement.Value); }
            set { SliderElement.Value = value; }
        }
        /// <summary>
        /// Gets and sets the state of visibility of the WPF user control.
        /// Although Visibility() only makes more sense for a 'label'-type.
        /// </summary>
        public bool Visible
        {
            get { return SliderElement.Visibility == Visibility.Visible; }
            // Hiding uses Hidden, not Collapsed, so the slider keeps its layout space.
            set { SliderElement.Visibility = value ? Visibility.Visible : Visibility.Hidden; }
        }

        // Below are event handling.

        private void SliderElement_OnValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // The sender is replaced with this wrapper, so handlers see the Slider and not the
            // inner element.
            ValueChanged?.Invoke(this, e);
        }

        private void SliderElement_OnMouseEnter(object sender, MouseEventArgs e)
        {
            Enter?.Invoke(this, e);
        }

        private void SliderElement_OnMouseDown(object sender, MouseButtonEventArgs e)
        {
            MouseDown?.Invoke(this, e);
        }

        private void SliderElement_OnMouseUp(object sender, MouseButtonEventArgs e)
        {
            MouseUp?.Invoke(this, e);
        }
    }
}
