/*
 * Loads and saves the live video options of the client. Each option lives in one of two stores:
 * the Admin or Live section of the INI file ClientSettings.dat, or the current user's registry
 * key. The constructor registers every SettingItem with the base group and then calls Load. Load
 * reads every store and parses the text into the item types, and falls back to a default when a
 * value is missing or will not parse. SaveImpl writes each item back in the same format that Load
 * expects, so a save followed by a load returns the same values.
 */
using ATLLIVEFEEDCLIENTLib;

using Microsoft.Win32;

using Vigil.Log;
using Vigil.Patterns.Setting;
using Vigil.Utils;

namespace VIGILClient.ClientSettings
{
    internal class LiveVideoSettings : SettingGroupBase
    {
        /// <summary>
        /// The INI file name is resolved to a full path through ConfigFiles.GetIniFileName in both
        /// Load and SaveImpl, so both always reach the same file.
        /// </summary>
        private const string ClientSettingFile = "ClientSettings.dat";
        private const string AdminSection = "Admin";
        private const string LiveSection = "Live";
        /// <summary>
        /// The path is relative to Registry.CurrentUser, so each Windows user has separate
        /// registry-backed options.
        /// </summary>
        private const string RegKey = "Software\\ZENLELIX Tech\\Vigil Client";

        /// <summary>
        /// Every item has to be created and added before Load runs, because Load calls Initialize
        /// on each property; calling Load first would dereference null properties.
        /// </summary>
        public LiveVideoSettings()
        {
            AddRange([
                LiveStreamMode = new SettingItem<EnumLiveFrameMode>(),
                TransferMotionBlock = new SettingItem<bool>(),
                AutoAdjustSpeed = new SettingItem<bool>(),
                UseSubStream = new SettingItem<bool>(),
                ReducedResolution = new SettingItem<bool>(),
                ShowFrameSize = new SettingItem<bool>(),
                ShowBitrate = new SettingItem<bool>(),
                UseMainStreamInSingleLayout = new SettingItem<bool>(),
                LiveSpeed = new SettingItem<ePlaySpeed>(),
                ReplaceAllCameras = new SettingItem<bool>(),
                ShowOSDOnStartup = new SettingItem<bool>(),
                MaxPOSLiveScroll = new SettingItem<int>(),
                EmbedDetailsClipboardImagesLive = new SettingItem<bool>(),
                CustomedLivePreBuffer = new SettingItem<int>(),
                IsAutoCustomedLivePreBuffer = new SettingItem<bool>(),
                MaxMainLiveFeeds = new SettingItem<int>(),
            ]);

            var success = Load();
            // The log line reports the Load result, but Load as written returns true, so it always
            // reports success.
            _myLogger.InfoFormat("{0} setting is loaded {1}.", GetType().FullName, success ? "Successfully" : "Failed");
        }

        public SettingItem<EnumLiveFrameMode> LiveStreamMode { get; private set; }
        public SettingItem<bool> TransferMotionBlock { get; private set; }
        public SettingItem<bool> AutoAdjustSpeed { get; private set; }
        public SettingItem<bool> UseSubStream { get; private set; }
        public SettingItem<bool> ReducedResolution { get; private set; }
        public SettingItem<bool> ShowFrameSize { get; private set; }
        public SettingItem<bool> ShowBitrate { get; private set; }
        public SettingItem<bool> UseMainStreamInSingleLayout { get; private set; }
        public SettingItem<ePlaySpeed> LiveSpeed { get; private set; }
        public SettingItem<bool> ReplaceAllCameras { get; private set; }
        public SettingItem<bool> ShowOSDOnStartup { get; private set; }
        public SettingItem<int> MaxPOSLiveScroll { get; private set; }
        public SettingItem<bool> EmbedDetailsClipboardImagesLive { get; private set; }
        public SettingItem<int> CustomedLivePreBuffer { get; private set; }
        public SettingItem<bool> IsAutoCustomedLivePreBuffer { get; private set; }
        public SettingItem<int> MaxMainLiveFeeds { get; private set; }

        /// <summary>
        /// Reads the INI values with IniFileAccessor and the registry values with
        /// CRegistry.ReadRegKey. Every numeric or boolean text is parsed with a
        /// NoneExceptionConvert helper, so bad text falls back to a value instead of throwing.
        /// </summary>
        public override bool Load()
        {
            var settingFile = ConfigFiles.GetIniFileName(ClientSettingFile);
            // A missing key returns "", which does not parse, so the mode falls back to
            // eAssembledFrame. SaveImpl stores the mode as its integer value.
            var liveStreamValue = NoneExceptionConvert.ToInt32WithDefault(IniFileAccessor.GetIniString(settingFile, AdminSection, "LiveStreamMode", ""), (int)EnumLiveFrameMode.eAssembledFrame);
            LiveStreamMode.Initialize((EnumLiveFrameMode)liveStreamValue, EnumLiveFrameMode.eAssembledFrame);

            var transferMotionBlockValue = Vigil.Core.CRegistry.ReadRegKey(Registry.CurrentUser, RegKey, "LiveTransferMotionBlock", "0");
            // Only a stored integer equal to 1 gives true: "1" is true, while "0", "2" or
            // non-numeric text gives false.
            TransferMotionBlock.Initialize(NoneExceptionConvert.ToInt32WithDefault(transferMotionBlockValue, 0) == 1, false);

            var autoAdjustSpeedValue = Vigil.Core.CRegistry.ReadRegKey(Registry.CurrentUser, RegKey, "LiveAutoAdjustSpeed", "1");
            // Both the missing-value default and the parse fallback are 1, so the option is on
            // unless the stored number is something other than 1, such as "0".
            AutoAdjustSpeed.Initialize(NoneExceptionConvert.ToInt32WithDefault(autoAdjustSpeedValue, 1) == 1, true);

            var useSubStreamValue = Vigil.Core.CRegistry.ReadRegKey(Registry.CurrentUser, RegKey, "LiveSubStream", "1");
            UseSubStream.Initialize(NoneExceptionConvert.ToInt32WithDefault(useSubStreamValue, 1) == 1, true);

            var reducedResolutionValue = Vigil.Core.CRegistry.ReadRegKey(Registry.CurrentUser, RegKey, "LiveReducedResolution", "1");
            ReducedResolution.Initialize(NoneExceptionConvert.ToInt32WithDefault(reducedResolutionValue, 1) == 1, true);

            // The missing-key default is bool.ToString() text, so an absent key parses as false.
            ShowFrameSize.Initialize(NoneExceptionConvert.ToBooleanWithDefault(IniFileAccessor.GetIniString(settingFile, AdminSection, "ShowFrameSize", false.ToString()), false), false);
            ShowBitrate.Initialize(NoneExceptionConvert.ToBooleanWithDefault(IniFileAccessor.GetIniString(settingFile, AdminSection, "ShowBitrate", true.ToString()), false), true);

            var useMainStreamInSingleLayoutValue = Vigil.Core.CRegistry.ReadRegKey(Registry.CurrentUser, RegKey, "LiveAutoMainStream", "1");
            UseMainStreamInSingleLayout.Initialize(NoneExceptionConvert.ToInt32WithDefault(useMainStreamInSingleLayoutValue, 1) == 1, true);

            // The registry default is the maximum speed as a number. The parse fallback
            // of 80 is used only when the stored text is not an integer.
            var defaultSpeedValue = NoneExceptionConvert.ToInt32WithDefault(Vigil.Core.CRegistry.ReadRegKey(Registry.CurrentUser, RegKey, "DefaultLiveSpeed", ((int)ePlaySpeed.eMaximum).ToString()), 80);
            // A stored 50 is mapped onto the maximum speed. Every other number is cast
            // straight to ePlaySpeed.
            ePlaySpeed liveSpeed = (defaultSpeedValue == 50 ? ePlaySpeed.eMaximum : (ePlaySpeed)defaultSpeedValue);
            LiveSpeed.Initialize(liveSpeed, ePlaySpeed.eMaximum);

            var customizePreBufferValue = Vigil.Core.CRegistry.ReadRegKey(Registry.CurrentUser, RegKey, "PreBufferCustomized", "0");
            // The registry text is parsed as a plain integer; non-numeric text gives 0.
            CustomedLivePreBuffer.Initialize(NoneExceptionConvert.ToInt32WithDefault(customizePreBufferValue, 0), 0);

            var isAutoCustomizePreBufferValue = Vigil.Core.CRegistry.ReadRegKey(Registry.CurrentUser, RegKey, "IsAutoPreBufferCustomized", "0");
            // An exact string compare, not a parse: only "1" is true, and "01" or " 1" reads as
            // false. SaveImpl writes "1" or "0" to match.
            var isAutoCustomizePreBuffer = isAutoCustomizePreBufferValue == "1";
            IsAutoCustomedLivePreBuffer.Initialize(isAutoCustomizePreBuffer, false);

            ReplaceAllCameras.Initialize(NoneExceptionConvert.ToBooleanWithDefault(IniFileAccessor.GetIniString(settingFile, LiveSection, "ReplaceAllCameras", "false"), false), false);
            // A missing OSDVisibleOnStart key yields "true", so the on-screen display is shown by
            // default.
            ShowOSDOnStartup.Initialize(NoneExceptionConvert.ToBooleanWithDefault(IniFileAccessor.GetIniString(settingFile, LiveSection, "OSDVisibleOnStart", "true"), true), true);

            var maxPOSLiveScrollValue = Vigil.Core.CRegistry.ReadRegKey(Registry.CurrentUser, RegKey, "MaxPOSLiveScroll", 5000.ToString());
            // A missing value reads as "5000"; stored text that is not an integer parses to 0.
            MaxPOSLiveScroll.Initialize(NoneExceptionConvert.ToInt32WithDefault(maxPOSLiveScrollValue, 0), 5000);

            var embedDetailsClipboardImagesLiveValue = Vigil.Core.CRegistry.ReadRegKey(Registry.CurrentUser, RegKey, "EmbedDetailsClipboardImagesLive", "-1");
            // Any integer other than 0 is true, and non-numeric text falls back to -1, which is
            // also true. For example, "-1" and "3" are both true, and only "0" is false. SaveImpl
            // writes -1 or 0.
            EmbedDetailsClipboardImagesLive.Initialize(NoneExceptionConvert.ToInt32WithDefault(embedDetailsClipboardImagesLiveValue, -1) != 0, true);

            var maxMainLiveFeedsValue = Vigil.Core.CRegistry.ReadRegKey(Registry.CurrentUser, RegKey, "MaxMainLiveFeeds", "64");
            MaxMainLiveFeeds.Initialize(NoneExceptionConvert.ToInt32WithDefault(maxMainLiveFeedsValue, 0), 64);

            // Each read has its own fallback, so this method returns true whatever the stores
            // contain.
            return true;
        }

        /// <summary>
        /// Each write call is placed before "&amp;&amp; result", so every write still runs after an
        /// earlier one fails. The method returns false if any INI or registry write reported
        /// failure.
        /// </summary>
        protected override bool SaveImpl()
        {
            bool result = true;

            var settingFile = ConfigFiles.GetIniFileName(ClientSettingFile);

            var liveStreamModeValue = ((int)LiveStreamMode.Value).ToString();
            result = IniFileAccessor.SetIniString(settingFile, AdminSection, "LiveStreamMode", liveStreamModeValue) && result;
            // Booleans are written as DWORD 1 or 0 to match the "== 1" tests in Load.
            result = Vigil.Core.CRegistry.WriteRegKey(RegistryValueKind.DWord, Registry.CurrentUser, RegKey, "LiveTransferMotionBlock", (TransferMotionBlock.Value ? 1 : 0).ToString()) && result;
            result = Vigil.Core.CRegistry.WriteRegKey(RegistryValueKind.DWord, Registry.CurrentUser, RegKey, "LiveAutoAdjustSpeed", (AutoAdjustSpeed.Value ? 1 : 0).ToString()) && result;
            result = Vigil.Core.CRegistry.WriteRegKey(RegistryValueKind.DWord, Registry.CurrentUser, RegKey, "LiveSubStream", (UseSubStream.Value ? 1 : 0).ToString()) && result;
            result = Vigil.Core.CRegistry.WriteRegKey(RegistryValueKind.DWord, Registry.CurrentUser, RegKey, "LiveReducedResolution", (ReducedResolution.Value ? 1 : 0).ToString()) && result;
            result = IniFileAccessor.SetIniString(settingFile, AdminSection, "ShowFrameSize", ShowFrameSize.ToString()) && result;
            result = IniFileAccessor.SetIniString(settingFile, AdminSection, "ShowBitrate", ShowBitrate.ToString()) && result;
            result = Vigil.Core.CRegistry.WriteRegKey(RegistryValueKind.DWord, Registry.CurrentUser, RegKey, "LiveAutoMainStream", (UseMainStreamInSingleLayout.Value ? 1 : 0).ToString()) && result;
            // The speed is written as its plain integer. Load turns a stored 50 into eMaximum and
            // casts every other number back directly.
            result = Vigil.Core.CRegistry.WriteRegKey(RegistryValueKind.DWord, Registry.CurrentUser, RegKey, "DefaultLiveSpeed", ((int)LiveSpeed.Value).ToString()) && result;
            result = Vigil.Core.CRegistry.WriteRegKey(RegistryValueKind.DWord, Registry.CurrentUser, RegKey, "IsAutoPreBufferCustomized", IsAutoCustomedLivePreBuffer.Value ? "1" : "0") && result;
            result = Vigil.Core.CRegistry.WriteRegKey(RegistryValueKind.DWord, Registry.CurrentUser, RegKey, "PreBufferCustomized", CustomedLivePreBuffer.Value.ToString()) && result;
            result = IniFileAccessor.SetIniString(settingFile, LiveSection, "ReplaceAllCameras", ReplaceAllCameras.ToString()) && result;
            result = IniFileAccessor.SetIniString(settingFile, LiveSection, "OSDVisibleOnStart", ShowOSDOnStartup.ToString()) && result;
            result = Vigil.Core.CRegistry.WriteRegKey(RegistryValueKind.DWord, Registry.CurrentUser, RegKey, "MaxPOSLiveScroll", MaxPOSLiveScroll.ToString()) && result;
            result = Vigil.Core.CRegistry.WriteRegKey(RegistryValueKind.DWord, Registry.CurrentUser, RegKey, "EmbedDetailsClipboardImagesLive", (EmbedDetailsClipboardImagesLive ? -1 : 0).ToString()) && result;
            result = Vigil.Core.CRegistry.WriteRegKey(RegistryValueKind.DWord, Registry.CurrentUser, RegKey, "MaxMainLiveFeeds", MaxMainLiveFeeds.ToString()) && result;

            return result;
        }

        /// <summary>
        /// A single static logger is shared by all instances and is used only for the load message
        /// in the constructor.
        /// </summary>
        private static readonly ILogger _myLogger = LogService.GetLogger();
    }
}
