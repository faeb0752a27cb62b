/*
 * Shows a frmFootageRange window for one CServer at a time as a manually started local service.
 * ShowFootageRange closes the current window when a different server is passed. It then creates a
 * new form only when none is open, keeping it if its ShowForm call returns true and closing it
 * otherwise. A Closed handler clears the field so the next call builds a fresh form. CloseForm and
 * Destroy both go through DestoryPreviousView, and Run does nothing.
 */
using VIGILClient.VIGILCom.VigilCommon;
using VIGILClient.VIGILCom;

using VIGILClient.ServerDiagnostics;

namespace VIGILClient.LocalServiceProviders
{
    internal class FootageRangeProvider : ILocalServiceProvider
    {
        private frmFootageRange _footageRangeForm;

        private readonly LocalServiceStartOption _startOption;

        private VIGILCom.VigilCommon.CServer _previousServer;

        public FootageRangeProvider(LocalServiceStartOption startOption = LocalServiceStartOption.StartManually)
        {
            _startOption = startOption;
        }

        public frmFootageRange Form
        {
            get
            {
                return _footageRangeForm;
            }
        }

        public void ShowFootageRange(VIGILCom.VigilCommon.CServer srv)
        {
            if (srv != _previousServer)
            {
                DestoryPreviousView();
                _previousServer = srv;
            }

            // If the same server is passed while a form is still open, nothing happens: the
            // existing window is left as it is, without focus and possibly minimized.
            if (_footageRangeForm == null)
            {
                _footageRangeForm = new frmFootageRange();

                if (_footageRangeForm.ShowForm(srv))
                {
                    _footageRangeForm.Focus();

                    _footageRangeForm.Closed += (s, e) =>
                    {
                        _footageRangeForm = null;
                    };

                    if (_footageRangeForm.WindowState == System.Windows.Forms.FormWindowState.Minimized)
                    {
                        _footageRangeForm.WindowState = System.Windows.Forms.FormWindowState.Normal;
                    }
                }
                else
                {
                    DestoryPreviousView();
                }
            }
        }

        private void DestoryPreviousView()
        {
            if (_footageRangeForm != null && _footageRangeForm.IsDisposed == false)
            {
                _footageRangeForm.Close();
                // The field is cleared here as well as in the Closed handler because a form whose
                // ShowForm returned false never had that handler attached.
                _footageRangeForm = null;
            }
        }

        public void CloseForm()
        {
            DestoryPreviousView();
        }

        #region ILocalServiceProvider implement
        void ILocalServiceProvider.Run()
        {
        }

        void ILocalServiceProvider.Destroy()
        {
            DestoryPreviousView();
        }

        LocalServiceStartOption ILocalServiceProvider.StartOption
        {
            get
            {
                return _startOption;
            }
        }
        #endregion
    }
}
