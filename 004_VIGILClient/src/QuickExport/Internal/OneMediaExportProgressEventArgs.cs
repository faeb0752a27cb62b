/*
 * Event data reporting how many frames of one media have been exported out of its total; the
 * constructor sets the values, and they are read-only afterwards.
 */
namespace VIGILClient.QuickExport.Internal;
using System;


public class OneMediaExportProgressEventArgs: EventArgs
{
    public OneMediaExportProgressEventArgs(int mediaNumber, long totalFrameCount, long exportedFrameCount)
    {
        MediaNumber = mediaNumber;
        TotalFrameCount = totalFrameCount;
        ExportedFrameCount = exportedFrameCount;
    }
    public int MediaNumber { get; private set; }
    public long TotalFrameCount { get; private set; }
    public long ExportedFrameCount { get; private set; }
}
