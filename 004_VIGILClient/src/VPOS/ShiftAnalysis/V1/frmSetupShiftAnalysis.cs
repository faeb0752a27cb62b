using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Vigil.Gui;
using Vigil.Localization;

namespace VIGILClient.VPOS.ShiftAnalysis.V1;

/// <summary>
/// Setup dialog for Shift Analysis report.
/// </summary>
public partial class frmSetupShiftAnalysis : Vigil.Gui.Forms.FormVigilBase
{
    /// <summary>
    /// The server.
    /// </summary>
    private readonly VIGILClient.VIGILCom.VigilCommon.CServer server;

    /// <summary>
    /// The report settings.
    /// </summary>
    private readonly ShiftAnalysisReportSettings reportSettings;

    /// <summary>
    /// The report rules.
    /// </summary>
    private readonly List<ShiftAnalysisRule> reportRules;

    /// <summary>
    /// The VPOS exceptions
    /// </summary>
    private readonly List<CVPOSException> vposExceptions;

    /// <summary>
    /// Initializes a new instance of the <see cref="frmSetupShiftAnalysis"/> class.
    /// </summary>
    /// <param name="server">The server.</param>
    /// <param name="reportSettings">The report settings.</param>
    /// <param name="reportRules">The report rules.</param>
    /// <param name="vposExceptions">The VPOS exceptions.</param>
    public frmSetupShiftAnalysis(VIGILClient.VIGILCom.VigilCommon.CServer server, ShiftAnalysisReportSettings reportSettings, List<ShiftAnalysisRule> reportRules, List<CVPOSException> vposExceptions)
    {
        this.server = server;
        // The settings are cloned and the rule list copied, so Cancel leaves the caller's objects
        // as they were. The list copy is shallow: the rule objects are shared, which is why edits
        // replace a rule with a new one instead of changing it in place.
        this.reportSettings = reportSettings.Clone();
        this.reportRules = new List<ShiftAnalysisRule>(reportRules);
        this.vposExceptions = vposExceptions;
        this.InitializeComponent();
        this.InitializeVigilForm(false, 120);
        this.LoadSettings();
        this.RefreshRules();
    }

    /// <summary>
    /// Gets the report settings.
    /// </summary>
    /// <returns>The report settings.</returns>
    public ShiftAnalysisReportSettings GetReportSettings()
    {
        return this.reportSettings;
    }

    /// <summary>
    /// Gets the report rules.
    /// </summary>
    /// <returns>The report rules.</returns>
    public List<ShiftAnalysisRule> GetReportRules()
    {
        // A copy is returned, so the caller can add, remove or reorder without touching the list
        // this dialog works on.
        return new List<ShiftAnalysisRule>(this.reportRules);
    }

    /// <summary>
    /// Loads language string resources.
    /// </summary>
    protected override void LoadResourceStrings()
    {
        base.LoadResourceStrings();

        // The title is built from two localized strings, for example "Shift Analysis: Report
        // Settings".
        this.Text = Languages.GetLanString("IDS_SHIFT_ANALYSIS", false) + ": " + Languages.GetLanString("IDS_REPORT_SETTINGS", false);

        // Rules.
        this.gbRules.Text = Languages.GetLanString("IDS_RULES", false);

        this.Add.Text = Languages.GetLanString("IDS_ADD", false);
        this.Edit.Text = Languages.GetLanString("IDS_EDIT", false);
        this.Delete.Text = Languages.GetLanString("IDS_DELETE", false);
        this.MoveUp.Text = Languages.GetLanString("IDS_MOVE_UP", false);
        this.MoveDown.Text = Languages.GetLanString("IDS_MOVE_DOWN", false);

        this.colName.Text = Languages.GetLanString("IDS_NAME", false);
        this.colDataSource.Text = Languages.GetLanString("IDS_DATA_SOURCE", false);
        this.colCount.Text = Languages.GetLanString("IDS_COUNT_TYPE", false);
        this.colMaxValue.Text = Languages.GetLanString("IDS_MAX_DAILY_VALUE", false);

        // Report Settings
        this.gbSettings.Text = Languages.GetLanString("IDS_SETTINGS", false);
        // The colon is added here because the localized string has none.
        this.lblSearchDays.Text = Languages.GetLanString("IDS_DEFAULT_SEARCH_DAYS", false) + ":";

        this.btnOK.Text = Languages.GetLanString("IDS_OK", false);
        this.btnCancel.Text = Languages.GetLanString("IDS_CANCEL", false);
    }

    /// <summary>
    /// Edit the rule at the current index
    /// </summary>
    private void EditRule()
    {
        if (this.lvwRules.SelectedIndices.Count > 0)
        {
            int index = this.lvwRules.SelectedIndices[0];
            ShiftAnalysisRule rule = (ShiftAnalysisRule)this.lvwRules.Items[index].Tag;
            using (frmEditShiftAnalysisRule frmEditRule = new frmEditShiftAnalysisRule(this.vposExceptions, rule))
            {
                if (frmEditRule.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // The edited rule replaces the old one in its place in the order.
                    this.reportRules[this.reportRules.IndexOf(rule)] = frmEditRule.GetRule();
                    this.RefreshRules(index);
                }
            }
        }
    }

    /// <summary>
    /// Delete selected rules
    /// </summary>
    private void DeleteRules()
    {
        int count = this.lvwRules.SelectedIndices.Count;
        if (count > 0)
        {
            if (Vigil.Gui.VigilMessageBox.Show(Languages.GetLanString("IDS_PROMPT_DELETE_RULES", false), this.Text, System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.OK)
            {
                // Each row holds its rule in Tag; rules without a row keep their place.
                foreach (System.Windows.Forms.ListViewItem item in this.lvwRules.SelectedItems)
                {
                    this.reportRules.Remove((ShiftAnalysisRule)item.Tag);
                }

                this.RefreshRules();
            }
        }
    }

    /// <summary>
    /// Refreshes the rules list.
    /// </summary>
    /// <param name="selectedIndex">The index of the list to make selected.</param>
    private void RefreshRules(int selectedIndex = -1)
    {
        this.lvwRules.SuspendLayout();
        this.lvwRules.Items.Clear();
        foreach (ShiftAnalysisRule rule in this.reportRules)
        {
            // A list row is added only when the rule's DataSource matches a known VPOS exception
            // GUID, or when the rule is a custom query. Any other rule stays in reportRules but
            // gets no row.
            CVPOSException? vposException = this.vposExceptions.FirstOrDefault(e => e.GUID == rule.DataSource);
            if (vposException != null ||
                rule.DataSourceType == ShiftAnalysisRule.EnumDataSourceType.CustomQuery)
            {
                // We found the VPOS exception or it is a custom query.
                System.Windows.Forms.ListViewItem item = this.lvwRules.Items.Add(rule.Name);
                item.Tag = rule;
                if (rule.CountType == ShiftAnalysisRule.EnumCountType.Occurrences)
                {
                    item.SubItems.Add(Languages.GetLanString("IDS_OCCURRENCES", false));
                    // The max value is left blank when the rule does not generate tags. "N0" shows
                    // a whole number with group separators, for example 1234 as "1,234" under an
                    // en-US culture.
                    item.SubItems.Add(rule.GenerateTags ? rule.MaxNormalValue.ToString("N0") : "");
                }
                else
                {
                    if (rule.CountType == ShiftAnalysisRule.EnumCountType.TotalValue)
                    {
                        item.SubItems.Add(Languages.GetLanString("IDS_TOTAL_VALUE", false) + " $");
                    }
                    else
                    {
                        item.SubItems.Add(Languages.GetLanString("IDS_AVERAGE_VALUE", false) + " $");
                    }

                    // Money-based rules show the max value as POS currency text, so the value is
                    // converted to decimal first.
                    item.SubItems.Add(rule.GenerateTags ? this.server.DecimalToPOSCurrencyString((decimal)rule.MaxNormalValue) : "");
                }

                if (rule.DataSourceType == ShiftAnalysisRule.EnumDataSourceType.CustomQuery)
                {
                    // Custom Query
                    item.SubItems.Add(Languages.GetLanString("IDS_CUSTOM_QUERY", false));
                }
                else if (vposException != null)
                {
                    // VPOS Exception
                    item.SubItems.Add(Languages.GetLanString("IDS_PR_POS_REPORTER", false) + ": " + vposException.Description);
                }
            }
        }

        // The default of -1 means no selection. An index past the last row is also ignored, so a
        // move or edit near the end never selects a row that does not exist.
        if (selectedIndex >= 0 && selectedIndex < this.lvwRules.Items.Count)
        {
            this.lvwRules.Items[selectedIndex].Selected = true;
            this.lvwRules.Items[selectedIndex].EnsureVisible();
        }

        // Columns are resized after all rows are filled, so the widths fit the current content.
        this.lvwRules.AutoResizeColumns(System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent);
        this.lvwRules.ResumeLayout();
        this.UpdateButtons();
    }

    /// <summary>
    /// Loads the settings on screen.
    /// </summary>
    private void LoadSettings()
    {
        // Assigning Value throws ArgumentOutOfRangeException if the stored days are below the
        // control's Minimum of 1 or above its Maximum.
        this.udSearchDays.Value = this.reportSettings.DefaultSearchDays;
    }

    /// <summary>
    /// Updates the buttons or other controls with current state.
    /// </summary>
    private void UpdateButtons()
    {
        // Rules.
        int count = this.lvwRules.SelectedIndices.Count;
        int index = count > 0 ? this.lvwRules.SelectedIndices[0] : -1;
        // Delete allows several rows at once, but Edit needs exactly one.
        this.Edit.Enabled = count == 1;
        this.Delete.Enabled = count > 0;
        // Moving and editing work on one rule only, so exactly one row must be selected. With
        // three rows, Move Up is off at index 0 and Move Down is off at index 2.
        this.MoveUp.Enabled = count == 1 && index > 0;
        this.MoveDown.Enabled = count == 1 && index >= 0 && index < (this.lvwRules.Items.Count - 1);
    }

    /// <summary>
    /// Handles the Click event of the Add control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
    private void Add_Click(object sender, EventArgs e)
    {
        // Passing null for the rule opens the edit dialog in add mode. On OK the new rule is
        // appended at the end.
        using (frmEditShiftAnalysisRule frmAddRule = new frmEditShiftAnalysisRule(this.vposExceptions, null))
        {
            if (frmAddRule.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                this.reportRules.Add(frmAddRule.GetRule());
                this.RefreshRules();
            }
        }
    }

    /// <summary>
    /// Handles the Click event of the Edit control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
    private void Edit_Click(object sender, EventArgs e)
    {
        this.EditRule();
    }

    /// <summary>
    /// Handles the Click event of the Delete control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
    private void Delete_Click(object sender, EventArgs e)
    {
        this.DeleteRules();
    }

    /// <summary>
    /// Handles the Click event of the MoveUp control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
    private void MoveUp_Click(object sender, EventArgs e)
    {
        // This repeats the check in UpdateButtons, so the move does nothing at the top even if the
        // handler is reached some other way.
        if (this.lvwRules.SelectedIndices.Count > 0 &&
            this.lvwRules.SelectedIndices[0] > 0)
        {
            // Example: with the rule at row 2, it is removed and reinserted before the rule of row
            // 1, and row 1 is then selected.
            int index = this.lvwRules.SelectedIndices[0];
            ShiftAnalysisRule rule = (ShiftAnalysisRule)this.lvwRules.Items[index].Tag;
            this.reportRules.Remove(rule);
            this.reportRules.Insert(this.reportRules.IndexOf((ShiftAnalysisRule)this.lvwRules.Items[index - 1].Tag), rule);
            this.RefreshRules(index - 1);
        }
    }

    /// <summary>
    /// Handles the Click event of the MoveDown control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
    private void MoveDown_Click(object sender, EventArgs e)
    {
        if (this.lvwRules.SelectedIndices.Count > 0 &&
            this.lvwRules.SelectedIndices[0] < (this.lvwRules.Items.Count - 1))
        {
            // Example: with the rule at row 0, it is removed and reinserted after the rule of row
            // 1, and row 1 is then selected.
            int index = this.lvwRules.SelectedIndices[0];
            ShiftAnalysisRule rule = (ShiftAnalysisRule)this.lvwRules.Items[index].Tag;
            this.reportRules.Remove(rule);
            this.reportRules.Insert(this.reportRules.IndexOf((ShiftAnalysisRule)this.lvwRules.Items[index + 1].Tag) + 1, rule);
            this.RefreshRules(index + 1);
        }
    }

    /// <summary>
    /// Handles the SelectedIndexChanged event of the LvwRules control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
    private void LvwRules_SelectedIndexChanged(object sender, EventArgs e)
    {
        this.UpdateButtons();
    }

    /// <summary>
    /// Handles the MouseDoubleClick event of the LvwRules control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.Windows.Forms.MouseEventArgs" /> instance containing the event data.</param>
    private void LvwRules_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
    {
        this.EditRule();
    }

    /// <summary>
    /// Handles the Click event of the BtnOK control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
    private void BtnOK_Click(object sender, EventArgs e)
    {
        // The designer gives btnOK a DialogResult of Cancel, so this handler must set OK itself.
        // The search days are stored only here, which means Cancel keeps the cloned value
        // unchanged.
        this.reportSettings.DefaultSearchDays = (int)this.udSearchDays.Value;

        this.DialogResult = System.Windows.Forms.DialogResult.OK;
    }

    /// <summary>
    /// Handles the KeyDown event of the LvwRules control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.Windows.Forms.KeyEventArgs"/> instance containing the event data.</param>
    private void LvwRules_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
        // The Delete key goes through the same confirmation prompt as the Delete button.
        if (e.KeyCode == System.Windows.Forms.Keys.Delete)
        {
            this.DeleteRules();
        }
    }

    /// <summary>
    /// Handles the Shown event of the FrmSetupShiftAnalysis control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
    private void FrmSetupShiftAnalysis_Shown(object sender, EventArgs e)
    {
        if (this.vposExceptions.Count == 0)
        {
            VigilMessageBox.Show(
                Languages.GetLanString("IDS_REPORT_REQUIRES_VPOS_EXCEPTIONS", false),
                this.Text,
                System.Windows.Forms.MessageBoxButtons.OK,
                System.Windows.Forms.MessageBoxIcon.Information);
            // With no VPOS exceptions to pick from, the dialog closes itself as cancelled right
            // after it appears, and the caller gets Cancel.
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }
    }
}
