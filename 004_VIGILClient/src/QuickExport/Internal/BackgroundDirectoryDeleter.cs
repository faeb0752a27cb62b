using System;
using System.IO;
using System.Threading.Tasks;
using Vigil.Log;

namespace VIGILClient.QuickExport.Internal
{
    /// <summary>
    /// Deletes a folder and everything in it on a background thread, so the caller does not wait
    /// on a large or slow (network, removable) folder.
    /// </summary>
    internal class BackgroundDirectoryDeleter
    {
        private static readonly ILogger MyLogger = LogService.GetLogger(typeof(BackgroundDirectoryDeleter));

        public Task DeleteDirectory(string directory)
        {
            return Task.Run(() =>
            {
                try
                {
                    if (Directory.Exists(directory))
                    {
                        Directory.Delete(directory, true);
                    }
                }
                catch (Exception ex)
                {
                    MyLogger.InfoFormat("Failed to delete {0}: {1}", directory, ex.Message);
                }
            });
        }
    }
}
