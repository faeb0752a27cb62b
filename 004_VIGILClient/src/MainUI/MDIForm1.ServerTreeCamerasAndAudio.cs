/*
 * Keeps one server's part of the side tree in step with what the server reports and what the user
 * may do. It shows or hides feature nodes from login state, feature flags, version and permission
 * checks. It also turns parsed server replies into state on the CServer object, such as camera
 * names, display order, audio channel lists and digital PTZ presets, and into tree nodes. The
 * audio path runs in order: UpdateAudioInfo fills the server's audio lists, then ShowAudioTree
 * builds nodes from them. The camera path works on Program.CurrentSelectedDVR: ShowActiveCams
 * fetches the camera-names reply, or takes one already fetched, and passes it to
 * ProcessActiveCams.
 */
using ATLLIVEFEEDCLIENTLib;
using ATLPARSERLib;
using ATLSOCKETLib;
using BriraZo.NET;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Vigil.Gui;
using Vigil.Gui.Forms;
using Vigil.Utils;
using VIGILClient.ClientSettings;
using VIGILClient.Garbenia.UI;
using VIGILClient.VIGILCom.Common;
using VIGILClient.VIGILCom.Helpers;
using VIGILClient.VIGILCom.VigilCommon;

namespace VIGILClient.MainUI
{
    partial class MDIForm1 : FormVigilBase, IGarbeniaUI
    {
        /// <summary>
        /// Sets the visibility of the Events node under the server's VposGroup; if the server has
        /// no VposGroup node, nothing changes.
        /// </summary>
        private void ShowVPOSEventsTree(CServer srv)
        {
            if (CGlobals.NotNull(srv))
            {
                Dvr dvr = (Dvr)GetDvrFromSideTree(srv);
                var group = dvr.Children.SingleOrDefault(s => s is VposGroup);
                if (group != null)
                {
                    var eventsNode = group.Children.SingleOrDefault(s => s is Events);
                    // The version is compared as text, so the first differing character decides;
                    // for example "6.0.0100" sorts after "6.0.0094" because 1 comes after 0 at the
                    // first place they differ.
                    eventsNode.IsVisible = (srv.LoggedOn && srv.VPOSEnabled && srv.Version.CompareTo("6.0.0094") >= 0 && srv.HasPermission(11200));
                }
            }
        }

        /// <summary>
        /// Works like the events check, but for the VposSettings node and with its own permission
        /// number.
        /// </summary>
        private void ShowVPOSSettingsTree(CServer srv)
        {
            if (CGlobals.NotNull(srv))
            {
                Dvr dvr = (Dvr)GetDvrFromSideTree(srv);
                var group = dvr.Children.SingleOrDefault(s => s is VposGroup);
                if (group != null)
                {
                    var settings = group.Children.SingleOrDefault(s => s is VposSettings);
                    settings.IsVisible = (srv.LoggedOn && srv.VPOSEnabled && srv.Version.CompareTo("6.0.0094") >= 0 && srv.HasPermission(10100));
                }
            }
        }

        /// <summary>
        /// This check differs from the other VPOS checks: it requires POSRunning rather than
        /// VPOSEnabled.
        /// </summary>
        private void ShowVPOSSearchTree(CServer srv)
        {
            if (CGlobals.NotNull(srv))
            {
                Dvr dvr = (Dvr)GetDvrFromSideTree(srv);
                var group = dvr.Children.SingleOrDefault(s => s is VposGroup);
                if (group != null)
                {
                    var searchNode = group.Children.SingleOrDefault(s => s is PosAtmSearch);
                    searchNode.IsVisible = (srv.LoggedOn && srv.POSRunning && srv.Version.CompareTo("6.0.0094") >= 0 && srv.HasPermission(11300));
                }
            }
        }

        /// <summary>
        /// Sets the QuickSearch node under VposGroup with the same login, VPOS and version
        /// conditions as the events node, but its own permission number.
        /// </summary>
        private void ShowVPOSQuickSearchTree(CServer srv)
        {
            if (CGlobals.NotNull(srv))
            {
                Dvr dvr = (Dvr)GetDvrFromSideTree(srv);
                var group = dvr.Children.SingleOrDefault(s => s is VposGroup);
                if (group != null)
                {
                    var quickSearchNode = group.Children.SingleOrDefault(s => s is QuickSearch);
                    quickSearchNode.IsVisible = (srv.LoggedOn && srv.VPOSEnabled && srv.Version.CompareTo("6.0.0094") >= 0 && srv.HasPermission(11400));
                }
            }
        }

        /// <summary>
        /// Builds audio channel nodes from the server's AudioSources, AudioChannelNumber and
        /// AudioNames lists, read at the same index. These lists come from UpdateAudioInfo and must
        /// be at least AudioChannelCount long.
        /// </summary>
        public void ShowAudioTree(CServer srv)
        {
            if (CGlobals.NotNull(srv))
            {
                Dvr dvr = GetDvrFromSideTree(srv);
                var audioGroup = dvr.Children.SingleOrDefault(s => s is AudioGroup);
                if (audioGroup != null)
                {
                    List<string> audioNames = new List<string>();

                    // connected to the server & valid AudioChannelCount & the user is not disabled to "Take Audio from any cameras" 
                    if (srv.LoggedOn && srv.AudioChannelCount > 0 && srv.HasPermission(3500))
                    {
                        for (int i = 0; i < srv.AudioChannelCount; i++)
                        {
                            // Only channels with a positive source get a node. For example,
                            // sources [0, 2] add a node for the second channel only.
                            if (srv.AudioSources[i] > 0)
                            {
                                // The tree key uses the stored channel number rather than the loop
                                // index. UpdateAudioInfo stores the index itself, so the two match
                                // for lists built there.
                                string data = CTreeViewClient.TVCKey(CTreeViewClient.EnumTVCType.eTVCAudio, srv, srv.AudioChannelNumber[i], "", ePlaySpeed.ePlaySpeed1);
                                string name = srv.AudioNames[i];
                                audioGroup.Children.Add(new Audio(dvr) { Header = name, Data = data, Icon = "AudioStarted" });
                                audioNames.Add(name);
                            }
                        }

                        // The group is shown only if at least one channel node was added, the
                        // ShowAudio tree setting is on, and the permission holds.
                        bool isVisible = srv.LoggedOn && (bool)SettingsManager.GetSettingInstance<TreeviewSettings>().ShowAudio && srv.HasPermission(3500) && audioGroup.Children.Count() > 0;
                        SetNodeVisibility<AudioGroup>(srv, isVisible);
                    }
                    else
                    {
                        //remove audio channels but not group
                        RemoveAudioTree(srv, false);
                    }

                    // When the server is not logged on or lacks permission, audioNames stays empty
                    // and the cache receives an empty list. Site search is refreshed only when
                    // UpdateInfo returns true.
                    if (ServerInfoCache.UpdateInfo(CServerInfoCache.EnumServerInfoType.eSITAudio, srv.GUID, audioNames))
                    {
                        RefreshSiteSearch();
                    }
                }
            }
        }

        /// <summary>
        /// Clears every audio channel node under the server's AudioGroup. When bChannelOnly is
        /// false it also hides the group; when true, the group's visibility is left as it was.
        /// </summary>
        private void RemoveAudioTree(CServer srv, bool bChannelOnly)
        {
            Dvr dvr = GetDvrFromSideTree(srv);

            if (dvr != null)
            {
                var audioGroup = dvr.Children.SingleOrDefault(s => s is AudioGroup);

                if (audioGroup != null)
                {
                    audioGroup.Children.Clear();

                    if (bChannelOnly == false)
                    {
                        audioGroup.IsVisible = false;
                    }
                }
            }
        }



        /// <summary>
        /// Sets the server node's icon to the unlocked online state if the server is logged on,
        /// then hands the node to the site tree's ClearDvr.
        /// </summary>
        private void ClearServerTree(CServer srv)
        {
            Dvr dvr = GetDvrFromSideTree(srv);

            if (dvr != null)
            {
                if (srv.LoggedOn)
                {
                    dvr.Icon = "OnlineUnlocked";
                }

                Program.MainForm.Sites.ClearDvr(dvr);
            }
        }

        /// <summary>
        /// Requests the camera list for Program.CurrentSelectedDVR unless a parser with a reply is
        /// passed in, then processes that reply. With a supplied parser there is no network call
        /// and the result is true.
        /// </summary>
        private bool ShowActiveCams(bool bEnsureVisible = true, bool bShowStatus = true, bool bShowError = true, Parser getCameraNamesParser = null)
        {
            Parser pars = getCameraNamesParser ?? new Parser();
            bool bResult = true;

            if (getCameraNamesParser == null)
            {
                // The request carries the selected server's credentials and encryption flag and is
                // sent on the data port. bShowStatus and bShowError are passed to the connect
                // helper.
                CRequest req = VIGILClient.Requests2Dvr.GetCameraNamesRequest.CreateGetCameraNamesRequest(Program.CurrentSelectedDVR.UserName, Program.CurrentSelectedDVR.Password, Program.CurrentSelectedDVR.UseEncryption);
                IPSocket s = new IPSocketClass();
                s.Timeout = Program.ServerConnectionTimeoutSeconds;
                s.ShowProgressWnd = true;
                // Uses the progress style that matches the dark theme.
                s.STStyleProgress = Vigil.Theme.VigilThemeManager.CurrentTheme == Vigil.Theme.VigilTheme.Dark;
                NetworkHelper.ConnectSocket(s, pars, Program.CurrentSelectedDVR, req, CClientServer.EnumIPPortIndex.eDataPort, bShowStatus, bShowError);
                // The result reflects only the socket error code. Processing below runs either
                // way, against whatever the parser holds.
                bResult = s.ErrorCode == 0;
            }

            // ProcessActiveCams returns early if the selected server is not logged on.
            ProcessActiveCams(pars, bEnsureVisible);

            return bResult;
        }

        /// <summary>
        /// Turns a camera-names reply into server state and tree nodes for
        /// Program.CurrentSelectedDVR. Fields are read by channel index, such as Channel3Name,
        /// Channel3Capturing and Channel3DisplayOrder.
        /// </summary>
        private void ProcessActiveCams(Parser pars, bool bEnsureVisible)
        {
            // Returning here leaves the tree, CameraAvailable and the status text unchanged.
            if (!Program.CurrentSelectedDVR.LoggedOn) return;

            List<string> cameraNames = new List<string>();
            // Holds one slot per channel index. Only channels that get a camera node in the branch
            // below are set to true.
            bool[] vCameraAvailable = new bool[256];
            Dvr dvr = GetDvrFromSideTree(Program.CurrentSelectedDVR);
            dvr.Icon = Program.CurrentSelectedDVR.IconKey;
            dvr.HideLoading();

            bool showCameraNumber = (bool)SettingsManager.GetSettingInstance<StartupSettings>().ShowCameraNumber;
            // With this permission, cameras become real nodes. Without it, channel names only feed
            // the groups, with the "NoCamera" icon.
            if (Program.CurrentSelectedDVR.HasPermission(61))
            {
                Program.CurrentSelectedDVR.AudioTalk = new List<bool>();
                Program.CurrentSelectedDVR.SubStream = new List<bool>();
                Dictionary<int, int> channelDisplayOrder = new Dictionary<int, int>();
                Dictionary<int, string> cameraNames2 = new Dictionary<int, string>();
                // AudioTalk and SubStream are rebuilt with one entry per channel up to MaxCameras.
                // A missing field becomes the default of ToBooleanVerboseWithDefault.
                for (int i = 0; i < Program.CurrentSelectedDVR.MaxCameras; i++)
                {
                    Program.CurrentSelectedDVR.AudioTalk.Add(pars.Field("AudioTalk" + i, "").ToBooleanVerboseWithDefault());
                    Program.CurrentSelectedDVR.SubStream.Add(pars.Field("SubStream" + i, "").ToBooleanVerboseWithDefault());

                    string cameraName = pars.Field("Channel" + i + "Name", string.Empty);
                    if (!string.IsNullOrEmpty(cameraName))
                    {
                        // Only named channels get a display order and a name entry. A missing or
                        // unparsable order becomes 0.
                        channelDisplayOrder[i] = pars.Field($"Channel{i}DisplayOrder", "").ToInt32WithDefault(0);
                        // For example, channel index 0 named "Lobby" becomes "1 - Lobby" when
                        // ShowCameraNumber is on, and "Lobby" when it is off.
                        cameraNames2[i] = (showCameraNumber ? (i + 1).ToString() + " - " : string.Empty) + cameraName;
                    }
                }

                // These are set on the server before the loop below enumerates
                // ChannelsByDisplayOrder on the same object.
                Program.CurrentSelectedDVR.ChannelDisplayOrder = channelDisplayOrder;
                Program.CurrentSelectedDVR.CameraNames = cameraNames2;

                SetNodeVisibility<CameraGroup>(Program.CurrentSelectedDVR, (bool)SettingsManager.GetSettingInstance<TreeviewSettings>().ShowCameras);
                SetNodeVisibility<DisplayAll>(Program.CurrentSelectedDVR, (bool)SettingsManager.GetSettingInstance<TreeviewSettings>().ShowDisplayAll);

                foreach (int i in Program.CurrentSelectedDVR.ChannelsByDisplayOrder)
                {
                    // With camera numbers shown, the prefix alone makes this text non-empty. In
                    // that case the empty check below passes for an unnamed channel.
                    string descriptions = (showCameraNumber ? (i + 1).ToString() + " - " : string.Empty) + pars.Field("Channel" + i + "Name", string.Empty);

                    // A channel gets a node only if the server reports it capturing, it has text,
                    // and the user has permission for that camera number.
                    if (pars.Field("Channel" + i + "Capturing", "").ToBooleanVerboseWithDefault() && !string.IsNullOrEmpty(descriptions) && Program.CurrentSelectedDVR.HasPermissionToCamera(i))
                    {
                        string data = CTreeViewClient.TVCKey(CTreeViewClient.EnumTVCType.eTVCCamera, Program.CurrentSelectedDVR, i, "", ePlaySpeed.ePlaySpeed1);
                        string icon = Program.CurrentSelectedDVR.GetCameraIconKey(i);
                        CameraNode camNode;

                        // On a simulated server, the one CameraNode directly under the server node
                        // is updated in place and no node is added.
                        if (Program.CurrentSelectedDVR.IsSimulatedDvr)
                        {
                            CameraNode actualCam = dvr.Children.SingleOrDefault(s => s is CameraNode) as CameraNode;

                            if (actualCam != null)
                            {
                                actualCam.Header = descriptions;
                                actualCam.Data = data;
                                actualCam.Icon = icon;
                                actualCam.DefaultIcon = icon;
                                actualCam.IsVisible = true;
                            }
                        }
                        else
                        {
                            //add node to treeView
                            camNode = AddCameraToSideTree(data, descriptions, icon, icon, Program.CurrentSelectedDVR);
                            // Selecting, scrolling and deselecting brings the new node into view
                            // without leaving it selected.
                            if (bEnsureVisible == true)
                            {
                                camNode.IsSelected = true;
                                Sites.BringSelectedItemToView();
                                camNode.IsSelected = false;
                            }
                            camNode.DefaultIcon = icon;
                        }

                        // Presets are cached and added beneath the camera node, using the camera's
                        // tree key as the parent key.
                        ProcessDigitalPTZPresets(pars, bEnsureVisible, i, data, descriptions);

                        // sorts cameras to different groups
                        UpdateGroups(Program.CurrentSelectedDVR.Description, data, icon, descriptions);

                        cameraNames.Add(descriptions);
                        vCameraAvailable[i] = true;
                    }

                    // On a review station, presets are cached for every channel in display order,
                    // including channels that failed the test above. No tree controls are created
                    // for them.
                    if (Program.CurrentSelectedDVR.IsReviewStation)
                    {
                        var chconfigKey = CTreeViewClient.TVCKey(CTreeViewClient.EnumTVCType.eTVCCamera, Program.CurrentSelectedDVR, i, "", ePlaySpeed.ePlaySpeed1);
                        ProcessDigitalPTZPresets(pars, bEnsureVisible, i, chconfigKey, descriptions, false);
                    }
                }

                // Site search is refreshed only if the cache update returns true and camera search
                // is the chosen option.
                if (ServerInfoCache.UpdateInfo(CServerInfoCache.EnumServerInfoType.eSITCamera, Program.CurrentSelectedDVR.GUID.ToString(), cameraNames))
                {
                    if (optSearchCameras.Checked == true) RefreshSiteSearch();
                }
            }
            else // user do not have rights to view camera
            {
                // Without camera permission, all 256 indexes are scanned, whatever MaxCameras is.
                // AudioTalk, SubStream, names and display order are left unchanged.
                for (int i = 0; i < 256; i++)
                {
                    string descriptions = (showCameraNumber ? (i + 1).ToString() + " - " : string.Empty) + pars.Field("Channel" + i + "Name", string.Empty);

                    if (!string.IsNullOrEmpty(descriptions))
                    {
                        string data = CTreeViewClient.TVCKey(CTreeViewClient.EnumTVCType.eTVCCamera, Program.CurrentSelectedDVR, i, "", ePlaySpeed.ePlaySpeed1);

                        // sorts cameras to different groups
                        UpdateGroups(Program.CurrentSelectedDVR.Description, data, "NoCamera", descriptions);
                    }
                }
            }

            // Replaces the previous array. In the no-permission branch every slot stays false.
            Program.CurrentSelectedDVR.CameraAvailable = vCameraAvailable;
            LocalServices.ServersUi.UpdateIcons();
            // Sets the status bar text to the localized done string followed by a period.
            Program.MainForm.sb.Items["Status"].Text = (string)Vigil.Localization.Languages.GetLanString("IDS_DONE", false) + ".";
        }

        /// <summary>
        /// Reads a camera's digital PTZ presets from the reply and stores them in
        /// CameraDigitalPTZPresets, keyed by camera number and then preset index. When
        /// ifLoadControl is true, it also adds tree nodes and group entries for them.
        /// </summary>
        private void ProcessDigitalPTZPresets(Parser pars, bool bEnsureVisible, int cameraNo, string cameraKey, string cameraName, bool ifLoadControl = true)
        {
            //1. parse data
            int DigitalPTZPresetsCount = pars.Field("Channel" + cameraNo + "DigitalPresetsCount", "").ToInt32WithDefault(0);
            // A missing or unparsable preset count is 0, so nothing is cached or added.
            if (DigitalPTZPresetsCount > 0 && cameraNo >= 0)
            {
                for (int i = 0; i < DigitalPTZPresetsCount; i++)
                {
                    //1.1 key
                    string data = CTreeViewClient.TVCKey(CTreeViewClient.EnumTVCType.eTVCDigitalPTZ, Program.CurrentSelectedDVR, cameraNo, "", ePlaySpeed.ePlaySpeed1, false, false, -1, -1, -1, -1, 1, 1, 1, eViewMode.eViewSingle, i);

                    //1.2 DigitalPTZPreset
                    string presetName = pars.Field("Channel" + cameraNo + "DigitalPreset" + i + "Name", "");
                    string presetData = pars.Field("Channel" + cameraNo + "DigitalPreset" + i + "PTZSourceInfo", "");
                    // POSNO is set to -1 for these presets.
                    CDigitalPTZ ptzPreset = new CDigitalPTZ()
                    {
                        Description = presetName,
                        SourceInfo = presetData,
                        POSNO = -1,
                    };

                    //1.3 cache
                    if (!Program.CurrentSelectedDVR.CameraDigitalPTZPresets.Keys.Contains(cameraNo))
                    {
                        Program.CurrentSelectedDVR.CameraDigitalPTZPresets.Add(cameraNo, new Dictionary<int, CDigitalPTZ>());
                    }

                    // Adds a new entry, or replaces an existing one at the same preset index with
                    // the freshly parsed preset.
                    if (!Program.CurrentSelectedDVR.CameraDigitalPTZPresets[cameraNo].Keys.Contains(i))
                    {
                        Program.CurrentSelectedDVR.CameraDigitalPTZPresets[cameraNo].Add(i, ptzPreset);
                    }
                    else
                    {
                        Program.CurrentSelectedDVR.CameraDigitalPTZPresets[cameraNo][i] = ptzPreset;
                    }

                    //2. initiate controls
                    if (ifLoadControl)
                    {
                        // The preset node is placed under the node whose key is cameraKey.
                        DigitalPTZ digitalPTZ = AddDigitalPTZPresetToSideTree(cameraKey, data, presetName, Program.CurrentSelectedDVR);
                        if (bEnsureVisible == true)
                        {
                            digitalPTZ.IsSelected = true;
                            Sites.BringSelectedItemToView();
                            digitalPTZ.IsSelected = false;
                        }

                        // sorts cameras to different groups
                        UpdateGroups(Program.CurrentSelectedDVR.Description, data, "DigitalPTZ", cameraName, presetName);
                    }
                }
            }
        }

        /// <summary>
        /// The order matters: ShowAudioTree reads the lists that UpdateAudioInfo has just written
        /// to the server.
        /// </summary>
        private void ShowAudioInfo(CServer oServer, Parser audioInfoParser)
        {
            UpdateAudioInfo(oServer, audioInfoParser);
            ShowAudioTree(oServer);
        }

        /// <summary>
        /// Fills the server's eight audio lists from an audio-channel reply. If no parser is given,
        /// it fetches one, with status and error display turned off.
        /// </summary>
        private void UpdateAudioInfo(CServer oServer, Parser audioChannelInfoParser)
        {
            Parser pars = audioChannelInfoParser ?? new Parser();

            if (audioChannelInfoParser == null)
            {
                CRequest req = VIGILClient.Requests2Dvr.AudioChannelInfoRequest.CreateAudioChannelInfoRequest(oServer.UserName, oServer.Password, oServer.UseEncryption);
                IPSocket s = new IPSocketClass();
                s.Timeout = Program.ServerConnectionTimeoutSeconds;
                s.ShowProgressWnd = true;
                s.STStyleProgress = Vigil.Theme.VigilThemeManager.CurrentTheme == Vigil.Theme.VigilTheme.Dark;
                NetworkHelper.ConnectSocket(s, pars, oServer, req, CClientServer.EnumIPPortIndex.eDataPort, false, false);
            }

            List<string> audioNames = new List<string>();
            List<int> channelNumbers = new List<int>();
            List<int> sampleRates = new List<int>();
            List<int> codecs = new List<int>();
            List<int> captureVolumes = new List<int>();
            List<int> detectVolumes = new List<int>();
            List<int> sources = new List<int>();
            List<string> channel_DiscriptionSet = new List<string>();

            // If the reply has no ChannelCount, count is 0 and every audio list on the server is
            // replaced by an empty list.
            int count = pars.Field("ChannelCount", "").ToInt32WithDefault(0);
            for (int i = 0; i < count; i++)
            {
                string channel_Name = pars.Field("Channel" + i + "Name", "");
                // An unnamed channel still adds one placeholder to each list, so list index i
                // always matches channel number i across all eight lists.
                if (channel_Name != string.Empty)
                {
                    int channel_SampleRates = pars.Field("Channel" + i + "SampleRates", "").ToInt32WithDefault(0);
                    int channel_Codec = pars.Field("Channel" + i + "Codec", "").ToInt32WithDefault(0);
                    int channel_CaptureVolume = pars.Field("Channel" + i + "CaptureVolume", "").ToInt32WithDefault(0);
                    int channel_DetectVolume = pars.Field("Channel" + i + "DetectVolume", "").ToInt32WithDefault(0);
                    string channel_Description = pars.Field("Channel" + i + "Description", "");
                    int channel_Source = 0;
                    // The source comes from the channel's own Source field, or else from the
                    // board-wide AudioBoard field, or else stays 0. For example, with no
                    // Channel2Source and AudioBoard "3", channel 2 gets source 3.
                    if (!string.IsNullOrEmpty(pars.Field("Channel" + i + "Source", "")))
                    {
                        channel_Source = pars.Field("Channel" + i + "Source", "").ToInt32WithDefault(0);
                    }
                    else if (!string.IsNullOrEmpty(pars.Field("AudioBoard", "")))
                    {
                        channel_Source = pars.Field("AudioBoard", "").ToInt32WithDefault(0);
                    }

                    channelNumbers.Add(i);
                    audioNames.Add(channel_Name);
                    sampleRates.Add(channel_SampleRates);
                    codecs.Add(channel_Codec);
                    captureVolumes.Add(channel_CaptureVolume);
                    detectVolumes.Add(channel_DetectVolume);
                    sources.Add(channel_Source);
                    channel_DiscriptionSet.Add(channel_Description);
                }
                else
                {
                    channelNumbers.Add(i);
                    audioNames.Add("");
                    sampleRates.Add(0);
                    codecs.Add(0);
                    captureVolumes.Add(0);
                    detectVolumes.Add(0);
                    sources.Add(0);
                    channel_DiscriptionSet.Add("");
                }
            }

            // The old lists are replaced as a whole, not merged.
            oServer.AudioChannelNumber = channelNumbers;
            oServer.AudioNames = audioNames;
            oServer.AudioSampleRates = sampleRates;
            oServer.AudioCodecs = codecs;
            oServer.AudioCaptureVolumes = captureVolumes;
            oServer.AudioDetectVolumes = detectVolumes;
            oServer.AudioSources = sources;
            oServer.AudioDescriptions = channel_DiscriptionSet;
        }



        /// <summary>
        /// Acts only on simulated servers. It shows the footage date-time range node when the
        /// server is logged on and the user has that permission.
        /// </summary>
        private void ShowFootageRangeTree(CServer srv)
        {
            if (CGlobals.NotNull(srv) && srv.IsSimulatedDvr)
            {
                Dvr dvr = (Dvr)GetDvrFromSideTree(srv);
                var dateTimeRangeNode = dvr.Children.SingleOrDefault(s => s is FootageDateTimeRange);

                if (dateTimeRangeNode != null)
                {
                    dateTimeRangeNode.IsVisible = (srv.LoggedOn && srv.HasPermission(10300));
                }
            }
        }

        private void ShowServerExportsTree(CServer srv)
        {
            if (CGlobals.NotNull(srv))
            {
                Dvr dvr = (Dvr)GetDvrFromSideTree(srv);
                // The ServerExports node is looked up under the OtherGroup node of the server.
                var srvExports = dvr.Children.SingleOrDefault(s => s is OtherGroup).Children.SingleOrDefault(s => s is ServerExports);
                if (srvExports != null)
                {
                    // Shown only for logged-on servers that support local export, for users with
                    // the permission, and not for Linux servers.
                    srvExports.IsVisible = (srv.LoggedOn && srv.ServerLocalExportSupported && srv.HasPermission(11100) && !srv.IsLinux);
                }
            }
        }

        private void ShowRemoteExportsTree(CServer srv)
        {
            if (CGlobals.NotNull(srv))
            {
                Dvr dvr = (Dvr)GetDvrFromSideTree(srv);
                var otherGroup = dvr.Children.SingleOrDefault(s => s is OtherGroup);
                if (otherGroup != null)
                {
                    var remoteExports = otherGroup.Children.SingleOrDefault(s => s is RemoteExports);
                    if (remoteExports != null)
                    {
                        // Remote exports are hidden for the local server and for Linux servers.
                        remoteExports.IsVisible = (srv.LoggedOn && !srv.IsLocalServer() && srv.HasPermission(11600) && !srv.IsLinux);
                    }
                }
            }
        }

        /// <summary>
        /// Opens the footage range view if the server answers an online check. Otherwise it shows a
        /// warning.
        /// </summary>
        private void ShowFootageRange(CServer srv)
        {
            if (srv == null || !srv.CheckOnline(false))
            {
                // The warning text names Program.CurrentSelectedDVR, not srv. The server
                // description replaces the [XXX] placeholder.
                VigilMessageBox.Show(this,
                    Vigil.Localization.Languages.GetLanString("IDS_UNABLE_TO_CONNECT_TO_SERVER", false).Replace("[XXX]", Program.CurrentSelectedDVR.Description),
                    Vigil.Localization.Languages.GetLanString("IDS_SOCKET_ERROR_WHILE_CONNECTING", false) + " [" + Program.CurrentSelectedDVR.Description + "]",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
            else
                LocalServices.FootageRange.ShowFootageRange(srv);
        }

        /// <summary>
        /// Uses the same online check and warning as ShowFootageRange, then opens the channel
        /// health view for the server.
        /// </summary>
        private void ShowChannelDiagnostics(CServer srv)
        {
            if (srv == null || !srv.CheckOnline(false))
            {
                VigilMessageBox.Show(this,
                    Vigil.Localization.Languages.GetLanString("IDS_UNABLE_TO_CONNECT_TO_SERVER", false).Replace("[XXX]", Program.CurrentSelectedDVR.Description),
                    Vigil.Localization.Languages.GetLanString("IDS_SOCKET_ERROR_WHILE_CONNECTING", false) + " [" + Program.CurrentSelectedDVR.Description + "]",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
            else
                LocalServices.ChannelDiagnostics.ShowChannelHealthy(srv);
        }

    }
}
