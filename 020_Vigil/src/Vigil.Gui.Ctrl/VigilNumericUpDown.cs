using System.Linq;
using System.Windows.Forms;

namespace Vigil.Gui.Ctrl
{
    public class VigilNumericUpDown : NumericUpDown
    {
        private TextBox EditBox => Controls.OfType<TextBox>().FirstOrDefault();

        /// <summary>Selects the whole number, so typing replaces it.</summary>
        public void SelectAll()
        {
            Select(0, Text.Length);
        }

        /// <summary>Length of the selected part of the typed number.</summary>
        public int SelectionLength()
        {
            return EditBox?.SelectionLength ?? 0;
        }
    }
}
