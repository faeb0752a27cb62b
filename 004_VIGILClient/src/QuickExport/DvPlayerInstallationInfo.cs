using TelreRex;
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace VIGILClient.QuickExport
{
    public static class DvPlayerInstallationInfo
    {
        /// <summary>
        /// Indicates wether the DVPlayer is installed on this client.
        /// </summary>
        public static bool IsDvPlayerInstalled
        {
            get
            {
                // Installed means only that a path was returned. The file itself may still be
                // missing.
                return !string.IsNullOrEmpty(DvPlayerPath);
            }
        }

        public static string DvPlayerPath
        {
            get
            {
                return TelreRex.Utils.GetDVPlayerPath();
            }
        }

        /// <summary>
        /// Retrieve the full size in bytes of the DVPlayer installed path
        /// </summary>
        public static long DvPlayerFilesByteSize
        {
            get
            {
                long byteSize = 0;

                if (IsDvPlayerInstalled)
                {
                    // Only files that exist are counted. For example, files of 2 MB plus the fixed
                    // 10 MB margin come to 12 MB.
                    var files = new List<string>() { DvPlayerPath };
                    files.AddRange(TelreRex.Utils.GetAutoRunFiles());

                    // We won't throw an exception here in case it fails...just return 0
                    // THis is due to the fact this is sometimes called on the UI thread
                    try
                    {
                        // Any failure, such as a file removed between the check and the read,
                        // gives 0 rather than a partial sum.
                        foreach (var file in files.Where(f => File.Exists(f)))
                        {
                            var fileInfo = new FileInfo(file);
                            byteSize += fileInfo.Length;
                        }

                        // I don't want to math the size of the optional player, as we don't know what it is
                        // Instead, lets just add 10MB of overage just in case
                        byteSize += 10 * 1048576;
                    }
                    catch (Exception) { }
                }

                return byteSize;
            }
        }

        /// <summary>
        /// Copy the DVPlayer files to the given Target path.
        /// THis method will return a dictionary containing all the files copied (target folder, and file name), or an empty dictionary
        /// if DVPlayer is not installed.
        /// </summary>
        public static Dictionary<string, string> CopyDvPlayerFilesTo(string targetPath, bool includeAutorunFile = true)
        {
            var files = new Dictionary<string, string>();

            try
            {
                if (IsDvPlayerInstalled)
                {
                    if (!Directory.Exists(targetPath))
                    {
                        Directory.CreateDirectory(targetPath);
                    }

                    var sourceFilePath = DvPlayerPath;

                    // Keyed by file name, so an autorun file with the same name as the player
                    // replaces it in the copy list.
                    var filesToCopy = new Dictionary<string, string>()
                    {
                        { Path.GetFileName(sourceFilePath), sourceFilePath }
                    };

                    if (includeAutorunFile)
                    {
                        foreach (var autoRunFile in TelreRex.Utils.GetAutoRunFiles())
                        {
                            filesToCopy[Path.GetFileName(autoRunFile)] = autoRunFile;
                        }
                    }

                    foreach (var fileToCopy in filesToCopy)
                    {
                        var destinationFilePath = Path.Combine(targetPath, fileToCopy.Key);

                        // Existing files at the target are overwritten.
                        File.Copy(fileToCopy.Value, destinationFilePath, true);

                        files[fileToCopy.Key] = destinationFilePath;
                    }
                }
            }
            catch (Exception) { }

            return files;
        }
    }
}
