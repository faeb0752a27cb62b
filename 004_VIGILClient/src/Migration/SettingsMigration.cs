/*
 * Moves client settings between registry locations, data folders and the settings store as the
 * client is upgraded. MigrateClient32To64 copies the client key from the 32-bit registry view into
 * the default view once, guarded by a flag value. RunMigration runs numbered steps in ascending
 * order. Each step is gated by the Migration DWORD under the current user's client key, which
 * GetMigrationKeyId reads and most steps raise when they finish. CompareVigilVersion checks the
 * client executable's version against a locally installed DVR's.
 */
namespace VIGILClient.Migration
{
    using TelreRex;
    using Microsoft.Win32;
    using System;
    using System.Collections.Specialized;
    using System.IO;
    using System.Windows.Forms;
    using Vigil.Common;
    using Vigil.Core;
    using Vigil.Crypto;
    using Vigil.General;
    using Vigil.Log;
    using Vigil.ProductsInstallation;
    using Vigil.Settings;
    using Vigil.Utils;
    using Vigil.Utils.Extensions.String;
    using VIGILClient.ClientSettings;
    using VIGILClient.VIGILCom.Helpers;
    using VIGILClient.VIGILCom.VigilCommon;

    internal class SettingsMigration
    {
        private static readonly ILogger _logger = LogService.GetLogger();

        /// <summary>
        /// Runs only when the client key exists in the 32-bit view and the MigratedTo64Bit flag is
        /// not yet true. The key is exported from the 32-bit view to a temporary file, imported
        /// without a view argument, then removed from the 32-bit view. The flag is written last, so
        /// if any step throws, a warning is logged and the whole copy is tried again on the next
        /// call.
        /// </summary>
        public void MigrateClient32To64()
        {
            _logger.Info("MigrateClient32To64 started");

            if (!RegistryUtil.KeyExists(Microsoft.Win32.RegistryHive.LocalMachine, @"Software\ZENLELIX Tech\Vigil Client", Microsoft.Win32.RegistryView.Registry32))
            {
                return;
            }

            if (RegistryUtil.ReadBoolValue(Microsoft.Win32.RegistryHive.LocalMachine, @"Software\ZENLELIX Tech\Vigil Client", "MigratedTo64Bit", false))
            {
                return;
            }

            try
            {
                string fileName = Path.GetTempFileName();

                RegistryUtil.ExportRegKeysToFile(Microsoft.Win32.RegistryHive.LocalMachine, @"Software\ZENLELIX Tech\Vigil Client", fileName, Microsoft.Win32.RegistryView.Registry32);
                RegistryUtil.ImportRegKeyFromFile(Microsoft.Win32.RegistryHive.LocalMachine, @"Software\ZENLELIX Tech\Vigil Client", fileName);

                // Clearing comes only after the import has returned, so the 32-bit values are not
                // lost when the import throws.
                RegistryUtil.ClearRegKey(Microsoft.Win32.RegistryHive.LocalMachine, @"Software\ZENLELIX Tech\Vigil Client", true, Microsoft.Win32.RegistryView.Registry32);

                File.Delete(fileName);
                RegistryUtil.WriteBoolValue(Microsoft.Win32.RegistryHive.LocalMachine, @"Software\ZENLELIX Tech\Vigil Client", "MigratedTo64Bit", true, Microsoft.Win32.RegistryView.Default, false);
            }
            catch (Exception ex)
            {
                _logger.Warn("MigrateClient32To64 failed: " + ex.ToString());
            }

            _logger.Info("MigrateClient32To64 finished");
        }

        /// <summary>
        /// Each step rereads the stored number, so a step that writes its own number is not
        /// repeated on later runs. Steps 5 and 7 through 11 write no number themselves and rely on
        /// the final write of 11. An exception that escapes a step ends the run before that step's
        /// number is stored.
        /// </summary>
        public void RunMigration()
        {
            // Step 1 copies the login, instance and version-ignore values from the DVR key under
            // the local machine into the client key. Most land under the current user, but
            // ClientAllowMultipleInstances stays under the local machine. Each read supplies the
            // default that is copied when the source value is absent.
            if (GetMigrationKeyId() < 1)
            {
                // Move old Registry key
                ATLSOCKETLib.IPSocketClass ipSocket = new ATLSOCKETLib.IPSocketClass();
                string value = string.Empty;
                value = CRegistry.ReadRegKey(Microsoft.Win32.RegistryHive.LocalMachine, @"Software\ZENLELIX Tech\Vigil DVR", "ClientLogin", "0");
                CRegistry.WriteRegKey(RegistryValueKind.DWord, Microsoft.Win32.Registry.CurrentUser, @"Software\ZENLELIX Tech\Vigil Client", "ClientLogin", value);
                value = CRegistry.ReadRegKey(Microsoft.Win32.RegistryHive.LocalMachine, @"Software\ZENLELIX Tech\Vigil DVR", "ClientUser", VigilCrypto.EncodeText("user"));
                CRegistry.WriteRegKey(RegistryValueKind.String, Microsoft.Win32.Registry.CurrentUser, @"Software\ZENLELIX Tech\Vigil Client", "ClientUser", value);
                value = CRegistry.ReadRegKey(Microsoft.Win32.RegistryHive.LocalMachine, @"Software\ZENLELIX Tech\Vigil DVR", "ClientAuth", VigilCrypto.EncodeText("123"));
                CRegistry.WriteRegKey(RegistryValueKind.String, Microsoft.Win32.Registry.CurrentUser, @"Software\ZENLELIX Tech\Vigil Client", "ClientAuth", value);
                value = CRegistry.ReadRegKey(Microsoft.Win32.RegistryHive.LocalMachine, @"Software\ZENLELIX Tech\Vigil DVR", "ClientAllowMultipleInstances", "0");
                CRegistry.WriteRegKey(RegistryValueKind.DWord, Microsoft.Win32.Registry.LocalMachine, @"Software\ZENLELIX Tech\Vigil Client", "ClientAllowMultipleInstances", value);
                value = CRegistry.ReadRegKey(Microsoft.Win32.RegistryHive.LocalMachine, @"Software\ZENLELIX Tech\Vigil DVR", "IgnoreVersionNumber", "-1");
                CRegistry.WriteRegKey(RegistryValueKind.DWord, Microsoft.Win32.Registry.CurrentUser, @"Software\ZENLELIX Tech\Vigil Client", "IgnoreVersionNumber", value);
                // Move data files to Local App Data
                string sSourceFolder = Path.GetDirectoryName(Application.ExecutablePath).AppendDirectorySeparator();
                string sDestinationFolder = VigilClientDataPath.VigilClientLocalAppDataPath;

                try
                {
                    // Top-level .dat files beside the executable are copied into the user's local
                    // app data folder. File.Copy without overwrite throws when the target already
                    // exists, and each file's failure is swallowed so one file cannot stop the
                    // rest. A failure to list the folder is swallowed too.
                    foreach (string srcPath in Directory.GetFiles(sSourceFolder, "*.dat", SearchOption.TopDirectoryOnly))
                        try
                        {
                            string dstPath = Path.Combine(sDestinationFolder, Path.GetFileName(srcPath));
                            File.Copy(srcPath, dstPath);
                        }
                        catch
                        {
                        }
                }
                catch
                {
                }

                // Create export destinations in user's key
                CDestinationManager DestinationManager = new CDestinationManager();
                CDestinationTypes DestinationTypes = new CDestinationTypes();
                // The types are loaded first because Load receives them when reading the
                // destinations.
                DestinationTypes.LoadExportDestinationTypes();
                string DestinationsKey = @"Software\ZENLELIX Tech\Vigil DVR";
                // Destinations are read from the DVR key under the local machine and saved under
                // the current user's client key, so each user gets a copy.
                DestinationManager.Load(Microsoft.Win32.Registry.LocalMachine, DestinationsKey, DestinationTypes);
                DestinationManager.Save(Microsoft.Win32.Registry.CurrentUser, @"Software\ZENLELIX Tech\Vigil Client");
                // Set migration version
                CRegistry.WriteRegKey(RegistryValueKind.DWord, Microsoft.Win32.Registry.CurrentUser, @"Software\ZENLELIX Tech\Vigil Client", "Migration", "1");
            }

            // Step 2 copies CustomSearch.dat the same way. A missing source or an existing copy is
            // ignored, and the step number is still stored.
            if (GetMigrationKeyId() < 2)
            {
                try
                {
                    File.Copy(Path.GetDirectoryName(Application.ExecutablePath)
                        .MakePathWithCombine("CustomSearch.dat"), Path.Combine(VigilClientDataPath.VigilClientLocalAppDataPath, "CustomSearch.dat"));
                }
                catch
                {
                }

                CRegistry.WriteRegKey(RegistryValueKind.DWord, Microsoft.Win32.Registry.CurrentUser, @"Software\ZENLELIX Tech\Vigil Client", "Migration", "2");
            }

            // Post migration
            if (GetMigrationKeyId() < 3)
            {
                string value = CRegistry.ReadRegKey(Microsoft.Win32.Registry.CurrentUser, @"Software\ZENLELIX Tech\Vigil Client", "POSLiveColOrder", "");

                // Only the exact nine-column default order is replaced with a ten-entry order. A
                // customised order, or an absent value read as empty, is left unchanged; the same
                // rule applies to the search order below.
                if (value.Trim().Length > 0 && value == "1,2,3,4,5,6,7,8,9")
                {
                    CRegistry.WriteRegKey(RegistryValueKind.String, Microsoft.Win32.Registry.CurrentUser, @"Software\ZENLELIX Tech\Vigil Client", "POSLiveColOrder",
                        "10,8,7,5,6,4,1,2,3,9");
                }

                value = CRegistry.ReadRegKey(Microsoft.Win32.Registry.CurrentUser, @"Software\ZENLELIX Tech\Vigil Client", "POSSearchColOrder", "");

                if (value.Trim().Length > 0 && value == "1,2,3,4,5,6,7,8,9")
                {
                    CRegistry.WriteRegKey(RegistryValueKind.String, Microsoft.Win32.Registry.CurrentUser, @"Software\ZENLELIX Tech\Vigil Client", "POSSearchColOrder",
                        "10,8,7,5,6,4,1,2,3,9");
                }

                CRegistry.WriteRegKey(RegistryValueKind.DWord, Microsoft.Win32.Registry.CurrentUser, @"Software\ZENLELIX Tech\Vigil Client", "Migration", "3");
            }

            // Need to move login credentials to cloud history list, for 14.00.00
            if (GetMigrationKeyId() < 4)
            {
                // Step 4 decodes the stored client user and adds it to the login history as an
                // administrator. The history is cloned, changed, applied back and then saved, and
                // an entry with the same user name is replaced. An empty user name skips the
                // history change, but the step number is still written.
                CLogin login = new CLogin();
                login.UserName = VigilCrypto.DecodeText(CRegistry.ReadRegKey(Microsoft.Win32.Registry.CurrentUser, @"Software\ZENLELIX Tech\Vigil Client", "ClientUser", ""));

                if (login.UserName.Length > 0)
                {
                    login.Password = VigilCrypto.DecodeText(CRegistry.ReadRegKey(Microsoft.Win32.Registry.CurrentUser, @"Software\ZENLELIX Tech\Vigil Client", "ClientAuth", ""));
                    login.Group = CLogin.UserGroupType.eAdministrators;
                    // Settings Interface:
                    LoginAccountsHistory login_settings = SettingsManager.GetSettingInstance<LoginAccountsHistory>();
                    var loginAccounts = login_settings.GetHistoryClone();
                    loginAccounts[login.UserName] = login;
                    login_settings.LoginAccounts.Apply(loginAccounts);
                    login_settings.Save();
                }

                CRegistry.WriteRegKey(RegistryValueKind.DWord, Microsoft.Win32.Registry.CurrentUser, @"Software\ZENLELIX Tech\Vigil Client", "Migration", "4");
            }

            // fix time base for serial ports settings
            if (GetMigrationKeyId(0) < 5)
            {
                OrderedDictionary oClientSettings = null;
                Int64 Baud = 0;
                Int64 newBaud = 0;
                System.Collections.Specialized.OrderedDictionary tAllValues = null;
                // The values under COMSettings are enumerated with '*' between name and data and
                // ',' between entries. Each entry is then split on '*', so index 0 is the value
                // name and index 1 its data.
                tAllValues = Utilities.Explode(CRegistry.EnumerateRegKeyValues(Microsoft.Win32.Registry.CurrentUser, @"Software\ZENLELIX Tech\Vigil Client\COMSettings", "*", ","), ",");

                for (int i = 0; i < tAllValues.Count; i++)
                {
                    oClientSettings = Utilities.Explode(tAllValues[i].ToString(), "*");

                    if (oClientSettings[0].ToString().EndsWith("Baud"))
                    {
                        Baud = Convert.ToInt64(oClientSettings[1]);

                        // Only names ending in Baud with a stored index from 0 to 5 are rewritten,
                        // as 1200 doubled that many times: 0 becomes 1200, 3 becomes 9600 and 5
                        // becomes 38400. Converted rates are above 5, so running this again leaves
                        // them unchanged.
                        if (Baud >= 0 && Baud <= 5)
                        {
                            newBaud = (Int64)(1200 * Math.Pow(2, (double)Baud));
                            CRegistry.WriteRegKey(RegistryValueKind.DWord, Microsoft.Win32.Registry.CurrentUser, @"Software\ZENLELIX Tech\Vigil Client\COMSettings", oClientSettings[0].ToString(), newBaud.ToString());
                        }
                    }
                }
            }

            // fix registry settings to Vigil Client user settings
            if (GetMigrationKeyId() < 6)
            {
                // Step 6 copies the auto-logoff and extended-logon values from the DVR key into
                // the main interface settings. An unconvertible timeout falls back to 10 and
                // unconvertible flags to false. The stored password is decrypted before it is
                // kept, and Apply runs before Save.
                MainInterfaceSettings MainSettings = SettingsManager.GetSettingInstance<MainInterfaceSettings>();
                string timeouttime = CRegistry.ReadRegKey(Microsoft.Win32.RegistryHive.LocalMachine, @"Software\ZENLELIX Tech\Vigil DVR", "AutoLogoffTimeout", "10");
                MainSettings.MainUIAutoLogoffTimeout.Value = NoneExceptionConvert.ToInt32WithDefault(timeouttime, 10);
                timeouttime = CRegistry.ReadRegKey(Microsoft.Win32.RegistryHive.LocalMachine, @"Software\ZENLELIX Tech\Vigil DVR", "ExtendedLogonEnabled", "0");
                MainSettings.MainUIExtendLogonEnabled.Value = NoneExceptionConvert.ToBooleanVerboseWithDefault(timeouttime, false);
                timeouttime = CRegistry.ReadRegKey(Microsoft.Win32.RegistryHive.LocalMachine, @"Software\ZENLELIX Tech\Vigil DVR", "ExtendUserName");
                MainSettings.MainUIExtendLogonUserName.Value = timeouttime;
                timeouttime = CRegistry.ReadRegKey(Microsoft.Win32.RegistryHive.LocalMachine, @"Software\ZENLELIX Tech\Vigil DVR", "ExtendLogonPassword");
                MainSettings.MainUIExtendLogonPassword.Value = SecurityHelper.DecryptPassword(timeouttime);
                timeouttime = CRegistry.ReadRegKey(Microsoft.Win32.RegistryHive.LocalMachine, @"Software\ZENLELIX Tech\Vigil DVR", "ClientMainUIDisplayAll", "0");
                MainSettings.ClientMainUIDisplayAll.Value = NoneExceptionConvert.ToBooleanVerboseWithDefault(timeouttime, false);
                MainSettings.Apply();
                MainSettings.Save();
            }

            // Step 7 runs only when the client is set as the main interface. It copies the server
            // AutoLogon.dat into local app data and does not replace an existing copy.
            if (GetMigrationKeyId() < 7 && (bool)SettingsManager.GetSettingInstance<StartupSettings>().UseClientAsMainInterface)
            {
                string AutoLogonPath = CGlobals.VigilFolderPath() + @"Server\AutoLogon.dat";

                if (File.Exists(AutoLogonPath))
                {
                    string CopyPath = VigilClientDataPath.VigilClientLocalAppDataPath + @"\AutoLogon.dat";

                    try
                    {
                        File.Copy(AutoLogonPath, CopyPath);
                    }
                    catch
                    {
                    }
                }
            }

            // add additional columns to user setting.
            // 5 -roBaseName,##This will move up global key value for Base Name.
            // 9 -roSiteName,##This will move up global key value for Site Name.
            // now reset POSAlarmColumVisible value to default.
            if (GetMigrationKeyId() < 8)
            {
                // Step 8 resets the visible-column mask to its default string, which has one
                // character per alarm column.
                CRegistry.WriteRegKey(RegistryValueKind.String, Microsoft.Win32.Registry.CurrentUser, @"SOFTWARE\ZENLELIX Tech\Vigil POS\", "AlarmColumnVisible", "1011111001011");
            }

            // add additional columns to user setting.
            // add orde for each new column also.
            if (GetMigrationKeyId() < 9)
            {
                // Step 9 resets both the mask and a 13-entry column order, so a profile below 8
                // gets the same mask written twice.
                CRegistry.WriteRegKey(RegistryValueKind.String, Microsoft.Win32.Registry.CurrentUser, @"SOFTWARE\ZENLELIX Tech\Vigil POS\", "AlarmColumnVisible", "1011111001011");
                CRegistry.WriteRegKey(RegistryValueKind.String, Microsoft.Win32.Registry.CurrentUser, @"SOFTWARE\ZENLELIX Tech\Vigil POS\", "AlarmColumnOrder", "1,2,3,4,5,6,7,8,9,10,11,12,13");
            }

            // 9 -roSiteName,##This will add that column for Site Name.
            if (GetMigrationKeyId() < 10)
            {
                string curValue = CRegistry.ReadRegKey(Microsoft.Win32.Registry.CurrentUser, @"SOFTWARE\ZENLELIX Tech\Vigil POS\", "AlarmColumnVisible", "1011111001011");

                // The length check keeps index 9 in range, so a mask of nine or fewer characters
                // is left as stored. In the default mask the character at index 9 is already '1'.
                if (curValue.Length > 9)
                {
                    char[] chArr = curValue.ToCharArray();
                    chArr[9] = '1';
                    curValue = new string(chArr);
                    CRegistry.WriteRegKey(RegistryValueKind.String, Microsoft.Win32.Registry.CurrentUser, @"SOFTWARE\ZENLELIX Tech\Vigil POS\", "AlarmColumnVisible", curValue);
                }
            }

            // 5 -roBaseName,##This will add that column new key -roBaseName.
            if (GetMigrationKeyId() < 11)
            {
                string value = CRegistry.ReadRegKey(Microsoft.Win32.Registry.CurrentUser, @"SOFTWARE\ZENLELIX Tech\Vigil POS\", "AlarmColumnVisible", "1011111001011");

                // Same pattern for index 4, which needs a mask of at least five characters.
                if (value.Length > 4)
                {
                    char[] chArr = value.ToCharArray();
                    chArr[4] = '1';
                    value = new string(chArr);
                    CRegistry.WriteRegKey(RegistryValueKind.String, Microsoft.Win32.Registry.CurrentUser, @"SOFTWARE\ZENLELIX Tech\Vigil POS\", "AlarmColumnVisible", value);
                }
            }

            // Written after every run, including one where every step was skipped, so all the
            // gates above read 11 next time.
            CRegistry.WriteRegKey(RegistryValueKind.DWord, Microsoft.Win32.Registry.CurrentUser, @"Software\ZENLELIX Tech\Vigil Client", "Migration", "11");
        }

        /// <summary>
        /// Returns the stored Migration number, with 0 passed as the conversion default. With no
        /// argument an absent value reads as 11, so a profile with no Migration value skips every
        /// step gated this way.
        /// </summary>
        private int GetMigrationKeyId(int migrationVersion = -1)
        {
            return NoneExceptionConvert.ToInt32WithDefault(CRegistry.ReadRegKey(Microsoft.Win32.Registry.CurrentUser, @"Software\ZENLELIX Tech\Vigil Client", "Migration", migrationVersion == -1 ? "11" : migrationVersion.ToString()), 0);
        }

        /// <summary>
        /// Returns true when no DVR is installed locally. Otherwise it logs the four file-version
        /// parts and full details of both executables, and returns whether the client's version is
        /// at least the DVR's.
        /// </summary>
        public static bool CompareVigilVersion()
        {
            if (!LocalVigilDvrInstallationInfo.IsVigilDvrInstalled)
            {
                return true;
            }

            // Print Info
            _logger.InfoFormat("VIGIL.exe File Version: {0}.{1}.{2}.{3}, Details: \r\n{4}",
                LocalVigilDvrInstallationInfo.Version.FileMajorPart, LocalVigilDvrInstallationInfo.Version.FileMinorPart,
                LocalVigilDvrInstallationInfo.Version.FileBuildPart, LocalVigilDvrInstallationInfo.Version.FilePrivatePart, LocalVigilDvrInstallationInfo.Version);

            _logger.InfoFormat("VIGILClient.exe File Version: {0}.{1}.{2}.{3}, Details: \r\n{4}",
                VigilClientExeFileVersion.Version.FileMajorPart, VigilClientExeFileVersion.Version.FileMinorPart,
                VigilClientExeFileVersion.Version.FileBuildPart, VigilClientExeFileVersion.Version.FilePrivatePart, VigilClientExeFileVersion.Version);

            return VigilClientExeFileVersion.IsClientVersionGreateOrEqualToLocalDvrVersion;
        }
    }
}
