/*
 * Keeps one frmDummyBox as an MDI child of the main form and positions it on request. Run attaches
 * the window to the main form. SetRect shows it, moves it only when its bounds differ, and sends
 * it behind its siblings, while Hide only hides it. The Window property recreates the form after
 * disposal, and Destroy closes it.
 */
using VIGILClient.VIGILCom.VigilCommon;
using VIGILClient.VIGILCom;

using VIGILClient.MainUI;
using VIGILClient.Snaplayout;

namespace VIGILClient.LocalServiceProviders
{
    internal class DummyBoxProvider : ILocalServiceProvider
    {
        private frmDummyBox dummyBox;

        public DummyBoxProvider(LocalServiceStartOption startupOption)
        {
            StartOption = startupOption;
        }

        public void Run()
        {
            // The explicit cast throws InvalidCastException if Program.MainForm is not a Form.
            Window.MdiParent = (System.Windows.Forms.Form)Program.MainForm;
        }

        public void Destroy()
        {
            if (dummyBox != null && dummyBox.IsDisposed == false)
            {
                dummyBox.Close();
            }

            dummyBox = null;
        }

        public LocalServiceStartOption StartOption { get; private set; }


        private frmDummyBox Window
        {
            get
            {
                if (dummyBox == null)
                {
                    dummyBox = new frmDummyBox();
                    dummyBox.Disposed += (sender, arg) =>
                        {
                            dummyBox = null;
                        };
                }
                return dummyBox;
            }
        }

        public void Hide()
        {
            Window.Hide();
        }

        public void SetRect(int x, int y, int width, int height)
        {
            Window.Show();

            if (Window.Left != x || Window.Top != y || Window.Width != width || Window.Height != height)
            {
                Window.SetBounds(x, y, width, height);
            }
            Window.SendToBack();
        }
    }
}
