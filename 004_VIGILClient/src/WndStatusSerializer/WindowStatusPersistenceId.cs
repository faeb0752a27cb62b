/*
 * Keys for windows whose state is persisted, one per window kind.
 */
namespace VIGILClient.WndStatusSerializer
{
    internal enum WindowStatusPersistenceId
    {
        Servers, 
        Live, 
        Search, 
        SiteMap, 
        Playback, 
        MultiScreenPlayback, 
        MDIForm1
    }
}
