using System;
using System.Drawing;
using System.Windows.Forms;

namespace VIGILClient.Playback
{
    public partial class frmPlaybackZoom : AdvancedFeatureForm
    {
        #region Constructor
        /// <summary>
        /// Initializes a new instance of the frmPlaybackZoom class.
        /// </summary>
        public frmPlaybackZoom()
        {
            InitializeComponent();
            InitializeVigilForm(false, 120);
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets the zoom toolbar.
        /// </summary>
        public ToolStrip ZoomToolbar
        {
            get
            {
                return this.tbrZoom;
            }
        }

        #endregion

        #region Methods

        #region Form Helper Methods
        /// <summary>
        /// Loads the resource strings.
        /// </summary>
        protected override void LoadResourceStrings()
        {
            base.LoadResourceStrings();

            // The localized title is stored in both Text and BaseCaption, so both show the same
            // string.
            this.Text = this.BaseCaption = Vigil.Localization.Languages.GetLanString("IDS_ZOOM");

            this.ZoomIn.ToolTipText = Vigil.Localization.Languages.GetLanString("IDS_ZOOM_IN");
            this.ZoomOut.ToolTipText = Vigil.Localization.Languages.GetLanString("IDS_ZOOM_OUT");
        }

        /// <summary>
        /// Custom Scaling
        /// </summary>
        /// <param name="fontFactor">Font Factor</param>
        /// <param name="dpiFactor">DPI Factor</param>
        protected override void PerformCustomScaling(SizeF fontFactor, SizeF dpiFactor)
        {
            base.PerformCustomScaling(fontFactor, dpiFactor);

            // hack to get around "ImageScalingSize" not apply
            Size imageSize = new SizeF(this.tbrZoom.ImageScalingSize.Width * dpiFactor.Width, this.tbrZoom.ImageScalingSize.Height * dpiFactor.Height).ToSize();
            this.tbrZoom.ImageScalingSize = imageSize;
            // Scales the toolbar's own bounds; the images were already resized above.
            this.tbrZoom.Scale(dpiFactor);
        }

        /// <summary>
        /// Called when the designated form is receiving a move window operation from the OS.
        /// </summary>
        /// <param name="sender">Parameter not used</param>
        /// <param name="e">Parameter not used</param>
        private void FrmPlaybackZoom_Move(object sender, EventArgs e)
        {
            // Forwards every window move to the shared form logic.
            this.AdvancedFeatureFormMove();
        }

        /// <summary>
        /// Loads the resource icons.
        /// </summary>
        protected override void LoadResourceIcons()
        {
            // The designer image is passed in with the icon key, and the result replaces the
            // button image.
            this.ZoomIn.Image = Vigil.Theme.VigilThemeManager.LoadResourceIcon(this.ZoomIn.Image, "zoomin", Vigil.Theme.IconSizeType.Medium);
            this.ZoomOut.Image = Vigil.Theme.VigilThemeManager.LoadResourceIcon(this.ZoomOut.Image, "zoomout", Vigil.Theme.IconSizeType.Medium);
        }

        #endregion

        #endregion
    }
}
