/*
 * Drives the main window's live-video side. It lays out the live toolbar and sidebar for
 * full-screen or tabbed mode, and it opens live feeds for one recorder's cameras or presets, for a
 * saved view, or for every camera. It also starts and stops live audio. DisplayAll and
 * LoadSavedViewNode share one sequence: raise and lock the canvas, lock snap-layout updates,
 * suspend layout, log on where needed and list recorders lacking live permission, open feeds one
 * by one under a cancellable busy animation and the main live-feed limit, then release the locks.
 * Audio state carries between calls in the last live audio key and a flag set when talk switched
 * audio off.
 */
using ATLALARMSLib;
using ATLINPUTDEVICELib;
using ATLLIVEFEEDCLIENTLib;
using ATLREMOTEUPDATELib;
using BriraZo.NET;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO.Pipes;
using System.Linq;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using VIGILClient.Live;
using VIGILClient.Snaplayout;
using VIGILClient.VIGILCom;
using VIGILClient.VIGILCom.Common;
using VIGILClient.VIGILCom.VigilCommon;
using static VIGILClient.VIGILCom.Common.CClientServer;
using Vigil.PInvoke;
using Vigil.Log;
using Vigil.General;
using Vigil.Gui;
using Vigil.Gui.Controls;
using Vigil.Gui.Ctrl;
using Vigil.Gui.Extension;
using Vigil.Gui.Forms;
using Vigil.Utils;
using Vigil.Localization;
using Vigil.Core;
using VIGILClient.ClientSettings;
using static VIGILClient.ClientSettings.SettingsManager;

namespace VIGILClient.MainUI
{
    internal partial class MDIForm1 : FormVigilBase, VIGILClient.Garbenia.UI.IGarbeniaUI
    {
        /// <summary>
        /// Permission id passed to HasPermission in every live-viewing check in this file; a
        /// recorder without it gets no feeds opened and is listed in a notice instead.
        /// </summary>
        private const int LIVE_VIEWING_PERMISSION = 61;

        /// <summary>
        /// The layout tab is always hidden. In full screen the live toolbar is moved out of the tab
        /// control into the full-screen panel and undocked; otherwise it goes back into the live
        /// tab page and fills it.
        /// </summary>
        private void SetupLayoutOfTabModular()
        {
            TabModular.SetPageVisible(TabModularId.TabLayout, false);

            if (FullScreen)
            {
                // Show live only
                TabModular.SetPageVisible(TabModularId.TabLive, false);
                tbrLive.Parent = pnlFullScreen;
                tbrLive.Dock = DockStyle.None;
                tbrLive.Visible = true;
            }
            else
            {
                // Show tab control
                TabModular.SetPageVisible(TabModularId.TabLive, true);
                sstModular.Visible = true;
                tbrLive.Parent = sstModular_TabPageLive;
                tbrLive.Visible = true;
                tbrLive.Dock = DockStyle.Fill;
            }
        }
        /// <summary>
        /// The sidebar follows the checked state of the "Sidebar" button on the main toolbar, and
        /// the splitter is shown only with it. In full screen the sidebar's second panel is
        /// collapsed, so only its first panel shows.
        /// </summary>
        private void SetupLayoutOfpanelSiteAndCameraGroups()
        {
            pnlSiteAndCameraGroups.Visible = ((ToolStripButton)tbrMain.Items["Sidebar"]).Checked;
            splitterSide.Visible = pnlSiteAndCameraGroups.Visible;
            pnlSiteAndCameraGroups.Panel2Collapsed = FullScreen;
        }
        /// <summary>
        /// Camera panel settings load before the full-screen settings.
        /// </summary>
        private void LoadInitialForms()
        {
            LoadCamerasPanelSettings();
            LoadFullScreenSettings();
        }
        private void LoadFullScreenSettings()
        {
            // Full screen comes on if the startup setting asks for it or the m_bFullScreen field
            // is already set.
            FullScreen = ClientSettings.SettingsManager.GetSettingInstance<StartupSettings>().StartupFullscreen || m_bFullScreen;

            // With neither source set, the registry value saved at the last close decides: only
            // the exact string "-1" turns full screen on, and a missing value falls back to "0".
            if (!FullScreen)
            {
                //wp 538  [9152] New 'fullscreen' setting that remembers last viewing mode.
                FullScreen = Vigil.Core.CRegistry.ReadRegKey(Microsoft.Win32.Registry.CurrentUser, "Software\\ZENLELIX Tech\\Vigil Client", "ClosedInFullscreenMode", "0") == "-1";
            }

            // The toolbar button shows the "Contract" image while in full screen and the
            // "FullScreen" image otherwise, so it shows the mode a click will switch to.
            tbrMain_FullScreen.Image = FullScreen ? ilsEnabledModular.Images["Contract"] : ilsEnabledModular.Images["FullScreen"];
        }

        /// <summary>
        /// Opens live feeds for every camera of one recorder, or for the PTZ presets of one camera
        /// when nCameraNo is zero or more. Two connection checks run first: an unconnected recorder
        /// needs the user's OK to log on, and a recorder without live permission is reported. The
        /// existing feeds are then cleared, and the new ones open until the main live-feed limit is
        /// reached or the user cancels.
        /// </summary>
        private void DisplayAll(CServer srv, int nCameraNo = -1, bool isDigitalPreset = true)
        {
            int nCount;
            // Waits while the live provider is still closing all feeds, at most 10 polls of 500
            // ms, so about 5 seconds, and then goes on whether or not the closing has finished.
            for(nCount = 0; LocalServices.LiveProvider.IsKillingAllFeeds && nCount < 10; nCount++){
                Thread.Sleep(1000/2);
            }
                        
            IsDisplayingAllLiveFeeds = true;

            List<Node> oLiveFeeds = new List<Node>();

            // A non-negative camera number selects that camera's preset nodes (digital or
            // physical, by isDigitalPreset); the default -1 selects all camera nodes of the
            // recorder in the side tree. A null result leaves the list empty.
            var nodesOfInterest = nCameraNo >= 0 ? GetPTZPresetsInCameraFromSideTree(srv, nCameraNo, isDigitalPreset) : GetCamerasInDvrFromSideTree(srv);
            if (nodesOfInterest != null)
                oLiveFeeds.AddRange(nodesOfInterest);

            Dictionary<String, CServer> needConnection = new Dictionary<String, CServer>();
            Dictionary<String, CServer> noViewPermission = new Dictionary<String, CServer>();
            Cursor = Cursors.WaitCursor;
            // The canvas is raised and locked before any dialog appears. Every exit path below,
            // including the two early returns, unlocks it and calls CanvasOff.
            CanvasOn();
            CanvasLocked = true;
            // All nodes belong to srv, so the loop records one connection state for that recorder.
            // A logged-on recorder without live permission goes into noViewPermission; a recorder
            // that is not logged on goes into needConnection. Both dictionaries are keyed by
            // recorder GUID.
            foreach (Node node in oLiveFeeds)
            {
                string sGUID = CTreeViewClient.GetTVCGetGUID(node.Data);

                if (!needConnection.ContainsKey(sGUID))
                {
                    if (srv.LoggedOn)
                    {
                        if (!srv.HasPermission(LIVE_VIEWING_PERMISSION) && !noViewPermission.ContainsKey(srv.GUID))
                            noViewPermission[srv.GUID] = srv;
                    }
                    else
                        needConnection[srv.GUID] = srv;
                }
            }

            string text = String.Empty;

            // The names and addresses of the unconnected recorders are joined one per line and put
            // in place of "[XXX]" in the prompt. OK logs on to each of them; Cancel restores the
            // cursor and canvas and returns before any feed is touched.
            if (needConnection.Count > 0)
            {
                foreach (CServer needed in needConnection.Values)
                    text += Environment.NewLine + "- " + needed.Description + " [" + needed.RemoteServerOriginal + "]";

                if (VigilMessageBox.Show(this, Languages.GetLanString("IDS_CLIENT_NOT_CONNECTED_FOR_VIEW").Replace("[XXX]", text),
                                            Languages.GetLanString("IDS_ERRNOTCONNECTED"),
                                            MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.OK)
                {
                    foreach (CServer needed in needConnection.Values)
                    {
                        // Only a successful DoLogin is taken as a finished login; only then is
                        // the newly connected recorder checked for live permission.
                        if (DoLogin(needed.GUID, false, false, false, true, false, false) == LoginResult.eLoginSuccess)
                        {
                            if (!needed.HasPermission(LIVE_VIEWING_PERMISSION) && !noViewPermission.ContainsKey(needed.GUID))
                                noViewPermission[needed.GUID] = needed;
                        }
                    }
                }
                else
                {
                    Cursor = Cursors.Default;
                    IsDisplayingAllLiveFeeds = false;
                    CanvasLocked = false;
                    CanvasOff();
                    return;
                }
            }
            // Recorders without live permission, including any that just logged on, are only
            // reported here. The loop below skips their cameras through its own permission check.
            if (noViewPermission.Count > 0)
            {
                text = string.Empty;
                foreach (CServer srv1 in noViewPermission.Values)
                {
                    text += Environment.NewLine + "- " + srv1.Description + " [" + srv1.RemoteServerOriginal + "]";
                }

                VigilMessageBox.Show(this, Languages.GetLanString("IDS_NOLIVEVIEW_GROUP") + Environment.NewLine + text,
                                           VIGILClient.VIGILCom.VigilCommon.COEM.GetOEMProductName(VIGILClient.VIGILCom.VigilCommon.COEM.EnumOEMProductType.eOEMClient),
                                           MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            }
            if (LocalServices.BusyAnimation != null)
                LocalServices.BusyAnimation.Show(this, true);

            // From here on, snap-layout updates are locked and layout is suspended. Each later
            // exit unlocks and resumes them in the same method.
            CSnapLayout.LockSnapLayoutUpdates();

            SuspendLayout();

            // With the client as main interface, feeds go through the local server. Without one,
            // the method hides the busy animation, undoes every lock and state it set, and returns
            // before any feed is closed.
            CServer clientserver = null;
            // When the client acts as the main interface, the feeds are taken through the local
            // server. Without a local server the method stops here and undoes the state it set,
            // including the snap-layout lock and the suspended layout.
            if (ClientSettings.SettingsManager.GetSettingInstance<StartupSettings>().UseClientAsMainInterface)
            {
                clientserver = LocalServices.DvrServers.GetLocalServer();

                if (clientserver == null)
                {
                    if (LocalServices.BusyAnimation != null)
                        LocalServices.BusyAnimation.Hide();

                    CSnapLayout.UnlockSnapLayoutUpdates(true);
                    ResumeLayout();
                    Cursor = Cursors.Default;
                    IsDisplayingAllLiveFeeds = false;
                    CanvasLocked = false;
                    CanvasOff();
                    return;
                }
            }

            // With ReplaceAllCameras on, every open feed is closed; otherwise only feeds of this
            // recorder are closed, so feeds from other recorders stay open.
            if (ClientSettings.SettingsManager.GetSettingInstance<LiveVideoSettings>().ReplaceAllCameras)
                LocalServices.LiveProvider.KillAllFeeds(null, false);
            else
                LocalServices.LiveProvider.KillAllFeeds(srv.GUID, false);

            // The count of feeds still open after the close counts against the limit. For example,
            // a limit of 16 with 10 feeds left from other recorders allows 6 more.
            int nLiveFeedCount = LocalServices.LiveProvider.LiveFeedCount();

            int nMax = oLiveFeeds.Count();
            int nCounting = 0;
            foreach (Node nod in oLiveFeeds)
            {
                // Cancelling the busy animation stops the loop; feeds opened so far stay open.
                if (LocalServices.BusyAnimation.Cancelled)
                    break;

                nCounting++;

                if (ClientSettings.SettingsManager.GetSettingInstance<StartupSettings>().UseClientAsMainInterface && clientserver != null)
                {
                    // In main-interface mode the node's key is given the local server's GUID
                    // before ShowLive, so the feed is requested from the local server and not the
                    // recorder.
                    nod.Data = CTreeViewClient.ReplaceGuidStringOfKey(nod.Data, clientserver.GUID);
                }

                if (LocalServices.BusyAnimation != null)
                {
                    LocalServices.BusyAnimation.UpdateString(Languages.GetLanString("IDS_PLEASE_WAIT").AppendEllipses() + nCounting + "/" + nMax);

                    // In right-to-left languages the text just set is replaced by one with the
                    // counter first, e.g. "3/12" before the please-wait text.
                    if (RightToLeftProvider.IsRightToLeft)
                        LocalServices.BusyAnimation.UpdateString($"{nCounting}/{nMax}{Languages.GetLanString("IDS_PLEASE_WAIT").AppendEllipses()}");
                }

                // Checked before each feed, so the message shows once when the running count
                // reaches MaxMainLiveFeeds and no further feeds open.
                if (nLiveFeedCount >= ClientSettings.SettingsManager.GetSettingInstance<LiveVideoSettings>().MaxMainLiveFeeds)
                {
                    if (LocalServices.BusyAnimation != null)
                        LocalServices.BusyAnimation.Hide();

                    VigilMessageBox.Show(this, Languages.GetLanString("IDS_CANNOT_EXCEED_MAX_FEEDS").Replace("[XXX]", ClientSettings.SettingsManager.GetSettingInstance<LiveVideoSettings>().MaxMainLiveFeeds.ToString()),
                                               Languages.GetLanString("IDS_TOO_MANY_FEEDS"),
                                               MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                    break;
                }

                if (srv.NotNull() && srv.HasPermission(LIVE_VIEWING_PERMISSION))
                {
                    int nCameraNum = CTreeViewClient.GetTVCCameraNo(nod.Data);

                    // Only camera numbers from 0 to MaxCameras - 1 are opened. The count and the
                    // node's icon change only when ShowLive reports success, so failed feeds do
                    // not use up the limit.
                    if (nCameraNum >= 0 && nCameraNum < srv.MaxCameras)
                    {
                        int nIndexToUse = -1;
                        if (LocalServices.LiveProvider.ShowLive(nod, ref nIndexToUse, false, false))
                        {
                            nLiveFeedCount++;
                            nod.Icon = srv.GetCameraIconKey(nCameraNum);
                        }
                    }
                }
            }
            CSnapLayout.UnlockSnapLayoutUpdates(true);
            ResumeLayout();
            // Turns redrawing of the MDI client back on and refreshes so the new feed windows are
            // painted.
            Win32.SendMessage(GetMdiClientWindow().Handle, (int)Win32.Messages.WM_SETREDRAW, (IntPtr)1, (IntPtr)0);
            Refresh();

            if (LocalServices.BusyAnimation != null)
                LocalServices.BusyAnimation.Hide();

            CanvasLocked = false;
            CanvasOff();
            Cursor = Cursors.Default;
            IsDisplayingAllLiveFeeds = false;
        }

        /// <summary>
        /// Finds the saved view's group node under the servers root and loads it. An empty or null
        /// name, a missing root or an unknown group key does nothing.
        /// </summary>
        private void LoadSavedView(string viewName)
        {
            if (string.IsNullOrEmpty(viewName))
                return;

            string key_group = CTreeViewClient.GetTVCGroupKey(viewName);
            TreeNode[] a_root = tvwGroups.Nodes.Find(CTreeViewClient.TVCKey(CTreeViewClient.EnumTVCType.eTVCServersRoot, null, 0), true);
            if (a_root.Length != 0 && a_root[0].Nodes.ContainsKey(key_group))
            {
                TreeNode nodGroup = a_root[0].Nodes[CTreeViewClient.GetTVCGroupKey(viewName)];
                if (key_group != null)
                    LoadSavedViewNode(nodGroup);
            }
        }

        /// <summary>
        /// Maps each recorder in a saved view to the camera numbers listed under it. The view is
        /// the first child of the tree's first root node whose text equals viewName; if there is
        /// none, the map is empty. A child whose GUID matches no known recorder is left out, and
        /// numbers are added in child order, repeats included.
        /// </summary>
        public Dictionary<CServer, List<int>> GetSavedViewServerCameras(string viewName)
        {
            var servercameralist = new Dictionary<CServer, List<int>>();
            TreeNode TargetItem = null;
            foreach (TreeNode item in tvwGroups.Nodes[0].Nodes)
            {
                if (item.Text == viewName)
                {
                    TargetItem = item;
                    break;
                }
            }
            if (TargetItem == null)
            {
                return servercameralist;
            }
            foreach (TreeNode item in TargetItem.Nodes)
            {
                CServer server = LocalServices.DvrServers[CTreeViewClient.GetTVCGetGUID(item.Name)];
                if (server != null)
                {
                    if (!servercameralist.ContainsKey(server))
                    {
                        servercameralist[server] = new List<int>();
                    }
                    servercameralist[server].Add(CTreeViewClient.GetTVCCameraNo(item.Name));
                }
            }
            return servercameralist;
        }

        /// <summary>
        /// Replaces every open window with the cameras of a saved view or recorder node. It logs on
        /// to the recorders involved, reports those without live permission, and loads the group's
        /// stored form settings. It then opens the feeds in snap-layout box order, and when every
        /// camera opened it applies the stored box spans and grid. In main-interface mode, when no
        /// local server exists, it returns before anything changes.
        /// </summary>
        private void LoadSavedViewNode(TreeNode node)
        {
            CServer clientserver = null;
            if (ClientSettings.SettingsManager.GetSettingInstance<StartupSettings>().UseClientAsMainInterface)
            {
                clientserver = LocalServices.DvrServers.GetLocalServer();

                if (clientserver == null)
                    return;
            }

            CanvasOn();
            CanvasLocked = true;

            CSnapLayout.LockSnapLayoutUpdates();

            // All windows close after the snap layout is locked, so the new set starts from an
            // empty canvas.
            CloseAllWindows(true);

            Cursor = Cursors.WaitCursor;
            SuspendLayout();
            List<TreeNode> oCamerasInView = BuildCameraNodeCollection(node);

            Dictionary<String, CServer> requestConnection = new Dictionary<String, CServer>();
            // In main-interface mode only the local server is logged on to and checked, and its
            // key is upper-cased.
            if (clientserver != null)
            {
                requestConnection[clientserver.GUID.ToUpper()] = clientserver;
            }
            else
            {
                foreach (TreeNode camera in oCamerasInView)
                {
                    string guid = CTreeViewClient.GetTVCGetGUID(camera.Name);
                    // One entry per recorder GUID; a GUID with no known recorder is not stored,
                    // so its cameras are skipped below.
                    CServer knownServer = LocalServices.DvrServers[guid];
                    if (knownServer != null)
                        requestConnection[guid] = knownServer;
                }
            }

            Dictionary<String, CServer> hasNoPermission = new Dictionary<String, CServer>();
            // A recorder that is not logged on gets one login attempt, and the cursor is set back
            // to waiting afterwards. Only recorders that are then logged on are checked for
            // permission; one whose login failed is neither reported nor opened.
            foreach (CServer srv in requestConnection.Values)
            {
                if (!srv.LoggedOn)
                {
                    DoLogin(srv.GUID, false, false, false, true, false, false);
                    Cursor = Cursors.WaitCursor;
                }

                if (srv.LoggedOn && !srv.HasPermission(LIVE_VIEWING_PERMISSION))
                {
                    hasNoPermission[srv.GUID] = srv;
                }
            }

            if (hasNoPermission.Count > 0)
            {
                StringBuilder sb = new StringBuilder();
                foreach (CServer srv in hasNoPermission.Values)
                {
                    sb.Append($"{Environment.NewLine} - {srv.Description} [{srv.RemoteServerOriginal}]");
                }

                VigilMessageBox.Show(this, Languages.GetLanString("IDS_NOLIVEVIEW_GROUP") + Environment.NewLine + sb.ToString(),
                                           COEM.GetOEMProductName(COEM.EnumOEMProductType.eOEMClient),
                                           MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            }
            string sGroupKey = CTreeViewClient.GetTVCGetGroupName(node.Name);

            string filename = string.Empty;

            // Group form settings come from the VCM group settings file when VCM settings are in
            // use, from the main-interface file when a local server is used, and otherwise from
            // the standard file. The snap-layout rows and columns are read back from the same file
            // below.
            if (LocalServices.VCM.UsingVCMSettings)
                filename = ClientSettings.ConfigFiles.GetIniFileName(LocalServices.VCM.GroupSettingsFileName);
            else if (clientserver != null)
                filename = ClientSettings.ConfigFiles.GetIniFileName("GroupSettings_MainUI.dat");
            else
                filename = ClientSettings.ConfigFiles.GetIniFileName("GroupSettings.dat");

            CGroups.LoadGroupForms(filename, sGroupKey);

            if (LocalServices.BusyAnimation != null)
                LocalServices.BusyAnimation.Show(this, true);

            int nCamero = 0;
            Dictionary<String, ILiveViewerForm> liveForms = new Dictionary<string, ILiveViewerForm>();
            // Cameras are taken in their stored snap-layout box order. liveviewindex starts at the
            // number of feeds already opened, so the nth successful feed is asked to take the nth
            // slot.
            foreach (TreeNode camera in oCamerasInView.OrderBy(n => CTreeViewClient.GetTVCSnapLayoutBoxOrder(n.Name)))
            {
                if (LocalServices.BusyAnimation.Cancelled)
                    break;

                nCamero++;

                string cameraNodeKey = clientserver != null ? CTreeViewClient.ReplaceGuidStringOfKey(camera.Name, clientserver.GUID) : camera.Name;

                if (LocalServices.BusyAnimation != null)
                {
                    if (RightToLeftProvider.IsRightToLeft)
                        LocalServices.BusyAnimation.UpdateString($"{nCamero}/{oCamerasInView.Count}{Languages.GetLanString("IDS_PLEASE_WAIT").AppendEllipses()}");
                    else
                        LocalServices.BusyAnimation.UpdateString($"{Languages.GetLanString("IDS_PLEASE_WAIT").AppendEllipses()}{nCamero}/{oCamerasInView.Count}");
                }

                // The limit counts only feeds opened by this loop, since all windows were closed
                // above.
                if (liveForms.Count >= ClientSettings.SettingsManager.GetSettingInstance<LiveVideoSettings>().MaxMainLiveFeeds)
                {
                    VigilMessageBox.Show(this, Languages.GetLanString("IDS_CANNOT_EXCEED_MAX_FEEDS").Replace("[XXX]", ClientSettings.SettingsManager.GetSettingInstance<LiveVideoSettings>().MaxMainLiveFeeds.ToString()),
                                               Languages.GetLanString("IDS_TOO_MANY_FEEDS"),
                                               MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                    break;
                }

                CServer server;
                // The camera is matched to its recorder by the GUID in its possibly rewritten key.
                // In main-interface mode that is the local server; an unknown GUID leaves server
                // null, and the camera is skipped.
                requestConnection.TryGetValue(CTreeViewClient.GetTVCGetGUID(cameraNodeKey), out server);

                int nCamera = CTreeViewClient.GetTVCCameraNo(cameraNodeKey);

                if (server != null && server.HasPermission(LIVE_VIEWING_PERMISSION) && nCamera >= 0 && nCamera <= server.MaxCameras)
                {
                    int liveviewindex = liveForms.Count;

                    // A feed opens only if the user may view that camera. On success the form at
                    // the returned index is kept under the camera key, so its box spans can be set
                    // below.
                    if (server.HasPermissionToCamera(nCamera) && LocalServices.LiveProvider.ShowLive(new TreeNode { Name = cameraNodeKey, ImageKey = camera.ImageKey }, ref liveviewindex, true, false))
                    {
                        liveForms[cameraNodeKey] = LocalServices.LiveProvider.LiveForms[liveviewindex];

                        // After a feed opens, the tree node's image shows whether it is a digital
                        // PTZ, a physical PTZ or an ordinary camera.
                        if (CTreeViewClient.GetTVCCheckNode(CTreeViewClient.EnumTVCType.eTVCDigitalPTZ, camera))
                        {
                            camera.ImageKey = "DigitalPTZ";
                            camera.SelectedImageKey = "DigitalPTZ";
                        }
                        else if (CTreeViewClient.GetTVCCheckNode(CTreeViewClient.EnumTVCType.eTVCPhysicalPTZ, camera))
                        {
                            camera.ImageKey = "PhysicalPTZ";
                            camera.SelectedImageKey = "PhysicalPTZ";
                        }
                        else
                        {
                            camera.ImageKey = Program.CurrentSelectedDVR.GetCameraIconKey(nCamera);
                            camera.SelectedImageKey = "PhysicalPTZ";
                        }
                    }
                }
            }
            // Spans and the stored rows and columns are applied only when every camera in the view
            // opened. A partly opened view keeps the default box arrangement. A missing or
            // unreadable row or column value becomes 0.
            if (liveForms.Count == oCamerasInView.Count)
            {
                foreach (string cameraNodeKey in liveForms.Keys)
                {
                    liveForms[cameraNodeKey].SnapLayoutBoxController.ColSpan = CTreeViewClient.GetTVCSnapLayoutBoxColSpan(cameraNodeKey);
                    liveForms[cameraNodeKey].SnapLayoutBoxController.RowSpan = CTreeViewClient.GetTVCSnapLayoutRowBoxSpan(cameraNodeKey);
                }
                int nRows = Vigil.Utils.NoneExceptionConvert.ToInt32WithDefault(Vigil.Utils.IniFileAccessor.GetIniString(filename, sGroupKey, "SnapLayoutRows", "0"), 0);
                int nCols = Vigil.Utils.NoneExceptionConvert.ToInt32WithDefault(Vigil.Utils.IniFileAccessor.GetIniString(filename, sGroupKey, "SnapLayoutCols", "0"), 0);

                CSnapLayout.SetSnapLayoutBoxLayout(nRows, nCols);
            }
            if (LocalServices.BusyAnimation != null)
                LocalServices.BusyAnimation.Hide();

            CSnapLayout.UnlockSnapLayoutUpdates(true);
            ResumeLayout();
            CanvasLocked = false;
            CanvasOff();
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Collects the camera nodes under a group node or a recorder node. A group's own children
        /// are scanned. For a recorder, its children are searched for the camera-group node and
        /// that node's children are scanned instead. Only nodes that pass the camera check are
        /// returned, in tree order; any other node type gives an empty list.
        /// </summary>
        private List<TreeNode> BuildCameraNodeCollection(TreeNode nodGroup)
        {
            int nCameroSize = 0;
            TreeNode firstCameroNode = null;
            List<TreeNode> cameras = new List<TreeNode>();

            if (CTreeViewClient.GetTVCCheckNode(CTreeViewClient.EnumTVCType.eTVCGroup, nodGroup))
            {
                nCameroSize = nodGroup.GetNodeCount(false);
                firstCameroNode = nodGroup.FirstNode;
            }
            else if (CTreeViewClient.GetTVCCheckNode(CTreeViewClient.EnumTVCType.eTVCServer, nodGroup))
            {
                nCameroSize = nodGroup.GetNodeCount(false);
                firstCameroNode = nodGroup.FirstNode;
                for (int i = 0; i < nCameroSize; i++)
                {
                    if (CTreeViewClient.GetTVCCheckNode(CTreeViewClient.EnumTVCType.eTVCCameraGroup, firstCameroNode))
                        break; // we found the camera group
                    else
                        firstCameroNode = firstCameroNode.NextNode;
                }
                // If no camera-group child was found, firstCameroNode ends as null after the
                // search.
                nCameroSize = firstCameroNode.GetNodeCount(false); // Cameras
                firstCameroNode = firstCameroNode.FirstNode; // Go first camera
            }

            for (int i = 0; i < nCameroSize; i++)
            {
                if (CTreeViewClient.GetTVCCheckCamera(firstCameroNode))
                    cameras.Add(firstCameroNode);

                firstCameroNode = firstCameroNode.NextNode;
            }

            return cameras;
        }

        /// <summary>
        /// Opens one live feed and then refreshes the groups toolbar so it matches the new set of
        /// feeds. The provider's result is returned unchanged.
        /// </summary>
        public bool ShowLive(Node nod)
        {
            var ret = LocalServices.LiveProvider.ShowLive(nod, false);
            UpdateGroupsToolbar();
            return ret;
        }

        private int GetMaxSplitterWidth()
        {
            // The sidebar may take up to 80% of the form width but never less than the minimum.
            // For example, a width of 1000 gives 800, and a minimum of 900 would win over that.
            return Math.Max(GetMinSplitterWidth(), (int)(Width * 0.80));
        }

        /// <summary>
        /// Shows live video of all cameras, up to the allowed maximum number of live feeds
        /// </summary>
        private void ViewAllCameras()
        {
            // Takes all cameras from the site tree in their returned order. If there are more than
            // MaxMainLiveFeeds, only the first ones are kept. Opening each camera also makes it
            // the selected node in the sites tree.
            Cursor = Cursors.WaitCursor;
            var cameras = Sites.GetAllCameras().ToList();
            // A limit setting of 0 or less still allows one camera. For example, 20 cameras with a
            // limit of 16 keeps the first 16.
            var maxAllowed = Math.Max(1, ClientSettings.SettingsManager.GetSettingInstance<LiveVideoSettings>().MaxMainLiveFeeds);
            if (cameras.Count > maxAllowed)
                cameras = cameras.GetRange(0, maxAllowed); // curb amount to allowed max (must be 1 or higher)
            
            LocalServices.BusyAnimation?.Show(this, true);

            // Redrawing of the MDI client is switched off while the feeds open and switched back
            // on at the end, followed by one refresh, so the windows are painted once.
            Win32.SendMessage(GetMdiClientWindow().Handle, (int)Win32.Messages.WM_SETREDRAW, (IntPtr)0, (IntPtr)0);
            CSnapLayout.LockSnapLayoutUpdates();
            var counter = 0;
            foreach (var camera in cameras)
            {
                counter++;
                LocalServices.BusyAnimation?.UpdateString(Languages.GetLanString("IDS_PLEASE_WAIT").AppendEllipses() + counter + "/" + cameras.Count);
                SelectedNodeInSites = camera;
                LocalServices.LiveProvider.ShowLive(SelectedNodeInSites, false);

                // The cancel check comes after ShowLive, so the camera in progress is still opened
                // before the loop stops. A missing busy animation counts as not cancelled.
                if (LocalServices.BusyAnimation?.Cancelled?? false)
                    break;
            }
            CSnapLayout.UnlockSnapLayoutUpdates(true);
            LocalServices.BusyAnimation?.Hide();

            Win32.SendMessage(GetMdiClientWindow().Handle, (int)Win32.Messages.WM_SETREDRAW, (IntPtr)1, (IntPtr)0);
            GetMdiClientWindow().Refresh();

            Cursor = Cursors.Default;
        }
        /// <summary>
        /// sldDetect is enabled only while live audio plays (AudioLive sets it from the same flag
        /// as the button text). An enabled slider means this click stops audio; otherwise the
        /// selected site node's audio is switched.
        /// </summary>
        private void BtnAudioStop_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            //wp 553
            if (sldDetect.Enabled)
            {
                AudioLive("");
            }
            else
                SwitchAudio(Sites.SelectedNode);

        }
        /// <summary>
        /// Pauses live audio for talk and resumes it afterwards. A stop request while the button
        /// reads Stop switches audio off and records that talk did it. A start request while the
        /// button reads Start switches audio back on only if that flag is set, so audio the user
        /// stopped stays off. Nothing happens with no selected site node.
        /// </summary>
        public void AudioStartStop(bool bStop)
        {

            if (Sites.SelectedNode == null)
                return;

            //Stop        
            if (btnAudioStop.Text == Languages.GetLanString("IDS_STOP") & bStop)
            {
                m_bTurnOffByAudioTalk = true;
                SwitchAudio(Sites.SelectedNode);
                return;
            }

            //Start
            if (btnAudioStop.Text == Languages.GetLanString("IDS_START") & bStop == false)
            {
                if (m_bTurnOffByAudioTalk)
                {
                    m_bTurnOffByAudioTalk = false;
                    SwitchAudio(Sites.SelectedNode);
                }
                return;
            }

        }

        public void SplitterSizeChange(int xDelta)
        {
            // The new sidebar width is the splitter position plus xDelta, clamped to the minimum
            // and maximum widths. For example, 300 plus 50 with limits 200 and 800 gives 350. The
            // result is saved for the current screen mode.
            int pnlSiteSize = Math.Min(GetMaxSplitterWidth(), Math.Max(GetMinSplitterWidth(), splitterSide.Left + xDelta));

            pnlSiteAndCameraGroups.Width = pnlSiteSize;
            splitterSide.Left = pnlSiteSize;

            SaveCamerasPanelSettings(FullScreen);
        }

        /// <summary>
        /// Starts live audio for the audio node key given, or stops it when the key is empty or
        /// names no known recorder. Each call first clears the audio mark in the tree and then
        /// marks only the new channel. Afterwards the key is stored, so the next call can clear its
        /// mark in turn. The detection, volume and button controls are enabled only while audio
        /// plays.
        /// </summary>
        public void AudioLive(string sNodKey = "")
        {
            bool bAudio = false;
            try
            {
                UpdateAudioTreeStatus(null, false);

                if (!string.IsNullOrEmpty(sNodKey))
                {
                    string sGUID = CTreeViewClient.GetTVCGetGUID(sNodKey);
                    CServer c = LocalServices.DvrServers[sGUID];
                    if (c.NotNull("srv"))
                    {
                        UpdateAudioTreeStatus(sNodKey, true);

                        // The audio number from the key selects the channel name and audio source.
                        // The channel is passed one-based, so audio number 0 starts channel 1.
                        int AudioNo = CTreeViewClient.GetTVCAudioNo(sNodKey);
                        string audioName = c.AudioNames[AudioNo];
                        lblAudioChannelDetail.Text = audioName + " [" + c.Description + "]";
                        m_oAudioLive.PrebufferInMillis = (int)ClientSettings.SettingsManager.GetSettingInstance<AudioSettings>().LivePreBufferInMilliSec;
                        m_oAudioLive.AudioLiveStart(c.RemoteServer, c.GetIPPort(EnumIPPortIndex.eLivePort), (tagAudioSource)c.AudioSources[AudioNo], AudioNo + 1, Handle.ToInt32());

                        bAudio = true;
                    }
                    else
                    {
                        UpdateAudioTreeStatus(m_sLastLiveAudioKey, false);
                        lblAudioChannelDetail.Text = Languages.GetLanString("IDS_NONE");
                        m_oAudioLive.AudioLiveStop();
                        LocalServices.LiveProvider.DeselectPriorityAudio();
                    }
                }
                else
                {
                    UpdateAudioTreeStatus(m_sLastLiveAudioKey, false);
                    lblAudioChannelDetail.Text = Languages.GetLanString("IDS_NONE");
                    m_oAudioLive.AudioLiveStop();
                    LocalServices.LiveProvider.DeselectPriorityAudio();
                }

                // This block runs after both the start and the stop branch, so the controls always
                // match the result, with the button text set to Stop while playing and Start
                // otherwise.
                lblDetectDetail.Enabled = bAudio;
                lblDetectSensitivity.Enabled = bAudio;

                btnAudioStop.SetTextBy(bAudio ? "IDS_STOP" : "IDS_START");
                sldDetect.Enabled = bAudio;

                // The start/stop button stays usable when the selected site node is an audio node,
                // even while nothing plays.
                btnAudioStop.Enabled = SelectedNodeInSites is Audio | bAudio;

                lblCurrentChannel.Enabled = bAudio;
                lblAudioChannelDetail.Enabled = bAudio;
                tmrAudioVolume.Enabled = bAudio;
                volLive.Value = 0;

                m_sLastLiveAudioKey = sNodKey;

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Passes the slider value on as the detection volume when an audio player exists, then
        /// refreshes the detection label.
        /// </summary>
        private void SldDetect_Change(System.Object eventSender, System.EventArgs eventArgs)
        {
            if (m_oAudioLive != null)
                m_oAudioLive.DetectionVolume = sldDetect.Value;
            UpdateDetectLbl();
        }

        /// <summary>
        /// While dragging, a tooltip with the current value is set whenever the slider differs from
        /// the detection volume. The detection volume is then updated and the label refreshed;
        /// releasing the mouse removes the tooltip again.
        /// </summary>
        private void SldDetect_Scroll(System.Object eventSender, System.EventArgs eventArgs)
        {
            if (sldDetect.Value != m_oAudioLive.DetectionVolume)
                toolTipForsldDetect.SetToolTip(sldDetect, sldDetect.Value.ToString());
            m_oAudioLive.DetectionVolume = sldDetect.Value;
            UpdateDetectLbl();
        }


        private void SldDetect_MouseUp(object sender, MouseEventArgs e)
        {
            toolTipForsldDetect.RemoveAll();
        }

    }
}
