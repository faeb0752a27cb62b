using System.Collections.Generic;
using System.Windows.Forms;

namespace Vigil.Gui
{
    /// <summary>
    /// A combo box entry: the text it shows (Item) and the value it stands for (Data).
    /// </summary>
    public class ListComboBoxItemData<TText, TValue>
    {
        public ListComboBoxItemData()
        {
        }

        public ListComboBoxItemData(TText item, TValue data)
        {
            Item = item;
            Data = data;
        }

        public TText Item { get; set; }

        public TValue Data { get; set; }

        public override string ToString() => Item?.ToString() ?? string.Empty;

        /// <summary>Replaces the combo box's entries with the given ones.</summary>
        public static void InitializeCtrlWithData(ComboBox comboBox, ListComboBoxItemData<TText, TValue>[] items)
        {
            comboBox.BeginUpdate();
            comboBox.Items.Clear();
            comboBox.Items.AddRange(items);
            comboBox.EndUpdate();
        }

        /// <summary>Selects the first entry whose Data equals the value and returns its index; -1 when there is none.</summary>
        public static int FindItemDataIndex(ComboBox comboBox, TValue data)
        {
            for (int i = 0; i < comboBox.Items.Count; i++)
            {
                if (comboBox.Items[i] is ListComboBoxItemData<TText, TValue> entry
                    && EqualityComparer<TValue>.Default.Equals(entry.Data, data))
                {
                    comboBox.SelectedIndex = i;
                    return i;
                }
            }
            return -1;
        }

        /// <summary>Data of the selected entry, or the default when nothing is selected.</summary>
        public static TValue GetCurrentSelectedData(ComboBox comboBox, TValue defaultValue = default)
        {
            return comboBox.SelectedItem is ListComboBoxItemData<TText, TValue> entry ? entry.Data : defaultValue;
        }
    }
}
