/*
 * An on-screen virtual switch keypad. Digits typed on its buttons or the keyboard build up in
 * lblKeypad, and MON, CAM or Preset sends that number to the CInputDeviceHandler as a command,
 * then clears it. The joypad, the In/Out/Near/Far/Open/Close buttons and the mouse wheel over the
 * joypad set five speed fields, and each change sends all five together through PTZIF.
 * StatusChange is how the controller pushes the current monitor, camera, status text and PTZ mode
 * back into the form, and Closed detaches the form from the controller.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Input;
using ATLINPUTDEVICELib;
using BriraZo.NET;
using Vigil.Gui;
using Vigil.Gui.Forms;
using Vigil.Localization;
using Vigil.Utils;

namespace VIGILClient.VirtualSwitch
{
	internal partial class frmVirtualSwitchControl : FormVigilBase
	{
		/// <summary>
		/// Speed state shared by every PTZ input path and read by PTZIF: zoom, iris and focus hold
		/// -1, 0 or 1, while pan and tilt come from the joypad components truncated to int.
		/// </summary>
		int m_nZoomSpeed = 0;
		int m_nPanSpeed = 0;
		int m_nTiltSpeed = 0;
		int m_nIrisSpeed = 0;
		int m_nFocusSpeed = 0;
		/// <summary>
		/// Null until the Controller setter runs; Load, Closed and UpdatePTZMode test it for null
		/// before use.
		/// </summary>
		CInputDeviceHandler m_oController;
		
		public frmVirtualSwitchControl()
		{
			InitializeComponent();

			// The joypad is a hosted element, so its events are wired here after
			// InitializeComponent has created it rather than in the designer code.
			joypad.Changed += Joypad1_Changed;
			joypad.MouseUp += Joypad1_MouseUpEvent;

			// The arrays must be filled before any click arrives, because the click handlers find
			// a button's index with Array.IndexOf on them.
			InitializeCmdNumber();
			InitializeCmdLayout();

			this.InitializeVigilForm(false);
		}

		/// <summary>
		/// After base scaling, gives every Button in a group the size of its widest member so
		/// scaled text leaves no ragged rows. For example, menu buttons of 58x50, 58x50, 58x50 and
		/// 65x50 all become 65x50, and the keypad, layout and Exit groups are then squared to width
		/// by width.
		/// </summary>
		protected override void PerformCustomScaling(System.Drawing.SizeF fontFactor, System.Drawing.SizeF dpiFactor) 
		{
			base.PerformCustomScaling(fontFactor, dpiFactor);

			var menuButtonControls = new System.Windows.Forms.Control[] { flowLayoutMenu, tableLayoutCamControl };

			foreach (var menuButtonControl in menuButtonControls)
			{
				var maxSize = new Size(0, 0);
				foreach (System.Windows.Forms.Control c in menuButtonControl.Controls)
				{
					// The exact type test skips padHost, an ElementHost, so only real buttons in
					// the cam control grid are resized.
					if (c.GetType() == typeof(Button))
					{
						if (((Button)c).Size.Width > maxSize.Width)
						{
							maxSize = ((Button)c).Size;
						}
					}
				}

				foreach (System.Windows.Forms.Control c in menuButtonControl.Controls)
				{
					if (c.GetType() == typeof(Button))
					{
						((Button)c).Size = maxSize;
					}
				}
			}
			
			// cmdNumber
			{
				var maxSize = new Size(0, 0);
				foreach (System.Windows.Forms.Control c in tableLayoutKeypad.Controls)
				{
					if (c.GetType() == typeof(Button))
					{
						if (((Button)c).Size.Width > maxSize.Width)
						{
							maxSize = ((Button)c).Size;
						}
					}
				}

				maxSize.Height = maxSize.Width;

				foreach (System.Windows.Forms.Control c in tableLayoutKeypad.Controls)
				{
					if (c.GetType() == typeof(Button))
					{
						((Button)c).Size = maxSize;
					}
				}
			}

			// cmdLayout
			{
				var maxSize = new Size(0, 0);
				
				// Exit is grouped with the four layout buttons because they share the right-hand
				// column.
				Control[] controls = { _cmdLayout_0, _cmdLayout_1, _cmdLayout_2, _cmdLayout_3, cmdExit };

				foreach (Control b in controls)
				{
					if (b.Size.Width > maxSize.Width)
					{
						maxSize = b.Size;
					}
				}

				// square it up
				maxSize.Height = maxSize.Width;

				foreach (Control b in controls)
				{
					b.Size = maxSize;
				}
			}

			// lblKeypad is not AutoSize, so it is scaled here by the font factor.
			lblKeypad.Width = (int)(lblKeypad.Width * fontFactor.Width);
			lblKeypad.Height = (int)(lblKeypad.Height * fontFactor.Height);
		}

		void InitializeCmdNumber()
		{
			cmdNumber[0] = _cmdNumber_0;
			cmdNumber[1] = _cmdNumber_1;
			cmdNumber[2] = _cmdNumber_2;
			cmdNumber[3] = _cmdNumber_3;
			cmdNumber[4] = _cmdNumber_4;
			cmdNumber[5] = _cmdNumber_5;
			cmdNumber[6] = _cmdNumber_6;
			cmdNumber[7] = _cmdNumber_7;
			cmdNumber[8] = _cmdNumber_8;
			cmdNumber[9] = _cmdNumber_9;
		}

		void InitializeCmdLayout()
		{
			cmdLayout[0] = _cmdLayout_0;
			cmdLayout[1] = _cmdLayout_1;
			cmdLayout[2] = _cmdLayout_2;
			cmdLayout[3] = _cmdLayout_3;
		}

		/// <summary>
		/// Selects monitor 1 through the controller if one is assigned, and clears the designer
		/// placeholder digits from the keypad display.
		/// </summary>
		private void FrmVirtualSwitchControl_Load(System.Object eventSender, System.EventArgs eventArgs)
		{
			if (m_oController != null)
			{
				m_oController.HandleInputDeviceMessage(tagInputDeviceCommand.eSelectMonitor, 1, true);
			}

			for (int i = 0; i < 4; i++)
			{
				this.cmdLayout[i].Visible = true;
			}

			this.lblKeypad.Text = string.Empty;
		}

		/// <summary>
		/// Clearing the back-reference stops the controller from calling into this closed form.
		/// </summary>
		private void FrmVirtualSwitchControl_Closed(System.Object eventSender, System.EventArgs eventArgs)
		{
			if (m_oController != null)
			{
				m_oController.VirtualSwitchControlForm = null;
				m_oController = null;
			}
		}

		public CInputDeviceHandler Controller
		{
			// Write-only: the value must not be null, because the setter at once registers this
			// form on the controller.
			set
			{
				m_oController = value;
				m_oController.VirtualSwitchControlForm = this;
			}
		}

		/// <summary>
		/// One-shot stop for a wheel step: it disables itself and zeroes focus, iris and zoom, but
		/// leaves pan and tilt as they are, so joypad motion continues.
		/// </summary>
		private void TmrMouseWheel_Tick(System.Object eventSender, System.EventArgs eventArgs)
		{
			tmrMouseWheel.Enabled = false;

			m_nFocusSpeed = 0;
			m_nIrisSpeed = 0;
			m_nZoomSpeed = 0;

			PTZIF();
		}

		protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, Keys keyData)
		{
			bool result = false;
			
			// A key combined with a modifier falls outside these ranges, because the modifier bits
			// lift keyData above Keys.D9. For example, NumPad7 minus NumPad0 gives 7, and F6 minus
			// F5 gives layout 1.
			if (keyData >= Keys.D0 && keyData <= Keys.D9) // 0~9
			{
				InputNumber((int)keyData - (int)Keys.D0);
				result = true;
			}
			else if (keyData >= Keys.NumPad0 && keyData <= Keys.NumPad9)
			{
				InputNumber((int)keyData - (int)Keys.NumPad0);
				result = true;
			}
			else if (keyData >= Keys.F5 && keyData <= Keys.F8) // F5~F8
			{
				ChangeLayout((int)keyData - (int)Keys.F5);
				result = true;
			}
			else
			{
				switch (keyData)
				{
					case Keys.Decimal:
						ChangeMon();
						result = true;
						break;
					case Keys.Enter:
						ChangeCam();
						result = true;
						break;
					case Keys.Add:
						GoForward();
						result = true;
						break;
					case Keys.Subtract:
						GoBackward();
						result = true;
						break;
					case Keys.Divide:
						GoPreset();
						result = true;
						break;
					case Keys.Escape:
						Reset();
						result = true;
						break;
					case Keys.Back:
						InputBack();
						result = true;
						break;
				}
			}
			
			// The base is called even for handled keys and its result is ignored. Focus keeps
			// later keystrokes coming to this form.
			base.ProcessCmdKey(ref msg, keyData);
			base.Focus();
			
			return result;
		}

		private void CmdEsc_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			Reset();
		}

		private void CmdNumber_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			// Slot i of cmdNumber holds the button labelled i, so the index is the digit.
			int Index = Array.IndexOf(cmdNumber, eventSender);
			InputNumber(Index);
		}

		void InputBack()
		{
			int nLen = lblKeypad.Text.Trim().Length;

			if (nLen > 0)
			{
				// Drops the last character, so "123" becomes "12".
				this.lblKeypad.Text = this.lblKeypad.Text.Substring(0, Math.Min(nLen - 1, this.lblKeypad.Text.Length));
			}
		}

		void InputNumber(int n)
		{
			// At six digits the next digit starts a new entry instead of extending it: "123456"
			// followed by 7 gives "7".
			if (lblKeypad.Text.Trim().Length == 6)
			{
				lblKeypad.Text = n.ToString();
			}
			else
			{
				lblKeypad.Text += n.ToString();
			}
		}

		private void CmdCam_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			ChangeCam();
		}

		void SendCmdWithParam(tagInputDeviceCommand eCmd)
		{
			// A value below zero sends nothing, and the keypad is cleared in either case.
			int V = lblKeypad.Text.Trim().ToInt32WithDefault(-1);
			if (V >= 0)
			{
				m_oController.HandleInputDeviceMessage(eCmd, V, true);
			}
			lblKeypad.Text = "";
		}

		void ChangeCam()
		{
			SendCmdWithParam(tagInputDeviceCommand.eInputChannelNo);
		}

		void UpdatePTZMode()
		{
			if(m_oController == null) return;

			int nMode = m_oController.PTZMode(-1);
			// A mode of 1 shows "PTZ", a higher mode shows the localized digital PTZ text, and
			// zero or less hides the label.
			if (nMode > 0)
			{
				lblPTZ.Visible = true;
				lblPTZ.Text = nMode == 1 ? "PTZ" : Languages.GetLanString("IDS_DIGITAL_PTZ");
			}
			else
			{
				lblPTZ.Visible = false;
			}
		}

		private void CmdMon_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			ChangeMon();
		}

		void ChangeMon()
		{
			SendCmdWithParam(tagInputDeviceCommand.eSelectMonitor);
		}

		private void CmdNext_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			GoForward();
		}

		private void CmdPrev_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			GoBackward();
		}

		void GoForward()
		{
			// Next and previous carry no keypad number, so they pass 0 with false, unlike the
			// keypad commands, which pass true.
			m_oController.HandleInputDeviceMessage(tagInputDeviceCommand.eInputNext, 0, false);
		}

		void GoBackward()
		{
			m_oController.HandleInputDeviceMessage(tagInputDeviceCommand.eInputPrevious, 0, false);
		}
		
		private void Joypad1_Changed(System.Object eventSender, System.EventArgs eventArgs)
		{
			m_nPanSpeed = (int)joypad.XComponent;
			m_nTiltSpeed = (int)joypad.YComponent;
			
			PTZIF();
		}

		private void Joypad1_MouseUpEvent(object eventSender, EventArgs eventArgs)
		{
			// Releasing the mouse returns the pad to its centre.
			joypad.SetCoords(0, 0, false);
		}
				
		private void CmdIn_MouseDown(System.Object eventSender, System.Windows.Forms.MouseEventArgs eventArgs)
		{
			// Each MouseDown sets one axis to +1 or -1 and each MouseUp returns it to 0; both send
			// at once. In, Far and Open are +1, and Out, Near and Close are -1.
			m_nZoomSpeed = 1;
			PTZIF();
		}

		private void CmdIn_MouseUp(System.Object eventSender, System.Windows.Forms.MouseEventArgs eventArgs)
		{
			m_nZoomSpeed = 0;
			PTZIF();
		}

		private void CmdOut_MouseDown(System.Object eventSender, System.Windows.Forms.MouseEventArgs eventArgs)
		{
			m_nZoomSpeed = -1;
			PTZIF();
		}

		private void CmdOut_MouseUp(System.Object eventSender, System.Windows.Forms.MouseEventArgs eventArgs)
		{
			m_nZoomSpeed = 0;
			PTZIF();
		}

		private void CmdNear_MouseDown(System.Object eventSender, System.Windows.Forms.MouseEventArgs eventArgs)
		{
			m_nFocusSpeed = -1;
			PTZIF();
		}

		private void CmdNear_MouseUp(System.Object eventSender, System.Windows.Forms.MouseEventArgs eventArgs)
		{
			m_nFocusSpeed = 0;
			PTZIF();
		}

		private void CmdFar_MouseDown(System.Object eventSender, System.Windows.Forms.MouseEventArgs eventArgs)
		{
			m_nFocusSpeed = 1;
			PTZIF();
		}

		private void CmdFar_MouseUp(System.Object eventSender, System.Windows.Forms.MouseEventArgs eventArgs)
		{
			m_nFocusSpeed = 0;
			PTZIF();
		}

		private void CmdOpen_MouseDown(System.Object eventSender, System.Windows.Forms.MouseEventArgs eventArgs)
		{
			m_nIrisSpeed = 1;
			PTZIF();
		}
		private void CmdOpen_MouseUp(System.Object eventSender, System.Windows.Forms.MouseEventArgs eventArgs)
		{
			m_nIrisSpeed = 0;
			PTZIF();
		}

		private void CmdClose_MouseDown(System.Object eventSender, System.Windows.Forms.MouseEventArgs eventArgs)
		{
			m_nIrisSpeed = -1;
			PTZIF();
		}

		private void CmdClose_MouseUp(System.Object eventSender, System.Windows.Forms.MouseEventArgs eventArgs)
		{
			m_nIrisSpeed = 0;
			PTZIF();
		}

		private void CmdExit_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			// Only hides the form, so Closed does not run and the controller link is kept.
			this.Visible = false;
		}

		void PTZIF()
		{
			var oMessage = new PTZIFMessage();
			
			oMessage.FocusSpeed = m_nFocusSpeed;
			oMessage.IrisSpeed = m_nIrisSpeed;
			oMessage.PanSpeed = m_nPanSpeed;
			// The joypad's Y sign is inverted before it goes to the controller as tilt.
			oMessage.TiltSpeed = -m_nTiltSpeed;
			oMessage.ZoomSpeed = m_nZoomSpeed;

			m_oController.HandlePTZMessage(oMessage);
		}

		private void CmdLayout_Click(Object eventSender, System.EventArgs eventArgs)
		{
			// Indices 0 to 3 match the F5 to F8 keys.
			int nIndex = Array.IndexOf(cmdLayout, eventSender);
			ChangeLayout(nIndex);
		}

		void ChangeLayout(int n)
		{
			m_oController.HandleInputDeviceMessage(tagInputDeviceCommand.eInputLayout, n, false);
			// Returns focus to the form so key input keeps reaching ProcessCmdKey after a button
			// click.
			base.Focus();
		}

		private void CmdPreset_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			GoPreset();
		}

		void GoPreset()
		{
			SendCmdWithParam(tagInputDeviceCommand.eInputPTZPreset);
		}

		public void StatusChange(int nMonitor, int nInput, string sStatus)
		{
			// Skipped once the form is disposed. A negative monitor is shown as 0, and an input of
			// 0 or less leaves the camera number blank.
			if (!this.IsDisposed)
			{
				lblMonNum.Text = Math.Max(0, nMonitor).ToString();
				lblCamNum.Text = nInput > 0 ? nInput.ToString() : string.Empty;
				
				// The status label is looked up by its designer name "Status".
				sb.Items["Status"]!.Text = sStatus;
				
				UpdatePTZMode();
			}
		}

		public void Reset()
		{
			this.lblKeypad.Text = string.Empty;
		}
		
		protected override void LoadResourceStrings()
		{
			this.Text = Languages.GetLanString("IDS_VIRTUAL_SWITCH");
			cmdIn.Text = Languages.GetLanString("IDS_CCIN");
			cmdOut.Text = Languages.GetLanString("IDS_CCOUT");
			cmdNear.Text = Languages.GetLanString("IDS_CCNEAR");
			cmdFar.Text = Languages.GetLanString("IDS_CCFAR");
			cmdOpen.Text = Languages.GetLanString("IDS_CCOPEN");
			cmdClose.Text = Languages.GetLanString("IDS_CCCLOSE");
			cmdPrev.Text = Languages.GetLanString("IDS_PREV");
			cmdNext.Text = Languages.GetLanString("IDS_NEXT");
			cmdPreset.Text = Languages.GetLanString("IDS_CCPRESET");
			cmdExit.Text = Languages.GetLanString("IDS_EXIT");

			lblMon.Text = Languages.GetLanString("IDS_MONITOR");
			lblCamera.Text = Languages.GetLanString("IDS_CAMERA");
			lblInput.Text = Languages.GetLanString("IDS_INPUT");
			fraStatus.Text = Languages.GetLanString("IDS_RASSTATUS");

			this.toolTipMain.SetToolTip(this.cmdMon, Languages.GetLanString("IDS_KEYBOARD") + " '.'");
			this.toolTipMain.SetToolTip(this.cmdPrev, Languages.GetLanString("IDS_KEYBOARD") + "  '-'");
			this.toolTipMain.SetToolTip(this.cmdNext, Languages.GetLanString("IDS_KEYBOARD") + "  '+'");
			this.toolTipMain.SetToolTip(this.cmdPreset, Languages.GetLanString("IDS_KEYBOARD") + "  '/'");
			this.toolTipMain.SetToolTip(this.cmdCam, Languages.GetLanString("IDS_KEYBOARD") + "  'Enter'");
			this.toolTipMain.SetToolTip(this.cmdEsc, Languages.GetLanString("IDS_KEYBOARD") + "  'ESC'");

			for (int a = 0; a < 4; a++)
			{
				// '5' + a yields the characters 5 to 8, giving the hints F5 to F8.
				this.toolTipMain.SetToolTip(this.cmdLayout[a], Languages.GetLanString("IDS_KEYBOARD") + "  'F" + (char)('5' + a) + "'");
			}
		}

		// handle scrolling on the joypad
		// to mimic the scrolling on the joystick wheel
		protected override void WndProc(ref Message msg)
		{
			// 522 is WM_MOUSEWHEEL. The message's wParam carries key-state flags in its low word
			// and a signed wheel delta in its high word.
			const int WM_MOUSEWHEEL = 522;
			const int MK_SHIFT = 0x0004;
			const int MK_CONTROL = 0x0008;

			if (msg.Msg == WM_MOUSEWHEEL && joypad.IsMouseOver)
			{
				m_nFocusSpeed = 0;
				m_nIrisSpeed = 0;
				m_nZoomSpeed = 0;

				// Keeping the low 32 bits puts the delta in the sign bit, so wParam > 0 means the
				// wheel rolled forward, which sends -1 on the chosen axis.
				int wParam = unchecked((int)msg.WParam.ToInt64());

				int timeOut;
				// this is the ctrl key
				if ((wParam & MK_CONTROL) != 0)
				{
					// Ctrl+wheel drives focus and Shift+wheel drives iris, each for a 1 ms timer;
					// a plain wheel drives zoom for 250 ms before TmrMouseWheel_Tick sends the
					// stop.
					m_nFocusSpeed = (wParam > 0 ? -1 : 1);
					timeOut = 1;
				}
				else
				// this is the shift key
				if ((wParam & MK_SHIFT) != 0)
				{
					m_nIrisSpeed = (wParam > 0 ? -1 : 1);
					timeOut = 1;
				}
				else
				{
					m_nZoomSpeed = (wParam > 0 ? -1 : 1);
					timeOut = 250;
				}
				
				tmrMouseWheel.Enabled = false;
		
				// when timeOut is zero, the timer does not run
				// the hardware driver takes care of running the command
				// until a new command is sent
		
				if (timeOut == 0)
				{
					tmrMouseWheel.Enabled = false;
				}
				else
				{
					tmrMouseWheel.Interval = timeOut;
					tmrMouseWheel.Enabled = true;
				}
		
				// Sends the movement now; the timer started here later zeroes it.
				PTZIF();
				tmrMouseWheel.Enabled = true;
			}

			base.WndProc(ref msg);
		}
	}
}
