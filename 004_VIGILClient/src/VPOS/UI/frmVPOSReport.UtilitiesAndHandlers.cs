/*
 * Part of the POS search form that turns the search controls into query parameters and filter
 * text, keeps each control's enabled state in line with its checkbox and the selected tab, and
 * renders report pages. Rendering writes the report to a temporary HTML file and shows it in a
 * separate results window. SaveSearchCriteria and RestoreSearchCriteria round-trip control values
 * through a dictionary keyed by lowercased control name. ReportNavigate reacts to clicks on report
 * links by opening playback or a thumbnail, or by starting a receipt search. These methods share
 * state: m_oSettings, which holds the current recordset in m_rsReport, the rnPage paging control,
 * the m_bGeneratingReport flag and the m_sTempHTMLFile path.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using VIGILClient.VIGILCom.VigilCommon;
using Vigil.Gui.Controls;
using VIGILClient;

namespace VIGILClient.VPOS.UI
{
    public partial class frmVPOSReport : Vigil.Gui.Forms.FormVigilBase
    {
        #region Utilities
        //========================================================================
        private VIGILClient.POS.CPOSSearchParameters GetPOSSearchParameters()
        {
            // The date comes from the date picker and the time of day from the separate time
            // picker, so one instant is built from two controls. Milliseconds are dropped and
            // seconds are kept.
            DateTime oStartDate = new DateTime(dtpFromDate.Value.Year, dtpFromDate.Value.Month, dtpFromDate.Value.Day, dtpFromTime.Value.Hour, dtpFromTime.Value.Minute, dtpFromTime.Value.Second);
            DateTime oEndDate = new DateTime(dtpToDate.Value.Year, dtpToDate.Value.Month, dtpToDate.Value.Day, dtpToTime.Value.Hour, dtpToTime.Value.Minute, dtpToTime.Value.Second);
            VIGILClient.POS.CPOSSearchParameters oPOSSearchParameters = new VIGILClient.POS.CPOSSearchParameters();

            //Search parameters
            if (dtpFromDate.Enabled)
            {
                // The range is set only while the date pickers are enabled. RefreshSearchUI
                // disables them on tab 2 when chkIgnoreDateTimeRange is checked, and in that case
                // StartDate and EndDate are not assigned here.
                oPOSSearchParameters.StartDate = CGlobals.FormatDateTime(oStartDate, true);
                oPOSSearchParameters.EndDate = CGlobals.FormatDateTime(oEndDate, true);
            }

            oPOSSearchParameters.RegisterNo = txtRegister.Text.Trim();
            // Both boxes pass through a currency-to-decimal conversion and back to a string, so
            // the parameters receive a plain decimal string rather than the formatted currency
            // text.
            string sMinValue = Server.POSCurrencyStringToDecimal(txtValue.Text).ToString();
            string sMaxValue = Server.POSCurrencyStringToDecimal(txtValueMax.Text).ToString();

            // The compare mode is the integer data of the selected cboCompare item, or 0 when
            // nothing is selected. Modes 1 and 4 set only a minimum and modes 3 and 5 only a
            // maximum, both taken from txtValue. Mode 2 puts txtValue into both bounds. Mode 6
            // uses txtValue as the minimum and txtValueMax as the maximum. Any other mode leaves
            // both bounds unset.
            switch (Vigil.Gui.ListComboBoxItemData<string, int>.GetCurrentSelectedData(cboCompare, 0))
            {
                case 1:
                case 4:
                    oPOSSearchParameters.MinValue = sMinValue;
                    break;
                case 2:
                    oPOSSearchParameters.MinValue = sMinValue;
                    // Setting both bounds to the same value restricts the search to exactly that
                    // amount. For example, 5.00 gives MinValue = MaxValue = "5.00".
                    oPOSSearchParameters.MaxValue = sMinValue;
                    break;
                case 3:
                case 5:
                    // For modes 3 and 5 the bound still comes from txtValue, not txtValueMax,
                    // because RefreshSearchUI enables txtValueMax only for mode 6.
                    oPOSSearchParameters.MaxValue = sMinValue;
                    break;
                case 6:
                    oPOSSearchParameters.MinValue = sMinValue;
                    oPOSSearchParameters.MaxValue = sMaxValue;
                    break;
                default:
                    break;
            }

            // Item and Action take the combo boxes' typed text, not their selected item data.
            // These fields and those below are copied whether or not their checkboxes are ticked.
            oPOSSearchParameters.Item = cboItem.Text.Trim();
            oPOSSearchParameters.Action = cboCode.Text.Trim();
            oPOSSearchParameters.Cashier = txtCashier.Text.Trim();
            oPOSSearchParameters.ReceiptNo = txtReceipt.Text.Trim();
            oPOSSearchParameters.POSIDX = txtPOSidx.Text.Trim();
            oPOSSearchParameters.Quantity = txtQuantity.Text.Trim();

            return oPOSSearchParameters;
        }

        /// <summary>
        /// Builds a filter string for items separated by pipe or ampersand.
        /// </summary>
        /// <param name="fieldName">Expression or field name to compare</param>
        /// <param name="valueString">List of words or items separated by pipe or ampersand. (Ex. "Item|Item2&Item3")</param>
        /// <param name="useLikeComparison">Use LIKE rather than =. (Ex. LIKE %Item% OR LIKE %Item2% AND %Item3%)</param>
        /// <param name="filter">A result string for database query. (Ex. LIKE %Item% OR LIKE %Item2% AND %Item3%)</param>
        /// <returns>TRUE if filter has results to filter on, FALSE otherwise.</returns>
        private bool MultiItemFilter(string fieldName, string valueString, bool useLikeComparison, out string filter)
        {
            // The out parameter is assigned first, so it is defined on every return path,
            // including the early false return.
            filter = "";

            fieldName = fieldName.Trim();
            valueString = valueString.Trim();

            // An empty or whitespace-only field name or value string produces no filter and
            // returns false.
            if (string.IsNullOrEmpty(fieldName) || string.IsNullOrEmpty(valueString))
            {
                return false;
            }

            List<string> values = new List<string>();
            List<string> operators = new List<string>();

            // Split this into a list of values and logical operators
            string words = "";
            // Each '&' or '|' closes the current word. The trimmed word goes into values and the
            // matching AND/OR goes into operators, so operators[i] sits between values[i] and
            // values[i+1].
            foreach (char c in valueString)
            {
                if (c == '&' || c == '|')
                {
                    values.Add(words.Trim());
                    operators.Add(c == '&' ? "AND" : "OR");
                    words = "";
                }
                else
                {
                    words += c;
                }
            }

            // Remember the last word!
            if (!string.IsNullOrWhiteSpace(words))
            {
                values.Add(words.Trim());
            }

            // Worked example: field "item", input "Milk | Bread&Eggs", LIKE mode gives "item LIKE
            // N'%Milk%' OR item LIKE N'%Bread%' AND item LIKE N'%Eggs%'". Operators are consumed
            // front to front, one after each value, while any remain.
            foreach (string value in values)
            {
                if (useLikeComparison)
                {
                    // Single quotes in the value are doubled so they stay inside the SQL string
                    // literal. The N prefix makes it a Unicode literal.
                    filter += fieldName + " LIKE N'%" + value.Replace("'", "''") + "%' ";
                }
                else
                {
                    filter += fieldName + " = N'" + value.Replace("'", "''") + "' ";
                }

                if (operators.Count > 0)
                {
                    filter += operators[0] + " ";
                    operators.RemoveAt(0);
                }
            }

            // Each term and operator is appended with a trailing space, and this trim removes the
            // last one.
            filter = filter.Trim();

            return !string.IsNullOrEmpty(filter);
        }

        private void PopulateExceptionDropdown()
        {
            // The index and report name are reset together with the list, so no earlier exception
            // stays selected once the list is rebuilt.
            cboExceptionQueries.Items.Clear();
            m_nExceptionIndex = -1;
            m_sCurrentReportName = "";
            // The exception collection is loaded lazily on first use. It is checked for null again
            // afterwards because the load may still leave it empty.
            if (m_oSettings.colExceptions == null)
            {   // If we have no exceptions, load them.
                CVPOSClient.VPOSLoadExceptionCollection(m_oSettings);
            }
            if (m_oSettings.colExceptions != null)
            {
                foreach (CVPOSException sSettings in m_oSettings.colExceptions.Values)
                {   // Load exceptions into the list box.
                    // Only exceptions flagged for the predefined list are shown. Each item carries
                    // the exception's Idx as its data, with the description as its text.
                    if (sSettings.DisplayInReportPredefinedExceptionsList)
                        cboExceptionQueries.Items.Add(new Vigil.Gui.ListComboBoxItemData<string, long>(sSettings.Description, sSettings.Idx));
                }
            }
            if (cboExceptionQueries.Items.Count > 0)
            {   // Select the first entry if one exists.
                // Selecting index 0 changes the selection from -1, so the combo box raises its
                // SelectedIndexChanged event.
                cboExceptionQueries.SelectedIndex = 0;
            }
        }

        private void RefreshCaption()
        {
            // The caption is the localized search title followed by the server description in
            // square brackets.
            this.Text = Vigil.Localization.Languages.GetLanString("IDS_POSSEARCH") + " [" + m_oSettings.Server.Description + "]";
        }

        private void RefreshSearchUI()
        {
            //Allow filter fields based on check boxes
            cboItem.Enabled = (chkItem.Enabled && chkItem.Checked);
            // Case sensitivity applies only to the item filter, so it follows the item box's
            // enabled state.
            chkCaseSensitive.Enabled = cboItem.Enabled;
            cboQuantityCompare.Enabled = (chkQuantity.Enabled && chkQuantity.Checked);
            // The quantity text stays disabled while the quantity compare mode is 0, even if its
            // checkbox is ticked.
            txtQuantity.Enabled = cboQuantityCompare.Enabled && (Vigil.Gui.ListComboBoxItemData<string, int>.GetCurrentSelectedData(cboQuantityCompare, 0) != 0);
            txtCashier.Enabled = (chkCashier.Enabled && chkCashier.Checked);
            txtTerminal.Enabled = (chkPOSTerminal.Enabled && chkPOSTerminal.Checked);
            cboCompare.Enabled = (chkValue.Enabled && chkValue.Checked);
            // txtValue is needed by every nonzero compare mode. txtValueMax is needed only by mode
            // 6, which matches how GetPOSSearchParameters reads the two boxes.
            txtValue.Enabled = cboCompare.Enabled && (Vigil.Gui.ListComboBoxItemData<string, int>.GetCurrentSelectedData(cboCompare, 0) != 0);
            txtValueMax.Enabled = cboCompare.Enabled && (Vigil.Gui.ListComboBoxItemData<string, int>.GetCurrentSelectedData(cboCompare, 0) == 6);
            cboCode.Enabled = (chkCode.Enabled && chkCode.Checked);
            
            txtRegister.Enabled = (chkPOSRegister.Enabled && chkPOSRegister.Checked);
            cmdLookupRegister.Enabled = txtRegister.Enabled;
            
            // The date and time range is active on tabs 0 and 1 always, and on tab 2 unless
            // "ignore date range" is checked. On any other tab it is disabled.
            // GetPOSSearchParameters reads dtpFromDate.Enabled to decide whether to send dates.
            bool bEnabled = (sstOption.SelectedIndex == 0 || sstOption.SelectedIndex == 1 || (sstOption.SelectedIndex == 2 && !chkIgnoreDateTimeRange.Checked));
            lblFrom.Enabled = bEnabled;
            dtpFromDate.Enabled = bEnabled;
            dtpFromTime.Enabled = bEnabled;
            lblTo.Enabled = bEnabled;
            dtpToDate.Enabled = bEnabled;
            dtpToTime.Enabled = bEnabled;
            lblQuickSearch.Enabled = bEnabled;
            cboQuickSearch.Enabled = bEnabled;

            //Combine receipts
            cboItem2.Enabled = (chkItem2.Enabled && chkItem2.Checked);
            // The next-transaction and same-transaction options only matter for the second item
            // filter, so they follow cboItem2.
            optNextTrans.Enabled = cboItem2.Enabled;
            optSameTrans.Enabled = cboItem2.Enabled;

            //Last query
            cmdLastQuery.Enabled = (m_colLastSearchCriteria != null) && (!m_bGeneratingReport);
            // Reset and Last Query are blocked while a report is generating. At that time
            // cmdRunReport turns into a Cancel button.
            cmdReset.Enabled = !m_bGeneratingReport;

            // Separate Exception Search.
            cmdRunReport.Text = (m_bGeneratingReport) ? Vigil.Localization.Languages.GetLanString("IDS_CANCEL") : Vigil.Localization.Languages.GetLanString("IDS_SEARCH");
            // On tab 1 the search button and the exception frame need a VPOS-enabled server. On
            // every other tab they are enabled. The license label appears whenever VPOS is not
            // enabled.
            fraExceptionQuery.Enabled = cmdRunReport.Enabled = (sstOption.SelectedIndex != 1) || m_oSettings.Server.VPOSEnabled;
            lblVPOSLicense.Visible = !m_oSettings.Server.VPOSEnabled;
        } // RefreshSearchUI()

        private void RenderReportPage()
        {
            // bSuccess is only set by the page fetch below. It therefore stays false unless a
            // paginated page is fetched while no report is generating.
            bool bSuccess = false;

            // With no recordset there is nothing to render, so an open results window is closed
            // and released.
            if (m_oSettings.m_rsReport == null)
            {   // Autoclose the report window if pop-up is enabled.
                if (m_frmSearchResults != null)
                {
                    if (!m_frmSearchResults.IsDisposed)
                    {
                        m_frmSearchResults.Close();
                        m_frmSearchResults = null;
                    }
                }

                return;
            }

            POS.POSHTMLReporter oPOSHTMLReporter = new POS.POSHTMLReporter();

            // In paginated mode m_rsReport holds a single page. While generating, the total comes
            // from the pager. Otherwise the page at rnPage.Value is queried again.
            if (m_bReportIsPaginated)
            {
                // If we have a paginated report, we need to retrieve the next page's records.
                if (m_bGeneratingReport)
                    m_oSettings.TotalRecords = rnPage.NumRecords;
                else
                {
                    // Get the next page of records.
                    string sSQL = "";

                    // The version is compared as a string. Versions at or above "9.00.0000" use
                    // OFFSET/FETCH, and older ones use the sp_get_report stored procedure.
                    if (m_oSettings.Server.Version.CompareTo("9.00.0000") >= 0)
                    {   // OFFSET version.
                        // Remove "top" from the query.
                        sSQL = m_sCurrentReportSQL.Replace(" TOP 50001", "");
                        // rnPage.Value is a 1-based record number, so it is turned into a
                        // zero-based offset. For example, Value 101 with PageSize 100 appends
                        // "OFFSET 100 ROWS FETCH NEXT 100 ROWS ONLY". The TOP cap is removed first
                        // so it does not limit the paged query.
                        sSQL += " OFFSET " + (rnPage.Value - 1).ToString() + " ROWS FETCH NEXT " + rnPage.PageSize.ToString() + " ROWS ONLY";
                    }
                    else // CTE version (the way it used to be).
                        sSQL = "EXEC sp_get_report '" + m_sCurrentReportSQL.Replace("'", "''") + "', " + rnPage.PageSize.ToString() + ", " + (rnPage.Value - 1).ToString();

                    // The fetched page replaces m_oSettings.m_rsReport, and bSuccess reports
                    // whether the query ran.
                    CVPOSClient.VPOSGeneratePOSDataReport(ref m_oSettings, sSQL, ref bSuccess, true);
                }
            }
            else if (m_oSettings.m_rsReport != null)
                m_oSettings.TotalRecords = m_oSettings.m_rsReport.RecordCount;

            // Check for site description entries
            oPOSHTMLReporter.SiteName = m_oSettings.SiteName;
            // These site details are copied into the HTML reporter for the report header.
            oPOSHTMLReporter.Location = m_oSettings.SiteLocation;
            oPOSHTMLReporter.Manager = m_oSettings.ManagerName;
            oPOSHTMLReporter.ContactNumber = m_oSettings.ContactNumber;
            oPOSHTMLReporter.GenerateHyperlinks = true;

            //Change the server name to what we have in server table
            oPOSHTMLReporter.ServerName = m_oSettings.ServerName;
            // The currency symbol comes from the server, so amounts in the report match the
            // server's POS currency format.
            oPOSHTMLReporter.POSCurrencySymbol = m_oSettings.Server.POSCurrencySymbol;

            //Replace server name with server description if there is one
            if (oPOSHTMLReporter.ServerName.CompareTo(m_oSettings.ServerIP) != 0)           
                oPOSHTMLReporter.ServerIP = m_oSettings.ServerIP;                          
           
            //Total records found
            oPOSHTMLReporter.TotalRecords = m_oSettings.TotalRecords.ToString();
            // The flag is passed in and read back after generation, because the reporter may
            // change it while it builds the page.
            oPOSHTMLReporter.AllowSeperateReceipts = m_bAllowSeperateReceipts;

            try
            {
                // Delete old g_sTempHTMLFile.
                if (System.IO.File.Exists(m_sTempHTMLFile))
                    System.IO.File.Delete(m_sTempHTMLFile);
            }
            catch (Exception)
            {
            }

            //Generate the report
            m_sTempHTMLFile = CGlobals.GetAppTempFile(true);
            // A paginated recordset holds only the current page, so rendering starts at row 0. A
            // full recordset starts at rnPage.Value - 1. The custom-template overload also passes
            // the template and CSS folders.
            if (m_oSettings.CustomTemplateEnabled)
                oPOSHTMLReporter.GenerateReport(m_oSettings.m_rsReport, ref m_sTempHTMLFile, (m_bReportIsPaginated) ? 0 : rnPage.Value - 1, rnPage.PageSize, m_oSettings.TemplateDirectory, m_oSettings.CSSDirectory);
            else
                oPOSHTMLReporter.GenerateReport(m_oSettings.m_rsReport, ref m_sTempHTMLFile, (m_bReportIsPaginated) ? 0 : rnPage.Value - 1, rnPage.PageSize);
            
            // The reporter's final answer on separate receipts is kept for the next render and for
            // the UI refresh that follows.
            m_bAllowSeperateReceipts = oPOSHTMLReporter.AllowSeperateReceipts;
            // Layout is suspended so the many Enabled changes in RefreshSearchUI cause a single
            // layout pass.
            this.SuspendLayout();
            RefreshSearchUI();
            this.ResumeLayout();

            // The existing results window is reused unless it was never created or the user closed
            // and disposed it.
            if (m_frmSearchResults == null || m_frmSearchResults.IsDisposed)
            {
                m_frmSearchResults = new frmVPOSSearchResults();
            }

            // When the results window closes, this form is restored from its minimized state.
            m_frmSearchResults.Closing += (s, e) => { WindowState = FormWindowState.Normal; };

            // Given how bSuccess is set, this minimizes the search form whenever a report is still
            // generating, which leaves the results window in front.
            if (!bSuccess && m_bGeneratingReport)
            {   // If we still don't have the number.
                WindowState = FormWindowState.Minimized;
            }

            // The results window receives the HTML file path together with the paging numbers, the
            // recordset and the server, so its own paging and link handling use the same data.
            m_frmSearchResults.ShowReport(m_sTempHTMLFile, rnPage.NumRecords, (int)rnPage.Value, (int)rnPage.PageSize, m_oSettings.m_rsReport, m_oSettings.Server);
        } // RenderReportPage()

        private void ResetUI(bool bClearReport = true)
        {
            // Passing false keeps the current report and date range and clears only the filter
            // criteria.
            if (bClearReport)
            {
                ClearReport();
                if (m_oSettings.Server.IsReviewStation)
                {
                    // Review stations take their dates from SetReviewStationDates instead of the
                    // clock-based default below.
                    SetReviewStationDates(m_oSettings.Server);
                }
                else
                {
                    // The default range is the last 60 minutes in search time. For example, 00:20
                    // gives a start of 23:20 on the previous day, and the date picker receives
                    // that previous date.
                    DateTime dtNow = ConvertLocalTimeToSearchTime(DateTime.Now);
                    DateTime dtBefore = dtNow.AddMinutes(-60);

                    dtpFromDate.Value = dtBefore;
                    dtpFromTime.Value = dtBefore;
                    dtpToDate.Value = dtNow;
                    dtpToTime.Value = dtNow;
                }
            }

            //Reset criteria
            chkIsCustomSearch.Checked = false;
            // Index -1 clears the selection of the custom and quick search combos instead of
            // picking their first entry.
            cboCustomSearch.SelectedIndex = -1;
            cboQuickSearch.SelectedIndex = -1;
            m_sCurrentReportName = "";
            cboItem.Text = "";
            cboCompare.SelectedIndex = 0;
            cboQuantityCompare.SelectedIndex = 0;
            // The value boxes are reset to zero in POS currency format, the same form
            // TxtValue_Leave produces.
            txtValue.Text = Server.DecimalToPOSCurrencyString(0m);
            txtValueMax.Text = Server.DecimalToPOSCurrencyString(0m);
            txtQuantity.Text = "0";
            txtCashier.Text = "";
            cboCode.Text = "";
            txtRegister.Text = "";
            txtReceipt.Text = "";
            txtPOSidx.Text = "";
            txtTerminal.Text = "";
            chkItem.Checked = false;
            chkCaseSensitive.Checked = false;
            chkQuantity.Checked = false;
            chkCashier.Checked = false;
            chkPOSTerminal.Checked = false;
            chkValue.Checked = false;
            chkWholeDollarAmounts.Checked = false;
            chkCode.Checked = false;
            chkPOSRegister.Checked = false;
            chkVoidNoSaleTransactions.Checked = false;
            // The AND option is set as the default way to combine criteria.
            optAnd.Checked = true;

            // Unchecking every filter box above needs a refresh so the fields tied to them become
            // disabled again.
            RefreshSearchUI();
        } // ResetUI()

        private void RestoreSearchCriteria(Dictionary<string, object> colCriteria)
        {
            // Keys are lowercased control names, matching SaveSearchCriteria. Controls with no
            // saved entry keep their current value.
            foreach (Control ctlControl in Vigil.Gui.ContainerHelper.Controls(this))
            {
                string sName = ctlControl.Name.ToLower();
                // Each saved value is cast to the type SaveSearchCriteria stored for that control
                // kind: string, int, bool or DateTime.
                if (colCriteria.ContainsKey(sName))
                {
                    if (ctlControl is TextBox)
                    {
                        ctlControl.Text = Convert.ToString(colCriteria[sName]);
                    }
                    else if (ctlControl is ComboBox)
                    {
                        // Drop-down lists are restored by index and editable combos by text,
                        // mirroring how they were saved.
                        if ((ctlControl as ComboBox).DropDownStyle == ComboBoxStyle.DropDownList)
                            (ctlControl as ComboBox).SelectedIndex = Convert.ToInt32(colCriteria[sName]);
                        else
                            ctlControl.Text = Convert.ToString(colCriteria[sName]);
                    }
                    else if (ctlControl is RadioButton)
                    {
                        (ctlControl as RadioButton).Checked = (bool)colCriteria[sName];
                    }
                    else if (ctlControl is CheckBox)
                    {
                        (ctlControl as CheckBox).Checked = (bool)colCriteria[sName];
                    }
                    else if (ctlControl is DateTimePicker)
                    {
                        (ctlControl as DateTimePicker).Value = (DateTime)colCriteria[sName];
                    }
                    else if (ctlControl is TabControl)
                    {
                        (ctlControl as TabControl).SelectedIndex = Convert.ToInt32(colCriteria[sName]);
                    }
                }
            }
        } // RestoreSearchCriteria()

        /// <summary>
        /// Process what happens when the report page selection changes.
        /// </summary>
        /// <param name="nRecord">The record to jump to.</param>
        public void ChangeStartRecord(Int32 nRecord)
        {
            // Changing rnPage and re-rendering is the paging path. In paginated mode, when no
            // report is generating, RenderReportPage queries the new page.
            rnPage.Value = nRecord;
            RenderReportPage();
        } // ChangeStartRecord()

        /// <summary>
        /// Runs a video-analytics filter over the current report and replaces m_rsReport with the
        /// filtered result. The fetcher is cleared first, so a fetcher from an earlier run is never
        /// reused.
        /// </summary>
        private void RunVAFilter(bool bEnabled, int nCamera, string sRuleName, int nCompare, int nValue)
        {
            // Reset the Thumbnail fetcher object in case it failed in a previous run.
            m_oThumbailFetcher = null;

            // The filter needs to be enabled, a nonnegative camera and a non-empty rule name.
            // Otherwise the report is left as it is. InitExceptionVAfilter defaults the camera to
            // -1, which lands here as a skip.
            if (bEnabled && nCamera >= 0 && sRuleName.Length > 0)
            {
                // InitFetcher fills m_oThumbailFetcher by reference, so the field holds the new
                // fetcher before ApplyVAFilter is called.
                CVPOS.InitFetcher(m_oSettings, ref m_oThumbailFetcher);

                // A new parser object receives the filtered records, leaving the input recordset
                // untouched until the swap below.
                ATLPARSERLib.Parser rsOutput = new ATLPARSERLib.ParserClass();
                using (frmVPOSVAFilterStatus oStatusFeedback = new frmVPOSVAFilterStatus())
                {
                    // The status form's window handle and the maximum thumbnail count are passed
                    // in. Display is then given the record count of the unfiltered report.
                    m_oThumbailFetcher.ApplyVAFilter(oStatusFeedback.Handle.ToInt32(), m_oSettings.m_rsReport, rsOutput, nCamera, sRuleName, nCompare, nValue, m_oSettings.MaxThumbnails);
                    oStatusFeedback.Display(m_oThumbailFetcher, m_oSettings.m_rsReport.RecordCount);
                }
                // Load rsOutput into our current report.
                m_oSettings.m_rsReport = rsOutput;
            }
        } // RunVAFilter()

        private Dictionary<string, object> SaveSearchCriteria()
        {
            // Control names are lowercased for keys. Dictionary.Add throws on a duplicate key, so
            // control names must be unique regardless of case.
            Dictionary<string, object> colResult = new Dictionary<string, object>();
            foreach (Control ctlControl in Vigil.Gui.ContainerHelper.Controls(this))
            {
                string sName = ctlControl.Name.ToLower();
                // Only text boxes, combo boxes, radio buttons, checkboxes, date pickers and tab
                // controls are captured. Other controls are not saved.
                if (ctlControl is TextBox)
                {
                    colResult.Add(sName, ctlControl.Text);
                }
                else if (ctlControl is ComboBox)
                {
                    // Drop-down lists store their selected index, while editable combos store
                    // their text, because typed text may match no item.
                    if ((ctlControl as ComboBox).DropDownStyle == ComboBoxStyle.DropDownList)
                        colResult.Add(sName, (ctlControl as ComboBox).SelectedIndex);
                    else
                        colResult.Add(sName, ctlControl.Text);
                }
                else if (ctlControl is RadioButton)
                {
                    // Radio buttons and checkboxes store a bool. RestoreSearchCriteria unboxes it
                    // directly, so these entries must stay bool.
                    colResult.Add(sName, (ctlControl as RadioButton).Checked);
                }
                else if (ctlControl is CheckBox)
                {
                    colResult.Add(sName, (ctlControl as CheckBox).Checked);
                }
                else if (ctlControl is DateTimePicker)
                {
                    // Date pickers store a DateTime value, which restore unboxes directly.
                    colResult.Add(sName, (ctlControl as DateTimePicker).Value);
                }
                else if (ctlControl is TabControl)
                {
                    colResult.Add(sName, (ctlControl as TabControl).SelectedIndex);
                }
            }
            return colResult;
        } // SaveSearchCriteria()
        #endregion


        #region Explicit Event Handlers
        //========================================================================
        private void SstOption_SelectedIndexChanged(System.Object eventSender, System.EventArgs eventArgs)
        {
            // Some controls may need to be disabled based on selected tab.
            RefreshSearchUI();
        }

        /// <summary>
        /// A record index and a receipt number are mutually exclusive. Typing an index clears the
        /// receipt, and typing a receipt clears the index.
        /// </summary>
        private void TxtPOSidx_TextChanged(System.Object eventSender, System.EventArgs eventArgs)
        {
            // The UI is refreshed before the numeric check, so enabled states reflect the new
            // text.
            RefreshSearchUI();
            if (!string.IsNullOrEmpty(txtPOSidx.Text))
            {
                // The upper bound is parsed from long.MaxValue as an int, so the conversion falls
                // back to 0, which the helper reads as no upper bound.
                Vigil.Utils.UIHelper.ValidateNumericTextBox(txtPOSidx, 1, Vigil.Utils.NoneExceptionConvert.ToInt32WithDefault(long.MaxValue.ToString(), 0));
                // Clearing txtReceipt raises TxtReceipt_TextChanged. That handler clears txtPOSidx
                // only when the receipt is non-empty, so the two handlers do not loop.
                txtReceipt.Text = String.Empty; // Clear the receipt field because idx has precedence over receipt.
            }
        }

        /// <summary>
        /// Setting Cancel keeps focus in the box until the text is numeric or empty.
        /// </summary>
        private void TxtQuantity_Validating(System.Object eventSender, System.ComponentModel.CancelEventArgs eventArgs)
        {
            // The incoming Cancel value is kept, so a cancel set earlier is not overwritten with
            // false.
            bool Cancel = eventArgs.Cancel;
            // Test for numeric.
            if (txtQuantity.Text.Length > 0 && !Vigil.Utils.NoneExceptionConvert.IsNumeric(txtQuantity.Text))
            {   // Reject non-numeric input.
                txtQuantity.Focus();
                Vigil.Gui.VigilMessageBox.Show(Vigil.Localization.Languages.GetLanString("IDS_ERRNOTNUMERIC"), "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                Cancel = true;
            }
            eventArgs.Cancel = Cancel;
        }

        private void TxtReceipt_TextChanged(System.Object eventSender, System.EventArgs eventArgs)
        {
            RefreshSearchUI();
            // A non-empty receipt clears the index box. An empty receipt leaves the index alone,
            // which lets the index handler clear the receipt without looping back.
            if (txtReceipt.Text.Length != 0) txtPOSidx.Text = "";
        }

        /// <summary>
        /// Uses the same numeric rule as the quantity box. Empty text is accepted.
        /// </summary>
        private void TxtRegister_Validating(System.Object eventSender, System.ComponentModel.CancelEventArgs eventArgs)
        {
            bool Cancel = eventArgs.Cancel;
            // Test for numeric.
            if (txtRegister.Text.Length > 0 && !Vigil.Utils.NoneExceptionConvert.IsNumeric(txtRegister.Text))
            {   // Reject non-numeric input.
                txtRegister.Focus();
                Vigil.Gui.VigilMessageBox.Show(Vigil.Localization.Languages.GetLanString("IDS_ERRNOTNUMERIC"), "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                Cancel = true;
            }
            eventArgs.Cancel = Cancel;
        }

        /// <summary>
        /// Whichever text box raised Leave is normalized by a currency round trip. If parsing or
        /// casting throws, the text is left as typed.
        /// </summary>
        private void TxtValue_Leave(System.Object eventSender, System.EventArgs eventArgs)
        {
            try
            {
                TextBox ctTextBox = (TextBox)eventSender;
                ctTextBox.Text = Server.DecimalToPOSCurrencyString(Server.POSCurrencyStringToDecimal(ctTextBox.Text));
            }
            catch (Exception ex)
            {
            }
        }
        #endregion
        #region Implicit Event Handler

        /// <summary>
        /// Handles a click on a link in the report.
        /// </summary>
        /// <param name="url">The URL you tried to navigate to.</param>
        /// <param name="cancel">Set to true when the navigation was handled here.</param>
        /// <returns>TRUE if a playback window was opened, FALSE otherwise.</returns>
        public bool ReportNavigate(string url, ref bool cancel)
        {
            // Returns true only when a playback window was created from an "idx" link. The cancel
            // flag is set for every "idx" link but not for "rpt" links.
            int nResult;
            bool bAttempted = false;

            // See if we can take any action on this click...
            nResult = url.IndexOf('#') + 1;
            // Are there any links?
            if (nResult > 0)
            {
                // The command is up to three characters after the first '#'. For "...#idx123#t",
                // nResult points just past '#' and sCommand is "idx".
                string sCommand = url.Substring(nResult, Math.Min(3, url.Length - nResult));
                switch (sCommand)
                {
                    case "idx":
                        // Everything after the three-letter command is the record part, for
                        // example "123#t".
                        string sPlaybackThumbnailFromRecordCommand = url.Substring(nResult + 3);
                        bool bRequestingPlaybackThumbnail = false;

                        // A second '#' marks a thumbnail request. Only the text before it is kept,
                        // so "123#t" becomes "123".
                        int nResultTemp = sPlaybackThumbnailFromRecordCommand.IndexOf('#') + 1;
                        if (nResultTemp > 0)
                        {
                            // This is a playback thumbnail request, let's parse the record data.
                            sPlaybackThumbnailFromRecordCommand = sPlaybackThumbnailFromRecordCommand.Substring(0, nResultTemp - 1);
                            bRequestingPlaybackThumbnail = true;
                        }

                        // Get the record we're looking for...
                        // Let's try to parse the POS record we want...
                        // Safer to break down the process this way, some organization rules insist
                        // on hard-coding the bytearray to the default UTF8 encoding, which are sometimes wrong.
                        byte[] oStringToParse = new System.Text.UTF8Encoding(true).GetBytes(sPlaybackThumbnailFromRecordCommand);
                        // GetBytes writes no preamble, so byte 0 is the first character. The loop
                        // stops at the first non-digit byte, and before that point byte and
                        // character positions match.
                        for (nResult = 0; nResult <= oStringToParse.GetUpperBound(0); nResult++)
                        {
                            if (!Vigil.Utils.NoneExceptionConvert.IsNumeric(((char)oStringToParse[nResult]).ToString()))
                            {
                                break;
                            }
                        }

                        // The record id is truncated to its leading digit run. For example,
                        // "123abc" becomes "123". Math.Min keeps Substring within the string's
                        // length.
                        sPlaybackThumbnailFromRecordCommand = sPlaybackThumbnailFromRecordCommand.Substring(0, Math.Min(nResult, sPlaybackThumbnailFromRecordCommand.Length));

                        // An id with no digits, or a missing recordset, skips the search.
                        // Otherwise the recordset is scanned from its first row.
                        if (Vigil.Utils.NoneExceptionConvert.IsNumeric(sPlaybackThumbnailFromRecordCommand) && m_oSettings.m_rsReport is not null)
                        {
                            m_oSettings.m_rsReport.MoveFirst();
                            while (!m_oSettings.m_rsReport.IsEOF())
                            {
                                // The match is a string comparison against the idx field, so
                                // "0123" would not match a row whose idx is "123".
                                if (m_oSettings.m_rsReport.Field("idx") == sPlaybackThumbnailFromRecordCommand)
                                {
                                    // Found it, create a playback window...
                                    string sPlaybackTime;
                                    // The matched row's server_time is the moment used for both
                                    // playback and the thumbnail.
                                    sPlaybackTime = m_oSettings.m_rsReport.Field("server_time");

                                    // The CVPOSClient class creates a new playback window, but when called by the HTML links
                                    // we're given a naked pointer it seems. The HTMl display seems to be pointing to our m_oSettings.
                                    // BUG! As such, I'll give the playback window a clone of this class for its use.
                                    if (bRequestingPlaybackThumbnail)
                                    {
                                        // Playback video permission.
                                        if (m_oSettings.Server.HasPermission(60))
                                        {
                                            // Missing or non-numeric register or terminal values
                                            // become 0. The pair is used to look up the priority
                                            // camera.
                                            int nCameraDevice = Vigil.Utils.NoneExceptionConvert.ToInt32WithDefault(m_oSettings.m_rsReport.Field("register_num", ""), 0);
                                            int nCameraNumber = Vigil.Utils.NoneExceptionConvert.ToInt32WithDefault(m_oSettings.m_rsReport.Field("terminal_num", ""), 0);
                                            // A negative camera means no priority camera, so the
                                            // user is asked to pick one.
                                            int nCamera = m_oSettings.Server.GetPOSPriorityCam(nCameraNumber, nCameraDevice);
                                            if (nCamera < 0)
                                            {
                                                using (frmVPOSCameraSelect oCamSelect = new frmVPOSCameraSelect(m_oSettings, nCameraDevice))
                                                {
                                                    // Cancelling the dialog exits the record loop
                                                    // itself, because break leaves the innermost loop,
                                                    // and the using block disposes the dialog on the way
                                                    // out.
                                                    if (oCamSelect.CamerasAvailable())
                                                    {
                                                        //User hit cancel...
                                                        if (oCamSelect.ShowDialog() != DialogResult.OK)
                                                            break;

                                                        // Update our selected cameras
                                                        nCamera = oCamSelect.SelectedCamera;
                                                    }
                                                    else
                                                        Vigil.Gui.VigilMessageBox.Show(Vigil.Localization.Languages.GetLanString("IDS_NO_CAMERAS_AVAILABLE"), oCamSelect.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                }
                                            }

                                            // If no camera is available the value stays negative
                                            // and no thumbnail is shown. The message above is the
                                            // only feedback.
                                            if (nCamera >= 0)
                                            {
                                                // Load thumbnail.
                                                ATLPOSREPORTINGLib.ThumbnailFetcher oThumbFetcher = null;
                                                // A new fetcher is loaded with one thumbnail at the
                                                // record's time. Fetching is switched on only while
                                                // the modal dialog is open and is switched off and
                                                // reset afterwards.
                                                CVPOS.InitFetcher(m_oSettings, ref oThumbFetcher);
                                                oThumbFetcher.AddThumbInfo(CGlobals.FormatDateTime(sPlaybackTime, true), nCamera);
                                                oThumbFetcher.SetVisibleRange(0, 1);
                                                oThumbFetcher.Fetching = true;
                                                using (frmVPOSThumbnail oThumb = new frmVPOSThumbnail(oThumbFetcher, 0, CGlobals.FormatDateTime(sPlaybackTime, true), 704, 480))
                                                {
                                                    oThumb.ShowDialog();
                                                }
                                                oThumbFetcher.Fetching = false;
                                                oThumbFetcher.ResetRender();
                                            }
                                        }
                                        else // User denied permission to make playback.
                                            Vigil.Gui.VigilMessageBox.Show(Vigil.Localization.Languages.GetLanString("IDS_NO_PLAYBACK_PERM"), Vigil.Localization.Languages.GetLanString("IDS_WSAEACCES").Replace(".", ""), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                    else
                                    {
                                        // Playback receives a clone of the settings, not the
                                        // form's own m_oSettings object.
                                        if (CreatePlayback(m_oSettings.Clone(), sPlaybackTime))
                                            bAttempted = true;
                                    }
                                    // The scan stops after the first matching row.
                                    break;
                                }

                                m_oSettings.m_rsReport.MoveNext();
                            }
                        } // Try to parse POS record.

                        // An "idx" link is always handled here, even when no matching record was
                        // found.
                        cancel = true;
                        break;
                    case "rpt":
                        // For "rpt" links the text after the command is the receipt number. It
                        // replaces the [XXX] placeholder in the confirmation prompt.
                        string sReceipt = url.Substring(nResult + 3);
                        if (sReceipt.Length != 0)
                        {
                            if (Vigil.Gui.VigilMessageBox.Show(Vigil.Localization.Languages.GetLanString("IDS_FILTER_RECEIPT_PROMPT").Replace("[XXX]", sReceipt), this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                // Tab 2 is selected first so the receipt field is used. Setting
                                // the receipt clears txtPOSidx through its TextChanged handler
                                // before the report runs.
                                sstOption.SelectedIndex = 2;
                                txtReceipt.Text = sReceipt;
                                GenerateReport();
                            }
                        }
                        break;
                    // Any other command is ignored, and cancel is left unchanged.
                    default:
                        break;
                }
            }
            return bAttempted;
        } // ReportNavigate()

        /// <summary>
        /// Searches for a receipt in the database, and pulls up results if it is found.
        /// </summary>
        /// <param name="oSettings">VIGIL configuration settings.</param>
        /// <param name="sReceipt">Receipt number to search for.</param>
        public void SearchForReceipt(CVPOSSettings oSettings, string sReceipt)
        {
            // An empty receipt does nothing. The form's settings are replaced only when a search
            // will actually run.
            if (sReceipt.Length > 0)
            {   // Attempt a receipt search.
                // The passed settings become the form's own settings before Display runs, so
                // everything after this uses the caller's server and recordset.
                m_oSettings = oSettings;
                Display(null);
                sstOption.SelectedIndex = 2;
                txtReceipt.Text = sReceipt;
                // In MS Access query mode the previous report is cleared before the new search.
                if (m_oSettings.m_hReportQuery == CVPOSSettings.REPORTQUERY_OS.VPOSREPORTQUERY_MSACCESS)
                    ClearReport();
                GenerateReport();
            }
        } // SearchForReceipt()
        #endregion

        #region Exception VA Filter
        /// <summary>
        /// Initialize the VA filter controls when an exception has been selected.
        /// </summary>
        private void InitExceptionVAfilter()
        {
            // Get the VA filter parameters
            string sql = "EXEC [Vigil-POS].[dbo].[sp_get_exception_va_filter] " +
                m_nExceptionIndex.ToString();
            // The exception index is a number concatenated into the stored-procedure call. A null
            // result leaves oExceptionVAFilter unchanged.
            ATLPARSERLib.Parser rstTemp = CVPOSClient.VPOSRunSQLEx(m_oSettings.Server, sql, "IDS_POSDATATRUNCATEDWARNING");
            if (rstTemp != null)
            {
                // Only the enabled flag is always updated. When it is false, the camera, rule name
                // and compare values set for an earlier exception are left as they were.
                oExceptionVAFilter.FilterEnabled = Vigil.Utils.NoneExceptionConvert.ToBooleanVerboseWithDefault(rstTemp.Field("va_enabled"), false);
                if (oExceptionVAFilter.FilterEnabled)
                {
                    // A missing or invalid camera defaults to -1, which RunVAFilter treats as a
                    // reason to skip the filter.
                    oExceptionVAFilter.Camera = Vigil.Utils.NoneExceptionConvert.ToInt32WithDefault(rstTemp.Field("va_camera"), -1);
                    oExceptionVAFilter.Rulename = rstTemp.Field("va_rulename");
                    // A missing or invalid compare type and value default to 0.
                    oExceptionVAFilter.CompareType = Vigil.Utils.NoneExceptionConvert.ToInt32WithDefault(rstTemp.Field("va_compare"), 0);
                    oExceptionVAFilter.Value = Vigil.Utils.NoneExceptionConvert.ToInt32WithDefault(rstTemp.Field("va_value"), 0);
                }
            }
        }
        #endregion
    }
}
