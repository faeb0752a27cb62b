namespace VIGILClient.Playback
{
    internal sealed partial class frmPlaybackTimeline
    {
        private System.ComponentModel.IContainer components;

        #region Windows Form Designer generated code

        [System.Diagnostics.DebuggerStepThrough]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPlaybackTimeline));
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.tmrZoomTimeline = new System.Windows.Forms.Timer(this.components);
            this.eHostSynced = new System.Windows.Forms.Integration.ElementHost();
            this.tbrZoomTimelineSynced = new Vigil.Gui.Ctrl.VigilToolStrip();
            this.ilsZoomTimeline = new System.Windows.Forms.ImageList(this.components);
            this.zoomInSynced = new System.Windows.Forms.ToolStripButton();
            this.zoomOutSynced = new System.Windows.Forms.ToolStripButton();
            this.lblCursorTimestamp = new System.Windows.Forms.Label();
            this.pnlBottomSynced = new System.Windows.Forms.Panel();
            this.pnlTimelineSynced = new System.Windows.Forms.Panel();
            this.pnlTopSynced = new System.Windows.Forms.Panel();
            this.lblSynchronized = new System.Windows.Forms.Label();
            this.btnCollapseSynced = new System.Windows.Forms.Button();
            this.ilsCollapseSynced = new System.Windows.Forms.ImageList(this.components);
            this.ilsCollapse = new System.Windows.Forms.ImageList(this.components);
            this.pnlTopUnsynced = new System.Windows.Forms.Panel();
            this.btnCollapseUnsynced = new System.Windows.Forms.Button();
            this.lblUnsynchronized = new System.Windows.Forms.Label();
            this.pnlTimelineUnsynced = new System.Windows.Forms.Panel();
            this.eHostUnsynced = new System.Windows.Forms.Integration.ElementHost();
            this.pnlBottomUnsynced = new System.Windows.Forms.Panel();
            this.tbrZoomTimelineUnsynced = new Vigil.Gui.Ctrl.VigilToolStrip();
            this.zoomInUnsynced = new System.Windows.Forms.ToolStripButton();
            this.zoomOutUnsynced = new System.Windows.Forms.ToolStripButton();
            this.pnlSeperator = new System.Windows.Forms.Panel();
            this.elementHost2 = new System.Windows.Forms.Integration.ElementHost();
            this.tbFastForwardsPlay = new BriraZo.NET.ThrottleButton();
            this.contextMenuThrottle = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripMenuItem();
            this.elementHost1 = new System.Windows.Forms.Integration.ElementHost();
            this.tbFastBackwardsPlay = new BriraZo.NET.ThrottleButton();
            this.tbrPlayback = new Vigil.Gui.Ctrl.VigilToolStrip();
            this.AddFootageStart = new System.Windows.Forms.ToolStripButton();
            this.FirstFrame = new System.Windows.Forms.ToolStripButton();
            this.ReverseFast = new System.Windows.Forms.ToolStripButton();
            this.Reverse = new System.Windows.Forms.ToolStripButton();
            this.Pause = new System.Windows.Forms.ToolStripButton();
            this.Play = new System.Windows.Forms.ToolStripButton();
            this.PlayFast = new System.Windows.Forms.ToolStripButton();
            this.LastFrame = new System.Windows.Forms.ToolStripButton();
            this.AddFootageEnd = new System.Windows.Forms.ToolStripButton();
            this.pnlPlayback = new System.Windows.Forms.TableLayoutPanel();
            this.contextMenuStripAddFootage = new ContextMenuStripAddFootage();
            this.tbrZoomTimelineSynced.SuspendLayout();
            this.pnlBottomSynced.SuspendLayout();
            this.pnlTimelineSynced.SuspendLayout();
            this.pnlTopSynced.SuspendLayout();
            this.pnlTopUnsynced.SuspendLayout();
            this.pnlTimelineUnsynced.SuspendLayout();
            this.pnlBottomUnsynced.SuspendLayout();
            this.tbrZoomTimelineUnsynced.SuspendLayout();
            this.contextMenuThrottle.SuspendLayout();
            this.tbrPlayback.SuspendLayout();
            this.pnlPlayback.SuspendLayout();
            this.SuspendLayout();
            // 
            // tmrZoomTimeline
            // 
            this.tmrZoomTimeline.Interval = 200;
            this.tmrZoomTimeline.Tick += new System.EventHandler(this.TmrZoomTimeline_Tick);
            // 
            // eHostSynced
            // 
            this.eHostSynced.BackColor = System.Drawing.SystemColors.Control;
            this.eHostSynced.Location = new System.Drawing.Point(0, 0);
            this.eHostSynced.Name = "eHostSynced";
            this.eHostSynced.Size = new System.Drawing.Size(625, 48);
            this.eHostSynced.TabIndex = 0;
            this.eHostSynced.Text = "Timeline Host";
            this.eHostSynced.Child = null;
            // 
            // tbrZoomTimelineSynced
            // 
            this.tbrZoomTimelineSynced.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.tbrZoomTimelineSynced.CanOverflow = false;
            this.tbrZoomTimelineSynced.ClickThrough = false;
            this.tbrZoomTimelineSynced.Dock = System.Windows.Forms.DockStyle.None;
            this.tbrZoomTimelineSynced.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tbrZoomTimelineSynced.ImageList = this.ilsZoomTimeline;
            this.tbrZoomTimelineSynced.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.zoomInSynced,
            this.zoomOutSynced});
            this.tbrZoomTimelineSynced.Location = new System.Drawing.Point(464, 0);
            this.tbrZoomTimelineSynced.Name = "tbrZoomTimelineSynced";
            this.tbrZoomTimelineSynced.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.tbrZoomTimelineSynced.ShowItemToolTips = false;
            this.tbrZoomTimelineSynced.Size = new System.Drawing.Size(161, 25);
            this.tbrZoomTimelineSynced.TabIndex = 5;
            // 
            // ilsZoomTimeline
            // 
            this.ilsZoomTimeline.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilsZoomTimeline.ImageStream")));
            this.ilsZoomTimeline.TransparentColor = System.Drawing.Color.Silver;
            this.ilsZoomTimeline.Images.SetKeyName(0, "zoomin");
            this.ilsZoomTimeline.Images.SetKeyName(1, "zoomout");
            // 
            // zoomInSynced
            // 
            this.zoomInSynced.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zoomInSynced.Image = App.Resources.Resources.ZoomIn_16;
            this.zoomInSynced.Name = "zoomInSynced";
            this.zoomInSynced.Size = new System.Drawing.Size(74, 22);
            this.zoomInSynced.Tag = "zoomin";
            this.zoomInSynced.Text = "_Zoom In";
            this.zoomInSynced.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ZoomInSynced_MouseDown);
            this.zoomInSynced.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ZoomInSynced_MouseUp);
            // 
            // zoomOutSynced
            // 
            this.zoomOutSynced.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zoomOutSynced.Image = App.Resources.Resources.ZoomOut_16;
            this.zoomOutSynced.Name = "zoomOutSynced";
            this.zoomOutSynced.Size = new System.Drawing.Size(84, 22);
            this.zoomOutSynced.Tag = "zoomout";
            this.zoomOutSynced.Text = "_Zoom Out";
            this.zoomOutSynced.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ZoomOutSynced_MouseDown);
            this.zoomOutSynced.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ZoomOutSynced_MouseUp);
            // 
            // lblCursorTimestamp
            // 
            this.lblCursorTimestamp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCursorTimestamp.AutoSize = true;
            this.lblCursorTimestamp.BackColor = System.Drawing.SystemColors.Control;
            this.pnlPlayback.SetColumnSpan(this.lblCursorTimestamp, 3);
            this.lblCursorTimestamp.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblCursorTimestamp.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblCursorTimestamp.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCursorTimestamp.Location = new System.Drawing.Point(0, 0);
            this.lblCursorTimestamp.Margin = new System.Windows.Forms.Padding(0);
            this.lblCursorTimestamp.Name = "lblCursorTimestamp";
            this.lblCursorTimestamp.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblCursorTimestamp.Size = new System.Drawing.Size(625, 13);
            this.lblCursorTimestamp.TabIndex = 1;
            this.lblCursorTimestamp.Text = "2012";
            this.lblCursorTimestamp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlBottomSynced
            // 
            this.pnlBottomSynced.AutoSize = true;
            this.pnlBottomSynced.Controls.Add(this.tbrZoomTimelineSynced);
            this.pnlBottomSynced.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlBottomSynced.Location = new System.Drawing.Point(0, 104);
            this.pnlBottomSynced.Name = "pnlBottomSynced";
            this.pnlBottomSynced.Size = new System.Drawing.Size(625, 25);
            this.pnlBottomSynced.TabIndex = 9;
            this.pnlBottomSynced.Visible = false;
            // 
            // pnlTimelineSynced
            // 
            this.pnlTimelineSynced.AutoScroll = true;
            this.pnlTimelineSynced.BackColor = System.Drawing.Color.White;
            this.pnlTimelineSynced.Controls.Add(this.eHostSynced);
            this.pnlTimelineSynced.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTimelineSynced.Location = new System.Drawing.Point(0, 14);
            this.pnlTimelineSynced.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTimelineSynced.Name = "pnlTimelineSynced";
            this.pnlTimelineSynced.Size = new System.Drawing.Size(625, 90);
            this.pnlTimelineSynced.TabIndex = 10;
            // 
            // pnlTopSynced
            // 
            this.pnlTopSynced.AutoSize = true;
            this.pnlTopSynced.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(254)))), ((int)(((byte)(75)))));
            this.pnlTopSynced.Controls.Add(this.lblSynchronized);
            this.pnlTopSynced.Controls.Add(this.btnCollapseSynced);
            this.pnlTopSynced.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlTopSynced.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTopSynced.Location = new System.Drawing.Point(0, 0);
            this.pnlTopSynced.Name = "pnlTopSynced";
            this.pnlTopSynced.Size = new System.Drawing.Size(625, 14);
            this.pnlTopSynced.TabIndex = 11;
            this.pnlTopSynced.Tag = "DONT_REDRAW";
            this.pnlTopSynced.Visible = false;
            this.pnlTopSynced.Click += new System.EventHandler(this.PnlTopSynced_Click);
            // 
            // lblSynchronized
            // 
            this.lblSynchronized.AutoSize = true;
            this.lblSynchronized.Location = new System.Drawing.Point(3, 1);
            this.lblSynchronized.Name = "lblSynchronized";
            this.lblSynchronized.Size = new System.Drawing.Size(122, 13);
            this.lblSynchronized.TabIndex = 1;
            this.lblSynchronized.Tag = "DONT_REDRAW";
            this.lblSynchronized.Text = "_Synchronized Playback";
            this.lblSynchronized.Click += new System.EventHandler(this.LblSynchronized_Click);
            // 
            // btnCollapseSynced
            // 
            this.btnCollapseSynced.AutoSize = true;
            this.btnCollapseSynced.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(254)))), ((int)(((byte)(75)))));
            this.btnCollapseSynced.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnCollapseSynced.FlatAppearance.BorderSize = 0;
            this.btnCollapseSynced.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCollapseSynced.ImageIndex = 0;
            this.btnCollapseSynced.ImageList = this.ilsCollapseSynced;
            this.btnCollapseSynced.Location = new System.Drawing.Point(603, 0);
            this.btnCollapseSynced.Name = "btnCollapseSynced";
            this.btnCollapseSynced.Size = new System.Drawing.Size(22, 14);
            this.btnCollapseSynced.TabIndex = 0;
            this.btnCollapseSynced.TabStop = false;
            this.btnCollapseSynced.Tag = "DONT_REDRAW_ANY";
            this.btnCollapseSynced.UseVisualStyleBackColor = false;
            this.btnCollapseSynced.Click += new System.EventHandler(this.BtnCollapseSynced_Click);
            // 
            // ilsCollapseSynced
            // 
            this.ilsCollapseSynced.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilsCollapseSynced.ImageStream")));
            this.ilsCollapseSynced.TransparentColor = System.Drawing.Color.Transparent;
            this.ilsCollapseSynced.Images.SetKeyName(0, "down");
            this.ilsCollapseSynced.Images.SetKeyName(1, "up");
            // 
            // ilsCollapse
            // 
            this.ilsCollapse.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilsCollapse.ImageStream")));
            this.ilsCollapse.TransparentColor = System.Drawing.Color.Transparent;
            this.ilsCollapse.Images.SetKeyName(0, "down");
            this.ilsCollapse.Images.SetKeyName(1, "up");
            // 
            // pnlTopUnsynced
            // 
            this.pnlTopUnsynced.AutoSize = true;
            this.pnlTopUnsynced.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(65)))), ((int)(((byte)(74)))));
            this.pnlTopUnsynced.Controls.Add(this.btnCollapseUnsynced);
            this.pnlTopUnsynced.Controls.Add(this.lblUnsynchronized);
            this.pnlTopUnsynced.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlTopUnsynced.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTopUnsynced.Location = new System.Drawing.Point(0, 220);
            this.pnlTopUnsynced.Name = "pnlTopUnsynced";
            this.pnlTopUnsynced.Size = new System.Drawing.Size(625, 14);
            this.pnlTopUnsynced.TabIndex = 13;
            this.pnlTopUnsynced.Tag = "DONT_REDRAW";
            this.pnlTopUnsynced.Visible = false;
            this.pnlTopUnsynced.Click += new System.EventHandler(this.PnlTopUnsynced_Click);
            // 
            // btnCollapseUnsynced
            // 
            this.btnCollapseUnsynced.AutoSize = true;
            this.btnCollapseUnsynced.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(65)))), ((int)(((byte)(74)))));
            this.btnCollapseUnsynced.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnCollapseUnsynced.FlatAppearance.BorderSize = 0;
            this.btnCollapseUnsynced.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCollapseUnsynced.ImageIndex = 0;
            this.btnCollapseUnsynced.ImageList = this.ilsCollapse;
            this.btnCollapseUnsynced.Location = new System.Drawing.Point(603, 0);
            this.btnCollapseUnsynced.Name = "btnCollapseUnsynced";
            this.btnCollapseUnsynced.Size = new System.Drawing.Size(22, 14);
            this.btnCollapseUnsynced.TabIndex = 3;
            this.btnCollapseUnsynced.TabStop = false;
            this.btnCollapseUnsynced.Tag = "DONT_REDRAW_ANY";
            this.btnCollapseUnsynced.UseVisualStyleBackColor = false;
            this.btnCollapseUnsynced.Click += new System.EventHandler(this.BtnCollapseUnsynced_Click);
            // 
            // lblUnsynchronized
            // 
            this.lblUnsynchronized.AutoSize = true;
            this.lblUnsynchronized.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.lblUnsynchronized.Location = new System.Drawing.Point(3, 1);
            this.lblUnsynchronized.Name = "lblUnsynchronized";
            this.lblUnsynchronized.Size = new System.Drawing.Size(134, 13);
            this.lblUnsynchronized.TabIndex = 2;
            this.lblUnsynchronized.Tag = "DONT_REDRAW";
            this.lblUnsynchronized.Text = "_Unsynchronized Playback";
            this.lblUnsynchronized.Click += new System.EventHandler(this.LblUnsynchronized_Click);
            // 
            // pnlTimelineUnsynced
            // 
            this.pnlTimelineUnsynced.BackColor = System.Drawing.Color.White;
            this.pnlTimelineUnsynced.Controls.Add(this.eHostUnsynced);
            this.pnlTimelineUnsynced.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTimelineUnsynced.Location = new System.Drawing.Point(0, 200);
            this.pnlTimelineUnsynced.Name = "pnlTimelineUnsynced";
            this.pnlTimelineUnsynced.Size = new System.Drawing.Size(625, 20);
            this.pnlTimelineUnsynced.TabIndex = 14;
            // 
            // eHostUnsynced
            // 
            this.eHostUnsynced.BackColor = System.Drawing.SystemColors.Control;
            this.eHostUnsynced.Location = new System.Drawing.Point(0, 0);
            this.eHostUnsynced.Name = "eHostUnsynced";
            this.eHostUnsynced.Size = new System.Drawing.Size(200, 41);
            this.eHostUnsynced.TabIndex = 0;
            this.eHostUnsynced.Text = "elementHost1";
            this.eHostUnsynced.Child = null;
            // 
            // pnlBottomUnsynced
            // 
            this.pnlBottomUnsynced.AutoSize = true;
            this.pnlBottomUnsynced.Controls.Add(this.tbrZoomTimelineUnsynced);
            this.pnlBottomUnsynced.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlBottomUnsynced.Location = new System.Drawing.Point(0, 175);
            this.pnlBottomUnsynced.Name = "pnlBottomUnsynced";
            this.pnlBottomUnsynced.Size = new System.Drawing.Size(625, 25);
            this.pnlBottomUnsynced.TabIndex = 15;
            this.pnlBottomUnsynced.Visible = false;
            // 
            // tbrZoomTimelineUnsynced
            // 
            this.tbrZoomTimelineUnsynced.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.tbrZoomTimelineUnsynced.CanOverflow = false;
            this.tbrZoomTimelineUnsynced.ClickThrough = false;
            this.tbrZoomTimelineUnsynced.Dock = System.Windows.Forms.DockStyle.None;
            this.tbrZoomTimelineUnsynced.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tbrZoomTimelineUnsynced.ImageList = this.ilsZoomTimeline;
            this.tbrZoomTimelineUnsynced.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.zoomInUnsynced,
            this.zoomOutUnsynced});
            this.tbrZoomTimelineUnsynced.Location = new System.Drawing.Point(464, 0);
            this.tbrZoomTimelineUnsynced.Name = "tbrZoomTimelineUnsynced";
            this.tbrZoomTimelineUnsynced.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.tbrZoomTimelineUnsynced.ShowItemToolTips = false;
            this.tbrZoomTimelineUnsynced.Size = new System.Drawing.Size(161, 25);
            this.tbrZoomTimelineUnsynced.TabIndex = 5;
            // 
            // zoomInUnsynced
            // 
            this.zoomInUnsynced.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zoomInUnsynced.Image = App.Resources.Resources.ZoomIn_16;
            this.zoomInUnsynced.Name = "zoomInUnsynced";
            this.zoomInUnsynced.Size = new System.Drawing.Size(74, 22);
            this.zoomInUnsynced.Tag = "zoomin";
            this.zoomInUnsynced.Text = "_Zoom In";
            this.zoomInUnsynced.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ZoomInUnsynced_MouseDown);
            this.zoomInUnsynced.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ZoomInUnsynced_MouseUp);
            // 
            // zoomOutUnsynced
            // 
            this.zoomOutUnsynced.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zoomOutUnsynced.Image = App.Resources.Resources.ZoomOut_16;
            this.zoomOutUnsynced.Name = "zoomOutUnsynced";
            this.zoomOutUnsynced.Size = new System.Drawing.Size(84, 22);
            this.zoomOutUnsynced.Tag = "zoomout";
            this.zoomOutUnsynced.Text = "_Zoom Out";
            this.zoomOutUnsynced.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ZoomOutUnsynced_MouseDown);
            this.zoomOutUnsynced.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ZoomOutUnsynced_MouseUp);
            // 
            // pnlSeperator
            // 
            this.pnlSeperator.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.pnlSeperator.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSeperator.Location = new System.Drawing.Point(0, 129);
            this.pnlSeperator.Name = "pnlSeperator";
            this.pnlSeperator.Size = new System.Drawing.Size(625, 5);
            this.pnlSeperator.TabIndex = 16;
            this.pnlSeperator.Visible = false;
            // 
            // elementHost2
            // 
            this.elementHost2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.elementHost2.ContextMenuStrip = this.contextMenuThrottle;
            this.elementHost2.Location = new System.Drawing.Point(436, 16);
            this.elementHost2.Name = "elementHost2";
            this.elementHost2.Size = new System.Drawing.Size(64, 22);
            this.elementHost2.TabIndex = 41;
            this.elementHost2.Text = "elementHost2";
            this.elementHost2.Child = this.tbFastForwardsPlay;
            // 
            // contextMenuThrottle
            // 
            this.contextMenuThrottle.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.toolStripMenuItem2,
            this.toolStripMenuItem3,
            this.toolStripMenuItem4,
            this.toolStripMenuItem5,
            this.toolStripMenuItem6,
            this.toolStripMenuItem7,
            this.toolStripMenuItem8});
            this.contextMenuThrottle.Name = "contextMenuThrottle";
            this.contextMenuThrottle.Size = new System.Drawing.Size(100, 180);
            this.contextMenuThrottle.Opening += new System.ComponentModel.CancelEventHandler(this.ContextMenuThrottle_Opening);
            this.contextMenuThrottle.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.ContextMenuThrottle_ItemClicked);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(99, 22);
            this.toolStripMenuItem1.Text = "1X";
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(99, 22);
            this.toolStripMenuItem2.Text = "3X";
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(99, 22);
            this.toolStripMenuItem3.Text = "5X";
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(99, 22);
            this.toolStripMenuItem4.Text = "10X";
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(99, 22);
            this.toolStripMenuItem5.Text = "15X";
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(99, 22);
            this.toolStripMenuItem6.Text = "30X";
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new System.Drawing.Size(99, 22);
            this.toolStripMenuItem7.Text = "60X";
            // 
            // toolStripMenuItem8
            // 
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            this.toolStripMenuItem8.Size = new System.Drawing.Size(99, 22);
            this.toolStripMenuItem8.Text = "120X";
            // 
            // elementHost1
            // 
            this.elementHost1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.elementHost1.ContextMenuStrip = this.contextMenuThrottle;
            this.elementHost1.Location = new System.Drawing.Point(125, 16);
            this.elementHost1.Name = "elementHost1";
            this.elementHost1.Size = new System.Drawing.Size(64, 22);
            this.elementHost1.TabIndex = 40;
            this.elementHost1.Text = "elementHost1";
            this.elementHost1.Child = this.tbFastBackwardsPlay;
            // 
            // tbrPlayback
            // 
            this.tbrPlayback.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tbrPlayback.CanOverflow = false;
            this.tbrPlayback.ClickThrough = false;
            this.tbrPlayback.Dock = System.Windows.Forms.DockStyle.None;
            this.tbrPlayback.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tbrPlayback.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.AddFootageStart,
            this.FirstFrame,
            this.ReverseFast,
            this.Reverse,
            this.Pause,
            this.Play,
            this.PlayFast,
            this.LastFrame,
            this.AddFootageEnd});
            this.tbrPlayback.Location = new System.Drawing.Point(192, 14);
            this.tbrPlayback.Name = "tbrPlayback";
            this.tbrPlayback.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.tbrPlayback.Size = new System.Drawing.Size(241, 25);
            this.tbrPlayback.TabIndex = 39;
            this.tbrPlayback.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.TbrPlayback_ItemClicked);
            // 
            // AddFootageStart
            // 
            this.AddFootageStart.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.AddFootageStart.Image = App.Resources.Resources.add_blue_16;
            this.AddFootageStart.Name = "AddFootageStart";
            this.AddFootageStart.RightToLeftAutoMirrorImage = true;
            this.AddFootageStart.Size = new System.Drawing.Size(23, 22);
            this.AddFootageStart.Tag = "AddFootageStart";
            this.AddFootageStart.Text = "AddFootageStart";
            this.AddFootageStart.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.AddFootageStart.Click += new System.EventHandler(this.AddFootageStart_Click);
            this.AddFootageStart.MouseDown += new System.Windows.Forms.MouseEventHandler(this.AddFootageStart_MouseDown);
            // 
            // FirstFrame
            // 
            this.FirstFrame.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.FirstFrame.Image = App.Resources.Resources.first_frame_16;
            this.FirstFrame.Name = "FirstFrame";
            this.FirstFrame.RightToLeftAutoMirrorImage = true;
            this.FirstFrame.Size = new System.Drawing.Size(23, 22);
            this.FirstFrame.Tag = "FirstFrame";
            this.FirstFrame.Text = "FirstFrame";
            this.FirstFrame.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // ReverseFast
            // 
            this.ReverseFast.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ReverseFast.Image = App.Resources.Resources.fast_rewind_16;
            this.ReverseFast.Name = "ReverseFast";
            this.ReverseFast.RightToLeftAutoMirrorImage = true;
            this.ReverseFast.Size = new System.Drawing.Size(23, 22);
            this.ReverseFast.Tag = "ReverseFast";
            this.ReverseFast.Text = "ReverseFast";
            this.ReverseFast.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // Reverse
            // 
            this.Reverse.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Reverse.Image = App.Resources.Resources.reverse_16;
            this.Reverse.Name = "Reverse";
            this.Reverse.RightToLeftAutoMirrorImage = true;
            this.Reverse.Size = new System.Drawing.Size(23, 22);
            this.Reverse.Tag = "Reverse";
            this.Reverse.Text = "Reverse";
            this.Reverse.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // Pause
            // 
            this.Pause.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Pause.Image = App.Resources.Resources.pause_16;
            this.Pause.Name = "Pause";
            this.Pause.RightToLeftAutoMirrorImage = true;
            this.Pause.Size = new System.Drawing.Size(23, 22);
            this.Pause.Tag = "Pause";
            this.Pause.Text = "Pause";
            this.Pause.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // Play
            // 
            this.Play.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Play.Image = App.Resources.Resources.play_16;
            this.Play.Name = "Play";
            this.Play.RightToLeftAutoMirrorImage = true;
            this.Play.Size = new System.Drawing.Size(23, 22);
            this.Play.Tag = "Play";
            this.Play.Text = "Play";
            this.Play.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // PlayFast
            // 
            this.PlayFast.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.PlayFast.Image = App.Resources.Resources.fast_forward_16;
            this.PlayFast.Name = "PlayFast";
            this.PlayFast.RightToLeftAutoMirrorImage = true;
            this.PlayFast.Size = new System.Drawing.Size(23, 22);
            this.PlayFast.Tag = "PlayFast";
            this.PlayFast.Text = "PlayFast";
            this.PlayFast.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // LastFrame
            // 
            this.LastFrame.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.LastFrame.Image = App.Resources.Resources.last_frame_16;
            this.LastFrame.Name = "LastFrame";
            this.LastFrame.RightToLeftAutoMirrorImage = true;
            this.LastFrame.Size = new System.Drawing.Size(23, 22);
            this.LastFrame.Tag = "LastFrame";
            this.LastFrame.Text = "LastFrame";
            this.LastFrame.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // AddFootageEnd
            // 
            this.AddFootageEnd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.AddFootageEnd.Image = App.Resources.Resources.add_blue_16;
            this.AddFootageEnd.Name = "AddFootageEnd";
            this.AddFootageEnd.RightToLeftAutoMirrorImage = true;
            this.AddFootageEnd.Size = new System.Drawing.Size(23, 22);
            this.AddFootageEnd.Tag = "AddFootageEnd";
            this.AddFootageEnd.Text = "AddFootageEnd";
            this.AddFootageEnd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.AddFootageEnd.Click += new System.EventHandler(this.AddFootageEnd_Click);
            this.AddFootageEnd.MouseDown += new System.Windows.Forms.MouseEventHandler(this.AddFootageEnd_MouseDown);
            // 
            // pnlPlayback
            // 
            this.pnlPlayback.AutoSize = true;
            this.pnlPlayback.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlPlayback.ColumnCount = 3;
            this.pnlPlayback.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.pnlPlayback.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.pnlPlayback.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.pnlPlayback.Controls.Add(this.elementHost1, 0, 1);
            this.pnlPlayback.Controls.Add(this.lblCursorTimestamp, 0, 0);
            this.pnlPlayback.Controls.Add(this.elementHost2, 2, 1);
            this.pnlPlayback.Controls.Add(this.tbrPlayback, 1, 1);
            this.pnlPlayback.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlPlayback.Location = new System.Drawing.Point(0, 134);
            this.pnlPlayback.Name = "pnlPlayback";
            this.pnlPlayback.RowCount = 2;
            this.pnlPlayback.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.pnlPlayback.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.pnlPlayback.Size = new System.Drawing.Size(625, 41);
            this.pnlPlayback.TabIndex = 1;
            // 
            // contextMenuStripAddFootage
            // 
            this.contextMenuStripAddFootage.AddFootageToStart = false;
            this.contextMenuStripAddFootage.Name = "contextMenuStripAddFootage";
            this.contextMenuStripAddFootage.Size = new System.Drawing.Size(181, 158);
            this.contextMenuStripAddFootage.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.ContextMenuStripAddFootage_ItemClicked);
            // 
            // frmPlaybackTimeline
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(625, 239);
            this.ControlBox = false;
            this.Controls.Add(this.pnlTopUnsynced);
            this.Controls.Add(this.pnlTimelineUnsynced);
            this.Controls.Add(this.pnlBottomUnsynced);
            this.Controls.Add(this.pnlPlayback);
            this.Controls.Add(this.pnlSeperator);
            this.Controls.Add(this.pnlBottomSynced);
            this.Controls.Add(this.pnlTimelineSynced);
            this.Controls.Add(this.pnlTopSynced);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.DisableAutoRTL = true;
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPlaybackTimeline";
            this.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Activated += new System.EventHandler(this.FrmPlaybackTimeline_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmPlaybackTimeline_FormClosed);
            this.Shown += new System.EventHandler(this.FrmPlaybackTimeline_Shown);
            this.SizeChanged += new System.EventHandler(this.FrmPlaybackTimeline_SizeChanged);
            this.tbrZoomTimelineSynced.ResumeLayout(false);
            this.tbrZoomTimelineSynced.PerformLayout();
            this.pnlBottomSynced.ResumeLayout(false);
            this.pnlBottomSynced.PerformLayout();
            this.pnlTimelineSynced.ResumeLayout(false);
            this.pnlTopSynced.ResumeLayout(false);
            this.pnlTopSynced.PerformLayout();
            this.pnlTopUnsynced.ResumeLayout(false);
            this.pnlTopUnsynced.PerformLayout();
            this.pnlTimelineUnsynced.ResumeLayout(false);
            this.pnlBottomUnsynced.ResumeLayout(false);
            this.pnlBottomUnsynced.PerformLayout();
            this.tbrZoomTimelineUnsynced.ResumeLayout(false);
            this.tbrZoomTimelineUnsynced.PerformLayout();
            this.contextMenuThrottle.ResumeLayout(false);
            this.tbrPlayback.ResumeLayout(false);
            this.tbrPlayback.PerformLayout();
            this.pnlPlayback.ResumeLayout(false);
            this.pnlPlayback.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        public System.Windows.Forms.ToolTip toolTip;
        public System.Windows.Forms.Timer tmrZoomTimeline;
        private System.Windows.Forms.ToolStripButton zoomInSynced;
        private System.Windows.Forms.ToolStripButton zoomOutSynced;
        public System.Windows.Forms.ImageList ilsZoomTimeline;
        public System.Windows.Forms.Label lblCursorTimestamp;
        private System.Windows.Forms.Panel pnlBottomSynced;
        private System.Windows.Forms.Integration.ElementHost eHostSynced;
        private System.Windows.Forms.Panel pnlTimelineSynced;
        private System.Windows.Forms.Panel pnlTopSynced;
        private System.Windows.Forms.Button btnCollapseSynced;
        private System.Windows.Forms.ImageList ilsCollapse;
        private System.Windows.Forms.Label lblSynchronized;
        private System.Windows.Forms.Panel pnlTopUnsynced;
        private System.Windows.Forms.Label lblUnsynchronized;
        private System.Windows.Forms.Panel pnlTimelineUnsynced;
        private System.Windows.Forms.Integration.ElementHost eHostUnsynced;
        private System.Windows.Forms.Button btnCollapseUnsynced;
        private System.Windows.Forms.Panel pnlBottomUnsynced;
        private System.Windows.Forms.ToolStripButton zoomInUnsynced;
        private System.Windows.Forms.ToolStripButton zoomOutUnsynced;
        private System.Windows.Forms.Panel pnlSeperator;
        public Vigil.Gui.Ctrl.VigilToolStrip tbrPlayback;
        private System.Windows.Forms.ToolStripButton FirstFrame;
        private System.Windows.Forms.ToolStripButton ReverseFast;
        private System.Windows.Forms.ToolStripButton Reverse;
        private System.Windows.Forms.ToolStripButton Pause;
        private System.Windows.Forms.ToolStripButton Play;
        private System.Windows.Forms.ToolStripButton PlayFast;
        private System.Windows.Forms.ToolStripButton LastFrame;
        private System.Windows.Forms.Integration.ElementHost elementHost2;
        private System.Windows.Forms.Integration.ElementHost elementHost1;
        private BriraZo.NET.ThrottleButton tbFastForwardsPlay;
        private BriraZo.NET.ThrottleButton tbFastBackwardsPlay;
        private System.Windows.Forms.ToolStripButton AddFootageStart;
        private System.Windows.Forms.ToolStripButton AddFootageEnd;
        private System.Windows.Forms.TableLayoutPanel pnlPlayback;
        public Vigil.Gui.Ctrl.VigilToolStrip tbrZoomTimelineSynced;
        public Vigil.Gui.Ctrl.VigilToolStrip tbrZoomTimelineUnsynced;
        private System.Windows.Forms.ImageList ilsCollapseSynced;
        private System.Windows.Forms.ContextMenuStrip contextMenuThrottle;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem6;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem7;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem8;
        private ContextMenuStripAddFootage contextMenuStripAddFootage;
    }
}
