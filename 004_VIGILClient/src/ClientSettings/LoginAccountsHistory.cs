/*
 * Keeps the remembered logins as numbered registry values under the Logins subkey of the current
 * user's client key. For each index n, the values ClientUserN, ClientAuthN, ClientGroupN,
 * AutoLogoffEnabledN, AutoLogoffTimeoutMinutesN, AutoLogonUserN and DefaultViewN describe one
 * login. Load reads indexes from 0 upward into a dictionary keyed by lower-case user name, and
 * seeds two built-in accounts when nothing is stored. SaveImpl deletes the whole subkey and writes
 * the current dictionary back from index 0.
 */
using System.Collections.Generic;
using System.Linq;

using Microsoft.Win32;

using Vigil.Core;
using Vigil.Crypto;
using Vigil.Log;
using Vigil.Patterns.Setting;
using Vigil.Utils;

using VIGILClient.VIGILCom.VigilCommon;

namespace VIGILClient.ClientSettings
{
    internal class LoginAccountsHistory : SettingGroupBase
    {
        private const string RegKey = "Software\\ZENLELIX Tech\\Vigil Client";
        private const string LoginsSubKey = "Logins";
        /// <summary>
        /// This path must equal RegKey plus LoginsSubKey: SaveImpl deletes through those two parts
        /// but writes through this path.
        /// </summary>
        private const string RegKeyHistory = "Software\\ZENLELIX Tech\\Vigil Client\\Logins";

        public LoginAccountsHistory()
        {
            this.Add(LoginAccounts = new SettingItem<IDictionary<string, CLogin>>());

            var success = Load();
            _myLogger.InfoFormat("{0} setting is loaded {1}.", GetType().FullName, success ? "Successfully" : "Failed");

        }

        public SettingItem<IDictionary<string, CLogin>> LoginAccounts { get; private set; }

        /// <summary>
        /// Builds a new dictionary with the same keys and each value's Clone() result, so callers
        /// do not receive the dictionary held by the setting item.
        /// </summary>
        public Dictionary<string, CLogin> GetHistoryClone()
        {
           
           return LoginAccounts.Value.ToDictionary(keySelector => keySelector.Key, valueSelector => valueSelector.Value.Clone());
        }

        public override bool Load()
        {
            // The user name is decoded with VigilCrypto.DecodeText; the password is decoded the
            // same way, and SaveImpl encodes both with EncodeText.
            string getUserName(int index) => VigilCrypto.DecodeText(CRegistry.ReadRegKey(Registry.CurrentUser, RegKeyHistory, "ClientUser" + index.ToString(), ""));
            var loginAccounts = new Dictionary<string, CLogin>();
            int index = 0;
            string userName = getUserName(index);
            // Reading stops at the first index whose decoded name is empty. If values 0, 1 and 3
            // exist but 2 does not, only 0 and 1 are loaded.
            while (userName.Length > 0)
            {
                CLogin login = new CLogin { UserName = userName };
                login.Password = VigilCrypto.DecodeText(CRegistry.ReadRegKey(Registry.CurrentUser, RegKeyHistory, "ClientAuth" + index.ToString(), ""));
                var loginGroupValue = CRegistry.ReadRegKey(Registry.CurrentUser, RegKeyHistory, "ClientGroup" + index.ToString(), "");
                // A missing or non-numeric group value gives eUsers.
                login.Group = (CLogin.UserGroupType)NoneExceptionConvert.ToInt32WithDefault(loginGroupValue, (int)CLogin.UserGroupType.eUsers);

                // Only the exact text "-1" is true, which matches the -1/0 values SaveImpl writes.
                // A missing value gives "", which is false.
                login.AutoLogoffEnabled = CRegistry.ReadRegKey(Registry.CurrentUser, RegKeyHistory, "AutoLogoffEnabled" + index.ToString(), "") == "-1";

                login.AutoLogoffTimeoutMinutes = NoneExceptionConvert.ToInt32WithDefault(CRegistry.ReadRegKey(Registry.CurrentUser, RegKeyHistory, "AutoLogoffTimeoutMinutes" + index.ToString(), ""), 0);

                login.IsAutoLogonUser = CRegistry.ReadRegKey(Registry.CurrentUser, RegKeyHistory, "AutoLogonUser" + index.ToString(), "") == "-1";

                login.DefaultView = CRegistry.ReadRegKey(Registry.CurrentUser, RegKeyHistory, "DefaultView" + index.ToString(), "");

                // Keys are lower-cased, so names that differ only in case collapse to one entry.
                // For example, with "Admin" at index 0 and "admin" at index 3, only index 0 is
                // kept.
                if (!loginAccounts.ContainsKey(login.UserName.ToLower()))
                {
                    loginAccounts.Add(login.UserName.ToLower(), login);
                }

                userName = getUserName(++index);
            }
            // An empty history is replaced by two accounts: one in eAdministrators and one in
            // eUsers.
            if (loginAccounts.Count == 0)
            {
                CLogin login;
                login = new CLogin { UserName = "administrator", Password = "123", Group = CLogin.UserGroupType.eAdministrators };
                loginAccounts.Add(login.UserName.ToLower(), login);
                login = new CLogin { UserName = "user", Password = "123", Group = CLogin.UserGroupType.eUsers };
                loginAccounts.Add(login.UserName.ToLower(), login);
            }

           
            // The second argument is a separate dictionary of cloned logins, so it does not share
            // CLogin instances with the first.
            LoginAccounts.Initialize(loginAccounts,loginAccounts.ToDictionary(itemForKey=>itemForKey.Key,itemForValue=>itemForValue.Value.Clone()));
            return true;
        }

        protected override bool SaveImpl()
        {
            int index = 0;
            
            // delete login history cache
            CRegistry.DeleteRegKey(Registry.CurrentUser, RegKey, LoginsSubKey);

            // Indexes are renumbered from 0 in the dictionary's enumeration order, so the stored
            // numbering is not kept.
            foreach (var login in LoginAccounts.Value.Values)
            {
                string encodedUserName = VigilCrypto.EncodeText(login.UserName);
                string encodedPassword = VigilCrypto.EncodeText(login.Password);
                CRegistry.WriteRegKey(RegistryValueKind.String, Registry.CurrentUser, RegKeyHistory, "ClientUser" + index.ToString(), encodedUserName);
                CRegistry.WriteRegKey(RegistryValueKind.String, Registry.CurrentUser, RegKeyHistory, "ClientAuth" + index.ToString(), encodedPassword);
                CRegistry.WriteRegKey(RegistryValueKind.DWord, Registry.CurrentUser, RegKeyHistory, "ClientGroup" + index.ToString(), ((int)login.Group).ToString());
                CRegistry.WriteRegKey(RegistryValueKind.DWord, Registry.CurrentUser, RegKeyHistory, "AutoLogoffEnabled" + index.ToString(), login.AutoLogoffEnabled ? "-1" : "0");
                CRegistry.WriteRegKey(RegistryValueKind.DWord, Registry.CurrentUser, RegKeyHistory, "AutoLogoffTimeoutMinutes" + index.ToString(), login.AutoLogoffTimeoutMinutes.ToString());
                CRegistry.WriteRegKey(RegistryValueKind.DWord, Registry.CurrentUser, RegKeyHistory, "AutoLogonUser" + index.ToString(), login.IsAutoLogonUser ? "-1" : "0");
                CRegistry.WriteRegKey(RegistryValueKind.String, Registry.CurrentUser, RegKeyHistory, "DefaultView" + index.ToString(), login.DefaultView);

               
                index++;
            }
            // The results of the delete and write calls are not checked; the method returns true
            // in every case.
            return true;
        }

        private static readonly ILogger _myLogger = LogService.GetLogger();
    }
}
