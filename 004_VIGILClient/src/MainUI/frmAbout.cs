/*
 * Fills a fixed about dialog from the localized strings, the OEM product name, the client's
 * display version and the company title; the only button closes it.
 */
using System;
using System.Windows.Forms;
using Vigil.Gui.Forms;
using Vigil.Localization;
using VIGILClient.VIGILCom.VigilCommon;

namespace VIGILClient.MainUI
{
    /// <summary>
    /// Names the product, its maker and the client's version.
    /// </summary>
    internal partial class frmAbout : FormVigilBase
    {
        public frmAbout()
        {
            InitializeComponent();
            InitializeVigilForm(false);
        }

        protected override void LoadResourceStrings()
        {
            Text = Languages.GetLanString("IDS_ABOUT");
            lblProduct.Text = COEM.GetOEMProductName(COEM.EnumOEMProductType.eOEMClient);
            lblVersion.Text = VigilClientExeFileVersion.VersionStringForDisplay;
            lblCompany.Text = Program.OEMTitleWithCompayName;
            cmdOK.Text = Languages.GetLanString("IDS_OK");
        }

        private void CmdOK_Click(object sender, EventArgs e)
        {
            // Enter and Escape also land here, since cmdOK is both the accept and the cancel
            // button.
            DialogResult = DialogResult.OK;
        }
    }
}
