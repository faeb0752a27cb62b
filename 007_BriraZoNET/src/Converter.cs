/*
 * WPF value converters that turn booleans and status codes into visibility, status images and
 * status text for bindings. Both status converters accept the same codes, 0, 1, 2, 3 and 9, which
 * match the values ChannelInfo.InitializeStatus reports. The image converters build relative pack
 * URIs into this assembly's resources.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media.Imaging;

namespace BriraZo.NET;

public class BoolToVisibility : IValueConverter
{
    /// <summary>
    /// A null value becomes Collapsed; any other value is unboxed as bool, so a value that is not a
    /// bool throws InvalidCastException.
    /// </summary>
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (value != null)
        {
            if ((bool)value)
                return Visibility.Visible;
            return Visibility.Collapsed;
        }

        return Visibility.Collapsed;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        // One-way only: binding a value back throws.
        throw new NotSupportedException();
    }
}

internal class InitializeStatusConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        // Stays empty for any code not listed, which leaves the URI pointing at the component root
        // with no file name.
        var ImageURL = "";
        // The value is compared as text, so an int 1 and a string "1" both match the "1" case; a
        // null value throws NullReferenceException here.
        switch (value.ToString())
        {
            case "0":
                {
                    ImageURL = "Images/Loading.png";
                    break;
                }
            case "1":
                {
                    ImageURL = "Images/OK.png";
                    break;
                }
            case "2":
                {
                    ImageURL = "Images/alarm.png";
                    break;
                }
            case "3":
                {
                    ImageURL = "Images/NO.png";
                    break;
                }
            case "9":
                {
                    ImageURL = "Images/inactive.png";
                    break;
                }
        }

        // Pack-style relative URI, so the images must be built as resources in the BriraZo.NET
        // assembly.
        return new BitmapImage(new Uri("/BriraZo.NET;component/" + ImageURL, UriKind.Relative));
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        return "";
    }
}

internal class InitializeStatusStrConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        // Any code other than 0, 1, 2, 3 or 9 is shown as Error.
        var ImageURL = "Error";
        switch (value.ToString())
        {
            case "0":
                {
                    ImageURL = "Iniitializing";
                    break;
                }
            case "1":
                {
                    ImageURL = "OK";
                    break;
                }
            case "2":
                {
                    ImageURL = "Aborted";
                    break;
                }
            case "3":
                {
                    ImageURL = "Signal Loss";
                    break;
                }
            case "9":
                {
                    ImageURL = "Inactive";
                    break;
                }
        }

        return ImageURL;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        return "";
    }
}

internal class IsVBRConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        // Convert.ToBoolean treats null as false and parses "True"/"False" strings, so null, false
        // or "False" all return null and show no image.
        if (System.Convert.ToBoolean(value))
        {
            var ImageURL = "Images/greendot.png";
            return new BitmapImage(new Uri("/BriraZo.NET;component/" + ImageURL, UriKind.Relative));
        }

        return null;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        return !(bool)value;
    }
}
