/*
 * Checks the quick export pipeline piece by piece. It covers footage size estimates, cutting a
 * period into media, progress summed across media, export folder naming and creation, temporary
 * folders and their cleanup, destination checks, and the instant export destination list kept in
 * the registry. The size tests share a checker built by ThreeHoursOf100MBFiles, whose index list
 * is filled through reflection so every total is known in advance. Tests that touch the disk or
 * registry work in a fresh temp folder or keep the previous value, and undo their changes in
 * finally blocks. The last class calls a private method of the remote export browser form on its
 * own STA thread.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Microsoft.Win32;
using TelreRex;
using VIGILClient.Export;
using VIGILClient.Export.Remote;
using VIGILClient.QuickExport;
using VIGILClient.QuickExport.Internal;
using VIGILClient.QuickExport.Limitation;
using VIGILClient.QuickExport.TempDir;
using VIGILClient.VIGILCom.VigilCommon;
using Xunit;
using ExportItem = VIGILClient.QuickExport.ExportItem;

namespace Program.Tests.Client.Export
{
    public class QuickExportTests
    {
        /// <summary>
        /// One mebibyte, 1024 × 1024 = 1,048,576 bytes; every size in these tests is a whole
        /// multiple of it.
        /// </summary>
        const long MB = 1024 * 1024;
        static readonly DateTime T0 = new DateTime(2024, 3, 5, 10, 0, 0);

        /// <summary>
        /// A size checker over one camera's 10:00-13:00, whose recorder indexed eighteen
        /// ten-minute files of 100 MB (footage bytes plus each frame's header).
        /// </summary>
        static ExportSizeChecker ThreeHoursOf100MBFiles()
        {
            var checker = new ExportSizeChecker(new List<ExportItem> { new ExportItem { CameraNumber = 0, StartTime = T0, EndTime = T0.AddHours(3) } });
            // Reflection reaches the checker's private index list, so records can be added without
            // a recorder to read them from.
            var records = (List<NormalizedDataSizeIndexRecord>)typeof(ExportSizeChecker)
                .GetField("_normalizedAddDataSizeIndexList", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(checker);
            for (int i = 0; i < 18; i++)
            {
                var video = new VideoDataIndexRecord { CameraNumber = 0, StartTime = T0.AddMinutes(10 * i), EndTime = T0.AddMinutes(10 * i + 10), Frames = 600 };
                // Each frame's header is taken off the footage bytes: 600 frames × 500 bytes =
                // 300,000. Once the normalized record counts the headers, each file is exactly 100
                // MB, and the 18 files make the 1800 MB asserted below.
                video.ByteSize = 100 * MB - 600 * 500;
                records.Add(video.ToNormalizedDataIndexRecord());
            }
            return checker;
        }

        [Fact]
        public void FootageLargerThanAMediaIsSplitIntoMediaThatEachFitAndFollowOneAnother()
        {
            ExportSizeChecker checker = ThreeHoursOf100MBFiles();
            Assert.Equal(1800 * MB, checker.GetTotalExportByteSize());

            // 1800 MB on media of 1000 MB needs two, numbered from 0; the first ends where the
            // second starts, so the three hours are split with no gap or overlap.
            List<OneMediaData> media = checker.SplitExportDataToMedias(1000 * MB);

            Assert.Equal(2, checker.GetMediaCount(1000 * MB));
            Assert.Equal(new[] { 0, 1 }, media.Select(m => m.MediaNumber));
            Assert.All(media, m => Assert.True(m.TotalByteSizeEstimation <= 1000 * MB));
            Assert.Equal(T0, media[0].StartTime);
            Assert.Equal(media[0].EndTime, media[1].StartTime);
            Assert.Equal(T0.AddHours(3), media[1].EndTime);
            // Everything fits on one larger media.
            Assert.Equal(1, checker.GetMediaCount(5000 * MB));
        }

        [Fact]
        public void FillingAMediaKeepsTheEndOfThePeriod()
        {
            ExportSizeChecker checker = ThreeHoursOf100MBFiles();

            // The media keeps the last part of the period: its end stays at the period's end while
            // its start lies after T0 and its size fits, and its frame count matches the sum over
            // its export items.
            OneMediaData filled = checker.CalculateTheExportItemFromEndTimeToFillMediaFreeSpace(1000 * MB);
            Assert.Equal(T0.AddHours(3), filled.EndTime);
            Assert.True(filled.StartTime > T0);
            Assert.True(filled.TotalByteSizeEstimation <= 1000 * MB);
            Assert.Equal(filled.Frames, filled.DictExportItem2Frames.Values.Sum());

            // A media that takes it all gets the whole period.
            OneMediaData whole = checker.CalculateTheExportItemFromEndTimeToFillMediaFreeSpace(5000 * MB);
            // 1800 MB fits into 5000 MB, so nothing is cut, and all 18 files × 600 frames = 10,800
            // frames are kept.
            Assert.Equal(T0, whole.StartTime);
            Assert.Equal(1800 * MB, whole.TotalByteSizeEstimation);
            Assert.Equal(18 * 600, whole.Frames);
        }

        [Fact]
        public void AFileLargerThanAMediaStillGetsAMediaThatEndsAfterItsStart()
        {
            ExportSizeChecker checker = ThreeHoursOf100MBFiles();

            // Each file is 100 MB while this media holds 50 MB, so no whole file fits; the
            // returned media still reaches past the start it was given, so the period it covers is
            // not empty.
            OneMediaData media = checker.GetNextMediaData(T0.AddMinutes(10), 50 * MB, 1);

            Assert.True(media.EndTime > T0.AddMinutes(10));
        }

        [Fact]
        public void ProgressOfSeveralMediaAddsEachMediasIncreaseAndNeverPassesTheTotal()
        {
            // The figures asserted below trace the rule. Media 0 reporting 20 and then 50 gives
            // 500, not the sum of both reports. Media 1 at 30 adds its increase for 800. Media 1
            // at 90 would pass the total and is held at 1000.
            var calculator = new TotalProgressCalculator(1000, 100);

            calculator.GenerateProgess(new OneMediaExportProgressEventArgs(0, 50, 20));
            ExportProgressEventArgs e = calculator.GenerateProgess(new OneMediaExportProgressEventArgs(0, 50, 50));
            Assert.Equal(500, e.ExportedByteSize);
            e = calculator.GenerateProgess(new OneMediaExportProgressEventArgs(1, 50, 30));
            Assert.Equal(800, e.ExportedByteSize);
            Assert.Equal(1, e.CurrentMediaNumber);
            e = calculator.GenerateProgess(new OneMediaExportProgressEventArgs(1, 50, 90));
            Assert.Equal(1000, e.ExportedByteSize);
        }

        [Fact]
        public void ExportFoldersAreNamedAfterTheSiteAndPeriod()
        {
            // The slash in the site name is dropped, and the start and end are written as
            // two-digit year, month and day, an underscore, then hour, minute and second joined by
            // hyphens.
            Assert.Equal("MainLobby[240301_09-05-00 240301_10-00-00]",
                ExportDirectoryStructure.GetFinalSubDirectoryName("Main/Lobby", new DateTime(2024, 3, 1, 9, 5, 0), new DateTime(2024, 3, 1, 10, 0, 0)));
        }

        [Fact]
        public void EachSplitExportWritesUnderItsOwnFolder()
        {
            // A folder name with a fresh GUID keeps each run apart from other runs and from
            // anything left by earlier ones.
            string folder = Path.Combine(Path.GetTempPath(), "QuickExportTests" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            var site = new VigilServer { ServerName = "Lobby" };
            // One media of a split export of start..start+1h, each media half an hour.
            void Media(DateTime start, int number) => new SingleMediaExport(
                new OneMediaData(new List<ExportItem> { new ExportItem { Dvr = site, StartTime = start.AddMinutes(30 * number), EndTime = start.AddMinutes(30 * number + 30) } }, MB, number),
                new ExportDestination(folder, DestinationDriveType.ddtHardDrive), useMultipleSubFolderStructure: true, quickExportStartTime: start, quickExportEndTime: start.AddHours(1));
            try
            {
                // Constructing a SingleMediaExport is enough to create its folders. The top folder
                // is named from the quick export's whole hour, not the media's own half hour, so
                // both media of the first export land under one folder and the next day's export
                // gets another.
                Media(T0, 0);
                Media(T0, 1);
                Media(T0.AddDays(1), 0);

                string first = Path.Combine(folder, ExportDirectoryStructure.GetFinalSubDirectoryName("Lobby", T0, T0.AddHours(1)));
                string second = Path.Combine(folder, ExportDirectoryStructure.GetFinalSubDirectoryName("Lobby", T0.AddDays(1), T0.AddDays(1).AddHours(1)));
                // Sorted, the two top folders come in date order; the first holds one subfolder
                // for each of its two media, and the second holds the single media of its export.
                Assert.Equal(new[] { first, second }, Directory.GetDirectories(folder).OrderBy(d => d));
                Assert.Equal(2, Directory.GetDirectories(first).Length);
                Assert.Single(Directory.GetDirectories(second));
            }
            finally
            {
                Directory.Delete(folder, true);
                // DeleteGarbageTempDir then sweeps the client's temporary folders, which the next
                // test shows it does for a folder left behind.
                TempDirCleaner.DeleteGarbageTempDir();
            }
        }

        [Fact]
        public void ExportTempFoldersLiveUnderTheClientsTempRootAndAreCleaned()
        {
            // A TemporaryDirectory has its own folder directly under TempRoot, and GetNewTempFile
            // names a file inside that folder with the given extension.
            var done = new TemporaryDirectory();
            string file = done.GetNewTempFile(".tmp");
            File.WriteAllText(file, "x");
            Assert.Equal(TempDirCleaner.TempRoot, Path.GetDirectoryName(done.TempDirectory));
            Assert.Equal(done.TempDirectory, Path.GetDirectoryName(file));
            done.DeleteDirectory();
            Assert.False(Directory.Exists(done.TempDirectory));

            // One a client left behind goes at the next start.
            var leftOver = new TemporaryDirectory();
            File.WriteAllText(leftOver.GetNewTempFile(".tmp"), "x");
            // leftOver is never deleted through its own DeleteDirectory, so only the cleaner's
            // sweep can remove it.
            TempDirCleaner.DeleteGarbageTempDir();
            Assert.False(Directory.Exists(leftOver.TempDirectory));
        }

        [Fact]
        public void AMediaKeepsTheMinimumFreeAndTheDestinationIsProbedByWriting()
        {
            // 1000 MB leaves 900 MB, while 50 MB leaves nothing, so for this small media the
            // estimate stops at zero instead of going negative.
            Assert.Equal(900 * MB, Limitations.Calbriate2EstAvailabeSpace(1000 * MB));
            Assert.Equal(0, Limitations.Calbriate2EstAvailabeSpace(50 * MB));

            string folder = Path.Combine(Path.GetTempPath(), "QuickExportTests" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                var checker = new DestinationMediaChecker(new ExportDestination(folder, DestinationDriveType.ddtHardDrive), null);
                // The probe leaves nothing behind, so the folder is still empty afterwards; a
                // folder that doesn't exist reports false rather than throwing.
                Assert.True(checker.IsDestinationWritable("QuickExport"));
                Assert.Empty(Directory.GetFiles(folder));

                var missing = new DestinationMediaChecker(new ExportDestination(Path.Combine(folder, "gone"), DestinationDriveType.ddtHardDrive), null);
                Assert.False(missing.IsDestinationWritable("QuickExport"));
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void NetworkFoldersAreNetworkDestinationsAndAnEmptyPathIsNone()
        {
            // A path starting with two backslashes parses as a network destination; an empty path
            // has no drive type, and the constructor rejects it with ArgumentException.
            Assert.True(ExportDestination.TryParseDriveType(@"\\nas\exports", out DestinationDriveType type));
            Assert.Equal(DestinationDriveType.eNetwork, type);
            Assert.True(new ExportDestination(@"\\nas\exports").IsNetworkDirectory());
            Assert.False(ExportDestination.TryParseDriveType("", out _));
            Assert.Throws<ArgumentException>(() => new ExportDestination(""));
        }

        [Fact]
        public void InstantExportDestinationsAreKeptInTheirOrder()
        {
            const string key = @"Software\ZENLELIX Tech\Vigil Client";
            // The user's current LiveSaveSnapshotPath value is kept, or null when there is none,
            // so the finally block can put back or delete exactly what was there.
            object saved = Registry.CurrentUser.CreateSubKey(key).GetValue("LiveSaveSnapshotPath");
            try
            {
                string a = Path.Combine(Path.GetTempPath(), "Stills A"), b = Path.Combine(Path.GetTempPath(), "Stills B");
                // Reading back must give these two temp paths in the order they were saved, each
                // as a hard drive, and must report destinations as available.
                InstantExportHelper.SaveDestinations(new List<CDestination> { new CDestination { Path = a }, new CDestination { Path = b } });

                List<CDestination> destinations = InstantExportHelper.GetDestinations();

                Assert.Equal(new[] { a, b }, destinations.Select(d => d.Path));
                Assert.All(destinations, d => Assert.Equal(DestinationDriveType.ddtHardDrive, d.DriveType));
                Assert.True(InstantExportHelper.DestinationsAvailable());
            }
            finally
            {
                using (RegistryKey k = Registry.CurrentUser.CreateSubKey(key))
                {
                    if (saved == null) k.DeleteValue("LiveSaveSnapshotPath", false); else k.SetValue("LiveSaveSnapshotPath", saved);
                }
                InstantExportHelper.SaveDestinations(null);
            }
        }
    }

    /// <summary>
    /// Tests in one named collection don't run in parallel with each other, so WinForms dialogs
    /// from separate tests don't overlap.
    /// </summary>
    [Collection("WinForms dialogs")]
    public class RemoteExportBrowserTests
    {
        /// <summary>
        /// Picking an optical drive as a download destination asks the burner for the disc's free
        /// space and comes back; the burner is not installed here, so it answers none.
        /// </summary>
        [Fact]
        public void AnOpticalDestinationsFreeSpaceIsAskedOfTheBurnerAndTheCheckReturns()
        {
            // The value -1 stays if the call never completes, which tells a hang apart from the
            // expected answer of 0.
            long free = -1;
            // Marking the thread as background keeps a stuck dialog from holding the test process
            // open after the join gives up.
            var thread = new Thread(() =>
            {
                using (var form = new frmRemoteExportBrowser())
                {
                    // The private method is called through reflection with the drive root and
                    // false; with no burner present, it answers 0 free bytes.
                    free = (long)typeof(frmRemoteExportBrowser).GetMethod("GetOpticalDiskFreeSpace", BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(form, new object[] { "E:\\", false });
                }
            }) { IsBackground = true };
            // WinForms forms need an STA thread, and the apartment must be set before Start.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();

            // Joining with a 60-second limit turns a hang in the burner query into a failed
            // assert.
            Assert.True(thread.Join(TimeSpan.FromSeconds(60)));
            Assert.Equal(0, free);
        }
    }
}
