using System.Windows.Forms;

namespace Vigil.Gui.Controls
{
    public class VigilDataGridView : DataGridView
    {
    }
}
