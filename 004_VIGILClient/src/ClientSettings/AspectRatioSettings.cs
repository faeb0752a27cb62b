/*
 * Keeps one setting, whether the aspect ratio is kept, stored as an integer under
 * Window/AspectRatio in ClientSettings.dat. Load maps any positive integer to true and anything
 * else to false. Missing or unparsable text gives 1, hence true. SaveImpl writes "1" or "0".
 */
using Vigil.Log;
using Vigil.Patterns.Setting;
using Vigil.Utils;

namespace VIGILClient.ClientSettings;

internal sealed class AspectRatioSettings : SettingGroupBase
{
    private static readonly ILogger _myLogger = LogService.GetLogger();

    private static readonly string AspectRatioSettingSection = "Window";
    private static readonly string AspectRatioSettingKey = "AspectRatio";

    /// <summary>
    /// The constructor replaces this initial item with the one it registers through Add, so the
    /// item created here is discarded.
    /// </summary>
    private SettingItem<bool> m_bKeepAspectRatio = new SettingItem<bool>();

    public AspectRatioSettings()
    {
        Add(KeepAspectRatio = new SettingItem<bool>());

        var isLoaded = Load();
        _myLogger.InfoFormat("{0} setting is loaded {1}.", GetType().FullName, isLoaded ? "Successfully" : "Failed");
    }

    public SettingItem<bool> KeepAspectRatio
    {
        get => m_bKeepAspectRatio;
        private set => m_bKeepAspectRatio = value;
    }

    public override bool Load()
    {
        string iniFile = ConfigFiles.GetIniFileName("ClientSettings.dat");
        string aspectRatioStr = IniFileAccessor.GetIniString(iniFile, AspectRatioSettingSection, AspectRatioSettingKey, "1");
        int aspectRatio = NoneExceptionConvert.ToInt32WithDefault(aspectRatioStr, 1);

        // For example, "2" gives true, while "0" and "-1" give false.
        bool keepAspectRatio = aspectRatio > 0;
        KeepAspectRatio.Initialize(keepAspectRatio, true);
        return true;
    }

    protected override bool SaveImpl()
    {
        var iniFile = ConfigFiles.GetIniFileName("ClientSettings.dat");
        // The write's result is ignored, so SaveImpl returns true even if the write fails.
        IniFileAccessor.SetIniString(iniFile, AspectRatioSettingSection, AspectRatioSettingKey,
            m_bKeepAspectRatio ? "1" : "0");
        return true;
    }
}
