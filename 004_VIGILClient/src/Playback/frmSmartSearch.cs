/*
 * Builds a tool window with a sensitivity label, a track bar and a toolstrip with mask, search and
 * reset buttons, arranged in a two-column table. Read-only properties expose the slider and the
 * buttons. Localized strings replace the caption, label text and tooltips. Toolstrip images are
 * rescaled by the DPI factor, and moving the window is forwarded to the base class.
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
    public class frmSmartSearch : AdvancedFeatureForm      
    {    
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableSmartSearch;
        public System.Windows.Forms.Label lblSensitivity;
        public Vigil.Gui.Ctrl.VigilToolStrip tbrSmartSearch;
        private System.Windows.Forms.ToolStripButton ShowMask;
        private System.Windows.Forms.ToolStripButton Search;
        private System.Windows.Forms.ToolStripButton Reset;
        /// <summary>
        /// Ranges from 5 to 55 and starts at 25; with a tick frequency of 10, ticks fall at 5, 15,
        /// 25, 35, 45 and 55, and LargeChange moves the value by 10.
        /// </summary>
        public Vigil.Gui.Ctrl.VigilTrackBar sldSensitivity;

        public frmSmartSearch()
            : base()
        {
            InitializeComponent();
            this.InitializeVigilForm(false, 120);
        }

        #region Properties
        /// <summary>
        /// Returns the VigilTrackBar typed as a plain TrackBar.
        /// </summary>
        public TrackBar SensitivitySlider
        { get { return sldSensitivity; } }

        /// <summary>
        /// This button has CheckOnClick set, so each click flips its Checked state.
        /// </summary>
        public ToolStripButton ShowMaskButton
        { get { return ShowMask; } }

        public ToolStripButton SearchButton
        { get { return Search; } }

        public ToolStripButton ResetButton
        { get { return Reset; } }
        #endregion Properties

        #region Form Functions
        protected override void LoadResourceStrings()
        {
            base.LoadResourceStrings();
            this.Text = BaseCaption = Languages.GetLanString("IDS_SMARTSEARCH", false);
            this.lblSensitivity.Text = Languages.GetLanString("IDS_SENSITIVITY", false);
            this.ShowMask.ToolTipText = Languages.GetLanString("IDS_SHOWMASK", false);
            this.Search.ToolTipText = Languages.GetLanString("IDS_SEARCH", false);
            this.Reset.ToolTipText = Languages.GetLanString("IDS_RESET", false);
        }
        #endregion Form Functions 
 
        protected override void PerformCustomScaling(SizeF fontFactor, SizeF dpiFactor)
        {
            base.PerformCustomScaling(fontFactor, dpiFactor);
            // overrride to handle toolbar scaling - scale the parent by the dpizefactor instead of fontFactor 
            tbrSmartSearch.ImageScalingSize = new SizeF(tbrSmartSearch.ImageScalingSize.Width * dpiFactor.Width, tbrSmartSearch.ImageScalingSize.Height * dpiFactor.Height).ToSize();
            // Only the toolstrip is rescaled here, using the DPI factor, after the base scaling
            // has run.
            tbrSmartSearch.Scale(dpiFactor);
        }

        private void FrmSmartSearch_Move(object sender, EventArgs e)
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
        /// In the table, column 0 takes all spare width and row 1 is fixed at 25 pixels. The label
        /// sits at row 0 of column 0, the slider below it, and the toolstrip at row 1 of column 1,
        /// leaving the top-right cell empty.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableSmartSearch = new System.Windows.Forms.TableLayoutPanel();
            this.lblSensitivity = new System.Windows.Forms.Label();
            this.tbrSmartSearch = new Vigil.Gui.Ctrl.VigilToolStrip();
            this.ShowMask = new System.Windows.Forms.ToolStripButton();
            this.Search = new System.Windows.Forms.ToolStripButton();
            this.Reset = new System.Windows.Forms.ToolStripButton();
            this.sldSensitivity = new Vigil.Gui.Ctrl.VigilTrackBar();
            this.tableSmartSearch.SuspendLayout();
            this.tbrSmartSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sldSensitivity)).BeginInit();
            this.SuspendLayout();
            // 
            // tableSmartSearch
            // 
            this.tableSmartSearch.AutoSize = true;
            this.tableSmartSearch.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableSmartSearch.ColumnCount = 2;
            this.tableSmartSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableSmartSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableSmartSearch.Controls.Add(this.lblSensitivity, 0, 0);
            this.tableSmartSearch.Controls.Add(this.tbrSmartSearch, 1, 1);
            this.tableSmartSearch.Controls.Add(this.sldSensitivity, 0, 1);
            this.tableSmartSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableSmartSearch.Location = new System.Drawing.Point(0, 0);
            this.tableSmartSearch.Name = "tableSmartSearch";
            this.tableSmartSearch.RowCount = 2;
            this.tableSmartSearch.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableSmartSearch.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableSmartSearch.Size = new System.Drawing.Size(238, 41);
            this.tableSmartSearch.TabIndex = 48;
            // 
            // lblSensitivity
            // 
            this.lblSensitivity.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblSensitivity.AutoSize = true;
            this.lblSensitivity.BackColor = System.Drawing.SystemColors.Control;
            this.lblSensitivity.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblSensitivity.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblSensitivity.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblSensitivity.Location = new System.Drawing.Point(39, 0);
            this.lblSensitivity.Name = "lblSensitivity";
            this.lblSensitivity.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblSensitivity.Size = new System.Drawing.Size(56, 13);
            this.lblSensitivity.TabIndex = 21;
            this.lblSensitivity.Text = "Sensitivity";
            this.lblSensitivity.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // tbrSmartSearch
            // 
            this.tbrSmartSearch.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tbrSmartSearch.ClickThrough = false;
            this.tbrSmartSearch.Dock = System.Windows.Forms.DockStyle.None;
            this.tbrSmartSearch.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tbrSmartSearch.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ShowMask,
            this.Search,
            this.Reset});
            this.tbrSmartSearch.Location = new System.Drawing.Point(135, 14);
            this.tbrSmartSearch.Name = "tbrSmartSearch";
            this.tbrSmartSearch.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.tbrSmartSearch.Size = new System.Drawing.Size(103, 25);
            this.tbrSmartSearch.TabIndex = 20;
            // 
            // ShowMask
            // 
            this.ShowMask.CheckOnClick = true;
            this.ShowMask.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ShowMask.Image = global::App.Resources.Resources.ThumbnailBrowser_16;
            this.ShowMask.Name = "ShowMask";
            this.ShowMask.RightToLeftAutoMirrorImage = true;
            this.ShowMask.Size = new System.Drawing.Size(23, 22);
            this.ShowMask.Text = "ShowMask";
            this.ShowMask.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // Search
            // 
            this.Search.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Search.Image = global::App.Resources.Resources.search_16;
            this.Search.Name = "Search";
            this.Search.RightToLeftAutoMirrorImage = true;
            this.Search.Size = new System.Drawing.Size(23, 22);
            this.Search.Text = "Search";
            this.Search.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // Reset
            // 
            this.Reset.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Reset.Image = global::App.Resources.Resources.reset_16;
            this.Reset.Name = "Reset";
            this.Reset.RightToLeftAutoMirrorImage = true;
            this.Reset.Size = new System.Drawing.Size(23, 22);
            this.Reset.Text = "Reset";
            this.Reset.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // sldSensitivity
            // 
            this.sldSensitivity.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sldSensitivity.LargeChange = 10;
            this.sldSensitivity.Location = new System.Drawing.Point(3, 16);
            this.sldSensitivity.Maximum = 55;
            this.sldSensitivity.Minimum = 5;
            this.sldSensitivity.Name = "sldSensitivity";
            this.sldSensitivity.Size = new System.Drawing.Size(129, 22);
            this.sldSensitivity.TabIndex = 19;
            this.sldSensitivity.TickFrequency = 10;
            this.sldSensitivity.Value = 25;
            // 
            // frmSmartSearch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(238, 41);
            this.Controls.Add(this.tableSmartSearch);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSmartSearch";
            this.ShowInTaskbar = false;
            this.Text = "_Smart Search";
            this.Move += new System.EventHandler(this.FrmSmartSearch_Move);
            this.Controls.SetChildIndex(this.tableSmartSearch, 0);
            this.tableSmartSearch.ResumeLayout(false);
            this.tableSmartSearch.PerformLayout();
            this.tbrSmartSearch.ResumeLayout(false);
            this.tbrSmartSearch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sldSensitivity)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
