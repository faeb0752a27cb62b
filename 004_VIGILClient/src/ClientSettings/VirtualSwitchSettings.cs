/*
 * Groups the client's multiplexer settings. It holds the multiplexer type and the VGA OSD flag
 * from the Multiplexer section of ClientSettings.dat, and the virtual input mappings that a
 * Vigil.Core.CVirtualSwitchSettings object loads and saves. It also holds nested digital
 * multiplexer settings for eight monitor slots plus shared on-screen display options. Each group's
 * constructor adds its items and then calls Load, so nested groups load while the outer AddRange
 * array is being built. Which monitors can be in use depends on how many non-primary screens are
 * connected and on the license count from CRegisterHelper. Save methods chain results as "x() &&
 * saved", so every part is still written after a failure and any failure makes the result false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Vigil.Log;
using Vigil.Patterns.Setting;
using Vigil.Settings;
using Vigil.Utils;
using VIGILClient.VIGILCom.VigilCommon;

namespace VIGILClient.ClientSettings
{
    internal class VirtualSwitchSettings : SettingGroupBase
    {
        /// <summary>The multiplexer types the Multiplexer page offers, in the order of its option buttons.</summary>
        public enum MultiplexerOptions
        {
            Disabled = 0,
            Digital = 1
        }

        /// <summary>
        /// Loads and saves the mapping file. VirtualInputMappings holds a separate clone, and
        /// SaveVirtualInputMappings copies AllMuxMappings back into this object before saving.
        /// </summary>
        private readonly Vigil.Core.CVirtualSwitchSettings _virtualINputSwitchSettings;

        /// <summary>
        /// VirtualInputMappings takes the item from SettingsManager.VirtualInputMappings rather
        /// than creating one, and Load initializes that item. DigitalMuxSettings loads itself in
        /// its own constructor.
        /// </summary>
        public VirtualSwitchSettings()
        {
            _virtualINputSwitchSettings = new Vigil.Core.CVirtualSwitchSettings();
            AddRange(new IRevertible[] {
                MultiplexerType = new SettingItem<int>(),
                DigitalMuxSettings = new DigitalMultiplexerSettings(),
                VirtualInputMappings = SettingsManager.VirtualInputMappings,
                VGAShowOSD = new SettingItem<bool>(),
            });
            bool loaded = Load();
            _myLogger.InfoFormat("{0} setting is loaded {1}.", GetType().FullName, loaded ? "Successfully" : "Failed");
        }

        /// <summary>
        /// Static so that the nested DigitalMultiplexerSettings can read it. Each access queries
        /// CRegisterHelper again.
        /// </summary>
        public static int RegisteredMonitorCount => CRegisterHelper.RegisterLicenseCount(3000); // DigitalMux and Virtual Switch both share Virtual Channel Mux License
        public string RegisterInformation => CRegisterHelper.GetRegisterStatus(3000); // DigitalMux and Virtual Switch both share Virtual Channel Mux License
        public bool IsVirtualSwitchModuleEnabled => CRegisterHelper.IsModuleUsable(3000);
        public SettingItem<int> MultiplexerType { get; private set; }
        public DigitalMultiplexerSettings DigitalMuxSettings { get; private set; }
        public SettingItem<Vigil.Core.CVirtualSwitchSettings> VirtualInputMappings { get; private set; }
        public SettingItem<bool> VGAShowOSD { get; private set; }

        /// <summary>
        /// The Digital value is parsed as an integer, and non-numeric text becomes 0, which matches
        /// MultiplexerOptions.Disabled. VGAShowOSD is true only for the exact text "1".
        /// DigitalMuxSettings is not reloaded here.
        /// </summary>
        public override bool Load()
        {
            string filePath = ConfigFiles.GetIniFileName("ClientSettings.dat");
            string section = "Multiplexer";
            string line = IniFileAccessor.GetIniString(filePath, section, "Digital", "0");
            MultiplexerType.Initialize(line.ToInt32WithDefault(0), 0);
            LoadVirtualInputMappings();

            line = IniFileAccessor.GetIniString(filePath, section, "VGAShowOSD", "0");
            VGAShowOSD.Initialize(line == "1", true);
            return true;
        }

        /// <summary>
        /// Picks the mapping source. When the VCM supplies the settings, its file name is used and
        /// ManagedByVCM is set; otherwise the name is empty. AppDataPath and these fields are set
        /// before LoadSettings reads them. The item then gets a clone as its value, along with the
        /// loaded object.
        /// </summary>
        private void LoadVirtualInputMappings()
        {
            if (LocalServices.VCM.UsingVCMSettings)
            {
                _virtualINputSwitchSettings.VCMFileName = LocalServices.VCM.VirtualSwitchSettingsFileName;
                _virtualINputSwitchSettings.ManagedByVCM = true;
            }
            else
            {
                _virtualINputSwitchSettings.VCMFileName = "";
                _virtualINputSwitchSettings.ManagedByVCM = false;
            }

            _virtualINputSwitchSettings.AppDataPath = VigilClientDataPath.VigilClientRelativeDataPath;
            _virtualINputSwitchSettings.LoadSettings();
            VirtualInputMappings.Initialize(_virtualINputSwitchSettings.Clone(), _virtualINputSwitchSettings);
        }

        /// <summary>
        /// Writes the Digital key, then the digital mux groups, then the mappings, then VGAShowOSD.
        /// Because each call sits left of "&amp;&amp; saved", one failed write does not skip the
        /// later ones.
        /// </summary>
        protected override bool SaveImpl()
        {
            bool saved = true;
            string filePath = ConfigFiles.GetIniFileName("ClientSettings.dat");
            string section = "Multiplexer";
            saved = IniFileAccessor.SetIniString(filePath, section, "Digital", MultiplexerType.ToString()) && saved;
            saved = DigitalMuxSettings.Save() && saved;
            saved = SaveVirtualInputMappings() && saved;
            saved = IniFileAccessor.SetIniString(filePath, section, "VGAShowOSD", VGAShowOSD ? "1" : "0") && saved;
            return saved;
        }

        /// <summary>
        /// Only AllMuxMappings is copied from the edited clone back into the loaded object. The
        /// result of SaveSettings is not checked, so this returns true.
        /// </summary>
        private bool SaveVirtualInputMappings()
        {
            _virtualINputSwitchSettings.AllMuxMappings = VirtualInputMappings.Value.AllMuxMappings;
            _virtualINputSwitchSettings.SaveSettings();
            return true;
        }

        private static readonly ILogger _myLogger = LogService.GetLogger();

        #region DigitalMux Settings
        /// <summary>
        /// Creates all eight monitor slots up front and registers each as a child revertible,
        /// followed by the shared OSD settings. Slot count never depends on how many screens are
        /// attached.
        /// </summary>
        public class DigitalMultiplexerSettings : SettingGroupBase
        {
            public DigitalMultiplexerSettings()
            {
                DigitalMonitors = new List<DigitalMonitorSettings>();
                InitializeDigitalMonitors();

                AddRange(DigitalMonitors.ToArray());
                AddRange(new IRevertible[]
                {
                    DisplaySettings = new DigitalMonitorOSDSettings(),
                });

                bool loaded = Load();
                _myLogger.InfoFormat("{0} setting is loaded {1}.", GetType().FullName, loaded ? "Successfully" : "Failed");
            }

            /// <summary>
            /// Counts non-primary screens, capped at MaxDigitalMonitorsCount, and recomputes on
            /// each access. For example, three screens with one primary give 2, and ten secondary
            /// screens give 8.
            /// </summary>
            public int ConnectedDigitalMonitors => Math.Min(Screen.AllScreens.Where(s => !s.Primary).ToArray().Length, MaxDigitalMonitorsCount);
            public int MaxDigitalMonitorsCount => 8;
            public DigitalMonitorOSDSettings DisplaySettings { get; private set; }
            public List<DigitalMonitorSettings> DigitalMonitors { get; private set; }

            /// <summary>
            /// Slots whose index is below the connected count are enabled. A slot is registered
            /// while fewer slots than the license count are in use so far. Example with a license
            /// count of 1, two connected screens, and Used=1 in both VGA1 and VGA2: slot 0 is
            /// registered and in use, so inUse becomes 1. Slot 1 then has isRegistered false, so
            /// its InUse loads as false.
            /// </summary>
            private void InitializeDigitalMonitors()
            {
                int inUse = 0;
                for(int zeroBasedIndex = 0; zeroBasedIndex < MaxDigitalMonitorsCount; zeroBasedIndex++)
                {
                    bool isConnected = zeroBasedIndex < ConnectedDigitalMonitors;
                    bool isRegistered = inUse < VirtualSwitchSettings.RegisteredMonitorCount;
                    DigitalMonitorSettings digitalMonitorSettings = new DigitalMonitorSettings(zeroBasedIndex, isConnected, isRegistered);
                    if (digitalMonitorSettings.InUse)
                    {
                        inUse++;
                    }
                    DigitalMonitors.Add(digitalMonitorSettings);
                }
            }

            /// <summary>
            /// Reapplies the same rules to the existing slot objects, for example after screens or
            /// licenses change, and reloads each slot from the file. The license count is read once
            /// before the loop. Each slot's Enabled and IsRegistered must be set before its Load,
            /// because Load reads them.
            /// </summary>
            public void UpdateDigitalMonitors()
            {
                int inUse = 0;
                int registered = RegisteredMonitorCount;
                for (int zeroBasedIndex = 0; zeroBasedIndex < MaxDigitalMonitorsCount; zeroBasedIndex++)
                {
                    bool isConnected = zeroBasedIndex < ConnectedDigitalMonitors;
                    bool isRegistered = inUse < registered;
                    DigitalMonitorSettings digitalMonitorSettings = DigitalMonitors[zeroBasedIndex];
                    digitalMonitorSettings.Enabled = isConnected;
                    digitalMonitorSettings.IsRegistered = isRegistered;
                    digitalMonitorSettings.Load();
                    if(digitalMonitorSettings.InUse)
                    {
                        inUse++;
                    }
                }
            }

            /// <summary>
            /// Saves the OSD group first and then each slot. Every save runs even when an earlier
            /// one fails.
            /// </summary>
            protected override bool SaveImpl()
            {
                bool saved = true;
                saved = DisplaySettings.Save() && saved;

                foreach (var dm in DigitalMonitors)
                {
                    saved = dm.Save() && saved;
                }
                return saved;
            }

            private static readonly ILogger _myLogger = LogService.GetLogger();

            #region DigitalMonitor Settings
            /// <summary>
            /// Most flags are read as "1" or "0" from the Multiplexer section. VGAStretch defaults
            /// to "1", so a missing key loads as true. SwitchMainMonitor lives in the Live section
            /// and is stored as bool text, not as a digit.
            /// </summary>
            public class DigitalMonitorOSDSettings : SettingGroupBase
            {
                public DigitalMonitorOSDSettings()
                {
                    AddRange(new IRevertible[] {
                        ShowTimestamp = new SettingItem<bool>(),
                        ShowRecordStatus = new SettingItem<bool>(),
                        StretchImage = new SettingItem<bool>(),
                        PriorityAudioEnabled = new SettingItem<bool>(),
                        SwitchMainMonitor = new SettingItem<bool>(),
                    });

                    bool loaded = Load();
                    _myLogger.InfoFormat("{0} setting is loaded {1}.", GetType().FullName, loaded ? "Successfully" : "Failed");
                }

                public SettingItem<bool> ShowTimestamp { get; private set; }
                public SettingItem<bool> ShowRecordStatus { get; private set; }
                public SettingItem<bool> StretchImage { get; private set; }
                public SettingItem<bool> PriorityAudioEnabled { get; private set; }
                public SettingItem<bool> SwitchMainMonitor { get; private set; }

                public override bool Load()
                {
                    string filePath = ConfigFiles.GetIniFileName("ClientSettings.dat");
                    string section = "Multiplexer";
                    string line = IniFileAccessor.GetIniString(filePath, section, "VGAShowStatus", "0");
                    ShowRecordStatus.Initialize(line == "1", false);

                    line = IniFileAccessor.GetIniString(filePath, section, "VGAShowTimestamp", "0");
                    ShowTimestamp.Initialize(line == "1", false);

                    line = IniFileAccessor.GetIniString(filePath, section, "VGAStretch", "1");
                    StretchImage.Initialize(line == "1", true);

                    line = IniFileAccessor.GetIniString(filePath, section, "PriorityAudio", "0");
                    PriorityAudioEnabled.Initialize(line == "1", false);

                    // The default is false.ToString(), so a missing key yields "False", which
                    // ToBooleanWithDefault(false) maps to false.
                    SwitchMainMonitor.Initialize(IniFileAccessor.GetIniString(filePath, "Live", "SwitchMainMonitor", false.ToString()).ToBooleanWithDefault(false), false);

                    return true;
                }

                protected override bool SaveImpl()
                {
                    bool saved = true;
                    string filePath = ConfigFiles.GetIniFileName("ClientSettings.dat");
                    string section = "Multiplexer";
                    saved = IniFileAccessor.SetIniString(filePath, section, "PriorityAudio", (PriorityAudioEnabled ? 1 : 0).ToString()) && saved;
                    saved = IniFileAccessor.SetIniString(filePath, section, "VGAShowStatus", (ShowRecordStatus ? 1 : 0).ToString()) && saved;
                    saved = IniFileAccessor.SetIniString(filePath, section, "VGAShowTimestamp", (ShowTimestamp ? 1 : 0).ToString()) && saved;
                    saved = IniFileAccessor.SetIniString(filePath, section, "VGAStretch", (StretchImage ? 1 : 0).ToString()) && saved;
                    saved = IniFileAccessor.SetIniString(filePath, "Live", "SwitchMainMonitor", SwitchMainMonitor.ToString()) && saved;
                    return saved;
                }

                private static readonly ILogger _myLogger = LogService.GetLogger();
            }

            /// <summary>
            /// Covers one monitor slot, stored in section VGA1 through VGA8 according to MyIndex +
            /// 1.
            /// </summary>
            public class DigitalMonitorSettings : SettingGroupBase
            {
                /// <summary>
                /// Enabled and IsRegistered are assigned before Load, which combines them with the
                /// file value.
                /// </summary>
                public DigitalMonitorSettings(int zeroBasedIndex, bool enalbed, bool registered)
                {
                    MyIndex = zeroBasedIndex;
                    Enabled = enalbed;
                    IsRegistered = registered;
                    AddRange(new IRevertible[] {
                        InUse = new SettingItem<bool>(),
                        HardwareAccelerated = new SettingItem<bool>(),
                    });

                    bool loaded = Load();
                    _myLogger.InfoFormat("{0} setting is loaded {1}.", GetType().FullName, loaded ? "Successfully" : "Failed");
                }

                public int MyIndex { get; private set; }
                public bool Enabled { get; set; }
                
                /// <summary>
                /// Returns true if the mux license for the specified monitor is installed.
                /// </summary>
                public bool IsRegistered { get; set; }

                /// <summary>
                /// Set when the monitor is both <see cref="Enabled"/> and <see cref="IsRegistered"/>
                /// </summary>
                public SettingItem<bool> InUse { get; set; }
                public SettingItem<bool> HardwareAccelerated { get; private set; }

                /// <summary>
                /// InUse is true only when the slot is enabled, registered, and has Used=1. For
                /// example, Used=1 on a slot with no connected screen loads as false, and a later
                /// save writes Used=0 back.
                /// </summary>
                public override bool Load()
                {
                    string filePath = ConfigFiles.GetIniFileName("ClientSettings.dat");
                    string section = "VGA" + (MyIndex + 1).ToString();
                    string line = IniFileAccessor.GetIniString(filePath, section, "Used", "0");
                    var isUsed = line == "1";
                    InUse.Initialize((Enabled && IsRegistered) && isUsed, false);

                    line = IniFileAccessor.GetIniString(filePath, section, "UseHardware", "0");
                    HardwareAccelerated.Initialize(line == "1", false);

                    return true;
                }

                protected override bool SaveImpl()
                {
                    bool saved = true;
                    string filePath = ConfigFiles.GetIniFileName("ClientSettings.dat");
                    string section = "VGA" + (MyIndex + 1).ToString();
                    saved = IniFileAccessor.SetIniString(filePath, section, "Used", (InUse ? 1 : 0).ToString()) && saved;
                    saved = IniFileAccessor.SetIniString(filePath, section, "UseHardware", (HardwareAccelerated ? 1 : 0).ToString()) && saved;
                    return saved;
                }

                private static readonly ILogger _myLogger = LogService.GetLogger();
            }

            #endregion
        }
        #endregion
    }
}
