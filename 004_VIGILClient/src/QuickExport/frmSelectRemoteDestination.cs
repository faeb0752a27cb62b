/*
 * Lets the user pick a folder on a remote server as an export destination. On first show,
 * LoadDestinations asks the server, through the CServer passed to the constructor, for root
 * destinations and adds one tree node per drive. A drive or folder that has subfolders gets a
 * "Loading" placeholder child, and expanding it calls LoadSubFolders, which swaps the placeholder
 * for the server's folder list. Each node carries its full path in Tag and its lowercased path as
 * key. A new folder node can be added under the selection by label edit, and OK walks up to the
 * root to fill the three public properties.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Vigil.General;
using Vigil.Gui;
using Vigil.Gui.Controls;
using Vigil.Gui.Forms;
using Vigil.Localization;
using Vigil.Theme;
using Vigil.Utils;
using ATLPARSERLib;
using ATLREQUESTLib;
using VIGILClient.VIGILCom.Common;
using VIGILClient.VIGILCom.VigilCommon;
using NoneExceptionConvert = Vigil.Utils.NoneExceptionConvert;

namespace VIGILClient.QuickExport
{
    public class frmSelectRemoteDestination : FormVigilBase
    {
        #region Properties

        /// <summary>
        /// These three properties are set only in BtnOK_Click, just before the dialog returns OK.
        /// </summary>
        public string SelectedDestination { get; private set; }
        public string SelectedRootPath { get; private set; }
        public string SelectedPath { get; private set; }

        #endregion

        /// <summary>
        /// Handles every request made by this dialog: the destination list and each subfolder
        /// query.
        /// </summary>
        private readonly CServer server;
        /// <summary>
        /// The Shown handler reloads the tree only on the first show or when the tree is still
        /// empty.
        /// </summary>
        private bool shownOnce = false;

        private System.ComponentModel.IContainer components = null;
        private VigilTreeView tvwDestinations;
        private Button btnOK;
        private Button btnCancel;
        private GroupBox gbDestinations;
        private TableLayoutPanel tableLayoutPanel1;
        private ImageList ilsFolders;
        private Button btnNewFolder;

        #region Constructor

        public frmSelectRemoteDestination(CServer server)
        {
            InitializeComponent();
            InitializeVigilForm(false, 120);

            this.server = server;
        }

        protected override void LoadResourceStrings()
        {
            base.LoadResourceStrings();

            Text = gbDestinations.Text = Languages.GetLanString("IDS_REMOTE_DESTINATIONS");
            btnNewFolder.Text = Languages.GetLanString("IDS_NEW_FOLDER");
            btnOK.Text = Languages.GetLanString("IDS_OK");
            btnCancel.Text = Languages.GetLanString("IDS_CANCEL");
        }

        #endregion

        #region Load Destinations

        /// <summary>
        /// Returns the server's parser for the destination list; a null result is handled by
        /// LoadDestinations.
        /// </summary>
        private Parser GetRemoteDestinations()
        {
            var request = new CRequest
            {
                ServerCommand = eCommand.eExportCommand
            };
            request.AddParam("Operation", "GetExportDestinations");

            return server.SendRequest(request, false, 0, false);
        }

        /// <summary>
        /// Passing null makes the method fetch the destinations itself. The cursor and busy
        /// animation are reset at the end on every path through the method.
        /// </summary>
        private void LoadDestinations(Parser destinationsParser)
        {
            Cursor = Cursors.WaitCursor;
            LocalServices.BusyAnimation.Show(this);

            if (destinationsParser == null)
            {
                destinationsParser = GetRemoteDestinations();
            }

            if (destinationsParser != null)
            {
                // The tree is cleared only when a response arrived, so a failed request leaves any
                // earlier nodes in place.
                tvwDestinations.Nodes.Clear();
                destinationsParser.MoveFirst();
                while (!destinationsParser.IsEOF())
                {
                    var node = destinationsParser.Field("Name", "");
                    // If the value does not parse, driveType stays 0, which GetDriveIconKey maps
                    // to "LocalDrive".
                    _ = int.TryParse(destinationsParser.Field("DriveType", ""), out int driveType);
                    var rootPath = destinationsParser.Field("Path", "");
                    if (!string.IsNullOrEmpty(rootPath))
                    {
                        _ = bool.TryParse(destinationsParser.Field("HasSubfolder", ""), out bool hasSubFolder);

                        // The lowercased path is the node key, so Nodes.Find in
                        // TvwDestinations_AfterLabelEdit can locate it. The display text is the
                        // server's Name, and Tag keeps the path as returned.
                        TreeNode driveNode = tvwDestinations.Nodes.Add(rootPath.ToLower(), node, GetDriveIconKey(driveType), GetDriveIconKey(driveType));
                        driveNode.Tag = rootPath;
                        if (hasSubFolder)
                        {
                            // The placeholder makes the node expandable, and its "Loading" image
                            // key is the marker LoadSubFolders checks before querying.
                            driveNode.Nodes.Add(null, LanguagesHelper.AppendEllipses(Languages.GetLanString("IDS_LOADING_CAPTION")), "Loading", "Loading");
                        }
                    }

                    destinationsParser.MoveNext();
                }
            }

            if (tvwDestinations.Nodes.Count > 0)
            {
                // Selecting the first node raises AfterSelect, which enables the OK and New Folder
                // buttons.
                tvwDestinations.SelectedNode = tvwDestinations.Nodes[0];
            }

            Cursor = Cursors.Default;
            LocalServices.BusyAnimation.Hide();
        }

        /// <summary>
        /// Returns keys matching ilsFolders names: 1 or 2 gives NetworkDrive, 3 RemovableDrive, 4
        /// CDDrive, and any other value, including an unparsed 0, gives LocalDrive.
        /// </summary>
        private string GetDriveIconKey(int driveType)
        {
            switch (driveType)
            {
                case 1:
                case 2:
                    return "NetworkDrive";
                case 3:
                    return "RemovableDrive";
                case 4:
                    return "CDDrive";
                default:
                    return "LocalDrive";
            }
        }

        #endregion

        #region Events Handlers

        private void FrmSelectRemoteDestination_Shown(object sender, EventArgs e)
        {
            if (!shownOnce || tvwDestinations.Nodes.Count == 0)
            {
                LoadDestinations(null);
                if (tvwDestinations.Nodes.Count == 0)
                {
                    VigilMessageBox.Show(Languages.GetLanString("IDS_NO_REMOTE_DESTINATIONS"), Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // With no destinations to show, the form hides itself after the message.
                    Hide();
                }
            }
            shownOnce = true;
        }

        private void TvwDestinations_AfterCollapse(object sender, TreeViewEventArgs e)
        {
            // Only folder nodes swap icons; drive nodes keep their drive icon because their key is
            // never "Folder".
            if (e.Node.ImageKey == "OpenFolder")
            {
                e.Node.ImageKey = "Folder";
                e.Node.SelectedImageKey = "Folder";
            }
        }

        private void TvwDestinations_AfterExpand(object sender, TreeViewEventArgs e)
        {
            if (e.Node.ImageKey == "Folder")
            {
                e.Node.ImageKey = "OpenFolder";
                e.Node.SelectedImageKey = "OpenFolder";
            }

            // Runs on every expand but returns at once unless the placeholder is still present, so
            // each folder is queried from the server only once.
            LoadSubFolders(e.Node);
        }

        private void LoadSubFolders(TreeNode node)
        {
            // Returns early for a node with no path, no children, or a first child that is not the
            // placeholder, meaning its subfolders are already loaded.
            if (node == null || node.Tag == null || node.Nodes.Count == 0 || node.Nodes[0].ImageKey != "Loading")
            {
                return;
            }

            Cursor = Cursors.WaitCursor;
            LocalServices.BusyAnimation.Show(this);

            var request = new CRequest
            {
                ServerCommand = eCommand.eExportCommand
            };
            request.AddParam("Operation", "GetSubfolders");
            request.AddParam("Path", (string)node.Tag);
            var destinationsParser = server.SendRequest(request, false, 0, false);
            // On a failed request the placeholder is kept, so the next expand tries again.
            if (destinationsParser == null)
            {
                Cursor = Cursors.Default;
                LocalServices.BusyAnimation.Hide();
                return;
            }

            node.Nodes.Clear();
            destinationsParser.MoveFirst();
            while (!destinationsParser.IsEOF())
            {
                var folderPath = destinationsParser.Field("Path", "");
                if (!string.IsNullOrEmpty(folderPath))
                {
                    // The display text is the last path segment, for example "Cam1" for
                    // "D:\Exports\Cam1".
                    TreeNode folderNode = node.Nodes.Add(folderPath.ToLower(), Path.GetFileName(folderPath), "Folder", "Folder");
                    folderNode.Tag = folderPath;
                    // Unlike the root list, which uses bool.TryParse, this value goes through
                    // NoneExceptionConvert with false as the default.
                    if (NoneExceptionConvert.ToBooleanVerboseWithDefault(destinationsParser.Field("HasSubfolder", ""), false))
                    {
                        folderNode.Nodes.Add(null, LanguagesHelper.AppendEllipses(Languages.GetLanString("IDS_LOADING")), "Loading", "Loading");
                    }
                }

                destinationsParser.MoveNext();
            }
            Cursor = Cursors.Default;
            LocalServices.BusyAnimation.Hide();
        }

        /// <summary>
        /// Relies on a selected node existing; AfterSelect keeps OK disabled until one is selected.
        /// </summary>
        private void BtnOK_Click(object sender, EventArgs e)
        {
            TreeNode rootNode = tvwDestinations.SelectedNode;
            // Climbs to the drive node. For example, selecting "Cam1" under drive "Data" sets
            // SelectedDestination to "Data", SelectedRootPath to that drive's path and
            // SelectedPath to the Cam1 folder's path.
            while (rootNode.Parent != null)
            {
                rootNode = rootNode.Parent;
            }

            SelectedDestination = rootNode.Text;
            SelectedRootPath = (string)rootNode.Tag;
            SelectedPath = (string)tvwDestinations.SelectedNode.Tag;

            DialogResult = DialogResult.OK;
        }

        private void TvwDestinations_AfterSelect(object sender, TreeViewEventArgs e)
        {
            btnOK.Enabled = tvwDestinations.SelectedNode != null;
            btnNewFolder.Enabled = tvwDestinations.SelectedNode != null;
        }

        private void BtnNewFolder_Click(object sender, EventArgs e)
        {
            CreateNewFolder();
        }

        private void CreateNewFolder()
        {
            if (tvwDestinations.SelectedNode == null)
            {
                return;
            }

            // Expanding first replaces any placeholder with the real subfolders before the new
            // node is added. The second Expand keeps the new node visible.
            tvwDestinations.SelectedNode.Expand();
            TreeNode newNode = tvwDestinations.SelectedNode.Nodes.Add(Languages.GetLanString("IDS_NEW_FOLDER"), null, "Folder", "Folder");
            tvwDestinations.SelectedNode.Expand();
            // The new node has no Tag yet, so TvwDestinations_BeforeLabelEdit lets this edit
            // proceed.
            newNode.BeginEdit();
        }

        private void TvwDestinations_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            if (e.CancelEdit || string.IsNullOrEmpty(e.Label))
            {
                // Cancelling or leaving the label empty discards the new node.
                tvwDestinations.Nodes.Remove(e.Node);
                return;
            }

            TreeNode parent = e.Node.Parent;
            // For example, a parent path "D:\Exports" and label "New" give "D:\Exports\New".
            var folderPath = Path.Combine((string)parent.Tag, e.Label);

            TreeNode[] foundNodes = tvwDestinations.Nodes.Find(folderPath, true);
            // If a node with that path key already exists, the typed node is dropped and the
            // existing one is selected, so no duplicate appears.
            if (foundNodes.Length > 0)
            {
                tvwDestinations.Nodes.Remove(e.Node);
                tvwDestinations.SelectedNode = foundNodes[0];
                return;
            }

            // Swaps the edited node for one keyed and tagged like loaded folders. Because it now
            // has a Tag, it cannot be renamed again.
            parent.Nodes.Remove(e.Node);
            TreeNode newNode = parent.Nodes.Add(folderPath.ToLower(), e.Label, "Folder", "Folder");
            newNode.Tag = folderPath;
            tvwDestinations.SelectedNode = newNode;
        }

        private void TvwDestinations_BeforeLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            // Only nodes without a path, which are newly added folder nodes, may be renamed.
            if (e.Node.Tag != null)
            {
                e.CancelEdit = true;
            }
        }

        #endregion

        protected override void LoadResourceIcons()
        {
            Icon = VigilThemeManager.LoadResourceIcon(Icon, "easy_export");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The ilsFolders key names set here must match the keys used by GetDriveIconKey and the
        /// tree event handlers. btnOK starts disabled until a node is selected.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSelectRemoteDestination));
            tvwDestinations = new VigilTreeView();
            ilsFolders = new ImageList(components);
            btnOK = new Button();
            btnCancel = new Button();
            gbDestinations = new GroupBox();
            tableLayoutPanel1 = new TableLayoutPanel();
            btnNewFolder = new Button();
            gbDestinations.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // tvwDestinations
            // 
            tvwDestinations.Dock = DockStyle.Fill;
            tvwDestinations.HideSelection = false;
            tvwDestinations.ImageIndex = 0;
            tvwDestinations.ImageList = ilsFolders;
            tvwDestinations.LabelEdit = true;
            tvwDestinations.Location = new System.Drawing.Point(6, 23);
            tvwDestinations.Name = "tvwDestinations";
            tvwDestinations.SelectedImageIndex = 0;
            tvwDestinations.Size = new System.Drawing.Size(279, 230);
            tvwDestinations.TabIndex = 0;
            tvwDestinations.BeforeLabelEdit += new NodeLabelEditEventHandler(TvwDestinations_BeforeLabelEdit);
            tvwDestinations.AfterLabelEdit += new NodeLabelEditEventHandler(TvwDestinations_AfterLabelEdit);
            tvwDestinations.AfterCollapse += new TreeViewEventHandler(TvwDestinations_AfterCollapse);
            tvwDestinations.AfterExpand += new TreeViewEventHandler(TvwDestinations_AfterExpand);
            tvwDestinations.AfterSelect += new TreeViewEventHandler(TvwDestinations_AfterSelect);
            // 
            // ilsFolders
            // 
            ilsFolders.ImageStream = ((ImageListStreamer)(resources.GetObject("ilsFolders.ImageStream")));
            ilsFolders.TransparentColor = Color.Transparent;
            ilsFolders.Images.SetKeyName(0, "NetworkDrive");
            ilsFolders.Images.SetKeyName(1, "LocalDrive");
            ilsFolders.Images.SetKeyName(2, "CDDrive");
            ilsFolders.Images.SetKeyName(3, "RemovableDrive");
            ilsFolders.Images.SetKeyName(4, "OpenFolder");
            ilsFolders.Images.SetKeyName(5, "Folder");
            ilsFolders.Images.SetKeyName(6, "Loading");
            // 
            // btnOK
            // 
            btnOK.Anchor = AnchorStyles.Right;
            btnOK.AutoSize = true;
            btnOK.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            btnOK.MinimumSize = new System.Drawing.Size(75, 23);
            btnOK.Enabled = false;
            btnOK.Location = new System.Drawing.Point(138, 268);
            btnOK.Name = "btnOK";
            btnOK.Size = new System.Drawing.Size(75, 23);
            btnOK.TabIndex = 2;
            btnOK.Text = "_OK";
            btnOK.UseVisualStyleBackColor = true;
            btnOK.Click += new EventHandler(BtnOK_Click);
            // 
            // btnCancel
            // 
            btnCancel.Anchor = AnchorStyles.Right;
            btnCancel.AutoSize = true;
            btnCancel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            btnCancel.MinimumSize = new System.Drawing.Size(75, 23);
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new System.Drawing.Point(219, 268);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(75, 23);
            btnCancel.TabIndex = 3;
            btnCancel.Text = "_Cancel";
            btnCancel.UseVisualStyleBackColor = true;
            // 
            // gbDestinations
            // 
            tableLayoutPanel1.SetColumnSpan(gbDestinations, 3);
            gbDestinations.Controls.Add(tvwDestinations);
            gbDestinations.Dock = DockStyle.Fill;
            gbDestinations.Location = new System.Drawing.Point(3, 3);
            gbDestinations.Name = "gbDestinations";
            gbDestinations.Padding = new Padding(6);
            gbDestinations.Size = new System.Drawing.Size(291, 259);
            gbDestinations.TabIndex = 0;
            gbDestinations.TabStop = false;
            gbDestinations.Text = "_Remote Destinations";
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 3;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.Controls.Add(btnCancel, 2, 1);
            tableLayoutPanel1.Controls.Add(gbDestinations, 0, 0);
            tableLayoutPanel1.Controls.Add(btnOK, 1, 1);
            tableLayoutPanel1.Controls.Add(btnNewFolder, 0, 1);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new System.Drawing.Point(6, 6);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 2;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            tableLayoutPanel1.Size = new System.Drawing.Size(297, 294);
            tableLayoutPanel1.TabIndex = 0;
            // 
            // btnNewFolder
            // 
            btnNewFolder.Anchor = AnchorStyles.Left;
            btnNewFolder.AutoSize = true;
            btnNewFolder.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            btnNewFolder.MinimumSize = new System.Drawing.Size(75, 23);
            btnNewFolder.Location = new System.Drawing.Point(3, 268);
            btnNewFolder.Name = "btnNewFolder";
            btnNewFolder.Size = new System.Drawing.Size(75, 23);
            btnNewFolder.TabIndex = 1;
            btnNewFolder.Text = "_New Folder";
            btnNewFolder.UseVisualStyleBackColor = true;
            btnNewFolder.Click += new EventHandler(BtnNewFolder_Click);
            // 
            // frmSelectRemoteDestination
            // 
            AcceptButton = btnOK;
            AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(309, 306);
            Controls.Add(tableLayoutPanel1);
            Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Icon = ((Icon)(resources.GetObject("$this.Icon")));
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmSelectRemoteDestination";
            Padding = new Padding(6);
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "_Remote Destinations";
            Shown += new EventHandler(FrmSelectRemoteDestination_Shown);
            gbDestinations.ResumeLayout(false);
            tableLayoutPanel1.ResumeLayout(false);
            ResumeLayout(false);

        }
    }
}
