using System.ComponentModel;
using System.Windows.Forms;

namespace TelreRex
{
    public partial class frmDestinationBrowser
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDestinationBrowser));
            menuStrip = new MenuStrip();
            menuFile = new ToolStripMenuItem();
            mnuCopy = new ToolStripMenuItem();
            mnuDelete = new ToolStripMenuItem();
            mnuOpenExternal = new ToolStripMenuItem();
            mnuClose = new ToolStripMenuItem();
            menuEdit = new ToolStripMenuItem();
            mnuFind = new ToolStripMenuItem();
            mnuFindNext = new ToolStripMenuItem();
            mnuInvertSelect = new ToolStripMenuItem();
            mnuSelectAll = new ToolStripMenuItem();
            menuView = new ToolStripMenuItem();
            mnuRefresh = new ToolStripMenuItem();
            splitContainer1 = new SplitContainer();
            fileGroupBox = new GroupBox();
            tvwBrowser = new Vigil.Gui.Controls.VigilTreeView();
            contextMenu = new ContextMenuStrip(components);
            contextCopy = new ToolStripMenuItem();
            contextDelete = new ToolStripMenuItem();
            contextOpenExternal = new ToolStripMenuItem();
            ilsFolders = new ImageList(components);
            ThumbGroupBox = new GroupBox();
            lvwThumbs = new Vigil.Gui.Controls.VigilListView();
            ilsFiles = new ImageList(components);
            menuStrip.SuspendLayout();
            ((ISupportInitialize)splitContainer1).BeginInit();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            fileGroupBox.SuspendLayout();
            contextMenu.SuspendLayout();
            ThumbGroupBox.SuspendLayout();
            SuspendLayout();
            // 
            // menuStrip
            // 
            menuStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
            menuStrip.Items.AddRange(new ToolStripItem[] { menuFile, menuEdit, menuView });
            menuStrip.Location = new System.Drawing.Point(0, 0);
            menuStrip.Name = "menuStrip";
            menuStrip.Padding = new Padding(5, 1, 0, 1);
            menuStrip.Size = new System.Drawing.Size(784, 24);
            menuStrip.TabIndex = 0;
            menuStrip.Text = "menuStrip1";
            // 
            // menuFile
            // 
            menuFile.DropDownItems.AddRange(new ToolStripItem[] { mnuCopy, mnuDelete, mnuOpenExternal, mnuClose });
            menuFile.Name = "menuFile";
            menuFile.Size = new System.Drawing.Size(37, 22);
            menuFile.Text = "&File";
            // 
            // mnuCopy
            // 
            mnuCopy.Name = "mnuCopy";
            mnuCopy.Size = new System.Drawing.Size(224, 22);
            mnuCopy.Text = "Copy item(s)";
            mnuCopy.Click += copyToolStripMenuItem_Click;
            // 
            // mnuDelete
            // 
            mnuDelete.Name = "mnuDelete";
            mnuDelete.Size = new System.Drawing.Size(224, 22);
            mnuDelete.Text = "Delete item(s)";
            mnuDelete.Click += deleteItemsToolStripMenuItem_Click;
            // 
            // mnuOpenExternal
            // 
            mnuOpenExternal.Name = "mnuOpenExternal";
            mnuOpenExternal.Size = new System.Drawing.Size(224, 22);
            mnuOpenExternal.Text = "Open in External Application";
            mnuOpenExternal.Click += openInExternalApplicationToolStripMenuItem_Click;
            // 
            // mnuClose
            // 
            mnuClose.Name = "mnuClose";
            mnuClose.Size = new System.Drawing.Size(224, 22);
            mnuClose.Text = "Close Browser";
            mnuClose.Click += closeBrowserToolStripMenuItem1_Click;
            // 
            // menuEdit
            // 
            menuEdit.DropDownItems.AddRange(new ToolStripItem[] { mnuFind, mnuFindNext, mnuInvertSelect, mnuSelectAll });
            menuEdit.Name = "menuEdit";
            menuEdit.Size = new System.Drawing.Size(39, 22);
            menuEdit.Text = "&Edit";
            // 
            // mnuFind
            // 
            mnuFind.Name = "mnuFind";
            mnuFind.ShortcutKeys = Keys.Control | Keys.F;
            mnuFind.Size = new System.Drawing.Size(164, 22);
            mnuFind.Text = "Find";
            mnuFind.Click += findToolStripMenuItem_Click;
            // 
            // mnuFindNext
            // 
            mnuFindNext.Enabled = false;
            mnuFindNext.Name = "mnuFindNext";
            mnuFindNext.ShortcutKeys = Keys.F3;
            mnuFindNext.Size = new System.Drawing.Size(164, 22);
            mnuFindNext.Text = "Find Next";
            mnuFindNext.Click += findNextToolStripMenuItem_Click;
            // 
            // mnuInvertSelect
            // 
            mnuInvertSelect.Name = "mnuInvertSelect";
            mnuInvertSelect.Size = new System.Drawing.Size(164, 22);
            mnuInvertSelect.Text = "Invert Selection";
            mnuInvertSelect.Click += invertSelectionToolStripMenuItem_Click;
            // 
            // mnuSelectAll
            // 
            mnuSelectAll.Name = "mnuSelectAll";
            mnuSelectAll.ShortcutKeys = Keys.A | Keys.Control;
            mnuSelectAll.Size = new System.Drawing.Size(164, 22);
            mnuSelectAll.Text = "Select All";
            mnuSelectAll.Click += selectAllToolStripMenuItem_Click;
            // 
            // menuView
            // 
            menuView.DropDownItems.AddRange(new ToolStripItem[] { mnuRefresh });
            menuView.Name = "menuView";
            menuView.Size = new System.Drawing.Size(44, 22);
            menuView.Text = "&View";
            // 
            // mnuRefresh
            // 
            mnuRefresh.Name = "mnuRefresh";
            mnuRefresh.ShortcutKeyDisplayString = "";
            mnuRefresh.ShortcutKeys = Keys.F5;
            mnuRefresh.Size = new System.Drawing.Size(132, 22);
            mnuRefresh.Text = "Refresh";
            mnuRefresh.Click += refreshToolStripMenuItem_Click;
            // 
            // splitContainer1
            // 
            splitContainer1.Dock = DockStyle.Fill;
            splitContainer1.FixedPanel = FixedPanel.Panel1;
            splitContainer1.Location = new System.Drawing.Point(0, 24);
            splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            splitContainer1.Panel1.Controls.Add(fileGroupBox);
            splitContainer1.Panel1.Padding = new Padding(8, 3, 0, 8);
            // 
            // splitContainer1.Panel2
            // 
            splitContainer1.Panel2.Controls.Add(ThumbGroupBox);
            splitContainer1.Panel2.Padding = new Padding(0, 3, 8, 8);
            splitContainer1.Size = new System.Drawing.Size(784, 417);
            splitContainer1.SplitterDistance = 257;
            splitContainer1.SplitterWidth = 5;
            splitContainer1.TabIndex = 1;
            // 
            // fileGroupBox
            // 
            fileGroupBox.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            fileGroupBox.Controls.Add(tvwBrowser);
            fileGroupBox.Dock = DockStyle.Fill;
            fileGroupBox.Location = new System.Drawing.Point(8, 3);
            fileGroupBox.Name = "fileGroupBox";
            fileGroupBox.Padding = new Padding(6);
            fileGroupBox.Size = new System.Drawing.Size(249, 406);
            fileGroupBox.TabIndex = 0;
            fileGroupBox.TabStop = false;
            fileGroupBox.Text = "File Browser";
            // 
            // tvwBrowser
            // 
            tvwBrowser.ContextMenuStrip = contextMenu;
            tvwBrowser.Dock = DockStyle.Fill;
            tvwBrowser.ImageIndex = 0;
            tvwBrowser.ImageList = ilsFolders;
            tvwBrowser.Location = new System.Drawing.Point(6, 20);
            tvwBrowser.Name = "tvwBrowser";
            tvwBrowser.SelectedImageIndex = 0;
            tvwBrowser.Size = new System.Drawing.Size(237, 380);
            tvwBrowser.TabIndex = 0;
            tvwBrowser.BeforeCollapse += tvwBrowser_BeforeCollapse;
            tvwBrowser.BeforeExpand += tvwBrowser_BeforeExpand;
            tvwBrowser.AfterSelect += fileTV_AfterSelect;
            tvwBrowser.NodeMouseClick += tvwBrowser_NodeMouseClick;
            tvwBrowser.NodeMouseDoubleClick += fileTV_NodeMouseDoubleClick;
            tvwBrowser.KeyDown += tvwBrowser_KeyDown;
            tvwBrowser.MouseUp += tvwBrowser_MouseUp;
            // 
            // contextMenu
            // 
            contextMenu.ImageScalingSize = new System.Drawing.Size(24, 24);
            contextMenu.Items.AddRange(new ToolStripItem[] { contextCopy, contextDelete, contextOpenExternal });
            contextMenu.Name = "contextMenuStripRightClick";
            contextMenu.Size = new System.Drawing.Size(225, 70);
            contextMenu.Opening += contextMenuStripRightClick_Opening;
            // 
            // contextCopy
            // 
            contextCopy.Name = "contextCopy";
            contextCopy.Size = new System.Drawing.Size(224, 22);
            contextCopy.Text = "Copy item(s)";
            contextCopy.Click += contextCopy_Click;
            // 
            // contextDelete
            // 
            contextDelete.Name = "contextDelete";
            contextDelete.Size = new System.Drawing.Size(224, 22);
            contextDelete.Text = "Delete item(s)";
            contextDelete.Click += contextDelete_Click;
            // 
            // contextOpenExternal
            // 
            contextOpenExternal.Name = "contextOpenExternal";
            contextOpenExternal.Size = new System.Drawing.Size(224, 22);
            contextOpenExternal.Text = "Open in External Application";
            contextOpenExternal.Click += contextOpenExternal_Click;
            // 
            // ilsFolders
            // 
            ilsFolders.ColorDepth = ColorDepth.Depth32Bit;
            ilsFolders.ImageStream = (ImageListStreamer)resources.GetObject("ilsFolders.ImageStream");
            ilsFolders.TransparentColor = System.Drawing.Color.Transparent;
            ilsFolders.Images.SetKeyName(0, "NetworkDrive");
            ilsFolders.Images.SetKeyName(1, "LocalDrive");
            ilsFolders.Images.SetKeyName(2, "CDDrive");
            ilsFolders.Images.SetKeyName(3, "RemovableDrive");
            ilsFolders.Images.SetKeyName(4, "openfolder");
            ilsFolders.Images.SetKeyName(5, "folder");
            ilsFolders.Images.SetKeyName(6, "Loading");
            ilsFolders.Images.SetKeyName(7, "txt");
            ilsFolders.Images.SetKeyName(8, "wav");
            ilsFolders.Images.SetKeyName(9, "mjp");
            ilsFolders.Images.SetKeyName(10, "jpg");
            ilsFolders.Images.SetKeyName(11, "avi");
            ilsFolders.Images.SetKeyName(12, "bmp");
            ilsFolders.Images.SetKeyName(13, "mp4");
            // 
            // ThumbGroupBox
            // 
            ThumbGroupBox.Controls.Add(lvwThumbs);
            ThumbGroupBox.Dock = DockStyle.Fill;
            ThumbGroupBox.Location = new System.Drawing.Point(0, 3);
            ThumbGroupBox.Name = "ThumbGroupBox";
            ThumbGroupBox.Padding = new Padding(6);
            ThumbGroupBox.Size = new System.Drawing.Size(514, 406);
            ThumbGroupBox.TabIndex = 0;
            ThumbGroupBox.TabStop = false;
            ThumbGroupBox.Text = "Thumbnail Browser";
            // 
            // lvwThumbs
            // 
            lvwThumbs.BorderStyle = BorderStyle.FixedSingle;
            lvwThumbs.ContextMenuStrip = contextMenu;
            lvwThumbs.Dock = DockStyle.Fill;
            lvwThumbs.LargeImageList = ilsFiles;
            lvwThumbs.Location = new System.Drawing.Point(6, 20);
            lvwThumbs.Name = "lvwThumbs";
            lvwThumbs.OwnerDraw = true;
            lvwThumbs.ShowItemToolTips = true;
            lvwThumbs.Size = new System.Drawing.Size(502, 380);
            lvwThumbs.TabIndex = 0;
            lvwThumbs.TileSize = new System.Drawing.Size(268, 140);
            lvwThumbs.UseCompatibleStateImageBehavior = false;
            lvwThumbs.ItemSelectionChanged += thumbLV_ItemSelectionChanged;
            lvwThumbs.SelectedIndexChanged += lvwThumbs_SelectedIndexChanged;
            lvwThumbs.KeyDown += lvwThumbs_KeyDown;
            lvwThumbs.MouseClick += lvwThumbs_MouseClick;
            lvwThumbs.MouseDoubleClick += thumbLV_MouseDoubleClick;
            // 
            // ilsFiles
            // 
            ilsFiles.ColorDepth = ColorDepth.Depth32Bit;
            ilsFiles.ImageStream = (ImageListStreamer)resources.GetObject("ilsFiles.ImageStream");
            ilsFiles.TransparentColor = System.Drawing.Color.Transparent;
            ilsFiles.Images.SetKeyName(0, "jpg");
            ilsFiles.Images.SetKeyName(1, "bmp");
            ilsFiles.Images.SetKeyName(2, "mjp");
            ilsFiles.Images.SetKeyName(3, "avi");
            ilsFiles.Images.SetKeyName(4, "txt");
            ilsFiles.Images.SetKeyName(5, "wav");
            ilsFiles.Images.SetKeyName(6, "folder");
            ilsFiles.Images.SetKeyName(7, "mp4");
            // 
            // frmDestinationBrowser
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = System.Drawing.SystemColors.Window;
            ClientSize = new System.Drawing.Size(784, 441);
            Controls.Add(splitContainer1);
            Controls.Add(menuStrip);
            Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            ForeColor = System.Drawing.SystemColors.WindowText;
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            MainMenuStrip = menuStrip;
            MinimizeBox = false;
            MinimumSize = new System.Drawing.Size(300, 200);
            Name = "frmDestinationBrowser";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Exports";
            KeyDown += frmDestinationBrowser_KeyDown;
            menuStrip.ResumeLayout(false);
            menuStrip.PerformLayout();
            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.Panel2.ResumeLayout(false);
            ((ISupportInitialize)splitContainer1).EndInit();
            splitContainer1.ResumeLayout(false);
            fileGroupBox.ResumeLayout(false);
            contextMenu.ResumeLayout(false);
            ThumbGroupBox.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private MenuStrip menuStrip;
        private ToolStripMenuItem menuFile;
        private ToolStripMenuItem mnuCopy;
        private ToolStripMenuItem menuEdit;
        private ToolStripMenuItem mnuFind;
        private ToolStripMenuItem mnuFindNext;
        private ToolStripMenuItem mnuInvertSelect;
        private ToolStripMenuItem mnuSelectAll;
        private ToolStripMenuItem menuView;
        private ToolStripMenuItem mnuRefresh;
        private ToolStripMenuItem mnuDelete;
        private ToolStripMenuItem mnuOpenExternal;
        private ToolStripMenuItem mnuClose;
        private SplitContainer splitContainer1;
        private GroupBox fileGroupBox;
        private Vigil.Gui.Controls.VigilTreeView tvwBrowser;
        private GroupBox ThumbGroupBox;
        private Vigil.Gui.Controls.VigilListView lvwThumbs;
        private ImageList ilsFiles;
        private ImageList ilsFolders;
        private ContextMenuStrip contextMenu;
        private ToolStripMenuItem contextCopy;
        private ToolStripMenuItem contextDelete;
        private ToolStripMenuItem contextOpenExternal;
    }
}
