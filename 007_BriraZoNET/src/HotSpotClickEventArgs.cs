/*
 * Event payload pairing the clicked hot spot with the mouse event that triggered it; both are set
 * at construction and stay writable.
 */
using System;
using System.Windows.Input;

namespace BriraZo.NET
{
    public sealed class HotSpotClickEventArgs : EventArgs
    {
        public CHotSpot HotSpot { get; set; }

        public MouseEventArgs MouseArgs { get; set; }

        public HotSpotClickEventArgs(CHotSpot hotSpot, MouseEventArgs mouseArgs)
        {
            HotSpot = hotSpot;
            MouseArgs = mouseArgs;
        }
    }
}
