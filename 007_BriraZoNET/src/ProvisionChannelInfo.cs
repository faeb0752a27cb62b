/*
 * A bindable pair of a channel number and its AwsRetention value, each setter raising
 * PropertyChanged under its own property name.
 */
using System.ComponentModel;
using BriraZo.NET.Annotations;

namespace BriraZo.NET;

public class ProvisionChannelInfo : INotifyPropertyChanged
{
    private int _channelNo;
    private int _awsRetention;

    public int ChannelNo
    {
        get => _channelNo;
        set
        {
            _channelNo = value;
            OnPropertyChanged(nameof(ChannelNo));
        }
    }

    public int AwsRetention
    {
        get => _awsRetention;
        set
        {
            // There is no range check: any int, including zero or a negative value, is stored and
            // announced.
            _awsRetention = value;
            OnPropertyChanged(nameof(AwsRetention));
        }
    }

    public event PropertyChangedEventHandler PropertyChanged;

    [NotifyPropertyChangedInvocator]
    protected virtual void OnPropertyChanged(string propertyName = null)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
