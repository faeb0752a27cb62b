/*
 * Names three auto-view kinds: live video, VPOS events and playback.
 */
namespace VIGILClient.AutoView
{
    public enum AutoViewType
    {
        LiveVideo,

        VPOSEvents,

        Playback
    }
}
