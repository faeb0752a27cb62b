#nullable disable
#pragma warning disable IDE1006 // Naming Styles

namespace VIGILClient.VIGILCom.VigilCommon;

using System;
using System.Drawing;
using System.Windows.Forms;
using Vigil.Gui;
using Vigil.Gui.Forms;
using Vigil.Localization;
using General = Vigil.General;

internal partial class frmExportPOS : FormVigilBase
{
    private readonly string DateString = string.Empty;

    private int PrePostMinutes = 5;

    private bool IsExportAll;

    /// <summary>
    /// The is print
    /// </summary>
    private readonly bool IsPrint;

    /// <summary>
    /// Initializes a new instance of the <see cref="frmExportPOS"/> class.
    /// </summary>
    /// <param name="dateString">The date string</param>
    /// <param name="isPrint">if set to <c>true</c> [is print]</param>
    /// <param name="prePostMinutes">The pre post minutes</param>
    public frmExportPOS(string dateString, bool isPrint, int prePostMinutes = 5)
    {
        this.InitializeComponent();

        this.DateString = dateString;
        this.IsPrint = isPrint;
        this.PrePostMinutes = prePostMinutes;
        
        this.InitializeVigilForm(false, 120);
    }

    protected override void PerformCustomScaling(SizeF fontFactor, SizeF dpiFactor)
    {
        base.PerformCustomScaling(fontFactor, dpiFactor);

        int newWidth = (int)(this.dtPostTime.Width * fontFactor.Width);

        // All four pickers get one width scaled from dtPostTime. With its designer width of 92 and
        // a factor of 1.25, each becomes 115.
        this.dtPostTime.Width = this.dtPreTime.Width = this.dtPostDate.Width = this.dtPreDate.Width = newWidth;
    }

    /// <summary>
    /// Handles the ExportAll Change event.
    /// </summary>
    /// <param name="eventSender">The event sender.</param>
    /// <param name="eventArgs">The event arguments.</param>
    private void ChkExportAll_Click(object? eventSender, EventArgs eventArgs)
    {
        // Disabling the pickers leaves their values unchanged, so PreTime and PostTime still
        // return them when All is true.
        this.IsExportAll = this.chkExportAll.Checked;
        this.dtPreDate.Enabled = !this.IsExportAll;
        this.dtPreTime.Enabled = !this.IsExportAll;
        this.dtPostDate.Enabled = !this.IsExportAll;
        this.dtPostTime.Enabled = !this.IsExportAll;
    }

    /// <summary>
    /// Handles the _dtPostDate Change event.
    /// </summary>
    /// <param name="eventSender">The event sender.</param>
    /// <param name="eventArgs">The event arguments.</param>
    private void DtPostDate_Change(object? eventSender, EventArgs eventArgs)
    {
        // Setting dtPostTime raises its ValueChanged, which copies back here; the inequality check
        // ends that round trip after one hop instead of looping.
        if (this.dtPostTime.Value != this.dtPostDate.Value)
        {
            this.dtPostTime.Value = this.dtPostDate.Value;
        }
    }

    /// <summary>
    /// Handles the _dtPostTime Change event.
    /// </summary>
    /// <param name="eventSender">The event sender.</param>
    /// <param name="eventArgs">The event arguments.</param>
    private void DtPostTime_Change(object? eventSender, EventArgs eventArgs)
    {
        // Mirrors dtPostDate so both pickers always hold the same full DateTime, date and time
        // alike.
        if (this.dtPostDate.Value != this.dtPostTime.Value)
        {
            this.dtPostDate.Value = this.dtPostTime.Value;
        }
    }

    /// <summary>
    /// Handles the _dtPreDate Change event.
    /// </summary>
    /// <param name="eventSender">The event sender.</param>
    /// <param name="eventArgs">The event arguments.</param>
    private void DtPreDate_Change(object? eventSender, EventArgs eventArgs)
    {
        // Same one-hop guard as the post pair: only write when the values differ, so the two
        // handlers stop ping-ponging.
        if (this.dtPreTime.Value != this.dtPreDate.Value)
        {
            this.dtPreTime.Value = this.dtPreDate.Value;
        }
    }

    /// <summary>
    /// Handles the _dtPreTime Change event.
    /// </summary>
    /// <param name="eventSender">The event sender.</param>
    /// <param name="eventArgs">The event arguments.</param>
    private void DtPreTime_Change(object? eventSender, EventArgs eventArgs)
    {
        // Mirrors dtPreDate so either picker can be read for the full start DateTime.
        if (this.dtPreDate.Value != this.dtPreTime.Value)
        {
            this.dtPreDate.Value = this.dtPreTime.Value;
        }
    }



    /// <summary>
    /// Reads only the date picker, which is enough because the handlers keep it equal to dtPreTime.
    /// </summary>
    public DateTime PreTime
    {
        get
        {
            return this.dtPreDate.Value;
        }
    }

    /// <summary>
    /// Reads only the date picker; the handlers keep it equal to dtPostTime.
    /// </summary>
    public DateTime PostTime
    {
        get
        {
            return this.dtPostDate.Value;
        }
    }

    /// <summary>
    /// Gets a value indicating whether all exports are enabled
    /// </summary>
    public bool All
    {
        get
        {
            return this.IsExportAll;
        }
    }

    protected override void LoadResourceStrings()
    {
        this.Text = Languages.GetLanString("IDS_POS_EXPORT_SETTINGS");
        this.fraSettings.Text = this.Text;
        this.lblPreRecords.Text = Languages.GetLanString("IDS_PRE") + ":";
        this.lblPostRecords.Text = Languages.GetLanString("IDS_POST") + ":";
        this.cmdOK.Text = Languages.GetLanString("IDS_OK");
        this.cmdCancel.Text = Languages.GetLanString("IDS_CANCEL");
        this.chkExportAll.Text = Languages.GetLanString("IDS_EXPORT_ALL");

		// Replaces the export captions set above when the dialog is used for printing.
		if (this.IsPrint)
        {
            this.Text = Languages.GetLanString("IDS_POS_PRINT_SETTINGS");
            this.fraSettings.Text = this.Text;
            this.chkExportAll.Text = Languages.GetLanString("IDS_PRINT_ALL");
        }

        // Set properties using the appropriate values.
        this.PrePostMinutes = System.Math.Abs(this.PrePostMinutes);

        DateTime exportTime;

        if (General.LanguagesHelper.IsDateRTL(this.DateString))
        {
            exportTime = General.LanguagesHelper.CDateRTL(this.DateString);

            // The timestamp is placed before the caption for right-to-left display and after it
            // otherwise.
            if (RightToLeftProvider.IsRightToLeft)
            {
                this.lblStillTimestamp.Text = General.LanguagesHelper.LTR(CGlobals.FormatDateTime(this.DateString)) + " :" + Languages.GetLanString("IDS_IMAGETIMESTAMP");
            }
            else
            {
                this.lblStillTimestamp.Text = Languages.GetLanString("IDS_IMAGETIMESTAMP") + ": " + General.LanguagesHelper.LTR(CGlobals.FormatDateTime(this.DateString));
            }
        }
        else
        {
            // Without an image timestamp the window ends at the current time. With 5 minutes, this
            // base is now-5, so start is now-10 and end is now.
            exportTime = DateTime.Now.AddMinutes(-this.PrePostMinutes);
            this.lblStillTimestamp.Text = string.Empty;
        }

        // Each picker's ValueChanged copies this value into its time partner, so the time pickers
        // need not be set here.
        this.dtPreDate.Value = exportTime.AddMinutes(-this.PrePostMinutes);
        this.dtPostDate.Value = exportTime.AddMinutes(this.PrePostMinutes);

        // Click only fires on a user click, so the initial checkbox state is read here.
        this.IsExportAll = this.chkExportAll.Checked;
    }
}
