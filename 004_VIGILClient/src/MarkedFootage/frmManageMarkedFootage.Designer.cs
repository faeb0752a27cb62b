namespace VIGILClient.MarkedFootage
{
    partial class frmManageMarkedFootage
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmManageMarkedFootage));
            this.toolbar = new Vigil.Gui.Ctrl.VigilToolStrip();
            this.RefreshList = new System.Windows.Forms.ToolStripButton();
            this.ExpandAll = new System.Windows.Forms.ToolStripButton();
            this.CollapseAll = new System.Windows.Forms.ToolStripButton();
            this.Playback = new System.Windows.Forms.ToolStripButton();
            this.Export = new System.Windows.Forms.ToolStripButton();
            this.Edit = new System.Windows.Forms.ToolStripButton();
            this.Clear = new System.Windows.Forms.ToolStripButton();
            this.btnClose = new System.Windows.Forms.Button();
            this.tableLayoutMain = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.lblDiskUsage = new System.Windows.Forms.Label();
            this.lblMaxLocked = new System.Windows.Forms.Label();
            this.lblSelected = new System.Windows.Forms.Label();
            this.lvwMarkedFootage = new Vigil.Gui.Controls.VigilListView();
            this.Camera = new System.Windows.Forms.ColumnHeader();
            this.StartTime = new System.Windows.Forms.ColumnHeader();
            this.EndTime = new System.Windows.Forms.ColumnHeader();
            this.User = new System.Windows.Forms.ColumnHeader();
            this.CreatedDate = new System.Windows.Forms.ColumnHeader();
            this.DiskUsage = new System.Windows.Forms.ColumnHeader();
            this.Notes = new System.Windows.Forms.ColumnHeader();
            this.gbFilter = new System.Windows.Forms.GroupBox();
            this.tableLayoutFilter = new System.Windows.Forms.TableLayoutPanel();
            this.txtNotes = new System.Windows.Forms.TextBox();
            this.txtCamera = new System.Windows.Forms.TextBox();
            this.lblCamera = new System.Windows.Forms.Label();
            this.lblNotes = new System.Windows.Forms.Label();
            this.lblUser = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.txtUser = new System.Windows.Forms.TextBox();
            this.btnClearUser = new System.Windows.Forms.Button();
            this.btnClearName = new System.Windows.Forms.Button();
            this.btnClearNotes = new System.Windows.Forms.Button();
            this.btnClearCamera = new System.Windows.Forms.Button();
            this.tmrFilterData = new System.Windows.Forms.Timer(this.components);
            this.menuExport = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuExportStillImage = new System.Windows.Forms.ToolStripMenuItem();
            this.menuExportBitmap = new System.Windows.Forms.ToolStripMenuItem();
            this.menuExportJPEG = new System.Windows.Forms.ToolStripMenuItem();
            this.menuExportSep = new System.Windows.Forms.ToolStripSeparator();
            this.menuExportMP4 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuExportMP4Rapid = new System.Windows.Forms.ToolStripMenuItem();
            this.menuExportAuthentic = new System.Windows.Forms.ToolStripMenuItem();
            this.menuExportAuthenticRapid = new System.Windows.Forms.ToolStripMenuItem();
            this.toolbar.SuspendLayout();
            this.tableLayoutMain.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.gbFilter.SuspendLayout();
            this.tableLayoutFilter.SuspendLayout();
            this.menuExport.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.ClickThrough = false;
            this.tableLayoutMain.SetColumnSpan(this.toolbar, 2);
            this.toolbar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.RefreshList,
            this.ExpandAll,
            this.CollapseAll,
            this.Playback,
            this.Export,
            this.Edit,
            this.Clear});
            this.toolbar.Location = new System.Drawing.Point(0, 0);
            this.toolbar.Name = "toolbar";
            this.toolbar.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolbar.Size = new System.Drawing.Size(872, 25);
            this.toolbar.TabIndex = 0;
            this.toolbar.Text = "vigilToolStrip1";
            // 
            // RefreshList
            // 
            this.RefreshList.Image = global::App.Resources.Resources.refresh_16;
            this.RefreshList.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.RefreshList.Name = "RefreshList";
            this.RefreshList.Size = new System.Drawing.Size(71, 22);
            this.RefreshList.Text = "_Refresh";
            this.RefreshList.Click += new System.EventHandler(this.RefreshList_Click);
            // 
            // ExpandAll
            // 
            this.ExpandAll.Enabled = false;
            this.ExpandAll.Image = global::App.Resources.Resources.expand_black_16;
            this.ExpandAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ExpandAll.Name = "ExpandAll";
            this.ExpandAll.Size = new System.Drawing.Size(88, 22);
            this.ExpandAll.Text = "_Expand All";
            this.ExpandAll.Click += new System.EventHandler(this.ExpandAll_Click);
            // 
            // CollapseAll
            // 
            this.CollapseAll.Enabled = false;
            this.CollapseAll.Image = global::App.Resources.Resources.collapse_black_16;
            this.CollapseAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.CollapseAll.Name = "CollapseAll";
            this.CollapseAll.Size = new System.Drawing.Size(94, 22);
            this.CollapseAll.Text = "_Collapse All";
            this.CollapseAll.Click += new System.EventHandler(this.CollapseAll_Click);
            // 
            // Playback
            // 
            this.Playback.Enabled = false;
            this.Playback.Image = global::App.Resources.Resources.playback_16;
            this.Playback.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Playback.Name = "Playback";
            this.Playback.Size = new System.Drawing.Size(70, 22);
            this.Playback.Text = "_Display";
            this.Playback.Click += new System.EventHandler(this.Playback_Click);
            // 
            // Export
            // 
            this.Export.Enabled = false;
            this.Export.Image = global::App.Resources.Resources.export_16;
            this.Export.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Export.Name = "Export";
            this.Export.Size = new System.Drawing.Size(66, 22);
            this.Export.Text = "_Export";
            this.Export.Click += new System.EventHandler(this.Export_Click);
            // 
            // Edit
            // 
            this.Edit.Enabled = false;
            this.Edit.Image = global::App.Resources.Resources.edit_16;
            this.Edit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Edit.Name = "Edit";
            this.Edit.Size = new System.Drawing.Size(52, 22);
            this.Edit.Text = "_Edit";
            this.Edit.Click += new System.EventHandler(this.Edit_Click);
            // 
            // Clear
            // 
            this.Clear.Enabled = false;
            this.Clear.Image = global::App.Resources.Resources.clear_16;
            this.Clear.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Clear.Name = "Clear";
            this.Clear.Size = new System.Drawing.Size(118, 22);
            this.Clear.Text = "_Clear Restriction";
            this.Clear.Click += new System.EventHandler(this.Clear_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnClose.AutoSize = true;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(794, 443);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "_Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.BtnClose_Click);
            // 
            // tableLayoutMain
            // 
            this.tableLayoutMain.ColumnCount = 2;
            this.tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutMain.Controls.Add(this.flowLayoutPanel1, 0, 3);
            this.tableLayoutMain.Controls.Add(this.toolbar, 0, 0);
            this.tableLayoutMain.Controls.Add(this.lvwMarkedFootage, 0, 2);
            this.tableLayoutMain.Controls.Add(this.gbFilter, 0, 1);
            this.tableLayoutMain.Controls.Add(this.btnClose, 1, 3);
            this.tableLayoutMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutMain.Location = new System.Drawing.Point(6, 6);
            this.tableLayoutMain.Name = "tableLayoutMain";
            this.tableLayoutMain.RowCount = 4;
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutMain.Size = new System.Drawing.Size(872, 469);
            this.tableLayoutMain.TabIndex = 0;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel1.Controls.Add(this.lblDiskUsage);
            this.flowLayoutPanel1.Controls.Add(this.lblMaxLocked);
            this.flowLayoutPanel1.Controls.Add(this.lblSelected);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 448);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(312, 13);
            this.flowLayoutPanel1.TabIndex = 1;
            this.flowLayoutPanel1.WrapContents = false;
            // 
            // lblDiskUsage
            // 
            this.lblDiskUsage.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblDiskUsage.AutoSize = true;
            this.lblDiskUsage.Location = new System.Drawing.Point(3, 0);
            this.lblDiskUsage.Margin = new System.Windows.Forms.Padding(3, 0, 8, 0);
            this.lblDiskUsage.Name = "lblDiskUsage";
            this.lblDiskUsage.Size = new System.Drawing.Size(69, 13);
            this.lblDiskUsage.TabIndex = 4;
            this.lblDiskUsage.Text = "_Disk Usage:";
            // 
            // lblMaxLocked
            // 
            this.lblMaxLocked.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblMaxLocked.AutoSize = true;
            this.lblMaxLocked.Location = new System.Drawing.Point(83, 0);
            this.lblMaxLocked.Margin = new System.Windows.Forms.Padding(3, 0, 8, 0);
            this.lblMaxLocked.Name = "lblMaxLocked";
            this.lblMaxLocked.Size = new System.Drawing.Size(157, 13);
            this.lblMaxLocked.TabIndex = 4;
            this.lblMaxLocked.Text = "_Max Locked Video Disk Usage:";
            // 
            // lblSelected
            // 
            this.lblSelected.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblSelected.AutoSize = true;
            this.lblSelected.Location = new System.Drawing.Point(251, 0);
            this.lblSelected.Name = "lblSelected";
            this.lblSelected.Size = new System.Drawing.Size(58, 13);
            this.lblSelected.TabIndex = 4;
            this.lblSelected.Text = "_Selected:";
            this.lblSelected.Visible = false;
            // 
            // lvwMarkedFootage
            // 
            this.lvwMarkedFootage.BackColor = System.Drawing.Color.LightGray;
            this.lvwMarkedFootage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lvwMarkedFootage.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Camera,
            this.StartTime,
            this.EndTime,
            this.User,
            this.CreatedDate,
            this.DiskUsage,
            this.Notes});
            this.tableLayoutMain.SetColumnSpan(this.lvwMarkedFootage, 2);
            this.lvwMarkedFootage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvwMarkedFootage.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lvwMarkedFootage.FullRowSelect = true;
            this.lvwMarkedFootage.HideSelection = false;
            this.lvwMarkedFootage.Location = new System.Drawing.Point(3, 110);
            this.lvwMarkedFootage.Name = "lvwMarkedFootage";
            this.lvwMarkedFootage.OwnerDraw = true;
            this.lvwMarkedFootage.Size = new System.Drawing.Size(866, 327);
            this.lvwMarkedFootage.TabIndex = 2;
            this.lvwMarkedFootage.Tag = "LV_GROUP";
            this.lvwMarkedFootage.UseCompatibleStateImageBehavior = false;
            this.lvwMarkedFootage.View = System.Windows.Forms.View.Details;
            this.lvwMarkedFootage.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.LvwMarkedFootage_ColumnClick);
            this.lvwMarkedFootage.SelectedIndexChanged += new System.EventHandler(this.LvwMarkedFootage_SelectedIndexChanged);
            this.lvwMarkedFootage.KeyDown += new System.Windows.Forms.KeyEventHandler(this.LvwMarkedFootage_KeyDown);
            this.lvwMarkedFootage.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.LvwMarkedFootage_MouseDoubleClick);
            // 
            // Camera
            // 
            this.Camera.Text = "_Camera";
            // 
            // StartTime
            // 
            this.StartTime.Text = "_Start Time";
            // 
            // EndTime
            // 
            this.EndTime.Text = "_End Time";
            // 
            // User
            // 
            this.User.Text = "_User";
            // 
            // CreatedDate
            // 
            this.CreatedDate.Text = "_Created On";
            // 
            // DiskUsage
            // 
            this.DiskUsage.Text = "_Disk Space";
            // 
            // Notes
            // 
            this.Notes.Text = "_Notes";
            this.Notes.Width = 504;
            // 
            // gbFilter
            // 
            this.gbFilter.AutoSize = true;
            this.gbFilter.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutMain.SetColumnSpan(this.gbFilter, 2);
            this.gbFilter.Controls.Add(this.tableLayoutFilter);
            this.gbFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbFilter.Location = new System.Drawing.Point(3, 28);
            this.gbFilter.Name = "gbFilter";
            this.gbFilter.Size = new System.Drawing.Size(866, 76);
            this.gbFilter.TabIndex = 1;
            this.gbFilter.TabStop = false;
            this.gbFilter.Text = "_Filter";
            // 
            // tableLayoutFilter
            // 
            this.tableLayoutFilter.AutoSize = true;
            this.tableLayoutFilter.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutFilter.ColumnCount = 6;
            this.tableLayoutFilter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutFilter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutFilter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutFilter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutFilter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutFilter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutFilter.Controls.Add(this.txtNotes, 4, 1);
            this.tableLayoutFilter.Controls.Add(this.txtCamera, 4, 0);
            this.tableLayoutFilter.Controls.Add(this.lblCamera, 3, 0);
            this.tableLayoutFilter.Controls.Add(this.lblNotes, 3, 1);
            this.tableLayoutFilter.Controls.Add(this.lblUser, 0, 0);
            this.tableLayoutFilter.Controls.Add(this.lblName, 0, 1);
            this.tableLayoutFilter.Controls.Add(this.txtName, 1, 1);
            this.tableLayoutFilter.Controls.Add(this.txtUser, 1, 0);
            this.tableLayoutFilter.Controls.Add(this.btnClearUser, 2, 0);
            this.tableLayoutFilter.Controls.Add(this.btnClearName, 2, 1);
            this.tableLayoutFilter.Controls.Add(this.btnClearNotes, 5, 1);
            this.tableLayoutFilter.Controls.Add(this.btnClearCamera, 5, 0);
            this.tableLayoutFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutFilter.Location = new System.Drawing.Point(3, 17);
            this.tableLayoutFilter.Name = "tableLayoutFilter";
            this.tableLayoutFilter.RowCount = 2;
            this.tableLayoutFilter.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutFilter.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutFilter.Size = new System.Drawing.Size(860, 56);
            this.tableLayoutFilter.TabIndex = 0;
            // 
            // txtNotes
            // 
            this.txtNotes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtNotes.Location = new System.Drawing.Point(488, 31);
            this.txtNotes.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.txtNotes.MaxLength = 200;
            this.txtNotes.Name = "txtNotes";
            this.txtNotes.Size = new System.Drawing.Size(347, 21);
            this.txtNotes.TabIndex = 7;
            this.txtNotes.TextChanged += new System.EventHandler(this.FilterTextBox_TextChanged);
            // 
            // txtCamera
            // 
            this.txtCamera.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtCamera.Location = new System.Drawing.Point(488, 3);
            this.txtCamera.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.txtCamera.MaxLength = 200;
            this.txtCamera.Name = "txtCamera";
            this.txtCamera.Size = new System.Drawing.Size(347, 21);
            this.txtCamera.TabIndex = 3;
            this.txtCamera.TextChanged += new System.EventHandler(this.FilterTextBox_TextChanged);
            // 
            // lblCamera
            // 
            this.lblCamera.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblCamera.AutoSize = true;
            this.lblCamera.Location = new System.Drawing.Point(428, 7);
            this.lblCamera.Name = "lblCamera";
            this.lblCamera.Size = new System.Drawing.Size(54, 13);
            this.lblCamera.TabIndex = 2;
            this.lblCamera.Text = "_Camera:";
            // 
            // lblNotes
            // 
            this.lblNotes.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblNotes.AutoSize = true;
            this.lblNotes.Location = new System.Drawing.Point(428, 35);
            this.lblNotes.Name = "lblNotes";
            this.lblNotes.Size = new System.Drawing.Size(45, 13);
            this.lblNotes.TabIndex = 6;
            this.lblNotes.Text = "_Notes:";
            // 
            // lblUser
            // 
            this.lblUser.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblUser.AutoSize = true;
            this.lblUser.Location = new System.Drawing.Point(3, 7);
            this.lblUser.Name = "lblUser";
            this.lblUser.Size = new System.Drawing.Size(39, 13);
            this.lblUser.TabIndex = 0;
            this.lblUser.Text = "_User:";
            // 
            // lblName
            // 
            this.lblName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(3, 35);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(44, 13);
            this.lblName.TabIndex = 4;
            this.lblName.Text = "_Name:";
            // 
            // txtName
            // 
            this.txtName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtName.Location = new System.Drawing.Point(53, 31);
            this.txtName.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.txtName.MaxLength = 200;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(347, 21);
            this.txtName.TabIndex = 5;
            this.txtName.TextChanged += new System.EventHandler(this.FilterTextBox_TextChanged);
            // 
            // txtUser
            // 
            this.txtUser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtUser.Location = new System.Drawing.Point(53, 3);
            this.txtUser.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.txtUser.MaxLength = 200;
            this.txtUser.Name = "txtUser";
            this.txtUser.Size = new System.Drawing.Size(347, 21);
            this.txtUser.TabIndex = 1;
            this.txtUser.TextChanged += new System.EventHandler(this.FilterTextBox_TextChanged);
            // 
            // btnClearUser
            // 
            this.btnClearUser.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnClearUser.AutoSize = true;
            this.btnClearUser.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnClearUser.Image = ((System.Drawing.Image)(resources.GetObject("btnClearUser.Image")));
            this.btnClearUser.Location = new System.Drawing.Point(400, 3);
            this.btnClearUser.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.btnClearUser.Name = "btnClearUser";
            this.btnClearUser.Size = new System.Drawing.Size(22, 22);
            this.btnClearUser.TabIndex = 8;
            this.btnClearUser.UseVisualStyleBackColor = true;
            this.btnClearUser.Click += new System.EventHandler(this.BtnClearUser_Click);
            // 
            // btnClearName
            // 
            this.btnClearName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnClearName.AutoSize = true;
            this.btnClearName.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnClearName.Image = ((System.Drawing.Image)(resources.GetObject("btnClearName.Image")));
            this.btnClearName.Location = new System.Drawing.Point(400, 31);
            this.btnClearName.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.btnClearName.Name = "btnClearName";
            this.btnClearName.Size = new System.Drawing.Size(22, 22);
            this.btnClearName.TabIndex = 8;
            this.btnClearName.UseVisualStyleBackColor = true;
            this.btnClearName.Click += new System.EventHandler(this.BtnClearName_Click);
            // 
            // btnClearNotes
            // 
            this.btnClearNotes.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnClearNotes.AutoSize = true;
            this.btnClearNotes.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnClearNotes.Image = ((System.Drawing.Image)(resources.GetObject("btnClearNotes.Image")));
            this.btnClearNotes.Location = new System.Drawing.Point(835, 31);
            this.btnClearNotes.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.btnClearNotes.Name = "btnClearNotes";
            this.btnClearNotes.Size = new System.Drawing.Size(22, 22);
            this.btnClearNotes.TabIndex = 8;
            this.btnClearNotes.UseVisualStyleBackColor = true;
            this.btnClearNotes.Click += new System.EventHandler(this.BtnClearNotes_Click);
            // 
            // btnClearCamera
            // 
            this.btnClearCamera.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnClearCamera.AutoSize = true;
            this.btnClearCamera.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnClearCamera.Image = ((System.Drawing.Image)(resources.GetObject("btnClearCamera.Image")));
            this.btnClearCamera.Location = new System.Drawing.Point(835, 3);
            this.btnClearCamera.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.btnClearCamera.Name = "btnClearCamera";
            this.btnClearCamera.Size = new System.Drawing.Size(22, 22);
            this.btnClearCamera.TabIndex = 8;
            this.btnClearCamera.UseVisualStyleBackColor = true;
            this.btnClearCamera.Click += new System.EventHandler(this.BtnClearCamera_Click);
            // 
            // tmrFilterData
            // 
            this.tmrFilterData.Interval = 500;
            this.tmrFilterData.Tick += new System.EventHandler(this.TmrFilterData_Tick);
            // 
            // menuExport
            // 
            this.menuExport.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuExportStillImage,
            this.menuExportSep,
            this.menuExportMP4,
            this.menuExportMP4Rapid,
            this.menuExportAuthentic,
            this.menuExportAuthenticRapid});
            this.menuExport.Name = "menuExport";
            this.menuExport.Size = new System.Drawing.Size(243, 120);
            // 
            // menuExportStillImage
            // 
            this.menuExportStillImage.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuExportBitmap,
            this.menuExportJPEG});
            this.menuExportStillImage.Name = "menuExportStillImage";
            this.menuExportStillImage.Size = new System.Drawing.Size(242, 22);
            this.menuExportStillImage.Text = "_Still Image";
            // 
            // menuExportBitmap
            // 
            this.menuExportBitmap.Name = "menuExportBitmap";
            this.menuExportBitmap.Size = new System.Drawing.Size(117, 22);
            this.menuExportBitmap.Text = "_Bitmap";
            this.menuExportBitmap.Click += new System.EventHandler(this.MenuExportBitmap_Click);
            // 
            // menuExportJPEG
            // 
            this.menuExportJPEG.Name = "menuExportJPEG";
            this.menuExportJPEG.Size = new System.Drawing.Size(117, 22);
            this.menuExportJPEG.Text = "_JPEG";
            this.menuExportJPEG.Click += new System.EventHandler(this.MenuExportJPEG_Click);
            // 
            // menuExportSep
            // 
            this.menuExportSep.Name = "menuExportSep";
            this.menuExportSep.Size = new System.Drawing.Size(239, 6);
            // 
            // menuExportMP4
            // 
            this.menuExportMP4.Name = "menuExportMP4";
            this.menuExportMP4.Size = new System.Drawing.Size(242, 22);
            this.menuExportMP4.Text = "_MP4 Video";
            this.menuExportMP4.Click += new System.EventHandler(this.MenuExportMP4_Click);
            // 
            // menuExportMP4Rapid
            // 
            this.menuExportMP4Rapid.Name = "menuExportMP4Rapid";
            this.menuExportMP4Rapid.Size = new System.Drawing.Size(242, 22);
            this.menuExportMP4Rapid.Text = "_MP4 Video (RapidStream)";
            this.menuExportMP4Rapid.Click += new System.EventHandler(this.MenuExportMP4Rapid_Click);
            // 
            // menuExportAuthentic
            // 
            this.menuExportAuthentic.Name = "menuExportAuthentic";
            this.menuExportAuthentic.Size = new System.Drawing.Size(242, 22);
            this.menuExportAuthentic.Text = "_Authentic Video";
            this.menuExportAuthentic.Click += new System.EventHandler(this.MnuExportAuthentic_Click);
            // 
            // menuExportAuthenticRapid
            // 
            this.menuExportAuthenticRapid.Name = "menuExportAuthenticRapid";
            this.menuExportAuthenticRapid.Size = new System.Drawing.Size(242, 22);
            this.menuExportAuthenticRapid.Text = "_Authentic Video (RapidStream)";
            this.menuExportAuthenticRapid.Click += new System.EventHandler(this.MenuExportAuthenticRapid_Click);
            // 
            // frmManageMarkedFootage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(884, 481);
            this.Controls.Add(this.tableLayoutMain);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(900, 500);
            this.Name = "frmManageMarkedFootage";
            this.Padding = new System.Windows.Forms.Padding(6);
            this.Text = "_Manage Marked Footage";
            this.Load += new System.EventHandler(this.FrmManageMarkedFootage_Load);
            this.toolbar.ResumeLayout(false);
            this.toolbar.PerformLayout();
            this.tableLayoutMain.ResumeLayout(false);
            this.tableLayoutMain.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.gbFilter.ResumeLayout(false);
            this.gbFilter.PerformLayout();
            this.tableLayoutFilter.ResumeLayout(false);
            this.tableLayoutFilter.PerformLayout();
            this.menuExport.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Vigil.Gui.Ctrl.VigilToolStrip toolbar;
        private System.Windows.Forms.ToolStripButton RefreshList;
        protected System.Windows.Forms.ToolStripButton Clear;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.TableLayoutPanel tableLayoutMain;
        private System.Windows.Forms.ToolStripButton Playback;
        private System.Windows.Forms.ToolStripButton Export;
        protected Vigil.Gui.Controls.VigilListView lvwMarkedFootage;
        private System.Windows.Forms.ColumnHeader Camera;
        private System.Windows.Forms.ColumnHeader StartTime;
        private System.Windows.Forms.ColumnHeader EndTime;
        private System.Windows.Forms.ColumnHeader User;
        protected System.Windows.Forms.ColumnHeader CreatedDate;
        protected System.Windows.Forms.ToolStripButton Edit;
        private System.Windows.Forms.ColumnHeader Notes;
        private System.Windows.Forms.GroupBox gbFilter;
        private System.Windows.Forms.TableLayoutPanel tableLayoutFilter;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.TextBox txtCamera;
        private System.Windows.Forms.TextBox txtNotes;
        private System.Windows.Forms.TextBox txtUser;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblCamera;
        private System.Windows.Forms.Label lblUser;
        private System.Windows.Forms.Label lblNotes;
        private System.Windows.Forms.Timer tmrFilterData;
        protected System.Windows.Forms.ColumnHeader DiskUsage;
        protected System.Windows.Forms.Label lblDiskUsage;
        protected System.Windows.Forms.Label lblMaxLocked;
        private System.Windows.Forms.ToolStripButton ExpandAll;
        private System.Windows.Forms.ToolStripButton CollapseAll;
        private System.Windows.Forms.Button btnClearUser;
        private System.Windows.Forms.Button btnClearName;
        private System.Windows.Forms.Button btnClearNotes;
        private System.Windows.Forms.Button btnClearCamera;
        private System.Windows.Forms.ContextMenuStrip menuExport;
        private System.Windows.Forms.ToolStripMenuItem menuExportMP4;
        private System.Windows.Forms.ToolStripMenuItem menuExportMP4Rapid;
        private System.Windows.Forms.ToolStripMenuItem menuExportAuthentic;
        private System.Windows.Forms.ToolStripMenuItem menuExportAuthenticRapid;
        private System.Windows.Forms.ToolStripMenuItem menuExportStillImage;
        private System.Windows.Forms.ToolStripMenuItem menuExportBitmap;
        private System.Windows.Forms.ToolStripMenuItem menuExportJPEG;
        private System.Windows.Forms.ToolStripSeparator menuExportSep;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        protected System.Windows.Forms.Label lblSelected;
    }
}
