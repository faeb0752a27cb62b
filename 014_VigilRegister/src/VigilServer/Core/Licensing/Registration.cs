/*
 * Answers licensing questions for modules, all keyed to this machine's MAC address. Each query
 * either calls a native export directly with a fixed parameter string, or creates a fresh
 * VigilRegister object, initialises it with the module ID and MAC address, and reads one result.
 * The MAC address is fetched once, cached in a static field under a lock, and also serves as the
 * network-card check. Server-wide trial state is derived from the registration of several modules
 * taken together.
 */
using System.Runtime.InteropServices;
using Vigil.Registration;
using ATLMACLib;


namespace VigilServer.Core.Licensing {
    public static class Registration {
        /// <summary>
        /// Cache for GetMacAddress; an empty value means the address has not been read yet or none
        /// was found.
        /// </summary>
        private static string macAddress = "";
        private static readonly object lockObject = new object();

        private const string REGISTER_ISREGISTERED_PARM = "19A77CD7-63EE-456c-8F1E-DBAE2A86EE8D";
        private const string REGISTER_UNREGISTER_PARM = "28D45C5E-ADE6-47ff-975F-C2324AE9F4B0";

        [DllImport("Vigil.dll")]
        private static extern int IsModuleRegistered(int nModuleID, string MacAddress, string Param);

        [DllImport("Vigil.dll")]
        private static extern int AllowedToRegister();

        [DllImport("Vigil.dll")]
        private static extern int UnregisterModule(int nModuleID, string sMacAddress, string Param);

        public static bool CheckModuleRegistration(string moduleDescription) {
            return IsModuleUsable(VigilRegisterContants.GetRegisterModuleID(moduleDescription), GetMacAddress());
        }

        /// <summary>
        /// The three-argument call matches only the native export of the same name, not this
        /// overload. Any nonzero result means registered.
        /// </summary>
        public static bool IsModuleRegistered(int moduleId) {
            // Call the native Vigil.dll function to check registration status via MAC address
            var result = IsModuleRegistered(moduleId, GetMacAddress(), REGISTER_ISREGISTERED_PARM);

            // Return true only when the native function reports the module is registered
            return result != 0;
        }

        public static long LocalVALicenseCount() {
            // Usable means registered, or in trial with days left. A count of zero or below
            // becomes 1000; for example, a registered module reporting 0 licenses yields 1000. A
            // module that is not usable yields 0.
            if (CheckModuleRegistration(VigilRegisterContants.GetRegisterModuleString(10))) {
                // Check registered VA licenses
                int localVALicenses = RegisterLicenseCount(10, GetMacAddress());

                if (localVALicenses <= 0) {
                    localVALicenses = 1000;
                }

                return localVALicenses;
            }
            return 0;
        }

        public static int GetLicenseCount(int moduleId)
        {
            var regObj = new Vigil.Registration.VigilRegister();

            regObj.InitializeRegister(moduleId, GetMacAddress());

            return (regObj.LicenseCount);
        }

        // Get number of trial days remaining for the Module
        public static int GetTrialDaysRemaining(int moduleId) {
            var regObj = new Vigil.Registration.VigilRegister();

            regObj.InitializeRegister(moduleId, GetMacAddress());

            return regObj.NumberOfTrialDaysRemaining;
        }

        // Check if current module is in trial mode
        public static bool IsTrialVersion(int moduleId) {
            var regObj = new Vigil.Registration.VigilRegister();

            regObj.InitializeRegister(moduleId, GetMacAddress());

            return regObj.IsTrialVersion;
        }

        public static bool ServerInTrialMode() {
            // True only when none of va, atm, gtm and sad is registered according to the native
            // check.
            return !IsModuleRegistered((int) Enums.VigilModule.va) &&
                !IsModuleRegistered((int) Enums.VigilModule.atm) &&
                !IsModuleRegistered((int) Enums.VigilModule.gtm) &&
                !IsModuleRegistered((int) Enums.VigilModule.sad);
        }

        public static bool ServerTrialModeExpired() {
            // Short-circuiting means trial days are read only once trial mode holds. Here va, atm
            // and sad must each have exactly 0 days left.
            return ServerInTrialMode() &&
                GetTrialDaysRemaining((int) Enums.VigilModule.va) == 0 &&
                GetTrialDaysRemaining((int) Enums.VigilModule.atm) == 0 &&
                GetTrialDaysRemaining((int) Enums.VigilModule.sad) == 0;
        }

        public static int GetServerTrialModeDaysLeft() {
            if (!ServerInTrialMode()) {
                return 0;
            }

            return GetTrialDaysRemaining((int) Enums.VigilModule.va);
        }

        public static bool IsAllowedToRegister() {
            return AllowedToRegister() != 0;
        }

        // Register
        public static bool Register(int moduleId, string key) {
            var regObj = new Vigil.Registration.VigilRegister();

            regObj.InitializeRegister(moduleId, GetMacAddress());

            return regObj.Register(key);
        }

        /// <summary>
        /// Passes the cached MAC address as the serial number with the fixed unregister parameter
        /// and returns the native result unchanged.
        /// </summary>
        public static int Unregister(int moduleId) {
            var serialNumber       = GetMacAddress();
            var unregisterModuleParam = REGISTER_UNREGISTER_PARM;

            return UnregisterModule(moduleId, serialNumber, unregisterModuleParam);
        }

        // Is the module usable? (i.e. registered or trial mode)
        private static bool IsModuleUsable(int nModuleID, string serialNumber)
        {
            var regObj = new Vigil.Registration.VigilRegister();

            regObj.InitializeRegister(nModuleID, serialNumber);

            // A registered module is usable regardless of trial days. A trial module needs at
            // least one day left, so 0 days means not usable.
            return (regObj.IsRegistered() || (regObj.IsTrialVersion && (regObj.NumberOfTrialDaysRemaining > 0)));
        }

        // Register license count
        private static int RegisterLicenseCount(int nModuleID, string serialNumber)
        {
            var licenseCount = 0;
            var regObj = new Vigil.Registration.VigilRegister();

            regObj.InitializeRegister(nModuleID, serialNumber);

            // In trial mode, 1000 licenses
            if (regObj.IsRegistered()) {
                licenseCount = regObj.LicenseCount;

                if (licenseCount < 0) {
                    licenseCount = 1000;
                }
            }
            else if (regObj.IsTrialVersion && (regObj.NumberOfTrialDaysRemaining > 0)) {
                licenseCount = 1000;
            }

            return licenseCount;
        }

        public static string GetMacAddress() {
            // The lock stops concurrent first calls from each querying the adapter. An empty
            // result is not cached, so later calls retry until an address is found.
            lock (lockObject) {
                if (string.IsNullOrEmpty(macAddress)) {
                    macAddress = (new MACClass()).GetMacAddress();
                }
            }
            return macAddress;
        }

        public static bool IsNetCard() {
            // An empty MAC string means no network card was found.
            return GetMacAddress().Length > 0;
        }
    }
}
