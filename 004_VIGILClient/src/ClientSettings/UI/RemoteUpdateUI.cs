using System;
using System.Windows.Forms;
using System.Net.NetworkInformation;

using Vigil.Patterns.Setting;

namespace VIGILClient.ClientSettings.UI
{
    public partial class RemoteUpdateUI : SettingGroupUIBase
    {
        /// <summary>
        /// While true, handlers still write values into the settings object but report no pending
        /// change.
        /// </summary>
        public bool IsLoading { get; set; } = false;
        /// <summary>
        /// The base receives its own GetSettingInstance result; the page edits this field's
        /// instance, which may differ if GetSettingInstance returns a fresh object.
        /// </summary>
        private readonly RemoteUpdateSettings _updateSettings = SettingsManager.GetSettingInstance<RemoteUpdateSettings>();

        public RemoteUpdateUI()
            : base(SettingsManager.GetSettingInstance<RemoteUpdateSettings>())
        {
            // Set before InitializeComponent and cleared only after loading, because designer
            // defaults and loaded values fire the change handlers.
            IsLoading = true;

            InitializeComponent();

            IntializeSettingsToUI();

            IsLoading = false;
        }

        /// <summary>
        /// Intialize UI components with settings values
        /// </summary>
        private void IntializeSettingsToUI()
        {
            this.chkIsUpdate.Checked = _updateSettings.IsUpdateOnStartup;
            this.radioCloud.Checked = _updateSettings.UpdateWay == RemoteUpdateWay.Cloud;
            // FTP is checked whenever the stored way is anything but Cloud, so the two radio
            // buttons always hold opposite values after loading.
            this.radioFTP.Checked = !this.radioCloud.Checked;
            this.txtPath.Text = _updateSettings.FtpPath;
            this.txtUser.Text = _updateSettings.FtpUser;
            this.txtPassword.Text = _updateSettings.FtpPassword;
            // Handlers are called by hand with null arguments so enabled states follow the loaded
            // values; IsLoading is still true, so this raises no change event.
            ChkIsUpdate_CheckedChanged(null, null);
            // Only radioFTP has a CheckedChanged handler, so this one call keeps both the FTP
            // fields and UpdateWay in step with either button.
            RadioFTP_CheckedChanged(null, null);
        }

        /// <summary>
        /// Check Client Version On Startup
        /// </summary>
        private void ChkIsUpdate_CheckedChanged(object sender, EventArgs e)
        {
            //Enable/Disable UpdateWay RadioButtons
            this.radioCloud.Enabled = chkIsUpdate.Checked;
            this.radioFTP.Enabled = chkIsUpdate.Checked;
            //Enable/Disable Update Test Button
            this.btnTest.Enabled = chkIsUpdate.Checked;
            //Update setting value
            _updateSettings.IsUpdateOnStartup.Value = this.chkIsUpdate.Checked;
            //fliping flag, do update file in btn accept click event if it is true
            SettingChanged();
        }

        /// <summary>
        /// UpdateWay RadioButtons Changed
        /// </summary>
        private void RadioFTP_CheckedChanged(object sender, EventArgs e)
        {
            //Disable textboxes if cloud is checked
            lblPath.Enabled = radioFTP.Checked;
            lblFTPUser.Enabled = radioFTP.Checked;
            lblPassword.Enabled = radioFTP.Checked;
            txtPath.Enabled = radioFTP.Checked;
            txtUser.Enabled = radioFTP.Checked;
            txtPassword.Enabled = radioFTP.Checked;

            //Update setting value
            _updateSettings.UpdateWay.Value = !this.radioCloud.Checked ? RemoteUpdateWay.FTP : RemoteUpdateWay.Cloud;
            //fliping flag, do update file in btn accept click event if it is true
            SettingChanged();
        }

        /// <summary>
        /// Every handler ends here, so changes made by code during loading never mark the page as
        /// changed.
        /// </summary>
        private void SettingChanged()
        {
            if(!IsLoading)
            {
                this.OnChanging(new EventArgs());
            }
        }

        protected override void LoadResourceStrings()
        {
            base.LoadResourceStrings();
        }

        /// <summary>
        /// FTP Path Changed
        /// </summary>
        private void TxtPath_TextChanged(object sender, EventArgs e)
        {
            //Update setting value
            _updateSettings.FtpPath.Value = this.txtPath.Text;
            //fliping flag, do update file in btn accept click event if it is true
            SettingChanged();
        }

        /// <summary>
        /// FTP User Changed
        /// </summary>
        private void TxtUser_TextChanged(object sender, EventArgs e)
        {
            //Update setting value
            _updateSettings.FtpUser.Value = this.txtUser.Text;
            //fliping flag, do update file in btn accept click event if it is true
            SettingChanged();
        }
        /// <summary>
        /// FTP User password Changed.
        /// </summary>
        private void TxtPassword_TextChanged(object sender, EventArgs e)
        {
            //Update setting value
            _updateSettings.FtpPassword.Value = this.txtPassword.Text;
            //fliping flag, do update file in btn accept click event if it is true
            SettingChanged();
        }
    }
}
