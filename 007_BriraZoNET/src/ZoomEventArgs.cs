/*
 * Holds a zoom area as four ints given as left, top, width and bottom, in that constructor order.
 */
using System;

namespace BriraZo.NET
{
    public sealed class ZoomEventArgs : EventArgs
    {
        public int nLeft;

        public int nTop;

        public int nWidth;

        public int nBottom;

        public ZoomEventArgs(int nLeft, int nTop, int nWidth, int nBottom)
        {
            this.nLeft = nLeft;
            this.nTop = nTop;
            this.nWidth = nWidth;
            this.nBottom = nBottom;
        }
    }
}
