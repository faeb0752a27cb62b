/*
 * Code-behind for the about window; its constructor only loads the XAML-defined content.
 */
using Avalonia.Data;
using Avalonia.Input;
using Vigil.Avalonia.Controls;

namespace SiteMapDesigner.Views;

public partial class AboutWindowView : VigilWindow
{
    public AboutWindowView()
    {
        InitializeComponent();
    }
}
