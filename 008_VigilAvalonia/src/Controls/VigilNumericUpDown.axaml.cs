/*
 * A numeric up-down that can refuse to stay empty: when focus leaves and nulls are disallowed, an
 * empty Value is replaced by Minimum.
 */
using Avalonia.Controls;
using Avalonia.Interactivity;
using System;

namespace Vigil.Avalonia.Controls
{
    public partial class VigilNumericUpDown : NumericUpDown
    {
        /// <summary>
        /// Reuses the NumericUpDown theme, which a subclass would otherwise not pick up under its
        /// own type as style key.
        /// </summary>
        protected override Type StyleKeyOverride => typeof(NumericUpDown);
        private bool nullAllowed = true;
        public bool NullAllowed
        {
            get => nullAllowed;
            set => nullAllowed = value;
        }

        public VigilNumericUpDown()
        {
            InitializeComponent();
        }

        protected override void OnLostFocus(RoutedEventArgs e)
        {
            base.OnLostFocus(e);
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
