namespace VIGILClient.UserUsage;

internal partial class frmUsagePerformanceSettings
{
    private System.ComponentModel.IContainer components;
    public System.Windows.Forms.PictureBox picGreen2;
    public System.Windows.Forms.ImageList imgList;
    public System.Windows.Forms.Button cmdCancel;
    public System.Windows.Forms.Button cmdOK;
    private System.Windows.Forms.GroupBox fraPerformanceCriteria;
    private Vigil.Gui.Controls.VigilListView lvwCriteria;
    private System.Windows.Forms.GroupBox fraIdleTime;
    private System.Windows.Forms.GroupBox fraEdit;
    private System.Windows.Forms.GroupBox fraUsers;
    private System.Windows.Forms.GroupBox fraThresholds;
    private System.Windows.Forms.Label lblSeconds;
    private Vigil.Gui.Ctrl.VigilTextBox txtDwell;
    private System.Windows.Forms.Label lblWaite;
    private System.Windows.Forms.RadioButton optGroup;
    private System.Windows.Forms.RadioButton optAll;
    private System.Windows.Forms.RadioButton optUser;
    private System.Windows.Forms.CheckBox chkEnabled;
    private System.Windows.Forms.WebBrowser wbHelp;
    private System.Windows.Forms.Label lblGreenThreshold;
    private System.Windows.Forms.Label lblYellowThreshold;
    private System.Windows.Forms.CheckBox chkRedGreenOnlyToggle;
    private Vigil.Gui.Ctrl.VigilToolStrip tbEdit;
    private System.Windows.Forms.ToolStripButton toolStripbtnEdit;
    private System.Windows.Forms.PictureBox picYellow;
    private System.Windows.Forms.PictureBox picGreen;
    private System.Windows.Forms.SplitContainer spRed;
    private System.Windows.Forms.SplitContainer spYellowGreen;
    private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
    private System.Windows.Forms.CheckBox chkShowMonthlyPerformance;
    private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
    private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel4;
    private System.Windows.Forms.TableLayoutPanel tableLayoutCriteria;
    private System.Windows.Forms.TableLayoutPanel tableLayoutMain;
    private Vigil.Gui.Ctrl.VigilComboBox cboUserOrGroup;

    [System.Diagnostics.DebuggerStepThrough]
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmUsagePerformanceSettings));
        this.picGreen2 = new System.Windows.Forms.PictureBox();
        this.imgList = new System.Windows.Forms.ImageList(this.components);
        this.cmdCancel = new System.Windows.Forms.Button();
        this.cmdOK = new System.Windows.Forms.Button();
        this.fraPerformanceCriteria = new System.Windows.Forms.GroupBox();
        this.tableLayoutCriteria = new System.Windows.Forms.TableLayoutPanel();
        this.lvwCriteria = new Vigil.Gui.Controls.VigilListView();
        this.fraUsers = new System.Windows.Forms.GroupBox();
        this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
        this.optUser = new System.Windows.Forms.RadioButton();
        this.optGroup = new System.Windows.Forms.RadioButton();
        this.optAll = new System.Windows.Forms.RadioButton();
        this.cboUserOrGroup = new Vigil.Gui.Ctrl.VigilComboBox();
        this.fraIdleTime = new System.Windows.Forms.GroupBox();
        this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
        this.lblWaite = new System.Windows.Forms.Label();
        this.txtDwell = new Vigil.Gui.Ctrl.VigilTextBox();
        this.lblSeconds = new System.Windows.Forms.Label();
        this.fraEdit = new System.Windows.Forms.GroupBox();
        this.tbEdit = new Vigil.Gui.Ctrl.VigilToolStrip();
        this.toolStripbtnEdit = new System.Windows.Forms.ToolStripButton();
        this.fraThresholds = new System.Windows.Forms.GroupBox();
        this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
        this.chkShowMonthlyPerformance = new System.Windows.Forms.CheckBox();
        this.flowLayoutPanel4 = new System.Windows.Forms.FlowLayoutPanel();
        this.lblYellowThreshold = new System.Windows.Forms.Label();
        this.lblGreenThreshold = new System.Windows.Forms.Label();
        this.spRed = new System.Windows.Forms.SplitContainer();
        this.spYellowGreen = new System.Windows.Forms.SplitContainer();
        this.chkRedGreenOnlyToggle = new System.Windows.Forms.CheckBox();
        this.chkEnabled = new System.Windows.Forms.CheckBox();
        this.picYellow = new System.Windows.Forms.PictureBox();
        this.picGreen = new System.Windows.Forms.PictureBox();
        this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
        this.tableLayoutMain = new System.Windows.Forms.TableLayoutPanel();
        this.wbHelp = new System.Windows.Forms.WebBrowser();
        ((System.ComponentModel.ISupportInitialize)this.picGreen2).BeginInit();
        this.fraPerformanceCriteria.SuspendLayout();
        this.tableLayoutCriteria.SuspendLayout();
        this.fraUsers.SuspendLayout();
        this.flowLayoutPanel1.SuspendLayout();
        this.fraIdleTime.SuspendLayout();
        this.flowLayoutPanel3.SuspendLayout();
        this.fraEdit.SuspendLayout();
        this.tbEdit.SuspendLayout();
        this.fraThresholds.SuspendLayout();
        this.tableLayoutPanel1.SuspendLayout();
        this.flowLayoutPanel4.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)this.spRed).BeginInit();
        this.spRed.Panel2.SuspendLayout();
        this.spRed.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)this.spYellowGreen).BeginInit();
        this.spYellowGreen.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)this.picYellow).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.picGreen).BeginInit();
        this.flowLayoutPanel2.SuspendLayout();
        this.tableLayoutMain.SuspendLayout();
        this.SuspendLayout();
        // 
        // picGreen2
        // 
        this.picGreen2.BackColor = System.Drawing.Color.Lime;
        this.picGreen2.Cursor = System.Windows.Forms.Cursors.Default;
        this.picGreen2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
        this.picGreen2.Location = new System.Drawing.Point(90, 3);
        this.picGreen2.Name = "picGreen2";
        this.picGreen2.Size = new System.Drawing.Size(98, 38);
        this.picGreen2.TabIndex = 10;
        this.picGreen2.TabStop = false;
        // 
        // imgList
        // 
        this.imgList.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("imgList.ImageStream");
        this.imgList.TransparentColor = System.Drawing.Color.Silver;
        this.imgList.Images.SetKeyName(0, "");
        // 
        // cmdCancel
        // 
        this.cmdCancel.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.cmdCancel.AutoSize = true;
        this.cmdCancel.BackColor = System.Drawing.SystemColors.Control;
        this.cmdCancel.CausesValidation = false;
        this.cmdCancel.Cursor = System.Windows.Forms.Cursors.Default;
        this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.cmdCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
        this.cmdCancel.ForeColor = System.Drawing.SystemColors.ControlText;
        this.cmdCancel.Location = new System.Drawing.Point(788, 3);
        this.cmdCancel.Name = "cmdCancel";
        this.cmdCancel.RightToLeft = System.Windows.Forms.RightToLeft.No;
        this.cmdCancel.Size = new System.Drawing.Size(84, 26);
        this.cmdCancel.TabIndex = 1;
        this.cmdCancel.Text = "_Cancel";
        this.cmdCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.cmdCancel.UseVisualStyleBackColor = false;
        this.cmdCancel.Click += new System.EventHandler(this.CmdCancel_Click);
        // 
        // cmdOK
        // 
        this.cmdOK.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.cmdOK.AutoSize = true;
        this.cmdOK.BackColor = System.Drawing.SystemColors.Control;
        this.cmdOK.Cursor = System.Windows.Forms.Cursors.Default;
        this.cmdOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
        this.cmdOK.ForeColor = System.Drawing.SystemColors.ControlText;
        this.cmdOK.Location = new System.Drawing.Point(698, 3);
        this.cmdOK.Name = "cmdOK";
        this.cmdOK.RightToLeft = System.Windows.Forms.RightToLeft.No;
        this.cmdOK.Size = new System.Drawing.Size(84, 26);
        this.cmdOK.TabIndex = 0;
        this.cmdOK.Text = "_&Close";
        this.cmdOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.cmdOK.UseVisualStyleBackColor = false;
        this.cmdOK.Click += new System.EventHandler(this.CmdOK_Click);
        // 
        // fraPerformanceCriteria
        // 
        this.fraPerformanceCriteria.AutoSize = true;
        this.fraPerformanceCriteria.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.fraPerformanceCriteria.Controls.Add(this.tableLayoutCriteria);
        this.fraPerformanceCriteria.Dock = System.Windows.Forms.DockStyle.Fill;
        this.fraPerformanceCriteria.Enabled = false;
        this.fraPerformanceCriteria.Location = new System.Drawing.Point(3, 30);
        this.fraPerformanceCriteria.MinimumSize = new System.Drawing.Size(520, 0);
        this.fraPerformanceCriteria.Name = "fraPerformanceCriteria";
        this.fraPerformanceCriteria.Size = new System.Drawing.Size(546, 325);
        this.fraPerformanceCriteria.TabIndex = 3;
        this.fraPerformanceCriteria.TabStop = false;
        this.fraPerformanceCriteria.Text = "_Performance Criteria";
        // 
        // tableLayoutCriteria
        // 
        this.tableLayoutCriteria.ColumnCount = 2;
        this.tableLayoutCriteria.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
        this.tableLayoutCriteria.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
        this.tableLayoutCriteria.Controls.Add(this.lvwCriteria, 0, 2);
        this.tableLayoutCriteria.Controls.Add(this.fraUsers, 0, 0);
        this.tableLayoutCriteria.Controls.Add(this.fraIdleTime, 1, 1);
        this.tableLayoutCriteria.Controls.Add(this.fraEdit, 0, 1);
        this.tableLayoutCriteria.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tableLayoutCriteria.Location = new System.Drawing.Point(3, 20);
        this.tableLayoutCriteria.Name = "tableLayoutCriteria";
        this.tableLayoutCriteria.RowCount = 3;
        this.tableLayoutCriteria.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutCriteria.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutCriteria.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.tableLayoutCriteria.Size = new System.Drawing.Size(540, 302);
        this.tableLayoutCriteria.TabIndex = 7;
        // 
        // lvwCriteria
        // 
        this.lvwCriteria.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.lvwCriteria.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.lvwCriteria.CheckBoxes = true;
        this.tableLayoutCriteria.SetColumnSpan(this.lvwCriteria, 2);
        this.lvwCriteria.FullRowSelect = true;
        this.lvwCriteria.GridLines = true;
        this.lvwCriteria.HideSelection = false;
        this.lvwCriteria.Location = new System.Drawing.Point(3, 120);
        this.lvwCriteria.Name = "lvwCriteria";
        this.lvwCriteria.OwnerDraw = true;
        this.lvwCriteria.Size = new System.Drawing.Size(534, 179);
        this.lvwCriteria.TabIndex = 3;
        this.lvwCriteria.UseCompatibleStateImageBehavior = false;
        this.lvwCriteria.View = System.Windows.Forms.View.Details;
        this.lvwCriteria.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.LvwCriteria_ItemChecked);
        // 
        // fraUsers
        // 
        this.fraUsers.AutoSize = true;
        this.fraUsers.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.tableLayoutCriteria.SetColumnSpan(this.fraUsers, 2);
        this.fraUsers.Controls.Add(this.flowLayoutPanel1);
        this.fraUsers.Dock = System.Windows.Forms.DockStyle.Fill;
        this.fraUsers.Location = new System.Drawing.Point(3, 3);
        this.fraUsers.Name = "fraUsers";
        this.fraUsers.Size = new System.Drawing.Size(534, 52);
        this.fraUsers.TabIndex = 0;
        this.fraUsers.TabStop = false;
        this.fraUsers.Text = "Users";
        // 
        // flowLayoutPanel1
        // 
        this.flowLayoutPanel1.AutoSize = true;
        this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.flowLayoutPanel1.Controls.Add(this.optUser);
        this.flowLayoutPanel1.Controls.Add(this.optGroup);
        this.flowLayoutPanel1.Controls.Add(this.optAll);
        this.flowLayoutPanel1.Controls.Add(this.cboUserOrGroup);
        this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 20);
        this.flowLayoutPanel1.Name = "flowLayoutPanel1";
        this.flowLayoutPanel1.Size = new System.Drawing.Size(528, 29);
        this.flowLayoutPanel1.TabIndex = 4;
        this.flowLayoutPanel1.WrapContents = false;
        // 
        // optUser
        // 
        this.optUser.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.optUser.AutoSize = true;
        this.optUser.Location = new System.Drawing.Point(3, 4);
        this.optUser.Name = "optUser";
        this.optUser.Size = new System.Drawing.Size(125, 21);
        this.optUser.TabIndex = 0;
        this.optUser.TabStop = true;
        this.optUser.Text = "_Individual User";
        this.optUser.TextAlign = System.Drawing.ContentAlignment.TopLeft;
        this.optUser.UseVisualStyleBackColor = true;
        this.optUser.CheckedChanged += new System.EventHandler(this.OptUser_CheckedChanged);
        // 
        // optGroup
        // 
        this.optGroup.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.optGroup.AutoSize = true;
        this.optGroup.Location = new System.Drawing.Point(134, 4);
        this.optGroup.Name = "optGroup";
        this.optGroup.Size = new System.Drawing.Size(106, 21);
        this.optGroup.TabIndex = 1;
        this.optGroup.TabStop = true;
        this.optGroup.Text = "_User Group";
        this.optGroup.TextAlign = System.Drawing.ContentAlignment.TopLeft;
        this.optGroup.UseVisualStyleBackColor = true;
        this.optGroup.CheckedChanged += new System.EventHandler(this.OptGroup_CheckedChanged);
        // 
        // optAll
        // 
        this.optAll.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.optAll.AutoSize = true;
        this.optAll.Location = new System.Drawing.Point(246, 4);
        this.optAll.Name = "optAll";
        this.optAll.Size = new System.Drawing.Size(86, 21);
        this.optAll.TabIndex = 2;
        this.optAll.TabStop = true;
        this.optAll.Text = "_All Users";
        this.optAll.TextAlign = System.Drawing.ContentAlignment.TopLeft;
        this.optAll.UseVisualStyleBackColor = true;
        this.optAll.CheckedChanged += new System.EventHandler(this.OptAll_CheckedChanged);
        // 
        // cboUserOrGroup
        // 
        this.cboUserOrGroup.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.cboUserOrGroup.BackColor = System.Drawing.SystemColors.Window;
        this.cboUserOrGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cboUserOrGroup.ForeColor = System.Drawing.SystemColors.WindowText;
        this.cboUserOrGroup.FormattingEnabled = true;
        this.cboUserOrGroup.Location = new System.Drawing.Point(338, 1);
        this.cboUserOrGroup.Margin = new System.Windows.Forms.Padding(3, 1, 3, 3);
        this.cboUserOrGroup.Name = "cboUserOrGroup";
        this.cboUserOrGroup.Size = new System.Drawing.Size(121, 25);
        this.cboUserOrGroup.Sorted = true;
        this.cboUserOrGroup.TabIndex = 3;
        this.cboUserOrGroup.SelectedIndexChanged += new System.EventHandler(this.CboUserOrGroup_SelectedIndexChanged);
        // 
        // fraIdleTime
        // 
        this.fraIdleTime.AutoSize = true;
        this.fraIdleTime.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.fraIdleTime.Controls.Add(this.flowLayoutPanel3);
        this.fraIdleTime.Dock = System.Windows.Forms.DockStyle.Fill;
        this.fraIdleTime.Location = new System.Drawing.Point(273, 61);
        this.fraIdleTime.Name = "fraIdleTime";
        this.fraIdleTime.Size = new System.Drawing.Size(264, 53);
        this.fraIdleTime.TabIndex = 2;
        this.fraIdleTime.TabStop = false;
        this.fraIdleTime.Text = "_IdleTime";
        // 
        // flowLayoutPanel3
        // 
        this.flowLayoutPanel3.AutoSize = true;
        this.flowLayoutPanel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.flowLayoutPanel3.Controls.Add(this.lblWaite);
        this.flowLayoutPanel3.Controls.Add(this.txtDwell);
        this.flowLayoutPanel3.Controls.Add(this.lblSeconds);
        this.flowLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
        this.flowLayoutPanel3.Location = new System.Drawing.Point(3, 20);
        this.flowLayoutPanel3.Name = "flowLayoutPanel3";
        this.flowLayoutPanel3.Size = new System.Drawing.Size(258, 30);
        this.flowLayoutPanel3.TabIndex = 7;
        this.flowLayoutPanel3.WrapContents = false;
        // 
        // lblWaite
        // 
        this.lblWaite.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.lblWaite.AutoSize = true;
        this.lblWaite.Location = new System.Drawing.Point(3, 6);
        this.lblWaite.Name = "lblWaite";
        this.lblWaite.Size = new System.Drawing.Size(51, 17);
        this.lblWaite.TabIndex = 0;
        this.lblWaite.Text = "_Waite";
        // 
        // txtDwell
        // 
        this.txtDwell.AcceptOnlyNumber = true;
        this.txtDwell.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.txtDwell.AutoSelectAll = false;
        this.txtDwell.Location = new System.Drawing.Point(60, 3);
        this.txtDwell.MaxLength = 5;
        this.txtDwell.Name = "txtDwell";
        this.txtDwell.Size = new System.Drawing.Size(100, 24);
        this.txtDwell.TabIndex = 0;
        this.txtDwell.Text = "0";
        // 
        // lblSeconds
        // 
        this.lblSeconds.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.lblSeconds.AutoSize = true;
        this.lblSeconds.Location = new System.Drawing.Point(166, 6);
        this.lblSeconds.Name = "lblSeconds";
        this.lblSeconds.Size = new System.Drawing.Size(68, 17);
        this.lblSeconds.TabIndex = 2;
        this.lblSeconds.Text = "_Seconds";
        // 
        // fraEdit
        // 
        this.fraEdit.AutoSize = true;
        this.fraEdit.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.fraEdit.Controls.Add(this.tbEdit);
        this.fraEdit.Dock = System.Windows.Forms.DockStyle.Fill;
        this.fraEdit.Location = new System.Drawing.Point(3, 61);
        this.fraEdit.Name = "fraEdit";
        this.fraEdit.Size = new System.Drawing.Size(264, 53);
        this.fraEdit.TabIndex = 1;
        this.fraEdit.TabStop = false;
        // 
        // tbEdit
        // 
        this.tbEdit.ClickThrough = false;
        this.tbEdit.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
        this.tbEdit.ImageScalingSize = new System.Drawing.Size(20, 20);
        this.tbEdit.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.toolStripbtnEdit });
        this.tbEdit.Location = new System.Drawing.Point(3, 20);
        this.tbEdit.Name = "tbEdit";
        this.tbEdit.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
        this.tbEdit.Size = new System.Drawing.Size(258, 27);
        this.tbEdit.TabIndex = 4;
        this.tbEdit.Text = "toolStrip1";
        // 
        // toolStripbtnEdit
        // 
        this.toolStripbtnEdit.AutoToolTip = false;
        this.toolStripbtnEdit.Image = App.Resources.Resources.edit_16;
        this.toolStripbtnEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.toolStripbtnEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.toolStripbtnEdit.Name = "toolStripbtnEdit";
        this.toolStripbtnEdit.Size = new System.Drawing.Size(59, 24);
        this.toolStripbtnEdit.Text = "Edit";
        this.toolStripbtnEdit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.toolStripbtnEdit.Click += new System.EventHandler(this.ToolStripbtnEdit_Click);
        // 
        // fraThresholds
        // 
        this.fraThresholds.AutoSize = true;
        this.fraThresholds.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.fraThresholds.Controls.Add(this.tableLayoutPanel1);
        this.fraThresholds.Dock = System.Windows.Forms.DockStyle.Fill;
        this.fraThresholds.Enabled = false;
        this.fraThresholds.Location = new System.Drawing.Point(3, 361);
        this.fraThresholds.Name = "fraThresholds";
        this.fraThresholds.Size = new System.Drawing.Size(546, 108);
        this.fraThresholds.TabIndex = 4;
        this.fraThresholds.TabStop = false;
        this.fraThresholds.Text = "_Performance Thresholds";
        // 
        // tableLayoutPanel1
        // 
        this.tableLayoutPanel1.AutoSize = true;
        this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.tableLayoutPanel1.ColumnCount = 2;
        this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.tableLayoutPanel1.Controls.Add(this.chkShowMonthlyPerformance, 0, 2);
        this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel4, 0, 1);
        this.tableLayoutPanel1.Controls.Add(this.spRed, 0, 0);
        this.tableLayoutPanel1.Controls.Add(this.chkRedGreenOnlyToggle, 1, 0);
        this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 20);
        this.tableLayoutPanel1.Name = "tableLayoutPanel1";
        this.tableLayoutPanel1.RowCount = 3;
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.tableLayoutPanel1.Size = new System.Drawing.Size(540, 85);
        this.tableLayoutPanel1.TabIndex = 7;
        // 
        // chkShowMonthlyPerformance
        // 
        this.chkShowMonthlyPerformance.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.chkShowMonthlyPerformance.AutoSize = true;
        this.tableLayoutPanel1.SetColumnSpan(this.chkShowMonthlyPerformance, 2);
        this.chkShowMonthlyPerformance.Location = new System.Drawing.Point(3, 61);
        this.chkShowMonthlyPerformance.Name = "chkShowMonthlyPerformance";
        this.chkShowMonthlyPerformance.Size = new System.Drawing.Size(365, 21);
        this.chkShowMonthlyPerformance.TabIndex = 1;
        this.chkShowMonthlyPerformance.Text = "_Show Monthly Performance in the Performance Meter";
        this.chkShowMonthlyPerformance.UseVisualStyleBackColor = true;
        // 
        // flowLayoutPanel4
        // 
        this.flowLayoutPanel4.AutoSize = true;
        this.flowLayoutPanel4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.tableLayoutPanel1.SetColumnSpan(this.flowLayoutPanel4, 2);
        this.flowLayoutPanel4.Controls.Add(this.lblYellowThreshold);
        this.flowLayoutPanel4.Controls.Add(this.lblGreenThreshold);
        this.flowLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
        this.flowLayoutPanel4.Location = new System.Drawing.Point(3, 38);
        this.flowLayoutPanel4.Name = "flowLayoutPanel4";
        this.flowLayoutPanel4.Size = new System.Drawing.Size(534, 17);
        this.flowLayoutPanel4.TabIndex = 8;
        this.flowLayoutPanel4.WrapContents = false;
        // 
        // lblYellowThreshold
        // 
        this.lblYellowThreshold.AutoSize = true;
        this.lblYellowThreshold.Location = new System.Drawing.Point(3, 0);
        this.lblYellowThreshold.Name = "lblYellowThreshold";
        this.lblYellowThreshold.Size = new System.Drawing.Size(63, 17);
        this.lblYellowThreshold.TabIndex = 0;
        this.lblYellowThreshold.Text = "Yellow %";
        // 
        // lblGreenThreshold
        // 
        this.lblGreenThreshold.AutoSize = true;
        this.lblGreenThreshold.Location = new System.Drawing.Point(72, 0);
        this.lblGreenThreshold.Name = "lblGreenThreshold";
        this.lblGreenThreshold.Size = new System.Drawing.Size(62, 17);
        this.lblGreenThreshold.TabIndex = 1;
        this.lblGreenThreshold.Text = "Green %";
        // 
        // spRed
        // 
        this.spRed.Dock = System.Windows.Forms.DockStyle.Fill;
        this.spRed.Location = new System.Drawing.Point(3, 3);
        this.spRed.Name = "spRed";
        this.spRed.Panel1.BackColor = System.Drawing.Color.Red;
        this.spRed.Panel1MinSize = 0;
        this.spRed.Panel2.Controls.Add(this.spYellowGreen);
        this.spRed.Panel2MinSize = 0;
        this.spRed.Size = new System.Drawing.Size(393, 29);
        this.spRed.SplitterDistance = 58;
        this.spRed.SplitterWidth = 1;
        this.spRed.TabIndex = 4;
        this.spRed.SplitterMoving += new System.Windows.Forms.SplitterCancelEventHandler(this.SpRed_SplitterMoving);
        this.spRed.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.SpRed_SplitterMoved);
        // 
        // spYellowGreen
        // 
        this.spYellowGreen.Dock = System.Windows.Forms.DockStyle.Fill;
        this.spYellowGreen.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
        this.spYellowGreen.Location = new System.Drawing.Point(0, 0);
        this.spYellowGreen.Name = "spYellowGreen";
        this.spYellowGreen.Panel1.BackColor = System.Drawing.Color.Yellow;
        this.spYellowGreen.Panel1MinSize = 0;
        this.spYellowGreen.Panel2.BackColor = System.Drawing.Color.Lime;
        this.spYellowGreen.Panel2MinSize = 0;
        this.spYellowGreen.Size = new System.Drawing.Size(334, 29);
        this.spYellowGreen.SplitterDistance = 91;
        this.spYellowGreen.SplitterWidth = 1;
        this.spYellowGreen.TabIndex = 0;
        this.spYellowGreen.SplitterMoving += new System.Windows.Forms.SplitterCancelEventHandler(this.SpYellowGreen_SplitterMoving);
        // 
        // chkRedGreenOnlyToggle
        // 
        this.chkRedGreenOnlyToggle.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.chkRedGreenOnlyToggle.AutoSize = true;
        this.chkRedGreenOnlyToggle.Location = new System.Drawing.Point(402, 7);
        this.chkRedGreenOnlyToggle.Name = "chkRedGreenOnlyToggle";
        this.chkRedGreenOnlyToggle.Size = new System.Drawing.Size(135, 21);
        this.chkRedGreenOnlyToggle.TabIndex = 0;
        this.chkRedGreenOnlyToggle.Text = "Red / Green Only";
        this.chkRedGreenOnlyToggle.UseVisualStyleBackColor = true;
        this.chkRedGreenOnlyToggle.CheckedChanged += new System.EventHandler(this.ChkRedGreenOnlyToggle_CheckedChanged);
        // 
        // chkEnabled
        // 
        this.chkEnabled.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.chkEnabled.AutoSize = true;
        this.chkEnabled.Location = new System.Drawing.Point(3, 3);
        this.chkEnabled.Name = "chkEnabled";
        this.chkEnabled.Size = new System.Drawing.Size(152, 21);
        this.chkEnabled.TabIndex = 2;
        this.chkEnabled.Text = "_User Audit Enabled";
        this.chkEnabled.UseVisualStyleBackColor = true;
        this.chkEnabled.CheckedChanged += new System.EventHandler(this.ChkEnabled_CheckedChanged);
        // 
        // picYellow
        // 
        this.picYellow.BackColor = System.Drawing.Color.Yellow;
        this.picYellow.Location = new System.Drawing.Point(585, 180);
        this.picYellow.Name = "picYellow";
        this.picYellow.Size = new System.Drawing.Size(100, 33);
        this.picYellow.TabIndex = 7;
        this.picYellow.TabStop = false;
        // 
        // picGreen
        // 
        this.picGreen.BackColor = System.Drawing.Color.Lime;
        this.picGreen.Location = new System.Drawing.Point(691, 180);
        this.picGreen.Name = "picGreen";
        this.picGreen.Size = new System.Drawing.Size(100, 33);
        this.picGreen.TabIndex = 8;
        this.picGreen.TabStop = false;
        // 
        // flowLayoutPanel2
        // 
        this.flowLayoutPanel2.AutoSize = true;
        this.flowLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.tableLayoutMain.SetColumnSpan(this.flowLayoutPanel2, 2);
        this.flowLayoutPanel2.Controls.Add(this.cmdCancel);
        this.flowLayoutPanel2.Controls.Add(this.cmdOK);
        this.flowLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
        this.flowLayoutPanel2.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
        this.flowLayoutPanel2.Location = new System.Drawing.Point(3, 475);
        this.flowLayoutPanel2.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
        this.flowLayoutPanel2.Name = "flowLayoutPanel2";
        this.flowLayoutPanel2.Size = new System.Drawing.Size(875, 32);
        this.flowLayoutPanel2.TabIndex = 6;
        this.flowLayoutPanel2.WrapContents = false;
        // 
        // tableLayoutMain
        // 
        this.tableLayoutMain.ColumnCount = 2;
        this.tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.tableLayoutMain.Controls.Add(this.chkEnabled, 0, 0);
        this.tableLayoutMain.Controls.Add(this.wbHelp, 1, 0);
        this.tableLayoutMain.Controls.Add(this.flowLayoutPanel2, 0, 3);
        this.tableLayoutMain.Controls.Add(this.fraPerformanceCriteria, 0, 1);
        this.tableLayoutMain.Controls.Add(this.fraThresholds, 0, 2);
        this.tableLayoutMain.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tableLayoutMain.Location = new System.Drawing.Point(8, 8);
        this.tableLayoutMain.Name = "tableLayoutMain";
        this.tableLayoutMain.RowCount = 4;
        this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutMain.Size = new System.Drawing.Size(878, 510);
        this.tableLayoutMain.TabIndex = 7;
        // 
        // wbHelp
        // 
        this.wbHelp.Dock = System.Windows.Forms.DockStyle.Fill;
        this.wbHelp.IsWebBrowserContextMenuEnabled = false;
        this.wbHelp.Location = new System.Drawing.Point(555, 3);
        this.wbHelp.MinimumSize = new System.Drawing.Size(20, 20);
        this.wbHelp.Name = "wbHelp";
        this.tableLayoutMain.SetRowSpan(this.wbHelp, 3);
        this.wbHelp.Size = new System.Drawing.Size(320, 466);
        this.wbHelp.TabIndex = 5;
        this.wbHelp.Navigated += new System.Windows.Forms.WebBrowserNavigatedEventHandler(this.WbHelp_Navigated);
        // 
        // frmUsagePerformanceSettings
        // 
        this.AcceptButton = this.cmdOK;
        this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.AutoSize = true;
        this.BackColor = System.Drawing.SystemColors.Control;
        this.CancelButton = this.cmdCancel;
        this.ClientSize = new System.Drawing.Size(894, 526);
        this.Controls.Add(this.tableLayoutMain);
        this.Cursor = System.Windows.Forms.Cursors.Default;
        this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
        this.Location = new System.Drawing.Point(3, 29);
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "frmUsagePerformanceSettings";
        this.Padding = new System.Windows.Forms.Padding(8);
        this.RightToLeft = System.Windows.Forms.RightToLeft.No;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "_User Performance Criteria";
        this.Load += new System.EventHandler(this.FrmUsagePerformanceSettings_Load);
        ((System.ComponentModel.ISupportInitialize)this.picGreen2).EndInit();
        this.fraPerformanceCriteria.ResumeLayout(false);
        this.tableLayoutCriteria.ResumeLayout(false);
        this.tableLayoutCriteria.PerformLayout();
        this.fraUsers.ResumeLayout(false);
        this.fraUsers.PerformLayout();
        this.flowLayoutPanel1.ResumeLayout(false);
        this.flowLayoutPanel1.PerformLayout();
        this.fraIdleTime.ResumeLayout(false);
        this.fraIdleTime.PerformLayout();
        this.flowLayoutPanel3.ResumeLayout(false);
        this.flowLayoutPanel3.PerformLayout();
        this.fraEdit.ResumeLayout(false);
        this.fraEdit.PerformLayout();
        this.tbEdit.ResumeLayout(false);
        this.tbEdit.PerformLayout();
        this.fraThresholds.ResumeLayout(false);
        this.fraThresholds.PerformLayout();
        this.tableLayoutPanel1.ResumeLayout(false);
        this.tableLayoutPanel1.PerformLayout();
        this.flowLayoutPanel4.ResumeLayout(false);
        this.flowLayoutPanel4.PerformLayout();
        this.spRed.Panel2.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)this.spRed).EndInit();
        this.spRed.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)this.spYellowGreen).EndInit();
        this.spYellowGreen.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)this.picYellow).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.picGreen).EndInit();
        this.flowLayoutPanel2.ResumeLayout(false);
        this.flowLayoutPanel2.PerformLayout();
        this.tableLayoutMain.ResumeLayout(false);
        this.tableLayoutMain.PerformLayout();
        this.ResumeLayout(false);
    }
}
