/*
 * Plain data for a burn job: BurnItem pairs a source file with its destination path, and
 * BurnRequest holds the items, options and status text, getting a new GUID string as its id per
 * instance.
 */
using VIGILClient.VIGILCom.Common;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace TelreRex
{
    class BurnItem
    {
        public string SourceFile { get; set; }
        public string DestinationFile { get; set; }
    }

    class BurnRequest
    {
        public List<BurnItem> BurnItems { get; set; } = new List<BurnItem>();
        public bool DeleteSourceFilesOnCompletion { get; set; }
        public string CurrentStatus { get; set; }
        public string BurnerPromptText { get; set; }

        public string BurnRequestId { get; set; } = Guid.NewGuid().ToString();
    }
}
