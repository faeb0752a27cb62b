/*
 * Holds the live and playback audio prebuffer lengths, in milliseconds, from the Audio section of
 * ClientSettings.dat. Load runs during construction, and SaveImpl writes both values back.
 */
using Vigil.Log;
using Vigil.Patterns.Setting;
using Vigil.Utils;

namespace VIGILClient.ClientSettings;

internal sealed class AudioSettings : SettingGroupBase
{
    private static readonly ILogger _myLogger = LogService.GetLogger();

    public AudioSettings()
    {
        AddRange(new IRevertible[]
        {
            LivePreBufferInMilliSec = new SettingItem<int>(),
            PlaybackPreBufferInMillSec = new SettingItem<int>()
        });
        
        var isLoaded = Load();
        _myLogger.InfoFormat("{0} setting is loaded {1}.", GetType().FullName, isLoaded ? "Successfully" : "Failed");
    }
    
    public SettingItem<int> LivePreBufferInMilliSec { get; private set; }
    public SettingItem<int> PlaybackPreBufferInMillSec { get; private set; }

    public override bool Load()
    {
        string iniFile = ConfigFiles.GetIniFileName("ClientSettings.dat");

        // 500.ToString() yields "500", so a missing key and malformed text both end at 500.
        var liveAudioPrebuffer = IniFileAccessor.GetIniString(iniFile, "Audio", "LivePrebuffer", 500.ToString());
        var liveAudioPreBufferInMilliSec = NoneExceptionConvert.ToInt32WithDefault(liveAudioPrebuffer, 500);
        LivePreBufferInMilliSec.Initialize(liveAudioPreBufferInMilliSec, 500);
        
        // Playback prebuffer falls back to 10000 in both the missing and the malformed case.
        var liveAudioPlaybackPrebuffer =
            IniFileAccessor.GetIniString(iniFile, "Audio", "PlaybackPrebuffer", "10000");
        PlaybackPreBufferInMillSec.Initialize(NoneExceptionConvert.ToInt32WithDefault(liveAudioPlaybackPrebuffer,
            10000), 10000);

        return true;
    }

    protected override bool SaveImpl()
    {
        bool result = true;
        string iniFile = ConfigFiles.GetIniFileName("ClientSettings.dat");
        // Each write is evaluated before "&& result", so a failed first write does not skip the
        // second. The result is false if either write fails.
        result = IniFileAccessor.SetIniString(iniFile, "Audio", "LivePrebuffer",
                LivePreBufferInMilliSec.ToString()) &&
                result;
        result = IniFileAccessor.SetIniString(iniFile, "Audio", "PlaybackPrebuffer",
                PlaybackPreBufferInMillSec.ToString()) &&
                result;
        
        return result;
    }
}
