using System.Windows.Forms;
using System.Drawing;
using System;

namespace VIGILClient.Playback
{
	public partial class frmFullScreenPlayback
	{
		//Form overrides dispose to clean up the component list.
		protected override void Dispose(bool disposing)
		{
			if (!IsDisposed)
			{
				if (disposing && components != null)
					components.Dispose();
				if (timeline1 != null) {
					timeline1.EntryClick -= Timeline1_EntryClick;
					timeline1.EntryMouseMove -= Timeline1_EntryMouseMove;
					timeline1.EntryMouseLeave -= TimeLineEntryMouseLeave;
					timeline1.Rows.Clear();
					timeline1 = null;
				}
				if (elementHost3 != null && !elementHost3.IsDisposed) {
					elementHost3.Dispose();
					elementHost3 = null;
				}
				if (m_frmScrub != null)
					m_frmScrub.Dispose();

				base.Dispose(disposing);
			}
		}
		//Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;
		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFullScreenPlayback));
			this.localchkFastBackwardsPlay = new Vigil.Gui.Controls.VigilCheckBox();
			
			this.localchkFastForwardsPlay = new Vigil.Gui.Controls.VigilCheckBox();
			
			this.localtmrPTZCtrl = new System.Windows.Forms.Timer(this.components);
			this.localtmrCacheStatus = new System.Windows.Forms.Timer(this.components);
			
			this.localtmrHideCursor = new Timer(components);
			
			this.mskScreen = new BriraZo.NET.MaskablePictureBox();
			
			
			this.localpnlStatusRegion = new Panel();
			
			this.lblStatusRegion = new Label();
			
			
			this.tttbrPlayback = new ToolTip(components);
			this.ilsRTLToolbarIcons = new ImageList(components);
			this.ilsToolbarIcons = new ImageList(components);
			this.hostTrackbar = new System.Windows.Forms.Integration.ElementHost();
			
			this.localsldPlayback = new BriraZo.NET.Trackbar();
			
			
			this.elementHost1 = new System.Windows.Forms.Integration.ElementHost();
			
			this.localtbFastBackwardsPlay = new BriraZo.NET.ThrottleButton();
			
			
			this.elementHost2 = new System.Windows.Forms.Integration.ElementHost();
			
			this.localtbFastForwardsPlay = new BriraZo.NET.ThrottleButton();
			
			this.localtbrPlayback = new Vigil.Gui.Ctrl.VigilToolStrip();
			this.FirstFrame = new ToolStripButton();
			
			this.FrameReverse = new ToolStripButton();
			
			this.Pause = new ToolStripButton();
			
			this.Play = new ToolStripButton();
			
			this.FrameAdvance = new ToolStripButton();
			
			this.LastFrame = new ToolStripButton();
			
			this.localsldViewDegree = new Vigil.Gui.Ctrl.VigilTrackBar();
			
			
			this.tableLayoutMain = new TableLayoutPanel();
			this.tableLayoutControls = new TableLayoutPanel();
			
			this.localpbCacheStatus = new CacheStatus();
			
			this.elementHost3 = new System.Windows.Forms.Integration.ElementHost();
			
			this.timeline1 = new BriraZo.NET.Timeline();
			
			this.personImage = new PictureBox();
			this.toolTip = new ToolTip(this.components);
			this.contextMenuThrottle = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripMenuItem();
			this.localpnlStatusRegion.SuspendLayout();
			this.localtbrPlayback.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.localsldViewDegree)).BeginInit();
			this.tableLayoutMain.SuspendLayout();
			this.tableLayoutControls.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.personImage)).BeginInit();
			this.contextMenuThrottle.SuspendLayout();
			this.SuspendLayout();
			//localchkFastBackwardsPlay
			this.localchkFastBackwardsPlay.Anchor = AnchorStyles.Left;
			this.localchkFastBackwardsPlay.Appearance = Appearance.Button;
			this.localchkFastBackwardsPlay.Cursor = Cursors.Default;
			this.localchkFastBackwardsPlay.FlatStyle = FlatStyle.Flat;
			this.localchkFastBackwardsPlay.ForeColor = System.Drawing.SystemColors.ControlText;
			this.localchkFastBackwardsPlay.Image = global::App.Resources.Resources.fast_rewind_16;
			this.localchkFastBackwardsPlay.Location = new Point(59, 3);
			this.localchkFastBackwardsPlay.Name = "localchkFastBackwardsPlay";
			this.localchkFastBackwardsPlay.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.localchkFastBackwardsPlay.Size = new System.Drawing.Size(25, 29);
			this.localchkFastBackwardsPlay.TabIndex = 10;
			this.localchkFastBackwardsPlay.TextAlign = ContentAlignment.BottomCenter;
			this.localchkFastBackwardsPlay.UseVisualStyleBackColor = false;
			this.localchkFastBackwardsPlay.CheckStateChanged += new EventHandler(this.ChkFastBackwardsPlay_CheckStateChanged);
			// 
			// localchkFastForwardsPlay
			// 
			this.localchkFastForwardsPlay.Anchor = AnchorStyles.Left;
			this.localchkFastForwardsPlay.Appearance = Appearance.Button;
			
			this.localchkFastForwardsPlay.Cursor = Cursors.Default;
			this.localchkFastForwardsPlay.FlatStyle = FlatStyle.Flat;
			this.localchkFastForwardsPlay.ForeColor = System.Drawing.SystemColors.ControlText;
			this.localchkFastForwardsPlay.Image = global::App.Resources.Resources.fast_forward_16;
			this.localchkFastForwardsPlay.Location = new Point(503, 3);
			this.localchkFastForwardsPlay.Name = "localchkFastForwardsPlay";
			this.localchkFastForwardsPlay.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.localchkFastForwardsPlay.Size = new System.Drawing.Size(25, 29);
			this.localchkFastForwardsPlay.TabIndex = 9;
			this.localchkFastForwardsPlay.TextAlign = ContentAlignment.BottomCenter;
			this.localchkFastForwardsPlay.UseVisualStyleBackColor = false;
			this.localchkFastForwardsPlay.CheckStateChanged += new EventHandler(this.ChkFastForwardsPlay_CheckStateChanged);
			
			this.localtmrPTZCtrl.Interval = 250;
			//localtmrCacheStatus
			this.localtmrCacheStatus.Enabled = true;
			this.localtmrCacheStatus.Interval = 200;
			//localtmrHideCursor
			this.localtmrHideCursor.Enabled = true;
			this.localtmrHideCursor.Interval = 250;
			this.localtmrHideCursor.Tick += new EventHandler(this.TmrHideCursor_Tick);
			// 
			// mskScreen
			// 
			this.mskScreen.AllowOSD = true;
			this.mskScreen.BackColor = System.Drawing.Color.Black;
			this.mskScreen.Cursor = Cursors.Default;
			this.mskScreen.DigitalCtrl = false;
			this.mskScreen.DigitalPresetMode = false;
			this.mskScreen.DigitalPresetOSDText = "Digital Preset";
			this.mskScreen.DigitalZoomOSDText = "Digital Zoom";
			this.mskScreen.Dirty = false;
			this.mskScreen.Dock = DockStyle.Fill;
			this.mskScreen.ForceMaskLayer = false;
			this.mskScreen.ForceSystemMemory = false;
			this.mskScreen.FullScreen = false;
			this.mskScreen.GridCols = 22;
			this.mskScreen.GridRows = 15;
			this.mskScreen.Location = new Point(3, 3);
			this.mskScreen.LockMask = false;
			this.mskScreen.Mask = new bool[331];
			this.mskScreen.MaskLayer = 0;
			this.mskScreen.MousePointer = System.Windows.Forms.Cursors.Default;
			this.mskScreen.Name = "mskScreen";
			this.mskScreen.PanoramaCtrl = false;
			this.mskScreen.PnlVideoAspectRatio = 0;
			this.mskScreen.RightClickZoom = false;
			this.mskScreen.ShowMask = true;
			this.mskScreen.ShowPTZLine = false;
			this.mskScreen.ShowQuadPTZLine = false;
			this.mskScreen.Size = new System.Drawing.Size(796, 435);
			this.mskScreen.TabIndex = 2;
			this.mskScreen.UseMaskLayer = true;
			this.mskScreen.UseSrcLayer = true;
			this.mskScreen.VideoLayer = 0;
			this.mskScreen.VideoSrcLayer = 0;
			this.mskScreen.VideoType = BriraZo.NET.eVideoType.eVideoAnalog;
			this.mskScreen.ViewPaneBottom = 796;
			this.mskScreen.ViewPaneleft = 0;
			this.mskScreen.ViewPaneRight = 796;
			this.mskScreen.ViewPaneTop = 0;
			this.mskScreen.ZoomEnabled = false;
			this.mskScreen.DblClick += new BriraZo.NET.MaskablePictureBox.DblClickHandler(this.MskScreen_DoubleClick);
			this.mskScreen.PreviewKeyDown += new PreviewKeyDownEventHandler(LocalmskScreen_PreviewKeyDown);
			// 
			// localpnlStatusRegion
			// 
			this.localpnlStatusRegion.Controls.Add(this.lblStatusRegion);
			this.localpnlStatusRegion.Cursor = System.Windows.Forms.Cursors.Default;
			this.localpnlStatusRegion.Dock = System.Windows.Forms.DockStyle.Fill;
			this.localpnlStatusRegion.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			
			this.localpnlStatusRegion.Location = new System.Drawing.Point(3, 453);
			this.localpnlStatusRegion.Name = "localpnlStatusRegion";
			this.localpnlStatusRegion.Padding = new Padding(3);
			this.localpnlStatusRegion.Margin = new Padding(3, 3, 3, 5);
			
			this.localpnlStatusRegion.MinimumSize = new System.Drawing.Size(0, 75);
			this.localpnlStatusRegion.Size = new System.Drawing.Size(796, 75);
			this.localpnlStatusRegion.TabIndex = 3;
			
			this.localpnlStatusRegion.AutoSize = true;
			this.localpnlStatusRegion.TabStop = true;
			this.localpnlStatusRegion.Click += new EventHandler(this.PicStatusRegion_Click);
			// 
			// lblStatusRegion
			// 
			this.lblStatusRegion.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			
			this.lblStatusRegion.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblStatusRegion.Location = new System.Drawing.Point(3, 3);
			this.lblStatusRegion.Name = "lblStatusRegion";
			this.lblStatusRegion.Padding = new Padding(3);
			this.lblStatusRegion.Margin = new Padding(3, 3, 3, 10);
			this.lblStatusRegion.TabIndex = 1;
			this.lblStatusRegion.Text = "StatusRegion";
			this.lblStatusRegion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			
			this.lblStatusRegion.Size = new System.Drawing.Size(790, 59);
			// 
			// ilsRTLToolbarIcons
			// 
			this.ilsRTLToolbarIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilsRTLToolbarIcons.ImageStream")));
			this.ilsRTLToolbarIcons.TransparentColor = System.Drawing.Color.Silver;
			this.ilsRTLToolbarIcons.Images.SetKeyName(0, "LastFrame");
			this.ilsRTLToolbarIcons.Images.SetKeyName(1, "FrameAdvance");
			this.ilsRTLToolbarIcons.Images.SetKeyName(2, "Pause");
			this.ilsRTLToolbarIcons.Images.SetKeyName(3, "FrameReverse");
			this.ilsRTLToolbarIcons.Images.SetKeyName(4, "FirstFrame");
			this.ilsRTLToolbarIcons.Images.SetKeyName(5, "Play");
			// 
			// ilsToolbarIcons
			// 
			this.ilsToolbarIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilsToolbarIcons.ImageStream")));
			this.ilsToolbarIcons.TransparentColor = System.Drawing.Color.Silver;
			this.ilsToolbarIcons.Images.SetKeyName(0, "FirstFrame");
			this.ilsToolbarIcons.Images.SetKeyName(1, "FrameReverse");
			this.ilsToolbarIcons.Images.SetKeyName(2, "Pause");
			this.ilsToolbarIcons.Images.SetKeyName(3, "Play");
			this.ilsToolbarIcons.Images.SetKeyName(4, "FrameAdvance");
			this.ilsToolbarIcons.Images.SetKeyName(5, "LastFrame");
			// 
			// hostTrackbar
			// 
			this.hostTrackbar.AutoSize = true;
			this.hostTrackbar.Dock = DockStyle.Bottom;
			
			this.hostTrackbar.Location = new Point(90, 8);
			this.hostTrackbar.Name = "hostTrackbar";
			this.hostTrackbar.Size = new Size(407, 24);
			this.hostTrackbar.TabIndex = 12;
			this.hostTrackbar.Text = "elementHost3";
			this.hostTrackbar.Child = this.localsldPlayback;
			// 
			// elementHost1
			// 
			this.elementHost1.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.elementHost1.Child = this.localtbFastBackwardsPlay;
			this.elementHost1.ContextMenuStrip = this.contextMenuThrottle;
			this.elementHost1.Location = new System.Drawing.Point(3, 3);
			this.elementHost1.Name = "elementHost1";
			this.elementHost1.Size = new System.Drawing.Size(50, 29);
			this.elementHost1.TabIndex = 4;
			this.elementHost1.Text = "elementHost1";
			// 
			// elementHost2
			// 
			this.elementHost2.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.elementHost2.Child = this.localtbFastForwardsPlay;
			this.elementHost2.ContextMenuStrip = this.contextMenuThrottle;
			this.elementHost2.Location = new System.Drawing.Point(534, 3);
			this.elementHost2.Name = "elementHost2";
			this.elementHost2.Size = new System.Drawing.Size(50, 29);
			this.elementHost2.TabIndex = 5;
			this.elementHost2.Text = "elementHost2";
			// 
			// localtbrPlayback
			// 
			this.localtbrPlayback.Anchor = AnchorStyles.Left;
			this.localtbrPlayback.AutoSize = false;
			this.localtbrPlayback.CanOverflow = false;
			this.localtbrPlayback.ClickThrough = false;
			
			this.localtbrPlayback.Dock = DockStyle.None;
			this.localtbrPlayback.GripStyle = ToolStripGripStyle.Hidden;
			this.localtbrPlayback.ImageList = ilsToolbarIcons;
			this.localtbrPlayback.Items.AddRange(new ToolStripItem[] {
			this.FirstFrame,
			this.FrameReverse,
			this.Pause,
			this.Play,
			this.FrameAdvance,
			this.LastFrame});
			this.localtbrPlayback.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
			this.localtbrPlayback.Location = new System.Drawing.Point(587, 3);
			this.localtbrPlayback.Name = "localtbrPlayback";
			this.localtbrPlayback.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.localtbrPlayback.Size = new System.Drawing.Size(209, 29);
			this.localtbrPlayback.TabIndex = 6;
			
			this.localtbrPlayback.ItemClicked += new ToolStripItemClickedEventHandler(this.TbrPlayback_ButtonClick);
			// 
			// FirstFrame
			// 
			this.FirstFrame.Image = ((System.Drawing.Image)(resources.GetObject("FirstFrame.Image")));
			this.FirstFrame.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.FirstFrame.Name = "FirstFrame";
			this.FirstFrame.Size = new System.Drawing.Size(28, 26);
			this.FirstFrame.Tag = "FirstFrame";
			this.FirstFrame.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			// 
			// FrameReverse
			// 
			this.FrameReverse.Image = ((System.Drawing.Image)(resources.GetObject("FrameReverse.Image")));
			this.FrameReverse.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.FrameReverse.Name = "FrameReverse";
			this.FrameReverse.Size = new System.Drawing.Size(28, 26);
			this.FrameReverse.Tag = "FrameReverse";
			this.FrameReverse.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			// 
			// Pause
			// 
			this.Pause.Image = ((System.Drawing.Image)(resources.GetObject("Pause.Image")));
			this.Pause.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.Pause.Name = "Pause";
			this.Pause.Size = new System.Drawing.Size(28, 26);
			this.Pause.Tag = "Pause";
			this.Pause.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			// 
			// Play
			// 
			this.Play.Image = ((System.Drawing.Image)(resources.GetObject("Play.Image")));
			this.Play.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.Play.Name = "Play";
			this.Play.Size = new System.Drawing.Size(28, 26);
			this.Play.Tag = "Play";
			this.Play.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			// 
			// FrameAdvance
			// 
			this.FrameAdvance.Image = ((System.Drawing.Image)(resources.GetObject("FrameAdvance.Image")));
			this.FrameAdvance.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.FrameAdvance.Name = "FrameAdvance";
			this.FrameAdvance.Size = new System.Drawing.Size(28, 26);
			this.FrameAdvance.Tag = "FrameAdvance";
			this.FrameAdvance.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			// 
			// LastFrame
			// 
			this.LastFrame.Image = ((System.Drawing.Image)(resources.GetObject("LastFrame.Image")));
			this.LastFrame.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.LastFrame.Name = "LastFrame";
			this.LastFrame.Size = new System.Drawing.Size(28, 26);
			this.LastFrame.Tag = "LastFrame";
			this.LastFrame.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			// 
			// localsldViewDegree
			// 
			this.localsldViewDegree.Location = new System.Drawing.Point(111, 59);
			this.localsldViewDegree.Maximum = 100;
			this.localsldViewDegree.Minimum = 9;
			this.localsldViewDegree.Name = "localsldViewDegree";
			this.localsldViewDegree.Size = new System.Drawing.Size(150, 45);
			this.localsldViewDegree.TabIndex = 11;
			this.localsldViewDegree.Value = 9;
			this.localsldViewDegree.Visible = false;
			// 
			// tableLayoutMain
			// 
			this.tableLayoutMain.AutoSize = true;
			this.tableLayoutMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));

			this.tableLayoutMain.ColumnCount = 1;
			this.tableLayoutMain.Controls.Add(this.tableLayoutControls, 0, 3);
			this.tableLayoutMain.Controls.Add(this.mskScreen, 0, 0);
			this.tableLayoutMain.Controls.Add(this.localpnlStatusRegion, 0, 2);
			this.tableLayoutMain.Controls.Add(this.localpbCacheStatus, 0, 1);
			this.tableLayoutMain.Controls.Add(this.elementHost3, 0, 4);
			this.tableLayoutMain.Dock = DockStyle.Fill;
			this.tableLayoutMain.Location = new Point(0, 0);
			this.tableLayoutMain.Name = "tableLayoutMain";
			this.tableLayoutMain.RowCount = 5;
			this.tableLayoutMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100));
			this.tableLayoutMain.RowStyles.Add(new RowStyle());
			this.tableLayoutMain.RowStyles.Add(new RowStyle());
			this.tableLayoutMain.RowStyles.Add(new RowStyle());
			this.tableLayoutMain.RowStyles.Add(new RowStyle());
			this.tableLayoutMain.Size = new System.Drawing.Size(802, 614);
			this.tableLayoutMain.TabIndex = 10;

			//tableLayoutControls
			this.tableLayoutControls.AutoSize = true;
			this.tableLayoutControls.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutControls.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
			this.tableLayoutControls.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
			this.tableLayoutControls.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.tableLayoutControls.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
			this.tableLayoutControls.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
			this.tableLayoutControls.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
			this.tableLayoutControls.ColumnCount = 6;
			this.tableLayoutControls.Controls.Add(localtbrPlayback, 5, 0);
			this.tableLayoutControls.Controls.Add(localchkFastForwardsPlay, 3, 0);

			this.tableLayoutControls.Controls.Add(hostTrackbar, 2, 0);
			this.tableLayoutControls.Controls.Add(elementHost2, 4, 0);
			this.tableLayoutControls.Controls.Add(elementHost1, 0, 0);
			this.tableLayoutControls.Controls.Add(localchkFastBackwardsPlay, 1, 0);
			
			this.tableLayoutControls.Dock = DockStyle.Fill;
			this.tableLayoutControls.Location = new Point(3, 536);
			this.tableLayoutControls.Name = "tableLayoutControls";
			this.tableLayoutControls.RowCount = 1;
			this.tableLayoutControls.RowStyles.Add(new RowStyle());
			this.tableLayoutControls.Size = new System.Drawing.Size(796, 35);
			this.tableLayoutControls.TabIndex = 11;
			
			
			//localpbCacheStatus
			this.localpbCacheStatus.BackColor = System.Drawing.Color.White;
			this.localpbCacheStatus.Dock = DockStyle.Fill;
			this.localpbCacheStatus.Location = new Point(3, 444);
			this.localpbCacheStatus.Name = "localpbCacheStatus";
			this.localpbCacheStatus.ShowDiskCache = false;
			this.localpbCacheStatus.ShowMemCache = false;
			this.localpbCacheStatus.Size = new System.Drawing.Size(796, 3);
			this.localpbCacheStatus.TabIndex = 8;
			this.localpbCacheStatus.Total = 0;
			this.localpbCacheStatus.Value = 0;

			// 
			// elementHost3
			// 
			this.elementHost3.Dock = DockStyle.Fill;
			this.elementHost3.Location = new Point(3, 577);
			
			this.elementHost3.Name = "elementHost3";
			this.elementHost3.Size = new System.Drawing.Size(796, 34);
			this.elementHost3.TabIndex = 12;
			this.elementHost3.Text = "elementHost3";
			this.elementHost3.Child = this.timeline1;

			// 
			// personImage
			// 
			this.personImage.Location = new System.Drawing.Point(371, 267);
			this.personImage.MaximumSize = new Size(60, 80);
			this.personImage.Name = "personImage";
			this.personImage.Size = new System.Drawing.Size(60, 80);
			this.personImage.SizeMode = PictureBoxSizeMode.StretchImage;
			this.personImage.TabIndex = 48;
			this.personImage.TabStop = false;
			this.personImage.Visible = false;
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
			this.contextMenuThrottle.Size = new System.Drawing.Size(181, 202);
			this.contextMenuThrottle.Opening += new System.ComponentModel.CancelEventHandler(this.ContextMenuThrottle_Opening);
			this.contextMenuThrottle.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.ContextMenuThrottle_ItemClicked);
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size(99, 22);
			this.toolStripMenuItem1.Text = "1X";
			this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			this.toolStripMenuItem2.Size = new System.Drawing.Size(99, 22);
			this.toolStripMenuItem2.Text = "3X";
			this.toolStripMenuItem3.Name = "toolStripMenuItem3";
			this.toolStripMenuItem3.Size = new System.Drawing.Size(99, 22);
			this.toolStripMenuItem3.Text = "5X";
			this.toolStripMenuItem4.Name = "toolStripMenuItem4";
			this.toolStripMenuItem4.Size = new System.Drawing.Size(99, 22);
			this.toolStripMenuItem4.Text = "10X";
			this.toolStripMenuItem5.Name = "toolStripMenuItem5";
			this.toolStripMenuItem5.Size = new System.Drawing.Size(99, 22);
			this.toolStripMenuItem5.Text = "15X";
			this.toolStripMenuItem6.Name = "toolStripMenuItem6";
			this.toolStripMenuItem6.Size = new System.Drawing.Size(99, 22);
			this.toolStripMenuItem6.Text = "30X";
			this.toolStripMenuItem7.Name = "toolStripMenuItem7";
			this.toolStripMenuItem7.Size = new System.Drawing.Size(99, 22);
			this.toolStripMenuItem7.Text = "60X";
			this.toolStripMenuItem8.Name = "toolStripMenuItem8";
			this.toolStripMenuItem8.Size = new System.Drawing.Size(99, 22);
			this.toolStripMenuItem8.Text = "120X";
			// 
			// frmFullScreenPlayback
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.ClientSize = new System.Drawing.Size(802, 614);
			this.Controls.Add(this.personImage);
			this.Controls.Add(this.tableLayoutMain);
			this.Controls.Add(this.localsldViewDegree);
			this.Cursor = System.Windows.Forms.Cursors.Default;
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Location = new System.Drawing.Point(352, 225);
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmFullScreenPlayback";
			this.ShowInTaskbar = false;
			this.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Text = "Playback";
			this.Activated += new EventHandler(this.FrmFullScreenPlayback_Activated);
			this.FormClosing += new FormClosingEventHandler(this.FrmFullScreenPlayback_FormClosing);
			this.FormClosed += FrmFullScreenPlayback_FormClosed;
			this.Load += new EventHandler(this.FrmFullScreenPlayback_Load);
			this.Shown += new EventHandler(this.FrmFullScreenPlayback_Shown);
			this.DoubleClick += new EventHandler(this.FrmFullScreenPlayback_DoubleClick);
			this.KeyDown += new KeyEventHandler(this.FrmFullScreenPlayback_KeyDown);
			this.KeyUp += new KeyEventHandler(this.FrmFullScreenPlayback_KeyUp);
			
			this.localpnlStatusRegion.ResumeLayout(false);
			
			this.localtbrPlayback.ResumeLayout(false);
			this.localtbrPlayback.PerformLayout();
			this.localsldViewDegree.EndInit();
			this.tableLayoutMain.ResumeLayout(false);
			this.tableLayoutMain.PerformLayout();
			this.tableLayoutControls.ResumeLayout(false);
			this.tableLayoutControls.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.personImage)).EndInit();
			this.contextMenuThrottle.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		public System.Windows.Forms.Timer localtmrPTZCtrl;
		public System.Windows.Forms.Timer localtmrCacheStatus;
		public CacheStatus localpbCacheStatus;
		public System.Windows.Forms.Timer localtmrHideCursor;
		public BriraZo.NET.MaskablePictureBox mskScreen;
		public System.Windows.Forms.Panel localpnlStatusRegion;
		public System.Windows.Forms.ToolTip tttbrPlayback;
		public System.Windows.Forms.ImageList ilsRTLToolbarIcons;
		public System.Windows.Forms.ImageList ilsToolbarIcons;
		public Vigil.Gui.Ctrl.VigilToolStrip localtbrPlayback;
		public Vigil.Gui.Ctrl.VigilTrackBar localsldViewDegree;
		private System.Windows.Forms.ToolStripButton FirstFrame;
		private System.Windows.Forms.ToolStripButton FrameReverse;
		private System.Windows.Forms.ToolStripButton Pause;
		private System.Windows.Forms.ToolStripButton Play;
		private System.Windows.Forms.ToolStripButton FrameAdvance;
		private System.Windows.Forms.ToolStripButton LastFrame;
		private System.Windows.Forms.Integration.ElementHost elementHost2;
		private BriraZo.NET.ThrottleButton localtbFastForwardsPlay;
		private System.Windows.Forms.Integration.ElementHost elementHost1;
		private BriraZo.NET.ThrottleButton localtbFastBackwardsPlay;
		private System.Windows.Forms.Integration.ElementHost hostTrackbar;
		private System.Windows.Forms.Label lblStatusRegion;
		private System.Windows.Forms.TableLayoutPanel tableLayoutMain;
		private System.Windows.Forms.TableLayoutPanel tableLayoutControls;
		private System.Windows.Forms.PictureBox personImage;
		public Vigil.Gui.Controls.VigilCheckBox localchkFastBackwardsPlay;
		public Vigil.Gui.Controls.VigilCheckBox localchkFastForwardsPlay;
		private System.Windows.Forms.Integration.ElementHost elementHost3;
		private BriraZo.NET.Timeline timeline1;
		private System.Windows.Forms.ToolTip toolTip;
	}
}
