/*
 * Detector contract: open a UDP port (bool result), broadcast IP requests, close.
 */
namespace VIGILClient.MainUI.DvrDetector
{
    internal interface IDvrAutoDetector
    {
        bool StartAutoFindUDPPort();

        void Close();

        void BroadcastToDvrsRequestIp();
    }
}
