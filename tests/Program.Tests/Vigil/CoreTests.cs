/*
 * Covers several parts of Vigil.Core, each in its own test. CVirtualSwitchSettings mappings are
 * checked for ordering, stepping, cloning and saving. Permission numbers are checked against
 * camera ids, and group membership against User permissions. LogService output is checked in the
 * log files. Map always uses server "S1", so mappings differ only by their inputs.
 */
using System;
using System.IO;
using System.Linq;
using Vigil.Core;
using Vigil.Log;
using Vigil.Settings;
using Xunit;

namespace Program.Tests.Vigil
{
    public class CoreTests
    {
        static VirtualInputMappingItem Map(int virtualInput, int dvrInput) =>
            new VirtualInputMappingItem { VirtualInput = virtualInput, DvrInput = dvrInput, ServerGuid = "S1" };

        [Fact]
        public void VirtualInputsStayOrderedAndStepAroundTheEnds()
        {
            var settings = new CVirtualSwitchSettings();
            // With no mappings, the first free virtual input is 1.
            Assert.Equal(1, settings.GetNextAvailableVirtualInput());
            settings.AddMuxMapping(Map(5, 2));
            settings.AddMuxMapping(Map(3, 1));
            // Adding virtual input 5 again replaces the mapping that is already there. This leaves
            // two entries, with DvrInput 4.
            settings.AddMuxMapping(Map(5, 4));

            // Mappings are kept sorted by virtual input, whatever the order they were added in.
            Assert.Equal(new[] { 3, 5 }, settings.AllMuxMappings.Select(m => m.VirtualInput));
            Assert.Equal(4, settings.GetMuxMapping(5).DvrInput);
            // The next free input is one past the highest (5 + 1 = 6), not the lowest gap, even
            // though 1 is free.
            Assert.Equal(6, settings.GetNextAvailableVirtualInput());
            // The DVR input 1 on "S1" comes from Map(3, 1).
            Assert.True(settings.IsMapped("S1", 1));
            // Stepping wraps at both ends: next after 5 is 3, previous before 3 is 5, and a null
            // start gives the first mapping.
            Assert.Equal(3, settings.GetNextMapping(settings.GetMuxMapping(5)).VirtualInput);
            Assert.Equal(5, settings.GetPreviousMapping(settings.GetMuxMapping(3)).VirtualInput);
            Assert.Equal(3, settings.GetNextMapping(null).VirtualInput);

            var clone = settings.Clone();
            clone.GetMuxMapping(3).CameraName = "Door";
            // The clone's mappings are separate objects, so renaming in the clone leaves the
            // original's name empty.
            Assert.Equal("", settings.GetMuxMapping(3).CameraName);
            // Removing gives back a pair whose key is "_3"; removing the same input again gives
            // null.
            Assert.Equal("_3", settings.RemoveMuxMapping(3).Key);
            Assert.Null(settings.RemoveMuxMapping(3));
        }

        [Fact]
        public void MappingsSaveToTheDataFolderUnlessManagedCentrally()
        {
            string relative = Path.Combine("Program.Tests", Guid.NewGuid().ToString());
            // A relative AppDataPath is used so that save and load resolve to the same data
            // folder.
            var settings = new CVirtualSwitchSettings { AppDataPath = relative };
            settings.AddMuxMapping(Map(7, 3));
            settings.SaveSettings();

            var loaded = new CVirtualSwitchSettings { AppDataPath = relative };
            loaded.LoadSettings();
            Assert.Equal(3, loaded.GetMuxMapping(7).DvrInput);

            // When ManagedByVCM is set with a missing VCM file, the load gives no mappings and the
            // save does not create that file.
            var managed = new CVirtualSwitchSettings { AppDataPath = relative, ManagedByVCM = true, VCMFileName = Path.Combine(Path.GetTempPath(), "missing.xml") };
            managed.LoadSettings();
            Assert.Equal(0, managed.Count);
            managed.AddMuxMapping(Map(1, 1));
            managed.SaveSettings();
            Assert.False(File.Exists(managed.VCMFileName));
        }

        [Fact]
        public void CameraPermissionsAndAdministratorsFollowTheServerNumbering()
        {
            int camera = -1;
            // The ref argument receives the camera id: 100 gives 0 and 1003400 gives 33. The
            // numbers 3300 and 2025700 are not camera permissions.
            Assert.True(Permissions.IsCameraPermission(100, ref camera));
            Assert.Equal(0, camera);
            Assert.True(Permissions.IsCameraPermission(1003400, ref camera));
            Assert.Equal(33, camera);
            Assert.False(Permissions.IsCameraPermission(3300, ref camera));
            Assert.False(Permissions.IsCameraPermission(Permissions.PERM_MODIFY_USER_PERMISSIONS_2025700, ref camera));

            var user = new User { UserName = "op", ClearTextPassword = "pw" };
            // A user with a clear-text password still needs hashing.
            Assert.True(user.NeedsHashing);
            var group = new Group { GroupName = "Operators" };
            group.AssignPermission(new Permission { PermID = 3500 });
            user.AssignToGroup(group);
            Assert.True(user.HasPermission(3500));
            Assert.False(user.HasPermission(50));
            // Joining the group named "Administrators" grants 50, which the Operators group did
            // not.
            user.AssignToGroup(new Group { GroupName = "Administrators" });
            Assert.True(user.HasPermission(50));
        }

        [Fact]
        public void LoggersWriteLevelAndFormattedMessageToTheLogFile()
        {
            // A new GUID marks the line so it can be found among all the log files. Single fails
            // if the line appears none or several times.
            string marker = Guid.NewGuid().ToString();
            LogService.GetLogger().ErrorFormat("export failed: {0}", marker);

            string line = Directory.GetFiles(LogService.LogFolder, "*.log")
                .SelectMany(f => File.ReadAllLines(f)).Single(l => l.Contains(marker));
            Assert.Contains("ERROR", line);
            // The line carries the calling class's full name, so GetLogger() with no argument
            // names the logger after its caller.
            Assert.Contains(typeof(CoreTests).FullName, line);
            Assert.StartsWith(VigilClientDataPath.VigilClientLocalAppDataPath, LogService.LogFolder);
        }
    }
}
