/*
 * Builds a small tool window holding one toolstrip with three image buttons and exposes those
 * buttons to callers through read-only properties. The constructor lays out the controls and then
 * runs the base form setup. The caption and tooltips are later replaced with localized strings.
 * The toolstrip images are rescaled by the DPI factor, and moving the window is forwarded to the
 * base class.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Vigil.PInvoke;
using Vigil.Gui.Ctrl;
using Vigil.Localization;

namespace VIGILClient.Playback
{
    public class frmShiftAnalysisToolbar : AdvancedFeatureForm      
    {    
        private System.ComponentModel.IContainer components;
        public Vigil.Gui.Ctrl.VigilToolStrip tbrShiftAnalysis;
        private System.Windows.Forms.ToolStripButton ShowReceipt;
        private System.Windows.Forms.ToolStripButton EditTag;
        private System.Windows.Forms.ToolStripDropDownButton AddPlayback;

        public frmShiftAnalysisToolbar()
            : base()
        {
            InitializeComponent();
            // Runs after InitializeComponent so the toolstrip and buttons already exist during
            // base setup.
            this.InitializeVigilForm(false, 120);
        }

        #region Properties
        public ToolStripDropDownButton AddPlaybackDropdown
        { get { return AddPlayback; } }

        public ToolStripButton ReceiptButton
        { get { return ShowReceipt; } }

        public ToolStripButton EditTagButton
        { get { return EditTag; } }
        #endregion Properties

        #region Form Functions
        protected override void LoadResourceStrings()
        {
            base.LoadResourceStrings();
            // The localized caption replaces the designer text and is also kept in BaseCaption.
            this.Text = BaseCaption = Languages.GetLanString("IDS_SHIFT_ANALYSIS", false);
            this.AddPlayback.ToolTipText = Languages.GetLanString("IDS_ADD_PLAYBACK", false);
            this.ShowReceipt.ToolTipText = Languages.GetLanString("IDS_SHOW_RECEIPT", false);
            this.EditTag.ToolTipText = Languages.GetLanString("IDS_SHOW_TAG_DETAILS", false);
        }
        #endregion Form Functions

        /// <summary>
        /// The image size is multiplied by the DPI factor and truncated by ToSize, so 16x16 at a
        /// factor of 1.3 becomes 20x20.
        /// </summary>
        protected override void PerformCustomScaling(SizeF fontFactor, SizeF dpiFactor)
        {
            base.PerformCustomScaling(fontFactor, dpiFactor);
            // overrride to handle toolbar scaling - scale the parent by the dpizefactor instead of fontFactor 
            tbrShiftAnalysis.ImageScalingSize = new SizeF(tbrShiftAnalysis.ImageScalingSize.Width * dpiFactor.Width, tbrShiftAnalysis.ImageScalingSize.Height * dpiFactor.Height).ToSize();
            tbrShiftAnalysis.Scale(dpiFactor);
        }

        private void FrmShiftAnalysisToolbar_Move(object sender, EventArgs e)
        {
            // Raised by the Move event hooked in InitializeComponent.
            this.AdvancedFeatureFormMove();
        }
     
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// The toolstrip fills the 120x18 client area, and the form grows and shrinks with its
        /// content.
        /// </summary>
        private void InitializeComponent()
        {
            this.tbrShiftAnalysis = new Vigil.Gui.Ctrl.VigilToolStrip();
            this.AddPlayback = new System.Windows.Forms.ToolStripDropDownButton();
            this.ShowReceipt = new System.Windows.Forms.ToolStripButton();
            this.EditTag = new System.Windows.Forms.ToolStripButton();
            this.tbrShiftAnalysis.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbrShiftAnalysis
            // 
            this.tbrShiftAnalysis.ClickThrough = false;
            this.tbrShiftAnalysis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbrShiftAnalysis.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tbrShiftAnalysis.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.AddPlayback,
            this.ShowReceipt,
            this.EditTag});
            this.tbrShiftAnalysis.Location = new System.Drawing.Point(0, 0);
            this.tbrShiftAnalysis.Name = "tbrShiftAnalysis";
            this.tbrShiftAnalysis.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.tbrShiftAnalysis.Size = new System.Drawing.Size(120, 18);
            this.tbrShiftAnalysis.TabIndex = 30;
            // 
            // AddPlayback
            // 
            this.AddPlayback.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.AddPlayback.Image = global::App.Resources.Resources.camera_16;
            this.AddPlayback.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.AddPlayback.Name = "AddPlayback";
            this.AddPlayback.Size = new System.Drawing.Size(29, 15);
            this.AddPlayback.Text = "AddPlayback";
            // 
            // ShowReceipt
            // 
            this.ShowReceipt.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ShowReceipt.Image = global::App.Resources.Resources.receipt_16;
            this.ShowReceipt.Name = "ShowReceipt";
            this.ShowReceipt.RightToLeftAutoMirrorImage = true;
            this.ShowReceipt.Size = new System.Drawing.Size(23, 15);
            this.ShowReceipt.Text = "ShowReceipt";
            this.ShowReceipt.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // EditTag
            // 
            this.EditTag.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.EditTag.Image = global::App.Resources.Resources.events_16;
            this.EditTag.Name = "EditTag";
            this.EditTag.RightToLeftAutoMirrorImage = true;
            this.EditTag.Size = new System.Drawing.Size(23, 15);
            this.EditTag.Text = "EditTag";
            this.EditTag.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // frmShiftAnalysisToolbar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(120, 18);
            this.Controls.Add(this.tbrShiftAnalysis);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmShiftAnalysisToolbar";
            this.ShowInTaskbar = false;
            this.Text = "_Shift Analysis";
            this.Move += new System.EventHandler(this.FrmShiftAnalysisToolbar_Move);
            this.Controls.SetChildIndex(this.tbrShiftAnalysis, 0);
            this.tbrShiftAnalysis.ResumeLayout(false);
            this.tbrShiftAnalysis.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
