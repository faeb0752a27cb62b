/*
 * Holds the client's search and alarm-playback options as thirteen setting items, loaded when an
 * instance is built, with the outcome written to the log. Load reads some values from the current
 * user's registry key and others from the Admin section of ClientSettings.dat, and parses each
 * text into an int or a bool. SaveImpl writes values back to the registry values and INI keys that
 * Load reads from. Integers and booleans go to the registry as DWord values, and booleans go to
 * the INI file as TRUE or FALSE.
 */
using Vigil.Log;
using Vigil.Patterns.Setting;
using Vigil.Utils;
using Vigil.Core;
using Microsoft.Win32;

namespace VIGILClient.ClientSettings
{
    internal class SearchSettings : SettingGroupBase
    {
        /// <summary>
        /// Shared by all instances and used only by the constructor to report the Load result.
        /// </summary>
        static readonly ILogger _myLogger = LogService.GetLogger();

        public SearchSettings()
        {
            // The items are created inside the AddRange call, so every property is non-null before
            // Load calls Initialize on each one.
            AddRange(
               AlarmEventPlaybackPreInterval = new SettingItem<int>(),
               AlarmEventPlaybackPostInterval = new SettingItem<int>(),
               QuichRetrieveIntervalEnabled = new SettingItem<bool>(),
               POSSearchLastSearchedItemCount = new SettingItem<int>(),
               UseServerTime = new SettingItem<bool>(),
               SearchConnectionTimeout = new SettingItem<int>(),
               VisualSearchDefaultEnabled = new SettingItem<bool>(),
               AutoSearchDefaultEnabled = new SettingItem<bool>(),
               AutoSearchResetEnabled = new SettingItem<bool>(),
               MultiServerSearchEnabled = new SettingItem<bool>(),
               PreserveSelectedServersOnReset = new SettingItem<bool>(),
               VisualSearchResultsPerPage = new SettingItem<int>(),
               FacesAllowAgeGender = new SettingItem<bool>()
               );

            // Load as shown always returns true, so the log line reads Successfully.
            var isLoaded = Load();

            _myLogger.InfoFormat("{0} setting is loaded {1}.", GetType().FullName, isLoaded ? "Successfully" : "Failed");
        }

        public SettingItem<int> SearchConnectionTimeout { get; private set; }
        public SettingItem<int> AlarmEventPlaybackPreInterval { get; private set; }
        public SettingItem<int> AlarmEventPlaybackPostInterval { get; private set; }
        public SettingItem<bool> QuichRetrieveIntervalEnabled { get; private set; }
        public SettingItem<int> POSSearchLastSearchedItemCount { get; private set; }
        public SettingItem<bool> UseServerTime { get; private set; }
        public SettingItem<bool> VisualSearchDefaultEnabled { get; private set; }
        public SettingItem<bool> AutoSearchDefaultEnabled { get; private set; }
        public SettingItem<bool> AutoSearchResetEnabled { get; private set; }
        public SettingItem<bool> MultiServerSearchEnabled { get; private set; }
        public SettingItem<bool> PreserveSelectedServersOnReset { get; private set; }
        public SettingItem<int> VisualSearchResultsPerPage { get; private set; }
        public SettingItem<bool> FacesAllowAgeGender { get; private set; }

        /// <summary>
        /// A missing registry value or INI key yields the default text given to the read call, and
        /// that text is then parsed; for example, with no AlarmPlaybackPreEvent value the text is
        /// "5" and the item gets 5.
        /// </summary>
        public override bool Load()
        {
            string fileName = ConfigFiles.GetIniFileName("ClientSettings.dat");

            string setting = CRegistry.ReadRegKey(Registry.CurrentUser, @"Software\ZENLELIX Tech\Vigil Client", "AlarmPlaybackPreEvent", 5.ToString());
            AlarmEventPlaybackPreInterval.Initialize(setting.ToInt32WithDefault(5), 5);

            setting = CRegistry.ReadRegKey(Registry.CurrentUser, @"Software\ZENLELIX Tech\Vigil Client", "AlarmPlaybackPostEvent", 5.ToString());
            AlarmEventPlaybackPostInterval.Initialize(setting.ToInt32WithDefault(5), 5);

            setting = IniFileAccessor.GetIniString(fileName, "Admin", "QuickRetrieveLongIntervals", "");
            QuichRetrieveIntervalEnabled.Initialize(setting.ToBooleanWithDefault(false), false);

            setting = IniFileAccessor.GetIniString(fileName, "Admin", "POSSearchItemNumber", 10.ToString());
            POSSearchLastSearchedItemCount.Initialize(setting.ToInt32WithDefault(10), 10);

            setting = IniFileAccessor.GetIniString(fileName, "Admin", "UserServerTime", "TRUE");
            UseServerTime.Initialize(setting.ToBooleanWithDefault(true), true);

            setting = IniFileAccessor.GetIniString(fileName, "Admin", "ConnectionTimeoutMinutes", 900.ToString());
            SearchConnectionTimeout.Initialize(setting.ToInt32WithDefault(900), 900);

            // These boolean registry values default to the text "-1", which is the same text
            // SaveImpl writes for true.
            setting = CRegistry.ReadRegKey(Registry.CurrentUser, @"Software\ZENLELIX Tech\Vigil Client", "VisualSearchDefaultEnabled", "-1");
            VisualSearchDefaultEnabled.Initialize(setting.ToBooleanVerboseWithDefault(false), true);

            setting = CRegistry.ReadRegKey(Registry.CurrentUser, @"Software\ZENLELIX Tech\Vigil Client", "AutoSearchDefaultEnabled", "-1");
            AutoSearchDefaultEnabled.Initialize(setting.ToBooleanVerboseWithDefault(false), true);

            setting = CRegistry.ReadRegKey(Registry.CurrentUser, @"Software\ZENLELIX Tech\Vigil Client", "AutoSearchResetEnabled", "-1");
            AutoSearchResetEnabled.Initialize(setting.ToBooleanVerboseWithDefault(false), true);

            setting = CRegistry.ReadRegKey(Registry.CurrentUser, @"Software\ZENLELIX Tech\Vigil Client", "MultiServerSearchResetEnabled", "-1");
            MultiServerSearchEnabled.Initialize(setting.ToBooleanVerboseWithDefault(false), true);

            // Unlike the boolean values above, this one defaults to the text "0", which is what
            // SaveImpl writes for false.
            setting = CRegistry.ReadRegKey(Registry.CurrentUser, @"Software\ZENLELIX Tech\Vigil Client", "PreserveSelectedServersOnSearchReset", 0.ToString());
            PreserveSelectedServersOnReset.Initialize(setting.ToBooleanVerboseWithDefault(false), false);

            setting = CRegistry.ReadRegKey(Registry.CurrentUser, @"Software\ZENLELIX Tech\Vigil Client", "VisualSearchResultsPerPage", 100.ToString());
            VisualSearchResultsPerPage.Initialize(setting.ToInt32WithDefault(0), 100);

            setting = CRegistry.ReadRegKey(Registry.CurrentUser, @"Software\ZENLELIX Tech\Vigil Client", "FacesAllowAgeGender", "");
            FacesAllowAgeGender.Initialize(setting.ToBooleanVerboseWithDefault(false),false);

            return true;
        }

        /// <summary>
        /// Each write is evaluated before &amp;&amp; result, so every write still runs after one
        /// fails, and the method returns false if any write returned false; for example, if only
        /// the POSSearchItemNumber INI write fails, result turns false there and stays false
        /// through the remaining registry writes.
        /// </summary>
        protected override bool SaveImpl()
        {
            string fileName = ConfigFiles.GetIniFileName("ClientSettings.dat");
            bool result = true;

            // Integer settings are stored through their ToString text as DWord registry values.
            result = CRegistry.WriteRegKey(RegistryValueKind.DWord, Registry.CurrentUser, @"Software\ZENLELIX Tech\Vigil Client", "AlarmPlaybackPreEvent", AlarmEventPlaybackPreInterval.ToString()) && result;
            result = CRegistry.WriteRegKey(RegistryValueKind.DWord, Registry.CurrentUser, @"Software\ZENLELIX Tech\Vigil Client", "AlarmPlaybackPostEvent", AlarmEventPlaybackPostInterval.ToString()) && result;
            // A SettingItem<bool> used as the condition converts to bool, which selects the TRUE
            // or FALSE text that Load reads back from the same key.
            result = IniFileAccessor.SetIniString(fileName, "Admin", "QuickRetrieveLongIntervals", QuichRetrieveIntervalEnabled ? "TRUE" : "FALSE") && result;
            result = IniFileAccessor.SetIniString(fileName, "Admin", "POSSearchItemNumber", POSSearchLastSearchedItemCount.ToString()) && result;
            result = IniFileAccessor.SetIniString(fileName, "Admin", "UserServerTime", UseServerTime ? "TRUE" : "FALSE") && result;
            result = IniFileAccessor.SetIniString(fileName, "Admin", "ConnectionTimeoutMinutes", SearchConnectionTimeout.ToString()) && result;

            // Booleans in the registry are written as the DWord text -1 for true and 0 for false.
            result = CRegistry.WriteRegKey(RegistryValueKind.DWord, Registry.CurrentUser, @"Software\ZENLELIX Tech\Vigil Client", "VisualSearchDefaultEnabled", VisualSearchDefaultEnabled ? "-1" : "0") && result;
            result = CRegistry.WriteRegKey(RegistryValueKind.DWord, Registry.CurrentUser, @"Software\ZENLELIX Tech\Vigil Client", "AutoSearchDefaultEnabled", AutoSearchDefaultEnabled ? "-1" : "0") && result;
            result = CRegistry.WriteRegKey(RegistryValueKind.DWord, Registry.CurrentUser, @"Software\ZENLELIX Tech\Vigil Client", "AutoSearchResetEnabled", AutoSearchResetEnabled ? "-1" : "0") && result;
            result = CRegistry.WriteRegKey(RegistryValueKind.DWord, Registry.CurrentUser, @"Software\ZENLELIX Tech\Vigil Client", "MultiServerSearchResetEnabled", MultiServerSearchEnabled ? "-1" : "0") && result;
            result = CRegistry.WriteRegKey(RegistryValueKind.DWord, Registry.CurrentUser, @"Software\ZENLELIX Tech\Vigil Client", "PreserveSelectedServersOnSearchReset", PreserveSelectedServersOnReset ? "-1" : "0") && result;
            result = CRegistry.WriteRegKey(RegistryValueKind.DWord, Registry.CurrentUser, @"Software\ZENLELIX Tech\Vigil Client", "VisualSearchResultsPerPage", VisualSearchResultsPerPage.ToString()) && result;

            return result;
        }
    }
}
