using Avalonia.Controls;
using Vigil.Avalonia.Controls;

namespace SiteMapDesigner.Views;

/// <summary>
/// Image Properties Window View class.
/// </summary>
public partial class ImagePropertiesWindowView : VigilWindow
{
    /// <summary>
    /// Object Constructor.
    /// </summary>
    public ImagePropertiesWindowView()
    {
        InitializeComponent();
    }
}
