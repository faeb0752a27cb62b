/*
 * Shows a list of detected faces as clickable cards, newest first, in pages of 50, with an
 * optional per-camera filter. The constructor sorts the caller's list in place and builds the
 * camera filter; the first page loads only when the form is shown. The pager, the page box and the
 * camera combo all go through LoadData, which rebuilds the cards and then calls UpdateUI to resync
 * the pager. Face images are fetched on demand and cached for the life of the form. A selected
 * card can open a playback window around the face's time, or seed a new face profile.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Vigil.Gui.Ctrl;
using Vigil.Gui.Forms;
using Vigil.Localization;
using VIGILClient.VIGILCom.VigilCommon;

namespace VIGILClient.Analytics.Faces
{
    using static VCAFacesAPI;

    public partial class SimilarFacesForm : FormVigilBase
    {
        #region Constants

        /// <summary>
        /// Page size used both to slice displayedFaces in LoadData and to compute the page count in
        /// UpdateUI.
        /// </summary>
        private const int RESULTS_PER_PAGE = 50;

        #endregion

        #region Fields

        private CServer server;
        /// <summary>
        /// The constructor's list, sorted newest first; it is never refiltered itself, only read to
        /// build displayedFaces.
        /// </summary>
        private List<Face> allFaces;
        /// <summary>
        /// Faces for the current camera filter. With no camera chosen this is the same list object
        /// as allFaces, not a copy.
        /// </summary>
        private List<Face> displayedFaces = new List<Face>();
        private Form parentForm;

        /// <summary>
        /// Zero-based page index; the page box shows it plus one.
        /// </summary>
        private int currentPage;
        /// <summary>
        /// Zero-based index of the last page, recomputed by UpdateUI and clamped to 0 when there
        /// are no faces.
        /// </summary>
        private int lastPage;

        /// <summary>
        /// Downloaded images keyed by Face, kept across page and camera changes so revisiting a
        /// page skips the server call.
        /// </summary>
        private Dictionary<Face, byte[]> faceImageCache = new Dictionary<Face, byte[]>();

        private FaceCard selectedCard;
        /// <summary>
        /// Set while LoadCameraFilter fills the combo, so the SelectedIndexChanged raised by
        /// setting SelectedIndex does not trigger a load before the form is shown.
        /// </summary>
        private bool loadingCameraFilter;

        #endregion

        #region Constructors/Destructors

        public SimilarFacesForm(CServer server, List<Face> faces, Form parentForm)
        {
            this.server = server;
            this.allFaces = faces;
            this.parentForm = parentForm;
            // Descending timestamp order: b is compared to a, so larger timestamps come first.
            this.allFaces.Sort((a, b) => b.timestamp.CompareTo(a.timestamp));

            InitializeComponent();
            InitializeVigilForm(false, 120);

            LoadCameraFilter();
            // displayedFaces is still empty here, so the pager shows page 1 of 1 and is disabled
            // until Shown loads data.
            UpdateUI();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Performs localization of strings that were not done in the designer.
        /// </summary>
        protected override void LoadResourceStrings()
        {
            base.LoadResourceStrings();

            // The window title carries the server description after the localized caption.
            this.Text = Languages.GetLanString("IDS_SIMILAR_FACES") + " [" + server.Description + "]";

            gbResults.Text = Languages.GetLanString("IDS_RESULTS");
            lblCamera.Text = Languages.GetLanString("IDS_CAMERA") + ":";

            displayButton.Text = Languages.GetLanString("IDS_DISPLAY");

            addProfileButton.Text = Languages.GetLanString("IDS_ADD_FACE_PROFILE");

            lblResults.Text = Languages.GetLanString("IDS_RESULTS") + ":";
            lblPage.Text = Languages.GetLanString("IDS_PAGE") + ":";

            btnClose.Text = Languages.GetLanString("IDS_CLOSE");
        }

        /// <summary>
        /// Combo entry for one camera; ToString supplies the text the combo displays.
        /// </summary>
        private class CameraItem
        {
            public int Camera { get; set; }
            public string Name { get; set; } = "";

            public override string ToString()
            {
                return Name;
            }
        }

        private void LoadCameraFilter()
        {
            loadingCameraFilter = true;

            // Used as a set of the distinct camera numbers present in allFaces.
            var cameras = new Dictionary<int, bool>();
            foreach (var face in this.allFaces)
            {
                cameras[face.Camera] = true;
            }

            if (cameras.Count > 1)
            {
                // The leading "all cameras" entry is a plain string, not a CameraItem, which is
                // how LoadData tells it apart.
                cboCamera.Items.Add("<" + Languages.GetLanString("IDS_ALL_CAMERA") + ">");
                foreach (var camera in cameras.Keys.OrderBy(i => i))
                {
                    // Camera numbers are shown one-based, so camera 0 appears as "1 - name".
                    var name = $"{(camera + 1)} - {this.server.GetCameraName(camera)}";
                    cboCamera.Items.Add(new CameraItem() { Camera = camera, Name = name});
                }
                cboCamera.SelectedIndex = 0;
            }
            else
            {
                // There's only one camera, so don't show the camera combo box
                lblCamera.Visible = cboCamera.Visible = false;
            }

            loadingCameraFilter = false;
        }

        private void LoadData(int page)
        {
            LocalServices.BusyAnimation.Show(this);
            LocalServices.BusyAnimation.UpdateString(Vigil.General.LanguagesHelper.AppendEllipses(Languages.GetLanString("IDS_PLEASE_WAIT")));

            // The controls are copied first because Clear changes the collection, and removing
            // them does not dispose them, so each old card is disposed explicitly.
            var oldCards = flpResults.Controls.Cast<Control>().ToList();
            flpResults.Controls.Clear();
            foreach (var oldCard in oldCards)
            {
                oldCard.Dispose();
            }

            // The old selected card was just disposed, so the selection is dropped with it.
            selectedCard = null;

            // Filter the faces based on the selected camera
            if (this.cboCamera.SelectedItem is CameraItem selectedCamera)
            {
                this.displayedFaces = this.allFaces.Where(f => f.Camera == selectedCamera.Camera).ToList();
            }
            else
            {
                this.displayedFaces = this.allFaces; // All cameras
            }

            // Inclusive range of the page. With 120 faces, page 2 gives start 100 and end min(120,
            // 150) - 1 = 119, which is 20 cards. With no faces, end is -1 and both loops are
            // skipped.
            int startIndex = page * RESULTS_PER_PAGE;
            int endIndex = Math.Min(this.displayedFaces.Count, (page + 1) * RESULTS_PER_PAGE) - 1;

            // Find the images that need to be downloaded
            var toDownload = new List<Face>();
            for (int i = startIndex; i <= endIndex; i++)
            {
                var face = this.displayedFaces[i];
                // Faces already cached or with no image URL are not fetched. A failed download
                // leaves no entry, so it is retried the next time its page loads.
                if (!this.faceImageCache.ContainsKey(face) && !string.IsNullOrEmpty(face.image_url))
                {
                    toDownload.Add(face);
                }
            }

            if (toDownload.Count > 0)
            {
                // The busy animation is shown again with the extra flag only when there is
                // something to download.
                LocalServices.BusyAnimation.Hide();
                LocalServices.BusyAnimation.Show(this, true);
                LocalServices.BusyAnimation.UpdateString(Vigil.General.LanguagesHelper.AppendEllipses(Languages.GetLanString("IDS_PLEASE_WAIT")));

                // Download them
                foreach (var face in toDownload)
                {
                    var data = GetVCAFaceDetectedImage(this.server, face.Camera, face.image_url, out var error);
                    if (data != null)
                    {
                        this.faceImageCache[face] = data;
                    }

                    // When the busy animation reports Cancelled, the remaining faces are skipped
                    // and their cards are built without images.
                    if (LocalServices.BusyAnimation.Cancelled)
                        break;
                }
            }

            for (int i = startIndex; i <= endIndex; i++)
            {
                var face = this.displayedFaces[i];

                DateTime? dtmTimestamp = null;
                try
                {
                    // Dividing by 1000 before FromUnixTimeMilliseconds treats timestamp as
                    // microseconds, so 5,000,000 becomes 5,000 ms. An out-of-range value throws,
                    // and the catch leaves Timestamp null.
                    var dto = DateTimeOffset.FromUnixTimeMilliseconds(face.timestamp / 1000);
                    dtmTimestamp = dto.LocalDateTime;
                }
                catch
                {
                    // Ignore
                }

                // For an image that was never fetched, mainImage stays null and the card gets no
                // image.
                this.faceImageCache.TryGetValue(face, out var mainImage);

                var record = new FaceRecord
                {
                    Timestamp = dtmTimestamp,
                    Age = face.age,
                    MainImageUrl = face.image_url,
                    MainImage = mainImage,
                    Gender = face.gender,
                    Name = face.profile?.name ?? "",
                    Alias = face.profile?.user_text1 ?? "",
                    Camera = face.Camera,
                    CameraName = this.server.GetCameraName(face.Camera),
                    ExtendedId = face.obj_id + ((face.Camera + 1) * 10000000000000000L),
                };

                var card = new FaceCard(record);
                card.CardClicked += FaceCard_CardClicked;
                card.CardDoubleClicked += FaceCard_CardDoubleClicked;
                flpResults.Controls.Add(card);
            }

            // currentPage is set only after the cards are built, because UpdateUI reads it to
            // enable the pager buttons.
            currentPage = page;

            lblResultsValue.Text = this.displayedFaces.Count.ToString();

            UpdateUI();

            LocalServices.BusyAnimation.Hide();
        }

        private void UpdatePage()
        {
            // Read the text in the current page, check that it is a valid page,
            // and then load the page
            int newPage;
            if (int.TryParse(currentPageText.Text, out newPage))
            {
                // Clamps to the one-based range. With lastPage 2, typing 9 becomes 3 and loads
                // page index 2.
                newPage = Math.Max(1, Math.Min(newPage, this.lastPage + 1)); // Value between first page and last page
                // When the clamped page is already shown, or the text does not parse, control
                // falls through and the box is reset to the current page.
                if (newPage != this.currentPage + 1)
                {
                    LoadData(newPage - 1);
                    return;
                }
            }

            // Reset the current page
            currentPageText.Text = (currentPage + 1).ToString();
        }

        private void UpdateUI()
        {
            // Enable/disable buttons
            displayButton.Enabled = selectedCard != null;
            // A profile can be added only for a face whose GroupName is empty.
            this.addProfileButton.Enabled = this.selectedCard != null && string.IsNullOrEmpty(this.selectedCard.Face.GroupName);

            // Ceiling division: 120 faces gives 3 pages and lastPage 2. No faces gives 0 pages,
            // which is still shown as a total of 1.
            int totalPages = (int)Math.Ceiling(this.displayedFaces.Count / (double)RESULTS_PER_PAGE);
            lastPage = Math.Max(0, totalPages - 1);

            lblPage.Enabled = tsPager.Enabled = totalPages > 1;

            currentPageText.Text = (currentPage + 1).ToString(); // Current page number displayed are 1 based
            totalPagesLabel.Text = Math.Max(1, totalPages).ToString(); // Total pages to display

            firstButton.Enabled = currentPage > 0; // Disable if at first page
            previousButton.Enabled = currentPage > 0; // Disable if at first page
            currentPageText.Enabled = totalPages > 1;
            // The Next and Previous handlers do no bounds checks of their own; they rely on these
            // flags to keep currentPage within 0..lastPage.
            nextButton.Enabled = currentPage < lastPage; // Disable if at last page
            lastButton.Enabled = currentPage < lastPage; // Disable if at last page
        }

        private void SelectCard(FaceCard card)
        {
            // flpResults holds only the FaceCards added by LoadData, so every control can be cast
            // to FaceCard.
            foreach (FaceCard c in flpResults.Controls)
            {
                c.Selected = (c == card);
            }

            this.selectedCard = card;

            UpdateUI();
        }

        private void LoadPlayback()
        {
            // Returns when nothing is selected, or when the face's timestamp could not be
            // converted in LoadData.
            if (this.selectedCard?.Face?.Timestamp == null)
            {
                return;
            }

            // The requested range is one minute either side of the face's time.
            var faceTime = this.selectedCard.Face.Timestamp.Value;

            // Create a CSearchParameters object with the time of the face detected
            var parameters = new VIGILClient.VIGILCom.VigilCommon.CSearchParameters
            {
                Server = this.server,
                CameraNumber = this.selectedCard.Face.Camera,
                CameraName = this.selectedCard.Face.CameraName,
                RequestedStartTime = VIGILClient.VIGILCom.VigilCommon.CGlobals.FormatDateTime(faceTime.AddMinutes(-1), true),
                RequestedEndTime = VIGILClient.VIGILCom.VigilCommon.CGlobals.FormatDateTime(faceTime.AddMinutes(1), true),
            };

            ATLPARSERLib.Parser parser = null;

            // Active a playback window and go to the face detected
            if (
                VIGILClient.Playback.RunningPlaybacksManager.CheckForExistingParameters(parameters, out var _) >= 0 ||
                VIGILClient.Playback.RunningPlaybacksManager.CreatePlaybackWindow(
                    parameters,
                    -1,
                    false,
                    ref parser,
                    null,
                    out var _,
                    out var _,
                    VIGILClient.VIGILCom.VigilCommon.CGlobals.FormatDateTime(this.selectedCard.Face.Timestamp, true)))
            {
                // Configure the playback window to highlight the face detected
                if (VIGILClient.Playback.RunningPlaybacksManager.AllPlaybacks[parameters.ScreenIndex].UI 
                    is VIGILClient.Playback.frmSnapLayoutPlayback playback)
                {
                    // The window at parameters.ScreenIndex is told which ExtendedId to highlight,
                    // provided it is a snap-layout playback.
                    playback.HighlightObjectExtendedId = this.selectedCard.Face.ExtendedId;
                }

                // Minimize the parent form so that it's easier to see the playback
                if (this.parentForm != null)
                {
                    this.parentForm.WindowState = FormWindowState.Minimized;
                }
            }
        }

        /// <summary>
        /// Add a new Face Profile using the selected face as the profile image
        /// </summary>
        private void AddProfile()
        {
            if (this.selectedCard == null)
                return;

            // The dialog may return a camera other than the face's own; that returned camera is
            // the one passed to the profile editor.
            using (var frm = new SelectProfileCameraForm(this.server, this.selectedCard.Face.Camera))
            {
                if (frm.ShowDialog() == DialogResult.OK && frm.Camera >= 0 && frm.SelectedGroup != null)
                {
                    // The new profile starts with only the selected face's image and the chosen
                    // group id.
                    var newFace = new FaceRecord
                    {
                        MainImage = this.selectedCard.Face.MainImage,
                        GroupId = frm.SelectedGroup.id,
                    };
                    using (var frmFace = new EditFaceProfileForm(this.server, frm.Camera, newFace, true, frm.AllGroups))
                    {
                        frmFace.ShowDialog();
                    }
                }
            }
        }

        #endregion

        #region Event Handlers/Delegates

        private void SimilarFacesForm_Shown(object sender, EventArgs e)
        {
            // Update the form and the tool strips as they changed size after localization
            this.Refresh();
            tsResults.Refresh();

            // The first page is loaded here rather than in the constructor, after the refresh that
            // follows localization.
            LoadData(0);
        }

        private void CboCamera_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignores the event raised while LoadCameraFilter sets the initial selection.
            if (this.loadingCameraFilter)
            {
                return;
            }

            // A camera change always goes back to the first page, since the old page index may not
            // exist under the new filter.
            LoadData(0);
        }

        private void DisplayButton_Click(object sender, EventArgs e)
        {
            LoadPlayback();
        }

        private void AddProfileButton_Click(object sender, EventArgs e)
        {
            this.AddProfile();
        }

        private void FaceCard_CardClicked(object sender, EventArgs e)
        {
            if (sender is FaceCard card)
            {
                SelectCard(card);
            }
        }

        private void FaceCard_CardDoubleClicked(object sender, EventArgs e)
        {
            if (sender is FaceCard card)
            {
                SelectCard(card);
                // A double click selects the card first, because LoadPlayback reads selectedCard.
                LoadPlayback();
            }
        }

        private void FirstButton_Click(object sender, EventArgs e)
        {
            LoadData(0);
        }

        private void PreviousButton_Click(object sender, EventArgs e)
        {
            LoadData(this.currentPage - 1);
        }

        private void NextButton_Click(object sender, EventArgs e)
        {
            LoadData(this.currentPage + 1);
        }

        private void LastButton_Click(object sender, EventArgs e)
        {
            LoadData(this.lastPage);
        }

        private void CurrentPageText_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                UpdatePage();
            }
        }

        private void CurrentPageText_Leave(object sender, EventArgs e)
        {
            // Leaving the page box applies the typed page just as Enter does.
            UpdatePage();
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion
    }
}
