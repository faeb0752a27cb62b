/*
 * Lets the user pick servers and, per server, cameras, and keeps the camera picks in two public
 * dictionaries rather than in the check boxes. The server list drives the camera list: changing
 * the selected server rebuilds the camera rows, one group per shown server. Each camera click goes
 * through LstCameras_ItemCheck, which edits the dictionaries through SetSearchCamera or
 * SetSearchAllCameras and then redraws every check from them with UpdateCameraListCheckedState.
 * The bool flags stop the ItemCheck handlers from re-entering, since their own SetItemChecked
 * calls raise ItemCheck again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Vigil.Gui.Controls;
using Vigil.Gui.Forms;
using VIGILClient.ClientSettings;
using Languages = Vigil.Localization.Languages;

namespace VIGILClient.Playback
{
	public partial class frmSyncCameraList : FormVigilBase
	{
		/// <summary>
		/// Re-entry guards for the two ItemCheck handlers; each handler returns at once while its
		/// flag is set.
		/// </summary>
		private readonly bool serversRefreshing = false;
		private bool serversChecking = false;
		private bool camerasRefreshing = false;
		private bool camerasChecking = false;

		/// <summary>
		/// Gets whether multi-search is supported.  Multi-search is supported when the
		/// MultiServerSearchEnabled setting is on and the UseClientAsMainInterface setting
		/// is off.
		/// </summary>
		private bool MultiSearchSupported
		{
			get
			{
				return (bool)SettingsManager.GetSettingInstance<SearchSettings>().MultiServerSearchEnabled &&
					   !(bool)SettingsManager.GetSettingInstance<StartupSettings>().UseClientAsMainInterface;
			}
		}

		/// <summary>
		/// List entry for the server box; a null Server marks the "All servers" row, whose ToString
		/// gives the localized caption instead of a server description.
		/// </summary>
		private class ServerListItem
		{
			public VIGILClient.VIGILCom.VigilCommon.CServer Server { get; private set; }

			public bool IsAllServers
			{
				get { return Server == null; }
			}

			public ServerListItem(VIGILClient.VIGILCom.VigilCommon.CServer server)
			{
				this.Server = server;
			}

			public override string ToString()
			{
				return IsAllServers ? Languages.GetLanString("IDS_ALL_SERVERS") : Server.SearchFormDescription;
			}
		}

		/// <summary>
		/// List entry for the camera box; a camera number below zero (LoadCameraList uses -1) or a
		/// null Server marks an "all cameras" row.
		/// </summary>
		private class CameraListItem
		{
			public VIGILClient.VIGILCom.VigilCommon.CServer Server { get; private set; }
			public int CameraNumber { get; private set; }
			public string CameraName { get; private set; }
			private readonly bool showServerName;

			public bool IsAllCameras
			{
				get { return Server == null || CameraNumber < 0; }
			}

			public CameraListItem(VIGILClient.VIGILCom.VigilCommon.CServer server, int cameraNumber,
								  string cameraName, bool showServerName)
			{
				this.Server = server;
				CameraNumber = cameraNumber;
				CameraName = cameraName;
				this.showServerName = showServerName;
			}

			/// <summary>
			/// With server names on, rows read "server: camera", so groups from several servers can
			/// be told apart in one list.
			/// </summary>
			public override string ToString()
			{
				if (showServerName)
				{
					return Server == null
							   ? Languages.GetLanString("IDS_ALL_SERVERS") + ": " + CameraName
							   : Server.SearchFormDescription + ": " + CameraName;
				}
				else
				{
					return CameraName;
				}
			}
		}

		/// <summary>
		/// Setting SelectedIndex inside RefreshServerList raises SelectedIndexChanged, which
		/// already refreshes the cameras before the explicit call below.
		/// </summary>
		public frmSyncCameraList()
		{
			InitializeComponent();
			InitializeVigilForm();

			RefreshServerList();
			RefreshCameraList();
		}

		/// <summary>
		/// Replaces the designer's placeholder captions with localized strings.
		/// </summary>
		protected override void LoadResourceStrings()
		{
			this.Text = Languages.GetLanString("IDS_ADD_SYNC_CAMERAS");
			fraServers.Text = Languages.GetLanString("IDS_SERVERS");
			fraCameras.Text = Languages.GetLanString("IDS_CAMERAS");
			btnSyncCamera.Text = Languages.GetLanString("IDS_OK");
			btnCancel.Text = Languages.GetLanString("IDS_CANCEL");
		}

		public void RefreshServerList()
		{
			lstServers.Items.Clear();
			// Only VIGILServer entries are listed, sorted by description.
			var servers = LocalServices.DvrServers.GetSearchableServers(true, "").Where(s => s.Type == VIGILClient.VIGILCom.VigilCommon.ServerType.VIGILServer).OrderBy(s => s.Description);
			// The "All servers" row exists only with two or more servers, so index 0 is that row
			// only in that case.
			if (servers.Count() > 1) lstServers.Items.Add(new ServerListItem(null));
			foreach (VIGILCom.VigilCommon.CServer server in servers)
			{
				lstServers.Items.Add(new ServerListItem(server));
			}
			// The first row starts checked and selected so the camera list always has a server to
			// show; with no servers the camera list is emptied.
			if (lstServers.Items.Count > 0)
			{
				if (lstServers.CheckedItems.Count == 0)
				{
					lstServers.SetItemChecked(0, true);
				}
				if (lstServers.SelectedIndex < 0)
				{
					lstServers.SelectedIndex = 0;
				}
			}
			else
			{
				lstCameras.Items.Clear();
			}
		}

		public void RefreshCameraList()
		{
			// GetAllServers skips the "All servers" row, so a count of zero means no real server
			// is listed.
			if (GetAllServers().Count == 0)
				return; // can occur when refreshing is triggered outside of user input on the other controls

			// Blocks LstCameras_ItemCheck while UpdateCameraListCheckedState sets checks, so the
			// model is not edited by the redraw.
			camerasRefreshing = true;

			VIGILCom.VigilCommon.CServer server = GetSelectedServer();
			// GetSelectedServer also returns null when nothing is selected, which is treated like
			// "All servers".
			bool showServerNames = server == null; // show server names in the camera list when "All servers" is selected
			List<VIGILCom.VigilCommon.CServer> serversToLoad;
			if (showServerNames)
			{
				serversToLoad = GetAllServers();
			}
			else
			{
				serversToLoad = new List<VIGILCom.VigilCommon.CServer>();
				serversToLoad.Add(server);
			}

			// Only the first LoadCameraList call clears the list. With "All servers" and servers A
			// and B, rows come out as: global all-cameras row, A's all-cameras row, A's cameras,
			// B's all-cameras row, B's cameras.
			bool isFirstLoaded = false;
			if (showServerNames)
			{
				LoadCameraList(null, true, true);
				isFirstLoaded = true;
			}
			foreach (VIGILCom.VigilCommon.CServer svr in serversToLoad)
			{
				LoadCameraList(svr, showServerNames, !isFirstLoaded);
				isFirstLoaded = true;
			}

			UpdateCameraListCheckedState();

			camerasRefreshing = false;
		}

		private List<VIGILCom.VigilCommon.CServer> GetAllServers()
		{
			List<VIGILCom.VigilCommon.CServer> servers = new List<VIGILCom.VigilCommon.CServer>();
			foreach (var item in lstServers.Items)
			{
				var typedItem = item as ServerListItem;
				if (typedItem.Server != null)
				{
					servers.Add(typedItem.Server);
				}
			}
			return servers;
		}

		private List<VIGILCom.VigilCommon.CServer> GetCheckedServers()
		{
			List<VIGILCom.VigilCommon.CServer> servers = new List<VIGILCom.VigilCommon.CServer>();
			foreach (var item in lstServers.CheckedItems)
			{
				var typedItem = (ServerListItem)item;
				if (typedItem.Server != null)
				{
					servers.Add(typedItem.Server);
				}
			}
			return servers;
		}

		private VIGILCom.VigilCommon.CServer GetSelectedServer()
		{
			return lstServers.SelectedIndex < 0 ? null : ((ServerListItem)lstServers.SelectedItem).Server;
		}

		private void LoadCameraList(VIGILCom.VigilCommon.CServer srv, bool showServerNames, bool clearList)
		{
			// The list is disabled while rows are added and enabled again afterwards.
			lstCameras.Enabled = false;
			if (clearList)
			{
				lstCameras.Items.Clear();
			}
			lstCameras.Items.Add(new CameraListItem(srv, -1, Languages.GetLanString("IDS_SEARCHALLCAMERAS"), showServerNames));
			if (srv != null)
			{
				foreach (int cam in srv.GetAvailableCameraNumbers())
				{
					// Each camera number also indexes CameraNames to get the row text.
					lstCameras.Items.Add(new CameraListItem(srv, cam, srv.CameraNames[cam], showServerNames));
				}
			}
			lstCameras.Enabled = true;
		}


		private void BtnSyncCamera_Click(object sender, EventArgs e)
		{
			// Overrides the Cancel result the designer gives this button, so the dialog closes
			// with OK.
			DialogResult = DialogResult.OK;
		}

		private void BtnCancel_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void LstServers_SelectedIndexChanged(object sender, EventArgs e)
		{
			RefreshCameraList();
		}

		/// <summary>
		/// Returns every listed server when the "All servers" row is checked, else just the checked
		/// real servers.
		/// </summary>
		public List<VIGILCom.VigilCommon.CServer> GetSearchServers()
		{
			if (lstServers.Items.Count > 0 &&
				lstServers.GetItemChecked(0) && ((ServerListItem)lstServers.Items[0]).IsAllServers)
			{
				return GetAllServers();
			}
			else
			{
				return GetCheckedServers();
			}
		}

		/// <summary>
		/// ItemCheck fires before the box changes state, so CheckedItems still shows the old checks
		/// here and e.NewValue is the pending one.
		/// </summary>
		private void LstServers_ItemCheck(object sender, ItemCheckEventArgs e)
		{
			if (serversChecking || serversRefreshing) return;
			serversChecking = true;
			// Single-choice mode: clear all checks and force the clicked row on, so exactly one
			// server stays checked.
			if (!MultiSearchSupported || lstServers.Items.Count == 1)
			{
				foreach (int index in lstServers.CheckedIndices)
				{
					lstServers.SetItemChecked(index, false);
				}
				e.NewValue = CheckState.Checked; // make it so that this server can't be unchecked
			}
			else if (MultiSearchSupported)
			{
				var item = (ServerListItem)lstServers.Items[e.Index];
				// Checking "All servers", or trying to uncheck it, leaves it checked and clears
				// every real server.
				if (item.IsAllServers)
				{
					e.NewValue = CheckState.Checked;
					for (int i = 1; i < lstServers.Items.Count; i++)
					{
						lstServers.SetItemChecked(i, false);
					}
				}
				else
				{
					var servers = GetCheckedServers();
					// Row 0 turns on only when this uncheck removes the last checked server. With
					// only A checked, unchecking A checks "All servers"; with A and B checked it
					// stays off.
					bool allServersChecked = e.NewValue == CheckState.Unchecked && servers.Count == 1 && servers.Contains(item.Server);
					lstServers.SetItemChecked(0, allServersChecked);
				}
			}
			serversChecking = false;
		}

		private void LstCameras_ItemCheck(object sender, ItemCheckEventArgs e)
		{
			if (camerasChecking || camerasRefreshing) return;
			camerasChecking = true;
			// The model is updated first; the list checks are then rebuilt from it, not trusted
			// directly.
			var item = (CameraListItem)lstCameras.Items[e.Index];
			bool newValue = e.NewValue == CheckState.Checked;
			if (item.IsAllCameras)
			{
				SetSearchAllCameras(item.Server, newValue);
			}
			else
			{
				SetSearchCamera(item.Server, item.CameraNumber, newValue);
			}
			// Index 0 is skipped in the search because it is the "All servers" row, whose Server
			// is null.
			if (newValue && MultiSearchSupported && !lstServers.CheckedIndices.Contains(0))
			{
				// Checked a camera from a server that isn't in the currently checked servers
				// list, so check that server (if necessary, this will uncheck the other 
				// checked servers, including "All Servers")
				for (int i = 1; i < lstServers.Items.Count; i++)
				{
					if (item.Server == ((ServerListItem)lstServers.Items[i]).Server)
					{
						lstServers.SetItemChecked(i, true);
						break;
					}
				}
			}
			// Redraws every row, since an all-cameras change or a single camera pick can change
			// other rows' checks.
			UpdateCameraListCheckedState();
			// ItemCheck applies e.NewValue after this handler returns, so it must match the model
			// or it would undo the redraw for the clicked row.
			if (item.IsAllCameras)
			{
				// The "All servers" camera row follows the model like every other row.
				e.NewValue = GetSearchAllCameras(item.Server) ? CheckState.Checked : CheckState.Unchecked;
			}
			else
			{
				e.NewValue = GetSearchCamera(item.Server, item.CameraNumber) ?
					CheckState.Checked : CheckState.Unchecked;
			}
			camerasChecking = false;
		}

		/// <summary>
		/// A null server applies the flag to every listed server. Turning it on also empties that
		/// server's camera list, so "all" and single picks never coexist.
		/// </summary>
		private void SetSearchAllCameras(VIGILCom.VigilCommon.CServer server, bool set)
		{
			List<VIGILCom.VigilCommon.CServer> servers;
			if (server != null)
			{
				servers = new List<VIGILCom.VigilCommon.CServer>();
				servers.Add(server);
			}
			else
			{
				servers = GetAllServers();
			}
			foreach (var svr in servers)
			{
				searchAllCamerasByServer[svr] = set;
				if (set)
				{
					selectedCamerasByServer[svr] = new List<int>();
				}
			}
		}

		private bool GetSearchAllCameras(VIGILCom.VigilCommon.CServer server)
		{
			if (server == null)
			{
				// True only when the number of true flags equals the number of listed servers;
				// with 3 servers and 2 flagged, it is false.
				return searchAllCamerasByServer.Values.Where(v => v).Count() ==
					GetAllServers().Count; // then all servers are flagged to search all cameras
			}
			else
			{
				return searchAllCamerasByServer.ContainsKey(server) && searchAllCamerasByServer[server];
			}
		}

		/// <summary>
		/// Picking a single camera clears its server's all-cameras flag; unpicking removes it only
		/// if present.
		/// </summary>
		private void SetSearchCamera(VIGILCom.VigilCommon.CServer server, int camera, bool set)
		{
			if (set)
			{
				if (!selectedCamerasByServer.ContainsKey(server))
				{
					selectedCamerasByServer[server] = new List<int>();
				}
				if (!selectedCamerasByServer[server].Contains(camera))
				{
					selectedCamerasByServer[server].Add(camera);
				}
				SetSearchAllCameras(server, false);
			}
			else
			{
				if (GetSearchCamera(server, camera))
				{
					selectedCamerasByServer[server].Remove(camera);
				}
			}
		}

		/// <summary>
		/// Camera numbers picked one by one, per server; a server set to all cameras holds an empty
		/// list.
		/// </summary>
		public Dictionary<VIGILClient.VIGILCom.VigilCommon.CServer,List<int>> selectedCamerasByServer = new Dictionary<VIGILClient.VIGILCom.VigilCommon.CServer,List<int>>();

		/// <summary>
		/// Per-server flag for searching all cameras; missing keys read as false in
		/// GetSearchAllCameras.
		/// </summary>
		public Dictionary<VIGILClient.VIGILCom.VigilCommon.CServer, bool> searchAllCamerasByServer = new Dictionary<VIGILClient.VIGILCom.VigilCommon.CServer, bool>();

		private bool GetSearchCamera(VIGILCom.VigilCommon.CServer server, int camera)
		{
			return selectedCamerasByServer.ContainsKey(server) && selectedCamerasByServer[server].Contains(camera);
		}

		/// <summary>
		/// Callers set camerasRefreshing or camerasChecking first, so the ItemCheck events raised
		/// here return early.
		/// </summary>
		private void UpdateCameraListCheckedState()
		{
			for (int i = 0; i < lstCameras.Items.Count; i++)
			{
				var item = (CameraListItem)lstCameras.Items[i];
				if (item.IsAllCameras)
				{
					lstCameras.SetItemChecked(i, GetSearchAllCameras(item.Server));
				}
				else
				{
					lstCameras.SetItemChecked(i, GetSearchCamera(item.Server, item.CameraNumber));
				}
			}
		}

		private void FrmSyncCameraList_Load(object sender, EventArgs e)
		{
			CenterToParent();
		}

	}
}
