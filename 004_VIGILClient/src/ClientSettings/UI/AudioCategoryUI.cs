/*
 * Shows the live audio pre-buffer length, in milliseconds, in a numeric up-down and writes edits
 * back to the shared AudioSettings instance. The constructor builds the controls and then copies
 * the stored value into the control. It does this while IsLoading is true, so the ValueChanged
 * handler neither writes back nor raises OnChanging during loading.
 */
using Vigil.Patterns.Setting;
using Vigil.Localization;

namespace VIGILClient.ClientSettings.UI
{
    internal class AudioCategoryUI : SettingGroupUIBase
    {
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;

        private readonly bool IsLoading;

        private readonly AudioSettings _mySettings = SettingsManager.GetSettingInstance<AudioSettings>();
        public System.Windows.Forms.GroupBox fraAudio;
        public System.Windows.Forms.Button cmdAudioDefault;
        public Vigil.Gui.Ctrl.VigilNumericUpDown udLiveBuffer;
        public System.Windows.Forms.Label lblMS;
        public System.Windows.Forms.Label lblLiveBuffer;


        public AudioCategoryUI()
            : base((SettingGroupBase)SettingsManager.GetSettingInstance<AudioSettings>())
        {
            IsLoading = true;

            InitializeComponent();

            fraAudio.Dock = System.Windows.Forms.DockStyle.Fill;

            IntializeSettingsToUI();

            IsLoading = false;
        }

        private void IntializeSettingsToUI()
        {
            // NumericUpDown throws if the value falls outside the designer range of 50 to 1000.
            udLiveBuffer.Value = (int)_mySettings.LivePreBufferInMilliSec;
        }

        protected override void LoadResourceStrings()
        {
            base.LoadResourceStrings();

            fraAudio.Text = Languages.GetLanString("IDS_LIVE_AUDIO_SETTINGS", false);
            lblLiveBuffer.Text = Languages.GetLanString("IDS_PREFRAMEBUFFER", false);
            cmdAudioDefault.Text = Languages.GetLanString("IDS_DEFAULT", false);
        }

        private void CmdAudioDefault_Click(object sender, System.EventArgs e)
        {
            // This assignment goes through UdLiveBuffer_ValueChanged, which stores the default in
            // the setting. If the value is already the default, no event fires.
            udLiveBuffer.Value = _mySettings.LivePreBufferInMilliSec.DefaultValue;
        }

        private void UdLiveBuffer_ValueChanged(object sender, System.EventArgs e)
        {
            if (IsLoading)
                return;

            _mySettings.LivePreBufferInMilliSec.Value = (int)udLiveBuffer.Value;

            OnChanging(new System.EventArgs());
        }

        private void UdLiveBuffer_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // This runs on every key press, before the typed text is committed, and it enables the
            // owning dialog's OK button.
            OnChanging(new System.EventArgs());

            if (ParentForm is frmClientSettings frmOwner)
            {
                frmOwner.cmdOK.Enabled = true;
            }
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            fraAudio = new System.Windows.Forms.GroupBox();
            flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            lblLiveBuffer = new System.Windows.Forms.Label();
            udLiveBuffer = new Vigil.Gui.Ctrl.VigilNumericUpDown();
            lblMS = new System.Windows.Forms.Label();
            cmdAudioDefault = new System.Windows.Forms.Button();
            fraAudio.SuspendLayout();
            flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)udLiveBuffer).BeginInit();
            SuspendLayout();
            // 
            // fraAudio
            // 
            fraAudio.AutoSize = true;
            fraAudio.Controls.Add(flowLayoutPanel1);
            fraAudio.Dock = System.Windows.Forms.DockStyle.Fill;
            fraAudio.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            fraAudio.Location = new System.Drawing.Point(0, 0);
            fraAudio.Name = "fraAudio";
            fraAudio.Size = new System.Drawing.Size(269, 48);
            fraAudio.TabIndex = 8;
            fraAudio.TabStop = false;
            fraAudio.Text = "_Audio";
            // 
            // flowLayoutPanel1
            // 
            flowLayoutPanel1.AutoSize = true;
            flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            flowLayoutPanel1.Controls.Add(lblLiveBuffer);
            flowLayoutPanel1.Controls.Add(udLiveBuffer);
            flowLayoutPanel1.Controls.Add(lblMS);
            flowLayoutPanel1.Controls.Add(cmdAudioDefault);
            flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            flowLayoutPanel1.Location = new System.Drawing.Point(3, 17);
            flowLayoutPanel1.Name = "flowLayoutPanel1";
            flowLayoutPanel1.Size = new System.Drawing.Size(263, 28);
            flowLayoutPanel1.TabIndex = 55;
            flowLayoutPanel1.WrapContents = false;
            // 
            // lblLiveBuffer
            // 
            lblLiveBuffer.Anchor = System.Windows.Forms.AnchorStyles.Left;
            lblLiveBuffer.AutoSize = true;
            lblLiveBuffer.BackColor = System.Drawing.SystemColors.Control;
            lblLiveBuffer.Cursor = System.Windows.Forms.Cursors.Default;
            lblLiveBuffer.FlatStyle = System.Windows.Forms.FlatStyle.System;
            lblLiveBuffer.ForeColor = System.Drawing.SystemColors.ControlText;
            lblLiveBuffer.Location = new System.Drawing.Point(3, 7);
            lblLiveBuffer.Name = "lblLiveBuffer";
            lblLiveBuffer.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lblLiveBuffer.Size = new System.Drawing.Size(82, 13);
            lblLiveBuffer.TabIndex = 50;
            lblLiveBuffer.Text = "_Buffer Length ";
            // 
            // udLiveBuffer
            // 
            udLiveBuffer.Anchor = System.Windows.Forms.AnchorStyles.Left;
            udLiveBuffer.BackColor = System.Drawing.SystemColors.Window;
            udLiveBuffer.Cursor = System.Windows.Forms.Cursors.Default;
            udLiveBuffer.ForeColor = System.Drawing.SystemColors.WindowText;
            udLiveBuffer.Increment = new decimal(new int[] { 50, 0, 0, 0 });
            udLiveBuffer.Location = new System.Drawing.Point(88, 3);
            udLiveBuffer.Margin = new System.Windows.Forms.Padding(0);
            udLiveBuffer.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            udLiveBuffer.Minimum = new decimal(new int[] { 50, 0, 0, 0 });
            udLiveBuffer.Name = "udLiveBuffer";
            udLiveBuffer.RightToLeft = System.Windows.Forms.RightToLeft.No;
            udLiveBuffer.Size = new System.Drawing.Size(54, 21);
            udLiveBuffer.TabIndex = 51;
            udLiveBuffer.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            udLiveBuffer.Value = new decimal(new int[] { 100, 0, 0, 0 });
            udLiveBuffer.ValueChanged += UdLiveBuffer_ValueChanged;
            udLiveBuffer.Enter += UdLiveBuffer_Enter;
            udLiveBuffer.KeyDown += UdLiveBuffer_KeyDown;
            // 
            // lblMS
            // 
            lblMS.Anchor = System.Windows.Forms.AnchorStyles.Left;
            lblMS.AutoSize = true;
            lblMS.BackColor = System.Drawing.SystemColors.Control;
            lblMS.Cursor = System.Windows.Forms.Cursors.Default;
            lblMS.FlatStyle = System.Windows.Forms.FlatStyle.System;
            lblMS.ForeColor = System.Drawing.SystemColors.ControlText;
            lblMS.Location = new System.Drawing.Point(145, 7);
            lblMS.Name = "lblMS";
            lblMS.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lblMS.Size = new System.Drawing.Size(20, 13);
            lblMS.TabIndex = 53;
            lblMS.Text = "ms";
            // 
            // cmdAudioDefault
            // 
            cmdAudioDefault.Anchor = System.Windows.Forms.AnchorStyles.Left;
            cmdAudioDefault.AutoSize = true;
            cmdAudioDefault.BackColor = System.Drawing.SystemColors.Control;
            cmdAudioDefault.Cursor = System.Windows.Forms.Cursors.Default;
            cmdAudioDefault.FlatStyle = System.Windows.Forms.FlatStyle.System;
            cmdAudioDefault.ForeColor = System.Drawing.SystemColors.ControlText;
            cmdAudioDefault.Location = new System.Drawing.Point(171, 3);
            cmdAudioDefault.Name = "cmdAudioDefault";
            cmdAudioDefault.RightToLeft = System.Windows.Forms.RightToLeft.No;
            cmdAudioDefault.Size = new System.Drawing.Size(89, 22);
            cmdAudioDefault.TabIndex = 54;
            cmdAudioDefault.Text = "_Default";
            cmdAudioDefault.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            cmdAudioDefault.UseVisualStyleBackColor = false;
            cmdAudioDefault.Click += CmdAudioDefault_Click;
            // 
            // AudioCategoryUI
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoSize = true;
            AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            Controls.Add(fraAudio);
            Name = "AudioCategoryUI";
            Size = new System.Drawing.Size(269, 48);
            fraAudio.ResumeLayout(false);
            fraAudio.PerformLayout();
            flowLayoutPanel1.ResumeLayout(false);
            flowLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)udLiveBuffer).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        /// <summary>
        /// Selecting all the text lets typing replace the number instead of appending to it.
        /// </summary>
        private void UdLiveBuffer_Enter(object sender, System.EventArgs e)
        {
            ((Vigil.Gui.Ctrl.VigilNumericUpDown)sender).SelectAll();
        }
    }
}
