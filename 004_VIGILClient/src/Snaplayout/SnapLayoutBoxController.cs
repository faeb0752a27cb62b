/*
 * Draws the title strip of a form placed in a snap layout grid and handles its actions: showing
 * the title, growing or shrinking the box's row and column span, maximize and restore, close, and
 * dragging the host form. Span buttons change rowSpan or colSpan and then ask CSnapLayout to
 * rearrange the boxes. Refresh clamps both spans to the current grid, lays the buttons out
 * leftward from the maximize button and records leftMostButtonPos, which RenderHandle uses to
 * decide whether the title needs a tooltip. When the control gets narrow, the buttons give way to
 * a dropdown menu that mirrors them. A drag hands the host form to the Windows move loop, and
 * while isDragging is set each host Move rearranges the layout.
 */
#region

using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using VIGILClient.Live;
using Vigil.Gui;
using Vigil.Localization;
using Vigil.Theme;

#endregion

namespace VIGILClient.Snaplayout;

[Designer("System.Windows.Forms.Design.ParentControlDesigner, System.Design", typeof (IDesigner))]
public class SnapLayoutBoxController : UserControl
{
    #region Resource

    /// <summary>
    /// Only the dark theme swaps in themed images, including the whole ilsButtons list; other
    /// themes keep the designer images. cmdMaximize is reset from the reloaded list so it does not
    /// keep an image from the old one.
    /// </summary>
    private void LoadResourceIcons()
    {
        if (VigilThemeManager.CurrentTheme == VigilTheme.Dark)
        {
            VigilThemeManager.LoadResourceIconsForImageList(ref ilsButtons);
            cmdRowMinus.Image = VigilThemeManager.LoadResourceIcon(cmdRowMinus.Image, "snaplayout_grow_up");
            cmdRowPlus.Image = VigilThemeManager.LoadResourceIcon(cmdRowPlus.Image, "snaplayout_grow_down");
            cmdColMinus.Image = VigilThemeManager.LoadResourceIcon(cmdColMinus.Image, "snaplayout_grow_left");
            cmdColPlus.Image = VigilThemeManager.LoadResourceIcon(cmdColPlus.Image, "snaplayout_grow_right");
            cmdClose.Image = VigilThemeManager.LoadResourceIcon(cmdClose.Image, "snaplayout_close");
            dropDown.Image = VigilThemeManager.LoadResourceIcon(dropDown.Image, "dropdown");
            cmdMaximize.Image = ilsButtons.Images["maximize"];
        }
    }

    /// <summary>
    /// Each tooltip and its matching menu item read the same string ID, so the dropdown menu
    /// matches the buttons. The designer's placeholder texts starting with an underscore are
    /// overwritten here.
    /// </summary>
    private void LoadResourceString()
    {
        ToolTipMain.SetToolTip(cmdRowMinus, Languages.GetLanString("IDS_TIP_DECREASE_HEIGHT"));
        ToolTipMain.SetToolTip(cmdRowPlus, Languages.GetLanString("IDS_TIP_INCREASE_HEIGHT"));
        ToolTipMain.SetToolTip(cmdColMinus, Languages.GetLanString("IDS_TIP_DECREASE_WIDTH"));
        ToolTipMain.SetToolTip(cmdColPlus, Languages.GetLanString("IDS_TIP_INCREASE_WIDTH"));
        ToolTipMain.SetToolTip(cmdMaximize, Languages.GetLanString("IDS_MAXIMIZE"));
        ToolTipMain.SetToolTip(cmdClose, Languages.GetLanString("IDS_CLOSE"));
        mnuRowMinus.Text = Languages.GetLanString("IDS_TIP_DECREASE_HEIGHT");
        mnuRowPlus.Text = Languages.GetLanString("IDS_TIP_INCREASE_HEIGHT");
        mnuColPlus.Text = Languages.GetLanString("IDS_TIP_INCREASE_WIDTH");
        mnuColMinus.Text = Languages.GetLanString("IDS_TIP_DECREASE_WIDTH");
        mnuMaximize.Text = Languages.GetLanString("IDS_MAXIMIZE");
        mnuClose.Text = Languages.GetLanString("IDS_CLOSE");
    }

    #endregion

    #region Variables

    /// <summary>
    /// A nonclient left-button-down with the caption hit-test code makes Windows move the form as
    /// if its title bar had been pressed.
    /// </summary>
    private const int WM_NCLBUTTONDOWN = 0xA1;
    private const int HT_CAPTION = 0x2;
    /// <summary>
    /// Number of grid columns this box covers, and rowSpan the number of rows. Both start at 1 and
    /// Refresh clamps them to the grid.
    /// </summary>
    private int colSpan = 1;
    private bool isMaximized;
    private bool isDragging;
    private CWindowManager windowManager;
    /// <summary>
    /// X edge of the leftmost visible button (its right edge in right-to-left mode), set by
    /// Refresh. RenderHandle treats it as the width available for the title.
    /// </summary>
    private int leftMostButtonPos;
    private bool isSelected;
    /// <summary>
    /// Handle look key; "normal", "synced" and "stitched" match the ilsHandles keys and the
    /// dark-theme switch cases.
    /// </summary>
    private string defaultHandleStyle = "normal";
    private bool dropDownEnabled;
    private string title = "";
    private int rowSpan = 1;
    private Form hostForm;

    private IContainer components;
    public ToolTip ToolTipMain;
    internal ImageList ilsHandles;
    internal Button cmdColMinus;
    internal Button cmdRowMinus;
    internal Button cmdRowPlus;
    internal Button cmdColPlus;
    internal Button cmdMaximize;
    internal Button cmdClose;
    private Label lblString;
    private TableLayoutPanel tableLayoutMain;
    private ImageList ilsButtons;
    internal Button dropDown;
    private ContextMenuStrip dropDownMenu;
    private ToolStripMenuItem mnuRowMinus;
    private ToolStripMenuItem mnuRowPlus;
    private ToolStripMenuItem mnuColPlus;
    private ToolStripMenuItem mnuColMinus;
    private ToolStripMenuItem mnuMaximize;
    private ToolStripMenuItem mnuClose;

    #endregion

    #region Delegation

    [DllImport("user32.dll")]
    private static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);

    [DllImport("user32.dll")]
    private static extern bool ReleaseCapture();

    public event EventHandler TransformComplete;
    public event EventHandler<SnapLayoutWindowStatusChangedEventArgs> WindowStatusChanged;

    #endregion

    #region Constructor

    /// <summary>
    /// Strings and icons load after InitializeComponent because they overwrite designer values. The
    /// menu images are copied last so they pick up the themed icons.
    /// </summary>
    public SnapLayoutBoxController()
    {
        InitializeComponent();
        LoadResourceString();
        LoadResourceIcons();
        lblString.Text = "";
        mnuRowMinus.Image = cmdRowMinus.Image;
        mnuRowPlus.Image = cmdRowPlus.Image;
        mnuColMinus.Image = cmdColMinus.Image;
        mnuColPlus.Image = cmdColPlus.Image;
        mnuMaximize.Image = cmdMaximize.Image;
        mnuClose.Image = cmdClose.Image;
    }

    #endregion

    #region Property

    /// <summary>
    /// The form is found on first access and its Move event is subscribed once. While the control
    /// has no parent form, this returns null and tries again on the next access.
    /// </summary>
    public Form HostForm
    {
        get
        {
            if (hostForm == null)
            {
                hostForm = FindForm();

                if (hostForm != null)
                    hostForm.Move += HostForm_Move;
            }

            return hostForm;
        }
    }

    public string DefaultHandleStyle
    {
        get => defaultHandleStyle;
        set
        {
            if (defaultHandleStyle != value)
            {
                defaultHandleStyle = value;
                RenderHandle();
            }
        }
    }

    /// <summary>
    /// The setter applies the tooltip first, and RenderHandle may then clear it if the title fits.
    /// </summary>
    [Browsable(false)]
    public string Title
    {
        set
        {
            title = value;
            ToolTipMain.SetToolTip(tableLayoutMain, title);
            RenderHandle();
        }
    }

    [Browsable(true)]
    public int ColSpan
    {
        // With at most one box in the layout, the span reads as 1, but the stored value is kept
        // for when more boxes appear.
        get => CSnapLayout.GetSnapLayoutBoxCount("") <= 1 ? 1 : colSpan;
        set => colSpan = value;
    }

    [Browsable(true)]
    public int RowSpan
    {
        get => CSnapLayout.GetSnapLayoutBoxCount("") <= 1 ? 1 : rowSpan;
        set => rowSpan = value;
    }

    /// <summary>
    /// Only stores the flag and raises WindowStatusChanged when the value actually changes.
    /// ToggleMaximized reads this flag to choose between maximize and restore.
    /// </summary>
    [Browsable(true)]
    public bool Maximized
    {
        get => isMaximized;
        set
        {
            if (isMaximized == value) return;
            isMaximized = value;
            OnWindowStatusChanged(this, new SnapLayoutWindowStatusChangedEventArgs(isMaximized));
        }
    }

    /// <summary>
    /// The manager is created on first use and bound to the host form whenever its Form is still
    /// null. The private setter moves the TransformComplete subscription, so only the current
    /// manager's events are forwarded.
    /// </summary>
    [Browsable(false)]
    public CWindowManager WindowManager
    {
        get
        {
            if (windowManager == null)
                WindowManager = new CWindowManager();
            if (windowManager.Form == null)
            {
                windowManager.Form = HostForm;
                Refresh();
            }

            return windowManager;
        }
        private set
        {
            if (windowManager == value) return;
            if (windowManager != null)
                windowManager.TransformComplete -= WindowManager_TransformComplete;
            windowManager = value;
            if (windowManager != null)
                windowManager.TransformComplete += WindowManager_TransformComplete;
        }
    }

    [Browsable(false)] public bool Dragging => isDragging;

    [Browsable(true)]
    public bool Selected
    {
        get => isSelected;
        set
        {
            isSelected = value;
            RenderHandle();
        }
    }

    [Browsable(false)] public bool DropDownMenuVisible => dropDownMenu.Visible;

    /// <summary>
    /// Showing or hiding the dropdown button changes which buttons Refresh displays, so Refresh
    /// runs right after. Exceptions are only written to the console.
    /// </summary>
    private bool DropdownEnabled
    {
        get => dropDownEnabled;
        set
        {
            try
            {
                dropDownEnabled = value;
                dropDown.Visible = value;
                Refresh();
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }
        }
    }

    /// <summary>
    /// Span buttons only apply with more than one box and while not maximized. Maximize needs more
    /// than one box.
    /// </summary>
    private bool ColumnControlsAvailable => !isMaximized && CSnapLayout.GetSnapLayoutBoxCount("") > 1;
    private bool MaximizeAvailable => CSnapLayout.GetSnapLayoutBoxCount("") > 1;

    #endregion

    /// <summary>
    /// The direction follows isMaximized: restore calls ResetMaximizedSnapLayoutBox, otherwise the
    /// host form is maximized in the layout. Icon, tooltip and menu text switch between maximize
    /// and restore. A passed form that implements ILiveViewerForm gets its Maximized updated too.
    /// </summary>
    public void ToggleMaximized(Form live = null)
    {
        ILiveViewerForm liveViewerForm = live as ILiveViewerForm;

        if (isMaximized)
        {
            CSnapLayout.ResetMaximizedSnapLayoutBox();
            cmdMaximize.Image = ilsButtons.Images["maximize"];
            ToolTipMain.SetToolTip(cmdMaximize, Languages.GetLanString("IDS_MAXIMIZE"));
            mnuMaximize.Text = Languages.GetLanString("IDS_MAXIMIZE");
            if (liveViewerForm != null) liveViewerForm.Maximized = false;
        }
        else
        {
            CSnapLayout.MaximizeSnapLayoutBox(HostForm as ISnapLayoutBox);
            cmdMaximize.Image = ilsButtons.Images["restore"];
            ToolTipMain.SetToolTip(cmdMaximize, Languages.GetLanString("IDS_RESTORE"));
            mnuMaximize.Text = Languages.GetLanString("IDS_RESTORE");
            if (liveViewerForm != null) liveViewerForm.Maximized = true;
        }

        mnuMaximize.Image = cmdMaximize.Image;
    }

    /// <summary>
    /// Clamp example: a grid of 2 rows with rowSpan 3 gives min(2,3)=2, then max(1,2)=2, and
    /// RowPlus is disabled because 2&lt;2 is false. If the grid reports 0 rows, min gives 0 and max
    /// raises it back to 1.
    /// </summary>
    public override void Refresh()
    {
        rowSpan = Math.Max(1, Math.Min(CSnapLayout.GetCurrentSnapLayoutRows(), rowSpan));
        colSpan = Math.Max(1, Math.Min(CSnapLayout.GetCurrentSnapLayoutCols(), colSpan));
        cmdRowPlus.Enabled = rowSpan < CSnapLayout.GetCurrentSnapLayoutRows();
        cmdRowMinus.Enabled = rowSpan > 1;
        cmdColPlus.Enabled = colSpan < CSnapLayout.GetCurrentSnapLayoutCols();
        cmdColMinus.Enabled = colSpan > 1;

        // Visible buttons are placed one button width apart, moving left from the maximize button,
        // in the order ColPlus, ColMinus, RowPlus, RowMinus. Disabled buttons are hidden and take
        // no slot. Example: maximize at Left 113 and width 20 puts ColPlus at 93; with ColMinus
        // hidden, RowPlus goes to 73.
        var showColButtons = ColumnControlsAvailable && !DropdownEnabled;
        var buttonWidth = cmdMaximize.Width;
        var posFromRight = cmdMaximize.Left - buttonWidth;

        cmdColPlus.Visible = showColButtons && cmdColPlus.Enabled;
        if (cmdColPlus.Visible) cmdColPlus.Left = posFromRight;
        posFromRight -= cmdColPlus.Visible ? buttonWidth : 0;
        cmdColMinus.Visible = showColButtons && cmdColMinus.Enabled;
        if (cmdColMinus.Visible) cmdColMinus.Left = posFromRight;
        posFromRight -= cmdColMinus.Visible ? buttonWidth : 0;
        cmdRowPlus.Visible = showColButtons && cmdRowPlus.Enabled;
        if (cmdRowPlus.Visible) cmdRowPlus.Left = posFromRight;
        posFromRight -= cmdRowPlus.Visible ? buttonWidth : 0;
        cmdRowMinus.Visible = showColButtons && cmdRowMinus.Enabled;
        if (cmdRowMinus.Visible) cmdRowMinus.Left = posFromRight;

        var maxButtonVisible = MaximizeAvailable && !DropdownEnabled;
        cmdMaximize.Visible = maxButtonVisible;

        // Picks the edge of the leftmost group that is shown: span buttons, then maximize, then
        // dropdown, otherwise close.
        if (showColButtons)
            leftMostButtonPos = RightToLeftProvider.IsRightToLeft ? cmdRowMinus.Right : cmdRowMinus.Left;
        else if (maxButtonVisible)
            leftMostButtonPos = RightToLeftProvider.IsRightToLeft ? cmdMaximize.Right : cmdMaximize.Left;
        else if (DropdownEnabled)
            leftMostButtonPos = RightToLeftProvider.IsRightToLeft ? dropDown.Right : dropDown.Left;
        else
            leftMostButtonPos = RightToLeftProvider.IsRightToLeft ? cmdClose.Right : cmdClose.Left;

        RenderHandle();
    }

    private void OnWindowStatusChanged(object sender, SnapLayoutWindowStatusChangedEventArgs e)
    {
        WindowStatusChanged?.Invoke(sender, e);
    }

    /// <summary>
    /// Switches to the dropdown when six button widths exceed half the control width. With 20-pixel
    /// buttons, 120 &gt; Width/2 under integer division is true at Width 239 (119) and false at 240
    /// (120).
    /// </summary>
    private void SnapLayoutBoxController_Resize(object eventSender, EventArgs eventArgs)
    {
        try
        {
            DropdownEnabled = cmdRowMinus.Width * 6 > Width / 2;
            RenderHandle();
        }
        catch (Exception e)
        {
            Console.WriteLine(e);
        }
    }

    /// <summary>
    /// Time of the previous left click, used to detect double-clicks by hand.
    /// </summary>
    private DateTime lastMouseDown = DateTime.UtcNow;

    /// <summary>
    /// Only a plain left click with a host form is handled here; every other click is forwarded
    /// through OnMouseDown.
    /// </summary>
    private void TableLayoutMain_MouseDown(object eventSender, MouseEventArgs eventArgs)
    {
        if (HostForm != null && eventArgs.Button == MouseButtons.Left && ModifierKeys == Keys.None)
        {
            HostForm.BringToFront();

            // Handled manually double-click because this box silently
            // replaces the contents of the window and thus the window
            // gets disposed before a WM_LBUTTONUP message is delivered
            if ((DateTime.UtcNow - lastMouseDown).TotalMilliseconds <= SystemInformation.DoubleClickTime)
            {
                ToggleMaximized();
                OnMouseDown(eventArgs);
            }
            else
            {
                lastMouseDown = DateTime.UtcNow;

                // A drag needs several boxes and neither this box nor the host form maximized.
                // SendMessage returns only after the move loop ends, so isDragging stays true
                // while HostForm_Move runs, and FinishSnapLayoutBoxDrag runs after the mouse is
                // released. ReleaseCapture frees the mouse from this control so the caption
                // message can start the move.
                if (CSnapLayout.GetSnapLayoutBoxCount("") > 1 && !isMaximized && HostForm.WindowState != FormWindowState.Maximized)
                {
                    isDragging = true;
                    CSnapLayout.StartSnapLayoutBoxDrag(HostForm as ISnapLayoutBox);
                    ReleaseCapture();
                    SendMessage(HostForm.Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
                    isDragging = false;
                    CSnapLayout.FinishSnapLayoutBoxDrag();
                }
                else
                {
                    OnMouseDown(eventArgs);
                }
            }
        }
        else
        {
            OnMouseDown(eventArgs);
        }
    }

    /// <summary>
    /// Holding Control shows a hand cursor, except during a drag.
    /// </summary>
    private void TableLayoutMain_MouseMove(object eventSender, MouseEventArgs eventArgs)
    {
        if (isDragging == false)
        {
            Cursor = (ModifierKeys & Keys.Control) == Keys.Control ? Cursors.Hand : Cursors.Default;
        }
    }

    /// <summary>
    /// Buttons are scaled by screen DPI relative to 96; at 144 DPI the factor is 1.5 and a 20x16
    /// button becomes 30x24.
    /// </summary>
    private void UserControl_Load(object eventSender, EventArgs eventArgs)
    {
        using (Graphics graphics = CreateGraphics())
        {
            SizeF factor = new SizeF(graphics.DpiX/96, graphics.DpiY/96);
            cmdRowMinus.Scale(factor);
            cmdRowPlus.Scale(factor);
            cmdColMinus.Scale(factor);
            cmdColPlus.Scale(factor);
            cmdMaximize.Scale(factor);
            cmdClose.Scale(factor);
            dropDown.Scale(factor);
        }

        RenderHandle();
    }

    /// <summary>
    /// Rearranges the boxes on every host move, but only during a drag started in
    /// TableLayoutMain_MouseDown.
    /// </summary>
    private void HostForm_Move(object sender, EventArgs e)
    {
        if (isDragging) CSnapLayout.ArrangeSnapLayoutBoxes(true);
    }

    #region Event

    private void CmdClose_Click(object eventSender, EventArgs eventArgs) => CloseWindow();


    private void CmdMaximize_Click(object eventSender, EventArgs eventArgs) => ToggleMaximized();

    private void CmdColPlus_Click(object eventSender, EventArgs eventArgs) => ColPlus();

    private void CmdColMinus_Click(object eventSender, EventArgs eventArgs) => ColMinus();

    private void CmdRowPlus_Click(object eventSender, EventArgs eventArgs) => RowPlus();

    private void CmdRowMinus_Click(object eventSender, EventArgs eventArgs) => RowMinus();

    /// <summary>
    /// The four span methods change the count without bounds checks. Refresh's clamping and the
    /// Enabled state of the buttons and menu items keep the value in range.
    /// </summary>
    private void RowMinus()
    {
        rowSpan--;
        CSnapLayout.ArrangeSnapLayoutBoxes(true);
    }

    private void RowPlus()
    {
        rowSpan++;
        CSnapLayout.ArrangeSnapLayoutBoxes(true);
    }

    private void ColMinus()
    {
        colSpan--;
        CSnapLayout.ArrangeSnapLayoutBoxes(true);
    }

    private void ColPlus()
    {
        colSpan++;
        CSnapLayout.ArrangeSnapLayoutBoxes(true);
    }

    /// <summary>
    /// Disabling the strip blocks further clicks while the layout removes the host form.
    /// </summary>
    private void CloseWindow()
    {
        tableLayoutMain.Enabled = false;
        CSnapLayout.RemoveSnapLayoutBox(HostForm as ISnapLayoutBox);
    }

    /// <summary>
    /// Forwards the current WindowManager's TransformComplete to this control's subscribers.
    /// </summary>
    private void WindowManager_TransformComplete(object sender, EventArgs e)
    {
        TransformComplete?.Invoke(sender, e);
    }

    #endregion

    #region Visual Update

    /// <summary>
    /// Returns early once the panel is gone, because property setters can call this during
    /// teardown. Any exception is swallowed.
    /// </summary>
    private void RenderHandle()
    {
        if (tableLayoutMain == null || tableLayoutMain.Disposing || tableLayoutMain.IsDisposed) return;
        try
        {
            if (VigilThemeManager.CurrentTheme == VigilTheme.Dark)
            {
                // A selected box overrides the handle style in the dark theme. Other themes take
                // the background image from ilsHandles, using "normal" for an empty style.
                switch (isSelected ? "selected": DefaultHandleStyle)
                {
                    case "selected":
                        tableLayoutMain.BackColor = Color.FromArgb(212, 124, 124);
                        lblString.ForeColor = Color.Black;
                        break;
                    case "synced":
                        tableLayoutMain.BackColor = Color.FromArgb(254, 254, 75);
                        lblString.ForeColor = Color.Black;
                        break;
                    case "stitched":
                        tableLayoutMain.BackColor = Color.FromArgb(224, 188, 140);
                        lblString.ForeColor = Color.Black;
                        break;
                    default:
                        tableLayoutMain.BackColor = Color.FromArgb(20, 21, 27);
                        lblString.ForeColor = Color.FromArgb(230, 230, 230);
                        break;
                }
            }
            else
            {
                tableLayoutMain.BackgroundImage = ilsHandles.Images[isSelected ? "selected" : (string.IsNullOrEmpty(DefaultHandleStyle) ? "normal" : DefaultHandleStyle)];
            }

            using (Graphics g = tableLayoutMain.CreateGraphics())
                using (Brush textBrush = new SolidBrush(Color.Black))
                {
                    // The tooltip keeps the title only when its measured width exceeds
                    // leftMostButtonPos, where the label's AutoEllipsis cuts it short. The label
                    // text changes only when that space is positive and the title is not empty.
                    SizeF strWidth = g.MeasureString(title, Font);
                    ToolTipMain.SetToolTip(tableLayoutMain, strWidth.Width > leftMostButtonPos ? title : "");

                    var boundingBox = new Rectangle(3, 0, leftMostButtonPos - 3, Height);

                    if (boundingBox.Width > 0 && title.Length > 0)
                        lblString.Text = title;
                }
        }
        catch (Exception)
        {
        }
    }

    #endregion

    #region "Basic Utilities"

    /// <summary>
    /// The IsDisposed check keeps a second call from disposing again. components owns the tooltip,
    /// both image lists and the context menu.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (!IsDisposed)
        {
            if (disposing)
            {
                components?.Dispose();
            }

            base.Dispose(disposing);
        }
    }

    private void TableLayoutMain_MouseLeave(object sender, EventArgs e)
    {
        OnMouseLeave(e);
    }

    /// <summary>
    /// Menu items follow the same visibility rules as the buttons and copy their Enabled state, so
    /// they depend on the last Refresh. The menu opens at the cursor.
    /// </summary>
    private void DropDown_Click(object sender, EventArgs e)
    {
        mnuRowMinus.Visible = ColumnControlsAvailable;
        mnuRowPlus.Visible = ColumnControlsAvailable;
        mnuColMinus.Visible = ColumnControlsAvailable;
        mnuColPlus.Visible = ColumnControlsAvailable;
        mnuMaximize.Visible = MaximizeAvailable;

        mnuRowMinus.Enabled = cmdRowMinus.Enabled;
        mnuRowPlus.Enabled = cmdRowPlus.Enabled;
        mnuColMinus.Enabled = cmdColMinus.Enabled;
        mnuColPlus.Enabled = cmdColPlus.Enabled;

        dropDownMenu.Show(MousePosition);
    }

    private void MnuRowMinus_Click(object sender, EventArgs e)
    {
        RowMinus();
    }

    private void MnuRowPlus_Click(object sender, EventArgs e)
    {
        RowPlus();
    }

    private void MnuColMinus_Click(object sender, EventArgs e)
    {
        ColMinus();
    }

    private void MnuColPlus_Click(object sender, EventArgs e)
    {
        ColPlus();
    }

    private void MnuMaximize_Click(object sender, EventArgs e)
    {
        ToggleMaximized();
    }

    private void MnuClose_Click(object sender, EventArgs e)
    {
        CloseWindow();
    }

    #endregion

    #region Component Designer generated code

    /// <summary>
    /// The panel has eight columns: the title in column 0 at 100 percent width and the buttons in
    /// columns 1 to 7 at automatic width. The image list keys set here are the names the code looks
    /// up, and the underscore placeholder texts are replaced by LoadResourceString.
    /// </summary>
    private void InitializeComponent()
    {
        components = new Container();
        ComponentResourceManager resources = new ComponentResourceManager(typeof(SnapLayoutBoxController));
        ToolTipMain = new ToolTip(components);
        cmdRowMinus = new Button();
        cmdColMinus = new Button();
        cmdRowPlus = new Button();
        cmdColPlus = new Button();
        cmdMaximize = new Button();
        ilsButtons = new ImageList(components);
        cmdClose = new Button();
        ilsHandles = new ImageList(components);
        lblString = new Label();
        tableLayoutMain = new TableLayoutPanel();
        dropDown = new Button();
        dropDownMenu = new ContextMenuStrip(components);
        mnuRowMinus = new ToolStripMenuItem();
        mnuRowPlus = new ToolStripMenuItem();
        mnuColMinus = new ToolStripMenuItem();
        mnuColPlus = new ToolStripMenuItem();
        mnuMaximize = new ToolStripMenuItem();
        mnuClose = new ToolStripMenuItem();
        tableLayoutMain.SuspendLayout();
        dropDownMenu.SuspendLayout();
        SuspendLayout();
        //
        // cmdRowMinus
        //
        cmdRowMinus.Anchor = AnchorStyles.None;
        cmdRowMinus.BackColor = SystemColors.Control;
        cmdRowMinus.Cursor = Cursors.Arrow;
        cmdRowMinus.ForeColor = SystemColors.ControlText;
        cmdRowMinus.Image = (Image)resources.GetObject("cmdRowMinus.Image");
        cmdRowMinus.Location = new Point(33, 0);
        cmdRowMinus.Margin = new Padding(0);
        cmdRowMinus.Name = "cmdRowMinus";
        cmdRowMinus.RightToLeft = RightToLeft.No;
        cmdRowMinus.Size = new Size(20, 16);
        cmdRowMinus.TabIndex = 5;
        cmdRowMinus.TabStop = false;
        cmdRowMinus.Tag = "DONT_REDRAW";
        ToolTipMain.SetToolTip(cmdRowMinus, "_Decrease height");
        cmdRowMinus.UseVisualStyleBackColor = false;
        cmdRowMinus.Click += CmdRowMinus_Click;
        cmdRowMinus.MouseLeave += TableLayoutMain_MouseLeave;
        //
        // cmdColMinus
        //
        cmdColMinus.Anchor = AnchorStyles.None;
        cmdColMinus.BackColor = SystemColors.Control;
        cmdColMinus.Cursor = Cursors.Arrow;
        cmdColMinus.ForeColor = SystemColors.ControlText;
        cmdColMinus.Image = (Image)resources.GetObject("cmdColMinus.Image");
        cmdColMinus.Location = new Point(73, 0);
        cmdColMinus.Margin = new Padding(0);
        cmdColMinus.Name = "cmdColMinus";
        cmdColMinus.RightToLeft = RightToLeft.No;
        cmdColMinus.Size = new Size(20, 16);
        cmdColMinus.TabIndex = 6;
        cmdColMinus.TabStop = false;
        cmdColMinus.Tag = "DONT_REDRAW";
        ToolTipMain.SetToolTip(cmdColMinus, "_Decrease width");
        cmdColMinus.UseVisualStyleBackColor = false;
        cmdColMinus.Click += CmdColMinus_Click;
        cmdColMinus.MouseLeave += TableLayoutMain_MouseLeave;
        //
        // cmdRowPlus
        //
        cmdRowPlus.Anchor = AnchorStyles.None;
        cmdRowPlus.BackColor = SystemColors.Control;
        cmdRowPlus.Cursor = Cursors.Arrow;
        cmdRowPlus.ForeColor = SystemColors.ControlText;
        cmdRowPlus.Image = (Image)resources.GetObject("cmdRowPlus.Image");
        cmdRowPlus.Location = new Point(53, 0);
        cmdRowPlus.Margin = new Padding(0);
        cmdRowPlus.Name = "cmdRowPlus";
        cmdRowPlus.RightToLeft = RightToLeft.No;
        cmdRowPlus.Size = new Size(20, 16);
        cmdRowPlus.TabIndex = 4;
        cmdRowPlus.TabStop = false;
        cmdRowPlus.Tag = "DONT_REDRAW";
        ToolTipMain.SetToolTip(cmdRowPlus, "_Increase height");
        cmdRowPlus.UseVisualStyleBackColor = false;
        cmdRowPlus.Click += CmdRowPlus_Click;
        cmdRowPlus.MouseLeave += TableLayoutMain_MouseLeave;
        //
        // cmdColPlus
        //
        cmdColPlus.Anchor = AnchorStyles.None;
        cmdColPlus.BackColor = SystemColors.Control;
        cmdColPlus.Cursor = Cursors.Arrow;
        cmdColPlus.ForeColor = Color.Transparent;
        cmdColPlus.Image = (Image)resources.GetObject("cmdColPlus.Image");
        cmdColPlus.Location = new Point(93, 0);
        cmdColPlus.Margin = new Padding(0);
        cmdColPlus.Name = "cmdColPlus";
        cmdColPlus.RightToLeft = RightToLeft.No;
        cmdColPlus.Size = new Size(20, 16);
        cmdColPlus.TabIndex = 3;
        cmdColPlus.TabStop = false;
        cmdColPlus.Tag = "DONT_REDRAW";
        ToolTipMain.SetToolTip(cmdColPlus, "_Increase width");
        cmdColPlus.UseVisualStyleBackColor = false;
        cmdColPlus.Click += CmdColPlus_Click;
        cmdColPlus.MouseLeave += TableLayoutMain_MouseLeave;
        //
        // cmdMaximize
        //
        cmdMaximize.Anchor = AnchorStyles.None;
        cmdMaximize.BackColor = SystemColors.Control;
        cmdMaximize.Cursor = Cursors.Arrow;
        cmdMaximize.ForeColor = SystemColors.ControlText;
        cmdMaximize.ImageIndex = 0;
        cmdMaximize.ImageList = ilsButtons;
        cmdMaximize.Location = new Point(113, 0);
        cmdMaximize.Margin = new Padding(0);
        cmdMaximize.Name = "cmdMaximize";
        cmdMaximize.RightToLeft = RightToLeft.No;
        cmdMaximize.Size = new Size(20, 16);
        cmdMaximize.TabIndex = 2;
        cmdMaximize.TabStop = false;
        cmdMaximize.Tag = "DONT_REDRAW";
        ToolTipMain.SetToolTip(cmdMaximize, "_Maximize");
        cmdMaximize.UseVisualStyleBackColor = false;
        cmdMaximize.Click += CmdMaximize_Click;
        cmdMaximize.MouseLeave += TableLayoutMain_MouseLeave;
        //
        // ilsButtons
        //
        ilsButtons.ImageStream = (ImageListStreamer)resources.GetObject("ilsButtons.ImageStream");
        ilsButtons.TransparentColor = Color.Transparent;
        ilsButtons.Images.SetKeyName(0, "maximize");
        ilsButtons.Images.SetKeyName(1, "restore");
        //
        // cmdClose
        //
        cmdClose.Anchor = AnchorStyles.None;
        cmdClose.BackColor = SystemColors.Control;
        cmdClose.BackgroundImageLayout = ImageLayout.None;
        cmdClose.Cursor = Cursors.Default;
        cmdClose.ForeColor = Color.Transparent;
        cmdClose.Image = (Image)resources.GetObject("cmdClose.Image");
        cmdClose.Location = new Point(133, 0);
        cmdClose.Margin = new Padding(0);
        cmdClose.Name = "cmdClose";
        cmdClose.RightToLeft = RightToLeft.No;
        cmdClose.Size = new Size(20, 16);
        cmdClose.TabIndex = 1;
        cmdClose.TabStop = false;
        cmdClose.Tag = "DONT_REDRAW";
        ToolTipMain.SetToolTip(cmdClose, "_Close");
        cmdClose.UseVisualStyleBackColor = false;
        cmdClose.Click += CmdClose_Click;
        cmdClose.MouseLeave += TableLayoutMain_MouseLeave;
        //
        // ilsHandles
        //
        ilsHandles.ImageStream = (ImageListStreamer)resources.GetObject("ilsHandles.ImageStream");
        ilsHandles.TransparentColor = Color.Silver;
        ilsHandles.Images.SetKeyName(0, "normal");
        ilsHandles.Images.SetKeyName(1, "selected");
        ilsHandles.Images.SetKeyName(2, "synced");
        ilsHandles.Images.SetKeyName(3, "stitched");
        //
        // lblString
        //
        lblString.AutoEllipsis = true;
        lblString.BackColor = Color.Transparent;
        lblString.Dock = DockStyle.Fill;
        lblString.Location = new Point(0, 0);
        lblString.Margin = new Padding(0);
        lblString.Name = "lblString";
        lblString.Padding = new Padding(1);
        lblString.Size = new Size(33, 16);
        lblString.TabIndex = 7;
        lblString.Tag = "DONT_REDRAW";
        lblString.Text = "_title";
        lblString.UseMnemonic = false;
        lblString.MouseDown += TableLayoutMain_MouseDown;
        lblString.MouseLeave += TableLayoutMain_MouseLeave;
        lblString.MouseMove += TableLayoutMain_MouseMove;
        //
        // tableLayoutMain
        //
        tableLayoutMain.AutoSize = true;
        tableLayoutMain.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        tableLayoutMain.BackgroundImageLayout = ImageLayout.Stretch;
        tableLayoutMain.ColumnCount = 8;
        tableLayoutMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        tableLayoutMain.ColumnStyles.Add(new ColumnStyle());
        tableLayoutMain.ColumnStyles.Add(new ColumnStyle());
        tableLayoutMain.ColumnStyles.Add(new ColumnStyle());
        tableLayoutMain.ColumnStyles.Add(new ColumnStyle());
        tableLayoutMain.ColumnStyles.Add(new ColumnStyle());
        tableLayoutMain.ColumnStyles.Add(new ColumnStyle());
        tableLayoutMain.ColumnStyles.Add(new ColumnStyle());
        tableLayoutMain.Controls.Add(cmdRowMinus, 1, 0);
        tableLayoutMain.Controls.Add(cmdColMinus, 3, 0);
        tableLayoutMain.Controls.Add(lblString, 0, 0);
        tableLayoutMain.Controls.Add(cmdRowPlus, 2, 0);
        tableLayoutMain.Controls.Add(cmdColPlus, 4, 0);
        tableLayoutMain.Controls.Add(cmdMaximize, 5, 0);
        tableLayoutMain.Controls.Add(cmdClose, 6, 0);
        tableLayoutMain.Controls.Add(dropDown, 7, 0);
        tableLayoutMain.Dock = DockStyle.Fill;
        tableLayoutMain.Location = new Point(0, 0);
        tableLayoutMain.Margin = new Padding(0);
        tableLayoutMain.Name = "tableLayoutMain";
        tableLayoutMain.RowCount = 1;
        tableLayoutMain.RowStyles.Add(new RowStyle());
        tableLayoutMain.Size = new Size(173, 16);
        tableLayoutMain.TabIndex = 7;
        tableLayoutMain.MouseDown += TableLayoutMain_MouseDown;
        tableLayoutMain.MouseLeave += TableLayoutMain_MouseLeave;
        tableLayoutMain.MouseMove += TableLayoutMain_MouseMove;
        //
        // dropDown
        //
        dropDown.Anchor = AnchorStyles.None;
        dropDown.BackColor = SystemColors.Control;
        dropDown.BackgroundImageLayout = ImageLayout.None;
        dropDown.Cursor = Cursors.Default;
        dropDown.ForeColor = Color.Transparent;
        dropDown.Image = (Image)resources.GetObject("dropDown.Image");
        dropDown.Location = new Point(153, 0);
        dropDown.Margin = new Padding(0);
        dropDown.Name = "dropDown";
        dropDown.RightToLeft = RightToLeft.No;
        dropDown.Size = new Size(20, 16);
        dropDown.TabIndex = 1;
        dropDown.TabStop = false;
        dropDown.Tag = "DONT_REDRAW";
        dropDown.UseVisualStyleBackColor = false;
        dropDown.Visible = false;
        dropDown.Click += DropDown_Click;
        dropDown.MouseLeave += TableLayoutMain_MouseLeave;
        //
        // dropDownMenu
        //
        dropDownMenu.Items.AddRange(new ToolStripItem[] { mnuRowMinus, mnuRowPlus, mnuColMinus, mnuColPlus, mnuMaximize, mnuClose });
        dropDownMenu.Name = "dropDownMenu";
        dropDownMenu.Size = new Size(128, 136);
        //
        // mnuRowMinus
        //
        mnuRowMinus.ImageScaling = ToolStripItemImageScaling.None;
        mnuRowMinus.Name = "mnuRowMinus";
        mnuRowMinus.Size = new Size(127, 22);
        mnuRowMinus.Text = "rowMinus";
        mnuRowMinus.Click += MnuRowMinus_Click;
        //
        // mnuRowPlus
        //
        mnuRowPlus.ImageScaling = ToolStripItemImageScaling.None;
        mnuRowPlus.Name = "mnuRowPlus";
        mnuRowPlus.Size = new Size(127, 22);
        mnuRowPlus.Text = "rowPlus";
        mnuRowPlus.Click += MnuRowPlus_Click;
        //
        // mnuColMinus
        //
        mnuColMinus.ImageScaling = ToolStripItemImageScaling.None;
        mnuColMinus.Name = "mnuColMinus";
        mnuColMinus.Size = new Size(127, 22);
        mnuColMinus.Text = "colMinus";
        mnuColMinus.Click += MnuColMinus_Click;
        //
        // mnuColPlus
        //
        mnuColPlus.ImageScaling = ToolStripItemImageScaling.None;
        mnuColPlus.Name = "mnuColPlus";
        mnuColPlus.Size = new Size(127, 22);
        mnuColPlus.Text = "colPlus";
        mnuColPlus.Click += MnuColPlus_Click;
        //
        // mnuMaximize
        //
        mnuMaximize.ImageScaling = ToolStripItemImageScaling.None;
        mnuMaximize.Name = "mnuMaximize";
        mnuMaximize.Size = new Size(127, 22);
        mnuMaximize.Text = "maximize";
        mnuMaximize.Click += MnuMaximize_Click;
        //
        // mnuClose
        //
        mnuClose.ImageScaling = ToolStripItemImageScaling.None;
        mnuClose.Name = "mnuClose";
        mnuClose.Size = new Size(127, 22);
        mnuClose.Text = "close";
        mnuClose.Click += MnuClose_Click;
        //
        // SnapLayoutBoxController
        //
        AutoSize = true;
        AutoSizeMode = AutoSizeMode.GrowAndShrink;
        BackColor = SystemColors.ActiveCaptionText;
        Controls.Add(tableLayoutMain);
        Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
        Margin = new Padding(0);
        Name = "SnapLayoutBoxController";
        Size = new Size(173, 16);
        Load += UserControl_Load;
        Resize += SnapLayoutBoxController_Resize;
        tableLayoutMain.ResumeLayout(false);
        dropDownMenu.ResumeLayout(false);
        ResumeLayout(false);
        PerformLayout();
    }

    #endregion
}
