using System;
using System.Threading;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Collections.Concurrent;

using Vigil.Gui;


using VIGILClient.Garbenia.UI;

namespace VIGILClient.MainUI
{
	partial class MDIForm1
		: Vigil.Gui.Forms.FormVigilBase, IGarbeniaUI
    {
		#region InitializeComponent
			private void InitializeComponentPart3()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MDIForm1));
			this.sldDetect.TickFrequency = 2;
			this.sldDetect.Value = 12;
			this.sldDetect.Scroll += new EventHandler(SldDetect_Scroll);
			this.sldDetect.MouseUp += new MouseEventHandler(SldDetect_MouseUp);

			this.lblDetectDetail.AutoEllipsis = true;
			this.lblDetectDetail.Dock = DockStyle.Fill;
			this.lblDetectDetail.Enabled = false;
			this.lblDetectDetail.Location = new System.Drawing.Point(105, 50);
			this.lblDetectDetail.Name = "lblDetectDetail";
			this.lblDetectDetail.Size = new System.Drawing.Size(178, 17);
			this.lblDetectDetail.TabIndex = 31;
			this.lblDetectDetail.Text = "label1";
			this.lblDetectDetail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

			// 
			// this.lblAudioChannelDetail
			// 
			this.lblAudioChannelDetail.AutoEllipsis = true;
			this.lblAudioChannelDetail.BackColor = System.Drawing.SystemColors.Window;
			this.lblAudioChannelDetail.Dock = DockStyle.Fill;
			this.lblAudioChannelDetail.Enabled = false;
			this.lblAudioChannelDetail.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.lblAudioChannelDetail.Location = new System.Drawing.Point(105, 33);
			this.lblAudioChannelDetail.Name = "lblAudioChannelDetail";
			this.lblAudioChannelDetail.Size = new System.Drawing.Size(178, 17);
			this.lblAudioChannelDetail.TabIndex = 29;
			this.lblAudioChannelDetail.Text = "label1";
			this.lblAudioChannelDetail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

			// 
			// this.lblCurrentChannel
			// 
			this.lblCurrentChannel.Anchor = AnchorStyles.Left;
			this.lblCurrentChannel.AutoSize = true;
			this.lblCurrentChannel.BackColor = System.Drawing.SystemColors.Window;
			this.lblCurrentChannel.Enabled = false;
			this.lblCurrentChannel.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.lblCurrentChannel.Location = new System.Drawing.Point(3, 35);
			this.lblCurrentChannel.Name = "lblCurrentChannel";
			this.lblCurrentChannel.Size = new System.Drawing.Size(96, 13);
			this.lblCurrentChannel.TabIndex = 29;
			this.lblCurrentChannel.Text = "_Current Channel:";
			this.lblCurrentChannel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

			// 
			// this.btnAudioStop
			// 
			this.btnAudioStop.Anchor = AnchorStyles.Left;
			this.btnAudioStop.AutoSize = true;
			this.btnAudioStop.Enabled = false;
			this.btnAudioStop.Location = new System.Drawing.Point(3, 3);
			this.btnAudioStop.Name = "btnAudioStop";
			this.btnAudioStop.Size = new System.Drawing.Size(47, 27);
			this.btnAudioStop.TabIndex = 30;
			this.btnAudioStop.Text = "Stop";
			this.btnAudioStop.UseVisualStyleBackColor = true;
			this.btnAudioStop.Click += new System.EventHandler(this.BtnAudioStop_Click);
			// 
			// ilsLiveEnabled
			// 
			this.ilsLiveEnabled.ImageStream =
				((System.Windows.Forms.ImageListStreamer)
					(resources.GetObject("ilsLiveEnabled.ImageStream")));
			this.ilsLiveEnabled.TransparentColor = System.Drawing.Color.Silver;
			this.ilsLiveEnabled.Images.SetKeyName(0, "Turbo");
			this.ilsLiveEnabled.Images.SetKeyName(1, "TimestampOSD");
			this.ilsLiveEnabled.Images.SetKeyName(2, "OSD");
			this.ilsLiveEnabled.Images.SetKeyName(3, "SaveGroup");
			this.ilsLiveEnabled.Images.SetKeyName(4, "SuspendFeed");
			this.ilsLiveEnabled.Images.SetKeyName(5, "SuspendFeedFlash");
			this.ilsLiveEnabled.Images.SetKeyName(6, "Delete");
			this.ilsLiveEnabled.Images.SetKeyName(7, "Display");
			this.ilsLiveEnabled.Images.SetKeyName(8, "PTZ");
			// 
			// tmrAudioVolume
			// 
			this.tmrAudioVolume.Interval = 200;
			this.tmrAudioVolume.Tick += new EventHandler(TmrAudioVolume_Tick);
			// 
			// sstModular
			// 
			this.sstModular.Alignment = System.Windows.Forms.TabAlignment.Bottom;
			this.sstModular.Controls.Add(this.sstModular_TabPageLayout);
			this.sstModular.Controls.Add(this.sstModular_TabPageLive);
			this.sstModular.Dock = System.Windows.Forms.DockStyle.Fill;
			this.sstModular.Font
				= new System.Drawing.Font(
					"Tahoma",
					8.25F,
					System.Drawing.FontStyle.Regular,
					System.Drawing.GraphicsUnit.Point,
					((byte)(0)));
			this.sstModular.ImageList = this.ilsTab16;
			this.sstModular.IsSuppressSelectedIndexChangedEvent = false;

			this.sstModular.IsSuppressSelectingEvent = false;
			this.sstModular.ItemSize = new System.Drawing.Size(84, 18);
			this.sstModular.Location = new System.Drawing.Point(0, 0);
			this.sstModular.MinimumSize = new System.Drawing.Size(238, 62);
			this.sstModular.Multiline = true;
			this.sstModular.Name = "sstModular";
			this.sstModular.SelectedIndex = 0;
			this.sstModular.Size = new System.Drawing.Size(300, 62);
			this.sstModular.SizeMode = TabSizeMode.Fixed;
			this.sstModular.TabIndex = 10;

			// 
			// sstModular_TabPageLayout
			// 
			this.sstModular_TabPageLayout.ImageKey = "Layout";
			this.sstModular_TabPageLayout.Location = new System.Drawing.Point(4, 4);
			this.sstModular_TabPageLayout.Name = "sstModular_TabPageLayout";
			this.sstModular_TabPageLayout.Size = new System.Drawing.Size(292, 36);
			this.sstModular_TabPageLayout.TabIndex = 0;
			this.sstModular_TabPageLayout.Text = "Layout";
			// 
			// sstModular_TabPageLive
			// 
			this.sstModular_TabPageLive.Controls.Add(this.tbrLive);
			this.sstModular_TabPageLive.ImageKey = "Live";
			this.sstModular_TabPageLive.Location = new System.Drawing.Point(4, 4);
			this.sstModular_TabPageLive.Name = "sstModular_TabPageLive";
			this.sstModular_TabPageLive.Size = new System.Drawing.Size(292, 36);
			this.sstModular_TabPageLive.TabIndex = 1;
			this.sstModular_TabPageLive.Text = "Live";

			// 
			// tbrLive
			// 
			this.tbrLive.BackColor = System.Drawing.SystemColors.Window;
			this.tbrLive.ClickThrough = false;
			this.tbrLive.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tbrLive.Enabled = false;
			this.tbrLive.Font = new System.Drawing.Font("Tahoma", 9F);
			this.tbrLive.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.tbrLive.ImageList = this.ilsLiveEnabled;
			this.tbrLive.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.tbrLive.Items.AddRange(
				new System.Windows.Forms.ToolStripItem[] {
					this.Turbo,
					this.TimestampOSD,
					this.OSD,
					this.PTZ,
					this.SuspendFeed });
			this.tbrLive.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
			this.tbrLive.Location = new System.Drawing.Point(0, 0);
			this.tbrLive.Name = "tbrLive";
			this.tbrLive.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.tbrLive.Size = new System.Drawing.Size(292, 36);
			this.tbrLive.TabIndex = 11;
			// 
			// Turbo
			// 
			this.Turbo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.Turbo.Image = ((System.Drawing.Image)(resources.GetObject("Turbo.Image")));
			this.Turbo.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.Turbo.Name = "Turbo";
			this.Turbo.Size = new System.Drawing.Size(28, 33);
			this.Turbo.Text = "Turbo";
			this.Turbo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.Turbo.Click += new System.EventHandler(TbrLive_ButtonClick);
			this.TimestampOSD.CheckOnClick = true;
			this.TimestampOSD.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.TimestampOSD.Image = ((System.Drawing.Image)(resources.GetObject("TimestampOSD.Image")));
			this.TimestampOSD.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.TimestampOSD.Name = "TimestampOSD";
			this.TimestampOSD.Size = new System.Drawing.Size(28, 33);
			this.TimestampOSD.Text = "TimestampOSD";
			this.TimestampOSD.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.TimestampOSD.ToolTipText = "Display Server Timestamp On-Screen";
			this.TimestampOSD.Click += new System.EventHandler(TbrLive_ButtonClick);
			// 
			// OSD
			// 
			this.OSD.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.OSD.Image = ((System.Drawing.Image)(resources.GetObject("OSD.Image")));
			this.OSD.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.OSD.Name = "OSD";
			this.OSD.Size = new System.Drawing.Size(28, 33);
			this.OSD.Text = "OSD";
			this.OSD.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.OSD.Click += new System.EventHandler(TbrLive_ButtonClick);
			// 
			// PTZ
			// 
			this.PTZ.CheckOnClick = true;
			this.PTZ.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.PTZ.Image = ((System.Drawing.Image)(resources.GetObject("PTZ.Image")));
			this.PTZ.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.PTZ.Name = "PTZ";
			this.PTZ.Size = new System.Drawing.Size(28, 33);
			this.PTZ.Text = "PTZ";
			this.PTZ.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.PTZ.ToolTipText = "Camera Control";
			this.PTZ.Click += new System.EventHandler(TbrLive_ButtonClick);
			// 
			// SuspendFeed
			// 
			this.SuspendFeed.CheckOnClick = true;
			this.SuspendFeed.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.SuspendFeed.Image = ((System.Drawing.Image)(resources.GetObject("SuspendFeed.Image")));
			this.SuspendFeed.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.SuspendFeed.Name = "SuspendFeed";
			this.SuspendFeed.Size = new System.Drawing.Size(28, 33);
			this.SuspendFeed.Text = "SuspendFeed";
			this.SuspendFeed.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.SuspendFeed.CheckedChanged += new System.EventHandler(SuspendFeed_ButtonChanged);
			this.SuspendFeed.Click += new System.EventHandler(TbrLive_ButtonClick);
			this.SuspendFeed.EnabledChanged += new System.EventHandler(SuspendFeed_ButtonChanged);
			// 
			// ilsTab16
			// 
			this.ilsTab16.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilsTab16.ImageStream")));
			this.ilsTab16.TransparentColor = System.Drawing.Color.Silver;
			this.ilsTab16.Images.SetKeyName(0, "CustomData");
			this.ilsTab16.Images.SetKeyName(1, "ExternalData");
			this.ilsTab16.Images.SetKeyName(2, "POSSearch");
			this.ilsTab16.Images.SetKeyName(3, "Live");
			this.ilsTab16.Images.SetKeyName(4, "Sites");
			this.ilsTab16.Images.SetKeyName(5, "Layout");
			this.ilsTab16.Images.SetKeyName(6, "views_16.png");
			this.ilsTab16.Images.SetKeyName(7, "Live_rtl");
			this.ilsTab16.Images.SetKeyName(8, "VPOSEvents");
			this.ilsTab16.Images.SetKeyName(9, "POSLive");
			this.ilsTab16.Images.SetKeyName(10, "POSSearchResult");
			this.ilsTab16.Images.SetKeyName(11, "GarbeniaEvents");
			// 
			// ilsEnabledModular
			// 
			this.ilsEnabledModular.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilsEnabledModular.ImageStream")));
			this.ilsEnabledModular.TransparentColor = System.Drawing.Color.Silver;
			this.ilsEnabledModular.Images.SetKeyName(0, "FullScreen");
			this.ilsEnabledModular.Images.SetKeyName(1, "Contract");
			this.ilsEnabledModular.Images.SetKeyName(2, "Tile");
			this.ilsEnabledModular.Images.SetKeyName(3, "Cascade");
			this.ilsEnabledModular.Images.SetKeyName(4, "StopAll");
			this.ilsEnabledModular.Images.SetKeyName(5, "Layout2x2");
			this.ilsEnabledModular.Images.SetKeyName(6, "Layout3x3");
			this.ilsEnabledModular.Images.SetKeyName(7, "Layout4x4");
			this.ilsEnabledModular.Images.SetKeyName(8, "Expand");
			this.ilsEnabledModular.Images.SetKeyName(9, "Hide");
			this.ilsEnabledModular.Images.SetKeyName(10, "AspectRatio");
			// 
			// ils16x16
			// 
			this.ils16x16.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ils16x16.ImageStream")));
			this.ils16x16.TransparentColor = System.Drawing.Color.Transparent;
			this.ils16x16.Images.SetKeyName(0, "vpos");
			this.ils16x16.Images.SetKeyName(1, "relay");
			this.ils16x16.Images.SetKeyName(2, "Group");
			this.ils16x16.Images.SetKeyName(3, "audio");
			this.ils16x16.Images.SetKeyName(4, "AudioStarted");
			this.ils16x16.Images.SetKeyName(5, "vpos_rtl");
			this.ils16x16.Images.SetKeyName(6, "relay_rtl");
			this.ils16x16.Images.SetKeyName(7, "Group_rtl");
			this.ils16x16.Images.SetKeyName(8, "AudioStarted_rtl");
			this.ils16x16.Images.SetKeyName(9, "audio_rtl");
			this.ils16x16.Images.SetKeyName(10, "relayon_rtl");
			this.ils16x16.Images.SetKeyName(11, "relayoff_rtl");
			this.ils16x16.Images.SetKeyName(12, "cameragroup_rtl");
			this.ils16x16.Images.SetKeyName(13, "nocamera_rtl");
			this.ils16x16.Images.SetKeyName(14, "PTZ_rtl");
			this.ils16x16.Images.SetKeyName(15, "CameraWithAudio_rtl");
			this.ils16x16.Images.SetKeyName(16, "PTZCameraWithAudio_rtl");
			this.ils16x16.Images.SetKeyName(17, "vpossettings_rtl");
			this.ils16x16.Images.SetKeyName(18, "vposexceptions_rtl");
			this.ils16x16.Images.SetKeyName(19, "Camera_rtl");
			this.ils16x16.Images.SetKeyName(20, "refresh_rtl");
			this.ils16x16.Images.SetKeyName(21, "audioselect_rtl");
			this.ils16x16.Images.SetKeyName(22, "vpossearch_rtl");
			this.ils16x16.Images.SetKeyName(23, "vposreport_rtl");
			this.ils16x16.Images.SetKeyName(24, "vposalarm_rtl");
			this.ils16x16.Images.SetKeyName(25, "displayall_rtl");
			this.ils16x16.Images.SetKeyName(26, "serveralarms_rtl");
			this.ils16x16.Images.SetKeyName(27, "AuditLog_rtl");
			this.ils16x16.Images.SetKeyName(28, "TaggedFootage_rtl");
			this.ils16x16.Images.SetKeyName(29, "UserAudit_rtl");
			this.ils16x16.Images.SetKeyName(30, "LivePOS");
			this.ils16x16.Images.SetKeyName(31, "LivePOS_rtl");
			this.ils16x16.Images.SetKeyName(32, "FootageRange_rtl");
			this.ils16x16.Images.SetKeyName(33, "Exports_rtl");
			this.ils16x16.Images.SetKeyName(34, "Servers_rtl");
			this.ils16x16.Images.SetKeyName(35, "online_rtl");
			this.ils16x16.Images.SetKeyName(36, "offline_rtl");
			this.ils16x16.Images.SetKeyName(37, "OnlineWarning_rtl");
			this.ils16x16.Images.SetKeyName(38, "Other_rtl");
			this.ils16x16.Images.SetKeyName(39, "NoResults");
			this.ils16x16.Images.SetKeyName(40, "ExportToDisk");
			this.ils16x16.Images.SetKeyName(41, "easyexport");
			this.ils16x16.Images.SetKeyName(42, "BandwidthTest");
			this.ils16x16.Images.SetKeyName(43, "UdpSimulatedDvrOffline");
			this.ils16x16.Images.SetKeyName(44, "UdpSimulatedDvrOffline_rtl");
			this.ils16x16.Images.SetKeyName(45, "UdpSimulatedDvrOfflineWarning");
			this.ils16x16.Images.SetKeyName(46, "UdpSimulatedDvrOfflineWarning");
			this.ils16x16.Images.SetKeyName(47, "UdpSimulatedDvrOnline");
			this.ils16x16.Images.SetKeyName(48, "UdpSimulatedDvrOnline_rtl");
			this.ils16x16.Images.SetKeyName(49, "MultiCam");
			this.ils16x16.Images.SetKeyName(50, "Folder");
			this.ils16x16.Images.SetKeyName(51, "Folder_rtl");
			this.ils16x16.Images.SetKeyName(52, "CentralStationCam");
			this.ils16x16.Images.SetKeyName(53, "UDPCameras");
			this.ils16x16.Images.SetKeyName(54, "UDPCameras_rtl");
			this.ils16x16.Images.SetKeyName(55, "RemoteExports");
			this.ils16x16.Images.SetKeyName(56, "RemoteExports_rtl");
			this.ils16x16.Images.SetKeyName(57, "DigitalPTZ");
			this.ils16x16.Images.SetKeyName(58, "PhysicalPTZ");
			this.ils16x16.Images.SetKeyName(59, "PTZPreset");
			this.ils16x16.Images.SetKeyName(60, "GarbeniaDoor");
			this.ils16x16.Images.SetKeyName(61, "OK");
			this.ils16x16.Images.SetKeyName(62, "Earth");
			this.ils16x16.Images.SetKeyName(63, "cameragroup");
			this.ils16x16.Images.SetKeyName(64, "NoCamera");
			this.ils16x16.Images.SetKeyName(65, "New");
			this.ils16x16.Images.SetKeyName(66, "Delete");
			this.ils16x16.Images.SetKeyName(67, "PTZ");
			this.ils16x16.Images.SetKeyName(68, "CameraWithAudio");
			this.ils16x16.Images.SetKeyName(69, "PTZCameraWithAudio");
			this.ils16x16.Images.SetKeyName(70, "vpossettings");
			this.ils16x16.Images.SetKeyName(71, "vposexceptions");
			this.ils16x16.Images.SetKeyName(72, "Camera");
			this.ils16x16.Images.SetKeyName(73, "refresh");
			this.ils16x16.Images.SetKeyName(74, "audioselected");
			this.ils16x16.Images.SetKeyName(75, "vpossearch");
			this.ils16x16.Images.SetKeyName(76, "vposreport");
			this.ils16x16.Images.SetKeyName(77, "vposalarm");
			this.ils16x16.Images.SetKeyName(78, "displayall");
			this.ils16x16.Images.SetKeyName(79, "serveralarms");
			this.ils16x16.Images.SetKeyName(80, "AuditLog");
			this.ils16x16.Images.SetKeyName(81, "TaggedFootage");
			this.ils16x16.Images.SetKeyName(82, "UserAudit");
			this.ils16x16.Images.SetKeyName(83, "FootageRange");
			this.ils16x16.Images.SetKeyName(84, "Exports");
			this.ils16x16.Images.SetKeyName(85, "Servers");
			this.ils16x16.Images.SetKeyName(86, "Online");
			this.ils16x16.Images.SetKeyName(87, "Offline");
			this.ils16x16.Images.SetKeyName(88, "OnlineWarning");
			this.ils16x16.Images.SetKeyName(89, "ReviewStations");
			this.ils16x16.Images.SetKeyName(90, "ReviewStationsOnline");
			this.ils16x16.Images.SetKeyName(91, "ReviewStationOffline");
			this.ils16x16.Images.SetKeyName(92, "ReviewStationOnlineWarning");
			this.ils16x16.Images.SetKeyName(93, "Other");
			this.ils16x16.Images.SetKeyName(94, "HikServerOffline.png");
			this.ils16x16.Images.SetKeyName(95, "HikServerOnline.png");
			this.ils16x16.Images.SetKeyName(96, "HikServerWarning.png");
			this.ils16x16.Images.SetKeyName(97, "relayoff");
			this.ils16x16.Images.SetKeyName(98, "relayon");
			// 
			// sstMain
			// 
			this.sstMain.Controls.Add(this.sstMain_TabPageGroup);
			this.sstMain.Controls.Add(this.sstMain_TabPageSites);
			this.sstMain.Controls.Add(this.sstMain_TabPageCustomData);
			this.sstMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.sstMain.Font
				= new System.Drawing.Font(
					"Tahoma",
					8.25F,
					System.Drawing.FontStyle.Regular,
					System.Drawing.GraphicsUnit.Point,
					((byte)(0)));
			this.sstMain.ImageList = this.ilsTab16;
			this.sstMain.IsSuppressSelectedIndexChangedEvent = false;

			this.sstMain.IsSuppressSelectingEvent = false;
			this.sstMain.ItemSize = new System.Drawing.Size(70, 18);
			this.sstMain.Location = new System.Drawing.Point(0, 0);
			this.sstMain.Margin = new System.Windows.Forms.Padding(0);
			this.sstMain.Name = "sstMain";
			this.sstMain.SelectedIndex = 0;
			this.sstMain.Size = new System.Drawing.Size(300, 518);
			this.sstMain.TabIndex = 1;
			this.sstMain.SelectedIndexChanged += new System.EventHandler(SstMain_SelectedIndexChanged);
			this.sstMain.SizeChanged += new System.EventHandler(SstMain_SizeChanged);
			// 
			// sstMain_TabPageGroup
			// 
			this.sstMain_TabPageGroup.Controls.Add(this.tvwGroups);
			this.sstMain_TabPageGroup.Controls.Add(this.tbrGroups);
			this.sstMain_TabPageGroup.ImageKey = "Groups";
			this.sstMain_TabPageGroup.Location = new System.Drawing.Point(4, 22);
			this.sstMain_TabPageGroup.Margin = new System.Windows.Forms.Padding(0);
			this.sstMain_TabPageGroup.Name = "sstMain_TabPageGroup";
			this.sstMain_TabPageGroup.Size = new System.Drawing.Size(292, 492);
			this.sstMain_TabPageGroup.TabIndex = 0;
			this.sstMain_TabPageGroup.Text = "Groups";
			// 
			// tvwGroups
			// 
			this.tvwGroups.AllowDrop = true;
			this.tvwGroups.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tvwGroups.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
			this.tvwGroups.Font
				= new System.Drawing.Font(
					"Tahoma",
					8.25F,
					System.Drawing.FontStyle.Regular,
					System.Drawing.GraphicsUnit.Point,
					((byte)(0)));
			this.tvwGroups.HideSelection = false;
			this.tvwGroups.ImageKey = "Group";
			this.tvwGroups.ImageList = this.ils16x16;
			this.tvwGroups.Indent = 20;
			this.tvwGroups.Location = new System.Drawing.Point(0, 51);
			this.tvwGroups.Margin = new System.Windows.Forms.Padding(0);
			this.tvwGroups.Name = "tvwGroups";
			this.tvwGroups.SelectedImageKey = "Group";
			this.tvwGroups.ShowNodeToolTips = true;
			this.tvwGroups.ShowRootLines = false;
			this.tvwGroups.Size = new System.Drawing.Size(292, 441);
			this.tvwGroups.TabIndex = 3;
			this.tvwGroups.AfterLabelEdit += new NodeLabelEditEventHandler(TvwGroups_AfterLabelEdit);
			this.tvwGroups.AfterSelect += new TreeViewEventHandler(TvwGroups_AfterSelect);
			this.tvwGroups.DoubleClick += new System.EventHandler(this.TvwGroups_DoubleClick);
			this.tvwGroups.KeyDown += new KeyEventHandler(TvwGroups_KeyDown);
			this.tvwGroups.MouseDown += new MouseEventHandler(TvwGroups_MouseDown);
			// 
			// tbrGroups
			// 
			
			this.tbrGroups.BackColor = System.Drawing.SystemColors.Window;
			this.tbrGroups.ClickThrough = false;
			this.tbrGroups.Font
				= new System.Drawing.Font(
					"Tahoma",
					9F);
			this.tbrGroups.GripMargin = new System.Windows.Forms.Padding(3);
			this.tbrGroups.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.tbrGroups.ImageList = this.ilsLiveEnabled;
			this.tbrGroups.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.tbrGroups.Items.AddRange(
				new System.Windows.Forms.ToolStripItem[] {
					this.tbrGroups_Group,
					this.tbrGroups_Delete,
					this.tbrGroups_GoLive });
			this.tbrGroups.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
			this.tbrGroups.Location = new System.Drawing.Point(0, 0);
			this.tbrGroups.Margin = new System.Windows.Forms.Padding(3);
			this.tbrGroups.Name = "tbrGroups";
			this.tbrGroups.Padding = new System.Windows.Forms.Padding(3);
			this.tbrGroups.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.tbrGroups.ShowItemToolTips = false;
			this.tbrGroups.Size = new System.Drawing.Size(292, 51);
			this.tbrGroups.TabIndex = 2;
			// 
			// tbrGroups_Group
			// 
			this.tbrGroups_Group.BackColor = System.Drawing.SystemColors.Window;
			this.tbrGroups_Group.Font
				= new System.Drawing.Font(
					"Tahoma",
					9F);
			this.tbrGroups_Group.Image = ((System.Drawing.Image)(resources.GetObject("tbrGroups_Group.Image")));
			this.tbrGroups_Group.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.tbrGroups_Group.Margin = new System.Windows.Forms.Padding(0);
			this.tbrGroups_Group.Name = "tbrGroups_Group";
			this.tbrGroups_Group.Size = new System.Drawing.Size(81, 42);
			this.tbrGroups_Group.Text = "_Save Group";
			this.tbrGroups_Group.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.tbrGroups_Group.ToolTipText = "New Group";
			this.tbrGroups_Group.Click += new System.EventHandler(TbrGroups_ButtonClick);
			// 
			// tbrGroups_Delete
			// 
			this.tbrGroups_Delete.BackColor = System.Drawing.SystemColors.Window;
			this.tbrGroups_Delete.Enabled = false;
			this.tbrGroups_Delete.Font
				= new System.Drawing.Font(
					"Tahoma",
					9F);
			this.tbrGroups_Delete.Image = ((System.Drawing.Image)(resources.GetObject("tbrGroups_Delete.Image")));
			this.tbrGroups_Delete.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.tbrGroups_Delete.Name = "tbrGroups_Delete";
			this.tbrGroups_Delete.Size = new System.Drawing.Size(54, 42);
			this.tbrGroups_Delete.Text = "_Delete";
			this.tbrGroups_Delete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.tbrGroups_Delete.ToolTipText = "Delete Camera or Group";
			this.tbrGroups_Delete.Click += new System.EventHandler(TbrGroups_ButtonClick);
			// 
			// tbrGroups_GoLive
			// 
			this.tbrGroups_GoLive.BackColor = System.Drawing.SystemColors.Window;
			this.tbrGroups_GoLive.Enabled = false;
			this.tbrGroups_GoLive.Font
				= new System.Drawing.Font(
					"Tahoma",
					9F);
			this.tbrGroups_GoLive.Image = ((System.Drawing.Image)(resources.GetObject("tbrGroups_GoLive.Image")));
			this.tbrGroups_GoLive.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.tbrGroups_GoLive.Name = "tbrGroups_GoLive";
			this.tbrGroups_GoLive.Size = new System.Drawing.Size(54, 42);
			this.tbrGroups_GoLive.Text = "_Display";
			this.tbrGroups_GoLive.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.tbrGroups_GoLive.ToolTipText = "Show Selected Group";
			this.tbrGroups_GoLive.Click += new System.EventHandler(TbrGroups_ButtonClick);
			// 
			// sstMain_TabPageSites
			// 
			this.sstMain_TabPageSites.Controls.Add(this.splitSites);
			this.sstMain_TabPageSites.Controls.Add(this.fraAudio);
			this.sstMain_TabPageSites.ImageKey = "Sites";
			this.sstMain_TabPageSites.Location = new System.Drawing.Point(4, 22);
			this.sstMain_TabPageSites.Name = "sstMain_TabPageSites";
			this.sstMain_TabPageSites.Size = new System.Drawing.Size(292, 492);
			this.sstMain_TabPageSites.TabIndex = 1;
			this.sstMain_TabPageSites.Text = "Sites";
			this.splitSites.BackColor = System.Drawing.SystemColors.Window;
			this.splitSites.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitSites.Location = new System.Drawing.Point(0, 0);
			this.splitSites.Name = "splitSites";
			this.splitSites.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.splitSites.Panel1.Controls.Add(this.tableLayoutPanelSearch);
			this.splitSites.Panel1.Controls.Add(this.flowLayoutPanel1);
			this.splitSites.Panel1.Controls.Add(this.panel1);
			this.splitSites.Panel1MinSize = 20;
			this.splitSites.Panel2.Controls.Add(this.hostForSites);
			this.splitSites.Size = new System.Drawing.Size(292, 348);
			this.splitSites.SplitterDistance = 165;
			this.splitSites.TabIndex = 24;

			this.tableLayoutPanelSearch.AutoSize = true;
			this.tableLayoutPanelSearch.BackColor = System.Drawing.SystemColors.Window;
			this.tableLayoutPanelSearch.ColumnCount = 2;
			this.tableLayoutPanelSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanelSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanelSearch.Controls.Add(this.tvwSearchResults, 0, 1);
			this.tableLayoutPanelSearch.Controls.Add(this.txtSiteSearch, 0, 0);
			this.tableLayoutPanelSearch.Controls.Add(this.cmdClearSiteSearch, 1, 0);
			this.tableLayoutPanelSearch.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanelSearch.Location = new System.Drawing.Point(0, 65);
			this.tableLayoutPanelSearch.Name = "tableLayoutPanelSearch";
			this.tableLayoutPanelSearch.RowCount = 2;
			this.tableLayoutPanelSearch.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanelSearch.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanelSearch.Size = new System.Drawing.Size(292, 100);
			this.tableLayoutPanelSearch.TabIndex = 4;

			this.tvwSearchResults.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tvwSearchResults.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
			this.tvwSearchResults.HideSelection = false;
			this.tvwSearchResults.ImageKey = "Group";
			this.tvwSearchResults.ImageList = this.ils16x16;
			this.tvwSearchResults.Indent = 20;
			this.tvwSearchResults.Location = new System.Drawing.Point(0, 26);
			this.tvwSearchResults.Margin = new System.Windows.Forms.Padding(0);
			this.tvwSearchResults.Name = "tvwSearchResults";
			this.tableLayoutPanelSearch.SetColumnSpan(this.tvwSearchResults, 2);
			this.tvwSearchResults.SelectedImageKey = "relayon";
			this.tvwSearchResults.Size = new System.Drawing.Size(292, 74);
			this.tvwSearchResults.TabIndex = 4;
			this.tvwSearchResults.ItemDrag += new ItemDragEventHandler(TvwSearchResults_ItemDrag);
			this.tvwSearchResults.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(TvwSearchResults_NodeMouseClick);
			this.tvwSearchResults.DoubleClick += new System.EventHandler(this.TvwSearchResults_DoubleClick);

			this.txtSiteSearch.AcceptOnlyNumber = false;
			this.txtSiteSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.txtSiteSearch.AutoSelectAll = true;
			this.txtSiteSearch.Location = new System.Drawing.Point(0, 2);
			this.txtSiteSearch.Margin = new System.Windows.Forms.Padding(0);
			this.txtSiteSearch.Name = "txtSiteSearch";
			this.txtSiteSearch.Size = new System.Drawing.Size(266, 21);
			this.txtSiteSearch.TabIndex = 2;
			this.txtSiteSearch.TextChanged += new System.EventHandler(this.TxtSiteSearch_TextChanged);
			this.cmdClearSiteSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Right));
			this.cmdClearSiteSearch.AutoSize = true;
			this.cmdClearSiteSearch.Font = new System.Drawing.Font("Tahoma", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmdClearSiteSearch.Location = new System.Drawing.Point(266, 0);
			this.cmdClearSiteSearch.Margin = new System.Windows.Forms.Padding(0);
			this.cmdClearSiteSearch.Name = "cmdClearSiteSearch";
			this.cmdClearSiteSearch.Size = new System.Drawing.Size(26, 26);
			this.cmdClearSiteSearch.TabIndex = 3;
			this.cmdClearSiteSearch.Text = "X";
			this.cmdClearSiteSearch.UseVisualStyleBackColor = true;
			this.cmdClearSiteSearch.Click += new System.EventHandler(this.CmdClearSiteSearch_Click);
			this.flowLayoutPanel1.AutoSize = true;
			this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.flowLayoutPanel1.BackColor = System.Drawing.SystemColors.Window;
			this.flowLayoutPanel1.Controls.Add(this.optSearchServers);
			this.flowLayoutPanel1.Controls.Add(this.optSearchCameras);
			this.flowLayoutPanel1.Controls.Add(this.optSearchAudio);
			this.flowLayoutPanel1.Controls.Add(this.optSearchRelays);
			this.flowLayoutPanel1.Controls.Add(this.optGarbeniaDoors);
			this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 19);
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			this.flowLayoutPanel1.Size = new System.Drawing.Size(292, 46);
			this.flowLayoutPanel1.TabIndex = 5;
			//
			// optSearchServers
			//
			this.optSearchServers.AutoSize = true;
			this.optSearchServers.Checked = true;
			this.optSearchServers.Location = new System.Drawing.Point(3, 3);
			this.optSearchServers.Name = "optSearchServers";
			this.optSearchServers.Size = new System.Drawing.Size(62, 17);
			this.optSearchServers.TabIndex = 0;
			this.optSearchServers.TabStop = true;
			this.optSearchServers.Text = "Servers";
			this.optSearchServers.UseVisualStyleBackColor = true;
			this.optSearchServers.CheckedChanged += new System.EventHandler(this.OptSearchServers_CheckedChanged);
			// 
			// optSearchCameras
			// 
			this.optSearchCameras.AutoSize = true;
			this.optSearchCameras.Location = new System.Drawing.Point(71, 3);
			this.optSearchCameras.Name = "optSearchCameras";
			this.optSearchCameras.Size = new System.Drawing.Size(67, 17);
			this.optSearchCameras.TabIndex = 1;
			this.optSearchCameras.TabStop = true;
			this.optSearchCameras.Text = "Cameras";
			this.optSearchCameras.UseVisualStyleBackColor = true;
			this.optSearchCameras.CheckedChanged += new System.EventHandler(this.OptSearchCameras_CheckedChanged);
			// 
			// optSearchAudio
			// 
			this.optSearchAudio.AutoSize = true;
			this.optSearchAudio.Location = new System.Drawing.Point(144, 3);
			this.optSearchAudio.Name = "optSearchAudio";
			this.optSearchAudio.Size = new System.Drawing.Size(52, 17);
			this.optSearchAudio.TabIndex = 2;
			this.optSearchAudio.TabStop = true;
			this.optSearchAudio.Text = "Audio";
			this.optSearchAudio.UseVisualStyleBackColor = true;
			this.optSearchAudio.CheckedChanged += new System.EventHandler(this.OptSearchAudio_CheckedChanged);
			// 
			// optSearchRelays
			// 
			this.optSearchRelays.AutoSize = true;
			this.optSearchRelays.Location = new System.Drawing.Point(202, 3);
			this.optSearchRelays.Name = "optSearchRelays";
			this.optSearchRelays.Size = new System.Drawing.Size(57, 17);
			this.optSearchRelays.TabIndex = 3;
			this.optSearchRelays.TabStop = true;
			this.optSearchRelays.Text = "Relays";
			this.optSearchRelays.UseVisualStyleBackColor = true;
			this.optSearchRelays.CheckedChanged += new System.EventHandler(this.OptSearchRelays_CheckedChanged);
			// 
			// optGarbeniaDoors
			// 
			this.optGarbeniaDoors.AutoSize = true;
			this.optGarbeniaDoors.Location = new System.Drawing.Point(3, 26);
			this.optGarbeniaDoors.Name = "optGarbeniaDoors";
			this.optGarbeniaDoors.Size = new System.Drawing.Size(53, 17);
			this.optGarbeniaDoors.TabIndex = 4;
			this.optGarbeniaDoors.TabStop = true;
			this.optGarbeniaDoors.Text = "Doors";
			this.optGarbeniaDoors.UseVisualStyleBackColor = true;
			this.optGarbeniaDoors.Visible = false;
			this.optGarbeniaDoors.CheckedChanged += new System.EventHandler(this.OptGarbeniaDoors_CheckedChanged);
			//
			// panel1
			//
			this.panel1.AutoSize = true;
			this.panel1.BackColor = System.Drawing.Color.FromArgb(63, 65, 74);
			this.panel1.Controls.Add(this.cfSiteSearch);
			this.panel1.Controls.Add(this.btnCollapse);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(292, 19);
			this.panel1.TabIndex = 0;
			this.panel1.Tag = "DONT_REDRAW";
			this.panel1.Click += new EventHandler(this.BtnCollapse_Click);
			// 
			// cfSiteSearch
			// 
			this.cfSiteSearch.AutoSize = true;
			this.cfSiteSearch.ForeColor = System.Drawing.Color.FromArgb(230, 230, 230);
			this.cfSiteSearch.Location = new System.Drawing.Point(0, 0);
			this.cfSiteSearch.Name = "cfSiteSearch";
			this.cfSiteSearch.Padding = new System.Windows.Forms.Padding(3);
			this.cfSiteSearch.Size = new System.Drawing.Size(46, 19);
			this.cfSiteSearch.TabIndex = 3;
			this.cfSiteSearch.Tag = "DONT_REDRAW";
			this.cfSiteSearch.Text = "Search";
			this.cfSiteSearch.Click += new EventHandler(this.BtnCollapse_Click);
			// 
			// btnCollapse
			// 
			this.btnCollapse.BackColor = System.Drawing.Color.FromArgb(63, 65, 74);
			this.btnCollapse.Dock = DockStyle.Right;
			this.btnCollapse.FlatAppearance.BorderSize = 0;
			this.btnCollapse.FlatStyle = FlatStyle.Flat;
			this.btnCollapse.ForeColor = Color.White;
			this.btnCollapse.ImageIndex = 1;
			this.btnCollapse.ImageList = this.ilsCollapse;
			this.btnCollapse.Location = new System.Drawing.Point(270, 0);
			this.btnCollapse.Name = "btnCollapse";
			this.btnCollapse.Size = new System.Drawing.Size(22, 19);
			this.btnCollapse.TabIndex = 2;
			this.btnCollapse.TabStop = false;
			this.btnCollapse.Tag = "DONT_REDRAW_ANY";
			this.btnCollapse.UseVisualStyleBackColor = false;
			this.btnCollapse.Click += new EventHandler(this.BtnCollapse_Click);
			// 
			// ilsCollapse
			// 
			this.ilsCollapse.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilsCollapse.ImageStream")));
			this.ilsCollapse.TransparentColor = System.Drawing.Color.Transparent;
			this.ilsCollapse.Images.SetKeyName(0, "collapse");
			this.ilsCollapse.Images.SetKeyName(1, "expand");
			// 
			// hostForSites
			// 
			this.hostForSites.Dock = System.Windows.Forms.DockStyle.Fill;
			this.hostForSites.Location = new System.Drawing.Point(0, 0);
			this.hostForSites.Name = "hostForSites";
			this.hostForSites.Size = new System.Drawing.Size(292, 179);
			this.hostForSites.TabIndex = 5;
			this.hostForSites.Text = "elementHost1";
			this.hostForSites.Child = sites;
			// 
			// sstMain_TabPageCustomData
			// 
			this.sstMain_TabPageCustomData.ImageKey = "CustomData";
			this.sstMain_TabPageCustomData.Location = new System.Drawing.Point(4, 22);
			this.sstMain_TabPageCustomData.Name = "sstMain_TabPageCustomData";
			this.sstMain_TabPageCustomData.Size = new System.Drawing.Size(292, 492);
			this.sstMain_TabPageCustomData.TabIndex = 2;
			this.sstMain_TabPageCustomData.Text = "_Custom Data";

			// 
			// lvwCustomData
			// 
			this.lvwCustomData.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lvwCustomData.HideSelection = false;
			this.lvwCustomData.Location = new System.Drawing.Point(0, 0);
			this.lvwCustomData.Name = "lvwCustomData";
			this.lvwCustomData.OwnerDraw = true;
			this.lvwCustomData.Size = new System.Drawing.Size(121, 97);
			this.lvwCustomData.TabIndex = 0;
			this.lvwCustomData.UseCompatibleStateImageBehavior = false;
			
			// 
			// cmdAudioStop
			// 
			this.cmdAudioStop.BackColor = System.Drawing.SystemColors.Control;
			this.cmdAudioStop.Enabled = false;
			this.cmdAudioStop.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdAudioStop.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cmdAudioStop.Location = new System.Drawing.Point(189, 13);
			this.cmdAudioStop.Name = "cmdAudioStop";
			this.cmdAudioStop.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmdAudioStop.Size = new System.Drawing.Size(59, 21);
			this.cmdAudioStop.TabIndex = 6;
			this.cmdAudioStop.Text = "_Stop";
			this.cmdAudioStop.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.cmdAudioStop.UseVisualStyleBackColor = false;

			// 
			// sldDetection
			// 
			this.sldDetection.Location = new System.Drawing.Point(0, 0);
			this.sldDetection.Name = "sldDetection";
			this.sldDetection.Size = new System.Drawing.Size(104, 45);
			this.sldDetection.TabIndex = 0;
			// 
			// lblDetect
			// 
			this.lblDetect.Location = new System.Drawing.Point(0, 0);
			this.lblDetect.Name = "lblDetect";
			this.lblDetect.Size = new System.Drawing.Size(100, 23);
			this.lblDetect.TabIndex = 0;
			// 
			// lblDetectVolume
			// 
			this.lblDetectVolume.Location = new System.Drawing.Point(0, 0);
			this.lblDetectVolume.Name = "lblDetectVolume";
			this.lblDetectVolume.Size = new System.Drawing.Size(100, 23);
			this.lblDetectVolume.TabIndex = 0;
			// 
			// lblAudioChannel
			// 
			this.lblAudioChannel.Location = new System.Drawing.Point(0, 0);
			this.lblAudioChannel.Name = "lblAudioChannel";
			this.lblAudioChannel.Size = new System.Drawing.Size(100, 23);
			this.lblAudioChannel.TabIndex = 0;

			// 
			// pnlSiteAndCameraGroups
			// 
			this.pnlSiteAndCameraGroups.BackColor = System.Drawing.SystemColors.Control;
			this.pnlSiteAndCameraGroups.Dock = System.Windows.Forms.DockStyle.Left;
			this.pnlSiteAndCameraGroups.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
			this.pnlSiteAndCameraGroups.ForeColor = System.Drawing.SystemColors.ControlText;
			this.pnlSiteAndCameraGroups.IsSplitterFixed = true;
			this.pnlSiteAndCameraGroups.Location = new System.Drawing.Point(0, 78);
			this.pnlSiteAndCameraGroups.Margin = new System.Windows.Forms.Padding(0);
			this.pnlSiteAndCameraGroups.MinimumSize = new System.Drawing.Size(150, 392);
			this.pnlSiteAndCameraGroups.Name = "pnlSiteAndCameraGroups";
			this.pnlSiteAndCameraGroups.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.pnlSiteAndCameraGroups.Panel1.Controls.Add(this.sstMain);
			this.pnlSiteAndCameraGroups.Panel2.Controls.Add(this.sstModular);
			this.pnlSiteAndCameraGroups.Panel2MinSize = 62;
			this.pnlSiteAndCameraGroups.Size = new System.Drawing.Size(300, 582);
			this.pnlSiteAndCameraGroups.SplitterDistance = 518;
			this.pnlSiteAndCameraGroups.SplitterWidth = 2;
			this.pnlSiteAndCameraGroups.TabIndex = 28;
			this.pnlSiteAndCameraGroups.Visible = false;

			// 
			// BottomToolStripPanel
			// 
			this.BottomToolStripPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.BottomToolStripPanel.Location = new System.Drawing.Point(0, 322);
			this.BottomToolStripPanel.Name = "BottomToolStripPanel";
			this.BottomToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.BottomToolStripPanel.RowMargin = new System.Windows.Forms.Padding(3, 0, 0, 0);
			this.BottomToolStripPanel.Size = new System.Drawing.Size(646, 0);
			// 
			// TopToolStripPanel
			// 
			this.TopToolStripPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.TopToolStripPanel.Location = new System.Drawing.Point(0, 0);
			this.TopToolStripPanel.Name = "TopToolStripPanel";
			this.TopToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.TopToolStripPanel.RowMargin = new System.Windows.Forms.Padding(3, 0, 0, 0);
			this.TopToolStripPanel.Size = new System.Drawing.Size(646, 0);
			// 
			// RightToolStripPanel
			// 
			this.RightToolStripPanel.Dock = System.Windows.Forms.DockStyle.Right;
			this.RightToolStripPanel.Location = new System.Drawing.Point(646, 0);
			this.RightToolStripPanel.Name = "RightToolStripPanel";
			this.RightToolStripPanel.Orientation = System.Windows.Forms.Orientation.Vertical;
			this.RightToolStripPanel.RowMargin = new System.Windows.Forms.Padding(0, 3, 0, 0);
			this.RightToolStripPanel.Size = new System.Drawing.Size(0, 322);
			// 
			// LeftToolStripPanel
			// 
			this.LeftToolStripPanel.Dock = System.Windows.Forms.DockStyle.Left;
			this.LeftToolStripPanel.Location = new System.Drawing.Point(0, 0);
			this.LeftToolStripPanel.Name = "LeftToolStripPanel";
			this.LeftToolStripPanel.Orientation = System.Windows.Forms.Orientation.Vertical;
			this.LeftToolStripPanel.RowMargin = new System.Windows.Forms.Padding(0, 3, 0, 0);
			this.LeftToolStripPanel.Size = new System.Drawing.Size(0, 322);
			// 
			// ContentPanel
			// 
			this.ContentPanel.BackColor = System.Drawing.Color.Transparent;
			this.ContentPanel.Margin = new System.Windows.Forms.Padding(0);
			this.ContentPanel.Size = new System.Drawing.Size(646, 322);
			
			//
			// tbrMain
			//
			this.tbrMain.AllowDrop = true;
			this.tbrMain.AllowMerge = false;
			this.tbrMain.BackColor = System.Drawing.SystemColors.Control;
			this.tbrMain.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.tbrMain.CanOverflow = false;
			this.tbrMain.ClickThrough = false;
			this.tbrMain.Dock = DockStyle.None;
			this.tbrMain.Font = new System.Drawing.Font("Tahoma", 8F);
			this.tbrMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.tbrMain.ImageList = this.ilsToolbarEnabled;
			this.tbrMain.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.tbrMain.Items.AddRange(
				new System.Windows.Forms.ToolStripItem[] {
					this.Exit,
					this.Login,
					this.LocalServerLogon,
					this.tbrMain_Sep1,
					this.Servers,
					this.Sidebar,
					this.tbrMain_Sep2,
					this.Tools,
					this.Search,
					this.tbrMain_Sep3,
					this.tbrMain_FullScreen,
					this.TogglePage,
					this.StopAllButtons,
					this.SaveGroup,
					this.tbrMain_Sep4,
					this.Settings,
					this.UserManual,
					this.About });
			this.tbrMain.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
			this.tbrMain.Location = new System.Drawing.Point(0, 2);
			this.tbrMain.Margin = new System.Windows.Forms.Padding(0, 0, 2, 0);
			this.tbrMain.Name = "tbrMain";
			this.tbrMain.Padding = new System.Windows.Forms.Padding(0);
			this.tbrMain.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.tbrMain.Size = new System.Drawing.Size(632, 46);
			this.tbrMain.TabIndex = 16;

			// 
			// Exit
			// 
			this.Exit.AutoSize = false;
			this.Exit.BackColor = System.Drawing.SystemColors.Window;
			this.Exit.Font = new System.Drawing.Font("Tahoma", 9.0f);
			this.Exit.Image = (System.Drawing.Image)resources.GetObject("Exit.Image");
			this.Exit.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.Exit.Name = "Exit";
			this.Exit.Size = new System.Drawing.Size(38, 43);
			this.Exit.Text = "_Exit";
			this.Exit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.Exit.ToolTipText = "Exit Application";
		}
            #endregion


        #region Local Frame Files For The Tab Pages
		internal WpfTextBoxWithSearch txtSearch;
		#endregion
	}
}