/*
 * Manages the single V-POS report window and keeps the exceptions window from
 * LocalServices.VPOSExceptions usable beside it. ShowReport reuses the open window when it belongs
 * to the same server as the settings, and otherwise replaces it; SearchForReceipt always replaces
 * it. When a report is displayed in a window that is not visible, and again when that window
 * closes, the exceptions window is set back to Normal state.
 */
using System.Windows.Forms;
using VIGILClient.VPOS;
using VIGILClient.VPOS.UI;

namespace VIGILClient.LocalServiceProviders
{
    public class VPOSReportProvider : ILocalServiceProvider
    {
        private frmVPOSReport _frmVPOSReport;
        private readonly LocalServiceStartOption _startOption;

        public VPOSReportProvider(LocalServiceStartOption startOption = LocalServiceStartOption.StartManually)
        {
            _startOption = startOption;
        }

        public frmVPOSReport FrmVPOSReport => _frmVPOSReport;

        public void ShowReport(CVPOSSettings settings, CVPOSException exception)
        {
            // Reuse is decided by server alone, so a reused window keeps its earlier settings
            // rather than taking the new ones.
            if (_frmVPOSReport != null && _frmVPOSReport.Server == settings.Server)
            {
                _frmVPOSReport.Display(exception);
                if (!_frmVPOSReport.Visible)
                {
                    // Each restore first checks that the exceptions window exists and is not
                    // disposed, since that provider can keep a disposed window in its field.
                    if (LocalServices.VPOSExceptions.FrmVPOSException != null &&
                        !LocalServices.VPOSExceptions.FrmVPOSException.IsDisposed)
                        LocalServices.VPOSExceptions.FrmVPOSException.WindowState = FormWindowState.Normal;
                }
            }
            else
            {
                DestoryPreviousView();
                _frmVPOSReport = new frmVPOSReport(settings);
                _frmVPOSReport.Display(exception);
                if (!_frmVPOSReport.Visible)
                {
                    if (LocalServices.VPOSExceptions.FrmVPOSException != null &&
                        !LocalServices.VPOSExceptions.FrmVPOSException.IsDisposed)
                        LocalServices.VPOSExceptions.FrmVPOSException.WindowState = FormWindowState.Normal;
                }

                // Closing restores the exceptions window, and Closed then clears the field so the
                // next ShowReport builds a new window.
                _frmVPOSReport.Closing += (s, e) =>
                {
                    if (LocalServices.VPOSExceptions.FrmVPOSException != null &&
                        !LocalServices.VPOSExceptions.FrmVPOSException.IsDisposed)
                        LocalServices.VPOSExceptions.FrmVPOSException.WindowState = FormWindowState.Normal;
                };
                _frmVPOSReport.Closed += (s, e) => { _frmVPOSReport = null; };
            }
        }

        public void SearchForReceipt(CVPOSSettings oSettings, string sReceipt)
        {
            DestoryPreviousView();

            _frmVPOSReport = new frmVPOSReport(oSettings);
            // No Closing handler is added here, so closing a receipt search window leaves the
            // exceptions window's state unchanged.
            _frmVPOSReport.Closed += (s, e) => { _frmVPOSReport = null; };

            _frmVPOSReport.SearchForReceipt(oSettings, sReceipt);
        }

        /// <summary>
        /// The field is cleared here as well as by the Closed handlers, so a later ShowReport or
        /// SearchForReceipt always sees either a live window or null after this call.
        /// </summary>
        public void DestoryPreviousView()
        {
            if (_frmVPOSReport != null && !_frmVPOSReport.IsDisposed)
            {
                _frmVPOSReport.Close();
                _frmVPOSReport = null;
            }
        }

        /// <summary>
        /// Only minimizes. It does nothing when there is no report window or no results form.
        /// </summary>
        public void MinimizeSearchResultsWindow()
        {
            if (_frmVPOSReport != null && _frmVPOSReport.SearchResultsForm != null)
            {
                _frmVPOSReport.SearchResultsForm.WindowState = FormWindowState.Minimized;
            }
        }

        /// <summary>
        /// Close search results screen
        /// </summary>
        public void CloseForm()
        {
            DestoryPreviousView();
        }

        #region Implementation of ILocalServiceProvider

        void ILocalServiceProvider.Run()
        {
            // Do Nothing
        }

        void ILocalServiceProvider.Destroy()
        {
            DestoryPreviousView();
        }

        LocalServiceStartOption ILocalServiceProvider.StartOption => _startOption;

        #endregion
    }
}
