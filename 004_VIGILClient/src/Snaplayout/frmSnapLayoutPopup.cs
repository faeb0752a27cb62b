/*
 * A small borderless form with one button. It is shown owned by the main window, near that
 * window's lower-right corner and above its status bar. Clicking the button has CSnapLayout close
 * the unselected boxes.
 */
#region "I m p o r t s"

using ATLSOCKETLib;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Vigil.General;
using Vigil.Gui.Forms;
using Vigil.Localization;
using Vigil.Log;

#endregion

namespace VIGILClient.Snaplayout;

internal class frmSnapLayoutPopup : FormVigilBase
{
    private IContainer components;
    public ToolTip ToolTipMain;
    public Button cmdCloseUnselected;

    public frmSnapLayoutPopup()
    {
        InitializeComponent();
        InitializeVigilForm(false);
    }

    /// <summary>
    /// The form is placed only when it is not yet visible, so repeated calls leave it where it is.
    /// </summary>
    public void Display()
    {
        if (!Visible)
        {
            LayoutForm();
            Show(Program.MainForm);
        }
    }

    private void CmdCloseUnselected_Click(object eventSender, EventArgs eventArgs)
    {
        CSnapLayout.CloseUnselectedSnapLayoutBoxes();
    }

    protected override void LoadResourceStrings()
    {
        cmdCloseUnselected.Text = Languages.GetLanString("IDS_CLIENT_DISPLAY_SELECTED_FEEDS");
    }

    private void LayoutForm()
    {
        // For example, with the main window's Right at 1280 and a width of 189, X = 1280 - 189 - 5
        // = 1086.
        Location = new Point(
            Program.MainForm.Right - Width - 5,
            Program.MainForm.Bottom - Program.MainForm.sb.Height - Height - 5);
    }

    private void CmdCloseUnselected_MouseMove(object eventSender, MouseEventArgs eventArgs)
    {
        // Moving over the button without the left button held takes the focus.
        if (eventArgs.Button != MouseButtons.Left) Focus();
    }

    private void InitializeComponent()
    {
        this.components = new Container();
        this.ToolTipMain = new ToolTip(this.components);
        this.cmdCloseUnselected = new Button();
        this.SuspendLayout();
        // 
        // cmdCloseUnselected
        // 
        this.cmdCloseUnselected.BackColor = SystemColors.Control;
        this.cmdCloseUnselected.Cursor = Cursors.Default;
        this.cmdCloseUnselected.Dock = DockStyle.Fill;
        this.cmdCloseUnselected.ForeColor = SystemColors.ControlText;
        this.cmdCloseUnselected.Location = new Point(0, 0);
        this.cmdCloseUnselected.Name = "cmdCloseUnselected";
        this.cmdCloseUnselected.RightToLeft = RightToLeft.No;
        this.cmdCloseUnselected.Size = new Size(189, 48);
        this.cmdCloseUnselected.TabIndex = 0;
        this.cmdCloseUnselected.TabStop = false;
        this.cmdCloseUnselected.Text = "_Close Unselected Video Feeds";
        this.cmdCloseUnselected.TextImageRelation = TextImageRelation.ImageAboveText;
        this.cmdCloseUnselected.UseVisualStyleBackColor = false;
        this.cmdCloseUnselected.Click += new EventHandler(this.CmdCloseUnselected_Click);
        this.cmdCloseUnselected.MouseMove += new MouseEventHandler(this.CmdCloseUnselected_MouseMove);
        // 
        // frmSnapLayoutPopup
        // 
        this.AutoScaleDimensions = new SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.BackColor = SystemColors.Control;
        this.ClientSize = new Size(189, 48);
        this.Controls.Add(this.cmdCloseUnselected);
        this.Cursor = Cursors.Default;
        this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
        this.FormBorderStyle = FormBorderStyle.None;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "frmSnapLayoutPopup";
        this.Opacity = 0.8;
        this.RightToLeft = RightToLeft.No;
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.Manual;
        this.Text = "Form1";
        this.ResumeLayout(false);
    }
}
