/*
 * Carries the direction and speed that PanTiltPad raises through DirMouseDown when an arrow button
 * is pressed.
 */
using System;

namespace BriraZo.NET
{
    public sealed class DirMouseDownEventArgs : EventArgs
    {
        public PanTiltPad.EnumDir eDir;
        public int nSpeed;

        public DirMouseDownEventArgs(PanTiltPad.EnumDir eDir, int nSpeed)
        {
            this.eDir = eDir;
            this.nSpeed = nSpeed;
        }
    }
}
