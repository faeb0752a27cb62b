using System;

namespace VIGILClient.QuickExport.Internal
{
    /// <summary>
    /// One audio channel's entry in the recorder's data index. The camera it goes with is set by
    /// the size checker, one copy per camera that exports the channel.
    /// </summary>
    internal struct AudioDataIndexRecord
    {
        public int ChannelNumber;
        public DateTime StartTime;
        public DateTime EndTime;
        public long Frames;
        public long ByteSize;

        public override string ToString()
        {
            return string.Format("Channel:{0}, Start:{1}, End:{2}, Frames:{3}, Bytes:{4}", ChannelNumber, StartTime, EndTime, Frames, ByteSize);
        }

        public NormalizedDataSizeIndexRecord ToNormalizedDataIndexRecord()
        {
            return new NormalizedDataSizeIndexRecord
            {
                CameraNumber = -1,
                DataType = DataContentKind.Audio,
                ByteSize = ByteSize,
                StartTime = StartTime,
                EndTime = EndTime,
                Frames = Frames
            };
        }
    }
}
