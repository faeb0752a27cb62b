/*
 * Numbered export outcomes: 0 success, 1 failure, 2 cancel, then disk and CD/DVD media conditions,
 * 9 unknown.
 */
namespace VIGILClient.Export
{
    public enum ExportError
    {
        Succeeded = 0,
        Failed=1,
        Cancelled =2,
        HardDiskNotEnough = 3,
        CdDvdRecorderAvailable = 4,
        CdDvdDiskNotEnough = 5,
        CdDvdNoMedia = 6,
        CdDvdNotWriteable = 7,
        CdDvdNotErasable = 8,
        Unknown=9,
    }
}
