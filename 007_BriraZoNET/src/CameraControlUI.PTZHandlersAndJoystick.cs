/*
 * Handles the camera-control panel's PTZ events. Presets, patterns, tours, aux output, time sync,
 * keypad and on-screen menu commands go to m_oCamControl for camera m_nCamera, and each call's
 * result is stored in m_nResult. When IsDigitalPtz is set and m_oDigPTZCtrl exists, presets and
 * zoom go to m_oDigPTZCtrl instead, and the picture's zoom-rate readout is refreshed. StartPTZIF
 * gathers continuous motion from the pan/tilt pad and the zoom, iris and focus spring sliders.
 * DXCallback polls a DirectInput joystick or an XInput gamepad, writes its axes into those same
 * controls, drives StartPTZIF/StopPTZIF and maps button strings to actions in m_colUIActions.
 * m_bJoystickEventTriggered is shared by the polling code and the mouse handlers, and it keeps
 * mouse or slider releases from stopping motion the joystick started.
 */
using System;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using System.Linq;
using System.Threading;
using SharpDX.XInput;
using Vigil.General;
using Vigil.Utils;
using Vigil.Gui;
using Vigil.Localization;
using Vigil.Theme;

namespace BriraZo.NET
{
	public partial class CameraControlUI : UserControl
	{
		/// <summary>
		/// On the digital path this moves to the preset at the combo's selected index and refreshes
		/// the zoom readout. Otherwise the preset is chosen from the combo text. If the text equals
		/// the selected index plus one (index 2, text "3"), the index is sent. If the text is
		/// numeric, that number minus one is sent. Any other text is sent as a preset name. Every
		/// exception is discarded.
		/// </summary>
		void cmdGotoPreset_Click(Object eventSender, System.EventArgs eventArgs)
		{
			try
			{
				if (m_oDigPTZCtrl != null && IsDigitalPtz && !m_oDigPTZCtrl.Suspended)
				{
					m_oDigPTZCtrl.GotoPreset(m_nCamera, cboPreset.SelectedIndex);
					m_oDigPTZCtrl.ReFresh(m_nCamera);
					if (m_oDigPic != null)
					{
						if (m_oDigPic.Renderer != null)
						{
							// Skipping a zero input height avoids dividing by zero. Otherwise the
							// readout is picture height over input height, so 720 over 480 shows
							// 1.5.
							if (Convert.ToDouble(m_oDigPic.Renderer.VideoInputHeight) != 0)
							{
								// A zoom level equal to NORMALIZATION_FACTOR shows a rate of 0.
								// Any other level shows the height ratio.
								if (m_oDigPTZCtrl[m_nCamera] != NORMALIZATION_FACTOR)
								{
									m_oDigPic.ShowZoomRate(Convert.ToDouble(m_oDigPic.Height) / Convert.ToDouble(m_oDigPic.Renderer.VideoInputHeight));
								}
								else
								{
									m_oDigPic.ShowZoomRate(0);
								}
							}
						}
					}
				}
				else if (m_oCamControl != null)
				{
					// Trimming lets " 3" match the "3" built from index 2.
					cboPreset.Text = cboPreset.Text.Trim();
					if ((cboPreset.SelectedIndex + 1).ToString() == cboPreset.Text)
					{
						m_nResult = (EnumCCResult) Convert.ToInt32(m_oCamControl.GotoPreset(m_nCamera, cboPreset.SelectedIndex));
					}
					else
					{
						double nTemp = 0;
						if (double.TryParse(cboPreset.Text, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.CurrentCulture.NumberFormat, out nTemp))
						{
							// Convert.ToInt32 rounds the parsed value to the nearest even integer
							// on ties, so "2.6" goes to preset index 2 and "4.5" to index 3.
							m_nResult = (EnumCCResult) Convert.ToInt32(m_oCamControl.GotoPreset(m_nCamera, Convert.ToInt32(double.Parse(cboPreset.Text)) - 1));
						}
						else
						{
							m_nResult = (EnumCCResult) Convert.ToInt32(m_oCamControl.GotoPreset(m_nCamera, cboPreset.Text));
						}
					}
				}
			}
			catch (Exception)
			{
			}
		}

		void cmdJoystick_Click(Object eventSender, System.EventArgs eventArgs)
		{
			DisplayJoystickCustomization(null, true);
		}

		void cmdMatrixControl_Click(Object eventSender, System.EventArgs eventArgs)
		{
			// The clicked button's position in cmdMatrixControl is cast straight to
			// EnumKeypadCommand, so the array order must follow that enum's order.
			int nIndex = Array.IndexOf(cmdMatrixControl, eventSender);
			if (m_oCamControl != null && !IsDigitalPtz)
			{
				m_nResult = (EnumCCResult) Convert.ToInt32(m_oCamControl.SendKeypadCommand(m_nCamera, (ATLLIVEFEEDCLIENTLib.EnumKeypadCommand) nIndex));
			}
		}

		void cmdMore_Click(Object eventSender, System.EventArgs eventArgs)
		{
			IsCollapsed = !IsCollapsed;
		}

		/// <summary>
		/// Space is replayed as a left release at (0,0), so the keyboard path passes the bounds
		/// check in the MouseUp handler.
		/// </summary>
		void cmdRecordPattern_KeyUp(Object eventSender, KeyEventArgs eventArgs)
		{
			Keys KeyCode = eventArgs.KeyCode;
			if (KeyCode == Keys.Space)
			{
				cmdRecordPattern_MouseUp(cmdRecordPattern, new MouseEventArgs(System.Windows.Forms.MouseButtons.Left, 0, 0, 0, 0));
			}
		}

		/// <summary>
		/// Toggles pattern recording on a left release inside the button, so dragging off the
		/// button before releasing does nothing. Starting a recording asks to overwrite, and
		/// answering No returns before m_bRecordingPattern flips. Stopping with Ctrl held prompts
		/// for a new pattern name. A non-empty name reloads the pattern list and selects that name.
		/// The caption alternates between m_sRecordString and m_sStopString.
		/// </summary>
		void cmdRecordPattern_MouseUp(Object eventSender, System.Windows.Forms.MouseEventArgs eventArgs)
		{
			int Button = (int) eventArgs.Button;
			double X = eventArgs.X;
			double Y = eventArgs.Y;
			int Shift = (int) Control.ModifierKeys;
			// This is exact equality with Control, so Ctrl together with Shift or Alt does not
			// count as Ctrl.
			bool bCtrlKey = Shift == (int)System.Windows.Forms.Keys.Control;
			string sDialogResult = string.Empty;
			try
			{
				if (m_oCamControl != null && !IsDigitalPtz)
				{
					if (cboPattern.SelectedIndex > -1)
					{
						if (Button == (int) System.Windows.Forms.MouseButtons.Left && X >= 0 && Y >= 0 && X <= cmdRecordPattern.Width && Y <= cmdRecordPattern.Height)
						{
							// The caption, not m_bRecordingPattern, decides whether the overwrite
							// prompt appears, so the two must stay in step.
							if (cmdRecordPattern.Text != m_sStopString)
							{
								if (VigilMessageBox.Show(Languages.GetLanString("IDS_OVERWRITEPATTERNPROMPT"), Languages.GetLanString("IDS_CAMERACONTROL"), System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
								{
									return;
								}
							}
							m_bRecordingPattern = !m_bRecordingPattern;
										
							if (m_bRecordingPattern)
							{
								// Patterns use the same rule as presets. Text equal to the index
								// plus one is sent as the index, and any other text is sent as a
								// name.
								if ((cboPattern.SelectedIndex + 1).ToString() == cboPattern.Text)
								{
									m_nResult = (EnumCCResult) Convert.ToInt32(m_oCamControl.StartPattern(m_nCamera, cboPattern.SelectedIndex));
								}
								else
								{
									m_nResult = (EnumCCResult) Convert.ToInt32(m_oCamControl.StartPattern(m_nCamera, cboPattern.Text));
								}
								cmdRecordPattern.Text = m_sStopString;
							}
							else
							{
								if (bCtrlKey)
								{
									sDialogResult = Microsoft.VisualBasic.Interaction.InputBox(Languages.GetLanString("IDS_PROMPTFORNEWPATTERNNAME"), string.Empty, string.Empty, 0, 0);
								}
								m_nResult = (EnumCCResult) Convert.ToInt32(m_oCamControl.StopPattern(m_nCamera, sDialogResult));
								// A cancelled InputBox returns an empty string, so no reload
								// happens. Without Ctrl, StopPattern receives the empty name.
								if (sDialogResult != "")
								{
									LoadPatterns();
									cboPattern.Text = sDialogResult;
								}
								cmdRecordPattern.Text = m_sRecordString;
							}
						}
					}
				}
			}
			catch (Exception)
			{
			}
		}

		void cmdRunPattern_Click(Object eventSender, System.EventArgs eventArgs)
		{
			try
			{
				if (m_oCamControl != null && !IsDigitalPtz)
				{
					if (cboPattern.SelectedIndex > -1)
					{
						if ((cboPattern.SelectedIndex + 1).ToString() == cboPattern.Text)
						{
							m_nResult = (EnumCCResult) Convert.ToInt32(m_oCamControl.RunPattern(m_nCamera, cboPattern.SelectedIndex));
						}
						else
						{
							m_nResult = (EnumCCResult) Convert.ToInt32(m_oCamControl.RunPattern(m_nCamera, cboPattern.Text));
						}
					}
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// m_bTourRunning records only what this button last did. Because it is set after
		/// StartTour/StopTour returns, a throwing call leaves the flag and caption unchanged.
		/// </summary>
		void cmdRunSeq_Click(Object eventSender, System.EventArgs eventArgs)
		{
			try
			{
				if (m_oCamControl != null && !IsDigitalPtz)
				{
					if (m_bTourRunning)
					{
						m_oCamControl.StopTour(m_nCamera);
						m_bTourRunning = false;
						cmdRunSeq.Text = Languages.GetLanString("IDS_CCRUN");
					}
					else
					{
						m_oCamControl.StartTour(m_nCamera);
						m_bTourRunning = true;
						cmdRunSeq.Text = Languages.GetLanString("IDS_STOP");
					}
				}
			}
			catch (Exception)
			{
			}
		}

		void cmdSavePreset_KeyUp(Object eventSender, KeyEventArgs eventArgs)
		{
			Keys KeyCode = eventArgs.KeyCode;
			if (KeyCode == Keys.Space)
			{
				cmdSavePreset_MouseUp(cmdSavePreset, new MouseEventArgs(System.Windows.Forms.MouseButtons.Left, 0, 0, 0, 0));
			}
		}
			
		/// <summary>
		/// Saves the current PTZ position as a preset. With nothing selected, the preset number is
		/// the typed text minus one, and unparsable text defaults to 0, which gives -1 and is
		/// rejected. For example, typed "4" with 10 items gives 3, which is accepted. The
		/// confirmation replaces [XXX] with the combo text, and any answer other than No continues.
		/// The wait cursor is shown only while the save runs.
		/// </summary>
		void cmdSavePreset_MouseUp(Object eventSender, System.Windows.Forms.MouseEventArgs eventArgs)
		{
			int Button = (int) eventArgs.Button;
			int Shift = (int) Control.ModifierKeys;
			bool bCtrlKey = Shift == (int)System.Windows.Forms.Keys.Control;
			string sDialogResult = string.Empty;
			bool bHasDialogResult = false;
			try
			{
				int nPresetNum = cboPreset.SelectedIndex > -1 ? cboPreset.SelectedIndex : NoneExceptionConvert.ToInt32WithDefault(cboPreset.Text, 0) - 1;
				if (nPresetNum > -1 && nPresetNum < cboPreset.Items.Count)
				{
					// Only the right and bottom edges are checked here, so a release past either
					// edge is ignored.
					if (Button == (int)System.Windows.Forms.MouseButtons.Left && eventArgs.X <= cmdSavePreset.Width && eventArgs.Y <= cmdSavePreset.Height)
					{
						if (VigilMessageBox.Show(Languages.GetLanString("IDS_OVERWRITEPRESETPROMPT").Replace("[XXX]", cboPreset.Text), Languages.GetLanString("IDS_CAMERACONTROL"), System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.No)
						{
							// The rename prompt applies only to the camera-control path, because
							// digital presets take no name.
							if (bCtrlKey && !IsDigitalPtz)
							{
								sDialogResult = Microsoft.VisualBasic.Interaction.InputBox("Enter the new name of the preset:", string.Empty, string.Empty, 0, 0);
								bHasDialogResult = true;
							}
							Cursor = System.Windows.Forms.Cursors.WaitCursor;
							if (m_oDigPTZCtrl != null && IsDigitalPtz)
							{
								// The digital path stores only preset indexes 0 through 9. Higher
								// indexes pass the item-count check but are skipped silently.
								if (nPresetNum >= 0 && nPresetNum <= 9)
								{
									m_oDigPTZCtrl.SetPreset(m_nCamera, nPresetNum);
								}
							}
							else if (m_oCamControl != null)
							{
								if ((nPresetNum + 1).ToString() == cboPreset.Text)
								{
									m_nResult = (EnumCCResult) Convert.ToInt32(m_oCamControl.SetPreset(m_nCamera, nPresetNum, sDialogResult));
								}
								else
								{
									m_nResult = (EnumCCResult) Convert.ToInt32(m_oCamControl.SetPreset(m_nCamera, cboPreset.Text, sDialogResult));
								}
								// The list reloads whenever the rename prompt was shown, even if
								// the name came back empty.
								if (bHasDialogResult)
								{
									LoadPresets();
								}
							}
							Cursor = System.Windows.Forms.Cursors.Arrow;
						}
					}
				}
			}
			catch (Exception)
			{
			}
		}
	
		/// <summary>
		/// Reads all five motion inputs at once. If every one is zero it stops motion. Otherwise it
		/// either drives m_oDigPTZCtrl (pan/tilt position and one zoom step) or sends all five
		/// values to m_oCamControl. The joystick poll and the slider/pad handlers call this
		/// repeatedly while input is held.
		/// </summary>
		private void StartPTZIF()
		{
			try
			{
				int nPanLeftRight = (int) jpPanTilt.XComponent;
				int nPanUpDown = (int) jpPanTilt.YComponent;
				int nZoom = GetSpringslider_Value(sldZoom);
				int nIris = GetSpringslider_Value(sldIris);
				int nFocus = GetSpringslider_Value(sldFocus);
				if (nPanLeftRight == 0 && nPanUpDown == 0 && nZoom == 0 && nIris == 0 && nFocus == 0)
				{
					StopPTZIF();
				}
				else if (m_oDigPTZCtrl != null && IsDigitalPtz && !m_oDigPTZCtrl.Suspended)
				{
					if (nPanLeftRight != 0 || nPanUpDown != 0)
					{
						// This maps the signed pad range to PanaCtrl coordinates with the vertical
						// axis inverted. With N as NORMALIZATION_FACTOR, x = -N gives 0, x = 0
						// gives N/2 and x = N gives N. For tilt, y = N gives 0 and y = -N gives N.
						nPanLeftRight = (nPanLeftRight + NORMALIZATION_FACTOR) / 2;
						nPanUpDown = (NORMALIZATION_FACTOR - nPanUpDown) / 2;
						
						
						// Enabling PanaCtrl before positioning and refreshing afterwards must
						// happen in this order for the new view to be drawn.
						m_oDigPTZCtrl.set_PanaCtrlEnable(m_nCamera, true);
						m_oDigPTZCtrl.PanaCtrl(m_nCamera, nPanLeftRight, nPanUpDown, true);
						m_oDigPTZCtrl.ReFresh(m_nCamera);
					}

					if (nZoom != 0)
					{
						// Each call moves the digital zoom value by one unit: down when nZoom is
						// positive, up when it is negative. The result is capped at
						// NORMALIZATION_FACTOR and floored at 25 divided by (GetZoomRatio /
						// SENSITIVITY_FACTOR), rounded. For example, if that quotient is 5, the
						// floor is 5.
						int nZoomRatio = Math.Max(Convert.ToInt32(25 / (Convert.ToDouble(m_oDigPTZCtrl.GetZoomRatio(m_nCamera)) / SENSITIVITY_FACTOR)), Math.Min(NORMALIZATION_FACTOR, m_oDigPTZCtrl[m_nCamera] - (nZoom > 0 ? 1 : -1)));
						m_oDigPTZCtrl[m_nCamera] = nZoomRatio;
						m_oDigPTZCtrl.ReFresh(m_nCamera);
						if (m_oDigPic != null)
						{
							if (m_oDigPic.Renderer != null)
							{
								if (Convert.ToDouble(m_oDigPic.Renderer.VideoInputHeight) != 0)
								{
									if (Convert.ToDouble(m_oDigPTZCtrl[m_nCamera]) != SENSITIVITY_FACTOR)
									{
										m_oDigPic.ShowZoomRate(Convert.ToDouble(m_oDigPic.Height) / m_oDigPic.Renderer.VideoInputHeight);
									}
									else
									{
										m_oDigPic.ShowZoomRate(0);
									}
								}
							}
						}
					}
				}
				else if (m_oCamControl != null)
				{
					// Tilt is negated here, so the pad's YComponent sign is inverted for
					// m_oCamControl. The slider values are read again at call time rather than
					// reusing the locals.
					m_nResult = (EnumCCResult) Convert.ToInt32(m_oCamControl.StartPTZIF(m_nCamera, nPanLeftRight, -nPanUpDown, GetSpringslider_Value(sldZoom), GetSpringslider_Value(sldIris), GetSpringslider_Value(sldFocus)));
					PTZStopped = false;
				}
			}
			catch (Exception)
			{
			}
		}
	
		void cmdSetAux_Click(Object eventSender, System.EventArgs eventArgs)
		{
			if (m_oCamControl != null)
			{
				m_nResult = (EnumCCResult) Convert.ToInt32(m_oCamControl.SetAuxEx(m_nCamera, cmbAuxInputs.Text));
			}
		}

		void cmdSyncTime_Click(Object eventSender, System.EventArgs eventArgs)
		{
			if (m_oCamControl != null)
			{
				m_nResult = (EnumCCResult) Convert.ToInt32(m_oCamControl.SyncTime(m_nCamera));
			}
		}

		/// <summary>
		/// Subscribers get X negated under right-to-left layout, while Y is passed unchanged.
		/// </summary>
		void jpPanTilt_Changed(Object Sender, System.EventArgs e)
		{
			if (PanTiltChanged != null)
			{
				PanTiltChanged(jpPanTilt, new PanTiltChangedEventArgs(jpPanTilt.XComponent * (RightToLeftProvider.IsRightToLeft ? -1 : 1), jpPanTilt.YComponent));
			}
		}

		/// <summary>
		/// Polls a DirectInput joystick. Axes drive the controls only when m_fJoystick is null. X
		/// and Y are applied only when both axes exist and have moved more than SENSITIVITY_FACTOR
		/// by Utilities.Distance from the last applied point. Because the previous state updates
		/// only on apply, slow drift builds up until it crosses that threshold. Any exception tears
		/// DirectInput down through tmrDirectInput.
		/// </summary>
		private void DirectInputCallback(WaitHandle handle)
		{
			if (VigilDInput._joystick == null || !JoystickEnabled)
			{
				return;
			}
			try
			{
				VigilDInput._DI_currentJoystickState = VigilDInput._joystick.GetCurrentState();
				if (m_fJoystick == null)
				{
					if (VigilDInput.m_bAxisPresent[0] && VigilDInput.m_bAxisPresent[1])
					{
						if (Utilities.Distance(VigilDInput._DI_currentJoystickState.X, VigilDInput._DI_currentJoystickState.Y, VigilDInput._DI_previousJoystickState.X, VigilDInput._DI_previousJoystickState.Y) > SENSITIVITY_FACTOR)
						{
							// Raw axes are centred on 5000 and scaled by 10000. So 5000 maps to 0,
							// 0 maps to -0.5 and 10000 maps to 0.5. The final true argument
							// matches the XInput path.
							jpPanTilt.SetCoords((VigilDInput._DI_currentJoystickState.X - 5000d) / 10000d, (VigilDInput._DI_currentJoystickState.Y - 5000d) / 10000d, true);
							VigilDInput._DI_previousJoystickState.X = VigilDInput._DI_currentJoystickState.X;
							VigilDInput._DI_previousJoystickState.Y = VigilDInput._DI_currentJoystickState.Y;
							m_bJoystickEventTriggered = true;
						}
					}

					if (VigilDInput.m_bAxisPresent[2])
					{
						if (Math.Abs(VigilDInput._DI_currentJoystickState.Z - VigilDInput._DI_previousJoystickState.Z) > 50)
						{
							// A Z change of more than 50 sets the zoom slider linearly. Z = 0
							// gives -Maximum, Z = 5000 gives 0 and Z = 10000 gives +Maximum.
							SetSpringslider_Value(sldZoom, -Convert.ToInt32(sldZoom.Maximum * (10000d - VigilDInput._DI_currentJoystickState.Z * 2d) / 10000d));
							VigilDInput._DI_previousJoystickState.Z = VigilDInput._DI_currentJoystickState.Z;
							m_bZoomChanged = true;
							m_bJoystickEventTriggered = true;
						}
						else
						{
							m_bZoomChanged = false;
						}
					}

					int nPanLeftRight = (int) jpPanTilt.XComponent;
					int nPanUpDown = (int) jpPanTilt.YComponent;
					int nZoom = GetSpringslider_Value(sldZoom);
					int nIris = GetSpringslider_Value(sldIris);
					int nFocus = GetSpringslider_Value(sldFocus);
					if (nPanLeftRight == 0 && nPanUpDown == 0 && nZoom == 0 && nIris == 0 && nFocus == 0)
					{
						// _ptzStopped makes StopPTZIF go out once per idle period instead of on
						// every poll.
						if (!_ptzStopped)
						{
							StopPTZIF();
							_ptzStopped = true;
						}
					}
					else
					{
						StartPTZIF();
						_ptzStopped = false;
					}
				}
				// Buttons are reported 1-based. A held button yields "ButtonDown_n" on every poll.
				// Because the previous state is overwritten each pass, "ButtonUp_n" appears only
				// on the first poll after release. Keys are lowercased before the m_colUIActions
				// lookup, and actions run only while m_fJoystick is null.
				for (int nCount = 0; nCount <= VigilDInput._capabilities.ButtonCount; ++nCount)
				{
					string sState = "";
					if (VigilDInput._DI_currentJoystickState.Buttons[nCount] == true)
					{
						sState = "ButtonDown_" + (nCount + 1).ToString();
					}
					else if (VigilDInput._DI_previousJoystickState.Buttons[nCount] == true)
					{
						sState = "ButtonUp_" + (nCount + 1).ToString();
					}
					VigilDInput._DI_previousJoystickState.Buttons[nCount] = VigilDInput._DI_currentJoystickState.Buttons[nCount];
					if (m_colUIActions.ContainsKey(sState.ToLower()))
					{
						CUIAction UIAction = m_colUIActions[sState.ToLower()];
						if (m_fJoystick == null)
						{
							PerformUIAction(UIAction);
						}
					}
				}
			}
			catch
			{
				VigilDInput.UnInitializeDirectInput(tmrDirectInput);
			}
		}
		/// <summary>
		/// Polls an XInput gamepad through SharpDX. Axes are processed only when PacketNumber has
		/// changed since the previous stored state. The left-thumb values are reduced to
		/// magnitudes. Pan/tilt applies only with no buttons held and either magnitude above 128,
		/// and only after moving more than 33000/330 = 100 units. Because the previous state is
		/// replaced by the current one at the end of every call, these distances are measured
		/// against the last poll.
		/// </summary>
		private void XInputCallback()
		{
			try
			{
				int MAX_VALUE = 33000; // Actual maximum value = 32767
				double SLOWDOWN_FACTOR = 330.0;

				VigilXInput._DI_currentJoystickState = VigilXInput._device.GetState();
				if (VigilXInput._DI_previousJoystickState.PacketNumber != VigilXInput._DI_currentJoystickState.PacketNumber)
				{
					
					var current_state = VigilXInput._DI_currentJoystickState.Gamepad;

					var cur_x = current_state.LeftThumbX > 0 ? current_state.LeftThumbX : current_state.LeftThumbX * -1;
					var cur_y = current_state.LeftThumbY > 0 ? current_state.LeftThumbY : current_state.LeftThumbY * -1;

					var pre_x = VigilXInput._DI_previousJoystickState.Gamepad.LeftThumbX > 0 ? VigilXInput._DI_previousJoystickState.Gamepad.LeftThumbX : VigilXInput._DI_previousJoystickState.Gamepad.LeftThumbX * -1;
					var pre_y = VigilXInput._DI_previousJoystickState.Gamepad.LeftThumbY > 0 ? VigilXInput._DI_previousJoystickState.Gamepad.LeftThumbY : VigilXInput._DI_previousJoystickState.Gamepad.LeftThumbY * -1;

					// Pan and Tilt
					// No buttons pressed
					if (current_state.Buttons == 0)
					{
						if (cur_x > 128.0 || cur_y > 128.0)
						{
							if (Utilities.Distance(cur_x, cur_y, pre_x, pre_y) > MAX_VALUE / (SLOWDOWN_FACTOR))
							{
								// Magnitudes are shifted by MAX_VALUE/1.5 = 22000 and divided by
								// 33000. So 22000 maps to 0, 32767 to about 0.33 and 0 to about
								// -0.67.
								jpPanTilt.SetCoords((cur_x - MAX_VALUE / (1.5)) / MAX_VALUE, (cur_y - MAX_VALUE / (1.5)) / MAX_VALUE, true);
								VigilXInput._DI_previousJoystickState = VigilXInput._device.GetState();
								m_bJoystickEventTriggered = true;
							}
						}
					}

					// While the right thumb button is held, a right-stick move of more than 50
					// sets the zoom slider. The value comes from LeftThumbX with the DirectInput
					// formula, so LeftThumbX = 5000 gives 0.
					if (current_state.Buttons.HasFlag(GamepadButtonFlags.RightThumb))
					{
						if (Utilities.Distance(current_state.RightThumbX, current_state.RightThumbY, VigilXInput._DI_previousJoystickState.Gamepad.RightThumbX, VigilXInput._DI_previousJoystickState.Gamepad.RightThumbY) > 50)
						{
							SetSpringslider_Value(sldZoom, -Convert.ToInt32(sldZoom.Maximum * (10000d - current_state.LeftThumbX * 2d) / 10000d));
							VigilXInput._DI_previousJoystickState.Gamepad.LeftThumbX = current_state.LeftThumbX;
							VigilXInput._DI_previousJoystickState.Gamepad.LeftThumbY = current_state.LeftThumbY;
							m_bZoomChanged = true;
							m_bJoystickEventTriggered = true;
						}
						else
						{
							m_bZoomChanged = false;
						}
					}
						
					int nPanLeftRight = (int)jpPanTilt.XComponent;
					int nPanUpDown = (int)jpPanTilt.YComponent;
					int nZoom = GetSpringslider_Value(sldZoom);
					int nIris = GetSpringslider_Value(sldIris);
					int nFocus = GetSpringslider_Value(sldFocus);
					if (nPanLeftRight == 0 && nPanUpDown == 0 && nZoom == 0 && nIris == 0 && nFocus == 0)
					{
						if (!_ptzStopped)
						{
							StopPTZIF();
							_ptzStopped = true;
						}
					}
					else
					{
						// Unlike the DirectInput path, every changed packet with input sends
						// StopPTZIF followed by StartPTZIF.
						StopPTZIF();
						StartPTZIF();
						_ptzStopped = false;
					}
				}

				// The key is built from the enum's text for the whole button mask, lowercased, so
				// combinations form one combined key. Down repeats on every poll while held, and
				// Up fires once after release because of the overwrite below.
				var sState = "";
				// Buttons
				if (VigilXInput._DI_currentJoystickState.Gamepad.Buttons != 0)
				{
					sState = "ButtonDown_" + VigilXInput._DI_currentJoystickState.Gamepad.Buttons.ToString();
				}
				else if (VigilXInput._DI_previousJoystickState.Gamepad.Buttons != 0)
				{
					sState = "ButtonUp_" + VigilXInput._DI_previousJoystickState.Gamepad.Buttons.ToString();
				}

				VigilXInput._DI_previousJoystickState = VigilXInput._DI_currentJoystickState;
				if (m_colUIActions.ContainsKey(sState.ToLower()))
				{
					var UIAction = m_colUIActions[sState.ToLower()];
					if (m_fJoystick == null)
					{
						PerformUIAction(UIAction);
					}
				}
			}
			catch (Exception)
			{
				VigilXInput.UnInitializeXInput(tmrDirectInput);
			}

		}
		/// <summary>
		/// m_xInput selects which device poll runs on each timer tick.
		/// </summary>
		public void DXCallback(WaitHandle handle)
		{
			if (!m_xInput)
				DirectInputCallback(_joystickWaitHandle);
			else
				XInputCallback();

		}

		/// <summary>
		/// A pan/tilt release stops motion only if the joystick did not start it, but PanTiltStop
		/// is raised in either case.
		/// </summary>
		void jpPanTilt_MouseUp(Object Sender, System.Windows.Input.MouseEventArgs e)
		{
			if (!m_bJoystickEventTriggered)
			{
				StopPTZIF();
			}
			if (PanTiltStop != null)
			{
				PanTiltStop(jpPanTilt, new System.EventArgs());
			}
		}

		/// <summary>
		/// Each pad direction starts motion on a single axis at the pad's speed. Up and right are
		/// positive, down and left are negative. Directions without a case send nothing, and the
		/// digital path is not used here.
		/// </summary>
		void ptpPad_DirMouseDown(Object Sender, DirMouseDownEventArgs e)
		{
			PanTiltPad.EnumDir nDir = e.eDir;
			int nSpeed = e.nSpeed;
			try
			{
				if (m_oCamControl != null && !IsDigitalPtz)
				{
					switch (nDir)
					{
						case PanTiltPad.EnumDir.eUp:
							m_nResult = (EnumCCResult) Convert.ToInt32(m_oCamControl.StartPTZIF(m_nCamera, 0, nSpeed, 0, 0, 0));
							break;
						case PanTiltPad.EnumDir.eDown:
							m_nResult = (EnumCCResult) Convert.ToInt32(m_oCamControl.StartPTZIF(m_nCamera, 0, -nSpeed, 0, 0, 0));
							break;
						case PanTiltPad.EnumDir.eLeft:
							m_nResult = (EnumCCResult) Convert.ToInt32(m_oCamControl.StartPTZIF(m_nCamera, -nSpeed, 0, 0, 0, 0));
							break;
						case PanTiltPad.EnumDir.eRight:
							m_nResult = (EnumCCResult) Convert.ToInt32(m_oCamControl.StartPTZIF(m_nCamera, nSpeed, 0, 0, 0, 0));
							break;
					}
				}
			}
			catch (Exception)
			{
			}
		}
		
		void ptpPad_DirMouseUp(Object Sender, System.EventArgs e)
		{
			StopPTZIF();
		}

		/// <summary>
		/// A spring slider snaps back to 0 and stops motion on release or leave. This is skipped
		/// when the joystick drove the motion or when m_bAbsoluteSliders keeps slider positions.
		/// </summary>
		void StopZoom()
		{
			if (!(m_bJoystickEventTriggered || m_bAbsoluteSliders))
			{
				SetSpringslider_Value(sldZoom, 0);
				StopPTZIF();
				m_bZoomChanged = false;
			}
		}

		/// <summary>
		/// Clearing m_bJoystickEventTriggered here lets a later mouse release stop zoom. The focus
		/// and iris scroll handlers do not clear it.
		/// </summary>
		void sldZoom_Scroll(Object eventSender, System.EventArgs eventArgs)
		{
			SpringSlider_Scroll(sldZoom);
			m_bJoystickEventTriggered = false;
			m_bZoomChanged = true;
		}
		void sldZoom_MouseUp(Object sender, System.Windows.Forms.MouseEventArgs e)
		{
			StopZoom();
		}
		/// <summary>
		/// Focus goes back to fraControls on leave. The matching MouseEnter handler gives focus to
		/// the slider, so focus follows the pointer.
		/// </summary>
		void sldZoom_MouseLeave(Object eventSender, System.EventArgs eventArgs)
		{
			StopZoom();
			fraControls.Focus();
		}
		void sldZoom_MouseEnter(Object sender, System.EventArgs e)
		{
			sldZoom.Focus();
		}
		
		/// <summary>
		/// Uses the same release rule as StopZoom, applied to the focus slider.
		/// </summary>
		void StopFocus()
		{
			if (!(m_bJoystickEventTriggered || m_bAbsoluteSliders))
			{
				SetSpringslider_Value(sldFocus, 0);
				StopPTZIF();
				m_bFocusChanged = false;
			}
		}

		void sldFocus_Scroll(Object eventSender, System.EventArgs eventArgs)
		{
			SpringSlider_Scroll(sldFocus);
			m_bFocusChanged = true;
		}
		void sldFocus_MouseUp(Object sender, System.Windows.Forms.MouseEventArgs e)
		{
			StopFocus();
		}
		void sldFocus_MouseLeave(Object eventSender, System.EventArgs eventArgs)
		{
			StopFocus();
			fraControls.Focus();
		}
		void sldFocus_MouseEnter(Object sender, System.EventArgs e)
		{
			sldFocus.Focus();
		}
		
		/// <summary>
		/// Uses the same release rule as StopZoom, applied to the iris slider.
		/// </summary>
		void StopIris()
		{
			if (!(m_bJoystickEventTriggered || m_bAbsoluteSliders))
			{
				SetSpringslider_Value(sldIris, 0);
				StopPTZIF();
				m_bIrisChanged = false;
			}
		}

		void sldIris_Scroll(Object eventSender, System.EventArgs eventArgs)
		{
			SpringSlider_Scroll(sldIris);
			m_bIrisChanged = true;
		}

		void sldIris_MouseUp(Object sender, System.Windows.Forms.MouseEventArgs e)
		{
			StopIris();
		}
		void sldIris_MouseLeave(Object eventSender, System.EventArgs eventArgs)
		{
			StopIris();
			fraControls.Focus();
		}
		void sldIris_MouseEnter(Object sender, System.EventArgs e)
		{
			sldIris.Focus();
		}

		/// <summary>
		/// Each menu button sends a fixed EnumMenuCommand value: On 0, Off 1, Up 2, Down 3, Left 4,
		/// Right 5, Set 6. Exceptions are written to the console instead of being discarded.
		/// </summary>
		void btnMenuDown_ButtonClick(Object eventSender, System.EventArgs eventArgs)
		{
			if (m_oCamControl != null && !IsDigitalPtz)
			{
				try
				{
					int nCommand = 3;
					m_nResult = (EnumCCResult) Convert.ToInt32(m_oCamControl.SendMenuCommand(m_nCamera, (ATLLIVEFEEDCLIENTLib.EnumMenuCommand) nCommand));
				}
				catch (Exception e)
				{
					Console.WriteLine(e);
				}
			}
		}

		void btnMenuRight_ButtonClick(Object eventSender, System.EventArgs eventArgs)
		{
			if (m_oCamControl != null && !IsDigitalPtz)
			{
				try
				{
					int nCommand = 5;
					m_nResult = (EnumCCResult) Convert.ToInt32(m_oCamControl.SendMenuCommand(m_nCamera, (ATLLIVEFEEDCLIENTLib.EnumMenuCommand) nCommand));
				}
				catch (Exception e)
				{
					Console.WriteLine(e);
				}
			}
		}

		void btnMenuSet_ButtonClick(Object eventSender, System.EventArgs eventArgs)
		{
			if (m_oCamControl != null && !IsDigitalPtz)
			{
				try
				{
					int nCommand = 6;
					m_nResult = (EnumCCResult) Convert.ToInt32(m_oCamControl.SendMenuCommand(m_nCamera, (ATLLIVEFEEDCLIENTLib.EnumMenuCommand) nCommand));
				}
				catch (Exception e)
				{
					Console.WriteLine(e);
				}
			}
		}

		void btnMenuLeft_ButtonClick(Object eventSender, System.EventArgs eventArgs)
		{
			if (m_oCamControl != null && !IsDigitalPtz)
			{
				try
				{
					int nCommand = 4;
					m_nResult = (EnumCCResult) Convert.ToInt32(m_oCamControl.SendMenuCommand(m_nCamera, (ATLLIVEFEEDCLIENTLib.EnumMenuCommand) nCommand));
				}
				catch (Exception e)
				{
					Console.WriteLine(e);
				}
			}
		}

		void btnMenuOn_ButtonClick(Object eventSender, System.EventArgs eventArgs)
		{
			if (m_oCamControl != null && !IsDigitalPtz)
			{
				try
				{
					int nCommand = 0;
					m_nResult = (EnumCCResult) Convert.ToInt32(m_oCamControl.SendMenuCommand(m_nCamera, (ATLLIVEFEEDCLIENTLib.EnumMenuCommand) nCommand));
				}
				catch (Exception e)
				{
					Console.WriteLine(e);
				}
			}
		}

		void btnMenuUp_ButtonClick(Object eventSender, System.EventArgs eventArgs)
		{
			if (m_oCamControl != null && !IsDigitalPtz)
			{
				try
				{
					int nCommand = 2;
					m_nResult = (EnumCCResult) Convert.ToInt32(m_oCamControl.SendMenuCommand(m_nCamera, (ATLLIVEFEEDCLIENTLib.EnumMenuCommand) nCommand));
				}
				catch (Exception e)
				{
					Console.WriteLine(e);
				}
			}
		}

		void btnMenuOff_ButtonClick(Object eventSender, System.EventArgs eventArgs)
		{
			if (m_oCamControl != null && !IsDigitalPtz)
			{
				try
				{
					int nCommand = 1;
					m_nResult = (EnumCCResult) Convert.ToInt32(m_oCamControl.SendMenuCommand(m_nCamera, (ATLLIVEFEEDCLIENTLib.EnumMenuCommand) nCommand));
				}
				catch (Exception e)
				{
					Console.WriteLine(e);
				}
			}
		}
	}
}
