/*
 * Three export outcomes: success, failure or cancellation.
 */
namespace VIGILClient.QuickExport
{
    public enum ExportResult
    {
        Success,

        Failed,

        Cancelled
    }
}
