/*
 * Extra data kinds for export: -1 unknown, 0 none, then three types.
 */
namespace VIGILClient.VIGILCom.VigilCommon
{
    public enum DataExportType
    {
        Unknown=-1,
        None=0,
        POS=1,
        Garbenia=2,
        ANPR = 3
    }
}
