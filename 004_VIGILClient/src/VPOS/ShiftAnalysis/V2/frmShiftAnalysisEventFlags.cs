using System;
using System.Windows.Forms;
using Vigil.Gui;
using Vigil.Gui.Forms;
using Vigil.Localization;

namespace VIGILClient.VPOS.ShiftAnalysis.V2;

/// <summary>
/// Lists the event flags of the shift analysis settings and adds, edits and deletes them through
/// frmShiftAnalysisEditEventFlag; the edits are made on a copy, which Settings returns.
/// </summary>
public partial class frmShiftAnalysisEventFlags : FormVigilBase
{
    /// <summary>The settings with the edited flags; the caller takes them only after OK.</summary>
    public ShiftAnalysisReportSettings Settings { get; }

    public frmShiftAnalysisEventFlags(ShiftAnalysisReportSettings settings)
    {
        Settings = settings.Clone();

        InitializeComponent();
        InitializeVigilForm(false, 120);

        RefreshFlags();
    }

    protected override void LoadResourceStrings()
    {
        base.LoadResourceStrings();

        Text = Languages.GetLanString("IDS_ALARM_FLAG", false);
        colName.Text = Languages.GetLanString("IDS_NAME", false);
        colColor.Text = Languages.GetLanString("IDS_COLOR", false);
        btnAdd.Text = Languages.GetLanString("IDS_ADD", false);
        btnEdit.Text = Languages.GetLanString("IDS_EDIT", false);
        btnDelete.Text = Languages.GetLanString("IDS_DELETE", false);
        btnOK.Text = Languages.GetLanString("IDS_OK", false);
        btnCancel.Text = Languages.GetLanString("IDS_CANCEL", false);
    }

    private void RefreshFlags()
    {
        lvwFlags.Items.Clear();
        foreach (ShiftAnalysisEventFlag flag in Settings.EventFlags.Values)
        {
            ListViewItem item = lvwFlags.Items.Add(flag.FlagName);
            // The colour shows as the second cell's background.
            item.UseItemStyleForSubItems = false;
            item.SubItems.Add(string.Empty).BackColor = flag.FlagColor;
            item.Tag = flag;
        }
        UpdateButtons();
    }

    private void UpdateButtons()
    {
        btnEdit.Enabled = btnDelete.Enabled = lvwFlags.SelectedItems.Count == 1;
    }

    private ShiftAnalysisEventFlag SelectedFlag => lvwFlags.SelectedItems.Count == 1 ? (ShiftAnalysisEventFlag)lvwFlags.SelectedItems[0].Tag : null;

    private void EditFlag(bool adding)
    {
        using var dlg = new frmShiftAnalysisEditEventFlag(adding, adding ? null : SelectedFlag);
        if (dlg.ShowDialog(this) == DialogResult.OK)
        {
            // The dialog returns a copy under the same id, which replaces the edited flag.
            Settings.EventFlags[dlg.EventFlag.Id] = dlg.EventFlag;
            RefreshFlags();
        }
    }

    private void BtnAdd_Click(object sender, EventArgs e)
    {
        EditFlag(true);
    }

    private void BtnEdit_Click(object sender, EventArgs e)
    {
        if (SelectedFlag != null)
        {
            EditFlag(false);
        }
    }

    private void BtnDelete_Click(object sender, EventArgs e)
    {
        ShiftAnalysisEventFlag flag = SelectedFlag;
        if (flag != null && VigilMessageBox.Show(Languages.GetLanString("IDS_CONFIRM_DELETE", false), Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
        {
            Settings.EventFlags.Remove(flag.Id);
            RefreshFlags();
        }
    }

    private void LvwFlags_SelectedIndexChanged(object sender, EventArgs e)
    {
        UpdateButtons();
    }

    private void LvwFlags_DoubleClick(object sender, EventArgs e)
    {
        BtnEdit_Click(sender, e);
    }
}
