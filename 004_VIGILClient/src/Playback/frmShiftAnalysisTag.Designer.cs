using VIGILClient.VPOS.ShiftAnalysis.V2;

namespace VIGILClient.Playback
{
    partial class frmShiftAnalysisTag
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
            this.tableLayoutMain = new System.Windows.Forms.TableLayoutPanel();
            this.lblNotes = new System.Windows.Forms.Label();
            this.lblRule = new System.Windows.Forms.Label();
            this.lblRuleValue = new System.Windows.Forms.Label();
            this.lblDate = new System.Windows.Forms.Label();
            this.lblDateValue = new System.Windows.Forms.Label();
            this.lblCashier = new System.Windows.Forms.Label();
            this.lblCashierValue = new System.Windows.Forms.Label();
            this.txtNotes = new System.Windows.Forms.TextBox();
            this.toolbar = new Vigil.Gui.Ctrl.VigilToolStrip();
            this.Acknowledge = new System.Windows.Forms.ToolStripButton();
            this.lblEventFlag = new System.Windows.Forms.Label();
            this.cboEventFlag = new Vigil.Gui.Ctrl.VigilComboBox();
            this.tableLayoutMain.SuspendLayout();
            this.toolbar.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutMain
            // 
            this.tableLayoutMain.AutoSize = true;
            this.tableLayoutMain.ColumnCount = 2;
            this.tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutMain.Controls.Add(this.lblNotes, 0, 3);
            this.tableLayoutMain.Controls.Add(this.lblRule, 0, 1);
            this.tableLayoutMain.Controls.Add(this.lblRuleValue, 1, 1);
            this.tableLayoutMain.Controls.Add(this.lblDate, 0, 2);
            this.tableLayoutMain.Controls.Add(this.lblDateValue, 1, 2);
            this.tableLayoutMain.Controls.Add(this.lblCashier, 0, 0);
            this.tableLayoutMain.Controls.Add(this.lblCashierValue, 1, 0);
            this.tableLayoutMain.Controls.Add(this.txtNotes, 1, 3);
            this.tableLayoutMain.Controls.Add(this.toolbar, 1, 5);
            this.tableLayoutMain.Controls.Add(this.lblEventFlag, 0, 4);
            this.tableLayoutMain.Controls.Add(this.cboEventFlag, 1, 4);
            this.tableLayoutMain.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutMain.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutMain.Name = "tableLayoutMain";
            this.tableLayoutMain.RowCount = 6;
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutMain.Size = new System.Drawing.Size(222, 146);
            this.tableLayoutMain.TabIndex = 48;
            // 
            // lblNotes
            // 
            this.lblNotes.AutoSize = true;
            this.lblNotes.BackColor = System.Drawing.SystemColors.Control;
            this.lblNotes.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblNotes.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblNotes.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblNotes.Location = new System.Drawing.Point(3, 39);
            this.lblNotes.Name = "lblNotes";
            this.lblNotes.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblNotes.Size = new System.Drawing.Size(45, 13);
            this.lblNotes.TabIndex = 34;
            this.lblNotes.Text = "_Notes:";
            // 
            // lblRule
            // 
            this.lblRule.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblRule.AutoSize = true;
            this.lblRule.Location = new System.Drawing.Point(3, 13);
            this.lblRule.Name = "lblRule";
            this.lblRule.Size = new System.Drawing.Size(38, 13);
            this.lblRule.TabIndex = 35;
            this.lblRule.Text = "_Rule:";
            // 
            // lblRuleValue
            // 
            this.lblRuleValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblRuleValue.AutoSize = true;
            this.lblRuleValue.Location = new System.Drawing.Point(77, 13);
            this.lblRuleValue.Name = "lblRuleValue";
            this.lblRuleValue.Size = new System.Drawing.Size(25, 13);
            this.lblRuleValue.TabIndex = 36;
            this.lblRuleValue.Text = "rule";
            // 
            // lblDate
            // 
            this.lblDate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblDate.AutoSize = true;
            this.lblDate.Location = new System.Drawing.Point(3, 26);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(39, 13);
            this.lblDate.TabIndex = 37;
            this.lblDate.Text = "_Shift:";
            // 
            // lblDateValue
            // 
            this.lblDateValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblDateValue.AutoSize = true;
            this.lblDateValue.Location = new System.Drawing.Point(77, 26);
            this.lblDateValue.Name = "lblDateValue";
            this.lblDateValue.Size = new System.Drawing.Size(63, 13);
            this.lblDateValue.TabIndex = 38;
            this.lblDateValue.Text = "2001-01-01";
            // 
            // lblCashier
            // 
            this.lblCashier.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblCashier.AutoSize = true;
            this.lblCashier.Location = new System.Drawing.Point(3, 0);
            this.lblCashier.Name = "lblCashier";
            this.lblCashier.Size = new System.Drawing.Size(53, 13);
            this.lblCashier.TabIndex = 35;
            this.lblCashier.Text = "_Cashier:";
            // 
            // lblCashierValue
            // 
            this.lblCashierValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblCashierValue.AutoSize = true;
            this.lblCashierValue.Location = new System.Drawing.Point(77, 0);
            this.lblCashierValue.Name = "lblCashierValue";
            this.lblCashierValue.Size = new System.Drawing.Size(41, 13);
            this.lblCashierValue.TabIndex = 35;
            this.lblCashierValue.Text = "cashier";
            // 
            // txtNotes
            // 
            this.txtNotes.AcceptsReturn = true;
            this.txtNotes.BackColor = System.Drawing.SystemColors.Window;
            this.txtNotes.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtNotes.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtNotes.Location = new System.Drawing.Point(77, 42);
            this.txtNotes.MaxLength = 1000;
            this.txtNotes.Multiline = true;
            this.txtNotes.Name = "txtNotes";
            this.txtNotes.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtNotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtNotes.Size = new System.Drawing.Size(142, 53);
            this.txtNotes.TabIndex = 32;
            // 
            // toolbar
            // 
            this.toolbar.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.toolbar.ClickThrough = false;
            this.toolbar.Dock = System.Windows.Forms.DockStyle.None;
            this.toolbar.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolbar.GripMargin = new System.Windows.Forms.Padding(0);
            this.toolbar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Acknowledge});
            this.toolbar.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.toolbar.Location = new System.Drawing.Point(74, 128);
            this.toolbar.Name = "toolbar";
            this.toolbar.Padding = new System.Windows.Forms.Padding(0);
            this.toolbar.Size = new System.Drawing.Size(143, 23);
            this.toolbar.TabIndex = 33;
            // 
            // Acknowledge
            // 
            this.Acknowledge.AutoSize = false;
            this.Acknowledge.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Acknowledge.Image = global::App.Resources.Resources.acknowledge_16;
            this.Acknowledge.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Acknowledge.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.Acknowledge.Margin = new System.Windows.Forms.Padding(0, 2, 0, 1);
            this.Acknowledge.Name = "Acknowledge";
            this.Acknowledge.RightToLeftAutoMirrorImage = true;
            this.Acknowledge.Size = new System.Drawing.Size(112, 20);
            this.Acknowledge.Text = "Acknowledge";
            this.Acknowledge.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Acknowledge.Click += new System.EventHandler(this.Acknowledge_Click);
            // 
            // lblEventFlag
            // 
            this.lblEventFlag.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblEventFlag.AutoSize = true;
            this.lblEventFlag.Location = new System.Drawing.Point(3, 106);
            this.lblEventFlag.Name = "lblEventFlag";
            this.lblEventFlag.Size = new System.Drawing.Size(68, 13);
            this.lblEventFlag.TabIndex = 35;
            this.lblEventFlag.Text = "_Event Flag:";
            // 
            // cboEventFlag
            // 
            this.cboEventFlag.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cboEventFlag.BackColor = System.Drawing.SystemColors.Control;
            this.cboEventFlag.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEventFlag.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cboEventFlag.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cboEventFlag.FormattingEnabled = true;
            this.cboEventFlag.Location = new System.Drawing.Point(77, 102);
            this.cboEventFlag.Name = "cboEventFlag";
            this.cboEventFlag.Size = new System.Drawing.Size(142, 21);
            this.cboEventFlag.TabIndex = 39;
            // 
            // frmShiftAnalysisTag
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(222, 146);
            this.Controls.Add(this.tableLayoutMain);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmShiftAnalysisTag";
            this.ShowInTaskbar = false;
            this.Text = "_Shift Analysis Tag";
            this.Move += new System.EventHandler(this.FrmShiftAnalysisTag_Move);
            this.Controls.SetChildIndex(this.tableLayoutMain, 0);
            this.tableLayoutMain.ResumeLayout(false);
            this.tableLayoutMain.PerformLayout();
            this.toolbar.ResumeLayout(false);
            this.toolbar.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutMain;
        public System.Windows.Forms.Label lblNotes;
        public Vigil.Gui.Ctrl.VigilToolStrip toolbar;
        private System.Windows.Forms.ToolStripButton Acknowledge;
        public System.Windows.Forms.TextBox txtNotes;
        private System.Windows.Forms.Label lblRule;
        private System.Windows.Forms.Label lblRuleValue;
        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.Label lblDateValue;
        private System.Windows.Forms.Label lblCashier;
        private System.Windows.Forms.Label lblCashierValue;
        private System.Windows.Forms.Label lblEventFlag;
        private Vigil.Gui.Ctrl.VigilComboBox cboEventFlag;
    }
}
