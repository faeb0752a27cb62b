/*
 * Provides a WinForms panel that drives pan, tilt, zoom, focus, iris, presets, patterns, tours,
 * enhancements, aux outputs and matrix inputs for one camera at a time, through an externally
 * supplied ICameraControlClient and, in digital mode, a LiveFeed. Choosing an entry in cboCamera
 * sets m_nCamera, clears the cached camera type, reads the controller's capability record, enables
 * or disables each control group to match, and reloads the preset, pattern and aux lists. Button
 * handlers then forward commands with m_nCamera and keep the controller's reply in m_nResult,
 * which StopPTZIF later inspects. IsDigitalPtz together with a non-null LiveFeed switches several
 * paths away from the hardware controller. The Controller property must be set before a camera is
 * selected, or the capability and list steps are skipped.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using SharpDX.XInput;

using ATLLIVEFEEDCLIENTLib;
using SharpDX.DirectInput;
using Vigil.Settings;
using Key = System.Windows.Input.Key;
using MouseDevice = System.Windows.Input.MouseDevice;
using Vigil.General;
using Vigil.Gui;
using Vigil.Utils;
using Localization = Vigil.Localization;

namespace BriraZo.NET
{
    public partial class CameraControlUI : System.Windows.Forms.UserControl
    {
        private const int JOYSTICK_MAX = 10000;

        private const int DEFAULT_DEAD_ZONE_PERCENT = 10;
        private const double SENSITIVITY_FACTOR = 100;
        private const int NORMALIZATION_FACTOR = 100;

        private bool m_xInput;
        /// <summary>
        /// Hardware PTZ controller. Every command in this class checks it for null first, so
        /// without it the buttons do nothing.
        /// </summary>
        private ATLLIVEFEEDCLIENTLib.ICameraControlClient m_oCamControl;
        /// <summary>
        /// Digital PTZ feed. When it is set and IsDigitalPtz is true, presets become the fixed list
        /// 1 to 10 and StopPTZIF skips the camera stop.
        /// </summary>
        private ATLLIVEFEEDCLIENTLib.LiveFeed m_oDigPTZCtrl;
        private MaskablePictureBox m_oDigPic;
        private bool _mBIsCollapsed;
        /// <summary>
        /// Camera id taken from the Data of the selected cboCamera item. It is the first argument
        /// of every controller call.
        /// </summary>
        private int m_nCamera;
        /// <summary>
        /// Backing value for CameraType. cboCamera_SelectedIndexChanged sets it to 0 before reading
        /// CameraType.
        /// </summary>
        private int m_eCameraType;
        /// <summary>
        /// Chooses between the Stop and Record captions when Localize sets the text of
        /// cmdRecordPattern.
        /// </summary>
        private bool m_bRecordingPattern;
        private bool m_bTourRunning;
        private bool m_bPushButton;
        private bool m_bModalOK;
        private int m_nLastZoomVal;
        private int m_nLastIrisVal;
        private int m_nLastFocusVal;
        private bool m_bZoomChanged;
        private bool m_bFocusChanged;
        private bool m_bIrisChanged;
        private frmJoystickCustomization m_fJoystick;
        private bool m_bAbsoluteSliders;
        /// <summary>
        /// Reply from the last controller command. StopPTZIF tests it even when it sent no stop
        /// itself, so the value may come from an earlier command.
        /// </summary>
        private EnumCCResult m_nResult;
        private bool m_bHasControlPad;
        /// <summary>
        /// True when the controller supplied aux names. ClearAux then sends a 1-based list index;
        /// otherwise it sends the number typed or picked in the combo box.
        /// </summary>
        private bool m_bClearEnabled;
        /// <summary>
        /// Captions for the record button, filled by Localize.
        /// </summary>
        private string m_sRecordString = string.Empty;
        private string m_sStopString = string.Empty;
        private bool _joystickEnabled = true;
        private static ManualResetEvent _joystickWaitHandle;
        private bool _ptzStopped;
        private bool PTZXYStarted = true;
        /// <summary>
        /// Set after a camera stop has been sent in StopPTZIF.
        /// </summary>
        private bool PTZStopped;

        private IContainer components;
        public ToolTip ToolTipMain;
        internal System.Windows.Forms.Timer tmrDirectInput;
        internal System.Windows.Forms.Timer tmrZoomIrisFocus;
        internal Button cmdMore;
        internal ImageList ilsMenu;
        internal ImageList ilsNumbers;
        internal Button cmdJoystick;
        internal Label lblPanTilt;
        internal Label lblIris;
        internal GroupBox fraControls;
        internal Button cmdSyncTime;
        internal Button cmdRunSeq;
        internal Button cmdChangeSeq;
        internal GroupBox fraTours;
        internal Button _cmdMatrixControl_13;
        internal Button _cmdMatrixControl_12;
        internal Button _cmdMatrixControl_11;
        internal Button _cmdMatrixControl_3;
        internal Button _cmdMatrixControl_2;
        internal Button _cmdMatrixControl_1;
        internal Button _cmdMatrixControl_6;
        internal Button _cmdMatrixControl_5;
        internal Button _cmdMatrixControl_4;
        internal Button _cmdMatrixControl_9;
        internal Button _cmdMatrixControl_8;
        internal Button _cmdMatrixControl_7;
        internal Button _cmdMatrixControl_0;
        internal Button _cmdMatrixControl_10;
        internal GroupBox fraKeypad;
        internal Button cmdEnhancementOn;
        internal Button cmdEnhancementOff;
        internal GroupBox fraEnhancements;
        internal Button cmdRecordPattern;
        internal Button cmdRunPattern;
        internal GroupBox fraPatterns;
        internal GroupBox fraMenu;
        internal Button cmdSetAux;
        internal Button cmdClearAux;
        internal GroupBox fraAux;
        internal Vigil.Gui.Controls.VigilEditableComboBox cboPreset;
        internal Button cmdGotoPreset;
        internal Button cmdSavePreset;
        internal GroupBox fraPresets;
        internal GroupBox fraAdvancedControls;
        internal Label lblMatrixCam;
        private TableLayoutPanel tableQuickPreset;
        private Button btnPreset10;
        private Button btnPreset9;
        private Button btnPreset8;
        private Button btnPreset7;
        private Button btnPreset6;
        private Button btnPreset5;
        private Button btnPreset4;
        private Button btnPreset3;
        private Button btnPreset2;
        private Button btnPreset1;
        private TableLayoutPanel tableMenu;
        private Button btnMenuDown;
        private Button btnMenuRight;
        private Button btnMenuSet;
        private Button btnMenuLeft;
        private Button btnMenuOn;
        private Button btnMenuUp;
        private Button btnMenuOff;
        private TableLayoutPanel tableLayoutPTZ;
        private FlowLayoutPanel flowLayoutAux;
        private TableLayoutPanel tableLayoutEnhancements;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPatterns;
        private TableLayoutPanel tableLayoutPresets;
        private TableLayoutPanel tableLayoutMain;
        private FlowLayoutPanel flowLayoutTop;
        private TableLayoutPanel tableLayoutAdvanced;
        private TableLayoutPanel tableLayoutAdvancedMiddle;
        private TableLayoutPanel tableLayoutAdvancedLeft;
        private TableLayoutPanel tableLayoutTours;
        private TableLayoutPanel tableLayoutAdvancedRight;
        private System.Windows.Forms.Integration.ElementHost eHostJoypad;
        private Joypad jpPanTilt;
        private PanTiltPad ptpPad;
        private TableLayoutPanel tableLayoutZF;
        internal TrackBar sldFocus;
        internal TrackBar sldZoom;
        internal Label lblZoom;
        internal Label lblFocus;
        internal TrackBar sldIris;
        private FlowLayoutPanel flowLayoutPanel1;
        internal Vigil.Gui.Ctrl.VigilComboBox cboMatrixCam;
        internal Vigil.Gui.Ctrl.VigilComboBox cboCamera;
        internal Vigil.Gui.Ctrl.VigilComboBox cboEnhancement;
        internal Vigil.Gui.Ctrl.VigilComboBox cboPattern;
        internal Vigil.Gui.Ctrl.VigilComboBox cmbAuxInputs;
        internal Button[] cmdMatrixControl = new Button[14];

        public event EventHandler Collapsed;
        public event EventHandler Expanded;
        public event EventHandler<CameraChangedEventArgs> CameraChanged;
        public event EventHandler<PanTiltChangedEventArgs> PanTiltChanged;
        public event EventHandler PanTiltStop;
        public event EventHandler<UIActionArgs> OnUIAction;
        /// <summary>
        /// InitializeComponent must run first because it creates jpPanTilt, whose Changed and
        /// MouseUp events are wired here. ReLoadForm runs only after that wiring.
        /// </summary>
        public CameraControlUI()
        {
            InitializeComponent();
            jpPanTilt.Changed += jpPanTilt_Changed;
            jpPanTilt.MouseUp += jpPanTilt_MouseUp;
            ReLoadForm(false);
        }

        /// <summary>
        /// When true and a LiveFeed is set, digital PTZ takes precedence. Patterns, enhancements,
        /// tours and matrix switching are also skipped when this is true.
        /// </summary>
        public bool IsDigitalPtz { get; set; }

        /// <summary>
        /// Setting this to false while it is true sends a stop first, so a camera moving under
        /// joystick control does not keep moving. Enabling it, or disabling it again, sends
        /// nothing.
        /// </summary>
        public bool JoystickEnabled
        {
            get => _joystickEnabled;
            set
            {
                if (!value && _joystickEnabled)
                {
                    StopPTZIF();
                }

                _joystickEnabled = value;
            }
        }

        [Browsable(true)]
        public bool IsCollapsed
        {
            get => _mBIsCollapsed;
            set
            {
                // Setting the current value is a no-op, so the layout is not redone and no event
                // is raised.
                if (_mBIsCollapsed == value)
                {
                    return;
                }

                // The equality check above guarantees that toggling gives the requested value.
                // ResizeControl runs before Collapsed or Expanded is raised, so handlers see the
                // new size.
                _mBIsCollapsed = !_mBIsCollapsed;
                ResizeControl();
                if (_mBIsCollapsed)
                {
                    cmdMore.Text = " >>";
                    Collapsed?.Invoke(this, null);
                }
                else
                {
                    cmdMore.Text = " <<";
                    Expanded?.Invoke(this, null);
                }
            }
        }

        /// <summary>
        /// Write-only. The value is read later by camera selection and by every command handler.
        /// </summary>
        [Browsable(false)]
        public ATLLIVEFEEDCLIENTLib.ICameraControlClient Controller
        {
            set => m_oCamControl = value;
        }
        [Browsable(false)]
        public ATLLIVEFEEDCLIENTLib.LiveFeed DigPTZController
        {
            set => m_oDigPTZCtrl = value;
        }

        [Browsable(false)]
        public MaskablePictureBox DigPic
        {
            set => m_oDigPic = value;
        }

        /// <summary>
        /// Switches between the joypad host and the push-button pad; exactly one of the two is
        /// shown. cboCamera_SelectedIndexChanged applies the same rule again.
        /// </summary>
        [Browsable(true)]
        public bool PushButton
        {
            get => m_bPushButton;
            set
            {
                m_bPushButton = value;
                eHostJoypad.Visible = !m_bPushButton;
                ptpPad.Visible = m_bPushButton;
            }
        }

        [Browsable(true)]
        public bool ModalOK
        {
            get => m_bModalOK;
            set => m_bModalOK = value;
        }
        private int GetSpringslider_Value(TrackBar sld)
        {
            return Convert.ToInt32(sld.Value);
        }
        private void SetSpringslider_Value(TrackBar sld, int value)
        {
            sld.Value = value;
        }
        /// <summary>
        /// The type is fetched from the controller once and then served from m_eCameraType. With no
        /// controller it reports eUnknownProtocol and caches nothing.
        /// </summary>
        private int CameraType
        {
            get
            {
                // With no controller the result is eUnknownProtocol. If the controller itself
                // reports eUnknownProtocol, nothing sticks, and each read asks GetCameraType
                // again.
                int c = (int)EnumCameraType.eUnknownProtocol;
                if (m_oCamControl != null)
                {
                    if (m_eCameraType == (int)EnumCameraType.eUnknownProtocol)
                    {
                        m_eCameraType = Convert.ToInt32(m_oCamControl.GetCameraType(m_nCamera));
                    }

                    c = m_eCameraType;
                }
                return c;
            }
        }

        [Browsable(true)]
        public bool EnableCameraList
        {
            get => cboCamera.Enabled;

            set => cboCamera.Enabled = value;
        }

        [Browsable(false)]
        public int SelectedIndex => cboCamera.SelectedIndex;

        [Browsable(false)]
        public int CameraListViewCount => cboCamera.Items.Count;

        /// <summary>
        /// Reapplies every caption from the language tables. It also rebuilds the enhancement list,
        /// which clears its current selection.
        /// </summary>
        public void Localize()
        {
            fraControls.Text = Localization.Languages.GetLanString("IDS_CONTROLS");
            fraPresets.Text = Localization.Languages.GetLanString("IDS_PRESETS");
            fraEnhancements.Text = Localization.Languages.GetLanString("IDS_ENHANCEMENTS");
            fraPatterns.Text = Localization.Languages.GetLanString("IDS_PATTERNS");
            fraMenu.Text = Localization.Languages.GetLanString("IDS_MENU");
            fraKeypad.Text = Localization.Languages.GetLanString("IDS_KEYPAD");
            fraTours.Text = Localization.Languages.GetLanString("IDS_CC_TOURS");
            fraAux.Text = Localization.Languages.GetLanString("IDS_CCAUX_CONTROL");
            lblPanTilt.Text = Localization.Languages.GetLanString("IDS_PANTILT");
            lblZoom.Text = Localization.Languages.GetLanString("IDS_ZOOM");
            lblIris.Text = Localization.Languages.GetLanString("IDS_IRIS");
            lblFocus.Text = Localization.Languages.GetLanString("IDS_FOCUS");
            lblMatrixCam.Text = Localization.Languages.GetLanString("IDS_MATRIXCAM");
            cmdSavePreset.Text = Localization.Languages.GetLanString("IDS_SAVE");
            cmdGotoPreset.Text = Localization.Languages.GetLanString("IDS_GOTO");
            cmdEnhancementOff.Text = Localization.Languages.GetLanString("IDS_OFF");
            cmdEnhancementOn.Text = Localization.Languages.GetLanString("IDS_ON");
            cmdRunPattern.Text = Localization.Languages.GetLanString("IDS_RUN");
            cmdJoystick.Text = Localization.Languages.GetLanString("IDS_JOYSTICK").AppendEllipses(); ;
            cmdChangeSeq.Text = Localization.Languages.GetLanString("IDS_SETTINGS");
            cmdRunSeq.Text = Localization.Languages.GetLanString("IDS_CCRUN");
            cmdSyncTime.Text = Localization.Languages.GetLanString("IDS_SYNC_TIME");
            cmdSetAux.Text = Localization.Languages.GetLanString("IDS_CCSET");
            cmdClearAux.Text = Localization.Languages.GetLanString("IDS_CLEAR");

            m_sRecordString = Localization.Languages.GetLanString("IDS_RECORD");
            m_sStopString = Localization.Languages.GetLanString("IDS_STOP");
            // Makes the arrow text match IsCollapsed, with the same two strings the property
            // setter uses.
            if (_mBIsCollapsed)
            {
                cmdMore.Text = " >>";
            }
            else
            {
                cmdMore.Text = " <<";
            }

            if (m_bRecordingPattern)
            {
                cmdRecordPattern.Text = m_sStopString;
            }
            else
            {
                cmdRecordPattern.Text = m_sRecordString;
            }

            // The order of these five items matters. cmdEnhancementOn and cmdEnhancementOff cast
            // SelectedIndex directly to EnumEnhancement, so IDS_COLOR becomes value 0 and
            // IDS_CCAUTOFOCUS becomes value 4.
            cboEnhancement.Items.Clear();
            cboEnhancement.Items.Add(Localization.Languages.GetLanString("IDS_COLOR"));
            cboEnhancement.Items.Add(Localization.Languages.GetLanString("IDS_SENSITIVITY"));
            cboEnhancement.Items.Add(Localization.Languages.GetLanString("IDS_CCBACKLIGHT"));
            cboEnhancement.Items.Add(Localization.Languages.GetLanString("IDS_CCBALANCE"));
            cboEnhancement.Items.Add(Localization.Languages.GetLanString("IDS_CCAUTOFOCUS"));
        }

        /// <summary>
        /// A non-null argument replaces m_colUIActions, and the replacement also affects later
        /// calls. After the dialog closes with OK, the result is a new dictionary of each action's
        /// Clone(), keyed by its Key; a cancel returns null. Two actions with the same Key would
        /// make Add throw.
        /// </summary>
        public Dictionary<string, CUIAction> DisplayJoystickCustomization(Dictionary<string, CUIAction> colUIActions = null, bool saveOnOK = true)
        {
            if (colUIActions is object)
                m_colUIActions = colUIActions;

            // The form is kept in m_fJoystick only while the dialog is open and is cleared before
            // returning.
            m_fJoystick = new frmJoystickCustomization();

            Dictionary<string, CUIAction> f = null;
            if (m_fJoystick.Display(m_colUIActions, saveOnOK))
            {
                f = new Dictionary<string, CUIAction>();
                foreach (CUIAction i in m_colUIActions.Values)
                {
                    f.Add(i.Key, (CUIAction)i.Clone());
                }
            }

            m_fJoystick = null;
            return f;
        }

        /// <summary>
        /// Fills the aux combo box from the controller's names. When there are none, it lists 1 to
        /// 99 and turns m_bClearEnabled off. Any exception is swallowed, leaving whatever was added
        /// so far and the previous m_bClearEnabled.
        /// </summary>
        private void LoadAuxCmds()
        {
            string[] oAux = null;
            int n;

            try
            {
                cmbAuxInputs.Items.Clear();
                // The reply must be a string array or null; any other type makes the cast throw
                // into the empty catch.
                oAux = (string[])m_oCamControl.GetAuxNames(m_nCamera);

                if (oAux is object)
                {
                    foreach (string x in oAux)
                    {
                        cmbAuxInputs.Items.Add(x);
                    }

                    m_bClearEnabled = true;
                }
                else
                {
                    // Fallback numbering, where each item's text is its own aux number, for
                    // example the item "7" means output 7.
                    for (n = 1; n <= 99; n++)
                        cmbAuxInputs.Items.Add(n.ToString());

                    m_bClearEnabled = false;
                }

                // Selects the first entry so the Set and Clear buttons always have a target.
                if (cmbAuxInputs.Items.Count > 0)
                    cmbAuxInputs.SelectedIndex = 0;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Digital PTZ wins over the hardware controller and always offers presets 1 to 10. With
        /// neither source the list stays empty. Errors are swallowed.
        /// </summary>
        private void LoadPresets()
        {
            string[] oPre = null;
            int n;

            try
            {
                cboPreset.Items.Clear();

                if (m_oDigPTZCtrl is object && IsDigitalPtz)
                {
                    for (n = 1; n <= 10; n++)
                        cboPreset.Items.Add(n.ToString());
                }
                else if (m_oCamControl is object)
                {
                    // Null means the camera has no named presets, and the combo box is left empty.
                    oPre = (string[])m_oCamControl.GetPresetNames(m_nCamera);

                    if (oPre is object)
                    {
                        foreach (string x in oPre)
                        {
                            cboPreset.Items.Add(x);
                        }
                    }
                }

                if (cboPreset.Items.Count > 0)
                    cboPreset.SelectedIndex = 0;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Patterns come only from the hardware controller. In digital mode, or with no controller,
        /// the list is just cleared.
        /// </summary>
        private void LoadPatterns()
        {
            string[] oPat = null;

            try
            {
                cboPattern.Items.Clear();

                if (m_oCamControl is object && !IsDigitalPtz)
                {
                    oPat = (string[])m_oCamControl.GetPatternNames(m_nCamera);

                    if (oPat is object)
                    {
                        foreach (string x in oPat)
                        {
                            cboPattern.Items.Add(x);
                        }
                    }

                    if (cboPattern.Items.Count > 0)
                        cboPattern.SelectedIndex = 0;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Sends a camera stop unless digital PTZ is active. It then either fakes a mouse release
        /// on the joypad or recentres the spring sliders. All exceptions are swallowed, so a failed
        /// stop is silent.
        /// </summary>
        private void StopPTZIF()
        {
            try
            {
                if (!(m_oDigPTZCtrl is object && IsDigitalPtz) && m_oCamControl is object)
                {
                    // camera stop
                    m_nResult = (EnumCCResult)Convert.ToInt32(m_oCamControl.StopPTZIF(m_nCamera));
                    PTZStopped = true;
                }

                // A busy transfer reply when no joystick event is pending makes the joypad release
                // itself, which runs jpPanTilt_MouseUp as if the user had let go.
                if (m_nResult == EnumCCResult.E_XFER_IN_PROGRESS && !m_bJoystickEventTriggered)
                {
                    jpPanTilt.TriggerMouseUpEvent();
                }

                // After a joystick event, zoom, iris and focus snap back to the STOP_NONE position
                // so they stop issuing movement.
                if (m_bJoystickEventTriggered)
                {
                    SetSpringslider_Value(sldZoom, (int)(EnumCCStops.STOP_NONE));
                    SetSpringslider_Value(sldIris, (int)(EnumCCStops.STOP_NONE));
                    SetSpringslider_Value(sldFocus, (int)(EnumCCStops.STOP_NONE));
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The text is Maximum plus value plus Minimum. With a symmetric range, for example -100 to
        /// 100 and a value of 25, the sum is 25, so the text shows the offset from centre.
        /// </summary>
        private void SpringSlider_Scroll(TrackBar sld)
        {
            sld.Text = (sld.Maximum + GetSpringslider_Value(sld) + sld.Minimum).ToString();
        }

        /// <summary>
        /// The selected item must be a ListComboBoxItemData&lt;string, int&gt;, or the casts throw.
        /// CameraChanged is raised before m_nCamera changes, so handlers that read this control
        /// still see the previous camera.
        /// </summary>
        private void cboCamera_SelectedIndexChanged(object eventSender, EventArgs eventArgs)
        {
            int tickCount;
            bool bHasMatrixCam;

            tickCount = 0;

            if (CameraChanged is object)
                CameraChanged?.Invoke(this, new CameraChangedEventArgs(cboCamera.Text, ((ListComboBoxItemData<string, int>)cboCamera.SelectedItem).Data));

            Cursor = Cursors.WaitCursor;

            // show camera specific stuff

            m_nCamera = ((ListComboBoxItemData<string, int>)cboCamera.SelectedItem).Data;
            // Clears the type cache so the CameraType read below asks the controller about the new
            // camera.
            m_eCameraType = 0;
            bHasMatrixCam = false;
            var oCamCap = default(ATLLIVEFEEDCLIENTLib.CameraControlCapability);
            if (m_oCamControl is object)
            {
                // Each flag in the capability record switches a whole group on or off, together
                // with its buttons, so a camera without presets, for example, also blocks the
                // quick-preset table.
                oCamCap = m_oCamControl.GetCameraControlCapabilities((ATLLIVEFEEDCLIENTLib.EnumCameraType)(CameraType), m_nCamera);

                fraPresets.Enabled = Convert.ToBoolean(oCamCap.bSupportPresets);
                cboPreset.Enabled = Convert.ToBoolean(oCamCap.bSupportPresets);
                cmdGotoPreset.Enabled = Convert.ToBoolean(oCamCap.bSupportPresets);
                cmdSavePreset.Enabled = Convert.ToBoolean(oCamCap.bSupportPresets);
                tableQuickPreset.Enabled = Convert.ToBoolean(oCamCap.bSupportPresets);
                cboPattern.Enabled = Convert.ToBoolean(oCamCap.bSupportPattern);
                cmdRecordPattern.Enabled = Convert.ToBoolean(oCamCap.bSupportPattern);
                cmdRunPattern.Enabled = Convert.ToBoolean(oCamCap.bSupportPattern);
                fraPatterns.Enabled = Convert.ToBoolean(oCamCap.bSupportPattern);
                cmdChangeSeq.Enabled = Convert.ToBoolean(oCamCap.bSupportTours);
                cmdRunSeq.Enabled = Convert.ToBoolean(oCamCap.bSupportTours);
                fraTours.Enabled = Convert.ToBoolean(oCamCap.bSupportTours);
                fraEnhancements.Enabled = Convert.ToBoolean(oCamCap.bSupportEnhancement);
                cboEnhancement.Enabled = Convert.ToBoolean(oCamCap.bSupportEnhancement);
                cmdEnhancementOff.Enabled = Convert.ToBoolean(oCamCap.bSupportEnhancement);
                cmdEnhancementOn.Enabled = Convert.ToBoolean(oCamCap.bSupportEnhancement);
                tableMenu.Enabled = Convert.ToBoolean(oCamCap.bSupportMenu);
                fraMenu.Enabled = Convert.ToBoolean(oCamCap.bSupportMenu);
                sldZoom.Enabled = Convert.ToBoolean(oCamCap.bSupportZoom);
                lblZoom.Enabled = Convert.ToBoolean(oCamCap.bSupportZoom);
                sldFocus.Enabled = Convert.ToBoolean(oCamCap.bSupportFocus);
                lblFocus.Enabled = Convert.ToBoolean(oCamCap.bSupportFocus);
                sldIris.Enabled = Convert.ToBoolean(oCamCap.bSupportIris);
                lblIris.Enabled = Convert.ToBoolean(oCamCap.bSupportIris);
                eHostJoypad.Enabled = Convert.ToBoolean(oCamCap.bSupportPanTilt);

                // The lists are loaded after the groups are enabled. LoadAuxCmds must finish
                // before cmdClearAux is set up, because it sets m_bClearEnabled.
                LoadPresets();
                LoadPatterns();
                LoadAuxCmds();

                bHasMatrixCam = Convert.ToBoolean(oCamCap.bHasMatrixCam);
                if (bHasMatrixCam)
                    m_oCamControl.GotoMatrixCamera(m_nCamera, m_nCamera + 1);

                eHostJoypad.Visible = !PushButton;
                m_bAbsoluteSliders = Convert.ToBoolean(oCamCap.bAbsoluteSliders);
                ptpPad.Visible = PushButton;

                fraAux.Enabled = Convert.ToBoolean(oCamCap.bSupportAuxCmd);
                cmbAuxInputs.Enabled = fraAux.Enabled;
                cmdSetAux.Enabled = fraAux.Enabled;
                // Clear is offered only when aux names came from the controller and the aux group
                // is supported.
                cmdClearAux.Enabled = fraAux.Enabled & m_bClearEnabled;

                m_bHasControlPad = Convert.ToBoolean(oCamCap.bHasControlPad);
                lblMatrixCam.Visible = bHasMatrixCam;
            }

            // The matrix list is built only when the controller reports a matrix camera: 999
            // inputs for XX_ARGUS_SIB and 32 for every other type.
            if (bHasMatrixCam)
            {
                if (CameraType == (int)EnumCameraType.XX_ARGUS_SIB)
                    tickCount = 999;
                else
                    tickCount = 32;

                cboMatrixCam.Items.Clear();

                for (int i = 1, loopTo = tickCount; i <= loopTo; i++)
                {
                    cboMatrixCam.Items.Add(i.ToString());
                }

                // Changing the selected index here can raise cboMatrixCam_SelectedIndexChanged,
                // which sends input 1 to the controller.
                cboMatrixCam.SelectedIndex = 0;
            }

            // This runs even without a controller, so the matrix combo box is hidden whenever no
            // capability record was read.
            cboMatrixCam.Visible = bHasMatrixCam;

            // Relayout runs last because the visibility of the matrix controls has just changed.
            ResizeControl();
            Cursor = Cursors.Default;
        }

        private void cboMatrixCam_SelectedIndexChanged(object eventSender, EventArgs eventArgs)
        {
            if (m_oCamControl is object && !IsDigitalPtz)
            {
                // Note: The control messes with the selected entry before we
                // 'officially' send the matrix control over.  This is not
                // optimal, but since it is like that, you must go with the'
                // Flow, and use the actual cbo selection to send the message.

                m_nResult = (EnumCCResult)Convert.ToInt32(m_oCamControl.GotoMatrixCamera(m_nCamera, cboMatrixCam.SelectedIndex + 1));
            }
        }

        /// <summary>
        /// The tour dialog opens only when ModalOK permits modal windows and digital PTZ is off.
        /// The using block disposes the dialog after it closes.
        /// </summary>
        private void cmdChangeSeq_Click(object eventSender, EventArgs eventArgs)
        {
            if (m_oCamControl is object && !IsDigitalPtz && ModalOK)
            {
                using (var tourSettings = new frmPTZTourSettings(m_oCamControl, m_nCamera))
                {
                    tourSettings.ShowDialog();
                }
            }
        }

        private void cmdClearAux_Click(object eventSender, EventArgs eventArgs)
        {
            if (m_oCamControl is object)
            {
                // With controller names, the third entry is index 2 and goes out as 3. Otherwise
                // the text is parsed, so "42" sends 42 and non-numeric text sends 0. There is no
                // try here, so controller errors reach the caller.
                m_nResult = (EnumCCResult)Convert.ToInt32(m_oCamControl.ClearAux(m_nCamera, m_bClearEnabled ? cmbAuxInputs.SelectedIndex + 1 : cmbAuxInputs.Text.ToInt32WithDefault(0)));
            }
        }

        private void cmdEnhancementOff_Click(object eventSender, EventArgs eventArgs)
        {
            if (m_oCamControl is object && !IsDigitalPtz)
            {
                // With no enhancement selected, SelectedIndex is -1 and -1 is sent as the
                // enhancement value.
                m_nResult = (EnumCCResult)Convert.ToInt32(m_oCamControl.EnhanceImage(m_nCamera, (ATLLIVEFEEDCLIENTLib.EnumEnhancement)(cboEnhancement.SelectedIndex), false));
            }
        }

        /// <summary>
        /// Same call as the Off button with true, except that exceptions from the controller are
        /// swallowed here.
        /// </summary>
        private void cmdEnhancementOn_Click(object eventSender, EventArgs eventArgs)
        {
            try
            {
                if (m_oCamControl is object && !IsDigitalPtz)
                {
                    m_nResult = (EnumCCResult)Convert.ToInt32(m_oCamControl.EnhanceImage(m_nCamera, (ATLLIVEFEEDCLIENTLib.EnumEnhancement)(cboEnhancement.SelectedIndex), true));
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
