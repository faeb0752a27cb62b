using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Vigil.Gui.Controls
{
    /// <summary>
    /// Controls the MDI client area of ParentForm: with AutoScroll off, the area shows no scroll
    /// bars when a child window reaches past its edge. This works on the Windows MDI client; where
    /// that is not there (Mono), the area keeps its own behaviour.
    /// </summary>
    public class MdiClientController : Component
    {
        private static readonly bool Native = Environment.OSVersion.Platform == PlatformID.Win32NT;

        private readonly ClientWindow clientWindow = new ClientWindow();
        private Form parentForm;

        public bool AutoScroll
        {
            get => clientWindow.AutoScroll;
            set => clientWindow.AutoScroll = value;
        }

        public Form ParentForm
        {
            get => parentForm;
            set
            {
                parentForm = value;
                MdiClient client = value?.Controls.OfType<MdiClient>().FirstOrDefault();
                clientWindow.ReleaseHandle();
                if (client != null && Native)
                {
                    if (client.IsHandleCreated)
                    {
                        clientWindow.AssignHandle(client.Handle);
                    }
                    client.HandleCreated += (s, e) => clientWindow.AssignHandle(client.Handle);
                    client.HandleDestroyed += (s, e) => clientWindow.ReleaseHandle();
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            clientWindow.ReleaseHandle();
            base.Dispose(disposing);
        }

        private class ClientWindow : NativeWindow
        {
            private const int WM_NCCALCSIZE = 0x83;
            private const int SB_BOTH = 3;

            public bool AutoScroll { get; set; } = true;

            protected override void WndProc(ref Message m)
            {
                if (m.Msg == WM_NCCALCSIZE && !AutoScroll)
                {
                    ShowScrollBar(m.HWnd, SB_BOTH, false);
                }
                base.WndProc(ref m);
            }

            [DllImport("user32.dll")]
            private static extern bool ShowScrollBar(IntPtr hWnd, int wBar, bool bShow);
        }
    }
}
