/*
 * Loads and saves the client's startup, display, logon and kiosk options, reading each one from
 * the current-user or local-machine registry key or from the Admin section of the
 * ClientSettings.dat ini file. The constructor creates every SettingItem, registers them with the
 * base group through AddRange, and then calls Load at once, so the items must exist before any
 * Initialize call. Load derives some values from others: the machine-wide main-interface flag
 * forces several logon options off, and the kiosk button options depend on KioskModeEnabled, which
 * is read earlier. SaveImpl writes a subset of the items back to the same stores, each in the
 * encoding that Load expects.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;

using Microsoft.Win32;

using Vigil.Core;
using Vigil.Log;
using Vigil.Patterns.Setting;
using Vigil.ProductsInstallation;
using Vigil.Utils;

namespace VIGILClient.ClientSettings
{
    internal class StartupSettings : SettingGroupBase
    {
        /// <summary>
        /// A single static logger is shared by all instances; it is used only to report the outcome
        /// of the constructor's Load call.
        /// </summary>
        [SuppressMessage("Usage", "CA2213:Disposable fields should be disposed", Justification = "MyLogger safe to ignore")]
        private static readonly ILogger _myLogger = LogService.GetLogger();
        /// <summary>
        /// Each property is assigned once in the constructor and then filled by Load. The private
        /// setters keep callers from swapping an item out after it has been registered with the
        /// group.
        /// </summary>
        public SettingItem<bool> LoginAppFirst {get; private set;}
        public SettingItem<bool> AutoLogonEnabled {get; private set;}
        public SettingItem<bool> ShowSplash {get; private set;}
        public SettingItem<bool> ShowCameraNumber {get; private set;}
        public SettingItem<bool> BlackTheme {get; private set;}
        public SettingItem<bool> EnableFullScreenButton {get; private set;}
        public SettingItem<bool> AllowMultiInstances {get; private set;}
        public SettingItem<bool> AutoLogonServers {get; private set;}
        public SettingItem<bool> DisplayAllAvailableCameras {get; private set;}
        public SettingItem<bool> ManagedByVCM {get; private set;}
        public SettingItem<bool> PreserveVCMServerListHierarchy {get; private set;}
        public SettingItem<bool> VCMMultiSite {get; private set;}
        public SettingItem<bool> PromptAutoLogonFailure {get; private set;}
        public SettingItem<int> ServerConnectionTimeoutSeconds {get; private set;}
        public SettingItem<int> AdvanceReportingTimeout {get; private set;}
        public SettingItem<bool> IsDigitalPTZOnStart {get; private set;}
        public SettingItem<double> SnapLayoutDesiredVideoAspectRatio {get; private set;}
        public SettingItem<bool> SnapLayoutMultipageModeEnabled {get; private set;}
        public SettingItem<bool> StartupFullscreen {get; private set;}
        public SettingItem<bool> AutoHideFullScreenToolbar {get; private set;}
        public SettingItem<bool> TaskbarMouseAccessFullscreen {get; private set;}

        /// <summary>
        /// The items from here down are registered in the same AddRange call as those above.
        /// Several of them are read from the machine hive, and SaveImpl never writes them back.
        /// </summary>
        public SettingItem<bool> UseClientAsMainInterface {get; private set;}
        public SettingItem<bool> UsagePerformanceEnabled {get; private set;}
        public SettingItem<bool> KioskModeEnabled {get; private set;}
        public SettingItem<bool> RememberVCMSiteLogin {get; private set;}
        public SettingItem<bool> EnableRemoteDesktop {get; private set;}
        public SettingItem<bool> DisableControlBoxInKioskMode {get; private set;}
        public SettingItem<bool> DisableMinMaxButtonInKioskMode {get; private set;}
        public SettingItem<bool> KeyboardAbuseDetectionEnabled {get; private set;}
        public SettingItem<int> KeyboardAbuseMaxSameKeyDownSeconds {get; private set;}
        public SettingItem<bool> SnapLayoutPreferEventSquares {get; private set;}
        
        /// <summary>
        /// Creates the items, registers them, and loads their stored values. The order of these
        /// steps matters.
        /// </summary>
        public StartupSettings()
        {
            // Each assignment inside the array both sets the property and adds the new item to the
            // group. Load must run after this call, because it calls Initialize on every property
            // and a still-null property would throw.
            AddRange(new IRevertible[]
            {
                LoginAppFirst = new(),
                AutoLogonEnabled = new(),
                ShowSplash = new(),
                ShowCameraNumber = new(),
                AllowMultiInstances = new(),
                AutoLogonServers = new(),
                DisplayAllAvailableCameras = new(),
                ManagedByVCM = new(),
                PreserveVCMServerListHierarchy = new(),
                VCMMultiSite = new(),
                PromptAutoLogonFailure = new(),
                ServerConnectionTimeoutSeconds = new(),
                AdvanceReportingTimeout = new(),
                IsDigitalPTZOnStart = new(),
                UseClientAsMainInterface = new(),
                SnapLayoutDesiredVideoAspectRatio = new(),
                SnapLayoutMultipageModeEnabled = new(),
                StartupFullscreen = new(),
                AutoHideFullScreenToolbar = new(),
                TaskbarMouseAccessFullscreen = new(),
                UsagePerformanceEnabled = new(),
                KioskModeEnabled = new(),
                RememberVCMSiteLogin = new(),
                EnableRemoteDesktop = new(),
                DisableControlBoxInKioskMode = new(),
                DisableMinMaxButtonInKioskMode = new(),
                KeyboardAbuseDetectionEnabled = new(),
                KeyboardAbuseMaxSameKeyDownSeconds = new(),
                SnapLayoutPreferEventSquares = new(),
                BlackTheme = new(),
                EnableFullScreenButton = new()
            });
            
            // Load is called from the constructor, so a new instance already holds the stored
            // values. The result is only logged and is not returned to the caller.
            bool loadSuccess = Load();
            _myLogger.InfoFormat("{0} setting is loaded {1}.", GetType().FullName,
                loadSuccess ? "Successfully" : "Failed" );
        }

        /// <summary>
        /// Reads every item in turn. UseClientAsMainInterface and KioskModeEnabled are set early
        /// because later items read them, so moving those lines below their users would change the
        /// results.
        /// </summary>
        public override bool Load()
        {
            // All ini-backed items below share this one path.
            string clientSettingLocation = ConfigFiles.GetIniFileName("ClientSettings.dat");
            // The machine-hive value must be exactly "1" to count. For example, "1" gives true,
            // while "true", "" or a missing value gives false.
            string localVigilDvrPath = CRegistry.ReadRegKey(RegistryHive.LocalMachine, "Software\\ZENLELIX Tech\\Vigil DVR", "UseClientAsMainInterface", "0");
            // When this flag is true, it later forces LoginAppFirst, AutoLogonServers,
            // ManagedByVCM and PromptAutoLogonFailure to false, whatever is stored for them.
            bool bUseClientAsMainInterface = localVigilDvrPath == "1";
            UseClientAsMainInterface.Initialize(bUseClientAsMainInterface, false);
            // LoginAppFirst
            string sClientLogin = CRegistry.ReadRegKey(Registry.CurrentUser, "Software\\ZENLELIX Tech\\Vigil Client", "ClientLogin", "");
            // The parsed ClientLogin text, with false as its fallback, is AND-ed with the negated
            // main-interface flag. So a stored true still yields false when the machine flag is
            // "1".
            bool bOption = NoneExceptionConvert.ToBooleanVerboseWithDefault(sClientLogin, false) && !bUseClientAsMainInterface;
            LoginAppFirst.Initialize(bOption, false);

            // AutoLogonEnabled
            string sAutoLogonEnabled = CRegistry.ReadRegKey(Registry.CurrentUser, "Software\\ZENLELIX Tech\\Vigil Client", "AutoLogonEnabled", "0");
            // Only the exact text "-1" means enabled, which matches the "-1"/"0" values SaveImpl
            // writes for this key.
            AutoLogonEnabled.Initialize(sAutoLogonEnabled == "-1", false);
            
            // Show Splash Scren
            string sShowSplashScreen = IniFileAccessor.GetIniString(clientSettingLocation, "Admin", "ShowSplashScreen", "");
            // Several ini items such as this one pass true as the fallback, so a missing or empty
            // entry turns the option on.
            ShowSplash.Initialize(NoneExceptionConvert.ToBooleanVerboseWithDefault(sShowSplashScreen, true), true);
            
            // Show Camera Number on startup
            string sShowCameraNumber = IniFileAccessor.GetIniString(clientSettingLocation, "Admin", "ShowCameraNumber", "");
            // Unlike the splash option, a missing or empty entry here leaves the option off.
            ShowCameraNumber.Initialize(NoneExceptionConvert.ToBooleanVerboseWithDefault(sShowCameraNumber, false), false);
            
            // Black Theme
            string sBlackTheme = IniFileAccessor.GetIniString(clientSettingLocation, "Admin", "BlackTheme", "");
            // The stored text is parsed with a fallback of true, so the dark theme is on when the
            // entry is absent.
            BlackTheme.Initialize(NoneExceptionConvert.ToBooleanVerboseWithDefault(sBlackTheme, true), true);
            // Fullscreen Button
            string sShowFullscreenButton = IniFileAccessor.GetIniString(clientSettingLocation, "Admin", "EnableFullScreenButton", "");
            // This is also parsed with a fallback of true, so the full-screen button is enabled
            // when nothing is stored.
            EnableFullScreenButton.Initialize(NoneExceptionConvert.ToBooleanVerboseWithDefault(sShowFullscreenButton, true), true);


            // Allow multi instances
            //multi-instance nees to be changed liek this to bypass installer changes to policy
            bool bMultiPolicyRegKey = 
                CRegistry.ReadRegKey(Registry.LocalMachine, "Software\\ZENLELIX Tech\\Vigil Client",
                    "ClientAllowMultipleInstances", "notexists") != "notexists";
            
            // Missing keys are detected with the sentinel default "notexists", which tells
            // "absent" apart from an empty or zero value.
            bool bMultiUserRegKey = CRegistry.ReadRegKey(Registry.CurrentUser, "Software\\ZENLELIX Tech\\Vigil Client", 
                                      "ClientAllowMultipleInstances", "notexists") != "notexists";

            //if becuase installer changed our policy, bring the registry key value to user
            if (bMultiPolicyRegKey && !bMultiUserRegKey)
            {
                // This runs only when the machine hive has the value and the user hive does not.
                // The machine value is copied into the user hive so that the user hive becomes the
                // single source read below.
                string myval =CRegistry.ReadRegKey(Registry.LocalMachine, "Software\\ZENLELIX Tech\\Vigil Client", 
                    "ClientAllowMultipleInstances", "");
                // After this copy, the machine value no longer matters on later runs, because the
                // user value now exists.
                CRegistry.WriteRegKey(RegistryValueKind.DWord, RegistryHive.CurrentUser, 
                    "Software\\ZENLELIX Tech\\Vigil Client", 
                    "ClientAllowMultipleInstances", myval);
            }
            // Whether or not the copy happened, the effective value always comes from the user
            // hive, and "0" is used when the value is absent.
            var allowMultiInstancesValue = CRegistry.ReadRegKey(Registry.CurrentUser, 
                "Software\\ZENLELIX Tech\\Vigil Client", 
                "ClientAllowMultipleInstances", "0");
            // Any integer other than zero enables multiple instances, and text that does not parse
            // falls back to 0. For example, "1" gives true, "0" gives false, and "abc" gives
            // false.
            bool bAllowMultiInstances = NoneExceptionConvert.ToInt32WithDefault(allowMultiInstancesValue, 0) != 0; 

            // SaveImpl writes this back only to the user hive, as "1" or "0".
            AllowMultiInstances.Initialize(bAllowMultiInstances, false);

            // The stored ini text is parsed with false as the fallback and then suppressed by the
            // main-interface flag.
            string sAutoLogonToServers = IniFileAccessor.GetIniString(clientSettingLocation, "Admin", "AutoLogonToServers", "");
            // The result is false whenever the client is the main interface, even if the ini entry
            // says true.
            AutoLogonServers.Initialize(
                NoneExceptionConvert.ToBooleanVerboseWithDefault(sAutoLogonToServers, false) && !bUseClientAsMainInterface,
                false);
            
            // DisplayAll
            string sDisplayAll = IniFileAccessor.GetIniString(clientSettingLocation, "Admin", "DisplayAll", "");
            // Cameras are shown by default: a missing entry parses to true.
            DisplayAllAvailableCameras.Initialize(NoneExceptionConvert.ToBooleanVerboseWithDefault(sDisplayAll, true), true);
            
            // Managed By VCM
            string sManagedByVCM = IniFileAccessor.GetIniString(clientSettingLocation, "Admin", "ManagedByVCM", "");
            // This item is also forced off when the client is the main interface.
            ManagedByVCM.Initialize(NoneExceptionConvert.ToBooleanVerboseWithDefault(sManagedByVCM, false) && !bUseClientAsMainInterface, false);
            
            // The registry default is "1", so a missing value parses to true.
            string sPreserveVCMServerListHierarchy = CRegistry.ReadRegKey(Registry.CurrentUser, "Software\\ZENLELIX Tech\\Vigil Client", "PreserveVCMServerListHierarchy", "1");
            // SaveImpl writes this back as "1" or "0", which this parse reads back.
            PreserveVCMServerListHierarchy.Initialize(NoneExceptionConvert.ToBooleanVerboseWithDefault(sPreserveVCMServerListHierarchy, true), true);
            
            // Is useing VCM's server list via multisite mode.
            string multisite = CRegistry.ReadRegKey(Registry.CurrentUser, "Software\\ZENLELIX Tech\\Vigil Client", "VCMMultiSite", "0");
            // A missing value reads as "0" and therefore as false. SaveImpl stores "1" or "0".
            VCMMultiSite.Initialize(NoneExceptionConvert.ToBooleanVerboseWithDefault(multisite, false), false);
            
            // Prompt AutoLoginServer Failure
            string sPromptDuringAutoLogon = IniFileAccessor.GetIniString(clientSettingLocation, "Admin", "PromptDuringAutoLogon", "");
            // The result is forced to false when the client is the main interface.
            PromptAutoLogonFailure.Initialize(NoneExceptionConvert.ToBooleanVerboseWithDefault(sPromptDuringAutoLogon, false) && !bUseClientAsMainInterface, false);
            
            // The ini default "30" and the parse fallback of 30 together cover both a missing
            // entry and non-numeric text.
            string sServerConnectionTimeoutSeconds = IniFileAccessor.GetIniString(clientSettingLocation, "Admin",
                "ServerConnectionTimeoutSeconds", "30");
            // Non-numeric text such as "abc" gives 30. Numeric text is taken as is, with no range
            // check in this code.
            ServerConnectionTimeoutSeconds.Initialize(NoneExceptionConvert.ToInt32WithDefault(sServerConnectionTimeoutSeconds, 30), 30);
            
            // The value name here is "AdvancedReportingTimeout", which differs from the property
            // name. SaveImpl writes to the same value name.
            string sAdvanceReportingTimeout = CRegistry.ReadRegKey(Registry.CurrentUser, "Software\\ZENLELIX Tech\\Vigil Client", 
                                                  "AdvancedReportingTimeout", "180");
            // The value falls back to 180 when it is missing or unparsable.
            AdvanceReportingTimeout.Initialize(NoneExceptionConvert.ToInt32WithDefault(sAdvanceReportingTimeout, 180), 180);
            
            string sDigitalPTZOnStart = CRegistry.ReadRegKey(Registry.CurrentUser, "Software\\ZENLELIX Tech\\Vigil Client",
                                            "DigitalPTZOnStart", "1");
            // Any text other than exactly "0" counts as enabled, including an empty string.
            bool bIsDigitalPTZOnStart = (sDigitalPTZOnStart != "0");
            IsDigitalPTZOnStart.Initialize(bIsDigitalPTZOnStart, true);

            // The float arithmetic gives 16/9 × 3/4 = 4/3 ≈ 1.3333, which is used both as the
            // registry default and as the parse fallback.
            float defaultSnapLayoutDesiredVideoAspectRatio = 16f / 9f * 3.0f / 4.0f;
            // The comma is replaced with a dot so that a value written under a culture using a
            // decimal comma, such as "1,3333", still parses with the invariant culture as 1.3333.
            var sSnapLayoutDesiredVideoAspectRatio = CRegistry
                .ReadRegKey(Registry.CurrentUser, "Software\\ZENLELIX Tech\\Vigil Client", 
                    "SnapLayoutDesiredVideoAspectRatio", defaultSnapLayoutDesiredVideoAspectRatio.ToString(CultureInfo.InvariantCulture))
                .Replace(',', '.');
            // SaveImpl writes the value with the invariant culture, so it normally reads back
            // without needing the comma replacement.
            SnapLayoutDesiredVideoAspectRatio.Initialize(
                NoneExceptionConvert.ToDoubleWithDefault(sSnapLayoutDesiredVideoAspectRatio, CultureInfo.InvariantCulture,
                    defaultSnapLayoutDesiredVideoAspectRatio),
                    defaultSnapLayoutDesiredVideoAspectRatio);
            
            // A missing value defaults to "-1", so multipage mode is on unless "0" or some other
            // text is stored.
            SnapLayoutMultipageModeEnabled.Initialize(
                CRegistry.ReadRegKey(Registry.CurrentUser, "Software\\ZENLELIX Tech\\Vigil Client",
                    "SnapLayoutMultiPageModeEnabled", "-1") == "-1",
                true);
            
            // Only "-1" enables this, and a missing value reads as "0". This follows the same
            // "-1"/"0" convention as SaveImpl.
            StartupFullscreen.Initialize(
                CRegistry.ReadRegKey(Registry.CurrentUser, "Software\\ZENLELIX Tech\\Vigil Client", 
                    "StartupFullscreen", "0") == "-1",
                false);
            
            // This uses the same "-1" convention as StartupFullscreen, and a missing value means
            // off.
            AutoHideFullScreenToolbar.Initialize(
                CRegistry.ReadRegKey(Registry.CurrentUser, "Software\\ZENLELIX Tech\\Vigil Client",
                    "AutoHideFullScreenToolbar", "0") == "-1",
                false);

            // The registry default is "1", so a missing value parses to true.
            var fullscreenAccessTaskbar = CRegistry.ReadRegKey(Registry.CurrentUser, "Software\\ZENLELIX Tech\\Vigil Client",
                "TaskbarMouseAccessFullscreen", "1");
            // SaveImpl stores this as "1" or "0", not "-1".
            TaskbarMouseAccessFullscreen.Initialize(NoneExceptionConvert.ToBooleanVerboseWithDefault(fullscreenAccessTaskbar, true), true);

            // The value is true only for the exact text "1", and a missing value defaults to "1".
            // SaveImpl does not write this item.
            UsagePerformanceEnabled.Initialize(
                CRegistry.ReadRegKey(Registry.CurrentUser, "Software\\ZENLELIX Tech\\Vigil Client",
                    "UsagePerformanceEnabled", "1") == "1",
                false);
            
            // This is read from the machine-wide key rather than the client's own key, and
            // SaveImpl never writes it.
            var kioskModeEnabled =   CRegistry.ReadRegKey(RegistryHive.LocalMachine, 
                                         "Software\\ZENLELIX Tech\\Vigil DVR", "KioskModeEnabled", "");
            // KioskModeEnabled must be set here, before the two kiosk button items below read its
            // Value.
            KioskModeEnabled.Initialize(NoneExceptionConvert.ToBooleanVerboseWithDefault(kioskModeEnabled, false), false);

            // A missing value defaults to "-1", which is the form SaveImpl writes for true.
            var rememberVCMSiteLoginRegValue = CRegistry.ReadRegKey(Registry.CurrentUser, "Software\\ZENLELIX Tech\\Vigil Client", 
                                                   "RememberDVRUsernameAndPasswordWhenUsingVCM", "-1");
            // The parse fallback is false, and it applies only when the text cannot be parsed.
            RememberVCMSiteLogin.Initialize(NoneExceptionConvert.ToBooleanVerboseWithDefault(rememberVCMSiteLoginRegValue, false), true);
            
            var sEnableRemoteDesktop = CRegistry.ReadRegKey(Registry.CurrentUser, "Software\\ZENLELIX Tech\\Vigil Client",
                                           "EnableRemoteDesktop", "");
            // An empty or missing value parses with the fallback of false.
            EnableRemoteDesktop.Initialize(NoneExceptionConvert.ToBooleanVerboseWithDefault(sEnableRemoteDesktop, false), false);

            //use Vigil DVR Kiosk mode setting for client too
            var sKioskModeDisableClientControlBox = CRegistry.ReadRegKey(RegistryHive.LocalMachine, 
                "Software\\ZENLELIX Tech\\Vigil DVR", "KioskModeDisableClientControlBox", "") == "1";
            // Three conditions must all hold: kiosk mode is on, the machine value is exactly "1",
            // and a local installation is detected. For example, kiosk on with "1" but no local
            // installation gives false.
            DisableControlBoxInKioskMode.Initialize(KioskModeEnabled.Value &&
                                                    sKioskModeDisableClientControlBox &&
                                                    LocalVigilDvrInstallationInfo.IsVigilDvrInstalled, false);

            // The machine value must be exactly "1", and a missing value reads as "".
            var sKioskModeDisableClientMinMaxBtns = CRegistry.ReadRegKey(RegistryHive.LocalMachine,
                "Software\\ZENLELIX Tech\\Vigil DVR", "KioskModeDisableClientMinMaxBtns", "") == "1";
            // The same three-way AND as the control-box item applies here. Neither item is written
            // back by SaveImpl.
            DisableMinMaxButtonInKioskMode.Initialize(KioskModeEnabled.Value &&
                                                      sKioskModeDisableClientMinMaxBtns &&
                                                      LocalVigilDvrInstallationInfo.IsVigilDvrInstalled, false);
            
            // Any text other than exactly "0" counts as enabled, and a missing value defaults to
            // "1".
            var keyboardAbuseDetectionValue = CRegistry.ReadRegKey(Registry.CurrentUser,
                                          "Software\\ZENLELIX Tech\\Vigil Client", 
                                          "KeyboardAbuseDetectionEnabled", "1") != "0";
            KeyboardAbuseDetectionEnabled.Initialize(keyboardAbuseDetectionValue, true);
            
            var keyboardAbuseMaxSameKeyDownValue = CRegistry.ReadRegKey(Registry.CurrentUser,
                "Software\\ZENLELIX Tech\\Vigil Client", 
                "KeyboardAbuseMaxSameKeyDownSeconds", "20");
            // The number of seconds falls back to 20 when the value is missing or not an integer.
            KeyboardAbuseMaxSameKeyDownSeconds.Initialize(NoneExceptionConvert.ToInt32WithDefault(keyboardAbuseMaxSameKeyDownValue, 20), 20);

            // This reads the registry value named "SnapLayoutPreferEvenSquares". An empty or
            // missing value gives false.
            SnapLayoutPreferEventSquares.Initialize(NoneExceptionConvert.ToBooleanVerboseWithDefault(CRegistry.ReadRegKey(Registry.CurrentUser,
                    "Software\\ZENLELIX Tech\\Vigil Client", "SnapLayoutPreferEvenSquares", ""), false),
                false);
            
            // This method returns true unconditionally. Individual read or parse problems fall
            // back to defaults instead of failing the load.
            return true;
        }

        /// <summary>
        /// Writes the persisted items back to their stores. The ini items go to the Admin section
        /// as upper-cased ToString text, and each registry flag uses the "1"/"0" or "-1"/"0"
        /// convention that Load compares against.
        /// </summary>
        protected override bool SaveImpl()
        {
            // Each write is combined with &=, which does not short-circuit. A failed write
            // therefore does not skip the later writes, and the method returns false if any single
            // write failed.
            bool bSaveSucceeded = true;
            // This is the same ini path that Load reads from, so values written here are picked up
            // on the next load.
            string strFileName = ConfigFiles.GetIniFileName("ClientSettings.dat");

            // Set client login registory
            bSaveSucceeded &=
                CRegistry.WriteRegKey(RegistryValueKind.String, Registry.CurrentUser, "Software\\ZENLELIX Tech\\Vigil Client", "ClientLogin",
                    LoginAppFirst.ToString());

            //Set auto login registory
            bSaveSucceeded &=
                CRegistry.WriteRegKey(RegistryValueKind.DWord, Registry.CurrentUser, 
                    "Software\\ZENLELIX Tech\\Vigil Client",
                    "AutoLogonEnabled", AutoLogonEnabled? "-1" : "0");

            // Set ShowSplashScreen to ini
            bSaveSucceeded &= IniFileAccessor.SetIniString(strFileName, "Admin", "ShowSplashScreen",
                ShowSplash.ToString().ToUpper());
            
            // Set ShowCameraNumber to ini
            bSaveSucceeded &= IniFileAccessor.SetIniString(strFileName, "Admin", "ShowCameraNumber", 
                ShowCameraNumber.ToString().ToUpper());
            
            // Black Theme
            bSaveSucceeded &= IniFileAccessor.SetIniString(strFileName, "Admin", "BlackTheme",
                BlackTheme.ToString().ToUpper());
            // Set Fullscreen Button
            bSaveSucceeded &= IniFileAccessor.SetIniString(strFileName, "Admin", "EnableFullScreenButton",
                EnableFullScreenButton.ToString().ToUpper());

            // Set AutoLogonToServers to ini
            bSaveSucceeded &= IniFileAccessor.SetIniString(strFileName, "Admin", "AutoLogonToServers",
                AutoLogonServers.ToString().ToUpper());
            
            // Set DisplayAll to ini
            bSaveSucceeded &= IniFileAccessor.SetIniString(strFileName, "Admin", "DisplayAll",
                DisplayAllAvailableCameras.ToString().ToUpper());
            
            // Set ManagedByVCM
            bSaveSucceeded &= IniFileAccessor.SetIniString(strFileName, "Admin", "ManagedByVCM",
                ManagedByVCM.ToString().ToUpper());
            
            // Preserve VCM Server List Hierarchy
            bSaveSucceeded &= CRegistry.WriteRegKey(RegistryValueKind.DWord, Registry.CurrentUser, 
                "Software\\ZENLELIX Tech\\Vigil Client", "PreserveVCMServerListHierarchy", PreserveVCMServerListHierarchy ? "1" : "0");
            
            // Each SettingItem is used directly as a condition here, so it converts to its bool
            // value.
            bSaveSucceeded &= CRegistry.WriteRegKey(RegistryValueKind.DWord, Registry.CurrentUser, 
                "Software\\ZENLELIX Tech\\Vigil Client", "VCMMultiSite", VCMMultiSite? "1":"0");
            
            // Set PromptDuringAutoLogon to ini
            bSaveSucceeded &= IniFileAccessor.SetIniString(strFileName, "Admin", "PromptDuringAutoLogon",
                PromptAutoLogonFailure.ToString().ToUpper());
            
            //Set ServerConnectionTimeout
            bSaveSucceeded &= IniFileAccessor.SetIniString(strFileName, "Admin", "ServerConnectionTimeoutSeconds", 
                ServerConnectionTimeoutSeconds.ToString());
            
            //Set AdvancedReportingTimeout
            bSaveSucceeded &= CRegistry.WriteRegKey(RegistryValueKind.DWord, Registry.CurrentUser, 
                                  "Software\\ZENLELIX Tech\\Vigil Client",
                                  "AdvancedReportingTimeout", AdvanceReportingTimeout.ToString());
            
            //Set Digital PTZ
            bSaveSucceeded &= CRegistry.WriteRegKey(RegistryValueKind.DWord, Registry.CurrentUser, 
                "Software\\ZENLELIX Tech\\Vigil Client",
                "DigitalPTZOnStart", IsDigitalPTZOnStart? "1" : "0");
            
            //Set SnapLayoutDesiredVideoAspectRatio
            bSaveSucceeded &= CRegistry.WriteRegKey(RegistryValueKind.String, Registry.CurrentUser,
                "Software\\ZENLELIX Tech\\Vigil Client",
                "SnapLayoutDesiredVideoAspectRatio", 
                SnapLayoutDesiredVideoAspectRatio.Value.ToString(CultureInfo.InvariantCulture));
            
            //Set SnapLayoutMultiPageMode
            bSaveSucceeded &= CRegistry.WriteRegKey(RegistryValueKind.DWord, Registry.CurrentUser,
                "Software\\ZENLELIX Tech\\Vigil Client",
                "SnapLayoutMultiPageModeEnabled", SnapLayoutMultipageModeEnabled ? "-1" : "0");
            
            // This writes "-1" for true because Load enables the option only on exactly "-1".
            bSaveSucceeded &= CRegistry.WriteRegKey(RegistryValueKind.DWord, Registry.CurrentUser,
                "Software\\ZENLELIX Tech\\Vigil Client",
                "StartupFullscreen", StartupFullscreen ? "-1" : "0");
            
            // This also uses "-1" for true, matching the exact "-1" comparison in Load.
            bSaveSucceeded &= CRegistry.WriteRegKey(RegistryValueKind.DWord, Registry.CurrentUser,
                "Software\\ZENLELIX Tech\\Vigil Client",
                "AutoHideFullScreenToolbar", AutoHideFullScreenToolbar ? "-1" : "0");
            
            // This writes "1"/"0", which the verbose boolean parse in Load reads back.
            bSaveSucceeded &= CRegistry.WriteRegKey(RegistryValueKind.DWord, Registry.CurrentUser,
                "Software\\ZENLELIX Tech\\Vigil Client",
                "TaskbarMouseAccessFullscreen", TaskbarMouseAccessFullscreen? "1" : "0");

            //Set Remember VCM Site Login
            bSaveSucceeded &= 
                CRegistry.WriteRegKey(RegistryValueKind.DWord, Registry.CurrentUser, 
                    "Software\\ZENLELIX Tech\\Vigil Client",
                    "RememberDVRUsernameAndPasswordWhenUsingVCM", RememberVCMSiteLogin ? "-1" : "0");
      
            //Sync allow multip clients to HKCU
            bSaveSucceeded &= CRegistry.WriteRegKey(RegistryValueKind.DWord, RegistryHive.CurrentUser,
                "Software\\ZENLELIX Tech\\Vigil Client",
                "ClientAllowMultipleInstances", AllowMultiInstances ? "1" : "0");

            // The result is false if at least one ini or registry write reported failure. Any
            // earlier writes that succeeded are kept.
            return bSaveSucceeded;
        }
    }
}
