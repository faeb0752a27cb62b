/*
 * Carries the Shift key state and the X and Y position, as doubles, of a right click.
 */
using System;

namespace BriraZo.NET
{
    public sealed class RightClickEventArgs : EventArgs
    {
        public bool Shift;

        public double X;

        public double Y;

        public RightClickEventArgs(bool Shift, double X, double Y)
        {
            this.Shift = Shift;
            this.X = X;
            this.Y = Y;
        }
    }
}
