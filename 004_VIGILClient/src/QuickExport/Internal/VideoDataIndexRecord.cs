/*
 * Describes one camera's video span with its frame count and footage size, and converts it into a
 * normalized index record tagged as video. ByteSize adds a 500-byte allowance per frame header to
 * the stored footage size, so the getter does not return what the setter received: setting 10,000
 * with 20 frames reads back as 20,000.
 */
using System;
using VIGILClient.ClientSettings;
using VIGILClient.QuickExport.Internal;
using VIGILClient.VIGILCom.Common;
using VIGILClient.VIGILCom.VigilCommon;

namespace VIGILClient.QuickExport.Internal
{
    internal struct VideoDataIndexRecord
    {
        const long FrameHeaderBytes = 500;

        public int CameraNumber;
        public DateTime StartTime;
        public DateTime EndTime;
        public long Frames;
        /// <summary>
        /// Raw footage size, set only through the ByteSize setter and excluding the per-frame
        /// header allowance.
        /// </summary>
        long _footageFileByteSize;

        public long ByteSize
        {
            get { return _footageFileByteSize + Frames * FrameHeaderBytes; }
            set { _footageFileByteSize = value; }
        }

        public override string ToString()
        {
            string strFormat = "Camera:{0}, Start:{1}, End:{2}, Frames:{3}, Bytes:{4}";
            return string.Format(strFormat, CameraNumber, StartTime, EndTime, Frames, ByteSize);
        }

        public NormalizedDataSizeIndexRecord ToNormalizedDataIndexRecord()
        {
            // Carries the header-inclusive ByteSize, not the raw footage size.
            return new NormalizedDataSizeIndexRecord
            {
                CameraNumber = CameraNumber,
                DataType = DataContentKind.Video,
                ByteSize = ByteSize,
                StartTime = StartTime,
                EndTime = EndTime,
                Frames = Frames
            };
        }
    }
}
