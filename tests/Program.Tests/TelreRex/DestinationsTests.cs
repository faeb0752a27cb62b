/*
 * Tests that CDestinations saves destinations to and loads them from a registry key, and that
 * CDestinationManager moves them between keys and edits them. Each test instance gets its own HKCU
 * key and temp folder, named by a new GUID. Dispose removes both, so tests never see each other's
 * entries. WriteDest writes raw Destinations subkeys with only a Path string and a Type DWORD.
 * This lets loading be checked without going through SaveDestinations.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.Win32;
using TelreRex;
using Xunit;

namespace Program.Tests.TelreRex
{
    public class DestinationsTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new class instance for each test, so every test gets a new key.
        /// </summary>
        private readonly string m_sKey = @"Software\TelreRexTests\" + Guid.NewGuid().ToString("N");
        private readonly string m_sDir = Path.Combine(Path.GetTempPath(), "TelreRexTests", Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            // Passing false means a key that was never created does not throw.
            Registry.CurrentUser.DeleteSubKeyTree(m_sKey, false);
            if (Directory.Exists(m_sDir)) Directory.Delete(m_sDir, true);
        }

        private string Folder(string name) => Path.Combine(m_sDir, name);

        /// <summary>
        /// The name is "N" plus the folder name, and the root comes from the path. The same
        /// reserved value goes into both AlarmReserved and PosReserved.
        /// </summary>
        private static CDestination Dest(string path, DestinationType type, int reserved = 0) =>
            new CDestination { Name = "N" + Path.GetFileName(path), Path = path, RootPath = Path.GetPathRoot(path), DestType = type,
                DriveType = DestinationDriveType.eNetwork, AlarmReserved = reserved, PosReserved = reserved };

        private void WriteDest(string sub, string path, DestinationType type)
        {
            // CreateSubKey opens the key if it exists, so a second write to the same sub replaces
            // its values.
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(m_sKey + @"\Destinations\" + sub))
            {
                key.SetValue("Path", path);
                key.SetValue("Type", (int)type, RegistryValueKind.DWord);
            }
        }

        [Fact]
        public void SavedDestinationsLoadBackWithTheirSettings()
        {
            var export = Dest(Folder("export"), DestinationType.eExportDrive, 5);
            export.IncludeFilePaths = "a;b";
            export.IncludeAuditLog = true;
            export.RememberSelectionState = false;
            var data = Dest(Folder("data"), DestinationType.eVideoDataDrive, 7);
            // Saving creates the destination folder and sets each KeyName from the item's
            // position, so export, the first item, ends in Dest01.
            CDestinations.SaveDestinations(new List<CDestination> { export, data }, Registry.CurrentUser, m_sKey);

            Assert.True(Directory.Exists(export.Path));
            Assert.EndsWith("Dest01", export.KeyName);
            // Sorted by KeyName, so the export drive (Dest01) comes before the data drive.
            List<CDestination> loaded = CDestinations.LoadDestinations(Registry.CurrentUser, m_sKey).OrderBy(d => d.KeyName).ToList();
            Assert.Equal(2, loaded.Count);
            CDestination e = loaded[0];
            // Comparing two arrays checks every field in one assertion. IncludeExportAudit was
            // never set, so false is expected.
            Assert.Equal(new object[] { export.Name, export.Path, export.RootPath, DestinationType.eExportDrive, DestinationDriveType.eNetwork, "a;b", true, false, false },
                new object[] { e.Name, e.Path, e.RootPath, e.DestType, e.DriveType, e.IncludeFilePaths, e.IncludeAuditLog, e.IncludeExportAudit, e.RememberSelectionState });
            // Reserved space is read back only for data drives.
            Assert.Equal(0, e.AlarmReserved);
            // The data drive was saved with 7, and both reserved values come back as 7.
            Assert.Equal(7, loaded[1].AlarmReserved);
            Assert.Equal(7, loaded[1].PosReserved);
        }

        // Read through the key path CDestinations writes to: Mono keeps one cached key per path text.
        private string RootDataPath() => global::Vigil.Core.CRegistry.ReadRegKey(Registry.CurrentUser, m_sKey + @"\", "CurrentRootDataPath");

        [Fact]
        public void SavingKeepsDeactivatedDrivesAndFollowsTheCurrentDataDrive()
        {
            // The old list has d1 as its only data drive, so CurrentRootDataPath 1 points at it.
            // The index appears to be 1-based, counted over data drives only.
            WriteDest("Dest01", Folder("d1"), DestinationType.eVideoDataDrive);
            WriteDest("Dest02", Folder("off"), DestinationType.eDeactivatedDrive);
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(m_sKey)) key.SetValue("CurrentRootDataPath", 1, RegistryValueKind.DWord);

            // The current data drive d1 becomes the second data drive of the new list.
            CDestinations.SaveDestinations(new List<CDestination> { Dest(Folder("x"), DestinationType.eExportDrive), Dest(Folder("d2"), DestinationType.eVideoDataDrive),
                Dest(Folder("d1"), DestinationType.eVideoDataDrive) }, Registry.CurrentUser, m_sKey);

            // In the new list, d2 is data drive 1 and d1 is data drive 2, so the stored index
            // follows d1 to "2".
            Assert.Equal("2", RootDataPath());
            // A plain load leaves the deactivated drive out.
            Assert.DoesNotContain(CDestinations.LoadDestinations(Registry.CurrentUser, m_sKey), d => d.DestType == DestinationType.eDeactivatedDrive);
            List<CDestination> all = CDestinations.LoadDestinations(Registry.CurrentUser, m_sKey, true);
            // Passing true includes it: the 3 saved destinations plus the deactivated one that
            // saving kept, 4 in all.
            Assert.Equal(4, all.Count);
            Assert.Equal(Folder("off"), all.Single(d => d.DestType == DestinationType.eDeactivatedDrive).Path);

            // A data drive that is gone falls back to the first one.
            CDestinations.SaveDestinations(new List<CDestination> { Dest(Folder("d3"), DestinationType.eVideoDataDrive), Dest(Folder("d4"), DestinationType.eVideoDataDrive) },
                Registry.CurrentUser, m_sKey);
            // d1 is in neither d3 nor d4, so the index falls back to "1".
            Assert.Equal("1", RootDataPath());
        }

        [Fact]
        public void LoadingSkipsRecycleBinsEmptyPathsAndRepeatedPaths()
        {
            // Dest01 and Dest02 share a path, Dest03 has an empty path and Dest04 is a recycle bin
            // folder. Only one of the repeated pair should survive the load.
            WriteDest("Dest01", Folder("a"), DestinationType.eExportDrive);
            WriteDest("Dest02", Folder("a"), DestinationType.eExportDefaultDrive);
            WriteDest("Dest03", "", DestinationType.eExportDrive);
            WriteDest("Dest04", Path.Combine(m_sDir, "$RECYCLE.BIN"), DestinationType.eExportDrive);

            CDestination only = Assert.Single(CDestinations.LoadDestinations(Registry.CurrentUser, m_sKey));
            Assert.Equal(Folder("a"), only.Path);
            // A key that does not exist gives an empty list, not an exception.
            Assert.Empty(CDestinations.LoadDestinations(Registry.CurrentUser, m_sKey + "Missing"));
        }

        [Fact]
        public void ManagerMovesOnlyTheChosenTypesAndAppliesAcceptedEdits()
        {
            WriteDest("Dest01", Folder("data"), DestinationType.eVideoDataDrive);
            WriteDest("Dest02", Folder("export"), DestinationType.eExportDrive);
            WriteDest("Dest03", Folder("snap"), DestinationType.eExportSnapshotDrive);
            var types = new CDestinationTypes();
            // The manager is loaded with the export destination types, then saved under a \User
            // subkey.
            types.LoadExportDestinationTypes();
            var manager = new CDestinationManager();
            manager.Load(Registry.CurrentUser, m_sKey, types);
            manager.Save(Registry.CurrentUser, m_sKey + @"\User");

            List<CDestination> moved = new CDestinationManager(Registry.CurrentUser, m_sKey + @"\User")
                .LoadDestinationsByTypes(new[] { DestinationType.eVideoDataDrive, DestinationType.eExportDrive, DestinationType.eExportSnapshotDrive });
            // Only the export and snapshot paths return, so the data drive did not make the move.
            // The paths are sorted because the load order is not fixed.
            Assert.Equal(new[] { Folder("export"), Folder("snap") }, moved.Select(d => d.Path).OrderBy(p => p));

            string refused = Folder("refused");
            // The handler sets bIsValid through its ref parameter and refuses only the path held
            // in refused.
            manager.ValidatePath += (string sPath, ref bool bIsValid) => bIsValid = sPath != refused;
            string path = Folder("export");
            CDestination edit = Dest(refused, DestinationType.eExportDrive);
            // The refused path makes the edit fail.
            Assert.False(manager.EditDestination(ref path, ref edit));
            edit = Dest(Folder("new"), DestinationType.eExportDrive);
            // The accepted edit replaces the old export entry and writes the new path back through
            // ref.
            Assert.True(manager.EditDestination(ref path, ref edit));
            Assert.Equal(Folder("new"), path);
            Assert.Equal(new[] { Folder("new") }, manager.GetDestinations(DestinationType.eExportDrive).Select(d => d.Path));
            // Deleting by the upper-cased path succeeds, so the path match ignores case. The
            // second delete fails because the entry is already gone.
            Assert.True(manager.DeleteDestination(Folder("new").ToUpperInvariant()));
            Assert.False(manager.DeleteDestination(Folder("new")));
            Assert.Empty(manager.GetDestinations(DestinationType.eExportDrive));
        }
    }
}
