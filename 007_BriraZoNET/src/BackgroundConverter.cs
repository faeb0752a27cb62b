/*
 * Picks a background brush from a bound flag: true gives the theme's selected-control brush, false
 * a transparent one, and conversion is one-way.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media;

namespace BriraZo.NET;
public class BackgroundConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        // The unboxing cast throws for a null or non-boolean value.
        return (bool)value ? ThemeStyle.CtrlSelectedColor : Brushes.Transparent;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new NotSupportedException();
    }
}
