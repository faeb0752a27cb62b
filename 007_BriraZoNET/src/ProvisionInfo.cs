/*
 * Holds provisioning settings (cloud endpoint, region, two bucket names and a channel list) as a
 * bindable object, and turns a nullable status flag into an image for display. Each string setter
 * raises PropertyChanged on every assignment, even when the value is unchanged, so bound views
 * refresh. Channels is created in the constructor. Replacing the whole collection through its
 * setter raises no notification, while adding or removing items notifies through the collection
 * itself.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media.Imaging;
using BriraZo.NET.Annotations;

namespace BriraZo.NET
{
    public class ProvisionInfo : INotifyPropertyChanged
    {
                public event PropertyChangedEventHandler PropertyChanged;

        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged(string propertyName = null)
        {
            // Copying the delegate to a local first means a handler removed on another thread
            // between the null check and the call cannot cause a null dereference.
            PropertyChangedEventHandler handler = PropertyChanged;
            handler?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public ProvisionInfo() => Channels = new ObservableCollection<ProvisionChannelInfo>();

        private string _awsEndpoint;
        private string _awsRegion;
        private string _thumbnailBucket;
        private string _motionBucket;

        public string AwsEndpoint
        {
            get => _awsEndpoint;
            set
            {
                _awsEndpoint = value;
                OnPropertyChanged(nameof(AwsEndpoint));
            }
        }

        public string AwsRegion
        {
            get => _awsRegion;
            set
            {
                _awsRegion = value;
                OnPropertyChanged(nameof(AwsRegion));
            }
        }

        public string ThumbnailBucket
        {
            get => _thumbnailBucket;
            set
            {
                _thumbnailBucket = value;
                OnPropertyChanged(nameof(ThumbnailBucket));
            }
        }

        public string MotionBucket
        {
            get => _motionBucket;
            set
            {

                _motionBucket = value;
                OnPropertyChanged(nameof(MotionBucket));
            }
        }

        public ObservableCollection<ProvisionChannelInfo> Channels { get; set; }  
    }

    internal class ProvisionStatusConverter : IValueConverter
    {
        public object Convert(
            object value, 
            Type targetType, 
            object parameter,
            CultureInfo culture
            )
        {
            // The cast throws for any non-null value that is not a bool; null passes through
            // unchanged.
            bool? nullBool = (bool?)value;

            // true gives the OK image, false gives the alarm image, and null gives no image at
            // all.
            if (nullBool != null && nullBool.Value)
                return new BitmapImage(new Uri("/BriraZo.NET;component/Images/OK.png", UriKind.Relative));
            
            if (nullBool != null)
                return new BitmapImage(new Uri("/BriraZo.NET;component/Images/alarm.png", UriKind.Relative));
            
            return null;
        }

        public object ConvertBack(
            object value, 
            Type targetType,
            object parameter,
            CultureInfo culture)
        {
            return !(bool)value;
        }
    }
}
