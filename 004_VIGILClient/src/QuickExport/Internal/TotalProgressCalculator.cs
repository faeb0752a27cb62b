/*
 * Combines per-media frame progress into overall byte progress. It remembers the last exported
 * frame count per media number, adds only the growth, and converts total frames to bytes using the
 * ratio of total bytes to total frames, capped at the total. For example, 2000 frames and
 * 1,000,000 bytes give 500 bytes per frame; if media 1 reports 300 and then 500 frames, the total
 * grows by 300 and then 200, giving 250,000 bytes.
 */
using System;
using System.Collections.Generic;


namespace VIGILClient.QuickExport.Internal
{
    class TotalProgressCalculator
    {
        readonly long _totalContentByteSize;
        long _exportedContentByteSize;
        readonly double _frames2ByteRatio;
        readonly long _totalContentFrames;
        long _totalExportedFrames;
        readonly Dictionary<int, long> _dictMedia2ExportedFrames = new Dictionary<int, long>();

        public TotalProgressCalculator(long totalContentByteSize, long totalContentFrames)
        {
            _totalContentByteSize = totalContentByteSize;
            _totalContentFrames = totalContentFrames;
            // Double division, so a zero frame total yields an infinite or NaN ratio rather than
            // an exception.
            _frames2ByteRatio = (double) _totalContentByteSize/_totalContentFrames;
        }

        public ExportProgressEventArgs GenerateProgess(OneMediaExportProgressEventArgs e)
        {
            long previousExportedFrames = _dictMedia2ExportedFrames.ContainsKey(e.MediaNumber)
                ? _dictMedia2ExportedFrames[e.MediaNumber]
                : 0;

            long increasedFrames = Math.Max(0, e.ExportedFrameCount - previousExportedFrames);

            _totalExportedFrames += Math.Max(0, increasedFrames);

            // Stored even when lower than before, so the next report from that media is compared
            // against this value.
            _dictMedia2ExportedFrames[e.MediaNumber] = e.ExportedFrameCount;

            _exportedContentByteSize = Math.Min((long) (_totalExportedFrames*_frames2ByteRatio), _totalContentByteSize);

            var result = new ExportProgressEventArgs
                             {
                                 ContentTotalByteSize = _totalContentByteSize,
                                 ExportedByteSize = _exportedContentByteSize,
                                 CurrentMediaNumber = e.MediaNumber,
                                 CurrentMediaTotalFrames = e.TotalFrameCount,
                                 CurrentMediaExportedFrames = e.ExportedFrameCount
                             };

            return result;
        }
    }
}
