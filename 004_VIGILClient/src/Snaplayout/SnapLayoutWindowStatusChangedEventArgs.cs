/*
 * Event data holding one read-only flag, IsMaximized, which is set once in the constructor.
 */
using System;

namespace VIGILClient.Snaplayout
{
    public class SnapLayoutWindowStatusChangedEventArgs : EventArgs
    {
        public SnapLayoutWindowStatusChangedEventArgs(bool maximized)
        {
            IsMaximized = maximized;
        }
        public bool IsMaximized { get; private set; }
    }
}
