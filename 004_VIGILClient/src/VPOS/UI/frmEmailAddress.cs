using System;
using Vigil.Gui.Forms;
using Vigil.Localization;

namespace VIGILClient.VPOS.UI
{
    /// <summary>
    /// Asks for one e-mail address: a recipient of the V-POS alerts and reports, of an employee
    /// exception report, or of a test message. OK is offered once an address is typed.
    /// </summary>
    internal partial class frmEmailAddress : FormVigilBase
    {
        public frmEmailAddress()
        {
            InitializeComponent();
            InitializeVigilForm(false);
            cmdOK.Enabled = false;
        }

        /// <summary>The typed address without surrounding blanks.</summary>
        public string Address
        {
            get { return txtAddress.Text.Trim(); }
            set { txtAddress.Text = value; }
        }

        protected override void LoadResourceStrings()
        {
            base.LoadResourceStrings();
            Text = Languages.GetLanString("IDS_EMAILADDRESS");
            lblAddress.Text = Languages.GetLanString("IDS_EMAILADDRESS") + ":";
            cmdOK.Text = Languages.GetLanString("IDS_OK");
            cmdCancel.Text = Languages.GetLanString("IDS_CANCEL");
        }

        private void TxtAddress_TextChanged(object sender, EventArgs e)
        {
            cmdOK.Enabled = Address.Length > 0;
        }
    }
}
