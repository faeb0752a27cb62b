/*
 * Keeps the scrub cache folder under a size limit on a background thread. Once a minute until Stop
 * signals the event, it lists every file under the cache root and deletes the least recently
 * accessed ones until the total fits the limit. It then removes server folders left without files.
 * Start reads the limit each time it creates the thread, so Restart applies a changed setting.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using VIGILClient.ClientSettings;


namespace VIGILClient.Scrub
{
    public static class ScrubScavenger
    {
        /// <summary>
        /// Non-null while the thread runs; Start and Stop use it as the running flag.
        /// </summary>
        private static Thread cleanupThread = null;
        private static readonly ManualResetEvent stopEvent = new ManualResetEvent(false);
        /// <summary>
        /// Limit in bytes, overwritten by Start from the ScrubCacheLimitMB setting.
        /// </summary>
        private static long cacheSize = 200 * 1024 * 1024; // 200 MB default

        public static void Start()
        {
            if (cleanupThread == null)
            {
                // The megabyte count is widened to long before multiplying, so 200 becomes
                // 209,715,200 bytes without int overflow.
                cacheSize = (int)SettingsManager.GetSettingInstance<PlaybackSettings>().ScrubCacheLimitMB * 1024L * 1024L;
                stopEvent.Reset();
                cleanupThread = new Thread(ScavengerProc) { Name = "ScrubScavenger" };
                cleanupThread.Start();
            }
        }

        public static void Stop()
        {
            if (cleanupThread != null)
            {
                stopEvent.Set();
                cleanupThread.Join();
                cleanupThread = null;
            }
        }

        public static void Restart()
        {
            Stop();
            Start();
        }

        /// <summary>
        /// Collects files depth-first, subfolders before the folder's own files; a folder that
        /// cannot be listed throws to the caller.
        /// </summary>
        private static List<FileInfo> GetFileInfos(string path)
        {
            var result = new List<FileInfo>();
            var directory = new DirectoryInfo(path);
            foreach (DirectoryInfo dir in directory.GetDirectories())
            {
                result.AddRange(GetFileInfos(dir.FullName));
            }
            result.AddRange(directory.GetFiles());
            return result;
        }

        private static void ScavengerProc()
        {
            // WaitOne returns true only once Stop signals, so the first pass runs a minute after
            // Start and each later pass a minute after the previous one ends.
            while (!stopEvent.WaitOne(60 * 1000))
            {
                try
                {
                    string scrubCachePath = Path.Combine(Path.GetTempPath(), "VigilClientScrub");
                    // Oldest last-access time first, so the loop below removes the least recently
                    // used files; a missing root throws here and the outer catch skips the pass.
                    var files = GetFileInfos(scrubCachePath).OrderBy(f => f.LastAccessTimeUtc).ToList();
                    long fileSize = 0;
                    foreach (FileInfo file in files)
                    {
                        try
                        {
                            fileSize += file.Length;
                        }
                        catch
                        {
                        }
                    }

                    // Polls the stop event without waiting between deletions, so Stop need not
                    // wait for a long trim; a file that fails to delete keeps its size counted.
                    while (fileSize > cacheSize && files.Count > 0 && !stopEvent.WaitOne(0))
                    {
                        try
                        {
                            long length = files[0].Length;
                            files[0].Delete();
                            fileSize -= length;
                        }
                        catch
                        {
                        }
                        files.RemoveAt(0); // remove the element from the list regardless of whether it was deleted or not
                    }

                    // This pass then deletes the server subfolders that no longer hold any files.
                    foreach (DirectoryInfo d in new DirectoryInfo(scrubCachePath).GetDirectories())
                    {
                        try
                        {
                            if (GetFileInfos(d.FullName).Count == 0)
                                d.Delete(true);
                        }
                        catch
                        {
                            // Continue with the next one
                        }

                        // Checked after each folder, so Stop does not wait for every folder to
                        // be checked.
                        if (stopEvent.WaitOne(0)) // For faster quit, exit if somebody called for stopping.
                            break;
                    }
                }
                catch (Exception)
                {
                    // ignored
                }
            }
        }
    }
}
