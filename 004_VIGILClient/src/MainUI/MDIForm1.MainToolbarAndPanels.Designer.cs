using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Vigil.Gui.Forms;
using VIGILClient.Garbenia.UI;
using VIGILClient.MainUI;

namespace VIGILClient.MainUI
{
	partial class MDIForm1 : FormVigilBase
		, IGarbeniaUI
	{

		private void InitializeComponentPart4()
		{
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(VIGILClient.MainUI.MDIForm1));
			this.Exit.Click += new System.EventHandler(this.TbrMain_ButtonClick);
			//
			//Login
			//
			this.Login.AutoSize = false;
			this.Login.Font = new System.Drawing.Font("Tahoma", 9F);
			this.Login.Image = ((System.Drawing.Image)(resources.GetObject("Login.Image")));
			this.Login.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.Login.Name = "Login";
			this.Login.Size = new System.Drawing.Size(52, 43);
			this.Login.Text = "_Logon";
			this.Login.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.Login.Visible = false;
			this.Login.Click += new System.EventHandler(this.TbrMain_ButtonClick);
			//
			//LocalServerLogon
			//
			this.LocalServerLogon.AutoSize = false;
			this.LocalServerLogon.Font = new System.Drawing.Font("Tahoma", 9F);
			this.LocalServerLogon.Image = ((System.Drawing.Image)(resources.GetObject("LocalServerLogon.Image")));
			this.LocalServerLogon.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.LocalServerLogon.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.LocalServerLogon.Name = "LocalServerLogon";
			this.LocalServerLogon.Size = new System.Drawing.Size(52, 43);
			this.LocalServerLogon.Text = "_Logon";
			this.LocalServerLogon.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.LocalServerLogon.Visible = false;
			this.LocalServerLogon.Click += new System.EventHandler(this.TbrMain_ButtonClick);
			//
			//tbrMain_Sep1
			//
			this.tbrMain_Sep1.Name = "tbrMain_Sep1";
			this.tbrMain_Sep1.Size = new System.Drawing.Size(6, 46);
			this.tbrMain_Sep1.Click += new System.EventHandler(this.TbrMain_ButtonClick);
			//
			//Servers
			//
			this.Servers.AutoSize = false;
			this.Servers.DropDownButtonWidth = 15;
			this.Servers.DropDownItems.AddRange(new ToolStripItem[] {
																		this.ConnectVCM,
																		this.ConnectLocal
																	});
			this.Servers.Font = new System.Drawing.Font("Tahoma", 9F);
			this.Servers.Image = ((System.Drawing.Image)(resources.GetObject("Servers.Image")));
			this.Servers.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.Servers.Name = "Servers";
			this.Servers.Size = new System.Drawing.Size(74, 43);
			this.Servers.Text = "_Servers";
			this.Servers.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.Servers.ToolTipText = "Configure/Connect to Servers";
			this.Servers.ButtonClick += new System.EventHandler(this.TbrMain_ButtonClick);
			//
			//ConnectVCM
			//
			this.ConnectVCM.Name = "ConnectVCM";
			this.ConnectVCM.Size = new System.Drawing.Size(210, 22);
			this.ConnectVCM.Text = "_Connect to VCM Server";
			this.ConnectVCM.Click += new System.EventHandler(this.TbrMain_ButtonMenuClick);
			//
			//ConnectLocal
			//
			this.ConnectLocal.Name = "ConnectLocal";
			this.ConnectLocal.Size = new System.Drawing.Size(210, 22);
			this.ConnectLocal.Text = "_Use Local Settings";
			this.ConnectLocal.Click += new System.EventHandler(this.TbrMain_ButtonMenuClick);
			//
			//Sidebar
			//
			this.Sidebar.AutoSize = false;
			this.Sidebar.BackColor = System.Drawing.SystemColors.Window;
			this.Sidebar.CheckOnClick = true;
			this.Sidebar.Font = new System.Drawing.Font("Tahoma", 9F);
			this.Sidebar.Image = ((System.Drawing.Image)(resources.GetObject("Sidebar.Image")));
			this.Sidebar.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.Sidebar.Name = "Sidebar";
			this.Sidebar.RightToLeftAutoMirrorImage = true;
			this.Sidebar.Size = new System.Drawing.Size(58, 43);
			this.Sidebar.Text = "_Sidebar";
			this.Sidebar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.Sidebar.ToolTipText = "Connected Cameras and Groups";
			this.Sidebar.Click += new System.EventHandler(this.TbrMain_ButtonClick);
			//
			//tbrMain_Sep2
			//
			this.tbrMain_Sep2.Name = "tbrMain_Sep2";
			this.tbrMain_Sep2.Size = new System.Drawing.Size(6, 46);
			this.tbrMain_Sep2.Click += new System.EventHandler(this.TbrMain_ButtonClick);
			//
			//Tools
			//
			this.Tools.AutoSize = false;
			this.Tools.DropDownButtonWidth = 15;
			this.Tools.DropDownItems.AddRange(new ToolStripItem[] {
																	  this.QuickExport,
																	  this.Browse,
																	  this.SiteMap,
																	  this.Alarms,
																	  this.Switch,
																	  this.Counterfource,
																	  this.Archive
																  });
			this.Tools.Font = new System.Drawing.Font("Tahoma", 9F);
			this.Tools.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.Tools.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.Tools.Name = "Tools";
			this.Tools.Size = new System.Drawing.Size(74, 43);
			this.Tools.Text = "_Browse";
			this.Tools.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.Tools.ButtonClick += new System.EventHandler(this.TbrMain_ButtonClick);
			//
			//QuickExport
			//
			this.QuickExport.Name = "QuickExport";
			this.QuickExport.Size = new System.Drawing.Size(153, 22);
			this.QuickExport.Text = "_Quick Export";
			this.QuickExport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.QuickExport.ToolTipText = "Quick Export";
			this.QuickExport.Click += new System.EventHandler(this.TbrMain_ButtonMenuClick);
			//
			//Browse
			//
			this.Browse.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.Browse.Name = "Browse";
			this.Browse.Size = new System.Drawing.Size(153, 22);
			this.Browse.Text = "_Browse Files";
			this.Browse.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.Browse.ToolTipText = "Export File Browser";
			this.Browse.Click += new System.EventHandler(this.TbrMain_ButtonMenuClick);
			//
			//SiteMap
			//
			this.SiteMap.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.SiteMap.Name = "SiteMap";
			this.SiteMap.Size = new System.Drawing.Size(153, 22);
			this.SiteMap.Text = "_Site Map";
			this.SiteMap.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.SiteMap.Click += new System.EventHandler(this.TbrMain_ButtonMenuClick);
			//
			//Alarms
			//
			this.Alarms.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.Alarms.Name = "Alarms";
			this.Alarms.Size = new System.Drawing.Size(153, 22);
			this.Alarms.Text = "_Alarms";
			this.Alarms.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.Alarms.ToolTipText = "View Alarms";
			this.Alarms.Click += new System.EventHandler(this.TbrMain_ButtonMenuClick);
			//
			//Switch
			//
			this.Switch.Enabled = false;
			this.Switch.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.Switch.Name = "Switch";
			this.Switch.Size = new System.Drawing.Size(153, 22);
			this.Switch.Text = "_Switch";
			this.Switch.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.Switch.Click += new System.EventHandler(this.TbrMain_ButtonMenuClick);
			//
			//Counterfource
			//
			this.Counterfource.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.Counterfource.Name = "Counterfource";
			this.Counterfource.Size = new System.Drawing.Size(153, 22);
			this.Counterfource.Text = "Counterfource";
			this.Counterfource.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.Counterfource.ToolTipText = "Counterfource Button";
			this.Counterfource.Click += new System.EventHandler(this.TbrMain_ButtonMenuClick);
			//
			//Archive
			//
			this.Archive.Name = "Archive";
			this.Archive.Size = new System.Drawing.Size(153, 22);
			this.Archive.Text = "_Vigil Archive";
			this.Archive.Click += new System.EventHandler(this.TbrMain_ButtonMenuClick);
			//
			//Search
			//
			this.Search.AutoSize = false;
			this.Search.DropDownButtonWidth = 15;
			this.Search.DropDownItems.AddRange(new ToolStripItem[] {
																	   this.SearchScreen,
																	   this.SearchMonitor,
																	   this.CustomSearch
																   });
			this.Search.Font = new System.Drawing.Font("Tahoma", 9F);
			this.Search.Image = ((System.Drawing.Image)(resources.GetObject("Search.Image")));
			this.Search.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.Search.Name = "Search";
			this.Search.Size = new System.Drawing.Size(71, 43);
			this.Search.Text = "_Search";
			this.Search.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.Search.ToolTipText = "Search Stored Footage";
			this.Search.ButtonClick += new System.EventHandler(this.TbrMain_ButtonClick);
			//
			//SearchScreen
			//
			this.SearchScreen.Name = "SearchScreen";
			this.SearchScreen.Size = new System.Drawing.Size(180, 22);
			this.SearchScreen.Text = "Search Screen";
			this.SearchScreen.Click += new System.EventHandler(this.TbrMain_ButtonMenuClick);
			//
			//SearchMonitor
			//
			this.SearchMonitor.Name = "SearchMonitor";
			this.SearchMonitor.Size = new System.Drawing.Size(180, 22);
			this.SearchMonitor.Text = "_Search by Montior";
			this.SearchMonitor.Click += new System.EventHandler(this.TbrMain_ButtonMenuClick);
			//
			//CustomSearch
			//
			this.CustomSearch.Name = "CustomSearch";
			this.CustomSearch.Size = new System.Drawing.Size(180, 22);
			this.CustomSearch.Text = "Custom Search";
			this.CustomSearch.Click += new System.EventHandler(this.TbrMain_ButtonMenuClick);
			//
			//tbrMain_Sep3
			//
			this.tbrMain_Sep3.Name = "tbrMain_Sep3";
			this.tbrMain_Sep3.Size = new System.Drawing.Size(6, 46);
			this.tbrMain_Sep3.Click += new System.EventHandler(this.TbrMain_ButtonClick);
			//
			//tbrMain_FullScreen
			//
			this.tbrMain_FullScreen.AutoSize = false;
			this.tbrMain_FullScreen.CheckOnClick = true;
			this.tbrMain_FullScreen.Font = new System.Drawing.Font("Tahoma", 9F);
			this.tbrMain_FullScreen.Image = ((System.Drawing.Image)(resources.GetObject("tbrMain_FullScreen.Image")));
			this.tbrMain_FullScreen.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.tbrMain_FullScreen.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbrMain_FullScreen.Name = "tbrMain_FullScreen";
			this.tbrMain_FullScreen.Size = new System.Drawing.Size(77, 43);
			this.tbrMain_FullScreen.Text = "_Full Screen";
			this.tbrMain_FullScreen.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.tbrMain_FullScreen.Visible = false;
			this.tbrMain_FullScreen.Click += new System.EventHandler(this.TbrMain_ButtonClick);
			//
			//TogglePage
			//
			this.TogglePage.AutoSize = false;
			this.TogglePage.DropDownButtonWidth = 15;
			this.TogglePage.DropDownItems.AddRange(new ToolStripItem[] {
																		   this.LivePage,
																		   this.PlaybackPage
																	   });
			this.TogglePage.Font = new System.Drawing.Font("Tahoma", 9F);
			this.TogglePage.Image = ((System.Drawing.Image)(resources.GetObject("TogglePage.Image")));
			this.TogglePage.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.TogglePage.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.TogglePage.Name = "TogglePage";
			this.TogglePage.Size = new System.Drawing.Size(86, 43);
			this.TogglePage.Text = "_Live Page";
			this.TogglePage.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.TogglePage.Visible = false;
			this.TogglePage.ButtonClick += new System.EventHandler(this.TbrMain_ButtonClick);
			this.TogglePage.VisibleChanged += new System.EventHandler(this.TogglePage_VisibleChanged);
			//
			//LivePage
			//
			this.LivePage.Name = "LivePage";
			this.LivePage.Size = new System.Drawing.Size(158, 22);
			this.LivePage.Text = "_Live Page";
			this.LivePage.Click += new System.EventHandler(this.TbrMain_ButtonMenuClick);
			//
			//PlaybackPage
			//
			this.PlaybackPage.Name = "PlaybackPage";
			this.PlaybackPage.Size = new System.Drawing.Size(158, 22);
			this.PlaybackPage.Text = "_Playback Page";
			this.PlaybackPage.Click += new System.EventHandler(this.TbrMain_ButtonMenuClick);
			//
			//StopAllButtons
			//
			this.StopAllButtons.AutoSize = false;
			this.StopAllButtons.DropDownButtonWidth = 15;
			this.StopAllButtons.DropDownItems.AddRange(new ToolStripItem[] {
																			   this.StopAll,
																			   this.StopAllPlayback,
																			   this.StopAllLive,
																			   this.StopUnsynced,
																			   this.StopSynced
																		   });
			this.StopAllButtons.Font = new System.Drawing.Font("Tahoma", 9F);
			this.StopAllButtons.Image = ((System.Drawing.Image)(resources.GetObject("StopAllButtons.Image")));
			this.StopAllButtons.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.StopAllButtons.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.StopAllButtons.Name = "StopAllButtons";
			this.StopAllButtons.Size = new System.Drawing.Size(60, 43);
			this.StopAllButtons.Tag = "StopAll";
			this.StopAllButtons.Text = "_Stop";
			this.StopAllButtons.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.StopAllButtons.Visible = false;
			this.StopAllButtons.ButtonClick += new System.EventHandler(this.TbrMain_ButtonClick);
			//
			//StopAll
			//
			this.StopAll.Name = "StopAll";
			this.StopAll.Size = new System.Drawing.Size(175, 22);
			this.StopAll.Text = "_Close All";
			this.StopAll.Visible = false;
			this.StopAll.Click += new System.EventHandler(this.TbrMain_ButtonMenuClick);
			//
			//StopAllPlayback
			//
			this.StopAllPlayback.Name = "StopAllPlayback";
			this.StopAllPlayback.Size = new System.Drawing.Size(175, 22);
			this.StopAllPlayback.Text = "_Close All Playback";
			this.StopAllPlayback.Click += new System.EventHandler(this.TbrMain_ButtonMenuClick);
			//
			//StopAllLive
			//
			this.StopAllLive.Name = "StopAllLive";
			this.StopAllLive.Size = new System.Drawing.Size(175, 22);
			this.StopAllLive.Text = "_Close All Live";
			this.StopAllLive.Click += new System.EventHandler(this.TbrMain_ButtonMenuClick);
			//
			//StopUnsynced
			//
			this.StopUnsynced.Name = "StopUnsynced";
			this.StopUnsynced.Size = new System.Drawing.Size(175, 22);
			this.StopUnsynced.Text = "_Stop Unsynced";
			this.StopUnsynced.Click += new System.EventHandler(this.TbrMain_ButtonMenuClick);
			//
			//StopSynced
			//
			this.StopSynced.Name = "StopSynced";
			this.StopSynced.Size = new System.Drawing.Size(175, 22);
			this.StopSynced.Text = "_Stop Synced";
			this.StopSynced.Click += new System.EventHandler(this.TbrMain_ButtonMenuClick);
			//
			//SaveGroup
			//
			this.SaveGroup.AutoSize = false;
			this.SaveGroup.DropDownButtonWidth = 15;
			this.SaveGroup.Font = new System.Drawing.Font("Tahoma", 9F);
			this.SaveGroup.Image = ((System.Drawing.Image)(resources.GetObject("SaveGroup.Image")));
			this.SaveGroup.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.SaveGroup.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.SaveGroup.Name = "SaveGroup";
			this.SaveGroup.Size = new System.Drawing.Size(91, 43);
			this.SaveGroup.Text = "_Save View";
			this.SaveGroup.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.SaveGroup.ButtonClick += new System.EventHandler(this.TbrMain_ButtonClick);
			this.SaveGroup.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.SaveGroup_DropDownItemClicked);
			//
			//tbrMain_Sep4
			//
			this.tbrMain_Sep4.Name = "tbrMain_Sep4";
			this.tbrMain_Sep4.Size = new System.Drawing.Size(6, 46);
			//
			//Settings
			//
			this.Settings.AutoSize = false;
			this.Settings.DropDownButtonWidth = 15;
			this.Settings.DropDownItems.AddRange(new ToolStripItem[] {
																		 this.SettingsImport,
																		 this.SettingsExport
																	 });
			this.Settings.Font = new System.Drawing.Font("Tahoma", 9F);
			this.Settings.Image = ((System.Drawing.Image)(resources.GetObject("Settings.Image")));
			this.Settings.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.Settings.Name = "Settings";
			this.Settings.Size = new System.Drawing.Size(79, 43);
			this.Settings.Text = "_Settings";
			this.Settings.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.Settings.ToolTipText = "Settings";
			this.Settings.ButtonClick += new System.EventHandler(this.TbrMain_ButtonClick);
			//
			//SettingsImport
			//
			this.SettingsImport.Name = "SettingsImport";
			this.SettingsImport.Size = new System.Drawing.Size(118, 22);
			this.SettingsImport.Text = "_Import";
			this.SettingsImport.Click += new System.EventHandler(this.TbrMain_ButtonMenuClick);
			//
			//SettingsExport
			//
			this.SettingsExport.Name = "SettingsExport";
			this.SettingsExport.Size = new System.Drawing.Size(118, 22);
			this.SettingsExport.Text = "_Export";
			this.SettingsExport.Click += new System.EventHandler(this.TbrMain_ButtonMenuClick);
			//
			//UserManual
			//
			this.UserManual.AutoSize = false;
			this.UserManual.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.UserManual.Image = ((System.Drawing.Image)(resources.GetObject("UserManual.Image")));
			this.UserManual.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.UserManual.Name = "UserManual";
			this.UserManual.Size = new System.Drawing.Size(76, 43);
			this.UserManual.Text = "User Manual";
			this.UserManual.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.UserManual.Click += new System.EventHandler(this.TbrMain_ButtonClick);
			//
			//About
			//
			this.About.AutoSize = false;
			this.About.BackColor = System.Drawing.SystemColors.Control;
			this.About.Font = new System.Drawing.Font("Tahoma", 9F);
			this.About.Image = ((System.Drawing.Image)(resources.GetObject("About.Image")));
			this.About.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.About.Name = "About";
			this.About.Size = new System.Drawing.Size(45, 43);
			this.About.Text = "About";
			this.About.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.About.ToolTipText = "About";
			this.About.Click += new System.EventHandler(this.TbrMain_ButtonClick);
			//
			//toolStripPanelBottom
			//
			this.toolStripPanelBottom.Controls.Add(sb);
			this.toolStripPanelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.toolStripPanelBottom.Location = new System.Drawing.Point(0, 664);
			this.toolStripPanelBottom.Name = "toolStripPanelBottom";
			this.toolStripPanelBottom.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.toolStripPanelBottom.RowMargin = new System.Windows.Forms.Padding(3, 0, 0, 0);
			this.toolStripPanelBottom.Size = new Size(1198, 25);
			//
			//toolStripPanelRight
			//
			this.toolStripPanelRight.Dock = System.Windows.Forms.DockStyle.Right;
			this.toolStripPanelRight.Location = new System.Drawing.Point(1198, 0);
			this.toolStripPanelRight.Name = "toolStripPanelRight";
			this.toolStripPanelRight.Orientation = System.Windows.Forms.Orientation.Vertical;
			this.toolStripPanelRight.RowMargin = new System.Windows.Forms.Padding(0, 3, 0, 0);
			this.toolStripPanelRight.Size = new System.Drawing.Size(0, 660);
			//
			//toolStripPanelLeft
			//
			this.toolStripPanelLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.toolStripPanelLeft.Location = new System.Drawing.Point(0, 0);
			this.toolStripPanelLeft.Name = "toolStripPanelLeft";
			this.toolStripPanelLeft.Orientation = System.Windows.Forms.Orientation.Vertical;
			this.toolStripPanelLeft.RowMargin = new System.Windows.Forms.Padding(0, 3, 0, 0);
			this.toolStripPanelLeft.Size = new Size(0, 660);
			//
			//splitterSide
			//
			this.splitterSide.BackColor = System.Drawing.Color.DarkGray;
			this.splitterSide.Location = new System.Drawing.Point(300, 78);
			this.splitterSide.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
			this.splitterSide.MinExtra = 238;
			this.splitterSide.Name = "splitterSide";
			this.splitterSide.Padding = new System.Windows.Forms.Padding(1, 1, 1, 1);
			this.splitterSide.Size = new Size(3, 582);
			this.splitterSide.TabIndex = 40;
			this.splitterSide.TabStop = false;
			this.splitterSide.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.SplitterSide_SplitterMoved);
			//
			//tmrLocalServerAutoLogon
			//
			this.tmrLocalServerAutoLogon.Interval = 1;
			this.tmrLocalServerAutoLogon.Tick += new System.EventHandler(this.TmrLocalServerAutoLogon_Tick);
			//
			//fraUsagePerformance
			//
			this.fraUsagePerformance.AutoSize = true;
			this.fraUsagePerformance.BackColor = System.Drawing.SystemColors.Control;
			this.fraUsagePerformance.Controls.Add(tableLayoutPanelUsagePerformance);
			this.fraUsagePerformance.Location = new System.Drawing.Point(0, 0);
			this.fraUsagePerformance.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
			this.fraUsagePerformance.Name = "fraUsagePerformance";
			this.fraUsagePerformance.Size = new System.Drawing.Size(268, 48);
			this.fraUsagePerformance.TabIndex = 47;
			this.fraUsagePerformance.TabStop = false;
			this.fraUsagePerformance.Text = "fraUsagePerformance";
			//
			//tableLayoutPanelUsagePerformance
			//
			this.tableLayoutPanelUsagePerformance.AutoSize = true;
			this.tableLayoutPanelUsagePerformance.ColumnCount = 2;
			this.tableLayoutPanelUsagePerformance.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 45F));
			this.tableLayoutPanelUsagePerformance.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 55F));
			this.tableLayoutPanelUsagePerformance.Controls.Add(this.csUsagePerformance, 0, 0);
			this.tableLayoutPanelUsagePerformance.Controls.Add(this.cboUsagePerformanceServer, 1, 0);
			this.tableLayoutPanelUsagePerformance.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanelUsagePerformance.Location = new System.Drawing.Point(3, 17);
			this.tableLayoutPanelUsagePerformance.Name = "tableLayoutPanelUsagePerformance";
			this.tableLayoutPanelUsagePerformance.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
			this.tableLayoutPanelUsagePerformance.RowCount = 1;
			this.tableLayoutPanelUsagePerformance.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanelUsagePerformance.Size = new System.Drawing.Size(262, 28);
			this.tableLayoutPanelUsagePerformance.TabIndex = 3;
			//
			//csUsagePerformance
			//
			this.csUsagePerformance.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
							| System.Windows.Forms.AnchorStyles.Right)));
			this.csUsagePerformance.BackColor = System.Drawing.Color.White;
			this.csUsagePerformance.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.csUsagePerformance.Cursor = System.Windows.Forms.Cursors.Help;
			this.csUsagePerformance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.csUsagePerformance.Location = new System.Drawing.Point(3, 0);
			this.csUsagePerformance.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
			this.csUsagePerformance.Name = "csUsagePerformance";
			this.csUsagePerformance.Size = new System.Drawing.Size(112, 22);
			this.csUsagePerformance.TabIndex = 0;
			this.csUsagePerformance.UsageBarColor = System.Drawing.Color.Empty;
			this.csUsagePerformance.Value = 0;
			this.csUsagePerformance.Click += new System.EventHandler(this.CsUsagePerformance_ClickEvent);
			//
			//cboUsagePerformanceServer
			//
			this.cboUsagePerformanceServer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
							| System.Windows.Forms.AnchorStyles.Right)));
			this.cboUsagePerformanceServer.BackColor = System.Drawing.SystemColors.Window;
			this.cboUsagePerformanceServer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboUsagePerformanceServer.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cboUsagePerformanceServer.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cboUsagePerformanceServer.FormattingEnabled = true;
			this.cboUsagePerformanceServer.Location = new System.Drawing.Point(118, 0);
			this.cboUsagePerformanceServer.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
			this.cboUsagePerformanceServer.Name = "cboUsagePerformanceServer";
			this.cboUsagePerformanceServer.Size = new System.Drawing.Size(141, 21);
			this.cboUsagePerformanceServer.TabIndex = 1;
			this.cboUsagePerformanceServer.SelectedIndexChanged += new System.EventHandler(this.CboUsagePerformanceServer_Click);
			//
			//pnlUsagePerformance
			//
			this.pnlUsagePerformance.AutoSize = true;
			this.pnlUsagePerformance.BackColor = System.Drawing.SystemColors.Control;
			this.pnlUsagePerformance.Controls.Add(this.fraUsagePerformance);
			this.pnlUsagePerformance.Location = new System.Drawing.Point(634, 2);
			this.pnlUsagePerformance.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
			this.pnlUsagePerformance.Name = "pnlUsagePerformance";
			this.pnlUsagePerformance.Size = new System.Drawing.Size(268, 48);
			this.pnlUsagePerformance.TabIndex = 46;
			this.pnlUsagePerformance.Visible = false;
			//
			//pnlTop
			//
			this.pnlTop.AutoSize = true;
			this.pnlTop.BackColor = System.Drawing.SystemColors.Control;
			this.pnlTop.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlTop.Controls.Add(this.tbrMain);
			this.pnlTop.Controls.Add(this.pnlUsagePerformance);
			this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlTop.Location = new System.Drawing.Point(0, 24);
			this.pnlTop.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
			this.pnlTop.Name = "pnlTop";
			this.pnlTop.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
			this.pnlTop.Size = new Size(1198, 54);
			this.pnlTop.TabIndex = 52;
			this.pnlTop.WrapContents = false;
			//
			//pnlFullScreen
			//
			this.pnlFullScreen.AutoSize = true;
			this.pnlFullScreen.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.pnlFullScreen.BackColor = System.Drawing.SystemColors.Control;
			this.pnlFullScreen.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlFullScreen.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlFullScreen.Location = new System.Drawing.Point(0, 660);
			this.pnlFullScreen.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
			this.pnlFullScreen.Name = "pnlFullScreen";
			this.pnlFullScreen.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
			this.pnlFullScreen.Size = new Size(1198, 4);
			this.pnlFullScreen.TabIndex = 54;
			this.pnlFullScreen.Text = "toolStripFullScreen";
			this.pnlFullScreen.Visible = false;
			//
			//tmrAutoLogoff
			//
			this.tmrAutoLogoff.Enabled = true;
			this.tmrAutoLogoff.Interval = 500;
			this.tmrAutoLogoff.Tick += new System.EventHandler(this.TmrAutoLogoff_Tick);
			//
			//tmrUserAudit
			//
			this.tmrUserAudit.Interval = 1000;
			this.tmrUserAudit.Tick += new System.EventHandler(this.TmrUserAudit_Tick);
			//
			//tmrMousePosition
			//
			this.tmrMousePosition.Interval = 500;
			this.tmrMousePosition.Tick += new System.EventHandler(this.TmrMousePosition_Tick);
			//
			//tmrSiteSearch
			//
			this.tmrSiteSearch.Interval = 250;
			this.tmrSiteSearch.Tick += new System.EventHandler(this.TmrSiteSearch_Tick);
			//
			//pnlForClosingAllWindows
			//
			this.pnlForClosingAllWindows.BackColor = System.Drawing.Color.Black;
			this.pnlForClosingAllWindows.Location = new System.Drawing.Point(303, 76);
			this.pnlForClosingAllWindows.Name = "pnlForClosingAllWindows";
			this.pnlForClosingAllWindows.Size = new Size(895, 548);
			this.pnlForClosingAllWindows.TabIndex = 62;
			this.pnlForClosingAllWindows.Visible = false;
			//
			//tmrMirrorDriverDetector
			//
			this.tmrMirrorDriverDetector.Interval = 5000;
			this.tmrMirrorDriverDetector.Tick += new System.EventHandler(this.TmrMirrorDriverDetector_Tick);
			//
			//tmrDetectForeWindowChanged
			//
			this.tmrDetectForeWindowChanged.Interval = 1000;
			this.tmrDetectForeWindowChanged.Tick += new System.EventHandler(this.TmrDetectForeWindowChanged_Tick);
			//
			//mnuGarbeniaZoneRightClick
			//
			this.mnuGarbeniaZoneRightClick.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.mnuGarbeniaZoneRightClick.Items.AddRange(new ToolStripItem[] {
																				  this.mnuGarbeniaZoneRefreshDoorStatuses});
			this.mnuGarbeniaZoneRightClick.Name = "mnuGarbeniaZoneRightClick";
			this.mnuGarbeniaZoneRightClick.Size = new System.Drawing.Size(194, 26);
			//
			//mnuGarbeniaZoneRefreshDoorStatuses
			//
			this.mnuGarbeniaZoneRefreshDoorStatuses.Name = "mnuGarbeniaZoneRefreshDoorStatuses";
			this.mnuGarbeniaZoneRefreshDoorStatuses.Size = new System.Drawing.Size(193, 22);
			this.mnuGarbeniaZoneRefreshDoorStatuses.Text = "_Refresh Door Statuses";
			this.mnuGarbeniaZoneRefreshDoorStatuses.Click += new System.EventHandler(
						this.MnuGarbeniaZoneRefreshDoorStatuses_Click);
			//
			//mnuGarbeniaDoorRightClick
			//
			this.mnuGarbeniaDoorRightClick.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.mnuGarbeniaDoorRightClick.Items.AddRange(new ToolStripItem[] {
																				  this.mnuGarbeniaDoorRefreshStatus,
																				  this.mnuGarbeniaDoorMomentaryUnlock
																			  });
			this.mnuGarbeniaDoorRightClick.Name = "mnuGarbeniaDoorRightClick";
			this.mnuGarbeniaDoorRightClick.Size = new System.Drawing.Size(182, 48);
			//
			//mnuGarbeniaDoorRefreshStatus
			//
			this.mnuGarbeniaDoorRefreshStatus.Name = "mnuGarbeniaDoorRefreshStatus";
			this.mnuGarbeniaDoorRefreshStatus.Size = new System.Drawing.Size(181, 22);
			this.mnuGarbeniaDoorRefreshStatus.Text = "_Refresh Status";
			this.mnuGarbeniaDoorRefreshStatus.Click += new System.EventHandler(
						this.MnuGarbeniaDoorRefreshStatus_Click);
			//
			//mnuGarbeniaDoorMomentaryUnlock
			//
			this.mnuGarbeniaDoorMomentaryUnlock.Name = "mnuGarbeniaDoorMomentaryUnlock";
			this.mnuGarbeniaDoorMomentaryUnlock.Size = new System.Drawing.Size(181, 22);
			this.mnuGarbeniaDoorMomentaryUnlock.Text = "_Momentary Unlock";
			this.mnuGarbeniaDoorMomentaryUnlock.Click += new System.EventHandler(
						this.MnuGarbeniaDoorMomentaryUnlock_Click);
			//
			//tsAutoViewMain
			//
			this.tsAutoViewMain.BackColor = System.Drawing.Color.Transparent;
			this.tsAutoViewMain.CanOverflow = false;
			this.tsAutoViewMain.ClickThrough = false;
			this.tsAutoViewMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tsAutoViewMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.tsAutoViewMain.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.tsAutoViewMain.Items.AddRange(new ToolStripItem[] {
																	   this.lblAutoView,
																	   this.toolStripSeparator2,
																	   this.lblAutoViewServer,
																	   this.autoViewServersSep
																   });
			this.tsAutoViewMain.Location = new System.Drawing.Point(0, 0);
			this.tsAutoViewMain.Name = "tsAutoViewMain";
			this.tsAutoViewMain.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.tsAutoViewMain.ShowItemToolTips = false;
			this.tsAutoViewMain.Size = new System.Drawing.Size(126, 25);
			this.tsAutoViewMain.TabIndex = 67;
			this.tsAutoViewMain.Text = "vigilToolStrip1";
			//
			//lblAutoView
			//
			this.lblAutoView.BackColor = System.Drawing.Color.Transparent;
			this.lblAutoView.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblAutoView.Name = "lblAutoView";
			this.lblAutoView.Size = new System.Drawing.Size(64, 22);
			this.lblAutoView.Text = "_AutoView";
			//
			//toolStripSeparator2
			//
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
			//
			//lblAutoViewServer
			//
			this.lblAutoViewServer.Name = "lblAutoViewServer";
			this.lblAutoViewServer.Size = new System.Drawing.Size(47, 22);
			this.lblAutoViewServer.Text = "_Server:";
			//
			//autoViewServersSep
			//
			this.autoViewServersSep.Name = "autoViewServersSep";
			this.autoViewServersSep.Size = new System.Drawing.Size(6, 25);
			//
			//ilsAutoView
			//
			this.ilsAutoView.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilsAutoView.ImageStream")));
			this.ilsAutoView.TransparentColor = System.Drawing.Color.Transparent;
			this.ilsAutoView.Images.SetKeyName(0, "LiveVideo");
			this.ilsAutoView.Images.SetKeyName(1, "Playback");
			this.ilsAutoView.Images.SetKeyName(2, "VPOSEvents");
			//
			//tableLayoutAutoView
			//
			this.tableLayoutAutoView.AutoSize = true;
			this.tableLayoutAutoView.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutAutoView.BackColor = System.Drawing.Color.LightGray;
			this.tableLayoutAutoView.ColumnCount = 2;
			this.tableLayoutAutoView.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutAutoView.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutAutoView.Controls.Add(this.tsAutoViewMain, 0, 0);
			this.tableLayoutAutoView.Controls.Add(this.tsAutoViewButtons, 1, 0);
			this.tableLayoutAutoView.Dock = System.Windows.Forms.DockStyle.Top;
			this.tableLayoutAutoView.Location = new System.Drawing.Point(303, 78);
			this.tableLayoutAutoView.Name = "tableLayoutAutoView";
			this.tableLayoutAutoView.RowCount = 1;
			this.tableLayoutAutoView.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutAutoView.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
			this.tableLayoutAutoView.Size = new Size(895, 25);
			this.tableLayoutAutoView.TabIndex = 0;
			this.tableLayoutAutoView.Visible = false;
			//
			//tsAutoViewButtons
			//
			this.tsAutoViewButtons.AllowItemReorder = true;
			this.tsAutoViewButtons.BackColor = System.Drawing.Color.Transparent;
			this.tsAutoViewButtons.ClickThrough = false;
			this.tsAutoViewButtons.ContextMenuStrip = this.contextMenuAutoView;
			this.tsAutoViewButtons.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tsAutoViewButtons.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.tsAutoViewButtons.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.tsAutoViewButtons.Location = new System.Drawing.Point(126, 0);
			this.tsAutoViewButtons.Name = "tsAutoViewButtons";
			this.tsAutoViewButtons.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.tsAutoViewButtons.ShowItemToolTips = false;
			this.tsAutoViewButtons.Size = new System.Drawing.Size(769, 25);
			this.tsAutoViewButtons.TabIndex = 68;
			this.tsAutoViewButtons.Text = "vigilToolStrip1";
			this.tsAutoViewButtons.ItemAdded += new System.Windows.Forms.ToolStripItemEventHandler(this.TsAutoViewButtons_ItemAdded);
			this.tsAutoViewButtons.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.TsAutoViewButtons_ItemClicked);
			//
			//contextMenuAutoView
			//
			this.contextMenuAutoView.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.contextMenuAutoView.Items.AddRange(new ToolStripItem[] {
																			this.mnuAutoViewAdd,
																			this.mnuAutoViewEdit,
																			this.mnuAutoViewRemove});
		}
	}
}
