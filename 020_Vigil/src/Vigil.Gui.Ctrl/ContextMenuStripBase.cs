using System.ComponentModel;
using System.Windows.Forms;

namespace Vigil.Gui.Ctrl
{
    /// <summary>
    /// Base of the client's context menus: each time the menu opens, its texts are loaded from the
    /// language table and its reading direction follows the language.
    /// </summary>
    public class ContextMenuStripBase : ContextMenuStrip
    {
        /// <summary>Sets the item texts from the language table.</summary>
        protected virtual void LoadResourceStrings()
        {
        }

        protected override void OnOpening(CancelEventArgs e)
        {
            if (RightToLeftProvider.IsRightToLeft)
            {
                RightToLeftConverter.ConvertRecursive(this);
            }
            LoadResourceStrings();
            base.OnOpening(e);
        }
    }
}
