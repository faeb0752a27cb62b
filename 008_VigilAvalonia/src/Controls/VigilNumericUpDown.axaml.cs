using Avalonia.Controls;
using Avalonia.Interactivity;
using System;

namespace Vigil.Avalonia.Controls
{
    public partial class VigilNumericUpDown : NumericUpDown
    {
        /// <summary>
        /// Reuses the stock NumericUpDown style and template so this subclass needs none of its
        /// own.
        /// </summary>
        protected override Type StyleKeyOverride => typeof(NumericUpDown);
        /// <summary>
        /// Static, so NullAllowed is shared by every instance: setting it on one control changes it
        /// for all of them.
        /// </summary>
        private static bool nullAllowed = true;
        public bool NullAllowed
        {
            get => nullAllowed;
            set => nullAllowed = value;
        }

        static VigilNumericUpDown()
        {
            // Runs once, when nullAllowed still holds its initializer value, so the zero default
            // is not applied by this path.
            if (!nullAllowed)
            {
                ValueProperty.OverrideDefaultValue<VigilNumericUpDown>(0);
            }
        }

        public VigilNumericUpDown()
        {
            InitializeComponent();
        }

        protected override void OnLostFocus(RoutedEventArgs e)
        {
            base.OnLostFocus(e);
            // When blanks are refused, an empty field is filled with Minimum as the user leaves
            // it.
            if (!NullAllowed)
            {
                if (Value == null)
                {
                    Value = Minimum;
                }
            }
        }
    }
}
