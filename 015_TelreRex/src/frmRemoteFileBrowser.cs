/*
 * A modal dialog that lets the user pick a path from a tree, rooted either at the local drives or
 * at a path typed into the host box. The tree loads one level at a time. Display fills the host
 * box, rebuilds the single root node, blocks in ShowDialog, then returns SelectFile, which OK
 * fills from the selected node's Name. Each node's Tag ("Root", "MountPoint", "Folder" or "File")
 * decides what tvw_AfterSelect loads when that node is selected. The checkbox and host text decide
 * through IsRemote which root is built, but the root's text, icon and loaded children change only
 * when InitTreeView runs again.
 */
using System.ComponentModel;
using Vigil.Gui.Controls;
using System.IO;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Vigil.Localization;
using Vigil.Common;
using System.Linq;

namespace TelreRex
{
    public class frmRemoteFileBrowser : Vigil.Gui.Forms.FormVigilBase
    {
        private VigilCheckBox chkComputer;
        private Label lblRemote;
        private Vigil.Gui.Ctrl.VigilTextBox tboxRemote;
        private Button btnRefresh;
        private VigilTreeView tvw;
        private Button btnOK;
        private Button btnCancel;
        /// <summary>
        /// Stays empty when the dialog closes by Cancel or with no node selected, and Display does
        /// not reset it between calls on the same instance.
        /// </summary>
        public string SelectFile { get; set; } = "";
        private IContainer components = null;
        public frmRemoteFileBrowser()
        {
            InitializeComponent();
            InitializeVigilForm(false, 120);
            // The checkbox starts unchecked and the host box empty, so IsRemote is false here and
            // the local root is built.
            InitTreeView();
        }

        public bool ShowAdvancedUI { get; set; }

        //Only VigilForm needed for Localization.
        protected override void LoadResourceIcons()
        {

            // These localized strings overwrite the English defaults assigned in
            // InitializeComponent.
            Text = Languages.GetLanString("IDS_FILEBROWSER", false);
            chkComputer.Text = Languages.GetLanString("IDS_MY_COMPUTER", false);
            lblRemote.Text = Languages.GetLanString("IDS_SM_REMOTE_HOST", false);
            btnOK.Text = Languages.GetLanString("IDS_OK", false);
            btnCancel.Text = Languages.GetLanString("IDS_CANCEL", false);
            btnRefresh.Text = Languages.GetLanString("IDS_REFRESH", false);
        }


        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Name is the node key: a full path for drive, folder and file nodes, the host text
            // for a remote mount point, and "Root" for the root node.
            if (tvw.SelectedNode!=null)
                SelectFile = tvw.SelectedNode.Name;
            Close();
        }

        /// <summary>
        /// Children are loaded lazily on selection rather than on expand, and only into a node that
        /// has none yet.
        /// </summary>
        private void tvw_AfterSelect(object sender, TreeViewEventArgs e)
        {
            TreeNode Node = e.Node;
            if (Node != null)
            {
                // The empty-children test keeps a second selection of the root from adding its
                // drives twice.
                if (Node.Tag.Equals("Root") && Node.Nodes.Count==0)
                {
                    if (IsRemote)
                    {
                        string HostName = tboxRemote.Text;
                        //Get Root for remote.
                        if (Directory.Exists(HostName))
                        {
                            Node.Nodes.Clear();
                            // The key is the typed host text, so OK returns exactly what was
                            // entered for this node.
                            TreeNode sNode = Node.Nodes.Add(HostName, Path.GetDirectoryName(HostName), "VFSMountPoint");
                            sNode.Tag = "MountPoint";
                        }
                    }
                    else
                    {
                        List<DriveInfo> Drives = LocalDrives();
                        string DriveIcon = "";
                        foreach (DriveInfo Drive in Drives)
                        {
                            // Drive type picks the image key; a fixed drive falls to the default
                            // "MountPoint".
                            switch (Drive.DriveType)
                            {
                                case System.IO.DriveType.Removable:
                                    DriveIcon = "Floppy";
                                    break;
                                case System.IO.DriveType.CDRom:
                                    DriveIcon = "CDDrive";
                                    break;
                                case System.IO.DriveType.Network:
                                    DriveIcon = "VFSMountPoint";
                                    break;
                                default:
                                    DriveIcon = "MountPoint";
                                    break;
                            }

                            // Key and text both come from the root directory, so a drive whose
                            // root is "C:\" gets "C:\" as both.
                            TreeNode sNode = Node.Nodes.Add(Drive.RootDirectory.FullName, Drive.RootDirectory.Name, DriveIcon);
                            sNode.Tag = "MountPoint";
                        }
                    }

                }
                else if (Node.Tag.Equals("MountPoint") || Node.Tag.Equals("Folder"))
                {
                    // Only folders switch icon; mount points keep their drive icon.
                    if (Node.Tag.Equals("Folder"))
                    {
                        Node.ImageKey = "FolderOpened";
                    }

                    // If GetFiles throws after the subfolders were added, those subfolders stay,
                    // and the node is not read again because it now has children.
                    try
                    {
                        // An empty folder stays childless, so it is read again on every selection;
                        // a drive with no media fails Exists and gets nothing.
                        if (Directory.Exists(Node.Name) && Node.Nodes.Count == 0)
                        {
                            // Subfolders are added before files, so they come first in each node's
                            // child list.
                            string[] SubDirs = Directory.GetDirectories(Node.Name);
                            foreach(string sdir in SubDirs)
                            {
                                TreeNode sNode = Node.Nodes.Add(sdir, Path.GetFileName(sdir), "FolderClosed");
                                sNode.Tag = "Folder";
                            }

                            string[] files = Directory.GetFiles(Node.Name);
                            foreach (string sFile in files)
                            {
                                TreeNode sNode = Node.Nodes.Add(sFile, Path.GetFileName(sFile), "File");
                                sNode.Tag = "File";
                            }
                        }
                    }
                    catch (UnauthorizedAccessException)
                    {
                        // A folder the user may not read is left empty.
                    }
                }
            }
        }
        private List<DriveInfo> LocalDrives()
        {
            return DriveInfo.GetDrives().ToList<DriveInfo>();
        }
        /// <summary>
        /// Returns String of the file.
        /// </summary>
        public String Display(string sRemoteHost = "", bool bShowFiles = false, Form fOwnerFortm = null, bool bShowAdvancedUI = false, int bBrowserType = 0)
        {
            // The host text must be set before InitTreeView, because RootName and RootIcon read it
            // through IsRemote.
            ShowAdvancedUI = bShowAdvancedUI;
            tboxRemote.Text = sRemoteHost;
            InitTreeView();
            // Blocks until OK or Cancel calls Close.
            ShowDialog(fOwnerFortm);

            return SelectFile;
        }

        public bool IsRemoteHostEmpty
        {
            get
            {
                return tboxRemote.Text.Length > 1;
            }
        }

        public bool IsRemote
        {
            get
            {
                // Unchecked with "\\srv\share" typed gives true; checked, or an empty box, gives
                // the local view.
                return !chkComputer.Checked && tboxRemote.Text.Length>0;
            }
        }
        public string RootName
        {
            get
            {
                return IsRemote ? tboxRemote.Text : Languages.GetLanString("IDS_MY_COMPUTER", false);

            }
        }
        public string RootIcon
        {
            get
            {
                return IsRemote ? "VFSRoot" : "Root";
            }
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            InitTreeView();
        }

        private void InitTreeView()
        {
            // Clearing drops every loaded child, so Refresh makes the next selections read drives
            // and folders afresh.
            tvw.Nodes.Clear();
            TreeNode Root = tvw.Nodes.Add("Root", RootName, RootIcon);
            // AfterSelect tests this Tag to fill the root.
            Root.Tag = "Root";
            tvw.CollapseAll();
        }

        private void chkComputer_CheckStateChanged(object sender, EventArgs e)
        {
            // Only enables or disables the host entry; the tree itself is rebuilt only by Refresh
            // or Display.
            lblRemote.Enabled = !chkComputer.Checked;
            tboxRemote.Enabled = !chkComputer.Checked;
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmRemoteFileBrowser));
            chkComputer = new VigilCheckBox();
            lblRemote = new Label();
            tboxRemote = new Vigil.Gui.Ctrl.VigilTextBox();
            btnRefresh = new Button();
            tvw = new VigilTreeView();
            btnOK = new Button();
            btnCancel = new Button();
            SuspendLayout();
            // 
            // chkComputer
            // 
            chkComputer.AutoSize = true;
            chkComputer.Location = new System.Drawing.Point(13, 13);
            chkComputer.Name = "chkComputer";
            chkComputer.Size = new System.Drawing.Size(129, 24);
            chkComputer.TabIndex = 0;
            chkComputer.Text = "My Computer";
            chkComputer.UseVisualStyleBackColor = true;
            chkComputer.CheckStateChanged += new EventHandler(chkComputer_CheckStateChanged);
            // 
            // lblRemote
            // 
            lblRemote.AutoSize = true;
            lblRemote.Location = new System.Drawing.Point(13, 44);
            lblRemote.Name = "lblRemote";
            lblRemote.Size = new System.Drawing.Size(108, 20);
            lblRemote.TabIndex = 1;
            lblRemote.Text = "Remote Host:";
            // 
            // tboxRemote
            // 
            tboxRemote.AcceptOnlyNumber = false;
            tboxRemote.AutoSelectAll = false;
            tboxRemote.Location = new System.Drawing.Point(128, 44);
            tboxRemote.Name = "tboxRemote";
            tboxRemote.Size = new System.Drawing.Size(231, 26);
            tboxRemote.TabIndex = 2;
            // 
            // btnRefresh
            // 
            btnRefresh.Location = new System.Drawing.Point(365, 35);
            btnRefresh.Name = "btnRefresh";
            btnRefresh.Size = new System.Drawing.Size(75, 35);
            btnRefresh.TabIndex = 3;
            btnRefresh.Text = "Refresh";
            btnRefresh.UseVisualStyleBackColor = true;
            btnRefresh.Click += new EventHandler(btnRefresh_Click);
            // 
            // tvw
            // 
            tvw.Location = new System.Drawing.Point(13, 76);
            tvw.Name = "tvw";
            tvw.Size = new System.Drawing.Size(384, 313);
            tvw.TabIndex = 4;
            tvw.AfterSelect += new TreeViewEventHandler(tvw_AfterSelect);
            // 
            // btnOK
            // 
            btnOK.Location = new System.Drawing.Point(280, 395);
            btnOK.Name = "btnOK";
            btnOK.Size = new System.Drawing.Size(75, 34);
            btnOK.TabIndex = 5;
            btnOK.Text = "OK";
            btnOK.UseVisualStyleBackColor = true;
            btnOK.Click += new EventHandler(btnOK_Click);
            // 
            // btnCancel
            // 
            btnCancel.Location = new System.Drawing.Point(361, 395);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(75, 34);
            btnCancel.TabIndex = 6;
            btnCancel.Text = "Cancel";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += new EventHandler(btnCancel_Click);
            // 
            // frmRemoteFileBrowser
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(448, 435);
            Controls.Add(btnCancel);
            Controls.Add(btnOK);
            Controls.Add(tvw);
            Controls.Add(btnRefresh);
            Controls.Add(tboxRemote);
            Controls.Add(lblRemote);
            Controls.Add(chkComputer);
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            Name = "frmRemoteFileBrowser";
            Text = "File Browser";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
