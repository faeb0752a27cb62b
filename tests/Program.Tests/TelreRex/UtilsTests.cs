/*
 * xUnit tests for the static helpers in Utils and RegistryUtil, run against real files, folders
 * and registry keys. xUnit builds a new instance for each test, so every test gets its own empty
 * folder under the temp path, created in the constructor and deleted by Dispose. Dest builds
 * destinations whose path and file names point into that folder. The tests cover name and
 * destination checks, conflict renaming, temporary files for discs, folder copying, subfolder
 * matching, parsing of delimited replies and a registry export and import round trip.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using TelreRex;
using Xunit;

namespace Program.Tests.TelreRex
{
    public class UtilsTests : IDisposable
    {
        /// <summary>
        /// The GUID in "N" format is 32 hex digits with no hyphens, which keeps parallel test
        /// instances from sharing a folder.
        /// </summary>
        private readonly string m_sDir = Path.Combine(Path.GetTempPath(), "TelreRexTests", Guid.NewGuid().ToString("N"));

        public UtilsTests() => Directory.CreateDirectory(m_sDir);

        /// <summary>
        /// The recursive delete also removes every file a test wrote; the registry test removes its
        /// own key.
        /// </summary>
        public void Dispose() => Directory.Delete(m_sDir, true);

        /// <summary>
        /// FileName and UnalteredFileName start as the same full path, by default for an export to
        /// a network drive.
        /// </summary>
        private CDestination Dest(string file, DestinationType type = DestinationType.eExportDrive, DestinationDriveType drive = DestinationDriveType.eNetwork) =>
            new CDestination { Name = "N", Path = m_sDir, DestType = type, DriveType = drive, FileName = Path.Combine(m_sDir, file), UnalteredFileName = Path.Combine(m_sDir, file) };

        [Fact]
        public void FileNamesAndDestinationsAreClassified()
        {
            Assert.True(Utils.IsFilenameValid("clip 1.mp4"));
            Assert.False(Utils.IsFilenameValid(""));
            Assert.False(Utils.IsFilenameValid("a/b"));
            Assert.True(Utils.IsRecycleBin(Path.Combine(m_sDir, "$Recycle.Bin") + Path.DirectorySeparatorChar));
            Assert.False(Utils.IsRecycleBin(m_sDir));
            // GetDriveType returns an int, so the enum is cast to compare it with a relative
            // path's result.
            Assert.Equal((int)DestinationDriveType.ePathInvalid, Utils.GetDriveType("relative"));
            // The uppercase extension is accepted, so the extension check ignores case.
            Assert.True(Utils.IsExportSupportedFile("a.MP4"));
            Assert.False(Utils.IsExportSupportedFile("a.exe"));
            Assert.Equal("folder", Utils.GetFileIconByFileType(m_sDir));
            Assert.Equal("wav", Utils.GetFileIconByFileType("x.wav"));

            File.WriteAllText(Path.Combine(m_sDir, "a.txt"), "");
            // An empty text file is enough for HasMedia to be true; a folder that does not exist
            // gives false.
            Assert.True(Utils.HasMedia(m_sDir));
            Assert.False(Utils.HasMedia(Path.Combine(m_sDir, "missing")));
        }

        [Fact]
        public void NewFilesAreWrittenInPlaceAndLongNamesRefused()
        {
            CDestination dest = Dest("clip.mp4");
            // With an empty append string a new file keeps its name and writes in place:
            // TempFilename equals FileName, the answer is Yes and the error is empty.
            Assert.True(Utils.CheckFileName(dest, "", out string error, out DialogResult answer, false, true));
            Assert.Equal(dest.FileName, dest.TempFilename);
            Assert.Equal(DialogResult.Yes, answer);
            Assert.Equal("", error);

            // The append string goes between the name and the extension.
            dest = Dest("clip.mp4");
            Assert.True(Utils.CheckFileName(dest, "cam 2", out error, out answer, true, true));
            Assert.Equal(Path.Combine(m_sDir, "clip - cam 2.mp4"), dest.FileName);

            // The 260 characters plus ".mp4" and the folder path exceed the 259-character limit,
            // so the name is refused with Cancel.
            dest = Dest(new string('x', 260) + ".mp4");
            Assert.False(Utils.CheckFileName(dest, "", out error, out answer, false, true));
            Assert.Equal("The export file name exceeds 259 characters.", error);
            Assert.Equal(DialogResult.Cancel, answer);
        }

        [Fact]
        public void ExistingFilesAreRenamedForSilentSendAndDiscsGetTemporaryFiles()
        {
            File.WriteAllText(Path.Combine(m_sDir, "clip.avi"), "");
            File.WriteAllText(Path.Combine(m_sDir, "clip(1).avi"), "");
            // clip.avi and clip(1).avi both exist, so the first free numbered name is clip(2).avi.
            Assert.Equal(Path.Combine(m_sDir, "clip(2).avi"), Utils.GetNonConflictingFileName(Path.Combine(m_sDir, "clip.avi")));

            // For a silent send, an existing file is renamed to the same free name that
            // GetNonConflictingFileName returns.
            CDestination silent = Dest("clip.avi", DestinationType.eExportSilentSendDrive);
            Assert.True(Utils.CheckFileName(silent, "", out string error, out DialogResult answer, false, true));
            Assert.Equal(Path.Combine(m_sDir, "clip(2).avi"), silent.FileName);
            Assert.Equal(silent.FileName, silent.TempFilename);

            // A file for a disc is written to a temporary file that is burned later.
            CDestination disc = Dest("new.avi", drive: DestinationDriveType.eCDR_DVDR);
            Assert.True(Utils.CheckFileName(disc, "", out error, out answer, false, true));
            Assert.NotEqual(disc.FileName, disc.TempFilename);
            Assert.EndsWith(".avi", disc.TempFilename);
            // For a destination that is not a disc, the name comes back unchanged.
            Assert.Equal(disc.FileName, Utils.GenerateTempFileNamesForCDR_DVDR(Dest("x.avi"), disc.FileName));
        }

        [Fact]
        public void FolderCopyFailsWhenAFileInASubfolderCannotBeCopied()
        {
            string src = Path.Combine(m_sDir, "src"), dst = Path.Combine(m_sDir, "dst");
            Directory.CreateDirectory(Path.Combine(src, "sub"));
            Directory.CreateDirectory(Path.Combine(dst, "sub"));
            File.WriteAllText(Path.Combine(src, "sub", "a.txt"), "");
            // The same file already exists in dst/sub, and with the third argument true CopyFolder
            // then returns false.
            File.WriteAllText(Path.Combine(dst, "sub", "a.txt"), "");

            Assert.False(Utils.CopyFolder(src, dst, true));
        }

        [Fact]
        public void SiblingFolderWithALongerNameIsNotASubfolder()
        {
            Assert.True(Utils.IsSubFolder(Path.Combine(m_sDir, "clips", "day"), Path.Combine(m_sDir, "clips")));
            // "clips2" begins with the text "clips" but is a sibling, so the match is by whole
            // folder name.
            Assert.False(Utils.IsSubFolder(Path.Combine(m_sDir, "clips2"), Path.Combine(m_sDir, "clips")));
        }

        [Fact]
        public void LongRepliesAreFedInChunksAndStillParse()
        {
            string longValue = new string('v', 70000);
            // Fields are split by \x04 and records end with \x05; the first record names the
            // fields, followed by two data records, one holding a 70000-character value.
            string reply = "Command\x04Result\x04Path\x05" + "X\x04OK\x04" + longValue + "\x05X\x04OK\x04last\x05";
            var parser = new ATLPARSERLib.Parser();
            Utils.ChunkParsData(ref parser, reply);

            Assert.Equal(2, parser.RecordCount);
            Assert.Equal(longValue, parser.Field("Path", ""));
            parser.MoveNext();
            Assert.Equal("last", parser.Field("Path", ""));
        }

        [Fact]
        public void ExportedMultiStringValueImportsBack()
        {
            string key = @"Software\TelreRexTests\" + Guid.NewGuid().ToString("N");
            string file = Path.Combine(m_sDir, "reg.txt");
            try
            {
                using (RegistryKey k = Registry.CurrentUser.CreateSubKey(key))
                    k.SetValue("Lines", new[] { "one", "two" }, RegistryValueKind.MultiString);
                RegistryUtil.ExportRegKeysToFile(RegistryHive.CurrentUser, key, file);
                // The key is deleted before the import, so any value found afterwards must come
                // from the file.
                Registry.CurrentUser.DeleteSubKeyTree(key);

                Assert.True(RegistryUtil.ImportRegKeyFromFile(RegistryHive.CurrentUser, key, file));
                using (RegistryKey k = Registry.CurrentUser.OpenSubKey(key))
                    Assert.Equal(new[] { "one", "two" }, k?.GetValue("Lines"));
            }
            finally
            {
                // Passing false makes the delete silent when the key is already gone, so cleanup
                // cannot hide an earlier failure.
                Registry.CurrentUser.DeleteSubKeyTree(key, false);
            }
        }
    }
}
