/*
 * Implements the main form's side of IGarbeniaUI and its export status reporting. UpdateGarbeniaUI
 * rebuilds the access-control branch of the sites tree (zones, doors, appliances) from
 * LocalServices.Garbenia, registering non-persisted DVR servers for cameras and appliances whose
 * server isn't yet known. UpdateDoorStatuses pushes door state into door nodes, the door camera
 * nodes in doorCameraNodes and any open live forms. The ShowGarbenia methods resolve a door's in
 * and out cameras to tree camera nodes and open live, playback or thumbnail views for them. The
 * ExportHelper handlers write progress, burn status and the result to ExportStatusLabel, posting
 * to the UI thread with BeginInvoke when called off it, and share _lastProgressIndex and
 * _lastProgressValue, which InitProgressParameters resets at start and finish.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using System.Linq;


using Vigil.Log;
using Vigil.Localization;
using ATLCANNEDFEEDCLIENTLib;
using ATLSOCKETLib;
using ATLSECURELib;
using ATLLIVEFEEDCLIENTLib;
using VIGILClient.Playback;

using VIGILClient.Search;
using VIGILClient.ClientSettings;

using VIGILClient.VIGILCom.Common;
using VIGILClient.VIGILCom.VigilCommon;
using Vigil.Gui;
using Vigil.Gui.Forms;
using BriraZo.NET;
using VIGILClient.Garbenia.API;
using VIGILClient.Garbenia.UI;
using VIGILClient.Live;


namespace VIGILClient.MainUI
{
    internal partial class MDIForm1 : FormVigilBase, IGarbeniaUI
    {
        /// <summary>
        /// Shows the doors option and adds or removes the tree branch to match UsingGarbenia; the
        /// node from GetGarbeniaNode is handed back to AddGarbeniaNode, and door cameras are
        /// refreshed only on the enabled path.
        /// </summary>
        void IGarbeniaUI.UpdateGarbeniaEnabled()
        {
            optGarbeniaDoors.Visible = LocalServices.Garbenia.UsingGarbenia;
            if (LocalServices.Garbenia.UsingGarbenia)
            {
                sites.AddGarbeniaNode(sites.GetGarbeniaNode());
                UpdateDoorCameras();
            }
            else
            {
                sites.RemoveGarbeniaNode();
            }
        }
                
        /// <summary>
        /// Reset runs first on both paths so no stale zones or doors survive a reload; on failure
        /// the node stays empty and is collapsed, and LoadGroups runs either way.
        /// </summary>
        void IGarbeniaUI.UpdateGarbeniaUI(bool loadFailed)
        {
            GarbeniaNode node = sites.GetGarbeniaNode();
            node.Reset();

            if (!loadFailed)
            {
                node.Load();

                // Deleting from the server is allowed only when the client is not set up as the
                // main interface.
                bool allowGarbeniaServerDelete = !(bool)SettingsManager.GetSettingInstance<StartupSettings>().UseClientAsMainInterface;

                // Zones go in ascending Depth with ties sorted by FriendlyValue, so every zone of
                // smaller Depth is added before any of larger Depth, and siblings at one level
                // come out alphabetically.
                foreach (Zone childZone in LocalServices.Garbenia.CurrentZones
                    .OrderBy(z => z.Depth)
                    .ThenBy(z => z.FriendlyValue))
                {
                    node.AddZone(childZone.FriendlyValue, childZone.ActualValue, childZone.ParentZone, allowGarbeniaServerDelete);
                }

                // Acts as a set of every camera Id in CurrentCameras; door camera ids are later
                // checked against it.
                Dictionary<string, bool> cameraMap = new Dictionary<string, bool>();
                foreach (Camera cam in LocalServices.Garbenia.CurrentCameras)
                {
                    cameraMap[cam.Id] = true;
                    // A camera's DVR counts as known when a server with its DvrSerial as connect
                    // alias exists; otherwise a server is registered by serial if there is one, or
                    // by Address if the serial is empty.
                    if (LocalServices.DvrServers.FindServerByVigilConnectAlias(cam.DvrSerial) == null)
                    {
                        if (!string.IsNullOrEmpty(cam.DvrSerial))
                        {
                            // For serial "abc" the GUID is "GARBENIA-ABC" (upper-cased) while the
                            // alias stays "abc", and the description is the serial followed by the
                            // localized tag in brackets.
                            CServer newDvrServer = new VigilServer()
                            {
                                Persist = false,
                                Description = cam.DvrSerial + " (" + Languages.GetLanString("IDS_ADDED_BY_GARBENIA") + ")",
                                GUID = "GARBENIA-" + cam.DvrSerial.ToUpper(),
                                UseVigilConnect = true,
                                VigilConnectAlias = cam.DvrSerial,
                                UserName = cam.DvrUser,
                                Password = cam.DvrPass
                            };
                            LocalServices.DvrServers.AddServer(newDvrServer);
                            AddDvrToSideTree(newDvrServer, false);
                        }
                        else if (!string.IsNullOrEmpty(cam.Address) && LocalServices.DvrServers.FindServer("GARBENIA-" + cam.Address) == null)
                        {
                            // The GUID uses Address unchanged, matching the FindServer check
                            // above, so several cameras on one address produce only one server; a
                            // camera with neither serial nor address adds nothing.
                            CServer newDvrServer = new VigilServer()
                            {
                                Persist = false,
                                Description = cam.Address + " (" + Languages.GetLanString("IDS_ADDED_BY_GARBENIA") + ")",
                                GUID = "GARBENIA-" + cam.Address,
                                UseVigilConnect = false,
                                RemoteServer = cam.Address,
                                UserName = cam.DvrUser,
                                Password = cam.DvrPass,
                                RemoteServerOriginal = cam.Address
                            };
                            // The camera's Port becomes the server's data port, alongside the
                            // RemoteServer address set above.
                            newDvrServer.SetIpport(CClientServer.EnumIPPortIndex.eDataPort, cam.Port);
                            LocalServices.DvrServers.AddServer(newDvrServer);
                            AddDvrToSideTree(newDvrServer, false);
                        }
                    }
                }

                // Read once so every door in the loop uses the same icon setting.
                bool showDoorStatusIcons = (bool)SettingsManager.GetSettingInstance<GarbeniaSettings>().ShowDoorStatusIcons;

                // Doors are added in descending Door order.
                foreach (DoorStatusItem doorItem in LocalServices.Garbenia.CurrentDoors.OrderByDescending(d => d.Door))
                {
                    // A door's camera id is kept only if that camera is in CurrentCameras; for
                    // example InCameraId "7" with no camera "7" is passed as null, so door nodes
                    // never point at an unlisted camera.
                    string inCameraId = doorItem.InCameraId != null && cameraMap.ContainsKey(doorItem.InCameraId) ? doorItem.InCameraId : null;
                    string outCameraId = doorItem.OutCameraId != null && cameraMap.ContainsKey(doorItem.OutCameraId) ? doorItem.OutCameraId : null;

                    node.AddDoor(doorItem.Door, doorItem.Id, doorItem.InZoneId, doorItem.OutZoneId, inCameraId, outCameraId, showDoorStatusIcons);
                }

                (this as IGarbeniaUI).UpdateDoorStatuses(LocalServices.Garbenia.CurrentDoors);

                // After the door nodes exist, their statuses were applied just above from
                // CurrentDoors. Appliances with a non-empty SystemAlias and no server of that
                // alias get a non-persisted connect-alias server, without user name or password,
                // as for cameras.
                foreach (VideoAppliance vido3x00Item in LocalServices.Garbenia.CurrentApplicances)
                {
                    if (!string.IsNullOrEmpty(vido3x00Item.SystemAlias) && LocalServices.DvrServers.FindServerByVigilConnectAlias(vido3x00Item.SystemAlias) == null)
                    {
                        CServer newDvrServer = new VigilServer()
                        {
                            Persist = false,
                            Description = vido3x00Item.SystemAlias + " (" + Languages.GetLanString("IDS_ADDED_BY_GARBENIA") + ")",
                            GUID = "GARBENIA-" + vido3x00Item.SystemAlias.ToUpper(),
                            UseVigilConnect = true,
                            VigilConnectAlias = vido3x00Item.SystemAlias
                        };
                        LocalServices.DvrServers.AddServer(newDvrServer);
                        AddDvrToSideTree(newDvrServer, false);
                    }
                    // The appliance node is added whether or not a server was created or its alias
                    // is empty.
                    node.AddAppliance(vido3x00Item.Name, vido3x00Item.SystemAlias, vido3x00Item.ZoneId);
                }
            }
            else
            {
                // A failed load leaves the reset node empty and folded.
                node.Collapse();
            }

            // Groups are reloaded after the tree branch changes, on both the success and failure
            // paths.
            LoadGroups();
        }

        /// <summary>
        /// A null argument means no fresh data: door nodes not updated for over one minute are
        /// blanked, their camera icons turn gray and linked live forms receive null. For example a
        /// door last updated 90 seconds ago (1.5 minutes) is blanked, one updated 30 seconds ago
        /// keeps its state.
        /// </summary>
        void IGarbeniaUI.UpdateDoorStatuses(IEnumerable<DoorStatusItem> doorStatuses)
        {
            if (doorStatuses == null)
            {
                foreach (var door in sites.GetNodes<GarbeniaDoorNode>()
                    .Where(n => (DateTime.UtcNow - n.LastUpdatedUtc).TotalMinutes > 1))
                {
                    door.SetControllerStatus("");
                    door.SetLockStatus("");
                    door.SetDoorStatus("");

                    if (doorCameraNodes.ContainsKey(door.Id))
                    {
                        foreach (var camNode in doorCameraNodes[door.Id])
                        {
                            camNode.StatusIcon0 = "GarbeniaDoorClosedGray";
                        }
                    }

                    foreach (var liveForm in LocalServices.LiveProvider.LiveForms
                        .Where(f => f != null && !((Form)f).IsDisposed && f.HasGarbeniaDoor(door.Id)))
                    {
                        liveForm.UpdateGarbeniaDoor(null);
                    }
                }
            }
            else
            {
                // Each status is matched to door nodes by Id; a status with no matching node is
                // ignored, and every node sharing the Id is updated.
                var doorNodes = sites.GetNodes<GarbeniaDoorNode>();

                foreach (var ds in doorStatuses)
                {
                    foreach (var door in doorNodes.Where(d => d.Id == ds.Id))
                    {
                        door.SetControllerStatus(ds.ControllerStatus);

                        // An offline door still shows its controller status, but its lock and door
                        // status are cleared.
                        if (ds.Online)
                        {
                            door.SetLockStatus(ds.LockStatus);
                            door.SetDoorStatus(ds.DoorStatus);
                        }
                        else
                        {
                            door.SetLockStatus("");
                            door.SetDoorStatus("");
                        }
                        // Refreshing the time keeps the null-input path from blanking this door
                        // for the next minute.
                        door.LastUpdatedUtc = DateTime.UtcNow;

                        if (doorCameraNodes.ContainsKey(door.Id))
                        {
                            foreach (var camNode in doorCameraNodes[door.Id])
                            {
                                // Every camera node linked to this door shows the icon
                                // GetDoorStatusIcon derives from the status.
                                camNode.StatusIcon0 = GetDoorStatusIcon(ds);
                            }
                        }

                        //live form
                        foreach (var liveForm in LocalServices.LiveProvider.LiveForms
                            .Where(f => f != null && !((Form)f).IsDisposed && f.HasGarbeniaDoor(ds.Id)))
                        {
                            // Only live forms that are not disposed and report this door receive
                            // the status.
                            liveForm.UpdateGarbeniaDoor(ds);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// DoEvents processes pending window messages so the busy animation and wait cursor can
        /// appear before the caller's work continues on this thread; StopBusy undoes both.
        /// </summary>
        void IGarbeniaUI.StartBusy()
        {
            LocalServices.BusyAnimation.Show(this);
            Cursor = Cursors.WaitCursor;
            System.Windows.Forms.Application.DoEvents();
        }

        void IGarbeniaUI.StopBusy()
        {
            LocalServices.BusyAnimation.Hide();
            Cursor = Cursors.Default;
        }

        System.Windows.Forms.Form IGarbeniaUI.Form { get { return this; } }

        /// <summary>
        /// When the client is the main interface only the local server's connect alias is returned;
        /// otherwise null.
        /// </summary>
        string[] IGarbeniaUI.AllowedServerAliases
        {
            get
            {
                if ((bool)SettingsManager.GetSettingInstance<StartupSettings>().UseClientAsMainInterface)
                {
                    return new string[] { LocalServices.DvrServers.GetLocalServer().VigilConnectAlias };
                }
                else
                {
                    return null;
                }
            }
        }


        /// <summary>
        /// Uses the first live video node whose door has the given Id and returns its result at
        /// once, so any further matching nodes are not tried; false when none matches.
        /// </summary>
        public bool ShowGarbeniaLive(string garbeniaDoorId)
        {
            foreach (var liveNode in sites.GetNodes<GarbeniaLiveVideoNode>()
                .Where(d => d.DoorNode != null && d.DoorNode.Id == garbeniaDoorId))
            {
                return ShowGarbeniaLive(liveNode);
            }

            return false;
        }

        /// <summary>
        /// Handles only the first door node with the Id. Cameras that can't be mapped to tree
        /// camera nodes give a warning and false; otherwise each mapped camera's channel file is
        /// closed and quick playback started, and the result is true if any camera succeeded.
        /// </summary>
        public bool ShowGarbeniaPlayback(string garbeniaDoorId, DateTime eventDateUTC)
         {
            foreach (var doorNode in sites.GetNodes<GarbeniaDoorNode>().Where(n => n.Id == garbeniaDoorId))
            {
                var cams = LocalServices.Garbenia.CurrentCameras.Where(c => c.Id == doorNode.InCameraId || c.Id == doorNode.OutCameraId);
                var cameras = GetVigilCameraNodes(cams);
                if (cameras.Count() == 0)
                {
                    VigilMessageBox.Show(Languages.GetLanString("IDS_UNABLE_CONNECT_CAMERA"), Text,
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }

                var settings = SettingsManager.GetSettingInstance<GarbeniaSettings>();
                bool success = false;
                foreach (CameraNode camNode in cameras)
                {
                    CServer server = LocalServices.DvrServers.FindServer(CTreeViewClient.GetTVCGetGUID(camNode.Data));
                    if (server != null)
                    {
                        int camera = CTreeViewClient.GetTVCCameraNo(camNode.Data);
                        server.CloseChannelFile(camera);

						// The UTC event time is shifted by the server's TimeZoneBiasMinutes, so
						// each DVR gets the time in its own zone.
						var camEventDate = eventDateUTC.AddMinutes(server.TimeZoneBiasMinutes);
                        // Passes a length of twice the padding and a time padding minutes after
                        // the event, plus the event time itself; for padding 5 and a shifted event
                        // of 05:00 that is 10, 05:05 and 05:00.
                        success |= CSearch.QuickPlayback(
                            server,
                            camera,
                            2 * (int)settings.EventPlaybackPaddingMinutes,
                            CGlobals.FormatDateTime(camEventDate.AddMinutes((int)settings.EventPlaybackPaddingMinutes), true),
                            false,
                            null,
                            -1,
                            -1,
                            -1,
                            CGlobals.FormatDateTime(camEventDate, true));
                    }
                }
                return success;
            }
            return false;
        }

        /// <summary>
        /// Returns false with no message when the door has no listed cameras; the warning appears
        /// only when cameras exist but none maps to a tree camera node. Success is true if ShowLive
        /// succeeds for any camera.
        /// </summary>
        private bool ShowGarbeniaLive(GarbeniaLiveVideoNode liveNode)
        {
            var doorNode = liveNode.DoorNode;
            var cams = LocalServices.Garbenia.CurrentCameras.Where(c => c.Id == doorNode.InCameraId || c.Id == doorNode.OutCameraId);
            if (cams.Count() == 0)
            {
                return false;
            }

            var cameras = GetVigilCameraNodes(cams);

            bool success = false;
            if (cameras.Count() > 0)
            {
                foreach (CameraNode camNode in cameras)
                {
                    success |= ShowLive(camNode);
                }
            }
            else
            {
                VigilMessageBox.Show(Languages.GetLanString("IDS_UNABLE_CONNECT_CAMERA"), Text,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            return success;
        }

        /// <summary>
        /// Handles only the first door node with the Id, ending with break. The warning for
        /// unmapped cameras does not stop the method; the form then has no thumbnails and is
        /// closed.
        /// </summary>
        public void ShowGarbeniaThumbnail(string garbeniaDoorId, DateTime eventDateUTC)
        {
            foreach (var doorNode in sites.GetNodes<GarbeniaDoorNode>().Where(n => n.Id == garbeniaDoorId))
            {
                var cams = LocalServices.Garbenia.CurrentCameras.Where(c => c.Id == doorNode.InCameraId || c.Id == doorNode.OutCameraId);
                var cameras = GetVigilCameraNodes(cams);
                if (cameras.Count() == 0)
                {
                    VigilMessageBox.Show(Languages.GetLanString("IDS_UNABLE_CONNECT_CAMERA"), Text,
                           MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                // One thumbnails form is reused across calls and recreated only when null or
                // disposed.
                if (garbeniaThumbnailsForm == null || garbeniaThumbnailsForm.IsDisposed)
                {
                    garbeniaThumbnailsForm = new frmGarbeniaThumbnails();
                }

                garbeniaThumbnailsForm.ClearThumbnails();
                foreach (CameraNode camNode in cameras)
                {
                    CServer server = LocalServices.DvrServers.FindServer(CTreeViewClient.GetTVCGetGUID(camNode.Data));
                    if (server != null)
                    {
                        int camera = CTreeViewClient.GetTVCCameraNo(camNode.Data);
                        // The channel file is closed before each thumbnail is added, as in
                        // playback.
                        server.CloseChannelFile(camera);
                        garbeniaThumbnailsForm.AddThumbnail(server, camera, eventDateUTC, garbeniaDoorId);
                    }
                }

                // With thumbnails the form is shown if hidden, restored if minimized and raised;
                // with none it is closed.
                if (garbeniaThumbnailsForm.ThumbnailCount > 0)
                {
                    if (!garbeniaThumbnailsForm.Visible)
                    {
                        garbeniaThumbnailsForm.Show(this);
                    }
                    if (garbeniaThumbnailsForm.WindowState == FormWindowState.Minimized)
                    {
                        garbeniaThumbnailsForm.WindowState = FormWindowState.Normal;
                    }
                    garbeniaThumbnailsForm.BringToFront();
                }
                else
                {
                    garbeniaThumbnailsForm.Close();
                }



                break;
            }

        }


        /// <summary>
        /// Subscribes the five export handlers below; each += adds another subscription.
        /// </summary>
        private void InitializeExportEvent()
        {
            ExportHelper.ExportStartedEvent += ExportHelper_OnExportStartedEvent;
            ExportHelper.ExportProgressChangedEvent += ExportHelper_OnExportProgressChangedEvent;
            ExportHelper.ExportingFinishedEvent += ExportHelper_OnExportingFinishedEvent;
            ExportHelper.ExportBurningStatusEvent += ExportHelper_ExportBurningStatusEvent;
            ExportHelper.BurnProgressEvent += ExportHelper_BurnProgressEvent;
            _myLogger.InfoFormat("[Regular Export] Initializing Events.");
        }

        /// <summary>
        /// Burn progress drives the label's percentage bar, posted to the UI thread when called off
        /// it.
        /// </summary>
        private void ExportHelper_BurnProgressEvent(string status, int progress)
        {
            if (InvokeRequired)
            {
                BeginInvoke((MethodInvoker)delegate { ExportStatusLabel.CpuUsagePercentage = progress; });
            }
            else
            {
                ExportStatusLabel.CpuUsagePercentage = progress;
            }
        }

        /// <summary>
        /// Picks the result text in priority order: remote-only exports report only failure,
        /// success reports still image or completed, no chosen destination gives no text, then
        /// cancelled, then empty audio, else a failure whose extra note covers lack of disk space
        /// and, for FAT32 destinations, the file size limit.
        /// </summary>
        private void ExportHelper_OnExportingFinishedEvent()
        {
            string finishedStatus = string.Empty;
            string otherError = string.Empty;

            if (ExportHelper.Exporter.IsOnlyWithRemoteExport)
            {
                if (!ExportHelper.Exporter.IsExportedSuccessfully)
                {
                    finishedStatus = Languages.GetLanString("IDS_REMOTE_EXPORT_FAILURE_MSG");
                }
            }
            else if (ExportHelper.Exporter.IsExportedSuccessfully)
            {
                if (ExportHelper.Exporter.ExportType == eExportType.eEXPORT_BMP || ExportHelper.Exporter.ExportType == eExportType.eEXPORT_JPEG)
                {
                    finishedStatus = Languages.GetLanString("IDS_STILL_IMAGE_SAVED");
                }
                else
                {
                    finishedStatus = Languages.GetLanString("IDS_EXPORT_COMPLETED");
                }
            }
            else if (!ExportHelper.Exporter.IsDestinationChosen)
            {
                finishedStatus = string.Empty;
            }
            else if (ExportHelper.Exporter.IsExportingCancelledByUser)
            {
                finishedStatus = Languages.GetLanString("IDS_EXPORT_CANCELLED");
            }
            else if (ExportHelper.Exporter.ExportType == eExportType.eEXPORT_AUDIO && ExportHelper.Exporter.IsExportEmpty)
            {
                finishedStatus = Languages.GetLanString("IDS_EXPORT_FAIL_NO_AUDIO_AVAILABLE");
            }
            else
            {
                if (ExportHelper.Exporter.IsDiskSpaceNotEnough)
                {
                    otherError = Languages.GetLanString("IDS_EXPORT_OVERSIZE_WARNING_FOR_SINGLE_DISC");
                    if (ExportHelper.Exporter.IsAnyExportDestinationFAT32)
                    {
                        otherError += "\r\n\r\n" + Languages.GetLanString("IDS_MAX_FAT32_FILE_SIZE_NOTE");
                    }
                }
                finishedStatus = Languages.GetLanString("IDS_FAILED_EXPORT_DESTINATIONS");
            }

            // The result is logged before the shutdown check, so it is recorded even when no UI is
            // shown.
            _myLogger.InfoFormat("[Regular Export] Regular Exporting Finished Event. Result: {0}", finishedStatus);

            // if we are in shutdown mode then forget showing UI
            if (Program.IsAppShuttingDown)
            {
                return;
            }

            // The label is hidden after 5000 when there is result text and after 1 when there is
            // none.
            var delayRunner = new Vigil.Utils.DelayRunner();

            // for some reason we are getting this callback on a different (not UI) thread
            if (InvokeRequired)
            {
                BeginInvoke((MethodInvoker)delegate
                {
                    ExportStatusLabel.Visible = true;
                    ExportStatusLabel.Text = finishedStatus;
                    ExportStatusLabel.IsShowProgressValue = false;
                    delayRunner.DelayRunInCallerSyncContext(
                        !string.IsNullOrEmpty(finishedStatus) ? 5000 : 1, () =>
                            {
                                ExportStatusLabel.Visible = false;
                            });

                    // The disk-space note is shown before the result message box.
                    if (!string.IsNullOrEmpty(otherError))
                    {
                        VigilMessageBox.Show(otherError, Languages.GetLanString("IDS_EXPORT"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }

                    if (!string.IsNullOrEmpty(finishedStatus))
                    {
                        VigilMessageBox.Show(finishedStatus, Languages.GetLanString("IDS_EXPORT"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                });
            }
            else
            {
                ExportStatusLabel.Visible = true;
                ExportStatusLabel.Text = finishedStatus;
                ExportStatusLabel.IsShowProgressValue = false;
                delayRunner.DelayRunInCallerSyncContext(
                    !string.IsNullOrEmpty(finishedStatus) ? 5000 : 1, () =>
                    {
                        ExportStatusLabel.Visible = false;
                    });

                if (!string.IsNullOrEmpty(otherError))
                {
                    VigilMessageBox.Show(otherError, Languages.GetLanString("IDS_EXPORT"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                if (!string.IsNullOrEmpty(finishedStatus))
                {
                    VigilMessageBox.Show(finishedStatus, Languages.GetLanString("IDS_EXPORT"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }

            // Resets progress tracking so the next export starts from no previous index.
            InitProgressParameters();
        }

        private void InitProgressParameters()
        {
            _lastProgressIndex = -1;
            _lastProgressValue = 0;
        }

        /// <summary>
        /// Progress reports arriving after a user cancel are logged and ignored, and the stored
        /// progress is left as is.
        /// </summary>
        private void ExportHelper_OnExportProgressChangedEvent(int progress, int index, int tasksSum)
        {
            if (ExportHelper.Exporter.IsExportingCancelledByUser)
            {
                _myLogger.InfoFormat("[Regular Export] Cancelled Regular Exporting. Progress: {0}, Index: {1}, Sum: {2}", progress, index, tasksSum);

                return;
            }

            // Within one task progress never moves backward; with a stored 40 and a new 35 for the
            // same index the bar stays at 40, while a new index accepts any value.
            if (_lastProgressIndex == index)
            {
                progress = Math.Max(_lastProgressValue, progress);
            }

            // The shown task number is index + 1 capped at tasksSum; index 4 of 3 shows "(3/3)". "
            // : " padded to 32 characters keeps the same trailing width as the burn status text.
            string exportStatus = String.Format("({0}/{1})" + Languages.GetLanString("IDS_EXPORT_PROGRESS"), Math.Min(tasksSum, index + 1), tasksSum) + " : ".PadRight(32, ' ');
            if (InvokeRequired)
            {
                BeginInvoke((MethodInvoker)delegate
                {
                    ExportStatusLabel.Text = exportStatus;
                    ExportStatusLabel.CpuUsageBarColor = ExportProgressBackColor;
                    ExportStatusLabel.IsShowProgressValue = true;
                    ExportStatusLabel.CpuUsagePercentage = progress;
                    ExportStatusLabel.Visible = true;
                });
            }
            else
            {
                ExportStatusLabel.Text = exportStatus;
                ExportStatusLabel.CpuUsageBarColor = ExportProgressBackColor;
                ExportStatusLabel.IsShowProgressValue = true;
                ExportStatusLabel.CpuUsagePercentage = progress;
                ExportStatusLabel.Visible = true;

            }
            // Stored after the update so the next call can compare against this task and value.
            _lastProgressIndex = index;
            _lastProgressValue = progress;
        }

        /// <summary>
        /// Progress tracking is reset before the bar is shown at 0.
        /// </summary>
        private void ExportHelper_OnExportStartedEvent()
        {
            string progressText = Languages.GetLanString("IDS_EXPORT_PROGRESS") + " : ".PadRight(32, ' ');

            InitProgressParameters();

            if (InvokeRequired)
            {
                BeginInvoke((MethodInvoker)delegate
                {
                    ExportStatusLabel.Text = progressText;
                    ExportStatusLabel.CpuUsageBarColor = ExportProgressBackColor;
                    ExportStatusLabel.IsShowProgressValue = true;
                    ExportStatusLabel.CpuUsagePercentage = 0;
                    ExportStatusLabel.Visible = true;
                });
            }
            else
            {
                ExportStatusLabel.Text = progressText;
                ExportStatusLabel.CpuUsageBarColor = ExportProgressBackColor;
                ExportStatusLabel.IsShowProgressValue = true;
                ExportStatusLabel.CpuUsagePercentage = 0;
                ExportStatusLabel.Visible = true;
            }

            _myLogger.InfoFormat("[Regular Export] Regular Exporting Started.");
        }

        /// <summary>
        /// Burn status replaces the label text, with 29 trailing spaces as in the progress text,
        /// and sets the bar back to 0 without changing its color.
        /// </summary>
        private void ExportHelper_ExportBurningStatusEvent(string status)
        {
            if (InvokeRequired)
            {
                BeginInvoke((MethodInvoker)delegate
                {
                    ExportStatusLabel.Text = status + new String(' ', 29);
                    ExportStatusLabel.IsShowProgressValue = true;
                    ExportStatusLabel.CpuUsagePercentage = 0;
                    ExportStatusLabel.Visible = true;
                });
            }
            else
            {
                ExportStatusLabel.Text = status + new String(' ', 29);
                ExportStatusLabel.IsShowProgressValue = true;
                ExportStatusLabel.CpuUsagePercentage = 0;
                ExportStatusLabel.Visible = true;
            }

            _myLogger.InfoFormat("[Regular Export] Regular Exporting - Burning Status: {0}.", status);
        }
    }
}
