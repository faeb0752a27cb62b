/*
 * Runs the point-of-sale report window. The constructor fills the comparison and quick-search
 * lists, reads the ignore-date-range flag from the current user's registry, and sets up the two
 * video filters before the window is first shown. Display brings the window forward. When it is
 * given a predefined exception, it switches to the exception tab, selects the matching query and
 * generates the report, and it hides the window again if that step or the filter connection fails.
 * The report record set kept on the shared settings object is released by ClearReport and turned
 * into HTML and text by Email. Child windows opened from the report are kept in fields so that
 * ClearReport can close them along with the report data.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using SaveFileDialog = System.Windows.Forms.SaveFileDialog;
using System.Runtime.Versioning;
using Vigil.Core;
using Vigil.Gui;
using Vigil.Gui.Ctrl;
using Vigil.Gui.Forms;
using Vigil.Log;
using Vigil.Localization;
using Vigil.Utils;
using VIGILClient.POS;
using VIGILClient.VIGILCom.VigilCommon;
using Globals = VIGILClient.VIGILCom.VigilCommon.CGlobals;

namespace VIGILClient.VPOS.UI
{
#pragma warning disable 1591
    public partial class frmVPOSReport : FormVigilBase
    {
        #region controls

        private System.ComponentModel.IContainer components;
        public SaveFileDialog dlgSave;
        public Button cmdLastQuery;
        public Button cmdReset;
        public Button cmdRunReport;
        public Label lblFrom;
        public Label lblTo;
        public Label lblQuickSearch;
        private DateTimePicker dtpFromTime;
        private CustomDateTimePicker dtpFromDate;
        private DateTimePicker dtpToTime;
        private CustomDateTimePicker dtpToDate;
        /// <summary>
        /// Holds the tab index read right after InitializeComponent, so at first it is whatever tab
        /// the designer left selected.
        /// </summary>
        private int sstOptionPreviousTab;
        private GroupBox gbSearchCriteria;
        private Vigil.Gui.Controls.VigilPager rnPage;
        private Label lblTimeframe;
        private ToolTip tt;
        private FlowLayoutPanel flowLayoutPanel1;
        private TableLayoutPanel tableLayoutTimeframe;
        private TabPage _sstOption_TabPage0;
        private TableLayoutPanel tableLayoutManual;
        private Panel panelVAFilter;
        public VAFilter oVAFilter;
        public VAFilter oExceptionVAFilter;
        private GroupBox gbCustomSearch;
        private TableLayoutPanel tableLayoutPanel1;
        private Button cmdCustomDelete;
        private CheckBox chkIsCustomSearch;
        private Button cmdCustomSave;
        private GroupBox fraSearchItem;
        private TableLayoutPanel tableLayoutItems;
        private TableLayoutPanel tableLayoutItemsRight;
        private TableLayoutPanel tableLayoutValue;
        public VigilTextBox txtValue;
        public VigilTextBox txtValueMax;
        public CheckBox chkVoidNoSaleTransactions;
        private CheckBox chkPOSRegister;
        public Button cmdLookupRegister;
        private CheckBox chkValue;
        public VigilTextBox txtRegister;
        private CheckBox chkCode;
        public CheckBox chkWholeDollarAmounts;
        public RadioButton optAnd;
        private TableLayoutPanel tableLayoutItemsLeft;
        private CheckBox chkItem;
        private CheckBox chkCaseSensitive;
        private CheckBox chkPOSTerminal;
        public VigilTextBox txtQuantity;
        public VigilTextBox txtTerminal;
        private CheckBox chkCashier;
        private CheckBox chkQuantity;
        public VigilTextBox txtCashier;
        public RadioButton optOr;
        private TabPage _sstOption_TabPage1;
        private GroupBox fraExceptionQuery;
        private TabPage _sstOption_TabPage2;
        private GroupBox fraSearchReceipt;
        private CheckBox chkIgnoreDateTimeRange;
        public VigilTextBox txtPOSidx;
        public VigilTextBox txtReceipt;
        public Label lblReceipt;
        public Label lblPOSidx;
        private TableLayoutPanel tableLayoutPanel3;
        private TableLayoutPanel tableLayoutPanel5;
        private TableLayoutPanel tableLayoutPanel4;
        private TableLayoutPanel tableLayoutPanel2;
        private FlowLayoutPanel flowLayoutPanel2;
        private Label lblOrder;
        private RadioButton sortAsc;
        private RadioButton sortDesc;
        private GroupBox gbSecondaryItem;
        private TableLayoutPanel tableLayoutPanel6;
        private CheckBox chkItem2;
        private GroupBox gbPrimaryItem;
        private TableLayoutPanel tableLayoutSecondaryLeft;
        private TableLayoutPanel tableLayoutSecondaryRight;
        public RadioButton optSameTrans;
        public RadioButton optNextTrans;
        /// <summary>
        /// Controls associated with the Exception Query Tab 
        /// </summary>
        private Label lblVPOSLicense;
        public VigilComboBox cboQuickSearch;
        public VigilTabControl sstOption;
        /// <summary>
        /// Holds a list of custom search queries
        /// </summary>
        private VigilComboBox cboCustomSearch;
        public VigilComboBox cboCompare;
        /// <summary>
        /// Item DropDown Menu
        /// </summary>
        public Vigil.Gui.Controls.VigilEditableComboBox cboCode;
        public VigilComboBox cboQuantityCompare;
        public Vigil.Gui.Controls.VigilEditableComboBox cboItem;
        /// <summary>
        /// Exception Query DropDown Menu
        /// </summary>
        public VigilComboBox cboExceptionQueries;
        public Vigil.Gui.Controls.VigilEditableComboBox cboItem2;

        #endregion controls

        /// <summary>
        /// The current report being displayed on the screen (if any).
        /// </summary>
        private string m_sCurrentReportName = string.Empty;
        /// <summary>
        /// Path of a temporary HTML file. ClearReport deletes the file if it exists and then sets
        /// this back to empty.
        /// </summary>
        private string m_sTempHTMLFile = string.Empty;

        /// <summary>
        /// Save dialog filter with three entries. A FilterIndex of 1, 2 or 3 picks text, HTML or
        /// CSV, in that order.
        /// </summary>
        private const string FILTER = "Plain Text (*.txt)|*.txt|HTML (*.html)|*.html|CSV (*.csv)|*.csv";
        private const string POS_MAX_QUERY_RECORDS_COUNT_PLUS_ONE = "50001";

        /// <summary>
        /// Form variables
        /// </summary>
        private frmVPOSEmailSettings _frmVPOSEmailSettings;
        /// <summary>
        /// Each child window is kept here so that ClearReport can close it. Only the email window
        /// is set back to null when it closes.
        /// </summary>
        private frmVPOSRegisterCameraMap _frmVPOSRegisterCameraMap;
        private frmVPOSThumbnailBrowser _frmVPOSThumbnailBrower;
        private bool m_bGeneratingReport;
        private Dictionary<string, object> m_colCurrentSearchCriteria;
        /// <summary>
        /// Display sets this to null every time the window is shown for a new request.
        /// </summary>
        private Dictionary<string, object> m_colLastSearchCriteria;
        /// <summary>
        /// Idx of the exception whose query is loaded. It is -1 when Display is called without an
        /// exception. Email turns it into a string key for colExceptions.
        /// </summary>
        private long m_nExceptionIndex;
        private CVPOSSettings m_oSettings;
        private ATLPOSREPORTINGLib.ThumbnailFetcher m_oThumbailFetcher;
        private string m_sCurrentReportSQL;
        private string m_sLastFromSrchTime;
        private string m_sLastToSrchTime;
        /// <summary>
        /// When true, Email asks the HTML reporter for page index 0 instead of the pager's current
        /// page.
        /// </summary>
        private bool m_bReportIsPaginated;
        /// <summary>
        /// ClearReport sets this back to true.
        /// </summary>
        private bool m_bAllowSeperateReceipts;
        private frmVPOSSearchResults m_frmSearchResults;
        /// <summary>
        /// Reads straight through to the settings object given to the constructor, so it only works
        /// while m_oSettings is set.
        /// </summary>
        public CServer Server
        {
            get { return m_oSettings.Server; }
        }

        public CVPOSSettings Settings
        {
            get { return m_oSettings; }
        }

#pragma warning disable 1591
        /// <summary>
        /// Builds the controls, fills the dropdowns, restores saved options and prepares the
        /// filters. It then lays out the form once everything is in place.
        /// </summary>
        public frmVPOSReport(CVPOSSettings oSettings)
        {
            InitializeComponent();

            // Records the tab that is selected at start-up before any code changes it.
            sstOptionPreviousTab = sstOption.SelectedIndex;

            m_oSettings = oSettings;

            // Each entry pairs a localized caption with the compare enum's int value as Data, so
            // the selected item can be read back as a compare type. This list has seven entries,
            // and the last one is the between option.
            cboCompare.Items.Clear();
            cboCompare.Items.Add(new ListComboBoxItemData<string, int>(Languages.GetLanString("IDS_ANY_PRICE"),
                (int)Globals.EnumPriceCompareType.eCompareNone));
            cboCompare.Items.Add(new ListComboBoxItemData<string, int>(Languages.GetLanString("IDS_GREATER_THAN"),
                (int)Globals.EnumPriceCompareType.eStrictlyGreater));
            cboCompare.Items.Add(new ListComboBoxItemData<string, int>(Languages.GetLanString("IDS_GREATER_EQUAL"),
                (int)Globals.EnumPriceCompareType.eGreaterOrEqual));
            cboCompare.Items.Add(new ListComboBoxItemData<string, int>(Languages.GetLanString("IDS_EQUAL"),
                (int)Globals.EnumPriceCompareType.eEqualTo));
            cboCompare.Items.Add(new ListComboBoxItemData<string, int>(Languages.GetLanString("IDS_LESS_EQUAL"),
                (int)Globals.EnumPriceCompareType.eLessOrEqual));
            cboCompare.Items.Add(new ListComboBoxItemData<string, int>(Languages.GetLanString("IDS_LESS_THAN"),
                (int)Globals.EnumPriceCompareType.eStrictlyLess));
            cboCompare.Items.Add(new ListComboBoxItemData<string, int>(Languages.GetLanString("IDS_BETWEEN"),
                (int)Globals.EnumPriceCompareType.eBetween));

            // Same pattern as the price list, but only six entries, because quantity has no
            // between option.
            cboQuantityCompare.Items.Clear();
            cboQuantityCompare.Items.Add(new ListComboBoxItemData<string, int>(Languages.GetLanString("IDS_ANY_QUANTITY"),
                (int)Globals.EnumPriceCompareType.eCompareNone));
            cboQuantityCompare.Items.Add(new ListComboBoxItemData<string, int>(Languages.GetLanString("IDS_GREATER_THAN"),
                (int)Globals.EnumPriceCompareType.eStrictlyGreater));
            cboQuantityCompare.Items.Add(new ListComboBoxItemData<string, int>(Languages.GetLanString("IDS_GREATER_EQUAL"),
                (int)Globals.EnumPriceCompareType.eGreaterOrEqual));
            cboQuantityCompare.Items.Add(new ListComboBoxItemData<string, int>(Languages.GetLanString("IDS_EQUAL"),
                (int)Globals.EnumPriceCompareType.eEqualTo));
            cboQuantityCompare.Items.Add(new ListComboBoxItemData<string, int>(Languages.GetLanString("IDS_LESS_EQUAL"),
                (int)Globals.EnumPriceCompareType.eLessOrEqual));
            cboQuantityCompare.Items.Add(new ListComboBoxItemData<string, int>(Languages.GetLanString("IDS_LESS_THAN"),
                (int)Globals.EnumPriceCompareType.eStrictlyLess));

            // The order matters. CboQuickSearch_SelectedIndexChanged casts SelectedIndex straight
            // to EnumTimeFrame, so these seven captions must keep the order of the cases it
            // handles: current day, previous day, 24 hours, 48 hours, past week, previous week,
            // past month.
            cboQuickSearch.Items.Add(Languages.GetLanString("IDS_CURRENT_DAY"));
            cboQuickSearch.Items.Add(Languages.GetLanString("IDS_PREVIOUS_DAY"));
            cboQuickSearch.Items.Add(Languages.GetLanString("IDS_LAST_24_HOURS"));
            cboQuickSearch.Items.Add(Languages.GetLanString("IDS_LAST_48_HOURS"));
            cboQuickSearch.Items.Add(Languages.GetLanString("IDS_PAST_WEEK"));
            cboQuickSearch.Items.Add(Languages.GetLanString("IDS_PREVIOUS_WEEK"));
            cboQuickSearch.Items.Add(Languages.GetLanString("IDS_PAST_MONTH"));

            // The user confirms before overwriting an existing file and before creating a new one.
            // The path is not required to exist when the dialog closes, and the working directory
            // is not restored afterward.
            dlgSave.OverwritePrompt = true;
            dlgSave.RestoreDirectory = false;
            dlgSave.CreatePrompt = true;
            dlgSave.CheckPathExists = false;

            // Reads the per-user registry value as a string, using an empty string when it is
            // missing, and converts it with true as the default.
            chkIgnoreDateTimeRange.Checked = NoneExceptionConvert.ToBooleanVerboseWithDefault(CRegistry.ReadRegKey(Registry.CurrentUser, @"SOFTWARE\ZENLELIX Tech\Vigil POS\", "IgnoreDateTimeRange", ""), true);

            // Custom search starts off, and its list and delete button follow the checkbox's
            // state.
            chkIsCustomSearch.Checked = false;
            cboCustomSearch.Enabled = chkIsCustomSearch.Checked;
            cmdCustomDelete.Enabled = chkIsCustomSearch.Checked;

            // Both filters are set up by reference from the same settings: one for the manual
            // query and one for exception queries.
            CVPOS.InitVAFilter(m_oSettings, ref oVAFilter);
            CVPOS.InitVAFilter(m_oSettings, ref oExceptionVAFilter);

            // The exception list is filled before ResetUI runs, so the reset sees the current
            // queries.
            PopulateExceptionDropdown();
            ResetUI(true);

            // The saved custom searches must be loaded before RefreshCustomSearchList reads them.
            modVPOSSettings.LoadPosCustomSearchSettings();
            RefreshCustomSearchList();

            // Fills the item lists from the database only when the settings ask for it.
            if (m_oSettings.LoadDistinctItems)
            {
                SetItemsWithDistinctItemsOfDB();
            }

            // The secondary item group is shown only when the connected server reports support for
            // it.
            gbSecondaryItem.Visible = oSettings.Server.VPOSSecondaryItemSupported;

            PerformLayout();
            InitializeVigilForm(true, 120);
        }
#pragma warning restore 1591

        #region props
        public frmVPOSSearchResults SearchResultsForm
        {
            get { return m_frmSearchResults; }
        }
        #endregion

        /// <summary>
        /// Applies the passed exception's search criteria to the report form,
        /// and (if an exception object is passed) runs the query.
        /// </summary>
        public void Display(CVPOSException oException = null)
        {
            // Refreshes the caption and the exception list every time this is called, because
            // exceptions may have changed since the last call.
            RefreshCaption();

            m_colLastSearchCriteria = null;
            PopulateExceptionDropdown();

            if (!Visible)
            {
                // Shows the window with the main form as its owner the first time, or after it was
                // hidden.
                this.Show(Program.MainForm);
            }

            if (WindowState == FormWindowState.Minimized)
            {
                WindowState = FormWindowState.Normal;
            }

            BringToFront();

            // Focus is posted through BeginInvoke so that it runs after the current message
            // finishes, when Show and BringToFront have already taken effect.
            BeginInvoke((MethodInvoker)delegate
                                       {
                                           this.Focus();
                                       });

            // Starts as true, so without an exception only the filter connection below decides
            // whether the window stays open.
            var reportGenerateSucceeded = true;

            if (oException == null)
            {
                // Without an exception, the manual tab is selected and the exception index is
                // cleared to -1.
                sstOption.SelectedIndex = 0;
                m_nExceptionIndex = -1;
            }
            else
            {
                sstOption.SelectedIndex = 1;
                // Clears the selection first, so if no item's Data matches oException.Idx the
                // dropdown stays empty instead of keeping an old choice.
                this.cboExceptionQueries.SelectedIndex = -1;
                for (var i = 0; i <= cboExceptionQueries.Items.Count - 1; i++)
                {
                    if (((ListComboBoxItemData<string, long>)cboExceptionQueries.Items[i]).Data == oException.Idx)
                    {
                        cboExceptionQueries.SelectedIndex = i;
                        break;
                    }
                }
                m_nExceptionIndex = oException.Idx;
                m_sCurrentReportName = oException.Description;
                // Generates the report only for a non-negative index. For example, an exception
                // with Idx 7 runs the query, while Idx -1 skips it.
                if (m_nExceptionIndex > -1 ) {
                    reportGenerateSucceeded = GenerateReport();
                }
            }

            // Because of short-circuiting, Connect is tried only when generation succeeded. Either
            // failure hides the window and gives focus back to the main form.
            if (!reportGenerateSucceeded || !oVAFilter.Connect())
            {
                Hide();
                Program.MainForm.Focus();
                return;
            }

            // A filter that connected but has no camera enabled is turned off instead of closing
            // the window.
            if (!oVAFilter.CameraEnabled())
            {
                oVAFilter.Disable();
            }

            RefreshSearchUI();
        }

        /// <summary>
        /// Builds search parameters from the form's current date range and register, then lets the
        /// exception's own values replace or add to them.
        /// </summary>
        public CPOSSearchParameters GetPOSSearchParametersFromException(CVPOSException oException)
        {
            CPOSSearchParameters oSearchParams = new CPOSSearchParameters();

            // Dates are filled in only while the date picker is enabled. Otherwise StartDate and
            // EndDate are left unset.
            if (dtpFromDate.Enabled)
            {
                oSearchParams.StartDate = CGlobals.FormatDateTime(dtpFromDate.Value, true);
                oSearchParams.EndDate = CGlobals.FormatDateTime(dtpToDate.Value, true);
            }
            // The register typed on the form is the default. A positive register on the exception
            // replaces it further down.
            oSearchParams.RegisterNo = txtRegister.Text.Trim();

            // Equal sets both bounds to the price. Greater sets only the minimum and less sets
            // only the maximum. Strict and inclusive cases give the same bound here. Between and
            // no-compare leave both bounds unset. For example, price 5 with strictly greater gives
            // MinValue "5" and no MaxValue.
            switch (oException.CompareType)
            {
                case CGlobals.EnumPriceCompareType.eEqualTo:
                    oSearchParams.MinValue = oException.Price.ToString();
                    oSearchParams.MaxValue = oException.Price.ToString();
                    break;
                case CGlobals.EnumPriceCompareType.eGreaterOrEqual:
                case CGlobals.EnumPriceCompareType.eStrictlyGreater:
                    oSearchParams.MinValue = oException.Price.ToString();
                    break;
                case CGlobals.EnumPriceCompareType.eLessOrEqual:
                case CGlobals.EnumPriceCompareType.eStrictlyLess:
                    oSearchParams.MaxValue = oException.Price.ToString();
                    break;
            }

            if (oException.Register > 0)
            {
                oSearchParams.RegisterNo = oException.Register.ToString();
            }

            oSearchParams.Item = oException.Item;
            oSearchParams.Action = oException.Code;
            oSearchParams.Cashier = oException.Cashier;

            // A quantity of zero or less leaves Quantity unset, so it does not narrow the search.
            if (oException.Quantity > 0)
            {
                oSearchParams.Quantity = oException.Quantity.ToString();
            }

            return oSearchParams;
        }

        /// <summary>
        /// Pulls in resource strings and injects into the form
        /// </summary>
        protected override void LoadResourceStrings()
        {
            RefreshCaption();

            // Tabs are referred to by index: 0 is the manual query, 1 the predefined exception and
            // 2 the receipt search. Display and Email rely on index 1 being the exception tab.
            sstOption.TabPages[0].Text = Languages.GetLanString("IDS_PR_MANUAL_QUERY");
            sstOption.TabPages[1].Text = Languages.GetLanString("IDS_PR_PREDEFINED_EXCEPTION_QUERY");
            sstOption.TabPages[2].Text = Languages.GetLanString("IDS_SEARCH_FOR_RECEIPT");
            // Manual Query Tab
            fraSearchItem.Text = Languages.GetLanString("IDS_SEARCH_FOR_LINE_ITEMS");
            fraSearchReceipt.Text = Languages.GetLanString("IDS_SEARCH_FOR_RECEIPT");
            // Exception Query Tab
            fraExceptionQuery.Text = Languages.GetLanString("IDS_PR_PREDEFINED_EXCEPTIONS");

            //Custom Search Query Section
            gbCustomSearch.Text = Languages.GetLanString("IDS_CUSTOM_SEARCH");
            chkIsCustomSearch.Text = Languages.GetLanString("IDS_ENABLED");
            cmdCustomDelete.Text = Languages.GetLanString("IDS_DELETE");
            cmdCustomSave.Text = Languages.GetLanString("IDS_SAVE");
            //Search Criteria Section
            gbSearchCriteria.Text = Languages.GetLanString("IDS_SEARCH_CRITERIA");
            lblTimeframe.Text = Languages.GetLanString("IDS_TIMEFRAME") + ":";
            lblQuickSearch.Text = Languages.GetLanString("IDS_QUICKSEARCH") + ":";
            lblFrom.Text = Languages.GetLanString("IDS_FROM") + ":";
            lblTo.Text = Languages.GetLanString("IDS_TO") + ":";

            // Primary Item section
            gbPrimaryItem.Text = Languages.GetLanString("IDS_POS_PRIMARY_ITEM");
            chkItem.Text = Languages.GetLanString("IDS_DEFAULTITEM");

            chkCode.Text = Languages.GetLanString("IDS_DEFAULTACTION");

            chkValue.Text = Languages.GetLanString("IDS_VALUE");

            chkQuantity.Text = Languages.GetLanString("IDS_QUANTITY");

            chkCashier.Text = Languages.GetLanString("IDS_CASHIER");

            chkPOSRegister.Text = Languages.GetLanString("IDS_DEFAULTREGISTER");

            lblReceipt.Text = Languages.GetLanString("IDS_POSRECEIPTNUM");
            lblPOSidx.Text = Languages.GetLanString("IDS_POSIDX");

            chkWholeDollarAmounts.Text = Languages.GetLanString("IDS_WHOLE_CURRENCY_AMOUNTS");
            chkVoidNoSaleTransactions.Text = Languages.GetLanString("IDS_VOID_NOSALE");
            chkCaseSensitive.Text = Languages.GetLanString("IDS_CASE_SENSITIVE");

            chkIgnoreDateTimeRange.Text = Languages.GetLanString("IDS_IGNORE_DATE_TIME_RANGE");

            chkPOSTerminal.Text = Languages.GetLanString("IDS_POS_TERMINAL_ABBREV");

            // buttons
            cmdLastQuery.Text = Languages.GetLanString("IDS_BACK_TO_LAST");

            cmdRunReport.Text = Languages.GetLanString("IDS_SEARCH");

            cmdReset.Text = Languages.GetLanString("IDS_RESET");

            cmdLookupRegister.Text = Languages.GetLanString("IDS_LOOKUP_REGISTER");

            optAnd.Text = Languages.GetLanString("IDS_AND_MATCH_ALL_SELECTED");

            optOr.Text = Languages.GetLanString("IDS_OR_MATCH_ANY_SELECTED");

            // Adds the three code choices (any type, no sale, void) to the editable combo in that
            // order.
            cboCode.Items.Add(Languages.GetLanString("IDS_POS_CODE_ANY_TYPE"));
            cboCode.Items.Add(Languages.GetLanString("IDS_POS_CODE_NO_SALE"));
            cboCode.Items.Add(Languages.GetLanString("IDS_POS_CODE_VOID"));

            // Secondary Item section
            gbSecondaryItem.Text = Languages.GetLanString("IDS_POS_SECONDARY_ITEM");
            chkItem2.Text = Languages.GetLanString("IDS_DEFAULTITEM");
            optSameTrans.Text = Languages.GetLanString("IDS_IN_SAME_TRANSACTION");
            optNextTrans.Text = Languages.GetLanString("IDS_IN_NEXT_TRANSACTION");
            this.tt.SetToolTip(this.cboItem, Languages.GetLanString("IDS_TOOLTIP_AND_OR"));

            //Order Result section
            lblOrder.Text = Languages.GetLanString("IDS_ORDER_RESULTS") + ":";

            sortAsc.Text = Languages.GetLanString("IDS_ASCENDING");

            sortDesc.Text = Languages.GetLanString("IDS_DESCENDING");

            //Exceptions Tab
            lblVPOSLicense.Text = Languages.GetLanString("IDS_VPOS_LICENSE_REQUIRED");
        }

        /// <summary>
        /// Refreshes the UI when the search comparison for the primary item changes.
        /// </summary>
        /// <param name="eventSender">Sender of the event.</param>
        /// <param name="eventArgs">Event arguments.</param>
        private void CboCompare_SelectedIndexChanged(object eventSender, EventArgs eventArgs)
        {
            RefreshSearchUI();
        }

        /// <summary>
        /// Refreshes the UI when the search comparison for the quantity changes.
        /// </summary>
        /// <param name="eventSender">Sender of the event.</param>
        /// <param name="eventArgs">Event arguments.</param>
        private void CboQuantityCompare_SelectedIndexChanged(object eventSender, EventArgs eventArgs)
        {
            RefreshSearchUI();
        }

        /// <summary>
        /// Selects the proper date/time combinations based on the quick search dropdown.
        /// </summary>
        /// <param name="eventSender">Sender of the event.</param>
        /// <param name="eventArgs">Event arguments.</param>
        private void CboQuickSearch_SelectedIndexChanged(object eventSender, EventArgs eventArgs)
        {
            DateTime
                startDate,
                startTime;

            DateTime
                now = ConvertLocalTimeToSearchTime(DateTime.Now),
                endDate = now,
                endTime = now;

            // The selected index is cast directly to the enum, so the list's order defines which
            // case runs.
            switch ((EnumTimeFrame)(cboQuickSearch.SelectedIndex))
            {
                case EnumTimeFrame.eCurrentDay:
                    startDate = now;
                    // Parsing only a clock time gives today's date at midnight. The day itself
                    // comes from startDate on the date picker.
                    startTime = DateTime.Parse("12:00:00 AM");
                    break;
                case EnumTimeFrame.ePreviousDay:
                    startDate = now.AddDays(-1);
                    startTime = DateTime.Parse("12:00:00 AM");
                    endDate = now.AddDays(-1);
                    endTime = DateTime.Parse("11:59:59 PM");
                    break;
                // The date and time of each boundary go to separate pickers. At 10:00 on the 5th,
                // this gives a start of the 4th on the date picker and 10:00 on the time picker,
                // and an end at the current moment.
                case EnumTimeFrame.ePrevious24:
                    startDate = now.AddDays(-1);
                    startTime = now.AddHours(-24);
                    break;
                case EnumTimeFrame.ePrevious48:
                    startDate = now.AddDays(-2);
                    startTime = now.AddHours(-48);
                    break;
                // Past week ends now and starts seven days earlier at the same time of day.
                case EnumTimeFrame.eCurrentWeek:
                    startDate = now.AddDays(-7);
                    startTime = now;
                    break;
                // Previous week is the seven days before that. At 14:00 on the 15th, it runs from
                // the 1st at 14:00 to the 8th at 14:00.
                case EnumTimeFrame.ePreviousWeek:
                    startDate = now.AddDays(-14);
                    startTime = now;
                    endDate = now.AddDays(-7);
                    endTime = now;
                    break;
                // AddMonths keeps the day where it can and otherwise clamps it. For example, from
                // 31 March the start becomes the last day of February.
                case EnumTimeFrame.eCurrentMonth:
                    startDate = now.AddMonths(-1);
                    startTime = now;
                    break;
                // No selection (-1) or an unknown index returns early, leaving the pickers
                // unchanged.
                default:
                    return;
            }

            // The pickers are set only after a case has filled all four values.
            dtpFromDate.Value = startDate;
            dtpFromTime.Value = startTime;
            dtpToDate.Value = endDate;
            dtpToTime.Value = endTime;
        }

        private void ChkIgnoreDateTimeRange_CheckedChanged(object sender, EventArgs e)
        {
            RefreshSearchUI();
        }

        /// <summary>
        /// Clears the data report's record set and closes the HTML report.
        /// </summary>
        private void ClearPOSDataReport()
        {
            // Ends the running report query by its handle and drops the record set. Email checks
            // that record set to decide whether there is anything to send.
            CGlobals.KillShell(ref m_oSettings.m_hReportQuery);
            m_oSettings.m_rsReport = null;
        }

        /// <summary>
        /// Clears any data displayed on the report form.
        /// </summary>
        private void ClearReport()
        {
            // make sure that there is not an active browser window
            // open for a report being shown from one of these queries
            if (m_frmSearchResults != null)
            {
                // Closes any child window that is still open, so none of them keeps showing data
                // from a report that is about to be cleared.
                m_frmSearchResults.Close();
            }

            if (_frmVPOSEmailSettings != null)
            {
                _frmVPOSEmailSettings.Close();
            }

            if (_frmVPOSRegisterCameraMap != null)
            {
                _frmVPOSRegisterCameraMap.Close();
            }

            if (_frmVPOSThumbnailBrower != null)
            {
                _frmVPOSThumbnailBrower.Close();
            }

            // Drops the thumbnail fetcher along with the report it served.
            m_oThumbailFetcher = null;

            ClearPOSDataReport();
            m_sCurrentReportName = "";

            // A failure to delete the temporary file is swallowed, so clearing continues even if
            // the file is locked or already gone. The path is reset either way.
            try
            {
                if (File.Exists(m_sTempHTMLFile))
                {
                    File.Delete(m_sTempHTMLFile);
                }
            }
            catch (Exception)
            {
                //ignored
            }
            m_sTempHTMLFile = "";
            // Returns the receipt setting to its default for the next report.
            m_bAllowSeperateReceipts = true;
        }

        /// <summary>
        /// Servers older than the version in the comparison still need SMTP settings loaded
        /// locally. For newer servers, short-circuiting skips LoadEmailSettings entirely. If
        /// loading fails, the user sees a warning and nothing is created.
        /// </summary>
        public void Email()
        {
            // new email interface doesn't require smtp settings in vigilclient.ini.
            if (m_oSettings.Server.Version.CompareTo(new CVersion("8.80.0000")) < 0 && !LoadEmailSettings()) // not configured yet or something is wrong
            {
                VigilMessageBox.Show(Languages.GetLanString("IDS_PR_NO_SMTP_SETTINGS_MSG"),
                    Languages.GetLanString("IDS_ERRORCAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Only one email window exists at a time. A second call while it is open just shows it
            // again.
            if (_frmVPOSEmailSettings == null)
            {
                // the form doesn't exist, create it
                _frmVPOSEmailSettings = new frmVPOSEmailSettings();

                // Clearing the field when the window closes lets the next call build a new window
                // with the current report.
                _frmVPOSEmailSettings.Closed += (s, e) => { _frmVPOSEmailSettings = null; };

                CVPOSException oException = null;
                // Recipients are filled in only on the exception tab, from the exception whose Idx
                // string matches a key in colExceptions.
                if (sstOption.SelectedIndex == 1)
                {
                    var key = m_nExceptionIndex.ToString();

                    if (m_oSettings.colExceptions.ContainsKey(key))
                    {
                        oException = m_oSettings.colExceptions[key.ToLower()];
                    }

                    if (oException != null)
                    {
                        foreach (CVPOSEmailRecipient rec in oException.EmailRecipients)
                        {
                            _frmVPOSEmailSettings.lvwEmailRecipients.Items.Add(rec.Address, rec.Address, "");
                        }
                    }
                }


                // With no record set, the window is not kept, so a later call builds it again with
                // the report content.
                if (m_oSettings.m_rsReport != null)
                {
                    // The header fields come from the site settings so the HTML matches what the
                    // report window shows.
                    var report = new POSHTMLReporter
                                     {
                                         SiteName = m_oSettings.SiteName,
                                         Location = m_oSettings.SiteLocation,
                                         Manager = m_oSettings.ManagerName,
                                         ContactNumber = m_oSettings.ContactNumber,
                                         ServerName = m_oSettings.ServerName,
                                         POSCurrencySymbol = m_oSettings.Server.POSCurrencySymbol
                                     };

                    // The server IP is added only when it differs from the server name, so the
                    // address is not printed twice.
                    if (report.ServerName.CompareTo(m_oSettings.ServerIP) != 0)
                    {
                        report.ServerIP = m_oSettings.ServerIP;
                    }
                    // The total comes from the settings, not from counting the record set here.
                    report.TotalRecords = m_oSettings.TotalRecords.ToString();

                    string html;
                    // Use custom HTML template if selected by administrator.
                    if (m_oSettings.CustomTemplateEnabled)
                    {
                        var temp = "";
                        // The page index is zero-based. When m_bReportIsPaginated is false and the
                        // pager shows page 3, the index is 2. When it is true, the index is always
                        // 0. The page size comes from the pager in both cases.
                        html = report.GenerateReport(m_oSettings.m_rsReport,
                                                     ref temp,
                                                     m_bReportIsPaginated ? 0 : rnPage.Value - 1,
                                                     rnPage.PageSize,
                                                     m_oSettings.TemplateDirectory,
                                                     m_oSettings.CSSDirectory);

                    }
                    else
                    {
                        // Without a custom template, empty template and CSS directories are passed
                        // to the same generator.
                        var temp = "";
                        html = report.GenerateReport(m_oSettings.m_rsReport,
                                                     ref temp,
                                                     m_bReportIsPaginated ? 0 : rnPage.Value - 1,
                                                     rnPage.PageSize,
                                                     "",
                                                     "");

                    }

                    // display the email settings form, the report name as its default subject:
                    _frmVPOSEmailSettings.Display(m_oSettings,
                                                  CreateTextReport(),
                                                  html,
                                                  false,
                                                  m_sCurrentReportName,
                                                  "",
                                                  Languages.GetLanString("IDS_EMAIL_PAGE"));
                }
                else
                {
                    // The window is disposed and not kept, since there is no report to attach.
                    _frmVPOSEmailSettings.Dispose();
                    _frmVPOSEmailSettings = null;
                }
            }
            else
            {
                // the form object already exists, make it visible
                _frmVPOSEmailSettings.Show();
            }
        }
#pragma warning restore 1591
    }
}
