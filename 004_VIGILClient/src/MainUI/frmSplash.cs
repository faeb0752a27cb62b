/*
 * Builds a splash window whose labels and logo are filled from vendor and version lookups at
 * construction, restyled for the dark theme, and closed after the designer's 8000 ms timer fires
 * or on a mouse press on the form, frame, logo or any text label. Both paths go through
 * CloseSplashWindow.
 */
using System;
using System.Windows.Forms;
using System.Reflection;
using System.IO;

namespace VIGILClient.MainUI
{
    public partial class frmSplash : Vigil.Gui.Forms.FormVigilBase
    {
        public frmSplash()
        {
            InitializeComponent();

            // Runs after InitializeComponent so it overwrites the designer's placeholder texts and
            // embedded logo.
            LoadInfo();

            InitializeVigilForm(false, 120);

            //Modern Splash Theme 
            if (Vigil.Theme.VigilThemeManager.CurrentTheme == Vigil.Theme.VigilTheme.Dark)
            {
                this.BackColor = System.Drawing.Color.FromArgb(100, 100, 100);
                this.Padding = new System.Windows.Forms.Padding(1);
                base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
                lblLine.BorderStyle = System.Windows.Forms.BorderStyle.None;
                // Swaps the 2-pixel 3D rule for a flat 1-pixel gray line at the same position.
                lblLine.Size = new System.Drawing.Size(450, 1);
                lblLine.Location = new System.Drawing.Point(13, 240);
                lblLine.BackColor = System.Drawing.Color.FromArgb(100, 100, 100);
                lblLine.BringToFront();
            }
        }

        private void LoadInfo()
        {

            // Use the OEM file if is present in the windows folder
            string strOEMFullpathFilename = System.Environment.GetFolderPath(Environment.SpecialFolder.Windows);
            // If the bitmap is absent from the Windows folder, the logo embedded in the form's
            // resources stays.
            strOEMFullpathFilename += "\\VIGILOEMSPLASH.bmp";

            if (File.Exists(strOEMFullpathFilename))
            {
                imgLogo.ImageLocation = strOEMFullpathFilename;
            }

            // Set the Company Name from the OEM file if it exists
            string strOEMCompanyName = VIGILClient.VIGILCom.VigilCommon.COEM.GetOEMCompanyName();
            lblCompanyProduct.Text = strOEMCompanyName;

            lblVersion.Text = VigilClientExeFileVersion.VersionStringForDisplay;

            // Set the Product Name from the OEM file if it exists
            string strOEMProductName = VIGILClient.VIGILCom.VigilCommon.COEM.GetOEMProductName(VIGILClient.VIGILCom.VigilCommon.COEM.EnumOEMProductType.eOEMClient);
            lblProductName.Text = strOEMProductName;

            // Hide the copyright and license info for OEM software
            if (strOEMCompanyName == "belbeTec Inc.")
            {
                lblLicenseTo.Text = "visit http://www.belbetec.example";
                lblCompany.Text = "(555) 555-0100";
                AssemblyCopyrightAttribute aca = (AssemblyCopyrightAttribute)Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(), typeof(AssemblyCopyrightAttribute));
                lblCopyright.Text = aca.Copyright;
            }
            else
            {
                lblLicenseTo.Text = string.Empty;
                lblCompany.Text = string.Empty;
                lblCopyright.Text = string.Empty;
            }
        }

        void CloseSplashWindow()
        {
            // Disabling the timer first stops a later tick from calling Close again after a mouse
            // press has already closed the form.
            tmrSplash.Enabled = false;
            this.Close();
        }

        private void TmrSplash_Tick(object sender, EventArgs e)
        {
            CloseSplashWindow();
        }

        private void Splash_MouseClick(object sender, MouseEventArgs e)
        {
            CloseSplashWindow();
        }
    }
}
