using System.Windows.Forms;

namespace Vigil.Gui.Ctrl
{
    public class VigilToolStrip : ToolStrip
    {
        /// <summary>
        /// A click on an inactive window both activates it and presses the button under the mouse,
        /// instead of only activating the window.
        /// </summary>
        public bool ClickThrough { get; set; } = true;

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (ClickThrough)
            {
                Gui.ClickThrough.Apply(ref m);
            }
        }
    }
}
