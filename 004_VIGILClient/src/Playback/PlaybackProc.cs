/*
 * Three contracts split the playback window's work. IPlaybackUI exposes the form and its controls
 * (toolbars, sliders, buttons, timer) so playback logic can drive them directly.
 * IPlaybackContainer holds session state (server, CPlayback object, image adjustments, throttles,
 * focus) and the commands that act on it, such as search, export, print, tag and full screen.
 * IPlaybackDiskCachePolicyActor reports and toggles disk caching. The container has settable slots
 * for controls of the same types the UI exposes: audio combo box, throttle buttons, sensitivity
 * slider and playback toolbar.
 */
using System.Drawing;
using System.Windows.Forms;
using ATLCANNEDFEEDCLIENTLib;
using ATLLIVEFEEDCLIENTLib;
using ePanoDisplayType = ATLCANNEDFEEDCLIENTLib.ePanoDisplayType;
using BriraZo.NET;
using VIGILClient.VIGILCom.VigilCommon;

namespace VIGILClient.Playback
{
    public interface IPlaybackUI
    {
        string Caption { get; set; }
        Label StatusLabel { get; }
        ToolStripButton TbGrayscale { get; }
        ToolStripButton TbReducedResolution { get; }
        ToolStripButton TbShowMask { get; }
        ToolStripButton CmdAnalytics { get; }
        ToolStripButton CmdClearRange { get; }
        ToolStripButton CmdEndRange { get; }
        ToolStripButton CmdResetAdjustImg { get; }
        ToolStripButton CmdResetSearch { get; }
        ToolStripButton CmdShowPOSData { get; }
        ToolStripButton CmdSmartSearch { get; }
        ToolStripButton CmdStartRange { get; }
        Form Frm { get; }
        bool Resizing { get; set; }
        TrackBar SldBrightness { get; }
        TrackBar SldContrast { get; }
        /// <summary>
        /// Typed Trackbar, not the System.Windows.Forms.TrackBar used by the other sliders.
        /// </summary>
        Trackbar SldPlayback { get; }
        TrackBar SldSensitivity { get; }
        ThrottleButton TbFastBackwardsPlay { get; }
        ThrottleButton TbFastForwardsPlay { get; }
        ToolStrip TbrPlayback { get; }
        ComboBox CmbAudioChannel { get; }
        ToolStrip TbrMain { get; }
        ToolStrip TbrAdvanced { get; }
        ToolStrip TbrZoom { get; }
        System.Windows.Forms.Timer TmrCacheStatus { get; }

        bool Unloading { get; }

        void ResizeControls();
        /// <summary>
        /// Takes an index plus a flag for whether the form also closes.
        /// </summary>
        void Unload(int nIndex, bool nCloseForm);

        /// <summary>
        /// Raised with PlaybackUIAudioProfileEventArgs when the audio playback profile changes.
        /// </summary>
        event System.EventHandler<PlaybackUIAudioProfileEventArgs> AudioPlayProfileChanged;

        void ShowPersonImage(Image image);

        bool IsClosing { get; set; }

        bool IsInstantPlayback { get; }
        bool IsStitchedPlayback { get; }

        void UpdateAudio();

        void UpdateSynchronized(bool bSynchronized);

        Form GetForm();

        void ShowShiftAnalysis(VPOS.ShiftAnalysis.V2.ShiftAnalysisTagInfo tagInfo, VPOS.ShiftAnalysis.V2.ShiftAnalysisReportSettings settings);
        void HideVPOS();
    }

    /// <summary>
    /// Disposable; IsDisposedOfContainer lets callers check whether the container is already
    /// disposed before using it.
    /// </summary>
    public interface IPlaybackContainer : System.IDisposable
    {
        ComboBox AudioChannelComboBox { get; set; }
        bool AutoLoop { get; set; }
        int BrightnessFactor { get; set; }
        double ContrastFactor { get; set; }
        CDataUtils DataUtils { get; }
        ThrottleButton FastBackwardThrottle { get; set; }
        ThrottleButton FastForwardThrottle { get; set; }
        int FocusIndex { get; set; }
        bool GrayScale { get; set; }
        System.DateTime LastFrameTimestamp { get; set; }
        ePanoDisplayType PanoDisplay { get; set; }
        bool PanoRotateEnable { get; set; }
        int PlaybackCount { get; }
        ToolStrip PlaybackToolbar { get; set; }
        bool ReceivedFrames { get; set; }
        int Sensitivity { get; }
        TrackBar SensitivitySlider { get; set; }
        CServer Server { get; set; }
        bool StretchPlayback { get; }
        bool Suspended { get; set; }
        void AnalyticsSettings();
        void ExecuteSmartSearch();
        void ExportData();
        void HandleExport();
        void HandleFullScreen();
        void HandlePrint();
        void HandleTag();
        void PrintData();
        void ResetMarkerUI();
        void ResetSmartSearch();
        void UpdatePlaybackButtons();
        CPlayback PlaybackObject { get; set; }
        void ToggleOSD();
        void ToggleShowMask(bool bShow);
        /// <summary>
        /// Omitting the argument passes eUnspecified.
        /// </summary>
        void UpdateAdvFeaturesUI(CGlobals.EnumAdvFeatures eAdvFeat = CGlobals.EnumAdvFeatures.eUnspecified);
        void RefreshUi();
        /// <summary>
        /// Returns a field type and also takes eField by ref, so the caller's variable may be
        /// updated; bCycle is the only other input.
        /// </summary>
        eMPEGFieldType UpdateMPEGFieldUI(bool bCycle,
            ref eMPEGFieldType eField);

        bool IsDisposedOfContainer { get; }
    }

    internal interface IPlaybackDiskCachePolicyActor
    {
        bool IsUserManualControlDiskCache { get; }

        void DisableDiskCache();

        void EnableDiskCache();

        /// <summary>
        /// Nullable bool, so callers must handle null besides true and false.
        /// </summary>
        bool? IsDiskCacheEnabled { get; }

        bool IsDiskCacheComplete { get; }
    }
}
