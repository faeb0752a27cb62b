/*
 * A dialog for editing one set of shift analysis search criteria: item text, value comparison with
 * an optional upper bound, whole-value flag, quantity comparison, code, and AND/OR combination.
 * The constructor builds the controls, then LoadCriteria copies a criteria object (or zero
 * currency defaults) into them. GetCriteria reads the controls back into a new criteria object.
 * BtnOK_Click closes the dialog only when that object is not empty. BtnCopyFromVpos_Click lets the
 * user pick a V-POS exception and feeds its fields through the same LoadCriteria path.
 */
#pragma warning disable IDE0079
#pragma warning disable CA1416 // Validate platform compatibility

using System;
using System.Windows.Forms;
using Vigil.Gui;
using Vigil.Gui.Forms;
using Vigil.Gui.Ctrl;
using Vigil.Utils;
using VIGILClient.VIGILCom.VigilCommon;
using System.Linq;

namespace VIGILClient.VPOS.ShiftAnalysis.V2
{
    public class frmShiftAnalysisQueryEditor : FormVigilBase
    {
        /// <summary>
        /// Formats and parses the POS currency strings shown in the value boxes, and is passed on
        /// to load V-POS settings.
        /// </summary>
        private readonly CServer server;
        private System.ComponentModel.IContainer components;
        public Label lblItem;
        public Label lblValue;
        public VigilComboBox cboValueCompare;
        public Label lblQuantity;
        public VigilComboBox cboQuantityCompare;
        public VigilTextBox txtQuantity;
        public Label lblCode;
        public VigilTextBox txtValue;
        public CheckBox chkCaseSensitive;
        private System.Windows.Forms.TextBox txtItem;
        private System.Windows.Forms.TableLayoutPanel tableLayoutFilter;
        private System.Windows.Forms.TextBox txtCode;
        private System.Windows.Forms.GroupBox gbFilter;
        private System.Windows.Forms.TableLayoutPanel tableLayoutMain;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        public VigilTextBox txtValueMax;
        public Label lblFilterMethod;
        private System.Windows.Forms.RadioButton optAnd;
        private System.Windows.Forms.RadioButton optOr;
        private CheckBox chkWholeValue;
        private Button btnCopyFromVpos;
        
        /// <summary>
        /// InitializeComponent must run before LoadCriteria because LoadCriteria writes into the
        /// controls it creates. A null criteria leaves every control at its designer default except
        /// the two value boxes.
        /// </summary>
        public frmShiftAnalysisQueryEditor(CServer server, ShiftAnalysisSearchCriteria criteria = null)
        {
            this.server = server;
            InitializeComponent();
            InitializeVigilForm(false, 120);
            LoadCriteria(criteria);
        }

        /// <summary>
        /// Builds a fresh criteria object on each call. Substring(1) drops the first character of
        /// each value text, so for a text such as "$12.50" the parsed number is 12.5. An empty box
        /// throws, and an unparsable remainder becomes 0. Each combo box must have a selected item,
        /// or the cast and Data access fail.
        /// </summary>
        public ShiftAnalysisSearchCriteria GetCriteria()
        {
            return new ShiftAnalysisSearchCriteria()
            {
                Item = txtItem.Text.Trim(), ItemCaseSensitive = chkCaseSensitive.Checked,
                ValueCompareType = ((ListComboBoxItemData<string, CGlobals.EnumPriceCompareType>)cboValueCompare.SelectedItem).Data,
                ValueNum = NoneExceptionConvert.ToDoubleWithDefault(txtValue.Text.Substring(1), 0),
                ValueNumMax = NoneExceptionConvert.ToDoubleWithDefault(txtValueMax.Text.Substring(1), 0),
                WholeValue = chkWholeValue.Checked,
                QuantityCompareType = ((ListComboBoxItemData<string, CGlobals.EnumPriceCompareType>)cboQuantityCompare.SelectedItem).Data,
                Quantity = NoneExceptionConvert.ToDoubleWithDefault(txtQuantity.Text, 0),
                Code = txtCode.Text.Trim(),
                FilterOr = optOr.Checked,
            };
        }

        /// <summary>
        /// Fills both comparison lists in a fixed order with eCompareNone first.
        /// CboQuantityCompare_SelectedIndexChanged relies on that position rather than the enum
        /// value. The quantity list offers no "between" entry, so it never needs an upper bound.
        /// </summary>
        protected override void LoadResourceStrings()
        {
            base.LoadResourceStrings();
            this.Text = Vigil.Localization.Languages.GetLanString("IDS_EDIT_SEARCH_CRITERIA");
            gbFilter.Text = Vigil.Localization.Languages.GetLanString("IDS_SEARCH_CRITERIA");
            lblItem.Text = Vigil.Localization.Languages.GetLanString("IDS_POSITEM") + ":";
            chkCaseSensitive.Text = Vigil.Localization.Languages.GetLanString("IDS_CASE_SENSITIVE");
            lblValue.Text = Vigil.Localization.Languages.GetLanString("IDS_VALUE") + ":";
            cboValueCompare.Items.Add(new ListComboBoxItemData<string, CGlobals.EnumPriceCompareType>(Vigil.Localization.Languages.GetLanString("IDS_ANY_PRICE"), CGlobals.EnumPriceCompareType.eCompareNone));
            cboValueCompare.Items.Add(new ListComboBoxItemData<string, CGlobals.EnumPriceCompareType>(Vigil.Localization.Languages.GetLanString("IDS_GREATER_THAN"), CGlobals.EnumPriceCompareType.eStrictlyGreater));
            cboValueCompare.Items.Add(new ListComboBoxItemData<string, CGlobals.EnumPriceCompareType>(Vigil.Localization.Languages.GetLanString("IDS_GREATER_EQUAL"), CGlobals.EnumPriceCompareType.eGreaterOrEqual));
            cboValueCompare.Items.Add(new ListComboBoxItemData<string, CGlobals.EnumPriceCompareType>(Vigil.Localization.Languages.GetLanString("IDS_EQUAL"), CGlobals.EnumPriceCompareType.eEqualTo));
            cboValueCompare.Items.Add(new ListComboBoxItemData<string, CGlobals.EnumPriceCompareType>(Vigil.Localization.Languages.GetLanString("IDS_LESS_EQUAL"), CGlobals.EnumPriceCompareType.eLessOrEqual));
            cboValueCompare.Items.Add(new ListComboBoxItemData<string, CGlobals.EnumPriceCompareType>(Vigil.Localization.Languages.GetLanString("IDS_LESS_THAN"), CGlobals.EnumPriceCompareType.eStrictlyLess));
            cboValueCompare.Items.Add(new ListComboBoxItemData<string, CGlobals.EnumPriceCompareType>(Vigil.Localization.Languages.GetLanString("IDS_BETWEEN"), CGlobals.EnumPriceCompareType.eBetween));
            // Moving the selection from -1 to 0 raises CboValueCompare_SelectedIndexChanged, which
            // zeroes and disables both value boxes.
            cboValueCompare.SelectedIndex = 0;
            lblQuantity.Text = Vigil.Localization.Languages.GetLanString("IDS_QUANTITY") + ":";
            cboQuantityCompare.Items.Add(new ListComboBoxItemData<string, CGlobals.EnumPriceCompareType>(Vigil.Localization.Languages.GetLanString("IDS_ANY_QUANTITY"), CGlobals.EnumPriceCompareType.eCompareNone));
            cboQuantityCompare.Items.Add(new ListComboBoxItemData<string, CGlobals.EnumPriceCompareType>(Vigil.Localization.Languages.GetLanString("IDS_GREATER_THAN"), CGlobals.EnumPriceCompareType.eStrictlyGreater));
            cboQuantityCompare.Items.Add(new ListComboBoxItemData<string, CGlobals.EnumPriceCompareType>(Vigil.Localization.Languages.GetLanString("IDS_GREATER_EQUAL"), CGlobals.EnumPriceCompareType.eGreaterOrEqual));
            cboQuantityCompare.Items.Add(new ListComboBoxItemData<string, CGlobals.EnumPriceCompareType>(Vigil.Localization.Languages.GetLanString("IDS_EQUAL"), CGlobals.EnumPriceCompareType.eEqualTo));
            cboQuantityCompare.Items.Add(new ListComboBoxItemData<string, CGlobals.EnumPriceCompareType>(Vigil.Localization.Languages.GetLanString("IDS_LESS_EQUAL"), CGlobals.EnumPriceCompareType.eLessOrEqual));
            cboQuantityCompare.Items.Add(new ListComboBoxItemData<string, CGlobals.EnumPriceCompareType>(Vigil.Localization.Languages.GetLanString("IDS_LESS_THAN"), CGlobals.EnumPriceCompareType.eStrictlyLess));
            cboQuantityCompare.SelectedIndex = 0;
            chkWholeValue.Text = Vigil.Localization.Languages.GetLanString("IDS_WHOLE_CURRENCY_AMOUNTS");
            lblCode.Text = Vigil.Localization.Languages.GetLanString("IDS_CODE") + ":";
            lblFilterMethod.Text = Vigil.Localization.Languages.GetLanString("IDS_FILTER_METHOD") + ":";
            btnCopyFromVpos.Text = Vigil.Localization.Languages.GetLanString("IDS_COPY_FROM_VPOS_EXCEPTION");
            btnOK.Text = Vigil.Localization.Languages.GetLanString("IDS_OK");
            btnCancel.Text = Vigil.Localization.Languages.GetLanString("IDS_CANCEL");
        }

        /// <summary>
        /// Each comparison loop selects the first item whose Data equals the stored type. If
        /// nothing matches, the current selection is kept.
        /// </summary>
        private void LoadCriteria(ShiftAnalysisSearchCriteria criteria)
        {
            if (criteria == null)
            {
                txtValue.Text = server.DecimalToPOSCurrencyString(0m);
                txtValueMax.Text = server.DecimalToPOSCurrencyString(0m);
            }
            else
            {
                txtItem.Text = criteria.Item;
                chkCaseSensitive.Checked = criteria.ItemCaseSensitive;

                for (int i = 0; i < cboValueCompare.Items.Count; ++i)
                {
                    if (((ListComboBoxItemData<string, CGlobals.EnumPriceCompareType>)cboValueCompare.Items[i]).Data == criteria.ValueCompareType) {
                        cboValueCompare.SelectedIndex = i;
                        break;
                    }
                }
                // These values are written after the combo selection because that selection raises
                // the change handler, which may reset the boxes to zero. Writing them first would
                // lose the loaded numbers.
                txtValue.Text = server.DecimalToPOSCurrencyString((decimal)criteria.ValueNum);
                txtValueMax.Text = server.DecimalToPOSCurrencyString((decimal)criteria.ValueNumMax);
                chkWholeValue.Checked = criteria.WholeValue;

                for (int i = 0; i < cboQuantityCompare.Items.Count; ++i)
                {
                    if (((ListComboBoxItemData<string, CGlobals.EnumPriceCompareType>)cboQuantityCompare.Items[i]).Data == criteria.QuantityCompareType) {
                        cboQuantityCompare.SelectedIndex = i;
                        break;
                    }
                }
                txtQuantity.Text = criteria.Quantity.ToString();
                txtCode.Text = criteria.Code;
                // Both radio buttons are set explicitly so the AND default from the designer
                // cannot survive alongside a checked OR.
                optOr.Checked = criteria.FilterOr;
                optAnd.Checked = !criteria.FilterOr;
            }
        }

        /// <summary>
        /// Rejects criteria whose IsEmpty is true and shows an information prompt. Returning false
        /// keeps the dialog open.
        /// </summary>
        private bool ValidateSettings()
        {
            // Validate search criteria
            if (GetCriteria().IsEmpty())
            {
                VigilMessageBox.Show(Vigil.Localization.Languages.GetLanString("IDS_EMPTY_SHIFT_ANALYSIS_FILTER_PROMPT"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Selecting "any" zeroes and disables the value box. Every choice other than "between"
        /// zeroes and disables the maximum box. For example, "greater than" enables only txtValue,
        /// while "between" enables both boxes.
        /// </summary>
        private void CboValueCompare_SelectedIndexChanged(object sender, EventArgs e)
        {
            var valueCompareType = ((ListComboBoxItemData<string, CGlobals.EnumPriceCompareType>)cboValueCompare.SelectedItem).Data;

            // Only enable the Value TextBox if selected Outcome is not "Any Amount"
            if (valueCompareType == CGlobals.EnumPriceCompareType.eCompareNone)
            {
                txtValue.Text = server.DecimalToPOSCurrencyString(0m);
                txtValue.Enabled = false;
            }
            else
            {
                txtValue.Enabled = true;
            }

            // Only enable the second Value TextBox if the selected Outcome is "Between"
            if (valueCompareType != CGlobals.EnumPriceCompareType.eBetween) {
                txtValueMax.Text = server.DecimalToPOSCurrencyString(0m);
                txtValueMax.Enabled = false;
            } else {
                txtValueMax.Enabled = true;
            }
        }

        /// <summary>
        /// Tests index 0 rather than the item's Data, so this only means eCompareNone while that
        /// entry stays first in the list.
        /// </summary>
        private void CboQuantityCompare_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only enable the Quantity TextBox if selected Outcome is not "Any Amount"
            if (cboQuantityCompare.SelectedIndex == 0) {
                txtQuantity.Text = "0";
                txtQuantity.Enabled = false;
            } else {
                txtQuantity.Enabled = true;
            }
        }
        
        /// <summary>
        /// Round-trips the text through the server's parse and format so it is always shown as a
        /// POS currency string. The event is never cancelled, so focus can always leave the box.
        /// </summary>
        private void ValueTextbox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            var textBox = (TextBox)sender;
            textBox.Text = server.DecimalToPOSCurrencyString(server.POSCurrencyStringToDecimal(textBox.Text));
        }

        /// <summary>
        /// Only typed characters are filtered. Digits, minus, period, comma and backspace pass, and
        /// anything else is swallowed by setting Handled. The allowed characters can still form
        /// unparsable text, which GetCriteria turns into 0.
        /// </summary>
        private void NumericTextbox_KeyPress(object sender, KeyPressEventArgs e)
        {
            const string validChars = "0123456789-.,";
            // Allow only numeric values in this textbox
            const char backspace = (char)8;
            if (validChars.IndexOf(e.KeyChar) == -1 && e.KeyChar != backspace)
            {
                e.Handled = true;
            }
        }
        
        /// <summary>
        /// Trimming on leaving the box keeps the displayed text equal to what GetCriteria stores.
        /// </summary>
        private void TxtItem_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            txtItem.Text = txtItem.Text.Trim();
        }

        private void TxtCode_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            txtCode.Text = txtCode.Text.Trim();
        }
        
        /// <summary>
        /// Does nothing if the V-POS settings cannot be loaded. The exception collection is loaded
        /// into those settings before its values are listed. The using declaration disposes the
        /// selection dialog at the end of the method.
        /// </summary>
        private void BtnCopyFromVpos_Click(object sender, EventArgs e)
        {
            // Get reference to V-POS settings
            var vposSettings = CVPOSClient.VPOSLoadSettingsData(server, true);
            if (vposSettings != null)
            {
                CVPOSClient.VPOSLoadExceptionCollection(vposSettings);
                // Get a list of V-POS exceptions for popup selection
                using var dlg = new frmSelectVPOSException(vposSettings.colExceptions.Values.ToList());
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // Copy values from the selected V-POS exceptions to this form controls
                    var exception = dlg.SelectedException;
                    var criteria = new ShiftAnalysisSearchCriteria()
                    {
                        Item = exception.Item, ItemCaseSensitive = exception.ItemCaseSensitive,
                        ValueCompareType = exception.CompareType, ValueNum = (double)exception.Price, ValueNumMax = (double)exception.PriceMax, WholeValue = exception.WholeDollarAmounts,
                        QuantityCompareType = exception.QuantityCompareType,
                    };
                    // The exception's quantity is copied only when a quantity comparison is set.
                    // Otherwise the criteria keeps whatever value it was constructed with.
                    if (criteria.QuantityCompareType != CGlobals.EnumPriceCompareType.eCompareNone) {
                        criteria.Quantity = (double)exception.Quantity;
                    }
                    criteria.Code = exception.Code;
                    // The V-POS exception stores an AND flag, so it is inverted into this form's
                    // OR flag.
                    criteria.FilterOr = !exception.FilterConjunctionAND;
                    
                    // Replaces every field on the form, including both comparison selections and
                    // the AND/OR choice, with the copied exception's values.
                    LoadCriteria(criteria);
                }
            }
        }

        /// <summary>
        /// btnOK has no DialogResult in the designer, so the form closes only when validation
        /// succeeds. btnCancel closes it through its own DialogResult.Cancel.
        /// </summary>
        private void BtnOK_Click(object sender, EventArgs e)
        {
            bool bValidated = ValidateSettings();

            if (bValidated) {
                DialogResult = DialogResult.OK;
            }
        }
        
        /// <summary>
        /// Disposes the designer component container, when one exists, before the base form is
        /// disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// Designer layout and event wiring. The three numeric boxes start disabled, and AND is
        /// checked by default. Only txtValue and txtValueMax get the currency Validating handler,
        /// so txtQuantity is never reformatted.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmShiftAnalysisQueryEditor));
            this.lblItem = new System.Windows.Forms.Label();
            this.lblValue = new System.Windows.Forms.Label();
            this.cboValueCompare = new VigilComboBox();
            this.lblQuantity = new System.Windows.Forms.Label();
            this.cboQuantityCompare = new VigilComboBox();
            this.txtQuantity = new VigilTextBox();
            this.lblCode = new System.Windows.Forms.Label();
            this.txtValue = new VigilTextBox();
            this.chkCaseSensitive = new System.Windows.Forms.CheckBox();
            this.txtItem = new System.Windows.Forms.TextBox();
            this.tableLayoutFilter = new System.Windows.Forms.TableLayoutPanel();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.txtValueMax = new VigilTextBox();
            this.lblFilterMethod = new System.Windows.Forms.Label();
            this.optAnd = new System.Windows.Forms.RadioButton();
            this.optOr = new System.Windows.Forms.RadioButton();
            this.chkWholeValue = new System.Windows.Forms.CheckBox();
            this.gbFilter = new System.Windows.Forms.GroupBox();
            this.tableLayoutMain = new System.Windows.Forms.TableLayoutPanel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCopyFromVpos = new System.Windows.Forms.Button();
            this.tableLayoutFilter.SuspendLayout();
            this.gbFilter.SuspendLayout();
            this.tableLayoutMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblItem
            // 
            this.lblItem.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblItem.AutoSize = true;
            this.lblItem.BackColor = System.Drawing.SystemColors.Control;
            this.lblItem.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblItem.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblItem.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblItem.Location = new System.Drawing.Point(3, 7);
            this.lblItem.Name = "lblItem";
            this.lblItem.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblItem.Size = new System.Drawing.Size(39, 13);
            this.lblItem.TabIndex = 46;
            this.lblItem.Text = "_Item:";
            // 
            // lblValue
            // 
            this.lblValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblValue.AutoSize = true;
            this.lblValue.BackColor = System.Drawing.SystemColors.Control;
            this.lblValue.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblValue.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblValue.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblValue.Location = new System.Drawing.Point(3, 34);
            this.lblValue.Name = "lblValue";
            this.lblValue.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblValue.Size = new System.Drawing.Size(43, 13);
            this.lblValue.TabIndex = 49;
            this.lblValue.Text = "_Value:";
            // 
            // cboValueCompare
            // 
            this.cboValueCompare.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cboValueCompare.BackColor = System.Drawing.SystemColors.Window;
            this.tableLayoutFilter.SetColumnSpan(this.cboValueCompare, 2);
            this.cboValueCompare.Cursor = System.Windows.Forms.Cursors.Default;
            this.cboValueCompare.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboValueCompare.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cboValueCompare.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cboValueCompare.Location = new System.Drawing.Point(89, 30);
            this.cboValueCompare.Name = "cboValueCompare";
            this.cboValueCompare.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cboValueCompare.Size = new System.Drawing.Size(142, 21);
            this.cboValueCompare.TabIndex = 39;
            this.cboValueCompare.SelectedIndexChanged += new System.EventHandler(CboValueCompare_SelectedIndexChanged);
            // 
            // lblQuantity
            // 
            this.lblQuantity.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblQuantity.AutoSize = true;
            this.lblQuantity.BackColor = System.Drawing.SystemColors.Control;
            this.lblQuantity.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblQuantity.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblQuantity.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblQuantity.Location = new System.Drawing.Point(3, 84);
            this.lblQuantity.Name = "lblQuantity";
            this.lblQuantity.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblQuantity.Size = new System.Drawing.Size(59, 13);
            this.lblQuantity.TabIndex = 48;
            this.lblQuantity.Text = "_Quantity:";
            // 
            // cboQuantityCompare
            // 
            this.cboQuantityCompare.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cboQuantityCompare.BackColor = System.Drawing.SystemColors.Window;
            this.tableLayoutFilter.SetColumnSpan(this.cboQuantityCompare, 2);
            this.cboQuantityCompare.Cursor = System.Windows.Forms.Cursors.Default;
            this.cboQuantityCompare.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboQuantityCompare.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cboQuantityCompare.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cboQuantityCompare.Location = new System.Drawing.Point(89, 80);
            this.cboQuantityCompare.Name = "cboQuantityCompare";
            this.cboQuantityCompare.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cboQuantityCompare.Size = new System.Drawing.Size(142, 21);
            this.cboQuantityCompare.TabIndex = 33;
            this.cboQuantityCompare.SelectedIndexChanged += new System.EventHandler(CboQuantityCompare_SelectedIndexChanged);
            // 
            // txtQuantity
            // 
            this.txtQuantity.AcceptOnlyNumber = false;
            this.txtQuantity.AcceptsReturn = true;
            this.txtQuantity.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtQuantity.AutoSelectAll = true;
            this.txtQuantity.BackColor = System.Drawing.SystemColors.Window;
            this.txtQuantity.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtQuantity.Enabled = false;
            this.txtQuantity.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtQuantity.Location = new System.Drawing.Point(237, 80);
            this.txtQuantity.MaxLength = 10;
            this.txtQuantity.Name = "txtQuantity";
            this.txtQuantity.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtQuantity.Size = new System.Drawing.Size(56, 21);
            this.txtQuantity.TabIndex = 41;
            this.txtQuantity.Text = "0";
            this.txtQuantity.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtQuantity.KeyPress += new System.Windows.Forms.KeyPressEventHandler(NumericTextbox_KeyPress);
            // 
            // lblCode
            // 
            this.lblCode.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblCode.AutoSize = true;
            this.lblCode.BackColor = System.Drawing.SystemColors.Control;
            this.lblCode.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblCode.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblCode.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCode.Location = new System.Drawing.Point(3, 111);
            this.lblCode.Name = "lblCode";
            this.lblCode.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblCode.Size = new System.Drawing.Size(42, 13);
            this.lblCode.TabIndex = 45;
            this.lblCode.Text = "_Code:";
            // 
            // txtValue
            // 
            this.txtValue.AcceptOnlyNumber = false;
            this.txtValue.AcceptsReturn = true;
            this.txtValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtValue.AutoSelectAll = true;
            this.txtValue.BackColor = System.Drawing.SystemColors.Window;
            this.txtValue.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtValue.Enabled = false;
            this.txtValue.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtValue.Location = new System.Drawing.Point(237, 30);
            this.txtValue.MaxLength = 10;
            this.txtValue.Name = "txtValue";
            this.txtValue.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtValue.Size = new System.Drawing.Size(57, 21);
            this.txtValue.TabIndex = 38;
            this.txtValue.Text = "0.00";
            this.txtValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(NumericTextbox_KeyPress);
            this.txtValue.Validating += new System.ComponentModel.CancelEventHandler(ValueTextbox_Validating);
            // 
            // chkCaseSensitive
            // 
            this.chkCaseSensitive.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkCaseSensitive.AutoSize = true;
            this.tableLayoutFilter.SetColumnSpan(this.chkCaseSensitive, 2);
            this.chkCaseSensitive.Location = new System.Drawing.Point(240, 5);
            this.chkCaseSensitive.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.chkCaseSensitive.Name = "chkCaseSensitive";
            this.chkCaseSensitive.Size = new System.Drawing.Size(102, 17);
            this.chkCaseSensitive.TabIndex = 52;
            this.chkCaseSensitive.Text = "_Case Sensitive";
            this.chkCaseSensitive.UseVisualStyleBackColor = true;
            // 
            // txtItem
            // 
            this.txtItem.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tableLayoutFilter.SetColumnSpan(this.txtItem, 2);
            this.txtItem.Location = new System.Drawing.Point(89, 3);
            this.txtItem.MaxLength = 50;
            this.txtItem.Name = "txtItem";
            this.txtItem.Size = new System.Drawing.Size(142, 21);
            this.txtItem.TabIndex = 55;
            this.txtItem.Validating += new System.ComponentModel.CancelEventHandler(TxtItem_Validating);
            // 
            // tableLayoutFilter
            // 
            this.tableLayoutFilter.AutoSize = true;
            this.tableLayoutFilter.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutFilter.ColumnCount = 5;
            this.tableLayoutFilter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutFilter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutFilter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutFilter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutFilter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutFilter.Controls.Add(this.lblCode, 0, 4);
            this.tableLayoutFilter.Controls.Add(this.txtQuantity, 3, 3);
            this.tableLayoutFilter.Controls.Add(this.txtValue, 3, 1);
            this.tableLayoutFilter.Controls.Add(this.cboQuantityCompare, 1, 3);
            this.tableLayoutFilter.Controls.Add(this.lblQuantity, 0, 3);
            this.tableLayoutFilter.Controls.Add(this.cboValueCompare, 1, 1);
            this.tableLayoutFilter.Controls.Add(this.lblValue, 0, 1);
            this.tableLayoutFilter.Controls.Add(this.lblItem, 0, 0);
            this.tableLayoutFilter.Controls.Add(this.txtItem, 1, 0);
            this.tableLayoutFilter.Controls.Add(this.chkCaseSensitive, 3, 0);
            this.tableLayoutFilter.Controls.Add(this.txtCode, 1, 4);
            this.tableLayoutFilter.Controls.Add(this.txtValueMax, 4, 1);
            this.tableLayoutFilter.Controls.Add(this.lblFilterMethod, 0, 5);
            this.tableLayoutFilter.Controls.Add(this.optAnd, 2, 5);
            this.tableLayoutFilter.Controls.Add(this.optOr, 1, 5);
            this.tableLayoutFilter.Controls.Add(this.chkWholeValue, 3, 2);
            this.tableLayoutFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutFilter.Location = new System.Drawing.Point(3, 17);
            this.tableLayoutFilter.Name = "tableLayoutFilter";
            this.tableLayoutFilter.RowCount = 6;
            this.tableLayoutFilter.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutFilter.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutFilter.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutFilter.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutFilter.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutFilter.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutFilter.Size = new System.Drawing.Size(377, 154);
            this.tableLayoutFilter.TabIndex = 27;
            // 
            // txtCode
            // 
            this.txtCode.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tableLayoutFilter.SetColumnSpan(this.txtCode, 2);
            this.txtCode.Location = new System.Drawing.Point(89, 107);
            this.txtCode.MaxLength = 50;
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(142, 21);
            this.txtCode.TabIndex = 55;
            this.txtCode.Validating += new System.ComponentModel.CancelEventHandler(TxtCode_Validating);
            // 
            // txtValueMax
            // 
            this.txtValueMax.AcceptOnlyNumber = false;
            this.txtValueMax.AcceptsReturn = true;
            this.txtValueMax.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtValueMax.AutoSelectAll = true;
            this.txtValueMax.BackColor = System.Drawing.SystemColors.Window;
            this.txtValueMax.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtValueMax.Enabled = false;
            this.txtValueMax.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtValueMax.Location = new System.Drawing.Point(300, 30);
            this.txtValueMax.MaxLength = 10;
            this.txtValueMax.Name = "txtValueMax";
            this.txtValueMax.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtValueMax.Size = new System.Drawing.Size(57, 21);
            this.txtValueMax.TabIndex = 38;
            this.txtValueMax.Text = "0.00";
            this.txtValueMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtValueMax.KeyPress += new System.Windows.Forms.KeyPressEventHandler(NumericTextbox_KeyPress);
            this.txtValueMax.Validating += new System.ComponentModel.CancelEventHandler(ValueTextbox_Validating);
            // 
            // lblFilterMethod
            // 
            this.lblFilterMethod.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblFilterMethod.AutoSize = true;
            this.lblFilterMethod.BackColor = System.Drawing.SystemColors.Control;
            this.lblFilterMethod.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblFilterMethod.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblFilterMethod.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblFilterMethod.Location = new System.Drawing.Point(3, 136);
            this.lblFilterMethod.Name = "lblFilterMethod";
            this.lblFilterMethod.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblFilterMethod.Size = new System.Drawing.Size(80, 13);
            this.lblFilterMethod.TabIndex = 45;
            this.lblFilterMethod.Text = "_Filter Method:";
            // 
            // optAnd
            // 
            this.optAnd.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.optAnd.AutoSize = true;
            this.optAnd.Checked = true;
            this.optAnd.Location = new System.Drawing.Point(135, 134);
            this.optAnd.Name = "optAnd";
            this.optAnd.Size = new System.Drawing.Size(46, 17);
            this.optAnd.TabIndex = 56;
            this.optAnd.TabStop = true;
            this.optAnd.Text = "AND";
            this.optAnd.UseVisualStyleBackColor = true;
            // 
            // optOr
            // 
            this.optOr.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.optOr.AutoSize = true;
            this.optOr.Location = new System.Drawing.Point(89, 134);
            this.optOr.Name = "optOr";
            this.optOr.Size = new System.Drawing.Size(40, 17);
            this.optOr.TabIndex = 56;
            this.optOr.Text = "OR";
            this.optOr.UseVisualStyleBackColor = true;
            // 
            // chkWholeValue
            // 
            this.chkWholeValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkWholeValue.AutoSize = true;
            this.tableLayoutFilter.SetColumnSpan(this.chkWholeValue, 2);
            this.chkWholeValue.Location = new System.Drawing.Point(237, 57);
            this.chkWholeValue.Name = "chkWholeValue";
            this.chkWholeValue.Size = new System.Drawing.Size(137, 17);
            this.chkWholeValue.TabIndex = 57;
            this.chkWholeValue.Text = "_Whole Dollar Amounts";
            this.chkWholeValue.UseVisualStyleBackColor = true;
            // 
            // gbFilter
            // 
            this.gbFilter.AutoSize = true;
            this.gbFilter.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutMain.SetColumnSpan(this.gbFilter, 3);
            this.gbFilter.Controls.Add(this.tableLayoutFilter);
            this.gbFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbFilter.Location = new System.Drawing.Point(3, 3);
            this.gbFilter.Name = "gbFilter";
            this.gbFilter.Size = new System.Drawing.Size(383, 174);
            this.gbFilter.TabIndex = 28;
            this.gbFilter.TabStop = false;
            this.gbFilter.Text = "_Search Filter";
            // 
            // tableLayoutMain
            // 
            this.tableLayoutMain.AutoSize = true;
            this.tableLayoutMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutMain.ColumnCount = 3;
            this.tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutMain.Controls.Add(this.gbFilter, 0, 0);
            this.tableLayoutMain.Controls.Add(this.btnCancel, 2, 1);
            this.tableLayoutMain.Controls.Add(this.btnOK, 1, 1);
            this.tableLayoutMain.Controls.Add(this.btnCopyFromVpos, 0, 1);
            this.tableLayoutMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutMain.Location = new System.Drawing.Point(6, 6);
            this.tableLayoutMain.Name = "tableLayoutMain";
            this.tableLayoutMain.RowCount = 2;
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutMain.Size = new System.Drawing.Size(389, 198);
            this.tableLayoutMain.TabIndex = 29;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnCancel.AutoSize = true;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(311, 183);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 29;
            this.btnCancel.Text = "_Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnOK.AutoSize = true;
            this.btnOK.Location = new System.Drawing.Point(230, 183);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 29;
            this.btnOK.Text = "_OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(BtnOK_Click);
            // 
            // btnCopyFromVpos
            // 
            this.btnCopyFromVpos.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnCopyFromVpos.AutoSize = true;
            this.btnCopyFromVpos.Location = new System.Drawing.Point(3, 183);
            this.btnCopyFromVpos.Name = "btnCopyFromVpos";
            this.btnCopyFromVpos.Size = new System.Drawing.Size(161, 23);
            this.btnCopyFromVpos.TabIndex = 30;
            this.btnCopyFromVpos.Text = "_Copy From V-POS Exception";
            this.btnCopyFromVpos.UseVisualStyleBackColor = true;
            this.btnCopyFromVpos.Click += new EventHandler(BtnCopyFromVpos_Click);
            // 
            // frmShiftAnalysisQueryEditor
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(401, 210);
            this.Controls.Add(this.tableLayoutMain);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmShiftAnalysisQueryEditor";
            this.Padding = new System.Windows.Forms.Padding(6);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "_Edit Rule Search Filter";
            this.tableLayoutFilter.ResumeLayout(false);
            this.tableLayoutFilter.PerformLayout();
            this.gbFilter.ResumeLayout(false);
            this.gbFilter.PerformLayout();
            this.tableLayoutMain.ResumeLayout(false);
            this.tableLayoutMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
#pragma warning restore
#pragma warning restore IDE0079
