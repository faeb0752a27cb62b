namespace VIGILClient.Playback
{
    using System.ComponentModel;
    using System.Windows.Forms;

    public partial class frmSnapLayoutPlayback : Vigil.Gui.Forms.FormVigilBase, IPlaybackUI, IPlaybackContainer, System.IDisposable, VIGILClient.VPOS.UI.IVPOSPlaybackUI, VIGILClient.WndStatusSerializer.IWndStatusSerializable, VIGILClient.Snaplayout.ISnapLayoutBox, IPlaybackDiskCachePolicyActor, VIGILClient.VPOS.UI.IVPOSEventsView, IAddFootage
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSnapLayoutPlayback));
            this.ToolTipMain = new System.Windows.Forms.ToolTip(this.components);
            this.tmrAudioVolume = new System.Windows.Forms.Timer(this.components);
            this.tbrAdvanced = new Vigil.Gui.Ctrl.VigilToolStrip();
            this.SmartSearch = new System.Windows.Forms.ToolStripButton();
            this.Zoom = new System.Windows.Forms.ToolStripButton();
            this.AdjustImage = new System.Windows.Forms.ToolStripButton();
            this.Audio = new System.Windows.Forms.ToolStripButton();
            this.VPOS = new System.Windows.Forms.ToolStripButton();
            this.ShiftAnalysis = new System.Windows.Forms.ToolStripButton();
            this.AddPlayback = new System.Windows.Forms.ToolStripDropDownButton();
            this.tbrMain = new Vigil.Gui.Ctrl.VigilToolStrip();
            this.ilsToolbar = new System.Windows.Forms.ImageList(this.components);
            this.tbrMain_DiskCacheSwitch = new System.Windows.Forms.ToolStripButton();
            this.Stream = new System.Windows.Forms.ToolStripButton();
            this.Record = new System.Windows.Forms.ToolStripButton();
            this.Export = new System.Windows.Forms.ToolStripButton();
            this.InstantExport = new System.Windows.Forms.ToolStripButton();
            this.tbrMain_Print = new System.Windows.Forms.ToolStripButton();
            this.OSD = new System.Windows.Forms.ToolStripButton();
            this.FullScreen = new System.Windows.Forms.ToolStripButton();
            this.VideoTag = new System.Windows.Forms.ToolStripButton();
            this.Analytics = new System.Windows.Forms.ToolStripButton();
            this.POS = new System.Windows.Forms.ToolStripButton();
            this.Sync = new System.Windows.Forms.ToolStripButton();
            this.Thumbnails = new System.Windows.Forms.ToolStripButton();
            this.DigitalPresets = new System.Windows.Forms.ToolStripButton();
            this.DoorEvents = new System.Windows.Forms.ToolStripButton();
            this.AnprPlates = new System.Windows.Forms.ToolStripButton();
            this.ObjectAnalytics = new System.Windows.Forms.ToolStripButton();
            this.tbrMarkers = new Vigil.Gui.Ctrl.VigilToolStrip();
            this.Start = new System.Windows.Forms.ToolStripButton();
            this.End = new System.Windows.Forms.ToolStripButton();
            this.Clear = new System.Windows.Forms.ToolStripButton();
            this.View = new System.Windows.Forms.ToolStripButton();
            this.AddToStitchedExports = new System.Windows.Forms.ToolStripButton();
            this.ilsPlaybackIcons = new System.Windows.Forms.ImageList(this.components);
            this.sldViewDegree = new Vigil.Gui.Ctrl.VigilTrackBar();
            this.pnlStatusContainer = new System.Windows.Forms.Panel();
            this.tableLayoutTrackbar = new System.Windows.Forms.TableLayoutPanel();
            this.cmdPrevFrame = new Button();
            this.cmdNextFrame = new Button();
            this.pnlPlayback = new System.Windows.Forms.TableLayoutPanel();
            this.tbrPlayback = new Vigil.Gui.Ctrl.VigilToolStrip();
            this.AddFootageStart = new ToolStripButton();
            this.FirstFrame = new ToolStripButton();
            this.ReverseFast = new ToolStripButton();
            this.Reverse = new ToolStripButton();
            this.FrameReverse = new System.Windows.Forms.ToolStripButton();
            this.Pause = new ToolStripButton();
            this.Play = new ToolStripButton();
            this.FrameForward = new System.Windows.Forms.ToolStripButton();
            this.PlayFast = new ToolStripButton();
            this.LastFrame = new ToolStripButton();
            this.AddFootageEnd = new ToolStripButton();
            this.CompactPlay = new ToolStripButton();
            this.CompactPause = new ToolStripButton();
            this.CueToFrameSeperator = new ToolStripSeparator();
            this.CueToFrameText = new ToolStripTextBox();
            this.statusLabelContainer = new System.Windows.Forms.Panel();
            this.lblStatusRegion = new System.Windows.Forms.Label();
            this.pbCacheStatus = new VIGILClient.Playback.CacheStatus();
            this.hostTrackbar = new System.Windows.Forms.Integration.ElementHost();
            this.sldPlayback = new BriraZo.NET.Trackbar();
            this.hostFB = new System.Windows.Forms.Integration.ElementHost();
            this.tbFastBackwardsPlay = new BriraZo.NET.ThrottleButton();
            this.contextMenuThrottle = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripMenuItem();
            this.hostFF = new System.Windows.Forms.Integration.ElementHost();
            this.tbFastForwardsPlay = new BriraZo.NET.ThrottleButton();
            this.pnlScreenContainer = new System.Windows.Forms.Panel();
            this.btnCueToFrame = new System.Windows.Forms.Button();
            this.personImage = new System.Windows.Forms.PictureBox();
            this.pnlSeeking = new System.Windows.Forms.Panel();
            this.lblSeeking = new System.Windows.Forms.Label();
            this.picSeekingAnimation = new System.Windows.Forms.PictureBox();
            this.pnlStatusContainerHost = new System.Windows.Forms.TableLayoutPanel();
            this.picIndicatorLeft = new System.Windows.Forms.PictureBox();
            this.picIndicatorBottom = new System.Windows.Forms.PictureBox();
            this.picIndicatorRight = new System.Windows.Forms.PictureBox();
            this.lblMessage = new System.Windows.Forms.Label();
            this.flowIcons = new System.Windows.Forms.FlowLayoutPanel();
            this.picDiskCacheStatus = new System.Windows.Forms.PictureBox();
            this.picIcon = new System.Windows.Forms.PictureBox();
            this.mskScreen = new BriraZo.NET.MaskablePictureBox();
            this.cboCameras = new Vigil.Gui.Ctrl.VigilComboBox();
            this.tooltipForPicStatusRegion = new System.Windows.Forms.ToolTip(this.components);
            this.tmrMessage = new System.Windows.Forms.Timer(this.components);
            this.contextMenuStripRegister = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tmrActivated = new System.Windows.Forms.Timer(this.components);
            this.tmrCacheStatus = new System.Windows.Forms.Timer(this.components);
            this.tmrPTZCtrl = new System.Windows.Forms.Timer(this.components);
            this.tmrMouseCheck = new System.Windows.Forms.Timer(this.components);
            this.contextMenuStripDigitalPresets = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tmrPositionToolbars = new System.Windows.Forms.Timer(this.components);
            this.contextMenuDoor = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMenuDoorsShowEvents = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuDoorEventFiltering = new System.Windows.Forms.ToolStripMenuItem();
            this.snapController = new Snaplayout.SnapLayoutBoxController();
            this.contextMenuStripAddFootage = new ContextMenuStripAddFootage();
            this.tbrAdvanced.SuspendLayout();
            this.tbrMain.SuspendLayout();
            this.tbrMarkers.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sldViewDegree)).BeginInit();
            this.pnlStatusContainer.SuspendLayout();
            this.tableLayoutTrackbar.SuspendLayout();
            this.pnlPlayback.SuspendLayout();
            this.tbrPlayback.SuspendLayout();
            this.statusLabelContainer.SuspendLayout();
            this.contextMenuThrottle.SuspendLayout();
            this.pnlScreenContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.personImage)).BeginInit();
            this.pnlSeeking.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSeekingAnimation)).BeginInit();
            this.pnlStatusContainerHost.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picIndicatorLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picIndicatorBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picIndicatorRight)).BeginInit();
            this.flowIcons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picDiskCacheStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).BeginInit();
            this.contextMenuDoor.SuspendLayout();
            this.SuspendLayout();
            // 
            // tmrAudioVolume
            // 
            this.tmrAudioVolume.Interval = 200;
            this.tmrAudioVolume.Tick += new System.EventHandler(this.TmrAudioVolume_Tick);
            // 
            // tbrAdvanced
            // 
            this.tbrAdvanced.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.tbrAdvanced.ClickThrough = false;
            this.tbrAdvanced.Dock = System.Windows.Forms.DockStyle.None;
            this.tbrAdvanced.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tbrAdvanced.Items.AddRange(new ToolStripItem[] {
            this.SmartSearch,
            this.Zoom,
            this.AdjustImage,
            this.Audio,
            this.VPOS,
            this.ShiftAnalysis,
            this.AddPlayback});
            this.tbrAdvanced.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.tbrAdvanced.Location = new System.Drawing.Point(973, 178);
            this.tbrAdvanced.Name = "tbrAdvanced";
            this.tbrAdvanced.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.tbrAdvanced.Size = new System.Drawing.Size(30, 163);
            this.tbrAdvanced.TabIndex = 22;
            this.tbrAdvanced.MouseLeave += new System.EventHandler(this.TbrAdvanced_MouseLeave);
            // 
            // SmartSearch
            // 
            this.SmartSearch.CheckOnClick = true;
            this.SmartSearch.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.SmartSearch.Image = App.Resources.Resources.smartsearch_16;
            this.SmartSearch.Name = "SmartSearch";
            this.SmartSearch.RightToLeftAutoMirrorImage = true;
            this.SmartSearch.Size = new System.Drawing.Size(28, 20);
            this.SmartSearch.Text = "SmartSearch";
            this.SmartSearch.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.SmartSearch.Click += new System.EventHandler(this.TbrAdvanced_ButtonClick);
            // 
            // Zoom
            // 
            this.Zoom.CheckOnClick = true;
            this.Zoom.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.Zoom.Image = App.Resources.Resources.zoom_16;
            this.Zoom.Name = "Zoom";
            this.Zoom.RightToLeftAutoMirrorImage = true;
            this.Zoom.Size = new System.Drawing.Size(28, 20);
            this.Zoom.Text = "Zoom";
            this.Zoom.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.Zoom.Click += new System.EventHandler(this.TbrAdvanced_ButtonClick);
            // 
            // AdjustImage
            // 
            this.AdjustImage.CheckOnClick = true;
            this.AdjustImage.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.AdjustImage.Image = App.Resources.Resources.BMP1_16;
            this.AdjustImage.Name = "AdjustImage";
            this.AdjustImage.RightToLeftAutoMirrorImage = true;
            this.AdjustImage.Size = new System.Drawing.Size(28, 20);
            this.AdjustImage.Text = "AdjustImage";
            this.AdjustImage.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.AdjustImage.Click += new System.EventHandler(this.TbrAdvanced_ButtonClick);
            // 
            // Audio
            // 
            this.Audio.CheckOnClick = true;
            this.Audio.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.Audio.Image = App.Resources.Resources.audio_16;
            this.Audio.Name = "Audio";
            this.Audio.RightToLeftAutoMirrorImage = true;
            this.Audio.Size = new System.Drawing.Size(28, 20);
            this.Audio.Text = "Audio";
            this.Audio.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.Audio.Click += new System.EventHandler(this.TbrAdvanced_ButtonClick);
            // 
            // VPOS
            // 
            this.VPOS.CheckOnClick = true;
            this.VPOS.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.VPOS.Image = App.Resources.Resources.V_POS_report__16;
            this.VPOS.Name = "VPOS";
            this.VPOS.RightToLeftAutoMirrorImage = true;
            this.VPOS.Size = new System.Drawing.Size(28, 20);
            this.VPOS.Text = "VPOS";
            this.VPOS.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.VPOS.Click += new System.EventHandler(this.TbrAdvanced_ButtonClick);
            // 
            // ShiftAnalysis
            // 
            this.ShiftAnalysis.CheckOnClick = true;
            this.ShiftAnalysis.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.ShiftAnalysis.Image = App.Resources.Resources.V_POS_report__16;
            this.ShiftAnalysis.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ShiftAnalysis.Name = "ShiftAnalysis";
            this.ShiftAnalysis.Size = new System.Drawing.Size(28, 20);
            this.ShiftAnalysis.Text = "ShiftAnalysis";
            this.ShiftAnalysis.Click += new System.EventHandler(this.TbrAdvanced_ButtonClick);
            // 
            // AddPlayback
            // 
            this.AddPlayback.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.AddPlayback.Image = App.Resources.Resources.camera_16;
            this.AddPlayback.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.AddPlayback.Name = "AddPlayback";
            this.AddPlayback.Size = new System.Drawing.Size(28, 20);
            this.AddPlayback.Text = "AddPlayback";
            this.AddPlayback.DropDownOpening += new System.EventHandler(this.AddPlayback_DropDownOpening);
            this.AddPlayback.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.AddPlayback_DropDownItemClicked);
            // 
            // tbrMain
            // 
            this.tbrMain.ClickThrough = false;
            this.tbrMain.Dock = System.Windows.Forms.DockStyle.None;
            this.tbrMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tbrMain.ImageList = this.ilsToolbar;
            this.tbrMain.Items.AddRange(new ToolStripItem[] {
            this.tbrMain_DiskCacheSwitch,
            this.Stream,
            this.Record,
            this.Export,
            this.InstantExport,
            this.tbrMain_Print,
            this.OSD,
            this.FullScreen,
            this.VideoTag,
            this.Analytics,
            this.POS,
            this.Sync,
            this.Thumbnails,
            this.DigitalPresets,
            this.DoorEvents,
            this.AnprPlates,
            this.ObjectAnalytics});
            this.tbrMain.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.tbrMain.Location = new System.Drawing.Point(0, 65);
            this.tbrMain.Name = "tbrMain";
            this.tbrMain.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.tbrMain.Size = new System.Drawing.Size(24, 393);
            this.tbrMain.TabIndex = 6;
            this.tbrMain.Paint += new System.Windows.Forms.PaintEventHandler(this.TbrMain_Paint);
            this.tbrMain.MouseEnter += new System.EventHandler(this.TbrMain_MouseEnter);
            this.tbrMain.MouseLeave += new System.EventHandler(this.TbrMain_MouseLeave);
            // 
            // ilsToolbar
            // 
            this.ilsToolbar.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilsToolbar.ImageStream")));
            this.ilsToolbar.TransparentColor = System.Drawing.Color.Silver;
            this.ilsToolbar.Images.SetKeyName(0, "RapidStream");
            this.ilsToolbar.Images.SetKeyName(1, "MainStream");
            this.ilsToolbar.Images.SetKeyName(2, "Export");
            this.ilsToolbar.Images.SetKeyName(3, "VideoTag");
            this.ilsToolbar.Images.SetKeyName(4, "POS");
            this.ilsToolbar.Images.SetKeyName(5, "Print");
            this.ilsToolbar.Images.SetKeyName(6, "OSDOn");
            this.ilsToolbar.Images.SetKeyName(7, "OSDOff");
            this.ilsToolbar.Images.SetKeyName(8, "FullScreen");
            this.ilsToolbar.Images.SetKeyName(9, "Analytics");
            this.ilsToolbar.Images.SetKeyName(10, "Synchronized");
            this.ilsToolbar.Images.SetKeyName(11, "Unsynchronized");
            this.ilsToolbar.Images.SetKeyName(12, "JPGExport");
            this.ilsToolbar.Images.SetKeyName(13, "DiskCacheCompleted");
            this.ilsToolbar.Images.SetKeyName(14, "DiskCacheFull");
            this.ilsToolbar.Images.SetKeyName(15, "DiskCacheAutoDisabled");
            this.ilsToolbar.Images.SetKeyName(16, "DiskCacheAutoEnabled");
            this.ilsToolbar.Images.SetKeyName(17, "DiskCacheManulDisabled");
            this.ilsToolbar.Images.SetKeyName(18, "DiskCacheManulEnabled");
            // 
            // tbrMain_DiskCacheSwitch
            // 
            this.tbrMain_DiskCacheSwitch.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tbrMain_DiskCacheSwitch.Image = App.Resources.Resources.DiskCache_Enabled;
            this.tbrMain_DiskCacheSwitch.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbrMain_DiskCacheSwitch.Name = "tbrMain_DiskCacheSwitch";
            this.tbrMain_DiskCacheSwitch.Size = new System.Drawing.Size(22, 20);
            this.tbrMain_DiskCacheSwitch.Text = "DiskCacheSwitch";
            this.tbrMain_DiskCacheSwitch.Click += new System.EventHandler(this.TbrMain_ButtonClick);
            // 
            // Stream
            // 
            this.Stream.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.Stream.Enabled = false;
            this.Stream.Image = App.Resources.Resources.rapaid_stream_16;
            this.Stream.Name = "Stream";
            this.Stream.RightToLeftAutoMirrorImage = true;
            this.Stream.Size = new System.Drawing.Size(22, 20);
            this.Stream.Text = "Stream";
            this.Stream.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.Stream.Click += new System.EventHandler(this.TbrMain_ButtonClick);
            // 
            // Record
            // 
            this.Record.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.Record.Image = App.Resources.Resources.record_disabled;
            this.Record.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Record.Name = "Record";
            this.Record.Size = new System.Drawing.Size(22, 20);
            this.Record.Text = "Record";
            this.Record.Click += new System.EventHandler(this.TbrMain_ButtonClick);
            // 
            // Export
            // 
            this.Export.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.Export.Image = App.Resources.Resources.export_16;
            this.Export.Name = "Export";
            this.Export.RightToLeftAutoMirrorImage = true;
            this.Export.Size = new System.Drawing.Size(22, 20);
            this.Export.Text = "Export";
            this.Export.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.Export.Click += new System.EventHandler(this.TbrMain_ButtonClick);
            // 
            // InstantExport
            // 
            this.InstantExport.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.InstantExport.Image = ((System.Drawing.Image)(resources.GetObject("InstantExport.Image")));
            this.InstantExport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.InstantExport.Name = "InstantExport";
            this.InstantExport.Size = new System.Drawing.Size(22, 20);
            this.InstantExport.Text = "InstantExport";
            this.InstantExport.Click += new System.EventHandler(this.TbrMain_ButtonClick);
            // 
            // tbrMain_Print
            // 
            this.tbrMain_Print.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tbrMain_Print.Image = App.Resources.Resources.print_16;
            this.tbrMain_Print.Name = "tbrMain_Print";
            this.tbrMain_Print.RightToLeftAutoMirrorImage = true;
            this.tbrMain_Print.Size = new System.Drawing.Size(22, 20);
            this.tbrMain_Print.Text = "Print";
            this.tbrMain_Print.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tbrMain_Print.Click += new System.EventHandler(this.TbrMain_ButtonClick);
            // 
            // OSD
            // 
            this.OSD.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.OSD.Image = App.Resources.Resources.OSD_16;
            this.OSD.Name = "OSD";
            this.OSD.RightToLeftAutoMirrorImage = true;
            this.OSD.Size = new System.Drawing.Size(22, 20);
            this.OSD.Text = "OSD";
            this.OSD.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.OSD.Click += new System.EventHandler(this.TbrMain_ButtonClick);
            this.OSD.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OSD_MouseDown);
            // 
            // FullScreen
            // 
            this.FullScreen.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.FullScreen.Image = App.Resources.Resources.FullScreen_16;
            this.FullScreen.Name = "FullScreen";
            this.FullScreen.RightToLeftAutoMirrorImage = true;
            this.FullScreen.Size = new System.Drawing.Size(22, 20);
            this.FullScreen.Text = "FullScreen";
            this.FullScreen.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.FullScreen.Click += new System.EventHandler(this.TbrMain_ButtonClick);
            // 
            // VideoTag
            // 
            this.VideoTag.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.VideoTag.Image = App.Resources.Resources.tag_16;
            this.VideoTag.Name = "VideoTag";
            this.VideoTag.RightToLeftAutoMirrorImage = true;
            this.VideoTag.Size = new System.Drawing.Size(22, 20);
            this.VideoTag.Text = "VideoTag";
            this.VideoTag.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.VideoTag.Click += new System.EventHandler(this.TbrMain_ButtonClick);
            // 
            // Analytics
            // 
            this.Analytics.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.Analytics.Image = App.Resources.Resources.vedioanalytics_16;
            this.Analytics.Name = "Analytics";
            this.Analytics.RightToLeftAutoMirrorImage = true;
            this.Analytics.Size = new System.Drawing.Size(22, 20);
            this.Analytics.Text = "Analytics";
            this.Analytics.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.Analytics.Click += new System.EventHandler(this.TbrMain_ButtonClick);
            // 
            // POS
            // 
            this.POS.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.POS.Image = App.Resources.Resources.POS_16;
            this.POS.Name = "POS";
            this.POS.RightToLeftAutoMirrorImage = true;
            this.POS.Size = new System.Drawing.Size(22, 20);
            this.POS.Text = "POS";
            this.POS.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.POS.Click += new System.EventHandler(this.TbrMain_ButtonClick);
            // 
            // Sync
            // 
            this.Sync.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.Sync.Image = App.Resources.Resources.synchronized_16;
            this.Sync.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Sync.Name = "Sync";
            this.Sync.Size = new System.Drawing.Size(22, 20);
            this.Sync.Text = "Sync";
            this.Sync.ToolTipText = "\r\n";
            this.Sync.Click += new System.EventHandler(this.TbrMain_ButtonClick);
            this.Sync.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Sync_MouseDown);
            // 
            // Thumbnails
            // 
            this.Thumbnails.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.Thumbnails.Image = App.Resources.Resources.ThumbnailBrowser_16;
            this.Thumbnails.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Thumbnails.Name = "Thumbnails";
            this.Thumbnails.Size = new System.Drawing.Size(22, 20);
            this.Thumbnails.Text = "Thumbnails";
            this.Thumbnails.Click += new System.EventHandler(this.TbrMain_ButtonClick);
            // 
            // DigitalPresets
            // 
            this.DigitalPresets.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.DigitalPresets.Image = ((System.Drawing.Image)(resources.GetObject("DigitalPresets.Image")));
            this.DigitalPresets.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.DigitalPresets.Name = "DigitalPresets";
            this.DigitalPresets.Size = new System.Drawing.Size(22, 20);
            this.DigitalPresets.Text = "DigitalPresets";
            this.DigitalPresets.Click += new System.EventHandler(this.TbrMain_ButtonClick);
            // 
            // DoorEvents
            // 
            this.DoorEvents.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.DoorEvents.Image = App.Resources.Resources.GarbeniaDoorClosedRed;
            this.DoorEvents.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.DoorEvents.Name = "DoorEvents";
            this.DoorEvents.Size = new System.Drawing.Size(22, 20);
            this.DoorEvents.Text = "DoorEvents";
            this.DoorEvents.Click += new System.EventHandler(this.DoorEvents_Click);
            // 
            // AnprPlates
            // 
            this.AnprPlates.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.AnprPlates.Image = ((System.Drawing.Image)(resources.GetObject("AnprPlates.Image")));
            this.AnprPlates.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.AnprPlates.Name = "AnprPlates";
            this.AnprPlates.Size = new System.Drawing.Size(22, 20);
            this.AnprPlates.Text = "AnprPlates";
            this.AnprPlates.ToolTipText = "ANPR";
            this.AnprPlates.Click += new System.EventHandler(this.AnprPlates_Click);
            // 
            // ObjectAnalytics
            // 
            this.ObjectAnalytics.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.ObjectAnalytics.Image = ((System.Drawing.Image)(resources.GetObject("ObjectAnalytics.Image")));
            this.ObjectAnalytics.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ObjectAnalytics.Name = "ObjectAnalytics";
            this.ObjectAnalytics.Size = new System.Drawing.Size(22, 20);
            this.ObjectAnalytics.Text = "ObjectAnalytics";
            this.ObjectAnalytics.ToolTipText = "_Object Analytics";
            this.ObjectAnalytics.Click += new System.EventHandler(this.ObjectAnalytics_Click);
            // 
            // tbrMarkers
            // 
            this.tbrMarkers.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tbrMarkers.ClickThrough = false;
            this.tbrMarkers.Dock = System.Windows.Forms.DockStyle.None;
            this.tbrMarkers.Font = new System.Drawing.Font("Tahoma", 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbrMarkers.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tbrMarkers.Items.AddRange(new ToolStripItem[] {
            this.Start,
            this.End,
            this.Clear,
            this.View,
            this.AddToStitchedExports});
            this.tbrMarkers.Location = new System.Drawing.Point(884, 0);
            this.tbrMarkers.Name = "tbrMarkers";
            this.tbrMarkers.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.tbrMarkers.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tbrMarkers.Size = new System.Drawing.Size(118, 25);
            this.tbrMarkers.TabIndex = 8;
            // 
            // Start
            // 
            this.Start.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.Start.Image = App.Resources.Resources.start_16;
            this.Start.Name = "Start";
            this.Start.RightToLeftAutoMirrorImage = true;
            this.Start.Size = new System.Drawing.Size(23, 22);
            this.Start.Text = "Start";
            this.Start.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.Start.Click += new System.EventHandler(this.TbrMarkers_ButtonClick);
            // 
            // End
            // 
            this.End.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.End.Image = App.Resources.Resources.end_16;
            this.End.Name = "End";
            this.End.RightToLeftAutoMirrorImage = true;
            this.End.Size = new System.Drawing.Size(23, 22);
            this.End.Text = "End";
            this.End.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.End.Click += new System.EventHandler(this.TbrMarkers_ButtonClick);
            // 
            // Clear
            // 
            this.Clear.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.Clear.Image = App.Resources.Resources.clear_16;
            this.Clear.Name = "Clear";
            this.Clear.RightToLeftAutoMirrorImage = true;
            this.Clear.Size = new System.Drawing.Size(23, 22);
            this.Clear.Text = "Clear";
            this.Clear.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.Clear.Click += new System.EventHandler(this.TbrMarkers_ButtonClick);
            // 
            // View
            // 
            this.View.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.View.Image = App.Resources.Resources.view_16;
            this.View.Name = "View";
            this.View.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.View.RightToLeftAutoMirrorImage = true;
            this.View.Size = new System.Drawing.Size(23, 22);
            this.View.Text = "View";
            this.View.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.View.Click += new System.EventHandler(this.TbrMarkers_ButtonClick);
            // 
            // AddToStitchedExports
            // 
            this.AddToStitchedExports.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.AddToStitchedExports.Enabled = false;
            this.AddToStitchedExports.Image = App.Resources.Resources.addmerge_16;
            this.AddToStitchedExports.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.AddToStitchedExports.Name = "AddToStitchedExports";
            this.AddToStitchedExports.Size = new System.Drawing.Size(23, 22);
            this.AddToStitchedExports.Text = "AddToStitchedExports";
            this.AddToStitchedExports.ToolTipText = "Add to stitched exports";
            this.AddToStitchedExports.Click += new System.EventHandler(this.TbrMarkers_ButtonClick);
            // 
            // ilsPlaybackIcons
            // 
            this.ilsPlaybackIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilsPlaybackIcons.ImageStream")));
            this.ilsPlaybackIcons.TransparentColor = System.Drawing.Color.Silver;
            this.ilsPlaybackIcons.Images.SetKeyName(0, "play_backwards");
            this.ilsPlaybackIcons.Images.SetKeyName(1, "play");
            this.ilsPlaybackIcons.Images.SetKeyName(2, "pause");
            // 
            // sldViewDegree
            // 
            this.sldViewDegree.Location = new System.Drawing.Point(0, 0);
            this.sldViewDegree.Maximum = 100;
            this.sldViewDegree.Minimum = 25;
            this.sldViewDegree.Name = "sldViewDegree";
            this.sldViewDegree.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.sldViewDegree.Size = new System.Drawing.Size(192, 45);
            this.sldViewDegree.TabIndex = 9;
            this.sldViewDegree.Value = 25;
            this.sldViewDegree.Visible = false;
            // 
            // pnlStatusContainer
            // 
            this.pnlStatusContainer.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left) 
                                                          | AnchorStyles.Right)));
            this.pnlStatusContainer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.pnlStatusContainer.Controls.Add(this.tableLayoutTrackbar);
            this.pnlStatusContainer.Controls.Add(this.pnlPlayback);
            this.pnlStatusContainer.Controls.Add(this.statusLabelContainer);
            this.pnlStatusContainer.Controls.Add(this.pbCacheStatus);
            this.pnlStatusContainer.Location = new System.Drawing.Point(1, 0);
            this.pnlStatusContainer.Margin = new Padding(1, 0, 1, 0);
            this.pnlStatusContainer.Name = "pnlStatusContainer";
            this.pnlStatusContainer.Size = new System.Drawing.Size(1002, 73);
            this.pnlStatusContainer.TabIndex = 39;
            this.pnlStatusContainer.Visible = false;
            this.pnlStatusContainer.VisibleChanged += new System.EventHandler(this.PnlStatusContainer_VisibleChanged);
            // 
            // tableLayoutTrackbar
            // 
            this.tableLayoutTrackbar.AutoSize = true;
            this.tableLayoutTrackbar.ColumnCount = 4;
            this.tableLayoutTrackbar.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutTrackbar.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutTrackbar.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutTrackbar.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutTrackbar.Controls.Add(this.cmdPrevFrame, 0, 0);
            this.tableLayoutTrackbar.Controls.Add(this.cmdNextFrame, 2, 0);
            this.tableLayoutTrackbar.Controls.Add(this.tbrMarkers, 3, 0);
            this.tableLayoutTrackbar.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutTrackbar.Location = new System.Drawing.Point(0, 41);
            this.tableLayoutTrackbar.Name = "tableLayoutTrackbar";
            this.tableLayoutTrackbar.RowCount = 1;
            this.tableLayoutTrackbar.RowStyles.Add(new RowStyle());
            this.tableLayoutTrackbar.Size = new System.Drawing.Size(1002, 25);
            this.tableLayoutTrackbar.TabIndex = 47;
            // 
            // cmdPrevFrame
            // 
            this.cmdPrevFrame.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cmdPrevFrame.BackColor = System.Drawing.SystemColors.Control;
            this.cmdPrevFrame.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdPrevFrame.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmdPrevFrame.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdPrevFrame.Image = App.Resources.Resources.frame_reverse_16;
            this.cmdPrevFrame.Location = new System.Drawing.Point(3, 4);
            this.cmdPrevFrame.Name = "cmdPrevFrame";
            this.cmdPrevFrame.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdPrevFrame.Size = new System.Drawing.Size(26, 16);
            this.cmdPrevFrame.TabIndex = 37;
            this.cmdPrevFrame.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.cmdPrevFrame.UseVisualStyleBackColor = false;
            this.cmdPrevFrame.Click += new System.EventHandler(this.CmdPrevFrame_Click);
            // 
            // cmdNextFrame
            // 
            this.cmdNextFrame.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cmdNextFrame.BackColor = System.Drawing.SystemColors.Control;
            this.cmdNextFrame.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdNextFrame.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmdNextFrame.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdNextFrame.Image = App.Resources.Resources.frame_advance_16;
            this.cmdNextFrame.Location = new System.Drawing.Point(855, 4);
            this.cmdNextFrame.Name = "cmdNextFrame";
            this.cmdNextFrame.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdNextFrame.Size = new System.Drawing.Size(26, 16);
            this.cmdNextFrame.TabIndex = 36;
            this.cmdNextFrame.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.cmdNextFrame.UseVisualStyleBackColor = false;
            this.cmdNextFrame.Click += new System.EventHandler(this.CmdNextFrame_Click);
            // 
            // pnlPlayback
            // 
            this.pnlPlayback.AutoSize = true;
            this.pnlPlayback.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.pnlPlayback.ColumnStyles.Add(new ColumnStyle());
            this.pnlPlayback.Controls.Add(this.tbrPlayback, 0, 0);
            this.pnlPlayback.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlPlayback.Location = new System.Drawing.Point(0, 16);
            this.pnlPlayback.Name = "pnlPlayback";
            this.pnlPlayback.RowStyles.Add(new RowStyle());
            this.pnlPlayback.Size = new System.Drawing.Size(1002, 25);
            this.pnlPlayback.TabIndex = 47;
            // 
            // tbrPlayback
            // 
            this.tbrPlayback.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tbrPlayback.ClickThrough = false;
            this.tbrPlayback.Dock = System.Windows.Forms.DockStyle.None;
            this.tbrPlayback.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tbrPlayback.Items.AddRange(new ToolStripItem[] {
            this.AddFootageStart,
            this.FirstFrame,
            this.ReverseFast,
            this.Reverse,
            this.FrameReverse,
            this.Pause,
            this.Play,
            this.FrameForward,
            this.PlayFast,
            this.LastFrame,
            this.AddFootageEnd,
            this.CompactPlay,
            this.CompactPause,
            this.CueToFrameSeperator,
            this.CueToFrameText});
            this.tbrPlayback.Location = new System.Drawing.Point(298, 0);
            this.tbrPlayback.Name = "tbrPlayback";
            this.tbrPlayback.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.tbrPlayback.Size = new System.Drawing.Size(405, 25);
            this.tbrPlayback.TabIndex = 39;
            this.tbrPlayback.MouseEnter += new System.EventHandler(this.TbrPlayback_MouseEnter);
            // 
            // AddFootageStart
            // 
            this.AddFootageStart.DisplayStyle = ToolStripItemDisplayStyle.Image;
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
            this.FirstFrame.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.FirstFrame.Image = App.Resources.Resources.first_frame_16;
            this.FirstFrame.Name = "FirstFrame";
            this.FirstFrame.RightToLeftAutoMirrorImage = true;
            this.FirstFrame.Size = new System.Drawing.Size(23, 22);
            this.FirstFrame.Tag = "FirstFrame";
            this.FirstFrame.Text = "FirstFrame";
            this.FirstFrame.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.FirstFrame.Click += new System.EventHandler(this.TbrPlayback_ItemClicked);
            // 
            // ReverseFast
            // 
            this.ReverseFast.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.ReverseFast.Image = App.Resources.Resources.fast_rewind_16;
            this.ReverseFast.Name = "ReverseFast";
            this.ReverseFast.RightToLeftAutoMirrorImage = true;
            this.ReverseFast.Size = new System.Drawing.Size(23, 22);
            this.ReverseFast.Tag = "ReverseFast";
            this.ReverseFast.Text = "ReverseFast";
            this.ReverseFast.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.ReverseFast.Click += new System.EventHandler(this.TbrPlayback_ItemClicked);
            // 
            // Reverse
            // 
            this.Reverse.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.Reverse.Image = App.Resources.Resources.reverse_16;
            this.Reverse.Name = "Reverse";
            this.Reverse.RightToLeftAutoMirrorImage = true;
            this.Reverse.Size = new System.Drawing.Size(23, 22);
            this.Reverse.Tag = "Reverse";
            this.Reverse.Text = "Reverse";
            this.Reverse.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.Reverse.Click += new System.EventHandler(this.TbrPlayback_ItemClicked);
            // 
            // FrameReverse
            // 
            this.FrameReverse.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.FrameReverse.Image = App.Resources.Resources.frame_reverse_16;
            this.FrameReverse.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.FrameReverse.Name = "FrameReverse";
            this.FrameReverse.Size = new System.Drawing.Size(23, 22);
            this.FrameReverse.Click += new System.EventHandler(this.FrameReverse_Click);
            // 
            // Pause
            // 
            this.Pause.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.Pause.Image = App.Resources.Resources.pause_16;
            this.Pause.Name = "Pause";
            this.Pause.RightToLeftAutoMirrorImage = true;
            this.Pause.Size = new System.Drawing.Size(23, 22);
            this.Pause.Tag = "Pause";
            this.Pause.Text = "Pause";
            this.Pause.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.Pause.Click += new System.EventHandler(this.TbrPlayback_ItemClicked);
            // 
            // Play
            // 
            this.Play.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.Play.Image = App.Resources.Resources.play_16;
            this.Play.Name = "Play";
            this.Play.RightToLeftAutoMirrorImage = true;
            this.Play.Size = new System.Drawing.Size(23, 22);
            this.Play.Tag = "Play";
            this.Play.Text = "Play";
            this.Play.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.Play.Click += new System.EventHandler(this.TbrPlayback_ItemClicked);
            // 
            // FrameForward
            // 
            this.FrameForward.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.FrameForward.Image = App.Resources.Resources.frame_advance_16;
            this.FrameForward.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.FrameForward.Name = "FrameForward";
            this.FrameForward.Size = new System.Drawing.Size(23, 22);
            this.FrameForward.Click += new System.EventHandler(this.FrameForward_Click);
            // 
            // PlayFast
            // 
            this.PlayFast.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.PlayFast.Image = App.Resources.Resources.fast_forward_16;
            this.PlayFast.Name = "PlayFast";
            this.PlayFast.RightToLeftAutoMirrorImage = true;
            this.PlayFast.Size = new System.Drawing.Size(23, 22);
            this.PlayFast.Tag = "PlayFast";
            this.PlayFast.Text = "PlayFast";
            this.PlayFast.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.PlayFast.Click += new System.EventHandler(this.TbrPlayback_ItemClicked);
            // 
            // LastFrame
            // 
            this.LastFrame.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.LastFrame.Image = App.Resources.Resources.last_frame_16;
            this.LastFrame.Name = "LastFrame";
            this.LastFrame.RightToLeftAutoMirrorImage = true;
            this.LastFrame.Size = new System.Drawing.Size(23, 22);
            this.LastFrame.Tag = "LastFrame";
            this.LastFrame.Text = "LastFrame";
            this.LastFrame.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.LastFrame.Click += new System.EventHandler(this.TbrPlayback_ItemClicked);
            // 
            // AddFootageEnd
            // 
            this.AddFootageEnd.DisplayStyle = ToolStripItemDisplayStyle.Image;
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
            // CompactPlay
            // 
            this.CompactPlay.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.CompactPlay.Image = App.Resources.Resources.play_16;
            this.CompactPlay.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.CompactPlay.Name = "CompactPlay";
            this.CompactPlay.Size = new System.Drawing.Size(23, 22);
            this.CompactPlay.Tag = "Play";
            this.CompactPlay.Text = "CompactPlay";
            this.CompactPlay.Visible = false;
            this.CompactPlay.Click += new System.EventHandler(this.TbrPlayback_ItemClicked);
            // 
            // CompactPause
            // 
            this.CompactPause.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.CompactPause.Image = App.Resources.Resources.pause_16;
            this.CompactPause.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.CompactPause.Name = "CompactPause";
            this.CompactPause.Size = new System.Drawing.Size(23, 22);
            this.CompactPause.Tag = "Pause";
            this.CompactPause.Text = "CompactPause";
            this.CompactPause.Visible = false;
            this.CompactPause.Click += new System.EventHandler(this.TbrPlayback_ItemClicked);
            // 
            // CueToFrameSeperator
            // 
            this.CueToFrameSeperator.Margin = new Padding(1, 0, 3, 0);
            this.CueToFrameSeperator.Name = "CueToFrameSeperator";
            this.CueToFrameSeperator.Size = new System.Drawing.Size(6, 25);
            // 
            // CueToFrameText
            // 
            this.CueToFrameText.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.CueToFrameText.MaxLength = 9;
            this.CueToFrameText.Name = "CueToFrameText";
            this.CueToFrameText.Size = new System.Drawing.Size(60, 25);
            this.CueToFrameText.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CueToFrameText_KeyPress);
            // 
            // statusLabelContainer
            // 
            this.statusLabelContainer.Controls.Add(this.lblStatusRegion);
            this.statusLabelContainer.Dock = System.Windows.Forms.DockStyle.Top;
            this.statusLabelContainer.Location = new System.Drawing.Point(0, 3);
            this.statusLabelContainer.Name = "statusLabelContainer";
            this.statusLabelContainer.Size = new System.Drawing.Size(1002, 13);
            this.statusLabelContainer.TabIndex = 50;
            // 
            // lblStatusRegion
            // 
            this.lblStatusRegion.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
                                                     | AnchorStyles.Right)));
            this.lblStatusRegion.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.lblStatusRegion.Location = new System.Drawing.Point(0, 0);
            this.lblStatusRegion.Name = "lblStatusRegion";
            this.lblStatusRegion.Size = new System.Drawing.Size(1002, 13);
            this.lblStatusRegion.TabIndex = 41;
            this.lblStatusRegion.Text = "Status";
            this.lblStatusRegion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pbCacheStatus
            // 
            this.pbCacheStatus.BackColor = System.Drawing.Color.Blue;
            this.pbCacheStatus.Dock = System.Windows.Forms.DockStyle.Top;
            this.pbCacheStatus.Location = new System.Drawing.Point(0, 0);
            this.pbCacheStatus.Margin = new Padding(3, 0, 3, 0);
            this.pbCacheStatus.Name = "pbCacheStatus";
            this.pbCacheStatus.ShowDiskCache = false;
            this.pbCacheStatus.ShowMemCache = false;
            this.pbCacheStatus.Size = new System.Drawing.Size(1002, 3);
            this.pbCacheStatus.TabIndex = 3;
            this.pbCacheStatus.Total = 0;
            this.pbCacheStatus.Value = 0;
            // 
            // hostTrackbar
            // 
            this.hostTrackbar.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            this.hostTrackbar.Location = new System.Drawing.Point(142, 281);
            this.hostTrackbar.Name = "hostTrackbar";
            this.hostTrackbar.Size = new System.Drawing.Size(397, 24);
            this.hostTrackbar.TabIndex = 42;
            this.hostTrackbar.Text = "elementHost1";
            this.hostTrackbar.Child = this.sldPlayback;
            // 
            // hostFB
            // 
            this.hostFB.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.hostFB.ContextMenuStrip = this.contextMenuThrottle;
            this.hostFB.Location = new System.Drawing.Point(161, 324);
            this.hostFB.Margin = new Padding(0);
            this.hostFB.Name = "hostFB";
            this.hostFB.Size = new System.Drawing.Size(57, 27);
            this.hostFB.TabIndex = 40;
            this.hostFB.Text = "elementHost1";
            this.hostFB.Child = this.tbFastBackwardsPlay;
            // 
            // contextMenuThrottle
            // 

            this.contextMenuThrottle.Items.AddRange(new ToolStripItem[] { this.toolStripMenuItem1, this.toolStripMenuItem2, this.toolStripMenuItem3, this.toolStripMenuItem4, this.toolStripMenuItem5, this.toolStripMenuItem6, this.toolStripMenuItem7, this.toolStripMenuItem8 });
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
            // hostFF
            // 
            this.hostFF.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.hostFF.ContextMenuStrip = this.contextMenuThrottle;
            this.hostFF.Location = new System.Drawing.Point(224, 324);
            this.hostFF.Margin = new Padding(0);
            this.hostFF.Name = "hostFF";
            this.hostFF.Size = new System.Drawing.Size(57, 27);
            this.hostFF.TabIndex = 41;
            this.hostFF.Text = "elementHost2";
            this.hostFF.Child = this.tbFastForwardsPlay;
            // 
            // pnlScreenContainer
            // 
            this.pnlScreenContainer.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
                                           | AnchorStyles.Left) 
                                           | AnchorStyles.Right)));
            this.pnlScreenContainer.BackColor = System.Drawing.SystemColors.Control;
            this.pnlScreenContainer.Controls.Add(this.btnCueToFrame);
            this.pnlScreenContainer.Controls.Add(this.personImage);
            this.pnlScreenContainer.Controls.Add(this.pnlSeeking);
            this.pnlScreenContainer.Controls.Add(this.tbrMain);
            this.pnlScreenContainer.Controls.Add(this.pnlStatusContainerHost);
            this.pnlScreenContainer.Controls.Add(this.picIndicatorLeft);
            this.pnlScreenContainer.Controls.Add(this.picIndicatorBottom);
            this.pnlScreenContainer.Controls.Add(this.picIndicatorRight);
            this.pnlScreenContainer.Controls.Add(this.lblMessage);
            this.pnlScreenContainer.Controls.Add(this.flowIcons);
            this.pnlScreenContainer.Controls.Add(this.mskScreen);
            this.pnlScreenContainer.Controls.Add(this.sldViewDegree);
            this.pnlScreenContainer.Controls.Add(this.hostFB);
            this.pnlScreenContainer.Controls.Add(this.hostFF);
            this.pnlScreenContainer.Controls.Add(this.hostTrackbar);
            this.pnlScreenContainer.Location = new System.Drawing.Point(1, 19);
            this.pnlScreenContainer.Margin = new Padding(0);
            this.pnlScreenContainer.Name = "pnlScreenContainer";
            this.pnlScreenContainer.Size = new System.Drawing.Size(1003, 466);
            this.pnlScreenContainer.TabIndex = 1;
            this.pnlScreenContainer.SizeChanged += new System.EventHandler(this.PnlScreenContrainer_SizeChanged);
            // 
            // btnCueToFrame
            // 
            this.btnCueToFrame.AutoSize = true;
            this.btnCueToFrame.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnCueToFrame.Font = new System.Drawing.Font("Tahoma", 7.5F);
            this.btnCueToFrame.Location = new System.Drawing.Point(742, 314);
            this.btnCueToFrame.Margin = new Padding(0);
            this.btnCueToFrame.Name = "btnCueToFrame";
            this.btnCueToFrame.Size = new System.Drawing.Size(38, 22);
            this.btnCueToFrame.TabIndex = 48;
            this.btnCueToFrame.Text = "_Cue";
            this.btnCueToFrame.UseVisualStyleBackColor = true;
            this.btnCueToFrame.Visible = false;
            this.btnCueToFrame.Click += new System.EventHandler(this.BtnCueToFrame_Click);
            // 
            // personImage
            // 
            this.personImage.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.personImage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.personImage.Location = new System.Drawing.Point(468, 112);
            this.personImage.MaximumSize = new System.Drawing.Size(60, 80);
            this.personImage.Name = "personImage";
            this.personImage.Size = new System.Drawing.Size(60, 80);
            this.personImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.personImage.TabIndex = 47;
            this.personImage.TabStop = false;
            this.personImage.Visible = false;
            this.personImage.Click += new System.EventHandler(this.PersonImage_Click);
            // 
            // pnlSeeking
            // 
            this.pnlSeeking.AutoSize = true;
            this.pnlSeeking.BackColor = System.Drawing.Color.Transparent;
            this.pnlSeeking.Controls.Add(this.lblSeeking);
            this.pnlSeeking.Controls.Add(this.picSeekingAnimation);
            this.pnlSeeking.Location = new System.Drawing.Point(447, 296);
            this.pnlSeeking.Margin = new Padding(1);
            this.pnlSeeking.Name = "pnlSeeking";
            this.pnlSeeking.Size = new System.Drawing.Size(113, 18);
            this.pnlSeeking.TabIndex = 40;
            this.pnlSeeking.Visible = false;
            // 
            // lblSeeking
            // 
            this.lblSeeking.AutoSize = true;
            this.lblSeeking.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSeeking.Location = new System.Drawing.Point(18, 2);
            this.lblSeeking.Margin = new Padding(0);
            this.lblSeeking.Name = "lblSeeking";
            this.lblSeeking.Size = new System.Drawing.Size(61, 13);
            this.lblSeeking.TabIndex = 1;
            this.lblSeeking.Text = "Seeking...";
            // 
            // picSeekingAnimation
            // 
            this.picSeekingAnimation.Image = ((System.Drawing.Image)(resources.GetObject("picSeekingAnimation.Image")));
            this.picSeekingAnimation.Location = new System.Drawing.Point(2, 1);
            this.picSeekingAnimation.Margin = new Padding(0);
            this.picSeekingAnimation.Name = "picSeekingAnimation";
            this.picSeekingAnimation.Size = new System.Drawing.Size(16, 16);
            this.picSeekingAnimation.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picSeekingAnimation.TabIndex = 48;
            this.picSeekingAnimation.TabStop = false;
            // 
            // pnlStatusContainerHost
            // 
            this.pnlStatusContainerHost.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left) 
                                           | AnchorStyles.Right)));
            this.pnlStatusContainerHost.AutoSize = true;
            this.pnlStatusContainerHost.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.pnlStatusContainerHost.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.pnlStatusContainerHost.ColumnCount = 1;
            this.pnlStatusContainerHost.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.pnlStatusContainerHost.Controls.Add(this.pnlStatusContainer, 0, 0);
            this.pnlStatusContainerHost.Location = new System.Drawing.Point(0, 394);
            this.pnlStatusContainerHost.Margin = new Padding(0);
            this.pnlStatusContainerHost.Name = "pnlStatusContainerHost";
            this.pnlStatusContainerHost.RowCount = 2;
            this.pnlStatusContainerHost.RowStyles.Add(new RowStyle());
            this.pnlStatusContainerHost.RowStyles.Add(new RowStyle());
            this.pnlStatusContainerHost.Size = new System.Drawing.Size(1004, 73);
            this.pnlStatusContainerHost.TabIndex = 46;
            this.pnlStatusContainerHost.LocationChanged += new System.EventHandler(this.PnlStatusContainerHost_LocationSizeChanged);
            this.pnlStatusContainerHost.SizeChanged += new System.EventHandler(this.PnlStatusContainerHost_LocationSizeChanged);
            // 
            // picIndicatorLeft
            // 
            this.picIndicatorLeft.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.picIndicatorLeft.BackColor = System.Drawing.Color.Black;
            this.picIndicatorLeft.Image = ((System.Drawing.Image)(resources.GetObject("picIndicatorLeft.Image")));
            this.picIndicatorLeft.Location = new System.Drawing.Point(0, 55);
            this.picIndicatorLeft.Name = "picIndicatorLeft";
            this.picIndicatorLeft.Size = new System.Drawing.Size(4, 16);
            this.picIndicatorLeft.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picIndicatorLeft.TabIndex = 43;
            this.picIndicatorLeft.TabStop = false;
            this.picIndicatorLeft.MouseHover += new System.EventHandler(this.PicIndicatorLeft_MouseHover);
            // 
            // picIndicatorBottom
            // 
            this.picIndicatorBottom.BackColor = System.Drawing.Color.Transparent;
            this.picIndicatorBottom.Image = ((System.Drawing.Image)(resources.GetObject("picIndicatorBottom.Image")));
            this.picIndicatorBottom.Location = new System.Drawing.Point(487, 353);
            this.picIndicatorBottom.Margin = new Padding(0);
            this.picIndicatorBottom.Name = "picIndicatorBottom";
            this.picIndicatorBottom.Size = new System.Drawing.Size(16, 4);
            this.picIndicatorBottom.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picIndicatorBottom.TabIndex = 45;
            this.picIndicatorBottom.TabStop = false;
            this.picIndicatorBottom.MouseHover += new System.EventHandler(this.PicIndicatorBottom_MouseHover);
            // 
            // picIndicatorRight
            // 
            this.picIndicatorRight.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.picIndicatorRight.BackColor = System.Drawing.Color.Black;
            this.picIndicatorRight.Image = ((System.Drawing.Image)(resources.GetObject("picIndicatorRight.Image")));
            this.picIndicatorRight.Location = new System.Drawing.Point(998, 109);
            this.picIndicatorRight.Name = "picIndicatorRight";
            this.picIndicatorRight.Size = new System.Drawing.Size(4, 16);
            this.picIndicatorRight.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picIndicatorRight.TabIndex = 44;
            this.picIndicatorRight.TabStop = false;
            this.picIndicatorRight.MouseHover += new System.EventHandler(this.PicIndicatorRight_MouseHover);
            // 
            // lblMessage
            // 
            this.lblMessage.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblMessage.AutoSize = true;
            this.lblMessage.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lblMessage.Location = new System.Drawing.Point(475, 188);
            this.lblMessage.Margin = new Padding(0);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(0, 17);
            this.lblMessage.TabIndex = 0;
            this.lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblMessage.VisibleChanged += new System.EventHandler(this.LblMessage_VisibleChanged);
            // 
            // flowIcons
            // 
            this.flowIcons.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.flowIcons.AutoSize = true;
            this.flowIcons.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.flowIcons.BackColor = System.Drawing.Color.Transparent;
            this.flowIcons.Controls.Add(this.picDiskCacheStatus);
            this.flowIcons.Controls.Add(this.picIcon);
            this.flowIcons.Location = new System.Drawing.Point(969, 16);
            this.flowIcons.Name = "flowIcons";
            this.flowIcons.Size = new System.Drawing.Size(32, 16);
            this.flowIcons.TabIndex = 42;
            // 
            // picDiskCacheStatus
            // 
            this.picDiskCacheStatus.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.picDiskCacheStatus.BackColor = System.Drawing.Color.Transparent;
            this.picDiskCacheStatus.Image = App.Resources.Resources.DiskCache_Caching;
            this.picDiskCacheStatus.InitialImage = null;
            this.picDiskCacheStatus.Location = new System.Drawing.Point(0, 0);
            this.picDiskCacheStatus.Margin = new Padding(0);
            this.picDiskCacheStatus.Name = "picDiskCacheStatus";
            this.picDiskCacheStatus.Size = new System.Drawing.Size(16, 16);
            this.picDiskCacheStatus.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picDiskCacheStatus.TabIndex = 47;
            this.picDiskCacheStatus.TabStop = false;
            this.picDiskCacheStatus.Visible = false;
            // 
            // picIcon
            // 
            this.picIcon.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.picIcon.BackColor = System.Drawing.Color.Transparent;
            this.picIcon.Cursor = System.Windows.Forms.Cursors.Default;
            this.picIcon.Image = ((System.Drawing.Image)(resources.GetObject("picIcon.Image")));
            this.picIcon.Location = new System.Drawing.Point(16, 0);
            this.picIcon.Margin = new Padding(0);
            this.picIcon.Name = "picIcon";
            this.picIcon.Size = new System.Drawing.Size(16, 16);
            this.picIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picIcon.TabIndex = 1;
            this.picIcon.TabStop = false;
            // 
            // mskScreen
            // 
            this.mskScreen.AllowOSD = true;
            this.mskScreen.BackColor = System.Drawing.Color.Black;
            this.mskScreen.Cursor = System.Windows.Forms.Cursors.Default;
            this.mskScreen.DigitalCtrl = false;
            this.mskScreen.DigitalPresetMode = false;
            this.mskScreen.DigitalPresetOSDText = "Digital Preset";
            this.mskScreen.DigitalZoomOSDText = "Digital Zoom";
            this.mskScreen.Dirty = false;
            this.mskScreen.ForceMaskLayer = false;
            this.mskScreen.ForceSystemMemory = false;
            this.mskScreen.FullScreen = false;
            this.mskScreen.GridCols = 22;
            this.mskScreen.GridRows = 15;
            this.mskScreen.Location = new System.Drawing.Point(24, 3);
            this.mskScreen.LockMask = false;
            this.mskScreen.Mask = new bool[331];
            this.mskScreen.MaskLayer = 0;
            this.mskScreen.MousePointer = System.Windows.Forms.Cursors.Default;
            this.mskScreen.Name = "mskScreen";
            this.mskScreen.PanoramaCtrl = false;
            this.mskScreen.PnlVideoAspectRatio = 0D;
            this.mskScreen.RelativeMoveCtrl = false;
            this.mskScreen.RelativeMoveCtrlSupported = false;
            this.mskScreen.RightClickZoom = false;
            this.mskScreen.ShowMask = true;
            this.mskScreen.ShowPTZLine = true;
            this.mskScreen.ShowQuadPTZLine = false;
            this.mskScreen.Size = new System.Drawing.Size(320, 240);
            this.mskScreen.TabIndex = 39;
            this.mskScreen.UseMaskLayer = true;
            this.mskScreen.UseSrcLayer = true;
            this.mskScreen.VideoLayer = 0;
            this.mskScreen.VideoSrcLayer = -1;
            this.mskScreen.VideoType = BriraZo.NET.eVideoType.vtStreamLive;
            this.mskScreen.ViewPaneBottom = 320;
            this.mskScreen.ViewPaneleft = 0;
            this.mskScreen.ViewPaneRight = 320;
            this.mskScreen.ViewPaneTop = 0;
            this.mskScreen.ZoomEnabled = false;
            this.mskScreen.DblClick += new BriraZo.NET.MaskablePictureBox.DblClickHandler(this.MskScreen_DoubleClick);
            this.mskScreen.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MskScreen_MouseMoveEvent);
            this.mskScreen.MouseEnter += new BriraZo.NET.MaskablePictureBox.MouseEnterHandler(this.MskScreen_MouseEnter);
            // 
            // cboCameras
            // 
            this.cboCameras.BackColor = System.Drawing.SystemColors.Window;
            this.cboCameras.Cursor = System.Windows.Forms.Cursors.Default;
            this.cboCameras.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCameras.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cboCameras.Location = new System.Drawing.Point(4, 22);
            this.cboCameras.Name = "cboCameras";
            this.cboCameras.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cboCameras.Size = new System.Drawing.Size(102, 21);
            this.cboCameras.TabIndex = 28;
            this.cboCameras.Visible = false;
            // 
            // tmrMessage
            // 
            this.tmrMessage.Enabled = true;
            this.tmrMessage.Interval = 2000;
            this.tmrMessage.Tick += new System.EventHandler(this.TmrMessage_Tick);
            // 
            // contextMenuStripRegister
            // 
            this.contextMenuStripRegister.ImageScalingSize = new System.Drawing.Size(0, 0);
            this.contextMenuStripRegister.Name = "contextMenuStripRegister";
            this.contextMenuStripRegister.ShowImageMargin = false;
            this.contextMenuStripRegister.ShowItemToolTips = false;
            this.contextMenuStripRegister.Size = new System.Drawing.Size(36, 4);
            this.contextMenuStripRegister.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.ContextMenuStripRegister_ItemClicked);
            // 
            // tmrActivated
            // 
            this.tmrActivated.Interval = 1;
            this.tmrActivated.Tick += new System.EventHandler(this.TmrActivated_Tick);
            // 
            // tmrCacheStatus
            // 
            this.tmrCacheStatus.Interval = 200;
            // 
            // tmrPTZCtrl
            // 
            this.tmrPTZCtrl.Interval = 150;
            // 
            // tmrMouseCheck
            // 
            this.tmrMouseCheck.Enabled = true;
            this.tmrMouseCheck.Interval = 200;
            this.tmrMouseCheck.Tick += new System.EventHandler(this.TmrMouseCheck_Tick);
            // 
            // contextMenuStripDigitalPresets
            // 
            this.contextMenuStripDigitalPresets.ImageScalingSize = new System.Drawing.Size(0, 0);
            this.contextMenuStripDigitalPresets.Name = "contextMenuStripRegister";
            this.contextMenuStripDigitalPresets.ShowCheckMargin = true;
            this.contextMenuStripDigitalPresets.ShowImageMargin = false;
            this.contextMenuStripDigitalPresets.ShowItemToolTips = false;
            this.contextMenuStripDigitalPresets.Size = new System.Drawing.Size(61, 4);
            this.contextMenuStripDigitalPresets.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.ContextMenuStripDigitalPresets_ItemClicked);
            // 
            // tmrPositionToolbars
            //
            this.tmrPositionToolbars.Tick += new System.EventHandler(this.TmrPositionToolbars_Tick);
            // 
            // contextMenuDoor
            // 
            this.contextMenuDoor.Items.AddRange(new ToolStripItem[] {
            this.contextMenuDoorsShowEvents,
            this.contextMenuDoorEventFiltering});
            this.contextMenuDoor.Name = "contextMenuDoor";
            this.contextMenuDoor.Size = new System.Drawing.Size(155, 48);
            // 
            // contextMenuDoorsShowEvents
            // 
            this.contextMenuDoorsShowEvents.Name = "contextMenuDoorsShowEvents";
            this.contextMenuDoorsShowEvents.Size = new System.Drawing.Size(154, 22);
            this.contextMenuDoorsShowEvents.Text = "_Show Events";
            this.contextMenuDoorsShowEvents.Click += new System.EventHandler(this.ContextMenuDoorsShowEvents_Click);
            // 
            // contextMenuDoorEventFiltering
            // 
            this.contextMenuDoorEventFiltering.Name = "contextMenuDoorEventFiltering";
            this.contextMenuDoorEventFiltering.Size = new System.Drawing.Size(154, 22);
            this.contextMenuDoorEventFiltering.Text = "_Event Filtering";
            this.contextMenuDoorEventFiltering.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.ContextMenuDoorEventFiltering_DropDownItemClicked);
            // 
            // snapController
            // 
            this.snapController.AutoSize = true;
            this.snapController.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.snapController.BackColor = System.Drawing.Color.Black;
            this.snapController.ColSpan = 1;
            this.snapController.DefaultHandleStyle = "";
            this.snapController.Dock = System.Windows.Forms.DockStyle.Top;
            this.snapController.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.snapController.Location = new System.Drawing.Point(1, 1);
            this.snapController.Margin = new Padding(0);
            this.snapController.Maximized = false;
            this.snapController.Name = "snapController";
            this.snapController.RowSpan = 1;
            this.snapController.Selected = false;
            this.snapController.Size = new System.Drawing.Size(1003, 16);
            this.snapController.TabIndex = 2;
            this.snapController.TransformComplete += new System.EventHandler(this.SnapController_TransformComplete);
            this.snapController.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SnapController_MouseDown);
            this.snapController.Resize += new System.EventHandler(this.SnapController_Resize);
            // 
            // contextMenuStripAddFootage
            // 
            this.contextMenuStripAddFootage.AddFootageToStart = false;
            this.contextMenuStripAddFootage.Name = "contextMenuStripAddFootage";
            this.contextMenuStripAddFootage.Size = new System.Drawing.Size(181, 158);
            this.contextMenuStripAddFootage.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.ContextMenuStripAddFootage_ItemClicked);
            // 
            // frmSnapLayoutPlayback
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(1005, 486);
            this.Controls.Add(this.tbrAdvanced);
            this.Controls.Add(this.snapController);
            this.Controls.Add(this.pnlScreenContainer);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.DisableAutoRTL = true;
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSnapLayoutPlayback";
            this.Padding = new Padding(1);
            this.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Form1";
            this.Activated += new System.EventHandler(this.FrmSnapLayoutPlayback_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmSnapLayoutPlayback_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmSnapLayoutPlayback_FormClosed);
            this.Load += new System.EventHandler(this.FrmSnapLayoutPlayback_Load);
            this.Shown += new System.EventHandler(this.FrmSnapLayoutPlayback_Shown);
            this.SizeChanged += new System.EventHandler(this.FrmSnapLayoutPlayback_SizeChanged);
            this.Enter += new System.EventHandler(this.FrmSnapLayoutPlayback_Enter);
            this.Leave += new System.EventHandler(this.FrmSnapLayoutPlayback_Leave);
            this.tbrAdvanced.ResumeLayout(false);
            this.tbrAdvanced.PerformLayout();
            this.tbrMain.ResumeLayout(false);
            this.tbrMain.PerformLayout();
            this.tbrMarkers.ResumeLayout(false);
            this.tbrMarkers.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sldViewDegree)).EndInit();
            this.pnlStatusContainer.ResumeLayout(false);
            this.pnlStatusContainer.PerformLayout();
            this.tableLayoutTrackbar.ResumeLayout(false);
            this.tableLayoutTrackbar.PerformLayout();
            this.pnlPlayback.ResumeLayout(false);
            this.pnlPlayback.PerformLayout();
            this.tbrPlayback.ResumeLayout(false);
            this.tbrPlayback.PerformLayout();
            this.statusLabelContainer.ResumeLayout(false);
            this.contextMenuThrottle.ResumeLayout(false);
            this.pnlScreenContainer.ResumeLayout(false);
            this.pnlScreenContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.personImage)).EndInit();
            this.pnlSeeking.ResumeLayout(false);
            this.pnlSeeking.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSeekingAnimation)).EndInit();
            this.pnlStatusContainerHost.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picIndicatorLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picIndicatorBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picIndicatorRight)).EndInit();
            this.flowIcons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picDiskCacheStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).EndInit();
            this.contextMenuDoor.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
            
        }
    }
}
