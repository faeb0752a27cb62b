/*
 * Keeps every added item in a dictionary keyed by Id and shows in the checked list box only those
 * whose Name contains the trimmed, lower-cased filter text. Typing restarts a timer, so the
 * visible list is rebuilt once the user pauses rather than on every keystroke. Ticking a box
 * writes the new state back to the stored item and raises ItemCheck. The stored Checked flags
 * carry the check marks across rebuilds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Vigil.Gui.Controls;

namespace VIGILClient.Garbenia.UI;

public partial class GarbeniaItemList : UserControl
{
    public event EventHandler ItemCheck;

    /// <summary>
    /// Adding an item with an Id already present replaces the earlier entry.
    /// </summary>
    private readonly Dictionary<string, GarbeniaListItem> items = new();

    public GarbeniaItemList()
    {
        InitializeComponent();
    }

    public IEnumerable<GarbeniaListItem> Items => items.Values;

    public IEnumerable<GarbeniaListItem> CheckedItems => items.Values.Where(i => i.Checked);

    public bool IsEmpty => items.Values.Count == 0;

    /// <summary>
    /// The visible list is not refreshed here; the item appears only after Reset, a cleared filter
    /// or a timer tick rebuilds it.
    /// </summary>
    public void AddItem(GarbeniaListItem item) => items[item.Id] = item;

    public void Reset(bool uncheckItems)
    {
        if (uncheckItems)
        {
            foreach (GarbeniaListItem item in items.Values)
            {
                item.Checked = false;
            }
        }
        ClearFilter();
    }

    public void SetItemChecked(string id, bool itemChecked)
    {
        if (items.ContainsKey(id))
        {
            items[id].Checked = itemChecked;
            // If the filter hides the item, only its stored state changes.
            for (int i = 0; i < itemList.Items.Count; i++)
            {
                if (((GarbeniaListItem)itemList.Items[i]).Id == id)
                {
                    itemList.SetItemChecked(i, itemChecked);
                    // Checking scrolls the row to the top of the box; unchecking leaves the scroll
                    // position alone.
                    if (!itemChecked)
                    {
                        break;
                    }
                    itemList.TopIndex = i;
                    return;
                }
            }
        }
    }

    private void FilterItems()
    {
        itemList.Items.Clear();
        // An empty search matches every name, because any string contains the empty string.
        string search = filter.Text.Trim().ToLower();
        foreach (GarbeniaListItem item in items.Values.Where(c => c.Name.ToLower().Contains(search)))
        {
            int index = itemList.Items.Add(item);
            itemList.SetItemChecked(index, item.Checked);
        }
    }

    private void ClearFilter()
    {
        filter.Text = "";
        filterTimer.Stop();
        FilterItems();
    }

    private void FilterTimer_Tick(object sender, EventArgs e)
    {
        filterTimer.Stop();
        FilterItems();
    }

    private void Filter_TextChanged(object sender, EventArgs e)
    {
        // Stopping before starting restarts the countdown, so each keystroke postpones the
        // rebuild.
        filterTimer.Stop();
        filterTimer.Start();
    }

    private void ClearFilter_Click(object sender, EventArgs e) => ClearFilter();

    /// <summary>
    /// The event fires before the box applies the change, so the new state is read from NewValue.
    /// </summary>
    private void ItemList_ItemCheck(object sender, ItemCheckEventArgs e)
    {
        ((GarbeniaListItem)itemList.Items[e.Index]).Checked = e.NewValue == CheckState.Checked;
        ItemCheck?.Invoke(this, new EventArgs());
    }
}
