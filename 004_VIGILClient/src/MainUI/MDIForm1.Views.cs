/*
 * Manages the saved views (camera groups) shown in the tvwGroups tree, and also handles review
 * station ping results and the start of a remote export. LoadGroups calls ClearGroups to rebuild
 * the tree, then reads the Admin section's GroupCount and GroupN entries and each group's CamN
 * entries from the group settings file. Edits change the tree first and then call SaveGroups,
 * which rewrites the file from the tree. Unchanged groups can be copied from a temp copy of the
 * previous file. Most methods find the root views node by the eTVCServersRoot key that ClearGroups
 * creates and index the result with [0], so that root must exist before they run.
 * UpdateGroupsDropdown refreshes the SaveGroup menu and the search form after each change.
 */
#region Imports

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security;
using System.Text;
using System.Windows.Forms;
using ATLLIVEFEEDCLIENTLib;
using ATLSOCKETLib;
using Vigil.Gui;
using Vigil.Gui.Controls;
using Vigil.Gui.Forms;
using Vigil.Localization;
using Vigil.Log;
using Vigil.Utils;
using VIGILClient.ClientSettings;
using VIGILClient.Snaplayout;
using VIGILClient.VIGILCom.Common;
using VIGILClient.VIGILCom.Helpers;
using VIGILClient.VIGILCom.VigilCommon;

#endregion

namespace VIGILClient.MainUI
{
    internal partial class MDIForm1 : FormVigilBase, Garbenia.UI.IGarbeniaUI
    {
        #region Private Properties

        /// <summary>
        /// Wraps the pinger field that InitializeReviewStationPinger assigns.
        /// </summary>
        private ATLSOCKETLib.IPServerPinger OReviewStationPinger => _m_oReviewStationPinger;

        #endregion

        #region Public Properties

        /// <summary>
        /// Read-only access to the same pinger instance for code outside this form.
        /// </summary>
        public ATLSOCKETLib.IPServerPinger ReviewStationPinger => OReviewStationPinger;

        #endregion

        #region Private Methods

        /// <summary>
        /// Switches ExportStatusLabel into progress mode at 0 percent, logs the start and sets
        /// IsRemoteExportRunning.
        /// </summary>
        private void RemoteExport_OnExportStartedEvent()
        {
            // The event may arrive off the UI thread. BeginInvoke queues the label updates and
            // returns at once, so the log line and the flag below can run before the label
            // changes.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    // The " : " separator is padded with spaces to 32 characters before it is
                    // added to the localized text.
                    ExportStatusLabel.Text = Languages.GetLanString("IDS_EXPORT_PROGRESS") + " : ".PadRight(32, ' ');
                    ExportStatusLabel.IsShowProgressValue = true;
                    ExportStatusLabel.Visible = true;
                    // The label's CPU usage bar serves as the export progress bar, with
                    // ExportProgressBackColor as its colour and 0 as its starting value.
                    ExportStatusLabel.CpuUsageBarColor = ExportProgressBackColor;
                    ExportStatusLabel.CpuUsagePercentage = 0;
                }));
            }
            else
            {
                // Same label updates as the marshalled branch, run directly because this call is
                // already on the UI thread.
                ExportStatusLabel.Text = Languages.GetLanString("IDS_EXPORT_PROGRESS") + " : ".PadRight(32, ' ');
                ExportStatusLabel.IsShowProgressValue = true;
                ExportStatusLabel.Visible = true;
                ExportStatusLabel.CpuUsageBarColor = ExportProgressBackColor;
                ExportStatusLabel.CpuUsagePercentage = 0;
            }
            _myLogger.InfoFormat("[Remote Export] Remote Exporting Started.");
            // Set after both branches, whether or not the label update has run yet.
            IsRemoteExportRunning = true;
        }

        /// <summary>
        /// Each call creates a new COM pinger and replaces the reference held in the field.
        /// </summary>
        private void InitializeReviewStationPinger()
        {
            _m_oReviewStationPinger = new IPServerPingerClass();
        }

        /// <summary>
        /// Finds the DVR server matching the pinged address and port, updates its Online flag, and
        /// refreshes its site name when it comes online.
        /// </summary>
        private void OReviewStationPinger_PingComplete(IIPServerPingStatus pStatus)
        {
            ATLPARSERLib.Parser oParser = null;
            foreach (CServer oServer in LocalServices.DvrServers)
            {
                // The address match ignores case, so "Host1" matches "host1", but the data port
                // must be equal. The address compared is the TCP connect address derived from the
                // server's RemoteServer value.
                if (string.Compare(NetworkHelper.GetServerTcpVigilConnectAddressWhenUseUdp(oServer.RemoteServer), pStatus.IP, true) == 0 && oServer.GetIPPort(CClientServer.EnumIPPortIndex.eDataPort) == pStatus.Port)
                {
                    // Only a change of state does work; repeated pings with the same status leave
                    // the server untouched.
                    if (oServer.Online != pStatus.Online)
                    {
                        oServer.Online = pStatus.Online;
                        // Request site name whenever the server becomes online
                        if (oServer.Online && oServer.UseSiteNameForDescription)
                        {
                            // An eCheckServer request is sent through SendRequest, and the
                            // returned parser is read for its SiteName field, with "" as the
                            // default.
                            var request = new CRequest { ServerCommand = ATLREQUESTLib.eCommand.eCheckServer };
                            oParser = oServer.SendRequest(request);
                            if (oParser != null && oParser.Field("SiteName", "").Length > 0)
                            {
                                // Settings are saved and the tree and both server lists are
                                // refreshed only when the reported site name differs from the
                                // stored ServerName.
                                if (oServer.ServerName != oParser.Field("SiteName", ""))
                                {
                                    oServer.ServerName = oParser.Field("SiteName", "");
                                    oServer.Description = oServer.ServerName;
                                    LocalServices.DvrServers.SaveSettings();
                                    RefreshServerTree(oServer);
                                    LocalServices.ServersUi.PopulateServerList();
                                    LocalServices.SearchUi.RefreshServerList();
                                }
                            }
                        }
                    }
                    // Stops at the first server that matches, so each ping result updates at most
                    // one server.
                    break;
                }
            }
        }

        #endregion

        #region Views

        /// <summary>
        /// Returns false with sGroup set to "" when there are no live feeds or
        /// CSnapLayout.CheckNewGroup refuses. Otherwise the name from frmAddCamerasGroup is used,
        /// and the method returns true only when a group node was added and saved. A name that
        /// already exists needs the user's OK to replace it; cancelling the dialog or the replace
        /// prompt returns false.
        /// </summary>
        public bool NewGroup(out string sGroup)
        {
            sGroup = "";
            if (LocalServices.LiveProvider.LiveFeedCount() <= 0)
            {
                return false;
            }
            if (!CSnapLayout.CheckNewGroup())
            {
                return false;
            }
            // Open add camera group dialog
            bool bCreateNewView = false;
            using (frmAddCamerasGroup frm = new frmAddCamerasGroup())
            {
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    sGroup = frm.GroupName;
                    if (!string.IsNullOrEmpty(sGroup))
                    {
                        bool bSaveView = false;
                        if (tvwGroups.Nodes.Find(CTreeViewClient.GetTVCGroupKey(sGroup), true).Length > 0)
                        {
                            // group name already exists
                            TreeNode oGroupTVNode = tvwGroups.Nodes.Find(CTreeViewClient.GetTVCGroupKey(sGroup),
                                true)[0];

                            // Msg: Saved View already exists, replace it?
                            if (VigilMessageBox.Show(
                                Languages.GetLanString("IDS_CLIENT_GROUP_EXISTS").Replace("[XXX]", sGroup),
                                COEM.GetOEMProductName(COEM.EnumOEMProductType.eOEMClient),
                                MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
                            {
                                // The old node is removed and SaveGroups(sGroup) runs before the
                                // new node is added. That write leaves the group out of the file,
                                // so the second SaveGroups below finds no CamCount for it in the
                                // previous file and treats it as a new group.
                                oGroupTVNode.Remove();
                                SaveGroups(sGroup);
                                bSaveView = true;
                            }
                        }
                        else
                        {
                            // no, brand new saved view
                            bSaveView = true;
                        }
                        if (bSaveView)
                        {
                            // The new node goes under the root, keyed by GetTVCGroupKey(sGroup).
                            // Its "Group" image key is what UpdateGroupsDropdown uses to list it.
                            TreeNode oGroupTVNode =
                                tvwGroups.Nodes.Find(
                                    CTreeViewClient.TVCKey(CTreeViewClient.EnumTVCType.eTVCServersRoot, null, 0, "",
                                        ePlaySpeed.ePlaySpeedRealtime, false, false,
                                        -1, -1, -1, -1, 1, 1, 1, eViewMode.eHome), true)[0]
                                    .Nodes.Add(CTreeViewClient.GetTVCGroupKey(sGroup), sGroup, "Group", "Group");
                            oGroupTVNode.ContextMenuStrip = contextMenuViews;
                            oGroupTVNode.EnsureVisible();
                            tvwGroups.SelectedNode = oGroupTVNode;
                            // The new node has no camera children yet, so CamCount 0 is written
                            // for it. Its bNewGroup flag passed to CGroups.SaveGroupForms is true.
                            SaveGroups(sGroup);
                            bCreateNewView = true;
                        }
                    }
                }
            }
            // Runs on every path past the two early returns, including a cancelled dialog.
            UpdateGroupsDropdown();
            return bCreateNewView;
        }

        /// <summary>
        /// Deletes the selected node after a confirmation prompt. A camera node is removed from its
        /// view, and the view is also removed if the user agrees once it is empty. Any other node
        /// is removed as a whole view.
        /// </summary>
        private void DeleteGroupCamera()
        {
            // OnCheckGroups
            TreeNode oSelTVNode = tvwGroups.SelectedNode;
            if (oSelTVNode == null)
            {
                return;
            }
            if (CTreeViewClient.GetTVCCheckCamera(oSelTVNode))
            {
                // Msg: Are you sure you want to delete camera 'myName' from view 'myName'?
                if (oSelTVNode.Parent == null)
                {
                    return;
                }
                TreeNode oNode = oSelTVNode.Parent;
                if (VigilMessageBox.Show(Languages.GetLanString("IDS_CLIENT_DELETE_CAM_FROM_VIEW_PROMPT")
                                             .Replace("[XXX]", $"'{oSelTVNode.Text}'")
                                             .Replace("[YYY]", $"'{oNode.Text}'"),
                    Languages.GetLanString("IDS_CLIENT_DELETE_CAM_FROM_VIEW"),
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    // The group name and the camera's box order are read before Remove so
                    // SaveGroups can shift later boxes down. For example, deleting box 2 from a
                    // view with boxes 1, 2 and 3 turns box 3 into box 2.
                    string deletedGroupName = CTreeViewClient.GetTVCGetGroupName(oNode.Name);
                    int deletedSnapLayoutBoxOrder = CTreeViewClient.GetTVCSnapLayoutBoxOrder(oSelTVNode.Name);
                    oSelTVNode.Remove();
                    //Remove parent saved view node if it is empty
                    if (oNode.Nodes.Count == 0)
                    {
                        // Msg: Remove Empty View X?
                        if (VigilMessageBox.Show(Languages.GetLanString("IDS_REMOVE_EMPTY_VIEW_X").Replace("[XXX]", oNode.Text), this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            oNode.Remove();
                        }
                    }
                    // An empty save name makes SaveGroups regenerate every group from the tree. If
                    // the view itself was removed, deletedGroupName matches no node and nothing is
                    // renumbered.
                    SaveGroups("", deletedGroupName, deletedSnapLayoutBoxOrder);
                }
            }
            else
            {
                if (VigilMessageBox.Show(Languages.GetLanString("IDS_CLIENT_DELETE_VIEW_PROMPT").Replace("[XXX]", " '" + oSelTVNode.Text + "' "),
                    Languages.GetLanString("IDS_CLIENT_DELETE_VIEW"),
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    // The view's section disappears from the file because SaveGroups writes only
                    // groups still present in the tree.
                    oSelTVNode.Remove();
                    UpdateGroupsDropdown();
                    SaveGroups();
                }
            }
        }

        /// <summary>
        /// Removes cameras belonging to a specific server from all saved views within the Views Tree.
        /// </summary>
        /// <param name="serverGUID">string representation of the GUID of the server whose cameras should be removed from saved views</param>
        public void RemoveServerCamerasFromGroups(string serverGUID)
        {
            // With no nodes there is no root to search, so nothing is removed or saved.
            if (tvwGroups.Nodes.Count == 0)
            {
                return;
            }

            // Taken as the views root that ClearGroups adds as the only top-level node.
            TreeNode rootTreeNode = tvwGroups.Nodes[0]; // Root node
            var emptyGroupsList = new List<TreeNode>();
            foreach (TreeNode savedViewTreeNode in rootTreeNode.Nodes)
            {
                var svCamerasLists = new List<TreeNode>(); // For a given Saved View node (group node), list of all its camera-type child nodes
                foreach (TreeNode child in savedViewTreeNode.Nodes)
                {
                    // The GUID field is parsed from each child's key and compared with serverGUID,
                    // ignoring case.
                    if (string.Compare(CTreeViewClient.GetTVCGetGUID(child.Name).ToString(), serverGUID, true) == 0)
                    {
                        svCamerasLists.Add(child);
                    }
                }

                if (svCamerasLists.Count > 0)
                {
                    // Matches are removed after the scan because removing them inside the foreach
                    // over savedViewTreeNode.Nodes would change the collection being enumerated.
                    foreach (TreeNode camera in svCamerasLists)
                    {
                        camera.Remove();
                    }

                    // Only views emptied by this call are offered for removal; views that were
                    // already empty are skipped by the Count > 0 guard.
                    if (savedViewTreeNode.Nodes.Count == 0)
                    {
                        // Msg: Remove Empty View X?
                        if (VigilMessageBox.Show(Languages.GetLanString("IDS_REMOVE_EMPTY_VIEW_X").Replace("[XXX]", savedViewTreeNode.Text), this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            emptyGroupsList.Add(savedViewTreeNode);
                            // Don't remove it right away since enumeration is underway
                        }
                    }
                }
            }

            // Now remove any saved views that have become empty as a result of nix'ing orphanned cameras
            foreach (TreeNode emptyGroup in emptyGroupsList)
            {
                emptyGroup.Remove();
            }

            // Saves on every call, even when no camera matched.
            SaveGroups();
        }

        /// <summary>
        /// Saves the saved view groups in the IniFile
        /// </summary>
        /// <param name="sSaveGroupName"></param>
        public void SaveGroups(string sSaveGroupName = "", string deletedGroupName = "", int deletedSnapLayoutBoxOrder = -1)
        {
            string file = GetGroupSettingFile();
            string tempFile = CGlobals.GetAppTempFile(); // Load settings into temp file to avoid corrupting existing binary

            // Need a copy of the file for timing issues, where a clear had to occur 
            // prior to writing the file and GroupForm settings are still needed.
            if (File.Exists(file))
            {
                // The old file is copied to the temp file and then deleted, so all writes below
                // start from an empty file. Until the end of this method the previous groups exist
                // only in the temp copy.
                File.Copy(file, tempFile, true);
                File.Delete(file);
            }

            int iCount = 0;
            // If the root views node is not found, no group is written and GroupCount is saved as
            // 0.
            TreeNode[] treeNodes = tvwGroups.Nodes.Find(CTreeViewClient.TVCKey(CTreeViewClient.EnumTVCType.eTVCServersRoot, null, 0, "", ePlaySpeed.ePlaySpeedRealtime,
                            false, false, -1, -1, -1, -1, 1, 1, 1, eViewMode.eHome), true);
            if (treeNodes != null && treeNodes.Count() > 0)
            {
                foreach (TreeNode oGroupTVNode in treeNodes[0].Nodes)
                {
                    // Only group-type children are counted, so the GroupN numbering has no gaps.
                    if (CTreeViewClient.GetTVCCheckNode(CTreeViewClient.EnumTVCType.eTVCGroup, oGroupTVNode))
                    {
                        iCount++;
                        int iICount = 0;
                        string sAName = CTreeViewClient.GetTVCGetGroupName(oGroupTVNode.Name);

                        // Another group than the one being saved: copy its settings from the previous file
                        bool bNewGroup;
                        // For example, saving "Lobby" while "Yard" also exists copies Yard's
                        // section from the temp file unchanged and rebuilds only Lobby.
                        if (!string.IsNullOrEmpty(sSaveGroupName) && sSaveGroupName != sAName)
                        {
                            var origGroup = IniFileAccessor.GetPrivateProfileSection(sAName, tempFile);
                            foreach (var item in origGroup)
                            {
                                var entryVal = IniFileAccessor.GetIniString(tempFile, sAName, item, "");
                                IniFileAccessor.SetIniString(file, sAName, item, entryVal);
                            }
                            IniFileAccessor.SetIniString(file, "Admin", "Group" + iCount.ToString(), sAName);
                        }
                        else
                        {
                            // Copy the notes.
                            SetGroupNotes(file, sAName, GetGroupNotes(tempFile, sAName));
                            IniFileAccessor.SetIniString(file, "Admin", "Group" + iCount.ToString(), sAName);
                            // True when the previous file had no CamCount for this group, meaning
                            // it had not been saved before.
                            bNewGroup = string.IsNullOrEmpty(IniFileAccessor.GetIniString(tempFile, sAName, "CamCount", string.Empty));

                            // GetNodeCount(false) counts direct children only, and the loop walks
                            // those same children through FirstNode and NextNode.
                            int iCAMCount = oGroupTVNode.GetNodeCount(false);
                            TreeNode oGroupTVCNode = null;

                            for (int i = 1; i <= iCAMCount; i++)
                            {
                                if (i == 1)
                                {
                                    oGroupTVCNode = oGroupTVNode.FirstNode;
                                }
                                else
                                {
                                    oGroupTVCNode = oGroupTVCNode.NextNode;
                                }
                                // Non-camera children are skipped, so the CamN Text, Key and Image
                                // entries stay numbered 1..CamCount without gaps.
                                if (CTreeViewClient.GetTVCCheckCamera(oGroupTVCNode))
                                {
                                    iICount++;
                                    IniFileAccessor.SetIniString(file, sAName, "Cam" + iICount.ToString() + "Text", (oGroupTVCNode.Text));
                                    string treeViewGroupNodeKeyForCamera = oGroupTVCNode.Name;
                                    int snapLayoutBoxOrderForCamera = CTreeViewClient.GetTVCSnapLayoutBoxOrder(oGroupTVCNode.Name);
                                    // Renumbering applies only within the group named by
                                    // deletedGroupName (ordinal match) and only to boxes after the
                                    // deleted one. With deleted order 2, orders 3 and 4 become 2
                                    // and 3, and the node Name is updated so the tree and the file
                                    // agree.
                                    if (deletedGroupName.Equals(sAName, StringComparison.Ordinal) &&
                                        snapLayoutBoxOrderForCamera > deletedSnapLayoutBoxOrder)
                                    {
                                        treeViewGroupNodeKeyForCamera = CTreeViewClient.ReplaceTVCFieldOfKey(
                                            treeViewGroupNodeKeyForCamera,
                                            CTreeViewClient.EnumTVCKeyField.eTVCFieldSnapLayoutBoxOrder,
                                            (snapLayoutBoxOrderForCamera - 1).ToString());
                                        oGroupTVCNode.Name = treeViewGroupNodeKeyForCamera;
                                    }
                                    IniFileAccessor.SetIniString(file, sAName, "Cam" + iICount.ToString() + "Key", treeViewGroupNodeKeyForCamera);
                                    IniFileAccessor.SetIniString(file, sAName, "Cam" + iICount.ToString() + "Image", Convert.ToString(oGroupTVCNode.ImageKey));
                                }
                            }
                            IniFileAccessor.SetIniString(file, sAName, "CamCount", iICount.ToString());
                            // Rows and columns are kept from the previous file, or taken from the
                            // current snap layout when the group has none stored.
                            IniFileAccessor.SetIniString(file, sAName, "SnapLayoutRows", IniFileAccessor.GetIniString(tempFile, sAName, "SnapLayoutRows", CSnapLayout.GetCurrentSnapLayoutRows().ToString()));
                            IniFileAccessor.SetIniString(file, sAName, "SnapLayoutCols", IniFileAccessor.GetIniString(tempFile, sAName, "SnapLayoutCols", CSnapLayout.GetCurrentSnapLayoutCols().ToString()));
                            CGroups.SaveGroupForms(file, tempFile, sAName, bNewGroup);
                        }
                    }
                }
            }
            // GroupCount is written after the loop. Version 4 is the format LoadGroups accepts
            // without migration; it deletes files below 3 and migrates keys at 3.
            IniFileAccessor.SetIniString(file, "Admin", "GroupCount", iCount.ToString());
            IniFileAccessor.SetIniString(file, "Admin", "Version", "4");
            // A failure to delete the temp file is ignored.
            try
            {
                File.Delete(tempFile);
            }
            catch { }

            UpdateGroupsDropdown();
        }

        /// <summary>
        /// Leaves the tree holding only the root views node, keyed with the eTVCServersRoot key
        /// that other methods look up with Nodes.Find and labelled with the localized views text
        /// and the "Earth" image.
        /// </summary>
        private void ClearGroups()
        {
            tvwGroups.Nodes.Clear();
            tvwGroups.Nodes.Add(CTreeViewClient.TVCKey(CTreeViewClient.EnumTVCType.eTVCServersRoot, null, 0, "",
                                    ePlaySpeed.ePlaySpeedRealtime, false, false, -1, -1, -1, -1, 1, 1, 1, eViewMode.eHome),
                                Languages.GetLanString("IDS_CLIENT_VIEWS"), "Earth", "Earth");

        }

        /// <summary>
        /// Uses the same file name choice as GetGroupSettingFile. Returns 0 when the resolved path
        /// is empty or the file is missing; otherwise returns the group's CamCount converted by
        /// ToInt32WithDefault.
        /// </summary>
        private int GetSavedGroupCameraCount(string sGroup)
        {
            var settingsFile = LocalServices.VCM.UsingVCMSettings
                                       ? LocalServices.VCM.GroupSettingsFileName
                                       : SettingsManager.GetSettingInstance<StartupSettings>().UseClientAsMainInterface
                                                 ? "GroupSettings_MainUI.dat"
                                                 : "GroupSettings.dat";

            string file = ConfigFiles.GetIniFileName(settingsFile);
            if (file == string.Empty)
            {
                return 0;
            }
            if (!File.Exists(file))
            {
                return 0;
            }

            //Use ToInt32WithDefault to avoid exceptions on corrupted/wrong-entered saved views file
            return IniFileAccessor.GetIniString(file, sGroup, "CamCount", string.Empty).ToInt32WithDefault();
        }

        /// <summary>
        /// Reloads every saved view from the settings file and restores which views were expanded.
        /// </summary>
        public void LoadGroups()
        {
            // Saving the list of expanded nodes to be able to restore it later on
            var expandedNodes = new List<string>();
            // Expanded view names are collected before ClearGroups discards the nodes, and are
            // expanded again by key after the reload.
            if (tvwGroups.Nodes.Count > 0)
            {
                foreach (TreeNode node in tvwGroups.Nodes[0].Nodes)
                {
                    if (node.IsExpanded)
                    {
                        expandedNodes.Add(node.Name);
                    }
                }
            }

            // Cleared before the file checks, so a missing file or an empty path leaves only the
            // root node.
            ClearGroups();

            string file = GetGroupSettingFile();
            if (file == string.Empty)
            {
                return;
            }
            if (!File.Exists(file))
            {
                return;
            }

            // Load group version
            string ver = IniFileAccessor.GetIniString(file, "Admin", "Version", string.Empty);
            if (ver == string.Empty)
            {
                // A file with no Version entry is treated as version 1.
                ver = "1";
            }
            // int.Parse throws if the Version entry is not a number.
            int iVer = int.Parse(ver);
            // Files older than version 3 are deleted and not loaded, which leaves the tree with
            // only its root.
            if (iVer < 3)
            {
                File.Delete(file);
                return;
            }

            // Load Groups
            int count = IniFileAccessor.GetIniString(file, "Admin", "GroupCount", string.Empty).ToInt32WithDefault();
            for (int i = 1; i <= count; i++)
            {
                string sName = IniFileAccessor.GetIniString(file, "Admin", "Group" + i.ToString(), string.Empty);
                // strip out any old delimiters
                string key = CTreeViewClient.GetTVCGroupKey(sName.Replace("^", string.Empty).Replace("|", string.Empty));

                TreeNode oNode =
                    tvwGroups.Nodes.Find(
                        CTreeViewClient.TVCKey(CTreeViewClient.EnumTVCType.eTVCServersRoot, null, 0, "", ePlaySpeed.ePlaySpeedRealtime,
                            false, false, -1, -1, -1, -1, 1, 1, 1, eViewMode.eHome), true)[0]
                           .Nodes.Add(key, sName, "Group", "Group");
                oNode.EnsureVisible();

                // Notes longer than 100 characters are cut for the tooltip: 150 characters of
                // notes show the first 100 followed by "...".
                var groupNotes = GetGroupNotes(GetGroupSettingFile(), sName);
                if (groupNotes.Length > 100)
                {
                    oNode.ToolTipText = groupNotes.Substring(0, 100) + "...";
                }
                else
                {
                    oNode.ToolTipText = groupNotes;
                }
                oNode.ContextMenuStrip = contextMenuViews;

                int iCAMCount = IniFileAccessor.GetIniString(file, sName, "CamCount", string.Empty).ToInt32WithDefault();
                for (int j = 1; j <= iCAMCount; j++)
                {
                    string camKey = IniFileAccessor.GetIniString(file, sName, "Cam" + j.ToString() + "Key", string.Empty);
                    // strip out any old delimiters
                    if (iVer == 3)
                    {
                        camKey = camKey.Replace("^", string.Empty);
                        camKey = CTreeViewClient.MigrateTVCKey(camKey);
                    }

                    // Cameras whose server GUID is not in DvrServers are skipped. Cameras on a
                    // logged-on server are added only if the user has permission to them; while
                    // not logged on, all of them are added.
                    CServer oServer = LocalServices.DvrServers[CTreeViewClient.GetTVCGetGUID(camKey)];
                    int nCamNo = CTreeViewClient.GetTVCCameraNo(camKey);

                    if (oServer != null)
                    {
                        if (!oServer.LoggedOn || oServer.HasPermissionToCamera(nCamNo))
                        {
                            string sImg = "NoCamera"; // default for camera not found/exisiting in the current configuration
                            // GetCameraNode is called with the camera number plus one. The
                            // "NoCamera" image stays when no node is found.
                            var cameraNode = GetCameraNode(oServer.GUID, nCamNo + 1);
                            if (cameraNode != null)
                            {
                                sImg = cameraNode.Icon;
                            }

                            string sText = IniFileAccessor.GetIniString(file, sName, "Cam" + j.ToString() + "Text", string.Empty);
                            tvwGroups.Nodes.Find(key, true)[0].Nodes.Add(camKey, sText, sImg, sImg);
                        }
                    }
                }
            }

            // Reset the expanded state of nodes in the tree view
            foreach (var treeNode in expandedNodes)
            {
                // Find searches all levels by node name, and views no longer present are ignored.
                var node = tvwGroups.Nodes.Find(treeNode, true);
                if (node.Length > 0)
                {
                    node[0].Expand();
                }
            }

            UpdateGroupsDropdown();
        }

        /// <summary>
        /// Uses the VCM group file when VCM settings are in use, otherwise the main-UI file when
        /// the client is the main interface, otherwise GroupSettings.dat. The path from
        /// ConfigFiles.GetIniFileName can be empty, which LoadGroups checks for.
        /// </summary>
        private string GetGroupSettingFile()
        {
            var settingsFile = LocalServices.VCM.UsingVCMSettings
                                       ? LocalServices.VCM.GroupSettingsFileName
                                       : SettingsManager.GetSettingInstance<StartupSettings>().UseClientAsMainInterface
                                                 ? "GroupSettings_MainUI.dat"
                                                 : "GroupSettings.dat";

            return ConfigFiles.GetIniFileName(settingsFile);
        }

        /// <summary>
        /// Updates the key, text and icon of every camera node in every view that matches strKey's
        /// camera number and both preset numbers. The GUID must also match, except when the client
        /// is the main interface: then any GUID matches and the local server supplies the key.
        /// Changes are made to the tree only; nothing is saved here.
        /// </summary>
        private void UpdateGroups(string strSiteName, string strKey, string strIcon, string sCamName, string ptzName = "")
        {
            // Obtain GUID, just to make sure all tree node keys are compared only based on that part. Otherwise, there may be mismatch when
            // a tree node being updated is missing some attributes such as server name, e.g. if it's a node representing a camera in a candidate saved view.
            string strGUID = CTreeViewClient.GetTVCGetGUID(strKey);
            int iCamNo = CTreeViewClient.GetTVCCameraNo(strKey);
            int iDigitalPresetNo = CTreeViewClient.GetTVCDigitalPTZPresetNo(strKey);
            int iPhysicalPresetNo = CTreeViewClient.GetTVCPhysicalPTZPresetNo(strKey);
            foreach (TreeNode oGroupTVNode in tvwGroups.Nodes.Find(CTreeViewClient.TVCKey(CTreeViewClient.EnumTVCType.eTVCServersRoot, null, 0, "", ePlaySpeed.ePlaySpeedRealtime,
                false, false, -1, -1, -1, -1, 1, 1, 1, eViewMode.eHome), true)[0].Nodes)
            {
                foreach (TreeNode oGroupTVCNode in oGroupTVNode.Nodes)
                {
                    if (CTreeViewClient.GetTVCCheckCamera(oGroupTVCNode))
                    {
                        // Obtain GUID, as in the method comment above
                        string strTreeViewGroupNodeGUID = CTreeViewClient.GetTVCGetGUID(oGroupTVCNode.Name);
                        int iTreeViewGroupNodeCamNo = CTreeViewClient.GetTVCCameraNo(oGroupTVCNode.Name);
                        int iTreeViewGroupNodeDigitalPresetNo = CTreeViewClient.GetTVCDigitalPTZPresetNo(oGroupTVCNode.Name);
                        int iTreeViewGroupNodePhysicalPresetNo = CTreeViewClient.GetTVCPhysicalPTZPresetNo(oGroupTVCNode.Name);

                        if (strGUID == strTreeViewGroupNodeGUID || SettingsManager.GetSettingInstance<StartupSettings>().UseClientAsMainInterface)
                        {
                            if (iCamNo.Equals(iTreeViewGroupNodeCamNo) && iDigitalPresetNo.Equals(iTreeViewGroupNodeDigitalPresetNo)
                                && iPhysicalPresetNo.Equals(iTreeViewGroupNodePhysicalPresetNo))
                            {
                                // The node's current key supplies its per-view settings (feed
                                // speed, stream choice, form geometry and snap box), so they carry
                                // over into the rebuilt key.
                                var ePlaySpeed = CTreeViewClient.GetTVCFeedSpeed(oGroupTVCNode.Name);
                                var bSubStream = CTreeViewClient.GetTVCSubStream(oGroupTVCNode.Name);
                                var bReducedResolution = CTreeViewClient.GetTVCReducedResolution(oGroupTVCNode.Name);
                                int iFrmTop = CTreeViewClient.GetTVCFrmTop(oGroupTVCNode.Name);
                                int iFrmLeft = CTreeViewClient.GetTVCFrmLeft(oGroupTVCNode.Name);
                                int iFrmWidth = CTreeViewClient.GetTVCFrmWidth(oGroupTVCNode.Name);
                                int iFrmHeight = CTreeViewClient.GetTVCFrmHeight(oGroupTVCNode.Name);
                                int iSnapLayoutBoxOrder = CTreeViewClient.GetTVCSnapLayoutBoxOrder(oGroupTVCNode.Name);
                                int iSnapLayoutBoxColSpan = CTreeViewClient.GetTVCSnapLayoutBoxColSpan(oGroupTVCNode.Name);
                                int iSnapLayoutBoxRowSpan = CTreeViewClient.GetTVCSnapLayoutRowBoxSpan(oGroupTVCNode.Name);

                                var type = CTreeViewClient.EnumTVCType.eTVCCamera;
                                // Plain cameras show "[site] - camera"; PTZ preset nodes add " - "
                                // and ptzName.
                                var text = $"[{strSiteName}] - {sCamName}";
                                if (CTreeViewClient.GetTVCCheckNode(CTreeViewClient.EnumTVCType.eTVCDigitalPTZ, oGroupTVCNode))
                                {
                                    type = CTreeViewClient.EnumTVCType.eTVCDigitalPTZ;
                                    text = $"[{strSiteName}] - {sCamName} - {ptzName}";
                                }
                                // Checked after the digital case, so a node that passes both
                                // checks ends up as physical PTZ.
                                if (CTreeViewClient.GetTVCCheckNode(CTreeViewClient.EnumTVCType.eTVCPhysicalPTZ, oGroupTVCNode))
                                {
                                    type = CTreeViewClient.EnumTVCType.eTVCPhysicalPTZ;
                                    text = $"[{strSiteName}] - {sCamName} - {ptzName}";
                                }

                                CServer oServer = SettingsManager.GetSettingInstance<StartupSettings>().UseClientAsMainInterface ? LocalServices.DvrServers.GetLocalServer() : LocalServices.DvrServers[strGUID];
                                if (oServer != null)
                                {
                                    // The key is rebuilt with the parent view's text as the group
                                    // name and eHome as the view mode.
                                    oGroupTVCNode.Name = CTreeViewClient.TVCKey(type, oServer, iCamNo,
                                        oGroupTVCNode.Parent.Text, ePlaySpeed, bSubStream, bReducedResolution,
                                        iFrmLeft, iFrmTop, iFrmWidth, iFrmHeight, iSnapLayoutBoxOrder,
                                        iSnapLayoutBoxColSpan, iSnapLayoutBoxRowSpan, eViewMode.eHome, iDigitalPresetNo, iPhysicalPresetNo);
                                    oGroupTVCNode.Text = text;
                                    oGroupTVCNode.ImageKey = strIcon;
                                    oGroupTVCNode.SelectedImageKey = strIcon;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// New-group needs at least one live feed. Delete and Go Live are enabled only for a
        /// selected node that has a parent, so they stay off when the root or nothing is selected.
        /// </summary>
        public void UpdateGroupsToolbar()
        {
            tbrGroups_Group.Enabled = (LocalServices.LiveProvider.LiveFeedCount() > 0);
            if (tvwGroups.SelectedNode == null)
            {
                tbrGroups_Delete.Enabled = false;
                tbrGroups_GoLive.Enabled = false;
                return;
            }
            tbrGroups_Delete.Enabled = (tvwGroups.SelectedNode.Parent != null);
            tbrGroups_GoLive.Enabled = (tvwGroups.SelectedNode.Parent != null);
        }

        /// <summary>
        /// Lists every root child whose ImageKey is "Group", then refreshes the search form's views
        /// if that form exists. Reads Nodes[0], so the root must be present.
        /// </summary>
        private void UpdateGroupsDropdown()
        {
            // Rebuild Group Drop Downs
            SaveGroup.DropDownItems.Clear();
            foreach (TreeNode oGroupTVNode in tvwGroups.Nodes[0].Nodes)
            {
                if (oGroupTVNode.ImageKey == "Group")
                {
                    SaveGroup.DropDownItems.Add(new ToolStripMenuItem(oGroupTVNode.Text));
                }
            }
            // update Search saved view dropdowns
            if (LocalServices.SearchUi.SearchForm != null)
            {
                LocalServices.SearchUi.SearchForm.UpdateViews();
            }
        }
        #endregion

        /// <summary>
        /// Notes are stored as base64 of bytes in the system default encoding; this reverses that.
        /// A missing entry decodes to "", and a value that is not valid base64 makes
        /// FromBase64String throw.
        /// </summary>
        private string GetGroupNotes(string file, string groupName)
        {
            return Encoding.Default.GetString(Convert.FromBase64String(
                                          IniFileAccessor.GetIniString(
                                              file, groupName, "Notes",
                                              "")));
        }

        private void SetGroupNotes(string file, string groupName, string notes)
        {
            // Base64 keeps the stored value to one line of plain characters, whatever the notes
            // contain.
            IniFileAccessor.SetIniString(file, groupName, "Notes", Convert.ToBase64String(Encoding.Default.GetBytes(notes)));
        }

        /// <summary>
        /// Keeps the current name so TvwGroups_AfterLabelEdit can pass it to RenameSavedView as the
        /// old name. Label editing is enabled only for this edit and is turned off again in
        /// AfterLabelEdit.
        /// </summary>
        private void ContextMenuViewsRename_Click(object sender, EventArgs e)
        {
            originalEditingGroupName = this.tvwGroups.SelectedNode.Text;
            tvwGroups.LabelEdit = true;
            this.tvwGroups.SelectedNode.BeginEdit();
        }
        /// <summary>
        /// Notes are looked up by the selected node's text. On OK they are written straight to the
        /// settings file, and the tooltip gets the same 100-character cut as in LoadGroups.
        /// </summary>
        private void ContextMenuViewsViewNotes_Click(object sender, EventArgs e)
        {
            string groupName = this.tvwGroups.SelectedNode.Text;

            using (var frm = new frmSavedViewNotes(groupName) { Notes = GetGroupNotes(GetGroupSettingFile(), groupName) })
            {
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    SetGroupNotes(GetGroupSettingFile(), groupName, frm.Notes);

                    if (frm.Notes.Length > 100)
                    {
                        this.tvwGroups.SelectedNode.ToolTipText = frm.Notes.Substring(0, 100) + "...";
                    }
                    else
                    {
                        this.tvwGroups.SelectedNode.ToolTipText = frm.Notes;
                    }
                }
            }
        }

        private void TvwGroups_MouseDown(object sender, MouseEventArgs e)
        {
            // Any button selects the node under the pointer, so a right click sets the node the
            // context menu works on; clicking empty space clears the selection.
            this.tvwGroups.SelectedNode = this.tvwGroups.GetNodeAt(e.Location);
        }

        private void TvwGroups_DoubleClick(object eventSender, EventArgs eventArgs)
        {
            // Sometimes the DoubleClick event is triggered twice, this ensures only the first time is effective
            if (m_inTvwGroupsDoubleClick || (DateTime.UtcNow - m_lastTvwGroupsDoubleClickFinish).TotalMilliseconds <= 500)
            {
                return;
            }

            m_inTvwGroupsDoubleClick = true;
            LoadSavedViewNode();
            // The timestamp is taken after LoadSavedViewNode returns, so the 500 ms window counts
            // from the end of the load.
            m_lastTvwGroupsDoubleClickFinish = DateTime.UtcNow;
            m_inTvwGroupsDoubleClick = false;
        }

        private void TvwGroups_AfterSelect(object eventSender, TreeViewEventArgs eventArgs)
        {
            UpdateGroupsToolbar();
        }

        private void TvwGroups_KeyDown(object eventSender, KeyEventArgs eventArgs)
        {
            // Delete key pressed?
            if (eventArgs.KeyCode == Keys.Delete)
            {
                // Uses the same enable state as the toolbar Delete button, and also requires the
                // Views tab to be showing and a node to be selected.
                if (tbrGroups_Delete.Enabled && TabMain.GetSelectedPageId() == TabMainPageId.TabPageGroup && tvwGroups.SelectedNode != null)
                {
                    DeleteGroupCamera();
                }
            }
        }

        /// <summary>
        /// The notes are copied under the new name first, so SaveGroups finds them in its temp
        /// copy. That copy has no CamCount under the new name, so the renamed view is treated as
        /// new in CGroups.SaveGroupForms, and its rows and columns fall back to the current snap
        /// layout.
        /// </summary>
        private void RenameSavedView(string oldName, string newName)
        {
            // Copy the notes.
            SetGroupNotes(GetGroupSettingFile(), newName, GetGroupNotes(GetGroupSettingFile(), oldName));
            SaveGroups();

            var settings = SettingsManager.GetSettingInstance<MainInterfaceSettings>();
            // The logon saved view setting follows the rename and is applied and saved only when
            // it pointed at the old name.
            if (settings.SavedViewOnLogon == oldName)
            {
                settings.SavedViewOnLogon.Value = newName;
                settings.Apply();
                settings.Save();
            }
        }
        /// <summary>
        /// Accepts a label that is not blank and has no "|" or "^", and trims it. The node Name
        /// keeps everything before its first '|' and gets the new text after it, so "prefix|Old"
        /// becomes "prefix|New". The rename is saved only when the Name has a '|' after position 0.
        /// </summary>
        private void TvwGroups_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            if (!string.IsNullOrWhiteSpace(e.Label))
            {
                if (!e.Label.Contains("|") && !e.Label.Contains("^"))
                {
                    e.Node.EndEdit(false);
                    tvwGroups.LabelEdit = false;
                    e.Node.Text = e.Label.Trim();

                    int i = e.Node.Name.IndexOf('|');
                    if (i > 0)
                    {
                        e.Node.Name = e.Node.Name.Substring(0, i) + '|' + e.Node.Text;
                        RenameSavedView(this.originalEditingGroupName, e.Node.Text);
                    }
                }
                else
                {
                    // A label containing a delimiter is rejected, a message is shown and editing
                    // restarts, with LabelEdit still on.
                    e.CancelEdit = true;
                    VigilMessageBox.Show(Languages.GetLanString("IDS_GROUPKEY_DELIMITER_MSG"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    e.Node.BeginEdit();
                }
            }
            else
            {
                // A blank label cancels the edit, turns label editing off and leaves the name
                // unchanged.
                e.CancelEdit = true;
                tvwGroups.LabelEdit = false;
            }
        }
    }
}
