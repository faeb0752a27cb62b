/*
 * A borderless, partly see-through busy overlay. DisplayAnimationInfo sets the message, centres
 * the form over a given rectangle and shows it on top. While it is visible it takes the focus back
 * whenever it loses it, and the user cannot close it. The cancel button sets Cancelled and cancels
 * the Socket when one has been set; nothing in this class sets Cancelled back to false.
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

/// <summary>
///     Class frmBusyAnimation
/// </summary>
internal sealed class frmBusyAnimation : FormVigilBase
{
    #region Fields

    private static readonly ILogger _myLogger = LogService.GetLogger();

    public Label lbl;
    private PictureBox pictureBox1;
    private TableLayoutPanel tableLayoutPanel1;
    private Button btnCancel;

    #endregion

    #region Constructors

    public frmBusyAnimation()
    {
        InitializeComponent();
        InitializeVigilForm(false);
        TabStop = false;
    }

    #endregion

    #region "P r o p e r t i e s"

    public bool Cancelled { get; set; } = false;


    /// <summary>
    /// Showing the button enables it again, since a click disables it; hiding it leaves Enabled as
    /// it is.
    /// </summary>
    public bool CancelButtonVisible
    {
        get => btnCancel.Visible;
        set
        {
            btnCancel.Visible = value;
            if (value) btnCancel.Enabled = true;
        }
    }


    /// <summary>
    /// Cancelled by a click on the cancel button when it is not null.
    /// </summary>
    public IPSocket Socket { get; set; } = null;

    #endregion

    #region Overrides

    protected override void LoadResourceStrings()
    {
        base.LoadResourceStrings();
        btnCancel.Text = Languages.GetLanString("IDS_CANCEL");
    }
    #endregion

    /// <summary>
    /// Displays the animation information.
    /// </summary>
    /// <param name="sMsg">The message.</param>
    /// <param name="r">The rectangle to center on.</param>
    public void DisplayAnimationInfo(string sMsg, Rectangle r)
    {
        _myLogger.InfoFormat("start DisplayAnimationInfo {0}", sMsg);

        lbl.Text = sMsg;

        _myLogger.InfoFormat("end DisplayAnimationInfo {0}", sMsg);

        // Centres the form on r. For example, with r = (0, 0, 1000, 600) and a 360 x 104 form, Top
        // = 0 + 300 - 52 = 248 and Left = 0 + 500 - 180 = 320.
        Top = r.Top + (r.Height / 2) - (Height / 2);
        Left = r.Left + (r.Width / 2) - (Width / 2);
        this.Visible = true;
        TopMost = true;
        Refresh();

        FocusMe();
    }

    /// <summary>
    /// While shown, the overlay stays topmost and takes the focus back, so other windows cannot
    /// cover it.
    /// </summary>
    protected override void OnLostFocus(EventArgs e)
    {
        base.OnLostFocus(e);
        if (this.Visible)
        {
            this.TopMost = true;
            FocusMe();
        }
    }

    /// <summary>
    /// Focuses the cancel button when it is shown, else the form itself. Errors from Focus are
    /// ignored.
    /// </summary>
    private void FocusMe()
    {
        try
        {
            if (btnCancel.Visible)
                btnCancel.Focus();
            else
                Focus();
        }
        catch
        {
        }
    }

    /// <summary>
    /// Only a close by the user is refused; closes from code or for other reasons go ahead.
    /// </summary>
    private void FrmBusyAnimation_FormClosing(object sender, FormClosingEventArgs e)
    {
        if (e.CloseReason == CloseReason.UserClosing) e.Cancel = true;
    }

    private void BtnCancel_Click(object sender, EventArgs e)
    {
        // Disabling the button first stops a second click. Cancelled is set before the socket is
        // cancelled.
        btnCancel.Enabled = false;
        lbl.Text = LanguagesHelper.AppendEllipses(Languages.GetLanString("IDS_CANCELLING_CAPTION"));
        Cancelled = true;

        if (Socket != null) Socket.Cancel();
    }

    /// <summary>
    /// Redraws at once so the new text shows without waiting for the next paint.
    /// </summary>
    private void Lbl_TextChanged(object sender, EventArgs e)
    {
        if (Visible) Refresh();
    }

    private void InitializeComponent()
    {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(frmBusyAnimation));
        this.lbl = new Label();
        this.pictureBox1 = new PictureBox();
        this.tableLayoutPanel1 = new TableLayoutPanel();
        this.btnCancel = new Button();
        ((ISupportInitialize)this.pictureBox1).BeginInit();
        this.tableLayoutPanel1.SuspendLayout();
        this.SuspendLayout();
        // 
        // lbl
        // 
        this.lbl.Anchor = AnchorStyles.None;
        this.lbl.AutoSize = true;
        this.lbl.Font = new Font("Tahoma", 18F, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
        this.lbl.ForeColor = Color.White;
        this.lbl.Location = new Point(100, 35);
        this.lbl.Name = "lbl";
        this.lbl.Size = new Size(159, 35);
        this.lbl.TabIndex = 0;
        this.lbl.Text = "Waiting...";
        this.lbl.TextAlign = ContentAlignment.MiddleCenter;
        this.lbl.TextChanged += new EventHandler(this.Lbl_TextChanged);
        // 
        // pictureBox1
        // 
        this.pictureBox1.Anchor = AnchorStyles.None;
        this.pictureBox1.Image = (Image)resources.GetObject("pictureBox1.Image");
        this.pictureBox1.Location = new Point(128, 3);
        this.pictureBox1.Name = "pictureBox1";
        this.pictureBox1.Size = new Size(104, 29);
        this.pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
        this.pictureBox1.TabIndex = 1;
        this.pictureBox1.TabStop = false;
        // 
        // tableLayoutPanel1
        // 
        this.tableLayoutPanel1.AutoSize = true;
        this.tableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        this.tableLayoutPanel1.BackColor = Color.Transparent;
        this.tableLayoutPanel1.ColumnCount = 1;
        this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        this.tableLayoutPanel1.Controls.Add(this.lbl, 0, 1);
        this.tableLayoutPanel1.Controls.Add(this.pictureBox1, 0, 0);
        this.tableLayoutPanel1.Controls.Add(this.btnCancel, 0, 2);
        this.tableLayoutPanel1.Dock = DockStyle.Fill;
        this.tableLayoutPanel1.Location = new Point(0, 0);
        this.tableLayoutPanel1.Name = "tableLayoutPanel1";
        this.tableLayoutPanel1.RowCount = 3;
        this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
        this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
        this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
        this.tableLayoutPanel1.Size = new Size(360, 104);
        this.tableLayoutPanel1.TabIndex = 2;
        // 
        // btnCancel
        // 
        this.btnCancel.Anchor = AnchorStyles.None;
        this.btnCancel.AutoSize = true;
        this.btnCancel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        this.btnCancel.BackColor = SystemColors.ButtonFace;
        this.btnCancel.Location = new Point(147, 73);
        this.btnCancel.Name = "btnCancel";
        this.btnCancel.Size = new Size(66, 27);
        this.btnCancel.TabIndex = 2;
        this.btnCancel.Text = "_Cancel";
        this.btnCancel.UseVisualStyleBackColor = false;
        this.btnCancel.Click += new EventHandler(this.BtnCancel_Click);
        // 
        // frmBusyAnimation
        // 
        this.AutoScaleDimensions = new SizeF(8F, 17F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.AutoSize = true;
        this.BackColor = Color.Black;
        this.ClientSize = new Size(360, 104);
        this.ControlBox = false;
        this.Controls.Add(this.tableLayoutPanel1);
        this.Cursor = Cursors.Default;
        this.DisableAutoRTL = true;
        this.DoubleBuffered = true;
        this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
        this.FormBorderStyle = FormBorderStyle.None;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "frmBusyAnimation";
        this.Opacity = 0.6;
        this.RightToLeft = RightToLeft.No;
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.Manual;
        this.TopMost = true;
        this.FormClosing += new FormClosingEventHandler(this.FrmBusyAnimation_FormClosing);
        ((ISupportInitialize)this.pictureBox1).EndInit();
        this.tableLayoutPanel1.ResumeLayout(false);
        this.tableLayoutPanel1.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
