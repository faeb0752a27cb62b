/*
 * Event handlers and helpers for the main window that connect the server/camera side tree, the
 * search results list, the live toolbar and the playback menus to the server, live and playback
 * services. Most tree operations build a server or camera key with CTreeViewClient.TVCKey using
 * the same fixed arguments, so that adding, finding, changing and removing a node all produce the
 * same key and match the same tree entry. Search-result drags store the dragged node in
 * SelectedSearchCameraNode, and HandleLiveDragDrop later resolves it to a tree camera and opens it
 * live. Two timers share the mirror-driver fields to decide when every renderer is reset, and
 * MarkFootage runs the restrict and lock flows for the video menus.
 */
using ATLLIVEFEEDCLIENTLib;
using BriraZo.NET;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Vigil.Core;
using Vigil.Gui;
using Vigil.Gui.Forms;
using Vigil.Localization;
using VIGILClient.ClientSettings;
using VIGILClient.ExternalAnalytics;
using VIGILClient.Garbenia.UI;
using VIGILClient.Live;
using VIGILClient.MarkedFootage;
using VIGILClient.Playback;
using VIGILClient.ServerSettings;
using VIGILClient.Snaplayout;
using VIGILClient.VIGILCom.VigilCommon;
using VIGILClient.VirtualSwitch;

namespace VIGILClient.MainUI;

internal partial class MDIForm1 : FormVigilBase, IGarbeniaUI
{
    /// <summary>
    /// Runs custom help entry 2, but only while custom help is turned on in the help menu settings;
    /// the action and its parameters come straight from those settings.
    /// </summary>
    private void MnuHelpCustom2_Click(object sender, EventArgs e)
    {
        if (SettingsManager.GetSettingInstance<HelpMenuSettings>().EnableCustomHelp)
        {
            HelpMenuSettings settings = SettingsManager.GetSettingInstance<HelpMenuSettings>();
            string action = (string)settings.CustomHelpMenu2.Action;
            string parameters = (string)settings.CustomHelpMenu2.Parameters;
            // The working-directory flag is true when the action contains ".\" or has no backslash
            // at all (IndexOf returns -1, so -1 + 1 == 0). For example, "help.exe" and
            // ".\docs\help.chm" give true, and "C:\Tools\help.exe" gives false.
            bool useWorkingDirectory = action.IndexOf(@".\") >= 0 || action.IndexOf('\\') + 1 == 0;
            CGlobals.LaunchApplication(action, parameters, useWorkingDirectory);
        }
    }

    /// <summary>
    /// Same flow as entry 2, reading custom help entry 3.
    /// </summary>
    private void MnuHelpCustom3_Click(object sender, EventArgs e)
    {
        if (SettingsManager.GetSettingInstance<HelpMenuSettings>().EnableCustomHelp)
        {
            HelpMenuSettings settings = SettingsManager.GetSettingInstance<HelpMenuSettings>();
            string action = (string)settings.CustomHelpMenu3.Action;
            string parameters = (string)settings.CustomHelpMenu3.Parameters;
            bool useWorkingDirectory = action.IndexOf(@".\") >= 0 || action.IndexOf('\\') + 1 == 0;
            CGlobals.LaunchApplication(action, parameters, useWorkingDirectory);
        }
    }

    /// <summary>
    /// Same flow as entry 2, reading custom help entry 4.
    /// </summary>
    private void MnuHelpCustom4_Click(object sender, EventArgs e)
    {
        if (SettingsManager.GetSettingInstance<HelpMenuSettings>().EnableCustomHelp)
        {
            HelpMenuSettings settings = SettingsManager.GetSettingInstance<HelpMenuSettings>();
            string action = (string)settings.CustomHelpMenu4.Action;
            string parameters = (string)settings.CustomHelpMenu4.Parameters;
            bool useWorkingDirectory = action.IndexOf(@".\") >= 0 || action.IndexOf('\\') + 1 == 0;
            CGlobals.LaunchApplication(action, parameters, useWorkingDirectory);
        }
    }

    /// <summary>
    /// Same flow as entry 2, reading custom help entry 5.
    /// </summary>
    private void MnuHelpCustom5_Click(object sender, EventArgs e)
    {
        if (SettingsManager.GetSettingInstance<HelpMenuSettings>().EnableCustomHelp)
        {
            HelpMenuSettings settings = SettingsManager.GetSettingInstance<HelpMenuSettings>();
            string action = (string)settings.CustomHelpMenu5.Action;
            string parameters = (string)settings.CustomHelpMenu5.Parameters;
            bool useWorkingDirectory = action.IndexOf(@".\") >= 0 || action.IndexOf('\\') + 1 == 0;
            CGlobals.LaunchApplication(action, parameters, useWorkingDirectory);
        }
    }

    /// <summary>
    /// Looks up the server whose remote GUID matches the DVR GUID stored in the local machine
    /// registry, with an empty string as the fallback, and opens quick export only if that server
    /// is logged on.
    /// </summary>
    private void MnuQuickExport_Click(object sender, EventArgs e)
    {
        CServer srv = LocalServices.DvrServers.GetServerByRemoteGUID(
            (string)CRegistry.ReadRegKey(RegistryHive.LocalMachine, @"Software\ZENLELIX Tech\Vigil DVR", @"DVRGUID", string.Empty), false);

        if (srv.NotNull("srv") && srv.LoggedOn)
        {
            ShowQuickExport(srv);
        }
    }

    /// <summary>
    /// Persists the window state and desktop bounds, then records in the current user's registry
    /// whether the window was closed in full screen, written as -1 for full screen and 0 otherwise.
    /// </summary>
    private void SaveWindowState()
    {
        _wndStatusPersistence.SaveWndStateAndDesktopBounds();

        //Save whether vigil was closed in fullscreen
        CRegistry.WriteRegKey(RegistryValueKind.DWord, Registry.CurrentUser, @"Software\ZENLELIX Tech\Vigil Client", "ClosedInFullscreenMode", (FullScreen ? -1 : 0).ToString());
    }

    /// <summary>
    /// Recomputes which live toolbar buttons are usable from the current live feed counts, and does
    /// nothing once the form is disposed.
    /// </summary>
    public void UpdateModularToolbar()
    {
        if (!IsDisposed && LocalServices.LiveProvider.NotNull("LocalServices.LiveProvider"))
        {
            bool atLeastOnelive = LocalServices.LiveProvider.LiveFeedCount() > 0;
            // Feeds that are not digital presets are counted as PTZ-capable. For example, 3 live
            // feeds with 1 digital preset give 2, so PTZ is enabled; 3 feeds with 3 digital
            // presets give 0, so PTZ stays disabled.
            bool atLeast1PtzLive = LocalServices.LiveProvider.LiveFeedCount() - LocalServices.LiveProvider.DigitalPresetCount() > 0;

            // With no live feeds left, the layout tab is shown if it is visible, and the suspend
            // state is cleared on both the button and the global flag, so a later feed does not
            // start out suspended.
            if (!atLeastOnelive)
            {
                if (TabModular.IsPageVisible(TabModularId.TabLayout))
                    TabModular.SetSelectedPage(TabModularId.TabLayout);

                ((ToolStripButton)tbrLive.Items["SuspendFeed"]).Checked = false;
                CGlobals.AllLiveFeedsSuspendByBtn = false;
            }

            // The toolbar stays disabled while the playback snap layout page is displayed, even if
            // live feeds exist.
            bool enableModularToolbar = atLeastOnelive && CSnapLayout.GetDisplayedSnapLayoutPage() != "playback";

            tbrLive.Enabled = enableModularToolbar;
            foreach (ToolStripItem itm in tbrLive.Items)
            {
                if (itm.Name == "PTZ")
                {
                    // PTZ needs both the general enable and at least one PTZ-capable feed; every
                    // other item follows the general enable alone.
                    itm.Enabled = (enableModularToolbar & atLeast1PtzLive);
                }
                else
                {
                    itm.Enabled = enableModularToolbar;
                }
            }
        }
    }

    /// <summary>
    /// Opens the camera's web interface for a selected camera or digital PTZ node. It returns
    /// quietly if nothing is selected or the node's server GUID is not in the server collection.
    /// </summary>
    private void MnuCameraRightClickWebInterface_Click(object sender, EventArgs e)
    {
        Node node = Sites.SelectedNode;

        if (node == null)
        {
            return;
        }

        if (node is CameraNode || node is DigitalPTZ)
        {
            string guid = CTreeViewClient.GetTVCGetGUID(node.Data);
            CServer srv = LocalServices.DvrServers[guid];

            if (srv == null)
            {
                return;
            }
            
            RemoteWebBrowser.frmRemoteWebBrowser remoteWebBrowser = new RemoteWebBrowser.frmRemoteWebBrowser(srv);
            // The camera number taken from the tree data is passed plus one, so tree camera 0 is
            // requested as camera 1.
            remoteWebBrowser.ShowCameraWebInterface(CTreeViewClient.GetTVCCameraNo(node.Data) + 1);
        }
    }

    /// <summary>
    /// Opens the external analytics settings dialog modally for the selected camera or digital PTZ
    /// node. It uses the same lookups, and the same plus-one camera number, as the web interface
    /// handler.
    /// </summary>
    private void MnuCameraRightClickOnboardAnalytics_Click(object sender, EventArgs e)
    {
        Node node = Sites.SelectedNode;

        if (node == null)
        {
            return;
        }

        if (node is CameraNode || node is DigitalPTZ)
        {
            string guid = CTreeViewClient.GetTVCGetGUID(node.Data);
            CServer srv = LocalServices.DvrServers[guid];

            if (srv == null)
            {
                return;
            }

            int iCameraNo = CTreeViewClient.GetTVCCameraNo(node.Data) + 1;
            frmExternalAnalyticsSettings frm = new frmExternalAnalyticsSettings(srv, iCameraNo);
            frm.ShowDialog();
        }
    }

    /// <summary>
    /// Shows the remote desktop view for the selected server node. It returns when the selection is
    /// not a server node or its GUID has no matching server.
    /// </summary>
    private void MnuServerRightClickShowDesktop_Click(object sender, EventArgs e)
    {
        Dvr selDvr = Sites.SelectedNode as Dvr;

        if (selDvr == null)
        {
            return;
        }

        string serverGuid = CTreeViewClient.GetTVCGetGUID(selDvr.Data);
        CServer srv = LocalServices.DvrServers[serverGuid];

        if (srv == null)
        {
            return;
        }
        
        RemoteWebBrowser.frmRemoteWebBrowser remoteWebBrowser = new RemoteWebBrowser.frmRemoteWebBrowser(srv);
        remoteWebBrowser.ShowDesktop();
    }

    /// <summary>
    /// Opens server settings for the selected server node, passing both the server and the node's
    /// raw tree data.
    /// </summary>
    private void MnuServerRightClickServerSettings_Click(object sender, EventArgs e)
    {
        Dvr selDvr = Sites.SelectedNode as Dvr;

        if (selDvr == null)
        {
            return;
        }

        string serverGuid = CTreeViewClient.GetTVCGetGUID(selDvr.Data);
        CServer srv = LocalServices.DvrServers[serverGuid];

        if (srv == null)
        {
            return;
        }

        ServerSettingsHelper.OpenServerSettings(srv, selDvr.Data);
    }

    /// <summary>
    /// Finds the snap layout box for the active playback index and shows its thumbnails; if no box
    /// is found, nothing happens.
    /// </summary>
    private void MnuViewThumbnails_Click(object sender, EventArgs e)
    {   
        frmSnapLayoutPlayback frmPlupback = (frmSnapLayoutPlayback)CSnapLayout.FindSnapLayoutBoxByPlaybackIndex(RunningPlaybacksManager.CurrentActivePlaybackIndex);

        if (frmPlupback != null)
        {
            frmPlupback.ViewThumbnails();
        }
    }

    /// <summary>
    /// Builds the server key for srv and returns the camera nodes stored under it. The simulated
    /// flag tells the tree which kind of server node to search.
    /// </summary>
    public IEnumerable<CameraNode> GetCamerasInDvrFromSideTree(CServer srv)
    {
        return Sites.GetCamerasInDvr(CTreeViewClient.TVCKey(
            CTreeViewClient.EnumTVCType.eTVCServer, srv, 0, "",
            ePlaySpeed.pks_PlayPause, false, false,
            -1, -1, -1,
            -1, 1, 1, 1, eViewMode.VIEW_MODE_Live, 
            -1, -1), srv.IsSimulatedDvr);
    }

    /// <summary>
    /// Unlike the server helpers, this key uses the camera type and nCameraNo, so it addresses one
    /// camera node, whose PTZ presets of the requested kind are returned.
    /// </summary>
    public IEnumerable<Node> GetPTZPresetsInCameraFromSideTree(CServer srv, int nCameraNo, bool isDigitalPreset)
    {
        string keyCamera = CTreeViewClient.TVCKey(CTreeViewClient.EnumTVCType.eTVCCamera, srv, nCameraNo, "",
            ePlaySpeed.pks_PlayPause, false, false,
            -1, -1, -1,
            -1, 1, 1, 1, eViewMode.VIEW_MODE_Live,
            -1, -1);

        return Sites.GetPTZPresetsInCamera(keyCamera, isDigitalPreset);
    }

    private IEnumerable<Relay> GetRelaysInDvrFromSideTree(CServer srv)
    {
        return Sites.GetRelaysInDvr( CTreeViewClient.TVCKey(CTreeViewClient.EnumTVCType.eTVCServer, srv, 0, "", 
            ePlaySpeed.pks_PlayPause, false, false, 
            -1, -1, -1, 
            -1, 1, 1, 1, eViewMode.VIEW_MODE_Live, 
            -1, -1), srv.IsSimulatedDvr);
    }

    /// <summary>
    /// Adds a server node whose description and key come from the server collection entry for
    /// srv.GUID, so srv must already be registered there. When suppressUIUpdates is true, the last
    /// AddDvr flag is false and the default group's visibility is not recalculated, so a caller
    /// adding servers in bulk must call UpdateDefaultServerGroupVisibility itself afterwards.
    /// </summary>
    public void AddDvrToSideTree(CServer srv, bool suppressUIUpdates = false)
    {
        Dvr dvr = Sites.AddDvr(LocalServices.DvrServers[srv.GUID].Description, CTreeViewClient.TVCKey(
            CTreeViewClient.EnumTVCType.eTVCServer, LocalServices.DvrServers[srv.GUID], 0, "",
            ePlaySpeed.pks_PlayPause, false, false,
            -1, -1, -1,
            -1, 1, 1, 1, eViewMode.VIEW_MODE_Live,
            -1, -1), srv.GUID, srv.Path,
            srv.IsReviewStation, srv.IsSimulatedDvr, srv.Type == ServerType.HikServer,
            srv.ServerGroupKey, true, false, false, !suppressUIUpdates);

        //set to show the not-encrypted overlay if needed
        dvr.NotEncryptedStatusVisible = srv.NoEncryptionWarning;

        if (!suppressUIUpdates)
        {
            UpdateDefaultServerGroupVisibility();
        }
    }

    /// <summary>
    /// Removes the server node from the group named by srv.ServerGroupKey, then recalculates
    /// whether the default group should show.
    /// </summary>
    public void RemoveDvrFromSideTree(CServer srv)
    {
        Sites.RemoveDvr(CTreeViewClient.TVCKey(
            CTreeViewClient.EnumTVCType.eTVCServer, srv, 0, "",
            ePlaySpeed.pks_PlayPause, false, false,
            -1, -1, -1,
            -1, 1, 1, 1, eViewMode.VIEW_MODE_Live,
            -1, -1), srv.ServerGroupKey);
        UpdateDefaultServerGroupVisibility();
    }

    /// <summary>
    /// The server group with the empty key is the default group. It stays visible when it is the
    /// only group, or when any of its direct children has children of its own. For example, with
    /// two groups and no servers in the default group's sections, it is hidden.
    /// </summary>
    public void UpdateDefaultServerGroupVisibility()
    {
        var defaultServerGroup = Sites.GetServerGroup("");

        if (defaultServerGroup != null)
        {
            //if this is the default server-group, hide it if it is empty or there are multiple server groups and it is empty
            defaultServerGroup.IsVisible = Sites.ServerGroups.Count == 1 || defaultServerGroup.Children.Any(c => c.Children.Count > 0);

            //now that we know where the default server group is, we put the Garbenia node there, as well
            if (LocalServices.Garbenia.UsingGarbenia)
            {
                // The Garbenia node is re-added under the default server group whenever its
                // visibility is recalculated.
                sites.AddGarbeniaNode(sites.GetGarbeniaNode());
            }
        }
    }

    /// <summary>
    /// Same as the other overload, except the caller names the group the node is removed from
    /// instead of relying on srv.ServerGroupKey.
    /// </summary>
    public void RemoveDvrFromSideTree(CServer srv, string serverGroupKey)
    {
        Sites.RemoveDvr(CTreeViewClient.TVCKey(
            CTreeViewClient.EnumTVCType.eTVCServer, srv, 0, "",
            ePlaySpeed.pks_PlayPause, false, false,
            -1, -1, -1,
            -1, 1, 1, 1, eViewMode.VIEW_MODE_Live,
            -1, -1), serverGroupKey);
        UpdateDefaultServerGroupVisibility();
    }

    /// <summary>
    /// Returns the server node stored under srv's server key, or whatever GetNodeByData returns
    /// when nothing matches; FindCameraSitesNode relies on that result being null when the node is
    /// missing.
    /// </summary>
    public Dvr GetDvrFromSideTree(CServer srv)
    {
        return Sites.GetNodeByData<Dvr>(CTreeViewClient.TVCKey(
            CTreeViewClient.EnumTVCType.eTVCServer, srv, 0, "",
            ePlaySpeed.pks_PlayPause, false, false,
            -1, -1, -1,
            -1, 1, 1, 1, eViewMode.VIEW_MODE_Live,
            -1, -1));
    }

    /// <summary>
    /// Replaces a server's tree node when its node class no longer matches the server's kind:
    /// simulated servers need a UdpCamera node, review stations a ReviewStation node, and all
    /// others a Server node. For example, a server that becomes a review station while shown as a
    /// Server node is removed and re-added.
    /// </summary>
    public void ChangeDvrType(CServer srv)
    {
        Dvr oldServer = Sites.GetNodeByData<Dvr>(CTreeViewClient.TVCKey(
            CTreeViewClient.EnumTVCType.eTVCServer, srv, 0, "",
            ePlaySpeed.pks_PlayPause, false, false,
            -1, -1, -1,
            -1, 1, 1, 1, eViewMode.VIEW_MODE_Live,
            -1, -1));

        bool change = false;
        if (srv.IsSimulatedDvr)
        {
            change = !(oldServer is UdpCamera);
        }
        else
        {
            change = (srv.IsReviewStation && !(oldServer is BriraZo.NET.ReviewStation)) ||
                (!srv.IsReviewStation && !(oldServer is Server));
        }

        if (change)
        {
            oldServer.Parent.Children.Remove(oldServer);
            // The replacement is added with the full UI update flag, and is then expanded and
            // selected so it stays in view where the old node was.
            Dvr newServer = Sites.AddDvr(LocalServices.DvrServers[srv.GUID].Description, CTreeViewClient.TVCKey(
                CTreeViewClient.EnumTVCType.eTVCServer, LocalServices.DvrServers[srv.GUID], 0, "",
                ePlaySpeed.pks_PlayPause, false, false,
                -1, -1, -1,
                -1, 1, 1, 1, eViewMode.VIEW_MODE_Live,
                -1, -1), srv.GUID, srv.Path,
                srv.IsReviewStation, srv.IsSimulatedDvr, srv.Type == ServerType.HikServer, srv.ServerGroupKey, true, false, false, true);

            newServer.NotEncryptedStatusVisible = srv.NoEncryptionWarning;
            newServer.IsExpanded = true;
            newServer.IsSelected = true;
        }
    }

    /// <summary>
    /// Adds a camera node under the server identified by srv's server key. The simulated flag
    /// selects the kind of parent node to look for.
    /// </summary>
    private CameraNode AddCameraToSideTree(string cameraKey, string header, string icon, string defaultIcon,
        CServer srv)
    {
        return Sites.AddCamera(cameraKey, header, icon, defaultIcon, CTreeViewClient.TVCKey(
            CTreeViewClient.EnumTVCType.eTVCServer, srv, 0, "",
            ePlaySpeed.pks_PlayPause, false, false,
            -1, -1, -1,
            -1, 1, 1, 1, eViewMode.VIEW_MODE_Live,
            -1, -1), srv.IsSimulatedDvr);
    }

    /// <summary>
    /// Adds a digital PTZ preset node under the given camera key, with the server key supplying the
    /// parent server.
    /// </summary>
    private DigitalPTZ AddDigitalPTZPresetToSideTree(string cameraKey, string ptzKey, string header, CServer srv)
    {
        return Sites.AddDigitalPTZPreset(cameraKey, ptzKey, header, CTreeViewClient.TVCKey(
                CTreeViewClient.EnumTVCType.eTVCServer, srv, 0, "",
                ePlaySpeed.pks_PlayPause, false, false,
                -1, -1, -1,
                -1, 1, 1, 1, eViewMode.VIEW_MODE_Live,
                -1, -1));
    }

    private CameraNode GetCameraByKeyFromSideTree(string cameraKey)
    {
        return Sites.GetNodeByData<CameraNode>(cameraKey);
    }

    /// <summary>
    /// Shows or hides nodes of type T that belong to the server identified by srv's server key.
    /// </summary>
    private void SetNodeVisibility<T>(CServer srv, bool isVisible) where T : Node
    {
        Sites.SetNodeVisibility<T>(CTreeViewClient.TVCKey(
            CTreeViewClient.EnumTVCType.eTVCServer, srv, 0, "",
            ePlaySpeed.pks_PlayPause, false, false,
            -1, -1, -1,
            -1, 1, 1, 1, eViewMode.VIEW_MODE_Live,
            -1, -1), isVisible);
    }

    /// <summary>
    /// Collects the servers that a group, section or folder node stands for. Group and section
    /// nodes query the server collection by the node's data, while folders walk their server nodes
    /// recursively. Any other node type yields an empty list.
    /// </summary>
    private IEnumerable<CServer> GetServersByNode(Node node)
    {
        List<CServer> ret = [];
        if (node is BriraZo.NET.ServerGroup)
        {
            ret = LocalServices.DvrServers.GetAllServers(false, node.Data).ToList();
        }
        else if (node is ServersSection)
        {
            // The servers section covers both normal servers and simulated (UDP camera) servers,
            // so both lists are merged.
            ret = LocalServices.DvrServers.GetAllNormalServers(false, node.Data).ToList();
            ret.AddRange(LocalServices.DvrServers.GetAllUdpCameras(false, node.Data));
        }
        else if (node is ReviewStationSection)
        {
            ret = LocalServices.DvrServers.GetAllReviewStations(false, node.Data).ToList();
        }
        else if (node is Folder)
        {
            var allDvrsInFolder = node.GetChildNodesByType<Dvr>(true);
            foreach (Node dvrNode in allDvrsInFolder)
            {
                // Folder entries whose GUID has no matching server are skipped rather than added
                // as null.
                CServer srv = LocalServices.DvrServers[CTreeViewClient.GetTVCGetGUID(dvrNode.Data)];
                if (srv != null)
                {
                    ret.Add(srv);
                }
            }
        }

        return ret;
    }

    /// <summary>
    /// Starts a copy drag from the search results and remembers the dragged node in
    /// SelectedSearchCameraNode for HandleLiveDragDrop. Top-level nodes, which have no parent, are
    /// never dragged.
    /// </summary>
    private void TvwSearchResults_ItemDrag(object sender, ItemDragEventArgs e)
    {
        //Only able to do drag/drop if cameras are showing
        if (!optSearchCameras.Checked)
        {
            return;
        }

        TreeNode treeNode = (TreeNode)e.Item;
        if (treeNode == null || treeNode.Parent == null)
        {
            return;
        }

        tvwSearchResults.SelectedNode = treeNode;
        SelectedSearchCameraNode = treeNode;

        DoDragDrop(treeNode, DragDropEffects.Copy);
    }

    /// <summary>
    /// Resolves the dragged search result to a camera in the side tree and opens it in the given
    /// live slot. Node names are "guid|camera name"; for example "abc|Front Door" gives server
    /// "abc" and camera "Front Door". A name starting with "|" or lacking one is ignored.
    /// </summary>
    public void HandleLiveDragDrop(int liveIndex)
    {
        if (SelectedSearchCameraNode != null)
        {
            int nPos = SelectedSearchCameraNode.Name.IndexOf("|");
            if (nPos > 0)
            {
                string guid = SelectedSearchCameraNode.Name.Substring(0, nPos);
                CServer server = LocalServices.DvrServers[guid];

                if (server.NotNull("server"))
                {
                    string camName = SelectedSearchCameraNode.Name.Substring(nPos + 1);
                    SelectedNodeInSites = FindCameraSitesNode(server, camName);
                    //If camera not found on server, display error (unless server is logged off)
                    if (SelectedNodeInSites == null && server.LoggedOn)
                    {
                        // The error is only shown for logged-on servers, because a logged-off
                        // server's cameras are not in the tree and their absence is expected.
                        VigilMessageBox.Show(this, Languages.GetLanString("IDS_CAM_NO_LONGER_EXISTS_ON_X").Replace("[XXX]", server.Description),
                            Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
        }

        //Show the camera in the live window
        if (SelectedNodeInSites != null)
        {
            // When no search node resolved, whatever SelectedNodeInSites already held is shown.
            // Any change ShowLive makes to liveIndex stays local, because the parameter is not
            // passed by reference.
            LocalServices.LiveProvider.ShowLive(SelectedNodeInSites, ref liveIndex, false);
        }
    }

    /// <summary>
    /// Selects, expands and scrolls to the server's node as a side effect, then returns the first
    /// camera under any camera group whose header exactly equals camName, or null.
    /// </summary>
    private Node FindCameraSitesNode(CServer server, string camName)
    {
        Dvr parentSrv = GetDvrFromSideTree(server);

        if (parentSrv != null)
        {
            //Select the server
            parentSrv.IsSelected = true;
            parentSrv.IsExpanded = true;

            Sites.BringSelectedItemToView();

            //Loop through children looking for cameras folder
            var serverChildren = parentSrv.Children.Where(s => s is CameraGroup);
            foreach (var child in serverChildren)
            {
                //Loop through cameras looking for camera name
                foreach (Node camera in child.Children)
                {
                    if (camera.Header == camName)
                    {
                        return camera;
                    }
                }
            }
        }

        return null;
    }

    /// <summary>
    /// While the suspend button is enabled and checked, each call swaps its image between the two
    /// keys, so repeated calls make it flash; otherwise the plain image is restored.
    /// </summary>
    private void SuspendFeed_ButtonChanged(object sender, System.EventArgs e)
    {
        ToolStripItem suspendFeedbutton = tbrLive.Items["SuspendFeed"];
        string imgKey;

        if (suspendFeedbutton.Enabled && ((ToolStripButton)suspendFeedbutton).Checked)
        {
            imgKey = suspendFeedbutton.ImageKey == "SuspendFeed" ? "SuspendFeedFlash" : "SuspendFeed";
        }
        else
        {
            imgKey = "SuspendFeed";
        }

        // The image key is only assigned when it differs, so unchanged calls leave the button
        // untouched.
        if (suspendFeedbutton.ImageKey != imgKey)
        {
            suspendFeedbutton.ImageKey = imgKey;
        }
    }

    /// <summary>
    /// Compares the current mirror driver registry value with the last one seen. On a change it
    /// resets every renderer, stores the new value and raises the flag that the foreground timer
    /// watches.
    /// </summary>
    private void TmrMirrorDriverDetector_Tick(object sender, EventArgs e)
    {
        Int32 nNewMirrorDriverRegKeyValue = MirrorDriverRegistryValue;

        if (m_nLastMirrorDriverRegKeyValue != nNewMirrorDriverRegKeyValue)
        {
            ResetAllScreensRenderers();
            m_nLastMirrorDriverRegKeyValue = nNewMirrorDriverRegKeyValue;
            m_isMirrorDriverValueChanged = true;
        }
    }

    /// <summary>
    /// While the mirror-driver flag is set, every change of foreground window resets all renderers
    /// again. The flag is cleared once this form itself becomes the foreground window.
    /// </summary>
    private void TmrDetectForeWindowChanged_Tick(object sender, EventArgs e)
    {
        Int32 hWndForeground = Vigil.PInvoke.Win32.GetForegroundWindow();

        if (m_hWndForeground != hWndForeground && m_isMirrorDriverValueChanged)
        {
            ResetAllScreensRenderers();
            m_hWndForeground = hWndForeground;

            if (hWndForeground == Handle.ToInt32())
            {
                m_isMirrorDriverValueChanged = false;
            }
        }
    }

    /// <summary>
    /// Resets the renderer of every live feed in every open virtual switch form.
    /// </summary>
    private void ResetVirtualSwitchRenderers()
    {
        foreach (Form frm in System.Windows.Forms.Application.OpenForms)
        {
            if (frm is frmVirtualSwitch virtualSwitchForm)
            {
                foreach (LiveFeedBase objLiveFeed in virtualSwitchForm.LiveFeeds)
                {
                    objLiveFeed.ResetRenderer();
                }
            }
        }
    }

    /// <summary>
    /// The in-progress flag stops a nested call from starting a second reset while live, playback
    /// and virtual switch renderers are being reset.
    /// </summary>
    private void ResetAllScreensRenderers()
    {
        if (!m_isResetingAllScreenRenders)
        {
            m_isResetingAllScreenRenders = true;
            LocalServices.LiveProvider.ResetRenderers();
            RunningPlaybacksManager.ResetRenderers();
            ResetVirtualSwitchRenderers();
            m_isResetingAllScreenRenders = false;
        }
    }

    private void OptGarbeniaDoors_CheckedChanged(object sender, EventArgs e)
    {
        DoServerListSearch();
    }

    /// <summary>
    /// Detected keyboard abuse logs off every server.
    /// </summary>
    private void KeyboardAbuseDetector_AbuseDetected(object sender, EventArgs e)
    {
        CGlobals.LogOffAllServers();
    }

    /// <summary>
    /// Restricts or locks footage on the active playback, or on all visible playbacks when
    /// allPlaybacks is true. It first checks lock size limits, then gets a name and notes, then
    /// calls the helper and reports the result.
    /// </summary>
    private void MarkFootage(bool allPlaybacks, bool restrict, bool markedRegionOnly, string name = null, string notes = null)
    {
        List<CPlayback> playbacks = [];
        if (allPlaybacks)
        {
            //get all playbacks that are on dvrs that don't support their respective restriction type
            playbacks.AddRange(RunningPlaybacksManager.GetVisiblePlaybacks().Where((p) => !p.IsStitchedPlayback && ((restrict && p.Server.CanRestrictVideo) || (!restrict && p.Server.CanLockVideo))));
        }
        else
        {
            playbacks.Add(RunningPlaybacksManager.CurrentActivePlayback);
        }

        //if restricting, there are no limits to the size of the footage, otherwise make sure they fall within the lockable range
        if ((!restrict) && (!MarkedFootageHelper.IsFootageLockable(playbacks, markedRegionOnly, out var notLockable, out var allVersesNotLockable)))
        {
            if (notLockable.Count == allVersesNotLockable.Count)
            {
                VigilMessageBox.Show(Languages.GetLanString("IDS_LOCK_VIDEO_FAIL_TOO_BIG"), Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            else
            {
                string errMessage = Languages.GetLanString("IDS_LOCK_VIDEO_FAIL_TOO_BIG_MULTISERVER") + "\r\n\r\n";
                foreach (var server in allVersesNotLockable)
                {
                    errMessage += server.Description + "\r\n";
                }
                errMessage += "\r\n";
                errMessage += Languages.GetLanString("IDS_CONTINUE_LOCK_VIDEO_REMAINING");
                if (VigilMessageBox.Show(errMessage, Text, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) != DialogResult.OK)
                {
                    return;
                }
                else
                {
                    var newValidPlaybacks = new List<CPlayback>();
                    foreach (var pb in playbacks)
                    {
                        if (!allVersesNotLockable.Contains(pb.Server))
                        {
                            newValidPlaybacks.Add(pb);
                        }
                    }
                    playbacks = newValidPlaybacks;
                }
            }
        }

        // A null name means no name was supplied yet. The dialog is shown only if some server has
        // marked footage version 1 or later, and cancelling it aborts. Its second argument is true
        // when any selected server is older than version 1.
        if (name == null)
        {
            name = "";
            notes = "";
            if (playbacks.Any(p => p.Server.MarkedFootageVersion >= 1))
            {
                using frmEditMarkedFootage frmNameAndNotes =
                    new frmEditMarkedFootage(restrict, playbacks.Any((p) => p.Server.MarkedFootageVersion < 1), true);
                if (frmNameAndNotes.ShowDialog(this) == DialogResult.OK)
                {
                    name = frmNameAndNotes.FootageName;
                    notes = frmNameAndNotes.Notes;
                }
                else
                {
                    return;
                }
            }
        }

        bool bSuccess = false;
        bool bAlreadyLocked = false;
        if (restrict)
        {
            bSuccess = MarkedFootageHelper.RestrictFootage(playbacks, markedRegionOnly, name, notes, out bAlreadyLocked);
        }
        else
        {
            bSuccess = MarkedFootageHelper.LockFootage(playbacks, markedRegionOnly, name, notes, out bAlreadyLocked);
        }

        if (bSuccess)
        {
            VigilMessageBox.Show(Languages.GetLanString(restrict ? "IDS_VIDEO_HAS_BEEN_RESTRICTED" : "IDS_VIDEO_HAS_BEEN_LOCKED"),
                Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            if (restrict)
            {
                if (VigilMessageBox.Show(Languages.GetLanString("IDS_LOCK_VIDEO_PROMPT"),
                       Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // After a successful restrict the user may also lock the same footage. The
                    // recursive call passes the already chosen name and notes, so the name dialog
                    // is not shown again, even when they are empty.
                    MarkFootage(allPlaybacks, false, markedRegionOnly, name, notes);
                }
            }
        }
        else
        {
            VigilMessageBox.Show(Languages.GetLanString(restrict ? "IDS_FAIL_RESTRICT_VIDEO" : "IDS_FAIL_LOCK_VIDEO"),
                Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }

    /// <summary>
    /// Acts only when the menu has no drop-down items; otherwise its sub-items choose between the
    /// single camera and all camera variants.
    /// </summary>
    private void MnuRestrictVideoAll_Click(object sender, EventArgs e)
    {
        if (!mnuRestrictVideoAll.HasDropDownItems)
        {
            MarkFootage(false, true, false);
        }
    }

    /// <summary>
    /// Restricts the active playback's footage only.
    /// </summary>
    private void MnuRestrictVideoAllSingleCam_Click(object sender, EventArgs e)
    {
        MarkFootage(false, true, false);
    }

    /// <summary>
    /// Restricts footage on every visible playback whose server supports restriction.
    /// </summary>
    private void MnuRestrictVideoAllAllCams_Click(object sender, EventArgs e)
    {
        MarkFootage(true, true, false);
    }
}
