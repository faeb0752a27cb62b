/*
 * Small fixed tool window with brightness and contrast sliders and a toolbar with grayscale, reset
 * and a hidden motion button. It exposes these controls through properties so that other code can
 * handle their values. The form itself only localizes its texts, scales the toolbar icons for DPI,
 * and shows a slider's value in a tooltip while it is dragged with the mouse.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Vigil.Gui.Ctrl;
using Vigil.Localization;

namespace VIGILClient.Playback
{
    public class frmAdjustImage : AdvancedFeatureForm
    {
        #region Designer Fields
        private IContainer components;
        private TableLayoutPanel tableAdjustImage;
        public VigilTrackBar sldBrightness;
        public VigilToolStrip tbrAdjustImage;
        private ToolStripButton Grayscale;
        private ToolStripButton tbrAdjustImage_Reset;
        private ToolStripButton ShowMotion;
        public VigilTrackBar sldContrast;
        public Label lblBrightness;
        public Label lblContrast;
        private ToolTip tooltip;
        #endregion

        #region ConstructorAndDestructor
        public frmAdjustImage()
        {
            InitializeComponent();
            InitializeVigilForm(false, 120);
        }

        /// <summary>
        /// components owns the tooltip, so it is disposed with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Properties
        public ToolStripButton GrayscaleButton
        {
            get
            {
                return Grayscale;
            }
        }

        public ToolStripButton ResetButton
        {
            get
            {
                return tbrAdjustImage_Reset;
            }
        }

        public TrackBar BrightnessSlider
        {
            get { return sldBrightness; }
        }

        public TrackBar ContrastSlider
        {
            get { return sldContrast; }
        }

        #endregion Properties

        protected override void LoadResourceStrings()
        {
            base.LoadResourceStrings();
            // Caption and BaseCaption get the same localized title.
            this.Text = BaseCaption = Languages.GetLanString("IDS_ADJUSTIMAGE");
            this.lblBrightness.Text = Languages.GetLanString("IDS_BRIGHTNESS");
            this.lblContrast.Text = Languages.GetLanString("IDS_CONTRAST");
            Grayscale.ToolTipText = Languages.GetLanString("IDS_GRAYSCALE");
            tbrAdjustImage_Reset.ToolTipText = Languages.GetLanString("IDS_RESET");
        }
        protected override void PerformCustomScaling(SizeF fontFactor, SizeF dpiFactor)
        {
            base.PerformCustomScaling(fontFactor, dpiFactor);
            // Icon size grows with the DPI factor and is truncated to whole pixels. For example,
            // 16x16 at a factor of 1.5 gives 24x24.
            var imageScaling = new SizeF(this.tbrAdjustImage.ImageScalingSize.Width * dpiFactor.Width, this.tbrAdjustImage.ImageScalingSize.Height * dpiFactor.Height).ToSize();
            this.tbrAdjustImage.ImageScalingSize = imageScaling;
            this.tbrAdjustImage.Scale(dpiFactor);
        }

        #region Events
        /// <summary>
        /// Set between MouseDown and MouseUp so that only mouse drags update the tooltip; keyboard
        /// or programmatic value changes leave it alone.
        /// </summary>
        private bool sldBrightnessMouseDown = false;
        private bool sldContrastMouseDown = false;

        void SldBrightness_ValueChanged(object sender, System.EventArgs e)
        {
            if (sldBrightnessMouseDown)
            {
                tooltip.SetToolTip(sldBrightness, sldBrightness.Value.ToString());
            }
        }

        void SldContrast_ValueChanged(object sender, System.EventArgs e)
        {
            if (sldContrastMouseDown)
            {
                tooltip.SetToolTip(sldContrast, sldContrast.Value.ToString());
            }
        }

        private void SldBrightness_MouseDown(object sender, MouseEventArgs e)
        {
            sldBrightnessMouseDown = true;
            // The value is shown at press time as well, because a click without movement raises no
            // ValueChanged.
            tooltip.SetToolTip(sldBrightness, sldBrightness.Value.ToString());
        }

        private void SldBrightness_MouseUp(object sender, MouseEventArgs e)
        {
            sldBrightnessMouseDown = false;
        }

        private void SldContrast_MouseDown(object sender, MouseEventArgs e)
        {
            sldContrastMouseDown = true;
            tooltip.SetToolTip(sldContrast, sldContrast.Value.ToString());
        }

        private void SldContrast_MouseUp(object sender, MouseEventArgs e)
        {
            sldContrastMouseDown = false;
        }

        /// <summary>
        /// Moves of this window are passed on to the base form's move handling.
        /// </summary>
        private void FrmAdjustImage_Move(object sender, System.EventArgs e)
        {
            AdvancedFeatureFormMove();
        }

        #endregion Events

        #region Windows Form Designer generated code
        /// <summary>
        /// Layout is three columns: brightness, contrast, then the toolbar. Brightness ranges from
        /// -100 to 100 with a default of 0, and contrast ranges from 0 to 200 with a default of
        /// 100.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmAdjustImage));
            this.tableAdjustImage = new TableLayoutPanel();
            this.sldBrightness = new VigilTrackBar();
            this.tbrAdjustImage = new VigilToolStrip();
            this.Grayscale = new ToolStripButton();
            this.tbrAdjustImage_Reset = new ToolStripButton();
            this.ShowMotion = new ToolStripButton();
            this.sldContrast = new VigilTrackBar();
            this.lblBrightness = new Label();
            this.lblContrast = new Label();
            this.tooltip = new ToolTip(this.components);
            this.tableAdjustImage.SuspendLayout();
            ((ISupportInitialize)(this.sldBrightness)).BeginInit();
            this.tbrAdjustImage.SuspendLayout();
            ((ISupportInitialize)(this.sldContrast)).BeginInit();
            this.SuspendLayout();
            // 
            // tableAdjustImage
            // 
            this.tableAdjustImage.AutoSize = true;
            this.tableAdjustImage.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableAdjustImage.ColumnCount = 3;
            this.tableAdjustImage.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableAdjustImage.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableAdjustImage.ColumnStyles.Add(new ColumnStyle());
            this.tableAdjustImage.Controls.Add(this.sldBrightness, 0, 1);
            this.tableAdjustImage.Controls.Add(this.tbrAdjustImage, 2, 1);
            this.tableAdjustImage.Controls.Add(this.sldContrast, 1, 1);
            this.tableAdjustImage.Controls.Add(this.lblBrightness, 0, 0);
            this.tableAdjustImage.Controls.Add(this.lblContrast, 1, 0);
            this.tableAdjustImage.Dock = DockStyle.Fill;
            this.tableAdjustImage.Location = new Point(0, 0);
            this.tableAdjustImage.Name = "tableAdjustImage";
            this.tableAdjustImage.RowCount = 2;
            this.tableAdjustImage.RowStyles.Add(new RowStyle());
            this.tableAdjustImage.RowStyles.Add(new RowStyle());
            this.tableAdjustImage.Size = new Size(291, 49);
            this.tableAdjustImage.TabIndex = 48;
            // 
            // sldBrightness
            // 
            this.sldBrightness.Dock = DockStyle.Fill;
            this.sldBrightness.Location = new Point(3, 16);
            this.sldBrightness.Maximum = 100;
            this.sldBrightness.Minimum = -100;
            this.sldBrightness.Name = "sldBrightness";
            this.sldBrightness.Size = new Size(115, 45);
            this.sldBrightness.TabIndex = 15;
            this.sldBrightness.TickFrequency = 20;
            this.sldBrightness.ValueChanged += new System.EventHandler(this.SldBrightness_ValueChanged);
            this.sldBrightness.MouseDown += new MouseEventHandler(this.SldBrightness_MouseDown);
            this.sldBrightness.MouseUp += new MouseEventHandler(this.SldBrightness_MouseUp);
            // 
            // tbrAdjustImage
            // 
            this.tbrAdjustImage.Anchor = AnchorStyles.Left;
            this.tbrAdjustImage.Dock = DockStyle.None;
            this.tbrAdjustImage.GripStyle = ToolStripGripStyle.Hidden;
            this.tbrAdjustImage.Items.AddRange(new ToolStripItem[] {
            this.Grayscale,
            this.tbrAdjustImage_Reset,
            this.ShowMotion});
            this.tbrAdjustImage.Location = new Point(242, 26);
            this.tbrAdjustImage.Name = "tbrAdjustImage";
            this.tbrAdjustImage.Size = new Size(49, 25);
            this.tbrAdjustImage.TabIndex = 13;
            // 
            // Grayscale
            // 
            this.Grayscale.CheckOnClick = true;
            this.Grayscale.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.Grayscale.Image = App.Resources.Resources.brightness_16;
            this.Grayscale.Name = "Grayscale";
            this.Grayscale.RightToLeftAutoMirrorImage = true;
            this.Grayscale.Size = new Size(23, 22);
            this.Grayscale.TextImageRelation = TextImageRelation.Overlay;
            // 
            // tbrAdjustImage_Reset
            // 
            this.tbrAdjustImage_Reset.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tbrAdjustImage_Reset.Image = App.Resources.Resources.reset_16;
            this.tbrAdjustImage_Reset.Name = "tbrAdjustImage_Reset";
            this.tbrAdjustImage_Reset.RightToLeftAutoMirrorImage = true;
            this.tbrAdjustImage_Reset.Size = new Size(23, 22);
            this.tbrAdjustImage_Reset.TextImageRelation = TextImageRelation.Overlay;
            // 
            // ShowMotion
            // 
            this.ShowMotion.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.ShowMotion.Image = (Image)resources.GetObject("ShowMotion.Image");
            this.ShowMotion.ImageTransparentColor = Color.Magenta;
            this.ShowMotion.Name = "ShowMotion";
            this.ShowMotion.Size = new Size(23, 22);
            this.ShowMotion.Text = "toolStripButton1";
            this.ShowMotion.Visible = false;
            // 
            // sldContrast
            // 
            this.sldContrast.Dock = DockStyle.Fill;
            this.sldContrast.Location = new Point(124, 16);
            this.sldContrast.Maximum = 200;
            this.sldContrast.Name = "sldContrast";
            this.sldContrast.Size = new Size(115, 45);
            this.sldContrast.TabIndex = 14;
            this.sldContrast.TickFrequency = 20;
            this.sldContrast.Value = 100;
            this.sldContrast.ValueChanged += new System.EventHandler(this.SldContrast_ValueChanged);
            this.sldContrast.MouseDown += new MouseEventHandler(this.SldContrast_MouseDown);
            this.sldContrast.MouseUp += new MouseEventHandler(this.SldContrast_MouseUp);
            // 
            // lblBrightness
            // 
            this.lblBrightness.Anchor = AnchorStyles.None;
            this.lblBrightness.AutoSize = true;
            this.lblBrightness.BackColor = SystemColors.Control;
            this.lblBrightness.Cursor = Cursors.Default;
            this.lblBrightness.FlatStyle = FlatStyle.System;
            this.lblBrightness.ForeColor = SystemColors.ControlText;
            this.lblBrightness.Location = new Point(32, 0);
            this.lblBrightness.Name = "lblBrightness";
            this.lblBrightness.RightToLeft = RightToLeft.No;
            this.lblBrightness.Size = new Size(57, 13);
            this.lblBrightness.TabIndex = 16;
            this.lblBrightness.Text = "Brightness";
            this.lblBrightness.TextAlign = ContentAlignment.TopCenter;
            // 
            // lblContrast
            // 
            this.lblContrast.Anchor = AnchorStyles.None;
            this.lblContrast.AutoSize = true;
            this.lblContrast.BackColor = SystemColors.Control;
            this.lblContrast.Cursor = Cursors.Default;
            this.lblContrast.FlatStyle = FlatStyle.System;
            this.lblContrast.ForeColor = SystemColors.ControlText;
            this.lblContrast.Location = new Point(157, 0);
            this.lblContrast.Name = "lblContrast";
            this.lblContrast.RightToLeft = RightToLeft.No;
            this.lblContrast.Size = new Size(49, 13);
            this.lblContrast.TabIndex = 17;
            this.lblContrast.Text = "Contrast";
            this.lblContrast.TextAlign = ContentAlignment.TopCenter;
            // 
            // frmAdjustImage
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new Size(291, 49);
            this.Controls.Add(this.tableAdjustImage);
            this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAdjustImage";
            this.ShowInTaskbar = false;
            this.Text = "_Adjust Image";
            this.Move += new System.EventHandler(this.FrmAdjustImage_Move);
            this.Controls.SetChildIndex(this.tableAdjustImage, 0);
            this.tableAdjustImage.ResumeLayout(false);
            this.tableAdjustImage.PerformLayout();
            ((ISupportInitialize)(this.sldBrightness)).EndInit();
            this.tbrAdjustImage.ResumeLayout(false);
            this.tbrAdjustImage.PerformLayout();
            ((ISupportInitialize)(this.sldContrast)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
