using System.Windows.Forms;

namespace Vigil.Gui.Controls
{
    public class VigilCheckedListBox : CheckedListBox
    {
    }
}
