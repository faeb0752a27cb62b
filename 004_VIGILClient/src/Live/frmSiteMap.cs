using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BriraZo.NET;
using VIGILClient.ClientSettings;
using VIGILClient.VIGILCom.Common;
using VIGILClient.VIGILCom.VigilCommon;
using Vigil.Gui.Forms;
using Vigil.Localization;

namespace VIGILClient.MainUI
{
    /// <summary>
    /// The site maps (the .smp files of the site map folder) at run time: a map's hot spots open a
    /// camera's live view, send a virtual switch input, switch a relay or link to another map, and
    /// show the alarms of their camera or input.
    /// </summary>
    internal partial class frmSiteMap : FormVigilBase
    {
        private readonly Sitemap sitemap;
        /// <summary>The alarm state of each camera or input, by HotSpotKey, kept across maps.</summary>
        private readonly Dictionary<string, CHotSpot.EnumHotSpotAlarmStatus> alarms = new();
        private readonly Timer tmrCycle = new();

        public frmSiteMap()
        {
            InitializeComponent();
            sitemap = new Sitemap { RunTime = true, AutoLink = true };
            sitemap.HotSpotClick += Sitemap_HotSpotClick;
            sitemap.MapLoaded += (sender, e) => ShowMapState();
            hostSitemap.Child = sitemap;
            tmrCycle.Tick += (sender, e) => CycleAlarmedMaps();
            InitializeVigilForm();
            LoadTopLevelMaps();
        }

        protected override void LoadResourceStrings()
        {
            base.LoadResourceStrings();
            Text = Languages.GetLanString("IDS_SITE_MAP");
            tsbBack.Text = Languages.GetLanString("IDS_BACK");
            tsbForward.Text = Languages.GetLanString("IDS_FORWARD");
        }

        private static string MapDirectory => SettingsManager.GetSettingInstance<SitemapsSettings>().TopLevelMapDirectory;

        private void LoadTopLevelMaps()
        {
            cboMaps.Items.Clear();
            if (!Directory.Exists(MapDirectory)) return;

            cboMaps.Items.AddRange(sitemap.EnumerateTopLevelMaps(MapDirectory).Cast<object>().ToArray());
            if (cboMaps.Items.Count > 0) cboMaps.SelectedIndex = 0;
        }

        private void CboMaps_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboMaps.SelectedItem is string map)
            {
                sitemap.ReadFromFile(Path.Combine(MapDirectory, map), false, true);
            }
        }

        private void TsbBack_Click(object sender, EventArgs e) => sitemap.GoBack();

        private void TsbForward_Click(object sender, EventArgs e) => sitemap.GoForward();

        /// <summary>Brings the alarms and the navigation buttons up to date with the loaded map.</summary>
        private void ShowMapState()
        {
            foreach (CHotSpot hs in sitemap.HotSpots)
            {
                hs.DispAlarmStatus = alarms.TryGetValue(HotSpotKey(hs), out var status) ? status : CHotSpot.EnumHotSpotAlarmStatus.zenlelixClearedAlarm;
            }
            tsbBack.Enabled = sitemap.CanGoBack;
            tsbForward.Enabled = sitemap.CanGoForward;
            sitemap.Repaint();
        }

        #region Hot spots

        private void Sitemap_HotSpotClick(object sender, HotSpotClickEventArgs e)
        {
            CHotSpot hs = e.HotSpot;
            if (hs == null) return;

            switch (hs.HotSpotType)
            {
                case CHotSpot.EnumHotSpotType.zenlelixHSLiveOnly:
                    // A matrix input goes to the virtual switch's selected monitor.
                    if (LocalServices.VirtualSwitchModule?.IsVirtualSwitchRunning == true)
                    {
                        LocalServices.VirtualSwitchModule.InputDeviceHandler.HandleInputDeviceMessage(ATLINPUTDEVICELib.tagInputDeviceCommand.eInputChannelNo, hs.CameraNumber);
                    }
                    break;
                case CHotSpot.EnumHotSpotType.zenlelixHSRelay:
                    ToggleRelay(hs);
                    break;
                case CHotSpot.EnumHotSpotType.zenlelixHSLink:
                    break;
                default:
                    ShowLive(hs);
                    break;
            }
        }

        /// <summary>
        /// The hot spot's camera (numbered from 1) in a live view; a hot spot with a preset (numbered
        /// from 1, 0 is none) moves the camera there, as the joystick's preset command does.
        /// </summary>
        private void ShowLive(CHotSpot hs)
        {
            CServer server = FindServer(hs);
            if (server == null || hs.CameraNumber < 1) return;

            var node = new TreeNode(server.GetCameraName(hs.CameraNumber - 1))
            {
                Name = CTreeViewClient.TVCKey(CTreeViewClient.EnumTVCType.eTVCCamera, server, hs.CameraNumber - 1)
            };
            if (!LocalServices.LiveProvider.ShowLive(node, false) || hs.Preset < 1) return;

            var cameraControl = new ATLLIVEFEEDCLIENTLib.CameraControlClientClass();
            cameraControl.Initialize(server.RemoteServer, server.GetIPPort(CClientServer.EnumIPPortIndex.eCameraControlPort));
            cameraControl.EncryptData = server.UseEncryption;
            cameraControl.GotoPreset(hs.CameraNumber - 1, hs.Preset - 1);
        }

        /// <summary>Switches the hot spot's relay (numbered from 0) to the other state the server reports.</summary>
        private void ToggleRelay(CHotSpot hs)
        {
            CServer server = FindServer(hs);
            if (server == null) return;

            server.GetEnabledDIO(out List<int> inputs, out List<int> relays);
            bool on = relays.Contains(hs.RelayNumber + 1);
            if (server.SetRelay(hs.RelayNumber, !on))
            {
                RefreshDIOStatus(server);
            }
        }

        /// <summary>The server a hot spot names: by its VIGIL Connect alias, else by address and data port.</summary>
        private static CServer FindServer(CHotSpot hs)
        {
            if (!string.IsNullOrEmpty(hs.RemoteAlias))
            {
                return LocalServices.DvrServers.FindServerByVigilConnectAlias(hs.RemoteAlias);
            }
            return LocalServices.DvrServers.FirstOrDefault(srv => IsServerOf(hs, srv));
        }

        private static bool IsServerOf(CHotSpot hs, CServer server) =>
            server != null &&
            (string.Equals(hs.RemoteHost.Trim(), server.RemoteServer, StringComparison.OrdinalIgnoreCase) ||
             string.Equals(hs.RemoteHost.Trim(), server.RemoteServerOriginal, StringComparison.OrdinalIgnoreCase)) &&
            (hs.RemotePort == 0 || hs.RemotePort == server.GetIPPort(CClientServer.EnumIPPortIndex.eDataPort));

        #endregion

        #region Server state

        public void RefreshDIOStatus(CServer server)
        {
            if (server == null || !sitemap.HotSpots.Any(hs => IsServerOf(hs, server))) return;

            server.GetEnabledDIO(out List<int> inputs, out List<int> relays);
            foreach (CHotSpot hs in sitemap.HotSpots.Where(hs => IsServerOf(hs, server)))
            {
                hs.RelayEnabled = relays.Contains(hs.RelayNumber + 1);
                hs.DigitalInputEnabled = inputs.Contains(hs.DigitalInputNumber + 1);
            }
            sitemap.Repaint();
        }

        public void UpdateCameraAlarmStatus(CServer server, int camera, bool alarmed, bool acked, bool clear, bool isNew)
        {
            UpdateAlarmStatus(server, CHotSpot.EnumHotSpotType.zenlelixHSDefault, camera, alarmed, acked, clear, isNew);
        }

        public void UpdateInputAlarmStatus(CServer server, int input, bool alarmed, bool acked, bool clear, bool isNew)
        {
            UpdateAlarmStatus(server, CHotSpot.EnumHotSpotType.zenlelixHSDigitalInput, input, alarmed, acked, clear, isNew);
        }

        public void ClearServerState(CServer server)
        {
            foreach (string key in alarms.Keys.Where(k => k.StartsWith(ServerKey(server), StringComparison.Ordinal)).ToList())
            {
                alarms.Remove(key);
            }
            foreach (CHotSpot hs in sitemap.HotSpots.Where(hs => IsServerOf(hs, server)))
            {
                hs.RelayEnabled = false;
                hs.DigitalInputEnabled = false;
            }
            ShowMapState();
        }

        /// <summary>
        /// Records the alarm of a camera or input: cleared, acknowledged or new. A new alarm shows the
        /// window, on a map that holds the alarmed spot, when the alarm settings ask for it.
        /// </summary>
        private void UpdateAlarmStatus(CServer server, CHotSpot.EnumHotSpotType type, int number, bool alarmed, bool acked, bool clear, bool isNew)
        {
            if (server == null) return;

            string key = ServerKey(server) + (int)type + "|" + number;
            if (clear || !(alarmed || acked))
                alarms.Remove(key);
            else
                alarms[key] = acked && !alarmed ? CHotSpot.EnumHotSpotAlarmStatus.zenlelixAckedAlarm : CHotSpot.EnumHotSpotAlarmStatus.zenlelixNewAlarm;

            var alarmSettings = SettingsManager.GetSettingInstance<AlarmsSettings>();
            if (isNew && alarmSettings.ShowSitemapOnAlarm)
            {
                if (!sitemap.HotSpots.Any(hs => HotSpotKey(hs) == key))
                {
                    string map = MapsWith(hs => HotSpotKey(hs) == key).FirstOrDefault();
                    if (map != null) sitemap.ReadFromFile(map, false, true);
                }
                if (!Visible) Show(Program.MainForm);
                tmrCycle.Interval = Math.Max(1, (int)alarmSettings.AlarmedSitemapDwellSeconds) * 1000;
                tmrCycle.Enabled = alarmSettings.CycleAlarmedSitemaps;
            }
            ShowMapState();
        }

        /// <summary>Shows the next map that holds a new alarm, in turn, while there is more than one.</summary>
        private void CycleAlarmedMaps()
        {
            List<string> maps = MapsWith(hs => alarms.TryGetValue(HotSpotKey(hs), out var status) && status == CHotSpot.EnumHotSpotAlarmStatus.zenlelixNewAlarm).ToList();
            if (maps.Count == 0)
            {
                tmrCycle.Enabled = false;
                return;
            }
            int current = maps.FindIndex(m => string.Equals(Path.GetFullPath(m), Path.GetFullPath(sitemap.FileName ?? ""), StringComparison.OrdinalIgnoreCase));
            sitemap.ReadFromFile(maps[(current + 1) % maps.Count], false, true);
        }

        /// <summary>The map files of the site map folder that hold a hot spot matching the test.</summary>
        private IEnumerable<string> MapsWith(Func<CHotSpot, bool> test)
        {
            if (!Directory.Exists(MapDirectory)) yield break;
            var reader = new Sitemap();
            foreach (string file in Directory.GetFiles(MapDirectory, "*.smp"))
            {
                if (reader.ReadFromFile(file) && reader.HotSpots.Any(test)) yield return file;
            }
        }

        /// <summary>A camera spot's camera is numbered from 1, an input spot's input from 0.</summary>
        private string HotSpotKey(CHotSpot hs)
        {
            CServer server = FindServer(hs);
            int number = hs.HotSpotType == CHotSpot.EnumHotSpotType.zenlelixHSDigitalInput ? hs.DigitalInputNumber + 1 : hs.CameraNumber;
            return server == null ? "" : ServerKey(server) + (int)hs.HotSpotType + "|" + number;
        }

        private static string ServerKey(CServer server) => server.GUID + "|";

        #endregion

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            tmrCycle.Enabled = false;
            base.OnFormClosed(e);
        }
    }
}
