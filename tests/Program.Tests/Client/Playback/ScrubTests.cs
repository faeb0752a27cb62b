/*
 * Checks how scrub playback turns footage files on a recorder into download requests. Each request
 * maps a remote footage path to a local image file and index file in a per-server temp cache, and
 * carries the start time read from the path. Requests are made only for the chosen camera's rows
 * of a search reply, are ordered outward from the target time, and count as downloaded once both
 * local files exist.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ATLPARSERLib;
using VIGILClient.Scrub;
using VIGILClient.VIGILCom.Common;
using VIGILClient.VIGILCom.VigilCommon;
using Xunit;

namespace Program.Tests.Client.Playback
{
    public class ScrubTests
    {
        /// <summary>
        /// Record and field separators of the reply text that ChunkParsData splits; the first
        /// record holds the field names.
        /// </summary>
        const char Rec = (char)5, Fld = (char)4;

        static VigilServer Server() => new VigilServer { GUID = "{5C0E}", RemoteServer = "10.0.0.9" };

        [Fact]
        public void AFootageFileMapsToItsOwnCacheFilesAndItsStartTime()
        {
            ScrubDownloadRequest request = ScrubDownloader.CreateScrubDownloadRequest(Server(), 3, @"D:\Video\20240305\14\CAM03_2015.mjp");

            string cache = Path.Combine(Path.GetTempPath(), "VigilClientScrub", "{5C0E}");
            // The remote path is flattened into one file name, the colon and each backslash
            // becoming an underscore, under a temp folder named for the server GUID.
            Assert.Equal(Path.Combine(cache, "D__Video_20240305_14_CAM03_2015.mjp") + ".jpg", request.LocalImageFile);
            Assert.Equal(Path.Combine(cache, "D__Video_20240305_14_CAM03_2015.mjp") + ".idx", request.LocalIndexFile);
            Assert.Equal(request.LocalImageFile, request.Key);
            // Date from the date folder, hour from the hour folder, minutes and seconds from the
            // file name's last four digits: 20240305, 14 and 2015 give 14:20:15.
            Assert.Equal(new DateTime(2024, 3, 5, 14, 20, 15), request.MJPStartTime);
            Assert.Equal(3, request.CameraNumber);
            // A path that names no time sorts before every target.
            Assert.Equal(DateTime.MinValue, ScrubDownloader.CreateScrubDownloadRequest(Server(), 3, "clip.mjp").MJPStartTime);
        }

        [Fact]
        public void DownloadsGoOutwardFromTheFileHoldingTheTarget()
        {
            var requests = new[] { 10, 11, 12, 13 }
                .Select(h => new ScrubDownloadRequest { MJPStartTime = new DateTime(2024, 3, 5, h, 0, 0) }).ToList();

            List<ScrubDownloadRequest> order = ScrubDownloader.PrioritizeRequests(requests, new DateTime(2024, 3, 5, 11, 30, 0));

            // The 11:00 file holds 11:30, so it goes first, then 12:00 ahead of 10:00, then 13:00.
            Assert.Equal(new[] { 11, 12, 10, 13 }, order.Select(r => r.MJPStartTime.Hour));
        }

        [Fact]
        public void OnlyTheCamerasFilesOfADetailedSearchAreRequested()
        {
            var parser = new Parser();
            CClientServer.ChunkParsData(ref parser,
                "CameraNumber" + Fld + "FootageFile" + Rec +
                "1" + Fld + @"D:\V\20240305\10\A_0000.mjp" + Rec +
                "2" + Fld + @"D:\V\20240305\10\B_0000.mjp" + Rec +
                "1" + Fld + @"D:\V\20240305\11\A_0000.mjp" + Rec);

            // For camera 1 the 10:00 and 11:00 files are kept and the camera 2 row is skipped.
            List<ScrubDownloadRequest> requests = ScrubDownloader.CreateScrubDownloadRequests(parser, Server(), 1);

            Assert.Equal(new[] { 10, 11 }, requests.Select(r => r.MJPStartTime.Hour));
        }

        [Fact]
        public void ARequestIsDownloadedOnlyOnceBothCacheFilesExist()
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(folder);
            try
            {
                var request = new ScrubDownloadRequest { LocalImageFile = Path.Combine(folder, "a.jpg"), LocalIndexFile = Path.Combine(folder, "a.idx") };
                // Empty files are enough, since only whether each file exists is checked.
                File.WriteAllText(request.LocalImageFile, "");
                Assert.False(request.IsDownloaded);
                File.WriteAllText(request.LocalIndexFile, "");
                Assert.True(request.IsDownloaded);
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }
    }
}
