namespace VIGILClient.ServerSettings
{
    partial class RecorderStatusForm
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RecorderStatusForm));
            this.gbMain = new System.Windows.Forms.GroupBox();
            this.tvwCameras = new Vigil.Gui.Controls.VigilTreeView();
            this.ils16x16 = new System.Windows.Forms.ImageList(this.components);
            this.tbrMain = new Vigil.Gui.Ctrl.VigilToolStrip();
            this.Start = new System.Windows.Forms.ToolStripButton();
            this.Stop = new System.Windows.Forms.ToolStripButton();
            this.sep1 = new System.Windows.Forms.ToolStripSeparator();
            this.Reboot = new System.Windows.Forms.ToolStripButton();
            this.Sequence = new System.Windows.Forms.ToolStripButton();
            this.sep2 = new System.Windows.Forms.ToolStripSeparator();
            this.UpdateServer = new System.Windows.Forms.ToolStripButton();
            this.sep3 = new System.Windows.Forms.ToolStripSeparator();
            this.Hardware = new System.Windows.Forms.ToolStripButton();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblCpu = new System.Windows.Forms.Label();
            this.progCPU = new Vigil.Gui.Controls.VigilProgressBar();
            this.lblCpuValue = new System.Windows.Forms.Label();
            this.lblMemory = new System.Windows.Forms.Label();
            this.progMem = new Vigil.Gui.Controls.VigilProgressBar();
            this.lblMemoryValue = new System.Windows.Forms.Label();
            this.lblConnectionsAll = new System.Windows.Forms.Label();
            this.progNetTraffic = new Vigil.Gui.Controls.VigilProgressBar();
            this.lblConnectionsAllValue = new System.Windows.Forms.Label();
            this.lblConnectionsLiveValue = new System.Windows.Forms.Label();
            this.lblConnectionsPlaybackValue = new System.Windows.Forms.Label();
            this.lblConnectionsOtherValue = new System.Windows.Forms.Label();
            this.lblConnectionsLive = new System.Windows.Forms.Label();
            this.lblConnectionsPlayback = new System.Windows.Forms.Label();
            this.lblConnectionsOther = new System.Windows.Forms.Label();
            this.progLive = new Vigil.Gui.Controls.VigilProgressBar();
            this.progPlayback = new Vigil.Gui.Controls.VigilProgressBar();
            this.progOther = new Vigil.Gui.Controls.VigilProgressBar();
            this.tableLayoutPanel16 = new System.Windows.Forms.TableLayoutPanel();
            this.lblUpSince = new System.Windows.Forms.Label();
            this.lblUpSinceValue = new System.Windows.Forms.Label();
            this.lblOldestFootage = new System.Windows.Forms.Label();
            this.lblOldestFootageValue = new System.Windows.Forms.Label();
            this.lblNewestFootage = new System.Windows.Forms.Label();
            this.lblNewestFootageValue = new System.Windows.Forms.Label();
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.cmdClose = new System.Windows.Forms.Button();
            this.tmrUpdate = new System.Windows.Forms.Timer(this.components);
            this.gbMain.SuspendLayout();
            this.tbrMain.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel16.SuspendLayout();
            this.tlpMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbMain
            // 
            this.gbMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gbMain.Controls.Add(this.tvwCameras);
            this.gbMain.Controls.Add(this.tbrMain);
            this.gbMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbMain.Location = new System.Drawing.Point(3, 3);
            this.gbMain.Name = "gbMain";
            this.gbMain.Size = new System.Drawing.Size(754, 359);
            this.gbMain.TabIndex = 407;
            this.gbMain.TabStop = false;
            // 
            // tvwCameras
            // 
            this.tvwCameras.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvwCameras.HideSelection = false;
            this.tvwCameras.ImageIndex = 0;
            this.tvwCameras.ImageList = this.ils16x16;
            this.tvwCameras.Indent = 20;
            this.tvwCameras.Location = new System.Drawing.Point(3, 68);
            this.tvwCameras.Name = "tvwCameras";
            this.tvwCameras.SelectedImageIndex = 0;
            this.tvwCameras.Size = new System.Drawing.Size(748, 288);
            this.tvwCameras.TabIndex = 4;
            // 
            // ils16x16
            // 
            this.ils16x16.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ils16x16.ImageStream")));
            this.ils16x16.TransparentColor = System.Drawing.Color.Silver;
            this.ils16x16.Images.SetKeyName(0, "DVR");
            this.ils16x16.Images.SetKeyName(1, "On");
            this.ils16x16.Images.SetKeyName(2, "Off");
            this.ils16x16.Images.SetKeyName(3, "DVR_RTL");
            this.ils16x16.Images.SetKeyName(4, "On_RTL");
            this.ils16x16.Images.SetKeyName(5, "Off_RTL");
            // 
            // tbrMain
            // 
            this.tbrMain.ClickThrough = false;
            this.tbrMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tbrMain.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.tbrMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Start,
            this.Stop,
            this.sep1,
            this.Reboot,
            this.Sequence,
            this.sep2,
            this.UpdateServer,
            this.sep3,
            this.Hardware});
            this.tbrMain.Location = new System.Drawing.Point(3, 17);
            this.tbrMain.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.tbrMain.Name = "tbrMain";
            this.tbrMain.Padding = new System.Windows.Forms.Padding(3, 0, 3, 5);
            this.tbrMain.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.tbrMain.Size = new System.Drawing.Size(748, 51);
            this.tbrMain.TabIndex = 5;
            // 
            // Start
            // 
            this.Start.Enabled = false;
            this.Start.Image = ((System.Drawing.Image)(resources.GetObject("Start.Image")));
            this.Start.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.Start.Name = "Start";
            this.Start.Size = new System.Drawing.Size(40, 43);
            this.Start.Text = "_Start";
            this.Start.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.Start.ToolTipText = "Start Recording";
            this.Start.Click += new System.EventHandler(this.Start_Click);
            // 
            // Stop
            // 
            this.Stop.Enabled = false;
            this.Stop.Image = ((System.Drawing.Image)(resources.GetObject("Stop.Image")));
            this.Stop.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.Stop.Name = "Stop";
            this.Stop.Size = new System.Drawing.Size(40, 43);
            this.Stop.Text = "_Stop";
            this.Stop.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.Stop.ToolTipText = "Stop Recording";
            this.Stop.Click += new System.EventHandler(this.Stop_Click);
            // 
            // sep1
            // 
            this.sep1.Name = "sep1";
            this.sep1.Size = new System.Drawing.Size(6, 46);
            // 
            // Reboot
            // 
            this.Reboot.Enabled = false;
            this.Reboot.Image = ((System.Drawing.Image)(resources.GetObject("Reboot.Image")));
            this.Reboot.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.Reboot.Name = "Reboot";
            this.Reboot.Size = new System.Drawing.Size(54, 43);
            this.Reboot.Text = "_Reboot";
            this.Reboot.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.Reboot.ToolTipText = "Reboot DVR Unit";
            this.Reboot.Click += new System.EventHandler(this.Reboot_Click);
            // 
            // Sequence
            // 
            this.Sequence.Enabled = false;
            this.Sequence.Image = ((System.Drawing.Image)(resources.GetObject("Sequence.Image")));
            this.Sequence.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.Sequence.Name = "Sequence";
            this.Sequence.Size = new System.Drawing.Size(67, 43);
            this.Sequence.Text = "_Sequence";
            this.Sequence.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.Sequence.ToolTipText = "Sequence";
            this.Sequence.Click += new System.EventHandler(this.Sequence_Click);
            // 
            // sep2
            // 
            this.sep2.Name = "sep2";
            this.sep2.Size = new System.Drawing.Size(6, 46);
            // 
            // UpdateServer
            // 
            this.UpdateServer.Enabled = false;
            this.UpdateServer.Image = ((System.Drawing.Image)(resources.GetObject("UpdateServer.Image")));
            this.UpdateServer.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.UpdateServer.Name = "UpdateServer";
            this.UpdateServer.Size = new System.Drawing.Size(54, 43);
            this.UpdateServer.Text = "_Update";
            this.UpdateServer.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.UpdateServer.Click += new System.EventHandler(this.UpdateServer_Click);
            // 
            // sep3
            // 
            this.sep3.Name = "sep3";
            this.sep3.Size = new System.Drawing.Size(6, 46);
            // 
            // Hardware
            // 
            this.Hardware.Image = ((System.Drawing.Image)(resources.GetObject("Hardware.Image")));
            this.Hardware.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.Hardware.Name = "Hardware";
            this.Hardware.Size = new System.Drawing.Size(67, 43);
            this.Hardware.Text = "_Hardware";
            this.Hardware.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.Hardware.Click += new System.EventHandler(this.Hardware_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Controls.Add(this.lblCpu, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.progCPU, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblCpuValue, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblMemory, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.progMem, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblMemoryValue, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblConnectionsAll, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.progNetTraffic, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblConnectionsAllValue, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblConnectionsLiveValue, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblConnectionsPlaybackValue, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.lblConnectionsOtherValue, 2, 5);
            this.tableLayoutPanel1.Controls.Add(this.lblConnectionsLive, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblConnectionsPlayback, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.lblConnectionsOther, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.progLive, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.progPlayback, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.progOther, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel16, 4, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 368);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 6;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(754, 120);
            this.tableLayoutPanel1.TabIndex = 408;
            // 
            // lblCpu
            // 
            this.lblCpu.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblCpu.AutoSize = true;
            this.lblCpu.BackColor = System.Drawing.SystemColors.Control;
            this.lblCpu.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblCpu.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCpu.Location = new System.Drawing.Point(3, 3);
            this.lblCpu.Name = "lblCpu";
            this.lblCpu.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblCpu.Size = new System.Drawing.Size(70, 13);
            this.lblCpu.TabIndex = 217;
            this.lblCpu.Text = "_CPU Usage:";
            this.lblCpu.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // progCPU
            // 
            this.progCPU.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.progCPU.Location = new System.Drawing.Point(138, 3);
            this.progCPU.Name = "progCPU";
            this.progCPU.Size = new System.Drawing.Size(121, 14);
            this.progCPU.TabIndex = 219;
            // 
            // lblCpuValue
            // 
            this.lblCpuValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblCpuValue.AutoSize = true;
            this.lblCpuValue.BackColor = System.Drawing.SystemColors.Control;
            this.lblCpuValue.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblCpuValue.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCpuValue.Location = new System.Drawing.Point(265, 3);
            this.lblCpuValue.Name = "lblCpuValue";
            this.lblCpuValue.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblCpuValue.Size = new System.Drawing.Size(25, 13);
            this.lblCpuValue.TabIndex = 221;
            this.lblCpuValue.Text = "N/A";
            this.lblCpuValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMemory
            // 
            this.lblMemory.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblMemory.AutoSize = true;
            this.lblMemory.BackColor = System.Drawing.SystemColors.Control;
            this.lblMemory.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblMemory.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblMemory.Location = new System.Drawing.Point(3, 23);
            this.lblMemory.Name = "lblMemory";
            this.lblMemory.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblMemory.Size = new System.Drawing.Size(88, 13);
            this.lblMemory.TabIndex = 218;
            this.lblMemory.Text = "_Memory Usage:";
            this.lblMemory.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // progMem
            // 
            this.progMem.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.progMem.Location = new System.Drawing.Point(138, 23);
            this.progMem.Maximum = 1;
            this.progMem.Name = "progMem";
            this.progMem.Size = new System.Drawing.Size(121, 14);
            this.progMem.TabIndex = 220;
            // 
            // lblMemoryValue
            // 
            this.lblMemoryValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblMemoryValue.AutoSize = true;
            this.lblMemoryValue.BackColor = System.Drawing.SystemColors.Control;
            this.lblMemoryValue.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblMemoryValue.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblMemoryValue.Location = new System.Drawing.Point(265, 23);
            this.lblMemoryValue.Name = "lblMemoryValue";
            this.lblMemoryValue.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblMemoryValue.Size = new System.Drawing.Size(25, 13);
            this.lblMemoryValue.TabIndex = 222;
            this.lblMemoryValue.Text = "N/A";
            this.lblMemoryValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblConnectionsAll
            // 
            this.lblConnectionsAll.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblConnectionsAll.AutoSize = true;
            this.lblConnectionsAll.BackColor = System.Drawing.SystemColors.Control;
            this.lblConnectionsAll.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblConnectionsAll.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblConnectionsAll.Location = new System.Drawing.Point(3, 43);
            this.lblConnectionsAll.Name = "lblConnectionsAll";
            this.lblConnectionsAll.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblConnectionsAll.Size = new System.Drawing.Size(98, 13);
            this.lblConnectionsAll.TabIndex = 132;
            this.lblConnectionsAll.Text = "_Connections (All):";
            this.lblConnectionsAll.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblConnectionsAll.Visible = false;
            // 
            // progNetTraffic
            // 
            this.progNetTraffic.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.progNetTraffic.Location = new System.Drawing.Point(138, 43);
            this.progNetTraffic.Name = "progNetTraffic";
            this.progNetTraffic.Size = new System.Drawing.Size(121, 14);
            this.progNetTraffic.TabIndex = 142;
            this.progNetTraffic.Visible = false;
            // 
            // lblConnectionsAllValue
            // 
            this.lblConnectionsAllValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblConnectionsAllValue.AutoSize = true;
            this.lblConnectionsAllValue.BackColor = System.Drawing.SystemColors.Control;
            this.lblConnectionsAllValue.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblConnectionsAllValue.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblConnectionsAllValue.Location = new System.Drawing.Point(265, 43);
            this.lblConnectionsAllValue.Name = "lblConnectionsAllValue";
            this.lblConnectionsAllValue.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblConnectionsAllValue.Size = new System.Drawing.Size(25, 13);
            this.lblConnectionsAllValue.TabIndex = 141;
            this.lblConnectionsAllValue.Text = "N/A";
            this.lblConnectionsAllValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblConnectionsAllValue.Visible = false;
            // 
            // lblConnectionsLiveValue
            // 
            this.lblConnectionsLiveValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblConnectionsLiveValue.AutoSize = true;
            this.lblConnectionsLiveValue.BackColor = System.Drawing.SystemColors.Control;
            this.lblConnectionsLiveValue.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblConnectionsLiveValue.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblConnectionsLiveValue.Location = new System.Drawing.Point(265, 63);
            this.lblConnectionsLiveValue.Name = "lblConnectionsLiveValue";
            this.lblConnectionsLiveValue.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblConnectionsLiveValue.Size = new System.Drawing.Size(25, 13);
            this.lblConnectionsLiveValue.TabIndex = 141;
            this.lblConnectionsLiveValue.Text = "N/A";
            this.lblConnectionsLiveValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblConnectionsLiveValue.Visible = false;
            // 
            // lblConnectionsPlaybackValue
            // 
            this.lblConnectionsPlaybackValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblConnectionsPlaybackValue.AutoSize = true;
            this.lblConnectionsPlaybackValue.BackColor = System.Drawing.SystemColors.Control;
            this.lblConnectionsPlaybackValue.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblConnectionsPlaybackValue.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblConnectionsPlaybackValue.Location = new System.Drawing.Point(265, 83);
            this.lblConnectionsPlaybackValue.Name = "lblConnectionsPlaybackValue";
            this.lblConnectionsPlaybackValue.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblConnectionsPlaybackValue.Size = new System.Drawing.Size(25, 13);
            this.lblConnectionsPlaybackValue.TabIndex = 141;
            this.lblConnectionsPlaybackValue.Text = "N/A";
            this.lblConnectionsPlaybackValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblConnectionsPlaybackValue.Visible = false;
            // 
            // lblConnectionsOtherValue
            // 
            this.lblConnectionsOtherValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblConnectionsOtherValue.AutoSize = true;
            this.lblConnectionsOtherValue.BackColor = System.Drawing.SystemColors.Control;
            this.lblConnectionsOtherValue.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblConnectionsOtherValue.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblConnectionsOtherValue.Location = new System.Drawing.Point(265, 103);
            this.lblConnectionsOtherValue.Name = "lblConnectionsOtherValue";
            this.lblConnectionsOtherValue.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblConnectionsOtherValue.Size = new System.Drawing.Size(25, 13);
            this.lblConnectionsOtherValue.TabIndex = 141;
            this.lblConnectionsOtherValue.Text = "N/A";
            this.lblConnectionsOtherValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblConnectionsOtherValue.Visible = false;
            // 
            // lblConnectionsLive
            // 
            this.lblConnectionsLive.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblConnectionsLive.AutoSize = true;
            this.lblConnectionsLive.BackColor = System.Drawing.SystemColors.Control;
            this.lblConnectionsLive.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblConnectionsLive.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblConnectionsLive.Location = new System.Drawing.Point(3, 63);
            this.lblConnectionsLive.Name = "lblConnectionsLive";
            this.lblConnectionsLive.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblConnectionsLive.Size = new System.Drawing.Size(106, 13);
            this.lblConnectionsLive.TabIndex = 141;
            this.lblConnectionsLive.Text = "_Connections (Live):";
            this.lblConnectionsLive.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblConnectionsLive.Visible = false;
            // 
            // lblConnectionsPlayback
            // 
            this.lblConnectionsPlayback.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblConnectionsPlayback.AutoSize = true;
            this.lblConnectionsPlayback.BackColor = System.Drawing.SystemColors.Control;
            this.lblConnectionsPlayback.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblConnectionsPlayback.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblConnectionsPlayback.Location = new System.Drawing.Point(3, 83);
            this.lblConnectionsPlayback.Name = "lblConnectionsPlayback";
            this.lblConnectionsPlayback.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblConnectionsPlayback.Size = new System.Drawing.Size(129, 13);
            this.lblConnectionsPlayback.TabIndex = 141;
            this.lblConnectionsPlayback.Text = "_Connections (Playback):";
            this.lblConnectionsPlayback.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblConnectionsPlayback.Visible = false;
            // 
            // lblConnectionsOther
            // 
            this.lblConnectionsOther.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblConnectionsOther.AutoSize = true;
            this.lblConnectionsOther.BackColor = System.Drawing.SystemColors.Control;
            this.lblConnectionsOther.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblConnectionsOther.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblConnectionsOther.Location = new System.Drawing.Point(3, 103);
            this.lblConnectionsOther.Name = "lblConnectionsOther";
            this.lblConnectionsOther.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblConnectionsOther.Size = new System.Drawing.Size(115, 13);
            this.lblConnectionsOther.TabIndex = 141;
            this.lblConnectionsOther.Text = "_Connections (Other):";
            this.lblConnectionsOther.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblConnectionsOther.Visible = false;
            // 
            // progLive
            // 
            this.progLive.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.progLive.Location = new System.Drawing.Point(138, 63);
            this.progLive.Name = "progLive";
            this.progLive.Size = new System.Drawing.Size(121, 14);
            this.progLive.TabIndex = 142;
            this.progLive.Visible = false;
            // 
            // progPlayback
            // 
            this.progPlayback.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.progPlayback.Location = new System.Drawing.Point(138, 83);
            this.progPlayback.Name = "progPlayback";
            this.progPlayback.Size = new System.Drawing.Size(121, 14);
            this.progPlayback.TabIndex = 142;
            this.progPlayback.Visible = false;
            // 
            // progOther
            // 
            this.progOther.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.progOther.Location = new System.Drawing.Point(138, 103);
            this.progOther.Name = "progOther";
            this.progOther.Size = new System.Drawing.Size(121, 14);
            this.progOther.TabIndex = 142;
            this.progOther.Visible = false;
            // 
            // tableLayoutPanel16
            // 
            this.tableLayoutPanel16.AutoSize = true;
            this.tableLayoutPanel16.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel16.ColumnCount = 2;
            this.tableLayoutPanel16.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel16.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel16.Controls.Add(this.lblUpSince, 0, 0);
            this.tableLayoutPanel16.Controls.Add(this.lblUpSinceValue, 1, 0);
            this.tableLayoutPanel16.Controls.Add(this.lblOldestFootage, 0, 1);
            this.tableLayoutPanel16.Controls.Add(this.lblOldestFootageValue, 1, 1);
            this.tableLayoutPanel16.Controls.Add(this.lblNewestFootage, 0, 2);
            this.tableLayoutPanel16.Controls.Add(this.lblNewestFootageValue, 1, 2);
            this.tableLayoutPanel16.Location = new System.Drawing.Point(336, 3);
            this.tableLayoutPanel16.Name = "tableLayoutPanel16";
            this.tableLayoutPanel16.RowCount = 3;
            this.tableLayoutPanel1.SetRowSpan(this.tableLayoutPanel16, 6);
            this.tableLayoutPanel16.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel16.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel16.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel16.Size = new System.Drawing.Size(133, 39);
            this.tableLayoutPanel16.TabIndex = 406;
            // 
            // lblUpSince
            // 
            this.lblUpSince.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblUpSince.AutoSize = true;
            this.lblUpSince.BackColor = System.Drawing.SystemColors.Control;
            this.lblUpSince.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblUpSince.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblUpSince.Location = new System.Drawing.Point(3, 0);
            this.lblUpSince.Name = "lblUpSince";
            this.lblUpSince.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblUpSince.Size = new System.Drawing.Size(58, 13);
            this.lblUpSince.TabIndex = 216;
            this.lblUpSince.Text = "_Up Since:";
            this.lblUpSince.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblUpSinceValue
            // 
            this.lblUpSinceValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblUpSinceValue.AutoSize = true;
            this.lblUpSinceValue.BackColor = System.Drawing.SystemColors.Control;
            this.lblUpSinceValue.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblUpSinceValue.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblUpSinceValue.Location = new System.Drawing.Point(105, 0);
            this.lblUpSinceValue.Name = "lblUpSinceValue";
            this.lblUpSinceValue.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblUpSinceValue.Size = new System.Drawing.Size(25, 13);
            this.lblUpSinceValue.TabIndex = 216;
            this.lblUpSinceValue.Text = "N/A";
            this.lblUpSinceValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblOldestFootage
            // 
            this.lblOldestFootage.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblOldestFootage.AutoSize = true;
            this.lblOldestFootage.BackColor = System.Drawing.SystemColors.Control;
            this.lblOldestFootage.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblOldestFootage.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblOldestFootage.Location = new System.Drawing.Point(3, 13);
            this.lblOldestFootage.Name = "lblOldestFootage";
            this.lblOldestFootage.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblOldestFootage.Size = new System.Drawing.Size(91, 13);
            this.lblOldestFootage.TabIndex = 404;
            this.lblOldestFootage.Text = "_Oldest Footage:";
            this.lblOldestFootage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblOldestFootageValue
            // 
            this.lblOldestFootageValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblOldestFootageValue.AutoSize = true;
            this.lblOldestFootageValue.BackColor = System.Drawing.SystemColors.Control;
            this.lblOldestFootageValue.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblOldestFootageValue.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblOldestFootageValue.Location = new System.Drawing.Point(105, 13);
            this.lblOldestFootageValue.Name = "lblOldestFootageValue";
            this.lblOldestFootageValue.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblOldestFootageValue.Size = new System.Drawing.Size(25, 13);
            this.lblOldestFootageValue.TabIndex = 404;
            this.lblOldestFootageValue.Text = "N/A";
            this.lblOldestFootageValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblNewestFootage
            // 
            this.lblNewestFootage.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblNewestFootage.AutoSize = true;
            this.lblNewestFootage.BackColor = System.Drawing.SystemColors.Control;
            this.lblNewestFootage.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblNewestFootage.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblNewestFootage.Location = new System.Drawing.Point(3, 26);
            this.lblNewestFootage.Name = "lblNewestFootage";
            this.lblNewestFootage.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblNewestFootage.Size = new System.Drawing.Size(96, 13);
            this.lblNewestFootage.TabIndex = 405;
            this.lblNewestFootage.Text = "_Newest Footage:";
            this.lblNewestFootage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblNewestFootageValue
            // 
            this.lblNewestFootageValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblNewestFootageValue.AutoSize = true;
            this.lblNewestFootageValue.BackColor = System.Drawing.SystemColors.Control;
            this.lblNewestFootageValue.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblNewestFootageValue.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblNewestFootageValue.Location = new System.Drawing.Point(105, 26);
            this.lblNewestFootageValue.Name = "lblNewestFootageValue";
            this.lblNewestFootageValue.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblNewestFootageValue.Size = new System.Drawing.Size(25, 13);
            this.lblNewestFootageValue.TabIndex = 405;
            this.lblNewestFootageValue.Text = "N/A";
            this.lblNewestFootageValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 1;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.Controls.Add(this.cmdClose, 0, 2);
            this.tlpMain.Controls.Add(this.gbMain, 0, 0);
            this.tlpMain.Controls.Add(this.tableLayoutPanel1, 0, 1);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(6, 6);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 3;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.Size = new System.Drawing.Size(760, 523);
            this.tlpMain.TabIndex = 409;
            // 
            // cmdClose
            // 
            this.cmdClose.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.cmdClose.AutoSize = true;
            this.cmdClose.BackColor = System.Drawing.SystemColors.Control;
            this.cmdClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdClose.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmdClose.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdClose.Location = new System.Drawing.Point(673, 494);
            this.cmdClose.Name = "cmdClose";
            this.cmdClose.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdClose.Size = new System.Drawing.Size(84, 26);
            this.cmdClose.TabIndex = 410;
            this.cmdClose.Text = "_Close";
            this.cmdClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.cmdClose.UseVisualStyleBackColor = false;
            // 
            // tmrUpdate
            // 
            this.tmrUpdate.Interval = 5000;
            this.tmrUpdate.Tick += new System.EventHandler(this.TmrUpdate_Tick);
            // 
            // RecorderStatusForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cmdClose;
            this.ClientSize = new System.Drawing.Size(772, 535);
            this.Controls.Add(this.tlpMain);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RecorderStatusForm";
            this.Padding = new System.Windows.Forms.Padding(6);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "_Recorder Status";
            this.gbMain.ResumeLayout(false);
            this.gbMain.PerformLayout();
            this.tbrMain.ResumeLayout(false);
            this.tbrMain.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel16.ResumeLayout(false);
            this.tableLayoutPanel16.PerformLayout();
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        public System.Windows.Forms.GroupBox gbMain;
        public Vigil.Gui.Controls.VigilTreeView tvwCameras;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lblCpu;
        public Vigil.Gui.Controls.VigilProgressBar progCPU;
        public System.Windows.Forms.Label lblCpuValue;
        private System.Windows.Forms.Label lblMemory;
        public Vigil.Gui.Controls.VigilProgressBar progMem;
        public System.Windows.Forms.Label lblMemoryValue;
        private System.Windows.Forms.Label lblConnectionsAll;
        public Vigil.Gui.Controls.VigilProgressBar progNetTraffic;
        public System.Windows.Forms.Label lblConnectionsAllValue;
        public System.Windows.Forms.Label lblConnectionsLiveValue;
        public System.Windows.Forms.Label lblConnectionsPlaybackValue;
        public System.Windows.Forms.Label lblConnectionsOtherValue;
        public System.Windows.Forms.Label lblConnectionsLive;
        public System.Windows.Forms.Label lblConnectionsPlayback;
        public System.Windows.Forms.Label lblConnectionsOther;
        public Vigil.Gui.Controls.VigilProgressBar progLive;
        public Vigil.Gui.Controls.VigilProgressBar progPlayback;
        public Vigil.Gui.Controls.VigilProgressBar progOther;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel16;
        public System.Windows.Forms.Label lblUpSince;
        public System.Windows.Forms.Label lblUpSinceValue;
        public System.Windows.Forms.Label lblOldestFootage;
        public System.Windows.Forms.Label lblOldestFootageValue;
        public System.Windows.Forms.Label lblNewestFootage;
        public System.Windows.Forms.Label lblNewestFootageValue;
        private System.Windows.Forms.TableLayoutPanel tlpMain;
        public System.Windows.Forms.Button cmdClose;
        private System.Windows.Forms.Timer tmrUpdate;
        public System.Windows.Forms.ImageList ils16x16;
        public Vigil.Gui.Ctrl.VigilToolStrip tbrMain;
        private System.Windows.Forms.ToolStripButton Start;
        private System.Windows.Forms.ToolStripButton Stop;
        private System.Windows.Forms.ToolStripSeparator sep1;
        private System.Windows.Forms.ToolStripButton Reboot;
        private System.Windows.Forms.ToolStripButton Sequence;
        private System.Windows.Forms.ToolStripSeparator sep2;
        private System.Windows.Forms.ToolStripButton UpdateServer;
        private System.Windows.Forms.ToolStripSeparator sep3;
        private System.Windows.Forms.ToolStripButton Hardware;
    }
}
