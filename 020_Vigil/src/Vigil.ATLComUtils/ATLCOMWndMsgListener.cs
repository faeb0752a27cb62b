using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Vigil.ATLComUtils
{
    /// <summary>
    /// A hidden window whose handle is handed to a COM object that reports by posting window
    /// messages to it; each message whose number is in MsgIDToFilter raises VigilCOMWndMsgArrived.
    /// </summary>
    public class ATLCOMWndMsgListener : NativeWindow
    {
        /// <param name="msgID">the first message number to listen for, e.g. 74 (WM_COPYDATA).</param>
        public ATLCOMWndMsgListener(int msgID)
        {
            MsgIDToFilter.Add(msgID);
            CreateHandle(new CreateParams());
        }

        public event EventHandler<ATLComMsgEventArgs> VigilCOMWndMsgArrived;

        /// <summary>The message numbers that raise VigilCOMWndMsgArrived.</summary>
        public List<int> MsgIDToFilter { get; } = new List<int>();

        public void Close()
        {
            DestroyHandle();
        }

        protected override void WndProc(ref Message m)
        {
            if (MsgIDToFilter.Contains(m.Msg))
            {
                VigilCOMWndMsgArrived?.Invoke(this, new ATLComMsgEventArgs(m));
            }
            base.WndProc(ref m);
        }
    }

    public class ATLComMsgEventArgs : EventArgs
    {
        public ATLComMsgEventArgs(Message msg)
        {
            Msg = msg;
        }

        public Message Msg { get; }
    }

    /// <summary>
    /// Ids of the notifications the native player posts to its status window: a rendered frame
    /// (the id the status listener is created with) and a playback position (an OLE date at LParam).
    /// </summary>
    public enum WinMsgStock
    {
        WM_VIGIL_SDK_RENDER_FRAME = 5,
        WM_VIGIL_SDK_PLAYBACK = 0x8000 + 5
    }
}
