/*
 * Shows two checkbox trees on tabs, one for local destinations and one for destinations on a
 * remote server, and reports which folders the user ticked. The local tree is built from drive
 * entries by LoadLocalDestinations, and subfolders are read from disk only when a node is
 * expanded. The remote tree is loaded the first time its tab is selected, and each expansion sends
 * a further request to the server. Whenever a folder is listed or created under a known
 * destination, a clone of the parent's CDestination with the child's path is appended to
 * ColLocalDests or ColRemoteDests, so ColLocalDests must be assigned before LoadLocalDestinations
 * runs. Both AfterCheck handlers share one flag, so ticking in one tree clears every tick in the
 * other, and SetPrevDests can only restore ticks once the local tree has been loaded.
 */
#nullable disable
#pragma warning disable CA1416
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Windows.Forms;
using ATLPARSERLib;
using ATLREQUESTLib;
using Vigil.Gui;
using Vigil.Gui.Controls;
using Vigil.Localization;
using Vigil.Utils.Extensions.String;
using VIGILClient.VIGILCom.Common;

namespace TelreRex
{
    public partial class SelectDestTabUI : UserControl
    {
        /// <summary>
        /// Compared with Utils.GetDriveType in tvwLocal_AfterLabelEdit; on a match the new folder
        /// is only validated and recorded, never created on disk.
        /// </summary>
        private const int DRIVE_CDROM = 5;

        /// <summary>
        /// Raised after every tab change, and after the lazy remote load when the remote tab is the
        /// one selected.
        /// </summary>
        public event EventHandler SelectedIndexChangedhandler;
        /// <summary>
        /// Also raised when a node is ticked or unticked, because tvwLocal_AfterCheck sets
        /// SelectedNode to that node.
        /// </summary>
        public event EventHandler LocalDestination_AfterSelect;
        public event EventHandler RemoteDestination_AfterSelect;
        /// <summary>
        /// Shared by both trees; the keys "root" and "folder" used on nodes below must match the
        /// keys added in the constructor.
        /// </summary>
        private ImageList imageList;
        /// <summary>
        /// Counts only top-level drive nodes, not loaded subfolders.
        /// </summary>
        public int LocalDestinationsCount { get => tvwLocal.Nodes.Count; }
        /// <summary>
        /// When true, LoadLocalDestinations leaves the default drive unticked, SetPrevDests returns
        /// at once, and ticking a node unticks every other node in the same tree.
        /// </summary>
        public bool SingleDestinationSelect { get; set; } = false;
        /// <summary>
        /// Used together with RemoteServerPort and RemoteServerEncryptData for every request made
        /// to the remote server.
        /// </summary>
        public string RemoteServerIP { get; set; }
        public int RemoteServerPort { get; set; }
        public bool RemoteServerEncryptData { get; set; }
        /// <summary>
        /// Grows as remote folders are listed or named by the user; entries are matched by exact,
        /// case-sensitive path.
        /// </summary>
        public List<CDestination> ColRemoteDests { set; get; }
        /// <summary>
        /// Local entries are matched by path ignoring case; PopulateTreeView and AddSubDestination
        /// append to it.
        /// </summary>
        public List<CDestination> ColLocalDests { set; get; }
        /// <summary>
        /// Becomes true only after an "OK" reply, so until then every switch to the remote tab
        /// tries the load again.
        /// </summary>
        public bool RemoteDestinationsLoaded { set; get; } = false;
        public bool LocalDestinationsVisible 
        {
            // Index 0 is the local tab; assigning false changes nothing.
            get => tabDest.SelectedIndex == 0;
            set { if (value) tabDest.SelectedIndex = 0; }
        }
        public bool RemoteDestinationsVisible 
        {
            // Index 1 is the remote tab only while that page is present, see
            // SetRemoteTagPageVisible.
            get => tabDest.SelectedIndex == 1;
            set { if (value) tabDest.SelectedIndex = 1; }
        }
        /// <summary>
        /// One flag for both trees, so the AfterCheck events raised by programmatic unticking in
        /// either tree return at once instead of re-entering.
        /// </summary>
        private bool suppressAfterCheckEvents = false;


        public SelectDestTabUI()
        {
            InitializeComponent();
            // Runs after InitializeComponent so the localized captions replace the designer's
            // text.
            LoadResources();
            imageList = new ImageList
            {
                ImageSize = new Size(16, 16)
            };
            imageList.Images.Add("root", Properties.Resources.drive_16);
            imageList.Images.Add("folder", Properties.Resources.folder_16);
            tvwLocal.ImageList = imageList;
            tvwRemote.ImageList = imageList;
            // Wired here and not in the designer; both trees rely on it to replace the
            // "Loading..." placeholder with real children.
            tvwLocal.BeforeExpand += tvwLocal_BeforeExpand;
            tvwRemote.BeforeExpand += tvwRemote_BeforeExpand;
        }
        #region PublicMethod
        /// <summary>
        /// Turns off or on displaying the remote server tabpage
        /// </summary>
        /// <param name="visible"></param>
        public void SetRemoteTagPageVisible(bool visible)
        {
            // The contains checks make repeated calls harmless; a re-added page goes to the end,
            // which is index 1 with only two pages.
            if (visible && !tabDest.TabPages.Contains(tabRemote)) tabDest.TabPages.Add(tabRemote);
            if (!visible && tabDest.TabPages.Contains(tabRemote)) tabDest.TabPages.Remove(tabRemote);
        }

        /// <summary>
        /// Restores the previously selected destinations
        /// </summary>
        /// <param name="prevDests"></param>
        public void SetPrevDests(List<CDestination> prevDests)
        {
            // prevDests is the caller's list and is modified in place.
            if (SingleDestinationSelect || prevDests == null) return;
            // If default drive don't have RememberSelectionState we should remove it. (For now only by default drive could have it, may be in future for others also)
            // e.g We have unchecked the default drive, in this case the previous destination must not have this drive , For RememberSelectionState = true , this drive will be default drive							
            for (int i = prevDests.Count - 1; i >= 0; i--)
            {
                if (!prevDests[i].RememberSelectionState || prevDests[i].DestType == DestinationType.eExportSilentSendDrive)
                {
                    prevDests.RemoveAt(i);
                }
            }
            // Ticks every remembered path that still exists in the tree before the default drives
            // are handled.
            ExpandTreeAndRestorePrevDests(prevDests);
            foreach (TreeNode node in tvwLocal.Nodes)
            {
                // Root nodes carry the drive path in Tag, matched here against ColLocalDests
                // ignoring case.
                var dest = ColLocalDests.FirstOrDefault(d => string.Equals(d.Path, (string)node.Tag, StringComparison.OrdinalIgnoreCase));
                if (dest?.DestType == DestinationType.eExportDefaultDrive)
                {
                    // Example: if prevDests keeps only "D:\Data\", a default drive "C:\" with
                    // RememberSelectionState ends up unticked; if prevDests is empty after
                    // filtering, the drive is ticked as usual. The comparison at 236 is
                    // case-sensitive.
                    if (dest.RememberSelectionState && prevDests.Count > 0)
                    {
                        node.Checked = prevDests.Any(d => d.Path == dest.Path);
                    }
                    else
                    {
                        node.Checked = true;
                    }
                }
            }
            // Ticking selects the node through AfterCheck, so the selection is cleared once
            // restoring is done.
            tvwLocal.SelectedNode = null;
        }

        /// <summary>
        /// Expands the destination tree to the folder and marks it as checked
        /// </summary>
        /// <param name="prevDests"></param>
        private void ExpandTreeAndRestorePrevDests(List<CDestination> prevDests)
        {
            if (prevDests is null || prevDests.Count == 0) return;

            foreach (var dest in prevDests)
            {
                string nextPath = "";
                TreeNode node = null;
                // Example: "C:\Data\Out\" splits into "C:", "Data", "Out" and a trailing empty
                // part, which is skipped, so the probes are "C:\", "C:\Data\" and "C:\Data\Out\",
                // each matching the trailing-separator node names.
                var arrPaths = dest.Path.Split('\\');
                for (int nIndx = 0; nIndx < arrPaths.Length; nIndx++)
                {
                    string part = arrPaths[nIndx];
                    if (!string.IsNullOrEmpty(part))
                    {
                        nextPath += part + "\\";
                        node = FindDestinationNodeByPath(nextPath);
                        if (node is null) break;
                        // Expanding fires BeforeExpand, which loads the children that the next
                        // probe needs to find.
                        node.Expand();
                    }
                }
                // A path with any missing segment leaves node null, so nothing is ticked for it.
                if (node is null) continue;
                node.Checked = true;
            }
        }

        private void tabDest_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 1 is the remote page; the server is contacted only until a load succeeds.
            if (tabDest.SelectedIndex == 1) // Remote destinations tabpage selected
            {
                //Remote destination tab selected
                if (!RemoteDestinationsLoaded)
                {
                    //Load Remote Destinations
                    LoadRemoteDestinations();
                }
            }
            SelectedIndexChangedhandler?.Invoke(this, e);
        }

        /// <summary>
        /// Load resources for the language in use
        /// </summary>
        private void LoadResources()
        {
            tabLocal.Text = Languages.GetLanString("IDS_LOCAL_DESTINATIONS");
            tabRemote.Text = Languages.GetLanString("IDS_REMOTE_DESTINATIONS");
        }

        /// <summary>
        /// Adds the local destinations to the list
        /// </summary>
        /// <param name="colDests"></param>
        public void LoadLocalDestinations(List<CDestination> colDests)
        {
            // Only the tree is cleared; ColLocalDests keeps what earlier loads appended.
            tvwLocal.Nodes.Clear();
            var destsCopy = new List<CDestination>();
            foreach (var dest in colDests)
            {
                // The root nodes are built from these clones, while subfolder entries are still
                // appended to ColLocalDests.
                destsCopy.Add(dest.Clone());
            }

            foreach (var dest in destsCopy)
            {
                // Only drive entries become root nodes; entries of other types get no node.
                if (dest.DestType == DestinationType.eExportDrive || dest.DestType == DestinationType.eExportDefaultDrive)
                {
                    // Name and Tag both hold the path, so FindDestinationNodeByPath can find the
                    // node with Nodes.Find.
                    var node = new TreeNode()
                    {
                        Name = dest.Path,
                        Text = dest.Name,
                        Tag = dest.Path,
                        SelectedImageKey = "root",
                        ImageKey = "root",
                        Checked = !SingleDestinationSelect && dest.DestType == DestinationType.eExportDefaultDrive
                    };
                    tvwLocal.Nodes.Add(node);
                    // Fills the first level at once, so each drive shows its folders, each of
                    // which gets a placeholder child.
                    PopulateTreeView(node, ColLocalDests);
                    node.Expand();
                }
            }
            tvwLocal.SelectedNode = null;
        }

        private void tvwLocal_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            var node = e.Node;
            // The placeholder is recognized by its text and a null Tag; real folder nodes always
            // carry a path in Tag, so a folder literally named "Loading..." is not mistaken for
            // one.
            if (node.Nodes[0].Text == "Loading..." && node.Nodes[0].Tag == null)
            {
                node.Nodes.Clear();
                PopulateTreeView(node, ColLocalDests);
            }
        }

        private void AddDummyNode(TreeNode node)
        {
            // The placeholder gives a node an expand glyph, so BeforeExpand fires and loads the
            // real children on demand.
            node.Nodes.Add(new TreeNode("Loading..."));
        }

        /// <summary>
        /// Populates the nodes in the destination tree view
        /// </summary>
        /// <param name="node">Destination node</param>
        /// <param name="dests">List of selected destinations</param>
        private void PopulateTreeView(TreeNode node, List<CDestination> dests)
        {
            if (node != null)
            {
                var nodePath = node.Tag.ToString();
                // A path that is not an existing directory gets no children.
                if (Directory.Exists(nodePath))
                {
                    string[] dirs;
                    try
                    {
                        dirs = Directory.GetDirectories(nodePath);
                    }
                    catch (UnauthorizedAccessException)
                    {
                        // A folder that cannot be listed is left without children.
                        return;
                    }
                    foreach (var childDirPath in dirs)
                    {
                        // Hidden system folders are skipped so they can never be picked as
                        // destinations.
                        if (Path.GetFileName(childDirPath).Equals("System Volume Information", StringComparison.OrdinalIgnoreCase) ||  //Avoid System Volume Information Folders
                            Utils.IsRecycleBin(childDirPath)) //Avoid Recycle Bin folders and also SID RecycleBin
                        {
                            continue;
                        }
                        // Name and Tag end with a separator, matching the prefixes that
                        // ExpandTreeAndRestorePrevDests builds.
                        var childNode = new TreeNode()
                        {
                            Name = childDirPath.AppendDirectorySeparator(),
                            Text = Path.GetFileName(childDirPath),
                            Tag = childDirPath.AppendDirectorySeparator(),
                            SelectedImageKey = "folder",
                            ImageKey = "folder"
                        };
                        node.Nodes.Add(childNode);
                        // Example: with "C:\" in dests and a child folder "C:\Data", a clone of
                        // the "C:\" entry with Path "C:\Data\" is added, unless an entry with that
                        // path already exists ignoring case.
                        CDestination parent = dests.FirstOrDefault(item => item.Path.ToLower().Equals(childNode.Parent.Tag.ToString().ToLower()));
                        if (parent != null)
                        {                            
                            var newTest = parent.Clone();
                            newTest.Path = childDirPath.AppendDirectorySeparator();
                            var isExist = dests.Any(item => string.Equals(item.Path, newTest.Path, StringComparison.OrdinalIgnoreCase));
                            if (!isExist)
                            {
                                dests.Add(newTest);
                            }
                        }
                        AddDummyNode(childNode);
                    }
                }
            }
        }


        /// <summary>
        /// Adds the local destination path to the dest list
        /// </summary>
        /// <param name="nod"></param>
        private void AddSubDestination(TreeNode nod)
        {
            // Adds nothing when the path is already listed or when the parent node's path has no
            // entry; recycle bin paths are never added.
            CDestination dest = ColLocalDests.FirstOrDefault(item => item.Path.ToLower().Equals(nod.Tag.ToString().ToLower()));
            if (dest == null)
            {
                CDestination parent = ColLocalDests.FirstOrDefault(item => item.Path.ToLower().Equals(nod.Parent.Tag.ToString().ToLower()));
                if (parent != null)
                {
                    CDestination newDest = parent.Clone();
                    newDest.Path = nod.Tag.ToString();
                    if (!Utils.IsRecycleBin(newDest.Path)) ColLocalDests.Add(newDest);
                }
            }
        }

        /// <summary>
        /// Searches the Tree NODES for a path that matches the given path 
        /// </summary>
        /// <param name="sPath"></param>
        /// <returns></returns>
        public TreeNode FindDestinationNodeByPath(string sPath, bool bRemote = false)
        {
            if (bRemote)
            {
                // Local nodes are named by full path, while remote subfolder nodes are named by
                // their last path segment only, so remote lookups below the root level match on
                // folder names.
                return tvwRemote.Nodes.Find(sPath, true)?.FirstOrDefault();
            }
            else
            {
                return tvwLocal.Nodes.Find(sPath, true)?.FirstOrDefault();
            }
        }
        #endregion

        #region RemoteDestination
        /// <summary>
        /// Communicates with the remote server and gets a list of remote destinations
        /// </summary>
        public void LoadRemoteDestinations()
        {
            //Send command to the remote server
            CRequest req = new CRequest
            {
                EncryptData = this.RemoteServerEncryptData,
                ServerCommand = eCommand.eExportCommand
            };
            req.AddParam("Operation", "GetExportDestinations"); //NOI18N
            // Passes blockUI and showErrors as true; a null reply, or any Result other than "OK",
            // leaves the tree as it was.
            Parser pRes = Utils.SendRemoteServerRequest(this.RemoteServerIP, this.RemoteServerPort, req, blockUI: true, showErrors: true);

            if (pRes != null && pRes.Field("Result", "").Equals("OK"))
            {
                // Each row of the reply describes one destination.
                while (!pRes.IsEOF())
                {
                    CDestination pDest = new CDestination
                    {
                        Name = pRes.Field("Name", ""),
                        DestType = (DestinationType)Vigil.Utils.NoneExceptionConvert.ToInt32WithDefault( pRes.Field("DestinationType", ""),0),
                        DriveType = (DestinationDriveType )Vigil.Utils.NoneExceptionConvert.ToInt32WithDefault( pRes.Field("DriveType", ""),0),
                        Path = pRes.Field("Path", "")
                    };

                    ColRemoteDests ??= new List<CDestination>();
                    // Recycle bin paths are kept out of both the list and the tree.
                    if (!Utils.IsRecycleBin(pDest.Path))
                    {
                        ColRemoteDests.Add(pDest);
                        // Only drive entries get a root node; other entries are kept in the list
                        // only.
                        if (pDest.DestType == DestinationType.eExportDrive || pDest.DestType == DestinationType.eExportDefaultDrive)
                        {
                            var childnode = new TreeNode()
                            {
                                Name = pDest.Path,
                                Text = pDest.Name,
                                Tag = pDest.Path,
                                SelectedImageKey = "root",
                                ImageKey = "root"
                            };
                            tvwRemote.Nodes.Add(childnode);
                            // Remote roots are not queried until the user expands them.
                            AddDummyNode(childnode);
                        }
                    }
                    pRes.MoveNext();
                }
                RemoteDestinationsLoaded = true;
            }
        }

        private void AddRemoteSubfolders(TreeNode node)
        {
            // The node's destination is found by exact, case-sensitive path and becomes the
            // template for new entries.
            CDestination pDest = ColRemoteDests.FirstOrDefault(d => d.Path.Equals(node.Tag));

            //Send command to the remote server to get the sub folders
            CRequest req = new CRequest()
            {
                EncryptData = this.RemoteServerEncryptData,
                ServerCommand = eCommand.eExportCommand
            };
            req.AddParam("Operation", "GetSubfolders"); //NOI18N
            // The server is asked for the children of this node's full path.
            req.AddParam("Path", (string)node.Tag); //NOI18N
            Parser pRes = Utils.SendRemoteServerRequest(this.RemoteServerIP, this.RemoteServerPort, req, blockUI: true, showErrors: true);

            if (pRes != null && pRes.Field("Result", "").Equals("OK"))
            {
                while (!pRes.IsEOF())
                {
                    string path = pRes.Field("Path", "");
                    // Avoid adding the recycle bin folder in the harddisk (for windows managed destination only)
                    if (!string.IsNullOrEmpty(path) && !Utils.IsRecycleBin(path))
                    {
                        // A path already in the list is not added twice, but a node for it is
                        // still created.
                        if (!ColRemoteDests.Any(dest => dest.Path.Equals(path)))
                        {
                            pDest ??= new CDestination();
                            // pDest is reassigned to each new clone, so the next clone is taken
                            // from the previous one; if the node's path had no entry, the chain
                            // starts from a new CDestination.
                            pDest = pDest.Clone();
                            pDest.Path = path;
                            ColRemoteDests.Add(pDest);
                        }
                        // Name is only the last segment, while Tag keeps the full path used by
                        // later requests and checked-path queries.
                        var childnode = new TreeNode()
                        {
                            Name = Path.GetFileName(path),
                            Text = Path.GetFileName(path),
                            Tag = path,
                            SelectedImageKey = "folder",
                            ImageKey = "folder"
                        };
                        node.Nodes.Add(childnode);
                        AddDummyNode(childnode);
                    }
                    pRes.MoveNext();
                }
                RemoteDestinationsLoaded = true;
            }
        }

        private void AddRemoteDest(TreeNode node)
        {
            // Root nodes are never added here, since they have no parent to copy.
            if (node == null || node.Parent == null) return;

            ColRemoteDests ??= new List<CDestination>();
            if (ColRemoteDests.Any(dest => dest.Path.Equals(node.Tag))) return;

            // New entries require the parent's path to be listed; otherwise nothing is recorded.
            var parentDest = ColRemoteDests.FirstOrDefault(dest => dest.Path.Equals(node.Parent.Tag));
            if (parentDest == null) return;

            var newDest = parentDest.Clone();
            newDest.Path = node.Tag.ToString();

            ColRemoteDests.Add(newDest);
        }

        public void CheckLocalTreeNode(bool bChecked)
        {
            foreach(TreeNode node in tvwLocal.Nodes)
            {
                // Only roots are set; each change raises AfterCheck, which selects the node and,
                // when something ends up ticked, clears the remote tree.
                node.Checked = bChecked;
            }
        }

        public TabPage CurrentSelectedTabPage() => tabDest.SelectedTab;

        public int CurrentSelectedTabPageIndex() => tabDest.SelectedIndex;

        /// <summary>
        /// Any index other than 0 returns the remote tree.
        /// </summary>
        public VigilTreeView CurrentSelectedTreeView() => CurrentSelectedTabPageIndex() == 0 ? tvwLocal : tvwRemote;

        /// <summary>
        /// Returns list of ticked remote destinations
        /// </summary>
        /// <returns></returns>
        public List<string> CheckedRemoteDestinations()
        {
            List<string> result = new List<string>();
            foreach (TreeNode node in tvwRemote.Nodes)
            {
                // Collects depth-first, parent before children, and only from nodes that have been
                // loaded.
                AddCheckedNodes(node, result);
            }
            return result;
        }

        /// <summary>
        /// Returns list of ticked local destinations
        /// </summary>
        /// <returns></returns>
        public List<string> CheckedLocalDestinations()
        {
            List<string> result = new List<string>();
            foreach (TreeNode node in tvwLocal.Nodes)
            {
                AddCheckedNodes(node, result);
            }
            return result;
        }

        /// <summary>
        /// Adds the given destination path to the list if it's checked
        /// </summary>
        /// <param name="node"></param>
        /// <param name="tags"></param>
        private void AddCheckedNodes(TreeNode node, List<string> tags)
        {
            if (node.Checked)
            {
                // Tag holds the full path for every real node.
                tags.Add((string)node.Tag);
            }
            foreach (TreeNode dirNode in node.Nodes)
            {
                AddCheckedNodes(dirNode, tags);
            }
        }

        #endregion

        #region LocalDestination
        /// <summary>
        /// Clears the dummy "new destination" label
        /// </summary>
        private void tvwLocal_BeforeLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            e.Node.Text = "";
        }

        /// <summary>
        /// Adds a new local destination to the list
        /// </summary>
        private void tvwLocal_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            try
            {
                // Nodes without a path are ignored; for valid names the Tag is rebuilt from the
                // parent's path below.
                if (string.IsNullOrEmpty(e.Node?.Tag?.ToString())) return;
                var ok = ValidateFolderName(e.Label, out var error);
                if (!ok)
                {
                    // cancel creation label edit
                    e.Node.Tag = null;
                    tvwLocal.Nodes.Remove(e.Node);
                    // A blank name gives an empty error, so the node is removed without a message.
                    if (!string.IsNullOrEmpty(error))
                    {
                        VigilMessageBox.Show(this.ParentForm, error,
                            this.ParentForm?.Text ?? Languages.GetLanString("IDS_ERRORCAPTON"),
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    return;
                }
                // Example: parent "C:\Data\" and label " New " give "C:\Data\New\".
                e.Node.Tag = StringUtil.AddTrailingBackslash(StringUtil.AddTrailingBackslash(e.Node.Parent.Tag.ToString()) + e.Label.Trim());
                // The first three characters, such as "C:\", identify the drive.
                switch (Utils.GetDriveType(e.Node.Tag.ToString().Substring(0, 3)))
                {
                    case DRIVE_CDROM:
                        // On such a drive the entry is rejected if its path is already listed
                        // ignoring case, or if Utils.IsFilenameValid refuses the name.
                        if (ColLocalDests.Any(item => item.Path.ToLower().Equals(e.Node.Tag.ToString().ToLower())) || !Utils.IsFilenameValid(e.Label.Trim()))
                        {
                            e.Node.Tag = null;
                            tvwLocal.Nodes.Remove(e.Node);
                        }
                        else
                        {
                            AddSubDestination(e.Node);
                        }
                        break;

                    default:
                        try
                        {
                            // On other drives the folder is created on disk before being recorded;
                            // any failure removes the node.
                            if (!Directory.Exists(e.Node.Tag.ToString()))
                            {
                                Directory.CreateDirectory(e.Node.Tag.ToString());
                            }

                            AddSubDestination(e.Node);
                        }
                        catch
                        {
                            e.Node.Tag = null;
                            tvwLocal.Nodes.Remove(e.Node);
                        }
                        break;
                }
            }
            finally
            {
                // Prevent the default “label edit” behavior
                tvwLocal.LabelEdit = false;
            }
        }

        private void tvwLocal_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (suppressAfterCheckEvents) return;           // we’re inside a programmatic change
            // Set before any programmatic change, so the AfterCheck events those changes raise
            // return at once; cleared at the end.
            suppressAfterCheckEvents = true;
            // Keeps ticks in one tree only: any tick in the local tree clears every remote tick.
            if (IsAnythingChecked(tvwLocal.Nodes))
            {
                UncheckEverything(tvwRemote.Nodes);
            }

            if (e.Node != null)
            {
                if (SingleDestinationSelect && e.Node.Checked)
                {
                    // Single-select mode clears the whole local tree, then ticks the clicked node
                    // again.
                    UncheckEverything(tvwLocal.Nodes);
                    e.Node.Checked = true;        // re-check the newly selected node
                }
                // Runs for ticking and unticking alike, so LocalDestination_AfterSelect is raised
                // after every user check change.
                tvwLocal.SelectedNode = e.Node;   // forces AfterSelect
            }
            suppressAfterCheckEvents = false;
        }

        private void tvwLocal_AfterSelect(object sender, TreeViewEventArgs e)
        {
            LocalDestination_AfterSelect?.Invoke(this, e);
        }
        #endregion

        #region RemoteDestination
        private void tvwRemote_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            var node = e.Node;
            // Same placeholder test as the local tree, but children come from the server.
            if (node.Nodes[0].Text == "Loading..." && node.Nodes[0].Tag == null)
            {
                node.Nodes.Clear();
                AddRemoteSubfolders(node);
            }
        }

        private void tvwRemote_AfterSelect(object sender, TreeViewEventArgs e)
        {
            RemoteDestination_AfterSelect?.Invoke(this, e);
        }

        private void tvwRemote_BeforeLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            e.Node.Text = "";
        }

        private void tvwRemote_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(e.Node?.Tag?.ToString())) return;
                var ok = ValidateFolderName(e.Label, out var error);
                if (!ok)
                {
                    e.Node.Tag = null;
                    tvwRemote.Nodes.Remove(e.Node);
                    if (!string.IsNullOrEmpty(error))
                    {
                        VigilMessageBox.Show(this.ParentForm, error,
                            this.ParentForm?.Text ?? Languages.GetLanString("IDS_ERRORCAPTON"),
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    return;
                }
                // Example: Tag "D:\Exports" and label "New" give "D:\Exports\New", with no
                // trailing separator added.
                e.Node.Tag = StringUtil.AddTrailingBackslash(e.Node.Tag.ToString()) + e.Label.Trim();
                // Records the new path only if the parent's path is already in ColRemoteDests.
                AddRemoteDest(e.Node);
            }
            finally
            {
                // Prevent the default “label edit” behavior
                tvwRemote.LabelEdit = false;
            }
        }

        private void tvwRemote_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (suppressAfterCheckEvents) return;           // we’re inside a programmatic change
            suppressAfterCheckEvents = true;
            // Any tick in the remote tree clears every local tick; the shared flag silences the
            // local handler meanwhile.
            if (IsAnythingChecked(tvwRemote.Nodes))
            {
                UncheckEverything(tvwLocal.Nodes);
            }

            if (e.Node != null)
            {
                if (SingleDestinationSelect && e.Node.Checked)
                {
                    // Single-select mode leaves only the clicked remote node ticked.
                    UncheckEverything(tvwRemote.Nodes);
                    e.Node.Checked = true;      // keep it checked
                }
                tvwRemote.SelectedNode = e.Node; // triggers AfterSelect once
            }
            suppressAfterCheckEvents = false;
        }
        #endregion

        //  helper: see if any node is ticked
        private static bool IsAnythingChecked(TreeNodeCollection nodes)
        {
            // Searches only loaded nodes; it stops at the first tick it finds.
            foreach (TreeNode n in nodes)
            {
                if (n.Checked) return true;
                if (IsAnythingChecked(n.Nodes)) return true;
            }
            return false;
        }

        // helper: recursively untick every node
        private static void UncheckEverything(TreeNodeCollection nodes)
        {
            foreach (TreeNode n in nodes)
            {
                // Each change raises AfterCheck, which the callers silence with
                // suppressAfterCheckEvents.
                n.Checked = false;
                UncheckEverything(n.Nodes);
            }
        }

        private bool ValidateFolderName(string name, out string error)
        {
            error = "";
            // Blank or whitespace names fail with an empty error, which callers treat as a silent
            // cancel.
            if (string.IsNullOrWhiteSpace(name))
            {
                return false;
            }
            // Separators are refused too, so a name always adds exactly one path segment.
            char[] badChars = ['?', '*', '|', ':', '"', '<', '>', '\\', '/'];
            if (name.IndexOfAny(badChars) >= 0)
            {
                // The message lists the refused characters separated by spaces.
                error = Vigil.Localization.Languages.GetLanString("IDS_WRONG_FILENAME") + "\n\n" + string.Join(" ", badChars);
                return false;
            }
            return true;
        }

        #region IDisposable Support
        protected override void Dispose(bool disposing)
        {
            // Only the designer's component container is disposed here; the controls are released
            // by base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
