/*
 * Keeps one tagged footage form per provider: Show closes any open form and opens a new one for
 * the given server. The form's Closed handler clears the reference, so Refresh and CloseForm do
 * nothing once the form is gone. Run and Destroy do nothing.
 */
using VIGILClient.VIGILCom.Helpers;
using VIGILClient.TaggedFootage;
using VIGILClient.VIGILCom.VigilCommon;
using Vigil.Localization;

namespace VIGILClient.LocalServiceProviders
{
    class TaggedFootageProvider : ILocalServiceProvider
    {
        private frmTaggedFootage _frmTaggedFootage;
        private readonly LocalServiceStartOption _startOption;

        public TaggedFootageProvider(LocalServiceStartOption startOption = LocalServiceStartOption.StartManually)
        {
            _startOption = startOption;
        }

        public frmTaggedFootage FrmTaggedFootage
        {
            get { return _frmTaggedFootage; }
        }

        public frmTaggedFootage Show(CServer srv)
        {
            // The old form is closed and cleared before the new one is made. Its Closed handler
            // then cannot clear the reference to the new form.
            if (_frmTaggedFootage != null)
            {
                _frmTaggedFootage.Close();
                _frmTaggedFootage = null;
            }

            _frmTaggedFootage = new frmTaggedFootage();
            _frmTaggedFootage.Display(srv);

            // Subscribed after Display, so the reference is cleared once the user closes the form.
            _frmTaggedFootage.Closed += (o, e) => _frmTaggedFootage = null;

            return _frmTaggedFootage;
        }

        public void Refresh()
        {
            if (_frmTaggedFootage != null)
            {
                _frmTaggedFootage.RefreshTaggedFootageList();
            }
        }

        public void CloseForm()
        {
            if (_frmTaggedFootage != null)
            {
                _frmTaggedFootage.Close();
                _frmTaggedFootage = null;
            }
        }

        void ILocalServiceProvider.Run()
        {
        }

        void ILocalServiceProvider.Destroy()
        {
        }

        LocalServiceStartOption ILocalServiceProvider.StartOption
        {
            get { return _startOption; }
        }
    }
}
