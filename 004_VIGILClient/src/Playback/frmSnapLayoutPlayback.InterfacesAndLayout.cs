/*
 * Implements this form's side of the playback, snap-layout and VPOS interfaces, mostly by
 * forwarding to the CPlaybackFormHelper in PlaybackContainer and its CPlayback, and by exposing
 * the form's toolbars, sliders and sub-form controls to them. InitializePlayback creates the
 * helper, the playback object and the VPOS UI handler, then wires this form's controls and
 * handlers into the playback object. Most forwarding members dereference PlaybackContainer without
 * a null check, so they rely on InitializePlayback having run. Synchronization decides who owns
 * the player controls: UpdateSynchronized pauses, flips SynchronizedPlayback, then
 * AttachPlaybackControls switches between the form's own toolbar and throttles and the shared
 * timeline's. The Load handler applies the global auto-hide flags, smart-search availability and
 * the VPOS context.
 */
using ATLCANNEDFEEDCLIENTLib;
using ATLLIVEFEEDCLIENTLib;
using ePanoDisplayType = ATLCANNEDFEEDCLIENTLib.ePanoDisplayType;
using BriraZo.NET;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using Vigil.Gui;
using Vigil.Gui.Ctrl;
using Vigil.Gui.Forms;
using Vigil.PInvoke;
using Vigil.Theme;
using VIGILClient.VIGILCom.VigilCommon;
using VIGILClient.VPOS;
using VIGILClient.VPOS.UI;
using VIGILClient.WndStatusSerializer;
using VIGILClient.Snaplayout;
using Size = System.Drawing.Size;

namespace VIGILClient.Playback;

public partial class frmSnapLayoutPlayback : FormVigilBase, IPlaybackUI, IPlaybackContainer, IDisposable, IVPOSPlaybackUI,
    IWndStatusSerializable, ISnapLayoutBox, IPlaybackDiskCachePolicyActor, IVPOSEventsView, IAddFootage
{

    #region VPOS

    /// <summary>
    /// Gets/sets the current VPOS playback context. This handles multiple POS integrations.
    /// </summary>
    /// 
    /// <remarks>
    /// If this property is null then the playback is not currently showing VPOS data.
    /// </remarks>
    /// 
    public CVPOSPlaybackContext VPOSContext
    {
        // Reads the context stored on the playback object, which is a different source from
        // VPOSPlaybackContext further down; that one reads it from _vposUIHandler.
        get { return PlaybackContainer.PlaybackObject.VPOSPlaybackContext; }
        set
        {
            // IsVPOSPlayback is evaluated against the old context before the assignment, so the
            // alarm notes and flag are cleared only when leaving or replacing an existing VPOS
            // context, not when going from null to a value.
            if (IsVPOSPlayback)
            {
                ResetVPOSUIState();
            }

            PlaybackContainer.PlaybackObject.VPOSPlaybackContext = value;

            // Runs after the new context is stored, so the handler refreshes its controls against
            // the new value.
            UpdateVPOSUI();
        }
    }

    private bool IsVPOSPlayback
    {
        get { return VPOSContext != null; }
    }

    /// <summary>
    /// Gets the rendering object.
    /// </summary>
    public CPlayback OPlayback
    {
        // Null-conditional, so callers get null rather than an exception before InitializePlayback
        // has created the container.
        get { return PlaybackContainer?.PlaybackObject; }
    }

    /// <summary>
    /// Gets/sets whether this playback is the hybrid camera overlay mosaic controller.
    /// </summary>
    public bool IsStitchedPlayback { get; private set; }
    
    #endregion

    #region ISnapLayoutBox Implementation 

    public int PlaybackIndex
    {
        get { return m_nPlaybackIndex; }
        set { m_nPlaybackIndex = value; }
    }

    #region SnapLayoutBoxController

    private void OPlayback_FootageAdded(object sender, EventArgs e)
    {
        ResetThumbnailBrowser();
    }
    
    public MaskablePictureBox ScreenControl
    {
        get {
            // A disposed screen is reported as null so callers cannot draw onto a control whose
            // handle is gone.
            if (mskScreen == null || mskScreen.IsDisposed)
                return null;

            return mskScreen;
        }
    }

    /// <summary>
    /// A box paired with a buddy is treated as instant playback; LayoutPage and EnableFocus branch
    /// on this.
    /// </summary>
    public bool IsInstantPlayback => BuddyBox != null;

    ComboBox IPlaybackContainer.AudioChannelComboBox
    {
        get { return AudioForm.AudioChannelComboBox; }
        // The setter discards the value; the combo box always comes from AudioForm.
        set { }
    }

    public ThrottleButton FastBackwardThrottle
    {
        get { return PlaybackContainer.FastBackwardThrottle; }
        // Null-guarded like the other throttle and toolbar setters, because AttachPlaybackControls
        // assigns through them and may run during setup.
        set { if (PlaybackContainer != null) PlaybackContainer.FastBackwardThrottle = value; }
    }

    public ThrottleButton FastForwardThrottle
    {
        get { return PlaybackContainer.FastForwardThrottle; }
        set { if (PlaybackContainer != null) PlaybackContainer.FastForwardThrottle = value; }
    }

    int IPlaybackContainer.FocusIndex
    {
        get { return PlaybackContainer.FocusIndex; }
        set { PlaybackContainer.FocusIndex = value; }
    }

    bool IPlaybackContainer.AutoLoop
    {
        get { return PlaybackContainer.AutoLoop; }
        set { PlaybackContainer.AutoLoop = value; }
    }

    int IPlaybackContainer.BrightnessFactor
    {
        get { return PlaybackContainer.BrightnessFactor; }
        set { PlaybackContainer.BrightnessFactor = value; }
    }

    double IPlaybackContainer.ContrastFactor
    {
        get { return PlaybackContainer.ContrastFactor; }
        set { PlaybackContainer.ContrastFactor = value; }
    }

    CDataUtils IPlaybackContainer.DataUtils
    {
        get { return PlaybackContainer?.DataUtils; }
    }

    bool IPlaybackContainer.GrayScale
    {
        get { return PlaybackContainer.GrayScale; }
        set { PlaybackContainer.GrayScale = value; }
    }

    DateTime IPlaybackContainer.LastFrameTimestamp
    {
        get { return PlaybackContainer.LastFrameTimestamp; }
        set { PlaybackContainer.LastFrameTimestamp = value; }
    }

    int IPlaybackContainer.PlaybackCount
    {
        get { return PlaybackContainer.PlaybackCount; }
    }

    public ePanoDisplayType PanoDisplay
    {
        get { return PlaybackContainer.PanoDisplay; }
        set { PlaybackContainer.PanoDisplay = value; }
    }

    public bool PanoRotateEnable
    {
        get { return PlaybackContainer.PanoRotateEnable; }
        set { PlaybackContainer.PanoRotateEnable = value; }
    }

    public ToolStrip PlaybackToolbar
    {
        get { return PlaybackContainer.PlaybackToolbar; }
        set { if (PlaybackContainer != null) PlaybackContainer.PlaybackToolbar = value; }
    }

    bool IPlaybackContainer.IsDisposedOfContainer
    {
        get { return IsDisposed; }
    }

    public bool ReceivedFrames
    {
        get { return PlaybackContainer.ReceivedFrames; }
        set { PlaybackContainer.ReceivedFrames = value; }
    }

    public int Sensitivity
    {
        get { return PlaybackContainer.Sensitivity; }
    }

    public TrackBar SensitivitySlider
    {
        get { return PlaybackContainer.SensitivitySlider; }
        set { PlaybackContainer.SensitivitySlider = value; }
    }

    public CServer Server
    {
        get { return PlaybackContainer.Server; }
        set
        {
            PlaybackContainer.Server = value;
            // Uses &=, so once a server without reduced-resolution support clears the rapid-seek
            // flag, no later server sets it back. Assigning null leaves the flag as it is.
            if (value != null)
                m_bRapidSeekNormallyEnabled &= value.AllowReducedResolution;
        }
    }

    public bool StretchPlayback
    {
        get { return PlaybackContainer.StretchPlayback; }
    }

    public bool Suspended
    {
        get { return PlaybackContainer.Suspended; }
        set { PlaybackContainer.Suspended = value; }
    }

    public void AnalyticsSettings()
    {
        PlaybackContainer.AnalyticsSettings();
    }

    public void ExecuteSmartSearch()
    {
        // Saved so the temporary sync override below can be undone once the search has run.
        bool bWasSync = OPlayback.SynchronizedPlayback;

        // A maximized box that was synchronized before it was maximized (m_bWasSynchronized)
        // searches as if it were still synchronized. For example, sync false, maximized true and
        // was-synced true gives true for the duration of the call.
        OPlayback.SynchronizedPlayback 
            = OPlayback.SynchronizedPlayback 
            || (CSnapLayout.IsMaximizedSnapVideoBox(this) && m_bWasSynchronized);

        PlaybackContainer.ExecuteSmartSearch();

        // Restores the caller's state whether or not the override changed it.
        OPlayback.SynchronizedPlayback = bWasSync;

        // The search may change which footage is shown, so the thumbnail strip is rebuilt.
        ResetThumbnailBrowser();
    }

    public void ExportData()
    {
        PlaybackContainer.ExportData();
    }

    public void HandleExport()
    {
        PlaybackContainer.HandleExport();
    }

    public void HandleFullScreen()
    {
        PlaybackContainer.HandleFullScreen();
    }

    public void HandlePrint()
    {
        PlaybackContainer.HandlePrint();
    }

    public void HandleTag()
    {
        PlaybackContainer.HandleTag();
    }

    //
    // Summary:
    //     Gets the rendering object.
    CPlayback IPlaybackContainer.PlaybackObject
    {
        get { return PlaybackContainer.PlaybackObject; }
        set
        {
            // Skipping an identical assignment avoids any side effects the helper's setter may
            // have when given the same object.
            if (PlaybackContainer.PlaybackObject == value)
                return;

            PlaybackContainer.PlaybackObject = value;
        }
    }
    
    public eMPEGFieldType UpdateMPEGFieldUI(bool bCycle, ref eMPEGFieldType eField)
    {
        return PlaybackContainer.UpdateMPEGFieldUI(bCycle, ref eField);
    }

    public void PrintData()
    {
        PlaybackContainer.PrintData();
    }

    public void ResetMarkerUI()
    {
        PlaybackContainer.ResetMarkerUI();
    }

    public void ResetSmartSearch()
    {
        // Same temporary sync override as in ExecuteSmartSearch, so a maximized, formerly
        // synchronized box resets its search under the synchronized rules.
        bool bWasSync = OPlayback.SynchronizedPlayback;

        OPlayback.SynchronizedPlayback
            = OPlayback.SynchronizedPlayback
            || (CSnapLayout.IsMaximizedSnapVideoBox(this) && m_bWasSynchronized);

        PlaybackContainer.ResetSmartSearch();

        OPlayback.SynchronizedPlayback = bWasSync;
    }

    public void UpdatePlaybackButtons()
    {
        // The helper updates the shared buttons first; the rest of this method adjusts the
        // form-only footer and toolbar.
        PlaybackContainer.UpdatePlaybackButtons();

        // Update icon shown left-aligned in footer based on current playing state.
        CPlayback.EnumPlayMode eMode = PlaybackContainer.PlaybackObject.BufferedPlayMode;
        // Modes other than these three leave the previous icon in place.
        switch (eMode)
        {
            case CPlayback.EnumPlayMode.eForwards:
                picIcon.Image = ilsPlaybackIcons.Images["play"];
                break;
            case CPlayback.EnumPlayMode.eBackwards:
                picIcon.Image = ilsPlaybackIcons.Images["play_backwards"];
                break;
            case CPlayback.EnumPlayMode.eStop:
                picIcon.Image = ilsPlaybackIcons.Images["pause"];
                break;
        }

        // Layout is suspended so that the four visibility changes cause a single relayout of the
        // toolbar.
        tbrPlayback.SuspendLayout();

        // Compact mode shows a single play or pause button based on the play mode. Frame stepping
        // is shown only in full mode.
        CompactPlay.Visible = compactMode && eMode == CPlayback.EnumPlayMode.eStop;
        // Exactly one of Play and Pause is visible in compact mode: Play when stopped, Pause
        // otherwise. In full mode both are hidden and the frame-step buttons are shown.
        CompactPause.Visible = compactMode && eMode != CPlayback.EnumPlayMode.eStop;
        cmdPrevFrame.Visible = !compactMode;
        cmdNextFrame.Visible = !compactMode;

        tbrPlayback.ResumeLayout();

        // Keeps the header title in step with the caption, which the helper may have changed.
        snapController.Title = Text;
    }

    public void ToggleOSD()
    {
        PlaybackContainer.ToggleOSD();
    }

    public void ToggleShowMask(bool bShow)
    {
        PlaybackContainer.ToggleShowMask(bShow);
    }

    public void UpdateAdvFeaturesUI(CGlobals.EnumAdvFeatures eAdvFeat = CGlobals.EnumAdvFeatures.eUnspecified)
    {
        PlaybackContainer.UpdateAdvFeaturesUI(eAdvFeat);
    }

    #endregion

    #region IPlaybackUI Implementation

    public ToolStripButton CmdAnalytics { get { return Analytics; } }
    public ToolStripButton CmdClearRange { get { return Clear; } }
    public ToolStripButton CmdEndRange { get { return End; } }
    public ToolStripButton CmdResetAdjustImg { get { return AdjustImageForm.ResetButton; } }
    public ToolStripButton CmdResetSearch { get { return SmartSearchForm.ResetButton; } }
    public ToolStripButton CmdShowPOSData { get { return POS; } }
    public ToolStripButton CmdSmartSearch { get { return SmartSearchForm.SearchButton; } }
    public ToolStripButton CmdStartRange { get { return Start; } }
    /// <summary>
    /// The VPOS suffix is appended to every caption set through this interface, and an open
    /// advanced-feature form gets the combined text as its sub-caption.
    /// </summary>
    string IPlaybackUI.Caption { get { return Text; } set { Text = value + VPOSAppendCaption; if (currentAdvancedFeatureForm != null) currentAdvancedFeatureForm.SubCaption = Text; } }
    Form IPlaybackUI.Frm { get { return this; } }
    Label IPlaybackUI.StatusLabel { get { return lblStatusRegion; } }
    public ToolStripButton TbGrayscale { get { return AdjustImageForm.GrayscaleButton; } }
    public ToolStripButton TbReducedResolution { get { return Stream; } }
    public ToolStripButton TbShowMask { get { return SmartSearchForm.ShowMaskButton; } }
    ComboBox IPlaybackUI.CmbAudioChannel { get { return AudioForm.AudioChannelComboBox; } }
    TrackBar IPlaybackUI.SldBrightness { get { return AdjustImageForm.BrightnessSlider; } }
    TrackBar IPlaybackUI.SldContrast { get { return AdjustImageForm.ContrastSlider; } }
    Trackbar IPlaybackUI.SldPlayback { get { return sldPlayback; } }

    TrackBar IPlaybackUI.SldSensitivity { get { return SmartSearchForm.SensitivitySlider; } }
    ThrottleButton IPlaybackUI.TbFastBackwardsPlay { get { return tbFastBackwardsPlay; } }
    ThrottleButton IPlaybackUI.TbFastForwardsPlay { get { return tbFastForwardsPlay; } }
    ToolStrip IPlaybackUI.TbrPlayback { get { return tbrPlayback; } }
    ToolStrip IPlaybackUI.TbrMain { get { return tbrMain; } }
    ToolStrip IPlaybackUI.TbrAdvanced { get { return tbrAdvanced; } }

    ToolStrip IPlaybackUI.TbrZoom
    {
        get { return ZoomForm.ZoomToolbar; }
    }

    System.Windows.Forms.Timer IPlaybackUI.TmrCacheStatus { get { return tmrCacheStatus; } }

    public event EventHandler<PlaybackUIAudioProfileEventArgs> AudioPlayProfileChanged;

    private void OnAudioPlayProfileChanged(PlaybackUIAudioProfileEventArgs args)
    {
        // The event is raised only when the new profile differs, by Equals, from the last one
        // stored, so repeated identical notifications are suppressed.
        if (args.Equals(_currentAudioProfile))
        {
            return;
        }

        _currentAudioProfile = args;
        AudioPlayProfileChanged?.Invoke(this, args);
    }

    public bool Resizing
    {
        get
        {
            // A nesting counter, not a flag: two sets to true followed by one set to false leave
            // the count at 1, so Resizing stays true until every true is matched by a false.
            return m_nResizingRefCount > 0;
        }
        set
        {
            m_nResizingRefCount += value ? 1 : -1;
        }
    }

    public bool Unloading
    {
        get
        {
            return false;
        }
    }

    void IPlaybackUI.ResizeControls()
    {
    }

    /// <summary>
    /// A null image hides the person image. Otherwise it is sized and placed first, then shown and
    /// brought above the video.
    /// </summary>
    void IPlaybackUI.ShowPersonImage(System.Drawing.Image image)
    {
        if (image == null)
        {
            personImage.Visible = false;
            return;
        }

        LayoutPersonImage();
        personImage.Image = image;
        personImage.Visible = true;
        personImage.BringToFront();
    }

    private void LayoutPersonImage()
    {
        // Space left for the image between the header and the status area, clamped to zero when
        // the form is smaller than both together.
        int h = Math.Max(0, Height - snapController.Height - pnlStatusContainer.Height);
        if (h < personImage.MaximumSize.Height)
        {
            // Shrinks the image while keeping the aspect ratio of MaximumSize. For example, form
            // height 500, header 30 and status 70 give h = 400; with a maximum of 320x480 the
            // image becomes 266x400.
            double aspect = (double)personImage.MaximumSize.Width / (double)personImage.MaximumSize.Height;
            personImage.Height = h;
            personImage.Width = (int)(personImage.Height * aspect);
        }
        else
        {
            personImage.Size = personImage.MaximumSize;
        }
        // The image is right-aligned against the icon strip and placed just below the header.
        personImage.Location = new(flowIcons.Left - personImage.Width, snapController.Height);
    }

    public void Unload(int nIndex, bool nCloseForm)
    {
        // Only closes the form; nIndex is not used here.
        if (nCloseForm)
            Close();
    }
    #endregion

    #region ISnapLayoutBox Implementation

    public bool AutoHideHeader
    {
        get { return autoHideHeader; }
        set
        {
            autoHideHeader = value;

            // The controller may not exist yet while properties are applied during construction.
            // An auto-hidden header still shows while the box is selected.
            if (snapController != null)
            {
                SetHeaderVisible(!autoHideHeader || Selected);
            }

            PositionToolbars();
        }
    }

    public bool AutoHideSideControls
    {
        get { return autoHideSideControls; }
        set
        {
            autoHideSideControls = value;
            // Side toolbars are hidden together with the advanced toolbar, and the toolbars are
            // then repositioned for the new free space.
            SetToolbarVisible(!autoHideSideControls);
            SetAdvancedToolbarVisible(!autoHideSideControls);

            PositionToolbars();
        }
    }

    public bool AutoHideFooter
    {
        get { return autoHideFooter; }
        set
        {
            autoHideFooter = value;
            SetStatusBarVisible(!autoHideFooter);
            // The bottom indicator is the opposite of the footer: it appears only while the footer
            // is auto-hidden, and it is laid out only when it becomes visible.
            picIndicatorBottom.Visible = autoHideFooter;
            if (picIndicatorBottom.Visible) LayoutpicIndicatorBottom();

            PositionToolbars();
        }
    }

    public ISnapLayoutBox BuddyBox { get; set; }

    public int DockedUIHeight
    {
        get
        {
            // Zero unless the timeline service and its form exist and this playback is shown in
            // the timeline; then it is the timeline form's height.
            int h = 0;
            if (LocalServices.PlaybackTimeline != null &&
                LocalServices.PlaybackTimeline.FrmPlaybackTimeline != null &&
                ShowInTimeline)
            {
                h = LocalServices.PlaybackTimeline.FrmPlaybackTimeline.Height;
            }
            return h;
        }
    }

    public String ID
    {
        // The string form of GetHashCode() for this form instance.
        get { return GetHashCode().ToString(); }
    }

    bool ISnapLayoutBox.Visible
    {
        get { return _isFormVisible; }
        set
        {
            // Acts only on a real change, so repeated sets do nothing.
            if (!IsDisposed && _isFormVisible != value)
            {
                _isFormVisible = value;
                if (value)
                {
                    tmrMouseCheck.Enabled = true;
                    Show();
                }
                else
                {
                    // Hiding stops the mouse-check timer, closes any advanced feature and moves
                    // the form far off-screen instead of calling Hide(); showing re-enables the
                    // timer and calls Show().
                    DisableAdvancedFeature();
                    tmrMouseCheck.Enabled = false;
                    Left = -10000;
                }
            }
        }
    }

    public String LayoutPage
    {
        get
        {
            if (IsInstantPlayback)
                return "live";
            else
                return "playback";
        }
    }

    public bool Selected
    {
        get { return snapController.Selected; }
        set { snapController.Selected = value; }
    }

    public SnapLayoutBoxController SnapLayoutBoxController
    {
        get { return snapController; }
    }

    public void EnableFocus()
    {
        if (!IsDisposed)
        {
            // Instant playback boxes do not take timeline focus; only regular playback activates,
            // shows the timeline and refreshes the docked UI.
            if (!IsInstantPlayback)
            {
                Activate();
                LocalServices.PlaybackTimeline.Display(true);
                RefreshDockedUI();
                // IsDisposed is checked again here, after the activation and timeline calls above
                // have run.
                if (!IsDisposed && ShowInTimeline)
                    CPlaybackTimeline.SetSyncedPlaybackTimelineRowFocus(m_nPlaybackIndex);
            }
        }
    }
    #endregion
    #endregion

    #region IVPOSPlaybackUI Implementation

    VigilComboBox IVPOSPlaybackUI.CboCameras
    {
        get { return cboCameras; }
        set
        {
            cboCameras = value;
            // The handler gets the same combo box, so both refer to the same control.
            _vposUIHandler.CboCameras = value;
        }
    }

    VigilComboBox IVPOSPlaybackUI.CboVPOSAlarmFlag
    {
        get { return VPOSEventForm.AlarmFlagComboBox; }
        set { }
    }

    public ToolStripButton CmdAcknowledgePOSAlarm
    {
        get { return VPOSEventForm.AcknowledgeButton; }
    }

    public ToolStripButton CmdShowVPOSAlarm
    {
        get { return VPOSForm.EventButton; }
    }

    public ToolStripButton CmdShowVPOSData
    {
        get { return VPOS; }
    }

    public ToolStripButton CmdVPOSPrint
    {
        get { return VPOSForm.PrintButton; }
    }

    public ToolStripButton CmdVPOSSendEmail
    {
        get
        {
            return VPOSForm.SendMailButton;
        }
    }

    Form IVPOSPlaybackUI.Frm
    {
        get { return this; }
    }

    ToolStrip IVPOSPlaybackUI.TbrPlayback
    {
        get { return tbrPlayback; }
    }

    TextBox IVPOSPlaybackUI.TxtVPOSAlarmNotes
    {
        get { return VPOSEventForm.txtVPOSAlarmNotes; }
        set { }
    }

    public void ShowSendEmail()
    {
        if (_vposUIHandler != null)
        {
            _vposUIHandler.ShowSendEmail();
        }
    }
    
    public void ShowPrint()
    {
        if (_vposUIHandler != null)
        {
            _vposUIHandler.ShowPrint();
        }
    }

    public bool SaveEventEnabled()
    {
        // False when no handler exists.
        return _vposUIHandler != null && _vposUIHandler.SaveEventEnabled();
    }

    bool IVPOSPlaybackUI.AcknowledgeEventEnabled()
    {
        return AcknowledgeEventEnabled();
    }

    void IVPOSPlaybackUI.AcknowledgeEvent()
    {
        AcknowledgeEvent();
    }

    public void SaveEvent()
    {
        _vposUIHandler.SaveEvent();
    }

    public CVPOSPlaybackContext VPOSPlaybackContext
    {
        // Reads from the VPOS UI handler, so it is null before InitializePlayback creates the
        // handler. The setter ignores the value when there is no handler.
        get { return _vposUIHandler?.VPOSContext; }
        set
        {
            if (_vposUIHandler != null)
                _vposUIHandler.VPOSContext = value;
        }
    }
    #endregion

    private void AcknowledgeEvent()
    {
        if (_vposUIHandler != null)
        {
            _vposUIHandler.AcknowledgeEvent();
        }
    }

    private bool AcknowledgeEventEnabled()
    {
        return _vposUIHandler != null && _vposUIHandler.AcknowledgeEventEnabled();
    }

    #region Formlayout

    private void InitializePlayback()
    {
        // The helper receives this form as its UI before anything else, because the forwarding
        // properties below go through PlaybackContainer.
        var playbackContainer = new CPlaybackFormHelper { PlaybackUI = this };

        // Link VIGILPlayback and its UI components.
        PlaybackContainer = playbackContainer;
        PlaybackContainer.Server = playbackContainer.Server;
        // Assigning through the form's Server property also folds the server's
        // AllowReducedResolution into the rapid-seek flag.
        Server = playbackContainer.Server;
        PlaybackContainer.PlaybackObject = new CPlayback(this);

        // Created after the playback object exists, because the handler keeps a reference to it.
        _vposUIHandler = new CPlaybackFormVPOSUIHandler
        {
            VPOSPlaybackUI = this,
            PlaybackObject = PlaybackContainer.PlaybackObject
        };

        // New playbacks start unsynchronized, on screen index 0, with the default panorama
        // display, and each UI control is handed to the playback object.
        PlaybackContainer.PlaybackObject.SynchronizedPlayback = false;
        PlaybackContainer.PlaybackObject.ScreenIndex = 0;
        PlaybackContainer.PlaybackObject.ScreenControl = mskScreen;
        PlaybackContainer.PlaybackObject.SliderControl = sldPlayback;
        PlaybackContainer.PlaybackObject.ViewDegreeControl = sldViewDegree;
        PlaybackContainer.PlaybackObject.TmrPTZControl = tmrPTZCtrl;
        PlaybackContainer.PlaybackObject.StatusRegion = pnlStatusContainer;
        PlaybackContainer.PlaybackObject.ToolTipForPicStatusRegion = tooltipForPicStatusRegion;
        PlaybackContainer.PlaybackObject.CacheStatusControl = pbCacheStatus;
        PlaybackContainer.PlaybackObject.Container = this;
        // Container is this form, so this sets FocusIndex through the explicit IPlaybackContainer
        // property and on to the helper.
        PlaybackContainer.PlaybackObject.Container.FocusIndex = 0;
        PlaybackContainer.PlaybackObject.UI = this;
        PlaybackContainer.PlaybackObject.VPOSUI = this;
        PlaybackContainer.PlaybackObject.PanoDisplay = default(ePanoDisplayType);
        // Called only after every control is assigned to the playback object.
        playbackContainer.InitializeUI();
        // Enables AdjustPnlStatusContainerHeight, which does nothing until this flag is set.
        m_isPlaybackObjectLoaded = true;

        // The player reports its disk cache through these events; a maximized box counts as
        // single-screen playback for the disk cache policy.
        PlaybackContainer.PlaybackObject.Player.AllFramesCached2Disk += PlayerCacheEvent_AllFramesCached2Disk;
        PlaybackContainer.PlaybackObject.Player.DiskCacheCaching += PlayerCacheEvent_DiskCacheCaching;
        PlaybackContainer.PlaybackObject.Player.DiskCacheFull += PlayerCacheEvent_DiskCacheFull;
        PlaybackContainer.PlaybackObject.SeekStart += OPlayback_SeekStart;
        PlaybackContainer.PlaybackObject.SeekEnd += OPlayback_SeekEnd;
        PlaybackContainer.PlaybackObject.StaleStatusChanged += OPlayback_StaleStatusChanged;
        PlaybackContainer.PlaybackObject.FootageAdded += OPlayback_FootageAdded;
        snapController.WindowStatusChanged += SnapController_WindowStatusChanged;


        // Starts with the form's own controls; UpdateSynchronized switches to the timeline's
        // controls when sync is turned on.
        AttachPlaybackControls(false);

        snapController.Title = Text;
    }

    private void InitializeTrackbar()
    {
        sldPlayback.ValueChanged += SldPlayback_ValueChanged;
        sldPlayback.PreviewMouseDown += SldPlayback_PreviewMouseDown;
    }
    private void SldPlayback_PreviewMouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
    {
        // Drag seeking will just update the image with the key frame under the cursor to allow the user to "scan" the video.
        // This gives quick visual feedback for where they are seeking to
        // After they release the slider, the video will seek to the target point and begin playing
        m_bRapidSeekEnabled = m_bRapidSeekNormallyEnabled;
        // Arms rapid seek from the server-derived setting and pauses, so that dragging only
        // updates frames. The box and its timeline row then take focus.
        OPlayback.Paused = true;

        CSnapLayout.UpdateSnapLayoutBoxFocus(this, false);
        CPlaybackTimeline.SetSyncedPlaybackTimelineRowFocus(m_nPlaybackIndex);
    }

    private void RemoveStatusControlsDesignTimeColors()
    {
        // Controls are set to Control color at design time so they're visible in the designer
        // They need to blend into the background at runtime
        pnlStatusContainerHost.BackColor = VigilThemeManager.CurrentTheme == VigilTheme.Dark
            ? Color.FromArgb(20, 21, 27) // $widget-background
            : Color.Transparent;

        pbCacheStatus.BackColor = VigilThemeManager.CurrentTheme == VigilTheme.Dark
            ? Color.FromArgb(20, 21, 27) // $widget-background
            : Color.Transparent;

        lblStatusRegion.BackColor = VigilThemeManager.CurrentTheme == VigilTheme.Dark
            ? Color.FromArgb(20, 21, 27)
            : SystemColors.Control;

        pnlStatusContainer.BackColor = VigilThemeManager.CurrentTheme == VigilTheme.Dark
            ? Color.FromArgb(20, 21, 27) // $widget-background
            : SystemColors.Control;
    }

    public void RTLButtons()
    {
        // Swaps the next and previous frame images. Calling it twice in right-to-left mode swaps
        // them back.
        if (RightToLeftProvider.IsRightToLeft)
        {
            Image imgNext = cmdNextFrame.Image;
            Image imgPrev = cmdPrevFrame.Image;
            cmdPrevFrame.Image = imgNext;
            cmdNextFrame.Image = imgPrev;
        }
    }
    #endregion

    private void ResetVPOSUIState()
    {
        // Called from the VPOSContext setter before the context is replaced, so notes and flag are
        // disabled and the notes are emptied for the next context.
        VPOSEventForm.AlarmNotesTextBox.Enabled = false;
        VPOSEventForm.AlarmFlagComboBox.Enabled = false;

        VPOSEventForm.AlarmNotesTextBox.Text = string.Empty;
    }

    private void AttachPlaybackControls(bool bUseUnifiedControls)
    {
        // Nothing is attached before the playback object exists.
        if (PlaybackContainer.PlaybackObject == null) return;

        // Attach this playback's internal controls to the ui.
        PlaybackToolbar = (bUseUnifiedControls
            ? LocalServices.PlaybackTimeline.PlaybackToolbar
            : tbrPlayback);

        // Each control comes either from the shared playback timeline (unified) or from this form.
        // The local panel and toolbar are hidden in unified mode.
        FastBackwardThrottle = bUseUnifiedControls
            ? LocalServices.PlaybackTimeline.FastBackwardThrottle
            : tbFastBackwardsPlay;

        FastForwardThrottle = bUseUnifiedControls
            ? LocalServices.PlaybackTimeline.FastForwardThrottle
            : tbFastForwardsPlay;

        pnlPlayback.Visible = !bUseUnifiedControls;
        tbrPlayback.Visible = !bUseUnifiedControls;

        // Refreshes buttons on whichever toolbar is now attached.
        UpdatePlaybackButtons();

        // Need to re-position the playback button contron container when switching timelines.
        AdjustPnlStatusContainerHeight(bUseUnifiedControls);
    }

    /// <summary>
    /// Adjust the height of the panel container for the status area and the player controls.
    /// Container panel must be adjusted when switching between the internal and unified
    /// management of the player controls.
    /// 
    /// Unified mode has no player controls, internal mode supports play, pause, etc.
    /// </summary>
    /// <param name="bUseUnifiedControls"></param>
    private void AdjustPnlStatusContainerHeight(bool bUseUnifiedControls)
    {
        // Before InitializePlayback sets the loaded flag, layout calls are ignored. Exceptions
        // from partly built controls are swallowed.
        if (m_isPlaybackObjectLoaded)
        {
            try
            {
                // Calculations below would thow exceptions before the controls have been fully initialized.
                // This is called multiple times during layout without initialization.
                lblStatusRegion.Height = lblStatusRegion.PreferredHeight;

                // Worked example: label bottom 20 puts the panel at 26. With a 30-pixel panel
                // (bottom 56) and a 24-pixel trackbar host, internal mode gives 56 + 24 + 6 = 86,
                // and unified mode gives 26 + 24 + 6 = 56.
                pnlPlayback.Top = lblStatusRegion.Bottom + 6;
                pnlStatusContainer.Height = (bUseUnifiedControls
                                                    ? lblStatusRegion.Bottom + 6
                                                    : pnlPlayback.Bottom)
                                                + hostTrackbar.Height + 6;
            }
            catch (Exception) { }
        }
    }

    public void UpdateSynchronized(bool bSynchronized)
    {
        // Always pause on sync change.
        PlaybackContainer.PlaybackObject.Paused = true;

        // Pause any currently playing synchronized feed.
        PauseSynchronizedPlayback();

        // If this feed supports sync'ing and we actually changed the sync state...
        if (PlaybackContainer.PlaybackObject.Synchronizable)
        {
            // Recorded before the flag is written, so the timeline and audio work below runs only
            // on a real change.
            bool bSyncChanged = PlaybackContainer.PlaybackObject.SynchronizedPlayback != bSynchronized;

            if (bSynchronized)
            {
                PlaybackContainer.PlaybackObject.SynchronizedPlayback = true;
            }
            else
            {
                PlaybackContainer.PlaybackObject.SynchronizedPlayback = false;
                // Turning sync off redraws this player's screen straight away.
                PlaybackContainer.PlaybackObject.Player.RefreshScreen(false);
            }

            if (bSyncChanged)
            {
                // Registers this index with the timeline, shows it and resynchronizes, then
                // refreshes audio on every other visible playback because the synchronized group
                // has changed.
                LocalServices.PlaybackTimeline.AddTimeline(m_nPlaybackIndex);
                LocalServices.PlaybackTimeline.Display(true);
                LocalServices.PlaybackTimeline.Resynchronize();

                foreach (CPlayback opb in RunningPlaybacksManager.GetVisiblePlaybacks()) {
                    if (opb != OPlayback) {
                        opb.SnapLayoutPlaybackUI.UpdateAudio();
                    }
                }
            }

            UpdateAudio();
        }

        // Uses the resulting sync state rather than the requested one: a non-synchronizable feed
        // keeps its current state and its matching controls.
        AttachPlaybackControls(PlaybackContainer.PlaybackObject.SynchronizedPlayback);

        UpdateHandleStyle();
        RefreshToolbar();
    }

    private void UpdateHandleStyle()
    {
        // Stitched takes precedence over synced; otherwise the handle is "normal".
        snapController.DefaultHandleStyle
            = IsStitchedPlayback ? "stitched"
              : PlaybackContainer.PlaybackObject.SynchronizedPlayback ? "synced" : "normal";
    }

    private void PauseSynchronizedPlayback()
    {
        // Scans the first 16 slots of AllPlaybacks and pauses the first synchronized playback
        // found.
        for (int i = 0; i < 16; ++i)
        {
            CPlayback oPlayback = RunningPlaybacksManager.AllPlaybacks[i];
            if (oPlayback != null && oPlayback.SynchronizedPlayback)
            {
                oPlayback.Paused = true;
                break;      //<<< ONLY ONE playback can be synchronized at anyone time. As soon as we find one, we are done.
            }
        }
    }

    public void UpdateVPOSUI()
    {
        _vposUIHandler.UpdateVPOSUI();
    }

    private void FrmSnapLayoutPlayback_Load(object sender, EventArgs e)
    {
        SuspendLayout();
        // Smart search is shown for real servers, for simulated servers whose version string
        // compares at or above the given one (a string comparison, not a numeric one), and for Hik
        // simulated servers.
        SmartSearch.Visible = !Server.IsSimulatedDvr
                              || (Server.IsSimulatedDvr && String.Compare(Server.Version.VersionString, "8.80.0018") >= 0)
                              || Server.IsHikSimulatedDvr;
        // The digital preset check is combined with the server-version result above.
        SmartSearch.Visible = SmartSearch.Visible && !PlaybackContainer.PlaybackObject.IsDigitalPreset;

        // Global snap-layout auto-hide settings are applied through the setters, so header, side
        // controls and footer are laid out now.
        AutoHideHeader = CSnapLayout.AutoHideHeader;
        AutoHideSideControls = CSnapLayout.AutoHideSideControls;
        AutoHideFooter = CSnapLayout.AutoHideFooter;

        // Moves the handler's context into the playback object through the VPOSContext setter,
        // which also resets and refreshes the VPOS UI.
        VPOSContext = VPOSPlaybackContext;

        // Collapses any slider selection range to a single point.
        sldPlayback.SelectionEnd = sldPlayback.SelectionStart;

        ResumeLayout();
        // Logs the open to the server audit log once layout has resumed.
        ServerAuditLogOpenClosePlayback(true);
    }
}
