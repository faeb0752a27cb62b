/*
 * Both groups share one ini file and one registry key. The constructor and Dispose both clear
 * them, so every test starts from the defaults. SearchLikeSettings loads its values in its
 * constructor, and NestingSettings holds one as an item. Page is a SettingGroupUIBase with its own
 * group plus an injected one. The tests follow pending values through Save, Cancel and
 * SetValueToDefault, and the Changed and Changing events.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.Win32;
using Vigil.Core;
using Vigil.Patterns.Setting;
using Vigil.Utils;
using Xunit;

namespace Program.Tests.Vigil
{
    /// <summary>
    /// Settings groups as the client writes them (ClientSettings/*Settings.cs): items registered
    /// with AddRange, read in Load with a fallback, written in SaveImpl to an ini file and the
    /// registry.
    /// </summary>
    public class SettingsTests : IDisposable
    {
        const string RegKey = @"Software\Program.Tests.Vigil\Settings";
        static readonly string IniFile = Path.Combine(Path.GetTempPath(), "Program.Tests.Settings.dat");

        class SearchLikeSettings : SettingGroupBase
        {
            public SettingItem<int> Timeout { get; private set; }
            public SettingItem<bool> AutoSearch { get; private set; }

            public SearchLikeSettings()
            {
                // Each item is assigned and registered in one call, so the group's Save, Cancel
                // and IsDirty cover it.
                AddRange(Timeout = new SettingItem<int>(), AutoSearch = new SettingItem<bool>());
                Load();
            }

            public override bool Load()
            {
                // "900" applies when the key is missing, ToInt32WithDefault(900) applies when the
                // value will not parse, and the second argument sets the default value.
                Timeout.Initialize(IniFileAccessor.GetIniString(IniFile, "Admin", "Timeout", "900").ToInt32WithDefault(900), 900);
                // A missing registry value reads as "-1", which the first test expects to load as
                // true.
                AutoSearch.Initialize(CRegistry.ReadRegKey(Registry.CurrentUser, RegKey, "AutoSearch", "-1").ToBooleanVerboseWithDefault(false), true);
                return true;
            }

            protected override bool SaveImpl()
            {
                bool result = IniFileAccessor.SetIniString(IniFile, "Admin", "Timeout", Timeout.ToString());
                // WriteRegKey runs before "&& result", so the registry is written even when the
                // ini write failed. The method returns true only if both writes succeeded.
                return CRegistry.WriteRegKey(RegistryValueKind.DWord, Registry.CurrentUser, RegKey, "AutoSearch", AutoSearch ? "-1" : "0") && result;
            }
        }

        class NestingSettings : SettingGroupBase
        {
            public SearchLikeSettings Inner { get; } = new SearchLikeSettings();

            public NestingSettings()
            {
                // Registering Inner as an item lets the outer group's IsDirty, Cancel and Changed
                // reach it.
                AddRange(Inner);
            }

            protected override bool SaveImpl() => Inner.Save();
        }

        public SettingsTests()
        {
            // The constructor clears leftovers from an earlier run that stopped before Dispose.
            Dispose();
        }

        public void Dispose()
        {
            File.Delete(IniFile);
            // Deleting the parent key also removes RegKey beneath it.
            CRegistry.DeleteRegKey(Registry.CurrentUser, "Software", "Program.Tests.Vigil");
        }

        [Fact]
        public void EditsStayPendingUntilSaveThenRaiseChangedAndReadBack()
        {
            var settings = new SearchLikeSettings();
            Assert.Equal(900, (int)settings.Timeout);
            Assert.True(settings.AutoSearch);

            var changes = new List<object>();
            settings.Timeout.Changed += (sender, e) => changes.Add(e.NewValue);
            settings.Timeout.Value = 300;
            settings.AutoSearch.Value = false;

            // Setting Value only stores a pending VolatileValue. Value stays 900 and Changed is
            // not raised until Save.
            Assert.Equal(900, settings.Timeout.Value);
            Assert.Equal(300, settings.Timeout.VolatileValue);
            Assert.True(settings.IsDirty);
            Assert.Empty(changes);

            Assert.True(settings.Save());
            // Save raises Changed once, with the new value 300.
            Assert.Equal(new object[] { 300 }, changes);
            Assert.False(settings.IsDirty);
            Assert.Equal("300", IniFileAccessor.GetIniString(IniFile, "admin", "TIMEOUT", ""));
            // false is stored as "0".
            Assert.Equal("0", CRegistry.ReadRegKey(Registry.CurrentUser, RegKey, "AutoSearch", ""));

            var reloaded = new SearchLikeSettings();
            Assert.Equal(300, (int)reloaded.Timeout);
            Assert.False(reloaded.AutoSearch);

            settings.Save();
            // Saving again with nothing pending raises no further Changed.
            Assert.Single(changes);
        }

        [Fact]
        public void CancelAndDefaultsActOnPendingValuesAndReachNestedGroups()
        {
            var settings = new NestingSettings();
            settings.Inner.Timeout.Value = 60;
            Assert.True(settings.IsDirty);
            // Cancel on the outer group drops Inner's pending 60.
            settings.Cancel();
            Assert.False(settings.IsDirty);
            Assert.Equal(900, settings.Inner.Timeout.VolatileValue);

            // With one argument, Initialize sets the value to 120 but keeps the default at 900.
            settings.Inner.Timeout.Initialize(120);
            Assert.Equal(900, settings.Inner.Timeout.DefaultValue);
            settings.Inner.Timeout.SetValueToDefault();
            // SetValueToDefault only makes 900 pending, so Value stays 120 until Save.
            Assert.Equal(120, settings.Inner.Timeout.Value);

            bool groupChanged = false;
            settings.Changed += (sender, e) => groupChanged = true;
            Assert.True(settings.Save());
            Assert.True(groupChanged);
            // Save commits 900, writes it to the ini file and raises the outer group's Changed.
            Assert.Equal(900, settings.Inner.Timeout.Value);
            Assert.Equal("900", IniFileAccessor.GetIniString(IniFile, "Admin", "Timeout", ""));
        }

        [Fact]
        public void SettingsPageIsDirtyForItsOwnAndInjectedSettings()
        {
            var own = new SearchLikeSettings();
            var injected = new SearchLikeSettings();
            var page = new Page(own, injected);
            var changing = 0;
            page.Changing += (sender, e) => changing++;

            // The pending edit in the injected group alone is enough to make the page dirty.
            injected.AutoSearch.Value = false;
            page.Edit();
            Assert.True(page.IsDirty);
            Assert.Equal(1, changing);

            // Saving the page commits its own Timeout of 5 but leaves the injected group's pending
            // edit. That edit keeps the page dirty until the group is cancelled.
            page.Save();
            Assert.Equal(5, (int)own.Timeout);
            Assert.True(page.IsDirty);
            injected.Cancel();
            Assert.False(page.IsDirty);

            own.Timeout.Value = 7;
            // The page's Cancel drops its own pending 7, so VolatileValue returns to the saved 5.
            page.Cancel();
            Assert.Equal(5, own.Timeout.VolatileValue);
        }

        class Page : SettingGroupUIBase
        {
            private readonly SearchLikeSettings _settings;

            /// <summary>
            /// The base receives the page's own group, and InjectSetting adds a second group whose
            /// dirty state also counts for the page.
            /// </summary>
            public Page(SearchLikeSettings settings, SettingGroupBase extra) : base(settings)
            {
                _settings = settings;
                InjectSetting(extra);
            }

            public void Edit()
            {
                _settings.Timeout.Value = 5;
                // Raises Changing once for the pending edit; this is the single Changing the test
                // counts.
                OnChanging(EventArgs.Empty);
            }
        }
    }
}
