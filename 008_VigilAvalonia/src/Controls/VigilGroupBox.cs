/*
 * A content control that carries a title string and that title's text alignment as styled
 * properties, so styles, templates and bindings can read and set them. The CLR wrappers only read
 * and write the property store.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Data;
using Avalonia.Media;

namespace Vigil.Avalonia.Controls
{
    public class VigilGroupBox : ContentControl
    {
        /// <summary>
        /// Registered as not inherited by child elements, with one-way as the default binding mode.
        /// </summary>
        public static readonly StyledProperty<string> TitleProperty =
            AvaloniaProperty.Register<VigilGroupBox, string>(nameof(Title), null, false, BindingMode.OneWay);

        public static readonly StyledProperty<TextAlignment> TitleAlignmentProperty =
            AvaloniaProperty.Register<VigilGroupBox, TextAlignment>(nameof(TitleAlignment), TextAlignment.Left,
                false, BindingMode.OneWay);
        public string Title
        {
            get => GetValue(TitleProperty);
            set => SetValue(TitleProperty, value);
        }
        public TextAlignment TitleAlignment
        {
            get => GetValue(TitleAlignmentProperty);
            set => SetValue(TitleAlignmentProperty, value);
        }

    }
}
