namespace VIGILClient.VPOS.ShiftAnalysis.V1 {
    partial class frmEditShiftAnalysisRule {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEditShiftAnalysisRule));
            this.lblName = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblCount = new System.Windows.Forms.Label();
            this.lblMaxNormal = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblVPOSRule = new System.Windows.Forms.Label();
            this.cmbVPOSException = new Vigil.Gui.Ctrl.VigilComboBox();
            this.txtMaxValue = new Vigil.Gui.Ctrl.VigilTextBox();
            this.cmbCountType = new Vigil.Gui.Ctrl.VigilComboBox();
            this.chkGenerateTags = new System.Windows.Forms.CheckBox();
            this.gbRule = new System.Windows.Forms.GroupBox();
            this.tableLayoutDetails = new System.Windows.Forms.TableLayoutPanel();
            this.chkShowAverage = new System.Windows.Forms.CheckBox();
            this.txtCustomQuery = new System.Windows.Forms.TextBox();
            this.lblCustomQuery = new System.Windows.Forms.Label();
            this.tableLayoutMain = new System.Windows.Forms.TableLayoutPanel();
            this.gbRule.SuspendLayout();
            this.tableLayoutDetails.SuspendLayout();
            this.tableLayoutMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(3, 7);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(44, 13);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "_Name:";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnOK.Location = new System.Drawing.Point(173, 341);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "_OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.BtnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(254, 341);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "_Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // lblCount
            // 
            this.lblCount.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblCount.AutoSize = true;
            this.lblCount.Location = new System.Drawing.Point(3, 218);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(73, 13);
            this.lblCount.TabIndex = 6;
            this.lblCount.Text = "_Count Type:";
            // 
            // lblMaxNormal
            // 
            this.lblMaxNormal.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblMaxNormal.AutoSize = true;
            this.lblMaxNormal.Enabled = false;
            this.lblMaxNormal.Location = new System.Drawing.Point(3, 269);
            this.lblMaxNormal.Name = "lblMaxNormal";
            this.lblMaxNormal.Size = new System.Drawing.Size(132, 13);
            this.lblMaxNormal.TabIndex = 9;
            this.lblMaxNormal.Text = "_Max Normal Occurrences";
            // 
            // txtName
            // 
            this.txtName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtName.Location = new System.Drawing.Point(141, 3);
            this.txtName.MaxLength = 50;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(176, 21);
            this.txtName.TabIndex = 1;
            // 
            // lblVPOSRule
            // 
            this.lblVPOSRule.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblVPOSRule.AutoSize = true;
            this.lblVPOSRule.Location = new System.Drawing.Point(3, 34);
            this.lblVPOSRule.Name = "lblVPOSRule";
            this.lblVPOSRule.Size = new System.Drawing.Size(93, 13);
            this.lblVPOSRule.TabIndex = 2;
            this.lblVPOSRule.Text = "_VPOS Exception:";
            // 
            // cmbVPOSException
            // 
            this.cmbVPOSException.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbVPOSException.BackColor = System.Drawing.SystemColors.Window;
            this.cmbVPOSException.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbVPOSException.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbVPOSException.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbVPOSException.FormattingEnabled = true;
            this.cmbVPOSException.Location = new System.Drawing.Point(141, 30);
            this.cmbVPOSException.Name = "cmbVPOSException";
            this.cmbVPOSException.Size = new System.Drawing.Size(176, 22);
            this.cmbVPOSException.TabIndex = 3;
            // 
            // txtMaxValue
            // 
            this.txtMaxValue.AcceptOnlyNumber = true;
            this.txtMaxValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMaxValue.AutoSelectAll = false;
            this.txtMaxValue.Enabled = false;
            this.txtMaxValue.Location = new System.Drawing.Point(141, 265);
            this.txtMaxValue.MaxLength = 10;
            this.txtMaxValue.Name = "txtMaxValue";
            this.txtMaxValue.Size = new System.Drawing.Size(176, 21);
            this.txtMaxValue.TabIndex = 10;
            this.txtMaxValue.Validated += new System.EventHandler(this.TxtMaxValue_Validated);
            // 
            // cmbCountType
            // 
            this.cmbCountType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbCountType.BackColor = System.Drawing.SystemColors.Window;
            this.cmbCountType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCountType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbCountType.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbCountType.FormattingEnabled = true;
            this.cmbCountType.Location = new System.Drawing.Point(141, 214);
            this.cmbCountType.Name = "cmbCountType";
            this.cmbCountType.Size = new System.Drawing.Size(176, 22);
            this.cmbCountType.TabIndex = 7;
            this.cmbCountType.SelectedIndexChanged += new System.EventHandler(this.CmbCountType_SelectedIndexChanged);
            // 
            // chkGenerateTags
            // 
            this.chkGenerateTags.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkGenerateTags.AutoSize = true;
            this.tableLayoutDetails.SetColumnSpan(this.chkGenerateTags, 2);
            this.chkGenerateTags.Location = new System.Drawing.Point(3, 242);
            this.chkGenerateTags.Name = "chkGenerateTags";
            this.chkGenerateTags.Size = new System.Drawing.Size(103, 17);
            this.chkGenerateTags.TabIndex = 8;
            this.chkGenerateTags.Text = "_Generate Tags";
            this.chkGenerateTags.UseVisualStyleBackColor = true;
            this.chkGenerateTags.CheckedChanged += new System.EventHandler(this.ChkGenerateTags_CheckedChanged);
            // 
            // gbRule
            // 
            this.gbRule.AutoSize = true;
            this.gbRule.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutMain.SetColumnSpan(this.gbRule, 2);
            this.gbRule.Controls.Add(this.tableLayoutDetails);
            this.gbRule.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbRule.Location = new System.Drawing.Point(3, 3);
            this.gbRule.Name = "gbRule";
            this.gbRule.Size = new System.Drawing.Size(326, 332);
            this.gbRule.TabIndex = 0;
            this.gbRule.TabStop = false;
            this.gbRule.Text = "_Details";
            // 
            // tableLayoutDetails
            // 
            this.tableLayoutDetails.AutoSize = true;
            this.tableLayoutDetails.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutDetails.ColumnCount = 2;
            this.tableLayoutDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutDetails.Controls.Add(this.lblName, 0, 0);
            this.tableLayoutDetails.Controls.Add(this.txtName, 1, 0);
            this.tableLayoutDetails.Controls.Add(this.chkShowAverage, 0, 6);
            this.tableLayoutDetails.Controls.Add(this.lblVPOSRule, 0, 1);
            this.tableLayoutDetails.Controls.Add(this.cmbVPOSException, 1, 1);
            this.tableLayoutDetails.Controls.Add(this.lblMaxNormal, 0, 5);
            this.tableLayoutDetails.Controls.Add(this.txtMaxValue, 1, 5);
            this.tableLayoutDetails.Controls.Add(this.chkGenerateTags, 0, 4);
            this.tableLayoutDetails.Controls.Add(this.lblCount, 0, 3);
            this.tableLayoutDetails.Controls.Add(this.cmbCountType, 1, 3);
            this.tableLayoutDetails.Controls.Add(this.txtCustomQuery, 1, 2);
            this.tableLayoutDetails.Controls.Add(this.lblCustomQuery, 0, 2);
            this.tableLayoutDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutDetails.Location = new System.Drawing.Point(3, 17);
            this.tableLayoutDetails.Name = "tableLayoutDetails";
            this.tableLayoutDetails.RowCount = 7;
            this.tableLayoutDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutDetails.Size = new System.Drawing.Size(320, 312);
            this.tableLayoutDetails.TabIndex = 0;
            // 
            // chkShowAverage
            // 
            this.chkShowAverage.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkShowAverage.AutoSize = true;
            this.tableLayoutDetails.SetColumnSpan(this.chkShowAverage, 2);
            this.chkShowAverage.Location = new System.Drawing.Point(3, 292);
            this.chkShowAverage.Name = "chkShowAverage";
            this.chkShowAverage.Size = new System.Drawing.Size(166, 17);
            this.chkShowAverage.TabIndex = 11;
            this.chkShowAverage.Text = "_Show Average on Overview";
            this.chkShowAverage.UseVisualStyleBackColor = true;
            // 
            // txtCustomQuery
            // 
            this.txtCustomQuery.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtCustomQuery.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCustomQuery.Location = new System.Drawing.Point(141, 58);
            this.txtCustomQuery.MinimumSize = new System.Drawing.Size(250, 100);
            this.txtCustomQuery.Multiline = true;
            this.txtCustomQuery.Name = "txtCustomQuery";
            this.txtCustomQuery.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtCustomQuery.Size = new System.Drawing.Size(250, 150);
            this.txtCustomQuery.TabIndex = 5;
            this.txtCustomQuery.Visible = false;
            this.txtCustomQuery.WordWrap = false;
            this.txtCustomQuery.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TxtCustomDataSource_KeyDown);
            // 
            // lblCustomQuery
            // 
            this.lblCustomQuery.AutoSize = true;
            this.lblCustomQuery.Location = new System.Drawing.Point(3, 55);
            this.lblCustomQuery.Name = "lblCustomQuery";
            this.lblCustomQuery.Size = new System.Drawing.Size(89, 13);
            this.lblCustomQuery.TabIndex = 4;
            this.lblCustomQuery.Text = "_Custom Search:";
            this.lblCustomQuery.Visible = false;
            // 
            // tableLayoutMain
            // 
            this.tableLayoutMain.AutoSize = true;
            this.tableLayoutMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutMain.ColumnCount = 2;
            this.tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutMain.Controls.Add(this.btnOK, 0, 1);
            this.tableLayoutMain.Controls.Add(this.gbRule, 0, 0);
            this.tableLayoutMain.Controls.Add(this.btnCancel, 1, 1);
            this.tableLayoutMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutMain.Location = new System.Drawing.Point(6, 6);
            this.tableLayoutMain.Name = "tableLayoutMain";
            this.tableLayoutMain.RowCount = 2;
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutMain.Size = new System.Drawing.Size(332, 164);
            this.tableLayoutMain.TabIndex = 0;
            // 
            // frmEditShiftAnalysisRule
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(344, 176);
            this.Controls.Add(this.tableLayoutMain);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(360, 39);
            this.Name = "frmEditShiftAnalysisRule";
            this.Padding = new System.Windows.Forms.Padding(6);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "_Edit Rule";
            this.gbRule.ResumeLayout(false);
            this.gbRule.PerformLayout();
            this.tableLayoutDetails.ResumeLayout(false);
            this.tableLayoutDetails.PerformLayout();
            this.tableLayoutMain.ResumeLayout(false);
            this.tableLayoutMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblCount;
        private System.Windows.Forms.Label lblMaxNormal;
        private System.Windows.Forms.GroupBox gbRule;
        private System.Windows.Forms.TableLayoutPanel tableLayoutMain;
        private System.Windows.Forms.TextBox txtName;
        private Vigil.Gui.Ctrl.VigilTextBox txtMaxValue;
        private System.Windows.Forms.Label lblVPOSRule;
        private System.Windows.Forms.CheckBox chkGenerateTags;
        private System.Windows.Forms.TableLayoutPanel tableLayoutDetails;
        private System.Windows.Forms.CheckBox chkShowAverage;
        private System.Windows.Forms.TextBox txtCustomQuery;
        private System.Windows.Forms.Label lblCustomQuery;
        private Vigil.Gui.Ctrl.VigilComboBox cmbVPOSException;
        private Vigil.Gui.Ctrl.VigilComboBox cmbCountType;
    }
}
