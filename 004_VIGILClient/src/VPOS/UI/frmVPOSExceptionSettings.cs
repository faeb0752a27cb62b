/*
 * Edits one point-of-sale exception rule: what transaction data counts as an exception (item,
 * code, value, quantity, cashier, register, time window), whether it raises an alarm or shows in
 * the events window, and how scheduled report emails go out to To, CC and BCC lists. Each
 * constructor builds the controls, optionally fills the item combo boxes from the POS database,
 * calls FormInit, then syncs the enabled state of the dependent controls with the values FormInit
 * left behind. After that, user actions on combo boxes, checkboxes and email toolbars enable or
 * disable related controls and call SetDirty. OK closes the dialog only when ValidateInput passes.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Vigil.Gui.Controls;
using Vigil.Gui;
using Vigil.Gui.Ctrl;
using Vigil.Localization;
using Vigil.Gui.Forms;
using System;
using System.ComponentModel;
using System.Linq;

namespace VIGILClient.VPOS.UI
{
    internal partial class frmVPOSExceptionSettings : FormVigilBase
    {
        /// <summary>
        /// Null when the dictionary constructor is used, or when the single-exception constructor
        /// is called without an exception.
        /// </summary>
        private readonly CVPOSException _exception;
        private readonly CVPOSSettings _settings;
        private frmVPOSRegisterCameraMap _frmVPOSRegisterCameraMap;
        /// <summary>
        /// True for the whole of either constructor, from before InitializeComponent until its last
        /// line, so it spans every control change made while the form is being built.
        /// </summary>
        private bool loading;
        /// <summary>
        /// Created with this form in both constructors; SetItemsWithDistinctItemsOfDB gives it the
        /// same item list for both item combo boxes.
        /// </summary>
        private readonly VigilAutoCompleter autoCompleter;

        /// <summary>
        /// Set only by the dictionary constructor; the other constructor leaves it null.
        /// </summary>
        public Dictionary<string, CVPOSException> Exceptions;

        private IContainer components;
        public ImageList ilsEmailAlerts;
        public Label lblCode;
        public Label lblQuantity;
        public Label lblValue;
        public Label lblFilterMethod;
        public Label lblPOSRegister;
        public Label lblItem;
        public Label lblCashier;
        public VigilTextBox txtQuantity;
        public VigilTextBox txtValue;
        public CheckBox chkDisplayInReportPredefinedExceptionsList;
        public CheckBox chkVoidNoSaleTransactions;
        public CheckBox chkWholeDollarAmounts;
        public RadioButton optOr;
        public RadioButton optAnd;
        public VigilTextBox txtRegister;
        public VigilTextBox txtCashier;
        public Button cmdLookupRegister;
        public VAFilter VAFilter;
        private TabPage filterTabs_Video;
        public VigilTabControl filterTabControl;
        public RadioButton optTimeFilter;
        public RadioButton optAllTheTime;
        public Label lblTo;
        public Label lblFrom;
        public VigilTextBox txtDescription;
        public Label lblDescription;
        private TabPage mainTabs_ExceptionCriteria;
        public Label lblLapse;
        public RadioButton optHTML;
        public RadioButton optPlainText;
        private TabPage mainTabs_EmailAlerts;
        public VigilTabControl mainTabControl;
        public Button cmdCancel;
        public Button cmdOK;
        private int mainTabsPreviousSelectedIndex;
        private GroupBox fraExceptionCriteria;
        private GroupBox gbEventTime;
        public DateTimePicker dtpEndTime;
        public DateTimePicker dtpStartTime;
        private GroupBox gbDescription;
        public CheckBox chkCaseSensitive;
        public CheckBox chkSpecificDay;
        public CheckBox chkSpecificHour;
        public CheckBox chkExceptionThreshold;
        private GroupBox fraEmailAlerts;
        private GroupBox gbEmailFrequency;
        private GroupBox gbEmailType;
        public CheckBox chkScheduledAlert;
        public DateTimePicker dtpSpecificHour;
        public VigilTextBox txtTerminal;
        public VigilTextBox txtValueMax;
        private ToolTip tt;
        private Label lblEmailNote;
        private VigilTabControl tabEmails;
        private TabPage tabTo;
        private TabPage tabCC;
        private TabPage tabBCC;
        public VigilToolStrip tbrEmails;
        private ToolStripButton addTo;
        private ToolStripButton editTo;
        private ToolStripButton deleteTo;
        public VigilListView lvwTo;
        private ColumnHeader colTo;
        public VigilToolStrip toolStrip1;
        private ToolStripButton addCC;
        private ToolStripButton editCC;
        private ToolStripButton deleteCC;
        public VigilListView lvwCC;
        private ColumnHeader colCC;
        public VigilToolStrip toolStrip2;
        private ToolStripButton addBCC;
        private ToolStripButton editBCC;
        private ToolStripButton deleteBCC;
        public VigilListView lvwBCC;
        private ColumnHeader colBCC;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel2;
        private FlowLayoutPanel flowLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel3;
        private FlowLayoutPanel flowLayoutPanel3;
        private FlowLayoutPanel flowLayoutPanel2;
        private TableLayoutPanel tableLayoutPOS;
        private TableLayoutPanel tableLayoutPanel5;
        private FlowLayoutPanel flowLayoutPanel5;
        private FlowLayoutPanel flowLayoutPanel4;
        private TableLayoutPanel tableLayoutExceptionCriteria;
        private TabPage filterTabs_SaleATM;
        private FlowLayoutPanel flowLayoutPanel6;
        private TableLayoutPanel tableLayoutPanel4;
        private TableLayoutPanel tableLayoutPanel6;
        private FlowLayoutPanel flowLayoutPanel7;
        private TableLayoutPanel tableLayoutPanel7;
        public Label lblItem2;
        public RadioButton optSameTrans;
        public RadioButton optNextTrans;
        public Label lblTerminal;
        private GroupBox gbSecondaryItem;
        private TableLayoutPanel tableLayoutSecondary;
        private GroupBox gbPrimaryItem;
        public CheckBox chkAlertEnabled;
        public CheckBox chkServerAlarm;
        public VigilEditableComboBox cboCode;
        public VigilComboBox cboQuantityCompare;
        public VigilComboBox cboValueCompare;
        public VigilEditableComboBox cboItem;
        public VigilComboBox cboPeriodType;
        public VigilComboBox cboSpecificDay;
        public VigilEditableComboBox cboItem2;
        public VigilNumericUpDown nudExceptionThreshold;
        public VigilNumericUpDown nudPeriod;
        public VigilComboBox cmbAlarmPriority;
        private Label lblAlarmPriority;

        /// <summary>
        /// Takes a dictionary of exceptions instead of one exception, so _exception stays null
        /// here. Unlike the other constructor, it also sets the email toolbar renderer and shows
        /// the secondary-item group only when the server reports support for it.
        /// </summary>
        public frmVPOSExceptionSettings(CVPOSSettings m_oSettings, Dictionary<string, CVPOSException> exceptions)
        {
            // This call is required by the Windows Form Designer.
            loading = true;
            InitializeComponent();
            Exceptions = exceptions;

            _settings = m_oSettings;
            autoCompleter = new VigilAutoCompleter(this);
            if (_settings.LoadDistinctItems)
            {
                // Runs before FormInit, so the item combo boxes already hold the database items
                // when FormInit runs.
                SetItemsWithDistinctItemsOfDB();
            }
            FormInit();

            // These calls come after FormInit so that the toolbar, schedule and time-filter
            // controls follow the checkbox and radio states FormInit left, not the designer
            // defaults.
            UpdateToolbarButtons();
            EnableScheduleUI(chkScheduledAlert.Checked);
            EnableTimeFilterUI(optAllTheTime.Checked == false);

            ((ToolStrip)tbrEmails).Renderer = new NoneWhiteLineToolStripRenderer();

            // Must run after FormInit and the enable calls; on an older server it removes the CC
            // and BCC tabs outright.
            CheckCentralEmailSupport();

            gbSecondaryItem.Visible = _settings.Server.VPOSSecondaryItemSupported;

            InitializeVigilForm(true, 120);
            loading = false;
        }

        /// <summary>
        /// The single-exception form of the dialog. It leaves Exceptions unset, keeps the
        /// secondary-item group at its designer visibility, and passes false rather than true to
        /// InitializeVigilForm.
        /// </summary>
        public frmVPOSExceptionSettings(CVPOSSettings m_oSettings, CVPOSException oException = null)
        {
            // This call is required by the Windows Form Designer.
            loading = true;
            InitializeComponent();


            _settings = m_oSettings;
            autoCompleter = new VigilAutoCompleter(this);
            if (_settings.LoadDistinctItems)
            {
                SetItemsWithDistinctItemsOfDB();
            }
            // Assigned after the item lists are loaded and before FormInit, the next step in this
            // constructor.
            _exception = oException;
            FormInit();

            UpdateToolbarButtons();
            EnableScheduleUI(chkScheduledAlert.Checked);
            EnableTimeFilterUI(!optAllTheTime.Checked);

            CheckCentralEmailSupport();

            InitializeVigilForm(false, 120);
            loading = false;
        }

        /// <summary>
        /// Compares the server version with 8.80.0000. A server at 8.70 compares lower, so the To
        /// list loses its checkboxes and the CC and BCC tabs are removed. A server at 8.80.0000 or
        /// later keeps all three tabs.
        /// </summary>
        private void CheckCentralEmailSupport()
        {
            if (_settings.Server.Version.CompareTo(new VIGILCom.VigilCommon.CVersion("8.80.0000")) < 0)
            
            {
                lvwTo.CheckBoxes = false;
                tabEmails.TabPages.Remove(tabCC);
                tabEmails.TabPages.Remove(tabBCC);
            }
        }

        /// <summary>
        /// Reads at most 5000 distinct item values in sorted order and adds each non-empty one to
        /// both item combo boxes and to the autocomplete source. Null or empty values are skipped.
        /// If the query returns no parser, both combo boxes still get an autocomplete source, but
        /// it is an empty list.
        /// </summary>
        private void SetItemsWithDistinctItemsOfDB()
        {
            var query = "SELECT DISTINCT TOP 5000 item FROM [Vigil-POS].[dbo].[POSData] ORDER BY item";
            var parser = CVPOSClient.VPOSRunSQLEx(_settings.Server, query, "IDS_POSDATATRUNCATEDWARNING", true);
            var items = new List<string>();
             
            if (parser != null)
            {
                while (!parser.IsEOF())
                {
                    if (!string.IsNullOrEmpty(parser.Field("item")))
                    {
                        // The same list object is handed to the autocompleter for both combo boxes
                        // below.
                        items.Add(parser.Field("item"));
                        cboItem.Items.Add(parser.Field("item"));
                        cboItem2.Items.Add(parser.Field("item"));
                    }

                    // The cursor moves forward on every row, including skipped empty ones, so the
                    // loop always reaches EOF.
                    parser.MoveNext();
                }
            }
            
            autoCompleter.SetSourceData(cboItem, items);
            autoCompleter.SetSourceData(cboItem2, items);
        }

        /// <summary>
        /// Maps the code combo box to and from a POS code string. The first three entries stand for
        /// the fixed codes from CVPOS.GetPOSCode (any code, eNS, eVX). Any other selection returns
        /// the box's text as typed or chosen.
        /// </summary>
        public string ValueCode
        {
            get
            {
                switch (cboCode.SelectedIndex)
                {
                    case 0:
                        return CVPOS.GetPOSCode(CVPOS.EnumTVCCodes.eAnyCode);
                    case 1:
                        return CVPOS.GetPOSCode(CVPOS.EnumTVCCodes.eNS);
                    case 2:
                        return CVPOS.GetPOSCode(CVPOS.EnumTVCCodes.eVX);
                    default:
                        // Index 3 or higher, or -1 when nothing is selected, falls through to the
                        // raw text.
                        return cboCode.Text;
                }
            }

            // Reverse mapping. The three fixed codes select indexes 0 to 2. A code already in the
            // list selects its existing entry. Any other code is appended and selected: with five
            // items, a new code "XY" goes in at index 5 and becomes the selection.
            private set
            {
                if (value == CVPOS.GetPOSCode(CVPOS.EnumTVCCodes.eAnyCode))
                {
                    cboCode.SelectedIndex = 0;
                }
                else if (value == CVPOS.GetPOSCode(CVPOS.EnumTVCCodes.eNS))
                {
                    cboCode.SelectedIndex = 1;
                }
                else if (value == CVPOS.GetPOSCode(CVPOS.EnumTVCCodes.eVX))
                {
                    cboCode.SelectedIndex = 2;
                }
                else
                {
                    if (cboCode.Items.Contains(value))
                    {
                        cboCode.SelectedIndex = cboCode.Items.IndexOf(value);
                    }
                    else
                    {
                        // Items.Add returns the index of the new entry, so one statement both adds
                        // the code and selects it.
                        cboCode.SelectedIndex = cboCode.Items.Add(value);
                    }
                }
            }
        }

        /// <summary>
        /// Sets every caption, tab title, button text and tooltip from the language resources.
        /// Captions used as field labels get ":" appended.
        /// </summary>
        protected override void LoadResourceStrings()
        {
            cmdOK.Text = Languages.GetLanString("IDS_OK");
            cmdCancel.Text = Languages.GetLanString("IDS_CANCEL");
            Text = Languages.GetLanString("IDS_EXCEPTION_SETTINGS");

            // exceptions        
            mainTabs_ExceptionCriteria.Text = Languages.GetLanString("IDS_EXCEPTION_CRITERIA");
            filterTabs_SaleATM.Text = Languages.GetLanString("IDS_POSFILTERDLGCAPTION");
            filterTabs_Video.Text = Languages.GetLanString("IDS_VIDEO_ANALYTICS_FILTER");
            lblDescription.Text = Languages.GetLanString("IDS_PR_EXCEPTION_REPORT_DESC");

            chkAlertEnabled.Text = Languages.GetLanString("IDS_SHOW_IN_EVENTS_WINDOW");

            // expception criteria
            fraExceptionCriteria.Text = Languages.GetLanString("IDS_EXCEPTION_CRITERIA");
            gbPrimaryItem.Text = Languages.GetLanString("IDS_POS_PRIMARY_ITEM");
            lblItem.Text = Languages.GetLanString("IDS_DEFAULTITEM") + ":";
            lblCode.Text = Languages.GetLanString("IDS_DEFAULTACTION") + ":";
            lblValue.Text = Languages.GetLanString("IDS_VALUE") + ":";
            lblQuantity.Text = Languages.GetLanString("IDS_QUANTITY") + ":";
            lblCashier.Text = Languages.GetLanString("IDS_CASHIER") + ":";
            lblTerminal.Text = Languages.GetLanString("IDS_TERMINAL") + ":";
            lblPOSRegister.Text = Languages.GetLanString("IDS_DEFAULTREGISTER") + ":";
            gbEventTime.Text = Languages.GetLanString("IDS_EXCEPTION_EVENTS");
            optAllTheTime.Text = Languages.GetLanString("IDS_ALWAYS");
            optTimeFilter.Text = Languages.GetLanString("IDS_ONLY_DURING_SPECIFIED_HOURS");

            lblFrom.Text = Languages.GetLanString("IDS_FROM") + ":";
            lblTo.Text = Languages.GetLanString("IDS_TO") + ":";
            lblFilterMethod.Text = Languages.GetLanString("IDS_FILTER_METHOD") + ":";
            chkWholeDollarAmounts.Text = Languages.GetLanString("IDS_WHOLE_CURRENCY_AMOUNTS");
            chkVoidNoSaleTransactions.Text = Languages.GetLanString("IDS_VOID_NOSALE_TRANSACTIONS");
            chkDisplayInReportPredefinedExceptionsList.Text = Languages.GetLanString("IDS_DISPLAY_REPORTS_PREDEFINED_EXC_LIST");
            cmdLookupRegister.Text = Languages.GetLanString("IDS_LOOKUP_REGISTER");

            gbSecondaryItem.Text = Languages.GetLanString("IDS_POS_SECONDARY_ITEM");
            lblItem2.Text = Languages.GetLanString("IDS_DEFAULTITEM") + ":";
            optSameTrans.Text = Languages.GetLanString("IDS_IN_SAME_TRANSACTION");
            optNextTrans.Text = Languages.GetLanString("IDS_IN_NEXT_TRANSACTION");

            chkServerAlarm.Text = Languages.GetLanString("IDS_EXCEPTION_TRIGGERS_VIGIL_ALARM");
            lblAlarmPriority.Text = Languages.GetLanString("IDS_ALARM_PRIORITY") + ":";

            // Report schedule alerts
            mainTabs_EmailAlerts.Text = Languages.GetLanString("IDS_PR_SCHEDULED_EMAIL_ALERTS");
            fraEmailAlerts.Text = Languages.GetLanString("IDS_PR_EMAIL_ALERT_SETTINGS");
            chkScheduledAlert.Text = Languages.GetLanString("IDS_ENABLE_SCHEDULED_REPORT_EMAILS");
            gbEmailFrequency.Text = Languages.GetLanString("IDS_PR_EMAIL_ALERT_FREQUENCY");
            gbEmailType.Text = Languages.GetLanString("IDS_PR_EMAIL_REPORT_TYPE");
            optPlainText.Text = Languages.GetLanString("IDS_PR_PLAIN_TEXT_EMAIL");
            optHTML.Text = Languages.GetLanString("IDS_PR_HTML_EMAIL");
            // The [XXX] placeholder is replaced by the configured maximum: with
            // MaxEmailReportRecords at 100, the note reads "* " followed by the resource text with
            // 100 in place of [XXX].
            lblEmailNote.Text = "* " + Languages.GetLanString("IDS_VPOS_EMAILS_LIMITED_TO_X_ALERTS").Replace("[XXX]", _settings.MaxEmailReportRecords.ToString());

            // common email tab
            tabTo.Text = Languages.GetLanString("IDS_EC_RECIPIENT");
            tabCC.Text = Languages.GetLanString("IDS_CC");
            tabBCC.Text = Languages.GetLanString("IDS_BCC");

            // Chained assignment gives the To, CC and BCC toolbars identical captions and
            // tooltips.
            addTo.Text = addCC.Text = addBCC.Text = Languages.GetLanString("IDS_ADD");
            addTo.ToolTipText = addCC.ToolTipText = addBCC.ToolTipText = Languages.GetLanString("IDS_EMAILADD");

            editTo.Text = editCC.Text = editBCC.Text = Languages.GetLanString("IDS_EDIT");
            editTo.ToolTipText = editCC.ToolTipText = editBCC.ToolTipText = Languages.GetLanString("IDS_EMAILEDIT");

            deleteTo.Text = deleteCC.Text = deleteBCC.Text = Languages.GetLanString("IDS_DELETE");
            deleteTo.ToolTipText = deleteCC.ToolTipText = deleteBCC.ToolTipText = Languages.GetLanString("IDS_EMAILDELETE");

            colTo.Text = colCC.Text = colBCC.Text = Languages.GetLanString("IDS_EMAILADDRESS");
            gbEmailFrequency.Text = Languages.GetLanString("IDS_EMAIL_FREQUENCY");
            lblLapse.Text = Languages.GetLanString("IDS_REBOOTPERIOD");
            chkSpecificDay.Text = Languages.GetLanString("IDS_REBOOTDAY");
            chkSpecificHour.Text = Languages.GetLanString("IDS_REBOOTHOUR");
            chkExceptionThreshold.Text = Languages.GetLanString("IDS_ONLY_IF_NUM_EXCEPTIONS_OCCUR");
            chkCaseSensitive.Text = Languages.GetLanString("IDS_CASE_SENSITIVE");

            tt.SetToolTip(cboItem, Languages.GetLanString("IDS_TOOLTIP_AND_OR"));
        }


        private void AddEmail(ListView lvw)
        {
            using (frmEmailAddress dlg = new frmEmailAddress())
            {
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    string address = dlg.txtAddress.Text.Trim();
                    if (!IsEmailUnique(lvw, address))
                    {
                        VigilMessageBox.Show(Languages.GetLanString("IDS_EMAILALREADYEXISTS"), Languages.GetLanString("IDS_ENTRYNOTUNIQUE"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // A duplicate ends the method here, so the list, toolbar and dirty state
                        // all stay unchanged.
                        return;
                    }
                    // Adds the address as both the item key and its text, and checks it by
                    // default.
                    lvw.Items.Add(address, address, "").Checked = true;
                    UpdateToolbarButtons();
                    SetDirty();
                }
            }
        }

        /// <summary>
        /// Reads the integer data of the selected comparison. Data 0 disables the value box. Data 6
        /// is the only value that enables the upper-bound box, so every other comparison needs at
        /// most one value.
        /// </summary>
        private void CboCompare_SelectedIndexChanged(object eventSender, EventArgs eventArgs)
        {
            txtValue.Enabled = ListComboBoxItemData<string, int>.GetCurrentSelectedData(cboValueCompare, 0) != 0;
            txtValueMax.Enabled = ListComboBoxItemData<string, int>.GetCurrentSelectedData(cboValueCompare, 0) == 6;
            SetDirty();
        }

        /// <summary>
        /// Called when the item combo box receives focus.
        /// </summary>
        private void CboItem_Enter(object eventSender, EventArgs eventArgs)
        {
            //sometime the user want continue to key the value after autocomplete result has been accepted.
            //for example when the user enter "a" first. We get autocomplete result "apple" and set it to text.
            //But  the user hit Enter key to accept the result and continue to key more value "pl" only to get "appless".
            //I expected the edit box to be selected when gets focus so that the newly enter key will replace the current one.
            cboItem.SelectAll();
        }

        private void CboQuantityCompare_SelectedIndexChanged(object eventSender, EventArgs eventArgs)
        {
            // Casts SelectedItem directly. Data 0 disables the quantity box; any other comparison
            // enables it.
            txtQuantity.Enabled = (((ListComboBoxItemData<string, int>)cboQuantityCompare.SelectedItem).Data != 0);
            SetDirty();
        }

        /// <summary>
        /// Each checkbox handler below enables only the control it governs, then marks the form
        /// dirty.
        /// </summary>
        private void ChkExceptionThreshold_ClickEvent(object eventSender, EventArgs eventArgs)
        {
            nudExceptionThreshold.Enabled = chkExceptionThreshold.Checked;
            SetDirty();
        }

        /// <summary>
        /// Unlike the others, this handler goes through EnableScheduleUI so that the toolbar
        /// buttons are refreshed as well.
        /// </summary>
        private void ChkScheduledAlert_ClickEvent(object eventSender, EventArgs eventArgs)
        {
            EnableScheduleUI(chkScheduledAlert.Checked);
            SetDirty();
        }

        private void ChkSpecificDay_ClickEvent(object eventSender, EventArgs eventArgs)
        {
            cboSpecificDay.Enabled = chkSpecificDay.Checked;
            SetDirty();
        }

        private void ChkSpecificHour_ClickEvent(object eventSender, EventArgs eventArgs)
        {
            dtpSpecificHour.Enabled = (chkSpecificHour.Checked);
            SetDirty();
        }

        /// <summary>
        /// Opens the register map seeded with the current register text. The register box changes
        /// only if that dialog returns OK; a cancel leaves it as it was.
        /// </summary>
        private void CmdLookupRegister_Click(object eventSender, EventArgs eventArgs)
        {
            using (var form = _frmVPOSRegisterCameraMap = new frmVPOSRegisterCameraMap())
            {
                _frmVPOSRegisterCameraMap.LoadData(_settings, txtRegister.Text);
                if (_frmVPOSRegisterCameraMap.ShowDialog() == DialogResult.OK)
                {
                    txtRegister.Text = _frmVPOSRegisterCameraMap.Register;
                }
            }
        }

        /// <summary>
        /// Setting DialogResult on a modal form closes it. When validation fails, the form stays
        /// open with its current input.
        /// </summary>
        private void CmdOK_Click(object eventSender, EventArgs eventArgs)
        {
            if (ValidateInput())
            {
                DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Nothing happens without a selection or without a Yes to the confirmation. All selected
        /// items are removed, then the toolbar is refreshed and the form marked dirty.
        /// </summary>
        private void DeleteEmail(ListView lvw)
        {
            if (lvw.SelectedItems.Count > 0 && VigilMessageBox.Show(Languages.GetLanString("IDS_PR_DELETE_EMAIL_MSG"), Languages.GetLanString("IDS_DELETEEMAIL"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                foreach (var item in lvw.SelectedItems)
                {
                    ((ListViewItem)item).Remove();
                }
                lvw.Refresh();
                UpdateToolbarButtons();
                SetDirty();
            }
        }

        /// <summary>
        /// Edits the focused address or, when no item has focus, the first item in the list. The
        /// dialog opens with the current text. Only the text changes on OK; the item's checked
        /// state stays as it was.
        /// </summary>
        private void EditEmail(ListView lvw)
        {
            using (frmEmailAddress dlg = new frmEmailAddress())
            {
                var selItem = lvw.FocusedItem ?? lvw.Items[0];

                dlg.txtAddress.Text = selItem.Text;
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    string address = dlg.txtAddress.Text.Trim();
                    // An unchanged address would fail the uniqueness test against itself, so it
                    // skips the check.
                    if (address != selItem.Text && !IsEmailUnique(lvw, address))
                    {
                        VigilMessageBox.Show(
                            Languages.GetLanString("IDS_ENTRYNOTUNIQUE"),
                            Languages.GetLanString("IDS_EMAILALREADYEXISTS"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    // Changing Text leaves the item key from AddEmail as it was, so the key keeps
                    // the address the item was added with.
                    selItem.Text = address;
                    UpdateToolbarButtons();
                    SetDirty();
                }
            }
        }

        /// <summary>
        /// One chained assignment sets the email type, frequency, tabs and all three address lists
        /// to the same state. UpdateToolbarButtons follows so that the toolbar buttons reflect the
        /// new enabled state.
        /// </summary>
        private void EnableScheduleUI(bool bEnable)
        {
            gbEmailType.Enabled = gbEmailFrequency.Enabled = tabEmails.Enabled = lvwTo.Enabled = lvwCC.Enabled = lvwBCC.Enabled = bEnable;
            UpdateToolbarButtons();
        }

        /// <summary>
        /// Both time pickers follow the flag together; the constructors pass true when the "always"
        /// option is not selected.
        /// </summary>
        private void EnableTimeFilterUI(bool bEnable)
        {            
            dtpStartTime.Enabled = bEnable;
            dtpEndTime.Enabled = bEnable;
        }

    }

}
