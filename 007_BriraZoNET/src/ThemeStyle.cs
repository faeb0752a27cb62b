/*
 * Provides theme resources chosen by VigilThemeManager.CurrentTheme: Light picks NormalTheme.xaml,
 * any other theme BlackTheme.xaml. One dictionary is loaded on first use through SharedDictionary,
 * the other is built in the static constructor and backs the brush properties. Each reads the
 * theme only once, so a later theme switch does not change either.
 */
using System;
using System.Windows;
using System.Windows.Media;
using Vigil.Theme;

namespace BriraZo.NET;
public static class ThemeStyle
{
    private static ResourceDictionary _sharedDictionary;
    private static readonly ResourceDictionary _theme;

    public static ResourceDictionary SharedDictionary
    {
        get
        {
            if (_sharedDictionary == null)
            {
                Uri dict;
                if (VigilThemeManager.CurrentTheme == VigilTheme.Light)
                    dict = new Uri("/BriraZo.NET;component/Theme/NormalTheme.xaml", UriKind.Relative);
                else
                    dict = new Uri("/BriraZo.NET;component/Theme/BlackTheme.xaml", UriKind.Relative);

                _sharedDictionary = (ResourceDictionary)Application.LoadComponent(dict);
            }

            return _sharedDictionary;
        }
    }

    static ThemeStyle()
    {
        _theme = new ResourceDictionary();
        if (VigilThemeManager.CurrentTheme == VigilTheme.Light)
            _theme.Source = new Uri("/BriraZo.NET;component/Theme/NormalTheme.xaml", UriKind.RelativeOrAbsolute);
        else
            _theme.Source = new Uri("/BriraZo.NET;component/Theme/BlackTheme.xaml", UriKind.RelativeOrAbsolute);
    }
    /// <summary>
    /// Each brush looks up its key on every access; a missing key or a value that is not a
    /// SolidColorBrush yields null through the as cast.
    /// </summary>
    public static SolidColorBrush CtrlSelectedColor => _theme["CtrlSelectedColor"] as SolidColorBrush;
    public static SolidColorBrush MainUiForgroundColor => _theme["MainUiForgroundColor"] as SolidColorBrush;
    public static SolidColorBrush ButtonHoverColor => _theme["SettingButtonHover"] as SolidColorBrush;
    public static SolidColorBrush BrushSliderThumb => _theme["BrushSliderThumb"] as SolidColorBrush;

}
