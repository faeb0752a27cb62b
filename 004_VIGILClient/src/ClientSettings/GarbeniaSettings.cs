/*
 * Loads and saves the client's access-control integration options in the current user's registry,
 * one value per scalar setting under the Garbenia subkey. The constructor builds every
 * SettingItem, registers them with the base group through AddRange, and then calls Load. Load
 * reads each value with a fixed fallback and hands it to Initialize. Two lists, logins and cached
 * event levels, live in numbered child subkeys: Load walks them from index 0 until the first
 * missing one, and SaveImpl deletes the parent key and rewrites the entries from 0. Passwords pass
 * through SecurityHelper on the way in and on the way out.
 */
using System;
using System.Collections.Generic;
using Microsoft.Win32;
using Vigil.Core;
using Vigil.Patterns.Setting;
using Vigil.Utils;
using VIGILClient;

namespace VIGILClient.ClientSettings
{
    /// <summary>
    /// Access-control integration options stored under the Garbenia subkey. Logins and the
    /// event-level cache are kept as numbered subkeys Login0, Login1, … and Level0, Level1, ….
    /// </summary>
    public class GarbeniaSettings : SettingGroupBase
    {
        /// <summary>
        /// Each property is assigned once, inside the constructor's AddRange array; the private
        /// setters keep callers from replacing an item that is already registered with the group.
        /// </summary>
        public SettingItem<bool> GarbeniaEnabled { get; private set; }
        /// <summary>
        /// Holds the entries read from Logins\Login0, Login1, and so on; list order follows the
        /// subkey numbering, and SaveImpl renumbers them from 0 in list order.
        /// </summary>
        public SettingItem<IList<LoginSettings>> Logins { get; private set; }
        public SettingItem<bool> AutoUpdateDoors { get; private set; }
        public SettingItem<int> DoorUpdateIntervalSeconds { get; private set; }
        public SettingItem<int> EventUpdateIntervalSeconds { get; private set; }
        public SettingItem<int> EventPlaybackPaddingMinutes { get; private set; }
        public SettingItem<int> EventMinAlarmValue { get; private set; }
        public SettingItem<bool> ShowDoorIconOnLive { get; private set; }
        public SettingItem<bool> ShowDoorStatusIcons { get; private set; }
        public SettingItem<bool> ShowPersonImageOnLive { get; private set; }
        public SettingItem<bool> ShowPersonImageOnPlayback { get; private set; }
        public SettingItem<int> PersonImageDwellSeconds { get; private set; }
        public SettingItem<bool> LoadVideoAppliances { get; private set; }
        public SettingItem<int> MaxZones { get; private set; }
        /// <summary>
        /// Uses the same numbered layout as Logins, under EventLevelsCache\Level0, Level1, and so
        /// on.
        /// </summary>
        public SettingItem<IList<EventLevelSettings>> EventLevelsCache { get; private set; }
        public SettingItem<int> APITimeoutSeconds { get; private set; }

        public GarbeniaSettings()
        {
            // The assignments happen inside the array initializer, so every property is set before
            // AddRange receives it and before Load below dereferences it; calling Load ahead of
            // this would hit null items.
            AddRange(new IRevertible[]
				{
                    GarbeniaEnabled = new SettingItem<bool>(),
                    Logins = new SettingItem<IList<LoginSettings>>(),
                    AutoUpdateDoors = new SettingItem<bool>(),
                    DoorUpdateIntervalSeconds = new SettingItem<int>(),
                    EventUpdateIntervalSeconds = new SettingItem<int>(),
                    EventPlaybackPaddingMinutes = new SettingItem<int>(),
                    EventMinAlarmValue = new SettingItem<int>(),
                    ShowDoorIconOnLive = new SettingItem<bool>(),
                    ShowDoorStatusIcons = new SettingItem<bool>(),
                    ShowPersonImageOnLive = new SettingItem<bool>(),
                    ShowPersonImageOnPlayback = new SettingItem<bool>(),
                    PersonImageDwellSeconds = new SettingItem<int>(),
                    LoadVideoAppliances = new SettingItem<bool>(),
                    MaxZones = new SettingItem<int>(),
                    EventLevelsCache = new SettingItem<IList<EventLevelSettings>>(),
                    APITimeoutSeconds = new SettingItem<int>()
				});
            Load();
        }

        public override bool Load()
        {
            // Booleans are stored as text and read as value != "0". A missing value takes the "0"
            // fallback and gives false, while any other text, such as "1" or "-1", gives true.
            var value = CRegistry.ReadRegKey(Registry.CurrentUser, "Software\\ZENLELIX Tech\\Vigil Client\\Garbenia", "GarbeniaEnabled", "0");
            GarbeniaEnabled.Initialize(value != "0", false);

            value = CRegistry.ReadRegKey(Registry.CurrentUser, "Software\\ZENLELIX Tech\\Vigil Client\\Garbenia", "AutoUpdateDoors", "1");
            AutoUpdateDoors.Initialize(value != "0", true);

            value = CRegistry.ReadRegKey(Registry.CurrentUser, "Software\\ZENLELIX Tech\\Vigil Client\\Garbenia", "DoorUpdateIntervalSeconds", "1");
            // Integers fall back twice: the registry read supplies "1" when the value is absent,
            // and ToInt32WithDefault supplies 1 when the stored text does not convert, so a stored
            // "abc" still yields 1.
            DoorUpdateIntervalSeconds.Initialize(NoneExceptionConvert.ToInt32WithDefault(value, 1), 1);

            value = CRegistry.ReadRegKey(Registry.CurrentUser, "Software\\ZENLELIX Tech\\Vigil Client\\Garbenia", "EventUpdateIntervalSeconds", "1");
            EventUpdateIntervalSeconds.Initialize(NoneExceptionConvert.ToInt32WithDefault(value, 1), 1);

            value = CRegistry.ReadRegKey(Registry.CurrentUser, "Software\\ZENLELIX Tech\\Vigil Client\\Garbenia", "EventPlaybackPaddingMinutes", "5");
            EventPlaybackPaddingMinutes.Initialize(NoneExceptionConvert.ToInt32WithDefault(value, 5), 5);

            value = CRegistry.ReadRegKey(Registry.CurrentUser, "Software\\ZENLELIX Tech\\Vigil Client\\Garbenia", "EventMinAlarmValue", "32");
            EventMinAlarmValue.Initialize(NoneExceptionConvert.ToInt32WithDefault(value, 32), 32);

            value = CRegistry.ReadRegKey(Registry.CurrentUser, "Software\\ZENLELIX Tech\\Vigil Client\\Garbenia", "ShowDoorIconOnLive", "1");
            ShowDoorIconOnLive.Initialize(value != "0", true);

            // The value name read here is the same one the matching write in SaveImpl uses; the
            // two must be changed together or the setting no longer round-trips.
            value = CRegistry.ReadRegKey(Registry.CurrentUser, "Software\\ZENLELIX Tech\\Vigil Client\\Garbenia", "ShoorDoorStatusIcons", "0");
            ShowDoorStatusIcons.Initialize(value != "0", false);

            value = CRegistry.ReadRegKey(Registry.CurrentUser, "Software\\ZENLELIX Tech\\Vigil Client\\Garbenia", "ShowPersonImageOnLive", "1");
            ShowPersonImageOnLive.Initialize(value != "0", true);

            value = CRegistry.ReadRegKey(Registry.CurrentUser, "Software\\ZENLELIX Tech\\Vigil Client\\Garbenia", "ShowPersonImageOnPlayback", "1");
            ShowPersonImageOnPlayback.Initialize(value != "0", true);

            value = CRegistry.ReadRegKey(Registry.CurrentUser, "Software\\ZENLELIX Tech\\Vigil Client\\Garbenia", "PersonImageDwellSeconds", "5");
            PersonImageDwellSeconds.Initialize(NoneExceptionConvert.ToInt32WithDefault(value, 5), 5);

            value = CRegistry.ReadRegKey(Registry.CurrentUser, "Software\\ZENLELIX Tech\\Vigil Client\\Garbenia", "LoadVideoAppliances", "0");
            LoadVideoAppliances.Initialize(value != "0", false);

            value = CRegistry.ReadRegKey(Registry.CurrentUser, "Software\\ZENLELIX Tech\\Vigil Client\\Garbenia", "MaxZones", "1000");
            MaxZones.Initialize(NoneExceptionConvert.ToInt32WithDefault(value, 1000), 1000);

            value = CRegistry.ReadRegKey(Registry.CurrentUser, "Software\\ZENLELIX Tech\\Vigil Client\\Garbenia", "APITimeoutSeconds", "60");
            APITimeoutSeconds.Initialize(NoneExceptionConvert.ToInt32WithDefault(value, 60), 60);

            // i is the index of the next LoginN subkey to probe; the first key name is built with
            // a literal 0, which equals i at this point.
            int i = 0;
            string loginKeyName = @"Software\ZENLELIX Tech\Vigil Client\Garbenia\Logins\Login" + 0;

            List<LoginSettings> logins = new List<LoginSettings>();
            // The loop stops at the first missing index, so entries after a gap are not read. With
            // Login0, Login1 and Login3 present, only two logins load.
            while(CRegistry.RegKeyExists(Registry.CurrentUser, loginKeyName))
            {
                // Values missing inside an existing subkey fall back to the same endpoint and
                // empty username that the LoginSettings constructor sets.
                LoginSettings loginSettings = new LoginSettings()
                {
                    APIEndpoint = CRegistry.ReadRegKey(Registry.CurrentUser, loginKeyName, "APIEndpoint", @"https://access.example:18780"),
                    APIUsername = CRegistry.ReadRegKey(Registry.CurrentUser, loginKeyName, "APIUsername", @""),
                };
                string encryptedPW = CRegistry.ReadRegKey(Registry.CurrentUser, loginKeyName, "APIPassword", @"");
                // An empty or missing stored password skips decryption and leaves APIPassword at
                // the constructor's empty string.
                if (!string.IsNullOrEmpty(encryptedPW)) { loginSettings.APIPassword = VIGILClient.VIGILCom.Helpers.SecurityHelper.DecryptPassword(encryptedPW); }
                loginSettings.UseTokenAuth = CRegistry.ReadRegKey(Registry.CurrentUser, loginKeyName, "UseTokenAuth", "1") != "0";
                // A missing license value here yields a fixed default text, whereas a
                // LoginSettings created in code starts with an empty LicenseKey.
                loginSettings.LicenseKey = CRegistry.ReadRegKey(Registry.CurrentUser, loginKeyName, "APILicenseKey", "YOUR-API-LICENSE-KEY");
                logins.Add(loginSettings);

                ++i;
                loginKeyName = @"Software\ZENLELIX Tech\Vigil Client\Garbenia\Logins\Login" + i;
            }

            // The list is handed over only after the walk finishes; when no Login0 subkey exists
            // it is empty.
            Logins.Initialize(logins, new List<LoginSettings>());
            
            #region EventLevelsCache
            i = 0;
            string eventLevelsKeyName = @"Software\ZENLELIX Tech\Vigil Client\Garbenia\EventLevelsCache\Level" + 0;
            List<EventLevelSettings> eventLevelsCache = new List<EventLevelSettings>();
            // This is the same gap-terminated walk as for the logins: LevelN subkeys are read
            // until the first index that is absent.
            while (CRegistry.RegKeyExists(Registry.CurrentUser, eventLevelsKeyName))
            {
                EventLevelSettings eventLevelSettings = new EventLevelSettings()
                {
                    Name = CRegistry.ReadRegKey(Registry.CurrentUser, eventLevelsKeyName, "Name", ""),
                    DisplayName = CRegistry.ReadRegKey(Registry.CurrentUser, eventLevelsKeyName, "DisplayName", ""),
                    Level = NoneExceptionConvert.ToInt32WithDefault(CRegistry.ReadRegKey(Registry.CurrentUser, eventLevelsKeyName, "Level", "0"), 0),
                };
                eventLevelsCache.Add(eventLevelSettings);

                ++i;
                eventLevelsKeyName = @"Software\ZENLELIX Tech\Vigil Client\Garbenia\EventLevelsCache\Level" + i;
            }

            EventLevelsCache.Initialize(eventLevelsCache, new List<EventLevelSettings>());
            #endregion

            return true;
        }

        protected override bool SaveImpl()
        {
            #region base saves
            // The item is used directly as the condition, so it is read through its bool
            // conversion and written as "1" or "0", the forms Load compares against "0".
            CRegistry.WriteRegKey(RegistryValueKind.DWord, Registry.CurrentUser, "Software\\ZENLELIX Tech\\Vigil Client\\Garbenia", "GarbeniaEnabled", GarbeniaEnabled ? "1" : "0");
            CRegistry.WriteRegKey(RegistryValueKind.DWord, Registry.CurrentUser, "Software\\ZENLELIX Tech\\Vigil Client\\Garbenia", "AutoUpdateDoors", AutoUpdateDoors ? "1" : "0");
            CRegistry.WriteRegKey(RegistryValueKind.DWord, Registry.CurrentUser, "Software\\ZENLELIX Tech\\Vigil Client\\Garbenia", "DoorUpdateIntervalSeconds", DoorUpdateIntervalSeconds.ToString());
            CRegistry.WriteRegKey(RegistryValueKind.DWord, Registry.CurrentUser, "Software\\ZENLELIX Tech\\Vigil Client\\Garbenia", "EventUpdateIntervalSeconds", EventUpdateIntervalSeconds.ToString());
            CRegistry.WriteRegKey(RegistryValueKind.DWord, Registry.CurrentUser, "Software\\ZENLELIX Tech\\Vigil Client\\Garbenia", "EventPlaybackPaddingMinutes", EventPlaybackPaddingMinutes.ToString());
            CRegistry.WriteRegKey(RegistryValueKind.DWord, Registry.CurrentUser, "Software\\ZENLELIX Tech\\Vigil Client\\Garbenia", "EventMinAlarmValue", EventMinAlarmValue.ToString());
            CRegistry.WriteRegKey(RegistryValueKind.DWord, Registry.CurrentUser, "Software\\ZENLELIX Tech\\Vigil Client\\Garbenia", "ShowDoorIconOnLive", ShowDoorIconOnLive ? "1" : "0");
            CRegistry.WriteRegKey(RegistryValueKind.DWord, Registry.CurrentUser, "Software\\ZENLELIX Tech\\Vigil Client\\Garbenia", "ShoorDoorStatusIcons", ShowDoorStatusIcons ? "1" : "0");
            CRegistry.WriteRegKey(RegistryValueKind.DWord, Registry.CurrentUser, "Software\\ZENLELIX Tech\\Vigil Client\\Garbenia", "ShowPersonImageOnLive", ShowPersonImageOnLive ? "1" : "0");
            CRegistry.WriteRegKey(RegistryValueKind.DWord, Registry.CurrentUser, "Software\\ZENLELIX Tech\\Vigil Client\\Garbenia", "ShowPersonImageOnPlayback", ShowPersonImageOnPlayback ? "1" : "0");
            CRegistry.WriteRegKey(RegistryValueKind.DWord, Registry.CurrentUser, "Software\\ZENLELIX Tech\\Vigil Client\\Garbenia", "PersonImageDwellSeconds", PersonImageDwellSeconds.ToString());
            CRegistry.WriteRegKey(RegistryValueKind.DWord, Registry.CurrentUser, "Software\\ZENLELIX Tech\\Vigil Client\\Garbenia", "LoadVideoAppliances", LoadVideoAppliances ? "1" : "0");
            CRegistry.WriteRegKey(RegistryValueKind.DWord, Registry.CurrentUser, "Software\\ZENLELIX Tech\\Vigil Client\\Garbenia", "MaxZones", MaxZones.ToString());
            #endregion

            #region Logins
            // Removing the Logins key before rewriting matters because Load reads LoginN until the
            // first missing index. If the list shrank from three entries to two, a surviving
            // Login2 would otherwise be read back as a third login.
            CRegistry.DeleteRegKey(Registry.CurrentUser, @"Software\ZENLELIX Tech\Vigil Client\Garbenia\Logins", "");

            int i = 0;

            // Entries are written to Login0, Login1, and so on in list order using the counter i,
            // so the stored numbering has no gaps for Load to stop at.
            foreach (LoginSettings loginSettings in Logins.Value)
            {
                string loginKey = @"Software\ZENLELIX Tech\Vigil Client\Garbenia\Logins\Login" + i;
		        CRegistry.WriteRegKey(RegistryValueKind.String, Registry.CurrentUser, loginKey, "APIEndpoint", loginSettings.APIEndpoint);
                CRegistry.WriteRegKey(RegistryValueKind.String, Registry.CurrentUser, loginKey, "APIUsername", loginSettings.APIUsername);
                // The password passes through EncryptPassword before storage; Load decrypts it
                // only when the stored text is non-empty.
                CRegistry.WriteRegKey(RegistryValueKind.String, Registry.CurrentUser, loginKey, "APIPassword", VIGILClient.VIGILCom.Helpers.SecurityHelper.EncryptPassword(loginSettings.APIPassword));
                CRegistry.WriteRegKey(RegistryValueKind.DWord, Registry.CurrentUser, loginKey, "UseTokenAuth", loginSettings.UseTokenAuth ? "1" : "0");
                CRegistry.WriteRegKey(RegistryValueKind.String, Registry.CurrentUser, loginKey, SettingConstants.REG_KEY_GARBENIA_API_LICENSE_KEY, loginSettings.LicenseKey);
                ++i;
            }
            #endregion

            #region EventLevelsCache
            // The cache is cleared and rewritten for the same reason as Logins, so a shorter cache
            // does not leave higher-numbered LevelN subkeys behind for Load to pick up.
            CRegistry.DeleteRegKey(Registry.CurrentUser, @"Software\ZENLELIX Tech\Vigil Client\Garbenia\EventLevelsCache", "");

            i = 0;
            foreach (EventLevelSettings eventLevelSettings in EventLevelsCache.Value)
            {
                string eventLevelKey = @"Software\ZENLELIX Tech\Vigil Client\Garbenia\EventLevelsCache\Level" + i;
		        CRegistry.WriteRegKey(RegistryValueKind.String, Registry.CurrentUser, eventLevelKey, "Name", eventLevelSettings.Name);
                CRegistry.WriteRegKey(RegistryValueKind.String, Registry.CurrentUser, eventLevelKey, "DisplayName", eventLevelSettings.DisplayName);
                CRegistry.WriteRegKey(RegistryValueKind.DWord, Registry.CurrentUser, eventLevelKey, "Level", eventLevelSettings.Level.ToString());
                ++i;
            }
            #endregion

            return true;
        }
    
        /// <summary>
        /// Plain holder for one login; Load fills it field by field from a LoginN subkey, and
        /// SaveImpl writes the same five fields back.
        /// </summary>
        public class LoginSettings
        {
            public string APIEndpoint { get; set; }
            public string APIUsername { get; set; }
            public string APIPassword { get; set; }
            public bool UseTokenAuth { get; set; }
            public string LicenseKey { get; set; }
            /// <summary>
            /// These defaults apply to logins created in code. For the endpoint, username, password
            /// and token flag they match what Load uses when a subkey lacks those values.
            /// </summary>
            public LoginSettings()
            {
                APIEndpoint = @"https://access.example:18780";
                APIUsername = @"";
                APIPassword = @"";
                UseTokenAuth = true;
                LicenseKey = @"";
            }
            /// <summary>
            /// Copies all five properties into a new instance; since they are strings and a bool,
            /// changing the copy's properties afterwards does not affect the original.
            /// </summary>
            public LoginSettings Clone()
            {
                return new LoginSettings()
                {
                    APIEndpoint = this.APIEndpoint,
                    APIUsername = this.APIUsername,
                    APIPassword = this.APIPassword,
                    UseTokenAuth = this.UseTokenAuth,
                    LicenseKey = this.LicenseKey,
                };
            }
        }

        /// <summary>
        /// Entry of the event-level cache; Level is written as a DWord and read back with a 0
        /// fallback.
        /// </summary>
        public class EventLevelSettings
        {
            public string Name { get; set; }
            public string DisplayName { get; set; }
            public int Level { get; set; }
        }
    }
}
