/*
 * Turns clicks on the main form's toolbars, the playback toolbar and the sites-tree context menus
 * into actions on the active playback, on servers, on the live provider or on snap layout pages.
 * Most server actions start from Sites.SelectedNode: its Data gives a GUID through
 * CTreeViewClient, the GUID is looked up in LocalServices.DvrServers, and the result passes a
 * CGlobals.NotNull check before it is used. Shared state includes
 * RunningPlaybacksManager.CurrentActivePlayback, the re-entrancy flags of the main toolbar menu
 * and the groups toolbar, and the Tag of the Tools button, which holds the last tool run. Longer
 * UI work is wrapped in CanvasOn/CanvasOff pairs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ATLLIVEFEEDCLIENTLib;
using Microsoft.Win32;
using BriraZo.NET;
using VIGILClient;
using Vigil.Core;
using Vigil.Gui.Forms;
using VIGILClient.VIGILCom.VigilCommon;
using VIGILClient.DVRsSetup;
using VIGILClient.Playback;
using VIGILClient.Search;
using VIGILClient.ClientSettings;
using VIGILClient.Snaplayout;
using VIGILClient.VPOS;

namespace VIGILClient.MainUI
{
    internal partial class MDIForm1 : FormVigilBase, VIGILClient.Garbenia.UI.IGarbeniaUI
    {
        #region Playback tool bar button handlers

        /// <summary>
        /// Switches the active playback to PanaViewType 1 with TrueQuad cleared. The next handler
        /// does the same with TrueQuad set, so the two menu items differ only in that flag. Both
        /// need an active playback to exist when the menu is used, because CurrentActivePlayback is
        /// used here without a guard.
        /// </summary>
        private void MnuPlaybackQuad_Click(object eventSender, System.EventArgs eventArgs)
        {
            RunningPlaybacksManager.CurrentActivePlayback.TrueQuad = false;
            RunningPlaybacksManager.CurrentActivePlayback.PanaViewType = 1;
        }

        private void MnuPlaybackQuadTrue_Click(object eventSender, System.EventArgs eventArgs)
        {
            RunningPlaybacksManager.CurrentActivePlayback.TrueQuad = true;
            RunningPlaybacksManager.CurrentActivePlayback.PanaViewType = 1;
        }

        /// <summary>
        /// Passes the print request straight to the active playback. Like the quad handlers, it
        /// expects CurrentActivePlayback to be set.
        /// </summary>
        private void MnuPrintImage_Click(object eventSender, System.EventArgs eventArgs)
        {
            RunningPlaybacksManager.CurrentActivePlayback.PrintBMP();
        }

        #endregion Playback tool bar button handlers

        #region Camera Right click menu Action handling

        /// <summary>
        /// Starts an instant replay for the selected tree node. The replay reaches back by the
        /// InstantReplayPreBuffer playback setting, cast to int. A CameraNode passes -1 for both
        /// trailing preset arguments. A DigitalPTZ passes its digital and physical preset numbers
        /// instead. Any other node type does nothing.
        /// </summary>
        private void MnuCameraRightClickReplayCamera_Click(object eventSender,
                                                           System.EventArgs eventArgs)
        {
            _myLogger.Debug("Instant Replay Started");
            if (Sites.SelectedNode is CameraNode)
            {
                var scptzcam = Sites.SelectedNode as CameraNode;
                if (scptzcam != null)
                {
                    // The node's Data yields the server GUID, which indexes DvrServers. NotNull
                    // stops the replay if no server comes back for that GUID.
                    string sGUID = CTreeViewClient.GetTVCGetGUID(scptzcam.Data);
                    var srv = LocalServices.DvrServers[sGUID];
                    if (CGlobals.NotNull(srv, "srv"))
                    {
                        CSearch.QuickPlayback(srv, CTreeViewClient.GetTVCCameraNo(scptzcam.Data),
                                              (int)SettingsManager.GetSettingInstance<PlaybackSettings>().InstantReplayPreBuffer,
                                              "", true, null, -1, -1, -1);
                    }
                }
            }
            else if (Sites.SelectedNode is DigitalPTZ)
            {
                // Same lookup as the camera branch, except that the last two QuickPlayback
                // arguments carry the DigitalPTZ and physical PTZ preset numbers read from the
                // node's Data rather than -1.
                var scptzcam = Sites.SelectedNode as DigitalPTZ;
                string sGUID = CTreeViewClient.GetTVCGetGUID(scptzcam.Data);
                var srv = LocalServices.DvrServers[sGUID];
                if (CGlobals.NotNull(srv, "srv"))
                {
                    CSearch.QuickPlayback(srv, CTreeViewClient.GetTVCCameraNo(scptzcam.Data),
                                          (int)
                                          SettingsManager.GetSettingInstance<PlaybackSettings>().
                                              InstantReplayPreBuffer,
                                          "", true, null, -1,
                                          CTreeViewClient.GetTVCDigitalPTZPresetNo(scptzcam.Data),
                                          CTreeViewClient.GetTVCPhysicalPTZPresetNo(scptzcam.Data));
                }
            }
        }

        /// <summary>
        /// Opens audio talk on the selected node's server and camera number. CameraNode and
        /// DigitalPTZ take the same path because both read the GUID and camera number from Data.
        /// </summary>
        private void MnuCameraRightClickAudioTalk_Click(object eventSender, System.EventArgs eventArgs)
        {
            if (Sites.SelectedNode is CameraNode || Sites.SelectedNode is DigitalPTZ)
            {
                if (Sites.SelectedNode != null)
                {
                    var srv = LocalServices.DvrServers[CTreeViewClient.GetTVCGetGUID(Sites.SelectedNode.Data)];
                    if (CGlobals.NotNull(srv, "srv"))
                    {
                        LocalServices.AudioTalkService.StartAudioTalk(srv, CTreeViewClient.GetTVCCameraNo(Sites.SelectedNode.Data), true);
                    }
                }
            }
        }

        #endregion Camera Right click menu Action handling

        #region Server Right click menu Action handling

        /// <summary>
        /// Connect logs the server off first if it is already logged on, so the login that follows
        /// always starts from a disconnected server. When the client is the main interface, the
        /// local-server logon path runs and the selected server's GUID is not passed to it.
        /// Otherwise DoLogin runs with the selected server's GUID.
        /// </summary>
        private void MnuServerRightClickConnect_Click(object eventSender, System.EventArgs eventArgs)
        {
            CServer srv = GetSrvFromSelectedNod();
            if (CGlobals.NotNull(srv, "srv"))
            {
                if (srv.LoggedOn)
                {
                    // Logoff here takes false as its first argument, whereas the Disconnect menu
                    // passes true.
                    srv.Logoff(false, true, true);
                }
                if ((bool)SettingsManager.GetSettingInstance<StartupSettings>().UseClientAsMainInterface)
                {
                    HandleLocalServerLogon(true);
                }
                else
                {
                    DoLogin(srv.GUID, false, false, false, true, true, false);
                }
            }
        }

        /// <summary>
        /// Connect As does not log the server off first. It calls the DoLogin overload with out
        /// parameters and passes true as the second argument, where Connect passes false. The
        /// connection, cancel and retry results are not used afterward.
        /// </summary>
        private void MnuServerRightClickConnectAs_Click(object eventSender, System.EventArgs eventArgs)
        {
            CServer srv = GetSrvFromSelectedNod();
            if (CGlobals.NotNull(srv, "srv"))
            {
                bool bConnected, bUserCancelled;
                int nRetries;
                DoLogin(srv.GUID, true, false, false, true, out bConnected, out bUserCancelled, out nRetries, null, true, false, true, false);
            }
        }

        /// <summary>
        /// Disconnect suspends layout and raises the canvas, then wraps the logoff in try/finally.
        /// That way snap layout updates are unlocked and the cursor is restored even if Logoff
        /// throws. CanvasOff and ResumeLayout sit after the finally block, so they run only when
        /// the logoff completes normally.
        /// </summary>
        private void MnuServerRightClickDisconnect_Click(object eventSender, System.EventArgs eventArgs)
        {
            this.SuspendLayout();
            CanvasOn();
            try
            {
                Cursor = Cursors.WaitCursor;
                // Snap layout updates stay locked for the whole logoff, and the finally block
                // releases them with true.
                CSnapLayout.LockSnapLayoutUpdates();
                CServer srv = GetSrvFromSelectedNod();
                if (CGlobals.NotNull(srv, "srv"))
                {
                    srv.Logoff(true, true, true);
                }
            }
            finally
            {
                CSnapLayout.UnlockSnapLayoutUpdates(true);
                Cursor = Cursors.Default;
            }
            CanvasOff();
            this.ResumeLayout();
        }

        /// <summary>
        /// Refresh acts only on a logged-on server. It records whether the server's Dvr node in the
        /// side tree was expanded and passes that to Relogin as denyAllowAppend, then reselects the
        /// Dvr node. If the server has no Dvr node in the side tree, false is passed and nothing is
        /// reselected.
        /// </summary>
        private void MnuServerRightClickRefreshServer_Click(object eventSender, System.EventArgs eventArgs)
        {
            CServer srv = GetSrvFromSelectedNod();
            if (CGlobals.NotNull(srv, "srv"))
            {
                if (srv.LoggedOn)
                {
                    Dvr dvr = GetDvrFromSideTree(srv);
                    bool denyAllowAppend = false;
                    if (dvr != null)
                    {
                        denyAllowAppend = dvr.IsExpanded;
                    }
                    Relogin(srv, denyAllowAppend);
                    if (dvr != null)
                    {
                        dvr.IsSelected = true;
                    }
                }
            }
        }

        /// <summary>
        /// Builds a multi-connect dialog from every server that GetServersByNode returns for the
        /// selected node. The dialog is shown only when at least one of them is unconnected. The
        /// using block disposes the dialog whether or not it was shown.
        /// </summary>
        private void MnuServerRootRightClick_ConnectALL_Click(object eventSender, System.EventArgs eventArgs)
        {
            Node cvtSelectedNode = Sites.SelectedNode;
            if (cvtSelectedNode != null)
            {
                using (var formmutliconnect = new VIGILClient.DVRsSetup.frmMultiServerConnect(GetServersByNode(cvtSelectedNode), ""))
                {
                    if (formmutliconnect.HasUnconnectedServers)
                    {
                        formmutliconnect.ShowDialog(this);
                        // Runs only after the modal dialog closes, putting the virtual switch
                        // input back to its earlier state.
                        LocalServices.VirtualSwitchModule.RestoreInputState();
                    }
                }
            }
        }

        /// <summary>
        /// Logs off each logged-on server below the selected node with the same arguments as
        /// Connect's logoff. Servers that are not logged on are skipped. Unlike single-server
        /// Disconnect, there is no canvas, cursor or snap layout locking here.
        /// </summary>
        private void MnuServerRootRightClick_DisconnectALL_Click(object eventSender, System.EventArgs eventArgs)
        {
            Node cvtSelectedNode = Sites.SelectedNode;
            if (cvtSelectedNode != null)
            {
                var srvs = GetServersByNode(cvtSelectedNode);
                foreach (CServer srv in srvs)
                {
                    if (srv.LoggedOn)
                    {
                        srv.Logoff(false, true, true);
                    }
                }//end for each
            }
        }

        /// <summary>
        /// Re-logs every Dvr node found by GetChildNodesByType&lt;Dvr&gt;(true) under the given
        /// node. Servers that are missing or not logged on are skipped, so only connected servers
        /// are refreshed. LoggedOn is set to false before DoLogin is called for each server.
        /// </summary>
        private void RefreshServersByTreeNode(Node node)
        {
            foreach (Node dvrNode in node.GetChildNodesByType<Dvr>(true))
            {
                CServer srv = LocalServices.DvrServers[CTreeViewClient.GetTVCGetGUID(dvrNode.Data)];
                if (srv != null && srv.LoggedOn)
                {
                    srv.LoggedOn = false;
                    DoLogin(srv.GUID, false, false, true, true, false, false);
                }
            }
        }

        /// <summary>
        /// Refreshes the servers under the currently selected node. The walk itself is done by
        /// RefreshServersByTreeNode.
        /// </summary>
        private void MnuServerRootRightClick_RefreshALL_Click(object eventSender, System.EventArgs eventArgs)
        {
            RefreshServersByTreeNode(Sites.SelectedNode);
        }

        /// <summary>
        /// Collapses the children of the selected node. Nothing happens when no node is selected.
        /// </summary>
        private void MnuServerRootRightClick_CollapseAll_Click(object sender, EventArgs e)
        {
            Node cvtSelectedNode = Sites.SelectedNode;
            if (cvtSelectedNode != null)
            {
                Sites.CollapseChildren(cvtSelectedNode);
            }
        }
        #endregion Server Right click menu Action handling

        #region Smart Search context menu handling

        /// <summary>
        /// All three smart-search handlers check CurrentActivePlayback with NotNull and do nothing
        /// when there is no active playback. Otherwise each forwards one clear, invert or
        /// select-all call to it.
        /// </summary>
        private void MnuSmartSearchClear_Click(object eventSender, System.EventArgs eventArgs)
        {
            if (CGlobals.NotNull(RunningPlaybacksManager.CurrentActivePlayback, "RunningPlaybacksManager.CurrentActivePlayback"))
            {
                RunningPlaybacksManager.CurrentActivePlayback.SmartSearchClearAll();
            }
        }

        private void MnuSmartSearchInvert_Click(object eventSender, System.EventArgs eventArgs)
        {
            if (CGlobals.NotNull(RunningPlaybacksManager.CurrentActivePlayback, "RunningPlaybacksManager.CurrentActivePlayback"))
            {
                RunningPlaybacksManager.CurrentActivePlayback.SmartSearchInvertAll();
            }
        }

        private void MnuSmartSearchSetAll_Click(object eventSender, System.EventArgs eventArgs)
        {
            if (CGlobals.NotNull(RunningPlaybacksManager.CurrentActivePlayback, "RunningPlaybacksManager.CurrentActivePlayback"))
            {
                RunningPlaybacksManager.CurrentActivePlayback.SmartSearchSelectAll();
            }
        }

        #endregion Smart Search context menu handling

        #region Audio RightClickMenu actions

        /// <summary>
        /// Opens live view for each camera tied to the selected audio channel. When no camera
        /// matches, the list is empty and no live window opens.
        /// </summary>
        private void MnuAudioRightClickShowLive_Click(object eventSender, System.EventArgs eventArgs)
        {
            var audioCameras = GetAudioRelatedCameras();
            if (audioCameras.Count > 0)
            {
                foreach (var cam in audioCameras)
                {
                    ShowLive(cam);
                }
            }
        }

        /// <summary>
        /// Locate the live cameras for this audio
        /// </summary>
        /// <returns>Cameras on the site related to this audio</returns>
        private List<CameraNode> GetAudioRelatedCameras()
        {
            // Always returns a list, empty when nothing is selected, the server is not found, or
            // no channel matches. Each index i whose PriorityAudioChannels entry equals the node
            // header, both trimmed, is used as a camera number to build a camera key. For example,
            // with entries {"Mic A", "", " Mic A "} and header "Mic A", indices 0 and 2 match. The
            // keys for cameras 0 and 2 are then looked up in the side tree, and any camera not
            // present there is skipped.
            var cams = new List<CameraNode>();
            if (Sites.SelectedNode != null)
            {
                Node cvtNode = Sites.SelectedNode;
                string sGuid = CTreeViewClient.GetTVCGetGUID(cvtNode.Data);
                string sChannelName = cvtNode.Header;
                CServer srv = LocalServices.DvrServers[sGuid];
                if (CGlobals.NotNull(srv, "srv"))
                {
                    for (int i = 0; i < srv.PriorityAudioChannels.Length; i++)
                    {
                        if (srv.PriorityAudioChannels[i].Trim() == sChannelName.Trim())
                        {
                            string sKey = CTreeViewClient.TVCKey(
                                CTreeViewClient.EnumTVCType.eTVCCamera,
                                srv, i);
                            CameraNode camera = GetCameraByKeyFromSideTree(sKey);
                            if (camera != null)
                            {
                                cams.Add(camera);
                            }
                        }
                    }
                }
            }
            return cams;
        }

        #endregion Audio RightClickMenu actions

        #region Main Tool Bar button handler

        /// <summary>
        /// Dispatches main-toolbar clicks by the item's Name and returns at once while
        /// IsSuppressingOperation is set. Many cases call PerformClick on the matching menu item,
        /// which raises that item's Click, so the toolbar and the menu go through one handler.
        /// Names that match no case are ignored.
        /// </summary>
        private void TbrMain_ButtonClick(object eventSender, System.EventArgs eventArgs)
        {
            if (IsSuppressingOperation) return;
            var scbutton = (ToolStripItem)eventSender;
            switch (scbutton.Name)
            {
                case "Exit":
                    mnuFileExit.PerformClick();
                    break;
                case "Login":
                    MnuFileLogon_Click(eventSender, eventArgs);
                    break;
                case "LocalServerLogon":
                    // Turning off the auto-logon timer before the manual logon means its Tick
                    // cannot fire another automatic attempt afterward.
                    tmrLocalServerAutoLogon.Enabled = false;
                    HandleLocalServerLogon(false);
                    break;
                case "Servers":
                    mnuServersServers.PerformClick();
                    break;
                case "Sidebar":
                    // Uses the button's Checked state after the click to show or hide the side
                    // panel. The cast expects this item to be a ToolStripButton.
                    ShowHideSidePannel(((ToolStripButton)scbutton).Checked, false);
                    break;
                case "Search":
                    ShowSearchScreen();
                    break;
                case "tbrMain_FullScreen":
                    // Full screen follows the button's Checked state. The image then switches to
                    // "Contract" while full screen is on and back to "FullScreen" when it is off.
                    FullScreen = ((ToolStripButton)scbutton).Checked;
                    scbutton.Image = (FullScreen ? ilsEnabledModular.Images["Contract"] : ilsEnabledModular.Images["FullScreen"]);
                    break;
                case "StopAllButtons":
                    // Stop requests are ignored while a playback is loading or while all live
                    // feeds are being displayed. Otherwise the button's Tag names the stop action,
                    // so Tag must be non-null at this point.
                    if (RunningPlaybacksManager.IsLoadingPlayback || IsDisplayingAllLiveFeeds)
                    {
                        //Do nothing
                    }
                    else
                    {
                        HandleStopAllButtons(scbutton.Tag.ToString());
                    }
                    break;
                case "Settings":
                    mnuSettingsSettings.PerformClick();
                    break;
                case "About":
                    // The About button runs a custom help item only when custom help is enabled,
                    // it is set to replace About, and CanAccessCustomHelp is true. Selected
                    // indexes 1 to 5 map to MnuHelpCustom to MnuHelpCustom5, so index 3 runs
                    // MnuHelpCustom3_Click. Any other index does nothing and does not fall back to
                    // About.
                    var helpOptions = SettingsManager.GetSettingInstance<HelpMenuSettings>();
                    if ((bool)helpOptions.EnableCustomHelp && (bool)helpOptions.EnableReplaceAboutButton && CanAccessCustomHelp)
                    {
                        if(helpOptions.GetSelectedItem().Index == 1)
                            MnuHelpCustom_Click(this, new EventArgs());
                        else if (helpOptions.GetSelectedItem().Index == 2)
                            MnuHelpCustom2_Click(this, new EventArgs());
                        else if (helpOptions.GetSelectedItem().Index == 3)
                            MnuHelpCustom3_Click(this, new EventArgs());
                        else if (helpOptions.GetSelectedItem().Index == 4)
                            MnuHelpCustom4_Click(this, new EventArgs());
                        else if (helpOptions.GetSelectedItem().Index == 5)
                            MnuHelpCustom5_Click(this, new EventArgs());
                    }
                    else
                        mnuHelpAbout.PerformClick();
                    break;
                case "TogglePage":
                    // Any page other than "playback", including an unrecognised one, switches to
                    // playback. Only "playback" switches to live.
                    if (CSnapLayout.GetDisplayedSnapLayoutPage() == "playback")
                    {
                        //Switch to Live Page
                        CSnapLayout.DisplaySnapLayoutPage("live");
                    }
                    else
                    {
                        //Switch to Playback Page
                        CSnapLayout.DisplaySnapLayoutPage("playback");
                    }
                    // Reads the displayed page again instead of assuming the switch worked, so the
                    // stop-all buttons match the page actually shown.
                    if (CSnapLayout.GetDisplayedSnapLayoutPage() == "playback")
                    {
                        ChangeStopAllButtons("StopAllPlayback");
                    }
                    else
                    {
                        ChangeStopAllButtons("StopAllLive");
                    }
                    break;
                case "SaveGroup":
                    LocalServices.LiveProvider.SaveGroup();
                    break;
                case "Tools":
                    // The main part of the Tools button reruns whatever tool its Tag holds.
                    // DisplayToolsMenuTool stores that name each time a tool runs.
                    DisplayToolsMenuTool(System.Convert.ToString(scbutton.Tag));
                    break;
                case "UserManual":
                    mnuHelpUserGuide.PerformClick();
                    break;
            }
        }

        /// <summary>
        /// InTbrMain_ButtonMenuClick blocks re-entrant calls, for example when a PerformClick below
        /// leads back into this handler. The finally block clears it even on error. Exceptions are
        /// caught and discarded, so a failing action ends silently. Items whose owner is the Tools
        /// button are routed by Name to DisplayToolsMenuTool, and all others go through the switch.
        /// </summary>
        private void TbrMain_ButtonMenuClick(object eventSender, System.EventArgs eventArgs)
        {
            if (InTbrMain_ButtonMenuClick)
            {
                return;
            }
            InTbrMain_ButtonMenuClick = true;
            var scbutton = eventSender as ToolStripMenuItem;
            try
            {
                if (scbutton.OwnerItem.Name == "Tools")
                {
                    DisplayToolsMenuTool(scbutton.Name);
                }
                else
                {
                    switch (scbutton.Name)
                    {
                        case "SearchScreen":
                            ShowSearchScreen();
                            break;
                        case "CustomSearch":
                            mnuCustomSearch.PerformClick();
                            break;
                        case "SearchMonitor":
                            mnuSearchMonitor.PerformClick();
                            break;
                        case "SettingsImport":
                            mnuSettingsImport.PerformClick();
                            break;
                        case "SettingsExport":
                            mnuSettingsExport.PerformClick();
                            break;
                        case "ConnectVCM":
                            mnuServersConnectVCM.PerformClick();
                            break;
                        case "ConnectLocal":
                            mnuServersLocalSettings.PerformClick();
                            break;
                        // Both page-switch items also update the stop-all buttons, keeping them in
                        // step with the page as the TogglePage case does.
                        case "LivePage":

                            //Switch to Live Page
                            CSnapLayout.DisplaySnapLayoutPage("live");
                            ChangeStopAllButtons("StopAllLive");
                            break;
                        case "PlaybackPage":
                            //Switch to Playback Page
                            CSnapLayout.DisplaySnapLayoutPage("playback");
                            ChangeStopAllButtons("StopAllPlayback");
                            break;
                        // Closes the camera control UI before closing all windows, both under a
                        // single canvas raise.
                        case "StopAll":
                            CanvasOn();
                            LocalServices.LiveProvider.CloseCameraControl();
                            CloseAllWindows(true);
                            CanvasOff();
                            break;

                        case "StopAllPlayback":
                            CanvasOn();
                            CloseAllPlaybacks();
                            CanvasOff();
                            break;
                        case "StopAllLive":
                            // Unlike the other stop actions, closing all live views is not wrapped
                            // in CanvasOn/CanvasOff.
                            CloseAllLive();
                            break;

                        // Unloads only the unsynced or only the synced playbacks, each under its
                        // own canvas raise.
                        case "StopUnsynced":
                            CanvasOn();
                            RunningPlaybacksManager.UnloadUnsyncedPlaybacks();
                            CanvasOff();
                            break;

                        case "StopSynced":
                            CanvasOn();
                            RunningPlaybacksManager.UnloadSyncedPlaybacks();
                            CanvasOff();
                            break;
                    }
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                InTbrMain_ButtonMenuClick = false;
            }
        }

        /// <summary>
        /// Hides the drop-down first, then looks for a group keyed by the clicked item's text under
        /// the servers-root node of tvwGroups, and loads it if found. Find(...)[0] expects that
        /// root node to exist. The search runs twice, once to test for the key and once to fetch
        /// the node.
        /// </summary>
        private void SaveGroup_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            SaveGroup.HideDropDown();
            if (tvwGroups.Nodes.Find(
                CTreeViewClient.TVCKey(CTreeViewClient.EnumTVCType.eTVCServersRoot),
                true)[0].Nodes.ContainsKey(CTreeViewClient.GetTVCGroupKey(e.ClickedItem.Text)))
            {
                LoadSavedViewNode(tvwGroups.Nodes.Find(
                    CTreeViewClient.TVCKey(CTreeViewClient.EnumTVCType.eTVCServersRoot),
                    true)[0].Nodes[CTreeViewClient.GetTVCGroupKey(e.ClickedItem.Text)]);
            }
        }

        /// <summary>
        /// Stores the tool name in the Tools button's Tag and refreshes its menu before running the
        /// tool, so the button's main click repeats this choice later. The name is then written to
        /// HKEY_CURRENT_USER as LastUsedTool. The write happens even when the name matches none of
        /// the cases below.
        /// </summary>
        private void DisplayToolsMenuTool(string sTool)
        {
            ToolStripItem menuItemParent = tbrMain.Items["Tools"];
            menuItemParent.Tag = sTool;
            UpdateToolsButtonMenu();
            switch (sTool)
            {
                case "QuickExport":
                    mnuQuickExport.PerformClick();
                    break;
                case "Browse":
                    mnuFileBrowser.PerformClick();
                    break;
                case "SiteMap":
                    mnuViewSiteMap.PerformClick();
                    break;
                case "Alarms":
                    mnuViewAlarm.PerformClick();
                    break;
                case "Switch":
                    mnuViewSwitch.PerformClick();
                    break;
                case "Counterfource":
                    ShowCounterFourceUI();
                    break;
                case "Archive":
                    // The archive tool is called directly, with the Tools button as its sender,
                    // instead of through a menu item's PerformClick.
                    MnuFileVigilArchive_Click(menuItemParent, new EventArgs());
                    break;
            }

            CRegistry.WriteRegKey(RegistryValueKind.String,
                                  Registry.CurrentUser,
                                  @"Software\ZENLELIX Tech\Vigil Client", "LastUsedTool", sTool);
        }
        #endregion Main Tool Bar button handler

        #region Live Tool Bar button handler

        /// <summary>
        /// Passes every live-toolbar item to the live provider, which decides what the click does.
        /// </summary>
        private void TbrLive_ButtonClick(object eventSender, System.EventArgs eventArgs)
        {
            ToolStripItem scbutton = (ToolStripItem)eventSender;
            if (scbutton != null)
            {
                LocalServices.LiveProvider.ToolBarClick(scbutton);
            }
        }

        /// <summary>
        /// Depend on the current live window selected this method will determined if
        /// the selected window is a camera with PTZ available
        /// </summary>
        public void CheckForModularIcons()
        {
            // Sets the PTZ button's state. The first flag is true when some screen holds a
            // controllable camera, since FirstControllableCameraScreenIndex is negative when none
            // does. The second flag reflects whether the camera control UI is visible. Any
            // exception is swallowed, so a failure leaves the button unchanged.
            try
            {
                CGlobals.ToggleToolbarState(tbrLive, "PTZ",
                                            LocalServices.LiveProvider.FirstControllableCameraScreenIndex >= 0, LocalServices.LiveProvider.IsCameraControlUIVisible);
            }
            catch { }
        }

        #endregion Live Tool Bar button handler

        #region Group Tool Bar button handler


        /// <summary>
        /// Debounces the groups toolbar. A click is ignored while a previous one is running or
        /// within 500 ms after it finished. For example, if a save finishes at 10.000 s, a click at
        /// 10.400 s (400 ms later) is dropped, while one at 10.600 s runs. UtcNow keeps the
        /// interval unaffected by local time-zone or daylight-saving shifts.
        /// </summary>
        private void TbrGroups_ButtonClick(object eventSender, System.EventArgs eventArgs)
        {
            if (m_inTbrGroupsButtonClick || (DateTime.UtcNow - m_lastTbrGroupsButtonClickFinish).TotalMilliseconds <= 500)
            {
                return;
            }
            m_inTbrGroupsButtonClick = true;

            try
            {
                switch (((ToolStripItem)eventSender).Name)
                {
                    case "tbrGroups_Group":
                        LocalServices.LiveProvider.SaveGroup();
                        break;
                    case "tbrGroups_Delete":
                        DeleteGroupCamera();
                        break;
                    case "tbrGroups_GoLive":
                        LoadSavedViewNode();
                        break;
                }
            }
            finally
            {
                // The finish time is stamped after the work completes, so the 500 ms window counts
                // from the end of a slow load, not from its start. Both lines run in finally, so an
                // exception in the handler still clears the flag.
                m_lastTbrGroupsButtonClickFinish = DateTime.UtcNow;
                m_inTbrGroupsButtonClick = false;
            }
        }

        #endregion Group Tool Bar button handler

        #region Sites Tree Action handling

        /// <summary>
        /// For Item nodes, finds the server through the node's Dvr data and acts only when that
        /// server is logged on. The if/else chain then opens the viewer matching the node's type,
        /// and the first matching type wins. For example, a Relay node toggles that relay and a
        /// Refresh node reloads the relay tree. Nodes that are not Items fall through to the
        /// Garbenia branch.
        /// </summary>
        private void Sites_NodeDoubleClick(object eventSender, NodeMouseEventArgs eventArgs)
        {
            Node cvtSelectedNode = Sites.SelectedNode;
            var cvtItem = cvtSelectedNode as Item;
            if (cvtItem != null)
            {
                var dvr = cvtItem.Dvr;
                CServer srv = LocalServices.DvrServers[CTreeViewClient.GetTVCGetGUID(dvr.Data)];
                if (CGlobals.NotNull(srv, "srv") && srv.LoggedOn)
                {
                    if ((cvtSelectedNode is CameraNode) || (cvtSelectedNode is DigitalPTZ))
                    {
                        // The node is recorded on the main form before ShowLive runs, so code
                        // reading SelectedNodeInSites during that call sees this camera.
                        Program.MainForm.SelectedNodeInSites = cvtSelectedNode;
                        ShowLive(cvtSelectedNode);
                    }
                    else if (cvtSelectedNode is DisplayAll)
                    {
                        // Displays all cameras of the server, passing -1 and true.
                        DisplayAll(srv, -1, true);
                    }
                    else if (cvtSelectedNode is Events)
                    {
                        CVPOSClient.VPOSLoadAlarms(srv, null);
                    }
                    else if (cvtSelectedNode is Exceptions)
                    {
                        CVPOSClient.VPOSLoadException(srv);
                    }
                    else if (cvtSelectedNode is VposSettings)
                    {
                        ShowVposSettings(srv);
                    }
                    else if (cvtSelectedNode is PosAtmSearch)
                    {
                        CVPOSClient.VPOSLoadReport(srv);
                    }
                    else if (cvtSelectedNode is QuickSearch)
                    {
                        CVPOSClient.VPOSLoadQuickSearch(srv);
                    }
                    else if (cvtSelectedNode is Refresh)
                    {
                        ShowRelayTree(srv, null);
                    }
                    else if (cvtSelectedNode is Relay)
                    {
                        ToggleRelay(srv, cvtSelectedNode);
                    }
                    else if (cvtSelectedNode is Audio)
                    {
                        SwitchAudio(cvtSelectedNode);
                    }
                    else if (cvtSelectedNode is ServerAlarms)
                    {
                        LocalServices.AlarmsModule.DisplayAlarms(srv);
                    }
                    else if (cvtSelectedNode is PosAtmLive)
                    {
                        LocalServices.PosModule.POSLiveEngine.ShowServerLivePOSDataView(srv, true, -1, false);
                    }
                    else if (cvtSelectedNode is AuditLog)
                    {
                        ShowAuditLog(srv);
                    }
                    else if (cvtSelectedNode is BriraZo.NET.TaggedFootage)
                    {
                        ShowTaggedFootage(srv);
                    }
                    else if (cvtSelectedNode is UserAuditReports)
                    {
                        ShowUserAuditReports(srv);
                    }
                    else if (cvtSelectedNode is UserAuditSettings)
                    {
                        ShowUserAuditSettings(srv);
                    }
                    else if (cvtSelectedNode is FootageDateTimeRange)
                    {
                        ShowFootageRange(srv);
                    }
                    else if (cvtSelectedNode is ChannelDiagnostics)
                    {
                        ShowChannelDiagnostics(srv);
                    }
                    else if (cvtSelectedNode is DataDrive)
                    {
                        ShowDataDrive(srv);
                    }
                    else if (cvtSelectedNode is ServerExports)
                    {
                        ShowServerExportStatus(srv);
                    }
                    else if (cvtSelectedNode is BriraZo.NET.QuickExport)
                    {
                        ShowQuickExport(srv);
                    }
                    else if (cvtSelectedNode is BandwidthTest)
                    {
                        ShowBandwidthTest(srv);
                    }
                    else if (cvtSelectedNode is RemoteExports)
                    {
                        ShowRemoteExportsBrowser(srv);
                    }
                    else if (cvtSelectedNode is EmployeeExceptionReport)
                    {
                        ShowEmployeeExceptionReport(srv);
                    }
                    else if (cvtSelectedNode is ShiftAnalysisReport)
                    {
                        ShowShiftAnalysisOverview(srv);
                    }
                    else if (cvtSelectedNode is PeopleCountingReport)
                    {
                        ShowPeopleCountingReport(srv);
                    }
                    else if (cvtSelectedNode is DwellTimeReport)
                    {
                        ShowDwellTimeReport(srv);
                    }
                    else if (cvtSelectedNode is Heatmaps)
                    {
                        ShowHeatmaps(srv);
                    }
                    else if (cvtSelectedNode is Demographics)
                    {
                        ShowDemographics(srv);
                    }
                    else if (cvtSelectedNode is ObjectSearch)
                    {
                        ShowObjectSearch(srv);
                    }
                    else if (cvtSelectedNode is ObjectExceptions)
                    {
                        ShowObjectExceptions(srv);
                    }
                    else if (cvtSelectedNode is ObjectEvents)
                    {
                        ShowObjectEvents(srv);
                    }
                    else if (cvtSelectedNode is AnprSearch)
                    {
                        ShowAnprSearch(srv);
                    }
                    else if (cvtSelectedNode is AnprAlarmSetup)
                    {
                        ShowAnprAlarmSetup(srv);
                    }
                    else if (cvtSelectedNode is FacesSearch)
                    {
                        ShowFacesSearch(srv);
                    }
                    else if (cvtSelectedNode is FaceProfiles)
                    {
                        ShowFacesManage(srv);
                    }
                    else if (cvtSelectedNode is RuleExceptions)
                    {
                        ShowRuleExceptions(srv);
                    }
                    else if (cvtSelectedNode is RuleEvents)
                    {
                        ShowRuleEvents(srv);
                    }
                    else if (cvtSelectedNode is ManageRestrictedFootage)
                    {
                        ShowManageRestrictedFootage(srv);
                    }
                    else if (cvtSelectedNode is ManageLockedFootage)
                    {
                        ShowManageLockedFootage(srv);
                    }
                    else if (cvtSelectedNode is OnboardAnalytics)
                    {
                        ShowOnboardAnalyticsStatus(srv);
                    }
                    else if (cvtSelectedNode is PerformanceMonitor)
                    {
                        ShowPerformanceMonitor(srv);
                    }
                    else if (cvtSelectedNode is VigilConnectInfo)
                    {
                        ShowVigilConnectInfoWindow(srv);
                    }
                    else if (cvtSelectedNode is POEDiagnostics)
                    {
                        ShowPOEDiagnostics(srv);
                    }
                }
            }
            else //it's one of the Garbenia nodes
            {
                // Garbenia nodes are tested in a fixed order: people, live video, live events,
                // event search, then appliance. Both event views pass the attached door's Id, or
                // an empty string when DoorNode is null. A node matching none of these types is
                // ignored.
                if (cvtSelectedNode is GarbeniaPeopleNode)
                {
                    LocalServices.Garbenia.ShowPeople();
                }
                else
                {
                    BriraZo.NET.GarbeniaLiveVideoNode liveNode = cvtSelectedNode as BriraZo.NET.GarbeniaLiveVideoNode;
                    if (liveNode != null)
                    {
                        ShowGarbeniaLive(liveNode);
                    }
                    else
                    {
                        BriraZo.NET.GarbeniaEventsLiveNode eventsNode = cvtSelectedNode as BriraZo.NET.GarbeniaEventsLiveNode;
                        if (eventsNode != null)
                        {
                            LocalServices.Garbenia.ShowLiveEvents(eventsNode.DoorNode != null ? eventsNode.DoorNode.Id : "");
                        }
                        else
                        {
                            BriraZo.NET.GarbeniaEventsSearchNode searchEventsNode = cvtSelectedNode as BriraZo.NET.GarbeniaEventsSearchNode;
                            if (searchEventsNode != null)
                            {
                                LocalServices.Garbenia.ShowEventSearch(searchEventsNode.DoorNode != null ? searchEventsNode.DoorNode.Id : "");
                            }
                            else //Garbenia Appliance
                            {
                                BriraZo.NET.GarbeniaApplianceNode appliance = cvtSelectedNode as BriraZo.NET.GarbeniaApplianceNode;
                                if (appliance != null)
                                {
                                    LaunchGarbeniaAppliance(appliance);
                                }
                            }
                        }
                    }
                    
                }
            }
        }

        /// <summary>
        /// Shows the VIGIL Connect information window for the server
        /// </summary>
        /// <param name="srv"></param>
        private void ShowVigilConnectInfoWindow(CServer srv)
        {
            // Shows the connect information dialog modally for the given server, and the using
            // block disposes it when it closes.
            using (VIGILClient.ServerDiagnostics.frmVigilConnectInfo frm = new VIGILClient.ServerDiagnostics.frmVigilConnectInfo(srv))
            {
                frm.ShowDialog(this);
            }
        }

        #endregion Sites Tree Action handling
    }
}
