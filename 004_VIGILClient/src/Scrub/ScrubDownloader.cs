/*
 * Fetches thumbnail strips and their index files for recorded footage files from a server and
 * caches them under the temp folder, with one shared queue feeding a pool of worker threads.
 * Callers build ScrubDownloadRequest objects from a playback index list or from search results,
 * optionally reorder them around a target time, and push them into the queue. Each public entry
 * point first calls Start so the queue is being drained. Every worker blocks on a stop event and a
 * has-work event, pops the head of the queue under a lock, asks the server for the thumbnail and
 * writes both files.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using ATLPARSERLib;
using VIGILClient.ClientSettings;
using VIGILClient.VIGILCom.Common;
using VIGILClient.VIGILCom.Helpers;
using VIGILClient.VIGILCom.VigilCommon;
using VIGILClient.Playback;

namespace VIGILClient.Scrub
{
    public static class ScrubDownloader
    {
        /// <summary>
        /// Worker threads created by Start; Start and Stop treat a non-empty list as meaning the
        /// pool is running.
        /// </summary>
        private static readonly List<Thread> downloadThreads = new List<Thread>();
        /// <summary>
        /// Signalled by Stop to end the workers; it sits first in each worker's wait array so it
        /// wins over pending work.
        /// </summary>
        private static readonly ManualResetEvent stopEvent = new ManualResetEvent(false);

        /// <summary>
        /// Pending requests, always taken from index 0, so inserting at the front makes a request
        /// the next one served; guarded by downloadQueueLock.
        /// </summary>
        private static readonly List<ScrubDownloadRequest> downloadQueue = new List<ScrubDownloadRequest>();
        /// <summary>
        /// Set whenever requests are added and reset by a worker when the queue runs empty, both
        /// under downloadQueueLock, so a producer's Set cannot be lost between a worker's check and
        /// its reset.
        /// </summary>
        private static readonly ManualResetEvent hasDownloadsEvent = new ManualResetEvent(false);
        private static readonly object downloadQueueLock = new object();
        /// <summary>
        /// When true, requests go to the TCP address the helper derives from the server's remote
        /// address rather than to that address itself.
        /// </summary>
        private static readonly bool useTcp = true;

        /// <summary>
        /// Starts one worker per configured ScrubThreads, but only when none are running and
        /// scrubbing is enabled in the settings; otherwise nothing starts and queued requests
        /// simply wait.
        /// </summary>
        public static void Start()
        {
            if (downloadThreads.Count > 0)
                return;

            // Cleared before the enabled check so that threads created after a Stop do not see the
            // old signal and exit at once.
            stopEvent.Reset();

            if (!SettingsManager.GetSettingInstance<PlaybackSettings>().ScrubEnabled)
                return;

            for (int i = 0; i < SettingsManager.GetSettingInstance<PlaybackSettings>().ScrubThreads; i++)
            {
                Thread t = new Thread(ScrubDownload) { Name = $"ScrubDownloader {i}" };
                t.SetApartmentState(ApartmentState.STA);
                t.Start();
                downloadThreads.Add(t);
            }
        }

        /// <summary>
        /// Signals, then waits for every worker to finish its current download before dropping
        /// queued requests, so no worker still uses the queue when it is cleared.
        /// </summary>
        public static void Stop()
        {
            if (downloadThreads.Count > 0)
            {
                stopEvent.Set();
                foreach (Thread t in downloadThreads)
                {
                    t.Join();
                }
                downloadThreads.Clear();
                downloadQueue.Clear();
                // Reset so the has-work event matches the now empty queue for the next Start.
                hasDownloadsEvent.Reset();
            }
        }

        public static void Restart()
        {
            Stop();
            Start();
        }

        /// <summary>
        /// Maps one footage file path to a request: the local cache paths come from the path and
        /// server GUID, the start time from the path's folder layout, and the port from the
        /// server's smart-search slot.
        /// </summary>
        public static ScrubDownloadRequest CreateScrubDownloadRequest(CServer server, int cameraNumber, string mjpFilePath)
        {
            GetThumbAndIndexFileFromMJPFile(mjpFilePath, server.GUID, out string thumbFile, out string indexFile);

            string remoteServer = useTcp ? 
                NetworkHelper.GetServerTcpVigilConnectAddressWhenUseUdp(server.RemoteServer) : 
                server.RemoteServer;

            return new ScrubDownloadRequest()
            {
                ServerGUID = server.GUID,
                CameraNumber = cameraNumber,
                RemoteServer = remoteServer,
                SmartSearchPort = server.GetIPPort(CClientServer.EnumIPPortIndex.eSmartSearchPort),
                LocalImageFile = thumbFile,
                LocalIndexFile = indexFile,
                MJPFilePath = mjpFilePath,
                MJPStartTime = GetMJPStartTime(mjpFilePath)
            };
        }

        /// <summary>
        /// Builds one request per row of the playback's current index list, reading Filename from
        /// the parser's current position to its end, then releases the parser COM object obtained
        /// here.
        /// </summary>
        public static List<ScrubDownloadRequest> CreateScrubDownloadRequests(CPlayback playback)
        {
            var requests = new List<ScrubDownloadRequest>();
            var indexList = playback.GetCurrentIndexListParser();
            while (!indexList.IsEOF())
            {
                requests.Add(CreateScrubDownloadRequest(playback.Server, playback.CameraNumber, indexList.Field("Filename", "")));
                indexList.MoveNext();
            }
            Marshal.FinalReleaseComObject(indexList);
            return requests;
        }

        /// <summary>
        /// Rewinds the results and keeps only rows whose CameraNumber parses and equals
        /// cameraNumber, using FootageFile as the path; the parser stays with the caller, is not
        /// released, and is left at its end.
        /// </summary>
        public static List<ScrubDownloadRequest> CreateScrubDownloadRequests(Parser detailedSearchResults, CServer server, int cameraNumber)
        {
            var requests = new List<ScrubDownloadRequest>();
            detailedSearchResults.MoveFirst();
            while (!detailedSearchResults.IsEOF())
            {
                if (int.TryParse(detailedSearchResults.Field("CameraNumber", ""), out int field) && field == cameraNumber)
                {
                    requests.Add(CreateScrubDownloadRequest(server,
                        cameraNumber, detailedSearchResults.Field("FootageFile", "")));
                }
                detailedSearchResults.MoveNext();
            }

            return requests;
        }

        /// <summary>
        /// Orders requests outward from targetDate: the first list takes requests starting at or
        /// before the target, the second those starting after it, and the output alternates the
        /// last of the first list with the first of the second. For starts 1,2,3,4,5 in that order
        /// and target 3, the result is 3,4,2,5,1. Empty input gives an empty list.
        /// </summary>
        public static List<ScrubDownloadRequest> PrioritizeRequests(List<ScrubDownloadRequest> requests, DateTime targetDate)
        {
            var laterThanTarget = new List<ScrubDownloadRequest>();
            var earlierThanTarget = new List<ScrubDownloadRequest>();

            foreach (ScrubDownloadRequest request in requests)
            {
                if (targetDate >= request.MJPStartTime)
                    laterThanTarget.Add(request);
                else
                    earlierThanTarget.Add(request);
            }

            var prioritized = new List<ScrubDownloadRequest>();
            while (laterThanTarget.Count > 0 || earlierThanTarget.Count > 0)
            {
                if (laterThanTarget.Count > 0)
                {
                    prioritized.Add(laterThanTarget.Last());
                    laterThanTarget.RemoveAt(laterThanTarget.Count - 1);
                }

                if (earlierThanTarget.Count > 0)
                {
                    prioritized.Add(earlierThanTarget.First());
                    earlierThanTarget.RemoveAt(0);
                }
            }

            return prioritized;
        }

        /// <summary>
        /// Reads the start from the path's last three segments: the third from last gives year,
        /// month and day as yyyyMMdd, the second from last the hour, and the file name the minute
        /// and second from the digit pairs 8 and 6 characters from its end, so x1234.mjp gives
        /// minute 12, second 34. Any failure yields DateTime.MinValue, which PrioritizeRequests
        /// places before every target.
        /// </summary>
        private static DateTime GetMJPStartTime(string mjpFilePath)
        {
            try
            {
                string[] parts = mjpFilePath.Replace('/', '\\').Split('\\');
                return new DateTime(int.Parse(parts[parts.Length - 3].Substring(0, 4)),
                              int.Parse(parts[parts.Length - 3].Substring(4, 2)),
                              int.Parse(parts[parts.Length - 3].Substring(6, 2)),
                              int.Parse(parts[parts.Length - 2]),
                              int.Parse(parts[parts.Length - 1].Substring(parts[parts.Length - 1].Length - 8, 2)),
                              int.Parse(parts[parts.Length - 1].Substring(parts[parts.Length - 1].Length - 6, 2)));
            }
            catch (Exception)
            {
                // ignored
            }

            return DateTime.MinValue;
        }

        /// <summary>
        /// Queues every file of a playback index list behind existing work; nothing is queued when
        /// the server is null, has scrubbing off, or the list is empty.
        /// </summary>
        public static void AddPlaybackList(Parser indexList, CServer server, int cameraNumber)
        {
            if (server == null || !server.ScrubEnabled)
                return;

            var mjpFileList = new List<string>();
            indexList.MoveFirst();
            while (!indexList.IsEOF())
            {
                mjpFileList.Add(indexList.Field("Filename", ""));
                indexList.MoveNext();
            }

            if (mjpFileList.Count == 0)
                return;

            Start();

            lock (downloadQueueLock)
            {
                while (mjpFileList.Count > 0)
                {
                    // Files are taken from the middle of what remains, so five files a,b,c,d,e are
                    // queued as c,d,b,e,a, filling the timeline from its centre outward.
                    int index = mjpFileList.Count / 2;
                    downloadQueue.Add(CreateScrubDownloadRequest(server, cameraNumber, mjpFileList[index]));
                    mjpFileList.RemoveAt(index);
                }
                hasDownloadsEvent.Set();
            }
        }

        /// <summary>
        /// Drops every queued request for this server GUID and camera; a request a worker has
        /// already taken is not affected.
        /// </summary>
        public static void RemoveCamera(CServer server, int cameraNumber)
        {
            lock (downloadQueueLock)
            {
                downloadQueue.RemoveAll(
                    delegate(ScrubDownloadRequest r) { return r.ServerGUID == server.GUID && r.CameraNumber == cameraNumber; });
            }
        }

        /// <summary>
        /// Replaces the camera's queued requests with the given ones, placed either ahead of all
        /// other work or behind it.
        /// </summary>
        public static void SetCameraDownloadRequests(CServer server, int camera, List<ScrubDownloadRequest> requests, bool downloadImmediately)
        {
            if (server == null || !server.ScrubEnabled)
                return;

            Start();

            lock (downloadQueueLock)
            {
                // RemoveCamera takes the same lock again, which a C# lock allows on the same
                // thread, so removal and insertion happen as one step.
                RemoveCamera(server, camera);
                if (downloadImmediately)
                    downloadQueue.InsertRange(0, requests);
                else
                    downloadQueue.AddRange(requests);
                hasDownloadsEvent.Set();
            }
        }

        /// <summary>
        /// Moves one request to the head of the queue, first removing any queued request with the
        /// same Key; unlike the camera methods it checks the global ScrubEnabled setting, not the
        /// server's.
        /// </summary>
        public static void RequestDownload(ScrubDownloadRequest request)
        {
            if (!SettingsManager.GetSettingInstance<PlaybackSettings>().ScrubEnabled)
                return;

            Start();

            lock (downloadQueueLock)
            {
                ScrubDownloadRequest existingItem = downloadQueue.FirstOrDefault(r => r.Key == request.Key);
                if (existingItem != null)
                {
                    downloadQueue.Remove(existingItem);
                }

                downloadQueue.Insert(0, request);
                hasDownloadsEvent.Set();
            }
        }

        private static void ScrubDownload()
        {
            // One socket per worker, with a Timeout of 10, is reused for every request this thread
            // serves.
            ATLSOCKETLib.IPSocket socket = new ATLSOCKETLib.IPSocketClass { Timeout = 10 };
            WaitHandle[] waitHandles = new WaitHandle[] { stopEvent, hasDownloadsEvent };

            // WaitAny returns the lowest signalled index, so once Stop sets the event the loop
            // ends even while work is still pending.
            while (WaitHandle.WaitAny(waitHandles) >= 1) // 0 == Stop event is set
            {
                ScrubDownloadRequest request = null;
                lock (downloadQueueLock)
                {
                    if (downloadQueue.Count > 0)
                    {
                        request = downloadQueue[0];
                        downloadQueue.RemoveAt(0);

                        if (downloadQueue.Count == 0)
                            hasDownloadsEvent.Reset();
                    }
                    else
                    {
                        hasDownloadsEvent.Reset();
                    }
                }

                // A request whose two cache files both exist is skipped, so duplicates queued
                // earlier cost no network call.
                if (request == null || request.IsDownloaded)
                    continue;

                using (CRequest rq = new CRequest())
                {
                    rq.ServerCommand = ATLREQUESTLib.eCommand.eThumbImageCommand;
                    rq.EncryptData = true;
                    rq.AddParam("MJPFilePath", request.MJPFilePath);

                    Parser response = new ParserClass();
                    CClientServer.ChunkParsData(ref response,
                        socket.Connect(request.RemoteServer, request.SmartSearchPort, rq.DataEx(), false, false));

                    // On OK both base64 payloads are decoded into the cache; any write or decode
                    // failure is swallowed, and the request then stays not downloaded.
                    if (response.Field("Result", "") == "OK")
                    {
                        try
                        {
                            Directory.CreateDirectory(Path.GetDirectoryName(request.LocalImageFile));
                            Directory.CreateDirectory(Path.GetDirectoryName(request.LocalIndexFile));
                            File.WriteAllBytes(request.LocalImageFile, Convert.FromBase64String(response.Field("ImageFile64", "")));
                            File.WriteAllBytes(request.LocalIndexFile, Convert.FromBase64String(response.Field("IndexFile64", "")));
                        }
                        catch (Exception)
                        {
                            // ignored
                        }
                    }
                    else if (!string.IsNullOrEmpty(response.Field("Error", "")))
                    {
                        // On a server error, a placeholder image and a one-entry index of 160 by
                        // 96 with zero offsets are written, so the request counts as downloaded
                        // and the popup stops polling for it; a response with neither OK nor an
                        // error writes nothing.
                        try
                        {
                            App.Resources.Resources.ScrubBroken.Save(request.LocalImageFile);
                            File.WriteAllText(request.LocalIndexFile, "160;96;0;0;2000-01-01 00:00:00;");
                        }
                        catch
                        {
                        }
                    }

                    // The response parser is created in this loop and released once its fields
                    // have been read.
                    Marshal.FinalReleaseComObject(response);
                }
            }
        }

        /// <summary>
        /// Flattens the remote path into one file name by turning slashes, backslashes and colons
        /// into underscores under the temp folder's VigilClientScrub subfolder for the server, so
        /// C:\a\b.mjp becomes C__a_b.mjp.jpg and C__a_b.mjp.idx; ScrubScavenger trims the same
        /// root.
        /// </summary>
        private static void GetThumbAndIndexFileFromMJPFile(string mjpFile, string serverGuid, out string thumbFile, out string indexFile)
        {
            string scrubCachePath = Path.Combine(Path.GetTempPath(), "VigilClientScrub", serverGuid);
            mjpFile = mjpFile.Replace('/', '_').Replace('\\', '_').Replace(':', '_');
            thumbFile = Path.Combine(scrubCachePath, mjpFile) + ".jpg";
            indexFile = Path.Combine(scrubCachePath, mjpFile) + ".idx";
        }
    }

    /// <summary>
    /// Describes one footage file to fetch and where its thumbnail and index are cached.
    /// </summary>
    public class ScrubDownloadRequest
    {
        public string ServerGUID { get; set; }
        public int CameraNumber { get; set; }
        public string RemoteServer { get; set; }
        public int SmartSearchPort { get; set; }
        public string MJPFilePath { get; set; }
        public string LocalImageFile { get; set; }
        public string LocalIndexFile { get; set; }
        public DateTime MJPStartTime { get; set; }
        /// <summary>
        /// Checked against the file system on every read, so it turns true once a worker has
        /// written both files.
        /// </summary>
        public bool IsDownloaded
        {
            get
            {
                return File.Exists(LocalImageFile) && File.Exists(LocalIndexFile);
            }
        }

        /// <summary>
        /// Identity used to find duplicates in the queue; two requests for the same server GUID and
        /// footage path share it.
        /// </summary>
        public string Key
        {
            get { return LocalImageFile; }
        }
    }
}
