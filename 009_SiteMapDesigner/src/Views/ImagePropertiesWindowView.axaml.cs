using Avalonia.Controls;
using Vigil.Avalonia.Controls;

namespace SiteMapDesigner.Views;

/// <summary>
/// Image Properties Window View class.
/// </summary>
public class ImagePropertiesWindowView : VigilWindow
{
    /// <summary>
    /// Object Constructor.
    /// </summary>
    public ImagePropertiesWindowView()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Avoid warning in auto-generated method.
    /// </summary>
    /// <param name="loadXaml">true to load the Avalonia XAML file.</param>
    /// <param name="attachDevTools">true to attach dev tools.</param>
    [System.CodeDom.Compiler.GeneratedCode(
        "Avalonia.Generators.NameGenerator.InitializeComponentCodeGenerator",
        "11.3.9.0")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public void InitializeComponent(
        bool loadXaml = true,
        bool attachDevTools = true)
    {
        if (loadXaml)
        {
            Avalonia.Markup.Xaml.AvaloniaXamlLoader.Load(this);
        }
    }
}
