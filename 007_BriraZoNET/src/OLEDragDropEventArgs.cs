/*
 * Carries a dropped DataObject with the drop effect, the mouse button as an int, the Shift state
 * and the X/Y position.
 */
using System;
using System.Windows.Forms;

namespace BriraZo.NET
{
    public sealed class OLEDragDropEventArgs : EventArgs
    {
        public int Button;

        public int Effect;

        public bool Shift;

        public double X;

        public double Y;

        //
        // public member(s)
        //
        public DataObject data;

        /// <summary>
        /// Arguments run data, Effect, Button, Shift, X, Y, which differs from the field order;
        /// every field stays public and writable.
        /// </summary>
        public OLEDragDropEventArgs(DataObject data, int Effect, int Button, bool Shift, double X, double Y)
        {
            this.data = data;
            this.Effect = Effect;
            this.Button = Button;
            this.Shift = Shift;
            this.X = X;
            this.Y = Y;
        }
    }
}
