#region Imports

using ATLSOCKETLib;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Vigil.Core;
using Vigil.Log;
using VIGILClient.ClientSettings;
using VIGILClient.Playback;
using _tagPOINT = System.Drawing.Point;

#endregion

namespace VIGILClient.Snaplayout;

/// <summary>
///     Stores the arrangement of the video feeds and their position
///     at one particular instant of time.
/// </summary>
internal class CSnapLayoutBoxSet
{

    public CSnapLayoutBoxSet()
    {
    }


    /// <summary>
    /// Box IDs are lower-cased, so IDs differing only in case share one entry. Adding an existing
    /// ID replaces its order and spans rather than throwing on a duplicate key.
    /// </summary>
    public void AddLayout(string sBoxID, int nBoxOrder, int nBoxColSpan, int nBoxRowSpan)
    {
        // The three dictionaries are kept in step, so checking the order map alone decides whether
        // the span maps hold the key.
        if (m_colBoxOrder.ContainsKey(sBoxID.ToLower()))
        {
            m_colBoxOrder.Remove(sBoxID.ToLower());
            m_colBoxColSpan.Remove(sBoxID.ToLower());
            m_colBoxRowSpan.Remove(sBoxID.ToLower());
        }

        m_colBoxOrder.Add(sBoxID.ToLower(), nBoxOrder);
        m_colBoxColSpan.Add(sBoxID.ToLower(), nBoxColSpan);
        m_colBoxRowSpan.Add(sBoxID.ToLower(), nBoxRowSpan);
    }

    /// <summary>
    /// Returns false and leaves the ref arguments untouched when the ID was never added; callers
    /// must seed them with defaults.
    /// </summary>
    public bool GetLayout(string sBoxID, ref int nBoxOrder, ref int nBoxColSpan, ref int nBoxRowSpan)
    {
        if (m_colBoxOrder.ContainsKey(sBoxID.ToLower()))
        {
            nBoxOrder = m_colBoxOrder[sBoxID.ToLower()];
            nBoxColSpan = m_colBoxColSpan[sBoxID.ToLower()];
            nBoxRowSpan = m_colBoxRowSpan[sBoxID.ToLower()];
            return true;
        }
        else
        {
            return false;
        }
    }

    #region "P r i v a t e   D a t a"

    private readonly Dictionary<string, int> m_colBoxOrder = new();

    private readonly Dictionary<string, int> m_colBoxColSpan = new();

    private readonly Dictionary<string, int> m_colBoxRowSpan = new();

    private string m_sFocusBoxID = "";
    private string m_sMaximizedBoxID = "";

    #endregion

    public string FocusBoxID
    {
        get => m_sFocusBoxID;
        set => m_sFocusBoxID = value;
    }

    public string MaximizedBoxID
    {
        get => m_sMaximizedBoxID;
        set => m_sMaximizedBoxID = value;
    }
}

public class CWindowManager
{
    [field: NonSerialized] public event EventHandler TransformComplete;

    public Form Form { get; set; } = null;

    public int Left => Form == null ? 0 : Form.Left;

    public int Top => Form == null ? 0 : Form.Top;

    /// <summary>
    /// Transforms the window.
    /// </summary>
    /// <param name="left">The left.</param>
    /// <param name="top">The top.</param>
    /// <param name="width">The width.</param>
    /// <param name="height">The height.</param>
    /// <param name="resizeOnly">if set to <c>true</c> [resize only].</param>
    public void Transform(int left, int top, int width, int height, bool resizeOnly)
    {
        // A closed or disposed window is skipped without raising TransformComplete.
        if (Form == null || Form.IsDisposed) return;

        // With resizeOnly the requested position is ignored and the current one kept, so only the
        // size can change.
        int targetLeft = resizeOnly ? Form.Left : left;
        int targetTop = resizeOnly ? Form.Top : top;
        // Negative sizes clamp to zero, and zero means keep the current size, e.g. width -5 leaves
        // a 300-wide form at 300.
        int targetWidth = Math.Max(0, width);
        int targetHeight = Math.Max(0, height);

        // SetBounds runs only when something differs, which avoids a redundant move and resize.
        if (Form.Left != targetLeft
            || Form.Top != targetTop
            || Form.Width != targetWidth
            || Form.Height != targetHeight)
            Form.SetBounds(
                targetLeft,
                targetTop,
                targetWidth > 0 ? targetWidth : Form.Width,
                targetHeight > 0 ? targetHeight : Form.Height);

        // Raised even when nothing moved, so listeners hear of every call on a live form.
        TransformComplete?.Invoke(this, new EventArgs());
    }
}

/// <summary>
///     The snap layout: lays the live and playback boxes (MDI children of the main window) out
///     in a grid of rows and columns over the main window's MDI area. Boxes belong to a layout
///     page ("live" or "playback"); in multipage mode only the boxes of the displayed page are
///     shown, otherwise all boxes share one grid. A box can span several cells, be maximized over
///     the whole area, be dragged to another slot, or stand in for its buddy box (an instant
///     playback takes the slot of the live box it replays).
/// </summary>
internal static class CSnapLayout
{
    #region "P r i v a t e   D a t a"

    private const string LIVE_PAGE = "live";
    private const string PLAYBACK_PAGE = "playback";
    private const string REGISTRY_PATH = "Software\\ZENLELIX Tech\\Vigil Client";

    private static readonly ILogger _myLogger = LogService.GetLogger();

    /// <summary>
    /// Every box in slot order. A buddy box that another box stands in for stays in the list but
    /// takes no slot.
    /// </summary>
    private static readonly List<ISnapLayoutBox> m_colBoxes = new();
    private static readonly List<ISnapLayoutBox> m_colSwappedOutBoxes = new();
    private static readonly Stack<CSnapLayoutBoxSet> m_colPushedLayouts = new();

    private static string m_sDisplayedPage = LIVE_PAGE;
    // The grid asked for by a saved view; 0 lets the layout choose.
    private static int m_nLayoutRows;
    private static int m_nLayoutCols;
    private static int m_nCurrentRows = 1;
    private static int m_nCurrentCols = 1;
    private static int m_nLockCount;
    private static ISnapLayoutBox m_oMaximizedBox;
    private static ISnapLayoutBox m_oFocusedBox;
    private static ISnapLayoutBox m_oDraggedBox;
    private static bool? m_bAutoHideHeader;
    private static bool? m_bAutoHideSideControls;
    private static bool? m_bAutoHideFooter;
    private static frmSnapLayoutPopup m_frmPopup;

    #endregion

    #region Auto hide

    /// <summary>
    /// Whether the boxes hide their header while the mouse is away; kept in the registry and
    /// applied to every box when changed.
    /// </summary>
    public static bool AutoHideHeader
    {
        get => m_bAutoHideHeader ??= ReadAutoHide(SettingConstants.REG_KEY_SNAP_LAYOUT_AUTO_HIDE_HEADER);
        set
        {
            m_bAutoHideHeader = value;
            WriteAutoHide(SettingConstants.REG_KEY_SNAP_LAYOUT_AUTO_HIDE_HEADER, value);
            foreach (ISnapLayoutBox box in m_colBoxes.ToList()) box.AutoHideHeader = value;
        }
    }

    public static bool AutoHideSideControls
    {
        get => m_bAutoHideSideControls ??= ReadAutoHide(SettingConstants.REG_KEY_SNAP_LAYOUT_AUTO_HIDE_SIDE_CONTROLS);
        set
        {
            m_bAutoHideSideControls = value;
            WriteAutoHide(SettingConstants.REG_KEY_SNAP_LAYOUT_AUTO_HIDE_SIDE_CONTROLS, value);
            foreach (ISnapLayoutBox box in m_colBoxes.ToList()) box.AutoHideSideControls = value;
        }
    }

    public static bool AutoHideFooter
    {
        get => m_bAutoHideFooter ??= ReadAutoHide(SettingConstants.REG_KEY_SNAP_LAYOUT_AUTO_HIDE_FOOTER);
        set
        {
            m_bAutoHideFooter = value;
            WriteAutoHide(SettingConstants.REG_KEY_SNAP_LAYOUT_AUTO_HIDE_FOOTER, value);
            foreach (ISnapLayoutBox box in m_colBoxes.ToList()) box.AutoHideFooter = value;
        }
    }

    // Stored as "-1" for on and "0" for off, like the other snap layout values.
    private static bool ReadAutoHide(string sName) =>
        CRegistry.ReadRegKey(Registry.CurrentUser, REGISTRY_PATH, sName, "0") == "-1";

    private static void WriteAutoHide(string sName, bool bValue) =>
        CRegistry.WriteRegKey(RegistryValueKind.DWord, Registry.CurrentUser, REGISTRY_PATH, sName, bValue ? "-1" : "0");

    #endregion

    #region Boxes

    public static void AddSnapLayoutBox(ISnapLayoutBox box)
    {
        if (box == null || m_colBoxes.Contains(box)) return;

        m_colBoxes.Add(box);
        box.AutoHideHeader = AutoHideHeader;
        box.AutoHideSideControls = AutoHideSideControls;
        box.AutoHideFooter = AutoHideFooter;

        // A box opened while its page is empty brings its page up, so it is never hidden behind
        // an empty page.
        if (GetSnapLayoutBoxCount(m_sDisplayedPage) == 0)
        {
            m_sDisplayedPage = box.LayoutPage.ToLower();
        }

        ArrangeSnapLayoutBoxes(true);
        RefreshUI();
    }

    public static void RemoveSnapLayoutBox(ISnapLayoutBox box)
    {
        if (box == null || !m_colBoxes.Contains(box)) return;

        int nIndex = m_colBoxes.IndexOf(box);
        m_colBoxes.Remove(box);
        m_colSwappedOutBoxes.Remove(box);

        ISnapLayoutBox buddy = box.BuddyBox;
        if (buddy != null)
        {
            // The buddy this box stood in for gets its slot back.
            buddy.BuddyBox = null;
            box.BuddyBox = null;
            if (m_colSwappedOutBoxes.Remove(buddy))
            {
                m_colBoxes.Remove(buddy);
                m_colBoxes.Insert(Math.Min(nIndex, m_colBoxes.Count), buddy);
            }
        }

        if (m_oMaximizedBox == box) m_oMaximizedBox = null;
        if (m_oFocusedBox == box) m_oFocusedBox = null;
        if (m_oDraggedBox == box) m_oDraggedBox = null;

        if (GetSnapLayoutBoxCount("") == 0)
        {
            // With no box left, the next boxes are laid out afresh.
            m_nLayoutRows = 0;
            m_nLayoutCols = 0;
            m_sDisplayedPage = LIVE_PAGE;
        }
        else if (GetSnapLayoutBoxCount(m_sDisplayedPage) == 0)
        {
            m_sDisplayedPage = m_sDisplayedPage == LIVE_PAGE ? PLAYBACK_PAGE : LIVE_PAGE;
        }

        ArrangeSnapLayoutBoxes(true);
        UpdatePopup();
        RefreshUI();
    }

    public static ISnapLayoutBox FindSnapLayoutBoxByUI(Form form) =>
        m_colBoxes.FirstOrDefault(box => ReferenceEquals(box, form));

    public static ISnapLayoutBox FindSnapLayoutBoxByPlaybackIndex(int nPlaybackIndex) =>
        m_colBoxes.OfType<frmSnapLayoutPlayback>().FirstOrDefault(box => box.PlaybackIndex == nPlaybackIndex);

    /// <summary>
    /// The playback boxes; instant playbacks (those standing in for a live box) only on request.
    /// </summary>
    public static IEnumerable<ISnapLayoutBox> GetSnapLayoutPlaybackForms(bool bIncludeInstantPlaybacks) =>
        m_colBoxes.OfType<frmSnapLayoutPlayback>()
            .Where(box => bIncludeInstantPlaybacks || !box.IsInstantPlayback)
            .Cast<ISnapLayoutBox>()
            .ToList();

    /// <summary>
    /// The number of boxes holding a slot on a page ("live", "playback", case ignored); an empty
    /// page name counts every page.
    /// </summary>
    public static int GetSnapLayoutBoxCount(string sPage) =>
        SlotBoxes().Count(box => string.IsNullOrEmpty(sPage) || string.Equals(box.LayoutPage, sPage, StringComparison.OrdinalIgnoreCase));

    /// <summary>
    /// The number of boxes that stand in for a buddy box.
    /// </summary>
    public static int GetSnapLayoutBuddyBoxCount() => SlotBoxes().Count(box => box.BuddyBox != null);

    /// <summary>
    /// The number of boxes the displayed layout shows.
    /// </summary>
    public static int GetLayoutBoxNum() => m_oMaximizedBox != null && DisplayedBoxes().Contains(m_oMaximizedBox) ? 1 : DisplayedBoxes().Count;

    /// <summary>
    /// The 1-based position of a box among the boxes of its page, as saved with a view.
    /// </summary>
    public static int GetSnapLayoutBoxOrder(ISnapLayoutBox box) =>
        SlotBoxes().Where(b => b.LayoutPage == box.LayoutPage).ToList().IndexOf(box) + 1;

    public static int GetCurrentSnapLayoutRows() => m_nCurrentRows;

    public static int GetCurrentSnapLayoutCols() => m_nCurrentCols;

    /// <summary>
    /// Sets the grid a saved view was laid out in; 0 lets the layout choose. A grid too small for
    /// the boxes grows.
    /// </summary>
    public static void SetSnapLayoutBoxLayout(int nRows, int nCols)
    {
        m_nLayoutRows = Math.Max(0, nRows);
        m_nLayoutCols = Math.Max(0, nCols);
        ArrangeSnapLayoutBoxes(true);
    }

    /// <summary>
    /// A view is saved from the live page as it is laid out: the live page is brought up and a
    /// maximized box restored. False when no live box is open.
    /// </summary>
    public static bool CheckNewGroup()
    {
        if (GetSnapLayoutBoxCount(LIVE_PAGE) == 0) return false;

        if (m_sDisplayedPage != LIVE_PAGE) DisplaySnapLayoutPage(LIVE_PAGE);
        ResetMaximizedSnapLayoutBox();
        return true;
    }

    #endregion

    #region Buddy boxes

    public static void AssociateSnapLayoutBoxBuddies(ISnapLayoutBox box, ISnapLayoutBox buddy)
    {
        if (box == null || buddy == null) return;
        box.BuddyBox = buddy;
        buddy.BuddyBox = box;
    }

    /// <summary>
    /// The buddy of the given box takes the box's slot and the box is hidden until its buddy is
    /// removed.
    /// </summary>
    public static void SwitchSnapLayoutBuddyBoxes(ISnapLayoutBox box)
    {
        ISnapLayoutBox buddy = box?.BuddyBox;
        if (buddy == null || !m_colBoxes.Contains(box)) return;

        m_colBoxes.Remove(buddy);
        m_colBoxes.Insert(m_colBoxes.IndexOf(box), buddy);
        m_colSwappedOutBoxes.Remove(buddy);
        if (!m_colSwappedOutBoxes.Contains(box)) m_colSwappedOutBoxes.Add(box);
        if (m_oMaximizedBox == box) m_oMaximizedBox = buddy;
        if (m_oFocusedBox == box) m_oFocusedBox = buddy;

        ArrangeSnapLayoutBoxes(true);
    }

    #endregion

    #region Pages

    public static string GetDisplayedSnapLayoutPage() => m_sDisplayedPage;

    /// <summary>
    /// Brings up a page. A page with no box is brought up only when forced, as before a playback
    /// is opened on it.
    /// </summary>
    public static void DisplaySnapLayoutPage(string sPage, bool bForce = false)
    {
        string sNewPage = (sPage ?? LIVE_PAGE).ToLower();
        if (sNewPage == m_sDisplayedPage) return;
        if (!bForce && GetSnapLayoutBoxCount(sNewPage) == 0) return;

        m_sDisplayedPage = sNewPage;
        if (m_oMaximizedBox != null && !DisplayedBoxes().Contains(m_oMaximizedBox))
        {
            ResetMaximizedSnapLayoutBox();
        }

        ArrangeSnapLayoutBoxes(true);
        UpdatePopup();
        RefreshUI();
    }

    #endregion

    #region Maximize, focus and select

    public static bool IsMaximizedSnapVideoBox(ISnapLayoutBox box) => box != null && m_oMaximizedBox == box;

    public static void MaximizeSnapLayoutBox(ISnapLayoutBox box)
    {
        if (box == null || !m_colBoxes.Contains(box)) return;

        if (m_oMaximizedBox != null && m_oMaximizedBox != box)
        {
            m_oMaximizedBox.SnapLayoutBoxController.Maximized = false;
        }
        m_oMaximizedBox = box;
        box.SnapLayoutBoxController.Maximized = true;
        ArrangeSnapLayoutBoxes(true);
    }

    public static void ResetMaximizedSnapLayoutBox()
    {
        if (m_oMaximizedBox == null) return;

        ISnapLayoutBox box = m_oMaximizedBox;
        m_oMaximizedBox = null;
        box.SnapLayoutBoxController.Maximized = false;
        ArrangeSnapLayoutBoxes(true);
    }

    public static ISnapLayoutBox GetSnapLayoutCurrentFocusedBox() => m_oFocusedBox;

    /// <summary>
    /// Makes a box the focused one and lets it take the focus. A null box keeps the current one;
    /// a box already focused takes the focus again only when forced.
    /// </summary>
    public static void UpdateSnapLayoutBoxFocus(ISnapLayoutBox box, bool bForce)
    {
        ISnapLayoutBox newBox = box ?? m_oFocusedBox;
        if (newBox == null || !m_colBoxes.Contains(newBox)) return;
        if (newBox == m_oFocusedBox && !bForce) return;

        m_oFocusedBox = newBox;
        newBox.EnableFocus();
    }

    public static void UpdateSnapLayoutBoxSelect(ISnapLayoutBox box, bool bSelected)
    {
        if (box == null) return;
        box.Selected = bSelected;
        UpdatePopup();
    }

    /// <summary>
    /// Keeps the selected boxes of the displayed page and closes the others.
    /// </summary>
    public static void CloseUnselectedSnapLayoutBoxes()
    {
        List<ISnapLayoutBox> displayed = DisplayedBoxes();
        if (!displayed.Any(box => box.Selected)) return;

        LockSnapLayoutUpdates();
        foreach (ISnapLayoutBox box in displayed)
        {
            if (box.Selected)
            {
                box.Selected = false;
            }
            else if (box is Form form && !form.IsDisposed)
            {
                form.Close();
            }
        }
        UnlockSnapLayoutUpdates(true);
        UpdatePopup();
    }

    /// <summary>
    /// The popup offering to close the unselected boxes is up while a displayed box is selected.
    /// </summary>
    private static void UpdatePopup()
    {
        bool bAnySelected = DisplayedBoxes().Any(box => box.Selected);
        if (bAnySelected)
        {
            if (m_frmPopup == null || m_frmPopup.IsDisposed) m_frmPopup = new frmSnapLayoutPopup();
            m_frmPopup.Display();
        }
        else if (m_frmPopup != null && !m_frmPopup.IsDisposed && m_frmPopup.Visible)
        {
            m_frmPopup.Hide();
        }
    }

    #endregion

    #region Drag

    public static void StartSnapLayoutBoxDrag(ISnapLayoutBox box)
    {
        if (box == null || !m_colBoxes.Contains(box)) return;
        m_oDraggedBox = box;
    }

    public static void FinishSnapLayoutBoxDrag()
    {
        m_oDraggedBox = null;
        LocalServices.DummyBox?.Hide();
        ArrangeSnapLayoutBoxes(true);
    }

    #endregion

    #region Locking and pushed layouts

    public static bool UpdatesLocked => m_nLockCount > 0;

    /// <summary>
    /// Holds the arranging back while several boxes change; locks nest.
    /// </summary>
    public static void LockSnapLayoutUpdates()
    {
        m_nLockCount++;
    }

    /// <summary>
    /// Releases one lock; the last one arranges the boxes and, when asked, refreshes their
    /// handles and the main window's layout controls.
    /// </summary>
    public static void UnlockSnapLayoutUpdates(bool bRefreshUIControls = true)
    {
        if (m_nLockCount == 0) return;
        if (--m_nLockCount > 0) return;

        ArrangeSnapLayoutBoxes(true);
        if (bRefreshUIControls)
        {
            foreach (ISnapLayoutBox box in m_colBoxes.ToList())
            {
                box.SnapLayoutBoxController?.Refresh();
            }
            RefreshUI();
        }
    }

    /// <summary>
    /// Keeps the order, spans, focus and maximized box, to be put back by PopSnapLayoutBoxLayout.
    /// </summary>
    public static void PushSnapLayoutBoxLayout()
    {
        CSnapLayoutBoxSet layout = new CSnapLayoutBoxSet();
        List<ISnapLayoutBox> boxes = SlotBoxes();
        for (int i = 0; i < boxes.Count; i++)
        {
            SnapLayoutBoxController controller = boxes[i].SnapLayoutBoxController;
            layout.AddLayout(boxes[i].ID, i, controller?.ColSpan ?? 1, controller?.RowSpan ?? 1);
        }
        layout.FocusBoxID = m_oFocusedBox?.ID ?? "";
        layout.MaximizedBoxID = m_oMaximizedBox?.ID ?? "";
        m_colPushedLayouts.Push(layout);
    }

    /// <summary>
    /// Puts back the layout last pushed for the boxes still open; boxes opened since keep their
    /// places after them.
    /// </summary>
    public static void PopSnapLayoutBoxLayout()
    {
        if (m_colPushedLayouts.Count == 0) return;
        CSnapLayoutBoxSet layout = m_colPushedLayouts.Pop();

        var ordered = m_colBoxes
            .Select((box, index) =>
            {
                int nOrder = int.MaxValue, nColSpan = 1, nRowSpan = 1;
                bool bKnown = layout.GetLayout(box.ID, ref nOrder, ref nColSpan, ref nRowSpan);
                if (bKnown && box.SnapLayoutBoxController != null)
                {
                    box.SnapLayoutBoxController.ColSpan = nColSpan;
                    box.SnapLayoutBoxController.RowSpan = nRowSpan;
                }
                return new { box, nOrder = bKnown ? nOrder : int.MaxValue, index };
            })
            .OrderBy(item => item.nOrder).ThenBy(item => item.index)
            .Select(item => item.box)
            .ToList();
        m_colBoxes.Clear();
        m_colBoxes.AddRange(ordered);

        ISnapLayoutBox focused = m_colBoxes.FirstOrDefault(box => box.ID == layout.FocusBoxID);
        if (focused != null) m_oFocusedBox = focused;

        ISnapLayoutBox maximized = m_colBoxes.FirstOrDefault(box => box.ID == layout.MaximizedBoxID);
        if (maximized != null) MaximizeSnapLayoutBox(maximized);
        else ArrangeSnapLayoutBoxes(true);
    }

    #endregion

    #region Arranging

    /// <summary>
    /// Lays the boxes of the displayed page out over the main window's MDI area. Forced, every
    /// box is transformed; otherwise only boxes whose place changed. While a box is dragged it
    /// takes the slot under its middle, and a dotted frame shows where it will drop.
    /// </summary>
    public static void ArrangeSnapLayoutBoxes(bool bForce = false)
    {
        if (UpdatesLocked) return;

        Form mainForm = Program.MainForm;
        MdiClient mdiClient = Program.MainForm?.GetMdiClientWindow();
        if (mainForm == null || mainForm.IsDisposed || mdiClient == null) return;

        List<ISnapLayoutBox> displayed = DisplayedBoxes();
        // Boxes of other pages and swapped-out buddies are moved away.
        foreach (ISnapLayoutBox box in m_colBoxes.Except(displayed).ToList())
        {
            box.Visible = false;
        }
        if (displayed.Count == 0) return;

        Rectangle area = mdiClient.ClientRectangle;
        int nDockedHeight = displayed.Max(box => box.DockedUIHeight);
        area.Height = Math.Max(0, area.Height - nDockedHeight);

        if (m_oMaximizedBox != null && displayed.Contains(m_oMaximizedBox))
        {
            foreach (ISnapLayoutBox box in displayed.Where(box => box != m_oMaximizedBox))
            {
                box.Visible = false;
            }
            TransformBox(m_oMaximizedBox, area, bForce);
            return;
        }

        List<Size> spans = displayed.Select(box => new Size(
            Math.Max(1, box.SnapLayoutBoxController?.ColSpan ?? 1),
            Math.Max(1, box.SnapLayoutBoxController?.RowSpan ?? 1))).ToList();

        StartupSettings settings = SettingsManager.GetSettingInstance<StartupSettings>();
        Size grid = ChooseGrid(spans, area.Size, settings.SnapLayoutDesiredVideoAspectRatio,
            settings.SnapLayoutPreferEventSquares, m_nLayoutRows, m_nLayoutCols);
        List<Rectangle> cells = PlaceBoxes(spans, ref grid);
        m_nCurrentCols = grid.Width;
        m_nCurrentRows = grid.Height;

        if (m_oDraggedBox != null && displayed.Contains(m_oDraggedBox) && m_oDraggedBox is Form dragged)
        {
            // The dragged box takes the slot of the box under its middle.
            Point middle = new Point(dragged.Left + dragged.Width / 2, dragged.Top + dragged.Height / 2);
            for (int i = 0; i < displayed.Count; i++)
            {
                if (displayed[i] != m_oDraggedBox && CellBounds(cells[i], grid, area).Contains(middle))
                {
                    MoveBox(m_oDraggedBox, displayed[i]);
                    displayed = DisplayedBoxes();
                    spans = displayed.Select(box => new Size(
                        Math.Max(1, box.SnapLayoutBoxController?.ColSpan ?? 1),
                        Math.Max(1, box.SnapLayoutBoxController?.RowSpan ?? 1))).ToList();
                    cells = PlaceBoxes(spans, ref grid);
                    break;
                }
            }
        }

        for (int i = 0; i < displayed.Count; i++)
        {
            Rectangle bounds = CellBounds(cells[i], grid, area);
            if (displayed[i] == m_oDraggedBox)
            {
                LocalServices.DummyBox?.SetRect(bounds.X, bounds.Y, bounds.Width, bounds.Height);
                continue;
            }
            TransformBox(displayed[i], bounds, bForce);
        }
    }

    /// <summary>
    /// Chooses the grid (Width = columns, Height = rows) for boxes spanning the given cells. A
    /// grid asked for is kept while the boxes fit in it; otherwise the grid giving the widest
    /// video of the desired aspect ratio is taken, fewer empty cells deciding a tie, or the
    /// smallest square when even squares are preferred.
    /// </summary>
    internal static Size ChooseGrid(IList<Size> spans, Size area, double dAspectRatio, bool bPreferEvenSquares, int nRows, int nCols)
    {
        int nCells = Math.Max(1, spans.Sum(span => span.Width * span.Height));
        if (nRows > 0 && nCols > 0 && nRows * nCols >= nCells) return new Size(nCols, nRows);

        if (bPreferEvenSquares)
        {
            int nSide = (int)Math.Ceiling(Math.Sqrt(nCells));
            return new Size(nSide, nSide);
        }

        if (dAspectRatio <= 0) dAspectRatio = 4.0 / 3.0;
        Size best = new Size(nCells, 1);
        double dBestWidth = -1;
        int nBestEmpty = int.MaxValue;
        for (int nTryCols = 1; nTryCols <= nCells; nTryCols++)
        {
            int nTryRows = (nCells + nTryCols - 1) / nTryCols;
            // The widest video that fits a cell: limited by its width, or by its height.
            double dWidth = Math.Min((double)area.Width / nTryCols, (double)area.Height / nTryRows * dAspectRatio);
            int nEmpty = nTryRows * nTryCols - nCells;
            if (dWidth > dBestWidth + 0.5 || (Math.Abs(dWidth - dBestWidth) <= 0.5 && nEmpty < nBestEmpty))
            {
                best = new Size(nTryCols, nTryRows);
                dBestWidth = dWidth;
                nBestEmpty = nEmpty;
            }
        }
        return best;
    }

    /// <summary>
    /// Places the boxes in order, each in the first free cells (row by row) that hold its span.
    /// Spans are cut to the grid; rows are added while a box finds no room. Returns each box's
    /// cells as (column, row, columns, rows).
    /// </summary>
    internal static List<Rectangle> PlaceBoxes(IList<Size> spans, ref Size grid)
    {
        int nCols = Math.Max(1, grid.Width);
        var taken = new List<bool[]>();
        for (int r = 0; r < Math.Max(1, grid.Height); r++) taken.Add(new bool[nCols]);

        var cells = new List<Rectangle>();
        foreach (Size span in spans)
        {
            int nSpanCols = Math.Min(Math.Max(1, span.Width), nCols);
            int nSpanRows = Math.Min(Math.Max(1, span.Height), Math.Max(1, grid.Height));
            Rectangle? place = null;
            for (int r = 0; place == null; r++)
            {
                while (taken.Count < r + nSpanRows) taken.Add(new bool[nCols]);
                for (int c = 0; c + nSpanCols <= nCols && place == null; c++)
                {
                    bool bFree = true;
                    for (int y = r; y < r + nSpanRows && bFree; y++)
                        for (int x = c; x < c + nSpanCols && bFree; x++)
                            bFree = !taken[y][x];
                    if (bFree) place = new Rectangle(c, r, nSpanCols, nSpanRows);
                }
            }
            Rectangle cell = place.Value;
            for (int y = cell.Top; y < cell.Bottom; y++)
                for (int x = cell.Left; x < cell.Right; x++)
                    taken[y][x] = true;
            cells.Add(cell);
        }

        // Rows added for boxes that did not fit grow the grid.
        int nUsedRows = cells.Count == 0 ? 0 : cells.Max(cell => cell.Bottom);
        grid = new Size(nCols, Math.Max(Math.Max(1, grid.Height), nUsedRows));
        return cells;
    }

    private static Rectangle CellBounds(Rectangle cell, Size grid, Rectangle area)
    {
        // Edges are worked out from the area for each edge, so neighbouring boxes meet without gaps.
        int nLeft = area.Left + area.Width * cell.Left / grid.Width;
        int nRight = area.Left + area.Width * cell.Right / grid.Width;
        int nTop = area.Top + area.Height * cell.Top / grid.Height;
        int nBottom = area.Top + area.Height * cell.Bottom / grid.Height;
        return new Rectangle(nLeft, nTop, nRight - nLeft, nBottom - nTop);
    }

    private static void TransformBox(ISnapLayoutBox box, Rectangle bounds, bool bForce)
    {
        box.Visible = true;
        SnapLayoutBoxController controller = box.SnapLayoutBoxController;
        if (controller == null || box.IsClosing) return;

        CWindowManager windowManager = controller.WindowManager;
        Form form = windowManager.Form;
        if (form == null || form.IsDisposed) return;
        if (!bForce && form.Bounds == bounds) return;

        try
        {
            box.PreTransform();
            windowManager.Transform(bounds.X, bounds.Y, bounds.Width, bounds.Height, false);
            box.PostTransform();
            controller.Refresh();
        }
        catch (Exception ex)
        {
            _myLogger.ErrorFormat("Snap layout box could not be placed: {0}", ex);
        }
    }

    private static void MoveBox(ISnapLayoutBox box, ISnapLayoutBox target)
    {
        int nTarget = m_colBoxes.IndexOf(target);
        m_colBoxes.Remove(box);
        m_colBoxes.Insert(nTarget, box);
    }

    /// <summary>
    /// The boxes holding a slot: all but the buddies swapped out for the box standing in for them.
    /// </summary>
    private static List<ISnapLayoutBox> SlotBoxes() =>
        m_colBoxes.Where(box => !m_colSwappedOutBoxes.Contains(box)).ToList();

    /// <summary>
    /// The boxes shown: those of the displayed page in multipage mode, else all.
    /// </summary>
    private static List<ISnapLayoutBox> DisplayedBoxes()
    {
        bool bMultipage = SettingsManager.GetSettingInstance<StartupSettings>().SnapLayoutMultipageModeEnabled;
        return SlotBoxes()
            .Where(box => !bMultipage || string.Equals(box.LayoutPage, m_sDisplayedPage, StringComparison.OrdinalIgnoreCase))
            .ToList();
    }

    /// <summary>
    /// After the docked timeline changed: the boxes are fitted to the area left and the focused
    /// box's handle is refreshed.
    /// </summary>
    public static void RefreshCurrentSnapLayoutBox()
    {
        ArrangeSnapLayoutBoxes(false);
        m_oFocusedBox?.SnapLayoutBoxController?.Refresh();
    }

    private static void RefreshUI()
    {
        if (UpdatesLocked) return;
        MainUI.MDIForm1 mainForm = Program.MainForm;
        if (mainForm != null && !mainForm.IsDisposed && mainForm.IsHandleCreated)
        {
            mainForm.UpdateSnapLayoutUI();
        }
    }

    #endregion
}
