using Avalonia;
using Avalonia.Controls.Primitives;
using Avalonia.Data;


namespace Vigil.Avalonia.Controls
{
    /// <summary>
    /// The property is registered with VigilGroupBox as its owner type, not VigilSectionHeader.
    /// </summary>
    public class VigilSectionHeader : TemplatedControl
    {
        public static readonly StyledProperty<string> TitleProperty =
            AvaloniaProperty.Register<VigilGroupBox, string>(nameof(Title), null, false, BindingMode.OneWay);
        public string Title
        {
            get => GetValue(TitleProperty);
            set => SetValue(TitleProperty, value);
        }
    }
}
