using Avalonia;
using Avalonia.Controls.Primitives;
using Avalonia.Data;


namespace Vigil.Avalonia.Controls
{
    /// <summary>
    /// The property is registered with VigilSectionHeader as its owner type.
    /// </summary>
    public class VigilSectionHeader : TemplatedControl
    {
        public static readonly StyledProperty<string> TitleProperty =
            AvaloniaProperty.Register<VigilSectionHeader, string>(nameof(Title), null, false, BindingMode.OneWay);
        public string Title
        {
            get => GetValue(TitleProperty);
            set => SetValue(TitleProperty, value);
        }
    }
}
