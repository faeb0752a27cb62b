/*
 * Code-behind for the Channels view, which merges the shared theme styles before loading its XAML
 * and binds to PluginInfo.Instance.
 */
using System.Windows;
using System.Windows.Controls;
using Vigil.Theme;

namespace BriraZo.NET;

/// <summary>
///     Channels.xaml 的交互逻辑
/// </summary>
public partial class Channels
{
    public Channels()
    {
        // Merged before InitializeComponent so that resource lookups made while the XAML loads can
        // find the theme styles.
        Resources.MergedDictionaries.Add(ThemeStyle.SharedDictionary);
        InitializeComponent();
        DataContext = PluginInfo.Instance;
    }
}
