using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ATLLIVEFEEDCLIENTLib;
using ATLPARSERLib;
using VIGILClient;
using VIGILClient.ClientSettings;
using VIGILClient.VIGILCom;
using VIGILClient.VIGILCom.Common;
using VIGILClient.VIGILCom.VASettings;
using VIGILClient.Snaplayout;
using Vigil.Gui.Ctrl;
using Vigil.Utils;

namespace VIGILClient.Live;

public class ContextMenuStripLive : ContextMenuStripBase {
    private int _cameraNumber;

    private ATLLIVEFEEDCLIENTLib.LiveFeed _liveFeedObject;

    private ILiveViewerForm _liveViewerForm;

    private VIGILClient.VIGILCom.VigilCommon.CServer _serverObject;

    private System.Windows.Forms.ToolStripMenuItem[] _mnuVaSettings;

    private bool _initializing;

	/// <summary>
	/// Required designer variable.
	/// </summary>
	private System.ComponentModel.IContainer components;

   #region ToolStrip Menu Items
   public System.Windows.Forms.ToolStripMenuItem mnuDisplayTimestamp;
		
	public System.Windows.Forms.ToolStripMenuItem mnuZoom;
		
	public System.Windows.Forms.ToolStripMenuItem mnuCameraControl;
		
	public System.Windows.Forms.ToolStripMenuItem mnuCopy;
		
	public System.Windows.Forms.ToolStripMenuItem mnuCopyZoomed;
		
	public System.Windows.Forms.ToolStripMenuItem mnuCopyOSD;
		
	public System.Windows.Forms.ToolStripMenuItem mnuPopupStop;
		
	public System.Windows.Forms.ToolStripMenuItem mnuOSDVisible;
		
	public System.Windows.Forms.ToolStripMenuItem mnuQuadView;

	public System.Windows.Forms.ToolStripMenuItem mnuPanoramaView;

	public System.Windows.Forms.ToolStripMenuItem mnuDigitalPtzEnabled;

	public System.Windows.Forms.ToolStripMenuItem mnuSrcVideoOnlyRotateEnabled;

	public System.Windows.Forms.ToolStripMenuItem mnuSrcVideoOnlyRotateDisabled;

	public System.Windows.Forms.ToolStripMenuItem mnu360andSrc;

	public System.Windows.Forms.ToolStripMenuItem mnuPerimeter;

	public System.Windows.Forms.ToolStripMenuItem mnuPTZ;

	public System.Windows.Forms.ToolStripMenuItem mnuQuad;

	public System.Windows.Forms.ToolStripMenuItem mnuQuadTrue;
		
	public System.Windows.Forms.ToolStripMenuItem mnuPanaPTZCtrl;

	public System.Windows.Forms.ToolStripMenuItem mnuPriorityAudio;

    private System.Windows.Forms.ToolStripMenuItem _mnuVASettings_0;

    private System.Windows.Forms.ToolStripMenuItem _mnuVASettings_1;

    private System.Windows.Forms.ToolStripMenuItem _mnuVASettings_2;

    private System.Windows.Forms.ToolStripMenuItem _mnuVASettings_3;

    private System.Windows.Forms.ToolStripMenuItem _mnuVASettings_4;

    private System.Windows.Forms.ToolStripMenuItem _mnuVASettings_5;

    private System.Windows.Forms.ToolStripMenuItem _mnuVASettings_6;

    private System.Windows.Forms.ToolStripMenuItem _mnuVASettings_7;

    private System.Windows.Forms.ToolStripMenuItem _mnuVASettings_8;

    private System.Windows.Forms.ToolStripMenuItem _mnuVASettings_9;

    private System.Windows.Forms.ToolStripMenuItem _mnuVASettings_10;

    private System.Windows.Forms.ToolStripMenuItem _mnuVASettings_11;

    private System.Windows.Forms.ToolStripMenuItem _mnuVASettings_12;

    public System.Windows.Forms.ToolStripMenuItem mnuVADisplay;
		
	public System.Windows.Forms.ToolStripSeparator sep0;
		
	public System.Windows.Forms.ToolStripMenuItem mnuQuality20;
		
	public System.Windows.Forms.ToolStripMenuItem mnuQuality40;
		
	public System.Windows.Forms.ToolStripMenuItem mnuQuality60;
		
	public System.Windows.Forms.ToolStripMenuItem mnuQuality80;
		
	public System.Windows.Forms.ToolStripMenuItem mnuQuality;
		
	public System.Windows.Forms.ToolStripMenuItem mnu176;
		
	public System.Windows.Forms.ToolStripMenuItem mnu352;
		
	public System.Windows.Forms.ToolStripMenuItem mnu704;
		
	public System.Windows.Forms.ToolStripMenuItem mnuSize;
		
	public System.Windows.Forms.ToolStripMenuItem mnuPopupSlow;
		
	public System.Windows.Forms.ToolStripMenuItem mnuPopupMedium;
		
	public System.Windows.Forms.ToolStripMenuItem mnuPopupFast;
		
	public System.Windows.Forms.ToolStripMenuItem mnuPopupTurbo;
		
	public System.Windows.Forms.ToolStripMenuItem mnuPopupFullMotion;
		
	public System.Windows.Forms.ToolStripMenuItem mnuPopupAutoSpeed;
		
	public System.Windows.Forms.ToolStripMenuItem mnuPopupFrameByFrame;
		
	public System.Windows.Forms.ToolStripMenuItem mnuPopupLiveSpeed;
		
	public System.Windows.Forms.ToolStripSeparator sep1;
		
	private System.Windows.Forms.ToolStripSeparator _mnuRelay_0;
		
	public System.Windows.Forms.ToolStripMenuItem mnuRelays;
		
	public System.Windows.Forms.ToolStripMenuItem mnuQuickSearchOneMinute;
		
	public System.Windows.Forms.ToolStripMenuItem mnuQuickSearchFiveMinutes;
		
	public System.Windows.Forms.ToolStripMenuItem mnuQuickSearchTenMinutes;
		
	public System.Windows.Forms.ToolStripMenuItem mnuQuickSearch;
		
	public System.Windows.Forms.ToolStripMenuItem mnuAudioTalk;

	public System.Windows.Forms.ToolStripMenuItem mnuSubStream;

	public System.Windows.Forms.ToolStripMenuItem mnuReducedResolution;
		
	public System.Windows.Forms.ToolStripMenuItem mnuDoor;
		
	private System.Windows.Forms.ToolStripMenuItem mnuQuickSearchSearch;
		
	private System.Windows.Forms.ToolStripMenuItem mnuQuickSearchInstantReplay;

	private System.Windows.Forms.ToolStripMenuItem mnuWindow;

	private System.Windows.Forms.ToolStripMenuItem mnuShowHeader;

	private System.Windows.Forms.ToolStripMenuItem mnuShowSideControls;

	private System.Windows.Forms.ToolStripMenuItem mnuShowFooter;

	private System.Windows.Forms.ToolStripMenuItem mnuPopupLivePreBuffer;

	private System.Windows.Forms.ToolStripMenuItem mnuPreBufferAutoSense;

	private System.Windows.Forms.ToolStripSeparator mnuSep;

	private System.Windows.Forms.ToolStripMenuItem mnuPreBufferDisabled;

	private System.Windows.Forms.ToolStripMenuItem mnuPreBuffer50;

	private System.Windows.Forms.ToolStripMenuItem mnuPreBuffer100;

	private System.Windows.Forms.ToolStripMenuItem mnuPreBuffer250;

	private System.Windows.Forms.ToolStripMenuItem mnuPreBuffer500;

	private System.Windows.Forms.ToolStripMenuItem mnuPreBuffer1000;

	private System.Windows.Forms.ToolStripMenuItem mnuPreBuffer2000;

	private System.Windows.Forms.ToolStripMenuItem mnuDigitalPTZPreset;

	private System.Windows.Forms.ToolStripMenuItem mnuPhysicalPTZPreset;
    #endregion
    #region Event Handlers

    public ContextMenuStripLive() {
		// This call is required by the Windows.Forms Designer.
		InitializeComponent();

        InitializemnuVaSettings();
        RegisterEvent();
	}

    private void InitializemnuVaSettings()
    {
        this._mnuVaSettings = new System.Windows.Forms.ToolStripMenuItem[13];
        this._mnuVaSettings[0] = this._mnuVASettings_0;
        this._mnuVaSettings[1] = this._mnuVASettings_1;
        this._mnuVaSettings[2] = this._mnuVASettings_2;
        this._mnuVaSettings[3] = this._mnuVASettings_3;
        this._mnuVaSettings[4] = this._mnuVASettings_4;
        this._mnuVaSettings[5] = this._mnuVASettings_5;
        this._mnuVaSettings[6] = this._mnuVASettings_6;
        this._mnuVaSettings[7] = this._mnuVASettings_7;
        this._mnuVaSettings[8] = this._mnuVASettings_8;
        this._mnuVaSettings[9] = this._mnuVASettings_9;
        this._mnuVaSettings[10] = this._mnuVASettings_10;
        this._mnuVaSettings[11] = this._mnuVASettings_11;
        this._mnuVaSettings[12] = this._mnuVASettings_12;
    }

    protected override void LoadResourceStrings() {
        mnuPopupStop.Text = Vigil.Localization.Languages.GetLanString("IDS_CLOSE");
        mnuQuality.Text = Vigil.Localization.Languages.GetLanString("IDS_QUALITY");
        mnuQuality20.Text = Vigil.Localization.Languages.GetLanString("IDS_LOW");
        mnuQuality40.Text = Vigil.Localization.Languages.GetLanString("IDS_MEDIUM");
        mnuQuality60.Text = Vigil.Localization.Languages.GetLanString("IDS_HIGH");
        mnuQuality80.Text = Vigil.Localization.Languages.GetLanString("IDS_SUPERHIGH");
        mnuSize.Text = Vigil.Localization.Languages.GetLanString("IDS_SIZE");
        mnuPopupLiveSpeed.Text = Vigil.Localization.Languages.GetLanString("IDS_SPEED");
        mnuPopupSlow.Text = Vigil.Localization.Languages.GetLanString("IDS_SLOW_KEYFRAME_ONLY");
        mnuPopupMedium.Text = Vigil.Localization.Languages.GetLanString("IDS_SPEEDMEDIUM") + " (5fps)";
        mnuPopupTurbo.Text = Vigil.Localization.Languages.GetLanString("IDS_SPEEDTURBO") + " (20fps)";
        mnuPopupFast.Text = Vigil.Localization.Languages.GetLanString("IDS_SPEEDFAST") + " (10fps)";
        mnuPopupFullMotion.Text = Vigil.Localization.Languages.GetLanString("IDS_SPEEDMAXIMUM");
        mnuPopupAutoSpeed.Text = Vigil.Localization.Languages.GetLanString("IDS_ADJUST_SPEED_AUTOMATICALLY");
        mnuPopupFrameByFrame.Text = Vigil.Localization.Languages.GetLanString("IDS_FRAME_BY_FRAME");
        mnuRelays.Text = Vigil.Localization.Languages.GetLanString("IDS_RELAYS");
        mnuRelays.Text = Vigil.Localization.Languages.GetLanString("IDS_RELAYS");
        mnuZoom.Text = Vigil.Localization.Languages.GetLanString("IDS_ZOOM");
        mnuCameraControl.Text = Vigil.Localization.Languages.GetLanString("IDS_CAMERACONTROL");
        mnuQuickSearch.Text = Vigil.Localization.Languages.GetLanString("IDS_QUICKSEARCH");
        mnuQuickSearchSearch.Text = Vigil.Localization.Languages.GetLanString("IDS_SEARCH");
        mnuQuickSearchOneMinute.Text = Vigil.Localization.Languages.GetLanString("IDS_ONEMINUTE");
        mnuQuickSearchFiveMinutes.Text = Vigil.Localization.Languages.GetLanString("IDS_FIVEMINUTES");
        mnuQuickSearchTenMinutes.Text = Vigil.Localization.Languages.GetLanString("IDS_TENMINUTES");
        mnuQuickSearchInstantReplay.Text = Vigil.Localization.Languages.GetLanString("IDS_INSTANT_REPLAY");
        mnuAudioTalk.Text = Vigil.Localization.Languages.GetLanString("IDS_AUDIO_TALK");
        mnuQuadView.Text = Vigil.Localization.Languages.GetLanString("IDS_QUAD_VIEW");
        mnuPanoramaView.Text = Vigil.Localization.Languages.GetLanString("IDS_PANORAMA_VIEW");
        mnuSubStream.Text = Vigil.Localization.Languages.GetLanString("IDS_SUB_STREAM");
        mnuReducedResolution.Text = Vigil.Localization.Languages.GetLanString("IDS_REDUCED_RESOLUTION");
        mnuPanaPTZCtrl.Text = Vigil.Localization.Languages.GetLanString("IDS_PANORAMA_PTZ");
        mnu360andSrc.Text = Vigil.Localization.Languages.GetLanString("IDS_SOURCE_360_VIEW");
        mnuSrcVideoOnlyRotateDisabled.Text = Vigil.Localization.Languages.GetLanString("IDS_SOURCE_VIDEO_ONLY") + " (" + Vigil.Localization.Languages.GetLanString("IDS_ROTATE") + " " + Vigil.Localization.Languages.GetLanString("IDS_DISABLED") + ")";
        mnuQuad.Text = Vigil.Localization.Languages.GetLanString("IDS_QUAD_VIEW");
        mnuQuadTrue.Text = Vigil.Localization.Languages.GetLanString("IDS_QUAD_TRUE_VIEW");
        mnuVADisplay.Text = Vigil.Localization.Languages.GetLanString("IDS_ANALYTICS");
        mnuPTZ.Text = Vigil.Localization.Languages.GetLanString("IDS_NORMAL_VIEW");
        mnuDigitalPtzEnabled.Text = Vigil.Localization.Languages.GetLanString("IDS_DIGITAL_PTZ");
        mnuDigitalPTZPreset.Text = Vigil.Localization.Languages.GetLanString("IDS_DIGITAL_PRESET");
        mnuPhysicalPTZPreset.Text = Vigil.Localization.Languages.GetLanString("IDS_PHYSICAL_PRESET");
        mnuPriorityAudio.Text = Vigil.Localization.Languages.GetLanString("IDS_PRIORITY_AUDIO");
        mnuOSDVisible.Text = Vigil.Localization.Languages.GetLanString("IDS_TURNOSDON");
        mnuPopupLivePreBuffer.Text = Vigil.Localization.Languages.GetLanString("IDS_VIDEO_PRE_BUFFER");
        mnuPreBufferAutoSense.Text = Vigil.Localization.Languages.GetLanString("IDS_ENABLE_BUFFERING");
        mnuPreBufferDisabled.Text = Vigil.Localization.Languages.GetLanString("IDS_DISABLED");
        mnuWindow.Text = Vigil.Localization.Languages.GetLanString("IDS_MDIMNUWINDOW");
        mnuShowHeader.Text = Vigil.Localization.Languages.GetLanString("IDS_SHOW_TITLE");
        mnuShowSideControls.Text = Vigil.Localization.Languages.GetLanString("IDS_SHOW_SIDE_CONTROLS");
        mnuShowFooter.Text = Vigil.Localization.Languages.GetLanString("IDS_SHOW_STREAM_INFO");
        mnuDoor.Text = Vigil.Localization.Languages.GetLanString("IDS_GARBENIA_DOOR");
        mnuDisplayTimestamp.Text = Vigil.Localization.Languages.GetLanString("IDS_DISPLAY_SERVER_TIMESTAMPS");
    }

    private void RegisterEvent() {
        mnuCameraControl.Click += (sender, e) =>  _liveViewerForm.ShowCameraControl();

        mnuCopy.Click += (sender, e) =>  _liveViewerForm.CopyImageToClipboard(false, false);

        mnuCopyZoomed.Click += (sender, e) =>  _liveViewerForm.CopyImageToClipboard(true, false);

        mnuCopyOSD.Click += (sender, e) =>  _liveViewerForm.CopyImageToClipboard(false, true);
        
        mnuOSDVisible.Click += (sender, e) => _liveViewerForm.OSDVisible(!mnuOSDVisible.Checked);

        mnuPopupStop.Click += (sender, e) => _liveViewerForm.StopFeed();

        mnuPopupSlow.Click += (sender, e) => _liveViewerForm.SetFeedSpeed(ePlaySpeed.eSlow);
        mnuPopupSlow.CheckedChanged += MnuPopup_CheckedChanged;

        mnuPopupMedium.Click += (sender, e) => _liveViewerForm.SetFeedSpeed(ePlaySpeed.eMedium);
        mnuPopupMedium.CheckedChanged += MnuPopup_CheckedChanged;

        mnuPopupTurbo.Click += (sender, e) => _liveViewerForm.SetFeedSpeed(ePlaySpeed.eTurbo);
        mnuPopupTurbo.CheckedChanged += MnuPopup_CheckedChanged;

        mnuPopupFast.Click += (sender, e) => _liveViewerForm.SetFeedSpeed(ePlaySpeed.eFast);
        mnuPopupFast.CheckedChanged += MnuPopup_CheckedChanged;

        mnuPopupFullMotion.Click += (sender, e) => _liveViewerForm.SetFeedSpeed(ePlaySpeed.eMaximum);
        mnuPopupFullMotion.CheckedChanged += MnuPopup_CheckedChanged;

        mnuPopupAutoSpeed.Click += (sender, e) => _liveViewerForm.AutoSpeed(true);
        mnuPopupAutoSpeed.CheckedChanged += MnuPopupAutoSpeed_CheckedChanged;

        mnuPopupFrameByFrame.Click += (sender, e) =>
           {
               _liveViewerForm.SetLiveFrameMode(
                   mnuPopupFrameByFrame.Checked
                       ? EnumLiveFrameMode.eAssembledFrame
                       : EnumLiveFrameMode.eFrameByFrame);
           };

        mnuPreBufferAutoSense.Click += (sender, e) => _liveViewerForm.PreBufferAutoSense(!mnuPreBufferAutoSense.Checked);

        mnuPreBufferDisabled.Click += (sender, e) =>
           {
               _liveViewerForm.AdjustPreBuffer(0);
               _liveViewerForm.PreBufferAutoSense(false);
           };

        mnuPreBuffer50.Click += (sender, e) =>
           {
               _liveViewerForm.AdjustPreBuffer(50);
               _liveViewerForm.PreBufferAutoSense(false);
           };

        mnuPreBuffer100.Click += (sender, e) =>
           {
               _liveViewerForm.AdjustPreBuffer(100);
               _liveViewerForm.PreBufferAutoSense(false);
           };

        mnuPreBuffer250.Click += (sender, e) =>
           {
               _liveViewerForm.AdjustPreBuffer(250);
               _liveViewerForm.PreBufferAutoSense(false);
           };

        mnuPreBuffer500.Click += (sender, e) =>
           {
               _liveViewerForm.AdjustPreBuffer(500);
               _liveViewerForm.PreBufferAutoSense(false);
           };

        mnuPreBuffer1000.Click += (sender, e) =>
           {
               _liveViewerForm.AdjustPreBuffer(1000);
               _liveViewerForm.PreBufferAutoSense(false);
           };

        mnuPreBuffer2000.Click += (sender, e) =>
           {
               _liveViewerForm.AdjustPreBuffer(2000);
               _liveViewerForm.PreBufferAutoSense(false);
           };

        mnuQuality20.Click += (sender, e) => _liveViewerForm.AdjustQuality(20);

        mnuQuality40.Click += (sender, e) => _liveViewerForm.AdjustQuality(40);

        mnuQuality60.Click += (sender, e) => _liveViewerForm.AdjustQuality(60);

        mnuQuality80.Click += (sender, e) => _liveViewerForm.AdjustQuality(80);

        mnu176.Click += (sender, e) => _liveViewerForm.AdjustSize(176);

        mnu352.Click += (sender, e) => _liveViewerForm.AdjustSize(352);

        mnu704.Click += (sender, e) => _liveViewerForm.AdjustSize(704);

        mnuQuickSearchFiveMinutes.Click += (sender, e) => _liveViewerForm.PerformQuickSearch(5, false);

        mnuQuickSearchOneMinute.Click += (sender, e) => _liveViewerForm.PerformQuickSearch(1, false);

        mnuQuickSearchTenMinutes.Click += (sender, e) => _liveViewerForm.PerformQuickSearch(10, false);

        mnuQuickSearchInstantReplay.Click += (sender, e) => _liveViewerForm.PerformQuickSearch(
            (int)SettingsManager.GetSettingInstance<PlaybackSettings>().InstantReplayPreBuffer, true);

        mnuSubStream.Click += (sender, e) => _liveViewerForm.SetSubStream(!mnuSubStream.Checked);

        mnuReducedResolution.Click += (sender, e) => _liveViewerForm.SetReducedResolution(!mnuReducedResolution.Checked);

        mnuShowHeader.Click += (sender, e) =>
           {
               mnuShowHeader.Checked = !mnuShowHeader.Checked;
               CSnapLayout.AutoHideHeader = !mnuShowHeader.Checked;
           };

        mnuShowSideControls.Click += (sender, e) =>
           {
               mnuShowSideControls.Checked = !mnuShowSideControls.Checked;
               CSnapLayout.AutoHideSideControls = !mnuShowSideControls.Checked;
           };

        mnuShowFooter.Click += (sender, e) =>
           {
               mnuShowFooter.Checked = !mnuShowFooter.Checked;
               CSnapLayout.AutoHideFooter = !mnuShowFooter.Checked;
           };

        mnuZoom.Click += (sender, e) => 
           {
               _liveViewerForm.ZoomEnabled();
               //enable the right click zoom operation 
               LocalServices.ZoomProvider.Show();
           };

        mnuQuadView.Click += (sender, e) =>  _liveViewerForm.WideAngleCtrl(eViewMode.eQuadViewMode);

        mnuPanoramaView.Click += (sender, e) =>  _liveViewerForm.WideAngleCtrl(eViewMode.ePanaViewMode);

        mnuSrcVideoOnlyRotateDisabled.Click += (sender, e) =>
           {
               _liveViewerForm.PanaPTZMode(ePanoDisplayType.eSourceVideoOnly);
               mnuSrcVideoOnlyRotateDisabled.Checked = true;
               mnuSrcVideoOnlyRotateEnabled.Checked = false;
               mnu360andSrc.Checked = false;
               _liveViewerForm.RotateCtrl(false);
           };

        mnuSrcVideoOnlyRotateEnabled.Click += (sender, e) =>
           {
               _liveViewerForm.PanaViewType(-1);
               _liveViewerForm.PanaPTZMode(ePanoDisplayType.eSourceVideoOnly);
               mnuSrcVideoOnlyRotateDisabled.Checked = false;
               mnuSrcVideoOnlyRotateEnabled.Checked = true;
               mnu360andSrc.Checked = false;
               mnuPTZ.Checked = false;
               mnuPerimeter.Checked = false;
               mnuQuad.Checked = false;
               _liveViewerForm.RotateCtrl(true);
           };

        mnu360andSrc.Click += (sender, e) =>
           {
               _liveViewerForm.PanaPTZMode(ePanoDisplayType.eSourceAnd360);
               mnuSrcVideoOnlyRotateDisabled.Checked = false;
               mnuSrcVideoOnlyRotateEnabled.Checked = false;
               mnu360andSrc.Checked = true;

               if (LocalServices.LiveProvider.IsCameraControlUILoaded)
               {
                   LocalServices.LiveProvider.CameraControlUI.Close();
               }
           };

        mnuPTZ.Click += (sender, e) =>
           {
               _liveViewerForm.PanaViewType(0);
               mnuSrcVideoOnlyRotateEnabled.Checked = false;
               mnuPTZ.Checked = true;
               mnuPerimeter.Checked = false;
               mnuQuad.Checked = false;
               mnuQuadTrue.Checked = false;
               _liveViewerForm.RotateCtrl(false);
           };

        mnuPerimeter.Click += (sender, e) =>
           {
               _liveViewerForm.PanaViewType(2);
               mnuSrcVideoOnlyRotateEnabled.Checked = false;
               mnuPTZ.Checked = false;
               mnuPerimeter.Checked = true;
               mnuQuad.Checked = false;
               mnuQuadTrue.Checked = false;
               _liveViewerForm.RotateCtrl(false);
           };

        mnuQuad.Click += (sender, e) =>
           {
               _liveViewerForm.TrueQuad = false;
               _liveViewerForm.PanaViewType(1);
               mnuSrcVideoOnlyRotateEnabled.Checked = false;
               mnuPTZ.Checked = false;
               mnuPerimeter.Checked = false;
               mnuQuad.Checked = true;
               mnuQuadTrue.Checked = false;
               if(LocalServices.LiveProvider.IsCameraControlUILoaded){
                   LocalServices.LiveProvider.CameraControlUI.Close();
               }
           };

        mnuQuadTrue.Click += (sender, e) =>
           {
               _liveViewerForm.TrueQuad = true;
               _liveViewerForm.PanaViewType(1);
               mnuSrcVideoOnlyRotateEnabled.Checked = false;
               mnuPTZ.Checked = false;
               mnuPerimeter.Checked = false;
               mnuQuad.Checked = false;
               mnuQuadTrue.Checked = true;
               if(LocalServices.LiveProvider.IsCameraControlUILoaded){
                 LocalServices.LiveProvider.CameraControlUI.Close();
               }
           };

        mnuDigitalPtzEnabled.Click += (sender, e) => 
               _liveViewerForm.DigitalPTZCtrl(!mnuDigitalPtzEnabled.Checked);

        mnuPriorityAudio.Click += (sender, e) =>
           {
               _liveViewerForm.SelectPriorityAudio(!mnuPriorityAudio.Checked, true);
           };

        mnuQuickSearchSearch.Click += (sender, e) =>
               Program.MainForm.ShowSearchScreen(_serverObject, _cameraNumber, true);

        mnuDisplayTimestamp.Click += (sender, e) => Program.MainForm.ToggleTimestampOSD();
    }

    void MnuPopupAutoSpeed_CheckedChanged(object sender, EventArgs e)
    {
        if (_initializing)
        {
            return;
        }

        var menu = sender as System.Windows.Forms.ToolStripMenuItem;
        if (menu.Checked)
        {
            mnuPopupSlow.Checked = false;
            mnuPopupMedium.Checked = false;
            mnuPopupTurbo.Checked = false;
            mnuPopupFast.Checked = false;
            mnuPopupFullMotion.Checked = false;
        }
    }

    void MnuPopup_CheckedChanged(object sender, EventArgs e)
    {
        if (_initializing)
        {
            return;
        }

        var menu = sender as System.Windows.Forms.ToolStripMenuItem;
        if (menu.Checked)
        {
            mnuPopupAutoSpeed.Checked = false;
            _liveViewerForm.AutoSpeed(false);
        }
    }

    private void MnuVaSettings_Click(object sender, EventArgs e)
    {
        object[] array = _mnuVaSettings;
        _liveViewerForm.VASettings(Array.IndexOf(array, sender), ((System.Windows.Forms.ToolStripMenuItem)sender).Checked);
    }

    private void PopulateVaSettings() {
        var vaSetting = _liveFeedObject;
        if (vaSetting != null) {
            var videoAnalyticsSettings = CVideoAnalytics.VADisplaySettings.GetVADisplaySettings(
                (bool bSet, long intPtr) => _liveFeedObject.VASettings(bSet, intPtr));
            var nValidFlag = 0;
            for (var i = 0; i < 13; i++) {
                var sName = vaSetting.get_VASettingName(i);
                if (sName.Length > 0) {
                    _mnuVaSettings[i].Checked = videoAnalyticsSettings.nSettings[i] != 0;
                    _mnuVaSettings[i].Text = sName;
                    _mnuVaSettings[i].Available = true;

                    _mnuVaSettings[i].Click -= MnuVaSettings_Click;
                    _mnuVaSettings[i].Click += MnuVaSettings_Click;
                    nValidFlag++;
                }
                else {
                    _mnuVaSettings[i].Available = false;
                }
            }
            if (nValidFlag == 1){
                _mnuVaSettings[0].Checked = false; 
                return; 
            }
        }
    }

    private void LoadRelaySettings() {
        ToolStripMenuItem toolStripMenuItem = null;
        var relayAvailable = false;
        _mnuRelay_0.Available = true;
        mnuRelays.DropDownItems.Clear();
        if (_serverObject != null && _serverObject.LoggedOn && _serverObject.HasPermission(67)) {
            Parser parser = null;
            parser = _serverObject.GetRelayStatus(false, true);
            if (parser != null) {
                mnuRelays.Enabled = true;

                _serverObject.RelayCount = parser.Field("RelayCount", "").ToInt32WithDefault(8);

                var value = "";
                var value2 = "";
                for (var i = 0; i < _serverObject.RelayCount; i++) {
                    var text = parser.Field("RelayCameras" + (i + 1), "");
                    if (text.Length >= _cameraNumber + 1 && text.Substring(_cameraNumber, 1) == "T") {
                        value = parser.Field("RelayEnabled" + (i + 1), "");
                        value2 = parser.Field("RelayName" + (i + 1), "");

                        if (value2 != "") {
                            toolStripMenuItem = new ToolStripMenuItem("R" + (i + 1) + ": " + value2);
                            toolStripMenuItem.Tag = i;
                            mnuRelays.DropDownItems.Add(toolStripMenuItem);
                        }
                        else {
                            toolStripMenuItem = new ToolStripMenuItem(Vigil.Localization.Languages.GetLanString("IDS_RELAY")+ " " + (i + 1));
                            toolStripMenuItem.Tag = i;
                            mnuRelays.DropDownItems.Add(toolStripMenuItem);
                        }

                        if (value.Length > 0) {
                            toolStripMenuItem.Checked = value.ToBooleanWithDefault();
                            toolStripMenuItem.Enabled = true;
                            relayAvailable = true;

                            toolStripMenuItem.Click += (sender, e) =>
                                {
                                    _liveViewerForm.SetRelay(Convert.ToInt32(((ToolStripMenuItem)sender).Tag), !((ToolStripMenuItem)sender).Checked);
                                };
                        }
                        else {
                            toolStripMenuItem.Checked = false;
                            toolStripMenuItem.Enabled = false;
                        }
                    }
                }

                //refresh relay status for the camera tree and main tree
                LocalServices.SiteMap.RefreshRelayStatus(_serverObject);
                var relayStatusData = new RelayStatusData();
                relayStatusData.LoadFromParser(parser);
                Program.MainForm.RefreshRelayTree(_serverObject, relayStatusData);
            }
            else {
                mnuRelays.Enabled = false;
            }
        }
        mnuRelays.Available = relayAvailable;
        if (relayAvailable) {
            _mnuRelay_0.Available = false;
        }
    }

    public void Initialize(ILiveViewerForm oLiveViewerForm, LiveFeed oLiveFeed, bool isVirtualSwitch, bool bHardware, bool bShowOSD) { 
        _initializing = true;
        _liveViewerForm = oLiveViewerForm;
        _serverObject = oLiveFeed.Server;
        _liveFeedObject = oLiveFeed.LiveFeedObject;
        _cameraNumber = oLiveFeed.CameraNumber;

        mnuPopupLiveSpeed.Available = _serverObject.HasPermission(63) && !Program.Force1Fps;
        mnuQuickSearch.Available = _serverObject.HasPermission(60);

        if (oLiveFeed.IsDigitalPreset) {
            mnuCopy.Text = Vigil.Localization.Languages.GetLanString("IDS_COPY_FULL");
            mnuCopyZoomed.Text = Vigil.Localization.Languages.GetLanString("IDS_COPY_PRESET");
        }
        else {
            mnuCopy.Text = Vigil.Localization.Languages.GetLanString("IDS_COPY");
            mnuCopyZoomed.Text = Vigil.Localization.Languages.GetLanString("IDS_COPY_ZOOMED");
        }
        mnuCopyOSD.Text = Vigil.Localization.Languages.GetLanString("IDS_COPY_WITH_OSD");

        mnuCopy.Enabled = !_liveFeedObject.SignalLoss
                        && !_liveFeedObject.LiveError
                        && _liveFeedObject.VideoWidth * _liveFeedObject.VideoHeight > 0;

        if (isVirtualSwitch) {
            mnuCameraControl.Available = false;
            mnuZoom.Available = false;
            mnuCopyZoomed.Available = !bHardware && mnuCopyZoomed.Available;
            mnuPopupStop.Available = false;
            mnuCopy.Available = false;
            mnuCopyOSD.Available = false;
            mnuPopupLivePreBuffer.Available = false;
            mnuQuickSearch.Available = false;
            mnuWindow.Available = false;
        }
        else {
            mnuZoom.Available =  _liveFeedObject.IsDigitalPresetMode == false && !bHardware;

            mnuPopupStop.Available = true;
            mnuCopy.Available = !bHardware;
            mnuCameraControl.Available = _serverObject.IsRealPTZEnabled(_cameraNumber);
        }

        if (bShowOSD) {
            mnuOSDVisible.Available = _serverObject.POSOSDEnabled(_cameraNumber);
            mnuOSDVisible.Checked = oLiveFeed.OSDVisible;
        }
        else
            mnuOSDVisible.Available = false;

        mnuCopyOSD.Available = mnuCopy.Available && mnuOSDVisible.Available && mnuOSDVisible.Checked;
        mnuQuadView.Available = _liveFeedObject.IsWideAngleCam && _liveFeedObject.WideAngleCtrl == eViewMode.ePanaViewMode;
        mnuPanoramaView.Available = _liveFeedObject.IsWideAngleCam && _liveFeedObject.WideAngleCtrl == eViewMode.eQuadViewMode;

        var camType = EnumCameraType.eUnknownProtocol;

        if (_cameraNumber >= 0 && _cameraNumber < _serverObject.CameraControlTypes.Count())
        {
            camType = _serverObject.CameraControlTypes[_cameraNumber];
        }

        if (_cameraNumber >= 0 && _cameraNumber < _serverObject.CameraLensTypes.Count())
        {
            int iCameraLensType = _serverObject.CameraLensTypes[_cameraNumber];
        }
        if (_serverObject.PanoramaPTZRegistration 
            && (camType == EnumCameraType.ePanaPTZ || camType == EnumCameraType.ePanaPTZEx || camType == EnumCameraType.ePanaPTZCeilingMount 
            || camType == EnumCameraType.ePanaPTZWallMount))
        {
            mnuPanaPTZCtrl.Available = oLiveFeed.PictureScreen.DigitalCtrl;
            if (camType == EnumCameraType.ePanaPTZCeilingMount || camType == EnumCameraType.ePanaPTZWallMount)
            {
                int viewType = _liveFeedObject.LegacyViewType;
                int viewCtrl = _liveFeedObject.ViewType;
                bool trueQuad = _liveFeedObject.TrueQuad;
       
                mnuSrcVideoOnlyRotateEnabled.Checked = (viewType == -1);
                mnuQuad.Checked = (viewType >= 0 && viewCtrl == 1 && trueQuad == false);
                mnuQuadTrue.Checked = (viewType >= 0 && viewCtrl == 1 && trueQuad == true);
                mnuPerimeter.Checked = (viewType >= 0 && viewCtrl == 2);
                mnuPTZ.Checked = (viewType >= 0 && viewCtrl == 0);
                
                mnu360andSrc.Available = false;
                mnuSrcVideoOnlyRotateDisabled.Available = false;  
            }
            else
            {
                var panoDisplayType = ePanoDisplayType.eSourceVideoOnly;
                var rotate = false;

                try
                {
                    panoDisplayType = _liveFeedObject.get_PanoDisplayCtrl(0);
                    rotate = _liveFeedObject.get_RotateCtrlEnable(0);                    
                }
                catch
                {
                }

                mnu360andSrc.Checked = (panoDisplayType == ePanoDisplayType.eSourceAnd360);
                mnuSrcVideoOnlyRotateEnabled.Checked = (panoDisplayType == ePanoDisplayType.eSourceVideoOnly) && rotate;
                mnuSrcVideoOnlyRotateDisabled.Checked = (panoDisplayType == ePanoDisplayType.eSourceVideoOnly) && !mnuSrcVideoOnlyRotateEnabled.Checked;

                mnuQuad.Available = false;
                mnuQuadTrue.Available = false;               
                mnuPerimeter.Available = false;
                mnuPTZ.Available = false;                
            }   
        }
        else
        {
            mnuPanaPTZCtrl.Available = false;
        }

        if (camType == EnumCameraType.eSmartScanProtocol || camType == EnumCameraType.eUnknownProtocol) {
            mnuDigitalPtzEnabled.Available = (bHardware == false) && (_liveFeedObject.IsDigitalPresetMode == false);
            mnuDigitalPtzEnabled.Checked = _serverObject.GetDigitalPTZEnabled(_cameraNumber);
        }

        var isPriorityAudioAvailable = false;
        try
        {
            isPriorityAudioAvailable = _serverObject.PriorityAudioChannels != null 
                                       && _cameraNumber < _serverObject.PriorityAudioChannels.Length 
                                       && !_serverObject.PriorityAudioChannels[_cameraNumber].Equals(Vigil.Localization.Languages.GetLanString("IDS_DISABLED")) 
                                       && !string.IsNullOrEmpty(_serverObject.PriorityAudioChannels[_cameraNumber]);
        }
        catch
        {}

        if (isPriorityAudioAvailable)
        {
            string sAudioName = _serverObject.PriorityAudioChannels[_cameraNumber];
            if (_serverObject.AudioNames.Any(elem => string.Compare(elem, sAudioName, true) == 0))
            {
                mnuPriorityAudio.Available = true;
                mnuPriorityAudio.Checked = oLiveFeed.SelectPriorityAudio;
            }
            else
            {
                mnuPriorityAudio.Available = false;
            }
        }
        else
        {
            mnuPriorityAudio.Available = false;
        }

        sep0.Available = false;
        sep1.Available = false;
        mnuQuality.Available = false;
        mnuSize.Available = false;

        if (LocalServices.LiveSpeedAdjuster.AutoAdjustSpeed) {
            mnuPopupAutoSpeed.Available = true;
            mnuPopupAutoSpeed.Checked = oLiveFeed.AutoSpeed;
        }
        else {
            mnuPopupAutoSpeed.Available = false;
        }

        if (!_liveViewerForm.LiveFeed.AutoSpeed || _liveViewerForm.SuppressAutoSpeed) {
            var playSpeed = _liveFeedObject.FeedSpeed;

            mnuPopupSlow.Checked = (playSpeed == ePlaySpeed.eSlow);
            mnuPopupMedium.Checked = (playSpeed == ePlaySpeed.eMedium);
            mnuPopupFast.Checked = (playSpeed == ePlaySpeed.eFast);
            mnuPopupTurbo.Checked = (playSpeed == ePlaySpeed.eTurbo);
            mnuPopupFullMotion.Checked = playSpeed == ePlaySpeed.eMaximum;
        }
        else {
            mnuPopupSlow.Checked = false;
            mnuPopupMedium.Checked = false;
            mnuPopupFast.Checked = false;
            mnuPopupTurbo.Checked = false;
            mnuPopupFullMotion.Checked = false;
        }


        var preBuffer = _liveFeedObject.PreBuffer;
        mnuPreBufferDisabled.Checked = false;
        mnuPreBuffer50.Checked = false;
        mnuPreBuffer100.Checked = false;
        mnuPreBuffer250.Checked = false;
        mnuPreBuffer500.Checked = false;
        mnuPreBuffer1000.Checked = false;
        mnuPreBuffer2000.Checked = false;
        mnuPreBufferDisabled.Text = Vigil.Localization.Languages.GetLanString("IDS_DISABLED");
        mnuPreBuffer50.Text = "50ms";
        mnuPreBuffer100.Text = "100ms";
        mnuPreBuffer250.Text = "250ms";
        mnuPreBuffer500.Text = "500ms";
        mnuPreBuffer1000.Text = "1000ms";
        mnuPreBuffer2000.Text = "2000ms";

        if (_liveFeedObject.AutoPreBuffer) {
            if (preBuffer <= 0) {
                mnuPreBufferDisabled.Text = "* " + Vigil.Localization.Languages.GetLanString("IDS_DISABLED");
            }
            else if (preBuffer <= 50) {
                mnuPreBuffer50.Text = "* 50ms";
            }
            else if (preBuffer <= 100) {
                mnuPreBuffer100.Text = "* 100ms";
            }
            else if (preBuffer <= 250) {
                mnuPreBuffer250.Text = "* 250ms";
            }
            else if (preBuffer <= 500) {
                mnuPreBuffer500.Text = "* 500ms";
            }
            else if (preBuffer <= 1000) {
                mnuPreBuffer1000.Text = "* 1000ms";
            }
            else {
                mnuPreBuffer2000.Text = "* 2000ms";
            }
        }
        else {
            if (preBuffer <= 0) {
                mnuPreBufferDisabled.Checked = true;
            }
            else if (preBuffer <= 50) {
                mnuPreBuffer50.Checked = true;
            }
            else if (preBuffer <= 100) {
                mnuPreBuffer100.Checked = true;
            }
            else if (preBuffer <= 250) {
                mnuPreBuffer250.Checked = true;
            }
            else if (preBuffer <= 500) {
                mnuPreBuffer500.Checked = true;
            }
            else if (preBuffer <= 1000) {
                mnuPreBuffer1000.Checked = true;
            }
            else {
                mnuPreBuffer2000.Checked = true;
            }
        }
        mnuPreBufferAutoSense.Checked = _liveFeedObject.AutoPreBuffer;
        
        PopulateVaSettings();

        var frameMode = _liveFeedObject.LiveFrameMode;

        mnuCopyZoomed.Available = !bHardware && (Math.Abs(oLiveFeed.PictureScreen.ZoomFactor - 1) > double.Epsilon || Math.Abs(oLiveFeed.PictureScreen.DigitalZoomFactor - 0) > double.Epsilon);
        mnuAudioTalk.Enabled = _serverObject.HasPermission(3670);
        mnuAudioTalk.Available = _serverObject.IsAudioTalkEnabled(_cameraNumber);
        mnuPopupFrameByFrame.Enabled = _liveFeedObject.LiveFrameModeApplicable;
        mnuPopupFrameByFrame.Checked = frameMode == EnumLiveFrameMode.eFrameByFrame;
        mnuVADisplay.Available = bShowOSD && !bHardware;

        LoadRelaySettings();
        SetupWindowMenu(isVirtualSwitch);

        mnuSubStream.Available = _serverObject.IsSubStreamEnabled(_cameraNumber);
        mnuSubStream.Checked = _liveFeedObject.SubStream;
        mnuSubStream.Enabled = _serverObject.HasRemoteMainStreamPermission();

        mnuReducedResolution.Available = !mnuSubStream.Available && _serverObject.IsAllowRapidStreamOnLive;
        mnuReducedResolution.Checked = _liveFeedObject.ReducedResolution;
        mnuReducedResolution.Enabled = _serverObject.HasRemoteMainStreamPermission();

        if (camType == EnumCameraType.ePanaPTZEx) { 
            mnuSrcVideoOnlyRotateEnabled.Text = Vigil.Localization.Languages.GetLanString("IDS_PANORAMA_VIEW");
        } else {
            mnuSrcVideoOnlyRotateEnabled.Text = Vigil.Localization.Languages.GetLanString("IDS_SOURCE_VIDEO_ONLY") + " (" + Vigil.Localization.Languages.GetLanString("IDS_ROTATE") + " " + Vigil.Localization.Languages.GetLanString("IDS_ENABLED") + ")";
        }
        mnuPerimeter.Text = Vigil.Localization.Languages.GetLanString("IDS_PANORAMA_VIEW");
        mnuDigitalPTZPreset.DropDownItems.Clear();
        mnuDigitalPTZPreset.Available = false;
        var digitalPresets = _serverObject.GetDigitalPTZPresetsByCamera(_cameraNumber);
        if (digitalPresets != null && digitalPresets.Count > 0 && !oLiveFeed.Suspended && !bHardware) {
            mnuDigitalPTZPreset.Available = true;
            var vigilDigitalPresetItem = new ToolStripMenuItem(oLiveFeed.CameraName);
            vigilDigitalPresetItem.Checked = oLiveFeed.DigitalPresetNo.Equals(-1);
            if (!vigilDigitalPresetItem.Checked) {
                vigilDigitalPresetItem.Click += (sender, e) => {
                    _liveViewerForm.ChangeDigitalPTZPreset(-1);
                };
            }
            mnuDigitalPTZPreset.DropDownItems.Add(vigilDigitalPresetItem);

            foreach (var i in digitalPresets.Keys) {
                var presetItem = new ToolStripMenuItem(digitalPresets[i].Description);
                if (oLiveFeed.DigitalPresetNo.Equals(i)) {
                    presetItem.Checked = true;
                }
                else {
                    var no = i;
                    presetItem.Click += (sender, e) => {
                        _liveViewerForm.ChangeDigitalPTZPreset(no);
                    };
                }
                mnuDigitalPTZPreset.DropDownItems.Add(presetItem);
            }
        }

        

        mnuPhysicalPTZPreset.DropDownItems.Clear();
        mnuPhysicalPTZPreset.Available = false;
        var physicalPresets = _serverObject.GetPhysicalPTZPresetsByCamera(_cameraNumber);
        if (physicalPresets != null && physicalPresets.Count > 0) {
            mnuPhysicalPTZPreset.Available = true;
            foreach (var i in physicalPresets.Keys) {
                var presetItem = new ToolStripMenuItem(physicalPresets[i].Description);
                if (oLiveFeed.PhysicalPresetNo.Equals(i)) {
                    presetItem.Checked = true;
                }
                else {
                    var no = i;
                    presetItem.Click += (sender, e) => {
                        _liveViewerForm.ChangePhysicalPTZPreset(no);
                    };
                }
                mnuPhysicalPTZPreset.DropDownItems.Add(presetItem);
            }   
        }

        mnuDisplayTimestamp.Checked = LocalServices.LiveProvider.TimestampVisible;
        _initializing = false;
    }

    public void Initialize(ILiveViewerForm liveViewerForm) {
        _initializing = true;
        _liveViewerForm = liveViewerForm;
        foreach (var t in Items)
            ((ToolStripItem)t).Available = false;

        SetupWindowMenu(false);

        mnuPopupStop.Available = true;

        _initializing = false;
    }

    private void SetupWindowMenu(bool isVirtualSwitch) {
        mnuShowHeader.Checked = !CSnapLayout.AutoHideHeader;
        mnuShowSideControls.Checked = !CSnapLayout.AutoHideSideControls;
        mnuShowFooter.Checked = !CSnapLayout.AutoHideFooter;
    }

	/// <summary>
	/// Clean up any resources being used.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
        if (disposing && components != null) {
            components.Dispose();
        }
        base.Dispose(disposing);
	}

	#region Component Designer generated code
	/// <summary>
	/// Required method for Designer support - do not modify 
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent() {
            this.mnuZoom = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCameraControl = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCopyZoomed = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCopyOSD = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPopupStop = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOSDVisible = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuQuadView = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPanoramaView = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDigitalPtzEnabled = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPanaPTZCtrl = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSrcVideoOnlyRotateEnabled = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSrcVideoOnlyRotateDisabled = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu360andSrc = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPerimeter = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPTZ = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuQuad = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuQuadTrue = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPriorityAudio = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuVADisplay = new System.Windows.Forms.ToolStripMenuItem();
            this._mnuVASettings_0 = new System.Windows.Forms.ToolStripMenuItem();
            this._mnuVASettings_1 = new System.Windows.Forms.ToolStripMenuItem();
            this._mnuVASettings_2 = new System.Windows.Forms.ToolStripMenuItem();
            this._mnuVASettings_3 = new System.Windows.Forms.ToolStripMenuItem();
            this._mnuVASettings_4 = new System.Windows.Forms.ToolStripMenuItem();
            this._mnuVASettings_5 = new System.Windows.Forms.ToolStripMenuItem();
            this._mnuVASettings_6 = new System.Windows.Forms.ToolStripMenuItem();
            this._mnuVASettings_7 = new System.Windows.Forms.ToolStripMenuItem();
            this._mnuVASettings_8 = new System.Windows.Forms.ToolStripMenuItem();
            this._mnuVASettings_9 = new System.Windows.Forms.ToolStripMenuItem();
            this._mnuVASettings_10 = new System.Windows.Forms.ToolStripMenuItem();
            this._mnuVASettings_11 = new System.Windows.Forms.ToolStripMenuItem();
            this._mnuVASettings_12 = new System.Windows.Forms.ToolStripMenuItem();
            this.sep0 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuQuality = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuQuality20 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuQuality40 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuQuality60 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuQuality80 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSize = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu176 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu352 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu704 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPopupLiveSpeed = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPopupSlow = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPopupMedium = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPopupFast = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPopupTurbo = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPopupFullMotion = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPopupAutoSpeed = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPopupFrameByFrame = new System.Windows.Forms.ToolStripMenuItem();
            this.sep1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuRelays = new System.Windows.Forms.ToolStripMenuItem();
            this._mnuRelay_0 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuQuickSearch = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuQuickSearchSearch = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuQuickSearchOneMinute = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuQuickSearchFiveMinutes = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuQuickSearchTenMinutes = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuQuickSearchInstantReplay = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAudioTalk = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSubStream = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuReducedResolution = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuWindow = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuShowHeader = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuShowSideControls = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuShowFooter = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPopupLivePreBuffer = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPreBufferAutoSense = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSep = new System.Windows.Forms.ToolStripSeparator();
            this.mnuPreBufferDisabled = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPreBuffer50 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPreBuffer100 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPreBuffer250 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPreBuffer500 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPreBuffer1000 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPreBuffer2000 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDigitalPTZPreset = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPhysicalPTZPreset = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDoor = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDisplayTimestamp = new System.Windows.Forms.ToolStripMenuItem();
            this.SuspendLayout();
            // 
            // mnuZoom
            // 
            this.mnuZoom.Name = "mnuZoom";
            this.mnuZoom.Size = new System.Drawing.Size(204, 22);
            this.mnuZoom.Text = "Zoom";
            // 
            // mnuCameraControl
            // 
            this.mnuCameraControl.Name = "mnuCameraControl";
            this.mnuCameraControl.Size = new System.Drawing.Size(204, 22);
            this.mnuCameraControl.Text = "_Camera Control";
            // 
            // mnuCopy
            // 
            this.mnuCopy.Name = "mnuCopy";
            this.mnuCopy.Size = new System.Drawing.Size(204, 22);
            this.mnuCopy.Text = "Copy";
            // 
            // mnuCopyZoomed
            // 
            this.mnuCopyZoomed.Name = "mnuCopyZoomed";
            this.mnuCopyZoomed.Size = new System.Drawing.Size(204, 22);
            this.mnuCopyZoomed.Text = "_Copy Zoomed";
            // 
            // mnuCopyOSD
            // 
            this.mnuCopyOSD.Name = "mnuCopyOSD";
            this.mnuCopyOSD.Size = new System.Drawing.Size(204, 22);
            this.mnuCopyOSD.Text = "_Copy With OSD";
            // 
            // mnuPopupStop
            // 
            this.mnuPopupStop.Name = "mnuPopupStop";
            this.mnuPopupStop.Size = new System.Drawing.Size(204, 22);
            this.mnuPopupStop.Text = "&Stop";
            // 
            // mnuOSDVisible
            // 
            this.mnuOSDVisible.Name = "mnuOSDVisible";
            this.mnuOSDVisible.Size = new System.Drawing.Size(204, 22);
            this.mnuOSDVisible.Text = "_OSD Visible";
            // 
            // mnuQuadView
            // 
            this.mnuQuadView.Name = "mnuQuadView";
            this.mnuQuadView.Size = new System.Drawing.Size(204, 22);
            this.mnuQuadView.Text = "_Quad View";
            this.mnuQuadView.Visible = false;
            // 
            // mnuPanoramaView
            // 
            this.mnuPanoramaView.Name = "mnuPanoramaView";
            this.mnuPanoramaView.Size = new System.Drawing.Size(204, 22);
            this.mnuPanoramaView.Text = "_Panorama View";
            this.mnuPanoramaView.Visible = false;
            // 
            // mnuDigitalPtzEnabled
            // 
            this.mnuDigitalPtzEnabled.Checked = true;
            this.mnuDigitalPtzEnabled.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mnuDigitalPtzEnabled.Name = "mnuDigitalPtzEnabled";
            this.mnuDigitalPtzEnabled.Size = new System.Drawing.Size(204, 22);
            this.mnuDigitalPtzEnabled.Text = "_Digital PTZ";
            this.mnuDigitalPtzEnabled.Visible = false;
            // 
            // mnuPanaPTZCtrl
            // 
            this.mnuPanaPTZCtrl.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuSrcVideoOnlyRotateEnabled,
            this.mnuSrcVideoOnlyRotateDisabled,
            this.mnu360andSrc,
            this.mnuPerimeter,
            this.mnuPTZ,
            this.mnuQuad,
            this.mnuQuadTrue});
            this.mnuPanaPTZCtrl.Name = "mnuPanaPTZCtrl";
            this.mnuPanaPTZCtrl.Size = new System.Drawing.Size(204, 22);
            this.mnuPanaPTZCtrl.Text = "_Pana PTZ";
            this.mnuPanaPTZCtrl.Visible = false;
            // 
            // mnuSrcVideoOnlyRotateEnabled
            // 
            this.mnuSrcVideoOnlyRotateEnabled.Name = "mnuSrcVideoOnlyRotateEnabled";
            this.mnuSrcVideoOnlyRotateEnabled.Size = new System.Drawing.Size(269, 22);
            this.mnuSrcVideoOnlyRotateEnabled.Text = "_Source Video Only (Rotate Enabled)";
            // 
            // mnuSrcVideoOnlyRotateDisabled
            // 
            this.mnuSrcVideoOnlyRotateDisabled.Name = "mnuSrcVideoOnlyRotateDisabled";
            this.mnuSrcVideoOnlyRotateDisabled.Size = new System.Drawing.Size(269, 22);
            this.mnuSrcVideoOnlyRotateDisabled.Text = "_Source Video Only (Rotate Disabled)";
            // 
            // mnu360andSrc
            // 
            this.mnu360andSrc.Name = "mnu360andSrc";
            this.mnu360andSrc.Size = new System.Drawing.Size(269, 22);
            this.mnu360andSrc.Text = "_360 and Source Video";
            // 
            // mnuPerimeter
            // 
            this.mnuPerimeter.Name = "mnuPerimeter";
            this.mnuPerimeter.Size = new System.Drawing.Size(269, 22);
            this.mnuPerimeter.Text = "_Perimeter";
            // 
            // mnuPTZ
            // 
            this.mnuPTZ.Name = "mnuPTZ";
            this.mnuPTZ.Size = new System.Drawing.Size(269, 22);
            this.mnuPTZ.Text = "_PTZ";
            // 
            // mnuQuad
            // 
            this.mnuQuad.Name = "mnuQuad";
            this.mnuQuad.Size = new System.Drawing.Size(269, 22);
            this.mnuQuad.Text = "_Quad";
            // 
            // mnuQuadTrue
            // 
            this.mnuQuadTrue.Name = "mnuQuadTrue";
            this.mnuQuadTrue.Size = new System.Drawing.Size(269, 22);
            this.mnuQuadTrue.Text = "_Quad True";
            // 
            // mnuPriorityAudio
            // 
            this.mnuPriorityAudio.Name = "mnuPriorityAudio";
            this.mnuPriorityAudio.Size = new System.Drawing.Size(204, 22);
            this.mnuPriorityAudio.Text = "_priority audio";
            // 
            // mnuVADisplay
            // 
            this.mnuVADisplay.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._mnuVASettings_0,
            this._mnuVASettings_1,
            this._mnuVASettings_2,
            this._mnuVASettings_3,
            this._mnuVASettings_4,
            this._mnuVASettings_6,
            this._mnuVASettings_12,
            this._mnuVASettings_11,
            this._mnuVASettings_5,
            this._mnuVASettings_7,
            this._mnuVASettings_8,
            this._mnuVASettings_9,
            this._mnuVASettings_10});
            this.mnuVADisplay.Name = "mnuVADisplay";
            this.mnuVADisplay.Size = new System.Drawing.Size(204, 22);
            this.mnuVADisplay.Text = "Analytics";
            // 
            // _mnuVASettings_0
            // 
            this._mnuVASettings_0.Name = "_mnuVASettings_0";
            this._mnuVASettings_0.Size = new System.Drawing.Size(116, 22);
            this._mnuVASettings_0.Text = "Settings";
            // 
            // _mnuVASettings_1
            // 
            this._mnuVASettings_1.Name = "_mnuVASettings_1";
            this._mnuVASettings_1.Size = new System.Drawing.Size(116, 22);
            this._mnuVASettings_1.Text = "Settings";
            // 
            // _mnuVASettings_2
            // 
            this._mnuVASettings_2.Name = "_mnuVASettings_2";
            this._mnuVASettings_2.Size = new System.Drawing.Size(116, 22);
            this._mnuVASettings_2.Text = "Settings";
            // 
            // _mnuVASettings_3
            // 
            this._mnuVASettings_3.Name = "_mnuVASettings_3";
            this._mnuVASettings_3.Size = new System.Drawing.Size(116, 22);
            this._mnuVASettings_3.Text = "Settings";
            // 
            // _mnuVASettings_4
            // 
            this._mnuVASettings_4.Name = "_mnuVASettings_4";
            this._mnuVASettings_4.Size = new System.Drawing.Size(116, 22);
            this._mnuVASettings_4.Text = "Settings";
            // 
            // _mnuVASettings_5
            // 
            this._mnuVASettings_5.Name = "_mnuVASettings_5";
            this._mnuVASettings_5.Size = new System.Drawing.Size(116, 22);
            this._mnuVASettings_5.Text = "Settings";
            // 
            // _mnuVASettings_6
            // 
            this._mnuVASettings_6.Name = "_mnuVASettings_6";
            this._mnuVASettings_6.Size = new System.Drawing.Size(116, 22);
            this._mnuVASettings_6.Text = "Settings";
            // 
            // _mnuVASettings_7
            // 
            this._mnuVASettings_7.Name = "_mnuVASettings_7";
            this._mnuVASettings_7.Size = new System.Drawing.Size(116, 22);
            this._mnuVASettings_7.Text = "Settings";
            // 
            // _mnuVASettings_8
            // 
            this._mnuVASettings_8.Name = "_mnuVASettings_8";
            this._mnuVASettings_8.Size = new System.Drawing.Size(116, 22);
            this._mnuVASettings_8.Text = "Settings";
            // 
            // _mnuVASettings_9
            // 
            this._mnuVASettings_9.Name = "_mnuVASettings_9";
            this._mnuVASettings_9.Size = new System.Drawing.Size(116, 22);
            this._mnuVASettings_9.Text = "Settings";
            // 
            // _mnuVASettings_10
            // 
            this._mnuVASettings_10.Name = "_mnuVASettings_10";
            this._mnuVASettings_10.Size = new System.Drawing.Size(116, 22);
            this._mnuVASettings_10.Text = "Settings";
            // 
            // _mnuVASettings_11
            // 
            this._mnuVASettings_11.Name = "_mnuVASettings_11";
            this._mnuVASettings_11.Size = new System.Drawing.Size(116, 22);
            this._mnuVASettings_11.Text = "Settings";
            // 
            // _mnuVASettings_12
            // 
            this._mnuVASettings_12.Name = "_mnuVASettings_12";
            this._mnuVASettings_12.Size = new System.Drawing.Size(116, 22);
            this._mnuVASettings_12.Text = "Settings";
            // 
            // sep0
            // 
            this.sep0.Name = "sep0";
            this.sep0.Size = new System.Drawing.Size(201, 6);
            // 
            // mnuQuality
            // 
            this.mnuQuality.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuQuality20,
            this.mnuQuality40,
            this.mnuQuality60,
            this.mnuQuality80});
            this.mnuQuality.Enabled = false;
            this.mnuQuality.Name = "mnuQuality";
            this.mnuQuality.Size = new System.Drawing.Size(204, 22);
            this.mnuQuality.Text = "&Quality";
            this.mnuQuality.Visible = false;
            // 
            // mnuQuality20
            // 
            this.mnuQuality20.Name = "mnuQuality20";
            this.mnuQuality20.Size = new System.Drawing.Size(133, 22);
            this.mnuQuality20.Text = "Low";
            // 
            // mnuQuality40
            // 
            this.mnuQuality40.Name = "mnuQuality40";
            this.mnuQuality40.Size = new System.Drawing.Size(133, 22);
            this.mnuQuality40.Text = "Medium";
            // 
            // mnuQuality60
            // 
            this.mnuQuality60.Name = "mnuQuality60";
            this.mnuQuality60.Size = new System.Drawing.Size(133, 22);
            this.mnuQuality60.Text = "High";
            // 
            // mnuQuality80
            // 
            this.mnuQuality80.Name = "mnuQuality80";
            this.mnuQuality80.Size = new System.Drawing.Size(133, 22);
            this.mnuQuality80.Text = "Super High";
            // 
            // mnuSize
            // 
            this.mnuSize.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnu176,
            this.mnu352,
            this.mnu704});
            this.mnuSize.Enabled = false;
            this.mnuSize.Name = "mnuSize";
            this.mnuSize.Size = new System.Drawing.Size(204, 22);
            this.mnuSize.Text = "&Size";
            this.mnuSize.Visible = false;
            // 
            // mnu176
            // 
            this.mnu176.Name = "mnu176";
            this.mnu176.Size = new System.Drawing.Size(115, 22);
            this.mnu176.Text = "176x120";
            // 
            // mnu352
            // 
            this.mnu352.Name = "mnu352";
            this.mnu352.Size = new System.Drawing.Size(115, 22);
            this.mnu352.Text = "352x240";
            // 
            // mnu704
            // 
            this.mnu704.Name = "mnu704";
            this.mnu704.Size = new System.Drawing.Size(115, 22);
            this.mnu704.Text = "704x480";
            // 
            // mnuPopupLiveSpeed
            // 
            this.mnuPopupLiveSpeed.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuPopupSlow,
            this.mnuPopupMedium,
            this.mnuPopupFast,
            this.mnuPopupTurbo,
            this.mnuPopupFullMotion,
            this.mnuPopupAutoSpeed,
            this.mnuPopupFrameByFrame});
            this.mnuPopupLiveSpeed.Name = "mnuPopupLiveSpeed";
            this.mnuPopupLiveSpeed.Size = new System.Drawing.Size(204, 22);
            this.mnuPopupLiveSpeed.Text = "&Live Speed";
            // 
            // mnuPopupSlow
            // 
            this.mnuPopupSlow.Name = "mnuPopupSlow";
            this.mnuPopupSlow.Size = new System.Drawing.Size(170, 22);
            this.mnuPopupSlow.Text = "&Slow";
            // 
            // mnuPopupMedium
            // 
            this.mnuPopupMedium.Name = "mnuPopupMedium";
            this.mnuPopupMedium.Size = new System.Drawing.Size(170, 22);
            this.mnuPopupMedium.Text = "&Medium";
            // 
            // mnuPopupFast
            // 
            this.mnuPopupFast.Name = "mnuPopupFast";
            this.mnuPopupFast.Size = new System.Drawing.Size(170, 22);
            this.mnuPopupFast.Text = "F&ast";
            // 
            // mnuPopupTurbo
            // 
            this.mnuPopupTurbo.Name = "mnuPopupTurbo";
            this.mnuPopupTurbo.Size = new System.Drawing.Size(170, 22);
            this.mnuPopupTurbo.Text = "&Turbo";
            // 
            // mnuPopupFullMotion
            // 
            this.mnuPopupFullMotion.Name = "mnuPopupFullMotion";
            this.mnuPopupFullMotion.Size = new System.Drawing.Size(170, 22);
            this.mnuPopupFullMotion.Text = "Ma&ximum";
            // 
            // mnuPopupAutoSpeed
            // 
            this.mnuPopupAutoSpeed.Name = "mnuPopupAutoSpeed";
            this.mnuPopupAutoSpeed.Size = new System.Drawing.Size(170, 22);
            this.mnuPopupAutoSpeed.Text = "_Auto Ajust Speed";
            // 
            // mnuPopupFrameByFrame
            // 
            this.mnuPopupFrameByFrame.Checked = true;
            this.mnuPopupFrameByFrame.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mnuPopupFrameByFrame.Name = "mnuPopupFrameByFrame";
            this.mnuPopupFrameByFrame.Size = new System.Drawing.Size(170, 22);
            this.mnuPopupFrameByFrame.Text = "_Frame by Frame";
            // 
            // sep1
            // 
            this.sep1.Name = "sep1";
            this.sep1.Size = new System.Drawing.Size(201, 6);
            // 
            // mnuRelays
            // 
            this.mnuRelays.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._mnuRelay_0});
            this.mnuRelays.Name = "mnuRelays";
            this.mnuRelays.Size = new System.Drawing.Size(204, 22);
            this.mnuRelays.Text = "Relays";
            // 
            // _mnuRelay_0
            // 
            this._mnuRelay_0.Name = "_mnuRelay_0";
            this._mnuRelay_0.Size = new System.Drawing.Size(57, 6);
            // 
            // mnuQuickSearch
            // 
            this.mnuQuickSearch.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuQuickSearchSearch,
            this.mnuQuickSearchOneMinute,
            this.mnuQuickSearchFiveMinutes,
            this.mnuQuickSearchTenMinutes,
            this.mnuQuickSearchInstantReplay});
            this.mnuQuickSearch.Name = "mnuQuickSearch";
            this.mnuQuickSearch.Size = new System.Drawing.Size(204, 22);
            this.mnuQuickSearch.Text = "&Quick Search";
            // 
            // mnuQuickSearchSearch
            // 
            this.mnuQuickSearchSearch.Name = "mnuQuickSearchSearch";
            this.mnuQuickSearchSearch.Size = new System.Drawing.Size(236, 22);
            this.mnuQuickSearchSearch.Text = "mnuQuickSearchSearch";
            // 
            // mnuQuickSearchOneMinute
            // 
            this.mnuQuickSearchOneMinute.Name = "mnuQuickSearchOneMinute";
            this.mnuQuickSearchOneMinute.Size = new System.Drawing.Size(236, 22);
            this.mnuQuickSearchOneMinute.Text = "One Minute";
            // 
            // mnuQuickSearchFiveMinutes
            // 
            this.mnuQuickSearchFiveMinutes.Name = "mnuQuickSearchFiveMinutes";
            this.mnuQuickSearchFiveMinutes.Size = new System.Drawing.Size(236, 22);
            this.mnuQuickSearchFiveMinutes.Text = "Five Minutes";
            // 
            // mnuQuickSearchTenMinutes
            // 
            this.mnuQuickSearchTenMinutes.Name = "mnuQuickSearchTenMinutes";
            this.mnuQuickSearchTenMinutes.Size = new System.Drawing.Size(236, 22);
            this.mnuQuickSearchTenMinutes.Text = "Ten Minutes";
            // 
            // mnuQuickSearchInstantReplay
            // 
            this.mnuQuickSearchInstantReplay.Name = "mnuQuickSearchInstantReplay";
            this.mnuQuickSearchInstantReplay.Size = new System.Drawing.Size(236, 22);
            this.mnuQuickSearchInstantReplay.Text = "mnuQuickSearchInstantReplay";
            // 
            // mnuAudioTalk
            // 
            this.mnuAudioTalk.Name = "mnuAudioTalk";
            this.mnuAudioTalk.Size = new System.Drawing.Size(204, 22);
            this.mnuAudioTalk.Text = "_Audio Talk";
            // 
            // mnuSubStream
            // 
            this.mnuSubStream.Name = "mnuSubStream";
            this.mnuSubStream.Size = new System.Drawing.Size(204, 22);
            this.mnuSubStream.Text = "_Sub Stream";
            // 
            // mnuReducedResolution
            // 
            this.mnuReducedResolution.Name = "mnuReducedResolution";
            this.mnuReducedResolution.Size = new System.Drawing.Size(204, 22);
            this.mnuReducedResolution.Text = "_Reduced Resolution";
            // 
            // mnuWindow
            // 
            this.mnuWindow.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuShowHeader,
            this.mnuShowSideControls,
            this.mnuShowFooter});
            this.mnuWindow.Name = "mnuWindow";
            this.mnuWindow.Size = new System.Drawing.Size(204, 22);
            this.mnuWindow.Text = "_Window";
            // 
            // mnuShowHeader
            // 
            this.mnuShowHeader.Name = "mnuShowHeader";
            this.mnuShowHeader.Size = new System.Drawing.Size(204, 22);
            this.mnuShowHeader.Text = "_Show Title";
            // 
            // mnuShowSideControls
            // 
            this.mnuShowSideControls.Name = "mnuShowSideControls";
            this.mnuShowSideControls.Size = new System.Drawing.Size(204, 22);
            this.mnuShowSideControls.Text = "_Show Side Controls";
            // 
            // mnuShowFooter
            // 
            this.mnuShowFooter.Name = "mnuShowFooter";
            this.mnuShowFooter.Size = new System.Drawing.Size(204, 22);
            this.mnuShowFooter.Text = "_Show Stream Info";
            // 
            // mnuPopupLivePreBuffer
            // 
            this.mnuPopupLivePreBuffer.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuPreBufferAutoSense,
            this.mnuSep,
            this.mnuPreBufferDisabled,
            this.mnuPreBuffer50,
            this.mnuPreBuffer100,
            this.mnuPreBuffer250,
            this.mnuPreBuffer500,
            this.mnuPreBuffer1000,
            this.mnuPreBuffer2000});
            this.mnuPopupLivePreBuffer.Name = "mnuPopupLivePreBuffer";
            this.mnuPopupLivePreBuffer.Size = new System.Drawing.Size(204, 22);
            this.mnuPopupLivePreBuffer.Text = "mnuPopupLivePreBuffer";
            // 
            // mnuPreBufferAutoSense
            // 
            this.mnuPreBufferAutoSense.Name = "mnuPreBufferAutoSense";
            this.mnuPreBufferAutoSense.Size = new System.Drawing.Size(204, 22);
            this.mnuPreBufferAutoSense.Text = "mnuPreBufferAutoSense";
            // 
            // mnuSep
            // 
            this.mnuSep.Name = "mnuSep";
            this.mnuSep.Size = new System.Drawing.Size(201, 6);
            // 
            // mnuPreBufferDisabled
            // 
            this.mnuPreBufferDisabled.Name = "mnuPreBufferDisabled";
            this.mnuPreBufferDisabled.Size = new System.Drawing.Size(204, 22);
            this.mnuPreBufferDisabled.Text = "mnuPreBufferDisabled";
            // 
            // mnuPreBuffer50
            // 
            this.mnuPreBuffer50.Name = "mnuPreBuffer50";
            this.mnuPreBuffer50.Size = new System.Drawing.Size(204, 22);
            this.mnuPreBuffer50.Text = "mnuPreBuffer50";
            // 
            // mnuPreBuffer100
            // 
            this.mnuPreBuffer100.Name = "mnuPreBuffer100";
            this.mnuPreBuffer100.Size = new System.Drawing.Size(204, 22);
            this.mnuPreBuffer100.Text = "mnuPreBuffer100";
            // 
            // mnuPreBuffer250
            // 
            this.mnuPreBuffer250.Name = "mnuPreBuffer250";
            this.mnuPreBuffer250.Size = new System.Drawing.Size(204, 22);
            this.mnuPreBuffer250.Text = "mnuPreBuffer250";
            // 
            // mnuPreBuffer500
            // 
            this.mnuPreBuffer500.Name = "mnuPreBuffer500";
            this.mnuPreBuffer500.Size = new System.Drawing.Size(204, 22);
            this.mnuPreBuffer500.Text = "mnuPreBuffer500";
            // 
            // mnuPreBuffer1000
            // 
            this.mnuPreBuffer1000.Name = "mnuPreBuffer1000";
            this.mnuPreBuffer1000.Size = new System.Drawing.Size(204, 22);
            this.mnuPreBuffer1000.Text = "mnuPreBuffer1000";
            // 
            // mnuPreBuffer2000
            // 
            this.mnuPreBuffer2000.Name = "mnuPreBuffer2000";
            this.mnuPreBuffer2000.Size = new System.Drawing.Size(204, 22);
            this.mnuPreBuffer2000.Text = "mnuPreBuffer2000";
            // 
            // mnuDigitalPTZPreset
            // 
            this.mnuDigitalPTZPreset.Name = "mnuDigitalPTZPreset";
            this.mnuDigitalPTZPreset.Size = new System.Drawing.Size(204, 22);
            this.mnuDigitalPTZPreset.Text = "mnuDigitalPTZPreset";
            // 
            // mnuPhysicalPTZPreset
            // 
            this.mnuPhysicalPTZPreset.Name = "mnuPhysicalPTZPreset";
            this.mnuPhysicalPTZPreset.Size = new System.Drawing.Size(204, 22);
            this.mnuPhysicalPTZPreset.Text = "mnuPhysicalPTZPreset";
            // 
            // mnuDoor
            // 
            this.mnuDoor.Name = "mnuDoor";
            this.mnuDoor.Size = new System.Drawing.Size(170, 22);
            this.mnuDoor.Text = "_Door";
            this.mnuDoor.Visible = false;
            // 
            // mnuDisplayTimestamp
            // 
            this.mnuDisplayTimestamp.Name = "mnuDisplayTimestamp";
            this.mnuDisplayTimestamp.Size = new System.Drawing.Size(204, 22);
            this.mnuDisplayTimestamp.Text = "_Display Timestamp";
            // 
            // ContextMenuStripLive
            // 
            this.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuZoom,
            this.mnuCameraControl,
            this.mnuCopy,
            this.mnuCopyZoomed,
            this.mnuCopyOSD,
            this.mnuOSDVisible,
            this.mnuQuadView,
            this.mnuPanoramaView,
            this.mnuDigitalPtzEnabled,
            this.mnuDigitalPTZPreset,
            this.mnuPanaPTZCtrl,
            this.mnuPhysicalPTZPreset,
            this.mnuPriorityAudio,
            this.mnuVADisplay,
            this.sep0,
            this.mnuQuality,
            this.mnuSize,
            this.mnuPopupLiveSpeed,
            this.mnuPopupLivePreBuffer,
            this.sep1,
            this.mnuRelays,
            this.mnuQuickSearch,
            this.mnuAudioTalk,
            this.mnuSubStream,
            this.mnuReducedResolution,
            this.mnuDisplayTimestamp,
            this.mnuDoor,
            this.mnuWindow,
            this.mnuPopupStop});
            this.ShowItemToolTips = false;
            this.Size = new System.Drawing.Size(205, 588);
            this.ResumeLayout(false);

	}

        #endregion
    #endregion
}
