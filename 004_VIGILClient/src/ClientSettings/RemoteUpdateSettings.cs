/*
 * Holds the client's remote-update options as six setting items, kept in the RemoteUpdate section
 * of the ClientSettings.dat INI file. The constructor registers the items with the base group and
 * then calls Load, so a new instance already carries the stored values or their fallbacks. Load
 * reads each key as text and parses it into the item's type. SaveImpl writes the ToString text of
 * the six items back to the same keys.
 */
using Vigil.Patterns.Setting;
using Vigil.Utils;
using Vigil.Log;

namespace VIGILClient.ClientSettings
{
    /// <summary>Where the client looks for its update: the values RemoteUpdateSettings.UpdateWay holds.</summary>
    internal static class RemoteUpdateWay
    {
        public const int Cloud = 0;
        public const int FTP = 1;
    }

    internal sealed class RemoteUpdateSettings : SettingGroupBase
    {
        /// <summary>
        /// Fallback FTP timeout, used both as the INI default text and as the parse fallback; it is
        /// set before Load runs in the constructor, because Load reads it and would otherwise see
        /// 0.
        /// </summary>
        readonly int _defaultFtpTimeout;

        public RemoteUpdateSettings()
        {
            _defaultFtpTimeout = 3;

            // The items are created inside the AddRange call, so every property is non-null before
            // Load calls Initialize on each one.
            AddRange(
                IsUpdateOnStartup = new SettingItem<bool>(),
                UpdateWay = new SettingItem<int>(),
                FtpPath = new SettingItem<string>(),
                FtpUser = new SettingItem<string>(),
                FtpPassword = new SettingItem<string>(),
                FtpTimeout = new SettingItem<int>()
                );

            Load();
        }

        public SettingItem<int> FtpTimeout { get; set; }
        public SettingItem<string> FtpPassword { get; set; }
        public SettingItem<string> FtpUser { get; set; }
        public SettingItem<string> FtpPath { get; set; }
        public SettingItem<int> UpdateWay { get; set; }
        public SettingItem<bool> IsUpdateOnStartup { get; set; }

        /// <summary>
        /// Always returns true; a missing key yields the default text passed to GetIniString, which
        /// is then parsed, so with no FtpTimeout key the text is "3" and the item gets 3.
        /// </summary>
        public override bool Load()
        {
            string value;
            string fileName = ConfigFiles.GetIniFileName("ClientSettings.dat");

            value = IniFileAccessor.GetIniString(fileName, "RemoteUpdate", "IsUpdateOnStartup", "FALSE");
            IsUpdateOnStartup.Initialize(value.ToBooleanVerboseWithDefault(false), false);

            value = IniFileAccessor.GetIniString(fileName, "RemoteUpdate", "UpdateWay", "0");
            UpdateWay.Initialize(value.ToInt32WithDefault(0), 0);

            value = IniFileAccessor.GetIniString(fileName, "RemoteUpdate", "FtpPath", "ftp://");
            FtpPath.Initialize(value, "ftp://");

            value = IniFileAccessor.GetIniString(fileName, "RemoteUpdate", "FtpUser", "");
            FtpUser.Initialize(value, "");

            value = IniFileAccessor.GetIniString(fileName, "RemoteUpdate", "FtpPassword", "");
            FtpPassword.Initialize(value, "");

            value = IniFileAccessor.GetIniString(fileName, "RemoteUpdate", "FtpTimeout", _defaultFtpTimeout.ToString());
            FtpTimeout.Initialize(value.ToInt32WithDefault(_defaultFtpTimeout), _defaultFtpTimeout);

            return true;
        }

        protected override bool SaveImpl()
        {
            bool result = true;
            string fileName = ConfigFiles.GetIniFileName("ClientSettings.dat");

            // Each write is evaluated before && result, so it still runs after an earlier write
            // failed, and result ends false if any of the six writes returned false.
            result = IniFileAccessor.SetIniString(fileName, "RemoteUpdate", "IsUpdateOnStartup", IsUpdateOnStartup.ToString()) && result;
            result = IniFileAccessor.SetIniString(fileName, "RemoteUpdate", "UpdateWay", UpdateWay.ToString()) && result; ;
            result = IniFileAccessor.SetIniString(fileName, "RemoteUpdate", "FtpPath", FtpPath.ToString()) && result;
            result = IniFileAccessor.SetIniString(fileName, "RemoteUpdate", "FtpUser", FtpUser.ToString()) && result;
            result = IniFileAccessor.SetIniString(fileName, "RemoteUpdate", "FtpPassword", FtpPassword.ToString()) && result;
            result = IniFileAccessor.SetIniString(fileName, "RemoteUpdate", "FtpTimeout", FtpTimeout.ToString()) && result;

            return result;
        }
    }
}
