// Stand-in for the SHDocVw COM interop (the automation of Windows' browser window), which is not in
// the tree. Only the members the client's server settings helper uses. It is a plain interface: a
// browser object created from its class id doesn't cast to it, so the helper takes its own
// fallback and opens the page in the default browser.
namespace SHDocVw
{
    public interface InternetExplorer
    {
        int ToolBar { get; set; }

        bool StatusBar { get; set; }

        bool MenuBar { get; set; }

        int Width { get; set; }

        int Height { get; set; }

        bool Visible { get; set; }

        /// <summary>The browser window's handle.</summary>
        int HWND { get; }

        void Navigate2(ref object URL, ref object Flags, ref object TargetFrameName, ref object PostData, ref object Headers);
    }
}
