/*
 * Runs the dialog for managing the client's DVR servers and server groups. The tree is a WPF
 * control hosted in an ElementHost, and buttons beside it connect, disconnect, add, edit and
 * remove entries. Each action reads or changes the shared LocalServices.DvrServers collection,
 * persists edits with SaveSettings(""), and then applies the same change to the main window's tree
 * through Program.MainForm, so both trees keep matching groups, DVR nodes, icons and selection.
 * Tree nodes carry a data string; CTreeViewClient.GetTVCGetGUID turns it into the GUID that
 * indexes DvrServers. The group with key "" is the default group, and PopulateServerList adds it
 * after every stored group.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BriraZo.NET;
using Vigil.Core;
using Vigil.Gui;
using Vigil.Gui.Forms;
using Vigil.Localization;
using Vigil.Theme;
using VIGILClient.ClientSettings;
using VIGILClient.MainUI;
using VIGILClient.ServerSettings;
using VIGILClient.VIGILCom.Common;
using VIGILClient.VIGILCom.Helpers;
using VIGILClient.VIGILCom.VigilCommon;
using VIGILClient.VIGILCom.VigilConnect;
using VIGILClient.WndStatusSerializer;
using ServerGroup = BriraZo.NET.ServerGroup;

namespace VIGILClient.DVRsSetup;

/// <summary>
/// Implements IWndStatusSerializable by passing both calls to _wndStatusPersistence, so the host
/// can save and restore this window's placement.
/// </summary>
internal class frmServers : FormVigilBase, IWndStatusSerializable
{
    /// <summary>
    /// Created in the constructor with the Servers persistence id; OnLoad uses it to restore state
    /// and bounds, and the explicit interface members pass calls to it.
    /// </summary>
    private readonly WindowsStatusSerializerHelper _wndStatusPersistence;

    private IContainer components;

    public ImageList imageListForListView;

    public Button btnConnectAll;

    public Button btnSettings;

    public Button btnEditServer;

    public Button btnRemoveServer;

    public Button btnAddServer;

    public Button btnConnect;

    public Button btnRegister;

    public Button btnConnectAs;

    public Button btnDisconnect;

    /// <summary>
    /// Shown only by Sites_MouseRightButtonDown, and only when the selected DVR is logged on; its
    /// single item refreshes that server's camera list.
    /// </summary>
    private ContextMenuStrip contextMenuStripRefreshCamList;

    private ToolStripMenuItem mnuRefreshCamList;

    public Button btnQRCode;

    private GroupBox gbServer;

    private GroupBox gbServerGroup;

    public Button btnEditServerGroup;

    public Button btnAddServerGroup;

    public Button btnRemoveServerGroup;

    private GroupBox groupBoxServers;

    /// <summary>
    /// Hosts the WPF Sites tree inside the WinForms layout; the designer creates it empty, and the
    /// constructor sets its Child.
    /// </summary>
    private System.Windows.Forms.Integration.ElementHost hostForSites;

    /// <summary>
    /// Created in the constructor, not by the designer; every button handler reads its SelectedNode
    /// to decide which server or group to act on.
    /// </summary>
    private Sites sites;

    private TableLayoutPanel tableLayoutPanelServers;

    private FlowLayoutPanel flowLayoutPanelServer;

    private FlowLayoutPanel flowLayoutPanelServerGroup;

    /// <summary>
    /// Shows a "connecting to" message while Connect or Connect As runs; ResetUI clears it when a
    /// DVR is selected.
    /// </summary>
    private Label lblStatus;

    /// <summary>
    /// Exposes the dialog's tree so other code can select or scroll to nodes in it.
    /// </summary>
    public Sites Sites => sites;

    public frmServers()
    {
        // Must run first, because it creates hostForSites, which receives the tree below.
        InitializeComponent();
        sites = new Sites();
        ((System.Windows.FrameworkElement)sites).MouseRightButtonDown += new System.Windows.Input.MouseButtonEventHandler(Sites_MouseRightButtonDown);
        // Right-clicking a node selects it, so handlers that read SelectedNode act on the clicked
        // node.
        sites.NodeMouseRightButtonDown += new System.EventHandler<BriraZo.NET.NodeMouseEventArgs>(Sites_NodeMouseRightButtonDown);
        sites.NodeSelected += new System.EventHandler<BriraZo.NET.NodeMouseEventArgs>(Sites_NodeSelected);
        // A double-click on a node runs the same handler as the Connect button, and it does
        // nothing unless the node is a Dvr.
        sites.NodeMouseLeftButtonDoubleClick += new System.EventHandler<BriraZo.NET.NodeMouseEventArgs>(BtnConnect_Click);
        hostForSites.Child = sites;
        // Must follow creation and hosting of the tree, because it calls PopulateServerList, which
        // fills sites.
        InitializeComponentByDeveloper();
        // Bound to this form, so saved placement is restored in OnLoad and saved through the
        // interface members.
        _wndStatusPersistence = new WindowsStatusSerializerHelper(WindowStatusPersistenceId.Servers, this);
        ((FormVigilBase)this).InitializeVigilForm(false, 120);
    }

    private void FrmServers_Load(object sender, EventArgs e)
    {
        // Gives every button the size of the Settings button, which keeps the two button columns
        // uniform whatever their text.
        ResizeButtons(this, btnSettings.Size);
        CenterToParent();
    }

    /// <summary>
    /// Walks the control hierarchy recursively. A control whose exact type is Button gets the new
    /// size, and any other control is searched for nested buttons. Derived button types fail the
    /// exact type test, so they are treated as containers.
    /// </summary>
    private void ResizeButtons(Control container, Size size)
    {
        foreach (Control control in container.Controls)
        {
            if (control.GetType() == typeof(Button))
            {
                control.Size = size;
            }
            else
            {
                ResizeButtons(control, size);
            }
        }
    }

    private void Sites_NodeMouseRightButtonDown(object sender, NodeMouseEventArgs e)
    {
        e.Node.IsSelected = true;
    }

    /// <summary>
    /// The default group (key "") is visible when it is the only group, or when any of its child
    /// nodes has children of its own. For example, with groups "North" and default, and the default
    /// group's sections empty, the default group is hidden. It does nothing if no default group
    /// node exists.
    /// </summary>
    private void UpdateDefaultServerGroupVisibility()
    {
        ServerGroup serverGroup = Sites.GetServerGroup("");
        if (serverGroup != null)
        {
            ((Node)serverGroup).IsVisible = Sites.ServerGroups.Count == 1 || ((Node)serverGroup).Children.Any((Node c) => c.Children.Count > 0);
        }
    }

    /// <summary>
    /// Selects the DVR node whose data matches dvrData in this tree. It also expands its parent
    /// Section, then asks the main window's tree to scroll to its selected item. It does nothing if
    /// either node is missing.
    /// </summary>
    public void BringDvrNodeToView(string dvrData)
    {
        Dvr nodeByData = Sites.GetNodeByData<Dvr>(dvrData);
        if (nodeByData != null)
        {
            ((Node)nodeByData).IsSelected = true;
            Section nodeParentByData = Sites.GetNodeParentByData<Section>(dvrData);
            if (nodeParentByData != null)
            {
                ((Node)nodeParentByData).IsExpanded = true;
                Program.MainForm.Sites.BringSelectedItemToView(null);
            }
        }
    }

    /// <summary>
    /// Expands and selects the group with this key in this tree and in the main window's tree, then
    /// scrolls each one. Each tree is handled separately, so a group missing from one tree does not
    /// stop the other.
    /// </summary>
    public void BringGroupNodeToView(string key)
    {
        ServerGroup serverGroup = Sites.GetServerGroup(key);
        if (serverGroup != null)
        {
            ((Node)serverGroup).IsExpanded = true;
            ((Node)serverGroup).IsSelected = true;
            Sites.BringSelectedItemToView(null);
        }
        ServerGroup serverGroup2 = Program.MainForm.Sites.GetServerGroup(key);
        if (serverGroup2 != null)
        {
            ((Node)serverGroup2).IsExpanded = true;
            ((Node)serverGroup2).IsSelected = true;
            Program.MainForm.Sites.BringSelectedItemToView(null);
        }
    }

    /// <summary>
    /// Rebuilds the tree from scratch. Groups are added in stored order, then the default group,
    /// then the DVR nodes. After that it restores the main window's DVR selection, updates
    /// default-group visibility and refreshes the icons.
    /// </summary>
    public void PopulateServerList()
    {
        sites.Clear();
        foreach (global::VIGILClient.VIGILCom.VigilCommon.ServerGroup serverGroup in LocalServices.DvrServers.ServerGroups)
        {
            sites.AddServerGroup(new ServerGroup(serverGroup.Name, serverGroup.Key));
        }
        sites.AddServerGroup(new ServerGroup(NodeHeaders.Default, ""));
        // DVRs are sorted by Path, then Description. For two servers with the same Path and
        // descriptions "Zeta" and "Alpha", "Alpha" is listed first.
        IEnumerable<Dvr> enumerable = CTreeViewClient.GenerateSitesDvrNodes(from d in LocalServices.DvrServers.OrderBy((CServer d) => d.Path).ThenBy((CServer d) => d.Description)
                                                                select d, false);
        sites.AddDvrNodes(enumerable);
        if (Program.MainForm.Sites.SelectedNode != null)
        {
            // Matches by Data string, because the two trees hold separate node objects for the
            // same server.
            Dvr dvr = enumerable.FirstOrDefault((Dvr d) => Program.MainForm.Sites.SelectedNode.Data == d.Data);
            if (dvr != null)
            {
                ((Node)dvr).IsSelected = true;
                sites.BringSelectedItemToView(null);
            }
        }
        // This only ever enables Connect All; when the list is empty it leaves the button as it
        // was.
        if (LocalServices.DvrServers.Count > 0)
        {
            btnConnectAll.Enabled = true;
        }
        UpdateDefaultServerGroupVisibility();
        UpdateIcons();
    }

    /// <summary>
    /// Removes the server's node from this dialog's tree, using its server key and group key, then
    /// rechecks whether the default group should show.
    /// </summary>
    public void RemoveDvrFromSideTree(CServer srv)
    {
        Sites.RemoveDvr(CTreeViewClient.TVCKey(CTreeViewClient.EnumTVCType.eTVCServer, srv), srv.ServerGroupKey);
        UpdateDefaultServerGroupVisibility();
    }

    /// <summary>
    /// Restores button states after a connect attempt, but only when a Dvr node is selected; other
    /// selections leave buttons unchanged. Add, edit and remove need an administrator, no VCM
    /// settings, and a client that is not the main interface.
    /// </summary>
    public void ResetUI()
    {
        Node selectedNode = sites.SelectedNode;
        if (selectedNode is Dvr)
        {
            CServer cServer = LocalServices.DvrServers[CTreeViewClient.GetTVCGetGUID(selectedNode.Data)];
            bool canChangeServers = !LocalServices.VCM.UsingVCMSettings && Program.LoggedOnUser.IsAdministrator() && !(bool)ClientSettings.SettingsManager.GetSettingInstance<StartupSettings>().UseClientAsMainInterface;
            btnAddServer.Enabled = canChangeServers;
            btnEditServer.Enabled = canChangeServers;
            btnRemoveServer.Enabled = canChangeServers;
            btnConnect.Enabled = true;
            btnConnectAll.Enabled = true;
            btnConnectAs.Enabled = true;
            btnDisconnect.Enabled = true;
            // Settings needs a logged-on server that passes HasPermission(50) and is not a review
            // station; QR Code needs only a logged-on server.
            btnSettings.Enabled = cServer.LoggedOn && cServer.HasPermission(50) && !cServer.IsReviewStation;
            btnRegister.Enabled = true;
            btnQRCode.Enabled = cServer.LoggedOn;
            lblStatus.Text = string.Empty;
        }
    }

    /// <summary>
    /// Selects the DVR node with this data string, if it is present.
    /// </summary>
    public void SelectNode(string data)
    {
        Dvr nodeByData = sites.GetNodeByData<Dvr>(data);
        if (nodeByData != null)
        {
            ((Node)nodeByData).IsSelected = true;
        }
    }

    /// <summary>
    /// Refreshes every DVR node in this tree and its counterpart in the main window through
    /// UpdateNodeIcon.
    /// </summary>
    public void UpdateIcons()
    {
        foreach (Dvr node in Sites.GetNodes<Dvr>())
        {
            UpdateNodeIcon(node);
        }
    }

    /// <summary>
    /// Resets the logged-off server's node icon to its current IconKey. It then disables Settings
    /// and QR Code, which need a login, and leaves Register enabled. The buttons change even when
    /// no node is found.
    /// </summary>
    public void UpdateLoggedOffServerIcon(CServer loggedOffSrv)
    {
        Dvr nodeByData = sites.GetNodeByData<Dvr>(CTreeViewClient.TVCKey(CTreeViewClient.EnumTVCType.eTVCServer, loggedOffSrv));
        if (nodeByData != null)
        {
            ((Node)nodeByData).Icon = loggedOffSrv.IconKey;
        }
        btnSettings.Enabled = false;
        btnRegister.Enabled = true;
        btnQRCode.Enabled = false;
    }

    /// <summary>
    /// Replaces the designer's placeholder captions with localized strings. The Connect As caption
    /// gets ellipses appended because that action opens further input.
    /// </summary>
    protected override void LoadResourceStrings()
    {
        Text = Languages.GetLanString("IDS_SERVERS");
        gbServerGroup.Text = Languages.GetLanString("IDS_SERVER_GROUP");
        gbServer.Text = Languages.GetLanString("IDS_SERVER");
        btnConnectAll.Text = Languages.GetLanString("IDS_CONNECTALL");
        btnConnect.Text = Languages.GetLanString("IDS_CONNECT");
        btnConnectAs.Text = Vigil.General.LanguagesHelper.AppendEllipses(Languages.GetLanString("IDS_CONNECTAS"));
        btnDisconnect.Text = Languages.GetLanString("IDS_DISCONNECT");
        btnAddServer.Text = Languages.GetLanString("IDS_CMD_BTN_ADD");
        btnRemoveServer.Text = Languages.GetLanString("IDS_REMOVE");
        btnEditServer.Text = Languages.GetLanString("IDS_CMD_BTN_EDIT");
        btnSettings.Text = Languages.GetLanString("IDS_CMD_BTN_DVRSETTINGS");
        btnRegister.Text = Languages.GetLanString("IDS_REMOTEREGISTER");
        btnQRCode.Text = Languages.GetLanString("IDS_QR_CODE");
        groupBoxServers.Text = Languages.GetLanString("IDS_SERVER_GROUPS");
        btnAddServerGroup.Text = Languages.GetLanString("IDS_ADD");
        btnRemoveServerGroup.Text = Languages.GetLanString("IDS_REMOVE");
        btnEditServerGroup.Text = Languages.GetLanString("IDS_EDIT");
        ((ToolStripItem)mnuRefreshCamList).Text = Languages.GetLanString("IDS_REFRESHCAMERALIST");
    }

    protected override void OnLoad(EventArgs e)
    {
        // base.OnLoad raises Load, so FrmServers_Load resizes the buttons and centers the form
        // first; the saved state and bounds applied next override that centering.
        base.OnLoad(e);
        _wndStatusPersistence.LoadWndStateAndDesktopBounds();
    }

    /// <summary>
    /// Sets the starting button states before any node is selected. Add Server and Add Group use
    /// the same administrator and settings test as ResetUI. The tree is then filled.
    /// </summary>
    private void InitializeComponentByDeveloper()
    {
        btnSettings.Enabled = false;
        btnRegister.Enabled = false;
        btnQRCode.Enabled = false;
        btnAddServer.Enabled = !LocalServices.VCM.UsingVCMSettings && Program.LoggedOnUser.IsAdministrator() && !(bool)ClientSettings.SettingsManager.GetSettingInstance<StartupSettings>().UseClientAsMainInterface;
        btnRemoveServer.Enabled = false;
        btnEditServer.Enabled = false;
        btnAddServerGroup.Enabled = !LocalServices.VCM.UsingVCMSettings && Program.LoggedOnUser.IsAdministrator() && !(bool)ClientSettings.SettingsManager.GetSettingInstance<StartupSettings>().UseClientAsMainInterface;
        PopulateServerList();
        WindowState = FormWindowState.Normal;
    }

    /// <summary>
    /// Applies one batch of changes to both trees in a set order: add the new group, move DVRs,
    /// remove DVRs, remove a group, then update default-group visibility. The group is added first
    /// so that DVR moves into it find their target. Each tuple holds the DVR node key, the target
    /// group's header and the target group key.
    /// </summary>
    private void RefreshTrees(IEnumerable<Tuple<string, string, string>> dvrsChanged, IEnumerable<string> dvrsRemoved = null, global::VIGILClient.VIGILCom.VigilCommon.ServerGroup groupToAdd = null, string groupToRemove = null)
    {
        if (groupToAdd != null)
        {
            Sites.AddServerGroup(new ServerGroup(groupToAdd.Name, groupToAdd.Key));
            // A new group is appended last, then moved to index 0 so it appears at the top.
            Sites.ServerGroups.Move(Sites.ServerGroups.Count - 1, 0);
            Program.MainForm.Sites.AddServerGroup(new ServerGroup(groupToAdd.Name, groupToAdd.Key));
            Program.MainForm.Sites.ServerGroups.Move(Sites.ServerGroups.Count - 1, 0);
        }
        foreach (Tuple<string, string, string> item in dvrsChanged)
        {
            Sites.MoveDvrToGroup(item.Item1, item.Item2, item.Item3);
            Program.MainForm.Sites.MoveDvrToGroup(item.Item1, item.Item2, item.Item3);
        }
        if (dvrsRemoved != null)
        {
            foreach (string dvrKey in dvrsRemoved)
            {
                // An empty group key is passed for each removed DVR.
                Sites.RemoveDvr(dvrKey, "");
                Program.MainForm.Sites.RemoveDvr(dvrKey, "");
            }
        }
        if (groupToRemove != null)
        {
            Sites.RemoveServerGroup(groupToRemove);
            Program.MainForm.Sites.RemoveServerGroup(groupToRemove);
        }
        Program.MainForm.UpdateDefaultServerGroupVisibility();
        UpdateDefaultServerGroupVisibility();
    }

    public void BtnConnectAll_Click(object sender, EventArgs eventArgs)
    {
        // Offers every stored server to the multi-connect dialog, but shows it only when at least
        // one is not connected; the virtual switch input state is restored after it closes.
        using (frmMultiServerConnect frmMultiServerConnect2 = new frmMultiServerConnect(LocalServices.DvrServers.GetAllServers(true, ""), ""))
        {
            if (frmMultiServerConnect2.HasUnconnectedServers)
            {
                frmMultiServerConnect2.ShowDialog(this);
                LocalServices.VirtualSwitchModule.RestoreInputState();
            }
        }
        // Icons and buttons are refreshed whether or not the dialog was shown.
        UpdateIcons();
        ResetUI();
    }

    /// <summary>
    /// Connects to the selected DVR with the login options that let the user supply other
    /// credentials. All buttons are disabled and a status message is shown while DoLogin runs;
    /// ResetUI turns them back on afterwards.
    /// </summary>
    public void BtnConnectAs_Click(object sender, EventArgs eventArgs)
    {
        Node selectedNode = sites.SelectedNode;
        if (selectedNode is Dvr)
        {
            btnAddServer.Enabled = false;
            btnConnect.Enabled = false;
            btnConnectAll.Enabled = false;
            btnConnectAs.Enabled = false;
            btnDisconnect.Enabled = false;
            btnEditServer.Enabled = false;
            btnRemoveServer.Enabled = false;
            btnSettings.Enabled = false;
            btnRegister.Enabled = false;
            btnQRCode.Enabled = false;
            lblStatus.Text = Languages.GetLanString("IDS_CONNECTINGTO") + " '" + selectedNode.Header + "'";
            Program.MainForm.DoLogin(CTreeViewClient.GetTVCGetGUID(selectedNode.Data), true, false, true, true, out var _, out var _, out var _, null, true, false, false, false);
            base.Cursor = Cursors.Default;
            ResetUI();
        }
    }

    private void BtnAddServer_Click(object sender, EventArgs eventArgs)
    {
        AddServer();
    }

    /// <summary>
    /// Opens the add-server dialog, preset with a group taken from the given or selected node. A
    /// group node gives its own key, a Section its parent's key, and a Dvr its server's group key;
    /// anything else gives the default "". On OK it creates the server, copies every dialog
    /// setting, saves, and refreshes both trees.
    /// </summary>
    public void AddServer(Node selectedSitesNode = null)
    {
        bool saveLogon = false;
        CServer cServer = null;
        Node node = selectedSitesNode ?? sites.SelectedNode;
        string groupKey = "";
        if (node is ServerGroup)
        {
            groupKey = node.Data;
        }
        else if (node is Section)
        {
            groupKey = node.Parent.Data;
        }
        else if (node is Dvr)
        {
            groupKey = LocalServices.DvrServers[CTreeViewClient.GetTVCGetGUID(node.Data)].ServerGroupKey;
        }
        using frmServer frmServer = new frmServer(edit: false, groupKey);
        foreach (CClientServer.EnumIPPortIndex value in Enum.GetValues(typeof(CClientServer.EnumIPPortIndex)))
        {
            // Default ports count up from 22801 by each index's offset; an index whose
            // IPPortOffset is 3 gets 22804.
            frmServer.SetIpport(value, 22801 + CClientServer.IPPortOffset(value));
        }
        if (frmServer.ShowDialog() == DialogResult.OK)
        {
            // Logon details are saved only when both the user name and the password are filled in.
            saveLogon = frmServer.txtPassword.Text != string.Empty && frmServer.txtUserName.Text != string.Empty;
            // Each new server gets a fresh upper-case GUID, which later indexes DvrServers and the
            // info cache.
            cServer = LocalServices.DvrServers.Add(frmServer.txtRemoteServer.Text, frmServer.txtDescription.Text, frmServer.txtUserName.Text, frmServer.txtPassword.Text, false, false, false, Guid.NewGuid().ToString().ToUpper(), ServerType.VIGILServer);
            if (cServer.Type == ServerType.VIGILServer)
            {
                foreach (CClientServer.EnumIPPortIndex value2 in Enum.GetValues(typeof(CClientServer.EnumIPPortIndex)))
                {
                    cServer.SetIpport(value2, frmServer.GetIpport(value2));
                }
                cServer.UseEncryption = frmServer.chkUseEncryption.Checked;
                cServer.SaveLogon = saveLogon;
                cServer.UseVigilConnect = frmServer.chkVigilConnect.Checked;
                cServer.VigilConnectAlias = frmServer.txtVigilConnectAlias.Text.Trim();
                cServer.UseSiteNameForDescription = frmServer.chkSiteNameDescription.Checked;
                cServer.IsReviewStation = frmServer.IsReviewStation;
                if (frmServer.IsUdpSimulatedDvr.HasValue)
                {
                    cServer.IsUdpSimulatedDvr = frmServer.IsUdpSimulatedDvr.Value;
                }
                if (frmServer.IsHikSimulatedDvr.HasValue)
                {
                    cServer.IsHikSimulatedDvr = frmServer.IsHikSimulatedDvr.Value;
                }
                // The group is found by display name; SingleOrDefault throws if two groups share
                // that name. With no match, ServerGroupKey keeps whatever Add set.
                global::VIGILClient.VIGILCom.VigilCommon.ServerGroup serverGroup = LocalServices.DvrServers.ServerGroups.SingleOrDefault((global::VIGILClient.VIGILCom.VigilCommon.ServerGroup s) => s.Name == frmServer.SelectedServerGroup);
                if (serverGroup != null)
                {
                    cServer.ServerGroupKey = serverGroup.Key;
                }
                // The cache is updated only for non-empty lists, so an empty list in the dialog
                // leaves existing cache entries in place.
                if (frmServer.CameraNames.Count > 0)
                {
                    Program.MainForm.ServerInfoCache.UpdateInfo(CServerInfoCache.EnumServerInfoType.eSITCamera, cServer.GUID, frmServer.CameraNames);
                }
                if (frmServer.AudioChannels.Count > 0)
                {
                    Program.MainForm.ServerInfoCache.UpdateInfo(CServerInfoCache.EnumServerInfoType.eSITAudio, cServer.GUID, frmServer.AudioChannels);
                }
                if (frmServer.Relays.Count > 0)
                {
                    Program.MainForm.ServerInfoCache.UpdateInfo(CServerInfoCache.EnumServerInfoType.eSITRelay, cServer.GUID, frmServer.Relays);
                }
                // Each helper registers the server with its own polling module, using the values
                // just copied from the dialog.
                UpdateServerAlarmSettings(cServer, frmServer);
                UpdateServerLivePosSettings(cServer, frmServer);
                UpdateServerLiveRelaySettings(cServer, frmServer);
            }
            // The main tree gets the node before the save; this dialog's tree is rebuilt only
            // after the alarms view and search are refreshed, so the new node can then be selected
            // and scrolled to.
            Program.MainForm.AddDvrToSideTree(cServer, false);
            LocalServices.DvrServers.SaveSettings("");
            LocalServices.AlarmsModule.UpdateSettings2AlarmsView();
            Program.MainForm.DoServerListSearch();
            PopulateServerList();
            BringGroupNodeToView(cServer.ServerGroupKey);
            BringDvrNodeToView(CTreeViewClient.TVCKey(CTreeViewClient.EnumTVCType.eTVCServer, cServer));
            Program.MainForm.UpdateAutoViewServers();
        }
    }

    /// <summary>
    /// Creates a group with a fresh GUID key and moves each server checked in the dialog into it.
    /// It then stores and saves the group, and adds it to both trees through RefreshTrees, which
    /// places it first.
    /// </summary>
    private void BtnAddServerGroup_Click(object sender, EventArgs e)
    {
        using (frmServerGroup frmServerGroup = new frmServerGroup(LocalServices.DvrServers.ServerGroups, "", false))
        {
            if (frmServerGroup.ShowDialog(this) == DialogResult.OK)
            {
                string key = Guid.NewGuid().ToString();
                global::VIGILClient.VIGILCom.VigilCommon.ServerGroup newServerGroup = new global::VIGILClient.VIGILCom.VigilCommon.ServerGroup
                {
                    Name = frmServerGroup.txtName.Text,
                    Key = key
                };
                List<Tuple<string, string, string>> dvrsChanged = new List<Tuple<string, string, string>>();
                foreach (CServer server in LocalServices.DvrServers.GetServersList())
                {
                    if (frmServerGroup.CheckedDvrs.Contains(server.GUID) && server.ServerGroupKey != key)
                    {
                        // The tuple records the server's node key, the new group's name and its
                        // key, so both trees can move the node under the new header.
                        dvrsChanged.Add(new Tuple<string, string, string>(CTreeViewClient.TVCKey(CTreeViewClient.EnumTVCType.eTVCServer, server), frmServerGroup.txtName.Text, key));
                        server.ServerGroupKey = key;
                    }
                }
                // The group is added to the collection only after the server keys are reassigned,
                // and both are saved together.
                LocalServices.DvrServers.ServerGroups.Add(newServerGroup);
                LocalServices.DvrServers.SaveSettings("");
                RefreshTrees(dvrsChanged, null, newServerGroup);
                BringGroupNodeToView(key);
            }
        }
    }

    /// <summary>
    /// Connects to the selected DVR with its stored logon. A server that is already logged on is
    /// logged off first, and alias use is turned off before DoLogin. If the login succeeds, the
    /// server is then selected and scrolled into view in the main window's tree.
    /// </summary>
    private void BtnConnect_Click(object sender, EventArgs eventArgs)
    {
        Node selectedNode = sites.SelectedNode;
        if (selectedNode is Dvr)
        {
            btnAddServer.Enabled = false;
            btnConnect.Enabled = false;
            btnConnectAll.Enabled = false;
            btnConnectAs.Enabled = false;
            btnDisconnect.Enabled = false;
            btnEditServer.Enabled = false;
            btnRemoveServer.Enabled = false;
            btnSettings.Enabled = false;
            btnRegister.Enabled = false;
            btnQRCode.Enabled = false;
            lblStatus.Text = Languages.GetLanString("IDS_CONNECTINGTO") + " '" + selectedNode.Header + "'";
            string tVCGetGUID = CTreeViewClient.GetTVCGetGUID(selectedNode.Data);
            CServer cServer = LocalServices.DvrServers[tVCGetGUID];
            if (cServer.LoggedOn)
            {
                cServer.Logoff(false, true, true);
            }
            cServer.UseAlias = false;
            Program.MainForm.DoLogin(tVCGetGUID, false, false, false, true, out var _, out var _, out var _, null, false, true, true, false);
            base.Cursor = Cursors.Default;
            ResetUI();
            if (cServer.LoggedOn)
            {
                ((Node)Program.MainForm.GetDvrFromSideTree(cServer)).IsSelected = true;
                Program.MainForm.Sites.BringSelectedItemToView(null);
            }
        }
    }

    /// <summary>
    /// Logs off the selected server. The Disconnect button then reflects the server's actual login
    /// state, so it stays enabled if the logoff did not take effect.
    /// </summary>
    private void BtnDisconnect_Click(object sender, EventArgs eventArgs)
    {
        Node selectedNode = sites.SelectedNode;
        if (selectedNode is Dvr)
        {
            CServer cServer = LocalServices.DvrServers[CTreeViewClient.GetTVCGetGUID(selectedNode.Data)];
            cServer.Logoff(true, true, true);
            btnDisconnect.Enabled = cServer.LoggedOn;
        }
    }

    private void BtnEditServer_Click(object sender, EventArgs eventArgs)
    {
        EditServer();
    }

    /// <summary>
    /// Edits the server behind the given or selected Dvr node and returns at once for any other
    /// node. UseAlias is turned off while the dialog is open and restored afterwards. Saving and
    /// tree refreshes run whether the dialog ends with OK or Cancel.
    /// </summary>
    public void EditServer(Node selectedSitesNode = null)
    {
        Node node = selectedSitesNode ?? sites.SelectedNode;
        CServer cServer = null;
        if (node is Dvr)
        {
            cServer = LocalServices.DvrServers[CTreeViewClient.GetTVCGetGUID(node.Data)];
        }
        if (cServer == null)
        {
            return;
        }
        bool useAlias = cServer.UseAlias;
        cServer.UseAlias = false;
        using frmServer frmServer = new frmServer(edit: true);
        frmServer.Server = cServer;
        // The old group key is kept so the main tree can later be told to move the node if the
        // edit changed groups.
        string serverGroupKey = cServer.ServerGroupKey;
        if (frmServer.ShowDialog() == DialogResult.OK)
        {
            // With VigilConnect, the alias replaces the direct address, which is cleared. A
            // logged-on server re-queries the connection details for that alias. Without
            // VigilConnect, the typed address is kept as RemoteServerOriginal, a converted address
            // goes into RemoteServer, and the alias is cleared.
            if (frmServer.chkVigilConnect.Checked)
            {
                cServer.VigilConnectAlias = frmServer.txtVigilConnectAlias.Text;
                cServer.RemoteServer = string.Empty;
                cServer.RemoteServerOriginal = string.Empty;
                if (cServer.LoggedOn)
                {
                    CVigilConnect.GetVigilConnectInformationEx(cServer.VigilConnectAlias, true, out var _, out var _, out var _, out var _, out var _, cServer.UserName, cServer, true, null);
                }
            }
            else
            {
                cServer.RemoteServerOriginal = frmServer.txtRemoteServer.Text;
                cServer.RemoteServer = NetworkHelper.GetServerTcpVigilConnectAddressWhenUseUdp(frmServer.txtRemoteServer.Text);
                cServer.VigilConnectAlias = string.Empty;
            }
            cServer.Description = frmServer.txtDescription.Text;
            cServer.UserName = frmServer.txtUserName.Text;
            cServer.Password = frmServer.txtPassword.Text;
            cServer.UseEncryption = frmServer.chkUseEncryption.Checked;
            foreach (CClientServer.EnumIPPortIndex value in Enum.GetValues(typeof(CClientServer.EnumIPPortIndex)))
            {
                cServer.SetIpport(value, frmServer.GetIpport(value));
            }
            // Unlike AddServer, this test looks only at the user name.
            cServer.SaveLogon = frmServer.txtUserName.Text != string.Empty;
            cServer.UseVigilConnect = frmServer.chkVigilConnect.Checked;
            cServer.UseSiteNameForDescription = frmServer.chkSiteNameDescription.Checked;
            cServer.IsReviewStation = frmServer.IsReviewStation;
            if (frmServer.IsUdpSimulatedDvr.HasValue)
            {
                cServer.IsUdpSimulatedDvr = frmServer.IsUdpSimulatedDvr.Value;
            }
            if (frmServer.IsHikSimulatedDvr.HasValue)
            {
                cServer.IsHikSimulatedDvr = frmServer.IsHikSimulatedDvr.Value;
            }
            global::VIGILClient.VIGILCom.VigilCommon.ServerGroup serverGroup = LocalServices.DvrServers.ServerGroups.SingleOrDefault((global::VIGILClient.VIGILCom.VigilCommon.ServerGroup s) => s.Name == frmServer.SelectedServerGroup);
            // A group name with no match moves the server to the default group ("").
            cServer.ServerGroupKey = serverGroup?.Key ?? "";
            if (frmServer.CameraNames.Count > 0)
            {
                Program.MainForm.ServerInfoCache.UpdateInfo(CServerInfoCache.EnumServerInfoType.eSITCamera, cServer.GUID, frmServer.CameraNames);
            }
            if (frmServer.AudioChannels.Count > 0)
            {
                Program.MainForm.ServerInfoCache.UpdateInfo(CServerInfoCache.EnumServerInfoType.eSITAudio, cServer.GUID, frmServer.AudioChannels);
            }
            if (frmServer.Relays.Count > 0)
            {
                Program.MainForm.ServerInfoCache.UpdateInfo(CServerInfoCache.EnumServerInfoType.eSITRelay, cServer.GUID, frmServer.Relays);
            }
            UpdateServerAlarmSettings(cServer, frmServer);
            UpdateServerLivePosSettings(cServer, frmServer);
            UpdateServerLiveRelaySettings(cServer, frmServer);
            Dvr dvrFromSideTree = Program.MainForm.GetDvrFromSideTree(cServer);
            ((Node)dvrFromSideTree).Header = cServer.Description + (cServer.LoggedOn ? Vigil.General.LanguagesHelper.RTL(" (" + cServer.LoggedOnUser.UserName + ")") : string.Empty);
            ((Node)dvrFromSideTree).Icon = cServer.IconKey;
            ((Node)dvrFromSideTree).NotEncryptedStatusVisible = cServer.NoEncryptionWarning;
            ((Node)dvrFromSideTree).Collapse();
            Program.MainForm.ChangeDvrType(cServer);
            Program.CurrentSelectedDVR = cServer;
            btnSettings.Enabled = false;
            btnRegister.Enabled = false;
            btnQRCode.Enabled = false;
            // After an address change the server is logged off first, then its address fields are
            // reassigned from the dialog text.
            if (frmServer.IsServerAddressChanged)
            {
                cServer.Logoff(false, true, true);
                cServer.RemoteServerOriginal = frmServer.txtRemoteServer.Text;
                cServer.RemoteServer = NetworkHelper.GetServerTcpVigilConnectAddressWhenUseUdp(frmServer.txtRemoteServer.Text);
            }
        }
        cServer.UseAlias = useAlias;
        LocalServices.DvrServers.SaveSettings("");
        // The main tree is updated for a group change by removing the node from the old group and
        // adding it back under the new one.
        if (serverGroupKey != cServer.ServerGroupKey)
        {
            Program.MainForm.RemoveDvrFromSideTree(cServer, serverGroupKey);
            Program.MainForm.AddDvrToSideTree(cServer, false);
        }
        UpdateIcons();
        LocalServices.AlarmsModule.UpdateSettings2AlarmsView();
        Program.MainForm.DoServerListSearch();
        LocalServices.SearchUi.RefreshServerList();
        PopulateServerList();
        BringGroupNodeToView(cServer.ServerGroupKey);
        BringDvrNodeToView(CTreeViewClient.TVCKey(CTreeViewClient.EnumTVCType.eTVCServer, cServer));
        Program.MainForm.UpdateAutoViewServers();
    }

    /// <summary>
    /// Edits the selected non-default group: it renames it, moves unchecked members to the default
    /// group and moves checked servers in. Other selections only show a prompt to select a site.
    /// For the default group (key "") the rename and the move-out are skipped.
    /// </summary>
    private void BtnEditServerGroup_Click(object sender, EventArgs e)
    {
        Node selectedNode = Sites.SelectedNode;
        if (selectedNode is ServerGroup)
        {
            string data = selectedNode.Data;
            bool isDefault = data == "";
            using frmServerGroup frmServerGroup = new frmServerGroup(LocalServices.DvrServers.ServerGroups, data, isDefault);
            if (frmServerGroup.ShowDialog(this) == DialogResult.OK)
            {
                for (int i = 0; i < LocalServices.DvrServers.ServerGroups.Count; i++)
                {
                    if (!isDefault && LocalServices.DvrServers.ServerGroups[i].Key == data)
                    {
                        LocalServices.DvrServers.ServerGroups[i].Name = frmServerGroup.txtName.Text;
                    }
                }
                List<Tuple<string, string, string>> dvrsChanged = new List<Tuple<string, string, string>>();
                foreach (CServer item in LocalServices.DvrServers.GetServersList().Where((CServer s) => s.ServerGroupKey == data))
                {
                    // A member server whose GUID is no longer checked goes back to the default
                    // group, with the default header and key "".
                    if (!frmServerGroup.CheckedDvrs.Contains(item.GUID) && item.ServerGroupKey != "")
                    {
                        dvrsChanged.Add(new Tuple<string, string, string>(CTreeViewClient.TVCKey(CTreeViewClient.EnumTVCType.eTVCServer, item), NodeHeaders.Default, ""));
                        item.ServerGroupKey = "";
                    }
                }
                foreach (CServer server in LocalServices.DvrServers.GetServersList())
                {
                    // Checked servers from other groups are moved into this group.
                    if (frmServerGroup.CheckedDvrs.Contains(server.GUID) && server.ServerGroupKey != data)
                    {
                        dvrsChanged.Add(new Tuple<string, string, string>(CTreeViewClient.TVCKey(CTreeViewClient.EnumTVCType.eTVCServer, server), frmServerGroup.txtName.Text, data));
                        server.ServerGroupKey = data;
                    }
                }
                LocalServices.DvrServers.SaveSettings("");
                // The header is changed directly in both trees, because RefreshTrees only moves
                // DVR nodes and does not rename groups.
                if (selectedNode.Header != frmServerGroup.txtName.Text)
                {
                    selectedNode.Header = frmServerGroup.txtName.Text;
                    ((Node)Program.MainForm.Sites.GetNodeByData<ServerGroup>(selectedNode.Data)).Header = frmServerGroup.txtName.Text;
                }
                RefreshTrees(dvrsChanged);
                BringGroupNodeToView(data);
            }
        }
        else
        {
            VigilMessageBox.Show(Languages.GetLanString("IDS_MSG_SELECT_A_SITE_TO_EDIT"), "", MessageBoxButtons.OKCancel, MessageBoxIcon.None);
        }
    }

    private void BtnQRCode_Click(object sender, EventArgs e)
    {
        // Shows a QR code dialog for the selected DVR, using its serial number and VigilConnect
        // flag.
        Node selectedNode = sites.SelectedNode;
        if (selectedNode is Dvr)
        {
            CServer cServer = LocalServices.DvrServers[CTreeViewClient.GetTVCGetGUID(selectedNode.Data)];
            if (cServer != null)
            {
                new frmQRCode
                {
                    IsUseVigilConnect = cServer.UseVigilConnect,
                    SerialNumber = cServer.SerialNumber
                }.ShowDialog();
            }
        }
    }

    private void BtnRegister_Click(object sender, EventArgs eventArgs)
    {
        Node selectedNode = sites.SelectedNode;
        if (selectedNode is Dvr)
        {
            // The global current DVR is set before the register dialog is built. The dialog opens
            // only if its RefreshList returns true.
            Program.CurrentSelectedDVR = LocalServices.DvrServers[CTreeViewClient.GetTVCGetGUID(selectedNode.Data)];
            using frmRegisterNew frmRegisterNew2 = new frmRegisterNew();
            if (frmRegisterNew2.RefreshList())
            {
                frmRegisterNew2.ShowDialog(this);
            }
        }
    }

    private void BtnRemoveServer_Click(object sender, EventArgs eventArgs)
    {
        RemoveServer();
    }

    /// <summary>
    /// Removes the given or selected server after a Yes confirmation. It deletes the node from both
    /// trees, logs the server off if needed, and drops the server and any virtual input mapping
    /// tied to its GUID. It then saves and refreshes alarms, camera groups, search and auto-view.
    /// </summary>
    public void RemoveServer(Node selectedSitesNode = null)
    {
        Node node = selectedSitesNode ?? sites.SelectedNode;
        CServer cServer = null;
        if (node is Dvr)
        {
            cServer = LocalServices.DvrServers[CTreeViewClient.GetTVCGetGUID(node.Data)];
        }
        if (cServer != null && VigilMessageBox.Show(Languages.GetLanString("IDS_INFREMOVESERVER") + " -- '" + cServer.Description + "'?", COEM.GetOEMProductName(COEM.EnumOEMProductType.eOEMClient), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
        {
            RemoveDvrFromSideTree(cServer);
            if (cServer.LoggedOn)
            {
                cServer.Logoff(false, true, true);
            }
            Program.MainForm.RemoveDvrFromSideTree(cServer);
            LocalServices.DvrServers.Remove(cServer.GUID);
            // A mapping equal to VirtualInputMappingItem.Empty means none exists; otherwise it is
            // removed, saved and reapplied.
            VirtualInputMappingItem muxMapping = ClientSettings.SettingsManager.VirtualInputMappings.Value.GetMuxMapping(cServer.GUID);
            if (muxMapping != VirtualInputMappingItem.Empty)
            {
                ClientSettings.SettingsManager.VirtualInputMappings.Value.RemoveMuxMapping(muxMapping.VirtualInput);
                ClientSettings.SettingsManager.VirtualInputMappings.Value.SaveSettings();
                ClientSettings.SettingsManager.VirtualInputMappings.Apply();
            }
            LocalServices.DvrServers.SaveSettings("");
            LocalServices.AlarmsModule.UpdateSettings2AlarmsView();
            Program.MainForm.RemoveServerCamerasFromGroups(cServer.GUID);
            Program.MainForm.DoServerListSearch();
            Program.MainForm.UpdateAutoViewServers();
        }
        // These button states are recomputed even when the user declined, based only on whether
        // any servers remain.
        btnConnectAll.Enabled = LocalServices.DvrServers.Count > 0;
        btnRemoveServer.Enabled = LocalServices.DvrServers.Count > 0;
        LocalServices.AlarmsModule.UpdateSettings2AlarmsView();
    }

    /// <summary>
    /// Removes the selected group after confirmation. Depending on the dialog choice, its servers
    /// are either deleted or moved to the default group. A selection that is not a group, or a
    /// group whose data is null, gets a message and nothing else.
    /// </summary>
    private void BtnRemoveServerGroup_Click(object sender, EventArgs e)
    {
        Node selectedNode = Sites.SelectedNode;
        if (!(selectedNode is ServerGroup))
        {
            VigilMessageBox.Show(Languages.GetLanString("IDS_MSG_SELECT_A_SITE_TO_REMOVE"), "", MessageBoxButtons.OKCancel, MessageBoxIcon.None);
            return;
        }
        string header = selectedNode.Header;
        string key = selectedNode.Data;
        if (key == null)
        {
            VigilMessageBox.Show(Languages.GetLanString("IDS_MSG_CANNOT_REMOVE_UNSPECIFIED"), "", MessageBoxButtons.OKCancel, MessageBoxIcon.None);
            return;
        }
        using frmRemoveServerGroup frmRemoveServerGroup = new frmRemoveServerGroup(header);
        if (frmRemoveServerGroup.ShowDialog(this) == DialogResult.OK)
        {
            global::VIGILClient.VIGILCom.VigilCommon.ServerGroup serverGroup = LocalServices.DvrServers.ServerGroups.FirstOrDefault((global::VIGILClient.VIGILCom.VigilCommon.ServerGroup s) => s.Key == key);
            if (serverGroup != null)
            {
                List<Tuple<string, string, string>> dvrsChanged = new List<Tuple<string, string, string>>();
                List<string> dvrsRemoved = new List<string>();
                // The group is removed from the collection before its servers are processed; a
                // group key that is not found means nothing is changed.
                LocalServices.DvrServers.ServerGroups.Remove(serverGroup);
                if (frmRemoveServerGroup.RemoveAllDvrs)
                {
                    foreach (CServer item in LocalServices.DvrServers.GetServersList().Where((CServer s) => s.ServerGroupKey == key))
                    {
                        dvrsRemoved.Add(CTreeViewClient.TVCKey(CTreeViewClient.EnumTVCType.eTVCServer, item));
                        LocalServices.DvrServers.Remove(item.GUID);
                    }
                }
                else
                {
                    foreach (CServer server in LocalServices.DvrServers.GetServersList())
                    {
                        if (server.ServerGroupKey == key)
                        {
                            // Each kept server is moved to the default group's header with key "".
                            dvrsChanged.Add(new Tuple<string, string, string>(CTreeViewClient.TVCKey(CTreeViewClient.EnumTVCType.eTVCServer, server), NodeHeaders.Default, ""));
                            server.ServerGroupKey = "";
                        }
                    }
                }
                LocalServices.DvrServers.SaveSettings("");
                // RefreshTrees applies the moves or removals to both trees and then removes the
                // group node itself.
                RefreshTrees(dvrsChanged, dvrsRemoved, null, key);
            }
        }
    }

    private void BtnSettings_Click(object sender, EventArgs eventArgs)
    {
        Node selectedNode = sites.SelectedNode;
        if (selectedNode is Dvr)
        {
            CServer srv = LocalServices.DvrServers[CTreeViewClient.GetTVCGetGUID(selectedNode.Data)];
            if (srv != null)
            {
                // Opens the server settings for the selected DVR, passing the node's data string
                // as well as the server.
                ServerSettingsHelper.OpenServerSettings(srv, selectedNode.Data);
            }
        }
    }

    private void FrmServers_FormClosed(object sender, FormClosedEventArgs e)
    {
        // Closing this dialog returns the main window to the front.
        Program.MainForm.BringToFront();
    }

    private void MnuRefreshCamList_Click(object sender, EventArgs e)
    {
        CServer cServer = null;
        Node selectedNode = sites.SelectedNode;
        if (selectedNode is Dvr)
        {
            cServer = LocalServices.DvrServers[CTreeViewClient.GetTVCGetGUID(selectedNode.Data)];
        }
        if (cServer != null)
        {
            // Reloads the selected server's tree in the main window; the menu is shown only for
            // logged-on DVRs.
            Program.MainForm.RefreshServerTree(cServer, true, true, true);
        }
    }

    /// <summary>
    /// The camera-list menu appears at the cursor only when the selected node is a logged-on DVR.
    /// </summary>
    private void Sites_MouseRightButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
    {
        Node selectedNode = sites.SelectedNode;
        if (selectedNode is Dvr && LocalServices.DvrServers[CTreeViewClient.GetTVCGetGUID(selectedNode.Data)].LoggedOn)
        {
            ((ToolStripDropDown)contextMenuStripRefreshCamList).Show(Cursor.Position);
        }
    }

    /// <summary>
    /// Recomputes every button from the selected node and mirrors the selection into the main
    /// window's tree. Group nodes select and match the expanded state of the same group there.
    /// Section nodes select the same kind of section in the main window's copy of the parent group.
    /// Dvr nodes select the server's node there.
    /// </summary>
    private void Sites_NodeSelected(object sender, NodeMouseEventArgs e)
    {
        Node selectedNode = sites.SelectedNode;
        btnConnect.Enabled = selectedNode is Dvr;
        btnConnectAs.Enabled = selectedNode is Dvr;
        btnDisconnect.Enabled = selectedNode is Dvr && LocalServices.DvrServers[CTreeViewClient.GetTVCGetGUID(selectedNode.Data)].LoggedOn;
        bool enabled = selectedNode is Dvr && LocalServices.DvrServers.Count != 0 && !LocalServices.VCM.UsingVCMSettings && Program.LoggedOnUser.IsAdministrator() && !(bool)ClientSettings.SettingsManager.GetSettingInstance<StartupSettings>().UseClientAsMainInterface;
        btnRemoveServer.Enabled = enabled;
        btnEditServer.Enabled = enabled;
        // Editing and removing a group are allowed only for groups with a non-empty key, which
        // rules out the default group.
        btnEditServerGroup.Enabled = selectedNode is ServerGroup && selectedNode.Data.Length > 0;
        btnRemoveServerGroup.Enabled = selectedNode is ServerGroup && selectedNode.Data.Length > 0;
        if (selectedNode is ServerGroup)
        {
            ServerGroup serverGroup = Program.MainForm.Sites.GetServerGroup(selectedNode.Data);
            if (serverGroup != null)
            {
                ((Node)serverGroup).IsSelected = true;
                ((Node)serverGroup).IsExpanded = selectedNode.IsExpanded;
            }
            btnSettings.Enabled = false;
            btnRegister.Enabled = false;
            btnQRCode.Enabled = false;
        }
        else if (selectedNode is Section)
        {
            ServerGroup serverGroup2 = Program.MainForm.Sites.GetServerGroup(selectedNode.Parent.Data);
            if (serverGroup2 != null)
            {
                ((Node)serverGroup2).IsSelected = true;
                ((Node)serverGroup2).IsExpanded = true;
                if (selectedNode is ReviewStationSection)
                {
                    // SingleOrDefault returns null when the group has no section of that kind, and
                    // then only the group stays selected.
                    Node node = ((Node)serverGroup2).Children.SingleOrDefault((Node s) => s is ReviewStationSection);
                    if (node != null)
                    {
                        node.IsSelected = true;
                        node.IsExpanded = selectedNode.IsExpanded;
                    }
                }
                else if (selectedNode is ServersSection)
                {
                    Node node2 = ((Node)serverGroup2).Children.SingleOrDefault((Node s) => s is ServersSection);
                    if (node2 != null)
                    {
                        node2.IsSelected = true;
                        node2.IsExpanded = selectedNode.IsExpanded;
                    }
                }
                Program.MainForm.Sites.BringSelectedItemToView(null);
            }
            btnSettings.Enabled = false;
            btnRegister.Enabled = false;
            btnQRCode.Enabled = false;
        }
        else if (selectedNode is Dvr)
        {
            CServer cServer = LocalServices.DvrServers[CTreeViewClient.GetTVCGetGUID(selectedNode.Data)];
            // Edit stays enabled only if the earlier checks passed and the server also has Persist
            // set.
            btnEditServer.Enabled &= cServer.Persist;
            btnSettings.Enabled = cServer.LoggedOn && cServer.HasPermission(50) && !cServer.IsReviewStation;
            btnRegister.Enabled = true;
            btnQRCode.Enabled = cServer.LoggedOn;
            Node dvrFromSideTree = Program.MainForm.GetDvrFromSideTree(cServer);
            if (dvrFromSideTree != null)
            {
                dvrFromSideTree.IsSelected = true;
                Program.MainForm.Sites.BringSelectedItemToView(null);
            }
        }
        else
        {
            btnSettings.Enabled = false;
            btnRegister.Enabled = false;
            btnQRCode.Enabled = false;
        }
    }

    /// <summary>
    /// Sets the node's icon from the server, copies it to the matching node in the main window, and
    /// clears that node there when the server is not logged on.
    /// </summary>
    private void UpdateNodeIcon(Node node)
    {
        string tVCGetGUID = CTreeViewClient.GetTVCGetGUID(node.Data);
        CServer cServer = LocalServices.DvrServers[tVCGetGUID];
        node.Icon = cServer.IconKey;
        Node dvrFromSideTree = Program.MainForm.GetDvrFromSideTree(cServer);
        if (dvrFromSideTree != null)
        {
            dvrFromSideTree.Icon = node.Icon;
            if (!cServer.LoggedOn)
            {
                Program.MainForm.Sites.ClearDvr(dvrFromSideTree);
            }
        }
    }

    private void UpdateServerAlarmSettings(CServer srv, frmServer frmSvrSetting)
    {
        srv.AlarmPullMode = frmSvrSetting.chkServerAlarms.Checked;
        // The dialog interval is in seconds and is stored in milliseconds: 2.5 becomes 2500.
        srv.AlarmPullIntervalMillSec = (int)(frmSvrSetting.udServerAlarmsCheckInterval.Value * 1000m);
        // The server is removed by serial number and added again, so alarm pulling uses the
        // updated settings.
        LocalServices.AlarmsModule.RemoveAlarmPullModeServer(srv.SerialNumber);
        LocalServices.AlarmsModule.AddAlarmPullModeServer(srv.SerialNumber, srv.UseVigilConnect);
    }

    private void UpdateServerLivePosSettings(CServer srv, frmServer frmSvrSetting)
    {
        srv.POSCheckMode = frmSvrSetting.chkLivePOS.Checked;
        // The cast drops any fraction: 7.9 would become 7.
        srv.POSCheckIntervalSec = (int)frmSvrSetting.udLivePOS.Value;
        LocalServices.PosModule.POSLiveEngine.ChangePOSLiveServerSettings(srv, srv.POSCheckIntervalSec, srv.POSCheckMode);
    }

    private void UpdateServerLiveRelaySettings(CServer srv, frmServer frmSvrSetting)
    {
        // The server is removed from the relay updater first, then added back only when logged on,
        // so a logged-off server is not polled.
        LocalServices.RelayUpdater.RemoveServer(srv);
        srv.LiveRelayMode = frmSvrSetting.chkRelay.Checked;
        srv.LiveRelayIntervalSec = (int)frmSvrSetting.udRelay.Value;
        if (srv.LoggedOn)
        {
            LocalServices.RelayUpdater.AddServer(srv);
        }
    }

    void IWndStatusSerializable.LoadWndStateAndDesktopBounds()
    {
        _wndStatusPersistence.LoadWndStateAndDesktopBounds();
    }

    void IWndStatusSerializable.SaveWndStateAndDesktopBounds()
    {
        _wndStatusPersistence.SaveWndStateAndDesktopBounds();
    }

    /// <summary>
    /// Loads the window icon through the theme manager, which can replace the icon set by the
    /// designer.
    /// </summary>
    protected override void LoadResourceIcons()
    {
        Icon = VigilThemeManager.LoadResourceIcon(Icon, "servers_ico");
    }

    /// <summary>
    /// Designer layout: a two-column table holds the tree on the left across two rows, server
    /// buttons top right, group buttons below them, and the status label in the third row across
    /// both columns. The captions set here are replaced by LoadResourceStrings, and the image list
    /// keys name the online, offline and warning icon variants.
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(VIGILClient.DVRsSetup.frmServers));
        this.imageListForListView = new System.Windows.Forms.ImageList(this.components);
        this.contextMenuStripRefreshCamList = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.mnuRefreshCamList = new System.Windows.Forms.ToolStripMenuItem();
        this.groupBoxServers = new System.Windows.Forms.GroupBox();
        this.hostForSites = new System.Windows.Forms.Integration.ElementHost();
        this.gbServerGroup = new System.Windows.Forms.GroupBox();
        this.flowLayoutPanelServerGroup = new System.Windows.Forms.FlowLayoutPanel();
        this.btnAddServerGroup = new System.Windows.Forms.Button();
        this.btnRemoveServerGroup = new System.Windows.Forms.Button();
        this.btnEditServerGroup = new System.Windows.Forms.Button();
        this.gbServer = new System.Windows.Forms.GroupBox();
        this.flowLayoutPanelServer = new System.Windows.Forms.FlowLayoutPanel();
        this.btnConnectAll = new System.Windows.Forms.Button();
        this.btnConnect = new System.Windows.Forms.Button();
        this.btnConnectAs = new System.Windows.Forms.Button();
        this.btnDisconnect = new System.Windows.Forms.Button();
        this.btnAddServer = new System.Windows.Forms.Button();
        this.btnRemoveServer = new System.Windows.Forms.Button();
        this.btnEditServer = new System.Windows.Forms.Button();
        this.btnSettings = new System.Windows.Forms.Button();
        this.btnRegister = new System.Windows.Forms.Button();
        this.btnQRCode = new System.Windows.Forms.Button();
        this.tableLayoutPanelServers = new System.Windows.Forms.TableLayoutPanel();
        this.lblStatus = new System.Windows.Forms.Label();
        this.contextMenuStripRefreshCamList.SuspendLayout();
        this.groupBoxServers.SuspendLayout();
        this.gbServerGroup.SuspendLayout();
        this.flowLayoutPanelServerGroup.SuspendLayout();
        this.gbServer.SuspendLayout();
        this.flowLayoutPanelServer.SuspendLayout();
        this.tableLayoutPanelServers.SuspendLayout();
        this.SuspendLayout();
        // 
        // imageListForListView
        // 
        this.imageListForListView.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
        this.imageListForListView.ImageStream = ((System.Windows.Forms.ImageListStreamer)(componentResourceManager.GetObject("imageListForListView.ImageStream")));
        this.imageListForListView.TransparentColor = System.Drawing.Color.Silver;
        this.imageListForListView.Images.SetKeyName(0, "Online");
        this.imageListForListView.Images.SetKeyName(1, "Offline");
        this.imageListForListView.Images.SetKeyName(2, "OnlineWarning");
        this.imageListForListView.Images.SetKeyName(3, "ReviewStationOnline");
        this.imageListForListView.Images.SetKeyName(4, "ReviewStationOffline");
        this.imageListForListView.Images.SetKeyName(5, "ReviewStationOnlineWarning");
        this.imageListForListView.Images.SetKeyName(6, "UdpSimulatedDvrOffline");
        this.imageListForListView.Images.SetKeyName(7, "UdpSimulatedDvrOffline_rtl");
        this.imageListForListView.Images.SetKeyName(8, "UdpSimulatedDvrOfflineWarning");
        this.imageListForListView.Images.SetKeyName(9, "UdpSimulatedDvrOfflineWarning_rtl");
        this.imageListForListView.Images.SetKeyName(10, "UdpSimulatedDvrOnline");
        this.imageListForListView.Images.SetKeyName(11, "UdpSimulatedDvrOnline_rtl");
        this.imageListForListView.Images.SetKeyName(12, "HikServerOffline.png");
        this.imageListForListView.Images.SetKeyName(13, "HikServerOnline.png");
        this.imageListForListView.Images.SetKeyName(14, "HikServerWarning.png");
        // 
        // contextMenuStripRefreshCamList
        // 
        this.contextMenuStripRefreshCamList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuRefreshCamList});
        this.contextMenuStripRefreshCamList.Name = "contextMenuStripRefreshCamList";
        this.contextMenuStripRefreshCamList.Size = new System.Drawing.Size(182, 26);
        // 
        // mnuRefreshCamList
        // 
        this.mnuRefreshCamList.Name = "mnuRefreshCamList";
        this.mnuRefreshCamList.Size = new System.Drawing.Size(181, 22);
        this.mnuRefreshCamList.Text = "mnuRefreshCamList";
        this.mnuRefreshCamList.Click += new System.EventHandler(this.MnuRefreshCamList_Click);
        // 
        // groupBoxServers
        // 
        this.groupBoxServers.Controls.Add(this.hostForSites);
        this.groupBoxServers.Dock = System.Windows.Forms.DockStyle.Fill;
        this.groupBoxServers.Location = new System.Drawing.Point(11, 11);
        this.groupBoxServers.Name = "groupBoxServers";
        this.groupBoxServers.Padding = new System.Windows.Forms.Padding(8, 3, 8, 8);
        this.tableLayoutPanelServers.SetRowSpan(this.groupBoxServers, 2);
        this.groupBoxServers.Size = new System.Drawing.Size(404, 453);
        this.groupBoxServers.TabIndex = 13;
        this.groupBoxServers.TabStop = false;
        this.groupBoxServers.Text = "Server Groups";
        // 
        // hostForSites
        // 
        this.hostForSites.Dock = System.Windows.Forms.DockStyle.Fill;
        this.hostForSites.Location = new System.Drawing.Point(8, 17);
        this.hostForSites.Name = "hostForSites";
        this.hostForSites.Size = new System.Drawing.Size(388, 428);
        this.hostForSites.TabIndex = 6;
        this.hostForSites.Text = "elementHost1";
        // 
        // gbServerGroup
        // 
        this.gbServerGroup.AutoSize = true;
        this.gbServerGroup.Controls.Add(this.flowLayoutPanelServerGroup);
        this.gbServerGroup.Dock = System.Windows.Forms.DockStyle.Fill;
        this.gbServerGroup.Location = new System.Drawing.Point(421, 355);
        this.gbServerGroup.Name = "gbServerGroup";
        this.gbServerGroup.Size = new System.Drawing.Size(163, 109);
        this.gbServerGroup.TabIndex = 11;
        this.gbServerGroup.TabStop = false;
        this.gbServerGroup.Text = "_Server Group";
        // 
        // flowLayoutPanelServerGroup
        // 
        this.flowLayoutPanelServerGroup.AutoSize = true;
        this.flowLayoutPanelServerGroup.BackColor = System.Drawing.SystemColors.Control;
        this.flowLayoutPanelServerGroup.Controls.Add(this.btnAddServerGroup);
        this.flowLayoutPanelServerGroup.Controls.Add(this.btnRemoveServerGroup);
        this.flowLayoutPanelServerGroup.Controls.Add(this.btnEditServerGroup);
        this.flowLayoutPanelServerGroup.Dock = System.Windows.Forms.DockStyle.Fill;
        this.flowLayoutPanelServerGroup.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
        this.flowLayoutPanelServerGroup.Location = new System.Drawing.Point(3, 17);
        this.flowLayoutPanelServerGroup.Name = "flowLayoutPanelServerGroup";
        this.flowLayoutPanelServerGroup.Size = new System.Drawing.Size(157, 89);
        this.flowLayoutPanelServerGroup.TabIndex = 7;
        // 
        // btnAddServerGroup
        // 
        this.btnAddServerGroup.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.btnAddServerGroup.BackColor = System.Drawing.SystemColors.Control;
        this.btnAddServerGroup.FlatStyle = System.Windows.Forms.FlatStyle.System;
        this.btnAddServerGroup.ForeColor = System.Drawing.SystemColors.ControlText;
        this.btnAddServerGroup.Location = new System.Drawing.Point(3, 3);
        this.btnAddServerGroup.Name = "btnAddServerGroup";
        this.btnAddServerGroup.RightToLeft = System.Windows.Forms.RightToLeft.No;
        this.btnAddServerGroup.Size = new System.Drawing.Size(151, 23);
        this.btnAddServerGroup.TabIndex = 8;
        this.btnAddServerGroup.Text = "_&Add";
        this.btnAddServerGroup.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.btnAddServerGroup.UseVisualStyleBackColor = false;
        this.btnAddServerGroup.Click += new System.EventHandler(this.BtnAddServerGroup_Click);
        // 
        // btnRemoveServerGroup
        // 
        this.btnRemoveServerGroup.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.btnRemoveServerGroup.AutoSize = true;
        this.btnRemoveServerGroup.BackColor = System.Drawing.SystemColors.Control;
        this.btnRemoveServerGroup.Enabled = false;
        this.btnRemoveServerGroup.FlatStyle = System.Windows.Forms.FlatStyle.System;
        this.btnRemoveServerGroup.ForeColor = System.Drawing.SystemColors.ControlText;
        this.btnRemoveServerGroup.Location = new System.Drawing.Point(3, 32);
        this.btnRemoveServerGroup.Name = "btnRemoveServerGroup";
        this.btnRemoveServerGroup.RightToLeft = System.Windows.Forms.RightToLeft.No;
        this.btnRemoveServerGroup.Size = new System.Drawing.Size(151, 24);
        this.btnRemoveServerGroup.TabIndex = 9;
        this.btnRemoveServerGroup.Text = "_&Remove";
        this.btnRemoveServerGroup.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.btnRemoveServerGroup.UseVisualStyleBackColor = false;
        this.btnRemoveServerGroup.Click += new System.EventHandler(this.BtnRemoveServerGroup_Click);
        // 
        // btnEditServerGroup
        // 
        this.btnEditServerGroup.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.btnEditServerGroup.AutoSize = true;
        this.btnEditServerGroup.BackColor = System.Drawing.SystemColors.Control;
        this.btnEditServerGroup.Enabled = false;
        this.btnEditServerGroup.FlatStyle = System.Windows.Forms.FlatStyle.System;
        this.btnEditServerGroup.ForeColor = System.Drawing.SystemColors.ControlText;
        this.btnEditServerGroup.Location = new System.Drawing.Point(3, 62);
        this.btnEditServerGroup.Name = "btnEditServerGroup";
        this.btnEditServerGroup.RightToLeft = System.Windows.Forms.RightToLeft.No;
        this.btnEditServerGroup.Size = new System.Drawing.Size(151, 24);
        this.btnEditServerGroup.TabIndex = 10;
        this.btnEditServerGroup.Text = "_&Edit";
        this.btnEditServerGroup.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.btnEditServerGroup.UseVisualStyleBackColor = false;
        this.btnEditServerGroup.Click += new System.EventHandler(this.BtnEditServerGroup_Click);
        // 
        // gbServer
        // 
        this.gbServer.AutoSize = true;
        this.gbServer.Controls.Add(this.flowLayoutPanelServer);
        this.gbServer.Dock = System.Windows.Forms.DockStyle.Fill;
        this.gbServer.Location = new System.Drawing.Point(421, 11);
        this.gbServer.Name = "gbServer";
        this.gbServer.Size = new System.Drawing.Size(163, 338);
        this.gbServer.TabIndex = 12;
        this.gbServer.TabStop = false;
        this.gbServer.Text = "_Server";
        // 
        // flowLayoutPanelServer
        // 
        this.flowLayoutPanelServer.AutoSize = true;
        this.flowLayoutPanelServer.BackColor = System.Drawing.SystemColors.Control;
        this.flowLayoutPanelServer.Controls.Add(this.btnConnectAll);
        this.flowLayoutPanelServer.Controls.Add(this.btnConnect);
        this.flowLayoutPanelServer.Controls.Add(this.btnConnectAs);
        this.flowLayoutPanelServer.Controls.Add(this.btnDisconnect);
        this.flowLayoutPanelServer.Controls.Add(this.btnAddServer);
        this.flowLayoutPanelServer.Controls.Add(this.btnRemoveServer);
        this.flowLayoutPanelServer.Controls.Add(this.btnEditServer);
        this.flowLayoutPanelServer.Controls.Add(this.btnSettings);
        this.flowLayoutPanelServer.Controls.Add(this.btnRegister);
        this.flowLayoutPanelServer.Controls.Add(this.btnQRCode);
        this.flowLayoutPanelServer.Dock = System.Windows.Forms.DockStyle.Fill;
        this.flowLayoutPanelServer.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
        this.flowLayoutPanelServer.Location = new System.Drawing.Point(3, 17);
        this.flowLayoutPanelServer.Name = "flowLayoutPanelServer";
        this.flowLayoutPanelServer.Size = new System.Drawing.Size(157, 318);
        this.flowLayoutPanelServer.TabIndex = 7;
        // 
        // btnConnectAll
        // 
        this.btnConnectAll.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.btnConnectAll.AutoSize = true;
        this.btnConnectAll.BackColor = System.Drawing.SystemColors.Control;
        this.btnConnectAll.Enabled = false;
        this.btnConnectAll.FlatStyle = System.Windows.Forms.FlatStyle.System;
        this.btnConnectAll.ForeColor = System.Drawing.SystemColors.ControlText;
        this.btnConnectAll.Location = new System.Drawing.Point(3, 3);
        this.btnConnectAll.Name = "btnConnectAll";
        this.btnConnectAll.RightToLeft = System.Windows.Forms.RightToLeft.No;
        this.btnConnectAll.Size = new System.Drawing.Size(151, 24);
        this.btnConnectAll.TabIndex = 1;
        this.btnConnectAll.Text = "_&Connect All";
        this.btnConnectAll.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.btnConnectAll.UseVisualStyleBackColor = false;
        this.btnConnectAll.Click += new System.EventHandler(this.BtnConnectAll_Click);
        // 
        // btnConnect
        // 
        this.btnConnect.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.btnConnect.AutoSize = true;
        this.btnConnect.BackColor = System.Drawing.SystemColors.Control;
        this.btnConnect.Enabled = false;
        this.btnConnect.FlatStyle = System.Windows.Forms.FlatStyle.System;
        this.btnConnect.ForeColor = System.Drawing.SystemColors.ControlText;
        this.btnConnect.Location = new System.Drawing.Point(3, 33);
        this.btnConnect.Name = "btnConnect";
        this.btnConnect.RightToLeft = System.Windows.Forms.RightToLeft.No;
        this.btnConnect.Size = new System.Drawing.Size(151, 24);
        this.btnConnect.TabIndex = 2;
        this.btnConnect.Text = "_C&onnect";
        this.btnConnect.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.btnConnect.UseVisualStyleBackColor = false;
        this.btnConnect.Click += new System.EventHandler(this.BtnConnect_Click);
        // 
        // btnConnectAs
        // 
        this.btnConnectAs.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.btnConnectAs.AutoSize = true;
        this.btnConnectAs.BackColor = System.Drawing.SystemColors.Control;
        this.btnConnectAs.Enabled = false;
        this.btnConnectAs.FlatStyle = System.Windows.Forms.FlatStyle.System;
        this.btnConnectAs.ForeColor = System.Drawing.SystemColors.ControlText;
        this.btnConnectAs.Location = new System.Drawing.Point(3, 63);
        this.btnConnectAs.Name = "btnConnectAs";
        this.btnConnectAs.RightToLeft = System.Windows.Forms.RightToLeft.No;
        this.btnConnectAs.Size = new System.Drawing.Size(151, 24);
        this.btnConnectAs.TabIndex = 3;
        this.btnConnectAs.Text = "_Co&nnect As...";
        this.btnConnectAs.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.btnConnectAs.UseVisualStyleBackColor = false;
        this.btnConnectAs.Click += new System.EventHandler(this.BtnConnectAs_Click);
        // 
        // btnDisconnect
        // 
        this.btnDisconnect.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.btnDisconnect.AutoSize = true;
        this.btnDisconnect.BackColor = System.Drawing.SystemColors.Control;
        this.btnDisconnect.Enabled = false;
        this.btnDisconnect.FlatStyle = System.Windows.Forms.FlatStyle.System;
        this.btnDisconnect.ForeColor = System.Drawing.SystemColors.ControlText;
        this.btnDisconnect.Location = new System.Drawing.Point(3, 93);
        this.btnDisconnect.Name = "btnDisconnect";
        this.btnDisconnect.RightToLeft = System.Windows.Forms.RightToLeft.No;
        this.btnDisconnect.Size = new System.Drawing.Size(151, 24);
        this.btnDisconnect.TabIndex = 4;
        this.btnDisconnect.Text = "_&Disconnect";
        this.btnDisconnect.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.btnDisconnect.UseVisualStyleBackColor = false;
        this.btnDisconnect.Click += new System.EventHandler(this.BtnDisconnect_Click);
        // 
        // btnAddServer
        // 
        this.btnAddServer.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.btnAddServer.AutoSize = true;
        this.btnAddServer.BackColor = System.Drawing.SystemColors.Control;
        this.btnAddServer.FlatStyle = System.Windows.Forms.FlatStyle.System;
        this.btnAddServer.ForeColor = System.Drawing.SystemColors.ControlText;
        this.btnAddServer.Location = new System.Drawing.Point(3, 132);
        this.btnAddServer.Margin = new System.Windows.Forms.Padding(3, 12, 3, 3);
        this.btnAddServer.Name = "btnAddServer";
        this.btnAddServer.RightToLeft = System.Windows.Forms.RightToLeft.No;
        this.btnAddServer.Size = new System.Drawing.Size(151, 24);
        this.btnAddServer.TabIndex = 5;
        this.btnAddServer.Text = "_&Add";
        this.btnAddServer.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.btnAddServer.UseVisualStyleBackColor = false;
        this.btnAddServer.Click += new System.EventHandler(this.BtnAddServer_Click);
        // 
        // btnRemoveServer
        // 
        this.btnRemoveServer.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.btnRemoveServer.AutoSize = true;
        this.btnRemoveServer.BackColor = System.Drawing.SystemColors.Control;
        this.btnRemoveServer.Enabled = false;
        this.btnRemoveServer.FlatStyle = System.Windows.Forms.FlatStyle.System;
        this.btnRemoveServer.ForeColor = System.Drawing.SystemColors.ControlText;
        this.btnRemoveServer.Location = new System.Drawing.Point(3, 162);
        this.btnRemoveServer.Name = "btnRemoveServer";
        this.btnRemoveServer.RightToLeft = System.Windows.Forms.RightToLeft.No;
        this.btnRemoveServer.Size = new System.Drawing.Size(151, 24);
        this.btnRemoveServer.TabIndex = 6;
        this.btnRemoveServer.Text = "_&Remove";
        this.btnRemoveServer.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.btnRemoveServer.UseVisualStyleBackColor = false;
        this.btnRemoveServer.Click += new System.EventHandler(this.BtnRemoveServer_Click);
        // 
        // btnEditServer
        // 
        this.btnEditServer.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.btnEditServer.AutoSize = true;
        this.btnEditServer.BackColor = System.Drawing.SystemColors.Control;
        this.btnEditServer.Enabled = false;
        this.btnEditServer.FlatStyle = System.Windows.Forms.FlatStyle.System;
        this.btnEditServer.ForeColor = System.Drawing.SystemColors.ControlText;
        this.btnEditServer.Location = new System.Drawing.Point(3, 192);
        this.btnEditServer.Name = "btnEditServer";
        this.btnEditServer.RightToLeft = System.Windows.Forms.RightToLeft.No;
        this.btnEditServer.Size = new System.Drawing.Size(151, 24);
        this.btnEditServer.TabIndex = 7;
        this.btnEditServer.Text = "_&Edit";
        this.btnEditServer.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.btnEditServer.UseVisualStyleBackColor = false;
        this.btnEditServer.Click += new System.EventHandler(this.BtnEditServer_Click);
        // 
        // btnSettings
        // 
        this.btnSettings.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.btnSettings.AutoSize = true;
        this.btnSettings.BackColor = System.Drawing.SystemColors.Control;
        this.btnSettings.FlatStyle = System.Windows.Forms.FlatStyle.System;
        this.btnSettings.ForeColor = System.Drawing.SystemColors.ControlText;
        this.btnSettings.Location = new System.Drawing.Point(3, 231);
        this.btnSettings.Margin = new System.Windows.Forms.Padding(3, 12, 3, 3);
        this.btnSettings.Name = "btnSettings";
        this.btnSettings.RightToLeft = System.Windows.Forms.RightToLeft.No;
        this.btnSettings.Size = new System.Drawing.Size(151, 24);
        this.btnSettings.TabIndex = 8;
        this.btnSettings.Text = "_DVR &Settings";
        this.btnSettings.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.btnSettings.UseVisualStyleBackColor = false;
        this.btnSettings.Click += new System.EventHandler(this.BtnSettings_Click);
        // 
        // btnRegister
        // 
        this.btnRegister.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.btnRegister.AutoSize = true;
        this.btnRegister.BackColor = System.Drawing.SystemColors.Control;
        this.btnRegister.Enabled = false;
        this.btnRegister.FlatStyle = System.Windows.Forms.FlatStyle.System;
        this.btnRegister.ForeColor = System.Drawing.SystemColors.ControlText;
        this.btnRegister.Location = new System.Drawing.Point(3, 261);
        this.btnRegister.Name = "btnRegister";
        this.btnRegister.RightToLeft = System.Windows.Forms.RightToLeft.No;
        this.btnRegister.Size = new System.Drawing.Size(151, 24);
        this.btnRegister.TabIndex = 9;
        this.btnRegister.Text = "_Remote Register";
        this.btnRegister.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.btnRegister.UseVisualStyleBackColor = false;
        this.btnRegister.Click += new System.EventHandler(this.BtnRegister_Click);
        // 
        // btnQRCode
        // 
        this.btnQRCode.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.btnQRCode.AutoSize = true;
        this.btnQRCode.BackColor = System.Drawing.SystemColors.Control;
        this.btnQRCode.FlatStyle = System.Windows.Forms.FlatStyle.System;
        this.btnQRCode.ForeColor = System.Drawing.SystemColors.ControlText;
        this.btnQRCode.Location = new System.Drawing.Point(3, 291);
        this.btnQRCode.Name = "btnQRCode";
        this.btnQRCode.RightToLeft = System.Windows.Forms.RightToLeft.No;
        this.btnQRCode.Size = new System.Drawing.Size(151, 24);
        this.btnQRCode.TabIndex = 10;
        this.btnQRCode.Text = "_QR Code";
        this.btnQRCode.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.btnQRCode.UseVisualStyleBackColor = false;
        this.btnQRCode.Click += new System.EventHandler(this.BtnQRCode_Click);
        // 
        // tableLayoutPanelServers
        // 
        this.tableLayoutPanelServers.AutoSize = true;
        this.tableLayoutPanelServers.ColumnCount = 2;
        this.tableLayoutPanelServers.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.tableLayoutPanelServers.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.tableLayoutPanelServers.Controls.Add(this.groupBoxServers, 0, 0);
        this.tableLayoutPanelServers.Controls.Add(this.gbServerGroup, 1, 1);
        this.tableLayoutPanelServers.Controls.Add(this.gbServer, 1, 0);
        this.tableLayoutPanelServers.Controls.Add(this.lblStatus, 0, 2);
        this.tableLayoutPanelServers.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tableLayoutPanelServers.Location = new System.Drawing.Point(0, 0);
        this.tableLayoutPanelServers.Name = "tableLayoutPanelServers";
        this.tableLayoutPanelServers.Padding = new System.Windows.Forms.Padding(8);
        this.tableLayoutPanelServers.RowCount = 3;
        this.tableLayoutPanelServers.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutPanelServers.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutPanelServers.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutPanelServers.Size = new System.Drawing.Size(595, 467);
        this.tableLayoutPanelServers.TabIndex = 14;
        // 
        // lblStatus
        // 
        this.lblStatus.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.lblStatus.AutoSize = true;
        this.tableLayoutPanelServers.SetColumnSpan(this.lblStatus, 2);
        this.lblStatus.Location = new System.Drawing.Point(11, 467);
        this.lblStatus.Name = "lblStatus";
        this.lblStatus.Size = new System.Drawing.Size(0, 13);
        this.lblStatus.TabIndex = 14;
        // 
        // frmServers
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.AutoScroll = true;
        this.AutoSize = true;
        this.BackColor = System.Drawing.SystemColors.Control;
        this.ClientSize = new System.Drawing.Size(595, 467);
        this.Controls.Add(this.tableLayoutPanelServers);
        this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        this.Icon = ((System.Drawing.Icon)(componentResourceManager.GetObject("$this.Icon")));
        this.Location = new System.Drawing.Point(441, 366);
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "frmServers";
        this.RightToLeft = System.Windows.Forms.RightToLeft.No;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "Servers";
        this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmServers_FormClosed);
        this.Load += new System.EventHandler(this.FrmServers_Load);
        this.contextMenuStripRefreshCamList.ResumeLayout(false);
        this.groupBoxServers.ResumeLayout(false);
        this.gbServerGroup.ResumeLayout(false);
        this.gbServerGroup.PerformLayout();
        this.flowLayoutPanelServerGroup.ResumeLayout(false);
        this.flowLayoutPanelServerGroup.PerformLayout();
        this.gbServer.ResumeLayout(false);
        this.gbServer.PerformLayout();
        this.flowLayoutPanelServer.ResumeLayout(false);
        this.flowLayoutPanelServer.PerformLayout();
        this.tableLayoutPanelServers.ResumeLayout(false);
        this.tableLayoutPanelServers.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();

    }
}
