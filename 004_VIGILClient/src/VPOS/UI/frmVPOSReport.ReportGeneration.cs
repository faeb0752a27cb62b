/*
 * Builds and runs the point-of-sale search report behind this form. Button handlers check the
 * selected tab's inputs. CreateQueryString turns the date, time and filter controls into SQL text
 * or a stored-procedure call, and GenerateReport runs it, optionally wraps it for server-side
 * paging, applies RunVAFilter and updates the pager. Form fields carry the state between calls:
 * m_oSettings holds the server and result recordset, m_bReportIsPaginated says whether that
 * recordset holds one page or every row, and m_colCurrentSearchCriteria/m_colLastSearchCriteria
 * keep the last two searches for replay. Export and CreateTextReport rely on m_bReportIsPaginated,
 * so they only match the screen after GenerateReport has run.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml.Schema;
using ATLFILESYSTEMLib;
using ATLINPUTDEVICELib;
using ATLLIVEFEEDCLIENTLib;
using ATLPARSERLib;
using ATLPOSREPORTINGLib;
using ATLREQUESTLib;
using Vigil.Core;
using Vigil.General;
using Vigil.Gui;
using Vigil.Gui.Forms;
using Vigil.Utils;
using VIGILClient.Playback;
using VIGILClient.POS;
using VIGILClient.VIGILCom;
using VIGILClient.VIGILCom.Common;
using VIGILClient.VIGILCom.VigilCommon;
using static VIGILClient.VIGILCom.Common.CClientServer;
using static VIGILClient.VIGILCom.VigilCommon.CGlobals;

namespace VIGILClient.VPOS.UI
{
    public partial class frmVPOSReport : FormVigilBase
    {
        /// <summary>
        /// Reports whether an SMTP server is configured. It returns true only when the server
        /// string is non-empty and reads nothing else from the settings.
        /// </summary>
        private bool LoadEmailSettings()
        {
            return m_oSettings.SMTPServer.Length > 0;
        }
        /// <summary>
        /// Saves the current report to a file the user picks. The branch on m_bReportIsPaginated
        /// decides whether the export form gets a fresh result set or is built from the file name
        /// alone.
        /// </summary>
        public void Export()
        {
            {
                // The suggested file name is the current report name, which CmdRunReport_Click
                // sets from the selected exception or CreateQueryString sets from the tab caption.
                dlgSave.FileName = m_sCurrentReportName;
                dlgSave.DefaultExt = ".txt";
                dlgSave.Filter = FILTER;
                dlgSave.CreatePrompt = false;
                dlgSave.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
                // Nothing is written when the user cancels the dialog.
                if (dlgSave.ShowDialog() == DialogResult.OK)
                {
                    // A paginated report holds only the visible page in m_oSettings.m_rsReport, so
                    // the whole result has to be queried again for export.
                    if (m_bReportIsPaginated)
                    {
                        // CreateQueryString() is called with bCountOnly false, so this is the full
                        // row query without OFFSET/FETCH paging. If its checks fail, for example
                        // on bad dates, it returns an empty string and may show a message box
                        // first.
                        using (var frm = new frmVPOSExportReport(m_oSettings, dlgSave.FileName, CVPOSClient.VPOSRunSQLEx(m_oSettings.Server, CreateQueryString(), "IDS_POSDATATRUNCATEDWARNING")))
                        {
                            frm.Export();
                        }
                    }
                    else
                    {
                        using (var frm = new frmVPOSExportReport(m_oSettings, dlgSave.FileName))
                        {
                            frm.Export();
                        }
                    }

                }
            }
        }
        /// <summary>
        /// Replays the search before the current one. GenerateReport rotates the criteria
        /// collections, so m_colLastSearchCriteria holds the earlier search and the page number
        /// saved with it.
        /// </summary>
        private void CmdLastQuery_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            // No earlier search exists yet, so the handler only refreshes the search controls.
            if (m_colLastSearchCriteria is null)
            {
                RefreshSearchUI();
                return;
            }
            // Page 1 is the fallback when no page was stored or the stored value doesn't convert
            // to an integer.
            int nPage = 1;
            if (m_colLastSearchCriteria.ContainsKey(rnPage.Name))
                nPage = NoneExceptionConvert.ToInt32WithDefault(m_colLastSearchCriteria[rnPage.Name.ToLower()].ToString(),nPage);
            RestoreSearchCriteria(m_colLastSearchCriteria);
            // The saved criteria are cleared before GenerateReport runs. GenerateReport then
            // stores the criteria being replaced as the new last search, so pressing the button
            // again steps back once more.
            m_colLastSearchCriteria = null;
            GenerateReport(nPage);
        }
        /// <summary>
        /// Opens the register-to-camera lookup with the current register text and copies the chosen
        /// register back only when the dialog returns OK. The form field and the using variable
        /// refer to the same instance, which is disposed when the block ends.
        /// </summary>
        private void CmdLookupRegister_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            using (var frm = _frmVPOSRegisterCameraMap = new frmVPOSRegisterCameraMap())
            {
                _frmVPOSRegisterCameraMap.LoadData(m_oSettings, txtRegister.Text);
                if (_frmVPOSRegisterCameraMap.ShowDialog() == DialogResult.OK)
                    txtRegister.Text = _frmVPOSRegisterCameraMap.Register;
            }
        }
        private void CmdReset_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            ResetUI();
        }
        /// <summary>
        /// The same button either clears a report or runs a search. A non-zero m_hReportQuery means
        /// a report query is active, and the click clears that report instead of searching.
        /// </summary>
        private void CmdRunReport_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            if (m_oSettings.m_hReportQuery != 0)
            {
                ClearReport();
            }
            else
            {
                // Resetting the exception index to -1 matters because CreateQueryString treats any
                // value above -1 as a chosen exception query.
                m_nExceptionIndex = -1L;
                m_sCurrentReportName = string.Empty;
                // Validate exception Voice over search
                if (sstOption.SelectedIndex == 1)
                {
                    // Check combo box item count and return empty if no data to search on.
                    if (cboExceptionQueries.Items.Count == 0)
                        return;
                    // On the exception tab an item must be selected. Its attached long data
                    // becomes m_nExceptionIndex, and its display text becomes the report name.
                    if (cboExceptionQueries.SelectedIndex >= 0)
                    {
                        m_nExceptionIndex = ListComboBoxItemData<string,long>.GetCurrentSelectedData(cboExceptionQueries, 0L);
                        m_sCurrentReportName = cboExceptionQueries.Text;
                    }
                    else
                    {
                        VigilMessageBox.Show(Vigil.Localization.Languages.GetLanString("IDS_PR_SELECT_EXCEPTION_MSG"), Vigil.Localization.Languages.GetLanString("IDS_ERRORCAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        cboExceptionQueries.Focus();
                        return;
                    }
                }
                // Validate POS Idx number
                else if (sstOption.SelectedIndex == 2 && NoneExceptionConvert.ToDoubleWithDefault(txtPOSidx.Text.Trim(), 0d) > Int64.MaxValue)
                {
                    // The [XXX] and [YYY] placeholders in the localized message are filled with
                    // the field name and the maximum value.
                    VigilMessageBox.Show(Vigil.Localization.Languages.GetLanString("IDS_INVALID_MAP_PARAMETER").Replace("[XXX]", Vigil.Localization.Languages.GetLanString("IDS_POSIDX")).Replace("[YYY]", Int64.MaxValue + ""), Vigil.Localization.Languages.GetLanString("IDS_MAX_VALUE"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    txtPOSidx.Focus();
                    return;
                }

                // Set before GenerateReport so the new report starts with receipts allowed to
                // display separately.
                m_bAllowSeperateReceipts = true;
                // Call to generate/refresh the playback report with the current search criteria.
                GenerateReport();

                // Log POS search performed with desired search criteria.
                if (m_oSettings != null)
                {
                    // The audit entry is written after GenerateReport returns, whether or not it
                    // found any rows.
                    ServerAuditLogPOSATMSearch(m_oSettings.Server);
                }
            }
        }
        /// <summary>
        /// Writes one audit entry for the search, holding the picker date range and the logged-on
        /// user and session. It does nothing when there is no server or no logged-on user.
        /// </summary>
        private void ServerAuditLogPOSATMSearch(VIGILClient.VIGILCom.VigilCommon.CServer srv)
        {
            if (srv is not null && srv.LoggedOnUser is not null)
            {
                // The range comes from the date pickers' values only, not the separate time
                // pickers that CreateQueryString combines with them.
                string sEvent = "POS/ATM Search, Time: " + dtpFromDate.Value.ToString() + " to " + dtpToDate.Value.ToString();
                string sAdditionalInfo = "User: " + srv.LoggedOnUser.UserName + ", Device: CLIENT, Session ID: " + srv.LoginSessionID;
                srv.AddAuditLogEntry(sEvent, 0, "", sAdditionalInfo, 0, "");
            }
        }
        // Displays Thumbnails
        public void ShowThumbnails(ATLPARSERLib.Parser parser)
        {
            // The busy animation wraps only the creation and display of the browser. It is hidden
            // before activation, so it also goes away when parser is null.
            LocalServices.BusyAnimation.Show(Program.MainForm, false);
            if (parser is not null)
            {
                // Only one thumbnail browser is kept. It is created on demand, and the Closed
                // handler nulls the field so the next call builds a new window instead of reusing
                // a closed one.
                if (_frmVPOSThumbnailBrower is null)
                {
                    _frmVPOSThumbnailBrower = new frmVPOSThumbnailBrowser();
                    _frmVPOSThumbnailBrower.Closed += delegate (Object s, EventArgs e)
                    {
                        _frmVPOSThumbnailBrower = null;
                    };
                }
                // sortAsc.Checked is passed so the thumbnails follow the same ordering the report
                // query uses.
                _frmVPOSThumbnailBrower.Display(m_oSettings, parser, m_oThumbailFetcher, sortAsc.Checked, this);
            }
            LocalServices.BusyAnimation.Hide();

            // Activation also runs when parser is null, which brings an already open browser to
            // the front.
            if (_frmVPOSThumbnailBrower is not null)
                _frmVPOSThumbnailBrower.Activate();
        }
        /// <summary>
        /// Asks the adapter to create a playback at the given time from the report settings. The
        /// out value is discarded and -1 is passed as the last argument, so the caller only learns
        /// success or failure.
        /// </summary>
        private bool CreatePlayback(CVPOSSettings oSettings, string time)
        {
            var clsCreatePlaybackAdapter = new CVPOSCreatePlaybackAdapter();
            {
                return clsCreatePlaybackAdapter.CreatePlaybackFromReport(oSettings, out _, time, -1);
            }
        }
        /// <summary>
        /// Builds the SQL for the selected tab from the form controls. With bCountOnly true it
        /// builds a query returning one report_count field, which GenerateReport uses for the pager
        /// total. It returns an empty string after showing a message when dates or exception
        /// selection are invalid, and callers treat empty as "do not run".
        /// </summary>
        private string CreateQueryString(bool bCountOnly = false)
        {
            string query = string.Empty;
            string sPOSRegisterNum, sPOSTerminalNum;
            string sPOSCode = string.Empty;
            string sRecpt, qty, posIdx, sPOSCashier, andor;
            string fromStr = string.Empty;
            bool isBetween = false;

            // This flag is never changed, so the insert_clause substitution below always runs when
            // the parser is not null.
            bool saveToExport = false;

            // Each bound combines the date part of a date picker with the time part of its
            // separate time picker, to whole seconds.
            DateTime fromDate = new DateTime(dtpFromDate.Value.Year, dtpFromDate.Value.Month, dtpFromDate.Value.Day, dtpFromTime.Value.Hour, dtpFromTime.Value.Minute, dtpFromTime.Value.Second);
            DateTime toDate = new DateTime(dtpToDate.Value.Year, dtpToDate.Value.Month, dtpToDate.Value.Day, dtpToTime.Value.Hour, dtpToTime.Value.Minute, dtpToTime.Value.Second);
            // The order check is skipped when the date picker is disabled, which keeps a reversed
            // range from blocking a search that does not use dates.
            if (toDate < fromDate && dtpFromDate.Enabled)
            {
                VigilMessageBox.Show(Vigil.Localization.Languages.GetLanString("IDS_ERRDATE"), Vigil.Localization.Languages.GetLanString("IDS_ERRORCAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                dtpFromDate.Focus();
                return string.Empty;
            }
            // CheckDateRange may move both bounds and the pickers into the server's data range, so
            // the formatted strings below must be built after it runs.
            if (!CheckDateRange(ref fromDate, ref toDate))
            {
                dtpFromDate.Focus();
                return string.Empty;
            }
            string sFromTime = CGlobals.FormatDateTime<DateTime>(fromDate, true);
            string sToTime = CGlobals.FormatDateTime<DateTime>(toDate, true);
            // The formatted bounds are kept in fields so later steps can reuse the exact range
            // this query was built with.
            m_sLastFromSrchTime = sFromTime;
            m_sLastToSrchTime = sToTime;
            // Tab 1 runs a stored exception query picked by m_nExceptionIndex instead of building
            // a WHERE clause.
            if (sstOption.SelectedIndex == 1)
            {
                if (m_nExceptionIndex > -1)
                {
                    if (bCountOnly)
                    {
                        query = "EXEC [Vigil-POS].[dbo].[sp_get_exception_count] '" + sFromTime + "', '" + sToTime + "', " + m_nExceptionIndex.ToString();
                    }
                    else if (m_oSettings.Server.VPOSReportPaginationSupported)
                    {
                        // With pagination support the server returns the report SQL itself. Its
                        // insert_clause field replaces the EXEC text, so GenerateReport can page
                        // it like any other SELECT.
                        query = "EXEC [Vigil-POS].[dbo].[sp_get_exception_report_sql] '" + sFromTime + "', '" + sToTime + "', " + m_nExceptionIndex.ToString() + ", NULL, " + (sortAsc.Checked ? "1" : "0");
                        var parser = CVPOSClient.VPOSRunSQLEx(m_oSettings.Server, query, "IDS_POSDATATRUNCATEDWARNING");
                        if (!saveToExport && parser is not null)
                        {
                            query = parser.Field("insert_clause");
                        }
                    }
                    else
                    {
                        // Without pagination support the report procedure is run directly, and its
                        // last argument is fixed at 1 no matter what the sort checkbox says.
                        query = "EXEC [Vigil-POS].[dbo].[sp_get_exception_report] '" + sFromTime + "', '" + sToTime + "', " + m_nExceptionIndex.ToString() + ", NULL, 1";
                    }
                }
                else
                {
                    VigilMessageBox.Show(Vigil.Localization.Languages.GetLanString("IDS_PR_SELECT_EXCEPTION_MSG"), Vigil.Localization.Languages.GetLanString("IDS_ERRORCAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    cboExceptionQueries.Focus();
                    return string.Empty;
                }
            }
            else
            {
                // For the non-exception tabs the tab caption becomes the report name used by
                // Export.
                m_sCurrentReportName = sstOption.SelectedTab.Text;
                // Tab 2 searches by POS index and/or receipt number. When "ignore date/time range"
                // is checked, empty bounds are passed instead of the formatted times.
                if (sstOption.SelectedIndex == 2)
                {
                    posIdx = txtPOSidx.Text.Trim();
                    sRecpt = txtReceipt.Text.Trim();

                    if (chkIgnoreDateTimeRange.Checked)
                        query = CVPOS.CreateQueryStringByIDXOrReceipt(m_oSettings, posIdx, sRecpt, false, "", "", bCountOnly, "", "", sortAsc.Checked);
                    else
                        query = CVPOS.CreateQueryStringByIDXOrReceipt(m_oSettings, posIdx, sRecpt, false, sFromTime, sToTime, bCountOnly, "", "", sortAsc.Checked);
                }
                else
                {
                    // sRecpt is blanked on this tab, so the Receipt_No filter below is never added
                    // here.
                    sRecpt = "";
                    sPOSRegisterNum = chkPOSRegister.Checked ? txtRegister.Text.Trim() : "";
                    sPOSTerminalNum = chkPOSTerminal.Checked ? txtTerminal.Text.Trim() : "";
                    if (bCountOnly)
                    {
                        query = "SELECT COUNT(*) AS report_count FROM [Vigil-POS].[dbo].[POSData] WHERE ";
                    }
                    else
                    {
                        // TOP 50001 limits an unpaginated result. GenerateReport strips it when it
                        // adds OFFSET/FETCH paging on newer servers.
                        query = "SELECT TOP 50001 * FROM [Vigil-POS].[dbo].[POSData] WHERE ";
                    }
                    var sPOSItem = chkItem.Checked ? cboItem.Text.Trim() : "";
                    sPOSCashier = chkCashier.Checked ? txtCashier.Text.Trim() : "";
                    bool bVoidNoSale = chkVoidNoSaleTransactions.Checked;
                    bool bWholeDollar = chkWholeDollarAmounts.Enabled && chkWholeDollarAmounts.Checked;
                    // The first three code entries map to fixed POS codes; any other entry uses
                    // the text typed or selected in the combo box as the code.
                    if (chkCode.Checked)
                    {
                        switch (cboCode.SelectedIndex)
                        {
                            case 0:
                                {
                                    sPOSCode = CVPOS.GetPOSCode(CVPOS.EnumTVCCodes.eAnyCode);
                                    break;
                                }

                            case 1:
                                {
                                    sPOSCode = CVPOS.GetPOSCode(CVPOS.EnumTVCCodes.eNS);
                                    break;
                                }

                            case 2:
                                {
                                    sPOSCode = CVPOS.GetPOSCode(CVPOS.EnumTVCCodes.eVX);
                                    break;
                                }

                            default:
                                {
                                    sPOSCode = cboCode.Text.Trim();
                                    break;
                                }
                        }

                        // END SWITCH
                        sPOSCode = sPOSCode.Trim();
                    }

                    // The date range is always ANDed, while the optional filters after it are
                    // joined by the chosen AND/OR operator.
                    query =  query + "Server_Time >= '" + sFromTime + "' AND Server_Time <= '" + sToTime + "' AND ";
                    andor = optOr.Checked ? "OR" : "AND";
                    // criteria starts as "((1=1) AND(" and every filter appends "(...) op ". The
                    // trimming step below closes the brackets, whether or not any filter was
                    // added.
                    string criteria = "((1=1) AND(";
                    if (chkValue.Checked)
                    {
                        // The comparison item's attached integer is cast to EnumPriceCompareType.
                        // An unknown value falls to the default branch, which leaves fromStr empty
                        // so no value filter is added.
                        switch ((CGlobals.EnumPriceCompareType)ListComboBoxItemData<string,int>.GetCurrentSelectedData(cboCompare, 0))
                        {
                            case CGlobals.EnumPriceCompareType.eGreaterOrEqual:
                                {
                                    fromStr = ">=";
                                    break;
                                }

                            case CGlobals.EnumPriceCompareType.eStrictlyGreater:
                                {
                                    fromStr = ">";
                                    break;
                                }

                            case CGlobals.EnumPriceCompareType.eEqualTo:
                                {
                                    fromStr = "=";
                                    break;
                                }

                            case CGlobals.EnumPriceCompareType.eLessOrEqual:
                                {
                                    fromStr = "<=";
                                    break;
                                }

                            case CGlobals.EnumPriceCompareType.eStrictlyLess:
                                {
                                    fromStr = "<";
                                    break;
                                }

                            case CGlobals.EnumPriceCompareType.eBetween:
                                {
                                    isBetween = true;
                                    break;
                                }

                            default:
                                {
                                    fromStr = "";
                                    break;
                                }
                        }

                        // END SWITCH
                        if (isBetween)
                        {
                            // For a between range the two boxes are ordered with Min/Max, so
                            // entries of 20 and 5 still produce "Value_Num >= 5 AND Value_Num <=
                            // 20". Invariant culture keeps the decimal point as '.' in the SQL
                            // whatever the UI locale.
                            decimal nValue = Math.Min(Server.POSCurrencyStringToDecimal(txtValue.Text), Server.POSCurrencyStringToDecimal(txtValueMax.Text));
                            decimal nMaxValue = Math.Max(Server.POSCurrencyStringToDecimal(txtValue.Text), Server.POSCurrencyStringToDecimal(txtValueMax.Text));
                            criteria = criteria + "(Value_Num >= " + nValue.ToString(CultureInfo.InvariantCulture) + " AND Value_Num <= " + nMaxValue.ToString(CultureInfo.InvariantCulture) + ") " + andor + " ";
                        }
                        else if (!string.IsNullOrEmpty(fromStr))
                        {
                            decimal nValue = Server.POSCurrencyStringToDecimal(txtValue.Text);
                            // StripDirectionalMarks is applied to the operator before it goes into
                            // the SQL text.
                            criteria += $"(Value_Num {LanguagesHelper.StripDirectionalMarks(fromStr)} {nValue.ToString(CultureInfo.InvariantCulture)}) {andor} ";

                        }
                    }


                    // set quantity selection
                    if (chkQuantity.Checked && NoneExceptionConvert.IsNumeric(txtQuantity.Text))
                    {
                        switch ((CGlobals.EnumPriceCompareType)ListComboBoxItemData<string, int>.GetCurrentSelectedData(cboQuantityCompare, 0))
                        {
                            case CGlobals.EnumPriceCompareType.eGreaterOrEqual:
                                {
                                    fromStr = ">=";
                                    break;
                                }

                            case CGlobals.EnumPriceCompareType.eStrictlyGreater:
                                {
                                    fromStr = ">";
                                    break;
                                }

                            case CGlobals.EnumPriceCompareType.eEqualTo:
                                {
                                    fromStr = "=";
                                    break;
                                }

                            case CGlobals.EnumPriceCompareType.eLessOrEqual:
                                {
                                    fromStr = "<=";
                                    break;
                                }

                            case CGlobals.EnumPriceCompareType.eStrictlyLess:
                                {
                                    fromStr = "<";
                                    break;
                                }

                            default:
                                {
                                    fromStr = "";
                                    break;
                                }
                        }

                        // END SWITCH
                        if (fromStr != "")
                        {
                            // double.Parse uses the current culture here, while the value goes
                            // into the SQL with invariant culture.
                            double quantity = double.Parse(txtQuantity.Text);
                            criteria = criteria + $"(Quantity {LanguagesHelper.StripDirectionalMarks(fromStr)} {quantity.ToString(CultureInfo.InvariantCulture)}) {andor} ";
                        }
                    }
                    // MultiItemFilter builds each filter fragment and returns false when there is
                    // nothing to filter. The fragment is added only on true.
                    if (MultiItemFilter("Receipt_No", sRecpt, true, out string SQLReceiptNumber))
                        criteria += $"({SQLReceiptNumber}) {andor} ";

                    if (MultiItemFilter("Value_Char", sPOSCode, true, out string SQLReceiptCode))
                        criteria += $"({SQLReceiptCode}) {andor} ";

                    if (MultiItemFilter("Cashier", sPOSCashier, true, out string SQLReceiptCashier))
                        criteria += $"({SQLReceiptCashier}) {andor} ";

                    // set Item criteria
                    if (sPOSItem != "")
                    {
                        // The Item filter uses a case-sensitive collation only when the
                        // case-sensitive box is checked. The filter text is turned into SQL by
                        // CVPOSSQLCmdTransfer.ExtractFullSQLString.
                        string sField = "Item " + (chkCaseSensitive.Checked ? "COLLATE Latin1_General_CS_AS " : "");
                        var sqlCmdTransfer = new CVPOSSQLCmdTransfer();
                        {
                            string SQLFilter = sqlCmdTransfer.ExtractFullSQLString(sPOSItem, sField);
                            criteria = criteria + " (" + SQLFilter.Trim() + ") " + andor + " ";
                        }
                    }

                    if (sPOSRegisterNum != "")
                    {
                        // Single quotes in register and terminal values are doubled before they go
                        // inside the SQL string literals.
                        criteria += $"(Register_Num = '{sPOSRegisterNum.Replace("'", "''")}') {andor} ";
                    }

                    if (sPOSTerminalNum != "")
                    {
                        criteria += $"(terminal_num = '{sPOSTerminalNum.Replace("'", "''")}') {andor} ";
                    }

                    // Limits rows to receipts returned by fn_nosale_after_void for the same date
                    // range. The register is passed when one is set; otherwise the SQL keyword
                    // default is used for that argument.
                    if (bVoidNoSale)
                    {
                        fromStr = "receipt_no IN (SELECT receipt_no FROM fn_nosale_after_void('";
                        fromStr = fromStr + sFromTime;
                        fromStr = fromStr + "', '";
                        fromStr = fromStr + sToTime;
                        fromStr = fromStr + "',";
                        fromStr = fromStr + (sPOSRegisterNum == string.Empty ? "default" : "'" + sPOSRegisterNum.Replace("'", "''") + "'");
                        fromStr = fromStr + ", 0) GROUP BY receipt_no)";
                        criteria = criteria + fromStr + " " + andor + " ";
                    }
                    // Matches rows whose value has no fractional part. It is only active when the
                    // whole-dollar box is both enabled and checked.
                    if (bWholeDollar)
                    {
                        fromStr = "value_num = FLOOR(value_num)";
                        criteria = criteria + fromStr + " " + andor + " ";
                    }

                    // set Item criteria
                    string sPOSItem2 = "";
                    // The second item becomes a separate LIKE condition. It is not merged into
                    // criteria because it is matched against a related row by one of the join
                    // queries below. The "p1." prefix is needed only in the next-transaction
                    // joins, where posdata is aliased p1.
                    if (chkItem2.Checked)
                    {
                        sPOSItem2 = "(" + (optNextTrans.Checked ? "p1." : "") + "item " + (chkCaseSensitive.Enabled && chkCaseSensitive.Checked ? "COLLATE Latin1_General_CS_AS " : "") + "like '%" + cboItem2.Text.Trim().Replace("'", "''") + "%')";
                    }

                    // If no filter was added, criteria still ends with " AND(" and becomes
                    // "((1=1))". Otherwise it ends with " AND " or " OR ". Cutting four characters
                    // removes "AND " or " OR ", so "((1=1) AND((Value_Num > 5) OR " becomes
                    // "((1=1) AND((Value_Num > 5)" plus "))".
                    if (criteria.EndsWith(" AND("))
                    {
                        criteria = criteria.Substring(0, criteria.Length - 5) + ")";
                    }
                    else
                    {
                        criteria = criteria.Substring(0, criteria.Length - 4) + "))";
                    }

                    // With no second item, the main criteria are appended directly after the date
                    // range.
                    if (string.IsNullOrEmpty(sPOSItem2))
                    {
                        query += criteria;
                    }
                    else if (optSameTrans.Checked)
                    {
                        // Same-transaction mode pairs a row matching criteria with a different row
                        // matching the second item on the same terminal, register and receipt, no
                        // more than 60 minutes apart. It keeps the highest idx per receipt, so
                        // each receipt gives one row.
                        query = query + "(idx IN (SELECT MAX(idx) FROM posdata, (SELECT p1.idx AS idx1, p2.idx AS idx2 FROM (SELECT * FROM posdata WHERE " + criteria + ") p1 JOIN (SELECT * FROM posdata WHERE " + sPOSItem2 + ") p2 ON p1.terminal_num = p2.terminal_num AND p1.register_num = p2.register_num AND p1.receipt_no = p2.receipt_no AND abs(datediff(minute, p1.server_time, p2.server_time)) <= 60) p1jp2 WHERE idx1 <> idx2 AND idx IN (idx1, idx2) GROUP BY receipt_no))";
                    }
                    else if (m_oSettings.Server.Version.CompareTo("10.00.0203") >= 0)
                    {
                        query = query + "(idx IN (SELECT p1.idx FROM posdata p1 JOIN (SELECT * FROM posdata WHERE " + criteria + ") p2 ON p1.terminal_num = p2.terminal_num  AND p1.register_num = p2.register_num AND p2.receipt_no = dbo.fn_get_previous_receipt_no(p1.receipt_no, p1.terminal_num, p1.register_num, p1.server_time) AND abs(datediff(minute, p1.server_time, p2.server_time)) <= 60 WHERE " + sPOSItem2 + "))";
                    }
                    else
                    {
                        query = query + "(idx IN (SELECT p1.idx FROM posdata p1 JOIN (SELECT * FROM posdata WHERE " + criteria + ") p2 ON p1.terminal_num = p2.terminal_num  AND p1.register_num = p2.register_num AND p2.receipt_no = dbo.fn_get_previous_receipt_no(p1.receipt_no, p1.terminal_num, p1.register_num) WHERE " + sPOSItem2 + "))";
                    }
                    // The count query gets no ORDER BY. The row query is ordered by server_time,
                    // then idx, both in the chosen direction, so rows with equal times still come
                    // back in a stable order.
                    if (!bCountOnly)
                    {
                        string sortDirection = sortAsc.Checked ? "ASC" : "DESC";
                        query = query + " ORDER BY server_time "+sortDirection+", idx "+sortDirection;
                    }
                }
                // END IF
            }
            return query;
        }
        /// <summary>
        /// Asks the server for the range of stored POS data and moves the requested range into it
        /// after the user agrees. It returns false when the request fails or the user says no. On
        /// success the ref bounds hold the range to query, adjusted or not.
        /// </summary>
        private bool CheckDateRange(ref DateTime dtFrom, ref DateTime dtTo)
        {
            // Get the POS data range
            var request = new CRequest() { ServerCommand = eCommand.eGetPOSInfo };
            var parser = new ParserClass();

            if (!m_oSettings.Server.SendRequest(m_oSettings.Server.GetIPPort(EnumIPPortIndex.eDataPort), request, parser, true, 0, true))
                return false;
            DateTime dtStart;
            // A missing or unparsable start time skips this check. When the whole request ends
            // before the data starts, the range becomes the first hour of data.
            if (DateTime.TryParse(parser.Field("VPOSDataStartTime"), out dtStart) && dtTo < dtStart)
            {
                if (VigilMessageBox.Show(Vigil.Localization.Languages.GetLanString("IDS_POS_END_DATE_OUT_OF_RANGE"), this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    return false;
                dtpFromDate.Value = dtStart;
                // The time pickers are given the full DateTime, so the time parts match the new
                // dates before the ref bounds are read back.
                dtpFromTime.Value = dtpFromDate.Value;
                dtpToDate.Value = dtStart.AddHours(1);
                dtpToTime.Value = dtpToDate.Value;
                dtFrom = dtpFromTime.Value;
                dtTo = dtpToTime.Value;
            }
            DateTime dtEnd;
            // This runs after any start-side change. When the request begins after the last data,
            // the range becomes the final hour of data, from one hour before the end up to the
            // end.
            if (DateTime.TryParse(parser.Field("VPOSDataEndTime"), out dtEnd) && dtFrom > dtEnd)
            {
                if (VigilMessageBox.Show(Vigil.Localization.Languages.GetLanString("IDS_POS_START_DATE_OUT_OF_RANGE"), this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    return false;
                dtpFromDate.Value = dtEnd.AddHours(-1);
                dtpFromTime.Value = dtpFromDate.Value;
                dtpToDate.Value = dtEnd.AddHours(0);
                dtpToTime.Value = dtpToDate.Value;
                dtFrom = dtpFromTime.Value;
                dtTo = dtpToTime.Value;
            }
            return true;
        }
        /// <summary>
        /// Renders the loaded recordset as plain text. A paginated recordset holds only the current
        /// page, so page index 0 is used; otherwise the zero-based pager page, for example page 3
        /// to index 2, selects which PageSize rows to render.
        /// </summary>
        private string CreateTextReport()
        {
            var posPlainTextReporter = new POSPlainTextReporter();
            posPlainTextReporter.POSCurrencySymbol = m_oSettings.Server.POSCurrencySymbol;
            var txt = string.Empty;
            return posPlainTextReporter.GenerateReport(m_oSettings.m_rsReport, ref txt, m_bReportIsPaginated ? 0 : rnPage.Value - 1, rnPage.PageSize, CVPOS.GetPlaintextheader(m_oSettings));
        }
        /// <summary>
        /// Stores the ignore-date-range checkbox as DWORD 1 or 0 under the current user before the
        /// report is cleared.
        /// </summary>
        private void FrmVPOSReport_Closed(System.Object eventSender, System.ComponentModel.CancelEventArgs eventArgs)
        {
            CRegistry.WriteRegKey(Microsoft.Win32.RegistryValueKind.DWord, Microsoft.Win32.Registry.CurrentUser, "SOFTWARE\\ZENLELIX Tech\\Vigil POS\\", "IgnoreDateTimeRange", chkIgnoreDateTimeRange.Checked ? "1" : "0");
            ClearReport();
        }
        private void FrmVPOSReport_Paint(System.Object eventSender, PaintEventArgs eventArgs)
        {
        }
        /// <summary>
        /// Runs a search and shows page nPage of the results. m_bGeneratingReport blocks a second
        /// run while one is in progress, and such a call returns false. It returns true when a
        /// non-empty query was built, even if no rows came back. An exception resets the cursor and
        /// the flag and returns false.
        /// </summary>
        private bool GenerateReport(int nPage = 1)
        {
            int lngResultCount = 0;
            bool isCancel = false;
            if (!m_bGeneratingReport)
            {
                try
                {
                    // The thumbnail fetcher and pagination flag are reset first, so later steps do
                    // not reuse the previous report's state.
                    m_oThumbailFetcher = null;
                    m_bReportIsPaginated = false;
                    Cursor = Cursors.AppStarting;
                    string countSQL;
                    Parser parser;

                    // CreateQueryString validates the inputs and may change the date pickers. An
                    // empty result skips everything up to the cursor reset.
                    string reportSQL = CreateQueryString();
                    // Re-enable search UI now that all search parameters have been validated
                    RefreshSearchUI();

                    if (reportSQL.Length > 0)
                    {
                        m_bGeneratingReport = true;

                        // The count query is built right after the row query, from the same
                        // controls and the same adjusted dates.
                        countSQL = CreateQueryString(true);

                        // Set saved search criteria in the playback report which is the desired feature of this functionality
                        m_colLastSearchCriteria = m_colCurrentSearchCriteria;
                        m_colCurrentSearchCriteria = SaveSearchCriteria();
                        if (m_colLastSearchCriteria is not null)
                        {
                            if (m_colLastSearchCriteria.ContainsKey(rnPage.Name))
                                m_colLastSearchCriteria.Remove(rnPage.Name.ToLower());
                            m_colLastSearchCriteria.Add(rnPage.Name.ToLower(), rnPage.Value);
                        }

                        InitExceptionVAfilter();
                        // Check for enabled pagination.
                        if (m_oSettings.Server.VPOSReportPaginationSupported)
                        {
                            // First check voice Over filter state     
                            if (sstOption.SelectedIndex == 1)
                            {
                                // Server-side paging is used only when the tab's VA filter is off
                                // or incomplete, meaning no camera or no rule name. An active
                                // filter runs on the client over the full result, so every row has
                                // to be loaded.
                                if (!oExceptionVAFilter.FilterEnabled || oExceptionVAFilter.Camera < 0 || oExceptionVAFilter.Rulename.Length == 0)
                                {
                                    m_bReportIsPaginated = true;
                                }
                            }
                            else if (sstOption.SelectedIndex == 0)
                            {
                                if (!oVAFilter.FilterEnabled || oVAFilter.Camera < 0 || oVAFilter.Rulename.Length == 0)
                                {
                                    m_bReportIsPaginated = true;
                                }
                            }

                            if (m_bReportIsPaginated)
                            {
                                // The unpaginated SQL is saved before the paging wrapper is added.
                                m_sCurrentReportSQL = reportSQL;

                                if (m_oSettings.Server.Version.CompareTo("9.00.0000") >= 0)
                                {
                                    // Newer servers get OFFSET/FETCH instead of TOP. With PageSize
                                    // 50, page 3 yields "OFFSET 100 ROWS FETCH NEXT 50 ROWS ONLY".
                                    // The query must already end in ORDER BY, which
                                    // CreateQueryString adds to non-count queries.
                                    reportSQL = m_sCurrentReportSQL.Replace(" TOP 50001", "");
                                    reportSQL = reportSQL + " OFFSET " + ((int)((nPage - 1) * rnPage.PageSize)).ToString() + " ROWS FETCH NEXT " + rnPage.PageSize.ToString() + " ROWS ONLY";
                                }
                                else
                                {
                                    // Older servers get the whole SQL passed as a quoted string to
                                    // sp_get_report, with quotes doubled, along with the page size
                                    // and the zero-based page index.
                                    reportSQL = "EXEC sp_get_report '" + m_sCurrentReportSQL.Replace("'", "''") + "', " + rnPage.PageSize.ToString() + ", " + ((int)(nPage - 1)).ToString();
                                }
                            }
                        }
                        // END IF
                        CVPOSClient.VPOSGeneratePOSDataReport(ref m_oSettings, reportSQL, ref isCancel);
                        // A null recordset leaves the count at 0, which leads to the no-records
                        // branch below.
                        if (m_oSettings.m_rsReport is not null)
                        {
                            // The loaded row count is only the total when the report is
                            // unpaginated. A paginated report replaces it with report_count from
                            // the count query.
                            lngResultCount = m_oSettings.m_rsReport.RecordCount;
                            if (m_bReportIsPaginated)
                            {
                                parser = CVPOSClient.VPOSRunSQLEx(m_oSettings.Server, countSQL, "IDS_POSDATATRUNCATEDWARNING");
                                if (!isCancel && parser != null)
                                {
                                    lngResultCount = NoneExceptionConvert.ToInt32WithDefault(parser.Field("report_count"),0);
                                }

                            }
                            // The VA filter runs only on a non-empty, uncancelled result. When
                            // unpaginated, the count is read again from the recordset after the
                            // filter has run.
                            if (!isCancel && lngResultCount > 0)
                            {
                                // check filter state
                                if (sstOption.SelectedIndex == 0)
                                {
                                    // check for voice over filter 
                                    RunVAFilter(oVAFilter.FilterEnabled, oVAFilter.Camera, oVAFilter.Rulename, oVAFilter.CompareType, oVAFilter.Value);
                                    if (!m_bReportIsPaginated)
                                    {
                                        lngResultCount = m_oSettings.m_rsReport.RecordCount;
                                    }
                                }
                                else if (sstOption.SelectedIndex == 1)
                                {
                                    RunVAFilter(oExceptionVAFilter.FilterEnabled, oExceptionVAFilter.Camera, oExceptionVAFilter.Rulename, oExceptionVAFilter.CompareType, oExceptionVAFilter.Value);
                                    if (!m_bReportIsPaginated)
                                    {
                                        lngResultCount = m_oSettings.m_rsReport.RecordCount;
                                    }
                                }
                            }
                        }
                        // END IF

                        if (sstOption.SelectedIndex == 1)
                            CUserAudit.SendUserAuditPOSSearchEvent(m_oSettings.Server, GetPOSSearchParametersFromException(m_oSettings.colExceptions[m_nExceptionIndex.ToString()]));
                        else
                            CUserAudit.SendUserAuditPOSSearchEvent(m_oSettings.Server, GetPOSSearchParameters());

                        // Zero results, including a cancelled search, clear the report and show
                        // either a cancelled message or a no-records message.
                        if (lngResultCount > 0)
                        {
                            rnPage.NumRecords = lngResultCount;
                        }
                        else
                        {
                            ClearReport();
                            if (isCancel)
                                VigilMessageBox.Show(Vigil.Localization.Languages.GetLanString("IDS_POS_SEARCH_CANCELED"), COEM.GetOEMProductName(COEM.EnumOEMProductType.eOEMClient), MessageBoxButtons.OK, MessageBoxIcon.Information);
                            else
                                VigilMessageBox.Show(Vigil.Localization.Languages.GetLanString("IDS_PR_NO_POS_RECORDS_FOUND_MSG"), Vigil.Localization.Languages.GetLanString("IDS_NODATA"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        // The pager value is set and the page rendered even after ClearReport, so
                        // the view always matches the latest search.
                        rnPage.Value = nPage;
                        RenderReportPage();
                    }
                    // On the normal path the cursor and the generating flag are restored before
                    // the UI refresh. This also happens when the query was empty.
                    Cursor = Cursors.Default;
                    m_bGeneratingReport = false;

                    // Triggers resetting of data on the UI
                    RefreshSearchUI();

                    return reportSQL.Length > 0;
                }
                catch (Exception)
                {
                    // Errors are swallowed here. Restoring the cursor and clearing the flag keeps
                    // later searches possible, and the method then returns false.
                    Cursor = Cursors.Default;
                    m_bGeneratingReport = false;
                }
            }
            return false;
        }
    }
}
