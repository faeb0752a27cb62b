using System.Windows.Forms;

namespace Vigil.Gui.Ctrl
{
    /// <summary>A table layout that paints through a buffer, so resizing does not flicker.</summary>
    public class DoubleBufferedTableLayoutPanel : TableLayoutPanel
    {
        public DoubleBufferedTableLayoutPanel()
        {
            DoubleBuffered = true;
        }
    }
}
