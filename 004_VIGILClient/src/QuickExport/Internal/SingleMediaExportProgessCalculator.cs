/*
 * Tracks how many frames of one media have been exported and packs that count into progress args
 * tagged with the media number. Negative increments add nothing, and the running total is capped
 * at the total frame count; for example, with 1000 frames, increments of 600 and then 600 report
 * 600 and then 1000. GenerateCompleteProgess reports the full count whatever was accumulated.
 */
using System;

namespace VIGILClient.QuickExport.Internal
{
    class SingleMediaExportProgessCalculator
    {
        readonly int _mediaNumber;
        readonly long _totalFrameCount;
        long _exportedFrameCount;

        public SingleMediaExportProgessCalculator(int mediaNumber, long totalContentFrames)
        {
            _mediaNumber = mediaNumber;
            _totalFrameCount = totalContentFrames;
            _exportedFrameCount = 0;
        }

        public OneMediaExportProgressEventArgs GenerateProgress(long increasedFrameCount)
        {
            _exportedFrameCount += Math.Max(0, increasedFrameCount);
            _exportedFrameCount = Math.Min(_exportedFrameCount, _totalFrameCount);

            return new OneMediaExportProgressEventArgs(_mediaNumber, _totalFrameCount, _exportedFrameCount);
        }

        public OneMediaExportProgressEventArgs GenerateCompleteProgess()
        {
            return new OneMediaExportProgressEventArgs(_mediaNumber, _totalFrameCount, _totalFrameCount);
        }
    }
}
