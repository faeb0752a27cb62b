using System;
using Avalonia.Input;

namespace SiteMapDesigner.Controls
{
    /// <summary>
    /// Data of a press on a hot spot panel: the press itself and the edges it grabbed. All four
    /// edges are grabbed when the press is inside the panel, which moves the whole hot spot.
    /// </summary>
    public class HotSpotPanelEventArgs : EventArgs
    {
        public PointerPressedEventArgs PointerPressedEventArgs { get; }
        public bool UpdatingLeft { get; }
        public bool UpdatingTop { get; }
        public bool UpdatingRight { get; }
        public bool UpdatingBottom { get; }

        public HotSpotPanelEventArgs(PointerPressedEventArgs pointerPressedEventArgs,
            bool updatingLeft, bool updatingTop, bool updatingRight, bool updatingBottom)
        {
            PointerPressedEventArgs = pointerPressedEventArgs;
            UpdatingLeft = updatingLeft;
            UpdatingTop = updatingTop;
            UpdatingRight = updatingRight;
            UpdatingBottom = updatingBottom;
        }
    }
}
