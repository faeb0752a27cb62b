/*
 * A modal dialog for creating or editing a shift analysis event flag's name and color. It works on
 * EventFlag, which holds either Clone() of the given flag or a new flag with a lowercase Guid id
 * and magenta color. The color button writes the chosen color to both EventFlag and the disabled
 * txtColor swatch. OK trims the name, keeps the dialog open if the name is empty, and otherwise
 * stores the name and swatch color so the caller can read EventFlag.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Vigil.Gui;
using Vigil.Gui.Forms;
using Vigil.Localization;

namespace VIGILClient.VPOS.ShiftAnalysis.V2;

public partial class frmShiftAnalysisEditEventFlag : FormVigilBase
{
    public ShiftAnalysisEventFlag EventFlag { get; private set; }

    private readonly bool adding;

    public frmShiftAnalysisEditEventFlag(bool adding, ShiftAnalysisEventFlag? eventFlag)
    {
        this.adding = adding;

        if (eventFlag == null)
        {
            EventFlag = new ShiftAnalysisEventFlag()
            {
                Id = Guid.NewGuid().ToString().ToLower(),
                FlagColor = Color.Magenta,
            };
        }
        else
        {
            EventFlag = eventFlag.Clone();
        }

        // Controls exist only after this call, so filling txtName and the swatch must come after
        // it.
        InitializeComponent();

        InitializeVigilForm(false, 120);

        txtName.Text = EventFlag.FlagName;
        txtColor.BackColor = EventFlag.FlagColor;
    }

    protected override void LoadResourceStrings()
    {
        base.LoadResourceStrings();

        // The adding flag from the constructor selects the add or edit title string.
        Text = Languages.GetLanString(adding ? "IDS_ADD_EVENT_FLAG" : "IDS_EDIT_ALARM_FLAG", false);
        lblName.Text = Languages.GetLanString("IDS_NAME", false) + ":";
        lblColor.Text = Languages.GetLanString("IDS_COLOR", false) + ":";

        btnOK.Text = Languages.GetLanString("IDS_OK", false);
        btnCancel.Text = Languages.GetLanString("IDS_CANCEL", false);
    }

    private void BtnColor_Click(object sender, EventArgs e)
    {
        ChooseColor();
    }

    private void ChooseColor()
    {
        using var colorDiag = new ColorDialog();

        colorDiag.FullOpen = true;
        // Starting from the swatch color means a cancelled dialog leaves the color unchanged.
        colorDiag.Color = txtColor.BackColor;

        if (colorDiag.ShowDialog() == DialogResult.OK)
        {
            EventFlag.FlagColor = colorDiag.Color;
            txtColor.BackColor = EventFlag.FlagColor;
        }
    }

    private void BtnOK_Click(object sender, EventArgs e)
    {
        txtName.Text = txtName.Text.Trim();

        if (string.IsNullOrEmpty(txtName.Text))
        {
            VigilMessageBox.Show(Languages.GetLanString("IDS_ERRNONAME", false), Text, MessageBoxButtons.OK, MessageBoxIcon.Information);

            // Replaces the OK result set by btnOK in the designer, so the form does not close.
            DialogResult = DialogResult.None;
        }
        else
        {
            EventFlag.FlagName = txtName.Text;
            EventFlag.FlagColor = txtColor.BackColor;

            DialogResult = DialogResult.OK;
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            components?.Dispose();
        }

        base.Dispose(disposing);
    }
}
