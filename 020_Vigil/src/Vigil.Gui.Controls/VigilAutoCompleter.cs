using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Vigil.Gui.Controls
{
    /// <summary>
    /// Suggests, while the user types into a combo box of the owner form, the entries of a source
    /// list that start with the typed text, and completes the text with the first of them.
    /// </summary>
    public class VigilAutoCompleter : IDisposable
    {
        private readonly List<ComboBox> comboBoxes = new List<ComboBox>();

        /// <param name="owner">the form whose combo boxes get the suggestions.</param>
        public VigilAutoCompleter(Form owner)
        {
        }

        /// <summary>Makes the items the suggestions of the combo box, replacing earlier ones.</summary>
        public void SetSourceData(ComboBox comboBox, IEnumerable<string> items)
        {
            var source = new AutoCompleteStringCollection();
            source.AddRange(items.ToArray());
            comboBox.AutoCompleteCustomSource = source;
            comboBox.AutoCompleteSource = AutoCompleteSource.CustomSource;
            comboBox.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            if (!comboBoxes.Contains(comboBox))
            {
                comboBoxes.Add(comboBox);
            }
        }

        /// <summary>Takes the suggestions off the combo boxes.</summary>
        public void Dispose()
        {
            foreach (ComboBox comboBox in comboBoxes.Where(c => !c.IsDisposed))
            {
                comboBox.AutoCompleteMode = AutoCompleteMode.None;
                comboBox.AutoCompleteCustomSource = null;
            }
            comboBoxes.Clear();
        }
    }
}
