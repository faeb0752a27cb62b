using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ATLPARSERLib;
using Microsoft.Win32;
using Vigil.Gui;
using Vigil.Localization;
using Vigil.Utils;
using VIGILClient.VIGILCom;
using VIGILClient.VIGILCom.VigilCommon;
using VigilCommon = VIGILClient.VIGILCom.VigilCommon;

namespace VIGILClient.POS;

/// <summary>
/// Per-server POS historical search HOST
/// </summary>
internal class ServerPOSSearchController : IDisposable
{
    /// <summary>
    /// Parent server associated with this monitor form
    /// </summary>
    private CServer server;

    private frmServerSearchResultPOS _formfrmDataView;

    /// <summary>
    /// POS display instance for historical data search from server
    /// </summary>
    private VigilCommon.CPOSDisplay posDisplaySearch;

    private ServersPOSSearchManager serversPOSSearchManager;

    private frmServerSearchResultPOS FormfrmDataView
    {
        get => _formfrmDataView;
        set
        {
            // Moving the close handler when the form changes keeps exactly one subscription on the
            // current form.
            if (_formfrmDataView != value)
            {
                if (_formfrmDataView != null)
                {
                    FormfrmDataView.SearchResultPOSViewClosed -= FrmMainView_SearchResultPOSViewClosed;
                }

                _formfrmDataView = value;
                if (_formfrmDataView != null)
                {
                    FormfrmDataView.SearchResultPOSViewClosed += FrmMainView_SearchResultPOSViewClosed;
                }
            }
        }
    }

    /// <summary>
    /// Must run after construction, because the form created in the constructor receives its server
    /// here.
    /// </summary>
    public void SetContext(CServer parameterServer, ServersPOSSearchManager manager)
    {
        server = parameterServer;
        serversPOSSearchManager = manager;
        FormfrmDataView.Server = parameterServer;
    }

    public ServerPOSSearchController() => InitPOSDisp();

    private void InitPOSDisp()
    {
        var lstCols = new List<VigilCommon.CPOSDisplay.EnumDisplayColumns>
        {
            VigilCommon.CPOSDisplay.EnumDisplayColumns.eIdx,
            VigilCommon.CPOSDisplay.EnumDisplayColumns.eServerTime,
            VigilCommon.CPOSDisplay.EnumDisplayColumns.eReceiptNo,
            VigilCommon.CPOSDisplay.EnumDisplayColumns.eRegisterNum,
            VigilCommon.CPOSDisplay.EnumDisplayColumns.eCashier,
            VigilCommon.CPOSDisplay.EnumDisplayColumns.eValueChar,
            VigilCommon.CPOSDisplay.EnumDisplayColumns.eQuantity,
            VigilCommon.CPOSDisplay.EnumDisplayColumns.eItem,
            VigilCommon.CPOSDisplay.EnumDisplayColumns.eValueNum,
            VigilCommon.CPOSDisplay.EnumDisplayColumns.eTerminalNum
        };

        //displays value of the search results
        FormfrmDataView = new frmServerSearchResultPOS();

        //manage and show a list the search results of POS
        posDisplaySearch = new VigilCommon.CPOSDisplay();
        FormfrmDataView.SetPOSDisplaySearch(posDisplaySearch);
        posDisplaySearch.POSListView = FormfrmDataView.lvwPOSSearchResults;
        posDisplaySearch.SetColumns(lstCols);
        // Search results are limited to 5000 rows, unlike the live views, whose limit comes from
        // settings.
        posDisplaySearch.MaxRows = 5000;

        // The default order lists the column positions used when no saved order is found in the
        // registry.
        VigilCommon.CListViewSettings.LoadListViewColumnOrder(FormfrmDataView.lvwPOSSearchResults, Registry.CurrentUser,
            "Software\\ZENLELIX Tech\\Vigil Client", "POSSearchColOrder", "10,8,7,5,6,4,1,2,3,9");
    }


    /// <summary>
    /// Starts the POS search form.
    /// </summary>
    public void StartToSearchPOS()
    {
        if (FormfrmDataView != null && !FormfrmDataView.IsDisposed)
        {
            FormfrmDataView.NewSearchStart();
        }
    }

    /// <summary>
    /// Sets search result for Video data that takes us to the start of POS data
    /// </summary>
    public void SetVideoSearchResult(List<VigilCommon.CSearchParameters> colVideoSearchResult)
    {
        if (FormfrmDataView != null && !FormfrmDataView.IsDisposed)
        {
            FormfrmDataView.SetVideoSearchResult(colVideoSearchResult);
        }
        else
        {
            // A closed form is recreated, and the video result is applied to the new form.
            InitPOSDisp();
            FormfrmDataView.SetVideoSearchResult(colVideoSearchResult);
        }
    }

    /// <summary>
    /// Processing given parser records from server for USE of POS display in search mode 
    /// </summary>
    /// <param name="pars">Parser holding the POS records</param>
    /// <param name="searchPOSIdx">Index of the record to select</param>
    public void ProcessSrvPOS(Parser pars, string searchPOSIdx)
    {
        if (FormfrmDataView == null || FormfrmDataView.IsDisposed)
        {
            // recreate the search result view
            InitPOSDisp();
        }

        ListViewItem selectedItem = null;

        // Cleared before the result check, so an empty search also removes the rows of the
        // previous search.
        FormfrmDataView.lvwPOSSearchResults.Items.Clear();

        if (pars.RecordCount > 0 && pars.Field("idx", "").Length > 0)
        {
            // Displays the results of the search
            FormfrmDataView.Display();
            pars.MoveFirst();

            //POS server search result ascending or descending order
            var isAscOrder = pars.Field("Order", "").ToUpper().Equals("ASC");

            // Assigns the results of the search to their respective columns
            while (!pars.IsEOF())
            {
                if (pars.Field("server_time", string.Empty).Length > 0)
                {
                    var records = new List<string>
                    {
                        pars.Field("idx", ""),
                        CGlobals.FormatDateTime(pars.Field("server_time", "")),
                        pars.Field("receipt_num", ""),
                        pars.Field("Register_Num", ""),
                        pars.Field("cashier", ""),
                        pars.Field("value_char", ""),
                        pars.Field("quantity", ""),
                        pars.Field("item", ""),
                        string.IsNullOrEmpty(pars.Field("value_num", ""))
                            ? string.Empty
                            : server.DecimalToPOSCurrencyString(NoneExceptionConvert.ToDecimalWithDefault(pars.Field("value_num", ""))),
                        pars.Field("terminal_num", "")
                    };
                    // The last argument is the inverse of the order flag, so ascending results are
                    // added without the reversed placement used for descending ones.
                    var addedItem = posDisplaySearch.AddRecord(records, NoneExceptionConvert.ToInt32WithDefault(pars.Field("terminal_num", ""), 0), !isAscOrder);

                    if (searchPOSIdx == pars.Field("idx", ""))
                    {
                        // The matched row itself is kept, so its place does not depend on the
                        // order or cap of the display; with no match the first row is selected.
                        selectedItem = addedItem;
                    }
                }

                pars.MoveNext();
            }

            // The parser is rewound because the truncation count is read from the first record.
            pars.MoveFirst();

            //display truncation warning
            var numTruncatedRecords = NoneExceptionConvert.ToInt32WithDefault(pars.Field("TruncatedRecords", string.Empty));
            if (numTruncatedRecords > 0)
            {

                _ = VigilMessageBox.Show(Program.MainForm,
                    Languages.GetLanString("IDS_POSDATATRUNCATEDWARNING", false).Replace(
                        "[XXX]",
                        pars.Field("TruncatedRecords", string.Empty)
                    ),
                    COEM.GetOEMProductName(COEM.EnumOEMProductType.eOEMClient),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning
                );
            }

            if (FormfrmDataView.lvwPOSSearchResults != null &&
                FormfrmDataView.lvwPOSSearchResults.Items.Count > 0)
            {
                // A matched row that the cap has removed is no longer in the list view.
                (selectedItem?.ListView == FormfrmDataView.lvwPOSSearchResults ? selectedItem : FormfrmDataView.lvwPOSSearchResults.Items[0]).Selected = true;
            }
        }
        else
        {
            FormfrmDataView.Visible = false;
            _ = VigilMessageBox.Show(Languages.GetLanString("IDS_NO_POS_RECORDS_FOUND_MSG", false), COEM.GetOEMProductName(COEM.EnumOEMProductType.eOEMClient), MessageBoxButtons.OK,
                MessageBoxIcon.Warning);
        }
    }

    /// <summary>
    /// For POS sync playback, make POS view and video view sync
    /// </summary>
    /// <param name="targetDate">Time to cue the POS view to</param>
    public void SyncPOSDisplayCueTo(string targetDate)
    {
        if (posDisplaySearch != null && FormfrmDataView != null)
        {
            posDisplaySearch.CuePOSItem(targetDate, false);
        }
    }

    /// <summary>
    /// Allow the POS display list to be multi or singly selected.
    /// </summary>
    /// <param name="isMulti">Whether multiple selection is allowed</param>
    public void AllowPOSDisplayMultiSelected(bool isMulti)
    {
        if (posDisplaySearch != null && FormfrmDataView != null)
        {
            FormfrmDataView.lvwPOSSearchResults.MultiSelect = isMulti;
        }
    }

    /// <summary>
    /// The range is widened by 10 seconds on each side, e.g. rows from 10:00:00 to 10:05:00 give
    /// 09:59:50 to 10:05:10.
    /// </summary>
    public void GetPOSStatisticsInfo(ref int outCount, ref DateTime dtStartTime, ref DateTime dtEndTime)
    {
        if (FormfrmDataView != null)
        {
            outCount = FormfrmDataView.lvwPOSSearchResults.Items.Count;
            if (outCount > 0)
            {
                // Assumes the first and last rows are the earliest and latest times, and that the
                // time column converts with the current culture.
                dtStartTime = Convert.ToDateTime(FormfrmDataView.lvwPOSSearchResults.Items[0].SubItems[1].Text).AddSeconds(-10);
                dtEndTime = Convert.ToDateTime(FormfrmDataView.lvwPOSSearchResults.Items[^1].SubItems[1].Text)
                    .AddSeconds(10);
            }
        }
    }

    public void Dispose()
    {
        if (FormfrmDataView != null && !FormfrmDataView.IsDisposed)
        {
            FormfrmDataView.Dispose();
        }

        // Setting null through the property removes the close handler, so a disposed form can no
        // longer call the manager.
        FormfrmDataView = null;
        server = null;
        serversPOSSearchManager = null;
    }

    private void FrmMainView_SearchResultPOSViewClosed()
    {
        // Closing the result form asks the manager to remove this server's controller; after
        // Dispose the manager is null and nothing happens.
        serversPOSSearchManager?.DestroyServerController(server);
    }
}
