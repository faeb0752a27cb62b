/*
 * Shows a small saving dialog with an animated status line and a cancel button. A 250 ms timer
 * starts when the form is built, and each tick rebuilds the label from the localized saving text
 * plus a cycling run of dots. Clicking cancel, or pressing Escape through CancelButton, sets
 * DialogResult to Cancel, which ends a modal ShowDialog call. StatusLabel lets callers reach the
 * label directly.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace VIGILClient.VIGILCom.VigilCommon;

internal class frmCancelDialog : Vigil.Gui.Forms.FormVigilBase
{
    private const string SingleDot = ".";

    private IContainer components;
    private Button cmdCancel;
    private Label lblStatus;
    private Timer tmrUpdate;

    public frmCancelDialog()
        : base()
    {
        InitializeComponent();
        InitializeVigilForm(false, 120);
    }
    protected override void LoadResourceStrings()
    {
        base.LoadResourceStrings();
        // Replaces the designer's fixed "Saving..." text with the localized string.
        Text = Vigil.Localization.Languages.GetLanString("IDS_SAVING", false);
        lblStatus.Text = Vigil.Localization.Languages.GetLanString("IDS_SAVING", false) + "...";
    }

    private void CmdCancel_Click(Object eventSender, EventArgs eventArgs)
    {
        DialogResult = DialogResult.Cancel;
    }

    private void TmrUpdate_Tick(Object eventSender, EventArgs eventArgs)
    {
        // Dots cycles "." to ".." to "..." to empty, so the label shows zero to three dots and
        // changes once per tick.
        if (String.IsNullOrEmpty(Dots))
        {
            Dots = SingleDot;
        }
        else if (Dots.Length > 2)
        {
            Dots = String.Empty;
        }
        else
        {
            Dots += SingleDot;
        }
        lblStatus.Text = Vigil.Localization.Languages.GetLanString("IDS_SAVING", false) + Dots;
    }

    private string Dots = string.Empty;
    public Label StatusLabel
    {
        get { return lblStatus; }
    }

    [DebuggerStepThrough]
    private void InitializeComponent()
    {
        components = new Container();
        ComponentResourceManager resources = new ComponentResourceManager(typeof(frmCancelDialog));
        tmrUpdate = new Timer(components);
        cmdCancel = new Button();
        lblStatus = new Label();
        SuspendLayout();
        //
        // tmrUpdate
        //
        tmrUpdate.Enabled = true;
        tmrUpdate.Interval = 250;
        tmrUpdate.Tick += new EventHandler(TmrUpdate_Tick);
        //
        // cmdCancel
        //
        cmdCancel.BackColor = SystemColors.Control;
        cmdCancel.Cursor = Cursors.Default;
        cmdCancel.DialogResult = DialogResult.Cancel;
        cmdCancel.FlatStyle = FlatStyle.System;
        cmdCancel.ForeColor = SystemColors.ControlText;
        cmdCancel.Location = new Point(56, 40);
        cmdCancel.Name = "cmdCancel";
        cmdCancel.RightToLeft = RightToLeft.No;
        cmdCancel.Size = new Size(93, 25);
        cmdCancel.TabIndex = 0;
        cmdCancel.Text = "&Cancel";
        cmdCancel.TextImageRelation = TextImageRelation.Overlay;
        cmdCancel.UseVisualStyleBackColor = false;
        cmdCancel.Click += new EventHandler(CmdCancel_Click);
        //
        // lblStatus
        //
        lblStatus.BackColor = SystemColors.Control;
        lblStatus.Cursor = Cursors.Default;
        lblStatus.FlatStyle = FlatStyle.System;
        lblStatus.ForeColor = SystemColors.ControlText;
        lblStatus.Location = new Point(8, 8);
        lblStatus.Name = "lblStatus";
        lblStatus.RightToLeft = RightToLeft.No;
        lblStatus.Size = new Size(101, 17);
        lblStatus.TabIndex = 1;
        lblStatus.Text = "Saving...";
        //
        // frmCancelDialog
        //
        AutoScaleDimensions = new SizeF(6f, 13f);
        AutoScaleMode = AutoScaleMode.Font;
        BackColor = SystemColors.Control;
        CancelButton = cmdCancel;
        ClientSize = new Size(194, 75);
        ControlBox = false;
        Controls.Add(cmdCancel);
        Controls.Add(lblStatus);
        Cursor = Cursors.Default;
        Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
        FormBorderStyle = FormBorderStyle.FixedSingle;
        Icon = (Icon)resources.GetObject("$this.Icon");
        Location = new Point(3, 22);
        MaximizeBox = false;
        MinimizeBox = false;
        Name = "frmCancelDialog";
        RightToLeft = RightToLeft.No;
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterParent;
        Text = "Saving...";
        ResumeLayout(false);
    }
}
