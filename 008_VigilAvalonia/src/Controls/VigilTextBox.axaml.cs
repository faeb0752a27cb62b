/*
 * A text box that, while RestrictToANSI is on, removes every character whose code is above 255
 * whenever Text changes, by rewriting Text from inside OnPropertyChanged.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Data;
using Avalonia.Input;
using System;
using System.Linq;


namespace Vigil.Avalonia.Controls
{
    public partial class VigilTextBox : TextBox
    {
        protected override Type StyleKeyOverride => typeof(TextBox);

        public static readonly DirectProperty<VigilTextBox, bool> RestrictToANSIProperty =
            AvaloniaProperty.RegisterDirect<VigilTextBox, bool>(nameof(RestrictToANSI),
            x => x.RestrictToANSI,
            (x, v) => x.RestrictToANSI = v,
            false, BindingMode.OneWay);

        /// <summary>
        /// Starts true, so filtering is on until a caller sets it false.
        /// </summary>
        private bool restrictToANSI = true;
        public bool RestrictToANSI
        {
            get => restrictToANSI;
            set
            {
                if (restrictToANSI != value)
                {
                    // SetAndRaise stores the value and raises the property change so bindings see
                    // the new value.
                    SetAndRaise(RestrictToANSIProperty, ref restrictToANSI, value);
                }
            }
        }

        public VigilTextBox()
        {
            InitializeComponent();
        }

        protected override void OnPropertyChanged(AvaloniaPropertyChangedEventArgs change)
        {
            base.OnPropertyChanged(change);

            if (change.Property == TextProperty)
            {
                if (RestrictToANSI && Text != null)
                {
                    // This check ends the recursion: assigning Text re-enters this method, and the
                    // second pass finds nothing to strip. For example, "aé€b" keeps é (233) and
                    // drops € (8364), giving "aéb".
                    if (ContainsNonANSI(Text))
                    {
                        Text = FilterANSI(Text);
                    }
                }
            }
        }

        private static bool ContainsNonANSI(string s)
        {
            return s.Any(c => c > 255);
        }

        private static string FilterANSI(string s)
        {
            return new string(s.Where(c => c <= 255).ToArray());
        }

    }
}
