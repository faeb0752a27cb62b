/*
 * Dialog for creating or editing a shift analysis rule: the constructor fills the exception list
 * and then copies an existing rule into the controls, and GetRule builds a fresh rule from the
 * controls. The OK button closes the dialog only when ValidateParams passes, so callers read
 * GetRule after an OK result. The count-type combo's index and the rule's count type map by
 * position plus one, and the max-value field is reformatted whenever the count type changes or the
 * field loses focus.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Vigil.Gui;
using Vigil.Localization;
using Vigil.Utils;

namespace VIGILClient.VPOS.ShiftAnalysis.V1 {
    public partial class frmEditShiftAnalysisRule : Vigil.Gui.Forms.FormVigilBase {
        public frmEditShiftAnalysisRule(List<CVPOSException> vposExceptions, ShiftAnalysisRule rule) {
            InitializeComponent();
            // top parameter is false as we calc the height with MinimumSize
            InitializeVigilForm(false, 120);
            // A null rule means a new rule is being added, which also leaves every control at its
            // default in LoadRule.
            Text = Languages.GetLanString(rule == null ? "IDS_VA_ADD_RULE" : "IDS_VA_EDIT_RULE");

            // Exceptions are loaded before the rule so that LoadRule can find and select the
            // rule's exception among the combo items.
            LoadExceptions(vposExceptions);
            LoadRule(rule);
        }

        public ShiftAnalysisRule GetRule() {
            // A non-empty custom query always wins over the selected exception, e.g. a query of
            // "x" gives CustomQuery with DataSource "x" whatever the combo shows.
            var dataSourceType = string.IsNullOrEmpty(txtCustomQuery.Text) ? ShiftAnalysisRule.EnumDataSourceType.VPOSException : ShiftAnalysisRule.EnumDataSourceType.CustomQuery;
            // ValidateParams makes sure an exception is selected when the custom query is empty.
            var dataSource = dataSourceType == ShiftAnalysisRule.EnumDataSourceType.VPOSException ? ((CVPOSException)cmbVPOSException.SelectedItem).GUID : txtCustomQuery.Text;

            // Name comes back trimmed because ValidateParams writes the trimmed text back into the
            // box.
            return new ShiftAnalysisRule {
                Name = txtName.Text,
                DataSourceType = dataSourceType,
                DataSource = dataSource,
                CountType = GetSelectedCountingType(),
                GenerateTags = chkGenerateTags.Checked,
                MaxNormalValue = NoneExceptionConvert.ToDoubleWithDefault(txtMaxValue.Text.Trim(), 0),
                ShowAverageOnOverview = chkShowAverage.Checked
            };
        }

        /// <summary>
        /// Combo items are added in enum order, so index 0 maps to value 1 (Occurrences), index 2
        /// to value 3; an unselected combo (-1) gives 0.
        /// </summary>
        private ShiftAnalysisRule.EnumCountType GetSelectedCountingType() {
            return (ShiftAnalysisRule.EnumCountType)cmbCountType.SelectedIndex + 1;
        }

        protected override void LoadResourceStrings() {
            base.LoadResourceStrings();

            gbRule.Text = Languages.GetLanString("IDS_DETAILS");
            lblName.Text = Languages.GetLanString("IDS_NAME") + ":";
            lblVPOSRule.Text = Languages.GetLanString("IDS_VPOS_EXCEPTION") + ":";
            lblCustomQuery.Text = Languages.GetLanString("IDS_CUSTOM_QUERY") + ":";
            lblCount.Text = Languages.GetLanString("IDS_COUNT_TYPE") + ":";

            // These items must be present before LoadRule sets SelectedIndex from a rule's count
            // type, or that assignment is out of range.
            cmbCountType.Items.Add(Languages.GetLanString("IDS_OCCURRENCES"));
            cmbCountType.Items.Add(Languages.GetLanString("IDS_TOTAL_VALUE") + " $");
            cmbCountType.Items.Add(Languages.GetLanString("IDS_AVERAGE_VALUE") + " $");
            cmbCountType.SelectedIndex = 0;

            chkGenerateTags.Text = Languages.GetLanString("IDS_GENERATE_TAGS");
            lblMaxNormal.Text = Languages.GetLanString("IDS_MAX_DAILY_OCCURRENCES") + ":";
            chkShowAverage.Text = Languages.GetLanString("IDS_SHOW_AVERAGE_OVER_TRANS_ON_OVERVIEW");

            btnOK.Text = Languages.GetLanString("IDS_OK");
            btnCancel.Text = Languages.GetLanString("IDS_CANCEL");
        }

        private void LoadExceptions(List<CVPOSException> vposExceptions) {
            foreach (var e in vposExceptions) {
                cmbVPOSException.Items.Add(e);
            }
            if (cmbVPOSException.Items.Count > 0) {
                cmbVPOSException.SelectedIndex = 0;
            }
        }

        private void LoadRule(ShiftAnalysisRule rule) {
            if (rule != null) {
                txtName.Text = rule.Name;
                // Reverse of GetSelectedCountingType: a count type of 2 selects index 1.
                cmbCountType.SelectedIndex = (int)rule.CountType - 1;

                if (rule.DataSourceType == ShiftAnalysisRule.EnumDataSourceType.VPOSException) {
                    // If no exception matches the stored GUID, the first item chosen by
                    // LoadExceptions stays selected.
                    foreach (CVPOSException e in cmbVPOSException.Items) {
                        if (e.GUID == rule.DataSource) {
                            cmbVPOSException.SelectedItem = e;
                            break;
                        }
                    }
                }

                chkGenerateTags.Checked = rule.GenerateTags;
                txtMaxValue.Text = rule.MaxNormalValue.ToString();
                chkShowAverage.Checked = rule.ShowAverageOnOverview;

                // For a custom query, the exception combo is disabled, and the query text then
                // takes priority in GetRule.
                if (rule.DataSourceType == ShiftAnalysisRule.EnumDataSourceType.CustomQuery) {
                    lblVPOSRule.Enabled = false;
                    cmbVPOSException.Enabled = false;
                    txtCustomQuery.Text = rule.DataSource;
                }
            }
            // Runs for new rules as well, so the max-value text and label always match the current
            // count type.
            UpdateMaxValueText();
        }

        private bool ValidateParams() {
            txtName.Text = txtName.Text.Trim();

            if (string.IsNullOrEmpty(txtName.Text)) {
                VigilMessageBox.Show(Languages.GetLanString("IDS_ERRNONAME"), Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            // Either a custom query or a selected exception is required, which lets GetRule cast
            // the selected item without a null check.
            if (string.IsNullOrEmpty(txtCustomQuery.Text) && cmbVPOSException.SelectedItem == null) {
                VigilMessageBox.Show(Languages.GetLanString("IDS_PR_SELECT_EXCEPTION_MSG"), Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            return true;
        }

        private void UpdateMaxValueText() {
            string format;
            if (GetSelectedCountingType() == ShiftAnalysisRule.EnumCountType.Occurrences) {
                lblMaxNormal.Text = Languages.GetLanString("IDS_MAX_DAILY_OCCURRENCES") + ":";
                format = "N0";
            } else {
                lblMaxNormal.Text = Languages.GetLanString("IDS_MAX_DAILY_VALUE") + " $:";
                format = "N2";
            }

            // Round-trips the text through a number so it shows the count type's precision; e.g.
            // "abc" under a value type becomes 0 formatted with N2.
            txtMaxValue.Text = NoneExceptionConvert.ToDoubleWithDefault(txtMaxValue.Text.Trim(), 0).ToString(format);
        }

        #region Event handlers

        void TxtMaxValue_Validated(object sender, EventArgs e) {
            UpdateMaxValueText();
        }

        private void BtnOK_Click(object sender, EventArgs e) {
            // DialogResult is set only on success, so an invalid entry keeps the dialog open for
            // correction.
            if (ValidateParams()) {
                DialogResult = DialogResult.OK;
            }
        }

        private void CmbCountType_SelectedIndexChanged(object sender, EventArgs e) {
            UpdateMaxValueText();
        }

        private void ChkGenerateTags_CheckedChanged(object sender, EventArgs e) {
            // The max normal value is editable only while tag generation is on.
            lblMaxNormal.Enabled = txtMaxValue.Enabled = chkGenerateTags.Checked;
        }

        private void TxtCustomDataSource_KeyDown(object sender, KeyEventArgs e) {
            // Ctrl+A selects the whole query; marking the key handled stops it from being
            // processed further.
            if (e.Control && e.KeyCode == Keys.A) {
                txtCustomQuery.SelectAll();
                e.Handled = true;
            }
        }

        #endregion
    }
}
