namespace VIGILClient.VPOS.ShiftAnalysis.V2;

partial class frmShiftAnalysisEditEventFlag
{
    private System.ComponentModel.IContainer components = null;

    public System.Windows.Forms.GroupBox gb;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    public System.Windows.Forms.Label lblColor;
    public System.Windows.Forms.Button btnColor;
    public System.Windows.Forms.Label lblName;
    public System.Windows.Forms.TextBox txtColor;
    public System.Windows.Forms.TextBox txtName;
    public System.Windows.Forms.Button btnCancel;
    public System.Windows.Forms.Button btnOK;
    private System.Windows.Forms.TableLayoutPanel tableLayoutMain;

    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmShiftAnalysisEditEventFlag));
        gb = new System.Windows.Forms.GroupBox();
        tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
        lblColor = new System.Windows.Forms.Label();
        btnColor = new System.Windows.Forms.Button();
        lblName = new System.Windows.Forms.Label();
        txtColor = new System.Windows.Forms.TextBox();
        txtName = new System.Windows.Forms.TextBox();
        btnCancel = new System.Windows.Forms.Button();
        btnOK = new System.Windows.Forms.Button();
        tableLayoutMain = new System.Windows.Forms.TableLayoutPanel();
        gb.SuspendLayout();
        tableLayoutPanel1.SuspendLayout();
        tableLayoutMain.SuspendLayout();
        SuspendLayout();
        //
        // gb
        //
        gb.AutoSize = true;
        tableLayoutMain.SetColumnSpan(gb, 2);
        gb.Controls.Add(tableLayoutPanel1);
        gb.Dock = System.Windows.Forms.DockStyle.Fill;
        gb.Location = new System.Drawing.Point(3, 3);
        gb.Name = "gb";
        gb.Size = new System.Drawing.Size(197, 75);
        gb.TabIndex = 5;
        gb.TabStop = false;
        //
        // tableLayoutPanel1
        //
        tableLayoutPanel1.AutoSize = true;
        tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        tableLayoutPanel1.ColumnCount = 3;
        tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        tableLayoutPanel1.Controls.Add(lblColor, 0, 1);
        tableLayoutPanel1.Controls.Add(btnColor, 2, 1);
        tableLayoutPanel1.Controls.Add(lblName, 0, 0);
        tableLayoutPanel1.Controls.Add(txtColor, 1, 1);
        tableLayoutPanel1.Controls.Add(txtName, 1, 0);
        tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
        tableLayoutPanel1.Location = new System.Drawing.Point(3, 17);
        tableLayoutPanel1.Name = "tableLayoutPanel1";
        tableLayoutPanel1.RowCount = 2;
        tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tableLayoutPanel1.Size = new System.Drawing.Size(191, 55);
        tableLayoutPanel1.TabIndex = 5;
        //
        // lblColor
        //
        lblColor.Anchor = System.Windows.Forms.AnchorStyles.Left;
        lblColor.AutoSize = true;
        lblColor.BackColor = System.Drawing.SystemColors.Control;
        lblColor.Cursor = System.Windows.Forms.Cursors.Default;
        lblColor.FlatStyle = System.Windows.Forms.FlatStyle.System;
        lblColor.ForeColor = System.Drawing.SystemColors.ControlText;
        lblColor.Location = new System.Drawing.Point(3, 34);
        lblColor.Name = "lblColor";
        lblColor.RightToLeft = System.Windows.Forms.RightToLeft.No;
        lblColor.Size = new System.Drawing.Size(44, 13);
        lblColor.TabIndex = 4;
        lblColor.Text = "__Color";
        //
        // btnColor
        //
        btnColor.Anchor = System.Windows.Forms.AnchorStyles.Left;
        btnColor.AutoSize = true;
        btnColor.BackColor = System.Drawing.SystemColors.Control;
        btnColor.Cursor = System.Windows.Forms.Cursors.Default;
        btnColor.FlatStyle = System.Windows.Forms.FlatStyle.System;
        btnColor.ForeColor = System.Drawing.SystemColors.ControlText;
        btnColor.Location = new System.Drawing.Point(155, 30);
        btnColor.Name = "btnColor";
        btnColor.RightToLeft = System.Windows.Forms.RightToLeft.No;
        btnColor.Size = new System.Drawing.Size(33, 22);
        btnColor.TabIndex = 6;
        btnColor.Text = "...";
        btnColor.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        btnColor.UseVisualStyleBackColor = false;
        btnColor.Click += BtnColor_Click;
        //
        // lblName
        //
        lblName.Anchor = System.Windows.Forms.AnchorStyles.Left;
        lblName.AutoSize = true;
        lblName.BackColor = System.Drawing.SystemColors.Control;
        lblName.Cursor = System.Windows.Forms.Cursors.Default;
        lblName.FlatStyle = System.Windows.Forms.FlatStyle.System;
        lblName.ForeColor = System.Drawing.SystemColors.ControlText;
        lblName.Location = new System.Drawing.Point(3, 7);
        lblName.Name = "lblName";
        lblName.RightToLeft = System.Windows.Forms.RightToLeft.No;
        lblName.Size = new System.Drawing.Size(40, 13);
        lblName.TabIndex = 1;
        lblName.Text = "_Name";
        //
        // txtColor
        //
        txtColor.AcceptsReturn = true;
        txtColor.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        txtColor.BackColor = System.Drawing.Color.White;
        txtColor.Cursor = System.Windows.Forms.Cursors.IBeam;
        txtColor.Enabled = false;
        txtColor.ForeColor = System.Drawing.SystemColors.WindowText;
        txtColor.Location = new System.Drawing.Point(53, 30);
        txtColor.MaxLength = 0;
        txtColor.Name = "txtColor";
        txtColor.RightToLeft = System.Windows.Forms.RightToLeft.No;
        txtColor.Size = new System.Drawing.Size(96, 21);
        txtColor.TabIndex = 5;
        txtColor.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        //
        // txtName
        //
        txtName.AcceptsReturn = true;
        txtName.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        txtName.BackColor = System.Drawing.SystemColors.Window;
        tableLayoutPanel1.SetColumnSpan(txtName, 2);
        txtName.Cursor = System.Windows.Forms.Cursors.IBeam;
        txtName.ForeColor = System.Drawing.SystemColors.WindowText;
        txtName.Location = new System.Drawing.Point(53, 3);
        txtName.MaxLength = 20;
        txtName.Name = "txtName";
        txtName.RightToLeft = System.Windows.Forms.RightToLeft.No;
        txtName.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
        txtName.Size = new System.Drawing.Size(135, 21);
        txtName.TabIndex = 0;
        txtName.WordWrap = false;
        //
        // btnCancel
        //
        btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Right;
        btnCancel.AutoSize = true;
        btnCancel.BackColor = System.Drawing.SystemColors.Control;
        btnCancel.Cursor = System.Windows.Forms.Cursors.Default;
        btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
        btnCancel.ForeColor = System.Drawing.SystemColors.ControlText;
        btnCancel.Location = new System.Drawing.Point(128, 84);
        btnCancel.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
        btnCancel.Name = "btnCancel";
        btnCancel.RightToLeft = System.Windows.Forms.RightToLeft.No;
        btnCancel.Size = new System.Drawing.Size(75, 25);
        btnCancel.TabIndex = 2;
        btnCancel.Text = "&Cancel";
        btnCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        btnCancel.UseVisualStyleBackColor = false;
        //
        // btnOK
        //
        btnOK.Anchor = System.Windows.Forms.AnchorStyles.Right;
        btnOK.AutoSize = true;
        btnOK.BackColor = System.Drawing.SystemColors.Control;
        btnOK.Cursor = System.Windows.Forms.Cursors.Default;
        btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
        btnOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
        btnOK.ForeColor = System.Drawing.SystemColors.ControlText;
        btnOK.Location = new System.Drawing.Point(47, 85);
        btnOK.Name = "btnOK";
        btnOK.RightToLeft = System.Windows.Forms.RightToLeft.No;
        btnOK.Size = new System.Drawing.Size(75, 23);
        btnOK.TabIndex = 3;
        btnOK.Text = "&OK";
        btnOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        btnOK.UseVisualStyleBackColor = false;
        btnOK.Click += BtnOK_Click;
        //
        // tableLayoutMain
        //
        tableLayoutMain.AutoSize = true;
        tableLayoutMain.ColumnCount = 2;
        tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        tableLayoutMain.Controls.Add(btnOK, 0, 1);
        tableLayoutMain.Controls.Add(gb, 0, 0);
        tableLayoutMain.Controls.Add(btnCancel, 1, 1);
        tableLayoutMain.Dock = System.Windows.Forms.DockStyle.Fill;
        tableLayoutMain.Location = new System.Drawing.Point(6, 6);
        tableLayoutMain.Name = "tableLayoutMain";
        tableLayoutMain.RowCount = 2;
        tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tableLayoutMain.Size = new System.Drawing.Size(203, 107);
        tableLayoutMain.TabIndex = 7;
        //
        // frmShiftAnalysisEditEventFlag
        //
        AcceptButton = btnOK;
        AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        AutoSize = true;
        CancelButton = btnCancel;
        ClientSize = new System.Drawing.Size(215, 119);
        Controls.Add(tableLayoutMain);
        Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
        Margin = new System.Windows.Forms.Padding(2);
        MaximizeBox = false;
        MinimizeBox = false;
        Name = "frmShiftAnalysisEditEventFlag";
        Padding = new System.Windows.Forms.Padding(6);
        ShowInTaskbar = false;
        StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        Text = "_Edit Event Flag";
        gb.ResumeLayout(false);
        gb.PerformLayout();
        tableLayoutPanel1.ResumeLayout(false);
        tableLayoutPanel1.PerformLayout();
        tableLayoutMain.ResumeLayout(false);
        tableLayoutMain.PerformLayout();
        ResumeLayout(false);
        PerformLayout();
    }
}
