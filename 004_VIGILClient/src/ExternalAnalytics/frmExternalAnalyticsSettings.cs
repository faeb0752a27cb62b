/*
 * Edits the onboard analytics settings of one camera on a server. On load it checks the
 * connection, reads the catalogue of device types and the stored device, prunes the stored rules
 * against the rules the device itself reports, and keeps a clone as the baseline. After that,
 * every control handler writes straight into the working AnalyticsDevice, and the grid handlers
 * keep its Rules dictionary in step with the rows. OK saves only when the working copy differs
 * from the baseline and the user confirms. The Loading counter stops the device type and cell-edit
 * handlers from clearing or rewriting rules while controls are being filled from code.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Vigil.Localization;
using VIGILClient.VIGILCom.VigilCommon;
using Vigil.Gui;
using Vigil.Gui.Ctrl;
using Vigil.Gui.Forms;

namespace VIGILClient.ExternalAnalytics
{
    public partial class frmExternalAnalyticsSettings : FormVigilBase
    {
        #region Member Variables
        /// <summary>
        /// Device type catalogue keyed by device type id, filled by LoadDeviceProperties.
        /// LayoutForm and PopulateData index it with m_oDevice.DeviceType, so that type must be a
        /// key here or the indexer throws.
        /// </summary>
        private readonly Dictionary<int, DeviceProperties> m_colDeviceProps = new();
        /// <summary>
        /// Baseline clone taken in Load after rule pruning; BtnOK_Click compares the working device
        /// against it with Equals to decide whether anything needs saving.
        /// </summary>
        private AnalyticsDevice m_oOriginalDevice;
        /// <summary>
        /// Working copy that every handler edits in place; the reference is readonly, but its
        /// contents change freely.
        /// </summary>
        private readonly AnalyticsDevice m_oDevice = new();
        private readonly CServer m_oServer;
        private readonly int m_nVigilCamera;
        /// <summary>
        /// Copied from SupportsManualRules in LayoutForm; it gates the Add button, the Delete
        /// button and editing of the rule name column.
        /// </summary>
        private bool m_bRuleEditingAllowed;
        /// <summary>
        /// Nesting depth behind Loading; only the Loading setter changes it.
        /// </summary>
        private int loadSpinCount;
        #endregion

        #region Private Properties
        /// <summary>
        /// Setting true adds one and setting false subtracts one, never going below zero: true,
        /// true, false leaves 1, so the form is still loading, and a false at 0 stays 0.
        /// </summary>
        private bool Loading
        {
            get => loadSpinCount > 0;
            set => loadSpinCount = Math.Max(0, loadSpinCount + (value ? 1 : -1));
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// The server and camera are stored before InitializeComponent, and the renderer is swapped
        /// only after the designer has created tsRules.
        /// </summary>
        public frmExternalAnalyticsSettings(CServer oServer, int nVigilCamera)
        {
            m_oServer = oServer;
            m_nVigilCamera = nVigilCamera;
            InitializeComponent();
            tsRules.Renderer = new NoneWhiteLineToolStripRenderer();
            InitializeVigilForm(false, 120);
        }
        #endregion

        #region Private Methods
        private void BtnCancel_Click(object sender, EventArgs e)
        {
            // Nothing is written back to the server here, so all edits held in m_oDevice are
            // dropped.
            Close();
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            // With no change against the baseline the dialog closes with no prompt and no save.
            if (m_oDevice.Equals(m_oOriginalDevice))
            {
                Close();
                return;
            }

            // The user must confirm the IDS_WARN_CAPTURE_RESTART message before saving; choosing
            // Cancel returns without saving.
            if (VigilMessageBox.Show(Languages.GetLanString("IDS_WARN_CAPTURE_RESTART"), Text, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
            {
                return;
            }

            // On a failed save an error is shown and the method returns without calling Close.
            if (!ExternalAnalytics.SaveDevice(m_oServer, m_oDevice))
            {
                VigilMessageBox.Show(Languages.GetLanString("IDS_FAIL_SAVE_DEVICE_SETTINGS"), Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            Close();
        }

        private void FrmExternalAnalyticsSettings_Load(object sender, EventArgs e)
        {
            // Raised first, so the SelectedIndexChanged that PopulateData causes on cboDeviceType
            // does not clear the rules just loaded.
            Loading = true;

            ATLPARSERLib.Parser oParser = ExternalAnalytics.CheckConnection(m_oServer);
            if (oParser == null)
            {
                Close();
                return;
            }

            // Both loads must succeed; LoadDevice also reports through bSupported whether the
            // camera supports onboard analytics.
            if (!ExternalAnalytics.LoadDeviceProperties(oParser, m_colDeviceProps) ||
                !ExternalAnalytics.LoadDevice(m_oServer, m_oDevice, m_nVigilCamera, out bool bSupported))
            {
                VigilMessageBox.Show(Languages.GetLanString("IDS_FAIL_LOAD_DEVICE_SETTINGS"), Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Close();
                return;
            }

            // The device's own rules are read into a clone with emptied rules, so m_oDevice keeps
            // its stored settings while being compared by name.
            AnalyticsDevice oDevice = m_oDevice.Clone();
            oDevice.Rules.Clear();
            if (ExternalAnalytics.LoadRulesFromDevice(m_oServer, oDevice, out string sError))
            {
                // Marks each stored rule whose name the device also reports, then
                // DeleteRulesNotMatch drops the rest. For example, stored {A, B} and reported {B,
                // C} mark B and drop A; C is not added.
                m_oDevice.ClearRuleMatch();
                foreach (RuleMap oSourceRule in oDevice.Rules.Values)
                {
                    if (m_oDevice.Rules.ContainsKey(oSourceRule.Name))
                    {
                        m_oDevice.Rules[oSourceRule.Name].MatchNewSettings = true;
                    }
                }
                m_oDevice.DeleteRulesNotMatch();
            }
            else
            {
                // A failed rule read is only reported; the form still opens with the stored rules
                // unpruned.
                VigilMessageBox.Show(Languages.GetLanString("IDS_FAIL_LOAD_EVENT_TRIGGERS"), Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Taken after pruning, so pruning alone does not count as an unsaved change when OK is
            // pressed.
            m_oOriginalDevice = m_oDevice.Clone();

            lblUnsupported.Visible = !bSupported;
            chkEnable.Enabled = bSupported;

            // Layout must come before PopulateData because LayoutForm sets m_bRuleEditingAllowed
            // and the Add and Delete states that the grid relies on.
            LayoutForm();
            PopulateData();
            chkEnable.Focus();

            Loading = false;
        }

        /// <summary>
        /// Shows only the panels that the current device type supports and applies its rule-editing
        /// permission.
        /// </summary>
        private void LayoutForm()
        {
            gbSettings.SuspendLayout();

            // Panels dock to the top in reverse z-order. Bringing them to the front in this order
            // keeps device type at the top and data privacy at the bottom, and hidden panels leave
            // no gap.
            pnlDeviceType.BringToFront();
            pnlHTTPPort.BringToFront();
            pnlHTTPSPort.BringToFront();
            pnlUsername.BringToFront();
            pnlPassword.BringToFront();
            pnlHTTPS.BringToFront();
            pnlVigilFrameDelay.BringToFront();
            pnlDataURL.BringToFront();
            pnlCounters.BringToFront();
            pnlDisplayCounters.BringToFront();
            pnlStatistics.BringToFront();
            pnlDataPrivate.BringToFront();

            DeviceProperties oProps = m_colDeviceProps[m_oDevice.DeviceType];
            pnlHTTPPort.Visible = oProps.SupportsHTTP;
            pnlHTTPSPort.Visible = oProps.SupportsHTTPS;
            pnlUsername.Visible = oProps.SupportsUsername;
            pnlPassword.Visible = oProps.SupportsPassword;
            // The HTTPS toggle is only meaningful, and only shown, when the device supports both
            // protocols.
            pnlHTTPS.Visible = oProps.SupportsHTTP && oProps.SupportsHTTPS;
            pnlVigilFrameDelay.Visible = oProps.SupportsDelayFrame;
            pnlDataURL.Visible = oProps.SupportsDataURL;
            pnlCounters.Visible = oProps.SupportsCounters;
            pnlDisplayCounters.Visible = oProps.SupportsCounters;
            pnlStatistics.Visible = oProps.SupportsStatistics;
            // The privacy flag applies to collected data, so it shows if either counters or
            // statistics are supported.
            pnlDataPrivate.Visible = oProps.SupportsCounters || oProps.SupportsStatistics;
            m_bRuleEditingAllowed = oProps.SupportsManualRules;
            tsbAdd.Enabled = m_bRuleEditingAllowed;
            // Delete starts off until a row is selected; DgRules_SelectionChanged turns it back
            // on.
            tsbDelete.Enabled = false;

            gbSettings.ResumeLayout();
        }

        /// <summary>
        /// Copies m_oDevice into every control. The value handlers fired along the way write the
        /// same values back, so the model stays unchanged.
        /// </summary>
        private void PopulateData()
        {
            chkEnable.Checked = m_oDevice.Enabled;

            cboDeviceType.Items.Clear();
            // The items are DeviceProperties objects, and the combo shows them by their ToString
            // text. Because the combo is sorted, the selection is found by IndexOf rather than by
            // insertion order.
            foreach (DeviceProperties oProps in m_colDeviceProps.Values)
            {
                _ = cboDeviceType.Items.Add(oProps);
            }
            cboDeviceType.SelectedIndex = cboDeviceType.Items.IndexOf(m_colDeviceProps[m_oDevice.DeviceType]);

            udHTTPPort.Value = m_oDevice.HTTPPort;
            udHTTPSPort.Value = m_oDevice.HTTPSPort;
            txtUsername.Text = m_oDevice.Username;
            txtPassword.Text = m_oDevice.Password;
            chkHTTPS.Checked = m_oDevice.UseHTTPS;
            udFrameDelay.Value = m_oDevice.VigilFrameDelay;
            txtDataURL.Text = m_oDevice.DataURL;
            chkCounters.Checked = m_oDevice.CollectCounters;
            chkDisplayCounters.Checked = m_oDevice.DisplayCountersInVigil;
            chkStatistics.Checked = m_oDevice.CollectStatistics;
            chkDataPrivate.Checked = m_oDevice.CollectedDataIsPrivate;

            dgRules.Rows.Clear();
            foreach (RuleMap oRule in m_oDevice.Rules.Values)
            {
                // Values must follow the grid column order. Alarm shows !Silent and VCM Sync shows
                // !IsPrivate. DisplayOption indexes the items added in LoadResourceStrings.
                // Priority is clamped to the ten items: 0 maps to "1", 15 maps to "10" and 3 maps
                // to "3".
                _ = dgRules.Rows.Add(oRule.Name, oRule.Enabled, !oRule.Silent, !oRule.IsPrivate, RuleDisplayOption.Items[oRule.DisplayOption],
                    Priority.Items[Math.Min(Math.Max(0, oRule.Priority - 1), Priority.Items.Count - 1)]);
            }
            // No row is left selected, so Delete stays disabled after a refill.
            dgRules.ClearSelection();
        }

        private void TsbRefresh_Click(object sender, EventArgs e)
        {
            _ = tsRules.Focus();
            RefreshRulesFromDevice();
        }

        /// <summary>
        /// Unlike Load, this reads the device's rules straight into m_oDevice and then refills
        /// every control, with Loading raised so the refill does not trigger rule edits.
        /// </summary>
        private void RefreshRulesFromDevice()
        {
            Loading = true;

            if (ExternalAnalytics.LoadRulesFromDevice(m_oServer, m_oDevice, out string sError))
            {
                PopulateData();
                // A successful read can still return a message; it is shown as a warning instead
                // of an error.
                if (sError.Length > 0)
                {
                    VigilMessageBox.Show(sError, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else
            {
                VigilMessageBox.Show(Languages.GetLanString("IDS_FAIL_LOAD_EVENT_TRIGGERS"), Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            Loading = false;
        }

        /// <summary>
        /// Both group boxes start disabled in the designer. They follow this box, so with analytics
        /// off nothing else can be edited.
        /// </summary>
        private void ChkEnable_CheckedChanged(object sender, EventArgs e)
        {
            m_oDevice.Enabled = chkEnable.Checked;
            gbRules.Enabled = m_oDevice.Enabled;
            gbSettings.Enabled = m_oDevice.Enabled;
        }

        private void TextFieldGotFocus(object sender, EventArgs e)
        {
            SelectAllTextField(sender);
        }

        private void SelectAllTextField(object control)
        {
            // For a numeric field, the selection length is the length of the value's text, e.g.
            // 443 selects three characters.
            if (control.GetType() == typeof(NumericUpDown))
            {
                NumericUpDown oField = (NumericUpDown)control;
                oField.Select(0, oField.Value.ToString().Length);
            }
            else if (control.GetType() == typeof(TextBox))
            {
                TextBox oField = (TextBox)control;
                oField.Select(0, oField.Text.Length);
            }
        }

        private void UdHTTPPort_ValueChanged(object sender, EventArgs e)
        {
            // The decimal is cast to int; the designer limits both port fields to 1 to 65535.
            m_oDevice.HTTPPort = (int)udHTTPPort.Value;
        }

        private void UdHTTPSPort_ValueChanged(object sender, EventArgs e)
        {
            m_oDevice.HTTPSPort = (int)udHTTPSPort.Value;
        }

        private void TxtUsername_TextChanged(object sender, EventArgs e)
        {
            m_oDevice.Username = txtUsername.Text;
        }

        private void TxtPassword_TextChanged(object sender, EventArgs e)
        {
            m_oDevice.Password = txtPassword.Text;
        }

        private void ChkHTTPS_CheckedChanged(object sender, EventArgs e)
        {
            m_oDevice.UseHTTPS = chkHTTPS.Checked;
        }

        private void UdFrameDelay_ValueChanged(object sender, EventArgs e)
        {
            m_oDevice.VigilFrameDelay = (int)udFrameDelay.Value;
        }

        private void TxtDataURL_TextChanged(object sender, EventArgs e)
        {
            m_oDevice.DataURL = txtDataURL.Text;
        }

        private void ChkCounters_CheckedChanged(object sender, EventArgs e)
        {
            m_oDevice.CollectCounters = chkCounters.Checked;
            // Display counters is only editable while counters are collected. Disabling it keeps
            // its checked value in the model.
            chkDisplayCounters.Enabled = m_oDevice.CollectCounters;
        }

        private void ChkStatistics_CheckedChanged(object sender, EventArgs e)
        {
            m_oDevice.CollectStatistics = chkStatistics.Checked;
        }

        private void ChkDataPrivate_CheckedChanged(object sender, EventArgs e)
        {
            m_oDevice.CollectedDataIsPrivate = chkDataPrivate.Checked;
        }

        private void ChkDisplayCounters_CheckedChanged(object sender, EventArgs e)
        {
            m_oDevice.DisplayCountersInVigil = chkDisplayCounters.Checked;
        }

        private void CboDeviceType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignored during loading, when the selection is set from code rather than by the user.
            if (Loading)
            {
                return;
            }

            m_oDevice.DeviceType = ((DeviceProperties)cboDeviceType.SelectedItem).DeviceType;
            // Rules belong to the previous device type, so the model and the grid are both emptied
            // before the layout switches to the new type's panels.
            m_oDevice.Rules.Clear();
            dgRules.Rows.Clear();

            LayoutForm();
        }
        #endregion

        /// <summary>
        /// Fills all text from the language tables and adds the three display options. Their order
        /// sets the stored DisplayOption value: 0 never, 1 always, 2 alarm.
        /// </summary>
        protected override void LoadResourceStrings()
        {
            Text = Languages.GetLanString("IDS_ONBOARD_ANALYTICS_SETTINGS");
            chkEnable.Text = Languages.GetLanString("IDS_USE_ONBOARD_ANALYTICS");
            lblUnsupported.Text = Languages.GetLanString("IDS_REMOTE_CAM_NO_ONBOARD_ANALYTICS");

            gbSettings.Text = Languages.GetLanString("IDS_SETTINGS");
            lblDeviceType.Text = Languages.GetLanString("IDS_DEVICE_TYPE") + ":";
            lblHTTPPort.Text = Languages.GetLanString("IDS_HTTP_PORT") + ":";
            lblHTTPSPort.Text = Languages.GetLanString("IDS_HTTPS_PORT") + ":";
            lblUser.Text = Languages.GetLanString("IDS_USER") + ":";
            lblPassword.Text = Languages.GetLanString("IDS_PASSWORD") + ":";
            chkHTTPS.Text = Languages.GetLanString("IDS_USE_HTTPS") + ":";
            lblFrameDelay.Text = Languages.GetLanString("IDS_VIGIL_FRAME_DELAY") + ":";
            lblDataURL.Text = Languages.GetLanString("IDS_DATA_URL") + ":";
            chkCounters.Text = Languages.GetLanString("IDS_COLLECT_COUNTERS") + ":";
            chkDisplayCounters.Text = Languages.GetLanString("IDS_DISPLAY_COUNTERS") + ":";
            chkStatistics.Text = Languages.GetLanString("IDS_COLLECT_STATISTICS") + ":";
            chkDataPrivate.Text = Languages.GetLanString("IDS_COLLECTED_DATA_IS_PRIVATE") + ":";

            gbRules.Text = Languages.GetLanString("IDS_EVENT_TRIGGERS");
            tsbRefresh.Text = Languages.GetLanString("IDS_RELOAD_FROM_DEVICE");
            tsbAdd.Text = Languages.GetLanString("IDS_ADD");
            tsbDelete.Text = Languages.GetLanString("IDS_DELETE");
            dgRules.Columns["RuleName"].HeaderText = Languages.GetLanString("IDS_NAME");
            dgRules.Columns["RuleEnabled"].HeaderText = Languages.GetLanString("IDS_ENABLED");
            dgRules.Columns["RuleAlarm"].HeaderText = Languages.GetLanString("IDS_ALARM");
            dgRules.Columns["RuleVCMSync"].HeaderText = Languages.GetLanString("IDS_VCM_SYNC");
            dgRules.Columns["RuleDisplayOption"].HeaderText = Languages.GetLanString("IDS_VA_DISPLAY_OPTION");
            dgRules.Columns["Priority"].HeaderText = Languages.GetLanString("IDS_PRIORITY");
            RuleDisplayOption.Items.Add(Languages.GetLanString("IDS_VA_RULE_NEVER"));
            RuleDisplayOption.Items.Add(Languages.GetLanString("IDS_VA_RULE_ALWAYS"));
            RuleDisplayOption.Items.Add(Languages.GetLanString("IDS_VA_RULE_ALARM"));

            btnOK.Text = Languages.GetLanString("IDS_OK");
            btnCancel.Text = Languages.GetLanString("IDS_CANCEL");
        }

        /// <summary>
        /// Writes the edited row back into m_oDevice.Rules. It trims the name, rejects a name
        /// already used by another row (compared case-sensitively), creates or updates the rule
        /// under that name, and then removes every rule whose name no row holds any more.
        /// </summary>
        private void DgRules_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (Loading)
            {
                return;
            }

            DataGridViewRow oEditRow = dgRules.Rows[e.RowIndex];

            string sName = "";
            if (oEditRow.Cells[RuleName.Index].Value != null)
            {
                sName = oEditRow.Cells[RuleName.Index].Value.ToString().Trim();
                oEditRow.Cells[RuleName.Index].Value = sName;
            }

            bool bDupName = false;
            if (sName.Length > 0)
            {
                foreach (DataGridViewRow oRow in dgRules.Rows)
                {
                    if (oRow.Index != oEditRow.Index &&
                        oRow.Cells[RuleName.Index].Value != null &&
                        oRow.Cells[RuleName.Index].Value.ToString() == sName)
                    {
                        bDupName = true;
                        break;
                    }
                }
            }

            if (bDupName)
            {
                VigilMessageBox.Show(Languages.GetLanString("IDS_DUPLICATE_NAME"), Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // A duplicate name is blanked, so the row is kept in the grid but matches no rule.
                oEditRow.Cells[RuleName.Index].Value = sName = "";
            }

            if (sName.Length != 0)
            {
                // A rename also lands here. Editing row A to B adds B with the row's settings, and
                // the removal sweep below then drops A.
                if (!m_oDevice.Rules.ContainsKey(sName))
                {
                    RuleMap oRule = new()
                    {
                        Name = sName,
                    };
                    m_oDevice.Rules.Add(sName, oRule);
                }

                RuleMap oUpdateRule = m_oDevice.Rules[sName];
                oUpdateRule.Enabled = Convert.ToBoolean(oEditRow.Cells[RuleEnabled.Index].Value);
                oUpdateRule.Silent = !Convert.ToBoolean(oEditRow.Cells[RuleAlarm.Index].Value);
                oUpdateRule.IsPrivate = !Convert.ToBoolean(oEditRow.Cells[RuleVCMSync.Index].Value);
                // The display cell always holds an item, because DgRules_RowsAdded fills it in.
                // Priority may be null: IndexOf(null) gives -1, so the priority becomes 0, while
                // "3" gives index 2 and a priority of 3.
                oUpdateRule.DisplayOption = RuleDisplayOption.Items.IndexOf(oEditRow.Cells[RuleDisplayOption.Index].Value.ToString());
                oUpdateRule.Priority = Priority.Items.IndexOf(oEditRow.Cells[Priority.Index].Value?.ToString()) + 1;
            }

            List<string> colRemove = new();
            foreach (RuleMap oRule in m_oDevice.Rules.Values)
            {
                bool bFound = false;
                foreach (DataGridViewRow oRow in dgRules.Rows)
                {
                    if (oRow.Cells[RuleName.Index].Value != null && oRow.Cells[RuleName.Index].Value.ToString().Trim() == oRule.Name)
                    {
                        bFound = true;
                        break;
                    }
                }
                if (!bFound)
                {
                    colRemove.Add(oRule.Name);
                }
            }
            foreach (string sRule in colRemove)
            {
                _ = m_oDevice.Rules.Remove(sRule);
            }
        }

        private void TsbDelete_Click(object sender, EventArgs e)
        {
            if (dgRules.SelectedRows.Count > 0)
            {
                // Ending the edit first lets DgRules_CellEndEdit commit the row before its rule is
                // removed by name.
                _ = dgRules.EndEdit();
                string sRuleName = dgRules.SelectedRows[0].Cells[RuleName.Index].Value?.ToString();
                if (sRuleName != null)
                {
                    _ = m_oDevice.Rules.Remove(sRuleName);
                }
                // A row with no name has no rule in the model, so only the row is removed.
                dgRules.Rows.Remove(dgRules.SelectedRows[0]);
            }
        }

        private void DgRules_SelectionChanged(object sender, EventArgs e)
        {
            tsbDelete.Enabled = m_bRuleEditingAllowed && dgRules.SelectedRows.Count > 0;
        }

        /// <summary>
        /// Keeps the model in step when a row is deleted from the grid by the user rather than
        /// through the Delete button.
        /// </summary>
        private void DgRules_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            string sRuleName = e.Row.Cells[RuleName.Index].Value?.ToString();
            if (sRuleName != null)
            {
                _ = m_oDevice.Rules.Remove(sRuleName);
            }
        }

        private void TsbAdd_Click(object sender, EventArgs e)
        {
            // Adds an empty row. The rule only enters the model once a name is typed and the edit
            // ends.
            _ = dgRules.Rows.Add();
        }

        private void DgRules_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // Rows added from the model already have a display value; a new blank row gets the
            // first option.
            if (dgRules.Rows[e.RowIndex].Cells[RuleDisplayOption.Index].Value == null)
            {
                dgRules.Rows[e.RowIndex].Cells[RuleDisplayOption.Index].Value = RuleDisplayOption.Items[0];
            }
        }

        private void DgRules_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Only the name column is locked when manual rules are not supported; the flags,
            // display option and priority stay editable.
            e.Cancel = e.ColumnIndex == RuleName.Index && !m_bRuleEditingAllowed;
        }
    }
}
