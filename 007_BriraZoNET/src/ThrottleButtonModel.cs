/*
 * Holds two icon names and the fill brush for ThrottleButton. Each setter stores the value and
 * raises PropertyChanged with the property's name so bound views refresh.
 */
using System.ComponentModel;
using BriraZo.NET.Annotations;
using System.Windows.Media;

namespace BriraZo.NET;
public class ThrottleButtonModel : INotifyPropertyChanged
{
    public ThrottleButtonModel() { }
    private string imageLTR = "fast_forward_16";
    public string ImageLTR
    {
        get { return imageLTR; }
        set
        {
            imageLTR = value;
            OnPropertyChanged("ImageLTR");
        }
    }

    private string imageRTR = "fast_rewind_16";
    public string ImageRTR
    {
        get { return imageRTR; }
        set
        {
            imageRTR = value;
            OnPropertyChanged("ImageRTR");
        }
    }

    /// <summary>
    /// Copied from ThemeStyle.BrushSliderThumb as each model is constructed; null if that resource
    /// is missing or not a solid brush.
    /// </summary>
    private SolidColorBrush speedRectangleColor = ThemeStyle.BrushSliderThumb;

    public SolidColorBrush SpeedRectangleColor
    {
        get { return speedRectangleColor; }
        set 
        { 
            speedRectangleColor = value;
            OnPropertyChanged("SpeedRectangleColor");
        }
    }

    public event PropertyChangedEventHandler PropertyChanged;

    [NotifyPropertyChangedInvocator]
    protected virtual void OnPropertyChanged(string propertyName)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
