/*
 * Shows a user summary report form, replacing any summary form already open, and closes it on
 * Destroy. The form's Closed handler clears the reference when the form closes.
 */
using System;
using System.Linq.Expressions;
using System.Windows.Forms;
using VIGILClient.VIGILCom.Helpers;
using VIGILClient.UserUsage;
using Vigil.Gui;
using VIGILClient.VIGILCom.VigilCommon;
using Vigil.Localization;

namespace VIGILClient.LocalServiceProviders
{
    class UserSummaryProvider : ILocalServiceProvider
    {
        private frmUserSummary _frmUserSummary;
        private readonly LocalServiceStartOption _startOption;

        public UserSummaryProvider(LocalServiceStartOption startOption = LocalServiceStartOption.StartManually)
        {
            _startOption = startOption;
        }

        public frmUserSummary FrmUserSummary
        {
            get { return _frmUserSummary; }
        }

        public void Show(Form frmOwner, CServer oServer, string sUser, DateTime dtFrom, DateTime dtTo, bool bPerformanceReport, bool bGroup, bool bShowHeaderInfo, bool bShowControls)
        {
            // The previous form must be closed before the new one is assigned. Its Closed handler
            // sets the field to null and would otherwise wipe the reference to the new form.
            DestoryPreviousView();
            _frmUserSummary = new frmUserSummary();
            // Subscribed before Display, so a form closed during or after display still clears the
            // field.
            _frmUserSummary.Closed += (o, e) => _frmUserSummary = null;
            _frmUserSummary.Display(frmOwner, oServer, sUser, dtFrom, dtTo, bPerformanceReport, bGroup, bShowHeaderInfo, bShowControls);
        }

        private void DestoryPreviousView()
        {
            if (_frmUserSummary != null && !_frmUserSummary.IsDisposed)
            {
                _frmUserSummary.Close();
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
