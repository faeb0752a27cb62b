using System.Windows.Forms;

namespace Vigil.Gui.Ctrl
{
    public class CustomDateTimePicker : DateTimePicker
    {
    }
}
