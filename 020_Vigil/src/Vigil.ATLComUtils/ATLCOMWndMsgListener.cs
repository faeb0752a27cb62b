using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Vigil.ATLComUtils
{
    /// <summary>
    /// A hidden message-only window whose handle is handed to a COM component (player, POS
    /// fetcher, relay poller, remote updater, input device) so the component can post or send it
    /// notifications. Each message whose id is in MsgIDToFilter raises VigilCOMWndMsgArrived.
    /// </summary>
    public class ATLCOMWndMsgListener : NativeWindow
    {
        private static readonly IntPtr HWND_MESSAGE = new IntPtr(-3);

        /// <summary>Starts listening for the given message id; more ids can be added to MsgIDToFilter.</summary>
        public ATLCOMWndMsgListener(int msgId)
        {
            MsgIDToFilter.Add(msgId);
            CreateHandle(new CreateParams { Parent = HWND_MESSAGE });
        }

        /// <summary>The message ids that raise VigilCOMWndMsgArrived.</summary>
        public List<int> MsgIDToFilter { get; } = new List<int>();

        public event EventHandler<ATLComMsgEventArgs> VigilCOMWndMsgArrived;

        /// <summary>Destroys the window; the component's handle is no longer valid afterwards.</summary>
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

    /// <summary>The window message a COM component sent to an ATLCOMWndMsgListener.</summary>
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
