namespace VIGILClient.MainUI
{
    internal partial class frmSiteMap
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolStrip tsSiteMap;
        private System.Windows.Forms.ToolStripButton tsbBack;
        private System.Windows.Forms.ToolStripButton tsbForward;
        private System.Windows.Forms.ToolStripComboBox cboMaps;
        private System.Windows.Forms.Integration.ElementHost hostSitemap;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                components?.Dispose();
                tmrCycle.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tsSiteMap = new System.Windows.Forms.ToolStrip();
            this.tsbBack = new System.Windows.Forms.ToolStripButton();
            this.tsbForward = new System.Windows.Forms.ToolStripButton();
            this.cboMaps = new System.Windows.Forms.ToolStripComboBox();
            this.hostSitemap = new System.Windows.Forms.Integration.ElementHost();
            this.tsSiteMap.SuspendLayout();
            this.SuspendLayout();
            //
            // tsSiteMap
            //
            this.tsSiteMap.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsSiteMap.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.tsbBack, this.tsbForward, this.cboMaps });
            this.tsSiteMap.Location = new System.Drawing.Point(0, 0);
            this.tsSiteMap.Name = "tsSiteMap";
            this.tsSiteMap.Size = new System.Drawing.Size(640, 25);
            this.tsSiteMap.TabIndex = 0;
            //
            // tsbBack
            //
            this.tsbBack.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbBack.Enabled = false;
            this.tsbBack.Name = "tsbBack";
            this.tsbBack.Text = "_Back";
            this.tsbBack.Click += new System.EventHandler(this.TsbBack_Click);
            //
            // tsbForward
            //
            this.tsbForward.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbForward.Enabled = false;
            this.tsbForward.Name = "tsbForward";
            this.tsbForward.Text = "_Forward";
            this.tsbForward.Click += new System.EventHandler(this.TsbForward_Click);
            //
            // cboMaps
            //
            this.cboMaps.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMaps.Name = "cboMaps";
            this.cboMaps.Size = new System.Drawing.Size(200, 25);
            this.cboMaps.SelectedIndexChanged += new System.EventHandler(this.CboMaps_SelectedIndexChanged);
            //
            // hostSitemap
            //
            this.hostSitemap.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hostSitemap.Location = new System.Drawing.Point(0, 25);
            this.hostSitemap.Name = "hostSitemap";
            this.hostSitemap.Size = new System.Drawing.Size(640, 455);
            this.hostSitemap.TabIndex = 1;
            this.hostSitemap.Text = "elementHost1";
            //
            // frmSiteMap
            //
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.Controls.Add(this.hostSitemap);
            this.Controls.Add(this.tsSiteMap);
            this.Name = "frmSiteMap";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "_Site Map";
            this.tsSiteMap.ResumeLayout(false);
            this.tsSiteMap.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
