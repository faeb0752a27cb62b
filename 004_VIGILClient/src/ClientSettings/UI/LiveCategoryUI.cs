/*
 * Shows and edits the live-video settings on one page of the client settings dialog. The
 * constructor builds the controls, fills the speed and pre-buffer lists, and then copies the
 * stored values into the controls while IsLoading is set. After that, each CheckedChanged,
 * SelectedIndexChanged or ValueChanged handler writes its control's state straight into the
 * matching setting Value and calls OnChanging. The pre-buffer list is tied to the stored value by
 * two index tables, ReadPreBufferIndex and CmbPreBuffer_SelectedIndexChanged, which must keep the
 * same order as the items added to the combo box. The Default button resets only the streaming
 * group.
 */
#region Using Directives

using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Vigil.Gui;
using Vigil.Gui.Ctrl;
using Vigil.Localization;
using Vigil.Patterns.Setting;
using ATLLIVEFEEDCLIENTLib;

#endregion

namespace VIGILClient.ClientSettings.UI;

/// <summary>
/// A settings page for live-video options. The base class receives the LiveVideoSettings instance
/// from SettingsManager.
/// </summary>
internal class LiveCategoryUI : SettingGroupUIBase
{
    #region Member Variables

    public GroupBox fraLive;
    public GroupBox fraOSD;
    public CheckBox chkOSDVisibileOnStart;
    public GroupBox fraDisplayAll;
    public CheckBox chkReplaceAllCameras;
    public GroupBox fraLiveStreaming;
    public CheckBox chkShowBitrate;
    public CheckBox chkShowFrameSize;
    public CheckBox chkSubStream;
    public Button cmdLiveDefault;
    public CheckBox chkTransferMotionBlock;
    public CheckBox chkLiveStreamMode;
    public GroupBox fraPOSATMLive;
    public Label lblMaxLiveScroll;
    private VigilNumericUpDown udMaxLiveScroll;
    public CheckBox chkEmbedDetailsClipboardImagesLive;
    private FlowLayoutPanel flowLayoutPanel3;
    private FlowLayoutPanel flowLayoutPanel2;
    private FlowLayoutPanel flowLayoutPanel1;
    private TableLayoutPanel tableLayoutLive;
    private TableLayoutPanel tlpStreaming;
    private TableLayoutPanel tlbStreamingLeft;
    public CheckBox chkAutoMain;
    private Panel panel3;
    public VigilComboBox cmbPreBuffer;
    public Label lblPreBuffer;
    public VigilComboBox cmbLiveSpeed;
    public CheckBox chkAutoAdjustSpeed;
    public Label lblLiveSpeed;
    private TableLayoutPanel tlpStreamingRight;
    public Label lblMaxLiveFeeds;
    private VigilNumericUpDown udMaxLiveFeeds;
    public CheckBox chkReducedResolutionLive;

    /// <summary>
    /// The event handlers write to this object's setting Values directly, so every edit reaches the
    /// settings as soon as the control changes, not when the page closes.
    /// </summary>
    private readonly LiveVideoSettings _liveSettings = SettingsManager.GetSettingInstance<LiveVideoSettings>();
    /// <summary>
    /// While this is true, the sub-stream, reduced-resolution and auto-adjust handlers return at
    /// once. This keeps the initial population from writing those settings back or re-evaluating
    /// dependent controls.
    /// </summary>
    private bool IsLoading;

    #endregion

    #region Public Methods

    public LiveCategoryUI() :
        base(SettingsManager.GetSettingInstance<LiveVideoSettings>())
    {
        // The flag must be raised before InitializeComponent, because the designer code wires the
        // handlers that check it.
        IsLoading = true;
        InitializeComponent();
        fraLive.Dock = DockStyle.Fill;
        IntializeCmbLiveSpeed();
        DisableAutoTabOrder = true;

        // The speed list has to be filled before this call, because this call selects a speed by
        // its item data.
        IntializeSettingsToUI();
        IsLoading = false;
    }

    #endregion

    #region Private Methods

    private void IntializeCmbLiveSpeed()
    {
        // Each entry pairs localized display text with an ePlaySpeed value. The enum value, not
        // the position, is what gets looked up and stored.
        ListComboBoxItemData<string, ePlaySpeed>[] comboData =
            [
            new ($"{Languages.GetLanString(LanguageIDs.IDS_SLOW_KEYFRAME_ONLY)}", ePlaySpeed.eSlow),
            new ($"{Languages.GetLanString(LanguageIDs.IDS_SPEEDMEDIUM)} (5fps)", ePlaySpeed.eMedium),
            new ($"{Languages.GetLanString(LanguageIDs.IDS_SPEEDFAST)} (10fps)", ePlaySpeed.eFast),
            new ($"{Languages.GetLanString(LanguageIDs.IDS_SPEEDTURBO)} (20fps)" , ePlaySpeed.eTurbo),
            new ($"{Languages.GetLanString(LanguageIDs.IDS_SPEEDMAXIMUM)}", ePlaySpeed.eMaximum),]
            ;

        // The width is measured from the item texts. Concatenating the starting 0 keeps Max from
        // throwing on an empty item list. For example, a widest text of 110.4 pixels gives a width
        // of (int)110.4 + 24 = 134.
        ListComboBoxItemData<string, ePlaySpeed>.InitializeCtrlWithData(cmbLiveSpeed, comboData);
        float maxWidth = 0;
        using (var graphics = this.CreateGraphics())
        {
            maxWidth = cmbLiveSpeed.Items.Cast<object>()
                .Select(item => graphics
                .MeasureString(item.ToString(), cmbLiveSpeed.Font).Width)
                .Concat(new float[] { (float)maxWidth })
                .Max();

            cmbLiveSpeed.Width = (int)maxWidth + 24;
        }
    }

    private void IntializeSettingsToUI()
    {
        // The stored mode is cast to EnumLiveFrameMode. Only eFrameByFrame checks the box. The
        // change handler maps an unchecked box to eAssembledFrame.
        chkLiveStreamMode.Checked = (EnumLiveFrameMode)_liveSettings.LiveStreamMode == EnumLiveFrameMode.eFrameByFrame;
        chkTransferMotionBlock.Checked = _liveSettings.TransferMotionBlock;
        chkAutoAdjustSpeed.Checked = LocalServices.LiveSpeedAdjuster.AutoAdjustSpeed;
        chkSubStream.Checked = _liveSettings.UseSubStream;
        chkReducedResolutionLive.Checked = _liveSettings.ReducedResolution;
        // The box is hidden when the client is the main interface, but its checked state is still
        // loaded from the setting.
        chkReducedResolutionLive.Visible = !SettingsManager.GetSettingInstance<StartupSettings>().UseClientAsMainInterface;
        chkShowFrameSize.Checked = _liveSettings.ShowFrameSize;
        chkShowBitrate.Checked = _liveSettings.ShowBitrate;
        chkAutoMain.Checked = _liveSettings.UseMainStreamInSingleLayout;
        // Clamps the stored count into the control's range of 1–256 set by the designer, because
        // assigning an out-of-range Value to a NumericUpDown throws. A stored 0 shows as 1, and a
        // stored 300 shows as 256.
        udMaxLiveFeeds.Value = Math.Min(udMaxLiveFeeds.Maximum, Math.Max(udMaxLiveFeeds.Minimum, _liveSettings.MaxMainLiveFeeds));

        cmbLiveSpeed.SelectedIndex = ListComboBoxItemData<string, ePlaySpeed>
            .FindItemDataIndex(cmbLiveSpeed, (ePlaySpeed)_liveSettings.LiveSpeed);

        chkReplaceAllCameras.Checked = _liveSettings.ReplaceAllCameras;
        chkOSDVisibileOnStart.Checked = _liveSettings.ShowOSDOnStartup;
        chkEmbedDetailsClipboardImagesLive.Checked = _liveSettings.EmbedDetailsClipboardImagesLive;
        // Same clamp as for live feeds. This control has the default minimum of 0 and a designer
        // maximum of 99999.
        udMaxLiveScroll.Value = Math.Min(udMaxLiveScroll.Maximum, Math.Max(udMaxLiveScroll.Minimum, _liveSettings.MaxPOSLiveScroll));
        // Mirrors ChkAutoAdjustSpeed_CheckedChanged. The speed choice is disabled while automatic
        // adjustment is on. That handler returns during loading, so the state is set here.
        lblLiveSpeed.Enabled = !chkAutoAdjustSpeed.Checked;
        cmbLiveSpeed.Enabled = !chkAutoAdjustSpeed.Checked;

        //Pre buffer
        cmbPreBuffer.Items.Clear();
        // The order of these eight items is the index table used by ReadPreBufferIndex and
        // CmbPreBuffer_SelectedIndexChanged: 0 Disabled, 1 Automatic, 2–7 are the millisecond
        // values in ascending order.
        cmbPreBuffer.Items.Add(Languages.GetLanString(LanguageIDs.IDS_DISABLED));
        cmbPreBuffer.Items.Add(Languages.GetLanString(LanguageIDs.IDS_AUTOMATIC_PRE_BUFFER));
        cmbPreBuffer.Items.Add("50ms");
        cmbPreBuffer.Items.Add("100ms");
        cmbPreBuffer.Items.Add("250ms");
        cmbPreBuffer.Items.Add("500ms");
        cmbPreBuffer.Items.Add("1000ms");
        cmbPreBuffer.Items.Add("2000ms");
        float maxWidth = 0;
        using (var graphics = this.CreateGraphics())
        {
            maxWidth = cmbPreBuffer.Items.Cast<object>()
                .Select(item => graphics
                .MeasureString(item.ToString(), cmbPreBuffer.Font).Width)
                .Concat(new float[] { (float)maxWidth })
                .Max();
            cmbPreBuffer.Width = (int)maxWidth + 24;
        }

        // Adjust Left
        int maxRight = lblLiveSpeed.Left + lblLiveSpeed.Width > lblPreBuffer.Left + lblPreBuffer.Width
            ? lblLiveSpeed.Left + lblLiveSpeed.Width : lblPreBuffer.Left + lblPreBuffer.Width;
        int maxWidth2 = cmbLiveSpeed.Width > cmbPreBuffer.Width? cmbLiveSpeed.Width: cmbPreBuffer.Width;
        cmbLiveSpeed.Width = maxWidth2;
        cmbPreBuffer.Width = maxWidth2;
        cmbLiveSpeed.Left = maxRight + 6;
        cmbPreBuffer.Left = maxRight + 6;
        // The range check leaves the combo with no selection if the index table and the item list
        // ever disagree.
        int cmbIndex = this.ReadPreBufferIndex();
        if (cmbIndex >= 0 && cmbIndex < cmbPreBuffer.Items.Count)
        {
            cmbPreBuffer.SelectedIndex = cmbIndex;
        }

        // Sets the auto-main-stream box's enabled state, because the sub-stream and
        // reduced-resolution handlers skipped that step while loading.
        UpdateInfoChkAutoMain();
    }

    /// <summary>
    /// Converts the stored pre-buffer into a combo index. The automatic flag wins over the
    /// millisecond value. Any millisecond value not in the list, such as 300, shows as index 0
    /// (Disabled).
    /// </summary>
    private int ReadPreBufferIndex()
    {
        int customedLivePreBuffer = (int)_liveSettings.CustomedLivePreBuffer;
        int cmbIndex;
        if (_liveSettings.IsAutoCustomedLivePreBuffer)
        {
            cmbIndex = 1;
        }
        else if (customedLivePreBuffer == 0)
        {
            cmbIndex = 0;
        }
        else if (customedLivePreBuffer == 50)
        {
            cmbIndex = 2;
        }
        else if (customedLivePreBuffer == 100)
        {
            cmbIndex = 3;
        }
        else if (customedLivePreBuffer == 250)
        {
            cmbIndex = 4;
        }
        else if (customedLivePreBuffer == 500)
        {
            cmbIndex = 5;
        }
        else if (customedLivePreBuffer == 1000)
        {
            cmbIndex = 6;
        }
        else if (customedLivePreBuffer == 2000)
        {
            cmbIndex = 7;
        }
        else
        {
            cmbIndex = 0;
        }

        return cmbIndex;
    }

    /// <summary>
    /// Replaces the designer's placeholder texts, which start with an underscore, with localized
    /// strings. The labels next to input controls get a colon appended.
    /// </summary>
    protected override void LoadResourceStrings()
    {
        base.LoadResourceStrings();

        fraLive.Text = Languages.GetLanString(LanguageIDs.IDS_TAB_LIVE);
        chkLiveStreamMode.Text = Languages.GetLanString(LanguageIDs.IDS_FRAME_BY_FRAME);
        chkShowFrameSize.Text = Languages.GetLanString(LanguageIDs.IDS_SHOW_FRAME_SIZE);
        chkShowBitrate.Text = Languages.GetLanString(LanguageIDs.IDS_SHOW_BITRATE);
        chkAutoAdjustSpeed.Text = Languages.GetLanString(LanguageIDs.IDS_ADJUST_SPEED_AUTOMATICALLY);
        cmdLiveDefault.Text = Languages.GetLanString(LanguageIDs.IDS_DEFAULT);
        chkSubStream.Text = Languages.GetLanString(LanguageIDs.IDS_USE_SUB_STREAM_IF_AVAILABLE);
        chkReducedResolutionLive.Text = Languages.GetLanString(LanguageIDs.IDS_USE_REDUCED_RESOLUTION);
        chkAutoMain.Text = Languages.GetLanString(LanguageIDs.IDS_AUTO_SELECT_MAIN_STREAM);
        chkEmbedDetailsClipboardImagesLive.Text = Languages.GetLanString(LanguageIDs.IDS_SHOW_DETAILS_COPIED_IMAGES);
        chkTransferMotionBlock.Text = Languages.GetLanString(LanguageIDs.IDS_TRANSFER_MOTION_BLOCK);
        lblLiveSpeed.Text = Languages.GetLanString(LanguageIDs.IDS_DEFAULT_LIVE_SPEED) + ":";
        lblPreBuffer.Text = Languages.GetLanString(LanguageIDs.IDS_INITIAL_DEFAULT_PRE_BUFFER) + ":";

        fraLiveStreaming.Text = Languages.GetLanString(LanguageIDs.IDS_STREAMING);
        fraDisplayAll.Text = Languages.GetLanString(LanguageIDs.IDS_DISPLAY_ALL);
        chkReplaceAllCameras.Text = Languages.GetLanString(LanguageIDs.IDS_REPLACE_CAMERAS);
        fraOSD.Text = Languages.GetLanString(LanguageIDs.IDS_OSD);
        chkOSDVisibileOnStart.Text = Languages.GetLanString(LanguageIDs.IDS_OSD_VISIBLE_ON_START);
        fraPOSATMLive.Text = Languages.GetLanString(LanguageIDs.IDS_POS);
        lblMaxLiveScroll.Text = Languages.GetLanString(LanguageIDs.IDS_POSMAXLIVESCROLL) + ":";
        lblMaxLiveFeeds.Text = Languages.GetLanString(LanguageIDs.IDS_MAX_LIVE_STREAMS) + ":";
    }

    /// <summary>
    /// Each pair first sets the control from the setting's DefaultValue and then resets the setting
    /// itself. If a control's state actually changes, its change handler runs first and writes that
    /// same value. The feed count, POS scroll, display-all, OSD and clipboard options are left
    /// untouched.
    /// </summary>
    private void CmdLiveDefault_Click(object sender, EventArgs e)
    {
        chkLiveStreamMode.Checked = _liveSettings.LiveStreamMode.DefaultValue == EnumLiveFrameMode.eFrameByFrame;
        _liveSettings.LiveStreamMode.SetValueToDefault();

        chkTransferMotionBlock.Checked = _liveSettings.TransferMotionBlock.DefaultValue;
        _liveSettings.TransferMotionBlock.SetValueToDefault();

        chkSubStream.Checked = _liveSettings.UseSubStream.DefaultValue;
        _liveSettings.UseSubStream.SetValueToDefault();

        chkReducedResolutionLive.Checked = _liveSettings.ReducedResolution.DefaultValue;
        _liveSettings.ReducedResolution.SetValueToDefault();

        chkAutoMain.Checked = _liveSettings.UseMainStreamInSingleLayout.DefaultValue;
        _liveSettings.UseMainStreamInSingleLayout.SetValueToDefault();

        chkAutoAdjustSpeed.Checked = _liveSettings.AutoAdjustSpeed.DefaultValue;
        _liveSettings.AutoAdjustSpeed.SetValueToDefault();

        chkShowFrameSize.Checked = _liveSettings.ShowFrameSize.DefaultValue;
        _liveSettings.ShowFrameSize.SetValueToDefault();

        chkShowBitrate.Checked = _liveSettings.ShowBitrate.DefaultValue;
        _liveSettings.ShowBitrate.SetValueToDefault();

        cmbLiveSpeed.SelectedIndex = ListComboBoxItemData<string, ePlaySpeed>
            .FindItemDataIndex(cmbLiveSpeed, _liveSettings.LiveSpeed.DefaultValue);
        _liveSettings.LiveSpeed.SetValueToDefault();

        // Index 0 is Disabled, so the pre-buffer handler writes 0 with the automatic flag off. The
        // two SetValueToDefault calls that follow then overwrite both settings.
        cmbPreBuffer.SelectedIndex = 0;
        _liveSettings.CustomedLivePreBuffer.SetValueToDefault();
        _liveSettings.IsAutoCustomedLivePreBuffer.SetValueToDefault();

        // Raised once after all resets rather than once per control.
        OnChanging(new System.EventArgs());
    }

    private void ChkReplaceAllCameras_CheckedChanged(object sender, EventArgs e)
    {
        _liveSettings.ReplaceAllCameras.Value = chkReplaceAllCameras.Checked;

        OnChanging(new System.EventArgs());
    }

    private void ChkOSDVisibileOnStart_CheckedChanged(object sender, EventArgs e)
    {
        _liveSettings.ShowOSDOnStartup.Value = chkOSDVisibileOnStart.Checked;

        OnChanging(new System.EventArgs());
    }

    private void ChkAutoMain_CheckedChanged(object sender, EventArgs e)
    {
        _liveSettings.UseMainStreamInSingleLayout.Value = chkAutoMain.Checked;

        OnChanging(new System.EventArgs());
    }

    private void ChkShowFrameSize_CheckedChanged(object sender, EventArgs e)
    {
        _liveSettings.ShowFrameSize.Value = chkShowFrameSize.Checked;

        OnChanging(new System.EventArgs());
    }

    /// <summary>
    /// Both this option and reduced resolution decide whether the auto-main-stream box can be used,
    /// so both refresh it after writing.
    /// </summary>
    private void ChkSubStream_CheckedChanged(object sender, EventArgs e)
    {
        if (IsLoading)
            return;

        _liveSettings.UseSubStream.Value = chkSubStream.Checked;

        UpdateInfoChkAutoMain();

        OnChanging(new System.EventArgs());
    }

    private void ChkLiveStreamMode_CheckedChanged(object sender, EventArgs e)
    {
        _liveSettings.LiveStreamMode.Value = chkLiveStreamMode.Checked ?
            EnumLiveFrameMode.eFrameByFrame : EnumLiveFrameMode.eAssembledFrame;

        OnChanging(new System.EventArgs());
    }

    private void ChkTransferMotionBlock_CheckedChanged(object sender, EventArgs e)
    {
        _liveSettings.TransferMotionBlock.Value = chkTransferMotionBlock.Checked;

        OnChanging(new System.EventArgs());
    }

    private void ChkAutoAdjustSpeed_CheckedChanged(object sender, EventArgs e)
    {
        if (IsLoading)
        {
            return;
        }

        _liveSettings.AutoAdjustSpeed.Value = chkAutoAdjustSpeed.Checked;
        lblLiveSpeed.Enabled = !chkAutoAdjustSpeed.Checked;
        cmbLiveSpeed.Enabled = !chkAutoAdjustSpeed.Checked;

        OnChanging(new System.EventArgs());
    }

    private void ChkReducedResolutionLive_CheckedChanged(object sender, EventArgs e)
    {
        if (IsLoading)
            return;

        _liveSettings.ReducedResolution.Value = chkReducedResolutionLive.Checked;

        UpdateInfoChkAutoMain();

        OnChanging(new System.EventArgs());
    }

    private void ChkShowBitrate_CheckedChanged(object sender, EventArgs e)
    {
        _liveSettings.ShowBitrate.Value = chkShowBitrate.Checked;

        OnChanging(new System.EventArgs());
    }

    private void CmbLiveSpeed_SelectedIndexChanged(object sender, EventArgs e)
    {
        // The stored speed is the item data of the selected entry, not its index, so the list
        // order can change without breaking saved values.
        _liveSettings.LiveSpeed.Value = ListComboBoxItemData<string, ePlaySpeed>
            .GetCurrentSelectedData(cmbLiveSpeed, 0);

        OnChanging(new System.EventArgs());
    }

    private void UdMaxLiveScroll_ValueChanged(object sender, EventArgs e)
    {
        // The control shows whole numbers, so the conversion from decimal to int does not lose
        // digits.
        _liveSettings.MaxPOSLiveScroll.Value = Convert.ToInt32(udMaxLiveScroll.Value);

        OnChanging(new System.EventArgs());
    }

    /// <summary>
    /// Selecting all text on entry lets a typed number replace the old value instead of being
    /// inserted into it.
    /// </summary>
    private void UdMaxLiveScroll_Enter(object sender, EventArgs e)
    {
        ((VigilNumericUpDown)sender).SelectAll();
    }

    /// <summary>
    /// A key press raises OnChanging and enables the dialog's OK button before ValueChanged fires,
    /// which happens only when the edit is committed. The cast requires this page to be hosted
    /// inside a frmClientSettings.
    /// </summary>
    private void UdMaxLiveScroll_KeyDown(object sender, KeyEventArgs e)
    {
        OnChanging(new System.EventArgs());
        (((frmClientSettings)ParentForm).cmdOK).Enabled = true;
    }

    /// <summary>
    /// The auto-main-stream option is usable only when sub stream or reduced resolution is checked.
    /// Disabling the box keeps its checked state and its stored setting.
    /// </summary>
    private void UpdateInfoChkAutoMain()
    {
        if (!chkSubStream.Checked && !chkReducedResolutionLive.Checked)
        {
            chkAutoMain.Enabled = false;
            return;
        }

        chkAutoMain.Enabled = true;
    }

    private void ChkEmbedDetailsClipboardImagesLive_CheckedChanged(object sender, EventArgs e)
    {
        _liveSettings.EmbedDetailsClipboardImagesLive.Value = chkEmbedDetailsClipboardImagesLive.Checked;
        OnChanging(e);
    }

    private void CmbPreBuffer_SelectedIndexChanged(object sender, EventArgs e)
    {
        //设置默认自动预缓存大小
        if (cmbPreBuffer.SelectedIndex == 1)
        {
            // Automatic mode is stored as the flag plus a value of 0 ms, which ReadPreBufferIndex
            // reads back as index 1 because the flag is checked first.
            _liveSettings.IsAutoCustomedLivePreBuffer.Value = true;
            _liveSettings.CustomedLivePreBuffer.Value = 0;
        }
        else
        {
            _liveSettings.IsAutoCustomedLivePreBuffer.Value = false;

            // The indices 2–7 map to the same millisecond values that ReadPreBufferIndex maps
            // back. If nothing is selected (index −1), only the automatic flag is cleared and the
            // millisecond value keeps its old setting.
            if (cmbPreBuffer.SelectedIndex == 0)
            {
                _liveSettings.CustomedLivePreBuffer.Value = 0;
            }
            else if (cmbPreBuffer.SelectedIndex == 2)
            {
                _liveSettings.CustomedLivePreBuffer.Value = 50;
            }
            else if (cmbPreBuffer.SelectedIndex == 3)
            {
                _liveSettings.CustomedLivePreBuffer.Value = 100;
            }
            else if (cmbPreBuffer.SelectedIndex == 4)
            {
                _liveSettings.CustomedLivePreBuffer.Value = 250;
            }
            else if (cmbPreBuffer.SelectedIndex == 5)
            {
                _liveSettings.CustomedLivePreBuffer.Value = 500;
            }
            else if (cmbPreBuffer.SelectedIndex == 6)
            {
                _liveSettings.CustomedLivePreBuffer.Value = 1000;
            }
            else if (cmbPreBuffer.SelectedIndex == 7)
            {
                _liveSettings.CustomedLivePreBuffer.Value = 2000;
            }
        }
        OnChanging(e);
    }

    /// <summary>
    /// The control limits the value to 1–256, so the stored count stays within that range when
    /// edited here.
    /// </summary>
    private void UdMaxLiveFeeds_ValueChanged(object sender, EventArgs e)
    {
        _liveSettings.MaxMainLiveFeeds.Value = Convert.ToInt32(udMaxLiveFeeds.Value);

        OnChanging(new System.EventArgs());
    }

    private void UdMaxLiveFeeds_Enter(object sender, EventArgs e)
    {
        ((VigilNumericUpDown)sender).SelectAll();
    }

    /// <summary>
    /// Same as the scroll field's key handler. It depends on the parent form being a
    /// frmClientSettings.
    /// </summary>
    private void UdMaxLiveFeeds_KeyDown(object sender, KeyEventArgs e)
    {
        OnChanging(new System.EventArgs());
        (((frmClientSettings)ParentForm).cmdOK).Enabled = true;
    }

    #endregion

    #region Component Designer generated code

    /// <summary>
    /// Builds the control tree with layout suspended and wires every event handler, so renaming a
    /// handler requires changing its wiring here. The feed count range is 1–256 with a starting
    /// value of 64. The POS scroll field steps by 100 up to 99999. The constructor later overwrites
    /// both values from the settings.
    /// </summary>
    private void InitializeComponent()
    {
        this.fraLive = new GroupBox();
        this.tableLayoutLive = new TableLayoutPanel();
        this.fraLiveStreaming = new GroupBox();
        this.tlpStreaming = new TableLayoutPanel();
        this.cmdLiveDefault = new Button();
        this.panel3 = new Panel();
        this.tlpStreamingRight = new TableLayoutPanel();
        this.lblMaxLiveFeeds = new Label();
        this.cmbPreBuffer = new VigilComboBox();
        this.cmbLiveSpeed = new VigilComboBox();
        this.lblPreBuffer = new Label();
        this.chkAutoAdjustSpeed = new CheckBox();
        this.lblLiveSpeed = new Label();
        this.udMaxLiveFeeds = new VigilNumericUpDown();
        this.tlbStreamingLeft = new TableLayoutPanel();
        this.chkEmbedDetailsClipboardImagesLive = new CheckBox();
        this.chkSubStream = new CheckBox();
        this.chkShowBitrate = new CheckBox();
        this.chkShowFrameSize = new CheckBox();
        this.chkAutoMain = new CheckBox();
        this.chkTransferMotionBlock = new CheckBox();
        this.chkLiveStreamMode = new CheckBox();
        this.chkReducedResolutionLive = new CheckBox();
        this.fraPOSATMLive = new GroupBox();
        this.flowLayoutPanel3 = new FlowLayoutPanel();
        this.lblMaxLiveScroll = new Label();
        this.udMaxLiveScroll = new VigilNumericUpDown();
        this.fraDisplayAll = new GroupBox();
        this.flowLayoutPanel1 = new FlowLayoutPanel();
        this.chkReplaceAllCameras = new CheckBox();
        this.fraOSD = new GroupBox();
        this.flowLayoutPanel2 = new FlowLayoutPanel();
        this.chkOSDVisibileOnStart = new CheckBox();
        this.fraLive.SuspendLayout();
        this.tableLayoutLive.SuspendLayout();
        this.fraLiveStreaming.SuspendLayout();
        this.tlpStreaming.SuspendLayout();
        this.panel3.SuspendLayout();
        this.tlpStreamingRight.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)this.udMaxLiveFeeds).BeginInit();
        this.tlbStreamingLeft.SuspendLayout();
        this.fraPOSATMLive.SuspendLayout();
        this.flowLayoutPanel3.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)this.udMaxLiveScroll).BeginInit();
        this.fraDisplayAll.SuspendLayout();
        this.flowLayoutPanel1.SuspendLayout();
        this.fraOSD.SuspendLayout();
        this.flowLayoutPanel2.SuspendLayout();
        this.SuspendLayout();
        // 
        // fraLive
        // 
        this.fraLive.AutoSize = true;
        this.fraLive.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        this.fraLive.Controls.Add(this.tableLayoutLive);
        this.fraLive.Dock = DockStyle.Fill;
        this.fraLive.Font = new Font("Tahoma", 8.25f);
        this.fraLive.Location = new Point(0, 0);
        this.fraLive.Name = "fraLive";
        this.fraLive.Size = new Size(566, 415);
        this.fraLive.TabIndex = 0;
        this.fraLive.TabStop = false;
        this.fraLive.Text = "_Live";
        // 
        // tableLayoutLive
        // 
        this.tableLayoutLive.AutoSize = true;
        this.tableLayoutLive.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        this.tableLayoutLive.ColumnCount = 1;
        this.tableLayoutLive.ColumnStyles.Add(new ColumnStyle());
        this.tableLayoutLive.Controls.Add(this.fraLiveStreaming, 0, 0);
        this.tableLayoutLive.Controls.Add(this.fraPOSATMLive, 0, 3);
        this.tableLayoutLive.Controls.Add(this.fraDisplayAll, 0, 1);
        this.tableLayoutLive.Controls.Add(this.fraOSD, 0, 2);
        this.tableLayoutLive.Dock = DockStyle.Fill;
        this.tableLayoutLive.Location = new Point(3, 17);
        this.tableLayoutLive.Name = "tableLayoutLive";
        this.tableLayoutLive.RowCount = 5;
        this.tableLayoutLive.RowStyles.Add(new RowStyle());
        this.tableLayoutLive.RowStyles.Add(new RowStyle());
        this.tableLayoutLive.RowStyles.Add(new RowStyle());
        this.tableLayoutLive.RowStyles.Add(new RowStyle());
        this.tableLayoutLive.RowStyles.Add(new RowStyle());
        this.tableLayoutLive.Size = new Size(560, 395);
        this.tableLayoutLive.TabIndex = 0;
        // 
        // fraLiveStreaming
        // 
        this.fraLiveStreaming.AutoSize = true;
        this.fraLiveStreaming.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        this.fraLiveStreaming.Controls.Add(this.tlpStreaming);
        this.fraLiveStreaming.Dock = DockStyle.Fill;
        this.fraLiveStreaming.Font = new Font("Tahoma", 8.25f);
        this.fraLiveStreaming.Location = new Point(3, 3);
        this.fraLiveStreaming.Name = "fraLiveStreaming";
        this.fraLiveStreaming.Size = new Size(554, 238);
        this.fraLiveStreaming.TabIndex = 1;
        this.fraLiveStreaming.TabStop = false;
        this.fraLiveStreaming.Text = "_Streaming";
        // 
        // tlpStreaming
        // 
        this.tlpStreaming.AutoSize = true;
        this.tlpStreaming.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        this.tlpStreaming.ColumnCount = 2;
        this.tlpStreaming.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
        this.tlpStreaming.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
        this.tlpStreaming.Controls.Add(this.cmdLiveDefault, 1, 1);
        this.tlpStreaming.Controls.Add(this.panel3, 1, 0);
        this.tlpStreaming.Controls.Add(this.tlbStreamingLeft, 0, 0);
        this.tlpStreaming.Dock = DockStyle.Fill;
        this.tlpStreaming.Location = new Point(3, 17);
        this.tlpStreaming.Margin = new Padding(0);
        this.tlpStreaming.Name = "tlpStreaming";
        this.tlpStreaming.RowCount = 2;
        this.tlpStreaming.RowStyles.Add(new RowStyle());
        this.tlpStreaming.RowStyles.Add(new RowStyle());
        this.tlpStreaming.Size = new Size(548, 218);
        this.tlpStreaming.TabIndex = 6;
        // 
        // cmdLiveDefault
        // 
        this.cmdLiveDefault.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        this.cmdLiveDefault.AutoSize = true;
        this.cmdLiveDefault.BackColor = SystemColors.Control;
        this.cmdLiveDefault.Cursor = Cursors.Default;
        this.cmdLiveDefault.FlatStyle = FlatStyle.System;
        this.cmdLiveDefault.ForeColor = SystemColors.ControlText;
        this.cmdLiveDefault.Location = new Point(461, 193);
        this.cmdLiveDefault.Name = "cmdLiveDefault";
        this.cmdLiveDefault.RightToLeft = RightToLeft.No;
        this.cmdLiveDefault.Size = new Size(84, 22);
        this.cmdLiveDefault.TabIndex = 1;
        this.cmdLiveDefault.Text = "_Default";
        this.cmdLiveDefault.TextImageRelation = TextImageRelation.ImageAboveText;
        this.cmdLiveDefault.UseVisualStyleBackColor = false;
        this.cmdLiveDefault.Click += new EventHandler(this.CmdLiveDefault_Click);
        // 
        // panel3
        // 
        this.panel3.AutoSize = true;
        this.panel3.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        this.panel3.Controls.Add(this.tlpStreamingRight);
        this.panel3.Dock = DockStyle.Fill;
        this.panel3.Location = new Point(274, 0);
        this.panel3.Margin = new Padding(0);
        this.panel3.Name = "panel3";
        this.panel3.Size = new Size(274, 190);
        this.panel3.TabIndex = 11;
        // 
        // tlpStreamingRight
        // 
        this.tlpStreamingRight.AutoSize = true;
        this.tlpStreamingRight.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        this.tlpStreamingRight.ColumnCount = 2;
        this.tlpStreamingRight.ColumnStyles.Add(new ColumnStyle());
        this.tlpStreamingRight.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
        this.tlpStreamingRight.Controls.Add(this.lblMaxLiveFeeds, 0, 0);
        this.tlpStreamingRight.Controls.Add(this.cmbPreBuffer, 1, 3);
        this.tlpStreamingRight.Controls.Add(this.cmbLiveSpeed, 1, 2);
        this.tlpStreamingRight.Controls.Add(this.lblPreBuffer, 0, 3);
        this.tlpStreamingRight.Controls.Add(this.chkAutoAdjustSpeed, 0, 1);
        this.tlpStreamingRight.Controls.Add(this.lblLiveSpeed, 0, 2);
        this.tlpStreamingRight.Controls.Add(this.udMaxLiveFeeds, 1, 0);
        this.tlpStreamingRight.Dock = DockStyle.Fill;
        this.tlpStreamingRight.Location = new Point(0, 0);
        this.tlpStreamingRight.Name = "tlpStreamingRight";
        this.tlpStreamingRight.RowCount = 5;
        this.tlpStreamingRight.RowStyles.Add(new RowStyle());
        this.tlpStreamingRight.RowStyles.Add(new RowStyle());
        this.tlpStreamingRight.RowStyles.Add(new RowStyle());
        this.tlpStreamingRight.RowStyles.Add(new RowStyle());
        this.tlpStreamingRight.RowStyles.Add(new RowStyle());
        this.tlpStreamingRight.Size = new Size(274, 190);
        this.tlpStreamingRight.TabIndex = 0;
        // 
        // lblMaxLiveFeeds
        // 
        this.lblMaxLiveFeeds.Anchor = AnchorStyles.Left;
        this.lblMaxLiveFeeds.AutoSize = true;
        this.lblMaxLiveFeeds.BackColor = SystemColors.Control;
        this.lblMaxLiveFeeds.Cursor = Cursors.Default;
        this.lblMaxLiveFeeds.ForeColor = SystemColors.ControlText;
        this.lblMaxLiveFeeds.Location = new Point(3, 7);
        this.lblMaxLiveFeeds.Name = "lblMaxLiveFeeds";
        this.lblMaxLiveFeeds.RightToLeft = RightToLeft.No;
        this.lblMaxLiveFeeds.Size = new Size(91, 13);
        this.lblMaxLiveFeeds.TabIndex = 0;
        this.lblMaxLiveFeeds.Text = "_Max Live Feeds:";
        this.lblMaxLiveFeeds.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // cmbPreBuffer
        // 
        this.cmbPreBuffer.Anchor = AnchorStyles.Left;
        this.cmbPreBuffer.BackColor = SystemColors.Window;
        this.cmbPreBuffer.Cursor = Cursors.Default;
        this.cmbPreBuffer.DropDownStyle = ComboBoxStyle.DropDownList;
        this.cmbPreBuffer.ForeColor = SystemColors.WindowText;
        this.cmbPreBuffer.Location = new Point(138, 94);
        this.cmbPreBuffer.Margin = new Padding(3, 10, 3, 3);
        this.cmbPreBuffer.Name = "cmbPreBuffer";
        this.cmbPreBuffer.RightToLeft = RightToLeft.No;
        this.cmbPreBuffer.Size = new Size(95, 21);
        this.cmbPreBuffer.TabIndex = 6;
        this.cmbPreBuffer.SelectedIndexChanged += new EventHandler(this.CmbPreBuffer_SelectedIndexChanged);
        // 
        // cmbLiveSpeed
        // 
        this.cmbLiveSpeed.Anchor = AnchorStyles.Left;
        this.cmbLiveSpeed.BackColor = SystemColors.Window;
        this.cmbLiveSpeed.Cursor = Cursors.Default;
        this.cmbLiveSpeed.DropDownStyle = ComboBoxStyle.DropDownList;
        this.cmbLiveSpeed.ForeColor = SystemColors.WindowText;
        this.cmbLiveSpeed.Location = new Point(138, 60);
        this.cmbLiveSpeed.Name = "cmbLiveSpeed";
        this.cmbLiveSpeed.RightToLeft = RightToLeft.No;
        this.cmbLiveSpeed.Size = new Size(95, 21);
        this.cmbLiveSpeed.TabIndex = 4;
        this.cmbLiveSpeed.SelectedIndexChanged += new EventHandler(this.CmbLiveSpeed_SelectedIndexChanged);
        // 
        // lblPreBuffer
        // 
        this.lblPreBuffer.Anchor = AnchorStyles.Left;
        this.lblPreBuffer.AutoSize = true;
        this.lblPreBuffer.BackColor = SystemColors.Control;
        this.lblPreBuffer.Cursor = Cursors.Default;
        this.lblPreBuffer.ForeColor = SystemColors.ControlText;
        this.lblPreBuffer.Location = new Point(3, 99);
        this.lblPreBuffer.Margin = new Padding(3, 10, 3, 0);
        this.lblPreBuffer.Name = "lblPreBuffer";
        this.lblPreBuffer.RightToLeft = RightToLeft.No;
        this.lblPreBuffer.Size = new Size(129, 13);
        this.lblPreBuffer.TabIndex = 5;
        this.lblPreBuffer.Text = "_Initial Default Pre Buffer";
        this.lblPreBuffer.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // chkAutoAdjustSpeed
        // 
        this.chkAutoAdjustSpeed.Anchor = AnchorStyles.Left;
        this.chkAutoAdjustSpeed.AutoSize = true;
        this.tlpStreamingRight.SetColumnSpan(this.chkAutoAdjustSpeed, 2);
        this.chkAutoAdjustSpeed.Location = new Point(3, 37);
        this.chkAutoAdjustSpeed.Margin = new Padding(3, 10, 3, 3);
        this.chkAutoAdjustSpeed.Name = "chkAutoAdjustSpeed";
        this.chkAutoAdjustSpeed.Size = new Size(185, 17);
        this.chkAutoAdjustSpeed.TabIndex = 2;
        this.chkAutoAdjustSpeed.Text = "_Adjust Live Speed Automatically";
        this.chkAutoAdjustSpeed.CheckedChanged += new EventHandler(this.ChkAutoAdjustSpeed_CheckedChanged);
        // 
        // lblLiveSpeed
        // 
        this.lblLiveSpeed.Anchor = AnchorStyles.Left;
        this.lblLiveSpeed.AutoSize = true;
        this.lblLiveSpeed.BackColor = SystemColors.Control;
        this.lblLiveSpeed.Cursor = Cursors.Default;
        this.lblLiveSpeed.ForeColor = SystemColors.ControlText;
        this.lblLiveSpeed.Location = new Point(3, 64);
        this.lblLiveSpeed.Name = "lblLiveSpeed";
        this.lblLiveSpeed.RightToLeft = RightToLeft.No;
        this.lblLiveSpeed.Size = new Size(103, 13);
        this.lblLiveSpeed.TabIndex = 3;
        this.lblLiveSpeed.Text = "_Default Live Speed";
        this.lblLiveSpeed.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // udMaxLiveFeeds
        // 
        this.udMaxLiveFeeds.Anchor = AnchorStyles.Left;
        this.udMaxLiveFeeds.Location = new Point(138, 3);
        this.udMaxLiveFeeds.Maximum = new decimal(new int[] { 256, 0, 0, 0 });
        this.udMaxLiveFeeds.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
        this.udMaxLiveFeeds.Name = "udMaxLiveFeeds";
        this.udMaxLiveFeeds.Size = new Size(49, 21);
        this.udMaxLiveFeeds.TabIndex = 1;
        this.udMaxLiveFeeds.Value = new decimal(new int[] { 64, 0, 0, 0 });
        this.udMaxLiveFeeds.ValueChanged += new EventHandler(this.UdMaxLiveFeeds_ValueChanged);
        this.udMaxLiveFeeds.Enter += new EventHandler(this.UdMaxLiveFeeds_Enter);
        this.udMaxLiveFeeds.KeyDown += new KeyEventHandler(this.UdMaxLiveFeeds_KeyDown);
        // 
        // tlbStreamingLeft
        // 
        this.tlbStreamingLeft.AutoSize = true;
        this.tlbStreamingLeft.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        this.tlbStreamingLeft.ColumnCount = 1;
        this.tlbStreamingLeft.ColumnStyles.Add(new ColumnStyle());
        this.tlbStreamingLeft.Controls.Add(this.chkEmbedDetailsClipboardImagesLive, 0, 7);
        this.tlbStreamingLeft.Controls.Add(this.chkSubStream, 0, 2);
        this.tlbStreamingLeft.Controls.Add(this.chkShowBitrate, 0, 6);
        this.tlbStreamingLeft.Controls.Add(this.chkShowFrameSize, 0, 5);
        this.tlbStreamingLeft.Controls.Add(this.chkAutoMain, 0, 4);
        this.tlbStreamingLeft.Controls.Add(this.chkTransferMotionBlock, 0, 1);
        this.tlbStreamingLeft.Controls.Add(this.chkLiveStreamMode, 0, 0);
        this.tlbStreamingLeft.Controls.Add(this.chkReducedResolutionLive, 0, 3);
        this.tlbStreamingLeft.Dock = DockStyle.Fill;
        this.tlbStreamingLeft.Location = new Point(3, 3);
        this.tlbStreamingLeft.Name = "tlbStreamingLeft";
        this.tlbStreamingLeft.RowCount = 8;
        this.tlbStreamingLeft.RowStyles.Add(new RowStyle());
        this.tlbStreamingLeft.RowStyles.Add(new RowStyle());
        this.tlbStreamingLeft.RowStyles.Add(new RowStyle());
        this.tlbStreamingLeft.RowStyles.Add(new RowStyle());
        this.tlbStreamingLeft.RowStyles.Add(new RowStyle());
        this.tlbStreamingLeft.RowStyles.Add(new RowStyle());
        this.tlbStreamingLeft.RowStyles.Add(new RowStyle());
        this.tlbStreamingLeft.RowStyles.Add(new RowStyle());
        this.tlbStreamingLeft.Size = new Size(268, 184);
        this.tlbStreamingLeft.TabIndex = 0;
        // 
        // chkEmbedDetailsClipboardImagesLive
        // 
        this.chkEmbedDetailsClipboardImagesLive.Anchor = AnchorStyles.Left;
        this.chkEmbedDetailsClipboardImagesLive.AutoSize = true;
        this.chkEmbedDetailsClipboardImagesLive.Font = new Font("Tahoma", 8.25f);
        this.chkEmbedDetailsClipboardImagesLive.Location = new Point(3, 164);
        this.chkEmbedDetailsClipboardImagesLive.Name = "chkEmbedDetailsClipboardImagesLive";
        this.chkEmbedDetailsClipboardImagesLive.Size = new Size(222, 17);
        this.chkEmbedDetailsClipboardImagesLive.TabIndex = 7;
        this.chkEmbedDetailsClipboardImagesLive.Text = "_Show Camera Details on Copied Images";
        this.chkEmbedDetailsClipboardImagesLive.CheckedChanged += new EventHandler(this.ChkEmbedDetailsClipboardImagesLive_CheckedChanged);
        // 
        // chkSubStream
        // 
        this.chkSubStream.Anchor = AnchorStyles.Left;
        this.chkSubStream.AutoSize = true;
        this.chkSubStream.Location = new Point(3, 49);
        this.chkSubStream.Name = "chkSubStream";
        this.chkSubStream.Size = new Size(165, 17);
        this.chkSubStream.TabIndex = 2;
        this.chkSubStream.Text = "_Use Sub Stream If Available";
        this.chkSubStream.CheckedChanged += new EventHandler(this.ChkSubStream_CheckedChanged);
        // 
        // chkShowBitrate
        // 
        this.chkShowBitrate.Anchor = AnchorStyles.Left;
        this.chkShowBitrate.AutoSize = true;
        this.chkShowBitrate.Location = new Point(3, 141);
        this.chkShowBitrate.Name = "chkShowBitrate";
        this.chkShowBitrate.Size = new Size(93, 17);
        this.chkShowBitrate.TabIndex = 6;
        this.chkShowBitrate.Text = "_Show Bitrate";
        this.chkShowBitrate.CheckedChanged += new EventHandler(this.ChkShowBitrate_CheckedChanged);
        // 
        // chkShowFrameSize
        // 
        this.chkShowFrameSize.Anchor = AnchorStyles.Left;
        this.chkShowFrameSize.AutoSize = true;
        this.chkShowFrameSize.Location = new Point(3, 118);
        this.chkShowFrameSize.Name = "chkShowFrameSize";
        this.chkShowFrameSize.Size = new Size(113, 17);
        this.chkShowFrameSize.TabIndex = 5;
        this.chkShowFrameSize.Text = "_Show Frame Size";
        this.chkShowFrameSize.CheckedChanged += new EventHandler(this.ChkShowFrameSize_CheckedChanged);
        // 
        // chkAutoMain
        // 
        this.chkAutoMain.Anchor = AnchorStyles.Left;
        this.chkAutoMain.AutoSize = true;
        this.chkAutoMain.Location = new Point(3, 95);
        this.chkAutoMain.Name = "chkAutoMain";
        this.chkAutoMain.Size = new Size(229, 17);
        this.chkAutoMain.TabIndex = 4;
        this.chkAutoMain.Text = "_Auto Select Main Stream In Single Layout";
        this.chkAutoMain.CheckedChanged += new EventHandler(this.ChkAutoMain_CheckedChanged);
        // 
        // chkTransferMotionBlock
        // 
        this.chkTransferMotionBlock.Anchor = AnchorStyles.Left;
        this.chkTransferMotionBlock.AutoSize = true;
        this.chkTransferMotionBlock.Location = new Point(3, 26);
        this.chkTransferMotionBlock.Name = "chkTransferMotionBlock";
        this.chkTransferMotionBlock.Size = new Size(100, 17);
        this.chkTransferMotionBlock.TabIndex = 1;
        this.chkTransferMotionBlock.Text = "_Transfer Block";
        this.chkTransferMotionBlock.CheckedChanged += new EventHandler(this.ChkTransferMotionBlock_CheckedChanged);
        // 
        // chkLiveStreamMode
        // 
        this.chkLiveStreamMode.Anchor = AnchorStyles.Left;
        this.chkLiveStreamMode.AutoSize = true;
        this.chkLiveStreamMode.Location = new Point(3, 3);
        this.chkLiveStreamMode.Name = "chkLiveStreamMode";
        this.chkLiveStreamMode.Size = new Size(110, 17);
        this.chkLiveStreamMode.TabIndex = 0;
        this.chkLiveStreamMode.Text = "_Frame by Frame";
        this.chkLiveStreamMode.CheckedChanged += new EventHandler(this.ChkLiveStreamMode_CheckedChanged);
        // 
        // chkReducedResolutionLive
        // 
        this.chkReducedResolutionLive.Anchor = AnchorStyles.Left;
        this.chkReducedResolutionLive.AutoSize = true;
        this.chkReducedResolutionLive.Location = new Point(3, 72);
        this.chkReducedResolutionLive.Name = "chkReducedResolutionLive";
        this.chkReducedResolutionLive.Size = new Size(262, 17);
        this.chkReducedResolutionLive.TabIndex = 3;
        this.chkReducedResolutionLive.Text = "_Use Reduced Resolution If Supported by Server";
        this.chkReducedResolutionLive.CheckedChanged += new EventHandler(this.ChkReducedResolutionLive_CheckedChanged);
        // 
        // fraPOSATMLive
        // 
        this.fraPOSATMLive.AutoSize = true;
        this.fraPOSATMLive.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        this.fraPOSATMLive.BackColor = SystemColors.Control;
        this.fraPOSATMLive.Controls.Add(this.flowLayoutPanel3);
        this.fraPOSATMLive.Dock = DockStyle.Fill;
        this.fraPOSATMLive.ForeColor = SystemColors.ControlText;
        this.fraPOSATMLive.Location = new Point(3, 345);
        this.fraPOSATMLive.Name = "fraPOSATMLive";
        this.fraPOSATMLive.RightToLeft = RightToLeft.No;
        this.fraPOSATMLive.Size = new Size(554, 47);
        this.fraPOSATMLive.TabIndex = 0;
        this.fraPOSATMLive.TabStop = false;
        this.fraPOSATMLive.Text = "_POS/ATM";
        // 
        // flowLayoutPanel3
        // 
        this.flowLayoutPanel3.AutoSize = true;
        this.flowLayoutPanel3.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        this.flowLayoutPanel3.Controls.Add(this.lblMaxLiveScroll);
        this.flowLayoutPanel3.Controls.Add(this.udMaxLiveScroll);
        this.flowLayoutPanel3.Dock = DockStyle.Fill;
        this.flowLayoutPanel3.Location = new Point(3, 17);
        this.flowLayoutPanel3.Name = "flowLayoutPanel3";
        this.flowLayoutPanel3.Size = new Size(548, 27);
        this.flowLayoutPanel3.TabIndex = 2;
        // 
        // lblMaxLiveScroll
        // 
        this.lblMaxLiveScroll.Anchor = AnchorStyles.Left;
        this.lblMaxLiveScroll.AutoSize = true;
        this.lblMaxLiveScroll.BackColor = SystemColors.Control;
        this.lblMaxLiveScroll.Cursor = Cursors.Default;
        this.lblMaxLiveScroll.ForeColor = SystemColors.ControlText;
        this.lblMaxLiveScroll.Location = new Point(3, 7);
        this.lblMaxLiveScroll.Name = "lblMaxLiveScroll";
        this.lblMaxLiveScroll.RightToLeft = RightToLeft.No;
        this.lblMaxLiveScroll.Size = new Size(83, 13);
        this.lblMaxLiveScroll.TabIndex = 0;
        this.lblMaxLiveScroll.Text = "_Max Live Scroll";
        this.lblMaxLiveScroll.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // udMaxLiveScroll
        // 
        this.udMaxLiveScroll.Anchor = AnchorStyles.Left;
        this.udMaxLiveScroll.Increment = new decimal(new int[] { 100, 0, 0, 0 });
        this.udMaxLiveScroll.Location = new Point(92, 3);
        this.udMaxLiveScroll.Maximum = new decimal(new int[] { 99999, 0, 0, 0 });
        this.udMaxLiveScroll.Name = "udMaxLiveScroll";
        this.udMaxLiveScroll.Size = new Size(72, 21);
        this.udMaxLiveScroll.TabIndex = 1;
        this.udMaxLiveScroll.Value = new decimal(new int[] { 1, 0, 0, 0 });
        this.udMaxLiveScroll.ValueChanged += new EventHandler(this.UdMaxLiveScroll_ValueChanged);
        this.udMaxLiveScroll.Enter += new EventHandler(this.UdMaxLiveScroll_Enter);
        this.udMaxLiveScroll.KeyDown += new KeyEventHandler(this.UdMaxLiveScroll_KeyDown);
        // 
        // fraDisplayAll
        // 
        this.fraDisplayAll.AutoSize = true;
        this.fraDisplayAll.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        this.fraDisplayAll.BackColor = SystemColors.Control;
        this.fraDisplayAll.Controls.Add(this.flowLayoutPanel1);
        this.fraDisplayAll.Dock = DockStyle.Fill;
        this.fraDisplayAll.ForeColor = SystemColors.ControlText;
        this.fraDisplayAll.Location = new Point(3, 247);
        this.fraDisplayAll.Name = "fraDisplayAll";
        this.fraDisplayAll.RightToLeft = RightToLeft.No;
        this.fraDisplayAll.Size = new Size(554, 43);
        this.fraDisplayAll.TabIndex = 2;
        this.fraDisplayAll.TabStop = false;
        this.fraDisplayAll.Text = "_Display All";
        // 
        // flowLayoutPanel1
        // 
        this.flowLayoutPanel1.AutoSize = true;
        this.flowLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        this.flowLayoutPanel1.Controls.Add(this.chkReplaceAllCameras);
        this.flowLayoutPanel1.Dock = DockStyle.Fill;
        this.flowLayoutPanel1.Location = new Point(3, 17);
        this.flowLayoutPanel1.Name = "flowLayoutPanel1";
        this.flowLayoutPanel1.Size = new Size(548, 23);
        this.flowLayoutPanel1.TabIndex = 1;
        // 
        // chkReplaceAllCameras
        // 
        this.chkReplaceAllCameras.Anchor = AnchorStyles.Left;
        this.chkReplaceAllCameras.AutoSize = true;
        this.chkReplaceAllCameras.BackColor = SystemColors.Control;
        this.chkReplaceAllCameras.Cursor = Cursors.Default;
        this.chkReplaceAllCameras.ForeColor = SystemColors.ControlText;
        this.chkReplaceAllCameras.Location = new Point(3, 3);
        this.chkReplaceAllCameras.Name = "chkReplaceAllCameras";
        this.chkReplaceAllCameras.RightToLeft = RightToLeft.No;
        this.chkReplaceAllCameras.Size = new Size(115, 17);
        this.chkReplaceAllCameras.TabIndex = 0;
        this.chkReplaceAllCameras.Text = "_Replace Cameras";
        this.chkReplaceAllCameras.UseVisualStyleBackColor = false;
        this.chkReplaceAllCameras.CheckedChanged += new EventHandler(this.ChkReplaceAllCameras_CheckedChanged);
        // 
        // fraOSD
        // 
        this.fraOSD.AutoSize = true;
        this.fraOSD.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        this.fraOSD.BackColor = SystemColors.Control;
        this.fraOSD.Controls.Add(this.flowLayoutPanel2);
        this.fraOSD.Dock = DockStyle.Fill;
        this.fraOSD.ForeColor = SystemColors.ControlText;
        this.fraOSD.Location = new Point(3, 296);
        this.fraOSD.Name = "fraOSD";
        this.fraOSD.RightToLeft = RightToLeft.No;
        this.fraOSD.Size = new Size(554, 43);
        this.fraOSD.TabIndex = 3;
        this.fraOSD.TabStop = false;
        this.fraOSD.Text = "_OSD";
        // 
        // flowLayoutPanel2
        // 
        this.flowLayoutPanel2.AutoSize = true;
        this.flowLayoutPanel2.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        this.flowLayoutPanel2.Controls.Add(this.chkOSDVisibileOnStart);
        this.flowLayoutPanel2.Dock = DockStyle.Fill;
        this.flowLayoutPanel2.Location = new Point(3, 17);
        this.flowLayoutPanel2.Name = "flowLayoutPanel2";
        this.flowLayoutPanel2.Size = new Size(548, 23);
        this.flowLayoutPanel2.TabIndex = 1;
        // 
        // chkOSDVisibileOnStart
        // 
        this.chkOSDVisibileOnStart.Anchor = AnchorStyles.Left;
        this.chkOSDVisibileOnStart.AutoSize = true;
        this.chkOSDVisibileOnStart.BackColor = SystemColors.Control;
        this.chkOSDVisibileOnStart.Cursor = Cursors.Default;
        this.chkOSDVisibileOnStart.ForeColor = SystemColors.ControlText;
        this.chkOSDVisibileOnStart.Location = new Point(3, 3);
        this.chkOSDVisibileOnStart.Name = "chkOSDVisibileOnStart";
        this.chkOSDVisibileOnStart.RightToLeft = RightToLeft.No;
        this.chkOSDVisibileOnStart.Size = new Size(127, 17);
        this.chkOSDVisibileOnStart.TabIndex = 0;
        this.chkOSDVisibileOnStart.Text = "_OSD Visible on Start";
        this.chkOSDVisibileOnStart.UseVisualStyleBackColor = false;
        this.chkOSDVisibileOnStart.CheckedChanged += new EventHandler(this.ChkOSDVisibileOnStart_CheckedChanged);
        // 
        // LiveCategoryUI
        // 
        this.AutoScaleDimensions = new SizeF(6f, 13f);
        this.AutoSize = true;
        this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        this.Controls.Add(this.fraLive);
        this.Name = "LiveCategoryUI";
        this.Size = new Size(566, 415);
        this.fraLive.ResumeLayout(false);
        this.fraLive.PerformLayout();
        this.tableLayoutLive.ResumeLayout(false);
        this.tableLayoutLive.PerformLayout();
        this.fraLiveStreaming.ResumeLayout(false);
        this.fraLiveStreaming.PerformLayout();
        this.tlpStreaming.ResumeLayout(false);
        this.tlpStreaming.PerformLayout();
        this.panel3.ResumeLayout(false);
        this.panel3.PerformLayout();
        this.tlpStreamingRight.ResumeLayout(false);
        this.tlpStreamingRight.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)this.udMaxLiveFeeds).EndInit();
        this.tlbStreamingLeft.ResumeLayout(false);
        this.tlbStreamingLeft.PerformLayout();
        this.fraPOSATMLive.ResumeLayout(false);
        this.fraPOSATMLive.PerformLayout();
        this.flowLayoutPanel3.ResumeLayout(false);
        this.flowLayoutPanel3.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)this.udMaxLiveScroll).EndInit();
        this.fraDisplayAll.ResumeLayout(false);
        this.fraDisplayAll.PerformLayout();
        this.flowLayoutPanel1.ResumeLayout(false);
        this.flowLayoutPanel1.PerformLayout();
        this.fraOSD.ResumeLayout(false);
        this.fraOSD.PerformLayout();
        this.flowLayoutPanel2.ResumeLayout(false);
        this.flowLayoutPanel2.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    #endregion
}
