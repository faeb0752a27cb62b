using System;
using System.Windows.Forms;
using VIGILClient.Garbenia.API;
using Vigil.Gui;
using Vigil.Gui.Forms;
using Vigil.Localization;

namespace VIGILClient.Garbenia.UI
{
    /// <summary>
    /// The people (card holders) of the access-control server, a page at a time and found by
    /// name. A person's photo is downloaded when clicked, and an active card can be suspended.
    /// </summary>
    public partial class frmGarbeniaPeople : FormVigilBase
    {
        private const int PAGE_SIZE = 50;

        private readonly GarbeniaAPI api;
        private int pageStart;

        /// <summary>
        /// Instantiates the people form.
        /// </summary>
        /// <param name="api">The garbenia API client object.</param>
        public frmGarbeniaPeople(GarbeniaAPI api)
        {
            this.api = api;

            InitializeComponent();
            InitializeVigilForm(false, 120);
        }

        protected override void LoadResourceStrings()
        {
            Text = Languages.GetLanString("IDS_PEOPLE");
            searchButton.Text = Languages.GetLanString("IDS_SEARCH");
            tsbPrevious.Text = Languages.GetLanString("IDS_PREVIOUS_PAGE");
            tsbNext.Text = Languages.GetLanString("IDS_NEXT_PAGE");
            peopleView.EmptyMessage = Languages.GetLanString("IDS_NO_RESULTS_MATCHED_CRITERIA");
        }

        /// <summary>
        /// Shows the page of people that begins at the given position of the search result.
        /// </summary>
        private void LoadPeople(int start)
        {
            LocalServices.BusyAnimation.Show(this, false);
            Cursor = Cursors.WaitCursor;

            GetPeopleResponse response = null;
            try
            {
                response = api.GetPeople(start, searchText.Text.Trim(), PAGE_SIZE);
            }
            catch (GarbeniaAPIException)
            {
            }

            LocalServices.BusyAnimation.Hide();
            Cursor = Cursors.Default;

            if (response == null || !response.success || response.data == null)
            {
                VigilMessageBox.Show(Languages.GetLanString("IDS_GARBENIA_SERVER_IO_FAILED"), Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            pageStart = start;

            peopleView.Clear();
            peopleView.LockUpdates();
            foreach (PersonInfo person in response.data.Items)
            {
                GarbeniaPersonItem item = peopleView.AddPerson(person);
                item.Picture = api.GetCachedPersonImage(person.Id);
                item.PictureClick += Item_PictureClick;
                item.SuspendClick += Item_SuspendClick;
            }
            peopleView.UnlockUpdates();

            // Count is the number of people the search matches on the server.
            tsbPrevious.Enabled = pageStart > 0;
            tsbNext.Enabled = pageStart + response.data.Items.Count < response.data.Count;
            pageLabel.Text = $"{Languages.GetLanString("IDS_CURRENT_PAGE")}: {pageStart / PAGE_SIZE + 1}";
        }

        private void Item_PictureClick(object sender, EventArgs e)
        {
            GarbeniaPersonItem item = (GarbeniaPersonItem)sender;
            try
            {
                item.Picture = api.GetPersonImage(item.Id);
            }
            catch (GarbeniaAPIException)
            {
                VigilMessageBox.Show(Languages.GetLanString("IDS_GARBENIA_SERVER_IO_FAILED"), Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        private void Item_SuspendClick(object sender, EventArgs e)
        {
            try
            {
                api.SuspendPerson(((GarbeniaPersonItem)sender).Id);
            }
            catch (GarbeniaAPIException)
            {
                VigilMessageBox.Show(Languages.GetLanString("IDS_GARBENIA_SERVER_IO_FAILED"), Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            // The page is read again so the card shows the status the server now holds.
            LoadPeople(pageStart);
        }

        private void FrmGarbeniaPeople_Shown(object sender, EventArgs e)
        {
            Application.DoEvents();
            LoadPeople(0);
        }

        private void SearchButton_Click(object sender, EventArgs e)
        {
            LoadPeople(0);
        }

        private void TsbPrevious_Click(object sender, EventArgs e)
        {
            LoadPeople(Math.Max(0, pageStart - PAGE_SIZE));
        }

        private void TsbNext_Click(object sender, EventArgs e)
        {
            LoadPeople(pageStart + PAGE_SIZE);
        }
    }
}
