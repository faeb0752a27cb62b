using System.Windows.Forms;

namespace Vigil.Gui.Ctrl
{
    public class VigilComboBox : ComboBox
    {
    }
}
