/*
 * Holds one POS index entry for a register and terminal over a time span, with an estimated byte
 * size. ToNormalizedDataIndexRecord converts it to the common record form. It marks the entry as
 * Pos and sets CameraNumber to -1 and Frames to 0, because the entry carries neither value.
 */
namespace VIGILClient.QuickExport.Internal;
using System;

internal struct PosDataIndexRecord
{
    public int RegisterNumber;
    public int TerminalNumber;
    public DateTime StartTime;
    public DateTime EndTime;
    public long ByteSize;

    public override string ToString()
    {
        return string.Format("Reg:{0}, Term:{1}, Start:{2}, End:{3}, ByteSize:{4}",
                            RegisterNumber,
                            TerminalNumber,
                            StartTime,
                            EndTime,
                            ByteSize);
    }

    public NormalizedDataSizeIndexRecord ToNormalizedDataIndexRecord()
    {
        return new NormalizedDataSizeIndexRecord()
        {
            CameraNumber = -1,
            DataType = DataContentKind.Pos,
            ByteSize = this.ByteSize,
            StartTime = this.StartTime,
            EndTime = this.EndTime,
            Frames = 0,
        };
    }
}
