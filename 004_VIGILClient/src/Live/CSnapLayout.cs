using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using VIGILClient.ClientSettings;
using VIGILClient.Playback;
using Vigil.Core;
using Vigil.Patterns.Setting;

namespace VIGILClient.Snaplayout
{
    /// <summary>
    /// The snap layout of the main window: the live and playback boxes (MDI children) placed side
    /// by side in a grid of rows and columns filling the MDI area, in their order. A box may span
    /// several cells, one box may be maximized over the others, and boxes are reordered by
    /// dragging their header. In multipage mode only the boxes of the displayed page ("live" or
    /// "playback") are shown. An instant playback takes the place of the live box it was started
    /// from (its buddy) until it is closed.
    /// </summary>
    public static class CSnapLayout
    {
        private const string REG_PATH = "Software\\ZenleBex\\Vigil Client";

        private static readonly List<ISnapLayoutBox> boxes = new();
        /// <summary>Boxes whose buddy is shown in their place.</summary>
        private static readonly HashSet<ISnapLayoutBox> replacedBoxes = new();
        private static readonly Stack<CSnapLayoutBoxSet> pushedLayouts = new();
        private static ISnapLayoutBox maximizedBox;
        private static ISnapLayoutBox focusedBox;
        private static ISnapLayoutBox draggedBox;
        private static int lockCount;
        private static int fixedRows;
        private static int fixedCols;
        private static int currentRows = 1;
        private static int currentCols = 1;
        private static string displayedPage = "live";
        private static frmSnapLayoutPopup selectionPopup;
        private static bool? autoHideHeader;
        private static bool? autoHideSideControls;
        private static bool? autoHideFooter;

        #region Settings

        /// <summary>Whether the header of every box hides while the mouse is away from it.</summary>
        public static bool AutoHideHeader
        {
            get => autoHideHeader ??= ReadFlag(SettingConstants.REG_KEY_SNAP_LAYOUT_AUTO_HIDE_HEADER);
            set
            {
                autoHideHeader = value;
                WriteFlag(SettingConstants.REG_KEY_SNAP_LAYOUT_AUTO_HIDE_HEADER, value);
                foreach (ISnapLayoutBox box in boxes.ToList()) box.AutoHideHeader = value;
            }
        }

        /// <summary>Whether the side controls of every box hide while the mouse is away from them.</summary>
        public static bool AutoHideSideControls
        {
            get => autoHideSideControls ??= ReadFlag(SettingConstants.REG_KEY_SNAP_LAYOUT_AUTO_HIDE_SIDE_CONTROLS);
            set
            {
                autoHideSideControls = value;
                WriteFlag(SettingConstants.REG_KEY_SNAP_LAYOUT_AUTO_HIDE_SIDE_CONTROLS, value);
                foreach (ISnapLayoutBox box in boxes.ToList()) box.AutoHideSideControls = value;
            }
        }

        /// <summary>Whether the footer of every box hides while the mouse is away from it.</summary>
        public static bool AutoHideFooter
        {
            get => autoHideFooter ??= ReadFlag(SettingConstants.REG_KEY_SNAP_LAYOUT_AUTO_HIDE_FOOTER);
            set
            {
                autoHideFooter = value;
                WriteFlag(SettingConstants.REG_KEY_SNAP_LAYOUT_AUTO_HIDE_FOOTER, value);
                foreach (ISnapLayoutBox box in boxes.ToList()) box.AutoHideFooter = value;
            }
        }

        // Stored as "-1" for on and "0" for off, like the other snap layout keys.
        private static bool ReadFlag(string name) => CRegistry.ReadRegKey(Registry.CurrentUser, REG_PATH, name, "0") == "-1";

        private static void WriteFlag(string name, bool value) =>
            CRegistry.WriteRegKey(RegistryValueKind.String, Registry.CurrentUser, REG_PATH, name, value ? "-1" : "0");

        private static bool MultipageMode => (bool)SettingsManager.GetSettingInstance<StartupSettings>().SnapLayoutMultipageModeEnabled;

        #endregion

        #region Boxes

        public static void AddSnapLayoutBox(ISnapLayoutBox box)
        {
            if (box == null || boxes.Contains(box)) return;

            // An instant playback goes into the place of the live box it replays.
            int buddyIndex = box.BuddyBox == null ? -1 : boxes.IndexOf(box.BuddyBox);
            if (buddyIndex >= 0)
                boxes.Insert(buddyIndex, box);
            else
                boxes.Add(box);

            box.AutoHideHeader = AutoHideHeader;
            box.AutoHideSideControls = AutoHideSideControls;
            box.AutoHideFooter = AutoHideFooter;
            focusedBox = box;
            LayoutChanged();
        }

        /// <summary>
        /// Takes the box out of the layout and closes its window, unless it is already closing. A
        /// replaced buddy comes back into its place.
        /// </summary>
        public static void RemoveSnapLayoutBox(ISnapLayoutBox box)
        {
            if (box == null || !boxes.Remove(box)) return;

            replacedBoxes.Remove(box);
            if (box.BuddyBox != null)
            {
                replacedBoxes.Remove(box.BuddyBox);
                if (box.BuddyBox.BuddyBox == box) box.BuddyBox.BuddyBox = null;
                box.BuddyBox = null;
            }
            if (maximizedBox == box)
            {
                maximizedBox = null;
            }
            if (focusedBox == box)
            {
                focusedBox = DisplayedBoxes().LastOrDefault();
            }
            if (boxes.Count == 0)
            {
                fixedRows = 0;
                fixedCols = 0;
            }

            if (!box.IsClosing && box is Form form && !form.IsDisposed)
            {
                box.IsClosing = true;
                form.Close();
            }
            LayoutChanged();
        }

        public static void CloseUnselectedSnapLayoutBoxes()
        {
            LockSnapLayoutUpdates();
            foreach (ISnapLayoutBox box in boxes.Where(b => !b.Selected).ToList())
            {
                RemoveSnapLayoutBox(box);
            }
            foreach (ISnapLayoutBox box in boxes)
            {
                box.Selected = false;
            }
            selectionPopup?.Hide();
            UnlockSnapLayoutUpdates(true);
        }

        public static void UpdateSnapLayoutBoxSelect(ISnapLayoutBox box, bool selected)
        {
            if (box == null) return;
            box.Selected = selected;

            // The popup that keeps only the selected boxes shows while any box is selected.
            if (boxes.Any(b => b.Selected))
            {
                if (selectionPopup == null || selectionPopup.IsDisposed) selectionPopup = new frmSnapLayoutPopup();
                selectionPopup.Display();
            }
            else
            {
                selectionPopup?.Hide();
            }
        }

        /// <summary>Focuses the box, or keeps the focused one when box is null; activates it when asked.</summary>
        public static void UpdateSnapLayoutBoxFocus(ISnapLayoutBox box, bool bEnableFocus)
        {
            if (box != null && boxes.Contains(box)) focusedBox = box;
            if (focusedBox == null || !boxes.Contains(focusedBox)) focusedBox = DisplayedBoxes().LastOrDefault();
            if (bEnableFocus) focusedBox?.EnableFocus();
        }

        public static ISnapLayoutBox GetSnapLayoutCurrentFocusedBox() => focusedBox;

        public static ISnapLayoutBox FindSnapLayoutBoxByUI(Form form) => boxes.FirstOrDefault(b => (object)b == form);

        public static ISnapLayoutBox FindSnapLayoutBoxByPlaybackIndex(int index) =>
            boxes.FirstOrDefault(b => b is frmSnapLayoutPlayback playback && playback.PlaybackIndex == index);

        /// <summary>The playback boxes, with or without the instant playbacks that stand in for live boxes.</summary>
        public static IEnumerable<ISnapLayoutBox> GetSnapLayoutPlaybackForms(bool bIncludeInstantPlaybacks) =>
            boxes.Where(b => b is frmSnapLayoutPlayback playback && (bIncludeInstantPlaybacks || !playback.IsInstantPlayback)).ToList();

        /// <summary>The boxes of the page ("" for all, any case), e.g. "live".</summary>
        public static int GetSnapLayoutBoxCount(string page) =>
            boxes.Count(b => page.Length == 0 || string.Equals(b.LayoutPage, page, StringComparison.OrdinalIgnoreCase));

        /// <summary>The box's place on its page, from 1.</summary>
        public static int GetSnapLayoutBoxOrder(ISnapLayoutBox box) =>
            boxes.Where(b => b.LayoutPage == box.LayoutPage).ToList().IndexOf(box) + 1;

        /// <summary>How many boxes are shown side by side: 1 while one is maximized.</summary>
        public static int GetLayoutBoxNum() => maximizedBox != null ? 1 : DisplayedBoxes().Count;

        #endregion

        #region Instant playback buddies

        public static void AssociateSnapLayoutBoxBuddies(ISnapLayoutBox box, ISnapLayoutBox buddy)
        {
            box.BuddyBox = buddy;
            buddy.BuddyBox = box;
        }

        /// <summary>Shows the buddy of the box in its place, or the box again if its buddy was shown.</summary>
        public static void SwitchSnapLayoutBuddyBoxes(ISnapLayoutBox box)
        {
            if (box?.BuddyBox == null) return;
            if (replacedBoxes.Remove(box))
            {
                replacedBoxes.Add(box.BuddyBox);
            }
            else
            {
                replacedBoxes.Remove(box.BuddyBox);
                replacedBoxes.Add(box);
            }
            if (maximizedBox != null && replacedBoxes.Contains(maximizedBox))
            {
                ResetMaximizedSnapLayoutBox();
            }
            LayoutChanged();
        }

        /// <summary>How many boxes are replaced by their instant playback.</summary>
        public static int GetSnapLayoutBuddyBoxCount() => replacedBoxes.Count;

        /// <summary>A view is saved from the live boxes, so none may stand replaced by an instant playback.</summary>
        public static bool CheckNewGroup() => replacedBoxes.Count == 0;

        #endregion

        #region Maximize

        public static void MaximizeSnapLayoutBox(ISnapLayoutBox box)
        {
            if (box == null || !boxes.Contains(box)) return;
            if (maximizedBox != null && maximizedBox != box && maximizedBox.SnapLayoutBoxController != null)
                maximizedBox.SnapLayoutBoxController.Maximized = false;
            maximizedBox = box;
            if (box.SnapLayoutBoxController != null) box.SnapLayoutBoxController.Maximized = true;
            ArrangeSnapLayoutBoxes(true);
        }

        public static void ResetMaximizedSnapLayoutBox()
        {
            if (maximizedBox == null) return;
            if (maximizedBox.SnapLayoutBoxController != null) maximizedBox.SnapLayoutBoxController.Maximized = false;
            maximizedBox = null;
            ArrangeSnapLayoutBoxes(true);
        }

        public static bool IsMaximizedSnapVideoBox(ISnapLayoutBox box) => box != null && box == maximizedBox;

        #endregion

        #region Pages

        public static string GetDisplayedSnapLayoutPage() => displayedPage;

        /// <summary>
        /// Shows the page's boxes; in multipage mode the live feeds run only while the live page is
        /// shown, unless the user suspended them. bActivate also brings the main window forward.
        /// </summary>
        public static void DisplaySnapLayoutPage(string page, bool bActivate = false)
        {
            displayedPage = page.ToLowerInvariant();
            if (MultipageMode && !VIGILCom.VigilCommon.CGlobals.AllLiveFeedsSuspendByBtn)
            {
                LocalServices.LiveProvider?.SuspendAllLiveFeed(displayedPage != "live");
            }
            if (maximizedBox != null && !DisplayedBoxes().Contains(maximizedBox))
            {
                ResetMaximizedSnapLayoutBox();
            }
            LayoutChanged();
            if (bActivate) Program.MainForm?.Activate();
        }

        #endregion

        #region Grid

        public static int GetCurrentSnapLayoutRows() => currentRows;

        public static int GetCurrentSnapLayoutCols() => currentCols;

        /// <summary>Keeps the grid at rows x cols (a saved view's) while the boxes fit in it; 0 lets it follow the boxes.</summary>
        public static void SetSnapLayoutBoxLayout(int nRows, int nCols)
        {
            fixedRows = Math.Max(0, nRows);
            fixedCols = Math.Max(0, nCols);
            ArrangeSnapLayoutBoxes(true);
        }

        public static void PushSnapLayoutBoxLayout()
        {
            var set = new CSnapLayoutBoxSet
            {
                FocusBoxID = focusedBox?.ID ?? "",
                MaximizedBoxID = maximizedBox?.ID ?? ""
            };
            for (int i = 0; i < boxes.Count; i++)
            {
                SnapLayoutBoxController controller = boxes[i].SnapLayoutBoxController;
                set.AddLayout(boxes[i].ID, i, controller?.ColSpan ?? 1, controller?.RowSpan ?? 1);
            }
            pushedLayouts.Push(set);
        }

        /// <summary>Puts the boxes of the last pushed layout back in their order and spans; new boxes follow them.</summary>
        public static void PopSnapLayoutBoxLayout()
        {
            if (pushedLayouts.Count == 0) return;
            CSnapLayoutBoxSet set = pushedLayouts.Pop();

            var order = new Dictionary<ISnapLayoutBox, int>();
            foreach (ISnapLayoutBox box in boxes)
            {
                int nOrder = int.MaxValue, nColSpan = 1, nRowSpan = 1;
                if (set.GetLayout(box.ID, ref nOrder, ref nColSpan, ref nRowSpan) && box.SnapLayoutBoxController != null)
                {
                    box.SnapLayoutBoxController.ColSpan = nColSpan;
                    box.SnapLayoutBoxController.RowSpan = nRowSpan;
                }
                order[box] = nOrder;
            }
            List<ISnapLayoutBox> sorted = boxes.OrderBy(b => order[b]).ToList();
            boxes.Clear();
            boxes.AddRange(sorted);

            ISnapLayoutBox focus = boxes.FirstOrDefault(b => string.Equals(b.ID, set.FocusBoxID, StringComparison.OrdinalIgnoreCase));
            if (focus != null) focusedBox = focus;
            ISnapLayoutBox maximized = boxes.FirstOrDefault(b => string.Equals(b.ID, set.MaximizedBoxID, StringComparison.OrdinalIgnoreCase));
            if (maximized != null)
                MaximizeSnapLayoutBox(maximized);
            else
                ArrangeSnapLayoutBoxes(true);
        }

        #endregion

        #region Updates

        public static bool UpdatesLocked => lockCount > 0;

        /// <summary>Holds back arranging until the matching unlock, so a batch of changes shows at once.</summary>
        public static void LockSnapLayoutUpdates()
        {
            lockCount++;
        }

        public static void UnlockSnapLayoutUpdates(bool bRefreshUIControls = false)
        {
            if (lockCount > 0) lockCount--;
            if (lockCount > 0) return;

            ArrangeSnapLayoutBoxes(bRefreshUIControls);
            if (bRefreshUIControls) Program.MainForm?.UpdateSnapLayoutUI();
        }

        public static void RefreshCurrentSnapLayoutBox()
        {
            ArrangeSnapLayoutBoxes(false);
        }

        private static void LayoutChanged()
        {
            if (UpdatesLocked) return;
            ArrangeSnapLayoutBoxes(true);
            Program.MainForm?.UpdateSnapLayoutUI();
        }

        #endregion

        #region Drag

        public static void StartSnapLayoutBoxDrag(ISnapLayoutBox box)
        {
            draggedBox = box;
        }

        public static void FinishSnapLayoutBoxDrag()
        {
            draggedBox = null;
            LocalServices.DummyBox?.Hide();
            ArrangeSnapLayoutBoxes(true);
        }

        #endregion

        #region Arranging

        /// <summary>The boxes shown: those of the displayed page (all of them outside multipage mode), less the replaced ones.</summary>
        private static List<ISnapLayoutBox> DisplayedBoxes()
        {
            bool multipage = MultipageMode;
            return boxes.Where(b => !replacedBoxes.Contains(b) && (!multipage || string.Equals(b.LayoutPage, displayedPage, StringComparison.OrdinalIgnoreCase))).ToList();
        }

        /// <summary>
        /// Places the shown boxes in the MDI area (above any docked panel such as the playback
        /// timeline) and hides the others; bRefreshUIControls also refreshes each box's header
        /// buttons, which depend on the grid. While a box is dragged, it moves to the cell under
        /// its centre and a dotted frame marks that cell.
        /// </summary>
        public static void ArrangeSnapLayoutBoxes(bool bRefreshUIControls = true)
        {
            if (UpdatesLocked) return;
            MdiClient client = Program.MainForm?.GetMdiClientWindow();
            if (client == null) return;

            List<ISnapLayoutBox> shown = DisplayedBoxes();
            ISnapLayoutBox maximized = shown.Contains(maximizedBox) ? maximizedBox : null;
            foreach (ISnapLayoutBox box in boxes.Where(b => !shown.Contains(b) || (maximized != null && b != maximized)))
            {
                box.Visible = false;
            }

            Rectangle area = client.ClientRectangle;
            area.Height -= shown.Select(b => b.DockedUIHeight).DefaultIfEmpty(0).Max();
            double aspect = (double)SettingsManager.GetSettingInstance<StartupSettings>().SnapLayoutDesiredVideoAspectRatio;

            if (maximized != null)
            {
                Place(maximized, area);
                return;
            }

            Rectangle[] cells = ComputeLayout(area, shown.Select(Span).ToList(), fixedRows, fixedCols, aspect, out currentRows, out currentCols);

            if (draggedBox != null && shown.Contains(draggedBox) && draggedBox is Form dragged)
            {
                var centre = new Point(dragged.Left + dragged.Width / 2, dragged.Top + dragged.Height / 2);
                int target = Array.FindIndex(cells, c => c.Contains(centre));
                if (target >= 0 && target != shown.IndexOf(draggedBox))
                {
                    MoveBox(shown, draggedBox, target);
                    shown = DisplayedBoxes();
                    cells = ComputeLayout(area, shown.Select(Span).ToList(), fixedRows, fixedCols, aspect, out currentRows, out currentCols);
                }
                Rectangle slot = cells[shown.IndexOf(draggedBox)];
                LocalServices.DummyBox?.SetRect(slot.X, slot.Y, slot.Width, slot.Height);
            }

            for (int i = 0; i < shown.Count; i++)
            {
                if (shown[i] == draggedBox) continue;
                Place(shown[i], cells[i]);
                if (bRefreshUIControls) shown[i].SnapLayoutBoxController?.Refresh();
            }
        }

        private static Size Span(ISnapLayoutBox box) =>
            new(box.SnapLayoutBoxController?.ColSpan ?? 1, box.SnapLayoutBoxController?.RowSpan ?? 1);

        /// <summary>Moves the box to the target place among the shown boxes, keeping the others' order.</summary>
        private static void MoveBox(List<ISnapLayoutBox> shown, ISnapLayoutBox box, int target)
        {
            List<ISnapLayoutBox> others = shown.Where(b => b != box).ToList();
            boxes.Remove(box);
            if (target < others.Count)
                boxes.Insert(boxes.IndexOf(others[target]), box);
            else
                boxes.Insert(others.Count == 0 ? boxes.Count : boxes.IndexOf(others[others.Count - 1]) + 1, box);
        }

        private static void Place(ISnapLayoutBox box, Rectangle rect)
        {
            if (box is Form form && (form.IsDisposed || form.Disposing)) return;
            box.Visible = true;
            if (box is Form f && f.Bounds == rect) return;

            box.PreTransform();
            box.SnapLayoutBoxController?.WindowManager.Transform(rect.X, rect.Y, rect.Width, rect.Height, false);
            box.PostTransform();
        }

        /// <summary>
        /// The cell of each box, in order, in a grid filling the area. The grid is rows x cols when
        /// given and the boxes fit in it; otherwise it is the grid of fewest cells, from 1 column up,
        /// in which the boxes fit and a video of the desired aspect ratio shows largest. Each box
        /// takes its column and row span (at most the grid's) at the first place, row by row, where
        /// it fits; when none is left the grid grows by a row.
        /// </summary>
        internal static Rectangle[] ComputeLayout(Rectangle area, IList<Size> spans, int fixedRows, int fixedCols, double aspect, out int rows, out int cols)
        {
            rows = 1;
            cols = 1;
            var cells = new Rectangle[spans.Count];
            if (spans.Count == 0) return cells;

            int needed = spans.Sum(s => Math.Max(1, s.Width) * Math.Max(1, s.Height));
            if (fixedRows > 0 && fixedCols > 0 && fixedRows * fixedCols >= needed)
            {
                rows = fixedRows;
                cols = fixedCols;
            }
            else
            {
                double best = -1;
                for (int c = 1; c <= needed; c++)
                {
                    int r = (needed + c - 1) / c;
                    double w = (double)area.Width / c;
                    double h = (double)area.Height / r;
                    // The video keeps its aspect ratio inside the cell: the smaller fitting size.
                    double video = Math.Min(w, h * aspect) * Math.Min(h, w / aspect);
                    if (video > best + 0.5)
                    {
                        best = video;
                        rows = r;
                        cols = c;
                    }
                }
            }

            // The grid grows by a row until every box has a place.
            while (true)
            {
                var taken = new bool[rows, cols];
                bool fits = true;
                for (int i = 0; i < spans.Count && fits; i++)
                {
                    int colSpan = Math.Min(cols, Math.Max(1, spans[i].Width));
                    int rowSpan = Math.Min(rows, Math.Max(1, spans[i].Height));
                    fits = false;
                    for (int r = 0; r + rowSpan <= rows && !fits; r++)
                    {
                        for (int c = 0; c + colSpan <= cols && !fits; c++)
                        {
                            if (IsFree(taken, r, c, rowSpan, colSpan))
                            {
                                for (int y = r; y < r + rowSpan; y++)
                                    for (int x = c; x < c + colSpan; x++)
                                        taken[y, x] = true;
                                cells[i] = CellRect(area, rows, cols, r, c, rowSpan, colSpan);
                                fits = true;
                            }
                        }
                    }
                }
                if (fits) return cells;
                rows++;
            }
        }

        private static bool IsFree(bool[,] taken, int row, int col, int rowSpan, int colSpan)
        {
            for (int y = row; y < row + rowSpan; y++)
                for (int x = col; x < col + colSpan; x++)
                    if (taken[y, x]) return false;
            return true;
        }

        /// <summary>Integer division spreads the leftover pixels, so the cells tile the area exactly.</summary>
        private static Rectangle CellRect(Rectangle area, int rows, int cols, int row, int col, int rowSpan, int colSpan)
        {
            int left = area.X + col * area.Width / cols;
            int right = area.X + (col + colSpan) * area.Width / cols;
            int top = area.Y + row * area.Height / rows;
            int bottom = area.Y + (row + rowSpan) * area.Height / rows;
            return new Rectangle(left, top, right - left, bottom - top);
        }

        #endregion
    }
}
