/*
 * Starts or stops a sequence on a numbered monitor for a server.
 */
using VIGILClient.VIGILCom.VigilCommon;

namespace VIGILClient.ServerSettings
{
    internal interface ISequence
    {
        void StartStopSequence(int nMonitor, bool bStart);

        CServer Server { get; }
    }
}
