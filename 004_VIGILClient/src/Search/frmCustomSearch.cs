/*
 * Keeps the saved searches in a list loaded from the settings file when the window opens, and
 * shows them in the list box in the same order, so a list-box index is also an index into the
 * list. Every save or delete rewrites the whole file and then rebuilds the list box. Search works
 * the owning search form through its ISearchForm interface, in a fixed order: log on to the server
 * if needed, pick the server, set the cameras, set the date range, then retrieve.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Vigil.Gui;
using Vigil.Gui.Forms;
using Vigil.Localization;
using VIGILClient.ClientSettings;
using VIGILClient.VIGILCom.VigilCommon;

namespace VIGILClient.Search
{
    /// <summary>
    /// The saved searches of the search screen (CustomSearch.dat). Search runs the selected one
    /// on the search form; Save stores the form's current server, cameras and times of day, with
    /// the data (point-of-sale) criteria entered here, under the description; Delete removes the
    /// selected one.
    /// </summary>
    internal partial class frmCustomSearch : FormVigilBase
    {
        private const string CUSTOM_SEARCH_FILE = "CustomSearch.dat";

        private readonly frmSearch searchForm;
        /// <summary>
        /// Parallel to lstSearches.Items: RefreshList adds one row per entry in list order, and
        /// every SelectedIndex lookup depends on that.
        /// </summary>
        private readonly List<CCustomSearch> searches;

        public frmCustomSearch(frmSearch searchForm)
        {
            this.searchForm = searchForm;
            InitializeComponent();
            InitializeVigilForm(false);

            // Each item pairs localized text with the compare type as an int; POSCompare is stored
            // as that int and looked up by it again.
            cboCompare.Items.Add(new ListComboBoxItemData<string, int>(Languages.GetLanString("IDS_ANY_PRICE"), (int)CGlobals.EnumPriceCompareType.eCompareNone));
            cboCompare.Items.Add(new ListComboBoxItemData<string, int>(Languages.GetLanString("IDS_GREATER_EQUAL"), (int)CGlobals.EnumPriceCompareType.eGreaterOrEqual));
            cboCompare.Items.Add(new ListComboBoxItemData<string, int>(Languages.GetLanString("IDS_EQUAL"), (int)CGlobals.EnumPriceCompareType.eEqualTo));
            cboCompare.Items.Add(new ListComboBoxItemData<string, int>(Languages.GetLanString("IDS_LESS_EQUAL"), (int)CGlobals.EnumPriceCompareType.eLessOrEqual));
            cboCompare.Items.Add(new ListComboBoxItemData<string, int>(Languages.GetLanString("IDS_BETWEEN"), (int)CGlobals.EnumPriceCompareType.eBetween));
            cboCompare.SelectedIndex = 0;

            // Loaded before RefreshList, which reads it.
            searches = CCustomSearch.LoadAll(FileName);
            RefreshList();
        }

        /// <summary>
        /// Resolved through ConfigFiles on every access, for both load and save.
        /// </summary>
        private static string FileName => ConfigFiles.GetIniFileName(CUSTOM_SEARCH_FILE);

        protected override void LoadResourceStrings()
        {
            base.LoadResourceStrings();
            Text = Languages.GetLanString("IDS_CUSTOM_SEARCH");
            gbSearches.Text = Languages.GetLanString("IDS_CUSTOM_SEARCH");
            lblDescription.Text = Languages.GetLanString("IDS_DESCRIPTION") + ":";
            chkData.Text = Languages.GetLanString("IDS_DATA");
            lblReceipt.Text = Languages.GetLanString("IDS_RECEIPT") + ":";
            lblTerminal.Text = Languages.GetLanString("IDS_TERMINAL") + ":";
            lblRegister.Text = Languages.GetLanString("IDS_REGISTER") + ":";
            lblItem.Text = Languages.GetLanString("IDS_ITEM") + ":";
            lblAction.Text = Languages.GetLanString("IDS_ACTION") + ":";
            lblCashier.Text = Languages.GetLanString("IDS_CASHIER") + ":";
            lblQuantity.Text = Languages.GetLanString("IDS_QUANTITY") + ":";
            lblValue.Text = Languages.GetLanString("IDS_VALUE") + ":";
            chkOr.Text = Languages.GetLanString("IDS_OR");
            btnSearch.Text = Languages.GetLanString("IDS_SEARCH");
            btnSave.Text = Languages.GetLanString("IDS_SAVE");
            btnDelete.Text = Languages.GetLanString("IDS_DELETE");
            btnClose.Text = Languages.GetLanString("IDS_CLOSE");
        }

        private void RefreshList()
        {
            lstSearches.Items.Clear();
            foreach (CCustomSearch search in searches)
            {
                // For example, "Front door" on server "Store 1" shows as "Front door (Store 1)",
                // and with no server name just "Front door".
                lstSearches.Items.Add(search.Description + (string.IsNullOrEmpty(search.ServerName) ? "" : " (" + search.ServerName + ")"));
            }
            // Items.Clear drops the selection, so the button states are worked out again here.
            UpdateButtons();
        }

        private void UpdateButtons()
        {
            btnSearch.Enabled = btnDelete.Enabled = lstSearches.SelectedIndex >= 0;
            // Saves are matched by description, so a blank one can't be saved.
            btnSave.Enabled = txtDescription.Text.Trim().Length > 0;
            tableLayoutData.Enabled = chkData.Checked;
        }

        private void LstSearches_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lstSearches.SelectedIndex >= 0)
            {
                // The selected search's description and data criteria are shown, so they can be
                // changed and saved again.
                CCustomSearch search = searches[lstSearches.SelectedIndex];
                txtDescription.Text = search.Description;
                chkData.Checked = search.POSEnabled;
                txtReceipt.Text = search.POSReceiptNum;
                txtTerminal.Text = search.POSTerminal;
                txtRegister.Text = search.POSRegister;
                txtItem.Text = search.POSItem;
                txtAction.Text = search.POSAction;
                txtCashier.Text = search.POSCashier;
                txtQuantity.Text = search.POSQuantity;
                txtValue.Text = search.POSValue;
                txtValueMax.Text = search.POSValueMax;
                // A negative index from the lookup falls back to the first item.
                cboCompare.SelectedIndex = Math.Max(0, ListComboBoxItemData<string, int>.FindItemDataIndex(cboCompare, search.POSCompare));
                // Any stored value other than exactly "AND", null included, ticks Or.
                chkOr.Checked = search.POSAndOr != "AND";
            }
            UpdateButtons();
        }

        private void Criteria_Changed(object sender, EventArgs e)
        {
            UpdateButtons();
        }

        private void BtnSearch_Click(object sender, EventArgs e)
        {
            if (lstSearches.SelectedIndex < 0)
            {
                return;
            }
            CCustomSearch search = searches[lstSearches.SelectedIndex];
            ISearchForm form = searchForm;
            // A server the form doesn't know yet but that still exists is logged on to and added
            // to the server list before it is looked up again.
            if (form.FindServer(search.ServerGUID) == null && form.VerifyServerExists(search.ServerGUID))
            {
                form.LogonToServer(search.ServerGUID);
                searchForm.RefreshServerList();
            }
            // This second lookup finds a server that was just logged on to; if logon failed it is
            // still null and the message below is shown.
            CServer server = form.FindServer(search.ServerGUID);
            if (server == null || !form.SetServerToSearch(server))
            {
                VigilMessageBox.Show(Languages.GetLanString("IDS_ERRNOTCONNECTSEVER"), Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // All cameras first, so cameras chosen before are dropped and only the saved ones stay.
            form.SetAllCams(server);
            // A search saved with all cameras keeps the full set chosen above.
            if (!search.AllCams)
            {
                form.SetCameras(server, search.GetCameraNumbers());
            }
            // Turns the saved times of day into actual start and end times relative to the current
            // time.
            search.GetSearchRange(DateTime.Now, out DateTime dtFrom, out DateTime dtTo);
            form.SetStartDateTime(dtFrom);
            form.SetEndDateTime(dtTo);

            // The dialog is hidden while the search form retrieves; setting DialogResult
            // afterwards closes the modal dialog.
            Hide();
            // Point-of-sale parameters are passed only when the saved search has data criteria
            // enabled.
            form.Retrieve(true, true, search.POSEnabled ? search.GetPOSSearchParameters() : null);
            DialogResult = DialogResult.OK;
        }

        private void BtnSave_Click(object sender, EventArgs e)
        {
            // Starts from the search form's current server, cameras and times; only the data
            // criteria come from this dialog.
            CCustomSearch search = searchForm.GetCustomSearchCriteria(txtDescription.Text.Trim());
            search.POSEnabled = chkData.Checked;
            search.POSReceiptNum = txtReceipt.Text.Trim();
            search.POSTerminal = txtTerminal.Text.Trim();
            search.POSRegister = txtRegister.Text.Trim();
            search.POSItem = txtItem.Text.Trim();
            search.POSAction = txtAction.Text.Trim();
            search.POSCashier = txtCashier.Text.Trim();
            search.POSQuantity = txtQuantity.Text.Trim();
            search.POSValue = txtValue.Text.Trim();
            search.POSValueMax = txtValueMax.Text.Trim();
            search.POSCompare = ListComboBoxItemData<string, int>.GetCurrentSelectedData(cboCompare, 0);
            // Stored as text and read back by the Or check when a search is selected.
            search.POSAndOr = chkOr.Checked ? "OR" : "AND";

            // A search saved under a description that is already listed replaces it.
            int index = searches.FindIndex(s => s.Description == search.Description);
            // The match is exact and case-sensitive, so "Door" and "door" are kept as two entries;
            // a replaced entry keeps its position.
            if (index >= 0)
            {
                searches[index] = search;
            }
            else
            {
                searches.Add(search);
                index = searches.Count - 1;
            }
            // The whole list is written each time, not just the changed entry.
            CCustomSearch.SaveAll(FileName, searches);
            RefreshList();
            // Reselecting fires SelectedIndexChanged, which reloads the fields from the stored
            // entry; the index is still valid because RefreshList keeps the list order.
            lstSearches.SelectedIndex = index;
        }

        private void BtnDelete_Click(object sender, EventArgs e)
        {
            // Delete is enabled only while a row is selected; with no selection the index is -1
            // and RemoveAt would throw.
            searches.RemoveAt(lstSearches.SelectedIndex);
            CCustomSearch.SaveAll(FileName, searches);
            // The rebuild clears the selection, which turns Search and Delete off again.
            RefreshList();
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            // On a modal dialog, setting DialogResult closes it.
            DialogResult = DialogResult.Cancel;
        }
    }
}
