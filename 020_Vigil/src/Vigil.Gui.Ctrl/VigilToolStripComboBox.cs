using System.Windows.Forms;

namespace Vigil.Gui.Ctrl
{
    public class VigilToolStripComboBox : ToolStripComboBox
    {
    }
}
