/*
 * Keeps one exceptions window at a time. Each ShowExceptions call closes the current window and
 * builds a new one for the given server, and CloseForm and the Destroy hook close it the same way.
 */
using System.Windows.Forms;
using VIGILClient.ClientSettings;
using VIGILClient.VIGILCom.VigilCommon;
using VIGILClient.VPOS;
using VIGILClient.VPOS.UI;

namespace VIGILClient.LocalServiceProviders
{
	internal class VPOSExceptionsProvider : ILocalServiceProvider
	{
        private frmVPOSExceptions _frmVPOSException;
        private readonly LocalServiceStartOption _startOption;

		/// <summary>
		/// Constructor
		/// </summary>
		public VPOSExceptionsProvider(LocalServiceStartOption startOption = LocalServiceStartOption.StartManually)
		{
            _startOption = startOption;
		}


		/// <summary>
		/// A window that is already disposed is not closed again and stays in the field until the
		/// next ShowExceptions replaces it. This is why VPOSReportProvider checks IsDisposed before
		/// using FrmVPOSException.
		/// </summary>
		private void DestoryPreviousView()
		{
			if (_frmVPOSException != null && !_frmVPOSException.IsDisposed)
			{
				_frmVPOSException.Close();
				_frmVPOSException = null;
			}
		}

        public frmVPOSExceptions FrmVPOSException => _frmVPOSException;

        public void ShowExceptions(CServer server)
		{
            DestoryPreviousView();
            _frmVPOSException = new frmVPOSExceptions(server);
            // A window whose Settings is null is never shown and is closed at once, which leaves
            // the field null.
            if (_frmVPOSException.Settings != null)
            {
                _frmVPOSException.Show();
                //Avoid the window activited by others 
                _frmVPOSException.BeginInvoke(new MethodInvoker(() => _frmVPOSException.Focus()));
            }
            else
            {
                CloseForm();
            }
        }

        /// <summary>
        /// Close exceptions screen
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
