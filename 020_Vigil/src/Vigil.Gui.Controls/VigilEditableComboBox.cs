using System.Windows.Forms;

namespace Vigil.Gui.Controls
{
    /// <summary>A combo box whose text can be typed as well as picked from the list.</summary>
    public class VigilEditableComboBox : ComboBox
    {
    }
}
