using System;
using System.Collections;
using System.Windows.Forms;

namespace Vigil.Gui.Controls
{
    /// <summary>Sorts list view items by the text of one column, in the given order.</summary>
    public class ListViewItemComparer : IComparer
    {
        private readonly int column;
        private readonly SortOrder order;

        public ListViewItemComparer(int column, SortOrder order)
        {
            this.column = column;
            this.order = order;
        }

        public int Compare(object x, object y)
        {
            int result = string.Compare(ColumnText(x as ListViewItem), ColumnText(y as ListViewItem), StringComparison.CurrentCultureIgnoreCase);
            return order == SortOrder.Descending ? -result : result;
        }

        private string ColumnText(ListViewItem item)
        {
            return item != null && column < item.SubItems.Count ? item.SubItems[column].Text : string.Empty;
        }
    }
}
