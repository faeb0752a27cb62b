/*
 * Runs a dialog that adds or edits a face profile on a camera's face-recognition service, reached
 * through VCAFacesAPI. The constructor clones the passed FaceRecord into Face, pads its image list
 * to three slots, fills the combo boxes and copies the profile into the controls; in edit mode it
 * also downloads each stored image. Profile fields reach the server only from the OK button,
 * through ValidateSettings and then SaveSettings. In edit mode each added or deleted image is sent
 * to the camera at once and all slots are reloaded. A new profile keeps one local image in
 * Face.MainImage and sends it with the registration, and the Busy counter wraps the server calls
 * to drive the shared busy animation.
 */
#region Using

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Drawing.Imaging;
using VIGILClient.VIGILCom.VigilCommon;
using Vigil.General;
using Vigil.Localization;
using Vigil.Gui.Forms;
using Vigil.Gui.Ctrl;
using Vigil.Gui;

#endregion
namespace VIGILClient.Analytics.Faces
{
    /// <summary>
    /// Callers read Face after the dialog closes with OK; in edit mode Cancel also returns OK once
    /// any image changed on the server.
    /// </summary>
    public class EditFaceProfileForm : FormVigilBase
    {
        #region Variables

        /// <summary>
        /// Picks add mode (one image, registered together with the profile) or edit mode (three
        /// image slots changed on the server immediately).
        /// </summary>
        private readonly bool isNew;
        private readonly CServer server;
        private readonly int camera;
        /// <summary>
        /// The form writes its edits to the clone in Face and only reads this record.
        /// </summary>
        private readonly FaceRecord originalFace;
        /// <summary>
        /// Placeholder picture taken from picImage0 before any image is loaded; it is shown in
        /// every slot that has no stored image.
        /// </summary>
        private readonly Image defaultImage;
        /// <summary>
        /// Lower-case extension sent along with image bytes, for example ".jpg"; it comes from the
        /// file name, or from the decoded format for an image supplied with the record.
        /// </summary>
        private string newImageExt;
        /// <summary>
        /// Nesting depth of Busy; the busy animation is visible while this is above zero.
        /// </summary>
        private int busyCount;
        /// <summary>
        /// Set after any image is deleted or registered on the server, so that BtnCancel_Click can
        /// report the change to the caller.
        /// </summary>
        private bool imagesDirty;

        #endregion

        #region Properties

        /// <summary>
        /// Position in these arrays is the slot number, matching the indices of Face.ImageUrls;
        /// event handlers find a slot with Array.IndexOf on the sender.
        /// </summary>
        private PictureBox[] picImages { get => [picImage0, picImage1, picImage2]; }
        private ToolStripButton[] addImages { get => [addImage0, addImage1, addImage2]; }
        private ToolStripButton[] deleteImages { get => [deleteImage0, deleteImage1, deleteImage2]; }

        public FaceRecord Face { get; set; }
        private bool Busy
        {
            get => busyCount > 0;
            set
            {
                // Calls nest: true, true, false leaves the count at 1, so the animation stays up;
                // a false at zero is clamped and the count cannot go negative.
                busyCount = Math.Max(0, busyCount + (value ? 1 : -1));
                if (busyCount > 0)
                {
                    // Show and the text update run on every increment, not only the first one.
                    LocalServices.BusyAnimation.Show(this, false);
                    LocalServices.BusyAnimation.UpdateString(LanguagesHelper.AppendEllipses(Languages.GetLanString("IDS_PLEASE_WAIT")));
                }
                else
                {
                    LocalServices.BusyAnimation.Hide();
                }
            }
        }

        #endregion

        #region Constructors and Initializations

        public EditFaceProfileForm(CServer server, int camera, FaceRecord face, bool isNew, List<VCAFacesAPI.Group> groups)
        {
            this.server = server; this.camera = camera;
            originalFace = face;
            this.isNew = isNew;

            InitializeComponent();
            InitializeVigilForm(false, 120);

            // Pads the list to three entries: a record with one image becomes [image, null, null],
            // so indices 0 to 2 can be used directly.
            Face = originalFace.Clone();
            defaultImage = picImage0.Image;
            for (int i = Face.ImageUrls.Count; i < 3; i++) Face.ImageUrls.Add(null);

            // Existing user images
            if (isNew && face.MainImage != null)
            {
                // An image supplied with a new record shows in slot 0, and its extension comes
                // from the decoded format; formats other than JPEG, PNG or GIF give an empty
                // extension.
                LoadImage(face.MainImage, 0);
                newImageExt = GetImageExtension(picImages[0].Image);
            }

            // SetupForm must run first, because LoadProfile selects items in the combo boxes
            // filled there.
            SetupForm(groups);
            LoadProfile();
        }

        protected override void LoadResourceStrings()
        {
            base.LoadResourceStrings();
            Text = Languages.GetLanString(isNew ? "IDS_ADD_FACE_PROFILE" : "IDS_EDIT_FACE_PROFILE");
            gbSettings.Text = Languages.GetLanString("IDS_SETTINGS");
            lblName.Text = Languages.GetLanString("IDS_NAME") + ":";
            lblGroup.Text = Languages.GetLanString("IDS_GROUP") + ":";
            lblGender.Text = Languages.GetLanString("IDS_GENDER") + ":";
            lblBirthYear.Text = Languages.GetLanString("IDS_BIRTH_YEAR") + ":";
            lblAlias.Text = Languages.GetLanString("IDS_ALIAS") + ":";
            lblMisc.Text = Languages.GetLanString("IDS_MISC") + ":";
            lblImage.Text = Languages.GetLanString(isNew ? "IDS_SM_IMAGE" : "IDS_IMAGES") + ":";
            btnSelectImage.Text = LanguagesHelper.AppendEllipses(Languages.GetLanString("IDS_SELECT_IMAGE"));
            for (int i = 0; i < addImages.Length; i++)
            {
                addImages[i].ToolTipText = Languages.GetLanString("IDS_SELECT_IMAGE");
                deleteImages[i].ToolTipText = Languages.GetLanString("IDS_DELETE_IMAGE");
            }
            lblImageWarning.Text = Languages.GetLanString("IDS_IMAGE_CHANGES_IMMEDIATE");
            btnOK.Text = Languages.GetLanString("IDS_OK");
            btnCancel.Text = Languages.GetLanString("IDS_CANCEL");
        }

        void SetupForm(List<VCAFacesAPI.Group> groups)
        {
            foreach (VCAFacesAPI.Group g in groups) cboGroup.Items.Add(new GroupItem { Group = g });
            // Requires at least one group; with an empty list, setting index 0 throws.
            cboGroup.SelectedIndex = 0;
            // These strings are stored in Face.Gender exactly as shown.
            cboGender.Items.Add("n/a"); cboGender.Items.Add("male"); cboGender.Items.Add("female"); cboGender.SelectedIndex = 0;
            cboBirthYear.Items.Add("n/a");
            // Years run from the current year down to 1900 after "n/a", so index 0 means no birth
            // year.
            for (int i = DateTime.Now.Year; i >= 1900; i--) cboBirthYear.Items.Add(i.ToString());
            cboBirthYear.SelectedIndex = 0;

            picImage0.AllowDrop = picImage1.AllowDrop = picImage2.AllowDrop = true;

            // Add mode shows only slot 0, filled through btnSelectImage; edit mode uses the
            // per-slot tool strips instead.
            if (isNew)
            {
                picImage1.Visible = picImage2.Visible = false;
                tsImage0.Visible = tsImage1.Visible = tsImage2.Visible = false;
                lblImageWarning.Visible = false;
            }
            else
            {
                btnSelectImage.Visible = false;
            }
        }

        #endregion

        void LoadProfile()
        {
            this.txtName.Text = Face.Name;
            // Gender and birth year are matched as strings against the items added in SetupForm.
            cboGender.SelectedItem = Face.Gender;
            cboBirthYear.SelectedItem = Face.BirthYear.ToString();
            txtAlias.Text = Face.Alias;
            txtMisc.Text = Face.Misc;
            // Selects the group whose id matches; if none matches, index 0 from SetupForm stays
            // selected.
            foreach (object item in cboGroup.Items)
            {
                GroupItem gi = item as GroupItem;
                if (gi == null) continue;
                if (gi.Group.id == Face.GroupId)
                {
                    cboGroup.SelectedItem = item;
                    break;
                }
            }

            LoadProfileImages();
        }

        void LoadProfileImages()
        {
            // A profile that is not yet registered has no images on the server to fetch.
            if (isNew) return;

            Busy = true;
            // Each slot is fetched and decoded in turn while Busy is held; an empty URL or a
            // failed download or decode shows the placeholder and disables that slot's delete
            // button.
            for (int i = 0; i < Face.ImageUrls.Count; i++)
            {
                // The && short-circuits, so no request is made for an empty slot.
                if (!string.IsNullOrEmpty(Face.ImageUrls[i]?.image_url) && LoadImage(VCAFacesAPI.GetVCAFaceProfileImage(server, camera, Face.ImageUrls[i].image_url, out _), i))
                {
                    deleteImages[i].Enabled = true;
                }
                else
                {
                    picImages[i].Image = defaultImage;
                    deleteImages[i].Enabled = false;
                }
            }
            Busy = false;
        }

        private bool DeleteFaceImage(int index)
        {
            // An index out of range or an empty slot has nothing to delete and returns true.
            if (index >=0 && index < Face.ImageUrls.Count && !string.IsNullOrEmpty(Face.ImageUrls[index]?.image_url))
            {
                int ID = Face.ImageUrls[index].id;
                Busy = true;
                // The server removes the image by its id; on failure the slot is left as it was
                // and false is returned.
                bool result = VCAFacesAPI.DeleteVCAFaceProfileImage(server, camera, Face.Guid, ID, out _);
                Busy = false;
                if (!result)
                {
                    VigilMessageBox.Show(Languages.GetLanString("IDS_FAILED_TO_DELETE_IMAGE"), Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                // The slot is cleared locally only after the server confirms the delete.
                Face.ImageUrls[index] = null;
                imagesDirty = true;
            }
            return true;
        }

        /// <summary>
        /// Reads the file and either keeps it as the new profile's main image or, in edit mode,
        /// replaces the slot's image on the server. Errors from reading or decoding are caught here
        /// and end the method without a message.
        /// </summary>
        void LoadFaceImageFile(string file, int index)
        {
            try
            {
                byte[] image = File.ReadAllBytes(file);
                // For example "Face.JPG" gives ".jpg".
                newImageExt = Path.GetExtension(file).ToLower();
                if (isNew)
                {
                   // The bytes become Face.MainImage only if they decode, so ValidateSettings sees
                   // an image only when one could be shown.
                   if (LoadImage(image, index))
                    {
                        Face.MainImage = image;
                        newImageExt = Path.GetExtension(file).ToLower();
                    }
                }
                else
                {
                    // Any image already stored in this slot is removed from the server before the
                    // new one is registered.
                    DeleteFaceImage(index);

                    // Register new profile image
                    Busy = true;
                    var result = VCAFacesAPI.RegisterVCAFaceProfileImage(server, camera, Face.Guid, image, newImageExt, out VCAFacesAPI.Error err);
                    Busy = false;
                    // A null result means the camera refused the image; its error text is appended
                    // when it sent one.
                    if (result == null)
                    {
                        VigilMessageBox.Show(Languages.GetLanString("IDS_FAILED_TO_REGISTER_IMAGE")
                            + (string.IsNullOrEmpty(err?.error) ? "" : ($"\n\n{Languages.GetLanString("IDS_FROM_CAMERA")}: \"{err.error}\"")),
                            Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    // Stores the new id and URL so a later delete or reload finds this image.
                    Face.ImageUrls[index] = new VCAFacesAPI.Image { id = result.id, image_url = result.image_url };
                    imagesDirty = true;

                    // Get profile images
                    LoadProfileImages();
                }
            }
            catch { }
        }

        /// <summary>
        /// Returns false when the bytes do not decode; the picture box then keeps its previous
        /// image.
        /// </summary>
        bool LoadImage(byte[] imageBytes, int index)
        {
            try
            {
                // The stream stays open, since the image reads from it while it is shown.
                picImages[index].Image = Image.FromStream(new MemoryStream(imageBytes));
                return true;
            }
            catch { }
            return false;
        }

        bool ValidateSettings()
        {
            // The trimmed text is written back, so the user sees the exact values that will be
            // saved.
            txtName.Text = txtName.Text.Trim();
            txtAlias.Text = txtAlias.Text.Trim();
            txtMisc.Text = txtMisc.Text.Trim();

            // Name
            if (string.IsNullOrEmpty(txtName.Text))
            {
                VigilMessageBox.Show(Languages.GetLanString("IDS_ERRNONAME"), Text,
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtName.Focus(); return false;
            }

            // Image (new)
            if (isNew && (Face.MainImage == null || Face.MainImage.Length == 0))
            {
                VigilMessageBox.Show(Languages.GetLanString("IDS_PLEASE_PROVIDE_AN_IMAGE"), Text,
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                // A new profile cannot be registered without an image; edit mode skips this check
                // because its images are already on the server.
                return false;
            }

            Face.Name = txtName.Text;
            // The cast holds because SetupForm adds only GroupItem entries and selects one.
            Face.GroupId = ((GroupItem)cboGroup.SelectedItem).Group.id;
            Face.Gender = cboGender.Text;
            // "1985" becomes 1985; "n/a" fails to parse and becomes -1.
            Face.BirthYear = int.TryParse(cboBirthYear.Text, out int by) ? by : -1;
            Face.Alias = txtAlias.Text.Trim();
            Face.Misc = txtMisc.Text.Trim();

            return true;
        }

        bool SaveSettings()
        {
            // Validation copies the control values into Face, so the calls below send the edited
            // fields.
            if (!ValidateSettings()) return false;
            Busy = true;

            VCAFacesAPI.Error err = null;
            // A new profile is registered with its main image, and the server's guid is copied
            // into Face; an edit sends only the fields, since image changes were already sent.
            if (isNew)
            {
                var result = VCAFacesAPI.RegisterVCAFaceProfile(server, camera, Face.GroupId, Face.Name, Face.MainImage, newImageExt, Face.BirthYear, Face.Gender, Face.Alias, Face.Misc, out err);
                if (result != null)
                {
                    Face.Guid = result.guid;
                }
            }
            else
            {
                VCAFacesAPI.UpdateVCAFaceProfile(server, camera, Face.Guid, Face.GroupId, Face.Name, Face.BirthYear, Face.Gender, Face.Alias, Face.Misc, out err);
            }
            
            Busy = false;

            // A non-null err is treated as failure, and the dialog stays open so the user can
            // correct the values and press OK again.
            if (err != null)
            {
                VigilMessageBox.Show(Languages.GetLanString("IDS_FAILED_TO_SAVE_PROFILE")
                    + (string.IsNullOrEmpty(err?.error) ? "" : ($"\n\n{Languages.GetLanString("IDS_FROM_CAMERA")}: \"{err.error}\"")),
                    Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            return true;
        }

        void OpenImageFile(int index)
        {
            // Only one file can be chosen; the "All Files" choice lets through files that may not
            // decode as images.
            var dlg = new OpenFileDialog
            {
                Filter = "Image Files|*.jpg;*.png;*.gif|All Files|*.*",
                CheckFileExists = true,
                CheckPathExists = true,
                Multiselect = false
            };

            using (dlg)
            {
                if (dlg.ShowDialog(this) == DialogResult.OK)
                    LoadFaceImageFile(dlg.FileName, index);
            }
        }

        /// <summary>
        /// Maps the decoded image format to an extension; any other format, or a null image, gives
        /// an empty string.
        /// </summary>
        string GetImageExtension(Image image)
        {
            if (image == null) return string.Empty;

            if (image.RawFormat.Equals(ImageFormat.Jpeg)) return ".jpg";
            if (image.RawFormat.Equals(ImageFormat.Png)) return ".png";
            if (image.RawFormat.Equals(ImageFormat.Gif)) return ".gif";

            return string.Empty;
        }

        #region Event Handlers

        void PicImage_DragEnter(object sender, DragEventArgs e)
        {
            // Only file drops are accepted, shown with the copy cursor.
            e.Effect = e.Data.GetDataPresent(DataFormats.FileDrop) ? DragDropEffects.Copy : DragDropEffects.None;
        }

        void PicImage_DragDrop(object sender, DragEventArgs e)
        {
            int index = Array.IndexOf(picImages, sender);
            if (index < 0) return;
            string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
            if (files == null || files.Length == 0) return;
            // When several files are dropped, only the first one is used.
            LoadFaceImageFile(files[0], index);
        }

        void BtnSelectImage_Click(object sender, EventArgs e)
        {
            // Add mode has a single slot, so this button always targets slot 0.
            OpenImageFile(0);
        }

        void AddImage_Click(object sender, EventArgs e)
        {
            int index = Array.IndexOf(addImages, sender);
            if (index < 0) return;
            OpenImageFile(index);
        }

        void DeleteImage_Click(object sender, EventArgs e)
        {
            int index = Array.IndexOf(deleteImages, sender);
            if (index < 0) return;
            if (VigilMessageBox.Show(Languages.GetLanString("IDS_CONFIRM_DELETE_THIS_IMAGE"), Text, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                // After the delete, every slot is reloaded from the server, so the pictures and
                // delete buttons match what the server holds.
                DeleteFaceImage(index);
                LoadProfileImages();
            }
        }
        void BtnOK_Click(object sender, EventArgs e)
        {
            // The dialog closes only when validation and the server save both succeed.
            if (SaveSettings())
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        void BtnCancel_Click(object sender, EventArgs e)
        {
            // In edit mode with changed images, Cancel returns OK, because those changes already
            // took effect on the server; in every other case it returns Cancel.
            DialogResult = !isNew && imagesDirty ? DialogResult.OK : DialogResult.Cancel;
            Close();
        }

        #endregion

        #region Cleanup

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components stays null unless the form creates it, hence the null check.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditFaceProfileForm));
            tlpMain = new TableLayoutPanel();
            btnCancel = new Button();
            btnOK = new Button();
            gbSettings = new GroupBox();
            tlpSettings = new TableLayoutPanel();
            lblName = new Label();
            txtName = new TextBox();
            lblGroup = new Label();
            picImage0 = new PictureBox();
            lblGender = new Label();
            lblBirthYear = new Label();
            lblAlias = new Label();
            lblMisc = new Label();
            cboGroup = new Vigil.Gui.Ctrl.VigilComboBox();
            cboGender = new Vigil.Gui.Ctrl.VigilComboBox();
            cboBirthYear = new Vigil.Gui.Ctrl.VigilComboBox();
            txtAlias = new TextBox();
            txtMisc = new TextBox();
            lblImage = new Label();
            picImage1 = new PictureBox();
            picImage2 = new PictureBox();
            lblImageWarning = new Label();
            tsImage0 = new Vigil.Gui.Ctrl.VigilToolStrip();
            addImage0 = new ToolStripButton();
            deleteImage0 = new ToolStripButton();
            tsImage1 = new Vigil.Gui.Ctrl.VigilToolStrip();
            addImage1 = new ToolStripButton();
            deleteImage1 = new ToolStripButton();
            tsImage2 = new Vigil.Gui.Ctrl.VigilToolStrip();
            addImage2 = new ToolStripButton();
            deleteImage2 = new ToolStripButton();
            btnSelectImage = new Button();
            tlpMain.SuspendLayout();
            gbSettings.SuspendLayout();
            tlpSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)picImage0).BeginInit();
            ((System.ComponentModel.ISupportInitialize)picImage1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)picImage2).BeginInit();
            tsImage0.SuspendLayout();
            tsImage1.SuspendLayout();
            tsImage2.SuspendLayout();
            SuspendLayout();
            // 
            // tlpMain
            // 
            tlpMain.AutoSize = true;
            tlpMain.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tlpMain.ColumnCount = 2;
            tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpMain.ColumnStyles.Add(new ColumnStyle());
            tlpMain.Controls.Add(btnCancel, 1, 1);
            tlpMain.Controls.Add(btnOK, 0, 1);
            tlpMain.Controls.Add(gbSettings, 0, 0);
            tlpMain.Dock = DockStyle.Fill;
            tlpMain.Location = new System.Drawing.Point(6, 6);
            tlpMain.Name = "tlpMain";
            tlpMain.RowCount = 2;
            tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpMain.RowStyles.Add(new RowStyle());
            tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tlpMain.Size = new Size(376, 460);
            tlpMain.TabIndex = 1;
            // 
            // btnCancel
            // 
            btnCancel.Anchor = AnchorStyles.Right;
            btnCancel.AutoSize = true;
            btnCancel.Location = new System.Drawing.Point(298, 432);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(75, 25);
            btnCancel.TabIndex = 1;
            btnCancel.Text = "_Cancel";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += BtnCancel_Click;
            // 
            // btnOK
            // 
            btnOK.Anchor = AnchorStyles.Right;
            btnOK.AutoSize = true;
            btnOK.Location = new System.Drawing.Point(217, 432);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(75, 25);
            btnOK.TabIndex = 2;
            btnOK.Text = "_OK";
            btnOK.UseVisualStyleBackColor = true;
            btnOK.Click += BtnOK_Click;
            // 
            // gbSettings
            // 
            gbSettings.AutoSize = true;
            gbSettings.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tlpMain.SetColumnSpan(gbSettings, 2);
            gbSettings.Controls.Add(tlpSettings);
            gbSettings.Dock = DockStyle.Fill;
            gbSettings.Location = new System.Drawing.Point(3, 3);
            gbSettings.Name = "gbSettings";
            gbSettings.Size = new Size(370, 423);
            gbSettings.TabIndex = 3;
            gbSettings.TabStop = false;
            gbSettings.Text = "_Settings";
            // 
            // tlpSettings
            // 
            tlpSettings.AutoSize = true;
            tlpSettings.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tlpSettings.ColumnCount = 4;
            tlpSettings.ColumnStyles.Add(new ColumnStyle());
            tlpSettings.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
            tlpSettings.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
            tlpSettings.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
            tlpSettings.Controls.Add(lblName, 0, 0);
            tlpSettings.Controls.Add(txtName, 1, 0);
            tlpSettings.Controls.Add(lblGroup, 0, 1);
            tlpSettings.Controls.Add(picImage0, 1, 6);
            tlpSettings.Controls.Add(lblGender, 0, 2);
            tlpSettings.Controls.Add(lblBirthYear, 0, 3);
            tlpSettings.Controls.Add(lblAlias, 0, 4);
            tlpSettings.Controls.Add(lblMisc, 0, 5);
            tlpSettings.Controls.Add(cboGroup, 1, 1);
            tlpSettings.Controls.Add(cboGender, 1, 2);
            tlpSettings.Controls.Add(cboBirthYear, 1, 3);
            tlpSettings.Controls.Add(txtAlias, 1, 4);
            tlpSettings.Controls.Add(txtMisc, 1, 5);
            tlpSettings.Controls.Add(lblImage, 0, 6);
            tlpSettings.Controls.Add(picImage1, 2, 6);
            tlpSettings.Controls.Add(picImage2, 3, 6);
            tlpSettings.Controls.Add(lblImageWarning, 1, 9);
            tlpSettings.Controls.Add(tsImage0, 1, 8);
            tlpSettings.Controls.Add(tsImage1, 2, 8);
            tlpSettings.Controls.Add(tsImage2, 3, 8);
            tlpSettings.Controls.Add(btnSelectImage, 1, 7);
            tlpSettings.Dock = DockStyle.Fill;
            tlpSettings.Location = new System.Drawing.Point(3, 17);
            tlpSettings.Name = "tlpSettings";
            tlpSettings.RowCount = 10;
            tlpSettings.RowStyles.Add(new RowStyle());
            tlpSettings.RowStyles.Add(new RowStyle());
            tlpSettings.RowStyles.Add(new RowStyle());
            tlpSettings.RowStyles.Add(new RowStyle());
            tlpSettings.RowStyles.Add(new RowStyle());
            tlpSettings.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpSettings.RowStyles.Add(new RowStyle());
            tlpSettings.RowStyles.Add(new RowStyle());
            tlpSettings.RowStyles.Add(new RowStyle());
            tlpSettings.RowStyles.Add(new RowStyle());
            tlpSettings.Size = new Size(364, 403);
            tlpSettings.TabIndex = 0;
            // 
            // lblName
            // 
            lblName.Anchor = AnchorStyles.Left;
            lblName.AutoSize = true;
            lblName.Location = new System.Drawing.Point(3, 7);
            lblName.Name = "lblName";
            lblName.Size = new Size(44, 13);
            lblName.TabIndex = 0;
            lblName.Text = "_Name:";
            // 
            // txtName
            // 
            txtName.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            tlpSettings.SetColumnSpan(txtName, 3);
            txtName.Location = new System.Drawing.Point(73, 3);
            txtName.MaxLength = 50;
            txtName.Name = "txtName";
            txtName.Size = new Size(288, 21);
            txtName.TabIndex = 1;
            // 
            // lblGroup
            // 
            lblGroup.Anchor = AnchorStyles.Left;
            lblGroup.AutoSize = true;
            lblGroup.Location = new System.Drawing.Point(3, 34);
            lblGroup.Name = "lblGroup";
            lblGroup.Size = new Size(46, 13);
            lblGroup.TabIndex = 0;
            lblGroup.Text = "_Group:";
            // 
            // picImage0
            // 
            picImage0.Anchor = AnchorStyles.None;
            picImage0.BorderStyle = BorderStyle.FixedSingle;
            picImage0.Image = (Image)resources.GetObject("picImage0.Image");
            picImage0.Location = new System.Drawing.Point(73, 208);
            picImage0.Name = "picImage0";
            picImage0.Size = new Size(92, 123);
            picImage0.SizeMode = PictureBoxSizeMode.Zoom;
            picImage0.TabIndex = 5;
            picImage0.TabStop = false;
            picImage0.DragDrop += PicImage_DragDrop;
            picImage0.DragEnter += PicImage_DragEnter;
            // 
            // lblGender
            // 
            lblGender.Anchor = AnchorStyles.Left;
            lblGender.AutoSize = true;
            lblGender.Location = new System.Drawing.Point(3, 61);
            lblGender.Name = "lblGender";
            lblGender.Size = new Size(52, 13);
            lblGender.TabIndex = 0;
            lblGender.Text = "_Gender:";
            // 
            // lblBirthYear
            // 
            lblBirthYear.Anchor = AnchorStyles.Left;
            lblBirthYear.AutoSize = true;
            lblBirthYear.Location = new System.Drawing.Point(3, 88);
            lblBirthYear.Name = "lblBirthYear";
            lblBirthYear.Size = new Size(64, 13);
            lblBirthYear.TabIndex = 0;
            lblBirthYear.Text = "_Birth Year:";
            // 
            // lblAlias
            // 
            lblAlias.Anchor = AnchorStyles.Left;
            lblAlias.AutoSize = true;
            lblAlias.Location = new System.Drawing.Point(3, 115);
            lblAlias.Name = "lblAlias";
            lblAlias.Size = new Size(39, 13);
            lblAlias.TabIndex = 0;
            lblAlias.Text = "_Alias:";
            // 
            // lblMisc
            // 
            lblMisc.AutoSize = true;
            lblMisc.Location = new System.Drawing.Point(3, 135);
            lblMisc.Name = "lblMisc";
            lblMisc.Size = new Size(41, 13);
            lblMisc.TabIndex = 0;
            lblMisc.Text = "_Misc.:";
            // 
            // cboGroup
            // 
            cboGroup.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            cboGroup.BackColor = SystemColors.Window;
            tlpSettings.SetColumnSpan(cboGroup, 3);
            cboGroup.DropDownStyle = ComboBoxStyle.DropDownList;
            cboGroup.ForeColor = SystemColors.WindowText;
            cboGroup.FormattingEnabled = true;
            cboGroup.Location = new System.Drawing.Point(73, 30);
            cboGroup.Name = "cboGroup";
            cboGroup.Size = new Size(288, 21);
            cboGroup.TabIndex = 2;
            // 
            // cboGender
            // 
            cboGender.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            cboGender.BackColor = SystemColors.Window;
            tlpSettings.SetColumnSpan(cboGender, 3);
            cboGender.DropDownStyle = ComboBoxStyle.DropDownList;
            cboGender.ForeColor = SystemColors.WindowText;
            cboGender.FormattingEnabled = true;
            cboGender.Location = new System.Drawing.Point(73, 57);
            cboGender.Name = "cboGender";
            cboGender.Size = new Size(288, 21);
            cboGender.TabIndex = 2;
            // 
            // cboBirthYear
            // 
            cboBirthYear.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            cboBirthYear.BackColor = SystemColors.Window;
            tlpSettings.SetColumnSpan(cboBirthYear, 3);
            cboBirthYear.DropDownStyle = ComboBoxStyle.DropDownList;
            cboBirthYear.ForeColor = SystemColors.WindowText;
            cboBirthYear.FormattingEnabled = true;
            cboBirthYear.Location = new System.Drawing.Point(73, 84);
            cboBirthYear.Name = "cboBirthYear";
            cboBirthYear.Size = new Size(288, 21);
            cboBirthYear.TabIndex = 3;
            // 
            // txtAlias
            // 
            txtAlias.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            tlpSettings.SetColumnSpan(txtAlias, 3);
            txtAlias.Location = new System.Drawing.Point(73, 111);
            txtAlias.Name = "txtAlias";
            txtAlias.Size = new Size(288, 21);
            txtAlias.TabIndex = 4;
            // 
            // txtMisc
            // 
            tlpSettings.SetColumnSpan(txtMisc, 3);
            txtMisc.Dock = DockStyle.Fill;
            txtMisc.Location = new System.Drawing.Point(73, 138);
            txtMisc.Multiline = true;
            txtMisc.Name = "txtMisc";
            txtMisc.Size = new Size(288, 64);
            txtMisc.TabIndex = 4;
            // 
            // lblImage
            // 
            lblImage.AutoSize = true;
            lblImage.Location = new System.Drawing.Point(3, 205);
            lblImage.Name = "lblImage";
            lblImage.Size = new Size(47, 13);
            lblImage.TabIndex = 0;
            lblImage.Text = "_Image:";
            // 
            // picImage1
            // 
            picImage1.Anchor = AnchorStyles.None;
            picImage1.BorderStyle = BorderStyle.FixedSingle;
            picImage1.Image = (Image)resources.GetObject("picImage1.Image");
            picImage1.Location = new System.Drawing.Point(171, 208);
            picImage1.Name = "picImage1";
            picImage1.Size = new Size(92, 123);
            picImage1.SizeMode = PictureBoxSizeMode.Zoom;
            picImage1.TabIndex = 5;
            picImage1.TabStop = false;
            picImage1.DragDrop += PicImage_DragDrop;
            picImage1.DragEnter += PicImage_DragEnter;
            // 
            // picImage2
            // 
            picImage2.Anchor = AnchorStyles.None;
            picImage2.BorderStyle = BorderStyle.FixedSingle;
            picImage2.Image = (Image)resources.GetObject("picImage2.Image");
            picImage2.Location = new System.Drawing.Point(269, 208);
            picImage2.Name = "picImage2";
            picImage2.Size = new Size(92, 123);
            picImage2.SizeMode = PictureBoxSizeMode.Zoom;
            picImage2.TabIndex = 5;
            picImage2.TabStop = false;
            picImage2.DragDrop += PicImage_DragDrop;
            picImage2.DragEnter += PicImage_DragEnter;
            // 
            // lblImageWarning
            // 
            lblImageWarning.Anchor = AnchorStyles.None;
            lblImageWarning.AutoSize = true;
            tlpSettings.SetColumnSpan(lblImageWarning, 3);
            lblImageWarning.Font = new System.Drawing.Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lblImageWarning.Location = new System.Drawing.Point(75, 390);
            lblImageWarning.Name = "lblImageWarning";
            lblImageWarning.Size = new Size(284, 13);
            lblImageWarning.TabIndex = 6;
            lblImageWarning.Text = "_Changes to images will take effect immediately.";
            lblImageWarning.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // tsImage0
            // 
            tsImage0.Anchor = AnchorStyles.None;
            tsImage0.ClickThrough = false;
            tsImage0.Dock = DockStyle.None;
            tsImage0.GripStyle = ToolStripGripStyle.Hidden;
            tsImage0.Items.AddRange(new ToolStripItem[] { addImage0, deleteImage0 });
            tsImage0.Location = new System.Drawing.Point(94, 365);
            tsImage0.Name = "tsImage0";
            tsImage0.RenderMode = ToolStripRenderMode.System;
            tsImage0.Size = new Size(49, 25);
            tsImage0.TabIndex = 7;
            tsImage0.Text = "vigilToolStrip1";
            // 
            // addImage0
            // 
            addImage0.DisplayStyle = ToolStripItemDisplayStyle.Image;
            addImage0.Image = (Image)resources.GetObject("addImage0.Image");
            addImage0.ImageTransparentColor = Color.Magenta;
            addImage0.Name = "addImage0";
            addImage0.Size = new Size(23, 22);
            addImage0.Click += AddImage_Click;
            // 
            // deleteImage0
            // 
            deleteImage0.DisplayStyle = ToolStripItemDisplayStyle.Image;
            deleteImage0.Image = (Image)resources.GetObject("deleteImage0.Image");
            deleteImage0.ImageTransparentColor = Color.Magenta;
            deleteImage0.Name = "deleteImage0";
            deleteImage0.Size = new Size(23, 22);
            deleteImage0.Click += DeleteImage_Click;
            // 
            // tsImage1
            // 
            tsImage1.Anchor = AnchorStyles.None;
            tsImage1.ClickThrough = false;
            tsImage1.Dock = DockStyle.None;
            tsImage1.GripStyle = ToolStripGripStyle.Hidden;
            tsImage1.Items.AddRange(new ToolStripItem[] { addImage1, deleteImage1 });
            tsImage1.Location = new System.Drawing.Point(192, 365);
            tsImage1.Name = "tsImage1";
            tsImage1.RenderMode = ToolStripRenderMode.System;
            tsImage1.Size = new Size(49, 25);
            tsImage1.TabIndex = 8;
            tsImage1.Text = "vigilToolStrip1";
            // 
            // addImage1
            // 
            addImage1.DisplayStyle = ToolStripItemDisplayStyle.Image;
            addImage1.Image = (Image)resources.GetObject("addImage1.Image");
            addImage1.ImageTransparentColor = Color.Magenta;
            addImage1.Name = "addImage1";
            addImage1.Size = new Size(23, 22);
            addImage1.Click += AddImage_Click;
            // 
            // deleteImage1
            // 
            deleteImage1.DisplayStyle = ToolStripItemDisplayStyle.Image;
            deleteImage1.Image = (Image)resources.GetObject("deleteImage1.Image");
            deleteImage1.ImageTransparentColor = Color.Magenta;
            deleteImage1.Name = "deleteImage1";
            deleteImage1.Size = new Size(23, 22);
            deleteImage1.Click += DeleteImage_Click;
            // 
            // tsImage2
            // 
            tsImage2.Anchor = AnchorStyles.None;
            tsImage2.ClickThrough = false;
            tsImage2.Dock = DockStyle.None;
            tsImage2.GripStyle = ToolStripGripStyle.Hidden;
            tsImage2.Items.AddRange(new ToolStripItem[] { addImage2, deleteImage2 });
            tsImage2.Location = new System.Drawing.Point(290, 365);
            tsImage2.Name = "tsImage2";
            tsImage2.RenderMode = ToolStripRenderMode.System;
            tsImage2.Size = new Size(49, 25);
            tsImage2.TabIndex = 9;
            tsImage2.Text = "vigilToolStrip2";
            // 
            // addImage2
            // 
            addImage2.DisplayStyle = ToolStripItemDisplayStyle.Image;
            addImage2.Image = (Image)resources.GetObject("addImage2.Image");
            addImage2.ImageTransparentColor = Color.Magenta;
            addImage2.Name = "addImage2";
            addImage2.Size = new Size(23, 22);
            addImage2.Click += AddImage_Click;
            // 
            // deleteImage2
            // 
            deleteImage2.DisplayStyle = ToolStripItemDisplayStyle.Image;
            deleteImage2.Image = (Image)resources.GetObject("deleteImage2.Image");
            deleteImage2.ImageTransparentColor = Color.Magenta;
            deleteImage2.Name = "deleteImage2";
            deleteImage2.Size = new Size(23, 22);
            deleteImage2.Click += DeleteImage_Click;
            // 
            // btnSelectImage
            // 
            btnSelectImage.Anchor = AnchorStyles.None;
            btnSelectImage.AutoSize = true;
            btnSelectImage.Location = new System.Drawing.Point(74, 337);
            btnSelectImage.Name = "btnSelectImage";
            btnSelectImage.Size = new Size(89, 25);
            btnSelectImage.TabIndex = 10;
            btnSelectImage.Text = "_Select Image";
            btnSelectImage.UseVisualStyleBackColor = true;
            btnSelectImage.Click += BtnSelectImage_Click;
            // 
            // EditFaceProfileForm
            // 
            AcceptButton = btnOK;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            CancelButton = btnCancel;
            ClientSize = new Size(388, 472);
            Controls.Add(tlpMain);
            Font = new System.Drawing.Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Icon = ((Icon)(resources.GetObject("$this.Icon")));
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "EditFaceProfileForm";
            Padding = new Padding(6);
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "_Edit Profile";
            tlpMain.ResumeLayout(false);
            tlpMain.PerformLayout();
            gbSettings.ResumeLayout(false);
            gbSettings.PerformLayout();
            tlpSettings.ResumeLayout(false);
            tlpSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)picImage0).EndInit();
            ((System.ComponentModel.ISupportInitialize)picImage1).EndInit();
            ((System.ComponentModel.ISupportInitialize)picImage2).EndInit();
            tsImage0.ResumeLayout(false);
            tsImage0.PerformLayout();
            tsImage1.ResumeLayout(false);
            tsImage1.PerformLayout();
            tsImage2.ResumeLayout(false);
            tsImage2.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        private IContainer components = null;
        private TableLayoutPanel tlpMain;
        private Button btnCancel;
        private Button btnOK;
        private GroupBox gbSettings;
        private TableLayoutPanel tlpSettings;
        private Label lblName;
        private TextBox txtName;
        private Label lblGroup;
        private PictureBox picImage0;
        private Label lblGender;
        private Label lblBirthYear;
        private Label lblAlias;
        private Label lblMisc;
        private Vigil.Gui.Ctrl.VigilComboBox cboGroup;
        private Vigil.Gui.Ctrl.VigilComboBox cboGender;
        private Vigil.Gui.Ctrl.VigilComboBox cboBirthYear;
        private TextBox txtAlias;
        private TextBox txtMisc;
        private Label lblImage;
        private PictureBox picImage1;
        private PictureBox picImage2;
        private Label lblImageWarning;
        private Vigil.Gui.Ctrl.VigilToolStrip tsImage0;
        private ToolStripButton addImage0;
        private ToolStripButton deleteImage0;
        private Vigil.Gui.Ctrl.VigilToolStrip tsImage1;
        private ToolStripButton addImage1;
        private ToolStripButton deleteImage1;
        private Vigil.Gui.Ctrl.VigilToolStrip tsImage2;
        private ToolStripButton addImage2;
        private ToolStripButton deleteImage2;
        private Button btnSelectImage;

        #endregion
 
        #region Local Classes

        /// <summary>
        /// Wraps a group so the combo box shows its name while keeping the id that ValidateSettings
        /// reads.
        /// </summary>
        class GroupItem
        {
            public VCAFacesAPI.Group Group { get; set; }
            public override string ToString()
            {
                // The combo box displays this text for each item.
                return Group.name;
            }
        }

        #endregion
    }
}
