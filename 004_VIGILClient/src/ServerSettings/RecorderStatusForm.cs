/*
 * Shows a live status window for one recorder server: a tree of its cameras with their recording
 * state, plus CPU, memory, connection counts, uptime and the oldest and newest footage times. The
 * constructor first loads each camera's recording setup once into parallel lists through an
 * eCheckServer request. UpdateData then fetches current figures, and ProcessCheckServer draws
 * them, using GetCameraNameLabel to merge both sources into each camera's caption. The timer
 * repeats UpdateData. Toolbar actions send their requests through the same CServer and pause the
 * timer while they run. The two sequence arrays are handed to the sequence dialog and updated
 * through the ISequence callback.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;

using Vigil.Utils;
using Vigil.Gui;
using Vigil.PInvoke;
using Vigil.Gui.Forms;
using VIGILClient.VIGILCom;
using VIGILClient.VIGILCom.Common;
using VIGILClient.VIGILCom.VigilCommon;
using VIGILClient.ClientSettings;
using Vigil.Localization;
using Vigil.Theme;
using Vigil.General;

namespace VIGILClient.ServerSettings
{
    public partial class RecorderStatusForm : FormVigilBase, ISequence
    {
        #region Private Member Variables
        /// <summary>
        /// Connection used for every request the form sends; it is set once in the constructor.
        /// </summary>
        private readonly CServer server;
        /// <summary>
        /// Board type from eCheckServer, cast to a board enum only when a resolution caption is
        /// built.
        /// </summary>
        private int boardType = 0;
        /// <summary>
        /// Number of cameras reported by eCheckServer; it bounds both the filling of the per-camera
        /// lists and the tree refresh loop.
        /// </summary>
        private int cameraCount = 0;
        /// <summary>
        /// Monitor count passed to the sequence dialog.
        /// </summary>
        private int monitorCount = 0;
        /// <summary>
        /// NTSC flag passed to the resolution caption, since the same resolution code can be
        /// captioned differently for NTSC and non-NTSC cameras.
        /// </summary>
        private bool isNTSC = true;
        /// <summary>
        /// Running state per sequence, indexed by the sequence or monitor number; it is filled from
        /// the status data and updated by StartStopSequence.
        /// </summary>
        private readonly bool[] sequenceRunning = new bool[9];
        /// <summary>
        /// Enabled state per sequence, filled alongside sequenceRunning.
        /// </summary>
        private readonly bool[] sequenceEnabled = new bool[9];
        /// <summary>
        /// Per-camera settings lists, kept in step by index: position 0 holds the server's Channel1
        /// fields, position 1 holds Channel2, and so on.
        /// </summary>
        private readonly List<string> cameraNames = new List<string>();
        private readonly List<bool> isIPCamera = new List<bool>();
        private readonly List<bool> isIPCameraRecompress = new List<bool>();
        private readonly List<int> quality = new List<int>();
        private readonly List<int> recordModes = new List<int>();
        private readonly List<bool> motionAlarmRecordOnly = new List<bool>();
        private readonly List<double> recordSpeedMax = new List<double>();
        private readonly List<double> recordSpeedMotion = new List<double>();
        private readonly List<double> recordSpeedConstant = new List<double>();
        private readonly List<double> recordSpeedAlarm = new List<double>();
        private readonly List<int> recordResolutions = new List<int>();
        /// <summary>
        /// Codec number per camera; GetCameraNameLabel compares it with 4 to decide whether quality
        /// is shown as set by the camera.
        /// </summary>
        private readonly List<int> codecs = new List<int>();
        #endregion

        #region Public Member Variables
        /// <summary>
        /// Read-only access to the server this form reports on.
        /// </summary>
        public CServer Server { get { return server; } }
        #endregion

        #region Constructor/Destructor
        public RecorderStatusForm(CServer server)
        {
            // The server must be stored before InitializeComponent, because LoadResourceStrings
            // reads server.Description for the title.
            this.server = server;

            InitializeComponent();
            InitializeVigilForm(false, 120);

            // Each toolbar action is enabled only if the logged-on user holds the matching
            // permission. The designer leaves them all disabled, and Hardware has no permission
            // check.
            Start.Enabled = server.HasPermission((int)EnumPermissions.ePerServerStartStop);
            Stop.Enabled = server.HasPermission((int)EnumPermissions.ePerServerStartStop);
            Sequence.Enabled = server.HasPermission((int)EnumPermissions.ePerServerSequencing);
            // Reboot is also refused for a local server, even when the user has reboot permission.
            Reboot.Enabled = server.HasPermission((int)EnumPermissions.ePerServerReboot) && !server.IsLocalServer();
            UpdateServer.Enabled = server.HasPermission((int)EnumPermissions.ePerServerUpdate);

            // The busy animation covers the two blocking server round trips below and is hidden
            // once the timer has been started.
            LocalServices.BusyAnimation.Show(Program.MainForm, false);
            // The settings load must run before UpdateData, because the camera captions built in
            // ProcessCheckServer index into the lists it fills.
            UpdateServerSettings();
            UpdateData();
            tmrUpdate.Start();
            LocalServices.BusyAnimation.Hide();
        }
        #endregion

        #region Protected Member Functions
        protected override void LoadResourceStrings()
        {
            base.LoadResourceStrings();
            // The window title names the server in brackets after the localized title text.
            this.Text = Languages.GetLanString("IDS_RECORDER_STATUS") + " [" + server.Description + "]";
            Start.Text = Languages.GetLanString("IDS_START");
            Stop.Text = Languages.GetLanString("IDS_STOP");
            Reboot.Text = Languages.GetLanString("IDS_REBOOT");
            Sequence.Text = Languages.GetLanString("IDS_SEQUENCE");
            UpdateServer.Text = Languages.GetLanString("IDS_UPDATE");
            Hardware.Text = Languages.GetLanString("IDS_HARDWARE");
            lblCpu.Text = Languages.GetLanString("IDS_HM_CPU_USAGE") + ":";
            lblMemory.Text = Languages.GetLanString("IDS_HM_MEMORY_USAGE") + ":";
            lblConnectionsAll.Text = Languages.GetLanString("IDS_CONNECTIONS") + ":";
            // The three split connection labels share the connections text and differ only by the
            // localized category in parentheses.
            lblConnectionsLive.Text = $"{Languages.GetLanString("IDS_CONNECTIONS")} ({Languages.GetLanString("IDS_LIVE")}):";
            lblConnectionsPlayback.Text = $"{Languages.GetLanString("IDS_CONNECTIONS")} ({Languages.GetLanString("IDS_PLAYBACK")}):";
            lblConnectionsOther.Text = $"{Languages.GetLanString("IDS_CONNECTIONS")} ({Languages.GetLanString("IDS_OTHER")}):";
            lblUpSince.Text = Languages.GetLanString("IDS_HM_UP_SINCE") + ":";
            lblOldestFootage.Text = Languages.GetLanString("IDS_OLDEST_FOOTAGE") + ":";
            lblNewestFootage.Text = Languages.GetLanString("IDS_NEWEST_FOOTAGE") + ":";
            cmdClose.Text = Languages.GetLanString("IDS_CLOSE");
        }

        protected override void LoadResourceIcons()
        {
            base.LoadResourceIcons();
            // Replaces the designer's toolbar and tree images with the active theme's icons, using
            // the large size for every toolbar button.
            VigilThemeManager.LoadResourceIconsForImageList(ref ils16x16);
            Start.Image = VigilThemeManager.LoadResourceIcon(Start.Image, IconResource.start_32, IconSizeType.Large);
            Stop.Image = VigilThemeManager.LoadResourceIcon(Stop.Image, IconResource.stop_32, IconSizeType.Large);
            Reboot.Image = VigilThemeManager.LoadResourceIcon(Reboot.Image, IconResource.reboot_32, IconSizeType.Large);
            UpdateServer.Image = VigilThemeManager.LoadResourceIcon(UpdateServer.Image, IconResource.update_32, IconSizeType.Large);
            Sequence.Image = VigilThemeManager.LoadResourceIcon(Sequence.Image, IconResource.sequence_32, IconSizeType.Large);
            Hardware.Image = VigilThemeManager.LoadResourceIcon(Hardware.Image, IconResource.hardware_32, IconSizeType.Large);
        }
        #endregion

        #region Private Member Functions
        /// <summary>
        /// Asks the server for its configuration and caches the camera count, the board data and
        /// each camera's recording settings, which GetCameraNameLabel reads later.
        /// </summary>
        private void UpdateServerSettings() 
        {
            CRequest req = new()
            {
                ServerCommand = ATLREQUESTLib.eCommand.eCheckServer
            };
            // The request names its source as the client and sends the client version with it.
            req.AddParam("Source", "Client");
            req.AddParam("Version", Program.Version.VersionString);

            var pars = server.SendRequest(req, false, 0, true);
            // Each value is converted with a fallback, so a missing or unparsable field gives a
            // default value instead of an exception.
            boardType = NoneExceptionConvert.ToInt32WithDefault(pars.Field("RecorderType", ""));
            cameraCount = NoneExceptionConvert.ToInt32WithDefault(pars.Field("CameraCount", ""), 0);
            monitorCount = NoneExceptionConvert.ToInt32WithDefault(pars.Field("MonitorCount", ""), 0);
            isNTSC = NoneExceptionConvert.ToBooleanVerboseWithDefault<string>(pars.Field("NTSCCameras", ""));
            cameraNames.Clear();
            isIPCamera.Clear();
            isIPCameraRecompress.Clear();
            quality.Clear();
            recordModes.Clear();
            motionAlarmRecordOnly.Clear();
            recordSpeedMotion.Clear();
            recordSpeedConstant.Clear();
            recordSpeedAlarm.Clear();
            recordResolutions.Clear();
            codecs.Clear();
            // Server fields are numbered from 1, while the lists start at 0. With cameraCount 3,
            // fields Channel1 to Channel3 fill list positions 0 to 2.
            for (int x = 1; x <= cameraCount; x++)
            {
                cameraNames.Add(pars.Field($"Channel{x}Name", ""));
                isIPCamera.Add(NoneExceptionConvert.ToBooleanVerboseWithDefault<string>(pars.Field($"Channel{x}IPCameraEnabled", "")));
                isIPCameraRecompress.Add(NoneExceptionConvert.ToBooleanVerboseWithDefault<string>(pars.Field($"Channel{x}IPCameraRecompress", "")));
                quality.Add(NoneExceptionConvert.ToInt32WithDefault(pars.Field($"Channel{x}Compression", "")));
                recordModes.Add(NoneExceptionConvert.ToInt32WithDefault(pars.Field($"Channel{x}RecordMode", "")));
                motionAlarmRecordOnly.Add(NoneExceptionConvert.ToBooleanVerboseWithDefault<string>(pars.Field($"Channel{x}MotionAlarmRecordOnly", "")));
                // Frame rates are parsed with the invariant culture so a decimal point from the
                // server reads the same under any client locale. The fallback rate is 0, which
                // GetCameraNameLabel shows as N/A.
                recordSpeedMax.Add(NoneExceptionConvert.ToDoubleWithDefault(pars.Field($"Channel{x}RecordSpeed", ""), CultureInfo.InvariantCulture, 0));
                recordSpeedMotion.Add(NoneExceptionConvert.ToDoubleWithDefault(pars.Field($"Channel{x}RecordSpeedMotion", ""), CultureInfo.InvariantCulture, 0));
                recordSpeedConstant.Add(NoneExceptionConvert.ToDoubleWithDefault(pars.Field($"Channel{x}RecordSpeedConstant", ""), CultureInfo.InvariantCulture, 0));
                recordSpeedAlarm.Add(NoneExceptionConvert.ToDoubleWithDefault(pars.Field($"Channel{x}RecordSpeedAlarm", ""), CultureInfo.InvariantCulture, 0));
                recordResolutions.Add(NoneExceptionConvert.ToInt32WithDefault(pars.Field($"Channel{x}RecordResolution", ""), 0));
                codecs.Add(NoneExceptionConvert.ToInt32WithDefault(pars.Field($"Channel{x}Codec", ""), 0));
            }
        }

        /// <summary>
        /// Get Updated Connection Information from the Recorder
        /// </summary>
        private void UpdateData()
        {
            // Requests the current health data. The reply is only used when its Command field
            // names the same command, so an unrelated or failed reply leaves the display as it
            // was.
            ATLPARSERLib.Parser pars = server.SendSimpleRequest(ATLREQUESTLib.eCommand.eHMGetCurrentData, false, false);

            if (pars.Field("Command", "") == new CRequest().CommandString(ATLREQUESTLib.eCommand.eHMGetCurrentData))
            {
                ProcessCheckServer(pars);
            }
        }

        /// <summary>
        /// Draws one status reply. It builds the camera tree on the first call and only updates
        /// existing nodes afterwards, then fills the sequence state, the usage bars and the date
        /// labels.
        /// </summary>
        private void ProcessCheckServer(ATLPARSERLib.Parser pars)
        {
            //Build up TreeView
            if (tvwCameras.Nodes.Count == 0)
            {
                // The root node has the key "root", which DoStartStopRecorder treats as a request
                // for every camera under it.
                string name = Languages.GetLanString("IDS_APPLICATIONNAME") + " - (" + pars.Field("SiteName", "") + ")";
                var imageType = LanguagesHelper.RightToLeft ? "DVR_RTL" : "DVR";
                TreeNode tn = tvwCameras.Nodes.Add("root", name, imageType, imageType);
                // Cameras are added in the server's display order, and only those whose Active
                // field is true. Each node key is "Cam " plus the channel number, for example "Cam
                // 4".
                foreach (int x in server.ChannelsByDisplayOrder)
                {
                    if (NoneExceptionConvert.ToBooleanVerboseWithDefault<string>(pars.Field($"Channel{x}Active", "")))
                    {
                        // The image key follows the Recording field and the right-to-left setting.
                        // For example, a recording channel under a right-to-left language gets
                        // On_RTL.
                        imageType = NoneExceptionConvert.ToBooleanVerboseWithDefault<string>(pars.Field($"Channel{x}Recording", "")) ? LanguagesHelper.RightToLeft ? "On_RTL" : "On" : LanguagesHelper.RightToLeft ? "Off_RTL" : "Off";

                        tn.Nodes.Add($"Cam {x}", GetCameraNameLabel(x), imageType, imageType);
                    }
                }
                // The root is expanded so the camera nodes show at once.
                tn.Expand();
            }
            else
            {
                // refresh images
                TreeNode tn = tvwCameras.Nodes[0];
                // The refresh never adds or removes nodes. A camera that becomes active after the
                // first build stays out of the tree until the form is reopened.
                for (int x = 0; x < cameraCount; x++)
                {
                    if (NoneExceptionConvert.ToBooleanVerboseWithDefault<string>(pars.Field($"Channel{x}Active", "")))
                    {
                        string key = $"Cam {x}";
                        // Only keys that already exist are touched, so channels missing from the
                        // first build are skipped here.
                        if (tn.Nodes.ContainsKey(key))
                        {
                            TreeNode channel = tn.Nodes[key];
                            string tag = GetCameraNameLabel(x);
                            // Text and image are reassigned only when they differ, so unchanged
                            // nodes are left alone on each five-second refresh.
                            if (channel.Text != tag)
                            {
                                channel.Text = tag;
                            }
                            string image = NoneExceptionConvert.ToBooleanVerboseWithDefault<string>(pars.Field($"Channel{x}Recording", "")) ?
                                LanguagesHelper.RightToLeft ? "On_RTL" : "On" :
                                LanguagesHelper.RightToLeft ? "Off_RTL" : "Off";

                            if (channel.ImageKey != image)
                            {
                                // The selected image is set to the same key so a selected node
                                // does not switch icons.
                                channel.ImageKey = channel.SelectedImageKey = image;
                            }
                        }
                    }
                }
            }

            // The loop runs from 0 through SequenceCount inclusive. Sequence{x} equal to START
            // marks the sequence as running. A missing Enabled field counts as enabled because
            // true is the fallback.
            for (int x = 0; x <= NoneExceptionConvert.ToInt32WithDefault(pars.Field("SequenceCount", ""), 0); x++)
            {
                sequenceRunning[x] = pars.Field($"Sequence{x}", "") == "START";
                sequenceEnabled[x] = NoneExceptionConvert.ToBooleanVerboseWithDefault<string>(pars.Field($"Sequence{x}Enabled", ""), true);
            }

            // Display CPU
            progCPU.Value = pars.Field("CPU", "").IndexOf(',') == 0 ? 0 : NoneExceptionConvert.ToInt32WithDefault(pars.Field("CPU", "")[..(pars.Field("CPU", "").IndexOf(',') > 0 ? pars.Field("CPU", "").IndexOf(',') : pars.Field("CPU", "").Length)]);
            // The CPU field may hold several comma-separated values, and only the text before the
            // first comma is shown. For example, "37,12" gives 37%, "55" gives 55%, and a field
            // that starts with a comma gives 0.
            lblCpuValue.Text = progCPU.Value.ToString() + "%";

            // Display Memory
            int memUsage = Convert.ToInt32(NoneExceptionConvert.ToDoubleWithDefault(pars.Field("MemUsage", ""), CultureInfo.InvariantCulture) / 1024 / 1024);
            // Memory figures are divided by 1024 twice, turning bytes into megabytes: 2147483648
            // becomes 2048. The maximum is set before the value so the usage is placed against the
            // new total.
            int memTotal = Convert.ToInt32(NoneExceptionConvert.ToDoubleWithDefault(pars.Field("MemTotal", ""), CultureInfo.InvariantCulture) / 1024 / 1024);
            progMem.Maximum = memTotal;
            progMem.Value = memUsage;
            lblMemoryValue.Text = memUsage + "/" + memTotal + "MB";

            // This is a string comparison of version text. Servers at or above this version report
            // live, playback and other connections separately, while older ones report a single
            // total on the Connections (All) row.
            if (server.Version.CompareTo("11.90.0000") >= 0)
            {
                // display type live
                progLive.Minimum = 0;
                progLive.Maximum = NoneExceptionConvert.ToInt32WithDefault(pars.Field("MaxUsersLive", ""));
                int liveValue = NoneExceptionConvert.ToInt32WithDefault(pars.Field("ConnectedUsersLive", ""));
                // The bar value is capped at the maximum, but the label shows the raw fields. With
                // ConnectedUsersLive 5 and MaxUsersLive 4, the bar is full and the text reads "5 /
                // 4".
                progLive.Value = liveValue > progLive.Maximum ? progLive.Maximum : liveValue;
                progLive.Visible = lblConnectionsLive.Visible = true;
                lblConnectionsLiveValue.Text = pars.Field("ConnectedUsersLive", "") + " / " + pars.Field("MaxUsersLive", "");
                // These rows are hidden in the designer and become visible only once a reply of
                // the matching server generation has been drawn.
                lblConnectionsLiveValue.Visible = true;

                // display type Playback
                progPlayback.Minimum = 0;
                progPlayback.Maximum = NoneExceptionConvert.ToInt32WithDefault(pars.Field("MaxUsersPlayback", ""));
                int playBackValue = NoneExceptionConvert.ToInt32WithDefault(pars.Field("ConnectedUsersPlayback", ""));
                progPlayback.Value = playBackValue > progPlayback.Maximum ? progPlayback.Maximum : playBackValue;
                progPlayback.Visible = lblConnectionsPlayback.Visible = true;
                lblConnectionsPlaybackValue.Text = pars.Field("ConnectedUsersPlayback", "") + " / " + pars.Field("MaxUsersPlayback", "");
                lblConnectionsPlaybackValue.Visible = true;

                // display type Other
                progOther.Minimum = 0;
                progOther.Maximum = NoneExceptionConvert.ToInt32WithDefault(pars.Field("MaxUsersOther", ""));
                int otherValue = NoneExceptionConvert.ToInt32WithDefault(pars.Field("ConnectedUsersOther", ""));
                progOther.Value = otherValue > progOther.Maximum ? progOther.Maximum : otherValue;
                progOther.Visible = lblConnectionsOther.Visible = true;
                lblConnectionsOtherValue.Text = pars.Field("ConnectedUsersOther", "") + " / " + pars.Field("MaxUsersOther", "");
                lblConnectionsOtherValue.Visible = true;
            }
            else
            {
                // Older servers: one combined bar, capped at MaxUsers the same way as the split
                // bars.
                progNetTraffic.Minimum = 0;
                progNetTraffic.Maximum = NoneExceptionConvert.ToInt32WithDefault(pars.Field("MaxUsers", ""));
                int value = NoneExceptionConvert.ToInt32WithDefault(pars.Field("ConnectedUsers", ""));
                progNetTraffic.Value = value > progNetTraffic.Maximum ? progNetTraffic.Maximum : value;
                progNetTraffic.Visible = lblConnectionsAll.Visible = true;
                lblConnectionsAllValue.Text = pars.Field("ConnectedUsers", "") + " / " + pars.Field("MaxUsers", "");
                lblConnectionsAllValue.Visible = true;
            }

            // Up Since
            string dt = pars.Field("UpSince", "");
            // Each date label changes only when its field parses as a date, so an empty or bad
            // value keeps the previous text, which starts as N/A.
            if (DateTimeHelper.IsDate(dt))
            {
                lblUpSinceValue.Text = CGlobals.FormatDateTime<string>(dt, false);
            }
            // Oldest Footage
            dt = pars.Field("OldestFootage", "");
            if (DateTimeHelper.IsDate(dt))
            {
                lblOldestFootageValue.Text = CGlobals.FormatDateTime<string>(dt, false);
            }
            // Newest Footage
            dt = pars.Field("NewestFootage", "");
            if (DateTimeHelper.IsDate(dt))
            {
                lblNewestFootageValue.Text = CGlobals.FormatDateTime<string>(dt, false);
            }
        }

        /// <summary>
        /// Starts or stops recording for the selected camera, or for all cameras when the root is
        /// selected. With nothing selected it does nothing.
        /// </summary>
        private void DoStartStopRecorder(bool start)
        {
            if (tvwCameras.SelectedNode == null)
            {
                return;
            }
            // The timer is paused so no refresh runs while the command is sent and the tree is
            // redrawn.
            tmrUpdate.Stop();
            Cursor = Cursors.WaitCursor;
            //Sent Request to Server for Start/Stop
            CRequest req = new()
            {
                ServerCommand = ATLREQUESTLib.eCommand.eStartStopChannelRecording
            };

            string which = tvwCameras.SelectedNode.Name;
            foreach (TreeNode tn in tvwCameras.Nodes[0].Nodes)
            {
                // Selecting the root matches every child node. Otherwise only the node whose key
                // equals the selection is included.
                if (which == "root" || which == tn.Name)
                {
                    // The channel number is the text after the last space of the node key, so "Cam
                    // 12" gives 12. A key that does not parse gives 0.
                    int i = NoneExceptionConvert.ToInt32WithDefault(tn.Name[(tn.Name.LastIndexOf(" ") + 1)..], 0);
                    req.AddParam($"Channel{i}Recording", start ? "True" : "False");
                }
            }

            // After the command, UpdateData redraws the tree at once so the icons show the new
            // recording state before the timer resumes.
            server.SendRequest(req, true, 0, true);
            UpdateData();
            Cursor = Cursors.Default;
            tmrUpdate.Start();
        }

        /// <summary>
        /// Reboots the recorder after a yes/no confirmation, then logs off and closes the form. The
        /// timer is stopped and not restarted because the form closes.
        /// </summary>
        private void RebootRecorder()
        {
            //Warning Message
            if (VigilMessageBox.Show(Languages.GetLanString("IDS_INFREBOOT"),
                                     Languages.GetLanString("IDS_INFREBOOTRECORDER"),
                                     MessageBoxButtons.YesNo,
                                     MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            tmrUpdate.Stop();
            Cursor = Cursors.WaitCursor;

            //Reboot
            CRequest req = new()
            {
                ServerCommand = ATLREQUESTLib.eCommand.eSystemReboot
            };
            // The reboot request carries the client source, the user name and the login session
            // ID.
            req.AddParam("Source", "Client");
            req.AddParam("User", server.LoggedOnUser.UserName);
            req.AddParam("LoginSessionID", server.LoginSessionID);
            server.SendRequest(req, true, 0, true);

            //Logoff/Disconnect from Server
            server.Logoff(false, true, true);

            Cursor = Cursors.Default;
            //Close Screen
            Close();
        }

        /// <summary>
        /// Opens the sequence dialog with this form as its ISequence target and the shared sequence
        /// arrays, so changes made through StartStopSequence land in sequenceRunning.
        /// </summary>
        private void ShowSequenceControl()
        {
            using frmSequenceControl frm = new();
            frm.Display(this, monitorCount, server.DVRBoard, sequenceRunning, sequenceEnabled);
        }

        /// <summary>
        /// Confirms with the server description and address, then runs the remote update dialog
        /// against the server's remote-update port. The timer is paused for as long as that dialog
        /// stays open.
        /// </summary>
        private void UpdateRecorder()
        {
            //Warning Message
            if (VigilMessageBox.Show(Languages.GetLanString("IDS_INFUPDATESERVER1") + " " + Languages.GetLanString("IDS_INFUPDATESERVER2") + Environment.NewLine + Environment.NewLine +
                Languages.GetLanString("IDS_DESCRIPTION") + ": " + server.Description + Environment.NewLine + Languages.GetLanString("IDS_IPDNSNAME") + ": " + server.RemoteServer,
                Languages.GetLanString("IDS_INFUPDATESERVER"),
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }

            tmrUpdate.Stop();

            //Update Server
            using frmRemoteUpdateStatus frm = new(server);
            frm.m_sRemoteServer = server.RemoteServer;
            frm.m_nIPPort = server.GetIPPort(CClientServer.EnumIPPortIndex.eRemoteUpdatesPort);
            frm.ShowDialog();

            tmrUpdate.Start();
        }

        /// <summary>
        /// Fetches hardware details in one request and shows them in a dialog. MaxChannels is the
        /// only field converted to a number.
        /// </summary>
        private void GetHardwareInfo()
        {
            ATLPARSERLib.Parser pars = server.SendSimpleRequest(ATLREQUESTLib.eCommand.eHardwareInfo, true, true);

            using frmHardwareInfo frm = new(
                pars.Field("HardwareID", ""),
                pars.Field("BoardRevisionID", ""),
                pars.Field("CPUInfo", ""),
                pars.Field("Ram", ""),
                NoneExceptionConvert.ToInt32WithDefault(pars.Field("MaxChannels", "")),
                pars.Field("SerialNo", ""),
                pars.Field("WindowsVersion", ""),
                pars.Field("ModelNo", ""));
            frm.ShowDialog();
        }

        /// <summary>
        /// Builds a camera caption from the cached settings, in the form "name -- [Rate: .. - Size:
        /// .. - Mode: .. - Qual: ..]". The camera argument is a list position, so 0 is the first
        /// camera.
        /// </summary>
        private string GetCameraNameLabel(int camera)
        {
            double speed;
            string mode;
            var recordMode = recordModes[camera];
            switch (recordMode)
            {
                // Constant mode shows the alarm-only caption when the motion/alarm-only flag is
                // set, but it still uses the constant rate.
                case 0: //RN_RECORD_CONSTANT
                    speed = recordSpeedConstant[camera];
                    mode = motionAlarmRecordOnly[camera] ? Languages.GetLanString("IDS_ALARM_ONLY") : Languages.GetLanString("IDS_CONSTANT");
                    break;

                case 1: //RN_RECORD_MOTION
                    speed = recordSpeedMotion[camera];
                    mode = Languages.GetLanString("IDS_MOTION");
                    break;

                default: //RN_RECORD_ALARM
                    speed = recordSpeedAlarm[camera];
                    mode = Languages.GetLanString("IDS_ALARM");
                    break;
            }

            // The mode's rate is capped by the camera's maximum rate: a motion rate of 25 with a
            // maximum of 15 gives 15.
            speed = Math.Min(recordSpeedMax[camera], speed);
            string rate = "N/A";
            // A rate of 0 or less keeps N/A. Exactly 1 reads "1fps", and above 1 the fraction is
            // cut off, so 12.5 reads "12fps" unless the camera is an IP camera.
            if (speed > 0)
            {
                if (speed == 1)
                {
                    rate = "1fps";
                }
                else if (speed > 1)
                {
                    if (isIPCamera[camera])
                    {
                        rate = Languages.GetLanString("IDS_SET_BY_CAMERA");
                    }
                    else
                    {
                        rate = $"{(int)speed}fps";
                    }
                }
                else
                {
                    // Below one frame per second the interval in seconds is shown instead. A rate
                    // of 0.5 gives 2, shown as per 2 seconds. 0.01 gives 100, which is 1 minute
                    // after integer division. 0.0002 gives 5000, which is 1 hour.
                    int speedMS = (int)(1 / speed);
                    if (speedMS < 60)
                    {
                        rate = $"{Languages.GetLanString("IDS_PER")} {speedMS} {Languages.GetLanString("IDS_SECONDS")}";
                    }
                    else if (speedMS < 3600)
                    {
                        rate = $"{Languages.GetLanString("IDS_PER")} {speedMS / 60} {Languages.GetLanString("IDS_MINUTES")}";
                    }
                    else
                    {
                        rate = $"{Languages.GetLanString("IDS_PER")} {speedMS / 3600} {Languages.GetLanString("IDS_HOURS")}";
                    }
                }
            }

            string resolution;
            if (isIPCamera[camera])
            {
                resolution = Languages.GetLanString("IDS_SET_BY_CAMERA");
            }
            else
            {
                // The resolution caption depends on the board type and the NTSC flag as well as
                // the resolution code.
                resolution = CClientServer.ResolutionCaption((ChannelSettings.NET.Channels.EnumChannelResolutions)recordResolutions[camera], (ChannelSettings.NET.Channels.EnumLanlanexBoards)boardType, isNTSC);
            }

            string quality;
            // IP cameras show quality as set by the camera unless recompression is on and the
            // codec equals 4. Only then is the stored quality number shown.
            if (isIPCamera[camera] && (!isIPCameraRecompress[camera] || codecs[camera] != 4))
            {
                quality = Languages.GetLanString("IDS_SET_BY_CAMERA");
            }
            else
            {
                quality = this.quality[camera].ToString();
            }

            string camName = cameraNames[camera];
            // With camera numbering switched on, the name is prefixed with the 1-based number, so
            // position 0 called Gate reads "1 - Gate".
            if (ClientSettings.SettingsManager.GetSettingInstance<StartupSettings>().ShowCameraNumber)
            {
                camName = $"{camera + 1} - {camName}";
            }

            var labelRate = Languages.GetLanString("IDS_RATE");
            var labelSize = Languages.GetLanString("IDS_SIZE");
            var labelMode = Languages.GetLanString("IDS_MODE");
            var labelQual = Languages.GetLanString("IDS_QUAL");
            return $"{camName} -- [{labelRate}: {rate} - {labelSize}: {resolution} - {labelMode}: {mode} - {labelQual}: {quality}]";
        }

        #endregion

        #region ISequence Members
        /// <summary>
        /// Sends a start or stop for one monitor's sequence and records the outcome in
        /// sequenceRunning[monitor]. If the reply names a different command, the stored state is
        /// left unchanged.
        /// </summary>
        void ISequence.StartStopSequence(int monitor, bool start)
        {
            //Create Request
            CRequest req = new()
            {
                ServerCommand = ATLREQUESTLib.eCommand.eRunSequence
            };
            req.AddParam("Monitor", monitor.ToString());
            req.AddParam("Action", start ? "START" : "STOP");

            //Get Response
            ATLPARSERLib.Parser pars = server.SendRequest(req, true, 0, true);

            //Store Response based on Return Status
            if (pars.Field("Command", "") == req.CommandString(ATLREQUESTLib.eCommand.eRunSequence))
            {
                // ALARM means the sequence conflicts with alarms: the user is told, and the
                // sequence is marked as not running.
                if (pars.Field("Status", "") == "ALARM")
                {
                    VigilMessageBox.Show(Languages.GetLanString("IDS_SEQUENCE_ALARMS_CONFLICT"), Languages.GetLanString("IDS_SEQUENCE"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    sequenceRunning[monitor] = false;
                }
                else if (pars.Field("Status", "") == "RUNNING")
                {
                    // Only a RUNNING status marks the sequence as running. Any other status clears
                    // it.
                    sequenceRunning[monitor] = true;
                }
                else
                {
                    sequenceRunning[monitor] = false;
                }
            }
        }
        #endregion

        #region Control Event Handlers
        private void Start_Click(object sender, EventArgs e)
        {
            DoStartStopRecorder(true);
        }

        private void Stop_Click(object sender, EventArgs e)
        {
            DoStartStopRecorder(false);
        }

        private void Reboot_Click(object sender, EventArgs e)
        {
            RebootRecorder();
        }

        private void Sequence_Click(object sender, EventArgs e)
        {
            ShowSequenceControl();
        }

        private void UpdateServer_Click(object sender, EventArgs e)
        {
            UpdateRecorder();
        }

        private void Hardware_Click(object sender, EventArgs e)
        {
            GetHardwareInfo();
        }

        /// <summary>
        /// The timer is stopped during the refresh and then restarted, so the next five-second wait
        /// counts from the end of this refresh and a slow reply cannot stack up ticks.
        /// </summary>
        private void TmrUpdate_Tick(object sender, EventArgs e)
        {
            tmrUpdate.Stop();
            UpdateData();
            tmrUpdate.Start();
        }
        #endregion
    }
}
