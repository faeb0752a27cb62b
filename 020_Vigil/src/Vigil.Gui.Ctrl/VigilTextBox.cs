using System;
using System.Windows.Forms;

namespace Vigil.Gui.Ctrl
{
    public class VigilTextBox : TextBox
    {
        private bool selectOnClick;

        /// <summary>Lets only digits (and editing keys) be typed.</summary>
        public bool AcceptOnlyNumber { get; set; }

        /// <summary>Selects the whole text when the box is entered, by Tab or by a click.</summary>
        public bool AutoSelectAll { get; set; }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (AcceptOnlyNumber && !char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
            base.OnKeyPress(e);
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            if (AutoSelectAll)
            {
                SelectAll();
                selectOnClick = MouseButtons != MouseButtons.None;
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // The click that entered the box would otherwise drop the selection made on entry.
            if (selectOnClick)
            {
                selectOnClick = false;
                SelectAll();
            }
        }
    }
}
