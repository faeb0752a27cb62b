/*
 * A common shape for index entries of any content kind: camera number, kind, time span, byte size
 * and frame count. ToString prints the runtime type name first and then the fields;
 * PosDataIndexRecord converts into this form.
 */
namespace VIGILClient.QuickExport.Internal;
using System;


internal struct NormalizedDataSizeIndexRecord
{
    public int CameraNumber;
    public DataContentKind DataType;
    public DateTime StartTime;
    public DateTime EndTime;
    public long ByteSize;
    public long Frames;

    public override string ToString()
    {
        return string.Format("{6}: Camera{0}, DataType:{1}, Start:{2}, end:{3}, size:{4}, Frames:{5}",
                                                CameraNumber,
                                                DataType,
                                                StartTime,
                                                EndTime,
                                                ByteSize,
                                                Frames,
                                                this.GetType());
    }
}
