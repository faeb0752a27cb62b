/*
 * Carries the DataObject being dragged over a target, with the effect, the button as an int,
 * Shift, the X/Y position and a State code.
 */
using System;
using System.Windows.Forms;

namespace BriraZo.NET
{
    public sealed class OLEDragOverEventArgs : EventArgs
    {
        public int Button;

        public int Effect;

        public bool Shift;

        public int State;

        public double X;

        public double Y;

        //
        // public member(s)
        //
        public DataObject data;

        /// <summary>
        /// State comes last in the constructor, after Y, though it is declared before X.
        /// </summary>
        public OLEDragOverEventArgs(DataObject data, int Effect, int Button, bool Shift, double X, double Y, int State)
        {
            this.data = data;
            this.Effect = Effect;
            this.Button = Button;
            this.Shift = Shift;
            this.X = X;
            this.Y = Y;
            this.State = State;
        }
    }
}
