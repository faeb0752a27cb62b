/*
 * Searches one server's face-recognition records and shows each match as a clickable card, 50 to a
 * page. The constructor calls ResetSearch, which builds the camera and gender lists and fetches
 * the profile list from the server, then UpdateProfileFilters narrows the profile group and name
 * combos to the chosen camera. Search and pager actions go through LoadData, which sends a count
 * request and then a fetch request, rebuilds the cards and updates the shared fields totalRecords,
 * currentPage and selectedCard. UpdatePager derives lastPage from totalRecords. The selected card
 * enables playback, find-similar and add-profile actions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using VIGILClient.Analytics.ObjectAnalytics;
using VIGILClient.ClientSettings;
using VIGILClient.Playback;
using VIGILClient.VIGILCom;
using VIGILClient.VIGILCom.Common;
using VIGILClient.VIGILCom.VigilCommon;
using VIGILClient.VPOS;
using Vigil.Gui.Ctrl;
using Vigil.Gui.Forms;

namespace VIGILClient.Analytics.Faces
{
    /// <summary>
    /// Search Face (Facial Recognition) Data
    /// </summary>
    public partial class FacesSearchForm : FormVigilBase
    {
        /// <summary>
        /// Set only in the constructor. Every server request goes through it, and its Description
        /// is shown in the window title.
        /// </summary>
        public CServer Server { get; private set; }

        /// <summary>
        /// Page size. It sets both the Offset and Fetch parameters of each search and the page
        /// count in UpdatePager.
        /// </summary>
        private const int RESULTS_PER_PAGE = 50;

        /// <summary>
        /// Total number of matches the server reports for the whole query, not the number of cards
        /// on the current page.
        /// </summary>
        private int totalRecords = 0;
        /// <summary>
        /// Zero-based index of the page on display. The pager shows it plus one.
        /// </summary>
        private int currentPage = 0;
        /// <summary>
        /// Zero-based index of the final page, recomputed by UpdatePager. It is 0 when there are no
        /// results.
        /// </summary>
        private int lastPage = 0;

        /// <summary>
        /// Set to null after every load or reset. The toolbar buttons are enabled only while it is
        /// set.
        /// </summary>
        private FaceCard? selectedCard = null;

        /// <summary>
        /// Keeps at most one similar-faces window open. FindSimilar closes the previous one before
        /// searching again.
        /// </summary>
        private SimilarFacesForm? similarFacesForm = null;

        /// <summary>
        /// Reentrancy guard. Rebuilding the combo items and setting SelectedItem raise
        /// SelectedIndexChanged, whose handlers call UpdateProfileFilters again.
        /// </summary>
        private bool updatingProfileFitlers = false;

        /// <summary>
        /// Filled from the server by LoadProfileFilters. Combo building skips repeated group and
        /// name strings, so duplicate entries do not show twice.
        /// </summary>
        List<ProfileItem> profileItems = new List<ProfileItem>();

        public FacesSearchForm(CServer server)
        {
            // Assigned before anything else because ResetSearch sends requests through it and
            // LoadResourceStrings reads its Description.
            Server = server;

            InitializeComponent();

            InitializeVigilForm(false, RESULTS_PER_PAGE + 70);

            SearchSettings searchSettings = ClientSettings.SettingsManager.GetSettingInstance<SearchSettings>();
            // The designer hides the gender and age controls. While hidden, the age checkboxes
            // stay unchecked and gender stays at index 0, so GetSearchRequest adds none of those
            // filters.
            if ((bool)searchSettings.FacesAllowAgeGender)
            {
                lblGender.Visible = true;
                cboGender.Visible = true;
                chkMinAge.Visible = true;
                udMinAge.Visible = true;
                chkMaxAge.Visible = true;
                udMaxAge.Visible = true;
            }

            // Fills all filters and sets the default range of the last hour.
            ResetSearch();
        }

        /// <summary>
        /// Replaces the designer's placeholder texts with localized strings, appending a colon to
        /// field labels.
        /// </summary>
        protected override void LoadResourceStrings()
        {
            base.LoadResourceStrings();

            Text = Vigil.Localization.Languages.GetLanString("IDS_SEARCH_FACES") + " [" + Server.Description + "]";

            gbSearch.Text = Vigil.Localization.Languages.GetLanString("IDS_SEARCH");
            lblFrom.Text = Vigil.Localization.Languages.GetLanString("IDS_FROM") + ":";
            lblTo.Text = Vigil.Localization.Languages.GetLanString("IDS_TO") + ":";
            lblCamera.Text = Vigil.Localization.Languages.GetLanString("IDS_CAMERA") + ":";
            chkMinAge.Text = Vigil.Localization.Languages.GetLanString("IDS_MIN_AGE") + ":";
            chkMaxAge.Text = Vigil.Localization.Languages.GetLanString("IDS_MAX_AGE") + ":";
            lblGender.Text = Vigil.Localization.Languages.GetLanString("IDS_GENDER") + ":";
            lblProfileGroup.Text = Vigil.Localization.Languages.GetLanString("IDS_PROFILE_GROUP") + ":";
            lblProfileName.Text = Vigil.Localization.Languages.GetLanString("IDS_PROFILE_NAME") + ":";
            btnSearch.Text = Vigil.Localization.Languages.GetLanString("IDS_SEARCH");
            btnReset.Text = Vigil.Localization.Languages.GetLanString("IDS_RESET");
            gbResults.Text = Vigil.Localization.Languages.GetLanString("IDS_RESULTS");
            displayButton.Text = Vigil.Localization.Languages.GetLanString("IDS_DISPLAY");
            findSimilarButton.Text = Vigil.Localization.Languages.GetLanString("IDS_FIND_SIMILAR");
            addProfileButton.Text = Vigil.Localization.Languages.GetLanString("IDS_ADD_FACE_PROFILE");
            lblResults.Text = Vigil.Localization.Languages.GetLanString("IDS_RESULTS") + ":";
            lblPage.Text = Vigil.Localization.Languages.GetLanString("IDS_PAGE") + ":";
            btnClose.Text = Vigil.Localization.Languages.GetLanString("IDS_CLOSE");
        }

        /// <summary>
        /// Restores the search to its start state. It reloads every filter list, sets a one-hour
        /// window ending now and removes all cards. For example, at 14:30 the range becomes 13:30
        /// to 14:30 on the same day. At 00:20 the from-date moves back to the previous day at
        /// 23:20, because AddHours crosses midnight and both from pickers receive the full value.
        /// </summary>
        private void ResetSearch()
        {
            LoadFilters();

            // Each date picker and its time picker get the same DateTime. LoadData later takes
            // only the Date part of one and the TimeOfDay of the other.
            dtpToDate.Value = DateTime.Now;
            dtpToTime.Value = dtpToDate.Value;
            dtpFromDate.Value = dtpToTime.Value.AddHours(-1);
            dtpFromTime.Value = dtpFromDate.Value;
            // Only the values are reset. The age checkboxes keep their checked state.
            udMinAge.Value = 0;
            udMaxAge.Value = 100;

            // The controls are copied before Clear because Controls.Clear removes cards without
            // disposing them. Each one is disposed afterwards.
            List<Control> oldCards = flpResults.Controls.Cast<Control>().ToList();
            flpResults.Controls.Clear();
            oldCards.ForEach(c => c.Dispose());
            // With totalRecords at 0, UpdatePager shows a single disabled page.
            totalRecords = 0;
            selectedCard = null;

            UpdateUI();
        }

        /// <summary>
        /// Index 0 of the camera and gender combos is a plain "&lt;Any&gt;" string. The camera
        /// combo's remaining items are CameraItem objects, and GetSearchRequest tells them apart by
        /// type or by index.
        /// </summary>
        private void LoadFilters()
        {
            cboCamera.Items.Clear();
            cboCamera.Items.Add("<" + Vigil.Localization.Languages.GetLanString("IDS_ANY") + ">");

            foreach (int cameraNumber in Server.ChannelsByDisplayOrder)
            {
                // Lists only cameras that support faces and have a non-empty name. Numbers are
                // zero-based internally and shown plus one, so camera 0 named "Lobby" appears as
                // "1 - Lobby".
                if (Server.CameraSupportsFaces(cameraNumber) && !string.IsNullOrEmpty(Server.GetCameraName(cameraNumber)))
                {
                    cboCamera.Items.Add(new CameraItem()
                    {
                        CameraNumber = cameraNumber,
                        Name = $"{cameraNumber + 1} - {Server.GetCameraName(cameraNumber)}"
                    });
                }
            }
            // This can raise the camera handler, which rebuilds the profile combos from whatever
            // profileItems holds at that moment. The explicit call below rebuilds them again after
            // the fetch.
            cboCamera.SelectedIndex = 0;

            cboGender.Items.Clear();
            cboGender.Items.Add("<" + Vigil.Localization.Languages.GetLanString("IDS_ANY") + ">");
            // Only the gender list is used here. A null list leaves just the "<Any>" entry.
            ObjectAnalyticsHelper.GetAvailableSearchFilters(Server, out _, out _, out _, out List<string> genders);
            if (genders != null)
            {
                cboGender.Items.AddRange(genders.ToArray());
            }
            cboGender.SelectedIndex = 0;

            LoadProfileFilters();
            // Passing false drops any earlier profile selection, so after a reset both profile
            // combos return to "<Any>".
            UpdateProfileFilters(false);
        }

        /// <summary>
        /// Requests every face profile with the GetFaceProfiles operation and appends one
        /// ProfileItem per valid row. On failure it shows an error and leaves profileItems as it
        /// was.
        /// </summary>
        private void LoadProfileFilters()
        {
            LocalServices.BusyAnimation.Show(this, false);
            LocalServices.BusyAnimation.UpdateString(Vigil.General.LanguagesHelper.AppendEllipses(Vigil.Localization.Languages.GetLanString("IDS_PLEASE_WAIT")));

            CRequest request = new CRequest();
            request.ServerCommand = ATLREQUESTLib.eCommand.eGetFaceInfo;
            request.AddParam("Operation", "GetFaceProfiles");

            ATLPARSERLib.Parser? output = Server.SendRequest(request);

            // A null response gives an empty Result, so it is treated the same as a non-OK reply.
            if ((output?.Field("Result", "") ?? "") != "OK")
            {
                LocalServices.BusyAnimation.Hide();

                Vigil.Gui.VigilMessageBox.Show(
                    Vigil.Localization.Languages.GetLanString("IDS_UNKNOWN_ERROR_OCCURRED"),
                    this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);

                return;
            }

            while (!output.IsEOF())
            {
                // A missing or non-numeric camera becomes -1, which the camera >= 0 test below
                // rejects.
                if (!int.TryParse(output.Field("Camera", ""), out int camera))
                {
                    camera = -1;
                }
                string? profileGroup = output.Field("ProfileGroup", "");
                string? profileName = output.Field("ProfileName", "");
                // Rows lacking a group or a name are skipped.
                if (camera >= 0 && !string.IsNullOrEmpty(profileGroup) && !string.IsNullOrEmpty(profileName))
                {
                    profileItems.Add(new ProfileItem()
                    {
                        CameraNumber = camera,
                        ProfileGroup = profileGroup,
                        ProfileName = profileName
                    });
                }
                output.MoveNext();
            }

            LocalServices.BusyAnimation.Hide();
        }

        /// <summary>
        /// Rebuilds the group combo from the profiles of the selected camera, or from all profiles
        /// when "&lt;Any&gt;" is selected. It then rebuilds the name combo from those profiles,
        /// narrowed by the group. For example, take profiles (camera 0, Staff, Ann), (0, Staff,
        /// Bob) and (1, Visitors, Cy), with Staff selected. Switching to camera 1 leaves Staff out
        /// of the group list, so the group falls back to "&lt;Any&gt;" and the names become
        /// "&lt;Any&gt;" and Cy.
        /// </summary>
        private void UpdateProfileFilters(bool preserveSelection = true)
        {
            if (updatingProfileFitlers) return;
            updatingProfileFitlers = true;

            // A CameraItem is only selected when a real camera is chosen. The "<Any>" string
            // yields -1, which matches every profile.
            CameraItem? cameraItem = cboCamera.SelectedItem as CameraItem;
            int selectedCamera = cameraItem != null ? cameraItem.CameraNumber : -1;
            IEnumerable<ProfileItem> filteredProfiles = profileItems.Where(i => selectedCamera < 0 || i.CameraNumber == selectedCamera);

            // The selection is captured before Items.Clear discards it. Index 0, "<Any>", maps to
            // an empty string.
            string currentGroup = cboProfileGroup.SelectedIndex > 0 ? cboProfileGroup.Text : "";

            cboProfileGroup.Items.Clear();
            cboProfileGroup.Items.Add($"<{Vigil.Localization.Languages.GetLanString("IDS_ANY")}>");
            foreach (ProfileItem profile in filteredProfiles)
            {
                if (!cboProfileGroup.Items.Contains(profile.ProfileGroup))
                {
                    cboProfileGroup.Items.Add(profile.ProfileGroup);
                }
                // Setting SelectedItem here raises the group handler, but the guard makes that
                // call return at once.
                if (preserveSelection && profile.ProfileGroup == currentGroup)
                {
                    cboProfileGroup.SelectedItem = profile.ProfileGroup;
                }
            }
            // Happens when the previous group is absent from the new list or preserveSelection is
            // false. Clearing currentGroup stops the names being filtered by a group that is no
            // longer shown.
            if (cboProfileGroup.SelectedIndex < 0)
            {
                cboProfileGroup.SelectedIndex = 0;
                currentGroup = "";
            }

            string currentName = cboProfileName.SelectedIndex > 0 ? cboProfileName.Text : "";

            cboProfileName.Items.Clear();
            cboProfileName.Items.Add($"<{Vigil.Localization.Languages.GetLanString("IDS_ANY")}>");
            // Names are narrowed by the group selected after the rebuild. An empty group means all
            // names for the camera are listed.
            foreach (ProfileItem profile in filteredProfiles.Where(i => string.IsNullOrEmpty(currentGroup) || (i.ProfileGroup == currentGroup)))
            {
                if (!cboProfileName.Items.Contains(profile.ProfileName))
                {
                    cboProfileName.Items.Add(profile.ProfileName);
                }
                if (preserveSelection && profile.ProfileName == currentName)
                {
                    cboProfileName.SelectedItem = profile.ProfileName;
                }
            }
            // Falls back to "<Any>" in the same way when the previous name is not in the rebuilt
            // list.
            if (cboProfileName.SelectedIndex < 0)
            {
                cboProfileName.SelectedIndex = 0;
            }

            updatingProfileFitlers = false;
        }

        private void UpdateUI()
        {
            UpdateToolbar();
            UpdatePager();

            lblResultsValue.Text = totalRecords.ToString();
        }

        /// <summary>
        /// Add Face Profile is offered only for a face with no group name, meaning it is not
        /// already linked to a profile group.
        /// </summary>
        private void UpdateToolbar()
        {
            displayButton.Enabled = (selectedCard != null);
            findSimilarButton.Enabled = (selectedCard != null);
            addProfileButton.Enabled = (selectedCard != null) && string.IsNullOrEmpty(selectedCard.Face.GroupName);
        }

        private void UpdatePager()
        {
            // For example, 120 records give 120 / 50 = 2.4, rounded up to 3 pages, so lastPage is
            // 2. Zero records give 0 pages, so lastPage is 0 and the label still shows 1.
            int totalPages = (int)Math.Ceiling(totalRecords / (double)RESULTS_PER_PAGE);
            lastPage = Math.Max(0, totalPages - 1);

            // With one page or fewer, the whole pager and the page text are disabled.
            lblPage.Enabled = totalPages > 1;
            tsPager.Enabled = totalPages > 1;
            currentPageText.Text = (currentPage + 1).ToString();
            totalPagesLabel.Text = Math.Max(1, totalPages).ToString();
            // The bounds tests keep the previous and next handlers from asking for a page below 0
            // or past lastPage.
            firstButton.Enabled = currentPage > 0;
            previousButton.Enabled = currentPage > 0;
            currentPageText.Enabled = totalPages > 1;
            nextButton.Enabled = currentPage < lastPage;
            lastButton.Enabled = currentPage < lastPage;
        }

        /// <summary>
        /// Builds the GetFaces request. The count and fetch requests share the same parameters and
        /// differ only in CountOnly. Optional filters are added only when set. Page 2 gives Offset
        /// 100 and Fetch 50.
        /// </summary>
        private CRequest GetSearchRequest(bool countOnly, int page)
        {
            // Joins the calendar date of the date picker with the time of day of the time picker.
            DateTime from = dtpFromDate.Value.Date + dtpFromTime.Value.TimeOfDay;
            DateTime to = dtpToDate.Value.Date + dtpToTime.Value.TimeOfDay;

            CRequest request = new CRequest();
            request.ServerCommand = ATLREQUESTLib.eCommand.eGetFaceInfo;
            request.AddParam("Operation", "GetFaces");
            request.AddParam("StartTime", CGlobals.FormatDateTime(from, true));
            request.AddParam("EndTime", CGlobals.FormatDateTime(to, true));
            // The "<Any>" entry is a string, not a CameraItem, so choosing it sends no Camera
            // parameter.
            if (cboCamera.SelectedItem is CameraItem cameraItem)
            {
                request.AddParam("Camera", cameraItem.CameraNumber.ToString());
            }
            if (chkMinAge.Checked)
            {
                request.AddParam("MinAge", udMinAge.Value.ToString());
            }
            if (chkMaxAge.Checked)
            {
                request.AddParam("MaxAge", udMaxAge.Value.ToString());
            }
            // Index 0 is "<Any>", so text is sent only for a real choice. The same rule applies to
            // the two profile filters below.
            if (cboGender.SelectedIndex > 0)
            {
                request.AddParam("Gender", cboGender.Text);
            }
            if (cboProfileGroup.SelectedIndex > 0)
            {
                request.AddParam("ProfileGroup", cboProfileGroup.Text);
            }
            if (cboProfileName.SelectedIndex > 0)
            {
                request.AddParam("ProfileName", cboProfileName.Text);
            }
            request.AddParam("Offset", (page * RESULTS_PER_PAGE).ToString());
            request.AddParam("Fetch", RESULTS_PER_PAGE.ToString());
            if (countOnly)
            {
                // bool.ToString() yields "True".
                request.AddParam("CountOnly", true.ToString());
            }

            return request;
        }

        /// <summary>
        /// Loads one zero-based page. It checks the time range, asks for the total count and, only
        /// when that count is above zero, fetches the page's rows and turns them into cards. State
        /// changes only after the requests succeed, so an error leaves the previous page, counts
        /// and selection in place.
        /// </summary>
        private void LoadData(int page)
        {
            DateTime from = dtpFromDate.Value.Date + dtpFromTime.Value.TimeOfDay;
            DateTime to = dtpToDate.Value.Date + dtpToTime.Value.TimeOfDay;
            // Equal start and end pass this check. Only a reversed range is refused, and no
            // request is sent.
            if (from > to)
            {
                Vigil.Gui.VigilMessageBox.Show(Vigil.Localization.Languages.GetLanString("IDS_MSG_DURATION_TIMER_ERROR"), Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            LocalServices.BusyAnimation.Show(this, false);
            LocalServices.BusyAnimation.UpdateString(Vigil.General.LanguagesHelper.AppendEllipses(Vigil.Localization.Languages.GetLanString("IDS_PLEASE_WAIT")));

            ATLPARSERLib.Parser? output = Server.SendRequest(GetSearchRequest(true, page));

            if ((output?.Field("Result", "") ?? "") != "OK")
            {
                LocalServices.BusyAnimation.Hide();

                Vigil.Gui.VigilMessageBox.Show(
                    Vigil.Localization.Languages.GetLanString("IDS_UNKNOWN_ERROR_OCCURRED"),
                    this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);

                return;
            }

            int count;
            // TryParse leaves count at 0 on a missing or bad value, so no fetch is sent and the
            // result shows 0.
            int.TryParse(output?.Field("Count", "") ?? "", out count);
            if (count > 0)
            {
                output = Server.SendRequest(GetSearchRequest(false, page));

                if ((output?.Field("Result", "") ?? "") != "OK")
                {
                    LocalServices.BusyAnimation.Hide();

                    Vigil.Gui.VigilMessageBox.Show(
                        Vigil.Localization.Languages.GetLanString("IDS_UNKNOWN_ERROR_OCCURRED"),
                        this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);

                    return;
                }
            }

            // Old cards are removed and disposed as in ResetSearch. When the count was zero,
            // output is still the count response, and the loop below adds only rows that parse.
            List<Control> oldCards = flpResults.Controls.Cast<Control>().ToList();
            flpResults.Controls.Clear();
            oldCards.ForEach(c => c.Dispose());
            while (!output.IsEOF())
            {
                // The loop stops at the first row whose id, timestamp or camera does not parse.
                // All later rows are dropped, not skipped.
                if (!long.TryParse(output.Field("VcaExtendedId", ""), out long extendedId) ||
                    !DateTime.TryParse(output.Field("Timestamp", ""), out DateTime timeStamp) ||
                    !int.TryParse(output.Field("Camera", ""), out int camera))
                {
                    break;
                }
                // Age is optional and is stored as -1 when absent.
                if (!int.TryParse(output.Field("age", ""), out int age))
                {
                    age = -1;
                }
                string gender = output.Field("Gender", "");
                string imageBase64 = output.Field("Image", "");
                // An empty Image field decodes to an empty byte array.
                FaceCard card = new FaceCard(new FaceRecord()
                {
                    ExtendedId = extendedId,
                    Timestamp = timeStamp,
                    Camera = camera,
                    CameraName = Server.GetCameraName(camera),
                    Age = age,
                    Gender = gender,
                    MainImage = Convert.FromBase64String(imageBase64),
                    Name = output.Field("ProfileName", ""),
                    GroupName = output.Field("ProfileGroup", ""),
                    Alias = output.Field("ProfileAlias", ""),
                    FaceFeature = output.Field("FaceFeature", "")
                });
                // A click selects the card, and a double-click also opens playback.
                card.CardClicked += FaceCard_CardClicked;
                card.CardDoubleClicked += FaceCard_CardDoubleClicked;
                flpResults.Controls.Add(card);
                output.MoveNext();
            }

            // totalRecords holds the server's count for the whole query, which drives the page
            // count.
            totalRecords = count;
            selectedCard = null;
            currentPage = page;

            UpdateUI();

            LocalServices.BusyAnimation.Hide();
        }

        /// <summary>
        /// Marks exactly one card as selected. Only LoadData adds to flpResults, so each control
        /// there is a FaceCard, and the foreach cast relies on that.
        /// </summary>
        private void SelectCard(FaceCard card)
        {
            selectedCard = card;
            foreach (FaceCard c in flpResults.Controls)
            {
                c.Selected = (c == card);
            }
            UpdateToolbar();
        }

        /// <summary>
        /// Commits a page number typed into the pager, clamped to the range 1 to lastPage + 1. With
        /// 3 pages, typing 7 loads page 3, which is index 2, and typing 0 loads page 1. Non-numeric
        /// text or the current page just restores the displayed number.
        /// </summary>
        private void UpdatePage()
        {
            if (int.TryParse(currentPageText.Text, out int page))
            {
                page = Math.Max(1, Math.Min(page, lastPage + 1));
                if (page != (currentPage + 1))
                {
                    LoadData(page - 1);
                    return;
                }
            }
            currentPageText.Text = (currentPage + 1).ToString();
        }

        /// <summary>
        /// Opens playback for the selected face's camera from one minute before to one minute after
        /// its timestamp. A face at 10:15:30 gives 10:14:30 to 10:16:30. An open window with the
        /// same parameters is reused instead of creating another.
        /// </summary>
        private void LoadPlayback()
        {
            if ((selectedCard == null) || (selectedCard.Face?.Timestamp == null)) return;

            DateTime timestamp = selectedCard.Face.Timestamp.Value;

            CSearchParameters searchParameters = new CSearchParameters
            {
                Server = Server,
                CameraNumber = selectedCard.Face.Camera,
                CameraName = selectedCard.Face.CameraName,
                RequestedStartTime = CGlobals.FormatDateTime(timestamp.AddMinutes(-1), true),
                RequestedEndTime = CGlobals.FormatDateTime(timestamp.AddMinutes(1), true)
            };

            ATLPARSERLib.Parser? parser = null;

            if ((RunningPlaybacksManager.CheckForExistingParameters(searchParameters, out _) >= 0) ||
                RunningPlaybacksManager.CreatePlaybackWindow(
                    searchParameters,
                    -1,
                    false,
                    ref parser,
                    null,
                    out _,
                    out _,
                    CGlobals.FormatDateTime(selectedCard.Face.Timestamp, true)))
            {
                // Indexes AllPlaybacks by the ScreenIndex on searchParameters after either call
                // succeeds. For other window types the cast gives null, and no highlight is set.
                frmSnapLayoutPlayback? window = RunningPlaybacksManager.AllPlaybacks[searchParameters.ScreenIndex].UI as frmSnapLayoutPlayback;
                if (window != null)
                {
                    window.HighlightObjectExtendedId = selectedCard.Face.ExtendedId;
                }
                // The search form is minimized so the playback window is in view. This happens
                // only when a window was found or created.
                WindowState = FormWindowState.Minimized;
            }
        }

        /// <summary>
        /// Uses the same camera test as LoadFilters, so it matches the camera combo apart from
        /// "&lt;Any&gt;".
        /// </summary>
        private List<int> GetFaceCameras()
        {
            List<int> cameras = new List<int>();
            foreach (int cameraNumber in Server.ChannelsByDisplayOrder)
            {
                if (Server.CameraSupportsFaces(cameraNumber) && !string.IsNullOrEmpty(Server.GetCameraName(cameraNumber)))
                {
                    cameras.Add(cameraNumber);
                }
            }
            return cameras;
        }

        /// <summary>
        /// Looks for faces similar to the selected one. When more than one face camera exists, the
        /// user picks cameras in a dialog. Each chosen camera is queried with the selected face's
        /// FaceFeature, and the merged results open in a new SimilarFacesForm.
        /// </summary>
        private void FindSimilar()
        {
            if (selectedCard == null) return;

            similarFacesForm?.Close();
            similarFacesForm = null;

            List<int> faceCameras = GetFaceCameras();
            List<int> similarCameras;
            if (faceCameras.Count > 1)
            {
                using FindSimilarOptionsForm optionsForm = new FindSimilarOptionsForm(Server);
                if (optionsForm.ShowDialog(this) != DialogResult.OK) return;

                similarCameras = optionsForm.SelectedCameras;
            }
            else
            {
                // With zero or one face camera, no dialog is shown. Zero cameras then ends at the
                // count check below.
                similarCameras = faceCameras;
            }
            if (similarCameras.Count == 0) return;

            LocalServices.BusyAnimation.Show(this, true);

            List<VCAFacesAPI.Face> faces = new List<VCAFacesAPI.Face>();
            foreach (int camera in similarCameras)
            {
                LocalServices.BusyAnimation.UpdateString(
                    Vigil.General.LanguagesHelper.AppendEllipses(
                        Vigil.Localization.Languages.GetLanString("IDS_SEARCHING_X").Replace("[XXX]", $"'{Server.GetCameraName(camera)}'")));

                VCAFacesAPI.GetVCASimilarFacesResponse? response = VCAFacesAPI.GetVCASimilarFaces(Server, camera, selectedCard.Face.FaceFeature, "latest", out VCAFacesAPI.Error? error);
                if (response?.faces != null)
                {
                    foreach (VCAFacesAPI.Face face in response.faces)
                    {
                        // Each face is tagged with the camera it came from, since the results of
                        // all cameras are merged into one list.
                        face.Camera = camera;
                    }
                    faces.AddRange(response.faces);
                }

                // Cancellation is checked after each camera, so faces already found are still
                // shown.
                if (LocalServices.BusyAnimation.Cancelled) break;
            }

            LocalServices.BusyAnimation.Hide();

            // An empty result, including one caused by cancelling before anything was found, shows
            // a message and opens no window.
            if (faces.Count == 0)
            {
                Vigil.Gui.VigilMessageBox.Show(Vigil.Localization.Languages.GetLanString("IDS_NO_SIMILAR_FACES_FOUND"),
                    Text, MessageBoxButtons.OK, MessageBoxIcon.Information);

                return;
            }

            similarFacesForm = new SimilarFacesForm(Server, faces, this);
            similarFacesForm.Show(this);
        }

        /// <summary>
        /// Creates a face profile from the selected face's image. The user first picks a camera and
        /// group, then edits the new profile in EditFaceProfileForm.
        /// </summary>
        private void AddProfile()
        {
            if (selectedCard == null) return;

            using SelectProfileCameraForm selectProfileCameraForm = new SelectProfileCameraForm(Server, selectedCard.Face.Camera);
            // Stops on cancel, on a negative camera or when no group was chosen.
            if ((selectProfileCameraForm.ShowDialog() != DialogResult.OK) ||
                (selectProfileCameraForm.Camera < 0) || (selectProfileCameraForm.SelectedGroup == null))
            {
                return;
            }

            // The new record carries only the image and the chosen group id. The remaining details
            // are entered in the edit form.
            FaceRecord faceRecord = new FaceRecord()
            {
                MainImage = selectedCard.Face.MainImage,
                GroupId = selectProfileCameraForm.SelectedGroup.id
            };

            using EditFaceProfileForm editFaceProfileForm = new EditFaceProfileForm(Server, selectProfileCameraForm.Camera, faceRecord, true, selectProfileCameraForm.AllGroups);
            editFaceProfileForm.ShowDialog();
        }



        /// <summary>
        /// Rebuilds the group and name combos for the new camera, keeping earlier choices that
        /// still apply.
        /// </summary>
        void CboCamera_SelectedIndexChanged(object? sender, EventArgs e)
        {
            UpdateProfileFilters();
        }

        /// <summary>
        /// Rebuilds the name combo for the new group. The guard prevents recursion when the rebuild
        /// itself changes the selection.
        /// </summary>
        void CboProfileGroup_SelectedIndexChanged(object? sender, EventArgs e)
        {
            UpdateProfileFilters();
        }

        /// <summary>
        /// GetSearchRequest reads the checkbox, not Enabled, so the value is only a filter while
        /// the box is checked.
        /// </summary>
        void ChkMinAge_CheckedChanged(object? sender, EventArgs e)
        {
            udMinAge.Enabled = chkMinAge.Checked;
        }

        void ChkMaxAge_CheckedChanged(object? sender, EventArgs e)
        {
            udMaxAge.Enabled = chkMaxAge.Checked;
        }

        /// <summary>
        /// A new search always starts at the first page.
        /// </summary>
        void BtnSearch_Click(object? sender, EventArgs e)
        {
            LoadData(0);
        }

        void BtnReset_Click(object? sender, EventArgs e)
        {
            ResetSearch();
        }

        void DisplayButton_Click(object? sender, EventArgs e)
        {
            LoadPlayback();
        }

        void FindSimilarButton_Click(object? sender, EventArgs e)
        {
            FindSimilar();
        }

        void AddProfileButton_Click(object? sender, EventArgs e)
        {
            AddProfile();
        }

        void FaceCard_CardClicked(object? sender, EventArgs e)
        {
            if (sender is FaceCard faceCard)
            {
                SelectCard(faceCard);
            }
        }

        void FaceCard_CardDoubleClicked(object? sender, EventArgs e)
        {
            if (sender is FaceCard faceCard)
            {
                SelectCard(faceCard);
                LoadPlayback();
            }
        }

        void FirstButton_Click(object? sender, EventArgs e)
        {
            LoadData(0);
        }

        /// <summary>
        /// Enabled only when currentPage is above 0, so the index stays non-negative.
        /// </summary>
        void PreviousButton_Click(object? sender, EventArgs e)
        {
            LoadData(currentPage - 1);
        }

        /// <summary>
        /// Enabled only when currentPage is below lastPage.
        /// </summary>
        void NextButton_Click(object? sender, EventArgs e)
        {
            LoadData(currentPage + 1);
        }

        void LastButton_Click(object? sender, EventArgs e)
        {
            LoadData(lastPage);
        }

        /// <summary>
        /// Enter commits the typed page at once. Leaving the box, handled below, also commits it.
        /// </summary>
        void CurrentPageText_KeyDown(object? sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                UpdatePage();
            }
        }

        void CurrentPageText_Leave(object? sender, EventArgs e)
        {
            UpdatePage();
        }

        /// <summary>
        /// btnClose is also the form's CancelButton, so Esc closes the form as well.
        /// </summary>
        void BtnClose_Click(object? sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Combo entry for one face-capable camera. ToString returns Name, so the combo shows it.
        /// </summary>
        class CameraItem
        {
            public int CameraNumber { get; set; }
            public string Name { get; set; } = "";

            public override string ToString()
            {
                return Name;
            }
        }

        /// <summary>
        /// One row of the GetFaceProfiles reply. The camera number is zero-based, and rows missing
        /// any field are never stored.
        /// </summary>
        class ProfileItem
        {
            public int CameraNumber { get; set; }

            public string ProfileGroup { get; set; }

            public string ProfileName { get; set; }
        }
    }
}
