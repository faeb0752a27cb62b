/*
 * Tests for settings classes that persist to the current user's registry key, to an ini file and
 * to a settings manager, and for the dialogs that edit them. Each class loads its stored values
 * when it is constructed and writes them with Save, so most tests save through one instance and
 * check a fresh one. Dispose deletes the keys a test wrote or puts the stored value back, so the
 * tests do not depend on each other. The export and VCM tests share the "WinForms dialogs"
 * collection, so they never run alongside other dialog tests.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Win32;
using Vigil.Core;
using Vigil.Settings;
using Vigil.Utils;
using VIGILClient.ClientSettings;
using VIGILClient.ClientSettings.UI;
using VIGILClient.VIGILCom.VigilCommon;
using Xunit;

namespace Program.Tests.Client.Settings
{
    /// <summary>The Help page's settings, kept under the client's registry key.</summary>
    public class HelpMenuSettingsTests : IDisposable
    {
        /// <summary>
        /// The client's key under HKEY_CURRENT_USER. The help-menu settings live in a
        /// "CustomHelpMenu" subkey, and the older single-entry values sit directly under this key.
        /// </summary>
        const string ClientKey = @"Software\ZENLELIX Tech\Vigil Client";

        public void Dispose()
        {
            // Both layouts are cleared: the new subkey, and the four values the older single entry
            // used.
            CRegistry.DeleteRegKey(Registry.CurrentUser, ClientKey, "CustomHelpMenu");
            foreach (string name in new[] { "CustomHelpMenuEnabled", "CustomHelpMenuAction", "CustomHelpMenuParams", "CustomHelpMenuText" })
            {
                CRegistry.DeleteRegKeyValue(Registry.CurrentUser, ClientKey, name);
            }
        }

        [Fact]
        public void SavedEntriesLoadBackAndTheAboutButtonFollowsTheChosenOne()
        {
            var settings = new HelpMenuSettings();
            settings.EnableCustomHelp.Value = true;
            settings.EnableReplaceAboutButton.Value = true;
            // Entry 3 is chosen to replace the About button, so GetSeletedItemMenuText on the
            // loaded copy must give entry 3's text.
            settings.ItemIndexReplaceAboutButton.Value = 3;
            settings.CustomHelpMenu3.MenuText.Value = "Support";
            settings.CustomHelpMenu3.Action.Value = "https://support.example";
            settings.CustomHelpMenu3.ShowOnHelpMenu.Value = true;
            Assert.True(settings.Save());

            var loaded = new HelpMenuSettings();
            Assert.True(loaded.EnableCustomHelp);
            Assert.True(loaded.EnableReplaceAboutButton);
            Assert.True(loaded.CustomHelpMenu3.ShowOnHelpMenu);
            Assert.Equal("https://support.example", (string)loaded.CustomHelpMenu3.Action);
            Assert.Equal("Support", loaded.GetSeletedItemMenuText());
            // Entries that were never set stay hidden after the load.
            Assert.False(loaded.CustomHelpMenu1.ShowOnHelpMenu);
        }

        [Fact]
        public void TheOldSingleEntryMovesToTheFirstEntry()
        {
            // The old layout stores its flag as the string "-1", and the test expects that to load
            // as true.
            CRegistry.WriteRegKey(RegistryValueKind.String, Registry.CurrentUser, ClientKey, "CustomHelpMenuEnabled", "-1");
            CRegistry.WriteRegKey(RegistryValueKind.String, Registry.CurrentUser, ClientKey, "CustomHelpMenuAction", "manual.pdf");
            CRegistry.WriteRegKey(RegistryValueKind.String, Registry.CurrentUser, ClientKey, "CustomHelpMenuText", "Manual");

            var settings = new HelpMenuSettings();

            // There is no "CustomHelpMenu" subkey yet, so these values come from the old single
            // entry, moved into entry 1.
            Assert.True(settings.EnableCustomHelp);
            Assert.True(settings.CustomHelpMenu1.ShowOnHelpMenu);
            Assert.Equal("manual.pdf", (string)settings.CustomHelpMenu1.Action);
            // With the old entry moved, entry 1 is the selected item, the same instance
            // GetSelectedItem returns.
            Assert.Same(settings.CustomHelpMenu1, settings.GetSelectedItem());
            // Once saved under the new key, the old values are not read again.
            settings.CustomHelpMenu1.MenuText.Value = "Handbook";
            settings.Save();
            // A fresh load gives the new text, not the old "Manual" still stored in the old
            // values, so after a save the new subkey wins.
            Assert.Equal("Handbook", new HelpMenuSettings().GetSeletedItemMenuText());
        }
    }

    /// <summary>The saved logins the Startup page manages.</summary>
    public class LoginAccountsHistoryTests : IDisposable
    {
        public void Dispose()
        {
            CRegistry.DeleteRegKey(Registry.CurrentUser, @"Software\ZENLELIX Tech\Vigil Client", "Logins");
        }

        [Fact]
        public void LoginsAreStoredEncodedAndNumberedAgainAfterARemoval()
        {
            // The key is removed before the first load, so the default accounts are offered
            // whatever an earlier run left behind.
            CRegistry.DeleteRegKey(Registry.CurrentUser, @"Software\ZENLELIX Tech\Vigil Client", "Logins");
            var history = new LoginAccountsHistory();
            // With nothing saved, an administrator and a user are offered.
            Assert.Equal(new[] { "administrator", "user" }, new List<string>(history.LoginAccounts.Value.Keys).ToArray());

            var logins = new Dictionary<string, CLogin>
            {
                ["ann"] = new CLogin { UserName = "Ann", Password = "s3cret-pw", Group = CLogin.UserGroupType.eUsers, AutoLogoffEnabled = true, AutoLogoffTimeoutMinutes = 15 },
                ["bob"] = new CLogin { UserName = "Bob", Password = "pw", DefaultView = "Lobby" },
            };
            // The whole dictionary is assigned, not edited in place, so the setting sees a new
            // value to save.
            history.LoginAccounts.Value = logins;
            history.Save();
            // The user name is not stored as plain text, so the value written for the first login
            // differs from its name.
            Assert.NotEqual("Ann", CRegistry.ReadRegKey(Registry.CurrentUser, @"Software\ZENLELIX Tech\Vigil Client\Logins", "ClientUser0"));

            logins.Remove("ann");
            // A new dictionary is assigned after the removal, and the single login left is saved
            // again under the renumbered values.
            history.LoginAccounts.Value = new Dictionary<string, CLogin>(logins);
            history.Save();

            var loaded = new LoginAccountsHistory().LoginAccounts.Value;
            // One login is expected back, so nothing from the removed entry stays in the key after
            // the save.
            CLogin bob = Assert.Single(loaded.Values);
            Assert.Equal("Bob", bob.UserName);
            // The password comes back in plain text after the encoded round trip.
            Assert.Equal("pw", bob.Password);
            // This login was given no group, and the test expects eAdministrators after the load.
            Assert.Equal(CLogin.UserGroupType.eAdministrators, bob.Group);
            Assert.Equal("Lobby", bob.DefaultView);
            Assert.True(loaded.ContainsKey("bob"));
        }
    }

    /// <summary>The settings export takes the client's key with the settings the pages keep under it.</summary>
    [Collection("WinForms dialogs")]
    public class SettingsTransferTests : IDisposable
    {
        public void Dispose()
        {
            CRegistry.DeleteRegKey(Registry.CurrentUser, @"Software\ZENLELIX Tech\Vigil Client", "Treeview");
        }

        [Fact]
        public void ExportHoldsTheTreeViewChoice()
        {
            // ShowAudio is set to false so the exported data holds a value of 0 that differs from
            // a default.
            var treeview = new TreeviewSettings();
            treeview.ShowAudio.Value = false;
            Assert.True(treeview.Save());
            string file = Path.GetTempFileName();
            try
            {
                // The second argument is false, and the export returns true once the file is
                // written.
                Assert.True(new CSettingsTransfer().Export(file, false));

                var xml = new XmlDocument();
                xml.Load(file);
                // The "reg" element holds the exported registry as Base64 of UTF-8 text. Each line
                // has the key path, the value name and the value, separated by tabs.
                string reg = Encoding.UTF8.GetString(Convert.FromBase64String(xml.DocumentElement["reg"].InnerText));
                // Mono keeps key names in lower case.
                Assert.Contains("\\Vigil Client\\Treeview\tShowAudio\t0", reg, StringComparison.OrdinalIgnoreCase);
            }
            finally
            {
                // GetTempFileName creates the file, so it is deleted whether or not the export
                // succeeded.
                File.Delete(file);
            }
        }

        [Fact]
        public void ExportIntoAMissingFolderReportsFailure()
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), "settings.xml");
            // The folder is a new GUID that was never created, so writing the file fails. Export
            // reports that by returning false rather than throwing.
            Assert.False(new CSettingsTransfer().Export(file, false));
        }

        /// <summary>
        /// Cancel, pressed while the export writes its files, stops it: the export runs off the
        /// window's thread, so the window takes the click and stays open until the export ends.
        /// </summary>
        [Fact]
        public void CancelStopsAnExportWhileItRuns() => UiThread.Run(() =>
        {
            // A hundred files of 100,000 characters each go in the client's local data folder, so
            // the export takes long enough for Cancel to be pressed while it runs.
            string[] extra = Enumerable.Range(0, 100).Select(i => Path.Combine(VigilClientDataPath.VigilClientLocalAppDataPath, "TransferTest" + i + ".dat")).ToArray();
            foreach (string f in extra) File.WriteAllText(f, new string('x', 100000));
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xml");
            try
            {
                using (var form = new frmSettingsTransfer())
                {
                    bool saved = false;
                    // TransferWindow shows the window modally and returns only once it closes, so
                    // this timer does the user's part while that call is running.
                    var timer = new Timer { Interval = 10 };
                    timer.Tick += (s, e) =>
                    {
                        // Any other visible form is taken to be the save dialog opened by the
                        // transfer window.
                        Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f != form);
                        if (!saved && dialog != null)
                        {
                            // Mono's save dialog: the empty combo box is the file name.
                            saved = true;
                            // The file name goes in before the dialog is accepted, which starts
                            // the export into that file.
                            dialog.Controls.OfType<ComboBox>().First(c => c.Text == "").Text = file;
                            dialog.AcceptButton.PerformClick();
                        }
                        else if (saved && form.Visible && form.lblStatus.Text.EndsWith(".dat"))
                        {
                            // The status names a .dat file only while the export is copying the
                            // extra files, so Cancel is pressed mid-export. The timer is stopped
                            // first so it clicks only once.
                            timer.Stop();
                            form.cmdCancel.PerformClick();
                        }
                    };
                    timer.Start();
                    // The first argument is true, and with it the window opens its save dialog,
                    // which the timer fills in above.
                    form.TransferWindow(true, false);
                    timer.Stop();
                    Assert.True(form.Cancelled);
                }
                // A cancelled export leaves no file behind.
                Assert.False(File.Exists(file));
            }
            finally
            {
                // The extra files sit in the client's real data folder, so they are removed even
                // if an assert fails.
                foreach (string f in extra) File.Delete(f);
                File.Delete(file);
            }
        });
    }

    /// <summary>The keep-aspect-ratio flag that live windows read from the Window section.</summary>
    public class AspectRatioSettingsTests : IDisposable
    {
        /// <summary>
        /// The flag's value before the test, read with "1" as the default. Dispose writes it back.
        /// </summary>
        private readonly string _stored = IniFileAccessor.GetIniString(ConfigFiles.GetIniFileName("ClientSettings.dat"), "Window", "AspectRatio", "1");

        public void Dispose()
        {
            IniFileAccessor.SetIniString(ConfigFiles.GetIniFileName("ClientSettings.dat"), "Window", "AspectRatio", _stored);
        }

        [Fact]
        public void TheStoredFlagIsLoaded()
        {
            // The test sets "1" itself rather than relying on what was stored, and the stored
            // value is restored afterwards.
            IniFileAccessor.SetIniString(ConfigFiles.GetIniFileName("ClientSettings.dat"), "Window", "AspectRatio", "1");
            Assert.True(new AspectRatioSettings().KeepAspectRatio);
        }
    }

    /// <summary>The access-control logins the Startup page's Garbenia dialog edits.</summary>
    public class GarbeniaSettingsTests : IDisposable
    {
        public void Dispose()
        {
            CRegistry.DeleteRegKey(Registry.CurrentUser, @"Software\ZENLELIX Tech\Vigil Client", "Garbenia");
        }

        [Fact]
        public void ALoginsLicenceKeySurvivesSaveAndLoad()
        {
            // LicenseKey is a property of a single login, so the test checks that it round-trips
            // inside the list.
            var settings = new GarbeniaSettings();
            settings.Logins.Value = new List<GarbeniaSettings.LoginSettings> { new GarbeniaSettings.LoginSettings { APIUsername = "guard", LicenseKey = "KEY-2024-17" } };
            Assert.True(settings.Save());

            Assert.Equal("KEY-2024-17", Assert.Single(new GarbeniaSettings().Logins.Value).LicenseKey);
        }
    }

    /// <summary>The VCM list that the Startup page's Set VCM button edits.</summary>
    [Collection("WinForms dialogs")]
    public class StartupPageVCMListTests : IDisposable
    {
        /// <summary>
        /// The VCM list as it was before the test. Dispose applies and saves it again, so the Set
        /// VCM edits do not stay.
        /// </summary>
        private readonly List<CVCMInfo> _stored = VCMSettings.GetAllVCMInfo();

        public void Dispose()
        {
            // Apply replaces the list in the shared instance, and Save then persists it.
            SettingsManager.GetSettingInstance<VCMSettings>().VCMs.Apply(_stored);
            SettingsManager.GetSettingInstance<VCMSettings>().Save();
        }

        [Fact]
        public void AnEditedListIsSavedWithThePageAndDroppedOnCancel() => UiThread.Run(() =>
        {
            using (var form = new Form())
            {
                // The page is shown inside a real form so its button can be clicked.
                var page = new StartupCategoryUI();
                form.Controls.Add(page);
                form.Show();
                // The button is enabled by hand so PerformClick is not ignored, whatever state the
                // page set.
                page.cmdSetVcm.Enabled = true;

                void AddVCM(string name)
                {
                    // The click opens frmEditVCMs and returns only when it closes, so this timer,
                    // started before the click, adds the entry and closes the dialog with OK.
                    var timer = new Timer { Interval = 50 };
                    timer.Tick += (sender, e) =>
                    {
                        frmEditVCMs dialog = Application.OpenForms.OfType<frmEditVCMs>().FirstOrDefault(f => f.Visible);
                        // Ticks before the dialog is visible do nothing, and the timer stops on
                        // the first tick that finds it.
                        if (dialog == null) return;
                        timer.Stop();
                        dialog.VCMServers.Add(new CVCMInfo { Name = name, IPAddress = "10.0.0.9" });
                        dialog.DialogResult = DialogResult.OK;
                    };
                    timer.Start();
                    // This call returns only after the timer has set DialogResult, which closes
                    // the dialog.
                    page.cmdSetVcm.PerformClick();
                }

                AddVCM("Head office");
                // The edited list reaches the stored VCM settings only when the page is saved.
                page.Save();
                Assert.Contains(VCMSettings.GetAllVCMInfo(), v => v.Name == "Head office");

                AddVCM("Branch");
                page.Cancel();
                // Cancel drops the unsaved "Branch" entry and leaves the shared VCM settings
                // unchanged, with nothing waiting to be saved.
                Assert.False(SettingsManager.GetSettingInstance<VCMSettings>().IsDirty);
                Assert.DoesNotContain(VCMSettings.GetAllVCMInfo(), v => v.Name == "Branch");
            }
        });
    }
}
