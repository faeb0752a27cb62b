/*
 * Shows one camera's audio-talk session and lets the user steer it through a CAudioTalk object.
 * The constructor starts the session and copies its volume, buffer and mute settings into the
 * controls, with m_Loading set so the change handlers don't write those values back. After that,
 * each control handler pushes the user's change to CAudioTalk and refreshes the level meters
 * through UpdateVOLStatus. A 200 ms tmrStat tick polls ErrorCode and uses UpdateUI to switch the
 * controls on or off. The same tick restarts the session on codes of 100 or more and makes the
 * Talk button blink while talking.
 */
#region

using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using System.Drawing;
using VIGILClient.VIGILCom.VigilCommon;
using Vigil.Gui;
using Vigil.Gui.Ctrl;
using Vigil.Localization;
using Vigil.Gui.Forms;

#endregion

namespace VIGILClient.VIGILCom.VigilCommon;

public class frmAudioTalk : FormVigilBase
{
    #region Class Constructor
    public frmAudioTalk(CAudioTalk oAudioTalk, int nCamera, Control ctrlTopLevelProgWnd, string sCaption, bool bWithAudioTalkOn = false)
    {
        InitializeComponent();
        SetCaption();
        // Stays true until every control has been loaded from m_AudioTalk, so the slider, buffer
        // and ValueChanged handlers below skip writing back.
        m_Loading = true;
        m_AudioTalk = oAudioTalk;
        m_nCamera = nCamera;
        TopLevelProgramWndHandle = ctrlTopLevelProgWnd.Handle.ToInt32();
        m_sCaption = sCaption;
        m_retryStartTimes = 0;

        m_AudioTalk.StartAudioTalk(m_nCamera, TopLevelProgramWndHandle);
        // Clamps the stored volume into the slider range; for example, a MicVolume of 20 with the
        // designer Maximum of 16 becomes 16.
        sldMic.Value = Math.Min(sldMic.Maximum, Math.Max(sldMic.Minimum, m_AudioTalk.MicVolume));
        sldSpeaker.Value = Math.Min(sldSpeaker.Maximum, Math.Max(sldSpeaker.Minimum, m_AudioTalk.SpeakerVolume));
        chkMuteOnTalk.Checked = m_AudioTalk.IsMuteOnTalk;
        udBuffer.Value = m_AudioTalk.BufferInMillis;
        volInput.IsActive = m_AudioTalk.IsTalk;
        tmrStat.Enabled = true;
        IsWithAudioTalkOn = bWithAudioTalkOn;
        m_Loading = false;
        InitializeVigilForm(false, 120);
    }

    /// <summary>
    /// Clearing m_AudioTalk makes the null checks in every handler and in TmrStat_Tick skip work
    /// once the form is gone.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing)
            components?.Dispose();
        m_AudioTalk = null;
        base.Dispose(disposing);
    }
    #endregion
    public int CameraNo { get { return m_nCamera; } }
    private CAudioTalk m_AudioTalk { get; set; }
    private readonly int m_nCamera;
    private readonly int TopLevelProgramWndHandle;
    private readonly string m_sCaption = string.Empty;
    /// <summary>
    /// Holds the message that was last shown in a box; while it is non-empty, repeated ticks with
    /// the same error show no new box, and code 0 or CmdStart_Click clears it.
    /// </summary>
    private string m_sLastError = string.Empty;
    /// <summary>
    /// Tracks the talk state on the form side, so CmdTalk_Click toggles from it and the timer only
    /// blinks while it is true.
    /// </summary>
    private bool m_bStartBlink;
    private int m_nCount;

    private bool m_Loading { get; set; }
    private bool IsWithAudioTalkOn { get; set; }
    /// <summary>
    /// Set only in the constructor here, so each form instance makes at most three automatic
    /// restarts, even after CmdStart_Click.
    /// </summary>
    private int m_retryStartTimes;
    private void SetCaption(string sOption = "")
    {
        Text = $"{Languages.GetLanString("IDS_AUDIO_TALK")} - [{m_sCaption}]{sOption}";
    }
    private void ChkMuteOnTalk_Click(Object eventSender, EventArgs eventArgs)
    {
        if (m_AudioTalk != null)
        {
            m_AudioTalk.IsMuteOnTalk = chkMuteOnTalk.Checked;
            UpdateVOLStatus();
        }
    }

    private void ChkMute_CheckedChanged(object sender, EventArgs e)
    {
        if (m_AudioTalk != null)
        {
            m_AudioTalk.IsMute = chkMute.Checked;
            UpdateVOLStatus();
        }
    }

    private void CmdTalk_Click(Object eventSender, EventArgs eventArgs)
    {
        if (m_AudioTalk != null)
        {
            // A second click ends talking and restores the normal colour; the first click starts
            // talking and begins the blink.
            if (m_bStartBlink)
            {
                cmdTalk.BackColor = BackColor;
                m_AudioTalk.IsTalk = false;
                m_bStartBlink = false;
            }
            else
            {
                m_bStartBlink = true;
                cmdTalk.BackColor = Color.DarkCyan;
                m_AudioTalk.IsTalk = true;
            }
            UpdateVOLStatus();
        }
    }

    private void FrmAudioTalk_Load(Object eventSender, EventArgs eventArgs)
    {
        if (IsWithAudioTalkOn)
        {
            cmdTalk.PerformClick();
        }
    }

    public void TalkOnOff()
    {
        cmdTalk.PerformClick();
    }

    /// <summary>
    /// The output meter goes inactive when muted, or when mute-on-talk is on while talking; in
    /// every other case it stays active.
    /// </summary>
    private void UpdateVOLStatus()
    {
        volInput.IsActive = m_AudioTalk.IsTalk;
        if (m_AudioTalk.IsMute)
        {
            volOutput.IsActive = false;
            return;
        }
        if (m_AudioTalk.IsMuteOnTalk && m_AudioTalk.IsTalk)
        {
            volOutput.IsActive = false;
            return;
        }
        volOutput.IsActive = true;
    }

    /// <summary>
    /// Selecting the whole text on focus lets typed digits replace the value instead of adding to
    /// it.
    /// </summary>
    private void UdBuffer_Enter(object sender, EventArgs e)
    {
        ((VigilNumericUpDown)sender).SelectAll();
    }

    private void UdBuffer_ValueChanged(object sender, EventArgs e)
    {
        if (!m_Loading && m_AudioTalk != null)
        {
            m_AudioTalk.BufferInMillis = (int)udBuffer.Value;
        }
    }

    private void SldMic_Change(Object eventSender, EventArgs eventArgs)
    {
        if (!m_Loading && m_AudioTalk != null)
        {
            m_AudioTalk.MicVolume = sldMic.Value;
        }
    }

    private void SldSpeaker_Change(Object eventSender, EventArgs eventArgs)
    {
        if (!m_Loading && m_AudioTalk != null)
        {
            m_AudioTalk.SpeakerVolume = sldSpeaker.Value;
        }
    }
    private void TmrStat_Tick(Object eventSender, EventArgs eventArgs)
    {
        if (m_AudioTalk != null)
        {
            // Codes 0 and 2 both keep the controls enabled and refresh the meters; code 2 also
            // locks Talk and shows ErrorDescription once.
            switch (m_AudioTalk.ErrorCode)
            {
                case 0:
                case 2:
                    //normal connect
                    if (m_AudioTalk.ErrorCode == 2)
                    {
                        UpdateUI(true);
                        volInput.Value = m_AudioTalk.StatInput;
                        volOutput.Value = m_AudioTalk.StatOutput;
                        cmdTalk.Enabled = false;

                        if (string.IsNullOrEmpty(m_sLastError))
                        {
                            m_sLastError = m_AudioTalk.ErrorDescription;
                            VigilMessageBox.Show(
                                m_sLastError,
                                Languages.GetLanString("IDS_AT_ERR"),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);
                        }
                    }
                    else
                    {
                        m_sLastError = string.Empty;
                        //Update stat
                        UpdateUI(true);
                        volInput.Value = m_AudioTalk.StatInput;
                        volOutput.Value = m_AudioTalk.StatOutput;
                    }
                    break;
                default:
                    {
                        // Codes of 100 or more are retried by restarting the session. The 500 ms
                        // sleep pauses the UI thread, and the early return skips both the message
                        // and the blink on this tick.
                        if (m_AudioTalk.ErrorCode >= 100 && m_retryStartTimes < 3)
                        {
                            m_AudioTalk.StartAudioTalk(m_nCamera, TopLevelProgramWndHandle);
                            m_retryStartTimes++;
                            Thread.Sleep(500);
                            return;
                        }

                        //Stop update stat
                        UpdateUI(false);
                        // After the retries run out, a code of 100 or more leaves the form open
                        // with Start disabled. Any other non-zero code stops the timer, shows an
                        // error box and stops the audio-talk service.
                        if (m_AudioTalk.ErrorCode >= 100)
                        {
                            sb.Items["Info"].Text = m_AudioTalk.ErrorDescription;
                            if (string.IsNullOrEmpty(m_sLastError))
                            {
                                m_sLastError = m_AudioTalk.ErrorDescription;
                                VigilMessageBox.Show(
                                    m_sLastError,
                                    Languages.GetLanString("IDS_AT_ERR"),
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning);
                            }
                            cmdStart.Enabled = false;
                        }
                        else
                        {
                            tmrStat.Enabled = false;
                            VigilMessageBox.Show(this,
                                m_AudioTalk.ErrorDescription,
                                Languages.GetLanString("IDS_AT_ERR"),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error,
                                MessageBoxDefaultButton.Button1);
                            LocalServices.AudioTalkService.StopAudiotalk(false);
                        }

                        break;
                    }
            }
            // The counter flips the colour every third tick, which with the 200 ms interval is
            // about every 600 ms.
            if (m_bStartBlink)
            {
                m_nCount++;
                if (m_nCount == 3)
                {
                    m_nCount = 0;
                    if (cmdTalk.BackColor.Equals(Color.DarkCyan))
                        cmdTalk.BackColor = BackColor;
                    else
                        cmdTalk.BackColor = Color.DarkCyan;
                }
            }
        }
    }

    /// <summary>
    /// Sets Text to the bare title, so any run after SetCaption drops the bracketed caption until
    /// SetCaption is called again.
    /// </summary>
    protected override void LoadResourceStrings()
    {
        //Load Language
        Text = Languages.GetLanString("IDS_AUDIO_TALK");
        cmdTalk.Text = Languages.GetLanString("IDS_CHAT_TALK");
        chkMute.Text = Languages.GetLanString("IDS_MUTE");
        chkMuteOnTalk.Text = Languages.GetLanString("IDS_MUTE_WHEN_TALK");
        ToolTipMain.SetToolTip(sldMic, Languages.GetLanString("IDS_MICROPHONE_VOLUME"));
        ToolTipMain.SetToolTip(sldSpeaker, Languages.GetLanString("IDS_SPEAKER_VOLUME"));
        lblBuffer.Text = Languages.GetLanString("IDS_PREFRAMEBUFFER");
        sb.Items["Info"].Text = Languages.GetLanString("IDS_AUDIO_TALK");
        cmdStart.Text = Languages.GetLanString("IDS_START_AUDIO_TALK");
        cmdStop.Text = Languages.GetLanString("IDS_STOP_AUDIO_TALK");
    }

    /// <summary>
    /// A value of -1 means no state has been applied yet, 1 means enabled and 0 means disabled.
    /// This makes the first UpdateUI call always run and makes repeated ticks with the same state
    /// cheap.
    /// </summary>
    private int _lastestStatus = -1;
    /// <summary>
    /// Start and Stop swap visibility, so only one of the two shows at a time. Disabling also
    /// zeroes the meters and turns talking and blinking off, so no stale talk state is left.
    /// </summary>
    private void UpdateUI(bool bEnabled)
    {
        if (_lastestStatus == (bEnabled ? 1 : 0))
        {
            return;
        }
        cmdTalk.Enabled = bEnabled;
        chkMute.Enabled = bEnabled;
        chkMuteOnTalk.Enabled = bEnabled;
        sldMic.Enabled = bEnabled;
        sldSpeaker.Enabled = bEnabled;
        lblBuffer.Enabled = bEnabled;
        udBuffer.Enabled = bEnabled;
        lblMS.Enabled = bEnabled;
        udBuffer.Enabled = bEnabled;
        volInput.IsActive = m_AudioTalk.IsTalk;
        cmdStart.Visible = !bEnabled;
        cmdStart.Enabled = !bEnabled;
        cmdStop.Visible = bEnabled;
        cmdStop.Enabled = bEnabled;
        if (!bEnabled)
        {
            volInput.Value = 0;
            volOutput.Value = 0;
            cmdTalk.BackColor = BackColor;
            m_AudioTalk.IsTalk = false;
            m_bStartBlink = false;
        }
        _lastestStatus = bEnabled ? 1 : 0;
    }

    /// <summary>
    /// Pulls mute and talk state from m_AudioTalk back into the controls, painting Mute red and
    /// Talk dark cyan when each is on, for changes made outside this form.
    /// </summary>
    public void UpdateContextUI()
    {
        if (m_AudioTalk != null)
        {
            chkMute.Checked = m_AudioTalk.IsMute;
            chkMute.BackColor = m_AudioTalk.IsMute ? Color.Red : BackColor;
            cmdTalk.BackColor = m_AudioTalk.IsTalk ? Color.DarkCyan : BackColor;
            UpdateVOLStatus();
        }
    }

    private void SldSpeaker_MouseMove(object sender, MouseEventArgs e)
    {
        if (e.Button == MouseButtons.Left)
        {
            // Shows the slider value as a tooltip only while the left button drags, placed 5 px
            // left of the cursor and 57 px above the slider top.
            toolTipForSlider.Show(sldSpeaker.Value.ToString(), sldSpeaker, e.X - 5, ((TrackBar)sender).Top - 57);
        }
    }

    private void SldMic_MouseMove(object sender, MouseEventArgs e)
    {
        if (e.Button == MouseButtons.Left)
        {
            toolTipForSlider.Show(sldMic.Value.ToString(), sldMic, e.X - 5, ((TrackBar)sender).Top - 57);
        }
    }

    /// <summary>
    /// Both sliders' MouseUp events are wired here, so releasing either one hides the value
    /// tooltip.
    /// </summary>
    private void SldSpeaker_MouseUp(object sender, MouseEventArgs e)
    {
        toolTipForSlider.RemoveAll();
    }
    /// <summary>
    /// Clearing m_sLastError lets the next error show its box again. Start stays disabled until
    /// UpdateUI runs for a new state.
    /// </summary>
    private void CmdStart_Click(object sender, EventArgs e)
    {
        if (m_AudioTalk != null)
        {
            sb.Items["Info"].Text = Languages.GetLanString("IDS_AUDIO_TALK");
            SetCaption();
            m_AudioTalk.StartAudioTalk(m_nCamera, TopLevelProgramWndHandle);
            m_sLastError = string.Empty;
            cmdStart.Enabled = false;
        }
    }
    /// <summary>
    /// Unlike the other handlers, this one has no null check on m_AudioTalk. Start stays disabled
    /// here, and the timer's next ErrorCode decides how the controls change.
    /// </summary>
    private void CmdStop_Click(object sender, EventArgs e)
    {
        m_AudioTalk.StopAudioTalk();
        cmdStart.Enabled = false;
    }

    #region Windows Form Designer generated code
    /// <summary>
    /// Layout puts the speaker group in column 0 and the mic group in column 1. The Start and Stop
    /// row and the status strip span both columns. Both sliders run from 0 to 16, the buffer from 0
    /// to 1000 starting at 500, and Start begins hidden.
    /// </summary>
    private void InitializeComponent()
    {
        components = new Container();
        ComponentResourceManager resources = new ComponentResourceManager(typeof(frmAudioTalk));
        ToolTipMain = new ToolTip(components);
        sldMic = new VigilTrackBar();
        sldSpeaker = new VigilTrackBar();
        tmrStat = new System.Windows.Forms.Timer(components);
        toolTipForSlider = new ToolTip(components);
        tableLayoutPanel1 = new TableLayoutPanel();
        fraMic = new GroupBox();
        tableLayoutPanel6 = new TableLayoutPanel();
        tableLayoutPanel8 = new TableLayoutPanel();
        cmdTalk = new Button();
        volInput = new VigilVolumeBar();
        tableLayoutPanel7 = new TableLayoutPanel();
        imgMic = new PictureBox();
        chkMuteOnTalk = new CheckBox();
        fraSpeaker = new GroupBox();
        tableLayoutPanel2 = new TableLayoutPanel();
        tableLayoutPanel5 = new TableLayoutPanel();
        chkMute = new CheckBox();
        volOutput = new VigilVolumeBar();
        tableLayoutPanel4 = new TableLayoutPanel();
        imgSpeaker = new PictureBox();
        tableLayoutPanel3 = new TableLayoutPanel();
        lblBuffer = new Label();
        udBuffer = new VigilNumericUpDown();
        lblMS = new Label();
        sb = new StatusStrip();
        Info = new ToolStripStatusLabel();
        tableLayoutPanel9 = new TableLayoutPanel();
        cmdStart = new Button();
        cmdStop = new Button();
        ((ISupportInitialize)sldMic).BeginInit();
        ((ISupportInitialize)sldSpeaker).BeginInit();
        tableLayoutPanel1.SuspendLayout();
        fraMic.SuspendLayout();
        tableLayoutPanel6.SuspendLayout();
        tableLayoutPanel8.SuspendLayout();
        tableLayoutPanel7.SuspendLayout();
        ((ISupportInitialize)imgMic).BeginInit();
        fraSpeaker.SuspendLayout();
        tableLayoutPanel2.SuspendLayout();
        tableLayoutPanel5.SuspendLayout();
        tableLayoutPanel4.SuspendLayout();
        ((ISupportInitialize)imgSpeaker).BeginInit();
        tableLayoutPanel3.SuspendLayout();
        ((ISupportInitialize)udBuffer).BeginInit();
        sb.SuspendLayout();
        tableLayoutPanel9.SuspendLayout();
        SuspendLayout();
        // 
        // ToolTipMain
        // 
        ToolTipMain.AutoPopDelay = 5000;
        ToolTipMain.InitialDelay = 300;
        ToolTipMain.ReshowDelay = 100;
        // 
        // sldMic
        // 
        sldMic.Anchor = AnchorStyles.None;
        sldMic.AutoSize = false;
        sldMic.Location = new Point(38, 4);
        sldMic.Margin = new Padding(0);
        sldMic.Maximum = 16;
        sldMic.MinimumSize = new Size(130, 30);
        sldMic.Name = "sldMic";
        sldMic.Size = new Size(130, 30);
        sldMic.TabIndex = 3;
        sldMic.TickFrequency = 2;
        ToolTipMain.SetToolTip(sldMic, "Volume");
        sldMic.ValueChanged += new EventHandler(SldMic_Change);
        sldMic.MouseMove += new MouseEventHandler(SldMic_MouseMove);
        sldMic.MouseUp += new MouseEventHandler(SldSpeaker_MouseUp);
        // 
        // sldSpeaker
        // 
        sldSpeaker.Anchor = AnchorStyles.Left;
        sldSpeaker.AutoSize = false;
        sldSpeaker.Location = new Point(38, 4);
        sldSpeaker.Margin = new Padding(0);
        sldSpeaker.Maximum = 16;
        sldSpeaker.MinimumSize = new Size(130, 30);
        sldSpeaker.Name = "sldSpeaker";
        sldSpeaker.Size = new Size(130, 30);
        sldSpeaker.TabIndex = 2;
        sldSpeaker.TickFrequency = 2;
        ToolTipMain.SetToolTip(sldSpeaker, "Volume");
        sldSpeaker.ValueChanged += new EventHandler(SldSpeaker_Change);
        sldSpeaker.MouseMove += new MouseEventHandler(SldSpeaker_MouseMove);
        sldSpeaker.MouseUp += new MouseEventHandler(SldSpeaker_MouseUp);
        // 
        // tmrStat
        // 
        tmrStat.Interval = 200;
        tmrStat.Tick += new EventHandler(TmrStat_Tick);
        // 
        // tableLayoutPanel1
        // 
        tableLayoutPanel1.AutoSize = true;
        tableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        tableLayoutPanel1.ColumnCount = 2;
        tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
        tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
        tableLayoutPanel1.Controls.Add(fraMic, 1, 0);
        tableLayoutPanel1.Controls.Add(fraSpeaker, 0, 0);
        tableLayoutPanel1.Controls.Add(sb, 0, 2);
        tableLayoutPanel1.Controls.Add(tableLayoutPanel9, 0, 1);
        tableLayoutPanel1.Dock = DockStyle.Top;
        tableLayoutPanel1.Location = new Point(0, 0);
        tableLayoutPanel1.Name = "tableLayoutPanel1";
        tableLayoutPanel1.RowCount = 3;
        tableLayoutPanel1.RowStyles.Add(new RowStyle());
        tableLayoutPanel1.RowStyles.Add(new RowStyle());
        tableLayoutPanel1.RowStyles.Add(new RowStyle());
        tableLayoutPanel1.Size = new Size(454, 201);
        tableLayoutPanel1.TabIndex = 15;
        // 
        // fraMic
        // 
        fraMic.AutoSize = true;
        fraMic.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        fraMic.Controls.Add(tableLayoutPanel6);
        fraMic.Dock = DockStyle.Fill;
        fraMic.Location = new Point(232, 5);
        fraMic.Margin = new Padding(5);
        fraMic.Name = "fraMic";
        fraMic.Size = new Size(217, 126);
        fraMic.TabIndex = 12;
        fraMic.TabStop = false;
        // 
        // tableLayoutPanel6
        // 
        tableLayoutPanel6.AutoSize = true;
        tableLayoutPanel6.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        tableLayoutPanel6.ColumnCount = 1;
        tableLayoutPanel6.ColumnStyles.Add(new ColumnStyle());
        tableLayoutPanel6.Controls.Add(tableLayoutPanel8, 0, 0);
        tableLayoutPanel6.Controls.Add(tableLayoutPanel7, 0, 1);
        tableLayoutPanel6.Controls.Add(chkMuteOnTalk, 0, 2);
        tableLayoutPanel6.Dock = DockStyle.Fill;
        tableLayoutPanel6.Location = new Point(3, 17);
        tableLayoutPanel6.Name = "tableLayoutPanel6";
        tableLayoutPanel6.RowCount = 3;
        tableLayoutPanel6.RowStyles.Add(new RowStyle());
        tableLayoutPanel6.RowStyles.Add(new RowStyle());
        tableLayoutPanel6.RowStyles.Add(new RowStyle());
        tableLayoutPanel6.Size = new Size(211, 106);
        tableLayoutPanel6.TabIndex = 15;
        // 
        // tableLayoutPanel8
        // 
        tableLayoutPanel8.Anchor = AnchorStyles.None;
        tableLayoutPanel8.AutoSize = true;
        tableLayoutPanel8.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        tableLayoutPanel8.ColumnCount = 2;
        tableLayoutPanel8.ColumnStyles.Add(new ColumnStyle());
        tableLayoutPanel8.ColumnStyles.Add(new ColumnStyle());
        tableLayoutPanel8.Controls.Add(cmdTalk, 1, 0);
        tableLayoutPanel8.Controls.Add(volInput, 0, 0);
        tableLayoutPanel8.Location = new Point(45, 3);
        tableLayoutPanel8.Name = "tableLayoutPanel8";
        tableLayoutPanel8.RowCount = 1;
        tableLayoutPanel8.RowStyles.Add(new RowStyle());
        tableLayoutPanel8.Size = new Size(120, 23);
        tableLayoutPanel8.TabIndex = 16;
        // 
        // cmdTalk
        // 
        cmdTalk.Anchor = AnchorStyles.Left;
        cmdTalk.AutoSize = true;
        cmdTalk.BackColor = SystemColors.Control;
        cmdTalk.Cursor = Cursors.Default;
        cmdTalk.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
        cmdTalk.ForeColor = SystemColors.ControlText;
        cmdTalk.Location = new Point(67, 0);
        cmdTalk.Margin = new Padding(3, 0, 0, 0);
        cmdTalk.Name = "cmdTalk";
        cmdTalk.RightToLeft = RightToLeft.No;
        cmdTalk.Size = new Size(53, 23);
        cmdTalk.TabIndex = 4;
        cmdTalk.Text = "_Talk";
        cmdTalk.UseVisualStyleBackColor = true;
        cmdTalk.Click += new EventHandler(CmdTalk_Click);
        // 
        // volInput
        // 
        volInput.Anchor = AnchorStyles.Right;
        volInput.ForeColor = Color.Silver;
        volInput.IsActive = false;
        volInput.Location = new Point(0, 1);
        volInput.Margin = new Padding(0, 0, 3, 0);
        volInput.Maximum = 200;
        volInput.Name = "volInput";
        volInput.Size = new Size(61, 21);
        volInput.Style = ProgressBarStyle.Continuous;
        volInput.TabIndex = 5;
        // 
        // tableLayoutPanel7
        // 
        tableLayoutPanel7.Anchor = AnchorStyles.None;
        tableLayoutPanel7.AutoSize = true;
        tableLayoutPanel7.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        tableLayoutPanel7.ColumnCount = 2;
        tableLayoutPanel7.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 23F));
        tableLayoutPanel7.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 77F));
        tableLayoutPanel7.Controls.Add(imgMic, 0, 0);
        tableLayoutPanel7.Controls.Add(sldMic, 1, 0);
        tableLayoutPanel7.Location = new Point(21, 32);
        tableLayoutPanel7.Name = "tableLayoutPanel7";
        tableLayoutPanel7.RowCount = 1;
        tableLayoutPanel7.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
        tableLayoutPanel7.Size = new Size(169, 38);
        tableLayoutPanel7.TabIndex = 16;
        // 
        // imgMic
        // 
        imgMic.Anchor = AnchorStyles.Right;
        imgMic.Cursor = Cursors.Default;
        imgMic.Image = (Image)resources.GetObject("imgMic.Image");
        imgMic.Location = new Point(3, 3);
        imgMic.Name = "imgMic";
        imgMic.Size = new Size(32, 32);
        imgMic.TabIndex = 11;
        imgMic.TabStop = false;
        // 
        // chkMuteOnTalk
        // 
        chkMuteOnTalk.Anchor = AnchorStyles.None;
        chkMuteOnTalk.AutoSize = true;
        chkMuteOnTalk.Location = new Point(54, 81);
        chkMuteOnTalk.Name = "chkMuteOnTalk";
        chkMuteOnTalk.Size = new Size(103, 17);
        chkMuteOnTalk.TabIndex = 10;
        chkMuteOnTalk.Text = "Mute When Talk";
        chkMuteOnTalk.Click += new EventHandler(ChkMuteOnTalk_Click);
        // 
        // fraSpeaker
        // 
        fraSpeaker.AutoSize = true;
        fraSpeaker.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        fraSpeaker.Controls.Add(tableLayoutPanel2);
        fraSpeaker.Dock = DockStyle.Fill;
        fraSpeaker.Location = new Point(5, 5);
        fraSpeaker.Margin = new Padding(5);
        fraSpeaker.Name = "fraSpeaker";
        fraSpeaker.Size = new Size(217, 126);
        fraSpeaker.TabIndex = 13;
        fraSpeaker.TabStop = false;
        // 
        // tableLayoutPanel2
        // 
        tableLayoutPanel2.AutoSize = true;
        tableLayoutPanel2.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        tableLayoutPanel2.ColumnCount = 1;
        tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
        tableLayoutPanel2.Controls.Add(tableLayoutPanel5, 0, 0);
        tableLayoutPanel2.Controls.Add(tableLayoutPanel4, 0, 1);
        tableLayoutPanel2.Controls.Add(tableLayoutPanel3, 0, 2);
        tableLayoutPanel2.Dock = DockStyle.Fill;
        tableLayoutPanel2.Location = new Point(3, 17);
        tableLayoutPanel2.Margin = new Padding(0);
        tableLayoutPanel2.Name = "tableLayoutPanel2";
        tableLayoutPanel2.RowCount = 3;
        tableLayoutPanel2.RowStyles.Add(new RowStyle());
        tableLayoutPanel2.RowStyles.Add(new RowStyle());
        tableLayoutPanel2.RowStyles.Add(new RowStyle());
        tableLayoutPanel2.Size = new Size(211, 106);
        tableLayoutPanel2.TabIndex = 15;
        // 
        // tableLayoutPanel5
        // 
        tableLayoutPanel5.Anchor = AnchorStyles.None;
        tableLayoutPanel5.AutoSize = true;
        tableLayoutPanel5.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        tableLayoutPanel5.ColumnCount = 2;
        tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle());
        tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle());
        tableLayoutPanel5.Controls.Add(chkMute, 1, 0);
        tableLayoutPanel5.Controls.Add(volOutput, 0, 0);
        tableLayoutPanel5.Location = new Point(45, 3);
        tableLayoutPanel5.Name = "tableLayoutPanel5";
        tableLayoutPanel5.RowCount = 1;
        tableLayoutPanel5.RowStyles.Add(new RowStyle());
        tableLayoutPanel5.Size = new Size(120, 23);
        tableLayoutPanel5.TabIndex = 16;
        // 
        // chkMute
        // 
        chkMute.Anchor = AnchorStyles.Left;
        chkMute.Appearance = Appearance.Button;
        chkMute.AutoSize = true;
        chkMute.BackColor = SystemColors.Control;
        chkMute.Cursor = Cursors.Default;
        chkMute.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
        chkMute.ForeColor = SystemColors.ControlText;
        chkMute.Location = new Point(67, 0);
        chkMute.Margin = new Padding(3, 0, 0, 0);
        chkMute.Name = "chkMute";
        chkMute.RightToLeft = RightToLeft.No;
        chkMute.Size = new Size(53, 23);
        chkMute.TabIndex = 0;
        chkMute.Text = "_Mute";
        chkMute.TextAlign = ContentAlignment.MiddleCenter;
        chkMute.UseVisualStyleBackColor = true;
        chkMute.CheckedChanged += new EventHandler(ChkMute_CheckedChanged);
        // 
        // volOutput
        // 
        volOutput.Anchor = AnchorStyles.Right;
        volOutput.ForeColor = Color.DarkCyan;
        volOutput.IsActive = true;
        volOutput.Location = new Point(0, 1);
        volOutput.Margin = new Padding(0, 0, 3, 0);
        volOutput.Maximum = 200;
        volOutput.Name = "volOutput";
        volOutput.Size = new Size(61, 21);
        volOutput.Style = ProgressBarStyle.Continuous;
        volOutput.TabIndex = 1;
        // 
        // tableLayoutPanel4
        // 
        tableLayoutPanel4.Anchor = AnchorStyles.None;
        tableLayoutPanel4.AutoSize = true;
        tableLayoutPanel4.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        tableLayoutPanel4.ColumnCount = 2;
        tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle());
        tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        tableLayoutPanel4.Controls.Add(imgSpeaker, 0, 0);
        tableLayoutPanel4.Controls.Add(sldSpeaker, 1, 0);
        tableLayoutPanel4.Location = new Point(21, 32);
        tableLayoutPanel4.Name = "tableLayoutPanel4";
        tableLayoutPanel4.RowCount = 1;
        tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        tableLayoutPanel4.Size = new Size(168, 38);
        tableLayoutPanel4.TabIndex = 16;
        // 
        // imgSpeaker
        // 
        imgSpeaker.Anchor = AnchorStyles.Right;
        imgSpeaker.Cursor = Cursors.Default;
        imgSpeaker.Image = (Image)resources.GetObject("imgSpeaker.Image");
        imgSpeaker.Location = new Point(3, 3);
        imgSpeaker.Name = "imgSpeaker";
        imgSpeaker.Size = new Size(32, 32);
        imgSpeaker.TabIndex = 10;
        imgSpeaker.TabStop = false;
        // 
        // tableLayoutPanel3
        // 
        tableLayoutPanel3.Anchor = AnchorStyles.None;
        tableLayoutPanel3.AutoSize = true;
        tableLayoutPanel3.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        tableLayoutPanel3.ColumnCount = 3;
        tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle());
        tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle());
        tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle());
        tableLayoutPanel3.Controls.Add(lblBuffer, 0, 0);
        tableLayoutPanel3.Controls.Add(udBuffer, 1, 0);
        tableLayoutPanel3.Controls.Add(lblMS, 2, 0);
        tableLayoutPanel3.Location = new Point(35, 76);
        tableLayoutPanel3.Name = "tableLayoutPanel3";
        tableLayoutPanel3.RowCount = 1;
        tableLayoutPanel3.RowStyles.Add(new RowStyle());
        tableLayoutPanel3.Size = new Size(141, 27);
        tableLayoutPanel3.TabIndex = 16;
        // 
        // lblBuffer
        // 
        lblBuffer.Anchor = AnchorStyles.Right;
        lblBuffer.AutoSize = true;
        lblBuffer.BackColor = SystemColors.Control;
        lblBuffer.Cursor = Cursors.Default;
        lblBuffer.FlatStyle = FlatStyle.System;
        lblBuffer.ForeColor = SystemColors.ControlText;
        lblBuffer.Location = new Point(3, 7);
        lblBuffer.Name = "lblBuffer";
        lblBuffer.RightToLeft = RightToLeft.No;
        lblBuffer.Size = new Size(62, 13);
        lblBuffer.TabIndex = 9;
        lblBuffer.Text = "_Pre Buffer";
        // 
        // udBuffer
        // 
        udBuffer.Anchor = AnchorStyles.None;
        udBuffer.AutoSize = true;
        udBuffer.Location = new Point(71, 3);
        udBuffer.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
        udBuffer.Name = "udBuffer";
        udBuffer.Size = new Size(41, 21);
        udBuffer.TabIndex = 6;
        udBuffer.TextAlign = HorizontalAlignment.Center;
        udBuffer.Value = new decimal(new int[] { 500, 0, 0, 0 });
        udBuffer.ValueChanged += new EventHandler(UdBuffer_ValueChanged);
        udBuffer.Enter += new EventHandler(UdBuffer_Enter);
        // 
        // lblMS
        // 
        lblMS.Anchor = AnchorStyles.Left;
        lblMS.AutoSize = true;
        lblMS.BackColor = SystemColors.Control;
        lblMS.Cursor = Cursors.Default;
        lblMS.FlatStyle = FlatStyle.System;
        lblMS.ForeColor = SystemColors.ControlText;
        lblMS.Location = new Point(118, 7);
        lblMS.Name = "lblMS";
        lblMS.RightToLeft = RightToLeft.No;
        lblMS.Size = new Size(20, 13);
        lblMS.TabIndex = 8;
        lblMS.Text = "ms";
        // 
        // sb
        // 
        tableLayoutPanel1.SetColumnSpan(sb, 2);
        sb.Dock = DockStyle.Fill;
        sb.GripMargin = new Padding(0);
        sb.ImageScalingSize = new Size(24, 24);
        sb.Items.AddRange(new ToolStripItem[] { Info });
        sb.Location = new Point(3, 176);
        sb.Margin = new Padding(3);
        sb.Name = "sb";
        sb.ShowItemToolTips = true;
        sb.Size = new Size(448, 22);
        sb.SizingGrip = false;
        sb.Stretch = false;
        sb.TabIndex = 11;
        // 
        // Info
        // 
        Info.BorderSides = ToolStripStatusLabelBorderSides.All;
        Info.BorderStyle = Border3DStyle.SunkenOuter;
        Info.DoubleClickEnabled = true;
        Info.Margin = new Padding(0);
        Info.Name = "Info";
        Info.Size = new Size(4, 22);
        Info.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // tableLayoutPanel9
        // 
        tableLayoutPanel9.Anchor = AnchorStyles.None;
        tableLayoutPanel9.AutoSize = true;
        tableLayoutPanel9.ColumnCount = 2;
        tableLayoutPanel1.SetColumnSpan(tableLayoutPanel9, 2);
        tableLayoutPanel9.ColumnStyles.Add(new ColumnStyle());
        tableLayoutPanel9.ColumnStyles.Add(new ColumnStyle());
        tableLayoutPanel9.Controls.Add(cmdStart, 0, 0);
        tableLayoutPanel9.Controls.Add(cmdStop, 1, 0);
        tableLayoutPanel9.Location = new Point(61, 136);
        tableLayoutPanel9.Margin = new Padding(0);
        tableLayoutPanel9.Name = "tableLayoutPanel9";
        tableLayoutPanel9.RowCount = 1;
        tableLayoutPanel9.RowStyles.Add(new RowStyle());
        tableLayoutPanel9.Size = new Size(332, 37);
        tableLayoutPanel9.TabIndex = 16;
        // 
        // cmdStart
        // 
        cmdStart.Anchor = AnchorStyles.None;
        cmdStart.AutoSize = true;
        cmdStart.Location = new Point(3, 3);
        cmdStart.Name = "cmdStart";
        cmdStart.Size = new Size(160, 31);
        cmdStart.TabIndex = 14;
        cmdStart.Text = "cmdStart";
        cmdStart.UseVisualStyleBackColor = true;
        cmdStart.Visible = false;
        cmdStart.Click += new EventHandler(CmdStart_Click);
        // 
        // cmdStop
        // 
        cmdStop.Anchor = AnchorStyles.None;
        cmdStop.AutoSize = true;
        cmdStop.Location = new Point(169, 3);
        cmdStop.Name = "cmdStop";
        cmdStop.Size = new Size(160, 31);
        cmdStop.TabIndex = 15;
        cmdStop.Text = "cmdStop";
        cmdStop.UseVisualStyleBackColor = true;
        cmdStop.Click += new EventHandler(CmdStop_Click);
        // 
        // frmAudioTalk
        // 
        AutoScaleDimensions = new SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        AutoSize = true;
        BackColor = SystemColors.Control;
        ClientSize = new Size(454, 200);
        Controls.Add(tableLayoutPanel1);
        Cursor = Cursors.Default;
        Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
        FormBorderStyle = FormBorderStyle.FixedSingle;
        Icon = (Icon)resources.GetObject("$this.Icon");
        Location = new Point(3, 22);
        MaximizeBox = false;
        MinimizeBox = false;
        Name = "frmAudioTalk";
        RightToLeft = RightToLeft.No;
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterScreen;
        Text = "Audio Talk";
        Load += new EventHandler(FrmAudioTalk_Load);
        ((ISupportInitialize)sldMic).EndInit();
        ((ISupportInitialize)sldSpeaker).EndInit();
        tableLayoutPanel1.ResumeLayout(false);
        tableLayoutPanel1.PerformLayout();
        fraMic.ResumeLayout(false);
        fraMic.PerformLayout();
        tableLayoutPanel6.ResumeLayout(false);
        tableLayoutPanel6.PerformLayout();
        tableLayoutPanel8.ResumeLayout(false);
        tableLayoutPanel8.PerformLayout();
        tableLayoutPanel7.ResumeLayout(false);
        ((ISupportInitialize)imgMic).EndInit();
        fraSpeaker.ResumeLayout(false);
        fraSpeaker.PerformLayout();
        tableLayoutPanel2.ResumeLayout(false);
        tableLayoutPanel2.PerformLayout();
        tableLayoutPanel5.ResumeLayout(false);
        tableLayoutPanel5.PerformLayout();
        tableLayoutPanel4.ResumeLayout(false);
        ((ISupportInitialize)imgSpeaker).EndInit();
        tableLayoutPanel3.ResumeLayout(false);
        tableLayoutPanel3.PerformLayout();
        ((ISupportInitialize)udBuffer).EndInit();
        sb.ResumeLayout(false);
        sb.PerformLayout();
        tableLayoutPanel9.ResumeLayout(false);
        tableLayoutPanel9.PerformLayout();
        ResumeLayout(false);
        PerformLayout();
    }

    /// <summary>
    /// These controls are created in InitializeComponent, and the components container disposes the
    /// timer and tooltips in Dispose.
    /// </summary>
    private IContainer components;
    public ToolTip ToolTipMain;
    public System.Windows.Forms.Timer tmrStat;
    private ToolTip toolTipForSlider;
    private TableLayoutPanel tableLayoutPanel1;
    private Button cmdStart;
    public StatusStrip sb;
    public ToolStripStatusLabel Info;
    public GroupBox fraMic;
    private TableLayoutPanel tableLayoutPanel6;
    private TableLayoutPanel tableLayoutPanel8;
    private Button cmdTalk;
    public VigilVolumeBar volInput;
    private TableLayoutPanel tableLayoutPanel7;
    public PictureBox imgMic;
    public VigilTrackBar sldMic;
    public CheckBox chkMuteOnTalk;
    private Button cmdStop;
    public GroupBox fraSpeaker;
    private TableLayoutPanel tableLayoutPanel2;
    private TableLayoutPanel tableLayoutPanel5;
    public CheckBox chkMute;
    public VigilVolumeBar volOutput;
    private TableLayoutPanel tableLayoutPanel4;
    public PictureBox imgSpeaker;
    public VigilTrackBar sldSpeaker;
    private TableLayoutPanel tableLayoutPanel3;
    public Label lblBuffer;
    public VigilNumericUpDown udBuffer;
    public Label lblMS;
    private TableLayoutPanel tableLayoutPanel9;
    #endregion
}
