namespace VIGILClient.TaggedFootage
{
    partial class frmTaggedFootage
    {
        private System.ComponentModel.IContainer components;

        #region Windows Form Designer generated code

        [System.Diagnostics.DebuggerStepThrough]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTaggedFootage));
            this.tmrTriggerExport = new System.Windows.Forms.Timer(this.components);
            this.lvwTaggedFootage = new Vigil.Gui.Controls.VigilListView();
            this.camera = new System.Windows.Forms.ColumnHeader();
            this.digitalPreset = new System.Windows.Forms.ColumnHeader();
            this.start_time = new System.Windows.Forms.ColumnHeader();
            this.end_time = new System.Windows.Forms.ColumnHeader();
            this.cue_time = new System.Windows.Forms.ColumnHeader();
            this.description = new System.Windows.Forms.ColumnHeader();
            this.tag_time = new System.Windows.Forms.ColumnHeader();
            this.username = new System.Windows.Forms.ColumnHeader();
            this.tbrMain = new Vigil.Gui.Ctrl.VigilToolStrip();
            this.ilsToolbar = new System.Windows.Forms.ImageList(this.components);
            this.show = new System.Windows.Forms.ToolStripSplitButton();
            this.show_mine = new System.Windows.Forms.ToolStripMenuItem();
            this.show_all = new System.Windows.Forms.ToolStripMenuItem();
            this.refresh = new System.Windows.Forms.ToolStripButton();
            this.details = new System.Windows.Forms.ToolStripButton();
            this.display = new System.Windows.Forms.ToolStripButton();
            this.export = new System.Windows.Forms.ToolStripButton();
            this.delete = new System.Windows.Forms.ToolStripButton();
            this.exportGridData = new System.Windows.Forms.ToolStripButton();
            this.tableLayoutMain = new System.Windows.Forms.TableLayoutPanel();
            this.btnClose = new System.Windows.Forms.Button();
            this.tbrMain.SuspendLayout();
            this.tableLayoutMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // tmrTriggerExport
            // 
            this.tmrTriggerExport.Interval = 1;
            this.tmrTriggerExport.Tick += new System.EventHandler(this.TmrTriggerExport_Tick);
            // 
            // lvwTaggedFootage
            // 
            this.lvwTaggedFootage.BackColor = System.Drawing.SystemColors.Window;
            this.lvwTaggedFootage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lvwTaggedFootage.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.camera,
            this.digitalPreset,
            this.start_time,
            this.end_time,
            this.cue_time,
            this.description,
            this.tag_time,
            this.username});
            this.lvwTaggedFootage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvwTaggedFootage.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lvwTaggedFootage.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lvwTaggedFootage.FullRowSelect = true;
            this.lvwTaggedFootage.GridLines = true;
            this.lvwTaggedFootage.HideSelection = false;
            this.lvwTaggedFootage.Location = new System.Drawing.Point(0, 0);
            this.lvwTaggedFootage.Margin = new System.Windows.Forms.Padding(0);
            this.lvwTaggedFootage.Name = "lvwTaggedFootage";
            this.lvwTaggedFootage.OwnerDraw = true;
            this.lvwTaggedFootage.Size = new System.Drawing.Size(1016, 314);
            this.lvwTaggedFootage.TabIndex = 0;
            this.lvwTaggedFootage.Tag = "SearchForm";
            this.lvwTaggedFootage.UseCompatibleStateImageBehavior = false;
            this.lvwTaggedFootage.View = System.Windows.Forms.View.Details;
            this.lvwTaggedFootage.SelectedIndexChanged += new System.EventHandler(this.LvwTaggedFootage_SelectedIndexChanged);
            this.lvwTaggedFootage.DoubleClick += new System.EventHandler(this.LvwTaggedFootage_DoubleClick);
            this.lvwTaggedFootage.KeyDown += new System.Windows.Forms.KeyEventHandler(this.LvwTaggedFootage_KeyDown);
            // 
            // camera
            // 
            this.camera.Text = "_Camera";
            this.camera.Width = 122;
            // 
            // digitalPreset
            // 
            this.digitalPreset.Text = "_digitalPreset";
            this.digitalPreset.Width = 122;
            // 
            // start_time
            // 
            this.start_time.Text = "_Start Time";
            this.start_time.Width = 97;
            // 
            // end_time
            // 
            this.end_time.Text = "_End Time";
            this.end_time.Width = 97;
            // 
            // cue_time
            // 
            this.cue_time.Text = "_Cue Time";
            this.cue_time.Width = 97;
            // 
            // description
            // 
            this.description.Text = "_Description";
            this.description.Width = 97;
            // 
            // tag_time
            // 
            this.tag_time.Text = "_Tag Time";
            this.tag_time.Width = 97;
            // 
            // username
            // 
            this.username.Text = "_User";
            this.username.Width = 285;
            // 
            // tbrMain
            // 
            this.tbrMain.AutoSize = false;
            this.tbrMain.CanOverflow = false;
            this.tbrMain.ClickThrough = false;
            this.tbrMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tbrMain.ImageList = this.ilsToolbar;
            this.tbrMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.show,
            this.refresh,
            this.details,
            this.display,
            this.export,
            this.delete,
            this.exportGridData});
            this.tbrMain.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.tbrMain.Location = new System.Drawing.Point(6, 0);
            this.tbrMain.Name = "tbrMain";
            this.tbrMain.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.tbrMain.Size = new System.Drawing.Size(1016, 35);
            this.tbrMain.TabIndex = 0;
            // 
            // ilsToolbar
            // 
            this.ilsToolbar.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilsToolbar.ImageStream")));
            this.ilsToolbar.TransparentColor = System.Drawing.Color.Silver;
            this.ilsToolbar.Images.SetKeyName(0, "all");
            this.ilsToolbar.Images.SetKeyName(1, "mine");
            this.ilsToolbar.Images.SetKeyName(2, "details");
            this.ilsToolbar.Images.SetKeyName(3, "display");
            this.ilsToolbar.Images.SetKeyName(4, "delete");
            this.ilsToolbar.Images.SetKeyName(5, "refresh");
            this.ilsToolbar.Images.SetKeyName(6, "export");
            // 
            // show
            // 
            this.show.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.show_mine,
            this.show_all});
            this.show.Name = "show";
            this.show.Size = new System.Drawing.Size(91, 32);
            this.show.Text = "_My Footage";
            this.show.Click += new System.EventHandler(this.TbrMain_ButtonClick);
            // 
            // show_mine
            // 
            this.show_mine.Name = "show_mine";
            this.show_mine.Size = new System.Drawing.Size(142, 22);
            this.show_mine.Text = "_My Footage";
            this.show_mine.Click += new System.EventHandler(this.TbrMain_ButtonMenuClick);
            // 
            // show_all
            // 
            this.show_all.Name = "show_all";
            this.show_all.Size = new System.Drawing.Size(142, 22);
            this.show_all.Text = "_All Footage";
            this.show_all.Click += new System.EventHandler(this.TbrMain_ButtonMenuClick);
            // 
            // refresh
            // 
            this.refresh.Image = App.Resources.Resources.refresh_16;
            this.refresh.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.refresh.Name = "refresh";
            this.refresh.Size = new System.Drawing.Size(71, 32);
            this.refresh.Text = "_Refresh";
            this.refresh.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.refresh.Click += new System.EventHandler(this.TbrMain_ButtonClick);
            // 
            // details
            // 
            this.details.Enabled = false;
            this.details.Image = App.Resources.Resources.details_16;
            this.details.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.details.Name = "details";
            this.details.Size = new System.Drawing.Size(67, 32);
            this.details.Text = "_Details";
            this.details.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.details.Click += new System.EventHandler(this.TbrMain_ButtonClick);
            // 
            // display
            // 
            this.display.Enabled = false;
            this.display.Image = App.Resources.Resources.diaplay_16;
            this.display.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.display.Name = "display";
            this.display.Size = new System.Drawing.Size(70, 32);
            this.display.Text = "_Display";
            this.display.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.display.Click += new System.EventHandler(this.TbrMain_ButtonClick);
            // 
            // export
            // 
            this.export.CheckOnClick = true;
            this.export.Enabled = false;
            this.export.Image = App.Resources.Resources.easyexport_16;
            this.export.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.export.Name = "export";
            this.export.Size = new System.Drawing.Size(66, 32);
            this.export.Text = "_Export";
            this.export.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.export.Click += new System.EventHandler(this.TbrMain_ButtonClick);
            // 
            // delete
            // 
            this.delete.Enabled = false;
            this.delete.Image = App.Resources.Resources.delete;
            this.delete.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.delete.Name = "delete";
            this.delete.Size = new System.Drawing.Size(65, 32);
            this.delete.Text = "_Delete";
            this.delete.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.delete.Click += new System.EventHandler(this.TbrMain_ButtonClick);
            // 
            // exportGridData
            // 
            this.exportGridData.Enabled = false;
            this.exportGridData.Image = App.Resources.Resources.Report_16;
            this.exportGridData.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.exportGridData.Name = "exportGridData";
            this.exportGridData.Size = new System.Drawing.Size(118, 32);
            this.exportGridData.Text = "_Export Grid Data";
            this.exportGridData.Click += new System.EventHandler(this.TbrMain_ButtonClick);
            // 
            // tableLayoutMain
            // 
            this.tableLayoutMain.ColumnCount = 1;
            this.tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutMain.Controls.Add(this.btnClose, 0, 1);
            this.tableLayoutMain.Controls.Add(this.lvwTaggedFootage, 0, 0);
            this.tableLayoutMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutMain.Location = new System.Drawing.Point(6, 35);
            this.tableLayoutMain.Name = "tableLayoutMain";
            this.tableLayoutMain.RowCount = 2;
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutMain.Size = new System.Drawing.Size(1016, 343);
            this.tableLayoutMain.TabIndex = 2;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(938, 317);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "_Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.BtnClose_Click);
            // 
            // frmTaggedFootage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(1028, 384);
            this.Controls.Add(this.tableLayoutMain);
            this.Controls.Add(this.tbrMain);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = new System.Drawing.Point(4, 30);
            this.Name = "frmTaggedFootage";
            this.Padding = new System.Windows.Forms.Padding(6, 0, 6, 6);
            this.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Text = "_Tagged Footage";
            this.Load += new System.EventHandler(this.FrmTaggedFootage_Load);
            this.tbrMain.ResumeLayout(false);
            this.tbrMain.PerformLayout();
            this.tableLayoutMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        public System.Windows.Forms.Timer tmrTriggerExport;
        private System.Windows.Forms.ColumnHeader camera;
        private System.Windows.Forms.ColumnHeader start_time;
        private System.Windows.Forms.ColumnHeader end_time;
        private System.Windows.Forms.ColumnHeader cue_time;
        private System.Windows.Forms.ColumnHeader description;
        private System.Windows.Forms.ColumnHeader tag_time;
        private System.Windows.Forms.ColumnHeader username;
        public Vigil.Gui.Controls.VigilListView lvwTaggedFootage;
        private System.Windows.Forms.ToolStripMenuItem show_mine;
        private System.Windows.Forms.ToolStripMenuItem show_all;
        private System.Windows.Forms.ToolStripSplitButton show;
        private System.Windows.Forms.ToolStripButton refresh;
        private System.Windows.Forms.ToolStripButton details;
        private System.Windows.Forms.ToolStripButton display;
        private System.Windows.Forms.ToolStripButton export;
        private System.Windows.Forms.ToolStripButton delete;
        public System.Windows.Forms.ImageList ilsToolbar;
        public Vigil.Gui.Ctrl.VigilToolStrip tbrMain;
        private System.Windows.Forms.ToolStripButton exportGridData;
        private System.Windows.Forms.ColumnHeader digitalPreset;
        private System.Windows.Forms.TableLayoutPanel tableLayoutMain;
        private System.Windows.Forms.Button btnClose;
    }
}
