/*
 * Manages stored custom POS searches, exports the current report's receipts to a file, and handles
 * input filtering, auto-complete and DPI scaling for the report form. Turning on custom-search
 * mode loads the selected stored search into the criteria controls with RefreshCustomSearchItems,
 * then locks the criterion checkboxes with EnableCustomSearchItems. Saving builds a
 * CPOSCustomSearchSettings from the controls, appends it through modVPOSSettings, rebuilds the
 * combo with RefreshCustomSearchList and selects the new entry. The combo's SelectedIndex is used
 * directly as an index into modVPOSSettings.GetCustomSearchSettings(), so the combo must always
 * list the stored searches in stored order. AdvancedExport collects distinct receipt numbers from
 * the current results and runs a receipt-based query before writing the export file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ATLPARSERLib;
using Vigil.Gui;
using Vigil.Gui.Forms;
using Vigil.Localization;
using Vigil.Log;
using Vigil.Utils;
using VIGILClient.POS;
using VIGILClient.VIGILCom;
using VIGILClient.VIGILCom.VigilCommon;

//*** IMPORTANT ***
// When adding new controls to the user interface, you should also check the PerformCustomScaling()
// routine to see if you need to add custom scaling to the control.  Most scaling should already
// be handled by the base FormVigilBase, but there are some special cases. For example if the text
// of a control is going to grow, or if the relative position of a control is important, handling
// that in the PerformCustomScaling routine may be necessary.
namespace VIGILClient.VPOS.UI
{
    public partial class frmVPOSReport : FormVigilBase
    {
        /// <summary>
        /// When turned on, the selected stored search is loaded and the criterion checkboxes are
        /// locked so its values stay as saved; when turned off, the form is reset and the
        /// checkboxes are unlocked for manual entry.
        /// </summary>
        private void ChkIsCustomSearch_CheckedChanged(object sender, EventArgs e)
        {
            // Enable/disable the 'cboCustomSearch' and 'cmdCustomDelete' controls.
            cboCustomSearch.Enabled = chkIsCustomSearch.Checked;
            // Delete is usable only when a stored search is actually selected; SelectedIndex is -1
            // when the list is empty or nothing is chosen.
            cmdCustomDelete.Enabled = cboCustomSearch.Enabled && cboCustomSearch.SelectedIndex >= 0;
            if (chkIsCustomSearch.Checked)
            {
                RefreshCustomSearchItems();
                // Values are loaded before locking, so the RefreshSearchUI call inside
                // EnableCustomSearchItems runs with the loaded checkbox states already set.
                EnableCustomSearchItems(false);
            }
            else
            {
                ResetUI(false);

                // These two settings are reset here rather than in EnableCustomSearchItems(bool bEnabled),
                // since a custom search selected by default must keep them.
                chkWholeDollarAmounts.Checked = false;
                chkVoidNoSaleTransactions.Checked = false;
                oVAFilter.Enabled = false;
                EnableCustomSearchItems(true);
            }
        }

        private void CboCustomSearch_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only refresh when a custom search is in use.
            if (chkIsCustomSearch.Checked)
            {
                // RefreshCustomSearchList changes SelectedIndex, so a save or delete also passes
                // through here and reloads the criteria while custom-search mode is on.
                RefreshCustomSearchItems();

                //Clear VA filter settings.
                oVAFilter.Enabled = false;

                // cmdCustomDelete is disabled when there are no saved custom searches.
                cmdCustomDelete.Enabled = cboCustomSearch.Items.Count > 0;
            }
        }

        /// <summary>
        /// Deletes the stored search at the combo's index after a Yes confirmation; the index maps
        /// straight into the stored list because RefreshCustomSearchList adds entries in list
        /// order.
        /// </summary>
        private void CmdCustomDelete_Click(object sender, EventArgs e)
        {
            if (cboCustomSearch.Items.Count > 0 && cboCustomSearch.SelectedIndex >= 0)
            {
                CPOSCustomSearchSettings Settings = modVPOSSettings.GetCustomSearchSettings()[cboCustomSearch.SelectedIndex];
                if (Settings != null)
                {
                    // The prompt is the localized question, a space, the description in single
                    // quotes and a question mark.
                    if (VigilMessageBox.Show(Languages.GetLanString("IDS_BU_SUREDEL") + new string(' ', 1) + "'" + Settings.Description + "'?", Languages.GetLanString("IDS_DELETE"),
                            MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                    {
                        modVPOSSettings.RemoveCustromSearchSetting(Settings);
                        // Rebuilding keeps combo indexes aligned with the shortened list;
                        // selection returns to the first entry, or -1 if none are left.
                        RefreshCustomSearchList();
                    }
                }
            }
        }

        private void CmdCustomSave_Click(object sender, EventArgs e)
        {
            // The date comes from the date picker and the hour, minute and second from the
            // separate time picker; milliseconds are dropped.
            DateTime dtFrom = new DateTime(dtpFromDate.Value.Year, dtpFromDate.Value.Month, dtpFromDate.Value.Day,
                dtpFromTime.Value.Hour, dtpFromTime.Value.Minute, dtpFromTime.Value.Second);
            DateTime dtTo = new DateTime(dtpToDate.Value.Year, dtpToDate.Value.Month, dtpToDate.Value.Day,
                dtpToTime.Value.Hour, dtpToTime.Value.Minute, dtpToTime.Value.Second);
            // The range check applies only while the from-date picker is enabled; with it
            // disabled, a To earlier than From is saved without a message.
            if (dtTo < dtFrom && dtpFromDate.Enabled)
            {
                VigilMessageBox.Show(Languages.GetLanString("IDS_ERRDATE"), Languages.GetLanString("IDS_ERRORCAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                dtpFromDate.Focus();
                return;
            }

            // Start and end are stored as strings produced by CGlobals.FormatDateTime, not as
            // DateTime values.
            string sDbStartTime = CGlobals.FormatDateTime(dtFrom, true);
            string sDbEndTime = CGlobals.FormatDateTime(dtTo, true);
            using (frmVPOSDescription Desc = new frmVPOSDescription(modVPOSSettings.GetCustomSearchSettings()))
            {
                if (Desc.ShowDialog() == DialogResult.OK)
                {
                    this.BringToFront();

                    string Description = Desc.Descriptioin;
                    // Compare types default to 0 when nothing is selected, and the quantity
                    // defaults to 0 for unparsable text. Code holds the selected list index as a
                    // string when a list entry is chosen, otherwise the typed text;
                    // RefreshCustomSearchItems reverses this rule. IsNewestRecordsFirst is always
                    // saved as false.
                    CPOSCustomSearchSettings Settings = new CPOSCustomSearchSettings
                    {
                        Description = Description,
                        StartTime = sDbStartTime,
                        EndTime = sDbEndTime,

                        Item = cboItem.Text,
                        IsCaseSensitive = chkCaseSensitive.Checked,

                        Compare = (CGlobals.EnumPriceCompareType)ListComboBoxItemData<String, int>.GetCurrentSelectedData(cboCompare, 0),
                        // CompareValue
                        CompareValue = (double)Server.POSCurrencyStringToDecimal(txtValue.Text.Trim()),
                        // CompareValueMax
                        CompareValueMax = (double)Server.POSCurrencyStringToDecimal(txtValueMax.Text.Trim()),

                        Quantity = (CGlobals.EnumPriceCompareType)ListComboBoxItemData<String, int>.GetCurrentSelectedData(cboQuantityCompare, 0),
                        QuantityValue = NoneExceptionConvert.ToDecimalWithDefault(txtQuantity.Text.Trim(), 0),

                        Code = cboCode.SelectedIndex >= 0 ? cboCode.SelectedIndex.ToString() : cboCode.Text,
                        Cashier = txtCashier.Text,
                        Reg = txtRegister.Text,
                        IsAndOr = optAnd.Checked,
                        Term = txtTerminal.Text,
                        IsWholeAmounts = chkWholeDollarAmounts.Checked,
                        IsVoidNoSale = chkVoidNoSaleTransactions.Checked,
                        IsNewestRecordsFirst = false,

                        //------------------------------------
                        VAFilterEnabled = oVAFilter.FilterEnabled,
                        VAFilterCamera = oVAFilter.Camera,
                        VAFilterRuleName = oVAFilter.Rulename,
                        VAFilterCompare = oVAFilter.CompareType,
                        VAFilterValue = oVAFilter.Value,
                        //------------------------------------

                        IsItemChecked = chkItem.Checked,
                        IsValueChecked = chkValue.Checked,
                        IsQuantityChecked = chkQuantity.Checked,
                        IsCodeChecked = chkCode.Checked,
                        IsCashierChecked = chkCashier.Checked,
                        IsPOSRegisterChecked = chkPOSRegister.Checked,
                        IsPOSTerminalChecked = chkPOSTerminal.Checked
                    };

                    // The new setting is appended, so after the rebuild it is the last combo
                    // entry, which the next lines select.
                    modVPOSSettings.AddPosCustomSearchSetting(Settings);
                    RefreshCustomSearchList();
                    // new item added at the end of the list
                    if (cboCustomSearch.Items.Count > 0)
                    {
                        cboCustomSearch.SelectedIndex = (cboCustomSearch.Items.Count - 1);
                    }

                    // The [XXX] placeholder in the localized message is replaced with the saved
                    // description.
                    VigilMessageBox.Show(Languages.GetLanString("IDS_CUSTOM_SEARCH_SAVED").Replace("[XXX]", Settings.Description),
                        Languages.GetLanString("IDS_SAVED_CAPTIONS"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// Each combo entry carries its position in the stored list as Data, so entry i always
        /// refers to stored setting i.
        /// </summary>
        private void RefreshCustomSearchList()
        {
            int i = 0;

            cboCustomSearch.Items.Clear();
            for (i = 0; i <= modVPOSSettings.GetCustomSearchSettings().Count - 1; i++)
            {
                var item = modVPOSSettings.GetCustomSearchSettings()[i];
                cboCustomSearch.Items.Add(new ListComboBoxItemData<string, int>
                {
                    Item = item.Description,
                    Data = i
                });
            }

            // Forcing -1 first means the move to 0 raises SelectedIndexChanged, which loads the
            // first search when custom-search mode is on; an empty list stays at -1.
            cboCustomSearch.SelectedIndex = -1;
            if (cboCustomSearch.Items.Count > 0)
            {
                cboCustomSearch.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Copies the selected stored search into the criteria controls. An index outside the
        /// stored list leaves every control unchanged, and any exception is swallowed, leaving
        /// controls already filled as they are.
        /// </summary>
        private void RefreshCustomSearchItems()
        {
            CPOSCustomSearchSettings oSettings = null;
            try
            {
                if (cboCustomSearch.Items.Count > 0)
                {
                    if (cboCustomSearch.SelectedIndex >= 0 && cboCustomSearch.SelectedIndex < modVPOSSettings.GetCustomSearchSettings().Count)
                    {
                        oSettings = modVPOSSettings.GetCustomSearchSettings()[cboCustomSearch.SelectedIndex];
                    }
                    if (oSettings != null)
                    {
                        // --------General----------
                        cboItem.Text = oSettings.Item;
                        chkCaseSensitive.Checked = oSettings.IsCaseSensitive;
                        chkItem.Checked = oSettings.IsItemChecked;

                        ListComboBoxItemData<string, int>.FindItemDataIndex(cboCompare, (int)oSettings.Compare);
                        // Converts the stored doubles back to POS currency text, the reverse of
                        // the parse done when saving.
                        txtValue.Text = Server.DecimalToPOSCurrencyString((decimal)oSettings.CompareValue);
                        txtValueMax.Text = Server.DecimalToPOSCurrencyString((decimal)oSettings.CompareValueMax);

                        chkValue.Checked = oSettings.IsValueChecked;
                        ListComboBoxItemData<string, int>.FindItemDataIndex(cboQuantityCompare, (int)oSettings.Quantity);
                        txtQuantity.Text = oSettings.QuantityValue.ToString();
                        chkQuantity.Checked = oSettings.IsQuantityChecked;

                        // Clearing the selection first ensures a stale code selection does not
                        // survive when the stored code is free text.
                        cboCode.SelectedIndex = -1;
                        // A numeric code from 0 up to Items.Count - 1 selects by index: "3" with
                        // 10 entries selects entry 3. "12" with 10 entries, or any non-numeric
                        // code, is put in as typed text. Convert.ToInt32 rounds, so "2.5" selects
                        // entry 2.
                        if (NoneExceptionConvert.IsNumeric(oSettings.Code))
                        {
                            // Only do following when string could be converted into integer, and value within range.
                            if (NoneExceptionConvert.ToDoubleWithDefault(oSettings.Code, 0) >= 0
                                && NoneExceptionConvert.ToDoubleWithDefault(oSettings.Code, 0) < cboCode.Items.Count)
                            {
                                cboCode.SelectedIndex = Convert.ToInt32(double.Parse(oSettings.Code));
                            }
                            else
                            {
                                cboCode.Text = oSettings.Code;
                            }
                        }
                        else
                        {
                            cboCode.Text = oSettings.Code;
                        }
                        chkCode.Checked = oSettings.IsCodeChecked;

                        txtCashier.Text = oSettings.Cashier;
                        chkCashier.Checked = oSettings.IsCashierChecked;

                        txtRegister.Text = oSettings.Reg;
                        chkPOSRegister.Checked = oSettings.IsPOSRegisterChecked;

                        // Both radio buttons are set explicitly so exactly one of And and Or ends
                        // up checked.
                        optAnd.Checked = oSettings.IsAndOr;
                        optOr.Checked = !oSettings.IsAndOr;

                        txtTerminal.Text = oSettings.Term;
                        chkPOSTerminal.Checked = oSettings.IsPOSTerminalChecked;

                        chkWholeDollarAmounts.Checked = oSettings.IsWholeAmounts;
                        chkVoidNoSaleTransactions.Checked = oSettings.IsVoidNoSale;

                        // --------VA Criteria Filter----------
                        oVAFilter.FilterEnabled = oSettings.VAFilterEnabled;
                        oVAFilter.Camera = oSettings.VAFilterCamera;
                        oVAFilter.Rulename = oSettings.VAFilterRuleName;
                        oVAFilter.CompareType = oSettings.VAFilterCompare;
                        oVAFilter.Value = oSettings.VAFilterValue;
                    }
                }
            }
            catch (Exception)
            {
                // Do nothing
            }
        }

        /// <summary>
        /// Locks or unlocks the criterion checkboxes, the And/Or options and the VA filter; the
        /// criterion value fields are not touched here. RefreshSearchUI runs afterwards so the rest
        /// of the UI follows the new states.
        /// </summary>
        private void EnableCustomSearchItems(bool bEnabled)
        {
            // --------General----------
            chkItem.Enabled = bEnabled;
            chkValue.Enabled = bEnabled;
            chkQuantity.Enabled = bEnabled;
            chkCode.Enabled = bEnabled;
            chkCashier.Enabled = bEnabled;
            chkPOSRegister.Enabled = bEnabled;
            chkPOSTerminal.Enabled = bEnabled;
            chkWholeDollarAmounts.Enabled = bEnabled;
            chkVoidNoSaleTransactions.Enabled = bEnabled;
            optAnd.Enabled = bEnabled;
            optOr.Enabled = bEnabled;

            // --------VA Criteria Filter----------
            oVAFilter.Enabled = bEnabled;

            RefreshSearchUI();
        }

        /// <summary>
        /// Exports full receipts rather than matching rows: distinct receipt numbers from the
        /// current results feed CVPOS.CreateQueryStringByReceipts, bounded by the last search's
        /// from and to times. A paginated report is re-queried with CreateQueryString(false)
        /// instead of using the stored recordset. Any exception is shown in an error box.
        /// </summary>
        public void AdvancedExport()
        {
            bool noRecords = false;

            try
            {
                if (m_oSettings.m_rsReport != null)
                {
                    Parser rsReport = m_bReportIsPaginated ? CVPOSClient.VPOSRunSQLEx(m_oSettings.Server, CreateQueryString(false), "IDS_POSDATATRUNCATEDWARNING", true) : m_oSettings.m_rsReport;
                    if (rsReport != null && rsReport.RecordCount > 0)
                    {
                        rsReport.MoveFirst();

                        // Keeps first-seen order and skips repeats: rows with receipts 7, 7, 9
                        // give [7, 9]. A receipt_no that does not convert becomes -1 and is added
                        // once.
                        var receipts = new List<int>();

                        while (!rsReport.IsEOF())
                        {
                            int nReceiptNo = NoneExceptionConvert.ToInt32WithDefault(rsReport.Field("receipt_no"), -1);
                            if (!receipts.Contains(nReceiptNo))
                            {
                                receipts.Add(nReceiptNo);
                            }

                            rsReport.MoveNext();
                        }

                        string sqlQuery = CVPOS.CreateQueryStringByReceipts(receipts, m_sLastFromSrchTime, m_sLastToSrchTime, false);
                        // VPOSGeneratePOSDataReport takes the settings by ref, so the report is
                        // generated into this copy and m_oSettings keeps the on-screen report;
                        // server and site details are set on the copy explicitly.
                        CVPOSSettings vPOSSettings = m_oSettings.Clone();
                        vPOSSettings.Server = m_oSettings.Server;
                        vPOSSettings.SiteName = m_oSettings.SiteName;
                        vPOSSettings.SiteLocation = m_oSettings.SiteLocation;
                        vPOSSettings.ManagerName = m_oSettings.ManagerName;
                        vPOSSettings.ContactNumber = m_oSettings.ContactNumber;

                        // noRecords is set through the ref argument and decides between the save
                        // dialog and the no-data message.
                        CVPOSClient.VPOSGeneratePOSDataReport(ref vPOSSettings, sqlQuery, ref noRecords, true);
                        if (!noRecords)
                        {
                            // The shared save dialog is reset on each export: no file name, .txt
                            // default, the FILTER list and the user's Documents folder.
                            dlgSave.FileName = "";
                            dlgSave.DefaultExt = ".txt";
                            dlgSave.Filter = FILTER;
                            dlgSave.CreatePrompt = false;
                            dlgSave.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);

                            //------------------------------------
                            // The export form is disposed once the export is done.
                            if (dlgSave.ShowDialog() == DialogResult.OK)
                            {
                                // The export form is created with the copied settings and the
                                // chosen path; using disposes it after Export returns.
                                using (frmVPOSExportReport frmExport = new frmVPOSExportReport(vPOSSettings, dlgSave.FileName, null))
                                {
                                    frmExport.Export(true);
                                }
                            }
                            //------------------------------------
                        }
                        else
                        {
                            VigilMessageBox.Show(Languages.GetLanString("IDS_PR_NO_POS_RECORDS_FOUND_MSG"), Languages.GetLanString("IDS_NODATA"), MessageBoxButtons.OKCancel, MessageBoxIcon.None);
                        }
                    }
                    else
                    {
                        VigilMessageBox.Show(Languages.GetLanString("IDS_PR_NO_POS_RECORDS_FOUND_MSG"), Languages.GetLanString("IDS_NODATA"), MessageBoxButtons.OKCancel, MessageBoxIcon.None);
                    }
                }
                else if (noRecords)
                {
                    VigilMessageBox.Show(Languages.GetLanString("IDS_POS_SEARCH_CANCELED"), "", MessageBoxButtons.OKCancel, MessageBoxIcon.None);
                }
                else
                {
                    VigilMessageBox.Show(Languages.GetLanString("IDS_PR_NO_POS_RECORDS_FOUND_MSG"), Languages.GetLanString("IDS_NODATA"), MessageBoxButtons.OKCancel, MessageBoxIcon.None);
                }
            }
            catch (System.Exception ex)
            {
                VigilMessageBox.Show(ex.Message, Languages.GetLanString("IDS_ERRORCAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //Refer WEB-231: Added ChkBox_CheckedChanged function for handling Focus control if corresponding checkbox checked
        private void ChkBox_CheckedChanged(object sender, EventArgs e)
        {
            RefreshSearchUI();
            // Enabled is checked after RefreshSearchUI so focus moves only to an item combo that
            // is editable.
            if (cboItem.Enabled)
            {
                cboItem.Focus();
            }
        }

        private DateTime ConvertLocalTimeToSearchTime(DateTime dtDate)
        {
            // Converts the given time through CLocalServerTimeSwitch for the current server.
            var oTimeSwitch = new CLocalServerTimeSwitch();

            return oTimeSwitch.ToClientSearchDisplayTime(m_oSettings.Server, dtDate);
        }

        //------------------------------------
        // Initialize "Item" combobox list with distinct list of items in the receipt. (5000 limit)
        private void SetItemsWithDistinctItemsOfDB()
        {
            // DISTINCT TOP 5000 without ORDER BY, so which items appear when there are more than
            // 5000 is left to the database.
            string sQuery = @"SELECT DISTINCT TOP 5000 item FROM [Vigil-POS].[dbo].[POSData]";
            // Run query and get results.
            Parser records = CVPOSClient.VPOSRunSQLEx(m_oSettings.Server, sQuery, "IDS_POSDATATRUNCATEDWARNING", true);
            if (records != null)
            {
                // Populate UI handles with search results.
                while (!records.IsEOF())
                {
                    string item = records.Field("item");
                    // Null or empty item values are skipped; entries are appended to whatever
                    // cboItem already holds.
                    if (!string.IsNullOrEmpty(item)) {
                        // Populate item combobox  list with discreet item.
                        cboItem.Items.Add(item);
                    }

                    // Gets the next record.
                    records.MoveNext();
                }
            }
        }
        //------------------------------------

        private void SetReviewStationDates(CServer server)
        {
            // Only review stations reset the pickers, to the POS data range the server reports.
            if (!server.IsReviewStation)
            {
                return;
            }

            Parser rsVirtualMachineSter = server.SendSimpleRequest(ATLREQUESTLib.eCommand.eGetPOSInfo, false, true);
            string strReviewStartTime = rsVirtualMachineSter.Field("VPOSDataStartTime");
            string strReviewEndTime = rsVirtualMachineSter.Field("VPOSDataEndTime");

            // Both times must parse, otherwise all four pickers keep their values; each date and
            // time pair gets the same value because each picker shows its own part.
            if (DateTime.TryParse(strReviewStartTime, out var reviewStartTime) &&
                DateTime.TryParse(strReviewEndTime, out var reviewEndTime))
            {
                dtpFromDate.Value = reviewStartTime;
                dtpFromTime.Value = reviewStartTime;
                dtpToDate.Value = reviewEndTime;
                dtpToTime.Value = reviewEndTime;
            }
        }

        //------------------------------------
        // Search criteria must be numeric.
        // Check to allow decimal, comma or minus input
        private void TxtValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Allows digits, minus, dot, comma and backspace, and swallows any other key. KeyPress
            // does not see pasted text, and a mix like "1-2,." still passes, so the conversion
            // when saving or searching decides what the text means.
            if ("0123456789-.,\b".IndexOf(e.KeyChar) == -1)
            {
                e.Handled = true;
            }
        }
        private void TxtValueMax_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same key filter as TxtValue_KeyPress.
            if ("0123456789-.,\b".IndexOf(e.KeyChar) == -1)
            {
                e.Handled = true;
            }
        }
        private void TxtQuantity_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same key filter as TxtValue_KeyPress.
            if ("0123456789-.,\b".IndexOf(e.KeyChar) == -1)
            {
                e.Handled = true;
            }
        }
        //------------------------------------

        //------------------------------------
        // Typing in the "Item" field could auto complete to something different when clicking directly
        // on the "dropdown arrow". Disable the auto filling as soon as drop down happens.
        // "cboItem" is a view port of DropDown style, so it is VigilEditableComboBox
        private void CboItem_DropDown(object sender, EventArgs e)
        {
            // Auto-complete is off while the list is open so clicking an entry selects it as
            // shown.
            cboItem.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
        }
        private void CboItem_DropDownClosed(object sender, EventArgs e)
        {
            // Auto-complete is restored when the list closes.
            cboItem.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
        }
        //------------------------------------

        //------------------------------------
        // Handles custom UI scaling when system DPI changes.
        // Adjusts tab height, date pickers, panel width, and form width
        protected override void PerformCustomScaling(SizeF fontFactor, SizeF dpiFactor)
        {
            // Base scaling runs first, so the sizes read below are already scaled by the base
            // form.
            base.PerformCustomScaling(fontFactor, dpiFactor);
            Size itemSize  = ((TabControl)sstOption).ItemSize;
            // The tab header height grows with the font factor and is truncated: 20 * 1.25 gives
            // 25.
            itemSize.Height = (int)(((int)itemSize.Height) * fontFactor.Height);
            ((TabControl)sstOption).ItemSize = itemSize;

            // The 'tableLayoutTimeframe' and 'tableLayoutManual' tables are docked at the top, so we need
            // calculate the total height instead of having autosize handle it. We multiply the top margin
            // times 4 because we're trying to get left/top/right/bottom margins together.
            ((Control)sstOption).Height = ((Control)tableLayoutManual).Height + itemSize.Height + ((Control)tableLayoutTimeframe).Margin.Top * 4;

            // All four pickers take dtpFromDate's scaled width so they stay aligned: 100 * 1.5
            // gives 150.
            int width = (int)(((Control)dtpFromDate).Width * fontFactor.Width);
            ((Control)dtpFromDate).Width = width;
            ((Control)dtpFromTime).Width = width;
            ((Control)dtpToDate).Width = width;
            ((Control)dtpToTime).Width = width;

            // We need to make the form wide enough for the tableLayoutTimeframe contents. Most of
            // the size fits within the tableLayoutManual, but the date time pickers are off to
            // the right outside this container. So we get the tableLayoutTimeframe to calculate
            // how wide it should be, we adjust the form width according.
            int nTotalAdjustWidth = ((Control)tableLayoutTimeframe).PreferredSize.Width - ((Control)tableLayoutTimeframe).Width;

            // The form only grows: a preferred width of 620 against 600 adds 20, while a negative
            // difference is ignored.
            if (nTotalAdjustWidth > 0)
            {
                Width += nTotalAdjustWidth;
            }
        }
        //------------------------------------

        //------------------------------------
        // Typing in the "Item" field could auto complete to something different when clicking directly
        // on the "dropdown arrow". Disable the auto filling as soon as drop down happens.
        // "cboItem2" is a view port of DropDown style, so it is VigilEditableComboBox
        private void CboItem2_DropDown(object sender, EventArgs e)
        {
            // Auto-complete is off while the list is open so clicking an entry selects it as
            // shown.
            cboItem2.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
        }
        private void CboItem2_DropDownClosed(object sender, EventArgs e)
        {
            // Auto-complete is restored when the list closes.
            cboItem2.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
        }
        //------------------------------------

        //Refer WEB-231: Added ChkItem2_CheckedChanged function for handling Focus control if corresponding checkbox checked
        private void ChkItem2_CheckedChanged(object sender, EventArgs e)
        {
            // Enabled is checked after RefreshSearchUI so focus moves only to an editable second
            // item combo.
            RefreshSearchUI();
            if (cboItem2.Enabled)
            {
                cboItem2.Focus();
            }
        }

        private void FrmVPOSReport_Load(object sender, EventArgs e)
        {
            // Centers the form over its parent each time it loads.
            CenterToParent();
        }

        protected override void LoadResourceIcons()
        {
            // Loads the form icon through the theme manager using the report_ico resource name.
            Icon = Vigil.Theme.VigilThemeManager.LoadResourceIcon(Icon, "report_ico");
        }
    }
}
