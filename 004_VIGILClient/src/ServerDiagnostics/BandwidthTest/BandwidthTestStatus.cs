/*
 * Bandwidth test states: -1 error, 0 ready, 1 testing, then colour-coded results.
 */
namespace VIGILClient.ServerDiagnostics.BandwidthTest
{
    public enum BandwidthTestStatus
    {
        Error = -1,
        ReadyTest = 0,
        Testing = 1,
        GreenOk = 2,
        OrrangeWarning = 3,
        YellowOk = 4
    }
}
