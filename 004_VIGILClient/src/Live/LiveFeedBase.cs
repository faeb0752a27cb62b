/*
 * Defines the shared surface of a live camera view as a WinForms user control: properties for
 * server, camera, presets, stream choice, OSD and display state, plus the events a hosting form
 * subscribes to. View, Stop, Reset, SavePresetSettings and the other behaviour methods are empty
 * virtuals here, and most properties are plain auto-properties, so derived controls supply the
 * real work. The base raises its events through protected or public On... helpers.
 * OnDigtalZoomCtrl is the one helper that also calls back into an overridable method. Construction
 * runs InitializeComponent, which creates the components container that Dispose later releases.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using BriraZo.NET;
using TelreRex;
using Vigil.Gui.Ctrl;
using VIGILClient.VIGILCom.VigilCommon;
using ATLLIVEFEEDCLIENTLib;

namespace VIGILClient.Live
{
    public class LiveFeedBase : UserControl
    {
        #region Nested type: DigtalZoomCtrlHandler

        /// <summary>
        /// bControlling is true while digital zoom is being driven. A false value makes
        /// OnDigtalZoomCtrl save the preset after the handlers run.
        /// </summary>
        public delegate void DigtalZoomCtrlHandler(object Sender, bool bControlling);

        #endregion

        #region Nested type: EventArgsIsDigitalPTZCtrl

        /// <summary>
        /// Carries a single flag to DigitalPTZCtrlChanged handlers. It is raised only through
        /// OnDigitalPTZCtrlChanged, which passes the caller's instance unchanged.
        /// </summary>
        public sealed class EventArgsIsDigitalPTZCtrl : EventArgs
        {
            public EventArgsIsDigitalPTZCtrl(bool IsDigitalPTZCtrl)
            {
                this.IsDigitalPTZCtrl = IsDigitalPTZCtrl;
            }

            public bool IsDigitalPTZCtrl { get; set; }
        }

        #endregion

        #region Nested type: EventHandlerDigitalPTZCtrlChanged

        public delegate void EventHandlerDigitalPTZCtrlChanged(object sender,
                                                               EventArgsIsDigitalPTZCtrl e);

        #endregion

        /// <summary>
        /// Handlers receive the LiveRecordStatus value directly rather than wrapped in an
        /// EventArgs.
        /// </summary>
        public delegate void RecordStatusChangedHandler(object sender, LiveRecordStatus recordStatus);

        // flag set to indicate size changed event is received because internal sizing of feed object within container
        public bool IsSuppressResizeEvent;
        public bool IsModularLiveBorderless { get; set; }
        public bool StreamTypeManuallySelected { get; set; }

        public bool SubStreamOrReducedStreamManuallySelected { get; set; }

        public int MonitorNumber { get; set; }

        [Browsable(false)]
        public bool LiveRecording { get; set; }


        /// <summary>
        /// InitializeComponent must run here so that components is non-null; otherwise Dispose
        /// skips releasing it.
        /// </summary>
        public LiveFeedBase()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 是否正在 suspend。
        /// </summary>
        [Browsable(true)]
        public virtual bool Suspended { get; set; }

        [Browsable(true)]
        public bool ShowIconOSD { get; set; }

        [Browsable(true)]
        public bool PTZEnabled { get; set; }

        [Browsable(true)]
        [DefaultValue(false)]
        public bool PlayPriorityAudio { get; set; }

        [Browsable(true)]
        public bool SelectPriorityAudio { get; set; }

        [Browsable(true)]
        public virtual bool AutoSpeed { get; set; }

        [Browsable(false)]
        public CServer Server { get; set; }

        [Browsable(false)]
        public string ServerName
        {
            get
            {
                // Starts as an empty string, so with no Server assigned callers get "" rather than
                // null.
                string serverName = string.Empty;
                if (Server != null)
                {
                    serverName = Server.RemoteServer;
                }
                return serverName;
            }
        }

        [Browsable(false)]
        public int CameraNumber { get; set; }

        [Browsable(false)]
        public string CameraName
        {
            get
            {
                // The name is looked up from Server on every read, using the current CameraNumber.
                // Server and CameraNumber must both be set first, or the result is "".
                string cameraName = string.Empty;
                if (Server != null)
                {
                    cameraName = Server.GetCameraName(CameraNumber);
                }

                return cameraName;
            }
        }

        [Browsable(false)]
        public int OSDRegisterNumber { get; set; }

        [Browsable(false)]
        public int DigitalPresetNo { get; set; }

        [Browsable(false)]
        public bool IsDigitalPreset
        {
            // Any negative number means no digital preset, which matches the -1 default that View
            // takes for nDigitalPTZPresetNo. For example, 0 yields true and -1 yields false.
            get { return DigitalPresetNo >= 0; }
        }

        [Browsable(false)]
        public int PhysicalPresetNo { get; set; }

        public event DigtalZoomCtrlHandler DigtalZoomCtrl;

        public event EventHandlerDigitalPTZCtrlChanged DigitalPTZCtrlChanged;

        public event EventHandler StatusPanelClick;
        public event EventHandler PlaybackClick;
        public event EventHandler LivePOSClick;
        public event EventHandler DigitalPresetsClick;
        public event EventHandler LabelStatusLeave;
        public event EventHandler DoorClick;
        public event RecordStatusChangedHandler RecordStatusChanged;

        [Browsable(false)]
        public ATLLIVEFEEDCLIENTLib.LiveFeed LiveFeedObject { get; set; }

        [Browsable(false)]
        public virtual ePlaySpeed FeedSpeed { get; set; }

        [Browsable(false)]
        public virtual bool SubStream { get; set; }

        [Browsable(false)]
        public virtual bool ReducedResolution { get; set; }

        /// <summary>
        /// Pre-buffer.
        /// </summary>
        [Browsable(true)]
        [DefaultValue(false)]
        public virtual bool PreBufferAutoSense { get; set; }

        [Browsable(true)]
        [DefaultValue(0)]
        public virtual int PreBuffer { get; set; }

        [Browsable(false)]
        public virtual ePanoDisplayType PanaPTZMode { get; set; }

        /// <summary>
        /// This property is get-only with no initializer, so the base returns null. Derived
        /// controls must override it to expose their picture box.
        /// </summary>
        [Browsable(false)]
        public virtual MaskablePictureBox PictureScreen { get; }

        [Browsable(true)]
        public virtual bool IsVirtualMonitor { get; set; }

        /// <summary>
        /// OSD Visibility.
        /// </summary>
        [Browsable(true)]
        public virtual bool OSDVisible { get; set; }

        /// <summary>
        /// Selected Monitor.
        /// </summary>
        [Browsable(true)]
        public virtual bool Selected { get; set; }

        /// <summary>
        /// Monitor timestamp visibility.
        /// </summary>
        [Browsable(true)]
        public virtual bool ShowTimestamp { get; set; }

        [Browsable(true)]
        public virtual bool ShowRecordStatus { get; set; }

        /// <summary>
        /// Feed Monitor.
        /// </summary>
        [Browsable(false)]
        public virtual int Monitor { get; set; }

        [Browsable(false)]
        public virtual int VirtualInputNumber { get; set; }

        /// <summary>
        /// Enable or Disable video.
        /// </summary>
        [Browsable(false)]
        public virtual bool EnableVideo { get; set; }

        /// <summary>
        /// Monitor camera caption.
        /// </summary>
        [Browsable(false)]
        public virtual string Caption { get; set; }

        public virtual PictureBox PbLeft { get; set; }

        public virtual VigilToolStrip TbSide { get; set; }

        public virtual VigilTrackBar SldViewDegree { get; set; }

        public virtual Panel FraStatus { get; set; }

        [Browsable(false)]
        public virtual int PanaViewType { get; set; }

        /// <summary>
        /// Raise DigitalPTZCtrlChanged Event.
        /// </summary>
        /// <param name="e"></param>
        protected void OnDigitalPTZCtrlChanged(EventArgsIsDigitalPTZCtrl e)
        {
            // copy to a temporary variable to be thread-safe.
            EventHandlerDigitalPTZCtrlChanged evh = DigitalPTZCtrlChanged;
            if (evh != null)
            {
                evh(this, e);
            }
        }

        ///
        /// When status panel is clicked.
        ///
        ///
        protected virtual void OnStatusPanelClick(EventArgs e)
        {
            // Virtual so derived controls can intercept the click; the caller's EventArgs is
            // forwarded as-is.
            if (StatusPanelClick != null)
            {
                StatusPanelClick(this, e);
            }
        }

        protected virtual void OnRecordStatusChanged(LiveRecordStatus e)
        {
            if (RecordStatusChanged != null)
            {
                RecordStatusChanged(this, e);
            }
        }

        ///
        /// When live viewed event.
        ///
        ///
        protected virtual void OnLiveViewed(EventArgs e)
        {
            if (LiveViewed != null)
            {
                LiveViewed(this, e);
            }
        }

        public event EventHandler VideoSizeChanged;
        public event EventHandler LiveViewed;

        protected virtual void OnVideoSizeChanged(EventArgs e)
        {
            if (VideoSizeChanged != null)
            {
                VideoSizeChanged(this, e);
            }
        }

        protected void OnRightClick(EventArgs e)
        {
            if (RightClick != null)
            {
                RightClick(this, e);
            }
        }

        /// <summary>
        /// Declared virtual so a derived control can override the event accessors.
        /// </summary>
        public virtual event EventHandler RightClick;

        protected void OnDoorClick()
        {
            if (DoorClick != null)
            {
                // The EventArgs passed here is null, as it is for LivePOSClick, PlaybackClick and
                // DigitalPresetsClick. Handlers must not dereference it.
                DoorClick(this, null);
            }
        }

        ///
        /// Raise LivePOSClick Event.
        ///
        protected void OnLivePOSClick()
        {
            if (LivePOSClick != null)
            {
                LivePOSClick(this, null);
            }
        }

        protected void OnPlaybackClick()
        {
            if (PlaybackClick != null)
            {
                PlaybackClick(this, null);
            }
        }

        ///
        /// DigtalZoomCtrl event.
        ///
        /// false ：Save current Digital Preset .
        protected virtual void OnDigtalZoomCtrl(bool bControlling)
        {
            // The preset is saved only when at least one handler is subscribed and bControlling is
            // false, and only after those handlers have run. With no subscribers, ending zoom
            // control saves nothing.
            if (DigtalZoomCtrl != null)
            {
                DigtalZoomCtrl(this, bControlling);
                if (!bControlling)
                {
                    SavePresetSettings();
                }
            }
        }

        ///
        /// Raise Digital Presets Click Event.
        ///
        public void OnDigitalPresetsClick()
        {
            // Unlike the other raisers, this one is public, so outside code can fire
            // DigitalPresetsClick directly.
            if (DigitalPresetsClick != null)
            {
                DigitalPresetsClick(this, null);
            }
        }

        protected void OnLabelStatusLeave(EventArgs e)
        {
            if (LabelStatusLeave != null)
            {
                LabelStatusLeave(this, e);
            }
        }

        /// <summary>
        /// A preset value of -1 means none is selected, and isNew defaults to true. The base does
        /// nothing, so a derived control must override this for the view to start.
        /// </summary>
        public virtual void View(CServer srv, int nCameraNumber, int nDigitalPTZPresetNo = -1, int nPhysicalPTZPresetNo = -1, bool isNew = true)
        {
        }

        ///
        /// Save the Preset settings.
        ///
        public virtual void SavePresetSettings()
        {
        }

        ///
        /// To display the OSD or not.
        ///
        public virtual void ReadOSDSwitchFromSettings()
        {
        }

        public virtual void VASettingChanged(int Index, bool bChecked)
        {
        }

        public virtual void View()
        {
        }

        public virtual void ResetRenderer()
        {
        }

        public virtual void Stop()
        {
        }

        public virtual COSDConfig.EnumOSDFeed OSDFeed { get; set; }

        public virtual void Reset()
        {
        }

        #region Managed Codes

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param _name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The container is released only on an explicit Dispose (disposing true); base.Dispose
            // runs in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            AutoScaleMode = AutoScaleMode.Font;
        }

        #endregion 

        /// <summary>
        /// Created in InitializeComponent and released in Dispose(bool).
        /// </summary>
        private System.ComponentModel.IContainer components;

        #endregion
    }
}
