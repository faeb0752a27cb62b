namespace VIGILClient.Search {
    #region using 

    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Threading;
    #endregion

    /// <summary>
    /// Summary description for frmSearch.
    /// </summary>
    internal partial class frmSearch : Vigil.Gui.Forms.FormVigilBase, VIGILClient.VIGILCom.VigilCommon.ISearchForm, VIGILClient.WndStatusSerializer.IWndStatusSerializable {

        #region Designer Methods

        /// <summary>
        /// Designer-generated layout: the results panel stacks the WPF host and the list view. Both
        /// start hidden or empty, so code elsewhere chooses which one shows timeline or table.
        /// </summary>
        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSearch));
            this.fraSearchToolbar = new System.Windows.Forms.GroupBox();
            this.panel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.tbrSearch = new Vigil.Gui.Ctrl.VigilToolStrip();
            this.searchButton = new System.Windows.Forms.ToolStripButton();
            this.sep1 = new System.Windows.Forms.ToolStripSeparator();
            this.customSearchButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.resetButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.viewsDropdown = new System.Windows.Forms.ToolStripDropDownButton();
            this.sep2 = new System.Windows.Forms.ToolStripSeparator();
            this.dataButton = new System.Windows.Forms.ToolStripButton();
            this.sep3 = new System.Windows.Forms.ToolStripSeparator();
            this.chkShowExceptions = new System.Windows.Forms.CheckBox();
            this.tbrVideoSearchResults = new Vigil.Gui.Ctrl.VigilToolStrip();
            this.imageListSearchResult = new System.Windows.Forms.ImageList(this.components);
            this.displaymode = new System.Windows.Forms.ToolStripSplitButton();
            this.visual = new System.Windows.Forms.ToolStripMenuItem();
            this.tabular = new System.Windows.Forms.ToolStripMenuItem();
            this.zoomin = new System.Windows.Forms.ToolStripButton();
            this.zoomout = new System.Windows.Forms.ToolStripButton();
            this.reloadVideo = new System.Windows.Forms.ToolStripButton();
            this.loadselected = new System.Windows.Forms.ToolStripButton();
            this.loadall = new System.Windows.Forms.ToolStripButton();
            this.restrictAll = new System.Windows.Forms.ToolStripButton();
            this.lockAll = new System.Windows.Forms.ToolStripButton();
            this.tableSearchResults = new System.Windows.Forms.TableLayoutPanel();
            this.panelResults = new System.Windows.Forms.Panel();
            this.eHost = new System.Windows.Forms.Integration.ElementHost();
            this.lvwSearchResults = new Vigil.Gui.Controls.VigilListView();
            this.Server = new System.Windows.Forms.ColumnHeader();
            this.Camera = new System.Windows.Forms.ColumnHeader();
            this.Started = new System.Windows.Forms.ColumnHeader();
            this.Finished = new System.Windows.Forms.ColumnHeader();
            this.tableLayoutSearchResultsFooter = new System.Windows.Forms.TableLayoutPanel();
            this.sbDetailedSearch = new System.Windows.Forms.Label();
            this.pageControls = new Vigil.Gui.Ctrl.VigilToolStrip();
            this.pageControlFirst = new System.Windows.Forms.ToolStripButton();
            this.pageControlPrev = new System.Windows.Forms.ToolStripButton();
            this.pageControlText = new System.Windows.Forms.ToolStripTextBox();
            this.pageControlLabel = new System.Windows.Forms.ToolStripLabel();
            this.pageControlNext = new System.Windows.Forms.ToolStripButton();
            this.pageControlLast = new System.Windows.Forms.ToolStripButton();
            this.gbSearchResults = new System.Windows.Forms.GroupBox();
            this.gbSearch = new System.Windows.Forms.GroupBox();
            this.tableLayoutSearch = new System.Windows.Forms.TableLayoutPanel();
            this.lblFrom = new System.Windows.Forms.Label();
            this.lblTo = new System.Windows.Forms.Label();
            this.cboMode = new Vigil.Gui.Ctrl.VigilComboBox();
            this.lblPreset = new System.Windows.Forms.Label();
            this.lblMode = new System.Windows.Forms.Label();
            this.dtpFromDate = new Vigil.Gui.Ctrl.CustomDateTimePicker();
            this.dtpToTime = new System.Windows.Forms.DateTimePicker();
            this.dtpToDate = new Vigil.Gui.Ctrl.CustomDateTimePicker();
            this.dtpFromTime = new System.Windows.Forms.DateTimePicker();
            this.cboQuickRetrieve = new Vigil.Gui.Ctrl.VigilComboBox();
            this.fraServers = new System.Windows.Forms.GroupBox();
            this.borderPanelServers = new System.Windows.Forms.Panel();
            this.lstServers = new Vigil.Gui.Controls.VigilCheckedListBox();
            this.fraCameras = new System.Windows.Forms.GroupBox();
            this.borderPanelCameras = new System.Windows.Forms.Panel();
            this.lstCameras = new Vigil.Gui.Controls.VigilCheckedListBox();
            this.tmrZoom = new System.Windows.Forms.Timer(this.components);
            this.tableLayoutMain = new System.Windows.Forms.TableLayoutPanel();
            this.fraSearchToolbar.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tbrSearch.SuspendLayout();
            this.tbrVideoSearchResults.SuspendLayout();
            this.tableSearchResults.SuspendLayout();
            this.panelResults.SuspendLayout();
            this.tableLayoutSearchResultsFooter.SuspendLayout();
            this.pageControls.SuspendLayout();
            this.gbSearchResults.SuspendLayout();
            this.gbSearch.SuspendLayout();
            this.tableLayoutSearch.SuspendLayout();
            this.fraServers.SuspendLayout();
            this.borderPanelServers.SuspendLayout();
            this.fraCameras.SuspendLayout();
            this.borderPanelCameras.SuspendLayout();
            this.tableLayoutMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // fraSearchToolbar
            // 
            this.fraSearchToolbar.AutoSize = true;
            this.fraSearchToolbar.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutMain.SetColumnSpan(this.fraSearchToolbar, 2);
            this.fraSearchToolbar.Controls.Add(this.panel2);
            this.fraSearchToolbar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fraSearchToolbar.Location = new System.Drawing.Point(3, 0);
            this.fraSearchToolbar.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.fraSearchToolbar.Name = "fraSearchToolbar";
            this.fraSearchToolbar.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.fraSearchToolbar.Size = new System.Drawing.Size(986, 42);
            this.fraSearchToolbar.TabIndex = 0;
            this.fraSearchToolbar.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.AutoSize = true;
            this.panel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel2.Controls.Add(this.tbrSearch);
            this.panel2.Controls.Add(this.chkShowExceptions);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(3, 14);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.panel2.Size = new System.Drawing.Size(980, 25);
            this.panel2.TabIndex = 0;
            // 
            // tbrSearch
            // 
            this.tbrSearch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.tbrSearch.CanOverflow = false;
            this.tbrSearch.ClickThrough = false;
            this.tbrSearch.Font = new System.Drawing.Font("Tahoma", 9F);
            this.tbrSearch.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tbrSearch.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.searchButton,
            this.sep1,
            this.customSearchButton,
            this.toolStripSeparator2,
            this.resetButton,
            this.toolStripSeparator1,
            this.viewsDropdown,
            this.sep2,
            this.dataButton,
            this.sep3});
            this.tbrSearch.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.tbrSearch.Location = new System.Drawing.Point(3, 0);
            this.tbrSearch.Name = "tbrSearch";
            this.tbrSearch.Padding = new System.Windows.Forms.Padding(0);
            this.tbrSearch.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.tbrSearch.Size = new System.Drawing.Size(353, 25);
            this.tbrSearch.TabIndex = 0;
            this.tbrSearch.TabStop = true;
            // 
            // searchButton
            // 
            this.searchButton.Image = global::App.Resources.Resources.search_16;
            this.searchButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.searchButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.searchButton.Name = "searchButton";
            this.searchButton.Size = new System.Drawing.Size(71, 22);
            this.searchButton.Tag = "search";
            this.searchButton.Text = "_Search";
            this.searchButton.Click += new System.EventHandler(this.SearchButton_Click);
            // 
            // sep1
            // 
            this.sep1.Name = "sep1";
            this.sep1.Size = new System.Drawing.Size(6, 25);
            this.sep1.Tag = "sep1";
            // 
            // customSearchButton
            // 
            this.customSearchButton.Image = App.Resources.Resources.search_16;
            this.customSearchButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.customSearchButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.customSearchButton.Name = "customSearchButton";
            this.customSearchButton.Size = new System.Drawing.Size(116, 22);
            this.customSearchButton.Tag = "custom search";
            this.customSearchButton.Text = "_Custom Search";
            this.customSearchButton.Click += new System.EventHandler(this.CustomSearchButton_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // resetButton
            // 
            this.resetButton.Image = global::App.Resources.Resources.reset_16;
            this.resetButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.resetButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.resetButton.Name = "resetButton";
            this.resetButton.Size = new System.Drawing.Size(65, 22);
            this.resetButton.Tag = "reset";
            this.resetButton.Text = "_Reset";
            this.resetButton.Click += new System.EventHandler(this.ResetButton_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // viewsDropdown
            // 
            this.viewsDropdown.Image = App.Resources.Resources.views_16;
            this.viewsDropdown.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.viewsDropdown.Name = "viewsDropdown";
            this.viewsDropdown.Size = new System.Drawing.Size(75, 22);
            this.viewsDropdown.Text = "_Views";
            this.viewsDropdown.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.ViewsDropdown_DropDownItemClicked);
            // 
            // sep2
            // 
            this.sep2.Name = "sep2";
            this.sep2.Size = new System.Drawing.Size(6, 25);
            this.sep2.Tag = "sep2";
            // 
            // dataButton
            // 
            this.dataButton.Image = App.Resources.Resources.V_POS_report__16;
            this.dataButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.dataButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.dataButton.Name = "dataButton";
            this.dataButton.Size = new System.Drawing.Size(59, 22);
            this.dataButton.Tag = "data";
            this.dataButton.Text = "_Data";
            this.dataButton.Visible = false;
            this.dataButton.Click += new System.EventHandler(this.DataButton_Click);
            // 
            // sep3
            // 
            this.sep3.Name = "sep3";
            this.sep3.Size = new System.Drawing.Size(6, 25);
            this.sep3.Tag = "sep3";
            this.sep3.Visible = false;
            // 
            // chkShowExceptions
            // 
            this.chkShowExceptions.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkShowExceptions.AutoSize = true;
            this.chkShowExceptions.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkShowExceptions.Location = new System.Drawing.Point(356, 3);
            this.chkShowExceptions.Margin = new System.Windows.Forms.Padding(0);
            this.chkShowExceptions.Name = "chkShowExceptions";
            this.chkShowExceptions.Size = new System.Drawing.Size(231, 18);
            this.chkShowExceptions.TabIndex = 1;
            this.chkShowExceptions.Text = "_Display Exception Results in Timeline";
            this.chkShowExceptions.UseVisualStyleBackColor = true;
            this.chkShowExceptions.CheckedChanged += new System.EventHandler(this.ChkShowExceptions_CheckedChanged);
            // 
            // tbrVideoSearchResults
            // 
            this.tbrVideoSearchResults.BackColor = System.Drawing.SystemColors.Control;
            this.tbrVideoSearchResults.ClickThrough = false;
            this.tbrVideoSearchResults.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbrVideoSearchResults.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tbrVideoSearchResults.ImageList = this.imageListSearchResult;
            this.tbrVideoSearchResults.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.displaymode,
            this.zoomin,
            this.zoomout,
            this.reloadVideo,
            this.loadselected,
            this.loadall,
            this.restrictAll,
            this.lockAll});
            this.tbrVideoSearchResults.Location = new System.Drawing.Point(0, 0);
            this.tbrVideoSearchResults.Name = "tbrVideoSearchResults";
            this.tbrVideoSearchResults.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.tbrVideoSearchResults.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.tbrVideoSearchResults.Size = new System.Drawing.Size(690, 25);
            this.tbrVideoSearchResults.TabIndex = 0;
            this.tbrVideoSearchResults.TabStop = true;
            this.tbrVideoSearchResults.Text = "toolStrip1";
            // 
            // imageListSearchResult
            // 
            this.imageListSearchResult.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListSearchResult.ImageStream")));
            this.imageListSearchResult.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListSearchResult.Images.SetKeyName(0, "visual");
            this.imageListSearchResult.Images.SetKeyName(1, "tabular");
            this.imageListSearchResult.Images.SetKeyName(2, "zoomin");
            this.imageListSearchResult.Images.SetKeyName(3, "zoomout");
            this.imageListSearchResult.Images.SetKeyName(4, "loadselected");
            this.imageListSearchResult.Images.SetKeyName(5, "reloadvideo");
            // 
            // displaymode
            // 
            this.displaymode.DropDownButtonWidth = 15;
            this.displaymode.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.visual,
            this.tabular});
            this.displaymode.Image = App.Resources.Resources.visual_16;
            this.displaymode.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.displaymode.Name = "displaymode";
            this.displaymode.Size = new System.Drawing.Size(73, 22);
            this.displaymode.Text = "Visual";
            this.displaymode.ButtonClick += new System.EventHandler(this.Displaymode_ButtonClick);
            // 
            // visual
            // 
            this.visual.Image = App.Resources.Resources.visual_16;
            this.visual.Name = "visual";
            this.visual.Size = new System.Drawing.Size(114, 22);
            this.visual.Text = "Visual";
            this.visual.Click += new System.EventHandler(this.VisualToolStripMenuItem_Click);
            // 
            // tabular
            // 
            this.tabular.Image = App.Resources.Resources.tabular_16;
            this.tabular.Name = "tabular";
            this.tabular.Size = new System.Drawing.Size(114, 22);
            this.tabular.Text = "Tabular";
            this.tabular.Click += new System.EventHandler(this.TabularToolStripMenuItem_Click);
            // 
            // zoomin
            // 
            this.zoomin.Image = App.Resources.Resources.ZoomIn_16;
            this.zoomin.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.zoomin.Name = "zoomin";
            this.zoomin.Size = new System.Drawing.Size(73, 22);
            this.zoomin.Text = "Zoom In";
            this.zoomin.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Zoomin_MouseDown);
            this.zoomin.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Zoomin_MouseUp);
            // 
            // zoomout
            // 
            this.zoomout.Image = App.Resources.Resources.ZoomOut_16;
            this.zoomout.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.zoomout.Name = "zoomout";
            this.zoomout.Size = new System.Drawing.Size(83, 22);
            this.zoomout.Text = "Zoom Out";
            this.zoomout.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Zoomout_MouseDown);
            this.zoomout.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Zoomout_MouseUp);
            // 
            // reloadVideo
            // 
            this.reloadVideo.Image = App.Resources.Resources.refresh_16;
            this.reloadVideo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.reloadVideo.Name = "reloadVideo";
            this.reloadVideo.Size = new System.Drawing.Size(98, 22);
            this.reloadVideo.Text = "Reload Video";
            this.reloadVideo.Visible = false;
            this.reloadVideo.Click += new System.EventHandler(this.ReloadVideo_Click);
            // 
            // loadselected
            // 
            this.loadselected.Image = App.Resources.Resources.loadselected_16;
            this.loadselected.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.loadselected.Name = "loadselected";
            this.loadselected.Size = new System.Drawing.Size(105, 22);
            this.loadselected.Text = "Load Selected";
            this.loadselected.Visible = false;
            this.loadselected.Click += new System.EventHandler(this.Loadselected_Click);
            // 
            // loadall
            // 
            this.loadall.Image = App.Resources.Resources.allfootage_16;
            this.loadall.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.loadall.Name = "loadall";
            this.loadall.Size = new System.Drawing.Size(69, 22);
            this.loadall.Text = "Load All";
            this.loadall.Click += new System.EventHandler(this.Loadall_Click);
            // 
            // restrictAll
            // 
            this.restrictAll.Image = App.Resources.Resources.ManageRestrictedVideo;
            this.restrictAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.restrictAll.Name = "restrictAll";
            this.restrictAll.Size = new System.Drawing.Size(91, 22);
            this.restrictAll.Text = "_Restrict All";
            this.restrictAll.Visible = false;
            this.restrictAll.Click += new System.EventHandler(this.RestrictAll_Click);
            // 
            // lockAll
            // 
            this.lockAll.Image = App.Resources.Resources.ManageLockedVideo;
            this.lockAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.lockAll.Name = "lockAll";
            this.lockAll.Size = new System.Drawing.Size(75, 22);
            this.lockAll.Text = "_Lock All";
            this.lockAll.Visible = false;
            this.lockAll.Click += new System.EventHandler(this.LockAll_Click);
            // 
            // tableSearchResults
            // 
            this.tableSearchResults.ColumnCount = 1;
            this.tableSearchResults.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableSearchResults.Controls.Add(this.panelResults, 0, 1);
            this.tableSearchResults.Controls.Add(this.tbrVideoSearchResults, 0, 0);
            this.tableSearchResults.Controls.Add(this.tableLayoutSearchResultsFooter, 0, 2);
            this.tableSearchResults.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableSearchResults.Location = new System.Drawing.Point(3, 14);
            this.tableSearchResults.Name = "tableSearchResults";
            this.tableSearchResults.RowCount = 3;
            this.tableSearchResults.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableSearchResults.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableSearchResults.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableSearchResults.Size = new System.Drawing.Size(690, 652);
            this.tableSearchResults.TabIndex = 45;
            // 
            // panelResults
            // 
            this.panelResults.AutoScroll = true;
            this.panelResults.BackColor = System.Drawing.Color.White;
            this.panelResults.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelResults.Controls.Add(this.eHost);
            this.panelResults.Controls.Add(this.lvwSearchResults);
            this.panelResults.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelResults.Location = new System.Drawing.Point(3, 28);
            this.panelResults.Name = "panelResults";
            this.panelResults.Size = new System.Drawing.Size(684, 590);
            this.panelResults.TabIndex = 51;
            this.panelResults.RightToLeftChanged += new System.EventHandler(this.PanelResults_RightToLeftChanged);
            // 
            // eHost
            // 
            this.eHost.Location = new System.Drawing.Point(0, 0);
            this.eHost.Name = "eHost";
            this.eHost.Size = new System.Drawing.Size(654, 91);
            this.eHost.TabIndex = 1;
            this.eHost.Text = "eHost";
            this.eHost.Child = null;
            // 
            // lvwSearchResults
            // 
            this.lvwSearchResults.BackColor = System.Drawing.SystemColors.Window;
            this.lvwSearchResults.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lvwSearchResults.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Server,
            this.Camera,
            this.Started,
            this.Finished});
            this.lvwSearchResults.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvwSearchResults.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lvwSearchResults.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lvwSearchResults.FullRowSelect = true;
            this.lvwSearchResults.GridLines = true;
            this.lvwSearchResults.HideSelection = false;
            this.lvwSearchResults.Location = new System.Drawing.Point(0, 0);
            this.lvwSearchResults.Margin = new System.Windows.Forms.Padding(5);
            this.lvwSearchResults.Name = "lvwSearchResults";
            this.lvwSearchResults.OwnerDraw = true;
            this.lvwSearchResults.Size = new System.Drawing.Size(680, 586);
            this.lvwSearchResults.TabIndex = 26;
            this.lvwSearchResults.Tag = "SearchForm";
            this.lvwSearchResults.UseCompatibleStateImageBehavior = false;
            this.lvwSearchResults.View = System.Windows.Forms.View.Details;
            this.lvwSearchResults.Visible = false;
            this.lvwSearchResults.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.LvwSearchResults_ItemDrag);
            this.lvwSearchResults.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.LvwSearchResults_ItemSelectionChanged);
            this.lvwSearchResults.DoubleClick += new System.EventHandler(this.LvwSearchResults_DoubleClick);
            this.lvwSearchResults.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LvwSearchResults_MouseDown);
            this.lvwSearchResults.MouseUp += new System.Windows.Forms.MouseEventHandler(this.LvwSearchResults_MouseUp);
            // 
            // Server
            // 
            this.Server.Text = "Server";
            this.Server.Width = 150;
            // 
            // Camera
            // 
            this.Camera.Text = "Camera";
            this.Camera.Width = 200;
            // 
            // Started
            // 
            this.Started.Text = "Started";
            this.Started.Width = 134;
            // 
            // Finished
            // 
            this.Finished.Text = "Finished";
            this.Finished.Width = 194;
            // 
            // tableLayoutSearchResultsFooter
            // 
            this.tableLayoutSearchResultsFooter.AutoSize = true;
            this.tableLayoutSearchResultsFooter.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutSearchResultsFooter.ColumnCount = 2;
            this.tableLayoutSearchResultsFooter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutSearchResultsFooter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutSearchResultsFooter.Controls.Add(this.sbDetailedSearch, 0, 0);
            this.tableLayoutSearchResultsFooter.Controls.Add(this.pageControls, 1, 0);
            this.tableLayoutSearchResultsFooter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutSearchResultsFooter.Location = new System.Drawing.Point(3, 624);
            this.tableLayoutSearchResultsFooter.Name = "tableLayoutSearchResultsFooter";
            this.tableLayoutSearchResultsFooter.RowCount = 1;
            this.tableLayoutSearchResultsFooter.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutSearchResultsFooter.Size = new System.Drawing.Size(684, 25);
            this.tableLayoutSearchResultsFooter.TabIndex = 52;
            // 
            // sbDetailedSearch
            // 
            this.sbDetailedSearch.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.sbDetailedSearch.AutoSize = true;
            this.sbDetailedSearch.Location = new System.Drawing.Point(3, 6);
            this.sbDetailedSearch.Name = "sbDetailedSearch";
            this.sbDetailedSearch.Size = new System.Drawing.Size(0, 13);
            this.sbDetailedSearch.TabIndex = 0;
            // 
            // pageControls
            // 
            this.pageControls.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.pageControls.CanOverflow = false;
            this.pageControls.ClickThrough = false;
            this.pageControls.Dock = System.Windows.Forms.DockStyle.None;
            this.pageControls.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.pageControls.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pageControlFirst,
            this.pageControlPrev,
            this.pageControlText,
            this.pageControlLabel,
            this.pageControlNext,
            this.pageControlLast});
            this.pageControls.Location = new System.Drawing.Point(514, 0);
            this.pageControls.Name = "pageControls";
            this.pageControls.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.pageControls.Size = new System.Drawing.Size(170, 25);
            this.pageControls.TabIndex = 1;
            // 
            // pageControlFirst
            // 
            this.pageControlFirst.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.pageControlFirst.Image = ((System.Drawing.Image)(resources.GetObject("pageControlFirst.Image")));
            this.pageControlFirst.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.pageControlFirst.Name = "pageControlFirst";
            this.pageControlFirst.Size = new System.Drawing.Size(23, 22);
            this.pageControlFirst.Text = "toolStripButton1";
            this.pageControlFirst.Click += new System.EventHandler(this.PageControlFirst_Click);
            // 
            // pageControlPrev
            // 
            this.pageControlPrev.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.pageControlPrev.Image = ((System.Drawing.Image)(resources.GetObject("pageControlPrev.Image")));
            this.pageControlPrev.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.pageControlPrev.Name = "pageControlPrev";
            this.pageControlPrev.Size = new System.Drawing.Size(23, 22);
            this.pageControlPrev.Text = "toolStripButton2";
            this.pageControlPrev.Click += new System.EventHandler(this.PageControlPrev_Click);
            // 
            // pageControlText
            // 
            this.pageControlText.MaxLength = 4;
            this.pageControlText.Name = "pageControlText";
            this.pageControlText.Size = new System.Drawing.Size(40, 25);
            this.pageControlText.Text = "1";
            this.pageControlText.Enter += new System.EventHandler(this.PageControlText_Enter);
            this.pageControlText.Leave += new System.EventHandler(this.PageControlText_Leave);
            this.pageControlText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PageControlText_KeyDown);
            this.pageControlText.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.PageControlText_KeyPress);
            // 
            // pageControlLabel
            // 
            this.pageControlLabel.Name = "pageControlLabel";
            this.pageControlLabel.Size = new System.Drawing.Size(33, 22);
            this.pageControlLabel.Text = "/ 100";
            // 
            // pageControlNext
            // 
            this.pageControlNext.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.pageControlNext.Image = ((System.Drawing.Image)(resources.GetObject("pageControlNext.Image")));
            this.pageControlNext.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.pageControlNext.Name = "pageControlNext";
            this.pageControlNext.Size = new System.Drawing.Size(23, 22);
            this.pageControlNext.Text = "toolStripButton3";
            this.pageControlNext.Click += new System.EventHandler(this.PageControlNext_Click);
            // 
            // pageControlLast
            // 
            this.pageControlLast.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.pageControlLast.Image = ((System.Drawing.Image)(resources.GetObject("pageControlLast.Image")));
            this.pageControlLast.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.pageControlLast.Name = "pageControlLast";
            this.pageControlLast.Size = new System.Drawing.Size(23, 22);
            this.pageControlLast.Text = "toolStripButton4";
            this.pageControlLast.Click += new System.EventHandler(this.PageControlLast_Click);
            // 
            // gbSearchResults
            // 
            this.gbSearchResults.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gbSearchResults.Controls.Add(this.tableSearchResults);
            this.gbSearchResults.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbSearchResults.Location = new System.Drawing.Point(293, 45);
            this.gbSearchResults.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.gbSearchResults.Name = "gbSearchResults";
            this.gbSearchResults.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.gbSearchResults.Size = new System.Drawing.Size(696, 669);
            this.gbSearchResults.TabIndex = 2;
            this.gbSearchResults.TabStop = false;
            this.gbSearchResults.Text = "_Search Results";
            // 
            // gbSearch
            // 
            this.gbSearch.AutoSize = true;
            this.gbSearch.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gbSearch.Controls.Add(this.tableLayoutSearch);
            this.gbSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbSearch.Location = new System.Drawing.Point(3, 45);
            this.gbSearch.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.gbSearch.Name = "gbSearch";
            this.gbSearch.Size = new System.Drawing.Size(284, 669);
            this.gbSearch.TabIndex = 1;
            this.gbSearch.TabStop = false;
            this.gbSearch.Text = "_Search Criteria";
            // 
            // tableLayoutSearch
            // 
            this.tableLayoutSearch.AutoSize = true;
            this.tableLayoutSearch.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutSearch.ColumnCount = 3;
            this.tableLayoutSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutSearch.Controls.Add(this.lblFrom, 0, 0);
            this.tableLayoutSearch.Controls.Add(this.lblTo, 0, 1);
            this.tableLayoutSearch.Controls.Add(this.cboMode, 1, 3);
            this.tableLayoutSearch.Controls.Add(this.lblPreset, 0, 2);
            this.tableLayoutSearch.Controls.Add(this.lblMode, 0, 3);
            this.tableLayoutSearch.Controls.Add(this.dtpFromDate, 1, 0);
            this.tableLayoutSearch.Controls.Add(this.dtpToTime, 2, 1);
            this.tableLayoutSearch.Controls.Add(this.dtpToDate, 1, 1);
            this.tableLayoutSearch.Controls.Add(this.dtpFromTime, 2, 0);
            this.tableLayoutSearch.Controls.Add(this.cboQuickRetrieve, 1, 2);
            this.tableLayoutSearch.Controls.Add(this.fraServers, 0, 4);
            this.tableLayoutSearch.Controls.Add(this.fraCameras, 0, 5);
            this.tableLayoutSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutSearch.Location = new System.Drawing.Point(3, 17);
            this.tableLayoutSearch.Name = "tableLayoutSearch";
            this.tableLayoutSearch.RowCount = 6;
            this.tableLayoutSearch.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutSearch.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutSearch.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutSearch.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutSearch.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutSearch.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 75F));
            this.tableLayoutSearch.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutSearch.Size = new System.Drawing.Size(278, 649);
            this.tableLayoutSearch.TabIndex = 51;
            // 
            // lblFrom
            // 
            this.lblFrom.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblFrom.AutoSize = true;
            this.lblFrom.BackColor = System.Drawing.SystemColors.Control;
            this.lblFrom.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblFrom.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblFrom.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblFrom.Location = new System.Drawing.Point(6, 8);
            this.lblFrom.Margin = new System.Windows.Forms.Padding(6, 0, 3, 0);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblFrom.Size = new System.Drawing.Size(37, 13);
            this.lblFrom.TabIndex = 2;
            this.lblFrom.Text = "_From";
            // 
            // lblTo
            // 
            this.lblTo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblTo.AutoSize = true;
            this.lblTo.BackColor = System.Drawing.SystemColors.Control;
            this.lblTo.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblTo.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblTo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTo.Location = new System.Drawing.Point(6, 38);
            this.lblTo.Margin = new System.Windows.Forms.Padding(6, 0, 3, 0);
            this.lblTo.Name = "lblTo";
            this.lblTo.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblTo.Size = new System.Drawing.Size(25, 13);
            this.lblTo.TabIndex = 5;
            this.lblTo.Text = "_To";
            // 
            // cboMode
            // 
            this.cboMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cboMode.BackColor = System.Drawing.SystemColors.Window;
            this.tableLayoutSearch.SetColumnSpan(this.cboMode, 2);
            this.cboMode.Cursor = System.Windows.Forms.Cursors.Default;
            this.cboMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMode.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cboMode.Location = new System.Drawing.Point(56, 90);
            this.cboMode.Name = "cboMode";
            this.cboMode.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cboMode.Size = new System.Drawing.Size(219, 21);
            this.cboMode.TabIndex = 11;
            this.cboMode.Tag = "SearchForm";
            // 
            // lblPreset
            // 
            this.lblPreset.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblPreset.AutoSize = true;
            this.lblPreset.BackColor = System.Drawing.SystemColors.Control;
            this.lblPreset.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblPreset.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblPreset.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblPreset.Location = new System.Drawing.Point(6, 67);
            this.lblPreset.Margin = new System.Windows.Forms.Padding(6, 0, 3, 0);
            this.lblPreset.Name = "lblPreset";
            this.lblPreset.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblPreset.Size = new System.Drawing.Size(44, 13);
            this.lblPreset.TabIndex = 8;
            this.lblPreset.Text = "_Preset";
            // 
            // lblMode
            // 
            this.lblMode.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblMode.AutoSize = true;
            this.lblMode.BackColor = System.Drawing.SystemColors.Control;
            this.lblMode.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblMode.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblMode.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblMode.Location = new System.Drawing.Point(6, 94);
            this.lblMode.Margin = new System.Windows.Forms.Padding(6, 0, 3, 0);
            this.lblMode.Name = "lblMode";
            this.lblMode.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblMode.Size = new System.Drawing.Size(39, 13);
            this.lblMode.TabIndex = 10;
            this.lblMode.Text = "_Mode";
            // 
            // dtpFromDate
            // 
            this.dtpFromDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dtpFromDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpFromDate.Location = new System.Drawing.Point(56, 3);
            this.dtpFromDate.MinimumSize = new System.Drawing.Size(4, 24);
            this.dtpFromDate.Name = "dtpFromDate";
            this.dtpFromDate.Size = new System.Drawing.Size(100, 24);
            this.dtpFromDate.TabIndex = 3;
            this.dtpFromDate.Tag = "SearchForm";
            // 
            // dtpToTime
            // 
            this.dtpToTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dtpToTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpToTime.Location = new System.Drawing.Point(162, 33);
            this.dtpToTime.MinimumSize = new System.Drawing.Size(4, 24);
            this.dtpToTime.Name = "dtpToTime";
            this.dtpToTime.ShowUpDown = true;
            this.dtpToTime.Size = new System.Drawing.Size(113, 24);
            this.dtpToTime.TabIndex = 7;
            this.dtpToTime.Tag = "SearchForm";
            // 
            // dtpToDate
            // 
            this.dtpToDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dtpToDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpToDate.Location = new System.Drawing.Point(56, 33);
            this.dtpToDate.MinimumSize = new System.Drawing.Size(4, 24);
            this.dtpToDate.Name = "dtpToDate";
            this.dtpToDate.Size = new System.Drawing.Size(100, 24);
            this.dtpToDate.TabIndex = 6;
            this.dtpToDate.Tag = "SearchForm";
            // 
            // dtpFromTime
            // 
            this.dtpFromTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dtpFromTime.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpFromTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpFromTime.Location = new System.Drawing.Point(162, 3);
            this.dtpFromTime.MinimumSize = new System.Drawing.Size(4, 24);
            this.dtpFromTime.Name = "dtpFromTime";
            this.dtpFromTime.ShowUpDown = true;
            this.dtpFromTime.Size = new System.Drawing.Size(113, 24);
            this.dtpFromTime.TabIndex = 4;
            this.dtpFromTime.Tag = "SearchForm";
            // 
            // cboQuickRetrieve
            // 
            this.cboQuickRetrieve.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cboQuickRetrieve.BackColor = System.Drawing.SystemColors.Window;
            this.tableLayoutSearch.SetColumnSpan(this.cboQuickRetrieve, 2);
            this.cboQuickRetrieve.Cursor = System.Windows.Forms.Cursors.Default;
            this.cboQuickRetrieve.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboQuickRetrieve.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cboQuickRetrieve.Location = new System.Drawing.Point(56, 63);
            this.cboQuickRetrieve.Name = "cboQuickRetrieve";
            this.cboQuickRetrieve.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cboQuickRetrieve.Size = new System.Drawing.Size(219, 21);
            this.cboQuickRetrieve.TabIndex = 9;
            this.cboQuickRetrieve.Tag = "SearchForm";
            this.cboQuickRetrieve.SelectedIndexChanged += new System.EventHandler(this.CboQuickRetrieve_SelectedIndexChanged);
            // 
            // fraServers
            // 
            this.fraServers.AutoSize = true;
            this.tableLayoutSearch.SetColumnSpan(this.fraServers, 3);
            this.fraServers.Controls.Add(this.borderPanelServers);
            this.fraServers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fraServers.Location = new System.Drawing.Point(3, 117);
            this.fraServers.Name = "fraServers";
            this.fraServers.Size = new System.Drawing.Size(272, 127);
            this.fraServers.TabIndex = 12;
            this.fraServers.TabStop = false;
            // 
            // borderPanelServers
            // 
            this.borderPanelServers.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))));
            this.borderPanelServers.Controls.Add(this.lstServers);
            this.borderPanelServers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.borderPanelServers.Location = new System.Drawing.Point(3, 17);
            this.borderPanelServers.Name = "borderPanelServers";
            this.borderPanelServers.Padding = new System.Windows.Forms.Padding(1);
            this.borderPanelServers.Size = new System.Drawing.Size(266, 107);
            this.borderPanelServers.TabIndex = 1;
            this.borderPanelServers.Tag = "DONT_REDRAW";
            // 
            // lstServers
            // 
            this.lstServers.BackColor = System.Drawing.SystemColors.Window;
            this.lstServers.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lstServers.Cursor = System.Windows.Forms.Cursors.Default;
            this.lstServers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstServers.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lstServers.HorizontalScrollbar = true;
            this.lstServers.IntegralHeight = false;
            this.lstServers.Location = new System.Drawing.Point(1, 1);
            this.lstServers.Name = "lstServers";
            this.lstServers.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lstServers.Size = new System.Drawing.Size(264, 105);
            this.lstServers.TabIndex = 0;
            this.lstServers.Tag = "SearchForm";
            this.lstServers.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.LstServers_ItemCheck);
            this.lstServers.MouseClick += new System.Windows.Forms.MouseEventHandler(this.LstServers_MouseClick);
            this.lstServers.SelectedIndexChanged += new System.EventHandler(this.LstServers_SelectedIndexChanged);
            // 
            // fraCameras
            // 
            this.fraCameras.AutoSize = true;
            this.fraCameras.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.tableLayoutSearch.SetColumnSpan(this.fraCameras, 3);
            this.fraCameras.Controls.Add(this.borderPanelCameras);
            this.fraCameras.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fraCameras.Location = new System.Drawing.Point(3, 250);
            this.fraCameras.Name = "fraCameras";
            this.fraCameras.Size = new System.Drawing.Size(272, 396);
            this.fraCameras.TabIndex = 0;
            this.fraCameras.TabStop = false;
            this.fraCameras.Tag = "DONT_REDRAW";
            // 
            // borderPanelCameras
            // 
            this.borderPanelCameras.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))));
            this.borderPanelCameras.Controls.Add(this.lstCameras);
            this.borderPanelCameras.Dock = System.Windows.Forms.DockStyle.Fill;
            this.borderPanelCameras.Location = new System.Drawing.Point(3, 17);
            this.borderPanelCameras.Name = "borderPanelCameras";
            this.borderPanelCameras.Padding = new System.Windows.Forms.Padding(1);
            this.borderPanelCameras.Size = new System.Drawing.Size(266, 376);
            this.borderPanelCameras.TabIndex = 1;
            this.borderPanelCameras.Tag = "DONT_REDRAW";
            // 
            // lstCameras
            // 
            this.lstCameras.BackColor = System.Drawing.SystemColors.Window;
            this.lstCameras.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lstCameras.CheckOnClick = true;
            this.lstCameras.Cursor = System.Windows.Forms.Cursors.Default;
            this.lstCameras.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstCameras.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lstCameras.HorizontalScrollbar = true;
            this.lstCameras.IntegralHeight = false;
            this.lstCameras.Location = new System.Drawing.Point(1, 1);
            this.lstCameras.Name = "lstCameras";
            this.lstCameras.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lstCameras.Size = new System.Drawing.Size(264, 374);
            this.lstCameras.TabIndex = 0;
            this.lstCameras.Tag = "SearchForm";
            this.lstCameras.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.LstCameras_ItemCheck);
            // 
            // tmrZoom
            // 
            this.tmrZoom.Tick += new System.EventHandler(this.TmrZoom_Tick);
            // 
            // tableLayoutMain
            // 
            this.tableLayoutMain.ColumnCount = 2;
            this.tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutMain.Controls.Add(this.fraSearchToolbar, 0, 0);
            this.tableLayoutMain.Controls.Add(this.gbSearchResults, 1, 1);
            this.tableLayoutMain.Controls.Add(this.gbSearch, 0, 1);
            this.tableLayoutMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutMain.Location = new System.Drawing.Point(8, 4);
            this.tableLayoutMain.Name = "tableLayoutMain";
            this.tableLayoutMain.RowCount = 2;
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutMain.Size = new System.Drawing.Size(992, 717);
            this.tableLayoutMain.TabIndex = 0;
            // 
            // frmSearch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoSize = true;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(1008, 729);
            this.Controls.Add(this.tableLayoutMain);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(4, 23);
            this.MinimumSize = new System.Drawing.Size(640, 480);
            this.Name = "frmSearch";
            this.Padding = new System.Windows.Forms.Padding(8, 4, 8, 8);
            this.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Text = "Search";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmSearch_FormClosing);
            this.Load += new System.EventHandler(this.FrmSearch_Load);
            this.SizeChanged += new System.EventHandler(this.FrmSearch_SizeChanged);
            this.VisibleChanged += new System.EventHandler(this.FrmSearch_VisibleChanged);
            this.fraSearchToolbar.ResumeLayout(false);
            this.fraSearchToolbar.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.tbrSearch.ResumeLayout(false);
            this.tbrSearch.PerformLayout();
            this.tbrVideoSearchResults.ResumeLayout(false);
            this.tbrVideoSearchResults.PerformLayout();
            this.tableSearchResults.ResumeLayout(false);
            this.tableSearchResults.PerformLayout();
            this.panelResults.ResumeLayout(false);
            this.tableLayoutSearchResultsFooter.ResumeLayout(false);
            this.tableLayoutSearchResultsFooter.PerformLayout();
            this.pageControls.ResumeLayout(false);
            this.pageControls.PerformLayout();
            this.gbSearchResults.ResumeLayout(false);
            this.gbSearch.ResumeLayout(false);
            this.gbSearch.PerformLayout();
            this.tableLayoutSearch.ResumeLayout(false);
            this.tableLayoutSearch.PerformLayout();
            this.fraServers.ResumeLayout(false);
            this.borderPanelServers.ResumeLayout(false);
            this.fraCameras.ResumeLayout(false);
            this.borderPanelCameras.ResumeLayout(false);
            this.tableLayoutMain.ResumeLayout(false);
            this.tableLayoutMain.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.Windows.Forms.GroupBox fraSearchToolbar;
        private System.Windows.Forms.FlowLayoutPanel panel2;
        internal Vigil.Gui.Ctrl.VigilToolStrip tbrSearch;
        private System.Windows.Forms.ToolStripButton searchButton;
        private System.Windows.Forms.ToolStripSeparator sep1;
        private System.Windows.Forms.ToolStripButton customSearchButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton resetButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripDropDownButton viewsDropdown;
        private System.Windows.Forms.ToolStripSeparator sep2;
        private System.Windows.Forms.ToolStripButton dataButton;
        private System.Windows.Forms.ToolStripSeparator sep3;
        private System.Windows.Forms.CheckBox chkShowExceptions;
        private Vigil.Gui.Ctrl.VigilToolStrip tbrVideoSearchResults;
        private System.Windows.Forms.ImageList imageListSearchResult;
        private System.Windows.Forms.ToolStripSplitButton displaymode;
        private System.Windows.Forms.ToolStripMenuItem visual;
        private System.Windows.Forms.ToolStripMenuItem tabular;
        private System.Windows.Forms.ToolStripButton zoomin;
        private System.Windows.Forms.ToolStripButton zoomout;
        private System.Windows.Forms.ToolStripButton reloadVideo;
        private System.Windows.Forms.ToolStripButton loadselected;
        private System.Windows.Forms.ToolStripButton loadall;
        private System.Windows.Forms.ToolStripButton restrictAll;
        private System.Windows.Forms.ToolStripButton lockAll;
        private System.Windows.Forms.TableLayoutPanel tableSearchResults;
        private System.Windows.Forms.Panel panelResults;
        private System.Windows.Forms.Integration.ElementHost eHost;
        internal Vigil.Gui.Controls.VigilListView lvwSearchResults;
        private System.Windows.Forms.ColumnHeader Server;
        private System.Windows.Forms.ColumnHeader Camera;
        private System.Windows.Forms.ColumnHeader Started;
        private System.Windows.Forms.ColumnHeader Finished;
        private System.Windows.Forms.TableLayoutPanel tableLayoutSearchResultsFooter;
        private System.Windows.Forms.Label sbDetailedSearch;
        private Vigil.Gui.Ctrl.VigilToolStrip pageControls;
        private System.Windows.Forms.ToolStripButton pageControlFirst;
        private System.Windows.Forms.ToolStripButton pageControlPrev;
        private System.Windows.Forms.ToolStripTextBox pageControlText;
        private System.Windows.Forms.ToolStripLabel pageControlLabel;
        private System.Windows.Forms.ToolStripButton pageControlNext;
        private System.Windows.Forms.ToolStripButton pageControlLast;
        private System.Windows.Forms.GroupBox gbSearchResults;
        private System.Windows.Forms.GroupBox gbSearch;
        private System.Windows.Forms.TableLayoutPanel tableLayoutSearch;
        private System.Windows.Forms.Label lblFrom;
        private System.Windows.Forms.Label lblTo;
        private Vigil.Gui.Ctrl.VigilComboBox cboMode;
        private System.Windows.Forms.Label lblPreset;
        private System.Windows.Forms.Label lblMode;
        private Vigil.Gui.Ctrl.CustomDateTimePicker dtpFromDate;
        private System.Windows.Forms.DateTimePicker dtpToTime;
        private Vigil.Gui.Ctrl.CustomDateTimePicker dtpToDate;
        private System.Windows.Forms.DateTimePicker dtpFromTime;
        private Vigil.Gui.Ctrl.VigilComboBox cboQuickRetrieve;
        private System.Windows.Forms.GroupBox fraServers;
        private System.Windows.Forms.Panel borderPanelServers;
        private Vigil.Gui.Controls.VigilCheckedListBox lstServers;
        private System.Windows.Forms.GroupBox fraCameras;
        private System.Windows.Forms.Panel borderPanelCameras;
        private Vigil.Gui.Controls.VigilCheckedListBox lstCameras;
        private System.Windows.Forms.Timer tmrZoom;
        private System.Windows.Forms.TableLayoutPanel tableLayoutMain;
    }
}
