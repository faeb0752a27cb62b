namespace VIGILClient.VPOS.UI
{
    partial class frmVPOSExceptions
    {
        private System.ComponentModel.IContainer components;
        public System.Windows.Forms.OpenFileDialog dlgOpen;
        public System.Windows.Forms.SaveFileDialog dlgSave;
        private System.Windows.Forms.ToolStripButton tbrPOSExceptions_Add;
        private System.Windows.Forms.ToolStripButton tbrPOSExceptions_Edit;
        private System.Windows.Forms.ToolStripButton tbrPOSExceptions_Delete;
        private System.Windows.Forms.ToolStripButton tbrPOSExceptions_Run;
        private System.Windows.Forms.ToolStripButton tbrPOSExceptions_Import;
        private System.Windows.Forms.ToolStripButton tbrPOSExceptions_Export;
        public Vigil.Gui.Ctrl.VigilToolStrip tbrPOSExceptions;
        private System.Windows.Forms.ColumnHeader colDescription;
        public Vigil.Gui.Controls.VigilListView lvwExceptions;
        public System.Windows.Forms.Button cmdOK;
        public System.Windows.Forms.ImageList ilsEnabledToolbar;
        private System.Windows.Forms.GroupBox gbox;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.ToolStripSeparator sepActivity;
        private System.Windows.Forms.ToolStripButton tsbActivity;
        private System.Windows.Forms.ToolStripSeparator moveSeperator;
        private System.Windows.Forms.ToolStripButton moveUp;
        private System.Windows.Forms.ToolStripButton moveDown;
        private System.Windows.Forms.ColumnHeader colRealTimeEvents;

        [System.Diagnostics.DebuggerStepThrough]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmVPOSExceptions));
            this.dlgOpen = new System.Windows.Forms.OpenFileDialog();
            this.dlgSave = new System.Windows.Forms.SaveFileDialog();
            this.lvwExceptions = new Vigil.Gui.Controls.VigilListView();
            this.colDescription = new System.Windows.Forms.ColumnHeader();
            this.colRealTimeEvents = new System.Windows.Forms.ColumnHeader();
            this.tbrPOSExceptions = new Vigil.Gui.Ctrl.VigilToolStrip();
            this.ilsEnabledToolbar = new System.Windows.Forms.ImageList(this.components);
            this.tbrPOSExceptions_Add = new System.Windows.Forms.ToolStripButton();
            this.tbrPOSExceptions_Edit = new System.Windows.Forms.ToolStripButton();
            this.tbrPOSExceptions_Delete = new System.Windows.Forms.ToolStripButton();
            this.moveSeperator = new System.Windows.Forms.ToolStripSeparator();
            this.moveUp = new System.Windows.Forms.ToolStripButton();
            this.moveDown = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tbrPOSExceptions_Run = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tbrPOSExceptions_Import = new System.Windows.Forms.ToolStripButton();
            this.tbrPOSExceptions_Export = new System.Windows.Forms.ToolStripButton();
            this.sepActivity = new System.Windows.Forms.ToolStripSeparator();
            this.tsbActivity = new System.Windows.Forms.ToolStripButton();
            this.cmdOK = new System.Windows.Forms.Button();
            this.gbox = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.tbrPOSExceptions.SuspendLayout();
            this.gbox.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // lvwExceptions
            // 
            this.lvwExceptions.BackColor = System.Drawing.SystemColors.Window;
            this.lvwExceptions.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lvwExceptions.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colDescription,
            this.colRealTimeEvents});
            this.lvwExceptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvwExceptions.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lvwExceptions.FullRowSelect = true;
            this.lvwExceptions.HideSelection = false;
            this.lvwExceptions.Location = new System.Drawing.Point(3, 64);
            this.lvwExceptions.Name = "lvwExceptions";
            this.lvwExceptions.OwnerDraw = true;
            this.lvwExceptions.Size = new System.Drawing.Size(566, 145);
            this.lvwExceptions.TabIndex = 0;
            this.lvwExceptions.UseCompatibleStateImageBehavior = false;
            this.lvwExceptions.View = System.Windows.Forms.View.Details;
            this.lvwExceptions.SelectedIndexChanged += new System.EventHandler(this.LvwExceptions_SelectedIndexChanged);
            this.lvwExceptions.DoubleClick += new System.EventHandler(this.LvwExceptions_DoubleClick);
            // 
            // colDescription
            // 
            this.colDescription.Text = "Description";
            this.colDescription.Width = 268;
            // 
            // colRealTimeEvents
            // 
            this.colRealTimeEvents.Text = "_Real Time Events";
            this.colRealTimeEvents.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colRealTimeEvents.Width = 298;
            // 
            // tbrPOSExceptions
            // 
            this.tbrPOSExceptions.BackColor = System.Drawing.SystemColors.Control;
            this.tbrPOSExceptions.CanOverflow = false;
            this.tbrPOSExceptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbrPOSExceptions.GripMargin = new System.Windows.Forms.Padding(5);
            this.tbrPOSExceptions.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tbrPOSExceptions.ImageList = this.ilsEnabledToolbar;
            this.tbrPOSExceptions.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tbrPOSExceptions_Add,
            this.tbrPOSExceptions_Edit,
            this.tbrPOSExceptions_Delete,
            this.moveSeperator,
            this.moveUp,
            this.moveDown,
            this.toolStripSeparator1,
            this.tbrPOSExceptions_Run,
            this.toolStripSeparator2,
            this.tbrPOSExceptions_Import,
            this.tbrPOSExceptions_Export,
            this.sepActivity,
            this.tsbActivity});
            this.tbrPOSExceptions.Location = new System.Drawing.Point(3, 14);
            this.tbrPOSExceptions.Name = "tbrPOSExceptions";
            this.tbrPOSExceptions.Padding = new System.Windows.Forms.Padding(0);
            this.tbrPOSExceptions.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.tbrPOSExceptions.ShowItemToolTips = false;
            this.tbrPOSExceptions.Size = new System.Drawing.Size(560, 38);
            this.tbrPOSExceptions.TabIndex = 3;
            // 
            // ilsEnabledToolbar
            // 
            this.ilsEnabledToolbar.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilsEnabledToolbar.ImageStream")));
            this.ilsEnabledToolbar.TransparentColor = System.Drawing.Color.Silver;
            this.ilsEnabledToolbar.Images.SetKeyName(0, "Add");
            this.ilsEnabledToolbar.Images.SetKeyName(1, "Edit");
            this.ilsEnabledToolbar.Images.SetKeyName(2, "Delete");
            this.ilsEnabledToolbar.Images.SetKeyName(3, "Run");
            this.ilsEnabledToolbar.Images.SetKeyName(4, "Import");
            this.ilsEnabledToolbar.Images.SetKeyName(5, "Export");
            this.ilsEnabledToolbar.Images.SetKeyName(6, "Sync");
            // 
            // tbrPOSExceptions_Add
            // 
            this.tbrPOSExceptions_Add.Image = global::App.Resources.Resources.add_16;
            this.tbrPOSExceptions_Add.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tbrPOSExceptions_Add.Name = "tbrPOSExceptions_Add";
            this.tbrPOSExceptions_Add.Size = new System.Drawing.Size(33, 35);
            this.tbrPOSExceptions_Add.Tag = "Add";
            this.tbrPOSExceptions_Add.Text = "Add";
            this.tbrPOSExceptions_Add.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tbrPOSExceptions_Add.Click += new System.EventHandler(this.TbrPOSExceptions_ButtonClick);
            // 
            // tbrPOSExceptions_Edit
            // 
            this.tbrPOSExceptions_Edit.Enabled = false;
            this.tbrPOSExceptions_Edit.Image = global::App.Resources.Resources.edit_16;
            this.tbrPOSExceptions_Edit.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tbrPOSExceptions_Edit.Name = "tbrPOSExceptions_Edit";
            this.tbrPOSExceptions_Edit.Size = new System.Drawing.Size(31, 35);
            this.tbrPOSExceptions_Edit.Tag = "Edit";
            this.tbrPOSExceptions_Edit.Text = "Edit";
            this.tbrPOSExceptions_Edit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tbrPOSExceptions_Edit.Click += new System.EventHandler(this.TbrPOSExceptions_ButtonClick);
            // 
            // tbrPOSExceptions_Delete
            // 
            this.tbrPOSExceptions_Delete.Enabled = false;
            this.tbrPOSExceptions_Delete.Image = global::App.Resources.Resources.delete;
            this.tbrPOSExceptions_Delete.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tbrPOSExceptions_Delete.Name = "tbrPOSExceptions_Delete";
            this.tbrPOSExceptions_Delete.Size = new System.Drawing.Size(44, 35);
            this.tbrPOSExceptions_Delete.Tag = "Delete";
            this.tbrPOSExceptions_Delete.Text = "Delete";
            this.tbrPOSExceptions_Delete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tbrPOSExceptions_Delete.Click += new System.EventHandler(this.TbrPOSExceptions_ButtonClick);
            // 
            // moveSeperator
            // 
            this.moveSeperator.Name = "moveSeperator";
            this.moveSeperator.Size = new System.Drawing.Size(6, 38);
            // 
            // moveUp
            // 
            this.moveUp.Enabled = false;
            this.moveUp.Image = global::App.Resources.Resources.up_16;
            this.moveUp.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.moveUp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.moveUp.Name = "moveUp";
            this.moveUp.Size = new System.Drawing.Size(64, 35);
            this.moveUp.Text = "_Move Up";
            this.moveUp.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.moveUp.Click += new System.EventHandler(this.MoveUp_Click);
            // 
            // moveDown
            // 
            this.moveDown.Enabled = false;
            this.moveDown.Image = global::App.Resources.Resources.down_16;
            this.moveDown.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.moveDown.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.moveDown.Name = "moveDown";
            this.moveDown.Size = new System.Drawing.Size(80, 35);
            this.moveDown.Text = "_Move Down";
            this.moveDown.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.moveDown.Click += new System.EventHandler(this.MoveDown_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 38);
            // 
            // tbrPOSExceptions_Run
            // 
            this.tbrPOSExceptions_Run.Enabled = false;
            this.tbrPOSExceptions_Run.Image = global::App.Resources.Resources.run_16;
            this.tbrPOSExceptions_Run.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tbrPOSExceptions_Run.Name = "tbrPOSExceptions_Run";
            this.tbrPOSExceptions_Run.Size = new System.Drawing.Size(32, 35);
            this.tbrPOSExceptions_Run.Tag = "Run";
            this.tbrPOSExceptions_Run.Text = "Run";
            this.tbrPOSExceptions_Run.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tbrPOSExceptions_Run.Click += new System.EventHandler(this.TbrPOSExceptions_ButtonClick);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 38);
            // 
            // tbrPOSExceptions_Import
            // 
            this.tbrPOSExceptions_Import.Image = global::App.Resources.Resources.import_16;
            this.tbrPOSExceptions_Import.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tbrPOSExceptions_Import.Name = "tbrPOSExceptions_Import";
            this.tbrPOSExceptions_Import.Size = new System.Drawing.Size(47, 35);
            this.tbrPOSExceptions_Import.Tag = "Import";
            this.tbrPOSExceptions_Import.Text = "Import";
            this.tbrPOSExceptions_Import.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tbrPOSExceptions_Import.Click += new System.EventHandler(this.TbrPOSExceptions_ButtonClick);
            // 
            // tbrPOSExceptions_Export
            // 
            this.tbrPOSExceptions_Export.Image = global::App.Resources.Resources.export_16;
            this.tbrPOSExceptions_Export.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tbrPOSExceptions_Export.Name = "tbrPOSExceptions_Export";
            this.tbrPOSExceptions_Export.Size = new System.Drawing.Size(44, 35);
            this.tbrPOSExceptions_Export.Tag = "Export";
            this.tbrPOSExceptions_Export.Text = "Export";
            this.tbrPOSExceptions_Export.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tbrPOSExceptions_Export.Click += new System.EventHandler(this.TbrPOSExceptions_ButtonClick);
            // 
            // sepActivity
            // 
            this.sepActivity.Name = "sepActivity";
            this.sepActivity.Size = new System.Drawing.Size(6, 38);
            // 
            // tsbActivity
            // 
            this.tsbActivity.Image = global::App.Resources.Resources.auditlogviewer_16;
            this.tsbActivity.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbActivity.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbActivity.Name = "tsbActivity";
            this.tsbActivity.Size = new System.Drawing.Size(95, 35);
            this.tsbActivity.Text = "_Recent Activity";
            this.tsbActivity.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbActivity.Visible = false;
            this.tsbActivity.Click += new System.EventHandler(this.TsbActivity_Click);
            // 
            // cmdOK
            // 
            this.cmdOK.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.cmdOK.AutoSize = true;
            this.cmdOK.BackColor = System.Drawing.SystemColors.Control;
            this.cmdOK.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmdOK.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdOK.Location = new System.Drawing.Point(497, 241);
            this.cmdOK.MinimumSize = new System.Drawing.Size(84, 23);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdOK.Size = new System.Drawing.Size(84, 23);
            this.cmdOK.TabIndex = 1;
            this.cmdOK.Text = "OK";
            this.cmdOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.cmdOK.UseVisualStyleBackColor = false;
            this.cmdOK.Click += new System.EventHandler(this.CmdOK_Click);
            // 
            // gbox
            // 
            this.gbox.AutoSize = true;
            this.gbox.Controls.Add(this.tableLayoutPanel1);
            this.gbox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbox.Location = new System.Drawing.Point(3, 3);
            this.gbox.Name = "gbox";
            this.gbox.Size = new System.Drawing.Size(578, 232);
            this.gbox.TabIndex = 3;
            this.gbox.TabStop = false;
            this.gbox.Text = "POS/ATM Exceptions";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.lvwExceptions, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.groupBox1, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 17);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(572, 212);
            this.tableLayoutPanel1.TabIndex = 4;
            // 
            // groupBox1
            // 
            this.groupBox1.AutoSize = true;
            this.groupBox1.Controls.Add(this.tbrPOSExceptions);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.groupBox1.Size = new System.Drawing.Size(566, 55);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.cmdOK, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.gbox, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(8, 8);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.Size = new System.Drawing.Size(584, 267);
            this.tableLayoutPanel2.TabIndex = 4;
            // 
            // frmVPOSExceptions
            // 
            this.AcceptButton = this.cmdOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoSize = true;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(600, 283);
            this.Controls.Add(this.tableLayoutPanel2);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = new System.Drawing.Point(4, 23);
            this.Name = "frmVPOSExceptions";
            this.Padding = new System.Windows.Forms.Padding(8);
            this.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Text = "POS Exceptions";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmVPOSExceptions_FormClosing);
            this.Load += new System.EventHandler(this.FrmVPOSExceptions_Load);
            this.tbrPOSExceptions.ResumeLayout(false);
            this.tbrPOSExceptions.PerformLayout();
            this.gbox.ResumeLayout(false);
            this.gbox.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
