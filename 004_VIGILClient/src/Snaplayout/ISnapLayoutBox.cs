/*
 * One box in a snap layout: identity, visibility, selection, layout page, controller and a linked
 * BuddyBox. The three AutoHide flags are write-only, so their state is set but can't be read back
 * through this contract.
 */
using ATLLIVEFEEDCLIENTLib;
using BriraZo.NET;
using System.Windows.Forms;
using VIGILClient.Garbenia.API;

namespace VIGILClient.Snaplayout
{
    public interface ISnapLayoutBox
    {
        string ID { get; }
        bool Visible { get; set; }
        int DockedUIHeight { get; }
        bool Selected { get; set; }
        string LayoutPage { get; }
        SnapLayoutBoxController SnapLayoutBoxController { get; }
        bool AutoHideHeader { set; }
        bool AutoHideSideControls { set; }
        bool AutoHideFooter { set; }
        ISnapLayoutBox BuddyBox { get; set; }
        bool IsClosing { get; set; }

        void EnableFocus();

        void PreTransform();
        void PostTransform();
    }
}
