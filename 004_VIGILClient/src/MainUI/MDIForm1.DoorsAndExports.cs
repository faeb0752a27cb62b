/*
 * Links cameras of an access-control door system, called Garbenia here, to the recorder camera
 * tree, and runs the client's quick and remote export workflows. On the door side, Garbenia
 * cameras are matched to tree camera nodes by server alias or IP and by camera number, door status
 * icons are set on linked camera nodes, and menu handlers send refresh, unlock and event requests
 * for a door Id. On the export side, quick export opens a modal parameter dialog, then a progress
 * window starts the shared export core, whose events update the main status label and report the
 * result. Remote export runs through a lazily created browser window whose events feed the same
 * label. The regular, quick and remote running flags are checked before a quick export may start,
 * and they decide which window ShowExportStatus brings forward.
 */
namespace VIGILClient.MainUI
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Drawing.Imaging;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using System.Windows.Forms.Integration;
    using BriraZo.NET;
    using Microsoft.Win32;
    using Vigil.Core;
    using Vigil.Gui;
    using Vigil.Gui.Forms;
    using Vigil.Localization;
    using Vigil.Utils;
    using VIGILClient.ClientSettings;
    using VIGILClient.Export.Remote;
    using VIGILClient.Garbenia.API;
    using VIGILClient.Garbenia.UI;
    using VIGILClient.Playback;
    using VIGILClient.QuickExport;
    using VIGILClient.VIGILCom;
    using VIGILClient.VIGILCom.VigilCommon;
    using Vigil.Log;

    internal partial class MDIForm1 : FormVigilBase, IGarbeniaUI
    {
        /// <summary>
        /// Maps each Garbenia camera to at most one camera node in the side tree. Garbenia cameras
        /// with no matching server, a server that stays logged off, or no matching camera number
        /// add nothing, so the result can be shorter than the input.
        /// </summary>
        private IEnumerable<CameraNode> GetVigilCameraNodes(IEnumerable<Camera> garbeniaCameras)
        {
            var matchedVigilCameraNodes = new List<CameraNode>();

            foreach (var garbeniaCamera in garbeniaCameras)
            {
                // Each Garbenia camera is logged with its identifying fields before matching, so a
                // camera that adds no node can still be traced in the log.
                _myLogger.InfoFormat("garbenia camera: Id: {0}, Name: {1}, DvrUser: {2}, DvrSerial: {3}, DvrCamera: {4}",
                    garbeniaCamera.Id, garbeniaCamera.Name, garbeniaCamera.DvrUser, garbeniaCamera.DvrSerial, garbeniaCamera.DvrCamera);

                // The server is found by its connect alias (the Garbenia DvrSerial) first. The
                // remote-IP lookup runs only when no alias matches, and it takes the first of
                // possibly several servers.
                var dvrServer = LocalServices.DvrServers.FindServerByVigilConnectAlias(garbeniaCamera.DvrSerial);
                if (dvrServer == null)
                {
                    dvrServer = LocalServices.DvrServers.FindServerByRemoteIP(garbeniaCamera.Address).FirstOrDefault();
                }

                if (dvrServer != null)
                {
                    // The recorder's tree node is fetched before any login attempt; its Data is
                    // what GetCamerasInDvr uses below to list that recorder's camera nodes.
                    var dvrInTreeView = GetDvrFromSideTree(dvrServer);
                    if (!dvrServer.LoggedOn)
                    {
                        // A logged-off server is logged in here so that its camera nodes can be
                        // listed; no result is taken from the call, so LoggedOn is tested again
                        // below.
                        DoLogin(dvrServer.GUID, false, false, true);
                    }

                    // Tested again because the login above can leave the server logged off, and
                    // such a server adds no node for this Garbenia camera.
                    if (dvrServer.LoggedOn)
                    {
                        foreach (var cameraNodeInTreeview in sites.GetCamerasInDvr(dvrInTreeView.Data, dvrServer.IsSimulatedDvr))
                        {
                            int cameraNo = CTreeViewClient.GetTVCCameraNo(cameraNodeInTreeview.Data);
                            // The tree camera number is zero-based, while the Garbenia DvrCamera
                            // is a one-based string. Tree camera 0 matches DvrCamera "1", and
                            // camera 15 matches "16".
                            if ((cameraNo + 1).ToString() == garbeniaCamera.DvrCamera)
                            {
                                matchedVigilCameraNodes.Add(cameraNodeInTreeview);
                                // Only the first matching camera in the recorder is taken for each
                                // Garbenia camera.
                                break;
                            }
                        }
                    }
                }
            }

            return matchedVigilCameraNodes;
        }

        /// <summary>
        /// Rebuilds the door-to-cameras map and sets the door status icon on every camera node
        /// linked to a door. It does nothing when Garbenia is not in use.
        /// </summary>
        private void UpdateDoorCameras()
        {
            if (!LocalServices.Garbenia.UsingGarbenia)
            {
                return;
            }

            // The map is rebuilt from nothing on each call, so a camera moved to another door, or
            // a door with no cameras left, keeps no old entry.
            doorCameraNodes.Clear();
            foreach (CameraNode cameraNode in sites.GetNodes<CameraNode>())
            {
                // Each camera node carries its recorder GUID and zero-based camera number; the
                // number, together with the recorder's connect alias, is what GetAssociatedDoor
                // uses to find the door.
                string guid = CTreeViewClient.GetTVCGetGUID(cameraNode.Data);
                int camNo = CTreeViewClient.GetTVCCameraNo(cameraNode.Data);

                CServer server = LocalServices.DvrServers[guid];
                // Nodes whose GUID has no server in DvrServers, and cameras with no associated
                // door, are skipped.
                if (server != null)
                {
                    DoorStatusItem doorStatus = LocalServices.Garbenia.GetAssociatedDoor(server.VigilConnectAlias, camNo);
                    if (doorStatus != null)
                    {
                        // Several cameras can watch one door, so each door Id maps to a list: the
                        // first camera creates the list and later ones are appended.
                        if (doorCameraNodes.ContainsKey(doorStatus.Id))
                        {
                            doorCameraNodes[doorStatus.Id].Add(cameraNode);
                        }
                        else
                        {
                            doorCameraNodes[doorStatus.Id] = new List<CameraNode> { cameraNode };
                        }

                        // The icon name comes from GetDoorStatusIcon and the tooltip shows the
                        // door name, so the tree shows the door state held when this rebuild ran.
                        cameraNode.StatusIcon0 = GetDoorStatusIcon(doorStatus);
                        cameraNode.StatusIcon0TipText = doorStatus.Door;
                        cameraNode.StatusIcon0Visible = true;
                    }
                }
            }
        }
        /// <summary>
        /// Finds the recorder node whose server connect alias equals the appliance's alias,
        /// ignoring case, then expands it and scrolls it into view. Only the first match is used;
        /// with no match nothing changes.
        /// </summary>
        private void LaunchGarbeniaAppliance(GarbeniaApplianceNode node)
        {
            string connectAlias = node.VigilConnectAlias.ToLower();
            foreach (Dvr dvrNode in sites.GetNodes<Dvr>())
            {
                CServer server = LocalServices.DvrServers.FindServer(CTreeViewClient.GetTVCGetGUID(dvrNode.Data));
                if (server != null && server.VigilConnectAlias.ToLower() == connectAlias)
                {
                    dvrNode.IsExpanded = true;
                    sites.BringSelectedItemToView(dvrNode);
                    break;
                }
            }
        }

        private void MnuGarbeniaZoneRefreshDoorStatuses_Click(object sender, EventArgs e)
        {
            if (SelectedNodeInSites is GarbeniaZoneNode zoneNode)
            {
                var doorNodes = zoneNode.GetDoors();
                // Door Ids are keys of a dictionary, so a door listed twice in the zone is
                // refreshed once, and the whole set goes out in one RefreshDoorStatus call; a zone
                // with no doors sends nothing.
                var doorsNeedRefresh = new Dictionary<string, bool>();
                foreach (var doorNode in doorNodes)
                {
                    doorsNeedRefresh[doorNode.Id] = true;
                }

                if (doorsNeedRefresh.Count > 0)
                {
                    LocalServices.Garbenia.RefreshDoorStatus(doorsNeedRefresh.Keys);
                }
            }
        }

        private void MnuGarbeniaDoorRefreshStatus_Click(object sender, EventArgs e)
        {
            // Door menu actions run only when the selected side-tree node is a door node; any
            // other selection makes the click do nothing.
            if (SelectedNodeInSites is GarbeniaDoorNode node)
            {
                LocalServices.Garbenia.RefreshDoorStatus(node.Id);
            }
        }

        private void MnuGarbeniaDoorMomentaryUnlock_Click(object sender, EventArgs e)
        {
            if (SelectedNodeInSites is GarbeniaDoorNode node)
            {
                LocalServices.Garbenia.UnlockDoor(node.Id);
            }
        }

        private void MnuCameraRightClickDoorUnlock_Click(object sender, EventArgs e)
        {
            if (SelectedNodeInSites is CameraNode cameraNode)
            {
                // Door actions on a camera resolve the door the same way UpdateDoorCameras does:
                // recorder GUID to server, then server connect alias plus zero-based camera number
                // to the associated door, whose Id is passed to the Garbenia service.
                string guid = CTreeViewClient.GetTVCGetGUID(cameraNode.Data);
                int camNo = CTreeViewClient.GetTVCCameraNo(cameraNode.Data);

                DoorStatusItem doorStatus = LocalServices.Garbenia.GetAssociatedDoor(LocalServices.DvrServers[guid].VigilConnectAlias, camNo);
                LocalServices.Garbenia.UnlockDoor(doorStatus.Id);
            }
        }

        private void MnuCameraRightClickDoorLiveEvents_Click(object sender, EventArgs e)
        {
            if (SelectedNodeInSites is CameraNode cameraNode)
            {
                // Same door lookup as the unlock action; the door Id opens the live event view for
                // that door.
                string guid = CTreeViewClient.GetTVCGetGUID(cameraNode.Data);
                int camNo = CTreeViewClient.GetTVCCameraNo(cameraNode.Data);

                DoorStatusItem doorStatus = LocalServices.Garbenia.GetAssociatedDoor(LocalServices.DvrServers[guid].VigilConnectAlias, camNo);
                LocalServices.Garbenia.ShowLiveEvents(doorStatus.Id);
            }
        }

        private void MnuCameraRightClickDoorSearchEvents_Click(object sender, EventArgs e)
        {
            if (SelectedNodeInSites is CameraNode cameraNode)
            {
                // Same door lookup as the unlock action; the door Id opens the event search for
                // that door.
                string guid = CTreeViewClient.GetTVCGetGUID(cameraNode.Data);
                int camNo = CTreeViewClient.GetTVCCameraNo(cameraNode.Data);

                DoorStatusItem doorStatus = LocalServices.Garbenia.GetAssociatedDoor(LocalServices.DvrServers[guid].VigilConnectAlias, camNo);
                LocalServices.Garbenia.ShowEventSearch(doorStatus.Id);
            }
        }

        private void MnuCameraRightClickDoorRefresh_Click(object sender, EventArgs e)
        {
            if (SelectedNodeInSites is CameraNode cameraNode)
            {
                // Same door lookup as the unlock action; only that one door's status is refreshed.
                string guid = CTreeViewClient.GetTVCGetGUID(cameraNode.Data);
                int camNo = CTreeViewClient.GetTVCCameraNo(cameraNode.Data);

                DoorStatusItem doorStatus = LocalServices.Garbenia.GetAssociatedDoor(LocalServices.DvrServers[guid].VigilConnectAlias, camNo);
                LocalServices.Garbenia.RefreshDoorStatus(doorStatus.Id);
            }
        }

        /// <summary>
        /// Picks the icon name for a door. An offline door is gray. For an online door, HeldOpen or
        /// ForcedOpen wins over any lock state and gives the red open icon; otherwise the lock
        /// state picks the icon, compared after lowering case. For example, an online door with any
        /// other door status and lock LockedOverridden gets GarbeniaDoorClosedRed, while an unknown
        /// lock state falls through to gray.
        /// </summary>
        private string GetDoorStatusIcon(DoorStatusItem doorStatus)
        {
            if (doorStatus.Online)
            {
                if (doorStatus.DoorStatus.ToLower() == "heldopen" ||
                    doorStatus.DoorStatus.ToLower() == "forcedopen")
                {
                    return "GarbeniaDoorOpenRed";
                }
                else
                {
                    switch (doorStatus.LockStatus.ToLower())
                    {
                        case "unlockednormal":
                            return "GarbeniaDoorOpenBlue";
                        case "lockednormal":
                            return "GarbeniaDoorClosedGreen";
                        case "unlockedoverridden":
                            return "GarbeniaDoorOpenYellow";
                        case "lockedoverridden":
                            return "GarbeniaDoorClosedRed";
                        default:
                            break;
                    }
                }
            }

            return "GarbeniaDoorClosedGray";
        }

        /// <summary>
        /// Stores the logged-in user name only when the client is set up as the main interface;
        /// otherwise nothing is written. The value is written as a string under the current user's
        /// registry hive.
        /// </summary>
        private void SaveLoginUserNameForClientAsMainInterface(string userName)
        {
            var startupSettings = SettingsManager.GetSettingInstance<StartupSettings>();
            if ((bool)startupSettings.UseClientAsMainInterface)
            {
                CRegistry.WriteRegKey(RegistryValueKind.String, Registry.CurrentUser, @"Software\ZENLELIX Tech\Vigil Client", "DvrClientAsMainInterfaceLoggedUser", userName);
            }
        }

        /// <summary>
        /// The quick export parameter dialog is kept between calls and reused until it is disposed,
        /// so the online check in ShowQuickExport runs only when a new dialog is built.
        /// </summary>
        public frmExport ExportingParamsForm { get; set; }
        /// <summary>
        /// Parameters taken from the dialog when an export starts; EasyExport_ExportEnded reads its
        /// Server to reopen the dialog after a cancel.
        /// </summary>
        private ExportParam ExportingParams { get; set; }
        /// <summary>
        /// Progress window of the running quick export; progress events are forwarded to it only
        /// while it has a handle, is not disposing and is visible.
        /// </summary>
        private frmExportingProgress ExportingProgressForm { get; set; }

        /// <summary>
        /// Static guard held for the whole of ShowQuickExport, including the modal ShowDialog; a
        /// call made in the meantime returns at once instead of opening a second dialog.
        /// </summary>
        private static bool IsStartingQuickExport { get; set; }
        public void ShowQuickExport(CServer srv)
        {
            // The call is ignored while another call is still inside this method or the dialog is
            // already on screen.
            if (IsStartingQuickExport || (ExportingParamsForm != null && ExportingParamsForm.IsHandleCreated && ExportingParamsForm.Visible))
            {
                _myLogger.InfoFormat($"frmExport window is alreay opened.");
                return;
            }

            // Only one export of any kind runs at a time: regular, quick and remote exports are
            // each checked, and the user is asked to retry.
            if (ExportHelper.IsRegularExportRunning
                || VIGILClient.QuickExport.ExportCore.Instance.IsExporting
                || IsRemoteExportRunning)
            {
                _myLogger.InfoFormat(Languages.GetLanString("IDS_EXPORT_RUNNING_PLS_RETRY")
                    + "IsRegularExportRunning:{0}, IsQuickExportRunning:{1}, IsRemoteExportRunning:{2}",
                    ExportHelper.IsRegularExportRunning.ToString(), VIGILClient.QuickExport.ExportCore.Instance.IsExporting.ToString(), IsRemoteExportRunning.ToString());

                VigilMessageBox.Show(Languages.GetLanString("IDS_EXPORT_RUNNING_PLS_RETRY"), Languages.GetLanString("IDS_EXPORT"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            IsStartingQuickExport = true;

            // The server is checked only when a new dialog has to be built. The offline path
            // clears the guard itself because it returns before the end of the method.
            if (ExportingParamsForm == null || ExportingParamsForm.IsDisposed)
            {
                if (!srv.CheckOnline(false, true))
                {
                    VigilMessageBox.Show(this,
                        Languages.GetLanString("IDS_UNABLE_TO_CONNECT_TO_SERVER").Replace("[XXX]", Program.CurrentSelectedDVR.Description),
                        Languages.GetLanString("IDS_SOCKET_ERROR_WHILE_CONNECTING") + " [" + Program.CurrentSelectedDVR.Description + "]",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    _myLogger.InfoFormat("[Quick Export] Server [{0}] is offline.", srv.RemoteServer);
                    IsStartingQuickExport = false;
                    return;
                }

                ExportingParamsForm = new frmExport(srv);
            }

            // Reset before showing so that a value left by an earlier run of the reused dialog
            // can't start an export; the dialog sets it when the user starts one.
            ExportingParamsForm.IsQuickExportStarted = false;
            ExportingParamsForm.ShowDialog();
            if (ExportingParamsForm.IsQuickExportStarted)
            {
                // Assigning the singleton through the ExportCore property attaches its event
                // handlers; assigning the same instance again returns early in the setter.
                ExportCore = VIGILClient.QuickExport.ExportCore.Instance;
                ExportingParams = ExportingParamsForm.ExportingParam;

                var exporingProgressFrom = new frmExportingProgress(ExportingParams.ExportDestination.ExportRootDirectory);

                // The export starts 200 ms after the progress window is shown, run on the caller's
                // synchronization context, so StartExport runs after the window is on screen;
                // ExportStarted on the window is set first.
                exporingProgressFrom.Shown += (s, arg) =>
                {
                    new DelayRunner().DelayRunInCallerSyncContext(200, () =>
                    {
                        exporingProgressFrom.ExportStarted = true;
                        ExportCore.StartExport(ExportingParams.ExportItems,
                            ExportingParams.ExportDestination,
                            ExportingParams.ExportSizeChecker,
                            this,
                            ExportingParams.ExportMode,
                            ExportingParams.IsEmbeddedPosData,
                            ExportingParams.ExportAudit);
                    });
                };

                exporingProgressFrom.Show();

                // The destination is saved as soon as the progress window opens, before the
                // delayed export has run.
                DestinationConfig.SaveLastExportDestination(ExportingParams.ExportDestination);
                ExportingProgressForm = exporingProgressFrom;
            }
            else
            {
                // A modal form is not disposed by Close, so the next call reuses this same dialog
                // object.
                ExportingParamsForm.Close();
            }

            // Cleared on both paths; the progress window is modeless, so this runs long before the
            // export ends.
            IsStartingQuickExport = false;
        }

        /// <summary>
        /// Brings forward the window of a running export. A quick export counts only while it is
        /// not burning; otherwise a regular export is tried, which needs no burn and no failure,
        /// and then a remote export, which needs an unfinished download.
        /// </summary>
        private void ShowExportStatus()
        {
            if (VIGILClient.QuickExport.ExportCore.Instance.IsExporting && VIGILClient.QuickExport.ExportCore.Instance.IsBurning == false)
            {
                if (ExportingProgressForm != null && ExportingProgressForm.IsHandleCreated)
                {
                    if (!ExportingProgressForm.Visible)
                    {
                        // The progress window may have been hidden, for example by
                        // EasyExport_ExportBurnStarted, so it is made visible before it gets
                        // focus.
                        ExportingProgressForm.Visible = true;
                    }

                    ExportingProgressForm.Focus();
                }
            }
            else if (ExportHelper.IsRegularExportRunning)
            {
                if (!ExportHelper.Exporter.IsBurnningCdDvd
                    && !ExportHelper.Exporter.IsExportingFailed
                    && ExportHelper.ExportStatusForm != null)
                {
                    if (ExportHelper.ExportStatusForm.IsHandleCreated)
                    {
                        ExportHelper.ExportStatusForm.Visible = true;
                        ExportHelper.ExportStatusForm.Visibility = true;
                    }

                    ExportHelper.ExportStatusForm.Focus();
                }
            }
            else if (IsRemoteExportRunning)
            {
                if (RemoteExportBrowserWindow != null && RemoteExportBrowserWindow.IsDownloadFinished == false)
                {
                    RemoteExportBrowserWindow.FileDownloaderWindow.Visible = true;
                    RemoteExportBrowserWindow.FileDownloaderWindow.Focus();
                }
            }
        }

        /// <summary>
        /// Switching the core moves the event handlers: they are removed from the old instance and
        /// added to the new one. Setting the same instance again returns early, so repeated
        /// assignment of the singleton attaches nothing more.
        /// </summary>
        private IExportCore ExportCore
        {
            get => _easyExport;
            set
            {
                if (_easyExport == value)
                {
                    return;
                }

                if (_easyExport != null)
                {
                        _easyExport.ExportEnded -= EasyExport_ExportEnded;
                        _easyExport.ExportStarted -= EasyExport_ExportStarted;
                        _easyExport.ExportBurnStarted -= EasyExport_ExportBurnStarted;
                        _easyExport.ProgressChanged -= EasyExport_ProgressChanged;
                }

                _easyExport = value;

                if (_easyExport != null)
                {
                    _easyExport.ExportEnded += EasyExport_ExportEnded;
                    _easyExport.ExportStarted += EasyExport_ExportStarted;
                    _easyExport.ExportBurnStarted += EasyExport_ExportBurnStarted;
                    _easyExport.ProgressChanged += EasyExport_ProgressChanged;
                    _easyExport.ExportBurnProgress += EasyExport_ExportBurnProgress;
                }
            }
        }

        private void EasyExport_ExportBurnProgress(object sender, ExportBurnProgressEventArgs e)
        {
            // During burning, the status label's bar shows burn progress through
            // CpuUsagePercentage.
            ExportStatusLabel.CpuUsagePercentage = e.Progress;
        }

        private void EasyExport_ProgressChanged(object sender, ExportProgressEventArgs e)
        {
            // The event is forwarded to the progress window only while it can take it; the main
            // status label is updated either way.
            if (ExportingProgressForm != null && ExportingProgressForm.IsHandleCreated && !ExportingProgressForm.Disposing && ExportingProgressForm.Visible)
            {
                ExportingProgressForm.EasyExport_ProgressChanged(sender, e);
            }

            // Progress is the exported share of the total bytes as a truncated percent: 250 of
            // 1000 bytes gives 25.
            int progress = (int)(e.ExportedByteSize / (double)e.ContentTotalByteSize *100);

            // " : " is padded with spaces to 32 characters in all, after the localized progress
            // text.
            ExportStatusLabel.Text = Languages.GetLanString("IDS_QUICK_EXPORT_PROGRESS") + " : ".PadRight(32, ' ');
            ExportStatusLabel.IsShowProgressValue = true;
            ExportStatusLabel.CpuUsageBarColor = ExportProgressBackColor;
            ExportStatusLabel.CpuUsagePercentage = progress;
        }

        private void EasyExport_ExportStarted(object sender, EventArgs e)
        {
            // The label is shown without a value until the first progress event turns the value
            // display on.
            ExportStatusLabel.IsShowProgressValue = false;
            ExportStatusLabel.Visible = true;

            _myLogger.InfoFormat($"[Quick Export] Quick Export is started.");
        }

        private void EasyExport_ExportBurnStarted(object sender, EventArgs e)
        {
            // When burning begins, the progress window is hidden and the status label takes over;
            // ShowExportStatus does not bring the window back while burning.
            if (ExportingProgressForm != null && ExportingProgressForm.IsHandleCreated)
            {
                ExportingProgressForm.Hide();
            }

            ExportStatusLabel.IsShowProgressValue = true;
            ExportStatusLabel.Text = Languages.GetLanString("IDS_BURNING_CD_DVD") + "..." + new string(' ', 29);
        }

        private void EasyExport_ExportEnded(object sender, EventArgs e)
        {
            if (ExportingProgressForm != null && ExportingProgressForm.IsHandleCreated)
            {
                ExportingProgressForm.Close();
            }

            // The result message is "completed" on success; when the core did not report failure,
            // it is "cancelled" or "failed destinations". When the core did report failure, the
            // message stays empty, so no message box is shown and the log records an empty result.
            string msg = string.Empty;
            if (ExportCore.IsExportSuccessfully)
            {
                msg = Languages.GetLanString("IDS_EXPORT_COMPLETED");
            }
            else
            {
                if (!ExportCore.IsExportFailed)
                {
                    if (ExportCore.IsExportCancelled)
                    {
                        msg = Languages.GetLanString("IDS_EXPORT_CANCELLED");
                    }
                    else
                    {
                        msg = Languages.GetLanString("IDS_FAILED_EXPORT_DESTINATIONS");
                    }
                }
            }

            ExportStatusLabel.Text = msg;
            ExportStatusLabel.Visible = false;
            if (!string.IsNullOrEmpty(msg))
            {
                VigilMessageBox.Show(msg, Languages.GetLanString("IDS_EXPORT"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            // After a cancel, unless the app is shutting down, the quick export dialog is reopened
            // for the same server 150 ms later on the caller's context; otherwise the parameter
            // dialog is closed.
            if (Program.IsAppShuttingDown == false && ExportCore.IsExportCancelled && ExportingParams != null && ExportingParams.Server != null)
            {
                new DelayRunner().DelayRunInCallerSyncContext(150, () =>
                {
                    ShowQuickExport(ExportingParams.Server);
                });
            }
            else if (ExportingParamsForm != null)
            {
                ExportingParamsForm.Close();
            }

            _myLogger.InfoFormat("[Quick Export] Quick Export is finished. Result: {0}", msg);
        }

        /// <summary>
        /// Static flag read by ShowQuickExport and ShowExportStatus;
        /// RemoteExport_OnExportingFinishedEvent clears it.
        /// </summary>
        public static bool IsRemoteExportRunning { get; set; }
        /// <summary>
        /// Builds a new browser window whenever the old one is missing, has no handle yet or is
        /// disposed, and attaches all five event handlers to each new window, so reading this
        /// property can create a window.
        /// </summary>
        private frmRemoteExportBrowser RemoteExportBrowserWindow
        {
            get
            {
                if (_frmRemoteExportBrowser == null || !_frmRemoteExportBrowser.IsHandleCreated || _frmRemoteExportBrowser.IsDisposed)
                {
                    _frmRemoteExportBrowser = new frmRemoteExportBrowser();
                    _frmRemoteExportBrowser.ExportStartedEvent += RemoteExport_OnExportStartedEvent;
                    _frmRemoteExportBrowser.ExportProgressChangedEvent += RemoteExport_OnExportProgressChangedEvent;
                    _frmRemoteExportBrowser.ExportingFinishedEvent += RemoteExport_OnExportingFinishedEvent;
                    _frmRemoteExportBrowser.ExportStatusMessageEvent += RemoteExport_ExportStatusMessageEvent;
                    _frmRemoteExportBrowser.ExportCopyProgressChangedEvent += RemoteExportExportCopyProgressChangedEvent;
                }

                return _frmRemoteExportBrowser;
            }
        }

        private void ShowRemoteExportsBrowser(CServer srv)
        {
            // A server whose version string compares below the literal gets an unsupported message
            // and no browser; a null server skips this test and is stopped by the online check
            // below.
            if (srv != null && srv.Version.CompareTo("7.70.1650") < 0)
            {
                VigilMessageBox.Show(Languages.GetLanString("IDS_REMOTE_EXPORTS_BROWSER_UNSUPPORTED"),
                    Languages.GetLanString("IDS_REMOTE_EXPORTS_BROWSER"),
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                _myLogger.InfoFormat($"[Remote Export] Remote Export is unsupported.");
                return;
            }

            // A null server, or one that fails CheckOnline, shows the connection error and the
            // browser is not opened.
            if (srv == null || !srv.CheckOnline(false, true))
            {
                VigilMessageBox.Show(this,
                    Languages.GetLanString("IDS_UNABLE_TO_CONNECT_TO_SERVER").Replace("[XXX]", Program.CurrentSelectedDVR.Description),
                    Languages.GetLanString("IDS_SOCKET_ERROR_WHILE_CONNECTING") + " [" + Program.CurrentSelectedDVR.Description + "]", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                _myLogger.InfoFormat("[Remote Export] Server [{0}] is offline.", srv?.RemoteServer);
                return;
            }

            RemoteExportBrowserWindow.Display(srv);
        }

        public void HideRemoteExportBrowser(CServer server)
        {
            // Reads the field rather than the property so no window is created just to hide it. A
            // null server hides the browser whatever server it holds; otherwise it must be the
            // very instance the browser holds.
            if (_frmRemoteExportBrowser != null && !_frmRemoteExportBrowser.IsDisposed)
            {
                if (server == null || ReferenceEquals(_frmRemoteExportBrowser.Server, server))
                {
                    if (_frmRemoteExportBrowser.Visible)
                    {
                        _frmRemoteExportBrowser.Hide();
                    }
                }
            }
        }

        private void RemoteExportExportCopyProgressChangedEvent(int progressValue, int taskIndex, int taskSum)
        {
            // Remote export events can arrive off the UI thread; they are then queued with
            // BeginInvoke, and otherwise the label is updated in place.
            if (InvokeRequired)
            {
                BeginInvoke((MethodInvoker)(() =>
                {
                    // The interpolation leaves {0} and {1} for string.Format, so task 2 of 5 gives
                    // "(2/5)" followed by the localized copy-progress text and the padded " : ".
                    ExportStatusLabel.Text = string.Format($"({{0}}/{{1}}){Languages.GetLanString("IDS_COPY_PROGRESS")}", taskIndex, taskSum) + " : ".PadRight(32, ' ');
                    ExportStatusLabel.IsShowProgressValue = true;
                    ExportStatusLabel.Visible = true;
                    ExportStatusLabel.CpuUsageBarColor = ExportProgressBackColor;
                    ExportStatusLabel.CpuUsagePercentage = progressValue;
                }));
            }
            else
            {
                ExportStatusLabel.Text = string.Format($"({{0}}/{{1}}){Languages.GetLanString("IDS_COPY_PROGRESS")}", taskIndex, taskSum) + " : ".PadRight(32, ' ');
                ExportStatusLabel.IsShowProgressValue = true;
                ExportStatusLabel.Visible = true;
                ExportStatusLabel.CpuUsageBarColor = ExportProgressBackColor;
                ExportStatusLabel.CpuUsagePercentage = progressValue;
            }
        }

        private void RemoteExport_ExportStatusMessageEvent(string message)
        {
            // Same thread handling as the progress handlers; when marshaled, the log line can be
            // written before the label changes.
            if (InvokeRequired)
            {
                BeginInvoke((MethodInvoker)(() =>
                {
                    ExportStatusLabel.IsShowProgressValue = false;
                    ExportStatusLabel.Text = message;
                }));
            }
            else
            {
                ExportStatusLabel.IsShowProgressValue = false;
                ExportStatusLabel.Text = message;
            }

            _myLogger.InfoFormat("[Remote Export] Remote Export Status: {0}", message);
        }

        private void RemoteExport_OnExportingFinishedEvent()
        {
            string finishedStatus = string.Empty;
            // The result is read from the browser window: success first, then cancelled, and
            // anything else counts as failed destinations.
            if (RemoteExportBrowserWindow.IsSuccessfully)
            {
                finishedStatus = Languages.GetLanString("IDS_EXPORT_COMPLETED");
            }
            else if (RemoteExportBrowserWindow.IsCancelled)
            {
                finishedStatus = Languages.GetLanString("IDS_EXPORT_CANCELLED");
            }
            else
            {
                finishedStatus = Languages.GetLanString("IDS_FAILED_EXPORT_DESTINATIONS");
            }

            if (InvokeRequired)
            {
                BeginInvoke((System.Windows.Forms.MethodInvoker)(() =>
                {
                    ExportStatusLabel.Text = finishedStatus;
                    ExportStatusLabel.IsShowProgressValue = false;

                    // The label stays up with the result for 5 seconds and is then hidden, on the
                    // UI thread's context.
                    new DelayRunner().DelayRunInCallerSyncContext(5000, () =>
                    {
                        ExportStatusLabel.Visible = false;
                    });

                    VigilMessageBox.Show(finishedStatus, Languages.GetLanString("IDS_EXPORT"), MessageBoxButtons.OK, MessageBoxIcon.Information);

                }));
            }
            else
            {
                ExportStatusLabel.Text = finishedStatus;
                ExportStatusLabel.IsShowProgressValue = false;

                new DelayRunner().DelayRunInCallerSyncContext(5000, () =>
                {
                    ExportStatusLabel.Visible = false;
                });

                VigilMessageBox.Show(finishedStatus, Languages.GetLanString("IDS_EXPORT"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            _myLogger.InfoFormat("[Remote Export] Remote Exporting Finished. Result: {0}", finishedStatus);

            // Cleared at the end of this handler, which lets a new quick export start; on the
            // marshaled path this can happen before the queued message box has closed.
            IsRemoteExportRunning = false;
        }

        private void RemoteExport_OnExportProgressChangedEvent(int progress, int taskIndex, int taskSum)
        {
            // Same as the copy-progress handler but with export-progress text; the progress value
            // goes straight to the bar as a percentage.
            if (InvokeRequired)
            {
                BeginInvoke((MethodInvoker)(() =>
                {
                    ExportStatusLabel.Text = string.Format($"({{0}}/{{1}}){Languages.GetLanString("IDS_EXPORT_PROGRESS")}", taskIndex, taskSum) + " : ".PadRight(32, ' ');
                    ExportStatusLabel.IsShowProgressValue = true;
                    ExportStatusLabel.Visible = true;
                    ExportStatusLabel.CpuUsageBarColor = ExportProgressBackColor;
                    ExportStatusLabel.CpuUsagePercentage = progress;
                }));
            }
            else
            {
                ExportStatusLabel.Text = string.Format($"({{0}}/{{1}}){Languages.GetLanString("IDS_EXPORT_PROGRESS")}", taskIndex, taskSum) + " : ".PadRight(32, ' ');
                ExportStatusLabel.IsShowProgressValue = true;
                ExportStatusLabel.Visible = true;
                ExportStatusLabel.CpuUsageBarColor = ExportProgressBackColor;
                ExportStatusLabel.CpuUsagePercentage = progress;
            }
        }
    }
}
