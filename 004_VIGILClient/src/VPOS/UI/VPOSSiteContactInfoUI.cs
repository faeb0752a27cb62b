/*
 * Edits the site contact part of a CVPOSSettings object. SetSettings stores the object,
 * LoadSettings copies its site name, location, contact name, phone number and report flag into the
 * controls, and SaveSettings writes the control values back. SetSettings must be called before
 * LoadSettings or SaveSettings, since both read the stored object. LoadResourceStrings replaces
 * the designer's placeholder captions with localized text.
 */
using System.Windows.Forms;
using Vigil.Localization;

namespace VIGILClient.VPOS.UI
{
    public partial class VPOSSiteContactInfoUI : UserControl
    {
        /// <summary>
        /// Read by LoadSettings and SaveSettings; null until SetSettings is called.
        /// </summary>
        CVPOSSettings m_oSettings;

        public VPOSSiteContactInfoUI()
        {
            InitializeComponent();
        }

        public void SetSettings(ref CVPOSSettings oSettings)
        {
            m_oSettings = oSettings;
        }

        public void LoadResourceStrings()
        {
            this.fraSiteInfo.Text = Vigil.Localization.Languages.GetLanString("IDS_SITE_CONTACT_INFO", false);
            // A colon is appended to each label caption, but the group box and check box captions
            // get none.
            this.lblSiteName.Text = Vigil.Localization.Languages.GetLanString("IDS_SITENAME", false) + ":";
            this.lblSiteLocation.Text = Vigil.Localization.Languages.GetLanString("IDS_PR_DVR_SITE_LOCATION", false) + ":";
            this.lblManagerName.Text = Vigil.Localization.Languages.GetLanString("IDS_SITE_CONTACT", false) + ":";
            this.lblContactNumber.Text = Vigil.Localization.Languages.GetLanString("IDS_PHONE_NUMBER", false) + ":";
            this.chkIncludeSiteInfoTextReports.Text = Vigil.Localization.Languages.GetLanString("IDS_INCLUDE_SITE_INFO_TEXT_REPORTS", false);
        }

        public void LoadSettings()
        {
            this.txtSiteName.Text = m_oSettings.SiteName;
            this.txtSiteLocation.Text = m_oSettings.SiteLocation;
            this.txtManagerName.Text = m_oSettings.ManagerName;
            this.txtContactNumber.Text = m_oSettings.ContactNumber;
            this.chkIncludeSiteInfoTextReports.Checked = m_oSettings.IncludeSiteInfoTextReports;
        }

        public void SaveSettings()
        {
            m_oSettings.SiteLocation = this.txtSiteLocation.Text;
            m_oSettings.SiteName = this.txtSiteName.Text;
            m_oSettings.ContactNumber = this.txtContactNumber.Text;
            m_oSettings.IncludeSiteInfoTextReports = this.chkIncludeSiteInfoTextReports.Checked;
            m_oSettings.ManagerName = this.txtManagerName.Text;
        }

        internal void SetFocus()
        {
            // Selecting all text before focusing lets typing replace the existing site name at
            // once.
            this.txtSiteName.SelectAll();
            this.txtSiteName.Focus();
        }
    }
}
