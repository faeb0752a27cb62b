namespace VIGILClient.VPOS.ShiftAnalysis.V2
{
    partial class frmEditShiftAnalysisRule
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEditShiftAnalysisRule));
            this.lblName = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblCount = new System.Windows.Forms.Label();
            this.lblMaxNormal = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.txtMaxValue = new Vigil.Gui.Ctrl.VigilTextBox();
            this.cmbCountType = new Vigil.Gui.Ctrl.VigilComboBox();
            this.chkGenerateTags = new System.Windows.Forms.CheckBox();
            this.gbRule = new System.Windows.Forms.GroupBox();
            this.tableLayoutDetails = new System.Windows.Forms.TableLayoutPanel();
            this.chkShowAverage = new System.Windows.Forms.CheckBox();
            this.lblSearchCriteria = new System.Windows.Forms.Label();
            this.btnEditSearchCriteria = new System.Windows.Forms.Button();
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
            this.btnOK.AutoSize = true;
            this.btnOK.Location = new System.Drawing.Point(245, 185);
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
            this.btnCancel.AutoSize = true;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(326, 185);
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
            this.lblCount.Location = new System.Drawing.Point(3, 63);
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
            this.lblMaxNormal.Location = new System.Drawing.Point(3, 113);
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
            this.txtName.Size = new System.Drawing.Size(248, 21);
            this.txtName.TabIndex = 1;
            // 
            // txtMaxValue
            // 
            this.txtMaxValue.AcceptOnlyNumber = true;
            this.txtMaxValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMaxValue.AutoSelectAll = false;
            this.txtMaxValue.Enabled = false;
            this.txtMaxValue.Location = new System.Drawing.Point(141, 109);
            this.txtMaxValue.MaxLength = 10;
            this.txtMaxValue.Name = "txtMaxValue";
            this.txtMaxValue.Size = new System.Drawing.Size(248, 21);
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
            this.cmbCountType.Location = new System.Drawing.Point(141, 59);
            this.cmbCountType.Name = "cmbCountType";
            this.cmbCountType.Size = new System.Drawing.Size(248, 21);
            this.cmbCountType.TabIndex = 7;
            this.cmbCountType.SelectedIndexChanged += new System.EventHandler(this.CmbCountType_SelectedIndexChanged);
            // 
            // chkGenerateTags
            // 
            this.chkGenerateTags.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkGenerateTags.AutoSize = true;
            this.tableLayoutDetails.SetColumnSpan(this.chkGenerateTags, 2);
            this.chkGenerateTags.Location = new System.Drawing.Point(3, 86);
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
            this.gbRule.Size = new System.Drawing.Size(398, 176);
            this.gbRule.TabIndex = 0;
            this.gbRule.TabStop = false;
            this.gbRule.Text = "_Details";
            // 
            // tableLayoutDetails
            // 
            this.tableLayoutDetails.AutoSize = true;
            this.tableLayoutDetails.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutDetails.ColumnCount = 2;
            this.tableLayoutDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutDetails.Controls.Add(this.lblName, 0, 0);
            this.tableLayoutDetails.Controls.Add(this.txtName, 1, 0);
            this.tableLayoutDetails.Controls.Add(this.chkShowAverage, 0, 5);
            this.tableLayoutDetails.Controls.Add(this.lblMaxNormal, 0, 4);
            this.tableLayoutDetails.Controls.Add(this.txtMaxValue, 1, 4);
            this.tableLayoutDetails.Controls.Add(this.chkGenerateTags, 0, 3);
            this.tableLayoutDetails.Controls.Add(this.lblCount, 0, 2);
            this.tableLayoutDetails.Controls.Add(this.cmbCountType, 1, 2);
            this.tableLayoutDetails.Controls.Add(this.lblSearchCriteria, 0, 1);
            this.tableLayoutDetails.Controls.Add(this.btnEditSearchCriteria, 1, 1);
            this.tableLayoutDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutDetails.Location = new System.Drawing.Point(3, 17);
            this.tableLayoutDetails.Name = "tableLayoutDetails";
            this.tableLayoutDetails.RowCount = 6;
            this.tableLayoutDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutDetails.Size = new System.Drawing.Size(392, 156);
            this.tableLayoutDetails.TabIndex = 0;
            // 
            // chkShowAverage
            // 
            this.chkShowAverage.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkShowAverage.AutoSize = true;
            this.tableLayoutDetails.SetColumnSpan(this.chkShowAverage, 2);
            this.chkShowAverage.Location = new System.Drawing.Point(3, 136);
            this.chkShowAverage.Name = "chkShowAverage";
            this.chkShowAverage.Size = new System.Drawing.Size(166, 17);
            this.chkShowAverage.TabIndex = 11;
            this.chkShowAverage.Text = "_Show Average on Overview";
            this.chkShowAverage.UseVisualStyleBackColor = true;
            // 
            // lblSearchCriteria
            // 
            this.lblSearchCriteria.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblSearchCriteria.AutoSize = true;
            this.lblSearchCriteria.Location = new System.Drawing.Point(3, 35);
            this.lblSearchCriteria.Name = "lblSearchCriteria";
            this.lblSearchCriteria.Size = new System.Drawing.Size(88, 13);
            this.lblSearchCriteria.TabIndex = 2;
            this.lblSearchCriteria.Text = "_Search Criteria:";
            // 
            // btnEditSearchCriteria
            // 
            this.btnEditSearchCriteria.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnEditSearchCriteria.AutoSize = true;
            this.btnEditSearchCriteria.Location = new System.Drawing.Point(141, 30);
            this.btnEditSearchCriteria.Name = "btnEditSearchCriteria";
            this.btnEditSearchCriteria.Size = new System.Drawing.Size(75, 23);
            this.btnEditSearchCriteria.TabIndex = 12;
            this.btnEditSearchCriteria.Text = "_Edit...";
            this.btnEditSearchCriteria.UseVisualStyleBackColor = true;
            this.btnEditSearchCriteria.Click += new System.EventHandler(this.BtnEditSearchCriteria_Click);
            // 
            // tableLayoutMain
            // 
            this.tableLayoutMain.AutoSize = true;
            this.tableLayoutMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutMain.ColumnCount = 2;
            this.tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutMain.Controls.Add(this.btnOK, 0, 1);
            this.tableLayoutMain.Controls.Add(this.gbRule, 0, 0);
            this.tableLayoutMain.Controls.Add(this.btnCancel, 1, 1);
            this.tableLayoutMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutMain.Location = new System.Drawing.Point(6, 6);
            this.tableLayoutMain.Name = "tableLayoutMain";
            this.tableLayoutMain.RowCount = 2;
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutMain.Size = new System.Drawing.Size(404, 196);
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
            this.ClientSize = new System.Drawing.Size(416, 208);
            this.Controls.Add(this.tableLayoutMain);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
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
        private System.Windows.Forms.CheckBox chkGenerateTags;
        private System.Windows.Forms.TableLayoutPanel tableLayoutDetails;
        private System.Windows.Forms.CheckBox chkShowAverage;
        private Vigil.Gui.Ctrl.VigilComboBox cmbCountType;
        private System.Windows.Forms.Label lblSearchCriteria;
        private System.Windows.Forms.Button btnEditSearchCriteria;
    }
}
