using System;
using System.Windows.Forms;
using Vigil.Gui.Ctrl;

namespace Vigil.Gui
{
    // Controls of the main window's side bar. The click-through ones act on the click that
    // activates their window, instead of spending it on the activation.

    public class ClickThroughTabControl : VigilTabControl
    {
        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            ClickThrough.Apply(ref m);
        }
    }

    public class HighlightableToolStrip : VigilToolStrip
    {
    }

    public class ClickThroughImageListTreeView : TreeView
    {
        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            ClickThrough.Apply(ref m);
        }
    }

    public class WpfTextBoxWithSearch : VigilTextBox
    {
    }

    internal static class ClickThrough
    {
        private const int WM_MOUSEACTIVATE = 0x21;
        private const int MA_ACTIVATE = 1;
        private const int MA_ACTIVATEANDEAT = 2;

        /// <summary>Turns "activate and drop the click" into "activate and pass the click on".</summary>
        internal static void Apply(ref Message m)
        {
            if (m.Msg == WM_MOUSEACTIVATE && m.Result == (IntPtr)MA_ACTIVATEANDEAT)
            {
                m.Result = (IntPtr)MA_ACTIVATE;
            }
        }
    }
}
