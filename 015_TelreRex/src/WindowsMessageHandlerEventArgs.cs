/*
 * Wraps a Windows Forms message as event arguments for message-handling events.
 */
using System;
using System.Windows.Forms;

namespace TelreRex;

internal class WindowsMessageHandlerEventArgs : EventArgs
{
    public WindowsMessageHandlerEventArgs(ref Message m)
    {
        // Message is a struct, so Msg holds a copy of m.
        Msg = m;
    }

    public Message Msg { get; set; }
}
