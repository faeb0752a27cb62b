namespace VIGILClient.VPOS.UI
{
    partial class VPOSAlarmCategoryUI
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VPOSAlarmCategoryUI));
            this.fraAlarmFlag = new System.Windows.Forms.GroupBox();
            this.lvwAlarmFlag = new Vigil.Gui.Controls.VigilListView();
            this.FlagNameColumn = new System.Windows.Forms.ColumnHeader();
            this.ColorColumn = new System.Windows.Forms.ColumnHeader();
            this.EmailEnabledColumn = new System.Windows.Forms.ColumnHeader();
            this.cb = new System.Windows.Forms.GroupBox();
            this.tbrAlarmFlag = new Vigil.Gui.Ctrl.VigilToolStrip();
            this.Add = new System.Windows.Forms.ToolStripButton();
            this.Edit = new System.Windows.Forms.ToolStripButton();
            this.Delete = new System.Windows.Forms.ToolStripButton();
            this.ilsAddEditDeleteEnabled = new System.Windows.Forms.ImageList(this.components);
            this.fraAlarms = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.chkAllowAcknowledgeAll = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.chkClearAlertsOlderThan = new System.Windows.Forms.CheckBox();
            this.lblDays = new System.Windows.Forms.Label();
            this.udClearAlertsOlderThan = new Vigil.Gui.Ctrl.VigilNumericUpDown();
            this.chkAlarmFlagNotes = new System.Windows.Forms.CheckBox();
            this.chkAllowClearAcknowledged = new System.Windows.Forms.CheckBox();
            this.chkOnlyAcknowledgeOnPlayback = new System.Windows.Forms.CheckBox();
            this.chkAcknowledgeOnView = new System.Windows.Forms.CheckBox();
            this.fraAlarmColumns = new System.Windows.Forms.GroupBox();
            this.lvwAlarmColumns = new Vigil.Gui.Controls.VigilListView();
            this.ColDescription = new System.Windows.Forms.ColumnHeader();
            this.gbAlarmColumns = new System.Windows.Forms.GroupBox();
            this.tbrAlarmColumns = new Vigil.Gui.Ctrl.VigilToolStrip();
            this.MoveUp = new System.Windows.Forms.ToolStripButton();
            this.MoveDown = new System.Windows.Forms.ToolStripButton();
            this.tableLayoutMain = new System.Windows.Forms.TableLayoutPanel();
            this.fraAlarmFlag.SuspendLayout();
            this.cb.SuspendLayout();
            this.tbrAlarmFlag.SuspendLayout();
            this.fraAlarms.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udClearAlertsOlderThan)).BeginInit();
            this.fraAlarmColumns.SuspendLayout();
            this.gbAlarmColumns.SuspendLayout();
            this.tbrAlarmColumns.SuspendLayout();
            this.tableLayoutMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // fraAlarmFlag
            // 
            this.fraAlarmFlag.Controls.Add(this.lvwAlarmFlag);
            this.fraAlarmFlag.Controls.Add(this.cb);
            this.fraAlarmFlag.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fraAlarmFlag.Location = new System.Drawing.Point(3, 0);
            this.fraAlarmFlag.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.fraAlarmFlag.Name = "fraAlarmFlag";
            this.fraAlarmFlag.Size = new System.Drawing.Size(347, 230);
            this.fraAlarmFlag.TabIndex = 0;
            this.fraAlarmFlag.TabStop = false;
            this.fraAlarmFlag.Text = "_Alarm Flag Settings";
            // 
            // lvwAlarmFlag
            // 
            this.lvwAlarmFlag.BackColor = System.Drawing.SystemColors.Window;
            this.lvwAlarmFlag.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lvwAlarmFlag.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.FlagNameColumn,
            this.ColorColumn,
            this.EmailEnabledColumn});
            this.lvwAlarmFlag.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvwAlarmFlag.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lvwAlarmFlag.FullRowSelect = true;
            this.lvwAlarmFlag.HideSelection = false;
            this.lvwAlarmFlag.Location = new System.Drawing.Point(3, 60);
            this.lvwAlarmFlag.MultiSelect = false;
            this.lvwAlarmFlag.Name = "lvwAlarmFlag";
            this.lvwAlarmFlag.OwnerDraw = true;
            this.lvwAlarmFlag.Size = new System.Drawing.Size(341, 167);
            this.lvwAlarmFlag.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.lvwAlarmFlag.TabIndex = 59;
            this.lvwAlarmFlag.UseCompatibleStateImageBehavior = false;
            this.lvwAlarmFlag.View = System.Windows.Forms.View.Details;
            this.lvwAlarmFlag.SelectedIndexChanged += new System.EventHandler(this.LvwAlarmFlag_SelectedIndexChanged);
            this.lvwAlarmFlag.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.LvwAlarmFlag_MouseDoubleClick);
            // 
            // FlagNameColumn
            // 
            this.FlagNameColumn.Text = "FlagName";
            this.FlagNameColumn.Width = 130;
            // 
            // ColorColumn
            // 
            this.ColorColumn.Text = "_Color";
            this.ColorColumn.Width = 96;
            // 
            // EmailEnabledColumn
            // 
            this.EmailEnabledColumn.Text = "_Email";
            this.EmailEnabledColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.EmailEnabledColumn.Width = 113;
            // 
            // cb
            // 
            this.cb.AutoSize = true;
            this.cb.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cb.Controls.Add(this.tbrAlarmFlag);
            this.cb.Dock = System.Windows.Forms.DockStyle.Top;
            this.cb.Location = new System.Drawing.Point(3, 17);
            this.cb.Name = "cb";
            this.cb.Padding = new System.Windows.Forms.Padding(3, 0, 3, 6);
            this.cb.Size = new System.Drawing.Size(341, 43);
            this.cb.TabIndex = 0;
            this.cb.TabStop = false;
            // 
            // tbrAlarmFlag
            // 
            this.tbrAlarmFlag.ClickThrough = false;
            this.tbrAlarmFlag.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Add,
            this.Edit,
            this.Delete});
            this.tbrAlarmFlag.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.tbrAlarmFlag.Location = new System.Drawing.Point(3, 14);
            this.tbrAlarmFlag.Name = "tbrAlarmFlag";
            this.tbrAlarmFlag.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.tbrAlarmFlag.ShowItemToolTips = false;
            this.tbrAlarmFlag.Size = new System.Drawing.Size(335, 23);
            this.tbrAlarmFlag.TabIndex = 60;
            // 
            // Add
            // 
            this.Add.Image = global::App.Resources.Resources.add_16;
            this.Add.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.Add.Name = "Add";
            this.Add.Size = new System.Drawing.Size(49, 20);
            this.Add.Text = "Add";
            this.Add.Click += new System.EventHandler(this.Add_Click);
            // 
            // Edit
            // 
            this.Edit.Image = global::App.Resources.Resources.edit_16;
            this.Edit.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.Edit.Name = "Edit";
            this.Edit.Size = new System.Drawing.Size(47, 20);
            this.Edit.Text = "Edit";
            this.Edit.Click += new System.EventHandler(this.Edit_Click);
            // 
            // Delete
            // 
            this.Delete.Image = global::App.Resources.Resources.delete;
            this.Delete.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.Delete.Name = "Delete";
            this.Delete.Size = new System.Drawing.Size(60, 20);
            this.Delete.Text = "Delete";
            this.Delete.Click += new System.EventHandler(this.Delete_Click);
            // 
            // ilsAddEditDeleteEnabled
            // 
            this.ilsAddEditDeleteEnabled.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilsAddEditDeleteEnabled.ImageStream")));
            this.ilsAddEditDeleteEnabled.TransparentColor = System.Drawing.Color.Silver;
            this.ilsAddEditDeleteEnabled.Images.SetKeyName(0, "Add");
            this.ilsAddEditDeleteEnabled.Images.SetKeyName(1, "Edit");
            this.ilsAddEditDeleteEnabled.Images.SetKeyName(2, "Delete");
            this.ilsAddEditDeleteEnabled.Images.SetKeyName(3, "Run");
            // 
            // fraAlarms
            // 
            this.fraAlarms.AutoSize = true;
            this.fraAlarms.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutMain.SetColumnSpan(this.fraAlarms, 2);
            this.fraAlarms.Controls.Add(this.tableLayoutPanel2);
            this.fraAlarms.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fraAlarms.Location = new System.Drawing.Point(3, 236);
            this.fraAlarms.Name = "fraAlarms";
            this.fraAlarms.Size = new System.Drawing.Size(700, 162);
            this.fraAlarms.TabIndex = 1;
            this.fraAlarms.TabStop = false;
            this.fraAlarms.Text = "_POS Reporter Login";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.Controls.Add(this.chkAllowAcknowledgeAll, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel1, 0, 4);
            this.tableLayoutPanel2.Controls.Add(this.chkAlarmFlagNotes, 0, 5);
            this.tableLayoutPanel2.Controls.Add(this.chkAllowClearAcknowledged, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.chkOnlyAcknowledgeOnPlayback, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.chkAcknowledgeOnView, 0, 3);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 17);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 6;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.Size = new System.Drawing.Size(694, 142);
            this.tableLayoutPanel2.TabIndex = 3;
            // 
            // chkAllowAcknowledgeAll
            // 
            this.chkAllowAcknowledgeAll.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkAllowAcknowledgeAll.AutoSize = true;
            this.chkAllowAcknowledgeAll.Location = new System.Drawing.Point(3, 3);
            this.chkAllowAcknowledgeAll.Name = "chkAllowAcknowledgeAll";
            this.chkAllowAcknowledgeAll.Size = new System.Drawing.Size(210, 17);
            this.chkAllowAcknowledgeAll.TabIndex = 0;
            this.chkAllowAcknowledgeAll.Text = "_Allow User to Acknowledge All Alarms";
            this.chkAllowAcknowledgeAll.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.chkClearAlertsOlderThan, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblDays, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.udClearAlertsOlderThan, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 92);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(694, 27);
            this.tableLayoutPanel1.TabIndex = 73;
            // 
            // chkClearAlertsOlderThan
            // 
            this.chkClearAlertsOlderThan.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkClearAlertsOlderThan.AutoSize = true;
            this.chkClearAlertsOlderThan.Location = new System.Drawing.Point(3, 5);
            this.chkClearAlertsOlderThan.Name = "chkClearAlertsOlderThan";
            this.chkClearAlertsOlderThan.Size = new System.Drawing.Size(143, 17);
            this.chkClearAlertsOlderThan.TabIndex = 7;
            this.chkClearAlertsOlderThan.Text = "_Clear Alerts older than ";
            this.chkClearAlertsOlderThan.UseVisualStyleBackColor = true;
            // 
            // lblDays
            // 
            this.lblDays.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblDays.AutoSize = true;
            this.lblDays.BackColor = System.Drawing.SystemColors.Control;
            this.lblDays.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblDays.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblDays.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblDays.Location = new System.Drawing.Point(204, 7);
            this.lblDays.Name = "lblDays";
            this.lblDays.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblDays.Size = new System.Drawing.Size(36, 13);
            this.lblDays.TabIndex = 71;
            this.lblDays.Text = "_days";
            this.lblDays.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // udClearAlertsOlderThan
            // 
            this.udClearAlertsOlderThan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.udClearAlertsOlderThan.Location = new System.Drawing.Point(152, 3);
            this.udClearAlertsOlderThan.Maximum = new decimal(new int[] {
            3650,
            0,
            0,
            0});
            this.udClearAlertsOlderThan.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.udClearAlertsOlderThan.Name = "udClearAlertsOlderThan";
            this.udClearAlertsOlderThan.Size = new System.Drawing.Size(46, 21);
            this.udClearAlertsOlderThan.TabIndex = 72;
            this.udClearAlertsOlderThan.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.udClearAlertsOlderThan.KeyDown += new System.Windows.Forms.KeyEventHandler(this.UdClearAlertsOlderThan_KeyDown);
            // 
            // chkAlarmFlagNotes
            // 
            this.chkAlarmFlagNotes.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkAlarmFlagNotes.AutoSize = true;
            this.chkAlarmFlagNotes.Location = new System.Drawing.Point(3, 122);
            this.chkAlarmFlagNotes.Name = "chkAlarmFlagNotes";
            this.chkAlarmFlagNotes.Size = new System.Drawing.Size(274, 17);
            this.chkAlarmFlagNotes.TabIndex = 2;
            this.chkAlarmFlagNotes.Text = "_Allow flag and notes modification in Alarms window";
            this.chkAlarmFlagNotes.UseVisualStyleBackColor = true;
            // 
            // chkAllowClearAcknowledged
            // 
            this.chkAllowClearAcknowledged.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkAllowClearAcknowledged.AutoSize = true;
            this.chkAllowClearAcknowledged.Location = new System.Drawing.Point(3, 49);
            this.chkAllowClearAcknowledged.Name = "chkAllowClearAcknowledged";
            this.chkAllowClearAcknowledged.Size = new System.Drawing.Size(230, 17);
            this.chkAllowClearAcknowledged.TabIndex = 6;
            this.chkAllowClearAcknowledged.Text = "_Allow User to Clear Acknowledged Alarms";
            this.chkAllowClearAcknowledged.UseVisualStyleBackColor = true;
            // 
            // chkOnlyAcknowledgeOnPlayback
            // 
            this.chkOnlyAcknowledgeOnPlayback.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkOnlyAcknowledgeOnPlayback.AutoSize = true;
            this.chkOnlyAcknowledgeOnPlayback.Location = new System.Drawing.Point(3, 26);
            this.chkOnlyAcknowledgeOnPlayback.Name = "chkOnlyAcknowledgeOnPlayback";
            this.chkOnlyAcknowledgeOnPlayback.Size = new System.Drawing.Size(193, 17);
            this.chkOnlyAcknowledgeOnPlayback.TabIndex = 4;
            this.chkOnlyAcknowledgeOnPlayback.Text = "_Restrict Acknolwedge to Playback";
            this.chkOnlyAcknowledgeOnPlayback.UseVisualStyleBackColor = true;
            this.chkOnlyAcknowledgeOnPlayback.CheckedChanged += new System.EventHandler(this.ChkOnlyAcknowledgeOnPlayback_CheckedChanged);
            // 
            // chkAcknowledgeOnView
            // 
            this.chkAcknowledgeOnView.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkAcknowledgeOnView.AutoSize = true;
            this.chkAcknowledgeOnView.Location = new System.Drawing.Point(3, 72);
            this.chkAcknowledgeOnView.Name = "chkAcknowledgeOnView";
            this.chkAcknowledgeOnView.Size = new System.Drawing.Size(135, 17);
            this.chkAcknowledgeOnView.TabIndex = 5;
            this.chkAcknowledgeOnView.Text = "_Acknowledge on View";
            this.chkAcknowledgeOnView.UseVisualStyleBackColor = true;
            this.chkAcknowledgeOnView.CheckedChanged += new System.EventHandler(this.ChkAcknowledgeOnView_CheckedChanged);
            // 
            // fraAlarmColumns
            // 
            this.fraAlarmColumns.Controls.Add(this.lvwAlarmColumns);
            this.fraAlarmColumns.Controls.Add(this.gbAlarmColumns);
            this.fraAlarmColumns.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fraAlarmColumns.Location = new System.Drawing.Point(356, 0);
            this.fraAlarmColumns.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.fraAlarmColumns.Name = "fraAlarmColumns";
            this.fraAlarmColumns.Size = new System.Drawing.Size(347, 230);
            this.fraAlarmColumns.TabIndex = 2;
            this.fraAlarmColumns.TabStop = false;
            this.fraAlarmColumns.Text = "_Alarm Column Settings";
            // 
            // lvwAlarmColumns
            // 
            this.lvwAlarmColumns.BackColor = System.Drawing.SystemColors.Window;
            this.lvwAlarmColumns.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lvwAlarmColumns.CheckBoxes = true;
            this.lvwAlarmColumns.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ColDescription});
            this.lvwAlarmColumns.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvwAlarmColumns.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lvwAlarmColumns.FullRowSelect = true;
            this.lvwAlarmColumns.HideSelection = false;
            this.lvwAlarmColumns.Location = new System.Drawing.Point(3, 60);
            this.lvwAlarmColumns.MultiSelect = false;
            this.lvwAlarmColumns.Name = "lvwAlarmColumns";
            this.lvwAlarmColumns.OwnerDraw = true;
            this.lvwAlarmColumns.Size = new System.Drawing.Size(341, 167);
            this.lvwAlarmColumns.TabIndex = 59;
            this.lvwAlarmColumns.UseCompatibleStateImageBehavior = false;
            this.lvwAlarmColumns.View = System.Windows.Forms.View.Details;
            this.lvwAlarmColumns.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.LvwAlarmColumns_ItemCheck);
            this.lvwAlarmColumns.SelectedIndexChanged += new System.EventHandler(this.LvwAlarmColumns_SelectedIndexChanged);
            // 
            // ColDescription
            // 
            this.ColDescription.Text = "_Columns";
            this.ColDescription.Width = 339;
            // 
            // gbAlarmColumns
            // 
            this.gbAlarmColumns.AutoSize = true;
            this.gbAlarmColumns.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gbAlarmColumns.Controls.Add(this.tbrAlarmColumns);
            this.gbAlarmColumns.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbAlarmColumns.Location = new System.Drawing.Point(3, 17);
            this.gbAlarmColumns.Name = "gbAlarmColumns";
            this.gbAlarmColumns.Padding = new System.Windows.Forms.Padding(3, 0, 3, 6);
            this.gbAlarmColumns.Size = new System.Drawing.Size(341, 43);
            this.gbAlarmColumns.TabIndex = 0;
            this.gbAlarmColumns.TabStop = false;
            // 
            // tbrAlarmColumns
            // 
            this.tbrAlarmColumns.ClickThrough = false;
            this.tbrAlarmColumns.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MoveUp,
            this.MoveDown});
            this.tbrAlarmColumns.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.tbrAlarmColumns.Location = new System.Drawing.Point(3, 14);
            this.tbrAlarmColumns.Name = "tbrAlarmColumns";
            this.tbrAlarmColumns.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.tbrAlarmColumns.ShowItemToolTips = false;
            this.tbrAlarmColumns.Size = new System.Drawing.Size(335, 23);
            this.tbrAlarmColumns.TabIndex = 60;
            // 
            // MoveUp
            // 
            this.MoveUp.Image = global::App.Resources.Resources.up_16;
            this.MoveUp.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.MoveUp.Name = "MoveUp";
            this.MoveUp.Size = new System.Drawing.Size(80, 20);
            this.MoveUp.Text = "_Move Up";
            this.MoveUp.Click += new System.EventHandler(this.MoveUp_Click);
            // 
            // MoveDown
            // 
            this.MoveDown.Image = global::App.Resources.Resources.down_16;
            this.MoveDown.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.MoveDown.Name = "MoveDown";
            this.MoveDown.Size = new System.Drawing.Size(96, 20);
            this.MoveDown.Text = "_Move Down";
            this.MoveDown.Click += new System.EventHandler(this.MoveDown_Click);
            // 
            // tableLayoutMain
            // 
            this.tableLayoutMain.AutoSize = true;
            this.tableLayoutMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutMain.ColumnCount = 2;
            this.tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutMain.Controls.Add(this.fraAlarms, 0, 1);
            this.tableLayoutMain.Controls.Add(this.fraAlarmColumns, 1, 0);
            this.tableLayoutMain.Controls.Add(this.fraAlarmFlag, 0, 0);
            this.tableLayoutMain.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutMain.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutMain.Name = "tableLayoutMain";
            this.tableLayoutMain.RowCount = 2;
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutMain.Size = new System.Drawing.Size(706, 401);
            this.tableLayoutMain.TabIndex = 3;
            // 
            // VPOSAlarmCategoryUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutMain);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "VPOSAlarmCategoryUI";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.Size = new System.Drawing.Size(712, 443);
            this.fraAlarmFlag.ResumeLayout(false);
            this.fraAlarmFlag.PerformLayout();
            this.cb.ResumeLayout(false);
            this.cb.PerformLayout();
            this.tbrAlarmFlag.ResumeLayout(false);
            this.tbrAlarmFlag.PerformLayout();
            this.fraAlarms.ResumeLayout(false);
            this.fraAlarms.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udClearAlertsOlderThan)).EndInit();
            this.fraAlarmColumns.ResumeLayout(false);
            this.fraAlarmColumns.PerformLayout();
            this.gbAlarmColumns.ResumeLayout(false);
            this.gbAlarmColumns.PerformLayout();
            this.tbrAlarmColumns.ResumeLayout(false);
            this.tbrAlarmColumns.PerformLayout();
            this.tableLayoutMain.ResumeLayout(false);
            this.tableLayoutMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Collections.Generic.List<VPOSAlarmFlag> alarmFlags = new System.Collections.Generic.List<VPOSAlarmFlag>();

        private CVPOSSettings m_oSettings;
        private System.Windows.Forms.GroupBox fraAlarmFlag;
        private System.Windows.Forms.GroupBox cb;
        private System.Windows.Forms.GroupBox fraAlarms;
        public Vigil.Gui.Ctrl.VigilToolStrip tbrAlarmFlag;
        private System.Windows.Forms.ToolStripButton Add;
        private System.Windows.Forms.ToolStripButton Edit;
        private System.Windows.Forms.ToolStripButton Delete;
        public Vigil.Gui.Controls.VigilListView lvwAlarmFlag;
        private System.Windows.Forms.ColumnHeader FlagNameColumn;
        private System.Windows.Forms.ColumnHeader ColorColumn;
        public System.Windows.Forms.ImageList ilsAddEditDeleteEnabled;
        private System.Windows.Forms.CheckBox chkClearAlertsOlderThan;
        private System.Windows.Forms.CheckBox chkAllowClearAcknowledged;
        private System.Windows.Forms.CheckBox chkAcknowledgeOnView;
        private System.Windows.Forms.CheckBox chkOnlyAcknowledgeOnPlayback;
        private System.Windows.Forms.CheckBox chkAlarmFlagNotes;
        private System.Windows.Forms.CheckBox chkAllowAcknowledgeAll;
        public System.Windows.Forms.Label lblDays;
        private Vigil.Gui.Ctrl.VigilNumericUpDown udClearAlertsOlderThan;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.GroupBox fraAlarmColumns;
        public Vigil.Gui.Controls.VigilListView lvwAlarmColumns;
        private System.Windows.Forms.ColumnHeader ColDescription;
        private System.Windows.Forms.GroupBox gbAlarmColumns;
        public Vigil.Gui.Ctrl.VigilToolStrip tbrAlarmColumns;
        private System.Windows.Forms.ToolStripButton MoveUp;
        private System.Windows.Forms.ToolStripButton MoveDown;
        private System.Windows.Forms.TableLayoutPanel tableLayoutMain;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.ColumnHeader EmailEnabledColumn;
    }
}
