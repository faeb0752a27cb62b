/*
 * Shows a context menu at the mouse pointer. When the pointer is closer to the screen's right edge
 * than the menu is wide, the menu and its submenus open leftwards.
 */
using System.Windows.Forms;

namespace VIGILClient.Utils
{
    internal static class ContextMenuHelper
    {
        internal static void ShowMenuAtCursor(ContextMenuStrip menu)
        {
            if (menu == null)
            {
                return;
            }

            Screen screen = Screen.FromPoint(Cursor.Position);
            // With the right edge at 1920, the pointer at 1800 and a menu 150 wide, 120 < 150, so
            // the menu opens to the left.
            if (screen is not null && (screen.Bounds.Right - Cursor.Position.X < menu.Width))
            {
                menu.DefaultDropDownDirection = ToolStripDropDownDirection.Left;
                menu.Show(Cursor.Position, ToolStripDropDownDirection.BelowLeft);
            }
            else
            {
                menu.DefaultDropDownDirection = ToolStripDropDownDirection.Default;
                menu.Show(Cursor.Position);
            }
        }
    }
}
