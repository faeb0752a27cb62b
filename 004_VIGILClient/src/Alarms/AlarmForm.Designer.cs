using System.Windows.Forms;

namespace VIGILClient.Alarms
{
    partial class AlarmForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer? components;
        private TableLayoutPanel layoutPanelAlarms;
        private TableLayoutPanel layoutPanelSuppressedAlarms;

        private System.Windows.Forms.Panel cfAlarms;
        private System.Windows.Forms.SplitContainer splitContainer;
        private AlarmGrid dataGridAlarms;
        public System.Windows.Forms.Timer tmrAutoAck;
        private AlarmGrid dataGridSuppressedAlarms;
        private System.Windows.Forms.Timer tmrFlashSuppressedAlarms;
        private System.Windows.Forms.Timer tmrCleanupSuppressions;
        private ContextMenuStrip contextMenuAlarm;
        private ContextMenuStrip contextMenuSuppressedAlarm;
        public System.Windows.Forms.Timer tmrBeepTimer;
        private Label lblAlarms;

        private TableLayoutPanel cfSuppressedAlarms;
        private Panel pnlSuppressedAlarms;
        private Label lblSuppressedAlarms;
        private Button btnCollapse;
        private ImageList ilsCollapse;
        private GroupBox groupBox1;
        private Vigil.Gui.Ctrl.VigilToolStrip tbrSuppressedAlarms;
        private ToolStripButton addSuppressedAlarm;
        private ToolStripButton editSupressedAlarm;
        private ToolStripButton deleteSuppressedAlarm;
        private ToolStripButton deleteAllSuppressedAlarm;
        private GroupBox groupBox2;
        private Vigil.Gui.Ctrl.VigilToolStrip tbrAlarm;
        private ToolStripButton search;
        private ToolStripButton acknowledge;
        private ToolStripButton acknowledgeAll;
        private ToolStripSeparator separator1;
        private ToolStripButton clearSelected;
        private ToolStripButton clearAll;
        private ToolStripButton suppress;
        private ToolStripSeparator separator2;
        private ToolStripButton live;
        private ToolStripButton playback;
        public System.Windows.Forms.Timer timerBinding;
        private Panel panel1;
        private ToolStripSeparator notesSep;
        private ToolStripButton notes;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton prevAlarm;
        private ToolStripButton nextAlarm;
        private System.Windows.Forms.Timer tmrDeferredPlayFootageAutoLive;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (!IsDisposed)
            {
                if (disposing && (components != null))
                {
                    components.Dispose();
                    if (tbrSuppressedAlarms != null)
                    {
                        tbrSuppressedAlarms.Dispose();
                        tbrSuppressedAlarms = null;
                    }
                    if (tbrAlarm != null)
                    {
                        tbrAlarm.Dispose();
                        tbrAlarm = null;
                    }
                    if (dataGridSuppressedAlarms != null)
                    {
                        dataGridSuppressedAlarms.GridSelectionChanged -= DataGridSuppressedAlarms_GridSelectionChanged;
                        dataGridSuppressedAlarms.CellRightButtonClick -= DataGridSuppressedAlarms_CellRightButtonClick;
                        dataGridSuppressedAlarms.CellDoubleClick -= DataGridSuppressedAlarms_CellDoubleClick;
                        dataGridSuppressedAlarms.Dispose();
                        dataGridSuppressedAlarms = null;
                    }
                    if (dataGridAlarms != null)
                    {
                        dataGridAlarms.Dispose();
                        dataGridAlarms = null;
                    }
                }
                if (dataGridAlarms != null)
                {
                    dataGridAlarms.GridSelectionChanged -= DataGridAlarms_GridSelectionChanged;
                    dataGridAlarms.RemoveAutoAckAlarm -= DataGridAlarms_RemoveAutoAckAlarm;
                    dataGridAlarms.CellRightButtonClick -= DataGridAlarms_CellRightButtonClick;
                    dataGridAlarms.AlarmAcknowledged -= DataGridAlarms_AlarmAcknowledged;
                    dataGridAlarms.Dispose();
                    dataGridAlarms = null;
                }
                base.Dispose(disposing);
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AlarmForm));
            this.cfSuppressedAlarms = new System.Windows.Forms.TableLayoutPanel();
            this.pnlSuppressedAlarms = new System.Windows.Forms.Panel();
            this.btnCollapse = new System.Windows.Forms.Button();
            this.ilsCollapse = new System.Windows.Forms.ImageList(this.components);
            this.lblSuppressedAlarms = new System.Windows.Forms.Label();
            this.layoutPanelSuppressedAlarms = new System.Windows.Forms.TableLayoutPanel();
            this.dataGridSuppressedAlarms = new VIGILClient.Alarms.AlarmGrid();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tbrSuppressedAlarms = new Vigil.Gui.Ctrl.VigilToolStrip();
            this.addSuppressedAlarm = new System.Windows.Forms.ToolStripButton();
            this.editSupressedAlarm = new System.Windows.Forms.ToolStripButton();
            this.deleteSuppressedAlarm = new System.Windows.Forms.ToolStripButton();
            this.deleteAllSuppressedAlarm = new System.Windows.Forms.ToolStripButton();
            this.layoutPanelAlarms = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.tbrAlarm = new Vigil.Gui.Ctrl.VigilToolStrip();
            this.search = new System.Windows.Forms.ToolStripButton();
            this.acknowledge = new System.Windows.Forms.ToolStripButton();
            this.acknowledgeAll = new System.Windows.Forms.ToolStripButton();
            this.separator1 = new System.Windows.Forms.ToolStripSeparator();
            this.clearSelected = new System.Windows.Forms.ToolStripButton();
            this.clearAll = new System.Windows.Forms.ToolStripButton();
            this.suppress = new System.Windows.Forms.ToolStripButton();
            this.separator2 = new System.Windows.Forms.ToolStripSeparator();
            this.live = new System.Windows.Forms.ToolStripButton();
            this.playback = new System.Windows.Forms.ToolStripButton();
            this.notesSep = new System.Windows.Forms.ToolStripSeparator();
            this.notes = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.prevAlarm = new System.Windows.Forms.ToolStripButton();
            this.nextAlarm = new System.Windows.Forms.ToolStripButton();
            this.dataGridAlarms = new VIGILClient.Alarms.AlarmGrid();
            this.contextMenuAlarm = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cfAlarms = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblAlarms = new System.Windows.Forms.Label();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.tmrAutoAck = new System.Windows.Forms.Timer(this.components);
            this.tmrFlashSuppressedAlarms = new System.Windows.Forms.Timer(this.components);
            this.tmrCleanupSuppressions = new System.Windows.Forms.Timer(this.components);
            this.contextMenuSuppressedAlarm = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tmrBeepTimer = new System.Windows.Forms.Timer(this.components);
            this.timerBinding = new System.Windows.Forms.Timer(this.components);
            this.tmrDeferredPlayFootageAutoLive = new System.Windows.Forms.Timer(this.components);
            this.cfSuppressedAlarms.SuspendLayout();
            this.pnlSuppressedAlarms.SuspendLayout();
            this.layoutPanelSuppressedAlarms.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tbrSuppressedAlarms.SuspendLayout();
            this.layoutPanelAlarms.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tbrAlarm.SuspendLayout();
            this.cfAlarms.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // cfSuppressedAlarms
            // 
            this.cfSuppressedAlarms.ColumnCount = 1;
            this.cfSuppressedAlarms.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.cfSuppressedAlarms.Controls.Add(this.pnlSuppressedAlarms, 0, 0);
            this.cfSuppressedAlarms.Controls.Add(this.layoutPanelSuppressedAlarms, 0, 1);
            this.cfSuppressedAlarms.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cfSuppressedAlarms.Location = new System.Drawing.Point(0, 0);
            this.cfSuppressedAlarms.Name = "cfSuppressedAlarms";
            this.cfSuppressedAlarms.RowCount = 2;
            this.cfSuppressedAlarms.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.cfSuppressedAlarms.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.cfSuppressedAlarms.Size = new System.Drawing.Size(1038, 214);
            this.cfSuppressedAlarms.TabIndex = 0;
            // 
            // pnlSuppressedAlarms
            // 
            this.pnlSuppressedAlarms.AutoSize = true;
            this.pnlSuppressedAlarms.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlSuppressedAlarms.BackColor = System.Drawing.Color.FromArgb(63, 65, 74);
            this.pnlSuppressedAlarms.Controls.Add(this.btnCollapse);
            this.pnlSuppressedAlarms.Controls.Add(this.lblSuppressedAlarms);
            this.pnlSuppressedAlarms.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSuppressedAlarms.Location = new System.Drawing.Point(0, 0);
            this.pnlSuppressedAlarms.Margin = new System.Windows.Forms.Padding(0);
            this.pnlSuppressedAlarms.Name = "pnlSuppressedAlarms";
            this.pnlSuppressedAlarms.Size = new System.Drawing.Size(1038, 19);
            this.pnlSuppressedAlarms.TabIndex = 11;
            this.pnlSuppressedAlarms.Tag = "DONT_REDRAW";
            this.pnlSuppressedAlarms.Text = "label1";
            this.pnlSuppressedAlarms.Click += new System.EventHandler(this.BtnCollapse_Click);
            // 
            // btnCollapse
            // 
            this.btnCollapse.AutoSize = true;
            this.btnCollapse.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnCollapse.FlatAppearance.BorderSize = 0;
            this.btnCollapse.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCollapse.ForeColor = System.Drawing.Color.White;
            this.btnCollapse.ImageIndex = 0;
            this.btnCollapse.ImageList = this.ilsCollapse;
            this.btnCollapse.Location = new System.Drawing.Point(1016, 0);
            this.btnCollapse.Name = "btnCollapse";
            this.btnCollapse.Size = new System.Drawing.Size(22, 19);
            this.btnCollapse.TabIndex = 2;
            this.btnCollapse.TabStop = false;
            this.btnCollapse.Tag = "DONT_REDRAW_ANY";
            this.btnCollapse.UseVisualStyleBackColor = true;
            this.btnCollapse.Click += new System.EventHandler(this.BtnCollapse_Click);
            // 
            // ilsCollapse
            // 
            this.ilsCollapse.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.ilsCollapse.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilsCollapse.ImageStream")));
            this.ilsCollapse.TransparentColor = System.Drawing.Color.Transparent;
            this.ilsCollapse.Images.SetKeyName(0, "expand");
            this.ilsCollapse.Images.SetKeyName(1, "collapse");
            // 
            // lblSuppressedAlarms
            // 
            this.lblSuppressedAlarms.AutoSize = true;
            this.lblSuppressedAlarms.ForeColor = System.Drawing.Color.White;
            this.lblSuppressedAlarms.Location = new System.Drawing.Point(0, 0);
            this.lblSuppressedAlarms.Name = "lblSuppressedAlarms";
            this.lblSuppressedAlarms.Padding = new System.Windows.Forms.Padding(3);
            this.lblSuppressedAlarms.Size = new System.Drawing.Size(101, 19);
            this.lblSuppressedAlarms.TabIndex = 0;
            this.lblSuppressedAlarms.Tag = "DONT_REDRAW";
            this.lblSuppressedAlarms.Text = "SuppressedAlarms";
            this.lblSuppressedAlarms.Click += new System.EventHandler(this.BtnCollapse_Click);
            // 
            // layoutPanelSuppressedAlarms
            // 
            this.layoutPanelSuppressedAlarms.AutoSize = true;
            this.layoutPanelSuppressedAlarms.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.layoutPanelSuppressedAlarms.ColumnCount = 1;
            this.layoutPanelSuppressedAlarms.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.layoutPanelSuppressedAlarms.Controls.Add(this.dataGridSuppressedAlarms, 0, 1);
            this.layoutPanelSuppressedAlarms.Controls.Add(this.groupBox1, 0, 0);
            this.layoutPanelSuppressedAlarms.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutPanelSuppressedAlarms.Location = new System.Drawing.Point(3, 26);
            this.layoutPanelSuppressedAlarms.Name = "layoutPanelSuppressedAlarms";
            this.layoutPanelSuppressedAlarms.RowCount = 2;
            this.layoutPanelSuppressedAlarms.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.layoutPanelSuppressedAlarms.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.layoutPanelSuppressedAlarms.Size = new System.Drawing.Size(1032, 185);
            this.layoutPanelSuppressedAlarms.TabIndex = 10;
            // 
            // dataGridSuppressedAlarms
            // 
            this.dataGridSuppressedAlarms.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.dataGridSuppressedAlarms.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridSuppressedAlarms.GridMode = VIGILClient.Alarms.AlarmGrid.EnumGridMode.SuppressedAlarmsMode;
            this.dataGridSuppressedAlarms.Location = new System.Drawing.Point(4, 49);
            this.dataGridSuppressedAlarms.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.dataGridSuppressedAlarms.MaxAlarms = 100;
            this.dataGridSuppressedAlarms.Name = "dataGridSuppressedAlarms";
            this.dataGridSuppressedAlarms.Size = new System.Drawing.Size(1026, 133);
            this.dataGridSuppressedAlarms.TabIndex = 6;
            this.dataGridSuppressedAlarms.VPOSSettings = null;
            this.dataGridSuppressedAlarms.GridSelectionChanged += new System.EventHandler(this.DataGridSuppressedAlarms_GridSelectionChanged);
            this.dataGridSuppressedAlarms.CellRightButtonClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DataGridSuppressedAlarms_CellRightButtonClick);
            this.dataGridSuppressedAlarms.CellDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DataGridSuppressedAlarms_CellDoubleClick);
            // 
            // groupBox1
            // 
            this.groupBox1.AutoSize = true;
            this.groupBox1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBox1.Controls.Add(this.tbrSuppressedAlarms);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(3, 0);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(3, 0, 3, 1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.groupBox1.Size = new System.Drawing.Size(1028, 45);
            this.groupBox1.TabIndex = 7;
            this.groupBox1.TabStop = false;
            // 
            // tbrSuppressedAlarms
            // 
            this.tbrSuppressedAlarms.CanOverflow = false;
            this.tbrSuppressedAlarms.ClickThrough = false;
            this.tbrSuppressedAlarms.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addSuppressedAlarm,
            this.editSupressedAlarm,
            this.deleteSuppressedAlarm,
            this.deleteAllSuppressedAlarm});
            this.tbrSuppressedAlarms.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.tbrSuppressedAlarms.Location = new System.Drawing.Point(3, 14);
            this.tbrSuppressedAlarms.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.tbrSuppressedAlarms.Name = "tbrSuppressedAlarms";
            this.tbrSuppressedAlarms.Padding = new System.Windows.Forms.Padding(5, 0, 5, 5);
            this.tbrSuppressedAlarms.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.tbrSuppressedAlarms.ShowItemToolTips = false;
            this.tbrSuppressedAlarms.Size = new System.Drawing.Size(1022, 28);
            this.tbrSuppressedAlarms.TabIndex = 6;
            this.tbrSuppressedAlarms.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.TbrAlarm_ItemClicked);
            // 
            // addSuppressedAlarm
            // 
            this.addSuppressedAlarm.Image = ((System.Drawing.Image)(resources.GetObject("addSuppressedAlarm.Image")));
            this.addSuppressedAlarm.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.addSuppressedAlarm.Name = "addSuppressedAlarm";
            this.addSuppressedAlarm.Size = new System.Drawing.Size(54, 20);
            this.addSuppressedAlarm.Text = "_Add";
            // 
            // editSupressedAlarm
            // 
            this.editSupressedAlarm.Enabled = false;
            this.editSupressedAlarm.Image = ((System.Drawing.Image)(resources.GetObject("editSupressedAlarm.Image")));
            this.editSupressedAlarm.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.editSupressedAlarm.Name = "editSupressedAlarm";
            this.editSupressedAlarm.Size = new System.Drawing.Size(52, 20);
            this.editSupressedAlarm.Text = "_Edit";
            // 
            // deleteSuppressedAlarm
            // 
            this.deleteSuppressedAlarm.Enabled = false;
            this.deleteSuppressedAlarm.Image = ((System.Drawing.Image)(resources.GetObject("deleteSuppressedAlarm.Image")));
            this.deleteSuppressedAlarm.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.deleteSuppressedAlarm.Name = "deleteSuppressedAlarm";
            this.deleteSuppressedAlarm.Size = new System.Drawing.Size(65, 20);
            this.deleteSuppressedAlarm.Text = "_Delete";
            // 
            // deleteAllSuppressedAlarm
            // 
            this.deleteAllSuppressedAlarm.Enabled = false;
            this.deleteAllSuppressedAlarm.Image = ((System.Drawing.Image)(resources.GetObject("deleteAllSuppressedAlarm.Image")));
            this.deleteAllSuppressedAlarm.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.deleteAllSuppressedAlarm.Name = "deleteAllSuppressedAlarm";
            this.deleteAllSuppressedAlarm.Size = new System.Drawing.Size(82, 20);
            this.deleteAllSuppressedAlarm.Text = "_Delete All";
            // 
            // layoutPanelAlarms
            // 
            this.layoutPanelAlarms.AutoSize = true;
            this.layoutPanelAlarms.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.layoutPanelAlarms.ColumnCount = 1;
            this.layoutPanelAlarms.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.layoutPanelAlarms.Controls.Add(this.groupBox2, 0, 0);
            this.layoutPanelAlarms.Controls.Add(this.dataGridAlarms, 0, 1);
            this.layoutPanelAlarms.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutPanelAlarms.Location = new System.Drawing.Point(0, 19);
            this.layoutPanelAlarms.Name = "layoutPanelAlarms";
            this.layoutPanelAlarms.RowCount = 2;
            this.layoutPanelAlarms.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.layoutPanelAlarms.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.layoutPanelAlarms.Size = new System.Drawing.Size(1038, 210);
            this.layoutPanelAlarms.TabIndex = 5;
            // 
            // groupBox2
            // 
            this.groupBox2.AutoSize = true;
            this.groupBox2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBox2.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox2.Controls.Add(this.tbrAlarm);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(3, 0);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(3, 0, 3, 1);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.groupBox2.Size = new System.Drawing.Size(1034, 45);
            this.groupBox2.TabIndex = 10;
            this.groupBox2.TabStop = false;
            // 
            // tbrAlarm
            // 
            this.tbrAlarm.BackColor = System.Drawing.SystemColors.Control;
            this.tbrAlarm.CanOverflow = false;
            this.tbrAlarm.ClickThrough = false;
            this.tbrAlarm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbrAlarm.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.search,
            this.acknowledge,
            this.acknowledgeAll,
            this.separator1,
            this.clearSelected,
            this.clearAll,
            this.suppress,
            this.separator2,
            this.live,
            this.playback,
            this.notesSep,
            this.notes,
            this.toolStripSeparator1,
            this.prevAlarm,
            this.nextAlarm});
            this.tbrAlarm.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.tbrAlarm.Location = new System.Drawing.Point(3, 14);
            this.tbrAlarm.Margin = new System.Windows.Forms.Padding(3, 0, 3, 1);
            this.tbrAlarm.Name = "tbrAlarm";
            this.tbrAlarm.Padding = new System.Windows.Forms.Padding(5, 0, 5, 5);
            this.tbrAlarm.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.tbrAlarm.ShowItemToolTips = false;
            this.tbrAlarm.Size = new System.Drawing.Size(1028, 28);
            this.tbrAlarm.TabIndex = 9;
            this.tbrAlarm.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.TbrAlarm_ItemClicked);
            // 
            // search
            // 
            this.search.Image = ((System.Drawing.Image)(resources.GetObject("search.Image")));
            this.search.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.search.Name = "search";
            this.search.Size = new System.Drawing.Size(67, 20);
            this.search.Text = "_Search";
            // 
            // acknowledge
            // 
            this.acknowledge.Enabled = false;
            this.acknowledge.Image = ((System.Drawing.Image)(resources.GetObject("acknowledge.Image")));
            this.acknowledge.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.acknowledge.Name = "acknowledge";
            this.acknowledge.Size = new System.Drawing.Size(104, 20);
            this.acknowledge.Text = "_Acknowledge";
            // 
            // acknowledgeAll
            // 
            this.acknowledgeAll.Enabled = false;
            this.acknowledgeAll.Image = ((System.Drawing.Image)(resources.GetObject("acknowledgeAll.Image")));
            this.acknowledgeAll.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.acknowledgeAll.Name = "acknowledgeAll";
            this.acknowledgeAll.Size = new System.Drawing.Size(121, 20);
            this.acknowledgeAll.Text = "_Acknowledge All";
            // 
            // separator1
            // 
            this.separator1.Name = "separator1";
            this.separator1.Size = new System.Drawing.Size(6, 23);
            // 
            // clearSelected
            // 
            this.clearSelected.Enabled = false;
            this.clearSelected.Image = ((System.Drawing.Image)(resources.GetObject("clearSelected.Image")));
            this.clearSelected.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.clearSelected.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.clearSelected.Name = "clearSelected";
            this.clearSelected.Size = new System.Drawing.Size(106, 20);
            this.clearSelected.Text = "_Clear Selected";
            // 
            // clearAll
            // 
            this.clearAll.Enabled = false;
            this.clearAll.Image = ((System.Drawing.Image)(resources.GetObject("clearAll.Image")));
            this.clearAll.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.clearAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.clearAll.Name = "clearAll";
            this.clearAll.Size = new System.Drawing.Size(76, 20);
            this.clearAll.Text = "_Clear All";
            // 
            // suppress
            // 
            this.suppress.Enabled = false;
            this.suppress.Image = ((System.Drawing.Image)(resources.GetObject("suppress.Image")));
            this.suppress.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.suppress.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.suppress.Name = "suppress";
            this.suppress.Size = new System.Drawing.Size(79, 20);
            this.suppress.Text = "_Suppress";
            // 
            // separator2
            // 
            this.separator2.Name = "separator2";
            this.separator2.Size = new System.Drawing.Size(6, 23);
            // 
            // live
            // 
            this.live.Enabled = false;
            this.live.Image = ((System.Drawing.Image)(resources.GetObject("live.Image")));
            this.live.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.live.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.live.Name = "live";
            this.live.Size = new System.Drawing.Size(53, 20);
            this.live.Text = "_Live";
            // 
            // playback
            // 
            this.playback.Enabled = false;
            this.playback.Image = ((System.Drawing.Image)(resources.GetObject("playback.Image")));
            this.playback.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.playback.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.playback.Name = "playback";
            this.playback.Size = new System.Drawing.Size(79, 20);
            this.playback.Text = "_Playback";
            // 
            // notesSep
            // 
            this.notesSep.Name = "notesSep";
            this.notesSep.Size = new System.Drawing.Size(6, 23);
            // 
            // notes
            // 
            this.notes.Enabled = false;
            this.notes.Image = ((System.Drawing.Image)(resources.GetObject("notes.Image")));
            this.notes.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.notes.Name = "notes";
            this.notes.Size = new System.Drawing.Size(63, 20);
            this.notes.Text = "_Notes";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 23);
            // 
            // prevAlarm
            // 
            this.prevAlarm.Enabled = false;
            this.prevAlarm.Image = ((System.Drawing.Image)(resources.GetObject("prevAlarm.Image")));
            this.prevAlarm.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.prevAlarm.Name = "prevAlarm";
            this.prevAlarm.Size = new System.Drawing.Size(112, 20);
            this.prevAlarm.Text = "_Previous Alarm";
            // 
            // nextAlarm
            // 
            this.nextAlarm.Enabled = false;
            this.nextAlarm.Image = ((System.Drawing.Image)(resources.GetObject("nextAlarm.Image")));
            this.nextAlarm.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.nextAlarm.Name = "nextAlarm";
            this.nextAlarm.Size = new System.Drawing.Size(91, 20);
            this.nextAlarm.Text = "_Next Alarm";
            // 
            // dataGridAlarms
            // 
            this.dataGridAlarms.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.dataGridAlarms.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridAlarms.GridMode = VIGILClient.Alarms.AlarmGrid.EnumGridMode.AlarmMode;
            this.dataGridAlarms.Location = new System.Drawing.Point(4, 49);
            this.dataGridAlarms.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.dataGridAlarms.MaxAlarms = 100;
            this.dataGridAlarms.Name = "dataGridAlarms";
            this.dataGridAlarms.Size = new System.Drawing.Size(1032, 158);
            this.dataGridAlarms.TabIndex = 9;
            this.dataGridAlarms.VPOSSettings = null;
            this.dataGridAlarms.GridSelectionChanged += new System.EventHandler(this.DataGridAlarms_GridSelectionChanged);
            this.dataGridAlarms.RemoveAutoAckAlarm += new System.EventHandler<VIGILClient.Alarms.AlarmGrid.AlarmEventArgs>(this.DataGridAlarms_RemoveAutoAckAlarm);
            this.dataGridAlarms.CellRightButtonClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DataGridAlarms_CellRightButtonClick);
            this.dataGridAlarms.AlarmAcknowledged += new VIGILClient.Alarms.AlarmGrid.AlarmAcknowledgedHandler(this.DataGridAlarms_AlarmAcknowledged);
            // 
            // contextMenuAlarm
            // 
            this.contextMenuAlarm.Name = "contextMenuAlarm";
            this.contextMenuAlarm.Size = new System.Drawing.Size(61, 4);
            this.contextMenuAlarm.Opening += new System.ComponentModel.CancelEventHandler(this.ContextMenuAlarm_Opening);
            // 
            // cfAlarms
            // 
            this.cfAlarms.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cfAlarms.BackColor = System.Drawing.SystemColors.Control;
            this.cfAlarms.Controls.Add(this.layoutPanelAlarms);
            this.cfAlarms.Controls.Add(this.panel1);
            this.cfAlarms.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cfAlarms.Location = new System.Drawing.Point(0, 0);
            this.cfAlarms.Margin = new System.Windows.Forms.Padding(0);
            this.cfAlarms.Name = "cfAlarms";
            this.cfAlarms.Size = new System.Drawing.Size(1038, 229);
            this.cfAlarms.TabIndex = 3;
            // 
            // panel1
            // 
            this.panel1.AutoSize = true;
            this.panel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel1.BackColor = System.Drawing.Color.FromArgb(63, 65, 74);
            this.panel1.Controls.Add(this.lblAlarms);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1038, 19);
            this.panel1.TabIndex = 7;
            this.panel1.Tag = "DONT_REDRAW";
            // 
            // lblAlarms
            // 
            this.lblAlarms.AutoSize = true;
            this.lblAlarms.BackColor = System.Drawing.Color.FromArgb(63, 65, 74);
            this.lblAlarms.ForeColor = System.Drawing.Color.White;
            this.lblAlarms.Location = new System.Drawing.Point(0, 0);
            this.lblAlarms.Name = "lblAlarms";
            this.lblAlarms.Padding = new System.Windows.Forms.Padding(3);
            this.lblAlarms.Size = new System.Drawing.Size(45, 19);
            this.lblAlarms.TabIndex = 6;
            this.lblAlarms.Tag = "DONT_REDRAW";
            this.lblAlarms.Text = "Alarms";
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.Location = new System.Drawing.Point(8, 8);
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.BackColor = System.Drawing.SystemColors.Control;
            this.splitContainer.Panel1.Controls.Add(this.cfAlarms);
            this.splitContainer.Panel1MinSize = 50;
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.BackColor = System.Drawing.SystemColors.Control;
            this.splitContainer.Panel2.Controls.Add(this.cfSuppressedAlarms);
            this.splitContainer.Panel2MinSize = 30;
            this.splitContainer.Size = new System.Drawing.Size(1038, 445);
            this.splitContainer.SplitterDistance = 229;
            this.splitContainer.SplitterIncrement = 6;
            this.splitContainer.SplitterWidth = 2;
            this.splitContainer.TabIndex = 11;
            this.splitContainer.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SplitContainer_MouseDown);
            this.splitContainer.MouseMove += new System.Windows.Forms.MouseEventHandler(this.SplitContainer_MouseMove);
            this.splitContainer.MouseUp += new System.Windows.Forms.MouseEventHandler(this.SplitContainer_MouseUp);
            // 
            // tmrAutoAck
            // 
            this.tmrAutoAck.Interval = 1000;
            this.tmrAutoAck.Tick += new System.EventHandler(this.TmrAutoAck_Tick);
            // 
            // tmrFlashSuppressedAlarms
            // 
            this.tmrFlashSuppressedAlarms.Interval = 1000;
            this.tmrFlashSuppressedAlarms.Tick += new System.EventHandler(this.TmrFlashSuppressedAlarms_Tick);
            // 
            // tmrCleanupSuppressions
            // 
            this.tmrCleanupSuppressions.Interval = 10;
            this.tmrCleanupSuppressions.Tick += new System.EventHandler(this.TmrCleanupSuppressions_Tick);
            // 
            // contextMenuSuppressedAlarm
            // 
            this.contextMenuSuppressedAlarm.Name = "contextMenuAlarm";
            this.contextMenuSuppressedAlarm.Size = new System.Drawing.Size(61, 4);
            this.contextMenuSuppressedAlarm.Opening += new System.ComponentModel.CancelEventHandler(this.ContextMenuSuppressedAlarm_Opening);
            // 
            // tmrBeepTimer
            // 
            this.tmrBeepTimer.Interval = 1000;
            this.tmrBeepTimer.Tick += new System.EventHandler(this.TmrBeepTimer_Tick);
            // 
            // timerBinding
            // 
            this.timerBinding.Interval = 50;
            this.timerBinding.Tick += new System.EventHandler(this.TimerBinding_Tick);
            // 
            // tmrDeferredPlayFootageAutoLive
            // 
            this.tmrDeferredPlayFootageAutoLive.Interval = 500;
            this.tmrDeferredPlayFootageAutoLive.Tick += new System.EventHandler(this.tmrDeferredPlayFootageAutoLive_Tick);
            // 
            // AlarmForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(1054, 461);
            this.Controls.Add(this.splitContainer);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(880, 470);
            this.Name = "AlarmForm";
            this.Padding = new System.Windows.Forms.Padding(8);
            this.Text = "_frmAlarms";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmAlarmsNew_FormClosing);
            this.Load += new System.EventHandler(this.FrmAlarms_Load);
            this.Resize += new System.EventHandler(this.FrmAlarms_Resize);
            this.cfSuppressedAlarms.ResumeLayout(false);
            this.cfSuppressedAlarms.PerformLayout();
            this.pnlSuppressedAlarms.ResumeLayout(false);
            this.pnlSuppressedAlarms.PerformLayout();
            this.layoutPanelSuppressedAlarms.ResumeLayout(false);
            this.layoutPanelSuppressedAlarms.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tbrSuppressedAlarms.ResumeLayout(false);
            this.tbrSuppressedAlarms.PerformLayout();
            this.layoutPanelAlarms.ResumeLayout(false);
            this.layoutPanelAlarms.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tbrAlarm.ResumeLayout(false);
            this.tbrAlarm.PerformLayout();
            this.cfAlarms.ResumeLayout(false);
            this.cfAlarms.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
