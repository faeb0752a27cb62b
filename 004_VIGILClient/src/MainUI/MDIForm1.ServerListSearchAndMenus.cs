/*
 * Manages the main window's site search tree, playback sync menu items, window message filtering,
 * the "stop all" toolbar button, the Copy/export menu and the first logon. DoServerListSearch
 * rebuilds tvwSearchResults from the server list, the Garbenia door nodes or ServerInfoCache,
 * depending on which option button is checked. It then restores the previous selection by node
 * Name and, for relay searches, copies relay icons from the side tree. The stop-all button keeps
 * its current mode as a string in Tag: ChangeStopAllButtons writes it, and ShowStopAllButtons and
 * HandleStopAllButtons act on the same strings. Opening the Copy menu stores the active playback
 * index in ExportHelper before ResetExportPermissions reads it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using TelreRex;
using BriraZo.NET;
using System.Data;
using System.Timers;
using VIGILClient.Playback;
using VIGILClient.Snaplayout;
using Vigil.Gui;
using Vigil.Gui.Forms;
using Vigil.Localization;
using Vigil.PInvoke;
using System.Windows.Forms.DataVisualization.Charting;
using VIGILClient.ClientSettings;
using VIGILClient.Garbenia.UI;

namespace VIGILClient.MainUI;

// ############################################################
// #                                                          #
// # This form is basically a place to hold common functions. #
// #                                                          #
// ############################################################
internal partial class MDIForm1 : FormVigilBase, IGarbeniaUI
{
    #region GarbeniaUI Methods

    /// <summary>
    /// The selected node is captured before the tree is cleared, so it can be found again by its
    /// Name (key) after the rebuild. If the server list is null, the method returns with the tree
    /// left empty and the wait cursor untouched.
    /// </summary>
    public void DoServerListSearch()
	{
		string sSearch;
		TreeNode selectedNode = tvwSearchResults.SelectedNode;
		tvwSearchResults.Nodes.Clear();
		if (LocalServices.DvrServers == null)
		{
			return;
		}
		Application.UseWaitCursor = true;
		// The sorter is reinstalled here on each call because the info-cache branch below sets it
		// to null.
		if (tvwSearchResults.TreeViewNodeSorter == null)
		{
			tvwSearchResults.TreeViewNodeSorter = new MDIForm1_TreeViewSearchResultSorter();
		}
		// An empty search text matches everything, because IndexOf("") returns 0 and Contains("")
		// is true. Server matching ignores case; door matching uses Contains, which is
		// case-sensitive ordinal.
		sSearch = txtSiteSearch.Text.Trim();
		// Every match becomes a child of this root node, which has an empty key. Nodes[0] at the
		// end is either this root or the "no results" node.
		TreeNode treeNode = tvwSearchResults.Nodes.Add(string.Empty, Vigil.Localization.Languages.GetLanString("IDS_SEARCH_RESULTS"), "OK", "OK");
		if (optSearchServers.Checked)
		{
			foreach (VIGILClient.VIGILCom.VigilCommon.CServer server in LocalServices.DvrServers.GetAllServers())
			{
				if (server.Description.IndexOf(sSearch, StringComparison.OrdinalIgnoreCase) >= 0)
				{
					treeNode.Nodes.Add(server.GUID, server.Description, "servers", "servers");
				}
			}
		}
		else if (optGarbeniaDoors.Checked)
		{
			foreach (var door in sites.GetNodes<GarbeniaDoorNode>().Where(v => v.Header.Contains(sSearch)))
			{
				treeNode.Nodes.Add(door.Id, door.Header, "GarbeniaDoor", "GarbeniaDoor");
			}
		}
		else
		{
			// If none of the three option buttons below is checked, the camera type is still
			// searched but the nodes get an empty icon key.
			string icon = String.Empty;
			VIGILClient.VIGILCom.VigilCommon.CServerInfoCache.EnumServerInfoType serverInfoCacheType = VIGILClient.VIGILCom.VigilCommon.CServerInfoCache.EnumServerInfoType.eSITCamera;
			if (optSearchCameras.Checked)
			{
				icon = "Camera";
				serverInfoCacheType = VIGILClient.VIGILCom.VigilCommon.CServerInfoCache.EnumServerInfoType.eSITCamera;
			}
			else if (optSearchAudio.Checked)
			{
				serverInfoCacheType = VIGILClient.VIGILCom.VigilCommon.CServerInfoCache.EnumServerInfoType.eSITAudio;
				icon = "AudioStarted";
			}
			else if (optSearchRelays.Checked)
			{
				serverInfoCacheType = VIGILClient.VIGILCom.VigilCommon.CServerInfoCache.EnumServerInfoType.eSITRelay;
				icon = "relayoff";
			}
			List<VIGILClient.VIGILCom.VigilCommon.CServerInfoItem> infoList = ServerInfoCache.FindInfo(serverInfoCacheType, sSearch, true);
			VIGILClient.VIGILCom.VigilCommon.CServer server2 = null;
			// Disable sorting while we modify the contents of the tree
			tvwSearchResults.TreeViewNodeSorter = null;
			tvwSearchResults.Sorted = false;
			foreach (VIGILClient.VIGILCom.VigilCommon.CServerInfoItem item in infoList)
			{
				server2 = null;
				server2 = LocalServices.DvrServers[item.ServerGUID];
				// Items whose server is unknown or not logged on are dropped. The node text is the
				// item name followed by the server description in brackets, passed through the RTL
				// helper.
				if (server2 != null && server2.LoggedOn)
				{
					treeNode.Nodes.Add(item.Key(), item.Name + Vigil.General.LanguagesHelper.RTL("[" + server2.Description + "]"), icon, icon);
				}
			}
		}
		if (treeNode.Nodes.Count > 0)
		{
			// Find searches all levels for the old key and reselects the first hit; if the old
			// node is gone, nothing is selected.
			if (selectedNode != null && !string.IsNullOrEmpty(selectedNode.Name))
			{
				TreeNode[] array = tvwSearchResults.Nodes.Find(selectedNode.Name, searchAllChildren: true);
				if (array.Length != 0)
				{
					tvwSearchResults.SelectedNode = array[0];
				}
			}
			// This call returns at once unless the relay option is checked.
			SyncRelayStatusWithSiteSearchResults();
		}
		else
		{
			// The root is removed as well, so the "no results" node becomes Nodes[0] and the two
			// calls below still have a node to act on.
			tvwSearchResults.Nodes.Clear();
			tvwSearchResults.Nodes.Add(string.Empty, Vigil.Localization.Languages.GetLanString("IDS_NO_RESULTS"), "NoResults", "NoResults");
		}
		tvwSearchResults.Nodes[0].ExpandAll();
		tvwSearchResults.Nodes[0].EnsureVisible();
		Application.UseWaitCursor = false;
	}

	/// <summary>
	/// Runs only while the form is visible; clearing the text makes the search list every entry.
	/// </summary>
	private void ResetServerListSearch()
	{
		if (Visible)
		{
			txtSiteSearch.Text = string.Empty;
			DoServerListSearch();
		}
	}

	/// <summary>
	/// Builds the side-tree key from the server and camera number and updates that camera's icon.
	/// Active cameras get their DefaultIcon and inactive ones "NoCamera". Any DigitalPTZ children
	/// get "PTZPreset" or "NoPreset". Icons are assigned only when non-empty and different from the
	/// current one. A null server or an unknown key does nothing.
	/// </summary>
	public void UpdateCameraStatus(VIGILClient.VIGILCom.VigilCommon.CServer oServer, int nCamera, bool bActive)
	{
		if (oServer == null)
		{
			return;
		}
		string nodeKeyForSideTree = CTreeViewClient.TVCKey(CTreeViewClient.EnumTVCType.eTVCCamera, oServer, nCamera);
		CameraNode cameraNodeByKey = GetCameraByKeyFromSideTree(nodeKeyForSideTree);
		if (cameraNodeByKey == null)
		{
			return;
		}
		string icon = (string)(bActive ? cameraNodeByKey.DefaultIcon : "NoCamera");
		string icon2 = (string)(bActive ? "PTZPreset" : "NoPreset");
		if (!string.IsNullOrEmpty(icon) && icon != cameraNodeByKey.Icon)
		{
			cameraNodeByKey.Icon = icon;
		}
		if (cameraNodeByKey.Children == null)
		{
			return;
		}
		foreach (object child in cameraNodeByKey.Children)
		{
			if (child is DigitalPTZ digitalPTZ && !string.IsNullOrEmpty(icon2) && icon2 != digitalPTZ.Icon)
			{
				digitalPTZ.Icon = icon2;
			}
		}
	}

	private void TmrSiteSearch_Tick(object sender, EventArgs e)
	{
		// The timer is disabled before searching, so each arming runs the search once.
		tmrSiteSearch.Enabled = false;
		DoServerListSearch();
	}

	/// <summary>
	/// With no server argument, every logged-on server is checked. For each relay in the side tree,
	/// the search node whose Name is the server GUID, a pipe and the relay Header gets the relay's
	/// icon as its ImageKey. Relays with no matching search node are skipped.
	/// </summary>
	private void SyncRelayStatusWithSiteSearchResults(VIGILClient.VIGILCom.VigilCommon.CServer oServer = null)
	{
		List<VIGILClient.VIGILCom.VigilCommon.CServer> list = new List<VIGILClient.VIGILCom.VigilCommon.CServer>();
		if (!optSearchRelays.Checked)
		{
			return;
		}
		if (oServer == null)
		{
			foreach (VIGILClient.VIGILCom.VigilCommon.CServer dvrServer in LocalServices.DvrServers)
			{
				list.Add(dvrServer);
			}
		}
		else
		{
			list.Add(oServer);
		}
		foreach (VIGILClient.VIGILCom.VigilCommon.CServer item in list)
		{
			if (!item.LoggedOn)
			{
				continue;
			}
			foreach (Relay relayNode in GetRelaysInDvrFromSideTree(item))
			{
				TreeNode treeNode = null;
				TreeNode[] array = tvwSearchResults.Nodes.Find(item.GUID + "|" + relayNode.Header, searchAllChildren: true);
				if (array.Length != 0)
				{
					treeNode = array[0];
				}
				if (VIGILClient.VIGILCom.VigilCommon.CGlobals.NotNull(treeNode, "oSearchNode"))
				{
					treeNode.ImageKey = (string)relayNode.Icon;
				}
			}
		}
	}

	#endregion GarbeniaUI Methods

	#region Playback Synchronization Menu Handlers

	/// <summary>
	/// Each sync handler below looks up the snap layout box for the current active playback index
	/// and acts only when that box is a frmSnapLayoutPlayback; otherwise the click does nothing.
	/// </summary>
	private void MnuUnsyncPlayback_Click(object sender, EventArgs e)
	{
		if (CSnapLayout.FindSnapLayoutBoxByPlaybackIndex(RunningPlaybacksManager.CurrentActivePlaybackIndex) is frmSnapLayoutPlayback currentSnaplayoutFormPlayback)
		{
			currentSnaplayoutFormPlayback.Unsynchronize();
		}
	}

	private void MnuUnsyncAllPlaybacks_Click(object sender, EventArgs e)
	{
		if (CSnapLayout.FindSnapLayoutBoxByPlaybackIndex(RunningPlaybacksManager.CurrentActivePlaybackIndex) is frmSnapLayoutPlayback currentSnaplayoutFormPlayback)
		{
			currentSnaplayoutFormPlayback.UnsynchronizeAll();
		}
	}

	private void MnuSyncPlayback_Click(object sender, EventArgs e)
	{
		if (CSnapLayout.FindSnapLayoutBoxByPlaybackIndex(RunningPlaybacksManager.CurrentActivePlaybackIndex) is frmSnapLayoutPlayback currentSnaplayoutFormPlayback)
		{
			currentSnaplayoutFormPlayback.Synchronize();
		}
	}

	/// <summary>
	/// Same as Synchronize, but with bUpdateToThisTime set, which is the difference between the
	/// plain and "as master" menu items.
	/// </summary>
	private void MnuSyncPlaybackAsMaster_Click(object sender, EventArgs e)
	{
		if (CSnapLayout.FindSnapLayoutBoxByPlaybackIndex(RunningPlaybacksManager.CurrentActivePlaybackIndex) is frmSnapLayoutPlayback currentSnaplayoutFormPlayback)
		{
			currentSnaplayoutFormPlayback.Synchronize(bUpdateToThisTime: true);
		}
	}

	private void MnuSyncAllPlaybacks_Click(object sender, EventArgs e)
	{
		if (CSnapLayout.FindSnapLayoutBoxByPlaybackIndex(RunningPlaybacksManager.CurrentActivePlaybackIndex) is frmSnapLayoutPlayback currentSnaplayoutFormPlayback)
		{
			currentSnaplayoutFormPlayback.SynchronizeAll();
		}
	}

	private void MnuSyncAllPlaybacksAsMaster_Click(object sender, EventArgs e)
	{
		if (CSnapLayout.FindSnapLayoutBoxByPlaybackIndex(RunningPlaybacksManager.CurrentActivePlaybackIndex) is frmSnapLayoutPlayback currentSnaplayoutFormPlayback)
		{
			currentSnaplayoutFormPlayback.SynchronizeAll(bUpdateToThisTime: true);
		}
	}

	#endregion Playback Synchronization Menu Handlers

	#region Windows Event Support Methods

	/// <summary>
	/// Messages filtered by number: 74 carries an automation request in LParam; 17 is rewritten to
	/// close; 274 can have its move command blocked; 163 is swallowed in kiosk mode. All other
	/// messages go straight to the base handler.
	/// </summary>
	protected override void WndProc(ref Message m)
	{
		switch (m.Msg)
		{
		case 74:
		{
			VIGILClient.ClientInterop.CAutomation.AutomationCopyData automationCopyData = (VIGILClient.ClientInterop.CAutomation.AutomationCopyData)m.GetLParam(typeof(VIGILClient.ClientInterop.CAutomation.AutomationCopyData));
			// A minimized window is restored to maximized, not to normal, before it is brought to
			// the front.
			if (base.WindowState == FormWindowState.Minimized)
			{
				base.WindowState = FormWindowState.Maximized;
			}
			BringToFront();
			VIGILClient.ClientInterop.CAutomation.HandleAutomationRequest(automationCopyData.lpData);
			// After the request is handled, the sender is answered with 1; the message then still
			// reaches base.WndProc through the break.
			Win32.ReplyMessage(1);
			break;
		}
		case 17:
			// User is logging off
			m_systemShuttingDown = true;
			// The flag is set before the rewritten message reaches base.WndProc, so close handling
			// that runs from it sees the shutdown state.
			m.Msg = 0x10; // Windows is shutting down, and we need to turn this into a WM_CLOSE
			break;
		case 274:
			// Either kiosk setting is enough. The low four bits of WParam are masked off before
			// the comparison: for example, 0xF012 & 0xFFF0 = 0xF010 = 61456, so that command is
			// also dropped by returning before the base call.
			if ((bool)SettingsManager.GetSettingInstance<StartupSettings>().DisableControlBoxInKioskMode ||
			    (bool)SettingsManager.GetSettingInstance<StartupSettings>().DisableMinMaxButtonInKioskMode)
			{
				int num = m.WParam.ToInt32() & 0xFFF0;
				if (num == 61456) // SC_MOVE
					return;
			}
			break;
		case 163:
			if ((bool)SettingsManager.GetSettingInstance<StartupSettings>().DisableControlBoxInKioskMode ||
			    (bool)SettingsManager.GetSettingInstance<StartupSettings>().DisableMinMaxButtonInKioskMode)
			{
				// Returning with a zero result without calling the base handler discards the
				// message entirely.
				m.Result = IntPtr.Zero;
				return;
			}
			break;
		}
		base.WndProc(ref m);
	}

	#endregion Windows Event Support Methods

	#region Close All Buttons

	/// <summary>
	/// Dispatches on the Tag strings that ChangeStopAllButtons writes; an unknown name does
	/// nothing. Every case except StopAllLive is wrapped in CanvasOn/CanvasOff here, because
	/// CloseAllLive does its own wrapping.
	/// </summary>
	private void HandleStopAllButtons(string buttonName)
	{
		switch (buttonName)
		{
			// close all feeds
			case "StopAll":
				CanvasOn();
				CloseAllWindows(true);
				CanvasOff();
				break;

			case "StopAllPlayback":
				CanvasOn();
				CloseAllPlaybacks();
				CanvasOff();
				break;

			case "StopAllLive":
				CloseAllLive();
				break;

			case "StopUnsynced":
				CanvasOn();
				RunningPlaybacksManager.UnloadUnsyncedPlaybacks();
				CanvasOff();
				break;

			case "StopSynced":
				CanvasOn();
				RunningPlaybacksManager.UnloadSyncedPlaybacks();
				CanvasOff();
				break;
		}
	}

	/// <summary>
	/// The busy animation stays up while the camera control is closed and every feed is killed.
	/// </summary>
	private void CloseAllLive()
	{
		CanvasOn();

		LocalServices.BusyAnimation.Show(this, false);

		LocalServices.LiveProvider.CloseCameraControl();
		LocalServices.LiveProvider.KillAllFeeds(String.Empty, false);

		LocalServices.BusyAnimation.Hide();

		CanvasOff();
	}

	/// <summary>
	/// Layout is suspended and a wait cursor is shown for the whole unload. Snap layout updates are
	/// locked before the playback objects are unloaded and unlocked only after.
	/// </summary>
	private void CloseAllPlaybacks()
	{
		SuspendLayout();
		Cursor = Cursors.WaitCursor;

		LocalServices.BusyAnimation.Show(this, false);

		//Dispose All CPLayback Objects
		CSnapLayout.LockSnapLayoutUpdates();
		RunningPlaybacksManager.UnloadPlaybackObjects(-1, true, false);
		CSnapLayout.UnlockSnapLayoutUpdates(true);

		LocalServices.BusyAnimation.Hide();
		Cursor = Cursors.Default;

		ResumeLayout();
	}

	/// <summary>
	/// Sets the button's mode Tag, text and tooltip, then refreshes the dropdown. Outside full
	/// screen, most modes only raise the width to a 92-pixel floor: text measuring 70 gives 92,
	/// while text measuring 120 leaves the current width as it was. The playback mode instead sizes
	/// the button to its text padded with two spaces on each side. A null button does nothing.
	/// </summary>
	public void ChangeStopAllButtons(string buttonName)
	{
		if (StopAllButtons == null)
			return;

		switch (buttonName)
		{
			case "StopAll":
				StopAllButtons.Tag = "StopAll";
				StopAllButtons.Text = Vigil.Localization.Languages.GetLanString("IDS_CLOSE_ALL");
				StopAllButtons.ToolTipText = Vigil.Localization.Languages.GetLanString("IDS_CLOSE_ALL");
				if (!FullScreen)
				{
					if (TextRenderer.MeasureText(StopAllButtons.Text, StopAllButtons.Font).Width < 92)
						StopAllButtons.Width = 92;
				}
				ShowStopAllButtons(StopAll);
				break;

			case "StopAllPlayback":
				StopAllButtons.Tag = "StopAllPlayback";
				StopAllButtons.Text = Vigil.Localization.Languages.GetLanString("IDS_CLOSE_ALL_PLAYBACK");
				StopAllButtons.ToolTipText = Vigil.Localization.Languages.GetLanString("IDS_CLOSE_ALL_PLAYBACK");
				if (!FullScreen)
				{
					StopAllButtons.Width =
						TextRenderer.MeasureText("  " + Vigil.Localization.Languages.GetLanString("IDS_CLOSE_ALL_PLAYBACK") + "  ", tbrMain.Items["StopAllButtons"].Font).Width;
				}
				ShowStopAllButtons(StopAllPlayback);
				break;

			case "StopAllLive":
				StopAllButtons.Tag = "StopAllLive";
				StopAllButtons.Text = Vigil.Localization.Languages.GetLanString("IDS_CLOSE_ALL_LIVE");
				StopAllButtons.ToolTipText = Vigil.Localization.Languages.GetLanString("IDS_CLOSE_ALL_LIVE_FEEDS");
				if (!FullScreen)
				{
					if (TextRenderer.MeasureText(StopAllButtons.Text, StopAllButtons.Font).Width < 92)
						StopAllButtons.Width = 92;
				}
				ShowStopAllButtons(StopAllLive);
				break;

			case "StopUnsynced":
				StopAllButtons.Tag = "StopUnsynced";
				StopAllButtons.Text = Vigil.Localization.Languages.GetLanString("IDS_CLOSE_UNSYNCED_PLAYBACK");
				StopAllButtons.ToolTipText = Vigil.Localization.Languages.GetLanString("IDS_CLOSE_UNSYNCED_PLAYBACK");
				if (!FullScreen)
				{
					if (TextRenderer.MeasureText(StopAllButtons.Text, StopAllButtons.Font).Width < 92)
						StopAllButtons.Width = 92;
				}
				ShowStopAllButtons(StopUnsynced);
				break;

			case "StopSynced":
				StopAllButtons.Tag = "StopSynced";
				StopAllButtons.Text = Vigil.Localization.Languages.GetLanString("IDS_CLOSE_SYNCHRONIZED_PLAYBACK");
				StopAllButtons.ToolTipText = Vigil.Localization.Languages.GetLanString("IDS_CLOSE_SYNCHRONIZED_PLAYBACK");
				if (!FullScreen)
				{
					if (TextRenderer.MeasureText(StopAllButtons.Text, StopAllButtons.Font).Width < 92)
						StopAllButtons.Width = 92;
				}
				ShowStopAllButtons(StopSynced);
				break;
		}
	}

	/// <summary>
	/// Shows every dropdown item except the one whose Name equals the current Tag, so item Names
	/// must match the Tag strings. The foreach casts each entry, so every dropdown entry has to be
	/// a ToolStripMenuItem.
	/// </summary>
	private void ShowStopAllButtons(ToolStripMenuItem button)
	{
		foreach (ToolStripMenuItem item in StopAllButtons.DropDownItems)
		{
			item.Visible = StopAllButtons.Tag.ToString() != item.Name;
		}
	}

	#endregion Close All Buttons

	#region Copy Menu

	/// <summary>
	/// The export counts as finished here only if no menu item was clicked; ItemClicked sets
	/// ExportSelected, and Opened resets the status for the next opening.
	/// </summary>
	private void MnuCopy_Closed(object sender, ToolStripDropDownClosedEventArgs e)
	{
		mnuRemoveFeed.Available = false;

		if (!ExportHelper.ExportSelected)
		{
			ExportHelper.ExportFinished = true;
		}
	}

	private void MnuCopy_Opened(object sender, EventArgs e)
	{
		// The index must be stored before ResetExportPermissions, which uses it to index
		// AllPlaybacks.
		ExportHelper.PlaybackIndex = RunningPlaybacksManager.CurrentActivePlaybackIndex;
		ExportHelper.ResetStatus();

		ResetExportPermissions();
	}

	private void MnuCopy_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
	{
		ExportHelper.ExportSelected = true;
	}

	#endregion Copy Menu

	#region Copy Menu Permission

	/// <summary>
	/// Shows or hides each export item for the current playback. A null playback server leaves
	/// bAnyExportPermission false, which hides the whole Export menu, so oPlaybackServer is only
	/// used when it is non-null. Plain items need exactly one playback and "Ex" items more than
	/// one, so with a count of zero neither appears.
	/// </summary>
	private void ResetExportPermissions()
	{
		bool bAnyExportPermission = false;
		int iPlaybackCount = RunningPlaybacksManager.GetPlaybackCount(false, null, true);
		CPlayback currentPlayback = RunningPlaybacksManager.AllPlaybacks[ExportHelper.PlaybackIndex];

		if (VIGILClient.VIGILCom.VigilCommon.CGlobals.NotNull(currentPlayback.Server, "PlaybackObject.Server"))
		{
			if (currentPlayback.Server.HasFootageExportPermission(true) || (currentPlayback.AudioBased && currentPlayback.Server.HasAudioExportPermission()) ||
			    (currentPlayback.HasPOSData() && currentPlayback.Server.HasDataExportPermission()))
				bAnyExportPermission = true;
			else
				bAnyExportPermission = false;
		}

		VIGILClient.VIGILCom.VigilCommon.CServer oPlaybackServer = currentPlayback.Server;

		if (bAnyExportPermission)
		{
			sepExport2.Available = true;

			// Audio-based playback with audio permission offers only the audio export. The BMP/JPG
			// items keep whatever availability they had before.
			if (currentPlayback.AudioBased && oPlaybackServer.HasAudioExportPermission())
			{
				mnuExportStillImage.Available = false;
				mnuExportMP4.Available = false;
				mnuExportMP4Ex.Available = false;
				mnuExportMJP.Available = false;
				mnuExportMJPEx.Available = false;
				mnuExportAudio.Available = true;
				mnuExportData.Available = false;
				mnuExportMP4_R.Available = false;
				mnuExportMP4_REx.Available = false;
				mnuExportMJP_R.Available = false;
				mnuExportMJP_REx.Available = false;
			}
			else
			{
				// Download still image overrides stale settings
				mnuExportStillImage.Available = (oPlaybackServer.HasStillImageExportPermission() && !currentPlayback.IsStale());

				// Screens with any PTZ get the full and current-view image variants instead of the
				// plain BMP and JPG items.
				if (currentPlayback.IsScreenWithAnyPtz)
				{
					mnuExportBMP.Available = false;
					mnuExportJPG.Available = false;
					mnuExportFullBMP.Available = true;
					mnuExportCurrentBMP.Available = true;
					mnuExportFullJPG.Available = true;
					mnuExportCurrentJPG.Available = true;
				}
				else
				{
					mnuExportBMP.Available = true;
					mnuExportJPG.Available = true;
					mnuExportFullBMP.Available = false;
					mnuExportCurrentBMP.Available = false;
					mnuExportFullJPG.Available = false;
					mnuExportCurrentJPG.Available = false;
				}

				mnuExportMP4.Available = oPlaybackServer.HasMP4ExportPermission() && iPlaybackCount == 1;
				mnuExportMP4Ex.Available = oPlaybackServer.HasMP4ExportPermission() && iPlaybackCount > 1;
				mnuExportMJP.Available = oPlaybackServer.HasAuthenticVideoExportPermission() && iPlaybackCount == 1;
				mnuExportMJPEx.Available = oPlaybackServer.HasAuthenticVideoExportPermission() && iPlaybackCount > 1;
				mnuExportAudio.Available = (oPlaybackServer.AudioChannelCount > 0 && oPlaybackServer.HasAudioExportPermission());
				mnuExportData.Available = oPlaybackServer.HasDataExportPermission() && currentPlayback.HasPOSData();
				mnuExportMP4_R.Available = oPlaybackServer.HasMP4RapidExportPermission() && oPlaybackServer.AllowReducedResolution && iPlaybackCount == 1;
				mnuExportMJP_R.Available = oPlaybackServer.HasAuthenticVideoRapidExportPermission() && oPlaybackServer.AllowReducedResolution && iPlaybackCount == 1;
				mnuExportMP4_REx.Available = oPlaybackServer.HasMP4RapidExportPermission() && oPlaybackServer.AllowReducedResolution && iPlaybackCount > 1;
				mnuExportMJP_REx.Available = oPlaybackServer.HasAuthenticVideoRapidExportPermission() && oPlaybackServer.AllowReducedResolution && iPlaybackCount > 1;
			}

			// Separator logic: sepExport1 sits between the still-image and video groups, so it
			// shows only when both have items. sepExport2 shows only when the data item is visible
			// and something appears above it. For example, still image plus data gives sepExport1
			// hidden and sepExport2 shown. If nothing is available, sepExport2 keeps the true set
			// above, but the whole Export menu is hidden.
			bool bHeader1 = mnuExportStillImage.Available;
			bool bHeader2 = mnuExportMP4.Available || mnuExportMP4Ex.Available || mnuExportMJP.Available || mnuExportMJPEx.Available;
			bool bHeader3 = mnuExportMP4.Available || mnuExportMP4Ex.Available || mnuExportMP4_R.Available || mnuExportMP4_REx.Available || mnuExportMJP.Available || mnuExportMJPEx.Available ||
			                mnuExportMJP_R.Available || mnuExportMJP_REx.Available || mnuExportStillImage.Available || mnuExportAudio.Available || mnuExportData.Available;

			sepExport1.Available = bHeader1 && bHeader2;

			if (bHeader3)
			{
				sepExport2.Available = mnuExportData.Available && (bHeader1 || bHeader2);
			}

			mnuExport.Available = bHeader3;
		}
		else
		{
			mnuExport.Available = false;
		}
	}

	#endregion Copy Menu Permission

	#region SystemEvents

	private void SystemEvents_DisplaySettingsChanged(object sender, EventArgs e)
	{
		// Every display settings change resets the renderers on all screens.
		ResetAllScreensRenderers();
	}

	#endregion SystemEvents

	#region Logon Functions & Events

	/// <summary>
	/// Returns whether a user ends up logged on. With LoginAppFirst set and auto logon enabled, the
	/// first history entry marked as auto-logon user becomes the user and its server list settings
	/// are loaded. If no user results, the Logon dialog is shown. With auto logon off, an existing
	/// LoggedOnUser is kept and skips the dialog. Without LoginAppFirst, a placeholder
	/// administrator login is created, the settings are loaded and the result is always true.
	/// </summary>
	private bool FirstLogonClient()
	{
		StartupSettings startupSettings = SettingsManager.GetSettingInstance<StartupSettings>();

		// If we're forcing login on the app, just show the login form
		if ((bool)SettingsManager.GetSettingInstance<StartupSettings>().LoginAppFirst)
		{
			// Auto login is enabled, so try to find the logon user
			if ((bool)startupSettings.AutoLogonEnabled)
			{
				Program.LoggedOnUser = null;
				foreach (var keyValuePair in SettingsManager.GetSettingInstance<LoginAccountsHistory>().LoginAccounts.VolatileValue)
				{
					if (keyValuePair.Value.IsAutoLogonUser)
					{
						// This is the AutoLogon User!
						Program.LoggedOnUser = keyValuePair.Value;
						LoadServerListSettings(false);
						break;
					}
				}
			}
			if (Program.LoggedOnUser is null)
			{
				Program.MainForm.Logon();
			}
			return (VIGILClient.VIGILCom.VigilCommon.CGlobals.NotNull(Program.LoggedOnUser, "Program.LoggedOnUser"));
		}
		else
		{
			Program.LoggedOnUser = new VIGILClient.VIGILCom.VigilCommon.CLogin()
			{
				UserName = Vigil.Localization.Languages.GetLanString("IDS_CLIENT_LOG_ON_NOT_ENABLED"),
				Group = VIGILClient.VIGILCom.VigilCommon.CLogin.UserGroupType.eAdministrators
			};
			LoadServerListSettings(false);
			return true;
		}
	}

	#endregion Logon Functions & Events

	#region Layout Changing & Destroying

	private void SstMain_SizeChanged(object sender, EventArgs e)
	{
		DockController.UpdateDockBounds();
	}

	private void TogglePage_VisibleChanged(object sender, EventArgs e)
	{
		// The TogglePage toolbar item is kept at the same height as the Exit button whenever its
		// visibility changes.
		var TogglePageBtnWidth = tbrMain.Items["TogglePage"];
		TogglePageBtnWidth.Height = Exit.Height;
	}

	private void MnuExitFullscreenPlayback_Click(object sender, EventArgs e)
	{
		// The property pattern also covers having no active playback, in which case nothing
		// happens.
		if (RunningPlaybacksManager.CurrentActivePlayback is { FullScreen: true })
		{
			RunningPlaybacksManager.CurrentActivePlayback.FullScreen = false;
		}
	}

	private void MnuHelpCustom_Click(object sender, EventArgs e)
	{
		// Only the first custom help entry is launched, and only when custom help is enabled.
		if ((bool)SettingsManager.GetSettingInstance<HelpMenuSettings>().EnableCustomHelp)
		{
			HelpMenuSettings helpMenuSettings = SettingsManager.GetSettingInstance<HelpMenuSettings>();
			string action = (string)helpMenuSettings.CustomHelpMenu1.Action;
			string parameters = (string)helpMenuSettings.CustomHelpMenu1.Parameters;
			// The launch is treated as name-only when the action contains ".\" or has no backslash
			// at all (IndexOf returns -1, plus 1 is 0). For example, "help.exe" and ".\help.exe"
			// give true, while "C:\Tools\help.exe" gives false.
			bool bAppNameOnly = action.IndexOf(".\\") >= 0 || action.IndexOf('\\') + 1 == 0;
			VIGILClient.VIGILCom.VigilCommon.CGlobals.LaunchApplication(action, parameters, bAppNameOnly);
		}
	}

	#endregion Layout Changing & Destroying
}
