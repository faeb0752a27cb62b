namespace VIGILClient.VPOS.UI
{
    partial class VPOSDatabaseCategoryUI
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.fraDBSettings = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.fraRecordSize = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.udMaxRecordDays = new Vigil.Gui.Ctrl.VigilNumericUpDown();
            this.lblMaxRecordDays = new System.Windows.Forms.Label();
            this.lblMaxRecordSize = new System.Windows.Forms.Label();
            this.cboRecordSize = new Vigil.Gui.Ctrl.VigilComboBox();
            this.udMaxRecordSize = new Vigil.Gui.Ctrl.VigilNumericUpDown();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.lblInterval = new System.Windows.Forms.Label();
            this.udReplicationInterval = new Vigil.Gui.Ctrl.VigilNumericUpDown();
            this.lblMinutes = new System.Windows.Forms.Label();
            this.chkLoadDistinctItems = new System.Windows.Forms.CheckBox();
            this.fraDBSettings.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.fraRecordSize.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udMaxRecordDays)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udMaxRecordSize)).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udReplicationInterval)).BeginInit();
            this.SuspendLayout();
            // 
            // fraDBSettings
            // 
            this.fraDBSettings.AutoSize = true;
            this.fraDBSettings.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fraDBSettings.Controls.Add(this.tableLayoutPanel2);
            this.fraDBSettings.Dock = System.Windows.Forms.DockStyle.Top;
            this.fraDBSettings.Location = new System.Drawing.Point(3, 3);
            this.fraDBSettings.Name = "fraDBSettings";
            this.fraDBSettings.Size = new System.Drawing.Size(363, 156);
            this.fraDBSettings.TabIndex = 0;
            this.fraDBSettings.TabStop = false;
            this.fraDBSettings.Text = "_Database Settings";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.fraRecordSize, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.flowLayoutPanel1, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.chkLoadDistinctItems, 0, 1);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 17);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 3;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.Size = new System.Drawing.Size(357, 136);
            this.tableLayoutPanel2.TabIndex = 1;
            // 
            // fraRecordSize
            // 
            this.fraRecordSize.AutoSize = true;
            this.fraRecordSize.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fraRecordSize.Controls.Add(this.tableLayoutPanel1);
            this.fraRecordSize.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fraRecordSize.Location = new System.Drawing.Point(3, 59);
            this.fraRecordSize.Name = "fraRecordSize";
            this.fraRecordSize.Size = new System.Drawing.Size(351, 74);
            this.fraRecordSize.TabIndex = 2;
            this.fraRecordSize.TabStop = false;
            this.fraRecordSize.Text = "_Local Database Size";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.udMaxRecordDays, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblMaxRecordDays, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblMaxRecordSize, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.cboRecordSize, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.udMaxRecordSize, 1, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 17);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(345, 54);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // udMaxRecordDays
            // 
            this.udMaxRecordDays.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.udMaxRecordDays.Location = new System.Drawing.Point(219, 3);
            this.udMaxRecordDays.Maximum = new decimal(new int[] { 3650, 0, 0, 0 });
            this.udMaxRecordDays.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.udMaxRecordDays.Name = "udMaxRecordDays";
            this.udMaxRecordDays.Size = new System.Drawing.Size(80, 21);
            this.udMaxRecordDays.TabIndex = 3;
            this.udMaxRecordDays.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.udMaxRecordDays.KeyDown += new System.Windows.Forms.KeyEventHandler(this.UdMaxRecordDays_KeyDown);
            // 
            // lblMaxRecordDays
            // 
            this.lblMaxRecordDays.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblMaxRecordDays.AutoSize = true;
            this.lblMaxRecordDays.Location = new System.Drawing.Point(305, 7);
            this.lblMaxRecordDays.Name = "lblMaxRecordDays";
            this.lblMaxRecordDays.Size = new System.Drawing.Size(36, 13);
            this.lblMaxRecordDays.TabIndex = 2;
            this.lblMaxRecordDays.Text = "_days";
            // 
            // lblMaxRecordSize
            // 
            this.lblMaxRecordSize.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblMaxRecordSize.AutoSize = true;
            this.lblMaxRecordSize.Location = new System.Drawing.Point(305, 34);
            this.lblMaxRecordSize.Name = "lblMaxRecordSize";
            this.lblMaxRecordSize.Size = new System.Drawing.Size(49, 13);
            this.lblMaxRecordSize.TabIndex = 4;
            this.lblMaxRecordSize.Text = "_records";
            // 
            // cboRecordSize
            // 
            this.cboRecordSize.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cboRecordSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRecordSize.FormattingEnabled = true;
            this.cboRecordSize.Location = new System.Drawing.Point(3, 16);
            this.cboRecordSize.Name = "cboRecordSize";
            this.tableLayoutPanel1.SetRowSpan(this.cboRecordSize, 2);
            this.cboRecordSize.Size = new System.Drawing.Size(210, 21);
            this.cboRecordSize.TabIndex = 0;
            this.cboRecordSize.SelectedIndexChanged += new System.EventHandler(this.CboRecordSize_SelectedIndexChanged);
            // 
            // udMaxRecordSize
            // 
            this.udMaxRecordSize.Location = new System.Drawing.Point(219, 30);
            this.udMaxRecordSize.Maximum = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            this.udMaxRecordSize.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.udMaxRecordSize.Name = "udMaxRecordSize";
            this.udMaxRecordSize.Size = new System.Drawing.Size(80, 21);
            this.udMaxRecordSize.TabIndex = 5;
            this.udMaxRecordSize.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.udMaxRecordSize.KeyDown += new System.Windows.Forms.KeyEventHandler(this.UdMaxRecordSize_KeyDown);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel1.Controls.Add(this.lblInterval);
            this.flowLayoutPanel1.Controls.Add(this.udReplicationInterval);
            this.flowLayoutPanel1.Controls.Add(this.lblMinutes);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(268, 27);
            this.flowLayoutPanel1.TabIndex = 3;
            this.flowLayoutPanel1.WrapContents = false;
            // 
            // lblInterval
            // 
            this.lblInterval.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblInterval.AutoSize = true;
            this.lblInterval.Location = new System.Drawing.Point(3, 7);
            this.lblInterval.Name = "lblInterval";
            this.lblInterval.Size = new System.Drawing.Size(155, 13);
            this.lblInterval.TabIndex = 0;
            this.lblInterval.Text = "_POS Data Replication Interval";
            // 
            // udReplicationInterval
            // 
            this.udReplicationInterval.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.udReplicationInterval.Location = new System.Drawing.Point(164, 3);
            this.udReplicationInterval.Maximum = new decimal(new int[] { 60, 0, 0, 0 });
            this.udReplicationInterval.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.udReplicationInterval.Name = "udReplicationInterval";
            this.udReplicationInterval.Size = new System.Drawing.Size(45, 21);
            this.udReplicationInterval.TabIndex = 1;
            this.udReplicationInterval.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.udReplicationInterval.Enter += new System.EventHandler(this.UpDown1_Enter);
            this.udReplicationInterval.KeyDown += new System.Windows.Forms.KeyEventHandler(this.UpDown1_KeyDown);
            // 
            // lblMinutes
            // 
            this.lblMinutes.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblMinutes.AutoSize = true;
            this.lblMinutes.Location = new System.Drawing.Point(215, 7);
            this.lblMinutes.Name = "lblMinutes";
            this.lblMinutes.Size = new System.Drawing.Size(50, 13);
            this.lblMinutes.TabIndex = 0;
            this.lblMinutes.Text = "_minutes";
            // 
            // chkLoadDistinctItems
            // 
            this.chkLoadDistinctItems.AutoSize = true;
            this.chkLoadDistinctItems.Location = new System.Drawing.Point(3, 36);
            this.chkLoadDistinctItems.Name = "chkLoadDistinctItems";
            this.chkLoadDistinctItems.Size = new System.Drawing.Size(177, 17);
            this.chkLoadDistinctItems.TabIndex = 2;
            this.chkLoadDistinctItems.Text = "_Load Distinct Items on Startup";
            this.chkLoadDistinctItems.UseVisualStyleBackColor = true;
            this.chkLoadDistinctItems.CheckedChanged += new System.EventHandler(this.ChkLoadDistinctItems_CheckedChanged);
            // 
            // VPOSDatabaseCategoryUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.fraDBSettings);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "VPOSDatabaseCategoryUI";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.Size = new System.Drawing.Size(369, 237);
            this.fraDBSettings.ResumeLayout(false);
            this.fraDBSettings.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.fraRecordSize.ResumeLayout(false);
            this.fraRecordSize.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udMaxRecordDays)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udMaxRecordSize)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udReplicationInterval)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox fraDBSettings;
        private System.Windows.Forms.CheckBox chkLoadDistinctItems;
        private Vigil.Gui.Ctrl.VigilNumericUpDown udReplicationInterval;
        private System.Windows.Forms.Label lblMinutes;
        private System.Windows.Forms.Label lblInterval;
        private System.Windows.Forms.GroupBox fraRecordSize;
        private System.Windows.Forms.Label lblMaxRecordDays;
        private System.Windows.Forms.ComboBox cboRecordSize;
        private System.Windows.Forms.Label lblMaxRecordSize;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Vigil.Gui.Ctrl.VigilNumericUpDown udMaxRecordDays;
        private Vigil.Gui.Ctrl.VigilNumericUpDown udMaxRecordSize;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
    }
}
