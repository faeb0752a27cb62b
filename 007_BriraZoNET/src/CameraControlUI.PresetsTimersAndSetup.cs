/*
 * Runs the camera control's preset shortcuts, its input polling timers, its UI action dispatch,
 * its camera list and its input device setup and teardown. Quick presets go to the digital PTZ
 * controller when it is active and not suspended, and otherwise to the camera control object.
 * InitializeXDInput sets m_xInput, which later decides how tmrDirectInput_Tick polls and how
 * UnInitializeDXInput tears down. PerformUIAction turns a configured action into a call to the
 * same handlers the buttons use. Dispose releases both COM controllers before the base control is
 * disposed.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SharpDX.XInput;
using SharpDX.DirectInput;
using Vigil.Gui;
using Vigil.Gui.Ctrl;
using Vigil.Gui.Controls;
using ATLLIVEFEEDCLIENTLib;

namespace BriraZo.NET
{
    public partial class CameraControlUI : UserControl
    {
        /// <summary>
        /// The button Tag holds a 1-based preset number, so Tag "3" goes to preset index 2. Any
        /// exception in the body is caught and discarded, which leaves the selection as it was.
        /// </summary>
        private void tbrQuickPreset_ButtonClick(object eventSender, EventArgs eventArgs)
        {
            var oButtonItem = eventSender as Button;
            try
            {
                var tag = Convert.ToInt32(oButtonItem.Tag)-1;
                if (m_oDigPTZCtrl != null && IsDigitalPtz && !m_oDigPTZCtrl.Suspended)
                {
                    m_oDigPTZCtrl.GotoPreset(m_nCamera, tag);
                    m_oDigPTZCtrl.ReFresh(m_nCamera);
                    // The zoom rate is only shown when a renderer reports a nonzero input height,
                    // so the division below never uses a zero divisor.
                    if (m_oDigPic != null && m_oDigPic.Renderer != null && m_oDigPic.Renderer.VideoInputHeight != 0)
                    {
                        if (m_oDigPTZCtrl[m_nCamera] != NORMALIZATION_FACTOR)
                        {
                            // The rate is the picture height over the video input height: a
                            // 480-pixel-high picture of a 240-line input shows 2.0.
                            m_oDigPic.ShowZoomRate(Convert.ToDouble(m_oDigPic.Height) / Convert.ToDouble(m_oDigPic.Renderer.VideoInputHeight));
                        }
                        else
                        {
                            m_oDigPic.ShowZoomRate(0);
                        }
                    }
                }
                else
                {
                    if (m_oCamControl != null)
                    {
                        m_nResult = (EnumCCResult)Convert.ToInt32(m_oCamControl.GotoPreset(m_nCamera, tag));
                        // Keeps the preset combo in step with the preset that was just sent to the
                        // camera.
                        cboPreset.SelectedIndex = tag;
                    }
                }
            }
            catch (Exception exc)
            {
            }
        }
        
        /// <summary>
        /// DirectInput is only polled while its wait handle exists and is still open, so ticks
        /// after the handle closes do nothing.
        /// </summary>
        private void tmrDirectInput_Tick(object eventSender, EventArgs eventArgs)
        {
            if (!m_xInput)
            {   
                if (_joystickWaitHandle != null && !_joystickWaitHandle.SafeWaitHandle.IsClosed)
                {
                    DXCallback(_joystickWaitHandle);
                }
            }
            else
            {
                XInputCallback();
            }
        }

        private void tmrZoomIrisFocus_Tick(object eventSender, EventArgs eventArgs)
        {
            int nVal = 0;

            // Ticks with no pending zoom, iris or focus change do nothing.
            if (m_bZoomChanged || m_bIrisChanged || m_bFocusChanged)
            {
                if (m_bJoystickEventTriggered == true)
                {
                    nVal = VigilDInput._DI_currentJoystickState.Z;
                }
                else
                {
                    int nUIVal = 0;
                    // When more than one flag is set, zoom wins over focus and focus wins over
                    // iris.
                    if (m_bZoomChanged)
                    {
                        nUIVal = GetSpringslider_Value(sldZoom);
                    }
                    else if (m_bFocusChanged)
                    {
                        nUIVal = GetSpringslider_Value(sldFocus);
                    }
                    else if (m_bIrisChanged)
                    {
                        nUIVal = GetSpringslider_Value(sldIris);
                    }
                    // Maps the slider value onto the joystick axis scale, so an axis reading and a
                    // slider value pass through the same test below. For example, if the slider
                    // value plus DEFAULT_DEAD_ZONE_PERCENT is 10, the result is JOYSTICK_MAX / 2,
                    // the axis center.
                    nVal = Convert.ToInt32((JOYSTICK_MAX) * (nUIVal + DEFAULT_DEAD_ZONE_PERCENT) / 20);
                }
                // Values within a tenth of JOYSTICK_MAX of the center count as neutral. Motion is
                // only stopped when it is not already stopped and no pan/tilt move has been
                // started, so releasing zoom does not cut off a pan/tilt move. Outside this band
                // StartPTZIF runs again on every tick.
                if (Math.Abs(nVal - (JOYSTICK_MAX / 2)) < (JOYSTICK_MAX / 10))
                {
                    if (PTZStopped == false && PTZXYStarted == false)
                    {
                        StopPTZIF();
                    }
                }
                else
                {
                    StartPTZIF();
                }

                // The last seen value of each slider is refreshed whenever any of the three has
                // moved.
                if (GetSpringslider_Value(sldZoom) != m_nLastZoomVal ||
                    GetSpringslider_Value(sldIris) != m_nLastIrisVal ||
                    GetSpringslider_Value(sldFocus) != m_nLastFocusVal)
                {
                    m_nLastZoomVal = GetSpringslider_Value(sldZoom);
                    m_nLastIrisVal = GetSpringslider_Value(sldIris);
                    m_nLastFocusVal = GetSpringslider_Value(sldFocus);
                }
            }
        }

        //Add this for initializing.
        private void UserControl_Initialize()
        {
            // Clears the controller references and starts the control collapsed. The order of the
            // enhancement items fixes their combo indexes.
            m_oCamControl = null;
            m_oDigPTZCtrl = null;
            m_oDigPic = null;
            _mBIsCollapsed = true;
            m_bModalOK = true;
            cboEnhancement.Items.Clear();
            cboEnhancement.Items.Add("Color");
            cboEnhancement.Items.Add("Sensitivity");
            cboEnhancement.Items.Add("Backlight");
            cboEnhancement.Items.Add("White Balance");
            cboEnhancement.Items.Add("Auto Focus");
        }
        /// <summary>
        /// Moves the zoom/focus table below the PTZ pad (column 0, row 2) when collapsed and beside
        /// it (column 1, row 0) when expanded. It also hides the keypad, the advanced controls and
        /// iris while collapsed. The keypad and sync button also need a control pad.
        /// </summary>
        void  ResizeControl()
        {
            tableLayoutPTZ.Controls.Remove(tableLayoutZF);
            
            if (_mBIsCollapsed)
            {
                tableLayoutPTZ.Controls.Add(tableLayoutZF, 0, 2); 
            }
            else
            {
                tableLayoutPTZ.Controls.Add(tableLayoutZF, 1, 0);
            }
            tableLayoutZF.Anchor = AnchorStyles.Top;

            cmdSyncTime.Visible = m_bHasControlPad && !_mBIsCollapsed;
            fraKeypad.Visible = m_bHasControlPad && !_mBIsCollapsed;
            fraAdvancedControls.Visible = !_mBIsCollapsed;

            lblIris.Visible = !_mBIsCollapsed;
            sldIris.Visible = !_mBIsCollapsed;

            //Enable joystick button if ui action configuration existed.
            cmdJoystick.Visible = !_mBIsCollapsed && m_colUIActions != null;
        }
        /// <summary>
        /// A re-entrancy guard: while an action is running, any action started by the handlers it
        /// calls returns at once.
        /// </summary>
        private bool IsPerformJoysitckAction { get; set; } = false;
        /// <summary>
        /// A null action is ignored. An OnUIAction subscriber sees the action first and can cancel
        /// the default handling by setting CancelDefaultAction.
        /// </summary>
        private void PerformUIAction(CUIAction oUIAction)
        {
            if (oUIAction == null)
            {
                return;
            }
            if (IsPerformJoysitckAction) { return; }
            if (OnUIAction != null)
            {
                UIActionArgs eArgs = new UIActionArgs { UIAction = oUIAction };
                OnUIAction(this, eArgs);
                if (eArgs.CancelDefaultAction) { return; }
            }
            IsPerformJoysitckAction = true;
            Vigil.Utils.NoneExceptionConvert.ToBooleanVerboseWithDefault(oUIAction.Param, false);
            int iValue = 0;
            double dblValue = 0.0;
            // The parameter is only converted to an integer when it parses as a number in the
            // current culture, so text such as "Next" leaves iValue at 0.
            if (double.TryParse(oUIAction.Param, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.CurrentCulture.NumberFormat, out dblValue))
            {
                iValue = Vigil.Utils.NoneExceptionConvert.ToInt32WithDefault(oUIAction.Param);
            }
            switch (oUIAction.Action)
            {
                case CUIAction.EnumUIActionType.eChangeCamera:
                    //Toggle prev/next camera
                    if (cboCamera.Items.Count > 0)
                    {
                        // Moves one camera backward for the localized "prev" text and forward for
                        // anything else, wrapping around. With 5 cameras, going back from index 0
                        // gives (0+5-1)%5 = 4, and going forward from 4 gives (4+5+1)%5 = 0.
                        cboCamera.SelectedIndex = (cboCamera.SelectedIndex + cboCamera.Items.Count + (oUIAction.Param == Vigil.Localization.Languages.GetLanString("IDS_PREV", false) ? (-1) : (1))) % cboCamera.Items.Count;
                    }
                    break;
                case CUIAction.EnumUIActionType.eToggleCollapsed:
                    this.cmdMore_Click(this.cmdMore, new EventArgs());
                    break;
                case CUIAction.EnumUIActionType.eZoom:
                    // A percentage such as "50%" fails the number parse above, so here the "%" is
                    // removed and the value is divided by 10: "50%" gives 5 and "55%" also gives
                    // 5.
                    if(iValue == 0)
                    {
                        iValue = Vigil.Utils.NoneExceptionConvert.ToInt32WithDefault(oUIAction.Param.Replace("%", ""), 0) / 10;
                    }
                    SetSpringslider_Value(sldZoom, iValue);
                    break;
                case CUIAction.EnumUIActionType.eFocus:
                    if (iValue == 0)
                    {
                        iValue = Vigil.Utils.NoneExceptionConvert.ToInt32WithDefault(oUIAction.Param.Replace("%", ""), 0) / 10;
                    }
                    SetSpringslider_Value(sldFocus, iValue);
                    break;
                case CUIAction.EnumUIActionType.eIris:
                    SetSpringslider_Value(sldIris, iValue);
                    break;
                case CUIAction.EnumUIActionType.eGotoPreset:
                    // The parameter is a 1-based preset number. An out-of-range value keeps the
                    // current selection, and the goto still runs with it.
                    if (iValue > 0 && iValue <= cboPreset.Items.Count)
                    {
                        cboPreset.SelectedIndex = iValue - 1;
                    }
                    cmdGotoPreset_Click(this.cmdGotoPreset, new EventArgs());
                    break;
                case CUIAction.EnumUIActionType.eSavePreset:
                    // A synthetic left-button mouse-up reuses the button's own save logic.
                    cmdSavePreset_MouseUp(this.cmdSavePreset, new MouseEventArgs(MouseButtons.Left, 0, 0, 0, 0));
                    break;
                case CUIAction.EnumUIActionType.eRunPattern:
                    // The parameter is a 1-based pattern number, handled the same way as presets.
                    if (iValue > 0 && iValue <= cboPattern.Items.Count)
                    {
                        cboPattern.SelectedIndex = iValue - 1;
                    }
                    cmdRunPattern_Click(this.cmdRunPattern, new EventArgs());
                    break;
                case CUIAction.EnumUIActionType.eRecordPattern:
                    cmdRecordPattern_MouseUp(this.cmdRecordPattern, new MouseEventArgs(MouseButtons.Left, 0, 0,0, 0));
                    break;
                case CUIAction.EnumUIActionType.eMenuShow:
                    btnMenuOn_ButtonClick(this.btnMenuOn, new EventArgs());
                    break;
                case CUIAction.EnumUIActionType.eMenuHide:
                    btnMenuOff_ButtonClick(this.btnMenuOff, new EventArgs());
                    break;
                case CUIAction.EnumUIActionType.eMenuUp:
                    btnMenuUp_ButtonClick(this.btnMenuUp, new EventArgs());
                    break;
                case CUIAction.EnumUIActionType.eMenuDown:
                    btnMenuDown_ButtonClick(this.btnMenuDown, new EventArgs());
                    break;
                case CUIAction.EnumUIActionType.eMenuLeft:
                    btnMenuLeft_ButtonClick(this.btnMenuLeft, new EventArgs());
                    break;
                case CUIAction.EnumUIActionType.eMenuRight:
                    btnMenuRight_ButtonClick(this.btnMenuRight, new EventArgs());
                    break;
                case CUIAction.EnumUIActionType.eMenuSelect:
                    btnMenuSet_ButtonClick(this.btnMenuSet, new EventArgs());
                    break;
                case CUIAction.EnumUIActionType.eStop:
                    StopPTZIF();
                    break;//Stop
                case CUIAction.EnumUIActionType.eToggleTour:
                    cmdRunSeq_Click(this.cmdRunSeq, new EventArgs());
                    break;//Run sequence
            }
            IsPerformJoysitckAction = false;
        }

        public void ClearCameraList()
        {
            cboCamera.Items.Clear();
            // An empty name and camera -1 tell listeners that no camera is selected.
            CameraChanged?.Invoke(this, new CameraChangedEventArgs("", -1));
        }
        public void AddCameraItem(string cameraName, int nCameraNumber)
        {
            // Each item keeps its display name together with its camera number.
            cboCamera.Items.Add(new ListComboBoxItemData<string, int>(cameraName, nCameraNumber));
        }
        /// <summary>
        /// Returns true once an index below the item count has been applied.
        /// </summary>
        public bool SelectCamera(int indexOfCameraList)
        {
            bool b = false;
            if (indexOfCameraList < cboCamera.Items.Count)
            {
                cboCamera.SelectedIndex = indexOfCameraList;
                b = true;
            }
            return b;
        }

        private void flowLayoutTop_Paint(object sender, PaintEventArgs e)
        {

        }
        /// <summary>
        /// True once the UI action configuration has been loaded.
        /// </summary>
        public bool DXInputInitialized { get => m_colUIActions != null; }
        private void XInputDeviceCheck()
        {
            // Checks all four XInput controller slots. Any connected controller switches the
            // control to XInput polling.
            var contollers = new[] { new SharpDX.XInput.Controller(UserIndex.One), new SharpDX.XInput.Controller(UserIndex.Two), new SharpDX.XInput.Controller(UserIndex.Three), new SharpDX.XInput.Controller(UserIndex.Four) };
            m_xInput = contollers.FirstOrDefault(c => c.IsConnected) != null;
        }
        /// <summary>
        /// Both helpers receive the parent window handle, the joystick button and the polling
        /// timer. Which helper is used is decided here and saved in m_xInput.
        /// </summary>
        public void InitializeXDInput()
        {
            XInputDeviceCheck();
            if (m_xInput)
            {
                VigilXInput.InitializeXInput(base.Parent.Handle, cmdJoystick, tmrDirectInput);
            }
            else
            {
                VigilDInput.InitializeDirectInput(base.Parent.Handle, cmdJoystick, tmrDirectInput);
            }
        }
        /// <summary>
        /// Tears down whichever input system InitializeXDInput chose, based on the saved m_xInput.
        /// </summary>
        public void UnInitializeDXInput()
        {
            if (m_xInput)
            {
                VigilXInput.UnInitializeXInput(tmrDirectInput);
            }
            else
            {
                VigilDInput.UnInitializeDirectInput(tmrDirectInput);
            }
        }
        /// <summary>
        /// The COM controllers are released whatever the value of disposing, and their fields are
        /// nulled so a second Dispose call skips them.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (m_oCamControl != null)
            {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_oCamControl);
                m_oCamControl = null;
            }
            if (m_oDigPTZCtrl != null)
            {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_oDigPTZCtrl);
                m_oDigPTZCtrl = null;
            }
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
