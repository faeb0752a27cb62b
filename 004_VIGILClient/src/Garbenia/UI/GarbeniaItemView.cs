/*
 * Shows item controls stacked vertically in a scrolling panel, keeps at most 100 of them, and can
 * draw them newest-first. An application-wide message filter turns clicks inside the panel into
 * ClickItem and SelectItem calls and moves focus to the panel on wheel input. A hidden focuser
 * button receives focus after each selection, and its key handler moves the selection or scrolls.
 * LockUpdates and UnlockUpdates nest to defer LayoutItems until the last unlock. When no items are
 * present, the panel holds a label that shows EmptyMessage.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Vigil.PInvoke;

namespace VIGILClient.Garbenia.UI;

public partial class GarbeniaItemView : UserControl
{
    #region Properties

    /// <summary>
    /// This includes the empty-message label, so it is 1 right after Clear.
    /// </summary>
    public int Count => itemPanel.Controls.Count;

    public bool ItemsReversed { get; set; }

    public string EmptyMessage
    {
        get => lblEmptyMessage.Text;
        set => lblEmptyMessage.Text = value;
    }

    #endregion Properties

    #region GarbeniaItemViewArgs class

    public class GarbeniaItemViewArgs : EventArgs
    {
        public IGarbeniaItem Item { get; set; } = null;
    }

    #endregion GarbeniaItemViewArgs class

    #region ItemMouseFilter class

    /// <summary>
    /// Because the filter is registered for the whole application, it checks the cursor position
    /// before acting.
    /// </summary>
    private class ItemMouseFilter : IMessageFilter
    {
        private readonly GarbeniaItemView itemView;

        public ItemMouseFilter(GarbeniaItemView eventView)
        {
            itemView = eventView;
        }

        public bool PreFilterMessage(ref Message m)
        {
            switch (m.Msg)
            {
                // Both codes take the click path below. The child under the cursor, not the
                // message parameters, decides which item is hit.
                case 513:
                case 516:
                    {
                        // Support mouse clicking on the panel background.

                        Point mousePoint = Cursor.Position;
                        if (itemView.itemPanel.ClientRectangle.Contains(itemView.itemPanel.PointToClient(mousePoint)))
                        {
                            // A nonzero result means the window that received the message lies
                            // inside the panel.
                            if (Win32.IsChild(itemView.itemPanel.Handle.ToInt32(), m.HWnd.ToInt32()) != 0)
                            {
                                itemView.Focus();

                                // Check panel controls to find the one that the message is sent to and select it.

                                for (int i = 0; i < itemView.Count; i++)
                                {
                                    Control child = itemView.itemPanel.Controls[i];
                                    if (child.ClientRectangle.Contains(child.PointToClient(mousePoint)))
                                    {
                                        // ItemClicked is raised before ItemSelected for the same
                                        // item.
                                        itemView.ClickItem(i);
                                        itemView.SelectItem(i);
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    break;
                case 522:
                    {
                        // Support activation via the mouse wheel when not focused.

                        Point mousePoint = Cursor.Position;
                        // The panel takes focus when the message targets this view or the window
                        // under the cursor is one of its descendants.
                        if ((m.HWnd == itemView.Handle) ||
                            (Win32.IsChild(itemView.Handle.ToInt32(), Win32.WindowFromPoint(mousePoint).ToInt32()) != 0))
                        {
                            itemView.itemPanel.Focus();
                        }
                    }
                    break;
            }

            // Returning false lets every message continue to its target; the filter only observes.
            return false;
        }
    }

    #endregion ItemMouseFilter class

    #region Events

    public event EventHandler<GarbeniaItemViewArgs> ItemSelected;

    public event EventHandler<GarbeniaItemViewArgs> ItemClicked;

    #endregion Events

    private ItemMouseFilter mouseFilter;
    /// <summary>
    /// This indexes itemPanel.Controls. The int.MaxValue that Clear sets in reversed mode is
    /// clamped to the last index by SelectItem.
    /// </summary>
    private int selectedIndex = 0;
    /// <summary>
    /// This counts nested LockUpdates calls that have not yet been matched by UnlockUpdates.
    /// </summary>
    private int lockUpdateSpinCount = 0;
    private readonly Label lblEmptyMessage = new();

    public GarbeniaItemView()
    {
        InitializeComponent();
        mouseFilter = new ItemMouseFilter(this);
        // The filter stays registered until Dispose removes it.
        Application.AddMessageFilter(mouseFilter);
        Clear();
    }

    public void Clear()
    {
        selectedIndex = ItemsReversed ? int.MaxValue : 0;

        // The children are collected first and disposed only after the collection is cleared. The
        // label is kept so that it can be added back.
        List<Control> itemsToDelete = new List<Control>();
        foreach (Control child in itemPanel.Controls)
        {
            if (child != lblEmptyMessage)
            {
                itemsToDelete.Add(child);
            }
        }
        itemPanel.Controls.Clear();

        foreach (Control child in itemsToDelete)
        {
            child.Dispose();
        }

        itemPanel.Controls.Add(lblEmptyMessage);
    }

    public void AddItem(IGarbeniaItem item)
    {
        // The first added item removes the label, so the 100-item cap counts only items.
        if (itemPanel.Contains(lblEmptyMessage))
        {
            itemPanel.Controls.Remove(lblEmptyMessage);
        }
        else if (itemPanel.Controls.Count == 100)
        {
            // Clear oldest item.
            Control control = itemPanel.Controls[0];
            // At 100 items, index 0, the earliest added, is removed and disposed, so the 101st add
            // drops the first.
            itemPanel.Controls.RemoveAt(0);
            control.Dispose();
        }
        // Items must be Controls; any other IGarbeniaItem makes this cast throw.
        Control control2 = (Control)item;
        control2.TabStop = false;
        control2.Height = item.IdealHeight;
        // The real width is set by LayoutItems on the next layout pass.
        control2.Width = 0;
        itemPanel.Controls.Add(control2);
    }

    #region Control Locking

    public void LockUpdates()
    {
        // Each call must be matched by UnlockUpdates, or layout stays suspended.
        lockUpdateSpinCount++;
        itemPanel.SuspendLayout();
    }

    public void UnlockUpdates()
    {
        // Unlock calls beyond the lock count are ignored.
        if (lockUpdateSpinCount > 0)
        {
            lockUpdateSpinCount--;
            if (lockUpdateSpinCount == 0)
            {
                // LayoutItems runs only here, at zero, because it returns early while any lock is
                // held.
                LayoutItems();
                itemPanel.ResumeLayout();
            }
        }
    }

    #endregion Control Locking

    public Control.ControlCollection Items => itemPanel.Controls;

    private void LayoutItems()
    {
        if (lockUpdateSpinCount > 0)
        {
            return;
        }

        // Starting at the negative scroll offset places the items relative to the scrolled view;
        // with a scroll value of 40, the first item sits at -40.
        int top = -itemPanel.VerticalScroll.Value;

        // This assumes every child is as tall as the first. For example, 10 children of 30 px in a
        // 250 px panel give 300 > 250, so the width loses the scroll bar's width.
        bool hasScrollBar = ((itemPanel.Controls.Count > 0) ?
           itemPanel.Controls[0].Height : 0) * itemPanel.Controls.Count >
           itemPanel.ClientRectangle.Height;
        int width = Math.Max(0, itemPanel.Width - (hasScrollBar ? SystemInformation.VerticalScrollBarWidth : 0));

        if (ItemsReversed)
        {
            // Walking from the last index puts the newest control at the top.
            for (int i = itemPanel.Controls.Count - 1; i >= 0; i--)
            {
                Control item = itemPanel.Controls[i];
                item.Width = width;
                item.Top = top;
                top += item.Height;
            }
        }
        else
        {
            foreach (Control item in itemPanel.Controls)
            {
                item.Width = width;
                item.Top = top;
                top += item.Height;
            }
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }

        // Setting the field to null makes a second Dispose skip the removal.
        if (mouseFilter != null)
        {
            Application.RemoveMessageFilter(mouseFilter);
            mouseFilter = null;
        }

        base.Dispose(disposing);
    }

    public void ClickItem(int index)
    {
        // Out-of-range indexes are clamped, so -1 becomes 0. With no controls the result is 0, and
        // the guard below stops any access.
        index = Math.Max(0, Math.Min(Count - 1, index));

        if (itemPanel.Controls.Count > 0)
        {
            // The empty-message label is not an IGarbeniaItem, so clicking it raises nothing.
            if (itemPanel.Controls[index] is IGarbeniaItem item && ItemClicked != null)
            {
                ItemClicked(this, new GarbeniaItemViewArgs { Item = item });
            }
        }
    }

    public void SelectItem(int index, bool fireEvent = true)
    {
        index = Math.Max(0, Math.Min(Count - 1, index));

        for (int i = 0; i < Count; i++)
        {
            Control child = itemPanel.Controls[i];

            // Children that are not items, such as the label, are skipped.
            if (child is IGarbeniaItem item)
            {
                if (i == index)
                {
                    // Reselecting an item that is already selected does nothing: no scroll, event
                    // or focus change.
                    if (!item.Selected)
                    {
                        item.Selected = true;
                        selectedIndex = i;
                        if (child.Top < 0)
                        {
                            // An item above the view scrolls it into view: a value of 100 with Top
                            // at -20 gives 80, no lower than Minimum.
                            itemPanel.VerticalScroll.Value = Math.Max(itemPanel.VerticalScroll.Minimum,
                                itemPanel.VerticalScroll.Value + child.Top);
                            itemPanel.PerformLayout();
                        }
                        else if (child.Bottom > itemPanel.Bottom)
                        {
                            // An item below the view scrolls down by its overhang: a value of 100,
                            // Bottom 320 and Height 300 give 120.
                            itemPanel.VerticalScroll.Value = Math.Min(itemPanel.VerticalScroll.Maximum,
                                itemPanel.VerticalScroll.Value + child.Bottom - itemPanel.Height);
                            itemPanel.PerformLayout();
                        }
                        if (fireEvent && ItemSelected != null)
                        {
                            ItemSelected?.Invoke(this, new GarbeniaItemViewArgs { Item = item });
                        }
                        // Focus returns to the focuser so that later arrow keys reach its key
                        // handler.
                        focuser.Focus();
                    }
                }
                else
                {
                    item.Selected = false;
                }
            }
        }
    }

    private void Focuser_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
    {
        switch (e.KeyCode)
        {
            case Keys.Down:
                // Down means the next item on screen, which is a lower index when the items are
                // reversed.
                SelectItem(selectedIndex + (ItemsReversed ? -1 : 1));
                break;
            case Keys.PageDown:
                // Page keys scroll by one panel height without changing the selection.
                itemPanel.VerticalScroll.Value = Math.Min(itemPanel.VerticalScroll.Maximum,
                    itemPanel.VerticalScroll.Value + itemPanel.Height);
                itemPanel.PerformLayout();
                break;
            case Keys.PageUp:
                itemPanel.VerticalScroll.Value = Math.Max(itemPanel.VerticalScroll.Minimum,
                    itemPanel.VerticalScroll.Value - itemPanel.Height);
                itemPanel.PerformLayout();
                break;
            case Keys.Up:
                SelectItem(selectedIndex + (ItemsReversed ? 1 : -1));
                break;
            case Keys.Home:
                itemPanel.VerticalScroll.Value = itemPanel.VerticalScroll.Minimum;
                itemPanel.PerformLayout();
                break;
            case Keys.End:
                itemPanel.VerticalScroll.Value = itemPanel.VerticalScroll.Maximum;
                itemPanel.PerformLayout();
                break;
        }
    }

    /// <summary>
    /// Entering the focuser reapplies the stored selection without raising ItemSelected.
    /// </summary>
    private void Focuser_Enter(object sender, EventArgs e) => SelectItem(selectedIndex, false);

    private void ItemPanel_Layout(object sender, LayoutEventArgs e)
    {
        LayoutItems();
        itemPanel.PerformLayout();
    }

    /// <summary>
    /// After scrolling, focus returns to the focuser so that keyboard navigation keeps working.
    /// </summary>
    private void ItemPanel_Scroll(object sender, ScrollEventArgs e) => focuser.Focus();
}
