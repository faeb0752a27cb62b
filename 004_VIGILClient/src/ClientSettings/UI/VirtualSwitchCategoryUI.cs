/*
 * Edits the virtual switch settings: the multiplexer type (disabled or digital), display options
 * for digital monitors, an in-use flag for each monitor, the OSD flag and the virtual input
 * mappings. The constructor builds the controls and wraps each monitor's panel and checkbox by
 * name. It then attaches handlers and loads the stored settings into the controls while _loading
 * is true. Each handler writes its change straight into _virtualSwitchSettings and calls
 * OnChanging. Selecting digital shows the monitor panel, which is refreshed from
 * DigitalMuxSettings and from the "Used" keys in the client INI file.
 */
using VIGILClient.ClientSettings.UI;
using Vigil.Gui;
using Vigil.Core;
using System.Collections.Generic;
using Vigil.Localization;
using Vigil.Utils;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VIGILClient.ClientSettings.UI
{
    internal class VirtualSwitchCategoryUI : Vigil.Patterns.Setting.SettingGroupUIBase
    {
        /// <summary>
        /// Chooses which configuration controls are visible. ShowNone hides the monitor panel and
        /// the mappings button, and ShowDigital shows both.
        /// </summary>
        private enum ShowCfgType
        {
            ShowNone,
            ShowDigital
        }

        public CheckBox chkVGAOSD;
        /// <summary>
        /// One wrapper per monitor index, built in SetupSettingUIGroups. Index i pairs with
        /// DigitalMonitors[i] and with INI section "VGA" + (i + 1).
        /// </summary>
        private List<DigitalMonitorUI> _myDigitalMonitorUIs;
        /// <summary>
        /// The list index doubles as the MultiplexerOptions value: the handler stores it in
        /// MultiplexerType and casts it back to the enum.
        /// </summary>
        private List<RadioButton> _myMultiplexerOptions;
        private FlowLayoutPanel flowLayoutPanel1;
        private FlowLayoutPanel flowLayoutPanelMon0;
        private FlowLayoutPanel flowLayoutPanelMon6;
        private FlowLayoutPanel flowLayoutPanelMon2;
        private FlowLayoutPanel flowLayoutPanelMon4;
        private TableLayoutPanel tableLayoutPanel1;
        private GroupBox _fraVGAMonitor_7;
        private FlowLayoutPanel flowLayoutPanelMon7;
        private CheckBox _chkVGAEnabled_7;
        private GroupBox _fraVGAMonitor_1;
        private FlowLayoutPanel flowLayoutPanelMon1;
        private CheckBox _chkVGAEnabled_1;
        private GroupBox _fraVGAMonitor_5;
        private FlowLayoutPanel flowLayoutPanelMon5;
        private CheckBox _chkVGAEnabled_5;
        private GroupBox _fraVGAMonitor_3;
        private FlowLayoutPanel flowLayoutPanelMon3;
        private CheckBox _chkVGAEnabled_3;
        private Panel panelDigitalMonitor;
        /// <summary>
        /// True only while the constructor runs, so the no-monitor warning and the OSD confirmation
        /// stay silent while stored values are pushed into the controls.
        /// </summary>
        private readonly bool _loading;
        public Label lblMonitorRegister;
        public GroupBox fraMultiplexerOption;
        private RadioButton _optMuxType_0;
        private RadioButton _optMuxType_1;
        public Button cmdVirtualInputs;
        private GroupBox _fraVGAMonitor_0;
        private CheckBox _chkVGAEnabled_0;
        private GroupBox _fraVGAMonitor_6;
        private CheckBox _chkVGAEnabled_6;
        private GroupBox _fraVGAMonitor_4;
        private CheckBox _chkVGAEnabled_4;
        private GroupBox _fraVGAMonitor_2;
        private CheckBox _chkVGAEnabled_2;
        private TableLayoutPanel tableLayoutPanelDigital;
        public GroupBox fraVGAConfig;
        public CheckBox chkSwitchMain;
        public CheckBox chkPriorityAudio;
        public CheckBox chkVGAShowStatus;
        public CheckBox chkVGAStretch;
        public CheckBox chkVGAShowTimestamp;
        private TableLayoutPanel tableLayoutPanelMain;
        private GroupBox fraMultiplexer;
        /// <summary>
        /// Every handler in this control reads from and writes into this settings object.
        /// </summary>
        private readonly VirtualSwitchSettings _virtualSwitchSettings = SettingsManager.GetSettingInstance<VirtualSwitchSettings>();

        public VirtualSwitchCategoryUI() : base(SettingsManager.GetSettingInstance<VirtualSwitchSettings>())
        {
            // The call order matters: SetupSettingUIGroups must fill both lists before the
            // handlers and the loader index them. The handlers are attached before loading, so
            // they already fire while values are set, and _loading mutes only the two checks that
            // test it.
            _loading = true;
            InitializeComponent();
            fraMultiplexer.Dock = DockStyle.Fill;
            SetupSettingUIGroups();
            AddCtrlEventsHandlers();
            DisableAutoTabOrder = true;
            IntializeSettingsToUI();
            _loading = false;
        }

        private void SetupSettingUIGroups()
        {
            _myDigitalMonitorUIs = new List<DigitalMonitorUI>();
            var fraPrefix = "_fraVGAMonitor_";
            var flowLayoutPanelPrefix = "flowLayoutPanelMon";
            var chkPrefix = "_chkVGAEnabled_";
            // Controls are found by Name through Controls[string], so the count must not exceed
            // the eight frames _fraVGAMonitor_0 to _7. A missing name yields a null lookup.
            // Example: for i = 3 the code reads "_fraVGAMonitor_3", then "flowLayoutPanelMon3"
            // inside it, then "_chkVGAEnabled_3" inside that.
            for (var i = 0; i < _virtualSwitchSettings.DigitalMuxSettings.MaxDigitalMonitorsCount; i++)
            {
                var suffix = $"{i}";
                var flowLayoutPanel = (FlowLayoutPanel) ((GroupBox) tableLayoutPanelDigital.Controls[fraPrefix + suffix])
                    .Controls[flowLayoutPanelPrefix + suffix];
                var checkBox = (CheckBox) flowLayoutPanel.Controls[chkPrefix + suffix];
                _myDigitalMonitorUIs.Add(new DigitalMonitorUI(flowLayoutPanel, checkBox));
            }
            _myMultiplexerOptions = new List<RadioButton>
            {
                _optMuxType_0,
                _optMuxType_1
            };
        }

        private void IntializeSettingsToUI()
        {
            var registeredMonitorCount = VirtualSwitchSettings.RegisteredMonitorCount;
            // With no registered monitors, Disabled (index 0) is forced whatever type is stored.
            // Checking it fires the mux handler, which writes 0 back into MultiplexerType.
            var selection = registeredMonitorCount <= 0 ? 0 : (int) _virtualSwitchSettings.MultiplexerType;
            _myMultiplexerOptions[selection].Checked = true;
            // Called directly so the panel matches the selection even if setting Checked raises no
            // CheckedChanged.
            ShowCfgUI(selection);
            if (registeredMonitorCount <= 0)
                _optMuxType_1.Enabled = false;
            chkVGAShowStatus.Checked = _virtualSwitchSettings.DigitalMuxSettings.DisplaySettings.ShowRecordStatus;
            chkVGAShowTimestamp.Checked = _virtualSwitchSettings.DigitalMuxSettings.DisplaySettings.ShowTimestamp;
            chkVGAStretch.Checked = _virtualSwitchSettings.DigitalMuxSettings.DisplaySettings.StretchImage;
            chkPriorityAudio.Checked = _virtualSwitchSettings.DigitalMuxSettings.DisplaySettings.PriorityAudioEnabled;
            chkSwitchMain.Checked = _virtualSwitchSettings.DigitalMuxSettings.DisplaySettings .SwitchMainMonitor;
            chkVGAOSD.Checked = _virtualSwitchSettings.VGAShowOSD;
            // Setting each UsedCtrl.Checked here fires its InUse handler, which writes the same
            // value back.
            UpdateDaigitalMonitorUI();
        }

        private void UpdateDaigitalMonitorUI()
        {
            // Refreshes DigitalMonitors before they are read below.
            SettingsManager.GetSettingInstance<VirtualSwitchSettings>().DigitalMuxSettings.UpdateDigitalMonitors();
            for (var i = 0; i < _virtualSwitchSettings.DigitalMuxSettings.MaxDigitalMonitorsCount; i++)
            {
                var monCfg = _virtualSwitchSettings.DigitalMuxSettings.DigitalMonitors[i];
                var mon = _myDigitalMonitorUIs[i];
                var client = ConfigFiles.GetIniFileName("ClientSettings.dat");
                var vga = "VGA" + (i + 1);
                // Only the exact string "1" counts as used, and a missing key falls back to "0".
                // Example: i = 0 reads key Used in section VGA1.
                var isUsed = IniFileAccessor.GetIniString(client, vga, "Used", "0") == "1";
                // A monitor is editable if its config says Enabled or the INI marks it used. The
                // checkbox still shows InUse when the monitor is greyed out.
                mon.Enabled = monCfg.Enabled || isUsed;
                mon.UsedCtrl.Enabled = monCfg.Enabled || isUsed;
                mon.UsedCtrl.Checked = monCfg.InUse;
            }
        }

        private void AddCtrlEventsHandlers()
        {
            // Both radio buttons share this handler, so it runs for the button being unchecked as
            // well as the one being checked. Each run acts on whichever button is checked at that
            // moment, and does nothing if none is.
            void muxTypeChangedHandler(object s, EventArgs e)
            {
                for (var i = 0; i < _myMultiplexerOptions.Count; i++)
                {
                    if (!_myMultiplexerOptions[i].Checked) continue;
                    // No connected monitors detected
                    if (i == (int) VirtualSwitchSettings.MultiplexerOptions.Digital &&
                        !_loading && _virtualSwitchSettings.DigitalMuxSettings.ConnectedDigitalMonitors <= 0)
                    {
                        _myMultiplexerOptions[0].Focus();
                        VigilMessageBox.Show(Languages.GetLanString("IDS_NO_SECONDARY_MONITOR"),
                            Languages.GetLanString("IDS_MONITOR_NOT_FOUND"),
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        _myMultiplexerOptions[0].Checked = true;
                        break;
                    }
                    _virtualSwitchSettings.MultiplexerType.Value = i;
                    OnChanging(new EventArgs());
                    ShowCfgUI(i);
                    var nMuxtype = (VirtualSwitchSettings.MultiplexerOptions) i;
                    LocalServices.VirtualSwitchModule.IsVirtualSwitchDisabled =
                        nMuxtype == VirtualSwitchSettings.MultiplexerOptions.Disabled || 
                        nMuxtype == VirtualSwitchSettings.MultiplexerOptions.Digital;
                    break;
                }
            }
            _myMultiplexerOptions[0].CheckedChanged += muxTypeChangedHandler;
            _myMultiplexerOptions[1].CheckedChanged += muxTypeChangedHandler;

            // Each display checkbox writes its flag at once with no checks and marks the page as
            // changed.
            chkVGAShowStatus.CheckedChanged += (s, e) =>
            {
                _virtualSwitchSettings.DigitalMuxSettings.DisplaySettings.ShowRecordStatus.Value = chkVGAShowStatus.Checked;
                OnChanging(new EventArgs());
            };
            chkVGAShowTimestamp.CheckedChanged += (s, e) =>
            {
                _virtualSwitchSettings.DigitalMuxSettings.DisplaySettings.ShowTimestamp.Value = chkVGAShowTimestamp.Checked;
                OnChanging(new EventArgs());
            };
            chkVGAStretch.CheckedChanged += (s, e) =>
            {
                _virtualSwitchSettings.DigitalMuxSettings.DisplaySettings.StretchImage.Value = chkVGAStretch.Checked;
                OnChanging(new EventArgs());
            };
            chkPriorityAudio.CheckedChanged += (s, e) =>
            {
                _virtualSwitchSettings.DigitalMuxSettings.DisplaySettings.PriorityAudioEnabled.Value = chkPriorityAudio.Checked;
                OnChanging(new EventArgs());
            };
            chkSwitchMain.CheckedChanged += (s, e) =>
            {
                _virtualSwitchSettings.DigitalMuxSettings.DisplaySettings.SwitchMainMonitor.Value = chkSwitchMain.Checked;
                OnChanging(new EventArgs());
            };

            // monCfg and mon are declared inside the loop body, so each lambda captures its own
            // monitor rather than the last one.
            for (var i = 0; i < _virtualSwitchSettings.DigitalMuxSettings.MaxDigitalMonitorsCount; i++)
            {
                var monCfg = _virtualSwitchSettings.DigitalMuxSettings.DigitalMonitors[i];
                var mon = _myDigitalMonitorUIs[i];
                mon.UsedCtrl.CheckedChanged += (s, e) =>
                {
                    monCfg.InUse.Value = mon.UsedCtrl.Checked;
                    OnChanging(new EventArgs());
                };
            }

            cmdVirtualInputs.Click += CmdVirtualInputs_Click;
         }

        /// <summary>
        /// The dialog edits a copy taken from VolatileValue. Only OK replaces the stored mappings
        /// and raises OnChanging, so Cancel leaves them untouched, and using disposes the form
        /// either way.
        /// </summary>
        private void CmdVirtualInputs_Click(object sender, EventArgs e)
        {
            var volatileValue = SettingsManager.GetSettingInstance<VirtualSwitchSettings>().VirtualInputMappings.VolatileValue;
            using (var frmVirtualSwitchSetup = new frmVirtualSwitchSetup(true, volatileValue))
            {
                if (frmVirtualSwitchSetup.ShowDialog() == DialogResult.OK)
                {
                    SettingsManager.GetSettingInstance<VirtualSwitchSettings>().VirtualInputMappings.Value =
                        frmVirtualSwitchSetup.VirtualSwitchSettings;
                    OnChanging(new EventArgs());
                }
            }
        }

        /// <summary>
        /// Load resources for GUI
        /// </summary>
        protected override void LoadResourceStrings()
        {
            // The base strings load first, then this page's texts are set over them.
            base.LoadResourceStrings();

            lblMonitorRegister.Text = _virtualSwitchSettings.RegisterInformation;
            // The registration label is blue when the module is enabled and red otherwise.
            lblMonitorRegister.ForeColor = _virtualSwitchSettings.IsVirtualSwitchModuleEnabled ? Color.Blue : Color.Red;
            fraMultiplexerOption.Text = Languages.GetLanString("IDS_TYPE");
            fraMultiplexer.Text = Languages.GetLanString("IDS_VIRTUAL_SWITCH");
            fraVGAConfig.Text = Languages.GetLanString("IDS_CONFIG") + " (" + Languages.GetLanString("IDS_SOFTWARE_MODE_ONLY") + ")";
            chkSwitchMain.Text = Languages.GetLanString("IDS_SWITCH_MAIN");
            _optMuxType_0.Text = Languages.GetLanString("IDS_DISABLED");
            _optMuxType_1.Text = Languages.GetLanString("IDS_DIGITAL");
            chkVGAShowTimestamp.Text = Languages.GetLanString("IDS_SHOW_TIMESTAMP");
            chkVGAShowStatus.Text = Languages.GetLanString("IDS_SHOW_RECORD_STATUS");
            chkVGAStretch.Text = Languages.GetLanString("IDS_STRETCHTIP");
            chkPriorityAudio.Text = Languages.GetLanString("IDS_PRIORITY_AUDIO");
            chkVGAOSD.Text = Languages.GetLanString("IDS_SHOW_OSD");
            for (var i = 0; i < _virtualSwitchSettings.DigitalMuxSettings.MaxDigitalMonitorsCount; i++)
            {
                var mon = _myDigitalMonitorUIs[i];
                // The first ConnectedDigitalMonitors indexes count as connected. Example: with 2
                // connected, index 2 is not connected; if its INI Used is "1", its frame gets the
                // IDS_NOT_DETECTED suffix and red text.
                var isConnected = _virtualSwitchSettings.DigitalMuxSettings.ConnectedDigitalMonitors > i;
                var client = ConfigFiles.GetIniFileName("ClientSettings.dat");
                var vga = "VGA" + (i + 1);
                var isUsed = IniFileAccessor.GetIniString(client, vga, "Used", "0") == "1";
                // For right-to-left layouts, the suffix and number go before the IDS_MONITOR text,
                // so they read in the right order. The caption goes on FrameCtrl.Parent, the group
                // box, while the color goes on the flow panel.
                if (RightToLeftProvider.IsRightToLeft)
                {
                    mon.FrameCtrl.Parent.Text = (isUsed && !isConnected ? "  (" + Languages.GetLanString("IDS_NOT_DETECTED") + ")" : string.Empty) + (i + 1) + " " + Languages.GetLanString("IDS_MONITOR");
                    mon.FrameCtrl.ForeColor = isUsed && !isConnected ? Color.Red : SystemColors.ControlText;
                }
                else
                {
                    mon.FrameCtrl.Parent.Text = Languages.GetLanString("IDS_MONITOR") + " " + (i + 1) + (isUsed && !isConnected ? "  (" + Languages.GetLanString("IDS_NOT_DETECTED") + ")" : string.Empty);
                    mon.FrameCtrl.ForeColor = isUsed && !isConnected ? Color.Red : SystemColors.ControlText;
                }
                mon.UsedCtrl.Text = Languages.GetLanString("IDS_ENABLED");
            }
            
            cmdVirtualInputs.Text = Languages.GetLanString("IDS_VIRTUAL_INPUT_MAPPINGS") + "...";
        }

        /// <summary>
        /// Maps a MultiplexerOptions value onto ShowCfgType. Any other value leaves the controls as
        /// they are.
        /// </summary>
        private void ShowCfgUI(int nMuxtype)
        {
            switch (nMuxtype)
            {
                case (int) VirtualSwitchSettings.MultiplexerOptions.Disabled:
                    ShowCfgUI(ShowCfgType.ShowNone);
                    break;
                case (int) VirtualSwitchSettings.MultiplexerOptions.Digital:
                    ShowCfgUI(ShowCfgType.ShowDigital);
                    break;
            }
        }

        private void ShowCfgUI(ShowCfgType type)
        {
            switch (type)
            {
                case ShowCfgType.ShowNone:
                    ShowDigitalMonitorCfgUI(false);
                    cmdVirtualInputs.Visible = false;
                    break;
                case ShowCfgType.ShowDigital:
                    ShowDigitalMonitorCfgUI(true);
                    cmdVirtualInputs.Visible = true;
                    break;
            }
        }

        /// <summary>
        /// Layout is suspended so the refresh and the visibility change are laid out once on
        /// resume. Monitor data is refreshed only when the panel is about to be shown.
        /// </summary>
        private void ShowDigitalMonitorCfgUI(bool isToShow)
        {
            tableLayoutPanelMain.SuspendLayout();
            if (isToShow)
                UpdateDaigitalMonitorUI();
            panelDigitalMonitor.Visible = isToShow;
            tableLayoutPanelMain.ResumeLayout(true);
        }

        private void InitializeComponent()
        {
            this.fraMultiplexer = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
            this.cmdVirtualInputs = new System.Windows.Forms.Button();
            this.panelDigitalMonitor = new System.Windows.Forms.Panel();
            this.tableLayoutPanelDigital = new System.Windows.Forms.TableLayoutPanel();
            this._fraVGAMonitor_7 = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanelMon7 = new System.Windows.Forms.FlowLayoutPanel();
            this._chkVGAEnabled_7 = new System.Windows.Forms.CheckBox();
            this._fraVGAMonitor_6 = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanelMon6 = new System.Windows.Forms.FlowLayoutPanel();
            this._chkVGAEnabled_6 = new System.Windows.Forms.CheckBox();
            this.fraVGAConfig = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.chkSwitchMain = new System.Windows.Forms.CheckBox();
            this.chkVGAShowTimestamp = new System.Windows.Forms.CheckBox();
            this.chkVGAOSD = new System.Windows.Forms.CheckBox();
            this.chkPriorityAudio = new System.Windows.Forms.CheckBox();
            this.chkVGAShowStatus = new System.Windows.Forms.CheckBox();
            this.chkVGAStretch = new System.Windows.Forms.CheckBox();
            this._fraVGAMonitor_0 = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanelMon0 = new System.Windows.Forms.FlowLayoutPanel();
            this._chkVGAEnabled_0 = new System.Windows.Forms.CheckBox();
            this._fraVGAMonitor_1 = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanelMon1 = new System.Windows.Forms.FlowLayoutPanel();
            this._chkVGAEnabled_1 = new System.Windows.Forms.CheckBox();
            this._fraVGAMonitor_5 = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanelMon5 = new System.Windows.Forms.FlowLayoutPanel();
            this._chkVGAEnabled_5 = new System.Windows.Forms.CheckBox();
            this._fraVGAMonitor_2 = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanelMon2 = new System.Windows.Forms.FlowLayoutPanel();
            this._chkVGAEnabled_2 = new System.Windows.Forms.CheckBox();
            this._fraVGAMonitor_3 = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanelMon3 = new System.Windows.Forms.FlowLayoutPanel();
            this._chkVGAEnabled_3 = new System.Windows.Forms.CheckBox();
            this._fraVGAMonitor_4 = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanelMon4 = new System.Windows.Forms.FlowLayoutPanel();
            this._chkVGAEnabled_4 = new System.Windows.Forms.CheckBox();
            this.fraMultiplexerOption = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this._optMuxType_0 = new System.Windows.Forms.RadioButton();
            this._optMuxType_1 = new System.Windows.Forms.RadioButton();
            this.lblMonitorRegister = new System.Windows.Forms.Label();
            this.fraMultiplexer.SuspendLayout();
            this.tableLayoutPanelMain.SuspendLayout();
            this.panelDigitalMonitor.SuspendLayout();
            this.tableLayoutPanelDigital.SuspendLayout();
            this._fraVGAMonitor_7.SuspendLayout();
            this.flowLayoutPanelMon7.SuspendLayout();
            this._fraVGAMonitor_6.SuspendLayout();
            this.flowLayoutPanelMon6.SuspendLayout();
            this.fraVGAConfig.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this._fraVGAMonitor_0.SuspendLayout();
            this.flowLayoutPanelMon0.SuspendLayout();
            this._fraVGAMonitor_1.SuspendLayout();
            this.flowLayoutPanelMon1.SuspendLayout();
            this._fraVGAMonitor_5.SuspendLayout();
            this.flowLayoutPanelMon5.SuspendLayout();
            this._fraVGAMonitor_2.SuspendLayout();
            this.flowLayoutPanelMon2.SuspendLayout();
            this._fraVGAMonitor_3.SuspendLayout();
            this.flowLayoutPanelMon3.SuspendLayout();
            this._fraVGAMonitor_4.SuspendLayout();
            this.flowLayoutPanelMon4.SuspendLayout();
            this.fraMultiplexerOption.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // fraMultiplexer
            // 
            this.fraMultiplexer.AutoSize = true;
            this.fraMultiplexer.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fraMultiplexer.Controls.Add(this.tableLayoutPanelMain);
            this.fraMultiplexer.Location = new System.Drawing.Point(3, 3);
            this.fraMultiplexer.Name = "fraMultiplexer";
            this.fraMultiplexer.Padding = new System.Windows.Forms.Padding(5);
            this.fraMultiplexer.Size = new System.Drawing.Size(670, 394);
            this.fraMultiplexer.TabIndex = 0;
            this.fraMultiplexer.TabStop = false;
            this.fraMultiplexer.Text = "_Multiplexer";
            // 
            // tableLayoutPanelMain
            // 
            this.tableLayoutPanelMain.AutoSize = true;
            this.tableLayoutPanelMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelMain.ColumnCount = 1;
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelMain.Controls.Add(this.cmdVirtualInputs, 0, 3);
            this.tableLayoutPanelMain.Controls.Add(this.panelDigitalMonitor, 0, 2);
            this.tableLayoutPanelMain.Controls.Add(this.fraMultiplexerOption, 0, 1);
            this.tableLayoutPanelMain.Controls.Add(this.lblMonitorRegister, 0, 0);
            this.tableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelMain.Location = new System.Drawing.Point(5, 19);
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            this.tableLayoutPanelMain.RowCount = 4;
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanelMain.Size = new System.Drawing.Size(660, 370);
            this.tableLayoutPanelMain.TabIndex = 0;
            // 
            // cmdVirtualInputs
            // 
            this.cmdVirtualInputs.AutoSize = true;
            this.cmdVirtualInputs.BackColor = System.Drawing.SystemColors.Control;
            this.cmdVirtualInputs.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmdVirtualInputs.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdVirtualInputs.Location = new System.Drawing.Point(3, 339);
            this.cmdVirtualInputs.Name = "cmdVirtualInputs";
            this.cmdVirtualInputs.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdVirtualInputs.Size = new System.Drawing.Size(194, 28);
            this.cmdVirtualInputs.TabIndex = 2;
            this.cmdVirtualInputs.Text = "_Virtual Switch Input Mappings...";
            this.cmdVirtualInputs.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.cmdVirtualInputs.UseVisualStyleBackColor = false;
            // 
            // panelDigitalMonitor
            // 
            this.panelDigitalMonitor.AutoSize = true;
            this.panelDigitalMonitor.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelDigitalMonitor.Controls.Add(this.tableLayoutPanelDigital);
            this.panelDigitalMonitor.Location = new System.Drawing.Point(0, 66);
            this.panelDigitalMonitor.Margin = new System.Windows.Forms.Padding(0);
            this.panelDigitalMonitor.Name = "panelDigitalMonitor";
            this.panelDigitalMonitor.Size = new System.Drawing.Size(660, 270);
            this.panelDigitalMonitor.TabIndex = 1;
            this.panelDigitalMonitor.Visible = false;
            // 
            // tableLayoutPanelDigital
            // 
            this.tableLayoutPanelDigital.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanelDigital.AutoSize = true;
            this.tableLayoutPanelDigital.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelDigital.ColumnCount = 2;
            this.tableLayoutPanelDigital.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelDigital.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelDigital.Controls.Add(this._fraVGAMonitor_7, 1, 4);
            this.tableLayoutPanelDigital.Controls.Add(this._fraVGAMonitor_6, 0, 4);
            this.tableLayoutPanelDigital.Controls.Add(this.fraVGAConfig, 0, 0);
            this.tableLayoutPanelDigital.Controls.Add(this._fraVGAMonitor_0, 0, 1);
            this.tableLayoutPanelDigital.Controls.Add(this._fraVGAMonitor_1, 1, 1);
            this.tableLayoutPanelDigital.Controls.Add(this._fraVGAMonitor_5, 1, 3);
            this.tableLayoutPanelDigital.Controls.Add(this._fraVGAMonitor_2, 0, 2);
            this.tableLayoutPanelDigital.Controls.Add(this._fraVGAMonitor_3, 1, 2);
            this.tableLayoutPanelDigital.Controls.Add(this._fraVGAMonitor_4, 0, 3);
            this.tableLayoutPanelDigital.Location = new System.Drawing.Point(0, -1);
            this.tableLayoutPanelDigital.Name = "tableLayoutPanelDigital";
            this.tableLayoutPanelDigital.RowCount = 5;
            this.tableLayoutPanelDigital.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanelDigital.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanelDigital.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanelDigital.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanelDigital.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanelDigital.Size = new System.Drawing.Size(660, 268);
            this.tableLayoutPanelDigital.TabIndex = 0;
            // 
            // _fraVGAMonitor_7
            // 
            this._fraVGAMonitor_7.AutoSize = true;
            this._fraVGAMonitor_7.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._fraVGAMonitor_7.BackColor = System.Drawing.SystemColors.Control;
            this._fraVGAMonitor_7.Controls.Add(this.flowLayoutPanelMon7);
            this._fraVGAMonitor_7.Dock = System.Windows.Forms.DockStyle.Fill;
            this._fraVGAMonitor_7.ForeColor = System.Drawing.SystemColors.ControlText;
            this._fraVGAMonitor_7.Location = new System.Drawing.Point(333, 222);
            this._fraVGAMonitor_7.Name = "_fraVGAMonitor_7";
            this._fraVGAMonitor_7.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._fraVGAMonitor_7.Size = new System.Drawing.Size(324, 43);
            this._fraVGAMonitor_7.TabIndex = 8;
            this._fraVGAMonitor_7.TabStop = false;
            this._fraVGAMonitor_7.Text = "_VGAMonitor";
            // 
            // flowLayoutPanelMon7
            // 
            this.flowLayoutPanelMon7.AutoSize = true;
            this.flowLayoutPanelMon7.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanelMon7.Controls.Add(this._chkVGAEnabled_7);
            this.flowLayoutPanelMon7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanelMon7.Location = new System.Drawing.Point(3, 17);
            this.flowLayoutPanelMon7.Name = "flowLayoutPanelMon7";
            this.flowLayoutPanelMon7.Size = new System.Drawing.Size(318, 23);
            this.flowLayoutPanelMon7.TabIndex = 0;
            this.flowLayoutPanelMon7.WrapContents = false;
            // 
            // _chkVGAEnabled_7
            // 
            this._chkVGAEnabled_7.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this._chkVGAEnabled_7.AutoSize = true;
            this._chkVGAEnabled_7.Location = new System.Drawing.Point(3, 3);
            this._chkVGAEnabled_7.Name = "_chkVGAEnabled_7";
            this._chkVGAEnabled_7.Size = new System.Drawing.Size(70, 17);
            this._chkVGAEnabled_7.TabIndex = 0;
            this._chkVGAEnabled_7.Text = "_Enabled";
            // 
            // _fraVGAMonitor_6
            // 
            this._fraVGAMonitor_6.AutoSize = true;
            this._fraVGAMonitor_6.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._fraVGAMonitor_6.BackColor = System.Drawing.SystemColors.Control;
            this._fraVGAMonitor_6.Controls.Add(this.flowLayoutPanelMon6);
            this._fraVGAMonitor_6.Dock = System.Windows.Forms.DockStyle.Fill;
            this._fraVGAMonitor_6.ForeColor = System.Drawing.SystemColors.ControlText;
            this._fraVGAMonitor_6.Location = new System.Drawing.Point(3, 222);
            this._fraVGAMonitor_6.Name = "_fraVGAMonitor_6";
            this._fraVGAMonitor_6.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._fraVGAMonitor_6.Size = new System.Drawing.Size(324, 43);
            this._fraVGAMonitor_6.TabIndex = 7;
            this._fraVGAMonitor_6.TabStop = false;
            this._fraVGAMonitor_6.Text = "_VGAMonitor";
            // 
            // flowLayoutPanelMon6
            // 
            this.flowLayoutPanelMon6.AutoSize = true;
            this.flowLayoutPanelMon6.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanelMon6.Controls.Add(this._chkVGAEnabled_6);
            this.flowLayoutPanelMon6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanelMon6.Location = new System.Drawing.Point(3, 17);
            this.flowLayoutPanelMon6.Name = "flowLayoutPanelMon6";
            this.flowLayoutPanelMon6.Size = new System.Drawing.Size(318, 23);
            this.flowLayoutPanelMon6.TabIndex = 0;
            this.flowLayoutPanelMon6.WrapContents = false;
            // 
            // _chkVGAEnabled_6
            // 
            this._chkVGAEnabled_6.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this._chkVGAEnabled_6.AutoSize = true;
            this._chkVGAEnabled_6.Location = new System.Drawing.Point(3, 3);
            this._chkVGAEnabled_6.Name = "_chkVGAEnabled_6";
            this._chkVGAEnabled_6.Size = new System.Drawing.Size(70, 17);
            this._chkVGAEnabled_6.TabIndex = 0;
            this._chkVGAEnabled_6.Text = "_Enabled";
            // 
            // fraVGAConfig
            // 
            this.fraVGAConfig.AutoSize = true;
            this.fraVGAConfig.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelDigital.SetColumnSpan(this.fraVGAConfig, 2);
            this.fraVGAConfig.Controls.Add(this.tableLayoutPanel1);
            this.fraVGAConfig.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fraVGAConfig.Location = new System.Drawing.Point(3, 3);
            this.fraVGAConfig.Name = "fraVGAConfig";
            this.fraVGAConfig.Size = new System.Drawing.Size(654, 66);
            this.fraVGAConfig.TabIndex = 0;
            this.fraVGAConfig.TabStop = false;
            this.fraVGAConfig.Text = "_DigitalConfig";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.Controls.Add(this.chkSwitchMain, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.chkVGAShowTimestamp, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.chkVGAOSD, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.chkPriorityAudio, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.chkVGAShowStatus, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.chkVGAStretch, 2, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 17);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(648, 46);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // chkSwitchMain
            // 
            this.chkSwitchMain.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkSwitchMain.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.chkSwitchMain, 3);
            this.chkSwitchMain.Location = new System.Drawing.Point(165, 26);
            this.chkSwitchMain.Name = "chkSwitchMain";
            this.chkSwitchMain.Size = new System.Drawing.Size(480, 17);
            this.chkSwitchMain.TabIndex = 5;
            this.chkSwitchMain.Text = "_Double click display single view on live viewer instead of switch layout on virt"
    + "ual switch monitor";
            // 
            // chkVGAShowTimestamp
            // 
            this.chkVGAShowTimestamp.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkVGAShowTimestamp.AutoSize = true;
            this.chkVGAShowTimestamp.Location = new System.Drawing.Point(3, 3);
            this.chkVGAShowTimestamp.Name = "chkVGAShowTimestamp";
            this.chkVGAShowTimestamp.Size = new System.Drawing.Size(112, 17);
            this.chkVGAShowTimestamp.TabIndex = 0;
            this.chkVGAShowTimestamp.Text = "_Show Timestamp";
            // 
            // chkVGAOSD
            // 
            this.chkVGAOSD.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkVGAOSD.AutoSize = true;
            this.chkVGAOSD.Location = new System.Drawing.Point(3, 26);
            this.chkVGAOSD.Name = "chkVGAOSD";
            this.chkVGAOSD.Size = new System.Drawing.Size(82, 17);
            this.chkVGAOSD.TabIndex = 4;
            this.chkVGAOSD.Text = "_Show OSD";
            this.chkVGAOSD.CheckedChanged += new System.EventHandler(this.ChkVGAOSD_CheckedChanged);
            // 
            // chkPriorityAudio
            // 
            this.chkPriorityAudio.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkPriorityAudio.AutoSize = true;
            this.chkPriorityAudio.Location = new System.Drawing.Point(489, 3);
            this.chkPriorityAudio.Name = "chkPriorityAudio";
            this.chkPriorityAudio.Size = new System.Drawing.Size(96, 17);
            this.chkPriorityAudio.TabIndex = 3;
            this.chkPriorityAudio.Text = "_Priority Audio";
            // 
            // chkVGAShowStatus
            // 
            this.chkVGAShowStatus.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkVGAShowStatus.AutoSize = true;
            this.chkVGAShowStatus.Location = new System.Drawing.Point(165, 3);
            this.chkVGAShowStatus.Name = "chkVGAShowStatus";
            this.chkVGAShowStatus.Size = new System.Drawing.Size(129, 17);
            this.chkVGAShowStatus.TabIndex = 1;
            this.chkVGAShowStatus.Text = "_Show Record Status";
            // 
            // chkVGAStretch
            // 
            this.chkVGAStretch.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkVGAStretch.AutoSize = true;
            this.chkVGAStretch.Location = new System.Drawing.Point(327, 3);
            this.chkVGAStretch.Name = "chkVGAStretch";
            this.chkVGAStretch.Size = new System.Drawing.Size(156, 17);
            this.chkVGAStretch.TabIndex = 2;
            this.chkVGAStretch.Text = "_Stretch Image to Fit Windows";
            // 
            // _fraVGAMonitor_0
            // 
            this._fraVGAMonitor_0.AutoSize = true;
            this._fraVGAMonitor_0.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._fraVGAMonitor_0.BackColor = System.Drawing.SystemColors.Control;
            this._fraVGAMonitor_0.Controls.Add(this.flowLayoutPanelMon0);
            this._fraVGAMonitor_0.Dock = System.Windows.Forms.DockStyle.Fill;
            this._fraVGAMonitor_0.ForeColor = System.Drawing.SystemColors.ControlText;
            this._fraVGAMonitor_0.Location = new System.Drawing.Point(3, 75);
            this._fraVGAMonitor_0.Name = "_fraVGAMonitor_0";
            this._fraVGAMonitor_0.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._fraVGAMonitor_0.Size = new System.Drawing.Size(324, 43);
            this._fraVGAMonitor_0.TabIndex = 1;
            this._fraVGAMonitor_0.TabStop = false;
            this._fraVGAMonitor_0.Text = "_VGAMonitor";
            // 
            // flowLayoutPanelMon0
            // 
            this.flowLayoutPanelMon0.AutoSize = true;
            this.flowLayoutPanelMon0.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanelMon0.Controls.Add(this._chkVGAEnabled_0);
            this.flowLayoutPanelMon0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanelMon0.Location = new System.Drawing.Point(3, 17);
            this.flowLayoutPanelMon0.Name = "flowLayoutPanelMon0";
            this.flowLayoutPanelMon0.Size = new System.Drawing.Size(318, 23);
            this.flowLayoutPanelMon0.TabIndex = 0;
            this.flowLayoutPanelMon0.WrapContents = false;
            // 
            // _chkVGAEnabled_0
            // 
            this._chkVGAEnabled_0.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this._chkVGAEnabled_0.AutoSize = true;
            this._chkVGAEnabled_0.Location = new System.Drawing.Point(3, 3);
            this._chkVGAEnabled_0.Name = "_chkVGAEnabled_0";
            this._chkVGAEnabled_0.Size = new System.Drawing.Size(70, 17);
            this._chkVGAEnabled_0.TabIndex = 0;
            this._chkVGAEnabled_0.Text = "_Enabled";
            // 
            // _fraVGAMonitor_1
            // 
            this._fraVGAMonitor_1.AutoSize = true;
            this._fraVGAMonitor_1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._fraVGAMonitor_1.BackColor = System.Drawing.SystemColors.Control;
            this._fraVGAMonitor_1.Controls.Add(this.flowLayoutPanelMon1);
            this._fraVGAMonitor_1.Dock = System.Windows.Forms.DockStyle.Fill;
            this._fraVGAMonitor_1.ForeColor = System.Drawing.SystemColors.ControlText;
            this._fraVGAMonitor_1.Location = new System.Drawing.Point(333, 75);
            this._fraVGAMonitor_1.Name = "_fraVGAMonitor_1";
            this._fraVGAMonitor_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._fraVGAMonitor_1.Size = new System.Drawing.Size(324, 43);
            this._fraVGAMonitor_1.TabIndex = 2;
            this._fraVGAMonitor_1.TabStop = false;
            this._fraVGAMonitor_1.Text = "_VGAMonitor";
            // 
            // flowLayoutPanelMon1
            // 
            this.flowLayoutPanelMon1.AutoSize = true;
            this.flowLayoutPanelMon1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanelMon1.Controls.Add(this._chkVGAEnabled_1);
            this.flowLayoutPanelMon1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanelMon1.Location = new System.Drawing.Point(3, 17);
            this.flowLayoutPanelMon1.Name = "flowLayoutPanelMon1";
            this.flowLayoutPanelMon1.Size = new System.Drawing.Size(318, 23);
            this.flowLayoutPanelMon1.TabIndex = 0;
            this.flowLayoutPanelMon1.WrapContents = false;
            // 
            // _chkVGAEnabled_1
            // 
            this._chkVGAEnabled_1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this._chkVGAEnabled_1.AutoSize = true;
            this._chkVGAEnabled_1.Location = new System.Drawing.Point(3, 3);
            this._chkVGAEnabled_1.Name = "_chkVGAEnabled_1";
            this._chkVGAEnabled_1.Size = new System.Drawing.Size(70, 17);
            this._chkVGAEnabled_1.TabIndex = 0;
            this._chkVGAEnabled_1.Text = "_Enabled";
            // 
            // _fraVGAMonitor_5
            // 
            this._fraVGAMonitor_5.AutoSize = true;
            this._fraVGAMonitor_5.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._fraVGAMonitor_5.BackColor = System.Drawing.SystemColors.Control;
            this._fraVGAMonitor_5.Controls.Add(this.flowLayoutPanelMon5);
            this._fraVGAMonitor_5.Dock = System.Windows.Forms.DockStyle.Fill;
            this._fraVGAMonitor_5.ForeColor = System.Drawing.SystemColors.ControlText;
            this._fraVGAMonitor_5.Location = new System.Drawing.Point(333, 173);
            this._fraVGAMonitor_5.Name = "_fraVGAMonitor_5";
            this._fraVGAMonitor_5.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._fraVGAMonitor_5.Size = new System.Drawing.Size(324, 43);
            this._fraVGAMonitor_5.TabIndex = 6;
            this._fraVGAMonitor_5.TabStop = false;
            this._fraVGAMonitor_5.Text = "_VGAMonitor";
            // 
            // flowLayoutPanelMon5
            // 
            this.flowLayoutPanelMon5.AutoSize = true;
            this.flowLayoutPanelMon5.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanelMon5.Controls.Add(this._chkVGAEnabled_5);
            this.flowLayoutPanelMon5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanelMon5.Location = new System.Drawing.Point(3, 17);
            this.flowLayoutPanelMon5.Name = "flowLayoutPanelMon5";
            this.flowLayoutPanelMon5.Size = new System.Drawing.Size(318, 23);
            this.flowLayoutPanelMon5.TabIndex = 0;
            this.flowLayoutPanelMon5.WrapContents = false;
            // 
            // _chkVGAEnabled_5
            // 
            this._chkVGAEnabled_5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this._chkVGAEnabled_5.AutoSize = true;
            this._chkVGAEnabled_5.Location = new System.Drawing.Point(3, 3);
            this._chkVGAEnabled_5.Name = "_chkVGAEnabled_5";
            this._chkVGAEnabled_5.Size = new System.Drawing.Size(70, 17);
            this._chkVGAEnabled_5.TabIndex = 0;
            this._chkVGAEnabled_5.Text = "_Enabled";
            // 
            // _fraVGAMonitor_2
            // 
            this._fraVGAMonitor_2.AutoSize = true;
            this._fraVGAMonitor_2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._fraVGAMonitor_2.BackColor = System.Drawing.SystemColors.Control;
            this._fraVGAMonitor_2.Controls.Add(this.flowLayoutPanelMon2);
            this._fraVGAMonitor_2.Dock = System.Windows.Forms.DockStyle.Fill;
            this._fraVGAMonitor_2.ForeColor = System.Drawing.SystemColors.ControlText;
            this._fraVGAMonitor_2.Location = new System.Drawing.Point(3, 124);
            this._fraVGAMonitor_2.Name = "_fraVGAMonitor_2";
            this._fraVGAMonitor_2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._fraVGAMonitor_2.Size = new System.Drawing.Size(324, 43);
            this._fraVGAMonitor_2.TabIndex = 3;
            this._fraVGAMonitor_2.TabStop = false;
            this._fraVGAMonitor_2.Text = "_VGAMonitor";
            // 
            // flowLayoutPanelMon2
            // 
            this.flowLayoutPanelMon2.AutoSize = true;
            this.flowLayoutPanelMon2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanelMon2.Controls.Add(this._chkVGAEnabled_2);
            this.flowLayoutPanelMon2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanelMon2.Location = new System.Drawing.Point(3, 17);
            this.flowLayoutPanelMon2.Name = "flowLayoutPanelMon2";
            this.flowLayoutPanelMon2.Size = new System.Drawing.Size(318, 23);
            this.flowLayoutPanelMon2.TabIndex = 0;
            this.flowLayoutPanelMon2.WrapContents = false;
            // 
            // _chkVGAEnabled_2
            // 
            this._chkVGAEnabled_2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this._chkVGAEnabled_2.AutoSize = true;
            this._chkVGAEnabled_2.Location = new System.Drawing.Point(3, 3);
            this._chkVGAEnabled_2.Name = "_chkVGAEnabled_2";
            this._chkVGAEnabled_2.Size = new System.Drawing.Size(70, 17);
            this._chkVGAEnabled_2.TabIndex = 0;
            this._chkVGAEnabled_2.Text = "_Enabled";
            // 
            // _fraVGAMonitor_3
            // 
            this._fraVGAMonitor_3.AutoSize = true;
            this._fraVGAMonitor_3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._fraVGAMonitor_3.BackColor = System.Drawing.SystemColors.Control;
            this._fraVGAMonitor_3.Controls.Add(this.flowLayoutPanelMon3);
            this._fraVGAMonitor_3.Dock = System.Windows.Forms.DockStyle.Fill;
            this._fraVGAMonitor_3.ForeColor = System.Drawing.SystemColors.ControlText;
            this._fraVGAMonitor_3.Location = new System.Drawing.Point(333, 124);
            this._fraVGAMonitor_3.Name = "_fraVGAMonitor_3";
            this._fraVGAMonitor_3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._fraVGAMonitor_3.Size = new System.Drawing.Size(324, 43);
            this._fraVGAMonitor_3.TabIndex = 4;
            this._fraVGAMonitor_3.TabStop = false;
            this._fraVGAMonitor_3.Text = "_VGAMonitor";
            // 
            // flowLayoutPanelMon3
            // 
            this.flowLayoutPanelMon3.AutoSize = true;
            this.flowLayoutPanelMon3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanelMon3.Controls.Add(this._chkVGAEnabled_3);
            this.flowLayoutPanelMon3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanelMon3.Location = new System.Drawing.Point(3, 17);
            this.flowLayoutPanelMon3.Name = "flowLayoutPanelMon3";
            this.flowLayoutPanelMon3.Size = new System.Drawing.Size(318, 23);
            this.flowLayoutPanelMon3.TabIndex = 0;
            this.flowLayoutPanelMon3.WrapContents = false;
            // 
            // _chkVGAEnabled_3
            // 
            this._chkVGAEnabled_3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this._chkVGAEnabled_3.AutoSize = true;
            this._chkVGAEnabled_3.Location = new System.Drawing.Point(3, 3);
            this._chkVGAEnabled_3.Name = "_chkVGAEnabled_3";
            this._chkVGAEnabled_3.Size = new System.Drawing.Size(70, 17);
            this._chkVGAEnabled_3.TabIndex = 0;
            this._chkVGAEnabled_3.Text = "_Enabled";
            // 
            // _fraVGAMonitor_4
            // 
            this._fraVGAMonitor_4.AutoSize = true;
            this._fraVGAMonitor_4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._fraVGAMonitor_4.BackColor = System.Drawing.SystemColors.Control;
            this._fraVGAMonitor_4.Controls.Add(this.flowLayoutPanelMon4);
            this._fraVGAMonitor_4.Dock = System.Windows.Forms.DockStyle.Fill;
            this._fraVGAMonitor_4.ForeColor = System.Drawing.SystemColors.ControlText;
            this._fraVGAMonitor_4.Location = new System.Drawing.Point(3, 173);
            this._fraVGAMonitor_4.Name = "_fraVGAMonitor_4";
            this._fraVGAMonitor_4.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._fraVGAMonitor_4.Size = new System.Drawing.Size(324, 43);
            this._fraVGAMonitor_4.TabIndex = 5;
            this._fraVGAMonitor_4.TabStop = false;
            this._fraVGAMonitor_4.Text = "_VGAMonitor";
            // 
            // flowLayoutPanelMon4
            // 
            this.flowLayoutPanelMon4.AutoSize = true;
            this.flowLayoutPanelMon4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanelMon4.Controls.Add(this._chkVGAEnabled_4);
            this.flowLayoutPanelMon4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanelMon4.Location = new System.Drawing.Point(3, 17);
            this.flowLayoutPanelMon4.Name = "flowLayoutPanelMon4";
            this.flowLayoutPanelMon4.Size = new System.Drawing.Size(318, 23);
            this.flowLayoutPanelMon4.TabIndex = 0;
            this.flowLayoutPanelMon4.WrapContents = false;
            // 
            // _chkVGAEnabled_4
            // 
            this._chkVGAEnabled_4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this._chkVGAEnabled_4.AutoSize = true;
            this._chkVGAEnabled_4.Location = new System.Drawing.Point(3, 3);
            this._chkVGAEnabled_4.Name = "_chkVGAEnabled_4";
            this._chkVGAEnabled_4.Size = new System.Drawing.Size(70, 17);
            this._chkVGAEnabled_4.TabIndex = 0;
            this._chkVGAEnabled_4.Text = "_Enabled";
            // 
            // fraMultiplexerOption
            // 
            this.fraMultiplexerOption.AutoSize = true;
            this.fraMultiplexerOption.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fraMultiplexerOption.Controls.Add(this.flowLayoutPanel1);
            this.fraMultiplexerOption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fraMultiplexerOption.Location = new System.Drawing.Point(3, 19);
            this.fraMultiplexerOption.Name = "fraMultiplexerOption";
            this.fraMultiplexerOption.Size = new System.Drawing.Size(654, 44);
            this.fraMultiplexerOption.TabIndex = 1;
            this.fraMultiplexerOption.TabStop = false;
            this.fraMultiplexerOption.Text = "_Option";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel1.Controls.Add(this._optMuxType_0);
            this.flowLayoutPanel1.Controls.Add(this._optMuxType_1);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 17);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(648, 24);
            this.flowLayoutPanel1.TabIndex = 0;
            this.flowLayoutPanel1.WrapContents = false;
            // 
            // _optMuxType_0
            // 
            this._optMuxType_0.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this._optMuxType_0.AutoSize = true;
            this._optMuxType_0.BackColor = System.Drawing.SystemColors.Control;
            this._optMuxType_0.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this._optMuxType_0.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._optMuxType_0.ForeColor = System.Drawing.SystemColors.ControlText;
            this._optMuxType_0.Location = new System.Drawing.Point(3, 3);
            this._optMuxType_0.Name = "_optMuxType_0";
            this._optMuxType_0.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._optMuxType_0.Size = new System.Drawing.Size(86, 18);
            this._optMuxType_0.TabIndex = 0;
            this._optMuxType_0.TabStop = true;
            this._optMuxType_0.Text = "_Disabled";
            this._optMuxType_0.UseVisualStyleBackColor = false;
            // 
            // _optMuxType_1
            // 
            this._optMuxType_1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this._optMuxType_1.AutoSize = true;
            this._optMuxType_1.BackColor = System.Drawing.SystemColors.Control;
            this._optMuxType_1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this._optMuxType_1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._optMuxType_1.ForeColor = System.Drawing.SystemColors.ControlText;
            this._optMuxType_1.Location = new System.Drawing.Point(95, 3);
            this._optMuxType_1.Name = "_optMuxType_1";
            this._optMuxType_1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._optMuxType_1.Size = new System.Drawing.Size(74, 18);
            this._optMuxType_1.TabIndex = 1;
            this._optMuxType_1.TabStop = true;
            this._optMuxType_1.Text = "_Digital";
            this._optMuxType_1.UseVisualStyleBackColor = false;
            // 
            // lblMonitorRegister
            // 
            this.lblMonitorRegister.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblMonitorRegister.AutoSize = true;
            this.lblMonitorRegister.BackColor = System.Drawing.SystemColors.Control;
            this.lblMonitorRegister.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblMonitorRegister.ForeColor = System.Drawing.Color.Red;
            this.lblMonitorRegister.Location = new System.Drawing.Point(0, 0);
            this.lblMonitorRegister.Margin = new System.Windows.Forms.Padding(0);
            this.lblMonitorRegister.Name = "lblMonitorRegister";
            this.lblMonitorRegister.Padding = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.lblMonitorRegister.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblMonitorRegister.Size = new System.Drawing.Size(178, 16);
            this.lblMonitorRegister.TabIndex = 0;
            this.lblMonitorRegister.Text = "Registration Message Display here";
            // 
            // VirtualSwitchCategoryUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.fraMultiplexer);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "VirtualSwitchCategoryUI";
            this.Size = new System.Drawing.Size(676, 400);
            this.fraMultiplexer.ResumeLayout(false);
            this.fraMultiplexer.PerformLayout();
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.tableLayoutPanelMain.PerformLayout();
            this.panelDigitalMonitor.ResumeLayout(false);
            this.panelDigitalMonitor.PerformLayout();
            this.tableLayoutPanelDigital.ResumeLayout(false);
            this.tableLayoutPanelDigital.PerformLayout();
            this._fraVGAMonitor_7.ResumeLayout(false);
            this._fraVGAMonitor_7.PerformLayout();
            this.flowLayoutPanelMon7.ResumeLayout(false);
            this.flowLayoutPanelMon7.PerformLayout();
            this._fraVGAMonitor_6.ResumeLayout(false);
            this._fraVGAMonitor_6.PerformLayout();
            this.flowLayoutPanelMon6.ResumeLayout(false);
            this.flowLayoutPanelMon6.PerformLayout();
            this.fraVGAConfig.ResumeLayout(false);
            this.fraVGAConfig.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this._fraVGAMonitor_0.ResumeLayout(false);
            this._fraVGAMonitor_0.PerformLayout();
            this.flowLayoutPanelMon0.ResumeLayout(false);
            this.flowLayoutPanelMon0.PerformLayout();
            this._fraVGAMonitor_1.ResumeLayout(false);
            this._fraVGAMonitor_1.PerformLayout();
            this.flowLayoutPanelMon1.ResumeLayout(false);
            this.flowLayoutPanelMon1.PerformLayout();
            this._fraVGAMonitor_5.ResumeLayout(false);
            this._fraVGAMonitor_5.PerformLayout();
            this.flowLayoutPanelMon5.ResumeLayout(false);
            this.flowLayoutPanelMon5.PerformLayout();
            this._fraVGAMonitor_2.ResumeLayout(false);
            this._fraVGAMonitor_2.PerformLayout();
            this.flowLayoutPanelMon2.ResumeLayout(false);
            this.flowLayoutPanelMon2.PerformLayout();
            this._fraVGAMonitor_3.ResumeLayout(false);
            this._fraVGAMonitor_3.PerformLayout();
            this.flowLayoutPanelMon3.ResumeLayout(false);
            this.flowLayoutPanelMon3.PerformLayout();
            this._fraVGAMonitor_4.ResumeLayout(false);
            this._fraVGAMonitor_4.PerformLayout();
            this.flowLayoutPanelMon4.ResumeLayout(false);
            this.flowLayoutPanelMon4.PerformLayout();
            this.fraMultiplexerOption.ResumeLayout(false);
            this.fraMultiplexerOption.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Wired in InitializeComponent rather than AddCtrlEventsHandlers. It returns early during
        /// load and during its own programmatic uncheck.
        /// </summary>
        private void ChkVGAOSD_CheckedChanged(object sender, EventArgs e)
        {
            if (_loading || _triggeredByCode)
                return;
            // Checking OSD asks for confirmation. Answering No unchecks the box under
            // _triggeredByCode, so the nested event returns at once, and false is then stored
            // below.
            if (chkVGAOSD.Checked &&
                VigilMessageBox.Show(Languages.GetLanString("IDS_SHOW_OSD_WARNING"), Languages.GetLanString("IDS_WARNING"),
                    MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
            {
                _triggeredByCode = true;
                chkVGAOSD.Checked = false;
                _triggeredByCode = false;
            }

            _virtualSwitchSettings.VGAShowOSD.Value = chkVGAOSD.Checked;
            OnChanging(new EventArgs());
        }

        private void Ud_KeyDown(object sender, KeyEventArgs e)
        {
            OnChanging(new EventArgs());
            ((frmClientSettings) ParentForm).cmdOK.Enabled = true;
        }

        /// <summary>
        /// Pairs one monitor's flow panel with its enable checkbox, so a monitor index can be
        /// handled as a unit.
        /// </summary>
        private class DigitalMonitorUI
        {
            public DigitalMonitorUI(FlowLayoutPanel frameCtrl, CheckBox inUseCtrl)
            {
                FrameCtrl = frameCtrl;
                UsedCtrl = inUseCtrl;
            }

            public FlowLayoutPanel FrameCtrl { get; set; }
            public CheckBox UsedCtrl { get; set; }

            /// <summary>
            /// Forwards to the flow panel. In WinForms a disabled parent also makes its child
            /// checkbox report disabled.
            /// </summary>
            public bool Enabled
            {
                get => FrameCtrl.Enabled;
                set => FrameCtrl.Enabled = value;
            }
        }

        /// <summary>
        /// Set only around the programmatic uncheck in ChkVGAOSD_CheckedChanged, so the event it
        /// raises is ignored.
        /// </summary>
        private bool _triggeredByCode;
    }
}
