/*
 * Loads and saves the main window's logon options. The auto logon name and password are read and
 * written through modLocalServer; the other options live as values under the current user's client
 * registry key. The extended logon password is stored in the registry through
 * SecurityHelper.EncryptPassword and held in its item as the result of DecryptPassword. The
 * constructor registers all nine items before calling Load, because Load initializes each of them.
 */
using Microsoft.Win32;

using Vigil.Core;
using Vigil.Log;
using Vigil.Patterns.Setting;
using Vigil.Utils;

using VIGILClient.VIGILCom.Helpers;
using VIGILClient.VIGILCom.VigilCommon;

namespace VIGILClient.ClientSettings
{
    internal class MainInterfaceSettings : SettingGroupBase
    {
        private const string RegKey = "Software\\ZENLELIX Tech\\Vigil Client";

        /// <summary>
        /// The items are created and added first because Load calls Initialize on each one and
        /// would otherwise meet null properties.
        /// </summary>
        public MainInterfaceSettings()
        {
            AddRange([
                MainUIAutoLogonUsername = new SettingItem<string>(),
                MainUIAutoLogonPassword = new SettingItem<string>(),
                MainUIAutoLogoffTimeout = new SettingItem<int>(),
                MainUIExtendLogonEnabled = new SettingItem<bool>(),
                MainUIExtendLogonUserName = new SettingItem<string>(),
                MainUIExtendLogonPassword = new SettingItem<string>(),
                MainUIAutoLogoffEnterFullscreenMode = new SettingItem<bool>(),
                ClientMainUIDisplayAll = new SettingItem<bool>(),
                SavedViewOnLogon = new SettingItem<string>(),
            ]);

            var success = Load();
            _myLogger.InfoFormat("{0} setting is loaded {1}.", GetType().FullName, success ? "Successfully" : "Failed");
        }

        public SettingItem<string> MainUIAutoLogonUsername { get; private set; }

        public SettingItem<string> MainUIAutoLogonPassword { get; private set; }

        public SettingItem<int> MainUIAutoLogoffTimeout { get; private set; }

        public SettingItem<bool> MainUIExtendLogonEnabled { get; private set; }

        public SettingItem<string> MainUIExtendLogonUserName { get; private set; }

        public SettingItem<string> MainUIExtendLogonPassword { get; private set; }

        public SettingItem<bool> MainUIAutoLogoffEnterFullscreenMode { get; private set; }

        public SettingItem<bool> ClientMainUIDisplayAll { get; private set; }

        public SettingItem<string> SavedViewOnLogon { get; private set; }

        /// <summary>
        /// Each read has its own fallback, and the method returns true in every case.
        /// </summary>
        public override bool Load()
        {
            // Both values come back as out parameters, and each is passed to Initialize with
            // string.Empty as the second argument.
            VIGILClient.VIGILCom.VigilCommon.modLocalServer.CheckLocalServerAutoLogon(out var username, out var password);
            MainUIAutoLogonUsername.Initialize(username, string.Empty);
            MainUIAutoLogonPassword.Initialize(password, string.Empty);

            var autoLogoffTimeoutValue = CRegistry.ReadRegKey(Registry.CurrentUser, RegKey, "AutoLogoffTimeout", "10");
            // A missing value reads as "10"; stored text that is not an integer parses to 0.
            MainUIAutoLogoffTimeout.Initialize(NoneExceptionConvert.ToInt32WithDefault(autoLogoffTimeoutValue, 0), 10);

            var extendedLogonEnabledValue = CRegistry.ReadRegKey(Registry.CurrentUser, RegKey, "ExtendedLogonEnabled", "0");
            // SaveImpl stores this flag as -1 or 0, and the value is read back with the verbose
            // boolean parser.
            MainUIExtendLogonEnabled.Initialize(NoneExceptionConvert.ToBooleanVerboseWithDefault(extendedLogonEnabledValue, false), false);

            var extendedLogonUserNameValue = CRegistry.ReadRegKey(Registry.CurrentUser, RegKey, "ExtendUserName", "");
            MainUIExtendLogonUserName.Initialize(extendedLogonUserNameValue, string.Empty);

            var extendLogonPasswordValue = CRegistry.ReadRegKey(Registry.CurrentUser, RegKey, "ExtendLogonPassword", "");
            // The registry holds the EncryptPassword output; the item receives the DecryptPassword
            // result, and SaveImpl encrypts it again before writing.
            MainUIExtendLogonPassword.Initialize(SecurityHelper.DecryptPassword(extendLogonPasswordValue), string.Empty);

            var autoLogoffEnterFullscreenModeValue = CRegistry.ReadRegKey(Registry.CurrentUser, RegKey, "MainUIAutoLogoffEnterFullscreenMode", "0");
            MainUIAutoLogoffEnterFullscreenMode.Initialize(NoneExceptionConvert.ToBooleanVerboseWithDefault(autoLogoffEnterFullscreenModeValue, false), false);

            var mainUIDisplayAllValue = CRegistry.ReadRegKey(Registry.CurrentUser, RegKey, "ClientMainUIDisplayAll", "0");
            ClientMainUIDisplayAll.Initialize(NoneExceptionConvert.ToBooleanVerboseWithDefault(mainUIDisplayAllValue, false), false);

            var mainUISavedViewOnLogonValue = CRegistry.ReadRegKey(Registry.CurrentUser, RegKey, "ClientMainUISavedViewOnLogon", "");
            // The view name is kept as raw registry text; a missing value gives an empty string.
            SavedViewOnLogon.Initialize(mainUISavedViewOnLogonValue, "");

            return true;
        }

        /// <summary>
        /// Each write call comes before "&amp;&amp; result", so every write still runs after an
        /// earlier one fails. The method returns false if any write reported failure.
        /// </summary>
        protected override bool SaveImpl()
        {
            bool result = true;

            // The auto logon pair is handed back to modLocalServer instead of being written to the
            // registry, matching the way Load reads it.
            result = VIGILClient.VIGILCom.VigilCommon.modLocalServer.SaveLocalServerAutoLogon(MainUIAutoLogonUsername, MainUIAutoLogonPassword) && result;
            result = CRegistry.WriteRegKey(RegistryValueKind.DWord, Registry.CurrentUser, RegKey, "AutoLogoffTimeout", MainUIAutoLogoffTimeout.ToString()) && result;
            // Booleans are written as DWORD -1 or 0, the pairing that Load reads back with
            // ToBooleanVerboseWithDefault.
            result = CRegistry.WriteRegKey(RegistryValueKind.DWord, Registry.CurrentUser, RegKey, "ExtendedLogonEnabled", MainUIExtendLogonEnabled.Value ? "-1" : "0") && result;
            result = CRegistry.WriteRegKey(RegistryValueKind.String, Registry.CurrentUser, RegKey, "ExtendUserName", MainUIExtendLogonUserName.Value) && result;
            result = CRegistry.WriteRegKey(RegistryValueKind.String, Registry.CurrentUser, RegKey, "ExtendLogonPassword", SecurityHelper.EncryptPassword(MainUIExtendLogonPassword.ToString())) && result;
            result = CRegistry.WriteRegKey(RegistryValueKind.DWord, Registry.CurrentUser, RegKey, "MainUIAutoLogoffEnterFullscreenMode", MainUIAutoLogoffEnterFullscreenMode.Value ? "-1" : "0") && result;
            result = CRegistry.WriteRegKey(RegistryValueKind.DWord, Registry.CurrentUser, RegKey, "ClientMainUIDisplayAll", ClientMainUIDisplayAll.Value ? "-1" : "0") && result;
            // The view name is written as a String value so that Load receives the text unchanged.
            result = CRegistry.WriteRegKey(RegistryValueKind.String, Registry.CurrentUser, RegKey, "ClientMainUISavedViewOnLogon", SavedViewOnLogon.Value) && result;

            return result;
        }

        private static readonly ILogger _myLogger = LogService.GetLogger();
    }
}
