/*
 * Turns a bound image name into a BitmapImage from the component's icons, using the
 * ThrottleButtonClassic folder for the Light theme and ThrottleButton otherwise. The theme is read
 * on every call, and the name gets .png appended, e.g. fast_forward_16 becomes
 * fast_forward_16.png.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media.Imaging;
using Vigil.Theme;

namespace BriraZo.NET;
public class ThrottleButtonIconConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (VigilThemeManager.CurrentTheme == VigilTheme.Light)
            return new BitmapImage(new Uri("/BriraZo.NET;component/Icons/ThrottleButtonClassic/" + value + ".png", UriKind.Relative));
        return new BitmapImage(new Uri("/BriraZo.NET;component/Icons/ThrottleButton/" + value + ".png", UriKind.Relative));
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new NotSupportedException();
    }
}
