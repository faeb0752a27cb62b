using System.Windows.Forms;

namespace Vigil.Gui
{
    /// <summary>
    /// Draws tool strips like the system renderer, without the white line the system renderer
    /// draws along the strip's bottom edge.
    /// </summary>
    public class NoneWhiteLineToolStripRenderer : ToolStripSystemRenderer
    {
        protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
        {
        }
    }
}
