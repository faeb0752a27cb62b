/*
 * Holds the button, Shift state and X/Y position of a mouse press, plus a bCancel flag.
 */
using System;
using System.Windows.Forms;

namespace BriraZo.NET
{
    public sealed class MouseDownEventArgs : EventArgs
    {
        public MouseButtons Button;

        public bool Shift;

        public double X;

        public double Y;

        //
        // public member(s)
        //
        public bool bCancel;

        /// <summary>
        /// bCancel comes first in the constructor and is a public field, so a handler may change it
        /// after construction.
        /// </summary>
        public MouseDownEventArgs(bool bCancel, MouseButtons Button, bool Shift, double X, double Y)
        {
            this.bCancel = bCancel;
            this.Button = Button;
            this.Shift = Shift;
            this.X = X;
            this.Y = Y;
        }
    }
}
