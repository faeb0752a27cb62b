/*
 * Shows export destinations as a folder tree beside a list of thumbnails, and lets the user copy,
 * delete, find and open the files found there. Initialize stores the registry location and
 * permission flags, and FindDestinations then rebuilds the tree under one "Root" node, with one
 * child per destination. Expanding a node swaps its "Loading..." placeholder for real subfolders
 * and supported files. Every node except Root uses its full path as both Name and Tag, and most
 * lookups rely on this. Selecting a node fills the list from that folder, and selecting list items
 * moves the tree selection to match. Copy and delete both end in RefreshBrowser, which rebuilds
 * the tree and re-opens the path that was selected.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using Microsoft.Win32;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using ATLCANNEDFEEDCLIENTLib;
using Vigil.Localization;

namespace TelreRex
{
    public partial class frmDestinationBrowser : Vigil.Gui.Forms.FormVigilBase
    {
        /// <summary>
        /// Image keys that come from the form resources into ilsFiles. Matching ignores case.
        /// ClearDynamicThumbnailCache keeps these keys and removes every other one, which leaves
        /// only the per-file thumbnails that GetThumbnailImageKey stores under a full path.
        /// </summary>
        private static readonly HashSet<string> StaticThumbnailKeys = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "jpg", "bmp", "mjp", "avi", "txt", "wav", "folder", "mp4"
        };

        /// <summary>
        /// Returns the folder that the selected tree node stands for. A file node gives its
        /// parent's Name, and a folder node gives its own Name. The result is null when nothing is
        /// selected, when Root is selected, or when the path no longer exists on disk.
        /// </summary>
        public string SelectedDestination
        {
            get
            {
                // Root is excluded by name because its Name "Root" is not a path.
                if (tvwBrowser.SelectedNode != null && !tvwBrowser.SelectedNode.Name.Equals("Root"))
                {
                    // Tag and Name hold the same full path on every node below Root, so testing
                    // the Tag as a file is the same as testing the node's path.
                    if (File.Exists(tvwBrowser.SelectedNode.Tag.ToString()))
                    {
                        return tvwBrowser.SelectedNode.Parent?.Name;
                    }
                    else if (Directory.Exists(tvwBrowser.SelectedNode.Name))
                    {
                        return tvwBrowser.SelectedNode.Name;
                    }
                }

                return null;
            }
        }

        /// <summary>
        /// The default registry location stays in use until Initialize replaces it. Both
        /// CDestinationManager and CDestinationChooser are built from this pair.
        /// </summary>
        private RegistryKey m_eKeyRoot = Registry.LocalMachine;
        private string m_sKeyPathRoot = "Software\\ZENLELIX Tech\\Vigil DVR";
        /// <summary>
        /// When false, Delete returns at once, and the Delete menu items are hidden by
        /// FileDropDownItemsVisibility and RefreshMenu.
        /// </summary>
        private bool m_bAllowFileDelete = true;
        /// <summary>
        /// Defaults to false, so LaunchFile opens nothing until Initialize passes true.
        /// </summary>
        private bool m_bAllowExternalApps;
        /// <summary>
        /// Created again on every FindDestinations call. m_cDestCol holds the destinations it
        /// loaded, and RefreshMenu searches that list by path.
        /// </summary>
        private CDestinationManager m_oDestMan;
        private List<CDestination> m_cDestCol;
        /// <summary>
        /// Passed by ref to ChooseDestinations. CopyFiles sets it to null at the start of each copy
        /// and then stores each source's chosen destinations in it before the next source.
        /// </summary>
        private List<CDestination> m_colPrevDests = null;

        // used to find
        private TreeNode m_oLastNode;
        /// <summary>
        /// Holds the last Find match and its pattern. Find Next continues from the node after
        /// m_oLastNode, and both fields are cleared when a search finds nothing.
        /// </summary>
        private string m_sLastPattern;

        //save result from prompt of overwrite for each copy to multiple destination
        private DialogResult m_eOverwritePromptResult;

        public frmDestinationBrowser()
        {
            // The tree stays empty until Initialize runs, because that call is what first loads
            // the destinations.
            InitializeComponent();
            InitializeVigilForm(false, 120);
        }

        /// <summary>
        /// Replaces the designer texts with localized strings. The context menu items reuse the
        /// same string IDs as their File menu twins. The Root node's text comes from IDS_SAVEDFILES
        /// in FindDestinations, and two handlers recognise Root by comparing against that same
        /// string.
        /// </summary>
        protected override void LoadResourceStrings()
        {
            this.Text = Languages.GetLanString("IDS_BROWSEFILES");
            fileGroupBox.Text = Languages.GetLanString("IDS_FILEBROWSER");
            ThumbGroupBox.Text = Languages.GetLanString("IDS_THUMBNAIL_BROWSER");
            menuFile.Text = Languages.GetLanString("IDS_MDIMNUFILE");
            mnuCopy.Text = Languages.GetLanString("IDS_MNU_COPY_ITEMS");
            mnuDelete.Text = Languages.GetLanString("IDS_MNU_DEL_ITEMS");
            mnuClose.Text = Languages.GetLanString("IDS_MNU_CLOSE_BROWSER");
            mnuOpenExternal.Text = Languages.GetLanString("IDS_MNU_OPEN_IN_EXTERNAL");
            mnuSelectAll.Text = Languages.GetLanString("IDS_SELECT_ALL");
            mnuInvertSelect.Text = Languages.GetLanString("IDS_INVERT_SEL");
            menuEdit.Text = Languages.GetLanString("IDS_EDIT");
            mnuFindNext.Text = Languages.GetLanString("IDS_FIND_NEXT");
            mnuFind.Text = Languages.GetLanString("IDS_FIND");
            menuView.Text = Languages.GetLanString("IDS_VIEW");
            mnuRefresh.Text = Languages.GetLanString("IDS_REFRESH");
            contextCopy.Text = Languages.GetLanString("IDS_MNU_COPY_ITEMS");
            contextDelete.Text = Languages.GetLanString("IDS_MNU_DEL_ITEMS");
            contextOpenExternal.Text = Languages.GetLanString("IDS_MNU_OPEN_IN_EXTERNAL");
        }

        /// <summary>
        /// The fields must be set before FindDestinations runs, because it reads the registry
        /// location from them. Calling Initialize again reloads the whole tree.
        /// </summary>
        public void Initialize(RegistryKey registryKey, string rootPath, bool bExportDeletedAllowed, bool bAllowExternalApps)
        {
            m_eKeyRoot = registryKey;
            m_sKeyPathRoot = rootPath;
            m_bAllowExternalApps = bAllowExternalApps;
            m_bAllowFileDelete = bExportDeletedAllowed;
            FindDestinations();
        }

        /// <summary>
        /// Removes the per-file thumbnails and keeps the resource icons. For example, a key
        /// "D:\\Exp\\a.jpg" is removed, while "jpg" stays, and so does "JPG" because matching
        /// ignores case. The keys are first gathered into a separate list and only then removed
        /// from the ImageList.
        /// </summary>
        private void ClearDynamicThumbnailCache()
        {
            // Collect dynamic keys that are NOT in our static exclusion list
            var keysToRemove = new List<string>();
            foreach (var key in ilsFiles.Images.Keys)
            {
                // If the key is NOT in our static list, mark it for removal
                if (!StaticThumbnailKeys.Contains(key))
                {
                    keysToRemove.Add(key);
                }
            }

            // Remove those keys from the ImageList's internal collection
            foreach (string fileKey in keysToRemove)
            {
                ilsFiles.Images.RemoveByKey(fileKey);
            }
        }

        /// <summary>
        /// Loads only the eExportDrive and eExportDefaultDrive destinations. It then clears the
        /// tree, the list and the cached thumbnails, which loses all expansion and selection.
        /// RefreshBrowser rebuilds that state afterwards by walking the path it was given.
        /// </summary>
        private void FindDestinations()
        {
            m_oDestMan = new CDestinationManager(m_eKeyRoot, m_sKeyPathRoot);
            m_cDestCol = m_oDestMan.LoadDestinationsByTypes(new DestinationType[] { DestinationType.eExportDrive, DestinationType.eExportDefaultDrive });

            tvwBrowser.Nodes.Clear();
            lvwThumbs.Items.Clear();
            ClearDynamicThumbnailCache();

            TreeNode savedNode = new TreeNode
            {
                Name = "Root",
                Text = Languages.GetLanString("IDS_SAVEDFILES"),
                ImageKey = "folder",
                Tag = "Root"
            };
            tvwBrowser.Nodes.Add(savedNode);
            savedNode.Expand();

            foreach (CDestination d in m_cDestCol)
            {
                if (d.DestType != DestinationType.eExportSilentSendDrive)
                {
                    // A destination node uses the destination path as Name and Tag and its display
                    // name as Text. FindNodeByPath, SelectedDestination and RefreshMenu all depend
                    // on the path being in Name and Tag.
                    TreeNode node = new TreeNode
                    {
                        Name = d.Path,
                        Text = d.Name,
                        Tag = d.Path,
                        ImageKey = GetDestinationIcon(d),
                        SelectedImageKey = GetDestinationIcon(d)
                    };
                    // When Utils.HasMedia reports content, a placeholder child makes the node
                    // expandable. tvwBrowser_BeforeExpand swaps that placeholder for real children
                    // on first expansion.
                    if (Utils.HasMedia(d.Path))
                    {
                        AddDummyNode(node);
                        node.SelectedImageKey = "openfolder";
                    }
                    savedNode.Nodes.Add(node);
                }
            }
        }

        /// <summary>
        /// Maps a destination's drive type to a key in ilsFolders. Network drives get
        /// "NetworkDrive" and CD/DVD writers get "CDDrive". Every other drive type, including local
        /// and removable drives, falls to "folder".
        /// </summary>
        private string GetDestinationIcon(CDestination oDest)
        {
            switch (oDest.DriveType)
            {
                case DestinationDriveType.eNetwork:
                    return "NetworkDrive";
                case DestinationDriveType.eCDR_DVDR:
                    return "CDDrive";
                default:
                    return "folder";
            }
        }

        /// <summary>
        /// The text "Loading..." is the marker that tvwBrowser_BeforeExpand looks for in the first
        /// child. Both places must keep the same string.
        /// </summary>
        private void AddDummyNode(TreeNode node)
        {
            node.Nodes.Add(new TreeNode("Loading..."));
        }

        /// <summary>
        /// Adds one child whose Name and Tag are the full path, unless the parent already has a
        /// child with that Name. This keeps repeated loads from adding duplicates. Only folders
        /// that Utils.HasMedia reports as having content get a placeholder. Files never get one, so
        /// they never show an expand sign.
        /// </summary>
        private void AddChildNode(TreeNode treeNode, string name, string text)
        {
            if (treeNode != null)
            {
                var nodes = treeNode.Nodes;
                nodes.ContainsKey(name);

                if (!treeNode.Nodes.ContainsKey(name))
                {
                    var node = new TreeNode
                    {
                        Name = name,
                        Text = text,
                        Tag = name,
                        ImageKey = GetNodeIconByPath(name),
                        SelectedImageKey = GetNodeIconByPath(name).Contains("OpenFolder") ? "folder" : GetNodeIconByPath(name)
                    }; ;

                    if (Directory.Exists(name))
                    {
                        if (Utils.HasMedia(name))
                        {
                            AddDummyNode(node);
                        }
                    }

                    treeNode.Nodes.Add(node);
                }
            }
        }

        /// <summary>
        /// Fills a node from disk using its Name as the folder path. Subfolders come first, in the
        /// order Directory.GetDirectories returns them, and recycle-bin folders are skipped. Files
        /// follow, limited to those that Utils.IsExportSupportedFile accepts. A node whose path is
        /// not an existing folder gets no children.
        /// </summary>
        private void AddChildrenNodes(TreeNode treeNode)
        {
            if (treeNode == null)
                return;

            string path = treeNode.Name;
            if (Directory.Exists(path))
            {
                var subFolders = Directory.GetDirectories(path);
                foreach (var subFolder in subFolders)
                {
                    if (Utils.IsRecycleBin(subFolder))
                    {
                        continue;
                    }
                    AddChildNode(treeNode, subFolder, Path.GetFileName(subFolder));
                }

                var files = Directory.GetFiles(path);
                foreach (var filePath in files)
                {
                    if (Utils.IsExportSupportedFile(filePath))
                    {
                        AddChildNode(treeNode, filePath, Path.GetFileName(filePath));
                    }
                }
            }
        }

        private string GetNodeIconByPath(string sPath)
        {
            return Utils.GetFileIconByFileType(sPath);
        }

        /// <summary>
        /// Returns the ilsFiles key to show for a file. Files that are not jpg, jpeg or bmp get
        /// their lower-case extension, so "D:\\Exp\\clip.MP4" gives "mp4", which is one of the
        /// resource icons. For jpg, jpeg and bmp, a scaled copy of the image is stored under the
        /// full path, and that path is returned. Later calls for the same path reuse the stored
        /// copy.
        /// </summary>
        private string GetThumbnailImageKey(string filePath)
        {
            string ext = Path.GetExtension(filePath).TrimStart('.').ToLowerInvariant();

            // Check if it's an image type we can process as a thumbnail
            if (ext != "jpg" && ext != "jpeg" && ext != "bmp")
            {
                return ext;
            }

            // Already loaded as a dynamic thumbnail
            if (ilsFiles.Images.ContainsKey(filePath))
            {
                return filePath;
            }

            // Image.FromStream needs its stream for as long as the image lives. Decoding from
            // bytes already read into memory means no handle stays open on the disk file. The file
            // can then still be deleted or copied while its thumbnail is shown.
            try
            {
                // USE MEMORYSTREAM to decode the image. This ensures 
                // The disk file is NEVER locked.
                byte[] fileBytes = File.ReadAllBytes(filePath);
                using (var ms = new MemoryStream(fileBytes))
                using (Image originalImage = Image.FromStream(ms))
                {
                    // 2. Create a stream-safe copy (Bitmap is decoupled from the stream)
                    using (var thumbnail = new Bitmap(ilsFiles.ImageSize.Width, ilsFiles.ImageSize.Height))
                    {
                        using (var g = Graphics.FromImage(thumbnail))
                        {
                            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                            g.DrawImage(originalImage, new Rectangle(Point.Empty, ilsFiles.ImageSize));
                        }

                        // 3. Add to the ImageList. As soon as this exits the memory stream, 
                        // the file is unlocked.
                        ilsFiles.Images.Add(filePath, thumbnail);
                        return filePath;
                    }
                }
            }
            catch
            {
                // Any read or decode failure falls back to the extension key. For example, a
                // corrupt ".jpg" shows the generic "jpg" icon.
                return ext;
            }
        }

        private void closeBrowserToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CopyFiles();
        }

        private void deleteItemsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Delete();
        }

        private void openInExternalApplicationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // With no selected node, the empty string fails File.Exists, so LaunchFile returns
            // without opening anything.
            LaunchFile(tvwBrowser.SelectedNode?.Name ?? "");
        }

        /// <summary>
        /// Does nothing unless the tree has focus. Selections made in code, such as syncing from
        /// the list or RefreshBrowser, therefore do not clear and reload the thumbnail list while
        /// it is in use.
        /// </summary>
        private void fileTV_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Update file dropdown items
            if (!tvwBrowser.Focused)
                return;

            FileDropDownItemsVisibility();
            // The Root node is recognised by its localized text here, and the list is left as it
            // is.
            if (e.Node.Text.Equals(Languages.GetLanString("IDS_SAVEDFILES")))
            {

            }
            else UpdateListViewItemsAfterSelect(e.Node);
        }

        /// <summary>
        /// Clears and refills the list for a node. For a folder, it selects the first item,
        /// collapses any child folders, and expands the folder itself. For a file, the list shows
        /// the parent folder and the item whose Name equals the file path is selected. For example,
        /// node "D:\\Exp\\a.jpg" lists D:\\Exp and selects item "D:\\Exp\\a.jpg".
        /// </summary>
        private void UpdateListViewItemsAfterSelect(TreeNode node)
        {
            if (node == null)
                return;
            lvwThumbs.Items.Clear();
            UpdateListViewItems(node);
            if (Directory.Exists(node.Name))
            {
                if (lvwThumbs.Items.Count > 0)
                {
                    // This selection happens while the tree has focus, so
                    // lvwThumbs_SelectedIndexChanged ignores it and does not move the tree
                    // selection.
                    lvwThumbs.Items[0].Selected = true;
                }
                foreach (TreeNode childNode in node.Nodes)
                {
                    if (Directory.Exists(childNode.Name))
                    {
                        childNode.Collapse();
                    }
                }
                if (!node.IsExpanded)
                {
                    node.Expand();
                }
            }
            else
            {
                foreach (ListViewItem item in lvwThumbs.Items)
                {
                    if (item.Name == node.Name)
                    {
                        item.Selected = true;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Adds one item keyed by the full path and skips keys already present. Names longer than
        /// 25 characters are cut to 22 characters plus "...", so a 30-character name shows as 25
        /// characters, and the tooltip keeps the full name. The Tag holds the full path, which
        /// double-click and Enter read.
        /// </summary>
        private void UpdateThumbListView(string name, string imageKey = "demo")
        {
            if (!lvwThumbs.Items.ContainsKey(name))
            {
                string fileName = Path.GetFileName(name).Length > 25
                ? Path.GetFileName(name)[..22] + "..."
                : Path.GetFileName(name);
                ListViewItem item = lvwThumbs.Items.Add(name, fileName, imageKey);
                item.Tag = name;
                item.ToolTipText = Path.GetFileName(name);
            }
        }

        /// <summary>
        /// Lists the contents of path itself: subfolders with the "folder" icon, then supported
        /// files with their thumbnail keys. If path is not a folder, the method returns before
        /// clearing, so the old items stay.
        /// </summary>
        private void UpdateThumbListViewInParentNode(string path)
        {
            if (!Directory.Exists(path))
            {
                return;
            }

            lvwThumbs.Items.Clear();

            // Errors from reading the folders and from reading the files are swallowed separately.
            // A failure to read subfolders still lets the files be listed.
            try
            {
                string[] subFolders = Directory.GetDirectories(path);
                foreach (string subFolder in subFolders)
                {
                    if (Utils.IsRecycleBin(subFolder))
                    {
                        continue;
                    }
                    UpdateThumbListView(subFolder, "folder");
                }
            }
            catch {}

            try
            {
                string[] files = Directory.GetFiles(path);
                foreach (string filePath in files)
                {
                    if (Utils.IsExportSupportedFile(filePath))
                    {
                        UpdateThumbListView(filePath, GetThumbnailImageKey(filePath));
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Root empties the list, and a file node lists its parent folder. A folder node lists its
        /// own contents. A node whose path no longer exists leaves the list unchanged.
        /// </summary>
        private void UpdateListViewItems(TreeNode node)
        {
            if (node == null)
                return;
            if (node.Text.Equals(Languages.GetLanString("IDS_SAVEDFILES")))
            {
                lvwThumbs.Items.Clear();
            }
            else if (File.Exists(node.Name))
            {
                UpdateThumbListViewInParentNode(node.Parent.Name);
            }
            else if (Directory.Exists(node.Name))
            {
                UpdateThumbListViewInParentNode(node.Name);
            }
        }

        /// <summary>
        /// Double-clicking a file node opens it through LaunchFile, and double-clicking a folder
        /// node toggles its expansion. Nodes whose path is gone do nothing.
        /// </summary>
        private void fileTV_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Double clicked
            if (e.Node != null)
            {
                if (File.Exists(e.Node.Name))
                {
                    LaunchFile(e.Node.Name);
                }
                else if (Directory.Exists(e.Node.Name))
                {
                    if (e.Node.IsExpanded)
                    {
                        e.Node.Collapse();
                    }
                    else
                    {
                        e.Node.Expand();
                    }
                }
            }
        }

        /// <summary>
        /// Returns unless external apps were allowed in Initialize and the file exists.
        /// Utils.GetDVPlayerPath must also return a non-empty path, or no file type is opened at
        /// all. The extension is matched in lower case, so ".JPG" also goes to mspaint. Paths are
        /// wrapped in quotes so that spaces stay inside one argument.
        /// </summary>
        private void LaunchFile(string filename)
        {
            if (!m_bAllowExternalApps || !File.Exists(filename))
            {
                return;
            }

            string extension = Path.GetExtension(filename);

            // determine if MJP executable is present
            string sMJPPath = Utils.GetDVPlayerPath();
            if (!string.IsNullOrEmpty(filename) && !string.IsNullOrEmpty(sMJPPath))
            {
                switch (extension.ToLower())
                {
                    case ".mjp":
                        Process.Start(new ProcessStartInfo { FileName = sMJPPath, Arguments = "\"" + filename + "\"" });
                        break;

                    case ".txt":
                        Process.Start(new ProcessStartInfo { FileName = "NotePad.exe", Arguments = "\"" + filename + "\"" });
                        break;

                    case ".jpg":
                    case ".jpeg":
                    case ".bmp":
                        Process.Start(new ProcessStartInfo { FileName = "mspaint.exe", Arguments = "\"" + filename + "\"" });
                        break;
                    default:
                        // Any other type is handed to the shell, which opens it with the
                        // application registered for that extension.
                        Process.Start(new ProcessStartInfo { FileName = "\"" + filename + "\"", UseShellExecute = true });
                        break;
                }
            }
        }

        /// <summary>
        /// Acts only when exactly one item is selected. A folder item selects and expands its tree
        /// node when that node is already loaded. The folder is then listed directly here, because
        /// selection set in code does not reach fileTV_AfterSelect without tree focus.
        /// </summary>
        private void thumbLV_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (lvwThumbs.SelectedItems.Count == 1)
            {
                ListViewItem item = lvwThumbs.SelectedItems[0];
                if (File.Exists((string)item.Tag))
                {
                    LaunchFile((string)item.Tag);
                }
                else if (Directory.Exists((string)item.Tag))
                {
                    TreeNode node = FindNodeByPath(tvwBrowser.Nodes, item.Name);
                    if (node != null)
                    {
                        tvwBrowser.SelectedNode = node;
                        node.Expand();
                    }

                    UpdateThumbListViewInParentNode((string)item.Tag);
                }
            }
        }

        /// <summary>
        /// With a tree selection, Root hides Copy, Delete and Open, Delete also needs
        /// m_bAllowFileDelete, and Open needs the node to be a file. Without a tree selection, the
        /// three items follow whether any list items are selected. The context menu copies Copy and
        /// Delete availability from these items when it opens.
        /// </summary>
        private void FileDropDownItemsVisibility()
        {
            TreeNode selectedNode = tvwBrowser.SelectedNode;
            if (selectedNode != null)
            {
                mnuCopy.Available = !selectedNode.Name.Equals("Root");
                mnuDelete.Available = !selectedNode.Name.Equals("Root") && m_bAllowFileDelete;
                mnuOpenExternal.Available = !selectedNode.Name.Equals("Root") && File.Exists(selectedNode.Name);
            }
            else
            {
                mnuCopy.Available = lvwThumbs.SelectedItems.Count > 0;
                mnuDelete.Available = lvwThumbs.SelectedItems.Count > 0 && m_bAllowFileDelete;
                mnuOpenExternal.Available = lvwThumbs.SelectedItems.Count > 0;
            }
        }

        /// <summary>
        /// Runs once for each item whose selection changes, so a Select All re-checks the menu
        /// items once per item.
        /// </summary>
        private void thumbLV_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            // update file dropdown items
            FileDropDownItemsVisibility();
        }

        /// <summary>
        /// An empty path does nothing at all, not even a rebuild. Otherwise the tree is rebuilt and
        /// the path is opened again from the top. Each ancestor must be expanded before its child
        /// can be found, because expanding is what loads children through tvwBrowser_BeforeExpand.
        /// FindNodeByPath only sees nodes that have been loaded.
        /// </summary>
        private void RefreshBrowser(string filePath)
        {
            if (!string.IsNullOrEmpty(filePath))
            {
                FindDestinations();

                // instead of recreating the thumbnail list control inside the refresh every single time
                lvwThumbs.Items.Clear();

                // Only the lower-case string "root" takes this branch. Passing the Root node's
                // Name "Root" goes to the path walk instead, where nothing is left after removing
                // the first entry, so nothing gets selected.
                if (filePath.Equals("root"))
                {
                    tvwBrowser.TopNode.Expand();
                }
                else
                {
                    List<string> pathList = new List<string>();
                    var currentFilePath = filePath;
                    // Builds the list from the path up to the drive. For "D:\\Exp\\Cam1\\a.jpg" it
                    // holds "D:\\Exp\\Cam1\\a.jpg", "D:\\Exp\\Cam1", "D:\\Exp" and "D:\\". The
                    // loop stops because Path.GetDirectoryName returns null for "D:\\".
                    while (!string.IsNullOrEmpty(currentFilePath))
                    {
                        pathList.Add(currentFilePath);
                        currentFilePath = Path.GetDirectoryName(currentFilePath);
                    }

                    // From paths above to the needed path 
                    pathList.Reverse();

                    // After the reverse, the first entry is the drive ("D:\\" in the example),
                    // which has no node below Root, so it is dropped.
                    if (pathList.Count > 0)
                    {
                        // root node is removed for now..  it is processed at the end separately as the last node to be selected
                        pathList.RemoveAt(0);
                    }

                    bool isSelectedBySubPath = false;
                    TreeNode subpathNode = null;
                    // In the example, node "D:\\Exp" is found and expanded, which loads
                    // "D:\\Exp\\Cam1". That node is then expanded too, and finally the file node
                    // is selected under its expanded parent. Paths with no loaded node are
                    // skipped.
                    foreach (var path in pathList)
                    {
                        subpathNode = FindNodeByPath(tvwBrowser.Nodes[0].Nodes, path);
                        if (subpathNode != null)
                        {
                            if (File.Exists(path))
                            {
                                subpathNode.Parent.Expand();
                                tvwBrowser.SelectedNode = subpathNode;

                                isSelectedBySubPath = true;
                            }
                            else if (Directory.Exists(path))
                            {
                                subpathNode.Expand();
                            }
                        }
                    }

                    // When the path ends at a folder, the last matched node is selected, and the
                    // list is filled here because selection set in code does not reach
                    // fileTV_AfterSelect. When a file ends the path, the list stays empty after
                    // the rebuild unless fileTV_AfterSelect fills it, which it does only when the
                    // tree has focus.
                    if (!isSelectedBySubPath && subpathNode != null)
                    {
                        tvwBrowser.SelectedNode = subpathNode;
                        UpdateListViewItemsAfterSelect(subpathNode);
                    }
                }
            }
        }

        /// <summary>
        /// Depth-first search in pre-order that returns the first node whose Tag equals tag. Nodes
        /// with a null Tag never match.
        /// </summary>
        private TreeNode FindNodeByTag(TreeNodeCollection nodes, object tag)
        {
            foreach (TreeNode node in nodes)
            {
                if (node.Tag?.Equals(tag) ?? false)
                    return node;
                TreeNode found = FindNodeByTag(node.Nodes, tag);
                if (found != null)
                    return found;
            }
            return null;
        }

        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RefreshBrowser(tvwBrowser.SelectedNode?.Name ?? "");
        }

        /// <summary>
        /// Flips each item, so with 3 of 10 selected, the other 7 become selected.
        /// </summary>
        private void invertSelectionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in lvwThumbs.Items)
            {
                item.Selected = !item.Selected;
            }
        }

        /// <summary>
        /// Runs after every mouse click on a tree node. For a non-root folder node, or when
        /// thumbnails are also selected, it looks in m_cDestCol for a destination whose Path equals
        /// the node's Tag, or the parent's Tag for a file. Only nodes directly under Root can
        /// match, since the list holds destination roots. For deeper folders destSelected stays
        /// null and Delete keeps its current state. Delete is hidden on CD/DVD destinations.
        /// </summary>
        private void RefreshMenu()
        {
            CDestination destSelected = null;

            // see if any thumb images were selected for possible export
            // NOTE: MUST ALSO HAVE A SELECTED FILE BROSWER ITEM
            bool bSelectedThumbs = menuFile.Enabled && lvwThumbs.SelectedItems.Count > 0 && tvwBrowser.SelectedNode != null;

            // if any tree nodes are selected; 
            // This is a special case since clicking on a tree node causes any selected thumb images to become 'unselected'
            // Not resorting to a simple '&&' single expression since multiple conditional checks must be made
            bool bSelectedFolderTree = bSelectedThumbs;
            if (menuFile.Enabled)
            {
                if (tvwBrowser.SelectedNode != null)
                {
                    var node = tvwBrowser.SelectedNode;
                    if (bSelectedThumbs || Directory.Exists(node.Name))
                    {
                        if (node.Parent != null)
                        {
                            if (File.Exists(tvwBrowser.SelectedNode.Name))
                            {
                                destSelected = m_cDestCol.FirstOrDefault(dest => dest.Path == tvwBrowser.SelectedNode.Parent.Tag.ToString());
                            }
                            else if (Directory.Exists(tvwBrowser.SelectedNode.Name))
                            {
                                destSelected = m_cDestCol.FirstOrDefault(dest => dest.Path == tvwBrowser.SelectedNode.Tag.ToString());
                            }

                            mnuCopy.Visible = true;

                            if (destSelected != null)
                            {
                                mnuDelete.Visible = destSelected.DriveType != DestinationDriveType.eCDR_DVDR && m_bAllowFileDelete;
                            }
                        }
                    }

                    // Open in External Application also needs m_bAllowExternalApps, plus either
                    // selected thumbnails or a file node.
                    mnuOpenExternal.Available = (bSelectedFolderTree || File.Exists(tvwBrowser.SelectedNode.Name)) && m_bAllowExternalApps;
                }
            }
        }

        /// <summary>
        /// True when a folder node is selected and no list items are selected. CopyFiles then
        /// copies that folder itself instead of the list selection.
        /// </summary>
        private bool IsSpecialFolderCase =>tvwBrowser.SelectedNode != null && Directory.Exists(tvwBrowser.SelectedNode.Name) && lvwThumbs.SelectedItems.Count == 0;
        
        /// <summary>
        /// Gathers the sources as full paths, and when there is more than one, asks whether to keep
        /// their file names. For each source it picks destinations, sets aside CD/DVD destinations
        /// for one burn at the end, and checks each other destination's target name with
        /// DoCheckFileName. It then copies the folder or file to every accepted target. The finally
        /// block refreshes the tree and re-enables the File menu even after a cancel or an
        /// exception.
        /// </summary>
        private void CopyFiles()
        {
            var colDests = new List<CDestination>();
            var colAllDests = new List<CDestination>();
            List<CDestination> colPossibleDests = null;
            List<string> filenameSourceCol = new List<string>();

            // must keep track of possible real destinations, including a possible CD-R before copying
            int iDestCount;
            int iDestCD;
            int iNonCDCount;
            bool bSelectedDest = false;
            bool bSelectedFolder = false;
            bool bSilentSend = false;
            bool bMultiple = false;
            bool bDoAll = false;
            bool bDoFirst = false;
            bool bProblemFile;
            string sProblem = "";
            DialogResult iRes = DialogResult.No;
            DialogResult eRes = DialogResult.No;
            bool[] bExportSilentSend = null;

            try
            {
                // prompt user if they want to preserve filenames when more than one item is copied

                if (IsSpecialFolderCase)
                {
                    if (tvwBrowser.SelectedNode != null)
                    {
                        filenameSourceCol.Add(tvwBrowser.SelectedNode.Name);
                    }
                }
                else
                {
                    foreach (ListViewItem listViewItem in lvwThumbs.SelectedItems)
                    {
                        filenameSourceCol.Add(listViewItem.Name);
                    }
                }

                // A single source never shows this prompt, so iRes stays No, and the target name
                // comes from the chooser's ExportName.
                if (filenameSourceCol.Count > 1)
                {
                    //copy multiple files at a time
                    iRes = Vigil.Gui.VigilMessageBox.Show(Languages.GetLanString("IDS_PRESERVE_FILENAMES"), Languages.GetLanString("IDS_CONFIRM"),
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                }

                // forces to create a new instance of destinations
                m_colPrevDests = null;

                // One chooser serves every source in this copy. PossibleDestinations is read once,
                // then written back for each source after the adjustment below.
                CDestinationChooser oDestChooser = new CDestinationChooser();

                // initilize each chooser
                oDestChooser.Initialize(m_eKeyRoot, m_sKeyPathRoot);
                oDestChooser.OwnerWindow = this;
                colPossibleDests = oDestChooser.PossibleDestinations;

                if (iRes == DialogResult.Yes)
                    oDestChooser.PreserveFilename = true;
                for (var f = 0; f < filenameSourceCol.Count; f++)
                {
                    // Trailing separators are trimmed so Path.GetFileName returns a folder's own
                    // name. For example, "D:\\Exp\\Cam1\\" becomes "D:\\Exp\\Cam1", which gives
                    // "Cam1".
                    string filenameSource = filenameSourceCol[f].TrimEnd('\\', '/');

                    // a file name or directory
                    string filename = Path.GetFileName(filenameSource);

                    // Make sure that logic for CD-catalog will be based on the current file name
                    oDestChooser.DefaultFileName = filename;

                    // DefaultFileName is set before this check, so a skipped empty source still
                    // leaves it at an empty name.
                    if (string.IsNullOrEmpty(filenameSource))
                    {
                        continue;
                    }

                    string[] filenameDest = null;
                    iDestCount = 0;
                    iDestCD = 0;

                    bSelectedFolder = Directory.Exists(filenameSource);
                    // update and filter possible destinations to exclude destination name of currently selected file
                    // NOTE: should not export to destination where file is being copied from!
                    if (colPossibleDests != null)
                    {
                        // Any possible destination whose Name equals SelectedDestination gets its
                        // type set back to eExportDrive. SelectedDestination is read again from
                        // the current tree selection on each pass.
                        foreach (CDestination cDest in colPossibleDests)
                        {
                            // if selected destination is default drive, change destination type back to eExportDrive		
                            // blank dest means default drive
                            if (SelectedDestination == cDest.Name)
                                cDest.DestType = DestinationType.eExportDrive;
                        }
                        oDestChooser.PossibleDestinations = colPossibleDests;
                    }

                    // bSilentSend starts true, so a source that skips the chooser reuses colDests
                    // from the previous source. The chooser runs for the first source, and for
                    // every source when names are not kept. For example, with 3 files and Yes, the
                    // chooser appears once; with No, it appears 3 times, each time given the last
                    // choice through m_colPrevDests.
                    bSilentSend = true;
                    if (!bDoFirst || iRes == DialogResult.No)
                    {
                        bSilentSend = oDestChooser.ChooseDestinations(eExportType.eCopyFile, ref m_colPrevDests, ref m_eOverwritePromptResult, true, "", false, false);
                        colDests = oDestChooser.SelectedDestinations;
                        m_colPrevDests = colDests;
                    }

                    // A false result ends the source loop. The CD/DVD burn below still runs for
                    // destinations set aside by earlier sources, and the finally block still
                    // refreshes.
                    if (!bSilentSend)
                    {
                        // canceled
                        break;
                    }

                    // Reserve CD-R's
                    foreach (CDestination cDest in colDests)
                    {
                        // hold burning until all saving has been done
                        if (cDest.DriveType == DestinationDriveType.eCDR_DVDR)
                        {
                            // A CD/DVD destination records the source path, its name and whether
                            // it is a folder. A clone is stored because the same destination
                            // objects are written again for the next source. Each source thus gets
                            // its own entry in colAllDests.
                            cDest.TempFilename = filenameSource;
                            cDest.FileName = filename;
                            cDest.IsFolder = bSelectedFolder;

                            colAllDests.Add(cDest.Clone());

                            iDestCD++;
                            bSelectedDest = true;
                        }
                    }

                    // If any destinations beside CDR was chosen
                    iNonCDCount = colDests.Count - iDestCD;
                    // Slots are made only for non-CD destinations. If all chosen destinations are
                    // CD/DVD, filenameDest stays null and this source is not copied directly.
                    if (iNonCDCount > 0)
                    {
                        filenameDest = new string[iNonCDCount];
                        bExportSilentSend = new bool[iNonCDCount];
                    }

                    //for certain file types, check if dest dir has enough space
                    foreach (CDestination cdest in colDests)
                    {
                        // Ignore '.cdr' possibility - Already dealt with above
                        if (cdest.DriveType == DestinationDriveType.eCDR_DVDR)
                        {
                            continue;
                        }

                        // special case for silent upload, use the filename, since we don't have any filename option for this
                        string sFileName;
                        // non silent upload
                        if (!(cdest.DestType == DestinationType.eExportSilentSendDrive))
                        {
                            // unless user preserves filenames, set path to destination appended to export name
                            if (iRes == DialogResult.No)
                            {
                                // The path is joined by plain concatenation, not Path.Combine, so
                                // cdest.Path must end with a separator. "E:\\Out\\" plus "a.jpg"
                                // gives "E:\\Out\\a.jpg", while "E:\\Out" plus "a.jpg" would give
                                // "E:\\Outa.jpg".
                                sFileName = cdest.Path + oDestChooser.ExportName;

                                // if it's a file, and exportname doesn't have the '.' avi, copy the filename extension
                                if (!bSelectedFolder && !(oDestChooser.ExportName.Contains('.')))
                                {
                                    sFileName += oDestChooser.FileExt;
                                }
                            }
                            else
                            {
                                sFileName = cdest.Path + filename;
                            }
                        }
                        else
                        {
                            // uses filename, not ExportName
                            sFileName = cdest.Path + filename;
                        }

                        cdest.FileName = sFileName;

                        // Once bDoAll is set, later checks skip the file-name test. Otherwise
                        // bMultiple becomes true when there is more than one destination or more
                        // than one source, and the full check runs.
                        if (bDoAll)
                        {
                            bProblemFile = oDestChooser.DoCheckFileName(cdest, "", out sProblem, out eRes, bDoAll: bMultiple, bCheckFilename: false);
                        }
                        else
                        {
                            bMultiple = (colDests.Count > 1 || filenameSourceCol.Count > 1);
                            bProblemFile = oDestChooser.DoCheckFileName(cdest, "", out sProblem, out eRes, bMultiple, bCheckFilename: true);
                        }

                        // Prevent from checking multiple destination if there's a problem with filename
                        if (!bProblemFile)
                        {
                            if (!string.IsNullOrEmpty(sProblem))
                                Vigil.Gui.VigilMessageBox.Show(sProblem, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            if (eRes == DialogResult.Cancel)
                            {
                                // cancelled
                                return;
                            }
                        }
                        else
                        {
                            //copy multiple files
                            if (bMultiple && !(cdest.DestType == DestinationType.eExportSilentSendDrive))
                                bDoAll = true;
                            // cancelled
                            if (eRes == DialogResult.Cancel)
                                return;

                            //Yes or Yes to all
                            if (eRes == DialogResult.Yes || bDoAll)
                            {
                                // see if uploading
                                if (!(cdest.DestType == DestinationType.eExportSilentSendDrive))
                                {
                                    // unless user preserves filenames, set path to destination appended to export name
                                    if (iRes == DialogResult.No)
                                    {
                                        filenameDest[iDestCount] = cdest.Path + oDestChooser.ExportName;

                                        // if it's a file, and exportname doesn't have the '.' avi, copy the filename extension
                                        if (!bSelectedFolder && !(oDestChooser.ExportName.Contains(".")))
                                        {
                                            filenameDest[iDestCount] = filenameDest[iDestCount] + oDestChooser.FileExt;
                                        }
                                    }
                                    else
                                    {
                                        filenameDest[iDestCount] = cdest.Path + filename;
                                    }

                                    bExportSilentSend[iDestCount] = false;
                                }
                                else
                                {
                                    // remote upload
                                    filenameDest[iDestCount] = cdest.FileName;
                                    bExportSilentSend[iDestCount] = true;
                                }

                                iDestCount++;
                            }
                        }
                    }

                    // Each non-empty target gets a copy of the DV player executable, if present,
                    // in the target's parent folder, and then the whole folder tree is copied.
                    // With target "E:\\Out\\Cam1", the player goes to "E:\\Out" and the folder to
                    // "E:\\Out\\Cam1". The VisualBasic copy shows its own dialogs, and a user
                    // cancel there does nothing. An error on one target is shown, and the loop
                    // goes on to the next.
                    if (bSelectedFolder)
                    {
                        if (filenameDest != null)
                        {
                            for (int i = 0; i < filenameDest.Length; i++)
                            {
                                try
                                {
                                    string path = filenameDest[i];

                                    if (!string.IsNullOrEmpty(path))
                                    {
                                        // Create copy of the DVPlayer.exe if exists
                                        if (File.Exists(Utils.GetDVPlayerPath()))
                                        {
                                            string dvplayerCopyPath = Path.Combine(Path.GetDirectoryName(path), Path.GetFileName(Utils.GetDVPlayerPath()));
                                            Microsoft.VisualBasic.FileIO.FileSystem.CopyFile(Utils.GetDVPlayerPath(), dvplayerCopyPath,
                                                Microsoft.VisualBasic.FileIO.UIOption.AllDialogs, Microsoft.VisualBasic.FileIO.UICancelOption.DoNothing);
                                        }

                                        if (Directory.Exists(filenameSource))
                                        {
                                            Microsoft.VisualBasic.FileIO.FileSystem.CopyDirectory(filenameSource, path,
                                                Microsoft.VisualBasic.FileIO.UIOption.AllDialogs, Microsoft.VisualBasic.FileIO.UICancelOption.DoNothing);
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    Vigil.Gui.VigilMessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                        }
                    }
                    else
                    {
                        // Copy source to destination for non CD-R options

                        if (filenameDest != null && filenameDest.Length > 0 && !string.IsNullOrEmpty(filenameDest[0]))
                        {
                            int iFiles = filenameDest.Length;

                            for (int j = 0; j < filenameDest.Length; j++)
                            {
                                if (string.IsNullOrEmpty(filenameDest[j]))
                                {
                                    iFiles = j;
                                    break;
                                }
                            }

                            var arrFilenames = filenameDest.Take(iFiles).ToArray();
                            foreach (string destinationPath in arrFilenames)
                            {
                                if (!string.IsNullOrEmpty(destinationPath))
                                {
                                    try
                                    {
                                        // Create copy of the DVPlayer.exe if exists
                                        if (File.Exists(Utils.GetDVPlayerPath()))
                                        {
                                            string destinationDir = Path.GetDirectoryName(destinationPath);
                                            Microsoft.VisualBasic.FileIO.FileSystem.CopyFile(Utils.GetDVPlayerPath(), Path.Combine(destinationDir, Path.GetFileName(Utils.GetDVPlayerPath())),
                                                Microsoft.VisualBasic.FileIO.UIOption.AllDialogs, Microsoft.VisualBasic.FileIO.UICancelOption.DoNothing);
                                        }

                                        // Copy file

                                        // check if there's still a file to be copied
                                        if (File.Exists(filenameSource))
                                        {
                                            // The comparison ignores case, as Windows paths do, so
                                            // "D:\\Exp\\a.jpg" and "d:\\exp\\A.JPG" count as the
                                            // same file. The user is told, and that target is
                                            // skipped.
                                            if (string.Equals(filenameSource, destinationPath, StringComparison.OrdinalIgnoreCase))
                                            {
                                                Vigil.Gui.VigilMessageBox.Show(Languages.GetLanString("IDS_SOURCE_DESTINATION_FILE_NAMES_SAME"), Languages.GetLanString("IDS_COPYING_ACTION_INTERRUPTED"),
                                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            }
                                            else
                                            {
                                                Microsoft.VisualBasic.FileIO.FileSystem.CopyFile(filenameSource, destinationPath,
                                                    Microsoft.VisualBasic.FileIO.UIOption.AllDialogs, Microsoft.VisualBasic.FileIO.UICancelOption.DoNothing);
                                            }
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        Vigil.Gui.VigilMessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                            }
                        }
                    }

                    // Marks that a source was processed. Later sources then reuse the earlier
                    // destinations when names are kept, and the finally block knows to refresh.
                    bDoFirst = true;
                } // end of filenameSourceCol loop

                // All CD/DVD entries from every source go to one burn call.
                if (bSelectedDest)
                    CopyFilesCD(colAllDests); // mark file for CD burning
            }
            finally
            {
                // Refresh the browser when we exited with success if anything was completed or more than one file was processed		
                if (bDoFirst || filenameSourceCol?.Count > 1)
                    if (tvwBrowser.SelectedNode != null)
                        RefreshBrowser(tvwBrowser.SelectedNode.Name);
                menuFile.Enabled = true;
            }
        }

        /// <summary>
        /// Hands the collected CD/DVD entries to the burner when a recorder can be used. Otherwise
        /// it shows a warning, and the entries are not burned.
        /// </summary>
        private void CopyFilesCD(List<CDestination> colDests)
        {
            CCD_DVDBurner CD_Burner = new CCD_DVDBurner();
            if (CD_Burner.RecordersAreAvailable)
            {
                // calls Burn which transitions to FrmBurn components
                CD_Burner.Burn(colDests);
            }
            else
            {
                string sRecorderNotAvailable = Languages.GetLanString("IDS_RECORDER_IS_IN_UNUSABLE_STATE");
                Vigil.Gui.VigilMessageBox.Show(sRecorderNotAvailable, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Lazy loading: when the first child is the placeholder, the children are cleared and
        /// loaded from disk. Later expansions reuse the loaded children until FindDestinations
        /// rebuilds the tree. Any node with children switches to the open-folder icon.
        /// </summary>
        private void tvwBrowser_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            if (e.Node.Nodes.Count > 0)
            {
                if (e.Node.Nodes[0].Text == "Loading...")
                {
                    e.Node.Nodes.Clear();
                    AddChildrenNodes(e.Node);
                }
                e.Node.ImageKey = "openfolder";
                e.Node.SelectedImageKey = "openfolder";
            }
        }

        /// <summary>
        /// Every collapse sets "folder", so a network or CD destination node shows the folder icon
        /// after its first collapse.
        /// </summary>
        private void tvwBrowser_BeforeCollapse(object sender, TreeViewCancelEventArgs e)
        {
            e.Node.ImageKey = "folder";
            e.Node.SelectedImageKey = "folder";
        }

        private void selectAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in lvwThumbs.Items)
            {
                item.Selected = true;
            }
        }

        private void findToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FindItem(false);
        }

        private void findNextToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FindItem(true);
        }

        /// <summary>
        /// A new search asks for a pattern with frmFind and stops if it is cancelled or blank. Find
        /// Next reuses the stored pattern and starts at the node after the last match. Each search
        /// walks from its start node to the end of the tree and, if nothing matches, tries again
        /// from Root. Only nodes already in the tree are searched, so unexpanded folders contribute
        /// just their placeholder child.
        /// </summary>
        private void FindItem(bool bNext)
        {
            string sPattern = "";

            if (!bNext)
            {
                using (frmFind f = new frmFind())
                {
                    f.ShowDialog();
                    if (f.DialogResult == DialogResult.OK)
                    {
                        if (!string.IsNullOrEmpty(f.FileName.Trim()))
                        {
                            sPattern = f.FileName;
                        }
                        else
                            return;
                    }
                    else
                        return;
                }
            }
            else
            {
                if (!string.IsNullOrEmpty(m_sLastPattern))
                {
                    sPattern = m_sLastPattern;
                }
                else
                {
                    return;
                }
            }

            TreeNode oNod = null;
            // A new search starts at the selected node itself, so a selected node that matches is
            // found again. With nothing selected, it starts at Root.
            if (!bNext)
            {
                if (tvwBrowser.SelectedNode == null)
                {
                    if (tvwBrowser.Nodes.Count > 0)
                        oNod = tvwBrowser.Nodes[0];
                }
                else
                {
                    oNod = tvwBrowser.SelectedNode;
                }
            }
            else
            {
                // When the last match was the final node, GetNextNodeWalk gives null. The first
                // pass then finds nothing, and the search starts over from Root, so repeated F3
                // presses cycle through the matches.
                if (m_oLastNode != null)
                {
                    oNod = GetNextNodeWalk(m_oLastNode);
                }
            }
            // Start at Selected
            if (!SearchFromSelectedNode(oNod, sPattern))
            {
                // Start at Root
                if (SearchFromRootNode(sPattern))
                {
                    return;
                }
            }
            else
            {
                return;
            }

            // Not Found
            m_sLastPattern = "";
            m_oLastNode = null;
            mnuFindNext.Enabled = false;
            Vigil.Gui.VigilMessageBox.Show(Languages.GetLanString("IDS_ERROR") + ": " + sPattern, Languages.GetLanString("IDS_ERROR"),
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Looks for the pattern anywhere in the node Text, ignoring case. The first hit is
        /// selected and stored for Find Next. Because the selection is set in code, the list is not
        /// reloaded unless the tree has focus.
        /// </summary>
        private bool SearchFromSelectedNode(TreeNode oNod, string sPattern)
        {
            for (; oNod != null; oNod = GetNextNodeWalk(oNod))
            {
                if (oNod.Text.IndexOf(sPattern, StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    tvwBrowser.SelectedNode = oNod;
                    m_oLastNode = oNod;
                    m_sLastPattern = sPattern;
                    mnuFindNext.Enabled = true;
                    return true;
                }
            }
            return false;
        }

        private bool SearchFromRootNode(string sPattern)
        {
            if (tvwBrowser.Nodes.Count > 0)
            {
                return SearchFromSelectedNode(tvwBrowser.Nodes[0], sPattern);
            }
            return false;
        }

        /// <summary>
        /// Returns the next node in pre-order: the first child, else the next sibling, else the
        /// next sibling of the nearest ancestor that has one. For example, from the last file under
        /// the first destination it moves to the second destination. Collapsed nodes whose children
        /// are loaded are still entered, because the walk uses Nodes and not what is visible.
        /// </summary>
        private TreeNode GetNextNodeWalk(TreeNode oNod)
        {
            // First try children - if we have, return the first one
            if (oNod.Nodes.Count > 0)
            {
                return oNod.Nodes[0];
            }

            // Then try siblings - if we have, return the first one
            if (oNod.NextNode != null)
            {
                return oNod.NextNode;
            }

            // Then go up the chain of parents, and from each parent try the sibling - first we try parent.NextNode, then parent.Parent.NextNode, and so on
            for (TreeNode oParent = oNod.Parent; oParent != null; oParent = oParent.Parent)
            {
                if (oParent.NextNode != null)
                {
                    return oParent.NextNode;
                }
            }

            // No next node after the selected one. Returning NULL.
            return null;
        }

        /// <summary>
        /// A right-click selects the clicked node first, so the context menu and RefreshMenu act on
        /// that node. The Open item is shown only for file nodes. RefreshMenu runs for every mouse
        /// button.
        /// </summary>
        private void tvwBrowser_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                tvwBrowser.SelectedNode = e.Node;
                if (Directory.Exists((string)e.Node.Tag))
                {
                    contextOpenExternal.Visible = false;
                }
                else if (File.Exists((string)e.Node.Tag))
                {
                    contextOpenExternal.Visible = true;
                }
            }

            RefreshMenu();
        }

        /// <summary>
        /// Enter opens a single selected file, or lists a single selected folder's contents without
        /// moving the tree. Delete runs the shared delete. Any other key goes to GlobalKeyDown,
        /// where Escape closes the form.
        /// </summary>
        private void lvwThumbs_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Enter:
                    ListView.SelectedListViewItemCollection items = lvwThumbs.SelectedItems;
                    if (items.Count == 1)
                    {
                        ListViewItem item = items[0];
                        string path = item.Tag.ToString();
                        if (File.Exists(path))
                        {
                            LaunchFile(path);
                        }
                        else if (Directory.Exists(path))
                        {
                            UpdateThumbListViewInParentNode(path);
                        }
                    }
                    break;
                case Keys.Delete:
                    Delete();
                    break;
                default:
                    GlobalKeyDown(e);
                    break;
            }
        }

        /// <summary>
        /// Enter toggles a folder node and ignores file nodes. Delete and other keys act as they do
        /// in the list.
        /// </summary>
        private void tvwBrowser_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Enter:
                    TreeNode node = tvwBrowser.SelectedNode;
                    if (node != null)
                    {
                        if (Directory.Exists((string)node.Tag))
                        {
                            if (node.IsExpanded)
                            {
                                node.Collapse();
                            }
                            else
                            {
                                node.Expand();
                            }
                        }
                    }
                    break;
                case Keys.Delete:
                    Delete();
                    break;
                default:
                    GlobalKeyDown(e);
                    break;
            }
        }

        private void GlobalKeyDown(KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    Close();
                    break;
            }
        }

        /// <summary>
        /// The cursor is converted into each control's coordinates to find out whether the click
        /// hit a tree node or a list item. The menu is cancelled over empty space, or when the
        /// selected tree node is Root, which relies on tvwBrowser_NodeMouseClick having already
        /// selected the clicked node. Copy and Delete copy their File menu twins. Open needs
        /// external apps and an existing file: the selected node, or the first selected list item.
        /// </summary>
        private void contextMenuStripRightClick_Opening(object sender, CancelEventArgs e)
        {
            Point pointTreeView = tvwBrowser.PointToClient(System.Windows.Forms.Cursor.Position);
            Point pointListView = lvwThumbs.PointToClient(System.Windows.Forms.Cursor.Position);

            bool isTreeViewRightClick = (tvwBrowser.GetNodeAt(pointTreeView) != null);
            bool isListViewRightClick = (lvwThumbs.HitTest(pointListView).Item != null);

            if (!(isTreeViewRightClick || isListViewRightClick)
                || (isTreeViewRightClick && tvwBrowser.SelectedNode?.Parent == null)
                )
            {
                e.Cancel = true;
                return;
            }

            contextCopy.Available = mnuCopy.Available;
            contextDelete.Available = mnuDelete.Available;
            if (isTreeViewRightClick)
            {
                contextOpenExternal.Available = m_bAllowExternalApps && File.Exists(tvwBrowser.SelectedNode?.Name);
            }
            else if (lvwThumbs.SelectedItems.Count > 0)
            {
                contextOpenExternal.Available = m_bAllowExternalApps && File.Exists(lvwThumbs.SelectedItems[0].Name);
            }
        }

        private void contextCopy_Click(object sender, EventArgs e)
        {
            CopyFiles();
        }

        private void contextDelete_Click(object sender, EventArgs e)
        {
            Delete();
        }

        /// <summary>
        /// SourceControl tells which control opened the menu. The tree opens its selected node, and
        /// the list opens its first selected item.
        /// </summary>
        private void contextOpenExternal_Click(object sender, EventArgs e)
        {
            Control control = contextMenu.SourceControl;
            if (control != null)
            {
                if (control == tvwBrowser)
                {
                    LaunchFile(tvwBrowser.SelectedNode?.Name ?? "");
                }
                if (control == lvwThumbs && lvwThumbs.SelectedItems.Count > 0)
                {
                    LaunchFile(lvwThumbs.SelectedItems[0]?.Name ?? "");
                }
            }
        }

        /// <summary>
        /// Asks for confirmation first. If a folder node is selected and the list is empty, that
        /// folder itself is deleted, except for Root and destination nodes, which are the direct
        /// children of Root. Otherwise each selected list item is handled: files are deleted
        /// directly, and folder items go to DeleteFolder when their tree node is loaded and is not
        /// a destination node. The refresh afterwards opens the parent of the selected tree node.
        /// </summary>
        private void Delete()
        {
            // Delete is disabled
            if (!m_bAllowFileDelete)
                return;

            TreeNode nodeToRefresh = null;
            bool wasDeleted = false;
            bool successDeleteFolder = true;
            DialogResult res = Vigil.Gui.VigilMessageBox.Show(Languages.GetLanString("IDS_DELETE_MULTIPLE_FILES_CONFIRM"), Languages.GetLanString("IDS_CONFIRM"),
                    MessageBoxButtons.YesNo, MessageBoxIcon.None);
            if (res == DialogResult.Yes)
            {
                var sel = tvwBrowser.SelectedNode;
                if (sel != null && Directory.Exists(sel.Name) && lvwThumbs.Items.Count == 0)
                {
                    // Parent null means Root, and Parent equal to Nodes[0] means a destination
                    // node. Neither may be deleted.
                    if (sel.Parent != null && sel.Parent != tvwBrowser.Nodes[0])
                    {
                        successDeleteFolder = DeleteFolder(sel.Name);
                        nodeToRefresh = successDeleteFolder ? sel.Parent : null;
                    }
                    else
                    {
                        successDeleteFolder = false;
                        Vigil.Gui.VigilMessageBox.Show(Languages.GetLanString("IDS_CANT_DELETE_ROOT_FOLDERS"), Languages.GetLanString("IDS_DELETE_FOLDER_CAPTION"),
                           MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else
                {
                    for (int i = 0; i < lvwThumbs.SelectedItems.Count; i++)
                    {
                        ListViewItem item = lvwThumbs.SelectedItems[i];
                        if (File.Exists(item.Name))
                        {
                            try
                            {
                                File.Delete(item.Name);
                                wasDeleted = true;
                                nodeToRefresh = sel?.Parent;
                            }
                            catch
                            {
                                Vigil.Gui.VigilMessageBox.Show(Languages.GetLanString("IDS_DELETEFAILED"), Languages.GetLanString("IDS_DELETEFILECAPTION"),
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }
                        else
                        {
                            // An item that is not an existing file is treated as a folder and
                            // looked up in the tree. It is found only if its node is already
                            // loaded, and an item whose node is not found is left alone.
                            TreeNode node = FindNodeByPath(tvwBrowser.Nodes, item.Name);
                            if (node != null)
                            {
                                try
                                {
                                    if (node.Parent != null && node.Parent != tvwBrowser.Nodes[0])
                                    {
                                        successDeleteFolder = DeleteFolder(node.Name);
                                        wasDeleted = true;
                                    }
                                    else
                                    {
                                        Vigil.Gui.VigilMessageBox.Show(Languages.GetLanString("IDS_CANT_DELETE_ROOT_FOLDERS"), Languages.GetLanString("IDS_DELETE_FOLDER_CAPTION"),
                                           MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    }
                                }
                                catch
                                {
                                    Vigil.Gui.VigilMessageBox.Show(Languages.GetLanString("IDS_DELETEFAILED"), Languages.GetLanString("IDS_DELETEFILECAPTION"),
                                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                }
                            }
                        }
                    }
                }
            }
            // successDeleteFolder starts true, so a confirmed delete also refreshes unless the
            // folder branch failed. In every case there must be a node to refresh.
            if (wasDeleted
                || (res == DialogResult.Yes && successDeleteFolder)
                )
            {
                if (nodeToRefresh != null)
                    RefreshBrowser(nodeToRefresh.Name);
            }
        }

        /// <summary>
        /// Deletes thumbs.db first, because Directory.Delete without the recursive flag fails on a
        /// folder that is not empty. The folder is then deleted only when Utils.HasMedia reports no
        /// content. Otherwise the user is told that only empty folders can be deleted, and the
        /// method returns false. A folder that does not exist returns true.
        /// </summary>
        private bool DeleteFolder(string folderPath)
        {
            if (Directory.Exists(folderPath))
            {
                string thumbsPath = Path.Combine(folderPath, "thumbs.db");
                if (File.Exists(thumbsPath))
                {
                    try
                    {
                        File.Delete(thumbsPath);
                    }
                    catch
                    {
                        Vigil.Gui.VigilMessageBox.Show(Languages.GetLanString("IDS_DELETEFAILED"), Languages.GetLanString("IDS_DELETEFILECAPTION"),
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                if (!Utils.HasMedia(folderPath))
                {
                    try
                    {
                        Directory.Delete(folderPath);
                    }
                    catch
                    {
                        Vigil.Gui.VigilMessageBox.Show(Languages.GetLanString("IDS_DELETEFAILED"), Languages.GetLanString("IDS_DELETEFILECAPTION"),
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                }
                else
                {
                    Vigil.Gui.VigilMessageBox.Show(Languages.GetLanString("IDS_ONLY_DELETE_EMPTY_FOLDERS"), Languages.GetLanString("IDS_DELETE_FOLDER_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }

            }
            return true;
        }

        /// <summary>
        /// Escape closes the form, as GlobalKeyDown does for the two child controls.
        /// </summary>
        private void frmDestinationBrowser_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    Close();
                    break;
            }
        }

        /// <summary>
        /// Clicking empty tree space clears the selection. SelectedDestination then returns null,
        /// and FileDropDownItemsVisibility falls back to the list selection the next time it runs.
        /// </summary>
        private void tvwBrowser_MouseUp(object sender, MouseEventArgs e)
        {
            // Get the node at the mouse coordinates
            TreeViewHitTestInfo hitTest = tvwBrowser.HitTest(e.Location);
            if (hitTest.Node == null)
            {
                // Clear selection if empty space is clicked
                tvwBrowser.SelectedNode = null;
                tvwBrowser.Focus();
            }
        }

        /// <summary>
        /// Ignored unless the list has focus, so selections made in code, such as the first item
        /// chosen in UpdateListViewItemsAfterSelect, do not move the tree. With several items
        /// selected, the tree follows the item at the last entry of SelectedIndices.
        /// </summary>
        private void lvwThumbs_SelectedIndexChanged(object sender, EventArgs e)
        {
            // editing label will cause a selection change too
            if (!lvwThumbs.Focused)
                return;

            // select one or the last selected item in the list
            if (lvwThumbs.SelectedIndices.Count == 1)
            {
                UpdateSelectedNodeInTreeView(lvwThumbs.Items[lvwThumbs.SelectedIndices[0]]);
            }
            else if (lvwThumbs.SelectedIndices.Count > 1)
            {
                UpdateSelectedNodeInTreeView(lvwThumbs.Items[lvwThumbs.SelectedIndices[lvwThumbs.SelectedIndices.Count - 1]]);
            }

        }

        /// <summary>
        /// Moves the tree selection only when the item's node is already loaded. The tree lacks
        /// focus at this point, so fileTV_AfterSelect leaves the list and its multi-selection
        /// alone.
        /// </summary>
        private void UpdateSelectedNodeInTreeView(ListViewItem item)
        {
            // Find the corresponding node in the tree view
            TreeNode node = FindNodeByPath(tvwBrowser.Nodes, item.Name);
            if (node != null)
            {
                // Set the selected node in the tree view
                tvwBrowser.SelectedNode = node;
            }
        }

        /// <summary>
        /// Depth-first search in pre-order by node Name. Trailing separators are trimmed from both
        /// sides, so "D:\\Exp\\" matches a node named "D:\\Exp". The comparison is case-sensitive,
        /// so "d:\\exp" would not match. Only nodes that are already loaded can be found.
        /// </summary>
        private TreeNode FindNodeByPath(TreeNodeCollection nodes, string path)
        {
            foreach (TreeNode node in nodes)
            {

                string nodePath = node.Name?.TrimEnd('\\', '/');
                string inPath = path.TrimEnd('\\', '/');
                if (nodePath != null && nodePath.Equals(inPath))
                    return node;

                TreeNode foundNode = FindNodeByPath(node.Nodes, path);
                if (foundNode != null)
                    return foundNode;
            }
            return null;
        }
        /// <summary>
        /// A right-click on an item shows the Open item for files and hides it for folders. The
        /// Opening handler then sets its availability from the first selected item.
        /// </summary>
        private void lvwThumbs_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                ListViewItem item = lvwThumbs.GetItemAt(e.X, e.Y);
                if (item != null)
                {
                    if (File.Exists((string)item.Tag))
                    {
                        contextOpenExternal.Visible = true;
                    }
                    else if (Directory.Exists((string)item.Tag))
                    {
                        contextOpenExternal.Visible = false;
                    }
                }
            }
        }
    }
}
