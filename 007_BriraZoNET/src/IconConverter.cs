/*
 * Turns an icon name from a binding into a BitmapImage loaded from this assembly's Icons folder.
 * It picks the classic image set under the light theme and the regular set otherwise, and it
 * converts one way only.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media.Imaging;
using Vigil.Theme;

namespace BriraZo.NET
{
    public class IconConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The theme is read on every call, so a theme switch only changes images whose
            // bindings are evaluated again. Example: value Folder under a non-light theme gives
            // /BriraZo.NET;component/Icons/Sites/Folder.png.
            if(VigilThemeManager.CurrentTheme == VigilTheme.Light) 
            {
                return new BitmapImage(new Uri($"/BriraZo.NET;component/Icons/SitesClassic/{value}.png", UriKind.Relative));
            }
            else 
            {
                return new BitmapImage(new Uri($"/BriraZo.NET;component/Icons/Sites/{value}.png", UriKind.Relative));
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Reverse conversion always throws, so bindings using this converter must not push
            // values back.
            throw new NotImplementedException();
        }
    }
}
