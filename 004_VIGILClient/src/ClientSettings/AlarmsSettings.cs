/*
 * Holds the client's alarm options as revertible setting items, stored under the Admin section of
 * the ClientSettings.dat ini file. The constructor registers every item with the base group, then
 * calls Load and logs the outcome. Load reads each key as text and converts it with a fallback, so
 * a missing or malformed value yields a default instead of an exception. SaveImpl writes every
 * item back under the same keys, so values round-trip.
 */
using Vigil.Log;
using Vigil.Patterns.Setting;
using Vigil.Utils;

namespace VIGILClient.ClientSettings;

internal sealed class AlarmsSettings : SettingGroupBase
{
    private static readonly ILogger _myLogger = LogService.GetLogger();

    public AlarmsSettings()
    {
        // Each property is assigned inside this initializer, so every item exists before Load
        // calls Initialize on it. Calling Load first would dereference null properties.
        AddRange(new IRevertible[]
        {
            IsToProcessInboundAlarms = new SettingItem<bool>(),
            ProcessInboundAlarmsMinPriority = new SettingItem<int>(),
            IsToAudioNotifyInboundAlarms = new SettingItem<bool>(),
            AudioNotifyInboundAlarmsMinPriority = new SettingItem<int>(),
          
            MaxSearchAlarmsCount = new SettingItem<int>(),
            IsSystemBeepOnAlarms = new SettingItem<bool>(),
            AlarmAudioWaveFile = new SettingItem<string>(),
            IsAutoAckAlarms = new SettingItem<bool>(),
            AutoAckAlarmsDwellInterval = new SettingItem<int>(),
            IsAutoDisplayAlarmsInLive = new SettingItem<bool>(),
            ShowSitemapOnAlarm = new SettingItem<bool>(),
            CycleAlarmedSitemaps = new SettingItem<bool>(),
            AlarmedSitemapDwellSeconds = new SettingItem<int>(),
            AutoDownloadThumbnails = new SettingItem<bool>(),
            ServerErrorAlertsEnabled = new SettingItem<bool>()
        });

        var isLoaded = Load();
        // Load as written always returns true, so this logs Successfully.
        _myLogger.InfoFormat("{0} setting is loaded {1}.", GetType().FullName, isLoaded ? "Successfully" : "Failed");
    }

    /// <summary>
    /// The setters are private and run once, in the constructor's initializer list.
    /// </summary>
    public SettingItem<bool> IsToProcessInboundAlarms { get; private set; }
    public SettingItem<int> ProcessInboundAlarmsMinPriority { get; private set; }
    public SettingItem<bool> IsToAudioNotifyInboundAlarms { get; private set; }
    public SettingItem<int> AudioNotifyInboundAlarmsMinPriority { get; private set; }
    
    public SettingItem<int> MaxSearchAlarmsCount { get; private set; }
    public SettingItem<bool> IsSystemBeepOnAlarms { get; private set; }
    public SettingItem<string> AlarmAudioWaveFile { get; private set; }
    public SettingItem<bool> IsAutoAckAlarms { get; private set; }
    public SettingItem<int> AutoAckAlarmsDwellInterval { get; private set; }
    public SettingItem<bool> IsAutoDisplayAlarmsInLive { get; private set; }
    public SettingItem<bool> ShowSitemapOnAlarm { get; private set; }
    public SettingItem<bool> CycleAlarmedSitemaps { get; private set; }
    public SettingItem<int> AlarmedSitemapDwellSeconds { get; private set; }
    public SettingItem<bool> AutoDownloadThumbnails { get; private set; }
    public SettingItem<bool> ServerErrorAlertsEnabled { get; private set; }

    public override bool Load()
    {
        // SaveImpl resolves the same file name, so the keys read here are the keys written there.
        string iniFile = ConfigFiles.GetIniFileName("ClientSettings.dat");
        string vStr = IniFileAccessor.GetIniString(iniFile, "Admin", "ProcessInboundAlarms", "");
        // A missing key reads as "", which the converter turns into its fallback, true. The same
        // value is passed as Initialize's second argument.
        IsToProcessInboundAlarms.Initialize(NoneExceptionConvert.ToBooleanVerboseWithDefault(vStr, true), true);
        vStr = IniFileAccessor.GetIniString(iniFile, "Admin", "ProcessInboundAlarmsMinPriority", "");
        // A missing or non-integer priority gives 10; for example "abc" becomes 10.
        ProcessInboundAlarmsMinPriority.Initialize(NoneExceptionConvert.ToInt32WithDefault(vStr, 10), 10);

        vStr = IniFileAccessor.GetIniString(iniFile, "Admin", "AudioOnInBoundAlarm", "");
        // Unlike inbound processing, audio notification falls back to off.
        IsToAudioNotifyInboundAlarms.Initialize(NoneExceptionConvert.ToBooleanVerboseWithDefault(vStr, false), false);
        vStr = IniFileAccessor.GetIniString(iniFile, "Admin", "AudioOnInBoundAlarmMinPriority", "");
        AudioNotifyInboundAlarmsMinPriority.Initialize(NoneExceptionConvert.ToInt32WithDefault(vStr, 10), 10);
        
        // The ini default "5000" matches the converter fallback, so both a missing key and a
        // malformed value give 5000.
        vStr = IniFileAccessor.GetIniString(iniFile, "Admin", "MaxAlarmSearchCount", "5000");
        MaxSearchAlarmsCount.Initialize(NoneExceptionConvert.ToInt32WithDefault(vStr, 5000), 5000);
        
        vStr = IniFileAccessor.GetIniString(iniFile, "Admin", "SystemBeepOnAlarm", "TRUE");
        IsSystemBeepOnAlarms.Initialize(NoneExceptionConvert.ToBooleanVerboseWithDefault(vStr, true), true);

        // The wave file path is stored as read, with no conversion. A missing key gives
        // string.Empty.
        string audioStr = IniFileAccessor.GetIniString(iniFile, "Admin", "AlarmWaveFile", string.Empty);
        AlarmAudioWaveFile.Initialize(audioStr, string.Empty);

        string alarmAutoAck = IniFileAccessor.GetIniString(iniFile, "Admin", "AutoAckAlarm", "FALSE");
        IsAutoAckAlarms.Initialize(NoneExceptionConvert.ToBooleanVerboseWithDefault(alarmAutoAck, false), false);
        // A missing key yields the text "10" and unparsable text yields 10, so both end at 10.
        string autoAckAlarmInterval = IniFileAccessor.GetIniString(iniFile, "Admin", "AutoAckAlarmDwell", "10");
        AutoAckAlarmsDwellInterval.Initialize(NoneExceptionConvert.ToInt32WithDefault(autoAckAlarmInterval, 10), 10);

        string autoDisplay = IniFileAccessor.GetIniString(iniFile, "Admin", "AutoLive", "FALSE");
        IsAutoDisplayAlarmsInLive.Initialize(NoneExceptionConvert.ToBooleanVerboseWithDefault(autoDisplay, false), false);

        string showSitemapOnAlarm = IniFileAccessor.GetIniString(iniFile, "Admin", "ShowSitemapOnAlarm", "FALSE");
        ShowSitemapOnAlarm.Initialize(NoneExceptionConvert.ToBooleanVerboseWithDefault(showSitemapOnAlarm, false), false);
        
        var cycleAlarmedSitemaps = IniFileAccessor.GetIniString(iniFile, "Admin", "CycleAlarmedSitemaps", "FALSE");
        CycleAlarmedSitemaps.Initialize(NoneExceptionConvert.ToBooleanVerboseWithDefault(cycleAlarmedSitemaps, false), false);
        
        // The alarmed-sitemap dwell falls back to 5 in both the missing and the malformed case.
        var alarmedSitemapDwellSeconds = IniFileAccessor.GetIniString(iniFile, "Admin", "AlarmedSitemapDwellSeconds", "5");
        AlarmedSitemapDwellSeconds.Initialize(NoneExceptionConvert.ToInt32WithDefault(alarmedSitemapDwellSeconds, 5), 5);
        

        // Thumbnail auto-download and, below, server error alerts both fall back to true.
        string alarmAutoDownloadThumbnailCheck = IniFileAccessor.GetIniString(iniFile, "Admin", "AlarmAutoDownloadThumbnails", "TRUE");
        AutoDownloadThumbnails.Initialize(NoneExceptionConvert.ToBooleanVerboseWithDefault(alarmAutoDownloadThumbnailCheck,
            true), true);

        string serverErrorAlertCheck = IniFileAccessor.GetIniString(iniFile, "Admin", "ServerErrorAlertsEnabled", "TRUE");
        ServerErrorAlertsEnabled.Initialize(NoneExceptionConvert.ToBooleanVerboseWithDefault(serverErrorAlertCheck,
            true), true);

        // Every read has a fallback, so nothing here reports failure.
        return true;
    }

    protected override bool SaveImpl()
    {
        var iniFile = ConfigFiles.GetIniFileName("ClientSettings.dat");
        // The writes are chained with &&, so the first SetIniString that fails stops the rest. For
        // example, if the AudioOnInBoundAlarm write fails, that key and every later key stay
        // unwritten and false is returned.
        return IniFileAccessor.SetIniString(iniFile, "Admin", "ProcessInboundAlarms", IsToProcessInboundAlarms.ToString()) &&
               IniFileAccessor.SetIniString(iniFile, "Admin", "ProcessInboundAlarmsMinPriority", ProcessInboundAlarmsMinPriority.ToString()) &&
               IniFileAccessor.SetIniString(iniFile, "Admin", "AudioOnInBoundAlarm", IsToAudioNotifyInboundAlarms.ToString()) &&
               IniFileAccessor.SetIniString(iniFile, "Admin", "AudioOnInBoundAlarmMinPriority", AudioNotifyInboundAlarmsMinPriority.ToString()) &&
               IniFileAccessor.SetIniString(iniFile, "Admin", "MaxAlarmSearchCount", MaxSearchAlarmsCount.ToString()) &&
               IniFileAccessor.SetIniString(iniFile, "Admin", "SystemBeepOnAlarm", IsSystemBeepOnAlarms.ToString()) &&
               IniFileAccessor.SetIniString(iniFile, "Admin", "AlarmWaveFile", AlarmAudioWaveFile) &&
               IniFileAccessor.SetIniString(iniFile, "Admin", "AutoAckAlarm", IsAutoAckAlarms.ToString()) &&
               IniFileAccessor.SetIniString(iniFile, "Admin", "AutoAckAlarmDwell", AutoAckAlarmsDwellInterval.ToString()) &&
               IniFileAccessor.SetIniString(iniFile, "Admin", "AutoLive", IsAutoDisplayAlarmsInLive.ToString()) &&
               IniFileAccessor.SetIniString(iniFile, "Admin", "ShowSitemapOnAlarm", ShowSitemapOnAlarm.ToString()) &&
               IniFileAccessor.SetIniString(iniFile, "Admin", "CycleAlarmedSitemaps", CycleAlarmedSitemaps.ToString()) &&
               IniFileAccessor.SetIniString(iniFile, "Admin", "AlarmedSitemapDwellSeconds", AlarmedSitemapDwellSeconds.ToString()) &&
               IniFileAccessor.SetIniString(iniFile, "Admin", "AlarmAutoDownloadThumbnails", AutoDownloadThumbnails.ToString()) &&
               IniFileAccessor.SetIniString(iniFile, "Admin", "ServerErrorAlertsEnabled", ServerErrorAlertsEnabled.ToString());
    }
}
