/*
 * Shows a user usage report form for one server, replacing any report form already open. A null
 * server is ignored. Close and Destroy close the form, and the form's Closed handler clears the
 * stored reference.
 */
using System.Windows.Forms;
using VIGILClient.VIGILCom.Helpers;
using VIGILClient.UserUsage;
using VIGILClient.VIGILCom.VigilCommon;
using Vigil.Localization;

namespace VIGILClient.LocalServiceProviders
{
    class UserUsageReportsProvider : ILocalServiceProvider
    {
        private frmUserUsageReport _frmUserUsageReport;
        private readonly LocalServiceStartOption _startOption;

        public UserUsageReportsProvider(LocalServiceStartOption startOption = LocalServiceStartOption.StartManually)
        {
            _startOption = startOption;
        }

        public frmUserUsageReport FrmUserUsageReport
        {
            get { return _frmUserUsageReport; }
        }

        public void Show(CServer srv)
        {
            if (srv == null)
            {
                return;
            }
			// Closing first lets the old form's Closed handler clear the field before the new form
			// is stored.
			DestoryPreviousView();
            _frmUserUsageReport = new frmUserUsageReport();
            _frmUserUsageReport.Closed += (o, e) => _frmUserUsageReport = null;
            _frmUserUsageReport.Display(srv);
        }

        /// <summary>
        /// The field is cleared by the form's Closed handler, not here.
        /// </summary>
        public void Close()
        {
            if (FrmUserUsageReport != null)
            {
                FrmUserUsageReport.Close();
            }
        }

        private void DestoryPreviousView()
        {
            if (_frmUserUsageReport != null && !_frmUserUsageReport.IsDisposed)
            {
                _frmUserUsageReport.Close();
            }
        }

        void ILocalServiceProvider.Run()
        {
        }

        void ILocalServiceProvider.Destroy()
        {
            DestoryPreviousView();
        }

        LocalServiceStartOption ILocalServiceProvider.StartOption
        {
            get { return _startOption; }
        }
    }
}
