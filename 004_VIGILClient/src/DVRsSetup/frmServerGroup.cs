/*
 * Modal dialog that creates or edits a DVR server group. It pairs a name box with a checkable tree
 * of servers, hosted through an ElementHost. The constructor picks add or edit mode, preloads the
 * name, hooks the tree's check events, fills the tree and only then runs the base form setup.
 * Check and uncheck events keep CheckedDvrs in step with the tree so the caller can read it after
 * the dialog closes. OK closes the dialog only after the name passes every check in CmdOK_Click.
 */
namespace VIGILClient.DVRsSetup
{
    using BriraZo.NET;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using Vigil.Gui;
    using Vigil.Gui.Forms;
    using Vigil.Localization;
    using VIGILClient;
    using VIGILClient.MainUI;
    using VIGILClient.VIGILCom.VigilCommon;
    using ServerGroup = VIGILClient.VIGILCom.VigilCommon.ServerGroup;

    public class frmServerGroup : FormVigilBase
    {
        /// <summary>
        /// True when a group key was given or the unspecified flag was set; it switches the title,
        /// the pre-checking of servers and the duplicate-name check.
        /// </summary>
        private readonly bool _editingMode;
        private readonly ServerGroup _serverGroupToEdit;
        /// <summary>
        /// Only used in CmdOK_Click to reject a name that already exists when adding.
        /// </summary>
        private readonly List<ServerGroup> _serverGroups;
        private readonly string _groupKey;

        public Button cmdCancel;

        public Button cmdOK;

        public TextBox txtName;

        public Label lblName;

        private System.Windows.Forms.Integration.ElementHost elementHost1;

        private Sites sites;

        private Label lblSelectDvr;

        private Label lblCharacterCount;
        private string[] visualControls = new string[6] { "components", "ToolTipMain", "cmdCancel", "cmdOK", "txtAddress", "lblAddress" };

        /// <summary>
        /// Order matters: InitializeComponent must create the tree before its events are hooked,
        /// and CheckedDvrs must exist before PopulateServerList adds the pre-checked servers.
        /// </summary>
        public frmServerGroup(List<ServerGroup> serverGroups, string groupKey, bool unspecified)
        {
            this.InitializeComponent();
            this._groupKey = groupKey;
            this._editingMode = groupKey != "" | unspecified;
            this.Sites.NodeChecked += new EventHandler<NodeMouseEventArgs>(this.Sites_NodeChecked);
            this.Sites.NodeUnchecked += new EventHandler<NodeMouseEventArgs>(this.Sites_NodeUnchecked);
            this.CheckedDvrs = new List<string>();
            this._serverGroups = serverGroups;
            // SingleOrDefault returns null when no group has this key and throws when more than
            // one does.
            this._serverGroupToEdit = serverGroups.SingleOrDefault<ServerGroup>((Func<ServerGroup, bool>)(s => s.Key == groupKey));
            if (this._serverGroupToEdit != null)
            {
                this.txtName.Text = this._serverGroupToEdit.Name;
                // Counts trimmed characters, so a loaded name of " Lobby " shows "5/32".
                this.lblCharacterCount.Text = this.txtName.Text.Trim().Length.ToString() + "/32";
            }
            // Runs after the name is loaded so the default header replaces any loaded name, and
            // the box is locked against edits.
            if (unspecified)
            {
                this.txtName.Enabled = false;
                this.txtName.Text = NodeHeaders.Default;
            }
            this.PopulateServerList();
            this.InitializeVigilForm(false, 120);
        }

        private void Sites_NodeUnchecked(object sender, NodeMouseEventArgs e)
        {
            if (e.Node != null)
            {
                // List.Remove drops only the first matching entry and does nothing if the value is
                // absent.
                this.CheckedDvrs.Remove(e.Node.Data);
            }
        }

        private void Sites_NodeChecked(object sender, NodeMouseEventArgs e)
        {
            if (e.Node != null)
            {
                this.CheckedDvrs.Add(e.Node.Data);
            }
        }

        public Sites Sites
        {
            get
            {
                return this.sites;
            }
        }

        /// <summary>
        /// Holds the Data value of each checked server node, read by the caller after OK.
        /// </summary>
        public List<string> CheckedDvrs { get; set; }

        /// <summary>
        /// Top-level groups come from LocalServices rather than the list passed in, with a default
        /// group added last; servers are then added sorted by Description.
        /// </summary>
        public void PopulateServerList()
        {
            this.sites.Clear();
            foreach (ServerGroup serverGroup in LocalServices.DvrServers.ServerGroups)
            {
                this.sites.AddServerGroup(new BriraZo.NET.ServerGroup(serverGroup.Name, serverGroup.Key, true, true));
            }
            this.sites.AddServerGroup(new BriraZo.NET.ServerGroup(NodeHeaders.Default, "", true, true));
            foreach (CServer nServer in (from s in LocalServices.DvrServers
                                         orderby s.Description
                                         select s).ToList<CServer>())
            {
                if (this._editingMode)
                {
                    this.AddDvrToSideTree(nServer, this._groupKey == nServer.ServerGroupKey);
                }
                else
                {
                    this.AddDvrToSideTree(nServer, false);
                }
                Node nodeByData = this.sites.GetNodeByData<Dvr>(nServer.GUID);
                nodeByData.Icon = nServer.IconKey;
                // Seeds the list with the servers pre-checked in edit mode, so CheckedDvrs matches
                // the tree before the user clicks anything.
                if (this._editingMode && this._groupKey == nServer.ServerGroupKey)
                {
                    this.CheckedDvrs.Add(nodeByData.Data);
                }
                // Mirrors the main window's selection; when that window has no selected node,
                // selection is left untouched.
                if (Program.MainForm.Sites.SelectedNode != null)
                {
                    if (Program.MainForm.Sites.SelectedNode.Data == CTreeViewClient.TVCKey(CTreeViewClient.EnumTVCType.eTVCServer, nServer))
                    {
                        nodeByData.IsSelected = true;
                        this.sites.BringSelectedItemToView(null);
                    }
                    else
                    {
                        nodeByData.IsSelected = false;
                    }
                }
            }
            // Runs after all servers are added, so the child counts it reads are final.
            this.UpdateDefaultServerGroupVisibility();
        }

        /// <summary>
        /// The default group is shown when it is the only group or when any of its children has
        /// children of its own.
        /// </summary>
        private void UpdateDefaultServerGroupVisibility()
        {
            BriraZo.NET.ServerGroup serverGroup = this.Sites.GetServerGroup("");
            if (serverGroup != null)
            {
                ((Node)serverGroup).IsVisible = (this.Sites.ServerGroups.Count == 1 || ((IEnumerable<Node>)((Node)serverGroup).Children).Any<Node>((Func<Node, bool>)(c => ((Node)c).Children.Count > 0)));
            }
        }

        /// <summary>
        /// The description is read again from LocalServices by GUID, and the GUID is passed for two
        /// arguments; the node's not-encrypted marker follows the server's NoEncryptionWarning.
        /// </summary>
        private void AddDvrToSideTree(CServer srv, bool isChecked)
        {
            ((Node)this.Sites.AddDvr(LocalServices.DvrServers[srv.GUID].Description, srv.GUID, srv.GUID, srv.Path, srv.IsReviewStation, srv.IsSimulatedDvr, srv.Type == ServerType.HikServer, srv.ServerGroupKey, false, true, isChecked, true)).NotEncryptedStatusVisible = srv.NoEncryptionWarning;
        }

        private void CmdCancel_Click(object eventSender, EventArgs eventArgs)
        {
            base.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Each failed check shows a message and returns without setting DialogResult, so the
        /// dialog stays open for correction.
        /// </summary>
        private void CmdOK_Click(object eventSender, EventArgs eventArgs)
        {
            if (this.txtName.Text.Length == 0)
            {
                VigilMessageBox.Show(Languages.GetLanString("IDS_MSG_SITE_NAME_EMPTY"), Languages.GetLanString("IDS_DVR_GROUP_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // This tests the untrimmed length, while the counter shows the trimmed one.
            if (this.txtName.Text.Length > 32)
            {
                VigilMessageBox.Show(Languages.GetLanString("IDS_MSG_GROUP_NAME_TOO_LONG"), Languages.GetLanString("IDS_DVR_GROUP_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // Skipped in unspecified mode, where the locked box holds the default name itself; the
            // comparison ignores case and surrounding spaces.
            if (this.txtName.Enabled)
            {
                string lanString = Languages.GetLanString("IDS_DEFAULT");
                if (this.txtName.Text.Trim().ToLower() == lanString.ToLower())
                {
                    VigilMessageBox.Show(Languages.GetLanString("IDS_MSG_NAME_DEFAULT_NOT_AVAILABLE"), Languages.GetLanString("IDS_DVR_GROUP_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
            }
            // Only in add mode; the match is exact and case-sensitive.
            if (!this._editingMode && this._serverGroups.Any<ServerGroup>((Func<ServerGroup, bool>)(s => s.Name == txtName.Text)))
            {
                VigilMessageBox.Show(Languages.GetLanString("IDS_MSG_SITE_NAME_EXISTS"), Languages.GetLanString("IDS_DVR_GROUP_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            base.DialogResult = DialogResult.OK;
        }

        protected override void LoadResourceStrings()
        {
            if (this._editingMode)
            {
                // When no group matched the key, the default header fills the [xxx] slot in the
                // title.
                this.Text = Languages.GetLanString("IDS_EDIT_SERVER_GROUP").Replace("[xxx]", this._serverGroupToEdit != null ? this._serverGroupToEdit.Name : NodeHeaders.Default);
                this.lblSelectDvr.Text = Languages.GetLanString("IDS_CHECK_DVR_FOR_EDITTING_SERVER_GROUP");
            }
            else
            {
                this.Text = Languages.GetLanString("IDS_ADD_SERVER_GROUP");
                this.lblSelectDvr.Text = Languages.GetLanString("IDS_CHECK_DVR_FOR_ADDING_SERVER_GROUP");
            }
            this.cmdOK.Text = Languages.GetLanString("IDS_OK");
            this.cmdCancel.Text = Languages.GetLanString("IDS_CANCEL");
            this.lblName.Text = Languages.GetLanString("IDS_NAME");
        }

        private void TxtName_Leave(object eventSender, EventArgs eventArgs)
        {
            // Trimming here also raises TextChanged, which refreshes the counter.
            this.txtName.Text = this.txtName.Text.Trim();
        }

        private void TxtName_TextChanged(object sender, EventArgs e)
        {
            this.lblCharacterCount.Text = this.txtName.Text.Trim().Length.ToString() + "/32";
        }

        /// <summary>
        /// Builds the layout: the tree control is the ElementHost's child, MaxLength caps typed
        /// names at 32, and AcceptButton routes Enter through CmdOK_Click's checks.
        /// </summary>
        [DebuggerStepThrough]
        private void InitializeComponent()
        {
            this.cmdCancel = new Button();
            this.cmdOK = new Button();
            this.txtName = new TextBox();
            this.lblName = new Label();
            this.elementHost1 = new System.Windows.Forms.Integration.ElementHost();
            this.sites = new BriraZo.NET.Sites();
            this.lblSelectDvr = new Label();
            this.lblCharacterCount = new Label();
            base.SuspendLayout();
            this.cmdCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdCancel.BackColor = SystemColors.Control;
            this.cmdCancel.Cursor = Cursors.Default;
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmdCancel.ForeColor = SystemColors.ControlText;
            this.cmdCancel.Location = new System.Drawing.Point(382, 414);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdCancel.Size = new System.Drawing.Size(84, 23);
            this.cmdCancel.TabIndex = 2;
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.cmdCancel.UseVisualStyleBackColor = false;
            this.cmdCancel.Click += new EventHandler(this.CmdCancel_Click);
            this.cmdOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdOK.BackColor = SystemColors.Control;
            this.cmdOK.Cursor = Cursors.Default;
            this.cmdOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmdOK.ForeColor = SystemColors.ControlText;
            this.cmdOK.Location = new System.Drawing.Point(293, 414);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdOK.Size = new System.Drawing.Size(84, 23);
            this.cmdOK.TabIndex = 1;
            this.cmdOK.Text = "OK";
            this.cmdOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.cmdOK.UseVisualStyleBackColor = false;
            this.cmdOK.Click += new EventHandler(this.CmdOK_Click);
            this.txtName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtName.BackColor = SystemColors.Window;
            this.txtName.Cursor = Cursors.IBeam;
            this.txtName.ForeColor = SystemColors.WindowText;
            this.txtName.Location = new System.Drawing.Point(67, 9);
            this.txtName.MaxLength = 32;
            this.txtName.Name = "txtName";
            this.txtName.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtName.Size = new System.Drawing.Size(358, 21);
            this.txtName.TabIndex = 0;
            this.txtName.WordWrap = false;
            this.txtName.TextChanged += new EventHandler(this.TxtName_TextChanged);
            this.txtName.Leave += new EventHandler(this.TxtName_Leave);
            this.lblName.BackColor = SystemColors.Control;
            this.lblName.Cursor = Cursors.Default;
            this.lblName.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblName.ForeColor = SystemColors.ControlText;
            this.lblName.Location = new System.Drawing.Point(13, 11);
            this.lblName.Name = "lblName";
            this.lblName.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblName.Size = new System.Drawing.Size(51, 17);
            this.lblName.TabIndex = 3;
            this.lblName.Text = "Name:";
            this.elementHost1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.elementHost1.Location = new System.Drawing.Point(8, 79);
            this.elementHost1.Name = "elementHost1";
            this.elementHost1.Size = new System.Drawing.Size(457, 329);
            this.elementHost1.TabIndex = 4;
            this.elementHost1.Text = "elementHost1";
            this.elementHost1.Child = (this.sites);
            this.lblSelectDvr.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSelectDvr.Location = new System.Drawing.Point(10, 43);
            this.lblSelectDvr.Name = "lblSelectDvr";
            this.lblSelectDvr.Size = new System.Drawing.Size(455, 33);
            this.lblSelectDvr.TabIndex = 5;
            this.lblSelectDvr.Text = "Select VIGIL Servers and/or Review Stations to add to the Server Group.";
            this.lblCharacterCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCharacterCount.AutoSize = true;
            this.lblCharacterCount.Location = new System.Drawing.Point(431, 12);
            this.lblCharacterCount.Name = "lblCharacterCount";
            this.lblCharacterCount.Size = new System.Drawing.Size(29, 13);
            this.lblCharacterCount.TabIndex = 6;
            this.lblCharacterCount.Text = "0/32";
            base.AcceptButton = this.cmdOK;
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = SystemColors.Control;
            base.CancelButton = this.cmdCancel;
            base.ClientSize = new System.Drawing.Size(472, 444);
            base.Controls.Add(this.lblCharacterCount);
            base.Controls.Add(this.lblSelectDvr);
            base.Controls.Add(this.elementHost1);
            base.Controls.Add(this.cmdCancel);
            base.Controls.Add(this.cmdOK);
            base.Controls.Add(this.txtName);
            base.Controls.Add(this.lblName);
            this.Cursor = Cursors.Default;
            this.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            base.KeyPreview = true;
            base.Location = new System.Drawing.Point(3, 22);
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "frmServerGroup";
            this.RightToLeft = System.Windows.Forms.RightToLeft.No;
            base.ShowInTaskbar = false;
            base.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "_Add/Edit Server Group";
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
