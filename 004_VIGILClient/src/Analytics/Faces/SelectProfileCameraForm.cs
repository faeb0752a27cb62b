/*
 * Lets the user pick a face-capable, named camera and one of the profile groups read from the
 * server for it; on OK, Camera, SelectedGroup and AllGroups hold the choice. The constructor fills
 * and preselects the camera box but reads no groups: the Shown handler calls LoadGroups first, and
 * after that every camera change does. LoadGroups clears Camera and the groups before each read,
 * and UpdateUI enables OK only when a read succeeded and a group is selected.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Vigil.General;
using Vigil.Gui;
using Vigil.Gui.Forms;
using Vigil.Localization;
using VIGILClient.VIGILCom.VigilCommon;

namespace VIGILClient.Analytics.Faces
{
    /// <summary>
    /// Picks the camera whose face profiles get a new profile, and the profile group on that camera.
    /// The groups are read from the camera each time another camera is chosen.
    /// </summary>
    public class SelectProfileCameraForm : FormVigilBase
    {
        private readonly CServer server;

        /// <summary>
        /// The chosen camera, -1 while none is.
        /// </summary>
        public int Camera { get; private set; } = -1;

        /// <summary>
        /// The chosen group, null while none is.
        /// </summary>
        public VCAFacesAPI.Group SelectedGroup { get; private set; }

        /// <summary>
        /// Every group of the chosen camera.
        /// </summary>
        public List<VCAFacesAPI.Group> AllGroups { get; private set; } = new List<VCAFacesAPI.Group>();

        public SelectProfileCameraForm(CServer server, int camera)
        {
            this.server = server;

            InitializeComponent();
            InitializeVigilForm(false, 120);

            foreach (int chNum in server.ChannelsByDisplayOrder)
            {
                if (server.CameraSupportsFaces(chNum) && !string.IsNullOrEmpty(server.GetCameraName(chNum)))
                {
                    int index = cboCamera.Items.Add(new CameraItem { CameraNumber = chNum, Name = $"{chNum + 1} - {server.GetCameraName(chNum)}" });
                    // The camera the face was seen on is offered first.
                    if (chNum == camera)
                    {
                        cboCamera.SelectedIndex = index;
                    }
                }
            }

            // If the camera passed in is not among those offered, the first one is taken; with no
            // camera offered nothing is selected and OK stays disabled.
            if (cboCamera.SelectedIndex < 0 && cboCamera.Items.Count > 0)
            {
                cboCamera.SelectedIndex = 0;
            }
            // Camera is still -1 here, so OK starts disabled until LoadGroups succeeds.
            UpdateUI();
        }

        protected override void LoadResourceStrings()
        {
            base.LoadResourceStrings();
            Text = Languages.GetLanString("IDS_ADD_FACE_PROFILE") + " [" + server.Description + "]";
            lblCamera.Text = Languages.GetLanString("IDS_CAMERA") + ":";
            lblGroup.Text = Languages.GetLanString("IDS_GROUP") + ":";
            btnOK.Text = Languages.GetLanString("IDS_OK");
            btnCancel.Text = Languages.GetLanString("IDS_CANCEL");
        }

        private void LoadGroups()
        {
            // Reset first, so a failed read or an empty selection leaves no camera or groups from
            // the previous choice behind.
            Camera = -1;
            AllGroups = new List<VCAFacesAPI.Group>();
            cboGroup.Items.Clear();

            if (cboCamera.SelectedItem is CameraItem cameraItem)
            {
                // The groups come back from a plain call, so the busy animation is shown around it
                // and hidden before any message box.
                LocalServices.BusyAnimation.Show(this, false);
                LocalServices.BusyAnimation.UpdateString(LanguagesHelper.AppendEllipses(Languages.GetLanString("IDS_PLEASE_WAIT")));
                var groups = VCAFacesAPI.GetVCAFaceProfileGroups(server, cameraItem.CameraNumber, out VCAFacesAPI.Error error);
                LocalServices.BusyAnimation.Hide();

                // A null reply or a null list counts as a failure. An empty list counts as
                // success: Camera is set, but no group can be selected, so OK stays disabled.
                if (groups?.groups == null)
                {
                    VigilMessageBox.Show(Languages.GetLanString("IDS_FAILED_TO_LOAD_PROFILE_GROUPS"), Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    // Camera is set only after a successful read, which is what UpdateUI tests.
                    Camera = cameraItem.CameraNumber;
                    AllGroups = groups.groups;
                    foreach (VCAFacesAPI.Group group in AllGroups)
                    {
                        cboGroup.Items.Add(new GroupItem { Group = group });
                    }
                    if (cboGroup.Items.Count > 0)
                    {
                        // Selecting the first group also raises CboGroup_SelectedIndexChanged; the
                        // UpdateUI call below covers the case where no group was selected.
                        cboGroup.SelectedIndex = 0;
                    }
                }
            }
            UpdateUI();
        }

        private void UpdateUI()
        {
            // Both checks are needed: a camera whose read succeeded but returned no groups has
            // Camera >= 0 and still must not allow OK.
            btnOK.Enabled = Camera >= 0 && cboGroup.SelectedItem != null;
        }

        private void CboCamera_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The first camera's groups are read once the window shows.
            if (Visible)
            {
                LoadGroups();
            }
        }

        private void SelectProfileCameraForm_Shown(object sender, EventArgs e)
        {
            // Reading on Shown lets the busy animation and any error box appear over a visible
            // window.
            LoadGroups();
        }

        private void CboGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateUI();
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            // Read from the box only on OK; since OK is enabled only with a selection, the group
            // is not null here.
            SelectedGroup = (cboGroup.SelectedItem as GroupItem)?.Group;
            DialogResult = DialogResult.OK;
        }

        private class CameraItem
        {
            public int CameraNumber { get; set; }
            public string Name { get; set; } = "";

            public override string ToString()
            {
                return Name;
            }
        }

        private class GroupItem
        {
            public VCAFacesAPI.Group Group { get; set; }

            public override string ToString()
            {
                // The combo shows the group's name, while BtnOK_Click hands back the Group object
                // itself.
                return Group.name;
            }
        }

        private TableLayoutPanel tlpMain;
        private Label lblCamera;
        private Vigil.Gui.Ctrl.VigilComboBox cboCamera;
        private Label lblGroup;
        private Vigil.Gui.Ctrl.VigilComboBox cboGroup;
        private FlowLayoutPanel flpButtons;
        private Button btnOK;
        private Button btnCancel;

        private void InitializeComponent()
        {
            tlpMain = new TableLayoutPanel();
            lblCamera = new Label();
            cboCamera = new Vigil.Gui.Ctrl.VigilComboBox();
            lblGroup = new Label();
            cboGroup = new Vigil.Gui.Ctrl.VigilComboBox();
            flpButtons = new FlowLayoutPanel();
            btnOK = new Button();
            btnCancel = new Button();
            tlpMain.SuspendLayout();
            flpButtons.SuspendLayout();
            SuspendLayout();
            //
            // tlpMain
            //
            tlpMain.ColumnCount = 2;
            tlpMain.ColumnStyles.Add(new ColumnStyle());
            tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpMain.Controls.Add(lblCamera, 0, 0);
            tlpMain.Controls.Add(cboCamera, 1, 0);
            tlpMain.Controls.Add(lblGroup, 0, 1);
            tlpMain.Controls.Add(cboGroup, 1, 1);
            tlpMain.Controls.Add(flpButtons, 0, 2);
            tlpMain.SetColumnSpan(flpButtons, 2);
            tlpMain.Dock = DockStyle.Fill;
            tlpMain.Name = "tlpMain";
            tlpMain.Padding = new Padding(6);
            tlpMain.RowCount = 3;
            tlpMain.RowStyles.Add(new RowStyle());
            tlpMain.RowStyles.Add(new RowStyle());
            tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            //
            // lblCamera
            //
            lblCamera.Anchor = AnchorStyles.Left;
            lblCamera.AutoSize = true;
            lblCamera.Name = "lblCamera";
            lblCamera.Text = "_Camera:";
            //
            // cboCamera
            //
            cboCamera.Dock = DockStyle.Fill;
            cboCamera.DropDownStyle = ComboBoxStyle.DropDownList;
            cboCamera.Name = "cboCamera";
            cboCamera.TabIndex = 0;
            cboCamera.SelectedIndexChanged += CboCamera_SelectedIndexChanged;
            //
            // lblGroup
            //
            lblGroup.Anchor = AnchorStyles.Left;
            lblGroup.AutoSize = true;
            lblGroup.Name = "lblGroup";
            lblGroup.Text = "_Group:";
            //
            // cboGroup
            //
            cboGroup.Dock = DockStyle.Fill;
            cboGroup.DropDownStyle = ComboBoxStyle.DropDownList;
            cboGroup.Name = "cboGroup";
            cboGroup.TabIndex = 1;
            cboGroup.SelectedIndexChanged += CboGroup_SelectedIndexChanged;
            //
            // flpButtons
            //
            flpButtons.AutoSize = true;
            flpButtons.Controls.Add(btnCancel);
            flpButtons.Controls.Add(btnOK);
            flpButtons.Dock = DockStyle.Fill;
            flpButtons.FlowDirection = FlowDirection.RightToLeft;
            flpButtons.Name = "flpButtons";
            //
            // btnOK
            //
            btnOK.Name = "btnOK";
            btnOK.TabIndex = 2;
            btnOK.Text = "_OK";
            btnOK.Click += BtnOK_Click;
            //
            // btnCancel
            //
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Name = "btnCancel";
            btnCancel.TabIndex = 3;
            btnCancel.Text = "_Cancel";
            //
            // SelectProfileCameraForm
            //
            AcceptButton = btnOK;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(340, 104);
            Controls.Add(tlpMain);
            Font = new System.Drawing.Font("Tahoma", 8.25F);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "SelectProfileCameraForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "_Add Face Profile";
            Shown += SelectProfileCameraForm_Shown;
            flpButtons.ResumeLayout(false);
            tlpMain.ResumeLayout(false);
            tlpMain.PerformLayout();
            ResumeLayout(false);
        }
    }
}
