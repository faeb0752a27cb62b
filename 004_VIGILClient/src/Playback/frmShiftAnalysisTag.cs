/*
 * Shows one shift analysis tag (cashier, rule, date, notes, acknowledged state and event flag) and
 * writes edits back through the server. Setting Settings fills the flag combo box, and setting
 * TagInfo subscribes to the tag's Updated event. Both setters end in RefreshTagInfo, which copies
 * the tag into the controls, so the two can be assigned in either order. SaveInfo reads the
 * controls back into the tag and sends it with ShiftAnalysisHelper using Server, so Server must be
 * set before saving. The Acknowledge button's Enabled state doubles as the tag's acknowledged
 * flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using VIGILClient.VIGILCom.VigilCommon;
using VIGILClient.VPOS.ShiftAnalysis.V2;

namespace VIGILClient.Playback
{
    /// <summary>
    /// Tag dialog for shift analysis rule violations.
    /// </summary>
    public partial class frmShiftAnalysisTag : AdvancedFeatureForm
    {
        /// <summary>
        /// The tag currently shown; it stays null until TagInfo is first assigned, and
        /// RefreshTagInfo and SaveInfo do nothing while it is null.
        /// </summary>
        private ShiftAnalysisTagInfo tagInfo;
        private ShiftAnalysisReportSettings settings;

        #region Properties

        public CServer Server { get; set; }

        public ShiftAnalysisReportSettings Settings
        {
            get
            {
                return settings;
            }
            set
            {
                settings = value;
                LoadEventFlags();
                RefreshTagInfo();
            }
        }

        /// <summary>
        /// Gets or sets the tag info.
        /// </summary>
        public ShiftAnalysisTagInfo TagInfo
        {
            get
            {
                return tagInfo;
            }
            set
            {
                // Detach from the previous tag so its Updated events no longer refresh this form.
                if (tagInfo != null)
                {
                    tagInfo.Updated -= TagInfo_Updated;
                }
                tagInfo = value;
                tagInfo.Updated += TagInfo_Updated;
                RefreshTagInfo();
                UpdateUI();
            }
        }

        #endregion Properties

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the frmShiftAnalysisTag class.
        /// </summary>
        public frmShiftAnalysisTag()
        {
            InitializeComponent();
            InitializeVigilForm(false, 120);
        }

        #endregion Constructor

        #region Methods

        #region Form Helper Methods
        public bool SaveInfo()
        {
            if (tagInfo != null)
            {
                tagInfo.Notes = txtNotes.Text.Trim();
                // A disabled Acknowledge button means acknowledged, which mirrors RefreshTagInfo
                // disabling the button when tagInfo.Acknowledged is true.
                tagInfo.Acknowledged = !(Acknowledge.Enabled);
                // Index 0 holds the plain "no flag" string added by LoadEventFlags, so only
                // indexes above 0 are ShiftAnalysisEventFlag objects; choosing index 0 stores a
                // null EventFlagId.
                if ((cboEventFlag.SelectedIndex > 0))
                {
                    tagInfo.EventFlagId = (cboEventFlag.SelectedItem as ShiftAnalysisEventFlag).Id;
                }
                else
                {
                    tagInfo.EventFlagId = null;
                }
                // Returns the helper's result as the save outcome.
                return VIGILClient.VPOS.ShiftAnalysis.V2.ShiftAnalysisHelper.SetShiftAnalysisTagInfo(Server, tagInfo);
            }
            return false;
        }

        /// <summary>
        /// Loads the resource strings.
        /// </summary>
        protected override void LoadResourceStrings()
        {
            base.LoadResourceStrings();

            this.Text = this.BaseCaption = Vigil.Localization.Languages.GetLanString("IDS_SHIFT_ANALYSIS_TAG");

            lblCashier.Text = Vigil.Localization.Languages.GetLanString("IDS_CASHIER") + ":";
            lblRule.Text = Vigil.Localization.Languages.GetLanString("IDS_RULE") + ":";
            lblDate.Text = Vigil.Localization.Languages.GetLanString("IDS_DATE") + ":";
            lblNotes.Text = Vigil.Localization.Languages.GetLanString("IDS_NOTES") + ":";
            lblEventFlag.Text = Vigil.Localization.Languages.GetLanString("IDS_ALARM_FLAG") + ":";
            Acknowledge.Text = Vigil.Localization.Languages.GetLanString("IDS_ACKNOWLEDGE");
            Acknowledge.ToolTipText = Vigil.Localization.Languages.GetLanString("IDS_ACKNOWLEDGE");
        }

        /// <summary>
        /// The button text follows its state: enabled shows the acknowledge prompt, disabled shows
        /// the acknowledged label.
        /// </summary>
        private void UpdateUI()
        {
            if (Acknowledge.Enabled)
            {
                Acknowledge.Text = Vigil.Localization.Languages.GetLanString("IDS_ACKNOWLEDGE");
                Acknowledge.ToolTipText = Vigil.Localization.Languages.GetLanString("IDS_ACKNOWLEDGE");
            }
            else
            {
                Acknowledge.Text = Vigil.Localization.Languages.GetLanString("IDS_ACKNOWLEDGED");
                Acknowledge.ToolTipText = Vigil.Localization.Languages.GetLanString("IDS_ACKNOWLEDGED");
            }
        }

        private void FrmShiftAnalysisTag_Move(object sender, EventArgs e)
        {
            AdvancedFeatureFormMove();
        }

        private void Acknowledge_Click(object sender, EventArgs e)
        {
            // Disabled before SaveInfo because SaveInfo reads Enabled to set Acknowledged to true;
            // the audit event is sent only if the save succeeds.
            Acknowledge.Enabled = false;
            if (SaveInfo())
            {
                CUserAudit.SendUserAuditShiftAnalysisTagViewedEvent(Server, tagInfo.Cashier, tagInfo.RuleName, tagInfo.TagDate.ToString("yyyy-MM-dd"));
            }
            UpdateUI();
        }

        private void LoadEventFlags()
        {
            // The list is rebuilt with the no-flag entry always at index 0 and the settings' flags
            // after it. Clearing drops the selection, so RefreshTagInfo then reselects the tag's
            // flag.
            cboEventFlag.Items.Clear();
            cboEventFlag.Items.Add(Vigil.Localization.Languages.GetLanString("IDS_NO_FLAG"));
            if (Settings != null)
            {
                cboEventFlag.Items.AddRange(settings.EventFlags.Values.ToArray());
            }
            RefreshTagInfo();

        }

        private void RefreshTagInfo()
        {
            if ((tagInfo == null))
            {
                return;
            }
            lblCashierValue.Text = tagInfo.Cashier;
            lblRuleValue.Text = tagInfo.RuleName;
            lblDateValue.Text = tagInfo.TagDate.ToString("yyyy-MM-dd");
            txtNotes.Text = tagInfo.Notes;
            Acknowledge.Enabled = !(tagInfo.Acknowledged);

            // Falls back to index 0 (no flag) when settings are not set, when the tag has no flag,
            // or when its flag id is not among the settings' flags.
            if (Settings != null
                && tagInfo.EventFlagId != null
                && settings.EventFlags.ContainsKey(tagInfo.EventFlagId))
            {
                cboEventFlag.SelectedItem = settings.EventFlags[tagInfo.EventFlagId];
            }
            else
            {
                cboEventFlag.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Raised by the tag itself, so changes made to the same object elsewhere reappear in the
        /// controls.
        /// </summary>
        private void TagInfo_Updated(object sender, EventArgs e)
        {
            RefreshTagInfo();
            UpdateUI();
        }

        #endregion

        #endregion

    }
}
