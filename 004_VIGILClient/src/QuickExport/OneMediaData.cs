using System;
using System.Collections.Generic;

namespace VIGILClient.QuickExport
{
    /// <summary>
    /// What goes on one media of an export: the items (with the times cut for this media), the
    /// estimated bytes and frames, and the media's zero-based number.
    /// </summary>
    public class OneMediaData
    {
        public OneMediaData(List<ExportItem> exportItems, long totalByteSizeEstimation, int index)
        {
            ExportItems = exportItems;
            TotalByteSizeEstimation = totalByteSizeEstimation;
            MediaNumber = index;
        }

        public List<ExportItem> ExportItems { get; private set; }

        public long TotalByteSizeEstimation { get; private set; }

        public int MediaNumber { get; set; }

        public long Frames { get; set; }

        public Dictionary<ExportItem, long> DictExportItem2Frames { get; set; }

        /// <summary>
        /// The media's range is the first item's, as the whole export shares the first item's times.
        /// </summary>
        public DateTime StartTime => ExportItems[0].StartTime;

        public DateTime EndTime => ExportItems[0].EndTime;
    }
}
