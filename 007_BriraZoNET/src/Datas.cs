/*
 * Bindable view-model types for the plugin's WPF views, each raising PropertyChanged from its
 * setters. PluginInfo is a lazily created, process-wide singleton that holds version and detection
 * settings, the channel and processor collections and provisioning info; the Channels view binds
 * to it. ChannelInfo derives a display status from its raw status, activity, online state and
 * camera type, and blanks most of its camera fields while that status is 9. ProvisionAbilityInfo
 * collects CheckInfo results by name and reduces them to one pass/fail flag and a combined error
 * message.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using BriraZo.NET.Annotations;

namespace BriraZo.NET;

public class PluginInfo : INotifyPropertyChanged
{
    /// <summary>
    /// Lazy&lt;T&gt; in its default mode is thread-safe, so concurrent first reads of Instance
    /// still build exactly one PluginInfo.
    /// </summary>
    private static readonly Lazy<PluginInfo> Lazy = new(() => new PluginInfo());

    private string _pluginVersion;
    private string _dvrVersion;
    private string _utilityVersion;
    private string _copyRight;
    private int _logLevel;
    private int _detectInterval;
    private int _detectDuration;
    private bool _isChannelsInitializing;
    private ProvisionInfo _provisions;


    public static PluginInfo Instance => Lazy.Value;

    /// <summary>
    /// Private, so Instance is the only way to obtain the object; both collections start empty and
    /// Provisions starts as a new ProvisionInfo.
    /// </summary>
    private PluginInfo()
    {
        Channels = [];
        Processers = [];
        _provisions = new ProvisionInfo();
    }

    public string PluginVersion
    {
        get => _pluginVersion;
        set
        {
            _pluginVersion = value;
            OnPropertyChanged(nameof(PluginVersion));
        }
    }

    public string DvrVersion
    {
        get => _dvrVersion;
        set
        {
            _dvrVersion = value;
            OnPropertyChanged(nameof(DvrVersion));
        }
    }

    public string UtilityVersion
    {
        get => _utilityVersion;
        set
        {
            _utilityVersion = value;
            OnPropertyChanged(nameof(UtilityVersion));
        }
    }

    public string CopyRight
    {
        get => _copyRight;
        set
        {
            _copyRight = value;
            OnPropertyChanged(nameof(CopyRight));
        }
    }

    public int LogLevel
    {
        get => _logLevel;
        set
        {
            _logLevel = value;
            OnPropertyChanged(nameof(LogLevel));
        }
    }

    public int DetectInterval
    {
        get => _detectInterval;
        set
        {
            _detectInterval = value;
            OnPropertyChanged(nameof(DetectInterval));
        }
    }

    public int DetectDuration
    {
        get => _detectDuration;
        set
        {
            _detectDuration = value;
            OnPropertyChanged(nameof(DetectDuration));
        }
    }

    /// <summary>
    /// Changes inside the collection reach bindings through ObservableCollection's own
    /// notifications; assigning a new collection raises no PropertyChanged.
    /// </summary>
    public ObservableCollection<ChannelInfo> Channels { get; set; }

    public bool IsChannelsInitializing
    {
        get => _isChannelsInitializing;
        set
        {
            _isChannelsInitializing = value;
            OnPropertyChanged(nameof(IsChannelsInitializing));
        }
    }

    public ProvisionInfo Provisions
    {
        get => _provisions;
        set
        {
            _provisions = value;
            OnPropertyChanged(nameof(Provisions));
        }
    }

    public ObservableCollection<ProcesserInfo> Processers { get; set; }

    public event PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// Raises the event with the given name; null, the default, tells WPF bindings that every
    /// property may have changed.
    /// </summary>
    [NotifyPropertyChangedInvocator]
    protected virtual void OnPropertyChanged(string propertyName = null)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}

public class ChannelInfo : INotifyPropertyChanged
{
    private int _initializeStatus;
    private string _ipAddress;
    private int _channelNo;
    private string _cameraName;
    private string _cameraBrand;
    private string _cameraModel;
    private string _cameraSerial;
    private string _cameraType;
    private string _cameraFirmware;
    private int _isActive;
    private int _isOnline;
    private string _recordMode;
    private string _codec;
    private string _framerate;
    private bool _isVbr;
    private int _keyFrameInterval;
    private int _bitrateMax;
    private int _bitrateMin;
    private int _bitrateAvg;
    private string _resolution;
    /// <summary>
    /// Starts as a new instance so that bindings into its members have a source before any check is
    /// assigned.
    /// </summary>
    private ProvisionAbilityInfo _provisionAbilityInfo = new();

    public ProvisionAbilityInfo ProvisionAbilityInfo
    {
        get => _provisionAbilityInfo;
        set
        {
            _provisionAbilityInfo = value;
            OnPropertyChanged(nameof(ProvisionAbilityInfo));
        }
    }

    public int InitializeStatus
    {
        // The reported status is 9 when an analog camera is offline, or when the channel is not
        // active and the raw status is non-zero; otherwise it is the raw value. For example, with
        // _isActive 0 a raw 1 reports 9 but a raw 0 still reports 0.
        get
        {
            // Reads the raw _cameraType field rather than CameraType, because that getter calls
            // InitializeStatus and would recurse.
            if (_cameraType == "Analog Camera" && _isOnline == 0)
                return 9;
            if (_isActive != 1 && _initializeStatus != 0)
                return 9;
            return _initializeStatus;
        }
        set
        {
            // Stores the raw status; the getter can still report 9 in place of it.
            _initializeStatus = value;
            OnPropertyChanged(nameof(InitializeStatus));
        }
    }

    public string IPAddress
    {
        get => _ipAddress;
        set
        {
            _ipAddress = value;
            OnPropertyChanged(nameof(IPAddress));
        }
    }

    public int ChannelNo
    {
        get => _channelNo;
        set
        {
            _channelNo = value;
            OnPropertyChanged(nameof(ChannelNo));
        }
    }

    public string CameraName
    {
        get => _cameraName;
        set
        {
            _cameraName = value;
            OnPropertyChanged(nameof(CameraName));
        }
    }

    public string CameraBrand
    {
        // Returns an empty string while InitializeStatus is 9; the stored value is kept and
        // reappears once the reported status changes.
        get
        {
            if (InitializeStatus == 9) return "";
            return _cameraBrand;
        }
        set
        {
            _cameraBrand = value;
            OnPropertyChanged(nameof(CameraBrand));
        }
    }

    public string CameraModel
    {
        get
        {
            if (InitializeStatus == 9) return "";
            return _cameraModel;
        }
        set
        {
            _cameraModel = value;
            OnPropertyChanged(nameof(CameraModel));
        }
    }

    public string CameraSerial
    {
        get
        {
            if (InitializeStatus == 9) return "";
            return _cameraSerial;
        }
        set
        {
            _cameraSerial = value;
            OnPropertyChanged(nameof(CameraSerial));
        }
    }

    public string CameraType
    {
        get
        {
            if (InitializeStatus == 9) return "";
            return _cameraType;
        }
        set
        {
            _cameraType = value;
            OnPropertyChanged(nameof(CameraType));
            // InitializeStatus depends on the camera type, so its change is raised too; IsActive
            // and IsOnline do the same below.
            OnPropertyChanged(nameof(InitializeStatus));
        }
    }

    public string CameraFirmware
    {
        get
        {
            if (InitializeStatus == 9) return "";
            return _cameraFirmware;
        }
        set
        {
            _cameraFirmware = value;
            OnPropertyChanged(nameof(CameraFirmware));
        }
    }

    public int IsActive
    {
        get => _isActive;
        set
        {
            _isActive = value;
            OnPropertyChanged(nameof(IsActive));
            OnPropertyChanged(nameof(InitializeStatus));
        }
    }

    public int IsOnline
    {
        get => _isOnline;
        set
        {
            _isOnline = value;
            OnPropertyChanged(nameof(IsOnline));
            OnPropertyChanged(nameof(InitializeStatus));
        }
    }

    public string RecordMode
    {
        get
        {
            if (InitializeStatus == 9) return "";
            return _recordMode;
        }
        set
        {
            _recordMode = value;
            OnPropertyChanged(nameof(RecordMode));
        }
    }

    public string Codec
    {
        get
        {
            if (InitializeStatus == 9) return "";
            return _codec;
        }
        set
        {
            _codec = value;
            OnPropertyChanged(nameof(Codec));
        }
    }

    public string Framerate
    {
        get
        {
            if (InitializeStatus == 9) return "";
            return _framerate;
        }
        set
        {
            _framerate = value;
            OnPropertyChanged(nameof(Framerate));
        }
    }

    public bool IsVbr
    {
        get
        {
            // Masked as false while the status is 9, so IsVBRConverter then shows no image.
            if (InitializeStatus == 9) return false;
            return _isVbr;
        }
        set
        {
            _isVbr = value;
            OnPropertyChanged(nameof(IsVbr));
        }
    }

    public int KeyFrameInterval
    {
        get
        {
            // The numeric fields report 0 while the status is 9, and keep their stored values
            // underneath.
            if (InitializeStatus == 9) return 0;
            return _keyFrameInterval;
        }
        set
        {
            _keyFrameInterval = value;
            OnPropertyChanged(nameof(KeyFrameInterval));
        }
    }

    public int BitrateMax
    {
        get
        {
            if (InitializeStatus == 9) return 0;
            return _bitrateMax;
        }
        set
        {
            _bitrateMax = value;
            OnPropertyChanged(nameof(BitrateMax));
        }
    }

    public int BitrateMin
    {
        get
        {
            if (InitializeStatus == 9) return 0;
            return _bitrateMin;
        }
        set
        {
            _bitrateMin = value;
            OnPropertyChanged(nameof(BitrateMin));
        }
    }

    public int BitrateAvg
    {
        get
        {
            if (InitializeStatus == 9) return 0;
            return _bitrateAvg;
        }
        set
        {
            _bitrateAvg = value;
            OnPropertyChanged(nameof(BitrateAvg));
        }
    }

    public string Resolution
    {
        get
        {
            if (InitializeStatus == 9) return "";
            return _resolution;
        }
        set
        {
            _resolution = value;
            OnPropertyChanged(nameof(Resolution));
        }
    }

    public event PropertyChangedEventHandler PropertyChanged;

    [NotifyPropertyChangedInvocator]
    protected virtual void OnPropertyChanged(string propertyName = null)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}

/// <summary>
/// A channel number with process and status text, each setter raising PropertyChanged under its own
/// name.
/// </summary>
public class ProcesserInfo : INotifyPropertyChanged
{
    private int _channel;
    private string _process;
    private string _status;

    public int Channel
    {
        get => _channel;
        set
        {
            _channel = value;
            OnPropertyChanged(nameof(Channel));
        }
    }

    public string Process
    {
        get => _process;
        set
        {
            _process = value;
            OnPropertyChanged(nameof(Process));
        }
    }

    public string Status
    {
        get => _status;
        set
        {
            _status = value;
            OnPropertyChanged(nameof(Status));
        }
    }

    public event PropertyChangedEventHandler PropertyChanged;

    [NotifyPropertyChangedInvocator]
    protected virtual void OnPropertyChanged(string propertyName = null)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}

/// <summary>
/// One provisioning check result: ProvisionAbilityInfo reads IsCorrect for every check and
/// ErrMessage for the failing ones.
/// </summary>
public class CheckInfo : INotifyPropertyChanged
{
    private bool _isCorrect;
    private string _errMessage;

    public bool IsCorrect
    {
        get => _isCorrect;
        set
        {
            _isCorrect = value;
            OnPropertyChanged(nameof(IsCorrect));
        }
    }

    public string ErrMessage
    {
        get => _errMessage;
        set
        {
            _errMessage = value;
            OnPropertyChanged(nameof(ErrMessage));
        }
    }

    public event PropertyChangedEventHandler PropertyChanged;

    [NotifyPropertyChangedInvocator]
    protected virtual void OnPropertyChanged(string propertyName = null)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}

public class ProvisionAbilityInfo : INotifyPropertyChanged
{
    /// <summary>
    /// Keyed by each check property's name; a setter replaces its own entry, so the dictionary
    /// holds at most seven entries.
    /// </summary>
    private Dictionary<string, CheckInfo> _checkResults = new();
    private CheckInfo _InitializeStatus;
    private CheckInfo _resolution;
    private CheckInfo _codec;
    private CheckInfo _kFInterval;
    private CheckInfo _recordingMode;
    private CheckInfo _avgBitrate;
    private CheckInfo _maxBitrate;

    /// <summary>
    /// Null until any check has been assigned; otherwise true only when every stored check passes,
    /// so Resolution passing and Codec failing gives false.
    /// </summary>
    public bool? IsProvisionCorrect =>
        _checkResults.Count > 0 ? _checkResults.All(x => x.Value.IsCorrect) : null;

    /// <summary>
    /// Joins the messages of the failing checks with newlines, in the dictionary's enumeration
    /// order; the result is an empty string when nothing fails or no check is set.
    /// </summary>
    public string ProvisionCheckErrMessage => string.Join("\n",
        _checkResults.Where(x => !x.Value.IsCorrect).Select(x => x.Value.ErrMessage));

    public CheckInfo InitializeStatus
    {
        get => _InitializeStatus;
        set
        {
            _InitializeStatus = value;
            // Also recorded in _checkResults, so IsProvisionCorrect and ProvisionCheckErrMessage
            // take this check into account; the other check setters do the same.
            _checkResults["InitializeStatus"] = value;
            OnPropertyChanged(nameof(InitializeStatus));
        }
    }

    public CheckInfo Resolution
    {
        get => _resolution;
        set
        {
            _resolution = value;
            _checkResults["Resolution"] = value;
            OnPropertyChanged(nameof(Resolution));
        }
    }

    public CheckInfo Codec
    {
        get => _codec;
        set
        {
            _codec = value;
            _checkResults["Codec"] = value;
            OnPropertyChanged(nameof(Codec));
        }
    }

    public CheckInfo KFInterval
    {
        get => _kFInterval;
        set
        {
            _kFInterval = value;
            _checkResults["KFInterval"] = value;
            OnPropertyChanged(nameof(KFInterval));
        }
    }

    public CheckInfo RecordingMode
    {
        get => _recordingMode;
        set
        {
            _recordingMode = value;
            _checkResults["RecordingMode"] = value;
            OnPropertyChanged(nameof(RecordingMode));
        }
    }

    public CheckInfo AvgBitrate
    {
        get => _avgBitrate;
        set
        {
            _avgBitrate = value;
            _checkResults["AvgBitrate"] = value;
            OnPropertyChanged(nameof(AvgBitrate));
        }
    }

    public CheckInfo MaxBitrate
    {
        get => _maxBitrate;
        set
        {
            _maxBitrate = value;
            _checkResults["MaxBitrate"] = value;
            OnPropertyChanged(nameof(MaxBitrate));
        }
    }

    public event PropertyChangedEventHandler PropertyChanged;

    [NotifyPropertyChangedInvocator]
    protected virtual void OnPropertyChanged(string propertyName = null)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
