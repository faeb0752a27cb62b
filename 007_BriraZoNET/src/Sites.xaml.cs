using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using System.Collections.ObjectModel;

namespace BriraZo.NET
{
    /// <summary>
    /// Interaction logic for Sites.xaml
    /// </summary>
    public partial class Sites : UserControl
    {
        #region Features

        /// <summary>
        /// The collection of ServerGroups displayed under this SitesControl
        /// </summary>
        public ObservableCollection<ServerGroup> ServerGroups;

        private TreeViewItem _selectedTreeViewItem; // The TreeViewItem that is currently selected
        private bool _nodeDraggable;                // Flag for detecting a TreeViewItem drag

        #endregion

        #region Events

        public event EventHandler<NodeMouseEventArgs> NodeMouseRightButtonDown; // On Node right-clicked .. return the Node parameter
        public event EventHandler<NodeMouseEventArgs> MouseLeftButtonDown;      // On Node clicked .. return the Node parameter
        public event EventHandler<NodeMouseEventArgs> NodeMouseLeftButtonDoubleClick; // On Node double-clicked .. return the Node parameter
        public event EventHandler<NodeMouseEventArgs> NodeExpanded;                  // On server expand .. return the Node parameter
        public event EventHandler<NodeMouseEventArgs> NodeSelected;              // On item selected .. return the Node parameter
        public event EventHandler<NodeMouseEventArgs> NodeChecked;               // On item checked .. return the Node parameter
        public event EventHandler<NodeMouseEventArgs> NodeUnchecked;             // On item unchecked .. return the Node parameter
        public event EventHandler<NodeMouseEventArgs> NodeDragged;               // On item MouseMove + LB down .. return the Node parameter

        #endregion

        #region Methods

        /// <summary>
        /// Initializes a new instance of the Sites Control
        /// </summary>
        public Sites()
        {
            // Apply Theme styling
            Resources.MergedDictionaries.Add(ThemeStyle.SharedDictionary);
            InitializeComponent();

            // Initialize ServerGroups collection and add a single ServerGroup with a default header
            ServerGroups = new ObservableCollection<ServerGroup> { new ServerGroup(NodeHeaders.Default, "", true, true) };
            // Subscribed after the initial group is added, so the single-group layout is not
            // applied until the collection first changes.
            ServerGroups.CollectionChanged += ServerGroupsCollectionChanged;
            SitesTree.ItemsSource = ServerGroups;
        }

        private void ServerGroupsCollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // With more than one group, every group header is shown and collapsed. With one group,
            // its header is hidden and it stays expanded, so its children look like top-level
            // items.
            if (ServerGroups.Count > 1)
            {
                // Show ServersGroup headers:
                SitesTree.Padding = new Thickness(0);
                foreach (ServerGroup serverGroup in ServerGroups)
                {
                    serverGroup.ShowNode = true;
                    serverGroup.IsExpanded = false;
                }
            }
            else
            {
                // Hide ServersGroup headers:
                SitesTree.Padding = new Thickness(-20, -12, 0, 0);
                // Handles Clear(), which leaves the collection empty.
                if (ServerGroups.Count > 0)
                {
                    ServerGroups[0].ShowNode = false;
                    ServerGroups[0].IsExpanded = true;
                }
            }
        }

        public Node SelectedNode => SitesTree.SelectedItem as Node;

        public T GetNodeByData<T>(string data) where T : Node
        {
            foreach (ServerGroup root in ServerGroups)
            {
                T node = GetNode<T>(root, data);
                if (node != null)
                {
                    return node;
                }
            }
            return null;
        }

        /// <summary>
        /// Depth-first, pre-order and first match wins. If a match has the wrong type T, the result
        /// is null rather than a continued search.
        /// </summary>
        private T GetNode<T>(Node root, string data) where T : Node
        {
            // Data is compared with string equality, so a null argument matches nodes whose Data
            // is null.
            if (root.Data == data)
            {
                return root as T;
            }

            foreach (Node child in root.Children)
            {
                T node = GetNode<T>(child, data);
                if (node != null)
                {
                    return node;
                }
            }
            return null;
        }

        public T GetNodeParentByData<T>(string data) where T : Node
        {
            foreach (ServerGroup root in ServerGroups)
            {
                T parent = GetNodeParent<T>(root, data);
                if (parent != null)
                {
                    return parent;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the direct parent of the first child whose Data matches. It is null when the
        /// parent is not a T, and then the search moves on to later subtrees.
        /// </summary>
        private T GetNodeParent<T>(Node root, string data) where T : Node
        {
            foreach (Node child in root.Children)
            {
                if (child.Data == data)
                {
                    return root as T; 
                }

                T result = GetNodeParent<T>(child, data);
                if (result != null)
                {
                    return result;
                }
            }
            return null;
        }

        public IEnumerable<T> GetNodes<T>() where T : Node
        {
            List<T> result = new List<T>();

            foreach (ServerGroup root in ServerGroups)
            {
                result.AddRange(GetNodes<T>(root));
            }

            return result;
        }

        /// <summary>
        /// Collects every T in the subtree, including the root itself.
        /// </summary>
        private IEnumerable<T> GetNodes<T>(Node root) where T : Node
        {
            List<T> result = new List<T>();

            if (root is T)
            {
                result.Add(root as T);
            }

            foreach (Node child in root.Children)
            {
                result.AddRange(GetNodes<T>(child));
            }

            return result;
        }

        /// <summary>
        /// Adds a ServerGroup
        /// </summary>
        /// <param name="serverGroup">A ServerGroup</param>
        public void AddServerGroup(ServerGroup serverGroup)
        {
            // Children are given the group's Data before the group is added, overwriting any Data
            // they already had.
            foreach (Node child in serverGroup.Children)
            {
                child.Data = serverGroup.Data;
            }

            // Adding triggers the collection-changed handler, which may reveal all group headers
            // and collapse them.
            ServerGroups.Add(serverGroup);
            this.RefreshScrollView();
        }

        /// <summary>
        /// Removes a ServerGroup
        /// </summary>
        /// <param name="data">Data value associated with the ServerGroup</param>
        public void RemoveServerGroup(string data)
        {
            // SingleOrDefault throws if two groups share the same Data.
            ServerGroup serverGroup = ServerGroups.SingleOrDefault(g => g.Data == data);
            if (serverGroup != null)
            {
                ServerGroups.Remove(serverGroup);
            }
        }

        /// <summary>
        /// Gets the ServerGroup given the data value
        /// </summary>
        /// <param name="data">Value representing the ServerGroup</param>
        /// <returns>The ServerGroup if it exists else the default group</returns>
        public ServerGroup GetServerGroup(string data)
        {
            // A matching group with non-empty Data wins. An empty key, or one with no match, falls
            // back to the group whose Data is null or empty.
            if (data != String.Empty)
            {
                ServerGroup serverGroup = ServerGroups.SingleOrDefault(s => s.Data == data);
                if (serverGroup != null)
                {
                    return serverGroup;
                }
            }

            // This is null when no default group exists, for instance after Clear(). Callers that
            // read serverGroup.Header will then throw.
            return ServerGroups.SingleOrDefault(s => string.IsNullOrEmpty(s.Data));
        }

        /// <summary>
        /// Adds dvr nodes
        /// </summary>
        /// <param name="dvrs">The collection of dvrs to add</param>
        public void AddDvrNodes(IEnumerable<Dvr> dvrs)
        {
            foreach (Dvr dvr in dvrs)
            {
                // ReviewStation goes under ReviewStationSection and every other Dvr goes under
                // ServersSection. The match uses the exact type, so subclasses of a section are
                // skipped.
                Type sectionType = dvr is ReviewStation ? typeof(ReviewStationSection) : typeof(ServersSection);
                ServerGroup serverGroup = GetServerGroup(dvr.ServerGroupData);

                // The group name is shown as a tooltip only for non-default groups.
                if (serverGroup.Header != NodeHeaders.Default)
                {
                    dvr.ToolTipText = serverGroup.Header;
                }

                // The same Dvr instance is added under every matching section. Parent ends up
                // pointing at the last one.
                foreach (Node section in serverGroup.Children.Where(s => s.GetType() == sectionType))
                {
                    Node dvrGroup = GenerateDvrGroup(section, dvr.Path);
                    dvr.Parent = dvrGroup;

                    dvrGroup.Children.Add(dvr);
                }
            }

            this.RefreshScrollView();
        }

        /// <summary>
        /// Add a Dvr
        /// </summary>
        /// <param name="dvrName">The Dvr name</param>
        /// <param name="dvrData">The Dvr data value</param>
        /// <param name="guid">The Dvr guid value</param>
        /// <param name="path">The path</param>
        /// <param name="isReviewStation">Flag indicating reviewstation target</param>
        /// <param name="isUdpSimulatedDvr">Flag indicating UdpSimulatedDvr target</param>
        /// <param name="isHikServer">Flag indicating HikServer target</param>
        /// <param name="serverGroupData">Group value</param>
        /// <param name="initializeWithDefaultTemplate">Flag indicating whether to 'template' to include initial header nodes</param>
        /// <param name="checkable">Flag indicating whether to show a checkbox next to the Node</param>
        /// <param name="isChecked">Flag indicating whether to show the checkbox as checked</param>
        /// <param name="refreshScrollView">Flag indicating whether the TreeView should be refreshed</param>
        /// <returns>The node that was just added to the tree</returns>
        public Dvr AddDvr(string dvrName, string dvrData, string guid, string path, bool isReviewStation, bool isUdpSimulatedDvr, bool isHikServer, string serverGroupData, bool initializeWithDefaultTemplate, bool checkable = false, bool isChecked = false, bool refreshScrollView = true)
        {
            Dvr dvr;
            if (isReviewStation)
            {
                dvr = new ReviewStation { Icon = "ReviewStationOffline" };
            }
            else if (isUdpSimulatedDvr)
            {
                dvr = new UdpCamera { Icon = "UdpSimulatedDvrOffline" };
            }
            else if (isHikServer)
            {
                dvr = new HikDvr { Icon = "HikServerOffline" };
            }
            else
            {
                dvr = new Server { Icon = "Offline" };
            }
            dvr.Header = dvrName;
            dvr.Data = dvrData;
            dvr.ServerGroupData = serverGroupData;
            dvr.Path = path;
            dvr.Guid = guid;
            dvr.IsChecked = isChecked;
            dvr.Checkable = checkable;

            ServerGroup serverGroup = GetServerGroup(serverGroupData);
            if (serverGroup.Header != NodeHeaders.Default)
            {
                dvr.ToolTipText = serverGroup.Header;
            }

            if (initializeWithDefaultTemplate)
            {
                dvr.InitializeChildrenWithDefaultTemplate();
            }

            // The section type depends only on isReviewStation. UdpCamera and HikDvr nodes go
            // under ServersSection.
            Type sectionType = isReviewStation ? typeof(ReviewStationSection) : typeof(ServersSection);
            foreach (Node section in serverGroup.Children.Where(s => s.GetType() == sectionType))
            {
                Node dvrGroup = GenerateDvrGroup(section, path);
                dvr.Parent = dvrGroup;

                dvrGroup.Children.Add(dvr);
            }

            // Pass false during bulk adds and refresh once at the end, to avoid a layout pass for
            // every Dvr.
            if (refreshScrollView)
            {
                this.RefreshScrollView();
            }

            return dvr;
        }

        /// <summary>
        /// Generates a group for a given path
        /// </summary>
        /// <param name="parent">The parent node</param>
        /// <param name="path">Path used to generate groups</param>
        /// <returns>Last Node generated</returns>
        private Node GenerateDvrGroup(Node parent, string path)
        {
            Node current = parent;

            // An empty path puts the Dvr straight under the section. Path must not be null.
            if (path.Length > 0)
            {
                // Create groups according to a given path .. recurse if groups already exist
                var pathParts = path.Split('\\');
                foreach (string pathPart in pathParts)
                {
                    if (pathPart != String.Empty)
                    {
                        // An existing child with the same Header is reused, whatever its type.
                        // SingleOrDefault throws if two siblings share that Header.
                        if (current.Children.Any(f => f.Header == pathPart))
                        {
                            current = current.Children.SingleOrDefault(f => f.Header == pathPart);
                        }
                        else
                        {
                            var folder = new Folder { Header = pathPart, Data = pathPart, Parent = current };
                            current.Children.Add(folder);
                            current = folder;
                        }
                    }
                }
            }

            // Only the deepest folder gets the DVRGroup icon. When a folder is reused, its icon is
            // set again.
            if (current != parent)
            {
                current.Icon = "DVRGroup";
            }
            return current;
        }

        /// <summary>
        /// Removes a Dvr
        /// </summary>
        /// <param name="dvrData">The dvr's key filename</param>
        /// <param name="serverGroupData">Server group name</param>
        public void RemoveDvr(string dvrData, string serverGroupData = "")
        {
            // The lookup and the removal both search all groups, so a Dvr nested in path folders
            // is removed too.
            Dvr dvr = GetNodeByData<Dvr>(dvrData);

            // Remove from current view
            foreach (var item in GetNodes<Node>())
            {
                if (item.Children.Contains(dvr))
                {
                    item.Children.Remove(dvr);
                }
            }

            // Cleared so bring-into-view does not scroll to a container that may have been
            // removed.
            _selectedTreeViewItem = null;
        }

        /// <summary>
        /// Moves a Dvr node to a Group
        /// </summary>
        /// <param name="data">The dvr datavalue</param>
        /// <param name="groupName">The searched group name</param>
        /// <param name="groupData">The searched group data</param>
        public void MoveDvrToGroup(string data, string groupName, string groupData)
        {
            Dvr dvr = GetNodeByData<Dvr>(data);

            if (dvr != null)
            {
                // The Dvr's direct parent, either a Section or a path Folder.
                Node originalGroup = GetNodeParentByData<Node>(data);

                // Create a new group if none exists
                if (ServerGroups.All(g => g.Data != groupData))
                {
                    AddServerGroup(new ServerGroup(groupName, groupData, true, true));
                    ServerGroups.Move(ServerGroups.Count - 1, 0);
                }

                ServerGroup moveToGroup = GetServerGroup(groupData);

                // Move
                originalGroup.Children.Remove(dvr);
                if (dvr is ReviewStation)
                {
                    // Single throws unless the target group has exactly one section of that kind.
                    moveToGroup.Children.Single(s => s is ReviewStationSection).Children.Add(dvr);
                }
                else
                {
                    moveToGroup.Children.Single(s => s is ServersSection).Children.Add(dvr);
                }

                dvr.ServerGroupData = moveToGroup.Data;
            }
        }

        /// <summary>
        /// Gets all cameras
        /// </summary>
        /// <param name="nodes">Collection of nodes</param>
        /// <returns>Collection of cameras</returns>
        public List<CameraNode> GetAllCameras(IEnumerable<Node> nodes = null)
        {
            if (nodes == null)
            {
                return GetAllCameras(ServerGroups.AsEnumerable());
            }

            List<CameraNode> result = new List<CameraNode>();
            foreach (var node in nodes)
            {
                // Recursion stops at a camera, so cameras nested under a camera are not collected.
                if (node is CameraNode)
                {
                    result.Add(node as CameraNode);
                }
                else if (node.Children.Count > 0)
                {
                    result.AddRange(GetAllCameras(node.Children));
                }
            }

            return result;
        }

        /// <summary>
        /// Adds a camera
        /// </summary>
        /// <param name="cameraKey">The camera key value</param>
        /// <param name="header">The camera's header</param>
        /// <param name="icon">The camera's icon</param>
        /// <param name="defaultIcon">The camera's default icon</param>
        /// <param name="dvrData">The dvr key value</param>
        /// <param name="isUdpSimulatedDvr">Flag indicating UdpSimulatedDvr target</param>
        /// <returns>The node created</returns>
        public CameraNode AddCamera(string cameraKey, string header, string icon, string defaultIcon, string dvrData, bool isUdpSimulatedDvr)
        {
            Dvr dvr = GetNodeByData<Dvr>(dvrData);
            // GetNodeByData returns null for an unknown dvrData, which then fails when children
            // are added.
            CameraNode camera = new CameraNode(dvr)
                {
                    Header = header,
                    Icon = icon,
                    DefaultIcon = defaultIcon,
                    Data = cameraKey
                };

            if (isUdpSimulatedDvr)
            {
                dvr.Children.Add(camera);
            }
            else
            {
                // Single throws unless the Dvr has exactly one CameraGroup, such as after
                // InitializeChildrenWithDefaultTemplate.
                Node cameragroup = dvr.Children.Single(s => s is CameraGroup);

                camera.Parent = cameragroup;
                cameragroup.Children.Add(camera);
            }

            return camera;
        }

        /// <summary>
        /// Adds a digital PTZ preset
        /// </summary>
        /// <param name="cameraKey">The camera key value</param>
        /// <param name="ptzKey">The ptz key value</param>
        /// <param name="header">The preset's header</param>
        /// <param name="dvrData">The dvr key value</param>
        /// <returns>Returns the presets that were just added</returns>
        public DigitalPTZ AddDigitalPTZPreset(string cameraKey, string ptzKey, string header, string dvrData)
        {
            Dvr dvr = GetNodeByData<Dvr>(dvrData);
            CameraNode camera = GetNodeByData<CameraNode>(cameraKey);

            DigitalPTZ result = new DigitalPTZ(dvr)
            {
                Header = header,
                Data = ptzKey,
            };

            // The preset's Parent is not set, so ExpandParent stops at the preset.
            camera.Children.Add(result);

            return result;
        }

        /// <summary>
        /// Gets all cameras associated with a Dvr
        /// </summary>
        /// <param name="dvrData">The dvr key value</param>
        /// <param name="isUdpSimulatedDvr">Flag indicating UdpSimulatedDvr target</param>
        /// <returns>The collection of cameras</returns>
        public IEnumerable<CameraNode> GetCamerasInDvr(string dvrData, bool isUdpSimulatedDvr)
        {
            Dvr dvr = GetNodeByData<Dvr>(dvrData);

            if (dvr != null)
            {
                // Support UdpSimDvr in the ExDUtility while all other implementations are removed
                if (isUdpSimulatedDvr)
                {
                    // These are live LINQ views over Children, so later tree changes show up in
                    // them.
                    return dvr.Children.Where(s => s is CameraNode).Cast<CameraNode>();
                }
                
                CameraGroup camerasGroup = dvr.Children.SingleOrDefault(s => s is CameraGroup) as CameraGroup;
                if (camerasGroup != null)
                {
                    return camerasGroup.Children.Where(c => c is CameraNode).Cast<CameraNode>();
                }
            }

            // Return empty collection in case an unexpected result occurs
            return new List<CameraNode>();
        }

        /// <summary>
        /// Gets the collection of presets in a camera
        /// </summary>
        /// <param name="cameraKey">The camera key value</param>
        /// <param name="isDigitalPreset">Flag indicating whether to target digital presets</param>
        /// <returns>The collection of presets</returns>
        public IEnumerable<Node> GetPTZPresetsInCamera(string cameraKey, bool isDigitalPreset)
        {
            CameraNode camera = GetNodeByData<CameraNode>(cameraKey);

            if (camera != null)
            {
                if (isDigitalPreset)
                {
                    return camera.Children.Where(p => p is DigitalPTZ);
                }

                return camera.Children.Where(p => p is PhysicalPTZ);
            }

            // Unlike the camera lookup, an unknown camera gives null, not an empty sequence.
            return null;
        }

        /// <summary>
        /// Gets all Relays associated with a Dvr
        /// </summary>
        /// <param name="dvrData">The dvr key value</param>
        /// <param name="isUdpSimulatedDvr">Flag indicating UdpSimulatedDvr target</param>
        /// <returns>The collection of relays</returns>
        public IEnumerable<Relay> GetRelaysInDvr(string dvrData, bool isUdpSimulatedDvr)
        {
            Dvr dvr = GetNodeByData<Dvr>(dvrData);

            // The UDP check comes after the lookup, but dvr is only dereferenced on the non-UDP
            // path, which throws for an unknown Dvr.
            if (isUdpSimulatedDvr)
            {
                return new List<Relay>();
            }
            
            // Single throws unless there is exactly one RelayGroup.
            return dvr.Children.Single(s => s is RelayGroup).Children.Where(c => c is Relay).Cast<Relay>();
        }

        /// <summary>
        /// Clears the children of a Dvr
        /// </summary>
        /// <param name="dvr">The Dvr to clear</param>
        public void ClearDvr(Node dvr)
        {
            if (dvr is UdpCamera)
            {
                foreach (var item in dvr.Children)
                {
                    // Only Loading children stay visible. The rest are hidden, not removed.
                    item.IsVisible = item is Loading;
                }
            }
            else
            {
                foreach (var item in dvr.Children)
                {
                    if (item is CameraGroup)
                    {
                        item.Children.Clear();
                        // CameraGroup is reset to a single DisplayAll placeholder and RelayGroup
                        // to a Refresh placeholder. Audio is emptied outright.
                        item.Children.Add(new DisplayAll(dvr as Dvr) { Parent = item });
                    }
                    else if (item is AudioGroup)
                    {
                        item.Children.Clear();
                    }
                    else if (item is RelayGroup)
                    {
                        item.Children.Clear();
                        item.Children.Add(new Refresh(dvr as Dvr));
                    }

                    item.IsVisible = item is Loading;
                }
            }
        }

        /// <summary>
        /// Sets the visibility of a node
        /// </summary>
        /// <param name="data">The node's data value</param>
        /// <param name="isVisible">Visiblity</param>
        /// <typeparam name="T">The type of node to change </typeparam>
        public void SetNodeVisibility<T>(string data, bool isVisible) where T : Node
        {
            // The lookup is always for a Dvr, whatever T is. T only filters the nodes inside that
            // Dvr's subtree.
            Dvr dvr = GetNodeByData<Dvr>(data);

            if (dvr != null)
            {
                foreach (var node in GetNodes<T>(dvr))
                {
                    node.IsVisible = isVisible;
                }
            }
        }

        /// <summary>
        /// Clears the form
        /// </summary>
        public void Clear()
        {
            // This also removes the default group. Later GetServerGroup calls then return null
            // until a group is added.
            ServerGroups.Clear();
        }

        /// <summary>
        /// Brings the currently selected item into view
        /// </summary>
        /// <param name="node">The node to bring into view</param>
        public void BringSelectedItemToView(Node node = null)
        {
            if (node != null)
            {
                ExpandParent(node);
                node.IsSelected = true;
            }

            // Scrolls to the previously remembered item. Setting IsSelected above only updates it
            // once the Selected event fires.
            if (_selectedTreeViewItem != null)
            {
                _selectedTreeViewItem.BringIntoView();
            }
        }

        public void ExpandParent(Node node)
        {
            if (node.Parent != null)
            {
                node.Parent.IsExpanded = true;
                ExpandParent(node.Parent);
            }
        }

        public void ExpandAll(Node node)
        {
            foreach (var child in node.Children)
            {
                // Only direct children are expanded, and ones whose Icon is exactly "Offline" are
                // skipped.
                if (child.Icon != "Offline")
                {
                    child.IsExpanded = true;
                }
            }
        }

        private FrameworkElement FindVisualChildElement(DependencyObject element, Type childType)
        {
            int count = VisualTreeHelper.GetChildrenCount(element);
            for (int i = 0; i < count; i++)
            {
                // The cast throws if the visual tree holds a non-FrameworkElement child.
                var child = (FrameworkElement)VisualTreeHelper.GetChild(element, i);

                // Exact type match, so derived types are not found.
                if (child.GetType() == childType)
                {
                    return child;
                }

                FrameworkElement frameworkElement = null;
                if (child.GetType().Equals(typeof(ScrollViewer)))
                {
                    // A ScrollViewer is searched through its Content rather than its visual
                    // children. The search also fails when Content is not a FrameworkElement.
                    frameworkElement = FindVisualChildElement((child as ScrollViewer).Content as FrameworkElement, childType);
                }
                else
                {
                    frameworkElement = FindVisualChildElement(child, childType);
                }

                if (frameworkElement != null)
                {
                    return frameworkElement;
                }
            }

            return null;
        }

        /// <summary>
        /// Collapse all children nodes of a given node
        /// </summary>
        /// <param name="node">The node to collapse</param>
        public void CollapseChildren(Node node)
        {
            foreach (Node child in node.Children)
            {
                child.IsExpanded = false;
            }
        }

        #region Management

        /// <summary>
        /// Gets the garbenia node
        /// </summary>
        /// <returns>An garbenia node</returns>
        public GarbeniaNode GetGarbeniaNode()
        {
            // The node is either a top-level entry when several groups exist or a child of the
            // default group, so both places are searched.
            GarbeniaNode result = ServerGroups.SingleOrDefault(s => s is GarbeniaNode) as GarbeniaNode;

            if (result == null)
            {
                ServerGroup defaultGroup = ServerGroups.SingleOrDefault(s => string.IsNullOrEmpty(s.Data));
                if (defaultGroup != null)
                {
                    result = defaultGroup.Children.SingleOrDefault(s => s is GarbeniaNode) as GarbeniaNode;
                }
            }

            return result;
        }

        /// <summary>
        /// Adds an garbenia node
        /// </summary>
        public void AddGarbeniaNode(GarbeniaNode node)
        {
            // Removing first keeps at most one node in the tree.
            RemoveGarbeniaNode();

            if (node == null)
            {
                node = new GarbeniaNode();
            }

            // This placement is chosen only when the node is added. Adding groups later does not
            // move it.
            if (ServerGroups.Count > 1)
            {
                ServerGroups.Add(node);
            }
            else
            {
                ServerGroup defaultGroup = ServerGroups.SingleOrDefault(s => string.IsNullOrEmpty(s.Data));
                if (defaultGroup != null)
                {
                    defaultGroup.Children.Add(node);
                }
            }
        }

        /// <summary>
        /// Removes the garbenia node if it exists
        /// </summary>
        public void RemoveGarbeniaNode()
        {
            GarbeniaNode garbeniaNode = ServerGroups.SingleOrDefault(s => s is GarbeniaNode) as GarbeniaNode;

            if (garbeniaNode != null)
            {
                ServerGroups.Remove(garbeniaNode);
            }
            else // Look in the defaultgroup
            {
                ServerGroup defaultGroup = ServerGroups.SingleOrDefault(s => string.IsNullOrEmpty(s.Data));
                if (defaultGroup != null)
                {
                    garbeniaNode = defaultGroup.Children.SingleOrDefault(s => s is GarbeniaNode) as GarbeniaNode;
                    if (garbeniaNode != null)
                    {
                        defaultGroup.Children.Remove(garbeniaNode);
                    }
                }
            }
        }

        #endregion

        #endregion

        #region TreeView Events and Handler

        private void TreeViewItem_OnPreviewMouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (NodeMouseRightButtonDown != null)
            {
                NodeMouseRightButtonDown(this, new NodeMouseEventArgs { Node = (sender as Border).DataContext as Node });
            }
        }

        void TreeViewItem_OnPreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Arms drag detection. MouseMove clears it as soon as a move arrives without the left
            // button held, so a drag must start from a press on an item border.
            _nodeDraggable = true;
            // ClickCount 2 marks the second press of a double-click. The first press of that pair
            // has already raised MouseLeftButtonDown.
            if (e.ClickCount == 2)
            {
                var data = (sender as Border).DataContext;
                if (data is Node && ((Node)data).DoubleClickable)
                {
                    if (NodeMouseLeftButtonDoubleClick != null)
                    {
                        NodeMouseLeftButtonDoubleClick(this, new NodeMouseEventArgs { Node = (sender as Border).DataContext as Node });
                    }

                    if (data is CameraNode)
                    {
                        e.Handled = true; // For audio-only cameras, ensures that camera node is not selected
                    }
                }
            }
            else
            {
                if (MouseLeftButtonDown != null)
                {
                    MouseLeftButtonDown(this, new NodeMouseEventArgs { Node = (sender as Border).DataContext as Node });
                }
            }
        }

        private void TreeViewItem_Expanded(object sender, RoutedEventArgs e)
        {
            if (NodeExpanded != null)
            {
                // Raised at Render priority so handlers run after the expanded item's containers
                // are generated.
                Dispatcher.BeginInvoke(DispatcherPriority.Render, (Action)(() =>
                    NodeExpanded(this, new NodeMouseEventArgs { Node = (sender as TreeViewItem).DataContext as Node })));
            }
        }

        private void TreeViewItem_Collapsed(object sender, RoutedEventArgs e)
        {
            // Keeps the single hidden root group from being collapsed. Collapsing it would hide
            // the whole tree with no header left to click.
            if (ServerGroups.Count == 1 && (sender as TreeViewItem).Header == ServerGroups[0])
            {
                ServerGroups[0].IsExpanded = true;
            }
        }

        public bool IgnoreNextBringItemIntoViewEvent { get; set; }
        private void TreeViewItem_RequestBringIntoView(object sender, RequestBringIntoViewEventArgs e)
        {
            // Every bring-into-view request is marked handled, so the default scroll never runs.
            // All scrolling below is done by hand, and only when something is selected.
            e.Handled = true;

            // One-shot flag. It swallows exactly one request and then resets, so a caller must set
            // it again before each action it wants to keep from scrolling.
            if (IgnoreNextBringItemIntoViewEvent)
            {
                IgnoreNextBringItemIntoViewEvent = false;
                return;
            }

            // Without this code, when the TreeView is focused, lazy-loading pushes
            //  .. the selected item down below the visible part of the scrollviewer.

            if (_selectedTreeViewItem == null)
            {
                return;
            }

            ScrollViewer scrollViewer = (ScrollViewer)FindVisualChildElement(SitesTree, typeof(ScrollViewer));
            if (scrollViewer != null)
            {
                TreeViewItem item = (TreeViewItem)sender;

                FrameworkElement header = FindVisualChildElement(item, typeof(ContentPresenter));
                if (header != null)
                {
                    // This is the item's top-left corner in TreeView coordinates. A negative Y
                    // means the item sits above the visible area.
                    Point itemPos = item.TransformToAncestor(SitesTree).Transform(new Point(0, 0));
                    if (itemPos.Y < 0) // top of scrollviewport
                    {
                        // Scrolls up by exactly the overshoot. For example, offset 300 and
                        // itemPos.Y of -40 give a new offset of 260, so the item lands at the top
                        // edge.
                        scrollViewer.ScrollToVerticalOffset(scrollViewer.VerticalOffset + itemPos.Y);
                    }
                    else
                    {
                        double bounds = SitesTree.ActualHeight;
                        // A visible horizontal scrollbar covers the bottom strip, so the usable
                        // height shrinks by the system scrollbar size.
                        if (scrollViewer.ComputedHorizontalScrollBarVisibility == Visibility.Visible)
                        {
                            // Account for the HorizontalScrollbar height if visible
                            bounds -= SystemParameters.HorizontalScrollBarButtonWidth;
                        }

                        // Only the header row's height counts, not the expanded children. An
                        // expanded node therefore counts as visible once its own row shows.
                        if ((itemPos.Y + header.ActualHeight) >= bounds) // bottom of the scrollviewport
                        {
                            // Scrolls down just far enough to bring the header's bottom to the
                            // edge. For example, bounds 400, itemPos.Y 390 and header height 20
                            // add 10 to the offset.
                            scrollViewer.ScrollToVerticalOffset(scrollViewer.VerticalOffset + (itemPos.Y - bounds) + header.ActualHeight);
                        }
                    }
                }
            }
        }

        private void TreeViewItem_Selected(object sender, RoutedEventArgs e)
        {
            var data = (sender as TreeViewItem).DataContext as Node;

            if (data is Dvr || data is CameraNode || data is GarbeniaDoorNode)
            {
                // Only Dvr, camera and door items are remembered for bring-into-view. Selecting
                // any other node keeps the previous item.
                _selectedTreeViewItem = (TreeViewItem) sender;
            }

            // Change highlight color for current server group header
            if (data is Dvr)
            {
                // Only one group is highlighted at a time: all groups are reset before the
                // selected Dvr's group is emphasised.
                UnselectServerGroupNodes();
                // GetServerGroup falls back to the group with empty Data, so this can be null when
                // no such group exists.
                ServerGroup serverGroup = GetServerGroup(((Dvr)data).ServerGroupData);
                serverGroup.TextForegroundColor = Brushes.DodgerBlue;
                serverGroup.FontWeight = FontWeights.Bold;
            }

            if (NodeSelected != null)
            {
                NodeSelected(this, new NodeMouseEventArgs { Node = (sender as TreeViewItem).DataContext as Node });
            }
        }

        private void TreeViewItem_Unselected(object sender, RoutedEventArgs e)
        {
            var data = (sender as TreeViewItem).DataContext as Node;
            if (data is Dvr)
            {
                UnselectServerGroupNodes();
            }
        }

        private void UnselectServerGroupNodes()
        {
            foreach (var serverGroup in ServerGroups)
            {
                serverGroup.TextForegroundColor = Brushes.Black;
                serverGroup.FontWeight = FontWeights.Normal;
            }
        }

        private void TreeViewItem_Checked(object sender, RoutedEventArgs e)
        {
            if (NodeChecked != null)
            {
                NodeChecked(this, new NodeMouseEventArgs { Node = (sender as CheckBox).DataContext as Node });
            }
        }

        private void TreeViewItem_Unchecked(object sender, RoutedEventArgs e)
        {
            if (NodeUnchecked != null)
            {
                NodeUnchecked(this, new NodeMouseEventArgs { Node = (sender as CheckBox).DataContext as Node });
            }
        }


        public bool DragEnabled { get; set; }
        private void TreeViewItem_MouseMove(object sender, MouseEventArgs e)
        {
            if (DragEnabled && e.LeftButton == MouseButtonState.Pressed && _nodeDraggable)
            {
                var item = sender as TreeViewItem;
                var draggableNode = (sender as TreeViewItem).DataContext as Node;

                // DoDragDrop blocks until the drop ends, so NodeDragged fires only after the drag
                // has finished.
                Dispatcher.Invoke(DispatcherPriority.Normal, (Action)(() =>
                {
                    // Drag payload is the Node itself and only Copy is offered, so drop targets
                    // must accept a Node object.
                    DragDrop.DoDragDrop(item, draggableNode, DragDropEffects.Copy);
                }));

                if (NodeDragged != null)
                {
                    NodeDragged(this, new NodeMouseEventArgs { Node = draggableNode });
                }
            }
            else
            {
                _nodeDraggable = false;
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Forces a refresh of the TreeView Scrollbar
        /// </summary>
        private void RefreshScrollView()
        {
            var scrollViewer = FindVisualChildElement(SitesTree, typeof(ScrollViewer));
            if (scrollViewer != null)
            {
                // Called after the tree changes so the scrollbar reflects the new extent right
                // away.
                scrollViewer.UpdateLayout();
            }
        }

        #endregion
    }
}
