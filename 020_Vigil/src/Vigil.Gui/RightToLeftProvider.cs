using System.Windows.Forms;
using Vigil.Localization;

namespace Vigil.Gui
{
    public static class RightToLeftProvider
    {
        /// <summary>Whether the loaded language reads right to left.</summary>
        public static bool IsRightToLeft => Languages.IsRightToLeft();

        /// <summary>
        /// Mirrors the children of a container that does not mirror itself: each child moves to the
        /// same distance from the right edge, and its left and right anchors swap.
        /// </summary>
        public static void FixRTLLayout(Control container)
        {
            container.RightToLeft = RightToLeft.Yes;
            int width = container.ClientSize.Width;
            foreach (Control child in container.Controls)
            {
                child.Left = width - child.Right;
                AnchorStyles anchor = child.Anchor;
                bool left = (anchor & AnchorStyles.Left) != 0;
                bool right = (anchor & AnchorStyles.Right) != 0;
                if (left != right)
                {
                    child.Anchor = (anchor & ~(AnchorStyles.Left | AnchorStyles.Right)) | (left ? AnchorStyles.Right : AnchorStyles.Left);
                }
            }
        }
    }

    public static class RightToLeftConverter
    {
        /// <summary>Switches the control, its items and all its children to right-to-left reading.</summary>
        public static void ConvertRecursive(Control control)
        {
            control.RightToLeft = RightToLeft.Yes;
            if (control is ToolStrip toolStrip)
            {
                foreach (ToolStripItem item in toolStrip.Items)
                {
                    item.RightToLeft = RightToLeft.Yes;
                }
            }
            foreach (Control child in control.Controls)
            {
                ConvertRecursive(child);
            }
        }
    }
}
