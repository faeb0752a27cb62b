/*
 * Edits a new or existing shift analysis rule in a modal dialog. The constructor copies the given
 * rule into the controls and private fields. The search criteria are edited in a separate query
 * editor dialog and kept here only as a JSON string. OK closes the dialog only once a name and
 * search criteria exist, after which the caller reads the result through GetRule. The max value
 * box is reformatted whenever the count type changes or the box is validated.
 */
using Newtonsoft.Json;
using System;
using System.Windows.Forms;
using Vigil.Gui;
using Vigil.Gui.Forms;
using Vigil.Localization;
using Vigil.Utils;
using VIGILClient.VIGILCom.VigilCommon;

namespace VIGILClient.VPOS.ShiftAnalysis.V2
{
    public partial class frmEditShiftAnalysisRule : FormVigilBase
    {
        /// <summary>
        /// New rules default to StandardQuery; LoadRule overwrites this with the edited rule's
        /// type.
        /// </summary>
        private ShiftAnalysisRule.EnumDataSourceType dataSourceType = ShiftAnalysisRule.EnumDataSourceType.StandardQuery;

        /// <summary>
        /// JSON of a ShiftAnalysisSearchCriteria, set by LoadRule or the query editor; stays null
        /// for a new rule until criteria are edited, which ValidateParams refuses.
        /// </summary>
        private string dataSource;
        /// <summary>
        /// GUID of the rule being edited; empty for a new rule, so GetRule leaves the new object's
        /// GUID untouched.
        /// </summary>
        private string ruleId;
        private readonly CServer server;

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="frmEditShiftAnalysisRule"/> class.
        /// </summary>
        /// <param name="server">The server.</param>
        /// <param name="rule">The rule.</param>
        public frmEditShiftAnalysisRule(CServer server, ShiftAnalysisRule rule)
        {
            this.server = server;
            InitializeComponent();
            InitializeVigilForm(false, 120);
            Text = Languages.GetLanString(rule == null ? "IDS_VA_ADD_RULE" : "IDS_VA_EDIT_RULE", false);
            // LoadRule selects the count type by index, so it must run after the combo box items
            // exist.
            LoadRule(rule);
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Builds a fresh rule from the current control values; unparsable max value text such as
        /// "abc" becomes 0.
        /// </summary>
        public ShiftAnalysisRule GetRule()
        {
            var rule = new ShiftAnalysisRule
            {
                Name = txtName.Text,
                DataSourceType = dataSourceType,
                DataSource = dataSource,
                CountType = GetSelectedCountingType(),
                GenerateTags = chkGenerateTags.Checked,
                MaxNormalValue = NoneExceptionConvert.ToDoubleWithDefault(txtMaxValue.Text.Trim(), 0),
                ShowAverageOnOverview = chkShowAverage.Checked
            };
            if (!string.IsNullOrEmpty(ruleId))
                rule.GUID = ruleId;
            return rule;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Combo index 0 maps to enum value 1, index 2 to 3; LoadRule applies the inverse mapping.
        /// </summary>
        private ShiftAnalysisRule.EnumCountType GetSelectedCountingType() => (ShiftAnalysisRule.EnumCountType)(cmbCountType.SelectedIndex + 1);

        #endregion

        #region VigilBase

        protected override void LoadResourceStrings()
        {
            base.LoadResourceStrings();

            gbRule.Text = Languages.GetLanString("IDS_DETAILS", false);
            lblName.Text = Languages.GetLanString("IDS_NAME", false) + ":";
            lblSearchCriteria.Text = Languages.GetLanString("IDS_SEARCH_CRITERIA", false) + ":";
            btnEditSearchCriteria.Text = Vigil.General.LanguagesHelper.AppendEllipses(Languages.GetLanString("IDS_EDIT", false));
            lblCount.Text = Languages.GetLanString("IDS_COUNT_TYPE", false) + ":";
            // Item order must match the count type enum values minus one; setting SelectedIndex
            // below raises SelectedIndexChanged and so formats the max value.
            cmbCountType.Items.Add(Languages.GetLanString("IDS_OCCURRENCES", false));
            cmbCountType.Items.Add(Languages.GetLanString("IDS_TOTAL_VALUE", false) + " $");
            cmbCountType.Items.Add(Languages.GetLanString("IDS_AVERAGE_VALUE", false) + " $");
            cmbCountType.SelectedIndex = 0;
            chkGenerateTags.Text = Languages.GetLanString("IDS_GENERATE_TAGS", false);
            lblMaxNormal.Text = Languages.GetLanString("IDS_MAX_DAILY_OCCURRENCES", false) + ":";
            chkShowAverage.Text = Languages.GetLanString("IDS_SHOW_AVERAGE_OVER_TRANS_ON_OVERVIEW", false);

            btnOK.Text = Languages.GetLanString("IDS_OK", false);
            btnCancel.Text = Languages.GetLanString("IDS_CANCEL", false);
        }

        #endregion

        #region Form Init

        private void LoadRule(ShiftAnalysisRule rule)
        {
            if (rule != null)
            {
                ruleId = rule.GUID;
                dataSource = rule.DataSource;
                dataSourceType = rule.DataSourceType;
                txtName.Text = rule.Name;
                cmbCountType.SelectedIndex = (int)rule.CountType - 1;
                chkGenerateTags.Checked = rule.GenerateTags;
                txtMaxValue.Text = rule.MaxNormalValue.ToString();
                chkShowAverage.Checked = rule.ShowAverageOnOverview;
                // Custom query rules keep their data source as loaded and cannot be opened in the
                // query editor.
                if (rule.DataSourceType == ShiftAnalysisRule.EnumDataSourceType.CustomQuery)
                {
                    lblSearchCriteria.Enabled = false;
                    btnEditSearchCriteria.Enabled = false;
                }
            }
            // Runs for new rules too, so the empty max value box is shown formatted as zero.
            UpdateMaxValueText();
        }

        private bool ValidateParams()
        {
            // The trimmed name is written back, so GetRule returns it without surrounding spaces.
            txtName.Text = txtName.Text.Trim();
            if (string.IsNullOrEmpty(txtName.Text))
            {
                VigilMessageBox.Show(Languages.GetLanString("IDS_ERRNONAME", false), Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            if (string.IsNullOrEmpty(dataSource))
            {
                VigilMessageBox.Show(Languages.GetLanString("IDS_PROVIDE_SEARCH_CRITERIA", false), Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            return true;
        }

        private void UpdateMaxValueText()
        {
            string format;
            if (GetSelectedCountingType() == ShiftAnalysisRule.EnumCountType.Occurrences)
            {
                lblMaxNormal.Text = Languages.GetLanString("IDS_MAX_DAILY_OCCURRENCES", false) + ":";
                format = "N0";
            }
            else
            {
                lblMaxNormal.Text = Languages.GetLanString("IDS_MAX_DAILY_VALUE", false) + " $:";
                format = "N2";
            }
            // Rewrites the text in the chosen format: "12.345" becomes "12" for Occurrences (N0)
            // and "12.35" for value types (N2).
            txtMaxValue.Text = (NoneExceptionConvert.ToDoubleWithDefault(txtMaxValue.Text.Trim(), 0)).ToString(format);
        }

        #endregion

        #region Form Events

        private void TxtMaxValue_Validated(object sender, EventArgs e) => UpdateMaxValueText();

        private void BtnOK_Click(object sender, EventArgs e)
        {
            // The dialog stays open while validation fails; setting DialogResult closes it.
            if (ValidateParams())
                DialogResult = DialogResult.OK;
        }

        private void CmbCountType_SelectedIndexChanged(object sender, EventArgs e) => UpdateMaxValueText();

        /// <summary>
        /// The max value is only editable while tags are generated; checking the box in LoadRule
        /// enables it for loaded rules.
        /// </summary>
        private void ChkGenerateTags_CheckedChanged(object sender, EventArgs e) => lblMaxNormal.Enabled = txtMaxValue.Enabled = chkGenerateTags.Checked;

        private void BtnEditSearchCriteria_Click(object sender, EventArgs e)
        {
            // Existing criteria pre-fill the editor; if it is cancelled, dataSource is left
            // unchanged.
            ShiftAnalysisSearchCriteria criteria = null;
            if (!string.IsNullOrEmpty(dataSource))
                criteria = JsonConvert.DeserializeObject<ShiftAnalysisSearchCriteria>(dataSource);
            using (var frm = new frmShiftAnalysisQueryEditor(server, criteria))
                if (frm.ShowDialog() == DialogResult.OK)
                    dataSource = JsonConvert.SerializeObject(frm.GetCriteria());
        }

        #endregion
    }
}
