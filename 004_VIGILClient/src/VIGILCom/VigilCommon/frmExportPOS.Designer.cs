#nullable disable
#pragma warning disable IDE1006 // Naming Styles

namespace VIGILClient.VIGILCom.VigilCommon;

using System.Drawing;
using System.Windows.Forms;

internal partial class frmExportPOS
{
    private System.ComponentModel.IContainer components;
    public CheckBox chkExportAll;
    public DateTimePicker dtPreTime;
    public DateTimePicker dtPostTime;
    public Vigil.Gui.Ctrl.CustomDateTimePicker dtPreDate;
    public Vigil.Gui.Ctrl.CustomDateTimePicker dtPostDate;
    public Label lblStillTimestamp;
    public Label lblPostRecords;
    public Label lblPreRecords;
    public GroupBox fraSettings;
    public Button cmdCancel;
    public Button cmdOK;
    private TableLayoutPanel tableLayoutPanel2;
    private TableLayoutPanel tableLayoutPanel1;

    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }

        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.fraSettings = new GroupBox();
        this.tableLayoutPanel1 = new TableLayoutPanel();
        this.dtPostTime = new DateTimePicker();
        this.dtPreTime = new DateTimePicker();
        this.chkExportAll = new CheckBox();
        this.lblStillTimestamp = new Label();
        this.dtPreDate = new Vigil.Gui.Ctrl.CustomDateTimePicker();
        this.lblPreRecords = new Label();
        this.dtPostDate = new Vigil.Gui.Ctrl.CustomDateTimePicker();
        this.lblPostRecords = new Label();
        this.cmdCancel = new Button();
        this.cmdOK = new Button();
        this.tableLayoutPanel2 = new TableLayoutPanel();
        this.fraSettings.SuspendLayout();
        this.tableLayoutPanel1.SuspendLayout();
        this.tableLayoutPanel2.SuspendLayout();
        this.SuspendLayout();
        //
        // fraSettings
        //
        this.fraSettings.AutoSize = true;
        this.fraSettings.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        this.tableLayoutPanel2.SetColumnSpan(this.fraSettings, 2);
        this.fraSettings.Controls.Add(this.tableLayoutPanel1);
        this.fraSettings.Location = new Point(3, 3);
        this.fraSettings.Name = "fraSettings";
        this.fraSettings.Size = new Size(232, 140);
        this.fraSettings.TabIndex = 0;
        this.fraSettings.TabStop = false;
        //
        // tableLayoutPanel1
        //
        this.tableLayoutPanel1.AutoSize = true;
        this.tableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        this.tableLayoutPanel1.ColumnCount = 3;
        this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
        this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
        this.tableLayoutPanel1.Controls.Add(this.dtPostTime, 2, 2);
        this.tableLayoutPanel1.Controls.Add(this.dtPreTime, 2, 1);
        this.tableLayoutPanel1.Controls.Add(this.chkExportAll, 1, 3);
        this.tableLayoutPanel1.Controls.Add(this.lblStillTimestamp, 0, 0);
        this.tableLayoutPanel1.Controls.Add(this.dtPreDate, 1, 1);
        this.tableLayoutPanel1.Controls.Add(this.lblPreRecords, 0, 1);
        this.tableLayoutPanel1.Controls.Add(this.dtPostDate, 1, 2);
        this.tableLayoutPanel1.Controls.Add(this.lblPostRecords, 0, 2);
        this.tableLayoutPanel1.Dock = DockStyle.Fill;
        this.tableLayoutPanel1.Location = new Point(3, 17);
        this.tableLayoutPanel1.Name = "tableLayoutPanel1";
        this.tableLayoutPanel1.RowCount = 4;
        this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
        this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
        this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
        this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
        this.tableLayoutPanel1.Size = new Size(226, 120);
        this.tableLayoutPanel1.TabIndex = 7;
        //
        // dtPostTime
        //
        this.dtPostTime.Format = DateTimePickerFormat.Time;
        this.dtPostTime.Location = new Point(131, 63);
        this.dtPostTime.MinimumSize = new Size(0, 24);
        this.dtPostTime.Name = "dtPostTime";
        this.dtPostTime.ShowUpDown = true;
        this.dtPostTime.Size = new Size(92, 24);
        this.dtPostTime.TabIndex = 3;
        this.dtPostTime.TabStop = false;
        this.dtPostTime.ValueChanged += new System.EventHandler(this.DtPostTime_Change);
        //
        // dtPreTime
        //
        this.dtPreTime.Format = DateTimePickerFormat.Time;
        this.dtPreTime.Location = new Point(131, 33);
        this.dtPreTime.MinimumSize = new Size(0, 24);
        this.dtPreTime.Name = "dtPreTime";
        this.dtPreTime.ShowUpDown = true;
        this.dtPreTime.Size = new Size(92, 24);
        this.dtPreTime.TabIndex = 1;
        this.dtPreTime.ValueChanged += new System.EventHandler(this.DtPreTime_Change);
        //
        // chkExportAll
        //
        this.chkExportAll.AutoSize = true;
        this.tableLayoutPanel1.SetColumnSpan(this.chkExportAll, 2);
        this.chkExportAll.Location = new Point(35, 93);
        this.chkExportAll.Name = "chkExportAll";
        this.chkExportAll.Size = new Size(15, 14);
        this.chkExportAll.TabIndex = 4;
        this.chkExportAll.Click += new System.EventHandler(this.ChkExportAll_Click);
        //
        // lblStillTimestamp
        //
        this.lblStillTimestamp.Anchor = AnchorStyles.Top;
        this.lblStillTimestamp.AutoSize = true;
        this.lblStillTimestamp.BackColor = SystemColors.Control;
        this.tableLayoutPanel1.SetColumnSpan(this.lblStillTimestamp, 3);
        this.lblStillTimestamp.Cursor = Cursors.Default;
        this.lblStillTimestamp.FlatStyle = FlatStyle.System;
        this.lblStillTimestamp.ForeColor = SystemColors.ControlText;
        this.lblStillTimestamp.Location = new Point(6, 0);
        this.lblStillTimestamp.Name = "lblStillTimestamp";
        this.lblStillTimestamp.RightToLeft = RightToLeft.No;
        this.lblStillTimestamp.Size = new Size(213, 13);
        this.lblStillTimestamp.TabIndex = 7;
        this.lblStillTimestamp.Text = "Image Timestamp: 01/01/2003 8:00:01 AM";
        this.lblStillTimestamp.TextAlign = ContentAlignment.TopCenter;
        //
        // dtPreDate
        //
        this.dtPreDate.Format = DateTimePickerFormat.Short;
        this.dtPreDate.Location = new Point(35, 33);
        this.dtPreDate.MinimumSize = new Size(0, 24);
        this.dtPreDate.Name = "dtPreDate";
        this.dtPreDate.Size = new Size(90, 24);
        this.dtPreDate.TabIndex = 0;
        this.dtPreDate.TabStop = false;
        this.dtPreDate.ValueChanged += new System.EventHandler(this.DtPreDate_Change);
        //
        // lblPreRecords
        //
        this.lblPreRecords.Anchor = AnchorStyles.Left;
        this.lblPreRecords.AutoSize = true;
        this.lblPreRecords.BackColor = SystemColors.Control;
        this.lblPreRecords.Cursor = Cursors.Default;
        this.lblPreRecords.FlatStyle = FlatStyle.System;
        this.lblPreRecords.ForeColor = SystemColors.ControlText;
        this.lblPreRecords.Location = new Point(3, 38);
        this.lblPreRecords.Name = "lblPreRecords";
        this.lblPreRecords.RightToLeft = RightToLeft.No;
        this.lblPreRecords.Size = new Size(23, 13);
        this.lblPreRecords.TabIndex = 8;
        this.lblPreRecords.Text = "Pre";
        //
        // dtPostDate
        //
        this.dtPostDate.Format = DateTimePickerFormat.Short;
        this.dtPostDate.Location = new Point(35, 63);
        this.dtPostDate.MinimumSize = new Size(0, 24);
        this.dtPostDate.Name = "dtPostDate";
        this.dtPostDate.Size = new Size(89, 24);
        this.dtPostDate.TabIndex = 2;
        this.dtPostDate.TabStop = false;
        this.dtPostDate.ValueChanged += new System.EventHandler(this.DtPostDate_Change);
        //
        // lblPostRecords
        //
        this.lblPostRecords.Anchor = AnchorStyles.Left;
        this.lblPostRecords.AutoSize = true;
        this.lblPostRecords.BackColor = SystemColors.Control;
        this.lblPostRecords.Cursor = Cursors.Default;
        this.lblPostRecords.FlatStyle = FlatStyle.System;
        this.lblPostRecords.ForeColor = SystemColors.ControlText;
        this.lblPostRecords.Location = new Point(3, 68);
        this.lblPostRecords.Name = "lblPostRecords";
        this.lblPostRecords.RightToLeft = RightToLeft.No;
        this.lblPostRecords.Size = new Size(26, 13);
        this.lblPostRecords.TabIndex = 9;
        this.lblPostRecords.Text = "Post";
        //
        // cmdCancel
        //
        this.cmdCancel.Anchor = AnchorStyles.Right;
        this.cmdCancel.AutoSize = true;
        this.cmdCancel.BackColor = SystemColors.Control;
        this.cmdCancel.Cursor = Cursors.Default;
        this.cmdCancel.DialogResult = DialogResult.Cancel;
        this.cmdCancel.FlatStyle = FlatStyle.System;
        this.cmdCancel.ForeColor = SystemColors.ControlText;
        this.cmdCancel.Location = new Point(151, 149);
        this.cmdCancel.Name = "cmdCancel";
        this.cmdCancel.RightToLeft = RightToLeft.No;
        this.cmdCancel.Size = new Size(84, 23);
        this.cmdCancel.TabIndex = 6;
        this.cmdCancel.Text = "&Cancel";
        this.cmdCancel.TextImageRelation = TextImageRelation.ImageAboveText;
        this.cmdCancel.UseVisualStyleBackColor = false;
        //
        // cmdOK
        //
        this.cmdOK.Anchor = AnchorStyles.Right;
        this.cmdOK.AutoSize = true;
        this.cmdOK.BackColor = SystemColors.Control;
        this.cmdOK.Cursor = Cursors.Default;
        this.cmdOK.DialogResult = DialogResult.OK;
        this.cmdOK.FlatStyle = FlatStyle.System;
        this.cmdOK.ForeColor = SystemColors.ControlText;
        this.cmdOK.Location = new Point(61, 149);
        this.cmdOK.Name = "cmdOK";
        this.cmdOK.RightToLeft = RightToLeft.No;
        this.cmdOK.Size = new Size(84, 23);
        this.cmdOK.TabIndex = 5;
        this.cmdOK.Text = "&OK";
        this.cmdOK.TextImageRelation = TextImageRelation.ImageAboveText;
        this.cmdOK.UseVisualStyleBackColor = false;
        //
        // tableLayoutPanel2
        //
        this.tableLayoutPanel2.AutoSize = true;
        this.tableLayoutPanel2.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        this.tableLayoutPanel2.ColumnCount = 2;
        this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
        this.tableLayoutPanel2.Controls.Add(this.fraSettings, 0, 0);
        this.tableLayoutPanel2.Controls.Add(this.cmdCancel, 1, 1);
        this.tableLayoutPanel2.Controls.Add(this.cmdOK, 0, 1);
        this.tableLayoutPanel2.Dock = DockStyle.Fill;
        this.tableLayoutPanel2.Location = new Point(8, 8);
        this.tableLayoutPanel2.Name = "tableLayoutPanel2";
        this.tableLayoutPanel2.RowCount = 2;
        this.tableLayoutPanel2.RowStyles.Add(new RowStyle());
        this.tableLayoutPanel2.RowStyles.Add(new RowStyle());
        this.tableLayoutPanel2.Size = new Size(238, 175);
        this.tableLayoutPanel2.TabIndex = 7;
        //
        // frmExportPOS
        //
        this.AcceptButton = this.cmdOK;
        this.AutoScaleDimensions = new SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.AutoSize = true;
        this.BackColor = SystemColors.Control;
        this.CancelButton = this.cmdCancel;
        this.ClientSize = new Size(254, 191);
        this.Controls.Add(this.tableLayoutPanel2);
        this.Cursor = Cursors.Default;
        this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
        this.FormBorderStyle = FormBorderStyle.FixedDialog;
        this.Location = new Point(3, 22);
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "frmExportPOS";
        this.Padding = new Padding(8);
        this.RightToLeft = RightToLeft.No;
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.CenterParent;
        this.Text = "POSRegistryItems Export Settings";
        this.fraSettings.ResumeLayout(false);
        this.fraSettings.PerformLayout();
        this.tableLayoutPanel1.ResumeLayout(false);
        this.tableLayoutPanel1.PerformLayout();
        this.tableLayoutPanel2.ResumeLayout(false);
        this.tableLayoutPanel2.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
