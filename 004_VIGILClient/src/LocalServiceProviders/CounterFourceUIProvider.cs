/*
 * Manages a single frmCounterfourceDisconnect window, owned by the main form, as a local service.
 * Show creates the window on first use or after it was disposed; otherwise it reshows and
 * activates the existing one. Destroy closes the window, and Run does nothing, so it appears only
 * when Show is called. A Disposed handler clears the field so that neither Show nor the loaded
 * check touches a disposed form.
 */
using VIGILClient.VIGILCom.VigilCommon;
using VIGILClient.VIGILCom;

using VIGILClient.MainUI;
using VIGILClient.Snaplayout;


namespace VIGILClient.LocalServiceProviders
{
    internal class CounterFourceUIProvider : ILocalServiceProvider
    {
        private frmCounterfourceDisconnect _frmCounterfourceDisconnect;

        public CounterFourceUIProvider(LocalServiceStartOption startupOption)
        {
            StartOption = startupOption;
        }

        public void Run()
        {
        }

        public void Destroy()
        {
            if (_frmCounterfourceDisconnect != null && _frmCounterfourceDisconnect.IsDisposed == false)
            {
                _frmCounterfourceDisconnect.Close();
            }
            _frmCounterfourceDisconnect = null;

        }

        public LocalServiceStartOption StartOption { get; private set; }

        public void Show()
        {
            if (_frmCounterfourceDisconnect == null || _frmCounterfourceDisconnect.IsDisposed)
            {
                _frmCounterfourceDisconnect = new frmCounterfourceDisconnect();
                _frmCounterfourceDisconnect.Disposed += (sender, arg) =>
                    {
                        _frmCounterfourceDisconnect = null;
                    };
                _frmCounterfourceDisconnect.Show(Program.MainForm);
                return;
            }

            // A hidden but still live window is shown again before Activate brings it to the
            // front.
            if (!_frmCounterfourceDisconnect.Visible)
            {
                _frmCounterfourceDisconnect.Show(Program.MainForm);
            }
            _frmCounterfourceDisconnect.Activate();
        }

        public bool IsFormCounterfourceDisconnectLoaded
        {
            get
            {
                return _frmCounterfourceDisconnect != null && _frmCounterfourceDisconnect.IsDisposed == false;
            }
        }
    }
}
