/*
 * Lets the user pick a face-capable camera on one server, then list, add, rename and delete that
 * camera's face profile groups and the profiles in the selected group. Selection cascades: the
 * camera combo box loads groups into lvwGroups, and a group selection loads profile cards into
 * flpProfiles. Every add, edit or delete calls the VCAFacesAPI helpers with Server and
 * currentCamera, shows a busy animation meanwhile, and on success reloads the affected level,
 * passing a group name or profile guid so the item can be selected again. UpdateUI runs after each
 * state change to enable only the controls the current selection supports.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Vigil.Gui;
using Vigil.Gui.Forms;
using Vigil.General;
using Vigil.Localization;
using VIGILClient.VIGILCom.VigilCommon;
using static VIGILClient.Analytics.Faces.VCAFacesAPI;

namespace VIGILClient.Analytics.Faces
{
    public partial class FaceProfilesForm : FormVigilBase
    {
        #region Properties

        /// <summary>
        /// The server whose cameras and face profiles are managed; every API call and the window
        /// title use it.
        /// </summary>
        public CServer Server { get; private set; }

        #endregion

        #region Private Fields

        /// <summary>
        /// Channel number of the loaded camera, or -1 when the placeholder entry is selected or
        /// loading failed; UpdateUI disables the groups box while it is negative.
        /// </summary>
        private int currentCamera = -1;
        /// <summary>
        /// The card currently highlighted in flpProfiles, or null; it is cleared whenever the cards
        /// are rebuilt, and the profile edit and delete actions read it.
        /// </summary>
        private FaceCard selectedFaceCard;

        #endregion

        #region Constructors

        public FaceProfilesForm(CServer server)
        {   
            // Server is set first because LoadResourceStrings reads Server.Description for the
            // title, and LoadCameras needs it as well.
            Server = server;
            
            InitializeComponent();
            InitializeVigilForm(false);
            
            // Setting the placeholder index inside LoadCameras raises SelectedIndexChanged, which
            // runs LoadSelectedCamera with no camera and leaves currentCamera at -1.
            LoadCameras();
            UpdateUI();
        }

        #endregion

        #region Protected Overrides

        protected override void LoadResourceStrings()
        {
            base.LoadResourceStrings();

            // The title joins the localized caption with the server description in brackets, for
            // example "Face Profiles [Site A]".
            Text = Languages.GetLanString("IDS_FACE_PROFILES") + " [" + Server.Description + "]";
            gbCamera.Text = Languages.GetLanString("IDS_CAMERA");
            gbGroups.Text = Languages.GetLanString("IDS_GROUPS");
            addGroupButton.Text = Languages.GetLanString("IDS_ADD");
            editGroupButton.Text = Languages.GetLanString("IDS_EDIT");
            deleteGroupButton.Text = Languages.GetLanString("IDS_DELETE");
            gbProfile.Text = Languages.GetLanString("IDS_PROFILES");
            addProfileButton.Text = Languages.GetLanString("IDS_ADD");
            editProfileButton.Text = Languages.GetLanString("IDS_EDIT");
            deleteProfileButton.Text = Languages.GetLanString("IDS_DELETE");
            btnClose.Text = Languages.GetLanString("IDS_CLOSE");
        }

        #endregion

        #region Private Methods

        private void LoadCameras()
        {
            cboCamera.Items.Clear();
            // Index 0 is a plain string rather than a CameraItem, so LoadSelectedCamera treats it
            // as "no camera".
            cboCamera.Items.Add("<" + Languages.GetLanString("IDS_SELECT_CAMERA") + ">");

            foreach (int chNum in Server.ChannelsByDisplayOrder)
            {
                // Cameras with an empty name are skipped even when they support faces.
                if (Server.CameraSupportsFaces(chNum) && !string.IsNullOrEmpty(Server.GetCameraName(chNum)))
                {
                    // Channel numbers are zero-based but shown one-based: channel 0 named "Lobby"
                    // appears as "1 - Lobby".
                    cboCamera.Items.Add(new CameraItem { CameraNumber = chNum, Name = $"{chNum + 1} - {Server.GetCameraName(chNum)}"});
                }
            }

            cboCamera.SelectedIndex = 0;
        }

        /// <summary>
        /// The optional selectedGroup name marks the matching group as selected after the reload;
        /// the default empty string matches only a group whose name is empty.
        /// </summary>
        private void LoadSelectedCamera(string selectedGroup = "")
        {
            // State is cleared before the camera is read, so the form stays empty and groups stay
            // disabled if the placeholder is selected or the load fails.
            currentCamera = -1;
            lvwGroups.Items.Clear();
            // The cards are copied out first because Controls.Clear only detaches them; they are
            // disposed afterwards.
            List<Control> oldCards = flpProfiles.Controls.Cast<Control>().ToList();
            flpProfiles.Controls.Clear();
            oldCards.ForEach(c => c.Dispose());
            selectedFaceCard = null;
            UpdateUI();

            CameraItem cameraItem = cboCamera.SelectedItem as CameraItem;

            if (cameraItem != null)
            {
                currentCamera = cameraItem.CameraNumber;

                LocalServices.BusyAnimation.Show(this, false);
                LocalServices.BusyAnimation.UpdateString(LanguagesHelper.AppendEllipses(Languages.GetLanString("IDS_PLEASE_WAIT")));

                var groups = GetVCAFaceProfileGroups(Server, currentCamera, out Error error);

                if (groups == null)
                {
                    LocalServices.BusyAnimation.Hide();
                    VigilMessageBox.Show(Languages.GetLanString("IDS_FAILED_TO_LOAD_PROFILE_GROUPS"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Going back to the placeholder raises SelectedIndexChanged again, so the form
                    // reloads into its no-camera state.
                    cboCamera.SelectedIndex = 0;
                    return;
                }

                foreach (Group group in groups.groups)
                {
                    // Each item keeps its Group in Tag; the edit, delete and add-profile actions
                    // read the id from there.
                    lvwGroups.Items.Add(new ListViewItem(group.name) { Tag = group, Selected = group.name == selectedGroup });
                }

                lvwGroups.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent); 

                LocalServices.BusyAnimation.Hide();

                UpdateUI();
            }
        }

        /// <summary>
        /// Rebuilds the profile cards for the first selected group; selectedProfileGuid picks which
        /// card is highlighted afterwards, and no card is highlighted when it matches none.
        /// </summary>
        private void LoadSelectedGroup(string selectedProfileGuid = "")
        {
            List<Control> oldCards = flpProfiles.Controls.Cast<Control>().ToList();
            flpProfiles.Controls.Clear();
            oldCards.ForEach(c => c.Dispose());
            selectedFaceCard = null;
            UpdateUI();

            // With no group selected the panel stays empty and UpdateUI has already disabled the
            // profiles box.
            if (lvwGroups.SelectedItems.Count == 0)
            {
                return;
            }

            Group group = lvwGroups.SelectedItems[0].Tag as Group;

            if (group != null)
            {
                LocalServices.BusyAnimation.Show(this, false);
                LocalServices.BusyAnimation.UpdateString(LanguagesHelper.AppendEllipses(Languages.GetLanString("IDS_PLEASE_WAIT")));

                var profiles = GetVCAFaceProfiles(Server, currentCamera, group.id, out Error error);

                // Treats both a failed call and a response without a profiles list as an error;
                // the old cards are already gone, so the panel stays empty.
                if (profiles?.profiles == null)
                {
                    LocalServices.BusyAnimation.Hide();
                    VigilMessageBox.Show(Languages.GetLanString("IDS_FAILED_TO_LOAD_PROFILES"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                foreach (Profile profile in profiles.profiles)
                {
                    // A profile with no main image, or a main image without a URL, gets an empty
                    // byte array and no image request; otherwise one request is made per profile.
                    byte[] image = Array.Empty<byte>();
                    Image mainImage = profile.images.FirstOrDefault(i => i.id == profile.main_image_id);

                    if (!string.IsNullOrEmpty(mainImage?.image_url))
                    {
                        image = GetVCAFaceProfileImage(Server, currentCamera, mainImage.image_url, out error);
                    }

                    FaceRecord face = new FaceRecord
                    {
                        Guid = profile.guid,
                        MainImage = image,
                        MainImageId = profile.main_image_id,
                        Name = profile.name,
                        Alias = profile.user_text1,
                        Gender = profile.gender,
                        Misc = profile.user_text2,
                        BirthYear = profile.year_of_birth,
                        GroupId = profile.group_id,
                        ImageUrls = [.. profile.images.Where(i => !string.IsNullOrEmpty(i.image_url))]
                    };

                    FaceCard card = new FaceCard(face);
                    card.CardClicked += Card_CardClicked;
                    card.CardDoubleClicked += Card_CardDoubleClicked;
                    flpProfiles.Controls.Add(card);

                    if (card.Face.Guid == selectedProfileGuid)
                    {
                        selectedFaceCard = card;
                    }
                }

                // If no guid matched, selectedFaceCard is still null here, so every card is
                // deselected.
                SelectFaceCard(selectedFaceCard);
                flpProfiles.ScrollControlIntoView(selectedFaceCard);

                LocalServices.BusyAnimation.Hide();

                UpdateUI();
            }
        }

        private void SelectFaceCard(FaceCard card)
        {
            selectedFaceCard = card;

            // The loop casts every child to FaceCard, so flpProfiles must hold only FaceCard
            // controls.
            foreach (FaceCard c in flpProfiles.Controls)
            {
                c.Selected = c == card;
            }

            UpdateUI();
        }

        /// <summary>
        /// Collects the names shown in lvwGroups; they are passed to EditFaceGroupForm along with
        /// the name being edited.
        /// </summary>
        private List<string> GetCurrentGroupNames()
        {
            List<string> groups = new List<string>();

            foreach (ListViewItem item in lvwGroups.Items)
            {
                groups.Add(item.Text);
            }

            return groups;
        }

        /// <summary>
        /// Returns the Group objects kept in the list items' Tag values and skips items whose Tag
        /// is not a Group; the profile dialogs receive this list.
        /// </summary>
        private List<Group> GetCurrentGroups()
        {
            List<Group> groups = new List<Group>();

            foreach (ListViewItem item in lvwGroups.Items)
            {
                if (item.Tag is Group group)
                {
                    groups.Add(group);
                }
            }

            return groups;
        }

        private void AddGroup()
        {
            var groupNames = GetCurrentGroupNames();

            using EditFaceGroupForm dlg = new EditFaceGroupForm(string.Empty, groupNames);

            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                LocalServices.BusyAnimation.Show(this, false);
                LocalServices.BusyAnimation.UpdateString(LanguagesHelper.AppendEllipses(Languages.GetLanString("IDS_PLEASE_WAIT")));

                // Passes -1 where EditSelectedGroup passes an existing group's id; success is
                // judged only by the response carrying an id.
                var response = UpdateVCAFaceProfileGroup(Server, currentCamera, -1, dlg.Group, out Error error);
                LocalServices.BusyAnimation.Hide();

                if (response?.id == null)
                {
                    VigilMessageBox.Show(Languages.GetLanString("IDS_FAILED_TO_SAVE_GROUP"), Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // Reloads the camera and reselects the new group by the name entered in the
                // dialog.
                LoadSelectedCamera(dlg.Group);
            }
        }

        private void EditSelectedGroup()
        {
            if (lvwGroups.SelectedItems.Count == 0)
            {
                return;
            }

            if (lvwGroups.SelectedItems[0].Tag is not Group group)
            {
                return;
            }

            var groupNames = GetCurrentGroupNames();
            // The group's own name is removed so the list sent to the dialog holds only the other
            // groups' names.
            groupNames.Remove(group.name);

            using EditFaceGroupForm dlg = new EditFaceGroupForm(group.name, groupNames);

            // Nothing is sent to the server when the dialog returns OK with the name unchanged.
            if (dlg.ShowDialog(this) == DialogResult.OK && group.name != dlg.Group)
            {
                LocalServices.BusyAnimation.Show(this, false);
                LocalServices.BusyAnimation.UpdateString(LanguagesHelper.AppendEllipses(Languages.GetLanString("IDS_PLEASE_WAIT")));

                var response = UpdateVCAFaceProfileGroup(Server, currentCamera, group.id, dlg.Group, out Error error);
                LocalServices.BusyAnimation.Hide();

                if (response?.id == null)
                {
                    VigilMessageBox.Show(Languages.GetLanString("IDS_FAILED_TO_SAVE_GROUP"), Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                LoadSelectedCamera(dlg.Group);
            } 
        }

        private void DeleteSelectedGroup()
        {
            if (lvwGroups.SelectedItems.Count == 0)
            {
                return;
            }

            if (lvwGroups.SelectedItems[0].Tag is not Group group)
            {
                return;
            }

            if (VigilMessageBox.Show(Languages.GetLanString("IDS_CONFIRM_DELETE_PROFILE_GROUP"), Text, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
            {
                return;
            }

            LocalServices.BusyAnimation.Show(this, false);
            LocalServices.BusyAnimation.UpdateString(LanguagesHelper.AppendEllipses(Languages.GetLanString("IDS_PLEASE_WAIT")));

            // The error returned through the out parameter is not shown; the message box carries a
            // fixed text instead.
            var success = DeleteVCAFaceProfileGroup(Server, currentCamera, group.id, out Error error);

            if (!success)
            {
                LocalServices.BusyAnimation.Hide();
                VigilMessageBox.Show(Languages.GetLanString("IDS_FAILED_TO_DELETE_GROUP"), Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            LocalServices.BusyAnimation.Hide();

            // Reloads without a group name, so no group is selected and the profile panel stays
            // empty.
            LoadSelectedCamera();
        }

        private void AddProfile()
        {
            // Reads the first selected group without a check; this method is reached only through
            // the add button inside gbProfile, which UpdateUI enables only while a group is
            // selected.
            FaceRecord face = new FaceRecord
            {
                GroupId = (lvwGroups.SelectedItems[0].Tag as Group).id
            };

            using EditFaceProfileForm dlg = new EditFaceProfileForm(Server, currentCamera, face, true, GetCurrentGroups());

            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                // Reloads the group and highlights the card whose guid the dialog put on its Face
                // record.
                LoadSelectedGroup(dlg.Face.Guid);
            }
        }

        private void EditSelectedProfile()
        {
            if (selectedFaceCard == null)
            {
                return;
            }

            using EditFaceProfileForm dlg = new EditFaceProfileForm(Server, currentCamera, selectedFaceCard.Face, false, GetCurrentGroups());

            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                // The guid is read before LoadSelectedGroup disposes the old cards, so the edited
                // profile is highlighted again.
                LoadSelectedGroup(selectedFaceCard.Face.Guid);
            }
        }

        private void DeleteSelectedProfile()
        {
            if (selectedFaceCard == null)
            {
                return;
            }

            if (VigilMessageBox.Show(Languages.GetLanString("IDS_CONFIRM_DELETE_PROFILE"), Text, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
            {
                return;
            }

            LocalServices.BusyAnimation.Show(this, false);
            LocalServices.BusyAnimation.UpdateString(LanguagesHelper.AppendEllipses(Languages.GetLanString(("IDS_PLEASE_WAIT"))));

            var success = DeleteVCAFaceProfile(Server, currentCamera, selectedFaceCard.Face.Guid, out Error error);

            LocalServices.BusyAnimation.Hide();

            if (!success)
            {
                VigilMessageBox.Show(Languages.GetLanString("IDS_FAILED_TO_DELETE_PROFILE"), Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Reloads the group without a guid, so no card is highlighted after the deletion.
            LoadSelectedGroup();
        }

        /// <summary>
        /// Enables the controls in order of the cascade: groups need a loaded camera, group
        /// edit/delete and the whole profiles box need a selected group, and profile edit/delete
        /// need a highlighted card.
        /// </summary>
        private void UpdateUI()
        {
            gbGroups.Enabled = currentCamera >= 0;
            editGroupButton.Enabled = lvwGroups.SelectedItems.Count > 0;
            deleteGroupButton.Enabled = lvwGroups.SelectedItems.Count > 0;

            gbProfile.Enabled = lvwGroups.SelectedItems.Count > 0;
            editProfileButton.Enabled = selectedFaceCard != null;
            deleteProfileButton.Enabled = selectedFaceCard != null;
        }

        #endregion

        #region Events Handlers

        private void CboCamera_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadSelectedCamera();
        }

        private void LvwGroups_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any change of group selection, including deselection, discards the current cards and
            // selected profile.
            LoadSelectedGroup();
        }

        private void Card_CardClicked(object sender, EventArgs e)
        {
            // sender is cast to FaceCard; a sender of any other type leaves no card highlighted.
            SelectFaceCard(sender as FaceCard);
            UpdateUI();
        }

        private void Card_CardDoubleClicked(object sender, EventArgs e)
        {
            // Highlights the card first so EditSelectedProfile finds it in selectedFaceCard.
            SelectFaceCard(sender as FaceCard);
            EditSelectedProfile();
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void AddGroupButton_Click(object sender, EventArgs e)
        {
            AddGroup();
        }

        private void EditGroupButton_Click(object sender, EventArgs e)
        {
            EditSelectedGroup();
        }

        private void DeleteGroupButton_Click(object sender, EventArgs e)
        {
            DeleteSelectedGroup();
        }

        private void LvwGroups_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Opens the rename dialog for the selected group; it does nothing when no group is
            // selected.
            EditSelectedGroup();
        }

        private void AddProfileButton_Click(object sender, EventArgs e)
        {
            AddProfile();
        }

        private void EditProfileButton_Click(object sender, EventArgs e)
        {
            EditSelectedProfile();
        }

        private void DeleteProfileButton_Click(object sender, EventArgs e)
        {
            DeleteSelectedProfile();
        }

        #endregion

        /// <summary>
        /// Combo box entry pairing a channel number with its display text; ToString returns Name
        /// because the combo box shows that text.
        /// </summary>
        private class CameraItem
        {
            public int CameraNumber { get; set; }
            public string Name { get; set; } = "";

            public override string ToString()
            {
                return Name;
            }
        }
    }
}
