using ChannelSettings.NET;
using BriraZo.NET;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using VIGILClient.ClientSettings.UI;
using Vigil.Gui;
using Vigil.Gui.Ctrl;
using Vigil.Localization;
using Vigil.Patterns.Setting;

namespace VIGILClient.ClientSettings.UI
{
    class AlarmsCategoryUI : SettingGroupUIBase
    {
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel4;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutSitemap;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutMinPriority;
        private VigilComboBox cmbMinPriority;
        private VigilComboBox cmbMinPriorityAudio;
        private System.Media.SoundPlayer _wavePlayer;
        public CheckBox chkShowSitemap;
        public CheckBox chkCycleSitemaps;
        public Label lblSitemapDwell;
        public VigilNumericUpDown udSitemapDwell;
        public Label lblMinPriority;
        public Label lblMinPriorityAudio;
        public CheckBox chkServerErrorAlerts;
        public CheckBox chkAutoDownloadThumbnails;
        public GroupBox fraAlarms;
        public VigilNumericUpDown udMaxAlarmSearchCount;
        public CheckBox chkAutoLive;
        public VigilNumericUpDown udAutoAck;
        public CheckBox chkAutoAck;
        public Button cmdPreviewAlarm;
        public Button cmdBrowseWaveFile;
        public TextBox txtWaveFile;
        public RadioButton optWaveFile;
        public RadioButton optSystemBeep;
        public CheckBox chkProcessInboundAlarms;
        public CheckBox chkBeepAndFlashOnAlarm;
        public Label lblMaxAlarmSearchCount;
        public Label lblAfter;
        public Label lblSeconds;

        public AlarmsCategoryUI()
        : base(SettingsManager.GetSettingInstance<AlarmsSettings>())
        {
            IsLoading = true;
            InitializeComponent();
            fraAlarms.Dock = DockStyle.Fill;

            DisableAutoTabOrder = true;
            IntializeSettingsToUI();
            IsLoading = false;
        }

        private void IntializeSettingsToUI()       {

            chkProcessInboundAlarms.Checked = (bool)_alarmsSettings.IsToProcessInboundAlarms;
            int nIndex = cmbMinPriority.FindStringExact(_alarmsSettings.ProcessInboundAlarmsMinPriority.ToString());
            if (nIndex >= 0 && nIndex < cmbMinPriority.Items.Count)
            {
                cmbMinPriority.SelectedIndex = nIndex;
            }

            nIndex = cmbMinPriorityAudio.FindStringExact(_alarmsSettings.AudioNotifyInboundAlarmsMinPriority.ToString());
            if (nIndex >= 0 && nIndex < cmbMinPriorityAudio.Items.Count)
            {
                cmbMinPriorityAudio.SelectedIndex = nIndex;
            }

            chkShowSitemap.Checked = (bool)_alarmsSettings.ShowSitemapOnAlarm;
            chkCycleSitemaps.Checked = (bool)_alarmsSettings.CycleAlarmedSitemaps;
            udSitemapDwell.Value = Math.Max(udSitemapDwell.Minimum, Math.Min(udSitemapDwell.Maximum, (decimal)(int)_alarmsSettings.AlarmedSitemapDwellSeconds));
            chkBeepAndFlashOnAlarm.Checked = (bool)_alarmsSettings.IsToAudioNotifyInboundAlarms;
            lblMinPriorityAudio.Enabled = chkBeepAndFlashOnAlarm.Checked;
            cmbMinPriorityAudio.Enabled = chkBeepAndFlashOnAlarm.Checked;
            optSystemBeep.Enabled = chkBeepAndFlashOnAlarm.Checked;
            optSystemBeep.Checked = (bool)_alarmsSettings.IsSystemBeepOnAlarms;
            optWaveFile.Enabled = chkBeepAndFlashOnAlarm.Checked;
            optWaveFile.Checked = !optSystemBeep.Checked;
            txtWaveFile.Enabled = optWaveFile.Checked && optWaveFile.Enabled;
            txtWaveFile.Text = (string)_alarmsSettings.AlarmAudioWaveFile;
            cmdBrowseWaveFile.Enabled = txtWaveFile.Enabled;
            cmdPreviewAlarm.Enabled = txtWaveFile.Enabled && !string.IsNullOrEmpty(txtWaveFile.Text);
            chkAutoAck.Checked = (bool)_alarmsSettings.IsAutoAckAlarms;
            udAutoAck.Value = (decimal)Math.Max(0, Math.Min(600, (int)_alarmsSettings.AutoAckAlarmsDwellInterval));
            chkAutoLive.Checked = (bool)_alarmsSettings.IsAutoDisplayAlarmsInLive;
            udMaxAlarmSearchCount.Value = (decimal)(int)_alarmsSettings.MaxSearchAlarmsCount;
            chkAutoDownloadThumbnails.Checked = (bool)_alarmsSettings.AutoDownloadThumbnails;
            chkServerErrorAlerts.Checked = (bool)_alarmsSettings.ServerErrorAlertsEnabled;
        }

        protected override void LoadResourceStrings()
        {
            base.LoadResourceStrings();
            chkProcessInboundAlarms.Text = Languages.GetLanString("IDS_PROCESSINBOUNDALARMS");
            lblMinPriority.Text = Languages.GetLanString("IDS_MIN_ALARM_PRIORITY") + ":";
            lblMinPriorityAudio.Text = Languages.GetLanString("IDS_MIN_ALARM_PRIORITY") + ":";
            chkShowSitemap.Text = Languages.GetLanString("IDS_SHOW_SITEMAP_ON_ALARM");
            chkCycleSitemaps.Text = Languages.GetLanString("IDS_CYCLE_ALARMED_SITEMAPS");
            lblSitemapDwell.Text = Languages.GetLanString("IDS_SITEMAP_DWELL_SECONDS");
            fraAlarms.Text = Languages.GetLanString("IDS_INBOUNDALARMS");
            lblMaxAlarmSearchCount.Text = Languages.GetLanString("IDS_MAC_ALARM_SEARCH_COUNT");
            chkBeepAndFlashOnAlarm.Text = Languages.GetLanString("IDS_CLIENTAUDIOALARMNOTIFICATION");
            optSystemBeep.Text = Languages.GetLanString("IDS_SYSTEM_BEEP");
            optWaveFile.Text = Languages.GetLanString("IDS_SOUND_FILE");
            chkAutoAck.Text = Languages.GetLanString("IDS_AUTO_ACKNOWLEDGE");
            lblAfter.Text = Languages.GetLanString("IDS_AFTER");
            lblSeconds.Text = Languages.GetLanString("IDS_SECONDS");
            chkAutoLive.Text = Languages.GetLanString("IDS_AUTO_LIVE_ALARM");
            cmdPreviewAlarm.Text = Languages.GetLanString("IDS_PREVIEW");
            chkAutoDownloadThumbnails.Text = Languages.GetLanString("IDS_AUTO_DOWNLOAD_PREVIEW_IMAGES");
            chkServerErrorAlerts.Text = Languages.GetLanString("IDS_DISPLAY_SERVER_OPERATIONAL_ERRORS");
        }


        private void InitializeComponent()
        {
            this.fraAlarms = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.chkProcessInboundAlarms = new System.Windows.Forms.CheckBox();
            this.flowLayoutMinPriority = new System.Windows.Forms.FlowLayoutPanel();
            this.lblMinPriority = new System.Windows.Forms.Label();
            this.cmbMinPriority = new Vigil.Gui.Ctrl.VigilComboBox();
            this.chkBeepAndFlashOnAlarm = new System.Windows.Forms.CheckBox();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.lblMinPriorityAudio = new System.Windows.Forms.Label();
            this.cmbMinPriorityAudio = new Vigil.Gui.Ctrl.VigilComboBox();
            this.optSystemBeep = new System.Windows.Forms.RadioButton();
            this.optWaveFile = new System.Windows.Forms.RadioButton();
            this.txtWaveFile = new System.Windows.Forms.TextBox();
            this.cmdBrowseWaveFile = new System.Windows.Forms.Button();
            this.cmdPreviewAlarm = new System.Windows.Forms.Button();
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.chkAutoAck = new System.Windows.Forms.CheckBox();
            this.lblAfter = new System.Windows.Forms.Label();
            this.udAutoAck = new Vigil.Gui.Ctrl.VigilNumericUpDown();
            this.lblSeconds = new System.Windows.Forms.Label();
            this.chkAutoLive = new System.Windows.Forms.CheckBox();
            this.flowLayoutPanel4 = new System.Windows.Forms.FlowLayoutPanel();
            this.lblMaxAlarmSearchCount = new System.Windows.Forms.Label();
            this.udMaxAlarmSearchCount = new Vigil.Gui.Ctrl.VigilNumericUpDown();
            this.chkAutoDownloadThumbnails = new System.Windows.Forms.CheckBox();
            this.chkShowSitemap = new System.Windows.Forms.CheckBox();
            this.chkCycleSitemaps = new System.Windows.Forms.CheckBox();
            this.flowLayoutSitemap = new System.Windows.Forms.FlowLayoutPanel();
            this.lblSitemapDwell = new System.Windows.Forms.Label();
            this.udSitemapDwell = new Vigil.Gui.Ctrl.VigilNumericUpDown();
            this.chkServerErrorAlerts = new System.Windows.Forms.CheckBox();
            this.fraAlarms.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.flowLayoutMinPriority.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.flowLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udAutoAck)).BeginInit();
            this.flowLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udMaxAlarmSearchCount)).BeginInit();
            this.flowLayoutSitemap.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udSitemapDwell)).BeginInit();
            this.SuspendLayout();
            // 
            // fraAlarms
            // 
            this.fraAlarms.AutoSize = true;
            this.fraAlarms.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fraAlarms.Controls.Add(this.flowLayoutPanel1);
            this.fraAlarms.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fraAlarms.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fraAlarms.Location = new System.Drawing.Point(0, 0);
            this.fraAlarms.Name = "fraAlarms";
            this.fraAlarms.Size = new System.Drawing.Size(450, 382);
            this.fraAlarms.TabIndex = 0;
            this.fraAlarms.TabStop = false;
            this.fraAlarms.Text = "_Alarms";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel1.Controls.Add(this.chkProcessInboundAlarms);
            this.flowLayoutPanel1.Controls.Add(this.flowLayoutMinPriority);
            this.flowLayoutPanel1.Controls.Add(this.chkBeepAndFlashOnAlarm);
            this.flowLayoutPanel1.Controls.Add(this.flowLayoutPanel2);
            this.flowLayoutPanel1.Controls.Add(this.flowLayoutPanel3);
            this.flowLayoutPanel1.Controls.Add(this.chkAutoLive);
            this.flowLayoutPanel1.Controls.Add(this.flowLayoutPanel4);
            this.flowLayoutPanel1.Controls.Add(this.chkAutoDownloadThumbnails);
            this.flowLayoutPanel1.Controls.Add(this.chkShowSitemap);
            this.flowLayoutPanel1.Controls.Add(this.chkCycleSitemaps);
            this.flowLayoutPanel1.Controls.Add(this.flowLayoutSitemap);
            this.flowLayoutPanel1.Controls.Add(this.chkServerErrorAlerts);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 17);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(444, 362);
            this.flowLayoutPanel1.TabIndex = 0;
            this.flowLayoutPanel1.WrapContents = false;
            // 
            // chkProcessInboundAlarms
            // 
            this.chkProcessInboundAlarms.AutoSize = true;
            this.chkProcessInboundAlarms.Location = new System.Drawing.Point(3, 3);
            this.chkProcessInboundAlarms.Name = "chkProcessInboundAlarms";
            this.chkProcessInboundAlarms.Size = new System.Drawing.Size(273, 17);
            this.chkProcessInboundAlarms.TabIndex = 0;
            this.chkProcessInboundAlarms.Text = "_Automatically Display Inbound Alarms From Server";
            this.chkProcessInboundAlarms.CheckedChanged += new System.EventHandler(this.ChkProcessInboundAlarms_CheckedChanged);
            // 
            // flowLayoutMinPriority
            // 
            this.flowLayoutMinPriority.AutoSize = true;
            this.flowLayoutMinPriority.Controls.Add(this.lblMinPriority);
            this.flowLayoutMinPriority.Controls.Add(this.cmbMinPriority);
            this.flowLayoutMinPriority.Enabled = false;
            this.flowLayoutMinPriority.Location = new System.Drawing.Point(24, 26);
            this.flowLayoutMinPriority.Margin = new System.Windows.Forms.Padding(24, 3, 3, 3);
            this.flowLayoutMinPriority.Name = "flowLayoutMinPriority";
            this.flowLayoutMinPriority.Size = new System.Drawing.Size(176, 27);
            this.flowLayoutMinPriority.TabIndex = 1;
            // 
            // lblMinPriority
            // 
            this.lblMinPriority.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblMinPriority.AutoSize = true;
            this.lblMinPriority.BackColor = System.Drawing.SystemColors.Control;
            this.lblMinPriority.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblMinPriority.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblMinPriority.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblMinPriority.Location = new System.Drawing.Point(3, 7);
            this.lblMinPriority.Name = "lblMinPriority";
            this.lblMinPriority.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblMinPriority.Size = new System.Drawing.Size(124, 13);
            this.lblMinPriority.TabIndex = 0;
            this.lblMinPriority.Text = "_Minimum Alarm Priority:";
            this.lblMinPriority.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // cmbMinPriority
            // 
            this.cmbMinPriority.BackColor = System.Drawing.SystemColors.Window;
            this.cmbMinPriority.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMinPriority.ForeColor = System.Drawing.SystemColors.WindowText;
                this.cmbMinPriority.FormattingEnabled = true;
            this.cmbMinPriority.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
                "6",
                "7",
                "8",
                "9",
            "10"});
            this.cmbMinPriority.Location = new System.Drawing.Point(133, 3);
            this.cmbMinPriority.Name = "cmbMinPriority";
            this.cmbMinPriority.Size = new System.Drawing.Size(40, 21);
            this.cmbMinPriority.TabIndex = 1;
            this.cmbMinPriority.SelectedIndexChanged += new System.EventHandler(this.CmbMinPriority_SelectedIndexChanged);
            // 
            // chkBeepAndFlashOnAlarm
            // 
            this.chkBeepAndFlashOnAlarm.AutoSize = true;
            this.chkBeepAndFlashOnAlarm.Location = new System.Drawing.Point(3, 59);
            this.chkBeepAndFlashOnAlarm.Name = "chkBeepAndFlashOnAlarm";
            this.chkBeepAndFlashOnAlarm.Size = new System.Drawing.Size(116, 17);
            this.chkBeepAndFlashOnAlarm.TabIndex = 2;
            this.chkBeepAndFlashOnAlarm.Text = "_Audio Notification";
            this.chkBeepAndFlashOnAlarm.CheckedChanged += new System.EventHandler(this.ChkBeepAndFlashOnAlarm_CheckedChanged);
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.AutoSize = true;
            this.flowLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel2.Controls.Add(this.lblMinPriorityAudio);
            this.flowLayoutPanel2.Controls.Add(this.cmbMinPriorityAudio);
            this.flowLayoutPanel2.Controls.Add(this.optSystemBeep);
            this.flowLayoutPanel2.Controls.Add(this.optWaveFile);
            this.flowLayoutPanel2.Controls.Add(this.txtWaveFile);
            this.flowLayoutPanel2.Controls.Add(this.cmdBrowseWaveFile);
            this.flowLayoutPanel2.Controls.Add(this.cmdPreviewAlarm);
            this.flowLayoutPanel2.Location = new System.Drawing.Point(24, 82);
            this.flowLayoutPanel2.Margin = new System.Windows.Forms.Padding(24, 3, 3, 3);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(417, 79);
            this.flowLayoutPanel2.TabIndex = 3;
            // 
            // lblMinPriorityAudio
            // 
            this.lblMinPriorityAudio.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblMinPriorityAudio.AutoSize = true;
            this.lblMinPriorityAudio.BackColor = System.Drawing.SystemColors.Control;
            this.lblMinPriorityAudio.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblMinPriorityAudio.Enabled = false;
            this.lblMinPriorityAudio.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblMinPriorityAudio.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblMinPriorityAudio.Location = new System.Drawing.Point(3, 7);
            this.lblMinPriorityAudio.Name = "lblMinPriorityAudio";
            this.lblMinPriorityAudio.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblMinPriorityAudio.Size = new System.Drawing.Size(124, 13);
            this.lblMinPriorityAudio.TabIndex = 0;
            this.lblMinPriorityAudio.Text = "_Minimum Alarm Priority:";
            this.lblMinPriorityAudio.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // cmbMinPriorityAudio
            // 
            this.cmbMinPriorityAudio.BackColor = System.Drawing.SystemColors.Window;
            this.cmbMinPriorityAudio.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMinPriorityAudio.Enabled = false;
            this.flowLayoutPanel2.SetFlowBreak(this.cmbMinPriorityAudio, true);
            this.cmbMinPriorityAudio.ForeColor = System.Drawing.SystemColors.WindowText;
                this.cmbMinPriorityAudio.FormattingEnabled = true;
            this.cmbMinPriorityAudio.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
                "6",
                "7",
                "8",
                "9"
                ,
            "10"});
            this.cmbMinPriorityAudio.Location = new System.Drawing.Point(133, 3);
            this.cmbMinPriorityAudio.Name = "cmbMinPriorityAudio";
            this.cmbMinPriorityAudio.Size = new System.Drawing.Size(40, 21);
            this.cmbMinPriorityAudio.TabIndex = 1;
            this.cmbMinPriorityAudio.SelectedIndexChanged += new System.EventHandler(this.CmbMinPriorityAudio_SelectedIndexChanged);
            // 
            // optSystemBeep
            // 
            this.optSystemBeep.AutoSize = true;
            this.optSystemBeep.BackColor = System.Drawing.SystemColors.Control;
            this.optSystemBeep.Cursor = System.Windows.Forms.Cursors.Default;
            this.optSystemBeep.Enabled = false;
            this.optSystemBeep.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.flowLayoutPanel2.SetFlowBreak(this.optSystemBeep, true);
            this.optSystemBeep.ForeColor = System.Drawing.SystemColors.ControlText;
            this.optSystemBeep.Location = new System.Drawing.Point(3, 30);
            this.optSystemBeep.Name = "optSystemBeep";
            this.optSystemBeep.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.optSystemBeep.Size = new System.Drawing.Size(99, 18);
            this.optSystemBeep.TabIndex = 2;
            this.optSystemBeep.TabStop = true;
            this.optSystemBeep.Text = "_System Beep";
            this.optSystemBeep.UseVisualStyleBackColor = false;
            this.optSystemBeep.CheckedChanged += new System.EventHandler(this.OptSystemBeep_CheckedChanged);
            // 
            // optWaveFile
            // 
            this.optWaveFile.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.optWaveFile.AutoSize = true;
            this.optWaveFile.BackColor = System.Drawing.SystemColors.Control;
            this.optWaveFile.Cursor = System.Windows.Forms.Cursors.Default;
            this.optWaveFile.Enabled = false;
            this.optWaveFile.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.optWaveFile.ForeColor = System.Drawing.SystemColors.ControlText;
            this.optWaveFile.Location = new System.Drawing.Point(3, 56);
            this.optWaveFile.Name = "optWaveFile";
            this.optWaveFile.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.optWaveFile.Size = new System.Drawing.Size(84, 18);
            this.optWaveFile.TabIndex = 3;
            this.optWaveFile.TabStop = true;
            this.optWaveFile.Text = "_Wave File";
            this.optWaveFile.UseVisualStyleBackColor = false;
            this.optWaveFile.CheckedChanged += new System.EventHandler(this.OptWaveFile_CheckedChanged);
            // 
            // txtWaveFile
            // 
            this.txtWaveFile.AcceptsReturn = true;
            this.txtWaveFile.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtWaveFile.BackColor = System.Drawing.SystemColors.Window;
            this.txtWaveFile.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtWaveFile.Enabled = false;
            this.txtWaveFile.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtWaveFile.Location = new System.Drawing.Point(93, 54);
            this.txtWaveFile.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.txtWaveFile.MaxLength = 1000;
            this.txtWaveFile.Name = "txtWaveFile";
            this.txtWaveFile.ReadOnly = true;
            this.txtWaveFile.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtWaveFile.Size = new System.Drawing.Size(198, 21);
            this.txtWaveFile.TabIndex = 4;
            this.txtWaveFile.TextChanged += new System.EventHandler(this.TxtWaveFile_TextChanged);
            // 
            // cmdBrowseWaveFile
            // 
            this.cmdBrowseWaveFile.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cmdBrowseWaveFile.AutoSize = true;
            this.cmdBrowseWaveFile.BackColor = System.Drawing.SystemColors.Control;
            this.cmdBrowseWaveFile.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdBrowseWaveFile.Enabled = false;
            this.cmdBrowseWaveFile.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmdBrowseWaveFile.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdBrowseWaveFile.Location = new System.Drawing.Point(291, 54);
            this.cmdBrowseWaveFile.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.cmdBrowseWaveFile.Name = "cmdBrowseWaveFile";
            this.cmdBrowseWaveFile.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdBrowseWaveFile.Size = new System.Drawing.Size(33, 22);
            this.cmdBrowseWaveFile.TabIndex = 5;
            this.cmdBrowseWaveFile.Text = "...";
            this.cmdBrowseWaveFile.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.cmdBrowseWaveFile.UseVisualStyleBackColor = false;
            this.cmdBrowseWaveFile.Click += new System.EventHandler(this.CmdBrowseWaveFile_Click);
            // 
            // cmdPreviewAlarm
            // 
            this.cmdPreviewAlarm.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cmdPreviewAlarm.AutoSize = true;
            this.cmdPreviewAlarm.BackColor = System.Drawing.SystemColors.Control;
            this.cmdPreviewAlarm.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdPreviewAlarm.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmdPreviewAlarm.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdPreviewAlarm.Location = new System.Drawing.Point(330, 54);
            this.cmdPreviewAlarm.Name = "cmdPreviewAlarm";
            this.cmdPreviewAlarm.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdPreviewAlarm.Size = new System.Drawing.Size(84, 22);
            this.cmdPreviewAlarm.TabIndex = 6;
            this.cmdPreviewAlarm.Text = "_Preview";
            this.cmdPreviewAlarm.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.cmdPreviewAlarm.UseVisualStyleBackColor = false;
            this.cmdPreviewAlarm.Click += new System.EventHandler(this.CmdPreviewAlarm_Click);
            // 
            // flowLayoutPanel3
            // 
            this.flowLayoutPanel3.AutoSize = true;
            this.flowLayoutPanel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel3.Controls.Add(this.chkAutoAck);
            this.flowLayoutPanel3.Controls.Add(this.lblAfter);
            this.flowLayoutPanel3.Controls.Add(this.udAutoAck);
            this.flowLayoutPanel3.Controls.Add(this.lblSeconds);
            this.flowLayoutPanel3.Location = new System.Drawing.Point(3, 167);
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            this.flowLayoutPanel3.Size = new System.Drawing.Size(281, 23);
            this.flowLayoutPanel3.TabIndex = 4;
            this.flowLayoutPanel3.WrapContents = false;
            // 
            // chkAutoAck
            // 
            this.chkAutoAck.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkAutoAck.AutoSize = true;
            this.chkAutoAck.Location = new System.Drawing.Point(0, 3);
            this.chkAutoAck.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.chkAutoAck.Name = "chkAutoAck";
            this.chkAutoAck.Size = new System.Drawing.Size(121, 17);
            this.chkAutoAck.TabIndex = 0;
            this.chkAutoAck.Text = "_Auto Acknowledge";
            this.chkAutoAck.CheckedChanged += new System.EventHandler(this.ChkAutoAck_CheckedChanged);
            // 
            // lblAfter
            // 
            this.lblAfter.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblAfter.AutoSize = true;
            this.lblAfter.BackColor = System.Drawing.SystemColors.Control;
            this.lblAfter.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblAfter.Enabled = false;
            this.lblAfter.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblAfter.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblAfter.Location = new System.Drawing.Point(127, 5);
            this.lblAfter.Name = "lblAfter";
            this.lblAfter.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblAfter.Size = new System.Drawing.Size(38, 13);
            this.lblAfter.TabIndex = 1;
            this.lblAfter.Text = "_After";
            // 
            // udAutoAck
            // 
            this.udAutoAck.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.udAutoAck.BackColor = System.Drawing.SystemColors.Window;
            this.udAutoAck.Cursor = System.Windows.Forms.Cursors.Default;
            this.udAutoAck.Enabled = false;
            this.udAutoAck.ForeColor = System.Drawing.SystemColors.WindowText;
            this.udAutoAck.Location = new System.Drawing.Point(168, 1);
            this.udAutoAck.Margin = new System.Windows.Forms.Padding(0);
            this.udAutoAck.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
            this.udAutoAck.Name = "udAutoAck";
            this.udAutoAck.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.udAutoAck.Size = new System.Drawing.Size(55, 21);
            this.udAutoAck.TabIndex = 2;
            this.udAutoAck.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.udAutoAck.ValueChanged += new System.EventHandler(this.UdAutoAck_ValueChanged);
            this.udAutoAck.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Ud_KeyDown);
            this.udAutoAck.Validating += new System.ComponentModel.CancelEventHandler(this.UdAutoAck_Validating);
            // 
            // lblSeconds
            // 
            this.lblSeconds.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblSeconds.AutoSize = true;
            this.lblSeconds.BackColor = System.Drawing.SystemColors.Control;
            this.lblSeconds.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblSeconds.Enabled = false;
            this.lblSeconds.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblSeconds.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblSeconds.Location = new System.Drawing.Point(226, 5);
            this.lblSeconds.Name = "lblSeconds";
            this.lblSeconds.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblSeconds.Size = new System.Drawing.Size(52, 13);
            this.lblSeconds.TabIndex = 3;
            this.lblSeconds.Text = "_seconds";
            // 
            // chkAutoLive
            // 
            this.chkAutoLive.AutoSize = true;
            this.chkAutoLive.BackColor = System.Drawing.SystemColors.Control;
            this.chkAutoLive.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkAutoLive.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkAutoLive.Location = new System.Drawing.Point(3, 196);
            this.chkAutoLive.Name = "chkAutoLive";
            this.chkAutoLive.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkAutoLive.Size = new System.Drawing.Size(228, 17);
            this.chkAutoLive.TabIndex = 5;
            this.chkAutoLive.Text = "_Automatically Display Alarms In Live View";
            this.chkAutoLive.UseVisualStyleBackColor = false;
            this.chkAutoLive.CheckedChanged += new System.EventHandler(this.ChkAutoLive_CheckedChanged);
            // 
            // flowLayoutPanel4
            // 
            this.flowLayoutPanel4.AutoSize = true;
            this.flowLayoutPanel4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel4.Controls.Add(this.lblMaxAlarmSearchCount);
            this.flowLayoutPanel4.Controls.Add(this.udMaxAlarmSearchCount);
            this.flowLayoutPanel4.Location = new System.Drawing.Point(3, 219);
            this.flowLayoutPanel4.Name = "flowLayoutPanel4";
            this.flowLayoutPanel4.Size = new System.Drawing.Size(231, 21);
            this.flowLayoutPanel4.TabIndex = 6;
            this.flowLayoutPanel4.WrapContents = false;
            // 
            // lblMaxAlarmSearchCount
            // 
            this.lblMaxAlarmSearchCount.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblMaxAlarmSearchCount.AutoSize = true;
            this.lblMaxAlarmSearchCount.BackColor = System.Drawing.SystemColors.Control;
            this.lblMaxAlarmSearchCount.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblMaxAlarmSearchCount.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblMaxAlarmSearchCount.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblMaxAlarmSearchCount.Location = new System.Drawing.Point(3, 4);
            this.lblMaxAlarmSearchCount.Name = "lblMaxAlarmSearchCount";
            this.lblMaxAlarmSearchCount.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblMaxAlarmSearchCount.Size = new System.Drawing.Size(170, 13);
            this.lblMaxAlarmSearchCount.TabIndex = 0;
            this.lblMaxAlarmSearchCount.Text = "_Maximum Alarm Rearch Records:";
            // 
            // udMaxAlarmSearchCount
            // 
            this.udMaxAlarmSearchCount.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.udMaxAlarmSearchCount.BackColor = System.Drawing.SystemColors.Window;
            this.udMaxAlarmSearchCount.Cursor = System.Windows.Forms.Cursors.Default;
            this.udMaxAlarmSearchCount.ForeColor = System.Drawing.SystemColors.WindowText;
            this.udMaxAlarmSearchCount.Location = new System.Drawing.Point(176, 0);
            this.udMaxAlarmSearchCount.Margin = new System.Windows.Forms.Padding(0);
            this.udMaxAlarmSearchCount.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
                0});
            this.udMaxAlarmSearchCount.Minimum = new decimal(new int[] {
                500,
                0,
                0,
                0});
            this.udMaxAlarmSearchCount.Name = "udMaxAlarmSearchCount";
            this.udMaxAlarmSearchCount.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.udMaxAlarmSearchCount.Size = new System.Drawing.Size(55, 21);
            this.udMaxAlarmSearchCount.TabIndex = 1;
            this.udMaxAlarmSearchCount.Value = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.udMaxAlarmSearchCount.ValueChanged += new System.EventHandler(this.UdMaxAlarmSearchCount_ValueChanged);
            this.udMaxAlarmSearchCount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Ud_KeyDown);
            // 
            // chkAutoDownloadThumbnails
            // 
            this.chkAutoDownloadThumbnails.AutoSize = true;
            this.chkAutoDownloadThumbnails.BackColor = System.Drawing.SystemColors.Control;
            this.chkAutoDownloadThumbnails.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkAutoDownloadThumbnails.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkAutoDownloadThumbnails.Location = new System.Drawing.Point(3, 246);
            this.chkAutoDownloadThumbnails.Name = "chkAutoDownloadThumbnails";
            this.chkAutoDownloadThumbnails.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkAutoDownloadThumbnails.Size = new System.Drawing.Size(225, 17);
            this.chkAutoDownloadThumbnails.TabIndex = 10;
            this.chkAutoDownloadThumbnails.Text = "_Automatically Download Preview Images";
            this.chkAutoDownloadThumbnails.UseVisualStyleBackColor = false;
            this.chkAutoDownloadThumbnails.CheckedChanged += new System.EventHandler(this.ChkAutoDownloadThumbnails_CheckedChanged);
            // 
            // chkShowSitemap
            // 
            this.chkShowSitemap.AutoSize = true;
            this.chkShowSitemap.Location = new System.Drawing.Point(3, 269);
            this.chkShowSitemap.Name = "chkShowSitemap";
            this.chkShowSitemap.Size = new System.Drawing.Size(155, 17);
            this.chkShowSitemap.TabIndex = 7;
            this.chkShowSitemap.Text = "_Display Site Map on Alarm";
            this.chkShowSitemap.CheckedChanged += new System.EventHandler(this.ChkShowSitemap_CheckedChanged);
            // 
            // chkCycleSitemaps
            // 
            this.chkCycleSitemaps.AutoSize = true;
            this.flowLayoutPanel1.SetFlowBreak(this.chkCycleSitemaps, true);
            this.chkCycleSitemaps.Location = new System.Drawing.Point(3, 292);
            this.chkCycleSitemaps.Name = "chkCycleSitemaps";
            this.chkCycleSitemaps.Size = new System.Drawing.Size(246, 17);
            this.chkCycleSitemaps.TabIndex = 8;
            this.chkCycleSitemaps.Text = "_Cycle through Site Maps that Contain Alarms";
            this.chkCycleSitemaps.CheckedChanged += new System.EventHandler(this.ChkCycleSitemaps_CheckedChanged);
            // 
            // flowLayoutSitemap
            // 
            this.flowLayoutSitemap.AutoSize = true;
            this.flowLayoutSitemap.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutSitemap.Controls.Add(this.lblSitemapDwell);
            this.flowLayoutSitemap.Controls.Add(this.udSitemapDwell);
            this.flowLayoutSitemap.Enabled = false;
            this.flowLayoutSitemap.Location = new System.Drawing.Point(24, 315);
            this.flowLayoutSitemap.Margin = new System.Windows.Forms.Padding(24, 3, 3, 3);
            this.flowLayoutSitemap.Name = "flowLayoutSitemap";
            this.flowLayoutSitemap.Size = new System.Drawing.Size(190, 21);
            this.flowLayoutSitemap.TabIndex = 9;
            // 
            // lblSitemapDwell
            // 
            this.lblSitemapDwell.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblSitemapDwell.AutoSize = true;
            this.lblSitemapDwell.BackColor = System.Drawing.SystemColors.Control;
            this.lblSitemapDwell.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblSitemapDwell.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblSitemapDwell.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblSitemapDwell.Location = new System.Drawing.Point(3, 4);
            this.lblSitemapDwell.Name = "lblSitemapDwell";
            this.lblSitemapDwell.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblSitemapDwell.Size = new System.Drawing.Size(129, 13);
            this.lblSitemapDwell.TabIndex = 0;
            this.lblSitemapDwell.Text = "_Site Map Dwell Seconds:";
            // 
            // udSitemapDwell
            // 
            this.udSitemapDwell.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.udSitemapDwell.BackColor = System.Drawing.SystemColors.Window;
            this.udSitemapDwell.Cursor = System.Windows.Forms.Cursors.Default;
            this.udSitemapDwell.ForeColor = System.Drawing.SystemColors.WindowText;
            this.udSitemapDwell.Location = new System.Drawing.Point(135, 0);
            this.udSitemapDwell.Margin = new System.Windows.Forms.Padding(0);
            this.udSitemapDwell.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.udSitemapDwell.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.udSitemapDwell.Name = "udSitemapDwell";
            this.udSitemapDwell.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.udSitemapDwell.Size = new System.Drawing.Size(55, 21);
            this.udSitemapDwell.TabIndex = 1;
            this.udSitemapDwell.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.udSitemapDwell.ValueChanged += new System.EventHandler(this.UdSitemapDwell_ValueChanged);
            // 
            // chkServerErrorAlerts
            // 
            this.chkServerErrorAlerts.AutoSize = true;
            this.flowLayoutPanel1.SetFlowBreak(this.chkServerErrorAlerts, true);
            this.chkServerErrorAlerts.Location = new System.Drawing.Point(3, 342);
            this.chkServerErrorAlerts.Name = "chkServerErrorAlerts";
            this.chkServerErrorAlerts.Size = new System.Drawing.Size(192, 17);
            this.chkServerErrorAlerts.TabIndex = 11;
            this.chkServerErrorAlerts.Text = "_Display Server Operational Errors";
            this.chkServerErrorAlerts.CheckedChanged += new System.EventHandler(this.ChkServerErrorAlerts_CheckedChanged);
            // 
            // AlarmsCategoryUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.fraAlarms);
            this.Name = "AlarmsCategoryUI";
            this.Size = new System.Drawing.Size(450, 382);
            this.VisibleChanged += new System.EventHandler(this.AlarmsCategoryUI_VisibleChanged);
            this.fraAlarms.ResumeLayout(false);
            this.fraAlarms.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.flowLayoutMinPriority.ResumeLayout(false);
            this.flowLayoutMinPriority.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            this.flowLayoutPanel3.ResumeLayout(false);
            this.flowLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udAutoAck)).EndInit();
            this.flowLayoutPanel4.ResumeLayout(false);
            this.flowLayoutPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udMaxAlarmSearchCount)).EndInit();
            this.flowLayoutSitemap.ResumeLayout(false);
            this.flowLayoutSitemap.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udSitemapDwell)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #region Utility Functions

        private readonly AlarmsSettings _alarmsSettings = SettingsManager.GetSettingInstance<AlarmsSettings>();
        bool IsLoading { get; set; }
        private void ChkProcessInboundAlarms_CheckedChanged(object sender, EventArgs e)
        {
            this.flowLayoutMinPriority.Enabled = this.chkProcessInboundAlarms.Checked;
            if (!IsLoading)
            {
                _alarmsSettings.IsToProcessInboundAlarms.Value = this.chkProcessInboundAlarms.Checked;
                OnChanging(new EventArgs());
            }
        }

        private void ChkBeepAndFlashOnAlarm_CheckedChanged(object sender, EventArgs e)
        {
            if (IsLoading)
                return;
            StopPreview();
            this.lblMinPriorityAudio.Enabled = this.chkBeepAndFlashOnAlarm.Checked;
            this.cmbMinPriorityAudio.Enabled = this.chkBeepAndFlashOnAlarm.Checked;
            this.optSystemBeep.Enabled = this.chkBeepAndFlashOnAlarm.Checked;
            this.optWaveFile.Enabled = this.optSystemBeep.Enabled;
            this.txtWaveFile.Enabled = this.optWaveFile.Enabled && this.optWaveFile.Checked;
            this.cmdBrowseWaveFile.Enabled = this.txtWaveFile.Enabled;
            this.cmdPreviewAlarm.Enabled = this.txtWaveFile.Enabled && !string.IsNullOrEmpty(this.txtWaveFile.Text);
            _alarmsSettings.IsSystemBeepOnAlarms.Value = this.optSystemBeep.Checked;
            _alarmsSettings.IsToAudioNotifyInboundAlarms.Value = this.chkBeepAndFlashOnAlarm.Checked;
            OnChanging(new EventArgs());
        }

        private void OptSystemBeep_CheckedChanged(object sender, EventArgs e)
        {
            if (IsLoading)
                return;
            this.txtWaveFile.Enabled = !this.optSystemBeep.Checked;
            this.cmdBrowseWaveFile.Enabled = !this.optSystemBeep.Checked;
            this.cmdPreviewAlarm.Enabled = !this.optSystemBeep.Checked && !string.IsNullOrEmpty(this.txtWaveFile.Text);
            _alarmsSettings.IsSystemBeepOnAlarms.Value = this.optSystemBeep.Checked;
            OnChanging(new EventArgs());
        }
        private void OptWaveFile_CheckedChanged(object sender, EventArgs e)
        {
            if (IsLoading)
                return;
            StopPreview();
            this.txtWaveFile.Enabled = this.optWaveFile.Checked;
            this.cmdBrowseWaveFile.Enabled = this.txtWaveFile.Enabled;
            this.cmdPreviewAlarm.Enabled = this.txtWaveFile.Enabled && !string.IsNullOrEmpty(this.txtWaveFile.Text);
            _alarmsSettings.IsSystemBeepOnAlarms.Value = this.optSystemBeep.Checked;
            OnChanging(new EventArgs());
        }
        private void CmdBrowseWaveFile_Click(object sender, EventArgs e)
        {
            StopPreview();

                OpenFileDialog dialog = new System.Windows.Forms.OpenFileDialog();
            dialog.Title = Languages.GetLanString("IDS_BEEPBROWSEDIALOG");
            dialog.Filter = Languages.GetLanString("IDS_BEEPBROWSEFILTER");
            dialog.FileName = "*.wav";
            dialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    if (dialog.OpenFile() != null)
                    {
                        if (this.TestAlarmWaveFile(dialog.FileName))
                        {
                            txtWaveFile.Text = dialog.FileName;
                            _alarmsSettings.AlarmAudioWaveFile.Value = dialog.FileName;
                            OnChanging(new EventArgs());
                        }
                        else
                        {
                            VigilMessageBox.Show(Languages.GetLanString("IDS_SELECTED_FILE_INVALID_WAV"), this.ParentForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        private void CmdPreviewAlarm_Click(object sender, EventArgs e)
        {
            PreviewAlarmWaveFile();
        }
        #endregion

        private void ChkAutoAck_CheckedChanged(object sender, EventArgs e)
        {
            bool isAutoAck = this.chkAutoAck.Checked;
            this.lblAfter.Enabled = isAutoAck;
            this.udAutoAck.Enabled = isAutoAck;
            this.lblSeconds.Enabled = isAutoAck;
            if (IsLoading)
                return;
            _alarmsSettings.IsAutoAckAlarms.Value = isAutoAck;
            OnChanging(new EventArgs());
        }

        private void UdAutoAck_ValueChanged(object sender, EventArgs e)
        {
            _alarmsSettings.AutoAckAlarmsDwellInterval.Value = (int)this.udAutoAck.Value;
            OnChanging(new EventArgs());
        }

        private void ChkAutoLive_CheckedChanged(object sender, EventArgs e)
        {
            if (IsLoading)
                return;
            _alarmsSettings.IsAutoDisplayAlarmsInLive.Value = this.chkAutoLive.Checked;
            OnChanging(new EventArgs());
        }

        private void UdMaxAlarmSearchCount_ValueChanged(object sender, EventArgs e)
        {
            _alarmsSettings.MaxSearchAlarmsCount.Value = (int)this.udMaxAlarmSearchCount.Value;
            OnChanging(new EventArgs());
        }

        private void PreviewAlarmWaveFile()
        {
            if (_wavePlayer == null)
            {
                bool playing = false;
                if (System.IO.File.Exists(txtWaveFile.Text))
                {
                    _wavePlayer = new System.Media.SoundPlayer(txtWaveFile.Text);
                    try
                    {
                        _wavePlayer.PlayLooping();
                        playing = true;
                    }
                    catch
                    {
                    }
                }

                if (playing)
                {
                    cmdPreviewAlarm.Text = Languages.GetLanString("IDS_STOP");
                }
                else
                {
                    VigilMessageBox.Show(Languages.GetLanString("IDS_SELECTED_FILE_INVALID_WAV"), this.ParentForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    txtWaveFile.Text = "";
                    cmdPreviewAlarm.Enabled = false;
                }
            }
            else
                StopPreview();
        }

        private bool TestAlarmWaveFile(string fileLocation)
        {
            bool isValid = false;
            try
            {
                System.Media.SoundPlayer player = new System.Media.SoundPlayer(fileLocation);
                player.Play();
                player.Stop();
                isValid = true;
            }
            catch{}
            return isValid;
        }

        public void StopPreview()
        {
            if (this._wavePlayer != null)
            {
                cmdPreviewAlarm.Text = Languages.GetLanString("IDS_PREVIEW");
                _wavePlayer.Stop();
                _wavePlayer = null;
            }
        }

        private void Ud_KeyDown(object sender, KeyEventArgs e)
        {
            OnChanging(new EventArgs());
            (this.ParentForm as frmClientSettings).cmdOK.Enabled = true;
        }
        
        private void UdAutoAck_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (udAutoAck.Value > 600 || udAutoAck.Value < 0)
            {
                VigilMessageBox.Show(Languages.GetLanString("IDS_VIGILCLIENT_AUTOACKINVALID"), Program.OEMTitleWithCompayName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                udAutoAck.Value = Math.Max(0, Math.Min(600, udAutoAck.Value));
            }
        }

        private void TxtWaveFile_TextChanged(object sender, EventArgs e)
        {
            StopPreview();
            this.cmdPreviewAlarm.Enabled = !string.IsNullOrEmpty(this.txtWaveFile.Text);
        }

        private void AlarmsCategoryUI_VisibleChanged(object sender, EventArgs e)
        {
            StopPreview();
        }

        public override bool Verify(bool bShowMessage)
        {
            if (chkBeepAndFlashOnAlarm.Checked && !optSystemBeep.Checked && !TestAlarmWaveFile(txtWaveFile.Text))
            {
                if (bShowMessage)
                {
                    VigilMessageBox.Show(Languages.GetLanString("IDS_SELECTED_FILE_INVALID_WAV"), this.ParentForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                return false;
            }
            return base.Verify(bShowMessage);
        }

        private void ChkShowSitemap_CheckedChanged(object sender, EventArgs e)
        {
            if (!IsLoading)
            {
                _alarmsSettings.ShowSitemapOnAlarm.Value = this.chkShowSitemap.Checked;
                OnChanging(new EventArgs());
            }
        }

        private void ChkCycleSitemaps_CheckedChanged(object sender, EventArgs e)
        {
            if (!IsLoading)
            {
                _alarmsSettings.CycleAlarmedSitemaps.Value = this.chkCycleSitemaps.Checked;
                OnChanging(new EventArgs());
            }

            this.flowLayoutSitemap.Enabled = chkCycleSitemaps.Checked;
        }

        private void UdSitemapDwell_ValueChanged(object sender, EventArgs e)
        {
            if (!IsLoading)
            {
                _alarmsSettings.AlarmedSitemapDwellSeconds.Value = (int)this.udSitemapDwell.Value;
                OnChanging(new EventArgs());
            }
        }

        private void CmbMinPriority_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!IsLoading)
            {
                _alarmsSettings.ProcessInboundAlarmsMinPriority.Value = int.Parse(this.cmbMinPriority.Text);
                OnChanging(new EventArgs());
            }
        }

        private void CmbMinPriorityAudio_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!IsLoading)
            {
                _alarmsSettings.AudioNotifyInboundAlarmsMinPriority.Value = int.Parse(this.cmbMinPriorityAudio.Text);
                OnChanging(new EventArgs());
            }
        }

        private void ChkAutoDownloadThumbnails_CheckedChanged(object sender, EventArgs e)
        {
            if (!IsLoading)
            {
                _alarmsSettings.AutoDownloadThumbnails.Value = this.chkAutoDownloadThumbnails.Checked;
                OnChanging(new EventArgs());
            }
        }

        private void ChkServerErrorAlerts_CheckedChanged(object sender, EventArgs e)
        {
            if (!IsLoading)
            {
                _alarmsSettings.ServerErrorAlertsEnabled.Value = this.chkServerErrorAlerts.Checked;
                OnChanging(new EventArgs());
            }
        }    
    }  
}
