/*
 * Builds a small fixed tool window for a VPOS event: a multiline notes box, an alarm flag
 * drop-down list and an Acknowledge toolbar button, all created disabled. The form attaches no
 * handlers to these controls. It exposes them through read-only properties so the owner can fill
 * them, enable them and react to them. It also replaces the underscore-prefixed designer captions
 * with localized text.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


using Vigil.Gui.Ctrl;
using Vigil.Localization;

namespace VIGILClient.Playback;

#pragma warning disable WFO5001

public class frmVPOSEvent : AdvancedFeatureForm
{
    // ----------------------------------------------------------------
    // private member variables

    private IContainer components;

    private TableLayoutPanel tableVPOSEvent;

    public Label lblNotes;

    public VigilToolStrip tbrVPOSEvent;

    private ToolStripButton Acknowledge;

    public Label lblFlag;

    public VigilComboBox cboVPOSAlarmFlag;

    public TextBox txtVPOSAlarmNotes;

    // ----------------------------------------------------------------
    // public constructors

    public frmVPOSEvent()
    {
        // The control fields are assigned only in InitializeComponent, so it must run first;
        // members such as LoadResourceStrings dereference them.
        InitializeComponent();
        InitializeVigilForm(false, 120);
    }

    // ----------------------------------------------------------------
    // public properties

    public ToolStripButton AcknowledgeButton
    {
        get { return Acknowledge; }
    }

    public TextBox AlarmNotesTextBox
    {
        get { return txtVPOSAlarmNotes; }
    }

    public VigilComboBox AlarmFlagComboBox
    {
        get { return cboVPOSAlarmFlag; }
    }

    // ----------------------------------------------------------------
    // protected methods

    protected override void LoadResourceStrings()
    {
        base.LoadResourceStrings();
        // The localized title goes into both Text and BaseCaption.
        Text = BaseCaption = Languages.GetLanString("IDS_EVENT");

        Acknowledge.ToolTipText = Languages.GetLanString("IDS_ACKNOWLEDGE");
        lblNotes.Text = Languages.GetLanString("IDS_NOTES");
        lblFlag.Text = Languages.GetLanString("IDS_ALARM_FLAG");
    }

    protected override void PerformCustomScaling(SizeF fontFactor, SizeF dpiFactor)
    {
        base.PerformCustomScaling(fontFactor, dpiFactor);
    }

    // ----------------------------------------------------------------
    // private event handling methods

    private void FrmVPOSEvent_Move(object sender, EventArgs e)
    {
        // Each move of the window is passed on to AdvancedFeatureFormMove in the base class.
        AdvancedFeatureFormMove();
    }

    // ----------------------------------------------------------------
    // Windows Form Designer generated code

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            if (components is not null)
            {
                components.Dispose();
            }
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// The table has two columns and three auto-sized rows. Column 0 holds the notes label, plus
    /// the notes box spanning rows 1 and 2. Column 1 holds the flag label, the combo box and the
    /// toolbar.
    /// </summary>
    private void InitializeComponent()
    {
        tableVPOSEvent = new TableLayoutPanel();
        lblNotes = new Label();
        tbrVPOSEvent = new VigilToolStrip();
        Acknowledge = new ToolStripButton();
        lblFlag = new Label();
        cboVPOSAlarmFlag = new VigilComboBox();
        txtVPOSAlarmNotes = new TextBox();
        tableVPOSEvent.SuspendLayout();
        tbrVPOSEvent.SuspendLayout();
        SuspendLayout();
        // 
        // tableVPOSEvent
        // 
        tableVPOSEvent.AutoSize = true;
        tableVPOSEvent.ColumnCount = 2;
        tableVPOSEvent.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 49.56141F));
        tableVPOSEvent.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50.43859F));
        tableVPOSEvent.Controls.Add(lblNotes, 0, 0);
        tableVPOSEvent.Controls.Add(tbrVPOSEvent, 1, 2);
        tableVPOSEvent.Controls.Add(lblFlag, 1, 0);
        tableVPOSEvent.Controls.Add(cboVPOSAlarmFlag, 1, 1);
        tableVPOSEvent.Controls.Add(txtVPOSAlarmNotes, 0, 1);
        tableVPOSEvent.Dock = DockStyle.Fill;
        tableVPOSEvent.Location = new Point(0, 0);
        tableVPOSEvent.Name = "tableVPOSEvent";
        tableVPOSEvent.RowCount = 3;
        tableVPOSEvent.RowStyles.Add(new RowStyle());
        tableVPOSEvent.RowStyles.Add(new RowStyle());
        tableVPOSEvent.RowStyles.Add(new RowStyle());
        tableVPOSEvent.Size = new Size(257, 85);

        tableVPOSEvent.TabIndex = 48;
        //
        // lblnotes
        //
        lblNotes.AutoSize = true;
        lblNotes.BackColor = SystemColors.Control;
        lblNotes.Cursor = Cursors.Default;
        lblNotes.FlatStyle = FlatStyle.System;
        lblNotes.ForeColor = SystemColors.ControlText;
        lblNotes.Location = new Point(3, 0);
        lblNotes.Name = "lblNotes";
        lblNotes.RightToLeft = RightToLeft.No;
        lblNotes.Size = new Size(41, 13);
        lblNotes.TabIndex = 34;
        lblNotes.Text = "_Notes";
        //
        //tbrVPOSEvent
        //
        tbrVPOSEvent.Dock = DockStyle.None;
        tbrVPOSEvent.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
        tbrVPOSEvent.GripMargin = new Padding(0);
        tbrVPOSEvent.GripStyle = ToolStripGripStyle.Hidden;
        tbrVPOSEvent.Items.AddRange(new ToolStripItem[] { Acknowledge });
        tbrVPOSEvent.LayoutStyle = ToolStripLayoutStyle.Flow;
        tbrVPOSEvent.Location = new Point(127, 38);
        tbrVPOSEvent.Name = "tbrVPOSEvent";
        tbrVPOSEvent.Padding = new Padding(0);
        tbrVPOSEvent.Size = new Size(112, 42);
       
        tbrVPOSEvent.TabIndex = 33;
        //
        // Acknowledge
        //
        Acknowledge.AutoSize = false;
        Acknowledge.Enabled = false;
        Acknowledge.Font = new Font("Tahoma", (float)6.75, FontStyle.Regular, GraphicsUnit.Point, 0);
        Acknowledge.Image = App.Resources.Resources.acknowledge_16;
        Acknowledge.ImageAlign = ContentAlignment.MiddleLeft;
        Acknowledge.ImageScaling = ToolStripItemImageScaling.None;
        Acknowledge.Margin = new Padding(0, 2, 0, 1);
        Acknowledge.Name = "Acknowledge";
        Acknowledge.RightToLeftAutoMirrorImage = true;
        Acknowledge.Size = new Size(112, 20);

        Acknowledge.Text = "Acknowledge";
        Acknowledge.TextAlign = ContentAlignment.MiddleLeft;
       
        //
        // lblFlag
        //
        lblFlag.AutoSize = true;
        lblFlag.BackColor = SystemColors.Control;
        lblFlag.Cursor = Cursors.Default;
        lblFlag.FlatStyle = FlatStyle.System;
        lblFlag.Font = new Font("Tahoma", (float)6.75, FontStyle.Regular, GraphicsUnit.Point, 0);
        lblFlag.ForeColor = SystemColors.ControlText;
        lblFlag.Location = new Point(130, 0);
        lblFlag.Name = "lblFlag";
        lblFlag.RightToLeft = RightToLeft.No;
        lblFlag.Size = new Size(28, 11);
        
        lblFlag.TabIndex = 35;
        lblFlag.Text = "_Flag";
       
        //
        // cboVPOSAlarmFlag
        //
        cboVPOSAlarmFlag.BackColor = SystemColors.Window;
        cboVPOSAlarmFlag.Cursor = Cursors.Default;
        cboVPOSAlarmFlag.Dock = DockStyle.Top;
        cboVPOSAlarmFlag.DropDownStyle = ComboBoxStyle.DropDownList;
        cboVPOSAlarmFlag.Enabled = false;
        cboVPOSAlarmFlag.FlatStyle = FlatStyle.Popup;
        cboVPOSAlarmFlag.Font = new Font("Tahoma", (float)6.75, FontStyle.Regular, GraphicsUnit.Point, 0);
        cboVPOSAlarmFlag.ForeColor = SystemColors.WindowText;
        cboVPOSAlarmFlag.Location = new Point(130, 16);
        cboVPOSAlarmFlag.Name = "cboVPOSAlarmFlag";
        cboVPOSAlarmFlag.RightToLeft = RightToLeft.No;
        cboVPOSAlarmFlag.Size = new Size(124, 19);

        cboVPOSAlarmFlag.TabIndex = 31;
        // 
        // txtVPOSAlarmNotes
        // 
        txtVPOSAlarmNotes.AcceptsReturn = true;
        txtVPOSAlarmNotes.BackColor = SystemColors.Window;
        txtVPOSAlarmNotes.Cursor = Cursors.IBeam;
        txtVPOSAlarmNotes.Dock = DockStyle.Fill;
        txtVPOSAlarmNotes.Enabled = false;
        txtVPOSAlarmNotes.ForeColor = SystemColors.WindowText;
        txtVPOSAlarmNotes.Location = new Point(3, 16);
        txtVPOSAlarmNotes.MaxLength = 0;
        txtVPOSAlarmNotes.Multiline = true;
        txtVPOSAlarmNotes.Name = "txtVPOSAlarmNotes";
        txtVPOSAlarmNotes.RightToLeft = RightToLeft.No;
        tableVPOSEvent.SetRowSpan(txtVPOSAlarmNotes, 2);
        txtVPOSAlarmNotes.ScrollBars = ScrollBars.Vertical;
        txtVPOSAlarmNotes.Size = new Size(121, 68);
      
        txtVPOSAlarmNotes.TabIndex = 32;
        // 
        // frmVPOSEvent
        // 
        AutoScaleDimensions = new SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        AutoSize = true;
        ClientSize = new Size(257, 85);
        Controls.Add(tableVPOSEvent);
        Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
       
        FormBorderStyle = FormBorderStyle.FixedToolWindow;
        MaximizeBox = false;
        MinimizeBox = false;
        Name = "frmVPOSEvent";
        ShowInTaskbar = false;
        
        Text = "_Event";
        Move += FrmVPOSEvent_Move;
        Controls.SetChildIndex(tableVPOSEvent, 0);
        tableVPOSEvent.ResumeLayout(false);
        tableVPOSEvent.PerformLayout();
        tbrVPOSEvent.ResumeLayout(false);
        tbrVPOSEvent.PerformLayout();
        ResumeLayout(false);
        PerformLayout();
    }
}
