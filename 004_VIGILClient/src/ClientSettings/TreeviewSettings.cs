using Microsoft.Win32;
using System;
using Vigil.Core;
using Vigil.Patterns.Setting;
using Vigil.Utils;

namespace VIGILClient.ClientSettings
{
    /// <summary>
    /// Treeview Settings
    /// </summary>
    internal sealed class TreeviewSettings : SettingGroupBase
    {
        /// <summary>
        /// Constructs <see cref="TreeviewSettings"/> object
        /// </summary>
        public TreeviewSettings()
        {
            // Every item must be registered with the group before Load runs, so that the group's
            // revert and save tracking covers all ten flags.
            AddRange(new IRevertible[] {
                ShowCameras = new SettingItem<bool>(),
                ShowDisplayAll= new SettingItem<bool>(),
                ShowQuickExport = new SettingItem<bool>(),
                ShowAudio = new SettingItem<bool>(),
                ShowRelay = new SettingItem<bool>(),
                ShowVPOS = new SettingItem<bool>(),
                ShowUserAudit = new SettingItem<bool>(),
                ShowAnalytics = new SettingItem<bool>(),
                ShowOther = new SettingItem<bool>(),
                ShowDiagnostics = new SettingItem<bool>(),
            });

            // Loading from the constructor means a new instance always reflects the registry, with
            // each flag's saved value set as its initial value.
            Load();
        }

        /// <summary>
        /// Boolean value indicating whether camera section should be shown in treeview.
        /// </summary>
        public SettingItem<bool> ShowCameras { get; private set; }

        /// <summary>
        /// Boolean value indicating whether Quad section should be shown in treeview.
        /// </summary>
        public SettingItem<bool> ShowDisplayAll { get; private set; }

        /// <summary>
        /// Boolean value indicating whether Saved Video should be shown in treeview.
        /// </summary>
        public SettingItem<bool> ShowQuickExport { get; private set; }

        /// <summary>
        /// Boolean value indicating whether Audio options should be shown in treeview.
        /// </summary>
        public SettingItem<bool> ShowAudio { get; private set; }

        /// <summary>
        /// Boolean value indicating whether Sensor option should be shown in Tree view.
        /// </summary>
        public SettingItem<bool> ShowRelay { get; private set; }

        /// <summary>
        /// Boolean value indicating whether POS option should be shown in treeview.
        /// </summary>
        public SettingItem<bool> ShowVPOS { get; private set; }

        /// <summary>
        /// Boolean value indicating whether User Audit option should be shown in treeview.
        /// </summary>
        public SettingItem<bool> ShowUserAudit { get; private set; }

        /// <summary>
        /// Boolean value indicating whether Analytics option should be shown in treeview.
        /// </summary>
        public SettingItem<bool> ShowAnalytics { get; private set; }

        /// <summary>
        /// Boolean value indicating whether Other option should be shown in treeview.
        /// </summary>
        public SettingItem<bool> ShowOther { get; private set; }

        /// <summary>
        /// Boolean value indicating whether Diagnostics option should be shown in treeview.
        /// </summary>
        public SettingItem<bool> ShowDiagnostics { get; private set; }

        /// <inheritdoc />
        public override bool Load()
        {
            // A missing value falls back to "1", so every section is shown on a first run; a value
            // present but not readable as a boolean gives false instead, hiding that section.
            ShowCameras.Initialize(CRegistry.ReadRegKey(Registry.CurrentUser, @"Software\ZENLELIX Tech\Vigil Client\Treeview", "ShowCameras", "1").ToBooleanVerboseWithDefault(false), true);
            ShowDisplayAll.Initialize(CRegistry.ReadRegKey(Registry.CurrentUser, @"Software\ZENLELIX Tech\Vigil Client\Treeview", "ShowDisplayAll", "1").ToBooleanVerboseWithDefault(false), true);
            ShowQuickExport.Initialize(CRegistry.ReadRegKey(Registry.CurrentUser, @"Software\ZENLELIX Tech\Vigil Client\Treeview", "ShowQuickExport", "1").ToBooleanVerboseWithDefault(false), true);
            ShowAudio.Initialize(CRegistry.ReadRegKey(Registry.CurrentUser, @"Software\ZENLELIX Tech\Vigil Client\Treeview", "ShowAudio", "1").ToBooleanVerboseWithDefault(false), true);
            ShowRelay.Initialize(CRegistry.ReadRegKey(Registry.CurrentUser, @"Software\ZENLELIX Tech\Vigil Client\Treeview", "ShowRelay", "1").ToBooleanVerboseWithDefault(false), true);
            ShowVPOS.Initialize(CRegistry.ReadRegKey(Registry.CurrentUser, @"Software\ZENLELIX Tech\Vigil Client\Treeview", "ShowVPOS", "1").ToBooleanVerboseWithDefault(false), true);
            ShowUserAudit.Initialize(CRegistry.ReadRegKey(Registry.CurrentUser, @"Software\ZENLELIX Tech\Vigil Client\Treeview", "ShowUserAudit", "1").ToBooleanVerboseWithDefault(false), true);
            // ShowAnalytics is stored under the registry name "ShowAdvancedReporting"; Load and
            // SaveImpl must keep using the same name or the saved choice will not be read back.
            ShowAnalytics.Initialize(CRegistry.ReadRegKey(Registry.CurrentUser, @"Software\ZENLELIX Tech\Vigil Client\Treeview", "ShowAdvancedReporting", "1").ToBooleanVerboseWithDefault(false), true);
            ShowOther.Initialize(CRegistry.ReadRegKey(Registry.CurrentUser, @"Software\ZENLELIX Tech\Vigil Client\Treeview", "ShowOther", "1").ToBooleanVerboseWithDefault(false), true);
            ShowDiagnostics.Initialize(CRegistry.ReadRegKey(Registry.CurrentUser, @"Software\ZENLELIX Tech\Vigil Client\Treeview", "ShowDiagnostics", "1").ToBooleanVerboseWithDefault(false), true);
            return true;
        }

        /// <inheritdoc />
        protected override bool SaveImpl()
        {
            // Values are written as DWord 1 or 0, which Load reads back as strings and converts,
            // so the two methods must agree on this encoding.
            CRegistry.WriteRegKey(RegistryValueKind.DWord, Registry.CurrentUser, @"Software\ZENLELIX Tech\Vigil Client\Treeview", "ShowCameras", ShowCameras ? "1" : "0");
            CRegistry.WriteRegKey(RegistryValueKind.DWord, Registry.CurrentUser, @"Software\ZENLELIX Tech\Vigil Client\Treeview", "ShowDisplayAll", ShowDisplayAll ? "1" : "0");
            CRegistry.WriteRegKey(RegistryValueKind.DWord, Registry.CurrentUser, @"Software\ZENLELIX Tech\Vigil Client\Treeview", "ShowQuickExport", ShowQuickExport ? "1" : "0");
            CRegistry.WriteRegKey(RegistryValueKind.DWord, Registry.CurrentUser, @"Software\ZENLELIX Tech\Vigil Client\Treeview", "ShowAudio", ShowAudio ? "1" : "0");
            CRegistry.WriteRegKey(RegistryValueKind.DWord, Registry.CurrentUser, @"Software\ZENLELIX Tech\Vigil Client\Treeview", "ShowRelay", ShowRelay ? "1" : "0");
            CRegistry.WriteRegKey(RegistryValueKind.DWord, Registry.CurrentUser, @"Software\ZENLELIX Tech\Vigil Client\Treeview", "ShowVPOS", ShowVPOS ? "1" : "0");
            CRegistry.WriteRegKey(RegistryValueKind.DWord, Registry.CurrentUser, @"Software\ZENLELIX Tech\Vigil Client\Treeview", "ShowUserAudit", ShowUserAudit ? "1" : "0");
            // This writes ShowAnalytics under "ShowAdvancedReporting" to match the name Load
            // reads.
            CRegistry.WriteRegKey(RegistryValueKind.DWord, Registry.CurrentUser, @"Software\ZENLELIX Tech\Vigil Client\Treeview", "ShowAdvancedReporting", ShowAnalytics ? "1" : "0");
            CRegistry.WriteRegKey(RegistryValueKind.DWord, Registry.CurrentUser, @"Software\ZENLELIX Tech\Vigil Client\Treeview", "ShowOther", ShowOther ? "1" : "0");
            CRegistry.WriteRegKey(RegistryValueKind.DWord, Registry.CurrentUser, @"Software\ZENLELIX Tech\Vigil Client\Treeview", "ShowDiagnostics", ShowDiagnostics ? "1" : "0");
            return true;
        }
    }
}
