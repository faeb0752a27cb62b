using System;
using System.IO;
using VIGILClient.QuickExport.Internal;

namespace VIGILClient.QuickExport.TempDir
{
    /// <summary>
    /// A folder of its own under the client's temporary root (see TempDirCleaner), made when the
    /// object is made, where an export keeps the files it writes before they are moved or burned.
    /// </summary>
    internal class TemporaryDirectory
    {
        public TemporaryDirectory()
        {
            TempDirectory = Path.Combine(TempDirCleaner.TempRoot, Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(TempDirectory);
        }

        public string TempDirectory { get; }

        /// <summary>
        /// A new file name in the folder, with the given extension (".tmp"); the file is not made.
        /// </summary>
        public string GetNewTempFile(string extension)
        {
            return Path.Combine(TempDirectory, Guid.NewGuid().ToString("N") + extension);
        }

        /// <summary>
        /// Deletes the folder and its files now; a file still in use leaves the folder standing.
        /// </summary>
        public void DeleteDirectory()
        {
            try
            {
                if (Directory.Exists(TempDirectory))
                {
                    Directory.Delete(TempDirectory, true);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Hands what is left of the folder to a background deletion; the next start of the client
        /// removes anything that is still there.
        /// </summary>
        public void Distroy()
        {
            if (Directory.Exists(TempDirectory))
            {
                new BackgroundDirectoryDeleter().DeleteDirectory(TempDirectory);
            }
        }
    }
}
