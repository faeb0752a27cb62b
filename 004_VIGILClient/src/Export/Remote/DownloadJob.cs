using System.Collections.Generic;

namespace VIGILClient.Export.Remote
{
    /// <summary>
    /// One file of a remote exports download: where it is on the server, where it is cached here,
    /// and the destinations it is copied to afterwards.
    /// </summary>
    internal class DownloadJob
    {
        public string RemotePath { get; set; }

        public string LocalPath { get; set; }

        public List<string> DestPathList { get; set; }

        public bool PreserveExistingFile { get; set; }

        /// <summary>One-based number of the file in the download, out of TotalFiles.</summary>
        public int FileNumber { get; set; }

        public int TotalFiles { get; set; }
    }
}
