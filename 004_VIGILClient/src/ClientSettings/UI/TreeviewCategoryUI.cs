/*
 * Binds a settings page of check boxes to the shared TreeviewSettings instance. The constructor
 * builds the controls and then copies each stored flag into its box. After that, each box's
 * CheckedChanged handler writes the new value back and reports the edit through the base class's
 * OnChanging. A loading flag keeps those handlers from writing back while the stored values are
 * being copied in. The Cameras box also enables or disables the nested Display All row.
 */
using App.Resources;
using System;
using System.Windows.Forms;
using Vigil.Localization;
using Vigil.Patterns.Setting;
using Vigil.Theme;

namespace VIGILClient.ClientSettings.UI
{
    public partial class TreeviewCategoryUI : SettingGroupUIBase
    {
        private readonly TreeviewSettings settings = SettingsManager.GetSettingInstance<TreeviewSettings>();
        /// <summary>
        /// True only while LoadSettings runs. Setting Checked raises CheckedChanged, so without
        /// this flag, loading would push the same values back into the settings and raise
        /// OnChanging as if the user had edited them.
        /// </summary>
        private bool loading;

        public TreeviewCategoryUI()
            : base(SettingsManager.GetSettingInstance<TreeviewSettings>())
        {
            InitializeComponent();
            // Replaces the fixed location and size from the designer, so the group box fills the
            // whole control.
            gbTreeview.Dock = DockStyle.Fill;
            // Runs after InitializeComponent because it assigns Checked on controls created there,
            // which fires their wired handlers.
            LoadSettings();
        }

        protected override void LoadResourceStrings()
        {
            // The base behaviour runs first; the localized strings looked up by key below then
            // replace the designer texts on the group boxes and check boxes.
            base.LoadResourceStrings();

            gbTreeview.Text = Languages.GetLanString("IDS_TREEVIEW");
            gbServerNodes.Text = Languages.GetLanString("IDS_SERVER_NODES");

            showCameras.Text = Languages.GetLanString("IDS_CAMERA");
            showDisplayAll.Text = Languages.GetLanString("IDS_DISPLAY_ALL");
            showQuickExport.Text = Languages.GetLanString("IDS_QUICK_EXPORT");
            showAudio.Text = Languages.GetLanString("IDS_AUDIO");
            showRelay.Text = Languages.GetLanString("IDS_RELAY");
            showVPOS.Text = Languages.GetLanString("IDS_PR_POS_REPORTER");
            showUserAudit.Text = Languages.GetLanString("IDS_USER_AUDIT");
            showAnalytics.Text = Languages.GetLanString("IDS_ANALYTICS");
            showOther.Text = Languages.GetLanString("IDS_OTHER_FEATURES");
            showDiagnostics.Text = Languages.GetLanString("IDS_SERVER_DIAGNOSTICS");
        }

        private void LoadSettings()
        {
            loading = true;

            // The setting objects are read here as plain bools but written through their Value
            // property in the handlers.
            showCameras.Checked = settings.ShowCameras;
            showDisplayAll.Checked = settings.ShowDisplayAll;
            showQuickExport.Checked = settings.ShowQuickExport;
            showAudio.Checked = settings.ShowAudio;
            showRelay.Checked = settings.ShowRelay;
            showVPOS.Checked = settings.ShowVPOS;
            showUserAudit.Checked = settings.ShowUserAudit;
            showAnalytics.Checked = settings.ShowAnalytics;
            showOther.Checked = settings.ShowOther;
            showDiagnostics.Checked = settings.ShowDiagnostics;

            loading = false;
        }

        private void ShowCameras_CheckedChanged(object sender, EventArgs e)
        {
            // Runs even while loading, so the Display All row follows the loaded value. tlpCameras
            // starts disabled in the designer. A stored true checks the box, fires this handler
            // and enables the row. A stored false leaves Checked unchanged, so no event fires and
            // the row stays disabled.
            tlpCameras.Enabled = showCameras.Checked;

            // Only user edits reach here with loading false; the values copied in by the
            // constructor are skipped.
            if (!loading)
            {
                settings.ShowCameras.Value = showCameras.Checked;
                OnChanging(new EventArgs());
            }
        }

        /// <summary>
        /// Display All stays stored even when the Cameras box is unchecked; only its row's Enabled
        /// state changes.
        /// </summary>
        private void ShowDisplayAll_CheckedChanged(object sender, EventArgs e)
        {
            if (!loading)
            {
                settings.ShowDisplayAll.Value = showDisplayAll.Checked;
                OnChanging(new EventArgs());
            }
        }

        private void ShowQuickExport_CheckedChanged(object sender, EventArgs e)
        {
            if (!loading)
            {
                settings.ShowQuickExport.Value = showQuickExport.Checked;
                OnChanging(new EventArgs());
            }
        }

        private void ShowAudio_CheckedChanged(object sender, EventArgs e)
        {
            if (!loading)
            {
                settings.ShowAudio.Value = showAudio.Checked;
                OnChanging(new EventArgs());
            }
        }

        private void ShowRelay_CheckedChanged(object sender, EventArgs e)
        {
            if (!loading)
            {
                settings.ShowRelay.Value = showRelay.Checked;
                OnChanging(new EventArgs());
            }
        }

        private void ShowVPOS_CheckedChanged(object sender, EventArgs e)
        {
            if (!loading)
            {
                settings.ShowVPOS.Value = showVPOS.Checked;
                OnChanging(new EventArgs());
            }
        }

        private void ShowUserAudit_CheckedChanged(object sender, EventArgs e)
        {
            if (!loading)
            {
                settings.ShowUserAudit.Value = showUserAudit.Checked;
                OnChanging(new EventArgs());
            }
        }

        private void ShowAnalytics_CheckedChanged(object sender, EventArgs e)
        {
            if (!loading)
            {
                settings.ShowAnalytics.Value = showAnalytics.Checked;
                OnChanging(new EventArgs());
            }
        }

        private void ShowOther_CheckedChanged(object sender, EventArgs e)
        {
            if (!loading)
            {
                settings.ShowOther.Value = showOther.Checked;
                OnChanging(new EventArgs());
            }
        }

        private void ShowDiagnostics_CheckedChanged(object sender, EventArgs e)
        {
            if (!loading)
            {
                settings.ShowDiagnostics.Value = showDiagnostics.Checked;
                OnChanging(new EventArgs());
            }
        }

        /// <summary>
        /// Each picture box gets a small themed icon chosen by key. An existing Image is passed as
        /// the first argument of each LoadResourceIcon call.
        /// </summary>
        protected override void LoadResourceIcons()
        {
            pictureBoxCamera.Image = VigilThemeManager.LoadResourceIcon(pictureBoxCamera.Image, "camera2", IconSizeType.Small);
            pictureBoxEasyExport.Image = VigilThemeManager.LoadResourceIcon(pictureBoxEasyExport.Image, "easyexport", IconSizeType.Small);
            pictureBoxAudio.Image = VigilThemeManager.LoadResourceIcon(pictureBoxRelay.Image, "audio", IconSizeType.Small);
            pictureBoxRelay.Image = VigilThemeManager.LoadResourceIcon(pictureBoxUserAudit.Image, "relay", IconSizeType.Small);
            pictureBoxAdvancedReporting.Image = VigilThemeManager.LoadResourceIcon(pictureBoxAdvancedReporting.Image, "vpos", IconSizeType.Small);
            pictureBoxUserAudit.Image = VigilThemeManager.LoadResourceIcon(pictureBoxOther.Image, "useraudit", IconSizeType.Small);
            pictureBoxVpos.Image = VigilThemeManager.LoadResourceIcon(pictureBoxVpos.Image, "vposreport", IconSizeType.Small);
            pictureBoxOther.Image = VigilThemeManager.LoadResourceIcon(pictureBoxAudio.Image, "other", IconSizeType.Small);
        }
    }
}
