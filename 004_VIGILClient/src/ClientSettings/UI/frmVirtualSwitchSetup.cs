/*
 * Views or edits the list that maps each virtual input to a server and one of its DVR inputs,
 * shown as rows of virtual input, server, DVR input and camera name. All work happens on a clone
 * of the settings passed in, and the caller reads the result back from VirtualSwitchSettings. In
 * edit mode the toolbar can add, edit and remove mappings, renumber a row in place, and auto-map
 * by asking each VIGIL server for its channel list. In view mode only Print is offered and OK just
 * closes the form. Each change goes through the settings object and is then redrawn by
 * RefreshMapList, which prunes mappings to unknown servers, rebuilds rows keyed by each mapping's
 * Key, restores the selection from m_sLastSelectedKey and fills in camera names.
 */
using System;
using System.Windows.Forms;
using static App.Resources.Resources;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using VIGILClient.VIGILCom;
using VIGILClient.VIGILCom.VigilCommon;
using VIGILClient.VIGILCom.Common;
using VIGILClient.VIGILCom.Helpers;
using VIGILClient.Requests2Dvr;
using ATLPARSERLib;
using ATLSOCKETLib;
using System.Drawing;
using System.Text;
using Vigil.Gui;
using static Vigil.Localization.Languages;
using Vigil.Core;
using Vigil.Theme;
using Vigil.Utils;
using Vigil.Gui.Forms;
using static Vigil.General.LanguagesHelper;
using Vigil.General;
using Vigil.Gui.Ctrl;
using Vigil.Gui.Controls;
using Vigil.Log;
using Vigil.Common;

namespace VIGILClient.ClientSettings.UI
{
	/// <summary>
	/// ShowSingle keeps one modeless instance in _frmSelf. When the form is shown modally instead,
	/// setting DialogResult from OK or Cancel closes it.
	/// </summary>
	public class frmVirtualSwitchSetup
		: FormVigilBase
	{

		enum PrintColWidths
		{
			colWidthVirtualInput = 24,
			colWidthServer = 18,
			colWidthDvrInput = 16,
			colWidthCameraName = 22,
		}

		#region ' Property '

		/// <summary>
		/// True gives the full editor. False gives a view-only form where only Print is offered and
		/// OK is turned into a close button.
		/// </summary>
		private bool IsEditMode { get; set; }
		/// <summary>
		/// True for the whole of AutoMap. While it is set, OK and Cancel leave DialogResult alone
		/// and FormClosing refuses to close the form.
		/// </summary>
		private bool IsAutoMapping { get; set; }
		/// <summary>
		/// Set by Cancel and checked by AutoMap before each queried server, so a click during
		/// auto-mapping stops the run before the next server.
		/// </summary>
		private bool IsCancelled { get; set; }

		public CVirtualSwitchSettings VirtualSwitchSettings { get; private set; }
		/// <summary>
		/// Key (the row Name) of the row to reselect after the list is rebuilt. When it is empty,
		/// SelectLastSelectedItem falls back to the first row.
		/// </summary>
		private string m_sLastSelectedKey = string.Empty;

		#endregion

		#region ' Constructor '

		public frmVirtualSwitchSetup(bool isEditMode, CVirtualSwitchSettings settings)
		{
			// Cloned so that edits, including abandoned ones, do not reach the caller's object
			// until the caller reads VirtualSwitchSettings.
			VirtualSwitchSettings = settings.Clone();
			IsEditMode = isEditMode;
			IsAutoMapping = false;
			IsCancelled = false;

			InitializeComponent();
			// Must follow InitializeComponent, because it fills lvwMappings and toggles toolbar
			// buttons that are created there.
			UpdateSettingsToUI();

			tbrMapEdit.Renderer = new NoneWhiteLineToolStripRenderer();
			InitializeVigilForm();
		}

		#endregion

		#region ' Public Method'

		private static bool IsFormDiagnoseLoaded
		{
			get
			{
				// True while the single instance exists and has not yet been disposed.
				return _frmSelf != null && !_frmSelf.IsDisposed;
			}
		}

		static frmVirtualSwitchSetup _frmSelf = null;
		/// <summary>
		/// A second call while the form is open does not apply the new arguments. It only restores
		/// the existing window from minimised and brings it to the front.
		/// </summary>
		public static void ShowSingle(IWin32Window parent, bool isEditMode, CVirtualSwitchSettings settings)
		{
			if (!IsFormDiagnoseLoaded)
			{
				_frmSelf = new frmVirtualSwitchSetup(isEditMode, settings);
				// Clearing the static reference on disposal lets the next call create a fresh
				// form.
				_frmSelf.Disposed += (sender, arg) =>
				{
					_frmSelf = null;
				};
				_frmSelf.Show(parent);
			}
			else
			{
				if (_frmSelf.WindowState == FormWindowState.Minimized)
				{
					_frmSelf.WindowState = FormWindowState.Normal;
				}
				_frmSelf.BringToFront();
			}
		}

		#endregion

		#region ' Protected Method '

		protected override void LoadResourceStrings()
		{
			// Form Caption
			Text = GetLanString("IDS_VIRTUAL_INPUT_MAPPINGS");
			// Frame 1 Caption
			fraMappings.Text = Text;
			tbrMapEdit.Items["_tbrMapEdit_Add"].Text = GetLanString("IDS_ADD");
			tbrMapEdit.Items["_tbrMapEdit_Edit"].Text = GetLanString("IDS_EDIT");
			tbrMapEdit.Items["_tbrMapEdit_Remove"].Text = GetLanString("IDS_DELETE");
			tbrMapEdit.Items["_tbrMapEdit_AutoMap"].Text = GetLanString("IDS_AUTO_MAP");
			tbrMapEdit.Items["_tbrMapEdit_Print"].Text = GetLanString("IDS_PRINT");

			// Listview Columns
			lvwMappings.Columns[0].Text = GetLanString("IDS_VIRTUAL_INPUT");
			lvwMappings.Columns[1].Text = GetLanString("IDS_SERVER");
			lvwMappings.Columns[2].Text = GetLanString("IDS_DVRINPUT");
			lvwMappings.Columns[3].Text = GetLanString("IDS_CAMERANAME");
			lvwMappings.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
			// The camera column takes the width left over after the other three columns, the
			// scroll bar, the left margin and one pixel. For example, a 509-pixel list with
			// columns of 120, 80 and 60, a 17-pixel scroll bar and a 3-pixel margin gives
			// 509-120-80-60-17-3-1 = 228.
			lvwMappings.Columns[3].Width = lvwMappings.Width - lvwMappings.Columns[0].Width - lvwMappings.Columns[1].Width - lvwMappings.Columns[2].Width - SystemInformation.VerticalScrollBarWidth - lvwMappings.Margin.Left - 1;

			// Close and Cancel Buttons
			cmdOK.Text = GetLanString("IDS_OK");
			cmdCancel.Text = GetLanString("IDS_CANCEL");
		}

		#endregion

		#region '' Private Method ''

		#region '''  Update  '''
		private void UpdateSettingsToUI()
		{
			// Emptied so that the first refresh selects the first row.
			m_sLastSelectedKey = string.Empty;
			// Mappings list
			RefreshMapList();
			
			// Close and Cancel Buttons
			if (!IsEditMode)
			{
				_tbrMapEdit_Add.Visible = false;
				_tbrMapEdit_Edit.Visible = false;
				_tbrMapEdit_Remove.Visible = false;
				_tbrMapEdit_AutoMap.Visible = false;
				_tbrMapEdit_Print.Visible = true;
				_tbrMapEdit_Print.Enabled = IsPrintingAllowed();
				// OK takes Cancel's position and size, because Cancel is hidden in view mode.
				cmdOK.Location = cmdCancel.Location;
				cmdOK.Size = cmdCancel.Size;
				cmdOK.Enabled = true; // set to be always enabled
				cmdCancel.Visible = false;
			}
		}
		#endregion

		#region '''  Events  '''
		/// <summary>
		/// During auto-mapping the click only raises IsCancelled for the running loop. Otherwise it
		/// returns DialogResult.Cancel.
		/// </summary>
		private void CmdCancel_Click(object eventSender, EventArgs eventArgs)
		{

			IsCancelled = true;
			if (IsEditMode)
			{
				if (!IsAutoMapping)
				{
					DialogResult = DialogResult.Cancel;
				}
			}
			else
			{
				DialogResult = DialogResult.Cancel;
			}
		}

		/// <summary>
		/// In view mode OK simply closes the form. In edit mode it returns DialogResult.OK, unless
		/// auto-mapping is running, when the click is ignored.
		/// </summary>
		private void CmdOK_Click(object eventSender, EventArgs eventArgs)
		{
			if (!IsEditMode)
			{
				Close();
				return;
			}

			if (!IsAutoMapping)
			{
				DialogResult = DialogResult.OK;
			}
		}

		/// <summary>
		/// Queries each VIGIL-type server and adds one mapping for each named, active and capturing
		/// channel that is not yet mapped. Virtual inputs are numbered upward from the first free
		/// one. All work is done on a clone, which replaces VirtualSwitchSettings only if the run
		/// is not cancelled.
		/// </summary>
		private void AutoMap()
		{
			IsAutoMapping = true;

			DialogResult dlgResult;

			bool isOverwite = false, isDvrAsLocal = false;
			int nTotal = 0;
			if (lvwMappings.Items.Count > 0)
			{
				// Yes clears the existing mappings, No keeps them and appends, and Cancel aborts.
				// When the list is empty the question is skipped and treated as Yes.
				dlgResult = VigilMessageBox.Show(GetLanString("IDS_OVERWRITE_EXISTING_MAPPINGS"), GetLanString("IDS_AUTO_MAP"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
			}
			else
			{
				dlgResult = DialogResult.Yes;
			}

			isOverwite = dlgResult == DialogResult.Yes;

			if (dlgResult != DialogResult.Cancel)
			{
				// Yes also queries servers that are not logged on. If the first answer was Cancel,
				// this question is not asked, dlgResult stays Cancel and nothing runs.
				dlgResult = VigilMessageBox.Show(GetLanString("IDS_CLIENT_VS_AUTOMAP_METHOD_PROMPT"), Text, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
			}
			isDvrAsLocal = dlgResult == DialogResult.Yes;

			if (dlgResult != DialogResult.Cancel)
			{
				Cursor = Cursors.WaitCursor;
				fraMappings.Enabled = false;

				// Initialize Progress Bar
				progressBar.Value = 0;
				// Maximum ends as the number of servers that will be queried. For example, 5
				// servers, 3 of them VIGILServer, 2 of those logged on and No to the second
				// question gives 2. If none qualify, it stays at 1 or at the total server count.
				progressBar.Maximum = 1;

				if (LocalServices.DvrServers.Where(s =>
					s.Type == ServerType.VIGILServer).Count() > 0)
				{
					progressBar.Maximum = LocalServices.DvrServers.Count;
					foreach (CServer v3xServerObj in LocalServices.DvrServers.Where(s =>
						s.Type == ServerType.VIGILServer))
					{
						if (v3xServerObj.LoggedOn || isDvrAsLocal)
						{
							nTotal++;
						}
					}
				}

				if (nTotal > 0)
				{
					progressBar.Maximum = nTotal;
				}
				progressBar.Visible = true;

				// Cleared so that only a Cancel click made during this run stops the loop.
				IsCancelled = false;
				CVirtualSwitchSettings virtualSwitchSettings;
				if (isOverwite)
				{
					virtualSwitchSettings = VirtualSwitchSettings.Clone();
					// Emptied before GetNextAvailableVirtualInput runs, so numbering is computed
					// against the cleared list.
					virtualSwitchSettings.AllMuxMappings = new List<VirtualInputMappingItem>();
				}
				else
				{
					virtualSwitchSettings = VirtualSwitchSettings.Clone();
				}

				int nextVirtualInput = virtualSwitchSettings.GetNextAvailableVirtualInput();

				// The caption names the server being queried and is restored after the loop.
				string originalText = Text;

				bool isError = false;
				StringBuilder failServer = new StringBuilder();
				foreach (CServer v3xServerObj in LocalServices.DvrServers.Where(s =>
					s.Type == ServerType.VIGILServer))
				{
					// Pumps pending messages so that a Cancel click or a repaint is handled
					// between servers.
					Application.DoEvents();

					if (v3xServerObj.LoggedOn || isDvrAsLocal)
					{
						if (IsCancelled)
						{
							break;
						}

						Parser szSDKDataObj = new Parser();
						IPSocket szSocketObj = new IPSocket();

						Text = GetLanString("IDS_AUTO_MAPPING").AppendEllipses() + " (" + v3xServerObj.Description + ")";
						szSocketObj.Timeout = Program.ServerConnectionTimeoutSeconds;
						szSocketObj.ShowProgressWnd = true;
						szSocketObj.STStyleProgress = VigilThemeManager.CurrentTheme == VigilTheme.Dark;

						// Connect to DVR
						CRequest szRequestObj = GetCameraNamesRequest.CreateGetCameraNamesRequest(v3xServerObj.UserName, v3xServerObj.Password, v3xServerObj.UseEncryption);
						NetworkHelper.ConnectSocket(szSocketObj, szSDKDataObj, v3xServerObj, szRequestObj, CClientServer.EnumIPPortIndex.eDataPort, false, true, false, null, true, false,
									true);

						// Extract Camera Names
						if (szSDKDataObj.Length > 0)
						{
							// Parallel lists indexed by channel number: the name and whether the
							// channel is a mapping candidate. The dictionary holds each channel's
							// display order.
							List<string> listCameraName = new List<string>();
							List<bool> listIsVideoCandidate = new List<bool>();

							Dictionary<int, int> channelSortNumberDict = new Dictionary<int, int>();
							int index = 0;
							// Reads Channel0, Channel1 and so on until the first missing Name
							// field. For example, fields for Channel0 to Channel3 give indexes 0
							// to 3.
							while (szSDKDataObj.FieldNameExists($"Channel{index}Name"))
							{
								listCameraName.Add(szSDKDataObj.Field($"Channel{index}Name"));
								// A channel is a candidate only if both Active and Capturing
								// convert to true. A missing value counts as false.
								listIsVideoCandidate.Add(NoneExceptionConvert.ToBooleanVerboseWithDefault(szSDKDataObj.Field($"Channel{ index}Active"), false) && NoneExceptionConvert.ToBooleanVerboseWithDefault(szSDKDataObj.Field($"Channel{index}Capturing"), false));
								// A missing display order counts as 0.
								channelSortNumberDict[index] = NoneExceptionConvert.ToInt32WithDefault(szSDKDataObj.Field($"Channel{ index }DisplayOrder"), 0);
								index++;
							}

							// Channels are visited sorted by their DisplayOrder value, so virtual
							// inputs follow the server's display order rather than channel order.
							foreach (int i in channelSortNumberDict.OrderBy(c => c.Value).ToDictionary(c => c.Key, c => c.Value).Keys.ToList())
							{
								// DVR inputs are one-based, so channel index 0 becomes DvrInput 1.
								// IsMapped is checked with that number, so a server input that
								// already has a mapping is skipped.
								if (!string.IsNullOrEmpty(listCameraName[i]) && listIsVideoCandidate[i] && !virtualSwitchSettings.IsMapped(v3xServerObj.GUID, i + 1))
								{
									VirtualInputMappingItem inputMappingItem = new VirtualInputMappingItem() 
									{
										DvrInput = i + 1,
										VirtualInput = nextVirtualInput,
										ServerGuid = v3xServerObj.GUID,
										ServerIp = v3xServerObj.RemoteServer,
										ServerPort = v3xServerObj.GetIPPort(CClientServer.EnumIPPortIndex.eDataPort).ToString(),
										CameraName = listCameraName[i]
									};

									virtualSwitchSettings.AddMuxMapping(inputMappingItem);

									// Each added camera takes the next number. Starting at 5,
									// three cameras get 5, 6 and 7.
									nextVirtualInput++;
								}
							}
						}
						else
						{
							// Auto map Error
							isError = true;
							// An empty response counts as a failure, and the server's description
							// goes into the final warning. The run continues with the next server.
							failServer.Append(v3xServerObj.Description + Environment.NewLine);
						}

						// Increment ProgressBar
						progressBar.Value++;
					}
				}

				Text = originalText;
				// On cancel the clone is discarded, so mappings already gathered from earlier
				// servers are dropped too.
				if (IsCancelled)
				{
					VigilMessageBox.Show(GetLanString("IDS_OPERATION_HAS_BEEN_CANCELLED"), GetLanString("IDS_AUTO_MAP"), MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
				else
				{
					if (isError)
					{
						VigilMessageBox.Show(GetLanString("IDS_AUTO_MAP_COMPLETE_ERROR") + Environment.NewLine + Environment.NewLine + failServer, GetLanString("IDS_AUTO_MAP"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
					else
					{
						VigilMessageBox.Show(GetLanString("IDS_AUTO_MAP_COMPLETE"), GetLanString("IDS_AUTO_MAP"), MessageBoxButtons.OK, MessageBoxIcon.Information);
					}

					// Committed even when some servers failed, so mappings from the servers that
					// answered are kept.
					VirtualSwitchSettings = virtualSwitchSettings;

					// List all items into mapping listview
					RefreshMapList();

					SetDirty();
				}
				// Disable Progress Bar
				progressBar.Visible = false;
				fraMappings.Enabled = true;

				Cursor = Cursors.Default;
			}

			// Cleared on every path, including a Cancel at either prompt, so OK, Cancel and
			// closing work again.
			IsAutoMapping = false;
		}

		private void RefreshMapList()
		{
			lvwMappings.Items.Clear();
			// Pruned first so that no row refers to a server that no longer exists.
			RemoveInvalidMapping();
			foreach (VirtualInputMappingItem temp1 in VirtualSwitchSettings.AllMuxMappings)
			{
				CServer destObj = LocalServices.DvrServers[temp1.ServerGuid];
				if (destObj != null)
				{
					var tempItem1 = lvwMappings.Items.Add(temp1.VirtualInput.ToString());
					// Name holds the mapping's Key, so RefreshCameraNames and
					// SelectLastSelectedItem can find the row by key.
					tempItem1.Name = temp1.Key;
					tempItem1.SubItems.Add(destObj.Description);
					tempItem1.SubItems.Add(temp1.DvrInput.ToString());
				}
			}
			lvwMappings.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
			SelectLastSelectedItem(true);

			// Must run after the rows exist, because it appends the camera name subitem to each
			// row it looks up by key.
			RefreshCameraNames();
		}
		/// <summary>
		/// Removes mappings whose server GUID FindServer cannot find, one per pass. The scan
		/// restarts after each removal rather than removing inside the foreach, and stops after a
		/// pass that finds none.
		/// </summary>
		public void RemoveInvalidMapping()
		{
			bool result = false;
			int removeVirtualInput = -1;
			while (!result)
			{
				foreach (VirtualInputMappingItem temp1 in VirtualSwitchSettings.AllMuxMappings)
				{
					if (LocalServices.DvrServers.FindServer(temp1.ServerGuid) == null)
					{
						removeVirtualInput = temp1.VirtualInput;
						result = true;
						break;
					}
				}

				if (!result)
				{
					break;
				}
				else
				{
					if (removeVirtualInput >= 0)
					{
						VirtualSwitchSettings.RemoveMuxMapping(removeVirtualInput);
					}
					result = false;
				}
			}
		}
		#endregion

		#region '''  Custom Event  '''
		private void FrmVirtualSwitchSetup_FormClosing(object eventSender, FormClosingEventArgs eventArgs)
		{
			// Refuses to close while AutoMap is running. The static instance reference is dropped
			// here as well as on disposal.
			eventArgs.Cancel = IsAutoMapping;
			_frmSelf = null;
		}

		/// <summary>
		/// Set after a duplicate number is rejected and editing is restarted. The next edit that
		/// ends with a non-empty label is then ignored once, which also clears the flag.
		/// </summary>
		bool isSuppressEventRaise = false;
		private void LvwMappings_AfterLabelEdit(object eventSender, LabelEditEventArgs eventArgs)
		{
			if (isSuppressEventRaise && !string.IsNullOrEmpty(eventArgs.Label))
			{
				isSuppressEventRaise = false;
				return;
			}
			
			// Label is null when the edit ended without a change, so the row's current text is
			// validated instead.
			string strValue = eventArgs.Label ?? lvwMappings.Items[eventArgs.Item].Text;
			if (string.IsNullOrEmpty(strValue))
			{
				VigilMessageBox.Show(GetLanString("IDS_VALID_VIRTUAL_INPUT_RANGE"), Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
				eventArgs.CancelEdit = true;
				BeginListViewLabelEdit();
				isSuppressEventRaise = false;

				return;
			}

			// Only the first six characters of the trimmed text are parsed, and the untrimmed
			// length must not exceed six. For example, " 12 " yields 12, while "1234567" is
			// rejected. A value of zero or below is refused.
			int nLongResult = NoneExceptionConvert.ToInt32WithDefault(strValue.Trim().Substring(0, Math.Min(6, strValue.Trim().Length)));
			if (nLongResult <= 0 || strValue.Length > 6)
			{
				VigilMessageBox.Show(GetLanString("IDS_VALID_VIRTUAL_INPUT_RANGE"), Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
				eventArgs.CancelEdit = true;
				BeginListViewLabelEdit();
				isSuppressEventRaise = false;

				return;
			}

			bool retVal = false;
			foreach (ListViewItem temp1 in lvwMappings.Items)
			{
				// Other rows' text is compared with the parsed number's canonical form, so typing
				// "07" clashes with a row that shows "7".
				if (temp1.Index != eventArgs.Item && temp1.Text.Equals(nLongResult.ToString()))
				{
					retVal = true;
					break;
				}
			}
			if (retVal)
			{
				VigilMessageBox.Show(GetLanString("IDS_VIRTUAL_INPUT_TAKEN").Replace("[XXX]", nLongResult.ToString().Trim()), Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
				eventArgs.CancelEdit = true;
				BeginListViewLabelEdit();
				isSuppressEventRaise = true;

				return;
			}

			// The focused row still shows the old number here, because the ListView applies the
			// new label only after this handler returns. The mapping is removed under the old
			// number and re-added under the new one.
			VirtualInputMappingItem virtualInputMappingItem = VirtualSwitchSettings.RemoveMuxMapping(NoneExceptionConvert.ToInt32WithDefault(lvwMappings.FocusedItem.Text));
			virtualInputMappingItem.VirtualInput = nLongResult;
			VirtualSwitchSettings.AddMuxMapping(virtualInputMappingItem);
			SetDirty();
		}

		private void LvwMappings_DoubleClick(object eventSender, EventArgs eventArgs)
		{
			if (IsEditMode)
			{
				// With an empty list a double-click opens Add instead of Edit.
				if (lvwMappings.Items.Count > 0)
				{
					Edit();
				}
				else
				{
					Add();
				}
			}
		}

		private void LvwMappings_Enter(object eventSender, EventArgs eventArgs)
		{
			if (IsEditMode && lvwMappings.Items.Count > 0)
			{
				lblStatus.Text = GetLanString("IDS_PRESS_ENTER_EDIT_INPUT");
				lblStatus.Visible = true;
			}
		}

		private void LvwMappings_KeyDown(object eventSender, KeyEventArgs eventArgs)
		{
			// Enter starts renumbering the selected row in place, and Delete removes the focused
			// row. Both keys work only in edit mode.
			int KeyCode = (int)eventArgs.KeyCode;
			if (IsEditMode)
			{
				switch ((Keys)KeyCode)
				{
					case Keys.Enter:
						BeginListViewLabelEdit();
						break;
					
					case Keys.Delete:
						Remove();
						break;
				}
			}
		}

		private void LvwMappings_Leave(object eventSender, EventArgs eventArgs)
		{
			lblStatus.Text = string.Empty;
			lblStatus.Visible = false;
		}

		private void TbrMapEdit_ButtonClick(object eventSender, EventArgs eventArgs)
		{
			// Dispatches on the item's Name, so these strings must match the designer's button
			// names.
			var curItem = (ToolStripItem)eventSender;

			switch (curItem.Name)
			{
				case "_tbrMapEdit_Add":
					Add();
					break;
				
				case "_tbrMapEdit_Edit":
					Edit();
					break;
				
				case "_tbrMapEdit_Remove":
					Remove();
					break;
				
				case "_tbrMapEdit_AutoMap":
					AutoMap();
					break;

				case "_tbrMapEdit_Print":
					// Printing is always run on the form's thread.
					if (base.InvokeRequired)
					{
						BeginInvoke(new MethodInvoker(PrintMappings));
					}
					else
					{
						PrintMappings();
					}
					break;
			}
		}

		private void LvwMappings_MouseClick(object sender, MouseEventArgs e)
		{
			// Turning LabelEdit off on each mouse press keeps clicks from starting an in-place
			// edit. Only BeginListViewLabelEdit turns it back on.
			lvwMappings.LabelEdit = false;
			var item = lvwMappings.GetItemAt(e.X, e.Y);
			if (item != null)
			{
				m_sLastSelectedKey = item.Name;
			}
			else
			{
				m_sLastSelectedKey = string.Empty;
			}
			SelectLastSelectedItem(false);
		}

		private void LvwMappings_MouseDown(object sender, MouseEventArgs e)
		{
			lvwMappings.LabelEdit = false;
		}

		#endregion

		#region '''  Tool Strip Buttons  '''
		private void Add()
		{
			// Starts from an empty mapping and commits only on OK, remembering the new row's key
			// for reselection after the rebuild.
			var tempObj = VirtualInputMappingItem.Empty;

			using (frmEditVirtualInputMapping formEditObj = new frmEditVirtualInputMapping(tempObj, VirtualSwitchSettings))
			{
				if (formEditObj.ShowDialog() == DialogResult.OK)
				{
					tempObj = formEditObj.EditingMapping;
					m_sLastSelectedKey = tempObj.Key;
					VirtualSwitchSettings.AddMuxMapping(formEditObj.EditingMapping);
					RefreshMapList();
					SetDirty();
				}
			}
		}

		private void Edit()
		{
			if (lvwMappings.FocusedItem != null)
			{
				// The mapping is taken out of the settings while the dialog is open and put back
				// in either branch: the dialog's result on OK, the original otherwise.
				VirtualInputMappingItem tempObj = VirtualSwitchSettings.RemoveMuxMapping(NoneExceptionConvert.ToInt32WithDefault(lvwMappings.FocusedItem.Text));

				using (frmEditVirtualInputMapping formEditObj = new frmEditVirtualInputMapping(tempObj, VirtualSwitchSettings))
				{
					if (formEditObj.ShowDialog() == DialogResult.OK)
					{
						tempObj = formEditObj.EditingMapping;
						VirtualSwitchSettings.AddMuxMapping(tempObj);
						m_sLastSelectedKey = tempObj.Key;
						RefreshMapList();
						SetDirty();
					}
					else
					{
						// Change Input Back; (Change but not select OK will mess up with the VirtualInput when the list view get refresh)
						VirtualSwitchSettings.AddMuxMapping(tempObj);
						m_sLastSelectedKey = tempObj.Key;
					}
				}
			}
		}

		private void Remove()
		{
			if (lvwMappings.FocusedItem != null)
			{
				// The virtual input is parsed from the displayed text, which follows any in-place
				// rename, not from the item key.
				VirtualSwitchSettings.RemoveMuxMapping(NoneExceptionConvert.ToInt32WithDefault(lvwMappings.FocusedItem.Text));
				// The row is removed directly instead of rebuilding the list. Whichever row now
				// has focus, if any, becomes the one to reselect.
				lvwMappings.Items.RemoveAt(lvwMappings.FocusedItem.Index);
				// An empty key makes SelectLastSelectedItem choose the first remaining row.
				m_sLastSelectedKey = lvwMappings.FocusedItem == null ? string.Empty : lvwMappings.FocusedItem.Name;
				SelectLastSelectedItem(true);
				SetDirty();
			}
		}
		#endregion

		#region '''  Other  '''
		private void SetDirty()
		{
			// Only enables OK. Nothing is saved here.
			cmdOK.Enabled = true;
		}

		private void BeginListViewLabelEdit()
		{
			// Needs a selected row. It turns LabelEdit on, and the mouse handlers turn it off
			// again.
			if (lvwMappings.SelectedItems.Count > 0)
			{
				lvwMappings.LabelEdit = true;
				lvwMappings.SelectedItems[0].BeginEdit();
			}
		}

		private void RefreshCameraNames()
		{
			bool isUpdate = false;
			for (int i = 0; i < VirtualSwitchSettings.AllMuxMappings.Count(); ++i)
			{
				var item = VirtualSwitchSettings.AllMuxMappings.ElementAt(i);
				CServer server = LocalServices.DvrServers[item.ServerGuid];
				if(server != null)
				{
					// Names are refreshed only from logged-on servers. GetCameraName takes the
					// zero-based channel, hence DvrInput - 1. Other mappings keep their stored
					// name.
					if (server.LoggedOn)
					{
						string sCameraName = server.GetCameraName(item.DvrInput - 1);
						if (!string.IsNullOrEmpty(sCameraName) && item.CameraName != sCameraName)
						{
							item.CameraName = sCameraName;
							isUpdate = true;
						}
					}

					// Adds the fourth column to the row that RefreshMapList created for the same
					// key. Both methods include a mapping only when its server is found.
					lvwMappings.Items[item.Key].SubItems.Add(item.CameraName);
				}
			}

			// In view-only mode OK only closes the form, so changed names are saved here directly.
			if (!IsEditMode && isUpdate)
			{
				VirtualSwitchSettings.SaveSettings();
			}
		}

		private void PrintMappings()
		{
			TablePrinter TablePrinter = new TablePrinter() { ShowPageNumber = true };

			// Define our printed table columns.
			List<Column> columns = new List<Column>()
			{
				new Column() { Content = GetLanString("IDS_CAMERA"), Width = 100 },
				new Column() { Content = GetLanString("IDS_SERVER"), Width = 200 },
				new Column() { Content = GetLanString("IDS_DVRINPUT"), Width = 100 },
				new Column() { Content = GetLanString("IDS_CAMERANAME"), Width = 300 }
			};
			TablePrinter.InitializeColumns(columns);

			// Add the mappings to our table printer.
			foreach (VirtualInputMappingItem temp1 in VirtualSwitchSettings.AllMuxMappings)
			{
				CServer destObj = LocalServices.DvrServers[temp1.ServerGuid];
				if (destObj != null)
				{
					// Rows are skipped for mappings whose server is not found.
					var rowData = new List<string>() { temp1.VirtualInput.ToString(), destObj.Description, temp1.DvrInput.ToString(), temp1.CameraName };
					TablePrinter.AddRow(rowData);
				}
			}

			// Prompt the user if they want to print it.
			bool doPrint = false;
			// Calculate the number of pages that will be printed.
			int printedPages = (int)Math.Ceiling(((decimal)VirtualSwitchSettings.AllMuxMappings.Count() + 2) / (decimal)57);
			if (printedPages == 1)
			{
				doPrint = VigilMessageBox.Show(GetLanString("IDS_PRINT_ONE_CONFIRM").Replace("XXX", (printedPages).ToString()), Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
			}
			else if (printedPages > 1)
			{
				doPrint = VigilMessageBox.Show(GetLanString("IDS_PRINT_CONFIRM").Replace("XXX", (printedPages).ToString()), Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
			}
			if (doPrint)
			{
				// A false return is reported as a print error. A true return with Cancelled set
				// shows no message.
				if (TablePrinter.Print(""))
				{
					if (!TablePrinter.Cancelled)
					{
						// Let the user know the print job was sent.
						VigilMessageBox.Show(GetLanString("IDS_PRINT_JOB_SENT"), Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
				}
				else
				{
					VigilMessageBox.Show(GetLanString("IDS_PRINT_ERROR"), Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		private void SelectLastSelectedItem(bool bEnsureVisible = true)
		{
			// With no remembered key, the first row is chosen.
			if (lvwMappings.Items.Count > 0 && m_sLastSelectedKey.Length <= 0)
			{
				m_sLastSelectedKey = lvwMappings.Items[0].Name;
			}

			lvwMappings.BeginUpdate();
			if (lvwMappings.Items.ContainsKey(m_sLastSelectedKey))
			{
				lvwMappings.Items[m_sLastSelectedKey].Selected = true;
				lvwMappings.Items[m_sLastSelectedKey].Focused = true;
				if (bEnsureVisible)
				{
					lvwMappings.Items[m_sLastSelectedKey].EnsureVisible();
				}
				lvwMappings.Select();
				tbrMapEdit.Items["_tbrMapEdit_Edit"].Enabled = true;
				tbrMapEdit.Items["_tbrMapEdit_Remove"].Enabled = true;
				// Edit and Remove only need a matching row, while Print also follows
				// IsPrintingAllowed. When no row matches, all three are disabled.
				tbrMapEdit.Items["_tbrMapEdit_Print"].Enabled = IsPrintingAllowed();
			}
			else
			{
				tbrMapEdit.Items["_tbrMapEdit_Edit"].Enabled = false;
				tbrMapEdit.Items["_tbrMapEdit_Remove"].Enabled = false;
				tbrMapEdit.Items["_tbrMapEdit_Print"].Enabled = false;
			}
			lvwMappings.EndUpdate();
		}

		private bool IsPrintingAllowed()
		{
			// Printing needs at least one row. When the client runs as the main interface, it also
			// needs a permission on the local server, found by the DVR GUID read from the
			// registry.
			bool isEmbeddedClientMode = (bool)SettingsManager.GetSettingInstance<StartupSettings>().UseClientAsMainInterface;
			if (isEmbeddedClientMode)
			{
				//If in embedded mode, using A30 permissions instead
				string dvrGUID = CRegistry.ReadRegKey(
					Microsoft.Win32.RegistryHive.LocalMachine,
					@"Software\ZENLELIX Tech\Vigil DVR", "DVRGUID", "");
				//Get local server (DVR)
				var localServer = LocalServices.DvrServers.GetServerByRemoteGUID(dvrGUID, false);
				//using A30 Allow Switch Mapping settings (11900 user action)
				return lvwMappings.Items.Count > 0 && localServer.HasPermission(11900);
			}
			else
			{
				return lvwMappings.Items.Count > 0;
			}
		}

		#endregion

		#endregion

		#region ' Windows Form Designer generated code '

		private System.ComponentModel.IContainer components;
		public ImageList ilsAddEditDelete;
		private ToolStripButton _tbrMapEdit_Add;
		private ToolStripButton _tbrMapEdit_Edit;
		private ToolStripButton _tbrMapEdit_Remove;
		private ToolStripButton _tbrMapEdit_AutoMap;
		private ToolStripButton _tbrMapEdit_Print;
		public VigilToolStrip tbrMapEdit;
		public GroupBox fraToolbar;
		private ColumnHeader _lvwMappings_ColumnHeader_VirtualInput;
		private ColumnHeader _lvwMappings_ColumnHeader_Server;
		private ColumnHeader _lvwMappings_ColumnHeader_DVRInput;
		private ColumnHeader _lvwMappings_ColumnHeader_CameraName;
		public VigilListView lvwMappings;
		public GroupBox fraMappings;
		public Label lblStatus;
		private TableLayoutPanel tableLayoutPanel1;
		private TableLayoutPanel tableLayoutPanelForm;
		public Button cmdCancel;
		public Button cmdOK;
		public VigilProgressBar progressBar;
		private TableLayoutPanel tableLayoutPanel2;
		private Panel panel1;

		/// <summary>
		/// Designer layout. Edit, Remove and Print start disabled and LabelEdit starts on.
		/// cmdCancel is the form's CancelButton with DialogResult.Cancel, and every toolbar button
		/// shares TbrMapEdit_ButtonClick.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmVirtualSwitchSetup));
			ilsAddEditDelete = new ImageList(components);
			fraMappings = new GroupBox();
			tableLayoutPanel1 = new TableLayoutPanel();
			fraToolbar = new GroupBox();
			tbrMapEdit = new VigilToolStrip();
			_tbrMapEdit_Add = new ToolStripButton();
			_tbrMapEdit_Edit = new ToolStripButton();
			_tbrMapEdit_Remove = new ToolStripButton();
			_tbrMapEdit_AutoMap = new ToolStripButton();
			_tbrMapEdit_Print = new ToolStripButton();
			lvwMappings = new VigilListView();
			_lvwMappings_ColumnHeader_VirtualInput = new ColumnHeader();
			_lvwMappings_ColumnHeader_Server = new ColumnHeader();
			_lvwMappings_ColumnHeader_DVRInput = new ColumnHeader();
			_lvwMappings_ColumnHeader_CameraName = new ColumnHeader();
			lblStatus = new Label();
			tableLayoutPanelForm = new TableLayoutPanel();
			tableLayoutPanel2 = new TableLayoutPanel();
			panel1 = new Panel();
			progressBar = new VigilProgressBar();
			cmdOK = new Button();
			cmdCancel = new Button();
			fraMappings.SuspendLayout();
			tableLayoutPanel1.SuspendLayout();
			fraToolbar.SuspendLayout();
			tbrMapEdit.SuspendLayout();
			tableLayoutPanelForm.SuspendLayout();
			tableLayoutPanel2.SuspendLayout();
			panel1.SuspendLayout();
			SuspendLayout();
			//
			// ilsAddEditDelete
			//
			ilsAddEditDelete.ImageStream = (ImageListStreamer)resources.GetObject("ilsAddEditDelete.ImageStream");
			ilsAddEditDelete.TransparentColor = Color.Silver;
			ilsAddEditDelete.Images.SetKeyName(0, "Add");
			ilsAddEditDelete.Images.SetKeyName(1, "Edit");
			ilsAddEditDelete.Images.SetKeyName(2, "Remove");
			ilsAddEditDelete.Images.SetKeyName(3, "AutoMap");
			ilsAddEditDelete.Images.SetKeyName(4, "Print");
			//
			// fraMappings
			//
			fraMappings.Controls.Add(tableLayoutPanel1);
			fraMappings.Dock = DockStyle.Fill;
			fraMappings.Location = new Point(3, 3);
			fraMappings.Name = "fraMappings";
			fraMappings.Size = new Size(521, 272);
			fraMappings.TabIndex = 5;
			fraMappings.TabStop = false;
			fraMappings.Text = "_Virtual Input Mappings";
			//
			// tableLayoutPanel1
			//
			tableLayoutPanel1.ColumnCount = 1;
			tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			tableLayoutPanel1.Controls.Add(fraToolbar, 0, 0);
			tableLayoutPanel1.Controls.Add(lvwMappings, 0, 1);
			tableLayoutPanel1.Dock = DockStyle.Fill;
			tableLayoutPanel1.Location = new Point(3, 20);
			tableLayoutPanel1.Name = "tableLayoutPanel1";
			tableLayoutPanel1.RowCount = 2;
			tableLayoutPanel1.RowStyles.Add(new RowStyle());
			tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			tableLayoutPanel1.Size = new Size(515, 249);
			tableLayoutPanel1.TabIndex = 6;
			//
			// fraToolbar
			//
			fraToolbar.AutoSize = true;
			fraToolbar.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			fraToolbar.Controls.Add(tbrMapEdit);
			fraToolbar.Dock = DockStyle.Top;
			fraToolbar.Location = new Point(3, 3);
			fraToolbar.Name = "fraToolbar";
			fraToolbar.Padding = new Padding(3, 0, 3, 3);
			fraToolbar.Size = new Size(509, 48);
			fraToolbar.TabIndex = 0;
			fraToolbar.TabStop = false;
			//
			// tbrMapEdit
			//
			tbrMapEdit.AllowMerge = false;
			tbrMapEdit.CanOverflow = false;
			tbrMapEdit.ClickThrough = false;
			tbrMapEdit.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
			tbrMapEdit.GripStyle = ToolStripGripStyle.Hidden;
			tbrMapEdit.ImageList = ilsAddEditDelete;
			tbrMapEdit.ImageScalingSize = new Size(20, 20);
			tbrMapEdit.Items.AddRange(new ToolStripItem[] { _tbrMapEdit_Add, _tbrMapEdit_Edit, _tbrMapEdit_Remove, _tbrMapEdit_AutoMap, _tbrMapEdit_Print });
			tbrMapEdit.LayoutStyle = ToolStripLayoutStyle.Flow;
			tbrMapEdit.Location = new Point(3, 17);
			tbrMapEdit.Margin = new Padding(3, 0, 3, 0);
			tbrMapEdit.Name = "tbrMapEdit";
			tbrMapEdit.Padding = new Padding(0, 0, 0, 3);
			tbrMapEdit.RenderMode = ToolStripRenderMode.System;
			tbrMapEdit.ShowItemToolTips = false;
			tbrMapEdit.Size = new Size(503, 28);
			tbrMapEdit.TabIndex = 1;
			//
			// _tbrMapEdit_Add
			//
			_tbrMapEdit_Add.Image = App.Resources.Resources.add_16;
			_tbrMapEdit_Add.ImageScaling = ToolStripItemImageScaling.None;
			_tbrMapEdit_Add.Name = "_tbrMapEdit_Add";
			_tbrMapEdit_Add.Size = new Size(61, 22);
			_tbrMapEdit_Add.Text = "_Add";
			_tbrMapEdit_Add.ToolTipText = "Add New Drive";
			_tbrMapEdit_Add.Click += new EventHandler(TbrMapEdit_ButtonClick);
			//
			// _tbrMapEdit_Edit
			//
			_tbrMapEdit_Edit.Enabled = false;
			_tbrMapEdit_Edit.Image = App.Resources.Resources.edit_16;
			_tbrMapEdit_Edit.ImageScaling = ToolStripItemImageScaling.None;
			_tbrMapEdit_Edit.Name = "_tbrMapEdit_Edit";
			_tbrMapEdit_Edit.Size = new Size(59, 22);
			_tbrMapEdit_Edit.Text = "_Edit";
			_tbrMapEdit_Edit.ToolTipText = "Edit Selected Drive";
			_tbrMapEdit_Edit.Click += new EventHandler(TbrMapEdit_ButtonClick);
			//
			// _tbrMapEdit_Remove
			//
			_tbrMapEdit_Remove.Enabled = false;
			_tbrMapEdit_Remove.Image = App.Resources.Resources.delete;
			_tbrMapEdit_Remove.ImageScaling = ToolStripItemImageScaling.None;
			_tbrMapEdit_Remove.Name = "_tbrMapEdit_Remove";
			_tbrMapEdit_Remove.Size = new Size(90, 22);
			_tbrMapEdit_Remove.Text = "_Remove";
			_tbrMapEdit_Remove.ToolTipText = "Delete Selected Drive";
			_tbrMapEdit_Remove.Click += new EventHandler(TbrMapEdit_ButtonClick);
			//
			// _tbrMapEdit_AutoMap
			//
			_tbrMapEdit_AutoMap.Image = App.Resources.Resources.automap2_16;
			_tbrMapEdit_AutoMap.ImageScaling = ToolStripItemImageScaling.None;
			_tbrMapEdit_AutoMap.Name = "_tbrMapEdit_AutoMap";
			_tbrMapEdit_AutoMap.Size = new Size(99, 22);
			_tbrMapEdit_AutoMap.Text = "_Auto Map";
			_tbrMapEdit_AutoMap.Click += new EventHandler(TbrMapEdit_ButtonClick);
			//
			// _tbrMapEdit_Print
			//
			_tbrMapEdit_Print.Enabled = false;
			_tbrMapEdit_Print.Image = App.Resources.Resources.print_16;
			_tbrMapEdit_Print.ImageScaling = ToolStripItemImageScaling.None;
			_tbrMapEdit_Print.Name = "_tbrMapEdit_Print";
			_tbrMapEdit_Print.Size = new Size(64, 22);
			_tbrMapEdit_Print.Text = "_Print";
			_tbrMapEdit_Print.Click += new EventHandler(TbrMapEdit_ButtonClick);
			//
			// lvwMappings
			//
			lvwMappings.BackColor = SystemColors.Window;
			lvwMappings.BorderStyle = BorderStyle.FixedSingle;
			lvwMappings.Columns.AddRange(new ColumnHeader[] { _lvwMappings_ColumnHeader_VirtualInput, _lvwMappings_ColumnHeader_Server, _lvwMappings_ColumnHeader_DVRInput, _lvwMappings_ColumnHeader_CameraName });
			lvwMappings.Dock = DockStyle.Fill;
			lvwMappings.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			lvwMappings.ForeColor = SystemColors.WindowText;
			lvwMappings.FullRowSelect = true;
			lvwMappings.GridLines = true;
			lvwMappings.HideSelection = false;
			lvwMappings.LabelEdit = true;
			lvwMappings.Location = new Point(3, 57);
			lvwMappings.MultiSelect = false;
			lvwMappings.Name = "lvwMappings";
			lvwMappings.Size = new Size(509, 189);
			lvwMappings.TabIndex = 0;
			lvwMappings.TabStop = false;
			lvwMappings.UseCompatibleStateImageBehavior = false;
			lvwMappings.View = View.Details;
			lvwMappings.AfterLabelEdit += new LabelEditEventHandler(LvwMappings_AfterLabelEdit);
			lvwMappings.DoubleClick += new EventHandler(LvwMappings_DoubleClick);
			lvwMappings.Enter += new EventHandler(LvwMappings_Enter);
			lvwMappings.KeyDown += new KeyEventHandler(LvwMappings_KeyDown);
			lvwMappings.Leave += new EventHandler(LvwMappings_Leave);
			lvwMappings.MouseClick += new MouseEventHandler(LvwMappings_MouseClick);
			lvwMappings.MouseDown += new MouseEventHandler(LvwMappings_MouseDown);
			//
			// _lvwMappings_ColumnHeader_VirtualInput
			//
			_lvwMappings_ColumnHeader_VirtualInput.Text = "_Virtual Input";
			_lvwMappings_ColumnHeader_VirtualInput.Width = 136;
			//
			// _lvwMappings_ColumnHeader_Server
			//
			_lvwMappings_ColumnHeader_Server.Text = "_Server";
			_lvwMappings_ColumnHeader_Server.Width = 100;
			//
			// _lvwMappings_ColumnHeader_DVRInput
			//
			_lvwMappings_ColumnHeader_DVRInput.Text = "_DVR Input";
			_lvwMappings_ColumnHeader_DVRInput.Width = 50;
			//
			// _lvwMappings_ColumnHeader_CameraName
			//
			_lvwMappings_ColumnHeader_CameraName.Text = "_Camera Name";
			_lvwMappings_ColumnHeader_CameraName.Width = 221;
			//
			// lblStatus
			//
			lblStatus.Anchor = AnchorStyles.Left;
			lblStatus.AutoSize = true;
			lblStatus.BackColor = SystemColors.Control;
			lblStatus.Cursor = Cursors.Default;
			lblStatus.FlatStyle = FlatStyle.System;
			lblStatus.ForeColor = SystemColors.ControlText;
			lblStatus.Location = new Point(0, 4);
			lblStatus.Name = "lblStatus";
			lblStatus.RightToLeft = RightToLeft.No;
			lblStatus.Size = new Size(0, 17);
			lblStatus.TabIndex = 5;
			lblStatus.Visible = false;
			//
			// tableLayoutPanelForm
			//
			tableLayoutPanelForm.AutoSize = true;
			tableLayoutPanelForm.ColumnCount = 1;
			tableLayoutPanelForm.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			tableLayoutPanelForm.Controls.Add(tableLayoutPanel2, 0, 1);
			tableLayoutPanelForm.Controls.Add(fraMappings, 0, 0);
			tableLayoutPanelForm.Dock = DockStyle.Fill;
			tableLayoutPanelForm.Location = new Point(8, 8);
			tableLayoutPanelForm.Name = "tableLayoutPanelForm";
			tableLayoutPanelForm.RowCount = 2;
			tableLayoutPanelForm.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			tableLayoutPanelForm.RowStyles.Add(new RowStyle());
			tableLayoutPanelForm.Size = new Size(527, 316);
			tableLayoutPanelForm.TabIndex = 7;
			//
			// tableLayoutPanel2
			//
			tableLayoutPanel2.AutoSize = true;
			tableLayoutPanel2.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			tableLayoutPanel2.ColumnCount = 3;
			tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
			tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
			tableLayoutPanel2.Controls.Add(panel1, 0, 0);
			tableLayoutPanel2.Controls.Add(cmdOK, 1, 0);
			tableLayoutPanel2.Controls.Add(cmdCancel, 2, 0);
			tableLayoutPanel2.Dock = DockStyle.Fill;
			tableLayoutPanel2.Location = new Point(3, 281);
			tableLayoutPanel2.Name = "tableLayoutPanel2";
			tableLayoutPanel2.RowCount = 1;
			tableLayoutPanel2.RowStyles.Add(new RowStyle());
			tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 32F));
			tableLayoutPanel2.Size = new Size(521, 32);
			tableLayoutPanel2.TabIndex = 6;
			//
			// panel1
			//
			panel1.AutoSize = true;
			panel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			panel1.Controls.Add(lblStatus);
			panel1.Controls.Add(progressBar);
			panel1.Dock = DockStyle.Fill;
			panel1.Location = new Point(3, 3);
			panel1.Name = "panel1";
			panel1.Size = new Size(335, 26);
			panel1.TabIndex = 8;
			//
			// progressBar
			//
			progressBar.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			progressBar.Location = new Point(0, 4);
			progressBar.Name = "progressBar";
			progressBar.Size = new Size(335, 16);
			progressBar.TabIndex = 4;
			progressBar.Visible = false;
			//
			// cmdOK
			//
			cmdOK.Anchor = AnchorStyles.Left;
			cmdOK.AutoSize = true;
			cmdOK.BackColor = SystemColors.Control;
			cmdOK.Cursor = Cursors.Default;
			cmdOK.FlatStyle = FlatStyle.System;
			cmdOK.ForeColor = SystemColors.ControlText;
			cmdOK.Location = new Point(344, 3);
			cmdOK.Name = "cmdOK";
			cmdOK.RightToLeft = RightToLeft.No;
			cmdOK.Size = new Size(84, 26);
			cmdOK.TabIndex = 3;
			cmdOK.Text = "_OK";
			cmdOK.TextImageRelation = TextImageRelation.ImageAboveText;
			cmdOK.UseVisualStyleBackColor = false;
			cmdOK.Click += new EventHandler(CmdOK_Click);
			//
			// cmdCancel
			//
			cmdCancel.Anchor = AnchorStyles.Left;
			cmdCancel.AutoSize = true;
			cmdCancel.BackColor = SystemColors.Control;
			cmdCancel.Cursor = Cursors.Default;
			cmdCancel.DialogResult = DialogResult.Cancel;
			cmdCancel.FlatStyle = FlatStyle.System;
			cmdCancel.ForeColor = SystemColors.ControlText;
			cmdCancel.Location = new Point(434, 3);
			cmdCancel.Name = "cmdCancel";
			cmdCancel.RightToLeft = RightToLeft.No;
			cmdCancel.Size = new Size(84, 26);
			cmdCancel.TabIndex = 2;
			cmdCancel.Text = "_Cancel";
			cmdCancel.TextImageRelation = TextImageRelation.ImageAboveText;
			cmdCancel.UseVisualStyleBackColor = false;
			cmdCancel.Click += new EventHandler(CmdCancel_Click);
			//
			// frmVirtualSwitchSetup
			//
			AutoScaleDimensions = new SizeF(8F, 17F);
			AutoScaleMode = AutoScaleMode.Font;
			AutoSize = true;
			BackColor = SystemColors.Control;
			CancelButton = cmdCancel;
			ClientSize = new Size(543, 332);
			Controls.Add(tableLayoutPanelForm);
			Cursor = Cursors.Default;
			Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			FormBorderStyle = FormBorderStyle.FixedSingle;
			Icon = (Icon)resources.GetObject("$this.Icon");
			Location = new Point(8, 28);
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "frmVirtualSwitchSetup";
			Padding = new Padding(8);
			RightToLeft = RightToLeft.No;
			ShowIcon = false;
			StartPosition = FormStartPosition.CenterScreen;
			Text = "_Virtual Input Mappings";
			FormClosing += new FormClosingEventHandler(FrmVirtualSwitchSetup_FormClosing);
			fraMappings.ResumeLayout(false);
			tableLayoutPanel1.ResumeLayout(false);
			tableLayoutPanel1.PerformLayout();
			fraToolbar.ResumeLayout(false);
			fraToolbar.PerformLayout();
			tbrMapEdit.ResumeLayout(false);
			tbrMapEdit.PerformLayout();
			tableLayoutPanelForm.ResumeLayout(false);
			tableLayoutPanelForm.PerformLayout();
			tableLayoutPanel2.ResumeLayout(false);
			tableLayoutPanel2.PerformLayout();
			panel1.ResumeLayout(false);
			panel1.PerformLayout();
			ResumeLayout(false);
			PerformLayout();
		}

		#endregion
	}
}
