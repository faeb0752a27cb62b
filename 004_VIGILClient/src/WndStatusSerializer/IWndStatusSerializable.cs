/*
 * Windows that load and save their state and desktop bounds.
 */
namespace VIGILClient.WndStatusSerializer
{
    internal interface IWndStatusSerializable
    {
        void LoadWndStateAndDesktopBounds();

        void SaveWndStateAndDesktopBounds();
    }
}
